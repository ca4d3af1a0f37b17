/*
 * Delegate matching the external camera properties event that names a camera and a feature as
 * ushort.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_external_cam_properties_with_cam_id_feature_id_receivedEventHandler(ushort cam_id, ushort feature_id);
}
