/*
 * Handler type taking the sender and the recording log range event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_log_rangeEvent e);
}
