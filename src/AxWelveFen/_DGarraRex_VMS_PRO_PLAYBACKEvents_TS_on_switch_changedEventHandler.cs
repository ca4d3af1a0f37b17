/*
 * Defines the callback shape that gets a sender and a switch-changed event object.
 */
namespace AxWelveFen
{
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_switch_changedEvent e);
}
