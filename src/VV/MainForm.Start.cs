using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;
using MelveTix;
using Survey;
using TORTEVIO;

namespace VV
{
    /// <summary>
    /// The start of the program: the release of the constructor's wait, the login, the logout,
    /// the survey reminder, and the joining of the managers' events to the handlers the other
    /// pieces hold.
    ///
    /// The login runs as a chain of replies. ShowLoginForm asks for the site tree; the tree
    /// handler asks for the playback site list; the playback tree handler asks for the system
    /// settings; the settings handler asks for the user rights; the rights handler either logs
    /// an admin group user in or asks for the group's switch rights, whose reply logs the user in.
    /// </summary>
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        #region Start

        /// <summary>
        /// Runs on a thread-pool thread once, 50 ms after the constructor started the timer, and
        /// releases the constructor, which waits on m_autoResetEventInitGUI after queuing all of
        /// its set-up. The lock keeps a second, overlapping tick from signalling twice.
        /// </summary>
        private void m_initTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (m_lockInit)
            {
                if (m_initTimer == null || !m_initTimer.Enabled)
                {
                    return;
                }
                m_initTimer.Stop();
                m_autoResetEventInitGUI.Set();
            }
        }

        /// <summary>
        /// The hidden 1x1 form is loaded inside the constructor; its window hosts the analytics
        /// module, which needs a parent control to start.
        /// </summary>
        private void m_tempFormForVideoAnalystic_Load(object sender, EventArgs e)
        {
            try
            {
                m_videoAnalyticsManager.Init(m_tempFormForVideoAnalystic);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            notifyIconMain.Visible = true;

            // The constructor reports its own failures; without a finished set-up there is no
            // main window to log in to.
            if (!m_isGUIInitialized)
            {
                AsyncLogWriter.logError(this, "GUI is not initialized, closing");
                m_needToAskForDisconnectionConfirmation = false;
                m_isClosingApplication = true;
                BeginInvoke(new MethodInvoker(Close));
                return;
            }

            // The side panels take their row heights here when no resize of the shown window
            // (a maximize by the window manager) has laid them out.
            UpdateLiveViewExpandablePanelSize();
            UpdatePlaybackViewExpandablePanelSize();
            ShowLoginForm();
        }

        #endregion

        #region Login and logout

        /// <summary>
        /// Shows the login dialog and, when a user logs in, starts the login chain. Closing the
        /// dialog without logging in closes the program. The first login also restores the
        /// saved layout of the video views and floating panels.
        /// </summary>
        private void ShowLoginForm()
        {
            if (m_isShowingLoginForm)
            {
                return;
            }
            m_isShowingLoginForm = true;

            try
            {
                DialogResult result;
                DisableAllTopMost();
                using (UserLoginForm loginForm = new UserLoginForm(m_ic, m_codePageSelected, m_videoAnalyticsManager))
                {
                    loginForm.OnShowDebugEvent += new UserLoginForm.ShowDebugEvent(m_aboutfrm_OnShowDebugEvent);
                    loginForm.SetLastLoginedUserName(m_lastLoginUserName);
                    // The stored automatic login is used at start-up and after a lost session,
                    // never after the user chose to log out.
                    loginForm.SetIsNeedToAutoLogin(!m_hasBeenLoginedForOneTime || m_isRedialIS);
                    if (m_isRedialIS && m_lastLoginPwd != "")
                    {
                        loginForm.SetLastLoginedPassword(m_lastLoginPwd);
                    }

                    result = loginForm.ShowDialog(this);

                    if (result == DialogResult.OK)
                    {
                        m_isLoginUserChanged = m_hasBeenLoginedForOneTime && m_userID != loginForm.UserID;
                        m_userID = loginForm.UserID;
                        m_groupID = loginForm.GroupID;
                        m_lastLoginUserName = loginForm.LastLoginUserName;
                        m_lastLoginPwd = loginForm.LastLoginPwd ?? "";
                        m_isNoUserAccount = loginForm.IsNoUserAccount;
                        m_autoLoginUserId = loginForm.AutoLoginUserId;
                    }
                }
                EnableAllTopMost();

                if (result != DialogResult.OK)
                {
                    AsyncLogWriter.logStatus(this, "Login cancelled, closing");
                    m_needToAskForDisconnectionConfirmation = false;
                    m_isClosingApplication = true;
                    m_isRedialIS = false;
                    BeginInvoke(new MethodInvoker(Close));
                    return;
                }

                AsyncLogWriter.logMessage(this, "User logged in, userID=" + m_userID + ",groupID=" + m_groupID);

                int groupID;
                if (!int.TryParse(m_groupID, out groupID))
                {
                    groupID = 0;
                }
                m_databaseUserControlRights.GroupID = groupID;
                m_siteSwitchDictionary = null;

                bool isFirstLogin = !m_hasBeenLoginedForOneTime;
                m_hasBeenLoginedForOneTime = true;
                SaveSettings();

                CreateSiteMatrixForm(groupID);

                if (isFirstLogin)
                {
                    LoadVideoViewSetting();
                    LoadPopUpSetting();
                    EventServerFormSetting();
                }

                // First link of the login chain; see the class summary.
                m_isRequestingSystemSettingsForLogin = false;
                m_isRequestingUserRightForLogin = false;
                m_isRequestingUserSwitchRightForLogin = false;
                m_isFirstRequestSiteInfo = true;
                GetLiveTreeViewFromDatabase();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            finally
            {
                m_isShowingLoginForm = false;
            }
        }

        /// <summary>
        /// The site matrix belongs to the Professional model. It is made once, at the first
        /// login, for the logged-in group; a later login hands it the new group (see
        /// disconnectAllTimer_Tick).
        /// </summary>
        private void CreateSiteMatrixForm(int groupID)
        {
            if (Global.SoftwareModel != Global.SOFTWARE_MODEL.Professional || m_siteMatrixForm != null)
            {
                return;
            }

            try
            {
                SiteMatrixForm.WindowInfo windowInfo = new SiteMatrixForm.WindowInfo();
                m_siteMatrixForm = new SiteMatrixForm(this, groupID, m_databaseUserControlRights.IsAdminGroupUser(), ref m_ic, (short)m_currentVideoMode, autoViewImageList, ref windowInfo, m_siteTreeViewManager, liveViewImageList, siteSelectionImageList);
                m_siteMatrixForm.OnClearSiteEventEvent += new SiteMatrixForm.ClearSiteEventEvent(m_siteMatrixForm_OnClearSiteEventEvent);
                m_siteMatrixForm.OnShowSiteInSpotWindowEvent += new SiteMatrixForm.ShowSiteInSpotWindowEvent(m_siteMatrixForm_OnShowSiteInSpotWindowEvent);
                m_siteMatrixForm.OnAssociatedWithSpotEvent += m_siteMatrixForm_OnAssociatedWithSpotEvent;
                m_siteMatrixForm.OnSiteMatrixEventSoundStatusChanged += new SiteMatrixForm.SiteMatrixEventSoundStatusChanged(m_siteMatrixForm_OnSiteMatrixEventSoundStatusChanged);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                m_siteMatrixForm = null;
            }
        }

        /// <summary>
        /// Last link of the login chain for users outside the admin group: the reply to
        /// GetUserGroupIndividualSwitchMonitoringRight. The client routes the reply to the
        /// subscriber whose target is the requester, so this handler is both the subscriber and
        /// the request delegate.
        /// </summary>
        private void m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new GetUserGroupIndividualSwitchMonitoringRightDel(m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent), new object[] { sender, siteSwitchDictionary, msg_id });
                return;
            }

            m_siteSwitchDictionary = siteSwitchDictionary;
            if (m_isRequestingUserSwitchRightForLogin)
            {
                AsyncLogWriter.logMessage(this, "Got user switch right");
                m_isRequestingUserSwitchRightForLogin = false;
                ChangeGUIToLogined(true);
            }
        }

        /// <summary>
        /// Logs the user out: the GUI is locked, the site check and every connection are closed,
        /// and disconnectAllTimer_Tick finishes the logout once all of them report closed. There
        /// it shows the login form again, or closes or restarts the program when
        /// m_isClosingApplication or m_isRestartingApplication was set before this call.
        /// </summary>
        private void LogoutSystem()
        {
            try
            {
                AsyncLogWriter.logStatus(this, "Logout,closing=" + m_isClosingApplication + ",restarting=" + m_isRestartingApplication + ",redial=" + m_isRedialIS);

                if (m_isUserLogined && m_ic != null && m_ic.IsConnected())
                {
                    m_ic.LogUserOperation(UserOperation.Logout);
                }

                SaveSettings();

                if (m_sequentialTimer != null)
                {
                    m_sequentialTimer.Stop();
                }
                if (m_patrolSchedule != null && m_patrolSchedule.IsRunning)
                {
                    StopPatrolSchedule();
                }
                StopDialbackStandby();

                ChangeGUIToLogined(false);
                m_isRequestingSystemSettingsForLogin = false;
                m_isRequestingUserRightForLogin = false;
                m_isRequestingUserSwitchRightForLogin = false;

                if (m_siteCheckManager != null)
                {
                    m_siteCheckManager.Reset();
                }
                m_isShownDisconnectSiteCheckWarning = true;
                m_isNeedToSkipSiteCheckDisconnect = false;

                m_currentDisconnectAllMode = DisconnectAllMode.WaitForLogout;
                if (m_globalConnectionManager != null)
                {
                    if (m_ic != null && m_ic.IsConnected())
                    {
                        m_globalConnectionManager.DisconnectAll();
                    }
                    else
                    {
                        m_globalConnectionManager.DisconnectAllWithoutIC();
                    }
                }
                m_playbackViewManager.DisconnectAll();

                disconnectAllTimer.Stop();
                disconnectAllTimer.Start();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        #endregion

        #region Survey

        /// <summary>
        /// Opens the questionnaire when the delay the user last chose has passed since it was
        /// last shown. The first time, only the date is stored, so the survey first shows one
        /// delay later. The production version has no survey.
        /// </summary>
        private void ShowSurveyForm()
        {
            if (m_isShowingSurveyForm || !m_isUserLogined || ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER)
            {
                return;
            }

            m_isShowingSurveyForm = true;
            try
            {
                bool isDue = false;
                using (RegistryKey localKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    if (localKey != null)
                    {
                        string lastDateText = localKey.GetValue("lastSurveyDisplayDate", "").ToString();
                        int index = Convert.ToInt32(localKey.GetValue("NextSurveyDateTimeIndex", "-1").ToString());
                        DateTime lastDate;
                        if (!DateTime.TryParseExact(lastDateText, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out lastDate))
                        {
                            localKey.SetValue("lastSurveyDisplayDate", DateTime.Now.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            isDue = (DateTime.Now.Date - lastDate.Date).TotalDays >= SurveyForm.ConvertSurveyDateTimeIndexToDay(index);
                        }
                    }
                }

                if (isDue)
                {
                    questionnaireToolStripMenuItem_Click(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            finally
            {
                m_isShowingSurveyForm = false;
            }
        }

        /// <summary>
        /// The serial numbers of the sites in the database, comma separated and escaped for the
        /// questionnaire address; at most 20 are sent.
        /// </summary>
        private string GetSurveySN()
        {
            List<string> serialNumbers = new List<string>();
            try
            {
                SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs();
                if (siteObjs != null)
                {
                    foreach (SiteObj siteObj in siteObjs)
                    {
                        if (siteObj != null && !string.IsNullOrEmpty(siteObj.Serial_Num) && !serialNumbers.Contains(siteObj.Serial_Num))
                        {
                            serialNumbers.Add(siteObj.Serial_Num);
                            if (serialNumbers.Count >= 20)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return Uri.EscapeDataString(string.Join(",", serialNumbers.ToArray()));
        }

        #endregion

        #region Joining the managers to the main form

        /// <summary>
        /// Creates what the constructor leaves uncreated (the global connection manager over the
        /// live, event and dial-back managers, the patrol schedule and the spot helpers) and
        /// subscribes the handlers this form holds to the events of the client, the site tree,
        /// the connection managers, the video views, the connection list and the playback view.
        /// Called by the constructor once all of those exist.
        /// </summary>
        private void JoinManagers()
        {
            m_globalConnectionManager = new GlobalConnectionManager(m_liveConnectionManager, m_eventConnectionManager, m_dialbackConnectionManager);
            m_patrolSchedule = new PatrolSchedule(m_ic, m_siteTreeViewManager);
            m_spotEventManager = new SpotEventManager();
            m_spotSequentialManager = new SpotSequentialManager();

            m_getUserGroupIndividualSwitchMonitoringRightDel = new GetUserGroupIndividualSwitchMonitoringRightDel(m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent);
            m_updateSiteACameraImageDel = new UpdateSiteACameraImageDel(m_ic_OnUpdateSiteACameraImageEvent);

            JoinICEvents();
            JoinSiteTreeEvents();
            JoinConnectionManagerEvents();
            JoinVideoViewManagerEvents();

            m_connectionStatusManager.OnSiteSelectedEvent += m_connectionStatusManager_OnSiteSelectedEvent;
            m_connectionStatusManager.OnSiteConnectedEvent += m_connectionStatusManager_OnSiteConnectedEvent;
            m_connectionStatusManager.OnSiteDisconnectedEvent += m_connectionStatusManager_OnSiteDisconnectedEvent;
            m_connectionStatusManager.OnGetAlarmSensorNameEvent += m_connectionStatusManager_OnGetAlarmSensorNameEvent;

            m_playbackViewManager.OnAddBookMarkEvent += m_searchPlaybackTimeManager_OnAddBookMarkEvent;
            m_playbackViewManager.OnStopPlaybackEvent += m_playbackViewManager_OnStopPlaybackEvent;
            m_playbackViewManager.OnPopUpFormExCloseEvent += m_playbackViewManager_OnPopUpFormExCloseEvent;
            m_playbackViewManager.OnComPortRunTimeDataRecievedEvent += m_playbackViewManager_OnComPortRunTimeDataRecievedEvent;
            m_playbackViewManager.OnHideShowSiteSelectionEvent += m_playbackViewManager_OnHideShowSiteSelectionEvent;

            m_patrolSchedule.OnPatrolScheduleDataReadyEvent += patrolSchedule_OnPatrolScheduleDataReadyEvent;
            m_patrolSchedule.OnClearPatrolViewEvent += m_patrolSchedule_OnClearPatrolViewEvent;
            m_patrolSchedule.OnPlaybackPatrolSiteEvent += m_patrolSchedule_OnPlaybackPatrolSiteEvent;

            m_globalEventIndicatorSettingfrm.OnEventIndicatorSettingChangedEvent += m_globalEventIndicatorSettingfrm_OnEventIndicatorSettingChangedEvent;

            // The key poll (Esc and the other shortcut keys) runs for the life of the window.
            winKeyDetectTimer.Start();
        }

        private void JoinICEvents()
        {
            m_ic.OnErrorReceivedEvent += m_ic_OnErrorReceivedEvent;
            m_ic.OnSystemSettingsReceivedEvent += m_ic_OnSystemSettingsReceivedEvent;
            m_ic.OnSystemSettingsUpdated += m_ic_OnSystemSettingsUpdated;
            m_ic.OnUpdateSysStatusEvent += m_ic_OnUpdateSysStatusEvent;
            m_ic.OnUserRightEvent += m_ic_OnUserRightEvent;
            m_ic.OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent += m_ic_OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent;
            m_ic.OnSiteUpdatedEvent += m_ic_OnSiteUpdatedEvent;
            m_ic.OnSiteCheckBroadcastEvent += m_ic_OnSiteCheckBroadcastEvent;
            m_ic.OnGlobalSiteCheckResultEvent += m_ic_OnGlobalSiteCheckResultEvent;
            m_ic.OnPatrolGroupEnableReceivedEvent += m_ic_OnPatrolGroupEnableReceivedEvent;
            m_ic.OnToBeDeletedPatrolScheduleByViewReceivedEvent += m_ic_OnToBeDeletedPatrolScheduleByViewReceivedEvent;
            // Replies to requests made with a delegate are delivered only to a subscriber whose
            // target is the requester.
            m_ic.OnGetSiteCameraImageInfoEvent += m_ic_OnGetSiteCameraImageInfoEvent;
            m_ic.OnUpdateSiteACameraImageEvent += m_ic_OnUpdateSiteACameraImageEvent;
            m_ic.OnDeleteSiteACameraImageEvent += m_ic_OnDeleteSiteACameraImageEvent;
            m_ic.OnGetAllNXRSiteRecordingInfoReceivedEvent += m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent;
        }

        private void JoinSiteTreeEvents()
        {
            m_siteTreeViewManager.OnGetFullLiveTreeViewReceivedEvent += m_siteTreeViewManager_OnGetFullLiveTreeViewReceivedEvent;
            m_siteTreeViewManager.OnGetPlaybackTreeViewReceivedEvent += m_liveTreeViewManager_OnGetPlaybackTreeViewReceivedEvent;
            m_siteTreeViewManager.OnRefreshEvent += m_liveTreeViewManager_OnRefreshEvent;
            m_siteTreeViewManager.OnVideoViewChangedEvent += m_liveTreeViewManager_OnVideoViewChangedEvent;
        }

        private void JoinConnectionManagerEvents()
        {
            m_globalConnectionManager.OnConnectionError += m_globalConnectionManager_OnConnectionError;
            m_globalConnectionManager.OnConnectionStatusChangedEvent += m_globalConnectionManager_OnConnectionStatusChangedEvent;
            m_globalConnectionManager.OnEventStatusChangedEvent += m_globalConnectionManager_OnEventStatusChangedEvent;
            m_globalConnectionManager.OnEventInstalledStatusChangedEvent += m_globalConnectionManager_OnEventInstalledStatusChangedEvent;
            m_globalConnectionManager.OnSwitchStatusChangedEvent += m_globalConnectionManager_OnSwitchStatusChangedEvent;
            m_globalConnectionManager.OnArmStatusChangedEvent += m_globalConnectionManager_OnArmStatusChangedEvent;
            m_globalConnectionManager.OnSecuritySwtichStatusChangedEvent += m_globalConnectionManager_OnSecuritySwtichStatusChangedEvent;
            m_globalConnectionManager.OnRequestExternalCamPropertiesReceivedEvent += m_globalConnectionManager_OnRequestExternalCamPropertiesReceivedEvent;
            m_globalConnectionManager.OnAccountInfoReceivedEvent += m_globalConnectionManager_OnAccountInfoReceivedEvent;
            m_globalConnectionManager.OnPAWavFinishedEvent += m_globalConnectionManager_OnPAWavFinishedEvent;
            m_globalConnectionManager.OnRemoteLogFinishedEvent += m_globalConnectionManager_OnRemoteLogFinishedEvent;
            m_globalConnectionManager.OnRemoteLogDataReceivedEvent += m_globalConnectionManager_OnRemoteLogDataReceivedEvent;
            m_globalConnectionManager.OnEventSuspensionReceivedEvent += m_globalConnectionManager_OnEventSuspensionReceivedEvent;
            m_globalConnectionManager.OnRecordingInfoEvent += m_globalConnectionManager_OnRecordingInfoEvent;
            m_globalConnectionManager.OnRecordingInfoChangedEvent += m_globalConnectionManager_OnRecordingInfoChangedEvent;
            m_globalConnectionManager.OnHDDStateChangedEvent += m_globalConnectionManager_OnHDDStateChangedEvent;
            m_globalConnectionManager.OnSearchComPortDataReceivedEvent += m_globalConnectionManager_OnSearchComPortDataReceivedEvent;
            m_globalConnectionManager.OnSetPASettingAck += m_globalConnectionManager_OnSetPASettingAck;
            m_globalConnectionManager.OnPAChannelReceivedEvent += m_globalConnectionManager_OnPAChannelReceivedEvent;
            m_globalConnectionManager.OnPresetPointEvent += m_globalConnectionManager_OnPresetPointEvent;
            m_globalConnectionManager.OnPAStateChangedEvent += m_globalConnectionManager_OnPAStateChangedEvent;
            m_globalConnectionManager.OnSureLinkExtraInfoEvent += m_globalConnectionManager_OnSureLinkExtraInfoEvent;
            m_globalConnectionManager.OnAssociatedCamChangedEvent += m_globalConnectionManager_OnAssociatedCamChangedEvent;

            m_liveConnectionManager.OnConnectionError += m_liveConnectionManager_OnConnectionError;
            m_liveConnectionManager.OnComPortRunTimeDataRecievedEvent += m_liveConnectionManager_OnComPortRunTimeDataRecievedEvent;
            m_eventConnectionManager.OnConnectionError += m_eventConnectionManager_OnConnectionError;
            m_eventConnectionManager.OnNoSiteIsConnectedOrTryToConnectEvent += m_eventConnectionManager_OnNoSiteIsConnectedOrTryToConnectEvent;
            m_dialbackConnectionManager.OnDialbackAuthenticationRequestEvent += m_dialbackConnectionManager_OnDialbackAuthenticationRequestEvent;
            m_dialbackConnectionManager.OnDialbackAuthenticationRequestDisconnectedEvent += m_dialbackConnectionManager_OnDialbackAuthenticationRequestDisconnectedEvent;
        }

        private void JoinVideoViewManagerEvents()
        {
            m_liveVideoViewManager.OnPopUpFormExCloseEvent += m_liveVideoViewManager_OnPopUpFormExCloseEvent;
            m_liveVideoViewManager.OnMouseLeftDoubleClickEvent += m_liveVideoViewManager_OnMouseLeftDoubleClickEvent;
            m_liveVideoViewManager.OnMouseRightClickEvent += m_liveVideoViewManager_OnMouseRightClickEvent;
            m_liveVideoViewManager.OnDragEnterOnFrameEvent += m_liveVideoViewManager_OnDragEnterOnFrameEvent;
            m_liveVideoViewManager.OnDragDropOnFrameEvent += m_liveVideoViewManager_OnDragDropOnFrameEvent;
            m_liveVideoViewManager.OnDragLeaveOnFrameEvent += m_liveVideoViewManager_OnDragLeaveOnFrameEvent;
            m_liveVideoViewManager.OnSiteSelectedEvent += m_liveVideoViewManager_OnSiteSelectedEvent;
            m_liveVideoViewManager.OnMouseLeftClickEvent += m_liveVideoViewManager_OnMouseLeftClickEvent;
            m_liveVideoViewManager.OnMouseLeftUpEvent += m_liveVideoViewManager_OnMouseLeftUpEvent;
            m_liveVideoViewManager.OnMouseLeaveEvent += m_liveVideoViewManager_OnMouseLeaveEvent;
            m_liveVideoViewManager.OnMouseMoveEvent += m_liveVideoViewManager_OnMouseMoveEvent;
            m_liveVideoViewManager.OnSizeChangedEvent += m_liveVideoViewManager_OnSizeChangedEvent;
            m_liveVideoViewManager.OnPTZHandlePositionChangedEvent += m_liveVideoViewManager_OnPTZHandlePositionChangedEvent;
            m_liveVideoViewManager.OnFullScreenStatusChangedEvent += m_liveVideoViewManager_OnFullScreenStatusChangedEvent;
            m_liveVideoViewManager.OnOsdIconMouseMoveEvent += m_liveVideoViewManager_OnOsdIconMouseMoveEvent;
            m_liveVideoViewManager.OnOsdIconMouseLeaveEvent += m_liveVideoViewManager_OnOsdIconMouseLeaveEvent;
            m_liveVideoViewManager.OnOsdIconLeftClickEvent += m_liveVideoViewManager_OnOsdIconLeftClickEvent;
            m_liveVideoViewManager.OnPTZPanelClickEvent += m_liveVideoViewManager_OnPTZPanelClickEvent;
            m_liveVideoViewManager.OnPtzPresetControlBtnClickEvent += m_liveVideoViewManager_OnPtzPresetControlBtnClickEvent;
            m_liveVideoViewManager.OnOsdLinkClickedEvent += m_liveVideoViewManager_OnOsdLinkClickedEvent;
            m_liveVideoViewManager.OnCaptureEvent += m_liveVideoViewManager_OnCaptureEvent;
            m_liveVideoViewManager.OnClearEvent += m_liveVideoViewManager_OnClearEvent;
            m_liveVideoViewManager.OnSirenEvent += m_liveVideoViewManager_OnSirenEvent;
            m_liveVideoViewManager.OnDPTZZoomLevelChangedEvent += m_liveVideoViewManager_OnDPTZZoomLevelChangedEvent;
            m_liveVideoViewManager.OnMouseWheelEvent += m_liveVideoViewManager_OnMouseWheelEvent;
            m_liveVideoViewManager.OnROIOthersEvent += m_liveVideoViewManager_OnROIOthersEvent;
            m_liveVideoViewManager.OnCloseROIEvent += m_liveVideoViewManager_OnCloseROIEvent;

            m_eventVideoViewManager.OnPopUpFormExCloseEvent += m_eventVideoViewManager_OnPopUpFormExCloseEvent;
            m_eventVideoViewManager.OnMouseLeftDoubleClickEvent += m_eventVideoViewManager_OnMouseLeftDoubleClickEvent;
            m_eventVideoViewManager.OnMouseRightClickEvent += m_eventVideoViewManager_OnMouseRightClickEvent;
            m_eventVideoViewManager.OnDragEnterOnFrameEvent += m_eventVideoViewManager_OnDragEnterOnFrameEvent;
            m_eventVideoViewManager.OnDragDropOnFrameEvent += m_eventVideoViewManager_OnDragDropOnFrameEvent;
            m_eventVideoViewManager.OnDragLeaveOnFrameEvent += m_eventVideoViewManager_OnDragLeaveOnFrameEvent;
            m_eventVideoViewManager.OnMouseLeftClickEvent += m_eventVideoViewManager_OnMouseLeftClickEvent;
            m_eventVideoViewManager.OnFullScreenStatusChangedEvent += m_liveVideoViewManager_OnFullScreenStatusChangedEvent;
            m_eventVideoViewManager.OnOsdIconLeftClickEvent += m_eventVideoViewManager_OnOsdIconLeftClickEvent;
            m_eventVideoViewManager.OnPTZPanelClickEvent += m_eventVideoViewManager_OnPTZPanelClickEvent;
            m_eventVideoViewManager.OnShowSpotEvent += m_eventVideoViewManager_OnShowSpotEvent;
            m_eventVideoViewManager.OnCaptureEvent += m_eventVideoViewManager_OnCaptureEvent;
            m_eventVideoViewManager.OnDPTZZoomLevelChangedEvent += m_eventVideoViewManager_OnDPTZZoomLevelChangedEvent;
            m_eventVideoViewManager.OnMouseWheelEvent += m_eventVideoViewManager_OnMouseWheelEvent;
            m_eventVideoViewManager.OnCloseROIEvent += m_eventVideoViewManager_OnCloseROIEvent;
        }

        #endregion

        #region Replies joined above that had no handler

        /// <summary>
        /// A site whose own recording is off was clicked (see GetRecordingInfoDisplay). When a
        /// sureREC records it, the sureREC settings open; otherwise the user is offered to set
        /// that recording up.
        /// </summary>
        private void m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new GetAllNXRSiteRecordingInfoReceivedDel(m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent), new object[] { sender, siteRecordingInfoList });
                return;
            }

            try
            {
                string siteID = m_checkingNXRRecordingInfoSiteID;
                m_checkingNXRRecordingInfoSiteID = "";
                if (siteID == "")
                {
                    return;
                }

                bool isRecordedByNXR = false;
                if (siteRecordingInfoList != null)
                {
                    foreach (NXRSiteRecordingInfo info in siteRecordingInfoList)
                    {
                        if (info != null && info.SiteID == Convert.ToInt32(siteID) && info.RecEnable != NXRRecordingEnableType.Disable)
                        {
                            isRecordedByNXR = true;
                            break;
                        }
                    }
                }

                if (isRecordedByNXR)
                {
                    m_sureRecSetting_Click(this, null);
                }
                else if (ShowMessageEx(m_siteTreeViewManager.GetSiteName(siteID) + ": " + LangTranslator.Translate("Recording is not enabled and no sureREC records this site. Set up sureREC recording now?"),
                    LangTranslator.Translate("Recording"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_sureRecSetting_Click(this, null);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The associated cameras of an event changed; m_delayAssociatedCamTimer_Tick applies the
        /// change once a burst of changes has settled.
        /// </summary>
        private void m_globalConnectionManager_OnAssociatedCamChangedEvent(object sender)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new GlobalConnectionManager.AssociatedCamChangedEvent(m_globalConnectionManager_OnAssociatedCamChangedEvent), new object[] { sender });
                return;
            }
            m_delayAssociatedCamTimer.Stop();
            m_delayAssociatedCamTimer.Start();
        }

        #endregion
    }
}
