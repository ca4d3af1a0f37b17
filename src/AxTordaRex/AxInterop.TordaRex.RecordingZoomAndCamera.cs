/*
 * Forwards each call from managed code to the ActiveX object held in ocx, covering recording,
 * arming, digital zoom, overlay icons, serial-port data, dial-back standby, event suspension, PTZ
 * auxiliaries and camera image settings. Every method follows one pattern. It checks that ocx is
 * non-null, throws InvalidActiveXStateException naming itself if it is null, and otherwise makes
 * the same-named call with the same arguments in the same order. It returns the result unchanged.
 * No state is kept or shared here apart from ocx, and no order between calls is enforced. Return
 * codes, ref outputs and object results are never inspected, so callers must interpret them.
 */
namespace AxTordaRex
{
    public partial class AxGarraRex_VMS_PRO : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// The short result comes straight from ocx, so any meaning of that status belongs to the
        /// control. frame_rate is not clamped or validated here. The method is virtual, so a
        /// subclass can override it, and an override that skips the base call also skips the null
        /// guard below.
        /// </summary>
        public virtual short TS_set_frame_rate(short frame_rate)
        {
            // The null test runs before ocx is touched. A call made while ocx is null therefore
            // fails with a descriptive AxHost exception instead of a NullReferenceException at the
            // forwarding line.
            if ((this.ocx == null))
            {
                // The string literal is the method's own name and appears in the exception
                // message, so renaming the method without editing this string makes errors report
                // the old name. MethodInvoke tells AxHost the failed access was a method call
                // rather than a property get or set.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_frame_rate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No try/catch surrounds the call, so an exception raised by the control propagates to
            // the caller. A failure the control reports as a returned short, such as a negative
            // value, reaches the caller as an ordinary return with no exception.
            return this.ocx.TS_set_frame_rate(frame_rate);
        }

        /// <summary>
        /// visible is a short, not a bool, and is passed as is. A value such as 2 reaches the
        /// control unmodified rather than being normalized to 1.
        /// </summary>
        public virtual short TS_set_visible(short visible)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_visible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_visible(visible);
        }

