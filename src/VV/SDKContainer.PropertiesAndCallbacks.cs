/*
 * Connects the container to the video control or client its SDK type selects, and turns that
 * control's callbacks and disconnect notices into the container's own events. For the two GarraRex
 * VMS types, Handle and the type must be set before InitCallBack runs. The typed getters cast the
 * stored handle, InitCallBack subscribes the matching control's events and builds the ONVIF and MP
 * client managers with the context DisplayHandle captured, and ResetVariables returns
 * per-connection state to its defaults. DisconnectEventTriggerInMainThread unpacks a disconnect
 * notice and sends synthetic error and state-change calls into the same handlers the controls
 * invoke. Two timers deliver recording-info notices once per start, and the display setters
 * forward overlay options to the live or playback control.
 */
using System;
using System.Text;
using System.IO;
using TalneRo;
using AxMeldeLin;
using LanveLix;
using ProjectGlobal;
using System.Drawing;
using System.Windows.Forms;
using AxObneTro;
using System.IO.Ports;
using CommonClass;
using System.Threading;
using GarraRex.Objects;

namespace VV
{
    public partial class SDKContainer
    {
        #region delegate function
        /// <summary>
        /// Handles a disconnect notice whose state is an object array: element 0 is the error code,
        /// element 1 a message and element 2 a reason. Any element that is missing keeps its
        /// default. The extra-info event goes out first, and then the handling for the current SDK
        /// type.
        /// </summary>
        private void DisconnectEventTriggerInMainThread(Object state)
        {
            TvtSdkPackList.printDebugMessage(this, "SDK["+this.SDKIndex+"] DisconnectEventTriggerInMainThread");
            // A null state stays null and skips all unpacking; a state that is not an object array
            // throws InvalidCastException here.
            Object[] para = (Object[])state;
            // Zero is None, which matches neither SureLinkExpired nor CannotConnect, so a missing
            // error code skips both error branches.
            CommonClass.SureLinkDecoder.Errors err = 0;
            // Empty defaults mean a notice carrying only an error code raises no extra-info event.
            string msgStr = "";
            string reason = "";
            if (para != null)
            {
                if (para.Length > 0)
                {
                    // This is an unboxing cast, so para[0] must hold a boxed Errors value or its
                    // underlying integer type; anything else throws InvalidCastException.
                    err = (SureLinkDecoder.Errors)para[0];
                }

                if (para.Length > 1)
                {
                    // A null element casts to null, which is not equal to "" and so still raises
                    // the extra-info event below, with a null message.
                    msgStr = (string)para[1];
                }

                if (para.Length > 2)
                {
                    reason = (string)para[2];
                }
            }

            // Raised when either string has content; for example a reason alone with an empty
            // message still reaches subscribers.
            if (msgStr != "" || reason != "")
            {
                if (OnSureLinkExtraInfoEvent != null)
                {
                    OnSureLinkExtraInfoEvent(this, m_sdkIndex, msgStr, reason);
                }
            }

            // Live and playback controls get error and state changes synthesized into their own
            // handlers, TvtSdk reports through onTvtError, and the ONVIF and MPClient types do
            // nothing here.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // The error branches need a non-null state, but the state-change call after
                    // them runs even when state is null.
                    if (state != null)
                    {
                        if (err == SureLinkDecoder.Errors.SureLinkExpired)
                        {
                            // The message-box callback runs before the synthetic error, so
                            // subscribers see the box request first.
                            if(OpenMessageBoxThread!=null)
                                OpenMessageBoxThread(this, m_sdkIndex);
                            // Sends the expired-link error into the same handler the
                            // control's own nx_on_error uses, so the existing error display logic
                            // handles it.
                            SDKContainer_nx_on_error(this, new _DGarraRex_VMSEvents_nx_on_errorEvent((short)-2129));
                        }
                        else if (err == SureLinkDecoder.Errors.CannotConnect )
                        {
                            if (OpenMessageBoxThread != null)
                                OpenMessageBoxThread(this, m_sdkIndex);
                            SDKContainer_nx_on_error(this, new _DGarraRex_VMSEvents_nx_on_errorEvent((short)-2103));
                        }
                    }
                    // After any disconnect, the live handler is fed a system-state change with
                    // value 0, whatever the error code was.
                    SDKContainer_nx_on_system_state_changed(this, new _DGarraRex_VMSEvents_nx_on_system_state_changedEvent(0));
                    break;
                // Mirrors the live case through the playback control's TS_on_error and
                // TS_on_system_state_changed handlers.
                case Type.GarraRexVMSPlayback:
                    if (state != null)
                    {
                        if (err == SureLinkDecoder.Errors.SureLinkExpired)
                        {
                            if (OpenMessageBoxThread != null)
                                OpenMessageBoxThread(this, m_sdkIndex);
                            SDKContainer_TS_on_error(this, new _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent((short)-2129));
                        }
                        else if (err == SureLinkDecoder.Errors.CannotConnect)
                        {
                            if (OpenMessageBoxThread != null)
                                OpenMessageBoxThread(this, m_sdkIndex);
                            // The same connection-fail code as for live view above.
                            SDKContainer_TS_on_error(this, new _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent((short)-2103));
                        }
                    }
                    // As with live view, the playback handler always receives state 0, including
                    // when no error branch matched.
                    SDKContainer_TS_on_system_state_changed(this, new _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent(0));
                    break;
                case Type.TvtSdk:
                    // TvtSdk ignores the unpacked error and always reports the same fixed code. It
                    // then raises the connection-lost message event if anyone is subscribed.
                    onTvtError(-2001, 0);
                    if (m_showMessageForConnectionLostEvent != null)
                    {
                        m_showMessageForConnectionLostEvent(this, m_sdkIndex);
                    }
                    break;
                case Type.GarraRexOnvif:
                case Type.MPClient:
                default:
                    break;
            }
        }

