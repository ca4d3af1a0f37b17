/*
 * Exposes the embedded ActiveX playback control's arm schedule, transmitter information, display,
 * overlay, time-sync, event-suspension, event-matrix and event-action operations as virtual .NET
 * methods on this AxHost wrapper. Every method follows one pattern: when the ocx reference is null
 * it throws InvalidActiveXStateException naming itself with the MethodInvoke kind, and otherwise
 * it passes its arguments unchanged, in the same order, to the member of the same name on ocx.
 * Results come back as the returned value, as values written into ref parameters, or both. No
 * method here checks ranges, converts values, caches results or keeps any state of its own besides
 * the shared ocx reference.
 */
namespace AxWelveFen
{
    using System.Windows.Forms;
    using WelveFen;

    public partial class AxGarraRex_VMS_PRO_PLAYBACK : AxHost
    {
        /// <summary>
        /// Passes slot and the weekdays reference straight to the control, which may write a new
        /// string into weekdays. The returned short is the control's own status code, not
        /// interpreted here. If ocx is null the exception is thrown before the control is touched,
        /// so weekdays still holds whatever the caller passed in.
        /// </summary>
        public virtual short TS_arm_schedule_get_weekdays(short slot, ref string weekdays)
        {
            if (ocx == null)
            {
                // The exception carries the wrapper's own method name and the MethodInvoke kind,
                // so a failure reports which call was made while no control interface was
                // available. Every method below repeats this guard with its own name string, so a
                // renamed method needs its string changed as well.
                throw new AxHost.InvalidActiveXStateException("TS_arm_schedule_get_weekdays", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_arm_schedule_get_weekdays(slot, ref weekdays);
        }

        /// <summary>
        /// start_datetime goes to the control as a plain string. No parsing or format check happens
        /// here, so any rule about what the string must look like is enforced only by the control's
        /// status result.
        /// </summary>
        public virtual short TS_arm_schedule_set_start_datetime(short slot, string start_datetime)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_arm_schedule_set_start_datetime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The status is held in a local variable before it is returned. The result is the same
            // as returning the call directly, as the neighbouring getters do.
            short re =ocx.TS_arm_schedule_set_start_datetime(slot, start_datetime);
            return re;
        }

        /// <summary>
        /// Like the weekdays getter, this fills its string only through the ref parameter and
        /// returns the control's status. Callers should check that status before trusting the
        /// string, since the wrapper itself never checks it.
        /// </summary>
        public virtual short TS_arm_schedule_get_start_datetime(short slot, ref string start_datetime)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_arm_schedule_get_start_datetime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_arm_schedule_get_start_datetime(slot, ref start_datetime);
        }

        /// <summary>
        /// Mirrors the start setter for the stop value. The wrapper does not compare start and stop
        /// for a slot, so a stop earlier than its start is passed on unchanged.
        /// </summary>
        public virtual short TS_arm_schedule_set_stop_datetime(short slot, string stop_datetime)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_arm_schedule_set_stop_datetime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_arm_schedule_set_stop_datetime(slot, stop_datetime);
        }

