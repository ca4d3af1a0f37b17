/*
 * Lets the control call back into managed code. The control invokes an events-interface method on
 * a sink by dispatch id. The sink's method runs the delegate stored in its matching field, if one
 * is set, with the control's arguments. Where a parameter is ref, the handler's writes flow back
 * to the control. The ComEventInterface attribute ties the declared events to the provider type,
 * whose add and remove methods accept the delegate types declared here. The event method, the
 * delegate and the sink method for each event must keep identical parameter lists.
 */
namespace MeldeLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GarraRex_VMS control's event interface, whose id the event provider looks up. Its events
    /// and their arguments are those the wrapper's callers handle; the dispatch ids are those of
    /// the same events of the VMS_PRO control (TordaRex), the trace log event's being in no file.
    /// </summary>
    [ComImport, Guid("451CCEA0-9747-46CD-B9B4-00F26C60DB55"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_VMSEvents
    {
        /// <summary>
        /// Ids 1 to 60 are fixed by DispId. The control names the method to call by this number, so
        /// changing an id sends that event's arguments to a different method or to none.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nx_on_system_state_changed(short state);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nx_on_error(short error_code);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nx_on_switch_changed(short sw_id);

        /// <summary>
        /// The click events give x and y as shorts, while nxm_on_mouse_move and the drag events
        /// give ints. A handler shared between them has to widen or cast.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_left_down(short x, short y);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_right_down(short x, short y);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_left_up(short x, short y);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_right_up(short x, short y);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_left_double_click(short x, short y);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_right_double_click(short x, short y);

        /// <summary>
        /// Mixes types: three shorts, a BSTR time string, a byte vaType and an int
        /// triggeringStatus. The delegate and the sink method repeat this order exactly.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nx_on_event(short eventID, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string timestr, byte vaType, int triggeringStatus);

        /// <summary>
        /// The drag events carry a BSTR message with int coordinates; nxm_on_drag_leave carries
        /// nothing.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_drag_enter([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_drag_leave();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_drag_drop([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_mirroring(short leftRight, short topDown, short defaultLR, short defaultTD);

        /// <summary>
        /// value is a signed short while the limits and default are ushorts. C# widens both to int
        /// when they are compared, so a value of 5 checked against a maximum of 100 needs no cast.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_exposure(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_white_balance(short value, ushort maxWB, ushort minWB, ushort defaultWB);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_flicker_less_control(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_iris_control(short value, ushort maxIris, ushort minIris, ushort defaultIris);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_mouse_move(int x, int y);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_security_switch_state_changed(short type, short is_enabled);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_armed_state_changed(short is_armed, short is_enabled);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_mouse_leave();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_associated_cam([MarshalAs(UnmanagedType.BStr)] string cam_list);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_sharpness(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness);

        /// <summary>
        /// Three groups of four arguments, for brightness, contrast and saturation. In each group
        /// the current value comes as a string and max, min and default as ushorts, so the string
        /// must be parsed before comparing it with its range.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_camera_bcs([MarshalAs(UnmanagedType.BStr)] string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, [MarshalAs(UnmanagedType.BStr)] string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, [MarshalAs(UnmanagedType.BStr)] string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue);

        /// <summary>
        /// cam_mask and switch_mask are uints holding 32 bits each, while control_mask and the idle
        /// time are ushorts.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_pa_wav_finished();

        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_log_file_finished(short req_log_type);

        /// <summary>
        /// Recording flags and modes arrive as shorts, the camera list as one BSTR and the media
        /// mask as a ushort.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_recording_info_changed();

        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_100_fps_recording_received(short is_100_fps_recording);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_com_port_setting_recevied(short type, short bitWiseEnable);

        /// <summary>
        /// Both strings are ref. A handler may replace them, and the sink passes the same
        /// references on, so the new values reach the control.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_com_port_run_time_data_received(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);

        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_search_com_port_data_file_generated(short result);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_osd_link_clicked([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);

        /// <summary>
        /// Six ref arguments that the handler can overwrite, with the new values returned to the
        /// control through the sink. output_tx_serial is passed by value, so a handler writing to
        /// it changes only its own copy.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, ref short input_connection_type, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);

        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_available_mx_digital_zoom_ratio_received([MarshalAs(UnmanagedType.BStr)] string zoom_ratio);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_req_resolution_changed(short last_res_idx, short res_idx);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_event_suspension_received_event([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);

        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_setting_saved(short is_saved);

        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_hdd_state_changed(short hdd_status);

        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_day_night_mode(short value);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_sense_up_feature(short value, ushort maxSU, ushort minSU, ushort defaultSU);

        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_auto_iris_sensitivity(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris);

        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_external_cam_properties_received();

        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_pa_setting_received(short max_pa_channel, short select_pa_channel);

        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_set_pa_setting_ack(short is_success);

        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_remote_pa_status_received(short status);

        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort cam_id, ushort feature_id);

        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_drag_over([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_download_ptz_driver_completed(short errorCode);

        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated);

        /// <summary>
        /// The point count and ids are bytes, and twelve x,y pairs follow as doubles in order
        /// point1 to point12. Every call carries all twelve pairs, beside number_of_points.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

        /// <summary>
        /// Same layout as TS_on_intrusion_area_received: three bytes, then twelve x,y pairs of
        /// doubles.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

        /// <summary>
        /// Four bytes, then two x,y pairs of doubles in order.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);

        [DispId(57)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_finish_camera_properties_event_received();

        [DispId(58)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_min_software_version_received([MarshalAs(UnmanagedType.BStr)] string min_version);

        [DispId(59)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_playback_thumbnail_received_event(ushort cam_num);

        /// <summary>
        /// Two bytes and an int, in the order the delegate and the sink method repeat.
        /// </summary>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_va_enabled_changed(byte cam_id, byte event_enabled, int va_enabled);

        /// <summary>
        /// Unlike the events above, it carries no DispId attribute, so its dispatch id is not fixed
        /// in this declaration. data arrives as an object whose contents are not defined here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_trace_log_data_received_event(short log_type, object data);
    }

    /// <summary>
    /// Event side of the control. Handlers are advised through the wrapper's multicaster or
    /// the event provider's add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_DGarraRex_VMSEvents), typeof(_DGarraRex_VMSEvents_EventProvider)), ComVisible(false)]
    public interface _DGarraRex_VMSEvents_Event
    {
    }

    /// <summary>
    /// Each delegate repeats one event method's parameter list, including BStr marshalling and ref
    /// modifiers, because the sink forwards its arguments unchanged. A delegate that differs from
    /// its event method stops the sink from compiling.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler(short state);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nx_on_errorEventHandler(short error_code);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nx_on_switch_changedEventHandler(short sw_id);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_left_downEventHandler(short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_right_downEventHandler(short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_left_upEventHandler(short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_right_upEventHandler(short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler(short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_right_double_clickEventHandler(short x, short y);

    /// <summary>
    /// Same six parameters in the same order as nx_on_event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nx_on_eventEventHandler(short eventID, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string timestr, byte vaType, int triggeringStatus);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_leaveEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_mirroringEventHandler(short leftRight, short topDown, short defaultLR, short defaultTD);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_exposureEventHandler(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_white_balanceEventHandler(short value, ushort maxWB, ushort minWB, ushort defaultWB);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEventHandler(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_iris_controlEventHandler(short value, ushort maxIris, ushort minIris, ushort defaultIris);

    /// <summary>
    /// Takes ints, unlike the short coordinates of the click delegates above.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler(int x, int y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler(short type, short is_enabled);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler(short is_armed, short is_enabled);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_mouse_leaveEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_associated_camEventHandler([MarshalAs(UnmanagedType.BStr)] string cam_list);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_sharpnessEventHandler(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness);

    /// <summary>
    /// Twelve parameters in three groups of string current value plus ushort max, min and default.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler([MarshalAs(UnmanagedType.BStr)] string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, [MarshalAs(UnmanagedType.BStr)] string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, [MarshalAs(UnmanagedType.BStr)] string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_account_infoEventHandler(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_pa_wav_finishedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler(short req_log_type);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_recording_infoEventHandler(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_recording_info_changedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler(short is_100_fps_recording);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEventHandler(short type, short bitWiseEnable);

    /// <summary>
    /// The two ref strings let a handler's assignments travel back through the sink to the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler(short result);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);

    /// <summary>
    /// Six ref parameters and one by-value string, matching TS_on_dialback_authentication_request.
    /// Code subscribing to this delegate writes its answers into the ref parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, ref short input_connection_type, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string zoom_ratio);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_req_resolution_changedEventHandler(short last_res_idx, short res_idx);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_setting_savedEventHandler(short is_saved);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler(short hdd_status);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_day_night_modeEventHandler(short value);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEventHandler(short value, ushort maxSU, ushort minSU, ushort defaultSU);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEventHandler(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_external_cam_properties_receivedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler(short max_pa_channel, short select_pa_channel);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler(short is_success);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler(short status);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(ushort cam_id, ushort feature_id);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_nxm_on_drag_overEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler(short errorCode);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler(ushort cam_id, ushort is_associated);

    /// <summary>
    /// Twenty-seven parameters: three bytes, then twelve double pairs. A method group used with
    /// this delegate must match all of them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

    /// <summary>
    /// Four bytes, then two double pairs.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_finish_camera_properties_event_receivedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string min_version);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler(ushort cam_num);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler(byte cam_id, byte event_enabled, int va_enabled);

    /// <summary>
    /// object data keeps whatever the control sent, without conversion.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler(short log_type, object data);

    /// <summary>
    /// The sink the event provider advises, one per added handler: it holds that handler's
    /// delegate and the cookie to unadvise it with, and forwards the control's call to it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DGarraRex_VMSEvents_SinkHelper : _DGarraRex_VMSEvents
    {
        /// <summary>
        /// One public field per event, so code outside the class can set or clear it. A field left
        /// null turns its method below into a call that does nothing.
        /// </summary>
        public _DGarraRex_VMSEvents_nx_on_system_state_changedEventHandler m_nx_on_system_state_changedDelegate;
        public _DGarraRex_VMSEvents_nx_on_errorEventHandler m_nx_on_errorDelegate;
        public _DGarraRex_VMSEvents_nx_on_switch_changedEventHandler m_nx_on_switch_changedDelegate;
        public _DGarraRex_VMSEvents_nxm_on_left_downEventHandler m_nxm_on_left_downDelegate;
        public _DGarraRex_VMSEvents_nxm_on_right_downEventHandler m_nxm_on_right_downDelegate;
        public _DGarraRex_VMSEvents_nxm_on_left_upEventHandler m_nxm_on_left_upDelegate;
        public _DGarraRex_VMSEvents_nxm_on_right_upEventHandler m_nxm_on_right_upDelegate;
        public _DGarraRex_VMSEvents_nxm_on_left_double_clickEventHandler m_nxm_on_left_double_clickDelegate;
        public _DGarraRex_VMSEvents_nxm_on_right_double_clickEventHandler m_nxm_on_right_double_clickDelegate;
        /// <summary>
        /// Holds the handler for nx_on_event; nx_on_event below calls it with all six arguments.
        /// </summary>
        public _DGarraRex_VMSEvents_nx_on_eventEventHandler m_nx_on_eventDelegate;
        public _DGarraRex_VMSEvents_nxm_on_drag_enterEventHandler m_nxm_on_drag_enterDelegate;
        public _DGarraRex_VMSEvents_nxm_on_drag_leaveEventHandler m_nxm_on_drag_leaveDelegate;
        public _DGarraRex_VMSEvents_nxm_on_drag_dropEventHandler m_nxm_on_drag_dropDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_mirroringEventHandler m_TS_on_video_mirroringDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_exposureEventHandler m_TS_on_video_exposureDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_white_balanceEventHandler m_TS_on_video_white_balanceDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_flicker_less_controlEventHandler m_TS_on_video_flicker_less_controlDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_iris_controlEventHandler m_TS_on_video_iris_controlDelegate;
        public _DGarraRex_VMSEvents_nxm_on_mouse_moveEventHandler m_nxm_on_mouse_moveDelegate;
        public _DGarraRex_VMSEvents_TS_on_security_switch_state_changedEventHandler m_TS_on_security_switch_state_changedDelegate;
        public _DGarraRex_VMSEvents_TS_on_armed_state_changedEventHandler m_TS_on_armed_state_changedDelegate;
        public _DGarraRex_VMSEvents_nxm_on_mouse_leaveEventHandler m_nxm_on_mouse_leaveDelegate;
        public _DGarraRex_VMSEvents_TS_on_associated_camEventHandler m_TS_on_associated_camDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_sharpnessEventHandler m_TS_on_video_sharpnessDelegate;
        public _DGarraRex_VMSEvents_TS_on_camera_bcsEventHandler m_TS_on_camera_bcsDelegate;
        public _DGarraRex_VMSEvents_TS_on_account_infoEventHandler m_TS_on_account_infoDelegate;
        public _DGarraRex_VMSEvents_TS_on_pa_wav_finishedEventHandler m_TS_on_pa_wav_finishedDelegate;
        public _DGarraRex_VMSEvents_TS_on_log_file_finishedEventHandler m_TS_on_log_file_finishedDelegate;
        public _DGarraRex_VMSEvents_TS_on_recording_infoEventHandler m_TS_on_recording_infoDelegate;
        public _DGarraRex_VMSEvents_TS_on_recording_info_changedEventHandler m_TS_on_recording_info_changedDelegate;
        public _DGarraRex_VMSEvents_TS_on_100_fps_recording_receivedEventHandler m_TS_on_100_fps_recording_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_com_port_setting_receviedEventHandler m_TS_on_com_port_setting_receviedDelegate;
        public _DGarraRex_VMSEvents_TS_on_com_port_run_time_data_receivedEventHandler m_TS_on_com_port_run_time_data_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_search_com_port_data_file_generatedEventHandler m_TS_on_search_com_port_data_file_generatedDelegate;
        public _DGarraRex_VMSEvents_TS_on_osd_link_clickedEventHandler m_TS_on_osd_link_clickedDelegate;
        /// <summary>
        /// The handler here receives six of its arguments by reference and can answer through them.
        /// </summary>
        public _DGarraRex_VMSEvents_TS_on_dialback_authentication_requestEventHandler m_TS_on_dialback_authentication_requestDelegate;
        public _DGarraRex_VMSEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_req_resolution_changedEventHandler m_TS_on_req_resolution_changedDelegate;
        public _DGarraRex_VMSEvents_TS_on_event_suspension_received_eventEventHandler m_TS_on_event_suspension_received_eventDelegate;
        public _DGarraRex_VMSEvents_TS_on_setting_savedEventHandler m_TS_on_setting_savedDelegate;
        public _DGarraRex_VMSEvents_TS_on_hdd_state_changedEventHandler m_TS_on_hdd_state_changedDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_day_night_modeEventHandler m_TS_on_video_day_night_modeDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_sense_up_featureEventHandler m_TS_on_video_sense_up_featureDelegate;
        public _DGarraRex_VMSEvents_TS_on_video_auto_iris_sensitivityEventHandler m_TS_on_video_auto_iris_sensitivityDelegate;
        public _DGarraRex_VMSEvents_TS_on_external_cam_properties_receivedEventHandler m_TS_on_external_cam_properties_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_pa_setting_receivedEventHandler m_TS_on_pa_setting_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_set_pa_setting_ackEventHandler m_TS_on_set_pa_setting_ackDelegate;
        public _DGarraRex_VMSEvents_TS_on_remote_pa_status_receivedEventHandler m_TS_on_remote_pa_status_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_audio_source_settings_receivedEventHandler m_TS_on_audio_source_settings_receivedDelegate;
        public _DGarraRex_VMSEvents_nxm_on_drag_overEventHandler m_nxm_on_drag_overDelegate;
        public _DGarraRex_VMSEvents_TS_on_download_ptz_driver_completedEventHandler m_TS_on_download_ptz_driver_completedDelegate;
        public _DGarraRex_VMSEvents_TS_on_associated_fisheye_changedEventHandler m_TS_on_associated_fisheye_changedDelegate;
        public _DGarraRex_VMSEvents_TS_on_intrusion_area_receivedEventHandler m_TS_on_intrusion_area_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_missing_object_area_receivedEventHandler m_TS_on_missing_object_area_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_line_crossing_line_receivedEventHandler m_TS_on_line_crossing_line_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_finish_camera_properties_event_receivedEventHandler m_TS_on_finish_camera_properties_event_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_min_software_version_receivedEventHandler m_TS_on_min_software_version_receivedDelegate;
        public _DGarraRex_VMSEvents_TS_on_playback_thumbnail_received_eventEventHandler m_TS_on_playback_thumbnail_received_eventDelegate;
        public _DGarraRex_VMSEvents_TS_on_va_enabled_changedEventHandler m_TS_on_va_enabled_changedDelegate;
        /// <summary>
        /// The trace log handler, reached through the one event method that carries no DispId.
        /// </summary>
        public _DGarraRex_VMSEvents_TS_on_trace_log_data_received_eventEventHandler m_TS_on_trace_log_data_received_eventDelegate;
        /// <summary>
        /// Starts at 0 in the constructor; the cookie to unadvise this sink with is kept here.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every sink method follows this pattern: if the field for its event is set, call it with
        /// the arguments unchanged; otherwise return. The control may call any event on any sink,
        /// and the null test lets a sink without a handler for that event accept the call quietly.
        /// </summary>
        public void nx_on_system_state_changed(short state)
        {
            if (this.m_nx_on_system_state_changedDelegate != null)
                this.m_nx_on_system_state_changedDelegate(state);
        }

        /// <summary>
        /// Passes error_code through unchanged; this type attaches no meaning to it.
        /// </summary>
        public void nx_on_error(short error_code)
        {
            if (this.m_nx_on_errorDelegate != null)
                this.m_nx_on_errorDelegate(error_code);
        }

        public void nx_on_switch_changed(short sw_id)
        {
            if (this.m_nx_on_switch_changedDelegate != null)
                this.m_nx_on_switch_changedDelegate(sw_id);
        }

        /// <summary>
        /// The click methods forward the short x and y exactly as received, with no conversion to
        /// client coordinates.
        /// </summary>
        public void nxm_on_left_down(short x, short y)
        {
            if (this.m_nxm_on_left_downDelegate != null)
                this.m_nxm_on_left_downDelegate(x, y);
        }

        public void nxm_on_right_down(short x, short y)
        {
            if (this.m_nxm_on_right_downDelegate != null)
                this.m_nxm_on_right_downDelegate(x, y);
        }

        public void nxm_on_left_up(short x, short y)
        {
            if (this.m_nxm_on_left_upDelegate != null)
                this.m_nxm_on_left_upDelegate(x, y);
        }

        public void nxm_on_right_up(short x, short y)
        {
            if (this.m_nxm_on_right_upDelegate != null)
                this.m_nxm_on_right_upDelegate(x, y);
        }

        public void nxm_on_left_double_click(short x, short y)
        {
            if (this.m_nxm_on_left_double_clickDelegate != null)
                this.m_nxm_on_left_double_clickDelegate(x, y);
        }

        public void nxm_on_right_double_click(short x, short y)
        {
            if (this.m_nxm_on_right_double_clickDelegate != null)
                this.m_nxm_on_right_double_clickDelegate(x, y);
        }

        /// <summary>
        /// Forwards the string timestr exactly as received; no parsing or culture conversion
        /// happens here.
        /// </summary>
        public void nx_on_event(short eventID, short srcID, short state, string timestr, byte vaType, int triggeringStatus)
        {
            if (this.m_nx_on_eventDelegate != null)
                this.m_nx_on_eventDelegate(eventID, srcID, state, timestr, vaType, triggeringStatus);
        }

        /// <summary>
        /// The drag methods forward the message string and the int coordinates unchanged.
        /// </summary>
        public void nxm_on_drag_enter(string message, int x, int y)
        {
            if (this.m_nxm_on_drag_enterDelegate != null)
                this.m_nxm_on_drag_enterDelegate(message, x, y);
        }

        public void nxm_on_drag_leave()
        {
            if (this.m_nxm_on_drag_leaveDelegate != null)
                this.m_nxm_on_drag_leaveDelegate();
        }

        public void nxm_on_drag_drop(string message, int x, int y)
        {
            if (this.m_nxm_on_drag_dropDelegate != null)
                this.m_nxm_on_drag_dropDelegate(message, x, y);
        }

        /// <summary>
        /// The video setting methods from here on pass each value and its range on in the order the
        /// control sent them.
        /// </summary>
        public void TS_on_video_mirroring(short leftRight, short topDown, short defaultLR, short defaultTD)
        {
            if (this.m_TS_on_video_mirroringDelegate != null)
                this.m_TS_on_video_mirroringDelegate(leftRight, topDown, defaultLR, defaultTD);
        }

        public void TS_on_video_exposure(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure)
        {
            if (this.m_TS_on_video_exposureDelegate != null)
                this.m_TS_on_video_exposureDelegate(value, maxExposure, minExpose, defaultExposure);
        }

        public void TS_on_video_white_balance(short value, ushort maxWB, ushort minWB, ushort defaultWB)
        {
            if (this.m_TS_on_video_white_balanceDelegate != null)
                this.m_TS_on_video_white_balanceDelegate(value, maxWB, minWB, defaultWB);
        }

        public void TS_on_video_flicker_less_control(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker)
        {
            if (this.m_TS_on_video_flicker_less_controlDelegate != null)
                this.m_TS_on_video_flicker_less_controlDelegate(value, maxFlicker, minFlicker, defaultFlicker);
        }

        public void TS_on_video_iris_control(short value, ushort maxIris, ushort minIris, ushort defaultIris)
        {
            if (this.m_TS_on_video_iris_controlDelegate != null)
                this.m_TS_on_video_iris_controlDelegate(value, maxIris, minIris, defaultIris);
        }

        /// <summary>
        /// Forwards int coordinates, unlike the short ones of the click methods.
        /// </summary>
        public void nxm_on_mouse_move(int x, int y)
        {
            if (this.m_nxm_on_mouse_moveDelegate != null)
                this.m_nxm_on_mouse_moveDelegate(x, y);
        }

        public void TS_on_security_switch_state_changed(short type, short is_enabled)
        {
            if (this.m_TS_on_security_switch_state_changedDelegate != null)
                this.m_TS_on_security_switch_state_changedDelegate(type, is_enabled);
        }

        public void TS_on_armed_state_changed(short is_armed, short is_enabled)
        {
            if (this.m_TS_on_armed_state_changedDelegate != null)
                this.m_TS_on_armed_state_changedDelegate(is_armed, is_enabled);
        }

        public void nxm_on_mouse_leave()
        {
            if (this.m_nxm_on_mouse_leaveDelegate != null)
                this.m_nxm_on_mouse_leaveDelegate();
        }

        /// <summary>
        /// cam_list passes through as the control's string, without splitting.
        /// </summary>
        public void TS_on_associated_cam(string cam_list)
        {
            if (this.m_TS_on_associated_camDelegate != null)
                this.m_TS_on_associated_camDelegate(cam_list);
        }

        public void TS_on_video_sharpness(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness)
        {
            if (this.m_TS_on_video_sharpnessDelegate != null)
                this.m_TS_on_video_sharpnessDelegate(value, maxSharpness, minSharpness, defaultSharpness);
        }

        /// <summary>
        /// Passes all twelve brightness, contrast and saturation arguments in their original order.
        /// </summary>
        public void TS_on_camera_bcs(string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue)
        {
            if (this.m_TS_on_camera_bcsDelegate != null)
                this.m_TS_on_camera_bcsDelegate(brightnessStr, brightnessMaxValue, brightnessMinValue, brightnessDefaultValue, constrastStr, constrastMaxValue, constrastMinValue, constrastDefaultValue, saturationStr, saturationMaxValue, saturationMinValue, saturationDefaultValue);
        }

        /// <summary>
        /// The masks are forwarded as received and not decoded here.
        /// </summary>
        public void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            if (this.m_TS_on_account_infoDelegate != null)
                this.m_TS_on_account_infoDelegate(cam_mask, control_mask, switch_mask, remote_idle_time_in_sec);
        }

        public void TS_on_pa_wav_finished()
        {
            if (this.m_TS_on_pa_wav_finishedDelegate != null)
                this.m_TS_on_pa_wav_finishedDelegate();
        }

        public void TS_on_log_file_finished(short req_log_type)
        {
            if (this.m_TS_on_log_file_finishedDelegate != null)
                this.m_TS_on_log_file_finishedDelegate(req_log_type);
        }

        /// <summary>
        /// Forwards the six recording arguments in order, including the cam_list string and the
        /// ushort media mask.
        /// </summary>
        public void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            if (this.m_TS_on_recording_infoDelegate != null)
                this.m_TS_on_recording_infoDelegate(is_recording_enabled, is_time_lapse_enabled, time_lapse_mode, recording_mode, cam_list, recording_media_mask);
        }

        public void TS_on_recording_info_changed()
        {
            if (this.m_TS_on_recording_info_changedDelegate != null)
                this.m_TS_on_recording_info_changedDelegate();
        }

        public void TS_on_100_fps_recording_received(short is_100_fps_recording)
        {
            if (this.m_TS_on_100_fps_recording_receivedDelegate != null)
                this.m_TS_on_100_fps_recording_receivedDelegate(is_100_fps_recording);
        }

        public void TS_on_com_port_setting_recevied(short type, short bitWiseEnable)
        {
            if (this.m_TS_on_com_port_setting_receviedDelegate != null)
                this.m_TS_on_com_port_setting_receviedDelegate(type, bitWiseEnable);
        }

        /// <summary>
        /// Passing start_date_time and data by ref to the delegate means that when the handler
        /// returns, these parameters hold its values. The marshaller then returns them to the
        /// control.
        /// </summary>
        public void TS_on_com_port_run_time_data_received(short type, short source_type, ref string start_date_time, short cam_num, ref string data)
        {
            if (this.m_TS_on_com_port_run_time_data_receivedDelegate != null)
                this.m_TS_on_com_port_run_time_data_receivedDelegate(type, source_type, ref start_date_time, cam_num, ref data);
        }

        public void TS_on_search_com_port_data_file_generated(short result)
        {
            if (this.m_TS_on_search_com_port_data_file_generatedDelegate != null)
                this.m_TS_on_search_com_port_data_file_generatedDelegate(result);
        }

        public void TS_on_osd_link_clicked(string type, string str)
        {
            if (this.m_TS_on_osd_link_clickedDelegate != null)
                this.m_TS_on_osd_link_clickedDelegate(type, str);
        }

        /// <summary>
        /// All six ref arguments are passed by ref again, so the handler's answers end up in the
        /// control's variables. If no handler is set, the control gets its own values back
        /// unchanged.
        /// </summary>
        public void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, ref string input_tx_reg_code, ref string input_username, ref string input_password, ref short input_connection_type, string output_tx_serial)
        {
            if (this.m_TS_on_dialback_authentication_requestDelegate != null)
                this.m_TS_on_dialback_authentication_requestDelegate(ref input_is_accept, ref input_security_mode, ref input_tx_reg_code, ref input_username, ref input_password, ref input_connection_type, output_tx_serial);
        }

        public void TS_on_available_mx_digital_zoom_ratio_received(string zoom_ratio)
        {
            if (this.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate != null)
                this.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate(zoom_ratio);
        }

        public void TS_on_req_resolution_changed(short last_res_idx, short res_idx)
        {
            if (this.m_TS_on_req_resolution_changedDelegate != null)
                this.m_TS_on_req_resolution_changedDelegate(last_res_idx, res_idx);
        }

        /// <summary>
        /// The three array strings are forwarded without being split.
        /// </summary>
        public void TS_on_event_suspension_received_event(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            if (this.m_TS_on_event_suspension_received_eventDelegate != null)
                this.m_TS_on_event_suspension_received_eventDelegate(eventIDArray, sourceIDArray, expiryTimeArray);
        }

        public void TS_on_setting_saved(short is_saved)
        {
            if (this.m_TS_on_setting_savedDelegate != null)
                this.m_TS_on_setting_savedDelegate(is_saved);
        }

        public void TS_on_hdd_state_changed(short hdd_status)
        {
            if (this.m_TS_on_hdd_state_changedDelegate != null)
                this.m_TS_on_hdd_state_changedDelegate(hdd_status);
        }

        /// <summary>
        /// Forwards the single short value; nothing here maps it to a mode.
        /// </summary>
        public void TS_on_video_day_night_mode(short value)
        {
            if (this.m_TS_on_video_day_night_modeDelegate != null)
                this.m_TS_on_video_day_night_modeDelegate(value);
        }

        public void TS_on_video_sense_up_feature(short value, ushort maxSU, ushort minSU, ushort defaultSU)
        {
            if (this.m_TS_on_video_sense_up_featureDelegate != null)
                this.m_TS_on_video_sense_up_featureDelegate(value, maxSU, minSU, defaultSU);
        }

        public void TS_on_video_auto_iris_sensitivity(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris)
        {
            if (this.m_TS_on_video_auto_iris_sensitivityDelegate != null)
                this.m_TS_on_video_auto_iris_sensitivityDelegate(value, maxAiris, minAiris, defaultAiris);
        }

        public void TS_on_external_cam_properties_received()
        {
            if (this.m_TS_on_external_cam_properties_receivedDelegate != null)
                this.m_TS_on_external_cam_properties_receivedDelegate();
        }

        /// <summary>
        /// Forwards the two channel shorts in the order received.
        /// </summary>
        public void TS_on_pa_setting_received(short max_pa_channel, short select_pa_channel)
        {
            if (this.m_TS_on_pa_setting_receivedDelegate != null)
                this.m_TS_on_pa_setting_receivedDelegate(max_pa_channel, select_pa_channel);
        }

        public void TS_on_set_pa_setting_ack(short is_success)
        {
            if (this.m_TS_on_set_pa_setting_ackDelegate != null)
                this.m_TS_on_set_pa_setting_ackDelegate(is_success);
        }

        public void TS_on_remote_pa_status_received(short status)
        {
            if (this.m_TS_on_remote_pa_status_receivedDelegate != null)
                this.m_TS_on_remote_pa_status_receivedDelegate(status);
        }

        public void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort cam_id, ushort feature_id)
        {
            if (this.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate != null)
                this.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate(cam_id, feature_id);
        }

        /// <summary>
        /// Seven uints forwarded in order; swapping two in the delegate call would still compile,
        /// since all share one type.
        /// </summary>
        public void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality)
        {
            if (this.m_TS_on_audio_source_settings_receivedDelegate != null)
                this.m_TS_on_audio_source_settings_receivedDelegate(audio_reception_channel_installed, audio_pa_channel_installed, audio_reception_channel_internal, audio_reception_channel_external, audio_pa_channel_internal, audio_pa_channel_external, audio_pa_channel_quality);
        }

        public void nxm_on_drag_over(string message, int x, int y)
        {
            if (this.m_nxm_on_drag_overDelegate != null)
                this.m_nxm_on_drag_overDelegate(message, x, y);
        }

        public void TS_on_download_ptz_driver_completed(short errorCode)
        {
            if (this.m_TS_on_download_ptz_driver_completedDelegate != null)
                this.m_TS_on_download_ptz_driver_completedDelegate(errorCode);
        }

        public void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated)
        {
            if (this.m_TS_on_associated_fisheye_changedDelegate != null)
                this.m_TS_on_associated_fisheye_changedDelegate(cam_id, is_associated);
        }

        /// <summary>
        /// Forwards number_of_points and all twelve pairs, so the handler receives pairs beyond the
        /// count too.
        /// </summary>
        public void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            if (this.m_TS_on_intrusion_area_receivedDelegate != null)
                this.m_TS_on_intrusion_area_receivedDelegate(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
        }

        /// <summary>
        /// Same forwarding as the intrusion area method: three bytes and all twelve pairs.
        /// </summary>
        public void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            if (this.m_TS_on_missing_object_area_receivedDelegate != null)
                this.m_TS_on_missing_object_area_receivedDelegate(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
        }

        /// <summary>
        /// Forwards the four bytes and both points.
        /// </summary>
        public void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            if (this.m_TS_on_line_crossing_line_receivedDelegate != null)
                this.m_TS_on_line_crossing_line_receivedDelegate(cam_id, line_id, total_number_of_points, direction, point1_x, point1_y, point2_x, point2_y);
        }

        public void TS_on_finish_camera_properties_event_received()
        {
            if (this.m_TS_on_finish_camera_properties_event_receivedDelegate != null)
                this.m_TS_on_finish_camera_properties_event_receivedDelegate();
        }

        /// <summary>
        /// The minimum version string is forwarded as received; nothing here compares versions.
        /// </summary>
        public void TS_on_min_software_version_received(string min_version)
        {
            if (this.m_TS_on_min_software_version_receivedDelegate != null)
                this.m_TS_on_min_software_version_receivedDelegate(min_version);
        }

        public void TS_on_playback_thumbnail_received_event(ushort cam_num)
        {
            if (this.m_TS_on_playback_thumbnail_received_eventDelegate != null)
                this.m_TS_on_playback_thumbnail_received_eventDelegate(cam_num);
        }

        /// <summary>
        /// Forwards the byte ids and the int va_enabled without conversion.
        /// </summary>
        public void TS_on_va_enabled_changed(byte cam_id, byte event_enabled, int va_enabled)
        {
            if (this.m_TS_on_va_enabled_changedDelegate != null)
                this.m_TS_on_va_enabled_changedDelegate(cam_id, event_enabled, va_enabled);
        }

        /// <summary>
        /// data stays an object here, and any cast is left to the handler.
        /// </summary>
        public void TS_on_trace_log_data_received_event(short log_type, object data)
        {
            if (this.m_TS_on_trace_log_data_received_eventDelegate != null)
                this.m_TS_on_trace_log_data_received_eventDelegate(log_type, data);
        }

        /// <summary>
        /// The internal constructor means only code in this assembly can create sinks. They start
        /// with every delegate null and the cookie at 0.
        /// </summary>
        internal _DGarraRex_VMSEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
