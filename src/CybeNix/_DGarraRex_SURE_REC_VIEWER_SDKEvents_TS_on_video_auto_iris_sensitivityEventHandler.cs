/*
 * Delegate matching the auto-iris sensitivity event: a short value followed by ushort bounds and
 * default.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_auto_iris_sensitivityEventHandler(short value, ushort maxAiris, ushort minAiris, ushort defaultAiris);
}
