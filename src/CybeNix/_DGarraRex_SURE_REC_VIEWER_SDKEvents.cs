/*
 * Declares the dispatch-only COM event interface through which a COM component reports state
 * changes, errors, mouse and drag input, camera video settings, recording, serial-port,
 * public-address and audio information to managed code. Every member has a DispId. Because the
 * interface is dispatch-only, each call arrives through IDispatch by that number, so the DispId
 * decides which method runs, not the member's position in the source. Members have no body and
 * return nothing. Values arrive as 16-bit or 32-bit integers and BSTR strings, and a few
 * parameters are passed by reference so a handler can send values back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CybeNix
{
    /// <summary>
    /// ComImport with InterfaceIsIDispatch means these members are reached only through IDispatch
    /// by DispId, never through a vtable slot. The Guid is the interface identifier that matches
    /// this declaration to the component's event interface, so changing it breaks that match.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("92664E72-30A5-4007-BDB0-3DCFE56D3D46")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGarraRex_SURE_REC_VIEWER_SDKEvents
    {
        /// <summary>
        /// PreserveSig with InternalCall marks a declaration with no managed body whose signature
        /// is used exactly as written. The state arrives as a signed 16-bit value in the range
        /// -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void nx_on_system_state_changed(short state);

        /// <summary>
        /// The error code shares the short range, so a code above 32767 cannot be delivered through
        /// this signature.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nx_on_error(short error_code);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void nx_on_switch_changed(short sw_id);

        /// <summary>
        /// The click and double-click events pass x and y as short, so a coordinate above 32767
        /// cannot be carried. Mouse move and the drag events use int coordinates instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void nxm_on_left_down(short x, short y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void nxm_on_right_down(short x, short y);

        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_left_up(short x, short y);

        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_right_up(short x, short y);

        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_left_double_click(short x, short y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void nxm_on_right_double_click(short x, short y);

        /// <summary>
        /// The three identifiers are shorts. timestr arrives as a BSTR and is marshalled into a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void nx_on_event(short eventID, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string timestr);

        /// <summary>
        /// Drag enter and drag drop share one shape: a BSTR message followed by int coordinates.
        /// Drag leave, at DispId 12, carries no message and no position.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_drag_enter([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        void nxm_on_drag_leave();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void nxm_on_drag_drop([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);

        /// <summary>
        /// The first two shorts are the current mirroring values and the last two the defaults,
        /// with left-right ahead of top-down in each pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void TS_on_video_mirroring(short leftRight, short topDown, short defaultLR, short defaultTD);

        /// <summary>
        /// Most video-setting events follow this shape: the current value as short, then the
        /// maximum, minimum and default as ushort. The value tops out at 32767 while the bounds
        /// reach 65535. For example, a maximum of 40000 fits the ushort, but a value of 40000 would
        /// not fit the short.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_exposure(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
        void TS_on_video_white_balance(short value, ushort maxWB, ushort minWB, ushort defaultWB);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
        void TS_on_video_flicker_less_control(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker);

        [DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_iris_control(short value, ushort maxIris, ushort minIris, ushort defaultIris);

        /// <summary>
        /// Mouse move uses int coordinates, unlike the short coordinates of the click events.
        /// </summary>
        [DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_mouse_move(int x, int y);

        /// <summary>
        /// Both security switch events pass two shorts. The code does not fix how a short encodes
        /// an enabled or armed state.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        void TS_on_security_switch_state_changed(short type, short is_enabled);

        [DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_armed_state_changed(short is_armed, short is_enabled);

        [DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_mouse_leave();

        /// <summary>
        /// The camera list arrives as one BSTR, not as a COM array, so any splitting into entries
        /// happens on the managed side.
        /// </summary>
        [DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_associated_cam([MarshalAs(UnmanagedType.BStr)] string cam_list);

        [DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_sharpness(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness);

        /// <summary>
        /// Three settings are packed into one call, in the order brightness, contrast, saturation.
        /// Each group is a string value followed by its maximum, minimum and default as ushort, so
        /// here the current value is a string rather than the short used by the other video-setting
        /// events.
        /// </summary>
        [DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_camera_bcs([MarshalAs(UnmanagedType.BStr)] string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, [MarshalAs(UnmanagedType.BStr)] string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, [MarshalAs(UnmanagedType.BStr)] string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue);

        /// <summary>
        /// Each mask is 16 bits wide. The first two are unsigned, while switch_mask is signed, so
        /// its top bit reads as a negative number.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(26)]
        void TS_on_account_info(ushort cam_mask, ushort control_mask, short switch_mask);

        [DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_pa_wav_finished();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(28)]
        void TS_on_log_file_finished(short req_log_type);

        /// <summary>
        /// Four shorts describe recording and time-lapse settings, followed by the camera list as a
        /// BSTR. The change notice at DispId 30 carries no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(29)]
        void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        void TS_on_recording_info_changed();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(31)]
        void TS_on_100_fps_recording_received(short is_100_fps_recording);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(32)]
        void TS_on_com_port_setting_recevied(short type, short bitWiseEnable);

        /// <summary>
        /// start_date_time and data are passed by reference, so any value a handler assigns to them
        /// is returned to the caller. type, source_type and cam_num are by value.
        /// </summary>
        [DispId(33), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_com_port_run_time_data_received(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(34)]
        void TS_on_search_com_port_data_file_generated(short result);

        [DispId(35), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_osd_link_clicked([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);

        /// <summary>
        /// Every parameter except output_tx_serial is by reference, so the handler can write back
        /// acceptance, security mode, registration code, credentials and connection type.
        /// output_tx_serial is by value, and changes to it are not returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(36)]
        void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, ref short input_connection_type, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(37)]
        void TS_on_available_mx_digital_zoom_ratio_received([MarshalAs(UnmanagedType.BStr)] string zoom_ratio);

        [DispId(38), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_req_resolution_changed(short last_res_idx, short res_idx);

        /// <summary>
        /// The three values arrive as separate BSTR strings rather than COM arrays. Matching
        /// entries across them is left to the handler.
        /// </summary>
        [DispId(39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_event_suspension_received_event([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(40)]
        void TS_on_setting_saved(short is_saved);

        [DispId(41), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_hdd_state_changed(short hdd_status);

        /// <summary>
        /// Day-night mode carries only the current value, with no bounds or default.
        /// </summary>
        [DispId(42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_day_night_mode(short value);

        /// <summary>
        /// Sense-up and auto-iris sensitivity follow the value, maximum, minimum, default pattern
        /// of the other video settings.
        /// </summary>
        [DispId(43), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_sense_up_feature(short value, ushort maxSU, ushort minSU, ushort defaultSU);

        [DispId(44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_video_auto_iris_sensitivity(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris);

        /// <summary>
        /// This notice takes no arguments. DispId 49 is the variant that names a camera and a
        /// feature as ushort values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(45)]
        void TS_on_external_cam_properties_received();

        /// <summary>
        /// PA setting events report channel counts and selections as shorts. The acknowledgement
        /// and remote status events each pass a single short.
        /// </summary>
        [DispId(46), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_pa_setting_received(short max_pa_channel, short select_pa_channel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(47)]
        void TS_on_set_pa_setting_ack(short is_success);

        [DispId(48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_remote_pa_status_received(short status);

        [DispId(49), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort cam_id, ushort feature_id);

        /// <summary>
        /// All four audio channel values are ushort. DispId 50 is the highest in use, so a new
        /// event needs an unused number.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(50)]
        void TS_on_audio_source_settings_received(ushort audio_reception_channel_installed, ushort audio_pa_channel_installed, ushort audio_reception_channel_internal, ushort audio_reception_channel_external);
    }
}
