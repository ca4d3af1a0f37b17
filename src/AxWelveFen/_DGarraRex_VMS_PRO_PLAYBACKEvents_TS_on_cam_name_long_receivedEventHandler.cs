/*
 * Handler type taking the sender and the long camera name event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_cam_name_long_receivedEvent e);
}
