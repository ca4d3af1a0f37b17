/*
 * Declares 42 delegate types for the namespace and contains no logic of its own. Every delegate
 * has the same shape: it returns void and takes an object sender plus one argument object. The
 * argument type's name is always the delegate's own name without the trailing "Handler". The
 * delegates fall into three groups by prefix: 32 with TS_on_, 6 with nxm_on_ and 4 with nx_on_.
 * Because each delegate has its own argument type, a handler for one delegate does not fit
 * another.
 */
namespace AxCybeNix {
    
    
    /// <summary>
    /// This is the first of the TS_on_ delegates. A method can be attached with this type only if
    /// it returns void and takes an object and then this exact argument type, or a base type of it,
    /// since method-group conversion allows contravariant parameters.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEvent e);
    
    /// <summary>
    /// Every delegate type here is a distinct class derived from MulticastDelegate. An instance of
    /// one cannot be assigned to another even if the signatures look alike, so each subscription
    /// must name the matching delegate type.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEvent e);
    
    /// <summary>
    /// The second parameter is typed to this delegate's own argument class and not to EventArgs.
    /// Handlers get typed access to that class's members without a cast, but they cannot be shared
    /// across delegates unless their parameter is declared as a common base type.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEvent e);
    
    /// <summary>
    /// With void as the return type, a handler cannot hand a result back through the call. When
    /// several handlers are combined, the caller gets no value from any of them.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEvent e);
    
    /// <summary>
    /// Combined delegates run their targets one after another in the order they were added. If one
    /// target throws, the targets after it are not called and the exception propagates to whoever
    /// invoked the delegate.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEvent e);
    
    /// <summary>
    /// The sender parameter is declared as object. A handler that needs the source's own members
    /// has to cast it first, and that cast fails at run time if the object is of another type.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEvent e);
    
    /// <summary>
    /// Removing a handler with -= only detaches a delegate that compares equal, meaning the same
    /// method on the same target. A new lambda with identical code does not match, so a handler
    /// that must be removed should be kept in a variable.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEvent e);
    
    /// <summary>
    /// This is the last of the 32 TS_on_ delegates. Its shape is the same as the ones above, so the
    /// rules on argument type, ordering and removal apply to it unchanged.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEvent e);
    
    /// <summary>
    /// These six nxm_on_ delegates keep the same sender-plus-argument pattern. Each still pairs
    /// with its own argument class of matching name, so handlers are not interchangeable between
    /// them.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEvent e);
    
    /// <summary>
    /// These four nx_on_ delegates close the list with the same void, two-parameter signature and a
    /// per-delegate argument type.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEvent e);
    
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEvent e);
    
    /// <summary>
    /// This is the last declaration in the namespace. Adding a delegate here means also adding an
    /// argument class whose name is this pattern without "Handler", because the compiler requires
    /// that type to exist.
    /// </summary>
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEventHandler(object sender, _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent e);
}
