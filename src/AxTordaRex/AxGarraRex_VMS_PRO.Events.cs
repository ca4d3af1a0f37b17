/*
 * Exposes the hosted control's events as .NET events whose add and remove accessors combine a
 * handler into a delegate member of this partial class, or take it out. Many of those members are
 * also reached under a second name through a property in the HandlerLists part, so a handler
 * subscribed here shows up there as well. Adding uses Delegate.Combine and removing uses
 * Delegate.Remove, so a handler added twice runs twice and must be removed twice. Removing the
 * last handler leaves the member null.
 */
namespace AxTordaRex
{
    using System.Windows.Forms;
    using System;
    
    
    public partial class AxGarraRex_VMS_PRO : AxHost
    {
        
        /// <summary>
        /// Each event stores its handlers through custom add and remove accessors, not a field-like
        /// event. The add and remove of one event must always use the same member, or handlers that
        /// were added can never be removed.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEventHandler nxm_on_left_double_click
        {
            // Removing a handler that was never added leaves the list unchanged, and adding null
            // changes nothing either.
            add { nxm_on_left_double_clickEvent += value; }
            remove { nxm_on_left_double_clickEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEventHandler nxm_on_right_double_click
        {
            add { nxm_on_right_double_clickEvent += value; }
            remove { nxm_on_right_double_clickEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler nx_on_event
        {
            // The same Combine and Remove rules apply to every accessor below; only the member
            // each one writes differs.
            add { nx_on_eventEvent += value; }
            remove { nx_on_eventEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler nxm_on_drag_enter
        {
            add { nxm_on_drag_enterEvent += value; }
            remove { nxm_on_drag_enterEvent -= value; }
        }
        
        /// <summary>
        /// This event uses the plain EventHandler signature. Handlers get only the sender and an
        /// EventArgs, with no drag data.
        /// </summary>
        public event System.EventHandler nxm_on_drag_leave
        {
            // Writes nxm_on_drag_leaveEvent, a list typed System.EventHandler, so only delegates
            // of that exact type can be combined into it.
            add { nxm_on_drag_leaveEvent += value; }
            remove { nxm_on_drag_leaveEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEventHandler nxm_on_drag_drop
        {
            add { nxm_on_drag_dropEvent += value; }
            remove { nxm_on_drag_dropEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler TS_on_video_mirroring
        {
            // Writes ts_on_video_mirroringEvent, whose name starts with lower-case ts_ even though
            // the event is spelled TS_; C# names are case-sensitive, so the two spellings are
            // different members.
            add { ts_on_video_mirroringEvent += value; }
            remove { ts_on_video_mirroringEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler TS_on_video_exposure
        {
            // ts_on_video_exposureEvent is the same field that the EventTS_on_video_exposureEvent
            // property reads and replaces, so both names share one list.
            add { ts_on_video_exposureEvent += value; }
            remove { ts_on_video_exposureEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler TS_on_video_white_balance
        {
            // Shares its field with the EventTS_on_video_white_balanceEvent property.
            add { ts_on_video_white_balanceEvent += value; }
            remove { ts_on_video_white_balanceEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler TS_on_video_flicker_less_control
        {
            // Shares its field with the EventTS_on_video_flicker_less_controlEvent property.
            add { ts_on_video_flicker_less_controlEvent += value; }
            remove { ts_on_video_flicker_less_controlEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler TS_on_video_iris_control
        {
            // Shares its field with the EventTS_on_video_iris_controlEvent property.
            add { ts_on_video_iris_controlEvent += value; }
            remove { ts_on_video_iris_controlEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_move
        {
            // Shares nxm_on_mouse_moveEvent with the Eventnxm_on_mouse_moveEvent property, which
            // is declared next to the mouse-leave field.
            add { nxm_on_mouse_moveEvent += value; }
            remove { nxm_on_mouse_moveEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed
        {
            // Same list as the EventTS_on_security_switch_state_changedEvent property.
            add { ts_on_security_switch_state_changedEvent += value; }
            remove { ts_on_security_switch_state_changedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed
        {
            // Same list as the EventTS_on_armed_state_changedEvent property.
            add { ts_on_armed_state_changedEvent += value; }
            remove { ts_on_armed_state_changedEvent -= value; }
        }
        
        /// <summary>
        /// Like drag leave, this uses plain EventHandler, so handlers receive no pointer position.
        /// </summary>
        public event System.EventHandler nxm_on_mouse_leave
        {
            // Writes the field Eventnxm_on_mouse_leaveEvent directly, not through a property,
            // unlike the mouse-move event above.
            add { Eventnxm_on_mouse_leaveEvent += value; }
            remove { Eventnxm_on_mouse_leaveEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler TS_on_associated_cam
        {
            // Same list as the EventTS_on_associated_camEvent property.
            add { ts_on_associated_camEvent += value; }
            remove { ts_on_associated_camEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler TS_on_video_sharpness
        {
            // Same list as the EventTS_on_video_sharpnessEvent property.
            add { ts_on_video_sharpnessEvent += value; }
            remove { ts_on_video_sharpnessEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler TS_on_camera_bcs
        {
            // Same list as the EventTS_on_camera_bcsEvent property.
            add { ts_on_camera_bcsEvent += value; }
            remove { ts_on_camera_bcsEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler TS_on_account_info
        {
            // Same list as the EventTS_on_account_infoEvent property.
            add { ts_on_account_infoEvent += value; }
            remove { ts_on_account_infoEvent -= value; }
        }
        
        /// <summary>
        /// Plain EventHandler: the finish is signalled with no result or file detail. Unlike
        /// TS_on_log_file_finished, it has no event-specific handler type.
        /// </summary>
        public event System.EventHandler TS_on_pa_wav_finished
        {
            // Adds straight into the field EventTS_on_pa_wav_finishedEvent under its
            // Event-prefixed name.
            add { EventTS_on_pa_wav_finishedEvent += value; }
            remove { EventTS_on_pa_wav_finishedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finished
        {
            // Same list as the EventTS_on_log_file_finishedEvent property.
            add { ts_on_log_file_finishedEvent += value; }
            remove { ts_on_log_file_finishedEvent -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler TS_on_recording_info
        {
            // Same list as the EventTS_on_recording_infoEvent property, and separate from the
            // plain EventHandler list for TS_on_recording_info_changed.
            add { ts_on_recording_infoEvent += value; }
            remove { ts_on_recording_infoEvent -= value; }
        }
    }
}
