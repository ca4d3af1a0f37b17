/*
 * Declares the managed view of an ActiveX video control's dispatch interface, so a host can drive
 * the control through IDispatch alone. Each member is a stub the runtime implements: a call packs
 * its arguments into VARIANTs, invokes the member's DispId, then unpacks the result and copies
 * back any ref arguments. Most members return a short status and hand values back through ref
 * parameters. Many members come in get/set pairs keyed by the same identifiers, such as cam_id,
 * event_id with source_id, sensor_id, entry_id or slot. A few members return data as a BSTR or a
 * VARIANT object instead of a status, and the interface itself holds no state.
 */
namespace WelveFen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dispatch-only COM interface: TypeLibType 4096 marks it dispatchable and InterfaceType(2)
    /// makes it IDispatch-only, so every call goes through IDispatch.Invoke using the DispId on
    /// each member. The DispIds, not the member order or names, must match the control's type
    /// library. Changing a DispId routes the call to a different method or makes it fail at run
    /// time. There is no compile-time check for this.
    /// </summary>
    [TypeLibType(4096)]
    [Guid("773E66F0-3A0C-4DF4-B81C-E34647DB61E4")]
    [InterfaceType(2)]
    [ComImport()]
    public partial interface _DGarraRex_VMS_PRO_PLAYBACK
    {
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX, so containers that show an About entry for
        /// ActiveX controls call this member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        
        /// <summary>
        /// Most members return a short status code from the control rather than throwing, so
        /// callers must check the result themselves. The meaning of each code is defined by the
        /// control and is not decided here.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_create_window(short cam_id, short x, short y, short res_mode, short enable_state, short display_mode);
        
        /// <summary>
        /// All string arguments are marshalled as BSTR, so a null .NET string is passed as a null
        /// BSTR rather than an empty one. How the control treats the two cases is up to the
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        short TS_connect([MarshalAs(UnmanagedType.BStr)] string url, short type, [MarshalAs(UnmanagedType.BStr)] string pwd, [MarshalAs(UnmanagedType.BStr)] string tx_serial, [MarshalAs(UnmanagedType.BStr)] string tx_reg_code);
        
        /// <summary>
        /// Calls arrive through IDispatch, so they run on the control's COM apartment thread. A
        /// control hosted on a UI thread is normally called from that same thread.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_disconnect();
        
        /// <summary>
        /// install_state crosses as a by-reference VT_I2, so the value the control writes is copied
        /// back into the caller's variable only after Invoke returns.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_install_state(short cam_id, ref short install_state);
        
        /// <summary>
        /// x and y are 16-bit, so a position must lie between -32768 and 32767. TS_get_window_pos
        /// reads the same pair back for the same cam_id.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_window_pos(short cam_id, short x, short y);
        
        /// <summary>
        /// Both coordinates come back through ref shorts while the return value is only the status,
        /// so check the status before trusting x and y.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        short TS_get_window_pos(short cam_id, ref short x, ref short y);
        
        /// <summary>
        /// Takes the same short cam_id that TS_create_window receives, and reports the outcome only
        /// through the returned status.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_close_window(short cam_id);
        
        /// <summary>
        /// window_state is a short whose values the control defines. TS_get_window_state at DispId
        /// 9 reads the current value back for the same cam_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        short TS_set_window_state(short cam_id, short window_state);
        
        /// <summary>
        /// Mirrors the setter at DispId 8, returning the state through a ref short rather than as
        /// the function result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        short TS_get_window_state(short cam_id, ref short window_state);
        
        /// <summary>
        /// Takes the same res_mode short that TS_create_window accepts, here applied to a cam_id
        /// after creation instead of at creation time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        short TS_set_res_mode(short cam_id, short res_mode);
        
        /// <summary>
        /// Copies the res_mode held for cam_id into the caller's short once the call returns.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_res_mode(short cam_id, ref short res_mode);
        
        /// <summary>
        /// Takes no cam_id, so in this signature the quality value is not tied to any one camera.
        /// Recording quality has its own DispId, 108.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_quality(short quality);
        
        /// <summary>
        /// Counterpart of TS_set_quality, with the value arriving through the ref parameter.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_quality(ref short quality);
        
        /// <summary>
        /// Width and height are shorts. A 1920 by 1080 window fits easily, but a size above 32767
        /// in either direction cannot be represented.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_window_size(short cam_id, ref short width, ref short height);
        
        /// <summary>
        /// is_enabled is a short flag rather than a bool, so it crosses as VT_I2 (for example 0 or
        /// 1) and not as a VARIANT_BOOL.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_always_on_top(short cam_id, short is_enabled);
        
        /// <summary>
        /// Takes no arguments. TS_stop_live at DispId 23 is the matching stop call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        short TS_start_live();
        
        /// <summary>
        /// start_time and stop_time travel as plain BSTRs, and nothing on this side checks their
        /// format; parsing is left to the control. TS_stop_playback is the matching stop.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_playback([MarshalAs(UnmanagedType.BStr)] string start_time, [MarshalAs(UnmanagedType.BStr)] string stop_time);
        
        /// <summary>
        /// The state is returned through a ref short. Callers should initialise it, because the
        /// control may leave it unchanged when the call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        short TS_get_system_state(ref short state);
        
        /// <summary>
        /// cam_name is a by-reference BSTR. Whatever string the caller passes in is sent, and the
        /// string the control leaves there replaces the caller's string after the call.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_cam_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string cam_name);
        
        /// <summary>
        /// The camera count comes back through a ref short, so at most 32767 can be reported.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_cam_num(ref short cam_num);
        
        /// <summary>
        /// str is a single BSTR whose content only the control interprets. A null string reaches
        /// the control as a null BSTR.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_initialize([MarshalAs(UnmanagedType.BStr)] string str);
        
        /// <summary>
        /// This is a call into the control itself. It does not release the managed wrapper, which
        /// keeps its own COM reference until the runtime frees it or Marshal.ReleaseComObject is
        /// called.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_release_ctrl();
        
        /// <summary>
        /// Pairs with TS_start_live and, like it, takes no parameters.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_live();
        
        /// <summary>
        /// Takes no argument, so it cannot name which playback to stop. Both TS_start_playback and
        /// TS_start_playback_nearest lack a handle that could be passed here.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_playback();
        
        /// <summary>
        /// Parameterless. TS_auto_arrange_s at DispId 70 takes an explicit cam_list and target area
        /// instead.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_auto_arrange();
        
        /// <summary>
        /// cam_num is a count passed by value. TS_auto_create_windows_s at DispId 71 is the form
        /// that takes an explicit cam_list and rectangle.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_auto_create_windows(short cam_num);
        
        /// <summary>
        /// DispIds are not contiguous (27, 28, 30, 33 and others are skipped). A new member must
        /// not reuse a skipped number unless the type library defines it.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_event_state(short eventid, short srcID, ref short state);
        
        /// <summary>
        /// log_type and page_num are shorts, and logpath is a BSTR path handed to the control. Only
        /// a status comes back, and TS_get_trace_log_num reads a count for the same log_type.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_trace_log(short log_type, short page_num, [MarshalAs(UnmanagedType.BStr)] string logpath);

        /// <summary>
        /// log_num comes back by reference for the given log_type, limited to 32767 by its type.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_trace_log_num(short log_type, ref short log_num);
        
        /// <summary>
        /// Same as TS_connect but with an extra username argument. Argument order is positional
        /// under IDispatch, so the parameter list must not be reordered.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_connect_advance([MarshalAs(UnmanagedType.BStr)] string url, short type, [MarshalAs(UnmanagedType.BStr)] string username, [MarshalAs(UnmanagedType.BStr)] string pwd, [MarshalAs(UnmanagedType.BStr)] string tx_serial, [MarshalAs(UnmanagedType.BStr)] string tx_reg_code);
        
        /// <summary>
        /// wav_filename is passed to the control as a BSTR path and is not checked on this side.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_pa_wav_file([MarshalAs(UnmanagedType.BStr)] string wav_filename);
        
        /// <summary>
        /// Parameterless counterpart of TS_start_pa_wav_file, so it names no file.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        short TS_stop_pa_wav_file();
        
        /// <summary>
        /// Takes no channel argument. The channel is chosen separately through
        /// TS_select_audio_channel at DispId 41.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_audio();
        
        /// <summary>
        /// Matching stop for TS_start_audio, also parameterless.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_audio();
        
        /// <summary>
        /// Parameterless. TS_stop_pa at DispId 40 is its pair.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_pa();
        
        /// <summary>
        /// Matching stop for TS_start_pa.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_pa();
        
        /// <summary>
        /// channel is a short index. TS_get_audio_channel_num reports a count through au_ch_num
        /// that callers can compare against it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(41)]
        short TS_select_audio_channel(short channel);
        
        /// <summary>
        /// au_ch_num receives the count by reference, and its type limits it to 32767.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_audio_channel_num(ref short au_ch_num);
        
        /// <summary>
        /// vol is a short, and nothing in this interface clamps it. The control alone decides what
        /// range it accepts.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_audio_volume(short vol);
        
        /// <summary>
        /// direction and speed_level are shorts whose values the control defines. TS_pan_tilt_stop
        /// with the same cam_id is the separate stop call.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_pan_tilt_start(short cam_id, short direction, short speed_level);
        
        /// <summary>
        /// Takes only cam_id, matching the camera passed to TS_pan_tilt_start.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(45)]
        short TS_pan_tilt_stop(short cam_id);
        
        /// <summary>
        /// direction is a short whose values the control defines. TS_zoom_stop ends the movement,
        /// and digital zoom uses TS_set_digital_zoom instead.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_zoom_start(short cam_id, short direction);
        
        /// <summary>
        /// Stop call for TS_zoom_start, keyed by the same cam_id.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_zoom_stop(short cam_id);
        
        /// <summary>
        /// cam_id and preset_id are both passed by value as VT_I2 and only a status comes back.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_recall_preset(short cam_id, short preset_id);
        
        /// <summary>
        /// action is a short whose values the control defines. TS_focus_stop with the same cam_id
        /// is the pair.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_focus_start(short cam_id, short action);
        
        /// <summary>
        /// Stop call for TS_focus_start, taking only cam_id.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_focus_stop(short cam_id);
        
        /// <summary>
        /// action is a short whose values the control defines. TS_iris_stop with the same cam_id is
        /// the pair.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_iris_start(short cam_id, short action);
        
        /// <summary>
        /// Stop call for TS_iris_start, taking only cam_id.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_iris_stop(short cam_id);
        
        /// <summary>
        /// speed_level is a short, with no direction argument. TS_auto_pan_stop is the pair.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_auto_pan_start(short cam_id, short speed_level);
        
        /// <summary>
        /// Stop call for TS_auto_pan_start.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_auto_pan_stop(short cam_id);
        
        /// <summary>
        /// patrol_id is a short selecting the patrol. TS_patrol_stop takes only cam_id, so it names
        /// no patrol.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_patrol_start(short cam_id, short patrol_id);
        
        /// <summary>
        /// Stop call for TS_patrol_start, keyed by cam_id alone.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_patrol_stop(short cam_id);
        
        /// <summary>
        /// Takes no cam_id. status is a ref short, and protocol_code is a by-reference BSTR that
        /// the control's string replaces after the call.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_ptz_status(ref short status, [MarshalAs(UnmanagedType.BStr)] ref string protocol_code);
        
        /// <summary>
        /// Per-camera form: takes cam_id and returns state through a ref short.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_ptz_cam_state(short cam_id, ref short state);
        
        /// <summary>
        /// sw_id is a short index, and the name comes back as a by-reference BSTR.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_switch_name(short sw_id, [MarshalAs(UnmanagedType.BStr)] ref string sw_name);
        
        /// <summary>
        /// w and h are shorts, so a custom size above 32767 pixels in either direction cannot be
        /// sent.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_user_define_video_res(short cam_id, short w, short h);
        
        /// <summary>
        /// Reads the custom size back into two ref shorts for the same cam_id.
        /// </summary>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_user_define_video_res(short cam_id, ref short w, ref short h);
        
        /// <summary>
        /// Parameterless. TS_start_fullscreen_fixed_rgn at DispId 92 takes an explicit region
        /// instead, and TS_stop_fullscreen is the parameterless stop.
        /// </summary>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_fullscreen();
        
        /// <summary>
        /// Takes no argument and returns only a status.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_fullscreen();
        
        /// <summary>
        /// mode is a short. TS_set_video_aspect_ratio_mode at DispId 354 is a separate member with
        /// the same argument type.
        /// </summary>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_aspect_ratio(short mode);
        
        /// <summary>
        /// cam_list is a BSTR whose separator format only the control parses. x, y, w and h
        /// describe the target area as 16-bit values.
        /// </summary>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_auto_arrange_s([MarshalAs(UnmanagedType.BStr)] string cam_list, short arrange_mode, short x, short y, short w, short h);
        
        /// <summary>
        /// Same argument list as TS_auto_arrange_s under a different DispId, so the two cannot be
        /// swapped by changing only the name.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_auto_create_windows_s([MarshalAs(UnmanagedType.BStr)] string cam_list, short arrange_mode, short x, short y, short w, short h);
        
        /// <summary>
        /// site_id and user_id both travel as BSTRs, and a null string reaches the control as a
        /// null BSTR.
        /// </summary>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_dial_video_server_info([MarshalAs(UnmanagedType.BStr)] string site_id, [MarshalAs(UnmanagedType.BStr)] string user_id);
        
        /// <summary>
        /// Separate DispId from TS_disconnect. Both take no arguments and return a status.
        /// </summary>
        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_force_disconnect();
        
        /// <summary>
        /// Takes no arguments, so no event_id or source_id is given. Only a status comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(74)]
        short TS_clear_event();
        
        /// <summary>
        /// start_date_time and target_path are BSTRs, while log_type and number_of_log are shorts,
        /// so number_of_log is capped at 32767. Only a status is returned.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_recording_log([MarshalAs(UnmanagedType.BStr)] string start_date_time, short log_type, short number_of_log, [MarshalAs(UnmanagedType.BStr)] string target_path);
        
        /// <summary>
        /// port is a signed short, so a port such as 50000 cannot be written directly.
        /// unchecked((short)50000) gives -15536, and how the control reads such a value is up to
        /// the control. The dial-back members at 227 and 228 use ushort for their port.
        /// </summary>
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_dialback_standby(short port, short type);
        
        /// <summary>
        /// Parameterless counterpart of TS_start_dialback_standby.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(77)]
        short TS_stop_dialback_standby();
        
        /// <summary>
        /// Takes the same sensor_id and type pair as the event-matrix members at DispIds 130 and
        /// 133, but under its own DispId.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_alarm_sensor_type(short sensor_id, short type);
        
        /// <summary>
        /// event_id with source_id identifies the event, and is_enabled is a short flag.
        /// TS_get_event_setting_status at DispId 98 reads is_enabled and a mode back for the same
        /// pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(80)]
        short TS_set_event_enable(short event_id, short source_id, short is_enabled);
        
        /// <summary>
        /// output_img_buffer is declared as ref sbyte, so only the address of one element crosses
        /// the boundary. The caller must pass the first element of an array at least
        /// input_image_buffer_size bytes long, because the control writes up to that many bytes
        /// from that address. out_img_size reports how many bytes were actually written.
        /// </summary>
        [DispId(81)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_image(ref sbyte output_img_buffer, int input_image_buffer_size, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        
        /// <summary>
        /// is_armed comes back as a short through a by-reference VARIANT and is not a bool.
        /// </summary>
        [DispId(82)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_arm_disarm_status(ref short is_armed);

        /// <summary>
        /// Returns the image as a VARIANT (UnmanagedType.Struct), so the runtime hands back a boxed
        /// object, usually a byte array. out_rtn_code carries the status, because the function
        /// result is used for the data itself.
        /// </summary>
        [DispId(83)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
        
        /// <summary>
        /// Takes the same two BSTR times as TS_start_playback under its own DispId.
        /// TS_start_playback_nearest_with_specified_cam adds a camera and a mode.
        /// </summary>
        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_playback_nearest([MarshalAs(UnmanagedType.BStr)] string start_time, [MarshalAs(UnmanagedType.BStr)] string stop_time);
        
        /// <summary>
        /// Parameterless. TS_playback_forward_ex at DispId 353 adds a type argument.
        /// </summary>
        [DispId(85)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_playback_forward();
        
        /// <summary>
        /// Takes no arguments and returns only a status.
        /// </summary>
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_playback_pause();
        
        /// <summary>
        /// Parameterless, like the other playback transport members at DispIds 85 to 88.
        /// </summary>
        [DispId(87)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_playback_backward();
        
        /// <summary>
        /// Takes no arguments and returns a short status.
        /// </summary>
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_playback_play();
        
        /// <summary>
        /// The only member whose return value is a string instead of a status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(89)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string TS_version();
        
        /// <summary>
        /// Applies one window_state to every camera named in the BSTR cam_list instead of to a
        /// single cam_id.
        /// </summary>
        [DispId(90)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_window_state_s([MarshalAs(UnmanagedType.BStr)] string cam_list, short window_state);

        /// <summary>
        /// x, y, w and h are shorts describing the fixed region, each limited to 32767.
        /// </summary>
        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_fullscreen_fixed_rgn(short x, short y, short w, short h);
        
        /// <summary>
        /// Single-camera form. TS_show_window_s at DispId 95 takes a cam_list.
        /// </summary>
        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_show_window(short cam_id);
        
        /// <summary>
        /// Single-camera form. TS_hide_window_s at DispId 96 takes a cam_list.
        /// </summary>
        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_hide_window(short cam_id);
        
        /// <summary>
        /// cam_list is a BSTR whose format only the control parses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(95)]
        short TS_show_window_s([MarshalAs(UnmanagedType.BStr)] string cam_list);
        
        /// <summary>
        /// Takes the same cam_list format as TS_show_window_s.
        /// </summary>
        [DispId(96)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_hide_window_s([MarshalAs(UnmanagedType.BStr)] string cam_list);
        
        /// <summary>
        /// Takes no range arguments and returns only a status, so any range information is not
        /// returned through this member.
        /// </summary>
        [DispId(97)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_recording_log_range();
        
        /// <summary>
        /// Fills two ref shorts, is_enabled and mode. Check the status before reading either,
        /// because a failed call may leave them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(98)]
        short TS_get_event_setting_status(short event_id, short source_id, ref short is_enabled, ref short mode);

        /// <summary>
        /// Takes no arguments and returns only a status.
        /// </summary>
        [DispId(99)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_reload_setting();
        
        /// <summary>
        /// size is a uint and frame_in_second an int. Their widths must stay as declared, because
        /// IDispatch coerces the VARIANT types and a mismatch can fail with a type-mismatch error.
        /// </summary>
        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_footage_extraction(short backup_mode, [MarshalAs(UnmanagedType.BStr)] string begin_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, [MarshalAs(UnmanagedType.BStr)] string cam_list, [MarshalAs(UnmanagedType.BStr)] string target_full_path, int frame_in_second);
        
        /// <summary>
        /// cam_list is a BSTR. TS_stop_recording takes no list, so it cannot name which cameras to
        /// stop.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_recording([MarshalAs(UnmanagedType.BStr)] string cam_list);
        
        /// <summary>
        /// Parameterless counterpart of TS_start_recording.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_recording();
        
        /// <summary>
        /// Takes no output parameters, so this member's return carries only the status.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_recording_info();
        
        /// <summary>
        /// Parameterless. TS_stop_scheduled_recording is the pair.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_scheduled_recording();
        
        /// <summary>
        /// Stop call for TS_start_scheduled_recording.
        /// </summary>
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_scheduled_recording();
        
        /// <summary>
        /// Has the same short-in signature as TS_event_matrix_set_arm_disarm_sensor_type at DispId
        /// 161 but a distinct DispId, so the two are separate control methods.
        /// </summary>
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_arm_disarm_sensor_type(short type);
        
        /// <summary>
        /// Same shape as TS_event_matrix_set_security_switch_sensor_type at DispId 167, yet a
        /// separate DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(107)]
        short TS_set_security_switch_sensor_type(short type);
        
        /// <summary>
        /// Separate DispId from TS_set_quality. The value is read back with
        /// TS_get_recording_quality at DispId 115.
        /// </summary>
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_recording_quality(short quality);
        
        /// <summary>
        /// resolution is a short code. It is read back through TS_get_recording_resolution at
        /// DispId 116.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_recording_resolution(short resolution);
        
        /// <summary>
        /// Read back through TS_get_recording_disc_mode at DispId 113.
        /// </summary>
        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_recording_disc_mode(short mode);
        
        /// <summary>
        /// Sets both channel and quality in one call. TS_get_audio_recording_settings at DispId 117
        /// returns the two together.
        /// </summary>
        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_audio_recording(short channel, short quality);
        
        /// <summary>
        /// Read back through TS_get_recording_time_lapse_mode at DispId 114.
        /// </summary>
        [DispId(112)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_recording_time_lapse_mode(short mode);
        
        /// <summary>
        /// Counterpart of TS_set_recording_disc_mode, with mode returned by reference.
        /// </summary>
        [DispId(113)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_recording_disc_mode(ref short mode);
        
        /// <summary>
        /// Counterpart of TS_set_recording_time_lapse_mode.
        /// </summary>
        [DispId(114)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_recording_time_lapse_mode(ref short mode);
        
        /// <summary>
        /// Counterpart of TS_set_recording_quality. Its ref short is separate from the one
        /// TS_get_quality uses.
        /// </summary>
        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_recording_quality(ref short quality);
        
        /// <summary>
        /// Counterpart of TS_set_recording_resolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(116)]
        short TS_get_recording_resolution(ref short resolution);
        
        /// <summary>
        /// Fills channel and quality through two ref shorts in the same order that
        /// TS_set_audio_recording takes them.
        /// </summary>
        [DispId(117)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_audio_recording_settings(ref short channel, ref short quality);
        
        /// <summary>
        /// id is a 32-bit int, unlike the short identifiers elsewhere, so it crosses as VT_I4.
        /// is_supported comes back as a short flag.
        /// </summary>
        [DispId(118)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_is_support_feature(int id, ref short is_supported);
        
        /// <summary>
        /// Takes no arguments and returns only the status.
        /// </summary>
        [DispId(119)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_is_100fps_recording();
        
        /// <summary>
        /// status comes back by reference as a short.
        /// </summary>
        [DispId(120)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_hdd_status(ref short status);
        
        /// <summary>
        /// Takes no argument, so it names no particular extraction.
        /// </summary>
        [DispId(121)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_stop_footage_extraction();
        
        /// <summary>
        /// Takes no output parameters, and its return value is the status only.
        /// </summary>
        [DispId(122)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_hdd_info();
        
        /// <summary>
        /// is_mute is a short flag rather than a bool, for example 1 or 0.
        /// </summary>
        [DispId(123)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_mute_audio(short is_mute);
        
        /// <summary>
        /// level is returned by reference as a short.
        /// </summary>
        [DispId(124)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_pa_level(ref short level);
        
        /// <summary>
        /// Separate from TS_get_pa_level. Each has its own DispId and ref short.
        /// </summary>
        [DispId(125)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_audio_level(ref short level);
        
        /// <summary>
        /// Takes no cam_id. TS_get_streaming_resolution_with_cam_id at DispId 336 is the per-camera
        /// form.
        /// </summary>
        [DispId(126)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_streaming_resolution(ref short w, ref short h);
        
        /// <summary>
        /// fps is a float passed by reference as VT_R4, so a fractional rate such as 12.5 comes
        /// back intact. id is a short whose meaning the control defines.
        /// </summary>
        [DispId(127)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_frame_rate(short id, ref float fps);
        
        /// <summary>
        /// Takes two colour shorts and no string argument. Each colour must fit in 16 bits, so a
        /// 24-bit value such as 0xFF8000 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(128)]
        short TS_set_osd_text(short color, short bg_color);
        
        /// <summary>
        /// full_path is passed as a BSTR, and nothing on this side checks that it exists.
        /// </summary>
        [DispId(129)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_working_path([MarshalAs(UnmanagedType.BStr)] string full_path);

        /// <summary>
        /// Returns the type for sensor_id by reference. TS_event_matrix_set_alarm_sensor_type at
        /// DispId 133 is the setter.
        /// </summary>
        [DispId(130)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_alarm_sensor_type(short sensor_id, ref short type);
        
        /// <summary>
        /// Takes no arguments and returns only a status.
        /// </summary>
        [DispId(131)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_change_event_setting();
        
        /// <summary>
        /// Parameterless, like TS_event_matrix_change_event_setting.
        /// </summary>
        [DispId(132)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_initialize_event_setting();
        
        /// <summary>
        /// Setter paired with the getter at DispId 130, keyed by sensor_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(133)]
        short TS_event_matrix_set_alarm_sensor_type(short sensor_id, short type);
        
        /// <summary>
        /// The tamper type for sensor_id comes back through a ref short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(134)]
        short TS_event_matrix_get_alarm_tamper_type(short sensor_id, ref short type);
        
        /// <summary>
        /// Setter paired with DispId 134.
        /// </summary>
        [DispId(135)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_alarm_tamper_type(short sensor_id, short type);
        
        /// <summary>
        /// The zone type comes back by reference for sensor_id.
        /// </summary>
        [DispId(136)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_alarm_zone_type(short sensor_id, ref short type);
        
        /// <summary>
        /// Setter paired with DispId 136.
        /// </summary>
        [DispId(137)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_alarm_zone_type(short sensor_id, short type);
        
        /// <summary>
        /// duration is a short, so the longest delay it can report is 32767 in whatever unit the
        /// control uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(138)]
        short TS_event_matrix_get_alarm_entry_delay(short sensor_id, ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 138. duration has the same 16-bit limit.
        /// </summary>
        [DispId(139)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_alarm_entry_delay(short sensor_id, short duration);
        
        /// <summary>
        /// Exit-delay getter for sensor_id, returned through a ref short.
        /// </summary>
        [DispId(140)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_alarm_exit_delay(short sensor_id, ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 140.
        /// </summary>
        [DispId(141)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_alarm_exit_delay(short sensor_id, short duration);
        
        /// <summary>
        /// is_enabled is a short flag, read back through DispId 143.
        /// </summary>
        [DispId(142)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_alarm_enabled(short sensor_id, short is_enabled);
        
        /// <summary>
        /// Counterpart of the setter at DispId 142.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(143)]
        short TS_event_matrix_get_alarm_enabled(short sensor_id, ref short is_enabled);
        
        /// <summary>
        /// name is a by-reference BSTR that the control's string replaces after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(144)]
        short TS_event_matrix_get_alarm_sensor_name(short sensor_id, [MarshalAs(UnmanagedType.BStr)] ref string name);
        
        /// <summary>
        /// name is passed by value as a BSTR, and TS_event_matrix_get_alarm_sensor_name reads it
        /// back.
        /// </summary>
        [DispId(145)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_alarm_sensor_name(short sensor_id, [MarshalAs(UnmanagedType.BStr)] string name);
        
        /// <summary>
        /// Motion members from 146 to 155 are keyed by cam_id rather than sensor_id.
        /// </summary>
        [DispId(146)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_enabled(short cam_id, ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 146.
        /// </summary>
        [DispId(147)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_enabled(short cam_id, short is_enabled);
        
        /// <summary>
        /// level comes back as a short for cam_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(148)]
        short TS_event_matrix_get_motion_sensitivity_level(short cam_id, ref short level);
        
        /// <summary>
        /// Setter paired with DispId 148. Nothing here clamps level.
        /// </summary>
        [DispId(149)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_sensitivity_level(short cam_id, short level);
        
        /// <summary>
        /// A separate level from the sensitivity at DispId 148, with its own get/set pair.
        /// </summary>
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_light_sensitivity_level(short cam_id, ref short level);
        
        /// <summary>
        /// Setter paired with DispId 150.
        /// </summary>
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_light_sensitivity_level(short cam_id, short level);
        
        /// <summary>
        /// The value comes back in a ref short named area, keyed by cam_id.
        /// </summary>
        [DispId(152)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_area_sensitivity_level(short cam_id, ref short area);
        
        /// <summary>
        /// Setter paired with DispId 152.
        /// </summary>
        [DispId(153)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_area_sensitivity_level(short cam_id, short area);
        
        /// <summary>
        /// row and column pick one cell for cam_id, and its flag comes back through is_enabled.
        /// Reading a whole grid takes one call per cell.
        /// </summary>
        [DispId(154)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_region_cell_enabled(short cam_id, short row, short column, ref short is_enabled);

        /// <summary>
        /// Sets one cell at a time, so enabling an 8 by 8 region would take 64 calls.
        /// </summary>
        [DispId(155)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_region_cell_enabled(short cam_id, short row, short column, short is_enabled);
        
        /// <summary>
        /// Video-loss flag for cam_id, returned by reference.
        /// </summary>
        [DispId(156)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_video_loss_enabled(short cam_id, ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 156.
        /// </summary>
        [DispId(157)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_video_loss_enabled(short cam_id, short is_enabled);
        
        /// <summary>
        /// Takes no identifier, so it reports a single flag.
        /// </summary>
        [DispId(158)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_arm_disarm_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 158.
        /// </summary>
        [DispId(159)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_arm_disarm_enabled(short is_enabled);
        
        /// <summary>
        /// The type comes back by reference.
        /// </summary>
        [DispId(160)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_arm_disarm_sensor_type(ref short type);
        
        /// <summary>
        /// Setter paired with DispId 160. It has a separate DispId from
        /// TS_set_arm_disarm_sensor_type.
        /// </summary>
        [DispId(161)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_arm_disarm_sensor_type(short type);
        
        /// <summary>
        /// The tamper type comes back through a ref short.
        /// </summary>
        [DispId(162)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_arm_disarm_tamper_type(ref short type);
        
        /// <summary>
        /// Setter paired with DispId 162.
        /// </summary>
        [DispId(163)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_arm_disarm_tamper_type(short type);
        
        /// <summary>
        /// Takes no identifier and returns a flag by reference.
        /// </summary>
        [DispId(164)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_security_switch_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 164.
        /// </summary>
        [DispId(165)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_security_switch_enabled(short is_enabled);
        
        /// <summary>
        /// The sensor type comes back by reference.
        /// </summary>
        [DispId(166)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_security_switch_sensor_type(ref short type);
        
        /// <summary>
        /// Setter paired with DispId 166.
        /// </summary>
        [DispId(167)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_security_switch_sensor_type(short type);
        
        /// <summary>
        /// The tamper type comes back by reference.
        /// </summary>
        [DispId(168)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_security_switch_tamper_type(ref short type);
        
        /// <summary>
        /// Setter paired with DispId 168.
        /// </summary>
        [DispId(169)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_security_switch_tamper_type(short type);
        
        /// <summary>
        /// Takes no identifier and fills a single flag.
        /// </summary>
        [DispId(170)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_system_tamper_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 170.
        /// </summary>
        [DispId(171)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_system_tamper_enabled(short is_enabled);
        
        /// <summary>
        /// The sensor type comes back by reference.
        /// </summary>
        [DispId(172)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_system_tamper_sensor_type(ref short type);
        
        /// <summary>
        /// Setter paired with DispId 172.
        /// </summary>
        [DispId(173)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_system_tamper_sensor_type(short type);
        
        /// <summary>
        /// Takes no identifier and returns one flag.
        /// </summary>
        [DispId(174)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_power_failure_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 174.
        /// </summary>
        [DispId(175)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_power_failure_enabled(short is_enabled);
        
        /// <summary>
        /// The sensor type comes back through a ref short.
        /// </summary>
        [DispId(176)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_power_failure_sensor_type(ref short type);
        
        /// <summary>
        /// Setter paired with DispId 176.
        /// </summary>
        [DispId(177)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_power_failure_sensor_type(short type);
        
        /// <summary>
        /// Takes no identifier and returns a single flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(178)]
        short TS_event_matrix_get_overheat_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 178.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(179)]
        short TS_event_matrix_set_overheat_enabled(short is_enabled);
        
        /// <summary>
        /// Flag returned by reference, with no identifier.
        /// </summary>
        [DispId(180)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_hard_disk_available_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 180.
        /// </summary>
        [DispId(181)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_hard_disk_available_enabled(short is_enabled);
        
        /// <summary>
        /// Returns one flag by reference.
        /// </summary>
        [DispId(182)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_arm_disarm_associate_switch_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 182.
        /// </summary>
        [DispId(183)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_arm_disarm_associate_switch_enabled(short is_enabled);
        
        /// <summary>
        /// Returns one flag by reference.
        /// </summary>
        [DispId(184)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_security_switch_associate_switch_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 184.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(185)]
        short TS_event_matrix_set_security_switch_associate_switch_enabled(short is_enabled);
        
        /// <summary>
        /// Enable flag for the warning. The threshold itself is read through DispId 188.
        /// </summary>
        [DispId(186)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_disk_usage_warning_level_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 186.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(187)]
        short TS_event_matrix_set_disk_usage_warning_level_enabled(short is_enabled);
        
        /// <summary>
        /// percentage is a short. A value such as 90 fits, and the type places no limit at 100, so
        /// any check belongs to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(188)]
        short TS_event_matrix_get_disk_usage_warning_level_percentage(ref short percentage);

        /// <summary>
        /// Setter paired with DispId 188. Nothing here rejects values outside 0 to 100.
        /// </summary>
        [DispId(189)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_disk_usage_warning_level_percentage(short percentage);
        
        /// <summary>
        /// The event-action getters from 190 to 207 are keyed by event_id with source_id, and each
        /// fills one ref short.
        /// </summary>
        [DispId(190)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_recording_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Adds cam_id to the event key, so each associated camera is queried with its own call.
        /// </summary>
        [DispId(191)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_recording_associated_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);

        /// <summary>
        /// mode comes back by reference for the event key.
        /// </summary>
        [DispId(192)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_recording_mode(short event_id, short source_id, ref short mode);
        
        /// <summary>
        /// duration is returned as a short for the event key.
        /// </summary>
        [DispId(193)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_recording_action_delay(short event_id, short source_id, ref short duration);
        
        /// <summary>
        /// Flag for the event key, returned by reference.
        /// </summary>
        [DispId(194)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_switch_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// switch_id narrows the query to one switch for the event key.
        /// </summary>
        [DispId(195)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_switch_associate_switch_enabled(short event_id, short source_id, short switch_id, ref short enabled);
        
        /// <summary>
        /// Flag returned through a ref short. The dial-back targets themselves are set through the
        /// entry_id members from 226 on.
        /// </summary>
        [DispId(196)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_dial_back_enabled(short event_id, short source_id, ref short enabled);

        /// <summary>
        /// Flag for the event key. The addresses are held per entry_id by DispIds 233 and 234.
        /// </summary>
        [DispId(197)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Flag returned by reference for the event key.
        /// </summary>
        [DispId(198)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_buzzer_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Flag returned by reference for the event key.
        /// </summary>
        [DispId(199)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_event_led_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Flag for the event key. The per-camera detail comes from DispId 201.
        /// </summary>
        [DispId(200)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_live_associated_cam_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Adds cam_id to the event key, one camera per call.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_live_associated_cam_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
        
        /// <summary>
        /// Flag for the event key. The associated cameras are queried through DispId 203.
        /// </summary>
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_ptz_enabled(short event_id, short source_id, ref short enabled);

        /// <summary>
        /// Per-camera flag for the event key.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_ptz_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
        
        /// <summary>
        /// num comes back by reference as a short for the event key.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_ptz_preset_number(short event_id, short source_id, ref short num);
        
        /// <summary>
        /// Flag for the event key. The phone number is global, read through DispId 268.
        /// </summary>
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_sms_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Flag for the event key. The per-camera form is at DispId 207.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_spot_alarm_enabled(short event_id, short source_id, ref short enabled);
        
        /// <summary>
        /// Adds cam_id to the event key.
        /// </summary>
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_spot_alarm_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
        
        /// <summary>
        /// The setters from 208 to 225 mirror the getters at 190 to 207 in order, each taking the
        /// value by value instead of by reference.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_recording_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 191, keyed by event_id, source_id and cam_id.
        /// </summary>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_recording_associated_cam_enabled(short event_id, short source_id, short cam_id, short enabled);

        /// <summary>
        /// Setter paired with DispId 192.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(210)]
        short TS_event_action_set_recording_mode(short event_id, short source_id, short mode);

        /// <summary>
        /// Setter paired with DispId 193. duration is limited to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(211)]
        short TS_event_action_set_recording_action_delay(short event_id, short source_id, short duration);

        /// <summary>
        /// Setter paired with DispId 194.
        /// </summary>
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_switch_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 195, keyed additionally by switch_id.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_switch_associate_switch_enabled(short event_id, short source_id, short switch_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 196.
        /// </summary>
        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 197.
        /// </summary>
        [DispId(215)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 198.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(216)]
        short TS_event_action_set_buzzer_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 199.
        /// </summary>
        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_event_led_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 200.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(218)]
        short TS_event_action_set_live_associated_cam_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 201, one camera per call.
        /// </summary>
        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_live_associated_cam_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 202.
        /// </summary>
        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_ptz_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 203.
        /// </summary>
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_ptz_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 204.
        /// </summary>
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_ptz_preset_number(short event_id, short source_id, short num);
        
        /// <summary>
        /// Setter paired with DispId 205.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(223)]
        short TS_event_action_set_sms_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 206.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(224)]
        short TS_event_action_set_spot_alarm_enabled(short event_id, short source_id, short enabled);
        
        /// <summary>
        /// Setter paired with DispId 207.
        /// </summary>
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_spot_alarm_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
        
        /// <summary>
        /// Keyed by entry, a short index, and not by event_id. type comes back by reference.
        /// </summary>
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_dial_back_type(short entry, ref short type);
        
        /// <summary>
        /// ip is a by-reference BSTR and port a by-reference ushort (VT_UI2), so ports up to 65535
        /// come back without a sign problem.
        /// </summary>
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_dial_back_network_ip_port(short entry_id, [MarshalAs(UnmanagedType.BStr)] ref string ip, ref ushort port);
        
        /// <summary>
        /// port is a ushort, so 50000 passes as is, unlike the signed port of
        /// TS_start_dialback_standby. ip travels as a BSTR.
        /// </summary>
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_network_ip_port(short entry_id, [MarshalAs(UnmanagedType.BStr)] string ip, ushort port);
        
        /// <summary>
        /// phone_num comes back as a by-reference BSTR for entry_id.
        /// </summary>
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_dial_back_modem_phone_num(short entry_id, [MarshalAs(UnmanagedType.BStr)] ref string phone_num);
        
        /// <summary>
        /// Setter paired with DispId 229. The number is sent as a BSTR.
        /// </summary>
        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_modem_phone_num(short entry_id, [MarshalAs(UnmanagedType.BStr)] string phone_num);
        
        /// <summary>
        /// Takes only entry_id and returns a status.
        /// </summary>
        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_disabled(short entry_id);
        
        /// <summary>
        /// Takes only entry_id, with no address or number.
        /// </summary>
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_null_modem(short entry_id);
        
        /// <summary>
        /// address comes back as a by-reference BSTR for entry_id.
        /// </summary>
        [DispId(233)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_address(short entry_id, [MarshalAs(UnmanagedType.BStr)] ref string address);

        /// <summary>
        /// Setter paired with DispId 233.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(234)]
        short TS_event_action_set_email_address(short entry_id, [MarshalAs(UnmanagedType.BStr)] string address);
        
        /// <summary>
        /// Takes no entry_id, so it returns a single sender address.
        /// </summary>
        [DispId(235)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_sender_address([MarshalAs(UnmanagedType.BStr)] ref string address);
        
        /// <summary>
        /// Setter paired with DispId 235.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(236)]
        short TS_event_action_set_sender_address([MarshalAs(UnmanagedType.BStr)] string address);
        
        /// <summary>
        /// The switch and email timing members from 237 on take no event key, and each reads or
        /// writes one short.
        /// </summary>
        [DispId(237)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_switch_latch_post_alarm(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 237.
        /// </summary>
        [DispId(238)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_switch_latch_post_alarm(short duration);
        
        /// <summary>
        /// duration comes back by reference.
        /// </summary>
        [DispId(239)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_switch_action_delay(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 239.
        /// </summary>
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_switch_action_delay(short duration);
        
        /// <summary>
        /// count comes back by reference as a short.
        /// </summary>
        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_dial_back_retry_count(ref short count);
        
        /// <summary>
        /// Setter paired with DispId 241.
        /// </summary>
        [DispId(242)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_retry_count(short count);
        
        /// <summary>
        /// duration comes back by reference.
        /// </summary>
        [DispId(243)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_dial_back_redial_duration(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 243.
        /// </summary>
        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_dial_back_redial_duration(short duration);
        
        /// <summary>
        /// duration comes back by reference.
        /// </summary>
        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_action_delay(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 245.
        /// </summary>
        [DispId(246)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_action_delay(short duration);
        
        /// <summary>
        /// num comes back by reference.
        /// </summary>
        [DispId(247)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_no_of_action(ref short num);
        
        /// <summary>
        /// Setter paired with DispId 247.
        /// </summary>
        [DispId(248)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_no_of_action(short num);
        
        /// <summary>
        /// address is a by-reference BSTR.
        /// </summary>
        [DispId(249)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_smtp_address([MarshalAs(UnmanagedType.BStr)] ref string address);
        
        /// <summary>
        /// Setter paired with DispId 249.
        /// </summary>
        [DispId(250)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_smtp_address([MarshalAs(UnmanagedType.BStr)] string address);

        /// <summary>
        /// username is a by-reference BSTR.
        /// </summary>
        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_username([MarshalAs(UnmanagedType.BStr)] ref string username);
        
        /// <summary>
        /// Setter paired with DispId 251.
        /// </summary>
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_username([MarshalAs(UnmanagedType.BStr)] string username);
        
        /// <summary>
        /// password comes back as a by-reference BSTR, like the other string getters.
        /// </summary>
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_password([MarshalAs(UnmanagedType.BStr)] ref string password);
        
        /// <summary>
        /// Setter paired with DispId 253, passed as a BSTR.
        /// </summary>
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_password([MarshalAs(UnmanagedType.BStr)] string password);
        
        /// <summary>
        /// is_enabled is a short flag, not a bool.
        /// </summary>
        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_authentication_enabled(ref short is_enabled);
        
        /// <summary>
        /// Setter paired with DispId 255.
        /// </summary>
        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_authentication_enabled(short is_enabled);
        
        /// <summary>
        /// count comes back by reference.
        /// </summary>
        [DispId(257)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_retry_count(ref short count);
        
        /// <summary>
        /// Setter paired with DispId 257.
        /// </summary>
        [DispId(258)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_retry_count(short count);
        
        /// <summary>
        /// duration comes back by reference.
        /// </summary>
        [DispId(259)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_email_server_timeout(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 259.
        /// </summary>
        [DispId(260)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_email_server_timeout(short duration);
        
        /// <summary>
        /// duration comes back by reference.
        /// </summary>
        [DispId(261)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_buzzer_post_alarm(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 261.
        /// </summary>
        [DispId(262)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_buzzer_post_alarm(short duration);
        
        /// <summary>
        /// duration comes back by reference.
        /// </summary>
        [DispId(263)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_buzzer_action_delay(ref short duration);
        
        /// <summary>
        /// Setter paired with DispId 263.
        /// </summary>
        [DispId(264)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_buzzer_action_delay(short duration);
        
        /// <summary>
        /// Takes no arguments and returns a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(265)]
        short TS_event_action_initialize_setting();
        
        /// <summary>
        /// Parameterless, like TS_event_action_initialize_setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(266)]
        short TS_event_action_change_setting();
        
        /// <summary>
        /// SMS getters and setters are not listed in get/set order. The getters are at 267 to 269
        /// and the matching setters at 270 to 272.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(267)]
        short TS_event_action_get_sms_action_delay(ref short duration);
        
        /// <summary>
        /// phone_num is a by-reference BSTR.
        /// </summary>
        [DispId(268)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_get_sms_phone_num([MarshalAs(UnmanagedType.BStr)] ref string phone_num);
        
        /// <summary>
        /// num comes back by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(269)]
        short TS_event_action_get_sms_no_of_action(ref short num);
        
        /// <summary>
        /// Setter paired with DispId 267.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(270)]
        short TS_event_action_set_sms_action_delay(short duration);
        
        /// <summary>
        /// Setter paired with DispId 268.
        /// </summary>
        [DispId(271)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_action_set_sms_phone_num([MarshalAs(UnmanagedType.BStr)] string phone_num);
        
        /// <summary>
        /// Setter paired with DispId 269.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(272)]
        short TS_event_action_set_sms_no_of_action(short num);
        
        /// <summary>
        /// value is a single short whose meaning the control defines.
        /// </summary>
        [DispId(273)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_module(short value);

        /// <summary>
        /// fn and arg are both BSTRs, so any value must be turned into a string before the call.
        /// </summary>
        [DispId(274)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] string arg);

        /// <summary>
        /// fn is sent by value, and arg comes back as a by-reference BSTR for that fn.
        /// </summary>
        [DispId(275)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_var([MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] ref string arg);
        
        /// <summary>
        /// Takes no arguments and returns only a status.
        /// </summary>
        [DispId(276)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_check_hdd_list();
        
        /// <summary>
        /// arm_mode is a short. It is read back through DispId 278.
        /// </summary>
        [DispId(277)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_arm_disarm_arm_mode(short arm_mode);
        
        /// <summary>
        /// Counterpart of DispId 277.
        /// </summary>
        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_arm_disarm_arm_mode(ref short arm_mode);
        
        /// <summary>
        /// Motion zone members from 279 to 284 are keyed by cam_id, in contrast with the alarm zone
        /// members keyed by sensor_id.
        /// </summary>
        [DispId(279)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_zone_type(short cam_id, short zone_type);

        /// <summary>
        /// Counterpart of DispId 279.
        /// </summary>
        [DispId(280)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_zone_type(short cam_id, ref short zone_type);

        /// <summary>
        /// entry_delay is limited to 32767 by its type.
        /// </summary>
        [DispId(281)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_entry_delay(short cam_id, short entry_delay);

        /// <summary>
        /// Counterpart of DispId 281.
        /// </summary>
        [DispId(282)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_entry_delay(short cam_id, ref short entry_delay);

        /// <summary>
        /// exit_delay is a short, read back through DispId 284.
        /// </summary>
        [DispId(283)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_set_motion_exit_delay(short cam_id, short exit_delay);

        /// <summary>
        /// Counterpart of DispId 283.
        /// </summary>
        [DispId(284)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_event_matrix_get_motion_exit_delay(short cam_id, ref short exit_delay);
        
        /// <summary>
        /// state comes back by reference. TS_set_arm_schedule_state at DispId 287 is the setter.
        /// </summary>
        [DispId(285)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_arm_schedule_state(ref short state);
        
        /// <summary>
        /// arm_mode comes back by reference under a different DispId from
        /// TS_event_matrix_get_arm_disarm_arm_mode.
        /// </summary>
        [DispId(286)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_arm_mode(ref short arm_mode);
        
        /// <summary>
        /// Setter paired with DispId 285.
        /// </summary>
        [DispId(287)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_arm_schedule_state(short state);
        
        /// <summary>
        /// state is a short passed by value.
        /// </summary>
        [DispId(288)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_software_arm_state(short state);
        
        /// <summary>
        /// Takes no arguments and returns a status.
        /// </summary>
        [DispId(289)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_initialize_setting();
        
        /// <summary>
        /// Parameterless, like TS_arm_schedule_initialize_setting.
        /// </summary>
        [DispId(290)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_change_setting();

        /// <summary>
        /// The schedule members from 291 to 300 are keyed by slot, a short index.
        /// </summary>
        [DispId(291)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_set_empty_flag(short slot, short empty);
        
        /// <summary>
        /// Counterpart of DispId 291, with empty returned by reference.
        /// </summary>
        [DispId(292)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_get_empty_flag(short slot, ref short empty);
        
        /// <summary>
        /// Setter for a slot's type, read back through DispId 294.
        /// </summary>
        [DispId(293)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_set_type(short slot, short type);
        
        /// <summary>
        /// Counterpart of DispId 293.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(294)]
        short TS_arm_schedule_get_type(short slot, ref short type);
        
        /// <summary>
        /// weekdays is a BSTR whose format only the control parses.
        /// </summary>
        [DispId(295)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_set_weekdays(short slot, [MarshalAs(UnmanagedType.BStr)] string weekdays);
        
        /// <summary>
        /// Counterpart of DispId 295, with the string returned by reference.
        /// </summary>
        [DispId(296)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_get_weekdays(short slot, [MarshalAs(UnmanagedType.BStr)] ref string weekdays);

        /// <summary>
        /// start_datetime is a BSTR, so no DateTime conversion happens in marshalling.
        /// </summary>
        [DispId(297)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_set_start_datetime(short slot, [MarshalAs(UnmanagedType.BStr)] string start_datetime);

        /// <summary>
        /// Counterpart of DispId 297.
        /// </summary>
        [DispId(298)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_get_start_datetime(short slot, [MarshalAs(UnmanagedType.BStr)] ref string start_datetime);
        
        /// <summary>
        /// stop_datetime is a BSTR, like the start value.
        /// </summary>
        [DispId(299)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_set_stop_datetime(short slot, [MarshalAs(UnmanagedType.BStr)] string stop_datetime);
        
        /// <summary>
        /// Counterpart of DispId 299.
        /// </summary>
        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_arm_schedule_get_stop_datetime(short slot, [MarshalAs(UnmanagedType.BStr)] ref string stop_datetime);
        
        /// <summary>
        /// The device information getters from 301 to 304 each fill one by-reference BSTR.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_transmitter_name([MarshalAs(UnmanagedType.BStr)] ref string name);
        
        /// <summary>
        /// serial_num is a by-reference BSTR. TS_get_last_serial_num at DispId 346 is a separate
        /// member.
        /// </summary>
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);
        
        /// <summary>
        /// model comes back as a by-reference BSTR.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_model([MarshalAs(UnmanagedType.BStr)] ref string model);
        
        /// <summary>
        /// ver is returned as a BSTR, separate from the string that TS_version returns.
        /// </summary>
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_firmware_version([MarshalAs(UnmanagedType.BStr)] ref string ver);
        
        /// <summary>
        /// Takes no arguments and returns a status.
        /// </summary>
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_restart_transmitter();
        
        /// <summary>
        /// Parameterless, with only a status returned.
        /// </summary>
        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_restore_factory_setting();
        
        /// <summary>
        /// id is a short index, and name comes back by reference.
        /// </summary>
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);
        
        /// <summary>
        /// is_enable is a short flag.
        /// </summary>
        [DispId(308)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_33x_set_sequential_enable(short is_enable);
        
        /// <summary>
        /// screen_mode is a short passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(309)]
        short TS_33x_set_screen_mode(short screen_mode);
        
        /// <summary>
        /// page_num is a short passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(310)]
        short TS_33x_set_page_num(short page_num);
        
        /// <summary>
        /// Takes no arguments and returns only a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(311)]
        short TS_request_3g_usb_modem();
        
        /// <summary>
        /// Seven positional arguments mix shorts and BSTRs (is_enable, mode, two APNs, two dial
        /// numbers, profile), so they must stay in this order under IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(312)]
        short TS_set_3g_usb_modem_info(short is_enable, short mode, [MarshalAs(UnmanagedType.BStr)] string apn_1, [MarshalAs(UnmanagedType.BStr)] string apn_2, [MarshalAs(UnmanagedType.BStr)] string dial_no1, [MarshalAs(UnmanagedType.BStr)] string dial_no2, short profile);
        
        /// <summary>
        /// type is a short passed by value.
        /// </summary>
        [DispId(313)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_playback_type(short type);
        
        /// <summary>
        /// camID is a 32-bit uint, unlike the short cam_id elsewhere, so a short value needs an
        /// explicit cast. A short of -1 cast unchecked becomes 4294967295. playbackMode is a
        /// ushort.
        /// </summary>
        [DispId(314)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_playback_nearest_with_specified_cam([MarshalAs(UnmanagedType.BStr)] string start_time, [MarshalAs(UnmanagedType.BStr)] string stop_time, uint camID, ushort playbackMode);
        
        /// <summary>
        /// Takes no arguments. TS_request_cam_name_long at DispId 339 is a separate member.
        /// </summary>
        [DispId(315)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_cam_name();

        /// <summary>
        /// datetime_str is a by-reference BSTR, so the caller receives the text form and not a
        /// DateTime.
        /// </summary>
        [DispId(316)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);

        /// <summary>
        /// The centre and destination points are doubles given as ratios of the frame. For example,
        /// 0.5 and 0.5 point at the centre, and ratio_percent is the zoom factor as a percentage.
        /// </summary>
        [DispId(317)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_digital_zoom(short cam_id, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);
        
        /// <summary>
        /// Takes only cam_id and returns a short. The zoom offset comes from
        /// TS_get_digital_zoom_offset instead.
        /// </summary>
        [DispId(318)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_digital_zoom(short cam_id);
        
        /// <summary>
        /// Both offsets come back as doubles through by-reference VT_R8 VARIANTs.
        /// </summary>
        [DispId(319)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_digital_zoom_offset(short cam_id, ref double offset_x_ratio, ref double offset_y_ratio);

        /// <summary>
        /// Returns nothing, so failure can only show up as unchanged out-ratios or a COM exception.
        /// Screen ratios are relative to the window and video ratios to the decoded frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(320)]
        void TS_convert_cam_pixel_into_ratio(short cam_id, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);

        /// <summary>
        /// fname is a BSTR path, and icon_list_id is the same number that TS_enable_overlay_icon
        /// takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(321)]
        short TS_set_overlay_icon_list(short icon_list_id, [MarshalAs(UnmanagedType.BStr)] string fname);

        /// <summary>
        /// is_flash is a .NET bool, which marshals as VARIANT_BOOL (-1 for true), unlike the short
        /// 0/1 flags used elsewhere.
        /// </summary>
        [DispId(322)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash);

        /// <summary>
        /// Takes cam_id and icon_id only, with no icon_list_id.
        /// </summary>
        [DispId(323)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_disable_overlay_icon(short cam_id, short icon_id);

        /// <summary>
        /// site_name is passed as a BSTR.
        /// </summary>
        [DispId(324)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_site_name([MarshalAs(UnmanagedType.BStr)] string site_name);

        /// <summary>
        /// Takes no output parameters, so only a status is returned.
        /// </summary>
        [DispId(326)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_time_sync_info();
        
        /// <summary>
        /// time_zone_sign is a single sbyte carrying the sign, separate from the unsigned hour and
        /// minute. For example, a zone of UTC-05:30 would be sent as a negative sign with hour 5
        /// and minute 30.
        /// </summary>
        [DispId(327)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_time_sync_info(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, [MarshalAs(UnmanagedType.BStr)] string primary_server, [MarshalAs(UnmanagedType.BStr)] string secondary_server, [MarshalAs(UnmanagedType.BStr)] string country_name);

        /// <summary>
        /// Takes no arguments and returns a short, with no ref values filled.
        /// </summary>
        [DispId(328)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_event_suspension();

        /// <summary>
        /// numOfEvent is a separate short alongside the three BSTR arrays, so nothing here ties it
        /// to the number of entries the strings hold.
        /// </summary>
        [DispId(329)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_event_suspension(short mode, short numOfEvent, [MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string delayTimeArray);
        
        /// <summary>
        /// Takes no arguments and returns a short only.
        /// </summary>
        [DispId(330)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_footage_extraction_protection();

        /// <summary>
        /// enable is a short flag.
        /// </summary>
        [DispId(331)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_footage_extraction_protection(short enable);
        
        /// <summary>
        /// password is passed as a BSTR.
        /// </summary>
        [DispId(332)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_footage_extraction_password([MarshalAs(UnmanagedType.BStr)] string password);

        /// <summary>
        /// display_site_name_only is a short flag.
        /// </summary>
        [DispId(333)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_display_site_name_only(short display_site_name_only);
        
        /// <summary>
        /// Returns the image as a VARIANT, as TS_get_image_variant does, but selects the camera by
        /// cam_index and has no out_cam_id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(334)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);

        /// <summary>
        /// is_basic_admin_user is a short flag returned by reference.
        /// </summary>
        [DispId(335)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_is_basic_admin_user(ref short is_basic_admin_user);

        /// <summary>
        /// Per-camera form of TS_get_streaming_resolution, with w and h as ref shorts.
        /// </summary>
        [DispId(336)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);

        /// <summary>
        /// option is a short passed by value.
        /// </summary>
        [DispId(337)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_specified_playback_cam_option(short option);
        
        /// <summary>
        /// Returns void, so a failure shows only as a COM exception. The ushort arguments each
        /// range from 0 to 65535.
        /// </summary>
        [DispId(338)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_network_throughput(ushort Lan, ushort broadband, ushort narrowband);

        /// <summary>
        /// Takes no arguments and returns a status.
        /// </summary>
        [DispId(339)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_cam_name_long();

        /// <summary>
        /// The handle is passed as a 32-bit uint, so only the low 32 bits of a window handle fit.
        /// This relies on such handles staying within 32 bits.
        /// </summary>
        [DispId(340)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_display_handle(uint handle);

        /// <summary>
        /// buffer is passed as a VARIANT holding the layer data, with layer_w and layer_h giving
        /// its size. The control defines the expected layout.
        /// </summary>
        [DispId(341)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_custom_layer(short cam_id, [MarshalAs(UnmanagedType.Struct)] object buffer, short layer_w, short layer_h, short orien_mode);

        /// <summary>
        /// Takes only cam_id, with no buffer.
        /// </summary>
        [DispId(342)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_clear_custom_layer(short cam_id);

        /// <summary>
        /// cam_mask is a 64-bit ulong. Not every IDispatch host can coerce 64-bit VARIANT types.
        /// </summary>
        [DispId(343)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_com_port_data(short type, [MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, [MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [MarshalAs(UnmanagedType.BStr)] string target_path);

        /// <summary>
        /// dataLen is passed separately from the BSTR data, so the two must be kept consistent by
        /// the caller.
        /// </summary>
        [DispId(344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);

        /// <summary>
        /// Same arguments as TS_start_footage_extraction with a short option inserted before
        /// frame_in_second. Because IDispatch binds positionally, frame_in_second moves one place
        /// to the right.
        /// </summary>
        [DispId(345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_start_footage_extraction_with_resume(short backup_mode, [MarshalAs(UnmanagedType.BStr)] string begin_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, [MarshalAs(UnmanagedType.BStr)] string cam_list, [MarshalAs(UnmanagedType.BStr)] string target_full_path, short option, int frame_in_second);

        /// <summary>
        /// serial_num is a by-reference BSTR, separate from TS_get_serial_num.
        /// </summary>
        [DispId(346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_get_last_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);
        
        /// <summary>
        /// Returns one thumbnail as a VARIANT with its metadata in ref parameters. out_rtn_code
        /// reports the status.
        /// </summary>
        [DispId(347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, [MarshalAs(UnmanagedType.BStr)] ref string cam_date_time, [MarshalAs(UnmanagedType.BStr)] ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id);

        /// <summary>
        /// cam_mask is a 32-bit uint, so it can hold at most 32 bit flags, unlike the ulong mask of
        /// TS_get_com_port_data. type, max and filter are uints too.
        /// </summary>
        [DispId(348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_request_playback_thumbnail(ushort mode, uint cam_mask, [MarshalAs(UnmanagedType.BStr)] string date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint type, uint max, uint filter);

        /// <summary>
        /// cam_num is a short and cam_name a BSTR. TS_get_cam_name at DispId 19 reads a name by id.
        /// </summary>
        [DispId(349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_cam_name(short cam_num, [MarshalAs(UnmanagedType.BStr)] string cam_name);

        /// <summary>
        /// left, top, right and bottom are doubles, sent as VT_R8.
        /// </summary>
        [DispId(350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_digital_rect_zoom(short cam_id, double left, double top, double right, double bottom);

        /// <summary>
        /// Returns void, so there is no status to check.
        /// </summary>
        [DispId(351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_request_current_duplicated_rec_disk();
        
        /// <summary>
        /// Returns void. type and disk_num are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(352)]
        void TS_set_current_duplicated_rec_disk(short type, short disk_num);
        
        /// <summary>
        /// Adds a type short to the parameterless TS_playback_forward.
        /// </summary>
        [DispId(353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_playback_forward_ex(short type);

        /// <summary>
        /// mode is a short, separate from the aspect-ratio member at DispId 69.
        /// </summary>
        [DispId(354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_video_aspect_ratio_mode(short mode);

        /// <summary>
        /// enabled is a short flag, not a bool.
        /// </summary>
        [DispId(355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_enable_quad_decode(short enabled);

        /// <summary>
        /// Returns void, so a failure can only surface as an exception.
        /// </summary>
        [DispId(356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_fisheye_viewing_mode(short cam_id, short mode);

        /// <summary>
        /// The key is followed by exactly sixteen short values, passed positionally. All of them
        /// must be supplied even when a key uses fewer.
        /// </summary>
        [DispId(357)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16);

        /// <summary>
        /// Returns void. is_show is a short flag.
        /// </summary>
        [DispId(358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_is_show_object_info(short is_show);

        /// <summary>
        /// Returns void. is_show is a short flag.
        /// </summary>
        [DispId(359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_is_show_object_debug_info(short is_show);

        /// <summary>
        /// mask is a 32-bit int, so it can carry up to 32 bit flags.
        /// </summary>
        [DispId(360)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TS_set_is_show_object_subtype_info(int mask);
    }
}
