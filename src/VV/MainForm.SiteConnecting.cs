/*
 * Updates the main window when a site is selected or when one of its cameras connects: toolbar,
 * menus, video panels, audio, PTZ and analytics controls. Selecting a site starts
 * m_delaySiteSelect. Its tick reads the site ID from the timer's Tag, confirms the site is
 * connected, and sets each control's visibility and enabled state from the site's features and the
 * user's rights. On a camera connection, ChangeGUIWhenSiteIsConnecting registers on-screen icons
 * with the SDK container, and ChangeGUIWhenSiteIsConnected passes per-site state to the live,
 * event or dialback manager that owns the connection. The connected site's ID is also queued in
 * m_requestGlobalSettingList, and a 3-second timer, guarded by m_lockReuestGlobalSettingList,
 * later sends one global request per queued site.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using LangTranslationLib;
using ProjectGlobal;

using RemoteController;
using FenriNia;
using VideoViewXml;
using VideoAnalytics = VV.VideoAnalytics;


namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region Private Event Handler

        /// <summary>
        /// Applies the UI for the selected site after the selection delay. It does nothing if the
        /// application is closing, the site ID is empty, a needed manager is null, or the site is
        /// not connected. It then sets the site name labels, recording, arm/disarm and switch
        /// controls, rights-based menu items, and live selection tree state.
        /// </summary>
        private void m_delaySiteSelect_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each selection produce exactly one update, even if this handler
            // returns early or throws below.
            m_delaySiteSelect.Stop();
            // The Tag is read as a string; a null Tag gives a null site ID, which the
            // IsNullOrEmpty test below turns into an early return.
            string siteID = (string)m_delaySiteSelect.Tag;


            // Any exception in the body is swallowed here, so a failure partway leaves the
            // controls set so far as they are.
            try
            {
                if (m_isClosingApplication) return;
                if (String.IsNullOrEmpty(siteID) || m_siteTreeViewManager == null ||
                    m_databaseUserControlRights == null) return;
                // If the connection query itself throws, the empty catch lets the method go on as
                // though the site were connected.
                try
                {
                    if (!m_globalConnectionManager.GetIsASiteConnected(siteID)) return;
                }
                catch
                { }


                // If no site object matches the ID, the Name access below throws and the outer
                // catch ends the update silently.
                GarraRex.Objects.SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

                systemInfoSiteNameLbl.Text = siteObj.Name;
                toolStripLabelSelectedSiteName.Text = siteObj.Name + ":";
                toolStripLabelSelectedSiteName.Visible = true;
                toolStripSeparatorSiteInfo.Visible = true;

                // The recording controls are shown first and then hidden again below when the site
                // supports neither recording feature.
                recordingStatusCheckBox.Visible = true;
                toolStripButtonSiteRec.Visible = true;
                // Support for either local recording or SureRec recording status is enough to keep
                // the recording controls and to load the site's recording info.
                if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportLocalREC)) ||
                    m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.System.SupportSureRecRecordingStatus)))
                {
                    recordingStatusCheckBox.Visible = true;
                    toolStripButtonSiteRec.Visible = true;
                    m_globalConnectionManager.LoadRecordingInfo(siteID);
                }
                else
                {
                    recordingStatusCheckBox.Visible = false;
                    toolStripButtonSiteRec.Visible = false;
                }

                // The arm/disarm and security switch statuses are loaded only when supported;
                // GetArmDisarmStatus and GetSecuritySwitchStatus at the end read whatever state
                // the connection manager holds.
                if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportBuiltInArmDisArmInput)))
                {
                    m_globalConnectionManager.LoadArmDisarmStatusInfo(siteID);
                }

                if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportBuiltInSecuritySwitch)))
                {
                    m_globalConnectionManager.LoadSecuritySwitchStatusInfo(siteID);
                }

                audioCtrl.SetSelectedSite(siteID);
                switchCtrl.SetSelectedSite(siteID);
                
                siteEventStatusToolStripMenuItem.Enabled = true;
                // Each playback or backup item needs both the database-level permission and the
                // site group right; the event server log and site playback/backup items also
                // require a recorder (GarraRex) site.
                eventServerLogToolStripMenuItem.Enabled = (siteObj.siteType == GarraRex.Objects.SiteType.GarraRex) && 
                    m_databaseUserControlRights.IsAllowPlaybackAndLog() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Playback);
                livePlaybackToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowPlaybackAndLog() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Playback);
                // The backup items are hidden entirely through Visible when the rights are
                // missing, while the playback items stay visible but disabled.
                liveBackupToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowBackup() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.VideoBackup);
                eventPlaybackToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowPlaybackAndLog() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Playback);
                eventBackupToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowBackup() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.VideoBackup);
                siteRemoteSettingBtn.Visible = true;
                // For non-analog sites the database settings right alone enables remote settings;
                // ANALOG sites also need the site group SystemSetting right.
                if (siteObj.siteType != GarraRex.Objects.SiteType.ANALOG)
                    siteRemoteSettingBtn.Enabled = m_databaseUserControlRights.IsAllowSettings();
                else
                    siteRemoteSettingBtn.Enabled = m_databaseUserControlRights.IsAllowSettings() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.SystemSetting);
                


                // Enable and Disable Menu
                if (siteObj.siteType != GarraRex.Objects.SiteType.ANALOG)
                    remoteSiteSettingsToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowSettings();
                else
                    remoteSiteSettingsToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowSettings() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.SystemSetting);

                // The toolbar button copies the menu item's state, so it must be set after the
                // menu item is computed above.
                siteSettingsToolStripButton.Enabled = remoteSiteSettingsToolStripMenuItem.Enabled;
                siteSettingsToolStripButton.Visible = true;
                eventSuspensionSettingsToolStripMenuItem.Enabled = (siteObj.siteType == GarraRex.Objects.SiteType.GarraRex) && m_databaseUserControlRights.IsAllowSettings() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.SystemSetting);

                // Search data is offered when the site supports at least one of POS, POS
                // access-control or video comment data.
                if (GetIsSupportPOSData(siteID) || GetIsSupportPOSAccessCtrlData(siteID) || GetIsSupportVideoCommentData(siteID))
                {
                    siteSearchDataToolStripMenuItem.Enabled = true;
                }
                else
                {
                    siteSearchDataToolStripMenuItem.Enabled = false;
                }
                

                // The menu text is translated again on each selection through the shared
                // translator.
                searchDataToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("Search data...");

                sitePlaybackToolStripMenuItem.Enabled = (siteObj.siteType == GarraRex.Objects.SiteType.GarraRex) && m_databaseUserControlRights.IsAllowPlaybackAndLog() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Playback);
                siteBackupToolStripMenuItem.Enabled = (siteObj.siteType == GarraRex.Objects.SiteType.GarraRex) && m_databaseUserControlRights.IsAllowBackup() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.VideoBackup);

                // Video Analytics
                if (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.Tvt)
                {
                    // Sites with a Tvt transmitter get their own layout from GUIForTVTSite; every
                    // other site shows the analytics and people-counting menu items and the switch
                    // controls.
                    GUIForTVTSite(siteID);
                }
                else
                {
                    toolStripMenuItemVideoAnalytics.Visible = true;
                    toolStripMenuItemEventSetupPeopleCountingLine.Visible = true;

                    switchCtrl.Visible = m_databaseUserControlRights.IsAllowSwitch();
                    liveSwitchExpandablePanelCtrl.Visible = true;

                    // Convert.ToInt32 needs a numeric site ID; a non-numeric one throws into the
                    // outer catch. When the site reports zero or fewer switches, the switch
                    // control is hidden but its expandable panel stays visible.
                    if (m_globalConnectionManager.GetMaxNumOfSwitches(Convert.ToInt32(siteID)) <= 0)
                    {
                        switchCtrl.Visible = false;
                        liveSwitchExpandablePanelCtrl.Visible = true;
                    }
                }

                // The false argument is passed unchanged to
                // UpdateSelectedSiteInLiveSelectionTreeView for this site.
                UpdateSelectedSiteInLiveSelectionTreeView(siteID, false);

                // Both flags start false and are overwritten by reference with the connection
                // manager's current arm/disarm state before the UI is updated.
                bool armDisable1 = false;
                bool armDisable2 = false;
                m_globalConnectionManager.GetArmDisarmStatus(siteID, ref armDisable1, ref armDisable2);
                UpdateArmDisarmStatus(siteID, armDisable1, armDisable2);

                // The same by-reference pattern reads the security switch's closed and open flags.
                bool switchClose = false;
                bool switchOpen = false;
                m_globalConnectionManager.GetSecuritySwitchStatus(siteID, ref switchClose, ref switchOpen);
                UpdateSecuritySwitchStatus(siteID, switchClose, switchOpen);
            }
            catch
            { }
        }

        /// <summary>
        /// Drains the queue of sites that need a global settings request. It runs on the UI thread
        /// as a Windows Forms timer tick, and holds the same lock that ChangeGUIWhenSiteIsConnected
        /// uses to add entries, so no ID can be added between the loop and Clear.
        /// </summary>
        private void m_requestGlobalSettingTimer_Tick(object sender, EventArgs e)
        {
            lock (m_lockReuestGlobalSettingList)
            {
                // Stopping makes the timer one-shot; the next connected site restarts it.
                m_requestGlobalSettingTimer.Stop();
                for (int i = 0; i < m_requestGlobalSettingList.Count; i++)
                {
                    int requestSiteID = m_requestGlobalSettingList[i];
                    // Site IDs are stored as ints and turned back to strings for the request, so
                    // an ID like "007" is sent as "7".
                    m_globalConnectionManager.GlobalRequest(requestSiteID.ToString());
                }
                // Clearing after the loop means each queued site is requested once per tick, and a
                // site that connects again later is queued anew.
                m_requestGlobalSettingList.Clear();
            }
        }
        #endregion


        #region Connection

        /// <summary>
        /// Sets the on-screen icons when a site starts connecting. Empty site IDs and calls during
        /// shutdown are ignored. For GarraRex or ANALOG sites without a Tvt transmitter, the 32x32
        /// icon set is registered once, guarded by m_isSetOsdIcon. Tvt sites get the TVT icon
        /// folder on every call.
        /// </summary>
        private void ChangeGUIWhenSiteIsConnecting(string siteID, int camIndex, GlobalConnectionManager.UnitTypes type, int sdkIndex)
        {
            if (m_isClosingApplication) return;
            if (siteID != "")
            {
                // The global event indicator image is reset and the disconnect-all button shown on
                // every non-empty connecting call, before any icon handling.
                globalEventIndicatorCtrl.SetImage();
                disconnectAllToolStripButton.Visible = true;


                // After the flag is set, only the Tvt branch below can still run, so later non-Tvt
                // connections register no icons.
                if (!m_isSetOsdIcon)
                {
                    if (m_siteTreeViewManager.GetSiteTypeBySiteID(siteID) == GarraRex.Objects.SiteType.GarraRex
                        || m_siteTreeViewManager.GetSiteTypeBySiteID(siteID) == GarraRex.Objects.SiteType.ANALOG)
                    {
                        if (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) != GarraRex.Objects.TxerTypes.Tvt)
                        {
                            // In GDI_Display mode no icons are registered and the flag stays
                            // false, so a later connection in another video mode can still
                            // register them.
                            if (m_currentVideoMode != SDKContainer.VideoMode.GDI_Display)
                            {
                                // The folder is built from the startup directory, for example
                                // StartupPath\OnScreenIcon\32x32_BMP_RGB626\ on Windows, and each
                                // file name is appended to it.
                                string osdIconPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "OnScreenIcon" + Path.DirectorySeparatorChar + "32x32_BMP_RGB626" + Path.DirectorySeparatorChar;
                                // The flag below is set even when the container array is empty, so
                                // in that case no later call registers the icons.
                                if (m_liveSdkContainer.Length > 0)
                                {

                                    // Each icon slot is mapped to one bitmap file; only the
                                    // container at sdkIndex receives the list.
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.ptz32x32, osdIconPath + "ptz.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.ptz32x32_enabled, osdIconPath + "ptz_enabled.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32, osdIconPath + "alarmTriggering.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32, osdIconPath + "alarmTriggered.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32, osdIconPath + "motionTriggering.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32, osdIconPath + "motionTriggered.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32, osdIconPath + "vlTriggering.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32, osdIconPath + "vlTriggered.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.globalTriggering32x32, osdIconPath + "globalTriggering.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.globalTriggered32x32, osdIconPath + "globalTriggered.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.recOn32x32, osdIconPath + "rec_on.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.recOff32x32, osdIconPath + "rec_off.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.recOnSc32x32, osdIconPath + "rec_on_sc.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.recOffSc32x32, osdIconPath + "rec_off_sc.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32, osdIconPath + "sure_rec_on.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32, osdIconPath + "sure_rec_off.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32, osdIconPath + "sd_rec_on.bmp");
                                    m_liveSdkContainer[sdkIndex].SetDisplayOSDIconList(SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32, osdIconPath + "sd_rec_off.bmp");
                                }
                                m_isSetOsdIcon = true;
                            }
                        }
                        else
                        {
                            // Tvt sites get a folder path instead of per-icon files, and the flag
                            // is not set, so this runs on each Tvt connection.
                            string tvtIconPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "OnScreenIcon" + Path.DirectorySeparatorChar + "TvtIcon" + Path.DirectorySeparatorChar;
                            m_liveSdkContainer[sdkIndex].SetTVTDisaplyOSDIconPath(tvtIconPath);
                        }
                    }
                }
                else if (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.Tvt)
                {
                    string tvtIconPath = System.Windows.Forms.Application.StartupPath + Path.DirectorySeparatorChar + "OnScreenIcon" + Path.DirectorySeparatorChar + "TvtIcon" + Path.DirectorySeparatorChar;
                    m_liveSdkContainer[sdkIndex].SetTVTDisaplyOSDIconPath(tvtIconPath);
                }
            }
        }
       
        /// <summary>
        /// Creates the PTZ panel form lazily, placed from this form's current Location and Size,
        /// and subscribes all its events. The null check keeps one instance and prevents
        /// subscribing the handlers twice.
        /// </summary>
        private void CreatePTZControl()
        {
            if (m_ptzPanelfrm == null)
            {
                m_ptzPanelfrm = new PTZ.PTZForm(this.Location, this.Size);
                m_ptzPanelfrm.OnGetIsFeatureSupportEvent += new VV.PTZ.PTZForm.GetIsFeatureSupportEvent(m_ptzPanelfrm_OnGetIsFeatureSupportEvent);
                m_ptzPanelfrm.OnPatrolEvent += new VV.PTZ.PTZForm.PatrolEvent(ptzfrm_OnPatrolEvent);
                m_ptzPanelfrm.OnEditPatrolEvent += new VV.PTZ.PTZForm.EditPatrolEvent(m_ptzPanelfrm_OnEditPatrolEvent);
                m_ptzPanelfrm.OnAuxEvent += new VV.PTZ.PTZForm.AuxEvent(ptzfrm_OnAuxEvent);
                m_ptzPanelfrm.OnPresetEvent += new VV.PTZ.PTZForm.PresetEvent(ptzfrm_OnPresetEvent);
                m_ptzPanelfrm.OnBasicOperationEvent += new VV.PTZ.PTZForm.BasicOperationEvent(ptzfrm_OnBasicOperationEvent);
                m_ptzPanelfrm.OnSpeedChangedEvent += new VV.PTZ.PTZForm.SpeedChangedEvent(ptzfrm_OnSpeedChangedEvent);

                m_ptzPanelfrm.OnDewellLevelChangeEvent += new VV.PTZ.PTZForm.DewellLevelChangeEvent(m_ptzPanelfrm_OnDewellLevelChangeEvent);
                m_ptzPanelfrm.OnAdditionalBasicOperationEvent += new VV.PTZ.PTZForm.AdditionalBasicOperationEvent(m_ptzPanelfrm_OnAdditionalBasicOperationEvent);
                m_ptzPanelfrm.OnOnAutoCheckChangedEvent += new VV.PTZ.PTZForm.OnAutoCheckChangedEvent(m_ptzPanelfrm_OnOnAutoCheckChangedEvent);

                m_ptzPanelfrm.OnTourCheckChangedEvent += new VV.PTZ.PTZForm.TourCheckChangedEvent(m_ptzPanelfrm_OnTourCheckChangedEvent);
                m_ptzPanelfrm.OnTvtProgramPatrolEvent += new VV.PTZ.PTZForm.TvtProgramPatrolEvent(m_ptzPanelfrm_OnTvtProgramPatrolEvent);
            }
        }

        /// <summary>
        /// Forwards a Tvt patrol program to every panel in the current video view whose SDK index
        /// equals the selected one. Each match sends the patrol index and the preset, dwell speed
        /// and dwell time lists for its own site and camera.
        /// </summary>
        void m_ptzPanelfrm_OnTvtProgramPatrolEvent(int comboBoxJNPatrolIndex, List<int> presetIdx, List<int> dwellSpeedIdx, List<int> dwellTimeIdx)
        {
            // The selected SDK index is converted to int so it can be compared with each panel's
            // SDKIndex.
            int tagetSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            VideoView videoView;
            GetVideoViewBySelectedSDKInfo(out videoView);
            for (int i = 0; i < videoView.Count; i++)
            {
                VideoPanel videoPanel = videoView.VideoPanels[i];
                if (videoPanel.SDKIndex == tagetSDKIndex)
                {
                    string siteID = videoPanel.SiteID;
                    int camIndex = videoPanel.CamIndex;
                    m_globalConnectionManager.SetTvtProgramPatrol(siteID, camIndex, comboBoxJNPatrolIndex, presetIdx, dwellSpeedIdx, dwellTimeIdx);
                }
            }
        }

        /// <summary>
        /// Starts or stops a PTZ tour on each panel bound to the selected SDK index, using the
        /// current live pan speed.
        /// </summary>
        private void m_ptzPanelfrm_OnTourCheckChangedEvent(object sender, bool start)
        {
            int tagetSDKIndex = Convert.ToInt32(m_selectedSDKInfo.selectedSDKIndex);
            VideoView videoView;
            GetVideoViewBySelectedSDKInfo(out videoView);
            for (int i = 0; i < videoView.Count; i++)
            {
                VideoPanel videoPanel = videoView.VideoPanels[i];
                if (videoPanel.SDKIndex == tagetSDKIndex)
                {
                    string siteID = videoPanel.SiteID;
                    int camIndex = videoPanel.CamIndex;
                    m_globalConnectionManager.SetPTZToTour(siteID, camIndex, start, m_currentLivePTZPanSpeed);
                }
            }
        }

        /// <summary>
        /// Answers the PTZ form's feature query by reference. The int type is narrowed to short
        /// before the enum cast, so only its low 16 bits pick the PTZ function type.
        /// </summary>
        void m_ptzPanelfrm_OnGetIsFeatureSupportEvent(int type, int subCode, int subType, ref bool featureSupport)
        {
            featureSupport = GetIsPTZFeatureSupport((PTZ.PTZFunctionList.PTZFunctionType)(short)type, subCode, subType);
        }

        /// <summary>
        /// Applies per-connection state once a site's camera is connected. For a known site it
        /// requests recording info, sets the PTZ, digital PTZ and event icons, sets video quality,
        /// restores audio, people counting and ROI, refreshes the views, and queues a delayed
        /// global settings request. The frame-rate update at the end runs even when the site is
        /// unknown.
        /// </summary>
        private void ChangeGUIWhenSiteIsConnected(string siteID, int camIndex, GlobalConnectionManager.UnitTypes type, int sdkIndex)
        {
            if (m_isClosingApplication) return;


            GarraRex.Objects.SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
            // An unknown site ID skips everything except the final frame-rate update.
            if (siteObj != null)
            {
                // The delayed recording-info request goes to the manager that owns the connection;
                // any unit type other than Live or Event is sent to the dialback manager.
                if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportLocalREC)) ||
                    m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.System.SupportSureRecRecordingStatus)))
                {
                    if (type == GlobalConnectionManager.UnitTypes.Live)
                    {
                        m_liveConnectionManager.RequestRecordingInfoDelay(sdkIndex);
                    }
                    else if (type == GlobalConnectionManager.UnitTypes.Event)
                    {
                        m_eventConnectionManager.RequestRecordingInfoDelay(sdkIndex);
                    }
                    else
                    {
                        m_dialbackConnectionManager.RequestRecordingInfoDelay(sdkIndex);
                    }
                }

                string txerName = siteObj.Name;

                bool isPTZCamera = false;
                m_globalConnectionManager.GetIsPTZCamera(siteID, camIndex, ref isPTZCamera);
                // The PTZ icon needs both a PTZ camera and the user's PTZ right, and
                // m_enableShowAnalogPTZIcon can turn it off. It is set on both the live and event
                // managers whatever the unit type.
                bool isDomeCam = isPTZCamera && HasPtzUserRight(siteID);
                if (!m_enableShowAnalogPTZIcon)
                    isDomeCam = false;

                m_liveVideoViewManager.SetDisplayPTZIcon(siteID, camIndex, isDomeCam);
                m_eventVideoViewManager.SetDisplayPTZIcon(siteID, camIndex, isDomeCam);

                GarraRex.Objects.SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);

                // The digital PTZ icon is shown only when enabled and not in GDI_Display mode, and
                // only Live and Event units are updated; dialback views are left unchanged.
                if (m_enableShowDigitalPTZIcon && m_currentVideoMode != SDKContainer.VideoMode.GDI_Display)
                {
                    if (type == GlobalConnectionManager.UnitTypes.Live)
                        m_liveVideoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, true, false);
                    else if (type == GlobalConnectionManager.UnitTypes.Event)
                        m_eventVideoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, true, false);
                }
                else
                {
                    if (type == GlobalConnectionManager.UnitTypes.Live)
                        m_liveVideoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, false, false);
                    else if (type == GlobalConnectionManager.UnitTypes.Event)
                        m_eventVideoViewManager.SetDisplayDigitalPTZIcon(sdkIndex, false, false);
                }

                FenriNia.FenriNia.EventMatrix[][] eventMatrix;

                eventMatrix = null;
                // A site with no event matrix skips the event icons entirely.
                eventMatrix = m_globalConnectionManager.GetEventMatrix(siteID);

                if (eventMatrix != null)
                {
                    FenriNia.FenriNia.EventMatrix[][][] eventMatrixs = null;

                    // The full analytic matrix set comes from the live manager and is used for
                    // both views; each view is updated only if that manager has the site
                    // connected.
                    eventMatrixs = m_liveConnectionManager.GetFullEventMatrixAnalytic();
                    if (m_liveConnectionManager.GetIsASiteConnected(siteID))
                        m_liveVideoViewManager.SetDisplayEventIcon(eventMatrix, eventMatrixs, siteID);

                    if (m_eventConnectionManager.GetIsASiteConnected(siteID))
                        m_eventVideoViewManager.SetDisplayEventIcon(eventMatrix, eventMatrixs, siteID);
                }
                // The PTZ panel is created on the first PTZ camera; later calls reuse it.
                if (isPTZCamera) CreatePTZControl();
                UpdateCamSelectionTreeViewStatus(siteID, camIndex);

                // The global video quality applies unless this site has its own quality set, which
                // takes precedence.
                SDKContainer.VideoQuality currentVideoQuality = m_currentVideoQuality;

                if (m_siteVideoQualityManager.GetIsSiteVideoQualitySet(siteID))
                {
                    currentVideoQuality = m_siteVideoQualityManager.GetVideoQuality(siteID);
                }

                if (type == GlobalConnectionManager.UnitTypes.Live)
                {
                    m_liveConnectionManager.SetVideoQuality(sdkIndex, currentVideoQuality);
                }
                else if (type == GlobalConnectionManager.UnitTypes.Event)
                {
                    m_eventConnectionManager.SetVideoQuality(sdkIndex, currentVideoQuality);
                }
                else if (type == GlobalConnectionManager.UnitTypes.Dialback)
                {
                    m_dialbackConnectionManager.SetVideoQuality(sdkIndex, currentVideoQuality);
                }

                

                // The audio control's selected site ID is compared below to decide whether this
                // connection should restore audio.
                string isAudioConnectedSiteID = audioCtrl.GetSelectedSiteID();


                AudioCtrl.AudioCtrlEx.UnitType audioUnitType = 0;
                int audioSDKIndex = 0;
                audioCtrl.GetAudioSDKInfo(siteID, ref audioUnitType, ref audioSDKIndex);
                // Audio is restored only when this connection matches the unit type and SDK index
                // stored for the site, and the site is the audio control's selected site. The IDs
                // are compared as integers, so "07" and "7" match.
                if (audioUnitType == (AudioCtrl.AudioCtrlEx.UnitType)type && 
                    sdkIndex == audioSDKIndex && siteID != "" && isAudioConnectedSiteID != "" && Convert.ToInt32(isAudioConnectedSiteID) == Convert.ToInt32(siteID))
                {

                    AudioCtrl.AudioCtrlEx.SiteAudioSettings audioSetting = audioCtrl.GetSiteAudioSettings(siteID);
                    // There are three cases. If audio and reception are enabled, reception is
                    // started with the saved channel, mute and volume. If audio is enabled but
                    // reception is off, PA is started on the saved PA channel and the reception
                    // settings are applied without starting reception. Otherwise the settings are
                    // applied and both reception and PA are stopped.
                    if (audioSetting.isSiteAudioEnabled && audioSetting.isAudioReceptionEnabled)
                    {
                        GlobalConnectionManager.UnitTypes unitType = GlobalConnectionManager.UnitTypes.Live;
                        int availableSDKIndex = 0;
                        // The unit type and index default to Live and 0 before GetSuitableSDK
                        // overwrites them by reference; the result becomes the site's new audio
                        // SDK binding.
                        m_globalConnectionManager.GetSuitableSDK(ref unitType, ref availableSDKIndex, siteID);

                        audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrl.AudioCtrlEx.UnitType)unitType, availableSDKIndex);


                        m_audioControlManager.SetAudioReceptionStart(siteID, true);

                        m_audioControlManager.SetAudioReceptionChannel(siteID, audioSetting.selectedAudioChannelIndex);
                        m_audioControlManager.SetAudioReceptionMuted(siteID, audioSetting.isAudioReceptionMuted);
                        m_audioControlManager.SetAudioReceptionVol(siteID, audioSetting.audioReceptionVol);

                    }
                    else if (audioSetting.isSiteAudioEnabled && !audioSetting.isAudioReceptionEnabled)
                    {
                        GlobalConnectionManager.UnitTypes unitType = GlobalConnectionManager.UnitTypes.Live;
                        int availableSDKIndex = 0;
                        m_globalConnectionManager.GetSuitableSDK(ref unitType, ref availableSDKIndex, siteID);

                        audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrl.AudioCtrlEx.UnitType)unitType, availableSDKIndex);


                        m_audioControlManager.SetPAStart(siteID, true, (short)audioSetting.selectedPAChannelIndex);
                        m_audioControlManager.SetPASettings(siteID, audioSetting.selectedPAChannelIndex);


                        m_audioControlManager.SetAudioReceptionChannel(siteID, audioSetting.selectedAudioChannelIndex);
                        m_audioControlManager.SetAudioReceptionMuted(siteID, audioSetting.isAudioReceptionMuted);
                        m_audioControlManager.SetAudioReceptionVol(siteID, audioSetting.audioReceptionVol);
                    }
                    else
                    {
                        GlobalConnectionManager.UnitTypes unitType = GlobalConnectionManager.UnitTypes.Live;
                        int availableSDKIndex = 0;
                        m_globalConnectionManager.GetSuitableSDK(ref unitType, ref availableSDKIndex, siteID);

                        audioCtrl.SetAudioSDKInfo(siteID, (AudioCtrl.AudioCtrlEx.UnitType)unitType, availableSDKIndex);

                        m_audioControlManager.SetAudioReceptionChannel(siteID, audioSetting.selectedAudioChannelIndex);
                        m_audioControlManager.SetAudioReceptionMuted(siteID, audioSetting.isAudioReceptionMuted);
                        m_audioControlManager.SetAudioReceptionVol(siteID, audioSetting.audioReceptionVol);

                        m_audioControlManager.SetAudioReceptionStart(siteID, false);
                        m_audioControlManager.SetPAStart(siteID, false, (short)audioSetting.selectedAudioChannelIndex);
                    }
                }



                // People counting is set only when at least one counting camera is allowed; a
                // negative engine ID means no analytics engine is bound to this site and camera.
                if (m_maxNumOfPeopleCountingCamAllowed > 0)
                {
                    int engId = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, camIndex);
                    if (engId >= 0)
                    {
                        bool showCounting = false;
                        com.garrarex.AnalyticMod.SiteInfoItem siInfo = m_videoAnalyticsManager.GetSiteInfoItemByEngID(engId);
                        if (siInfo != null)
                        {
                            // Without site info, counting history stays hidden; otherwise the
                            // counting feature flag decides.
                            showCounting = siInfo.mEnabledFeature[com.garrarex.AnalyticMod.SiteSettingItem.kCountingId];
                        }
                        if (type == GlobalConnectionManager.UnitTypes.Live)
                        {
                            m_liveVideoViewManager.ShowPeopleCountingLineHistory(sdkIndex, showCounting);
                        }
                        else if (type == GlobalConnectionManager.UnitTypes.Event)
                        {
                            m_eventVideoViewManager.ShowPeopleCountingLineHistory(sdkIndex, showCounting);
                        }
                    }
                }


                // The same Tvt/non-Tvt split as on site selection, except that here the live
                // people-counting menu item is also shown.
                if (m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == GarraRex.Objects.TxerTypes.Tvt)
                {
                    GUIForTVTSite(siteID);
                }
                else
                {
                    toolStripMenuItemVideoAnalytics.Visible = true;
                    toolStripMenuItemLiveSetupPeopleCountingLine.Visible = true;
                    toolStripMenuItemEventSetupPeopleCountingLine.Visible = true;

                    switchCtrl.Visible = m_databaseUserControlRights.IsAllowSwitch();
                    liveSwitchExpandablePanelCtrl.Visible = true;
                }

                // A stored ROI for this unit and SDK index is applied to the new connection;
                // dialback units get no ROI.
                ROIManager.ROIInfo roiInfo = m_roiManager.GetRoiInfo(type, sdkIndex);
                if (roiInfo != null)
                {
                    if (type == GlobalConnectionManager.UnitTypes.Live)
                    {
                        m_liveVideoViewManager.SetRoiInfo(sdkIndex, roiInfo);
                        // A return value of -1 means no source zoom view; otherwise that view
                        // receives this site's and camera's source ROI list.
                        int srcZoomSdkIndex = m_roiManager.GetSrcZoomSdkIndex(type, sdkIndex);
                        if (srcZoomSdkIndex != -1)
                        {
                            m_liveVideoViewManager.SetRoiInfoList(srcZoomSdkIndex, m_roiManager.GetSrcRoiInfo(siteID, camIndex));
                        }
                    }
                    else if (type == GlobalConnectionManager.UnitTypes.Event)
                    {
                        m_eventVideoViewManager.SetRoiInfo(sdkIndex, roiInfo);
                   }
                }

                // Refresh failures are logged and not rethrown, so the recording load and queueing
                // below still run.
                try
                {
                    m_liveVideoViewManager.Refresh();
                    m_eventVideoViewManager.Refresh();
                }
                catch (Exception ex)
                {
                    MelveTix.AsyncLogWriter.logCatch(this, ex);
                }

                m_globalConnectionManager.LoadRecordingInfo(siteID);

                // Queues the site for a global settings request, skipping it if already queued, so
                // each site appears at most once per batch.
                lock (m_lockReuestGlobalSettingList)
                {
                    if (!m_requestGlobalSettingList.Contains(Convert.ToInt32(siteID)))
                    {
                        m_requestGlobalSettingList.Add(Convert.ToInt32(siteID));
                    }

                    // The timer is created once, stopped, and given its 3000 ms interval and tick
                    // handler before its first start.
                    if (m_requestGlobalSettingTimer == null)
                    {
                        m_requestGlobalSettingTimer = new System.Windows.Forms.Timer();
                        m_requestGlobalSettingTimer.Interval = 3000;
                        m_requestGlobalSettingTimer.Stop();
                        m_requestGlobalSettingTimer.Tick += new EventHandler(m_requestGlobalSettingTimer_Tick);
                    }
                    // Stop then Start restarts the countdown, so connections close together are
                    // batched. For example, if sites 3 and 5 connect one second apart, a single
                    // tick about three seconds after site 5 requests "3" and then "5".
                    m_requestGlobalSettingTimer.Stop();
                    m_requestGlobalSettingTimer.Start();
                }
            }

            // Runs for every call, including unknown sites, using the live manager's current video
            // view.
            UpdateFrameRate(m_liveVideoViewManager.GetCurrentVideoView());
        }
        #endregion      

                
    }
}
