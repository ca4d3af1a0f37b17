/*
 * Declares the wrapper that relays events from a hosted ActiveX video control to .NET code,
 * together with the argument objects those events carry. Each RaiseOn method reads one delegate
 * field. If no handler is attached, it returns without doing anything; otherwise it invokes the
 * delegate with the caller's sender and argument object. The argument classes hold only public
 * fields filled in by their constructors, with no checks on the values. A handler therefore
 * receives exactly what the caller built, and any change it makes to a field is visible to every
 * other holder of that instance.
 */
namespace AxTordaRex {
    public partial class AxGarraRex_VMS_PRO : System.Windows.Forms.AxHost {
        /// <summary>
        /// Passes sender and e through unchanged, so every handler sees the same exposure argument
        /// instance and no copy is made here.
        /// </summary>
        internal void RaiseOnTS_on_video_exposure(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_exposureEvent e) {
            // Invoking a null delegate throws NullReferenceException, so this test lets the event
            // fire harmlessly when nobody has subscribed. The same guard pattern is repeated in
            // every RaiseOn method below.
            if ((this.EventTS_on_video_exposureEvent != null)) {
                // A multicast delegate calls its handlers in the order they were attached. An
                // exception from one handler propagates to the caller of this method, and any
                // handlers after it are not called.
                this.EventTS_on_video_exposureEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Follows the same guard-then-invoke sequence as the exposure relay. The white-balance
        /// argument carries the current value plus maximum, minimum and default bounds.
        /// </summary>
        internal void RaiseOnTS_on_video_white_balance(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEvent e) {
            if ((this.EventTS_on_video_white_balanceEvent != null)) {
                this.EventTS_on_video_white_balanceEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the flicker control argument, which has the same four-field shape of value,
        /// maximum, minimum and default as the other video adjustment events.
        /// </summary>
        internal void RaiseOnTS_on_video_flicker_less_control(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEvent e) {
            if ((this.EventTS_on_video_flicker_less_controlEvent != null)) {
                this.EventTS_on_video_flicker_less_controlEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the iris control argument. Its bounds are ushort fields while its value is a
        /// short, as in the other video adjustment arguments.
        /// </summary>
        internal void RaiseOnTS_on_video_iris_control(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEvent e) {
            if ((this.EventTS_on_video_iris_controlEvent != null)) {
                this.EventTS_on_video_iris_controlEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Mouse-move coordinates arrive as int, while the button down, up and double-click
        /// arguments further down use short. Code that handles both kinds must widen the short
        /// values before comparing them.
        /// </summary>
        internal void RaiseOnnxm_on_mouse_move(object sender, _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEvent e) {
            if ((this.Eventnxm_on_mouse_moveEvent != null)) {
                this.Eventnxm_on_mouse_moveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays a change of a security switch. Its argument pairs a type with an enabled flag,
        /// both stored as short rather than bool.
        /// </summary>
        internal void RaiseOnTS_on_security_switch_state_changed(object sender, _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEvent e) {
            if ((this.EventTS_on_security_switch_state_changedEvent != null)) {
                this.EventTS_on_security_switch_state_changedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays an armed-state change. is_armed and is_enabled are shorts, so handlers must
        /// decide for themselves which non-zero values count as true.
        /// </summary>
        internal void RaiseOnTS_on_armed_state_changed(object sender, _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEvent e) {
            if ((this.EventTS_on_armed_state_changedEvent != null)) {
                this.EventTS_on_armed_state_changedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Takes a plain System.EventArgs, so the handler learns only that the mouse left and
        /// receives no coordinates.
        /// </summary>
        internal void RaiseOnnxm_on_mouse_leave(object sender, System.EventArgs e) {
            if ((this.Eventnxm_on_mouse_leaveEvent != null)) {
                this.Eventnxm_on_mouse_leaveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the associated-camera list, which is carried as a single string. Nothing in this
        /// method parses or checks it.
        /// </summary>
        internal void RaiseOnTS_on_associated_cam(object sender, _DGarraRex_VMS_PROEvents_TS_on_associated_camEvent e) {
            if ((this.EventTS_on_associated_camEvent != null)) {
                this.EventTS_on_associated_camEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the sharpness argument, which has the same value, maximum, minimum and default
        /// layout as the other image adjustments.
        /// </summary>
        internal void RaiseOnTS_on_video_sharpness(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEvent e) {
            if ((this.EventTS_on_video_sharpnessEvent != null)) {
                this.EventTS_on_video_sharpnessEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the brightness, contrast and saturation argument. It bundles three settings in
        /// one object, so a single call delivers all twelve fields together.
        /// </summary>
        internal void RaiseOnTS_on_camera_bcs(object sender, _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEvent e) {
            if ((this.EventTS_on_camera_bcsEvent != null)) {
                this.EventTS_on_camera_bcsEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the account information argument. Its masks have different widths: cam_mask and
        /// switch_mask are uint with 32 bits, while control_mask is ushort with 16 bits.
        /// </summary>
        internal void RaiseOnTS_on_account_info(object sender, _DGarraRex_VMS_PROEvents_TS_on_account_infoEvent e) {
            if ((this.EventTS_on_account_infoEvent != null)) {
                this.EventTS_on_account_infoEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Uses System.EventArgs, so the notification carries no data beyond the sender.
        /// </summary>
        internal void RaiseOnTS_on_pa_wav_finished(object sender, System.EventArgs e) {
            if ((this.EventTS_on_pa_wav_finishedEvent != null)) {
                this.EventTS_on_pa_wav_finishedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the log-finished notification. Its only payload is the requested log type as a
        /// short.
        /// </summary>
        internal void RaiseOnTS_on_log_file_finished(object sender, _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEvent e) {
            if ((this.EventTS_on_log_file_finishedEvent != null)) {
                this.EventTS_on_log_file_finishedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the recording information snapshot, which combines several short flags, a camera
        /// list string and a 16-bit media mask.
        /// </summary>
        internal void RaiseOnTS_on_recording_info(object sender, _DGarraRex_VMS_PROEvents_TS_on_recording_infoEvent e) {
            if ((this.EventTS_on_recording_infoEvent != null)) {
                this.EventTS_on_recording_infoEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Carries no payload. A handler that needs the new recording details must obtain them
        /// elsewhere, because the argument is bare System.EventArgs.
        /// </summary>
        internal void RaiseOnTS_on_recording_info_changed(object sender, System.EventArgs e) {
            if ((this.EventTS_on_recording_info_changedEvent != null)) {
                this.EventTS_on_recording_info_changedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays a single short flag, delivered through its own argument class.
        /// </summary>
        internal void RaiseOnTS_on_100_fps_recording_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEvent e) {
            if ((this.EventTS_on_100_fps_recording_receivedEvent != null)) {
                this.EventTS_on_100_fps_recording_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the COM port setting argument. Its bitWiseEnable is a short, so at most 16 bits
        /// are available to a handler that reads it bit by bit.
        /// </summary>
        internal void RaiseOnTS_on_com_port_setting_recevied(object sender, _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent e) {
            if ((this.EventTS_on_com_port_setting_receviedEvent != null)) {
                this.EventTS_on_com_port_setting_receviedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays run-time COM port data. Its date-time and data fields are strings, passed as
        /// given without any parsing here.
        /// </summary>
        internal void RaiseOnTS_on_com_port_run_time_data_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent e) {
            if ((this.EventTS_on_com_port_run_time_data_receivedEvent != null)) {
                this.EventTS_on_com_port_run_time_data_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the result of generating a search data file, delivered as a single short.
        /// </summary>
        internal void RaiseOnTS_on_search_com_port_data_file_generated(object sender, _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEvent e) {
            if ((this.EventTS_on_search_com_port_data_file_generatedEvent != null)) {
                this.EventTS_on_search_com_port_data_file_generatedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays an OSD link click. Both the link type and its text are strings.
        /// </summary>
        internal void RaiseOnTS_on_osd_link_clicked(object sender, _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEvent e) {
            if ((this.EventTS_on_osd_link_clickedEvent != null)) {
                this.EventTS_on_osd_link_clickedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The argument for this event mixes fields prefixed input_ with an output_ field. Since
        /// the argument is a reference type passed as is, a handler that assigns output_tx_serial
        /// changes the very object the caller still holds.
        /// </summary>
        internal void RaiseOnTS_on_dialback_authentication_request(object sender, _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEvent e) {
            if ((this.EventTS_on_dialback_authentication_requestEvent != null)) {
                this.EventTS_on_dialback_authentication_requestEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the available zoom ratios as one string. Any splitting of that string into
        /// separate values happens outside this method.
        /// </summary>
        internal void RaiseOnTS_on_available_mx_digital_zoom_ratio_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e) {
            if ((this.EventTS_on_available_mx_digital_zoom_ratio_receivedEvent != null)) {
                this.EventTS_on_available_mx_digital_zoom_ratio_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the previous and the new resolution index together, so a handler can compare the
        /// two without keeping state of its own.
        /// </summary>
        internal void RaiseOnTS_on_req_resolution_changed(object sender, _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEvent e) {
            if ((this.EventTS_on_req_resolution_changedEvent != null)) {
                this.EventTS_on_req_resolution_changedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays suspension data as three parallel strings for event IDs, source IDs and expiry
        /// times. Nothing here checks that they line up entry for entry.
        /// </summary>
        internal void RaiseOnTS_on_event_suspension_received_event(object sender, _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent e) {
            if ((this.EventTS_on_event_suspension_received_eventEvent != null)) {
                this.EventTS_on_event_suspension_received_eventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the save outcome as a short named is_saved, not as a bool.
        /// </summary>
        internal void RaiseOnTS_on_setting_saved(object sender, _DGarraRex_VMS_PROEvents_TS_on_setting_savedEvent e) {
            if ((this.EventTS_on_setting_savedEvent != null)) {
                this.EventTS_on_setting_savedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the disk status as a single short code.
        /// </summary>
        internal void RaiseOnTS_on_hdd_state_changed(object sender, _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEvent e) {
            if ((this.EventTS_on_hdd_state_changedEvent != null)) {
                this.EventTS_on_hdd_state_changedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the day/night mode. Unlike the other video adjustments, it carries no maximum,
        /// minimum or default, only a value.
        /// </summary>
        internal void RaiseOnTS_on_video_day_night_mode(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEvent e) {
            if ((this.EventTS_on_video_day_night_modeEvent != null)) {
                this.EventTS_on_video_day_night_modeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the sense-up argument, which has the same four-field layout as the other video
        /// adjustments.
        /// </summary>
        internal void RaiseOnTS_on_video_sense_up_feature(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEvent e) {
            if ((this.EventTS_on_video_sense_up_featureEvent != null)) {
                this.EventTS_on_video_sense_up_featureEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the auto-iris sensitivity, again with a value and ushort maximum, minimum and
        /// default.
        /// </summary>
        internal void RaiseOnTS_on_video_auto_iris_sensitivity(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEvent e) {
            if ((this.EventTS_on_video_auto_iris_sensitivityEvent != null)) {
                this.EventTS_on_video_auto_iris_sensitivityEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Uses System.EventArgs, so no camera or feature identifiers come with it. The relay at
        /// 208 is the one that carries cam_id and feature_id.
        /// </summary>
        internal void RaiseOnTS_on_external_cam_properties_received(object sender, System.EventArgs e) {
            if ((this.EventTS_on_external_cam_properties_receivedEvent != null)) {
                this.EventTS_on_external_cam_properties_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the channel count and the selected channel, both as shorts.
        /// </summary>
        internal void RaiseOnTS_on_pa_setting_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEvent e) {
            if ((this.EventTS_on_pa_setting_receivedEvent != null)) {
                this.EventTS_on_pa_setting_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the acknowledgement of a setting change as a single short success flag.
        /// </summary>
        internal void RaiseOnTS_on_set_pa_setting_ack(object sender, _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEvent e) {
            if ((this.EventTS_on_set_pa_setting_ackEvent != null)) {
                this.EventTS_on_set_pa_setting_ackEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the remote status as one short code.
        /// </summary>
        internal void RaiseOnTS_on_remote_pa_status_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEvent e) {
            if ((this.EventTS_on_remote_pa_status_receivedEvent != null)) {
                this.EventTS_on_remote_pa_status_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Like the relay at 184, but its argument names the camera and the feature as ushort
        /// identifiers.
        /// </summary>
        internal void RaiseOnTS_on_external_cam_properties_with_cam_id_feature_id_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e) {
            if ((this.EventTS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent != null)) {
                this.EventTS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays seven uint audio fields in one argument object.
        /// </summary>
        internal void RaiseOnTS_on_audio_source_settings_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEvent e) {
            if ((this.EventTS_on_audio_source_settings_receivedEvent != null)) {
                this.EventTS_on_audio_source_settings_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays drag-over with a string message and int coordinates, the same shape as the
        /// drag-enter and drop arguments.
        /// </summary>
        internal void RaiseOnnxm_on_drag_over(object sender, _DGarraRex_VMS_PROEvents_nxm_on_drag_overEvent e) {
            if ((this.Eventnxm_on_drag_overEvent != null)) {
                this.Eventnxm_on_drag_overEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays the completion of a driver download. Its single short is named errorCode.
        /// </summary>
        internal void RaiseOnTS_on_download_ptz_driver_completed(object sender, _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEvent e) {
            if ((this.EventTS_on_download_ptz_driver_completedEvent != null)) {
                this.EventTS_on_download_ptz_driver_completedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Relays a camera ID with its association flag. Both are ushort here, whereas most flags
        /// in this file are short.
        /// </summary>
        internal void RaiseOnTS_on_associated_fisheye_changed(object sender, _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEvent e) {
            if ((this.EventTS_on_associated_fisheye_changedEvent != null)) {
                this.EventTS_on_associated_fisheye_changedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Like the other area and line relays below, this forwards its argument without reading
        /// any of its fields.
        /// </summary>
        internal void RaiseOnTS_on_intrusion_area_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent e) {
            if ((this.EventTS_on_intrusion_area_receivedEvent != null)) {
                this.EventTS_on_intrusion_area_receivedEvent(sender, e);
            }
        }
        
        internal void RaiseOnTS_on_missing_object_area_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent e) {
            if ((this.EventTS_on_missing_object_area_receivedEvent != null)) {
                this.EventTS_on_missing_object_area_receivedEvent(sender, e);
            }
        }
        
        internal void RaiseOnTS_on_line_crossing_line_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent e) {
            if ((this.EventTS_on_line_crossing_line_receivedEvent != null)) {
                this.EventTS_on_line_crossing_line_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Carries System.EventArgs only, so a handler is told that property delivery finished but
        /// not which camera it concerned.
        /// </summary>
        internal void RaiseOnTS_on_finish_camera_properties_event_received(object sender, System.EventArgs e) {
            if ((this.EventTS_on_finish_camera_properties_event_receivedEvent != null)) {
                this.EventTS_on_finish_camera_properties_event_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the argument object to handlers exactly as received.
        /// </summary>
        internal void RaiseOnTS_on_min_software_version_received(object sender, _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent e) {
            if ((this.EventTS_on_min_software_version_receivedEvent != null)) {
                this.EventTS_on_min_software_version_receivedEvent(sender, e);
            }
        }
        
        internal void RaiseOnTS_on_playback_thumbnail_received_event(object sender, _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent e) {
            if ((this.EventTS_on_playback_thumbnail_received_eventEvent != null)) {
                this.EventTS_on_playback_thumbnail_received_eventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Last of the relays. It uses the same null guard so that firing with no subscribers does
        /// nothing.
        /// </summary>
        internal void RaiseOnTS_on_va_enabled_changed(object sender, _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent e) {
            if ((this.EventTS_on_va_enabled_changedEvent != null)) {
                this.EventTS_on_va_enabled_changedEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// From here on, each class is a mutable holder whose public fields are set once by its
    /// constructor. No field is checked, so out-of-range or null values pass straight through to
    /// handlers.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEvent {
        
        public short state;
        
        public _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEvent(short state) {
            this.state = state;
        }
    }
    
    /// <summary>
    /// Holds a short error code. Negative values are allowed by the type, and nothing here rejects
    /// them.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_nx_on_errorEvent {
        
        public short error_code;
        
        public _DGarraRex_VMS_PROEvents_nx_on_errorEvent(short error_code) {
            this.error_code = error_code;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nx_on_switch_changedEvent {
        
        public short sw_id;
        
        public _DGarraRex_VMS_PROEvents_nx_on_switch_changedEvent(short sw_id) {
            this.sw_id = sw_id;
        }
    }
    
    /// <summary>
    /// Button coordinates are short, limited to the range -32768 to 32767. The move and drag
    /// arguments use int instead.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_nxm_on_left_downEvent {
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_left_downEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_right_downEvent {
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_right_downEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_left_upEvent {
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_left_upEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_right_upEvent {
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_right_upEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEvent {
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEvent {
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEvent(short x, short y) {
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Holds six fields of mixed widths. vaType is a byte with a range of 0 to 255, and the time is
    /// kept as a string rather than a DateTime, so any parsing falls to the handler.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_nx_on_eventEvent {
        
        public short eventID;
        
        public short srcID;
        
        public short state;
        
        public string timestr;
        
        public byte vaType;
        
        public int triggeringStatus;
        
        public _DGarraRex_VMS_PROEvents_nx_on_eventEvent(short eventID, short srcID, short state, string timestr, byte vaType, int triggeringStatus) {
            this.eventID = eventID;
            this.srcID = srcID;
            this.state = state;
            this.timestr = timestr;
            this.vaType = vaType;
            this.triggeringStatus = triggeringStatus;
        }
    }
    
    /// <summary>
    /// The string message and int coordinates are stored exactly as given, and a null message is
    /// accepted.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEvent {
        
        public string message;
        
        public int x;
        
        public int y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEvent(string message, int x, int y) {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent {
        
        public string message;
        
        public int x;
        
        public int y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent(string message, int x, int y) {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    /// Holds current and default mirroring values for both axes, so a handler can tell whether the
    /// current setting differs from the default.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEvent {
        
        public short leftRight;
        
        public short topDown;
        
        public short defaultLR;
        
        public short defaultTD;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEvent(short leftRight, short topDown, short defaultLR, short defaultTD) {
            this.leftRight = leftRight;
            this.topDown = topDown;
            this.defaultLR = defaultLR;
            this.defaultTD = defaultTD;
        }
    }
    
    /// <summary>
    /// value is a signed short, but its bounds are unsigned ushort. For example, a maxExposure of
    /// 40000 fits in ushort but exceeds short's maximum of 32767, so comparisons must widen both
    /// operands to int.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_video_exposureEvent {
        
        public short value;
        
        public ushort maxExposure;
        
        public ushort minExpose;
        
        public ushort defaultExposure;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_exposureEvent(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure) {
            this.value = value;
            this.maxExposure = maxExposure;
            this.minExpose = minExpose;
            this.defaultExposure = defaultExposure;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEvent {
        
        public short value;
        
        public ushort maxWB;
        
        public ushort minWB;
        
        public ushort defaultWB;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEvent(short value, ushort maxWB, ushort minWB, ushort defaultWB) {
            this.value = value;
            this.maxWB = maxWB;
            this.minWB = minWB;
            this.defaultWB = defaultWB;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEvent {
        
        public short value;
        
        public ushort maxFlicker;
        
        public ushort minFlicker;
        
        public ushort defaultFlicker;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEvent(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker) {
            this.value = value;
            this.maxFlicker = maxFlicker;
            this.minFlicker = minFlicker;
            this.defaultFlicker = defaultFlicker;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEvent {
        
        public short value;
        
        public ushort maxIris;
        
        public ushort minIris;
        
        public ushort defaultIris;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEvent(short value, ushort maxIris, ushort minIris, ushort defaultIris) {
            this.value = value;
            this.maxIris = maxIris;
            this.minIris = minIris;
            this.defaultIris = defaultIris;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEvent {
        
        public int x;
        
        public int y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEvent {
        
        public short type;
        
        public short is_enabled;
        
        public _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEvent(short type, short is_enabled) {
            this.type = type;
            this.is_enabled = is_enabled;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEvent {
        
        public short is_armed;
        
        public short is_enabled;
        
        public _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEvent(short is_armed, short is_enabled) {
            this.is_armed = is_armed;
            this.is_enabled = is_enabled;
        }
    }
    
    /// <summary>
    /// Holds the camera list as one string. A null or empty string is stored as is.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_associated_camEvent {
        
        public string cam_list;
        
        public _DGarraRex_VMS_PROEvents_TS_on_associated_camEvent(string cam_list) {
            this.cam_list = cam_list;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEvent {
        
        public short value;
        
        public ushort maxSharpness;
        
        public ushort minSharpness;
        
        public ushort defaultSharpness;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEvent(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness) {
            this.value = value;
            this.maxSharpness = maxSharpness;
            this.minSharpness = minSharpness;
            this.defaultSharpness = defaultSharpness;
        }
    }
    
    /// <summary>
    /// Keeps each setting's text value as a string next to its numeric maximum, minimum and
    /// default. The field names spell contrast as constrast, and any code that binds to these names
    /// must use that spelling.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEvent {
        
        public string brightnessStr;
        
        public ushort brightnessMaxValue;
        
        public ushort brightnessMinValue;
        
        public ushort brightnessDefaultValue;
        
        public string constrastStr;
        
        public ushort constrastMaxValue;
        
        public ushort constrastMinValue;
        
        public ushort constrastDefaultValue;
        
        public string saturationStr;
        
        public ushort saturationMaxValue;
        
        public ushort saturationMinValue;
        
        public ushort saturationDefaultValue;
        
        public _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEvent(string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue) {
            this.brightnessStr = brightnessStr;
            this.brightnessMaxValue = brightnessMaxValue;
            this.brightnessMinValue = brightnessMinValue;
            this.brightnessDefaultValue = brightnessDefaultValue;
            this.constrastStr = constrastStr;
            this.constrastMaxValue = constrastMaxValue;
            this.constrastMinValue = constrastMinValue;
            this.constrastDefaultValue = constrastDefaultValue;
            this.saturationStr = saturationStr;
            this.saturationMaxValue = saturationMaxValue;
            this.saturationMinValue = saturationMinValue;
            this.saturationDefaultValue = saturationDefaultValue;
        }
    }
    
    /// <summary>
    /// The remote idle time is a ushort of seconds, so at most 65535 seconds, about 18.2 hours, can
    /// be represented.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_account_infoEvent {
        
        public uint cam_mask;
        
        public ushort control_mask;
        
        public uint switch_mask;
        
        public ushort remote_idle_time_in_sec;
        
        public _DGarraRex_VMS_PROEvents_TS_on_account_infoEvent(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec) {
            this.cam_mask = cam_mask;
            this.control_mask = control_mask;
            this.switch_mask = switch_mask;
            this.remote_idle_time_in_sec = remote_idle_time_in_sec;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEvent {
        
        public short req_log_type;
        
        public _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEvent(short req_log_type) {
            this.req_log_type = req_log_type;
        }
    }
    
    /// <summary>
    /// Combines four short flags and modes with a string camera list and a ushort media mask of 16
    /// bits.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_recording_infoEvent {
        
        public short is_recording_enabled;
        
        public short is_time_lapse_enabled;
        
        public short time_lapse_mode;
        
        public short recording_mode;
        
        public string cam_list;
        
        public ushort recording_media_mask;
        
        public _DGarraRex_VMS_PROEvents_TS_on_recording_infoEvent(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask) {
            this.is_recording_enabled = is_recording_enabled;
            this.is_time_lapse_enabled = is_time_lapse_enabled;
            this.time_lapse_mode = time_lapse_mode;
            this.recording_mode = recording_mode;
            this.cam_list = cam_list;
            this.recording_media_mask = recording_media_mask;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEvent {
        
        public short is_100_fps_recording;
        
        public _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEvent(short is_100_fps_recording) {
            this.is_100_fps_recording = is_100_fps_recording;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent {
        
        public short type;
        
        public short bitWiseEnable;
        
        public _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent(short type, short bitWiseEnable) {
            this.type = type;
            this.bitWiseEnable = bitWiseEnable;
        }
    }
    
    /// <summary>
    /// Both start_date_time and data are strings, and cam_num is a short.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent {
        
        public short type;
        
        public short source_type;
        
        public string start_date_time;
        
        public short cam_num;
        
        public string data;
        
        public _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent(short type, short source_type, string start_date_time, short cam_num, string data) {
            this.type = type;
            this.source_type = source_type;
            this.start_date_time = start_date_time;
            this.cam_num = cam_num;
            this.data = data;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEvent {
        
        public short result;
        
        public _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEvent(short result) {
            this.result = result;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEvent {
        
        public string type;
        
        public string str;
        
        public _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEvent(string type, string str) {
            this.type = type;
            this.str = str;
        }
    }
    
    /// <summary>
    /// Every field is public and writable, including output_tx_serial. A handler can fill that
    /// field in, and the new value is visible through any other reference to this instance.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEvent {
        
        public short input_is_accept;
        
        public short input_security_mode;
        
        public string input_tx_reg_code;
        
        public string input_username;
        
        public string input_password;
        
        public short input_connection_type;
        
        public string output_tx_serial;
        
        public _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEvent(short input_is_accept, short input_security_mode, string input_tx_reg_code, string input_username, string input_password, short input_connection_type, string output_tx_serial) {
            this.input_is_accept = input_is_accept;
            this.input_security_mode = input_security_mode;
            this.input_tx_reg_code = input_tx_reg_code;
            this.input_username = input_username;
            this.input_password = input_password;
            this.input_connection_type = input_connection_type;
            this.output_tx_serial = output_tx_serial;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent {
        
        public string zoom_ratio;
        
        public _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent(string zoom_ratio) {
            this.zoom_ratio = zoom_ratio;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEvent {
        
        public short last_res_idx;
        
        public short res_idx;
        
        public _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEvent(short last_res_idx, short res_idx) {
            this.last_res_idx = last_res_idx;
            this.res_idx = res_idx;
        }
    }
    
    /// <summary>
    /// Holds the three lists as separate strings. Their meaning depends on matching positions
    /// across the strings, which nothing in this class enforces.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent {
        
        public string eventIDArray;
        
        public string sourceIDArray;
        
        public string expiryTimeArray;
        
        public _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent(string eventIDArray, string sourceIDArray, string expiryTimeArray) {
            this.eventIDArray = eventIDArray;
            this.sourceIDArray = sourceIDArray;
            this.expiryTimeArray = expiryTimeArray;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_setting_savedEvent {
        
        public short is_saved;
        
        public _DGarraRex_VMS_PROEvents_TS_on_setting_savedEvent(short is_saved) {
            this.is_saved = is_saved;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEvent {
        
        public short hdd_status;
        
        public _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEvent(short hdd_status) {
            this.hdd_status = hdd_status;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEvent {
        
        public short value;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEvent(short value) {
            this.value = value;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEvent {
        
        public short value;
        
        public ushort maxSU;
        
        public ushort minSU;
        
        public ushort defaultSU;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEvent(short value, ushort maxSU, ushort minSU, ushort defaultSU) {
            this.value = value;
            this.maxSU = maxSU;
            this.minSU = minSU;
            this.defaultSU = defaultSU;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEvent {
        
        public short value;
        
        public ushort maxAiris;
        
        public ushort minAiris;
        
        public ushort defaultAiris;
        
        public _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEvent(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris) {
            this.value = value;
            this.maxAiris = maxAiris;
            this.minAiris = minAiris;
            this.defaultAiris = defaultAiris;
        }
    }
    
    /// <summary>
    /// Holds a channel count and a selected channel as shorts. Nothing checks that the selected
    /// channel lies within the count.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEvent {
        
        public short max_pa_channel;
        
        public short select_pa_channel;
        
        public _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEvent(short max_pa_channel, short select_pa_channel) {
            this.max_pa_channel = max_pa_channel;
            this.select_pa_channel = select_pa_channel;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEvent {
        
        public short is_success;
        
        public _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEvent(short is_success) {
            this.is_success = is_success;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEvent {
        
        public short status;
        
        public _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEvent(short status) {
            this.status = status;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent {
        
        public ushort cam_id;
        
        public ushort feature_id;
        
        public _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(ushort cam_id, ushort feature_id) {
            this.cam_id = cam_id;
            this.feature_id = feature_id;
        }
    }
    
    /// <summary>
    /// All seven audio fields are uint, giving 32 bits each.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEvent {
        
        public uint audio_reception_channel_installed;
        
        public uint audio_pa_channel_installed;
        
        public uint audio_reception_channel_internal;
        
        public uint audio_reception_channel_external;
        
        public uint audio_pa_channel_internal;
        
        public uint audio_pa_channel_external;
        
        public uint audio_pa_channel_quality;
        
        public _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEvent(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality) {
            this.audio_reception_channel_installed = audio_reception_channel_installed;
            this.audio_pa_channel_installed = audio_pa_channel_installed;
            this.audio_reception_channel_internal = audio_reception_channel_internal;
            this.audio_reception_channel_external = audio_reception_channel_external;
            this.audio_pa_channel_internal = audio_pa_channel_internal;
            this.audio_pa_channel_external = audio_pa_channel_external;
            this.audio_pa_channel_quality = audio_pa_channel_quality;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_nxm_on_drag_overEvent {
        
        public string message;
        
        public int x;
        
        public int y;
        
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_overEvent(string message, int x, int y) {
            this.message = message;
            this.x = x;
            this.y = y;
        }
    }
    
    public class _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEvent {
        
        public short errorCode;
        
        public _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEvent(short errorCode) {
            this.errorCode = errorCode;
        }
    }
    
    /// <summary>
    /// Holds a camera ID and an association flag, both typed ushort.
    /// </summary>
    public class _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEvent {
        
        public ushort cam_id;
        
        public ushort is_associated;
        
        public _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEvent(ushort cam_id, ushort is_associated) {
            this.cam_id = cam_id;
            this.is_associated = is_associated;
        }
    }
}
