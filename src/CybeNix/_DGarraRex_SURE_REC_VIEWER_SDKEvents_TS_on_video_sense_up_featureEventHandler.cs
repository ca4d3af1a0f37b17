/*
 * Delegate matching the sense-up event: a short value, then ushort bounds and default.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_sense_up_featureEventHandler(short value, ushort maxSU, ushort minSU, ushort defaultSU);
}
