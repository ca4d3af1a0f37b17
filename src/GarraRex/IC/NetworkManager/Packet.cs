/*
 * Holds one framed message: a start byte, an id byte, a length byte and a header check byte, then
 * up to ml content bytes and a content check byte. The constructors parse that layout out of a
 * received byte array. PutData fills the content and recomputes both XOR checks. getBytes and
 * GetPacketBytes write the same layout back out, and isValidPacket compares the stored checks with
 * freshly computed ones.
 */
using System;
using GarraRex.DebugTools;

namespace GarraRex.IC.NetworkManager
{
    public class Packet
    {
        /// <summary>
        /// The bytes around the content in the normal layout are sop, pid, ml and hlrc before it
        /// and mlrc after it, so a packet with ml = 10 is 15 bytes long.
        /// </summary>
        public const int NORMAL_OVERHEAD_SIZE = 5;
        public const int AV_LIVE_OVERHEAD_SIZE = 3;
        public const int AV_PLAYBACK_OVERHEAD_SIZE = 5;
        public const int AV_AUDIO_OVERHEAD_SIZE = 3;

        public const int MIN_PACKET_SIZE = 3;
        public const int PACKET_MAX_SIZE = 256;

        public const byte SOP = 0x77;

        // Parity Definitions, ChkParity()
        public const bool Parity_Correct = true;
        public const bool Parity_Incorrect = false;

        // isValidPacket()
        public const int VALID_PACKET = 0;
        public const int INCOMPLETE_PACKET = 1;

        public const int ERROR_INVALID_SOP = 2;
        public const int ERROR_INVALID_PID = 3;
        public const int ERROR_INVALID_ML = 4;
        public const int ERROR_INVALID_HLRC = 5;
        public const int ERROR_INVALID_MLRC = 6;
        public const int ERROR_INVALID_PACKET = 7;
        public const int ERROR_INVALID_CHECKSUM = 8;

        public const byte PLAYBACK_SPEED_NORMAL = 0;
        public const byte PLAYBACK_SPEED_FAST = 1;
        public const byte PLAYBACK_SPEED_FASTER = 2;
        public const byte PLAYBACK_SPEED_SLOW = 0x81; //0.5x
        public const byte PLAYBACK_SPEED_SLOWER = 0x82; //0.25x
        public const byte PLAYBACK = 0;
        public const byte STOP_PLAYBACK = 1;
        public const byte PLAYBACK_HEADER = 2;
        public const byte PLAYBACK_FOOTER = 3;
        public const byte PLAYBACK_CANCEL = 4;
        public const byte PAUSE_PLAYBACK = 5;
        public const byte PLAY_FORWARD = 6;
        public const byte PLAY_BACKWARD = 7;
        public const byte PLAY_STEP_FORWARD = 8;
        public const byte PLAY_STEP_BACKWARD = 9;
        public const byte PLAY_INTRA_FRAME_FWD = 10;
        public const byte PLAY_FBCHANNEL_STEP_FWD = 11;

        public const int REALTIME = 0;
        public const int STOP_REALTIME = 1;
        public const int REALTIME_HEADER = 2;
        public const int REALTIME_FOOTER = 3;
        public const int REALTIME_CANCEL = 4;
        public const int AUXPORT_INFO_PACKET = 4;

        protected byte sop; // Start of Packet Code, 8 bits
        protected byte pid; // Packet ID Code, 7 bits, bit 0 is Parity bit
        protected int ml; // Message Length, 8 bits, bit 0 is Parity bit

		protected byte hlrc; // Header Longitudinal Redundancy Check, 8 bits
		/// <summary>
		/// Every constructor allocates this at PACKET_MAX_SIZE bytes, and only the first ml bytes
		/// carry content.
		/// </summary>
		protected byte[] mc; // Message Content, 256 bytes
		protected byte mlrc; // Message Longitudinal Redundancy Check, 8 bits

		protected byte chksum; 


		#region constructors

        public Packet() 
		{
			mc = new byte[PACKET_MAX_SIZE];

            sop = SOP;
			ml = 0;
			chksum = 0;
		}

