/*
 * Handler type taking the sender and the right-button-down event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_mouse_right_button_downEvent e);
}
