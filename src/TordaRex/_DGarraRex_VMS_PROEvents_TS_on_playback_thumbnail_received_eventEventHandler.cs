/*
 * Delegate for a void handler that receives one unsigned 16-bit camera number.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_playback_thumbnail_received_eventEventHandler(ushort cam_num);
}
