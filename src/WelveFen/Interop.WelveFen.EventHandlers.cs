/*
 * Declares the delegate types that set the signatures for handlers of a playback control's events,
 * one delegate per event, with parameters in the order and types that event supplies. The
 * delegates hold no state and need no call order. A handler method must match one of these
 * signatures exactly to be attached to that event. ComVisible(false) keeps each delegate out of
 * what the assembly exposes to COM. The BStr marshaling on string parameters converts COM BSTR
 * strings into .NET strings.
 */
namespace WelveFen
{
	/// <summary>
	/// Unlike the button handlers below, which use short coordinates, the mouse-move handler
	/// receives int coordinates, so a handler written with short parameters would not match.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler(int x, int y);

	/// <summary>
	/// Points come as twelve fixed x/y double pairs rather than an array, with two byte ids and a
	/// byte count ahead of them. A handler must declare all 27 parameters in this order and always
	/// receives every pair, whatever the count holds.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

	/// <summary>
	/// The mouse button handlers share one shape: a short id, then short x and y.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler(short id, short x, short y);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler(short id, short x, short y);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler(short id, short x, short y);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler(short id, short x, short y);

	/// <summary>
	/// Both strings are marshaled as BSTR, so the handler sees them as ordinary .NET strings.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string type, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string str);

	/// <summary>
	/// A handler with no parameters, like this one, learns only that the event fired.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler();

	/// <summary>
	/// The datetime value arrives as a BSTR string rather than a DateTime, so any parsing is left
	/// to the handler.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler(short eventid, short srcID, short state, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string datetime);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler();

	/// <summary>
	/// cam_num is an unsigned 16-bit value.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler(ushort cam_num);

	/// <summary>
	/// Enabled flags and modes come as short values rather than bool, the camera list comes as a
	/// BSTR string, and the media mask is an unsigned 16-bit value.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_info_changedEventHandler();

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler();

	/// <summary>
	/// The start and end of the range both arrive as strings, not as date values.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string start_date_time, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string end_date_time);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler(short status);

	/// <summary>
	/// disk_num and available_mask are both short, so a mask wider than 16 bits cannot be passed
	/// here.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler(short disk_num, short available_mask);

	/// <summary>
	/// cam_mask is a 32-bit unsigned value, wider than the ushort cam_num of the thumbnail-received
	/// handler.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler(uint cam_mask);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler(short result);

	/// <summary>
	/// The is_enabled flag here is a short, like is_saved below, so handlers compare it with
	/// numbers rather than bool.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler(short type, short is_enabled);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler(short is_saved);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler(short sw_id);

	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler(short state);

	/// <summary>
	/// The time zone sign is a separate sbyte, kept apart from the short hour, minute and index
	/// fields. The server and country names arrive as BSTR strings.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string primary_server, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string secondary_server, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string country_name);

	/// <summary>
	/// Like the other parameterless handlers, this one carries no data with the event.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler();
}
