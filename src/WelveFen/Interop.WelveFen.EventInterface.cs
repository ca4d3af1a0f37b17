#pragma warning disable 1591

namespace WelveFen
{

    /// <summary>
    /// ComImport with InterfaceIsIDispatch makes this a dispinterface. Calls bind through IDispatch
    /// by DispId rather than by vtable slot, so the DispId on each method is what a maintainer must
    /// keep in step with the COM component; method order and names do not affect dispatch. The Guid
    /// identifies the interface to COM, and a sink that does not answer to this exact Guid will not
    /// be matched as this interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("BFBB98DB-E559-4D3C-95E1-1E0D09844C61")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGarraRex_VMS_PRO_PLAYBACKEvents
    {
        
        /// <summary>
        /// The MethodImpl line on every member marks it as InternalCall with Runtime code type,
        /// which gives the declaration no managed body of its own. PreserveSig keeps the signature
        /// as written, with no HRESULT rewriting. The error_code is a short, so it carries values
        /// only within -32768 to 32767.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_error(short error_code);
        
        /// <summary>
        /// Carries one short state value and nothing else, so any meaning beyond the number has to
        /// come from the handler's own mapping.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_system_state_changed(short state);
        
        /// <summary>
        /// The datetime argument arrives as a BSTR converted to a .NET string, so its format is
        /// whatever text the COM side sends; no date parsing happens at this boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_event(short eventid, short srcID, short state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string datetime);
        
        /// <summary>
        /// req_log_type is passed by value, so the handler can read it but cannot report anything
        /// back through this call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_log_file_finished(short req_log_type);
        
        /// <summary>
        /// Only the switch identifier travels with this callback; no new switch state is included
        /// in the arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_switch_changed(short sw_id);
        
        /// <summary>
        /// cam_list arrives as a single string rather than an array, so any splitting into
        /// individual entries is left to the handler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_associated_cam([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cam_list);
        
        /// <summary>
        /// Takes no arguments. DispId 7 is followed directly by DispId 9 below, and no member here
        /// is bound to DispId 8, so an invoke with that id finds no method on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_recording_log_file_generated();
        
        /// <summary>
        /// Parameterless, so the DispId 9 call itself is the whole notification.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_dialback_success();
        
        /// <summary>
        /// Five parameters are by ref, and their values after the handler returns are copied back
        /// to the COM caller. This is how the handler answers the request, for example by setting
        /// input_is_accept and filling input_username. output_tx_serial is the only by-value
        /// parameter, so changes to it stay on the managed side. Each ref string is marshaled as a
        /// BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string input_tx_reg_code, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string input_username, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string input_password, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string output_tx_serial);
        
        /// <summary>
        /// DispId 12 follows 10 with nothing bound to 11. The two percentage values are shorts, and
        /// the current file name comes as a string beside its own per-file percentage, so overall
        /// and per-file progress arrive together in one call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_footage_progress_info(short progress_type, short progress_percentage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string downloading_file_name, short downloading_file_percentage);
        
        /// <summary>
        /// Both ends of the range arrive as strings, so comparing or ordering them as times depends
        /// on how the handler parses the text.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_recording_log_range([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string start_date_time, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string end_date_time);
        
        /// <summary>
        /// Parameterless. Only the arrival of DispId 14 carries the signal.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_transmitter_settings_received();
        
        /// <summary>
        /// accept is the only by-ref parameter, so the handler's answer goes back through it. If
        /// the handler leaves it untouched, the caller gets back the value it passed in. size is a
        /// uint, ranging from 0 to 4,294,967,295.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_footage_extraction_confirm([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string begin_date_time, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string end_date_time, uint size, ref short accept);
        
        /// <summary>
        /// Mixes four short flags and modes with a string camera list and a ushort media value. The
        /// ushort gives 16 bits, so it ranges from 0 to 65535 and cannot be negative, unlike the
        /// short fields beside it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);
        
        /// <summary>
        /// Carries no data. It differs from the DispId 16 callback above, which delivers the actual
        /// recording fields.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_recording_info_changed();
        
        /// <summary>
        /// id, x and y are shorts, so coordinates are limited to -32768 to 32767. The same
        /// three-short layout is used by the right-button, double-click and left-up callbacks
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_mouse_left_button_down(short id, short x, short y);
        
        /// <summary>
        /// A single short value is the only argument for DispId 19.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_100_fps_recording_received(short is_100_fps_recording);
        
        /// <summary>
        /// Two separate shorts arrive in one call, so a handler gets both values atomically instead
        /// of through two callbacks.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_armed_state_changed(short is_armed, short is_enabled);
        
        /// <summary>
        /// type selects which item the is_enabled value applies to; both are shorts passed by
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_security_switch_state_changed(short type, short is_enabled);
        
        /// <summary>
        /// size is a signed 32-bit int, so it cannot exceed 2,147,483,647. used_percentage is a
        /// short, so nothing at this boundary restricts it to 0 through 100.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_hdd_info_received(int size, short used_percentage);
        
        /// <summary>
        /// Parameterless completion notice for DispId 23.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_pa_wav_finished();
        
        /// <summary>
        /// Same id, x, y short layout as the left-button callback at DispId 18. Only the DispId,
        /// 24, distinguishes the two.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_mouse_right_button_down(short id, short x, short y);
        
        /// <summary>
        /// No arguments. The call itself is the notification.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_fullscreen_stopped();
        
        /// <summary>
        /// is_saved is a short, not a bool, so any nonzero or zero convention is decided by the
        /// handler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_setting_saved(short is_saved);
        
        /// <summary>
        /// Only a short status value travels with DispId 27.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_remote_pa_status_received(short status);
        
        /// <summary>
        /// The parameter list is identical to TS_on_event at DispId 3. At the COM boundary only the
        /// DispId, 28 versus 3, decides which of the two a call reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_playback_event(short eventid, short srcID, short state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string datetime);
        
        /// <summary>
        /// This parameterless callback and the one below differ only by DispId, 29 here and 30
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_event_matrix_on_initialization_finished();
        
        /// <summary>
        /// Parameterless, like DispId 29 above. A handler cannot tell the two apart by arguments,
        /// only by which method runs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_event_action_on_initialization_finished();
        
        /// <summary>
        /// hdd_list is delivered as one string, and any per-disk structure inside it is parsed by
        /// the handler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_check_hdd_list_result([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string hdd_list);
        
        /// <summary>
        /// Parameterless notification bound to DispId 32.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_arm_schedule_initialized();
        
        /// <summary>
        /// Four strings and three shorts arrive in one call. The paired apn_1/apn_2 and
        /// dial_no1/dial_no2 fields fix the count at two of each in the signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_3g_usb_modem_info_received(short is_enable, short mode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string apn_1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string apn_2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dial_no1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dial_no2, short profile);
        
        /// <summary>
        /// The fields have mixed widths. cam_mask and switch_mask are uint, with 32 bits each,
        /// while control_mask and remote_idle_time_in_sec are ushort, with 16 bits. The idle time
        /// therefore tops out at 65535.
        /// </summary>
        [System.Runtime.InteropServices.DispId(34)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);
        
        /// <summary>
        /// The names arrive packed in one string, cam_name_list. DispId 43 below delivers a
        /// separate string named descriptionList through its own callback.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_cam_name_received([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cam_name_list);
        
        /// <summary>
        /// Uses the same short id, x, y layout as the button callbacks.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_mouse_left_double_click(short id, short x, short y);
        
        /// <summary>
        /// start_date_time and data are by-ref BSTRs, so a handler that reassigns either string
        /// sends the new value back to the caller. type, source_type and cam_num are by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_com_port_run_time_data_received(short type, short source_type, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string start_date_time, short cam_num, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string data);
        
        /// <summary>
        /// Unlike the other mouse callbacks, this one takes int coordinates and no id, so its x and
        /// y are not limited to the short range.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void nxm_on_mouse_move(int x, int y);
        
        /// <summary>
        /// Both arguments are strings, type and str, passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(39)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_osd_link_clicked([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string type, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string str);
        
        /// <summary>
        /// The sign travels as an sbyte, -128 to 127, separate from the hour and minute shorts, so
        /// the handler combines the three itself. The three server and country values arrive as
        /// BSTR strings.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_time_sync_info_received(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string primary_server, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string secondary_server, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string country_name);
        
        /// <summary>
        /// The three lists arrive as three separate strings. Any pairing of entries across
        /// eventIDArray, sourceIDArray and expiryTimeArray happens only when the handler parses
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_event_suspension_received_event([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string eventIDArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sourceIDArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string expiryTimeArray);
        
        /// <summary>
        /// A single short enable value is passed by value for DispId 42.
        /// </summary>
        [System.Runtime.InteropServices.DispId(42)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_footage_extraction_protection_enable_received_event(short enable);
        
        /// <summary>
        /// descriptionList arrives as one BSTR converted to a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_cam_name_long_received([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string descriptionList);
        
        /// <summary>
        /// All four values are uint, giving 32 bits each. They are passed by value, so the handler
        /// only reads them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external);
        
        /// <summary>
        /// result is a short reported back through DispId 45, and nothing can be returned through
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(45)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_search_com_port_data_file_generated(short result);
        
        /// <summary>
        /// cam_mask is a uint, so it has 32 bits. If it is read bit by bit, bit 0 through bit 31
        /// are the only positions it can hold.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_request_playback_thumbnail_event(uint cam_mask);
        
        /// <summary>
        /// cam_num is a ushort, 0 to 65535, and is the only argument of DispId 47.
        /// </summary>
        [System.Runtime.InteropServices.DispId(47)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_playback_thumbnail_received_event(ushort cam_num);
        
        /// <summary>
        /// Parameterless. DispIds 46, 47 and 48 follow one another in the numbering.
        /// </summary>
        [System.Runtime.InteropServices.DispId(48)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_playback_thumbnail_receive_ended_event();
        
        /// <summary>
        /// Same three-short layout as DispId 18, bound here to DispId 49.
        /// </summary>
        [System.Runtime.InteropServices.DispId(49)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_mouse_left_up(short id, short x, short y);
        
        /// <summary>
        /// Both values are shorts passed by value, so the handler receives them but cannot answer
        /// through this call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(50)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_request_current_duplicated_rec_disk(short disk_num, short available_mask);
        
        /// <summary>
        /// Both arguments are ushort, 16-bit and unsigned, so neither can arrive negative.
        /// </summary>
        [System.Runtime.InteropServices.DispId(51)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated);
        
        /// <summary>
        /// The polygon travels as a byte count followed by twelve fixed x/y pairs of double. All
        /// twelve pairs are delivered on every call, so number_of_points is the only value in the
        /// call that states how many are in use, and the signature cannot carry more than twelve
        /// points. cam_id and area_id are bytes, 0 to 255.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);
        
        /// <summary>
        /// Identical layout to the intrusion-area callback at DispId 52: a byte count and twelve
        /// fixed double pairs. Only the DispId, 53, separates the two at the boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(53)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);
        
        /// <summary>
        /// Only two x/y pairs are in the signature, so at most two points can arrive, whatever
        /// total_number_of_points says. direction is a byte passed alongside them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);
        
        /// <summary>
        /// DispId 55 is the highest bound on this interface. The callback is parameterless.
        /// </summary>
        [System.Runtime.InteropServices.DispId(55)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void TS_on_finish_camera_properties_event_received();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM can see. The delegates that
    /// follow are listed alphabetically by callback name, and each repeats the parameter list of
    /// the interface method it is named after. The MarshalAs attributes on delegate parameters
    /// matter only if a delegate is marshaled to unmanaged code; a managed invoke passes the string
    /// as is.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_action_on_initialization_finishedEventHandler();

    /// <summary>
    /// Parameterless, matching the DispId 29 interface method, so it can be invoked with no data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_event_matrix_on_initialization_finishedEventHandler();

    /// <summary>
    /// Mirrors the single short argument of the DispId 19 method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler(short is_100_fps_recording);

    /// <summary>
    /// Keeps the same seven-argument order as DispId 33, so arguments can be forwarded positionally
    /// without reordering.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler(short is_enable, short mode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string apn_1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string apn_2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dial_no1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dial_no2, short profile);

    /// <summary>
    /// Keeps the uint and ushort widths of DispId 34, so no narrowing or widening happens when
    /// forwarding.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec);

    /// <summary>
    /// Parameterless, matching the DispId 32 method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_arm_schedule_initializedEventHandler();

    /// <summary>
    /// Two shorts in the same order as DispId 20, with is_armed first.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler(short is_armed, short is_enabled);

    /// <summary>
    /// One string argument, matching the DispId 6 method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cam_list);

    /// <summary>
    /// Two ushort arguments, matching DispId 51.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler(ushort cam_id, ushort is_associated);

    /// <summary>
    /// Four uint arguments in the DispId 44 order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external);

    /// <summary>
    /// One string, matching the DispId 43 method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string descriptionList);

    /// <summary>
    /// One string, matching the DispId 35 method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cam_name_list);

    /// <summary>
    /// One string, matching the DispId 31 method.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string hdd_list);

    /// <summary>
    /// The two ref strings behave as in any multicast delegate. Each handler in the invocation list
    /// sees the value left by the one before it, and the caller ends with the last handler's value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler(short type, short source_type, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string start_date_time, short cam_num, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string data);

    /// <summary>
    /// The ref parameters chain through every attached handler in order. If one handler sets
    /// input_is_accept to 1 and a later one sets it to 0, the invoker sees 0. output_tx_serial
    /// stays by value here too.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler(ref short input_is_accept, ref short input_security_mode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string input_tx_reg_code, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string input_username, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string input_password, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string output_tx_serial);

    /// <summary>
    /// Parameterless, matching DispId 9.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_successEventHandler();

    /// <summary>
    /// Single short argument, matching DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler(short error_code);

    /// <summary>
    /// Same shape as the DispId 3 method. The same delegate signature would also fit DispId 28,
    /// because the two parameter lists are identical.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEventHandler(short eventid, short srcID, short state, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string datetime);

    /// <summary>
    /// Three strings in the same order as DispId 41.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string eventIDArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sourceIDArray, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string expiryTimeArray);

    /// <summary>
    /// Parameterless, matching DispId 55.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_finish_camera_properties_event_receivedEventHandler();

    /// <summary>
    /// accept is ref, so with two handlers attached the second one's assignment wins. For example,
    /// if the first sets 1 and the second sets 0, 0 is the value seen after the invoke.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string begin_date_time, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string end_date_time, uint size, ref short accept);

    /// <summary>
    /// Single short, matching DispId 42.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler(short enable);

    /// <summary>
    /// Two shorts, one string and one short, in the DispId 12 order.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler(short progress_type, short progress_percentage, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string downloading_file_name, short downloading_file_percentage);

    /// <summary>
    /// Parameterless, matching DispId 25.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_fullscreen_stoppedEventHandler();

    /// <summary>
    /// Keeps the signed int size and the short percentage of DispId 22.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler(int size, short used_percentage);

    /// <summary>
    /// Carries the same byte count and twelve double pairs as DispId 52. The signature also fits
    /// DispId 53, since the two methods share that parameter list.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y);

    /// <summary>
    /// Four bytes and two double pairs, matching DispId 54.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y);

    /// <summary>
    /// Single short, matching DispId 4. It is the last delegate in the alphabetical run.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler(short req_log_type);
}
#pragma warning restore 1591
