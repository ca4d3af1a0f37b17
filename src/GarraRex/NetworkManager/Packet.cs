/*
 * Models one framed message: a start byte, a packet id, a length byte, a header check byte, up to
 * 255 payload bytes and a payload check byte. The constructors parse a frame from a received
 * buffer. A caller builds a frame by setting pid and calling PutData, which recomputes both
 * checks, and serializes it with GetBytes or GetPacketBytes. IsValidPacket compares the stored
 * check bytes with values recomputed from the fields, so any change to pid, ml or the payload
 * needs hlrc and mlrc refreshed before sending. Most methods log exceptions and return a fallback
 * value instead of throwing.
 */
using System;
using System.Net.Sockets;
using MelveTix;

namespace GarraRex.NetworkManager
{
    public class Packet
    {
        /* Packet Constants */
        public const int NORMAL_OVERHEAD_SIZE       = 5;
        public const int AV_LIVE_OVERHEAD_SIZE      = 3;
        public const int AV_PLAYBACK_OVERHEAD_SIZE  = 5;
        public const int AV_AUDIO_OVERHEAD_SIZE     = 3;
        /// <summary>
        /// Four matches the length that GetLength reports for a normal frame with no payload.
        /// </summary>
        public const int MIN_PACKET_SIZE            = 4;
        /// <summary>
        /// Sizes mc. ml comes from one masked byte, so at most 255 of these slots hold payload.
        /// </summary>
        public const int PACKET_MAX_SIZE            = 256;
        
        /* SOP */
        public const byte SOP = (byte)'w';

        /* Parity Check */
        public const bool Parity_Correct   = true;
        public const bool Parity_Incorrect = false;

        /* Packet Validity */
        public const int VALID_PACKET               = 0;
        public const int INCOMPLETE_PACKET          = 1;
        public const int ERROR_INVALID_SOP          = 2;
        public const int ERROR_INVALID_PID          = 3;
        public const int ERROR_INVALID_ML           = 4;
        public const int ERROR_INVALID_HLRC         = 5;
        public const int ERROR_INVALID_MLRC         = 6;
        /// <summary>
        /// IsValidPacket returns this code only when one of its checks throws.
        /// </summary>
        public const int ERROR_INVALID_PACKET       = 7;
        public const int ERROR_INVALID_CHECKSUM     = 8;

        /* Packet Validity, as the IsValidPacket results that callers compare against */
        public enum PACKET_VALIDATION_CHECKS
        {
            /// <summary>
            /// Each member reuses the matching int code, so an IsValidPacket result cast to this
            /// enum keeps its value. Codes such as ERROR_INVALID_HLRC have no named member.
            /// </summary>
            SUCCESS = VALID_PACKET,
            INVALID_PID = ERROR_INVALID_PID,
            INVALID_ML_LENGTH = ERROR_INVALID_ML
        }

        /* PacketID for Playback */
        public const byte PLAYBACK                  = 0x00;
        public const byte STOP_PLAYBACK             = 0x01;
        public const byte PLAYBACK_HEADER           = 0x02;
        public const byte PLAYBACK_FOOTER           = 0x03;
        public const byte PLAYBACK_CANCEL           = 0x04;
        public const byte PAUSE_PLAYBACK            = 0x05;
        public const byte PLAY_FORWARD              = 0x06;
        public const byte PLAY_BACKWARD             = 0x07;
        public const byte PLAY_STEP_FORWARD         = 0x08;
        public const byte PLAY_STEP_BACKWARD        = 0x09;
        public const byte PLAY_INTRA_FRAME_FWD      = 0x0A;
        public const byte PLAY_FBCHANNEL_STEP_FWD   = 0x0B;

        /* PacketID for RealTime */
        public const int REALTIME                   = 0x00;
        public const int STOP_REALTIME              = 0x01;
        public const int REALTIME_HEADER            = 0x02;
        public const int REALTIME_FOOTER            = 0x03;
        public const int REALTIME_CANCEL            = 0x04;

        public const int AUXPORT_INFO_PACKET = 0x04;
        // Definition: Packet Array
        // **************************************
        // *  SOP  *  PID  *  ML  *  HLRC  * MLRC *
        // **************************************

