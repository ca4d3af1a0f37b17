/*
 * Delegate matching the log file finished event, which carries the requested log type.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_log_file_finishedEventHandler(short req_log_type);
}
