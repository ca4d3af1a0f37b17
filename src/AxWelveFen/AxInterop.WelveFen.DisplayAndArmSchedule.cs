/*
 * Exposes a hosted ActiveX playback control to .NET code through a partial AxHost subclass. It has
 * three events whose subscriber lists change without locks, and a long run of methods that each
 * forward one call to the control's interface held in the ocx field. Every method works in two
 * steps. If ocx is null it throws InvalidActiveXStateException with its own name and MethodInvoke;
 * otherwise it passes its arguments, ref arguments included, straight through and returns the
 * control's result unchanged. The wrapper checks no argument and interprets no return code, so
 * ranges, meanings and error values are whatever the control defines.
 */
namespace AxWelveFen {
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : System.Windows.Forms.AxHost {
        /// <summary>
        /// Subscribers are kept in the TS_on_missing_object_area_receivedEvent field. Both add and
        /// remove publish a new delegate with a compare-and-swap retry loop instead of a lock, so
        /// two threads subscribing or unsubscribing at the same moment cannot overwrite each
        /// other's change.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler TS_on_missing_object_area_received {
            add {
                // The field is read once before the loop to seed the first attempt. Each later
                // attempt reuses the value that CompareExchange returned, so a retry never needs a
                // separate read.
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler current = this.TS_on_missing_object_area_receivedEvent;
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler snapshot;
                do {
                    snapshot = current;
                    // Delegate.Combine returns a new multicast delegate and leaves snapshot unchanged.
                    // When snapshot is null the result is value itself, so the first subscriber needs
                    // no special case. A null value leaves the list as it was.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler updated = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler)(System.Delegate.Combine(((System.Delegate)snapshot), ((System.Delegate)value))));
                    // CompareExchange writes updated only if the field still equals snapshot, and always
                    // returns what the field held. A returned value that differs from snapshot means
                    // another thread won the race, so the loop retries with that value.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_missing_object_area_receivedEvent, updated, snapshot);
                } while (((object)current != (object)snapshot));
            }
            // Mirrors the add accessor, with Delegate.Remove taking the place of Delegate.Combine.
            // The retry loop and its exit test are the same.
            remove {
                // The first snapshot comes from this single read. If another thread changes the
                // field before the swap, CompareExchange hands back the newer list and the loop
                // works on that instead.
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler current = this.TS_on_missing_object_area_receivedEvent;
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler snapshot;
                do {
                    snapshot = current;
                    // Delegate.Remove drops the last occurrence of value's invocation list from
                    // snapshot. For example, handlers A, B, A minus A gives A, B. If value is not
                    // subscribed, the result is snapshot itself. Removing the only handler gives
                    // null, so the field goes back to null.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler updated = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler)(System.Delegate.Remove(((System.Delegate)snapshot), ((System.Delegate)value))));
                    // When value was not subscribed, updated is the same reference as snapshot.
                    // CompareExchange then writes that same reference back and returns snapshot,
                    // so the loop ends after one pass and nothing changes.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_missing_object_area_receivedEvent, updated, snapshot);
                } while (((object)current != (object)snapshot));
            }
        }
        
        /// <summary>
        /// Same lock-free pattern as the event above, with a different generated handler type and
        /// backing field. The three accessor pairs in this class differ only in those two names.
        /// </summary>
        public event _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler TS_on_line_crossing_line_received {
            add {
                // A single read of the backing field seeds the loop, exactly as in the other
                // accessors.
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler current = this.TS_on_line_crossing_line_receivedEvent;
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler snapshot;
                do {
                    snapshot = current;
                    // Combining onto a null snapshot yields value alone, and combining a null
                    // value yields snapshot unchanged, so neither case needs a branch.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler updated = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler)(System.Delegate.Combine(((System.Delegate)snapshot), ((System.Delegate)value))));
                    // The exit test casts both sides to object, so it compares references, not
                    // delegate equality. That matches CompareExchange, which also compares
                    // references. A list rebuilt by another thread with the same handlers still
                    // counts as a change and forces a retry.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_line_crossing_line_receivedEvent, updated, snapshot);
                } while (((object)current != (object)snapshot));
            }
            remove {
                // Unsubscribing starts from the current list, read once here.
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler current = this.TS_on_line_crossing_line_receivedEvent;
                _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler snapshot;
                do {
                    snapshot = current;
                    // If value is not in the list, Remove returns snapshot unchanged, so
                    // unsubscribing a handler that was never added is a no-op and does not throw.
                    _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler updated = ((_DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler)(System.Delegate.Remove(((System.Delegate)snapshot), ((System.Delegate)value))));
                    // A changed field makes this return a different reference than snapshot, and
                    // the loop repeats the Remove against the newer list.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_line_crossing_line_receivedEvent, updated, snapshot);
                } while (((object)current != (object)snapshot));
            }
        }
        
