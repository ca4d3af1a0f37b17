/*
 * Handler type taking the sender and the line-crossing line event's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_line_crossing_line_receivedEvent e);
}
