using System;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Acknowledgement packet (PID 'E'). mc[0] is the acknowledgement type and mc[1] is 1 for a
    /// positive and 0 for a negative acknowledgement; a refresh packet carries the camera mask,
    /// high byte first, in mc[2] and mc[3].
    /// </summary>
    public sealed class AcknowledgementPacket : Packet
    {
        public const byte ACKNOWLEDGEMENT_PACKET_PID = 0x45;

        public const byte TYPE_PASSWORD_CORRECT = 0x00;
        public const byte TYPE_DIAL = 0x01;
        public const byte TYPE_REFRESH_CAM = 0x02;

        public AcknowledgementPacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        public AcknowledgementPacket()
        {
            pid = ACKNOWLEDGEMENT_PACKET_PID;
            hlrc = CalculateHLRC();
        }

        /// <summary>
        /// Refresh of every camera; isPositive is carried as the acknowledgement flag.
        /// </summary>
        public AcknowledgementPacket(bool isPositive)
            : this()
        {
            MakeRefresh(isPositive, UInt16.MaxValue);
        }

        /// <summary>
        /// Refresh of the cameras whose bits are set in mask.
        /// </summary>
        public AcknowledgementPacket(UInt16 mask)
            : this()
        {
            MakeRefresh(true, mask);
        }

        public void MakePasswordCorrectAck(bool isSuccess)
        {
            Make(TYPE_PASSWORD_CORRECT, isSuccess);
        }

        public void MakeDialAck(bool isSuccess)
        {
            Make(TYPE_DIAL, isSuccess);
        }

        public bool IsPositiveAcknowledgementPacket()
        {
            return GetAbsML() >= 2 && mc[1] != 0;
        }

        public int IsValidPacket()
        {
            if (pid != ACKNOWLEDGEMENT_PACKET_PID)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_PID;
            }
            return base.IsValidPacket();
        }

        private void MakeRefresh(bool isPositive, UInt16 mask)
        {
            PutData(new byte[] { TYPE_REFRESH_CAM, (byte)(isPositive ? 1 : 0), (byte)(mask >> 8), (byte)mask }, 4);
        }

        private void Make(byte type, bool isPositive)
        {
            PutData(new byte[] { type, (byte)(isPositive ? 1 : 0) }, 2);
        }
    }
}
