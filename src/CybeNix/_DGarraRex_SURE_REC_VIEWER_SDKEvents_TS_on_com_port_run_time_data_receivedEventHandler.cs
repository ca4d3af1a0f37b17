/*
 * Delegate matching the serial-port runtime data event. start_date_time and data are by reference,
 * so the handler's assignments flow back.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_com_port_run_time_data_receivedEventHandler(short type, short source_type, [MarshalAs(UnmanagedType.BStr)] ref string start_date_time, short cam_num, [MarshalAs(UnmanagedType.BStr)] ref string data);
}
