/*
 * Delegate matching the PA setting event, which carries the maximum and selected channel as
 * shorts.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_pa_setting_receivedEventHandler(short max_pa_channel, short select_pa_channel);
}
