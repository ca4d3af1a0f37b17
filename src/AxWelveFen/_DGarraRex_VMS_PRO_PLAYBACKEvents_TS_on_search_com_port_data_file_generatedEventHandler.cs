/*
 * Handler type taking the sender and the arguments of the COM-port data file generated event.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_search_com_port_data_file_generatedEvent e);
}
