/*
 * Exposes an ActiveX control to .NET as a creatable COM class: constructing it with new asks COM
 * to create the object registered under the Guid, and the TypeLib flags mark it as creatable and
 * as a control. Every member is an extern InternalCall stub with no managed body; the runtime
 * forwards each call to the matching member of the implemented COM interfaces, identified by its
 * DispId, and marshals string parameters as BSTR and object parameters and returns as VARIANT.
 * PreserveSig makes the declared return the native one, so most calls hand back a short status
 * that the caller has to check, while ref parameters are slots the control writes results into.
 * Events come from the source interface named in ComSourceInterfaces and reach .NET handlers
 * through the _Event interface the class implements.
 */
namespace TordaRex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This class implements the properties and methods exposed by GarraRex_VMS_PRO control
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("TordaRex._DGarraRex_VMS_PROEvents\0\0")]
    [Guid("cfa242ea-18d7-4a71-8bd2-8864135c09b8")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public partial class GarraRex_VMS_PROClass : GarraRex_VMS_PRO, _DGarraRex_VMS_PRO, _DGarraRex_VMS_PROEvents_Event
    {
        /// <summary>
        /// DispId -552 is the standard OLE dispatch id for a control's About box; the call returns
        /// nothing, so it reports no status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Camera, direction and speed level are all shorts passed by value, and the result is a
        /// short status; it pairs by name with nxp_pan_tilt_stop, which needs only the camera id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern short nxp_pan_tilt_start(short cam_id, short direction, short speed_level);

        /// <summary>
        /// Only the camera id is passed, so the direction and speed given to nxp_pan_tilt_start are
        /// not repeated here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern short nxp_pan_tilt_stop(short cam_id);

        /// <summary>
        /// Same shape as nxp_pan_tilt_start without a speed argument; direction values go straight
        /// to the control with no managed check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern short nxp_zoom_start(short cam_id, short direction);

        /// <summary>
        /// Stop counterpart of nxp_zoom_start, keyed by camera id alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern short nxp_zoom_stop(short cam_id);

        /// <summary>
        /// Takes camera and preset ids by value; TS_recall_preset has the identical signature but
        /// is a separate entry point under DispId 69.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern short nxp_recall_preset(short cam_id, short preset_id);

        /// <summary>
        /// The action code is passed through as a short; nothing in managed code limits its range.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern short nxp_focus_start(short cam_id, short action);

        /// <summary>
        /// Stop counterpart of nxp_focus_start, keyed by camera id alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern short nxp_focus_stop(short cam_id);

        /// <summary>
        /// Same start shape as nxp_focus_start: a camera id plus an action short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern short nxp_iris_start(short cam_id, short action);

        /// <summary>
        /// Stop counterpart of nxp_iris_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern short nxp_iris_stop(short cam_id);

        /// <summary>
        /// Takes a speed level but no direction, unlike nxp_pan_tilt_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern short nxp_auto_pan_start(short cam_id, short speed_level);

        /// <summary>
        /// Stop counterpart of nxp_auto_pan_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern short nxp_auto_pan_stop(short cam_id);

        /// <summary>
        /// All three arguments are shorts, so the dwell time travels as a level code whose meaning
        /// lives in the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern short nxp_patrol_start(short cam_id, short patrol_id, short dwellTimeLevel);

        /// <summary>
        /// Stop counterpart of nxp_patrol_start; no patrol id is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern short nxp_patrol_stop(short cam_id);

        /// <summary>
        /// Both parameters are ref outputs: the control writes the status short and may replace the
        /// protocol_code BSTR, which the marshaler copies back into the caller's string variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern short nxp_get_ptz_status(ref short status, [MarshalAs(UnmanagedType.BStr)] ref string protocol_code);

        /// <summary>
        /// The path crosses as a BSTR for the duration of the call; TS_set_working_path has the
        /// same signature under DispId 70.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern short nx_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        /// <summary>
        /// The file name crosses as a BSTR; because of PreserveSig, the short return is the only
        /// indication of success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern short nxa_start_pa_wav_file([MarshalAs(UnmanagedType.BStr)] string wav_filename);

        /// <summary>
        /// Takes no arguments, so it does not name the file it applies to.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern short nxa_stop_pa_wav_file();

        /// <summary>
        /// The image comes back as a VARIANT converted to an object that the caller must cast to
        /// whatever type the control stored; an empty VARIANT arrives as null. Width, height, byte
        /// size and timestamp come back through the ref slots, and out_rtn_code carries the status
        /// because the return slot holds the image.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object nxadv_get_image_variant(ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        /// <summary>
        /// Generic setter: both the name and the value cross as BSTRs, so any typing of the value
        /// happens inside the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);

        /// <summary>
        /// Takes the same fn argument as TS_set_var, but arg is by ref, so the control's reply
        /// replaces the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern short TS_get_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] ref string arg);

        /// <summary>
        /// The mode short is passed by value and interpreted by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern short nxadv_set_request_stream_res(short mode);

        /// <summary>
        /// Counterpart of nxadv_set_request_stream_res that writes the mode through a ref short and
        /// returns a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern short nxadv_get_requested_stream_res(ref short mode);

        /// <summary>
        /// Same slots as nxadv_get_image_variant plus an out_cam_id slot, so the camera id is an
        /// output here rather than an input.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        /// <summary>
        /// No arguments; the short return is the only feedback.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern short TS_clear_event();

        /// <summary>
        /// The setting comes back as the return value itself rather than through a ref slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern short TS_get_video_mirroring();

        /// <summary>
        /// Same return-as-value pattern as TS_get_video_mirroring.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern short TS_get_video_exposure();

        /// <summary>
        /// Same return-as-value pattern as TS_get_video_mirroring.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern short TS_get_video_white_balance();

        /// <summary>
        /// Same return-as-value pattern as TS_get_video_mirroring.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern short TS_get_video_flicker_less_control();

        /// <summary>
        /// Same return-as-value pattern as TS_get_video_mirroring.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern short TS_get_video_iris_control();

        /// <summary>
        /// The two axis flags are shorts rather than bool, so they cross as 16-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern short TS_set_video_mirroring(short isLeftRight, short isTopDown);

        /// <summary>
        /// Takes a single short; TS_get_video_exposure returns the setting as its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern short TS_set_video_exposure(short value);

        /// <summary>
        /// Single-short setter matching TS_get_video_white_balance.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern short TS_set_video_white_balance(short value);

        /// <summary>
        /// Single-short setter matching TS_get_video_flicker_less_control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern short TS_set_video_flicker_less_control(short value);

        /// <summary>
        /// Single-short setter matching TS_get_video_iris_control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern short TS_set_video_iris_control(short value);

        /// <summary>
        /// No arguments; pairs by name with nxa_stop_audio.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern short nxa_start_audio();

        /// <summary>
        /// Counterpart of nxa_start_audio, also without arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        public virtual extern short nxa_stop_audio();

        /// <summary>
        /// The feature id is an int, wider than the shorts used elsewhere; the answer comes back
        /// through is_supported while the return carries the status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern short TS_get_is_support_feature(int id, ref short is_supported);

        /// <summary>
        /// Same parameters as nxp_recall_preset but dispatched through DispId 69.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern short TS_recall_preset(short cam_id, short preset_id);

        /// <summary>
        /// Same signature as nx_set_working_path but dispatched through DispId 70.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(70)]
        public virtual extern short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        /// <summary>
        /// Two ref shorts receive the armed and enabled values; the return is the status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(71)]
        public virtual extern short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled);

        /// <summary>
        /// Unlike nxp_get_ptz_status, this takes a camera id and writes a single state short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(72)]
        public virtual extern short nxp_get_ptz_cam_state(short cam_id, ref short state);

        /// <summary>
        /// Takes two colour codes as shorts and no text argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(74)]
        public virtual extern short TS_set_osd_text(short color, short bg_color);

        /// <summary>
        /// Return-as-value getter like the other TS_get_video_ calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(75)]
        public virtual extern short TS_get_video_sharpness();

        /// <summary>
        /// Single-short setter matching TS_get_video_sharpness.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(76)]
        public virtual extern short TS_set_video_sharpness(short value);

        /// <summary>
        /// Takes a camera index and an int value, so the value can span -2,147,483,648 to
        /// 2,147,483,647, while TS_set_video_brightness_ex accepts only a ushort from 0 to 65,535.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(77)]
        public virtual extern short TS_set_video_brightness(short cam_index, int value);

        /// <summary>
        /// Same camera-index plus int shape as TS_set_video_brightness.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(78)]
        public virtual extern short TS_set_video_contrast(short cam_index, int value);

        /// <summary>
        /// Same camera-index plus int shape as TS_set_video_brightness.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(79)]
        public virtual extern short TS_set_video_saturation(short cam_index, int value);

        /// <summary>
        /// No arguments; the short status is the only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(80)]
        public virtual extern short TS_save_change();

        /// <summary>
        /// Returns a short directly and takes no camera argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(81)]
        public virtual extern short TS_get_windows_BCS();

        /// <summary>
        /// Log type and page number are shorts; logPath is a BSTR passed by value, so the control
        /// cannot hand a different path back through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(82)]
        public virtual extern short TS_request_trace_log(short log_type, short page_num, [MarshalAs(UnmanagedType.BStr)] string logPath);

        /// <summary>
        /// The camera list is one BSTR, so its format is parsed by the control, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(83)]
        public virtual extern short TS_start_recording([MarshalAs(UnmanagedType.BStr)] string cam_list);

        /// <summary>
        /// Takes no camera list, unlike TS_start_recording.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(84)]
        public virtual extern short TS_stop_recording();

        /// <summary>
        /// The status value arrives through a ref short while the return carries the call's own
        /// result; TS_request_hdd_status has no such slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(85)]
        public virtual extern short TS_get_hdd_status(ref short status);

        /// <summary>
        /// No arguments and no ref slots; only a short comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(86)]
        public virtual extern short TS_request_recording_info();

        /// <summary>
        /// No arguments; pairs by name with TS_stop_scheduled_recording.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(87)]
        public virtual extern short TS_start_scheduled_recording();

        /// <summary>
        /// Counterpart of TS_start_scheduled_recording.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(88)]
        public virtual extern short TS_stop_scheduled_recording();

        /// <summary>
        /// Returns a short and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(89)]
        public virtual extern short TS_request_is_100fps_recording();

        /// <summary>
        /// The arm mode is written through the ref short; the return is the status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(90)]
        public virtual extern short TS_get_arm_mode(ref short arm_mode);

        /// <summary>
        /// Writes the state into a ref short; TS_set_arm_schedule_state takes a value of the same
        /// type by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(91)]
        public virtual extern short TS_get_arm_schedule_state(ref short state);

        /// <summary>
        /// Takes by value the kind of short that TS_get_arm_schedule_state writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(92)]
        public virtual extern short TS_set_arm_schedule_state(short state);

        /// <summary>
        /// Single state short passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(93)]
        public virtual extern short TS_set_software_arm_state(short state);

        /// <summary>
        /// Same two-output shape as TS_get_arm_disarm_status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(94)]
        public virtual extern short TS_get_security_switch_status(ref short is_locked, ref short is_enabled);

        /// <summary>
        /// Positions are doubles, while ratio_percent and the two flags are shorts; is_animated and
        /// show_border are not bool, so they cross as 16-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(95)]
        public virtual extern short TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);

        /// <summary>
        /// Returns a short with no ref slots, so only one value comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(96)]
        public virtual extern short TS_get_digital_zoom();

        /// <summary>
        /// Centre percentages come back as shorts and zoom_ratio as a byte, which limits it to
        /// 0–255; TS_set_mx_digital_zoom takes the same byte type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(97)]
        public virtual extern short TS_get_mx_digital_zoom(ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio);

        /// <summary>
        /// Returns void, so no status is reported; the two pixel shorts go in and four doubles come
        /// out through ref, two for screen and two for video.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(98)]
        public virtual extern void TS_convert_cam_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);

        /// <summary>
        /// Takes a list id and a file name BSTR; TS_enable_overlay_icon later takes an icon_list_id
        /// of the same short type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(99)]
        public virtual extern short TS_set_overlay_icon_list(short icon_list_id, [MarshalAs(UnmanagedType.BStr)] string fname);

        /// <summary>
        /// is_flash is a C# bool, which default COM marshaling sends as a VARIANT_BOOL, unlike the
        /// short flags used elsewhere; x and y are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(100)]
        public virtual extern short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);

        /// <summary>
        /// Names the icon by camera and icon id only; no list id is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(101)]
        public virtual extern short TS_disable_overlay_icon(short cam_id, short icon_id);

        /// <summary>
        /// Returns the setting for the given type as the short result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        public virtual extern short TS_get_com_port_setting(short type);

        /// <summary>
        /// bitWiseEnable is a short, so at most 16 flag bits fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern short TS_set_com_port_setting(short type, short bitWiseEnable);

        /// <summary>
        /// Times, keyword and target path are BSTRs; cam_mask is a 64-bit unsigned mask and
        /// searchFilterMask a 16-bit one, so cam_mask = 5 sets bits 0 and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(104)]
        public virtual extern short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);

        /// <summary>
        /// Port and type are shorts, so a port above 32,767 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(105)]
        public virtual extern short TS_start_dialback_standby(short port, short type);

        /// <summary>
        /// Counterpart of TS_start_dialback_standby, with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(106)]
        public virtual extern short TS_stop_dialback_standby();

        /// <summary>
        /// Quality is a short by value; TS_get_quality reads a short back through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(107)]
        public virtual extern short TS_set_quality(short quality);

        /// <summary>
        /// Quality is written through the ref short; the return is the status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(108)]
        public virtual extern short TS_get_quality(ref short quality);

        /// <summary>
        /// The timestamp comes back as a BSTR replacing the caller's string; its text format is set
        /// by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(109)]
        public virtual extern short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);

        /// <summary>
        /// Two BSTRs passed by value; TS_connect_server also takes siteid and userid strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(110)]
        public virtual extern short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);

        /// <summary>
        /// Like TS_set_digital_zoom, but the ratio is a byte (0–255) and there are no animation or
        /// border flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(111)]
        public virtual extern short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio);

        /// <summary>
        /// The deltas are signed shorts, so negative values are representable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(112)]
        public virtual extern short TS_set_mx_digital_zoom_offset(short delta_x_percent, short delta_y_percent);

        /// <summary>
        /// No arguments and no ref slot; only a status short comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(113)]
        public virtual extern short TS_request_available_mx_digital_zoom_ratio();

        /// <summary>
        /// Void, so no status; width and height are written through the two ref shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(114)]
        public virtual extern void TS_get_digital_zoom_border_size(ref short border_w, ref short border_h);

        /// <summary>
        /// Like TS_convert_cam_pixel_into_ratio, but video positions come back as percent shorts
        /// and the call returns a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(115)]
        public virtual extern short TS_convert_mx_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent);

        /// <summary>
        /// Width and height arrive through ref shorts; TS_get_streaming_resolution_with_cam_id adds
        /// a camera id input.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(116)]
        public virtual extern short TS_get_streaming_resolution(ref short w, ref short h);

        /// <summary>
        /// aux_data crosses as a VARIANT and its size is a separate int; the marshaler does not
        /// derive one from the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(117)]
        public virtual extern short TS_send_aux_data_out([MarshalAs(UnmanagedType.Struct)] object aux_data, int aux_data_size);

        /// <summary>
        /// The delay is an int passed by value; its unit is defined by the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(118)]
        public virtual extern short TS_send_aux_data_delay(int delay_time);

        /// <summary>
        /// The ids come back as a single BSTR, so the caller parses the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(119)]
        public virtual extern short TS_get_ptz_id([MarshalAs(UnmanagedType.BStr)] ref string ptzIDList);

        /// <summary>
        /// Returns a short directly, with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(121)]
        public virtual extern short TS_get_event_suspension();

        /// <summary>
        /// The three arrays cross as BSTRs alongside numOfEvent; the count is passed separately
        /// from the strings and is not checked against them here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(122)]
        public virtual extern short TS_set_event_suspension(short mode, short numOfEvent, [MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string souceIDArray, [MarshalAs(UnmanagedType.BStr)] string suspensionTimeArray);

        /// <summary>
        /// isStart is a short passed with the aux id, so a single call covers both start and stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(123)]
        public virtual extern short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart);

        /// <summary>
        /// The name comes back through the ref BSTR for the given camera and aux id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(124)]
        public virtual extern short TS_get_ptz_aux_name(short cam_id, short aux_id, [MarshalAs(UnmanagedType.BStr)] ref string aux_name);

        /// <summary>
        /// No ref slot; compare TS_get_hdd_status, which writes a value through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(125)]
        public virtual extern short TS_request_hdd_status();

        /// <summary>
        /// Single short flag by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(126)]
        public virtual extern short TS_set_display_site_name_only(short display_site_name_only);

        /// <summary>
        /// Three separate mode shorts, one for each of the connection types named in the
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(127)]
        public virtual extern short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode);

        /// <summary>
        /// The name comes back through the ref BSTR for the given switch id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(128)]
        public virtual extern short TS_get_switch_name(short sw_id, [MarshalAs(UnmanagedType.BStr)] ref string sw_name);

        /// <summary>
        /// Same shape as TS_get_switch_name for alarm ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(129)]
        public virtual extern short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);

        /// <summary>
        /// Return-as-value getter like the other TS_get_video_ calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(130)]
        public virtual extern short TS_get_video_day_night_mode();

        /// <summary>
        /// Single-short setter matching TS_get_video_day_night_mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(131)]
        public virtual extern short TS_set_video_day_night_mode(short value);

        /// <summary>
        /// Takes an int, a wider range than the shorts used by most setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(132)]
        public virtual extern short TS_set_my_temp_throughput_control(int throughputValueIn100bps);

        /// <summary>
        /// Return-as-value getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(133)]
        public virtual extern short TS_get_video_sense_up_feature();

        /// <summary>
        /// Single-short setter matching TS_get_video_sense_up_feature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(134)]
        public virtual extern short TS_set_video_sense_up_feature(short value);

        /// <summary>
        /// Return-as-value getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(135)]
        public virtual extern short TS_get_video_auto_iris_sensitivity();

        /// <summary>
        /// Single-short setter matching TS_get_video_auto_iris_sensitivity.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(136)]
        public virtual extern short TS_set_video_auto_iris_sensitivity(short value);

        /// <summary>
        /// Same output slots as nxadv_get_image_variant, but the camera index is an input here,
        /// unlike the out_cam_id slot of TS_get_image_variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(137)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        /// <summary>
        /// Void and argumentless, so neither status nor data comes back here;
        /// TS_req_external_camera_properties_with_cam_id_feature_id takes a camera and a feature
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(138)]
        public virtual extern void TS_req_external_camera_properties();

        /// <summary>
        /// Void; six ushort ref slots receive, in order, the support flag, current value, maximum,
        /// minimum, default and step for the given camera.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(139)]
        public virtual extern void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(140)]
        public virtual extern void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(141)]
        public virtual extern void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(142)]
        public virtual extern void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(143)]
        public virtual extern void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(144)]
        public virtual extern void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(145)]
        public virtual extern void TS_get_agc_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(146)]
        public virtual extern void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(147)]
        public virtual extern void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(148)]
        public virtual extern void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(149)]
        public virtual extern void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Void setter taking a ushort camera id and value (0–65,535); no status comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(150)]
        public virtual extern void TS_set_video_brightness_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(151)]
        public virtual extern void TS_set_video_contrast_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(152)]
        public virtual extern void TS_set_video_saturation_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(153)]
        public virtual extern void TS_set_video_sharpness_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(154)]
        public virtual extern void TS_set_video_exposure_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(155)]
        public virtual extern void TS_set_iris_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(156)]
        public virtual extern void TS_set_agc_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(157)]
        public virtual extern void TS_set_mirror_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(158)]
        public virtual extern void TS_set_white_balance_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(159)]
        public virtual extern void TS_set_flickerless_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(160)]
        public virtual extern void TS_set_daynight_control_ex(ushort cam_id, ushort value);

        /// <summary>
        /// The answer is written through the ref short; the return is the status.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(161)]
        public virtual extern short TS_get_is_basic_admin_user(ref short is_basic_admin_user);

        /// <summary>
        /// Returns the setting directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(162)]
        public virtual extern short TS_get_pa_setting();

        /// <summary>
        /// Takes a channel short; compare TS_select_pa_channel, which also takes one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(163)]
        public virtual extern short TS_set_pa_setting(short channel);

        /// <summary>
        /// Same arguments as nxp_recall_preset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(164)]
        public virtual extern short nxp_program_preset(short cam_id, short preset_id);

        /// <summary>
        /// Channel short by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(165)]
        public virtual extern short TS_select_audio_channel(short channel);

        /// <summary>
        /// Camera index short; pairs by name with TS_wiper_stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(166)]
        public virtual extern short TS_wiper_start(short cam_index);

        /// <summary>
        /// Counterpart of TS_wiper_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(167)]
        public virtual extern short TS_wiper_stop(short cam_index);

        /// <summary>
        /// Camera index short; pairs by name with TS_washer_stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(168)]
        public virtual extern short TS_washer_start(short cam_index);

        /// <summary>
        /// Counterpart of TS_washer_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(169)]
        public virtual extern short TS_washer_stop(short cam_index);

        /// <summary>
        /// Takes camera and preset ids but no patrol id, unlike nxp_patrol_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        public virtual extern short TS_add_patrol(short cam_id, short preset_id);

        /// <summary>
        /// Same arguments as TS_add_patrol.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(171)]
        public virtual extern short TS_del_patrol(short cam_id, short preset_id);

        /// <summary>
        /// The zoom ratios come back as one BSTR rather than numeric slots, alongside a ushort
        /// support flag; the return is void.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(172)]
        public virtual extern void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, [MarshalAs(UnmanagedType.BStr)] ref string zoom_ratio_value);

        /// <summary>
        /// is_selected is a ushort, not bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(173)]
        public virtual extern short TS_select_cam(ushort is_selected);

        /// <summary>
        /// Per-camera form of TS_get_streaming_resolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(174)]
        public virtual extern short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);

        /// <summary>
        /// Void; camera and feature ids are ushorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(175)]
        public virtual extern void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(176)]
        public virtual extern void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same seven-argument layout as TS_get_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(177)]
        public virtual extern void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(178)]
        public virtual extern void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Same void ushort layout as TS_set_video_brightness_ex.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(179)]
        public virtual extern void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value);

        /// <summary>
        /// Void; three ushorts, one per connection type, in the same order as the modes of
        /// TS_set_live_resolution_mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(180)]
        public virtual extern void TS_set_network_throughput(ushort Lan, ushort broadband, ushort narrowband);

        /// <summary>
        /// The buffer crosses as a VARIANT, with width, height and orientation as separate shorts
        /// that are not checked against it here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        public virtual extern short TS_set_custom_layer(short cam_id, [MarshalAs(UnmanagedType.Struct)] object buffer, short layer_w, short layer_h, short orien_mode);

        /// <summary>
        /// Counterpart of TS_set_custom_layer, keyed by camera id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(182)]
        public virtual extern short TS_clear_custom_layer(short cam_id);

        /// <summary>
        /// The timestamp is split into separate ints from year to millisecond, the type code is a
        /// byte (0–255), and dataLen is passed independently of the data BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(183)]
        public virtual extern short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);

        /// <summary>
        /// Three shorts by value; the answer is the short return.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(184)]
        public virtual extern short TS_get_ptz_is_support(short type, short sub_code, short sub_type);

        /// <summary>
        /// Returns the answer directly for the given patrol id.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(185)]
        public virtual extern short TS_ptz_get_is_patrol_support_dwell(short patrol_id);

        /// <summary>
        /// Takes a short channel; compare TS_set_pa_setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(186)]
        public virtual extern short TS_select_pa_channel(short pa_channel);

        /// <summary>
        /// Single short by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(199)]
        public virtual extern short TS_set_sdk_main_type(short type);

        /// <summary>
        /// The rectangle is four doubles in left, top, right, bottom order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(200)]
        public virtual extern short TS_set_digital_rect_zoom(double left, double top, double right, double bottom);

        /// <summary>
        /// The serial number comes back through the ref BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(201)]
        public virtual extern short TS_get_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);

        /// <summary>
        /// Returns a uint count rather than a short status, giving a range of 0 to 4,294,967,295.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(202)]
        public virtual extern uint TS_get_frame_count();

        /// <summary>
        /// The mask is a uint, so 32 flag bits fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern void TS_set_enable_debug_mode(uint debug_mode_mask);

        /// <summary>
        /// Void; takes a single short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(204)]
        public virtual extern void TS_set_limit_max_resolution(short limit);

        /// <summary>
        /// Ten positional arguments, mostly BSTRs, with connectiontype and camera as shorts; it
        /// returns void, so nothing in this signature reports success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(205)]
        public virtual extern void TS_connect_server([MarshalAs(UnmanagedType.BStr)] string url, [MarshalAs(UnmanagedType.BStr)] string username, [MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr)] string regcode, [MarshalAs(UnmanagedType.BStr)] string sitename, short connectiontype, short camera, [MarshalAs(UnmanagedType.BStr)] string serialnum, [MarshalAs(UnmanagedType.BStr)] string siteid, [MarshalAs(UnmanagedType.BStr)] string userid);

        /// <summary>
        /// Takes a path BSTR and returns a status; TS_reload_ptz_driver takes nothing and returns
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern short TS_download_ptz_driver([MarshalAs(UnmanagedType.BStr)] string local_path);

        /// <summary>
        /// Void and argumentless.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void TS_reload_ptz_driver();

        /// <summary>
        /// Single mode short by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern short TS_set_video_aspect_ratio_mode(short mode);

        /// <summary>
        /// All three arguments, status included, are passed by value; the result comes back only as
        /// the short return.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(209)]
        public virtual extern short TS_get_external_cam_feature_status(short cam_id, short feature_id, short status);

        /// <summary>
        /// x and y are ints here, unlike the short coordinates of TS_enable_overlay_icon.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(210)]
        public virtual extern void TS_set_external_cam_spot_control(short cam_id, short mode, short operationId, int x, int y);

        /// <summary>
        /// Single short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(211)]
        public virtual extern short TS_set_enable_quad_decode(short enabled);

        /// <summary>
        /// Void and argumentless.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(228)]
        public virtual extern void TS_global_request();

        /// <summary>
        /// Void; camera id and mode are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(229)]
        public virtual extern void TS_set_fisheye_viewing_mode(short cam_id, short mode);

        /// <summary>
        /// Takes a key and then sixteen shorts v1–v16 in fixed positions; C# callers must supply
        /// all seventeen since none is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(230)]
        public virtual extern short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16);

        /// <summary>
        /// Single short by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(231)]
        public virtual extern short TS_set_frame_rate(short frame_rate);

        /// <summary>
        /// visible is a short, not bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(232)]
        public virtual extern short TS_set_visible(short visible);

        /// <summary>
        /// The thumbnail comes back as a VARIANT object; eight ref slots carry the status in
        /// out_rtn_code plus the date, name, size, image type, resolution, type and face id, and
        /// cam_num is the only input.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(233)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, [MarshalAs(UnmanagedType.BStr)] ref string cam_date_time, [MarshalAs(UnmanagedType.BStr)] ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id);

        /// <summary>
        /// Void; takes a short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(234)]
        public virtual extern void TS_set_is_show_face_info(short is_show);

        /// <summary>
        /// Void; takes a short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(235)]
        public virtual extern void TS_set_is_show_object_info(short is_show);

        /// <summary>
        /// Void; takes a short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(236)]
        public virtual extern void TS_set_is_show_object_debug_info(short is_show);

        /// <summary>
        /// The mask is an int, so 32 bits fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(237)]
        public virtual extern void TS_set_is_show_object_subtype_info(int objectMask);
    }
}
