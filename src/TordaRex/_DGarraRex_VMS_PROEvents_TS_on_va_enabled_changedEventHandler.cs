/*
 * Delegate for a void handler that receives two bytes, cam_id and event_enabled, then a 32-bit
 * int.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_va_enabled_changedEventHandler(byte cam_id, byte event_enabled, int va_enabled);
}
