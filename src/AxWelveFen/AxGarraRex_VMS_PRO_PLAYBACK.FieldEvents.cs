/*
 * Declares the public events of a Windows Forms AxHost wrapper around the ActiveX control whose
 * class ID is given in the attribute, so form code can attach handlers with += and detach them
 * with -=. Each is a field-like event whose delegate stays null until a handler is added. The
 * attributes tell the designer to show the control and to treat TS_on_error as its default event.
 */
namespace AxWelveFen{
    
    [System.ComponentModel.DefaultEvent("TS_on_error")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{dfe89798-8ca7-4c87-b06f-1b1f4cb277e6}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : System.Windows.Forms.AxHost {

        /// <summary>
        /// Each of these events has its own delegate type, so every handler's signature must match
        /// that event's delegate exactly.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler TS_on_mouse_left_double_click;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_received;

        /// <summary>
        /// This event carries the nxm_ prefix instead of TS_, and subscribers must use the name
        /// exactly as written.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_move;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clicked;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler TS_on_time_sync_info_received;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_event;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler TS_on_footage_extraction_protection_enable_received_event;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler TS_on_cam_name_long_received;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler TS_on_audio_source_settings_received;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generated;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler TS_on_request_playback_thumbnail_event;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler TS_on_playback_thumbnail_received_event;

        /// <summary>
        /// Only this event uses plain System.EventHandler, so its handlers get just the sender and
        /// an EventArgs with no event-specific data.
        /// </summary>
        public event System.EventHandler TS_on_playback_thumbnail_receive_ended_event;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler TS_on_mouse_left_up;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler TS_on_request_current_duplicated_rec_disk;

        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler TS_on_associated_fisheye_changed;

        /// <summary>
        /// The default add and remove accessors of field-like events update the delegate
        /// atomically, so subscribing from several threads keeps all handlers.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler TS_on_intrusion_area_received;
    }
}
