/*
 * Delegate matching the mirroring event, which passes the current and default flip values as
 * shorts.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_mirroringEventHandler(short leftRight, short topDown, short defaultLR, short defaultTD);
}
