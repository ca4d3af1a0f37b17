#pragma warning disable 1591

namespace AxObneTro {
    
    
    /// <summary>
    /// AxHost Control Class for ActiveX Control GarraRex_VMS_PLAYBACK
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{13849697-ca12-4d78-8f9d-9bf65f61127d}")]
    [System.ComponentModel.DefaultEvent("TS_on_error")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public partial class AxGarraRex_VMS_PLAYBACK : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Raised when the control's TS_on_recording_info_changed method is called.
        /// </summary>
        public event System.EventHandler TS_on_recording_info_changed {
            // Handlers go through custom accessors rather than a field-like event. Delegate
            // combination keeps every addition, so attaching the same handler twice means it runs
            // twice per notification.
            add { TS_on_recording_info_changedEvent += value; }
            // Removal takes off only the last matching occurrence. Removing a handler that was
            // never attached leaves the list as it was and does not throw.
            remove { TS_on_recording_info_changedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_mouse_left_button_down method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler TS_on_mouse_left_button_down {
            // Mouse notifications use a control-specific handler type rather than EventHandler.
            // Subscribers must match that delegate signature, so the compiler rejects a plain
            // EventHandler here.
            add { TS_on_mouse_left_button_downEvent += value; }
            remove { TS_on_mouse_left_button_downEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_100_fps_recording_received method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received {
            add { TS_on_100_fps_recording_receivedEvent += value; }
            remove { TS_on_100_fps_recording_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_armed_state_changed method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed {
            // Arming and security-switch changes are separate events, each stored apart, so
            // listening to one does not deliver the other.
            add { TS_on_armed_state_changedEvent += value; }
            remove { TS_on_armed_state_changedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_security_switch_state_changed method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed {
            add { TS_on_security_switch_state_changedEvent += value; }
            remove { TS_on_security_switch_state_changedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_hdd_info_received method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler TS_on_hdd_info_received {
            add { TS_on_hdd_info_receivedEvent += value; }
            remove { TS_on_hdd_info_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_pa_wav_finished method is called.
        /// </summary>
        public event System.EventHandler TS_on_pa_wav_finished {
            // Parameterless notifications use System.EventHandler. The control reports no data of
            // its own through these events.
            add { TS_on_pa_wav_finishedEvent += value; }
            remove { TS_on_pa_wav_finishedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_mouse_right_button_down method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler TS_on_mouse_right_button_down {
            add { TS_on_mouse_right_button_downEvent += value; }
            remove { TS_on_mouse_right_button_downEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_fullscreen_stopped method is called.
        /// </summary>
        public event System.EventHandler TS_on_fullscreen_stopped {
            add { TS_on_fullscreen_stoppedEvent += value; }
            remove { TS_on_fullscreen_stoppedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_setting_saved method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler TS_on_setting_saved {
            add { TS_on_setting_savedEvent += value; }
            remove { TS_on_setting_savedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_remote_pa_status_received method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received {
            add { TS_on_remote_pa_status_receivedEvent += value; }
            remove { TS_on_remote_pa_status_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_playback_event method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler TS_on_playback_event {
            // Each event keeps its own handler list. Detaching from one event never affects
            // another, even when the signatures match.
            add { TS_on_playback_eventEvent += value; }
            remove { TS_on_playback_eventEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_event_matrix_on_initialization_finished method is called.
        /// </summary>
        public event System.EventHandler TS_event_matrix_on_initialization_finished {
            // Matrix and action initialization are separate events. A subscriber that needs both
            // must attach to each one.
            add { TS_event_matrix_on_initialization_finishedEvent += value; }
            remove { TS_event_matrix_on_initialization_finishedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_event_action_on_initialization_finished method is called.
        /// </summary>
        public event System.EventHandler TS_event_action_on_initialization_finished {
            add { TS_event_action_on_initialization_finishedEvent += value; }
            remove { TS_event_action_on_initialization_finishedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_check_hdd_list_result method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler TS_on_check_hdd_list_result {
            add { TS_on_check_hdd_list_resultEvent += value; }
            remove { TS_on_check_hdd_list_resultEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_arm_schedule_initialized method is called.
        /// </summary>
        public event System.EventHandler TS_on_arm_schedule_initialized {
            add { TS_on_arm_schedule_initializedEvent += value; }
            remove { TS_on_arm_schedule_initializedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_3g_usb_modem_info_received method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler TS_on_3g_usb_modem_info_received {
            add { TS_on_3g_usb_modem_info_receivedEvent += value; }
            remove { TS_on_3g_usb_modem_info_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_account_info method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler TS_on_account_info {
            add { TS_on_account_infoEvent += value; }
            remove { TS_on_account_infoEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_cam_name_received method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler TS_on_cam_name_received {
            add { TS_on_cam_name_receivedEvent += value; }
            remove { TS_on_cam_name_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_mouse_left_double_click method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler TS_on_mouse_left_double_click {
            add { TS_on_mouse_left_double_clickEvent += value; }
            remove { TS_on_mouse_left_double_clickEvent -= value; }
        }
        
        /// <summary>
        /// Raised when the control's TS_on_com_port_run_time_data_received method is called.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_received {
            // Serial-port data arrives through its own handler type. Handlers are called in the
            // order they were attached, as with any combined delegate.
            add { TS_on_com_port_run_time_data_receivedEvent += value; }
            remove { TS_on_com_port_run_time_data_receivedEvent -= value; }
        }
    }
}

#pragma warning restore 1591
