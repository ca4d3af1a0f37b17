/*
 * Forwards a set of calls from .NET callers to the hosted ActiveX control through the ocx field,
 * one public virtual method per control member. Each method in this part of the class first checks
 * that ocx is not null, and otherwise throws InvalidActiveXStateException with the member's name
 * and MethodInvoke as the kind, so no call reaches the control before the interface is present.
 * Arguments pass through without checks or conversion. Ref parameters let the control write
 * results back into the caller's variables, and the short status comes back unchanged (AboutBox
 * returns nothing). The methods share only the ocx reference and keep no state of their own; being
 * virtual, any of them can be overridden by a subclass.
 */
namespace AxWelveFen
{
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Called from TS_start_footage_extraction
        /// </summary>
        /// <param name="backup_mode">System.Int16</param>
        /// <param name="begin_date_time">System.String</param>
        /// <param name="end_date_time">System.String</param>
        /// <param name="size">System.UInt32</param>
        /// <param name="cam_list">System.String</param>
        /// <param name="target_full_path">System.String</param>
        /// <param name="frame_in_second">System.Int32</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_start_footage_extraction(short backup_mode, string begin_date_time, string end_date_time, uint size, string cam_list, string target_full_path, int frame_in_second)
        {
            // Without this test the forwarding line would raise NullReferenceException when ocx is
            // unset; the explicit throw instead reports which member was called and how it was
            // invoked.
            if (this.ocx == null)
            {
                // The member name is a literal string, so renaming this method means changing this
                // text too, or the exception message will name the old member.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_footage_extraction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All seven arguments go to the control in the order received, with no checks.
            // begin_date_time and end_date_time are not parsed or compared, so an end before the
            // begin reaches the control as given, and a null cam_list or target_full_path is not
            // rejected here. size is unsigned (0 to 4294967295) while frame_in_second is signed,
            // so a negative frame rate is passed on unchanged.
            return this.ocx.TS_start_footage_extraction(backup_mode, begin_date_time, end_date_time, size, cam_list, target_full_path, frame_in_second);
        }

        /// <summary>
        /// Called from TS_start_recording
        /// </summary>
        /// <param name="cam_list">System.String</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_start_recording(string cam_list)
        {
            // When ocx is null this ends in an exception rather than a status code, so callers
            // that only inspect the short result still need to handle
            // InvalidActiveXStateException.
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // cam_list is handed over as a single string; nothing here splits or validates the
            // camera list, so its format is whatever the control accepts, and an empty string is
            // forwarded like any other.
            return this.ocx.TS_start_recording(cam_list);
        }

        /// <summary>
        /// Called from TS_stop_recording
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_stop_recording()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short from the control is returned untouched; this class neither checks it nor
            // throws on any value, so deciding success or failure is left to the caller.
            return this.ocx.TS_stop_recording();
        }

