/*
 * Declares a dispatch-only COM callback interface and a set of delegate types shaped like some of
 * its methods. Callers reach each method through IDispatch::Invoke with a dispatch ID, and the
 * runtime maps that ID to the method carrying the matching DispId. It then converts the VARIANT
 * arguments to the declared .NET types, with BSTRs becoming strings and ref parameters copied back
 * after the call. Each delegate copies the parameter list, including ref and BStr marshaling, of
 * the interface method whose name it embeds. No state is held here; every member is a declaration.
 */
namespace TordaRex
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// ComImport marks the interface as defined outside .NET, so the runtime identifies it only by
    /// this Guid. If the GUID differs from the interface ID the COM side uses, lookups by IID fail
    /// and no callbacks arrive.
    /// </summary>
    [ComImport()]
    [Guid("8B29D92A-14A7-4812-A042-3ECDF2C00879")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_VMS_PROEvents
    {
        
        /// <summary>
        /// With InterfaceIsIDispatch, calls are matched by DispId, not by declaration order.
        /// Methods may be moved freely, but each DispId must keep the number the caller sends, or
        /// the call lands on another method or on none.
        /// </summary>
        [DispId(1)]
        void nx_on_system_state_changed(
            [In()] short state);
        
        /// <summary>
        /// error_code arrives as a 16-bit signed value, so codes range from -32768 to 32767.
        /// </summary>
        [DispId(2)]
        void nx_on_error(
            [In()] short error_code);
        
        [DispId(3)]
        void nx_on_switch_changed(
            [In()] short sw_id);
        
        /// <summary>
        /// Click events take x and y as short, so coordinates are limited to -32768..32767. The
        /// drag and mouse-move events below take int instead.
        /// </summary>
        [DispId(4)]
        void nxm_on_left_down(
            [In()] short x, 
            [In()] short y);
        
        [DispId(5)]
        void nxm_on_right_down(
            [In()] short x, 
            [In()] short y);
        
        [DispId(6)]
        void nxm_on_left_up(
            [In()] short x, 
            [In()] short y);
        
        [DispId(7)]
        void nxm_on_right_up(
            [In()] short x, 
            [In()] short y);
        
        [DispId(8)]
        void nxm_on_left_double_click(
            [In()] short x, 
            [In()] short y);
        
        [DispId(9)]
        void nxm_on_right_double_click(
            [In()] short x, 
            [In()] short y);
        
        /// <summary>
        /// Six arguments arrive in this order. timestr is a BSTR and arrives as a .NET string, not
        /// a DateTime, so any time parsing is left to the handler. vaType is a byte (0..255) and
        /// triggeringStatus a 32-bit int.
        /// </summary>
        [DispId(10)]
        void nx_on_event(
            [In()] short eventID, 
            [In()] short srcID, 
            [In()] short state, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string timestr, 
            [In()] byte vaType, 
            [In()] int triggeringStatus);
        
        /// <summary>
        /// Drag callbacks pair a BSTR message with int coordinates, unlike the short coordinates of
        /// the click events.
        /// </summary>
        [DispId(11)]
        void nxm_on_drag_enter(
            [In()] [MarshalAs(UnmanagedType.BStr)] string message, 
            [In()] int x, 
            [In()] int y);
        
        /// <summary>
        /// Takes no arguments, so only DispId 12 identifies the call.
        /// </summary>
        [DispId(12)]
        void nxm_on_drag_leave();
        
        [DispId(13)]
        void nxm_on_drag_drop(
            [In()] [MarshalAs(UnmanagedType.BStr)] string message, 
            [In()] int x, 
            [In()] int y);
        
        /// <summary>
        /// All four values are signed shorts, passed as raw numbers with no conversion to bool.
        /// </summary>
        [DispId(14)]
        void TS_on_video_mirroring(
            [In()] short leftRight, 
            [In()] short topDown, 
            [In()] short defaultLR, 
            [In()] short defaultTD);
        
        /// <summary>
        /// value is a signed short while its limits are ushort. Comparing them widens both to int,
        /// so a value of -1 falls below a minimum of 0, and a maximum of 40000 is valid even though
        /// it exceeds the short range.
        /// </summary>
        [DispId(15)]
        void TS_on_video_exposure(
            [In()] short value, 
            [In()] ushort maxExposure, 
            [In()] ushort minExpose, 
            [In()] ushort defaultExposure);
        
        /// <summary>
        /// Has the same value-plus-three-limits shape as the exposure callback: one short value
        /// followed by ushort maximum, minimum and default.
        /// </summary>
        [DispId(16)]
        void TS_on_video_white_balance(
            [In()] short value, 
            [In()] ushort maxWB, 
            [In()] ushort minWB, 
            [In()] ushort defaultWB);
        
        /// <summary>
        /// Has the same short value and ushort maximum, minimum and default layout as the other
        /// video callbacks.
        /// </summary>
        [DispId(17)]
        void TS_on_video_flicker_less_control(
            [In()] short value, 
            [In()] ushort maxFlicker, 
            [In()] ushort minFlicker, 
            [In()] ushort defaultFlicker);
        
        /// <summary>
        /// Has the same four-argument layout as the other video control callbacks.
        /// </summary>
        [DispId(18)]
        void TS_on_video_iris_control(
            [In()] short value, 
            [In()] ushort maxIris, 
            [In()] ushort minIris, 
            [In()] ushort defaultIris);
        
        /// <summary>
        /// Coordinates here are 32-bit ints.
        /// </summary>
        [DispId(19)]
        void nxm_on_mouse_move(
            [In()] int x, 
            [In()] int y);
        
        /// <summary>
        /// Both arguments are shorts rather than bool, so the handler receives the raw number that
        /// was sent.
        /// </summary>
        [DispId(20)]
        void TS_on_security_switch_state_changed(
            [In()] short type, 
            [In()] short is_enabled);
        
        [DispId(21)]
        void TS_on_armed_state_changed(
            [In()] short is_armed, 
            [In()] short is_enabled);
        
        [DispId(22)]
        void nxm_on_mouse_leave();
        
        /// <summary>
        /// cam_list is a single BSTR. Its internal format is not defined by this declaration.
        /// </summary>
        [DispId(23)]
        void TS_on_associated_cam(
            [In()] [MarshalAs(UnmanagedType.BStr)] string cam_list);
        
        /// <summary>
        /// Follows the same short value with ushort maximum, minimum and default pattern as the
        /// other video callbacks.
        /// </summary>
        [DispId(24)]
        void TS_on_video_sharpness(
            [In()] short value, 
            [In()] ushort maxSharpness, 
            [In()] ushort minSharpness, 
            [In()] ushort defaultSharpness);
        
        /// <summary>
        /// Three groups arrive in a fixed order: brightness, then contrast, then saturation. Each
        /// group is a BSTR value followed by ushort maximum, minimum and default. The current value
        /// is a string, not a number, so comparing it with its limits needs a parse first.
        /// </summary>
        [DispId(25)]
        void TS_on_camera_bcs(
            [In()] [MarshalAs(UnmanagedType.BStr)] string brightnessStr, 
            [In()] ushort brightnessMaxValue, 
            [In()] ushort brightnessMinValue, 
            [In()] ushort brightnessDefaultValue, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string constrastStr, 
            [In()] ushort constrastMaxValue, 
            [In()] ushort constrastMinValue, 
            [In()] ushort constrastDefaultValue, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string saturationStr, 
            [In()] ushort saturationMaxValue, 
            [In()] ushort saturationMinValue, 
            [In()] ushort saturationDefaultValue);
        
        /// <summary>
        /// The two uint masks carry 32 bits each and control_mask carries 16.
        /// remote_idle_time_in_sec is a ushort, so its largest value is 65535 seconds, about 18.2
        /// hours.
        /// </summary>
        [DispId(26)]
        void TS_on_account_info(
            [In()] uint cam_mask, 
            [In()] ushort control_mask, 
            [In()] uint switch_mask, 
            [In()] ushort remote_idle_time_in_sec);
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DispId(27)]
        void TS_on_pa_wav_finished();
        
        /// <summary>
        /// req_log_type is a single short passed through unchanged.
        /// </summary>
        [DispId(28)]
        void TS_on_log_file_finished(
            [In()] short req_log_type);
        
        /// <summary>
        /// Four shorts come first, then a BSTR camera list, then a ushort recording_media_mask that
        /// carries 16 bits.
        /// </summary>
        [DispId(29)]
        void TS_on_recording_info(
            [In()] short is_recording_enabled, 
            [In()] short is_time_lapse_enabled, 
            [In()] short time_lapse_mode, 
            [In()] short recording_mode, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string cam_list, 
            [In()] ushort recording_media_mask);
        
        /// <summary>
        /// Takes no arguments, so it carries no changed values itself.
        /// </summary>
        [DispId(30)]
        void TS_on_recording_info_changed();
        
        /// <summary>
        /// The value arrives as a short rather than bool.
        /// </summary>
        [DispId(31)]
        void TS_on_100_fps_recording_received(
            [In()] short is_100_fps_recording);
        
        /// <summary>
        /// The method name is spelled as declared; the delegate below repeats the same spelling, so
        /// renaming one requires renaming the other. bitWiseEnable is a short, giving 16 bits.
        /// </summary>
        [DispId(32)]
        void TS_on_com_port_setting_recevied(
            [In()] short type, 
            [In()] short bitWiseEnable);
        
        /// <summary>
        /// start_date_time and data are ref BSTRs without In, so they are passed by reference. A
        /// string the handler assigns to either is copied back to the caller when the method
        /// returns.
        /// </summary>
        [DispId(33)]
        void TS_on_com_port_run_time_data_received(
            [In()] short type, 
            [In()] short source_type, 
            [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, 
            [In()] short cam_num, 
            [MarshalAs(UnmanagedType.BStr)] ref string data);
        
        /// <summary>
        /// result is a single short.
        /// </summary>
        [DispId(34)]
        void TS_on_search_com_port_data_file_generated(
            [In()] short result);
        
        /// <summary>
        /// Both arguments are input-only BSTRs.
        /// </summary>
        [DispId(35)]
        void TS_on_osd_link_clicked(
            [In()] [MarshalAs(UnmanagedType.BStr)] string type, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string str);
        
        /// <summary>
        /// Six parameters are ref, so values the handler assigns before returning are copied back
        /// to the caller. output_tx_serial is the only input-only argument. Values set after the
        /// method returns, for example from another thread, never reach the caller.
        /// </summary>
        [DispId(36)]
        void TS_on_dialback_authentication_request(
            ref short input_is_accept, 
            ref short input_security_mode, 
            [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, 
            [MarshalAs(UnmanagedType.BStr)] ref string input_username, 
            [MarshalAs(UnmanagedType.BStr)] ref string input_password, 
            ref short input_connection_type, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);
        
        /// <summary>
        /// zoom_ratio arrives as one string, not as a number.
        /// </summary>
        [DispId(37)]
        void TS_on_available_mx_digital_zoom_ratio_received(
            [In()] [MarshalAs(UnmanagedType.BStr)] string zoom_ratio);
        
        /// <summary>
        /// Both indexes are shorts, passed in previous-then-new order.
        /// </summary>
        [DispId(38)]
        void TS_on_req_resolution_changed(
            [In()] short last_res_idx, 
            [In()] short res_idx);
        
        /// <summary>
        /// The three names end in Array, but each is marshaled as one BSTR, so any splitting into
        /// elements happens in the handler.
        /// </summary>
        [DispId(39)]
        void TS_on_event_suspension_received_event(
            [In()] [MarshalAs(UnmanagedType.BStr)] string eventIDArray, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, 
            [In()] [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);
        
        /// <summary>
        /// is_saved is a short rather than bool.
        /// </summary>
        [DispId(40)]
        void TS_on_setting_saved(
            [In()] short is_saved);
        
        /// <summary>
        /// hdd_status is a single short.
        /// </summary>
        [DispId(41)]
        void TS_on_hdd_state_changed(
            [In()] short hdd_status);
        
        /// <summary>
        /// Takes only the current value, with no range arguments.
        /// </summary>
        [DispId(42)]
        void TS_on_video_day_night_mode(
            [In()] short value);
        
        /// <summary>
        /// Follows the short value with ushort maximum, minimum and default layout.
        /// </summary>
        [DispId(43)]
        void TS_on_video_sense_up_feature(
            [In()] short value, 
            [In()] ushort maxSU, 
            [In()] ushort minSU, 
            [In()] ushort defaultSU);
        
        /// <summary>
        /// Has the same four-argument layout as the other video callbacks.
        /// </summary>
        [DispId(44)]
        void TS_on_video_auto_iris_sensitivity(
            [In()] short value, 
            [In()] ushort maxAiris, 
            [In()] ushort minAiris, 
            [In()] ushort defaultAiris);
        
        /// <summary>
        /// Takes no arguments; the DispId 49 variant carries a camera and feature ID instead.
        /// </summary>
        [DispId(45)]
        void TS_on_external_cam_properties_received();
        
        /// <summary>
        /// Both channel values are shorts.
        /// </summary>
        [DispId(46)]
        void TS_on_pa_setting_received(
            [In()] short max_pa_channel, 
            [In()] short select_pa_channel);
        
        /// <summary>
        /// is_success is a short rather than bool.
        /// </summary>
        [DispId(47)]
        void TS_on_set_pa_setting_ack(
            [In()] short is_success);
        
        [DispId(48)]
        void TS_on_remote_pa_status_received(
            [In()] short status);
        
        [DispId(49)]
        void TS_on_external_cam_properties_with_cam_id_feature_id_received(
            [In()] ushort cam_id, 
            [In()] ushort feature_id);
        
        /// <summary>
        /// Seven uint values arrive in this fixed order, each 32 bits wide.
        /// </summary>
        [DispId(50)]
        void TS_on_audio_source_settings_received(
            [In()] uint audio_reception_channel_installed, 
            [In()] uint audio_pa_channel_installed, 
            [In()] uint audio_reception_channel_internal, 
            [In()] uint audio_reception_channel_external, 
            [In()] uint audio_pa_channel_internal, 
            [In()] uint audio_pa_channel_external, 
            [In()] uint audio_pa_channel_quality);
        
        /// <summary>
        /// DispId 51 sits among methods with other numbers; declaration order does not matter for a
        /// dispatch interface, only the ID does.
        /// </summary>
        [DispId(51)]
        void nxm_on_drag_over(
            [In()] [MarshalAs(UnmanagedType.BStr)] string message, 
            [In()] int x, 
            [In()] int y);
        
        /// <summary>
        /// errorCode is a short.
        /// </summary>
        [DispId(52)]
        void TS_on_download_ptz_driver_completed(
            [In()] short errorCode);
        
        /// <summary>
        /// Both values are ushort, including is_associated.
        /// </summary>
        [DispId(53)]
        void TS_on_associated_fisheye_changed(
            [In()] ushort cam_id, 
            [In()] ushort is_associated);
        
        /// <summary>
        /// Always 27 arguments: three bytes followed by twelve fixed x/y double pairs. The
        /// signature does not tie number_of_points to how many pairs are filled, so a handler must
        /// read the count itself; a byte can hold up to 255, well above twelve.
        /// </summary>
        [DispId(54)]
        void TS_on_intrusion_area_received(
            [In()] byte cam_id, 
            [In()] byte area_id, 
            [In()] byte number_of_points, 
            [In()] double point1_x, 
            [In()] double point1_y, 
            [In()] double point2_x, 
            [In()] double point2_y, 
            [In()] double point3_x, 
            [In()] double point3_y, 
            [In()] double point4_x, 
            [In()] double point4_y, 
            [In()] double point5_x, 
            [In()] double point5_y, 
            [In()] double point6_x, 
            [In()] double point6_y, 
            [In()] double point7_x, 
            [In()] double point7_y, 
            [In()] double point8_x, 
            [In()] double point8_y, 
            [In()] double point9_x, 
            [In()] double point9_y, 
            [In()] double point10_x, 
            [In()] double point10_y, 
            [In()] double point11_x, 
            [In()] double point11_y, 
            [In()] double point12_x, 
            [In()] double point12_y);
        
        /// <summary>
        /// Same 27-argument layout as the intrusion area callback: three byte IDs and a count, then
        /// twelve fixed double pairs.
        /// </summary>
        [DispId(55)]
        void TS_on_missing_object_area_received(
            [In()] byte cam_id, 
            [In()] byte area_id, 
            [In()] byte number_of_points, 
            [In()] double point1_x, 
            [In()] double point1_y, 
            [In()] double point2_x, 
            [In()] double point2_y, 
            [In()] double point3_x, 
            [In()] double point3_y, 
            [In()] double point4_x, 
            [In()] double point4_y, 
            [In()] double point5_x, 
            [In()] double point5_y, 
            [In()] double point6_x, 
            [In()] double point6_y, 
            [In()] double point7_x, 
            [In()] double point7_y, 
            [In()] double point8_x, 
            [In()] double point8_y, 
            [In()] double point9_x, 
            [In()] double point9_y, 
            [In()] double point10_x, 
            [In()] double point10_y, 
            [In()] double point11_x, 
            [In()] double point11_y, 
            [In()] double point12_x, 
            [In()] double point12_y);
        
        /// <summary>
        /// Carries four bytes and exactly two x/y pairs, regardless of total_number_of_points.
        /// </summary>
        [DispId(56)]
        void TS_on_line_crossing_line_received(
            [In()] byte cam_id, 
            [In()] byte line_id, 
            [In()] byte total_number_of_points, 
            [In()] byte direction, 
            [In()] double point1_x, 
            [In()] double point1_y, 
            [In()] double point2_x, 
            [In()] double point2_y);
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DispId(57)]
        void TS_on_finish_camera_properties_event_received();
        
        /// <summary>
        /// min_version arrives as a string, so it is not compared numerically here.
        /// </summary>
        [DispId(58)]
        void TS_on_min_software_version_received(
            [In()] [MarshalAs(UnmanagedType.BStr)] string min_version);
        
        /// <summary>
        /// cam_num is a ushort.
        /// </summary>
        [DispId(59)]
        void TS_on_playback_thumbnail_received_event(
            [In()] ushort cam_num);
        
        /// <summary>
        /// event_enabled is a byte but va_enabled is a 32-bit int, so the two flags arrive with
        /// different widths.
        /// </summary>
        [DispId(60)]
        void TS_on_va_enabled_changed(
            [In()] byte cam_id, 
            [In()] byte event_enabled, 
            [In()] int va_enabled);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM type export. They remain ordinary managed
    /// types whose parameter lists mirror the interface methods.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler(short is_100_fps_recording);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler(short is_armed, short is_enabled);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler([MarshalAs(UnmanagedType.BStr)] string cam_list);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler(ushort cam_id, ushort is_associated);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external, uint audio_pa_channel_internal, uint audio_pa_channel_external, uint audio_pa_channel_quality);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string zoom_ratio);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler([MarshalAs(UnmanagedType.BStr)] string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, [MarshalAs(UnmanagedType.BStr)] string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, [MarshalAs(UnmanagedType.BStr)] string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue);
    
    /// <summary>
    /// Keeps ref on both strings, matching the interface method, so a handler of this type can pass
    /// new values back.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler(short type, short bitWiseEnable);
    
    /// <summary>
    /// Mirrors the six ref parameters of the interface method. Dropping ref here would make this
    /// delegate's signature differ from the interface method it mirrors.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, ref short input_connection_type, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler(short errorCode);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_receivedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(ushort cam_id, ushort feature_id);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_finish_camera_properties_event_receivedEventHandler();
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler(short hdd_status);
    
    /// <summary>
    /// Repeats the fixed 27-argument layout, so a handler must accept all twelve coordinate pairs.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler(short req_log_type);
    
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string min_version);
    
    /// <summary>
    /// Same layout as the intrusion area delegate: three bytes and twelve double pairs.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);
}
