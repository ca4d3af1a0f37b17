/*
 * Handler type taking the sender and the security switch state event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_security_switch_state_changedEvent e);
}
