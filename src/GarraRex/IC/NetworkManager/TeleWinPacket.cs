/*
 * Builds and reads the content bytes of file-transfer packets, using the inherited pid, ml, mc,
 * hlrc and mlrc fields. mc[0] holds the packet kind (header, data, command or status), and mc[1]
 * holds a kind-specific byte: a command, a sequence number or a status. Each make method sets ml,
 * allocates and fills mc, and then recomputes hlrc and mlrc, so those two calls must stay after
 * the content is final. The get methods read the same offsets back from a packet built from
 * received bytes by the byte-array constructor.
 */
using System;
using System.Net.Sockets;
using GarraRex.DebugTools;

namespace GarraRex.IC.NetworkManager
{
    public class TeleWinPacket : Packet
    {
        /// <summary>
        /// The parameterless constructor stamps this value into pid; packets built from bytes take
        /// their pid from the base class instead.
        /// </summary>
        public const byte TELEWIN_DATA_PACKET_PID = 0x4A;

        public const byte DATA_REG_SINGLE_BLK_PACKET = 0x00;
        public const byte DATA_REG_MULTI_BLK_PACKET = 0x01;
        public const byte DATA_BLK_TELEMETRY_DEVICE = 0x00;

        /// <summary>
        /// These packet kinds go in mc[0]; getPacketType returns this byte.
        /// </summary>
        public const byte FTP_HEADER_PACKET = 0x02;
        public const byte FTP_DATA_PACKET = 0x03;
        public const byte FTP_COMMAND_PACKET = 0x04;
        public const byte FTP_STATUS_PACKET = 0x05;

        /// <summary>
        /// Each header subtype gets its own ml (START 10, REQ START 14, END 8, CANCEL 7), so the
        /// readers can pick the subtype from the length alone before checking the text tag.
        /// </summary>
        public const byte FTPHEADER_START = 0x01;
        public const byte FTPHEADER_REQSTART = 0x02;
        public const byte FTPHEADER_END = 0x03;
        public const byte FTPHEADER_CANCEL = 0x04;

        /// <summary>
        /// Command codes are stored in mc[1] of a command packet.
        /// </summary>
        public const byte FTPCMD_READFILEPROP = 0x01;
        public const byte FTPCMD_RETURNFILEPROP = 0x02;
        public const byte FTPCMD_READFILE = 0x03;
        public const byte FTPCMD_WRITEFILEANDPROP = 0x04;
        public const byte FTPCMD_WRITEFILEACK = 0x05;
        public const byte FTPCMD_SAVEFILE = 0x06;
        public const byte FTPCMD_DELETEFILE = 0x07;
        public const byte FTPCMD_FINISH = 0x08;

        /// <summary>
        /// Status codes are stored in mc[1]; only INCORDATASIZE and INCORFILESIZE also carry a
        /// four-byte value.
        /// </summary>
        public const byte FTPSTATUS_WRITECOMPLETE = 0x01;
        public const byte FTPSTATUS_WRITEERROR = 0x02;
        public const byte FTPSTATUS_READCOMPLETE = 0x03;
        public const byte FTPSTATUS_READERROR = 0x04;
        public const byte FTPSTATUS_SAVECOMPLETE = 0x05;
        public const byte FTPSTATUS_SAVEERROR = 0x06;
        public const byte FTPSTATUS_DELETECOMPLETE = 0x07;
        public const byte FTPSTATUS_DELETEERROR = 0x08;
        public const byte FTPSTATUS_INCORDATASIZE = 0x09;
        public const byte FTPSTATUS_INCORFILESIZE = 0x0A;
        public const byte FTPSTATUS_FILENOTFOUND = 0x0B;
        public const byte FTPSTATUS_FILESIZEERROR = 0x0C;
        public const byte FTPSTATUS_REMOTEDISKFULL = 0x0D;
        public const byte FTPSTATUS_FILEINUSE = 0x0E;

        /// <summary>
        /// Only the pid is set here; ml and mc stay empty until a make method fills them.
        /// </summary>
        public TeleWinPacket()
        {
            this.pid = TELEWIN_DATA_PACKET_PID;
        }

        public TeleWinPacket(byte[] src, int sync_len)
            : base(src, sync_len)
        {
        }

        public byte getPacketType()
        { 
            return this.mc[0];    
        }

        public byte getPacketCmdType()
        {
            return this.mc[1];
        }

