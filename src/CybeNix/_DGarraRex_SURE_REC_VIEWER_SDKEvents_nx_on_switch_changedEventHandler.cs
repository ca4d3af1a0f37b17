/*
 * Delegate matching the switch changed event, which carries a single short switch identifier.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_switch_changedEventHandler(short sw_id);
}
