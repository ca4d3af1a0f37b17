/*
 * Receives callbacks from a COM event source through the _DGarraRex_SURE_REC_VIEWER_SDKEvents
 * interface and turns each one into a .NET event raised on the owning
 * AxGarraRex_SURE_REC_VIEWER_SDK control. Each callback method packs its arguments into a matching
 * event-argument object, or a new EventArgs when it has none. It then hands that object to the
 * parent's RaiseOn method for the callback, with the parent itself as sender. The parent reference
 * set in the constructor is the only state, and every callback uses it. For the callbacks with ref
 * parameters, values are read back from the event object after the raise, so changes a handler
 * makes to the event object flow back to the caller.
 */
namespace AxCybeNix
{
    using System;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// ClassInterfaceType.None means COM gets no class interface for this type; COM callers reach
    /// it only through the event interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRex_SURE_REC_VIEWER_SDKEventMulticaster : CybeNix._DGarraRex_SURE_REC_VIEWER_SDKEvents
    {
        /// <summary>
        /// Set once in the constructor and never reassigned. Every callback dereferences it without
        /// a null check, so a null parent makes every callback throw NullReferenceException.
        /// </summary>
        private AxGarraRex_SURE_REC_VIEWER_SDK parent;
        
        /// <summary>
        /// Only stores the control passed in. Constructing the multicaster does not itself connect
        /// it to any event source, so callbacks arrive only once something else hands this object
        /// to the COM side.
        /// </summary>
        public AxGarraRex_SURE_REC_VIEWER_SDKEventMulticaster(AxGarraRex_SURE_REC_VIEWER_SDK parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// start_date_time and data are ref parameters. Their incoming values go into the event
        /// object, the parent raises the event, and then whatever the event object holds is written
        /// back to the caller's variables. type, source_type and cam_num travel one way only and
        /// are never copied back.
        /// </summary>
        public virtual void TS_on_com_port_run_time_data_received(short type, short source_type, ref string start_date_time, short cam_num, ref string data)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEvent(type, source_type, start_date_time, cam_num, data);
            parent.RaiseOnTS_on_com_port_run_time_data_received(parent, e);
            // The write-back has to follow the raise call; done earlier, any value a handler
            // placed in the event object would never reach the caller.
            start_date_time = e.start_date_time;
            data = e.data;
        }
        
        /// <summary>
        /// Single-value callbacks like this one wrap the argument unchanged; result is forwarded as
        /// given, with no range check or conversion.
        /// </summary>
        public virtual void TS_on_search_com_port_data_file_generated(short result)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_search_com_port_data_file_generatedEvent(result);
            parent.RaiseOnTS_on_search_com_port_data_file_generated(parent, e);
        }
        
