/*
 * Delegate for a void handler that receives short x and y coordinates.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nxm_on_left_downEventHandler(short x, short y);
}
