/*
 * Handler type for nxm_on_right_up, receiving the sender and that event's argument object.
 */
namespace AxCybeNix
{
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEventHandler(
            object sender,
            _DGarraRex_SURE_REC_VIEWER_SDKEvents_nxm_on_right_upEvent e);
}
