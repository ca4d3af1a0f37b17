/*
 * Parses one raw audio/video packet into the fields inherited from Packet (sop, pid, ml, mc) plus
 * AV-specific flags. Bit 7 of the second byte picks the layout. When it is set, the bytes are a
 * data packet, decoded as audio or video by the isAudio argument; video is further split into live
 * or playback by bit 5. When it is clear, the bytes are read as a start frame header. Any
 * exception while parsing is logged and swallowed, so a malformed buffer yields a partly filled
 * object rather than an error.
 */
using System;

namespace GarraRex.NetworkManager
{
    public sealed class AVComponentPacket: Packet
    {
        /// <summary>
        /// When this bit of the second byte is clear, the constructor treats the bytes as a start
        /// frame instead of a data packet.
        /// </summary>
        public const byte AV_PACKET_PID_MASK = 0x80;
        public const byte AV_DATA_PACKET_PID = 0x2A;
        /// <summary>
        /// Values stored in m_type and returned by GetAVType.
        /// </summary>
        public const int START_FRAME_TYPE = 0x0;
        public const int VIDEO_LIVE_TYPE = 0x1;
        public const int VIDEO_PLAYBACK_TYPE = 0x2;
        public const int AUDIO_LIVE_TYPE = 0x3;
        public const int AUDIO_PLAYBACK_TYPE = 0x4;
		private int m_type;
        private bool m_isFinal;
		private byte m_dataCheckSum;
        //Video     	
        private Boolean m_toggle;
        private Boolean m_parity;

        //Playback Only
        private int m_playbackSeqNum;

        //Audio Only
        private int m_audioCompressionMethod;
		//Parsing Raw Packet
        public AVComponentPacket(byte[] src, int offset, int packetLength, bool isAudio)
		{
			try
			{
                if ((src[1] & AV_PACKET_PID_MASK) == AV_PACKET_PID_MASK)
                {
                    if (!isAudio)
                    {
                        this.pid = AV_DATA_PACKET_PID;
                        this.sop = src[0];
                        // The bit is inverted: set means more fragments follow. For example,
                        // src[1] = 0x90 has bit 4 set, so m_isFinal is false.
                        this.m_isFinal = (src[1] >> 4 & 0x0001) == 0x1 ? false : true;
                        // The low nibble of the second byte is kept as the data checksum.
                        this.m_dataCheckSum = (byte)(src[1] & 0x0F);

                        if (m_isFinal)
                        {
                            this.ml = (src[2] >> 2 & 0x3F) + 1;
                        }
                        else
                        {
                            this.ml = ((src[2] >> 2 & 0x3F) + 1) * 64;
                        }

                        // Bit 1 of the third byte is the toggle flag and bit 0 the parity flag.
                        this.m_toggle = (src[2] >> 1 & 0x0001) == 0x1 ? true : false;
                        this.m_parity = (src[2] & 0x0001) == 0x1 ? true : false;

                        // Playback packets carry a big-endian sequence number in bytes 3 and 4
                        // (0x01, 0x02 gives 258), so their header is 5 bytes instead of 3.
                        if ((src[1] >> 5 & 0x0001) == 0x1)
                        {
                            this.m_type = AVComponentPacket.VIDEO_PLAYBACK_TYPE;
                            this.m_playbackSeqNum = (src[3] << 8 | (src[4]));
                            // The payload length is the whole packet minus the 5-byte header: a
                            // 100-byte packet gives ml = 95.
                            this.ml = packetLength - 5;
                            this.mc = new byte[this.ml];
                            Array.Copy(src, offset + 5, this.mc, 0, GetAbsML());
                        }
                        else
                        {
                            this.m_type = AVComponentPacket.VIDEO_LIVE_TYPE;
                            this.ml = packetLength - 3;
                            this.mc = new byte[this.ml];
                            Array.Copy(src, offset + 3, this.mc, 0, GetAbsML());
                        }
                    }
                    else //Audio
                    {
                        this.m_type = AVComponentPacket.AUDIO_LIVE_TYPE;
                        // Compression method is bits 4-5 of the second byte. Payload length is the
                        // upper seven bits of the third byte: 0x15 gives 10 bytes, copied from
                        // after the 3-byte header.
                        this.m_audioCompressionMethod = (src[1] >> 4) & 0x3;
                        this.ml = (src[2] >> 1) & 0x7F;
                        this.mc = new byte[this.ml];
                        Array.Copy(src, offset + 3, this.mc, 0, GetAbsML());
                    }
				}
                else //Start frame
				{
                    // Header bytes are stored as they arrive, with hlrc taken from byte 3. The
                    // payload is copied only when packetLength minus 5 equals the length declared
                    // in byte 2.
                    this.m_type = AVComponentPacket.START_FRAME_TYPE;
					this.sop = src[0];
					this.pid = src[1];
                    this.ml = src[2];
					this.hlrc = src[3];

                    if (packetLength - 5 == GetAbsML())
					{
                        this.ml = packetLength - 5;
                        Array.Copy(src, offset + 5 - 1, this.mc, 0, GetAbsML());
						this.mlrc = src[4 + this.ml];
					}
				}
			}
			catch (Exception e)
			{
                // The error is logged and the half-built packet is still returned to the caller.
                MelveTix.AsyncLogWriter.logCatch(this, e);
			}
        }

        public int GetAVType()
		{
			return m_type;
		}

        public bool GetIsFinal()
        {
            return m_isFinal;
        }

        /// <summary>
        /// Always returns 0, whatever was parsed.
        /// </summary>
        public int IsValidPacket()
        {
            return 0;
        }

        public byte GetPacketType()
        {
            // Returns 0 for an empty payload; otherwise the first payload byte is the packet type.
            if (GetAbsML() < 1)
		{
                return (byte)0;
            }

            return this.mc[0];
        }

        public int GetAudioCompressionMethod()
        {
            return m_audioCompressionMethod;
        }
    }
}