        //-- Field Specification --
        protected byte                          sop;
        protected byte                          pid;
        /// <summary>
        /// Payload length from the third frame byte, 0 to 255 after masking; GetAbsML returns it
        /// unchanged.
        /// </summary>
        protected int                           ml;
        /// <summary>
        /// Header check byte, expected to equal the XOR of sop, pid and ml as CalculateHLRC
        /// computes it.
        /// </summary>
        protected byte                          hlrc;
        /// <summary>
        /// Always allocated at PACKET_MAX_SIZE by the constructors; only the first ml bytes are
        /// meaningful.
        /// </summary>
        protected byte[]                        mc;
        protected byte                          mlrc;
        protected byte                          chksum;

        //-- Methods --
        // default constructor
        public Packet()
        {
            try
            {
                mc = new byte[PACKET_MAX_SIZE];
                // pid, hlrc and mlrc stay 0 here, so the caller or a subclass must set pid and
                // recompute the checks, as SettingPacket does.
                sop = SOP;
                ml = 0;
                chksum = 0;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        public Packet(byte[] src, int offset, int packetLength)
        {
            try
            {
                mc = new byte[PACKET_MAX_SIZE];
                // If src is too short, the read throws; the exception is logged and the fields
                // read so far are kept.
                sop = src[offset];
                pid = src[offset + 1];
                ml = src[offset + 2] & 0x00FF;
                hlrc = src[offset + 3];

                // packetLength is the whole frame. For example, ml 3 needs packetLength 8: bytes 4
                // to 6 are payload and byte 7 is the MLRC. If the lengths disagree, the payload
                // stays zeroed and mlrc becomes the complement of its XOR (0xFF), so IsValidPacket
                // reports ERROR_INVALID_MLRC.
                if (packetLength - NORMAL_OVERHEAD_SIZE == GetAbsML())
                {
                    Array.Copy(src, offset + 4, mc, 0, GetAbsML());
                    mlrc = src[offset + 4 + GetAbsML()];
                }
                else if (GetAbsML() > 0)
                {
                    mlrc = (byte)~CalculateMLRC();
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        public Packet(byte[] src, int packetLength)
        {
            try
            {
                mc = new byte[PACKET_MAX_SIZE];
                // Same parsing as the offset constructor, with the frame starting at index 0.
                sop = src[0];
                pid = src[1];
                ml = src[2] & 0x00FF; // removing sign eliminated
                hlrc = src[3];

                if (packetLength - NORMAL_OVERHEAD_SIZE == GetAbsML())
                {
                    Array.Copy(src, 4, mc, 0, GetAbsML());
                    mlrc = src[4 + GetAbsML()];
                }
                else if (GetAbsML() > 0)
                {
                    mlrc = (byte)~CalculateMLRC();
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        public byte[] GetBytes()
        {
            try
            {
                // Always produces ml + 5 bytes, keeping an MLRC slot even when ml is 0.
                // GetPacketBytes and GetLength treat an empty frame as 4 bytes instead.
                byte[] chuck_buffer = new byte[GetAbsML() + 5];

                chuck_buffer[0] = sop;
                chuck_buffer[1] = pid;
                chuck_buffer[2] = (byte)ml;
                chuck_buffer[3] = hlrc;
                Array.Copy(mc, 0, chuck_buffer, 4, GetAbsML());
                chuck_buffer[GetAbsML() + 4] = mlrc;

                return chuck_buffer;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return null;
        }


        public int IsValidPacket()
        {
            try
            {
                // Checks run in the order start byte, header check, then payload check, and the
                // first failure is returned. For example, sop 'w' (0x77), pid 0x4D and ml 2 need
                // hlrc 0x77^0x4D^0x02 = 0x38.
                if (sop != SOP)
                {
                    return ERROR_INVALID_SOP;
                }
                if (CalculateHLRC() != hlrc)
                {
                    return ERROR_INVALID_HLRC;
                }
                else
                {
                    if (GetAbsML() > 0)
                    {
                        if (mc == null)
                        {
                            return ERROR_INVALID_ML;
                        }
                        else if (CalculateMLRC() != mlrc)
                        {
                            return ERROR_INVALID_MLRC;
                        }
                    }
                    return VALID_PACKET;
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return ERROR_INVALID_PACKET;
        } // end of IsValidPacket()

        // Parity equivalent
        public bool ChkParity()
        {
            try
            {
                byte bitMask = 0x80;
                byte oneCounter = 0;
                byte result;

                for (int i = 0; i < 8; i++)
                {

                    result = (byte)((bitMask >> i) & pid);
                    if (result != 0x00)
                    {
                        oneCounter++;
                    }
                }

                bitMask = 0x80;
                // Only seven ml bits are counted, masks 0x80 down to 0x02, because bit 0 is the
                // parity bit itself.
                for (int i = 0; i < 7; i++)
                {
                    result = (byte)((bitMask >> i) & ml);
                    if (result != 0x00)
                    {
                        oneCounter++;
                    }
                }

                // The result is correct when ml bit 0 equals the count modulo 2, so the total set
                // bits across pid and ml are even. For example, pid 0x01 with ml 0x02 counts 2
                // with bit 0 clear, which is correct; ml 0x03 is incorrect.
                byte a = (byte)(ml & 0x0001);
                if (((oneCounter) % 2 == 1 && a == 1) ||
                    ((oneCounter) % 2 == 0 && a == 0))
                {
                    return Parity_Correct;
                }
                else
                {
                    return Parity_Incorrect;
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return Parity_Incorrect;
        }

        public int GetLength()
        {
            try
            {
                // Ids of 128 and above are AV frames whose size is in the upper seven bits of ml:
                // ml 0x10 gives 8 + 3 = 11. Other frames are 4 bytes when empty and ml + 5 bytes
                // otherwise.
                if ((pid & 0x00FF) >= 128) // AV packet
                {
                    byte ptr = (byte)ml;
                    ptr >>= 1;
                    return (ptr & 0xFF) + 3;
                }
                else // Normal Packet
                {
                    if (GetAbsML() == 0x00)
                        return 4;
                    else
                        return 5 + ml;
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            return 0;
        }

        public byte[] GetData()
        {
            // Returns the whole 256-byte buffer itself, not a copy trimmed to ml, so writes by the
            // caller change this packet.
            return mc;
        }

        public int GetData(byte[] dest, int offset)
        {
            int dataLength = GetAbsML();

            // Copies only the ml payload bytes and returns that count; dest needs room for them
            // from offset.
            if (dataLength > 0)
            {
                Array.Copy(mc, 0, dest, offset, dataLength);
                return dataLength;
            }
            return 0;
        }

        public void PutData(byte[] src, int srcLength)
        {
            try
            {
                // ml is capped at 255 because it travels as one byte. The copy still uses
                // srcLength, so src must hold that many bytes and mc takes at most 256.
                if (srcLength > 255)
                {
                    ml = 255;
                }
                else
                {
                    ml = (byte)srcLength;
                }
                Array.Copy(src, 0, mc, 0, srcLength);
                // Both checks depend on ml and the payload, so they are recomputed here. pid must
                // already be set, or the header check goes stale.
                hlrc = CalculateHLRC();
                mlrc = CalculateMLRC();
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /******************************************************
          Desc : calculate checksum from header to mc.
        *******************************************************/
        public byte CalculateHLRC()
        {
            // The XOR is cast to a byte; since ml never exceeds 255, no bits are lost.
            return (byte)(sop ^ pid ^ ml);
        }

        /**********************************************************************************
          Desc : calculate checksum of mc.
        ***********************************************************************************/
        public byte CalculateMLRC()
        {
            byte temp = 0x00;
            // XOR of the first ml payload bytes, 0 for an empty payload: for example, 0x09 and
            // 0x01 give 0x08.
            for (int i = 0; i < GetAbsML(); i++)
            {
                temp ^= mc[i];
            }
            return temp;
        }

        public short ToLongYear(Int16 item)
        {
            // The pivot is 97: smaller values get 2000 added and 97 or above get 1900, so the
            // result spans one hundred consecutive years.
            if (item < 97)
            {
                item = (Int16)(item + 2000);
            }
            else
            {
                item = (Int16)(item + 1900);
            }
            return item;
        }

        public int CheckFirstTBit(int nData)
        {
            // Returns the 1-based position of the highest set bit among the low 16 bits, or 0 if
            // none: 0x0100 gives 9 and 0x8000 gives 16.
            for (int i = 0; i < 16; i++)
            {
                if (((int)(nData << i) & 0x8000) > 0)
                {
                    return 16 - i;
                }
            }
            return 0;
        }

        public byte GetPacketID()
        {
            return pid;
        }

        public int GetAbsML()
        {
            return ml;
        }

        public void GetPacketBytes(ref byte[] output)
        {
            try
            {
                output[0] = sop;
                output[1] = pid;
                output[2] = (byte)ml;
                output[3] = hlrc;
                // Writes into the caller's array, which must hold ml + 5 bytes. An empty payload
                // writes only the four header bytes and no MLRC.
                if (GetAbsML() > 0)
                {
                    Array.Copy(mc, 0, output, 4, ml);
                    output[ml + 4] = mlrc;
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
    }
}
