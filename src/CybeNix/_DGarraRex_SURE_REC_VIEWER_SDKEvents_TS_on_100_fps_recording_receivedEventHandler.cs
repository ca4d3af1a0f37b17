/*
 * Delegate matching the 100 fps recording event signature, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_100_fps_recording_receivedEventHandler(short is_100_fps_recording);
}
