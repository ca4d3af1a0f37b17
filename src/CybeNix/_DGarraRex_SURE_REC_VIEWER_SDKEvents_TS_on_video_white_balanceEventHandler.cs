/*
 * Delegate matching the white balance event: a short value, then ushort bounds and default.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_white_balanceEventHandler(short value, ushort maxWB, ushort minWB, ushort defaultWB);
}
