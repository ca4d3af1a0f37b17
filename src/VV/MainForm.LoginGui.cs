/*
 * Handles events in the main window after login and while it runs. A one-shot timer refreshes
 * event icons on live video panels. Mouse clicks on event video start digital zoom or PTZ moves.
 * Received system settings become a site-check schedule, and during login the chain continues by
 * requesting user rights. Dialback requests are matched against the site tree by serial number.
 * ChangeGUIToLogined switches the window between logged-in and logged-out states. Some state is
 * shared: m_siteCheckManager is created on first use, m_isRequestingSystemSettingsForLogin picks
 * which way the settings handler goes, and the login code and a 5-second timer both use the index
 * and copy of the last-viewed video view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net.Mail;
using System.Windows.Forms;

using GarraRex.Objects;

using AudioCtrl;
using SiteManagementCtrl;
using CommonClass;
using PlaybackCtrl;
using PlaybackCtrl2;
using static VV.ConnectionManager;
using PopUpPanelCtrlEx;
using EventStatusCtrl;
using ProjectGlobal;

using LangTranslationLib;
using MelveTix;

using ExpandablePanel;

using System.Diagnostics;

using SS;


using WelroNo;


using Process = System.Diagnostics.Process;
using LangTranslator = LangTranslationLib.LangTranslator;

namespace VV
{
    public partial class MainForm
    {
        #region Hide/Show Main GUI

        /// <summary>
        /// Collects the distinct sites shown in the current live view, then gives each one its own
        /// event matrix together with the full analytic matrix, so the view manager can redraw that
        /// site's event icons.
        /// </summary>
        private void m_delayUpdateDisplayIconTimer_Tick(object sender, EventArgs e)
        {
            // Stopping at the top makes the timer a one-shot delay: each Start gives exactly one
            // refresh, however long it ran.
            m_delayUpdateDisplayIconTimer.Stop();

            VideoViewXml.VideoView videoView = m_liveVideoViewManager.GetCurrentVideoView();
            // Empty site IDs are skipped and duplicates collapse, e.g. panels showing sites A, A,
            // "" and B give the list [A, B], so each site is refreshed once.
            List<string> siteIDList = new List<string>();

            for (int i = 0; i < videoView.Count; i++ )
            {
                if (videoView.VideoPanels[i].SiteID != "" && !siteIDList.Contains(videoView.VideoPanels[i].SiteID))
                {
                    siteIDList.Add(videoView.VideoPanels[i].SiteID);
                }
            }

            // The full analytic matrix is fetched once, outside the loop, and shared by every site
            // in the list.
            FenriNia.FenriNia.EventMatrix[][][] fullEventMatrix = m_liveConnectionManager.GetFullEventMatrixAnalytic();

            for (int i = 0; i < siteIDList.Count; i++)
            {
                FenriNia.FenriNia.EventMatrix[][] eventMatrix = m_globalConnectionManager.GetEventMatrix(siteIDList[i]);
                // A site with no event matrix from the global connection manager keeps its current
                // icons.
                if (eventMatrix != null)
                {
                    m_liveVideoViewManager.SetDisplayEventIcon(eventMatrix, fullEventMatrix, siteIDList[i]);
                }
            }
        }

        /// <summary>
        /// Shared by the video view managers, which is why the sender is cast. Digital zoom can
        /// start for any sender. PTZ moves, drag marking and site-matrix notices run only for the
        /// event view manager. The PTZ form is then created and given aux names for the clicked
        /// site's type in every case.
        /// </summary>
        private void m_eventVideoViewManager_OnMouseLeftClickEvent(object sender, short x, short y, int sdkIndex, string siteID, int camIndex, bool isPTZControl)
        {
            // Digital zoom starts only when digital PTZ is enabled on that panel and its current
            // zoom level is 0. The conversion and zoom below always go through the event
            // connection manager and event window type.
            if(((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex) && ((VideoViewManager)sender).GetDPTZLevel(sdkIndex) == 0)
            {
                double panDegree = 0;
                double tiltDegree = 0;
                double zoomDegree = 0;
                double rotation = 0;
                // The four ref values start at 0 and are filled by converting the clicked pixel
                // into pan, tilt, zoom and rotation for that SDK.
                m_eventConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref panDegree, ref tiltDegree, ref zoomDegree, ref rotation);
                DigitalZoomNext(sureSIGHTWindowType.Event, sdkIndex, zoomDegree, rotation, panDegree, tiltDegree, true, true);

            }
            if (((VideoViewManager)sender) == m_eventVideoViewManager)
            {
                // A physical PTZ move is sent only when the click was flagged as PTZ control and
                // the PTZ panel form is not visible.
                if(isPTZControl && !m_ptzPanelfrm.Visible)
                {
                    // Top and Down use the tilt speed. Left, Right and all four diagonals use the
                    // pan speed. ZoomIn and ZoomOut call the zoom method instead, with true and
                    // false as the first flag. Any other cursor type sends nothing.
                    switch (m_currentLivePTZCursorType)
                    {
                        case SDKContainer.PTZCursorType.Top:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZTiltSpeed);
                            break;
                        case SDKContainer.PTZCursorType.Down:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZTiltSpeed);
                            break;
                        case SDKContainer.PTZCursorType.Left:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                            break;
                        case SDKContainer.PTZCursorType.Right:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                            break;
                        case SDKContainer.PTZCursorType.LeftUp:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                            break;
                        case SDKContainer.PTZCursorType.LeftDown:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                            break;
                        case SDKContainer.PTZCursorType.RightUp:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                            break;
                        case SDKContainer.PTZCursorType.RightDown:
                            m_eventConnectionManager.SetPTZToADirection(sdkIndex, camIndex, m_currentLivePTZCursorType, m_currentLivePTZPanSpeed);
                            break;
                        case SDKContainer.PTZCursorType.ZoomIn:
                            m_eventConnectionManager.SetPTZToZoomInOrOut(sdkIndex, camIndex, true, true);
                            break;
                        case SDKContainer.PTZCursorType.ZoomOut:
                            m_eventConnectionManager.SetPTZToZoomInOrOut(sdkIndex, camIndex, false, true);
                            break;
                        default:
                            break;
                    }
                }

                // Marks the clicked event panel as both dragged and selected, so later drag and
                // selection code sees the Event type and this SDK index.
                m_draggedSDKInfo.isDraggingSDK = true;
                m_draggedSDKInfo.draggedSDKType = SDKType.Event;
                m_draggedSDKInfo.draggedSDKIndex = sdkIndex;
                m_selectedSDKInfo.selectedSDKType = SDKType.Event;
                m_selectedSDKInfo.selectedSDKIndex = sdkIndex;

                VideoViewXml.VideoView videoView = m_eventVideoViewManager.GetCurrentVideoView();
                // Every panel in the event view whose SDK index matches the clicked one is
                // reported to the site matrix form as being dragged.
                for (int i = 0; i < videoView.Count; i++ )
                {
                    if (videoView.VideoPanels[i].SDKIndex == sdkIndex)
                    {
                        NoticeSiteMatrixFormSdkIsDragging(videoView.VideoPanels[i]);
                    }
                }
            }

            // Runs for every sender, after any zoom or PTZ step above.
            CreatePTZControl();
            
            // The aux button names on the PTZ form depend on the type of the site that was
            // clicked.
            SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
            SetAuxNameForPTZForm(m_ptzPanelfrm, siteType);
        }

        /// <summary>
        /// When the mouse leaves an OSD icon, the cursor of that panel goes back to the default
        /// arrow.
        /// </summary>
        private void m_liveVideoViewManager_OnOsdIconMouseLeaveEvent(object sender, int sdkIndex)
        {
            ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Default);
        }

        /// <summary>
        /// The login flag is cleared before settings are requested. The settings handler then takes
        /// its non-login branch and refreshes the license GUI, instead of requesting user rights.
        /// </summary>
        private void m_ic_OnUpdateSysStatusEvent(object sender)
        {
            m_isRequestingSystemSettingsForLogin = false;
            m_ic.GetSystemSettings();
        }

        /// <summary>
        /// An error shows only when a site-check manager exists and refuses the manual run. With no
        /// manager, the call does nothing.
        /// </summary>
        public void DoSiteCheckManually()
        {
            if(m_siteCheckManager != null && !m_siteCheckManager.DoSiteCheckManually())
            {
                MessageBox.Show(LangTranslator.Translate("Cannot do siteCHECK manually, it may be doing a siteCHECK"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the site-check schedule and check options from the received settings and hands
        /// them to the manager, which is created on the first call. During login it then moves on
        /// to requesting user rights.
        /// </summary>
        void m_ic_OnSystemSettingsReceivedEvent(object sender, GarraRex.Objects.SystemSettings[] settings)
        {
            if(m_siteCheckManager == null)
            {
                m_siteCheckManager = new SiteCheckManager(m_ic, m_slinkManager);
            }

            // Every check starts enabled. A matching setting turns one off when its value is
            // anything other than "1".
            SiteCheckManager.CheckingOptions checkingOption;

            checkingOption.EnableDisarmChecking = true;
            checkingOption.EnableNotEnoughDialBackEntryChecking = true;
            checkingOption.EnableNotEnoughDialBackRetryCountChecking = true;
            checkingOption.EnableNotMatchedDialBackEntryChecking = true;
            checkingOption.EnableNotRecordingChecking = true;
            checkingOption.EnableArmDisarmStatusChecking = true;
            checkingOption.EnableRecordingStatusChecking = true;
            
            // Defaults apply when no matching setting arrives: scheduling disabled, start time
            // now, interval 2.
            m_scheduledSiteCheckSettings.enabled = false;
            m_scheduledSiteCheckSettings.startTime = System.DateTime.Now;
            m_scheduledSiteCheckSettings.timeInterval = 2;
            // The interval branch reads the start hour, and entries are handled in array order. A
            // begin-time entry therefore shapes the schedule only if it comes before the interval
            // entry; otherwise slots start at hour 0.
            int startTimeHr = 0; 
            if (settings != null)
            {
                for (int i = 0; i < settings.Length; i++)
                {
                    // Only entries in the site-check category are read; all others are ignored.
                    if (settings[i].category == Global.CCC_SITE_CHECK)
                    {
                        if (settings[i].type == Global.CCC_SITE_CHECK_ENABLED)
                        {
                            // Only the exact string "1" enables scheduled checks; any other value
                            // disables them. The report form, if open, is updated to match.
                            m_scheduledSiteCheckSettings.enabled = settings[i].value == "1" ? true : false;

                            if(m_siteCheckReportForm != null)
                            {
                                m_siteCheckReportForm.SetDoSiteCheckEnable(m_scheduledSiteCheckSettings.enabled);
                            }
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_BEGIN)
                        {
                            // A value of "0" keeps the default start time. Otherwise the first two
                            // characters are parsed as the hour, e.g. a value starting "06" gives
                            // hour 6, and the rest is ignored.
                            if (settings[i].value != "0")
                            {
                                string startTimeStr = settings[i].value;
                                // Only the hour of this DateTime matters; the date part is a fixed
                                // reference day.
                                m_scheduledSiteCheckSettings.startTime = new DateTime(2008, 1, 1, Convert.ToInt32(startTimeStr.Substring(0, 2)), 0, 0);
                                startTimeHr = Convert.ToInt32(startTimeStr.Substring(0, 2));
                            }
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_TIME_INTERVAL)
                        {
                            string strTimeInterval = settings[i].value;
                            // The stored database value is converted into minutes before any slots
                            // are computed.
                            m_scheduledSiteCheckSettings.timeInterval = SiteCheckManager.ConvertDatabaseValueToMinUnit(int.Parse(strTimeInterval));

                            // A day has 1440 minutes, so an interval of 120 gives 12 slots. An
                            // interval that does not divide 1440 loses the remainder through
                            // integer division, e.g. 90 gives 16 slots.
                            int numOfSchedule = 1440 / m_scheduledSiteCheckSettings.timeInterval; // number of schedule in 1 day
                            m_scheduledSiteCheckSettings.schedule = new DateTime[numOfSchedule];

                            // Slots start on the hour at startTimeHr and step by the interval.
                            // With hour 6 and interval 120, the slots run 06:00, 08:00 and on up
                            // to 04:00 of the next day, which is the 12th slot.
                            DateTime tmpDateTime = new DateTime(2008, 1, 1, startTimeHr, 0, 0);
                            for (int j = 0; j < numOfSchedule; j++)
                            {
                                m_scheduledSiteCheckSettings.schedule[j] = tmpDateTime.AddMinutes(j * m_scheduledSiteCheckSettings.timeInterval);
                            }
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_RRECORDING_NOT_ENABLED)
                        {
                            checkingOption.EnableNotRecordingChecking = settings[i].value == "1" ? true : false;
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_DISARMED)
                        {
                            checkingOption.EnableDisarmChecking = settings[i].value == "1" ? true : false;
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_LESS_DIAL_BACK_ENTRY)
                        {
                            checkingOption.EnableNotEnoughDialBackEntryChecking = settings[i].value == "1" ? true : false;
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT)
                        {
                            checkingOption.EnableNotEnoughDialBackRetryCountChecking = settings[i].value == "1" ? true : false;
                        }
                        else if (settings[i].type == Global.CCC_SITE_CHECK_DIAL_BACK_ENTRY_NOT_MATCH)
                        {
                            checkingOption.EnableNotMatchedDialBackEntryChecking = settings[i].value == "1" ? true : false;
                        }
                        else if(settings[i].type == Global.CCC_SITE_CHECK_WARNING_EVENT)
                        {
                            // The warning-event flag lives in a form field, not in the checking
                            // options, and is passed to the site map viewer below.
                            m_siteCheckWrnEvent = settings[i].value == "1" ? true : false;
                        }
                        else if(settings[i].type == Global.SSS_SITE_CHECK_ARM_DISARM_STATUS)
                        {
                            checkingOption.EnableArmDisarmStatusChecking = settings[i].value == "1" ? true : false;
                        }
                        else if(settings[i].type == Global.SSS_SITE_CHECK_RECORDING_STATUS)
                        {
                            checkingOption.EnableRecordingStatusChecking = settings[i].value == "1" ? true : false;
                        }
                    }
                }
            }

            // Schedule and options are pushed even when settings is null, so the defaults above
            // take effect.
            m_siteCheckManager.SetSchedule(m_scheduledSiteCheckSettings);
            m_siteCheckManager.SetCheckingOption(checkingOption);
            m_siteMapViewerForm.SetSiteCheckWrnEvent(m_siteCheckWrnEvent);

            // On the login path the settings step is finished: the flag moves on to the rights
            // step and rights are requested. A negative return code is logged and ends the chain
            // here.
            if (m_isRequestingSystemSettingsForLogin)
            {
                AsyncLogWriter.logMessage(this, "Got m_ic_OnSystemSettingsReceivedEvent");
                m_isRequestingSystemSettingsForLogin = false;
                m_isRequestingUserRightForLogin = true;
                // The rights request uses the user ID with "00" in front.
                int returnValue = m_ic.GetRight("00" + m_userID);
                if (returnValue < 0)
                {
                    AsyncLogWriter.logMessage(this, "Cannot get right, Code=" + returnValue.ToString());
                    return;
                }
            }
            else
            {
                // Outside the login path, a settings update only refreshes the license display.
                UpdateLicenseGUI();
            }
        }

        private void audioCtrl_OnNoAudioRightEvent(object sender, string siteID)
        {
            ShowMessageEx(LangTranslator.Translate("You have no audio control right or audio is not supported in the selected site."), LangTranslator.Translate("Audio"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Live global audio is switched off while playback audio plays, and switched back only if
        /// this handler was the one that switched it off.
        /// </summary>
        private void m_playbackViewManager_OnAudioEnabledEvent(bool isEnabled)
        {
            if(audioCtrl.GlobalAudioEnabled && isEnabled)
            {
                audioCtrl.Enabled = false;

                toolStripMenuItemAudio.Enabled = false;
                if(!toolStripMenuItemAudio.Checked)
                {
                    toolStripMenuItemAudio.Checked = true;
                }

                // This flag lets the else branch tell an audio change made by playback from one
                // the user made, and restore only the former.
                m_isLiveGlobalAudioStatusChangedDueToPlaybackAudio = true;
                toolStripMenuItemAudio_Click(this, null);
            }
            else
            {
                if(m_isLiveGlobalAudioStatusChangedDueToPlaybackAudio)
                {
                    // On restore, the audio control and menu item are enabled only if the user's
                    // rights allow audio.
                    audioCtrl.Enabled = m_databaseUserControlRights.IsAllowAudio();
                    toolStripMenuItemAudio.Enabled = m_databaseUserControlRights.IsAllowAudio();
                    m_isLiveGlobalAudioStatusChangedDueToPlaybackAudio = false;
                    if (toolStripMenuItemAudio.Checked)
                    {
                        toolStripMenuItemAudio.Checked = false;
                    }

                    toolStripMenuItemAudio_Click(this, null);

                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the ONVIF settings file path under the common documents folder, loads that file,
        /// then shows the splash screen as a modal dialog.
        /// </summary>
        private void ShowSplashScreen()
        {
            TalneRo.Global.DEFAULT_ONVIF_SETTINGS_FILE_PATHT = m_commonDocumentsPath +
                System.IO.Path.DirectorySeparatorChar + 
                "sureSIGHTVV" +
                System.IO.Path.DirectorySeparatorChar +
                Global.ONVIF_SETTING_FILE_NAME;

            TalneRo.OnvifSettingsFilesManager onvifSettingsFilesManager = new TalneRo.OnvifSettingsFilesManager();
            onvifSettingsFilesManager.ReadFile();


            // ShowDialog blocks until the splash form closes. The form is then disposed and its
            // field cleared, so the reference no longer points at a disposed form.
            m_splashScreenForm.ShowDialog();
            m_splashScreenForm.Dispose();
            m_splashScreenForm = null;
        }

        /// <summary>
        /// On playback disconnect, the playback tree panel is expanded only when it is neither
        /// expanded nor popped up.
        /// </summary>
        private void m_playbackViewManager_OnDisconnectedEvent()
        {
            if (!playbackTreeViewExpandablePanelCtrl.Expanded && !playbackTreeViewExpandablePanelCtrl.IsPoppedUp)
            {
                playbackTreeViewExpandablePanelCtrl.ExpandCtrl(true);
            }
        }

        /// <summary>
        /// Answers the site map's request by pushing the highest current event status of that site
        /// from the global connection manager.
        /// </summary>
        private void m_siteMapViewerForm_OnGetHighestEventStatus(string siteID)
        {
            m_siteMapViewerForm.SetGlobalEventStatus(siteID, m_globalConnectionManager.GetCurrentHighestEventStatusInASite(siteID));
        }

        /// <summary>
        /// Standby restarts only when this SDK index was in the dialback list and was removed, and
        /// dialback is enabled.
        /// </summary>
        private void m_dialbackConnectionManager_OnDialbackAuthenticationRequestDisconnectedEvent(object sender, int sdkIndex)
        {
            if(DialbackConnectionManager.RemoveDialbackSDK(sdkIndex))
            {
                if (m_isDialbackEnabled)
                {
                    StartDialbackStandby(false);
                }
            }
        }

        /// <summary>
        /// Fills the ref outputs for an incoming dialback. A known serial number is accepted using
        /// the site's stored credentials; an unknown one is rejected. Both cases register the SDK
        /// index and restart standby with false, while login starts it with true.
        /// </summary>
        private void m_dialbackConnectionManager_OnDialbackAuthenticationRequestEvent(object sender, 
            int sdkIndex, 
            string serialNumber,
            ref string siteID,
            ref int camIndex,
            ref bool isAccept,
            ref bool isAdvancedSecurityMode,
            ref string regCode,
            ref string username,
            ref string password,
            ref SDKContainer.ConnectionType connectionType)
        {
            // Standby is marked inactive before the request is handled.
            DialbackConnectionManager.IsStandbyAtTheMoment = false;

            SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySerialNumber(serialNumber);
            if (siteObj != null)
            {
                siteID = siteObj.SiteID;
                // Dialback connections always start on camera index 0.
                camIndex = 0;
                AsyncLogWriter.logMessage(this, "Site:" + siteObj.Name + " dialback.");
                isAccept = true;
                // Advanced security mode is set only when the site's security mode equals the
                // Advance enum value.
                isAdvancedSecurityMode = siteObj.Security_mode == (int)SiteManagementCtrl.GarraRexCamSecurityMode.Advance ? true : false;
                regCode = siteObj.Reg_code;
                username = siteObj.userName;
                password = siteObj.Password;
                // Dev_Type is converted to int and cast directly to the connection type enum.
                connectionType = (SDKContainer.ConnectionType)Convert.ToInt32(siteObj.Dev_Type);
                

                DialbackConnectionManager.AddDialbackSDK(sdkIndex);
            }
            else
            {

                isAccept = false;
                AsyncLogWriter.logError(this, "Unknown site is dialback, serialnumber=" + serialNumber);

                // The SDK is registered even when rejected, so the disconnect handler can later
                // remove it and restart standby.
                DialbackConnectionManager.AddDialbackSDK(sdkIndex);

                // A serial number of "00000" is rejected and logged but shows no popup.
                if (serialNumber != "00000")
                {
                    AutoHideMessageBox advancedSecurityModeSiteWarningMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Warning"), LangTranslator.Translate("Unknown site") + "[" + serialNumber + "] " + LangTranslator.Translate("is dialed back."), 3, false);
                    advancedSecurityModeSiteWarningMessageBox.Show();
                    advancedSecurityModeSiteWarningMessageBox.BringToFront();
                }
            }

            StartDialbackStandby(false);
        }

        /// <summary>
        /// Stores the spot-window popup setting and passes it on to the event view manager.
        /// </summary>
        private void m_eventVideoViewManager_OnShowSpotEvent(object sender, bool show)
        {
            m_isEventSpotWindowsPopupEnabled = show;
            m_eventVideoViewManager.SetShowSpotSettingEnabled(m_isEventSpotWindowsPopupEnabled);
        }

        /// <summary>
        /// Only stores the popup setting; nothing is redrawn here.
        /// </summary>
        private void m_eventStatusForm_OnEventStatusPopUpSettingEvent(bool enabled)
        {
            m_isEventStatusPopupEnabled = enabled;
        }

        /// <summary>
        /// With true, the form is enabled and a fixed post-login sequence runs in order. With
        /// false, timers stop, the site trees are cleared and PTZ and site-check windows are hidden
        /// or closed. Enabled and m_isUserLogined are set first in both cases.
        /// </summary>
        private void ChangeGUIToLogined(bool enabled)
        {
            this.Enabled = enabled;
            m_isUserLogined = enabled;
            if (enabled)
            {
                m_isRedialIS = false;

                ShowSurveyForm();

                CheckLicenseExpiry(true);

                m_siteMapViewerForm.SetShowDefaultLogIn(true);

                //Init Patrol Enable
                int enable = m_ic.GetPatrolEnableSetting(m_groupID);
                // The patrol setting's return code is used only to log a failure; negative values
                // mean the call failed.
                if (enable < 0)
                {
                    AsyncLogWriter.logError(this, "Cannot get patrol enable setting=" + enable.ToString());
                }

                m_eventServerForm.SetShowOnEvent(m_isEventServerShowOnEvent);
                m_eventServerForm.SetAlwaysOnTop(m_isEventServerOnTop);
                // The value returned by SetListen replaces the stored listen flag, so the field
                // holds whatever state the event server form reports.
                m_isEventServerListen = m_eventServerForm.SetListen(m_isEventServerListen, m_EventServerPort);

                if (m_isDialbackEnabled)
                {
                    StartDialbackStandby(true);
                }
                else
                {
                    StopDialbackStandby();
                }

                // An expired Business licence offers registration, then closes the window whatever
                // the answer. The disconnection prompt is turned off just before Close.
                if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Business && m_isSureSightBusinessExpired)
                {
                    if(ShowMessageEx("sureSIGHT " + Global.SOFTWARE_SUB_NAME +  LangTranslator.Translate(" is expired. Do you want to register it now?"), LangTranslator.Translate("License"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        systemLicenseToolStripMenuItem_Click(this, null);
                    }

                    m_needToAskForDisconnectionConfirmation = false;
                    this.Close();
                }

                // When Direct3D is not supported, the video mode is set to GDI and saved, and the
                // application restarts so the change takes effect.
                if (m_isNeedToRestartBecauseOfNotSupportD3D)
                {
                    MessageBox.Show(LangTranslator.Translate("Direct3D mode is not supported, it will be changed to GDI mode automatically"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    m_currentVideoMode = SDKContainer.VideoMode.GDI_Display;
                    SaveSettings();

                    ShowMessageEx(LangTranslator.Translate("Restart sureSIGHT is required to take effect."), LangTranslator.Translate("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RestartApplication();
                }

                // Aux port settings are loaded, then applied. If applying fails, an error box is
                // shown. If it succeeds, a short notice appears, but only when the port is
                // enabled.
                if(m_quariRoForm != null)
                {
                    m_quariRoForm.LoadAuxPortSettings();
                    if(!m_quariRoForm.UpdateAuxPortSettings())
                    {
                        AutoHideMessageBox auxPortWarningMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Error"), LangTranslator.Translate("Computer aux port is not connected to any device, please check"), 30, true);
                        auxPortWarningMessageBox.Show();
                        auxPortWarningMessageBox.BringToFront();
                    }
                    else
                    {
                        if(m_quariRoForm.CurrentAuxPortEnabled)
                        {
                            AutoHideMessageBox auxPortWarningMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Computer aux port"), LangTranslator.Translate("Computer aux port is connected"), 3, false);
                            auxPortWarningMessageBox.Show();
                            auxPortWarningMessageBox.BringToFront();
                        }
                    }
                }

                // Site-matrix events are supported only in the Professional model and for users
                // with the site-matrix right.
                globalEventIndicatorCtrl.SetIsSupportSiteMatrixEvent(Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional && m_databaseUserControlRights.IsAllowSiteMatrix());
                
                // Both view managers are marked ready before any saved or default view is
                // requested below.
                m_liveVideoViewManager.SetIsReady(true);
                m_eventVideoViewManager.SetIsReady(true);
                InitSureRecStatusMonitorForm();

                bool isReconnectLastViewingCam = false;
                // The last viewed layout is offered again only after an abnormal close and when
                // the option is on. If the index is not known yet, it is taken from the first
                // group view node of type Last.
                if (!m_isNormalCloseApplication && m_isEnabledReconnectLastViewingCam)
                {
                    if (m_lastLastVideoViewIdx == -1)
                    {
                        VideoViewNode[] videoViewNodes = m_siteTreeViewManager.GetGroupVideoViewNodes();
                        if (videoViewNodes != null)
                        {
                            if (m_lastLastVideoViewIdx == -1)
                            {
                                for (int i = 0; i < videoViewNodes.Length; i++)
                                {
                                    if (videoViewNodes[i].type == VideoViewNodeType.Last)
                                    {
                                        m_lastLastVideoViewIdx = Convert.ToInt32(videoViewNodes[i].ID);
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (m_lastLastVideoViewIdx != -1)
                    {
                        // Reconnecting needs three things: the index still points at a Last node,
                        // the login user has not changed, and the countdown dialog returns OK.
                        if (m_siteTreeViewManager.IsLastVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, m_lastLastVideoViewIdx.ToString()))
                        {
                            if (!m_isLoginUserChanged)
                            {
                                using (CountDownMessageBoxForm countDownMessageBoxForm = new CountDownMessageBoxForm())
                                {
                                    if (countDownMessageBoxForm.ShowDialog() == DialogResult.OK)
                                    {
                                        isReconnectLastViewingCam = true;
                                        m_siteTreeViewManager.RequestVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, m_lastLastVideoViewIdx.ToString());
                                    }
                                }
                            }
                        }
                    }
                }

                // The default connection profile opens only when no last view was restored, an ID
                // is set, and that ID is still a video view node. The profile list tab is then
                // selected.
                if (m_defaultLiveConnectionProfileId != -1 && !isReconnectLastViewingCam)
                {
                    if (m_siteTreeViewManager.IsVideoViewNode(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, m_defaultLiveConnectionProfileId.ToString()))
                    {
                        m_siteTreeViewManager.RequestVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, m_defaultLiveConnectionProfileId.ToString());
                        tabControlLiveSelection.SelectedTab = tabPageConnProfileList;
                    }
                }

                // The start-up tip is shown only to admin-group users with the option on. Topmost
                // windows are turned off around the modal dialog and turned back on after it.
                if (m_isShowStartUpTipAgain && m_databaseUserControlRights.IsAdminGroupUser())
                {
                    DisableAllTopMost();

                    using (FormStartUpTip frm = new FormStartUpTip())
                    {
                        frm.IsShowAgain = m_isShowStartUpTipAgain;
                        frm.OnAddSiteEvent += new FormStartUpTip.AddSiteEvent(tip_OnAddSiteEvent);
                        frm.OnCreateSiteMapEvent += new FormStartUpTip.CreateSiteMapEvent(tip_OnCreateSiteMapEvent);

                        frm.ShowDialog(this);

                        // Handlers are removed once the dialog closes. The "show again" choice is
                        // copied back to the field and the menu check mark.
                        frm.OnCreateSiteMapEvent -= new FormStartUpTip.CreateSiteMapEvent(tip_OnCreateSiteMapEvent);
                        frm.OnAddSiteEvent -= new FormStartUpTip.AddSiteEvent(tip_OnAddSiteEvent);

                        m_isShowStartUpTipAgain = frm.IsShowAgain;
                        toolStripMenuItemStartUpHelp.Checked = m_isShowStartUpTipAgain;
                    }

                    EnableAllTopMost();
                }

                // Site checks are switched on globally only once the user is logged in.
                if(m_siteCheckManager != null)
                {
                    m_siteCheckManager.GlobalEnableSiteCheck(true);
                }
                try
                {
                    // The restart reason is reset to None before it is acted on, so it runs at
                    // most once. License opens the license dialog and ImportWX30 imports settings.
                    // Any exception is swallowed so the rest of login still runs.
                    if (EnvironmentManager.GetIsAdmin())
                    {
                        RestartAdminManager.Types type = RestartAdminManager.GetRestartType();
                        RestartAdminManager.SaveRestartType(RestartAdminManager.Types.None);
                        switch (type)
                        {
                            case RestartAdminManager.Types.License:
                                systemLicenseToolStripMenuItem_Click(this, null);
                                break;
                            case RestartAdminManager.Types.ImportWX30:
                                ImportSettings(true);
                                break;
                        }
                    }
                }
                catch
                {
                }
                // Reapplies every on-video display option for the logged-in session.
                UpdateDisplayOSDOnTheVideo();

                UpdateShowingVideoCommentIcon();
                UpdateShowingCaptureIcon();
                UpdateShowingSpotControlIcon();

                UpdateDisplayTextOnTheVideo();
                UpdateShowingAnalyticInfoOnVideo();
                UpdateEventSettingOnVideo();
                UpdateShowExtraInfoOnVideo();
                UpdateShowSubtypeOnVideo();
                UpdateShowingFaceInfoOnVideo();
                UpdateShowingFaceInfoOnVideoForPlayback();

                m_playbackLogCtrl.SetReqThumbnailMode(m_thumbnailMode);

                // The flag is cleared first, so server information is posted and fetched only on
                // the first login of this process.
                if(m_isFirstPostInfo)
                {
                    m_isFirstPostInfo = false;
                    PostInformationToServer();
                    GetInformationFromServer();
                }

                m_reqReferenceImageToDBTimer.Start();

                // Starts saving the current live view as the last view every 5000 ms, which is 5
                // seconds.
                m_updateLastVideoViewTimer.Start();
                m_updateLastVideoViewTimer.Interval = 5000;
                m_updateLastVideoViewTimer.Tick +=new EventHandler(m_updateLastVideoViewTimer_Tick);
                
                // Calls the size-changed handler directly so the live face panel layout is worked
                // out again after login.
                liveFaceParentPanel_SizeChanged(this, null);
            }
            else
            {
                // Logged-out branch: the last-view timer stops first so no view is saved after
                // logout.
                m_updateLastVideoViewTimer.Stop();

                if (m_retryStartStandByTimer != null)
                {
                    m_retryStartStandByTimer.Stop();
                }

                // clear view list
                liveViewListTreeView.Nodes.Clear();
                liveSiteSelectionTreeViewTreeView.Nodes.Clear();
                if (m_ptzPanelfrm != null)
                {
                    m_ptzPanelfrm.Visible = false;
                }

                if(m_siteCheckReportForm != null && m_siteCheckReportForm.Visible)
                {
                    m_siteCheckReportForm.Close();
                }

                m_reqReferenceImageToDBTimer.Stop();
            }

            return;
        }

        /// <summary>
        /// Saves the live view as the group's Last view only when it differs from the copy saved
        /// last time. The lock keeps the cached index and copy consistent with the login restore
        /// code.
        /// </summary>
        private void m_updateLastVideoViewTimer_Tick(object sender, EventArgs e)
        {
            lock(m_lockLastVideoViewIdx)
            {
                if(m_liveVideoViewManager != null)
                {
                    VideoViewXml.VideoView videoView = m_liveVideoViewManager.GetCurrentVideoView();
                    // The cached copy is replaced before the node lookup. If the node list is
                    // null, nothing is saved, and this change is not tried again until the view
                    // changes once more.
                    if(m_lastLastVideoView == null || !m_lastLastVideoView.Equals(videoView))
                    {
                        m_lastLastVideoView = (VideoViewXml.VideoView)videoView.Clone();
                        VideoViewNode[] videoViewNode = m_siteTreeViewManager.GetGroupVideoViewNodes();
                        if (videoViewNode != null)
                        {
                            bool isFound = false;
                            // With no cached index, the first Last node found is updated and its
                            // ID cached. A cached index is updated directly, without checking the
                            // nodes.
                            if (m_lastLastVideoViewIdx == -1)
                            {
                                for (int i = 0; i < videoViewNode.Length; i++)
                                {
                                    if (videoViewNode[i].type == VideoViewNodeType.Last)
                                    {
                                        m_lastLastVideoViewIdx = Convert.ToInt32(videoViewNode[i].ID);
                                        m_siteTreeViewManager.UpdateLastVideoView(videoViewNode[i].ID, m_lastLastVideoView);
                                        isFound = true;
                                        break;
                                    }
                                }                                
                            }
                            else
                            {
                                m_siteTreeViewManager.UpdateLastVideoView(m_lastLastVideoViewIdx.ToString(), m_lastLastVideoView);
                                isFound = true;
                            }
                            
                            if(!isFound)
                            {
                                // When no Last node exists, a new one is added. The index stays
                                // -1, so the next change searches again and finds that node.
                                m_siteTreeViewManager.AddLastVideoView(SiteTreeViewManager.RootViewListTreeViewType.GroupViews, m_lastLastVideoView);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The timer stops itself, so each Start gives exactly one licence-expiry check.
        /// </summary>
        private void lt_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ((System.Timers.Timer)sender).Stop();
            CheckLicenseExpiry(true);
        }

        /// <summary>
        /// Whether the site-map menu item is enabled decides if site-map management opens or an
        /// error is shown.
        /// </summary>
        private void tip_OnCreateSiteMapEvent(object sender)
        {
            if (siteMapToolStripMenuItem.Enabled)
            {
                sitemapManagementToolStripMenuItem_Click(this, null);
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Search and Manual open the add-site forms with "1", which is what Convert.ToString(1)
        /// returns. Import calls ImportSettings(true) directly.
        /// </summary>
        private void tip_OnAddSiteEvent(object sender, FormStartUpTip.AddSiteTypes type)
        {
            switch (type)
            {
                case FormStartUpTip.AddSiteTypes.Search:
                    ShowAddSiteBySearchForm(Convert.ToString(1) );
                    break;
                case FormStartUpTip.AddSiteTypes.Manual:
                    ShowAddSiteManuallyForm(Convert.ToString(1),"","");
                    break;
                case FormStartUpTip.AddSiteTypes.Import:
                    ImportSettings(true);
                    break;
            }
        }

        private void frm_OnAddSiteSearchEvent(object sender)
        {
            ShowAddSiteBySearchForm(Convert.ToString(1));
        }

        private void frm_OnAddSiteManuallyEvent(object sender)
        {
            ShowAddSiteManuallyForm(Convert.ToString(1), "", "");
        }

        /// <summary>
        /// Import from this form goes through the import menu handler, not ImportSettings.
        /// </summary>
        private void frm_OnAddSiteImportEvent(object sender)
        {
            importToolStripMenuItem_Click(this, null);
        }



        /// <summary>
        /// Flags the failed event panel. The live handler below also closes the event suspension
        /// form.
        /// </summary>
        private void m_eventConnectionManager_OnConnectionError(object sender, string siteID, int camIndex, int sdkIndex, ConnectionManager.ConnectionError connectionError)
        {
            m_eventVideoViewManager.SetSDKConnectionError(sdkIndex, true);
        }

        private void m_liveConnectionManager_OnConnectionError(object sender, string siteID, int camIndex, int sdkIndex, ConnectionManager.ConnectionError connectionError)
        {
            m_liveVideoViewManager.SetSDKConnectionError(sdkIndex, true);
            CloseEventSuspensionForm();
        }

        /// <summary>
        /// With no event site connected or connecting, the event view is redrawn as a single 1x1
        /// panel.
        /// </summary>
        private void m_eventConnectionManager_OnNoSiteIsConnectedOrTryToConnectEvent(object sender)
        {
            m_eventVideoViewManager.DrawVideoView(VideoViewXml.VideoViewCollections.GetVideoView(VideoViewXml.VideoViewStyles.Style.view1x1));
        }

        /// <summary>
        /// The event view pops out only when spot windows are requested and it is still on the main
        /// screen.
        /// </summary>
        private void m_eventAssociatedCamManager_OnEventAssociatedCamChangedEvent(bool isShowInSpotWindows, VideoViewXml.VideoView newVideoView)
        {
            if (isShowInSpotWindows && m_eventVideoViewManager.GetDisplayStatus() == PopUpPanelEx.DisplayStatus.MainScreen)
            {
                m_eventVideoViewManager.ShowPopUpScreen();
            }
        }

        /// <summary>
        /// The history form is created if needed. Data is appended only when the form's unit type
        /// and SDK index match the sending manager; from any other sender it is dropped.
        /// </summary>
        private void m_liveConnectionManager_OnComPortRunTimeDataRecievedEvent(object sender, int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data)
        {
            CreateOnScreenLiveHistoryForm();

            if (((ConnectionManager)sender) == m_liveConnectionManager)
            {
                if (m_onScreenLiveHistoryForm.UnitType == SDKContainer.UnitTypes.Live && m_onScreenLiveHistoryForm.SdkIndex == sdkIndex)
                {
                    m_onScreenLiveHistoryForm.AppendData(data);
                }
            }
            else if (((ConnectionManager)sender) == m_eventConnectionManager)
            {
                if (m_onScreenLiveHistoryForm.UnitType == SDKContainer.UnitTypes.Event && m_onScreenLiveHistoryForm.SdkIndex == sdkIndex)
                {
                    m_onScreenLiveHistoryForm.AppendData(data);
                }
            }
        }
    }
}
