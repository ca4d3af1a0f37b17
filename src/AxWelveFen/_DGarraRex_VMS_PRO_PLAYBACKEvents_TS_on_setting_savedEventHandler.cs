/*
 * Declares the handler signature that takes a sender and its matching setting-saved event object.
 */
namespace AxWelveFen
{
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_setting_savedEvent e);
}
