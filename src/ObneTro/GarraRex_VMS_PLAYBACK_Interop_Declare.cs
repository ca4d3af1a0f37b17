/*
 * Turns the playback control's COM connection-point events into .NET delegate subscriptions. The
 * interface declares an add and a remove accessor for each event. The provider implements every
 * add by advising a new sink helper on one shared connection point, and every remove by finding
 * the helper whose field for that event equals the given delegate and unadvising its cookie. Init
 * looks up the connection point and starts the helper list on the first add. A remove that empties
 * the list releases both, and so does Dispose. Every accessor and Dispose locks the provider
 * instance, so all changes to that shared state happen one call at a time. Compiler warning 1591,
 * about public members without XML documentation, is turned off for the file.
 */
#pragma warning disable 1591

namespace ObneTro {
    
    
    /// <summary>
    /// Event accessors for the playback control's event interface, one add/remove pair per event. A
    /// subscription made through an add method ends only when an equal delegate is passed to the
    /// matching remove method.
    /// </summary>
    internal interface _DGarraRex_VMS_PLAYBACKEvents_Event {
        /// <summary>
        /// In the provider below, every call advises its own sink, so the same handler added twice
        /// is invoked twice for each error event.
        /// </summary>
        void add_TS_on_error(_DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler handler);
        
        /// <summary>
        /// Only a delegate equal to one passed to the add accessor ends a subscription. Any other
        /// argument, null included, changes nothing.
        /// </summary>
        void remove_TS_on_error(_DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler handler);
        
        /// <summary>
        /// Any add on this interface can be the call that performs the first connection point
        /// lookup, this one included.
        /// </summary>
        void add_TS_on_system_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler handler);
        
