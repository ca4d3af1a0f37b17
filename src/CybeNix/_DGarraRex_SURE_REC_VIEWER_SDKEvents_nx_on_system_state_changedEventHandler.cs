/*
 * Delegate matching the system state event, which carries a single short state.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_system_state_changedEventHandler(short state);
}
