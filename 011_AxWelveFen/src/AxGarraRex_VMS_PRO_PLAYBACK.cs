namespace AxWelveFen
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using WelveFen;
    
    
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : AxHost
    {
        /// <summary>
        /// Every event below uses explicit add and remove accessors that only combine or detach the
        /// handler on its own field, so subscribing raises nothing itself. Delegate += appends, so
        /// the same handler added twice runs twice and needs two removes to detach fully.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler TS_on_recording_info
        {
            add { p += value; }
            // Removing a handler that was never added leaves p unchanged rather than throwing.
            // Removing the last one leaves p null, so any code that invokes it must handle null.
            remove { p -= value; }
        }
        
        /// <summary>
        /// The System.EventHandler events carry only sender and EventArgs. Data about the change
        /// has to be read from the control afterwards, unlike the typed events, whose handlers
        /// receive it.
        /// </summary>
        public event System.EventHandler TS_on_recording_info_changed
        {
            add { q += value; }
            remove { q -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler TS_on_mouse_left_button_down
        {
            add { r += value; }
            remove { r -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received
        {
            add { s += value; }
            remove { s -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed
        {
            add { t += value; }
            remove { t -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed
        {
            add { u += value; }
            remove { u -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler TS_on_hdd_info_received
        {
            add { v += value; }
            remove { v -= value; }
        }
        
        /// <summary>
        /// Like every accessor pair here, add and remove must name the same field, or unsubscribing
        /// would silently fail to detach the handler.
        /// </summary>
        public event System.EventHandler TS_on_pa_wav_finished
        {
            add { z += value; }
            remove { z -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler TS_on_mouse_right_button_down
        {
            add { aa += value; }
            remove { aa -= value; }
        }
        
        public event System.EventHandler TS_on_fullscreen_stopped
        {
            add { ab += value; }
            remove { ab -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler TS_on_setting_saved
        {
            add { ac += value; }
            remove { ac -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received
        {
            add { ad += value; }
            remove { ad -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler TS_on_playback_event
        {
            add { ae += value; }
            remove { ae -= value; }
        }
        
        public event System.EventHandler TS_event_matrix_on_initialization_finished
        {
            add { af += value; }
            remove { af -= value; }
        }
        
        public event System.EventHandler TS_event_action_on_initialization_finished
        {
            add { ag += value; }
            remove { ag -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler TS_on_check_hdd_list_result
        {
            add { ah += value; }
            remove { ah -= value; }
        }
        
        public event System.EventHandler TS_on_arm_schedule_initialized
        {
            add { ai += value; }
            remove { ai -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler TS_on_3g_usb_modem_info_received
        {
            add { aj += value; }
            remove { aj -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler TS_on_account_info
        {
            add { ak += value; }
            remove { ak -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler TS_on_cam_name_received
        {
            add { al += value; }
            remove { al -= value; }
        }
    }
}
