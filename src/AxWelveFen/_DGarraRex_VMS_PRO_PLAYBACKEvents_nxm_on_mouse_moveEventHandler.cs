/*
 * Mouse-move handlers get a sender and the paired nxm_on_mouse_move event object.
 */
namespace AxWelveFen
{
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_nxm_on_mouse_moveEvent e);
}
