/*
 * Delegate matching the PA setting acknowledgement event, which carries a single short.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_set_pa_setting_ackEventHandler(short is_success);
}
