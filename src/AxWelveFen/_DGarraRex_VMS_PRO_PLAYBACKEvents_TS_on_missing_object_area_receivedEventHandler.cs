/*
 * Handler type taking the sender and the missing object area event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_missing_object_area_receivedEvent e);
}
