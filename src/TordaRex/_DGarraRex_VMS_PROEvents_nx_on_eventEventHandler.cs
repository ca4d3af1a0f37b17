/*
 * Delegate for a void handler that receives three shorts, then a BSTR-marshalled time string, a
 * byte and an int.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_nx_on_eventEventHandler(short eventID, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string timestr, byte vaType, int triggeringStatus);
}
