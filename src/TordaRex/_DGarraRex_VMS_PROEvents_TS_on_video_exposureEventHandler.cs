/*
 * Delegate for a void handler that receives a short value, then ushort maximum, minimum and
 * default exposure values.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_exposureEventHandler(short value, ushort maxExposure, ushort minExpose, ushort defaultExposure);
}
