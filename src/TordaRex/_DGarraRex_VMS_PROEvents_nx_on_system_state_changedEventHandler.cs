/*
 * Delegate for a void handler that receives one short state value.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nx_on_system_state_changedEventHandler(short state);
}
