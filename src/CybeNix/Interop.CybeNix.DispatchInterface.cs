/*
 * Declares a dispatch-only COM interface that the runtime binds onto an existing COM object, so
 * every call goes through IDispatch::Invoke. Each call is matched to the component by the member's
 * DispId rather than by its position in the interface, so DispIds must stay exactly as the
 * component publishes them. Most members return a short and pass further results back through ref
 * parameters. Strings cross as BSTRs, and object-typed parameters and results cross as VARIANTs.
 * The interface holds no state, and a failing Invoke surfaces to the caller as a COMException
 * rather than as a return value.
 */
using System;
using System.Runtime.InteropServices;

namespace CybeNix
{
    [Guid("E64F9057-8D33-4943-B4AF-7C3C6DA40D0F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public partial interface _DGarraRex_SURE_REC_VIEWER_SDK
    {
        /// <summary>
        /// DispId -552 is the standard ActiveX About-box dispatch identifier, so this member is
        /// reached through the same number any container uses for a control's About dialog.
        /// </summary>
        [DispId(-552)]
        void AboutBox();

        /// <summary>
        /// The DispIds mix hexadecimal and decimal literals, and only their numeric value matters.
        /// Changing any number would route the call to a different method on the component, or to
        /// none.
        /// </summary>
        [DispId(0xe)]
        short nxp_pan_tilt_start(short cam_id, short direction, short speed_level);

        [DispId(0xf)]
        short nxp_pan_tilt_stop(short cam_id);

        [DispId(0x10)]
        short nxp_zoom_start(short cam_id, short direction);

        [DispId(0x11)]
        short nxp_zoom_stop(short cam_id);

        [DispId(0x12)]
        short nxp_recall_preset(short cam_id, short preset_id);

        [DispId(0x13)]
        short nxp_focus_start(short cam_id, short action);

        /// <summary>
        /// The decimal 20 equals 0x14, which keeps this member in sequence between nxp_focus_start
        /// at 0x13 and nxp_iris_start at 0x15.
        /// </summary>
        [DispId(20)]
        short nxp_focus_stop(short cam_id);

        [DispId(0x15)]
        short nxp_iris_start(short cam_id, short action);

        [DispId(0x16)]
        short nxp_iris_stop(short cam_id);

        [DispId(0x17)]
        short nxp_auto_pan_start(short cam_id, short speed_level);

        [DispId(0x18)]
        short nxp_auto_pan_stop(short cam_id);

        [DispId(0x19)]
        short nxp_patrol_start(short cam_id, short patrol_id);

        [DispId(0x1a)]
        short nxp_patrol_stop(short cam_id);

        /// <summary>
        /// Both parameters are outputs that are read after the call. The caller's starting string
        /// is sent in as a BSTR, and the BSTR the component hands back replaces the variable.
        /// </summary>
        [DispId(0x1b)]
        short nxp_get_ptz_status(ref short status, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string protocol_code);

        [DispId(0x1d)]
        short nx_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        [DispId(0x1e)]
        short nxa_start_pa_wav_file([MarshalAs(UnmanagedType.BStr)] string wav_filename);

        [DispId(0x1f)]
        short nxa_stop_pa_wav_file();

        /// <summary>
        /// The result is a VARIANT converted to whatever managed type it holds, for example a
        /// SAFEARRAY arrives as a managed array. Callers must therefore test its runtime type
        /// rather than assume one. Width, height, size and the date-time string come back only
        /// through the ref arguments.
        /// </summary>
        [DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object nxadv_get_image_variant(ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        [DispId(0x2d)]
        short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);

        [DispId(0x2e)]
        short TS_get_var([MarshalAs(UnmanagedType.BStr)] string fn, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string arg);

        [DispId(0x2f)]
        short nxadv_set_request_stream_res(short mode);

        [DispId(0x30)]
        short nxadv_get_requested_stream_res(ref short mode);

        /// <summary>
        /// The argument order must match the component's, since dispatch arguments are positional.
        /// Compared with nxadv_get_image_variant, out_cam_id sits between the return code and the
        /// width, so copying a call from that method shifts every later value by one.
        /// </summary>
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        [DispId(0x34)]
        short TS_clear_event();

        [DispId(0x35)]
        short TS_get_video_mirroring();

        [DispId(0x36)]
        short TS_get_video_exposure();

        [DispId(0x37)]
        short TS_get_video_white_balance();

        [DispId(0x38)]
        short TS_get_video_flicker_less_control();

        [DispId(0x39)]
        short TS_get_video_iris_control();

        [DispId(0x3a)]
        short TS_set_video_mirroring(short isLeftRight, short isTopDown);

        [DispId(0x3b)]
        short TS_set_video_exposure(short value);

        [DispId(60)]
        short TS_set_video_white_balance(short value);

        [DispId(0x3d)]
        short TS_set_video_flicker_less_control(short value);

        [DispId(0x3e)]
        short TS_set_video_iris_control(short value);

        [DispId(0x42)]
        short nxa_start_audio();

        [DispId(0x43)]
        short nxa_stop_audio();

        [DispId(0x44)]
        short TS_get_is_support_feature(int id, ref short is_supported);

        [DispId(0x45)]
        short TS_recall_preset(short cam_id, short preset_id);

        [DispId(70)]
        short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        [DispId(0x47)]
        short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled);

        [DispId(0x48)]
        short nxp_get_ptz_cam_state(short cam_id, ref short state);

        [DispId(0x4a)]
        short TS_set_osd_text(short color, short bg_color);

        [DispId(0x4b)]
        short TS_get_video_sharpness();

        [DispId(0x4c)]
        short TS_set_video_sharpness(short value);

        /// <summary>
        /// Unlike the _ex setters, which take two ushort values, this method takes a short camera
        /// index and an int value. These travel as VT_I2 and VT_I4, so the component receives
        /// different variant types depending on which family is called.
        /// </summary>
        [DispId(0x4d)]
        short TS_set_video_brightness(short cam_index, int value);

        [DispId(0x4e)]
        short TS_set_video_contrast(short cam_index, int value);

        [DispId(0x4f)]
        short TS_set_video_saturation(short cam_index, int value);

        [DispId(80)]
        short TS_save_change();

        [DispId(0x51)]
        short TS_get_windows_BCS();

        [DispId(0x52)]
        short TS_request_trace_log(short log_type, short page_num, [MarshalAs(UnmanagedType.BStr)] string logPath);

        [DispId(0x53)]
        short TS_start_recording([MarshalAs(UnmanagedType.BStr)] string cam_list);

        [DispId(0x54)]
        short TS_stop_recording();

        [DispId(0x55)]
        short TS_get_hdd_status(ref short status);

        [DispId(0x56)]
        short TS_request_recording_info();

        [DispId(0x57)]
        short TS_start_scheduled_recording();

        [DispId(0x58)]
        short TS_stop_scheduled_recording();

        [DispId(0x59)]
        short TS_request_is_100fps_recording();

        [DispId(90)]
        short TS_get_arm_mode(ref short arm_mode);

        [DispId(0x5b)]
        short TS_get_arm_schedule_state(ref short state);

        [DispId(0x5c)]
        short TS_set_arm_schedule_state(short state);

        [DispId(0x5d)]
        short TS_set_software_arm_state(short state);

        [DispId(0x5e)]
        short TS_get_security_switch_status(ref short is_locked, ref short is_enabled);

        /// <summary>
        /// The four doubles travel as VT_R8 ratios and the last three arguments as VT_I2. Positions
        /// matter here because source and dest pairs share the same type: swapping them compiles
        /// and still dispatches.
        /// </summary>
        [DispId(0x5f)]
        short TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);

        [DispId(0x60)]
        short TS_get_digital_zoom();

        [DispId(0x61)]
        short TS_get_mx_digital_zoom(ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio);

        /// <summary>
        /// This method returns void, so all of its results arrive through the four ref doubles. The
        /// values those variables hold beforehand are sent to the component as well.
        /// </summary>
        [DispId(0x62)]
        void TS_convert_cam_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);

        [DispId(0x63)]
        short TS_set_overlay_icon_list(short icon_list_id, [MarshalAs(UnmanagedType.BStr)] string fname);

        /// <summary>
        /// is_flash is a managed bool, which is sent through dispatch as a VT_BOOL VARIANT. The
        /// other five arguments go as VT_I2.
        /// </summary>
        [DispId(100)]
        short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);

