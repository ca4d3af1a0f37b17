/*
 * Handler type taking the sender and footage extraction confirmation arguments, including accept.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_extraction_confirmEvent e);
}
