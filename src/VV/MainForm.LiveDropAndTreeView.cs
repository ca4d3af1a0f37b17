/*
 * Handles the main form's live-view events: drag-and-drop onto video frames, IC errors, saving and
 * switching connection profiles, rebuilding the live tree views and auto-complete list, and
 * building the full-screen menus. A drop of a tree node becomes a list of RequestSDKConnection
 * entries, which goes to m_liveConnectionManager; the view is then redrawn from
 * m_liveVideoViewManager's current layout with site and camera filled in from the SDKs. A
 * panel-to-panel drop either copies site and camera into a spot panel or swaps the SDK indices of
 * two panels. A profile change disconnects everything, then polls on a 500 ms timer until no site
 * is connected or connecting before it applies the stored profile. When the full tree arrives,
 * both tree views are rebuilt, the playback site list is requested, and site images and
 * auto-complete entries are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

using System.Windows.Forms;

using Microsoft.Win32;

using CommonClass;
using IC;
using MelveTix;
using LanreTia;
using MeldeLin;
using VideoViewXml;
using ObneTro;
using RemoteController;
using QuanoVo;
using QuariRo;
using LorreVex;
using LanveLix;

using WeeklyScheduleGraphCtrl;
using System.Security.Policy;
using GlobalEventIndicatorCtrl;
using SwitchCtrl;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region EventCallback
        /// <summary>
        /// Handles a drop onto frame frameIndex, whose panel holds SDK sdkIndex. A site-tree
        /// message either loads a group video view or connects the cameras of the dragged node. A
        /// panel-drag message is acted on only while m_draggedSDKInfo.isDraggingSDK is set.
        /// </summary>
        void m_liveVideoViewManager_OnDragDropOnFrameEvent(object sender, int sdkIndex, int frameIndex, string message)
        {
            if (m_siteTreeViewManager.IsCorrectVMSDragDropMessage(message))
            {
                // Filled by reference when the message names a video view rather than a site node.
                string videoViewID = "";
                if (m_siteTreeViewManager.TryVMSDragDropVideoView(message, ref videoViewID))
                {
                    // A dragged video view loads that group view; no cameras are connected here.
                    m_siteTreeViewManager.RequestVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, videoViewID);
                }
                else
                {
                    RequestSDKConnection request;
                    SiteTreeViewManager.SiteNodes draggedSiteNode = m_siteTreeViewManager.GetDraggedSiteNode(message);
                    TreeNode urlColumn = this.liveSiteSelectionTreeViewTreeView.SelectedNode;
                    // The Tag of the node now selected in the site tree, not of the dragged node,
                    // decides which member lookup the Customers case uses.
                    bool isSureRECSiteOrGroup = m_siteTreeViewManager.GetIsSureRECSiteOrGroup(urlColumn.Tag);
                    if (draggedSiteNode != null)
                    {
                        List<RequestSDKConnection> requestedSDKConnection = new List<RequestSDKConnection>();
                        // The current layout whose panels receive cameras, starting from the
                        // dropped frame and moving forward.
                        VideoView draggedPanelVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                        int numOfCam = 0;
                        switch (draggedSiteNode.siteNodeTypes)
                        {
                            // A single camera goes straight into the dropped panel's SDK
                            // (sdkIndex); no frame index lookup or spot check is done.
                            case SiteTreeViewManager.SiteNodeTypes.Cameras:
                                request = new RequestSDKConnection();
                                request.SDKIndex = sdkIndex;
                                request.SiteID = Convert.ToString(draggedSiteNode.id);
                                request.CamIndex = draggedSiteNode.cameraIndex;
                                requestedSDKConnection.Add(request);
                                // Cleared on every manual drop; the video-view-changed handler
                                // below is what sets it.
                                m_isShowSiteMapByVideoView = false;
                                m_liveConnectionManager.ConnectCamerasByList(requestedSDKConnection, true);
                                m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(draggedPanelVideoView));
                                break;
                            // A site fills consecutive panels from the dropped frame, one camera
                            // per panel. Example: 4-panel view, drop on frame 2, site with 3
                            // cameras: cameras go to panels 2 and 3, then frameIndex reaches 4 =
                            // Count and the third camera is not requested.
                            case SiteTreeViewManager.SiteNodeTypes.Sites:
                                numOfCam = m_siteTreeViewManager.GetNumOfCameraForSiteNode(Convert.ToString(draggedSiteNode.id));
                                for (int i = 0; i < numOfCam; i++)
                                {
                                    int actInd = m_siteTreeViewManager.GetActualCameraIndex(Convert.ToString(draggedSiteNode.id), i);
                                    // -1 from GetActualCameraIndex ends the site's camera list
                                    // early.
                                    if (actInd == -1)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        // A spot panel is passed over by moving one frame on. The
                                        // next panel is used without checking IsSpot again, and
                                        // the loop stops if the skip runs past the last panel.
                                        if (draggedPanelVideoView.VideoPanels[frameIndex].IsSpot)
                                        {
                                            frameIndex++;
                                            
                                            if (frameIndex >= draggedPanelVideoView.Count)
                                            {
                                                break;
                                            }
                                            
                                        }
                                        request = new RequestSDKConnection();
                                        // The SDK comes from the panel at frameIndex, not from
                                        // sdkIndex, so each camera lands on its own panel.
                                        request.SDKIndex = draggedPanelVideoView.VideoPanels[frameIndex].SDKIndex;
                                        request.SiteID = Convert.ToString(draggedSiteNode.id);
                                        request.CamIndex = actInd;
                                        requestedSDKConnection.Add(request);
                                        frameIndex++;
                                        
                                        if (frameIndex >= draggedPanelVideoView.Count)
                                        {
                                            break;
                                        }
                                        
                                    }

                                }
                                m_isShowSiteMapByVideoView = false;
                                m_liveConnectionManager.ConnectCamerasByList(requestedSDKConnection, true);
                                m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(draggedPanelVideoView));
                            
                                break;
                            // A group is expanded into a site ID list. The two flag pairs passed
                            // to GetSiteIDListOfAGroupID depend on the selected node's Tag. Each
                            // site's cameras then fill panels from the dropped frame; this case
                            // does no spot check.
                            case SiteTreeViewManager.SiteNodeTypes.Customers:
                                List<string> nodes = null;
                                if (isSureRECSiteOrGroup)
                                {
                                    nodes = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(draggedSiteNode.id), false, true);
                                }
                                else
                                {
                                    nodes = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(draggedSiteNode.id), true, false);
                                }
                                numOfCam = 0;
                                // Lets the inner loop's stop on running out of panels also end the
                                // outer loop over sites.
                                bool isEndLoop = false;
                                for (int j = 0; j < nodes.Count; j++)
                                {
                                    numOfCam = m_siteTreeViewManager.GetNumOfCameraForSiteNode(nodes[j]);
                                    for (int k = 0; k < numOfCam; k++)
                                    {
                                        int actInd = m_siteTreeViewManager.GetActualCameraIndex(Convert.ToString(nodes[j]), k);
                                        // -1 ends only the current site's cameras; the loop then
                                        // moves on to the next site in the group.
                                        if (actInd == -1)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            request = new RequestSDKConnection();
                                            request.SDKIndex = draggedPanelVideoView.VideoPanels[frameIndex].SDKIndex;
                                            request.SiteID = Convert.ToString(nodes[j]);
                                            request.CamIndex = actInd;
                                            requestedSDKConnection.Add(request);

                                            frameIndex++;
                                            if (frameIndex >= draggedPanelVideoView.Count)
                                            {
                                                isEndLoop = true;
                                                break;
                                            }
                                            
                                        }
                                    }
                                    if (isEndLoop)
                                    {
                                        break;
                                    }
                                }
                                m_isShowSiteMapByVideoView = false;
                                m_liveConnectionManager.ConnectCamerasByList(requestedSDKConnection, true);
                                m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(draggedPanelVideoView));
                                
                                break;
                        }
                        // Every handled site-node drop resets the selection and returns. If
                        // GetDraggedSiteNode gives null, nothing is connected and the selection is
                        // not reset.
                        ResetAllSelectionStatusInLiveVideoViewManager();
                        return;
                    }
                }
            }
            else if (IsCorrectSDKDragDropMessage(message) && m_draggedSDKInfo.isDraggingSDK)
            {
                // Panel-to-panel drag. The source panel is the first one holding the dragged SDK,
                // and the target is the first one holding the dropped-on SDK. Both indices stay at
                // 0 when no panel matches.
                m_tempVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                int inputIndex = 0;
                int outputIndex = 0;
                int introIndex = 0;

                for (int k = 0; k < m_tempVideoView.Count; k++)
                {
                    if (m_tempVideoView.VideoPanels[k].SDKIndex == m_draggedSDKInfo.draggedSDKIndex)
                    {
                        inputIndex = k;
                        break;
                    }
                }

                for (int k = 0; k < m_tempVideoView.Count; k++)
                {
                    if (m_tempVideoView.VideoPanels[k].SDKIndex == sdkIndex)
                    {
                        outputIndex = k;
                        break;
                    }
                }

                // Dropping a panel onto itself only clears the drag state below.
                if (inputIndex != outputIndex)
                {
                    // Target is a spot panel: the source's site and camera are copied into it and
                    // connected on the target's SDK. Sequential switching on that SDK is then
                    // stopped through SetIsStopSequentialTemp.
                    if (m_tempVideoView.VideoPanels[outputIndex].IsSpot)
                    {
                        List<RequestSDKConnection> requestedSDKConnection = new List<RequestSDKConnection>();
                        RequestSDKConnection request;
                        request = new RequestSDKConnection();
                        request.SDKIndex = m_tempVideoView.VideoPanels[outputIndex].SDKIndex;
                        request.SiteID = m_tempVideoView.VideoPanels[inputIndex].SiteID;
                        request.CamIndex = m_tempVideoView.VideoPanels[inputIndex].CamIndex;
                        requestedSDKConnection.Add(request);

                        m_tempVideoView.VideoPanels[outputIndex].SiteID = m_tempVideoView.VideoPanels[inputIndex].SiteID;
                        m_tempVideoView.VideoPanels[outputIndex].CamIndex = m_tempVideoView.VideoPanels[inputIndex].CamIndex;
                        m_liveConnectionManager.ConnectCamerasByList(requestedSDKConnection, true);
                        m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                        m_liveVideoViewManager.SetIsStopSequentialTemp(m_tempVideoView.VideoPanels[outputIndex].SDKIndex, true);
                    }
                    else if (m_tempVideoView.VideoPanels[inputIndex].IsSpot)
                    {
                        // Source is a spot panel: the copy runs the other way, putting the
                        // target's site and camera into the source panel's SDK.
                        List<RequestSDKConnection> requestedSDKConnection = new List<RequestSDKConnection>();
                        RequestSDKConnection request;
                        request = new RequestSDKConnection();
                        request.SDKIndex = m_tempVideoView.VideoPanels[inputIndex].SDKIndex;
                        request.SiteID = m_tempVideoView.VideoPanels[outputIndex].SiteID;
                        request.CamIndex = m_tempVideoView.VideoPanels[outputIndex].CamIndex;
                        requestedSDKConnection.Add(request);
                        m_tempVideoView.VideoPanels[inputIndex].SiteID = m_tempVideoView.VideoPanels[outputIndex].SiteID;
                        m_tempVideoView.VideoPanels[inputIndex].CamIndex = m_tempVideoView.VideoPanels[outputIndex].CamIndex;
                        m_liveConnectionManager.ConnectCamerasByList(requestedSDKConnection, true);
                        m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                    }
                    else
                    {
                        // Neither panel is a spot: the panels trade SDK indices and RepositSDK
                        // moves the connections to match. Example: panel 0 holds SDK 5 and panel 3
                        // holds SDK 8; after the swap panel 0 holds 8 and panel 3 holds 5.
                        introIndex = m_tempVideoView.VideoPanels[inputIndex].SDKIndex;
                        m_tempVideoView.VideoPanels[inputIndex].SDKIndex = m_tempVideoView.VideoPanels[outputIndex].SDKIndex;
                        m_tempVideoView.VideoPanels[outputIndex].SDKIndex = introIndex;
                        m_liveConnectionManager.RepositSDK(m_draggedSDKInfo.draggedSDKIndex, sdkIndex);
                        m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                    }
                }
                // Cleared every time this branch runs, so the next panel drop needs a new drag to
                // begin.
                m_draggedSDKInfo.isDraggingSDK = false;
                m_draggedSDKInfo.draggedSDKIndex = -1;
                ResetAllSelectionStatusInLiveVideoViewManager();
            }
        }

        /// <summary>
        /// Every IC error is logged. Codes -15 and -41 set m_isRedialIS and log the user out, but
        /// only while logged in. All other codes are only logged.
        /// </summary>
        void m_ic_OnErrorReceivedEvent(object sender, int errorCode, string exceptionMessage)
        {
            MelveTix.AsyncLogWriter.logError(this, "IC error=" + errorCode + "," + exceptionMessage);
            if (errorCode == -15)
            {
                if (m_isUserLogined == true)
                {
                    m_isRedialIS = true;
                    this.LogoutSystem();
                }
            }
            else if (errorCode == -41)
            {
                if (m_isUserLogined == true)
                {
                    m_isRedialIS = true;
                    this.LogoutSystem();
                }
            }

        }

        /// <summary>
        /// Re-enables the view list and reloads the live tree. For a video view, if the user
        /// answers Yes, new_id becomes the default connection profile; this is logged as a user
        /// operation, saved with the settings, and the tree is repainted.
        /// </summary>
        void m_liveTreeViewManager_OnRefreshEvent(int new_id, bool isVideoView)
        {
            liveViewListTreeView.Enabled = true;
            this.GetLiveTreeViewFromDatabase();
            if (isVideoView == true && MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Use this profile when login software?"), LangTranslationLib.LangTranslator.Translate("Mark as default connection profile"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.m_ic.LogUserOperation(GarraRex.Objects.UserOperation.SetDefaultConnectionProfile);
                this.m_defaultLiveConnectionProfileId = new_id;
                this.SaveSettings();
                liveViewListTreeView.Refresh();
            }
        }
        #region UpdateFrameRate
        /// <summary>
        /// Sets one frame rate for the live connections. SDKContainer chooses it from the view and
        /// the six performance-mode settings, one per camera-count range from 1–4 up to 37–64.
        /// </summary>
        private void UpdateFrameRate(VideoViewXml.VideoView view)
        {
            int viewSlotCount = VideoViewCollections.GetNumOfSlotInAVideoView(view.Style);
            int fps = SDKContainer.GetFrameRate(this, view, m_livePerformanceMode1to4Cam, m_livePerformanceMode5to9Cam, m_livePerformanceMode10to16Cam, m_livePerformanceMode17to25Cam, m_livePerformanceMode26to36Cam, m_livePerformanceMode37to64Cam);
            m_liveConnectionManager.setFrameRate(fps);
        }
        #endregion
        /// <summary>
        /// An empty view ID is ignored. At least one true entry in videoViewAccessRight is needed,
        /// so an empty array applies nothing. The profile is not drawn here: it is cloned into
        /// m_lastConnectionProfileVideoView, and the timer tick applies it once every connection
        /// has dropped.
        /// </summary>
        void m_liveTreeViewManager_OnVideoViewChangedEvent(VideoViewXml.VideoView videoView, bool[] videoViewAccessRight, string videoViewID)
        {
            if (videoViewID != "")
            {
                UpdateFrameRate(videoView);
                bool hasAccessRight = false;
                for (int i = 0; i < videoViewAccessRight.Length; i++)
                {
                    if (videoViewAccessRight[i] == true)
                    {
                        hasAccessRight = true;
                        break;
                    }
                }
                if (hasAccessRight == true)
                {
                    // Sets the flag that drop handling clears, and shows the site map for this
                    // view when the site map viewer exists.
                    if (m_isSiteMapEnabled == true && m_siteMapViewerForm != null)
                    {
                        m_isShowSiteMapByVideoView = true;
                        m_siteMapViewerForm.ShowSiteMapViewerFormByVideoViewID(videoViewID);
                    }
                    this.m_lastConnectionProfileVideoView = (VideoView)videoView.Clone();
                    if (this.m_globalConnectionManager != null)
                    {
                        // Created once and reused; its tick handler is attached only at creation.
                        if (m_disconnectAllForChangeProfileTimer == null)
                        {
                            m_disconnectAllForChangeProfileTimer = new System.Windows.Forms.Timer();
                            m_disconnectAllForChangeProfileTimer.Interval = 500;
                            m_disconnectAllForChangeProfileTimer.Tick += new EventHandler(m_disconnectAllForChangeProfileTimer_Tick);
                        }
                        // Stop then Start restarts the 500 ms wait, so profile changes arriving
                        // close together end in a single apply of the most recently stored
                        // profile.
                        m_disconnectAllForChangeProfileTimer.Stop();
                        m_disconnectAllForChangeProfileTimer.Start();
                        // With no global connection manager, nothing disconnects and no timer
                        // starts, so the stored profile is never applied by this handler.
                        this.m_globalConnectionManager.DisconnectAll();
                    }
                }
            }
        }
        /// <summary>
        /// Stops the timer before checking, so the wait repeats only through the Start in the else
        /// branch. Polls every 500 ms, with no limit, until no site is connected or trying to
        /// connect.
        /// </summary>
        void m_disconnectAllForChangeProfileTimer_Tick(object sender, EventArgs e)
        {
            m_disconnectAllForChangeProfileTimer.Stop();
            if (this.m_liveConnectionManager.GetIsAnySiteConnectedOrTryToConnect() == false)
            {
                // Replaces the form's ROI manager with a clone from the profile; a profile without
                // one keeps the current ROI manager.
                if (this.m_lastConnectionProfileVideoView.RoiManager != null)
                {
                    this.m_roiManager = (ROIManager)this.m_lastConnectionProfileVideoView.RoiManager.Clone();
                }
                // The first draw shows the empty layout for the profile's style. The second draws
                // the layout returned after the profile's connections are set up.
                this.m_liveVideoViewManager.DrawVideoView(VideoViewCollections.GetVideoView(this.m_lastConnectionProfileVideoView.Style));
                this.m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(this.m_lastConnectionProfileVideoView, true));
            }
            else
            {
                m_disconnectAllForChangeProfileTimer.Start();
            }
        }
        /// <summary>
        /// Checks only the box whose index equals the style's integer value and clears all others.
        /// Example: a style with value 2 checks box 2; a value outside the array's range leaves
        /// every box unchecked.
        /// </summary>
        private void UpdateLiveAutoViewCheckBoxSelection(VideoViewStyles.Style style)
        {
            for (int i = 0; i < m_liveAutoViewModeCheckBox.Length; i++)
            {
                if (i == Convert.ToInt32(style))
                {
                    m_liveAutoViewModeCheckBox[i].Checked = true;
                }
                else
                {
                    m_liveAutoViewModeCheckBox[i].Checked = false;
                }
            }
        }
        private void InitLiveTreeView()
        {
            // Removes the view nodes so the full tree requested next is built onto an emptied view
            // list.
            m_siteTreeViewManager.ClearAllViewNodes(liveViewListTreeView.Nodes);
        }

        /// <summary>
        /// Rebuilds both live trees inside Begin/EndUpdate, expands and selects their first nodes,
        /// and then requests the playback site list. On the first run it may restart the
        /// application instead.
        /// </summary>
        void m_siteTreeViewManager_OnGetFullLiveTreeViewReceivedEvent()
        {

            liveViewListTreeView.BeginUpdate();
            GarraRex.Objects.VideoViewNode[] videoViewNodes = new GarraRex.Objects.VideoViewNode[VideoViewCollections.GetNumOfViewStyles()];
            for (int i = 0; i < videoViewNodes.Length; i++)
            {
                videoViewNodes[i] = new GarraRex.Objects.VideoViewNode();
                videoViewNodes[i].parentID = Convert.ToString(0);
                videoViewNodes[i].name = ((VideoViewStyles.Style)i).ToString();
                videoViewNodes[i].ID = Convert.ToString(i);
            }
            // The GroupViews root is picked by the integer value of the RootViewListTreeViewType
            // enum, so root node order must match that enum.
            m_siteTreeViewManager.BuildTreeViewNodes(m_siteTreeViewManager.GetGroupVideoViewNodes(), this.liveViewListTreeView.Nodes[Convert.ToInt32(SiteTreeViewManager.RootViewListTreeViewType.GroupViews)], SiteTreeViewManager.RootViewListTreeViewType.GroupViews);
            m_siteTreeViewManager.BuildSiteListNodes(liveSiteSelectionTreeViewTreeView);
            liveViewListTreeView.Sort();
            UpdateFullSiteAndCamSelectionTreeViewStatus();
            liveViewListTreeView.EndUpdate();
            liveViewListTreeView.Nodes[Convert.ToInt32(SiteTreeViewManager.RootViewListTreeViewType.GroupViews)].ExpandAll();
            for (int i = 0; i < liveSiteSelectionTreeViewTreeView.Nodes.Count; i++)
            {
                // A top-level site node is expanded unless GetIsSureRECSiteOrGroup reports true
                // for its Tag.
                if (liveSiteSelectionTreeViewTreeView.Nodes[i] == null || liveSiteSelectionTreeViewTreeView.Nodes[i].Tag == null || m_siteTreeViewManager.GetIsSureRECSiteOrGroup(liveSiteSelectionTreeViewTreeView.Nodes[i].Tag) == false)
                {
                    liveSiteSelectionTreeViewTreeView.Nodes[i].Expand();
                }
            }

            // Both trees need at least one root node here; indexing Nodes[0] on an empty
            // collection throws.
            liveSiteSelectionTreeViewTreeView.SelectedNode = liveSiteSelectionTreeViewTreeView.Nodes[0];
            liveViewListTreeView.SelectedNode = liveViewListTreeView.Nodes[0];
            // An open add-view form is told to refresh its group folder list from the rebuilt
            // tree.
            if (m_addCurrentVideoViewForm != null && m_addCurrentVideoViewForm.Visible == true)
            {
                m_addCurrentVideoViewForm.UpdateGroupFolder();
            }
            // First run only: if CheckGroupVideoView returns true, the user is told and the
            // application restarts, returning before the rest of this handler. Otherwise the
            // first-run flag is cleared and the playback-request flag is set. Later runs just
            // request the playback site list.
            if (m_isFirstRequestSiteInfo == true)
            {
                MelveTix.AsyncLogWriter.logMessage(this,"Got m_siteTreeViewManager_OnGetFullLiveTreeViewReceivedEvent");
                if (m_siteTreeViewManager.CheckGroupVideoView())
                {
                    this.ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Restart sureSIGHT is required for the updated settings"), LangTranslationLib.LangTranslator.Translate("Updated"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.RestartApplication();
                    return;
                }
                else
                {
                    this.m_isFirstRequestSiteInfo = false;
                    this.m_isRequestPlaybackSiteInfo = true;
                    MelveTix.AsyncLogWriter.logMessage(this, "m_isFirstRequestSiteInfo->GetPlaybackSiteList");
                    m_siteTreeViewManager.GetPlaybackSiteList();
                }
            }
            else
            {
                m_siteTreeViewManager.GetPlaybackSiteList();
            }

            // A pending quick connect is consumed once here and auto-fits the connected live sites
            // after the tree is rebuilt.
            if (this.m_isWaitingForQuickConnect == true)
            {
                this.m_isWaitingForQuickConnect = false;
                this.AutoFitToAllConnectedLiveSiteForQuickConnect();
            }
            UpdateTempThroughput();
            UpdateAutoCompleteListGUI();
            RefreshSiteImageInTreeView();
        }
        /// <summary>
        /// When camera images are enabled, starts a new one-shot System.Timers.Timer 10 ms out. Its
        /// Elapsed handler runs on a thread-pool thread, not on the UI thread.
        /// </summary>
        void RefreshSiteImageInTreeView()
        {
            if (m_isEnabledCamImage == true)
            {
                System.Timers.Timer refreshTimer = new System.Timers.Timer();
                refreshTimer.Interval = 10;
                refreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(refreshSiteImageInTreeView_Elapsed);
                refreshTimer.Stop();
                refreshTimer.Start();
            }
        }
        /// <summary>
        /// Any completed all-site image fetch redraws the tree through UpdateTreeView; the two
        /// dictionaries are not read here.
        /// </summary>
        void m_camImageManager_OnGetAllSiteImageEvent(object sender, Dictionary<int, Image> defaultImageDictionary, Dictionary<int, List<CamImageManager.ExtraCamImageInfo>> siteCamImageDictionary)
        {
            UpdateTreeView();
        }
        /// <summary>
        /// Makes the timer one-shot by stopping it and detaching this handler. Images are requested
        /// only when at least one site exists.
        /// </summary>
        void refreshSiteImageInTreeView_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ((System.Timers.Timer)(sender)).Stop();
            ((System.Timers.Timer)(sender)).Elapsed -= new System.Timers.ElapsedEventHandler(refreshSiteImageInTreeView_Elapsed);
            GarraRex.Objects.SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();

            if (siteObjs.Length > 0)
                {
                    m_camImageManager.GetAllSiteImage(siteObjs, m_siteTreeViewManager.GetCameraNameList());
                }
        }
        private void UpdateAutoCompleteListGUI()
        {
            toolStripComboBoxConnectSite.BeginUpdate();
            toolStripComboBoxConnectSite.AutoCompleteCustomSource.Clear();
            toolStripComboBoxConnectSite.AutoCompleteCustomSource.Add("www.");
            toolStripComboBoxConnectSite.Items.Clear();
            toolStripComboBoxConnectSite.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            toolStripComboBoxConnectSite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // Any exception while filling is swallowed, so EndUpdate still runs and the box keeps
            // whatever was added before the failure.
            try
            {
                GarraRex.Objects.SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();
                if (siteObjs != null)
                {
                    string[] names = new string[siteObjs.Length];
                    string[] phone = new string[siteObjs.Length];
                    string[] serial = new string[siteObjs.Length];
                    for (int i = 0; i < siteObjs.Length; i++)
                    {
                        names[i] = siteObjs[i].Name;
                        phone[i] = siteObjs[i].Phone;
                        serial[i] = siteObjs[i].Serial_Num;
                    }
                    toolStripComboBoxConnectSite.AutoCompleteCustomSource.AddRange(names);
                    toolStripComboBoxConnectSite.AutoCompleteCustomSource.AddRange(phone);
                    toolStripComboBoxConnectSite.AutoCompleteCustomSource.AddRange(serial);
                    toolStripComboBoxConnectSite.Items.AddRange(names);
                }
                GarraRex.Objects.VideoViewNode[] videoViewNodes = m_siteTreeViewManager.GetGroupVideoViewNodes();
                if (videoViewNodes != null)
                {
                    List<string> groupNames = new List<string>();
                    for (int i = 0; i < videoViewNodes.Length; i++)
                    {
                        // Only nodes of type Folder count as groups; video view entries are left
                        // out of both lists.
                        if (videoViewNodes[i].type == GarraRex.Objects.VideoViewNodeType.Folder)
                        {
                            groupNames.Add(videoViewNodes[i].name);
                        }
                    }
                    toolStripComboBoxConnectSite.AutoCompleteCustomSource.AddRange(groupNames.ToArray());
                    toolStripComboBoxConnectSite.Items.AddRange(groupNames.ToArray());
                }
            }
            catch
            {
                // ignored
            }
            toolStripComboBoxConnectSite.EndUpdate();
        }
        #endregion
        #region GetLiveTree
        /// <summary>
        /// Clears the view nodes, fixes GroupID and UserID to "1", and asks for the full live tree.
        /// This method does not fill the tree itself.
        /// </summary>
        private void GetLiveTreeViewFromDatabase()
        {
            this.InitLiveTreeView();
            m_siteTreeViewManager.GroupID = "1";
            m_siteTreeViewManager.UserID = "1";
            m_siteTreeViewManager.GetFullLiveTreeView();
        }

        #endregion
        #region UpdateFullScreen
        /// <summary>
        /// Builds one full-screen item per screen for the toolbar button, the live, playback and
        /// event context menus, and the live, playback and event ToolStripItem arrays. Labels read
        /// "(*)Primary monitor: WxH" or "Monitor N: WxH" with N = i + 1. Example: a non-primary
        /// second screen of 1920x1080 gives "Monitor 2: 1920x1080" before translation.
        /// </summary>
        private void UpdateFullScreenMenu()
        {
            Screen[] screens = Screen.AllScreens;
            int screenCount = screens.Length;
            m_fullScreenToolStripMenuItem = new ToolStripMenuItem[screenCount];
            m_fullScreenInLiveContextMenuToolStripMenuItem = new ToolStripMenuItem[screenCount];
            m_fullScreenInPlaybackContextMenuToolStripMenuItem = new ToolStripMenuItem[screenCount];
            m_fullScreenInEventContextMenuToolStripMenuItem = new ToolStripMenuItem[screenCount];
            m_liveFullScreenToolStripItem = new ToolStripItem[screenCount];
            m_playbackFullScreenToolStripItem = new ToolStripItem[screenCount];
            m_eventFullScreenToolStripItem = new ToolStripItem[screenCount];
            for (int i = 0; i < screenCount; i++)
            {
                m_fullScreenToolStripMenuItem[i] = new ToolStripMenuItem();
                m_fullScreenInLiveContextMenuToolStripMenuItem[i] = new ToolStripMenuItem();
                m_fullScreenInPlaybackContextMenuToolStripMenuItem[i] = new ToolStripMenuItem();
                m_fullScreenInEventContextMenuToolStripMenuItem[i] = new ToolStripMenuItem();
                // The three ToolStripItem arrays hold the same objects as the context menu arrays,
                // so a Text set through either array changes the same item.
                m_liveFullScreenToolStripItem[i] = m_fullScreenInLiveContextMenuToolStripMenuItem[i];
                m_playbackFullScreenToolStripItem[i] = m_fullScreenInPlaybackContextMenuToolStripMenuItem[i];
                m_eventFullScreenToolStripItem[i] = m_fullScreenInEventContextMenuToolStripMenuItem[i];
                if (screens[i].Primary)
                {
                    m_fullScreenToolStripMenuItem[i].Text = "(*)" + LangTranslationLib.LangTranslator.Translate("Primary monitor") + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_fullScreenInLiveContextMenuToolStripMenuItem[i].Text = "(*)" + LangTranslationLib.LangTranslator.Translate("Primary monitor") + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_fullScreenInEventContextMenuToolStripMenuItem[i].Text = "(*)" + LangTranslationLib.LangTranslator.Translate("Primary monitor") + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_liveFullScreenToolStripItem[i].Text = "(*)" + LangTranslationLib.LangTranslator.Translate("Primary monitor") + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_playbackFullScreenToolStripItem[i].Text = "(*)" + LangTranslationLib.LangTranslator.Translate("Primary monitor") + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_eventFullScreenToolStripItem[i].Text = "(*)" + LangTranslationLib.LangTranslator.Translate("Primary monitor") + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                }
                else
                {
                    // Translated once per screen and reused for all of that screen's labels.
                    string tempMonitorString = LangTranslationLib.LangTranslator.Translate("Monitor ");
                    m_fullScreenToolStripMenuItem[i].Text = tempMonitorString + (i + 1).ToString() + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_fullScreenInLiveContextMenuToolStripMenuItem[i].Text = tempMonitorString + (i + 1).ToString() + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_fullScreenInEventContextMenuToolStripMenuItem[i].Text = tempMonitorString + (i + 1).ToString() + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_liveFullScreenToolStripItem[i].Text = tempMonitorString + (i + 1).ToString() + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_playbackFullScreenToolStripItem[i].Text = tempMonitorString + (i + 1).ToString() + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                    m_eventFullScreenToolStripItem[i].Text = tempMonitorString + (i + 1).ToString() + ": " + screens[i].Bounds.Width + "x" + screens[i].Bounds.Height;
                }

                // No screen index is attached to the items here, so one click handler serves every
                // screen and every menu.
                m_fullScreenToolStripMenuItem[i].Click += new EventHandler(m_fullScreenToolStripMenuItem_Click);
                m_fullScreenInLiveContextMenuToolStripMenuItem[i].Click += new EventHandler(m_fullScreenToolStripMenuItem_Click);
                m_fullScreenInPlaybackContextMenuToolStripMenuItem[i].Click += new EventHandler(m_fullScreenToolStripMenuItem_Click);
                m_fullScreenInEventContextMenuToolStripMenuItem[i].Click += new EventHandler(m_fullScreenToolStripMenuItem_Click);

                // The toolbar, playback and event drop-downs get items; the live context menu
                // items are not added to any drop-down in this method.
                fullScreenToolStripButton.DropDownItems.Add(m_fullScreenToolStripMenuItem[i]);
                showPlaybackViewInFullScreenToolStripMenuItem.DropDownItems.Add(m_playbackFullScreenToolStripItem[i]);
                showEventViewInFullScreenToolStripMenuItem.DropDownItems.Add(m_eventFullScreenToolStripItem[i]);
            }
        }
        #endregion
    }
}
