/*
 * Delegate for a void handler that receives a short value, then ushort maximum, minimum and
 * default flicker values.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_flicker_less_controlEventHandler(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker);
}
