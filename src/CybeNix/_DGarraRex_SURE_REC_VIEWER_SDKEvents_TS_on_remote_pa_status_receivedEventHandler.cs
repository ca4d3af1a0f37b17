/*
 * Delegate matching the remote PA status event, which carries a single short status.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_remote_pa_status_receivedEventHandler(short status);
}
