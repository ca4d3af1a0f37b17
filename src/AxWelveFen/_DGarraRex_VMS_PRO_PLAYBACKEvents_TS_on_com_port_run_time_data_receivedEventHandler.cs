/*
 * Handler type taking the sender and the COM-port data event's arguments, including fields
 * handlers may rewrite.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_com_port_run_time_data_receivedEvent e);
}