        public void makeFtpCmdPacket(byte cmdType, byte[] pathName, byte[] fileName, 
            int fileSize, DateTime datetime)
        {
            // The length is fixed at 225 bytes. Layout: 0 kind, 1 command, 2-13 zero, 14 property,
            // 15-18 size big-endian, 19-24 hour/minute/second/day/month/two-digit year, 25-174
            // path, 175-224 name.
            this.ml = 255 - 30;
            this.mc = new byte[this.ml];
            this.mc[0] = FTP_COMMAND_PACKET;
            this.mc[1] = cmdType;
            this.mc[14] = (byte)0x00;   //intended as file property
            // The size is big-endian, most significant byte first; for example 70000 (0x00011170)
            // becomes 00 01 11 70.
            this.mc[15] = (byte)(((int)(fileSize) >> 24) & 0xff);
            this.mc[16] = (byte)(((int)(fileSize) >> 16) & 0xff);
            this.mc[17] = (byte)(((int)(fileSize) >> 8) & 0xff);
            this.mc[18] = (byte)(((int)(fileSize)) & 0xff);
            this.mc[19] = (byte)datetime.Hour;
            this.mc[20] = (byte)datetime.Minute;
            this.mc[21] = (byte)datetime.Second;
            this.mc[22] = (byte)datetime.Day;
            this.mc[23] = (byte)datetime.Month;
            // Only the last two digits of the year are kept; getFtpCmdPacket rebuilds the full
            // year through ToLongYear.
            this.mc[24] = (byte)(datetime.Year % 100);

            // The path must fit in 150 bytes or it spills into the name field at 175. Unused bytes
            // stay zero from the allocation.
            for(int i = 0; i < pathName.Length; i ++)
                this.mc[25 + i] = pathName[i];

            // The name may be at most 50 bytes; a longer name reaches past index 224 and throws
            // IndexOutOfRangeException.
            for (int i = 0; i < fileName.Length; i++)
                this.mc[175 + i] = fileName[i];

            // Both check values are computed from the finished ml and mc, so any later edit to mc
            // would need them recomputed.
            this.hlrc = this.CalculateHLRC();
            this.mlrc = this.CalculateMLRC();
        }

        public void getFtpCmdPacket(ref int filesize, ref string localPath, ref string localName,
            ref int fileprop, ref System.DateTime datetime)
        {
            // The fixed 150- and 50-byte fields are copied whole, so any zero padding handling
            // depends on Helper.ByteArrayToStr.
            byte[] pathName = new byte[150];
            Array.Copy(this.mc, 25, pathName, 0, 150);
            localPath = Helper.ByteArrayToStr(pathName);

            byte[] fileName = new byte[50];
            Array.Copy(this.mc, 175, fileName, 0, 50);
            localName = Helper.ByteArrayToStr(fileName);

            // Only the lowest bit of the property byte is returned.
            fileprop = (int)this.mc[14] & 0x01;

            int tempfilesize = 0x0;
            // This reverses the big-endian packing in makeFtpCmdPacket; bytes 00 01 11 70 give
            // 70000.
            tempfilesize = tempfilesize | ((int)(this.mc[15] & 0xff) << 24);
            tempfilesize = tempfilesize | ((int)(this.mc[16] & 0xff) << 16);
            tempfilesize = tempfilesize | ((int)(this.mc[17] & 0xff) << 8);
            tempfilesize = tempfilesize | ((int)(this.mc[18] & 0xff));
            filesize = tempfilesize;

            // The DateTime constructor throws ArgumentOutOfRangeException for impossible fields,
            // such as a month or day byte of 0.
            datetime = new DateTime
            (
                ToLongYear(this.mc[24]),       //year
                Convert.ToInt16(this.mc[23]),       //month
                Convert.ToInt16(this.mc[22]),       //day
                Convert.ToInt16(this.mc[19]),       //hour
                Convert.ToInt16(this.mc[20]),       //minutes
                Convert.ToInt16(this.mc[21])        //seconds
            );
        }

        public void makeFtpDataPacket(int seqNum, byte[] data, int dataLength)
        {
            
            // mc is sized from dataLength even when ml is capped below. For example, dataLength
            // 300 gives a 302-byte mc, ml 255, and only 253 data bytes copied.
            this.mc = new byte[dataLength + 2];
            this.mc[0] = FTP_DATA_PACKET;
            // Only the low byte of seqNum is sent, so 257 becomes 1; the receiver sees a counter
            // that wraps at 256.
            this.mc[1] = (byte)seqNum;
            int temp_ml = dataLength + 2;
            // ml is stored as a byte, so it is capped at 255, which leaves at most 253 data bytes.
            if (temp_ml > 255)
                temp_ml = 255;
            this.ml = (byte)temp_ml;

            // data must hold at least min(dataLength, 253) bytes, or Array.Copy throws.
            Array.Copy(data, 0, this.mc, 2, temp_ml - 2);
            this.hlrc = this.CalculateHLRC();
            this.mlrc = this.CalculateMLRC();
            
        }

