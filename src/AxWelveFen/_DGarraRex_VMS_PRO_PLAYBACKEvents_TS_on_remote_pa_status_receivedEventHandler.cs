/*
 * Handler type taking the sender and the remote PA status event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_remote_pa_status_receivedEvent e);
}
