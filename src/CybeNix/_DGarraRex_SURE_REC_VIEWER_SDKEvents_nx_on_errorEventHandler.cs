/*
 * Delegate matching the error event, which carries a single short error code.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_errorEventHandler(short error_code);
}
