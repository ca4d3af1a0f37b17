/*
 * Delegate for a void handler with no arguments; ComVisible(false) keeps it hidden from COM
 * clients.
 */
using System.Runtime.InteropServices;

namespace TordaRex
{
	[ComVisible(false)]
	public delegate void _DGarraRex_VMS_PROEvents_TS_on_pa_wav_finishedEventHandler();
}
