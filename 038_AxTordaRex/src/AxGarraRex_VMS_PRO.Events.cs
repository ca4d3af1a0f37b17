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
            add { j += value; }
            remove { j -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEventHandler nxm_on_right_double_click
        {
            add { k += value; }
            remove { k -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler nx_on_event
        {
            add { l += value; }
            remove { l -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler nxm_on_drag_enter
        {
            add { m += value; }
            remove { m -= value; }
        }
        
        /// <summary>
        /// This event uses the plain EventHandler signature. Handlers get only the sender and an
        /// EventArgs, with no drag data.
        /// </summary>
        public event System.EventHandler nxm_on_drag_leave
        {
            add { n += value; }
            remove { n -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEventHandler nxm_on_drag_drop
        {
            add { o += value; }
            remove { o -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler TS_on_video_mirroring
        {
            add { p += value; }
            remove { p -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler TS_on_video_exposure
        {
            add { q += value; }
            remove { q -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler TS_on_video_white_balance
        {
            add { r += value; }
            remove { r -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler TS_on_video_flicker_less_control
        {
            add { s += value; }
            remove { s -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler TS_on_video_iris_control
        {
            add { t += value; }
            remove { t -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_move
        {
            add { u += value; }
            remove { u -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changed
        {
            add { v += value; }
            remove { v -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changed
        {
            add { z += value; }
            remove { z -= value; }
        }
        
        /// <summary>
        /// Like drag leave, this uses plain EventHandler, so handlers receive no pointer position.
        /// </summary>
        public event System.EventHandler nxm_on_mouse_leave
        {
            add { aa += value; }
            remove { aa -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler TS_on_associated_cam
        {
            add { ab += value; }
            remove { ab -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler TS_on_video_sharpness
        {
            add { ac += value; }
            remove { ac -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler TS_on_camera_bcs
        {
            add { ad += value; }
            remove { ad -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler TS_on_account_info
        {
            add { ae += value; }
            remove { ae -= value; }
        }
        
        /// <summary>
        /// Plain EventHandler: the finish is signalled with no result or file detail. Unlike
        /// TS_on_log_file_finished, it has no event-specific handler type.
        /// </summary>
        public event System.EventHandler TS_on_pa_wav_finished
        {
            add { af += value; }
            remove { af -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finished
        {
            add { ag += value; }
            remove { ag -= value; }
        }
        
        public event _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler TS_on_recording_info
        {
            add { ah += value; }
            remove { ah -= value; }
        }
    }
}
