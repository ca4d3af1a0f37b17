/*
 * Wraps a COM playback control as a Windows Forms control. AxHost creates the COM object from the
 * class id given to the constructor, AttachInterfaces stores its typed interface in ocx, and each
 * public TS_ method checks ocx and passes its arguments straight through, returning the control's
 * own result. Events run the other way: CreateSink registers an
 * AxGarraRex_VMS_PLAYBACKEventMulticaster at the control's connection point. The control calls the
 * multicaster's interface methods, and each one builds an argument object and passes it to the
 * matching RaiseOn method, which calls the subscribed handlers with the wrapper as sender. For a
 * few events the multicaster copies handler-edited fields back into ref parameters, so handlers
 * can answer the control.
 */
namespace AxObneTro
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The rest of the wrapper of the GarraRex_VMS_PLAYBACK control: recorder connection, playback,
    /// footage extraction and recorder information. The events declared in the other piece keep
    /// their handler lists in the fields below.
    /// </summary>
    public partial class AxGarraRex_VMS_PLAYBACK : System.Windows.Forms.AxHost, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Typed interface of the hosted control. It stays null until AttachInterfaces casts
        /// GetOcx() successfully, and every TS_ method tests it first. A cast failure there
        /// therefore makes every later call throw InvalidActiveXStateException rather than fail
        /// inside the control.
        /// </summary>
        private ObneTro._DGarraRex_VMS_PLAYBACK ocx = null;

        /// <summary>
        /// Sink object the control calls for events. It is created in CreateSink with this wrapper
        /// as parent and is kept here for as long as the connection that uses it.
        /// </summary>
        private AxGarraRex_VMS_PLAYBACKEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Subscription that links eventMulticaster to ocx's event interface. DetachSink
        /// disconnects it. It stays null when CreateSink threw before its constructor returned.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// Handler list that RaiseOnTS_event_action_on_initialization_finished calls with plain
        /// EventArgs. It is null until a handler is added, and while it is null the raise method
        /// returns without doing anything.
        /// </summary>
        private EventHandler TS_event_action_on_initialization_finishedEvent;
        /// <summary>
        /// Handler list that RaiseOnTS_event_matrix_on_initialization_finished calls. Like the
        /// other private handler fields below, it is called only when it is not null.
        /// </summary>
        private EventHandler TS_event_matrix_on_initialization_finishedEvent;
        /// <summary>
        /// Handlers for the 100 fps notification. They receive an argument object that holds the
        /// single short the control reported.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler TS_on_100_fps_recording_receivedEvent;
        /// <summary>
        /// Handlers for the modem information event. Its argument object carries seven values
        /// copied one to one from the control's call.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler TS_on_3g_usb_modem_info_receivedEvent;
        /// <summary>
        /// Handlers for the account information event. The masks arrive as uint and ushort and are
        /// passed on without being masked or shifted.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler TS_on_account_infoEvent;
        /// <summary>
        /// Plain EventHandler list. The multicaster raises it with EventArgs.Empty, so handlers get
        /// no data beyond the sender.
        /// </summary>
        private EventHandler TS_on_arm_schedule_initializedEvent;
        /// <summary>
        /// Handlers for armed-state changes. Each call receives both is_armed and is_enabled in one
        /// object, never just one of them.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler TS_on_armed_state_changedEvent;
        /// <summary>
        /// Handlers for the camera name list. The list arrives as one string, and nothing here
        /// splits or parses it.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler TS_on_cam_name_receivedEvent;
        /// <summary>
        /// Handlers for the HDD list result, which is also delivered as a single unparsed string.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler TS_on_check_hdd_list_resultEvent;
        /// <summary>
        /// Handlers for run-time COM port data. This is one of the events whose edited fields the
        /// multicaster writes back: start_date_time and data return to the control after the
        /// handlers run.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler TS_on_com_port_run_time_data_receivedEvent;
        /// <summary>
        /// EventHandler list raised with EventArgs.Empty when the control reports the
        /// fullscreen-stopped notification.
        /// </summary>
        private EventHandler TS_on_fullscreen_stoppedEvent;
        /// <summary>
        /// Handlers for HDD information. size is an int and used_percentage a short, both passed on
        /// as received.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler TS_on_hdd_info_receivedEvent;
        /// <summary>
        /// Handlers for left-button-down. They receive id, x and y as shorts. The x and y values
        /// are not converted to any other coordinate system here.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler TS_on_mouse_left_button_downEvent;
        /// <summary>
        /// Handlers for left double-click. The argument object has the same id, x, y layout as the
        /// button-down event.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler TS_on_mouse_left_double_clickEvent;
        /// <summary>
        /// Handlers for right-button-down. Only the argument type differs from the left-button
        /// list.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler TS_on_mouse_right_button_downEvent;
        /// <summary>
        /// EventHandler list raised with EventArgs.Empty by TS_on_pa_wav_finished.
        /// </summary>
        private EventHandler TS_on_pa_wav_finishedEvent;
        /// <summary>
        /// Handlers for playback events. The argument object has the same four fields as
        /// TS_on_event: eventid, srcID, state and datetime.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler TS_on_playback_eventEvent;
        /// <summary>
        /// EventHandler list raised with EventArgs.Empty when the recording info changes. The new
        /// values are not included.
        /// </summary>
        private EventHandler TS_on_recording_info_changedEvent;
        /// <summary>
        /// Handlers for remote PA status. They receive a single short status.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler TS_on_remote_pa_status_receivedEvent;
        /// <summary>
        /// Handlers for security switch state changes. They receive type and is_enabled together.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler TS_on_security_switch_state_changedEvent;
        /// <summary>
        /// Handlers for the setting-saved notification. is_saved arrives as a short, not a bool.
        /// </summary>
        private _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler TS_on_setting_savedEvent;

        /// <summary>
        /// Passes the control's class id to AxHost, which uses it to create the COM object. The
        /// constructor sets nothing else, so ocx, eventMulticaster and cookie keep their null
        /// initial values until AxHost runs AttachInterfaces and CreateSink.
        /// </summary>
        public AxGarraRex_VMS_PLAYBACK()
            : base("13849697-ca12-4d78-8f9d-9bf65f61127d")
        {
        }

        #region Methods

        /// <summary>
        /// Passes cam_list, arrange_mode and the rectangle x, y, w, h to the control unchanged. The
        /// wrapper does not parse cam_list or check the rectangle. All geometry is short, so a
        /// caller holding int sizes must cast: for example, (short)40000 arrives as -25536.
        /// </summary>
        public virtual short TS_auto_arrange_s(string cam_list, short arrange_mode, short x, short y, short w, short h)
        {
            // The guard passes the method's own name and MethodInvoke. The resulting exception
            // therefore names this call and marks it as a method invocation made while ocx is
            // null. Every wrapper below opens with the same guard.
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_auto_arrange_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Returns the control's short result as is. The wrapper neither checks it nor turns it
            // into an exception, so the caller must inspect it.
            return ocx.TS_auto_arrange_s(cam_list, arrange_mode, x, y, w, h);
        }

        /// <summary>
        /// Takes the same six arguments as TS_auto_arrange_s and passes them in the same order.
        /// Only the ocx member that receives them differs, so switching between the two needs no
        /// change at the call site.
        /// </summary>
        public virtual short TS_auto_create_windows_s(string cam_list, short arrange_mode, short x, short y, short w, short h)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_auto_create_windows_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_auto_create_windows_s(cam_list, arrange_mode, x, y, w, h);
        }

        /// <summary>
        /// cam_id is passed without a range check. An id the control does not know is reported only
        /// through the returned short.
        /// </summary>
        public virtual short TS_clear_custom_layer(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_clear_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_custom_layer(cam_id);
        }

        /// <summary>
        /// Returns the control's status without looking at it. A close the control refuses shows up
        /// only in that value, never as an exception from this wrapper.
        /// </summary>
        public virtual short TS_close_window(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_close_window", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_close_window(cam_id);
        }

        /// <summary>
        /// url, type, pwd, tx_serial and tx_reg_code go to the control in this order. The wrapper
        /// neither checks nor keeps any of them, so reconnecting means passing the credentials
        /// again.
        /// </summary>
        public virtual short TS_connect(string url, short type, string pwd, string tx_serial, string tx_reg_code)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_connect(url, type, pwd, tx_serial, tx_reg_code);
        }

        /// <summary>
        /// Same as TS_connect, with username inserted between type and pwd. Because every argument
        /// is a string apart from type, swapping two of them here would still compile and would
        /// send the credentials in the wrong positions.
        /// </summary>
        public virtual short TS_connect_advance(string url, short type, string username, string pwd, string tx_serial, string tx_reg_code)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_connect_advance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_connect_advance(url, type, username, pwd, tx_serial, tx_reg_code);
        }

        /// <summary>
        /// Returns nothing. The results come only through the four ref doubles, which ocx fills in.
        /// C# requires the caller to assign them before the call, and they must be read after it
        /// returns. There is no status value to say whether the conversion succeeded.
        /// </summary>
        public virtual void TS_convert_cam_pixel_into_ratio(short cam_id, short screen_x_pixel, short screen_y_pixel, ref double screen_x_ratio, ref double screen_y_ratio, ref double video_x_ratio, ref double video_y_ratio)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_convert_cam_pixel_into_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            // Passes screen_x_pixel and screen_y_pixel by value and the four ratio variables by
            // ref, in the order the control's signature declares.
            ocx.TS_convert_cam_pixel_into_ratio(cam_id, screen_x_pixel, screen_y_pixel, ref screen_x_ratio, ref screen_y_ratio, ref video_x_ratio, ref video_y_ratio);
        }

        /// <summary>
        /// Takes only cam_id and icon_id, fewer arguments than TS_enable_overlay_icon. The two ids
        /// are passed as given.
        /// </summary>
        public virtual short TS_disable_overlay_icon(short cam_id, short icon_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_disable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_disable_overlay_icon(cam_id, icon_id);
        }

        /// <summary>
        /// Takes no arguments and does not clear ocx, cookie or eventMulticaster. After it returns,
        /// the wrapper can still accept method calls and receive events.
        /// </summary>
        public virtual short TS_disconnect()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_disconnect();
        }

        /// <summary>
        /// is_flash is passed as a C# bool while every other flag in this wrapper is a short.
        /// Converting it to the COM boolean type is left to the interop layer.
        /// </summary>
        public virtual short TS_enable_overlay_icon(short cam_id, short icon_id, short icon_list_id, short x, short y, bool is_flash)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_enable_overlay_icon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_enable_overlay_icon(cam_id, icon_id, icon_list_id, x, y, is_flash);
        }

        /// <summary>
        /// name is a ref string. The caller reads the name from it after the call and the status
        /// from the return value. The wrapper hands back whatever ocx wrote, whatever the status
        /// was.
        /// </summary>
        public virtual short TS_get_alarm_name(short id, ref string name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_alarm_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_alarm_name(id, ref name);
        }

        /// <summary>
        /// The count arrives in au_ch_num and the status in the return value. Reading the return
        /// value as the channel count gives the wrong number.
        /// </summary>
        public virtual short TS_get_audio_channel_num(ref short au_ch_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_audio_channel_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_audio_channel_num(ref au_ch_num);
        }

        /// <summary>
        /// Same pattern as TS_get_audio_channel_num: level is filled by ref and the returned short
        /// is a separate status.
        /// </summary>
        public virtual short TS_get_audio_level(ref short level)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_audio_level", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_audio_level(ref level);
        }

        /// <summary>
        /// Same shape as TS_get_alarm_name: an id goes in, and the text comes back through the ref
        /// string. No caching happens here, so each call reaches the control.
        /// </summary>
        public virtual short TS_get_cam_name(short id, ref string cam_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_cam_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_cam_name(id, ref cam_name);
        }

        /// <summary>
        /// cam_num is the ref output for the count. The wrapper does not use it to size anything,
        /// so a caller looping over cameras must read it from this argument.
        /// </summary>
        public virtual short TS_get_cam_num(ref short cam_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_cam_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_cam_num(ref cam_num);
        }

        /// <summary>
        /// cam_mask is the only 64-bit value in the wrapper. TS_request_playback_thumbnail and
        /// TS_on_account_info use uint for their cam_mask. A value such as 4294967296 fits here but
        /// cannot be passed to or received from those members. target_path is passed as given.
        /// </summary>
        public virtual short TS_get_com_port_data(short type, string start_date_time, string end_date_time, string search_keyword, ulong cam_mask, ushort searchFilterMask, string target_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_com_port_data", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_com_port_data(type, start_date_time, end_date_time, search_keyword, cam_mask, searchFilterMask, target_path);
        }

        /// <summary>
        /// Returns object rather than a status. The status comes through out_rtn_code, and width,
        /// height, image size and timestamp also arrive by ref. The object is returned as received,
        /// so the caller must cast or unpack it itself.
        /// </summary>
        public virtual object TS_get_current_cam_image(short cam_index, ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_cam_image", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_current_cam_image(cam_index, ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }

        /// <summary>
        /// The timestamp comes back as a string in datetime_str. Nothing here parses it into a
        /// DateTime, so its format is whatever the control writes.
        /// </summary>
        public virtual short TS_get_current_frame_datetime(ref string datetime_str)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_current_frame_datetime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_current_frame_datetime(ref datetime_str);
        }

        /// <summary>
        /// The value is the return itself; there is no ref output. Unlike the ref-based getters,
        /// there is no separate status to check.
        /// </summary>
        public virtual short TS_get_digital_zoom(short cam_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_digital_zoom(cam_id);
        }

        /// <summary>
        /// Returns the control's short directly. TS_set_footage_extraction_protection takes the
        /// same short kind of value, so a read after a write can be compared as is.
        /// </summary>
        public virtual short TS_get_footage_extraction_protection()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_footage_extraction_protection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_footage_extraction_protection();
        }

        /// <summary>
        /// install_state is filled by ref for the given cam_id, and the return value is the status.
        /// </summary>
        public virtual short TS_get_install_state(short cam_id, ref short install_state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_install_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_install_state(cam_id, ref install_state);
        }

        /// <summary>
        /// The flag arrives as a short through the ref argument, not as a bool. The caller decides
        /// how to interpret its values.
        /// </summary>
        public virtual short TS_get_is_basic_admin_user(ref short is_basic_admin_user)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_basic_admin_user", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_basic_admin_user(ref is_basic_admin_user);
        }

        /// <summary>
        /// id is an int, wider than the short ids the other getters take. is_supported is a short
        /// filled by ref.
        /// </summary>
        public virtual short TS_get_is_support_feature(int id, ref short is_supported)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_is_support_feature", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_support_feature(id, ref is_supported);
        }

        /// <summary>
        /// Same ref-string pattern as TS_get_serial_num, but it calls a different ocx member, so
        /// the two may return different text.
        /// </summary>
        public virtual short TS_get_last_serial_num(ref string serial_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_last_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_last_serial_num(ref serial_num);
        }

        /// <summary>
        /// model is filled by ref, and the return value is the call's status.
        /// </summary>
        public virtual short TS_get_model(ref string model)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_model", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_model(ref model);
        }

        /// <summary>
        /// The most output-heavy call. Nine values come back by ref, and an object comes back as
        /// the return value. cam_num here is a ushort, while many other calls take a short camera
        /// id. The ref variables are passed in the declared order, so their types must match
        /// exactly.
        /// </summary>
        public virtual object TS_get_playback_thumbnail(ushort cam_num, ref short out_rtn_code, ref string cam_date_time, ref string cam_name, ref uint cam_image_size, ref ushort cam_image_type, ref ushort cam_resolution, ref ushort type, ref uint face_id, ref ushort error_state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_playback_thumbnail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_playback_thumbnail(cam_num, ref out_rtn_code, ref cam_date_time, ref cam_name, ref cam_image_size, ref cam_image_type, ref cam_resolution, ref type, ref face_id, ref error_state);
        }

        /// <summary>
        /// Returns a short with no arguments and no ref outputs. The wrapper assigns no unit to it.
        /// </summary>
        public virtual short TS_get_pwd_blackout_period()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_pwd_blackout_period", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_pwd_blackout_period();
        }

        /// <summary>
        /// serial_num is filled by ref and the call's status is returned.
        /// </summary>
        public virtual short TS_get_serial_num(ref string serial_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_serial_num", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_serial_num(ref serial_num);
        }

        /// <summary>
        /// w and h are both filled by ref for the given cam_id. They are short, so the control
        /// cannot report a size above 32767 through them.
        /// </summary>
        public virtual short TS_get_streaming_resolution_with_cam_id(short cam_id, ref short w, ref short h)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_streaming_resolution_with_cam_id", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_streaming_resolution_with_cam_id(cam_id, ref w, ref h);
        }

        /// <summary>
        /// state arrives by ref as a short, the same type as TS_on_system_state_changedEvent.state.
        /// Polled and pushed values can therefore be compared directly.
        /// </summary>
        public virtual short TS_get_system_state(ref short state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_system_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_system_state(ref state);
        }

        /// <summary>
        /// name is filled by ref. The wrapper keeps no copy of it.
        /// </summary>
        public virtual short TS_get_transmitter_name(ref string name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_get_transmitter_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_transmitter_name(ref name);
        }

        /// <summary>
        /// Takes a single cam_list string, the same form TS_show_window_s and the auto-arrange
        /// calls take. The string is not parsed here.
        /// </summary>
        public virtual short TS_hide_window_s(string cam_list)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_hide_window_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_hide_window_s(cam_list);
        }

        /// <summary>
        /// str is passed unchanged. This wrapper does not make event delivery wait for this call:
        /// the sink is connected in CreateSink whether or not TS_initialize has run.
        /// </summary>
        public virtual short TS_initialize(string str)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_initialize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_initialize(str);
        }

        /// <summary>
        /// is_mute is a short. The wrapper does not map a bool onto it, so the caller chooses the
        /// numeric value.
        /// </summary>
        public virtual short TS_mute_audio(short is_mute)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_mute_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_mute_audio(is_mute);
        }

        /// <summary>
        /// Takes no arguments. Playback state is kept by the control; this wrapper holds none.
        /// </summary>
        public virtual short TS_playback_backward()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_backward", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_playback_backward();
        }

        /// <summary>
        /// No-argument forward. TS_playback_forward_ex is the variant that takes a type.
        /// </summary>
        public virtual short TS_playback_forward()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_forward", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_playback_forward();
        }

        /// <summary>
        /// type is passed as a short without checking. Calling the plain forward method does not
        /// supply any default for it.
        /// </summary>
        public virtual short TS_playback_forward_ex(short type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_forward_ex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_playback_forward_ex(type);
        }

        /// <summary>
        /// No-argument forward. The wrapper does not track whether playback was running.
        /// </summary>
        public virtual short TS_playback_pause()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_pause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_playback_pause();
        }

        /// <summary>
        /// No-argument forward. Its result is the control's status for the request.
        /// </summary>
        public virtual short TS_playback_play()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_playback_play", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_playback_play();
        }

        /// <summary>
        /// Does not clear ocx or disconnect the sink. Any teardown it triggers happens inside the
        /// control, and later calls still pass the ocx null check.
        /// </summary>
        public virtual short TS_release_ctrl()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_release_ctrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_release_ctrl();
        }

        /// <summary>
        /// The return is only the control's status. The wrapper returns without waiting for any
        /// name data.
        /// </summary>
        public virtual short TS_request_cam_name()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_cam_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_cam_name();
        }

        /// <summary>
        /// Same as TS_request_cam_name but calls a different ocx member. It also returns only a
        /// status.
        /// </summary>
        public virtual short TS_request_cam_name_long()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_cam_name_long", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_cam_name_long();
        }

        /// <summary>
        /// Returns nothing, so the caller has no status value to check after this request.
        /// </summary>
        public virtual void TS_request_current_duplicated_rec_disk()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_current_duplicated_rec_disk", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_request_current_duplicated_rec_disk();
        }

        /// <summary>
        /// No arguments. The returned short is the only direct result.
        /// </summary>
        public virtual short TS_request_hdd_info()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_hdd_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_hdd_info();
        }

        /// <summary>
        /// No arguments. The returned short reports the request, not the recording rate.
        /// </summary>
        public virtual short TS_request_is_100fps_recording()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_is_100fps_recording", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_is_100fps_recording();
        }

        /// <summary>
        /// Takes seven arguments: mode as ushort, cam_mask, type, max and filter as uint, and two
        /// date strings, all passed unchanged. Because cam_mask is uint here, it cannot carry the
        /// high 32 bits that TS_get_com_port_data accepts.
        /// </summary>
        public virtual short TS_request_playback_thumbnail(ushort mode, uint cam_mask, string date_time, string end_date_time, uint type, uint max, uint filter)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_playback_thumbnail", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_playback_thumbnail(mode, cam_mask, date_time, end_date_time, type, max, filter);
        }

        /// <summary>
        /// start_date_time, log_type, number_of_log and target_path go to the control in this
        /// order. number_of_log is a short, so counts above 32767 cannot be asked for.
        /// </summary>
        public virtual short TS_request_recording_log(string start_date_time, short log_type, short number_of_log, string target_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_log", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_recording_log(start_date_time, log_type, number_of_log, target_path);
        }

        /// <summary>
        /// No arguments. It returns only the request status.
        /// </summary>
        public virtual short TS_request_recording_log_range()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_request_recording_log_range", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_recording_log_range();
        }

        /// <summary>
        /// channel is passed as a short. It is not compared against the count from
        /// TS_get_audio_channel_num before the call.
        /// </summary>
        public virtual short TS_select_audio_channel(short channel)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_select_audio_channel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_audio_channel(channel);
        }

        /// <summary>
        /// The timestamp is passed as seven separate ints from year down to millisec, with no
        /// combining or range check, so a value such as mon 13 reaches the control unchanged.
        /// dataLen is passed on its own and is not compared with data.Length. Likewise, encoding is
        /// not applied to data here.
        /// </summary>
        public virtual short TS_send_data_storage_protocol(byte searchDataInfoType, ushort camIndex, int year, int mon, int day, int hour, int min, int sec, int millisec, int dataLen, string data, ushort encoding)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_send_data_storage_protocol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_send_data_storage_protocol(searchDataInfoType, camIndex, year, mon, day, hour, min, sec, millisec, dataLen, data, encoding);
        }

        /// <summary>
        /// vol is a short, passed without clamping.
        /// </summary>
        public virtual short TS_set_audio_volume(short vol)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_audio_volume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_audio_volume(vol);
        }

        /// <summary>
        /// Takes cam_num as the id where TS_get_cam_name takes id. Both are short and both are
        /// passed as given.
        /// </summary>
        public virtual short TS_set_cam_name(short cam_num, string cam_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_cam_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_cam_name(cam_num, cam_name);
        }

        /// <summary>
        /// Returns nothing, so a rejected type or disk_num gives the caller no status here.
        /// </summary>
        public virtual void TS_set_current_duplicated_rec_disk(short type, short disk_num)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_current_duplicated_rec_disk", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_current_duplicated_rec_disk(type, disk_num);
        }

        /// <summary>
        /// buffer is an object passed as given. The wrapper does not check that its size matches
        /// layer_w by layer_h, and it does not copy or keep the buffer.
        /// </summary>
        public virtual short TS_set_custom_layer(short cam_id, object buffer, short layer_w, short layer_h, short orien_mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_custom_layer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_custom_layer(cam_id, buffer, layer_w, layer_h, orien_mode);
        }

        /// <summary>
        /// site_id and user_id are passed as strings in this order. They are not stored in the
        /// wrapper.
        /// </summary>
        public virtual short TS_set_dial_video_server_info(string site_id, string user_id)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_dial_video_server_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_dial_video_server_info(site_id, user_id);
        }

        /// <summary>
        /// The rectangle is given as four doubles in the order left, top, right, bottom. The
        /// wrapper does not swap reversed edges.
        /// </summary>
        public virtual short TS_set_digital_rect_zoom(short cam_id, double left, double top, double right, double bottom)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_rect_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_digital_rect_zoom(cam_id, left, top, right, bottom);
        }

        /// <summary>
        /// Passes four doubles followed by three shorts. is_animated and show_border are shorts,
        /// not bools, so the caller supplies their numeric values.
        /// </summary>
        public virtual short TS_set_digital_zoom(short cam_id, double center_x_ratio, double center_y_ratio, double dest_x_ratio, double dest_y_ratio, short ratio_percent, short is_animated, short show_border)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_digital_zoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_digital_zoom(cam_id, center_x_ratio, center_y_ratio, dest_x_ratio, dest_y_ratio, ratio_percent, is_animated, show_border);
        }

        /// <summary>
        /// The flag is a short passed unchanged.
        /// </summary>
        public virtual short TS_set_display_site_name_only(short display_site_name_only)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_display_site_name_only", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_display_site_name_only(display_site_name_only);
        }

        /// <summary>
        /// enabled is a short passed unchanged; it has no bool overload.
        /// </summary>
        public virtual short TS_set_enable_quad_decode(short enabled)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_enable_quad_decode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_enable_quad_decode(enabled);
        }

        /// <summary>
        /// Returns nothing, so the caller gets no status about the mode change from this call.
        /// </summary>
        public virtual void TS_set_fisheye_viewing_mode(short cam_id, short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_fisheye_viewing_mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_fisheye_viewing_mode(cam_id, mode);
        }

        /// <summary>
        /// The password is passed as a plain string and is not kept by the wrapper.
        /// </summary>
        public virtual short TS_set_footage_extraction_password(string password)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_footage_extraction_password", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_footage_extraction_password(password);
        }

        /// <summary>
        /// enable is a short. Its current value can be read back with
        /// TS_get_footage_extraction_protection.
        /// </summary>
        public virtual short TS_set_footage_extraction_protection(short enable)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_footage_extraction_protection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_footage_extraction_protection(enable);
        }

        /// <summary>
        /// Returns nothing. is_show is a short.
        /// </summary>
        public virtual void TS_set_is_show_object_debug_info(short is_show)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_debug_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_object_debug_info(is_show);
        }

        /// <summary>
        /// Returns nothing, with the same short flag type as the debug-info setter.
        /// </summary>
        public virtual void TS_set_is_show_object_info(short is_show)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_object_info(is_show);
        }

        /// <summary>
        /// mask is an int passed as given; no bits are added or removed here.
        /// </summary>
        public virtual void TS_set_is_show_object_subtype_info(int mask)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_is_show_object_subtype_info", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_is_show_object_subtype_info(mask);
        }

        /// <summary>
        /// Passes key and then v1 to v16 strictly in order. All are short, so moving one argument
        /// still compiles but shifts every later value to a different slot.
        /// </summary>
        public virtual short TS_set_key_value(short key, short v1, short v2, short v3, short v4, short v5, short v6, short v7, short v8, short v9, short v10, short v11, short v12, short v13, short v14, short v15, short v16)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_key_value", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_key_value(key, v1, v2, v3, v4, v5, v6, v7, v8, v9, v10, v11, v12, v13, v14, v15, v16);
        }

        /// <summary>
        /// The three throughput values are ushort, so negative numbers cannot be passed and 65535
        /// is the largest. Nothing is returned.
        /// </summary>
        public virtual void TS_set_network_throughput(ushort Lan, ushort broadband, ushort narrowband)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_network_throughput", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_network_throughput(Lan, broadband, narrowband);
        }

        /// <summary>
        /// fname is passed as given. The wrapper neither opens the file nor checks that it exists.
        /// </summary>
        public virtual short TS_set_overlay_icon_list(short icon_list_id, string fname)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_overlay_icon_list", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_overlay_icon_list(icon_list_id, fname);
        }

        /// <summary>
        /// type is a short passed unchanged.
        /// </summary>
        public virtual short TS_set_playback_type(short type)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_playback_type", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_playback_type(type);
        }

        /// <summary>
        /// quality is a short with no clamping in the wrapper.
        /// </summary>
        public virtual short TS_set_quality(short quality)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_quality", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_quality(quality);
        }

        /// <summary>
        /// site_name is passed without length or null checks.
        /// </summary>
        public virtual short TS_set_site_name(string site_name)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_site_name", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_site_name(site_name);
        }

        /// <summary>
        /// option is a short passed unchanged.
        /// </summary>
        public virtual short TS_set_specified_playback_cam_option(short option)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_specified_playback_cam_option", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_specified_playback_cam_option(option);
        }

        /// <summary>
        /// Passes fn and arg as two strings. The wrapper gives neither any meaning; both go to the
        /// control as they are.
        /// </summary>
        public virtual short TS_set_var(string fn, string arg)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_var", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_var(fn, arg);
        }

        /// <summary>
        /// mode is a short passed as given.
        /// </summary>
        public virtual short TS_set_video_aspect_ratio(short mode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_aspect_ratio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_aspect_ratio(mode);
        }

        /// <summary>
        /// value is a short passed unchanged.
        /// </summary>
        public virtual short TS_set_video_module(short value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_video_module", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_module(value);
        }

        /// <summary>
        /// cam_id and window_state are both short and are passed in that order.
        /// </summary>
        public virtual short TS_set_window_state(short cam_id, short window_state)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_window_state", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_window_state(cam_id, window_state);
        }

        /// <summary>
        /// full_path is passed as given. The wrapper does not create the directory or check it.
        /// </summary>
        public virtual short TS_set_working_path(string full_path)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_set_working_path", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_working_path(full_path);
        }

        /// <summary>
        /// Uses the same cam_list form as TS_hide_window_s. The string is not parsed here.
        /// </summary>
        public virtual short TS_show_window_s(string cam_list)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_show_window_s", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_show_window_s(cam_list);
        }

        /// <summary>
        /// No arguments. It returns only the control's status.
        /// </summary>
        public virtual short TS_start_audio()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_audio();
        }

        /// <summary>
        /// Passes seven arguments: backup_mode, the two date strings, size as uint, cam_list,
        /// target_full_path and frame_in_second as int. Nothing is validated here, so an end before
        /// the begin reaches the control unchanged.
        /// </summary>
        public virtual short TS_start_footage_extraction(short backup_mode, string begin_date_time, string end_date_time, uint size, string cam_list, string target_full_path, int frame_in_second)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_footage_extraction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_footage_extraction(backup_mode, begin_date_time, end_date_time, size, cam_list, target_full_path, frame_in_second);
        }

        /// <summary>
        /// Same as TS_start_footage_extraction except that option, a short, is inserted before
        /// frame_in_second. A call converted from the plain version must add option at that
        /// position, or the frame rate and option slots get mixed up.
        /// </summary>
        public virtual short TS_start_footage_extraction_with_resume(short backup_mode, string begin_date_time, string end_date_time, uint size, string cam_list, string target_full_path, short option, int frame_in_second)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_footage_extraction_with_resume", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_footage_extraction_with_resume(backup_mode, begin_date_time, end_date_time, size, cam_list, target_full_path, option, frame_in_second);
        }

        /// <summary>
        /// No arguments. It returns the control's status.
        /// </summary>
        public virtual short TS_start_live()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_live", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_live();
        }

        /// <summary>
        /// camID is a uint and playbackMode a ushort here, while most calls use short camera ids. A
        /// camera number taken from a short must be converted before the call.
        /// </summary>
        public virtual short TS_start_playback_nearest_with_specified_cam(string start_time, string stop_time, uint camID, ushort playbackMode)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_start_playback_nearest_with_specified_cam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_playback_nearest_with_specified_cam(start_time, stop_time, camID, playbackMode);
        }

        /// <summary>
        /// No arguments. It returns the control's status.
        /// </summary>
        public virtual short TS_stop_audio()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_audio", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_audio();
        }

        /// <summary>
        /// No arguments. It returns the control's status. Progress or confirmation events already
        /// dispatched are not affected by this wrapper.
        /// </summary>
        public virtual short TS_stop_footage_extraction()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_footage_extraction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_footage_extraction();
        }

        /// <summary>
        /// No arguments. It returns the control's status.
        /// </summary>
        public virtual short TS_stop_live()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_live", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_live();
        }

        /// <summary>
        /// No arguments. It returns the control's status.
        /// </summary>
        public virtual short TS_stop_playback()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TS_stop_playback", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_stop_playback();
        }
        #endregion

        #region ConnectionPoint methods

        /// <summary>
        /// AxHost calls this to connect the event sink, using the ocx stored by AttachInterfaces.
        /// Any failure is swallowed, so the control then raises no events through this wrapper,
        /// while method calls still depend only on ocx.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created first and given this wrapper as parent, so its event
                // methods can call the internal RaiseOn methods.
                eventMulticaster = new AxGarraRex_VMS_PLAYBACKEventMulticaster(this);
                // Advises the multicaster on ocx for the _DGarraRex_VMS_PLAYBACKEvents interface.
                // If this throws, eventMulticaster is already assigned but cookie stays null.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ObneTro._DGarraRex_VMS_PLAYBACKEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this when the event connection is removed. Any exception from Disconnect is
        /// discarded, including the one a null cookie causes when CreateSink never finished, so
        /// teardown continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. The cast to the typed interface is the
        /// only place ocx is set. If GetOcx or the cast throws, the exception is swallowed and ocx
        /// stays null, so each TS_ call then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (ObneTro._DGarraRex_VMS_PLAYBACK)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The base AxHost handle creation runs only when ComControlStandIn.CreateHandle returns
        /// false. A true result means the base step is skipped completely.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        /// <summary>
        /// ComControlStandIn.ProcessMnemonic returns a nullable bool. A non-null value is returned
        /// as is; null falls through to AxHost's own mnemonic handling for charCode.
        /// </summary>
        protected override bool ProcessMnemonic(char charCode)
        {
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }

        /// <summary>
        /// ComControlStandIn.SetVisibleCore receives the requested visibility first.
        /// base.SetVisibleCore runs only when it returns false.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!Stubs.ActiveX.ComControlStandIn.SetVisibleCore(this, value))
                base.SetVisibleCore(value);
        }

        /// <summary>
        /// Explicit ISupportInitialize implementation. It is reached through the interface, as
        /// designer-generated initialization code does.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            // base.EndInit finishes AxHost's initialization before ComControlStandIn.EndInit gets
            // the control, so the helper always sees a control whose base initialization is done.
            base.EndInit();
            Stubs.ActiveX.ComControlStandIn.EndInit(this);
        }
        #endregion

        #region Events

        /// <summary>
        /// Public field-like event. Its backing delegate is the one RaiseOnTS_on_error tests, so
        /// subscribers attached here are exactly those called by that raise method.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler TS_on_error;
        /// <summary>
        /// Calls every TS_on_error handler with the sender and argument object the multicaster
        /// supplies. With no handlers the error code is dropped silently. A handler exception
        /// propagates back into the multicaster's TS_on_error.
        /// </summary>
        internal void RaiseOnTS_on_error(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent e)
        {
            if (TS_on_error != null) TS_on_error(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler TS_on_system_state_changed;
        /// <summary>
        /// Calls the state-change handlers synchronously, in subscription order, on whatever thread
        /// the control used for the callback.
        /// </summary>
        internal void RaiseOnTS_on_system_state_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent e)
        {
            if (TS_on_system_state_changed != null) TS_on_system_state_changed(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler TS_on_event;
        /// <summary>
        /// Handlers of TS_on_event get eventid, srcID, state and datetime in one object. The raise
        /// method reads nothing from it after they return.
        /// </summary>
        internal void RaiseOnTS_on_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEvent e)
        {
            if (TS_on_event != null) TS_on_event(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler TS_on_log_file_finished;
        /// <summary>
        /// Calls handlers with req_log_type. Changes a handler makes to the field are not returned
        /// to the control.
        /// </summary>
        internal void RaiseOnTS_on_log_file_finished(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEvent e)
        {
            if (TS_on_log_file_finished != null) TS_on_log_file_finished(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler TS_on_switch_changed;
        /// <summary>
        /// Calls handlers with sw_id as received; the value is not mapped here.
        /// </summary>
        internal void RaiseOnTS_on_switch_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEvent e)
        {
            if (TS_on_switch_changed != null) TS_on_switch_changed(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler TS_on_associated_cam;
        /// <summary>
        /// Calls handlers with the camera list string exactly as the control sent it.
        /// </summary>
        internal void RaiseOnTS_on_associated_cam(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEvent e)
        {
            if (TS_on_associated_cam != null) TS_on_associated_cam(sender, e);
        }

        public event EventHandler TS_on_recording_log_file_generated;
        /// <summary>
        /// Raised with EventArgs.Empty by the multicaster, so handlers learn only that the
        /// notification happened.
        /// </summary>
        internal void RaiseOnTS_on_recording_log_file_generated(object sender, EventArgs e)
        {
            if (TS_on_recording_log_file_generated != null) TS_on_recording_log_file_generated(sender, e);
        }

        public event EventHandler TS_on_dialback_success;
        /// <summary>
        /// No data beyond the sender. The multicaster always passes EventArgs.Empty.
        /// </summary>
        internal void RaiseOnTS_on_dialback_success(object sender, EventArgs e)
        {
            if (TS_on_dialback_success != null) TS_on_dialback_success(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler TS_on_dialback_authentication_request;
        /// <summary>
        /// Handlers may change e's input_ fields. After this returns, the multicaster copies five
        /// of them back to the control. When several handlers are subscribed, they share one e, so
        /// the last handler to write a field decides its value.
        /// </summary>
        internal void RaiseOnTS_on_dialback_authentication_request(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent e)
        {
            if (TS_on_dialback_authentication_request != null) TS_on_dialback_authentication_request(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler TS_on_footage_progress_info;
        /// <summary>
        /// Calls handlers with both overall and per-file progress values in one object.
        /// </summary>
        internal void RaiseOnTS_on_footage_progress_info(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent e)
        {
            if (TS_on_footage_progress_info != null) TS_on_footage_progress_info(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler TS_on_recording_log_range;
        /// <summary>
        /// Calls handlers with the start and end strings of the range, unparsed.
        /// </summary>
        internal void RaiseOnTS_on_recording_log_range(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent e)
        {
            if (TS_on_recording_log_range != null) TS_on_recording_log_range(sender, e);
        }

        public event EventHandler TS_on_transmitter_settings_received;
        /// <summary>
        /// Raised with EventArgs.Empty. The settings themselves are not part of the event.
        /// </summary>
        internal void RaiseOnTS_on_transmitter_settings_received(object sender, EventArgs e)
        {
            if (TS_on_transmitter_settings_received != null) TS_on_transmitter_settings_received(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler TS_on_footage_extraction_confirm;
        /// <summary>
        /// Handlers answer through e.accept, which the multicaster copies back into the control's
        /// ref parameter once this method returns. If no handler is subscribed, the control
        /// receives its own accept value unchanged.
        /// </summary>
        internal void RaiseOnTS_on_footage_extraction_confirm(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e)
        {
            if (TS_on_footage_extraction_confirm != null) TS_on_footage_extraction_confirm(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler TS_on_recording_info;
        /// <summary>
        /// Calls handlers with six recording fields. recording_media_mask is a ushort passed on
        /// unchanged.
        /// </summary>
        internal void RaiseOnTS_on_recording_info(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEvent e)
        {
            if (TS_on_recording_info != null) TS_on_recording_info(sender, e);
        }

        /// <summary>
        /// Raises the event stored in the private TS_on_recording_info_changedEvent field, not a
        /// field-like public event. No handler runs while that field is null.
        /// </summary>
        internal void RaiseOnTS_on_recording_info_changed(object sender, EventArgs e)
        {
            if (TS_on_recording_info_changedEvent != null) TS_on_recording_info_changedEvent(sender, e);
        }

        /// <summary>
        /// Calls the left-button-down handler list from the private field. x and y are shorts as
        /// the control reported them.
        /// </summary>
        internal void RaiseOnTS_on_mouse_left_button_down(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent e)
        {
            if (TS_on_mouse_left_button_downEvent != null) TS_on_mouse_left_button_downEvent(sender, e);
        }

        /// <summary>
        /// Calls the private 100 fps handler list; nothing is raised while that field is null.
        /// </summary>
        internal void RaiseOnTS_on_100_fps_recording_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent e)
        {
            if (TS_on_100_fps_recording_receivedEvent != null) TS_on_100_fps_recording_receivedEvent(sender, e);
        }

        /// <summary>
        /// Calls the armed-state handlers with is_armed and is_enabled together.
        /// </summary>
        internal void RaiseOnTS_on_armed_state_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEvent e)
        {
            if (TS_on_armed_state_changedEvent != null) TS_on_armed_state_changedEvent(sender, e);
        }

        /// <summary>
        /// Calls the security switch handlers with type and is_enabled.
        /// </summary>
        internal void RaiseOnTS_on_security_switch_state_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEvent e)
        {
            if (TS_on_security_switch_state_changedEvent != null) TS_on_security_switch_state_changedEvent(sender, e);
        }

        /// <summary>
        /// Calls the HDD info handlers. size is an int here, narrower than the 64-bit masks
        /// elsewhere.
        /// </summary>
        internal void RaiseOnTS_on_hdd_info_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEvent e)
        {
            if (TS_on_hdd_info_receivedEvent != null) TS_on_hdd_info_receivedEvent(sender, e);
        }

        /// <summary>
        /// Calls the pa_wav handlers with the EventArgs the multicaster passes, which is always
        /// EventArgs.Empty.
        /// </summary>
        internal void RaiseOnTS_on_pa_wav_finished(object sender, EventArgs e)
        {
            if (TS_on_pa_wav_finishedEvent != null) TS_on_pa_wav_finishedEvent(sender, e);
        }

        /// <summary>
        /// Calls the right-button handlers. The argument object has the same fields as the
        /// left-button event.
        /// </summary>
        internal void RaiseOnTS_on_mouse_right_button_down(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e)
        {
            if (TS_on_mouse_right_button_downEvent != null) TS_on_mouse_right_button_downEvent(sender, e);
        }

        /// <summary>
        /// Calls the fullscreen-stopped handlers with EventArgs.Empty.
        /// </summary>
        internal void RaiseOnTS_on_fullscreen_stopped(object sender, EventArgs e)
        {
            if (TS_on_fullscreen_stoppedEvent != null) TS_on_fullscreen_stoppedEvent(sender, e);
        }

        /// <summary>
        /// Calls the setting-saved handlers with is_saved.
        /// </summary>
        internal void RaiseOnTS_on_setting_saved(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEvent e)
        {
            if (TS_on_setting_savedEvent != null) TS_on_setting_savedEvent(sender, e);
        }

        /// <summary>
        /// Calls the remote PA status handlers with a single short.
        /// </summary>
        internal void RaiseOnTS_on_remote_pa_status_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent e)
        {
            if (TS_on_remote_pa_status_receivedEvent != null) TS_on_remote_pa_status_receivedEvent(sender, e);
        }

        /// <summary>
        /// Calls the playback event handlers. The argument object has the same four fields as
        /// TS_on_event, but it is a different type, so one handler method cannot serve both events.
        /// </summary>
        internal void RaiseOnTS_on_playback_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent e)
        {
            if (TS_on_playback_eventEvent != null) TS_on_playback_eventEvent(sender, e);
        }

        /// <summary>
        /// Calls the matrix initialization handlers stored in the private field.
        /// </summary>
        internal void RaiseOnTS_event_matrix_on_initialization_finished(object sender, EventArgs e)
        {
            if (TS_event_matrix_on_initialization_finishedEvent != null) TS_event_matrix_on_initialization_finishedEvent(sender, e);
        }

        /// <summary>
        /// Calls the action initialization handlers. It is separate from the matrix one, so each
        /// completion is reported on its own.
        /// </summary>
        internal void RaiseOnTS_event_action_on_initialization_finished(object sender, EventArgs e)
        {
            if (TS_event_action_on_initialization_finishedEvent != null) TS_event_action_on_initialization_finishedEvent(sender, e);
        }

        /// <summary>
        /// Calls the HDD list handlers with the list string as received.
        /// </summary>
        internal void RaiseOnTS_on_check_hdd_list_result(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent e)
        {
            if (TS_on_check_hdd_list_resultEvent != null) TS_on_check_hdd_list_resultEvent(sender, e);
        }

        /// <summary>
        /// Calls the arm schedule handlers with EventArgs.Empty.
        /// </summary>
        internal void RaiseOnTS_on_arm_schedule_initialized(object sender, EventArgs e)
        {
            if (TS_on_arm_schedule_initializedEvent != null) TS_on_arm_schedule_initializedEvent(sender, e);
        }

        /// <summary>
        /// Calls the modem info handlers with all seven values in one object.
        /// </summary>
        internal void RaiseOnTS_on_3g_usb_modem_info_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent e)
        {
            if (TS_on_3g_usb_modem_info_receivedEvent != null) TS_on_3g_usb_modem_info_receivedEvent(sender, e);
        }

        /// <summary>
        /// Calls the account info handlers. The masks and idle time keep their unsigned types.
        /// </summary>
        internal void RaiseOnTS_on_account_info(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent e)
        {
            if (TS_on_account_infoEvent != null) TS_on_account_infoEvent(sender, e);
        }

        /// <summary>
        /// Calls the camera name handlers with one undivided string.
        /// </summary>
        internal void RaiseOnTS_on_cam_name_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent e)
        {
            if (TS_on_cam_name_receivedEvent != null) TS_on_cam_name_receivedEvent(sender, e);
        }

        /// <summary>
        /// Calls the double-click handlers from the private field.
        /// </summary>
        internal void RaiseOnTS_on_mouse_left_double_click(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e)
        {
            if (TS_on_mouse_left_double_clickEvent != null) TS_on_mouse_left_double_clickEvent(sender, e);
        }

        /// <summary>
        /// Calls the COM port data handlers. The multicaster then copies e.start_date_time and
        /// e.data back to the control, so handlers can replace either string.
        /// </summary>
        internal void RaiseOnTS_on_com_port_run_time_data_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e)
        {
            if (TS_on_com_port_run_time_data_receivedEvent != null) TS_on_com_port_run_time_data_receivedEvent(sender, e);
        }

        /// <summary>
        /// Public event for mouse moves. Its x and y are int, unlike the short coordinates of the
        /// button events.
        /// </summary>
        public event _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler nxm_on_mouse_move;
        /// <summary>
        /// Calls mouse-move handlers with int coordinates. Every call allocates a new argument
        /// object in the multicaster.
        /// </summary>
        internal void RaiseOnnxm_on_mouse_move(object sender, _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent e)
        {
            if (nxm_on_mouse_move != null) nxm_on_mouse_move(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler TS_on_osd_link_clicked;
        /// <summary>
        /// Calls handlers with two strings, type and str, both unparsed.
        /// </summary>
        internal void RaiseOnTS_on_osd_link_clicked(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent e)
        {
            if (TS_on_osd_link_clicked != null) TS_on_osd_link_clicked(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler TS_on_time_sync_info_received;
        /// <summary>
        /// Calls handlers with the time sync fields. time_zone_sign is an sbyte, the only signed
        /// byte among the event fields.
        /// </summary>
        internal void RaiseOnTS_on_time_sync_info_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent e)
        {
            if (TS_on_time_sync_info_received != null) TS_on_time_sync_info_received(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler TS_on_event_suspension_received_event;
        /// <summary>
        /// Calls handlers with three strings named as arrays. They arrive as plain strings and are
        /// not split here.
        /// </summary>
        internal void RaiseOnTS_on_event_suspension_received_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent e)
        {
            if (TS_on_event_suspension_received_event != null) TS_on_event_suspension_received_event(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler TS_on_footage_extraction_protection_enable_received_event;
        /// <summary>
        /// Calls handlers with a single short enable, the same type
        /// TS_get_footage_extraction_protection returns.
        /// </summary>
        internal void RaiseOnTS_on_footage_extraction_protection_enable_received_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e)
        {
            if (TS_on_footage_extraction_protection_enable_received_event != null) TS_on_footage_extraction_protection_enable_received_event(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler TS_on_cam_name_long_received;
        /// <summary>
        /// Calls handlers with descriptionList as one string.
        /// </summary>
        internal void RaiseOnTS_on_cam_name_long_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e)
        {
            if (TS_on_cam_name_long_received != null) TS_on_cam_name_long_received(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler TS_on_audio_source_settings_received;
        /// <summary>
        /// Calls handlers with four uint values, passed on without change.
        /// </summary>
        internal void RaiseOnTS_on_audio_source_settings_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent e)
        {
            if (TS_on_audio_source_settings_received != null) TS_on_audio_source_settings_received(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler TS_on_search_com_port_data_file_generated;
        /// <summary>
        /// Calls handlers with a short result.
        /// </summary>
        internal void RaiseOnTS_on_search_com_port_data_file_generated(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e)
        {
            if (TS_on_search_com_port_data_file_generated != null) TS_on_search_com_port_data_file_generated(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler TS_on_request_playback_thumbnail_event;
        /// <summary>
        /// Calls handlers with a uint cam_mask, the same width TS_request_playback_thumbnail takes.
        /// </summary>
        internal void RaiseOnTS_on_request_playback_thumbnail_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent e)
        {
            if (TS_on_request_playback_thumbnail_event != null) TS_on_request_playback_thumbnail_event(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler TS_on_playback_thumbnail_received_event;
        /// <summary>
        /// Calls handlers with a ushort cam_num, the same type TS_get_playback_thumbnail accepts,
        /// so it can be passed straight to that call.
        /// </summary>
        internal void RaiseOnTS_on_playback_thumbnail_received_event(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e)
        {
            if (TS_on_playback_thumbnail_received_event != null) TS_on_playback_thumbnail_received_event(sender, e);
        }

        public event EventHandler TS_on_playback_thumbnail_receive_ended_event;
        /// <summary>
        /// Raised with EventArgs.Empty; it carries no count of the thumbnails received.
        /// </summary>
        internal void RaiseOnTS_on_playback_thumbnail_receive_ended_event(object sender, EventArgs e)
        {
            if (TS_on_playback_thumbnail_receive_ended_event != null) TS_on_playback_thumbnail_receive_ended_event(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler TS_on_mouse_left_up;
        /// <summary>
        /// Calls left-button-up handlers with id, x and y as shorts.
        /// </summary>
        internal void RaiseOnTS_on_mouse_left_up(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent e)
        {
            if (TS_on_mouse_left_up != null) TS_on_mouse_left_up(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler TS_on_request_current_duplicated_rec_disk;
        /// <summary>
        /// Calls handlers with disk_num and available_mask, both short.
        /// </summary>
        internal void RaiseOnTS_on_request_current_duplicated_rec_disk(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e)
        {
            if (TS_on_request_current_duplicated_rec_disk != null) TS_on_request_current_duplicated_rec_disk(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler TS_on_associated_fisheye_changed;
        /// <summary>
        /// Calls handlers with two ushort values.
        /// </summary>
        internal void RaiseOnTS_on_associated_fisheye_changed(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e)
        {
            if (TS_on_associated_fisheye_changed != null) TS_on_associated_fisheye_changed(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler TS_on_intrusion_area_received;
        /// <summary>
        /// Calls handlers with one area of up to twelve points. All twelve pairs are always present
        /// whatever number_of_points says.
        /// </summary>
        internal void RaiseOnTS_on_intrusion_area_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent e)
        {
            if (TS_on_intrusion_area_received != null) TS_on_intrusion_area_received(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler TS_on_missing_object_area_received;
        /// <summary>
        /// Calls handlers with the same layout as the intrusion area event, but through a separate
        /// type and handler list.
        /// </summary>
        internal void RaiseOnTS_on_missing_object_area_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent e)
        {
            if (TS_on_missing_object_area_received != null) TS_on_missing_object_area_received(sender, e);
        }

        public event _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler TS_on_line_crossing_line_received;
        /// <summary>
        /// Calls handlers with one line's two points plus its byte fields.
        /// </summary>
        internal void RaiseOnTS_on_line_crossing_line_received(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent e)
        {
            if (TS_on_line_crossing_line_received != null) TS_on_line_crossing_line_received(sender, e);
        }

        public event EventHandler TS_on_finish_camera_properties_event_received;
        /// <summary>
        /// Raised with EventArgs.Empty by the last method of the multicaster.
        /// </summary>
        internal void RaiseOnTS_on_finish_camera_properties_event_received(object sender, EventArgs e)
        {
            if (TS_on_finish_camera_properties_event_received != null) TS_on_finish_camera_properties_event_received(sender, e);
        }
        #endregion
    }

    /// <summary>
    /// Handler signature for TS_on_error. Like every delegate below, it takes the wrapper as sender
    /// and a plain class rather than an EventArgs subtype.
    /// </summary>
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEvent e);

    /// <summary>
    /// Handler signature for the dialback request. Its argument's input_ fields are writable and
    /// are read back after the handlers run.
    /// </summary>
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent e);

    /// <summary>
    /// Handler signature for the extraction confirm. Handlers answer by setting e.accept.
    /// </summary>
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e);

    /// <summary>
    /// Handler signature for COM port run-time data. Changes to e.start_date_time and e.data are
    /// returned to the control.
    /// </summary>
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e);

    /// <summary>
    /// Handler signature for mouse moves. The only coordinates given as int are in its argument.
    /// </summary>
    public delegate void _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent e);

    public delegate void _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler(object sender, _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent e);

    /// <summary>
    /// Argument object for TS_on_error. Its field is public and writable, but the multicaster never
    /// reads it back, so changing it affects only later handlers.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent
    {
        public short error_code;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent(short error_code)
        {
            this.error_code = error_code;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent
    {
        public short state;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent(short state)
        {
            this.state = state;
        }
    }

    /// <summary>
    /// Argument object for TS_on_event. It holds the four values in the order the control passes
    /// them; none of them are converted.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEvent
    {
        public short eventid;
        public short srcID;
        public short state;
        public string datetime;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEvent(short eventid, short srcID, short state, string datetime)
        {
            this.eventid = eventid;
            this.srcID = srcID;
            this.state = state;
            this.datetime = datetime;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEvent
    {
        public short req_log_type;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEvent(short req_log_type)
        {
            this.req_log_type = req_log_type;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEvent
    {
        public short sw_id;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEvent(short sw_id)
        {
            this.sw_id = sw_id;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEvent
    {
        public string cam_list;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEvent(string cam_list)
        {
            this.cam_list = cam_list;
        }
    }

    /// <summary>
    /// Argument object for the dialback request. After the handlers run, the multicaster copies
    /// input_is_accept, input_security_mode, input_tx_reg_code, input_username and input_password
    /// back to the control. output_tx_serial reaches the control by value only, so edits to it are
    /// lost.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent
    {
        public short input_is_accept;
        public short input_security_mode;
        public string input_tx_reg_code;
        public string input_username;
        public string input_password;
        public string output_tx_serial;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent(short input_is_accept, short input_security_mode, string input_tx_reg_code, string input_username, string input_password, string output_tx_serial)
        {
            this.input_is_accept = input_is_accept;
            this.input_security_mode = input_security_mode;
            this.input_tx_reg_code = input_tx_reg_code;
            this.input_username = input_username;
            this.input_password = input_password;
            this.output_tx_serial = output_tx_serial;
        }
    }

    /// <summary>
    /// Argument object for footage progress. It holds overall and per-file figures as shorts, along
    /// with the file name string.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent
    {
        public short progress_type;
        public short progress_percentage;
        public string downloading_file_name;
        public short downloading_file_percentage;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent(short progress_type, short progress_percentage, string downloading_file_name, short downloading_file_percentage)
        {
            this.progress_type = progress_type;
            this.progress_percentage = progress_percentage;
            this.downloading_file_name = downloading_file_name;
            this.downloading_file_percentage = downloading_file_percentage;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent
    {
        public string start_date_time;
        public string end_date_time;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent(string start_date_time, string end_date_time)
        {
            this.start_date_time = start_date_time;
            this.end_date_time = end_date_time;
        }
    }

    /// <summary>
    /// Argument object for the extraction confirm. Only accept is copied back after the handlers.
    /// Edits to the dates or size never reach the control.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent
    {
        public string begin_date_time;
        public string end_date_time;
        public uint size;
        public short accept;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent(string begin_date_time, string end_date_time, uint size, short accept)
        {
            this.begin_date_time = begin_date_time;
            this.end_date_time = end_date_time;
            this.size = size;
            this.accept = accept;
        }
    }

    /// <summary>
    /// Argument object for recording info. Five shorts and strings plus one ushort mask, all copied
    /// once in the constructor.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEvent
    {
        public short is_recording_enabled;
        public short is_time_lapse_enabled;
        public short time_lapse_mode;
        public short recording_mode;
        public string cam_list;
        public ushort recording_media_mask;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEvent(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            this.is_recording_enabled = is_recording_enabled;
            this.is_time_lapse_enabled = is_time_lapse_enabled;
            this.time_lapse_mode = time_lapse_mode;
            this.recording_mode = recording_mode;
            this.cam_list = cam_list;
            this.recording_media_mask = recording_media_mask;
        }
    }

    /// <summary>
    /// Argument object for left-button-down. The same id, x, y shape is repeated in the
    /// right-button, double-click and left-up classes.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent
    {
        public short id;
        public short x;
        public short y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent(short id, short x, short y)
        {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent
    {
        public short is_100_fps_recording;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent(short is_100_fps_recording)
        {
            this.is_100_fps_recording = is_100_fps_recording;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEvent
    {
        public short is_armed;
        public short is_enabled;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEvent(short is_armed, short is_enabled)
        {
            this.is_armed = is_armed;
            this.is_enabled = is_enabled;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEvent
    {
        public short type;
        public short is_enabled;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEvent(short type, short is_enabled)
        {
            this.type = type;
            this.is_enabled = is_enabled;
        }
    }

    /// <summary>
    /// Argument object for HDD info. size is an int, so it cannot hold a value above 2147483647.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEvent
    {
        public int size;
        public short used_percentage;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEvent(int size, short used_percentage)
        {
            this.size = size;
            this.used_percentage = used_percentage;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent
    {
        public short id;
        public short x;
        public short y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent(short id, short x, short y)
        {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEvent
    {
        public short is_saved;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEvent(short is_saved)
        {
            this.is_saved = is_saved;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent
    {
        public short status;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent(short status)
        {
            this.status = status;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent
    {
        public short eventid;
        public short srcID;
        public short state;
        public string datetime;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent(short eventid, short srcID, short state, string datetime)
        {
            this.eventid = eventid;
            this.srcID = srcID;
            this.state = state;
            this.datetime = datetime;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent
    {
        public string hdd_list;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent(string hdd_list)
        {
            this.hdd_list = hdd_list;
        }
    }

    /// <summary>
    /// Argument object for modem information. It holds seven values, and none of them are written
    /// back.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent
    {
        public short is_enable;
        public short mode;
        public string apn_1;
        public string apn_2;
        public string dial_no1;
        public string dial_no2;
        public short profile;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent(short is_enable, short mode, string apn_1, string apn_2, string dial_no1, string dial_no2, short profile)
        {
            this.is_enable = is_enable;
            this.mode = mode;
            this.apn_1 = apn_1;
            this.apn_2 = apn_2;
            this.dial_no1 = dial_no1;
            this.dial_no2 = dial_no2;
            this.profile = profile;
        }
    }

    /// <summary>
    /// Argument object for account information. cam_mask and switch_mask are uint and control_mask
    /// a ushort; their bits are not interpreted here.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent
    {
        public uint cam_mask;
        public ushort control_mask;
        public uint switch_mask;
        public ushort remote_idle_time_in_sec;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            this.cam_mask = cam_mask;
            this.control_mask = control_mask;
            this.switch_mask = switch_mask;
            this.remote_idle_time_in_sec = remote_idle_time_in_sec;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent
    {
        public string cam_name_list;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent(string cam_name_list)
        {
            this.cam_name_list = cam_name_list;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent
    {
        public short id;
        public short x;
        public short y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent(short id, short x, short y)
        {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent
    {
        public short type;
        public short source_type;
        public string start_date_time;
        public short cam_num;
        public string data;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent(short type, short source_type, string start_date_time, short cam_num, string data)
        {
            this.type = type;
            this.source_type = source_type;
            this.start_date_time = start_date_time;
            this.cam_num = cam_num;
            this.data = data;
        }
    }

    /// <summary>
    /// Argument object for mouse moves, with int coordinates where the button events use short.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent
    {
        public int x;
        public int y;

        public _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent
    {
        public string type;
        public string str;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent(string type, string str)
        {
            this.type = type;
            this.str = str;
        }
    }

    /// <summary>
    /// Argument object for time sync information. time_zone_sign is an sbyte, kept apart from the
    /// hour and minute shorts; this class does not combine them into an offset.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent
    {
        public short is_enabled;
        public sbyte time_zone_sign;
        public short time_zone_hour;
        public short time_zone_minute;
        public short time_zone_index;
        public string primary_server;
        public string secondary_server;
        public string country_name;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, string primary_server, string secondary_server, string country_name)
        {
            this.is_enabled = is_enabled;
            this.time_zone_sign = time_zone_sign;
            this.time_zone_hour = time_zone_hour;
            this.time_zone_minute = time_zone_minute;
            this.time_zone_index = time_zone_index;
            this.primary_server = primary_server;
            this.secondary_server = secondary_server;
            this.country_name = country_name;
        }
    }

    /// <summary>
    /// Argument object holding three parallel strings. Nothing checks that they describe the same
    /// number of entries.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent
    {
        public string eventIDArray;
        public string sourceIDArray;
        public string expiryTimeArray;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            this.eventIDArray = eventIDArray;
            this.sourceIDArray = sourceIDArray;
            this.expiryTimeArray = expiryTimeArray;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent
    {
        public short enable;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent(short enable)
        {
            this.enable = enable;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent
    {
        public string descriptionList;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent(string descriptionList)
        {
            this.descriptionList = descriptionList;
        }
    }

    /// <summary>
    /// Argument object with four uint audio values, stored as received.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent
    {
        public uint audio_reception_channel_installed;
        public uint audio_pa_channel_installed;
        public uint audio_reception_channel_internal;
        public uint audio_reception_channel_external;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external)
        {
            this.audio_reception_channel_installed = audio_reception_channel_installed;
            this.audio_pa_channel_installed = audio_pa_channel_installed;
            this.audio_reception_channel_internal = audio_reception_channel_internal;
            this.audio_reception_channel_external = audio_reception_channel_external;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent
    {
        public short result;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent(short result)
        {
            this.result = result;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent
    {
        public uint cam_mask;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent(uint cam_mask)
        {
            this.cam_mask = cam_mask;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent
    {
        public ushort cam_num;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent(ushort cam_num)
        {
            this.cam_num = cam_num;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent
    {
        public short id;
        public short x;
        public short y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent(short id, short x, short y)
        {
            this.id = id;
            this.x = x;
            this.y = y;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent
    {
        public short disk_num;
        public short available_mask;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent(short disk_num, short available_mask)
        {
            this.disk_num = disk_num;
            this.available_mask = available_mask;
        }
    }

    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent
    {
        public ushort cam_id;
        public ushort is_associated;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent(ushort cam_id, ushort is_associated)
        {
            this.cam_id = cam_id;
            this.is_associated = is_associated;
        }
    }

    /// <summary>
    /// Argument object for an intrusion area. It always carries twelve coordinate pairs.
    /// number_of_points is stored beside them, and nothing here clears or hides the pairs beyond
    /// that count.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent
    {
        public byte cam_id;
        public byte area_id;
        /// <summary>
        /// Byte count stored as the control sent it. A value above 12 is kept even though only
        /// twelve pairs exist.
        /// </summary>
        public byte number_of_points;
        public double point1_x;
        public double point1_y;
        public double point2_x;
        public double point2_y;
        public double point3_x;
        public double point3_y;
        public double point4_x;
        public double point4_y;
        public double point5_x;
        public double point5_y;
        public double point6_x;
        public double point6_y;
        public double point7_x;
        public double point7_y;
        public double point8_x;
        public double point8_y;
        public double point9_x;
        public double point9_y;
        public double point10_x;
        public double point10_y;
        public double point11_x;
        public double point11_y;
        public double point12_x;
        public double point12_y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            this.cam_id = cam_id;
            this.area_id = area_id;
            this.number_of_points = number_of_points;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
            this.point3_x = point3_x;
            this.point3_y = point3_y;
            this.point4_x = point4_x;
            this.point4_y = point4_y;
            this.point5_x = point5_x;
            this.point5_y = point5_y;
            this.point6_x = point6_x;
            this.point6_y = point6_y;
            this.point7_x = point7_x;
            this.point7_y = point7_y;
            this.point8_x = point8_x;
            this.point8_y = point8_y;
            this.point9_x = point9_x;
            this.point9_y = point9_y;
            this.point10_x = point10_x;
            this.point10_y = point10_y;
            this.point11_x = point11_x;
            this.point11_y = point11_y;
            this.point12_x = point12_x;
            this.point12_y = point12_y;
        }
    }

    /// <summary>
    /// Same layout as the intrusion area class: a byte header followed by twelve fixed coordinate
    /// pairs.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent
    {
        public byte cam_id;
        public byte area_id;
        public byte number_of_points;
        public double point1_x;
        public double point1_y;
        public double point2_x;
        public double point2_y;
        public double point3_x;
        public double point3_y;
        public double point4_x;
        public double point4_y;
        public double point5_x;
        public double point5_y;
        public double point6_x;
        public double point6_y;
        public double point7_x;
        public double point7_y;
        public double point8_x;
        public double point8_y;
        public double point9_x;
        public double point9_y;
        public double point10_x;
        public double point10_y;
        public double point11_x;
        public double point11_y;
        public double point12_x;
        public double point12_y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            this.cam_id = cam_id;
            this.area_id = area_id;
            this.number_of_points = number_of_points;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
            this.point3_x = point3_x;
            this.point3_y = point3_y;
            this.point4_x = point4_x;
            this.point4_y = point4_y;
            this.point5_x = point5_x;
            this.point5_y = point5_y;
            this.point6_x = point6_x;
            this.point6_y = point6_y;
            this.point7_x = point7_x;
            this.point7_y = point7_y;
            this.point8_x = point8_x;
            this.point8_y = point8_y;
            this.point9_x = point9_x;
            this.point9_y = point9_y;
            this.point10_x = point10_x;
            this.point10_y = point10_y;
            this.point11_x = point11_x;
            this.point11_y = point11_y;
            this.point12_x = point12_x;
            this.point12_y = point12_y;
        }
    }

    /// <summary>
    /// Argument object for a crossing line. It has two fixed points along with
    /// total_number_of_points and direction, both stored as bytes.
    /// </summary>
    public class _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent
    {
        public byte cam_id;
        public byte line_id;
        public byte total_number_of_points;
        public byte direction;
        public double point1_x;
        public double point1_y;
        public double point2_x;
        public double point2_y;

        public _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            this.cam_id = cam_id;
            this.line_id = line_id;
            this.total_number_of_points = total_number_of_points;
            this.direction = direction;
            this.point1_x = point1_x;
            this.point1_y = point1_y;
            this.point2_x = point2_x;
            this.point2_y = point2_y;
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM sees the multicaster only through
    /// _DGarraRex_VMS_PLAYBACKEvents, the interface the control calls through the connection point.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxGarraRex_VMS_PLAYBACKEventMulticaster : ObneTro._DGarraRex_VMS_PLAYBACKEvents
    {
        /// <summary>
        /// The wrapper that owns this sink. Every event is forwarded to one of its internal RaiseOn
        /// methods, with the wrapper itself as sender.
        /// </summary>
        private AxGarraRex_VMS_PLAYBACK parent;

        /// <summary>
        /// Stores the parent only. CreateSink passes the wrapper being connected, and the reference
        /// never changes afterwards.
        /// </summary>
        public AxGarraRex_VMS_PLAYBACKEventMulticaster(AxGarraRex_VMS_PLAYBACK parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Wraps error_code in a new argument object and raises it on the parent. The object is not
        /// kept after the call.
        /// </summary>
        public virtual void TS_on_error(short error_code)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_errorEvent(error_code);
            parent.RaiseOnTS_on_error(parent, e);
        }

        /// <summary>
        /// Same pattern: one new argument object per call, and nothing is returned to the control.
        /// </summary>
        public virtual void TS_on_system_state_changed(short state)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_system_state_changedEvent(state);
            parent.RaiseOnTS_on_system_state_changed(parent, e);
        }

        /// <summary>
        /// Copies the four values into a new object in the same order and raises TS_on_event.
        /// </summary>
        public virtual void TS_on_event(short eventid, short srcID, short state, string datetime)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_eventEvent(eventid, srcID, state, datetime);
            parent.RaiseOnTS_on_event(parent, e);
        }

        public virtual void TS_on_log_file_finished(short req_log_type)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_log_file_finishedEvent(req_log_type);
            parent.RaiseOnTS_on_log_file_finished(parent, e);
        }

        public virtual void TS_on_switch_changed(short sw_id)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_switch_changedEvent(sw_id);
            parent.RaiseOnTS_on_switch_changed(parent, e);
        }

        public virtual void TS_on_associated_cam(string cam_list)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_camEvent(cam_list);
            parent.RaiseOnTS_on_associated_cam(parent, e);
        }

        /// <summary>
        /// Raises with the shared EventArgs.Empty instance, so no object is allocated for this
        /// notification.
        /// </summary>
        public virtual void TS_on_recording_log_file_generated()
        {
            parent.RaiseOnTS_on_recording_log_file_generated(parent, EventArgs.Empty);
        }

        public virtual void TS_on_dialback_success()
        {
            parent.RaiseOnTS_on_dialback_success(parent, EventArgs.Empty);
        }

        /// <summary>
        /// Five values arrive by ref and output_tx_serial by value. All six seed the argument
        /// object so that handlers see the control's current values before deciding.
        /// </summary>
        public virtual void TS_on_dialback_authentication_request(ref short input_is_accept, ref short input_security_mode, ref string input_tx_reg_code, ref string input_username, ref string input_password, string output_tx_serial)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent(input_is_accept, input_security_mode, input_tx_reg_code, input_username, input_password, output_tx_serial);
            parent.RaiseOnTS_on_dialback_authentication_request(parent, e);
            // Copies the handlers' choices back into the ref parameters. For example, if a handler
            // sets e.input_is_accept to 1, the control sees 1 after this method returns. With no
            // handlers, each value goes back unchanged.
            input_is_accept = e.input_is_accept;
            input_security_mode = e.input_security_mode;
            input_tx_reg_code = e.input_tx_reg_code;
            input_username = e.input_username;
            // output_tx_serial is not copied back because the control passed it by value, so a
            // handler's change to it stays in e.
            input_password = e.input_password;
        }

        public virtual void TS_on_footage_progress_info(short progress_type, short progress_percentage, string downloading_file_name, short downloading_file_percentage)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_progress_infoEvent(progress_type, progress_percentage, downloading_file_name, downloading_file_percentage);
            parent.RaiseOnTS_on_footage_progress_info(parent, e);
        }

        public virtual void TS_on_recording_log_range(string start_date_time, string end_date_time)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_log_rangeEvent(start_date_time, end_date_time);
            parent.RaiseOnTS_on_recording_log_range(parent, e);
        }

        public virtual void TS_on_transmitter_settings_received()
        {
            parent.RaiseOnTS_on_transmitter_settings_received(parent, EventArgs.Empty);
        }

        /// <summary>
        /// accept arrives by ref, seeds e.accept, and after the handlers run it receives whatever
        /// value e.accept then holds.
        /// </summary>
        public virtual void TS_on_footage_extraction_confirm(string begin_date_time, string end_date_time, uint size, ref short accept)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent(begin_date_time, end_date_time, size, accept);
            parent.RaiseOnTS_on_footage_extraction_confirm(parent, e);
            // Without this copy, a handler's decision would stay in the argument object and the
            // control would keep its original accept value.
            accept = e.accept;
        }

        public virtual void TS_on_recording_info(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, string cam_list, ushort recording_media_mask)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_recording_infoEvent(is_recording_enabled, is_time_lapse_enabled, time_lapse_mode, recording_mode, cam_list, recording_media_mask);
            parent.RaiseOnTS_on_recording_info(parent, e);
        }

        /// <summary>
        /// Uses EventArgs.Empty; the parent raises it through its private handler field.
        /// </summary>
        public virtual void TS_on_recording_info_changed()
        {
            parent.RaiseOnTS_on_recording_info_changed(parent, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the argument object from id, x and y and raises the private left-button list.
        /// </summary>
        public virtual void TS_on_mouse_left_button_down(short id, short x, short y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_button_downEvent(id, x, y);
            parent.RaiseOnTS_on_mouse_left_button_down(parent, e);
        }

        public virtual void TS_on_100_fps_recording_received(short is_100_fps_recording)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent(is_100_fps_recording);
            parent.RaiseOnTS_on_100_fps_recording_received(parent, e);
        }

        public virtual void TS_on_armed_state_changed(short is_armed, short is_enabled)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_armed_state_changedEvent(is_armed, is_enabled);
            parent.RaiseOnTS_on_armed_state_changed(parent, e);
        }

        public virtual void TS_on_security_switch_state_changed(short type, short is_enabled)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_security_switch_state_changedEvent(type, is_enabled);
            parent.RaiseOnTS_on_security_switch_state_changed(parent, e);
        }

        /// <summary>
        /// Passes size and used_percentage as received; no unit conversion happens here.
        /// </summary>
        public virtual void TS_on_hdd_info_received(int size, short used_percentage)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_hdd_info_receivedEvent(size, used_percentage);
            parent.RaiseOnTS_on_hdd_info_received(parent, e);
        }

        public virtual void TS_on_pa_wav_finished()
        {
            parent.RaiseOnTS_on_pa_wav_finished(parent, EventArgs.Empty);
        }

        public virtual void TS_on_mouse_right_button_down(short id, short x, short y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_right_button_downEvent(id, x, y);
            parent.RaiseOnTS_on_mouse_right_button_down(parent, e);
        }

        public virtual void TS_on_fullscreen_stopped()
        {
            parent.RaiseOnTS_on_fullscreen_stopped(parent, EventArgs.Empty);
        }

        public virtual void TS_on_setting_saved(short is_saved)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_setting_savedEvent(is_saved);
            parent.RaiseOnTS_on_setting_saved(parent, e);
        }

        public virtual void TS_on_remote_pa_status_received(short status)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent(status);
            parent.RaiseOnTS_on_remote_pa_status_received(parent, e);
        }

        public virtual void TS_on_playback_event(short eventid, short srcID, short state, string datetime)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_eventEvent(eventid, srcID, state, datetime);
            parent.RaiseOnTS_on_playback_event(parent, e);
        }

        public virtual void TS_event_matrix_on_initialization_finished()
        {
            parent.RaiseOnTS_event_matrix_on_initialization_finished(parent, EventArgs.Empty);
        }

        public virtual void TS_event_action_on_initialization_finished()
        {
            parent.RaiseOnTS_event_action_on_initialization_finished(parent, EventArgs.Empty);
        }

        public virtual void TS_on_check_hdd_list_result(string hdd_list)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent(hdd_list);
            parent.RaiseOnTS_on_check_hdd_list_result(parent, e);
        }

        public virtual void TS_on_arm_schedule_initialized()
        {
            parent.RaiseOnTS_on_arm_schedule_initialized(parent, EventArgs.Empty);
        }

        public virtual void TS_on_3g_usb_modem_info_received(short is_enable, short mode, string apn_1, string apn_2, string dial_no1, string dial_no2, short profile)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_3g_usb_modem_info_receivedEvent(is_enable, mode, apn_1, apn_2, dial_no1, dial_no2, profile);
            parent.RaiseOnTS_on_3g_usb_modem_info_received(parent, e);
        }

        public virtual void TS_on_account_info(uint cam_mask, ushort control_mask, uint switch_mask, ushort remote_idle_time_in_sec)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_account_infoEvent(cam_mask, control_mask, switch_mask, remote_idle_time_in_sec);
            parent.RaiseOnTS_on_account_info(parent, e);
        }

        public virtual void TS_on_cam_name_received(string cam_name_list)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_receivedEvent(cam_name_list);
            parent.RaiseOnTS_on_cam_name_received(parent, e);
        }

        public virtual void TS_on_mouse_left_double_click(short id, short x, short y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent(id, x, y);
            parent.RaiseOnTS_on_mouse_left_double_click(parent, e);
        }

        /// <summary>
        /// start_date_time and data are ref; type, source_type and cam_num are by value. All five
        /// seed the argument object, but only the two ref strings are copied back.
        /// </summary>
        public virtual void TS_on_com_port_run_time_data_received(short type, short source_type, ref string start_date_time, short cam_num, ref string data)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent(type, source_type, start_date_time, cam_num, data);
            parent.RaiseOnTS_on_com_port_run_time_data_received(parent, e);
            // Writes back the handlers' version of both strings. If a handler replaced e.data with
            // a new string, the control sees that string after the call.
            start_date_time = e.start_date_time;
            data = e.data;
        }

        /// <summary>
        /// Forwards int coordinates. Like every method here, it runs synchronously on the thread
        /// the control calls from.
        /// </summary>
        public virtual void nxm_on_mouse_move(int x, int y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent e = new _DGarraRex_VMS_PLAYBACKEvents_nxm_on_mouse_moveEvent(x, y);
            parent.RaiseOnnxm_on_mouse_move(parent, e);
        }

        public virtual void TS_on_osd_link_clicked(string type, string str)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_osd_link_clickedEvent(type, str);
            parent.RaiseOnTS_on_osd_link_clicked(parent, e);
        }

        /// <summary>
        /// Copies all eight time sync values, including the sbyte sign, into a new object before
        /// raising.
        /// </summary>
        public virtual void TS_on_time_sync_info_received(short is_enabled, sbyte time_zone_sign, short time_zone_hour, short time_zone_minute, short time_zone_index, string primary_server, string secondary_server, string country_name)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent(is_enabled, time_zone_sign, time_zone_hour, time_zone_minute, time_zone_index, primary_server, secondary_server, country_name);
            parent.RaiseOnTS_on_time_sync_info_received(parent, e);
        }

        public virtual void TS_on_event_suspension_received_event(string eventIDArray, string sourceIDArray, string expiryTimeArray)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent(eventIDArray, sourceIDArray, expiryTimeArray);
            parent.RaiseOnTS_on_event_suspension_received_event(parent, e);
        }

        public virtual void TS_on_footage_extraction_protection_enable_received_event(short enable)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent(enable);
            parent.RaiseOnTS_on_footage_extraction_protection_enable_received_event(parent, e);
        }

        public virtual void TS_on_cam_name_long_received(string descriptionList)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent(descriptionList);
            parent.RaiseOnTS_on_cam_name_long_received(parent, e);
        }

        /// <summary>
        /// The four uint audio values are copied in the declared order. Swapping two constructor
        /// arguments would still compile, because all four share one type.
        /// </summary>
        public virtual void TS_on_audio_source_settings_received(uint audio_reception_channel_installed, uint audio_pa_channel_installed, uint audio_reception_channel_internal, uint audio_reception_channel_external)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_audio_source_settings_receivedEvent(audio_reception_channel_installed, audio_pa_channel_installed, audio_reception_channel_internal, audio_reception_channel_external);
            parent.RaiseOnTS_on_audio_source_settings_received(parent, e);
        }

        public virtual void TS_on_search_com_port_data_file_generated(short result)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent(result);
            parent.RaiseOnTS_on_search_com_port_data_file_generated(parent, e);
        }

        public virtual void TS_on_request_playback_thumbnail_event(uint cam_mask)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_playback_thumbnail_eventEvent(cam_mask);
            parent.RaiseOnTS_on_request_playback_thumbnail_event(parent, e);
        }

        /// <summary>
        /// cam_num stays a ushort through to the argument object.
        /// </summary>
        public virtual void TS_on_playback_thumbnail_received_event(ushort cam_num)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent(cam_num);
            parent.RaiseOnTS_on_playback_thumbnail_received_event(parent, e);
        }

        public virtual void TS_on_playback_thumbnail_receive_ended_event()
        {
            parent.RaiseOnTS_on_playback_thumbnail_receive_ended_event(parent, EventArgs.Empty);
        }

        public virtual void TS_on_mouse_left_up(short id, short x, short y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_mouse_left_upEvent(id, x, y);
            parent.RaiseOnTS_on_mouse_left_up(parent, e);
        }

        public virtual void TS_on_request_current_duplicated_rec_disk(short disk_num, short available_mask)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent(disk_num, available_mask);
            parent.RaiseOnTS_on_request_current_duplicated_rec_disk(parent, e);
        }

        public virtual void TS_on_associated_fisheye_changed(ushort cam_id, ushort is_associated)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent(cam_id, is_associated);
            parent.RaiseOnTS_on_associated_fisheye_changed(parent, e);
        }

        /// <summary>
        /// All 27 values are passed to the constructor in order. Each point's x comes before its y,
        /// so changing the order would silently swap coordinates.
        /// </summary>
        public virtual void TS_on_intrusion_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_intrusion_area_receivedEvent(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
            parent.RaiseOnTS_on_intrusion_area_received(parent, e);
        }

        /// <summary>
        /// Same 27-value layout as the intrusion area method, raised on the missing-object list.
        /// </summary>
        public virtual void TS_on_missing_object_area_received(byte cam_id, byte area_id, byte number_of_points, double point1_x, double point1_y, double point2_x, double point2_y, double point3_x, double point3_y, double point4_x, double point4_y, double point5_x, double point5_y, double point6_x, double point6_y, double point7_x, double point7_y, double point8_x, double point8_y, double point9_x, double point9_y, double point10_x, double point10_y, double point11_x, double point11_y, double point12_x, double point12_y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent(cam_id, area_id, number_of_points, point1_x, point1_y, point2_x, point2_y, point3_x, point3_y, point4_x, point4_y, point5_x, point5_y, point6_x, point6_y, point7_x, point7_y, point8_x, point8_y, point9_x, point9_y, point10_x, point10_y, point11_x, point11_y, point12_x, point12_y);
            parent.RaiseOnTS_on_missing_object_area_received(parent, e);
        }

        /// <summary>
        /// Passes the four byte fields and then the two points, in the order the control supplied
        /// them.
        /// </summary>
        public virtual void TS_on_line_crossing_line_received(byte cam_id, byte line_id, byte total_number_of_points, byte direction, double point1_x, double point1_y, double point2_x, double point2_y)
        {
            _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent e = new _DGarraRex_VMS_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent(cam_id, line_id, total_number_of_points, direction, point1_x, point1_y, point2_x, point2_y);
            parent.RaiseOnTS_on_line_crossing_line_received(parent, e);
        }

        /// <summary>
        /// Last notification of the interface. Like the other parameterless events, it raises with
        /// EventArgs.Empty.
        /// </summary>
        public virtual void TS_on_finish_camera_properties_event_received()
        {
            parent.RaiseOnTS_on_finish_camera_properties_event_received(parent, EventArgs.Empty);
        }
    }
}
