/*
 * Exposes a COM ActiveX control to .NET as a class bound to the CLSID in its Guid attribute, so
 * managed code can create the control and call into it. None of the methods has a managed body:
 * each is an extern InternalCall member that the runtime forwards to the COM object, which finds
 * the member by its DispId. Most members return a short produced by the control, and values that
 * are read back arrive through ref parameters the control writes. The ComSourceInterfaces
 * attribute and the _Event interface in the base list connect the control's outgoing events to
 * .NET events. Strings cross the boundary as BSTRs, and a few results come back wrapped in
 * VARIANTs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace WelveFen
{
	[ComImport]
	[Guid("DFE89798-8CA7-4C87-B06F-1B1F4CB277E6")]
	[ComSourceInterfaces(typeof(_DGarraRex_VMS_PRO_PLAYBACKEvents))]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class GarraRex_VMS_PRO_PLAYBACKClass : _DGarraRex_VMS_PRO_PLAYBACK, GarraRex_VMS_PRO_PLAYBACK, _DGarraRex_VMS_PRO_PLAYBACKEvents_Event
	{
		/// <summary>
		/// Uses dispatch identifier -552, the standard one OLE control containers call to show an
		/// About box. It returns nothing, so the caller gets no status from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		public extern virtual void AboutBox();
		/// <summary>
		/// Every member here has the same pair of attributes. PreserveSig hands back the declared
		/// return exactly as the control produced it, so a short status is a plain number the
		/// caller must check, not an exception. InternalCall leaves the body to the runtime's COM
		/// forwarding. The six arguments are shorts passed by value, so x and y cannot go past
		/// 32767. For example, an unchecked (short)40000 becomes -25536.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		public extern virtual short TS_create_window(short cam_id, short x, short y, short res_mode, short enable_state, short display_mode);
		/// <summary>
		/// The control receives the three [In] strings as BSTRs built for this call only, and no
		/// change comes back to the caller. A null string reaches the control as a null BSTR. The
		/// argument order is fixed by the dispatch signature, and TS_connect_advance uses a
		/// different order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		public extern virtual short TS_connect([In][MarshalAs(UnmanagedType.BStr)] string url, short type, [In][MarshalAs(UnmanagedType.BStr)] string pwd, [In][MarshalAs(UnmanagedType.BStr)] string tx_serial, [In][MarshalAs(UnmanagedType.BStr)] string tx_reg_code);
		/// <summary>
		/// Takes no arguments and returns only a status, so whatever it changes lives inside the
		/// COM object and not in managed state.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		public extern virtual short TS_disconnect();
		/// <summary>
		/// C# requires install_state to be definitely assigned before the call. Its current value
		/// goes in with the call, and the control may overwrite it. Read it only after checking the
		/// returned status.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		public extern virtual short TS_get_install_state(short cam_id, ref short install_state);
		/// <summary>
		/// Pairs with TS_get_window_pos below. The setter takes x and y by value, and the getter
		/// writes the same two values into ref shorts, for the same cam_id.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		public extern virtual short TS_set_window_pos(short cam_id, short x, short y);
		/// <summary>
		/// Both ref shorts must be assigned by the caller before the call. Afterwards they hold
		/// what the control wrote, so compare them only once the returned short has been checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		public extern virtual short TS_get_window_pos(short cam_id, ref short x, ref short y);
		/// <summary>
		/// Targets a single window chosen by cam_id. The _s variants further down take a string
		/// camera list instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		public extern virtual short TS_close_window(short cam_id);
		/// <summary>
		/// Takes window_state by value. TS_get_window_state reads the same value back through a ref
		/// short, and TS_set_window_state_s applies a state to a list of cameras.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		public extern virtual short TS_set_window_state(short cam_id, short window_state);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		public extern virtual short TS_get_window_state(short cam_id, ref short window_state);
		/// <summary>
		/// The resolution mode is set per camera here. TS_set_quality below takes no cam_id at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		public extern virtual short TS_set_res_mode(short cam_id, short res_mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		public extern virtual short TS_get_res_mode(short cam_id, ref short res_mode);
		/// <summary>
		/// Unlike the per-camera setters around it, this one takes only the quality value.
		/// TS_get_quality reads it back the same way, without a camera key.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		public extern virtual short TS_set_quality(short quality);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		public extern virtual short TS_get_quality(ref short quality);
		/// <summary>
		/// Writes two values, width and height, in one call. Both are shorts, so neither can report
		/// more than 32767.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(14)]
		public extern virtual short TS_get_window_size(short cam_id, ref short width, ref short height);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		public extern virtual short TS_set_always_on_top(short cam_id, short is_enabled);
		/// <summary>
		/// Takes no arguments and returns a status. TS_stop_live is its counterpart, and
		/// TS_start_playback is the alternative start with a time range.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		public extern virtual short TS_start_live();
		/// <summary>
		/// The start and stop times travel as BSTR strings. The signature fixes no date format, so
		/// the text must match what the control parses. TS_start_playback_nearest has the same
		/// shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		public extern virtual short TS_start_playback([In][MarshalAs(UnmanagedType.BStr)] string start_time, [In][MarshalAs(UnmanagedType.BStr)] string stop_time);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		public extern virtual short TS_get_system_state(ref short state);
		/// <summary>
		/// A ref string marked BStr is in/out. The caller's string goes in as a BSTR, and if the
		/// control returns a different one, the marshaler turns it into a new managed string and
		/// frees the native copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		public extern virtual short TS_get_cam_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string cam_name);
		/// <summary>
		/// Writes the count into cam_num. That count can be used as the range for the per-camera id
		/// arguments of the other methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		public extern virtual short TS_get_cam_num(ref short cam_num);
		/// <summary>
		/// Takes a single string and returns a status. It is the only argument passed to this step,
		/// so any richer settings must be encoded inside that string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(21)]
		public extern virtual short TS_initialize([In][MarshalAs(UnmanagedType.BStr)] string str);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(22)]
		public extern virtual short TS_release_ctrl();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		public extern virtual short TS_stop_live();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(24)]
		public extern virtual short TS_stop_playback();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(25)]
		public extern virtual short TS_auto_arrange();
		/// <summary>
		/// Takes a count as a short. TS_auto_create_windows_s is the list-based variant, which also
		/// takes a target rectangle and an arrange mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(26)]
		public extern virtual short TS_auto_create_windows(short cam_num);
		/// <summary>
		/// Keyed by an event id and a source id. The TS_event_action_* and TS_set_event_enable
		/// members use the same kind of pair, so the same two values identify one event across
		/// these calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(29)]
		public extern virtual short TS_get_event_state(short eventid, short srcID, ref short state);
		/// <summary>
		/// The log is requested by type and page, and the logpath string gives a location on the
		/// caller's side. TS_get_trace_log_num reports how many entries of a log_type exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(31)]
		public extern virtual short TS_request_trace_log(short log_type, short page_num, [In][MarshalAs(UnmanagedType.BStr)] string logpath);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(32)]
		public extern virtual short TS_get_trace_log_num(short log_type, ref short log_num);
		/// <summary>
		/// Has one more string than TS_connect, with username placed between type and pwd. Because
		/// dispatch arguments are positional, mixing the two orders would send the password as the
		/// user name.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(34)]
		public extern virtual short TS_connect_advance([In][MarshalAs(UnmanagedType.BStr)] string url, short type, [In][MarshalAs(UnmanagedType.BStr)] string username, [In][MarshalAs(UnmanagedType.BStr)] string pwd, [In][MarshalAs(UnmanagedType.BStr)] string tx_serial, [In][MarshalAs(UnmanagedType.BStr)] string tx_reg_code);
		/// <summary>
		/// Takes a file name as a BSTR, and TS_stop_pa_wav_file takes nothing. The control is
		/// handed only a name, not file contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(35)]
		public extern virtual short TS_start_pa_wav_file([In][MarshalAs(UnmanagedType.BStr)] string wav_filename);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(36)]
		public extern virtual short TS_stop_pa_wav_file();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(37)]
		public extern virtual short TS_start_audio();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(38)]
		public extern virtual short TS_stop_audio();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(39)]
		public extern virtual short TS_start_pa();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(40)]
		public extern virtual short TS_stop_pa();
		/// <summary>
		/// Chooses a channel by number. TS_get_audio_channel_num reports how many channels there
		/// are to choose from.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(41)]
		public extern virtual short TS_select_audio_channel(short channel);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(42)]
		public extern virtual short TS_get_audio_channel_num(ref short au_ch_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(43)]
		public extern virtual short TS_set_audio_volume(short vol);
		/// <summary>
		/// The movement starts with a direction and speed level for one camera. TS_pan_tilt_stop
		/// takes only the cam_id, so it stops that camera's movement whatever direction was given.
		/// The zoom, focus, iris, auto-pan and patrol pairs below follow the same start/stop shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(44)]
		public extern virtual short TS_pan_tilt_start(short cam_id, short direction, short speed_level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(45)]
		public extern virtual short TS_pan_tilt_stop(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(46)]
		public extern virtual short TS_zoom_start(short cam_id, short direction);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(47)]
		public extern virtual short TS_zoom_stop(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(48)]
		public extern virtual short TS_recall_preset(short cam_id, short preset_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(49)]
		public extern virtual short TS_focus_start(short cam_id, short action);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(50)]
		public extern virtual short TS_focus_stop(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(51)]
		public extern virtual short TS_iris_start(short cam_id, short action);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(52)]
		public extern virtual short TS_iris_stop(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(53)]
		public extern virtual short TS_auto_pan_start(short cam_id, short speed_level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(54)]
		public extern virtual short TS_auto_pan_stop(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(55)]
		public extern virtual short TS_patrol_start(short cam_id, short patrol_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(56)]
		public extern virtual short TS_patrol_stop(short cam_id);
		/// <summary>
		/// Takes no camera id and writes two results: a short status and a BSTR protocol code. Both
		/// ref arguments must be assigned before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(57)]
		public extern virtual short TS_get_ptz_status(ref short status, [MarshalAs(UnmanagedType.BStr)] ref string protocol_code);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(58)]
		public extern virtual short TS_get_ptz_cam_state(short cam_id, ref short state);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(63)]
		public extern virtual short TS_get_switch_name(short sw_id, [MarshalAs(UnmanagedType.BStr)] ref string sw_name);
		/// <summary>
		/// Sets width and height per camera as shorts. TS_get_user_define_video_res reads the same
		/// pair back through ref shorts.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(64)]
		public extern virtual short TS_set_user_define_video_res(short cam_id, short w, short h);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(65)]
		public extern virtual short TS_get_user_define_video_res(short cam_id, ref short w, ref short h);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(67)]
		public extern virtual short TS_start_fullscreen();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(68)]
		public extern virtual short TS_stop_fullscreen();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(69)]
		public extern virtual short TS_set_video_aspect_ratio(short mode);
		/// <summary>
		/// Names cameras in a BSTR list instead of one cam_id and adds a target rectangle of x, y,
		/// w and h in shorts. TS_auto_create_windows_s next has the identical parameter list.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(70)]
		public extern virtual short TS_auto_arrange_s([In][MarshalAs(UnmanagedType.BStr)] string cam_list, short arrange_mode, short x, short y, short w, short h);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(71)]
		public extern virtual short TS_auto_create_windows_s([In][MarshalAs(UnmanagedType.BStr)] string cam_list, short arrange_mode, short x, short y, short w, short h);
		/// <summary>
		/// Both values are [In] strings, so nothing is written back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(72)]
		public extern virtual short TS_set_dial_video_server_info([In][MarshalAs(UnmanagedType.BStr)] string site_id, [In][MarshalAs(UnmanagedType.BStr)] string user_id);
		/// <summary>
		/// Takes no arguments, like TS_disconnect, and returns only a status code.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(73)]
		public extern virtual short TS_force_disconnect();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(74)]
		public extern virtual short TS_clear_event();
		/// <summary>
		/// Gives the start time as a string, the number of entries as a short and a target path.
		/// The results are therefore not returned in the call's arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(75)]
		public extern virtual short TS_request_recording_log([In][MarshalAs(UnmanagedType.BStr)] string start_date_time, short log_type, short number_of_log, [In][MarshalAs(UnmanagedType.BStr)] string target_path);
		/// <summary>
		/// The port parameter is a short, so it holds at most 32767. The dial-back port accessors
		/// below use ushort, which covers 0 to 65535.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(76)]
		public extern virtual short TS_start_dialback_standby(short port, short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(77)]
		public extern virtual short TS_stop_dialback_standby();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(79)]
		public extern virtual short TS_set_alarm_sensor_type(short sensor_id, short type);
		/// <summary>
		/// Uses the same event and source key as TS_get_event_state, with a third short for the
		/// enabled flag. TS_get_event_setting_status reads this back along with a mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(80)]
		public extern virtual short TS_set_event_enable(short event_id, short source_id, short is_enabled);
		/// <summary>
		/// Only a pointer to the single sbyte passed by ref crosses the boundary. That is why
		/// input_image_buffer_size must state how much room follows it. The control then reports
		/// the camera, the width, the height, the image size and a timestamp string through the
		/// remaining ref parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(81)]
		public extern virtual short TS_get_image(ref sbyte output_img_buffer, int input_image_buffer_size, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(82)]
		public extern virtual short TS_get_arm_disarm_status(ref short is_armed);
		/// <summary>
		/// The image comes back as the return value, a VARIANT converted to object, so the status
		/// moves into out_rtn_code. The managed type depends on what the control puts in the
		/// VARIANT. A SAFEARRAY of unsigned bytes, for instance, comes out as byte[].
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(83)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
		/// <summary>
		/// Has the same two string parameters as TS_start_playback but a different DispId. The
		/// control therefore treats it as a separate entry point.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(84)]
		public extern virtual short TS_start_playback_nearest([In][MarshalAs(UnmanagedType.BStr)] string start_time, [In][MarshalAs(UnmanagedType.BStr)] string stop_time);
		/// <summary>
		/// The playback transport calls here take no arguments and return only a status.
		/// TS_playback_forward_ex later adds a type argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(85)]
		public extern virtual short TS_playback_forward();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(86)]
		public extern virtual short TS_playback_pause();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(87)]
		public extern virtual short TS_playback_backward();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(88)]
		public extern virtual short TS_playback_play();
		/// <summary>
		/// Returns the version text itself as a BSTR instead of a status. The caller has no return
		/// code to check, and a null BSTR from the control becomes null.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(89)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string TS_version();
		/// <summary>
		/// Applies one window_state to every camera named in the cam_list string. This is the list
		/// form of TS_set_window_state.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(90)]
		public extern virtual short TS_set_window_state_s([In][MarshalAs(UnmanagedType.BStr)] string cam_list, short window_state);
		/// <summary>
		/// Fixes the full-screen area with x, y, w and h shorts, where TS_start_fullscreen takes no
		/// area.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(92)]
		public extern virtual short TS_start_fullscreen_fixed_rgn(short x, short y, short w, short h);
		/// <summary>
		/// Show and hide address one cam_id each. The _s forms after them take a BSTR camera list.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(93)]
		public extern virtual short TS_show_window(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(94)]
		public extern virtual short TS_hide_window(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(95)]
		public extern virtual short TS_show_window_s([In][MarshalAs(UnmanagedType.BStr)] string cam_list);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(96)]
		public extern virtual short TS_hide_window_s([In][MarshalAs(UnmanagedType.BStr)] string cam_list);
		/// <summary>
		/// Has no parameters, unlike TS_request_recording_log, which needs a start time, a type, a
		/// count and a path.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(97)]
		public extern virtual short TS_request_recording_log_range();
		/// <summary>
		/// Writes two separate results, is_enabled and mode, for one event and source pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(98)]
		public extern virtual short TS_get_event_setting_status(short event_id, short source_id, ref short is_enabled, ref short mode);
		/// <summary>
		/// Takes no arguments and returns only a status, so what it reloads lives inside the
		/// control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(99)]
		public extern virtual short TS_reload_setting();
		/// <summary>
		/// Seven positional arguments. size is a uint, so it can carry up to 4294967295, and
		/// frame_in_second is an int. TS_start_footage_extraction_with_resume inserts a short
		/// option before frame_in_second.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(100)]
		public extern virtual short TS_start_footage_extraction(short backup_mode, [In][MarshalAs(UnmanagedType.BStr)] string begin_date_time, [In][MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, [In][MarshalAs(UnmanagedType.BStr)] string cam_list, [In][MarshalAs(UnmanagedType.BStr)] string target_full_path, int frame_in_second);
		/// <summary>
		/// Takes the camera list as a string, but TS_stop_recording takes no list. Starting is
		/// therefore per list while stopping is a single call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(101)]
		public extern virtual short TS_start_recording([In][MarshalAs(UnmanagedType.BStr)] string cam_list);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(102)]
		public extern virtual short TS_stop_recording();
		/// <summary>
		/// Request-style methods such as this one return only a short. Any data they produce does
		/// not come back through their own parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(103)]
		public extern virtual short TS_request_recording_info();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(104)]
		public extern virtual short TS_start_scheduled_recording();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(105)]
		public extern virtual short TS_stop_scheduled_recording();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(106)]
		public extern virtual short TS_set_arm_disarm_sensor_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(107)]
		public extern virtual short TS_set_security_switch_sensor_type(short type);
		/// <summary>
		/// The recording settings below come as setter and getter pairs. Each setter passes one or
		/// two shorts by value, and the matching getter writes them into ref shorts.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(108)]
		public extern virtual short TS_set_recording_quality(short quality);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(109)]
		public extern virtual short TS_set_recording_resolution(short resolution);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(110)]
		public extern virtual short TS_set_recording_disc_mode(short mode);
		/// <summary>
		/// Sets channel and quality together. TS_get_audio_recording_settings returns both through
		/// two ref shorts.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(111)]
		public extern virtual short TS_set_audio_recording(short channel, short quality);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(112)]
		public extern virtual short TS_set_recording_time_lapse_mode(short mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(113)]
		public extern virtual short TS_get_recording_disc_mode(ref short mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(114)]
		public extern virtual short TS_get_recording_time_lapse_mode(ref short mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(115)]
		public extern virtual short TS_get_recording_quality(ref short quality);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(116)]
		public extern virtual short TS_get_recording_resolution(ref short resolution);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(117)]
		public extern virtual short TS_get_audio_recording_settings(ref short channel, ref short quality);
		/// <summary>
		/// Takes the feature id as an int where other ids are shorts, so ids above 32767 can be
		/// asked about. The answer is written to is_supported.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(118)]
		public extern virtual short TS_get_is_support_feature(int id, ref short is_supported);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(119)]
		public extern virtual short TS_request_is_100fps_recording();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(120)]
		public extern virtual short TS_get_hdd_status(ref short status);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(121)]
		public extern virtual short TS_stop_footage_extraction();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(122)]
		public extern virtual short TS_request_hdd_info();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(123)]
		public extern virtual short TS_mute_audio(short is_mute);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(124)]
		public extern virtual short TS_get_pa_level(ref short level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(125)]
		public extern virtual short TS_get_audio_level(ref short level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(126)]
		public extern virtual short TS_get_streaming_resolution(ref short w, ref short h);
		/// <summary>
		/// The frame rate comes back as a single-precision float through a ref parameter, and the
		/// short return stays the status.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(127)]
		public extern virtual short TS_get_frame_rate(short id, ref float fps);
		/// <summary>
		/// Passes both colours as shorts, so each value must fit the short range.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(128)]
		public extern virtual short TS_set_osd_text(short color, short bg_color);
		/// <summary>
		/// The path is passed as an [In] BSTR and nothing is written back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(129)]
		public extern virtual short TS_set_working_path([In][MarshalAs(UnmanagedType.BStr)] string full_path);
		/// <summary>
		/// The event_matrix members below come as getter and setter pairs keyed by sensor_id,
		/// cam_id or nothing. Each setter takes by value what its getter writes through a ref short
		/// or ref string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(130)]
		public extern virtual short TS_event_matrix_get_alarm_sensor_type(short sensor_id, ref short type);
		/// <summary>
		/// Has no arguments. Like TS_event_matrix_initialize_event_setting after it, it can only
		/// act on settings the control already holds, such as those stored by the setters around
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(131)]
		public extern virtual short TS_event_matrix_change_event_setting();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(132)]
		public extern virtual short TS_event_matrix_initialize_event_setting();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(133)]
		public extern virtual short TS_event_matrix_set_alarm_sensor_type(short sensor_id, short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(134)]
		public extern virtual short TS_event_matrix_get_alarm_tamper_type(short sensor_id, ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(135)]
		public extern virtual short TS_event_matrix_set_alarm_tamper_type(short sensor_id, short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(136)]
		public extern virtual short TS_event_matrix_get_alarm_zone_type(short sensor_id, ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(137)]
		public extern virtual short TS_event_matrix_set_alarm_zone_type(short sensor_id, short type);
		/// <summary>
		/// Delays pass as shorts, so a duration cannot exceed 32767. A value such as 40000 would
		/// need an unchecked cast and would arrive as -25536.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(138)]
		public extern virtual short TS_event_matrix_get_alarm_entry_delay(short sensor_id, ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(139)]
		public extern virtual short TS_event_matrix_set_alarm_entry_delay(short sensor_id, short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(140)]
		public extern virtual short TS_event_matrix_get_alarm_exit_delay(short sensor_id, ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(141)]
		public extern virtual short TS_event_matrix_set_alarm_exit_delay(short sensor_id, short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(142)]
		public extern virtual short TS_event_matrix_set_alarm_enabled(short sensor_id, short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(143)]
		public extern virtual short TS_event_matrix_get_alarm_enabled(short sensor_id, ref short is_enabled);
		/// <summary>
		/// Returns the sensor's name through an in/out BSTR. The setter that follows takes the new
		/// name as an [In] string.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(144)]
		public extern virtual short TS_event_matrix_get_alarm_sensor_name(short sensor_id, [MarshalAs(UnmanagedType.BStr)] ref string name);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(145)]
		public extern virtual short TS_event_matrix_set_alarm_sensor_name(short sensor_id, [In][MarshalAs(UnmanagedType.BStr)] string name);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(146)]
		public extern virtual short TS_event_matrix_get_motion_enabled(short cam_id, ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(147)]
		public extern virtual short TS_event_matrix_set_motion_enabled(short cam_id, short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(148)]
		public extern virtual short TS_event_matrix_get_motion_sensitivity_level(short cam_id, ref short level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(149)]
		public extern virtual short TS_event_matrix_set_motion_sensitivity_level(short cam_id, short level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(150)]
		public extern virtual short TS_event_matrix_get_motion_light_sensitivity_level(short cam_id, ref short level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(151)]
		public extern virtual short TS_event_matrix_set_motion_light_sensitivity_level(short cam_id, short level);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(152)]
		public extern virtual short TS_event_matrix_get_motion_area_sensitivity_level(short cam_id, ref short area);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(153)]
		public extern virtual short TS_event_matrix_set_motion_area_sensitivity_level(short cam_id, short area);
		/// <summary>
		/// A motion region cell is addressed by cam_id plus a row and column short. Reading and
		/// writing a whole grid takes one call per cell.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(154)]
		public extern virtual short TS_event_matrix_get_motion_region_cell_enabled(short cam_id, short row, short column, ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(155)]
		public extern virtual short TS_event_matrix_set_motion_region_cell_enabled(short cam_id, short row, short column, short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(156)]
		public extern virtual short TS_event_matrix_get_video_loss_enabled(short cam_id, ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(157)]
		public extern virtual short TS_event_matrix_set_video_loss_enabled(short cam_id, short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(158)]
		public extern virtual short TS_event_matrix_get_arm_disarm_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(159)]
		public extern virtual short TS_event_matrix_set_arm_disarm_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(160)]
		public extern virtual short TS_event_matrix_get_arm_disarm_sensor_type(ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(161)]
		public extern virtual short TS_event_matrix_set_arm_disarm_sensor_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(162)]
		public extern virtual short TS_event_matrix_get_arm_disarm_tamper_type(ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(163)]
		public extern virtual short TS_event_matrix_set_arm_disarm_tamper_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(164)]
		public extern virtual short TS_event_matrix_get_security_switch_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(165)]
		public extern virtual short TS_event_matrix_set_security_switch_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(166)]
		public extern virtual short TS_event_matrix_get_security_switch_sensor_type(ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(167)]
		public extern virtual short TS_event_matrix_set_security_switch_sensor_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(168)]
		public extern virtual short TS_event_matrix_get_security_switch_tamper_type(ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(169)]
		public extern virtual short TS_event_matrix_set_security_switch_tamper_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(170)]
		public extern virtual short TS_event_matrix_get_system_tamper_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(171)]
		public extern virtual short TS_event_matrix_set_system_tamper_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(172)]
		public extern virtual short TS_event_matrix_get_system_tamper_sensor_type(ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(173)]
		public extern virtual short TS_event_matrix_set_system_tamper_sensor_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(174)]
		public extern virtual short TS_event_matrix_get_power_failure_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(175)]
		public extern virtual short TS_event_matrix_set_power_failure_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(176)]
		public extern virtual short TS_event_matrix_get_power_failure_sensor_type(ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(177)]
		public extern virtual short TS_event_matrix_set_power_failure_sensor_type(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(178)]
		public extern virtual short TS_event_matrix_get_overheat_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(179)]
		public extern virtual short TS_event_matrix_set_overheat_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(180)]
		public extern virtual short TS_event_matrix_get_hard_disk_available_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(181)]
		public extern virtual short TS_event_matrix_set_hard_disk_available_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(182)]
		public extern virtual short TS_event_matrix_get_arm_disarm_associate_switch_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(183)]
		public extern virtual short TS_event_matrix_set_arm_disarm_associate_switch_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(184)]
		public extern virtual short TS_event_matrix_get_security_switch_associate_switch_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(185)]
		public extern virtual short TS_event_matrix_set_security_switch_associate_switch_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(186)]
		public extern virtual short TS_event_matrix_get_disk_usage_warning_level_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(187)]
		public extern virtual short TS_event_matrix_set_disk_usage_warning_level_enabled(short is_enabled);
		/// <summary>
		/// The percentage travels as a short, and the signature sets no bound. Staying within 0 to
		/// 100 is left to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(188)]
		public extern virtual short TS_event_matrix_get_disk_usage_warning_level_percentage(ref short percentage);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(189)]
		public extern virtual short TS_event_matrix_set_disk_usage_warning_level_percentage(short percentage);
		/// <summary>
		/// Each event_action getter is keyed by event_id and source_id, and the associated forms
		/// add a third id such as cam_id or switch_id. The matching setter takes the same keys plus
		/// the value by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(190)]
		public extern virtual short TS_event_action_get_recording_enabled(short event_id, short source_id, ref short enabled);
		/// <summary>
		/// The third key, cam_id, selects one associated camera under an event and source pair. A
		/// full mapping needs one call per camera.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(191)]
		public extern virtual short TS_event_action_get_recording_associated_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(192)]
		public extern virtual short TS_event_action_get_recording_mode(short event_id, short source_id, ref short mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(193)]
		public extern virtual short TS_event_action_get_recording_action_delay(short event_id, short source_id, ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(194)]
		public extern virtual short TS_event_action_get_switch_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(195)]
		public extern virtual short TS_event_action_get_switch_associate_switch_enabled(short event_id, short source_id, short switch_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(196)]
		public extern virtual short TS_event_action_get_dial_back_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(197)]
		public extern virtual short TS_event_action_get_email_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(198)]
		public extern virtual short TS_event_action_get_buzzer_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(199)]
		public extern virtual short TS_event_action_get_event_led_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(200)]
		public extern virtual short TS_event_action_get_live_associated_cam_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(201)]
		public extern virtual short TS_event_action_get_live_associated_cam_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(202)]
		public extern virtual short TS_event_action_get_ptz_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(203)]
		public extern virtual short TS_event_action_get_ptz_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
		/// <summary>
		/// Returns a preset number instead of a flag, with the same event and source key as the
		/// other getters.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(204)]
		public extern virtual short TS_event_action_get_ptz_preset_number(short event_id, short source_id, ref short num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(205)]
		public extern virtual short TS_event_action_get_sms_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(206)]
		public extern virtual short TS_event_action_get_spot_alarm_enabled(short event_id, short source_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(207)]
		public extern virtual short TS_event_action_get_spot_alarm_associate_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(208)]
		public extern virtual short TS_event_action_set_recording_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(209)]
		public extern virtual short TS_event_action_set_recording_associated_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(210)]
		public extern virtual short TS_event_action_set_recording_mode(short event_id, short source_id, short mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(211)]
		public extern virtual short TS_event_action_set_recording_action_delay(short event_id, short source_id, short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(212)]
		public extern virtual short TS_event_action_set_switch_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(213)]
		public extern virtual short TS_event_action_set_switch_associate_switch_enabled(short event_id, short source_id, short switch_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(214)]
		public extern virtual short TS_event_action_set_dial_back_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(215)]
		public extern virtual short TS_event_action_set_email_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(216)]
		public extern virtual short TS_event_action_set_buzzer_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(217)]
		public extern virtual short TS_event_action_set_event_led_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(218)]
		public extern virtual short TS_event_action_set_live_associated_cam_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(219)]
		public extern virtual short TS_event_action_set_live_associated_cam_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(220)]
		public extern virtual short TS_event_action_set_ptz_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(221)]
		public extern virtual short TS_event_action_set_ptz_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(222)]
		public extern virtual short TS_event_action_set_ptz_preset_number(short event_id, short source_id, short num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(223)]
		public extern virtual short TS_event_action_set_sms_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(224)]
		public extern virtual short TS_event_action_set_spot_alarm_enabled(short event_id, short source_id, short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(225)]
		public extern virtual short TS_event_action_set_spot_alarm_associate_cam_enabled(short event_id, short source_id, short cam_id, short enabled);
		/// <summary>
		/// Keys dial-back entries by a short entry id rather than by event and source.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(226)]
		public extern virtual short TS_event_action_get_dial_back_type(short entry, ref short type);
		/// <summary>
		/// Returns the IP as an in/out BSTR and the port as a ushort, which covers every value from
		/// 0 to 65535.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(227)]
		public extern virtual short TS_event_action_get_dial_back_network_ip_port(short entry_id, [MarshalAs(UnmanagedType.BStr)] ref string ip, ref ushort port);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(228)]
		public extern virtual short TS_event_action_set_dial_back_network_ip_port(short entry_id, [In][MarshalAs(UnmanagedType.BStr)] string ip, ushort port);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(229)]
		public extern virtual short TS_event_action_get_dial_back_modem_phone_num(short entry_id, [MarshalAs(UnmanagedType.BStr)] ref string phone_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(230)]
		public extern virtual short TS_event_action_set_dial_back_modem_phone_num(short entry_id, [In][MarshalAs(UnmanagedType.BStr)] string phone_num);
		/// <summary>
		/// These two setters take only entry_id and no value. Each one's effect comes entirely from
		/// which method is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(231)]
		public extern virtual short TS_event_action_set_dial_back_disabled(short entry_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(232)]
		public extern virtual short TS_event_action_set_dial_back_null_modem(short entry_id);
		/// <summary>
		/// Keys email addresses by entry_id. TS_event_action_get_sender_address below has no key,
		/// so only one sender address is read or written.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(233)]
		public extern virtual short TS_event_action_get_email_address(short entry_id, [MarshalAs(UnmanagedType.BStr)] ref string address);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(234)]
		public extern virtual short TS_event_action_set_email_address(short entry_id, [In][MarshalAs(UnmanagedType.BStr)] string address);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(235)]
		public extern virtual short TS_event_action_get_sender_address([MarshalAs(UnmanagedType.BStr)] ref string address);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(236)]
		public extern virtual short TS_event_action_set_sender_address([In][MarshalAs(UnmanagedType.BStr)] string address);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(237)]
		public extern virtual short TS_event_action_get_switch_latch_post_alarm(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(238)]
		public extern virtual short TS_event_action_set_switch_latch_post_alarm(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(239)]
		public extern virtual short TS_event_action_get_switch_action_delay(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(240)]
		public extern virtual short TS_event_action_set_switch_action_delay(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(241)]
		public extern virtual short TS_event_action_get_dial_back_retry_count(ref short count);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(242)]
		public extern virtual short TS_event_action_set_dial_back_retry_count(short count);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(243)]
		public extern virtual short TS_event_action_get_dial_back_redial_duration(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(244)]
		public extern virtual short TS_event_action_set_dial_back_redial_duration(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(245)]
		public extern virtual short TS_event_action_get_email_action_delay(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(246)]
		public extern virtual short TS_event_action_set_email_action_delay(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(247)]
		public extern virtual short TS_event_action_get_email_no_of_action(ref short num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(248)]
		public extern virtual short TS_event_action_set_email_no_of_action(short num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(249)]
		public extern virtual short TS_event_action_get_email_smtp_address([MarshalAs(UnmanagedType.BStr)] ref string address);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(250)]
		public extern virtual short TS_event_action_set_email_smtp_address([In][MarshalAs(UnmanagedType.BStr)] string address);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(251)]
		public extern virtual short TS_event_action_get_email_username([MarshalAs(UnmanagedType.BStr)] ref string username);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(252)]
		public extern virtual short TS_event_action_set_email_username([In][MarshalAs(UnmanagedType.BStr)] string username);
		/// <summary>
		/// Returns the stored password through an in/out BSTR, the same way every other string
		/// getter here works. TS_event_action_set_email_password sends it as an [In] BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(253)]
		public extern virtual short TS_event_action_get_email_password([MarshalAs(UnmanagedType.BStr)] ref string password);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(254)]
		public extern virtual short TS_event_action_set_email_password([In][MarshalAs(UnmanagedType.BStr)] string password);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(255)]
		public extern virtual short TS_event_action_get_email_authentication_enabled(ref short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(256)]
		public extern virtual short TS_event_action_set_email_authentication_enabled(short is_enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(257)]
		public extern virtual short TS_event_action_get_email_retry_count(ref short count);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(258)]
		public extern virtual short TS_event_action_set_email_retry_count(short count);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(259)]
		public extern virtual short TS_event_action_get_email_server_timeout(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(260)]
		public extern virtual short TS_event_action_set_email_server_timeout(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(261)]
		public extern virtual short TS_event_action_get_buzzer_post_alarm(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(262)]
		public extern virtual short TS_event_action_set_buzzer_post_alarm(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(263)]
		public extern virtual short TS_event_action_get_buzzer_action_delay(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(264)]
		public extern virtual short TS_event_action_set_buzzer_action_delay(short duration);
		/// <summary>
		/// Takes no arguments, like TS_event_action_change_setting after it. Both act only on the
		/// event action settings the control already holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(265)]
		public extern virtual short TS_event_action_initialize_setting();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(266)]
		public extern virtual short TS_event_action_change_setting();
		/// <summary>
		/// Handles the SMS settings in getter and setter pairs for delay, phone number and number
		/// of actions. Their DispIds are grouped as three getters followed by three setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(267)]
		public extern virtual short TS_event_action_get_sms_action_delay(ref short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(268)]
		public extern virtual short TS_event_action_get_sms_phone_num([MarshalAs(UnmanagedType.BStr)] ref string phone_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(269)]
		public extern virtual short TS_event_action_get_sms_no_of_action(ref short num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(270)]
		public extern virtual short TS_event_action_set_sms_action_delay(short duration);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(271)]
		public extern virtual short TS_event_action_set_sms_phone_num([In][MarshalAs(UnmanagedType.BStr)] string phone_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(272)]
		public extern virtual short TS_event_action_set_sms_no_of_action(short num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(273)]
		public extern virtual short TS_set_video_module(short value);
		/// <summary>
		/// Takes a name string and a value string. TS_get_var reads a value back by name into an
		/// in/out BSTR, so one pair of entry points serves any number of named values.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(274)]
		public extern virtual short TS_set_var([In][MarshalAs(UnmanagedType.BStr)] string fn, [In][MarshalAs(UnmanagedType.BStr)] string arg);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(275)]
		public extern virtual short TS_get_var([In][MarshalAs(UnmanagedType.BStr)] string fn, [MarshalAs(UnmanagedType.BStr)] ref string arg);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(276)]
		public extern virtual short TS_request_check_hdd_list();
		/// <summary>
		/// Sets the arm mode as a short, and TS_event_matrix_get_arm_disarm_arm_mode reads it back
		/// through a ref short.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(277)]
		public extern virtual short TS_event_matrix_set_arm_disarm_arm_mode(short arm_mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(278)]
		public extern virtual short TS_event_matrix_get_arm_disarm_arm_mode(ref short arm_mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(279)]
		public extern virtual short TS_event_matrix_set_motion_zone_type(short cam_id, short zone_type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(280)]
		public extern virtual short TS_event_matrix_get_motion_zone_type(short cam_id, ref short zone_type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(281)]
		public extern virtual short TS_event_matrix_set_motion_entry_delay(short cam_id, short entry_delay);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(282)]
		public extern virtual short TS_event_matrix_get_motion_entry_delay(short cam_id, ref short entry_delay);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(283)]
		public extern virtual short TS_event_matrix_set_motion_exit_delay(short cam_id, short exit_delay);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(284)]
		public extern virtual short TS_event_matrix_get_motion_exit_delay(short cam_id, ref short exit_delay);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(285)]
		public extern virtual short TS_get_arm_schedule_state(ref short state);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(286)]
		public extern virtual short TS_get_arm_mode(ref short arm_mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(287)]
		public extern virtual short TS_set_arm_schedule_state(short state);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(288)]
		public extern virtual short TS_set_software_arm_state(short state);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(289)]
		public extern virtual short TS_arm_schedule_initialize_setting();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(290)]
		public extern virtual short TS_arm_schedule_change_setting();
		/// <summary>
		/// Keys the arm schedule accessors by a short slot. For each slot there are an empty flag,
		/// a type, weekdays and start and stop times, and the text fields pass as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(291)]
		public extern virtual short TS_arm_schedule_set_empty_flag(short slot, short empty);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(292)]
		public extern virtual short TS_arm_schedule_get_empty_flag(short slot, ref short empty);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(293)]
		public extern virtual short TS_arm_schedule_set_type(short slot, short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(294)]
		public extern virtual short TS_arm_schedule_get_type(short slot, ref short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(295)]
		public extern virtual short TS_arm_schedule_set_weekdays(short slot, [In][MarshalAs(UnmanagedType.BStr)] string weekdays);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(296)]
		public extern virtual short TS_arm_schedule_get_weekdays(short slot, [MarshalAs(UnmanagedType.BStr)] ref string weekdays);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(297)]
		public extern virtual short TS_arm_schedule_set_start_datetime(short slot, [In][MarshalAs(UnmanagedType.BStr)] string start_datetime);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(298)]
		public extern virtual short TS_arm_schedule_get_start_datetime(short slot, [MarshalAs(UnmanagedType.BStr)] ref string start_datetime);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(299)]
		public extern virtual short TS_arm_schedule_set_stop_datetime(short slot, [In][MarshalAs(UnmanagedType.BStr)] string stop_datetime);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(300)]
		public extern virtual short TS_arm_schedule_get_stop_datetime(short slot, [MarshalAs(UnmanagedType.BStr)] ref string stop_datetime);
		/// <summary>
		/// These device queries each take one in/out BSTR and have no key.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(301)]
		public extern virtual short TS_get_transmitter_name([MarshalAs(UnmanagedType.BStr)] ref string name);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(302)]
		public extern virtual short TS_get_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(303)]
		public extern virtual short TS_get_model([MarshalAs(UnmanagedType.BStr)] ref string model);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(304)]
		public extern virtual short TS_get_firmware_version([MarshalAs(UnmanagedType.BStr)] ref string ver);
		/// <summary>
		/// Neither call takes arguments. Each returns only a status code.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(305)]
		public extern virtual short TS_restart_transmitter();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(306)]
		public extern virtual short TS_restore_factory_setting();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(307)]
		public extern virtual short TS_get_alarm_name(short id, [MarshalAs(UnmanagedType.BStr)] ref string name);
		/// <summary>
		/// The TS_33x_ calls each pass one short by value and have no getter here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(308)]
		public extern virtual short TS_33x_set_sequential_enable(short is_enable);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(309)]
		public extern virtual short TS_33x_set_screen_mode(short screen_mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(310)]
		public extern virtual short TS_33x_set_page_num(short page_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(311)]
		public extern virtual short TS_request_3g_usb_modem();
		/// <summary>
		/// Passes seven arguments: a flag, a mode, two APN strings, two dial strings and a profile
		/// short. Their order has to match the dispatch signature exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(312)]
		public extern virtual short TS_set_3g_usb_modem_info(short is_enable, short mode, [In][MarshalAs(UnmanagedType.BStr)] string apn_1, [In][MarshalAs(UnmanagedType.BStr)] string apn_2, [In][MarshalAs(UnmanagedType.BStr)] string dial_no1, [In][MarshalAs(UnmanagedType.BStr)] string dial_no2, short profile);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(313)]
		public extern virtual short TS_set_playback_type(short type);
		/// <summary>
		/// Identifies the camera by a uint camID and the mode by a ushort. The other playback and
		/// window calls use a short cam_id.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(314)]
		public extern virtual short TS_start_playback_nearest_with_specified_cam([In][MarshalAs(UnmanagedType.BStr)] string start_time, [In][MarshalAs(UnmanagedType.BStr)] string stop_time, uint camID, ushort playbackMode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(315)]
		public extern virtual short TS_request_cam_name();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(316)]
		public extern virtual short TS_get_current_frame_datetime([MarshalAs(UnmanagedType.BStr)] ref string datetime_str);
		/// <summary>
		/// Gives centre and destination positions as doubles, with ratio_percent, is_animated and
		/// show_border as shorts rather than bools.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(317)]
		public extern virtual short TS_set_digital_zoom(short cam_id, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border);
		/// <summary>
		/// Takes only cam_id and has no ref parameters, so its single short return is the whole
		/// result.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(318)]
		public extern virtual short TS_get_digital_zoom(short cam_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(319)]
		public extern virtual short TS_get_digital_zoom_offset(short cam_id, ref double offset_x_ratio, ref double offset_y_ratio);
		/// <summary>
		/// Converts one screen pixel position into two pairs of ratio doubles written through ref.
		/// It returns void, so there is no status to check, and all four doubles must be assigned
		/// before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(320)]
		public extern virtual void TS_convert_cam_pixel_into_ratio(short cam_id, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio);
		/// <summary>
		/// Icon lists are loaded by id from a file name, and TS_enable_overlay_icon refers to a
		/// list by that same icon_list_id.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(321)]
		public extern virtual short TS_set_overlay_icon_list(short icon_list_id, [In][MarshalAs(UnmanagedType.BStr)] string fname);
		/// <summary>
		/// is_flash is marshaled as a VARIANT_BOOL, so true reaches the control as -1 and false as
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(322)]
		public extern virtual short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, [MarshalAs(UnmanagedType.VariantBool)] bool is_flash);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(323)]
		public extern virtual short TS_disable_overlay_icon(short cam_id, short icon_id);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(324)]
		public extern virtual short TS_set_site_name([In][MarshalAs(UnmanagedType.BStr)] string site_name);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(326)]
		public extern virtual short TS_request_time_sync_info();
		/// <summary>
		/// The time zone is split into an sbyte sign plus hour and minute shorts, and a
		/// time_zone_index is also passed. The server and country values are [In] strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(327)]
		public extern virtual short TS_set_time_sync_info(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, [In][MarshalAs(UnmanagedType.BStr)] string primary_server, [In][MarshalAs(UnmanagedType.BStr)] string secondary_server, [In][MarshalAs(UnmanagedType.BStr)] string country_name);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(328)]
		public extern virtual short TS_get_event_suspension();
		/// <summary>
		/// numOfEvent travels separately from three string-encoded arrays of event ids, source ids
		/// and delays. The control receives the count and the text independently.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(329)]
		public extern virtual short TS_set_event_suspension(short mode, short numOfEvent, [In][MarshalAs(UnmanagedType.BStr)] string eventIDArray, [In][MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [In][MarshalAs(UnmanagedType.BStr)] string delayTimeArray);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(330)]
		public extern virtual short TS_get_footage_extraction_protection();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(331)]
		public extern virtual short TS_set_footage_extraction_protection(short enable);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(332)]
		public extern virtual short TS_set_footage_extraction_password([In][MarshalAs(UnmanagedType.BStr)] string password);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(333)]
		public extern virtual short TS_set_display_site_name_only(short display_site_name_only);
		/// <summary>
		/// Selects the camera by cam_index and so has no out_cam_id. Otherwise it returns like
		/// TS_get_image_variant, with the image in the VARIANT return and the status in
		/// out_rtn_code.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(334)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, [MarshalAs(UnmanagedType.BStr)] ref string out_date_time);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(335)]
		public extern virtual short TS_get_is_basic_admin_user(ref short is_basic_admin_user);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(336)]
		public extern virtual short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(337)]
		public extern virtual short TS_set_specified_playback_cam_option(short option);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(338)]
		public extern virtual void TS_set_network_throughput(ushort Lan, ushort broadband, ushort narrowband);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(339)]
		public extern virtual short TS_request_cam_name_long();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(340)]
		public extern virtual short TS_set_video_display_handle(uint handle);
		/// <summary>
		/// buffer is marshaled as a VARIANT. A managed array placed in it crosses as a SAFEARRAY,
		/// with layer_w and layer_h giving its dimensions to the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(341)]
		public extern virtual short TS_set_custom_layer(short cam_id, [MarshalAs(UnmanagedType.Struct)] object buffer, short layer_w, short layer_h, short orien_mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(342)]
		public extern virtual short TS_clear_custom_layer(short cam_id);
		/// <summary>
		/// cam_mask is a 64-bit ulong, so bit 40 can be set with 1UL &lt;&lt; 40, which is
		/// 1099511627776. The uint mask of TS_request_playback_thumbnail holds bits 0 to 31 only.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(343)]
		public extern virtual short TS_get_com_port_data(short type, [In][MarshalAs(UnmanagedType.BStr)] string start_date_time, [In][MarshalAs(UnmanagedType.BStr)] string end_date_time, [In][MarshalAs(UnmanagedType.BStr)] string search_keyword, ulong cam_mask, ushort searchFilterMask, [In][MarshalAs(UnmanagedType.BStr)] string target_path);
		/// <summary>
		/// Splits the timestamp into seven separate ints from year down to milliseconds. dataLen is
		/// sent apart from the data BSTR, together with a ushort encoding value.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(344)]
		public extern virtual short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, [In][MarshalAs(UnmanagedType.BStr)] string data, ushort encoding);
		/// <summary>
		/// Matches TS_start_footage_extraction except that a short option sits before
		/// frame_in_second. Positional callers switching between the two must shift that last
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(345)]
		public extern virtual short TS_start_footage_extraction_with_resume(short backup_mode, [In][MarshalAs(UnmanagedType.BStr)] string begin_date_time, [In][MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, [In][MarshalAs(UnmanagedType.BStr)] string cam_list, [In][MarshalAs(UnmanagedType.BStr)] string target_full_path, short option, int frame_in_second);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(346)]
		public extern virtual short TS_get_last_serial_num([MarshalAs(UnmanagedType.BStr)] ref string serial_num);
		/// <summary>
		/// Returns the thumbnail in a VARIANT and puts the status in out_rtn_code, with eight more
		/// ref outputs. Every one of them must be assigned before the call and read only after the
		/// status check.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(347)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public extern virtual object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, [MarshalAs(UnmanagedType.BStr)] ref string cam_date_time, [MarshalAs(UnmanagedType.BStr)] ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id);
		/// <summary>
		/// Takes the camera mask as a 32-bit uint plus uint type, max and filter values. A time
		/// range is passed as two BSTR strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(348)]
		public extern virtual short TS_request_playback_thumbnail(ushort mode, uint cam_mask, [In][MarshalAs(UnmanagedType.BStr)] string date_time, [In][MarshalAs(UnmanagedType.BStr)] string end_date_time, uint type, uint max, uint filter);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(349)]
		public extern virtual short TS_set_cam_name(short cam_num, [In][MarshalAs(UnmanagedType.BStr)] string cam_name);
		/// <summary>
		/// Specifies the zoom rectangle as four doubles for left, top, right and bottom, where
		/// TS_set_digital_zoom uses a centre and destination.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(350)]
		public extern virtual short TS_set_digital_rect_zoom(short cam_id, double left, double top, double right, double bottom);
		/// <summary>
		/// Both duplicated-disk calls return void, so neither gives the caller a result code.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(351)]
		public extern virtual void TS_request_current_duplicated_rec_disk();
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(352)]
		public extern virtual void TS_set_current_duplicated_rec_disk(short type, short disk_num);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(353)]
		public extern virtual short TS_playback_forward_ex(short type);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(354)]
		public extern virtual short TS_set_video_aspect_ratio_mode(short mode);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(355)]
		public extern virtual short TS_set_enable_quad_decode(short enabled);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(356)]
		public extern virtual void TS_set_fisheye_viewing_mode(short cam_id, short mode);
		/// <summary>
		/// Has seventeen shorts and no optional parameters in this declaration. Every call must
		/// supply all sixteen values after key.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(357)]
		public extern virtual short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16);
		/// <summary>
		/// These three display switches return void. The last one takes an int mask instead of a
		/// short flag, so it can carry up to 32 bit flags in one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(358)]
		public extern virtual void TS_set_is_show_object_info(short is_show);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(359)]
		public extern virtual void TS_set_is_show_object_debug_info(short is_show);
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(360)]
		public extern virtual void TS_set_is_show_object_subtype_info(int mask);
	}
}
