/*
 * Exposes a hosted ActiveX video control to Windows Forms code through thin forwarding methods.
 * Every public TS_ method checks that the control's typed interface in ocx has been obtained,
 * throws AxHost.InvalidActiveXStateException naming itself if not, and otherwise passes its
 * arguments straight to the control and returns its short result unchanged. AttachInterfaces fills
 * ocx from GetOcx, CreateSink connects an event multicaster to the control's event interface and
 * keeps the connection cookie, and DetachSink disconnects that cookie. The internal RaiseOn
 * methods hand each incoming event to its subscribed handlers and do nothing when none are
 * subscribed. Handle creation and mnemonic handling consult a helper first and fall back to
 * AxHost's own behaviour.
 */
namespace AxWelveFen
{
    using System;
    using System.ComponentModel;
	using System.Windows.Forms;
    
    
    /// <summary>
    /// AxHost wrapper class for the activeX com object WelveFen.GarraRex_VMS_PRO_PLAYBACK
    /// </summary>
    public partial class AxGarraRex_VMS_PRO_PLAYBACK : AxHost
    {
	
		/// <summary>
		/// Reads the position of cam_id's window into x and y through ref. The guard runs before
		/// the call, so when ocx is null, x and y keep the caller's values and an exception is
		/// thrown instead of a return code.
		/// </summary>
		public virtual short TS_get_window_pos(short cam_id, ref short x, ref short y)
		{
			// This guard appears in every wrapper. ocx is only set once AttachInterfaces has cast
			// the control, and the exception carries this method's name plus MethodInvoke, which
			// identifies which call failed.
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_window_pos", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The control's short status is returned as it comes. The wrapper gives no meaning to
			// particular values and does not turn a failure code into an exception.
			return this.ocx.TS_get_window_pos(cam_id, ref x, ref y);
		}
		
		/// <summary>
		/// Forwards cam_id alone. The wrapper keeps no list of open windows, so closing an id twice
		/// or an unknown id is left entirely to the control's return code.
		/// </summary>
		public virtual short TS_close_window(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_close_window", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_close_window(cam_id);
		}
		
		/// <summary>
		/// Pairs with TS_get_window_state. Nothing is cached here, so the only way to learn the
		/// current state after setting it is to ask the control again.
		/// </summary>
		public virtual short TS_set_window_state(short cam_id, short window_state)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_window_state", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_window_state(cam_id, window_state);
		}
		
