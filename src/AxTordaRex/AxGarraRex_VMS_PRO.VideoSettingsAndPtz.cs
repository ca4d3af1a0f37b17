/*
 * Exposes the hosted ActiveX control's camera image settings, pan/tilt/zoom, audio, image capture
 * and recording calls as .NET methods, and connects the control's COM event interface to .NET
 * events. AttachInterfaces casts the hosted object to the control's dispatch interface and stores
 * it in ocx, which every public wrapper here reads. Each wrapper throws
 * InvalidActiveXStateException while ocx is null; otherwise it passes its arguments through
 * unchanged and returns the control's result along with any ref values the control writes.
 * CreateSink builds an event multicaster around this instance and connects it to the control's
 * event source through a ConnectionPointCookie, and DetachSink disconnects it. The RaiseOn methods
 * hand event data to any subscribed handlers.
 */
namespace AxTordaRex
{
    using System;
    using System.Windows.Forms;

    public partial class AxGarraRex_VMS_PRO : AxHost
    {
        /// <summary>
        /// All six ref arguments go to the control by reference, and the control can overwrite
        /// them, so C# needs each one definitely assigned before the call (for example set to 0).
        /// There is no return code, so a result is seen only through the written values or through
        /// an exception.
        /// </summary>
        public virtual void TS_get_daynight_control_ex(ushort cam_id, ref ushort support, ref ushort cur_value, ref ushort range_max, ref ushort range_min, ref ushort def_value, ref ushort step)
        {
            // ocx is assigned only in AttachInterfaces. Before the control is created, or if the
            // cast there failed, ocx is null, and this guard raises the AxHost state exception
            // rather than letting a NullReferenceException escape from the call below.
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_daynight_control_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_get_daynight_control_ex(cam_id, ref support, ref cur_value, ref range_max, ref range_min, ref def_value, ref step);
        }
        /// <summary>
        /// The _ex setters take a ushort camera id and return nothing, while the older setters
        /// further down take short or int and return a short code. The value is passed on
        /// unchanged, so any range check happens inside the control. A ushort cannot hold a
        /// negative number, so a caller converting from int has to clamp or cast first.
        /// </summary>
        public virtual void TS_set_video_brightness_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_brightness_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_brightness_ex(cam_id, value);
        }
        /// <summary>
        /// Same shape as the brightness setter: no return value, so a rejected value shows up only
        /// as an exception from the control or not at all.
        /// </summary>
        public virtual void TS_set_video_contrast_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_contrast_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_contrast_ex(cam_id, value);
        }
        /// <summary>
        /// The older TS_set_video_saturation takes a short index and an int value and returns a
        /// code. This variant uses ushort for both and returns nothing.
        /// </summary>
        public virtual void TS_set_video_saturation_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_saturation_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_saturation_ex(cam_id, value);
        }
        /// <summary>
        /// TS_get_video_sharpness takes no camera id, so it does not necessarily read back what
        /// this per-camera setter wrote.
        /// </summary>
        public virtual void TS_set_video_sharpness_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_sharpness_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_sharpness_ex(cam_id, value);
        }
        /// <summary>
        /// The counterpart TS_set_video_exposure(short) takes no camera id. This one addresses a
        /// camera explicitly.
        /// </summary>
        public virtual void TS_set_video_exposure_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_exposure_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_video_exposure_ex(cam_id, value);
        }
        /// <summary>
        /// Also reachable without a camera id through TS_set_video_iris_control, which returns a
        /// short code where this returns nothing.
        /// </summary>
        public virtual void TS_set_iris_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_iris_control_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_iris_control_ex(cam_id, value);
        }
        /// <summary>
        /// The value goes through as a single ushort, with no separate enable flag.
        /// </summary>
        public virtual void TS_set_agc_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_agc_control_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_agc_control_ex(cam_id, value);
        }
        /// <summary>
        /// TS_set_video_mirroring takes separate left-right and top-down flags. This variant packs
        /// the choice into one ushort whose meaning is set by the control.
        /// </summary>
        public virtual void TS_set_mirror_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_mirror_control_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_mirror_control_ex(cam_id, value);
        }
        /// <summary>
        /// The value is forwarded unchanged, and TS_get_video_white_balance is the read counterpart
        /// without a camera id.
        /// </summary>
        public virtual void TS_set_white_balance_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_white_balance_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_white_balance_ex(cam_id, value);
        }
        /// <summary>
        /// The matching getter is TS_get_video_flicker_less_control, spelled differently and
        /// without a camera id.
        /// </summary>
        public virtual void TS_set_flickerless_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_flickerless_control_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_flickerless_control_ex(cam_id, value);
        }
        /// <summary>
        /// The read side is TS_get_daynight_control_ex. This setter does not compare value with
        /// anything that call returned, so bounds checking is left to the caller or to the control.
        /// </summary>
        public virtual void TS_set_daynight_control_ex(ushort cam_id, ushort value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_daynight_control_ex", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TS_set_daynight_control_ex(cam_id, value);
        }
        /// <summary>
        /// The short return value and the ref output are separate results. Callers should read
        /// is_basic_admin_user only after checking the returned code.
        /// </summary>
        public virtual short TS_get_is_basic_admin_user(ref short is_basic_admin_user)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_is_basic_admin_user", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_basic_admin_user(ref is_basic_admin_user);
        }
        /// <summary>
        /// Takes no channel and hands back the control's short unchanged. TS_set_pa_setting is the
        /// matching setter.
        /// </summary>
        public virtual short TS_get_pa_setting()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_pa_setting", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_pa_setting();
        }
        /// <summary>
        /// channel is passed unchecked. The short returned is the control's own result code.
        /// </summary>
        public virtual short TS_set_pa_setting(short channel)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_pa_setting", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_pa_setting(channel);
        }
        /// <summary>
        /// Stores a preset on the camera. nxp_recall_preset and TS_recall_preset take the same id
        /// pair to go back to it.
        /// </summary>
        public virtual short nxp_program_preset(short cam_id, short preset_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_program_preset", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_program_preset(cam_id, preset_id);
        }
        /// <summary>
        /// The channel number is forwarded unchanged, and nothing here records which channel is
        /// active.
        /// </summary>
        public virtual short TS_select_audio_channel(short channel)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_select_audio_channel", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_select_audio_channel(channel);
        }
        /// <summary>
        /// The wrapper keeps no state, so every start call needs a matching TS_wiper_stop with the
        /// same cam_index from the caller.
        /// </summary>
        public virtual short TS_wiper_start(short cam_index)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_wiper_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_wiper_start(cam_index);
        }
        public virtual short TS_wiper_stop(short cam_index)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_wiper_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_wiper_stop(cam_index);
        }
        /// <summary>
        /// Like the wiper pair, start and stop are separate calls, and the caller has to send
        /// TS_washer_stop.
        /// </summary>
        public virtual short TS_washer_start(short cam_index)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_washer_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_washer_start(cam_index);
        }
        public virtual short TS_washer_stop(short cam_index)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_washer_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_washer_stop(cam_index);
        }
        /// <summary>
        /// Forwards to the control with no result. Any dialog shown comes from the control itself.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.AboutBox();
        }
        /// <summary>
        /// direction and speed_level go through without validation. No movement state is tracked
        /// here, so pairing each start with nxp_pan_tilt_stop for the same cam_id is the caller's
        /// job.
        /// </summary>
        public virtual short nxp_pan_tilt_start(short cam_id, short direction, short speed_level)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_pan_tilt_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_pan_tilt_start(cam_id, direction, speed_level);
        }
        public virtual short nxp_pan_tilt_stop(short cam_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_pan_tilt_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_pan_tilt_stop(cam_id);
        }
        /// <summary>
        /// Follows the same start/stop pattern as pan-tilt, and nxp_zoom_stop ends it.
        /// </summary>
        public virtual short nxp_zoom_start(short cam_id, short direction)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_zoom_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_zoom_start(cam_id, direction);
        }
        public virtual short nxp_zoom_stop(short cam_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_zoom_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_zoom_stop(cam_id);
        }
        public virtual short nxp_recall_preset(short cam_id, short preset_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_recall_preset", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_recall_preset(cam_id, preset_id);
        }
        /// <summary>
        /// action is a short the control interprets. nxp_focus_stop is the matching stop call.
        /// </summary>
        public virtual short nxp_focus_start(short cam_id, short action)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_focus_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_focus_start(cam_id, action);
        }
        public virtual short nxp_focus_stop(short cam_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_focus_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_focus_stop(cam_id);
        }
        /// <summary>
        /// Iris adjustment uses the start/stop pattern here. The TS_ iris setters instead take one
        /// absolute value.
        /// </summary>
        public virtual short nxp_iris_start(short cam_id, short action)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_iris_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_iris_start(cam_id, action);
        }
        public virtual short nxp_iris_stop(short cam_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_iris_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_iris_stop(cam_id);
        }
        /// <summary>
        /// speed_level is forwarded as given. nxp_auto_pan_stop ends the motion.
        /// </summary>
        public virtual short nxp_auto_pan_start(short cam_id, short speed_level)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_auto_pan_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_auto_pan_start(cam_id, speed_level);
        }
        public virtual short nxp_auto_pan_stop(short cam_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_auto_pan_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_auto_pan_stop(cam_id);
        }
        /// <summary>
        /// patrol_id and dwellTimeLevel are passed through unchanged. nxp_patrol_stop takes only
        /// the camera id.
        /// </summary>
        public virtual short nxp_patrol_start(short cam_id, short patrol_id, short dwellTimeLevel)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_patrol_start", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_patrol_start(cam_id, patrol_id, dwellTimeLevel);
        }
        public virtual short nxp_patrol_stop(short cam_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_patrol_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_patrol_stop(cam_id);
        }
        /// <summary>
        /// Takes no camera id. The control writes both status and protocol_code by reference, and
        /// COM marshalling replaces the caller's string with the one the control returns.
        /// </summary>
        public virtual short nxp_get_ptz_status(ref short status, ref string protocol_code)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_get_ptz_status", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_get_ptz_status(ref status, ref protocol_code);
        }
        /// <summary>
        /// The path string is forwarded as is. TS_set_working_path is a second entry point with the
        /// same signature.
        /// </summary>
        public virtual short nx_set_working_path(string full_path)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nx_set_working_path", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nx_set_working_path(full_path);
        }
        /// <summary>
        /// Only the file name is passed. It may be resolved against the path set through
        /// nx_set_working_path or TS_set_working_path, depending on the control.
        /// </summary>
        public virtual short nxa_start_pa_wav_file(string wav_filename)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxa_start_pa_wav_file", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_start_pa_wav_file(wav_filename);
        }
        public virtual short nxa_stop_pa_wav_file()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxa_stop_pa_wav_file", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_stop_pa_wav_file();
        }
        /// <summary>
        /// The image comes back as an object whose concrete type the control decides. Width,
        /// height, size and timestamp arrive through the ref parameters, and out_rtn_code carries a
        /// result code next to the returned object.
        /// </summary>
        public virtual object nxadv_get_image_variant(ref short out_rtn_code, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxadv_get_image_variant", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_get_image_variant(ref out_rtn_code, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }
        /// <summary>
        /// A generic name/value pair of strings. The control decides which fn names it accepts, and
        /// the short result reports the outcome.
        /// </summary>
        public virtual short TS_set_var(string fn, string arg)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_var", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_var(fn, arg);
        }
        /// <summary>
        /// arg is overwritten by reference with the control's value for fn, so the caller's initial
        /// string is replaced.
        /// </summary>
        public virtual short TS_get_var(string fn, ref string arg)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_var", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_var(fn, ref arg);
        }
        /// <summary>
        /// mode is forwarded unchanged. nxadv_get_requested_stream_res reads back the mode that was
        /// requested.
        /// </summary>
        public virtual short nxadv_set_request_stream_res(short mode)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxadv_set_request_stream_res", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_set_request_stream_res(mode);
        }
        public virtual short nxadv_get_requested_stream_res(ref short mode)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxadv_get_requested_stream_res", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxadv_get_requested_stream_res(ref mode);
        }
        /// <summary>
        /// Like nxadv_get_image_variant, but it also reports which camera the image belongs to
        /// through out_cam_id.
        /// </summary>
        public virtual object TS_get_image_variant(ref short out_rtn_code, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_image_variant", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_image_variant(ref out_rtn_code, ref out_cam_id, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
        }
        /// <summary>
        /// Takes no arguments and returns the control's code.
        /// </summary>
        public virtual short TS_clear_event()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_clear_event", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_clear_event();
        }
        /// <summary>
        /// The getters from here to the iris getter take no camera id and return the control's
        /// short directly, with no separate result code.
        /// </summary>
        public virtual short TS_get_video_mirroring()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_video_mirroring", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_mirroring();
        }
        public virtual short TS_get_video_exposure()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_video_exposure", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_exposure();
        }
        public virtual short TS_get_video_white_balance()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_video_white_balance", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_white_balance();
        }
        public virtual short TS_get_video_flicker_less_control()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_video_flicker_less_control", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_flicker_less_control();
        }
        public virtual short TS_get_video_iris_control()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_video_iris_control", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_iris_control();
        }
        /// <summary>
        /// The two flags are independent shorts, and both are passed in one call.
        /// </summary>
        public virtual short TS_set_video_mirroring(short isLeftRight, short isTopDown)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_mirroring", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_mirroring(isLeftRight, isTopDown);
        }
        public virtual short TS_set_video_exposure(short value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_exposure", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_exposure(value);
        }
        public virtual short TS_set_video_white_balance(short value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_white_balance", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_white_balance(value);
        }
        public virtual short TS_set_video_flicker_less_control(short value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_flicker_less_control", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_flicker_less_control(value);
        }
        public virtual short TS_set_video_iris_control(short value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_iris_control", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_iris_control(value);
        }
        /// <summary>
        /// Paired with nxa_stop_audio. This wrapper keeps no record of whether audio is running.
        /// </summary>
        public virtual short nxa_start_audio()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxa_start_audio", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_start_audio();
        }
        public virtual short nxa_stop_audio()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxa_stop_audio", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxa_stop_audio();
        }
        /// <summary>
        /// The id is an int, unlike the short ids elsewhere. The answer comes through is_supported,
        /// and the return value is the call's own code.
        /// </summary>
        public virtual short TS_get_is_support_feature(int id, ref short is_supported)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_is_support_feature", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_is_support_feature(id, ref is_supported);
        }
        /// <summary>
        /// Same argument pair as nxp_recall_preset, but sent through the TS_ entry point of the
        /// control.
        /// </summary>
        public virtual short TS_recall_preset(short cam_id, short preset_id)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_recall_preset", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_recall_preset(cam_id, preset_id);
        }
        public virtual short TS_set_working_path(string full_path)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_working_path", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_working_path(full_path);
        }
        /// <summary>
        /// Both outputs are written by reference. The returned short is separate from them.
        /// </summary>
        public virtual short TS_get_arm_disarm_status(ref short is_armed, ref short is_enabled)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_arm_disarm_status", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_arm_disarm_status(ref is_armed, ref is_enabled);
        }
        /// <summary>
        /// Unlike nxp_get_ptz_status, this one is per camera and writes a single state value.
        /// </summary>
        public virtual short nxp_get_ptz_cam_state(short cam_id, ref short state)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("nxp_get_ptz_cam_state", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.nxp_get_ptz_cam_state(cam_id, ref state);
        }
        /// <summary>
        /// Only colors are passed here. The shown code carries no text content to the control.
        /// </summary>
        public virtual short TS_set_osd_text(short color, short bg_color)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_osd_text", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_osd_text(color, bg_color);
        }
        public virtual short TS_get_video_sharpness()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_video_sharpness", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_video_sharpness();
        }
        public virtual short TS_set_video_sharpness(short value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_sharpness", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_sharpness(value);
        }
        /// <summary>
        /// value is an int here, wider than the ushort of TS_set_video_brightness_ex. cam_index is
        /// a short.
        /// </summary>
        public virtual short TS_set_video_brightness(short cam_index, int value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_brightness", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_brightness(cam_index, value);
        }
        public virtual short TS_set_video_contrast(short cam_index, int value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_contrast", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_contrast(cam_index, value);
        }
        public virtual short TS_set_video_saturation(short cam_index, int value)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_set_video_saturation", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_set_video_saturation(cam_index, value);
        }
        /// <summary>
        /// Takes no arguments. The short result is returned unchanged.
        /// </summary>
        public virtual short TS_save_change()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_save_change", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_save_change();
        }
        public virtual short TS_get_windows_BCS()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_get_windows_BCS", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_get_windows_BCS();
        }
        /// <summary>
        /// log_type, page_num and the destination path are forwarded together. The control decides
        /// where the log is written relative to logPath.
        /// </summary>
        public virtual short TS_request_trace_log(short log_type, short page_num, string logPath)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_request_trace_log", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_request_trace_log(log_type, page_num, logPath);
        }
        /// <summary>
        /// Cameras are named in one string. Any parsing or separator rules for cam_list belong to
        /// the control.
        /// </summary>
        public virtual short TS_start_recording(string cam_list)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("TS_start_recording", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.TS_start_recording(cam_list);
        }
        /// <summary>
        /// Runs after AttachInterfaces has set ocx, because the connection below needs the control
        /// object as its event source.
        /// </summary>
        protected override void CreateSink()
        {
            try 
            {
                // The multicaster has to exist before the cookie is created, since the cookie
                // subscribes this object to the control's event interface.
                this.eventMulticaster = new AxGarraRex_VMS_PROEventMulticaster(this);
                // If the connection fails, the exception is swallowed. The control keeps working,
                // but no event reaches the RaiseOn methods, and cookie stays unassigned.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TordaRex._DGarraRex_VMS_PROEvents));
            }
            catch (Exception)
            {
            }
        }
        protected override void DetachSink()
        {
            try 
            {
                // When CreateSink never assigned cookie, this call throws and the catch absorbs
                // it, so detaching never lets an exception escape.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx returns an object that does not implement the dispatch interface, the
                // cast throws and is swallowed, and ocx stays null. After that every wrapper
                // method above throws InvalidActiveXStateException.
                this.ocx = ((TordaRex._DGarraRex_VMS_PRO)(this.GetOcx()));
            }
            catch (Exception)
            {
            }
        }

        protected override void CreateHandle()
        {
            // The Stubs.ActiveX helper runs first, and AxHost's own handle creation runs only when
            // the helper returns false.
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // The helper returns a nullable bool. A true or false is used as the answer, and only
            // null lets AxHost's mnemonic handling decide.
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }

        /// <summary>
        /// Each RaiseOn method checks its event field and invokes it with the sender and arguments
        /// it received. With no subscribers the event is simply dropped.
        /// </summary>
        internal void RaiseOnnx_on_system_state_changed(object sender, _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEvent e)
        {
            if ((this.nx_on_system_state_changedEvent != null))
            {
                this.nx_on_system_state_changedEvent(sender, e);
            }
        }

        /// <summary>
        /// Error notifications follow the same path. If no handler is attached, nothing here
        /// records them.
        /// </summary>
        internal void RaiseOnnx_on_error(object sender, _DGarraRex_VMS_PROEvents_nx_on_errorEvent e)
        {
            if ((this.nx_on_errorEvent != null))
            {
                this.nx_on_errorEvent(sender, e);
            }
        }

        internal void RaiseOnnx_on_switch_changed(object sender, _DGarraRex_VMS_PROEvents_nx_on_switch_changedEvent e)
        {
            if ((this.nx_on_switch_changedEvent != null))
            {
                this.nx_on_switch_changedEvent(sender, e);
            }
        }

        /// <summary>
        /// The mouse events from here on each have their own args type, so handlers are not
        /// interchangeable between buttons or actions.
        /// </summary>
        internal void RaiseOnnxm_on_left_down(object sender, _DGarraRex_VMS_PROEvents_nxm_on_left_downEvent e)
        {
            if ((this.nxm_on_left_downEvent != null))
            {
                this.nxm_on_left_downEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_right_down(object sender, _DGarraRex_VMS_PROEvents_nxm_on_right_downEvent e)
        {
            if ((this.nxm_on_right_downEvent != null))
            {
                this.nxm_on_right_downEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_left_up(object sender, _DGarraRex_VMS_PROEvents_nxm_on_left_upEvent e)
        {
            if ((this.nxm_on_left_upEvent != null))
            {
                this.nxm_on_left_upEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_right_up(object sender, _DGarraRex_VMS_PROEvents_nxm_on_right_upEvent e)
        {
            if ((this.nxm_on_right_upEvent != null))
            {
                this.nxm_on_right_upEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_left_double_click(object sender, _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEvent e)
        {
            if ((this.nxm_on_left_double_clickEvent != null))
            {
                this.nxm_on_left_double_clickEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_right_double_click(object sender, _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEvent e)
        {
            if ((this.nxm_on_right_double_clickEvent != null))
            {
                this.nxm_on_right_double_clickEvent(sender, e);
            }
        }

        /// <summary>
        /// Carries the general event notification. TS_clear_event is the matching call on the
        /// control side.
        /// </summary>
        internal void RaiseOnnx_on_event(object sender, _DGarraRex_VMS_PROEvents_nx_on_eventEvent e)
        {
            if ((this.nx_on_eventEvent != null))
            {
                this.nx_on_eventEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_drag_enter(object sender, _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEvent e)
        {
            if ((this.nxm_on_drag_enterEvent != null))
            {
                this.nxm_on_drag_enterEvent(sender, e);
            }
        }

        /// <summary>
        /// Drag-leave is the only event here with plain EventArgs, so it carries no data beyond its
        /// sender.
        /// </summary>
        internal void RaiseOnnxm_on_drag_leave(object sender, EventArgs e)
        {
            if ((this.nxm_on_drag_leaveEvent != null))
            {
                this.nxm_on_drag_leaveEvent(sender, e);
            }
        }

        internal void RaiseOnnxm_on_drag_drop(object sender, _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent e)
        {
            if ((this.nxm_on_drag_dropEvent != null))
            {
                this.nxm_on_drag_dropEvent(sender, e);
            }
        }

        /// <summary>
        /// Its backing field starts with lower-case ts_, unlike the nx and nxm fields. Any renaming
        /// must keep the field and its event declaration matched.
        /// </summary>
        internal void RaiseOnTS_on_video_mirroring(object sender, _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEvent e)
        {
            if ((this.ts_on_video_mirroringEvent != null))
            {
                this.ts_on_video_mirroringEvent(sender, e);
            }
        }
    }
}
