/*
 * Declares the handler signature that takes a sender and a time-sync-info-received event object.
 */
namespace AxWelveFen
{
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_time_sync_info_receivedEvent e);
}
