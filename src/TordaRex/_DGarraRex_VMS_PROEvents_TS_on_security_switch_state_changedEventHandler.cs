/*
 * Delegate for a void handler that receives two shorts, type then is_enabled.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_security_switch_state_changedEventHandler(short type, short is_enabled);
}
