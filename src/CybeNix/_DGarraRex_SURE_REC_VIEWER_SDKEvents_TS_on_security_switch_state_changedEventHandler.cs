/*
 * Delegate matching the security switch event, which carries its type and enabled state as shorts.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_security_switch_state_changedEventHandler(short type, short is_enabled);
}
