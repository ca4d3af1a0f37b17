/*
 * Reacts in the main form to events from the live and event video views, the on-screen icons, the
 * login rights query, the switch and audio panels, the global event indicator and the debug tools.
 * Most handlers get an SDK window index, turn it into a site ID and camera index through the live
 * or event connection manager, and then drive the matching video view manager, the site tree or
 * the m_ic user operation log. The rights handler only acts while m_isRequestingUserRightForLogin
 * is set, and it clears that flag, so only one rights event per login request changes the menus.
 * The alert start and stop timers, the pre-recorded audio file arrays and the support tool form
 * are shared state that these handlers create or change in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using CommonClass;
using RemoteController;
using MelveTix;
using VideoViewXml;
using LangTranslationLib;
using CalroZa;
using ProjectGlobal;
using GarraRex.Objects;
using com.garrarex.AnalyticMod;
using TORTEVIO;


namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region VideoViewManager Events

        /// <summary>
        /// A zoom level of 0 restores the full picture of the live window; any other level zooms
        /// around the window centre, using the window width and height passed in. The analog PTZ
        /// icon is hidden after either case.
        /// </summary>
        private void m_liveVideoViewManager_OnDPTZZoomLevelChangedEvent(object sender, int sdkIndex, short camIndex, int zoomLevelValue, int windowsWidth, int windowsHeight)
        {
            if ((zoomLevelValue == 0)) {
                this.DigitalZoomRestore(sureSIGHTWindowType.Live, sdkIndex);
            } else {
                this.DigitalZoomOnCenter(sureSIGHTWindowType.Live, sdkIndex, zoomLevelValue, windowsWidth, windowsHeight);
            }

            this.ShowPTZIcon(sureSIGHTWindowType.Live, sdkIndex, false);
        }

        /// <summary>
        /// Same as the live handler, but it targets the event window type and the event view
        /// manager.
        /// </summary>
        private void m_eventVideoViewManager_OnDPTZZoomLevelChangedEvent(object sender, int sdkIndex, short camIndex, int zoomLevelValue, int windowsWidth, int windowsHeight)
        {
            if ((zoomLevelValue == 0)) {
                this.DigitalZoomRestore(sureSIGHTWindowType.Event, sdkIndex);
            } else {
                this.DigitalZoomOnCenter(sureSIGHTWindowType.Event, sdkIndex, zoomLevelValue, windowsWidth, windowsHeight);
            }

            this.ShowPTZIcon(sureSIGHTWindowType.Event, sdkIndex, false);
        }

        /// <summary>
        /// Compares iconIndex with groups of on-screen icon values and runs at most one group,
        /// because each matched group returns. An icon that matches no group does nothing.
        /// </summary>
        private void m_liveVideoViewManager_OnOsdIconLeftClickEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            if (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.digitalPtzZoomIn32x32)
            {
                // Hides the analog PTZ icon before zooming, so it doesn't overlap the digital zoom
                // controls.
                ShowPTZIcon(sureSIGHTWindowType.Live, sdkIndex, false);

                // Refreshes the connection-to-view mapping first, so the SDK index lookup below
                // finds the current site and camera.
                m_liveConnectionManager.UpdateVideoViewBasedOnConnection(m_liveVideoViewManager.GetCurrentVideoView());
                string siteId = "";
                int analogcamIndex = 0;
                // siteId and analogcamIndex are passed by reference and start as an empty string
                // and 0.
                m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteId, ref analogcamIndex);

                // Each region of interest stored for this site and camera records the SDK window
                // showing its zoomed copy. Each of those windows is disconnected here, one by one,
                // by its ZoomedSdkIndex.
                List<ROIManager.ROIInfo> roiInfo = m_roiManager.GetRoiInfo(siteId, analogcamIndex, sdkIndex);
                if (roiInfo.Count > 0)
                {
                    for (int i = 0; i < roiInfo.Count; i++)
                    {
                        m_liveConnectionManager.DisconnectCamBySDK(roiInfo[i].ZoomedSdkIndex);
                    }
                }
                return;
            }
            else if(iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.digitalPtzRestore32x32)
            {
                // Restores the digital zoom first, then shows the analog PTZ icon again, because
                // at full view PTZ control is offered once more.
                DigitalZoomRestore(sureSIGHTWindowType.Live, sdkIndex);
                this.ShowPTZIcon(sureSIGHTWindowType.Live, sdkIndex, true);
                return;
            }

            //PTZ Control
            if((iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.ptz32x32_enabled) || (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.ptz32x32))
            {
                // The PTZ toggle only acts when the window's digital zoom equals the first preset,
                // m_digitalZoomLevelPreset[0]. At any other zoom the click is used up and nothing
                // changes.
                short zoomLevel = m_liveConnectionManager.GetDigitalZoom(sdkIndex);
                if (zoomLevel == m_digitalZoomLevelPreset[0])
                {
                    // Passing false shows the tips dialog modally only the first time in a
                    // session, and only if the user hasn't asked to hide it.
                    ShowPTZTips(false);

                    // The menu check becomes the opposite of the current PTZ state, so each click
                    // toggles it. Drag and drop is allowed only while PTZ control is off.
                    livePTZEnableToolStripMenuItem.Checked = !m_liveConnectionManager.GetIsPTZControlEnabled(sdkIndex);
                    m_liveConnectionManager.SetAllowDragAndDrop(sdkIndex, !livePTZEnableToolStripMenuItem.Checked);

                    // The menu item's checked state is the single source for the new PTZ state,
                    // which is why it is written before the connection manager is updated.
                    m_liveConnectionManager.SetIsPTZControlEnabled(sdkIndex, livePTZEnableToolStripMenuItem.Checked);

                    if (!livePTZEnableToolStripMenuItem.Checked)   //Remove cursor when disable PTZ   
                        m_liveVideoViewManager.SetCursor(sdkIndex, Cursors.Default);

                    this.ShowPTZIcon(sureSIGHTWindowType.Live, sdkIndex, true);

                    bool isPTZControlEnabled = m_liveConnectionManager.GetIsPTZControlEnabled(sdkIndex);
                    // The digital PTZ icon is shown only when analog PTZ control ended up off, so
                    // the two controls are never offered together by this path.
                    this.ShowDigitalPTZIcon(sureSIGHTWindowType.Live, sdkIndex, !isPTZControlEnabled);
                    // Only turning PTZ on is logged, with the site name looked up from the tree.
                    if(livePTZEnableToolStripMenuItem.Checked)
                    {
                        string siteId = m_liveConnectionManager.GetSiteIDFromSDK(sdkIndex);
                        string siteName = m_siteTreeViewManager.GetSiteName(siteId);
                        m_ic.LogUserOperation(UserOperation.PTZ, siteName);
                    }
                }
                                
                return;
            }

            // Any alarm, motion, VL, analytic or global trigger icon opens the event status for
            // this window. Both the triggered and the triggering variants are handled the same
            // way.
            if ((iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.alarmTriggered32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.alarmTriggering32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.motionTriggered32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.motionTriggering32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.vlTriggered32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.vlTriggering32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.analyticTriggered32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.analyticTriggering32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.globalTriggering32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.globalTriggered32x32) )
            {
                FenriNia.FenriNia.EventMatrix[][] eventMatrix = m_liveConnectionManager.GetEventMatrix(sdkIndex);
                string siteID = m_liveConnectionManager.GetSiteIDFromSDK(sdkIndex);
                // A window whose site ID is empty or not numeric, for example one with no site,
                // has no event status to show.
                int siteNo;
                if (!int.TryParse(siteID, out siteNo))
                    return;
                // The analytic matrix and the enabled-feature flags stay null when there is no
                // analytics manager, or when it has no site info for this site and camera.
                // UpdateEventStatus then gets nulls for them.
                FenriNia.FenriNia.EventMatrix[][] eventMatrixAnalytic = null;
                bool[] enabledFeature = null;
                if (m_videoAnalyticsManager != null)
                {
                    SiteInfoItem siteInfoItem = m_videoAnalyticsManager.GetSiteInfoItemBySiteID(siteID, camIndex);
                    if (siteInfoItem != null)
                    {
                        enabledFeature = siteInfoItem.mEnabledFeature;
                        eventMatrixAnalytic = m_liveConnectionManager.GetEventMatrixAnalyticBySiteId(siteID, camIndex);
                    }
                }
                string[] cameraName = m_siteTreeViewManager.GetCameraName(siteID);

                // The parsed site number is used only for the alarm sensor name lookup. The other
                // calls take the site ID string.
                m_liveVideoViewManager.SetAlarmSensorName(sdkIndex, m_globalConnectionManager.GetAlarmSensorName(siteNo));
                m_liveVideoViewManager.SetCamName(sdkIndex, cameraName);
                m_liveVideoViewManager.UpdateEventStatus(sdkIndex, eventMatrix, eventMatrixAnalytic, enabledFeature);

                // A site counts as TVT only when it is of type G_GSSC and its serial number passes
                // the TVT check. A G_GSSC site also makes the video quality menu item visible.
                bool isTVTSite = false;
                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                if (siteObj != null)
                {
                    if (siteObj.siteType == SiteType.G_GSSC)
                    {
                        siteVideoQualityToolStripMenuItem.Visible = true;
                        if (GarraRex.Helper.IsTVTSdkSerialNo(siteObj.Serial_Num))
                            isTVTSite = true;
                    }
                }
                // Both flags come from the EventCtrl group right. The first is also forced to
                // false for TVT sites, and the second is the right as is. For example, a TVT site
                // with EventCtrl passes false, true.
                m_liveVideoViewManager.IsAllowClearEvent(sdkIndex, m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.EventCtrl) && !isTVTSite, m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.EventCtrl));
                // The status popup opens only after the alarm names, camera names and event
                // matrices are set, so it shows current data.
                m_liveVideoViewManager.OsdIconMouseMove((SDKContainer.GarraRexOnScreenIcon)iconIndex, sdkIndex);

                return;
            }
            // Any recording-state icon (normal, schedule, sure-record or SD variants) shows the
            // recording info for the window's site.
            if((iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.recOn32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.recOff32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.recOnSc32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.recOffSc32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.sureRecOn32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.sureRecOff32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.sdRecOn32x32) ||
                (iconIndex == (short)SDKContainer.GarraRexOnScreenIcon.sdRecOff32x32) )
            {
                string siteID = m_liveConnectionManager.GetSiteIDFromSDK(sdkIndex);
                GetRecordingInfoDisplay(siteID);
                return;
            }
        }

        /// <summary>
        /// Clears the site's events through the global manager. It then gathers the analytic engine
        /// IDs for the site's channels 0 to 15, keeping only non-negative IDs. When
        /// m_videoAnalyticsManager is null the if skips the whole loop, so an empty array is passed
        /// to the indicator.
        /// </summary>
        private void m_liveVideoViewManager_OnClearEvent(object sender, string siteID)
        {
            m_globalConnectionManager.ClearEvent(siteID);

            ArrayList resetIdxArr = new ArrayList();
            if (m_videoAnalyticsManager != null)
            for (int i = 0; i < 16; i++)
            {
                int engID = m_videoAnalyticsManager.GetEngIDBySiteInfo(siteID, i);
                if (engID >= 0)
                {
                    resetIdxArr.Add(engID);
                }
            }
            // The indicator control takes an object array, so the ArrayList of boxed ints is
            // converted before the call.
            object[] objectIdxArr = resetIdxArr.ToArray();
            globalEventIndicatorCtrl.clearAnalyticEventByIdxArr(objectIdxArr);
        }

        /// <summary>
        /// Sends the clear to the live or event connection manager for the window's SDK index. Any
        /// other unit type is ignored.
        /// </summary>
        private void ClearEvent(UnitTypes unitType, int sdkIndex)
        {
            switch (unitType)
            {
                case UnitTypes.Live:
                    m_liveConnectionManager.ClearEvent(sdkIndex);
                    break;
                case UnitTypes.Event:
                    m_eventConnectionManager.ClearEvent(sdkIndex);
                    break;
            }
        }

        #endregion

        #region PTZControl

        /// <summary>
        /// Works out the final visibility of the analog PTZ icon. GDI display mode forces hiding,
        /// and the method returns early if any of the three connection managers is null. Any
        /// exception is logged and not thrown on.
        /// </summary>
        private void ShowPTZIcon(sureSIGHTWindowType type, int sdkIndex, bool isShow)
        {
            try
            {
                if (m_currentVideoMode == SDKContainer.VideoMode.GDI_Display)
                    isShow = false;

                if ((m_globalConnectionManager == null) || (m_liveConnectionManager == null) || (m_eventConnectionManager == null))
                    return;

                string siteId = "";
                int camIndex = 0;
                // Window types other than live and event leave siteId empty, which skips the
                // update below.
                if (type == sureSIGHTWindowType.Live)
                {
                    m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteId, ref camIndex);

                }
                else if (type == sureSIGHTWindowType.Event)
                {
                    m_eventConnectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteId, ref camIndex);
                }

                bool isPTZCamera = false;
                // Queries with camIndex + 1, one higher than the window's camera index. For
                // example, camera index 0 is asked about as 1.
                m_globalConnectionManager.GetIsPTZCamera(siteId, camIndex + 1, ref isPTZCamera);
                //Set PTZ icon
                if (siteId != "")
                {
                    isShow = (isPTZCamera && HasPtzUserRight(siteId)) ? isShow : false;
                    if (!m_enableShowAnalogPTZIcon)
                        isShow = false;

                    if (type == sureSIGHTWindowType.Live)
                    {
                        m_liveVideoViewManager.SetDisplayPTZIcon(siteId, camIndex, isShow);
                    }
                    else if (type == sureSIGHTWindowType.Event)
                    {
                        m_eventVideoViewManager.SetDisplayPTZIcon(siteId, camIndex, isShow);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Shows the tips dialog once per session, unless the user ticked "don't show again".
        /// isForcedOpen overrides both flags.
        /// </summary>
        private void ShowPTZTips(bool isForcedOpen)
        {
            if((m_isPTZTipAlreadyShown == false && m_isDontShowPTZTipAgain == false) || isForcedOpen)
            {
                // Set before the dialog opens, so a second call during the modal dialog can't open
                // another one.
                m_isPTZTipAlreadyShown = true;

                // The dialog starts with the current "don't show again" value, and the user's
                // choice is read back before the form is disposed.
                using(PTZTipsForm ptzTipsForm = new PTZTipsForm(m_isDontShowPTZTipAgain))
                {
                    ptzTipsForm.ShowDialog(this);
                    m_isDontShowPTZTipAgain = ptzTipsForm.GetIsDontShowAgainChecked();
                }
            }
        }

        #endregion

        #region Video Events

        /// <summary>
        /// Resets a plain centre digital zoom when the window is resized. Windows using rectangle
        /// zoom, or acting as the source of a rectangle zoom, are left alone.
        /// </summary>
        private void m_liveVideoViewManager_OnSizeChangedEvent(object sender, int sdkIndex)
        {
            if (!((VideoViewManager)sender).GetIsEnabledDigitalRectZoom(sdkIndex) && !((VideoViewManager)sender).GetIsDigitalRectZoomSrc(sdkIndex) && ((VideoViewManager)sender).GetIsDigitalZoomed(sdkIndex))
            {
                if (((VideoViewManager)sender).Equals(m_liveVideoViewManager))
                {
                    DigitalZoomRestore(sureSIGHTWindowType.Live, sdkIndex);
                    // The PTZ icon is refreshed for the currently selected window,
                    // m_selectedSDKInfo.selectedSDKIndex, which can differ from the resized window
                    // sdkIndex.
                    ShowPTZIcon(sureSIGHTWindowType.Live, m_selectedSDKInfo.selectedSDKIndex, true);
                }   
                else if (((VideoViewManager)sender).Equals(m_eventVideoViewManager))
                {
                    DigitalZoomRestore(sureSIGHTWindowType.Event, sdkIndex);
                    ShowPTZIcon(sureSIGHTWindowType.Event, m_selectedSDKInfo.selectedSDKIndex, true);
                }
                   
            }
        }

        #endregion

        #region UserRightEvents

        /// <summary>
        /// Applies the logged-in user's rights to menus, buttons and the playback manager, but only
        /// while a login rights request is pending. Admin group users finish login at once. Other
        /// users need a second request for switch monitoring rights.
        /// </summary>
        private void m_ic_OnUserRightEvent(object sender, int[] rights)
        {
            if (!m_isRequestingUserRightForLogin)
                return;

            AsyncLogWriter.logMessage(this, "Got user right");
            m_databaseUserControlRights.SetUserRights(rights);

            // These site, account, search, export and import items all follow admin group
            // membership.
            systemSiteManagementToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            editSitetoolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            toolStripMenuItemSiteProperties.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            deleteSitetoolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            toolStripButtonSearch.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            systemAccountManagmenetToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            siteManagementInTreeBtn.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            btnAddSite.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            exportToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            importToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            databaseExportToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            databaseImportToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAdminGroupUser();
            // Full database backup is enabled for every user who reaches this point.
            fullDatabaseBackupToolStripMenuItem.Enabled = true;
            systemLogToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowPlaybackAndLog();
            eventSuspensionTimeReportToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowPlaybackAndLog();
            m_saveVideoViewBtn.Visible = m_databaseUserControlRights.IsAllowVideoView();

            // The audio and switch panel visibility decides the admin-right flag passed to their
            // expandable panels, so the two always agree.
            audioCtrl.Visible = m_databaseUserControlRights.IsAllowAudio();
            toolStripMenuItemAudio.Enabled = m_databaseUserControlRights.IsAllowAudio();
            switchCtrl.Visible = m_databaseUserControlRights.IsAllowSwitch();
            liveAudioExpandablePanelCtrl.SetHasAdminRight(audioCtrl.Visible);
            liveSwitchExpandablePanelCtrl.SetHasAdminRight(switchCtrl.Visible);

            // These four items are always disabled here, whatever the rights.
            eventServerLogToolStripMenuItem.Enabled = false;
            siteSearchDataToolStripMenuItem.Enabled = false;
            sitePlaybackToolStripMenuItem.Enabled = false;
            siteBackupToolStripMenuItem.Enabled = false;

            // The playback view button is disabled only when the user has neither the
            // playback-and-log right nor the backup right. Either one is enough to enable it.
            if (!m_databaseUserControlRights.IsAllowPlaybackAndLog() && !m_databaseUserControlRights.IsAllowBackup())
            {
                playbackViewToolStripButton.Enabled = false;
                playbackViewToolStripButton.ToolTipText = "System administrator right is needed. You can switch to admin account to use this function.";
            }
            else
            {
                playbackViewToolStripButton.Enabled = true;
                playbackViewToolStripButton.ToolTipText = LangTranslator.Translate("Playback view: You can playback video and backup video here.");
            }

            m_playbackViewManager.SetIsAllowLoginUserToPlayback(m_databaseUserControlRights.IsAllowPlaybackAndLog());
            m_playbackViewManager.SetIsAllowLoginUserToBackup(m_databaseUserControlRights.IsAllowBackup());
            m_playbackViewManager.SetIsAllowLoginUserToAudio(m_databaseUserControlRights.IsAllowAudio());

            systemSettingsToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowSettings();
            settingsSiteEventToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowSettings();
            recordingNXRListToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowSettings();
            m_sureRecSetting.Enabled = m_databaseUserControlRights.IsAllowSettings();

            livePlaybackToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowPlaybackAndLog();
            liveBackupToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowBackup();
            eventPlaybackToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowPlaybackAndLog();
            eventBackupToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowBackup();
            siteTreeViewSiteSettingsMenuToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowSettings();
            liveSiteSettingMenuToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowSettings();
            liveSpotSiteSettingMenuToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowSettings();
            eventSiteSettingMenuToolStripMenuItem.Visible = m_databaseUserControlRights.IsAllowSettings();

            // The site map editor needs both the site map license flag and admin rights. The
            // viewer needs only the license flag. Site check needs its license and the scheduled
            // setting.
            siteMapToolStripMenuItem.Enabled = m_isSiteMapEnabled && m_databaseUserControlRights.IsAdminGroupUser();
            siteMapViewerToolStripMenuItem.Enabled = m_isSiteMapEnabled;
            siteCheckDoNowToolStripMenuItem.Enabled = m_isSiteCheckLicenseEnabled && m_scheduledSiteCheckSettings.enabled;

            m_siteTreeViewManager.SetIsAdminGroupUser(m_databaseUserControlRights.IsAdminGroupUser());
            siteMatrixControlToolStripMenuItem.Visible = false;
            siteMatrixToolStripButton.Visible = false;
            sureRECStatusMonitorToolStripMenuItem.Enabled = m_databaseUserControlRights.IsAllowPlaybackAndLog();

            // Cleared before branching, so a later rights event not tied to a login request
            // returns at the top.
            m_isRequestingUserRightForLogin = false;

            if (m_databaseUserControlRights.IsAdminGroupUser())
            {
                ChangeGUIToLogined(true);
                return;
            }

            // For non-admin users, login goes on with the switch monitoring rights request, which
            // sends the group ID to the stored delegate. The flag is set first so the reply is
            // recognised.
            m_isRequestingUserSwitchRightForLogin = true;
            m_ic.GetUserGroupIndividualSwitchMonitoringRight(m_getUserGroupIndividualSwitchMonitoringRightDel, m_databaseUserControlRights.GetGroupID());
        }

        private void OnEventStatusPopUpSettingEvent(bool enabled)
        {
        }

        #endregion

        #region SwitchControlMethods
        
        /// <summary>
        /// A switch click only writes the user log. The switch itself is driven from the
        /// status-changed handler.
        /// </summary>
        private void switchCtrl_OnSwitchClickEvent(object sender, string siteID, int index, bool isChecked)
        {
            SaveSwitchCtrlUserLog(siteID, index, isChecked);
        }

        /// <summary>
        /// Builds the log text as "siteName,N(switchName)", where N is the index plus one. An empty
        /// or missing name becomes the translated "Switch N". For example, index 2 with no name
        /// gives "Site,3(Switch 3)". Any exception, such as a non-numeric site ID, is swallowed,
        /// and then nothing is logged.
        /// </summary>
        private void SaveSwitchCtrlUserLog(string siteID, int index, bool isChecked)
        {
            try
            {
                string[] switchNamesArr = m_globalConnectionManager.GetSwitchName(Convert.ToInt32(siteID));
                string switchName = string.Empty;
                string siteName = m_siteTreeViewManager.GetSiteName(siteID);
                // Only indexes inside the name array are read, so a short array falls through to
                // the default name.
                if (switchNamesArr.Length > Convert.ToInt32(index))
                {
                    switchName = switchNamesArr[Convert.ToInt32(index)];
                }
                if (switchName == string.Empty)
                {
                    switchName = LangTranslationLib.LangTranslator.Translate("Switch") + " " + (index + 1);
                }

                if (isChecked)
                {
                    m_ic.LogUserOperation(UserOperation.SwitchSetToOn, siteName + "," + (index + 1) + "(" + switchName + ")", siteID.ToString());
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.SwitchSetToOff, siteName + "," + (index + 1) + "(" + switchName + ")", siteID.ToString());
                }
            }
            catch { }
        }

        private void switchCtrl_OnSwitchStatusChanged(object sender, string siteID, int index, bool isChecked)
        {
            // The panel index is zero-based; the global manager is given index + 1.
            m_globalConnectionManager.SwitchClickEvent(siteID, index + 1, isChecked);
        }

        /// <summary>
        /// Marks the site as selected and asks for its switch status. Switch names are loaded only
        /// for a non-empty site ID, because the name lookup converts the ID to an integer.
        /// </summary>
        private void switchCtrl_OnSiteIsSelectedEvent(object sender, string siteID)
        {
            m_connectionStatusManager.SetSelectedSite(siteID, true);
            m_globalConnectionManager.GetSwitchStatus(siteID);
            if (siteID != "")
            {
                switchCtrl.SetSwitchName(m_globalConnectionManager.GetSwitchName(Convert.ToInt32(siteID)));
            }
        }
        
        #endregion

        #region AudioControlMethods

        private void m_globalConnectionManager_OnPAWavFinishedEvent(object sender, GlobalConnectionManager.UnitTypes uType, string siteID, int sdkIndex)
        {
            // When the global manager reports that a pre-recorded PA file has finished, the
            // panel's playback controls are reset.
            audioCtrl.StopPreRecordedAudioGUI();
        }

        private void audioCtrl_OnARChannelChangedEvent(object sender, string siteID, int channelIndex)
        {
            // Switches the reception channel for the site, then redraws the site map so its audio
            // markers match.
            m_audioControlManager.SetAudioReceptionChannel(siteID, channelIndex);
            m_siteMapViewerForm.RefreshSiteMapPictureBox();
        }

        #endregion

        #region GlobalEventIndicatorMethods

        /// <summary>
        /// Copies the nine alert switches from the settings form into the indicator control, then
        /// logs whether the global alert is now on or off and saves the settings.
        /// </summary>
        private void m_globalEventIndicatorSettingfrm_OnEventIndicatorSettingChangedEvent(object sender)
        {
            globalEventIndicatorCtrl.SetEnableGlobalAlert(m_globalEventIndicatorSettingfrm.EnableGlobalAlert);
            globalEventIndicatorCtrl.SetEnableCPUAlert(m_globalEventIndicatorSettingfrm.EnableCPUAlert);
            globalEventIndicatorCtrl.SetEnableMemAlert(m_globalEventIndicatorSettingfrm.EnableMemAlert);
            globalEventIndicatorCtrl.SetEnableSMLostAlert(m_globalEventIndicatorSettingfrm.EnableSMLostAlert);
            globalEventIndicatorCtrl.SetEnableSMEventAlert(m_globalEventIndicatorSettingfrm.EnableSMEventAlert);
            globalEventIndicatorCtrl.SetEnableSiteEventAlert(m_globalEventIndicatorSettingfrm.EnabledSiteEvents);
            globalEventIndicatorCtrl.SetEnableSREventAlert(m_globalEventIndicatorSettingfrm.EnableSREventAlert);
            globalEventIndicatorCtrl.SetEnableSCEventAlert(m_globalEventIndicatorSettingfrm.EnableSCEventAlert);
            globalEventIndicatorCtrl.SetEnableVideoAnalyticAlert(m_globalEventIndicatorSettingfrm.EnableVAEventAlert);

            if (m_globalEventIndicatorSettingfrm.EnableGlobalAlert)
            {
                m_ic.LogUserOperation(UserOperation.EnableEventAlert);
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.DisableEventAlert);
            }

            SaveSettings();
        }

        #endregion

        #region DebugGUIEvents
        private void m_aboutfrm_OnShowDebugEvent(object sender)
        {
            ShowDebugTools();
        }

        /// <summary>
        /// Asks for the debug password in a modal dialog, with top-most windows turned off so the
        /// dialog stays visible. They are turned back on whatever the result.
        /// </summary>
        private void ShowDebugTools()
        {
            using (SS.AskDebugPasswordForm auxPasswordForm = new SS.AskDebugPasswordForm())
            {
                DisableAllTopMost();
                if (auxPasswordForm.ShowDialog(this) == DialogResult.OK)
                {
                    // When the password is accepted, the log form and the support tool become
                    // visible, and debug info is turned on for the live, event and dialback
                    // connection managers. Cancelling turns debug info off on all three.
                    m_asyncLogWriterForm.Visible = true;
                    // The support tool is created and its handlers wired only once, so opening the
                    // debug tools again reuses it without adding duplicate handlers.
                    if (m_supportToolForm == null)
                    {
                        m_supportToolForm = new SupportToolForm(m_ic);
                        m_supportToolForm.OnShowBroadcastMsgFormEvent += new SupportToolForm.ShowBroadcastMsgFormEvent(m_supportToolForm_OnShowBroadcastMsgFormEvent);
                        m_supportToolForm.OnUpdateNXREvent += new SupportToolForm.UpdateNXREvent(m_supportToolForm_OnUpdateNXREvent);
                        m_supportToolForm.OnUpdateNXRStatusEvent += new SupportToolForm.UpdateNXRStatusEvent(m_supportToolForm_OnUpdateNXRStatusEvent);
                        m_supportToolForm.OnSiteCheckInfoEvent += new SupportToolForm.SiteCheckInfoEvent(m_supportToolForm_OnSiteCheckInfoEvent);
                        m_supportToolForm.OnStartTestVideoSettings += new SupportToolForm.StartTestVideoSettings(m_supportToolForm_OnStartTestVideoSettings);
                        m_supportToolForm.OnShowPlaybackExtraInfoEvent += new SupportToolForm.ShowPlaybackExtraInfoEvent(m_supportToolForm_OnShowPlaybackExtraInfoEvent);
                        m_supportToolForm.OnShowPeopleCountingEvent += new SupportToolForm.ShowPeopleCountingEvent(m_supportToolForm_OnShowPeopleCountingEvent);
                        m_supportToolForm.OnTestSureRECSettings += new SupportToolForm.TestSureRECSettings(m_supportToolForm_OnTestSureRECSettings);
                        m_supportToolForm.OnAutoClearEvent += new SupportToolForm.AutoClearEvent(m_supportToolForm_OnAutoClearEvent);
                    }
                    m_supportToolForm.Visible = true;

                    m_liveConnectionManager.IsShowDebugInfo = true;
                    m_eventConnectionManager.IsShowDebugInfo = true;
                    m_dialbackConnectionManager.IsShowDebugInfo = true;
                }
                else
                {
                    m_liveConnectionManager.IsShowDebugInfo = false;
                    m_eventConnectionManager.IsShowDebugInfo = false;
                    m_dialbackConnectionManager.IsShowDebugInfo = false;
                }
                EnableAllTopMost();
            }
        }

       /// <summary>
       /// Creates the auto-clear timer on the first request, with a 10000 ms (10 second) interval
       /// and the Tick handler wired once. Later requests only restart the same timer. It also sets
       /// the flag that skips the clear-event confirmation.
       /// </summary>
       private void m_supportToolForm_OnAutoClearEvent()
        {
            if(m_autoClearEventTimer == null)
            {
                m_autoClearEventTimer = new System.Windows.Forms.Timer();
                m_autoClearEventTimer.Interval = 10000;
                m_autoClearEventTimer.Tick +=new System.EventHandler(m_autoClearEventTimer_Tick);
            }
            m_isSkipClearEventConfirm = true;
            m_autoClearEventTimer.Start();
        }

        private void m_autoClearEventTimer_Tick(object sender, EventArgs e)
        {
            // Each tick clears every event in the global indicator, so events are cleared again
            // every 10 seconds while the timer runs.
            globalEventIndicatorCtrl.ClearAllEvent();
        }

        private void m_supportToolForm_OnTestSureRECSettings()
        {
        }

        private void m_supportToolForm_OnShowPeopleCountingEvent(object sender)
        {
            m_videoAnalyticsManager.ShowPeopleCountingViewer();
            
        }

        private void m_supportToolForm_OnShowPlaybackExtraInfoEvent(object sender)
        {
            m_playbackViewManager.SetShowPlaybackExtraInfo();
        }

        /// <summary>
        /// Runs the chosen test video setting case on the connection manager of the selected
        /// window, always with index 0. Nothing happens if no connection manager is found, and
        /// errors are logged.
        /// </summary>
        private void m_supportToolForm_OnStartTestVideoSettings(int value)
        {
            try
            {
                int index = 0;
                VideoViewManager videoViewManager = null;
                ConnectionManager connectionManager = null;
                GetManagerBySelectedSDKInfo(out videoViewManager, out connectionManager);
                if (connectionManager != null)
                {
                    AsyncLogWriter.logMessage(this, "Test video settings case: " + value);
                    connectionManager.StartTestVideoSetting(index, value);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void m_supportToolForm_OnSiteCheckInfoEvent(object sender)
        {
            if (m_siteCheckManager != null)
            {
                m_siteCheckManager.ShowInfo();
            }
        }

        #endregion

        #region GlobalEventIndicatorCtrl

        /// <summary>
        /// Loads the current alert settings into the settings form, shows it modally, and then
        /// applies only the values that changed. A duration or delay of -1 means that timer is
        /// turned off. Otherwise seconds become milliseconds; for example, 30 becomes an interval
        /// of 30000.
        /// </summary>
        private void globalEventIndicatorCtrl_OnConfigurationShowEvent(object sender)
        {
            DisableAllTopMost();
            m_globalEventIndicatorSettingfrm.EnableGlobalAlert = globalEventIndicatorCtrl.GetEnableGlobalAlert();
            m_globalEventIndicatorSettingfrm.EnableCPUAlert = globalEventIndicatorCtrl.GetEnableCPUAlert();
            m_globalEventIndicatorSettingfrm.EnableMemAlert = globalEventIndicatorCtrl.GetEnableMemAlert();
            m_globalEventIndicatorSettingfrm.EnabledSiteEvents = globalEventIndicatorCtrl.GetEnableSiteEventAlert();
            m_globalEventIndicatorSettingfrm.EnableSREventAlert = globalEventIndicatorCtrl.GetEnableSREventAlert();
            m_globalEventIndicatorSettingfrm.SetAlertDuration(m_alertStartInSecond);
            m_globalEventIndicatorSettingfrm.SetAlertDelay(m_alertStopInSecond);
            m_globalEventIndicatorSettingfrm.SetAlertShowSureRecMonitor(m_alertShowSureRecMonitorWhenEventTrigger);
            m_globalEventIndicatorSettingfrm.ShowDialog(this);

            int newAlertStartSecond = m_globalEventIndicatorSettingfrm.GetAlertDuration();
            if (m_alertStartInSecond != newAlertStartSecond)
            {
                m_alertStartInSecond = newAlertStartSecond;
                if (m_alertStartInSecond != -1)
                {
                    m_alertStartTimer.Interval = m_alertStartInSecond * 1000;
                    // Stopping and starting again makes the new interval count from zero, not from
                    // the time already passed.
                    if (m_alertStartTimer.Enabled)
                    {
                        m_alertStartTimer.Stop();
                        m_alertStartTimer.Start();
                    }
                    else
                    {
                        if(!m_alertStopTimer.Enabled)   //Alarm is not playing
                        {
                            m_alertStartTimer.Stop();   //Reset currently countdowning timer
                            m_alertStartTimer.Start();
                        }
                    }
                }
                else
                {
                    // Turning the start delay off stops a running countdown and stops the global
                    // event alarm sound.
                    if (m_alertStartTimer.Enabled)
                    {
                        m_alertStartTimer.Stop();
                        m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
                    }
                }
            }

            int newAlertStopSecond = m_globalEventIndicatorSettingfrm.GetAlertDelay();
            if (m_alertStopInSecond != newAlertStopSecond)
            {
                m_alertStopInSecond = newAlertStopSecond;
                if (m_alertStopInSecond != -1)
                {
                    m_alertStopTimer.Interval = m_alertStopInSecond * 1000;
                    if (m_alertStopTimer.Enabled)
                    {
                        m_alertStopTimer.Stop();
                        m_alertStopTimer.Start();
                    }
                    else
                    {
                        m_alertStartTimer.Stop();   //Reset currently countdowning timer
                        m_alertStartTimer.Start();
                    }
                }
                else
                {
                    if (m_alertStopTimer.Enabled)
                    {
                        m_alertStopTimer.Stop();
                        m_alarmSoundController.PlayAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
                    }
                }
            }

            // This value is copied back unconditionally, unlike the two timers, because nothing
            // else depends on its change.
            m_alertShowSureRecMonitorWhenEventTrigger = m_globalEventIndicatorSettingfrm.GetAlertShowSureRecMonitor();
          
            //Write ini
            SaveIniSettings();
            
            // The indicator reloads after the ini settings are written, and top-most windows come
            // back only after the dialog and all updates are done.
            globalEventIndicatorCtrl.Reload();
            EnableAllTopMost();
        }
        #endregion

        #region AudioControlMethods

        /// <summary>
        /// Sites with more than one PA channel take the channel's PA settings. Other sites start or
        /// stop PA through SetPAStart. The site map is redrawn in both cases.
        /// </summary>
        private void audioCtrl_OnPAEnabledEvent(object sender, string siteID, bool enable, int channelIndex)
        {
            if (m_audioControlManager.GetIsSupportMultiPA(siteID))
            {
                m_audioControlManager.SetPASettings(siteID, channelIndex);
            }
            else
                SetPAStart(siteID, enable, channelIndex);
            m_siteMapViewerForm.RefreshSiteMapPictureBox();
        }

        private void SetPAStart(string siteID, bool enable, int channelIndex)
        {
            // Audio reception is turned off while PA runs and back on when it stops, which is why
            // the flag passed is !enable.
            m_audioControlManager.SetAudioReceptionStart(siteID, !enable);
            m_audioControlManager.SetPAStart(siteID, enable, (short)channelIndex);

            // After the PA change, the panel's stored channel, mute state and volume for the site
            // are applied again to reception.
            AudioCtrl.AudioCtrlEx.SiteAudioSettings siteAudioSettings = audioCtrl.GetSiteAudioSettings(siteID);
            m_audioControlManager.SetAudioReceptionChannel(siteID, siteAudioSettings.selectedAudioChannelIndex);
            m_audioControlManager.SetAudioReceptionMuted(siteID, siteAudioSettings.isAudioReceptionMuted);
            m_audioControlManager.SetAudioReceptionVol(siteID, siteAudioSettings.audioReceptionVol);

            if (enable)
            {
                m_ic.LogUserOperation(UserOperation.StartPA);
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.StopPA);
            }

            // The site map's PA marker is updated only when the viewer form exists.
            if (m_siteMapViewerForm != null)
            {
                m_siteMapViewerForm.SetPAOn(siteID, enable);
            }
        }

        private void audioCtrl_OnARVolChangedEvent(object sender, string siteID, int value)
        {
            m_audioControlManager.SetAudioReceptionVol(siteID, value);
        }

        #region Recorded PA audio file operations
        /// <summary>
        /// Stores the file in the given slot of the parallel name and path arrays, saves the
        /// settings, and then hands both arrays back to the panel so it shows what was saved.
        /// </summary>
        private void audioCtrl_OnAddWavFileEvent(object sender, int index, string fileName, string filePath)
        {
            m_preRecordedAudioFileName[index] = fileName;
            m_preRecordedAudioFilePath[index] = filePath;
            SaveSettings();
            audioCtrl.UpdatePreRecordedAudioPath(m_preRecordedAudioFileName, m_preRecordedAudioFilePath);
        }

        private void audioCtrl_OnRemoveWavFileEvent(object sender, int index)
        {
            // Removing blanks the slot instead of shrinking the arrays, so every other file keeps
            // its index.
            m_preRecordedAudioFileName[index] = "";
            m_preRecordedAudioFilePath[index] = "";
            SaveSettings();
            audioCtrl.UpdatePreRecordedAudioPath(m_preRecordedAudioFileName, m_preRecordedAudioFilePath);
        }
        
        private void audioCtrl_OnPAVolChangedEvent(object sender, string siteID, int value)
        {
        }
        #endregion

        #endregion

        #region AddVideoViewEvents
        
        /// <summary>
        /// Saves the current live layout as a group view under the chosen tree node. First each
        /// panel of m_tempVideoView is filled with its site ID and camera index.
        /// </summary>
        private void m_addCurrentVideoViewForm_OnAddVideoViewEvent(object sender, string nodeTag, string viewName)
        {
            VideoView currentVideoView = m_liveConnectionManager.SetVideoViewSiteIDAndCamIndexBasedOnSDK(m_tempVideoView);
            
            bool allowAddVideoView = false;
            // The view is kept only if at least one panel has a non-empty site ID that the site
            // tree knows. Otherwise an auto-hiding warning is shown and nothing is added.
            for(int i=0; i<currentVideoView.Count; i++)
            {
                SiteObj videoViewSiteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(currentVideoView.VideoPanels[i].SiteID);
                if ((currentVideoView.VideoPanels[i].SiteID != "") && (videoViewSiteObj != null))  //check whether this video view contain any site
                {
                    allowAddVideoView = true;
                    break;
                }
            }
            if (allowAddVideoView == true)
            {
                currentVideoView.Name = viewName;
                string videoViewId = m_siteTreeViewManager.GetVideoViewID(nodeTag);
                // The shared m_roiManager is attached to the view before it is added to the tree.
                currentVideoView.RoiManager = m_roiManager;
                m_siteTreeViewManager.AddVideoView(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews, videoViewId, currentVideoView);
            }
            else     //No sites in the video view
            {
                AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Warning"), LangTranslator.Translate(Global.SSS_NO_SITES_ON_THAT_VIDEO_VIEW), 5, false);
                autoHideMessageBox.Show();
            }
        }

        #endregion

    }
    
}
