/*
 * Receives the callbacks of the WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents interface and re-raises
 * each one on the AxGarraRex_VMS_PRO_PLAYBACK instance given to the constructor. Every callback
 * takes the same path: its arguments are copied into a matching AxWelveFen event-args object, or a
 * plain System.EventArgs when there are none, and the parent's RaiseOn method is called with the
 * parent as sender. Three callbacks take ref arguments; for those, the values are read back from
 * the event-args object after the Raise call, so handlers can answer the caller. The parent
 * reference is the only state and is set once, in the constructor. ClassInterfaceType.None stops
 * COM from exposing a class interface, so COM clients see only the implemented event interface.
 */
namespace AxWelveFen
{

    /// <summary>
    ///This interface can be used to multicast an event to multiple subscribers.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxGarraRex_VMS_PRO_PLAYBACKEventMulticaster : WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents
    {
        /// <summary>
        /// Receives every callback through its RaiseOn methods. It is also passed as the sender, so
        /// handlers see the control rather than this multicaster. It is assigned only in the
        /// constructor.
        /// </summary>
        private AxGarraRex_VMS_PRO_PLAYBACK parent;
        
        /// <summary>
        /// The parent is stored without a null check. A null parent is accepted here and fails only
        /// at the first callback, with a NullReferenceException on the parent.RaiseOn call.
        /// </summary>
        public AxGarraRex_VMS_PRO_PLAYBACKEventMulticaster(AxGarraRex_VMS_PRO_PLAYBACK parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        ///TS_on_error Event multicaster
        ///</summary>
        public virtual void TS_on_error(short error_code)
        {
            // Each callback with parameters first packs them, in parameter order, into a dedicated
            // event-args object. A new object is created on every call, so two callbacks never
            // share one instance.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEvent(error_code) ;
            // No try/catch surrounds the Raise call. Any exception that leaves it propagates
            // straight back to whoever invoked this callback.
            parent.RaiseOnTS_on_error(parent, e);
        }
        
        /// <summary>
        ///TS_on_system_state_changed Event multicaster
        ///</summary>
        public virtual void TS_on_system_state_changed(short state)
        {
            // state is passed through as a short. The multicaster keeps no earlier value, so
            // working out whether anything actually changed is left to handlers.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEvent(state) ;
            parent.RaiseOnTS_on_system_state_changed(parent, e);
        }
        
        /// <summary>
        ///TS_on_event Event multicaster
        ///</summary>
        public virtual void TS_on_event(short eventid, short srcID, short state, string datetime)
        {
            // eventid, srcID, state and datetime are forwarded unchanged. datetime stays a string,
            // so any parsing of it happens in handlers.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEvent(eventid, srcID, state, datetime) ;
            parent.RaiseOnTS_on_event(parent, e);
        }
        
        /// <summary>
        ///TS_on_log_file_finished Event multicaster
        ///</summary>
        public virtual void TS_on_log_file_finished(short req_log_type)
        {
            // req_log_type is copied into e unchanged. This class does not track which log
            // requests are outstanding.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEvent(req_log_type) ;
            parent.RaiseOnTS_on_log_file_finished(parent, e);
        }
        
        /// <summary>
        ///TS_on_switch_changed Event multicaster
        ///</summary>
        public virtual void TS_on_switch_changed(short sw_id)
        {
            // Only sw_id is forwarded. This callback carries no value for the switch itself.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEvent(sw_id) ;
            parent.RaiseOnTS_on_switch_changed(parent, e);
        }
        
        /// <summary>
        ///TS_on_associated_cam Event multicaster
        ///</summary>
        public virtual void TS_on_associated_cam(string cam_list)
        {
            // cam_list arrives as one string and reaches handlers unsplit and unparsed.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEvent(cam_list) ;
            parent.RaiseOnTS_on_associated_cam(parent, e);
        }
        
        /// <summary>
        ///TS_on_recording_log_file_generated Event multicaster
        ///</summary>
        public virtual void TS_on_recording_log_file_generated()
        {
            // Callbacks without arguments still allocate a new System.EventArgs on every call
            // instead of reusing a shared instance. Handlers get a distinct object that carries no
            // data.
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_recording_log_file_generated(parent, e);
        }
        
        /// <summary>
        ///TS_on_dialback_success Event multicaster
        ///</summary>
        public virtual void TS_on_dialback_success()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_dialback_success(parent, e);
        }
        
        /// <summary>
        ///TS_on_dialback_authentication_request Event multicaster
        ///</summary>
        public virtual void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, ref string input_tx_reg_code, ref string input_username, ref string input_password, string output_tx_serial)
        {
            // The current values of the five ref arguments go into the event-args object, together
            // with output_tx_serial. output_tx_serial is passed by value, so it is input only and
            // is never copied back.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent(input_is_accept, input_security_mode, input_tx_reg_code, input_username, input_password, output_tx_serial) ;
            // Handlers answer by writing to the fields of e. Those values reach the caller only
            // through the copy-back below, which must therefore run after this call.
            parent.RaiseOnTS_on_dialback_authentication_request(parent, e);
            // Copies the five ref arguments back. For example, if a handler sets e.input_is_accept
            // to 1, the caller's input_is_accept reads 1 after this method returns. If the Raise
            // call throws, none of these assignments run and the caller's arguments keep the
            // values they had.
            input_is_accept = e.input_is_accept;
            input_security_mode = e.input_security_mode;
            input_tx_reg_code = e.input_tx_reg_code;
            input_username = e.input_username;
            input_password = e.input_password;
        }
        
