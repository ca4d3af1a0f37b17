/*
 * Delegate for a void handler that receives one short is_saved value.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_setting_savedEventHandler(short is_saved);
}