        /// <summary>
        /// Stopping first makes the timer one-shot. Each Start gives exactly one
        /// recording-info-changed notice, and restarting it before it fires delays that single
        /// notice.
        /// </summary>
        private void m_delayRecordingInfoChangeTimer_Tick(object sender, EventArgs e)
        {
            m_delayRecordingInfoChangeTimer.Stop();
            if (m_onRecordingInfoChangedEvent != null)
            {
                m_onRecordingInfoChangedEvent(this, m_sdkIndex);
            }
        }

        /// <summary>
        /// Sends m_serverRecordingSettings as it stands when the timer fires, not as it was when
        /// the timer started, with the trailing flag false.
        /// </summary>
        private void m_delayRecordingInfoTimer_Tick(object sender, EventArgs e)
        {
            m_delayRecordingInfoTimer.Stop();
            if (m_onRecordingInfoEvent != null)
            {
                m_onRecordingInfoEvent(this, m_sdkIndex, m_serverRecordingSettings, false);
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Puts per-connection display, PTZ, audio, OSD icon, recording and account-right state
        /// back to defaults. The loops use each array's own length, so those arrays must already be
        /// allocated; the OSD loop instead needs m_osdIconRect to hold at least MAX_NO_OF_ICON
        /// entries.
        /// </summary>
        private void ResetVariables()
        {
            // -1 and "-1" are values that never match a real frame rate or camera list, so the
            // next real value counts as a change.
            m_lastFrameRate = -1;

            m_lastAssociatedCamListNum = "-1";
            m_lastZoomRatioPercent = 100;
            m_displayVideoRatio = DisplayVideoRatio.Auto;
            m_lastDownloadedPTZDriverName = "";

            for (int ii = 0; ii < m_tvtUseMainStreamCamList.Length; ii++)
            {
                m_tvtUseMainStreamCamList[ii] = false;
            }

            m_lanSetting = LiveResolutionLimitSettings.AUTO;
            m_bbSetting = LiveResolutionLimitSettings.AUTO;
            m_nbSetting = LiveResolutionLimitSettings.AUTO;

            m_videoQuality = VideoQuality.Medium;

            m_tempThroughput = 0;

            m_isFirstRecordingInfoReceived = false;
            m_maxNumOfSwitches = Global.MAX_NUM_OF_SWITCH;

            // The timer may not exist yet; it is only stopped here, so a pending delayed
            // recording-info notice is dropped.
            if (m_delayRecordingInfoTimer != null)
            {
                m_delayRecordingInfoTimer.Stop();
            }

            m_siteID = "";
            m_camIndex = 0;

            m_comPortRunTimeDataHistory = "";
            m_isComPortRunTimeEnabled = true;

            m_isPTZControlEnabled = false;
            m_isPTZAutoPanStarted = false;
            m_isPTZStarted = false;
            m_isMouseInsideOSDIcon = false;
            m_isDllSupportPTZCam = false;
            ResetAudioSetting();
            ResetAssociatedCamList();

            // Every group, camera and switch right is set to allowed, and the idle time is set to
            // 0, until account information replaces them.
            for (int i = 0; i < m_garraRexAccountRight.groupRight.Length; i++)
            {
                m_garraRexAccountRight.groupRight[i] = true;
            }

            for (int i = 0; i < m_garraRexAccountRight.camMask.Length; i++)
            {
                m_garraRexAccountRight.camMask[i] = true;
            }

            for (int i = 0; i < m_garraRexAccountRight.switchMask.Length; i++)
            {
                m_garraRexAccountRight.switchMask[i] = true;
            }

            m_garraRexAccountRight.remoteIdleTimeInSec = 0;

            // Zero-size rectangles hold no points, so hit tests against the OSD icons fail until
            // the icons are laid out again.
            for (int i = 0; i < MAX_NO_OF_ICON; i++)
            {
                m_osdIconRect[i] = new Rectangle(0, 0, 0, 0);
            }
            m_hasAlarmEventIcon = false;
            m_hasMotionEventIcon = false;
            m_hasVlEventIcon = false;
            m_hasGlobalEventIcon = false;
            m_hasDigitialPTZIcon = false;
            m_hasAnalogPTZIcon = false;
            m_hasRecordingStatusIcon = false;
            // With recording disabled and the type set to manual, the container shows no server
            // recording until recording info arrives.
            m_serverRecordingSettings.isRecordingEnabled = false;
            m_serverRecordingSettings.isTimeLapseEnabled = false;
            m_serverRecordingSettings.serverRecordingType = ServerRecordingType.ManualRecording;

            m_stateForCameraPropertiesForPTZ = PTZCameraPropertiesState.NoRequest;
            m_stateForCameraPropertiesForSpotControl = CameraPropertiesStateSpotControl.NoRequest;

            m_isTestVideoSettings = false;
            m_videoSettingTestCase = 0;
        }
        #endregion
        #region public functions
        /// <summary>
        /// Changes only the current type; SDKOriType keeps the original, so the two can differ
        /// after this setter is used.
        /// </summary>
        public Type SDKType
        {
            get
            {
                return m_sdkType;
            }
            set
            {
                m_sdkType = value;
            }
        }

        public bool IsPTZStarted
        {
            get
            {
                return m_isPTZStarted;
            }
        }

        /// <summary>
        /// Setting the original type also resets the current type to it, so SDKType and SDKOriType
        /// match again.
        /// </summary>
        public Type SDKOriType
        {
            get
            {
                return m_sdkOriType;
            }
            set
            {
                m_sdkOriType = value;
                m_sdkType = value;
            }
        }




        public string SiteID
        {
            get { return m_siteID; }
            set
            {
                m_siteID = value;
            }
        }

        public bool IsEnabledComPortRunTime
        {
            set
            {
                m_isComPortRunTimeEnabled = value;
            }
            get
            {
                return m_isComPortRunTimeEnabled;
            }

        }


        public int CamIndex
        {
            get { return m_camIndex; }
            set
            {
                m_camIndex = value;
            }
        }

        public int SDKIndex
        {
            get { return m_sdkIndex; }
            set { m_sdkIndex = value; }
        }

        /// <summary>
        /// Holds the live or playback control object that the typed getters below cast, according
        /// to SDKType.
        /// </summary>
        public Object Handle
        {
            get
            {
                return m_handle;
            }
            set
            {
                m_handle = value;
            }
        }

        public Object OnvifHandle
        {
            get
            {
                return m_onvifHandle;
            }
            set
            {
                m_onvifHandle = value;
            }
        }

        /// <summary>
        /// The assigned value is ignored. Setting this captures the calling thread's
        /// SynchronizationContext, which InitCallBack hands to the ONVIF and MP client managers, so
        /// it should be set before InitCallBack.
        /// </summary>
        public Object DisplayHandle
        {
            set
            {
                m_uiContext = SynchronizationContext.Current;
            }
        }

		public FramePanelCtrl FramePanel
        {
            get { return m_framePanelCtrl; }
            set
            {
                m_framePanelCtrl = value;
            }
        }

        /// <summary>
        /// A direct cast returns null when no handle is set and throws InvalidCastException when
        /// the handle is a playback control or another type.
        /// </summary>
        public AxGarraRex_VMS GarraRexVMSSDK()
        {
            return (AxGarraRex_VMS)m_handle;
        }

        public AxGarraRex_VMS_PLAYBACK GarraRexVMSPlaybackSDK()
        {
            return (AxGarraRex_VMS_PLAYBACK)m_handle;
        }

        /// <summary>
        /// Casts the separate ONVIF handle rather than m_handle, so it works independently of the
        /// live or playback control.
        /// </summary>
        public AxLanveLix.AxGarraRexOnvif GarraRexOnvifSDK()
        {
            return (AxLanveLix.AxGarraRexOnvif)m_onvifHandle;
        }

        /// <summary>
        /// Each call adds every handler again with +=, so a second call makes each callback fire
        /// twice, and it also replaces both managers. For the two GarraRex VMS types, m_handle must
        /// already hold the control matching m_sdkType.
        /// </summary>
        public void InitCallBack()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // The working folder is the shared documents path joined with a fixed folder
                    // name using the platform separator.
                    GarraRexVMSSDK().TS_set_working_path(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV");
                    GarraRexVMSSDK().nx_on_system_state_changed += new _DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler(SDKContainer_nx_on_system_state_changed);
                    GarraRexVMSSDK().nx_on_error += new _DGarraRex_VMSEvents_nx_on_errorEventHandler(SDKContainer_nx_on_error);
                    GarraRexVMSSDK().nx_on_event += new _DGarraRex_VMSEvents_nx_on_eventEventHandler(SDKContainer_nx_on_event);
                    GarraRexVMSSDK().nxm_on_drag_enter += new _DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler(SDKContainer_nxm_on_drag_enter);
                    GarraRexVMSSDK().nxm_on_drag_leave += new EventHandler(SDKContainer_nxm_on_drag_leave);
                    GarraRexVMSSDK().nxm_on_drag_drop += new _DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler(SDKContainer_nxm_on_drag_drop);
                    GarraRexVMSSDK().nxm_on_drag_over += new _DGarraRex_VMSEvents_nxm_on_drag_overEventHandler(SDKContainer_nxm_on_drag_over);
                    GarraRexVMSSDK().nxm_on_left_double_click += new _DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler(SDKContainer_nxm_on_left_double_click);
                    GarraRexVMSSDK().nxm_on_left_down += new _DGarraRex_VMSEvents_nxm_on_left_downEventHandler(SDKContainer_nxm_on_left_down);
                    GarraRexVMSSDK().nxm_on_right_down += new _DGarraRex_VMSEvents_nxm_on_right_downEventHandler(SDKContainer_nxm_on_right_down);
                    GarraRexVMSSDK().nx_on_switch_changed += new _DGarraRex_VMSEvents_nx_on_switch_changedEventHandler(SDKContainer_nx_on_switch_changed);
                    GarraRexVMSSDK().TS_on_armed_state_changed += new _DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler(SDKContainer_TS_on_armed_state_changed);
                    GarraRexVMSSDK().TS_on_security_switch_state_changed += new _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler(SDKContainer_TS_on_security_switch_state_changed);

                    GarraRexVMSSDK().nxm_on_mouse_move += new _DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler(SDKContainer_nxm_on_mouse_move);
                    GarraRexVMSSDK().nxm_on_left_up += new _DGarraRex_VMSEvents_nxm_on_left_upEventHandler(SDKContainer_nxm_on_left_up);
                    GarraRexVMSSDK().nxm_on_mouse_leave += new EventHandler(SDKContainer_nxm_on_mouse_leave);

                    GarraRexVMSSDK().TS_on_associated_cam += new _DGarraRex_VMSEvents_TS_on_associated_camEventHandler(SDKContainer_TS_on_associated_cam);
                    GarraRexVMSSDK().TS_on_camera_bcs += new _DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler(SDKContainer_TS_on_camera_bcs);
                    GarraRexVMSSDK().TS_on_account_info += new _DGarraRex_VMSEvents_TS_on_account_infoEventHandler(SDKContainer_TS_on_account_info);
                    GarraRexVMSSDK().TS_on_pa_wav_finished += new EventHandler(SDKContainer_TS_on_pa_wav_finished);
                    GarraRexVMSSDK().TS_on_log_file_finished += new _DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler(SDKContainer_TS_on_log_file_finished);
                    GarraRexVMSSDK().TS_on_recording_info += new _DGarraRex_VMSEvents_TS_on_recording_infoEventHandler(SDKContainer_TS_on_recording_info);
                    GarraRexVMSSDK().TS_on_recording_info_changed += new EventHandler(SDKContainer_TS_on_recording_info_changed);
                    GarraRexVMSSDK().TS_on_com_port_run_time_data_received += new _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler(SDKContainer_TS_on_com_port_run_time_data_received);
                    GarraRexVMSSDK().TS_on_search_com_port_data_file_generated += new _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler(SDKContainer_TS_on_search_com_port_data_file_generated);
                    GarraRexVMSSDK().TS_on_osd_link_clicked += new _DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler(SDKContainer_TS_on_osd_link_clicked);
                    GarraRexVMSSDK().TS_on_dialback_authentication_request += new _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler(SDKContainer_TS_on_dialback_authentication_request);

                    GarraRexVMSSDK().TS_on_100_fps_recording_received += new _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler(SDKContainer_TS_on_100_fps_recording_received);
                    GarraRexVMSSDK().TS_on_event_suspension_received_event += new _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler(SDKContainer_TS_on_event_suspension_received_event);
                    GarraRexVMSSDK().TS_on_setting_saved += new _DGarraRex_VMSEvents_TS_on_setting_savedEventHandler(SDKContainer_TS_on_setting_saved);
                    GarraRexVMSSDK().TS_on_hdd_state_changed += new _DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler(SDKContainer_TS_on_hdd_state_changed);
                    GarraRexVMSSDK().TS_on_external_cam_properties_received += new System.EventHandler(SDKContainer_TS_on_external_cam_properties_received);
                    GarraRexVMSSDK().TS_on_external_cam_properties_with_cam_id_feature_id_received += new _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(SDKContainer_TS_on_external_cam_properties_with_cam_id_feature_id_received);
                    GarraRexVMSSDK().TS_on_set_pa_setting_ack += new _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler(SDKContainer_TS_on_set_pa_setting_ack);
                    GarraRexVMSSDK().TS_on_pa_setting_received += new _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler(SDKContainer_TS_on_pa_setting_received);
                    GarraRexVMSSDK().TS_on_remote_pa_status_received += new AxMeldeLin._DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler(SDKContainer_TS_on_remote_pa_status_received);
                    GarraRexVMSSDK().TS_on_audio_source_settings_received += new AxMeldeLin._DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler(SDKContainer_TS_on_audio_source_settings_received);
                    GarraRexVMSSDK().TS_on_download_ptz_driver_completed += new _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler(SDKContainer_TS_on_download_ptz_driver_completed);

                    GarraRexVMSSDK().TS_on_associated_fisheye_changed += new _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler(SDKContainer_TS_on_associated_fisheye_changed);

                    GarraRexVMSSDK().TS_on_intrusion_area_received += new _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler(SDKContainer_TS_on_intrusion_area_received);
                    GarraRexVMSSDK().TS_on_missing_object_area_received += new _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler(SDKContainer_TS_on_missing_object_area_received);
                    GarraRexVMSSDK().TS_on_line_crossing_line_received += new _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler(SDKContainer_TS_on_line_crossing_line_received);
                    GarraRexVMSSDK().TS_on_playback_thumbnail_received_event += new _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler(SDKContainer_TS_on_playback_thumbnail_received_event);
                    GarraRexVMSSDK().TS_on_va_enabled_changed += new _DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler(SDKContainer_TS_on_va_enabled_changed);
                    GarraRexVMSSDK().TS_on_trace_log_data_received_event += new _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler(SDKContainer_TS_on_trace_log_data_received_event);
        
                    // Reading Control.Handle creates the control's native window if it does not
                    // exist yet, and the window handle is kept as a 64-bit value.
                    m_onvifDisplay = (Int64)(((System.Windows.Forms.Control)GarraRexVMSSDK()).Handle);
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_working_path(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV");
                    GarraRexVMSPlaybackSDK().TS_on_system_state_changed += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler(SDKContainer_TS_on_system_state_changed);
                    GarraRexVMSPlaybackSDK().TS_on_recording_log_range += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler(SDKContainer_TS_on_recording_log_range);
                    GarraRexVMSPlaybackSDK().TS_on_recording_log_file_generated += new EventHandler(SDKContainer_TS_on_recording_log_file_generated);
                    GarraRexVMSPlaybackSDK().TS_on_100_fps_recording_received += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler(SDKContainer_TS_on_100_fps_recording_received);
                    GarraRexVMSPlaybackSDK().TS_on_error += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler(SDKContainer_TS_on_error);
                    GarraRexVMSPlaybackSDK().TS_on_mouse_right_button_down += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler(SDKContainer_TS_on_mouse_right_button_down);
                    GarraRexVMSPlaybackSDK().TS_on_mouse_left_button_down += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler(SDKContainer_TS_on_mouse_left_button_down);
                    GarraRexVMSPlaybackSDK().TS_on_mouse_left_double_click += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler(SDKContainer_TS_on_mouse_left_double_click);
                    // The playback control's mouse-move arguments have their own type, so it uses
                    // the _vms handler rather than the live one.
                    GarraRexVMSPlaybackSDK().nxm_on_mouse_move += new _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler(SDKContainer_nxm_on_mouse_move_vms);
                    GarraRexVMSPlaybackSDK().TS_on_footage_progress_info += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler(SDKContainer_TS_on_footage_progress_info);
                    GarraRexVMSPlaybackSDK().TS_on_footage_extraction_confirm += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler(SDKContainer_TS_on_footage_extraction_confirm);
                    // This event also gets a second, playback-specific handler further down; both
                    // run on each account-info event, in the order they were added.
                    GarraRexVMSPlaybackSDK().TS_on_account_info += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler(SDKContainer_TS_on_account_info);
                    GarraRexVMSPlaybackSDK().TS_on_cam_name_received += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler(SDKContainer_TS_on_cam_name_received);
                    GarraRexVMSPlaybackSDK().TS_on_playback_event += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler(SDKContainer_TS_on_playback_event);
                    GarraRexVMSPlaybackSDK().TS_on_com_port_run_time_data_received += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler(SDKContainer_TS_on_com_port_run_time_data_received);
                    GarraRexVMSPlaybackSDK().TS_on_osd_link_clicked += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler(SDKContainer_TS_on_osd_link_clicked);
                    GarraRexVMSPlaybackSDK().TS_on_account_info += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler(SDKContainer_Playback_TS_on_account_info);
                    GarraRexVMSPlaybackSDK().TS_on_cam_name_long_received += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler(SDKContainer_TS_on_cam_name_long_received);
                    GarraRexVMSPlaybackSDK().TS_on_search_com_port_data_file_generated += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler(SDKContainer_TS_on_search_com_port_data_file_generated);
                    
                    GarraRexVMSPlaybackSDK().TS_on_playback_thumbnail_received_event += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler(SDKContainer_TS_on_playback_thumbnail_received_event);
                    GarraRexVMSPlaybackSDK().TS_on_request_playback_thumbnail_event += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler(SDKContainer_TS_on_request_playback_thumbnail_event);
                    GarraRexVMSPlaybackSDK().TS_on_playback_thumbnail_receive_ended_event += new System.EventHandler(SDKContainer_TS_on_playback_thumbnail_receive_ended_event);
                    GarraRexVMSPlaybackSDK().TS_on_mouse_left_up += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler(SDKContainer_TS_on_mouse_left_up);
                    GarraRexVMSPlaybackSDK().TS_on_request_current_duplicated_rec_disk += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler(SDKContainer_TS_on_request_current_duplicated_rec_disk);

                    GarraRexVMSPlaybackSDK().TS_on_associated_fisheye_changed += new _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler(SDKContainer_TS_on_associated_fisheye_changed);
                    m_onvifDisplay = (Int64)(((System.Windows.Forms.Control)GarraRexVMSPlaybackSDK()).Handle);
                    m_onvifDisplay = (Int64)(((System.Windows.Forms.Control)GarraRexVMSPlaybackSDK()).Handle);
                    break;
            }
            
            // Set for every SDK type, including those for which no control events were subscribed
            // above.
            m_isInited = true;

            // Both managers are built for every SDK type, with the context captured by
            // DisplayHandle, or null if DisplayHandle was never set on a thread that had one.
            m_onvifInterfaceManagerEx = new OnvifInterfaceManagerEx("SdkContainer", SDKIndex, Application.StartupPath, m_uiContext);
            m_onvifInterfaceManagerEx.OnOnvifRelayStatusChangedEvent += new OnvifInterfaceManagerEx.OnvifRelayStatusChangedEvent(m_onvifInterfaceManagerEx_OnOnvifRelayStatusChangedEvent);

            m_mpClientManager = new MPClientManager("SdkContainer", SDKIndex, Application.StartupPath, m_uiContext);
        }

       

        /// <summary>
        /// Decodes the raw bytes as UTF-8; invalid sequences become replacement characters rather
        /// than throwing. The numeric log type is cast to TraceLogType as it stands.
        /// </summary>
        private void SDKContainer_TS_on_trace_log_data_received_event(object sender, _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent e)
        {
            byte[] log_data = (byte[])e.data;
            string data = Encoding.UTF8.GetString(log_data);
            if (m_onRemoteLogDataReceivedEvent != null)
            {
                m_onRemoteLogDataReceivedEvent(this, SDKIndex, (TraceLogType)e.log_type, data);
            }
        }

        /// <summary>
        /// Only reacts when the notice is for this container's camera. It then updates the VA
        /// manager's enabled flags and reruns VAProcessing either way.
        /// </summary>
        private void SDKContainer_TS_on_va_enabled_changed(object sender, _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent e)
        {
            if (this.CamIndex == e.cam_id)
            {
                MelveTix.AsyncLogWriter.logMessage(this, "SDKContainer_TS_on_va_enabled_changed, camId=" + e.cam_id + ",eventEnabled=" + e.event_enabled + ",vaENabled=" + e.va_enabled);
                // With events disabled, every analytic type up to ANALYTIC_TYPE_NUM is switched
                // off, whatever va_enabled holds.
                if (e.event_enabled == 0)
                {
                    for (byte type = 0; type < VAManager.ANALYTIC_TYPE_NUM; type++)
                    {
                        FramePanel.GetVAManager().setVAEnabled((VAManager.AnalyticTypes)type, false);
                    }
                }
                else
                {
                    // >> binds tighter than &, so each test reads one bit. For example, va_enabled
                    // 18 (binary 10010) sets bit 1 for intrusion and bit 4 for missing object on,
                    // and bit 5 for line crossing off. Other analytic types keep their previous
                    // state.
                    FramePanel.GetVAManager().setVAEnabled(VAManager.AnalyticTypes.Intrusion, ((e.va_enabled >> 1 & 1) > 0 ? true : false));
                    FramePanel.GetVAManager().setVAEnabled(VAManager.AnalyticTypes.MissingObject, ((e.va_enabled >> 4 & 1) > 0 ? true : false));
                    FramePanel.GetVAManager().setVAEnabled(VAManager.AnalyticTypes.LineCrossing, ((e.va_enabled >> 5 & 1) > 0 ? true : false));
                }
                FramePanel.GetVAManager().VAProcessing();
            }
        }
       
        /// <summary>
        /// Keeps the flag and always calls the live control, even when the container holds a
        /// playback control.
        /// </summary>
        public void SetShowFaceOnVideo(Boolean show)
        {
            m_isShowFaceOnVideo = show;
            GarraRexVMSSDK().TS_set_is_show_face_info((Int16)(show ? 1 : 0));
        }

        /// <summary>
        /// The mode passed to the control is 0 for hidden, 1 for all objects and 2 for trigger
        /// objects only. showOnlyTrigger has no effect when show is false.
        /// </summary>
        public void SetShowObjectOnVideo(Boolean show, Boolean showOnlyTrigger)
        {
            Int16 mode = 0;
            if (show)
            {
                if (showOnlyTrigger)
                {
                    mode = 2;
                }
                else
                {
                    mode = 1;
                }
            }
            // For any other SDK type the mode is worked out but never sent.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_is_show_object_info(mode);
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_is_show_object_info(mode);
                    break;
            }
        }

        /// <summary>
        /// Only stores the two flags; nothing is sent to the control here.
        /// </summary>
        public void SetOSDEventSetting(Boolean enableShowEventIconOnVideo, Boolean enableEventFlashingOnVideo)
        {
            m_enableShowEventIconOnVideo = enableShowEventIconOnVideo;
            m_enableEventFlashingOnVideo = enableEventFlashingOnVideo;
        }

        /// <summary>
        /// The bool becomes the 0/1 short the control expects; other SDK types ignore the call.
        /// </summary>
        public void SetShowObjectDebugOnVideo(Boolean show)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_is_show_object_debug_info((Int16)(show ? 1 : 0));
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_is_show_object_debug_info((Int16)(show ? 1 : 0));
                    break;
            }
        }

        /// <summary>
        /// The mask goes through unchanged to the live or playback control; other SDK types ignore
        /// it.
        /// </summary>
        public void SetShowSubtypeOnVideo(int mask)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_is_show_object_subtype_info(mask);
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_is_show_object_subtype_info(mask);
                    break;
            }
        }
        #endregion
    }
}
