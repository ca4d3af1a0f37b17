/*
 * Delegate for a void handler that receives one short mode value.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_day_night_modeEventHandler(short value);
}
