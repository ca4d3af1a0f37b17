/*
 * Delegate matching the serial-port setting event's two short arguments, not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_setting_receviedEventHandler(short type, short bitWiseEnable);
}
