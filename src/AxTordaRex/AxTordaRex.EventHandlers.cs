/*
 * Declares one public void delegate for each event of the _DGarraRex_VMS_PROEvents source. Each
 * takes the raising object as sender and a matching args object as e. Code that raises an event
 * invokes its delegate, and subscribers attach methods with the same two-parameter signature. The
 * delegates share no state, and no order of calls is needed between them.
 */
namespace AxTordaRex
{
    /// <summary>
    /// Each delegate pairs one event of the _DGarraRex_VMS_PROEvents source with an args class
    /// whose name is the same except for the ending "Event" instead of "EventHandler". Renaming
    /// either type breaks every subscriber that names it, so change both together.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEvent e);
    
    /// <summary>
    /// Each delegate from here through the video_white_balance one has TS_on_ after the source
    /// name. Its args type comes from swapping the final EventHandler for Event, so
    /// _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler pairs with
    /// _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent e);
    
    /// <summary>
    /// The args class for this delegate is
    /// _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent, spelled exactly as in the
    /// delegate name. A subscriber must use that same spelling, or its handler type will not match.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEvent e);
    
    /// <summary>
    /// The event name here already ends in _event, so the pairing rule yields a doubled ending: the
    /// args class is _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e);
    
    /// <summary>
    /// Each delegate returns void, so a handler cannot pass a value back through the return. When
    /// several handlers are attached to one multicast instance, they run in the order they were
    /// added. An exception thrown by one stops the handlers after it unless the raiser calls them
    /// one by one through GetInvocationList.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEvent e);
    
    /// <summary>
    /// As with the event suspension delegate, the event name ends in _event, so the args class is
    /// _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_recording_infoEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEvent e);
    
    /// <summary>
    /// The sender parameter is typed as object, so a handler that needs members of the raising
    /// instance must cast it to that instance's type first.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEvent e);
    
    /// <summary>
    /// These delegates are public, so any assembly that references this namespace can declare
    /// methods matching them and subscribe to the corresponding events.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_setting_savedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_exposureEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEvent e);
    
    /// <summary>
    /// From here the prefix after the source name becomes nx_on_, and the same rule applies:
    /// nx_on_errorEventHandler takes an args object of type
    /// _DGarraRex_VMS_PROEvents_nx_on_errorEvent.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler(object sender, _DGarraRex_VMS_PROEvents_nx_on_errorEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler(object sender, _DGarraRex_VMS_PROEvents_nx_on_eventEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_nx_on_switch_changedEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEvent e);
    
    /// <summary>
    /// The last group uses the nxm_on_ prefix, running through nxm_on_right_upEventHandler. For
    /// example, nxm_on_drag_dropEventHandler pairs with
    /// _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_drag_overEvent e);
    
    /// <summary>
    /// Double-click, down and up are separate delegates, each with its own args class. A subscriber
    /// that wants all three must attach a handler to each event.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_left_downEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_left_upEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_left_upEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEvent e);
    
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_right_downEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_right_downEvent e);
    
    /// <summary>
    /// To add another event of the source, add both a delegate here and an args class whose name
    /// differs only in its ending. If either is missing or spelled differently, the declaration
    /// will not compile.
    /// </summary>
    public delegate void _DGarraRex_VMS_PROEvents_nxm_on_right_upEventHandler(object sender, _DGarraRex_VMS_PROEvents_nxm_on_right_upEvent e);
}
