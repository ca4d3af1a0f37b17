/*
 * Forwards callbacks that arrive through the _DGarraRex_SURE_REC_VIEWER_SDKEvents interface to
 * .NET code: each callback method looks up its own public delegate field and, when that field is
 * non-null, invokes it with the arguments unchanged. When the field is null the call returns with
 * no effect, so a notification that arrives before a handler is assigned is lost rather than
 * queued. The delegate fields are the only shared state. The internal constructor starts them all
 * at null, and outside code fills them in. m_dwCookie is stored alongside them, but nothing in
 * this class reads it.
 */
namespace CybeNix {
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGarraRex_SURE_REC_VIEWER_SDKEvents_SinkHelper : _DGarraRex_SURE_REC_VIEWER_SDKEvents {
        
        /// <summary>
        /// Each m_...Delegate field holds the subscriber for the callback method of the same name,
        /// and null means nobody is listening. Because these are public fields of delegate type, +=
        /// combines handlers into one multicast delegate, while = replaces whatever was there.
        /// Removing the last handler with -= leaves null again, which the forwarding method treats
        /// as having no subscriber.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEventHandler m_TS_on_com_port_run_time_data_receivedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEventHandler m_TS_on_search_com_port_data_file_generatedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEventHandler m_TS_on_osd_link_clickedDelegate;
        
        /// <summary>
        /// The handler stored here receives six of its seven arguments by reference, so whatever it
        /// assigns to them flows back to the code that raised the callback.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEventHandler m_TS_on_dialback_authentication_requestDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEventHandler m_TS_on_req_resolution_changedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEventHandler m_TS_on_event_suspension_received_eventDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEventHandler m_TS_on_setting_savedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEventHandler m_TS_on_hdd_state_changedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEventHandler m_TS_on_video_day_night_modeDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEventHandler m_TS_on_video_sense_up_featureDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEventHandler m_TS_on_video_auto_iris_sensitivityDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_receivedEventHandler m_TS_on_external_cam_properties_receivedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEventHandler m_TS_on_pa_setting_receivedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEventHandler m_TS_on_set_pa_setting_ackDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEventHandler m_TS_on_remote_pa_status_receivedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEventHandler m_TS_on_audio_source_settings_receivedDelegate;
        
        /// <summary>
        /// Fields with different name prefixes, such as TS_, nx_ and nxm_, are handled identically.
        /// The prefix changes only the name, not the null-check-and-forward rule.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEventHandler m_nx_on_system_state_changedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEventHandler m_nx_on_errorDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEventHandler m_nx_on_switch_changedDelegate;
        
        /// <summary>
        /// The button-style handlers from here on receive two short values passed straight through.
        /// No scaling, clamping or validation happens in between, so the handler sees exactly what
        /// the caller sent.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEventHandler m_nxm_on_left_downDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEventHandler m_nxm_on_right_downDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEventHandler m_nxm_on_left_upDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEventHandler m_nxm_on_right_upDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEventHandler m_nxm_on_left_double_clickDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEventHandler m_nxm_on_right_double_clickDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEventHandler m_nx_on_eventDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEventHandler m_nxm_on_drag_enterDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_leaveEventHandler m_nxm_on_drag_leaveDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEventHandler m_nxm_on_drag_dropDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEventHandler m_TS_on_video_mirroringDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEventHandler m_TS_on_video_exposureDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEventHandler m_TS_on_video_white_balanceDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEventHandler m_TS_on_video_flicker_less_controlDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEventHandler m_TS_on_video_iris_controlDelegate;
        
        /// <summary>
        /// Unlike the button callbacks, which pass shorts, this handler receives the two int
        /// arguments of nxm_on_mouse_move.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEventHandler m_nxm_on_mouse_moveDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEventHandler m_TS_on_security_switch_state_changedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEventHandler m_TS_on_armed_state_changedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_leaveEventHandler m_nxm_on_mouse_leaveDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEventHandler m_TS_on_associated_camDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEventHandler m_TS_on_video_sharpnessDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEventHandler m_TS_on_camera_bcsDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEventHandler m_TS_on_account_infoDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_wav_finishedEventHandler m_TS_on_pa_wav_finishedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEventHandler m_TS_on_log_file_finishedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEventHandler m_TS_on_recording_infoDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_info_changedEventHandler m_TS_on_recording_info_changedDelegate;
        
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEventHandler m_TS_on_100_fps_recording_receivedDelegate;
        
        /// <summary>
        /// The field and its method share the spelling "recevied", so code that subscribes must use
        /// the name exactly as written here.
        /// </summary>
        public _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEventHandler m_TS_on_com_port_setting_receviedDelegate;
        
        /// <summary>
        /// Set to zero by the constructor and never read or changed inside this class, so its value
        /// is entirely owned by whatever code assigns it later.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Parameters c and e are passed by reference into the handler. If c arrives as "X" and the
        /// handler assigns "Y", the caller sees "Y" after this method returns. With no handler,
        /// both strings go back unchanged.
        /// </summary>
        public void TS_on_com_port_run_time_data_received(short a, short b, ref string c, short d, ref string e) {
            // Invoking a null delegate would throw NullReferenceException. This check turns "no
            // subscriber" into a silent no-op instead.
            if ((this.m_TS_on_com_port_run_time_data_receivedDelegate != null)) {
                // Any exception thrown by the handler is not caught here, so it propagates out of
                // this method to whatever invoked the callback.
                this.m_TS_on_com_port_run_time_data_receivedDelegate(a, b, ref c, d, ref e);
                // Nothing follows the handler call, so returning here and falling out of the if
                // both end the method the same way.
                return;
            }
        }
        
        /// <summary>
        /// The single short argument goes to the handler as is. A negative value such as -1 reaches
        /// the handler as -1, because nothing here interprets it.
        /// </summary>
        public void TS_on_search_com_port_data_file_generated(short a) {
            if ((this.m_TS_on_search_com_port_data_file_generatedDelegate != null)) {
                this.m_TS_on_search_com_port_data_file_generatedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Both strings are passed by value, so a handler that reassigns them changes only its own
        /// copies.
        /// </summary>
        public void TS_on_osd_link_clicked(string a, string b) {
            if ((this.m_TS_on_osd_link_clickedDelegate != null)) {
                this.m_TS_on_osd_link_clickedDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Parameters a through f are by reference, while g is by value. With a multicast delegate,
        /// each handler in the invocation list sees the values left by the one before it. For
        /// example, if the first handler sets a to 1 and the second sets it to 2, the caller gets
        /// 2. If no handler is assigned, all six values return untouched.
        /// </summary>
        public void TS_on_dialback_authentication_request(ref short a, ref short b, ref string c, ref string d, ref string e, ref short f, string g) {
            if ((this.m_TS_on_dialback_authentication_requestDelegate != null)) {
                this.m_TS_on_dialback_authentication_requestDelegate(ref a, ref b, ref c, ref d, ref e, ref f, g);
                return;
            }
        }
        
        public void TS_on_available_mx_digital_zoom_ratio_received(string a) {
            if ((this.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate != null)) {
                this.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The two shorts are forwarded in their original order. Swapping a and b in the delegate
        /// call would still compile, because both have the same type.
        /// </summary>
        public void TS_on_req_resolution_changed(short a, short b) {
            if ((this.m_TS_on_req_resolution_changedDelegate != null)) {
                this.m_TS_on_req_resolution_changedDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Three strings are forwarded by value. A null string is passed to the handler as null,
        /// with no substitution.
        /// </summary>
        public void TS_on_event_suspension_received_event(string a, string b, string c) {
            if ((this.m_TS_on_event_suspension_received_eventDelegate != null)) {
                this.m_TS_on_event_suspension_received_eventDelegate(a, b, c);
                return;
            }
        }
        
        public void TS_on_setting_saved(short a) {
            if ((this.m_TS_on_setting_savedDelegate != null)) {
                this.m_TS_on_setting_savedDelegate(a);
                return;
            }
        }
        
        public void TS_on_hdd_state_changed(short a) {
            if ((this.m_TS_on_hdd_state_changedDelegate != null)) {
                this.m_TS_on_hdd_state_changedDelegate(a);
                return;
            }
        }
        
        public void TS_on_video_day_night_mode(short a) {
            if ((this.m_TS_on_video_day_night_modeDelegate != null)) {
                this.m_TS_on_video_day_night_modeDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The first argument is signed, and the other three are ushort in the range 0 to 65535. A
        /// value such as 40000 reaches the handler intact, with no sign change, because no
        /// conversion happens here.
        /// </summary>
        public void TS_on_video_sense_up_feature(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_sense_up_featureDelegate != null)) {
                this.m_TS_on_video_sense_up_featureDelegate(a, b, c, d);
                return;
            }
        }
        
        public void TS_on_video_auto_iris_sensitivity(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_auto_iris_sensitivityDelegate != null)) {
                this.m_TS_on_video_auto_iris_sensitivityDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        /// This notification carries no data, so the delegate is invoked with no arguments. The
        /// handler learns only that the callback occurred.
        /// </summary>
        public void TS_on_external_cam_properties_received() {
            if ((this.m_TS_on_external_cam_properties_receivedDelegate != null)) {
                this.m_TS_on_external_cam_properties_receivedDelegate();
                return;
            }
        }
        
        public void TS_on_pa_setting_received(short a, short b) {
            if ((this.m_TS_on_pa_setting_receivedDelegate != null)) {
                this.m_TS_on_pa_setting_receivedDelegate(a, b);
                return;
            }
        }
        
        public void TS_on_set_pa_setting_ack(short a) {
            if ((this.m_TS_on_set_pa_setting_ackDelegate != null)) {
                this.m_TS_on_set_pa_setting_ackDelegate(a);
                return;
            }
        }
        
        public void TS_on_remote_pa_status_received(short a) {
            if ((this.m_TS_on_remote_pa_status_receivedDelegate != null)) {
                this.m_TS_on_remote_pa_status_receivedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Both arguments are ushort and are forwarded in order. Neither is checked against any
        /// range before the handler sees it.
        /// </summary>
        public void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort a, ushort b) {
            if ((this.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate != null)) {
                this.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Four ushort values are passed positionally. As with the other same-typed lists, their
        /// order in the delegate signature must match the order here, or values silently land in
        /// the wrong parameters.
        /// </summary>
        public void TS_on_audio_source_settings_received(ushort a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_audio_source_settings_receivedDelegate != null)) {
                this.m_TS_on_audio_source_settings_receivedDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        /// Single-value callbacks like this one differ from one another only in which field they
        /// read, so adding a new one means copying this pattern with its own field.
        /// </summary>
        public void nx_on_system_state_changed(short a) {
            if ((this.m_nx_on_system_state_changedDelegate != null)) {
                this.m_nx_on_system_state_changedDelegate(a);
                return;
            }
        }
        
        public void nx_on_error(short a) {
            if ((this.m_nx_on_errorDelegate != null)) {
                this.m_nx_on_errorDelegate(a);
                return;
            }
        }
        
        public void nx_on_switch_changed(short a) {
            if ((this.m_nx_on_switch_changedDelegate != null)) {
                this.m_nx_on_switch_changedDelegate(a);
                return;
            }
        }
        
        public void nxm_on_left_down(short a, short b) {
            if ((this.m_nxm_on_left_downDelegate != null)) {
                this.m_nxm_on_left_downDelegate(a, b);
                return;
            }
        }
        
        public void nxm_on_right_down(short a, short b) {
            if ((this.m_nxm_on_right_downDelegate != null)) {
                this.m_nxm_on_right_downDelegate(a, b);
                return;
            }
        }
        
        public void nxm_on_left_up(short a, short b) {
            if ((this.m_nxm_on_left_upDelegate != null)) {
                this.m_nxm_on_left_upDelegate(a, b);
                return;
            }
        }
        
        public void nxm_on_right_up(short a, short b) {
            if ((this.m_nxm_on_right_upDelegate != null)) {
                this.m_nxm_on_right_upDelegate(a, b);
                return;
            }
        }
        
        public void nxm_on_left_double_click(short a, short b) {
            if ((this.m_nxm_on_left_double_clickDelegate != null)) {
                this.m_nxm_on_left_double_clickDelegate(a, b);
                return;
            }
        }
        
        public void nxm_on_right_double_click(short a, short b) {
            if ((this.m_nxm_on_right_double_clickDelegate != null)) {
                this.m_nxm_on_right_double_clickDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Three shorts and a string are forwarded together in one invocation, so the handler
        /// receives them as a single consistent set rather than as separate calls.
        /// </summary>
        public void nx_on_event(short a, short b, short c, string d) {
            if ((this.m_nx_on_eventDelegate != null)) {
                this.m_nx_on_eventDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        /// Carries a string and two ints. The drop callback below has the same shape, so handlers
        /// for both can share the same parameter handling.
        /// </summary>
        public void nxm_on_drag_enter(string a, int b, int c) {
            if ((this.m_nxm_on_drag_enterDelegate != null)) {
                this.m_nxm_on_drag_enterDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// Drag leave carries no arguments, so a handler cannot tell from this call alone which
        /// earlier drag-enter it ends.
        /// </summary>
        public void nxm_on_drag_leave() {
            if ((this.m_nxm_on_drag_leaveDelegate != null)) {
                this.m_nxm_on_drag_leaveDelegate();
                return;
            }
        }
        
        public void nxm_on_drag_drop(string a, int b, int c) {
            if ((this.m_nxm_on_drag_dropDelegate != null)) {
                this.m_nxm_on_drag_dropDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// Unlike the neighbouring video callbacks, which pass one short and three ushorts, all
        /// four arguments here are short. A handler written for the other shape will not fit this
        /// delegate.
        /// </summary>
        public void TS_on_video_mirroring(short a, short b, short c, short d) {
            if ((this.m_TS_on_video_mirroringDelegate != null)) {
                this.m_TS_on_video_mirroringDelegate(a, b, c, d);
                return;
            }
        }
        
        public void TS_on_video_exposure(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_exposureDelegate != null)) {
                this.m_TS_on_video_exposureDelegate(a, b, c, d);
                return;
            }
        }
        
        public void TS_on_video_white_balance(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_white_balanceDelegate != null)) {
                this.m_TS_on_video_white_balanceDelegate(a, b, c, d);
                return;
            }
        }
        
        public void TS_on_video_flicker_less_control(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_flicker_less_controlDelegate != null)) {
                this.m_TS_on_video_flicker_less_controlDelegate(a, b, c, d);
                return;
            }
        }
        
        public void TS_on_video_iris_control(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_iris_controlDelegate != null)) {
                this.m_TS_on_video_iris_controlDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        /// The arguments are int rather than short here, so the full int range passes through
        /// without narrowing.
        /// </summary>
        public void nxm_on_mouse_move(int a, int b) {
            if ((this.m_nxm_on_mouse_moveDelegate != null)) {
                this.m_nxm_on_mouse_moveDelegate(a, b);
                return;
            }
        }
        
        public void TS_on_security_switch_state_changed(short a, short b) {
            if ((this.m_TS_on_security_switch_state_changedDelegate != null)) {
                this.m_TS_on_security_switch_state_changedDelegate(a, b);
                return;
            }
        }
        
        public void TS_on_armed_state_changed(short a, short b) {
            if ((this.m_TS_on_armed_state_changedDelegate != null)) {
                this.m_TS_on_armed_state_changedDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// A parameterless notification, forwarded only when a handler is assigned.
        /// </summary>
        public void nxm_on_mouse_leave() {
            if ((this.m_nxm_on_mouse_leaveDelegate != null)) {
                this.m_nxm_on_mouse_leaveDelegate();
                return;
            }
        }
        
        public void TS_on_associated_cam(string a) {
            if ((this.m_TS_on_associated_camDelegate != null)) {
                this.m_TS_on_associated_camDelegate(a);
                return;
            }
        }
        
        public void TS_on_video_sharpness(short a, ushort b, ushort c, ushort d) {
            if ((this.m_TS_on_video_sharpnessDelegate != null)) {
                this.m_TS_on_video_sharpnessDelegate(a, b, c, d);
                return;
            }
        }
        
        /// <summary>
        /// Twelve arguments form three repeated groups of one string followed by three ushorts.
        /// Because nine of them share the ushort type, a misordered delegate signature would still
        /// compile, so positions a through l must stay aligned with the handler's expectations.
        /// </summary>
        public void TS_on_camera_bcs(string a, ushort b, ushort c, ushort d, string e, ushort f, ushort g, ushort h, string i, ushort j, ushort k, ushort l) {
            if ((this.m_TS_on_camera_bcsDelegate != null)) {
                this.m_TS_on_camera_bcsDelegate(a, b, c, d, e, f, g, h, i, j, k, l);
                return;
            }
        }
        
        /// <summary>
        /// Two ushort values are followed by a signed short, and the signedness of each is kept as
        /// is on the way to the handler.
        /// </summary>
        public void TS_on_account_info(ushort a, ushort b, short c) {
            if ((this.m_TS_on_account_infoDelegate != null)) {
                this.m_TS_on_account_infoDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// Invoked with no arguments. As with the other handlers, an exception from this one is not
        /// handled here.
        /// </summary>
        public void TS_on_pa_wav_finished() {
            if ((this.m_TS_on_pa_wav_finishedDelegate != null)) {
                this.m_TS_on_pa_wav_finishedDelegate();
                return;
            }
        }

        /// <summary>
        /// One short is forwarded unchanged, and nothing is logged or recorded by this method
        /// itself.
        /// </summary>
        public void TS_on_log_file_finished(short a) {
            if ((this.m_TS_on_log_file_finishedDelegate != null)) {
                this.m_TS_on_log_file_finishedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Four shorts and a trailing string are forwarded in a single call.
        /// </summary>
        public void TS_on_recording_info(short a, short b, short c, short d, string e) {
            if ((this.m_TS_on_recording_infoDelegate != null)) {
                this.m_TS_on_recording_infoDelegate(a, b, c, d, e);
                return;
            }
        }
        
        /// <summary>
        /// A change notification with no payload, forwarded only when a subscriber exists.
        /// </summary>
        public void TS_on_recording_info_changed() {
            if ((this.m_TS_on_recording_info_changedDelegate != null)) {
                this.m_TS_on_recording_info_changedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The short is passed straight through. This method keeps no record of earlier values, so
        /// any comparison with a previous value is left to the handler.
        /// </summary>
        public void TS_on_100_fps_recording_received(short a) {
            if ((this.m_TS_on_100_fps_recording_receivedDelegate != null)) {
                this.m_TS_on_100_fps_recording_receivedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// The last forwarding method. It follows the same null-check-then-invoke rule as the rest.
        /// </summary>
        public void TS_on_com_port_setting_recevied(short a, short b) {
            if ((this.m_TS_on_com_port_setting_receviedDelegate != null)) {
                this.m_TS_on_com_port_setting_receviedDelegate(a, b);
                return;
            }
        }
        /// <summary>
        /// Being internal, the constructor can be called only from code in this assembly. It
        /// explicitly resets the cookie and each delegate field to the values the runtime would
        /// already give them, so a new instance forwards nothing until handlers are assigned.
        /// </summary>
        internal _DGarraRex_SURE_REC_VIEWER_SDKEvents_SinkHelper() {
            // Starts at zero, so a zero value means nothing has stored a cookie in this instance
            // yet.
            this.m_dwCookie = 0;
            // Clearing each delegate field here keeps the initial state visible in one place. The
            // order of these assignments does not matter, because no callback can run on this
            // instance before the constructor finishes.
            this.m_TS_on_com_port_run_time_data_receivedDelegate = null;
            this.m_TS_on_search_com_port_data_file_generatedDelegate = null;
            this.m_TS_on_osd_link_clickedDelegate = null;
            this.m_TS_on_dialback_authentication_requestDelegate = null;
            this.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate = null;
            this.m_TS_on_req_resolution_changedDelegate = null;
            this.m_TS_on_event_suspension_received_eventDelegate = null;
            this.m_TS_on_setting_savedDelegate = null;
            this.m_TS_on_hdd_state_changedDelegate = null;
            this.m_TS_on_video_day_night_modeDelegate = null;
            this.m_TS_on_video_sense_up_featureDelegate = null;
            this.m_TS_on_video_auto_iris_sensitivityDelegate = null;
            this.m_TS_on_external_cam_properties_receivedDelegate = null;
            this.m_TS_on_pa_setting_receivedDelegate = null;
            this.m_TS_on_set_pa_setting_ackDelegate = null;
            this.m_TS_on_remote_pa_status_receivedDelegate = null;
            this.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate = null;
            this.m_TS_on_audio_source_settings_receivedDelegate = null;
            this.m_nx_on_system_state_changedDelegate = null;
            this.m_nx_on_errorDelegate = null;
            this.m_nx_on_switch_changedDelegate = null;
            this.m_nxm_on_left_downDelegate = null;
            this.m_nxm_on_right_downDelegate = null;
            this.m_nxm_on_left_upDelegate = null;
            this.m_nxm_on_right_upDelegate = null;
            this.m_nxm_on_left_double_clickDelegate = null;
            this.m_nxm_on_right_double_clickDelegate = null;
            this.m_nx_on_eventDelegate = null;
            this.m_nxm_on_drag_enterDelegate = null;
            this.m_nxm_on_drag_leaveDelegate = null;
            this.m_nxm_on_drag_dropDelegate = null;
            this.m_TS_on_video_mirroringDelegate = null;
            this.m_TS_on_video_exposureDelegate = null;
            this.m_TS_on_video_white_balanceDelegate = null;
            this.m_TS_on_video_flicker_less_controlDelegate = null;
            this.m_TS_on_video_iris_controlDelegate = null;
            this.m_nxm_on_mouse_moveDelegate = null;
            this.m_TS_on_security_switch_state_changedDelegate = null;
            this.m_TS_on_armed_state_changedDelegate = null;
            this.m_nxm_on_mouse_leaveDelegate = null;
            this.m_TS_on_associated_camDelegate = null;
            this.m_TS_on_video_sharpnessDelegate = null;
            this.m_TS_on_camera_bcsDelegate = null;
            this.m_TS_on_account_infoDelegate = null;
            this.m_TS_on_pa_wav_finishedDelegate = null;
            this.m_TS_on_log_file_finishedDelegate = null;
            this.m_TS_on_recording_infoDelegate = null;
            this.m_TS_on_recording_info_changedDelegate = null;
            this.m_TS_on_100_fps_recording_receivedDelegate = null;
            // A new callback added to this class needs three matching pieces: a field, a
            // forwarding method with the same null check, and a null assignment here.
            this.m_TS_on_com_port_setting_receviedDelegate = null;
        }
    }
}
