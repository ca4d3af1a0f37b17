/*
 * Decodes a start-of-frame packet by reading fixed bytes and bit fields of the message content mc.
 * From these it gets the camera number, frame type, capture time, resolution, recording flag and
 * camera name. Each getter reads mc on its own, so they can be called in any order.
 */
using System;
using System.Text;

using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// StartOfFramePacket(PID:70)
    /// </summary>
    public sealed class StartOfFramePacket : Packet
    {
        public const byte AV_START_FRAME_PACKET_PID = 70;		// syn A
        public const ushort INTERFRAME = 0;
        public const ushort INTRAFRAME = 1;
        public const ushort ALARMIMAGE = 2;

        public StartOfFramePacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        public StartOfFramePacket()
        {
            this.pid = 70;
            this.hlrc = CalculateHLRC();
        }

        public ushort GetFrameType()
        {
            // Bits 6 and 5 of mc[5] choose the type. Both set gives ALARMIMAGE, exactly one set
            // gives INTRAFRAME, and neither gives INTERFRAME; for example, 0x60 is an alarm image
            // while 0x40 or 0x20 is an intra frame.
            if (((this.mc[5] >> 6) & 0x01) == 1)
            {
                if (((this.mc[5] >> 5) & 0x01) == 1)
                    return ALARMIMAGE;
                else
                    return INTRAFRAME;
            }
            else
            {
                if (((this.mc[5] >> 5) & 0x01) == 1)
                    return INTRAFRAME;
                else
                    return INTERFRAME;
            }
        }

        /// <summary>
        /// ML 값중 Cam값에 값을 리턴하는 함수
        /// </summary>
        /// <returns>Camera Num</returns>
        public ushort GetCamNum()
        {
            // Only the low nibble counts, so results range from 0 to 15 and the upper four bits of
            // mc[0] are ignored.
            return (ushort)(this.mc[0] & 0x0f);
        }

        public string GetCamName()
        {
            try
            {
                byte[] byteCamName = new byte[10];
                // The name is the fixed 10-byte field mc[7] to mc[16]. It is decoded with the
                // system default encoding and cut at the first NUL, and if the copy throws, the
                // error is logged and "Cam" is returned.
                Array.Copy(this.mc, 7, byteCamName, 0, 10);
                int index = Encoding.Default.GetString(byteCamName).IndexOf('\0');
                if (index != -1)
                {
                    return Encoding.Default.GetString(byteCamName).Substring(0, index);
                }
                else
                {
                    return Encoding.Default.GetString(byteCamName);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
                return ("Cam");
            }
        }

        /// <summary>
        /// ML Length
        /// ML 값중 Cam값을 제외한 값을 날짜와 시간을 리턴하는 함수
        /// </summary>
        /// <returns>Date and time the picture was taken</returns>
        public DateTime GetCamDateTime()
        {
            int nSecond = (this.mc[1] & 0xFC) >> 2;
            // The minute takes bits 7-4 of mc[2] as its upper four bits and bits 1-0 of mc[1] as
            // its lower two.
            int nMinute = (((this.mc[2] & 0xF0) >> 2) | (this.mc[1] & 0x03));
            int nHour = ((this.mc[2] & 0x0F) | ((this.mc[3] & 0x80) >> 3));
            int nDay = ((this.mc[3] & 0x7C) >> 2);
            // The month is stored zero-based in four bits split across mc[4] bits 7-6 and mc[3]
            // bits 1-0, hence the +1. For example, mc[4]=0x40 with mc[3] low bits 01 gives (4|1)+1
            // = 6.
            int nMonth = (((this.mc[4] & 0xC0) >> 4) | (this.mc[3] & 0x03)) + 1;
            int nYear = (this.mc[4] & 0x3F) + 2000;
            // Only five bits of milliseconds are carried, scaled by 32, so the value runs from 0
            // to 992 in steps of 32.
            int nMilliSecond = (this.mc[5] & 0x1F) << 5;

            // DateTime throws ArgumentOutOfRangeException for out-of-range fields such as day 0 or
            // minute 60, and this method does not catch it.
            DateTime dt = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliSecond);

            return dt;
        }

        /// <summary>
        /// 프레임의 해상도를 리턴
        /// </summary>
        /// <returns>the resolution of the frame</returns>
        public int GetFrameResolution()
        {
            return (this.mc[6] & 0xf0) >> 4;
        }
        public bool IsRecordingFrame()
        {
            // Bit 3 of mc[6] holds the recording flag, separate from the resolution in the high
            // nibble.
            if ((this.mc[6] & 0x08) >> 3 > 0)
                return true;
            return false;
        }
    }
}
