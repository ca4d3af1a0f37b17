/*
 * Handler type taking the sender and the arguments of the duplicated recording disk request event.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_request_current_duplicated_rec_diskEvent e);
}
