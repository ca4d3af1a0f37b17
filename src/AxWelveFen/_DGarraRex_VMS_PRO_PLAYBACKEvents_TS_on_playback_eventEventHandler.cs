/*
 * Handler type taking the sender and the playback event callback's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_playback_eventEvent e);
}