		public virtual short TS_get_window_state(short cam_id, ref short window_state)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_window_state", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_window_state(cam_id, ref window_state);
		}
		
		/// <summary>
		/// res_mode is forwarded without range checking. Any short the caller supplies reaches the
		/// control, and the setting can be read back with TS_get_res_mode.
		/// </summary>
		public virtual short TS_set_res_mode(short cam_id, short res_mode)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_res_mode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_res_mode(cam_id, res_mode);
		}
		
		public virtual short TS_get_res_mode(short cam_id, ref short res_mode)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_res_mode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_res_mode(cam_id, ref res_mode);
		}
		
		/// <summary>
		/// Unlike the per-window setters, this takes no cam_id. The single quality value is
		/// forwarded with no camera selection, and TS_get_quality reads it back through ref.
		/// </summary>
		public virtual short TS_set_quality(short quality)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_quality", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_quality(quality);
		}
		
		public virtual short TS_get_quality(ref short quality)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_quality", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_quality(ref quality);
		}
		
		/// <summary>
		/// width and height are written by the control through ref. Both are shorts, so the size
		/// cannot be reported as anything wider than 16 bits.
		/// </summary>
		public virtual short TS_get_window_size(short cam_id, ref short width, ref short height)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_window_size", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_window_size(cam_id, ref width, ref height);
		}
		
		/// <summary>
		/// is_enabled is a short rather than a bool, matching the control's interface. Whatever
		/// number is given is passed through without being clamped to 0 or 1.
		/// </summary>
		public virtual short TS_set_always_on_top(short cam_id, short is_enabled)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_always_on_top", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_always_on_top(cam_id, is_enabled);
		}
		
		/// <summary>
		/// Takes no arguments and forwards directly. Any required preparation, such as a prior
		/// connection, is enforced only by the control's return code, because the wrapper checks
		/// nothing but ocx.
		/// </summary>
		public virtual short TS_start_live()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_live", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_live();
		}
		
		/// <summary>
		/// start_time and stop_time are strings handed over without parsing or validation. Their
		/// format is whatever the control accepts, and TS_stop_playback is the separate call that
		/// ends playback.
		/// </summary>
		public virtual short TS_start_playback(string start_time, string stop_time)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_playback", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_playback(start_time, stop_time);
		}
		
		public virtual short TS_get_system_state(ref short state)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_system_state", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_system_state(ref state);
		}
		
		/// <summary>
		/// cam_name goes by reference, so the control can replace the caller's string. The id is
		/// passed through exactly as given, with no check against TS_get_cam_num.
		/// </summary>
		public virtual short TS_get_cam_name(short id, ref string cam_name)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_cam_name", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_cam_name(id, ref cam_name);
		}
		
		/// <summary>
		/// cam_num is filled through ref. On a nonzero or failing return, the caller should not
		/// assume the control wrote it, since the wrapper does not reset it.
		/// </summary>
		public virtual short TS_get_cam_num(ref short cam_num)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_cam_num", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_cam_num(ref cam_num);
		}
		
		/// <summary>
		/// str is forwarded unchanged. Nothing in this class requires this call to come before the
		/// other TS_ calls; the only precondition checked here is that ocx is set.
		/// </summary>
		public virtual short TS_initialize(string str)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_initialize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_initialize(str);
		}
		
		/// <summary>
		/// Forwards the release request only. ocx is not cleared afterwards, so later TS_ calls
		/// still reach the control rather than throwing InvalidActiveXStateException.
		/// </summary>
		public virtual short TS_release_ctrl()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_release_ctrl", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_release_ctrl();
		}
		
		public virtual short TS_stop_live()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_live", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_live();
		}
		
		public virtual short TS_stop_playback()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_playback", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_playback();
		}
		
		public virtual short TS_auto_arrange()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_auto_arrange", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_auto_arrange();
		}
		
		/// <summary>
		/// cam_num is the only input and goes through as a short. The layout that results is
		/// decided by the control; TS_auto_create_windows_s is the variant that takes an explicit
		/// list and rectangle.
		/// </summary>
		public virtual short TS_auto_create_windows(short cam_num)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_auto_create_windows", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_auto_create_windows(cam_num);
		}
		
		/// <summary>
		/// eventid and srcID select what to query, and state is written back through ref.
		/// TS_set_event_enable takes the same pair of identifiers when changing a setting.
		/// </summary>
		public virtual short TS_get_event_state(short eventid, short srcID, ref short state)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_event_state", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_event_state(eventid, srcID, ref state);
		}
		
		/// <summary>
		/// log_type, page_num and logpath pass through unchanged. This call does not return the log
		/// itself, and TS_get_trace_log_num is the separate query that reports a count through ref.
		/// </summary>
		public virtual short TS_request_trace_log(short log_type, short page_num, string logpath)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_request_trace_log", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_request_trace_log(log_type, page_num, logpath);
		}
		
		public virtual short TS_get_trace_log_num(short log_type, ref short log_num)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_trace_log_num", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_trace_log_num(log_type, ref log_num);
		}
		
		/// <summary>
		/// All six arguments, including username and pwd, are forwarded unchanged as strings
		/// alongside the short type. This class neither stores nor transforms any of them.
		/// </summary>
		public virtual short TS_connect_advance(string url, short type, string username, string pwd, string tx_serial, string tx_reg_code)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_connect_advance", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_connect_advance(url, type, username, pwd, tx_serial, tx_reg_code);
		}
		
		/// <summary>
		/// wav_filename is passed as given, with no check here that the file exists.
		/// TS_stop_pa_wav_file is the matching stop call, and RaiseOnTS_on_pa_wav_finished relays
		/// the control's finish notification.
		/// </summary>
		public virtual short TS_start_pa_wav_file(string wav_filename)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_pa_wav_file", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_pa_wav_file(wav_filename);
		}
		
		public virtual short TS_stop_pa_wav_file()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_pa_wav_file", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_pa_wav_file();
		}
		
		/// <summary>
		/// Audio start and stop are separate forwards. This class records no on/off flag, so
		/// calling start twice simply makes two calls to the control.
		/// </summary>
		public virtual short TS_start_audio()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_audio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_audio();
		}
		
		public virtual short TS_stop_audio()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_audio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_audio();
		}
		
		public virtual short TS_start_pa()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_pa", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_pa();
		}
		
		public virtual short TS_stop_pa()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_pa", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_pa();
		}
		
		/// <summary>
		/// channel is forwarded without a bounds check. TS_get_audio_channel_num reports through
		/// ref how many channels the control offers, and a caller can use it to stay in range.
		/// </summary>
		public virtual short TS_select_audio_channel(short channel)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_select_audio_channel", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_select_audio_channel(channel);
		}
		
		public virtual short TS_get_audio_channel_num(ref short au_ch_num)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_audio_channel_num", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_audio_channel_num(ref au_ch_num);
		}
		
		/// <summary>
		/// vol is passed straight through. Any clamping to a valid volume range happens inside the
		/// control, if at all.
		/// </summary>
		public virtual short TS_set_audio_volume(short vol)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_audio_volume", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_audio_volume(vol);
		}
		
		/// <summary>
		/// Motion is split into a start call that carries direction and speed_level and a separate
		/// TS_pan_tilt_stop for the same cam_id. The wrapper keeps no record of which cameras are
		/// moving.
		/// </summary>
		public virtual short TS_pan_tilt_start(short cam_id, short direction, short speed_level)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_pan_tilt_start", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_pan_tilt_start(cam_id, direction, speed_level);
		}
		
		public virtual short TS_pan_tilt_stop(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_pan_tilt_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_pan_tilt_stop(cam_id);
		}
		
		/// <summary>
		/// Follows the same start/stop pairing as pan and tilt, ending with TS_zoom_stop. direction
		/// is an unchecked short.
		/// </summary>
		public virtual short TS_zoom_start(short cam_id, short direction)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_zoom_start", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_zoom_start(cam_id, direction);
		}
		
		public virtual short TS_zoom_stop(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_zoom_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_zoom_stop(cam_id);
		}
		
		/// <summary>
		/// preset_id is forwarded as given. The wrapper neither stores presets nor verifies that
		/// the id exists.
		/// </summary>
		public virtual short TS_recall_preset(short cam_id, short preset_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_recall_preset", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_recall_preset(cam_id, preset_id);
		}
		
		/// <summary>
		/// action is an unchecked short. Focus, like iris, ends through its own stop call with only
		/// the cam_id.
		/// </summary>
		public virtual short TS_focus_start(short cam_id, short action)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_focus_start", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_focus_start(cam_id, action);
		}
		
		public virtual short TS_focus_stop(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_focus_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_focus_stop(cam_id);
		}
		
		public virtual short TS_iris_start(short cam_id, short action)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_iris_start", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_iris_start(cam_id, action);
		}
		
		public virtual short TS_iris_stop(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_iris_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_iris_stop(cam_id);
		}
		
		/// <summary>
		/// speed_level is forwarded unchanged. TS_auto_pan_stop with the same cam_id is the
		/// matching stop.
		/// </summary>
		public virtual short TS_auto_pan_start(short cam_id, short speed_level)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_auto_pan_start", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_auto_pan_start(cam_id, speed_level);
		}
		
		public virtual short TS_auto_pan_stop(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_auto_pan_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_auto_pan_stop(cam_id);
		}
		
		/// <summary>
		/// patrol_id selects a patrol and is passed through as given. TS_patrol_stop takes only
		/// cam_id, so the stop does not name which patrol is running.
		/// </summary>
		public virtual short TS_patrol_start(short cam_id, short patrol_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_patrol_start", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_patrol_start(cam_id, patrol_id);
		}
		
		public virtual short TS_patrol_stop(short cam_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_patrol_stop", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_patrol_stop(cam_id);
		}
		
		/// <summary>
		/// Takes no cam_id and returns two values through ref: a short status and a protocol_code
		/// string. TS_get_ptz_cam_state is the per-camera query.
		/// </summary>
		public virtual short TS_get_ptz_status(ref short status, ref string protocol_code)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_ptz_status", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_ptz_status(ref status, ref protocol_code);
		}
		
		public virtual short TS_get_ptz_cam_state(short cam_id, ref short state)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_ptz_cam_state", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_ptz_cam_state(cam_id, ref state);
		}
		
		public virtual short TS_get_switch_name(short sw_id, ref string sw_name)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_switch_name", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_switch_name(sw_id, ref sw_name);
		}
		
		/// <summary>
		/// w and h are shorts forwarded without validation. TS_get_user_define_video_res reads back
		/// what the control holds for that cam_id.
		/// </summary>
		public virtual short TS_set_user_define_video_res(short cam_id, short w, short h)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_user_define_video_res", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_user_define_video_res(cam_id, w, h);
		}
		
		public virtual short TS_get_user_define_video_res(short cam_id, ref short w, ref short h)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_user_define_video_res", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_user_define_video_res(cam_id, ref w, ref h);
		}
		
		/// <summary>
		/// Fullscreen is entered here and left through TS_stop_fullscreen.
		/// RaiseOnTS_on_fullscreen_stopped passes on the control's notification when fullscreen
		/// ends.
		/// </summary>
		public virtual short TS_start_fullscreen()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_fullscreen", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_fullscreen();
		}
		
		public virtual short TS_stop_fullscreen()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_fullscreen", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_fullscreen();
		}
		
		public virtual short TS_set_video_aspect_ratio(short mode)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_video_aspect_ratio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_video_aspect_ratio(mode);
		}
		
		/// <summary>
		/// cam_list is passed through as one string with no splitting or checking. x, y, w and h
		/// are shorts, so the rectangle is limited to the range -32768 to 32767 before it reaches
		/// the control.
		/// </summary>
		public virtual short TS_auto_arrange_s(string cam_list, short arrange_mode, short x, short y, short w, short h)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_auto_arrange_s", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_auto_arrange_s(cam_list, arrange_mode, x, y, w, h);
		}
		
		/// <summary>
		/// Takes the same six arguments in the same order as TS_auto_arrange_s and forwards them
		/// unchanged to a different control method.
		/// </summary>
		public virtual short TS_auto_create_windows_s(string cam_list, short arrange_mode, short x, short y, short w, short h)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_auto_create_windows_s", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_auto_create_windows_s(cam_list, arrange_mode, x, y, w, h);
		}
		
		public virtual short TS_set_dial_video_server_info(string site_id, string user_id)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_dial_video_server_info", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_dial_video_server_info(site_id, user_id);
		}
		
		/// <summary>
		/// Takes no arguments. ocx and the event cookie are left in place, so the control remains
		/// usable for further TS_ calls.
		/// </summary>
		public virtual short TS_force_disconnect()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_force_disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_force_disconnect();
		}
		
		public virtual short TS_clear_event()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_clear_event", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_clear_event();
		}
		
		/// <summary>
		/// start_date_time is an unparsed string, while number_of_log and log_type are shorts.
		/// target_path names where the control writes its output, and completion is reported
		/// through the recording log events relayed below.
		/// </summary>
		public virtual short TS_request_recording_log(string start_date_time, short log_type, short number_of_log, string target_path)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_request_recording_log", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_request_recording_log(start_date_time, log_type, number_of_log, target_path);
		}
		
		/// <summary>
		/// port and type are passed as shorts. TS_stop_dialback_standby ends the standby, and the
		/// dialback success and authentication events relay its results.
		/// </summary>
		public virtual short TS_start_dialback_standby(short port, short type)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_start_dialback_standby", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_start_dialback_standby(port, type);
		}
		
		public virtual short TS_stop_dialback_standby()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_stop_dialback_standby", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_stop_dialback_standby();
		}
		
		public virtual short TS_set_alarm_sensor_type(short sensor_id, short type)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_alarm_sensor_type", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_alarm_sensor_type(sensor_id, type);
		}
		
		/// <summary>
		/// The event_id and source_id pair matches the one used by TS_get_event_state. is_enabled
		/// is a short passed through without normalising.
		/// </summary>
		public virtual short TS_set_event_enable(short event_id, short source_id, short is_enabled)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_set_event_enable", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_set_event_enable(event_id, source_id, is_enabled);
		}
		
		/// <summary>
		/// The buffer and all five out_ values go by reference, so whatever the control writes into
		/// them is visible to the caller after the return. input_image_buffer_size is the only
		/// value passed by value.
		/// </summary>
		public virtual short TS_get_image(ref sbyte output_img_buffer, int input_image_buffer_size, ref short out_cam_id, ref short out_w, ref short out_h, ref int out_img_size, ref string out_date_time)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_image", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_image(ref output_img_buffer, input_image_buffer_size, ref out_cam_id, ref out_w, ref out_h, ref out_img_size, ref out_date_time);
		}
		
		public virtual short TS_get_arm_disarm_status(ref short is_armed)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("TS_get_arm_disarm_status", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.TS_get_arm_disarm_status(ref is_armed);
		}


        /// <summary>
        /// Connects the control's outgoing events to this wrapper so the RaiseOn methods can relay
        /// them.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is built around this control so it holds a reference back to it.
                // It must exist before the cookie line, because the connection needs a sink object
                // to register.
                this.eventMulticaster = new AxWelveFen.AxGarraRex_VMS_PRO_PLAYBACKEventMulticaster(this);
                // ConnectionPointCookie connects the multicaster to the control's connection point
                // for _DGarraRex_VMS_PRO_PLAYBACKEvents. If either step throws, the exception is
                // swallowed, cookie is not set by this call, and no events reach the handlers.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(WelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Undoes CreateSink by ending the connection point registration held in cookie.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Any exception here is caught and ignored, including one caused by cookie never
                // having been assigned because CreateSink failed. Detaching therefore never
                // propagates an error.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object, and the cast produces the typed
                // interface every TS_ wrapper calls. If either step throws, ocx is not assigned
                // here, and the wrappers keep throwing InvalidActiveXStateException.
                this.ocx = ((WelveFen._DGarraRex_VMS_PRO_PLAYBACK)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void CreateHandle()
        {
            // The helper gets the first chance to create the handle. base.CreateHandle runs only
            // when the helper returns false.
            if (!Stubs.ActiveX.ComControlStandIn.CreateHandle(this))
                base.CreateHandle();
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // The helper returns a nullable bool. A true or false from it is returned directly,
            // and only a null lets base.ProcessMnemonic see charCode, which is never passed to the
            // helper.
            return Stubs.ActiveX.ComControlStandIn.ProcessMnemonic() ?? base.ProcessMnemonic(charCode);
        }



        /// <summary>
        /// Each RaiseOn method relays one control event to this wrapper's subscribers. They are
        /// internal, so other types in this assembly can call them.
        /// </summary>
        internal void RaiseOnTS_on_error(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEvent e)
        {
            // The event field is null when nothing is subscribed. This check turns an unsubscribed
            // event into a no-op instead of a NullReferenceException, and every raiser below uses
            // the same pattern.
            if ((this.TS_on_errorEvent != null))
            {
                // sender and e go to the handlers unchanged. Handlers therefore see whatever
                // sender the caller supplied, which need not be this control.
                this.TS_on_errorEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_system_state_changed(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEvent e)
        {
            if ((this.TS_on_system_state_changedEvent != null))
            {
                this.TS_on_system_state_changedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_event(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_eventEvent e)
        {
            if ((this.TS_on_eventEvent != null))
            {
                this.TS_on_eventEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_log_file_finished(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEvent e)
        {
            if ((this.TS_on_log_file_finishedEvent != null))
            {
                this.TS_on_log_file_finishedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_switch_changed(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEvent e)
        {
            if ((this.TS_on_switch_changedEvent != null))
            {
                this.TS_on_switch_changedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_associated_cam(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEvent e)
        {
            if ((this.TS_on_associated_camEvent != null))
            {
                this.TS_on_associated_camEvent(sender, e);
            }
        }

        /// <summary>
        /// This raiser carries plain System.EventArgs, as do those for dialback success,
        /// transmitter settings, recording info changed, pa wav finished and fullscreen stopped.
        /// Handlers of these six receive no event data beyond the sender.
        /// </summary>
        internal void RaiseOnTS_on_recording_log_file_generated(object sender, System.EventArgs e)
        {
            if ((this.TS_on_recording_log_file_generatedEvent != null))
            {
                this.TS_on_recording_log_file_generatedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_dialback_success(object sender, System.EventArgs e)
        {
            if ((this.TS_on_dialback_successEvent != null))
            {
                this.TS_on_dialback_successEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_dialback_authentication_request(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent e)
        {
            if ((this.TS_on_dialback_authentication_requestEvent != null))
            {
                this.TS_on_dialback_authentication_requestEvent(sender, e);
            }
        }

        /// <summary>
        /// The progress data lives entirely in the typed event object e, which is passed through
        /// untouched. This class neither reads nor accumulates progress values.
        /// </summary>
        internal void RaiseOnTS_on_footage_progress_info(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEvent e)
        {
            if ((this.TS_on_footage_progress_infoEvent != null))
            {
                this.TS_on_footage_progress_infoEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_recording_log_range(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEvent e)
        {
            if ((this.TS_on_recording_log_rangeEvent != null))
            {
                this.TS_on_recording_log_rangeEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_transmitter_settings_received(object sender, System.EventArgs e)
        {
            if ((this.TS_on_transmitter_settings_receivedEvent != null))
            {
                this.TS_on_transmitter_settings_receivedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_footage_extraction_confirm(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e)
        {
            if ((this.TS_on_footage_extraction_confirmEvent != null))
            {
                this.TS_on_footage_extraction_confirmEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_recording_info(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEvent e)
        {
            if ((this.TS_on_recording_infoEvent != null))
            {
                this.TS_on_recording_infoEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_recording_info_changed(object sender, System.EventArgs e)
        {
            if ((this.TS_on_recording_info_changedEvent != null))
            {
                this.TS_on_recording_info_changedEvent(sender, e);
            }
        }

        /// <summary>
        /// Mouse button events arrive here from the control rather than through the usual Windows
        /// Forms mouse events. Code that needs clicks inside the video area should subscribe to
        /// this event and to the right-button one.
        /// </summary>
        internal void RaiseOnTS_on_mouse_left_button_down(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_button_downEvent e)
        {
            if ((this.TS_on_mouse_left_button_downEvent != null))
            {
                this.TS_on_mouse_left_button_downEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_100_fps_recording_received(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_100_fps_recording_receivedEvent e)
        {
            if ((this.TS_on_100_fps_recording_receivedEvent != null))
            {
                this.TS_on_100_fps_recording_receivedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_armed_state_changed(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEvent e)
        {
            if ((this.TS_on_armed_state_changedEvent != null))
            {
                this.TS_on_armed_state_changedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_security_switch_state_changed(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEvent e)
        {
            if ((this.TS_on_security_switch_state_changedEvent != null))
            {
                this.TS_on_security_switch_state_changedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_hdd_info_received(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_hdd_info_receivedEvent e)
        {
            if ((this.TS_on_hdd_info_receivedEvent != null))
            {
                this.TS_on_hdd_info_receivedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_pa_wav_finished(object sender, System.EventArgs e)
        {
            if ((this.TS_on_pa_wav_finishedEvent != null))
            {
                this.TS_on_pa_wav_finishedEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_mouse_right_button_down(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e)
        {
            if ((this.TS_on_mouse_right_button_downEvent != null))
            {
                this.TS_on_mouse_right_button_downEvent(sender, e);
            }
        }

        internal void RaiseOnTS_on_fullscreen_stopped(object sender, System.EventArgs e)
        {
            if ((this.TS_on_fullscreen_stoppedEvent != null))
            {
                this.TS_on_fullscreen_stoppedEvent(sender, e);
            }
        }

        /// <summary>
        /// The last relay follows the same null-checked pattern. A new control event would need its
        /// own raiser of this shape, plus a way for the multicaster to call it.
        /// </summary>
        internal void RaiseOnTS_on_setting_saved(object sender, AxWelveFen._DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEvent e)
        {
            if ((this.TS_on_setting_savedEvent != null))
            {
                this.TS_on_setting_savedEvent(sender, e);
            }
        }
    }
}
