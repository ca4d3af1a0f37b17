/*
 * Delegate matching the armed state event's two short arguments, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_armed_state_changedEventHandler(short is_armed, short is_enabled);
}
