/*
 * Delegate matching the associated camera event, taking the camera list as one string.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_associated_camEventHandler([MarshalAs(UnmanagedType.BStr)] string cam_list);
}
