/*
 * Delegate matching the flicker control event: a short value, then ushort maximum, minimum and
 * default.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_flicker_less_controlEventHandler(short value, ushort maxFlicker, ushort minFlicker, ushort defaultFlicker);
}
