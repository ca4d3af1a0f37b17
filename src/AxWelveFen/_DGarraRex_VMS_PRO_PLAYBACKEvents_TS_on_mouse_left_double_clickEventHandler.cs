/*
 * Handler type taking the sender and the left double-click event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_left_double_clickEvent e);
}