        /// <summary>
        /// Uses plain System.EventHandler, so handlers receive an object sender and an EventArgs
        /// instead of a generated handler type. Storage and update work the same as in the other
        /// two events.
        /// </summary>
        public event System.EventHandler TS_on_finish_camera_properties_event_received {
            add {
                // Seed read of the backing field for the retry loop.
                System.EventHandler current = this.TS_on_finish_camera_properties_event_receivedEvent;
                System.EventHandler snapshot;
                do {
                    snapshot = current;
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Combine(((System.Delegate)snapshot), ((System.Delegate)value))));
                    // A mismatch between the returned value and snapshot means a concurrent change
                    // happened, and the loop repeats until this thread's combine is the one
                    // published.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_finish_camera_properties_event_receivedEvent, updated, snapshot);
                } while (((object)current != (object)snapshot));
            }
            remove {
                // Seed read for the unsubscribe loop.
                System.EventHandler current = this.TS_on_finish_camera_properties_event_receivedEvent;
                System.EventHandler snapshot;
                do {
                    snapshot = current;
                    // Delegate.Remove with a null snapshot returns null. Removing from an empty
                    // list therefore leaves the field null and raises no exception.
                    System.EventHandler updated = ((System.EventHandler)(System.Delegate.Remove(((System.Delegate)snapshot), ((System.Delegate)value))));
                    // Retries until no other thread has changed the field between this read and
                    // the swap.
                    current = System.Threading.Interlocked.CompareExchange(ref this.TS_on_finish_camera_properties_event_receivedEvent, updated, snapshot);
                } while (((object)current != (object)snapshot));
            }
        }
        
        /// <summary>
        /// The handle is a 32-bit uint and is forwarded unchanged. A caller that holds a window
        /// handle as IntPtr has to convert it before calling.
        /// </summary>
        public virtual short TS_set_video_display_handle(uint handle) {
            // This check comes before any argument is used. A call made while ocx is null throws,
            // the control receives nothing, and ref arguments keep their values.
            if ((this.ocx == null)) {
                // The first constructor argument is the method's own name, so the exception
                // identifies which call failed. MethodInvoke marks it as a method call, as opposed
                // to a property get or set.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_display_handle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short result is returned as the control produced it. The wrapper maps no code to
            // an exception.
            return this.ocx.TS_set_video_display_handle(handle);
        }
        
        /// <summary>
        /// buffer is typed object, so whatever the caller passes goes to the control as is. The
        /// wrapper does not compare its size with layer_w and layer_h, and does not check
        /// orien_mode.
        /// </summary>
        public virtual short TS_set_custom_layer(short cam_id, object buffer, short layer_w, short layer_h, short orien_mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_custom_layer(cam_id, buffer, layer_w, layer_h, orien_mode);
        }
        
        /// <summary>
        /// Only cam_id is passed. The wrapper keeps no record of layers set through
        /// TS_set_custom_layer, so what gets cleared is decided entirely by the control.
        /// </summary>
        public virtual short TS_clear_custom_layer(short cam_id) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_clear_custom_layer(cam_id);
        }
        
        /// <summary>
        /// cam_mask is a 64-bit ulong and searchFilterMask a 16-bit ushort; both pass through
        /// without masking. The date-time strings and target_path are not parsed or checked.
        /// </summary>
        public virtual short TS_get_com_port_data(short type, string start_date_time, string end_date_time, string search_keyword, ulong cam_mask, ushort searchFilterMask, string target_path) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_data", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_com_port_data(type, start_date_time, end_date_time, search_keyword, cam_mask, searchFilterMask, target_path);
        }
        
        /// <summary>
        /// The timestamp arrives as seven separate ints, and the wrapper neither combines nor
        /// range-checks them; mon = 13 reaches the control unchanged. dataLen is passed alongside
        /// data and is not compared with data.Length.
        /// </summary>
        public virtual short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, string data, ushort encoding) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_data_storage_protocol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_send_data_storage_protocol(searchDataInfoType, camIndex, year, mon, day, hour, min, sec, millisec, dataLen, data, encoding);
        }
        
        /// <summary>
        /// Every argument, including the cam_list string and target_full_path, goes to the control
        /// without parsing, path checks or conversion. The uint size and the int frame_in_second
        /// are forwarded as given.
        /// </summary>
        public virtual short TS_start_footage_extraction_with_resume(short backup_mode, string begin_date_time, string end_date_time, uint size, string cam_list, string target_full_path, short option, int frame_in_second) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_footage_extraction_with_resume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_start_footage_extraction_with_resume(backup_mode, begin_date_time, end_date_time, size, cam_list, target_full_path, option, frame_in_second);
        }
        
        /// <summary>
        /// serial_num is passed by ref, so the caller's variable receives whatever the control
        /// writes. C# requires the variable to be assigned before the call. If ocx is null, the
        /// exception leaves it as it was.
        /// </summary>
        public virtual short TS_get_last_serial_num(ref string serial_num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_last_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_last_serial_num(ref serial_num);
        }
        
        /// <summary>
        /// Returns the control's result as a plain object with no cast. Eight ref arguments carry
        /// further values back. out_rtn_code is one of those ref values, separate from the returned
        /// object, because the return slot is taken by the object.
        /// </summary>
        public virtual object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, ref string cam_date_time, ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_playback_thumbnail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_playback_thumbnail(cam_num, ref out_rtn_code, ref cam_date_time, ref cam_name, ref cam_image_size, ref cam_image_type, ref cam_resolution, ref type, ref face_id);
        }
        
        /// <summary>
        /// cam_mask here is a 32-bit uint, while TS_get_com_port_data takes a 64-bit ulong. Each
        /// method keeps the width its own interface declares, so a value that fits one need not fit
        /// the other.
        /// </summary>
        public virtual short TS_request_playback_thumbnail(ushort mode, uint cam_mask, string date_time, string end_date_time, uint type, uint max, uint filter) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_playback_thumbnail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_playback_thumbnail(mode, cam_mask, date_time, end_date_time, type, max, filter);
        }
        
        /// <summary>
        /// cam_num is not range-checked and cam_name is forwarded without trimming or length
        /// checks.
        /// </summary>
        public virtual short TS_set_cam_name(short cam_num, string cam_name) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_cam_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_cam_name(cam_num, cam_name);
        }
        
        /// <summary>
        /// The four doubles go through as given. The wrapper does not check that left is below
        /// right or top below bottom, so any ordering reaches the control.
        /// </summary>
        public virtual short TS_set_digital_rect_zoom(short cam_id, double left, double top, double right, double bottom) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_rect_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_digital_rect_zoom(cam_id, left, top, right, bottom);
        }
        
        /// <summary>
        /// Returns void, so the only failure the wrapper itself can signal is the exception thrown
        /// when ocx is null.
        /// </summary>
        public virtual void TS_request_current_duplicated_rec_disk() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_current_duplicated_rec_disk", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_request_current_duplicated_rec_disk();
        }
        
        /// <summary>
        /// Also void. type and disk_num are forwarded with no check, and no result comes back to
        /// the caller.
        /// </summary>
        public virtual void TS_set_current_duplicated_rec_disk(short type, short disk_num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_current_duplicated_rec_disk", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_current_duplicated_rec_disk(type, disk_num);
        }
        
        /// <summary>
        /// type is handed to the control unchanged, and the short result passes straight back.
        /// </summary>
        public virtual short TS_playback_forward_ex(short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_forward_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_playback_forward_ex(type);
        }
        
        /// <summary>
        /// mode is a short forwarded without mapping to any enum, so the caller supplies the raw
        /// value.
        /// </summary>
        public virtual short TS_set_video_aspect_ratio_mode(short mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_aspect_ratio_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_video_aspect_ratio_mode(mode);
        }
        
        /// <summary>
        /// enabled is a short, not a bool, so the caller passes a number in whatever convention the
        /// control uses.
        /// </summary>
        public virtual short TS_set_enable_quad_decode(short enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_enable_quad_decode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_enable_quad_decode(enabled);
        }
        
        /// <summary>
        /// Void method: cam_id and mode go to the control and nothing comes back except the
        /// exception when ocx is null.
        /// </summary>
        public virtual void TS_set_fisheye_viewing_mode(short cam_id, short mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_fisheye_viewing_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_fisheye_viewing_mode(cam_id, mode);
        }
        
        /// <summary>
        /// Takes seventeen shorts in fixed positional order and forwards them in the same order.
        /// Because all share one type, swapping two arguments at a call site compiles and silently
        /// changes what the control receives.
        /// </summary>
        public virtual short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_key_value", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_key_value(key, v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16);
        }
        
        /// <summary>
        /// is_show is a short flag passed unchanged; no return value reaches the caller.
        /// </summary>
        public virtual void TS_set_is_show_object_info(short is_show) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_object_info(is_show);
        }
        
        /// <summary>
        /// Same shape as TS_set_is_show_object_info, forwarding a short flag to a separate control
        /// method.
        /// </summary>
        public virtual void TS_set_is_show_object_debug_info(short is_show) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_debug_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_object_debug_info(is_show);
        }
        
        /// <summary>
        /// mask is a 32-bit int forwarded without masking or validation.
        /// </summary>
        public virtual void TS_set_is_show_object_subtype_info(int mask) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_subtype_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TS_set_is_show_object_subtype_info(mask);
        }
        
        /// <summary>
        /// The password string is forwarded as given. The wrapper keeps no copy of it.
        /// </summary>
        public virtual short TS_event_action_set_email_password(string password) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_password", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_password(password);
        }
        
        /// <summary>
        /// is_enabled is passed by ref, so it must be assigned before the call and afterwards holds
        /// whatever the control wrote. It is unchanged if ocx is null.
        /// </summary>
        public virtual short TS_event_action_get_email_authentication_enabled(ref short is_enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_authentication_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_authentication_enabled(ref is_enabled);
        }
        
        /// <summary>
        /// Setter counterpart of the getter above. The short is forwarded unchanged.
        /// </summary>
        public virtual short TS_event_action_set_email_authentication_enabled(short is_enabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_authentication_enabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_authentication_enabled(is_enabled);
        }
        
        /// <summary>
        /// The count comes back through the ref argument, and the short return value is the
        /// control's own result for the call.
        /// </summary>
        public virtual short TS_event_action_get_email_retry_count(ref short count) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_retry_count", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_retry_count(ref count);
        }
        
        /// <summary>
        /// count is not range-checked here, so negative values reach the control.
        /// </summary>
        public virtual short TS_event_action_set_email_retry_count(short count) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_retry_count", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_retry_count(count);
        }
        
        /// <summary>
        /// duration is read back through the ref argument. Its unit is whatever the control
        /// defines.
        /// </summary>
        public virtual short TS_event_action_get_email_server_timeout(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_email_server_timeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_email_server_timeout(ref duration);
        }
        
        /// <summary>
        /// Forwards duration as given, with no unit conversion.
        /// </summary>
        public virtual short TS_event_action_set_email_server_timeout(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_email_server_timeout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_email_server_timeout(duration);
        }
        
        /// <summary>
        /// Getter paired with TS_event_action_set_buzzer_post_alarm. The value arrives through the
        /// ref argument.
        /// </summary>
        public virtual short TS_event_action_get_buzzer_post_alarm(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_buzzer_post_alarm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_buzzer_post_alarm(ref duration);
        }
        
        /// <summary>
        /// The wrapper does not clamp duration.
        /// </summary>
        public virtual short TS_event_action_set_buzzer_post_alarm(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_buzzer_post_alarm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_buzzer_post_alarm(duration);
        }
        
        /// <summary>
        /// The ref argument carries the control's stored delay back to the caller.
        /// </summary>
        public virtual short TS_event_action_get_buzzer_action_delay(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_buzzer_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_buzzer_action_delay(ref duration);
        }
        
        /// <summary>
        /// Setter for the same value that the getter above reads.
        /// </summary>
        public virtual short TS_event_action_set_buzzer_action_delay(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_buzzer_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_buzzer_action_delay(duration);
        }
        
        /// <summary>
        /// Takes no arguments and forwards straight to the control. The wrapper enforces no order
        /// between this call, TS_event_action_change_setting and the individual setters.
        /// </summary>
        public virtual short TS_event_action_initialize_setting() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_initialize_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_initialize_setting();
        }
        
        /// <summary>
        /// Like TS_event_action_initialize_setting, this holds no state in the wrapper, so any
        /// sequencing among these calls is decided inside the control.
        /// </summary>
        public virtual short TS_event_action_change_setting() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_change_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_change_setting();
        }
        
        /// <summary>
        /// duration comes back through the ref argument.
        /// </summary>
        public virtual short TS_event_action_get_sms_action_delay(ref short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_sms_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_sms_action_delay(ref duration);
        }
        
        /// <summary>
        /// phone_num is a ref string, so the caller's variable is replaced by whatever string the
        /// control writes. It stays unchanged if ocx is null.
        /// </summary>
        public virtual short TS_event_action_get_sms_phone_num(ref string phone_num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_sms_phone_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_sms_phone_num(ref phone_num);
        }
        
        /// <summary>
        /// num comes back by ref.
        /// </summary>
        public virtual short TS_event_action_get_sms_no_of_action(ref short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_get_sms_no_of_action", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_get_sms_no_of_action(ref num);
        }
        
        /// <summary>
        /// duration is forwarded unchanged.
        /// </summary>
        public virtual short TS_event_action_set_sms_action_delay(short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_sms_action_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_sms_action_delay(duration);
        }
        
        /// <summary>
        /// phone_num is forwarded without format checks.
        /// </summary>
        public virtual short TS_event_action_set_sms_phone_num(string phone_num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_sms_phone_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_sms_phone_num(phone_num);
        }
        
        /// <summary>
        /// num is not range-checked.
        /// </summary>
        public virtual short TS_event_action_set_sms_no_of_action(short num) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_action_set_sms_no_of_action", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_action_set_sms_no_of_action(num);
        }
        
        /// <summary>
        /// The parameter named value is an ordinary method parameter here, not a property setter's
        /// implicit value. It is forwarded unchanged.
        /// </summary>
        public virtual short TS_set_video_module(short value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_module", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_video_module(value);
        }
        
        /// <summary>
        /// fn and arg are free-form strings. The wrapper does not check fn against any list, so an
        /// unknown name reaches the control and only its short result reports the outcome.
        /// </summary>
        public virtual short TS_set_var(string fn, string arg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_var(fn, arg);
        }
        
        /// <summary>
        /// Same free-form fn as TS_set_var. The result string is delivered through the ref arg.
        /// </summary>
        public virtual short TS_get_var(string fn, ref string arg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_var(fn, ref arg);
        }
        
        /// <summary>
        /// Takes no arguments. The short result passes straight back.
        /// </summary>
        public virtual short TS_request_check_hdd_list() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_check_hdd_list", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_request_check_hdd_list();
        }
        
        /// <summary>
        /// arm_mode is forwarded as a raw short.
        /// </summary>
        public virtual short TS_event_matrix_set_arm_disarm_arm_mode(short arm_mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_arm_disarm_arm_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_set_arm_disarm_arm_mode(arm_mode);
        }
        
        /// <summary>
        /// Reads back through the ref argument what the setter above stores in the control.
        /// </summary>
        public virtual short TS_event_matrix_get_arm_disarm_arm_mode(ref short arm_mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_arm_disarm_arm_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_get_arm_disarm_arm_mode(ref arm_mode);
        }
        
        /// <summary>
        /// cam_id and zone_type are both forwarded without range checks.
        /// </summary>
        public virtual short TS_event_matrix_set_motion_zone_type(short cam_id, short zone_type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_zone_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_set_motion_zone_type(cam_id, zone_type);
        }
        
        /// <summary>
        /// zone_type for the given cam_id arrives through the ref argument.
        /// </summary>
        public virtual short TS_event_matrix_get_motion_zone_type(short cam_id, ref short zone_type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_zone_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_get_motion_zone_type(cam_id, ref zone_type);
        }
        
        /// <summary>
        /// entry_delay is forwarded as given, in whatever unit the control uses.
        /// </summary>
        public virtual short TS_event_matrix_set_motion_entry_delay(short cam_id, short entry_delay) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_entry_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_set_motion_entry_delay(cam_id, entry_delay);
        }
        
        /// <summary>
        /// The ref argument receives the stored entry delay for cam_id.
        /// </summary>
        public virtual short TS_event_matrix_get_motion_entry_delay(short cam_id, ref short entry_delay) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_entry_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_get_motion_entry_delay(cam_id, ref entry_delay);
        }
        
        /// <summary>
        /// exit_delay is forwarded as given.
        /// </summary>
        public virtual short TS_event_matrix_set_motion_exit_delay(short cam_id, short exit_delay) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_set_motion_exit_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_set_motion_exit_delay(cam_id, exit_delay);
        }
        
        /// <summary>
        /// The ref argument receives the stored exit delay for cam_id.
        /// </summary>
        public virtual short TS_event_matrix_get_motion_exit_delay(short cam_id, ref short exit_delay) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_event_matrix_get_motion_exit_delay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_event_matrix_get_motion_exit_delay(cam_id, ref exit_delay);
        }
        
        /// <summary>
        /// state is filled through the ref argument and stays untouched when ocx is null.
        /// </summary>
        public virtual short TS_get_arm_schedule_state(ref short state) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_arm_schedule_state(ref state);
        }
        
        /// <summary>
        /// Separate from TS_event_matrix_get_arm_disarm_arm_mode, this forwards to a different
        /// control method. The result comes back by ref.
        /// </summary>
        public virtual short TS_get_arm_mode(ref short arm_mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_arm_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_get_arm_mode(ref arm_mode);
        }
        
        /// <summary>
        /// state is forwarded unchanged. The short result is the control's.
        /// </summary>
        public virtual short TS_set_arm_schedule_state(short state) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_arm_schedule_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_arm_schedule_state(state);
        }
        
        /// <summary>
        /// Another raw short state forwarded without checks.
        /// </summary>
        public virtual short TS_set_software_arm_state(short state) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_software_arm_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_set_software_arm_state(state);
        }
        
        /// <summary>
        /// No arguments. The wrapper keeps no schedule state, so each slot call goes straight to
        /// the control.
        /// </summary>
        public virtual short TS_arm_schedule_initialize_setting() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_initialize_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_initialize_setting();
        }
        
        /// <summary>
        /// Also argument-free, like TS_arm_schedule_initialize_setting. The wrapper enforces no
        /// order relative to the slot setters.
        /// </summary>
        public virtual short TS_arm_schedule_change_setting() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_change_setting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_change_setting();
        }
        
        /// <summary>
        /// slot and empty are forwarded without range checks, so an out-of-range slot reaches the
        /// control and only its short result reports the outcome.
        /// </summary>
        public virtual short TS_arm_schedule_set_empty_flag(short slot, short empty) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_set_empty_flag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_set_empty_flag(slot, empty);
        }
        
        /// <summary>
        /// empty for the given slot comes back through the ref argument.
        /// </summary>
        public virtual short TS_arm_schedule_get_empty_flag(short slot, ref short empty) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_get_empty_flag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_get_empty_flag(slot, ref empty);
        }
        
        /// <summary>
        /// type is a raw short for the given slot.
        /// </summary>
        public virtual short TS_arm_schedule_set_type(short slot, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_set_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_set_type(slot, type);
        }
        
        /// <summary>
        /// The stored type for slot is returned through the ref argument.
        /// </summary>
        public virtual short TS_arm_schedule_get_type(short slot, ref short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_get_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_get_type(slot, ref type);
        }
        
        /// <summary>
        /// weekdays is a string passed through without parsing or validation, so its format is
        /// whatever the control expects.
        /// </summary>
        public virtual short TS_arm_schedule_set_weekdays(short slot, string weekdays) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_arm_schedule_set_weekdays", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TS_arm_schedule_set_weekdays(slot, weekdays);
        }
    }
}
