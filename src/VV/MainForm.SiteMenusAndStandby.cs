/*
 * Menu, toolbar, tree-view and timer handlers for the main form cover editing sites and groups,
 * disconnecting sites, drag and drop in the video-view list, dial-back standby, and routing
 * playback and remote-control requests. Most handlers read the current tree selection or the
 * selected SDK index, then hand the work to shared manager fields (site tree, live, global, event,
 * dial-back and playback connection managers). Changes that alter the site list end by reloading
 * the live tree from the database. Dial-back standby start and stop share one lock. The
 * license-check timer tick drives periodic maintenance and server posting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {


        #region Variables
        /// <summary>
        /// Counts license-check timer ticks so the server fetch runs on every second tick: tick one
        /// leaves it at 1, tick two reaches 2, resets it to 0 and calls GetInformationFromServer.
        /// </summary>
        private int m_postBannerDayCounter = 0;
        /// <summary>
        /// Set in the tree's MouseDown handler from the click count of the latest press on a tagged
        /// node; every press starts by clearing it.
        /// </summary>
        private bool m_liveSiteSelectionTreeViewTreeViewDoubleClick = false;
        #endregion


        #region Initialization Methods
        /// <summary>
        /// Picks an edit path from the selected node: a non-root node opens the site editor by its
        /// video-view ID, or an error box when GetIsSureRECSiteOrGroup is true for it; a root node
        /// opens either the customer-group editor or the GarraRexSiteEditForm, depending on that
        /// same check.
        /// </summary>
        private void editSitetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode liveViewSelectedNode = liveSiteSelectionTreeViewTreeView.SelectedNode;
                // A node without a Tag is ignored here, as is a missing selection, so nothing
                // happens when the user right-clicks empty space.
                if (liveViewSelectedNode != null && !m_siteTreeViewManager.IsRootNode(liveViewSelectedNode) && liveViewSelectedNode.Tag != null)
                {
                    if (m_siteTreeViewManager.GetIsSureRECSiteOrGroup(liveViewSelectedNode.Tag) == false)
                    {
                        string selectedID = m_siteTreeViewManager.GetVideoViewID(liveViewSelectedNode.Tag);
                        EditSiteBySerialNo(selectedID);
                    }
                    else
                    {
                        MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Cannot edit sureREC site"), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (liveViewSelectedNode != null && m_siteTreeViewManager.IsRootNode(liveViewSelectedNode) && liveViewSelectedNode.Tag != null)
                {
                    if (m_siteTreeViewManager.GetIsSureRECSiteOrGroup(liveViewSelectedNode.Tag) == false)
                    {
                        //edit site group
                        string selectedID = m_siteTreeViewManager.GetVideoViewID(liveViewSelectedNode.Tag);
                        // The group's ID is looked up as a customer; when no customer matches, the
                        // handler does nothing.
                        GarraRex.Objects.CustomerObj theCustomer = m_siteTreeViewManager.GetCustomersObjsByID(selectedID);
                        if (theCustomer != null)
                        {
                            // The final argument is true only when the customer ID is exactly "1".
                            using (Edit_customer_Form f = new Edit_customer_Form(m_ic, theCustomer.ID,
                                                theCustomer.CompanyName, theCustomer.MaxThroughPut, theCustomer.ID == "1" ? true : false))
                            {
                                // The tree is reloaded only after OK, so a cancelled edit leaves
                                // the current tree untouched.
                                if (f.ShowDialog() == DialogResult.OK)
                                {
                                    GetLiveTreeViewFromDatabase();
                                }
                            }
                        }
                    }
                    else
                    {
                        //sureREC          
                        string selectedID = m_siteTreeViewManager.GetVideoViewID(liveViewSelectedNode.Tag);
                        GarraRex.Objects.NXR selectedNXR = m_siteTreeViewManager.GetNXRObjectByNXRID(m_siteTreeViewManager.GetVideoViewID(liveViewSelectedNode.Tag));
                        // A null result is turned into an empty list so the editor always receives
                        // a list of NXR sites.
                        var nxrAry = m_siteTreeViewManager.GetNXRObject();
                        List<GarraRex.Objects.NXR> allNxrSites;
                        if (nxrAry != null)
                            allNxrSites = new List<GarraRex.Objects.NXR>(nxrAry);
                        else
                            allNxrSites = new List<GarraRex.Objects.NXR>();
                        // GetSiteObjs(true) supplies every site the editor may need to check
                        // against, copied into a list for the form.
                        GarraRex.Objects.SiteObj[] allSites = m_siteTreeViewManager.GetSiteObjs(true); List<GarraRex.Objects.SiteObj> siteObjCol = new List<GarraRex.Objects.SiteObj>(allSites);
                        SiteManagementCtrl.AddNXRManager addNxrManager = new SiteManagementCtrl.AddNXRManager(m_nxrSettingsManager, m_nXRUpdateManager, m_ic);
                        // The three request managers are disposed when the dialog closes, because
                        // they are declared in using statements around it. The handler runs on the
                        // UI thread, so SynchronizationContext.Current is the form's context,
                        // which they receive.
                        using (SiteManagementCtrl.SiteInfoRequestManager siteInfoRequestManager = new SiteManagementCtrl.SiteInfoRequestManager(m_siteManagementAxGarraRex_VMS_PLAYBACK, m_slinkManager))
                        using (SiteManagementCtrl.TvtSiteInfoRequestManager tvtSiteInfoRequestManager = new SiteManagementCtrl.TvtSiteInfoRequestManager(System.Threading.SynchronizationContext.Current))
                        using (SiteManagementCtrl.OnvifSiteInfoRequestManager onvifSiteInfoRequestManager = new SiteManagementCtrl.OnvifSiteInfoRequestManager(System.Threading.SynchronizationContext.Current))
                        using (SiteManagementCtrl.GarraRexSiteEditForm edit_Site_Details = new SiteManagementCtrl.GarraRexSiteEditForm(siteInfoRequestManager, tvtSiteInfoRequestManager, onvifSiteInfoRequestManager, null, siteObjCol,
                                                                                                                                        Global.SETTINGS_REGISTRY_PATH,
                                                                                                                                        selectedNXR, allNxrSites, addNxrManager))
                        {
                            if (edit_Site_Details.ShowDialog() == DialogResult.OK)
                            {
                                GetLiveTreeViewFromDatabase();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Disconnects every connected site. When any site holds an event, the user must confirm
        /// first; answering No skips the disconnection but still sends the CloseBrowser request
        /// below.
        /// </summary>
        private void disconnectAllToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_globalConnectionManager.IsAnySitesHasEventFromAllConnection())
                {
                    if (ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Are you sure to disconnect all the sites when there are events triggered?"), LangTranslationLib.LangTranslator.Translate("Disconnect all"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The toolbar button is hidden only when no site is connected but at least
                        // one is waiting to redial; this is checked before the disconnect changes
                        // those states.
                        if (!m_globalConnectionManager.GetIsAnySiteConnected() && m_liveConnectionManager.GetIsAnySiteNeedToRedial())
                        {
                            disconnectAllToolStripButton.Visible = false;
                        }
                        // Events are cleared before disconnecting so the connections drop with no
                        // pending event state.
                        m_globalConnectionManager.ClearAllSitesEvent();
                        m_globalConnectionManager.DisconnectAll();
                        // After confirmation the playback connections are dropped unconditionally,
                        // unlike the no-event branch below.
                        m_playbackViewManager.DisconnectAll();
                    }
                }
                else
                {
                    if (!m_globalConnectionManager.GetIsAnySiteConnected() && m_liveConnectionManager.GetIsAnySiteNeedToRedial())
                    {
                        disconnectAllToolStripButton.Visible = false;
                    }
                    m_globalConnectionManager.ClearAllSitesEvent();
                    m_globalConnectionManager.DisconnectAll();
                    // Without events, playback stays connected while the footage-extraction form
                    // is showing.
                    if (!m_playbackViewManager.GetIsFootageExtractionFormShowing())
                    {
                        m_playbackViewManager.DisconnectAll();
                    }
                }
                // Runs on both branches and also after a No answer, since it sits after the
                // if/else inside the try.
                base.RC_request_method("Java Remote Setting Ultilties", "CloseBrowser", new string[] { "0" });
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Drag starts are handled by the site tree manager, which knows what data the dragged
        /// video-view node carries.
        /// </summary>
        private void liveViewListTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            m_siteTreeViewManager.DoVideoViewDragDrop(liveViewListTreeView, e);
        }

        /// <summary>
        /// Only TreeNode or ListViewItem payloads are accepted on entry; anything else is shown as
        /// not droppable.
        /// </summary>
        private void liveViewListTreeView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)) || e.Data.GetDataPresent(typeof(ListViewItem)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }


        /// <summary>
        /// Scrolls the tree when the pointer nears its edge, then selects the node under the
        /// pointer as the drop target for node or list-item payloads.
        /// </summary>
        private void liveViewListTreeView_DragOver(object sender, DragEventArgs e)
        {
            EnvironmentManager.ScrollTreeViewWhenDragAndDrog(sender, e.X, e.Y);
            if (e.Data.GetDataPresent(typeof(TreeNode)) || e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                Point positionToScreen = new Point(e.X, e.Y);
                // Drag coordinates are in screen space and must be converted to client coordinates
                // before GetNodeAt can hit-test them.
                Point positionToTreeView = liveViewListTreeView.PointToClient(positionToScreen);
                TreeNode targetNode = liveViewListTreeView.GetNodeAt(positionToTreeView);
                if (targetNode == null)
                {
                    // Hovering over empty tree space refuses the drop, so a drop always has a
                    // target node.
                    e.Effect = DragDropEffects.None;
                    return;
                }
                // Selecting the hovered node gives the user feedback and leaves SelectedNode as
                // the target for the drop handler.
                liveViewListTreeView.SelectedNode = targetNode;
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                // Other payload types are given Move here, though DragEnter set None for them.
                e.Effect = DragDropEffects.Move;
            }
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Looks for a free SDK slot and asks the dial-back manager to listen on
        /// m_dialbackStandbyPort, updating the standby menu check and the static
        /// IsStandbyAtTheMoment flag from the outcome. The lock keeps this from interleaving with
        /// StopDialbackStandby.
        /// </summary>
        private void StartDialbackStandby(bool showErrorMessage)
        {
            bool isFailed = false;
            lock (m_lockStartStopDialBackStandby)
            {
                // Filled by GetFreeSDKIndex through ref; the log line below records the starting
                // value of 0, not the slot found.
                int sdkIndex = 0;
                // find a sdk for standby
                MelveTix.AsyncLogWriter.logMessage(this, "Try to start standby on sdkIndex=" + sdkIndex);
                if (DialbackConnectionManager.GetFreeSDKIndex(ref sdkIndex))
                {
                    if (!m_dialbackConnectionManager.StartDialbackStandby(sdkIndex, m_dialbackStandbyPort))
                    {
                        // The message box appears only when the caller asks for it; on both paths
                        // the menu check and standby flag are cleared.
                        if (showErrorMessage)
                        {
                            AutoHideMessageBox ahmb = new AutoHideMessageBox(this.Location, this.Size, LangTranslationLib.LangTranslator.Translate("Error"),
                                                                                                        LangTranslationLib.LangTranslator.Translate("Cannot stand by on the port") + " " + m_dialbackStandbyPort + ".\n" + LangTranslationLib.LangTranslator.Translate("The port may be used by other applications."),
                                                                                                        5, false);
                            ahmb.Show();
                            ahmb.BringToFront();
                        }
                        toolStripMenuItemStandbySettings.Checked = false;
                        DialbackConnectionManager.IsStandbyAtTheMoment = false;
                    }
                    else
                    {
                        // On this branch the start call returned true, so the menu is checked and
                        // the static flag marks standby as active.
                        isFailed = true;
                        toolStripMenuItemStandbySettings.Checked = true;
                        DialbackConnectionManager.IsStandbyAtTheMoment = true;
                    }
                }
                else
                {
                    // No free SDK slot: the log records the full state and neither the menu check
                    // nor the standby flag is touched.
                    isFailed = true;
                    MelveTix.AsyncLogWriter.logMessage(this, "Dial back connection is full");
                }
            }
            // The retry timer starts only when isFailed stays false, which happens only when a
            // free slot was found and the manager's start call returned false.
            if (!isFailed)
            {
                // The timer is created once and then reused, so its Tick handler is attached only
                // once; each later call only restarts it. It is a Windows Forms timer, so Tick
                // runs on the UI thread every 2000 ms until stopped.
                if (m_retryStartStandByTimer == null)
                {
                    m_retryStartStandByTimer = new Timer();
                    m_retryStartStandByTimer.Stop();
                    m_retryStartStandByTimer.Tick += new EventHandler(m_retryStartStandByTimer_Tick);
                    m_retryStartStandByTimer.Interval = 2000;
                }
                m_retryStartStandByTimer.Start();
            }
        }

        /// <summary>
        /// Stops listening under the same lock as the start path and unchecks the menu;
        /// IsStandbyAtTheMoment is not changed here.
        /// </summary>
        private void StopDialbackStandby()
        {
            lock (m_lockStartStopDialBackStandby)
            {
                m_dialbackConnectionManager.StopDialbackStandby();
                toolStripMenuItemStandbySettings.Checked = false;
            }
        }

        /// <summary>
        /// Starts a backup for the site bound to the currently selected SDK slot in the live
        /// connection manager.
        /// </summary>
        private void liveBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised before starting, as in the other playback menu handlers here, so the
                // playback view is marked as needed for this request.
                m_isShowInPlaybackViewRequired = true;
                m_playbackViewManager.StartBackup(m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex));
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Loads the log of the site selected in the connection status manager; -1 is passed as the
        /// camera index, unlike the site search handler.
        /// </summary>
        private void sitePlaybackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_isShowInPlaybackViewRequired = true;
                // The playback selection tree is synced to the same site before loading, so the
                // tree and the loaded log match.
                UpdateSelectedSiteInPlaybackSelectionTreeView(m_connectionStatusManager.SelectedSiteID);
                m_playbackViewManager.StartLoadLog(m_connectionStatusManager.SelectedSiteID, -1);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Starts a backup for the site selected in the connection status manager rather than for
        /// the selected SDK slot.
        /// </summary>
        private void siteBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_isShowInPlaybackViewRequired = true;
                m_playbackViewManager.StartBackup(m_connectionStatusManager.SelectedSiteID);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Opens a search in playback for the camera bound to the selected SDK slot, falling back
        /// to the connection status manager's selected site with camera 0 when the slot maps to no
        /// site.
        /// </summary>
        private void siteSearchDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_isShowInPlaybackViewRequired = true;
            //sdk per cam or sdk per site
            ConnectionManager currentConnectionManager = null;
            VideoViewManager currentVideoViewManager = null;
            // Live video can run one SDK per camera or per site, so the managers that own the
            // selected slot are chosen first and the site and camera are read through them.
            GetManagerBySelectedSDKInfo(out currentVideoViewManager, out currentConnectionManager);
            string siteID = "";
            int camIndex = 0;
            currentConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camIndex);

            // An empty site ID means the slot is unbound. For example, a slot bound to site "12",
            // camera 3 gives SelectSearchOption(true, 3) and StartLoadLog("12", 3).
            if (siteID != "")
            {
                m_playbackViewManager.SelectSearchOption(true, camIndex);
                UpdateSelectedSiteInPlaybackSelectionTreeView(siteID);
                m_playbackViewManager.StartLoadLog(siteID, camIndex);
            }
            else
            {
                m_playbackViewManager.SelectSearchOption(true, 0);
                UpdateSelectedSiteInPlaybackSelectionTreeView(m_connectionStatusManager.SelectedSiteID);
                m_playbackViewManager.StartLoadLog(m_connectionStatusManager.SelectedSiteID, 0);
            }
        }

        private void remoteSiteSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Top-most behavior is switched off while the remote settings page loads and switched
            // back on afterwards.
            DisableAllTopMost();

            LoadCurrentSiteRemoteSettingPage();

            EnableAllTopMost();
        }

        private void pTZTipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPTZTips(true);
        }

        /// <summary>
        /// Periodic maintenance tick: stops its own timer while it works and restarts it at the
        /// end, so a long run does not stack ticks.
        /// </summary>
        private void m_checkLicenseTimer_Tick(object sender, EventArgs e)
        {
            m_checkLicenseTimer.Stop();

            MaintainLogTables();

            // m_lt is a System.Timers.Timer created once with lt_Elapsed attached. It is made
            // one-shot with a 2000 ms interval, and Stop then Start restarts its countdown on each
            // tick.
            if (m_lt == null)
            {
                m_lt = new System.Timers.Timer();
                m_lt.Elapsed += new System.Timers.ElapsedEventHandler(lt_Elapsed);
                m_lt.Interval = 2000;
            }
            else
            {
                m_lt.Interval = 2000;
            }
            m_lt.AutoReset = false;
            m_lt.Stop();
            m_lt.Start();

            // The survey form, the site check log and the information post run on every tick; the
            // server fetch below runs on every second one.
            ShowSurveyForm();
            MaintainSiteCheckLog();
            PostInformationToServer();
            m_postBannerDayCounter++;
            if (m_postBannerDayCounter >= 2)
            {
                m_postBannerDayCounter = 0;
                GetInformationFromServer();
            }

            m_checkLicenseTimer.Start();
        }

        /// <summary>
        /// Raised by the patrol schedule for one site: builds a connection request for each of the
        /// site's cameras, fits them into a video view sized for that count, and draws the result
        /// on the UI thread.
        /// </summary>
        private void m_patrolSchedule_OnPlaybackPatrolSiteEvent(object sender, string siteID)
        {
            try
            {
                ArrayList requestSDKConnectionAry = new ArrayList();
                int numberOfCam = m_siteTreeViewManager.GetNumOfCameraForSiteNode(Convert.ToString(siteID));
                for (int j = 0; j < numberOfCam; ++j)
                {
                    // Tree positions are mapped to actual camera indexes; the first -1 ends the
                    // loop, so later cameras are skipped.
                    int actualCameraIndex = m_siteTreeViewManager.GetActualCameraIndex(Convert.ToString(siteID), j);
                    if (actualCameraIndex == -1)
                        break;
                    RequestSDKConnection requestSite = new RequestSDKConnection();
                    requestSite.SiteID = siteID;
                    requestSite.CamIndex = actualCameraIndex;
                    requestSDKConnectionAry.Add(requestSite);
                    // Cleared inside the loop, so a site with no usable camera leaves the flag
                    // unchanged.
                    m_isShowSiteMapByVideoView = false;
                }
                // The layout is chosen by the number of requests, and panel j receives request j.
                // For example, a site with four mapped cameras gets a layout with at least four
                // panels, and panels 0 to 3 take cameras in tree order.
                VideoViewXml.VideoView requestedVideoView = VideoViewXml.VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(requestSDKConnectionAry.Count);
                for (int j = 0; j < requestSDKConnectionAry.Count; j++)
                {
                    requestedVideoView.VideoPanels[j].SiteID = ((RequestSDKConnection)(requestSDKConnectionAry[j])).SiteID;
                    requestedVideoView.VideoPanels[j].CamIndex = ((RequestSDKConnection)(requestSDKConnectionAry[j])).CamIndex;
                }
                // The connection manager first adjusts its connections to the requested view, then
                // rewrites each panel's site and camera from the SDKs actually used.
                requestedVideoView = m_liveConnectionManager.ChangeConnectionBasedOnPredefinedVideoView(requestedVideoView);
                VideoViewXml.VideoView newVideoView = m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(requestedVideoView);
                // BeginInvoke queues the drawing on the form's thread without waiting, because
                // this event's handler may be called from another thread.
                this.BeginInvoke(new DrawLiveVideoDelegate(m_liveVideoViewManager.DrawVideoView), new object[] { newVideoView });
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Shared click handler for the 16 camera items: the position of the sender in the array is
        /// the camera index, so the Cam3 item gives i = 2.
        /// </summary>
        private void showPlaybackOnScreenHistoryCam1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem[] showPlaybackOnScreenHistoryCamToolStripMenuItemAry
                = new ToolStripMenuItem[] { showPlaybackOnScreenHistoryCam1ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam2ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam3ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam4ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam5ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam6ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam7ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam8ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam9ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam10ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam11ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam12ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam13ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam14ToolStripMenuItem,
                                                         showPlaybackOnScreenHistoryCam15ToolStripMenuItem,
                                                          showPlaybackOnScreenHistoryCam16ToolStripMenuItem};
            for (int i = 0; i < showPlaybackOnScreenHistoryCamToolStripMenuItemAry.Length; ++i)
            {
                if ((ToolStripMenuItem)sender == showPlaybackOnScreenHistoryCamToolStripMenuItemAry[i])
                {
                    string TheSiteID = "";
                    TheSiteID = m_playbackViewManager.GetCurrentConnectedSiteID();
                    // The history form is created if needed and reused, so it is filled fresh each
                    // time: cleared first, then loaded with the stored history.
                    CreateOnScreenPlaybackHistoryForm();
                    m_onScreenPlaybackHistoryForm.SetSiteName(m_siteTreeViewManager.GetSiteName(TheSiteID));
                    m_onScreenPlaybackHistoryForm.SetCamName(m_siteTreeViewManager.GetCameraName(TheSiteID, i));
                    m_onScreenPlaybackHistoryForm.SetIsLiveData(false);
                    // SDK index 0 is used for the form and the history whichever camera item was
                    // clicked; AppendData later matches on this index.
                    m_onScreenPlaybackHistoryForm.SdkIndex = 0;
                    m_onScreenPlaybackHistoryForm.ClearData();
                    m_onScreenPlaybackHistoryForm.SetText(m_playbackViewManager.GetComPortRunTimeDataHistory(0));
                    m_onScreenPlaybackHistoryForm.Show();
                    break;
                }
            }
        }

        /// <summary>
        /// Clearing in the history form also clears the playback manager's stored history for that
        /// SDK index, so a reopened form does not show the old text.
        /// </summary>
        void m_onScreenPlaybackHistoryForm_OnClearDataEvent(SDKContainer.UnitTypes unitType, int sdkIndex)
        {
            m_playbackViewManager.ClearComPortRunTimeDataHistory(sdkIndex);
        }

        /// <summary>
        /// The cut text is not passed on; the stored history for that SDK index is cleared, the
        /// same as the clear handler.
        /// </summary>
        void m_onScreenPlaybackHistoryForm_OnCutDataEvent(SDKContainer.UnitTypes unitType, int sdkIndex, string cutData)
        {
            m_playbackViewManager.ClearComPortRunTimeDataHistory(sdkIndex);
        }

        /// <summary>
        /// Receives serial-port data from playback and appends it to the history form only when
        /// that form is in playback mode for the same SDK index; both history forms are created
        /// first so neither is null.
        /// </summary>
        void m_playbackViewManager_OnComPortRunTimeDataRecievedEvent(object sender, int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData,
                                                                                DateTime startDateTime, string data)
        {
            CreateOnScreenLiveHistoryForm();
            CreateOnScreenPlaybackHistoryForm();
            if (m_onScreenPlaybackHistoryForm.UnitType == SDKContainer.UnitTypes.Playback && m_onScreenPlaybackHistoryForm.SdkIndex == sdkIndex)
            {
                m_onScreenPlaybackHistoryForm.AppendData(data);
            }
        }

        /// <summary>
        /// Remote-control entry point: refuses commands with a warning box until a user has logged
        /// in, logs each argument, and dispatches by method name. Only "playback" is handled; other
        /// names do nothing, and any exception is caught and discarded.
        /// </summary>
        void MainForm_on_method_callback(string method_name, string[] args)
        {
            try
            {
                if (!m_isUserLogined)
                {
                    AutoHideMessageBox ahmb = new AutoHideMessageBox(this.Location, this.Size, LangTranslationLib.LangTranslator.Translate("Warning"),
                                                                                                LangTranslationLib.LangTranslator.Translate("Remote control error: User is not logged in"),
                                                                                                5, false);
                    ahmb.Show();
                    ahmb.BringToFront();
                }
                else
                {
                    for (int i = 0; i < args.Length; ++i)
                        MelveTix.AsyncLogWriter.logMessage(this, "[Remote commend]:method=" + method_name + ",args[" + i + "]=" + args[i]);
                    string checkStr = method_name;
                    switch (checkStr)
                    {
                        case "playback":
                            {
                                HandleRemotePlaybackCommand(args);
                                break;
                            }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// PTZ is allowed only when the database user may use PTZ and either the site's security
        /// mode is Basic or the user's group holds CamCtrl for that site. For example, a
        /// PTZ-enabled user on a non-Basic site without CamCtrl gets false.
        /// </summary>
        private bool HasPtzUserRight(string siteID)
        {
            GarraRex.Objects.SiteObj pSite = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
            bool hasPTZRight = (m_databaseUserControlRights.IsAllowPTZ() && (pSite.Security_mode == (int)SiteManagementCtrl.GarraRexCamSecurityMode.Basic || m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.CamCtrl))) ? true : false;
            return hasPTZRight;
        }

        /// <summary>
        /// Connects the selected tree node with true as the first argument; the append item below
        /// passes false.
        /// </summary>
        private void directConnectSitetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode liveViewSelectedNode = liveSiteSelectionTreeViewTreeView.SelectedNode;
            ConnectFromLiveSiteSelectionTreeViewTreeView(true, liveViewSelectedNode);
        }

        private void appendConnectSitetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode liveViewSelectedNode = liveSiteSelectionTreeViewTreeView.SelectedNode;
            ConnectFromLiveSiteSelectionTreeViewTreeView(false, liveViewSelectedNode);
        }

        /// <summary>
        /// Disconnects by tree depth: level 2 is a single camera, level 1 a site, level 0 a group
        /// of sites. A site counts as having pending events when its highest event status is
        /// neither Normal nor Triggered, and then the user is asked to confirm.
        /// </summary>
        private void liveSiteDisconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode liveViewSelectedNode = liveSiteSelectionTreeViewTreeView.SelectedNode;
                bool isSureRECSiteOrGroup = m_siteTreeViewManager.GetIsSureRECSiteOrGroup(liveViewSelectedNode.Tag);
                if (liveViewSelectedNode != null && liveViewSelectedNode.Tag != null)
                {
                    string currentClickedID = m_siteTreeViewManager.GetVideoViewID(liveViewSelectedNode.Tag);
                    int connectionType = (int)m_siteTreeViewManager.GetTreeSiteNodeViewType(liveViewSelectedNode.Tag);

                    int cameraIndex = 0;
                    // For a camera node, the node's position under its site is mapped to the
                    // actual camera index.
                    if (liveViewSelectedNode.Level == 2)
                    {
                        cameraIndex = m_siteTreeViewManager.GetActualCameraIndex(Convert.ToString(currentClickedID), liveViewSelectedNode.Index);
                        // The event check and tree status update apply only when this camera is
                        // the site's last connection; with more connections the camera is dropped
                        // with neither.
                        if (m_globalConnectionManager.GetNumOfConnection(currentClickedID) == 1)
                        {
                            FenriNia.FenriNia.EventStatus currentHighestEventStatus = m_globalConnectionManager.GetCurrentHighestEventStatusInASite(currentClickedID);
                            if (currentHighestEventStatus != FenriNia.FenriNia.EventStatus.Normal && currentHighestEventStatus != FenriNia.FenriNia.EventStatus.Triggered)
                            {
                                if (ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Are you sure to disconnect") + " '" + m_siteTreeViewManager.GetSiteObjectBySiteID(currentClickedID).Name + "' " + LangTranslationLib.LangTranslator.Translate("when there are events triggered?"), LangTranslationLib.LangTranslator.Translate("Disconnect site"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Events are cleared before disconnecting so the site is not
                                    // left flagged after its connection closes.
                                    m_globalConnectionManager.ClearEvent(currentClickedID);
                                    m_liveConnectionManager.DisconnectCamByCamID(currentClickedID, cameraIndex);
                                    UpdateSiteSelectionTreeViewStatus(currentClickedID);
                                }
                            }
                            else
                            {
                                m_liveConnectionManager.DisconnectCamByCamID(currentClickedID, cameraIndex);
                                UpdateSiteSelectionTreeViewStatus(currentClickedID);
                            }
                        }
                        else
                        {
                            m_liveConnectionManager.DisconnectCamByCamID(currentClickedID, cameraIndex);
                        }
                    }
                    else if (liveViewSelectedNode.Level == 1)
                    {
                        FenriNia.FenriNia.EventStatus currentHighestEventStatus = m_globalConnectionManager.GetCurrentHighestEventStatusInASite(currentClickedID);
                        if (currentHighestEventStatus != FenriNia.FenriNia.EventStatus.Normal && currentHighestEventStatus != FenriNia.FenriNia.EventStatus.Triggered)
                        {
                            if (ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Are you sure to disconnect") + " '" + m_siteTreeViewManager.GetSiteObjectBySiteID(currentClickedID).Name + "' " + LangTranslationLib.LangTranslator.Translate("when there are events triggered?"), LangTranslationLib.LangTranslator.Translate("Disconnect site"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                m_globalConnectionManager.ClearEvent(currentClickedID);
                                // A site disconnect closes its live, event and dial-back
                                // connections, then refreshes the site's tree status.
                                m_liveConnectionManager.DisconnectSiteBySiteID(currentClickedID);
                                m_eventConnectionManager.DisconnectSiteBySiteID(currentClickedID);
                                m_dialbackConnectionManager.DisconnectSiteBySiteID(currentClickedID);
                                UpdateSiteSelectionTreeViewStatus(currentClickedID);
                            }
                        }
                        else
                        {
                            m_liveConnectionManager.DisconnectSiteBySiteID(currentClickedID);
                            m_eventConnectionManager.DisconnectSiteBySiteID(currentClickedID);
                            m_dialbackConnectionManager.DisconnectSiteBySiteID(currentClickedID);
                            UpdateSiteSelectionTreeViewStatus(currentClickedID);
                        }
                    }
                    else if (liveViewSelectedNode.Level == 0)
                    {
                        List<string> siteIDList = null;
                        // GetIsSureRECSiteOrGroup decides which pair of flags is used to collect
                        // the group's site IDs.
                        if (isSureRECSiteOrGroup)
                        {
                            siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(currentClickedID), false, true);
                        }
                        else
                        {
                            siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(Convert.ToInt32(currentClickedID), true, false);
                        }

                        bool bHasAnyEvent = false;
                        bool bIgnoreEvent = false;
                        // Stops at the first site with a pending event; one event is enough to ask
                        // for confirmation.
                        for (int i = 0; i < siteIDList.Count; ++i)
                        {
                            FenriNia.FenriNia.EventStatus currentHighestEventStatus = m_globalConnectionManager.GetCurrentHighestEventStatusInASite(siteIDList[i]);
                            if (currentHighestEventStatus != FenriNia.FenriNia.EventStatus.Normal && currentHighestEventStatus != FenriNia.FenriNia.EventStatus.Triggered)
                            {
                                bHasAnyEvent = true;
                                break;
                            }
                        }

                        if (bHasAnyEvent)
                        {
                            if (ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Are you sure to disconnect") + ", " + LangTranslationLib.LangTranslator.Translate("when there are events triggered?"), LangTranslationLib.LangTranslator.Translate("Disconnect site"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                bIgnoreEvent = true;
                            }
                        }

                        // Every site in the group is disconnected whatever the answer; answering
                        // No only leaves their events uncleared.
                        for (int i = 0; i < siteIDList.Count; ++i)
                        {
                            if (bIgnoreEvent)
                            {
                                m_globalConnectionManager.ClearEvent(siteIDList[i]);
                            }
                            m_liveConnectionManager.DisconnectSiteBySiteID(siteIDList[i]);
                            m_eventConnectionManager.DisconnectSiteBySiteID(siteIDList[i]);
                            m_dialbackConnectionManager.DisconnectSiteBySiteID(siteIDList[i]);
                            UpdateSiteSelectionTreeViewStatus(siteIDList[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Hit-tests the press and selects the node under the pointer for any mouse button, so
        /// context menu items act on it. For a non-root tagged node it records whether the press
        /// was a double click and selects that site in the live view.
        /// </summary>
        private void liveSiteSelectionTreeViewTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            m_liveSiteSelectionTreeViewTreeViewDoubleClick = false;
            TreeNode liveViewSelectedNode = liveSiteSelectionTreeViewTreeView.GetNodeAt(e.X, e.Y);
            if (liveViewSelectedNode != null)
            {
                liveSiteSelectionTreeViewTreeView.SelectedNode = liveViewSelectedNode;
                if (liveViewSelectedNode != null && !m_siteTreeViewManager.IsRootNode(liveViewSelectedNode) && liveViewSelectedNode.Tag != null)
                {
                    if (e.Clicks > 1)
                    {
                        m_liveSiteSelectionTreeViewTreeViewDoubleClick = true;
                    }
                    else
                    {
                        m_liveSiteSelectionTreeViewTreeViewDoubleClick = false;
                    }
                    string selectedID = m_siteTreeViewManager.GetVideoViewID(liveViewSelectedNode.Tag);
                    SelectASite(MainForm.UnitTypes.Live, m_liveVideoViewManager.GetCurrentVideoView(), selectedID);
                    return;
                }
                else if (liveViewSelectedNode != null && m_siteTreeViewManager.GetIsSureRECSiteOrGroup(liveViewSelectedNode.Tag) && liveViewSelectedNode.Tag != null)
                {
                    if (e.Clicks > 1)
                    {
                        m_liveSiteSelectionTreeViewTreeViewDoubleClick = true;
                    }
                    else
                    {
                        m_liveSiteSelectionTreeViewTreeViewDoubleClick = false;
                    }
                }
            }
        }

        #endregion
    }
}
