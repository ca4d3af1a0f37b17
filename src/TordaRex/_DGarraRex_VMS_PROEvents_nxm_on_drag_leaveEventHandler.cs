/*
 * Delegate for a void handler with no arguments, kept hidden from COM.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nxm_on_drag_leaveEventHandler();
}
