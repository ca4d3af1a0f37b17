/*
 * Handler type taking the sender and the left-button-up event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_upEvent e);
}