        public virtual short TS_arm_schedule_get_stop_datetime(short slot, ref string stop_datetime)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_arm_schedule_get_stop_datetime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_arm_schedule_get_stop_datetime(slot, ref stop_datetime);
        }

        /// <summary>
        /// This and the next three getters each take one string by ref and return only a status. A
        /// caller that ignores the status may read a string the control never filled.
        /// </summary>
        public virtual short TS_get_transmitter_name(ref string name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_transmitter_name", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_transmitter_name(ref name);
        }

        public virtual short TS_get_serial_num(ref string serial_num)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_serial_num", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_serial_num(ref serial_num);
        }

        public virtual short TS_get_model(ref string model)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_model", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_model(ref model);
        }

        public virtual short TS_get_firmware_version(ref string ver)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_firmware_version", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_firmware_version(ref ver);
        }

        /// <summary>
        /// Takes no arguments and forwards the call immediately. The wrapper adds no confirmation
        /// step and clears nothing locally, so the returned short is the only result the caller
        /// gets.
        /// </summary>
        public virtual short TS_restart_transmitter()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_restart_transmitter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_restart_transmitter();
        }

        /// <summary>
        /// Like the restart call, this is a single pass-through with nothing guarding it beyond the
        /// null check. Any confirmation before calling it has to happen in the caller.
        /// </summary>
        public virtual short TS_restore_factory_setting()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_restore_factory_setting", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_restore_factory_setting();
        }

        /// <summary>
        /// id selects which alarm name the control writes into the ref string. id is not
        /// range-checked here.
        /// </summary>
        public virtual short TS_get_alarm_name(short id, ref string name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_alarm_name", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_alarm_name(id, ref name);
        }

        /// <summary>
        /// is_enable is a short rather than a bool and is forwarded as given, so which numeric
        /// values count as on is decided by the control.
        /// </summary>
        public virtual short TS_33x_set_sequential_enable(short is_enable)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_33x_set_sequential_enable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_33x_set_sequential_enable(is_enable);
        }

        public virtual short TS_33x_set_screen_mode(short screen_mode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_33x_set_screen_mode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_33x_set_screen_mode(screen_mode);
        }

        public virtual short TS_33x_set_page_num(short page_num)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_33x_set_page_num", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_33x_set_page_num(page_num);
        }

        public virtual short TS_request_3g_usb_modem()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_request_3g_usb_modem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_request_3g_usb_modem();
        }

        /// <summary>
        /// All seven values are forwarded in declaration order. Because the two APN values and the
        /// two dial numbers are all strings, swapping parameters here would compile but would
        /// silently send one as the other. No argument is validated here, including empty strings.
        /// </summary>
        public virtual short TS_set_3g_usb_modem_info(short is_enable, short mode, string apn_1, string apn_2, string dial_no1, string dial_no2, short profile)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_3g_usb_modem_info", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_3g_usb_modem_info(is_enable, mode, apn_1, apn_2, dial_no1, dial_no2, profile);
        }

        /// <summary>
        /// type is forwarded as a short code, and nothing here limits it to known values.
        /// </summary>
        public virtual short TS_set_playback_type(short type)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_playback_type", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_playback_type(type);
        }

        /// <summary>
        /// Unlike most methods here, the camera id is a uint and the mode a ushort. Both are
        /// forwarded without conversion. For example, a camID of 70000 reaches the control intact,
        /// although that value would not fit in the short cam_id used by the zoom methods.
        /// </summary>
        public virtual short TS_start_playback_nearest_with_specified_cam(string start_time, string stop_time, uint camID, ushort playbackMode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_start_playback_nearest_with_specified_cam", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_start_playback_nearest_with_specified_cam(start_time, stop_time, camID, playbackMode);
        }

        /// <summary>
        /// Returns only the control's status. No names come back through this wrapper call itself.
        /// </summary>
        public virtual short TS_request_cam_name()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_request_cam_name", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_request_cam_name();
        }

        /// <summary>
        /// The frame time comes back as a string through the ref parameter, not as a DateTime, so
        /// any parsing is left to the caller.
        /// </summary>
        public virtual short TS_get_current_frame_datetime(ref string datetime_str)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_current_frame_datetime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_current_frame_datetime(ref datetime_str);
        }

        /// <summary>
        /// Forwards five positional values and three flags in order. The four ratio values are
        /// doubles and are not clamped here, and is_animated and show_border are shorts rather than
        /// bools.
        /// </summary>
        public virtual short TS_set_digital_zoom(short cam_id, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_digital_zoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_digital_zoom(cam_id, center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, show_border);
        }

        /// <summary>
        /// Has no ref outputs, so whatever the control reports for this camera is carried only in
        /// the returned short.
        /// </summary>
        public virtual short TS_get_digital_zoom(short cam_id)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_digital_zoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_digital_zoom(cam_id);
        }

        /// <summary>
        /// The two offsets are written into the caller's doubles, while the short return carries
        /// the status. Both offsets need to be read together with that status.
        /// </summary>
        public virtual short TS_get_digital_zoom_offset(short cam_id, ref double offset_x_ratio, ref double offset_y_ratio)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_digital_zoom_offset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_digital_zoom_offset(cam_id, ref offset_x_ratio, ref offset_y_ratio);
        }

        /// <summary>
        /// Returns void, so the four ref doubles are its only results and there is no status code
        /// to check. The pixel inputs are shorts, so a screen coordinate above 32767 cannot be
        /// passed without overflowing before the call.
        /// </summary>
        public virtual void TS_convert_cam_pixel_into_ratio(short cam_id, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_convert_cam_pixel_into_ratio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TS_convert_cam_pixel_into_ratio(cam_id, screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
        }

        /// <summary>
        /// fname is forwarded as a string. The wrapper does not check that the file exists, so a
        /// bad path shows up only in the returned status.
        /// </summary>
        public virtual short TS_set_overlay_icon_list(short icon_list_id, string fname)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_overlay_icon_list", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_overlay_icon_list(icon_list_id, fname);
        }

        /// <summary>
        /// is_flash is a bool, while the other flags in this class are shorts, so callers pass true
        /// or false here. x and y are shorts and are forwarded as given.
        /// </summary>
        public virtual short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_enable_overlay_icon", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_enable_overlay_icon(cam_id, icon_id, icon_list_id, x, y, is_flash);
        }

        /// <summary>
        /// Identifies the icon by cam_id and icon_id only. No icon list id is needed to turn it
        /// off.
        /// </summary>
        public virtual short TS_disable_overlay_icon(short cam_id, short icon_id)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_disable_overlay_icon", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_disable_overlay_icon(cam_id, icon_id);
        }

        /// <summary>
        /// site_name is forwarded unchanged, with no length or content check here.
        /// </summary>
        public virtual short TS_set_site_name(string site_name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_site_name", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_site_name(site_name);
        }

        public virtual short TS_request_time_sync_info()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_request_time_sync_info", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_request_time_sync_info();
        }

        /// <summary>
        /// The time zone is split into a sign byte, separate hour and minute values, and a separate
        /// index. The wrapper does not check that these agree with one another, or that the server
        /// and country strings are non-empty.
        /// </summary>
        public virtual short TS_set_time_sync_info(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, string primary_server, string secondary_server, string country_name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_time_sync_info", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_time_sync_info(is_enabled, time_zone_sign, time_zone_hour, time_zone_minute, time_zone_index, primary_server, secondary_server, country_name);
        }

        /// <summary>
        /// Has no ref outputs, so the control's answer is carried only in the returned short.
        /// </summary>
        public virtual short TS_get_event_suspension()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_event_suspension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_event_suspension();
        }

        /// <summary>
        /// numOfEvent and the three array arguments, each passed as a single string, are forwarded
        /// independently. Nothing here checks that the strings hold numOfEvent entries, so keeping
        /// them consistent is the caller's job.
        /// </summary>
        public virtual short TS_set_event_suspension(short mode, short numOfEvent, string eventIDArray, string sourceIDArray, string delayTimeArray)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_event_suspension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_event_suspension(mode, numOfEvent, eventIDArray, sourceIDArray, delayTimeArray);
        }

        public virtual short TS_get_footage_extraction_protection()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_footage_extraction_protection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_footage_extraction_protection();
        }

        public virtual short TS_set_footage_extraction_protection(short enable)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_footage_extraction_protection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_footage_extraction_protection(enable);
        }

        /// <summary>
        /// The password is forwarded as given, with no length or content check and no local copy
        /// kept.
        /// </summary>
        public virtual short TS_set_footage_extraction_password(string password)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_footage_extraction_password", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_footage_extraction_password(password);
        }

        public virtual short TS_set_display_site_name_only(short display_site_name_only)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_display_site_name_only", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_display_site_name_only(display_site_name_only);
        }

        /// <summary>
        /// Unlike most methods here, the status code comes back through out_rtn_code while the
        /// return value is an untyped object. Width, height, size and timestamp arrive through the
        /// other ref parameters. Callers should check out_rtn_code before using the object or
        /// out_img_size.
        /// </summary>
        public virtual object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_current_cam_image", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
           object re= ocx.TS_get_current_cam_image(cam_index, ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
            return re;
        }

        /// <summary>
        /// The flag comes back as a short through ref, and the return value is the status, so the
        /// two must not be confused.
        /// </summary>
        public virtual short TS_get_is_basic_admin_user(ref short is_basic_admin_user)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_is_basic_admin_user", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_is_basic_admin_user(ref is_basic_admin_user);
        }

        /// <summary>
        /// Width and height come back as shorts through ref. Their values are meaningful only when
        /// the returned status shows success.
        /// </summary>
        public virtual short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_get_streaming_resolution_with_cam_id", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_get_streaming_resolution_with_cam_id(cam_id, ref w, ref h);
        }

        public virtual short TS_set_specified_playback_cam_option(short option)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_specified_playback_cam_option", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_set_specified_playback_cam_option(option);
        }

        /// <summary>
        /// Returns void, so there is no status to check. The three ushort values allow 0 to 65535
        /// each and are forwarded unchanged.
        /// </summary>
        public virtual void TS_set_network_throughput(ushort lan, ushort broadband, ushort narrowband)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_set_network_throughput", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.TS_set_network_throughput(lan, broadband, narrowband);
        }

        /// <summary>
        /// Like TS_request_cam_name, this returns only the control's status.
        /// </summary>
        public virtual short TS_request_cam_name_long()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_request_cam_name_long", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_request_cam_name_long();
        }

        /// <summary>
        /// The event-matrix methods from here on come in pairs. Each getter writes a short through
        /// ref and returns a status, and each setter takes that short and returns a status. The
        /// wrapper keeps no copy, so a get always asks the control again.
        /// </summary>
        public virtual short TS_event_matrix_set_security_switch_tamper_type(short type)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_security_switch_tamper_type", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_security_switch_tamper_type(type);
        }

        /// <summary>
        /// is_enabled is written only by the control. If ocx is null it throws and the caller's
        /// value is left as it was.
        /// </summary>
        public virtual short TS_event_matrix_get_system_tamper_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_system_tamper_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_system_tamper_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_system_tamper_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_system_tamper_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_system_tamper_enabled(is_enabled);
        }

        /// <summary>
        /// Sensor type is a short code, returned through ref and not checked here.
        /// </summary>
        public virtual short TS_event_matrix_get_system_tamper_sensor_type(ref short type)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_system_tamper_sensor_type", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_system_tamper_sensor_type(ref type);
        }

        public virtual short TS_event_matrix_set_system_tamper_sensor_type(short type)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_system_tamper_sensor_type", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_system_tamper_sensor_type(type);
        }

        /// <summary>
        /// Follows the same get/set pattern as the tamper flags, for the power-failure setting.
        /// </summary>
        public virtual short TS_event_matrix_get_power_failure_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_power_failure_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_power_failure_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_power_failure_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_power_failure_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_power_failure_enabled(is_enabled);
        }

        public virtual short TS_event_matrix_get_power_failure_sensor_type(ref short type)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_power_failure_sensor_type", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_power_failure_sensor_type(ref type);
        }

        /// <summary>
        /// Passes type through unchanged, like the tamper sensor setter.
        /// </summary>
        public virtual short TS_event_matrix_set_power_failure_sensor_type(short type)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_power_failure_sensor_type", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_power_failure_sensor_type(type);
        }

        /// <summary>
        /// Only an enabled flag exists for overheat here. There is no matching sensor-type pair,
        /// unlike tamper and power failure.
        /// </summary>
        public virtual short TS_event_matrix_get_overheat_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_overheat_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_overheat_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_overheat_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_overheat_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_overheat_enabled(is_enabled);
        }

        /// <summary>
        /// Same pattern: the flag comes back through ref and the status through the return value.
        /// </summary>
        public virtual short TS_event_matrix_get_hard_disk_available_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_hard_disk_available_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_hard_disk_available_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_hard_disk_available_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_hard_disk_available_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_hard_disk_available_enabled(is_enabled);
        }

        /// <summary>
        /// Reads one enabled flag through ref with no extra id. The per-switch variants further
        /// down take a switch id.
        /// </summary>
        public virtual short TS_event_matrix_get_arm_disarm_associate_switch_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_arm_disarm_associate_switch_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_arm_disarm_associate_switch_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_arm_disarm_associate_switch_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_arm_disarm_associate_switch_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_arm_disarm_associate_switch_enabled(is_enabled);
        }

        public virtual short TS_event_matrix_get_security_switch_associate_switch_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_security_switch_associate_switch_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_security_switch_associate_switch_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_security_switch_associate_switch_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_security_switch_associate_switch_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_security_switch_associate_switch_enabled(is_enabled);
        }

        /// <summary>
        /// The enabled flag is separate from the percentage below, so enabling and choosing a level
        /// are two separate calls.
        /// </summary>
        public virtual short TS_event_matrix_get_disk_usage_warning_level_enabled(ref short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_disk_usage_warning_level_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_disk_usage_warning_level_enabled(ref is_enabled);
        }

        public virtual short TS_event_matrix_set_disk_usage_warning_level_enabled(short is_enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_disk_usage_warning_level_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_disk_usage_warning_level_enabled(is_enabled);
        }

        public virtual short TS_event_matrix_get_disk_usage_warning_level_percentage(ref short percentage)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_get_disk_usage_warning_level_percentage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_get_disk_usage_warning_level_percentage(ref percentage);
        }

        /// <summary>
        /// percentage is not range-checked here, so a value such as 150 reaches the control
        /// unchanged and only its status will show whether it was accepted.
        /// </summary>
        public virtual short TS_event_matrix_set_disk_usage_warning_level_percentage(short percentage)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_matrix_set_disk_usage_warning_level_percentage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_matrix_set_disk_usage_warning_level_percentage(percentage);
        }

        /// <summary>
        /// Event-action getters are keyed by the pair of event_id and source_id. The answer comes
        /// back through the ref short, and the return value is the status.
        /// </summary>
        public virtual short TS_event_action_get_recording_enabled(short event_id, short source_id, ref short enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_recording_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_recording_enabled(event_id, source_id, ref enabled);
        }

        /// <summary>
        /// Adds cam_id as a third key, so one event and source pair can report a separate flag for
        /// each camera.
        /// </summary>
        public virtual short TS_event_action_get_recording_associated_cam_enabled(short event_id, short source_id, short cam_id, ref short enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_recording_associated_cam_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_recording_associated_cam_enabled(event_id, source_id, cam_id, ref enabled);
        }

        public virtual short TS_event_action_get_recording_mode(short event_id, short source_id, ref short mode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_recording_mode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_recording_mode(event_id, source_id, ref mode);
        }

        /// <summary>
        /// The delay comes back as a short, so any value the control reports must fit in the short
        /// range.
        /// </summary>
        public virtual short TS_event_action_get_recording_action_delay(short event_id, short source_id, ref short duration)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_recording_action_delay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_recording_action_delay(event_id, source_id, ref duration);
        }

        public virtual short TS_event_action_get_switch_enabled(short event_id, short source_id, ref short enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_switch_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_switch_enabled(event_id, source_id, ref enabled);
        }

        /// <summary>
        /// Adds switch_id as a third key alongside the event and source pair, like the per-camera
        /// recording getter.
        /// </summary>
        public virtual short TS_event_action_get_switch_associate_switch_enabled(short event_id, short source_id, short switch_id, ref short enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_switch_associate_switch_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_switch_associate_switch_enabled(event_id, source_id, switch_id, ref enabled);
        }

        /// <summary>
        /// Uses the same event and source key and the same ref-plus-status form as the other
        /// event-action getters.
        /// </summary>
        public virtual short TS_event_action_get_dial_back_enabled(short event_id, short source_id, ref short enabled)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TS_event_action_get_dial_back_enabled", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.TS_event_action_get_dial_back_enabled(event_id, source_id, ref enabled);
        }
    }
}
