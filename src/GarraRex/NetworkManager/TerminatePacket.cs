using System;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    ///TERMINATE패킷에 대한 클래스
    /// </summary>
    public sealed class TerminatePacket : Packet
    {
        public const byte TERMINATE_PACKET_PID = 84;
        /// <summary>
        ///생성자
        /// </summary>
        public TerminatePacket(byte[] src,int offset,int packetLength)
            :base(src,offset,packetLength)
        {
        }

        public TerminatePacket()
        {
            // pid is assigned before CalculateHLRC runs; keep this order if the checksum reads
            // pid.
            pid = TERMINATE_PACKET_PID;
            hlrc = CalculateHLRC();
        }

        /// <summary>
        /// 유효한 패킷인지 검사한다.
        /// </summary>
        /// <returns>
        /// 0 : 유효한 패킷
        /// 3 : 유효하지 않은 패킷(모니터링 시스템 프로토콜에서 정의된 패킷아님)
        /// 7 : Invalid packet( 원인을 특정할 수 없는 에러)
        /// </returns>
        public int IsValidPacket()
        {
            try
            {
                // Only the pid is checked, so this returns 0 or 3. 7 is reached only if something
                // above throws.
                if (pid != TERMINATE_PACKET_PID)
                {
                    return 3;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            return 7;
        }

        public byte getPacketType()
        {
            // Returns 0 when there is no body, which cannot be told apart from a body whose first
            // byte is 0.
            if (GetAbsML() >= 1)
                return mc[0];
            else
                return 0;
        }


        public bool IsRequestToDisconnectFromServer()
        {
            // An empty body is the request to disconnect from the server.
            if (GetAbsML() == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsRequestToDisconnectTxer()
        {
            // The length check comes first so mc[0]..mc[4] stay in range. Any other length, or any
            // byte differing from the fixed sequence, is false.
            if (GetAbsML() == 5)
            {
                if (mc[0] == 0x46 && mc[1] == 0x6f && mc[2] == 0x52 && mc[3] == 0x63 && mc[4] == 0x45)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
