/*
 * Lets the playback control's events reach managed code through three layers: a dispatch-only COM
 * event interface whose members are matched by dispatch id, one delegate type per event with the
 * same parameters, and a sink class that implements the interface by forwarding each call to a
 * delegate field. The control calls a sink through IDispatch. The sink reads the matching field
 * when the call arrives and, if it is set, invokes it with the arguments unchanged. By-reference
 * arguments are forwarded as well, so values a handler writes flow back to the control when the
 * call returns. A field left null makes the sink take that event and drop it, and fields can be
 * assigned or cleared at any time because each call reads them afresh. The only other state a sink
 * carries is an integer cookie that starts at zero.
 */
namespace ObneTro
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GarraRex_VMS_PLAYBACK control's event interface, whose id the event provider looks up,
    /// with the events its provider advises; arguments and dispatch ids are those of the same
    /// events of the VMS_PRO_PLAYBACK control (WelveFen).
    /// </summary>
    [ComImport, Guid("00202A95-5A67-4851-B58B-BB9C64683694"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DGarraRex_VMS_PLAYBACKEvents
    {
        /// <summary>
        /// Because the interface is dispatch-only, the DispId value, not the member's name or
        /// position, decides which member a call reaches. Renaming or reordering members changes
        /// nothing for the control, but changing a DispId routes that event to another member or to
        /// none. error_code is a signed 16-bit value, so it ranges from -32768 to 32767.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_error(short error_code);

        /// <summary>
        /// state is passed through as a raw short. No range is enforced at this layer, so every
        /// value the control sends reaches the handler, including values a handler may not expect.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_system_state_changed(short state);

        /// <summary>
        /// datetime arrives as a BSTR and is marshaled into a managed string. A null BSTR becomes
        /// null rather than an empty string, so handlers that parse it must accept both. The same
        /// four-argument shape appears again under id 28 for TS_on_playback_event.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_event(short eventid, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string datetime);

        /// <summary>
        /// req_log_type is forwarded as received. The sink does not compare it with anything, so
        /// matching a finished log to an earlier request is left entirely to the handler.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_log_file_finished(short req_log_type);

        /// <summary>
        /// sw_id is a signed short. Handlers that use it as an index must reject negative values
        /// themselves, because nothing here checks them.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_switch_changed(short sw_id);

        /// <summary>
        /// cam_list comes as one string rather than an array. Any list structure inside it is left
        /// for the handler to split and check, since this layer never parses it.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_associated_cam([MarshalAs(UnmanagedType.BStr)] string cam_list);

        /// <summary>
        /// This event carries no arguments. The handler learns only that the event happened and
        /// must fetch any related data some other way.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_recording_log_file_generated();

        /// <summary>
        /// The ids jump from 7 to 9 here and from 10 to 12 below. No member answers ids 8 or 11, so
        /// a call made with either id finds nothing to invoke in this interface.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_dialback_success();

        /// <summary>
        /// Five of these parameters are by reference. The control passes values in, a handler may
        /// overwrite them, and the final values are copied back into the control's arguments when
        /// the call returns. output_tx_serial is the only one passed by value, so a handler's
        /// change to it stays local.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);

        /// <summary>
        /// Neither percentage is clamped here. A value outside 0 to 100, or a negative short,
        /// reaches the handler exactly as the control sent it.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_footage_progress_info(short progress_type, short progress_percentage, [MarshalAs(UnmanagedType.BStr)] string downloading_file_name, short downloading_file_percentage);

        /// <summary>
        /// Both bounds are strings, not date values. Any parsing, and any check that the start does
        /// not come after the end, happens in the handler.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_recording_log_range([MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_transmitter_settings_received();

        /// <summary>
        /// accept is the only by-reference argument, so it carries the handler's answer back to the
        /// control. size is unsigned 32-bit, so values above 2147483647 stay positive; as an int,
        /// 3000000000 would read as -1294967296.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_footage_extraction_confirm([MarshalAs(UnmanagedType.BStr)] string begin_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, ref short accept);

        /// <summary>
        /// recording_media_mask is unsigned 16-bit, 0 to 65535. Read as a set of bits it has 16
        /// positions; for example, bit 3 is tested with (recording_media_mask &amp; 8) != 0.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_recording_info_changed();

        /// <summary>
        /// The mouse events at ids 18, 24, 36 and 49 share the shape id, x, y with short
        /// coordinates. Positions beyond 32767 or below -32768 cannot be represented through them.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_mouse_left_button_down(short id, short x, short y);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_100_fps_recording_received(short is_100_fps_recording);

        /// <summary>
        /// Two separate shorts are delivered in one call. A handler sees both values together and
        /// never a state where only one of them has been updated.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_armed_state_changed(short is_armed, short is_enabled);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_security_switch_state_changed(short type, short is_enabled);

        /// <summary>
        /// size is a signed int and used_percentage a short, and nothing here links them. A handler
        /// that needs the used amount computes it itself; for example, size 1000 at 25 percent
        /// gives 250 in the unit of size.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_hdd_info_received(int size, short used_percentage);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_pa_wav_finished();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_mouse_right_button_down(short id, short x, short y);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_fullscreen_stopped();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_setting_saved(short is_saved);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_remote_pa_status_received(short status);

        /// <summary>
        /// This event has the same parameters as id 3 but its own id and its own delegate. A
        /// handler attached to one of them never receives calls made to the other.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_playback_event(short eventid, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string datetime);

        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_event_matrix_on_initialization_finished();

        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_event_action_on_initialization_finished();

        /// <summary>
        /// hdd_list is a single BSTR and is forwarded without being split. An empty list and a null
        /// list reach the handler as different values, "" and null.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_check_hdd_list_result([MarshalAs(UnmanagedType.BStr)] string hdd_list);

        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_arm_schedule_initialized();

        /// <summary>
        /// Under IDispatch, arguments match by position. Swapping two string parameters in this
        /// declaration would hand apn_2's value to apn_1 with no type error, so the order must stay
        /// aligned with the control's.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_3g_usb_modem_info_received(short is_enable, short mode, [MarshalAs(UnmanagedType.BStr)] string apn_1, [MarshalAs(UnmanagedType.BStr)] string apn_2, [MarshalAs(UnmanagedType.BStr)] string dial_no1, [MarshalAs(UnmanagedType.BStr)] string dial_no2, short profile);

        /// <summary>
        /// cam_mask and switch_mask are unsigned 32-bit and control_mask unsigned 16-bit. A mask
        /// with its top bit set, such as 0x80000000, therefore arrives as 2147483648 rather than as
        /// a negative number.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_cam_name_received([MarshalAs(UnmanagedType.BStr)] string cam_name_list);

        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_mouse_left_double_click(short id, short x, short y);

        /// <summary>
        /// start_date_time and data are by reference while the other three are by value. A handler
        /// can replace those two strings, and the control reads the replacements after the call
        /// returns.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_com_port_run_time_data_received(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);

        /// <summary>
        /// This event uses int coordinates rather than the shorts of the other mouse events, so its
        /// values are not limited to the 16-bit range.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void nxm_on_mouse_move(int x, int y);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_osd_link_clicked([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);

        /// <summary>
        /// time_zone_sign is an sbyte (a single signed byte, -128 to 127), while hour, minute and
        /// index are shorts. The sink passes all eight values in order and never combines them into
        /// one offset.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_time_sync_info_received(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, [MarshalAs(UnmanagedType.BStr)] string primary_server, [MarshalAs(UnmanagedType.BStr)] string secondary_server, [MarshalAs(UnmanagedType.BStr)] string country_name);

        /// <summary>
        /// The three lists come as separate strings. Nothing here checks that they hold the same
        /// number of entries, so pairing them up is the handler's job.
        /// </summary>
        [DispId(41)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_event_suspension_received_event([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);

        [DispId(42)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_footage_extraction_protection_enable_received_event(short enable);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_cam_name_long_received([MarshalAs(UnmanagedType.BStr)] string descriptionList);

        /// <summary>
        /// Four unsigned 32-bit values are forwarded in this fixed order. Swapping two of them in
        /// the declaration would compile but give each handler argument its neighbour's value.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external);

        [DispId(45)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_search_com_port_data_file_generated(short result);

        /// <summary>
        /// cam_mask is unsigned 32-bit. The thumbnail events that follow, ids 47 and 48, are
        /// separate calls, so their order of arrival is whatever the control chooses.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_request_playback_thumbnail_event(uint cam_mask);

        /// <summary>
        /// cam_num is unsigned 16-bit, 0 to 65535, so it cannot be negative, unlike the short
        /// camera numbers used elsewhere.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_playback_thumbnail_received_event(ushort cam_num);

        [DispId(48)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_playback_thumbnail_receive_ended_event();

        [DispId(49)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_mouse_left_up(short id, short x, short y);

        /// <summary>
        /// disk_num and available_mask are both signed shorts. A mask with bit 15 set arrives as a
        /// negative number, for example 0x8000 as -32768.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_request_current_duplicated_rec_disk(short disk_num, short available_mask);

        [DispId(51)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated);

        /// <summary>
        /// Twelve coordinate pairs are always sent, with number_of_points beside them. This layer
        /// never reads the count, so pairs past it are forwarded exactly as received and the
        /// handler decides which are meaningful. The three ids are bytes, 0 to 255.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

        /// <summary>
        /// This layout matches id 52 exactly. A change to either signature must be repeated in its
        /// delegate and sink method, or the forwarding call no longer compiles.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

        /// <summary>
        /// Only two points are passed, although total_number_of_points is a byte that can reach
        /// 255. No more than two coordinate pairs can arrive through this signature.
        /// </summary>
        [DispId(54)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);

        /// <summary>
        /// This is the highest id the interface answers. A call with a larger id finds no member
        /// here.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TS_on_finish_camera_properties_event_received();
    }

    /// <summary>
    /// Each delegate type mirrors one interface member's parameters exactly, so the sink can
    /// forward arguments unchanged. ComVisible(false) keeps these types out of what COM sees, since
    /// only managed code invokes them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler(short error_code);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler(short state);

    /// <summary>
    /// Its parameters match TS_on_playback_event's delegate, but the two are distinct types. A
    /// method fits both, yet a delegate instance of one type cannot be stored in the other's field
    /// without being wrapped.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler(short eventid, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string datetime);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler(short req_log_type);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler(short sw_id);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler([MarshalAs(UnmanagedType.BStr)] string cam_list);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_successEventHandler();

    /// <summary>
    /// A field of this type can hold several combined handlers. They run in order, each sees the
    /// by-reference values the previous one wrote, and the control receives whatever the last one
    /// left.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler(short progress_type, short progress_percentage, [MarshalAs(UnmanagedType.BStr)] string downloading_file_name, short downloading_file_percentage);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler([MarshalAs(UnmanagedType.BStr)] string start_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler();

    /// <summary>
    /// When no handler is assigned, accept keeps the value the control passed in, because the sink
    /// writes nothing back.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler([MarshalAs(UnmanagedType.BStr)] string begin_date_time, [MarshalAs(UnmanagedType.BStr)] string end_date_time, uint size, ref short accept);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_info_changedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler(short id, short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler(short is_100_fps_recording);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler(short is_armed, short is_enabled);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler(short type, short is_enabled);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler(int size, short used_percentage);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler(short id, short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler(short is_saved);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler(short status);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler(short eventid, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string datetime);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler([MarshalAs(UnmanagedType.BStr)] string hdd_list);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler();

    /// <summary>
    /// The parameter order must stay identical to the interface member's, because the sink forwards
    /// arguments positionally by name into this delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler(short is_enable, short mode, [MarshalAs(UnmanagedType.BStr)] string apn_1, [MarshalAs(UnmanagedType.BStr)] string apn_2, [MarshalAs(UnmanagedType.BStr)] string dial_no1, [MarshalAs(UnmanagedType.BStr)] string dial_no2, short profile);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string cam_name_list);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler(short id, short x, short y);

    /// <summary>
    /// Only the two string parameters are by reference, matching the interface. Making others by
    /// reference here would stop the sink's forwarding call from compiling.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);

    /// <summary>
    /// This is the only delegate with int coordinates, so a handler shared with the
    /// short-coordinate mouse events cannot be assigned to it directly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler(int x, int y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);

    /// <summary>
    /// sbyte here matches the interface's time_zone_sign. Widening it to short in only one place
    /// would break the sink's call.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, [MarshalAs(UnmanagedType.BStr)] string primary_server, [MarshalAs(UnmanagedType.BStr)] string secondary_server, [MarshalAs(UnmanagedType.BStr)] string country_name);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler(short enable);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string descriptionList);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler(short result);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler(uint cam_mask);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler(ushort cam_num);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler();

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler(short id, short x, short y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler(short disk_num, short available_mask);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler(ushort cam_id, ushort is_associated);

    /// <summary>
    /// With 27 parameters, a handler must list every one in order, even when number_of_points means
    /// only some of the twelve pairs are used.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

    /// <summary>
    /// The four bytes come first, then two coordinate pairs. This delegate's order must match the
    /// interface member's order exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);

    [ComVisible(false)]
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler();

    /// <summary>
    /// The sink the event provider advises, one per added handler: it holds that handler's
    /// delegate and the cookie to unadvise it with, and forwards the control's call to it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DGarraRex_VMS_PLAYBACKEvents_SinkHelper : _DGarraRex_VMS_PLAYBACKEvents
    {
        /// <summary>
        /// One public field per event, all null when a sink is created. A null field makes the sink
        /// drop that event. Each call reads its field when it arrives, so assigning or clearing one
        /// affects the next call without any reconnection.
        /// </summary>
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler m_TS_on_errorDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler m_TS_on_system_state_changedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler m_TS_on_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler m_TS_on_log_file_finishedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler m_TS_on_switch_changedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler m_TS_on_associated_camDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_file_generatedEventHandler m_TS_on_recording_log_file_generatedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_successEventHandler m_TS_on_dialback_successDelegate;
        /// <summary>
        /// The delegate stored here receives references to the control's own arguments. Whatever it
        /// assigns to them is what the control reads back.
        /// </summary>
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler m_TS_on_dialback_authentication_requestDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler m_TS_on_footage_progress_infoDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler m_TS_on_recording_log_rangeDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_transmitter_settings_receivedEventHandler m_TS_on_transmitter_settings_receivedDelegate;
        /// <summary>
        /// A handler stored here answers the control through accept. With this field null, the
        /// control gets back its own initial value.
        /// </summary>
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler m_TS_on_footage_extraction_confirmDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler m_TS_on_recording_infoDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_info_changedEventHandler m_TS_on_recording_info_changedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler m_TS_on_mouse_left_button_downDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler m_TS_on_100_fps_recording_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler m_TS_on_armed_state_changedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler m_TS_on_security_switch_state_changedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler m_TS_on_hdd_info_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_pa_wav_finishedEventHandler m_TS_on_pa_wav_finishedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler m_TS_on_mouse_right_button_downDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler m_TS_on_fullscreen_stoppedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler m_TS_on_setting_savedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler m_TS_on_remote_pa_status_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler m_TS_on_playback_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler m_TS_event_matrix_on_initialization_finishedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler m_TS_event_action_on_initialization_finishedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler m_TS_on_check_hdd_list_resultDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler m_TS_on_arm_schedule_initializedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler m_TS_on_3g_usb_modem_info_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler m_TS_on_account_infoDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler m_TS_on_cam_name_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler m_TS_on_mouse_left_double_clickDelegate;
        /// <summary>
        /// Writes made by the delegate stored here to start_date_time or data flow back to the
        /// control.
        /// </summary>
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler m_TS_on_com_port_run_time_data_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler m_nxm_on_mouse_moveDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler m_TS_on_osd_link_clickedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler m_TS_on_time_sync_info_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler m_TS_on_event_suspension_received_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler m_TS_on_footage_extraction_protection_enable_received_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler m_TS_on_cam_name_long_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler m_TS_on_audio_source_settings_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler m_TS_on_search_com_port_data_file_generatedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler m_TS_on_request_playback_thumbnail_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler m_TS_on_playback_thumbnail_received_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_receive_ended_eventEventHandler m_TS_on_playback_thumbnail_receive_ended_eventDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler m_TS_on_mouse_left_upDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler m_TS_on_request_current_duplicated_rec_diskDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler m_TS_on_associated_fisheye_changedDelegate;
        /// <summary>
        /// The delegate stored here receives all 24 coordinates on every call, whatever
        /// number_of_points says.
        /// </summary>
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler m_TS_on_intrusion_area_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler m_TS_on_missing_object_area_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler m_TS_on_line_crossing_line_receivedDelegate;
        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler m_TS_on_finish_camera_properties_event_receivedDelegate;
        /// <summary>
        /// The sink never reads or changes this int after construction. It holds whatever value
        /// other code stores in it, such as the cookie from connecting this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every method follows one pattern: read the matching field, call it if it is set,
        /// otherwise return with no effect. Exceptions thrown by a handler are not caught here, so
        /// they leave the method and reach the control as a failing call result.
        /// </summary>
        public void TS_on_error(short error_code)
        {
            // The null check is what lets a sink stay connected for every event while handling
            // only some. Without it, each unassigned event would throw a NullReferenceException
            // back to the control.
            if (this.m_TS_on_errorDelegate != null)
                this.m_TS_on_errorDelegate(error_code);
        }

        public void TS_on_system_state_changed(short state)
        {
            if (this.m_TS_on_system_state_changedDelegate != null)
                this.m_TS_on_system_state_changedDelegate(state);
        }

        /// <summary>
        /// The MarshalAs attribute is not repeated on this implementing method. The interface
        /// declaration governs how the control's BSTR becomes this string.
        /// </summary>
        public void TS_on_event(short eventid, short srcID, short state, string datetime)
        {
            if (this.m_TS_on_eventDelegate != null)
                this.m_TS_on_eventDelegate(eventid, srcID, state, datetime);
        }

        public void TS_on_log_file_finished(short req_log_type)
        {
            if (this.m_TS_on_log_file_finishedDelegate != null)
                this.m_TS_on_log_file_finishedDelegate(req_log_type);
        }

        public void TS_on_switch_changed(short sw_id)
        {
            if (this.m_TS_on_switch_changedDelegate != null)
                this.m_TS_on_switch_changedDelegate(sw_id);
        }

        public void TS_on_associated_cam(string cam_list)
        {
            if (this.m_TS_on_associated_camDelegate != null)
                this.m_TS_on_associated_camDelegate(cam_list);
        }

        public void TS_on_recording_log_file_generated()
        {
            if (this.m_TS_on_recording_log_file_generatedDelegate != null)
                this.m_TS_on_recording_log_file_generatedDelegate();
        }

        public void TS_on_dialback_success()
        {
            if (this.m_TS_on_dialback_successDelegate != null)
                this.m_TS_on_dialback_successDelegate();
        }

        /// <summary>
        /// The parameters are by reference to match the interface, so this method works on the
        /// control's argument storage, not on copies.
        /// </summary>
        public void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, ref string input_tx_reg_code, ref string input_username, ref string input_password, string output_tx_serial)
        {
            // Passing each ref on forwards that same storage, so the handler's writes land
            // directly in the values returned to the control. If the field is null, all five come
            // back unchanged.
            if (this.m_TS_on_dialback_authentication_requestDelegate != null)
                this.m_TS_on_dialback_authentication_requestDelegate(ref input_is_accept, ref input_security_mode, ref input_tx_reg_code, ref input_username, ref input_password, output_tx_serial);
        }

        public void TS_on_footage_progress_info(short progress_type, short progress_percentage, string downloading_file_name, short downloading_file_percentage)
        {
            if (this.m_TS_on_footage_progress_infoDelegate != null)
                this.m_TS_on_footage_progress_infoDelegate(progress_type, progress_percentage, downloading_file_name, downloading_file_percentage);
        }

        public void TS_on_recording_log_range(string start_date_time, string end_date_time)
        {
            if (this.m_TS_on_recording_log_rangeDelegate != null)
                this.m_TS_on_recording_log_rangeDelegate(start_date_time, end_date_time);
        }

        public void TS_on_transmitter_settings_received()
        {
            if (this.m_TS_on_transmitter_settings_receivedDelegate != null)
                this.m_TS_on_transmitter_settings_receivedDelegate();
        }

        /// <summary>
        /// The control learns the answer only through accept after this method returns. A handler
        /// that stores the value and decides later cannot change the outcome of this call.
        /// </summary>
        public void TS_on_footage_extraction_confirm(string begin_date_time, string end_date_time, uint size, ref short accept)
        {
            // A multicast delegate here runs every handler in turn, and only the last write to
            // accept survives. For example, handlers writing 1 and then 0 return 0.
            if (this.m_TS_on_footage_extraction_confirmDelegate != null)
                this.m_TS_on_footage_extraction_confirmDelegate(begin_date_time, end_date_time, size, ref accept);
        }

        public void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            if (this.m_TS_on_recording_infoDelegate != null)
                this.m_TS_on_recording_infoDelegate(is_recording_enabled, is_time_lapse_enabled, time_lapse_mode, recording_mode, cam_list, recording_media_mask);
        }

        public void TS_on_recording_info_changed()
        {
            if (this.m_TS_on_recording_info_changedDelegate != null)
                this.m_TS_on_recording_info_changedDelegate();
        }

        public void TS_on_mouse_left_button_down(short id, short x, short y)
        {
            if (this.m_TS_on_mouse_left_button_downDelegate != null)
                this.m_TS_on_mouse_left_button_downDelegate(id, x, y);
        }

        public void TS_on_100_fps_recording_received(short is_100_fps_recording)
        {
            if (this.m_TS_on_100_fps_recording_receivedDelegate != null)
                this.m_TS_on_100_fps_recording_receivedDelegate(is_100_fps_recording);
        }

        public void TS_on_armed_state_changed(short is_armed, short is_enabled)
        {
            if (this.m_TS_on_armed_state_changedDelegate != null)
                this.m_TS_on_armed_state_changedDelegate(is_armed, is_enabled);
        }

        public void TS_on_security_switch_state_changed(short type, short is_enabled)
        {
            if (this.m_TS_on_security_switch_state_changedDelegate != null)
                this.m_TS_on_security_switch_state_changedDelegate(type, is_enabled);
        }

        /// <summary>
        /// size and used_percentage reach the handler unchanged. No unit conversion or range check
        /// happens in the sink.
        /// </summary>
        public void TS_on_hdd_info_received(int size, short used_percentage)
        {
            if (this.m_TS_on_hdd_info_receivedDelegate != null)
                this.m_TS_on_hdd_info_receivedDelegate(size, used_percentage);
        }

        public void TS_on_pa_wav_finished()
        {
            if (this.m_TS_on_pa_wav_finishedDelegate != null)
                this.m_TS_on_pa_wav_finishedDelegate();
        }

        public void TS_on_mouse_right_button_down(short id, short x, short y)
        {
            if (this.m_TS_on_mouse_right_button_downDelegate != null)
                this.m_TS_on_mouse_right_button_downDelegate(id, x, y);
        }

        public void TS_on_fullscreen_stopped()
        {
            if (this.m_TS_on_fullscreen_stoppedDelegate != null)
                this.m_TS_on_fullscreen_stoppedDelegate();
        }

        public void TS_on_setting_saved(short is_saved)
        {
            if (this.m_TS_on_setting_savedDelegate != null)
                this.m_TS_on_setting_savedDelegate(is_saved);
        }

        public void TS_on_remote_pa_status_received(short status)
        {
            if (this.m_TS_on_remote_pa_status_receivedDelegate != null)
                this.m_TS_on_remote_pa_status_receivedDelegate(status);
        }

        /// <summary>
        /// This forwards to a different field from TS_on_event, even though the arguments are the
        /// same. Each event needs its own handler assigned.
        /// </summary>
        public void TS_on_playback_event(short eventid, short srcID, short state, string datetime)
        {
            if (this.m_TS_on_playback_eventDelegate != null)
                this.m_TS_on_playback_eventDelegate(eventid, srcID, state, datetime);
        }

        public void TS_event_matrix_on_initialization_finished()
        {
            if (this.m_TS_event_matrix_on_initialization_finishedDelegate != null)
                this.m_TS_event_matrix_on_initialization_finishedDelegate();
        }

        public void TS_event_action_on_initialization_finished()
        {
            if (this.m_TS_event_action_on_initialization_finishedDelegate != null)
                this.m_TS_event_action_on_initialization_finishedDelegate();
        }

        public void TS_on_check_hdd_list_result(string hdd_list)
        {
            if (this.m_TS_on_check_hdd_list_resultDelegate != null)
                this.m_TS_on_check_hdd_list_resultDelegate(hdd_list);
        }

        public void TS_on_arm_schedule_initialized()
        {
            if (this.m_TS_on_arm_schedule_initializedDelegate != null)
                this.m_TS_on_arm_schedule_initializedDelegate();
        }

        public void TS_on_3g_usb_modem_info_received(short is_enable, short mode, string apn_1, string apn_2, string dial_no1, string dial_no2, short profile)
        {
            if (this.m_TS_on_3g_usb_modem_info_receivedDelegate != null)
                this.m_TS_on_3g_usb_modem_info_receivedDelegate(is_enable, mode, apn_1, apn_2, dial_no1, dial_no2, profile);
        }

        public void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            if (this.m_TS_on_account_infoDelegate != null)
                this.m_TS_on_account_infoDelegate(cam_mask, control_mask, switch_mask, remote_idle_time_in_sec);
        }

        public void TS_on_cam_name_received(string cam_name_list)
        {
            if (this.m_TS_on_cam_name_receivedDelegate != null)
                this.m_TS_on_cam_name_receivedDelegate(cam_name_list);
        }

        public void TS_on_mouse_left_double_click(short id, short x, short y)
        {
            if (this.m_TS_on_mouse_left_double_clickDelegate != null)
                this.m_TS_on_mouse_left_double_clickDelegate(id, x, y);
        }

        /// <summary>
        /// start_date_time and data are passed on by reference, so a handler can replace them.
        /// cam_num, type and source_type stay read-only copies.
        /// </summary>
        public void TS_on_com_port_run_time_data_received(short type, short source_type, ref string start_date_time, short cam_num, ref string data)
        {
            if (this.m_TS_on_com_port_run_time_data_receivedDelegate != null)
                this.m_TS_on_com_port_run_time_data_receivedDelegate(type, source_type, ref start_date_time, cam_num, ref data);
        }

        /// <summary>
        /// This method takes int coordinates and forwards them to the int-based delegate without
        /// any narrowing.
        /// </summary>
        public void nxm_on_mouse_move(int x, int y)
        {
            if (this.m_nxm_on_mouse_moveDelegate != null)
                this.m_nxm_on_mouse_moveDelegate(x, y);
        }

        public void TS_on_osd_link_clicked(string type, string str)
        {
            if (this.m_TS_on_osd_link_clickedDelegate != null)
                this.m_TS_on_osd_link_clickedDelegate(type, str);
        }

        /// <summary>
        /// All eight values are forwarded in order. The sink does not turn sign, hour and minute
        /// into one offset, so a handler computes it; for example, sign -1, hour 5, minute 30 would
        /// give -(5*60+30) = -330 minutes if combined that way.
        /// </summary>
        public void TS_on_time_sync_info_received(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, string primary_server, string secondary_server, string country_name)
        {
            if (this.m_TS_on_time_sync_info_receivedDelegate != null)
                this.m_TS_on_time_sync_info_receivedDelegate(is_enabled, time_zone_sign, time_zone_hour, time_zone_minute, time_zone_index, primary_server, secondary_server, country_name);
        }

        public void TS_on_event_suspension_received_event(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            if (this.m_TS_on_event_suspension_received_eventDelegate != null)
                this.m_TS_on_event_suspension_received_eventDelegate(eventIDArray, sourceIDArray, expiryTimeArray);
        }

        /// <summary>
        /// enable is forwarded as a raw short. The handler decides how to read zero and non-zero,
        /// since no conversion to bool happens here.
        /// </summary>
        public void TS_on_footage_extraction_protection_enable_received_event(short enable)
        {
            if (this.m_TS_on_footage_extraction_protection_enable_received_eventDelegate != null)
                this.m_TS_on_footage_extraction_protection_enable_received_eventDelegate(enable);
        }

        public void TS_on_cam_name_long_received(string descriptionList)
        {
            if (this.m_TS_on_cam_name_long_receivedDelegate != null)
                this.m_TS_on_cam_name_long_receivedDelegate(descriptionList);
        }

        public void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external)
        {
            if (this.m_TS_on_audio_source_settings_receivedDelegate != null)
                this.m_TS_on_audio_source_settings_receivedDelegate(audio_reception_channel_installed, audio_pa_channel_installed, audio_reception_channel_internal, audio_reception_channel_external);
        }

        public void TS_on_search_com_port_data_file_generated(short result)
        {
            if (this.m_TS_on_search_com_port_data_file_generatedDelegate != null)
                this.m_TS_on_search_com_port_data_file_generatedDelegate(result);
        }

        /// <summary>
        /// cam_mask is forwarded as a uint. If a handler converts it to int, masks with bit 31 set
        /// become negative, for example 0x80000000 becomes -2147483648.
        /// </summary>
        public void TS_on_request_playback_thumbnail_event(uint cam_mask)
        {
            if (this.m_TS_on_request_playback_thumbnail_eventDelegate != null)
                this.m_TS_on_request_playback_thumbnail_eventDelegate(cam_mask);
        }

        public void TS_on_playback_thumbnail_received_event(ushort cam_num)
        {
            if (this.m_TS_on_playback_thumbnail_received_eventDelegate != null)
                this.m_TS_on_playback_thumbnail_received_eventDelegate(cam_num);
        }

        public void TS_on_playback_thumbnail_receive_ended_event()
        {
            if (this.m_TS_on_playback_thumbnail_receive_ended_eventDelegate != null)
                this.m_TS_on_playback_thumbnail_receive_ended_eventDelegate();
        }

        /// <summary>
        /// Button-down and button-up go to separate fields. A handler tracking a drag must be
        /// assigned to both, because the sink keeps no pairing between them.
        /// </summary>
        public void TS_on_mouse_left_up(short id, short x, short y)
        {
            if (this.m_TS_on_mouse_left_upDelegate != null)
                this.m_TS_on_mouse_left_upDelegate(id, x, y);
        }

        public void TS_on_request_current_duplicated_rec_disk(short disk_num, short available_mask)
        {
            if (this.m_TS_on_request_current_duplicated_rec_diskDelegate != null)
                this.m_TS_on_request_current_duplicated_rec_diskDelegate(disk_num, available_mask);
        }

        /// <summary>
        /// Both values are unsigned 16-bit. is_associated arrives as a number, not a bool, so any
        /// non-zero value reaches the handler as is.
        /// </summary>
        public void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated)
        {
            if (this.m_TS_on_associated_fisheye_changedDelegate != null)
                this.m_TS_on_associated_fisheye_changedDelegate(cam_id, is_associated);
        }

        /// <summary>
        /// Every one of the 27 arguments is forwarded, even when number_of_points is smaller than
        /// 12. The unused pairs arrive with whatever values the control sent.
        /// </summary>
        public void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            // Because the call is positional, a change to the order of any coordinate in the
            // delegate type must be repeated here to keep x and y pairs aligned.
            if (this.m_TS_on_intrusion_area_receivedDelegate != null)
                this.m_TS_on_intrusion_area_receivedDelegate(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
        }

        public void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            if (this.m_TS_on_missing_object_area_receivedDelegate != null)
                this.m_TS_on_missing_object_area_receivedDelegate(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
        }

        /// <summary>
        /// Two points are forwarded regardless of total_number_of_points. The sink does no check
        /// that the count and the number of pairs agree.
        /// </summary>
        public void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            if (this.m_TS_on_line_crossing_line_receivedDelegate != null)
                this.m_TS_on_line_crossing_line_receivedDelegate(cam_id, line_id, total_number_of_points, direction, point1_x, point1_y, point2_x, point2_y);
        }

        /// <summary>
        /// This is the last forwarding method. Like the others, it does nothing if its field is
        /// null.
        /// </summary>
        public void TS_on_finish_camera_properties_event_received()
        {
            if (this.m_TS_on_finish_camera_properties_event_receivedDelegate != null)
                this.m_TS_on_finish_camera_properties_event_receivedDelegate();
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create sinks. COM clients
        /// can reach a sink only through an instance handed to them.
        /// </summary>
        internal _DGarraRex_VMS_PLAYBACKEvents_SinkHelper()
        {
            // Zero is already the default for an int field. Setting it here only makes the
            // starting cookie value explicit before anything stores a real one.
            this.m_dwCookie = 0;
        }
    }
}