        /// <summary>
        /// If this removes the last helper of any event, the shared connection point is released
        /// until some later add.
        /// </summary>
        void remove_TS_on_system_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler handler);
        
        /// <summary>
        /// TS_on_event is a separate event from TS_on_playback_event and from
        /// TS_on_event_suspension_received_event. Each has its own accessor pair.
        /// </summary>
        void add_TS_on_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler handler);
        
        /// <summary>
        /// Ends one subscription per call. Equal delegates added several times need that many
        /// calls.
        /// </summary>
        void remove_TS_on_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler handler);
        
        /// <summary>
        /// Adds one entry to the shared helper list, which the remove accessors of every event
        /// scan.
        /// </summary>
        void add_TS_on_log_file_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler handler);
        
        /// <summary>
        /// Returns without effect if the handler was never added for this event, even if it was
        /// added for another one.
        /// </summary>
        void remove_TS_on_log_file_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler handler);
        
        /// <summary>
        /// The provider keeps each subscription on its own helper with its own cookie.
        /// </summary>
        void add_TS_on_switch_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler handler);
        
        /// <summary>
        /// Matching compares delegates by target and method, so the caller need not keep the exact
        /// instance it added.
        /// </summary>
        void remove_TS_on_switch_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler handler);
        
        /// <summary>
        /// A subscription here is separate from TS_on_associated_fisheye_changed, which has its own
        /// pair.
        /// </summary>
        void add_TS_on_associated_cam(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler handler);
        
        /// <summary>
        /// Ends the earliest matching subscription for this event only.
        /// </summary>
        void remove_TS_on_associated_cam(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler handler);
        
        /// <summary>
        /// Each add grows the shared list by one entry until a matching remove takes it out.
        /// </summary>
        void add_TS_on_recording_log_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler handler);
        
        /// <summary>
        /// Helpers for other events are skipped during the search, because their field for this
        /// event is null.
        /// </summary>
        void remove_TS_on_recording_log_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler handler);
        
        /// <summary>
        /// Subscribing here advises a new sink on the control through the shared connection point.
        /// </summary>
        void add_TS_on_dialback_success(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_successEventHandler handler);
        
        /// <summary>
        /// A call that finds no match makes no call into the control.
        /// </summary>
        void remove_TS_on_dialback_success(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_successEventHandler handler);
        
        /// <summary>
        /// Separate from TS_on_dialback_success, with its own helper field and remove accessor.
        /// </summary>
        void add_TS_on_dialback_authentication_request(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler handler);
        
        /// <summary>
        /// Ends one authentication-request subscription and leaves dialback success subscriptions
        /// alone.
        /// </summary>
        void remove_TS_on_dialback_authentication_request(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler handler);
        
        /// <summary>
        /// An exception from the connection point lookup or from Advise reaches the caller of this
        /// accessor.
        /// </summary>
        void add_TS_on_footage_progress_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler handler);
        
        /// <summary>
        /// Removal runs under the same lock as every add, so it never overlaps with one.
        /// </summary>
        void remove_TS_on_footage_progress_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler handler);
        
        /// <summary>
        /// Subscribes through the same lazy lookup as every other add on this interface.
        /// </summary>
        void add_TS_on_recording_log_range(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler handler);
        
        /// <summary>
        /// A remove when no subscriptions exist returns at the provider's null check.
        /// </summary>
        void remove_TS_on_recording_log_range(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler handler);
        
        /// <summary>
        /// Each call gets its own cookie from the control, kept on the new helper.
        /// </summary>
        void add_TS_on_transmitter_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler handler);
        
        /// <summary>
        /// The earliest equal subscription is the one ended when duplicates exist.
        /// </summary>
        void remove_TS_on_transmitter_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler handler);
        
        /// <summary>
        /// No duplicate check: equal handlers can be added again.
        /// </summary>
        void add_TS_on_footage_extraction_confirm(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler handler);
        
        /// <summary>
        /// Releasing the last helper of any event frees the shared connection point, and the next
        /// add looks it up again.
        /// </summary>
        void remove_TS_on_footage_extraction_confirm(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler handler);
        
        /// <summary>
        /// Distinct from TS_on_recording_info_changed, though the names are close.
        /// </summary>
        void add_TS_on_recording_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler handler);
        
        /// <summary>
        /// Does not touch subscriptions made through add_TS_on_recording_info_changed.
        /// </summary>
        void remove_TS_on_recording_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler handler);
        
        /// <summary>
        /// A handler wanted on both recording-info events must be added through both add accessors.
        /// </summary>
        void add_TS_on_recording_info_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_info_changedEventHandler handler);
        
        /// <summary>
        /// Compares only this event's delegate field on each helper.
        /// </summary>
        void remove_TS_on_recording_info_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_info_changedEventHandler handler);
        
        /// <summary>
        /// Separate from the left-up, double-click and right-button events, each with its own pair.
        /// </summary>
        void add_TS_on_mouse_left_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler handler);
        
        /// <summary>
        /// Ends a left-button-down subscription only, even if the same method handles other mouse
        /// events.
        /// </summary>
        void remove_TS_on_mouse_left_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler handler);
        
        /// <summary>
        /// Subscribes through its own helper, independent of the other recording events.
        /// </summary>
        void add_TS_on_100_fps_recording_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler handler);
        
        /// <summary>
        /// No match means no change to the list or the connection point.
        /// </summary>
        void remove_TS_on_100_fps_recording_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler handler);
        
        /// <summary>
        /// Each add here holds the provider lock while it calls Advise on the control.
        /// </summary>
        void add_TS_on_armed_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler handler);
        
        /// <summary>
        /// Unadvise runs under the provider lock as well.
        /// </summary>
        void remove_TS_on_armed_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler handler);
        
        /// <summary>
        /// Separate from TS_on_armed_state_changed and from TS_on_switch_changed.
        /// </summary>
        void add_TS_on_security_switch_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler handler);
        
        /// <summary>
        /// Leaves the armed-state and switch subscriptions in place.
        /// </summary>
        void remove_TS_on_security_switch_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler handler);
        
        /// <summary>
        /// Distinct from TS_on_check_hdd_list_result, which has its own accessor pair.
        /// </summary>
        void add_TS_on_hdd_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler handler);
        
        /// <summary>
        /// Only helpers created by add_TS_on_hdd_info_received can match here.
        /// </summary>
        void remove_TS_on_hdd_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler handler);
        
        /// <summary>
        /// Every add gets a fresh cookie, so subscriptions are ended one by one.
        /// </summary>
        void add_TS_on_pa_wav_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler handler);
        
        /// <summary>
        /// One call ends one subscription, however many equal ones are listed.
        /// </summary>
        void remove_TS_on_pa_wav_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler handler);
        
        /// <summary>
        /// Separate from the left-button events, with its own field on each helper.
        /// </summary>
        void add_TS_on_mouse_right_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler handler);
        
        /// <summary>
        /// The search is linear over the helpers of all events.
        /// </summary>
        void remove_TS_on_mouse_right_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler handler);
        
        /// <summary>
        /// The first add of any event on a new provider triggers the connection point lookup.
        /// </summary>
        void add_TS_on_fullscreen_stopped(_DGarraRex_VMS_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler handler);
        
        /// <summary>
        /// An empty list left by a failed first Advise makes this return without a COM call.
        /// </summary>
        void remove_TS_on_fullscreen_stopped(_DGarraRex_VMS_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler handler);
        
        /// <summary>
        /// If the first Advise after a lookup throws, the looked-up connection point is kept for
        /// the next add.
        /// </summary>
        void add_TS_on_setting_saved(_DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler handler);
        
        /// <summary>
        /// A null helper list makes this a no-op.
        /// </summary>
        void remove_TS_on_setting_saved(_DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler handler);
        
        /// <summary>
        /// The list keeps a managed reference to the sink while the subscription lasts.
        /// </summary>
        void add_TS_on_remote_pa_status_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler handler);
        
        /// <summary>
        /// Removing the subscription drops the list's reference to its helper.
        /// </summary>
        void remove_TS_on_remote_pa_status_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler handler);
        
        /// <summary>
        /// Separate from TS_on_event and from the three thumbnail events.
        /// </summary>
        void add_TS_on_playback_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler handler);
        
        /// <summary>
        /// Only this event's field is compared, so TS_on_event subscriptions are never ended here.
        /// </summary>
        void remove_TS_on_playback_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler handler);
        
        /// <summary>
        /// Separate from TS_event_action_on_initialization_finished.
        /// </summary>
        void add_TS_event_matrix_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler handler);
        
        /// <summary>
        /// Ends one matrix-initialization subscription; action-initialization subscriptions stay.
        /// </summary>
        void remove_TS_event_matrix_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler handler);
        
        /// <summary>
        /// Kept in its own helper field, apart from the matrix-initialization event.
        /// </summary>
        void add_TS_event_action_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler handler);
        
        /// <summary>
        /// Returns nothing, so a caller cannot tell whether a subscription was found.
        /// </summary>
        void remove_TS_event_action_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler handler);
        
        /// <summary>
        /// A failed connection point lookup during this add leaves the provider without one.
        /// </summary>
        void add_TS_on_check_hdd_list_result(_DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler handler);
        
        /// <summary>
        /// Exceptions from Unadvise or the release reach the caller after the lock is freed.
        /// </summary>
        void remove_TS_on_check_hdd_list_result(_DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler handler);
        
        /// <summary>
        /// The lookup, the Advise and the list update all run under one hold of the lock.
        /// </summary>
        void add_TS_on_arm_schedule_initialized(_DGarraRex_VMS_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler handler);
        
        /// <summary>
        /// The release of the connection point happens only on a match that empties the list.
        /// </summary>
        void remove_TS_on_arm_schedule_initialized(_DGarraRex_VMS_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler handler);
        
        /// <summary>
        /// A second add with the same delegate creates a second cookie.
        /// </summary>
        void add_TS_on_3g_usb_modem_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler handler);
        
        /// <summary>
        /// With duplicates, the earlier subscription is ended first.
        /// </summary>
        void remove_TS_on_3g_usb_modem_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler handler);
        
        /// <summary>
        /// No cap on how many handlers can be added.
        /// </summary>
        void add_TS_on_account_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler handler);
        
        /// <summary>
        /// For an event with no subscribers, the call scans the list at most once and makes no COM
        /// call.
        /// </summary>
        void remove_TS_on_account_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler handler);
        
        /// <summary>
        /// Separate from TS_on_cam_name_long_received.
        /// </summary>
        void add_TS_on_cam_name_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler handler);
        
        /// <summary>
        /// Long-name subscriptions are not matched here.
        /// </summary>
        void remove_TS_on_cam_name_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler handler);
        
        /// <summary>
        /// Separate from the left-button-down event.
        /// </summary>
        void add_TS_on_mouse_left_double_click(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler handler);
        
        /// <summary>
        /// A call after the last release returns at the null list check.
        /// </summary>
        void remove_TS_on_mouse_left_double_click(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler handler);
        
        /// <summary>
        /// Each add creates its helper inside the lock.
        /// </summary>
        void add_TS_on_com_port_run_time_data_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler handler);
        
        /// <summary>
        /// Unadvise receives the cookie stored when this subscription was added.
        /// </summary>
        void remove_TS_on_com_port_run_time_data_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler handler);
        
        /// <summary>
        /// The only event here whose name lacks the TS_ prefix; its accessors follow that name
        /// exactly.
        /// </summary>
        void add_nxm_on_mouse_move(_DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler handler);
        
        /// <summary>
        /// Only helpers created by add_nxm_on_mouse_move carry the field compared here.
        /// </summary>
        void remove_nxm_on_mouse_move(_DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler handler);
        
        /// <summary>
        /// The provider keeps no per-event count; whether this event has handlers shows only by
        /// scanning the list.
        /// </summary>
        void add_TS_on_osd_link_clicked(_DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler handler);
        
        /// <summary>
        /// Equal duplicates are ended earliest first, one per call.
        /// </summary>
        void remove_TS_on_osd_link_clicked(_DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler handler);
        
        /// <summary>
        /// Advise is the only call into the control that an add makes, apart from the first lookup.
        /// </summary>
        void add_TS_on_time_sync_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler handler);
        
        /// <summary>
        /// With an empty list the loop is skipped entirely.
        /// </summary>
        void remove_TS_on_time_sync_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler handler);
        
        /// <summary>
        /// Stays subscribed while other events' handlers come and go.
        /// </summary>
        void add_TS_on_event_suspension_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler handler);
        
        /// <summary>
        /// Whether the connection point is released depends on the total helper count across
        /// events.
        /// </summary>
        void remove_TS_on_event_suspension_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler handler);
        
        /// <summary>
        /// The field this add sets is the same one its remove reads.
        /// </summary>
        void add_TS_on_footage_extraction_protection_enable_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler handler);
        
        /// <summary>
        /// Reads the field set by add_TS_on_footage_extraction_protection_enable_received_event.
        /// </summary>
        void remove_TS_on_footage_extraction_protection_enable_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler handler);
        
        /// <summary>
        /// Can be the call that performs the first connection point lookup.
        /// </summary>
        void add_TS_on_cam_name_long_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler handler);
        
        /// <summary>
        /// A multicast delegate matches only one with the same invocation list.
        /// </summary>
        void remove_TS_on_cam_name_long_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler handler);
        
        /// <summary>
        /// A combined delegate is advised as one sink holding the whole invocation list.
        /// </summary>
        void add_TS_on_audio_source_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler handler);
        
        /// <summary>
        /// An equal delegate added for another event is not removed here.
        /// </summary>
        void remove_TS_on_audio_source_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler handler);
        
        /// <summary>
        /// The sink is advised before it is listed, with no remove able to run in between.
        /// </summary>
        void add_TS_on_search_com_port_data_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler handler);
        
        /// <summary>
        /// Search state is local to the call and does not carry over.
        /// </summary>
        void remove_TS_on_search_com_port_data_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler handler);
        
        /// <summary>
        /// One of three thumbnail events, each with its own pair.
        /// </summary>
        void add_TS_on_request_playback_thumbnail_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler handler);
        
        /// <summary>
        /// Helpers for the received and receive-ended thumbnail events are skipped.
        /// </summary>
        void remove_TS_on_request_playback_thumbnail_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler handler);
        
        /// <summary>
        /// A new helper is made even if the same method is already subscribed to another thumbnail
        /// event.
        /// </summary>
        void add_TS_on_playback_thumbnail_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler handler);
        
        /// <summary>
        /// The release of the connection point and the field reset happen together under the lock.
        /// </summary>
        void remove_TS_on_playback_thumbnail_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler handler);
        
        /// <summary>
        /// If another event's last removal released the connection point, this add looks it up
        /// again.
        /// </summary>
        void add_TS_on_playback_thumbnail_receive_ended_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler handler);
        
        /// <summary>
        /// Equal duplicates go one call at a time.
        /// </summary>
        void remove_TS_on_playback_thumbnail_receive_ended_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler handler);
        
        /// <summary>
        /// Separate from TS_on_mouse_left_button_down.
        /// </summary>
        void add_TS_on_mouse_left_up(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler handler);
        
        /// <summary>
        /// Ends a left-up subscription only.
        /// </summary>
        void remove_TS_on_mouse_left_up(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler handler);
        
        /// <summary>
        /// The cookie is stored as an int and passed back unchanged at removal.
        /// </summary>
        void add_TS_on_request_current_duplicated_rec_disk(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler handler);
        
        /// <summary>
        /// Null list, empty list and no match all return without a COM call.
        /// </summary>
        void remove_TS_on_request_current_duplicated_rec_disk(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler handler);
        
        /// <summary>
        /// Distinct from TS_on_associated_cam.
        /// </summary>
        void add_TS_on_associated_fisheye_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler handler);
        
        /// <summary>
        /// The release acts on the shared wrapper, which every helper of every event was advised
        /// through.
        /// </summary>
        void remove_TS_on_associated_fisheye_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler handler);
        
        /// <summary>
        /// Uses the same lazy lookup as every add, in any order relative to other events.
        /// </summary>
        void add_TS_on_intrusion_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler handler);
        
        /// <summary>
        /// The matching index is used once, under the lock, and not kept.
        /// </summary>
        void remove_TS_on_intrusion_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler handler);
        
        /// <summary>
        /// The caller refers to this subscription only through the delegate it passes.
        /// </summary>
        void add_TS_on_missing_object_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler handler);
        
        /// <summary>
        /// Passing the delegate used at add time, or an equal one, is the only way to end this
        /// subscription.
        /// </summary>
        void remove_TS_on_missing_object_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler handler);
        
        /// <summary>
        /// The try covers the lock acquisition, so the lock flag decides the exit.
        /// </summary>
        void add_TS_on_line_crossing_line_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler handler);
        
        /// <summary>
        /// The last cookie is handed back before the wrapper is released.
        /// </summary>
        void remove_TS_on_line_crossing_line_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler handler);
        
        /// <summary>
        /// Helpers are listed in call order, not declaration order.
        /// </summary>
        void add_TS_on_finish_camera_properties_event_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler handler);
        
        /// <summary>
        /// Unadvises before releasing, and clears the list together with the connection point.
        /// </summary>
        void remove_TS_on_finish_camera_properties_event_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler handler);
    }
    
    /// <summary>
    /// Connects .NET handlers to the control's event connection point. One connection point and one
    /// helper list are shared by every event in this class. Both are created on the first add and
    /// dropped again when the last helper of any event is removed.
    /// </summary>
    internal sealed class _DGarraRex_VMS_PLAYBACKEvents_EventProvider : _DGarraRex_VMS_PLAYBACKEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and never cleared. Init looks up the connection point
        /// through it each time the shared state is rebuilt.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one entry per successful add, across all events, in call order. It is null until
        /// the first add and again after the last remove, and the remove methods treat null as
        /// nothing to do.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The add methods test this field, not the list, to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the events interface and starts an empty helper list.
        /// Runs under the caller's lock, on the first add and on the first add after the last
        /// remove.
        /// </summary>
        private void Init() {
            // Starts null so the out argument has a defined value. The COM call fills it with the
            // connection point for the events interface.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // Byte-array form of the events interface ID. It has to equal the ID of the source
            // interface the control fires on, or the lookup below finds no connection point.
            System.Guid eventsInterfaceId = new System.Guid(new byte[] {
                        149, 42, 32, 0, 103, 90, 81, 72, 181, 139, 187, 156, 100, 104, 54, 148});
            // A failed lookup surfaces as an exception here, before either field is touched. The
            // provider then stays without a connection point, and the next add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            // Stored before the list exists. The add methods test only this field, so the list
            // must be created in the same locked call right after, before any add can advise.
            this.m_ConnectionPoint = connectionPoint;
            // Always a fresh, empty list. Helpers from before the last full release were unadvised
            // and are not carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_error. Every call advises a separate sink helper with
        /// its own cookie, so adding the same delegate twice makes it run twice per event and needs
        /// two removes.
        /// </summary>
        public void add_TS_on_error(_DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler handler) {
            // Declared outside the try so the locked section has one variable to fill. It refers
            // to a helper only after the constructor call inside the lock.
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            // Receives the out value from Advise. The helper keeps the copy that the remove
            // methods and Dispose later read.
            int cookie = 0;
            // Monitor.Enter with the lockTaken flag lets the finally block exit only if the lock
            // was really acquired, even when Enter itself is interrupted.
            bool _lockTaken = false;
            // Everything from taking the lock to listing the helper sits in this try, so each way
            // out, normal or by exception, passes through the finally block.
            try {
                // The lock is on this instance, so all add and remove calls of every event run one
                // at a time against the shared list and connection point. Other code that locks
                // this object also waits here.
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The connection point is null before the first add and after the last remove.
                // Init rebuilds it together with the list.
                if ((this.m_ConnectionPoint == null)) {
                    // Init runs with the lock held. If two threads add their first handlers at
                    // once, only one performs the lookup, and the other then finds the field set.
                    this.Init();
                }
                // A new helper per subscription. The shown code sets only one delegate field on
                // it, and that is how the remove methods tell events apart.
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                // Advise assigns this through its out parameter. On a normal return, the value
                // read afterwards is the control's cookie for this sink.
                cookie = 0;
                // If Advise throws, the helper never reaches the list and the exception leaves
                // through the finally block with the lock released. No cookie needs undoing.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Unadvise needs this cookie later. Without it on the helper, this subscription
                // could not be ended on its own.
                sinkHelper.m_dwCookie = cookie;
                // Assigned only after Advise succeeded. A null handler is still advised and
                // listed, but no remove call can match it later.
                sinkHelper.m_TS_on_errorDelegate = handler;
                // Listed only after both the cookie and the delegate are in place, so every entry
                // a remove method reads is complete.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                // False only if the lock was never acquired. Then there is nothing to release, and
                // Monitor.Exit on a monitor the thread does not own would throw
                // SynchronizationLockException.
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_error subscription whose delegate equals the argument. Does nothing when
        /// no helpers exist or none match, and a null argument never matches.
        /// </summary>
        public void remove_TS_on_error(_DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler handler) {
            // The list size on entry. It bounds the loop and decides the release below, and it is
            // not refreshed after RemoveAt.
            int count = 0;
            // Walks entries of every event in add order, starting with the oldest helper.
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                // Taking the lock that every add holds means no add can grow the list, or have
                // Init replace it, while this scan runs.
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Null means nothing is advised at all, either never or since the last full
                // release.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is taken before any removal. It includes helpers of every event, not
                    // only TS_on_error.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        // No initializer, because index was set just above. The scan moves forward
                        // from the oldest helper.
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            // Only the add methods put entries in this private list, always of the
                            // helper type, so the cast holds for every entry.
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers created for other events leave this field null and are
                            // skipped. Skipping them also avoids calling Equals on null.
                            if ((sinkHelper.m_TS_on_errorDelegate != null)) {
                                // Delegate equality compares target and method. A new delegate
                                // built from the same method on the same object therefore matches
                                // the one that was added.
                                if (sinkHelper.m_TS_on_errorDelegate.Equals(handler)) {
                                    // The list entry goes first. Unadvise then uses the cookie
                                    // kept on the helper, not the list position.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only this helper's advise. Other subscriptions on the
                                    // same connection point keep their cookies.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // count is the size before RemoveAt, so 1 here means the list
                                    // is now empty (count 1, zero entries left). Helpers of other
                                    // events keep count above 1 and keep the connection point
                                    // alive.
                                    if ((count <= 1)) {
                                        // Drops the runtime callable wrapper's reference to the
                                        // connection point now, instead of waiting for garbage
                                        // collection.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        // Both fields are cleared together so the next add of any
                                        // event sees a null connection point and runs Init again.
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // Only the first match is removed. The break also stops the
                                    // loop from reading past the end, since count still holds the
                                    // size before RemoveAt. For example, with count 3 and a match
                                    // at index 0, two entries are left and index 2 would be out of
                                    // range.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_system_state_changed. If this is the first subscription
        /// of any event, or the first after a full release, Init runs under the lock before the
        /// sink is advised.
        /// </summary>
        public void add_TS_on_system_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Only the connection point is tested. The provider sets it and the list together
                // in Init and clears them together, so this test also tells whether the list
                // exists.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // Advise gives the control a reference to the helper as its event sink. Until
                // Unadvise with the returned cookie, the control can call into this helper.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_system_state_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_system_state_changed subscription with an equal delegate. A delegate
        /// added twice needs two calls here, because each call stops at the first matching helper.
        /// </summary>
        public void remove_TS_on_system_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The list is the guard here, not the connection point. The provider clears both
                // together, so a null list means nothing is advised.
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_system_state_changedDelegate != null)) {
                                if (sinkHelper.m_TS_on_system_state_changedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Worked case: helpers for TS_on_error and this event are
                                    // listed, so count is 2. Removing this one fails the test, and
                                    // the TS_on_error sink keeps the connection point.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_event through its own sink helper. If Init or Advise
        /// throws, the exception reaches the caller, the lock is still released, and the list gains
        /// no entry.
        /// </summary>
        public void add_TS_on_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Created before Advise so it can be handed over as the sink. If Advise throws,
                // only this local refers to it, and it becomes garbage.
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only TS_on_event is set on this helper. It is a different field from the one
                // add_TS_on_playback_event sets, so neither event's remove can match the other's
                // subscription.
                sinkHelper.m_TS_on_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first helper whose TS_on_event delegate equals the argument and unadvises
        /// its cookie. With no helpers, or no match, the call returns without changing anything.
        /// </summary>
        public void remove_TS_on_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Read once. Worked case: helpers for TS_on_error, TS_on_event and
                    // TS_on_setting_saved give count 3, and the scan tests up to three entries.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_eventDelegate != null)) {
                                // Equals is called on the stored delegate, never on the argument,
                                // so a null argument compares unequal instead of throwing.
                                if (sinkHelper.m_TS_on_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_log_file_finished. The cookie returned by Advise is kept
        /// only on the helper, so the remove method can end this subscription alone.
        /// </summary>
        public void add_TS_on_log_file_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                // Cleared for this call, so no cookie from an earlier add or another event can
                // reach this helper.
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set after the cookie. Both are in place before the helper is listed, which under
                // the lock is the earliest point another call could see it.
                sinkHelper.m_TS_on_log_file_finishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_log_file_finished subscription. The connection point is released only
        /// when this removes the last helper of any event, so other events' helpers keep it
        /// advised.
        /// </summary>
        public void remove_TS_on_log_file_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            // The list is an untyped ArrayList, so each entry must be cast before
                            // its per-event fields and cookie can be read.
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_log_file_finishedDelegate != null)) {
                                if (sinkHelper.m_TS_on_log_file_finishedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Uses the cookie Advise returned when this helper was added.
                                    // The helper's current list position plays no part.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_switch_changed. Runs under the same lock as every other
        /// add and remove here, so two calls never change the shared list and connection point at
        /// once.
        /// </summary>
        public void add_TS_on_switch_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: a TS_on_error handler is still subscribed, so the field is non-null
                // and this add goes straight to creating its helper without a new lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_switch_changedDelegate = handler;
                // Appended after every helper already listed, so remove methods reach older
                // subscriptions first.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_switch_changed subscription. Matching uses delegate equality, so a
        /// freshly built delegate for the same method and target works, but one with a different
        /// target does not match.
        /// </summary>
        public void remove_TS_on_switch_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_switch_changedDelegate != null)) {
                                // Worked case: handler h was added twice for this event. The first
                                // call here matches the earlier helper and stops, and h stays
                                // subscribed once until a second call.
                                if (sinkHelper.m_TS_on_switch_changedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Only the total before removal counts, not how many entries
                                    // belong to this event. One helper of any other event is
                                    // enough to keep the connection point.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_associated_cam. The delegate goes on the helper only
        /// after Advise succeeds, and the helper is listed last, so a failed call leaves no partial
        /// entry.
        /// </summary>
        public void add_TS_on_associated_cam(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // On the first add after a full release, this test sends the call through Init for
                // a fresh lookup and an empty list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // Advised on the connection point Init found for the events interface. That is the
                // only interface this sink is advised on.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_associated_camDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_associated_cam subscription. When it removes the only remaining helper,
        /// the connection point wrapper is released and both fields go back to null until the next
        /// add.
        /// </summary>
        public void remove_TS_on_associated_cam(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_associated_camDelegate != null)) {
                                if (sinkHelper.m_TS_on_associated_camDelegate.Equals(handler)) {
                                    // Removing by index shifts every later entry down one place.
                                    // Worked case: five helpers with a match at index 2, so the
                                    // entries at 3 and 4 move to 2 and 3.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        // Reached only with count 1, meaning this helper was the
                                        // only entry in the list, whatever event it served.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_recording_log_file_generated. A null handler is still
        /// advised and listed, but the remove methods skip helpers with a null field, so that entry
        /// is never matched.
        /// </summary>
        public void add_TS_on_recording_log_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler handler) {
            // The declaration only fixes the type. The helper itself is created inside the locked
            // section below.
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Worked case: Advise returns cookie 7. The helper keeps 7, and a later remove of
                // this handler passes 7 back to Unadvise.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_recording_log_file_generatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_recording_log_file_generated subscription. Helpers of other events have a
        /// null field for this event and are skipped, so this call never unadvises them.
        /// </summary>
        public void remove_TS_on_recording_log_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            // Entries of every event are read and cast as the scan reaches them.
                            // Only this event's field decides a match.
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_recording_log_file_generatedDelegate != null)) {
                                if (sinkHelper.m_TS_on_recording_log_file_generatedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends delivery to this helper. RemoveAt has already dropped
                                    // the list's reference, so once this method returns the
                                    // provider no longer holds the helper.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_dialback_success. Each add costs one Advise on the
        /// control's connection point, so several handlers mean several sinks, not one sink fanning
        /// out.
        /// </summary>
        public void add_TS_on_dialback_success(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_successEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Init is private and runs only from the add methods, always with the provider
                // lock held.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is the only link the provider keeps between this helper and the
                // control's list of advised sinks.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_dialback_successDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_dialback_success subscription. The loop must stop at the first removal:
        /// count still holds the size before removal, so continuing would index past the end of the
        /// shortened list.
        /// </summary>
        public void remove_TS_on_dialback_success(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_successEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 4. The loop can test indexes 0 to 3, and the release test
                    // below fails because 4 is above 1.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_dialback_successDelegate != null)) {
                                if (sinkHelper.m_TS_on_dialback_successDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The connection point is non-null here. A non-empty list
                                    // exists only after Init stored it, and the last removal
                                    // clears both fields at once.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_dialback_authentication_request. If an earlier last
        /// removal released the connection point, Init looks it up again first, giving a new
        /// wrapper and an empty list.
        /// </summary>
        public void add_TS_on_dialback_authentication_request(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each subscription owns exactly one helper and one cookie. Neither is shared with
                // another add, even for the same event.
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_dialback_authentication_requestDelegate = handler;
                // After this, the count is one higher. That count decides, in a later remove,
                // whether the connection point is released.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_dialback_authentication_request subscription. A null argument is a no-op,
        /// since an existing delegate never equals null and helpers with a null field are skipped.
        /// </summary>
        public void remove_TS_on_dialback_authentication_request(_DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Null here means no add has run yet, the last helper was removed, or Dispose ran.
                // In each case there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_dialback_authentication_requestDelegate != null)) {
                                if (sinkHelper.m_TS_on_dialback_authentication_requestDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Worked case: three helpers with this one at index 2. Count
                                    // is 3, so only the Unadvise runs, and the other two keep
                                    // their sinks.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_footage_progress_info. Because of the lock flag, an
        /// exception from Init, Advise or the list still exits the monitor exactly once.
        /// </summary>
        public void add_TS_on_footage_progress_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // If the lookup in Init throws, this field stays null, so the next add of any
                // event repeats the lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set only for this event. The remove methods of other events test their own
                // fields, which stay null on this helper.
                sinkHelper.m_TS_on_footage_progress_infoDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_footage_progress_info subscription. The list entry is removed before
        /// Unadvise runs, and the cookie used comes from the helper, not from the list position.
        /// </summary>
        public void remove_TS_on_footage_progress_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            // Reads the live list. With the lock held, no add or remove can change
                            // the entries during the scan.
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_footage_progress_infoDelegate != null)) {
                                if (sinkHelper.m_TS_on_footage_progress_infoDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Count is the size before removal, so this test asks whether
                                    // the list has just become empty.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_recording_log_range. The steps inside the lock run in
        /// this order: ensure the connection point, advise a new helper, store the cookie and
        /// delegate, then list the helper.
        /// </summary>
        public void add_TS_on_recording_log_range(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    // Worked case: the first add on a new provider finds the field null, calls
                    // Init, and then advises on the connection point Init has just stored.
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // An error result from the control is turned into an exception by the interop
                // layer. That exception leaves this method before the cookie or the delegate is
                // stored.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_recording_log_rangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_recording_log_range subscription. Worked case: two helpers are listed and
        /// one is for this event, so count is 2. After removal the connection point stays, because
        /// the other helper still needs it.
        /// </summary>
        public void remove_TS_on_recording_log_range(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            // Each position is read under the lock, so the entry cannot be removed
                            // by another thread between this read and the tests below.
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_recording_log_rangeDelegate != null)) {
                                if (sinkHelper.m_TS_on_recording_log_rangeDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // Clearing the list too means a later remove of any event
                                        // returns at its null check instead of scanning old
                                        // entries.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_transmitter_settings_received. The list holds helpers of
        /// all events in add order, so this entry's position depends on what was subscribed before
        /// it.
        /// </summary>
        public void add_TS_on_transmitter_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Repeated in every add, so no caller has to set the provider up before
                // subscribing.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Written before the helper is listed. Dispose, which unadvises every listed
                // cookie, therefore never reads a cookie that was not set.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_transmitter_settings_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_transmitter_settings_received subscription. The search runs in add order,
        /// so with duplicates the earliest matching helper is the one unadvised.
        /// </summary>
        public void remove_TS_on_transmitter_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Helpers of every event are counted. Worked case: two helpers of this event
                    // and three of others give count 5.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_transmitter_settings_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_transmitter_settings_receivedDelegate.Equals(handler)) {
                                    // RemoveAt keeps the relative order of the remaining helpers,
                                    // so later searches still meet them in add order.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_footage_extraction_confirm. Nothing checks for an
        /// existing equal subscription, so every call adds a new advised helper.
        /// </summary>
        public void add_TS_on_footage_extraction_confirm(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Only this local refers to the new helper until it is listed, and no other call
                // can run in between because the lock is held.
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Apart from the cookie, this is the only field set on the helper, and it is the
                // field this event's remove method searches by.
                sinkHelper.m_TS_on_footage_extraction_confirmDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_footage_extraction_confirm subscription. Worked case: one helper is
        /// listed and it matches, so count is 1. After Unadvise the wrapper is released and the
        /// fields are reset to null.
        /// </summary>
        public void remove_TS_on_footage_extraction_confirm(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 2 with this event's helper at index 1. The loop tests
                    // index 0, skips it because its field is null, and matches at 1.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_footage_extraction_confirmDelegate != null)) {
                                if (sinkHelper.m_TS_on_footage_extraction_confirmDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        // Cleared after the release so no later call uses the
                                        // released wrapper. The next add sees null and calls Init.
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_recording_info. Advise is called on the connection point
        /// stored by Init. It is non-null here because the check above ran under the same lock.
        /// </summary>
        public void add_TS_on_recording_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: this is the first event subscribed on a new provider. The field is
                // null, Init runs, and this helper becomes the only entry in the list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // The helper is advised as a single sink. The control reaches the handler through
                // that sink, not through this provider.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_recording_infoDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_recording_info subscription. A null list means nothing is advised, so the
        /// method returns without touching the connection point.
        /// </summary>
        public void remove_TS_on_recording_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: a remove before any add finds null here and returns at once.
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_recording_infoDelegate != null)) {
                                // Compared against TS_on_recording_info only. A handler added for
                                // TS_on_recording_info_changed leaves this field null, so it never
                                // reaches this test.
                                if (sinkHelper.m_TS_on_recording_infoDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_recording_info_changed. This is a separate event from
        /// TS_on_recording_info, with its own delegate field, and it needs its own remove.
        /// </summary>
        public void add_TS_on_recording_info_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_info_changedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                // The out argument is fresh for this call. Earlier cookies exist only on their own
                // helpers.
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // A helper carries one event. A caller that wants both recording-info events adds
                // twice, creating two helpers and two cookies.
                sinkHelper.m_TS_on_recording_info_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_recording_info_changed subscription. Helpers added for
        /// TS_on_recording_info are not touched, because only this event's field is compared.
        /// </summary>
        public void remove_TS_on_recording_info_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_info_changedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            // The cast is needed on each entry, because the per-event fields are
                            // reached through the helper type, not through the ArrayList element
                            // type.
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_recording_info_changedDelegate != null)) {
                                if (sinkHelper.m_TS_on_recording_info_changedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only this helper's advise. A TS_on_recording_info
                                    // helper holding the same handler stays advised.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_mouse_left_button_down with a new sink and cookie.
        /// Subscribing the same method to other events creates separate helpers.
        /// </summary>
        public void add_TS_on_mouse_left_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The lookup happens at most once per cycle from first add to full release. Later
                // adds, of this or any event, skip it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Worked case: one method handles both left down and left up. Two adds give two
                // helpers, one with this field set and one with the left-up field set.
                sinkHelper.m_TS_on_mouse_left_button_downDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_mouse_left_button_down subscription. Subscriptions of the same method to
        /// other events stay in place.
        /// </summary>
        public void remove_TS_on_mouse_left_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // The scan only reads until a match is found. Nothing in the list changes
                    // before then.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_mouse_left_button_downDelegate != null)) {
                                if (sinkHelper.m_TS_on_mouse_left_button_downDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Worked case: this event's helper was the only entry, count
                                    // 1. The connection point is released and both fields are
                                    // cleared.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_100_fps_recording_received. If Advise fails, the newly
        /// created helper is dropped, and the list and connection point stay as they were after
        /// Init.
        /// </summary>
        public void add_TS_on_100_fps_recording_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // After this test the connection point is non-null unless Init threw, and a throw
                // ends this call before Advise.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                // Called on the shared connection point in the field. No per-event connection
                // point is kept.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_100_fps_recording_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_100_fps_recording_received subscription. No match, such as a delegate
        /// that was never added, leaves the list, cookies and connection point unchanged.
        /// </summary>
        public void remove_TS_on_100_fps_recording_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // This test and the count guard below both skip work when nothing is subscribed.
                // Only a match reaches the control.
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_100_fps_recording_receivedDelegate != null)) {
                                // Worked case: the argument is a new delegate made from the same
                                // method and object as the one added. Equals returns true, and
                                // that helper is removed.
                                if (sinkHelper.m_TS_on_100_fps_recording_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_armed_state_changed. The lock is held while Advise calls
        /// into the control, so other add and remove calls on this provider wait until it returns.
        /// </summary>
        public void add_TS_on_armed_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // No separate initialized flag exists. A null connection point is the sign that
                // Init must run.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Written only after Advise returned a cookie, so every listed helper has a
                // cookie, and for this event a delegate unless the handler was null.
                sinkHelper.m_TS_on_armed_state_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_armed_state_changed subscription. Unadvise runs while the lock is held,
        /// so no add can reuse or rebuild the connection point in the middle of it.
        /// </summary>
        public void remove_TS_on_armed_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Every remove checks this before touching the connection point. A null list
                // always comes with a null connection point here.
                if ((this.m_aEventSinkHelpers != null)) {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_armed_state_changedDelegate != null)) {
                                if (sinkHelper.m_TS_on_armed_state_changedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Under the connection point protocol, this cookie no longer
                                    // reaches this sink once Unadvise returns normally. Other
                                    // cookies are unaffected.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_security_switch_state_changed. Entries are only ever
        /// appended, never reordered, so removals elsewhere do not change which helper holds this
        /// cookie.
        /// </summary>
        public void add_TS_on_security_switch_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: the last subscription was just removed, clearing the field. This
                // add finds null, runs Init again, and advises on a newly looked-up connection
                // point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // The new helper starts with no delegate. The security-switch field is filled in
                // only after Advise succeeds.
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_security_switch_state_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_security_switch_state_changed subscription. Only this one helper is
        /// unadvised, and every other helper keeps its cookie valid on the same connection point.
        /// </summary>
        public void remove_TS_on_security_switch_state_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 1, and the single helper belongs to another event. The
                    // loop skips it, nothing matches, and the connection point stays.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_security_switch_state_changedDelegate != null)) {
                                if (sinkHelper.m_TS_on_security_switch_state_changedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Sits after Unadvise, so the control has already been told to
                                    // drop this sink before any release.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_hdd_info_received. Init is not repeated while any helper
        /// is listed, so all sinks added in the meantime share one connection point wrapper.
        /// </summary>
        public void add_TS_on_hdd_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Init can throw. The exception leaves before any helper exists, so nothing needs
                // undoing.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Separate from the drive-list check result event, which has its own field and
                // accessor pair.
                sinkHelper.m_TS_on_hdd_info_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_hdd_info_received subscription. The release goes through ReleaseComObject
        /// on the shared wrapper, so it must be the last use of that wrapper, and the fields are
        /// nulled right after.
        /// </summary>
        public void remove_TS_on_hdd_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: after three adds and one remove, count is 2 and the loop can
                    // test indexes 0 and 1.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_hdd_info_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_hdd_info_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        // Reached only with count 1. ReleaseComObject decrements
                                        // the wrapper's reference count, and the field is cleared
                                        // next so this provider does not use the wrapper again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_pa_wav_finished. The cookie variable is zeroed before
        /// each Advise and read only after Advise returns normally.
        /// </summary>
        public void add_TS_on_pa_wav_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Both kinds of caller take this path: the first subscriber of any event runs
                // Init, and later ones skip it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // Worked case: the control hands out cookie 12. The helper keeps 12, which this
                // event's remove or Dispose later passes to Unadvise.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_TS_on_pa_wav_finishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_pa_wav_finished subscription. The count check uses the size read before
        /// the loop, so it stays correct even though RemoveAt has already shrunk the list.
        /// </summary>
        public void remove_TS_on_pa_wav_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Snapshot of the size across all events. It stays fixed while the loop runs,
                    // even though RemoveAt may shrink the list.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_pa_wav_finishedDelegate != null)) {
                                if (sinkHelper.m_TS_on_pa_wav_finishedDelegate.Equals(handler)) {
                                    // The helper leaves the list before its cookie is handed back,
                                    // so Dispose can no longer reach it.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_mouse_right_button_down. Nothing limits how many helpers
        /// can be listed, and each add grows the list by one.
        /// </summary>
        public void add_TS_on_mouse_right_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // If an earlier add already looked up the connection point and a helper remains,
                // this branch is skipped.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the right-button field is set. A remove for the left-button events finds
                // this field's counterpart null and skips the helper.
                sinkHelper.m_TS_on_mouse_right_button_downDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_mouse_right_button_down subscription. The list is searched linearly, so
        /// the cost grows with the number of subscriptions across all events.
        /// </summary>
        public void remove_TS_on_mouse_right_button_down(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count covers every listed helper, including those for the left-button
                    // events.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_mouse_right_button_downDelegate != null)) {
                                if (sinkHelper.m_TS_on_mouse_right_button_downDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        // Worked case: two helpers, one for this event and one for
                                        // the left-button event. Count is 2, so the release is
                                        // skipped and the left-button sink keeps working.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_fullscreen_stopped. Init runs at most once per call, and
        /// only while the connection point is null.
        /// </summary>
        public void add_TS_on_fullscreen_stopped(_DGarraRex_VMS_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The field decides. A list left empty by a failed Advise does not by itself
                // trigger a new lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The cookie is already stored. Setting the delegate now completes the helper
                // before it is listed.
                sinkHelper.m_TS_on_fullscreen_stoppedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_fullscreen_stopped subscription by its own cookie. The count guard skips
        /// the loop for an empty but non-null list, which is left when the first Advise after Init
        /// throws.
        /// </summary>
        public void remove_TS_on_fullscreen_stopped(_DGarraRex_VMS_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: a list left empty by an earlier failed Advise gives count 0
                    // here.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_fullscreen_stoppedDelegate != null)) {
                                if (sinkHelper.m_TS_on_fullscreen_stoppedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Because count counts all events, a fullscreen helper can be
                                    // the one whose removal releases the shared connection point.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_setting_saved. If the first Advise after Init throws,
        /// the connection point stays looked up with an empty list, and the next add reuses it
        /// instead of calling Init.
        /// </summary>
        public void add_TS_on_setting_saved(_DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: the first Advise after Init threw, leaving a connection point and
                // an empty list. This add finds the field set and advises on that connection point
                // without a new lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set on the helper that Advise has just accepted. The remove for this event finds
                // it by this field.
                sinkHelper.m_TS_on_setting_savedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_setting_saved subscription. With an empty list left by a failed first
        /// Advise, count is 0 and the method returns without releasing the connection point.
        /// </summary>
        public void remove_TS_on_setting_saved(_DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Null here and a list that exists but is empty both lead to no COM call.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_setting_savedDelegate != null)) {
                                if (sinkHelper.m_TS_on_setting_savedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise runs only on a match, so the connection point of an
                                    // empty list is not touched here.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_remote_pa_status_received. Advise hands the sink object
        /// to the control, and the list keeps a managed reference to it for as long as the
        /// subscription lasts.
        /// </summary>
        public void add_TS_on_remote_pa_status_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Every add shares the same connection point, whichever event it serves.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate stays on the helper as long as the helper is listed, which keeps
                // the handler's target reachable from the provider.
                sinkHelper.m_TS_on_remote_pa_status_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_remote_pa_status_received subscription. Once removed, the helper is no
        /// longer referenced by this provider's list.
        /// </summary>
        public void remove_TS_on_remote_pa_status_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 6. The loop tests up to six entries and stops at the
                    // first match.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_remote_pa_status_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_remote_pa_status_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        // The shared wrapper is released only when this removal
                                        // emptied the list. Otherwise other sinks still rely on
                                        // it.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_playback_event. This event is separate from TS_on_event
        /// and from the thumbnail events, and each keeps its own field on its helper.
        /// </summary>
        public void add_TS_on_playback_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: a TS_on_event handler is already subscribed, so the field is set
                // and this add reuses the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Kept in the playback-event field, which no other add sets, so the remove for
                // TS_on_event cannot end this subscription.
                sinkHelper.m_TS_on_playback_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_playback_event subscription. Entries for TS_on_event share the list but
        /// not the field, so the null check skips them.
        /// </summary>
        public void remove_TS_on_playback_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Counts entries of every event, including any TS_on_event helpers that share
                    // the list.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_playback_eventDelegate != null)) {
                                if (sinkHelper.m_TS_on_playback_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only this playback-event sink. A TS_on_event sink with
                                    // the same handler remains.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_event_matrix_on_initialization_finished. The helper is
        /// recorded only after it is advised, so a remove running next never sees a helper without
        /// a cookie.
        /// </summary>
        public void add_TS_event_matrix_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Init is entered only through this test in the add methods, never from a remove
                // or from Dispose.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored in the matrix-initialization field, apart from the action-initialization
                // field set by its own add.
                sinkHelper.m_TS_event_matrix_on_initialization_finishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_event_matrix_on_initialization_finished subscription. If the removed helper
        /// was the last of any event, the next add of any event performs a fresh connection point
        /// lookup.
        /// </summary>
        public void remove_TS_event_matrix_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: helpers for both initialization events are listed, count 2. A
                    // matrix remove matches only its own helper.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_event_matrix_on_initialization_finishedDelegate != null)) {
                                if (sinkHelper.m_TS_event_matrix_on_initialization_finishedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // After this, both fields are null, and the next add of
                                        // either initialization event looks up the connection
                                        // point again.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_event_action_on_initialization_finished. It is stored in
        /// its own helper field, apart from TS_event_matrix_on_initialization_finished.
        /// </summary>
        public void add_TS_event_action_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The lock is already held, so Init runs inside the same critical section as the
                // Advise below.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The action-initialization field is set here and on no other helper.
                sinkHelper.m_TS_event_action_on_initialization_finishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_event_action_on_initialization_finished subscription. Nothing is returned,
        /// so callers cannot tell whether a matching subscription existed.
        /// </summary>
        public void remove_TS_event_action_on_initialization_finished(_DGarraRex_VMS_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: a single action-initialization helper gives count 1. If it
                    // matches, the release below follows.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_event_action_on_initialization_finishedDelegate != null)) {
                                if (sinkHelper.m_TS_event_action_on_initialization_finishedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The cookie identifies this sink to the control. The
                                    // matrix-initialization helper has a different cookie and
                                    // stays advised.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_check_hdd_list_result. If FindConnectionPoint fails
        /// inside Init, the exception propagates before Advise and the provider stays without a
        /// connection point.
        /// </summary>
        public void add_TS_on_check_hdd_list_result(_DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: Init throws from FindConnectionPoint. The exception leaves here,
                // the lock is released, and the field stays null for the next add to retry.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Kept in the check-list result field, apart from TS_on_hdd_info_received.
                sinkHelper.m_TS_on_check_hdd_list_resultDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_check_hdd_list_result subscription. Exceptions from Unadvise or
        /// ReleaseComObject leave through the finally block, which still releases the lock.
        /// </summary>
        public void remove_TS_on_check_hdd_list_result(_DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // The scan uses this count, not the live Count property, as its bound.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_check_hdd_list_resultDelegate != null)) {
                                if (sinkHelper.m_TS_on_check_hdd_list_resultDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // An exception here leaves through the finally block with the
                                    // lock released.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_arm_schedule_initialized. The lock is held for Init,
        /// Advise and the list update together, so these steps never interleave with another add or
        /// remove.
        /// </summary>
        public void add_TS_on_arm_schedule_initialized(_DGarraRex_VMS_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: the provider was just disposed. The field is null, Init runs again
                // on the stored source, and this add subscribes normally.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set only after Advise succeeds, so a helper for this event in the list always
                // has a valid cookie.
                sinkHelper.m_TS_on_arm_schedule_initializedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_arm_schedule_initialized subscription. The release branch sits inside the
        /// match branch, so a call that finds no match never releases the connection point, even
        /// when count is 1.
        /// </summary>
        public void remove_TS_on_arm_schedule_initialized(_DGarraRex_VMS_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 1, and the single helper belongs to this event but holds
                    // a different delegate. Equals is false, nothing is removed, and the release
                    // is not reached.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_arm_schedule_initializedDelegate != null)) {
                                if (sinkHelper.m_TS_on_arm_schedule_initializedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        // Nested inside the match branch, so only a real removal
                                        // can get here.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_3g_usb_modem_info_received. A second add with the same
        /// delegate creates a second cookie, and both remain until two removes have run.
        /// </summary>
        public void add_TS_on_3g_usb_modem_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Each add checks the field again. The lookup does not depend on which event is
                // being added.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Worked case: the same delegate is added twice, creating helpers with two
                // cookies. Both carry this field set to the same delegate.
                sinkHelper.m_TS_on_3g_usb_modem_info_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_3g_usb_modem_info_received subscription. Worked case: three helpers, two
        /// of them for this event with equal delegates. One call removes the earlier one and leaves
        /// two helpers listed.
        /// </summary>
        public void remove_TS_on_3g_usb_modem_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: three helpers, two of them for this event with equal delegates.
                    // Count is 3.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_3g_usb_modem_info_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_3g_usb_modem_info_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Only the earlier duplicate's cookie is handed back. The
                                    // later one stays advised until a second call.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_account_info. There is no cap or duplicate check, and
        /// the helper stays listed until a matching remove.
        /// </summary>
        public void add_TS_on_account_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Nothing here checks whether the same delegate is already listed.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The helper keeps a reference to this delegate, and so to its target, for as long
                // as the helper is listed.
                sinkHelper.m_TS_on_account_infoDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_account_info subscription. For an event with no subscribers, the call
        /// costs at most one scan of the list and makes no COM call.
        /// </summary>
        public void remove_TS_on_account_info(_DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: no helper for this event is listed, but two for others are.
                    // Count is 2, the loop tests both, and no Equals call runs.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_account_infoDelegate != null)) {
                                if (sinkHelper.m_TS_on_account_infoDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Called only after a match, so an event with no subscribers
                                    // never causes a COM call.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_cam_name_received. It has its own field and accessor
        /// pair, separate from TS_on_cam_name_long_received.
        /// </summary>
        public void add_TS_on_cam_name_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: the short-name event is subscribed first. Init runs here, and a
                // later long-name add reuses the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Kept in the short-name field. The long-name event uses a different field on its
                // own helper.
                sinkHelper.m_TS_on_cam_name_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_cam_name_received subscription. Helpers for TS_on_cam_name_long_received
        /// are skipped even if their delegate targets the same method.
        /// </summary>
        public void remove_TS_on_cam_name_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Helpers for both camera-name events are counted here together.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_cam_name_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_cam_name_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only the short-name sink. A long-name helper with the
                                    // same handler stays advised.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_mouse_left_double_click. Each mouse event here has its
        /// own accessor pair, so subscribing to button down does not subscribe to double click.
        /// </summary>
        public void add_TS_on_mouse_left_double_click(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The double-click add follows the same steps as every other add. Only the field
                // set below differs.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set in the double-click field only, so subscribing here does not reach
                // left-button-down handlers.
                sinkHelper.m_TS_on_mouse_left_double_clickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_mouse_left_double_click subscription. If an earlier last removal already
        /// reset the list, the null check returns at once instead of touching the released
        /// connection point.
        /// </summary>
        public void remove_TS_on_mouse_left_double_click(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: after a full release the list is null, so this line is never
                    // reached.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_mouse_left_double_clickDelegate != null)) {
                                if (sinkHelper.m_TS_on_mouse_left_double_clickDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // After this, a repeat of this remove returns at the null
                                        // check instead of touching the released wrapper.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_com_port_run_time_data_received. The helper is created
        /// inside the lock, so a helper that fails to advise is never visible to other calls.
        /// </summary>
        public void add_TS_on_com_port_run_time_data_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The field is read under the lock, so its value cannot change between this test
                // and the Advise below.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Kept in the runtime-data field, apart from the data-file event's field.
                sinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_com_port_run_time_data_received subscription. Unadvise gets the cookie
        /// stored at add time, because a cookie from another helper would end a different
        /// subscription.
        /// </summary>
        public void remove_TS_on_com_port_run_time_data_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 2, with one runtime-data helper and one data-file helper.
                    // Only the runtime-data helper can match here.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_com_port_run_time_data_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise is given this helper's own cookie, which ends this
                                    // subscription and no other.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to nxm_on_mouse_move. The accessor names follow this event name
        /// exactly, without the TS_ prefix that most events here carry.
        /// </summary>
        public void add_nxm_on_mouse_move(_DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Init finds the connection point for the whole events interface, which serves
                // this event and all the TS_ events alike.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This field belongs to the mouse-move event. No other add sets it.
                sinkHelper.m_nxm_on_mouse_moveDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one nxm_on_mouse_move subscription. Its field is compared the same way as for the
        /// TS_ events, and only helpers created by add_nxm_on_mouse_move set it.
        /// </summary>
        public void remove_nxm_on_mouse_move(_DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Counts every helper, whatever prefix its event has.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_nxm_on_mouse_moveDelegate != null)) {
                                if (sinkHelper.m_nxm_on_mouse_moveDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // Clears the list together with the connection point. The
                                        // mouse-move event gets no special handling on release.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_osd_link_clicked. The provider holds no per-event state,
        /// so whether any handler exists for this event shows only by scanning the helper list.
        /// </summary>
        public void add_TS_on_osd_link_clicked(_DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: ten helpers of other events are listed. The field is set, and this
                // add just appends an eleventh.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this field identifies the helper as a link-clicked subscription.
                sinkHelper.m_TS_on_osd_link_clickedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_osd_link_clicked subscription. Worked case: four helpers with the match
        /// at index 1. RemoveAt shifts indexes 2 and 3 down to 1 and 2, and the break keeps the
        /// loop from using the old count of 4.
        /// </summary>
        public void remove_TS_on_osd_link_clicked(_DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: four helpers with the match at index 1. Count is 4, so the
                    // release test fails after removal.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_osd_link_clickedDelegate != null)) {
                                if (sinkHelper.m_TS_on_osd_link_clickedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // Reached only when this link-clicked helper was the last
                                        // entry of any event.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_time_sync_info_received. Advise is the only call here
        /// that reaches the control, and everything else updates managed state under the lock.
        /// </summary>
        public void add_TS_on_time_sync_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Management state is checked and updated here without any call into the control,
                // except through Init and Advise.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The time-sync field is set after the cookie and before the helper is listed.
                sinkHelper.m_TS_on_time_sync_info_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_time_sync_info_received subscription. With count 0, the guard skips the
        /// loop, so no index is read.
        /// </summary>
        public void remove_TS_on_time_sync_info_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 0, possible only when Init ran but its first Advise
                    // threw. The guard below then skips the loop.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_time_sync_info_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_time_sync_info_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Hands back this helper's cookie alone.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_event_suspension_received_event. It stays subscribed
        /// while other events' handlers are removed, and only a matching remove here ends it.
        /// </summary>
        public void add_TS_on_event_suspension_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The branch depends on the total subscription state, not on whether this event
                // already has handlers.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Removes of other events read their own fields, so they never end this
                // subscription.
                sinkHelper.m_TS_on_event_suspension_received_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_event_suspension_received_event subscription. The release depends on the
        /// total helper count, so this removal releases the connection point whenever it leaves the
        /// list empty.
        /// </summary>
        public void remove_TS_on_event_suspension_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: this event's helper is the only one left, so count is 1.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_event_suspension_received_eventDelegate != null)) {
                                if (sinkHelper.m_TS_on_event_suspension_received_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Worked case continued: count 1, so after the match the
                                    // wrapper is released and the next add of any event starts
                                    // over with Init.
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_footage_extraction_protection_enable_received_event. The
        /// field set here must be the same one the remove method reads, or this subscription could
        /// never be found again.
        /// </summary>
        public void add_TS_on_footage_extraction_protection_enable_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: this is the first add of any event. Init runs, the list starts
                // empty, and this helper becomes entry 0.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Must stay the same field that this event's remove method reads, or the
                // subscription could not be ended.
                sinkHelper.m_TS_on_footage_extraction_protection_enable_received_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_footage_extraction_protection_enable_received_event subscription. It
        /// reads m_TS_on_footage_extraction_protection_enable_received_eventDelegate, the field its
        /// add method sets.
        /// </summary>
        public void remove_TS_on_footage_extraction_protection_enable_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count here covers all events. Only the protection-enable field takes
                    // part in matching.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_footage_extraction_protection_enable_received_eventDelegate != null)) {
                                if (sinkHelper.m_TS_on_footage_extraction_protection_enable_received_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Runs only after a match on the protection-enable field.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_cam_name_long_received. Init runs here if no
        /// subscription of any event exists yet, so this can be the call that performs the first
        /// connection point lookup.
        /// </summary>
        public void add_TS_on_cam_name_long_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: only the short-name event has a subscriber. The field is set, so
                // this long-name add reuses the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored in the long-name field, which the short-name remove never reads.
                sinkHelper.m_TS_on_cam_name_long_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_cam_name_long_received subscription. The match is exact delegate
        /// equality, so a multicast delegate matches only another with the same invocation list.
        /// </summary>
        public void remove_TS_on_cam_name_long_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 3, with the long-name helper at index 2. The first two
                    // tests see a null long-name field and move on.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_cam_name_long_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_cam_name_long_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only the long-name sink. The short-name sinks keep
                                    // their cookies.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_audio_source_settings_received. A multicast delegate is
        /// advised as one sink holding the whole combined delegate. Removing it needs an equal
        /// multicast delegate, not one of its parts.
        /// </summary>
        public void add_TS_on_audio_source_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The same lazy test as in every add, so the order in which events are first
                // subscribed does not matter.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The combined delegate is stored whole. Worked case: a delegate made of a and b
                // is kept as one entry, and a remove passing just a does not match it.
                sinkHelper.m_TS_on_audio_source_settings_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_audio_source_settings_received subscription. Helpers are not compared
        /// across events, so an equal delegate registered elsewhere stays subscribed.
        /// </summary>
        public void remove_TS_on_audio_source_settings_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Helpers of the audio-source event and of every other event are counted
                    // together.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_audio_source_settings_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_audio_source_settings_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The cookie ends this audio-source sink only.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_search_com_port_data_file_generated. The sink is advised
        /// before it is stored, and the lock keeps any remove from running in between.
        /// </summary>
        public void add_TS_on_search_com_port_data_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The lock is held from this test through the list update, so no remove can run in
                // between.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Kept in the data-file field, distinct from the runtime-data event's field.
                sinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_search_com_port_data_file_generated subscription. Count and index are
        /// locals reset on every call, so no search state carries over between calls.
        /// </summary>
        public void remove_TS_on_search_com_port_data_file_generated(_DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // A local taken fresh on each call. Nothing from an earlier search is reused.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate != null)) {
                                if (sinkHelper.m_TS_on_search_com_port_data_file_generatedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Only the matched helper's cookie is passed to the control.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_request_playback_thumbnail_event. Each of the three
        /// thumbnail events has its own accessor pair, so subscribing to one stores no handler for
        /// the others.
        /// </summary>
        public void add_TS_on_request_playback_thumbnail_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The thumbnail events share the connection point with every other event. Init is
                // not run per event.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The request field is set. The received and receive-ended fields on this helper
                // stay empty.
                sinkHelper.m_TS_on_request_playback_thumbnail_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_request_playback_thumbnail_event subscription. Only the request field is
        /// compared, so helpers for the received and receive-ended thumbnail events are skipped.
        /// </summary>
        public void remove_TS_on_request_playback_thumbnail_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: one helper each for the three thumbnail events, so count is 3.
                    // Only the request helper can match.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_request_playback_thumbnail_eventDelegate != null)) {
                                if (sinkHelper.m_TS_on_request_playback_thumbnail_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The received and receive-ended thumbnail sinks keep their
                                    // cookies.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_playback_thumbnail_received_event. A new helper is
        /// created every time, even if the same method is already registered for the request or
        /// ended events.
        /// </summary>
        public void add_TS_on_playback_thumbnail_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: the request thumbnail event already has a subscriber, so the field
                // is set and this add skips Init.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set in the received field, so the request and receive-ended removes skip this
                // helper.
                sinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_playback_thumbnail_received_event subscription. For the final
        /// subscription, the wrapper release and the field reset happen together inside the lock,
        /// so no add can see a released but non-null connection point.
        /// </summary>
        public void remove_TS_on_playback_thumbnail_received_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Counts all listed helpers, including those for the other two thumbnail
                    // events.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate != null)) {
                                if (sinkHelper.m_TS_on_playback_thumbnail_received_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        // Cleared under the lock in the same call as the release,
                                        // so no add can see a released but non-null connection
                                        // point.
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_playback_thumbnail_receive_ended_event. If the last
        /// removal of another event released the connection point in the meantime, this call
        /// rebuilds it through Init before advising.
        /// </summary>
        public void add_TS_on_playback_thumbnail_receive_ended_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: another event's last remove has just cleared the field. This add
                // runs Init and advises on the new connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the receive-ended field is set here.
                sinkHelper.m_TS_on_playback_thumbnail_receive_ended_eventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_playback_thumbnail_receive_ended_event subscription. The break after the
        /// first match means equal duplicates are removed one call at a time, earliest first.
        /// </summary>
        public void remove_TS_on_playback_thumbnail_receive_ended_event(_DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // The count is fixed for this call, and at most one entry is removed.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_playback_thumbnail_receive_ended_eventDelegate != null)) {
                                if (sinkHelper.m_TS_on_playback_thumbnail_receive_ended_eventDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // With equal duplicates, this call ends the earliest and
                                    // leaves the later ones advised.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_mouse_left_up. This is separate from
        /// TS_on_mouse_left_button_down, and each needs its own remove to end.
        /// </summary>
        public void add_TS_on_mouse_left_up(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // A subscription to left up does not depend on any left-button-down subscription
                // existing.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The left-up field is set. The left-button-down field on this helper stays empty.
                sinkHelper.m_TS_on_mouse_left_upDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_mouse_left_up subscription. A delegate added through
        /// add_TS_on_mouse_left_button_down is never removed here, because only this event's field
        /// is compared.
        /// </summary>
        public void remove_TS_on_mouse_left_up(_DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: one left-down helper and one left-up helper, count 2. The
                    // left-down helper is skipped by the null test.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_mouse_left_upDelegate != null)) {
                                if (sinkHelper.m_TS_on_mouse_left_upDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only the left-up sink. The left-down sink remains.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_request_current_duplicated_rec_disk. The cookie from
        /// Advise is stored as an int, and the remove method passes it back unchanged.
        /// </summary>
        public void add_TS_on_request_current_duplicated_rec_disk(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The same test every add performs. The rec-disk event has no setup of its own.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The cookie is already an int on the helper. This line only sets the event's
                // delegate.
                sinkHelper.m_TS_on_request_current_duplicated_rec_diskDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_request_current_duplicated_rec_disk subscription. A null list, an empty
        /// list and no match all return without a COM call.
        /// </summary>
        public void remove_TS_on_request_current_duplicated_rec_disk(_DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Each of the three early exits, null list, count 0 and no match, ends without
                    // calling the control.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_request_current_duplicated_rec_diskDelegate != null)) {
                                if (sinkHelper.m_TS_on_request_current_duplicated_rec_diskDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // The stored int cookie is passed back exactly as Advise
                                    // returned it.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_associated_fisheye_changed. It is distinct from
        /// TS_on_associated_cam, with its own field and helper.
        /// </summary>
        public void add_TS_on_associated_fisheye_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: a TS_on_associated_cam handler exists, so this add reuses the
                // connection point already looked up.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Kept in the fisheye field, which the associated-camera remove never reads.
                sinkHelper.m_TS_on_associated_fisheye_changedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_associated_fisheye_changed subscription. ReleaseComObject acts on the
        /// wrapper itself, so any other managed reference to the same connection point wrapper is
        /// affected as well.
        /// </summary>
        public void remove_TS_on_associated_fisheye_changed(_DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Helpers for the associated-camera and fisheye events are counted together.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_associated_fisheye_changedDelegate != null)) {
                                if (sinkHelper.m_TS_on_associated_fisheye_changedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        // Released only when this fisheye helper was the last
                                        // entry, even if the associated-camera event had
                                        // subscribers earlier.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_intrusion_area_received. It uses the same lazy Init as
        /// every add, so its first use can come before or after other events' subscriptions.
        /// </summary>
        public void add_TS_on_intrusion_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // The first add of this event can come before or after other events' adds. This
                // test handles both.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set only after a successful Advise. Until then the helper holds no delegate.
                sinkHelper.m_TS_on_intrusion_area_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_intrusion_area_received subscription. The index found is valid only in
        /// the current list under the lock, and it is not kept for later.
        /// </summary>
        public void remove_TS_on_intrusion_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 5 and a match at index 3. The entry at index 4 moves to
                    // 3, and the loop stops.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_intrusion_area_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_intrusion_area_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Uses the cookie from the helper, found by delegate equality,
                                    // not the index found by the scan.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_missing_object_area_received. The helper and its cookie
        /// stay private to this provider, and callers refer to the subscription only through the
        /// delegate they passed.
        /// </summary>
        public void add_TS_on_missing_object_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Neither the helper nor its cookie is exposed. The caller only ever holds the
                // delegate.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The missing-object field is what makes this helper findable by its remove
                // method.
                sinkHelper.m_TS_on_missing_object_area_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_missing_object_area_received subscription. Passing the delegate used at
        /// add time, or an equal one, is the only way to reach that helper.
        /// </summary>
        public void remove_TS_on_missing_object_area_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // The loop bound covers all helpers. The missing-object field filters the
                    // matches.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_missing_object_area_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_missing_object_area_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends only this missing-object sink.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_line_crossing_line_received. The try block covers the
        /// lock acquisition itself, which is why lockTaken is checked before exiting.
        /// </summary>
        public void add_TS_on_line_crossing_line_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Worked case: the intrusion and missing-object events already have subscribers.
                // This add skips Init and appends a third helper.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Set in the line-crossing field, apart from the other area events.
                sinkHelper.m_TS_on_line_crossing_line_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_line_crossing_line_received subscription. The release check comes after
        /// Unadvise, so the last cookie is handed back before the wrapper is released.
        /// </summary>
        public void remove_TS_on_line_crossing_line_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Worked case: count 1 and that helper is this event's with an equal delegate.
                    // It is removed, unadvised and the wrapper released.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_line_crossing_line_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_line_crossing_line_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Happens before the release check, so the last cookie is
                                    // returned while the wrapper is still usable.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Subscribes the handler to TS_on_finish_camera_properties_event_received. Helpers are
        /// listed in call order, not in the order the accessors are declared.
        /// </summary>
        public void add_TS_on_finish_camera_properties_event_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler handler) {
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            int cookie = 0;
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Like every add, this can be the first lookup or a reuse, depending only on the
                // field.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DGarraRex_VMS_PLAYBACKEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The finish-camera-properties field is set. Other fields on this helper stay
                // empty.
                sinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Ends one TS_on_finish_camera_properties_event_received subscription. It unadvises before
        /// releasing, and it clears the list together with the connection point so the two are null
        /// at the same time.
        /// </summary>
        public void remove_TS_on_finish_camera_properties_event_received(_DGarraRex_VMS_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler handler) {
            int count = 0;
            int index = 0;
            _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = default(_DGarraRex_VMS_PLAYBACKEvents_SinkHelper);
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    // Counts all events' helpers. The release below needs the list to have held
                    // only this one.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count)) {
                        for (
                        ; (index < count); 
                        index = (index + 1)) {
                            sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((sinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate != null)) {
                                if (sinkHelper.m_TS_on_finish_camera_properties_event_receivedDelegate.Equals(handler)) {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvises first, then the release check follows.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((count <= 1)) {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Only keeps the source, and no connection point is looked up until the first add. The
        /// cast throws InvalidCastException if the source does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _DGarraRex_VMS_PLAYBACKEvents_EventProvider(object eventSource) {
            // Worked case: an object that implements IConnectionPointContainer is stored and
            // nothing else happens until an add. A null argument casts to null without error, and
            // the first add then fails inside Init.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(eventSource));
        }
        
        /// <summary>
        /// Ends every subscription at once. It does not search by delegate. It unadvises the cookie
        /// of each listed helper, of every event, and then releases the connection point. It guards
        /// on the connection point rather than on the list, so a provider whose first Advise
        /// failed, leaving an empty list, still has its wrapper released here. The event source
        /// stays stored, so an add after Dispose runs Init again and subscribes normally.
        /// </summary>
        public void Dispose() {
            // The same lock pattern as the accessors, so Dispose cannot interleave with an add or
            // remove on another thread.
            bool _lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref _lockTaken);
                // Null means nothing was looked up, or a last remove already released everything.
                // Then Dispose only suppresses finalization. Worked case: a second Dispose call
                // skips this block, because the first one cleared the field.
                if ((this.m_ConnectionPoint != null)) {
                    // Non-null here because Init sets the list together with the connection point.
                    // The loop does not change the list, so this count stays correct.
                    int count = this.m_aEventSinkHelpers.Count;
                    // Walks the helpers in add order. Worked case: helpers for TS_on_error and
                    // TS_on_event give count 2, and two Unadvise calls follow.
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DGarraRex_VMS_PLAYBACKEvents_SinkHelper sinkHelper = ((_DGarraRex_VMS_PLAYBACKEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Each helper's own cookie is used and no delegate is compared, so helpers
                        // added with a null handler are unadvised too.
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Released after every cookie has been handed back. The wrapper is released
                    // once, however many helpers were listed.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // Dropping the list releases the provider's references to the helpers, and
                    // removes after this return at their null check.
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                if (_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Runs after the lock is released, and only when the block above completed without an
            // exception.
            System.GC.SuppressFinalize(this);
        }
    }
}
