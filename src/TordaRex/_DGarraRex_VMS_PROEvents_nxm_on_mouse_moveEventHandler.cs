/*
 * Delegate for a void handler that receives x and y as 32-bit ints, unlike the short coordinates
 * of the click handlers.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nxm_on_mouse_moveEventHandler(int x, int y);
}
