/*
 * Declares the managed side of an ActiveX control's automation interface, so C# code can call a
 * control whose methods mostly take camera ids, presets, image sizes and setting values. The
 * interface is imported, not implemented. Casting the control's COM object to it asks for the
 * interface by its GUID. Every member then runs as a late-bound IDispatch call chosen by its
 * DispId, with no managed body. Most members return a short and hand results back through ref
 * parameters, BSTR strings or VARIANT objects that the control fills in. No state is kept on the
 * managed side: whatever a call changes lives inside the control.
 */
namespace TordaRex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("5E62E579-C22B-4F87-8379-10BCB1D25B41"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public partial interface _DGarraRex_VMS_PRO
    {
        /// <summary>
        /// DispId -552 is the standard reserved dispatch ID for an ActiveX about box, so this
        /// reaches the control's stock about-box method rather than a numbered custom one. It is
        /// declared void, so the caller gets no result back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        void AboutBox();
        /// <summary>
        /// Every member here has InternalCall with a runtime-supplied body, so there is no managed
        /// code to step into; the CLR packs the arguments into an IDispatch Invoke for DispId 14.
        /// Arguments travel by position, not by name. If two short parameters here swapped places,
        /// the code would still compile and would silently send each value to the other's slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        short nxp_pan_tilt_start(short cam_id, short direction, short speed_level);
        /// <summary>
        /// Takes only the camera id. Routing uses the DispId, not the method name, so changing 15
        /// here would send this call to a different control method even though the C# name stays
        /// the same.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_pan_tilt_stop(short cam_id);
        /// <summary>
        /// The DispIds mix hex and decimal: 0x10 is 16, right after the 15 above. When checking for
        /// clashes, convert them to one base first.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_zoom_start(short cam_id, short direction);
        /// <summary>
        /// Same shape as the other stop calls, with only the camera id, under 0x11 (17).
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_zoom_stop(short cam_id);
        /// <summary>
        /// Preset ids are shorts, so they range from -32768 to 32767. The interface does no range
        /// check, so any value reaches the control as given.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_recall_preset(short cam_id, short preset_id);
        /// <summary>
        /// action is a bare short with no enum behind it here. Which numbers are valid is decided
        /// only on the control's side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        short nxp_focus_start(short cam_id, short action);
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_focus_stop(short cam_id);
        /// <summary>
        /// Same two-short shape as the focus start call, under 0x15 (21).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        short nxp_iris_start(short cam_id, short action);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        short nxp_iris_stop(short cam_id);
        /// <summary>
        /// speed_level is a short like the pan/tilt speed above. The range each call accepts is set
        /// by the control, not by this declaration.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_auto_pan_start(short cam_id, short speed_level);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        short nxp_auto_pan_stop(short cam_id);
        /// <summary>
        /// Three positional shorts: camera id, patrol id, then dwellTimeLevel. Leaving one out or
        /// reordering them changes what the control receives.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_patrol_start(short cam_id, short patrol_id, short dwellTimeLevel);
        [DispId(0x1a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_patrol_stop(short cam_id);
        /// <summary>
        /// Both parameters are ref, so they are passed by reference and the control writes into
        /// them. C# requires the caller to assign both variables before the call. protocol_code is
        /// marshalled as a BSTR in both directions, so after the call the variable may hold a
        /// different string instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        short nxp_get_ptz_status(ref short status, [MarshalAs(UnmanagedType.BStr)] ref string protocol_code);
        /// <summary>
        /// full_path is a BSTR passed by value, so it only goes in; nothing the control does to it
        /// comes back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        short nx_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);
        /// <summary>
        /// wav_filename is passed in only, as a BSTR; the short result is the only thing returned.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxa_start_pa_wav_file([MarshalAs(UnmanagedType.BStr)] string wav_filename);
        /// <summary>
        /// Takes no arguments; it does not name which file to stop, unlike the start call, which
        /// takes one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        short nxa_stop_pa_wav_file();
        /// <summary>
        /// DispId 0x2b is 43. The return slot holds a VARIANT marshalled to object, which the
        /// caller must cast to whatever type the control put in it. Width, height, byte size and a
        /// date-time string come back through the ref parameters. A short code comes back in
        /// out_rtn_code, because the return value is taken by the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object nxadv_get_image_variant(ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        /// <summary>
        /// Both fn and arg are strings, so the setting this touches is chosen at run time by text
        /// rather than by a dedicated DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);
        /// <summary>
        /// Same as TS_set_var except arg is ref: the value comes back in the same string variable
        /// the caller passed, which must be assigned first.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        short TS_get_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] ref string arg);
        /// <summary>
        /// mode goes in by value; the matching getter below reads it back through a ref short.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxadv_set_request_stream_res(short mode);
        /// <summary>
        /// mode is ref, so the control writes the current value into the caller's variable. The
        /// short return is separate from that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        short nxadv_get_requested_stream_res(ref short mode);
        /// <summary>
        /// Like nxadv_get_image_variant, but an extra ref out_cam_id sits before the width. The two
        /// calls have different positional layouts, so one argument list cannot be reused for the
        /// other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)]
        object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        /// <summary>
        /// Takes no arguments and returns only a short.
        /// </summary>
        [DispId(0x34), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_clear_event();
        /// <summary>
        /// Takes no arguments and returns the value as the short result itself, not through a ref
        /// parameter. There is no second channel for a separate status code.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_video_mirroring();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        short TS_get_video_exposure();
        [DispId(0x37), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_video_white_balance();
        [DispId(0x38), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_video_flicker_less_control();
        [DispId(0x39), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_video_iris_control();
        /// <summary>
        /// The two flags are separate shorts passed by value, in left-right then top-down order.
        /// </summary>
        [DispId(0x3a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_mirroring(short isLeftRight, short isTopDown);
        /// <summary>
        /// value is a short; the matching getter under 0x36 returns the same type directly.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_exposure(short value);
        [DispId(60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_white_balance(short value);
        [DispId(0x3d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_flicker_less_control(short value);
        [DispId(0x3e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_iris_control(short value);
        /// <summary>
        /// Takes no arguments; a short comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        short nxa_start_audio();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x43)]
        short nxa_stop_audio();
        /// <summary>
        /// id is a 32-bit int, while most ids in this interface are short. is_supported is written
        /// back through ref.
        /// </summary>
        [DispId(0x44), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_is_support_feature(int id, ref short is_supported);
        /// <summary>
        /// Same parameter shape as nxp_recall_preset, but under its own DispId 0x45 (69), so the
        /// two reach distinct control methods.
        /// </summary>
        [DispId(0x45), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_recall_preset(short cam_id, short preset_id);
        /// <summary>
        /// Same signature as nx_set_working_path, but under DispId 70, a separate dispatch entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(70)]
        short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);
        /// <summary>
        /// The control writes into both ref shorts; the short return is independent of them.
        /// </summary>
        [DispId(0x47), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled);
        /// <summary>
        /// state is ref and is filled for the one cam_id passed.
        /// </summary>
        [DispId(0x48), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short nxp_get_ptz_cam_state(short cam_id, ref short state);
        /// <summary>
        /// color and bg_color are plain shorts; this declaration attaches no palette or format to
        /// them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4a)]
        short TS_set_osd_text(short color, short bg_color);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4b)]
        short TS_get_video_sharpness();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4c)]
        short TS_set_video_sharpness(short value);
        /// <summary>
        /// value is a 32-bit int here, while the later _ex setters take a ushort, so the two setter
        /// families accept different ranges.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4d)]
        short TS_set_video_brightness(short cam_index, int value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x4e)]
        short TS_set_video_contrast(short cam_index, int value);
        [DispId(0x4f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_saturation(short cam_index, int value);
        /// <summary>
        /// Takes no arguments; the short result is all that comes back.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_save_change();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x51)]
        short TS_get_windows_BCS();
        /// <summary>
        /// Two shorts by value, then logPath as an in-only BSTR.
        /// </summary>
        [DispId(0x52), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_trace_log(short log_type, short page_num, [MarshalAs(UnmanagedType.BStr)] string logPath);
        /// <summary>
        /// cam_list is one BSTR, so any list of cameras is packed into a single string whose format
        /// the control defines.
        /// </summary>
        [DispId(0x53), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_recording([MarshalAs(UnmanagedType.BStr)] string cam_list);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x54)]
        short TS_stop_recording();
        /// <summary>
        /// status is ref and is filled by the control.
        /// </summary>
        [DispId(0x55), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_hdd_status(ref short status);
        /// <summary>
        /// Takes no arguments and returns a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x56)]
        short TS_request_recording_info();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x57)]
        short TS_start_scheduled_recording();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x58)]
        short TS_stop_scheduled_recording();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x59)]
        short TS_request_is_100fps_recording();
        /// <summary>
        /// arm_mode is ref; the control writes the value into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(90)]
        short TS_get_arm_mode(ref short arm_mode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5b)]
        short TS_get_arm_schedule_state(ref short state);
        /// <summary>
        /// state goes in by value; the getter under 0x5b returns it through a ref short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5c)]
        short TS_set_arm_schedule_state(short state);
        [DispId(0x5d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_software_arm_state(short state);
        /// <summary>
        /// Two ref shorts written by the control; both variables must be assigned before the call.
        /// </summary>
        [DispId(0x5e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_security_switch_status(ref short is_locked, ref short is_enabled);
        /// <summary>
        /// Four double ratios come first, then three shorts. is_animated and show_border are shorts
        /// rather than bool, so callers pass numbers for them.
        /// </summary>
        [DispId(0x5f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60)]
        short TS_get_digital_zoom();
        /// <summary>
        /// zoom_ratio is a ref byte, so it can only hold 0 to 255. The two centre values are
        /// shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x61)]
        short TS_get_mx_digital_zoom(ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio);
        /// <summary>
        /// Declared void, so there is no status at all. The only results are the four ref doubles;
        /// screen_x_pixel and screen_y_pixel are short inputs.
        /// </summary>
        [DispId(0x62), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_convert_cam_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);
        /// <summary>
        /// icon_list_id is a short, the same type TS_enable_overlay_icon takes for its icon_list_id
        /// argument. fname goes in as a BSTR.
        /// </summary>
        [DispId(0x63), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_overlay_icon_list(short icon_list_id, [MarshalAs(UnmanagedType.BStr)] string fname);
        /// <summary>
        /// is_flash is the only bool parameter in the interface; in a dispatch call it travels as a
        /// VARIANT boolean. x and y are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(100)]
        short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);
        [DispId(0x65), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_disable_overlay_icon(short cam_id, short icon_id);
        /// <summary>
        /// type goes in by value; the setting comes back as the short result itself.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_com_port_setting(short type);
        /// <summary>
        /// bitWiseEnable is a short, so it has at most 16 bit positions.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_com_port_setting(short type, short bitWiseEnable);
        /// <summary>
        /// Seven positional arguments: type, three in-only BSTRs, a 64-bit ulong cam_mask, a 16-bit
        /// ushort filter and a target path BSTR. The mask and filter have different widths, so they
        /// cannot be swapped even if their values fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68)]
        short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);
        /// <summary>
        /// port and type are both shorts and are positional.
        /// </summary>
        [DispId(0x69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_dialback_standby(short port, short type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6a)]
        short TS_stop_dialback_standby();
        /// <summary>
        /// quality goes in by value; TS_get_quality below returns it through ref.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_quality(short quality);
        [DispId(0x6c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_quality(ref short quality);
        /// <summary>
        /// datetime_str is ref BSTR; the caller must assign the variable first, and it is
        /// overwritten.
        /// </summary>
        [DispId(0x6d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);
        /// <summary>
        /// site_id and user_id are in-only BSTRs.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);
        /// <summary>
        /// Same four double ratios as TS_set_digital_zoom, but the last argument is a byte
        /// zoom_ratio (0–255) instead of three shorts.
        /// </summary>
        [DispId(0x6f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio);
        /// <summary>
        /// Deltas are shorts, so negative values can be sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x70)]
        short TS_set_mx_digital_zoom_offset(short delta_x_percent, short delta_y_percent);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x71)]
        short TS_request_available_mx_digital_zoom_ratio();
        /// <summary>
        /// Declared void. Border width and height come back only through the two ref shorts.
        /// </summary>
        [DispId(0x72), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_digital_zoom_border_size(ref short border_w, ref short border_h);
        /// <summary>
        /// Unlike TS_convert_cam_pixel_into_ratio, this returns a short, and its video outputs are
        /// ref shorts rather than doubles. Code ported from one call to the other must change the
        /// variable types.
        /// </summary>
        [DispId(0x73), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_convert_mx_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent);
        [DispId(0x74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_streaming_resolution(ref short w, ref short h);
        /// <summary>
        /// aux_data is marshalled as a VARIANT. Its length is passed separately as a 32-bit int,
        /// and the interface does nothing to tie the two together.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x75)]
        short TS_send_aux_data_out([MarshalAs(UnmanagedType.Struct)] object aux_data, int aux_data_size);
        /// <summary>
        /// delay_time is a 32-bit int passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x76)]
        short TS_send_aux_data_delay(int delay_time);
        /// <summary>
        /// ptzIDList comes back as a single BSTR through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x77)]
        short TS_get_ptz_id([MarshalAs(UnmanagedType.BStr)] ref string ptzIDList);
        [DispId(0x79), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_event_suspension();
        /// <summary>
        /// Five positional arguments: mode, numOfEvent and three BSTRs. Nothing here ties
        /// numOfEvent to how many entries the strings hold.
        /// </summary>
        [DispId(0x7a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_event_suspension(short mode, short numOfEvent, [MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string souceIDArray, [MarshalAs(UnmanagedType.BStr)] string suspensionTimeArray);
        /// <summary>
        /// aux_id and isStart are shorts; isStart is not a bool.
        /// </summary>
        [DispId(0x7b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart);
        /// <summary>
        /// aux_name is ref BSTR and is overwritten for the given camera and aux id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7c)]
        short TS_get_ptz_aux_name(short cam_id, short aux_id, [MarshalAs(UnmanagedType.BStr)] ref string aux_name);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7d)]
        short TS_request_hdd_status();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7e)]
        short TS_set_display_site_name_only(short display_site_name_only);
        /// <summary>
        /// Three shorts, in the order lanMode, bbMode, nbMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x7f)]
        short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode);
        /// <summary>
        /// sw_name comes back through ref for sw_id.
        /// </summary>
        [DispId(0x80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_switch_name(short sw_id, [MarshalAs(UnmanagedType.BStr)] ref string sw_name);
        /// <summary>
        /// Same shape as TS_get_switch_name: a short id and a ref BSTR name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x81)]
        short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);
        [DispId(130), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_video_day_night_mode();
        /// <summary>
        /// value goes in by value; the getter under DispId 130 returns it directly.
        /// </summary>
        [DispId(0x83), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_day_night_mode(short value);
        /// <summary>
        /// The throughput argument is a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x84)]
        short TS_set_my_temp_throughput_control(int throughputValueIn100bps);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x85)]
        short TS_get_video_sense_up_feature();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x86)]
        short TS_set_video_sense_up_feature(short value);
        [DispId(0x87), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_video_auto_iris_sensitivity();
        [DispId(0x88), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_auto_iris_sensitivity(short value);
        /// <summary>
        /// cam_index comes first, then the same five ref outputs as nxadv_get_image_variant. The
        /// image is the VARIANT return.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x89), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        /// <summary>
        /// Declared void with no arguments, so nothing comes back from the call itself.
        /// </summary>
        [DispId(0x8a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_req_external_camera_properties();
        /// <summary>
        /// Declared void. All six values after cam_id are ref ushorts written by the control:
        /// support, current, max, min, default and step. For example, min 0, max 100 and step 5
        /// would describe 21 settable values (0, 5, …, 100).
        /// </summary>
        [DispId(0x8b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        /// <summary>
        /// Same seven-ushort layout as the brightness _ex getter, under DispId 140.
        /// </summary>
        [DispId(140), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x8d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x8e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x8f)]
        void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x90), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        /// <summary>
        /// Same seven-ushort layout as the other _ex getters; only the DispId differs.
        /// </summary>
        [DispId(0x91), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_agc_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x92), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x93), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0x95), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        /// <summary>
        /// Declared void and takes a ushort value (0–65535), so the caller gets no status. Compare
        /// with the short-returning TS_set_video_brightness above, which takes a short index and an
        /// int value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(150)]
        void TS_set_video_brightness_ex(ushort cam_id, ushort value);
        [DispId(0x97), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_video_contrast_ex(ushort cam_id, ushort value);
        [DispId(0x98), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_video_saturation_ex(ushort cam_id, ushort value);
        [DispId(0x99), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_video_sharpness_ex(ushort cam_id, ushort value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9a)]
        void TS_set_video_exposure_ex(ushort cam_id, ushort value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9b)]
        void TS_set_iris_control_ex(ushort cam_id, ushort value);
        /// <summary>
        /// Same two-ushort, void shape as the other _ex setters.
        /// </summary>
        [DispId(0x9c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_agc_control_ex(ushort cam_id, ushort value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x9d)]
        void TS_set_mirror_control_ex(ushort cam_id, ushort value);
        [DispId(0x9e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_white_balance_ex(ushort cam_id, ushort value);
        [DispId(0x9f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_flickerless_control_ex(ushort cam_id, ushort value);
        [DispId(160), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_daynight_control_ex(ushort cam_id, ushort value);
        /// <summary>
        /// The flag is written into a ref short; the call's own short result comes back separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa1)]
        short TS_get_is_basic_admin_user(ref short is_basic_admin_user);
        [DispId(0xa2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_pa_setting();
        /// <summary>
        /// channel is a short passed by value; the getter above returns the setting directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa3)]
        short TS_set_pa_setting(short channel);
        /// <summary>
        /// Same two-short shape as the recall calls, under its own DispId 0xa4 (164).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa4)]
        short nxp_program_preset(short cam_id, short preset_id);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa5)]
        short TS_select_audio_channel(short channel);
        /// <summary>
        /// Takes a short cam_index; the wiper stop and washer calls below share this shape.
        /// </summary>
        [DispId(0xa6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_wiper_start(short cam_index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa7)]
        short TS_wiper_stop(short cam_index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa8)]
        short TS_washer_start(short cam_index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xa9)]
        short TS_washer_stop(short cam_index);
        /// <summary>
        /// cam_id and preset_id are shorts; TS_del_patrol takes the same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(170)]
        short TS_add_patrol(short cam_id, short preset_id);
        [DispId(0xab), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_del_patrol(short cam_id, short preset_id);
        /// <summary>
        /// support comes back as a ref ushort, but zoom_ratio_value comes back as BSTR text, not as
        /// a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xac)]
        void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, [MarshalAs(UnmanagedType.BStr)] ref string zoom_ratio_value);
        /// <summary>
        /// is_selected is a ushort, not a bool, and carries no camera id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xad)]
        short TS_select_cam(ushort is_selected);
        /// <summary>
        /// Like TS_get_streaming_resolution, but with a short cam_id in front of the two ref
        /// outputs.
        /// </summary>
        [DispId(0xae), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);
        /// <summary>
        /// Two ushorts by value, and declared void, so nothing comes back from the call.
        /// </summary>
        [DispId(0xaf), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id);
        /// <summary>
        /// Same seven-ushort ref layout as the other _ex getters.
        /// </summary>
        [DispId(0xb0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb1)]
        void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        [DispId(0xb2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value);
        [DispId(0xb3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value);
        /// <summary>
        /// Three ushorts passed by value, in the order Lan, broadband, narrowband; declared void.
        /// </summary>
        [DispId(180), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_network_throughput(ushort Lan, ushort broadband, ushort narrowband);
        /// <summary>
        /// buffer is marshalled as a VARIANT; the layer width, height and orientation are separate
        /// shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb5)]
        short TS_set_custom_layer(short cam_id, [MarshalAs(UnmanagedType.Struct)] object buffer, short layer_w, short layer_h, short orien_mode);
        [DispId(0xb6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_clear_custom_layer(short cam_id);
        /// <summary>
        /// Twelve positional arguments: a byte, a ushort camera index, seven ints for the date and
        /// time parts, an int dataLen, the data BSTR and a ushort encoding. dataLen is passed
        /// separately from the string.
        /// </summary>
        [DispId(0xb7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);
        /// <summary>
        /// Three shorts by value; the answer is the short result.
        /// </summary>
        [DispId(0xb8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_ptz_is_support(short type, short sub_code, short sub_type);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xb9)]
        short TS_ptz_get_is_patrol_support_dwell(short patrol_id);
        [DispId(0xba), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_select_pa_channel(short pa_channel);
        /// <summary>
        /// type is a short passed by value.
        /// </summary>
        [DispId(0xc7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_sdk_main_type(short type);
        /// <summary>
        /// Four doubles, in the order left, top, right, bottom.
        /// </summary>
        [DispId(200), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_digital_rect_zoom(double left, double top, double right, double bottom);
        /// <summary>
        /// serial_num is ref BSTR; the caller's string is replaced.
        /// </summary>
        [DispId(0xc9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);
        /// <summary>
        /// The count comes back directly as a uint (0 to 4294967295), with no separate status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xca)]
        uint TS_get_frame_count();
        /// <summary>
        /// The mask is a uint passed by value; declared void.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        void TS_set_enable_debug_mode(uint debug_mode_mask);
        [DispId(0xcc), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_limit_max_resolution(short limit);
        /// <summary>
        /// Ten positional arguments, eight of them BSTRs, with connectiontype and camera as shorts
        /// in the middle. Declared void, so the call itself reports no outcome.
        /// </summary>
        [DispId(0xcd), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_connect_server([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string username, [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string regcode, [MarshalAs(UnmanagedType.BStr)] string sitename, short connectiontype, short camera, [MarshalAs(UnmanagedType.BStr)] string serialnum, [MarshalAs(UnmanagedType.BStr)] string siteid, [MarshalAs(UnmanagedType.BStr)] string userid);
        /// <summary>
        /// local_path goes in as a BSTR; a short comes back.
        /// </summary>
        [DispId(0xce), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_download_ptz_driver([MarshalAs(UnmanagedType.BStr)] string local_path);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)]
        void TS_reload_ptz_driver();
        [DispId(0xd0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_aspect_ratio_mode(short mode);
        /// <summary>
        /// All three shorts are passed by value, so only the short return value comes back.
        /// </summary>
        [DispId(0xd1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_external_cam_feature_status(short cam_id, short feature_id, short status);
        /// <summary>
        /// x and y are 32-bit ints, while most coordinates elsewhere in this interface are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(210)]
        void TS_set_external_cam_spot_control(short cam_id, short mode, short operationId, int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd3)]
        short TS_set_enable_quad_decode(short enabled);
        [DispId(0xe4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_global_request();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe5)]
        void TS_set_fisheye_viewing_mode(short cam_id, short mode);
        /// <summary>
        /// Seventeen positional shorts: a key, then v1 through v16. Every call must pass all
        /// sixteen values.
        /// </summary>
        [DispId(230), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16);
        [DispId(0xe7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_frame_rate(short frame_rate);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xe8)]
        short TS_set_visible(short visible);
        /// <summary>
        /// The image comes back as a VARIANT return for the ushort cam_num. The other eight outputs
        /// are ref parameters: two BSTRs, a uint size, three ushorts, a uint face_id, and the short
        /// out_rtn_code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0xe9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, [MarshalAs(UnmanagedType.BStr)] ref string cam_date_time, [MarshalAs(UnmanagedType.BStr)] ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id);
        /// <summary>
        /// is_show is a short, not a bool; declared void.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xea)]
        void TS_set_is_show_face_info(short is_show);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xeb)]
        void TS_set_is_show_object_info(short is_show);
        [DispId(0xec), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_is_show_object_debug_info(short is_show);
        /// <summary>
        /// objectMask is a 32-bit int, unlike the short flags taken by the three show calls above.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xed)]
        void TS_set_is_show_object_subtype_info(int objectMask);
    }
}
