/*
 * Delegate for a void handler that receives four shorts: leftRight and topDown, then defaultLR and
 * defaultTD.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_mirroringEventHandler(short leftRight, short topDown, short defaultLR, short defaultTD);
}
