/*
 * Delegate matching the general event notice: three short identifiers followed by a BSTR time
 * string.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_nx_on_eventEventHandler(short eventID, short srcID, short state, [MarshalAs(UnmanagedType.BStr)] string timestr);
}
