/*
 * Declares a managed wrapper for a COM ActiveX control, so .NET code can create the control and
 * call its members. ComImport with the Guid means that constructing the class creates the COM
 * object registered under that CLSID, and the TypeLibType flags mark it as a creatable control.
 * The ComSourceInterfaces string lists the event source interface, and the trailing null
 * characters end that null-separated list. Every method is a virtual extern stub with no managed
 * body: the runtime forwards the call to the COM object, and the DispId picks which member of the
 * control runs. Arguments cross the boundary by their attributes: strings as BSTR, object
 * parameters and returns as VARIANT, and ref parameters as values the control writes back.
 * PreserveSig keeps each declared signature as is, so the short results are plain return values
 * for the caller to check.
 */
namespace CybeNix {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComSourceInterfaces("CybeNix._DGarraRex_SURE_REC_VIEWER_SDKEvents\0\0")]
    [Guid("5E58BF84-9D12-4A1B-82E5-0E7B3E921F03")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public partial class GarraRex_SURE_REC_VIEWER_SDKClass : _DGarraRex_SURE_REC_VIEWER_SDK, GarraRex_SURE_REC_VIEWER_SDK, _DGarraRex_SURE_REC_VIEWER_SDKEvents_Event {
        
        /// <summary>
        /// Dispatch id -552 is the standard ActiveX id for the about box, so this asks the control
        /// to show its own about dialog; it takes nothing and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Direction and speed_level are short codes passed through unchanged for the control to
        /// read; the short result is the control's status for the request.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern short nxp_pan_tilt_start(short cam_id, short direction, short speed_level);
        
        /// <summary>
        /// Takes only cam_id, so the stop targets a camera as a whole rather than the direction
        /// that nxp_pan_tilt_start was given.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern short nxp_pan_tilt_stop(short cam_id);
        
        /// <summary>
        /// Same shape as nxp_pan_tilt_start without a speed argument; direction is a short code the
        /// control reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern short nxp_zoom_start(short cam_id, short direction);
        
        /// <summary>
        /// Ends a zoom on cam_id and, like the other stop calls here, carries no direction or
        /// action.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern short nxp_zoom_stop(short cam_id);
        
        /// <summary>
        /// Selects the preset by a short id; nxp_program_preset and TS_recall_preset take the same
        /// two shorts under other dispatch ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern short nxp_recall_preset(short cam_id, short preset_id);
        
        /// <summary>
        /// Action is a short code for the control; the matching nxp_focus_stop takes only the
        /// camera id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern short nxp_focus_start(short cam_id, short action);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern short nxp_focus_stop(short cam_id);
        
        /// <summary>
        /// Same start/stop pattern as focus, with a short action code for the iris.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern short nxp_iris_start(short cam_id, short action);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern short nxp_iris_stop(short cam_id);
        
        /// <summary>
        /// Takes a speed level but no direction, unlike nxp_pan_tilt_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern short nxp_auto_pan_start(short cam_id, short speed_level);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern short nxp_auto_pan_stop(short cam_id);
        
        /// <summary>
        /// Patrol_id picks which patrol runs; TS_add_patrol and TS_del_patrol work on patrols
        /// through preset ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern short nxp_patrol_start(short cam_id, short patrol_id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern short nxp_patrol_stop(short cam_id);
        
        /// <summary>
        /// Takes no camera id; both outputs are ref, so the caller's variables must be assigned
        /// before the call, and protocol_code is replaced by the BSTR the control returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern short nxp_get_ptz_status(ref short status, [MarshalAs(UnmanagedType.BStr)] ref string protocol_code);
        
        /// <summary>
        /// Passes a full path as BSTR; TS_set_working_path has the same signature under another
        /// dispatch id, so the two reach separate members of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern short nx_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);
        
        /// <summary>
        /// The file name crosses as BSTR; nxa_stop_pa_wav_file takes no arguments, so it does not
        /// name the file it stops.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern short nxa_start_pa_wav_file([MarshalAs(UnmanagedType.BStr)] string wav_filename);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern short nxa_stop_pa_wav_file();
        
        /// <summary>
        /// The image arrives as a VARIANT unwrapped into object, while the status comes back
        /// through out_rtn_code rather than the return value; width and height are shorts, so they
        /// top out at 32767, and the byte size is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object nxadv_get_image_variant(ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        
        /// <summary>
        /// Sets a value by name: both fn and arg are BSTRs handed to the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);
        
        /// <summary>
        /// Reads the value named by fn; arg is ref, so the caller's string is replaced by the
        /// control's answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern short TS_get_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] ref string arg);
        
        /// <summary>
        /// Stores a short mode; nxadv_get_requested_stream_res reads a mode back through a ref
        /// short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern short nxadv_set_request_stream_res(short mode);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern short nxadv_get_requested_stream_res(ref short mode);
        
        /// <summary>
        /// Same outputs as nxadv_get_image_variant plus out_cam_id, which reports which camera the
        /// returned image belongs to instead of the caller choosing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        
        /// <summary>
        /// Takes no arguments and returns only a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern short TS_clear_event();
        
        /// <summary>
        /// This group of video getters takes no camera argument and reports through the short
        /// return value alone, unlike the _ex getters that take a cam_id and fill ref ranges.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern short TS_get_video_mirroring();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern short TS_get_video_exposure();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern short TS_get_video_white_balance();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern short TS_get_video_flicker_less_control();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern short TS_get_video_iris_control();
        
        /// <summary>
        /// Both mirroring directions are set in one call, each as its own short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern short TS_set_video_mirroring(short isLeftRight, short isTopDown);
        
        /// <summary>
        /// The plain video setters take a single short and no camera id; their _ex counterparts
        /// take a ushort cam_id and value and return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern short TS_set_video_exposure(short value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern short TS_set_video_white_balance(short value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern short TS_set_video_flicker_less_control(short value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern short TS_set_video_iris_control(short value);
        
        /// <summary>
        /// Takes no arguments; nxa_stop_audio is the matching call with the same empty signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern short nxa_start_audio();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern short nxa_stop_audio();
        
        /// <summary>
        /// The feature id is an int, wider than the short ids used elsewhere; is_supported is
        /// written back separately from the short status in the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern short TS_get_is_support_feature(int id, ref short is_supported);
        
        /// <summary>
        /// Same parameters as nxp_recall_preset but a separate dispatch member of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern short TS_recall_preset(short cam_id, short preset_id);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        /// <summary>
        /// Reports two separate shorts, is_armed and is_enabled, through ref parameters in one
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        public virtual extern short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled);
        
        /// <summary>
        /// Unlike nxp_get_ptz_status, this one is scoped to a camera by cam_id and returns its
        /// state through a ref short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        public virtual extern short nxp_get_ptz_cam_state(short cam_id, ref short state);
        
        /// <summary>
        /// Both colors are passed as short codes for the control to read.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        public virtual extern short TS_set_osd_text(short color, short bg_color);
        
        /// <summary>
        /// Getter and setter for sharpness follow the same no-camera pattern as the other plain
        /// video getters and setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        public virtual extern short TS_get_video_sharpness();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern short TS_set_video_sharpness(short value);
        
        /// <summary>
        /// Brightness, contrast and saturation here take a short cam_index with an int value, wider
        /// than the ushort value taken by the matching _ex setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        public virtual extern short TS_set_video_brightness(short cam_index, int value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern short TS_set_video_contrast(short cam_index, int value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern short TS_set_video_saturation(short cam_index, int value);
        
        /// <summary>
        /// Takes no arguments and reports only a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern short TS_save_change();
        
        /// <summary>
        /// Takes no arguments; the result comes back as the short return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern short TS_get_windows_BCS();
        
        /// <summary>
        /// Log type and page number are shorts, and logPath is a BSTR giving the control a path to
        /// work with.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern short TS_request_trace_log(short log_type, short page_num, [MarshalAs(UnmanagedType.BStr)] string logPath);
        
        /// <summary>
        /// The cameras are passed together as one BSTR list, whose format the control parses.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        public virtual extern short TS_start_recording([MarshalAs(UnmanagedType.BStr)] string cam_list);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        public virtual extern short TS_stop_recording();
        
        /// <summary>
        /// Returns the status through a ref short; TS_request_hdd_status is a separate call with no
        /// outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        public virtual extern short TS_get_hdd_status(ref short status);
        
        /// <summary>
        /// Has no output parameters, so any recording details are not returned by this call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        public virtual extern short TS_request_recording_info();
        
        /// <summary>
        /// Scheduled recording has its own start and stop pair, separate from TS_start_recording
        /// and TS_stop_recording, and neither takes a camera list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        public virtual extern short TS_start_scheduled_recording();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        public virtual extern short TS_stop_scheduled_recording();
        
        /// <summary>
        /// Returns only a short result, with no ref outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        public virtual extern short TS_request_is_100fps_recording();
        
        /// <summary>
        /// The arm mode comes back through a ref short, with the return value left for status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        public virtual extern short TS_get_arm_mode(ref short arm_mode);
        
        /// <summary>
        /// Read and write pair for the arm schedule state, both as shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        public virtual extern short TS_get_arm_schedule_state(ref short state);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        public virtual extern short TS_set_arm_schedule_state(short state);
        
        /// <summary>
        /// Sets a software arm state as a single short; there is no matching getter with this name
        /// in the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(93)]
        public virtual extern short TS_set_software_arm_state(short state);
        
        /// <summary>
        /// Reports is_locked and is_enabled together through two ref shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(94)]
        public virtual extern short TS_get_security_switch_status(ref short is_locked, ref short is_enabled);
        
        /// <summary>
        /// Source and destination points are given as double ratios, while the zoom itself is a
        /// short percent; is_animated and show_border are short flags rather than bools.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(95)]
        public virtual extern short TS_set_digital_zoom(
            double source_x_ratio, double source_y_ratio,
            double dest_x_ratio, double dest_y_ratio,
            short ratio_percent, short is_animated, short show_border);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(96)]
        public virtual extern short TS_get_digital_zoom();
        
        /// <summary>
        /// Reports the zoom center as short percents and the ratio as a byte, so the ratio can only
        /// be 0 to 255, matching the byte taken by TS_set_mx_digital_zoom.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(97)]
        public virtual extern short TS_get_mx_digital_zoom(
            ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio);
            
        /// <summary>
        /// Takes a screen position in short pixels and writes both screen and video positions as
        /// double ratios, the same type TS_set_digital_zoom takes; it returns void, so no status
        /// comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(98)]
        public virtual extern void TS_convert_cam_pixel_into_ratio(
            short screen_x_pixel, short screen_y_pixel,
            ref double screen_x_ratio, ref double screen_y_ratio,
            ref double video_x_ratio, ref double video_y_ratio);
        
        /// <summary>
        /// Registers an icon list file under a short id; TS_enable_overlay_icon takes a parameter
        /// of the same name and type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(99)]
        public virtual extern short TS_set_overlay_icon_list(
            short icon_list_id,
            [MarshalAs(UnmanagedType.BStr)] string fname);
        
        /// <summary>
        /// Places an icon at short x and y on a camera; is_flash is a C# bool, which COM interop
        /// marshals by default as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern short TS_enable_overlay_icon(
            short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);
        
        /// <summary>
        /// Needs only cam_id and icon_id, not the list or position used when the icon was enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern short TS_disable_overlay_icon(
            short cam_id, short icon_id);
        
        /// <summary>
        /// The setter carries bitWiseEnable as a short, so at most 16 bits of flags fit in one
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        public virtual extern short TS_get_com_port_setting(short type);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern short TS_set_com_port_setting(short type, short bitWiseEnable);
        
        /// <summary>
        /// Date bounds, keyword and target path are BSTRs; cam_mask is a 64-bit unsigned value and
        /// searchFilterMask a 16-bit one, so each holds at most that many bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(104)]
        public virtual extern short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);
        
        /// <summary>
        /// Port and type are shorts; TS_stop_dialback_standby takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(105)]
        public virtual extern short TS_start_dialback_standby(short port, short type);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(106)]
        public virtual extern short TS_stop_dialback_standby();
        
        /// <summary>
        /// Quality is set as a short and read back through a ref short by TS_get_quality.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        public virtual extern short TS_set_quality(short quality);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern short TS_get_quality(ref short quality);
        
        /// <summary>
        /// The date and time come back as a string replacing the caller's value, not as a DateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(109)]
        public virtual extern short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);
        
        /// <summary>
        /// Both identifiers are passed as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        public virtual extern short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);
        
        /// <summary>
        /// Same four double ratios as TS_set_digital_zoom, but the ratio is a byte and there are no
        /// animation or border flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        public virtual extern short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio);
        
        /// <summary>
        /// The deltas are signed shorts, so a call can move the view in either direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(112)]
        public virtual extern short TS_set_mx_digital_zoom_offset(short delta_x_percent, short delta_y_percent);
        
        /// <summary>
        /// Has no output parameters; the call returns only a short status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(113)]
        public virtual extern short TS_request_available_mx_digital_zoom_ratio();
        
        /// <summary>
        /// Returns void, so the border width and height in the ref shorts are the only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(114)]
        public virtual extern void TS_get_digital_zoom_border_size(ref short border_w, ref short border_h);
        
        /// <summary>
        /// Like TS_convert_cam_pixel_into_ratio, but the video position comes back as short
        /// percents, the unit used by TS_get_mx_digital_zoom and TS_set_mx_digital_zoom_offset, and
        /// the call returns a short status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(115)]
        public virtual extern short TS_convert_mx_pixel_into_ratio(
            short screen_x_pixel, short screen_y_pixel,
            ref double screen_x_ratio, ref double screen_y_ratio,
            ref short video_x_percent, ref short video_y_percent);
        
        /// <summary>
        /// Width and height come back through ref shorts; TS_get_streaming_resolution_with_cam_id
        /// adds a camera argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(116)]
        public virtual extern short TS_get_streaming_resolution(ref short w, ref short h);


        /// <summary>
        /// The data is passed as a VARIANT, with its size given separately as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(117)]
        public virtual extern short TS_send_aux_data_out([MarshalAs(UnmanagedType.Struct)] object aux_data, int aux_data_size);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(118)]
        public virtual extern short TS_send_aux_data_delay(int delay_time);
        
        /// <summary>
        /// All PTZ ids come back in one BSTR list rather than as separate values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(119)]
        public virtual extern short TS_get_ptz_id([MarshalAs(UnmanagedType.BStr)] ref string ptzIDList);

        /// <summary>
        /// Takes no arguments and returns a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(121)]
        public virtual extern short TS_get_event_suspension();
        
        /// <summary>
        /// The event, source and time lists each travel as one BSTR, and numOfEvent is passed
        /// separately from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(122)]
        public virtual extern short TS_set_event_suspension(short mode, short numOfEvent, [MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string souceIDArray, [MarshalAs(UnmanagedType.BStr)] string suspensionTimeArray);
        
        /// <summary>
        /// A single member covers both start and stop, with isStart passed as a short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(123)]
        public virtual extern short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart);

        /// <summary>
        /// The name for the given camera and aux id replaces the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(124)]
        public virtual extern short TS_get_ptz_aux_name(short cam_id, short aux_id, [MarshalAs(UnmanagedType.BStr)] ref string aux_name);

        /// <summary>
        /// Unlike TS_get_hdd_status, this has no output parameter and returns only a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(125)]
        public virtual extern short TS_request_hdd_status();

        /// <summary>
        /// The flag is passed as a short rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(126)]
        public virtual extern short TS_set_display_site_name_only(short display_site_name_only);

        /// <summary>
        /// Three modes are set together in one call, each as a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(127)]
        public virtual extern short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode);

        /// <summary>
        /// Switch and alarm names are looked up by short id and returned by replacing the caller's
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(128)]
        public virtual extern short TS_get_switch_name(short sw_id, [MarshalAs(UnmanagedType.BStr)] ref string sw_name);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(129)]
        public virtual extern short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);
        
        /// <summary>
        /// Day and night mode follows the plain getter and setter pattern, with no camera argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(130)]
        public virtual extern short TS_get_video_day_night_mode();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(131)]
        public virtual extern short TS_set_video_day_night_mode(short value);

        /// <summary>
        /// The value is an int and goes to the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(132)]
        public virtual extern short TS_set_my_temp_throughput_control(int throughputValueIn100bps);

        /// <summary>
        /// Sense-up and auto-iris sensitivity use the same plain pattern: a getter with no
        /// arguments and a setter taking one short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(133)]
        public virtual extern short TS_get_video_sense_up_feature();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(134)]
        public virtual extern short TS_set_video_sense_up_feature(short value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(135)]
        public virtual extern short TS_get_video_auto_iris_sensitivity();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(136)]
        public virtual extern short TS_set_video_auto_iris_sensitivity(short value);

        /// <summary>
        /// The caller chooses the camera through cam_index; the other outputs match
        /// nxadv_get_image_variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(137)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        /// <summary>
        /// Returns void and has no outputs, so nothing about the properties comes back from this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(138)]
        public virtual extern void TS_req_external_camera_properties();

        /// <summary>
        /// Each _ex getter takes a ushort cam_id and writes support, current value, max, min,
        /// default and step into ushort refs, so every value lies between 0 and 65535; it returns
        /// void, so there is no status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(139)]
        public virtual extern void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(140)]
        public virtual extern void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(141)]
        public virtual extern void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(142)]
        public virtual extern void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(143)]
        public virtual extern void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(144)]
        public virtual extern void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(145)]
        public virtual extern void TS_get_agc_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(146)]
        public virtual extern void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(147)]
        public virtual extern void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(148)]
        public virtual extern void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(149)]
        public virtual extern void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Each _ex setter takes a ushort cam_id and value and returns void, so the call itself
        /// gives no sign of success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(150)]
        public virtual extern void TS_set_video_brightness_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151)]
        public virtual extern void TS_set_video_contrast_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(152)]
        public virtual extern void TS_set_video_saturation_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(153)]
        public virtual extern void TS_set_video_sharpness_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(154)]
        public virtual extern void TS_set_video_exposure_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(155)]
        public virtual extern void TS_set_iris_control_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(156)]
        public virtual extern void TS_set_agc_control_ex(ushort cam_id, ushort value);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(157)]
        public virtual extern void TS_set_mirror_control_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(158)]
        public virtual extern void TS_set_white_balance_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(159)]
        public virtual extern void TS_set_flickerless_control_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(160)]
        public virtual extern void TS_set_daynight_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// The flag comes back through a ref short, separate from the short status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(161)]
        public virtual extern short TS_get_is_basic_admin_user(ref short is_basic_admin_user);
        
        /// <summary>
        /// The getter returns a short and the setter takes a short channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(162)]
        public virtual extern short TS_get_pa_setting();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(163)]
        public virtual extern short TS_set_pa_setting(short channel);

        /// <summary>
        /// Same two shorts as nxp_recall_preset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(164)]
        public virtual extern short nxp_program_preset(short cam_id, short preset_id);
        
        /// <summary>
        /// Wiper and washer each have a start and stop pair keyed by a short cam_index rather than
        /// cam_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(165)]
        public virtual extern short TS_wiper_start(short cam_index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(166)]
        public virtual extern short TS_wiper_stop(short cam_index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(167)]
        public virtual extern short TS_washer_start(short cam_index);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(168)]
        public virtual extern short TS_washer_stop(short cam_index);

        /// <summary>
        /// Add and delete each take a camera and a preset id as shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(169)]
        public virtual extern short TS_add_patrol(short cam_id, short preset_id);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        public virtual extern short TS_del_patrol(short cam_id, short preset_id);

        /// <summary>
        /// Unlike the other _ex getters, the zoom ratio comes back as a string, alongside a ushort
        /// support value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(171)]
        public virtual extern void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, [MarshalAs(UnmanagedType.BStr)] ref string zoom_ratio_value);

        /// <summary>
        /// Takes only a ushort flag and no camera id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(172)]
        public virtual extern short TS_select_cam(ushort is_selected);

        /// <summary>
        /// Adds a camera argument to TS_get_streaming_resolution; width and height still come back
        /// through ref shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(173)]
        public virtual extern short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);

        /// <summary>
        /// Returns void with no outputs; it narrows the request by ushort camera and feature ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(174)]
        public virtual extern void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id);

        /// <summary>
        /// Sense-up and auto-iris sensitivity also have _ex getters and setters with the same
        /// signatures as the other _ex members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(175)]
        public virtual extern void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(176)]
        public virtual extern void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(177)]
        public virtual extern void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(178)]
        public virtual extern void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value);

        /// <summary>
        /// The layer buffer is a VARIANT, and its width, height and orientation mode are passed as
        /// separate shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(179)]
        public virtual extern short TS_set_custom_layer(short cam_id, [MarshalAs(UnmanagedType.Struct)] object buffer, short layer_w, short layer_h, short orien_mode);

        /// <summary>
        /// Needs only the camera id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(180)]
        public virtual extern short TS_clear_custom_layer(short cam_id);

        /// <summary>
        /// The timestamp is split into separate int fields from year down to millisecond; data is a
        /// BSTR whose length goes separately in dataLen, and encoding is a ushort code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        public virtual extern short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);
    }
}
