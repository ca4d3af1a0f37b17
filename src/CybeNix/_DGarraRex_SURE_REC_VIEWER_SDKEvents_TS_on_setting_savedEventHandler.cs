/*
 * Delegate matching the setting saved event, which carries a single short flag.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_setting_savedEventHandler(short is_saved);
}