        /// <summary>
        /// Returns an object together with eight ref outputs. The caller must cast the object and
        /// read the ref variables after the call. Because C# ref requires definite assignment, each
        /// variable, including out_rtn_code, must be initialized before the call. If ocx is null
        /// the exception fires before forwarding, so every ref argument keeps the value the caller
        /// passed in.
        /// </summary>
        public virtual object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, ref string cam_date_time, ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_playback_thumbnail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Arguments are matched by position, so the order must track the control's signature
            // exactly. cam_image_type, cam_resolution and type are all ref ushort, so swapping any
            // two would still compile and silently exchange their values.
            return this.ocx.TS_get_playback_thumbnail(cam_num, ref out_rtn_code, ref cam_date_time, ref cam_name, ref cam_image_size, ref cam_image_type, ref cam_resolution, ref type, ref face_id);
        }

        /// <summary>
        /// Void, so nothing comes back from the control. The caller cannot learn from this call
        /// whether the setting took effect, and only an exception signals failure.
        /// </summary>
        public virtual void TS_set_is_show_face_info(short is_show)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_face_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_face_info(is_show);
        }

        /// <summary>
        /// Same shape as TS_set_is_show_face_info: a short flag forwarded by value with no result.
        /// The wrapper keeps no copy of the last value sent, so the current setting cannot be read
        /// back through this class.
        /// </summary>
        public virtual void TS_set_is_show_object_info(short is_show)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_object_info(is_show);
        }

        public virtual void TS_set_is_show_object_debug_info(short is_show)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_debug_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_object_debug_info(is_show);
        }

        /// <summary>
        /// objectMask is an int forwarded unchanged with no bit checks. Any combination, including
        /// 0 or a negative value with the sign bit set, reaches the control as given.
        /// </summary>
        public virtual void TS_set_is_show_object_subtype_info(int objectMask)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_subtype_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_object_subtype_info(objectMask);
        }

        /// <summary>
        /// Takes no arguments. The short returned is the control's own status, unmodified, and this
        /// class does not track whether recording was running before the call.
        /// </summary>
        public virtual short TS_stop_recording()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_stop_recording();
        }

        /// <summary>
        /// Produces two shorts: the return value and whatever the control writes into status. This
        /// method does not relate one to the other. If the exception is thrown, status keeps the
        /// caller's original value.
        /// </summary>
        public virtual short TS_get_hdd_status(ref short status)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_hdd_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_hdd_status(ref status);
        }

        /// <summary>
        /// The control is asked with no arguments and its short result is returned. Nothing here
        /// links this call to TS_get_hdd_status or to any later read, so pairing requests with
        /// results is left to the caller and the control.
        /// </summary>
        public virtual short TS_request_recording_info()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_recording_info();
        }

        /// <summary>
        /// Start and stop of scheduled recording are separate forwards with no shared flag here.
        /// Calling stop without a prior start, or start twice, simply passes each call on.
        /// </summary>
        public virtual short TS_start_scheduled_recording()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_start_scheduled_recording();
        }

        public virtual short TS_stop_scheduled_recording()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_stop_scheduled_recording();
        }

        /// <summary>
        /// Returns the control's short directly with no ref output. The single value is whatever
        /// the control reports, and no separate status channel exists for this call.
        /// </summary>
        public virtual short TS_request_is_100fps_recording()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_is_100fps_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_is_100fps_recording();
        }

        /// <summary>
        /// arm_mode is written by the control through the ref parameter, while the return value is
        /// a separate short. Both arrive only if ocx is non-null.
        /// </summary>
        public virtual short TS_get_arm_mode(ref short arm_mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_arm_mode(ref arm_mode);
        }

        /// <summary>
        /// Reads state by ref. Its counterpart TS_set_arm_schedule_state takes state by value.
        /// </summary>
        public virtual short TS_get_arm_schedule_state(ref short state)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_arm_schedule_state(ref state);
        }

        /// <summary>
        /// state is passed by value here, unlike the ref in TS_get_arm_schedule_state. This class
        /// adds no check that a value read from the getter is valid to send back through this
        /// setter.
        /// </summary>
        public virtual short TS_set_arm_schedule_state(short state)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_arm_schedule_state(state);
        }

        /// <summary>
        /// state is forwarded as a short with no range check, and the control's short result is
        /// returned unchanged.
        /// </summary>
        public virtual short TS_set_software_arm_state(short state)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_software_arm_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_software_arm_state(state);
        }



        /// <summary>
        /// Two ref shorts are filled in one call, plus the returned short. Both outputs share a
        /// type, so reversing is_locked and is_enabled at a call site would compile and silently
        /// mix them up.
        /// </summary>
        public virtual short TS_get_security_switch_status(ref short is_locked, ref short is_enabled)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_security_switch_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_security_switch_status(ref is_locked, ref is_enabled);
        }


        /// <summary>
        /// Seven arguments are forwarded by position: four doubles, then three shorts. The ratio
        /// doubles are not range-checked, so NaN, infinities or negative values pass straight to
        /// the control. is_animated and show_border are shorts rather than bools.
        /// </summary>
        public virtual short TS_set_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_digital_zoom(source_x_ratio, source_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, show_border);
        }

        /// <summary>
        /// Takes no arguments and returns one short. Unlike TS_get_mx_digital_zoom, it has no ref
        /// outputs, so any detail beyond that single value is not available through this call.
        /// </summary>
        public virtual short TS_get_digital_zoom()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_digital_zoom();
        }

        /// <summary>
        /// zoom_ratio is a ref byte, so the control can place only 0 to 255 in it, while the two
        /// centre values are ref shorts. All three keep the caller's values if the exception is
        /// thrown.
        /// </summary>
        public virtual short TS_get_mx_digital_zoom(ref short center_x_percent, ref short center_y_percent, ref byte zoom_ratio)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_mx_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_mx_digital_zoom(ref center_x_percent, ref center_y_percent, ref zoom_ratio);
        }

        /// <summary>
        /// Void, but four doubles come back through ref. The pixel inputs are shorts, so a caller
        /// holding int coordinates must cast. In an unchecked context (short)40000 becomes -25536
        /// (40000 - 65536), which would be forwarded as a negative pixel.
        /// </summary>
        public virtual void TS_convert_cam_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_cam_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_convert_cam_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
        }

        /// <summary>
        /// fname is forwarded as given, with no check here for null, empty text or whether a file
        /// exists.
        /// </summary>
        public virtual short TS_set_overlay_icon_list(short icon_list_id, string fname)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_overlay_icon_list", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_overlay_icon_list(icon_list_id, fname);
        }

        /// <summary>
        /// is_flash is a C# bool, while other on/off-style parameters in this file, such as
        /// is_animated and isStart, are shorts. Callers must use the type each method declares. x
        /// and y are shorts with no bounds check.
        /// </summary>
        public virtual short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_enable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_enable_overlay_icon(cam_id, icon_id, icon_list_id, x, y, is_flash);
        }

        /// <summary>
        /// Addressed by cam_id and icon_id, the same keys TS_enable_overlay_icon takes. This class
        /// keeps no record of which icons are enabled, so disabling one never enabled is simply
        /// forwarded.
        /// </summary>
        public virtual short TS_disable_overlay_icon(short cam_id, short icon_id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_disable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_disable_overlay_icon(cam_id, icon_id);
        }
        /// <summary>
        /// type is the only input, and the control's short is returned as the result, so a setting
        /// value and a status code share one channel.
        /// </summary>
        public virtual short TS_get_com_port_setting(short type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_com_port_setting(type);
        }

        /// <summary>
        /// bitWiseEnable is forwarded unchanged as a short, so at most 16 bits can be carried. No
        /// bit manipulation or validation happens here.
        /// </summary>
        public virtual short TS_set_com_port_setting(short type, short bitWiseEnable)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_com_port_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_com_port_setting(type, bitWiseEnable);
        }

        /// <summary>
        /// The three date-time and keyword strings are passed as text with no parsing, so format
        /// errors surface only in the control. cam_mask is a 64-bit ulong and searchFilterMask a
        /// 16-bit ushort. target_path is not checked.
        /// </summary>
        public virtual short TS_get_com_port_data(short type, string start_date_time, string end_date_time, string search_keyword, ulong cam_mask, ushort searchFilterMask, string target_path)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_data", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_com_port_data(type, start_date_time, end_date_time, search_keyword, cam_mask, searchFilterMask, target_path);
        }

        /// <summary>
        /// port and type are forwarded as shorts. No flag records that standby was started, so a
        /// later TS_stop_dialback_standby is forwarded whether or not this call succeeded.
        /// </summary>
        public virtual short TS_start_dialback_standby(short port, short type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_dialback_standby", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_start_dialback_standby(port, type);
        }

        public virtual short TS_stop_dialback_standby()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_dialback_standby", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_stop_dialback_standby();
        }

        /// <summary>
        /// quality travels by value here. TS_get_quality reads it through a ref, with the status as
        /// a separate return.
        /// </summary>
        public virtual short TS_set_quality(short quality)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_quality(quality);
        }

        public virtual short TS_get_quality(ref short quality)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_quality(ref quality);
        }

        /// <summary>
        /// datetime_str is a ref string, so C# requires an assigned variable, though null is an
        /// allowed value. The text the control writes back is not parsed or validated here.
        /// </summary>
        public virtual short TS_get_current_frame_datetime(ref string datetime_str)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_frame_datetime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_current_frame_datetime(ref datetime_str);
        }

        /// <summary>
        /// Both strings are forwarded unchanged in the order site_id, user_id. They share a type,
        /// so swapping them at a call site compiles without warning.
        /// </summary>
        public virtual short TS_set_dial_video_server_info(string site_id, string user_id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_dial_video_server_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_dial_video_server_info(site_id, user_id);
        }

        /// <summary>
        /// Mirrors TS_set_digital_zoom's first four doubles but ends with a byte zoom_ratio. A
        /// caller converting from int must cast, and in an unchecked context (byte)300 becomes 44
        /// (300 - 256).
        /// </summary>
        public virtual short TS_set_mx_digital_zoom(double source_x_ratio, double source_y_ratio, double dest_x_ratio, double dest_y_ratio, byte zoom_ratio)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mx_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_mx_digital_zoom(source_x_ratio, source_y_ratio, dest_x_ratio, dest_y_ratio, zoom_ratio);
        }

        /// <summary>
        /// The deltas are signed shorts, so negative offsets can be expressed. No limit on their
        /// size is applied before forwarding.
        /// </summary>
        public virtual short TS_set_mx_digital_zoom_offset(short delta_x_percent, short delta_y_percent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_mx_digital_zoom_offset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_mx_digital_zoom_offset(delta_x_percent, delta_y_percent);
        }

        /// <summary>
        /// Takes no arguments and returns the control's short unchanged. Nothing here stores or
        /// exposes the ratios themselves.
        /// </summary>
        public virtual short TS_request_available_mx_digital_zoom_ratio()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_available_mx_digital_zoom_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_available_mx_digital_zoom_ratio();
        }

        /// <summary>
        /// Void with two ref short outputs. If ocx is null, border_w and border_h keep the caller's
        /// values because the throw happens first.
        /// </summary>
        public virtual void TS_get_digital_zoom_border_size(ref short border_w, ref short border_h)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_zoom_border_size", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_get_digital_zoom_border_size(ref border_w, ref border_h);
        }

        /// <summary>
        /// Like TS_convert_cam_pixel_into_ratio, but it returns a short status and gives the video
        /// coordinates as short percentages instead of doubles. Code switching between the two
        /// methods must change the variable types it passes.
        /// </summary>
        public virtual short TS_convert_mx_pixel_into_ratio(short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref short video_x_percent, ref short video_y_percent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_mx_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_convert_mx_pixel_into_ratio(screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_percent, ref video_y_percent);
        }

        /// <summary>
        /// w and h are ref shorts filled by the control, alongside the returned short. Reversed
        /// arguments would compile because both are short.
        /// </summary>
        public virtual short TS_get_streaming_resolution(ref short w, ref short h)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_streaming_resolution(ref w, ref h);
        }

        /// <summary>
        /// aux_data is an object and aux_data_size a separate int. Nothing here checks that the
        /// size matches the object's real length, so keeping the two consistent is the caller's
        /// job.
        /// </summary>
        public virtual short TS_send_aux_data_out(object aux_data, int aux_data_size)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_aux_data_out", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_send_aux_data_out(aux_data, aux_data_size);
        }

        /// <summary>
        /// delay_time is an int forwarded unchanged, including zero or negative values.
        /// </summary>
        public virtual short TS_send_aux_data_delay(int delay_time)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_aux_data_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_send_aux_data_delay(delay_time);
        }

        /// <summary>
        /// ptzIDList comes back as a single string through ref. Any list structure inside it is not
        /// split or parsed here.
        /// </summary>
        public virtual short TS_get_ptz_id(ref string ptzIDList)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_ptz_id(ref ptzIDList);
        }

        /// <summary>
        /// Returns one short with no inputs. It is the read-side counterpart of
        /// TS_set_event_suspension but does not return the arrays that method sends.
        /// </summary>
        public virtual short TS_get_event_suspension()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_event_suspension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_event_suspension();
        }

        /// <summary>
        /// The three "Array" parameters are plain strings, and numOfEvent is a separate short. No
        /// check confirms that numOfEvent agrees with the strings' contents. All five arguments are
        /// forwarded by position.
        /// </summary>
        public virtual short TS_set_event_suspension(short mode, short numOfEvent, string eventIDArray, string souceIDArray, string suspensionTimeArray)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_event_suspension", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_event_suspension(mode, numOfEvent, eventIDArray, souceIDArray, suspensionTimeArray);
        }

        /// <summary>
        /// isStart is a short, not a bool, and is forwarded as given alongside cam_id and aux_id.
        /// </summary>
        public virtual short TS_ptz_aux_cmd_send(short cam_id, short aux_id, short isStart)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_ptz_aux_cmd_send", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_ptz_aux_cmd_send(cam_id, aux_id, isStart);
        }

        /// <summary>
        /// aux_name is written through ref. Like TS_ptz_aux_cmd_send, it is addressed by cam_id and
        /// aux_id, with no cache of names kept here.
        /// </summary>
        public virtual short TS_get_ptz_aux_name(short cam_id, short aux_id, ref string aux_name)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_aux_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_ptz_aux_name(cam_id, aux_id, ref aux_name);
        }

        /// <summary>
        /// Has the same no-argument shape as TS_request_recording_info and is not linked in this
        /// class to TS_get_hdd_status.
        /// </summary>
        public virtual short TS_request_hdd_status()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_hdd_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_hdd_status();
        }

        /// <summary>
        /// A single short flag is forwarded by value, and the control's short result is returned
        /// unchanged.
        /// </summary>
        public virtual short TS_set_display_site_name_only(short display_site_name_only)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_display_site_name_only", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_display_site_name_only(display_site_name_only);
        }

        /// <summary>
        /// Three short modes are forwarded by position. Because all three share a type, a reordered
        /// call compiles and sends each value to the wrong mode.
        /// </summary>
        public virtual short TS_set_live_resolution_mode(short lanMode, short bbMode, short nbMode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_live_resolution_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_live_resolution_mode(lanMode, bbMode, nbMode);
        }

        /// <summary>
        /// sw_name receives the control's text through ref, indexed by sw_id. No bounds check on
        /// sw_id is made here.
        /// </summary>
        public virtual short TS_get_switch_name(short sw_id, ref string sw_name)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_switch_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_switch_name(sw_id, ref sw_name);
        }

        /// <summary>
        /// Same shape as TS_get_switch_name: a short id in, a ref string out and a short status
        /// returned.
        /// </summary>
        public virtual short TS_get_alarm_name(short id, ref string name)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_alarm_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_alarm_name(id, ref name);
        }

        /// <summary>
        /// This getter and those for sense-up and auto-iris return their value as the short result,
        /// with no ref output. Unlike TS_get_quality, a setting and a status cannot be told apart
        /// by this class.
        /// </summary>
        public virtual short TS_get_video_day_night_mode()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_day_night_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_video_day_night_mode();
        }

        /// <summary>
        /// value is forwarded without a range check, and the returned short is the control's,
        /// unchanged.
        /// </summary>
        public virtual short TS_set_video_day_night_mode(short value)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_day_night_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_video_day_night_mode(value);
        }

        /// <summary>
        /// The int is forwarded unchanged, with no unit conversion or scaling applied here.
        /// </summary>
        public virtual short TS_set_my_temp_throughput_control(int throughputValueIn100bps)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_my_temp_throughput_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_my_temp_throughput_control(throughputValueIn100bps);
        }

        /// <summary>
        /// Returns the control's short directly, in the same no-argument form as
        /// TS_get_video_day_night_mode.
        /// </summary>
        public virtual short TS_get_video_sense_up_feature()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sense_up_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_video_sense_up_feature();
        }

        /// <summary>
        /// Setter paired with TS_get_video_sense_up_feature. No value is cached here, so reading
        /// back goes through the control again.
        /// </summary>
        public virtual short TS_set_video_sense_up_feature(short value)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sense_up_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_video_sense_up_feature(value);
        }

        /// <summary>
        /// Returns one short with no inputs, the same pattern as the other video getters above.
        /// </summary>
        public virtual short TS_get_video_auto_iris_sensitivity()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_auto_iris_sensitivity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_video_auto_iris_sensitivity();
        }

        /// <summary>
        /// value is passed as a short by value, and the control's reply is returned as is.
        /// </summary>
        public virtual short TS_set_video_auto_iris_sensitivity(short value)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_auto_iris_sensitivity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_video_auto_iris_sensitivity(value);
        }

        /// <summary>
        /// Returns an object plus five ref outputs. The caller must cast the object and read out_w,
        /// out_h, out_img_size and out_date_time only after the call. out_img_size is an int, while
        /// the thumbnail method's size is a uint.
        /// </summary>
        public virtual object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_cam_image", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_current_cam_image(cam_index, ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }
        /// <summary>
        /// Void with no arguments, so the only possible feedback from this call is an exception.
        /// </summary>
        public virtual void TS_req_external_camera_properties()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_req_external_camera_properties", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_req_external_camera_properties();
        }

        /// <summary>
        /// This method and the nine below share one signature: a ushort cam_id input and six ref
        /// ushort outputs. Each value is limited to 0 to 65535. Nothing is returned, so support and
        /// the other outputs carry everything the control reports.
        /// </summary>
        public virtual void TS_get_video_brightness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_brightness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // range_max comes before range_min in the argument order. Positional callers that
            // assume min first would silently swap the two bounds, since both are ref ushort.
            this.ocx.TS_get_video_brightness_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_contrast_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_contrast_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same order as the brightness call: support, cur_value, range_max, range_min,
            // def_value, step.
            this.ocx.TS_get_video_contrast_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_saturation_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_saturation_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // If ocx is null, all six ref variables keep the caller's values, because the throw
            // precedes this forward.
            this.ocx.TS_get_video_saturation_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_sharpness_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sharpness_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The outputs are not checked here, so nothing guarantees cur_value lies between
            // range_min and range_max.
            this.ocx.TS_get_video_sharpness_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_video_exposure_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_exposure_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwarded with the same seven-argument order as the other image-setting getters.
            this.ocx.TS_get_video_exposure_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_iris_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_iris_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // cam_id is forwarded unchanged with no range check, so an unknown camera index is
            // handled only by the control.
            this.ocx.TS_get_iris_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_agc_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_agc_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Void like its siblings, so failures arrive either as exceptions or through the
            // values the control writes into the refs.
            this.ocx.TS_get_agc_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_mirror_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_mirror_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // step is written by the control, and this class does no arithmetic with it or with
            // the range values.
            this.ocx.TS_get_mirror_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_white_balance_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_white_balance_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape and argument order as the other getters in this group.
            this.ocx.TS_get_white_balance_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

        public virtual void TS_get_flickerless_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_flickerless_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The last of the ten getters sharing this signature. Adding another one means copying
            // both the parameter order, max before min, and the name literal in the exception.
            this.ocx.TS_get_flickerless_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }

    }
}
