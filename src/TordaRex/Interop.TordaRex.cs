/*
 * Receives callbacks through the _DGarraRex_VMS_PROEvents interface and hands each one to a
 * managed delegate kept in a public field of the same name. Every callback method follows one
 * path: it reads its own delegate field and, if the field is non-null, invokes it with the
 * arguments unchanged and in the same order; otherwise it returns and does nothing. The methods
 * share no state with each other, so callbacks may arrive in any order and each one affects only
 * its own handler. Only code in the same assembly can construct the helper. A new helper starts
 * with every delegate field null, so it ignores every callback until handlers are assigned.
 * Besides the delegates it holds only the integer m_dwCookie, which no method here reads.
 */
namespace TordaRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType with FHidden marks the class as hidden in any exported type library.
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// can reach the object only through the _DGarraRex_VMS_PROEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DGarraRex_VMS_PROEvents_SinkHelper : _DGarraRex_VMS_PROEvents
    {
        /// <summary>
        /// Each delegate field holds the handler for one callback, and a null field means that
        /// callback is dropped. These are plain public fields rather than events, so any code
        /// holding the helper can replace or clear a handler with one assignment. A combined
        /// multicast delegate stored in a field runs all of its targets in order.
        /// </summary>
        public _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler m_nx_on_system_state_changedDelegate;
        public _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler m_nx_on_errorDelegate;
        public _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler m_nx_on_switch_changedDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler m_nxm_on_left_downDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_right_downEventHandler m_nxm_on_right_downDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_left_upEventHandler m_nxm_on_left_upDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_right_upEventHandler m_nxm_on_right_upDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEventHandler m_nxm_on_left_double_clickDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEventHandler m_nxm_on_right_double_clickDelegate;
        /// <summary>
        /// This is the handler for nx_on_event. It receives six values of mixed types in a fixed
        /// order: three shorts, a string, a byte and an int.
        /// </summary>
        public _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler m_nx_on_eventDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler m_nxm_on_drag_enterDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_leaveEventHandler m_nxm_on_drag_leaveDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEventHandler m_nxm_on_drag_dropDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler m_TS_on_video_mirroringDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler m_TS_on_video_exposureDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler m_TS_on_video_white_balanceDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler m_TS_on_video_flicker_less_controlDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler m_TS_on_video_iris_controlDelegate;
        /// <summary>
        /// Unlike the button down, up and double-click delegates above, which take two shorts, this
        /// mouse-move delegate takes two ints. A single handler method cannot serve both kinds
        /// without an adapter.
        /// </summary>
        public _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler m_nxm_on_mouse_moveDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler m_TS_on_security_switch_state_changedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler m_TS_on_armed_state_changedDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_mouse_leaveEventHandler m_nxm_on_mouse_leaveDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler m_TS_on_associated_camDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler m_TS_on_video_sharpnessDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler m_TS_on_camera_bcsDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler m_TS_on_account_infoDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_pa_wav_finishedEventHandler m_TS_on_pa_wav_finishedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler m_TS_on_log_file_finishedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler m_TS_on_recording_infoDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_recording_info_changedEventHandler m_TS_on_recording_info_changedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler m_TS_on_100_fps_recording_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler m_TS_on_com_port_setting_receviedDelegate;
        /// <summary>
        /// This delegate has two ref string parameters, so a handler assigned here can hand new
        /// strings back through the forwarding method.
        /// </summary>
        public _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler m_TS_on_com_port_run_time_data_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler m_TS_on_search_com_port_data_file_generatedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler m_TS_on_osd_link_clickedDelegate;
        /// <summary>
        /// Of this delegate's seven parameters, the first six are ref and only the last string is
        /// passed by value. Only the first six can carry values back to the caller.
        /// </summary>
        public _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler m_TS_on_dialback_authentication_requestDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler m_TS_on_req_resolution_changedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler m_TS_on_event_suspension_received_eventDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler m_TS_on_setting_savedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler m_TS_on_hdd_state_changedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler m_TS_on_video_day_night_modeDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler m_TS_on_video_sense_up_featureDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler m_TS_on_video_auto_iris_sensitivityDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_receivedEventHandler m_TS_on_external_cam_properties_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler m_TS_on_pa_setting_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler m_TS_on_set_pa_setting_ackDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler m_TS_on_remote_pa_status_receivedDelegate;
        /// <summary>
        /// This handler receives two ushorts, the same shape as the associated-fisheye handler
        /// further down.
        /// </summary>
        public _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler m_TS_on_audio_source_settings_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler m_nxm_on_drag_overDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler m_TS_on_download_ptz_driver_completedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler m_TS_on_associated_fisheye_changedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler m_TS_on_intrusion_area_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler m_TS_on_missing_object_area_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler m_TS_on_line_crossing_line_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_finish_camera_properties_event_receivedEventHandler m_TS_on_finish_camera_properties_event_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler m_TS_on_min_software_version_receivedDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler m_TS_on_playback_thumbnail_received_eventDelegate;
        public _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler m_TS_on_va_enabled_changedDelegate;
        /// <summary>
        /// The constructor sets this to zero, and no method in this class reads or changes it
        /// afterwards. Its value is whatever outside code stores there.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// For a call such as nx_on_system_state_changed(3), the value 3 reaches the delegate
        /// unchanged. When the field is null, the call returns without effect, the argument is
        /// discarded and no failure goes back to the caller.
        /// </summary>
        public void nx_on_system_state_changed(short a)
        {
            if (m_nx_on_system_state_changedDelegate != null)
            {
                m_nx_on_system_state_changedDelegate.Invoke(a);
                // Nothing follows the if, so both paths end the method with no result. Any
                // exception the handler throws leaves this method and goes back to the code that
                // raised the callback.
                return;
            }
        }

        public void nx_on_error(short a)
        {
            if (m_nx_on_errorDelegate != null)
            {
                m_nx_on_errorDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// This follows the same single-short pattern as nx_on_system_state_changed and
        /// nx_on_error. Each of the three has its own field, so setting one handler does not route
        /// the others.
        /// </summary>
        public void nx_on_switch_changed(short a)
        {
            if (m_nx_on_switch_changedDelegate != null)
            {
                m_nx_on_switch_changedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// The button down, up and double-click callbacks each carry two shorts, passed through in
        /// order. For example, nxm_on_left_down(120, 45) calls the delegate with (120, 45). Values
        /// outside -32768 to 32767 cannot arrive through these methods.
        /// </summary>
        public void nxm_on_left_down(short a, short b)
        {
            if (m_nxm_on_left_downDelegate != null)
            {
                m_nxm_on_left_downDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// This has the same two-short shape as the left-button method above. Only the field
        /// checked and invoked differs.
        /// </summary>
        public void nxm_on_right_down(short a, short b)
        {
            if (m_nxm_on_right_downDelegate != null)
            {
                m_nxm_on_right_downDelegate.Invoke(a, b);
                return;
            }
        }

        public void nxm_on_left_up(short a, short b)
        {
            if (m_nxm_on_left_upDelegate != null)
            {
                m_nxm_on_left_upDelegate.Invoke(a, b);
                return;
            }
        }

        public void nxm_on_right_up(short a, short b)
        {
            if (m_nxm_on_right_upDelegate != null)
            {
                m_nxm_on_right_upDelegate.Invoke(a, b);
                return;
            }
        }

        public void nxm_on_left_double_click(short a, short b)
        {
            if (m_nxm_on_left_double_clickDelegate != null)
            {
                m_nxm_on_left_double_clickDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// Like the other button callbacks, this double-click callback does no reordering or
        /// filtering. A handler sees exactly the pair that was passed in.
        /// </summary>
        public void nxm_on_right_double_click(short a, short b)
        {
            if (m_nxm_on_right_double_clickDelegate != null)
            {
                m_nxm_on_right_double_clickDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// nx_on_event forwards six values. The string d is passed on exactly as received, even
        /// when it is null or empty. The method checks only its delegate field, never its
        /// arguments.
        /// </summary>
        public void nx_on_event(short a, short b, short c, string d, byte e, int f)
        {
            if (m_nx_on_eventDelegate != null)
            {
                m_nx_on_eventDelegate.Invoke(a, b, c, d, e, f);
                return;
            }
        }

        /// <summary>
        /// Drag enter, drag drop and drag over all share the shape (string, int, int). Drag leave
        /// takes no arguments.
        /// </summary>
        public void nxm_on_drag_enter(string a, int b, int c)
        {
            if (m_nxm_on_drag_enterDelegate != null)
            {
                m_nxm_on_drag_enterDelegate.Invoke(a, b, c);
                return;
            }
        }

        /// <summary>
        /// A parameterless callback like this one only signals that something happened. If no
        /// handler is assigned, the notification is lost, because nothing is queued for a handler
        /// assigned later.
        /// </summary>
        public void nxm_on_drag_leave()
        {
            if (m_nxm_on_drag_leaveDelegate != null)
            {
                m_nxm_on_drag_leaveDelegate.Invoke();
                return;
            }
        }

        public void nxm_on_drag_drop(string a, int b, int c)
        {
            if (m_nxm_on_drag_dropDelegate != null)
            {
                m_nxm_on_drag_dropDelegate.Invoke(a, b, c);
                return;
            }
        }

        /// <summary>
        /// Mirroring takes four shorts. Exposure, white balance, flicker control, iris control,
        /// sharpness, sense-up and auto-iris sensitivity each take one short followed by three
        /// ushorts.
        /// </summary>
        public void TS_on_video_mirroring(short a, short b, short c, short d)
        {
            if (m_TS_on_video_mirroringDelegate != null)
            {
                m_TS_on_video_mirroringDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The three ushort arguments keep their full 0 to 65535 range. A value of 65535 reaches
        /// the handler as 65535, not -1, because the parameter types match the delegate exactly and
        /// no conversion happens.
        /// </summary>
        public void TS_on_video_exposure(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_exposureDelegate != null)
            {
                m_TS_on_video_exposureDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        public void TS_on_video_white_balance(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_white_balanceDelegate != null)
            {
                m_TS_on_video_white_balanceDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        public void TS_on_video_flicker_less_control(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_flicker_less_controlDelegate != null)
            {
                m_TS_on_video_flicker_less_controlDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        public void TS_on_video_iris_control(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_iris_controlDelegate != null)
            {
                m_TS_on_video_iris_controlDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The two ints here can carry values such as 70000, which the two-short pairs of the
        /// button callbacks cannot hold.
        /// </summary>
        public void nxm_on_mouse_move(int a, int b)
        {
            if (m_nxm_on_mouse_moveDelegate != null)
            {
                m_nxm_on_mouse_moveDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// The security-switch and armed-state callbacks each forward a pair of shorts in their
        /// original order.
        /// </summary>
        public void TS_on_security_switch_state_changed(short a, short b)
        {
            if (m_TS_on_security_switch_state_changedDelegate != null)
            {
                m_TS_on_security_switch_state_changedDelegate.Invoke(a, b);
                return;
            }
        }

        public void TS_on_armed_state_changed(short a, short b)
        {
            if (m_TS_on_armed_state_changedDelegate != null)
            {
                m_TS_on_armed_state_changedDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// This is parameterless like nxm_on_drag_leave. Because nothing is queued, a handler
        /// assigned after the callback fires never sees it.
        /// </summary>
        public void nxm_on_mouse_leave()
        {
            if (m_nxm_on_mouse_leaveDelegate != null)
            {
                m_nxm_on_mouse_leaveDelegate.Invoke();
                return;
            }
        }

        /// <summary>
        /// The single string goes to the handler unchecked. A null or empty value reaches it just
        /// as it was received.
        /// </summary>
        public void TS_on_associated_cam(string a)
        {
            if (m_TS_on_associated_camDelegate != null)
            {
                m_TS_on_associated_camDelegate.Invoke(a);
                return;
            }
        }

        public void TS_on_video_sharpness(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_sharpnessDelegate != null)
            {
                m_TS_on_video_sharpnessDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// The twelve arguments form three groups, each a string followed by three ushorts. Order
        /// is preserved, so a handler reading the second group gets e, f, g and h.
        /// </summary>
        public void TS_on_camera_bcs(string a, ushort b, ushort c, ushort d, string e, ushort f, ushort g, ushort h, string i, ushort j, ushort k, ushort l)
        {
            if (m_TS_on_camera_bcsDelegate != null)
            {
                m_TS_on_camera_bcsDelegate.Invoke(a, b, c, d, e, f, g, h, i, j, k, l);
                return;
            }
        }

        /// <summary>
        /// The arguments alternate between uint and ushort, as (uint, ushort, uint, ushort), and
        /// are forwarded in that order.
        /// </summary>
        public void TS_on_account_info(uint a, ushort b, uint c, ushort d)
        {
            if (m_TS_on_account_infoDelegate != null)
            {
                m_TS_on_account_infoDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// This is a parameterless completion callback. If no handler is set, it is simply dropped.
        /// </summary>
        public void TS_on_pa_wav_finished()
        {
            if (m_TS_on_pa_wav_finishedDelegate != null)
            {
                m_TS_on_pa_wav_finishedDelegate.Invoke();
                return;
            }
        }

        public void TS_on_log_file_finished(short a)
        {
            if (m_TS_on_log_file_finishedDelegate != null)
            {
                m_TS_on_log_file_finishedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// The arguments are four shorts, then a string, then a ushort. The string is forwarded
        /// even when it is null.
        /// </summary>
        public void TS_on_recording_info(short a, short b, short c, short d, string e, ushort f)
        {
            if (m_TS_on_recording_infoDelegate != null)
            {
                m_TS_on_recording_infoDelegate.Invoke(a, b, c, d, e, f);
                return;
            }
        }

        /// <summary>
        /// This is parameterless: it signals a change but carries no details, so a handler that
        /// needs the new values must get them some other way.
        /// </summary>
        public void TS_on_recording_info_changed()
        {
            if (m_TS_on_recording_info_changedDelegate != null)
            {
                m_TS_on_recording_info_changedDelegate.Invoke();
                return;
            }
        }

        public void TS_on_100_fps_recording_received(short a)
        {
            if (m_TS_on_100_fps_recording_receivedDelegate != null)
            {
                m_TS_on_100_fps_recording_receivedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// The two shorts are forwarded in order. The method name must stay spelled exactly as the
        /// interface member it implements.
        /// </summary>
        public void TS_on_com_port_setting_recevied(short a, short b)
        {
            if (m_TS_on_com_port_setting_receviedDelegate != null)
            {
                m_TS_on_com_port_setting_receviedDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// The handler receives references to c and e. If it assigns new strings, they replace this
        /// method's parameters and, because those are ref too, flow back to the caller. With no
        /// handler set, c and e come back unchanged. With a multicast delegate, each target sees
        /// the strings written by the one before it.
        /// </summary>
        public void TS_on_com_port_run_time_data_received(short a, short b, ref string c, short d, ref string e)
        {
            if (m_TS_on_com_port_run_time_data_receivedDelegate != null)
            {
                // Calling the delegate directly is the same as calling Invoke. The ref keywords
                // must match the delegate's signature for the write-back to happen.
                m_TS_on_com_port_run_time_data_receivedDelegate(a, b, ref c, d, ref e);
                return;
            }
        }

        public void TS_on_search_com_port_data_file_generated(short a)
        {
            if (m_TS_on_search_com_port_data_file_generatedDelegate != null)
            {
                m_TS_on_search_com_port_data_file_generatedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// Two strings are forwarded in order, unchecked.
        /// </summary>
        public void TS_on_osd_link_clicked(string a, string b)
        {
            if (m_TS_on_osd_link_clickedDelegate != null)
            {
                m_TS_on_osd_link_clickedDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// A handler can overwrite a through f (short, short, three strings, short), and those
        /// values go back to the caller. Any assignment to g stays inside the handler. With no
        /// handler set, all six ref values return exactly as the caller supplied them.
        /// </summary>
        public void TS_on_dialback_authentication_request(ref short a, ref short b, ref string c, ref string d, ref string e, ref short f, string g)
        {
            if (m_TS_on_dialback_authentication_requestDelegate != null)
            {
                m_TS_on_dialback_authentication_requestDelegate.Invoke(ref a, ref b, ref c, ref d, ref e, ref f, g);
                return;
            }
        }

        public void TS_on_available_mx_digital_zoom_ratio_received(string a)
        {
            if (m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate != null)
            {
                m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// Two shorts are forwarded in order.
        /// </summary>
        public void TS_on_req_resolution_changed(short a, short b)
        {
            if (m_TS_on_req_resolution_changedDelegate != null)
            {
                m_TS_on_req_resolution_changedDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// Three strings are forwarded in order; none is checked for null.
        /// </summary>
        public void TS_on_event_suspension_received_event(string a, string b, string c)
        {
            if (m_TS_on_event_suspension_received_eventDelegate != null)
            {
                m_TS_on_event_suspension_received_eventDelegate.Invoke(a, b, c);
                return;
            }
        }

        /// <summary>
        /// Single-short callback; like the others, it is dropped when its field is null.
        /// </summary>
        public void TS_on_setting_saved(short a)
        {
            if (m_TS_on_setting_savedDelegate != null)
            {
                m_TS_on_setting_savedDelegate.Invoke(a);
                return;
            }
        }

        public void TS_on_hdd_state_changed(short a)
        {
            if (m_TS_on_hdd_state_changedDelegate != null)
            {
                m_TS_on_hdd_state_changedDelegate.Invoke(a);
                return;
            }
        }

        public void TS_on_video_day_night_mode(short a)
        {
            if (m_TS_on_video_day_night_modeDelegate != null)
            {
                m_TS_on_video_day_night_modeDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// This uses the same short-plus-three-ushorts shape as the video callbacks above.
        /// </summary>
        public void TS_on_video_sense_up_feature(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_sense_up_featureDelegate != null)
            {
                m_TS_on_video_sense_up_featureDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        public void TS_on_video_auto_iris_sensitivity(short a, ushort b, ushort c, ushort d)
        {
            if (m_TS_on_video_auto_iris_sensitivityDelegate != null)
            {
                m_TS_on_video_auto_iris_sensitivityDelegate.Invoke(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// Parameterless. A separate method further down carries two ushorts for a similar
        /// notification, and each one checks only its own field.
        /// </summary>
        public void TS_on_external_cam_properties_received()
        {
            if (m_TS_on_external_cam_properties_receivedDelegate != null)
            {
                m_TS_on_external_cam_properties_receivedDelegate.Invoke();
                return;
            }
        }

        /// <summary>
        /// Two shorts are forwarded in order. The single-short callbacks that follow each have
        /// their own field.
        /// </summary>
        public void TS_on_pa_setting_received(short a, short b)
        {
            if (m_TS_on_pa_setting_receivedDelegate != null)
            {
                m_TS_on_pa_setting_receivedDelegate.Invoke(a, b);
                return;
            }
        }

        public void TS_on_set_pa_setting_ack(short a)
        {
            if (m_TS_on_set_pa_setting_ackDelegate != null)
            {
                m_TS_on_set_pa_setting_ackDelegate.Invoke(a);
                return;
            }
        }

        public void TS_on_remote_pa_status_received(short a)
        {
            if (m_TS_on_remote_pa_status_receivedDelegate != null)
            {
                m_TS_on_remote_pa_status_receivedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// Two ushorts are forwarded, so values up to 65535 reach the handler without a sign
        /// change.
        /// </summary>
        public void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort a, ushort b)
        {
            if (m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate != null)
            {
                m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// Seven uints keep their full 0 to 4294967295 range and are passed in order a through g.
        /// </summary>
        public void TS_on_audio_source_settings_received(uint a, uint b, uint c, uint d, uint e, uint f, uint g)
        {
            if (m_TS_on_audio_source_settings_receivedDelegate != null)
            {
                m_TS_on_audio_source_settings_receivedDelegate.Invoke(a, b, c, d, e, f, g);
                return;
            }
        }

        /// <summary>
        /// This has the same (string, int, int) shape as drag enter and drag drop. A handler
        /// written for one matches the other two, but it must be assigned to each field separately.
        /// </summary>
        public void nxm_on_drag_over(string a, int b, int c)
        {
            if (m_nxm_on_drag_overDelegate != null)
            {
                m_nxm_on_drag_overDelegate.Invoke(a, b, c);
                return;
            }
        }

        public void TS_on_download_ptz_driver_completed(short a)
        {
            if (m_TS_on_download_ptz_driver_completedDelegate != null)
            {
                m_TS_on_download_ptz_driver_completedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// Two ushorts are forwarded, the same shape as the external camera properties callback
        /// with its two ushorts.
        /// </summary>
        public void TS_on_associated_fisheye_changed(ushort a, ushort b)
        {
            if (m_TS_on_associated_fisheye_changedDelegate != null)
            {
                m_TS_on_associated_fisheye_changedDelegate.Invoke(a, b);
                return;
            }
        }

        /// <summary>
        /// The 27 arguments are three bytes followed by 24 doubles, forwarded by position. All the
        /// doubles share one type, so if the delegate's parameter order ever drifts from this
        /// method's, values land in the wrong slots without any compile error.
        /// </summary>
        public void TS_on_intrusion_area_received(byte a, byte b, byte c, double d, double e, double f, double g, double h, double i, double j, double k, double l, double m, double n, double o, double p, double q, double r, double s, double t, double u, double v, double w, double x, double y, double z, double aa)
        {
            if (m_TS_on_intrusion_area_receivedDelegate != null)
            {
                m_TS_on_intrusion_area_receivedDelegate.Invoke(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, aa);
                return;
            }
        }

        /// <summary>
        /// This has the same shape as the intrusion-area callback (three bytes, 24 doubles). One
        /// handler method could serve both, but each has its own field that must be set.
        /// </summary>
        public void TS_on_missing_object_area_received(byte a, byte b, byte c, double d, double e, double f, double g, double h, double i, double j, double k, double l, double m, double n, double o, double p, double q, double r, double s, double t, double u, double v, double w, double x, double y, double z, double aa)
        {
            if (m_TS_on_missing_object_area_receivedDelegate != null)
            {
                m_TS_on_missing_object_area_receivedDelegate.Invoke(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y, z, aa);
                return;
            }
        }

        /// <summary>
        /// The arguments are four bytes followed by four doubles, forwarded by position.
        /// </summary>
        public void TS_on_line_crossing_line_received(byte a, byte b, byte c, byte d, double e, double f, double g, double h)
        {
            if (m_TS_on_line_crossing_line_receivedDelegate != null)
            {
                m_TS_on_line_crossing_line_receivedDelegate.Invoke(a, b, c, d, e, f, g, h);
                return;
            }
        }

        /// <summary>
        /// This is a parameterless completion signal. If no handler is set, the signal is lost.
        /// </summary>
        public void TS_on_finish_camera_properties_event_received()
        {
            if (m_TS_on_finish_camera_properties_event_receivedDelegate != null)
            {
                m_TS_on_finish_camera_properties_event_receivedDelegate.Invoke();
                return;
            }
        }

        /// <summary>
        /// The single string is forwarded unchecked.
        /// </summary>
        public void TS_on_min_software_version_received(string a)
        {
            if (m_TS_on_min_software_version_receivedDelegate != null)
            {
                m_TS_on_min_software_version_receivedDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// A single ushort is forwarded, keeping its full 0 to 65535 range.
        /// </summary>
        public void TS_on_playback_thumbnail_received_event(ushort a)
        {
            if (m_TS_on_playback_thumbnail_received_eventDelegate != null)
            {
                m_TS_on_playback_thumbnail_received_eventDelegate.Invoke(a);
                return;
            }
        }

        /// <summary>
        /// Two bytes and an int are forwarded in order. This is the last callback, so an added one
        /// should follow the same check-then-invoke pattern.
        /// </summary>
        public void TS_on_va_enabled_changed(byte a, byte b, int c)
        {
            if (m_TS_on_va_enabled_changedDelegate != null)
            {
                m_TS_on_va_enabled_changedDelegate.Invoke(a, b, c);
                return;
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a helper. It sets
        /// every delegate field to null and the cookie to zero, which are the values fields get by
        /// default anyway. A fresh helper therefore ignores all callbacks until handlers are
        /// assigned.
        /// </summary>
        internal _DGarraRex_VMS_PROEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            // These assignments follow the order of the field declarations. Adding a callback
            // means adding a field and a forwarding method, and adding a matching line here keeps
            // the explicit reset complete.
            this.m_nx_on_system_state_changedDelegate = null;
            this.m_nx_on_errorDelegate = null;
            this.m_nx_on_switch_changedDelegate = null;
            this.m_nxm_on_left_downDelegate = null;
            this.m_nxm_on_right_downDelegate = null;
            this.m_nxm_on_left_upDelegate = null;
            this.m_nxm_on_right_upDelegate = null;
            this.m_nxm_on_left_double_clickDelegate = null;
            this.m_nxm_on_right_double_clickDelegate = null;
            this.m_nx_on_eventDelegate = null;
            this.m_nxm_on_drag_enterDelegate = null;
            this.m_nxm_on_drag_leaveDelegate = null;
            this.m_nxm_on_drag_dropDelegate = null;
            this.m_TS_on_video_mirroringDelegate = null;
            this.m_TS_on_video_exposureDelegate = null;
            this.m_TS_on_video_white_balanceDelegate = null;
            this.m_TS_on_video_flicker_less_controlDelegate = null;
            this.m_TS_on_video_iris_controlDelegate = null;
            this.m_nxm_on_mouse_moveDelegate = null;
            this.m_TS_on_security_switch_state_changedDelegate = null;
            this.m_TS_on_armed_state_changedDelegate = null;
            this.m_nxm_on_mouse_leaveDelegate = null;
            this.m_TS_on_associated_camDelegate = null;
            this.m_TS_on_video_sharpnessDelegate = null;
            this.m_TS_on_camera_bcsDelegate = null;
            this.m_TS_on_account_infoDelegate = null;
            this.m_TS_on_pa_wav_finishedDelegate = null;
            this.m_TS_on_log_file_finishedDelegate = null;
            this.m_TS_on_recording_infoDelegate = null;
            this.m_TS_on_recording_info_changedDelegate = null;
            this.m_TS_on_100_fps_recording_receivedDelegate = null;
            this.m_TS_on_com_port_setting_receviedDelegate = null;
            this.m_TS_on_com_port_run_time_data_receivedDelegate = null;
            this.m_TS_on_search_com_port_data_file_generatedDelegate = null;
            this.m_TS_on_osd_link_clickedDelegate = null;
            this.m_TS_on_dialback_authentication_requestDelegate = null;
            this.m_TS_on_available_mx_digital_zoom_ratio_receivedDelegate = null;
            this.m_TS_on_req_resolution_changedDelegate = null;
            this.m_TS_on_event_suspension_received_eventDelegate = null;
            this.m_TS_on_setting_savedDelegate = null;
            this.m_TS_on_hdd_state_changedDelegate = null;
            this.m_TS_on_video_day_night_modeDelegate = null;
            this.m_TS_on_video_sense_up_featureDelegate = null;
            this.m_TS_on_video_auto_iris_sensitivityDelegate = null;
            this.m_TS_on_external_cam_properties_receivedDelegate = null;
            this.m_TS_on_pa_setting_receivedDelegate = null;
            this.m_TS_on_set_pa_setting_ackDelegate = null;
            this.m_TS_on_remote_pa_status_receivedDelegate = null;
            this.m_TS_on_external_cam_properties_with_cam_id_feature_id_receivedDelegate = null;
            this.m_TS_on_audio_source_settings_receivedDelegate = null;
            this.m_nxm_on_drag_overDelegate = null;
            this.m_TS_on_download_ptz_driver_completedDelegate = null;
            this.m_TS_on_associated_fisheye_changedDelegate = null;
            this.m_TS_on_intrusion_area_receivedDelegate = null;
            this.m_TS_on_missing_object_area_receivedDelegate = null;
            this.m_TS_on_line_crossing_line_receivedDelegate = null;
            this.m_TS_on_finish_camera_properties_event_receivedDelegate = null;
            this.m_TS_on_min_software_version_receivedDelegate = null;
            this.m_TS_on_playback_thumbnail_received_eventDelegate = null;
            // After this last reset the helper is fully built but inert: every callback returns at
            // once until its field is assigned.
            this.m_TS_on_va_enabled_changedDelegate = null;
        }
    }
}