        /// <summary>
        ///TS_on_footage_progress_info Event multicaster
        ///</summary>
        public virtual void TS_on_footage_progress_info(short progress_type, short progress_percentage, string downloading_file_name, short downloading_file_percentage)
        {
            // progress_percentage and downloading_file_percentage are forwarded as raw shorts.
            // Nothing here limits them to the range 0 to 100.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEvent(progress_type, progress_percentage, downloading_file_name, downloading_file_percentage) ;
            parent.RaiseOnTS_on_footage_progress_info(parent, e);
        }
        
        /// <summary>
        ///TS_on_recording_log_range Event multicaster
        ///</summary>
        public virtual void TS_on_recording_log_range(string start_date_time, string end_date_time)
        {
            // start_date_time and end_date_time stay strings and are neither ordered nor validated
            // here, so a range whose end comes before its start still reaches handlers.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEvent(start_date_time, end_date_time) ;
            parent.RaiseOnTS_on_recording_log_range(parent, e);
        }
        
        /// <summary>
        ///TS_on_transmitter_settings_received Event multicaster
        ///</summary>
        public virtual void TS_on_transmitter_settings_received()
        {
            // Raised with empty arguments; any settings data has to be fetched by handlers through
            // other means.
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_transmitter_settings_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_footage_extraction_confirm Event multicaster
        ///</summary>
        public virtual void TS_on_footage_extraction_confirm(string begin_date_time, string end_date_time, uint size, ref short accept)
        {
            // accept is both passed in and read back, which lets handlers answer this callback.
            // begin_date_time, end_date_time and size are input only.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent(begin_date_time, end_date_time, size, accept) ;
            parent.RaiseOnTS_on_footage_extraction_confirm(parent, e);
            // Must come after the Raise call. If a handler changes e.accept from 0 to 1, the
            // caller's accept becomes 1. An exception from the Raise call skips this line, and
            // accept keeps the value the caller passed.
            accept = e.accept;
        }
        
        /// <summary>
        ///TS_on_recording_info Event multicaster
        ///</summary>
        public virtual void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            // recording_media_mask arrives as a ushort and is forwarded as it is. No bits are
            // tested in this method, and cam_list is not parsed.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEvent(is_recording_enabled, is_time_lapse_enabled, time_lapse_mode, recording_mode, cam_list, recording_media_mask) ;
            parent.RaiseOnTS_on_recording_info(parent, e);
        }
        
