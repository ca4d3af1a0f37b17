/*
 * Delegate for a void handler that receives two short resolution indices, last_res_idx before
 * res_idx.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_req_resolution_changedEventHandler(short last_res_idx, short res_idx);
}
