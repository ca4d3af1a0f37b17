#pragma warning disable 1591

namespace AxWelveFen {
    using System;

    public partial class AxGarraRex_VMS_PRO_PLAYBACK : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Every Raise method in this class works the same way. The null check makes raising with
        /// no subscribers do nothing, where invoking a null delegate would throw
        /// NullReferenceException. With subscribers, the multicast delegate calls each handler
        /// synchronously, in subscription order, on the calling thread. An exception thrown by a
        /// handler leaves this method and the later handlers do not run. The sender is passed on as
        /// given, not replaced with this control.
        /// </summary>
        internal void RaiseOnTS_on_remote_pa_status_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent e) {
            if ((this.TS_on_remote_pa_status_receivedEvent != null)) {
                this.TS_on_remote_pa_status_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The payload has the same four fields as the TS_on_eventEvent class but is a separate
        /// type, so a handler written for one signature cannot be attached to the other event.
        /// </summary>
        internal void RaiseOnTS_on_playback_event(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEvent e) {
            if ((this.TS_on_playback_eventEvent != null)) {
                this.TS_on_playback_eventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The payload is a plain System.EventArgs with no data, so handlers learn only that the
        /// event happened. The caller decides which EventArgs instance is passed.
        /// </summary>
        internal void RaiseOnTS_event_matrix_on_initialization_finished(object sender, System.EventArgs e) {
            if ((this.TS_event_matrix_on_initialization_finishedEvent != null)) {
                this.TS_event_matrix_on_initialization_finishedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern as the matrix initialization raise above, but it goes to a different
        /// delegate field, so subscribers of one never receive the other.
        /// </summary>
        internal void RaiseOnTS_event_action_on_initialization_finished(object sender, System.EventArgs e) {
            if ((this.TS_event_action_on_initialization_finishedEvent != null)) {
                this.TS_event_action_on_initialization_finishedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The disk list reaches handlers as one string. Nothing here splits or checks it, so any
        /// parsing belongs to the subscriber.
        /// </summary>
        internal void RaiseOnTS_on_check_hdd_list_result(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent e) {
            if ((this.TS_on_check_hdd_list_resultEvent != null)) {
                this.TS_on_check_hdd_list_resultEvent(sender, e);
            }
        }
        
        /// <summary>
        /// There is no payload. Handlers that need more than the notification itself have to query
        /// the control for state.
        /// </summary>
        internal void RaiseOnTS_on_arm_schedule_initialized(object sender, System.EventArgs e) {
            if ((this.TS_on_arm_schedule_initializedEvent != null)) {
                this.TS_on_arm_schedule_initializedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The payload bundles seven modem settings into one argument object, so handlers get all
        /// of them at once and do not read them one by one.
        /// </summary>
        internal void RaiseOnTS_on_3g_usb_modem_info_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent e) {
            if ((this.TS_on_3g_usb_modem_info_receivedEvent != null)) {
                this.TS_on_3g_usb_modem_info_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the account payload through unchanged. Its masks and idle time are whatever
        /// values the caller put into the object.
        /// </summary>
        internal void RaiseOnTS_on_account_info(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEvent e) {
            if ((this.TS_on_account_infoEvent != null)) {
                this.TS_on_account_infoEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Camera names come as one list string. Handlers that need a separate short-name and
        /// long-name form can also subscribe to TS_on_cam_name_long_received.
        /// </summary>
        internal void RaiseOnTS_on_cam_name_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEvent e) {
            if ((this.TS_on_cam_name_receivedEvent != null)) {
                this.TS_on_cam_name_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// The delegate field here has no Event suffix, while the fields checked above do have it.
        /// When adding a raise method, check the exact field name; the null check and the
        /// invocation must name the same field.
        /// </summary>
        internal void RaiseOnTS_on_mouse_left_double_click(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e) {
            if ((this.TS_on_mouse_left_double_click != null)) {
                this.TS_on_mouse_left_double_click(sender, e);
            }
        }
        
        /// <summary>
        /// The run-time data payload carries a start time and data as strings next to numeric type
        /// fields. No conversion happens on the way to the handlers.
        /// </summary>
        internal void RaiseOnTS_on_com_port_run_time_data_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e) {
            if ((this.TS_on_com_port_run_time_data_received != null)) {
                this.TS_on_com_port_run_time_data_received(sender, e);
            }
        }
        
        /// <summary>
        /// Unlike the other mouse raises, this payload carries x and y as int and has no id field,
        /// so handlers cannot share one signature with the short-based mouse events.
        /// </summary>
        internal void RaiseOnnxm_on_mouse_move(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEvent e) {
            if ((this.nxm_on_mouse_move != null)) {
                this.nxm_on_mouse_move(sender, e);
            }
        }
        
        /// <summary>
        /// Both the link type and its text reach handlers as strings, including type, which is not
        /// a numeric code here.
        /// </summary>
        internal void RaiseOnTS_on_osd_link_clicked(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEvent e) {
            if ((this.TS_on_osd_link_clicked != null)) {
                this.TS_on_osd_link_clicked(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the time synchronization payload. Combining its separate sign, hour and minute
        /// fields into one offset is left to the handler.
        /// </summary>
        internal void RaiseOnTS_on_time_sync_info_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent e) {
            if ((this.TS_on_time_sync_info_received != null)) {
                this.TS_on_time_sync_info_received(sender, e);
            }
        }
        
        /// <summary>
        /// The three suspension lists arrive as separate strings. Nothing here checks that they
        /// hold the same number of entries.
        /// </summary>
        internal void RaiseOnTS_on_event_suspension_received_event(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent e) {
            if ((this.TS_on_event_suspension_received_event != null)) {
                this.TS_on_event_suspension_received_event(sender, e);
            }
        }
        
        /// <summary>
        /// The payload holds only a short enable value. Any nonzero or negative value is delivered
        /// as it is.
        /// </summary>
        internal void RaiseOnTS_on_footage_extraction_protection_enable_received_event(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e) {
            if ((this.TS_on_footage_extraction_protection_enable_received_event != null)) {
                this.TS_on_footage_extraction_protection_enable_received_event(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers long camera descriptions as one list string, separate from the list raised by
        /// RaiseOnTS_on_cam_name_received.
        /// </summary>
        internal void RaiseOnTS_on_cam_name_long_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e) {
            if ((this.TS_on_cam_name_long_received != null)) {
                this.TS_on_cam_name_long_received(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards four uint audio channel values. Each is a 32-bit unsigned value and is not
        /// interpreted here.
        /// </summary>
        internal void RaiseOnTS_on_audio_source_settings_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent e) {
            if ((this.TS_on_audio_source_settings_received != null)) {
                this.TS_on_audio_source_settings_received(sender, e);
            }
        }
        
        /// <summary>
        /// Passes a short result value to handlers. Which values mean success is not defined in
        /// this code.
        /// </summary>
        internal void RaiseOnTS_on_search_com_port_data_file_generated(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e) {
            if ((this.TS_on_search_com_port_data_file_generated != null)) {
                this.TS_on_search_com_port_data_file_generated(sender, e);
            }
        }
        
        /// <summary>
        /// This is the first of three thumbnail raises, followed by the received and receive-ended
        /// raises below. No state is kept between them, so nothing here enforces that order or
        /// pairs a request with its results.
        /// </summary>
        internal void RaiseOnTS_on_request_playback_thumbnail_event(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent e) {
            if ((this.TS_on_request_playback_thumbnail_event != null)) {
                this.TS_on_request_playback_thumbnail_event(sender, e);
            }
        }
        
        /// <summary>
        /// Each call delivers one camera number as a ushort. A handler gathering several thumbnails
        /// has to keep its own tally until the ended event arrives.
        /// </summary>
        internal void RaiseOnTS_on_playback_thumbnail_received_event(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e) {
            if ((this.TS_on_playback_thumbnail_received_event != null)) {
                this.TS_on_playback_thumbnail_received_event(sender, e);
            }
        }
        
        /// <summary>
        /// Carries no payload. It only signals the end of the thumbnail stream started by the
        /// request raise.
        /// </summary>
        internal void RaiseOnTS_on_playback_thumbnail_receive_ended_event(object sender, System.EventArgs e) {
            if ((this.TS_on_playback_thumbnail_receive_ended_event != null)) {
                this.TS_on_playback_thumbnail_receive_ended_event(sender, e);
            }
        }
        
        /// <summary>
        /// Uses the same id, x and y short layout as the other short-based mouse payloads, but as
        /// its own type.
        /// </summary>
        internal void RaiseOnTS_on_mouse_left_up(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEvent e) {
            if ((this.TS_on_mouse_left_up != null)) {
                this.TS_on_mouse_left_up(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a disk number together with an availability mask, both as short values.
        /// </summary>
        internal void RaiseOnTS_on_request_current_duplicated_rec_disk(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e) {
            if ((this.TS_on_request_current_duplicated_rec_disk != null)) {
                this.TS_on_request_current_duplicated_rec_disk(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards a camera id and an association flag, both stored as ushort rather than bool.
        /// </summary>
        internal void RaiseOnTS_on_associated_fisheye_changed(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e) {
            if ((this.TS_on_associated_fisheye_changed != null)) {
                this.TS_on_associated_fisheye_changed(sender, e);
            }
        }
        
        /// <summary>
        /// The intrusion payload is large, but it is passed by reference, so invoking several
        /// handlers does not copy its many fields.
        /// </summary>
        internal void RaiseOnTS_on_intrusion_area_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent e) {
            if ((this.TS_on_intrusion_area_received != null)) {
                this.TS_on_intrusion_area_received(sender, e);
            }
        }
        
        /// <summary>
        /// The delegate name has the Event suffix again, unlike the few raises before it. The field
        /// name has to be checked each time, not assumed from a pattern.
        /// </summary>
        internal void RaiseOnTS_on_missing_object_area_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent e) {
            if ((this.TS_on_missing_object_area_receivedEvent != null)) {
                this.TS_on_missing_object_area_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards line-crossing data that holds exactly two point pairs plus a stored point
        /// count.
        /// </summary>
        internal void RaiseOnTS_on_line_crossing_line_received(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent e) {
            if ((this.TS_on_line_crossing_line_receivedEvent != null)) {
                this.TS_on_line_crossing_line_receivedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Carries no data. It only marks that the camera properties exchange has finished.
        /// </summary>
        internal void RaiseOnTS_on_finish_camera_properties_event_received(object sender, System.EventArgs e) {
            if ((this.TS_on_finish_camera_properties_event_receivedEvent != null)) {
                this.TS_on_finish_camera_properties_event_receivedEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    ///TS_on_error Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEvent {
        
        /// <summary>
        /// These payload classes do not derive from System.EventArgs. Their fields are public and
        /// writable, and each constructor sets them once from its arguments.
        /// </summary>
        public short error_code;
        
        /// <summary>
        /// Stores the code as given. No range check or mapping to a message is done, so any short
        /// from -32768 to 32767 is accepted.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEvent(short error_code) {
            this.error_code = error_code;
        }
    }
    
    /// <summary>
    ///TS_on_system_state_changed Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEvent {
        
        public short state;
        
        /// <summary>
        /// Stores the state value unchanged. Which values are valid is not enforced by this class.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEvent(short state) {
            this.state = state;
        }
    }
    
    /// <summary>
    ///TS_on_event Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEvent {
        
        /// <summary>
        /// The event id, source id and state are shorts, and datetime is kept as a string, not a
        /// DateTime. Its format is whatever the caller passes, and a null value is stored as null.
        /// </summary>
        public short eventid;
        
        public short srcID;
        
        public short state;
        
        public string datetime;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEvent(short eventid, short srcID, short state, string datetime) {
            this.eventid = eventid;
            this.srcID = srcID;
            this.state = state;
            this.datetime = datetime;
        }
    }
    
    /// <summary>
    ///TS_on_log_file_finished Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEvent {
        
        /// <summary>
        /// The requested log type is kept as a raw short with no mapping to named values.
        /// </summary>
        public short req_log_type;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEvent(short req_log_type) {
            this.req_log_type = req_log_type;
        }
    }
    
    /// <summary>
    ///TS_on_switch_changed Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEvent {
        
        public short sw_id;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEvent(short sw_id) {
            this.sw_id = sw_id;
        }
    }
    
    /// <summary>
    ///TS_on_associated_cam Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEvent {
        
        /// <summary>
        /// The camera list is one string with no parsing. A null or empty list is stored as given.
        /// </summary>
        public string cam_list;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEvent(string cam_list) {
            this.cam_list = cam_list;
        }
    }
    
    /// <summary>
    ///TS_on_dialback_authentication_request Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent {
        
        /// <summary>
        /// Every field, including those with the input_ and output_ prefixes, is public and
        /// writable. Because handlers receive a reference, a value a handler assigns is visible
        /// afterwards to any code holding the same instance.
        /// </summary>
        public short input_is_accept;
        
        public short input_security_mode;
        
        public string input_tx_reg_code;
        
        public string input_username;
        
        public string input_password;
        
        public string output_tx_serial;
        
        /// <summary>
        /// Copies all six arguments without checking them, so null strings and any short values are
        /// stored as given.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent(short input_is_accept, short input_security_mode, string input_tx_reg_code, string input_username, string input_password, string output_tx_serial) {
            this.input_is_accept = input_is_accept;
            this.input_security_mode = input_security_mode;
            this.input_tx_reg_code = input_tx_reg_code;
            this.input_username = input_username;
            this.input_password = input_password;
            this.output_tx_serial = output_tx_serial;
        }
    }
    
    /// <summary>
    ///TS_on_footage_progress_info Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEvent {
        
        public short progress_type;
        
        /// <summary>
        /// Percentages are plain shorts with no clamping. For example, a value of 150 or -1 is
        /// stored and delivered unchanged.
        /// </summary>
        public short progress_percentage;
        
        public string downloading_file_name;
        
        public short downloading_file_percentage;
        
        /// <summary>
        /// Keeps the overall progress and the current file's progress as separate values, so a
        /// handler can show both.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEvent(short progress_type, short progress_percentage, string downloading_file_name, short downloading_file_percentage) {
            this.progress_type = progress_type;
            this.progress_percentage = progress_percentage;
            this.downloading_file_name = downloading_file_name;
            this.downloading_file_percentage = downloading_file_percentage;
        }
    }
    
    /// <summary>
    ///TS_on_recording_log_range Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEvent {
        
        /// <summary>
        /// Start and end are strings. Nothing here checks that the start comes before the end or
        /// that either one parses as a date.
        /// </summary>
        public string start_date_time;
        
        public string end_date_time;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEvent(string start_date_time, string end_date_time) {
            this.start_date_time = start_date_time;
            this.end_date_time = end_date_time;
        }
    }
    
    /// <summary>
    ///TS_on_footage_extraction_confirm Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent {
        
        public string begin_date_time;
        
        public string end_date_time;
        
        /// <summary>
        /// size is a uint, so it ranges from 0 to 4294967295. accept is a short placed next to it
        /// and is also publicly writable by handlers.
        /// </summary>
        public uint size;
        
        public short accept;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent(string begin_date_time, string end_date_time, uint size, short accept) {
            this.begin_date_time = begin_date_time;
            this.end_date_time = end_date_time;
            this.size = size;
            this.accept = accept;
        }
    }
    
    /// <summary>
    ///TS_on_recording_info Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEvent {
        
        /// <summary>
        /// The enable flags are shorts, not bools, so any nonzero or negative value passes through
        /// as stored.
        /// </summary>
        public short is_recording_enabled;
        
        public short is_time_lapse_enabled;
        
        public short time_lapse_mode;
        
        public short recording_mode;
        
        public string cam_list;
        
        /// <summary>
        /// As a ushort, the media mask has 16 bit positions. For example, 0x0005 has bits 0 and 2
        /// set.
        /// </summary>
        public ushort recording_media_mask;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEvent(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask) {
            this.is_recording_enabled = is_recording_enabled;
            this.is_time_lapse_enabled = is_time_lapse_enabled;
            this.time_lapse_mode = time_lapse_mode;
            this.recording_mode = recording_mode;
            this.cam_list = cam_list;
            this.recording_media_mask = recording_media_mask;
        }
    }
    
    /// <summary>
    ///TS_on_mouse_left_button_down Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEvent {
        
        /// <summary>
        /// The id and coordinates are shorts. Coordinates outside the short range cannot be
        /// represented in this payload.
        /// </summary>
        public short id;
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEvent(short id, short x, short y) {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///TS_on_100_fps_recording_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent {
        
        /// <summary>
        /// A single short flag, delivered unchanged.
        /// </summary>
        public short is_100_fps_recording;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent(short is_100_fps_recording) {
            this.is_100_fps_recording = is_100_fps_recording;
        }
    }
    
    /// <summary>
    ///TS_on_armed_state_changed Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEvent {
        
        /// <summary>
        /// Armed and enabled are kept as two separate shorts, so a handler can tell an enabled but
        /// unarmed state apart from the others.
        /// </summary>
        public short is_armed;
        
        public short is_enabled;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEvent(short is_armed, short is_enabled) {
            this.is_armed = is_armed;
            this.is_enabled = is_enabled;
        }
    }
    
    /// <summary>
    ///TS_on_security_switch_state_changed Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEvent {
        
        /// <summary>
        /// The type selects which switch the is_enabled value refers to. Both are stored as raw
        /// shorts.
        /// </summary>
        public short type;
        
        public short is_enabled;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEvent(short type, short is_enabled) {
            this.type = type;
            this.is_enabled = is_enabled;
        }
    }
    
    /// <summary>
    ///TS_on_hdd_info_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEvent {
        
        /// <summary>
        /// size is a signed int, while used_percentage is a short with no range check.
        /// </summary>
        public int size;
        
        public short used_percentage;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEvent(int size, short used_percentage) {
            this.size = size;
            this.used_percentage = used_percentage;
        }
    }
    
    /// <summary>
    ///TS_on_mouse_right_button_down Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEvent {
        
        /// <summary>
        /// Same three short fields as the left-button payload, kept as a separate type for the
        /// right button.
        /// </summary>
        public short id;
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEvent(short id, short x, short y) {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///TS_on_setting_saved Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEvent {
        
        /// <summary>
        /// is_saved is a short, not a bool. The stored value reaches handlers unchanged.
        /// </summary>
        public short is_saved;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEvent(short is_saved) {
            this.is_saved = is_saved;
        }
    }
    
    /// <summary>
    ///TS_on_remote_pa_status_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent {
        
        /// <summary>
        /// Holds the single status value delivered by RaiseOnTS_on_remote_pa_status_received.
        /// </summary>
        public short status;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent(short status) {
            this.status = status;
        }
    }
    
    /// <summary>
    ///TS_on_playback_event Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEvent {
        
        /// <summary>
        /// Same layout as the general event payload, with datetime kept as an unparsed string.
        /// </summary>
        public short eventid;
        
        public short srcID;
        
        public short state;
        
        public string datetime;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEvent(short eventid, short srcID, short state, string datetime) {
            this.eventid = eventid;
            this.srcID = srcID;
            this.state = state;
            this.datetime = datetime;
        }
    }
    
    /// <summary>
    ///TS_on_check_hdd_list_result Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent {
        
        /// <summary>
        /// Holds the disk list string delivered by RaiseOnTS_on_check_hdd_list_result.
        /// </summary>
        public string hdd_list;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent(string hdd_list) {
            this.hdd_list = hdd_list;
        }
    }
    
    /// <summary>
    ///TS_on_3g_usb_modem_info_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent {
        
        /// <summary>
        /// The enable flag, mode and profile are shorts. The two access point names and dial
        /// numbers are strings stored without checks.
        /// </summary>
        public short is_enable;
        
        public short mode;
        
        public string apn_1;
        
        public string apn_2;
        
        public string dial_no1;
        
        public string dial_no2;
        
        public short profile;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent(short is_enable, short mode, string apn_1, string apn_2, string dial_no1, string dial_no2, short profile) {
            this.is_enable = is_enable;
            this.mode = mode;
            this.apn_1 = apn_1;
            this.apn_2 = apn_2;
            this.dial_no1 = dial_no1;
            this.dial_no2 = dial_no2;
            this.profile = profile;
        }
    }
    
    /// <summary>
    ///TS_on_account_info Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEvent {
        
        /// <summary>
        /// cam_mask and switch_mask are uint values with 32 bit positions, and control_mask is a
        /// ushort with 16.
        /// </summary>
        public uint cam_mask;
        
        public ushort control_mask;
        
        public uint switch_mask;
        
        /// <summary>
        /// As a ushort, the idle time tops out at 65535 seconds. 65535 divided by 3600 is about
        /// 18.2 hours.
        /// </summary>
        public ushort remote_idle_time_in_sec;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEvent(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec) {
            this.cam_mask = cam_mask;
            this.control_mask = control_mask;
            this.switch_mask = switch_mask;
            this.remote_idle_time_in_sec = remote_idle_time_in_sec;
        }
    }
    
    /// <summary>
    ///TS_on_cam_name_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEvent {
        
        /// <summary>
        /// Holds the camera name list as one string, with no splitting into entries.
        /// </summary>
        public string cam_name_list;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEvent(string cam_name_list) {
            this.cam_name_list = cam_name_list;
        }
    }
    
    /// <summary>
    ///TS_on_mouse_left_double_click Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent {
        
        /// <summary>
        /// Same id, x and y short layout as the button-down payloads, used for double clicks.
        /// </summary>
        public short id;
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent(short id, short x, short y) {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///TS_on_com_port_run_time_data_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent {
        
        /// <summary>
        /// The cam_num field here is a short, while the thumbnail payload uses a ushort for its
        /// cam_num. Code moving a camera number between the two needs a cast.
        /// </summary>
        public short type;
        
        public short source_type;
        
        public string start_date_time;
        
        public short cam_num;
        
        public string data;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent(short type, short source_type, string start_date_time, short cam_num, string data) {
            this.type = type;
            this.source_type = source_type;
            this.start_date_time = start_date_time;
            this.cam_num = cam_num;
            this.data = data;
        }
    }
    
    /// <summary>
    ///nxm_on_mouse_move Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEvent {
        
        /// <summary>
        /// Coordinates are int, unlike the short coordinates of the other mouse payloads.
        /// </summary>
        public int x;
        
        public int y;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///TS_on_osd_link_clicked Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEvent {
        
        /// <summary>
        /// Both fields are strings and are stored without checks.
        /// </summary>
        public string type;
        
        public string str;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEvent(string type, string str) {
            this.type = type;
            this.str = str;
        }
    }
    
    /// <summary>
    ///TS_on_time_sync_info_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent {
        
        public short is_enabled;
        
        /// <summary>
        /// The sign is an sbyte kept apart from the hour and minute shorts, so building an offset
        /// means combining three fields.
        /// </summary>
        public sbyte time_zone_sign;
        
        public short time_zone_hour;
        
        public short time_zone_minute;
        
        /// <summary>
        /// The index and the three server and country strings are stored as passed.
        /// </summary>
        public short time_zone_index;
        
        public string primary_server;
        
        public string secondary_server;
        
        public string country_name;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, string primary_server, string secondary_server, string country_name) {
            this.is_enabled = is_enabled;
            this.time_zone_sign = time_zone_sign;
            this.time_zone_hour = time_zone_hour;
            this.time_zone_minute = time_zone_minute;
            this.time_zone_index = time_zone_index;
            this.primary_server = primary_server;
            this.secondary_server = secondary_server;
            this.country_name = country_name;
        }
    }
    
    /// <summary>
    ///TS_on_event_suspension_received_event Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent {
        
        /// <summary>
        /// Despite the Array names, each of these three fields is a single string, not an array.
        /// </summary>
        public string eventIDArray;
        
        public string sourceIDArray;
        
        public string expiryTimeArray;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent(string eventIDArray, string sourceIDArray, string expiryTimeArray) {
            this.eventIDArray = eventIDArray;
            this.sourceIDArray = sourceIDArray;
            this.expiryTimeArray = expiryTimeArray;
        }
    }
    
    /// <summary>
    ///TS_on_footage_extraction_protection_enable_received_event Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent {
        
        /// <summary>
        /// A single short enable value, stored unchanged.
        /// </summary>
        public short enable;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent(short enable) {
            this.enable = enable;
        }
    }
    
    /// <summary>
    ///TS_on_cam_name_long_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent {
        
        /// <summary>
        /// Holds the long description list as one string.
        /// </summary>
        public string descriptionList;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent(string descriptionList) {
            this.descriptionList = descriptionList;
        }
    }
    
    /// <summary>
    ///TS_on_audio_source_settings_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent {
        
        /// <summary>
        /// Four 32-bit unsigned channel values. The class attaches no meaning to individual bits.
        /// </summary>
        public uint audio_reception_channel_installed;
        
        public uint audio_pa_channel_installed;
        
        public uint audio_reception_channel_internal;
        
        public uint audio_reception_channel_external;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external) {
            this.audio_reception_channel_installed = audio_reception_channel_installed;
            this.audio_pa_channel_installed = audio_pa_channel_installed;
            this.audio_reception_channel_internal = audio_reception_channel_internal;
            this.audio_reception_channel_external = audio_reception_channel_external;
        }
    }
    
    /// <summary>
    ///TS_on_search_com_port_data_file_generated Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent {
        
        /// <summary>
        /// Holds the result short delivered after the search data file is produced.
        /// </summary>
        public short result;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent(short result) {
            this.result = result;
        }
    }
    
    /// <summary>
    ///TS_on_request_playback_thumbnail_event Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent {
        
        /// <summary>
        /// A 32-bit unsigned mask sent with the thumbnail request.
        /// </summary>
        public uint cam_mask;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent(uint cam_mask) {
            this.cam_mask = cam_mask;
        }
    }
    
    /// <summary>
    ///TS_on_playback_thumbnail_received_event Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent {
        
        /// <summary>
        /// The camera number is a ushort, so values range from 0 to 65535.
        /// </summary>
        public ushort cam_num;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent(ushort cam_num) {
            this.cam_num = cam_num;
        }
    }
    
    /// <summary>
    ///TS_on_mouse_left_up Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEvent {
        
        /// <summary>
        /// Same id, x and y short layout as the other short-based mouse payloads.
        /// </summary>
        public short id;
        
        public short x;
        
        public short y;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEvent(short id, short x, short y) {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }
    
    /// <summary>
    ///TS_on_request_current_duplicated_rec_disk Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent {
        
        public short disk_num;
        
        /// <summary>
        /// available_mask is a signed short. A mask with bit 15 set reads as negative; for example,
        /// 0x8000 is -32768.
        /// </summary>
        public short available_mask;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent(short disk_num, short available_mask) {
            this.disk_num = disk_num;
            this.available_mask = available_mask;
        }
    }
    
    /// <summary>
    ///TS_on_associated_fisheye_changed Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent {
        
        /// <summary>
        /// Both fields are ushort. is_associated is a number, not a bool, so a handler comparing
        /// against 1 and one testing for nonzero can disagree when the value is 2.
        /// </summary>
        public ushort cam_id;
        
        public ushort is_associated;
        
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent(ushort cam_id, ushort is_associated) {
            this.cam_id = cam_id;
            this.is_associated = is_associated;
        }
    }
    
    /// <summary>
    ///TS_on_intrusion_area_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent {
        
        /// <summary>
        /// The ids and the point count are bytes, each ranging from 0 to 255.
        /// </summary>
        public byte cam_id;
        
        public byte area_id;
        
        /// <summary>
        /// The type always stores twelve fixed coordinate pairs. Nothing here ties number_of_points
        /// to how many pairs hold meaningful values. For example, with a count of 4, pairs 5 to 12
        /// still keep whatever the caller passed.
        /// </summary>
        public byte number_of_points;
        
        public double point1_x;
        
        public double point1_y;
        
        public double point2_x;
        
        public double point2_y;
        
        public double point3_x;
        
        public double point3_y;
        
        public double point4_x;
        
        public double point4_y;
        
        public double point5_x;
        
        public double point5_y;
        
        public double point6_x;
        
        public double point6_y;
        
        public double point7_x;
        
        public double point7_y;
        
        public double point8_x;
        
        public double point8_y;
        
        public double point9_x;
        
        public double point9_y;
        
        public double point10_x;
        
        public double point10_y;
        
        public double point11_x;
        
        public double point11_y;
        
        public double point12_x;
        
        public double point12_y;
        
        /// <summary>
        /// Takes all 27 values positionally. Swapping two neighbouring doubles, such as an x and a
        /// y, compiles without error and silently mirrors that point.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y) {
            this.cam_id = cam_id;
            this.area_id = area_id;
            this.number_of_points = number_of_points;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
            this.point3_x = point3_x;
            this.point3_y = point3_y;
            this.point4_x = point4_x;
            this.point4_y = point4_y;
            this.point5_x = point5_x;
            this.point5_y = point5_y;
            this.point6_x = point6_x;
            this.point6_y = point6_y;
            this.point7_x = point7_x;
            this.point7_y = point7_y;
            this.point8_x = point8_x;
            this.point8_y = point8_y;
            this.point9_x = point9_x;
            this.point9_y = point9_y;
            this.point10_x = point10_x;
            this.point10_y = point10_y;
            this.point11_x = point11_x;
            this.point11_y = point11_y;
            this.point12_x = point12_x;
            this.point12_y = point12_y;
        }
    }
    
    /// <summary>
    ///TS_on_missing_object_area_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent {
        
        /// <summary>
        /// Same byte ids, byte point count and twelve fixed coordinate pairs as the intrusion
        /// payload, but as a separate type.
        /// </summary>
        public byte cam_id;
        
        public byte area_id;
        
        public byte number_of_points;
        
        public double point1_x;
        
        public double point1_y;
        
        public double point2_x;
        
        public double point2_y;
        
        public double point3_x;
        
        public double point3_y;
        
        public double point4_x;
        
        public double point4_y;
        
        public double point5_x;
        
        public double point5_y;
        
        public double point6_x;
        
        public double point6_y;
        
        public double point7_x;
        
        public double point7_y;
        
        public double point8_x;
        
        public double point8_y;
        
        public double point9_x;
        
        public double point9_y;
        
        public double point10_x;
        
        public double point10_y;
        
        public double point11_x;
        
        public double point11_y;
        
        public double point12_x;
        
        public double point12_y;
        
        /// <summary>
        /// Assigns all 27 arguments in the same order as the intrusion constructor. A layout change
        /// must be made in both classes.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y) {
            this.cam_id = cam_id;
            this.area_id = area_id;
            this.number_of_points = number_of_points;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
            this.point3_x = point3_x;
            this.point3_y = point3_y;
            this.point4_x = point4_x;
            this.point4_y = point4_y;
            this.point5_x = point5_x;
            this.point5_y = point5_y;
            this.point6_x = point6_x;
            this.point6_y = point6_y;
            this.point7_x = point7_x;
            this.point7_y = point7_y;
            this.point8_x = point8_x;
            this.point8_y = point8_y;
            this.point9_x = point9_x;
            this.point9_y = point9_y;
            this.point10_x = point10_x;
            this.point10_y = point10_y;
            this.point11_x = point11_x;
            this.point11_y = point11_y;
            this.point12_x = point12_x;
            this.point12_y = point12_y;
        }
    }
    
    /// <summary>
    ///TS_on_line_crossing_line_received Event wrapper class.
    /// </summary>
    public class _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent {
        
        /// <summary>
        /// Holds two points plus a separately stored point count and a direction byte. A count
        /// greater than 2 cannot be backed by more coordinates in this type.
        /// </summary>
        public byte cam_id;
        
        public byte line_id;
        
        public byte total_number_of_points;
        
        public byte direction;
        
        public double point1_x;
        
        public double point1_y;
        
        public double point2_x;
        
        public double point2_y;
        
        /// <summary>
        /// Stores all eight values with no check that the two points differ.
        /// </summary>
        public _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y) {
            this.cam_id = cam_id;
            this.line_id = line_id;
            this.total_number_of_points = total_number_of_points;
            this.direction = direction;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
        }
    }
}
