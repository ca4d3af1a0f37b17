/*
 * Each pair here is a delegate field plus a private property whose getter returns that field and
 * whose setter replaces it, so every name reads and changes the same list. A compound assignment
 * through the property, such as EventX += h, gets the list, combines h and sets the result back,
 * so no copy is ever left behind. Properties over lower-case ts_ and nxm_ names reach the same
 * fields that the public event accessors in the Events part write. The seven public events at the
 * end add and remove handlers on nx_ and nxm_ fields by the same Combine and Remove rules.
 */
namespace AxTordaRex
{
    using System;

    /// <summary>
    /// The pieces of this wrapper name one event's handler list differently in the event's
    /// accessors and in its RaiseOn method, and some lists are declared in none of them. The
    /// fields below are those lists; each property joins a second name to the list it stands for.
    /// </summary>
    public partial class AxGarraRex_VMS_PRO : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Holds null until the first handler is added, and Delegate.Remove of the last handler
        /// makes it null again, so code reading it must check for null before invoking.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_receivedEvent;
        /// <summary>
        /// The getter and setter touch only the field above, so
        /// EventTS_on_100_fps_recording_receivedEvent += h leaves h in that field's list.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler EventTS_on_100_fps_recording_receivedEvent { get { return this.TS_on_100_fps_recording_receivedEvent; } set { this.TS_on_100_fps_recording_receivedEvent = value; } }
        /// <summary>
        /// The same list that the public TS_on_account_info accessors add to and remove from, so a
        /// handler subscribed through the event is also seen under this name.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler EventTS_on_account_infoEvent { get { return this.ts_on_account_infoEvent; } set { this.ts_on_account_infoEvent = value; } }
        /// <summary>
        /// Shares ts_on_armed_state_changedEvent with the TS_on_armed_state_changed accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler EventTS_on_armed_state_changedEvent { get { return this.ts_on_armed_state_changedEvent; } set { this.ts_on_armed_state_changedEvent = value; } }
        /// <summary>
        /// Shares ts_on_associated_camEvent with the TS_on_associated_cam accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler EventTS_on_associated_camEvent { get { return this.ts_on_associated_camEvent; } set { this.ts_on_associated_camEvent = value; } }
        /// <summary>
        /// The backing name begins with lower-case ts_. The upper-case TS_ spelling used by the
        /// field-and-property pairs here would name a different member, because C# names are
        /// case-sensitive.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler EventTS_on_associated_fisheye_changedEvent { get { return this.ts_on_associated_fisheye_changedEvent; } set { this.ts_on_associated_fisheye_changedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler EventTS_on_audio_source_settings_receivedEvent { get { return this.ts_on_audio_source_settings_receivedEvent; } set { this.ts_on_audio_source_settings_receivedEvent = value; } }
        /// <summary>
        /// The field's type is the handler type named for this event, so only delegates of that
        /// exact type can be combined into the list.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler TS_on_available_mx_digital_zoom_ratio_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler EventTS_on_available_mx_digital_zoom_ratio_receivedEvent { get { return this.TS_on_available_mx_digital_zoom_ratio_receivedEvent; } set { this.TS_on_available_mx_digital_zoom_ratio_receivedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler EventTS_on_camera_bcsEvent { get { return this.ts_on_camera_bcsEvent; } set { this.ts_on_camera_bcsEvent = value; } }
        /// <summary>
        /// Another field-and-property pair, following the same null and Combine rules as the 100
        /// fps list.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler EventTS_on_com_port_run_time_data_receivedEvent { get { return this.TS_on_com_port_run_time_data_receivedEvent; } set { this.TS_on_com_port_run_time_data_receivedEvent = value; } }
        /// <summary>
        /// The setting-recevied spelling is used identically in the field, the property and the
        /// handler type, so all three must change together.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler TS_on_com_port_setting_receviedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler EventTS_on_com_port_setting_receviedEvent { get { return this.TS_on_com_port_setting_receviedEvent; } set { this.TS_on_com_port_setting_receviedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair; the property's setter replaces the whole list, not a
        /// single handler.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_requestEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler EventTS_on_dialback_authentication_requestEvent { get { return this.TS_on_dialback_authentication_requestEvent; } set { this.TS_on_dialback_authentication_requestEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler EventTS_on_download_ptz_driver_completedEvent { get { return this.ts_on_download_ptz_driver_completedEvent; } set { this.ts_on_download_ptz_driver_completedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair, holding null while it has no handlers.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_eventEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler EventTS_on_event_suspension_received_eventEvent { get { return this.TS_on_event_suspension_received_eventEvent; } set { this.TS_on_event_suspension_received_eventEvent = value; } }
        /// <summary>
        /// Typed System.EventHandler, so handlers added to this list receive only the sender and an
        /// EventArgs.
        /// </summary>
        private System.EventHandler TS_on_external_cam_properties_receivedEvent;
        private System.EventHandler EventTS_on_external_cam_properties_receivedEvent { get { return this.TS_on_external_cam_properties_receivedEvent; } set { this.TS_on_external_cam_properties_receivedEvent = value; } }
        /// <summary>
        /// Has its own handler type and its own list, separate from the plain EventHandler list
        /// above; subscribing to one never adds to the other.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler EventTS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent { get { return this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent; } set { this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent = value; } }
        /// <summary>
        /// This list has a single name, a field with no property, declared as EventHandler through
        /// the using System directive; that is the same type as System.EventHandler.
        /// </summary>
        private EventHandler EventTS_on_finish_camera_properties_event_receivedEvent;
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler TS_on_hdd_state_changedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler EventTS_on_hdd_state_changedEvent { get { return this.TS_on_hdd_state_changedEvent; } set { this.TS_on_hdd_state_changedEvent = value; } }
        /// <summary>
        /// Maps onto ts_on_intrusion_area_receivedEvent, so assigning through this property
        /// replaces that field's whole list.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler EventTS_on_intrusion_area_receivedEvent { get { return this.ts_on_intrusion_area_receivedEvent; } set { this.ts_on_intrusion_area_receivedEvent = value; } }
        /// <summary>
        /// Maps onto ts_on_line_crossing_line_receivedEvent in the same way.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler EventTS_on_line_crossing_line_receivedEvent { get { return this.ts_on_line_crossing_line_receivedEvent; } set { this.ts_on_line_crossing_line_receivedEvent = value; } }
        /// <summary>
        /// The TS_on_log_file_finished accessors write this same field, so event subscribers and
        /// this name share one list.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler EventTS_on_log_file_finishedEvent { get { return this.ts_on_log_file_finishedEvent; } set { this.ts_on_log_file_finishedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler EventTS_on_min_software_version_receivedEvent { get { return this.ts_on_min_software_version_receivedEvent; } set { this.ts_on_min_software_version_receivedEvent = value; } }
        /// <summary>
        /// Maps onto ts_on_missing_object_area_receivedEvent.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler EventTS_on_missing_object_area_receivedEvent { get { return this.ts_on_missing_object_area_receivedEvent; } set { this.ts_on_missing_object_area_receivedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clickedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler EventTS_on_osd_link_clickedEvent { get { return this.TS_on_osd_link_clickedEvent; } set { this.TS_on_osd_link_clickedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair; the ack list at the set-pa-setting pair below is a
        /// different list.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler TS_on_pa_setting_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler EventTS_on_pa_setting_receivedEvent { get { return this.TS_on_pa_setting_receivedEvent; } set { this.TS_on_pa_setting_receivedEvent = value; } }
        /// <summary>
        /// A list with no property, which the TS_on_pa_wav_finished accessors use directly under
        /// this same name.
        /// </summary>
        private System.EventHandler EventTS_on_pa_wav_finishedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler EventTS_on_playback_thumbnail_received_eventEvent { get { return this.ts_on_playback_thumbnail_received_eventEvent; } set { this.ts_on_playback_thumbnail_received_eventEvent = value; } }
        /// <summary>
        /// Shares ts_on_recording_infoEvent with the TS_on_recording_info accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler EventTS_on_recording_infoEvent { get { return this.ts_on_recording_infoEvent; } set { this.ts_on_recording_infoEvent = value; } }
        /// <summary>
        /// A plain EventHandler list, separate from the TS_on_recording_info list above, which has
        /// its own handler type.
        /// </summary>
        private System.EventHandler TS_on_recording_info_changedEvent;
        private System.EventHandler EventTS_on_recording_info_changedEvent { get { return this.TS_on_recording_info_changedEvent; } set { this.TS_on_recording_info_changedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler EventTS_on_remote_pa_status_receivedEvent { get { return this.TS_on_remote_pa_status_receivedEvent; } set { this.TS_on_remote_pa_status_receivedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair, holding null while it has no handlers.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler TS_on_req_resolution_changedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler EventTS_on_req_resolution_changedEvent { get { return this.TS_on_req_resolution_changedEvent; } set { this.TS_on_req_resolution_changedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair; the property getter returns the live field, not a copy.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generatedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler EventTS_on_search_com_port_data_file_generatedEvent { get { return this.TS_on_search_com_port_data_file_generatedEvent; } set { this.TS_on_search_com_port_data_file_generatedEvent = value; } }
        /// <summary>
        /// Shares its field with the TS_on_security_switch_state_changed accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler EventTS_on_security_switch_state_changedEvent { get { return this.ts_on_security_switch_state_changedEvent; } set { this.ts_on_security_switch_state_changedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair, separate from the pa-setting-received list above.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler TS_on_set_pa_setting_ackEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler EventTS_on_set_pa_setting_ackEvent { get { return this.TS_on_set_pa_setting_ackEvent; } set { this.TS_on_set_pa_setting_ackEvent = value; } }
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler TS_on_setting_savedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler EventTS_on_setting_savedEvent { get { return this.TS_on_setting_savedEvent; } set { this.TS_on_setting_savedEvent = value; } }
        /// <summary>
        /// Maps onto ts_on_va_enabled_changedEvent.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler EventTS_on_va_enabled_changedEvent { get { return this.ts_on_va_enabled_changedEvent; } set { this.ts_on_va_enabled_changedEvent = value; } }
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler TS_on_video_auto_iris_sensitivityEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler EventTS_on_video_auto_iris_sensitivityEvent { get { return this.TS_on_video_auto_iris_sensitivityEvent; } set { this.TS_on_video_auto_iris_sensitivityEvent = value; } }
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler TS_on_video_day_night_modeEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler EventTS_on_video_day_night_modeEvent { get { return this.TS_on_video_day_night_modeEvent; } set { this.TS_on_video_day_night_modeEvent = value; } }
        /// <summary>
        /// This and the flicker-less and iris properties below share their fields with the matching
        /// video event accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler EventTS_on_video_exposureEvent { get { return this.ts_on_video_exposureEvent; } set { this.ts_on_video_exposureEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler EventTS_on_video_flicker_less_controlEvent { get { return this.ts_on_video_flicker_less_controlEvent; } set { this.ts_on_video_flicker_less_controlEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler EventTS_on_video_iris_controlEvent { get { return this.ts_on_video_iris_controlEvent; } set { this.ts_on_video_iris_controlEvent = value; } }
        /// <summary>
        /// Another field-and-property pair with its own handler type.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler TS_on_video_sense_up_featureEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler EventTS_on_video_sense_up_featureEvent { get { return this.TS_on_video_sense_up_featureEvent; } set { this.TS_on_video_sense_up_featureEvent = value; } }
        /// <summary>
        /// Shares its field with the TS_on_video_sharpness accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler EventTS_on_video_sharpnessEvent { get { return this.ts_on_video_sharpnessEvent; } set { this.ts_on_video_sharpnessEvent = value; } }
        /// <summary>
        /// Shares its field with the TS_on_video_white_balance accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler EventTS_on_video_white_balanceEvent { get { return this.ts_on_video_white_balanceEvent; } set { this.ts_on_video_white_balanceEvent = value; } }
        /// <summary>
        /// Reaches the drag-over list through nxm_on_drag_overEvent under a second name.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler Eventnxm_on_drag_overEvent { get { return this.nxm_on_drag_overEvent; } set { this.nxm_on_drag_overEvent = value; } }
        /// <summary>
        /// A list with no property, which the nxm_on_mouse_leave accessors write directly.
        /// </summary>
        private System.EventHandler Eventnxm_on_mouse_leaveEvent;
        /// <summary>
        /// Shares nxm_on_mouse_moveEvent with the nxm_on_mouse_move accessors.
        /// </summary>
        private _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler Eventnxm_on_mouse_moveEvent { get { return this.nxm_on_mouse_moveEvent; } set { this.nxm_on_mouse_moveEvent = value; } }

        /// <summary>
        /// Adds into and removes from nx_on_errorEvent by name, so a handler added twice runs twice
        /// and needs two removals.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler nx_on_error
        {
            add { this.nx_on_errorEvent += value; }
            remove { this.nx_on_errorEvent -= value; }
        }

        /// <summary>
        /// Same pattern over nx_on_switch_changedEvent.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler nx_on_switch_changed
        {
            add { this.nx_on_switch_changedEvent += value; }
            remove { this.nx_on_switch_changedEvent -= value; }
        }

        /// <summary>
        /// Same pattern over nx_on_system_state_changedEvent.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler nx_on_system_state_changed
        {
            add { this.nx_on_system_state_changedEvent += value; }
            remove { this.nx_on_system_state_changedEvent -= value; }
        }

        /// <summary>
        /// The four mouse-button events below each use their own field, so the down and up handlers
        /// of one button are separate lists.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler nxm_on_left_down
        {
            add { this.nxm_on_left_downEvent += value; }
            remove { this.nxm_on_left_downEvent -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_left_upEventHandler nxm_on_left_up
        {
            add { this.nxm_on_left_upEvent += value; }
            remove { this.nxm_on_left_upEvent -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_right_downEventHandler nxm_on_right_down
        {
            add { this.nxm_on_right_downEvent += value; }
            remove { this.nxm_on_right_downEvent -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_right_upEventHandler nxm_on_right_up
        {
            add { this.nxm_on_right_upEvent += value; }
            remove { this.nxm_on_right_upEvent -= value; }
        }
    }
}
