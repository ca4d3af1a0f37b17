/*
 * Handler type taking the sender and the event suspension data's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_event_suspension_received_eventEvent e);
}
