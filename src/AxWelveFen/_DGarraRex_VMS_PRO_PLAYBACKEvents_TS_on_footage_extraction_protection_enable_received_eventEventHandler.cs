/*
 * Handler type taking the sender and the footage extraction protection enable event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_protection_enable_received_eventEvent e);
}
