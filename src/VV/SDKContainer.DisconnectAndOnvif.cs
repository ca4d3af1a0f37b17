/*
 * Runs the connection lifecycle of SDKContainer for each SDK backend: it turns VMS ActiveX events,
 * errors and system-state callbacks into the container's own events, tears down VMS, playback and
 * TVT connections, and connects ONVIF and MPClient sites through their managers and reacts to
 * their state and frame callbacks. Each path updates the same shared state: m_lastSDKState, the
 * frame panel overlays and icons, m_maxNumOfSwitches, the account rights and the audio settings. A
 * VMS disconnect arms m_checkDisconnectTimer. The Idle state callback stops that timer, and if no
 * callback comes within 20 seconds the timer posts DisconnectSDKHandle to the UI context instead.
 * On every teardown path OnDisconnectedEvent is raised before ResetVariables, so listeners still
 * read the slot's values. TVT disconnects are likewise posted to the UI context and then queued on
 * the shared TvtSdkPackList.
 */
#region Using Derectives

using System;
using AxMeldeLin;
using AxObneTro;
using LangTranslationLib;

using GarraRex.Objects;
using FenriNia;
using System.Windows.Forms;
using System.Timers;
using System.Drawing.Printing;
using CommonClass;

#endregion

namespace VV
{
    #region class SDKContainer...............
    /// <summary>
    /// Container of the VMS SDK and VMS Playback SDK
    /// </summary>
    public partial class SDKContainer
    {
        #region private methods....................

        #region 处理 Player 中关于 VMS 的 Event ...............

        #region 处理VMS播放器中的 事件
        /// <summary>
        /// Handles one VMS event callback. It builds the event time from e.timestr, raises the
        /// video-analytics notification for event id 3 only, and then raises
        /// OnEventStateChangedEvent for every event whose timestr is non-empty.
        /// </summary>
        private void SDKContainer_nx_on_event(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_eventEvent e)
        {
            #region comments
            //system_state = 0:idle
            //system_state = 1:inited
            //system_state = 2: initing
            //system_state = 3: host not found
            //system_state = 4: system ready
            //system_state = 5: live
            //system_state = 8: playback init
            //system_state = 9: slow scan
            //system_state = 11: playback
            //system_state = 12: playback ex
            //system_state = 13: backup
            //system_state = 14: backup busy
            //system_state = 15: backup done
            //system_state = 16: backup fail
            //system_state = 17: backup pause
            //system_state = 18: backup cancel 
            //error_code = 20:  video compression error
            //error_code = 21:  open file error
            //error_code = 5:   user account/password is wrong
            //error_code = 7:   illegal operation
            //error_code = 6:   vms server is busy, please try again later
            //event_id = 1:  vl
            //event_id = 2:  pos
            //event_id = 3:  va
            //event_id = 5:   io
            //event_id = 4:   da
            //event_id = 8:   log
            //event_id = 10:  nvr
            //event_id = 11:  nvv
            #endregion

            if (e.timestr == "")
                return;
            // timestr must hold at least 19 characters: two-digit hour, minute, second, day and
            // month at offsets 0, 3, 6, 9 and 12, and a four-digit year at offset 15. A shorter
            // string throws ArgumentOutOfRangeException and non-digit fields throw
            // FormatException. Nothing here catches either one, so the exception goes back to the
            // raising control.
            int hour = int.Parse(e.timestr.Substring(0, 2));
            int minute = int.Parse(e.timestr.Substring(3, 2));
            int second = int.Parse(e.timestr.Substring(6, 2));
            int day = int.Parse(e.timestr.Substring(9, 2));
            int month = int.Parse(e.timestr.Substring(12, 2));
            int year = int.Parse(e.timestr.Substring(15, 4));

            // The DateTime constructor throws ArgumentOutOfRangeException for impossible values
            // such as month 13 or hour 24, so a malformed but correctly sized string also aborts
            // the handler before any listener is called.
            System.DateTime eventDateTime = new System.DateTime(year, month, day, hour, minute, second);
            // Event id 3 is video analytics. It gets its own notification before the general one,
            // which means a VA event reaches both OnVAEventStatusChanged and OnEventStateChangedEvent.
            if (e.eventID == 3)
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Va type=" + e.vaType + ",status=" + e.triggeringStatus + ",cam number=" + (e.srcID));
                // srcID is 1-based in this event, and the OnVAEventStatusChanged listener receives a 0-based camera
                // index (srcID 1 becomes 0). The OnEventStateChangedEvent call below passes srcID unchanged.
                if (OnVAEventStatusChanged != null)
                    OnVAEventStatusChanged(this, SiteID, e.srcID - 1, e.vaType, e.triggeringStatus);
            }

            // eventID and state are cast straight to the FenriNia enums. A C# enum cast does not
            // check the range, so an unknown numeric id reaches listeners as an unnamed enum value
            // rather than failing.
            if (OnEventStateChangedEvent != null)
                OnEventStateChangedEvent(this, (FenriNia.FenriNia.EventTypes)e.eventID, e.srcID, (FenriNia.FenriNia.EventStatus)e.state, eventDateTime, SDKIndex);
        }
        #endregion

