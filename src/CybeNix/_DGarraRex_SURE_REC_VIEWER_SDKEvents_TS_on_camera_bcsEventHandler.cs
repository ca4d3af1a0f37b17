/*
 * Delegate matching the camera brightness, contrast and saturation event. Each of the three groups
 * is a string value followed by its maximum, minimum and default ushort, in that order.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_camera_bcsEventHandler([MarshalAs(UnmanagedType.BStr)] string brightnessStr, ushort brightnessMaxValue, ushort brightnessMinValue, ushort brightnessDefaultValue, [MarshalAs(UnmanagedType.BStr)] string constrastStr, ushort constrastMaxValue, ushort constrastMinValue, ushort constrastDefaultValue, [MarshalAs(UnmanagedType.BStr)] string saturationStr, ushort saturationMaxValue, ushort saturationMinValue, ushort saturationDefaultValue);
}
