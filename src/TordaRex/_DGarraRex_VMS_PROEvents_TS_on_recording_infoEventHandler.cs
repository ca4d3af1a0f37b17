/*
 * Delegate for a void handler that receives four shorts, then a BSTR-marshalled cam_list string,
 * then an unsigned 16-bit recording_media_mask, in that order.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_recording_infoEventHandler(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list, ushort recording_media_mask);
}
