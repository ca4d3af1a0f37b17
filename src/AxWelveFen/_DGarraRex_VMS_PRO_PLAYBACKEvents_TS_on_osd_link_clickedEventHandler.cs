/*
 * Handler type taking the sender and the OSD link click event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_osd_link_clickedEvent e);
}
