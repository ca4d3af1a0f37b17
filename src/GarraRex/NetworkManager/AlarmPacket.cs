using System;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Alarm packet (PID 'A'). mc[0] is the packet type. An event status packet carries the
    /// event type in mc[1], the source in mc[2] and mc[3] (high byte first), the status in mc[4],
    /// 1 in mc[5] when the status is live rather than logged, and the event time in mc[6] to
    /// mc[11] (two-digit year, month, day, hour, minute, second).
    /// </summary>
    public sealed class AlarmPacket : Packet
    {
        public const byte ALARM_PACKET_PID = 0x41;

        public const byte TYPE_REQ_EVENT_STATUS = 5;
        public const byte TYPE_EVENT_STATUS = 6;

        private const int EVENT_STATUS_LENGTH = 12;

        public AlarmPacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        public AlarmPacket()
        {
            pid = ALARM_PACKET_PID;
            hlrc = CalculateHLRC();
        }

        /// <summary>
        /// Asks for the status of one event type and source; 255 stands for all of them.
        /// </summary>
        public void RequestEventStatusPacket(byte eventType, byte eventSource)
        {
            PutData(new byte[] { TYPE_REQ_EVENT_STATUS, eventType, eventSource }, 3);
        }

        public byte GetPacketType()
        {
            if (GetAbsML() < 1)
            {
                return 0;
            }
            return mc[0];
        }

        public int GetEventType()
        {
            return mc[1];
        }

        public UInt16 GetEventSource()
        {
            return (UInt16)((mc[2] << 8) | mc[3]);
        }

        public int GetEventStatus()
        {
            return mc[4];
        }

        public bool IsLiveEventStatus()
        {
            return GetAbsML() >= EVENT_STATUS_LENGTH && mc[5] != 0;
        }

        public DateTime GetEventDateTime()
        {
            return new DateTime(ToLongYear(mc[6]), mc[7], mc[8], mc[9], mc[10], mc[11]);
        }

        public int IsValidPacket()
        {
            if (pid != ALARM_PACKET_PID)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_PID;
            }
            if (GetAbsML() == 0)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_ML_LENGTH;
            }
            return base.IsValidPacket();
        }
    }
}