        #region 处理VMS播放器中的 错误信息
        /// <summary>
        /// Filters and forwards VMS error codes. For code -2001 it also asks the SDK for its
        /// password blackout period and passes that value along; every other code passes 0.
        /// </summary>
        private void SDKContainer_nx_on_error(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_errorEvent e)
        {
            // Connecting and connection-closed codes are progress signals rather than failures.
            // They return before logging, so listeners never see them through OnErrorEvent.
            switch (e.error_code)
            {
                case -8: //connecting
                case -9: //connection closed
                    return;
            }

            // Every code that gets past the switch is logged with the unit type and slot index
            // before listeners are told, so errors are recorded even when no one subscribes to
            // OnErrorEvent.
            MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->SDK[" + SDKIndex + "]'s Error=" + e.error_code);
            short pwdblackoutperiod = 0;
            // The blackout period is read only for this one code, and the SDK is queried at the
            // moment the error arrives, so the value belongs to this error.
            if (e.error_code == -2001)
                pwdblackoutperiod = GarraRexVMSSDK().TS_get_pwd_blackout_period();

            if (OnErrorEvent != null)
                OnErrorEvent(this, m_sdkIndex, e.error_code, pwdblackoutperiod);
        }
        #endregion

        #region 处理VMS播放器中的 状态转变
        /// <summary>
        /// Clears all per-connection UI and SDK state after a VMS disconnect. Its object parameter
        /// matches SendOrPostCallback, so m_checkDisconnectTimer_Elapsed can post it through
        /// m_uiContext; the state argument is ignored. The Idle branch of the state handler also
        /// calls it directly with null.
        /// </summary>
        private void DisconnectSDKHandle(object state)
        {
            // m_lastSDKState is forced to Idle here too, so the posted watchdog path leaves the
            // same last-state value as a real Idle callback. The next Connected callback is
            // therefore handled normally rather than taken for an out-of-order one.
            m_lastSDKState = SDKState.Idle;
            if (m_framePanelCtrl != null)
            {
                // These panel calls remove overlays and switch off the PTZ, comment, capture,
                // digital PTZ and spot icons, then Reset the panel, which leaves no icon from the
                // dropped connection on screen.
                m_framePanelCtrl.ClearOverLayBitMapTable();
                m_framePanelCtrl.SetPTZIconStatus(false, false);
                m_framePanelCtrl.SetDisplayVideoCommentIcon(null, false, -1);
                m_framePanelCtrl.SetDisplayCaptureIcon(false);
                m_framePanelCtrl.SetDisplayDPTZIcon(false);
                m_framePanelCtrl.SetSupportSpotControl(false);
                m_framePanelCtrl.Reset();
            }
            SetCursor(Cursors.Default);

            // Disable audio listening and PA broadcasting
            GarraRexVMSSDK().nxa_audio = false;
            GarraRexVMSSDK().nxa_pa = false;
            // Passing false with an empty string hides any "Connecting" text that
            // DisplayMessageInFramePanelCtrl put up during Authenticating.
            DisplayMessageInFramePanelCtrl(false, "");
            if (OnDisconnectedEvent != null)
                OnDisconnectedEvent(this, m_sdkIndex);
            // ResetVariables runs last, after OnDisconnectedEvent has been raised, so listeners still see this
            // slot's values while they handle the disconnect.
            ResetVariables();
        }

        /// <summary>
        /// Returns the cached relay count. It is filled on Connected, from the VMS SDK overload or
        /// from the ONVIF or MPClient manager, and holds whatever ResetVariables leaves after a
        /// disconnect.
        /// </summary>
        public int GetMaxNumOfSwitches()
        {
            return m_maxNumOfSwitches;
        }

        /// <summary>
        /// Only mUrl is read from the argument. The pack itself is looked up in this container's
        /// m_tvtSdkPackList by that URL, and the result is null when no pack is registered for it.
        /// </summary>
        private TvtSdkPackList.TvtPack GetTvtPack(TvtSdkPackList tvtSdkPackList)
        {
            return m_tvtSdkPackList.GetTvtPack(tvtSdkPackList.mUrl);
        }

