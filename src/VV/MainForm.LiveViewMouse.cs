/*
 * Handles the main form's playback notifications and the mouse and drag-and-drop input on the live
 * video grid. Playback handlers swap the playback video control for the log control and rebuild
 * the two-root playback tree. When that rebuild follows a pending site-info request, it continues
 * the login sequence by asking for system settings. Live handlers use the current VideoView from
 * m_liveVideoViewManager to map an SDK index to its panel. With that panel they highlight drop
 * targets, fill the context menu according to site type and user rights, and switch between grid,
 * 1x1 and spot layouts on double click.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using RemoteController;
using VideoViewXml;
using LanreTia;
using TalneRo;
using CommonClass;
using GarraRex.Objects;
using PTZCtrl;
using EventStatusCtrl;
using RenroVex;
using com.garrarex;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region login and view files

        private void ShowEndOfPlaybackMessageBox()
        {
            // The flag is set before the box is built and cleared at the end of the same call, so
            // it only blocks a nested call made while this one is still running.
            if (!m_isShowingEndOfPlaybackMessageBox)
            {
                m_isShowingEndOfPlaybackMessageBox = true;
                AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslationLib.LangTranslator.Translate("Completed"), LangTranslationLib.LangTranslator.Translate("End of playback"), 30, false);
                autoHideMessageBox.Show();
                // Ending playback hides the playback video control and brings the log list back in
                // its place, matching what the stop-playback handler does.
                m_playbackAxGarraRex_VMS.Visible = false;
                m_playbackLogCtrl.Visible = true;
                m_isShowingEndOfPlaybackMessageBox = false;
            }
        }

        private void m_playbackViewManager_OnStopPlaybackEvent(object sender, int sdkIndex)
        {
            // The panels are only switched when the event arrives on the UI thread; a call raised
            // from another thread makes no change here.
            if (!this.InvokeRequired)
            {
                m_playbackAxGarraRex_VMS.Visible = false;
                m_playbackLogCtrl.Visible = true;
            }
        }

        private void m_searchPlaybackTimeManager_OnAddBookMarkEvent(object sender, string siteID, string name, DateTime startDateTime, bool isConnectedNXR, int camIndex)
        {
            // A null site ID means no site was chosen, so the dialog is skipped and an error box
            // is shown instead.
            if (siteID != null)
            {
                using (AddBookMark dlg = new AddBookMark())
                {
                    dlg.SetSiteName(name);
                    dlg.SetStartTime(startDateTime);
                    dlg.SetIsConnectedNXR(isConnectedNXR);
                    dlg.SetCamIndex(camIndex);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The bookmark is stored with DateTime.MinValue as its end time, so only
                        // its start time is set, together with the dialog's name and remark.
                        m_ic.InsertBookMark(siteID, startDateTime, DateTime.MinValue, dlg.getBookMarkName(), dlg.GetRemark(), isConnectedNXR, camIndex);
                        // The playback site list is requested again after the insert, which in
                        // turn fires the tree-rebuild handler below so the new bookmark can
                        // appear.
                        m_siteTreeViewManager.GetPlaybackSiteList();
                    }
                }
            }
            else
            {
                ShowMessageEx(LangTranslationLib.LangTranslator.Translate("Please select a site!"), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void m_liveTreeViewManager_OnGetPlaybackTreeViewReceivedEvent()
        {
            // BeginUpdate and EndUpdate wrap the clear-and-rebuild, so the tree is redrawn once
            // rather than after each node is added.
            playbackViewListTreeView.BeginUpdate();
            playbackViewListTreeView.Nodes.Clear();
            // Root one holds the remote playback sites built by the site tree manager, and root
            // two holds the NXR list. The "(1)" and "(2)" prefixes fix the labels' order.
            TreeNode remotePlaybackTreeNode = new TreeNode("(1)" + LangTranslationLib.LangTranslator.Translate("Remote playback"));
            m_siteTreeViewManager.BuildPlaybackSiteListNodes(remotePlaybackTreeNode);
            playbackViewListTreeView.Nodes.Add(remotePlaybackTreeNode);

            TreeNode sureRECPlaybackTreeNode = new TreeNode("(2)" + LangTranslationLib.LangTranslator.Translate("sureREC playback"));
            sureRECPlaybackTreeNode.ImageIndex = 3;
            sureRECPlaybackTreeNode.SelectedImageIndex = 3;
            m_siteTreeViewManager.BuildPlaybackNXRListNodes(sureRECPlaybackTreeNode);
            playbackViewListTreeView.Nodes.Add(sureRECPlaybackTreeNode);

            playbackViewListTreeView.ExpandAll();
            playbackViewListTreeView.EndUpdate();
            // The first root is selected after EndUpdate, so a refreshed tree always starts on the
            // remote playback list.
            playbackViewListTreeView.SelectedNode = playbackViewListTreeView.Nodes[0];
            // This flag is only set while a login is waiting for site info. Clearing it first
            // keeps later tree refreshes from requesting system settings again. Setting
            // m_isRequestingSystemSettingsForLogin lets the settings reply be treated as the next
            // login step.
            if (m_isRequestPlaybackSiteInfo)
            {
                m_isRequestPlaybackSiteInfo = false;
                MelveTix.AsyncLogWriter.logMessage(this, "m_isFirstRequestSiteInfo->m_liveTreeViewManager_OnGetPlaybackTreeViewReceivedEvent");
                m_isRequestingSystemSettingsForLogin = true;
                m_ic.GetSystemSettings();
            }
        }

        #endregion
        #region live event handling

        private void m_liveVideoViewManager_OnDragLeaveOnFrameEvent(object sender, int sdkIndex)
        {
            // When no video frame is being dragged, the highlight is cleared on every panel of the
            // current view.
            if (m_draggedSDKInfo.isDraggingSDK == false)
            {
                VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    m_liveVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, false);
                }
            }
            else
            {
                // While an SDK frame is being dragged, all panels except the dragged one lose
                // their highlight, so the source frame stays marked as the pointer leaves a
                // target.
                VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    if (currentVideoView.VideoPanels[i].SDKIndex != m_draggedSDKInfo.draggedSDKIndex)
                    {
                        m_liveVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, false);
                    }
                }
            }
        }

        private void m_liveVideoViewManager_OnDragEnterOnFrameEvent(object sender, int sdkIndex, string message)
        {
            // Two kinds of drag are told apart here: a site-tree message that
            // m_siteTreeViewManager validates, and the plain "GarraRexSDK" string used when one
            // video frame is dragged onto another.
            if(m_siteTreeViewManager.IsCorrectVMSDragDropMessage(message))
            {
                SiteTreeViewManager.SiteNodes siteNodes = m_siteTreeViewManager.GetDraggedSiteNode(message);
                TreeNode selectedTreeNode = liveSiteSelectionTreeViewTreeView.SelectedNode;
                // Whether the tree's current selection is under an NXR site or group decides which
                // site list a customer group expands to further down.
                bool isSelectedFromSureRECSite = m_siteTreeViewManager.GetIsSureRECSiteOrGroup(selectedTreeNode.Tag);
                if (siteNodes != null)
                {
                    // The camera count is looked up from the dragged node's id. The Sites case
                    // uses it as given, while the Customers case replaces it with a sum over the
                    // group's sites.
                    int numOfCam = m_siteTreeViewManager.GetNumOfCameraForSiteNode(System.Convert.ToString(siteNodes.id));

                    VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();

                    switch (siteNodes.siteNodeTypes)
                    {
                        // A single camera highlights only the panel under the pointer.
                        case SiteTreeViewManager.SiteNodeTypes.Cameras://Cam
                            {
                                for (int i = 0; i < currentVideoView.Count; i++)
                                {
                                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                                    {
                                        m_liveVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, true);
                                        break;
                                    }
                                }
                            }
                            break;
                        case SiteTreeViewManager.SiteNodeTypes.Sites:
                            {
                                for (int i = 0; i < currentVideoView.Count; i++)
                                {
                                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                                    {
                                        // Starting at the panel under the pointer, this selects
                                        // numOfCam panels and passes over spot panels. Each spot
                                        // panel found raises j, which extends the bound by one.
                                        // Example with numOfCam 4, drop on i=2 and a spot panel at
                                        // 3: k=2 is selected; k=3 is a spot, so j=1 and the bound
                                        // moves from 6 to 7; k=4, 5 and 6 are selected. That makes
                                        // four non-spot panels.
                                        for (int j = 0, k = i; k < (i + numOfCam + j); k++)
                                        {
                                            // Indexes past the end of VideoPanels are ignored, so
                                            // a site with more cameras than panels remaining just
                                            // highlights up to the last panel.
                                            if ((k < currentVideoView.VideoPanels.Count) && (currentVideoView.VideoPanels[k].IsSpot == true))
                                            {
                                                j++;
                                            }
                                            else if (k < currentVideoView.VideoPanels.Count)
                                            {
                                                m_liveVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[k].SDKIndex, true);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            break;
                        case SiteTreeViewManager.SiteNodeTypes.Customers:
                            {
                                List<string> siteIDList = null;
                                // The group's site list is fetched with one of two flag pairs,
                                // chosen by whether the tree selection is under an NXR site or
                                // group.
                                if (isSelectedFromSureRECSite == true)
                                {
                                    siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(System.Convert.ToInt32(siteNodes.id), false, true);
                                }
                                else
                                {
                                    siteIDList = m_siteTreeViewManager.GetSiteIDListOfAGroupID(System.Convert.ToInt32(siteNodes.id), true, false);
                                }
                                // numOfCam is reset and rebuilt as the total camera count over
                                // every site in the group. An empty site list leaves it at 0, and
                                // then no panel is highlighted.
                                numOfCam = 0;
                                for (int i = 0; i < siteIDList.Count; i++)
                                {
                                    numOfCam += m_siteTreeViewManager.GetNumOfCameraForSiteNode(siteIDList[i]);
                                }

                                for (int i = 0; i < currentVideoView.Count; i++)
                                {
                                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                                    {
                                        // Unlike the Sites case, this range does not pass over
                                        // spot panels; it highlights numOfCam consecutive panels
                                        // from the drop point, stopping at the last panel.
                                        for (int k = i; k < (i + numOfCam); k++)
                                        {
                                            if (k < currentVideoView.VideoPanels.Count)
                                            {
                                                m_liveVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[k].SDKIndex, true);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            break;
                    }

                }
            }
            else if (IsCorrectSDKDragDropMessage(message))
            {
                VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                
                for (int i = 0; i < currentVideoView.Count; i++)
                {
                    if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                    {
                        // Entering the frame that is itself being dragged marks it as dragged
                        // rather than selected. Any other frame under the pointer is highlighted
                        // as a drop target.
                        if (m_draggedSDKInfo.isDraggingSDK == true && m_draggedSDKInfo.draggedSDKIndex == sdkIndex)
                        {
                            m_liveVideoViewManager.SetFrameDragged(currentVideoView.VideoPanels[i].SDKIndex, true);
                        }
                        else
                        {
                            m_liveVideoViewManager.SetSDKSelected(currentVideoView.VideoPanels[i].SDKIndex, true);
                        }
                        break;
                    }
                }
            }
        }

        public bool IsCorrectSDKDragDropMessage(string message)
        {
            // The match is exact and case-sensitive; any other string, including null, returns
            // false.
            if (message == "GarraRexSDK")
            {
                return true;
            }

            return false;
        }

        private void m_liveVideoViewManager_OnMouseRightClickEvent(object sender, short x, short y, int sdkIndex)
        {
            // The click position is kept in a field for use by later handlers on this form.
            m_last_sdk_right_click_pos = new Point(x, y);

            VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();
            // isPTZCamera stays false unless the clicked panel is connected, and the GDI branch
            // below copies it into the PTZ item's Enabled state.
            Boolean isPTZCamera = false;

            for (int i = 0; i < currentVideoView.Count; i++)
            {
                if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                {
                    // Three menu states are chosen here. A connected panel gets the full site menu
                    // and leaves the loop early, skipping the hide-everything block below. A panel
                    // whose site is still connecting only offers the remove items. A panel with no
                    // site gets neither.
                    if (currentVideoView.VideoPanels[i].SiteID != "" && m_liveConnectionManager.GetIsSDKConnected(sdkIndex))
                    {
                        m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
                        string siteID = currentVideoView.VideoPanels[i].SiteID;
                        int camIndex = currentVideoView.VideoPanels[i].CamIndex;

                        // This starts an asynchronous camera-image info request for the clicked
                        // camera. Its reply arrives through m_ic_OnGetSiteCameraImageInfoEvent,
                        // not here.
                        GetIsSupportViewReferenceImage(siteID, camIndex);

                        liveRemoveCamToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("Remove cam");
                        liveRemoveCamToolStripMenuItem.Visible = true;
                        liveRemoveAllCamOfSiteToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("Remove site");
                        liveRemoveAllCamOfSiteToolStripMenuItem.Visible = true;
                        showInSpotWndToolStripMenuItem.Visible = true;

                        SiteObj selectedSite = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                        // If the site is not found in the tree, the method returns before any menu
                        // is shown.
                        if(selectedSite == null) return;

                        if(selectedSite.siteType == SiteType.GarraRex)
                        {
                            referencePicToolStripMenuItem.Visible = true;
                            liveReferencePicToolStripSeparator.Visible = true;
                        }
                        else
                        {
                            referencePicToolStripMenuItem.Visible = false;
                            liveReferencePicToolStripSeparator.Visible = false;
                        }

                        // The PTZ check receives the panel's camera index plus one. The menu item
                        // is enabled only if the camera reports PTZ and the user holds the PTZ
                        // right for this site.
                        m_globalConnectionManager.GetIsPTZCamera(siteID, camIndex + 1, ref isPTZCamera);
                        livePTZEnableToolStripMenuItem.Visible = false;
                        livePTZEnableToolStripMenuItem.Enabled = isPTZCamera ? HasPtzUserRight(siteID) : false;
                        livePTZEnableToolStripMenuItem.Checked = m_liveConnectionManager.GetIsPTZControlEnabled(sdkIndex);

                        // From here on, isPTZCamera means "PTZ-capable and allowed", which is the
                        // value the GDI branch below reapplies.
                        isPTZCamera = livePTZEnableToolStripMenuItem.Enabled;

                        bool isCountingEnabled = false;
                        bool isIntrusionEnabled = false;
                        bool isLoiteringEnabled = false;
                        bool isUnattendedEnabled = false;
                        int engID = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, m_liveVideoViewManager.GetCamIDFromSDKIndex(sdkIndex));
                        // A negative engine ID means no analytics engine is tied to this site and
                        // camera. The four feature flags then stay false and all four analytics
                        // setup items are hidden.
                        if (engID >= 0)
                        {
                            com.garrarex.AnalyticMod.SiteInfoItem siteInfo = m_videoAnalyticsManager.GetSiteInfoItemByEngID(engID);
                            isCountingEnabled = siteInfo.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kCountingId];
                            isIntrusionEnabled = siteInfo.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kIntrusionId];
                            isLoiteringEnabled = siteInfo.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kLoiteringId];
                            isUnattendedEnabled = siteInfo.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kUnattendedObjId];
                        }
                        toolStripMenuItemLiveShowPeopleCountingLine.Visible = false;
                        toolStripMenuItemLiveSetupPeopleCountingLine.Visible = isCountingEnabled;
                        toolStripMenuItemLiveSetupIntrusion.Visible = isIntrusionEnabled;
                        toolStripMenuItemLiveSetupLoitering.Visible = isLoiteringEnabled;
                        toolStripMenuItemLiveSetupUnattended.Visible = isUnattendedEnabled;

                        if(selectedSite.siteType == SiteType.GarraRex)
                        {
                            // Video settings need all three: SDK support for settings, the
                            // database settings right, and the site group's SystemSetting right.
                            liveVideoSettingsToolStripMenuItem.Enabled = m_liveConnectionManager.GetIsSupportVideoSettings(sdkIndex) &&
                            m_databaseUserControlRights.IsAllowSettings() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.SystemSetting);
                            digitalPTZZoomInToolStripMenuItem.Visible = true;
                            digitalPTZRestoreToolStripMenuItem.Visible = true;

                            // The history and data-search items are shown when the site supports
                            // any one of POS data, POS access-control data or video comments.
                            showLiveOnScreenHistoryToolStripMenuItem.Visible = (GetIsSupportPOSData(currentVideoView.VideoPanels[i].SiteID) || GetIsSupportPOSAccessCtrlData(currentVideoView.VideoPanels[i].SiteID) || GetIsSupportVideoCommentData(currentVideoView.VideoPanels[i].SiteID));
                            searchDataToolStripMenuItem.Visible = (GetIsSupportPOSData(currentVideoView.VideoPanels[i].SiteID) || GetIsSupportPOSAccessCtrlData(currentVideoView.VideoPanels[i].SiteID) || GetIsSupportVideoCommentData(currentVideoView.VideoPanels[i].SiteID));
                            searchDataToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("Search data...");

                            ptzAutoPanToolStripMenuItem.Visible = true;
                            ptzRecallPatrolToolStripMenuItem.Visible = true;
                            additionalToolStripMenuItem.Visible = true;
                        }
                        else
                        {
                            liveVideoSettingsToolStripMenuItem.Enabled = false;
                            digitalPTZZoomInToolStripMenuItem.Visible = false;
                            digitalPTZRestoreToolStripMenuItem.Visible = false;

                            showLiveOnScreenHistoryToolStripMenuItem.Visible = false;
                            searchDataToolStripMenuItem.Visible = false;

                            ptzAutoPanToolStripMenuItem.Visible = false;
                            ptzRecallPatrolToolStripMenuItem.Visible = false;
                            additionalToolStripMenuItem.Visible = false;
                        }

                        viewSiteDetailMenuToolStripMenuItem.Visible = true;
                        // For network-camera sites, the settings item also needs the group's
                        // SystemSetting right. Other site types only need the database settings
                        // right.
                        liveSiteSettingMenuToolStripMenuItem.Visible = (selectedSite.siteType != SiteType.NetworkCamera) ? m_databaseUserControlRights.IsAllowSettings() : m_databaseUserControlRights.IsAllowSettings() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.SystemSetting);

                        livePlaybackToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowPlaybackAndLog() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Playback);
                        liveBackupToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowBackup() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.VideoBackup);
                        // The separator above playback is shown whenever any item it divides can
                        // be visible: a data feature, or the playback or backup item under their
                        // combined rights.
                        livePlaybackToolStripSeparator.Visible = (GetIsSupportPOSData(currentVideoView.VideoPanels[i].SiteID) || GetIsSupportPOSAccessCtrlData(currentVideoView.VideoPanels[i].SiteID) || GetIsSupportVideoCommentData(currentVideoView.VideoPanels[i].SiteID) ||((m_databaseUserControlRights.IsAllowPlaybackAndLog() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Playback)) || (m_databaseUserControlRights.IsAllowBackup() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.VideoBackup))));

                        eventSuspensionSettingsLiveToolStripMenuItem.Visible = false;

                        SDKContainer.VideoQuality videoQuality = m_siteVideoQualityManager.GetVideoQuality(siteID);
                        // The cast quality value is used as the array index. The items must
                        // therefore follow the enum's numeric order from low to excellent, and
                        // exactly one of them ends up checked.
                        ToolStripMenuItem[] toolStripMenuItems = new ToolStripMenuItem[5] {siteVideoQualityLowToolStripMenuItem, siteVideoQualityFairToolStripMenuItem,
                                siteVideoQualityMediumToolStripMenuItem, siteVideoQualityGoodToolStripMenuItem, siteVideoQualityExcellentToolStripMenuItem};
                        for (int j = 0; j < toolStripMenuItems.Length; j++)
                        {
                            if (j != (int)videoQuality)
                            {
                                toolStripMenuItems[j].Checked = false;
                            }
                            else
                            {
                                toolStripMenuItems[j].Checked = true;
                            }
                        }

                        if (selectedSite != null && selectedSite.siteType == SiteType.GarraRex)
                        {
                            siteVideoQualityToolStripMenuItem.Visible = true;
                            toolStripMenuItemLiveVideoRatio.Visible = true;
                            // Exactly one of the three ratio items is checked. Any ratio other
                            // than Auto or 16:9 falls through to 4:3.
                            if (selectedSite.DisplayVRatio == DisplayVideoRatio.Auto)
                            {
                                toolStripMenuItemVideoRatioAuto.Checked = true;
                                toolStripMenuItemVideoRatio16To9.Checked = false;
                                toolStripMenuItemVideoRatio4To3.Checked = false;
                            }
                            else if (selectedSite.DisplayVRatio == DisplayVideoRatio.R16To9)
                            {
                                toolStripMenuItemVideoRatioAuto.Checked = false;
                                toolStripMenuItemVideoRatio16To9.Checked = true;
                                toolStripMenuItemVideoRatio4To3.Checked = false;
                            }
                            else
                            {
                                toolStripMenuItemVideoRatioAuto.Checked = false;
                                toolStripMenuItemVideoRatio16To9.Checked = false;
                                toolStripMenuItemVideoRatio4To3.Checked = true;
                            }
                        }
                        else
                        {
                            siteVideoQualityToolStripMenuItem.Visible = false;
                            toolStripMenuItemLiveVideoRatio.Visible = false;
                        }

                        // The site matrix item needs the Professional model, the site-matrix
                        // right, a visible matrix form and at least one panel in the view that
                        // holds a site.
                        if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional && m_databaseUserControlRights.IsAllowSiteMatrix() )
                        {
                            if (m_siteMatrixForm != null && m_siteMatrixForm.Visible)
                            {
                                VideoView videoView = m_liveVideoViewManager.GetCurrentVideoView();
                                int numberOfSitesDisplaying = 0;
                                for (int j = 0; j < videoView.Count; j++)
                                {
                                    if (videoView.VideoPanels[j].SiteID != "")
                                    {
                                        numberOfSitesDisplaying++;
                                    }
                                }
                                showInSiteMatrixToolStripMenuItem.Visible = (numberOfSitesDisplaying > 0) ? true : false;
                            }
                            else
                            {
                                showInSiteMatrixToolStripMenuItem.Visible = false;
                            }
                        }
                        else
                        {
                            showInSiteMatrixToolStripMenuItem.Visible = false;
                        }

                        recordingStatusToolStripMenuItem.Visible = false;

                        toolStripSeparator7.Visible = true;
                        toolStripSeparator17.Visible = true;
                        toolStripSeparator4.Visible = true;
                        // Sites of the OEMTVTH5MB transmitter type have their menu finished by
                        // GUIForTVTSite. All other sites show the analytics item and the switch
                        // panel, and the switch control also depends on the switch right.
                        if (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == TxerTypes.OEMTVTH5MB)
                        {
                            GUIForTVTSite(siteID);
                        }
                        else
                        {
                            toolStripMenuItemVideoAnalytics.Visible = true;
                            switchCtrl.Visible = m_databaseUserControlRights.IsAllowSwitch();
                            liveSwitchExpandablePanelCtrl.Visible = true;
                        }

                        // Leaving the loop here keeps the connected-site menu from being reset by
                        // the hiding block that follows.
                        break;
                    }
                    else if (currentVideoView.VideoPanels[i].SiteID != "" && m_liveConnectionManager.GetIsASiteConnecting(currentVideoView.VideoPanels[i].SiteID))
                    {
                        // A site that is still connecting can only be removed. The hiding block
                        // below turns off every other site-specific item.
                        m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
                        string siteID = currentVideoView.VideoPanels[i].SiteID;
                        int camIndex = currentVideoView.VideoPanels[i].CamIndex;

                        liveRemoveCamToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("Remove cam");
                        liveRemoveCamToolStripMenuItem.Visible = true;
                        liveRemoveAllCamOfSiteToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("Remove site");
                        liveRemoveAllCamOfSiteToolStripMenuItem.Visible = true;
                    }
                    else
                    {
                        liveRemoveCamToolStripMenuItem.Visible = false;
                        liveRemoveAllCamOfSiteToolStripMenuItem.Visible = false;
                    }

                    // Reached only for connecting or empty panels. Every site-specific item is
                    // hidden, and the PTZ item is disabled and unchecked.
                    showInSpotWndToolStripMenuItem.Visible = false;
                    referencePicToolStripMenuItem.Visible = false;
                    liveReferencePicToolStripSeparator.Visible = false;
                    livePTZEnableToolStripMenuItem.Enabled = false;
                    liveVideoSettingsToolStripMenuItem.Enabled = false;
                    digitalPTZZoomInToolStripMenuItem.Visible = false;
                    digitalPTZRestoreToolStripMenuItem.Visible = false;

                    showLiveOnScreenHistoryToolStripMenuItem.Visible = false;
                    searchDataToolStripMenuItem.Visible = false;

                    viewSiteDetailMenuToolStripMenuItem.Visible = false;
                    liveSiteSettingMenuToolStripMenuItem.Visible = false;
                    livePlaybackToolStripMenuItem.Visible = false;
                    liveBackupToolStripMenuItem.Visible = false;
                    livePlaybackToolStripSeparator.Visible = false;

                    livePTZEnableToolStripMenuItem.Checked = false;
                    siteVideoQualityToolStripMenuItem.Visible = false;

                    showInSiteMatrixToolStripMenuItem.Visible = false;

                    recordingStatusToolStripMenuItem.Visible = false;
                    eventSuspensionSettingsLiveToolStripMenuItem.Visible = false;
                    break;
                }
            }

            // Both digital PTZ items end up hidden in either video mode. In GDI display mode, the
            // PTZ item's Enabled state is also set again from isPTZCamera.
            if (m_currentVideoMode == SDKContainer.VideoMode.GDI_Display)
            {
                digitalPTZRestoreToolStripMenuItem.Visible = false;
                digitalPTZZoomInToolStripMenuItem.Visible = false;
                livePTZEnableToolStripMenuItem.Enabled = isPTZCamera;
            }
            else
            {
                digitalPTZRestoreToolStripMenuItem.Visible = false;
                digitalPTZZoomInToolStripMenuItem.Visible = false;
            }

            // The selection is tagged as live, so menu actions taken next apply to the live grid
            // rather than to playback.
            m_selectedSDKInfo.selectedSDKType = MainForm.SDKType.Live;

            // When PTZ control is on for this frame, the PTZ menu replaces the normal live menu.
            // Its Tag carries the SDK index, and its auto-pan check reflects the camera's current
            // state.
            if (!livePTZEnableToolStripMenuItem.Checked)
            {
                liveVideoPanelContextMenuStrip.Show(Control.MousePosition);
            }
            else
            {
                ptzAutoPanToolStripMenuItem.Checked = m_liveConnectionManager.GetIsPTZAutoPanStarted(sdkIndex);
                ptzContextMenuStrip.Tag = sdkIndex;
                ptzContextMenuStrip.Show(Control.MousePosition);
            }
        }

        private void GetIsSupportViewReferenceImage(string siteID, int camIndex)
        {
            // The callback delegate is created once and reused on every later request.
            if(m_getSiteCameraImageInfoDel == null)
                m_getSiteCameraImageInfoDel = new GetSiteCameraImageInfoDel(m_ic_OnGetSiteCameraImageInfoEvent);

            // The camera is passed as a one-bit mask. For example, camIndex 2 gives 1 << 2 = 4,
            // which is bit 2 only.
            m_ic.GetSiteCameraImageInfo(m_getSiteCameraImageInfoDel, siteID, (ushort)(1 << (camIndex)), 1);
        }

        private void m_liveVideoViewManager_OnMouseLeftDoubleClickEvent(object sender, short x, short y, int sdkIndex)
        {
            // With digital PTZ on, a double click zooms at the clicked point instead of changing
            // the layout. If the zoom level is below 1, nothing happens.
            if (((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex) == true)
            {
                if (((VideoViewManager)sender).GetDPTZLevel(sdkIndex) >= 1)
                {
                    string siteID = "";
                    int camIndex = 0;
                    m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteID, ref camIndex);
                    TxerTypes txerType = m_siteTreeViewManager.GetTxerTypeBySiteID(siteID);
                    // For these two transmitter types, the zoom centre is the click as a fraction
                    // of the frame size. For example, x=160 on a frame 640 wide gives 0.25. Other
                    // types have the connection manager convert the pixel into zoom and pan/tilt
                    // ratios.
                    if (txerType == TxerTypes.OEMTVTH5MB || txerType == TxerTypes.GarraRexD1MB)
                    {
                        Size size = m_liveVideoViewManager.GetFrameSize(sdkIndex);
                        DigitalZoomNext(sureSIGHTWindowType.Live, sdkIndex, ((float)x / size.Width), ((float)y / size.Height), 0, 0, true, true);
                    }
                    else
                    {
                        double panRatio = 0;
                        double tiltRatio = 0;
                        double zoomRatioX = 0;
                        double zoomRatioY = 0;
                        m_liveConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref panRatio, ref tiltRatio, ref zoomRatioX, ref zoomRatioY);
                        DigitalZoomNext(sureSIGHTWindowType.Live, sdkIndex, zoomRatioX, zoomRatioY, panRatio, tiltRatio, true, true);
                    }
                }
            }
            else
            {
                VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                // In a spot layout, the result depends on which panel was clicked: the spot panel
                // itself, or an ordinary panel.
                if (currentVideoView.IsSpot == true)
                {
                    //find out which sdk has been clicked
                    for (int i = 0; i < currentVideoView.Count; i++)
                    {
                        if (currentVideoView.VideoPanels[i].SDKIndex == sdkIndex)
                        {
                            if (currentVideoView.VideoPanels[i].IsSpot == true)
                            {
                                //clicked on spot window, back to base window
                                m_liveVideoViewManager.SetBaseVideoView(currentVideoView);
                                // The current layout is saved as the base view before a 1x1 view
                                // holding only the clicked SDK is drawn. This lets a later double
                                // click in 1x1 restore the saved layout.
                                VideoView newVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                                newVideoView.VideoPanels[0].SDKIndex = sdkIndex;
                                m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(newVideoView));
                            }
                            else
                            {
                                //looking for spot window
                                for (int j = 0; j < currentVideoView.Count; j++)
                                {
                                    if (currentVideoView.VideoPanels[j].IsSpot == true)
                                    {
                                        //find it, and add a connection request and remove the sequence request
                                        List<RequestSDKConnection> requestSDKConnection = new List<RequestSDKConnection>();
                                        RequestSDKConnection addConnection = new RequestSDKConnection();
                                        // The first spot panel found is pointed at the clicked
                                        // panel's site and camera. A connection request is then
                                        // sent for that spot SDK, and the view is redrawn.
                                        addConnection.SDKIndex = currentVideoView.VideoPanels[j].SDKIndex;
                                        addConnection.SiteID = currentVideoView.VideoPanels[i].SiteID;
                                        addConnection.CamIndex = currentVideoView.VideoPanels[i].CamIndex;
                                        requestSDKConnection.Add(addConnection);

                                        currentVideoView.VideoPanels[j].SiteID = currentVideoView.VideoPanels[i].SiteID;
                                        currentVideoView.VideoPanels[j].CamIndex = currentVideoView.VideoPanels[i].CamIndex;
                                        m_liveConnectionManager.ConnectCamerasByList(requestSDKConnection, true);
                                        m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(currentVideoView));
                                        // Sequential switching on the spot SDK is paused, so the
                                        // camera just placed there is not replaced by the next
                                        // camera in the sequence.
                                        m_liveVideoViewManager.SetIsStopSequentialTemp(currentVideoView.VideoPanels[j].SDKIndex, true);
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // Outside spot layouts, a double click toggles. A grid view is saved as the
                    // base and replaced by a 1x1 view of the clicked SDK. A 1x1 view goes back to
                    // the saved base view.
                    if (currentVideoView.Style != VideoViewStyles.Style.view1x1)
                    {
                        m_liveVideoViewManager.SetBaseVideoView(currentVideoView);
                        VideoView newVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                        newVideoView.VideoPanels[0].SDKIndex = sdkIndex;
                        m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(newVideoView));
                    }
                    else
                    {
                        m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_liveVideoViewManager.GetBaseVideoView()));
                    }
                }
            }
        }
        #endregion
    }
}
