/*
 * Delegate for a void handler that receives a BSTR-marshalled message and int x and y coordinates.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nxm_on_drag_enterEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);
}
