using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace AxTordaRex
{
	/// <summary>
	/// _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent handler
	/// </summary>
	public class _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent
	{
		#pragma warning disable 1591

		/// <summary>
		/// Holds one polygon of at most twelve vertices; the byte count number_of_points says how
		/// many of the fixed slots are in use.
		/// </summary>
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

		public _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent
			(byte cam_id,
			byte area_id,
			byte number_of_points,
			double point1_x,
			double point1_y,
			double point2_x,
			double point2_y,
			double point3_x,
			double point3_y,
			double point4_x,
			double point4_y,
			double point5_x,
			double point5_y,
			double point6_x,
			double point6_y,
			double point7_x,
			double point7_y,
			double point8_x,
			double point8_y,
			double point9_x,
			double point9_y,
			double point10_x,
			double point10_y,
			double point11_x,
			double point11_y,
			double point12_x,
			double point12_y
			)
		{
			// Every slot is stored even when number_of_points is smaller, so unused slots keep
			// whatever the control sent.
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
	/// _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent handler
	/// </summary>
	public class _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent
	{
		#pragma warning disable 1591

		/// <summary>
		/// Same shape as the intrusion area object: a byte count and twelve fixed coordinate slots,
		/// of which only the first number_of_points pairs belong to the area.
		/// </summary>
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

		public _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent
			(byte cam_id,
			byte area_id,
			byte number_of_points,
			double point1_x,
			double point1_y,
			double point2_x,
			double point2_y,
			double point3_x,
			double point3_y,
			double point4_x,
			double point4_y,
			double point5_x,
			double point5_y,
			double point6_x,
			double point6_y,
			double point7_x,
			double point7_y,
			double point8_x,
			double point8_y,
			double point9_x,
			double point9_y,
			double point10_x,
			double point10_y,
			double point11_x,
			double point11_y,
			double point12_x,
			double point12_y
			)
		{
			// All slots are copied unconditionally; no check ties number_of_points to the twelve
			// available pairs.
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
	/// _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent handler
	/// </summary>
	public class _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent
	{
		#pragma warning disable 1591

		/// <summary>
		/// A line is held as exactly two points plus a byte direction code; the point count is
		/// stored as sent and is not checked against the two slots.
		/// </summary>
		public byte cam_id;
		public byte line_id;
		public byte total_number_of_points;
		public byte direction;
		public double point1_x;
		public double point1_y;
		public double point2_x;
		public double point2_y;

		public _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent
			(byte cam_id,
			byte line_id,
			byte total_number_of_points,
			byte direction,
			double point1_x,
			double point1_y,
			double point2_x,
			double point2_y
			)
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
	/// _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent handler
	/// </summary>
	public class _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent
	{
		#pragma warning disable 1591

		public string min_version;

		public _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent
			(string min_version
			)
		{
			this.min_version = min_version;
		}
	}

	/// <summary>
	/// _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent handler
	/// </summary>
	public class _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent
	{
		#pragma warning disable 1591

		public ushort cam_num;

		public _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent
			(ushort cam_num
			)
		{
			this.cam_num = cam_num;
		}
	}

	/// <summary>
	/// _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent handler
	/// </summary>
	public class _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent
	{
		#pragma warning disable 1591

		/// <summary>
		/// event_enabled is a byte and va_enabled an int, so they arrive from the control as
		/// different kinds of value and are kept apart rather than merged into one flag.
		/// </summary>
		public byte cam_id;
		public byte event_enabled;
		public int va_enabled;

		public _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent
			(byte cam_id,
			byte event_enabled,
			int va_enabled
			)
		{
			this.cam_id = cam_id;
			this.event_enabled = event_enabled;
			this.va_enabled = va_enabled;
		}
	}

	/// <summary>
	/// Container class for events. To connect to events using the AxHost.ConnectEvent() function, you must pass an instance of this class.
	/// If multiple events exist with the same name, you must use your own implementation of this class to redirect events to the
	/// correct managed callback.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxGarraRex_VMS_PROEventMulticaster : TordaRex._DGarraRex_VMS_PROEvents
	{
		/// <summary>
		/// AxGarraRex_VMS_PROEventMulticaster constructor
		/// </summary>
		/// <param name='parent'>The parent control.</param>
		public AxGarraRex_VMS_PROEventMulticaster(AxGarraRex_VMS_PRO parent)
		{
			// The parent is fixed for the lifetime of this multicaster; every notification below
			// is raised on it with the parent itself as sender.
			this.parent = parent;
		}
		
		/// <summary>
		/// Never reassigned after construction, so a multicaster cannot be moved to another
		/// control.
		/// </summary>
		private AxGarraRex_VMS_PRO parent;

	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nx_on_system_state_changed notifications from the control.
		/// </summary>
		public virtual void nx_on_system_state_changed(short state)
		{
			// Each notification method follows the same order: copy the arguments into a new event
			// object, then raise it on the parent, so handlers always receive a fresh object per
			// call.
			_DGarraRex_VMS_PROEvents_nx_on_system_state_changedEvent e = new _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEvent(
					state
				);
			parent.RaiseOnnx_on_system_state_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nx_on_error notifications from the control.
		/// </summary>
		public virtual void nx_on_error(short error_code)
		{
			_DGarraRex_VMS_PROEvents_nx_on_errorEvent e = new _DGarraRex_VMS_PROEvents_nx_on_errorEvent(
					error_code
				);
			parent.RaiseOnnx_on_error(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nx_on_switch_changed notifications from the control.
		/// </summary>
		public virtual void nx_on_switch_changed(short sw_id)
		{
			_DGarraRex_VMS_PROEvents_nx_on_switch_changedEvent e = new _DGarraRex_VMS_PROEvents_nx_on_switch_changedEvent(
					sw_id
				);
			parent.RaiseOnnx_on_switch_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_left_down notifications from the control.
		/// </summary>
		public virtual void nxm_on_left_down(short x,
			short y)
		{
			// Button coordinates arrive as short values, limiting each to the range -32768 to
			// 32767.
			_DGarraRex_VMS_PROEvents_nxm_on_left_downEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_left_downEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_left_down(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_right_downEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_right_down notifications from the control.
		/// </summary>
		public virtual void nxm_on_right_down(short x,
			short y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_right_downEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_right_downEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_right_down(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_left_upEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_left_up notifications from the control.
		/// </summary>
		public virtual void nxm_on_left_up(short x,
			short y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_left_upEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_left_upEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_left_up(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_right_upEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_right_up notifications from the control.
		/// </summary>
		public virtual void nxm_on_right_up(short x,
			short y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_right_upEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_right_upEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_right_up(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_left_double_click notifications from the control.
		/// </summary>
		public virtual void nxm_on_left_double_click(short x,
			short y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_left_double_clickEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_left_double_click(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_right_double_click notifications from the control.
		/// </summary>
		public virtual void nxm_on_right_double_click(short x,
			short y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_right_double_clickEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_right_double_click(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nx_on_event notifications from the control.
		/// </summary>
		public virtual void nx_on_event(short eventID,
			short srcID,
			short state,
			string timestr,
			byte vaType,
			int triggeringStatus)
		{
			// timestr is passed through as a string unchanged, so any parsing of the time is left
			// to the handler.
			_DGarraRex_VMS_PROEvents_nx_on_eventEvent e = new _DGarraRex_VMS_PROEvents_nx_on_eventEvent(
					eventID,
					srcID,
					state,
					timestr,
					vaType,
					triggeringStatus
				);
			parent.RaiseOnnx_on_event(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_drag_enter notifications from the control.
		/// </summary>
		public virtual void nxm_on_drag_enter(string message,
			int x,
			int y)
		{
			// Drag notifications carry int coordinates, while button notifications carry short
			// ones, so the two groups cannot share one event class.
			_DGarraRex_VMS_PROEvents_nxm_on_drag_enterEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEvent(
					message,
					x,
					y
				);
			parent.RaiseOnnxm_on_drag_enter(parent, e);
		}
	/// <remarks>
	/// System.EventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_drag_leave notifications from the control.
		/// </summary>
		public virtual void nxm_on_drag_leave()
		{
			// Notifications without arguments pass a plain EventArgs and use the standard
			// System.EventHandler delegate rather than a dedicated event class.
			EventArgs e = new EventArgs(
				);
			parent.RaiseOnnxm_on_drag_leave(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_drag_drop notifications from the control.
		/// </summary>
		public virtual void nxm_on_drag_drop(string message,
			int x,
			int y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_drag_dropEvent(
					message,
					x,
					y
				);
			parent.RaiseOnnxm_on_drag_drop(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_mirroring notifications from the control.
		/// </summary>
		public virtual void TS_on_video_mirroring(short leftRight,
			short topDown,
			short defaultLR,
			short defaultTD)
		{
			// The current value is sent alongside its default so a handler can offer a reset
			// without a further request.
			_DGarraRex_VMS_PROEvents_TS_on_video_mirroringEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEvent(
					leftRight,
					topDown,
					defaultLR,
					defaultTD
				);
			parent.RaiseOnTS_on_video_mirroring(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_exposure notifications from the control.
		/// </summary>
		public virtual void TS_on_video_exposure(short value,
			ushort maxExposure,
			ushort minExpose,
			ushort defaultExposure)
		{
			// value is signed while the limits are unsigned, so a handler comparing them must
			// convert one side first.
			_DGarraRex_VMS_PROEvents_TS_on_video_exposureEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_exposureEvent(
					value,
					maxExposure,
					minExpose,
					defaultExposure
				);
			parent.RaiseOnTS_on_video_exposure(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_white_balance notifications from the control.
		/// </summary>
		public virtual void TS_on_video_white_balance(short value,
			ushort maxWB,
			ushort minWB,
			ushort defaultWB)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_white_balanceEvent(
					value,
					maxWB,
					minWB,
					defaultWB
				);
			parent.RaiseOnTS_on_video_white_balance(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_flicker_less_control notifications from the control.
		/// </summary>
		public virtual void TS_on_video_flicker_less_control(short value,
			ushort maxFlicker,
			ushort minFlicker,
			ushort defaultFlicker)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEvent(
					value,
					maxFlicker,
					minFlicker,
					defaultFlicker
				);
			parent.RaiseOnTS_on_video_flicker_less_control(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_iris_control notifications from the control.
		/// </summary>
		public virtual void TS_on_video_iris_control(short value,
			ushort maxIris,
			ushort minIris,
			ushort defaultIris)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_iris_controlEvent(
					value,
					maxIris,
					minIris,
					defaultIris
				);
			parent.RaiseOnTS_on_video_iris_control(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_mouse_move notifications from the control.
		/// </summary>
		public virtual void nxm_on_mouse_move(int x,
			int y)
		{
			// Mouse move coordinates arrive as int, unlike the short values of the button
			// notifications.
			_DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEvent(
					x,
					y
				);
			parent.RaiseOnnxm_on_mouse_move(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_security_switch_state_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_security_switch_state_changed(short type,
			short is_enabled)
		{
			_DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEvent(
					type,
					is_enabled
				);
			parent.RaiseOnTS_on_security_switch_state_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_armed_state_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_armed_state_changed(short is_armed,
			short is_enabled)
		{
			_DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEvent(
					is_armed,
					is_enabled
				);
			parent.RaiseOnTS_on_armed_state_changed(parent, e);
		}
	/// <remarks>
	/// System.EventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_mouse_leave notifications from the control.
		/// </summary>
		public virtual void nxm_on_mouse_leave()
		{
			EventArgs e = new EventArgs(
				);
			parent.RaiseOnnxm_on_mouse_leave(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_associated_cam notifications from the control.
		/// </summary>
		public virtual void TS_on_associated_cam(string cam_list)
		{
			_DGarraRex_VMS_PROEvents_TS_on_associated_camEvent e = new _DGarraRex_VMS_PROEvents_TS_on_associated_camEvent(
					cam_list
				);
			parent.RaiseOnTS_on_associated_cam(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_sharpness notifications from the control.
		/// </summary>
		public virtual void TS_on_video_sharpness(short value,
			ushort maxSharpness,
			ushort minSharpness,
			ushort defaultSharpness)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEvent(
					value,
					maxSharpness,
					minSharpness,
					defaultSharpness
				);
			parent.RaiseOnTS_on_video_sharpness(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_camera_bcs notifications from the control.
		/// </summary>
		public virtual void TS_on_camera_bcs(string brightnessStr,
			ushort brightnessMaxValue,
			ushort brightnessMinValue,
			ushort brightnessDefaultValue,
			string constrastStr,
			ushort constrastMaxValue,
			ushort constrastMinValue,
			ushort constrastDefaultValue,
			string saturationStr,
			ushort saturationMaxValue,
			ushort saturationMinValue,
			ushort saturationDefaultValue)
		{
			// Brightness, contrast and saturation each come as a string value followed by unsigned
			// maximum, minimum and default, in that order for all three.
			_DGarraRex_VMS_PROEvents_TS_on_camera_bcsEvent e = new _DGarraRex_VMS_PROEvents_TS_on_camera_bcsEvent(
					brightnessStr,
					brightnessMaxValue,
					brightnessMinValue,
					brightnessDefaultValue,
					constrastStr,
					constrastMaxValue,
					constrastMinValue,
					constrastDefaultValue,
					saturationStr,
					saturationMaxValue,
					saturationMinValue,
					saturationDefaultValue
				);
			parent.RaiseOnTS_on_camera_bcs(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_account_info notifications from the control.
		/// </summary>
		public virtual void TS_on_account_info(uint cam_mask,
			ushort control_mask,
			uint switch_mask,
			ushort remote_idle_time_in_sec)
		{
			// The masks are passed as unsigned values unchanged; decoding their bits is left to
			// handlers.
			_DGarraRex_VMS_PROEvents_TS_on_account_infoEvent e = new _DGarraRex_VMS_PROEvents_TS_on_account_infoEvent(
					cam_mask,
					control_mask,
					switch_mask,
					remote_idle_time_in_sec
				);
			parent.RaiseOnTS_on_account_info(parent, e);
		}
	/// <remarks>
	/// System.EventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_pa_wav_finished notifications from the control.
		/// </summary>
		public virtual void TS_on_pa_wav_finished()
		{
			EventArgs e = new EventArgs(
				);
			parent.RaiseOnTS_on_pa_wav_finished(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_log_file_finished notifications from the control.
		/// </summary>
		public virtual void TS_on_log_file_finished(short req_log_type)
		{
			_DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_log_file_finishedEvent(
					req_log_type
				);
			parent.RaiseOnTS_on_log_file_finished(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_recording_info notifications from the control.
		/// </summary>
		public virtual void TS_on_recording_info(short is_recording_enabled,
			short is_time_lapse_enabled,
			short time_lapse_mode,
			short recording_mode,
			string cam_list,
			ushort recording_media_mask)
		{
			// cam_list comes as a single string, not an array, so splitting it is up to the
			// handler.
			_DGarraRex_VMS_PROEvents_TS_on_recording_infoEvent e = new _DGarraRex_VMS_PROEvents_TS_on_recording_infoEvent(
					is_recording_enabled,
					is_time_lapse_enabled,
					time_lapse_mode,
					recording_mode,
					cam_list,
					recording_media_mask
				);
			parent.RaiseOnTS_on_recording_info(parent, e);
		}
	/// <remarks>
	/// System.EventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_recording_info_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_recording_info_changed()
		{
			EventArgs e = new EventArgs(
				);
			parent.RaiseOnTS_on_recording_info_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_100_fps_recording_received notifications from the control.
		/// </summary>
		public virtual void TS_on_100_fps_recording_received(short is_100_fps_recording)
		{
			_DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEvent(
					is_100_fps_recording
				);
			parent.RaiseOnTS_on_100_fps_recording_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_com_port_setting_recevied notifications from the control.
		/// </summary>
		public virtual void TS_on_com_port_setting_recevied(short type,
			short bitWiseEnable)
		{
			_DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_com_port_setting_receviedEvent(
					type,
					bitWiseEnable
				);
			parent.RaiseOnTS_on_com_port_setting_recevied(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_com_port_run_time_data_received notifications from the control.
		/// </summary>
		public virtual void TS_on_com_port_run_time_data_received(short type,
			short source_type,
			ref string start_date_time,
			short cam_num,
			ref string data)
		{
			_DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_com_port_run_time_data_receivedEvent(
					type,
					source_type,
					start_date_time,
					cam_num,
					data
				);
			// The write-back below runs even if no handler is attached, returning the original
			// values.
			parent.RaiseOnTS_on_com_port_run_time_data_received(parent, e);
			// Both ref strings are read back from the event object after the raise call, so a
			// handler can replace start_date_time or data, and the control receives the
			// replacement on return.
			start_date_time = e.start_date_time;
			data = e.data;
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_search_com_port_data_file_generated notifications from the control.
		/// </summary>
		public virtual void TS_on_search_com_port_data_file_generated(short result)
		{
			_DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEvent(
					result
				);
			parent.RaiseOnTS_on_search_com_port_data_file_generated(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_osd_link_clicked notifications from the control.
		/// </summary>
		public virtual void TS_on_osd_link_clicked(string type,
			string str)
		{
			_DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEvent(
					type,
					str
				);
			parent.RaiseOnTS_on_osd_link_clicked(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_dialback_authentication_request notifications from the control.
		/// </summary>
		public virtual void TS_on_dialback_authentication_request(ref short input_is_accept,
			ref short input_security_mode,
			ref string input_tx_reg_code,
			ref string input_username,
			ref string input_password,
			ref short input_connection_type,
			string output_tx_serial)
		{
			_DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEvent e = new _DGarraRex_VMS_PROEvents_TS_on_dialback_authentication_requestEvent(
					input_is_accept,
					input_security_mode,
					input_tx_reg_code,
					input_username,
					input_password,
					input_connection_type,
					output_tx_serial
				);
			// The event object is the only channel for the reply: the control sees whatever values
			// the handlers left in these six fields, and if no handler changes them, the values it
			// sent come back unchanged.
			parent.RaiseOnTS_on_dialback_authentication_request(parent, e);
			// Handler edits to the reply fields are copied back into the ref parameters only after
			// the raise call returns, so a handler must set them synchronously; anything it
			// assigns later never reaches the control.
			input_is_accept = e.input_is_accept;
			input_security_mode = e.input_security_mode;
			input_tx_reg_code = e.input_tx_reg_code;
			input_username = e.input_username;
			input_password = e.input_password;
			// output_tx_serial is passed by value, so a handler that changes it on the event
			// object changes nothing the control can see.
			input_connection_type = e.input_connection_type;
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_available_mx_digital_zoom_ratio_received notifications from the control.
		/// </summary>
		public virtual void TS_on_available_mx_digital_zoom_ratio_received(string zoom_ratio)
		{
			_DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent(
					zoom_ratio
				);
			parent.RaiseOnTS_on_available_mx_digital_zoom_ratio_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_req_resolution_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_req_resolution_changed(short last_res_idx,
			short res_idx)
		{
			_DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEvent(
					last_res_idx,
					res_idx
				);
			parent.RaiseOnTS_on_req_resolution_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_event_suspension_received_event notifications from the control.
		/// </summary>
		public virtual void TS_on_event_suspension_received_event(string eventIDArray,
			string sourceIDArray,
			string expiryTimeArray)
		{
			// The three arrays arrive as strings, and nothing here checks that they hold matching
			// numbers of entries.
			_DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent e = new _DGarraRex_VMS_PROEvents_TS_on_event_suspension_received_eventEvent(
					eventIDArray,
					sourceIDArray,
					expiryTimeArray
				);
			parent.RaiseOnTS_on_event_suspension_received_event(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_setting_saved notifications from the control.
		/// </summary>
		public virtual void TS_on_setting_saved(short is_saved)
		{
			_DGarraRex_VMS_PROEvents_TS_on_setting_savedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_setting_savedEvent(
					is_saved
				);
			parent.RaiseOnTS_on_setting_saved(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_hdd_state_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_hdd_state_changed(short hdd_status)
		{
			_DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_hdd_state_changedEvent(
					hdd_status
				);
			parent.RaiseOnTS_on_hdd_state_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_day_night_mode notifications from the control.
		/// </summary>
		public virtual void TS_on_video_day_night_mode(short value)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEvent(
					value
				);
			parent.RaiseOnTS_on_video_day_night_mode(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_sense_up_feature notifications from the control.
		/// </summary>
		public virtual void TS_on_video_sense_up_feature(short value,
			ushort maxSU,
			ushort minSU,
			ushort defaultSU)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_sense_up_featureEvent(
					value,
					maxSU,
					minSU,
					defaultSU
				);
			parent.RaiseOnTS_on_video_sense_up_feature(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_video_auto_iris_sensitivity notifications from the control.
		/// </summary>
		public virtual void TS_on_video_auto_iris_sensitivity(short value,
			ushort maxAiris,
			ushort minAiris,
			ushort defaultAiris)
		{
			_DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEvent e = new _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEvent(
					value,
					maxAiris,
					minAiris,
					defaultAiris
				);
			parent.RaiseOnTS_on_video_auto_iris_sensitivity(parent, e);
		}
	/// <remarks>
	/// System.EventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_external_cam_properties_received notifications from the control.
		/// </summary>
		public virtual void TS_on_external_cam_properties_received()
		{
			EventArgs e = new EventArgs(
				);
			parent.RaiseOnTS_on_external_cam_properties_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_pa_setting_received notifications from the control.
		/// </summary>
		public virtual void TS_on_pa_setting_received(short max_pa_channel,
			short select_pa_channel)
		{
			_DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEvent(
					max_pa_channel,
					select_pa_channel
				);
			parent.RaiseOnTS_on_pa_setting_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_set_pa_setting_ack notifications from the control.
		/// </summary>
		public virtual void TS_on_set_pa_setting_ack(short is_success)
		{
			_DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEvent e = new _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEvent(
					is_success
				);
			parent.RaiseOnTS_on_set_pa_setting_ack(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_remote_pa_status_received notifications from the control.
		/// </summary>
		public virtual void TS_on_remote_pa_status_received(short status)
		{
			_DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEvent(
					status
				);
			parent.RaiseOnTS_on_remote_pa_status_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_external_cam_properties_with_cam_id_feature_id_received notifications from the control.
		/// </summary>
		public virtual void TS_on_external_cam_properties_with_cam_id_feature_id_received(ushort cam_id,
			ushort feature_id)
		{
			// Camera and feature ids here are ushort, wider than the byte cam_id used by the video
			// analytics notifications.
			_DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEvent(
					cam_id,
					feature_id
				);
			parent.RaiseOnTS_on_external_cam_properties_with_cam_id_feature_id_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_audio_source_settings_received notifications from the control.
		/// </summary>
		public virtual void TS_on_audio_source_settings_received(uint audio_reception_channel_installed,
			uint audio_pa_channel_installed,
			uint audio_reception_channel_internal,
			uint audio_reception_channel_external,
			uint audio_pa_channel_internal,
			uint audio_pa_channel_external,
			uint audio_pa_channel_quality)
		{
			// All seven audio values are unsigned ints passed through without interpretation.
			_DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEvent(
					audio_reception_channel_installed,
					audio_pa_channel_installed,
					audio_reception_channel_internal,
					audio_reception_channel_external,
					audio_pa_channel_internal,
					audio_pa_channel_external,
					audio_pa_channel_quality
				);
			parent.RaiseOnTS_on_audio_source_settings_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_nxm_on_drag_overEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives nxm_on_drag_over notifications from the control.
		/// </summary>
		public virtual void nxm_on_drag_over(string message,
			int x,
			int y)
		{
			_DGarraRex_VMS_PROEvents_nxm_on_drag_overEvent e = new _DGarraRex_VMS_PROEvents_nxm_on_drag_overEvent(
					message,
					x,
					y
				);
			parent.RaiseOnnxm_on_drag_over(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_download_ptz_driver_completed notifications from the control.
		/// </summary>
		public virtual void TS_on_download_ptz_driver_completed(short errorCode)
		{
			_DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_download_ptz_driver_completedEvent(
					errorCode
				);
			parent.RaiseOnTS_on_download_ptz_driver_completed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_associated_fisheye_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_associated_fisheye_changed(ushort cam_id,
			ushort is_associated)
		{
			_DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEvent(
					cam_id,
					is_associated
				);
			parent.RaiseOnTS_on_associated_fisheye_changed(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_intrusion_area_received notifications from the control.
		/// </summary>
		public virtual void TS_on_intrusion_area_received(byte cam_id,
			byte area_id,
			byte number_of_points,
			double point1_x,
			double point1_y,
			double point2_x,
			double point2_y,
			double point3_x,
			double point3_y,
			double point4_x,
			double point4_y,
			double point5_x,
			double point5_y,
			double point6_x,
			double point6_y,
			double point7_x,
			double point7_y,
			double point8_x,
			double point8_y,
			double point9_x,
			double point9_y,
			double point10_x,
			double point10_y,
			double point11_x,
			double point11_y,
			double point12_x,
			double point12_y)
		{
			// All twelve coordinate pairs are always passed on, whatever number_of_points says;
			// pairs past that count are carried along but are not part of the area, so handlers
			// should read only the first number_of_points pairs.
			_DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_intrusion_area_receivedEvent(
					cam_id,
					area_id,
					number_of_points,
					point1_x,
					point1_y,
					point2_x,
					point2_y,
					point3_x,
					point3_y,
					point4_x,
					point4_y,
					point5_x,
					point5_y,
					point6_x,
					point6_y,
					point7_x,
					point7_y,
					point8_x,
					point8_y,
					point9_x,
					point9_y,
					point10_x,
					point10_y,
					point11_x,
					point11_y,
					point12_x,
					point12_y
				);
			// Every call builds a new event object, so a handler that keeps it holds a snapshot
			// that later notifications for the same camera and area do not update.
			parent.RaiseOnTS_on_intrusion_area_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_missing_object_area_received notifications from the control.
		/// </summary>
		public virtual void TS_on_missing_object_area_received(byte cam_id,
			byte area_id,
			byte number_of_points,
			double point1_x,
			double point1_y,
			double point2_x,
			double point2_y,
			double point3_x,
			double point3_y,
			double point4_x,
			double point4_y,
			double point5_x,
			double point5_y,
			double point6_x,
			double point6_y,
			double point7_x,
			double point7_y,
			double point8_x,
			double point8_y,
			double point9_x,
			double point9_y,
			double point10_x,
			double point10_y,
			double point11_x,
			double point11_y,
			double point12_x,
			double point12_y)
		{
			// As with intrusion areas, the slots past number_of_points are still copied;
			// consumers, not this method, must limit themselves to the stated count.
			_DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_missing_object_area_receivedEvent(
					cam_id,
					area_id,
					number_of_points,
					point1_x,
					point1_y,
					point2_x,
					point2_y,
					point3_x,
					point3_y,
					point4_x,
					point4_y,
					point5_x,
					point5_y,
					point6_x,
					point6_y,
					point7_x,
					point7_y,
					point8_x,
					point8_y,
					point9_x,
					point9_y,
					point10_x,
					point10_y,
					point11_x,
					point11_y,
					point12_x,
					point12_y
				);
			parent.RaiseOnTS_on_missing_object_area_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_line_crossing_line_received notifications from the control.
		/// </summary>
		public virtual void TS_on_line_crossing_line_received(byte cam_id,
			byte line_id,
			byte total_number_of_points,
			byte direction,
			double point1_x,
			double point1_y,
			double point2_x,
			double point2_y)
		{
			// Only two point pairs exist here, so a total_number_of_points above two cannot be
			// represented in this event object.
			_DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_line_crossing_line_receivedEvent(
					cam_id,
					line_id,
					total_number_of_points,
					direction,
					point1_x,
					point1_y,
					point2_x,
					point2_y
				);
			parent.RaiseOnTS_on_line_crossing_line_received(parent, e);
		}
	/// <remarks>
	/// System.EventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_finish_camera_properties_event_received notifications from the control.
		/// </summary>
		public virtual void TS_on_finish_camera_properties_event_received()
		{
			EventArgs e = new EventArgs(
				);
			parent.RaiseOnTS_on_finish_camera_properties_event_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_min_software_version_received notifications from the control.
		/// </summary>
		public virtual void TS_on_min_software_version_received(string min_version)
		{
			_DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_min_software_version_receivedEvent(
					min_version
				);
			parent.RaiseOnTS_on_min_software_version_received(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_playback_thumbnail_received_event notifications from the control.
		/// </summary>
		public virtual void TS_on_playback_thumbnail_received_event(ushort cam_num)
		{
			_DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent e = new _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEvent(
					cam_num
				);
			parent.RaiseOnTS_on_playback_thumbnail_received_event(parent, e);
		}
	/// <remarks>
	/// _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler delegate
	/// </remarks>
		/// <summary>
		/// Receives TS_on_va_enabled_changed notifications from the control.
		/// </summary>
		public virtual void TS_on_va_enabled_changed(byte cam_id,
			byte event_enabled,
			int va_enabled)
		{
			_DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent e = new _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEvent(
					cam_id,
					event_enabled,
					va_enabled
				);
			parent.RaiseOnTS_on_va_enabled_changed(parent, e);
		}

	}
	#pragma warning disable 1591

	/// <summary>
	/// Each delegate takes the sender as object plus its own event class, so a handler for one
	/// notification cannot be attached to another with a different argument type.
	/// </summary>
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_100_fps_recording_receivedEvent e);
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_account_infoEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_account_infoEvent e);
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_armed_state_changedEvent e);
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_associated_camEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_associated_camEvent e);
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_associated_fisheye_changedEvent e);
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_audio_source_settings_receivedEvent e);
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler(object sender, _DGarraRex_VMS_PROEvents_TS_on_available_mx_digital_zoom_ratio_receivedEvent e);
}
