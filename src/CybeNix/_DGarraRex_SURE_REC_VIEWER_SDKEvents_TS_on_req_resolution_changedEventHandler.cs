/*
 * Delegate matching the resolution change event, which passes the previous and new indices.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_req_resolution_changedEventHandler(short last_res_idx, short res_idx);
}
