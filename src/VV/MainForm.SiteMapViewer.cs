/*
 * Handles events raised by the site map viewer and answers its status queries, mostly by passing
 * the site ID, as a string, to the connection, tree-view and audio managers. Camera clicks either
 * show an already connected camera in a single-panel live view or select the matching tree node
 * and reuse the tree's double-click handler to connect it. Query handlers fill the caller's ref
 * parameters from the connection manager or the user rights objects. It also toggles live PTZ
 * control, pushes on-screen text and POS OSD settings to the live, event and playback view
 * managers, and saves and loads alert timing in an INI file.
 */
namespace VV
{
    using AudioCtrl;
    using CommonClass;
    using FootageExtractionCtrl;
    using IC;
    using LangTranslationLib;
    using PlaybackCtrl2;
    using ProjectGlobal;
    using RemoteController;
    using static SDKContainer;
    using SiteCheckReportCtrl;
    using SiteManagementCtrl;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using GarraRex;
    using GarraRex.Objects;
    using MelveTix;
    using CalroZa;
    using FenriNia;
    using LanreTia;
    using CydeBex;
    using RenroVex;
    using VideoViewXml;
    using WeeklyScheduleGraphCtrl;
    using IniFileNameSpace;

    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// The alarm is cleared only if the user holds the EventCtrl group right for the site.
        /// Otherwise an error naming the site is shown and no connection state changes.
        /// </summary>
        private void m_siteMapViewerForm_OnClearAlarmEvent(object sender, int siteID)
        {
            if (m_siteUserControlRights.GetGroupRight(siteID.ToString(), GroupRights.EventCtrl))
            {
                // The site's event is cleared on the global connection manager first, and then the
                // site's event connection is dropped.
                m_globalConnectionManager.ClearEvent(siteID.ToString());
                m_eventConnectionManager.DisconnectSiteBySiteID(siteID.ToString());
            }
            else
            {
                MessageBox.Show(m_siteTreeViewManager.GetSiteName(siteID.ToString()) + "-" + LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// camNum is 1-based, while the live connection manager takes a zero-based camera index, so
        /// camNum 3 is looked up as index 2.
        /// </summary>
        private void m_siteMapViewerForm_OnCameraButtonClick(object sender, int siteID, short camNum)
        {
            if (m_liveConnectionManager.GetIsACamInSiteConnected(siteID.ToString(), camNum - 1))
            {
                int sdkIndex = m_liveConnectionManager.GetFirstSDKFromSiteIDAndCamNum(siteID.ToString(), camNum - 1);
                // A connected camera with no SDK for it ends the click without any change to the
                // view.
                if (sdkIndex == Global.SDK_INDEX_NOT_FOUND)
                {
                    return;
                }
                VideoView currentVideoView = m_liveVideoViewManager.GetCurrentVideoView();
                // A multi-panel view is stored as the base view, then a 1x1 view is built around
                // the camera's SDK and drawn.
                if (currentVideoView.Style != VideoViewStyles.Style.view1x1)
                {
                    m_liveVideoViewManager.SetBaseVideoView(currentVideoView);
                    m_tempVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                    m_tempVideoView.VideoPanels[0].SDKIndex = sdkIndex;
                    m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                }
                else
                {
                    // When the current view is already 1x1, the existing base view is kept, but
                    // its site and camera indexes are refreshed from its SDKs before the new 1x1
                    // view is drawn.
                    m_liveVideoViewManager.SetBaseVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_liveVideoViewManager.GetBaseVideoView()));
                    m_tempVideoView = VideoViewCollections.GetVideoView(VideoViewStyles.Style.view1x1);
                    m_tempVideoView.VideoPanels[0].SDKIndex = sdkIndex;
                    m_liveVideoViewManager.DrawVideoView(m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView));
                }
            }
            else
            {
                // For an unconnected camera, the tree node is selected and the tree's double-click
                // handler opens it. A site with no camera child nodes can only answer camNum 1,
                // and it does so by selecting the site node itself.
                TreeNode treeNodeBySiteID = m_siteTreeViewManager.GetTreeNodeBySiteID(siteID, liveSiteSelectionTreeViewTreeView);
                if ((camNum == 1) && (treeNodeBySiteID.Nodes.Count < 1))
                {
                    this.liveSiteSelectionTreeViewTreeView.SelectedNode = treeNodeBySiteID;
                }
                else
                {
                    bool isCameraFound = false;
                    int nodeIndex = 0;
                    while (nodeIndex < treeNodeBySiteID.Nodes.Count)
                    {
                        // Node position and camera number can differ, so each node is mapped
                        // through GetActualCameraIndex. For example, camNum 4 matches the node
                        // whose actual index is 3, whatever its position in the tree.
                        if ((m_siteTreeViewManager.GetActualCameraIndex(siteID.ToString(), nodeIndex) + 1) == camNum)
                        {
                            isCameraFound = true;
                            this.liveSiteSelectionTreeViewTreeView.SelectedNode = treeNodeBySiteID.Nodes[nodeIndex];
                            break;
                        }
                        nodeIndex++;
                    }
                    if (!isCameraFound)
                    {
                        // No matching node shows an error and returns before the double-click
                        // handler, so nothing is connected.
                        MessageBox.Show(LangTranslator.Translate(Global.SSS_NO_CAMERA_ON_THAT_MAP), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                this.liveSiteSelectionTreeViewTreeView_DoubleClick(this, null);
            }
        }

        /// <summary>
        /// The string site ID goes through Convert.ToInt32, so a non-numeric ID throws
        /// FormatException here.
        /// </summary>
        private void m_siteMapViewerForm_OnSiteConnectEvent(object sender, string siteID)
        {
            TreeNode treeNodeBySiteID = m_siteTreeViewManager.GetTreeNodeBySiteID(Convert.ToInt32(siteID), liveSiteSelectionTreeViewTreeView);
            this.liveSiteSelectionTreeViewTreeView.SelectedNode = treeNodeBySiteID;
            liveSiteSelectionTreeViewTreeView_DoubleClick(this, null);
        }

        /// <summary>
        /// The arrays are filled in by the global connection manager and handed back to the map
        /// viewer through the ref parameters.
        /// </summary>
        private void m_siteMapViewerForm_OnGetSwitchStatusEvent(object sender, string siteID, ref bool[] isEnable, ref bool[] isChecked)
        {
            m_globalConnectionManager.GetSwitchStatus(siteID, ref isEnable, ref isChecked);
        }

        private void m_siteMapViewerForm_OnGetArmDisarmStatus(object sender, string siteID, ref bool isArmed)
        {
            m_globalConnectionManager.GetArmDisarmStatus(siteID, ref isArmed);
        }

        private void m_siteMapViewerForm_OnAudioReceptionClickEvent(object sender, Point mousePoint, int siteID, int channelIdx)
        {
            this.audioCtrl.SetSelectedSite(siteID.ToString());
            this.audioCtrl.SetSiteSelectedAudioReception();
            this.audioCtrl.SetSiteAudioReceptionChannel(channelIdx);
        }

        /// <summary>
        /// A selectIndex of 0 means the PA microphone. Starting it routes the site to the given PA
        /// channel, and stopping it switches back to audio reception. Any other selectIndex picks a
        /// WAV slot one lower, so selectIndex 2 enables or disables WAV 1. The map picture box is
        /// redrawn afterwards to show the new state.
        /// </summary>
        private void m_siteMapViewerForm_OnPAClickEvent(object sender, int selectIndex, int siteID, bool isPlaying, int pa_channel)
        {
            this.audioCtrl.SetSelectedSite(siteID.ToString());
            if (selectIndex == 0)
            {
                this.audioCtrl.SetPlayPAMic();
                if (isPlaying)
                {
                    this.audioCtrl.SetSiteSelectedPA(pa_channel);
                }
                else
                {
                    this.audioCtrl.SetSiteSelectedAudioReception();
                }
            }
            else
            {
                this.audioCtrl.SetSiteSelectedPA(pa_channel);
                this.audioCtrl.SetPlayPAWavEnable(selectIndex - 1, isPlaying);
            }
            this.m_siteMapViewerForm.RefreshSiteMapPictureBox();
        }

        /// <summary>
        /// The camId is passed to the global connection manager unchanged, with no 1-based
        /// adjustment.
        /// </summary>
        private void m_siteMapViewerForm_OnGetIsCameraConnected(object sender, string siteID, int camId, ref bool isConenected)
        {
            isConenected = m_globalConnectionManager.GetIsACamInSiteConnected(siteID, camId);
        }

        /// <summary>
        /// PTZ permission comes only from the database user right; the siteID argument is not used.
        /// </summary>
        private void m_siteMapViewerForm_OnGetIsAllowPTZControl(object sender, ref bool ptz, string siteID)
        {
            ptz = this.m_databaseUserControlRights.IsAllowPTZ();
        }

        private void m_siteMapViewerForm_OnGetIsAllowAudioControl(object sender, ref bool pa, string siteID)
        {
            // Audio needs both the database audio right and the site's Audio group right.
            pa = this.m_databaseUserControlRights.IsAllowAudio() && m_siteUserControlRights.GetGroupRight(siteID, GroupRights.Audio);
        }

        /// <summary>
        /// Toggles PTZ on the selected SDK. Drag-and-drop is set to the opposite of PTZ, and the
        /// cursor goes back to default when PTZ is turned off. The digital PTZ icon is shown
        /// opposite to the PTZ state read back from the manager. A user operation is logged only
        /// when PTZ is enabled.
        /// </summary>
        private void livePTZEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPTZTips(false);
            this.livePTZEnableToolStripMenuItem.Checked = !this.livePTZEnableToolStripMenuItem.Checked;
            m_liveConnectionManager.SetAllowDragAndDrop(m_selectedSDKInfo.selectedSDKIndex, !this.livePTZEnableToolStripMenuItem.Checked);
            m_liveConnectionManager.SetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex, this.livePTZEnableToolStripMenuItem.Checked);
            if (!this.livePTZEnableToolStripMenuItem.Checked)
            {
                m_liveVideoViewManager.SetCursor(m_selectedSDKInfo.selectedSDKIndex, Cursors.Default);
            }
            ShowPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, true);
            bool ptzControlEnabled = m_liveConnectionManager.GetIsPTZControlEnabled(m_selectedSDKInfo.selectedSDKIndex);
            ShowDigitalPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, !ptzControlEnabled);
            if (this.livePTZEnableToolStripMenuItem.Checked)
            {
                this.m_ic.LogUserOperation(UserOperation.PTZ);
            }
            // Only GarraRexOnvif SDKs open the PTZ panel form, chosen by the type of the site that
            // owns the SDK.
            if (this.m_liveConnectionManager.GetSDKType(m_selectedSDKInfo.selectedSDKIndex) == SDKContainer.Type.GarraRexOnvif)
            {
                string siteIDFromSDK = m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex);
                SiteType siteTypeBySiteID = m_siteTreeViewManager.GetSiteTypeBySiteID(siteIDFromSDK);
                ShowPtzPanelForm(siteTypeBySiteID);
            }
        }

        private void UpdatePTZIconOnTheVideo()
        {
        }

        /// <summary>
        /// The same text flag and color go to the live, event and playback view managers, so all
        /// three stay in step.
        /// </summary>
        private void UpdateDisplayTextOnTheVideo()
        {
            m_liveVideoViewManager.SetDisplayText(m_enableShowTextOnScreen, m_currentVideoDisplayTextColor);
            m_eventVideoViewManager.SetDisplayText(m_enableShowTextOnScreen, m_currentVideoDisplayTextColor);
            m_playbackViewManager.SetDisplayText(m_enableShowTextOnScreen, m_currentVideoDisplayTextColor);
        }

        /// <summary>
        /// Each POS OSD value is read from m_POSOSDSetting by its index constant and applied the
        /// same way to the live, event and playback managers. Adding a setting means adding one
        /// call for each of the three managers.
        /// </summary>
        private void UpdateDisplayOSDOnTheVideo()
        {
            m_liveVideoViewManager.SetOSDTransparancyValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
            m_eventVideoViewManager.SetOSDTransparancyValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
            m_playbackViewManager.SetOSDTransparancyValue(m_POSOSDSetting[POS_TRANSPARENT_INDEX]);
            m_liveVideoViewManager.SetOSDColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
            m_eventVideoViewManager.SetOSDColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
            m_playbackViewManager.SetOSDColor(m_POSOSDSetting[POS_FONT_COLOT_INDEX]);
            m_liveVideoViewManager.SetOSDEnable(this.m_showPOSOSD);
            m_eventVideoViewManager.SetOSDEnable(this.m_showPOSOSD);
            m_playbackViewManager.SetOSDEnable(this.m_showPOSOSD);
            m_liveVideoViewManager.SetOSDFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
            m_eventVideoViewManager.SetOSDFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
            m_playbackViewManager.SetOSDFontSize(m_POSOSDSetting[POS_FONT_SIZE]);
            m_liveVideoViewManager.SetOSDTextRegion(m_POSOSDSetting[POS_REGION_INDEX]);
            m_eventVideoViewManager.SetOSDTextRegion(m_POSOSDSetting[POS_REGION_INDEX]);
            m_playbackViewManager.SetOSDTextRegion(m_POSOSDSetting[POS_REGION_INDEX]);
            m_liveVideoViewManager.SetOSDMessageTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
            m_eventVideoViewManager.SetOSDMessageTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
            m_playbackViewManager.SetOSDMessageTimeOut(m_POSOSDSetting[POS_TIMEOUT_INDEX]);
            m_liveVideoViewManager.SetOSDBgTransparancyValue(m_POSOSDSetting[POS_SHOW_BG_INDEX]);
            m_eventVideoViewManager.SetOSDBgTransparancyValue(m_POSOSDSetting[POS_SHOW_BG_INDEX]);
            m_playbackViewManager.SetOSDBgTransparancyValue(m_POSOSDSetting[POS_SHOW_BG_INDEX]);
            m_liveVideoViewManager.SetOSDShowOnSnapshotValue(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]);
            m_eventVideoViewManager.SetOSDShowOnSnapshotValue(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]);
            m_playbackViewManager.SetOSDShowOnSnapshotValue(m_POSOSDSetting[POS_SHOW_ON_SNAPSHOT_INDEX]);
        }

        /// <summary>
        /// Writes to &lt;common documents&gt;/sureSIGHTVV/SettingFile.ini. Any exception, such as a
        /// missing sureSIGHTVV folder, is logged and not rethrown.
        /// </summary>
        private void SaveIniSettings()
        {
            try
            {
                string iniFilePath = m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "SettingFile.ini";
                if (!File.Exists(iniFilePath))
                {
                    // The stream returned by File.Create is disposed right away so the file is
                    // closed before IniFile writes to it.
                    File.Create(iniFilePath).Dispose();
                }
                if (File.Exists(iniFilePath))
                {
                    IniFile iniFile = new IniFile(iniFilePath);
                    // The Duration key stores m_alertStartInSecond and the Delay key stores
                    // m_alertStopInSecond. LoadIniSettings reads them back with the same mapping.
                    iniFile.IniWriteValue("AlertSettings", "Duration", m_alertStartInSecond.ToString());
                    iniFile.IniWriteValue("AlertSettings", "Delay", m_alertStopInSecond.ToString());
                    iniFile.IniWriteValue("AlertSettings", "ShowSureRecMonitorWhenEventTrigger", this.m_alertShowSureRecMonitorWhenEventTrigger ? "1" : "0");
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Reads the file that SaveIniSettings writes. If the file is missing, all three alert
        /// fields keep their current values.
        /// </summary>
        private void LoadIniSettings()
        {
            try
            {
                string iniFilePath =  m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "SettingFile.ini";
                if (File.Exists(iniFilePath))
                {
                    IniFile iniFile = new IniFile(iniFilePath);

                    string alertStartInSecond = iniFile.IniReadValue("AlertSettings", "Duration");
                    // An empty or non-integer value leaves the field as it was. For example, "abc"
                    // fails TryParse and is ignored.
                    if (!string.IsNullOrEmpty(alertStartInSecond))
                    {
                        int number = 0;
                        if (Int32.TryParse(alertStartInSecond, out number))
                        {
                            m_alertStartInSecond = number;
                        }
                    }

                    string alertStopInSecond = iniFile.IniReadValue("AlertSettings", "Delay");
                    if (!string.IsNullOrEmpty(alertStopInSecond))
                    {
                        int number = 0;
                        if (Int32.TryParse(alertStopInSecond, out number))
                        {
                            m_alertStopInSecond = number;
                        }
                    }

                    string showSureRecMonitorWhenEventTrigger = iniFile.IniReadValue("AlertSettings", "ShowSureRecMonitorWhenEventTrigger");
                    // The flag is reset before reading, so only the exact text "1" turns it on. A
                    // missing key or a value such as "true" leaves it false.
                    m_alertShowSureRecMonitorWhenEventTrigger = false;
                    if (!string.IsNullOrEmpty(showSureRecMonitorWhenEventTrigger) && showSureRecMonitorWhenEventTrigger == "1")
                    {
                        m_alertShowSureRecMonitorWhenEventTrigger = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged, and fields already loaded before the failure keep their
                // new values.
                AsyncLogWriter.logCatch(this, ex);
            }
        }
    }
}
