/*
 * Setting frames carry id 0x4D, and their payload is a subtype byte followed by a value byte. To
 * build one, use the default constructor and a Set method, which rewrites ml, the payload and both
 * checks. To parse one, use the buffer constructor and check IsValidPacket before reading the
 * subtype and value.
 */
namespace GarraRex.NetworkManager
{
    public sealed class SettingPacket : Packet
    {
        public const byte SETTING_PACKET_PID      = 0x4D;

        public const byte RESOLUTION_MODE_PACKET  = 0x09;
        public const byte CONNECTION_TYPE_PACKET  = 0x0E;

        public SettingPacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        public SettingPacket()
        {
            pid = SETTING_PACKET_PID;
            hlrc = CalculateHLRC();
        }

        public void SetResolution(byte mode)
        {
            mc[0] = RESOLUTION_MODE_PACKET;
            mc[1] = mode;
            ml = 2;
            hlrc = CalculateHLRC();
            mlrc = CalculateMLRC();
        }

        /// <summary>
        /// Hides the base method rather than overriding it, so the id and empty-payload checks run
        /// only when the call is made through a SettingPacket reference.
        /// </summary>
        public int IsValidPacket()
        {
            if (pid != SETTING_PACKET_PID)
            {
                return ERROR_INVALID_PID;
            }
            if (GetAbsML() == 0)
            {
                return ERROR_INVALID_ML;
            }
            return base.IsValidPacket();
        }

        public byte GetPacketType()
        {
            if (GetAbsML() < 1)
            {
                return 0;
            }
            return mc[0];
        }

        public int GetResolution()
        {
            // Reads the value byte without checking ml, so callers check that ml exceeds 1 first.
            return mc[1];
        }

        public void SetConnectionType(byte connectionType)
        {
            ml = 2;
            mc[0] = CONNECTION_TYPE_PACKET;
            mc[1] = connectionType;
            hlrc = CalculateHLRC();
            mlrc = CalculateMLRC();
        }
    }
}
