/*
 * Handler type taking the sender and the dialback authentication arguments, whose fields handlers
 * may rewrite.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_dialback_authentication_requestEvent e);
}
