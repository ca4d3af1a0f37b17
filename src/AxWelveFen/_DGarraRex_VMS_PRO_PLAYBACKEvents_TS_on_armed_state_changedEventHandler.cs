/*
 * Handler type taking the sender and the armed-state-changed event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_armed_state_changedEvent e);
}
