namespace AxWelveFen
{
    using System;

    /// <summary>
    /// The pieces of this wrapper name one event's handler list differently in the event's
    /// accessors and in its RaiseOn method, and some lists are declared in none of them. The
    /// fields below are those lists; each property joins a second name to the list it stands for.
    /// </summary>
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : System.Windows.Forms.AxHost
    {
        private System.EventHandler ag;
        private System.EventHandler af;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler s { get { return this.TS_on_100_fps_recording_receivedEvent; } set { this.TS_on_100_fps_recording_receivedEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler aj;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler ak;
        private System.EventHandler ai;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler t { get { return this.TS_on_armed_state_changedEvent; } set { this.TS_on_armed_state_changedEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler bc { get { return this.TS_on_associated_fisheye_changed; } set { this.TS_on_associated_fisheye_changed = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler av { get { return this.TS_on_audio_source_settings_received; } set { this.TS_on_audio_source_settings_received = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler au { get { return this.TS_on_cam_name_long_received; } set { this.TS_on_cam_name_long_received = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler al;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler ah;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler an { get { return this.TS_on_com_port_run_time_data_received; } set { this.TS_on_com_port_run_time_data_received = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler ar { get { return this.TS_on_event_suspension_received_event; } set { this.TS_on_event_suspension_received_event = value; } }
        private System.EventHandler bg;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler at { get { return this.TS_on_footage_extraction_protection_enable_received_event; } set { this.TS_on_footage_extraction_protection_enable_received_event = value; } }
        private System.EventHandler ab;
        private System.EventHandler TS_on_fullscreen_stoppedEvent { get { return this.ab; } set { this.ab = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler v { get { return this.TS_on_hdd_info_receivedEvent; } set { this.TS_on_hdd_info_receivedEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler bd { get { return this.TS_on_intrusion_area_received; } set { this.TS_on_intrusion_area_received = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler bf;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler be;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler r { get { return this.TS_on_mouse_left_button_downEvent; } set { this.TS_on_mouse_left_button_downEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler am { get { return this.TS_on_mouse_left_double_click; } set { this.TS_on_mouse_left_double_click = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler ba { get { return this.TS_on_mouse_left_up; } set { this.TS_on_mouse_left_up = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler aa { get { return this.TS_on_mouse_right_button_downEvent; } set { this.TS_on_mouse_right_button_downEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler ap { get { return this.TS_on_osd_link_clicked; } set { this.TS_on_osd_link_clicked = value; } }
        private System.EventHandler z;
        private System.EventHandler TS_on_pa_wav_finishedEvent { get { return this.z; } set { this.z = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler ae;
        private System.EventHandler az { get { return this.TS_on_playback_thumbnail_receive_ended_event; } set { this.TS_on_playback_thumbnail_receive_ended_event = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler ay { get { return this.TS_on_playback_thumbnail_received_event; } set { this.TS_on_playback_thumbnail_received_event = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler p { get { return this.TS_on_recording_infoEvent; } set { this.TS_on_recording_infoEvent = value; } }
        private System.EventHandler q;
        private System.EventHandler TS_on_recording_info_changedEvent { get { return this.q; } set { this.q = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler ad;
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler bb { get { return this.TS_on_request_current_duplicated_rec_disk; } set { this.TS_on_request_current_duplicated_rec_disk = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler ax { get { return this.TS_on_request_playback_thumbnail_event; } set { this.TS_on_request_playback_thumbnail_event = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler aw { get { return this.TS_on_search_com_port_data_file_generated; } set { this.TS_on_search_com_port_data_file_generated = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler u { get { return this.TS_on_security_switch_state_changedEvent; } set { this.TS_on_security_switch_state_changedEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler ac { get { return this.TS_on_setting_savedEvent; } set { this.TS_on_setting_savedEvent = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler aq { get { return this.TS_on_time_sync_info_received; } set { this.TS_on_time_sync_info_received = value; } }
        private _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler ao { get { return this.nxm_on_mouse_move; } set { this.nxm_on_mouse_move = value; } }
    }
}
