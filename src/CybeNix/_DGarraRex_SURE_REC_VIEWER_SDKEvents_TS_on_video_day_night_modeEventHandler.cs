/*
 * Delegate matching the day-night mode event, which carries only the current short value.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_video_day_night_modeEventHandler(short value);
}
