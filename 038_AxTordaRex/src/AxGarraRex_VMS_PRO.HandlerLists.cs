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
        private _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler EventTS_on_100_fps_recording_receivedEvent { get { return this.TS_on_100_fps_recording_receivedEvent; } set { this.TS_on_100_fps_recording_receivedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler ae;
        private _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler EventTS_on_account_infoEvent { get { return this.ae; } set { this.ae = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler z;
        private _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler EventTS_on_armed_state_changedEvent { get { return this.z; } set { this.z = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler ab;
        private _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler EventTS_on_associated_camEvent { get { return this.ab; } set { this.ab = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler bg;
        private _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler EventTS_on_associated_fisheye_changedEvent { get { return this.bg; } set { this.bg = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler bd;
        private _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler EventTS_on_audio_source_settings_receivedEvent { get { return this.bd; } set { this.bd = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler TS_on_available_mx_digital_zoom_ratio_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler EventTS_on_available_mx_digital_zoom_ratio_receivedEvent { get { return this.TS_on_available_mx_digital_zoom_ratio_receivedEvent; } set { this.TS_on_available_mx_digital_zoom_ratio_receivedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler ad;
        private _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler EventTS_on_camera_bcsEvent { get { return this.ad; } set { this.ad = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler EventTS_on_com_port_run_time_data_receivedEvent { get { return this.TS_on_com_port_run_time_data_receivedEvent; } set { this.TS_on_com_port_run_time_data_receivedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler TS_on_com_port_setting_receviedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler EventTS_on_com_port_setting_receviedEvent { get { return this.TS_on_com_port_setting_receviedEvent; } set { this.TS_on_com_port_setting_receviedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_requestEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler EventTS_on_dialback_authentication_requestEvent { get { return this.TS_on_dialback_authentication_requestEvent; } set { this.TS_on_dialback_authentication_requestEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler bf;
        private _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler EventTS_on_download_ptz_driver_completedEvent { get { return this.bf; } set { this.bf = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_eventEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler EventTS_on_event_suspension_received_eventEvent { get { return this.TS_on_event_suspension_received_eventEvent; } set { this.TS_on_event_suspension_received_eventEvent = value; } }
        private System.EventHandler TS_on_external_cam_properties_receivedEvent;
        private System.EventHandler EventTS_on_external_cam_properties_receivedEvent { get { return this.TS_on_external_cam_properties_receivedEvent; } set { this.TS_on_external_cam_properties_receivedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler EventTS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent { get { return this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent; } set { this.TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent = value; } }
        private EventHandler bk;
        private EventHandler EventTS_on_finish_camera_properties_event_receivedEvent { get { return this.bk; } set { this.bk = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler TS_on_hdd_state_changedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler EventTS_on_hdd_state_changedEvent { get { return this.TS_on_hdd_state_changedEvent; } set { this.TS_on_hdd_state_changedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler bh;
        private _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler EventTS_on_intrusion_area_receivedEvent { get { return this.bh; } set { this.bh = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler bj;
        private _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler EventTS_on_line_crossing_line_receivedEvent { get { return this.bj; } set { this.bj = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler ag;
        private _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler EventTS_on_log_file_finishedEvent { get { return this.ag; } set { this.ag = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler bl;
        private _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler EventTS_on_min_software_version_receivedEvent { get { return this.bl; } set { this.bl = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler bi;
        private _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler EventTS_on_missing_object_area_receivedEvent { get { return this.bi; } set { this.bi = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clickedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler EventTS_on_osd_link_clickedEvent { get { return this.TS_on_osd_link_clickedEvent; } set { this.TS_on_osd_link_clickedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler TS_on_pa_setting_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler EventTS_on_pa_setting_receivedEvent { get { return this.TS_on_pa_setting_receivedEvent; } set { this.TS_on_pa_setting_receivedEvent = value; } }
        private System.EventHandler af;
        private System.EventHandler EventTS_on_pa_wav_finishedEvent { get { return this.af; } set { this.af = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler bm;
        private _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler EventTS_on_playback_thumbnail_received_eventEvent { get { return this.bm; } set { this.bm = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler ah;
        private _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler EventTS_on_recording_infoEvent { get { return this.ah; } set { this.ah = value; } }
        private System.EventHandler TS_on_recording_info_changedEvent;
        private System.EventHandler EventTS_on_recording_info_changedEvent { get { return this.TS_on_recording_info_changedEvent; } set { this.TS_on_recording_info_changedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_receivedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler EventTS_on_remote_pa_status_receivedEvent { get { return this.TS_on_remote_pa_status_receivedEvent; } set { this.TS_on_remote_pa_status_receivedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler TS_on_req_resolution_changedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler EventTS_on_req_resolution_changedEvent { get { return this.TS_on_req_resolution_changedEvent; } set { this.TS_on_req_resolution_changedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generatedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler EventTS_on_search_com_port_data_file_generatedEvent { get { return this.TS_on_search_com_port_data_file_generatedEvent; } set { this.TS_on_search_com_port_data_file_generatedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler v;
        private _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler EventTS_on_security_switch_state_changedEvent { get { return this.v; } set { this.v = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler TS_on_set_pa_setting_ackEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler EventTS_on_set_pa_setting_ackEvent { get { return this.TS_on_set_pa_setting_ackEvent; } set { this.TS_on_set_pa_setting_ackEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler TS_on_setting_savedEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler EventTS_on_setting_savedEvent { get { return this.TS_on_setting_savedEvent; } set { this.TS_on_setting_savedEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler bn;
        private _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler EventTS_on_va_enabled_changedEvent { get { return this.bn; } set { this.bn = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler TS_on_video_auto_iris_sensitivityEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler EventTS_on_video_auto_iris_sensitivityEvent { get { return this.TS_on_video_auto_iris_sensitivityEvent; } set { this.TS_on_video_auto_iris_sensitivityEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler TS_on_video_day_night_modeEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler EventTS_on_video_day_night_modeEvent { get { return this.TS_on_video_day_night_modeEvent; } set { this.TS_on_video_day_night_modeEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler q;
        private _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler EventTS_on_video_exposureEvent { get { return this.q; } set { this.q = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler s;
        private _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler EventTS_on_video_flicker_less_controlEvent { get { return this.s; } set { this.s = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler t;
        private _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler EventTS_on_video_iris_controlEvent { get { return this.t; } set { this.t = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler p;
        private _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler TS_on_video_sense_up_featureEvent;
        private _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler EventTS_on_video_sense_up_featureEvent { get { return this.TS_on_video_sense_up_featureEvent; } set { this.TS_on_video_sense_up_featureEvent = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler ac;
        private _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler EventTS_on_video_sharpnessEvent { get { return this.ac; } set { this.ac = value; } }
        private _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler r;
        private _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler EventTS_on_video_white_balanceEvent { get { return this.r; } set { this.r = value; } }
        private _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler b;
        private _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler l;
        private _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler c;
        private _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler a;
        private _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEventHandler o;
        private _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler m;
        private System.EventHandler n;
        private _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler be;
        private _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler Eventnxm_on_drag_overEvent { get { return this.be; } set { this.be = value; } }
        private _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEventHandler j;
        private _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler d;
        private _DGarraRex_VMS_PROEvents_nxm_on_left_upEventHandler g;
        private System.EventHandler aa;
        private System.EventHandler Eventnxm_on_mouse_leaveEvent { get { return this.aa; } set { this.aa = value; } }
        private _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler u;
        private _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler Eventnxm_on_mouse_moveEvent { get { return this.u; } set { this.u = value; } }
        private _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEventHandler k;
        private _DGarraRex_VMS_PROEvents_nxm_on_right_downEventHandler f;
        private _DGarraRex_VMS_PROEvents_nxm_on_right_upEventHandler i;

        public event _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler nx_on_error
        {
            add { this.b += value; }
            remove { this.b -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler nx_on_switch_changed
        {
            add { this.c += value; }
            remove { this.c -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler nx_on_system_state_changed
        {
            add { this.a += value; }
            remove { this.a -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler nxm_on_left_down
        {
            add { this.d += value; }
            remove { this.d -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_left_upEventHandler nxm_on_left_up
        {
            add { this.g += value; }
            remove { this.g -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_right_downEventHandler nxm_on_right_down
        {
            add { this.f += value; }
            remove { this.f -= value; }
        }

        public event _DGarraRex_VMS_PROEvents_nxm_on_right_upEventHandler nxm_on_right_up
        {
            add { this.i += value; }
            remove { this.i -= value; }
        }
    }
}