        [DispId(0x65)]
        short TS_disable_overlay_icon(short cam_id, short icon_id);

        [DispId(0x66)]
        short TS_get_com_port_setting(short type);

        [DispId(0x67)]
        short TS_set_com_port_setting(short type, short bitWiseEnable);

        /// <summary>
        /// cam_mask is a ulong and searchFilterMask a ushort, so they cross as unsigned VARIANT
        /// types, VT_UI8 and VT_UI2. The three date and keyword strings and the target path cross
        /// as BSTRs.
        /// </summary>
        [DispId(0x68)]
        short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);

        [DispId(0x69)]
        short TS_start_dialback_standby(short port, short type);

        [DispId(0x6a)]
        short TS_stop_dialback_standby();

        [DispId(0x6b)]
        short TS_set_quality(short quality);

        [DispId(0x6c)]
        short TS_get_quality(ref short quality);

        [DispId(0x6d)]
        short TS_get_current_frame_datetime([In, Out, MarshalAs(UnmanagedType.BStr)] ref string datetime_str);

        [DispId(110)]
        short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);

        /// <summary>
        /// Unlike TS_set_digital_zoom, the zoom ratio here is a single byte. This matches the byte
        /// ref that TS_get_mx_digital_zoom returns.
        /// </summary>
        [DispId(0x6f)]
        short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio);

        [DispId(0x70)]
        short TS_set_mx_digital_zoom_offset(short delta_x_percent, short delta_y_percent);

        [DispId(0x71)]
        short TS_request_available_mx_digital_zoom_ratio();

        /// <summary>
        /// This method has no return value, so the border width and height come back only through
        /// the two ref shorts.
        /// </summary>
        [DispId(0x72)]
        void TS_get_digital_zoom_border_size(ref short border_w, ref short border_h);

        /// <summary>
        /// This method mirrors TS_convert_cam_pixel_into_ratio, except that it returns a short and
        /// reports the video position as two short percents instead of two double ratios.
        /// </summary>
        [DispId(0x73)]
        short TS_convert_mx_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent);

        [DispId(0x74)]
        short TS_get_streaming_resolution(ref short w, ref short h);

        /// <summary>
        /// aux_data is wrapped in a VARIANT, so a managed array is sent as a SAFEARRAY.
        /// aux_data_size is a separate int that is not derived from the array, so the caller has to
        /// keep the two consistent.
        /// </summary>
        [DispId(0x75)]
        short TS_send_aux_data_out([MarshalAs(UnmanagedType.Struct)] object aux_data, int aux_data_size);

        [DispId(0x76)]
        short TS_send_aux_data_delay(int delay_time);

        [DispId(0x77)]
        short TS_get_ptz_id([In, Out, MarshalAs(UnmanagedType.BStr)] ref string ptzIDList);

        [DispId(0x79)]
        short TS_get_event_suspension();

        /// <summary>
        /// The three ID and time lists are passed as plain BSTR strings. numOfEvent is sent
        /// alongside them, and nothing here ties it to the contents of the strings.
        /// </summary>
        [DispId(0x7a)]
        short TS_set_event_suspension(short mode, short numOfEvent, [MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string souceIDArray, [MarshalAs(UnmanagedType.BStr)] string suspensionTimeArray);

        [DispId(0x7b)]
        short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart);

        [DispId(0x7c)]
        short TS_get_ptz_aux_name(short cam_id, short aux_id, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string aux_name);

        [DispId(0x7d)]
        short TS_request_hdd_status();

        [DispId(0x7e)]
        short TS_set_display_site_name_only(short display_site_name_only);

        [DispId(0x7f)]
        short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode);

        [DispId(0x80)]
        short TS_get_switch_name(short sw_id, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sw_name);

        [DispId(0x81)]
        short TS_get_alarm_name(short id, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string name);

        [DispId(130)]
        short TS_get_video_day_night_mode();

        [DispId(0x83)]
        short TS_set_video_day_night_mode(short value);

        [DispId(0x84)]
        short TS_set_my_temp_throughput_control(int throughputValueIn100bps);

        [DispId(0x85)]
        short TS_get_video_sense_up_feature();

        [DispId(0x86)]
        short TS_set_video_sense_up_feature(short value);

        [DispId(0x87)]
        short TS_get_video_auto_iris_sensitivity();

        [DispId(0x88)]
        short TS_set_video_auto_iris_sensitivity(short value);

        /// <summary>
        /// This method follows the same VARIANT-return pattern as TS_get_image_variant, but the
        /// camera is chosen by an input cam_index rather than reported through a ref output.
        /// </summary>
        [DispId(0x89)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        [DispId(0x8a)]
        void TS_req_external_camera_properties();

        /// <summary>
        /// All results of this _ex getter and its siblings arrive through seven ushort refs in a
        /// fixed order: support, current value, maximum, minimum, default, step. Maximum comes
        /// before minimum, so passing variables in min-then-max order would silently swap them.
        /// </summary>
        [DispId(0x8b)]
        void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x8c)]
        void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x8d)]
        void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x8e)]
        void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x8f)]
        void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x90)]
        void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x91)]
        void TS_get_agc_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x92)]
        void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x93)]
        void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x94)]
        void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0x95)]
        void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// The _ex setters return nothing, so no status can be read back from the call. Confirming
        /// a change means calling the matching _ex getter afterwards.
        /// </summary>
        [DispId(150)]
        void TS_set_video_brightness_ex(ushort cam_id, ushort value);

        [DispId(0x97)]
        void TS_set_video_contrast_ex(ushort cam_id, ushort value);

        [DispId(0x98)]
        void TS_set_video_saturation_ex(ushort cam_id, ushort value);

        [DispId(0x99)]
        void TS_set_video_sharpness_ex(ushort cam_id, ushort value);

        [DispId(0x9a)]
        void TS_set_video_exposure_ex(ushort cam_id, ushort value);

        [DispId(0x9b)]
        void TS_set_iris_control_ex(ushort cam_id, ushort value);

        [DispId(0x9c)]
        void TS_set_agc_control_ex(ushort cam_id, ushort value);

        [DispId(0x9d)]
        void TS_set_mirror_control_ex(ushort cam_id, ushort value);

        [DispId(0x9e)]
        void TS_set_white_balance_ex(ushort cam_id, ushort value);

        [DispId(0x9f)]
        void TS_set_flickerless_control_ex(ushort cam_id, ushort value);

        [DispId(160)]
        void TS_set_daynight_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// The answer is written into the ref short. The returned short is separate from that
        /// answer, so callers read each on its own.
        /// </summary>
        [DispId(0xa1)]
        short TS_get_is_basic_admin_user(ref short is_basic_admin_user);

        [DispId(0xa2)]
        short TS_get_pa_setting();

        [DispId(0xa3)]
        short TS_set_pa_setting(short channel);

        [DispId(0xa4)]
        short nxp_program_preset(short cam_id, short preset_id);

        [DispId(0xa5)]
        short TS_wiper_start(short cam_index);

        [DispId(0xa6)]
        short TS_wiper_stop(short cam_index);

        [DispId(0xa7)]
        short TS_washer_start(short cam_index);

        [DispId(0xa8)]
        short TS_washer_stop(short cam_index);

        [DispId(0xa9)]
        short TS_add_patrol(short cam_id, short preset_id);

        [DispId(170)]
        short TS_del_patrol(short cam_id, short preset_id);

        /// <summary>
        /// Support comes back as a ushort ref, and the zoom ratio value as a BSTR that replaces the
        /// caller's string.
        /// </summary>
        [DispId(0xab)]
        void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string zoom_ratio_value);

        [DispId(0xac)]
        short TS_select_cam(ushort is_selected);

        [DispId(0xad)]
        short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);

        /// <summary>
        /// This method takes a camera and a feature number as two ushort values. Unlike
        /// TS_req_external_camera_properties, which takes no arguments, it names both explicitly.
        /// </summary>
        [DispId(0xae)]
        void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id);

        [DispId(0xaf)]
        void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0xb0)]
        void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [DispId(0xb1)]
        void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value);

        [DispId(0xb2)]
        void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value);

        /// <summary>
        /// buffer is wrapped in a VARIANT, so an array arrives as a SAFEARRAY. layer_w and layer_h
        /// are sent separately as shorts, and nothing here checks them against the buffer's length.
        /// </summary>
        [DispId(0xb3)]
        short TS_set_custom_layer(short cam_id, [MarshalAs(UnmanagedType.Struct)] object buffer, short layer_w, short layer_h, short orien_mode);

        [DispId(180)]
        short TS_clear_custom_layer(short cam_id);

        /// <summary>
        /// The timestamp is split into eight separate int arguments, from year through
        /// milliseconds. searchDataInfoType travels as an unsigned byte, and camIndex and encoding
        /// as ushort. dataLen is passed alongside the data BSTR rather than computed from it, so
        /// the caller must supply it.
        /// </summary>
        [DispId(0xb5)]
        short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);
    }
}
