/*
 * Delegate for a void handler that receives one short is_success value.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_set_pa_setting_ackEventHandler(short is_success);
}
