/*
 * Handler type taking the sender and the account info event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_account_infoEvent e);
}
