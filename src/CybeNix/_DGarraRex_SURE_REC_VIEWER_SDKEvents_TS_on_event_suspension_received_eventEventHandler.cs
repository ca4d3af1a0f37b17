/*
 * Delegate matching the event suspension event, whose three lists each arrive as a single BSTR
 * string.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_event_suspension_received_eventEventHandler([MarshalAs(UnmanagedType.BStr)] string eventIDArray, [MarshalAs(UnmanagedType.BStr)] string sourceIDArray, [MarshalAs(UnmanagedType.BStr)] string expiryTimeArray);
}
