namespace AxMeldeLin
{
    /// <summary>
    /// Delegate to handle the TS_on_missing_object_area_received event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_osd_link_clicked event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_osd_link_clickedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_pa_setting_received event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_playback_thumbnail_received_event event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_recording_info event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_recording_infoEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_recording_infoEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_remote_pa_status_received event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_req_resolution_changed event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_req_resolution_changedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_req_resolution_changedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_search_com_port_data_file_generated event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_security_switch_state_changed event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_set_pa_setting_ack event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_setting_saved event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_setting_savedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_setting_savedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_trace_log_data_received_event event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_va_enabled_changed event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_va_enabled_changedEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_auto_iris_sensitivity event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_day_night_mode event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_day_night_modeEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_day_night_modeEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_exposure event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_exposureEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_exposureEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_flicker_less_control event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_iris_control event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_iris_controlEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_iris_controlEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_mirroring event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_mirroringEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_mirroringEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_sense_up_feature event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_sharpness event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_sharpnessEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_sharpnessEvent e);

    /// <summary>
    /// Delegate to handle the TS_on_video_white_balance event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_TS_on_video_white_balanceEventHandler(object sender, _DGarraRex_VMSEvents_TS_on_video_white_balanceEvent e);

    /// <summary>
    /// Delegate to handle the nx_on_error event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nx_on_errorEventHandler(object sender, _DGarraRex_VMSEvents_nx_on_errorEvent e);

    /// <summary>
    /// Delegate to handle the nx_on_event event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nx_on_eventEventHandler(object sender, _DGarraRex_VMSEvents_nx_on_eventEvent e);

    /// <summary>
    /// Delegate to handle the nx_on_switch_changed event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nx_on_switch_changedEventHandler(object sender, _DGarraRex_VMSEvents_nx_on_switch_changedEvent e);

    /// <summary>
    /// Delegate to handle the nx_on_system_state_changed event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler(object sender, _DGarraRex_VMSEvents_nx_on_system_state_changedEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_drag_drop event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_drag_dropEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_drag_enter event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_drag_enterEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_drag_over event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_overEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_drag_overEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_left_double_click event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_left_double_clickEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_left_down event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_left_downEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_left_downEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_left_up event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_left_upEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_left_upEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_mouse_move event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_mouse_moveEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_right_double_click event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_right_double_clickEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_right_double_clickEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_right_down event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_right_downEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_right_downEvent e);

    /// <summary>
    /// Delegate to handle the nxm_on_right_up event of GarraRex_VMS.
    /// </summary>
    public delegate void _DGarraRex_VMSEvents_nxm_on_right_upEventHandler(object sender, _DGarraRex_VMSEvents_nxm_on_right_upEvent e);
}