        /// <summary>
        ///TS_on_recording_info_changed Event multicaster
        ///</summary>
        public virtual void TS_on_recording_info_changed()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_recording_info_changed(parent, e);
        }
        
        /// <summary>
        ///TS_on_mouse_left_button_down Event multicaster
        ///</summary>
        public virtual void TS_on_mouse_left_button_down(short id, short x, short y)
        {
            // x and y are shorts here, whereas nxm_on_mouse_move passes ints. id is forwarded
            // untouched alongside them.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEvent(id, x, y) ;
            parent.RaiseOnTS_on_mouse_left_button_down(parent, e);
        }
        
        /// <summary>
        ///TS_on_100_fps_recording_received Event multicaster
        ///</summary>
        public virtual void TS_on_100_fps_recording_received(short is_100_fps_recording)
        {
            // is_100_fps_recording is a short, not a bool, so handlers interpret its value
            // themselves.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent(is_100_fps_recording) ;
            parent.RaiseOnTS_on_100_fps_recording_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_armed_state_changed Event multicaster
        ///</summary>
        public virtual void TS_on_armed_state_changed(short is_armed, short is_enabled)
        {
            // is_armed and is_enabled travel together in one event-args object, so handlers see
            // both values from the same callback.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEvent(is_armed, is_enabled) ;
            parent.RaiseOnTS_on_armed_state_changed(parent, e);
        }
        
        /// <summary>
        ///TS_on_security_switch_state_changed Event multicaster
        ///</summary>
        public virtual void TS_on_security_switch_state_changed(short type, short is_enabled)
        {
            // type and is_enabled are passed straight through. Which switch a type value denotes
            // is not resolved here.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEvent(type, is_enabled) ;
            parent.RaiseOnTS_on_security_switch_state_changed(parent, e);
        }
        
        /// <summary>
        ///TS_on_hdd_info_received Event multicaster
        ///</summary>
        public virtual void TS_on_hdd_info_received(int size, short used_percentage)
        {
            // size is an int and used_percentage a short. Both go through unchanged, with no unit
            // conversion in this method.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEvent(size, used_percentage) ;
            parent.RaiseOnTS_on_hdd_info_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_pa_wav_finished Event multicaster
        ///</summary>
        public virtual void TS_on_pa_wav_finished()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_pa_wav_finished(parent, e);
        }
        
        /// <summary>
        ///TS_on_mouse_right_button_down Event multicaster
        ///</summary>
        public virtual void TS_on_mouse_right_button_down(short id, short x, short y)
        {
            // Has the same id, x, y shape as the left-button callback but its own event-args type
            // and Raise method, so the two buttons stay on separate events.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEvent(id, x, y) ;
            parent.RaiseOnTS_on_mouse_right_button_down(parent, e);
        }
        
        /// <summary>
        ///TS_on_fullscreen_stopped Event multicaster
        ///</summary>
        public virtual void TS_on_fullscreen_stopped()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_fullscreen_stopped(parent, e);
        }
        
        /// <summary>
        ///TS_on_setting_saved Event multicaster
        ///</summary>
        public virtual void TS_on_setting_saved(short is_saved)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEvent(is_saved) ;
            // The event is raised whatever value is_saved holds. Filtering on the result is left
            // to handlers.
            parent.RaiseOnTS_on_setting_saved(parent, e);
        }
        
        /// <summary>
        ///TS_on_remote_pa_status_received Event multicaster
        ///</summary>
        public virtual void TS_on_remote_pa_status_received(short status)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent(status) ;
            parent.RaiseOnTS_on_remote_pa_status_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_playback_event Event multicaster
        ///</summary>
        public virtual void TS_on_playback_event(short eventid, short srcID, short state, string datetime)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEvent(eventid, srcID, state, datetime) ;
            // Takes the same four arguments as TS_on_event, but is routed to
            // RaiseOnTS_on_playback_event and uses its own event-args type.
            parent.RaiseOnTS_on_playback_event(parent, e);
        }
        
        /// <summary>
        ///TS_event_matrix_on_initialization_finished Event multicaster
        ///</summary>
        public virtual void TS_event_matrix_on_initialization_finished()
        {
            // Each of the two initialization-finished callbacks has its own Raise method. No order
            // between them is enforced in this class.
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_event_matrix_on_initialization_finished(parent, e);
        }
        
        /// <summary>
        ///TS_event_action_on_initialization_finished Event multicaster
        ///</summary>
        public virtual void TS_event_action_on_initialization_finished()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_event_action_on_initialization_finished(parent, e);
        }
        
        /// <summary>
        ///TS_on_check_hdd_list_result Event multicaster
        ///</summary>
        public virtual void TS_on_check_hdd_list_result(string hdd_list)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent(hdd_list) ;
            // hdd_list is a single string. Nothing here splits it into entries before handlers see
            // it.
            parent.RaiseOnTS_on_check_hdd_list_result(parent, e);
        }
        
        /// <summary>
        ///TS_on_arm_schedule_initialized Event multicaster
        ///</summary>
        public virtual void TS_on_arm_schedule_initialized()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_arm_schedule_initialized(parent, e);
        }
        
        /// <summary>
        ///TS_on_3g_usb_modem_info_received Event multicaster
        ///</summary>
        public virtual void TS_on_3g_usb_modem_info_received(short is_enable, short mode, string apn_1, string apn_2, string dial_no1, string dial_no2, short profile)
        {
            // Seven values, including two APN strings and two dial numbers, are copied into e in
            // parameter order. All of them are input only.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent(is_enable, mode, apn_1, apn_2, dial_no1, dial_no2, profile) ;
            parent.RaiseOnTS_on_3g_usb_modem_info_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_account_info Event multicaster
        ///</summary>
        public virtual void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            // Three masks and an idle time are forwarded as unsigned values. No mask bits are
            // decoded here.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEvent(cam_mask, control_mask, switch_mask, remote_idle_time_in_sec) ;
            parent.RaiseOnTS_on_account_info(parent, e);
        }
        
        /// <summary>
        ///TS_on_cam_name_received Event multicaster
        ///</summary>
        public virtual void TS_on_cam_name_received(string cam_name_list)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEvent(cam_name_list) ;
            // The short and long camera-name lists use separate callbacks and event-args types.
            // Both forward one string unchanged.
            parent.RaiseOnTS_on_cam_name_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_mouse_left_double_click Event multicaster
        ///</summary>
        public virtual void TS_on_mouse_left_double_click(short id, short x, short y)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent(id, x, y) ;
            parent.RaiseOnTS_on_mouse_left_double_click(parent, e);
        }
        
        /// <summary>
        ///TS_on_com_port_run_time_data_received Event multicaster
        ///</summary>
        public virtual void TS_on_com_port_run_time_data_received(short type, short source_type, ref string start_date_time, short cam_num, ref string data)
        {
            // Of the five arguments, only start_date_time and data are ref. type, source_type and
            // cam_num are input only and are not copied back.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent(type, source_type, start_date_time, cam_num, data) ;
            parent.RaiseOnTS_on_com_port_run_time_data_received(parent, e);
            // The copy-back must follow the Raise call. If a handler assigns a new string to
            // e.data, the caller receives that string through its ref parameter, and
            // start_date_time is returned the same way.
            start_date_time = e.start_date_time;
            data = e.data;
        }
        
        /// <summary>
        ///nxm_on_mouse_move Event multicaster
        ///</summary>
        public virtual void nxm_on_mouse_move(int x, int y)
        {
            // This is the one callback whose name lacks the TS_ prefix. Its Raise method is
            // RaiseOnnxm_on_mouse_move, and its coordinates are ints rather than shorts.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEvent(x, y) ;
            parent.RaiseOnnxm_on_mouse_move(parent, e);
        }
        
        /// <summary>
        ///TS_on_osd_link_clicked Event multicaster
        ///</summary>
        public virtual void TS_on_osd_link_clicked(string type, string str)
        {
            // type and str are both strings. The method forwards them without checking type
            // against any set of values.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEvent(type, str) ;
            parent.RaiseOnTS_on_osd_link_clicked(parent, e);
        }
        
        /// <summary>
        ///TS_on_time_sync_info_received Event multicaster
        ///</summary>
        public virtual void TS_on_time_sync_info_received(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, string primary_server, string secondary_server, string country_name)
        {
            // time_zone_sign is an sbyte kept separate from time_zone_hour and time_zone_minute.
            // All three are forwarded as received and are not combined into one offset here.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent(is_enabled, time_zone_sign, time_zone_hour, time_zone_minute, time_zone_index, primary_server, secondary_server, country_name) ;
            parent.RaiseOnTS_on_time_sync_info_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_event_suspension_received_event Event multicaster
        ///</summary>
        public virtual void TS_on_event_suspension_received_event(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            // The three "array" arguments arrive as plain strings. Splitting them and matching
            // their entries to one another is left to handlers.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent(eventIDArray, sourceIDArray, expiryTimeArray) ;
            parent.RaiseOnTS_on_event_suspension_received_event(parent, e);
        }
        
        /// <summary>
        ///TS_on_footage_extraction_protection_enable_received_event Event multicaster
        ///</summary>
        public virtual void TS_on_footage_extraction_protection_enable_received_event(short enable)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent(enable) ;
            // enable is forwarded as a short, and the event is raised for every value.
            parent.RaiseOnTS_on_footage_extraction_protection_enable_received_event(parent, e);
        }
        
        /// <summary>
        ///TS_on_cam_name_long_received Event multicaster
        ///</summary>
        public virtual void TS_on_cam_name_long_received(string descriptionList)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent(descriptionList) ;
            parent.RaiseOnTS_on_cam_name_long_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_audio_source_settings_received Event multicaster
        ///</summary>
        public virtual void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent(audio_reception_channel_installed, audio_pa_channel_installed, audio_reception_channel_internal, audio_reception_channel_external) ;
            // Four uint channel values are forwarded in parameter order. None are combined or
            // checked against one another.
            parent.RaiseOnTS_on_audio_source_settings_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_search_com_port_data_file_generated Event multicaster
        ///</summary>
        public virtual void TS_on_search_com_port_data_file_generated(short result)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent(result) ;
            // result is forwarded as a short whatever its value, so success and failure go through
            // the same event.
            parent.RaiseOnTS_on_search_com_port_data_file_generated(parent, e);
        }
        
        /// <summary>
        ///TS_on_request_playback_thumbnail_event Event multicaster
        ///</summary>
        public virtual void TS_on_request_playback_thumbnail_event(uint cam_mask)
        {
            // cam_mask is a uint, so up to 32 mask bits pass through. The method does not look at
            // which bits are set.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent(cam_mask) ;
            parent.RaiseOnTS_on_request_playback_thumbnail_event(parent, e);
        }
        
        /// <summary>
        ///TS_on_playback_thumbnail_received_event Event multicaster
        ///</summary>
        public virtual void TS_on_playback_thumbnail_received_event(ushort cam_num)
        {
            // cam_num is a ushort here, while other callbacks pass camera values as shorts or
            // bytes. The type is kept exactly as the event interface declares it.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent(cam_num) ;
            parent.RaiseOnTS_on_playback_thumbnail_received_event(parent, e);
        }
        
        /// <summary>
        ///TS_on_playback_thumbnail_receive_ended_event Event multicaster
        ///</summary>
        public virtual void TS_on_playback_thumbnail_receive_ended_event()
        {
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_playback_thumbnail_receive_ended_event(parent, e);
        }
        
        /// <summary>
        ///TS_on_mouse_left_up Event multicaster
        ///</summary>
        public virtual void TS_on_mouse_left_up(short id, short x, short y)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEvent(id, x, y) ;
            // Down, double-click and up for the left button each arrive through their own
            // callback. This class does not pair a down with the up that follows it.
            parent.RaiseOnTS_on_mouse_left_up(parent, e);
        }
        
        /// <summary>
        ///TS_on_request_current_duplicated_rec_disk Event multicaster
        ///</summary>
        public virtual void TS_on_request_current_duplicated_rec_disk(short disk_num, short available_mask)
        {
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent(disk_num, available_mask) ;
            parent.RaiseOnTS_on_request_current_duplicated_rec_disk(parent, e);
        }
        
        /// <summary>
        ///TS_on_associated_fisheye_changed Event multicaster
        ///</summary>
        public virtual void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated)
        {
            // cam_id and is_associated are both ushort. is_associated is a number, not a bool, so
            // handlers compare it themselves.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent(cam_id, is_associated) ;
            parent.RaiseOnTS_on_associated_fisheye_changed(parent, e);
        }
        
        /// <summary>
        ///TS_on_intrusion_area_received Event multicaster
        ///</summary>
        public virtual void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            // All twelve x/y pairs are forwarded, whatever number_of_points says. With
            // number_of_points = 4, for example, pairs 5 through 12 still reach e unchanged, and
            // handlers decide how many pairs to read.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y) ;
            parent.RaiseOnTS_on_intrusion_area_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_missing_object_area_received Event multicaster
        ///</summary>
        public virtual void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            // Uses the same 27-value layout as the intrusion-area callback. cam_id, area_id and
            // number_of_points are bytes, so each ranges from 0 to 255.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y) ;
            parent.RaiseOnTS_on_missing_object_area_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_line_crossing_line_received Event multicaster
        ///</summary>
        public virtual void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            // Carries exactly two points, yet total_number_of_points is forwarded as well. The
            // method does not compare the two.
            AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent e = new AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent(cam_id, line_id, total_number_of_points, direction, point1_x, point1_y, point2_x, point2_y) ;
            parent.RaiseOnTS_on_line_crossing_line_received(parent, e);
        }
        
        /// <summary>
        ///TS_on_finish_camera_properties_event_received Event multicaster
        ///</summary>
        public virtual void TS_on_finish_camera_properties_event_received()
        {
            // Every callback here is virtual. A subclass override replaces the dispatch for that
            // one callback and must call the parent's Raise method itself, or through base, for
            // handlers to fire.
            System.EventArgs e = new System.EventArgs();parent.RaiseOnTS_on_finish_camera_properties_event_received(parent, e);
        }
    }
}
