/*
 * Delegate matching the on-screen link click event, which passes two BSTR strings.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_osd_link_clickedEventHandler([MarshalAs(UnmanagedType.BStr)] string type, [MarshalAs(UnmanagedType.BStr)] string str);
}
