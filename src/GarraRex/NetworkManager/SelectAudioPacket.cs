using System;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Select audio packet (PID 's'): mc[0] and mc[1] are the selected channel mask, high byte
    /// first, and mc[2] is 1 for live audio and 0 for playback audio.
    /// </summary>
    public sealed class SelectAudioPacket : Packet
    {
        public const byte SELECT_AUDIO_PACKET_PID = 0x73;

        public SelectAudioPacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        public ushort GetSelectedAudioChannel()
        {
            return (ushort)((mc[0] << 8) | mc[1]);
        }

        public bool GetIsLiveAudio()
        {
            return mc[2] != 0;
        }

        public int IsValidPacket()
        {
            if (pid != SELECT_AUDIO_PACKET_PID)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_PID;
            }
            if (GetAbsML() < 3)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_ML_LENGTH;
            }
            return base.IsValidPacket();
        }
    }
}
