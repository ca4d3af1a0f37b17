/*
 * Wraps a Windows Forms AxHost control so that its camera, PTZ, video-feature, overlay and
 * connection calls can be made through virtual .NET methods, and so that callers can subscribe to
 * its notifications through events. Each method follows the same two steps. It checks that ocx is
 * non-null and throws InvalidActiveXStateException if it is null. Otherwise it passes its
 * arguments unchanged to the member of the same name on ocx and returns that result as it is. Each
 * event keeps its subscribers in its own delegate field, which the add and remove accessors
 * rebuild on every change.
 */
namespace AxTordaRex
{
    using System;
    using System.Windows.Forms;

    public partial class AxGarraRex_VMS_PRO : AxHost
    {
        /// <summary>
        /// Unlike a field-like event, this event has explicit accessors, so subscribers are stored
        /// only in ts_on_audio_source_settings_receivedEvent. The events that follow repeat the
        /// same accessor pattern, each with its own field.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler TS_on_audio_source_settings_received
        {
            // Delegate.Combine returns a new invocation list with value appended. Adding the same
            // handler twice makes it run twice. Combining with a null field simply yields value.
            add { ts_on_audio_source_settings_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler)System.Delegate.Combine(ts_on_audio_source_settings_receivedEvent, value); }
            // Delegate.Remove drops the last matching occurrence only. If the handler was never
            // added, the field is left as it was. If the last handler is removed, the field
            // becomes null.
            remove { ts_on_audio_source_settings_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler)System.Delegate.Remove(ts_on_audio_source_settings_receivedEvent, value); }
        }
        /// <summary>
        /// The stored field is nxm_on_drag_overEvent, which keeps the event's own lowercase prefix.
        /// Code that raises the event must read that field, not a TS-prefixed one.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler nxm_on_drag_over
        {
            add { nxm_on_drag_overEvent = (_DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler)System.Delegate.Combine(nxm_on_drag_overEvent, value); }
            remove { nxm_on_drag_overEvent = (_DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler)System.Delegate.Remove(nxm_on_drag_overEvent, value); }
        }
        /// <summary>
        /// Subscribers added here are the only ones that ts_on_download_ptz_driver_completedEvent
        /// holds. Code that invokes that field reaches exactly this list.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler TS_on_download_ptz_driver_completed
        {
            // After the cast, the combined list has the specific handler type. Mixing delegate
            // types would make Combine throw at run time.
            add { ts_on_download_ptz_driver_completedEvent = (_DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler)System.Delegate.Combine(ts_on_download_ptz_driver_completedEvent, value); }
            remove { ts_on_download_ptz_driver_completedEvent = (_DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler)System.Delegate.Remove(ts_on_download_ptz_driver_completedEvent, value); }
        }
        /// <summary>
        /// Like the other events, this accessor pair only maintains the list. It does not raise the
        /// event.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler TS_on_associated_fisheye_changed
        {
            add { ts_on_associated_fisheye_changedEvent = (_DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler)System.Delegate.Combine(ts_on_associated_fisheye_changedEvent, value); }
            remove { ts_on_associated_fisheye_changedEvent = (_DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler)System.Delegate.Remove(ts_on_associated_fisheye_changedEvent, value); }
        }
        /// <summary>
        /// The intrusion-area, missing-object-area and line-crossing events each have their own
        /// handler type and their own field.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler TS_on_intrusion_area_received
        {
            add { ts_on_intrusion_area_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler)System.Delegate.Combine(ts_on_intrusion_area_receivedEvent, value); }
            remove { ts_on_intrusion_area_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler)System.Delegate.Remove(ts_on_intrusion_area_receivedEvent, value); }
        }
        /// <summary>
        /// Removing a handler from this event has no effect on the intrusion-area subscribers,
        /// because each event keeps a separate field.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler TS_on_missing_object_area_received
        {
            add { ts_on_missing_object_area_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler)System.Delegate.Combine(ts_on_missing_object_area_receivedEvent, value); }
            remove { ts_on_missing_object_area_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler)System.Delegate.Remove(ts_on_missing_object_area_receivedEvent, value); }
        }
        /// <summary>
        /// Subscribers are stored in ts_on_line_crossing_line_receivedEvent.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler TS_on_line_crossing_line_received
        {
            add { ts_on_line_crossing_line_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler)System.Delegate.Combine(ts_on_line_crossing_line_receivedEvent, value); }
            remove { ts_on_line_crossing_line_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler)System.Delegate.Remove(ts_on_line_crossing_line_receivedEvent, value); }
        }
        /// <summary>
        /// This event uses the standard EventHandler type instead of a generated one. Its handlers
        /// therefore receive sender and EventArgs rather than event-specific arguments.
        /// </summary>
        public event EventHandler TS_on_finish_camera_properties_event_received
        {
            // The backing field here is named with an Event prefix,
            // EventTS_on_finish_camera_properties_event_receivedEvent. This differs from the
            // lowercase field names used by the other events.
            add { EventTS_on_finish_camera_properties_event_receivedEvent = (EventHandler)System.Delegate.Combine(EventTS_on_finish_camera_properties_event_receivedEvent, value); }
            remove { EventTS_on_finish_camera_properties_event_receivedEvent = (EventHandler)System.Delegate.Remove(EventTS_on_finish_camera_properties_event_receivedEvent, value); }
        }
        /// <summary>
        /// Follows the same Combine and Remove pattern, with the field
        /// ts_on_min_software_version_receivedEvent.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler TS_on_min_software_version_received
        {
            add { ts_on_min_software_version_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler)System.Delegate.Combine(ts_on_min_software_version_receivedEvent, value); }
            remove { ts_on_min_software_version_receivedEvent = (_DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler)System.Delegate.Remove(ts_on_min_software_version_receivedEvent, value); }
        }
        /// <summary>
        /// Handlers are kept in ts_on_playback_thumbnail_received_eventEvent.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler TS_on_playback_thumbnail_received_event
        {
            add { ts_on_playback_thumbnail_received_eventEvent = (_DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler)System.Delegate.Combine(ts_on_playback_thumbnail_received_eventEvent, value); }
            remove { ts_on_playback_thumbnail_received_eventEvent = (_DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler)System.Delegate.Remove(ts_on_playback_thumbnail_received_eventEvent, value); }
        }
        /// <summary>
        /// This is the last event in this part of the class. Its field is
        /// ts_on_va_enabled_changedEvent.
        /// </summary>
        public event _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler TS_on_va_enabled_changed
        {
            add { ts_on_va_enabled_changedEvent = (_DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler)System.Delegate.Combine(ts_on_va_enabled_changedEvent, value); }
            remove { ts_on_va_enabled_changedEvent = (_DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler)System.Delegate.Remove(ts_on_va_enabled_changedEvent, value); }
        }
        /// <summary>
        /// Returns the short produced by ocx.TS_add_patrol unchanged. No check is made here on
        /// cam_id or preset_id.
        /// </summary>
        public virtual short TS_add_patrol(short cam_id, short preset_id)
        {
            // The exception carries the method name and the MethodInvoke kind, so a failure shows
            // which call was made while ocx was null. The same guard appears in every method
            // below.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_add_patrol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_add_patrol(cam_id, preset_id);
        }
        /// <summary>
        /// The inverse of TS_add_patrol, taking the same cam_id and preset_id pair. Its short
        /// result is passed through unchanged.
        /// </summary>
        public virtual short TS_del_patrol(short cam_id, short preset_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_del_patrol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_del_patrol(cam_id, preset_id);
        }
        /// <summary>
        /// Nothing is returned directly. Results can come back only through support and
        /// zoom_ratio_value, which are passed by ref so that ocx can overwrite the caller's
        /// variables.
        /// </summary>
        public virtual void TS_get_digital_ptz_control_ex(ushort cam_id, ref ushort support, ref string zoom_ratio_value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_ptz_control_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_digital_ptz_control_ex(cam_id, ref support, ref zoom_ratio_value);
        }
        /// <summary>
        /// is_selected is a ushort rather than a bool, so any value from 0 to 65535 reaches ocx as
        /// given.
        /// </summary>
        public virtual short TS_select_cam(ushort is_selected)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_select_cam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_cam(is_selected);
        }
        /// <summary>
        /// Gives two kinds of output. The short return value comes back directly, while w and h can
        /// be written back through their ref parameters.
        /// </summary>
        public virtual short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution_with_cam_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_streaming_resolution_with_cam_id(cam_id, ref w, ref h);
        }
        /// <summary>
        /// Returns void, so this wrapper produces no result for the request. Any reply has to
        /// arrive by another route.
        /// </summary>
        public virtual void TS_req_external_camera_properties_with_cam_id_feature_id(ushort cam_id, ushort feature_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_req_external_camera_properties_with_cam_id_feature_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_req_external_camera_properties_with_cam_id_feature_id(cam_id, feature_id);
        }
        /// <summary>
        /// Six ref parameters let one call fill in support, the current value, the maximum,
        /// minimum, default and step together. The caller must pass variables, not constants.
        /// </summary>
        public virtual void TS_get_video_sense_up_feature_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_sense_up_feature_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_sense_up_feature_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }
        /// <summary>
        /// Has the same six-ref shape as TS_get_video_sense_up_feature_ex, so both features can be
        /// read with identical caller code.
        /// </summary>
        public virtual void TS_get_video_auto_iris_sensitivity_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_video_auto_iris_sensitivity_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_video_auto_iris_sensitivity_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }
        /// <summary>
        /// Sets the feature by passing value straight through. This wrapper does not compare it
        /// with the range_min or range_max values returned by the getter.
        /// </summary>
        public virtual void TS_set_video_sense_up_feature_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_sense_up_feature_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_sense_up_feature_ex(cam_id, value);
        }
        /// <summary>
        /// The setter counterpart of TS_get_video_auto_iris_sensitivity_ex. No clamping is applied
        /// here.
        /// </summary>
        public virtual void TS_set_video_auto_iris_sensitivity_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_auto_iris_sensitivity_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_auto_iris_sensitivity_ex(cam_id, value);
        }
        /// <summary>
        /// The three throughput values are forwarded positionally as lan, broadband, narrowband.
        /// Swapping arguments at a call site would not be caught, because all three are ushort.
        /// </summary>
        public virtual void TS_set_network_throughput(ushort lan, ushort broadband, ushort narrowband)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_network_throughput", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_network_throughput(lan, broadband, narrowband);
        }
        /// <summary>
        /// buffer is typed object and handed over as-is, so its contents and size are not checked
        /// against layer_w and layer_h here.
        /// </summary>
        public virtual short TS_set_custom_layer(short cam_id, object buffer, short layer_w, short layer_h, short orien_mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_custom_layer(cam_id, buffer, layer_w, layer_h, orien_mode);
        }
        /// <summary>
        /// Takes only cam_id and returns the short result of ocx.TS_clear_custom_layer.
        /// </summary>
        public virtual short TS_clear_custom_layer(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_custom_layer(cam_id);
        }
        /// <summary>
        /// The timestamp is sent as seven separate ints with no range checks in this wrapper. For
        /// example, mon 13 or sec 75 would reach ocx unchanged. Likewise, dataLen is not compared
        /// with the length of data.
        /// </summary>
        public virtual short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, string data, ushort encoding)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_data_storage_protocol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_data_storage_protocol(searchDataInfoType, camIndex, year, mon, day, hour, min, sec, millisec, dataLen, data, encoding);
        }
        /// <summary>
        /// The three shorts are passed through unchanged, and the short answer is returned as-is.
        /// </summary>
        public virtual short TS_get_ptz_is_support(short type, short sub_code, short sub_type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_ptz_is_support", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_ptz_is_support(type, sub_code, sub_type);
        }
        /// <summary>
        /// Takes only patrol_id, with no camera argument in this wrapper.
        /// </summary>
        public virtual short TS_ptz_get_is_patrol_support_dwell(short patrol_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_ptz_get_is_patrol_support_dwell", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_ptz_get_is_patrol_support_dwell(patrol_id);
        }
        /// <summary>
        /// Forwards pa_channel and returns the short result unchanged.
        /// </summary>
        public virtual short TS_select_pa_channel(short pa_channel)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_select_pa_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_pa_channel(pa_channel);
        }
        /// <summary>
        /// Passes type unchanged and returns the short result of ocx.TS_set_sdk_main_type.
        /// </summary>
        public virtual short TS_set_sdk_main_type(short type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_sdk_main_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_sdk_main_type(type);
        }
        /// <summary>
        /// The four doubles are forwarded without checks. This wrapper does not reject left greater
        /// than right or top greater than bottom.
        /// </summary>
        public virtual short TS_set_digital_rect_zoom(double left, double top, double right, double bottom)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_rect_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_digital_rect_zoom(left, top, right, bottom);
        }
        /// <summary>
        /// serial_num is a ref string, so ocx can replace the caller's string. The short return
        /// value comes back separately.
        /// </summary>
        public virtual short TS_get_serial_num(ref string serial_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_serial_num(ref serial_num);
        }
        /// <summary>
        /// Returns a uint, so it has no room for a negative error code in the way the
        /// short-returning methods do.
        /// </summary>
        public virtual uint TS_get_frame_count()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_frame_count", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_frame_count();
        }
        /// <summary>
        /// Takes a uint mask, so several bits can be passed in one call. Each call forwards the
        /// full mask.
        /// </summary>
        public virtual void TS_set_enable_debug_mode(uint debug_mode_mask)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_enable_debug_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_enable_debug_mode(debug_mode_mask);
        }
        /// <summary>
        /// Passes limit through unchanged and returns nothing.
        /// </summary>
        public virtual void TS_set_limit_max_resolution(short limit)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_limit_max_resolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_limit_max_resolution(limit);
        }
        /// <summary>
        /// All ten arguments are forwarded in order, with the credentials as plain strings. The
        /// method is void, so nothing in this wrapper reports whether the connection succeeded.
        /// </summary>
        public virtual void TS_connect_server(string url, string username, string password, string regcode, string sitename, short connectiontype, short camera, string serialnum, string siteid, string userid)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_connect_server", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_connect_server(url, username, password, regcode, sitename, connectiontype, camera, serialnum, siteid, userid);
        }
        /// <summary>
        /// local_path is forwarded as given. Its short result is returned directly, while
        /// completion may also be signalled through TS_on_download_ptz_driver_completed.
        /// </summary>
        public virtual short TS_download_ptz_driver(string local_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_download_ptz_driver", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_download_ptz_driver(local_path);
        }
        /// <summary>
        /// Takes no arguments and returns nothing, so any outcome has to be observed by other
        /// means.
        /// </summary>
        public virtual void TS_reload_ptz_driver()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_reload_ptz_driver", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_reload_ptz_driver();
        }
        /// <summary>
        /// Forwards mode and returns the short result unchanged.
        /// </summary>
        public virtual short TS_set_video_aspect_ratio_mode(short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_aspect_ratio_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_aspect_ratio_mode(mode);
        }
        /// <summary>
        /// status is passed by value, not by ref, so only the short return value carries a result
        /// back to the caller.
        /// </summary>
        public virtual short TS_get_external_cam_feature_status(short cam_id, short feature_id, short status)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_external_cam_feature_status", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_external_cam_feature_status(cam_id, feature_id, status);
        }
        /// <summary>
        /// x and y are ints, while the other parameters are shorts. All five are forwarded
        /// unchanged.
        /// </summary>
        public virtual void TS_set_external_cam_spot_control(short cam_id, short mode, short operationId, int x, int y)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_external_cam_spot_control", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_external_cam_spot_control(cam_id, mode, operationId, x, y);
        }
        /// <summary>
        /// enabled is a short rather than a bool, so any short value reaches ocx as given.
        /// </summary>
        public virtual short TS_set_enable_quad_decode(short enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_enable_quad_decode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_enable_quad_decode(enabled);
        }
        /// <summary>
        /// Takes no arguments and returns nothing. It only forwards the call.
        /// </summary>
        public virtual void TS_global_request()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_global_request", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_global_request();
        }
        /// <summary>
        /// Forwards cam_id and mode unchanged and returns nothing.
        /// </summary>
        public virtual void TS_set_fisheye_viewing_mode(short cam_id, short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_fisheye_viewing_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_fisheye_viewing_mode(cam_id, mode);
        }
        /// <summary>
        /// One key is sent with exactly sixteen short values, v1 to v16 in order. All seventeen
        /// arguments are forwarded in the same order to ocx.TS_set_key_value, so every call must
        /// supply all sixteen values.
        /// </summary>
        public virtual short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_key_value", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_key_value(key, v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16);
        }
    }
}
