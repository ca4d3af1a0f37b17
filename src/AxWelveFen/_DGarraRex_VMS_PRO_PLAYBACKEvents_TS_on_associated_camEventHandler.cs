/*
 * Handler type taking the sender and the associated camera event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_camEvent e);
}
