/*
 * Delegate matching the drag enter event: a BSTR message with int x and y.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_enterEventHandler([MarshalAs(UnmanagedType.BStr)] string message, int x, int y);
}
