/*
 * Delegate for a void handler with no arguments, kept hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_recording_info_changedEventHandler();
}