        public void makeFtpHeaderPacket(byte headerType, int filePos)
        {
            

            // Each case sets ml, allocates mc, and writes its ASCII tag starting at mc[1], after
            // the kind byte.
            switch (headerType)
            {
                case FTPHEADER_START:
                    this.ml = 10;
                    this.mc = new byte[this.ml];
                    byte[] tempstart = {(byte)'S', (byte)'T', (byte)'A', (byte)'R', (byte)'T'};
                    Array.Copy(tempstart, 0, this.mc, 1, tempstart.Length);
                    break;
                case FTPHEADER_REQSTART:
                    this.ml = 14;
                    this.mc = new byte[ml];
                    byte[] tempreqstart = {(byte)'R', (byte)'E', (byte)'Q', (byte)' ', (byte)'S',
                       (byte)'T', (byte)'A', (byte)'R', (byte)'T'};
                    Array.Copy(tempreqstart, 0, this.mc, 1, tempreqstart.Length);
                    break;
                case FTPHEADER_END:
                    this.ml = 8;
                    this.mc = new byte[ml];
                    byte[] tempend = {(byte)'E', (byte)'N', (byte)'D'};
                    Array.Copy(tempend, 0, this.mc, 1, tempend.Length);
                    break;
                case FTPHEADER_CANCEL:
                    this.ml = 7;
                    this.mc = new byte[ml];
                    byte[] tempcancel = {(byte)'C', (byte)'A', (byte)'N', (byte)'C', (byte)'E', (byte)'L'};
                    Array.Copy(tempcancel, 0, this.mc, 1, tempcancel.Length);
                    break;  
            }
 
            // The kind byte is written after the switch because every case replaces mc with a new
            // array.
            this.mc[0] = FTP_HEADER_PACKET;

            // The position fills the last four bytes, big-endian: START bytes 6-9, REQ START bytes
            // 10-13, END bytes 4-7. CANCEL is 7 bytes with its tag filling 1-6, so it has no room
            // and carries no position. For example, filePos 0x0102 writes 00 00 01 02.
            if (ml > 7)
            {
                this.mc[ml - 4] = (byte)(filePos >> 24 & 0xff);
                this.mc[ml - 3] = (byte)(filePos >> 16 & 0xff);
                this.mc[ml - 2] = (byte)(filePos >> 8 & 0xff);
                this.mc[ml - 1] = (byte)(filePos & 0xff);
            }
            
            this.hlrc = this.CalculateHLRC();
            this.mlrc = this.CalculateMLRC();
        }

        public byte getFtpHeaderPacket(ref int serverPos)
        {
            // 99 is returned whenever the length is unknown or the tag text does not match the
            // length.
            byte headerType = System.Convert.ToByte(99);
            string cmpstring = "";
            // serverPos is set to 0 here and is not read from the packet bytes.
            serverPos = 0;
            // The length alone selects which tag to compare, so a packet whose ml matches but
            // whose text differs still returns 99.
            switch (this.ml)
            {
                case 10:
                    byte[] tempstart = new byte[5];
                    Array.Copy(this.mc, 1, tempstart, 0, 5);
                    cmpstring = Helper.ByteArrayToStr(tempstart);
                    if (cmpstring.Equals("START"))
                        headerType = FTPHEADER_START;
                    break;

                case 14:
                    byte[] tempreqstart = new byte[9];
                    Array.Copy(this.mc, 1, tempreqstart, 0, 9);
                    cmpstring = Helper.ByteArrayToStr(tempreqstart);
                    if (cmpstring.Equals("REQ START"))
                        headerType = FTPHEADER_REQSTART;
                    break;

                case 8:
                    byte[] tempend = new byte[3];
                    Array.Copy(this.mc, 1, tempend, 0, 3);
                    cmpstring = Helper.ByteArrayToStr(tempend);
                    if (cmpstring.Equals("END"))
                        headerType = FTPHEADER_END;
                    break;

                case 7:
                    byte[] tempcancel = new byte[6];
                    Array.Copy(this.mc, 1, tempcancel, 0, 6);
                    cmpstring = Helper.ByteArrayToStr(tempcancel);

                    if (cmpstring.Equals("CANCEL"))
                        headerType = FTPHEADER_CANCEL;
                    break;

                case 9: break;  //END WITH POSITION
            }
            return headerType;
 
        }