        /// <summary>
        /// Both strings go into the event object exactly as received; nothing here checks them for
        /// null or empty.
        /// </summary>
        public virtual void TS_on_osd_link_clicked(string type, string str)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEvent(type, str);
            parent.RaiseOnTS_on_osd_link_clicked(parent, e);
        }
        
        /// <summary>
        /// Six of the seven parameters are ref and are written back after the raise, in declaration
        /// order. output_tx_serial is by value, so nothing a handler does to it reaches the caller.
        /// Example: the caller passes input_is_accept 0; if the event object holds 1 once the raise
        /// returns, the caller sees 1.
        /// </summary>
        public virtual void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, ref string input_tx_reg_code, ref string input_username, ref string input_password, ref short input_connection_type, string output_tx_serial)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEvent(input_is_accept, input_security_mode, input_tx_reg_code, input_username, input_password, input_connection_type, output_tx_serial);
            parent.RaiseOnTS_on_dialback_authentication_request(parent, e);
            // Each field is copied back even if no handler touched it, so the caller always ends
            // with the event object's current values.
            input_is_accept = e.input_is_accept;
            input_security_mode = e.input_security_mode;
            input_tx_reg_code = e.input_tx_reg_code;
            input_username = e.input_username;
            input_password = e.input_password;
            input_connection_type = e.input_connection_type;
        }
        
        /// <summary>
        /// zoom_ratio stays a string; it is not parsed into a number here.
        /// </summary>
        public virtual void TS_on_available_mx_digital_zoom_ratio_received(string zoom_ratio)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent(zoom_ratio);
            parent.RaiseOnTS_on_available_mx_digital_zoom_ratio_received(parent, e);
        }
        
        /// <summary>
        /// The previous and new index travel in one event object, so a handler can compare them
        /// without keeping its own copy of the last value.
        /// </summary>
        public virtual void TS_on_req_resolution_changed(short last_res_idx, short res_idx)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEvent(last_res_idx, res_idx);
            parent.RaiseOnTS_on_req_resolution_changed(parent, e);
        }
        
        /// <summary>
        /// The three array strings are forwarded as single strings; no splitting or matching of
        /// their entries by position happens here.
        /// </summary>
        public virtual void TS_on_event_suspension_received_event(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEvent(eventIDArray, sourceIDArray, expiryTimeArray);
            parent.RaiseOnTS_on_event_suspension_received_event(parent, e);
        }
        
        /// <summary>
        /// is_saved is a short, not a bool; any nonzero or negative value reaches handlers as it
        /// arrived.
        /// </summary>
        public virtual void TS_on_setting_saved(short is_saved)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEvent(is_saved);
            parent.RaiseOnTS_on_setting_saved(parent, e);
        }
        
        public virtual void TS_on_hdd_state_changed(short hdd_status)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEvent(hdd_status);
            parent.RaiseOnTS_on_hdd_state_changed(parent, e);
        }
        
        public virtual void TS_on_video_day_night_mode(short value)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEvent(value);
            parent.RaiseOnTS_on_video_day_night_mode(parent, e);
        }
        
        /// <summary>
        /// The camera-setting callbacks of this shape (sense-up, auto iris, exposure, white
        /// balance, flicker, iris, sharpness) carry the current value as short and the maximum,
        /// minimum and default as ushort. All four are passed through without clamping value into
        /// the min-max range. Example: value 70 with max 50 still reaches the event as 70.
        /// </summary>
        public virtual void TS_on_video_sense_up_feature(short value, ushort maxSU, ushort minSU, ushort defaultSU)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEvent(value, maxSU, minSU, defaultSU);
            parent.RaiseOnTS_on_video_sense_up_feature(parent, e);
        }
        
        public virtual void TS_on_video_auto_iris_sensitivity(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEvent(value, maxAiris, minAiris, defaultAiris);
            parent.RaiseOnTS_on_video_auto_iris_sensitivity(parent, e);
        }
        
        /// <summary>
        /// Argument-less callbacks create a new EventArgs on every call; handlers get nothing
        /// beyond the sender.
        /// </summary>
        public virtual void TS_on_external_cam_properties_received()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnTS_on_external_cam_properties_received(parent, e);
        }
        
        /// <summary>
        /// max_pa_channel and select_pa_channel are not checked against each other, so a selected
        /// channel above the maximum is forwarded as is.
        /// </summary>
        public virtual void TS_on_pa_setting_received(short max_pa_channel, short select_pa_channel)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEvent(max_pa_channel, select_pa_channel);
            parent.RaiseOnTS_on_pa_setting_received(parent, e);
        }
        
        public virtual void TS_on_set_pa_setting_ack(short is_success)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEvent(is_success);
            parent.RaiseOnTS_on_set_pa_setting_ack(parent, e);
        }
        
        public virtual void TS_on_remote_pa_status_received(short status)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEvent(status);
            parent.RaiseOnTS_on_remote_pa_status_received(parent, e);
        }
        
        /// <summary>
        /// cam_id and feature_id are ushort and reach the event unchanged, so values above 32767
        /// stay positive.
        /// </summary>
        public virtual void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort cam_id, ushort feature_id)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(cam_id, feature_id);
            parent.RaiseOnTS_on_external_cam_properties_with_cam_id_feature_id_received(parent, e);
        }
        
        /// <summary>
        /// The four channel values are passed in declaration order to the event constructor;
        /// because all are ushort, a swapped order would still compile.
        /// </summary>
        public virtual void TS_on_audio_source_settings_received(ushort audio_reception_channel_installed, ushort audio_pa_channel_installed, ushort audio_reception_channel_internal, ushort audio_reception_channel_external)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEvent(audio_reception_channel_installed, audio_pa_channel_installed, audio_reception_channel_internal, audio_reception_channel_external);
            parent.RaiseOnTS_on_audio_source_settings_received(parent, e);
        }
        
        /// <summary>
        /// Callbacks prefixed nx and nxm route through the parent's RaiseOnnx and RaiseOnnxm
        /// methods, in the same way as the TS ones.
        /// </summary>
        public virtual void nx_on_system_state_changed(short state)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEvent(state);
            parent.RaiseOnnx_on_system_state_changed(parent, e);
        }
        
        /// <summary>
        /// error_code is forwarded raw; mapping it to a message or exception is left to handlers.
        /// </summary>
        public virtual void nx_on_error(short error_code)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEvent(error_code);
            parent.RaiseOnnx_on_error(parent, e);
        }
        
        public virtual void nx_on_switch_changed(short sw_id)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEvent(sw_id);
            parent.RaiseOnnx_on_switch_changed(parent, e);
        }
        
        /// <summary>
        /// The button callbacks carry x and y as short, while the drag and mouse-move callbacks
        /// below use int; coordinates are copied as given, with no conversion to any other
        /// coordinate space.
        /// </summary>
        public virtual void nxm_on_left_down(short x, short y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_downEvent(x, y);
            parent.RaiseOnnxm_on_left_down(parent, e);
        }
        
        public virtual void nxm_on_right_down(short x, short y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_downEvent(x, y);
            parent.RaiseOnnxm_on_right_down(parent, e);
        }
        
        public virtual void nxm_on_left_up(short x, short y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_upEvent(x, y);
            parent.RaiseOnnxm_on_left_up(parent, e);
        }
        
        public virtual void nxm_on_right_up(short x, short y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEvent(x, y);
            parent.RaiseOnnxm_on_right_up(parent, e);
        }
        
        public virtual void nxm_on_left_double_click(short x, short y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_left_double_clickEvent(x, y);
            parent.RaiseOnnxm_on_left_double_click(parent, e);
        }
        
        public virtual void nxm_on_right_double_click(short x, short y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_double_clickEvent(x, y);
            parent.RaiseOnnxm_on_right_double_click(parent, e);
        }
        
        /// <summary>
        /// timestr stays a string; no date parsing happens here, so a malformed value cannot fail
        /// in this method.
        /// </summary>
        public virtual void nx_on_event(short eventID, short srcID, short state, string timestr)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEvent(eventID, srcID, state, timestr);
            parent.RaiseOnnx_on_event(parent, e);
        }
        
        /// <summary>
        /// message and the int coordinates are copied into the event object as received.
        /// </summary>
        public virtual void nxm_on_drag_enter(string message, int x, int y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEvent(message, x, y);
            parent.RaiseOnnxm_on_drag_enter(parent, e);
        }
        
        /// <summary>
        /// No state links this to nxm_on_drag_enter or nxm_on_drag_drop; each raises its event on
        /// its own, whether or not a matching enter came first.
        /// </summary>
        public virtual void nxm_on_drag_leave()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnnxm_on_drag_leave(parent, e);
        }
        
        public virtual void nxm_on_drag_drop(string message, int x, int y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_dropEvent(message, x, y);
            parent.RaiseOnnxm_on_drag_drop(parent, e);
        }
        
        /// <summary>
        /// All four mirroring values, defaults included, are short, unlike the other camera-setting
        /// callbacks, whose limits are ushort.
        /// </summary>
        public virtual void TS_on_video_mirroring(short leftRight, short topDown, short defaultLR, short defaultTD)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEvent(leftRight, topDown, defaultLR, defaultTD);
            parent.RaiseOnTS_on_video_mirroring(parent, e);
        }
        
        public virtual void TS_on_video_exposure(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_exposureEvent(value, maxExposure, minExpose, defaultExposure);
            parent.RaiseOnTS_on_video_exposure(parent, e);
        }
        
        public virtual void TS_on_video_white_balance(short value, ushort maxWB, ushort minWB, ushort defaultWB)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEvent(value, maxWB, minWB, defaultWB);
            parent.RaiseOnTS_on_video_white_balance(parent, e);
        }
        
        public virtual void TS_on_video_flicker_less_control(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEvent(value, maxFlicker, minFlicker, defaultFlicker);
            parent.RaiseOnTS_on_video_flicker_less_control(parent, e);
        }
        
        public virtual void TS_on_video_iris_control(short value, ushort maxIris, ushort minIris, ushort defaultIris)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_iris_controlEvent(value, maxIris, minIris, defaultIris);
            parent.RaiseOnTS_on_video_iris_control(parent, e);
        }
        
        /// <summary>
        /// x and y are int here, so values outside the short range reach the event intact, unlike
        /// in the button callbacks.
        /// </summary>
        public virtual void nxm_on_mouse_move(int x, int y)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_mouse_moveEvent(x, y);
            parent.RaiseOnnxm_on_mouse_move(parent, e);
        }
        
        /// <summary>
        /// type and is_enabled are both short and forwarded without interpretation.
        /// </summary>
        public virtual void TS_on_security_switch_state_changed(short type, short is_enabled)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEvent(type, is_enabled);
            parent.RaiseOnTS_on_security_switch_state_changed(parent, e);
        }
        
        public virtual void TS_on_armed_state_changed(short is_armed, short is_enabled)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEvent(is_armed, is_enabled);
            parent.RaiseOnTS_on_armed_state_changed(parent, e);
        }
        
        /// <summary>
        /// A new EventArgs is created per call, just as in the other argument-less callbacks.
        /// </summary>
        public virtual void nxm_on_mouse_leave()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnnxm_on_mouse_leave(parent, e);
        }
        
        /// <summary>
        /// cam_list is one string; splitting it into individual cameras is left to handlers.
        /// </summary>
        public virtual void TS_on_associated_cam(string cam_list)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEvent(cam_list);
            parent.RaiseOnTS_on_associated_cam(parent, e);
        }
        
        public virtual void TS_on_video_sharpness(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sharpnessEvent(value, maxSharpness, minSharpness, defaultSharpness);
            parent.RaiseOnTS_on_video_sharpness(parent, e);
        }
        
        /// <summary>
        /// Twelve arguments, in three groups of a string plus maximum, minimum and default for
        /// brightness, contrast and saturation, go in declared order into one event object. The
        /// constructor's argument order must match exactly, since swapped ushort arguments would
        /// still compile.
        /// </summary>
        public virtual void TS_on_camera_bcs(string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEvent(brightnessStr, brightnessMaxValue, brightnessMinValue, brightnessDefaultValue, constrastStr, constrastMaxValue, constrastMinValue, constrastDefaultValue, saturationStr, saturationMaxValue, saturationMinValue, saturationDefaultValue);
            parent.RaiseOnTS_on_camera_bcs(parent, e);
        }
        
        /// <summary>
        /// cam_mask and control_mask are ushort while switch_mask is short, and the types are kept
        /// as received. So a switch_mask with its top bit set reaches handlers as a negative
        /// number.
        /// </summary>
        public virtual void TS_on_account_info(ushort cam_mask, ushort control_mask, short switch_mask)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEvent(cam_mask, control_mask, switch_mask);
            parent.RaiseOnTS_on_account_info(parent, e);
        }
        
        public virtual void TS_on_pa_wav_finished()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnTS_on_pa_wav_finished(parent, e);
        }
        
        /// <summary>
        /// req_log_type is forwarded so a handler can tell which requested log finished.
        /// </summary>
        public virtual void TS_on_log_file_finished(short req_log_type)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEvent(req_log_type);
            parent.RaiseOnTS_on_log_file_finished(parent, e);
        }
        
        /// <summary>
        /// The four shorts and cam_list go into one event object in declared order; nothing here
        /// parses cam_list or checks the mode values.
        /// </summary>
        public virtual void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEvent(is_recording_enabled, is_time_lapse_enabled, time_lapse_mode, recording_mode, cam_list);
            parent.RaiseOnTS_on_recording_info(parent, e);
        }
        
        public virtual void TS_on_recording_info_changed()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnTS_on_recording_info_changed(parent, e);
        }
        
        /// <summary>
        /// is_100_fps_recording is a short flag forwarded without conversion to bool.
        /// </summary>
        public virtual void TS_on_100_fps_recording_received(short is_100_fps_recording)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEvent(is_100_fps_recording);
            parent.RaiseOnTS_on_100_fps_recording_received(parent, e);
        }
        
        /// <summary>
        /// bitWiseEnable is passed unchanged as a short; reading individual bits out of it is left
        /// to handlers.
        /// </summary>
        public virtual void TS_on_com_port_setting_recevied(short type, short bitWiseEnable)
        {
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEvent e = new _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEvent(type, bitWiseEnable);
            parent.RaiseOnTS_on_com_port_setting_recevied(parent, e);
        }
    }
}
