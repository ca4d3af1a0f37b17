/*
 * Delegate for a void handler that receives one short result value.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_search_com_port_data_file_generatedEventHandler(short result);
}
