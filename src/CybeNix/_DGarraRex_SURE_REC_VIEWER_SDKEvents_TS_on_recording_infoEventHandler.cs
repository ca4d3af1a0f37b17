/*
 * Delegate matching the recording info event: four shorts followed by the camera list as a string.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_recording_infoEventHandler(short is_recording_enabled, short is_time_lapse_enabled, short time_lapse_mode, short recording_mode, [MarshalAs(UnmanagedType.BStr)] string cam_list);
}
