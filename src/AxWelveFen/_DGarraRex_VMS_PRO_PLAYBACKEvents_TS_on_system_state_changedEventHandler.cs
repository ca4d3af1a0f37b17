/*
 * Handlers of this type take a sender and a system-state-changed event object.
 */
namespace AxWelveFen
{
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_system_state_changedEvent e);
}
