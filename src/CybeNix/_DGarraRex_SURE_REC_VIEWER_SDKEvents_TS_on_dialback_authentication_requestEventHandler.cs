/*
 * Delegate matching the dialback authentication event. All parameters but output_tx_serial are by
 * reference, so a handler answers by assigning acceptance, mode, codes, credentials and connection
 * type.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_dialback_authentication_requestEventHandler(ref short input_is_accept, ref short input_security_mode, [MarshalAs(UnmanagedType.BStr)] ref string input_tx_reg_code, [MarshalAs(UnmanagedType.BStr)] ref string input_username, [MarshalAs(UnmanagedType.BStr)] ref string input_password, ref short input_connection_type, [MarshalAs(UnmanagedType.BStr)] string output_tx_serial);
}
