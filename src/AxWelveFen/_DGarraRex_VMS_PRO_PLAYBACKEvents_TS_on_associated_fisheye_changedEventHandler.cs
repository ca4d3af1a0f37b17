/*
 * Handler type taking the sender and the associated fisheye change's arguments.
 */
namespace AxWelveFen
{
    
    public delegate void _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEventHandler(object sender, _DGarraRex_VMS_PRO_PLAYBACKEvents_TS_on_associated_fisheye_changedEvent e);
}
