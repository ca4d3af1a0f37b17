/*
 * Drives the right-click menus and bookmark edits of the playback tree, edits and deletions of
 * grouped live views, site dragging, full-screen and pop-up switching, sending one live camera to
 * the event view, and snapshot capture. Menu handlers rely on the node that the right-click
 * handler or the user last selected, and after a change they call the site tree manager again to
 * refresh the tree. GetReferencePicture reads a frame chosen by the m_requestingReferencePicture*
 * fields, converts it to a bitmap by site type, optionally blends a privacy mask, fixes the aspect
 * ratio, then stores it or shows it. Failed or deferred snapshots are queued in
 * m_getReferenceImageToDBAsRefList and retried through m_reqReferenceImageToDBTimer, which shares
 * m_lockGetReferenceImageTimer with the image-update callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using MelveTix;
using GarraRex;
using RemoteController;
using LangTranslationLib; 
using ProjectGlobal;
using System.Drawing;
using GarraRex.Objects;
using AxMeldeLin;
using GarraRexToolTipWithDayAndNightImagesCtrl;
using System.Net.NetworkInformation;
using CalroZa;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {

        #region event
        /// <summary>
        /// Builds the playback tree's context menu from two facts: which root list the node belongs
        /// to and how deep it sits. Under SiteList, bookmarks are at level 3 and sites at level 2.
        /// Under the other root they are at level 2 and level 1, and a level-2 node counts as a
        /// bookmark only if IsSureRecBookmark agrees. Each branch that shows the menu sets every
        /// bookmark item explicitly, so no visibility carries over from an earlier click.
        /// </summary>
        private void playbackViewListTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only the right button is handled, so left clicks leave the menu and the search
            // manager untouched.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = e.Node;
                // Set before any check so it starts visible; the branches below that open the menu
                // overwrite it.
                bookmarkBackupToolStripMenuItem.Visible = true;
                // Nodes with a null Tag get no menu and do not change the connected unit.
                if (node.Tag != null)
                {
                    // The root type decides the levels checked below and the value of
                    // IsConnectedNXR.
                    CommonClass.SiteTreeViewManager.RootSiteListTreeViewType rootSiteListType = m_siteTreeViewManager.GetTreeSiteNodeViewType(node.Tag);
                    if (rootSiteListType == CommonClass.SiteTreeViewManager.RootSiteListTreeViewType.SiteList)
                    {
                        // Under SiteList the unit is set before the level switch, so even a
                        // level-1 click, which shows no menu, changes the connected unit.
                        m_searchPlaybackTimeManager.IsConnectedNXR = false;
                        m_searchPlaybackTimeManager.SetConnectedUnitID(m_siteTreeViewManager.GetSiteID(node.Tag), m_siteTreeViewManager.GetSiteName(m_siteTreeViewManager.GetSiteID(node.Tag)));
                        int nodeLevel = e.Node.Level;
                        switch (nodeLevel)
                        {
                            // Level 1 under SiteList opens no menu.
                            case 1:
                                break;
                            // A site node gets the menu with every bookmark action and the
                            // separator hidden.
                            case 2:
                                deleteBookMarkToolStripMenuItem.Visible = false;
                                updateBookMarkToolStripMenuItem.Visible = false;
                                bookmarkPlaybackToolStripMenuItem.Visible = false;
                                bookmarkBackupToolStripMenuItem.Visible = false;
                                bookmarkToolStripSeparator.Visible = false;
                                bookmarkLoadLogToolStripMenuItem.Visible = false;
                                // Selecting the node before the menu opens is what lets the click
                                // handlers read playbackViewListTreeView.SelectedNode.Tag.
                                playbackViewListTreeView.SelectedNode = e.Node;
                                playbackTreeViewContextMenuStrip.Show(System.Windows.Forms.Control.MousePosition);
                                break;
                            case 3:
                                deleteBookMarkToolStripMenuItem.Visible = true;
                                updateBookMarkToolStripMenuItem.Visible = true;
                                bookmarkPlaybackToolStripMenuItem.Visible = true;
                                // Backup stays hidden for NVR300, svtl and svtrc sites and is
                                // shown for every other type; the site ID is looked up again for
                                // each comparison.
                                if (m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteTreeViewManager.GetSiteID(node.Tag)) == TxerTypes.NVR300 ||
                                    m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteTreeViewManager.GetSiteID(node.Tag)) == TxerTypes.svtl ||
                                    m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteTreeViewManager.GetSiteID(node.Tag)) == TxerTypes.svtrc)
                                    bookmarkBackupToolStripMenuItem.Visible = false;
                                else
                                    bookmarkBackupToolStripMenuItem.Visible = true;
                                bookmarkToolStripSeparator.Visible = true;
                                bookmarkLoadLogToolStripMenuItem.Visible = true;
                                playbackViewListTreeView.SelectedNode = e.Node;
                                playbackTreeViewContextMenuStrip.Show(System.Windows.Forms.Control.MousePosition);
                                break;
                        }
                    }
                    else
                    {
                        // Here the unit ID is set inside each case, so a level-2 node that is not
                        // a bookmark leaves the previous unit in place.
                        m_searchPlaybackTimeManager.IsConnectedNXR = true;
                        switch (e.Node.Level)
                        {
                            case 1:
                                m_searchPlaybackTimeManager.SetConnectedUnitID(m_siteTreeViewManager.GetSiteID(node.Tag), m_siteTreeViewManager.GetSiteName(m_siteTreeViewManager.GetSiteID(node.Tag)));
                                deleteBookMarkToolStripMenuItem.Visible = false;
                                updateBookMarkToolStripMenuItem.Visible = false;
                                bookmarkPlaybackToolStripMenuItem.Visible = false;
                                bookmarkBackupToolStripMenuItem.Visible = false;
                                bookmarkToolStripSeparator.Visible = false;
                                bookmarkLoadLogToolStripMenuItem.Visible = false;
                                playbackViewListTreeView.SelectedNode = e.Node;
                                playbackTreeViewContextMenuStrip.Show(System.Windows.Forms.Control.MousePosition);
                                break;
                            case 2:
                                // A level-2 node that fails this test gets no menu at all.
                                if (m_siteTreeViewManager.IsSureRecBookmark(node.Tag))
                                {
                                    m_searchPlaybackTimeManager.SetConnectedUnitID(m_siteTreeViewManager.GetSiteID(node.Tag), m_siteTreeViewManager.GetSiteName(m_siteTreeViewManager.GetSiteID(node.Tag)));
                                    deleteBookMarkToolStripMenuItem.Visible = true;
                                    updateBookMarkToolStripMenuItem.Visible = true;
                                    if (m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteTreeViewManager.GetSiteID(node.Tag)) == TxerTypes.NVR300 ||
                                        m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteTreeViewManager.GetSiteID(node.Tag)) == TxerTypes.svtl ||
                                        m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteTreeViewManager.GetSiteID(node.Tag)) == TxerTypes.svtrc)
                                        bookmarkBackupToolStripMenuItem.Visible = false;
                                    else
                                        bookmarkBackupToolStripMenuItem.Visible = true;
                                    bookmarkPlaybackToolStripMenuItem.Visible = true;
                                    bookmarkToolStripSeparator.Visible = true;
                                    bookmarkLoadLogToolStripMenuItem.Visible = true;
                                    playbackViewListTreeView.SelectedNode = e.Node;
                                    playbackTreeViewContextMenuStrip.Show(System.Windows.Forms.Control.MousePosition);
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the selected bookmark, opens AddBookMark prefilled with its start time, camera,
        /// site name and object, and on OK writes the dialog's name, remark and start time back.
        /// The update is sent with the bookmark's original end time and camera, and playbackType 0
        /// becomes false while any other value becomes true.
        /// </summary>
        private void updateBookMarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Depends on the right-click handler having selected a bookmark node first.
            string bookmarkID = m_siteTreeViewManager.GetVideoViewID(playbackViewListTreeView.SelectedNode.Tag);
            BookMarkObj bookmarkObj = m_siteTreeViewManager.GetBookMarkByID(bookmarkID);

            using (AddBookMark addBookMark = new AddBookMark())
            {
                addBookMark.SetStartTime(bookmarkObj.startTime);
                addBookMark.SetCamIndex(bookmarkObj.camID);                
                addBookMark.SetSiteName(m_siteTreeViewManager.GetSiteName(bookmarkObj.siteID));
                addBookMark.SetBookMarkObject(bookmarkObj);
                if (addBookMark.ShowDialog(this) == DialogResult.OK)
                {
                    // Only these three fields come from the dialog; site, camera, end time and
                    // playback type keep their stored values.
                    bookmarkObj.name = addBookMark.getBookMarkName();
                    bookmarkObj.remark = addBookMark.GetRemark();

                    bookmarkObj.startTime = addBookMark.GetBookMarkStartTime();

                    m_ic.UpdateBookMark(bookmarkID, bookmarkObj.siteID, bookmarkObj.startTime, 
                                                 bookmarkObj.endTime, bookmarkObj.name, bookmarkObj.remark, bookmarkObj.playbackType == 0 ? false: true , bookmarkObj.camID);
                    // Called after the update so the tree reflects the new name and time.
                    m_siteTreeViewManager.GetPlaybackSiteList();
                }
            }
        }

        /// <summary>
        /// Looks up the bookmark behind the selected node and deletes it by its own ID; an ID that
        /// resolves to no bookmark does nothing.
        /// </summary>
        private void deleteBookMarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string bookmarkID = m_siteTreeViewManager.GetVideoViewID(playbackViewListTreeView.SelectedNode.Tag);
            BookMarkObj bookmarkObj = m_siteTreeViewManager.GetBookMarkByID(bookmarkID);

            if (bookmarkObj != null)
            {
                m_ic.DeleteBookMark(bookmarkObj.ID);
                m_siteTreeViewManager.GetPlaybackSiteList();
            }
        }

        private void addBookMarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Renames a folder in the grouped live views. Only GroupViews nodes are handled; any other
        /// root type, or a Tag that resolves to no node, does nothing.
        /// </summary>
        private void editViewGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonClass.SiteTreeViewManager.RootViewListTreeViewType rootVideoViewListType = m_siteTreeViewManager.GetTreeViewNodeViewType(liveViewListTreeView.SelectedNode.Tag);
            switch (rootVideoViewListType)
            {
                case CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews:
                    VideoViewNode videoViewNode = m_siteTreeViewManager.GetGroupVideoViewNodeByID(liveViewListTreeView.SelectedNode.Tag);
                    if(videoViewNode != null)
                    {
                        using (AddVideoViewFolderForm addVideoViewFolderForm = new AddVideoViewFolderForm())
                        {
                            addVideoViewFolderForm.ChangeTextToEditForm();
                            addVideoViewFolderForm.SetFolderName(videoViewNode.name);
                            // The form is given every group node together with the current name.
                            addVideoViewFolderForm.SetVideoViewNodeList(m_siteTreeViewManager.GetGroupVideoViewNodes());
                            if (addVideoViewFolderForm.ShowDialog(this) == DialogResult.OK)
                            {
                                videoViewNode.name = addVideoViewFolderForm.GetFolderName();
                                // The operation is logged before the update is sent, and on Cancel
                                // neither happens.
                                m_ic.LogUserOperation(UserOperation.EditVideoViewGroup);
                                m_ic.UpdateGroupTreeNode(videoViewNode.ID, videoViewNode.name, videoViewNode.type, videoViewNode.parentID, videoViewNode.groupID);
                                m_siteTreeViewManager.GetFullLiveTreeView();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Edits a grouped live view in EditVideoViewForm. On OK the tree node takes the view's new
        /// name and style, and the full view is passed to the manager together with the selected
        /// node's Tag.
        /// </summary>
        private void editViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonClass.SiteTreeViewManager.RootViewListTreeViewType rootVideoViewListType = m_siteTreeViewManager.GetTreeViewNodeViewType(liveViewListTreeView.SelectedNode.Tag);
            switch (rootVideoViewListType)
            {
                case CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews:
                    VideoViewNode videoViewNode = m_siteTreeViewManager.GetGroupVideoViewNodeByID(liveViewListTreeView.SelectedNode.Tag);
                    if (videoViewNode != null)
                    {
                        // Topmost windows are released for the modal editor and restored once it
                        // closes, on OK and Cancel alike.
                        DisableAllTopMost();
                        // The editor receives the camera limit held in
                        // m_maxNumOfCamAllowedInLiveViewBasedOnLicense, the auto-view image list
                        // and both preview image dictionaries.
                        using (EditVideoViewForm editVideoViewForm = new EditVideoViewForm(ref m_ic, autoViewImageList, true, m_maxNumOfCamAllowedInLiveViewBasedOnLicense))
                        {
                            editVideoViewForm.SetPreviewImageDictionary(m_camImageManager.DefaultImageDictionary, m_camImageManager.SiteCamImageDictionary);
                            editVideoViewForm.SetGroupVideoViewObj(videoViewNode.ID);

                            if (editVideoViewForm.ShowDialog(this) == DialogResult.OK)
                            {
                                VideoViewXml.VideoView videoView = editVideoViewForm.GetNewVideoView();
                                videoViewNode.name = videoView.Name;
                                videoViewNode.videoViewStyle = videoView.Style;
                                m_ic.LogUserOperation(UserOperation.EditVideoView);
                                // The node's Tag is read again here, so the selection must not
                                // change while the dialog is open.
                                m_siteTreeViewManager.UpdateGroupVideoView(liveViewListTreeView.SelectedNode.Tag, videoViewNode, videoView);
                                m_siteTreeViewManager.GetFullLiveTreeView();
                            }
                        }
                        EnableAllTopMost();
                    }
                    break;                
            }
        }

        /// <summary>
        /// Serves both the group and the single-view delete items. The sender decides which
        /// operation is logged, and the view ID is then passed to
        /// m_ic.GetToBeDeletedPatrolScheduleByView; this handler removes nothing from the tree
        /// itself.
        /// </summary>
        private void deleteViewGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the edit handlers, this one returns quietly when nothing is selected.
            if (liveViewListTreeView.SelectedNode == null)
                return;
            CommonClass.SiteTreeViewManager.RootViewListTreeViewType rootVideoViewListType = m_siteTreeViewManager.GetTreeViewNodeViewType(liveViewListTreeView.SelectedNode.Tag);
            switch (rootVideoViewListType)
            {
                case CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews:
                    // The cast assumes a menu item sender; a sender that is neither item logs
                    // nothing but still reaches the call below.
                    if ((ToolStripMenuItem)sender == deleteViewGroupToolStripMenuItem)
                        m_ic.LogUserOperation(UserOperation.DeleteVideoViewGroup);
                    else
                        if ((ToolStripMenuItem)sender == deleteViewToolStripMenuItem)
                            m_ic.LogUserOperation(UserOperation.DeleteVideoView);
                    string ViewListID = m_siteTreeViewManager.GetVideoViewID(liveViewListTreeView.SelectedNode.Tag);
                    m_ic.GetToBeDeletedPatrolScheduleByView(ViewListID);
                    break;                
            }
        }
        #endregion

        #region sitetreeview drag drop        



        /// <summary>
        /// A drag out of the live site tree starts only while no patrol schedule is running;
        /// otherwise the drag is ignored.
        /// </summary>
        private void liveSiteSelectionTreeViewTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (CheckPatrolScheduleIsRunning() == false)
                m_siteTreeViewManager.DoSiteDragDrop(liveSiteSelectionTreeViewTreeView, e);
        }
        #endregion

        #region Full screen & Pop up screen
        /// <summary>
        /// Finds the monitor that contains the point 100 pixels right of the form's left edge and
        /// hands it to the live or playback manager. Only X is compared, and the first match wins.
        /// With two 1920-wide monitors and the form at X=1900, the test point 2000 falls in the
        /// second monitor's span of 1920 to 3840. With no matching monitor, or another tab
        /// selected, nothing changes.
        /// </summary>
        private void ShowFullScreenInCurrentView() 
        {
            Screen[] allMonitors = Screen.AllScreens;

            for (int i = 0; i < allMonitors.Length; i++)
            {
                if (allMonitors[i].Bounds.X <= this.Location.X + 100 && allMonitors[i].Bounds.X + allMonitors[i].Bounds.Width >= this.Location.X + 100)
                {
                    #region
                    if (mainControlTabControl.SelectedTab == liveViewTabPage)
                    {
                        // The main form is hidden before the view takes over the monitor; only the
                        // live and playback tabs can go full screen. The positions are saved first:
                        // hidden, the form reports the window manager's default bounds under Mono.
                        SaveliveVideoViewPosition();
                        this.Visible = false;
                        m_liveVideoViewManager.ShowFullScreenInSpecifiedMonitor(allMonitors[i], true);
                    }
                    else if (mainControlTabControl.SelectedTab == playbackViewTabPage)
                    {
                        // The playback branch saves positions through the same live-position
                        // method.
                        SaveliveVideoViewPosition();
                        this.Visible = false;
                        m_playbackViewManager.ShowFullScreenInSpecifiedMonitor(allMonitors[i], true);
                    }
                    #endregion
                    // Stops at the first match so that overlapping X ranges cannot trigger a
                    // second switch.
                    break;
                }
            }
        }

        /// <summary>
        /// Other tabs are ignored.
        /// </summary>
        private void ShowPopUpScreenInCurrentView()
        {
            if (mainControlTabControl.SelectedTab == liveViewTabPage)
                m_liveVideoViewManager.ShowPopUpScreen();
            else if (mainControlTabControl.SelectedTab == playbackViewTabPage)
                m_playbackViewManager.ShowPopUpScreen();
        }
        #endregion

        /// <summary>
        /// Toggles full screen, judged by the live manager alone. When live is not full screen, the
        /// current tab goes full screen, even if that tab is playback. Otherwise live and playback
        /// return to the main screen and a full-screen event view drops to pop-up.
        /// </summary>
        private void fullScreenToolStripButton_ButtonClick(object sender, EventArgs e)
        {
            if (m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)
            {
                ShowFullScreenInCurrentView();
            }
            else
            {
                if (m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                    m_liveVideoViewManager.ShowMainScreen();
                if (m_eventVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen)
                    m_eventVideoViewManager.ShowPopUpScreen();
                if (m_playbackViewManager.GetDisplayStatus() != PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen) 
                    m_playbackViewManager.ShowMainScreen();
            }
        }

        /// <summary>
        /// Shows the camera behind the selected live panel alone in the event view. Existing event
        /// items and connections are cleared, a 1x1 layout is drawn, the camera is connected on SDK
        /// slot 0, and the view is redrawn with its site and camera filled in. Live panel
        /// selections are then cleared.
        /// </summary>
        private void showInSpotWndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filled by reference; if the selected SDK maps to nothing they stay empty and zero,
            // and that pair is requested anyway.
            string siteID = "";
            int camID = 0;
            m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
            ClearSiteEventOnlyInEventView();
            m_eventConnectionManager.DisconnectAll();

            // The 1x1 layout is drawn before the request, so the view captured below has one panel
            // that matches SDKIndex 0.
            m_eventVideoViewManager.DrawVideoView(VideoViewXml.VideoViewCollections.GetVideoView(VideoViewXml.VideoViewStyles.Style.view1x1));
            List<RequestSDKConnection> RequestSDKConnectionList = new List<RequestSDKConnection>();
            RequestSDKConnection requestSDKConnection = new RequestSDKConnection();
            requestSDKConnection.SDKIndex = 0;
            requestSDKConnection.SiteID = siteID;
            requestSDKConnection.CamIndex = camID;
            RequestSDKConnectionList.Add(requestSDKConnection);
            // The layout is captured before connecting and passed back after it, so the redraw
            // carries the site and camera assigned by the connection manager.
            m_tempVideoView = m_eventVideoViewManager.GetCurrentVideoView();
            m_eventConnectionManager.ConnectCamerasByList(RequestSDKConnectionList, true);
            m_eventVideoViewManager.DrawVideoView(m_eventConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
            // Only a docked event view is popped up; a pop-up or full-screen event view keeps its
            // state.
            if (m_eventVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                m_eventVideoViewManager.ShowPopUpScreen();
            ResetAllSelectionStatusInLiveVideoViewManager();
        }

        /// <summary>
        /// Clears the selected flag on each panel of the current live view. The loop counter walks
        /// panel positions, but the value passed is each panel's own SDKIndex.
        /// </summary>
        private void ResetAllSelectionStatusInLiveVideoViewManager()
        {
            VideoViewXml.VideoView curVideoView = m_liveVideoViewManager.GetCurrentVideoView();
            for (int sdkIndex = 0; sdkIndex < curVideoView.Count; sdkIndex++)
            {
                m_liveVideoViewManager.SetSDKSelected(curVideoView.VideoPanels[sdkIndex].SDKIndex, false);
            }
        }

        /// <summary>
        /// Does the same for the event view's panels.
        /// </summary>
        private void ResetAllSelectionStatusInEventVideoViewManager()
        {
            VideoViewXml.VideoView curVideoView = m_eventVideoViewManager.GetCurrentVideoView();
            for (int sdkIndex = 0; sdkIndex < curVideoView.Count; sdkIndex++)
            {
                m_eventVideoViewManager.SetSDKSelected(curVideoView.VideoPanels[sdkIndex].SDKIndex, false);
            }
        }

        /// <summary>
        /// The tree images are refreshed only when the deletion succeeded.
        /// </summary>
        private void m_ic_OnDeleteSiteACameraImageEvent(GarraRex.Objects.SiteCameraImageInfo siteCameraImageInfo, bool isSuccess)
        {
            if (isSuccess)
                RefreshSiteImageInTreeView();
        }

        /// <summary>
        /// Runs after an image update whether or not it succeeded. Under the same lock used for the
        /// retry queue, it refreshes the tree only once the queue is empty, then restarts the timer
        /// so any queued snapshots keep being retried.
        /// </summary>
        private void m_ic_OnUpdateSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess)
        {
            lock (m_lockGetReferenceImageTimer)
            {
                if (m_getReferenceImageToDBAsRefList.Count == 0)
                    RefreshSiteImageInTreeView();
                m_reqReferenceImageToDBTimer.Start();
            }
        }

        /// <summary>
        /// Captures one frame for the camera in the m_requestingReferencePicture* fields and routes
        /// it by referenceImageType: DB types are resized and saved or sent as a reference image,
        /// and PC types are shown in a picture viewer. When the capture returns dataSize -3021, the
        /// camera is queued for a timer retry.
        /// </summary>
        private void GetReferencePicture(ReferenceImageType referenceImageType)
        {
            try
            {
                // Calls from other threads re-post themselves to the UI thread and return at once,
                // so the caller never waits for the capture.
                if (this.InvokeRequired)
                {
                    MethodInvoker act = delegate { GetReferencePicture(referenceImageType); };
                    this.BeginInvoke(act);
                    return;
                }

                // These are filled by reference by GetVariantImage; channel and maskSize later
                // become the mask bitmap's width and height.
                short height = 0;
                short width = 0;
                short dataSize = 0;
                int timestamp = 0;
                string osdString = string.Empty;
                string siteName = string.Empty;
                string camName = string.Empty;
                short channel = 1;
                short maskSize = 0;
                object pixelMapObject = null;
                // Masking is applied only when the show-on-snapshot setting is Enable; any
                // other value takes every snapshot unmasked.
                bool displayMasking = m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX] == (int)VV.POSTextWindow.ShowOnSnapshot.Enable;
                object imageObject = null;
                // The source follows the type: live types use the live connection manager, event
                // types use the event connection manager, and playback uses the playback manager,
                // which takes no SDK ID. Any other type leaves imageObject null and skips straight
                // to the end.
                if (referenceImageType == ReferenceImageType.SaveLiveToDB ||
                    referenceImageType == ReferenceImageType.SaveLiveToPC ||
                    referenceImageType == ReferenceImageType.SaveLiveToDBAsRef)
                    imageObject = m_liveConnectionManager.GetVariantImage((short)m_requestingReferencePictureNum, ref dataSize, ref width, ref height, ref timestamp, ref osdString, m_requestingReferencePictureSDKID, ref channel, ref maskSize, ref pixelMapObject, displayMasking);
                else if (referenceImageType == ReferenceImageType.SaveEventToDB ||
                    referenceImageType == ReferenceImageType.SaveEventToPC ||
                    referenceImageType == ReferenceImageType.SaveEventToDBAsRef)
                    imageObject = m_eventConnectionManager.GetVariantImage((short)m_requestingReferencePictureNum, ref dataSize, ref width, ref height, ref timestamp, ref osdString, m_requestingReferencePictureSDKID, ref channel, ref maskSize, ref pixelMapObject, displayMasking);
                else if (referenceImageType == ReferenceImageType.SavePlayBackToPC)
                    imageObject = m_playbackViewManager.GetVariantImage((short)m_requestingReferencePictureNum, ref dataSize, ref width, ref height, ref timestamp, ref osdString, ref channel, ref maskSize, ref pixelMapObject, displayMasking);
                // Conversion needs both a non-negative size and a returned object; other negative
                // sizes apart from -3021 are dropped silently.
                if (dataSize >= 0 && imageObject != null)
                {
                    // The site decides how the bytes are decoded. DeviceServer sites and unknown
                    // sites go through byteArrayToImage. TVT serials, HTTP sites and watchdog
                    // servers use raw buffers. Every other site is decoded from bytes and may
                    // receive the mask.
                    SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_requestingReferencePictureSiteID);
                    Image img = null;

                    if (siteObj != null)
                    {
                        // Checked before the serial test, so a DeviceServer site is never treated
                        // as a raw TVT buffer.
                        if (siteObj.siteType == SiteType.SDK_DeviceServer)
                            img = byteArrayToImage((byte[])imageObject);

                        else if (Helper.IsTVTSdkSerialNo(siteObj.Serial_Num))
                        {
                            // Frames from hardware-decoded Direct3D mode are read as 32-bit ARGB
                            // and all others as 24-bit RGB; a mismatch would shear the image.
                            if (m_currentVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
                                img = CalroZa.EnvironmentManager.CreateBitmapFromRawDataBuffer((byte[])imageObject, width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                            else
                                img = CalroZa.EnvironmentManager.CreateBitmapFromRawDataBuffer((byte[])imageObject, width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        }
                        else if (siteObj.siteType == SiteType.SDK_HTTP || siteObj.siteType == SiteType.SDK_WATCHDOG_SERVER)
                            img = CalroZa.EnvironmentManager.CreateBitmapFromRawDataBuffer((byte[])imageObject, width, height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
                        else
                        {
                            img = byteArrayToImage((byte[])imageObject);
                            // The mask is blended only in the last branch, so masking never
                            // applies to DeviceServer, TVT, HTTP or watchdog frames.
                            if (displayMasking)
                            {
                                // The mask buffer is channel pixels wide and maskSize pixels high,
                                // and maskRatioInv is its width-to-height ratio: a 160x90 mask
                                // gives about 1.778.
                                Bitmap bmpMask = CalroZa.EnvironmentManager.CreateBitmapFromRawDataBuffer((byte[])pixelMapObject, channel, maskSize, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                float maskRatioInv = (float)channel / (float)maskSize;
                                short blendWidth = 0, blendHeight = 0;
                                // The frame is fitted to the mask's ratio by padding. A 704x576
                                // frame with ratio 1.778 gives widthTemp 396 and heightTemp 1024;
                                // 396 < 576, so the canvas becomes 1024x576.
                                short widthTemp = (short)((float)width / maskRatioInv);
                                short heightTemp = (short)((float)height * maskRatioInv);

                                // Padding goes on the left and right when this holds, otherwise on
                                // the top and bottom.
                                if (widthTemp < height)
                                {
                                    blendWidth = heightTemp;
                                    blendHeight = height;

                                    // In the 704x576 example the frame is drawn at x = 512 - 352 =
                                    // 160, centred horizontally.
                                    Bitmap newImage = new Bitmap(blendWidth, blendHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                    using (Graphics gr = Graphics.FromImage(newImage))
                                    {
                                        // The area outside the frame is filled with light grey
                                        // (240,240,240) instead of staying transparent.
                                        gr.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(240, 240, 240)), new System.Drawing.Rectangle(0, 0, blendWidth, blendHeight));
                                        gr.DrawImage(img, new Point((blendWidth / 2 - img.Width / 2), 0));
                                    }
                                    img = newImage;

                                    width = blendWidth;
                                    height = blendHeight;
                                }
                                else
                                {
                                    // A 1920x1080 frame with ratio 1.778 gives widthTemp 1080,
                                    // which is not less than 1080, so the canvas stays 1920x1080
                                    // and the y offset is 540 - 540 = 0.
                                    blendWidth = width;
                                    blendHeight = widthTemp;

                                    Bitmap newImage = new Bitmap(blendWidth, blendHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                    using (Graphics gr = Graphics.FromImage(newImage))
                                    {
                                        gr.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb(240, 240, 240)), new System.Drawing.Rectangle(0, 0, blendWidth, blendHeight));
                                        gr.DrawImage(img, new Point(0, (blendHeight / 2 - img.Height / 2)));
                                    }
                                    img = newImage;

                                    width = blendWidth;
                                    height = blendHeight;
                                }

                                // The mask is stretched to the canvas size so it lines up pixel
                                // for pixel with the padded frame.
                                Bitmap maskImage = (Bitmap)CalroZa.EnvironmentManager.ResizeImage(bmpMask, new System.Drawing.Size(blendWidth, blendHeight));

                                // Any return value is discarded, so img at this point is what the
                                // code below saves or shows.
                                VV.ImageProcessing.ImageProcessing.MatrixBlend((Bitmap)img, maskImage, 0xff);
                            }
                        }

                    }
                    else
                        img = byteArrayToImage((byte[])imageObject);

                    // A failed decode skips the save and the viewer, but m_referenceImageType is
                    // still reset below.
                    if (img != null)
                    {
                        try
                        {
                            // Both names feed the viewer, and the site name also feeds the default
                            // file name.
                            siteName = m_siteTreeViewManager.GetSiteName(m_requestingReferencePictureSiteID);
                            camName = m_siteTreeViewManager.GetCameraName(m_requestingReferencePictureSiteID, m_requestingReferencePictureNum);
                            if (referenceImageType == ReferenceImageType.SaveLiveToDB ||
                                referenceImageType == ReferenceImageType.SaveLiveToDBAsRef)
                            {
                                Size size;
                                // Snapshots stored in the database are at most
                                // 320 pixels wide; smaller frames keep their
                                // own width.
                                if (img.Width > 320)
                                {
                                    // Width is capped at 320 and the height scaled to match:
                                    // 704x576 becomes 320x261, since 320*576/704 = 261.8 is
                                    // truncated.
                                    size = new Size(320, (int)(320.0f * img.Height / img.Width));
                                }
                                else
                                {
                                    size = new Size(img.Width, img.Height);
                                }
                                // R4To3 gives 1.333 and R16To9 gives 1.778; otherwise the frame's
                                // own ratio is used, with portrait frames (ratio below 1) forced
                                // to 1.778.
                                float videoRatio = (float)0.0;
                                if (m_siteTreeViewManager.GetSiteDisplayVideoRatio(m_requestingReferencePictureSiteID) == DisplayVideoRatio.R4To3)
                                    videoRatio = (float)1.333333333;
                                else if (m_siteTreeViewManager.GetSiteDisplayVideoRatio(m_requestingReferencePictureSiteID) == DisplayVideoRatio.R16To9)
                                    videoRatio = (float)1.777777778;
                                else
                                {
                                    videoRatio = (float)((float)img.Width / (float)img.Height);
                                    if (videoRatio < (float)1.0)
                                        videoRatio = (float)1.777777778;
                                }
                                // This replaces the proportional height from above: a 320-wide
                                // image becomes 320x240 at 4:3 or 320x180 at 16:9.
                                size = new Size(size.Width, (int)(size.Width / videoRatio));

                                // Wrapping the resized image in a new Bitmap gives the save form
                                // its own copy.
                                Image savingImage = new Bitmap(CalroZa.EnvironmentManager.ResizeImage(img, size));
                                // A plain DB save opens the save form and refreshes the tree. The
                                // reference path sends img, still at its decoded size, to
                                // m_ic.UpdateSiteACameraImage, so savingImage is used only on the
                                // form path.
                                if (referenceImageType != ReferenceImageType.SaveLiveToDBAsRef)
                                {
                                    ShowFormSaveReferenceImage(savingImage, m_requestingReferencePictureSiteID, m_requestingReferencePictureNum, camName);
                                    RefreshSiteImageInTreeView();
                                }
                                else
                                {
                                    // The reference is recorded as a day camera image with type
                                    // index 0, stamped with the local time.
                                    SiteCameraImageInfo siteCameraImageInfo = new SiteCameraImageInfo();
                                    siteCameraImageInfo.CameraImageTypeIndex = 0;
                                    siteCameraImageInfo.MyCameraImageTypes = CameraImageTypes.CamDay;
                                    siteCameraImageInfo.LastUpdatedDateTime = System.DateTime.Now;
                                    siteCameraImageInfo.CamIndex = m_requestingReferencePictureNum;
                                    siteCameraImageInfo.SiteID = m_requestingReferencePictureSiteID;
                                    m_ic.UpdateSiteACameraImage(m_updateSiteACameraImageDel, siteCameraImageInfo, img);
                                }
                            }
                            else if (referenceImageType == ReferenceImageType.SaveLiveToPC ||
                                referenceImageType == ReferenceImageType.SavePlayBackToPC ||
                                referenceImageType == ReferenceImageType.SaveEventToPC)
                            {
                                // Ratio correction needs a known site and is skipped for square
                                // frames; an unknown site's image is shown as decoded.
                                if (siteObj != null)
                                {
                                    DisplayVideoRatio dr = m_siteTreeViewManager.GetSiteDisplayVideoRatio(m_requestingReferencePictureSiteID);

                                    // For TVT serials, a default ratio setting gives 16:9. R4To3
                                    // gives 4:3 unless the frame is portrait, which gives 16:9,
                                    // and every other setting gives 16:9. For example, a 704x576
                                    // frame with R4To3 has ratio 1.22, which is at least 1, so it
                                    // becomes 704x528.
                                    if (Helper.IsTVTSdkSerialNo(siteObj.Serial_Num))
                                    {
                                        float videoRatio = 0;
                                        if (img.Width != img.Height)
                                        {
                                            if (dr == default(DisplayVideoRatio) || dr == DisplayVideoRatio.R4To3)
                                            {
                                                videoRatio = (float)((float)img.Width / (float)img.Height);
                                                if (dr == default(DisplayVideoRatio))
                                                    videoRatio = (float)1.777777778;
                                                else
                                                {
                                                    if (videoRatio < (float)1.0)
                                                        videoRatio = (float)1.777777778;
                                                    else
                                                        videoRatio = (float)1.333333333;
                                                }
                                            }
                                            else
                                                videoRatio = (float)1.777777778;
                                            img = CalroZa.EnvironmentManager.ResizeImage(img, new Size(img.Width, (int)(img.Width / videoRatio)));
                                        }
                                    }
                                    else
                                    {
                                        if (img.Width != img.Height)
                                        {
                                            // Playback frames from other sites are stretched to
                                            // 4:3 only when they are exactly 960x576 or 960x480;
                                            // 960/1.3333 gives 720, and other sizes pass
                                            // unchanged.
                                            if (referenceImageType == ReferenceImageType.SavePlayBackToPC)
                                            {
                                                if ((img.Width == 960 && img.Height == 576) || (img.Width == 960 && img.Height == 480))
                                                    img = CalroZa.EnvironmentManager.ResizeImage(img, new Size(img.Width, (int)(img.Width / 1.3333f)));
                                            }
                                            else
                                            {
                                                // Live and event frames use the same ratio rule as
                                                // the DB path, but keep their full width.
                                                float videoRatio = 0;
                                                if (m_siteTreeViewManager.GetSiteDisplayVideoRatio(m_requestingReferencePictureSiteID) == DisplayVideoRatio.R4To3)
                                                    videoRatio = (float)1.333333333;
                                                else if (m_siteTreeViewManager.GetSiteDisplayVideoRatio(m_requestingReferencePictureSiteID) == DisplayVideoRatio.R16To9)
                                                    videoRatio = (float)1.777777778;
                                                else
                                                {
                                                    videoRatio = (float)((float)img.Width / (float)img.Height);
                                                    if (videoRatio < (float)1.0)
                                                        videoRatio = (float)1.777777778;
                                                }
                                                img = CalroZa.EnvironmentManager.ResizeImage(img, new Size(img.Width, (int)(img.Width / videoRatio)));
                                            }

                                        }
                                    }
                                }
                                // The viewer opens topmost and centred with saving enabled;
                                // IsSaveToDB is only ever set to true here, otherwise the form
                                // keeps its own default.
                                using (PictureViewerForm img_form = new PictureViewerForm())
                                {
                                    if (m_isSaveImageToDB)
                                        img_form.IsSaveToDB = true;
                                    img_form.SetTempPath(m_defaultTempPath);
                                    img_form.TopMost = true;
                                    img_form.SetSaveBtnEnable(true);
                                    img_form.StartPosition = FormStartPosition.CenterScreen;                                
                                    img_form.ImportPicture(img, siteName, camName, osdString);
                                    // Characters that are invalid in file names become spaces, and
                                    // the camera number is shown 1-based: a site "A/B" with camera
                                    // index 2 gives "Snapshot_A B_cam_3".
                                    string tmpStr = m_siteTreeViewManager.GetSiteName(m_requestingReferencePictureSiteID);
                                    foreach (var c in Path.GetInvalidFileNameChars())
                                        tmpStr = tmpStr.Replace(c, ' ');

                                    tmpStr = "Snapshot_" + tmpStr + "_cam_" + (m_requestingReferencePictureNum + 1);
                                    img_form.SetPictureName(tmpStr);
                                    if (img_form.ShowDialog() == DialogResult.OK)
                                    {
                                        // The confirmation is built from the temp path, the name
                                        // the user chose and a .bmp extension; this method writes
                                        // no file itself.
                                        tmpStr = img_form.GetPictureName();
                                        string strPath = m_defaultTempPath + Path.DirectorySeparatorChar + tmpStr + ".bmp";
                                        ShowMessageEx(
                                            LangTranslationLib.LangTranslator.Translate("Reference pic is saved in") + " "
                                            + strPath,
                                            LangTranslationLib.LangTranslator.Translate("Saved"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // After a logged failure the retry timer is restarted, so queued
                            // snapshots keep being processed.
                            MelveTix.AsyncLogWriter.logCatch(this, e);
                            m_reqReferenceImageToDBTimer.Start();
                        }

                    }
                    // Reset after any attempt that returned data, whether or not an image was
                    // produced.
                    m_referenceImageType = ReferenceImageType.None;
                }
                else if (dataSize == -3021)
                {
                    // A -3021 result queues the SDK slot, site and camera for a later retry
                    // through the timer.
                    WelroNo.GarraRexCameraImageViewerManager.SiteCamInfo siteCamInfo = new WelroNo.GarraRexCameraImageViewerManager.SiteCamInfo();
                    siteCamInfo.sdkIndex = m_requestingReferencePictureSDKID;
                    siteCamInfo.siteID = m_requestingReferencePictureSiteID;
                    siteCamInfo.camIndex = m_requestingReferencePictureNum;
                    m_getReferenceImageToDBAsRefList.Add(siteCamInfo);
                    m_reqReferenceImageToDBTimer.Start();
                }


                // A full collection runs after every handled or queued capture to release large
                // bitmaps early; the outer catch path skips it.
                System.GC.Collect();
            }
            catch (Exception e)
            {
                // Failures here, including a failed BeginInvoke, are logged and the retry timer
                // restarted, but m_referenceImageType is not reset on this path.
                MelveTix.AsyncLogWriter.logCatch(this, e);
                m_reqReferenceImageToDBTimer.Start();
            }
        }
    }
}
