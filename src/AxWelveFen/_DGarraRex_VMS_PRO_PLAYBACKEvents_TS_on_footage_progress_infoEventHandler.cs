/*
 * Handler type taking the sender and the footage progress event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_footage_progress_infoEvent e);
}
