/*
 * Handler type taking the sender and the recording info event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_recording_infoEvent e);
}
