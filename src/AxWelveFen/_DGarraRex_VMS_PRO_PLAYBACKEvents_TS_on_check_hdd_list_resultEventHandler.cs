/*
 * Handler type taking the sender and the HDD list check result's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_check_hdd_list_resultEvent e);
}
