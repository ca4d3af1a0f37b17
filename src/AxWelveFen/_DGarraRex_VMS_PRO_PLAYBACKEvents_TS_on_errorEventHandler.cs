/*
 * Handler type taking the sender and the error event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_errorEvent e);
}
