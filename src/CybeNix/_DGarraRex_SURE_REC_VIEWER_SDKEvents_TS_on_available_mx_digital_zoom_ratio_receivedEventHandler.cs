/*
 * Delegate matching the digital zoom ratio event, which passes the available ratios as one BSTR
 * string.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_available_mx_digital_zoom_ratio_receivedEventHandler([MarshalAs(UnmanagedType.BStr)] string zoom_ratio);
}