		/// <summary>
		/// The four header bytes are always read. Content and mlrc are copied only when
		/// packetLength equals ml + 5, otherwise mc stays all zero and mlrc stays 0. Example: ml =
		/// 3 and packetLength = 8 copies src[offset+4..offset+6] and takes mlrc from src[offset+7].
		/// </summary>
		public Packet(byte[] src, int offset, int packetLength) 
		{
			mc = new byte[PACKET_MAX_SIZE];

            sop = src[offset];
			pid = src[offset + 1];
			ml  = src[offset + 2] & 0xff;
            hlrc = src[offset + 3];

			if (packetLength - NORMAL_OVERHEAD_SIZE == GetAbsML())
			{
				Array.Copy(src, offset + 4, mc, 0, GetAbsML());
				mlrc = src[offset + 4 + GetAbsML()];
			}
		}

		/// <summary>
		/// Same parse as the offset constructor, starting at index 0. An index error on a short
		/// array is caught and logged, leaving a partly filled packet instead of throwing.
		/// </summary>
		public Packet(byte[] src, int packetLength) 
		{
            try
            {
                mc = new byte[PACKET_MAX_SIZE];

                sop = src[0];
                pid = src[1];
                ml = src[2] & 0xff;
                hlrc = src[3];

                if (packetLength - NORMAL_OVERHEAD_SIZE == GetAbsML())
                {
                    Array.Copy(src, 4, mc, 0, GetAbsML());
                    mlrc = src[4 + GetAbsML()];
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteLine(this, "public Packet(ref byte[] src, int packetLength):" + ex.Message);
            }
		}
        #endregion

        #region public functions

        /// <summary>
        /// Builds a new array of ml + 5 bytes in wire order. For ml = 2 the result is sop, pid, ml,
        /// hlrc, c0, c1, mlrc.
        /// </summary>
        public byte[] getBytes() 
        {
            int packetLength = GetAbsML() + NORMAL_OVERHEAD_SIZE;
            byte[] src = new byte[packetLength];
            src[0] = sop;
            src[1] = pid;
            src[2] = (byte)ml;
            src[3] = hlrc;

            Array.Copy(mc, 0, src, 4, GetAbsML());
            src[GetAbsML() + 4] = mlrc;

            return src;
        }

        /// <summary>
        /// The checks run in a fixed order (start byte, then header check, then content check only
        /// when ml &gt; 0), and the first failure is returned.
        /// </summary>
        public int isValidPacket()
        {
            if (sop != SOP) 
                return ERROR_INVALID_SOP;

            else
            {
                if (CalculateHLRC() != hlrc) 
                    return ERROR_INVALID_HLRC;
                else
                {
                    if (GetAbsML() > 0)
                    {
                        if (mc == null) 
                            return ERROR_INVALID_ML;
                        else if (CalculateMLRC() != mlrc) 
                            return ERROR_INVALID_MLRC;
                    }               
                }
            }
            return VALID_PACKET;
        }	
        /// <summary>
        /// Counts the set bits in all 8 bits of pid and in bits 7..1 of ml, then requires ml bit 0
        /// to be 1 for an odd count and 0 for an even count. Example: pid = 0x03 gives 2 bits and
        /// ml = 0x04 gives 1, so the count is 3 and odd; ml bit 0 is 0, so the result is
        /// Parity_Incorrect.
        /// </summary>
        public bool ChkParity()
		{   
			byte mask = 0x80;

            int pidEven = 0;
            byte t;

            for(int i=0; i<8; i++)
            {
                // mask >> i walks from bit 7 down to bit 0.
                t = unchecked((byte)((mask>>i) & pid));
                if(t!=0) 
                    pidEven++;
            }

            mask = 0x80;

            // ADD LOW BYTE OF (ML=[pMessageHeader+1][pMessageHeader+2] AND 11111110B) AND PID TOGETHER
            for(int i=0; i<7; i++)
            {
                // The loop stops at i = 6, so bit 0 of ml, the bit being tested, is not counted.
                t = unchecked((byte)((mask>>i) & ml));
                if(t!=0)
                    pidEven++;
            }

            // TEST PARITY BIT=[pMessageHeader+2] 0: EVEN 1:ODD
            byte parityBit = unchecked((byte)(ml&0x01));

            if(((pidEven%2 == 1) && (parityBit == 1)) || ((pidEven%2 == 0) && (parityBit == 0)))
                return Parity_Correct;

            return Parity_Incorrect;

		}   // EO ChkParity

		/// <summary>
		/// When pid's high bit is set, ml is shifted right by one and 3 is added, so ml = 0x0A
		/// gives 8. Otherwise ml = 0 gives 4 and any other ml gives ml + 5, for example 11 for ml =
		/// 6.
		/// </summary>
		public int getLength()
		//This method get the complete length of the packet
		{
            // End of Space Packet (ESP) has no parity bit
            if ((pid & 0xff) >= 0x80)
            {
				byte Length20To22;
				Length20To22 = unchecked((byte)ml);
				Length20To22 >>= 1;

                return ((Length20To22 & 0xff) + 3);
            }

			if (GetAbsML() == 0)
				return NORMAL_OVERHEAD_SIZE - 1;

			return NORMAL_OVERHEAD_SIZE - 1 + GetAbsML() + 1;
		}

        /// <summary>
        /// Returns the internal 256-byte array itself, so the caller sees bytes beyond ml and any
        /// write changes this packet.
        /// </summary>
        public byte[] getData()
        {
            return mc;
        }

		/// <summary>
		/// Copies exactly ml bytes, so dest must have room from offset onward. Returns 0 without
		/// copying when ml is 0.
		/// </summary>
		public int GetData(byte[] dest, int offset)
		//This method extracts the message content to the destination
		{
			int len = GetAbsML();

			if (len <= 0)
				return 0;

			Array.Copy(mc, 0, dest, offset, len);
			return len;
		}

		/// <summary>
		/// ml is set before both checks are recomputed because both read it. hlrc also reads sop
		/// and pid, so pid must already hold its final value.
		/// </summary>
		public void PutData(byte[] src, int srcLength)
		{
			if (srcLength > 255)
			{
				ml = (byte)255;
			}
			else
			{
				ml = (byte)srcLength;
			}

			Array.Copy(src, 0, mc, 0, srcLength);

			hlrc = CalculateHLRC();
			mlrc = CalculateMLRC();
		}

		/// <summary>
		/// Example: sop 0x77, pid 0x10 and ml 0x03 give 0x77 ^ 0x13 = 0x64.
		/// </summary>
		public byte CalculateHLRC() 
		{
            return (byte)(sop ^ pid ^ ml);
		}

		/// <summary>
		/// XOR of the first ml content bytes, which is 0 when ml is 0.
		/// </summary>
		public byte CalculateMLRC() 
		{
			byte longRC = 0;
			short	len = (short)GetAbsML();

			for (short i = 0; i < len; i++) 
			{
				longRC ^= mc[i];
			}
			
		    return longRC;
		}

        /// <summary>
        /// Two-digit year window: 0..96 become 2000..2096 and 97 or more become 1997 onward, so 5
        /// gives 2005 and 98 gives 1998.
        /// </summary>
        public short ToLongYear(short item)
        {
            if (item < 97) 
            {
                item += 2000;
            } 
            else 
            {
                item += 1900;
            }

            return item;
        }

		/// <summary>
		/// Returns the 1-based position of the highest set bit among the low 16 bits, or 0 if none
		/// are set. Example: 0x0010 reaches 0x8000 at i = 11 and returns 5. Bits above bit 15 move
		/// further up on the shift and never match.
		/// </summary>
		public int CheckFirstTBit(int nData)
		{
			for (short i = 0; i < 16; i++)
			{
				if ((nData << i & 0x8000) > 0) 
				{
					return 16 - i; 
				}
			}
			return 0;   
		}
		#endregion

		public byte GetPacketID()
		{
			return pid;
		}

		/// <summary>
		/// Returns the whole length byte as stored, including bit 0.
		/// </summary>
		public int GetAbsML() 
		{
			return ml;
		}

		/// <summary>
		/// Writes the same layout as getBytes into the caller's array, which must hold at least ml
		/// + 5 bytes.
		/// </summary>
		public void GetPacketBytes(ref byte[] output)
		{
			output[0] = sop;
			output[1] = pid;
			output[2] = (byte)ml;
			output[3] = hlrc;
			Array.Copy(mc, 0, output, NORMAL_OVERHEAD_SIZE - 1, ml);
			output[ml + NORMAL_OVERHEAD_SIZE - 1] = mlrc;
		}
    }
}
