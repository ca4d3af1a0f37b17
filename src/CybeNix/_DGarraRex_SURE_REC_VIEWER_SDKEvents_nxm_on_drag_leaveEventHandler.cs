/*
 * Delegate matching the argument-free drag leave notice, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_drag_leaveEventHandler();
}
