/*
 * Exposes the notifications of a Windows Forms AxHost wrapper as .NET events, so forms can
 * subscribe with ordinary += and -= syntax. Each event has explicit add and remove accessors.
 * These only combine the handler with, or remove it from, a delegate field of the same class named
 * after the event with an Event suffix. Events without arguments use System.EventHandler, while
 * those that carry data use their own delegate types from the WelveFen namespace. No accessor
 * checks, filters or locks anything, so those fields are the only state involved.
 */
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
        /// Adding the same handler twice stores it twice, and it then runs twice per notification;
        /// each remove takes off only the most recently added copy.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler TS_on_recording_info
        {
            add { TS_on_recording_infoEvent += value; }
            // Removing a handler that was never added leaves the list unchanged rather than throwing.
            // Removing the last one leaves the list null, so any code that invokes it must handle null.
            remove { TS_on_recording_infoEvent -= value; }
        }
        
        /// <summary>
        /// Uses plain EventHandler, so handlers receive only sender and EventArgs and learn that
        /// the change happened, not what it contains.
        /// </summary>
        public event System.EventHandler TS_on_recording_info_changed
        {
            add { TS_on_recording_info_changedEvent += value; }
            remove { TS_on_recording_info_changedEvent -= value; }
        }
        
        /// <summary>
        /// Left and right button presses are separate events backed by separate fields, so
        /// subscribing to one never delivers the other.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler TS_on_mouse_left_button_down
        {
            add { TS_on_mouse_left_button_downEvent += value; }
            remove { TS_on_mouse_left_button_downEvent -= value; }
        }
        
        /// <summary>
        /// The handler type is specific to this event, so a delegate instance of another of these
        /// types cannot be attached here, though the same method can be when its signature matches.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_received
        {
            add { TS_on_100_fps_recording_receivedEvent += value; }
            remove { TS_on_100_fps_recording_receivedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed
        {
            add { TS_on_armed_state_changedEvent += value; }
            remove { TS_on_armed_state_changedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed
        {
            add { TS_on_security_switch_state_changedEvent += value; }
            remove { TS_on_security_switch_state_changedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler TS_on_hdd_info_received
        {
            add { TS_on_hdd_info_receivedEvent += value; }
            remove { TS_on_hdd_info_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Another notification without data, carried through EventHandler with only sender and
        /// EventArgs.
        /// </summary>
        public event System.EventHandler TS_on_pa_wav_finished
        {
            add { TS_on_pa_wav_finishedEvent += value; }
            remove { TS_on_pa_wav_finishedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler TS_on_mouse_right_button_down
        {
            add { TS_on_mouse_right_button_downEvent += value; }
            remove { TS_on_mouse_right_button_downEvent -= value; }
        }
        
        public event System.EventHandler TS_on_fullscreen_stopped
        {
            add { TS_on_fullscreen_stoppedEvent += value; }
            remove { TS_on_fullscreen_stoppedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler TS_on_setting_saved
        {
            add { TS_on_setting_savedEvent += value; }
            remove { TS_on_setting_savedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_received
        {
            add { TS_on_remote_pa_status_receivedEvent += value; }
            remove { TS_on_remote_pa_status_receivedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler TS_on_playback_event
        {
            add { TS_on_playback_eventEvent += value; }
            remove { TS_on_playback_eventEvent -= value; }
        }
        
        /// <summary>
        /// The matrix and action initialization events are distinct despite their similar names,
        /// each with its own field, so a form waiting for both must subscribe to each.
        /// </summary>
        public event System.EventHandler TS_event_matrix_on_initialization_finished
        {
            add { TS_event_matrix_on_initialization_finishedEvent += value; }
            remove { TS_event_matrix_on_initialization_finishedEvent -= value; }
        }
        
        public event System.EventHandler TS_event_action_on_initialization_finished
        {
            add { TS_event_action_on_initialization_finishedEvent += value; }
            remove { TS_event_action_on_initialization_finishedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler TS_on_check_hdd_list_result
        {
            add { TS_on_check_hdd_list_resultEvent += value; }
            remove { TS_on_check_hdd_list_resultEvent -= value; }
        }
        
        public event System.EventHandler TS_on_arm_schedule_initialized
        {
            add { TS_on_arm_schedule_initializedEvent += value; }
            remove { TS_on_arm_schedule_initializedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler TS_on_3g_usb_modem_info_received
        {
            add { TS_on_3g_usb_modem_info_receivedEvent += value; }
            remove { TS_on_3g_usb_modem_info_receivedEvent -= value; }
        }
        
        /// <summary>
        /// Like every accessor here, this one just forwards to its field; a multicast invoke runs
        /// the handlers in the order they were added.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler TS_on_account_info
        {
            add { TS_on_account_infoEvent += value; }
            remove { TS_on_account_infoEvent -= value; }
        }
        
        /// <summary>
        /// Camera name notifications get their own delegate type and field, independent of the
        /// account and modem events above.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler TS_on_cam_name_received
        {
            add { TS_on_cam_name_receivedEvent += value; }
            remove { TS_on_cam_name_receivedEvent -= value; }
        }
    }
}