        /// <summary>
        /// Called from TS_request_recording_info
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_request_recording_info()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only the status comes back from this call; it has no ref parameters, so any data the
            // request produces does not arrive through this method's signature.
            return this.ocx.TS_request_recording_info();
        }

        /// <summary>
        /// Called from TS_start_scheduled_recording
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_start_scheduled_recording()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Parameterless like the TS_stop_scheduled_recording wrapper below; the two share no
            // state in this class, so nothing here stops a start from being sent twice in a row.
            return this.ocx.TS_start_scheduled_recording();
        }

        /// <summary>
        /// Called from TS_stop_scheduled_recording
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_stop_scheduled_recording()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_scheduled_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Any exception raised by the control itself is not caught here and propagates to the
            // caller, as well as the InvalidActiveXStateException from the guard.
            return this.ocx.TS_stop_scheduled_recording();
        }

        /// <summary>
        /// Called from TS_set_arm_disarm_sensor_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_arm_disarm_sensor_type(short type)
        {
            // The guard runs before type is used; when ocx is null the argument never reaches the
            // control and the exception names this member.
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_arm_disarm_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // type goes to TS_set_arm_disarm_sensor_type on the control, a different member from
            // the one TS_event_matrix_set_arm_disarm_sensor_type further down forwards to; this
            // class does not link the two.
            return this.ocx.TS_set_arm_disarm_sensor_type(type);
        }

        /// <summary>
        /// Called from TS_set_security_switch_sensor_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_security_switch_sensor_type(short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_security_switch_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape as the arm/disarm sensor setter above but forwards to a distinct control
            // member; a short outside whatever range the control expects is not clamped here.
            return this.ocx.TS_set_security_switch_sensor_type(type);
        }

        /// <summary>
        /// Called from TS_set_recording_quality
        /// </summary>
        /// <param name="quality">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_recording_quality(short quality)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_recording_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // quality is forwarded as a 16-bit value; a caller holding an int must cast it, and in
            // an unchecked context a value such as 40000 wraps to -25536 before it arrives.
            return this.ocx.TS_set_recording_quality(quality);
        }

        /// <summary>
        /// Called from TS_set_recording_resolution
        /// </summary>
        /// <param name="resolution">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_recording_resolution(short resolution)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_recording_resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The getter TS_get_recording_resolution forwards to a separate control member, and
            // this class keeps no cached copy of the value set here, so every read goes to the
            // control.
            return this.ocx.TS_set_recording_resolution(resolution);
        }

        /// <summary>
        /// Called from TS_set_recording_disc_mode
        /// </summary>
        /// <param name="mode">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_recording_disc_mode(short mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_recording_disc_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // mode is passed through unvalidated; the matching reader, TS_get_recording_disc_mode,
            // takes the same short type by ref.
            return this.ocx.TS_set_recording_disc_mode(mode);
        }

        /// <summary>
        /// Called from TS_set_audio_recording
        /// </summary>
        /// <param name="channel">System.Int16</param>
        /// <param name="quality">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_audio_recording(short channel, short quality)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_audio_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // channel and quality keep their declared order; swapping them at a call site compiles
            // without warning because both are short, so argument order is the caller's
            // responsibility.
            return this.ocx.TS_set_audio_recording(channel, quality);
        }

        /// <summary>
        /// Called from TS_set_recording_time_lapse_mode
        /// </summary>
        /// <param name="mode">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_recording_time_lapse_mode(short mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_recording_time_lapse_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The time-lapse mode set here and the one returned by
            // TS_get_recording_time_lapse_mode both pass through without translation, so the
            // numeric codes are the control's own.
            return this.ocx.TS_set_recording_time_lapse_mode(mode);
        }

        /// <summary>
        /// Called from TS_get_recording_disc_mode
        /// </summary>
        /// <param name="mode">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_recording_disc_mode(ref short mode)
        {
            // If ocx is null the exception leaves mode exactly as the caller passed it, since the
            // throw happens before the control can write anything back.
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_recording_disc_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // mode is passed by ref, so the control receives the caller's current value and
            // whatever it writes back lands in the caller's variable; the returned short is a
            // separate result of the same call.
            return this.ocx.TS_get_recording_disc_mode(ref mode);
        }

        /// <summary>
        /// Called from TS_get_recording_time_lapse_mode
        /// </summary>
        /// <param name="mode">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_recording_time_lapse_mode(ref short mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_recording_time_lapse_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Reads through a ref short like the disc-mode getter above; the caller must supply a
            // writable variable, since C# does not allow a literal or an ordinary property to be
            // passed by ref.
            return this.ocx.TS_get_recording_time_lapse_mode(ref mode);
        }

        /// <summary>
        /// Called from TS_get_recording_quality
        /// </summary>
        /// <param name="quality">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_recording_quality(ref short quality)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_recording_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both this getter and TS_set_recording_quality use short, so a value read here fits
            // the setter's parameter without a cast.
            return this.ocx.TS_get_recording_quality(ref quality);
        }

        /// <summary>
        /// Called from TS_get_recording_resolution
        /// </summary>
        /// <param name="resolution">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_recording_resolution(ref short resolution)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_recording_resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Worked trace: with resolution holding 0 before the call, afterwards the variable
            // holds whatever the control stored and the method returns the control's status, both
            // from one call.
            return this.ocx.TS_get_recording_resolution(ref resolution);
        }

        /// <summary>
        /// Called from TS_get_audio_recording_settings
        /// </summary>
        /// <param name="channel">System.Int16</param>
        /// <param name="quality">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_audio_recording_settings(ref short channel, ref short quality)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_audio_recording_settings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // One call fills two caller variables, in the same order, channel then quality, that
            // TS_set_audio_recording takes them.
            return this.ocx.TS_get_audio_recording_settings(ref channel, ref quality);
        }

        /// <summary>
        /// Called from TS_get_is_support_feature
        /// </summary>
        /// <param name="id">System.Int32</param>
        /// <param name="is_supported">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_is_support_feature(int id, ref short is_supported)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_support_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // id is a 32-bit int while the answer is a ref short; the wrapper does no lookup of
            // feature ids, so an id the control does not know is forwarded as given.
            return this.ocx.TS_get_is_support_feature(id, ref is_supported);
        }

        /// <summary>
        /// Called from TS_request_is_100fps_recording
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_request_is_100fps_recording()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_is_100fps_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes nothing and returns only the status; no ref parameter carries an answer back
            // through this wrapper.
            return this.ocx.TS_request_is_100fps_recording();
        }

        /// <summary>
        /// Called from TS_get_hdd_status
        /// </summary>
        /// <param name="status">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_hdd_status(ref short status)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_hdd_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // status arrives through the ref short while the return value is a separate short;
            // this wrapper does not combine or compare the two.
            return this.ocx.TS_get_hdd_status(ref status);
        }

        /// <summary>
        /// Called from TS_stop_footage_extraction
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_stop_footage_extraction()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_footage_extraction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Pairs by name with TS_start_footage_extraction, but this class keeps no flag of
            // whether an extraction is running, so a stop without a start is not blocked here.
            return this.ocx.TS_stop_footage_extraction();
        }

        /// <summary>
        /// Called from TS_request_hdd_info
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_request_hdd_info()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_hdd_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like TS_request_recording_info, only a status returns; there is no parameter through
            // which disk details could come back.
            return this.ocx.TS_request_hdd_info();
        }

        /// <summary>
        /// Called from TS_mute_audio
        /// </summary>
        /// <param name="is_mute">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_mute_audio(short is_mute)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_mute_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // is_mute is a short rather than a bool, so any value in -32768..32767 is forwarded;
            // this wrapper does not reduce it to 0 or 1.
            return this.ocx.TS_mute_audio(is_mute);
        }

        /// <summary>
        /// Called from TS_get_pa_level
        /// </summary>
        /// <param name="level">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_pa_level(ref short level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_pa_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // level is written back by the control through ref; this method does not scale or
            // bound it.
            return this.ocx.TS_get_pa_level(ref level);
        }

        /// <summary>
        /// Called from TS_get_audio_level
        /// </summary>
        /// <param name="level">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_audio_level(ref short level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_audio_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same pattern as TS_get_pa_level but forwards to its own control member; the two
            // levels are read independently, one call each.
            return this.ocx.TS_get_audio_level(ref level);
        }

        /// <summary>
        /// Called from TS_get_streaming_resolution
        /// </summary>
        /// <param name="w">System.Int16</param>
        /// <param name="h">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_streaming_resolution(ref short w, ref short h)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // w and h are both short, so widths or heights above 32767 cannot be represented in
            // these parameters; both go by ref and the status is returned.
            return this.ocx.TS_get_streaming_resolution(ref w, ref h);
        }

        /// <summary>
        /// Called from TS_get_frame_rate
        /// </summary>
        /// <param name="id">System.Int16</param>
        /// <param name="fps">System.Single</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_frame_rate(short id, ref float fps)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_frame_rate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // fps is a ref float (System.Single), the only floating-point output in this part of
            // the class, so fractional rates such as 12.5 fit and nothing is rounded here; id is a
            // short.
            return this.ocx.TS_get_frame_rate(id, ref fps);
        }

        /// <summary>
        /// Called from TS_set_osd_text
        /// </summary>
        /// <param name="color">System.Int16</param>
        /// <param name="bg_color">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_osd_text(short color, short bg_color)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_osd_text", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // color and bg_color are both short and easy to swap at a call site; they are
            // forwarded in declared order with no mapping to System.Drawing colors.
            return this.ocx.TS_set_osd_text(color, bg_color);
        }

        /// <summary>
        /// Called from TS_set_working_path
        /// </summary>
        /// <param name="full_path">System.String</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_working_path(string full_path)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_working_path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // full_path is forwarded as a string with no existence check, normalization or null
            // test; a relative path reaches the control as written.
            return this.ocx.TS_set_working_path(full_path);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_sensor_type
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_sensor_type(short sensor_id, ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // sensor_id selects which entry is read and type receives the result; no range check
            // on sensor_id happens here, so a negative id is forwarded.
            return this.ocx.TS_event_matrix_get_alarm_sensor_type(sensor_id, ref type);
        }

        /// <summary>
        /// Called from TS_event_matrix_change_event_setting
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_change_event_setting()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_change_event_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This class enforces no order between this call,
            // TS_event_matrix_initialize_event_setting and the event-matrix setters; each goes
            // straight to the control when made.
            return this.ocx.TS_event_matrix_change_event_setting();
        }

        /// <summary>
        /// Called from TS_event_matrix_initialize_event_setting
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_initialize_event_setting()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_initialize_event_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No event-matrix values are cached in this class, so after this call later getters
            // report whatever the control now returns.
            return this.ocx.TS_event_matrix_initialize_event_setting();
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_sensor_type
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_sensor_type(short sensor_id, short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Counterpart of TS_event_matrix_get_alarm_sensor_type: here type goes by value,
            // whereas the getter takes it by ref.
            return this.ocx.TS_event_matrix_set_alarm_sensor_type(sensor_id, type);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_tamper_type
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_tamper_type(short sensor_id, ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_tamper_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Worked trace: with sensor_id 2 and type starting at 0, the control receives 2 and
            // the caller's variable, and after return type holds the control's value for that id.
            return this.ocx.TS_event_matrix_get_alarm_tamper_type(sensor_id, ref type);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_tamper_type
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_tamper_type(short sensor_id, short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_tamper_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments are short and go by value; a value that does not fit in 16 bits must
            // be cast by the caller first and wraps silently in unchecked code.
            return this.ocx.TS_event_matrix_set_alarm_tamper_type(sensor_id, type);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_zone_type
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_zone_type(short sensor_id, ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_zone_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The zone type is read per sensor_id; nothing is looked up or stored here, so each
            // repeated call crosses to the control.
            return this.ocx.TS_event_matrix_get_alarm_zone_type(sensor_id, ref type);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_zone_type
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_zone_type(short sensor_id, short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_zone_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // sensor_id first, type second, matching the getter's order; swapping them still
            // compiles because both are short.
            return this.ocx.TS_event_matrix_set_alarm_zone_type(sensor_id, type);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_entry_delay
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="duration">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_entry_delay(short sensor_id, ref short duration)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_entry_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // duration is read as a short, so this signature cannot carry values above 32767 in
            // whatever unit the control uses.
            return this.ocx.TS_event_matrix_get_alarm_entry_delay(sensor_id, ref duration);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_entry_delay
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="duration">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_entry_delay(short sensor_id, short duration)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_entry_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A negative duration is not rejected here; it goes to the control unchanged along
            // with sensor_id.
            return this.ocx.TS_event_matrix_set_alarm_entry_delay(sensor_id, duration);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_exit_delay
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="duration">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_exit_delay(short sensor_id, ref short duration)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_exit_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same ref pattern as the entry-delay getter, forwarding to a different control
            // member.
            return this.ocx.TS_event_matrix_get_alarm_exit_delay(sensor_id, ref duration);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_exit_delay
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="duration">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_exit_delay(short sensor_id, short duration)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_exit_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like the entry-delay setter, both shorts are forwarded as received and the control's
            // status is returned.
            return this.ocx.TS_event_matrix_set_alarm_exit_delay(sensor_id, duration);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_enabled
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_enabled(short sensor_id, short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // is_enabled is a short flag, not a bool; any value is forwarded, so a caller
            // converting from bool chooses the numbers.
            return this.ocx.TS_event_matrix_set_alarm_enabled(sensor_id, is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_enabled
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_enabled(short sensor_id, ref short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // is_enabled comes back as a short, not a bool; a caller testing it must compare the
            // number itself.
            return this.ocx.TS_event_matrix_get_alarm_enabled(sensor_id, ref is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_alarm_sensor_name
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="name">System.String</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_alarm_sensor_name(short sensor_id, ref string name)
        {
            // The guard also runs before the string getter touches name, so when ocx is null the
            // caller's string reference is left as it was passed.
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_alarm_sensor_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // name is a ref string, so the control can replace the caller's string reference; it
            // is not trimmed or checked here, and a null passed in is not rejected before the
            // call.
            return this.ocx.TS_event_matrix_get_alarm_sensor_name(sensor_id, ref name);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_alarm_sensor_name
        /// </summary>
        /// <param name="sensor_id">System.Int16</param>
        /// <param name="name">System.String</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_alarm_sensor_name(short sensor_id, string name)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_alarm_sensor_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // name goes by value here, unlike the ref in the getter; an empty or null string is
            // forwarded as given.
            return this.ocx.TS_event_matrix_set_alarm_sensor_name(sensor_id, name);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_motion_enabled
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_motion_enabled(short cam_id, ref short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Motion getters and setters key on cam_id rather than sensor_id; both ids are treated
            // only as shorts and passed through.
            return this.ocx.TS_event_matrix_get_motion_enabled(cam_id, ref is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_motion_enabled
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_motion_enabled(short cam_id, short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards cam_id and the short flag; nothing here checks the camera against
            // TS_get_install_state or any other call.
            return this.ocx.TS_event_matrix_set_motion_enabled(cam_id, is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_motion_sensitivity_level
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="level">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_motion_sensitivity_level(short cam_id, ref short level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_sensitivity_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // level comes back by ref with no scaling, so values are in the control's own units.
            return this.ocx.TS_event_matrix_get_motion_sensitivity_level(cam_id, ref level);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_motion_sensitivity_level
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="level">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_motion_sensitivity_level(short cam_id, short level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_sensitivity_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // level goes by value and is not clamped; a caller mapping a wider number to short
            // must stay within -32768..32767 or the cast wraps.
            return this.ocx.TS_event_matrix_set_motion_sensitivity_level(cam_id, level);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_motion_light_sensitivity_level
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="level">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_motion_light_sensitivity_level(short cam_id, ref short level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_light_sensitivity_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same ref short pattern as the motion-sensitivity getter, reaching a different
            // control member for the given cam_id.
            return this.ocx.TS_event_matrix_get_motion_light_sensitivity_level(cam_id, ref level);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_motion_light_sensitivity_level
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="level">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_motion_light_sensitivity_level(short cam_id, short level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_light_sensitivity_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Each call goes straight through for one cam_id, so setting several cameras takes one
            // call per camera.
            return this.ocx.TS_event_matrix_set_motion_light_sensitivity_level(cam_id, level);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_motion_area_sensitivity_level
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="area">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_motion_area_sensitivity_level(short cam_id, ref short area)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_area_sensitivity_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // area is a ref short filled by the control for cam_id; nothing is computed here.
            return this.ocx.TS_event_matrix_get_motion_area_sensitivity_level(cam_id, ref area);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_motion_area_sensitivity_level
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="area">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_motion_area_sensitivity_level(short cam_id, short area)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_area_sensitivity_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // area goes by value to the control with no bound applied.
            return this.ocx.TS_event_matrix_set_motion_area_sensitivity_level(cam_id, area);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_motion_region_cell_enabled
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="row">System.Int16</param>
        /// <param name="column">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_motion_region_cell_enabled(short cam_id, short row, short column, ref short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_region_cell_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // row and column pick one cell for cam_id; there is no bounds check, so row 0 or a
            // negative column is forwarded, and is_enabled receives the control's flag through
            // ref.
            return this.ocx.TS_event_matrix_get_motion_region_cell_enabled(cam_id, row, column, ref is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_motion_region_cell_enabled
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="row">System.Int16</param>
        /// <param name="column">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_motion_region_cell_enabled(short cam_id, short row, short column, short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_region_cell_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Four shorts in the order cam_id, row, column, is_enabled; since all share a type,
            // transposing row and column still compiles. Setting a whole region takes one call per
            // cell, for example 4 rows by 6 columns means 24 calls.
            return this.ocx.TS_event_matrix_set_motion_region_cell_enabled(cam_id, row, column, is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_video_loss_enabled
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_video_loss_enabled(short cam_id, ref short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_video_loss_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Per-camera flag read through a ref short for cam_id.
            return this.ocx.TS_event_matrix_get_video_loss_enabled(cam_id, ref is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_video_loss_enabled
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_video_loss_enabled(short cam_id, short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_video_loss_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Per-camera flag forwarded unchanged with cam_id, and the status is returned.
            return this.ocx.TS_event_matrix_set_video_loss_enabled(cam_id, is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_arm_disarm_enabled
        /// </summary>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_arm_disarm_enabled(ref short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_arm_disarm_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The event-matrix arm/disarm getters take no id; one ref short holds the single value
            // the control returns.
            return this.ocx.TS_event_matrix_get_arm_disarm_enabled(ref is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_arm_disarm_enabled
        /// </summary>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_arm_disarm_enabled(short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_arm_disarm_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A single flag with no id, forwarded without any bool conversion.
            return this.ocx.TS_event_matrix_set_arm_disarm_enabled(is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_arm_disarm_sensor_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_arm_disarm_sensor_type(ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_arm_disarm_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The read goes to the event-matrix member, distinct from
            // TS_set_arm_disarm_sensor_type near the top of this part; this class does not tie the
            // two values together.
            return this.ocx.TS_event_matrix_get_arm_disarm_sensor_type(ref type);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_arm_disarm_sensor_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_arm_disarm_sensor_type(short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_arm_disarm_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Event-matrix setter for the arm/disarm sensor type; type is forwarded by value.
            return this.ocx.TS_event_matrix_set_arm_disarm_sensor_type(type);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_arm_disarm_tamper_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_arm_disarm_tamper_type(ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_arm_disarm_tamper_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Tamper type read without an id through a ref short.
            return this.ocx.TS_event_matrix_get_arm_disarm_tamper_type(ref type);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_arm_disarm_tamper_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_arm_disarm_tamper_type(short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_arm_disarm_tamper_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Tamper type set without an id and forwarded as received.
            return this.ocx.TS_event_matrix_set_arm_disarm_tamper_type(type);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_security_switch_enabled
        /// </summary>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_security_switch_enabled(ref short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_security_switch_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like the arm/disarm getters, this takes no id and returns the flag through a ref
            // short.
            return this.ocx.TS_event_matrix_get_security_switch_enabled(ref is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_security_switch_enabled
        /// </summary>
        /// <param name="is_enabled">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_security_switch_enabled(short is_enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_security_switch_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The flag is forwarded without bool conversion.
            return this.ocx.TS_event_matrix_set_security_switch_enabled(is_enabled);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_security_switch_sensor_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_security_switch_sensor_type(ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_security_switch_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Event-matrix read of the security-switch sensor type, separate from the
            // TS_set_security_switch_sensor_type wrapper above.
            return this.ocx.TS_event_matrix_get_security_switch_sensor_type(ref type);
        }

        /// <summary>
        /// Called from TS_event_matrix_set_security_switch_sensor_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_set_security_switch_sensor_type(short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_security_switch_sensor_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // type is forwarded by value to the event-matrix member, not to
            // TS_set_security_switch_sensor_type.
            return this.ocx.TS_event_matrix_set_security_switch_sensor_type(type);
        }

        /// <summary>
        /// Called from TS_event_matrix_get_security_switch_tamper_type
        /// </summary>
        /// <param name="type">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_event_matrix_get_security_switch_tamper_type(ref short type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_security_switch_tamper_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The tamper type is read through ref with no id; the value is returned exactly as the
            // control wrote it.
            return this.ocx.TS_event_matrix_get_security_switch_tamper_type(ref type);
        }

        /// <summary>
        /// Called from AboutBox
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // AboutBox returns void, so unlike the other wrappers no status reaches the caller;
            // the only failure a caller can see is an exception.
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Called from TS_create_window
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="x">System.Int16</param>
        /// <param name="y">System.Int16</param>
        /// <param name="res_mode">System.Int16</param>
        /// <param name="enable_state">System.Int16</param>
        /// <param name="display_mode">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_create_window(short cam_id, short x, short y, short res_mode, short enable_state, short display_mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_create_window", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Six shorts are forwarded in declared order. x and y cannot exceed 32767, and
            // res_mode, enable_state and display_mode go through as raw codes with no checks.
            return this.ocx.TS_create_window(cam_id, x, y, res_mode, enable_state, display_mode);
        }

        /// <summary>
        /// Called from TS_connect
        /// </summary>
        /// <param name="url">System.String</param>
        /// <param name="type">System.Int16</param>
        /// <param name="pwd">System.String</param>
        /// <param name="tx_serial">System.String</param>
        /// <param name="tx_reg_code">System.String</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_connect(string url, short type, string pwd, string tx_serial, string tx_reg_code)
        {
            // When ocx is null no connection attempt is made and none of the strings, including
            // pwd, is passed anywhere.
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // url, pwd, tx_serial and tx_reg_code are forwarded as given with no null or format
            // checks, and type sits between url and pwd; no copy of any argument is kept after the
            // call.
            return this.ocx.TS_connect(url, type, pwd, tx_serial, tx_reg_code);
        }

        /// <summary>
        /// Called from TS_disconnect
        /// </summary>
        /// <returns>System.Int16</returns>
        public virtual short TS_disconnect()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No connection state is held in this class, so this call is forwarded even if
            // TS_connect was never called, and the control's status is returned.
            return this.ocx.TS_disconnect();
        }

        /// <summary>
        /// Called from TS_get_install_state
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="install_state">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_get_install_state(short cam_id, ref short install_state)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_install_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // install_state receives a short through ref for cam_id; this class does not consult
            // it before other per-camera calls.
            return this.ocx.TS_get_install_state(cam_id, ref install_state);
        }

        /// <summary>
        /// Called from TS_set_window_pos
        /// </summary>
        /// <param name="cam_id">System.Int16</param>
        /// <param name="x">System.Int16</param>
        /// <param name="y">System.Int16</param>
        /// <returns>System.Int16</returns>
        public virtual short TS_set_window_pos(short cam_id, short x, short y)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_window_pos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Moves the window for cam_id to x, y as shorts; unlike TS_create_window no mode
            // values are passed, and the coordinates are not checked against any window size.
            return this.ocx.TS_set_window_pos(cam_id, x, y);
        }
    }
}
