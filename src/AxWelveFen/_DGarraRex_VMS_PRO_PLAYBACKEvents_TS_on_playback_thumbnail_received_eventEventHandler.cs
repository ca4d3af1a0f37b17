/*
 * Handler type taking the sender and the arguments of the playback thumbnail received event.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_thumbnail_received_eventEvent e);
}
