/*
 * Delegate matching the argument-free recording info changed notice, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_info_changedEventHandler();
}
