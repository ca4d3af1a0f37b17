/*
 * Delegate for a void handler that receives one short switch identifier.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nx_on_switch_changedEventHandler(short sw_id);
}
