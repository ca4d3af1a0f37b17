/*
 * Delegate matching the disk state event, which carries a single short status.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_hdd_state_changedEventHandler(short hdd_status);
}