        /// <summary>
        /// This uses the same length-then-text matching as getFtpHeaderPacket, but it returns 0
        /// instead of 99 when nothing matches.
        /// </summary>
        public byte getFtpHeaderType()
        {
            byte headerType = 0;
            string cmpstring = "";
            switch (this.ml)
            {
                case 10:
                    byte[] tempstart = new byte[5];
                    Array.Copy(this.mc, 1, tempstart, 0, 5);
                    cmpstring = Helper.ByteArrayToStr(tempstart);
                    if (cmpstring.Equals("START"))
                        headerType = FTPHEADER_START;
                    break;

                case 14:
                    byte[] tempreqstart = new byte[9];
                    Array.Copy(this.mc, 1, tempreqstart, 0, 9);
                    cmpstring = Helper.ByteArrayToStr(tempreqstart);
                    if (cmpstring.Equals("REQ START"))
                        headerType = FTPHEADER_REQSTART;
                    break;

                case 8:
                    byte[] tempend = new byte[3];
                    Array.Copy(this.mc, 1, tempend, 0, 3);
                    cmpstring = Helper.ByteArrayToStr(tempend);
                    if (cmpstring.Equals("END"))
                        headerType = FTPHEADER_END;
                    break;

                case 7:
                    byte[] tempcancel = new byte[6];
                    Array.Copy(this.mc, 1, tempcancel, 0, 6);
                    cmpstring = Helper.ByteArrayToStr(tempcancel);
                    if (cmpstring.Equals("CANCEL"))
                        headerType = FTPHEADER_CANCEL;
                    break;

                case 9: break;  //END WITH POSITION
            }
            return headerType;

        }
        

        /// <summary>
        /// The data length comes from ml minus the kind byte and the sequence byte; this mirrors
        /// makeFtpDataPacket.
        /// </summary>
        public int getFtpDataPacket(out byte[] dest, out int seqNum)
        {
            // An ml below 2 gives a negative array size and throws OverflowException.
            dest = new byte[this.ml - 2];
            seqNum = System.Convert.ToInt32(this.mc[1]);
            Array.Copy(this.mc, 2, dest, 0, this.ml - 2);
            return (this.ml - 2);
        }

        public void makeFtpStatusPacket(byte errorType, int errorMsg)
        {
            // The two size-related statuses carry a four-byte value in mc[2..5], big-endian; every
            // other status is a 2-byte packet.
            if ( errorType != FTPSTATUS_INCORFILESIZE && errorType != FTPSTATUS_INCORDATASIZE )
            {
                this.ml = 2;
                this.mc = new byte[2];
            }
            else
            {
                this.ml = 6;
                this.mc = new byte[6];
                this.mc[2] = (byte)((errorMsg >> 24) & 0xff);
                this.mc[3] = (byte)((errorMsg >> 16) & 0xff);
                this.mc[4] = (byte)((errorMsg >> 8) & 0xff);
                this.mc[5] = (byte)((errorMsg) & 0xff);
            }

            this.mc[0] = FTP_STATUS_PACKET;
            this.mc[1] = errorType;

            // The switch only writes a log line; it does not change the packet bytes.
            switch (errorType)
            {
                case FTPSTATUS_READCOMPLETE:
                    DebugLog.WriteLine(this, "send: Read complete!");
                    break;
                case FTPSTATUS_READERROR:
                    DebugLog.WriteLine(this, "send: Read Error!");
                    break;
                case FTPSTATUS_INCORDATASIZE:
                    DebugLog.WriteLine(this, "send: Incorrect Data Size!");
                    break;
                case FTPSTATUS_INCORFILESIZE:
                    DebugLog.WriteLine(this, "send: Incorrect File Size!");
                    break;
                case FTPSTATUS_FILENOTFOUND:
                    DebugLog.WriteLine(this, "send: File Not Found!");
                    break;
                case FTPSTATUS_FILESIZEERROR:
                    DebugLog.WriteLine(this, "send: File Size Error!");
                    break;
                default:
                    DebugLog.WriteLine(this, "send: Status " + errorType);
                    break;
            }
            // The check values are computed last, after both mc[0] and mc[1] are set.
            this.hlrc = this.CalculateHLRC();
            this.mlrc = this.CalculateMLRC();
        }

        public byte getFtpStatusType()
        {
            return this.mc[1];
        }

        /// <summary>
        /// This reads mc[2..5], so it only works on the 6-byte form. Check getFtpStatusType for
        /// INCORDATASIZE or INCORFILESIZE first; a 2-byte status packet throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void getFtpStatusPacket(ref int errorMsg)
        {
            errorMsg = 0;
            errorMsg = errorMsg | (((int)this.mc[2] & 0xff) << 24);
            errorMsg = errorMsg | (((int)this.mc[3] & 0xff) << 16);
            errorMsg = errorMsg | (((int)this.mc[4] & 0xff) << 8);
            errorMsg = errorMsg | (((int)this.mc[5] & 0xff));
        }
    }
}
