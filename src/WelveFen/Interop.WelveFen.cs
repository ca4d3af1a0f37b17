namespace WelveFen
{
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper : global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents
    {
        public int m_dwCookie;

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler m_TS_on_errorDelegate;

        public void TS_on_error(global::System.Int16 a)
        {
            if (m_TS_on_errorDelegate != null) m_TS_on_errorDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler m_TS_on_system_state_changedDelegate;

        public void TS_on_system_state_changed(global::System.Int16 a)
        {
            if (m_TS_on_system_state_changedDelegate != null) m_TS_on_system_state_changedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler m_TS_on_eventDelegate;

        public void TS_on_event(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c, string d)
        {
            if (m_TS_on_eventDelegate != null) m_TS_on_eventDelegate(a, b, c, d);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler m_TS_on_log_file_finishedDelegate;

        public void TS_on_log_file_finished(global::System.Int16 a)
        {
            if (m_TS_on_log_file_finishedDelegate != null) m_TS_on_log_file_finishedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler m_TS_on_switch_changedDelegate;

        public void TS_on_switch_changed(global::System.Int16 a)
        {
            if (m_TS_on_switch_changedDelegate != null) m_TS_on_switch_changedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler m_TS_on_associated_camDelegate;

        public void TS_on_associated_cam(string a)
        {
            if (m_TS_on_associated_camDelegate != null) m_TS_on_associated_camDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler m_TS_on_recording_log_file_generatedDelegate;

        public void TS_on_recording_log_file_generated()
        {
            if (m_TS_on_recording_log_file_generatedDelegate != null) m_TS_on_recording_log_file_generatedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_successEventHandler m_TS_on_dialback_successDelegate;

        public void TS_on_dialback_success()
        {
            if (m_TS_on_dialback_successDelegate != null) m_TS_on_dialback_successDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler m_TS_on_dialback_authentication_requestDelegate;

        public void TS_on_dialback_authentication_request(ref global::System.Int16 a, ref global::System.Int16 b, ref string c, ref string d, ref string e, string f)
        {
            if (m_TS_on_dialback_authentication_requestDelegate != null) m_TS_on_dialback_authentication_requestDelegate(ref a, ref b, ref c, ref d, ref e, f);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler m_TS_on_footage_progress_infoDelegate;

        public void TS_on_footage_progress_info(global::System.Int16 a, global::System.Int16 b, string c, global::System.Int16 d)
        {
            if (m_TS_on_footage_progress_infoDelegate != null) m_TS_on_footage_progress_infoDelegate(a, b, c, d);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler m_TS_on_recording_log_rangeDelegate;

        public void TS_on_recording_log_range(string a, string b)
        {
            if (m_TS_on_recording_log_rangeDelegate != null) m_TS_on_recording_log_rangeDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler m_TS_on_transmitter_settings_receivedDelegate;

        public void TS_on_transmitter_settings_received()
        {
            if (m_TS_on_transmitter_settings_receivedDelegate != null) m_TS_on_transmitter_settings_receivedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler m_TS_on_footage_extraction_confirmDelegate;

        public void TS_on_footage_extraction_confirm(string a, string b, uint c, ref global::System.Int16 d)
        {
            if (m_TS_on_footage_extraction_confirmDelegate != null) m_TS_on_footage_extraction_confirmDelegate(a, b, c, ref d);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler m_TS_on_recording_infoDelegate;

        public void TS_on_recording_info(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c, global::System.Int16 d, string e, ushort f)
        {
            if (m_TS_on_recording_infoDelegate != null) m_TS_on_recording_infoDelegate(a, b, c, d, e, f);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_info_changedEventHandler m_TS_on_recording_info_changedDelegate;

        public void TS_on_recording_info_changed()
        {
            if (m_TS_on_recording_info_changedDelegate != null) m_TS_on_recording_info_changedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler m_TS_on_mouse_left_button_downDelegate;

        public void TS_on_mouse_left_button_down(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c)
        {
            if (m_TS_on_mouse_left_button_downDelegate != null) m_TS_on_mouse_left_button_downDelegate(a, b, c);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler m_TS_on_100_fps_recording_receivedDelegate;

        public void TS_on_100_fps_recording_received(global::System.Int16 a)
        {
            if (m_TS_on_100_fps_recording_receivedDelegate != null) m_TS_on_100_fps_recording_receivedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler m_TS_on_armed_state_changedDelegate;

        public void TS_on_armed_state_changed(global::System.Int16 a, global::System.Int16 b)
        {
            if (m_TS_on_armed_state_changedDelegate != null) m_TS_on_armed_state_changedDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler m_TS_on_security_switch_state_changedDelegate;

        public void TS_on_security_switch_state_changed(global::System.Int16 a, global::System.Int16 b)
        {
            if (m_TS_on_security_switch_state_changedDelegate != null) m_TS_on_security_switch_state_changedDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler m_TS_on_hdd_info_receivedDelegate;

        public void TS_on_hdd_info_received(int a, global::System.Int16 b)
        {
            if (m_TS_on_hdd_info_receivedDelegate != null) m_TS_on_hdd_info_receivedDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler m_TS_on_pa_wav_finishedDelegate;

        public void TS_on_pa_wav_finished()
        {
            if (m_TS_on_pa_wav_finishedDelegate != null) m_TS_on_pa_wav_finishedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler m_TS_on_mouse_right_button_downDelegate;

        public void TS_on_mouse_right_button_down(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c)
        {
            if (m_TS_on_mouse_right_button_downDelegate != null) m_TS_on_mouse_right_button_downDelegate(a, b, c);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler m_TS_on_fullscreen_stoppedDelegate;

        public void TS_on_fullscreen_stopped()
        {
            if (m_TS_on_fullscreen_stoppedDelegate != null) m_TS_on_fullscreen_stoppedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler m_TS_on_setting_savedDelegate;

        public void TS_on_setting_saved(global::System.Int16 a)
        {
            if (m_TS_on_setting_savedDelegate != null) m_TS_on_setting_savedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler m_TS_on_remote_pa_status_receivedDelegate;

        public void TS_on_remote_pa_status_received(global::System.Int16 a)
        {
            if (m_TS_on_remote_pa_status_receivedDelegate != null) m_TS_on_remote_pa_status_receivedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler m_TS_on_playback_eventDelegate;

        public void TS_on_playback_event(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c, string d)
        {
            if (m_TS_on_playback_eventDelegate != null) m_TS_on_playback_eventDelegate(a, b, c, d);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler m_TS_event_matrix_on_initialization_finishedDelegate;

        public void TS_event_matrix_on_initialization_finished()
        {
            if (m_TS_event_matrix_on_initialization_finishedDelegate != null) m_TS_event_matrix_on_initialization_finishedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler m_TS_event_action_on_initialization_finishedDelegate;

        public void TS_event_action_on_initialization_finished()
        {
            if (m_TS_event_action_on_initialization_finishedDelegate != null) m_TS_event_action_on_initialization_finishedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler m_TS_on_check_hdd_list_resultDelegate;

        public void TS_on_check_hdd_list_result(string a)
        {
            if (m_TS_on_check_hdd_list_resultDelegate != null) m_TS_on_check_hdd_list_resultDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler m_TS_on_arm_schedule_initializedDelegate;

        public void TS_on_arm_schedule_initialized()
        {
            if (m_TS_on_arm_schedule_initializedDelegate != null) m_TS_on_arm_schedule_initializedDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler m_TS_on_3g_usb_modem_info_receivedDelegate;

        public void TS_on_3g_usb_modem_info_received(global::System.Int16 a, global::System.Int16 b, string c, string d, string e, string f, global::System.Int16 g)
        {
            if (m_TS_on_3g_usb_modem_info_receivedDelegate != null) m_TS_on_3g_usb_modem_info_receivedDelegate(a, b, c, d, e, f, g);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler m_TS_on_account_infoDelegate;

        public void TS_on_account_info(uint a, ushort b, uint c, ushort d)
        {
            if (m_TS_on_account_infoDelegate != null) m_TS_on_account_infoDelegate(a, b, c, d);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler m_TS_on_cam_name_receivedDelegate;

        public void TS_on_cam_name_received(string a)
        {
            if (m_TS_on_cam_name_receivedDelegate != null) m_TS_on_cam_name_receivedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler m_TS_on_mouse_left_double_clickDelegate;

        public void TS_on_mouse_left_double_click(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c)
        {
            if (m_TS_on_mouse_left_double_clickDelegate != null) m_TS_on_mouse_left_double_clickDelegate(a, b, c);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler m_TS_on_com_port_run_time_data_receivedDelegate;

        public void TS_on_com_port_run_time_data_received(global::System.Int16 a, global::System.Int16 b, ref string c, global::System.Int16 d, ref string e)
        {
            if (m_TS_on_com_port_run_time_data_receivedDelegate != null) m_TS_on_com_port_run_time_data_receivedDelegate(a, b, ref c, d, ref e);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler m_nxm_on_mouse_moveDelegate;

        public void nxm_on_mouse_move(int a, int b)
        {
            if (m_nxm_on_mouse_moveDelegate != null) m_nxm_on_mouse_moveDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler m_TS_on_osd_link_clickedDelegate;

        public void TS_on_osd_link_clicked(string a, string b)
        {
            if (m_TS_on_osd_link_clickedDelegate != null) m_TS_on_osd_link_clickedDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler m_TS_on_time_sync_info_receivedDelegate;

        public void TS_on_time_sync_info_received(global::System.Int16 a, sbyte b, global::System.Int16 c, global::System.Int16 d, global::System.Int16 e, string f, string g, string h)
        {
            if (m_TS_on_time_sync_info_receivedDelegate != null) m_TS_on_time_sync_info_receivedDelegate(a, b, c, d, e, f, g, h);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler m_TS_on_event_suspension_received_eventDelegate;

        public void TS_on_event_suspension_received_event(string a, string b, string c)
        {
            if (m_TS_on_event_suspension_received_eventDelegate != null) m_TS_on_event_suspension_received_eventDelegate(a, b, c);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler m_TS_on_footage_extraction_protection_enable_received_eventDelegate;

        public void TS_on_footage_extraction_protection_enable_received_event(global::System.Int16 a)
        {
            if (m_TS_on_footage_extraction_protection_enable_received_eventDelegate != null) m_TS_on_footage_extraction_protection_enable_received_eventDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler m_TS_on_cam_name_long_receivedDelegate;

        public void TS_on_cam_name_long_received(string a)
        {
            if (m_TS_on_cam_name_long_receivedDelegate != null) m_TS_on_cam_name_long_receivedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler m_TS_on_audio_source_settings_receivedDelegate;

        public void TS_on_audio_source_settings_received(uint a, uint b, uint c, uint d)
        {
            if (m_TS_on_audio_source_settings_receivedDelegate != null) m_TS_on_audio_source_settings_receivedDelegate(a, b, c, d);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler m_TS_on_search_com_port_data_file_generatedDelegate;

        public void TS_on_search_com_port_data_file_generated(global::System.Int16 a)
        {
            if (m_TS_on_search_com_port_data_file_generatedDelegate != null) m_TS_on_search_com_port_data_file_generatedDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler m_TS_on_request_playback_thumbnail_eventDelegate;

        public void TS_on_request_playback_thumbnail_event(uint a)
        {
            if (m_TS_on_request_playback_thumbnail_eventDelegate != null) m_TS_on_request_playback_thumbnail_eventDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler m_TS_on_playback_thumbnail_received_eventDelegate;

        public void TS_on_playback_thumbnail_received_event(ushort a)
        {
            if (m_TS_on_playback_thumbnail_received_eventDelegate != null) m_TS_on_playback_thumbnail_received_eventDelegate(a);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler m_TS_on_playback_thumbnail_receive_ended_eventDelegate;

        public void TS_on_playback_thumbnail_receive_ended_event()
        {
            if (m_TS_on_playback_thumbnail_receive_ended_eventDelegate != null) m_TS_on_playback_thumbnail_receive_ended_eventDelegate();
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler m_TS_on_mouse_left_upDelegate;

        public void TS_on_mouse_left_up(global::System.Int16 a, global::System.Int16 b, global::System.Int16 c)
        {
            if (m_TS_on_mouse_left_upDelegate != null) m_TS_on_mouse_left_upDelegate(a, b, c);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler m_TS_on_request_current_duplicated_rec_diskDelegate;

        public void TS_on_request_current_duplicated_rec_disk(global::System.Int16 a, global::System.Int16 b)
        {
            if (m_TS_on_request_current_duplicated_rec_diskDelegate != null) m_TS_on_request_current_duplicated_rec_diskDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler m_TS_on_associated_fisheye_changedDelegate;

        public void TS_on_associated_fisheye_changed(ushort a, ushort b)
        {
            if (m_TS_on_associated_fisheye_changedDelegate != null) m_TS_on_associated_fisheye_changedDelegate(a, b);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler m_TS_on_intrusion_area_receivedDelegate;

        public void TS_on_intrusion_area_received(byte a, byte b, byte c, double d, double e, double f, double g, double h, double i, double j, double k, double l, double m, double n, double o, double p, double q, double r, double s, double t, double u, double v, double w, double x, double y, double z, double aa)
        {
            if (m_TS_on_intrusion_area_receivedDelegate != null) m_TS_on_intrusion_area_receivedDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, aa);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler m_TS_on_missing_object_area_receivedDelegate;

        public void TS_on_missing_object_area_received(byte a, byte b, byte c, double d, double e, double f, double g, double h, double i, double j, double k, double l, double m, double n, double o, double p, double q, double r, double s, double t, double u, double v, double w, double x, double y, double z, double aa)
        {
            if (m_TS_on_missing_object_area_receivedDelegate != null) m_TS_on_missing_object_area_receivedDelegate(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, aa);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler m_TS_on_line_crossing_line_receivedDelegate;

        public void TS_on_line_crossing_line_received(byte a, byte b, byte c, byte d, double e, double f, double g, double h)
        {
            if (m_TS_on_line_crossing_line_receivedDelegate != null) m_TS_on_line_crossing_line_receivedDelegate(a, b, c, d, e, f, g, h);
        }

        public global::WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler m_TS_on_finish_camera_properties_event_receivedDelegate;

        public void TS_on_finish_camera_properties_event_received()
        {
            if (m_TS_on_finish_camera_properties_event_receivedDelegate != null) m_TS_on_finish_camera_properties_event_receivedDelegate();
        }

        internal _DGarraRex_VMS_PRO_PLAYBACKEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_TS_on_errorDelegate = null;
            m_TS_on_system_state_changedDelegate = null;
            m_TS_on_eventDelegate = null;
            m_TS_on_log_file_finishedDelegate = null;
            m_TS_on_switch_changedDelegate = null;
            m_TS_on_associated_camDelegate = null;
            m_TS_on_recording_log_file_generatedDelegate = null;
            m_TS_on_dialback_successDelegate = null;
            m_TS_on_dialback_authentication_requestDelegate = null;
            m_TS_on_footage_progress_infoDelegate = null;
            m_TS_on_recording_log_rangeDelegate = null;
            m_TS_on_transmitter_settings_receivedDelegate = null;
            m_TS_on_footage_extraction_confirmDelegate = null;
            m_TS_on_recording_infoDelegate = null;
            m_TS_on_recording_info_changedDelegate = null;
            m_TS_on_mouse_left_button_downDelegate = null;
            m_TS_on_100_fps_recording_receivedDelegate = null;
            m_TS_on_armed_state_changedDelegate = null;
            m_TS_on_security_switch_state_changedDelegate = null;
            m_TS_on_hdd_info_receivedDelegate = null;
            m_TS_on_pa_wav_finishedDelegate = null;
            m_TS_on_mouse_right_button_downDelegate = null;
            m_TS_on_fullscreen_stoppedDelegate = null;
            m_TS_on_setting_savedDelegate = null;
            m_TS_on_remote_pa_status_receivedDelegate = null;
            m_TS_on_playback_eventDelegate = null;
            m_TS_event_matrix_on_initialization_finishedDelegate = null;
            m_TS_event_action_on_initialization_finishedDelegate = null;
            m_TS_on_check_hdd_list_resultDelegate = null;
            m_TS_on_arm_schedule_initializedDelegate = null;
            m_TS_on_3g_usb_modem_info_receivedDelegate = null;
            m_TS_on_account_infoDelegate = null;
            m_TS_on_cam_name_receivedDelegate = null;
            m_TS_on_mouse_left_double_clickDelegate = null;
            m_TS_on_com_port_run_time_data_receivedDelegate = null;
            m_nxm_on_mouse_moveDelegate = null;
            m_TS_on_osd_link_clickedDelegate = null;
            m_TS_on_time_sync_info_receivedDelegate = null;
            m_TS_on_event_suspension_received_eventDelegate = null;
            m_TS_on_footage_extraction_protection_enable_received_eventDelegate = null;
            m_TS_on_cam_name_long_receivedDelegate = null;
            m_TS_on_audio_source_settings_receivedDelegate = null;
            m_TS_on_search_com_port_data_file_generatedDelegate = null;
            m_TS_on_request_playback_thumbnail_eventDelegate = null;
            m_TS_on_playback_thumbnail_received_eventDelegate = null;
            m_TS_on_playback_thumbnail_receive_ended_eventDelegate = null;
            m_TS_on_mouse_left_upDelegate = null;
            m_TS_on_request_current_duplicated_rec_diskDelegate = null;
            m_TS_on_associated_fisheye_changedDelegate = null;
            m_TS_on_intrusion_area_receivedDelegate = null;
            m_TS_on_missing_object_area_receivedDelegate = null;
            m_TS_on_line_crossing_line_receivedDelegate = null;
            m_TS_on_finish_camera_properties_event_receivedDelegate = null;
        }
    }
}
