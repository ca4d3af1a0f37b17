/*
 * Delegate for a void handler that receives one short status value.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_remote_pa_status_receivedEventHandler(short status);
}
