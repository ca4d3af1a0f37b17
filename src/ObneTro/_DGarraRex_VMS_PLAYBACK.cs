/*
 * Declares the calls a managed wrapper makes into the recorder playback control, one member per
 * named method of the control. On each call the arguments are turned into VARIANTs in the declared
 * order, and the result and any ref values are turned back. Results come back in two ways: most
 * members return a short, and many also have ref parameters that the control fills in. Two members
 * return an object and report their status through a ref short instead. Nothing here keeps state
 * between calls, so any order the control needs, such as connecting before playback, is the
 * callers' to keep.
 */
namespace ObneTro
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch interface of the GarraRex_VMS_PLAYBACK recorder control
    /// (GarraRex_VMS_PLAYBACK.ocx). The control's type library is in no file of this code base, so
    /// neither this interface's id nor its dispatch ids are known. It is declared with IDispatch's
    /// id and without dispatch ids, so each call is bound by the member's name
    /// (IDispatch::GetIDsOfNames). It holds the members the wrapper calls.
    /// </summary>
    [ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_VMS_PLAYBACK
    {
        /// <summary>
        /// x, y, w and h are shorts, so no rectangle larger than 32767 can be expressed. Casting an
        /// int such as 40000 to short at a call site gives -25536 in an unchecked context rather
        /// than failing. cam_list is passed as a BSTR exactly as given, and its format is set by
        /// the control, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_auto_arrange_s([MarshalAs(UnmanagedType.BStr)] string cam_list, short arrange_mode, short x, short y, short w, short h);

        /// <summary>
        /// Takes the same arguments in the same order as TS_auto_arrange_s. The two calls are told
        /// apart only by the member name looked up in the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_auto_create_windows_s([MarshalAs(UnmanagedType.BStr)] string cam_list, short arrange_mode, short x, short y, short w, short h);

        /// <summary>
        /// The short returned here and by most members is handed back from the control unchanged.
        /// Nothing in this interface tests it, so any success or failure check belongs to the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_clear_custom_layer(short cam_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_close_window(short cam_id);

        /// <summary>
        /// Arguments reach the control by position, not by parameter name, so these five must stay
        /// in this order. pwd, tx_serial and tx_reg_code are all strings, so swapping two of them
        /// at a call site compiles without a warning.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_connect([MarshalAs(UnmanagedType.BStr)] string url, short type, [MarshalAs(UnmanagedType.BStr)] string pwd, [MarshalAs(UnmanagedType.BStr)] string tx_serial, [MarshalAs(UnmanagedType.BStr)] string tx_reg_code);

        /// <summary>
        /// Differs from TS_connect only by username, inserted between type and pwd. A call moved
        /// from one member to the other must shift every later string argument by one place.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_connect_advance([MarshalAs(UnmanagedType.BStr)] string url, short type, [MarshalAs(UnmanagedType.BStr)] string username, [MarshalAs(UnmanagedType.BStr)] string pwd, [MarshalAs(UnmanagedType.BStr)] string tx_serial, [MarshalAs(UnmanagedType.BStr)] string tx_reg_code);

        /// <summary>
        /// Returns void, so its only results are the four doubles written back through ref. C#
        /// needs each of them assigned before the call, and one the control leaves alone comes back
        /// as it went in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_convert_cam_pixel_into_ratio(short cam_id, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_disable_overlay_icon(short cam_id, short icon_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_disconnect();

        /// <summary>
        /// is_flash is the only bool parameter. In a dispatch call it travels as a VARIANT_BOOL,
        /// where true is -1, while other flags in this interface, such as is_mute or is_animated,
        /// are plain shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);

        /// <summary>
        /// The name comes back through a ref BSTR. The caller's string goes to the control, and
        /// whatever string the control leaves there is read back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_audio_channel_num(ref short au_ch_num);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_audio_level(ref short level);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_cam_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string cam_name);

        /// <summary>
        /// Counts such as cam_num and au_ch_num come back through a ref short, so the return value
        /// remains the call's own result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_cam_num(ref short cam_num);

        /// <summary>
        /// cam_mask is a 64-bit ulong here but a 32-bit uint in TS_request_playback_thumbnail. A
        /// value built for this member loses any bit above 31 when cast to uint: 1UL &lt;&lt; 40
        /// becomes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);

        /// <summary>
        /// Returns the image as an object converted from the control's VARIANT result. The call's
        /// status is in out_rtn_code, not the return value. out_w, out_h, out_img_size and
        /// out_date_time are filled through ref alongside the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_digital_zoom(short cam_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_footage_extraction_protection();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_install_state(short cam_id, ref short install_state);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_is_basic_admin_user(ref short is_basic_admin_user);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_is_support_feature(int id, ref short is_supported);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_last_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_model([MarshalAs(UnmanagedType.BStr)] ref string model);

        /// <summary>
        /// Follows the same pattern as TS_get_current_cam_image: the object is the payload and
        /// out_rtn_code is the status. It takes cam_num as a ushort, where most members take a
        /// short cam_id, so values from 32768 to 65535 fit here but not there.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, [MarshalAs(UnmanagedType.BStr)] ref string cam_date_time, [MarshalAs(UnmanagedType.BStr)] ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id, ref ushort error_state);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_pwd_blackout_period();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_system_state(ref short state);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_get_transmitter_name([MarshalAs(UnmanagedType.BStr)] ref string name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_hide_window_s([MarshalAs(UnmanagedType.BStr)] string cam_list);

        /// <summary>
        /// str is passed to the control as a BSTR unchanged. Nothing here checks it or orders this
        /// call before the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_initialize([MarshalAs(UnmanagedType.BStr)] string str);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_mute_audio(short is_mute);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_playback_backward();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_playback_forward();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_playback_forward_ex(short type);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_playback_pause();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_playback_play();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_release_ctrl();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_cam_name();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_cam_name_long();

        /// <summary>
        /// Declared void, so no result of any kind reaches the caller. The same holds for
        /// TS_set_current_duplicated_rec_disk, TS_set_fisheye_viewing_mode and the other void
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_request_current_duplicated_rec_disk();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_hdd_info();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_is_100fps_recording();

        /// <summary>
        /// mode is a ushort and cam_mask, type, max and filter are uints. A negative int cast to
        /// uint at a call site wraps, so -1 arrives as 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_playback_thumbnail(ushort mode, uint cam_mask, [MarshalAs(UnmanagedType.BStr)] string date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint type, uint max, uint filter);

        /// <summary>
        /// log_type and number_of_log are shorts, so a log count above 32767 cannot be requested in
        /// one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_recording_log([MarshalAs(UnmanagedType.BStr)] string start_date_time, short log_type, short number_of_log, [MarshalAs(UnmanagedType.BStr)] string target_path);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_request_recording_log_range();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_select_audio_channel(short channel);

        /// <summary>
        /// The timestamp travels as separate int parts, year through millisec, and the control
        /// receives them as given. Nothing here checks them or derives dataLen from data, so
        /// keeping the two consistent is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_audio_volume(short vol);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_cam_name(short cam_num, [MarshalAs(UnmanagedType.BStr)] string cam_name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_current_duplicated_rec_disk(short type, short disk_num);

        /// <summary>
        /// buffer is an object, so it is marshaled as whatever VARIANT type its runtime value maps
        /// to; a managed byte[] becomes a SAFEARRAY of bytes. layer_w and layer_h are passed
        /// separately and are not read from the buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_custom_layer(short cam_id, object buffer, short layer_w, short layer_h, short orien_mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);

        /// <summary>
        /// The rectangle is given as four doubles in left, top, right, bottom order, while
        /// TS_set_digital_zoom below describes zoom by a centre, a destination and a percentage.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_digital_rect_zoom(short cam_id, double left, double top, double right, double bottom);

        /// <summary>
        /// ratio_percent is a short, unlike the four double ratios before it. is_animated and
        /// show_border are short flags rather than bools.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_digital_zoom(short cam_id, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_display_site_name_only(short display_site_name_only);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_enable_quad_decode(short enabled);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_fisheye_viewing_mode(short cam_id, short mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_footage_extraction_password([MarshalAs(UnmanagedType.BStr)] string password);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_footage_extraction_protection(short enable);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_object_debug_info(short is_show);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_object_info(short is_show);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_is_show_object_subtype_info(int mask);

        /// <summary>
        /// All seventeen arguments are positional shorts with no defaults, so every call must
        /// supply v1 through v16 as well as key.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16);

        /// <summary>
        /// Each argument is a ushort, so each of Lan, broadband and narrowband ranges from 0 to
        /// 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_set_network_throughput(ushort Lan, ushort broadband, ushort narrowband);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_overlay_icon_list(short icon_list_id, [MarshalAs(UnmanagedType.BStr)] string fname);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_playback_type(short type);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_quality(short quality);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_site_name([MarshalAs(UnmanagedType.BStr)] string site_name);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_specified_playback_cam_option(short option);

        /// <summary>
        /// fn and arg are both passed as plain BSTRs. The control, not this declaration, decides
        /// which names it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_video_aspect_ratio(short mode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_video_module(short value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_window_state(short cam_id, short window_state);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_show_window_s([MarshalAs(UnmanagedType.BStr)] string cam_list);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_audio();

        /// <summary>
        /// size is a uint and frame_in_second an int, and both are passed as given. The two date
        /// strings are BSTRs whose format the control sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_footage_extraction(short backup_mode, [MarshalAs(UnmanagedType.BStr)] string begin_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, [MarshalAs(UnmanagedType.BStr)] string cam_list, [MarshalAs(UnmanagedType.BStr)] string target_full_path, int frame_in_second);

        /// <summary>
        /// Adds a short option just before frame_in_second. A call moved from
        /// TS_start_footage_extraction must insert it there, otherwise the argument count no longer
        /// matches and the call does not compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_footage_extraction_with_resume(short backup_mode, [MarshalAs(UnmanagedType.BStr)] string begin_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, [MarshalAs(UnmanagedType.BStr)] string cam_list, [MarshalAs(UnmanagedType.BStr)] string target_full_path, short option, int frame_in_second);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_live();

        /// <summary>
        /// camID is a uint and playbackMode a ushort, while other members take a short cam_id. A
        /// value must fit the width each member declares.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_start_playback_nearest_with_specified_cam([MarshalAs(UnmanagedType.BStr)] string start_time, [MarshalAs(UnmanagedType.BStr)] string stop_time, uint camID, ushort playbackMode);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_audio();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_footage_extraction();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_live();

        /// <summary>
        /// Each member is resolved against the control only when called. A member the control lacks
        /// fails at that call, not when the program is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short TS_stop_playback();
    }
}
