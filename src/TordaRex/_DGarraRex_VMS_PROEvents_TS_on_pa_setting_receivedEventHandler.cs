/*
 * Delegate for a void handler that receives two short channel values, max_pa_channel then
 * select_pa_channel.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_pa_setting_receivedEventHandler(short max_pa_channel, short select_pa_channel);
}
