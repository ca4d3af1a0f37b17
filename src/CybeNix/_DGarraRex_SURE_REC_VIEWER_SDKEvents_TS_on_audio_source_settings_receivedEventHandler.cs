/*
 * Delegate matching the audio source settings event; all four channel values are ushort, and
 * ComVisible(false) keeps it off the COM side.
 */
using System.Runtime.InteropServices;

namespace CybeNix
{
    [ComVisible(false)]
    public delegate void _DGarraRex_SURE_REC_VIEWER_SDKEvents_TS_on_audio_source_settings_receivedEventHandler(ushort audio_reception_channel_installed, ushort audio_pa_channel_installed, ushort audio_reception_channel_internal, ushort audio_reception_channel_external);
}
