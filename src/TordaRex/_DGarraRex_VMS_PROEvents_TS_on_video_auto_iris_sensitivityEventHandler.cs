/*
 * Delegate for a void handler that receives a short value, then ushort maximum, minimum and
 * default values.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_video_auto_iris_sensitivityEventHandler(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris);
}
