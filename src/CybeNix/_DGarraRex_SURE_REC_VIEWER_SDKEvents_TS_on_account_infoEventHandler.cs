/*
 * Delegate matching the account info event, carrying camera, control and switch masks.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_account_infoEventHandler(ushort cam_mask, ushort control_mask, short switch_mask);
}
