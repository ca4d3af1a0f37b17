/*
 * Delegate for a void handler that receives one short error code.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nx_on_errorEventHandler(short error_code);
}
