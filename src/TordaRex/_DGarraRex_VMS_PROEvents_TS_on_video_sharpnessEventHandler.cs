/*
 * Delegate for a void handler that receives a short value, then ushort maximum, minimum and
 * default sharpness values.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_sharpnessEventHandler(short value, ushort maxSharpness, ushort minSharpness, ushort defaultSharpness);
}
