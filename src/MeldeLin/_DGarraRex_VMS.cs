/*
 * Declares how callers drive the control through IDispatch. Each property read or write and each
 * method call is sent by member name, with its arguments in the declared order and types.
 * Arguments marked ref come back holding whatever the control wrote into them. The interface holds
 * no state and checks nothing. Any range or call order the control needs must be kept by the
 * caller.
 */
namespace MeldeLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch interface of the GarraRex_VMS live-video control (GarraRex_VMS.ocx). The control's
    /// type library is in no file of this code base, so neither this interface's id nor its
    /// dispatch ids are known. It is declared with IDispatch's id and without dispatch ids, so each
    /// call is bound by the member's name (IDispatch::GetIDsOfNames). It holds the members the
    /// wrapper calls.
    /// </summary>
    [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_VMS
    {
        /// <summary>
        /// nx_switch1 to nx_switch32 are 32 separate properties, each sent by its own name, and
        /// there is no indexed accessor. Code that picks a switch by number must map the number to
        /// one of these names itself. Because binding is by name, renaming any member here stops
        /// that call from reaching the control.
        /// </summary>
        short nx_switch1 { get; set; }

        short nx_switch2 { get; set; }

        short nx_switch3 { get; set; }

        short nx_switch4 { get; set; }

        short nx_switch5 { get; set; }

        short nx_switch6 { get; set; }

        short nx_switch7 { get; set; }

        short nx_switch8 { get; set; }

        short nx_switch9 { get; set; }

        short nx_switch10 { get; set; }

        short nx_switch11 { get; set; }

        short nx_switch12 { get; set; }

        short nx_switch13 { get; set; }

        short nx_switch14 { get; set; }

        short nx_switch15 { get; set; }

        short nx_switch16 { get; set; }

        short nx_switch17 { get; set; }

        short nx_switch18 { get; set; }

        short nx_switch19 { get; set; }

        short nx_switch20 { get; set; }

        short nx_switch21 { get; set; }

        short nx_switch22 { get; set; }

        short nx_switch23 { get; set; }

        short nx_switch24 { get; set; }

        short nx_switch25 { get; set; }

        short nx_switch26 { get; set; }

        short nx_switch27 { get; set; }

        short nx_switch28 { get; set; }

        short nx_switch29 { get; set; }

        short nx_switch30 { get; set; }

        short nx_switch31 { get; set; }

        short nx_switch32 { get; set; }

        /// <summary>
        /// Read and written as a 16-bit VT_I2 value. The short type does not limit what the control
        /// may report, so a caller switching on it needs a default branch.
        /// </summary>
        short nx_sys_state { get; set; }

        /// <summary>
        /// A BSTR property; a get returns a new managed string each time, so keep the result rather
        /// than reading it repeatedly in a loop.
        /// </summary>
        string nx_version { get; set; }

        short nx_video_module { get; set; }

        /// <summary>
        /// bool members here marshal as VARIANT_BOOL, so the control sees -1 for true and 0 for
        /// false, and C# code keeps using true and false.
        /// </summary>
        bool nxa_audio { get; set; }

        short nxa_audio_lv { get; set; }

        short nxa_audio_vol { get; set; }

        short nxa_channel { get; set; }

        short nxa_max_channel { get; set; }

        bool nxa_mute { get; set; }

        bool nxa_pa { get; set; }

        short nxa_pa_lv { get; set; }

        short nxc_camera { get; set; }

        bool nxc_connect { get; set; }

        short nxc_connect_type { get; set; }

        bool nxc_live_video { get; set; }

        /// <summary>
        /// nxc_pwd, nxc_reg_code, nxc_serial_num, nxc_url and nxc_username are string properties
        /// whose names resemble parameters of TS_connect_server. Nothing in this declaration ties
        /// them to that call, so setting one here is separate from passing a value there.
        /// </summary>
        string nxc_pwd { get; set; }

        string nxc_reg_code { get; set; }

        string nxc_serial_num { get; set; }

        string nxc_url { get; set; }

        string nxc_username { get; set; }

        short nxl_aspect_ratio { get; set; }

        bool nxl_show_video { get; set; }

        short nxm_allow_drop { get; set; }

        /// <summary>
        /// Like most methods here, it returns a short whose values this declaration does not
        /// define. Nothing here makes zero mean success, so callers test for the values they
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_add_patrol(short cam_id, short preset_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_clear_custom_layer(short cam_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_clear_event();

        /// <summary>
        /// Ten positional arguments go to the control in this exact order. Swapping two string
        /// arguments still compiles but sends each value to the wrong parameter, so call sites must
        /// follow this list. The method is void, so any connection result has to come from
        /// elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_connect_server([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string username, [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string regcode, [MarshalAs(UnmanagedType.BStr)] string sitename, short connectiontype, short camera, [MarshalAs(UnmanagedType.BStr)] string serialnum, [MarshalAs(UnmanagedType.BStr)] string siteid, [MarshalAs(UnmanagedType.BStr)] string userid);

        /// <summary>
        /// The screen pixel goes in as two shorts and four doubles come back through ref. C#
        /// requires each ref local to be assigned before the call, even though the control
        /// overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_convert_cam_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);

        /// <summary>
        /// Unlike TS_convert_cam_pixel_into_ratio, this one returns a short and gives the video
        /// position as two short percents instead of two double ratios. The two are not
        /// interchangeable at call sites.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_convert_mx_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_del_patrol(short cam_id, short preset_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_disable_overlay_icon(short cam_id, short icon_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_download_ptz_driver([MarshalAs(UnmanagedType.BStr)] string local_path);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);

        /// <summary>
        /// The name comes back through the ref BSTR. Pass a variable; whatever it held before may
        /// be replaced by the control's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);

        /// <summary>
        /// Two shorts are written back through ref, and the short return is separate from them. A
        /// caller reads the ref values only after deciding from the return that they were filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_arm_mode(ref short arm_mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_arm_schedule_state(ref short state);

        /// <summary>
        /// cam_mask is a 64-bit ulong, unlike the uint camera mask in TS_on_account_info. Copying a
        /// mask from that event widens it without loss, but narrowing back from this type needs an
        /// explicit cast. The date-time and keyword filters travel as plain strings, and this
        /// declaration fixes no format for them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);

        /// <summary>
        /// The object return is a VARIANT whose contents this declaration does not fix. Because the
        /// return slot is taken by that object, the status comes back in out_rtn_code. Width,
        /// height, size and date-time also arrive through the out_-named ref arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        /// <summary>
        /// The date-time comes back as a ref BSTR, and this declaration fixes no format for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);

        /// <summary>
        /// The *_control_ex getters share one shape: cam_id goes in, and support, cur_value,
        /// range_max, range_min, def_value and step come back as ushorts. They return void, so the
        /// ref values are the whole answer. Each has a matching TS_set_*_ex that takes cam_id and a
        /// single ushort value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Differs from the other *_control_ex getters: after support, the zoom ratio comes back as
        /// a string rather than a numeric range.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, [MarshalAs(UnmanagedType.BStr)] ref string zoom_ratio_value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_digital_zoom();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_event_suspension();

        /// <summary>
        /// All three arguments are passed by value, so nothing is written back to the caller; the
        /// short return is the only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_external_cam_feature_status(short cam_id, short feature_id, short status);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Returns a uint, so a count can go past short's 32767 limit; keep it in a uint or a long.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        uint TS_get_frame_count();

        /// <summary>
        /// Shaped like TS_get_current_cam_image, but no camera is passed in: the camera comes back
        /// in out_cam_id alongside the image object and out_rtn_code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_is_basic_admin_user(ref short is_basic_admin_user);

        /// <summary>
        /// The feature id is an int, wider than the short ids elsewhere here; the answer arrives in
        /// is_supported by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_is_support_feature(int id, ref short is_supported);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// zoom_ratio comes back as a byte, the same type TS_set_mx_digital_zoom takes, so a value
        /// read here can be passed straight back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_mx_digital_zoom(ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio);

        /// <summary>
        /// cam_num is a ushort, the same type TS_on_playback_thumbnail_received_event delivers.
        /// Besides the object return, nine values come back through ref, among them the result
        /// code, the name and the date-time as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, [MarshalAs(UnmanagedType.BStr)] ref string cam_date_time, [MarshalAs(UnmanagedType.BStr)] ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id, ref ushort error_state);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_ptz_aux_name(short cam_id, short aux_id, [MarshalAs(UnmanagedType.BStr)] ref string aux_name);

        /// <summary>
        /// All PTZ ids come back in one ref string; this declaration fixes no separator or format
        /// for the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_ptz_id([MarshalAs(UnmanagedType.BStr)] ref string ptzIDList);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_ptz_is_support(short type, short sub_code, short sub_type);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_pwd_blackout_period();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_quality(ref short quality);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_security_switch_status(ref short is_locked, ref short is_enabled);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_switch_name(short sw_id, [MarshalAs(UnmanagedType.BStr)] ref string sw_name);

        /// <summary>
        /// Generic string-keyed access: fn names the value and arg receives it by ref. TS_set_var
        /// is the write side with the same key parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] ref string arg);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Takes no arguments and returns nothing, so any outcome has to come from elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_global_request();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_recall_preset(short cam_id, short preset_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_reload_ptz_driver();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_hdd_status();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_is_100fps_recording();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_recording_info();

        /// <summary>
        /// Eight positional arguments. The filter dates and filter_text are strings, filter_bitmask
        /// is a uint and max_record_per_page an int. log_type is a short, the same type
        /// TS_on_log_file_finished and TS_on_trace_log_data_received_event report.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_trace_log(short log_type, short page_num, [MarshalAs(UnmanagedType.BStr)] string logPath, [MarshalAs(UnmanagedType.BStr)] string filter_start_date_time, [MarshalAs(UnmanagedType.BStr)] string filter_end_date_time, uint filter_bitmask, [MarshalAs(UnmanagedType.BStr)] string filter_text, int max_record_per_page);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_save_change();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_select_cam(ushort is_selected);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_select_pa_channel(short pa_channel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_send_aux_data_delay(int delay_time);

        /// <summary>
        /// aux_data travels as a VARIANT with its size passed separately, so the caller must keep
        /// aux_data_size equal to the size of what aux_data holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_send_aux_data_out(object aux_data, int aux_data_size);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_arm_schedule_state(short state);

        /// <summary>
        /// The layer buffer travels as a VARIANT, with its width and height as separate shorts.
        /// TS_clear_custom_layer takes only the cam_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_custom_layer(short cam_id, object buffer, short layer_w, short layer_h, short orien_mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_daynight_control_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);

        /// <summary>
        /// The rectangle is four doubles in left, top, right, bottom order, positional like every
        /// call here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_digital_rect_zoom(double left, double top, double right, double bottom);

        /// <summary>
        /// Source and destination positions are doubles, while the zoom is a short percent.
        /// is_animated and show_border are shorts, not bools, so pass numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);

        /// <summary>
        /// The debug mask is a uint; the bits it accepts are not defined here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_enable_debug_mode(uint debug_mode_mask);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_enable_quad_decode(short enabled);

        /// <summary>
        /// The three arrays each travel as one string, with numOfEvent given separately.
        /// TS_on_event_suspension_received_event delivers its arrays back as three strings in the
        /// same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_event_suspension(short mode, short numOfEvent, [MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string souceIDArray, [MarshalAs(UnmanagedType.BStr)] string suspensionTimeArray);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_external_cam_spot_control(short cam_id, short mode, short operationId, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_fisheye_viewing_mode(short cam_id, short mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_flickerless_control_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_frame_rate(short frame_rate);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_iris_control_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_face_info(short is_show);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_object_debug_info(short is_show);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_object_info(short is_show);

        /// <summary>
        /// Unlike the neighbouring TS_set_is_show_* calls, which take a short, this takes an int
        /// mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_object_subtype_info(int objectMask);

        /// <summary>
        /// A key plus sixteen shorts, all required and positional. A call must supply every one of
        /// v1 to v16, even those the key does not use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16);

        /// <summary>
        /// Three separate modes in one call, passed as shorts in the declared order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_mirror_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// zoom_ratio is a byte, so it only holds 0 to 255; a cast such as (byte)300 wraps to 44.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio);

        /// <summary>
        /// An int in the unit its name gives, passed unchanged to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_my_temp_throughput_control(int throughputValueIn100bps);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_osd_text(short color, short bg_color);

        /// <summary>
        /// The icon list is loaded from the file named by fname under icon_list_id.
        /// TS_enable_overlay_icon then refers to the list by the same id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_overlay_icon_list(short icon_list_id, [MarshalAs(UnmanagedType.BStr)] string fname);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_pa_setting(short channel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_quality(short quality);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_software_arm_state(short state);

        /// <summary>
        /// Write side of TS_get_var: both the key and the value are BSTRs passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_video_aspect_ratio_mode(short mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_brightness_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_contrast_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_exposure_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_saturation_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_video_sharpness_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_visible(short visible);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_white_balance_ex(ushort cam_id, ushort value);

        /// <summary>
        /// The path goes to the control as a BSTR; the control's short return is the only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        /// <summary>
        /// port is a signed short, so values above 32767 cannot be passed as positive numbers:
        /// 40000 cast to short becomes -25536. TS_stop_dialback_standby takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_dialback_standby(short port, short type);

        /// <summary>
        /// The camera list is one string, the same type the cam_list of TS_on_associated_cam and
        /// TS_on_recording_info carries. This declaration fixes no format for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_recording([MarshalAs(UnmanagedType.BStr)] string cam_list);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_scheduled_recording();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_dialback_standby();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_recording();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_scheduled_recording();

        /// <summary>
        /// The washer and wiper calls come in start and stop pairs, each taking a cam_index short.
        /// They return a short result like the other commands here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_washer_start(short cam_index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_washer_stop(short cam_index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_wiper_start(short cam_index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_wiper_stop(short cam_index);

        /// <summary>
        /// Paired with nxa_stop_pa_wav_file. The events interface also has TS_on_pa_wav_finished,
        /// which a caller can handle alongside these.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxa_start_pa_wav_file([MarshalAs(UnmanagedType.BStr)] string wav_filename);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxa_stop_pa_wav_file();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxadv_set_request_stream_res(short mode);

        /// <summary>
        /// The nxp_* motion calls come in start and stop pairs: a start carries cam_id plus
        /// direction, speed or action, and the matching stop takes only cam_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_auto_pan_start(short cam_id, short speed_level);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_auto_pan_stop(short cam_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_focus_start(short cam_id, short action);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_focus_stop(short cam_id);

        /// <summary>
        /// The PTZ state comes back in a ref short, separate from the short return.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_get_ptz_cam_state(short cam_id, ref short state);

        /// <summary>
        /// Fills two ref values at once: a short status and a BSTR protocol code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_get_ptz_status(ref short status, [MarshalAs(UnmanagedType.BStr)] ref string protocol_code);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_iris_start(short cam_id, short action);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_iris_stop(short cam_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_pan_tilt_start(short cam_id, short direction, short speed_level);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_pan_tilt_stop(short cam_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_patrol_start(short cam_id, short patrol_id, short dwellTimeLevel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_patrol_stop(short cam_id);

        /// <summary>
        /// Takes cam_id and preset_id as shorts, the same pair TS_recall_preset, TS_add_patrol and
        /// TS_del_patrol take.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_program_preset(short cam_id, short preset_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_zoom_start(short cam_id, short direction);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short nxp_zoom_stop(short cam_id);
    }
}