        /// <summary>
        /// Only the GarraRexVMS backend has a global request; for every other SDK type the call
        /// does nothing.
        /// </summary>
        public void GlobalRequest()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_global_request();
                    break;
            }
        }

        /// <summary>
        /// Tracks the VMS system state in m_lastSDKState and reacts to Idle, Connected, Connecting,
        /// Authenticating and Live; other states are only recorded. The log line is written only
        /// when ShowConnectionStatusInSDK is set.
        /// </summary>
        void SDKContainer_nx_on_system_state_changed(object sender, AxMeldeLin._DGarraRex_VMSEvents_nx_on_system_state_changedEvent e)
        {
            if (ShowConnectionStatusInSDK)
                MelveTix.AsyncLogWriter.logMessage(this, m_unitType + "->SDK[" + SDKIndex + "]'s Status=" + (SDKState)e.state);

            //Sometimes there is state outoforder
            //special case, a connected state callback received after live is ignored
            if (m_lastSDKState == SDKState.Live && e.state == ((int)SDKState.Connected))
            {
                // The late Connected is still stored as the last state, so a second Connected
                // straight after it is no longer seen as out of order and runs the full Connected
                // branch.
                m_lastSDKState = (SDKState)e.state;
                return;
            }

            m_lastSDKState = (SDKState)e.state;
            switch (e.state)
            {
                case ((int)SDKState.Idle):
                    // Idle means the connection is gone. The flags are cleared first so code
                    // called from DisconnectSDKHandle and from the disconnect listeners sees the
                    // site as disconnected.
                    m_isGarraRexSiteConnected = false;
                    IsDisconnectedOnFirstCallBack = true;
                    // The real callback arrived, so the 20-second watchdog armed by Disconnect is
                    // stopped and will not run DisconnectSDKHandle a second time.
                    if (m_checkDisconnectTimer != null)
                        m_checkDisconnectTimer.Stop();

                    DisconnectSDKHandle(null);

                    // In standby mode the container goes back to waiting for a dial-back on
                    // m_standbyPort right after the teardown.
                    if (m_isStandby)
                    {
                        StartDialbackStandby(m_standbyPort);
                    }

                    if (m_framePanelCtrl != null)
                        m_framePanelCtrl.SetShowLogo(true);
                    break;
                case ((int)SDKState.Connected):
                    // Connected marks the site as connected, clears the status text, caches the
                    // relay count for GetMaxNumOfSwitches() and then tells listeners through
                    // OnConnectedEvent.
                    m_isGarraRexSiteConnected = true;
                    DisplayMessageInFramePanelCtrl(false, "");
                    m_maxNumOfSwitches = GetMaxNumOfSwitches(GarraRexVMSSDK());

                    if (OnConnectedEvent != null)
                        OnConnectedEvent(this, m_sdkIndex);

                    if (m_framePanelCtrl != null)
                    {
                        m_framePanelCtrl.SetDisplayCaptureIcon(true);
                    }
                    // Clears the custom overlay layer of the camera at m_camIndex, which is cast
                    // to short for the call.
                    ClearCustomLayer((short)m_camIndex);

                    // An empty SDK user name is the guest-mode case. The Recording, VideoBackup
                    // and SystemSetting rights are removed unless the SDK reports a basic admin
                    // user (any non-zero value). The account info event is raised only in this
                    // guest branch.
                    if (GarraRexVMSSDK().nxc_username == "")
                    {
                        //guest mode
                        short isBasicAdminAccount = 0;
                        GarraRexVMSSDK().TS_get_is_basic_admin_user(ref isBasicAdminAccount);
                        if (isBasicAdminAccount == 0)
                        {
                            m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.Recording)] = false;
                            m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.VideoBackup)] = false;
                            m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.SystemSetting)] = false;
                        }
                        if (m_onAccountInfoReceivedEvent != null)
                            m_onAccountInfoReceivedEvent(this, m_sdkIndex, m_garraRexAccountRight);
                    }

                    // The four external camera property requests go out only while the state is
                    // NoRequest. Setting Requesting first means later Connected callbacks do not
                    // send them again while this state holds.
                    if (m_stateForCameraPropertiesForPTZ == PTZCameraPropertiesState.NoRequest)
                    {
                        m_stateForCameraPropertiesForPTZ = PTZCameraPropertiesState.Requesting;
                        GarraRexVMSSDK().TS_req_external_camera_properties_with_cam_id_feature_id((ushort)(m_camIndex), (ushort)61);// DWELL_ASSOCIATED_WITH_PATROLLING,                           
                        GarraRexVMSSDK().TS_req_external_camera_properties_with_cam_id_feature_id((ushort)(m_camIndex), (ushort)62);// INTERVAL_BETWEEN_AUTOPAN_CONTINUES                            
                        GarraRexVMSSDK().TS_req_external_camera_properties_with_cam_id_feature_id((ushort)(m_camIndex), (ushort)63);// QUAD_CHANNELS_SWITCHING_INTERVAL                            
                        GarraRexVMSSDK().TS_req_external_camera_properties_with_cam_id_feature_id((ushort)(m_camIndex), (ushort)19);// Capabilities                            
                    }


                    // The PTZ id is refreshed from the SDK on each Connected.
                    m_actualPTZID = GetPTZIDFromSDK();

                    // POS text decoding is set to UTF-8 when the site asks for it; otherwise "-1"
                    // is written to the same TextCoding variable.
                    if (m_siteObj.isPosUseUtf8)
                    {
                        GarraRexVMSSDK().TS_set_var("TextCoding", "UTF8");
                    }
                    else 
                    {
                        GarraRexVMSSDK().TS_set_var("TextCoding", "-1");
                    }
                    break;
                // Connecting raises OnConnectingEvent and hides the idle logo so the panel can
                // show video.
                case ((int)SDKState.Connecting):
                    if (OnConnectingEvent != null)
                        OnConnectingEvent(this, m_sdkIndex);

                    if (m_framePanelCtrl != null)
                        m_framePanelCtrl.SetShowLogo(false);
                    break;

                // Only Authenticating puts up the translated "Connecting" message with the site
                // name; Connected or Disconnect clears it.
                case (int)(SDKState.Authenticating):
                    DisplayMessageInFramePanelCtrl(true, LangTranslator.Translate("Connecting") + " " + m_siteName);
                    break;
                // Live only forwards to OnLiveEvent; the UI setup was already done on Connected.
                case ((int)SDKState.Live):
                    if (OnLiveEvent != null)
                        OnLiveEvent(this, m_sdkIndex);
                    break;
            }// switch
        }
        #endregion

        #endregion

        #endregion

        #region Common function（公用方法）....................

        /// <summary>
        /// Starts a disconnect for the current backend. It returns true when a disconnect was begun
        /// or a TVT routine was restarted, and false when nothing was started or an exception was
        /// caught and logged.
        /// </summary>
        public bool Disconnect()
        {
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] SDKContainer->Disconnect");
            short sysState = 0;
            bool isConnectCalled = false;	// if Connect method is called to be able to call Disconnect method
            try
            {
                switch (m_sdkType)
                {
                    case Type.GarraRexVMS:
                        // Not idle: the disconnect is asynchronous. The method returns true at
                        // once, and cleanup waits for the Idle callback or the watchdog.
                        if (GarraRexVMSSDK().nx_sys_state != Convert.ToInt16(SDKState.Idle))
                        {
                            // The watchdog is created once and reused. Its Elapsed handler is
                            // attached only here, so repeated disconnects never add a second
                            // handler.
                            if (m_checkDisconnectTimer == null)
                            {
                                m_checkDisconnectTimer = new System.Timers.Timer();
                                m_checkDisconnectTimer.Interval = 20000;

                                //sometime VMS could not call back system_state_changed, we need a timer to fix it
                                m_checkDisconnectTimer.Elapsed += new ElapsedEventHandler(m_checkDisconnectTimer_Elapsed);
                            }
                            // Stop then Start restarts the full 20000 ms (20 second) countdown
                            // even if an earlier disconnect had left it running.
                            m_checkDisconnectTimer.Stop();
                            m_checkDisconnectTimer.Start();
                            // Setting nxc_connect to false is what asks the control to disconnect;
                            // the state-change callback later reports Idle.
                            GarraRexVMSSDK().nxc_connect = false;
                            return true;
                        }
                        else
                            GarraRexVMSSDK().nxc_connect = false;
                        break;

                    case Type.GarraRexVMSPlayback:
                        // When playback runs through the TVT playback manager, the disconnect is
                        // handed to it and the method returns false, as isConnectCalled stays
                        // unset.
                        if (m_isPlaybackTvt == true && m_playbackTvtManager != null)
                        {
                            m_playbackTvtManager.Disconnect();
                        }
                        else 
                        {
                            GarraRexVMSPlaybackSDK().TS_get_system_state(ref sysState);
                            // A system state of 0 means nothing is connected, so TS_disconnect is
                            // skipped and false is returned.
                            if (sysState != 0)
                            {
                                short result = GarraRexVMSPlaybackSDK().TS_disconnect();
                                // A non-negative result returns true straight away. A negative
                                // result is logged, and the method still returns true because
                                // isConnectCalled is set.
                                if (result >= 0)
                                    return true;
                                else
                                {
                                    // isConnectCalled is set here, so the method's final return
                                    // passes true even though the playback disconnect reported an
                                    // error.
                                    isConnectCalled = true;
                                    MelveTix.AsyncLogWriter.logMessage(this, "Disconnect SDK error, result=" + result);
                                }
                            }
                        }
                        break;

                    case Type.TvtSdk:
                        {
                            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] ,SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",SDKContainer->Disconnect");
                            string url = m_tvtSdkPackList.mUrl;
                            // A pack registered for the current URL means the TVT connection
                            // routines for that URL are restarted for this slot, which resets
                            // their query queue, and the method returns true. With no pack, only a
                            // debug line is written and false is returned.
                            TvtSdkPackList.TvtPack tvtPack = m_tvtSdkPackList.GetTvtPack(url);
                            if (tvtPack != null)
                            {
                                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] ,SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + " Call call resume queue");
                                m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);//reset all query queue
                                isConnectCalled = true;
                            }
                            else
                            {
                                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] ,SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",SDKContainer->Disconnect skipped");                                
                            }
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the SDK calls is logged and reported as false, so callers
                // cannot tell it apart from "nothing to disconnect".
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
            // Reached by every path that did not return early: false for an idle VMS, a TVT
            // playback manager or a missing TVT pack, and true for a failed playback TS_disconnect
            // or a restarted TVT routine.
            return isConnectCalled;
        }

        /// <summary>
        /// Runs on a System.Timers thread-pool thread when no Idle callback followed Disconnect
        /// within 20 seconds. Stopping the timer first means it fires once per Disconnect, as a
        /// System.Timers.Timer repeats by default.
        /// </summary>
        private void m_checkDisconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_checkDisconnectTimer.Stop();
            MelveTix.AsyncLogWriter.logError(this, "No disconnect callback after disconnect>>");
            // DisconnectSDKHandle touches UI controls, so it is posted to the captured UI context.
            // With no context, the timeout is only logged and no cleanup runs.
            if (m_uiContext != null)
                m_uiContext.Post(DisconnectSDKHandle, null);
        }

        /// <summary>
        /// The name is always stored for later log and message text, and it is pushed into the SDK
        /// only for the playback backend.
        /// </summary>
        public void SetSiteName(string siteName)
        {
            m_siteName = siteName;
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    {
                        GarraRexVMSPlaybackSDK().TS_set_site_name(siteName);
                        break;
                    }
            }
        }

        /// <summary>
        /// Only the playback SDK takes camera names; camIdx is narrowed to short, so the caller
        /// must keep it within the short range.
        /// </summary>
        public void SetCamName(int camIdx, string camName)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    {
                        GarraRexVMSPlaybackSDK().TS_set_cam_name((short)camIdx, camName);
                        break;
                    }
            }
        }

        /// <summary>
        /// Event matrices are forwarded only to the ONVIF or MPClient manager matching m_sdkType;
        /// for the VMS, playback and TVT types the call does nothing.
        /// </summary>
        public void SetEvent(FenriNia.FenriNia.EventTypes eventType, ushort eventSource, FenriNia.FenriNia.EventMatrix[] eventMatrix, bool isInstalledStatus, bool isPlayback)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexOnvif:
                    m_onvifInterfaceManagerEx.SetEvent(eventType, eventSource, eventMatrix);
                    break;
                case Type.MPClient:
                    m_mpClientManager.SetEvent(eventType, eventSource, eventMatrix);
                    break;
            }
        }
        #endregion

        #region OnvifInterfaceManager

        /// <summary>
        /// Connects an MPClient site. The callback delegates are created once and kept in fields,
        /// so every later connect passes the same delegate instances. The address is resolved from
        /// the site's first suitable phone entry.
        /// </summary>
        public bool MPClientConnect(SiteObj siteObj)
        {
            m_siteObj = siteObj;

            if (onOnvifVideoReady == null)
                onOnvifVideoReady = new DllInterface.OnLiveVideoReadyFunction(OnOnvifFrameReceivedEvent);
            if (onOnvifSysStateChangedEx == null)
                onOnvifSysStateChangedEx = new DllInterface.OnSysStateChangedEx(OnOnvifSysStateChangedEvent);
            if (onEventStateChangedEvent == null)
                onEventStateChangedEvent = new DllInterface.OnEventStateChangedEvent(OnOnvifEventStatusChangedEvent);
            if (onOnvifMouseEvent == null)
                onOnvifMouseEvent = new DllInterface.OnMouseEvent(onDisplayModuleMouseEvent);

            DllInterface.ConnectInfo connectInfo = new DllInterface.ConnectInfo();
            string ip = "";
            int port = 0;
            // The site entry string may hold an IP or a DDNS name plus port; the converter writes
            // both values back through ref. ip stays "" and port stays 0 if it sets neither.
            CalroZa.EnvironmentManager.ConvertOnvifIpOrDdnsStringToIPAndPort(m_mySiteTreeViewManager.GetSuitablePhoneForASite(siteObj.SiteID, 0), ref ip, ref port);
            connectInfo.IP = ip;
            // port is narrowed to ushort, so a value outside 0–65535 wraps instead of failing.
            connectInfo.Port = (ushort)port;
            connectInfo.Username = siteObj.userName;
            connectInfo.Password = siteObj.Password;
            connectInfo.ProfileName = siteObj.OnvifConfig.Name2;



            // The argument passed as null has no handler here. State changes arrive at
            // OnOnvifSysStateChangedEvent and events at OnOnvifEventStatusChangedEvent.
            m_mpClientManager.Connect(m_siteObj, connectInfo, m_onvifDisplay, onOnvifVideoReady, null, onOnvifSysStateChangedEx, onEventStateChangedEvent, onOnvifMouseEvent);

            // true only means the request was handed to the manager; success or failure arrives
            // later through the state callback.
            return true;
        }

        /// <summary>
        /// Same connect sequence as MPClientConnect but through the ONVIF interface manager. The
        /// only extra step is setting the current video mode before Connect.
        /// </summary>
        public bool OnvifConnectUsingOnvifInterfaceManager(SiteObj siteObj)
        {
            m_siteObj = siteObj;

            if (onOnvifVideoReady == null)
                onOnvifVideoReady = new DllInterface.OnLiveVideoReadyFunction(OnOnvifFrameReceivedEvent);
            if (onOnvifSysStateChangedEx == null)
                onOnvifSysStateChangedEx = new DllInterface.OnSysStateChangedEx(OnOnvifSysStateChangedEvent);
            if (onEventStateChangedEvent == null)
                onEventStateChangedEvent = new DllInterface.OnEventStateChangedEvent(OnOnvifEventStatusChangedEvent);
            if (onOnvifMouseEvent == null)
                onOnvifMouseEvent = new DllInterface.OnMouseEvent(onDisplayModuleMouseEvent);

            DllInterface.ConnectInfo connectInfo = new DllInterface.ConnectInfo();
            string ip = "";
            int port = 0;
            CalroZa.EnvironmentManager.ConvertOnvifIpOrDdnsStringToIPAndPort(m_mySiteTreeViewManager.GetSuitablePhoneForASite(siteObj.SiteID, 0), ref ip, ref port);
            connectInfo.IP = ip;
            connectInfo.Port = (ushort)port;
            connectInfo.Username = siteObj.userName;
            connectInfo.Password = siteObj.Password;
            connectInfo.ProfileName = siteObj.OnvifConfig.Name2;

            // The mode is set before Connect so the stream is opened with it.
            m_onvifInterfaceManagerEx.setVideoMode((int)m_currentVideoMode);
            m_onvifInterfaceManagerEx.Connect(m_siteObj, connectInfo, m_onvifDisplay, onOnvifVideoReady, null, onOnvifSysStateChangedEx, onEventStateChangedEvent, onOnvifMouseEvent);

            return true;
        }

        /// <summary>
        /// The incoming srcID is 0-based. It is raised by one so that OnEventStateChangedEvent receives the same 1-based
        /// source numbering the VMS event path uses.
        /// </summary>
        private void OnOnvifEventStatusChangedEvent(FenriNia.FenriNia.EventTypes type, short srcID, FenriNia.FenriNia.EventStatus state, System.DateTime eventDateTime, int globalSdkIndex)
        {
            // Example: a source reported as 0 reaches listeners as 1.
            if (OnEventStateChangedEvent != null)
                OnEventStateChangedEvent(this, type, (short)(srcID + 1), state, eventDateTime, SDKIndex);
        }

        /// <summary>
        /// Maps ONVIF and MPClient manager states onto the same container events the VMS path
        /// raises. The match is made by casting the int state to OnvifInterfaceManagerEx.States,
        /// and values outside the four handled cases are only logged.
        /// </summary>
        private void OnOnvifSysStateChangedEvent(long sdkIdx, int camIdx, int state)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "OnOnvifSysStateChangedEvent=" + state);
            switch ((CommonClass.OnvifInterfaceManagerEx.States)state)
            {
                case OnvifInterfaceManagerEx.States.Connecting:
                    DisplayMessageInFramePanelCtrl(true, LangTranslator.Translate("Connecting") + " " + m_siteObj.Name);
                    if (OnConnectingEvent != null)
                        OnConnectingEvent(this, SDKIndex);

                    if (m_framePanelCtrl != null)
                        m_framePanelCtrl.SetShowLogo(false);
                    break;
                // Connected is handled as the start of viewing: the message is cleared, capture is
                // enabled, and the relay count and PTZ support are read from whichever manager
                // matches m_sdkType.
                case OnvifInterfaceManagerEx.States.Connected:
                    //Got to live
                    DisplayMessageInFramePanelCtrl(false, "");

                    if (m_framePanelCtrl != null)
                    {
                        m_framePanelCtrl.SetPTZIconStatus(false, false);
                        m_framePanelCtrl.SetDisplayVideoCommentIcon(null, false, -1);
                        m_framePanelCtrl.SetDisplayCaptureIcon(true);
                    }

                    //GetMaxNumOfSwitches(), for onvif it should call
                    switch (m_sdkType)
                    {
                        case Type.GarraRexOnvif:
                            if (m_onvifInterfaceManagerEx != null)
                            {
                                // Stores the relay count that GetMaxNumOfSwitches() later returns,
                                // so ONVIF and VMS callers read it the same way.
                                m_maxNumOfSwitches = m_onvifInterfaceManagerEx.GetNumOfRelay();
                                m_isDllSupportPTZCam = m_onvifInterfaceManagerEx.IsSupportPTZ;
                            }
                            break;
                        case Type.MPClient:
                            if (m_mpClientManager != null)
                            {
                                m_maxNumOfSwitches = m_mpClientManager.GetNumOfRelay();
                                m_isDllSupportPTZCam = m_mpClientManager.IsSupportPTZ;
                            }
                            break;
                    }

                    // Listeners get OnConnectedEvent and then the account info. Unlike the VMS
                    // guest path, the rights are sent unchanged.
                    if (OnConnectedEvent != null)
                        OnConnectedEvent(this, SDKIndex);

                    if (m_onAccountInfoReceivedEvent != null)
                        m_onAccountInfoReceivedEvent(this, m_sdkIndex, m_garraRexAccountRight);

                    //BG 5875/5889 Onvif Connection: using this event was first step to display a blue border around to show the Onvif cam/site was connected.

                    if (OnEventStateChangedEvent != null)
                        OnEventStateChangedEvent(this, FenriNia.FenriNia.EventTypes.Alarm, 1, FenriNia.FenriNia.EventStatus.Normal, DateTime.Now, SDKIndex);
                    // Both the Alarm and the audio event are raised as Normal on source 1 with the
                    // current local time, so listeners start from a known state for each.
                    if (OnEventStateChangedEvent != null)
                        OnEventStateChangedEvent(this, FenriNia.FenriNia.EventTypes.EVENT_AUDIO, 1, FenriNia.FenriNia.EventStatus.Normal, DateTime.Now, SDKIndex);

                    break;
                case OnvifInterfaceManagerEx.States.Live:
                    {
                        // The audio settings are filled for a single audio channel and no PA
                        // channel. maxAudioChannel takes iOfPA, which is 1.
                        int iOfAudioChannel = 1;
                        int iOfPA = 1;//just one
                        if (iOfAudioChannel > 0)
                        {
                            m_currentAudioSetting.maxAudioChannel = Convert.ToInt16(iOfPA);
                            m_currentAudioSetting.isSupportMultiPA = false;
                            m_currentAudioSetting.audioReceptionEnable = true;
                            m_currentAudioSetting.maxPAChannel = 0;
                            m_currentAudioSetting.currentPAChannel = 0;
                            m_currentAudioSetting.isPAUsingByOthers = false;
                            m_currentAudioSetting.paEnable = false;
                            m_currentAudioSetting.paInternal[0] = false;
                            m_currentAudioSetting.paInstalled[0] = false;

                            // With one audio channel only index 0 matches the first clause. The
                            // second clause needs i < 1 as well, so it adds no index. Example:
                            // with an array of length 4, index 0 is installed and internal, and
                            // indexes 1–3 are cleared.
                            for (int i = 0, j = m_currentAudioSetting.audioReceptionInstalled.Length; i < j; i++)
                            {
                                if ((i < iOfAudioChannel)
                                    || (i < iOfPA && i >= ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM_BEFORE_1_22))
                                {
                                    m_currentAudioSetting.audioReceptionInstalled[i] = true;
                                    m_currentAudioSetting.audioReceptionInternal[i] = true;
                                }
                                else
                                {
                                    m_currentAudioSetting.audioReceptionInstalled[i] = false;
                                    m_currentAudioSetting.audioReceptionInternal[i] = false;
                                }
                            }

                            // Audio rights are granted here, on Live, so listeners see them
                            // together with the audio settings when OnLiveEvent is raised.
                            m_garraRexAccountRight.groupRight[Convert.ToInt32(GroupRights.Audio)] = true;
                        }//if
                        else
                        {
                            m_currentAudioSetting.maxAudioChannel = 0;
                            m_currentAudioSetting.isSupportMultiPA = false;
                            m_currentAudioSetting.audioReceptionEnable = false;
                        }

                        if (OnLiveEvent != null)
                            OnLiveEvent(this, SDKIndex);
                    }
                    break;
                // Disconnected repeats the VMS teardown steps on the panel but does not reset the
                // cursor or the VMS audio flags. OnDisconnectedEvent is raised before
                // ResetVariables so listeners still see the slot's values.
                case OnvifInterfaceManagerEx.States.Disconnected:
                    if (m_framePanelCtrl != null)
                    {
                        m_framePanelCtrl.SetShowLogo(true);
                    }
                    DisplayMessageInFramePanelCtrl(false, "");
                    if (m_framePanelCtrl != null)
                    {
                        m_framePanelCtrl.ClearOverLayBitMapTable();
                        m_framePanelCtrl.SetPTZIconStatus(false, false);
                        m_framePanelCtrl.SetDisplayVideoCommentIcon(null, false, -1);
                        m_framePanelCtrl.SetDisplayCaptureIcon(false);
                        m_framePanelCtrl.SetDisplayDPTZIcon(false);
                        m_framePanelCtrl.SetSupportSpotControl(false);
                        m_framePanelCtrl.Reset();
                    }

                    if (OnDisconnectedEvent != null)
                        OnDisconnectedEvent(this, m_sdkIndex);
                    ResetVariables();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Receives each ONVIF or MPClient frame, but only uses it to choose the stream resolution;
        /// the buffer and sizes are not read. Any exception, for example from a null panel or an
        /// out-of-range CamIndex, is logged and swallowed so the callback returns normally.
        /// </summary>
        private void OnOnvifFrameReceivedEvent(long userHandle, int deviceId, byte[] outBufPt, int imgSize, int width, int height, int frameType, int codec, int isMissedFrame)
        {
            bool useOfHighDisplay = true;
            try
            {
                if (useOfHighDisplay)
                {
                    // Panels at least 960 pixels wide ask for the high-resolution stream. Example:
                    // at width 1280 with the flag false the manager is switched to high resolution
                    // and the flag set. At width 800 it is switched back and the flag cleared.
                    if (m_framePanelCtrl.Width >= 960)
                    {
                        // The per-camera flag records the last choice, so the manager property is
                        // written only when the choice changes and not on every frame.
                        if (m_tvtUseMainStreamCamList[CamIndex] == false)
                        {
                            switch (m_sdkType)
                            {
                                case Type.GarraRexOnvif:
                                    m_onvifInterfaceManagerEx.IsUsingHighResolution = true;
                                    break;
                                case Type.MPClient:
                                    m_mpClientManager.IsUsingHighResolution = true;
                                    break;
                            }
                            m_tvtUseMainStreamCamList[CamIndex] = true;
                        }
                    }
                    else
                    {
                        if (m_tvtUseMainStreamCamList[CamIndex] == true)
                        {
                            switch (m_sdkType)
                            {
                                case Type.GarraRexOnvif:
                                    m_onvifInterfaceManagerEx.IsUsingHighResolution = false;
                                    break;
                                case Type.MPClient:
                                    m_mpClientManager.IsUsingHighResolution = false;
                                    break;
                            }
                            m_tvtUseMainStreamCamList[CamIndex] = false;
                        }
                    }
                }
                else
                {
                    if (m_tvtUseMainStreamCamList[CamIndex] == true)
                    {
                        switch (m_sdkType)
                        {
                            case Type.GarraRexOnvif:
                                m_onvifInterfaceManagerEx.IsUsingHighResolution = false;
                                break;
                            case Type.MPClient:
                                m_mpClientManager.IsUsingHighResolution = false;
                                break;
                        }
                        m_tvtUseMainStreamCamList[CamIndex] = false;
                    }
                }

            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Returns true at once; the panel reset and listener notification come from the
        /// Disconnected state callback.
        /// </summary>
        public bool OnvifDisconnectUsingOnvifInterface()
        {
            m_onvifInterfaceManagerEx.Disconnect();
            return true;
        }

        /// <summary>
        /// Same as the ONVIF disconnect: true at once, with cleanup driven by the Disconnected
        /// state callback.
        /// </summary>
        public bool MPClientDisconnect()
        {
            m_mpClientManager.Disconnect();
            return true;
        }

        #region TVT Methods

        /// <summary>
        /// Marks the TVT pack list as disconnecting and posts the real work to the UI context. The
        /// flag is set even when there is no context, and the method then returns false without
        /// queuing anything.
        /// </summary>
        public bool tvtDisconnect()//DisConnect()
        {
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "],SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",SDKContainer->tvtDisconnect");
            m_tvtSdkPackList.mIsDisconnecting = true;
            if (m_uiContext != null)
            {
                // The posted state value 0 is ignored by tvtDisconnectInMainThread.
                m_uiContext.Post(tvtDisconnectInMainThread, 0);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs on the UI thread. When a pack exists for the current URL, it resets the panel and
        /// cursor, builds a TvtObject carrying this slot's credentials and callbacks, queues it for
        /// the URL and restarts the connection routines. When there is no pack, nothing is done.
        /// </summary>
        private void tvtDisconnectInMainThread(object state)
        {
            TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current URL = " + m_tvtSdkPackList.mUrl + ",SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + " Call  TVT Disconnect");
            string url = m_tvtSdkPackList.mUrl;
            TvtSdkPackList.TvtPack tvtPack = GetTvtPack(m_tvtSdkPackList);
            if (tvtPack != null)
            {
                #region reset display
                if (m_framePanelCtrl != null)
                {
                    m_framePanelCtrl.ClearOverLayBitMapTable();
                    m_framePanelCtrl.SetPTZIconStatus(false, false);
                    m_framePanelCtrl.SetDisplayVideoCommentIcon(null, false, -1);
                    m_framePanelCtrl.SetDisplayCaptureIcon(false);
                    m_framePanelCtrl.SetDisplayDPTZIcon(false);
                    m_framePanelCtrl.SetSupportSpotControl(false);
                    m_framePanelCtrl.Reset();
                }
                #endregion
                SetCursor(Cursors.Default);

                // The object carries the same callbacks as a live connection, so any replies from
                // the queued routine are still handled by this container.
                TvtObject tvtObject = new TvtObject();
                // mCurrentCamIndex is 1-based and the object wants a 0-based index: camera 3 is
                // queued as 2.
                tvtObject.mCamIndex = m_tvtSdkPackList.mCurrentCamIndex - 1;
                tvtObject.mNetworkUrl = url;
                tvtObject.mPassword = m_tvtSdkPackList.mPassword;
                tvtObject.mSiteName = m_siteName;
                tvtObject.mTvtOnError = onTvtError;
                tvtObject.mTvtOnEventChanged = onEventChanged;
                tvtObject.mTvtOnFrameReady = onTvtLiveVideoReady;
                tvtObject.mTvtOnAudioReady = onTvtLiveAudioReady;

                // The system-state callback is created once and kept in a field, so every queued
                // object references the same delegate instance.
                if (m_tvtOnSysStateChangedCallback == null)
                    m_tvtOnSysStateChangedCallback = onTvtSysStateChanged;

                tvtObject.mTvtOnRecStatusInfo = onTvtRecStatusChange;
                tvtObject.mTvtOnRelayStatusInfo = onTvtRelayStatusChange;
                tvtObject.mTvtOnSysStateChanged = m_tvtOnSysStateChangedCallback;

                tvtObject.mUrl = url;
                tvtObject.mUsername = m_tvtSdkPackList.mUsername;
                tvtObject.mConnectionType = 1;
                tvtObject.mSdkIndex = m_sdkIndex;

                // A failed queue add is only logged; the routines below are still restarted for
                // this URL.
                if (!m_tvtSdkPackList.addTvtObjectToQueue(url, tvtObject, SDKIndex))
                {
                    MelveTix.AsyncLogWriter.logMessage(this, "SDK[" + SDKIndex + "] TvtDisconnect from " + url + ",S=" + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ",Status=" + "Cannot add to disconnect queue");
                }

                TvtSdkPackList.printDebugMessage(this, "SDK[" + SDKIndex + "] current URL = " + url + ",SiteName = " + m_siteName + ",CamIdx=" + m_tvtSdkPackList.mCurrentCamIndex + ", 3. Call TVT Disconnect connection routine");
                // Starting the routines for the URL and slot is what runs the queue holding the
                // object just added.
                m_tvtSdkPackList.startTvtConnectionRoutines(url, SDKIndex);                
            }
        }

        #endregion
    }
    #endregion
}
