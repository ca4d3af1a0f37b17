/*
 * Handler type taking the sender and the finished log file event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_log_file_finishedEvent e);
}
