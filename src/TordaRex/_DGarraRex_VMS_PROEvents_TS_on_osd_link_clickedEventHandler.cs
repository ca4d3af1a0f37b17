/*
 * Delegate for a void handler that receives two strings, type then str, each marshalled as a COM
 * BSTR.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_osd_link_clickedEventHandler([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);
}
