namespace GarraRex.IC.NetworkManager
{
    /// <summary>
    /// The packet, command, header and status codes of FTP_Manager's exchange, in TeleWin's FTP
    /// codes (TeleWinPacket).
    /// </summary>
    public static class FTPPacketType
    {
        public const byte FTP_PACKET_HEADER_TYPE = TeleWinPacket.FTP_HEADER_PACKET;
        public const byte FTP_PACKET_DATA_TYPE = TeleWinPacket.FTP_DATA_PACKET;
        public const byte FTP_PACKET_CMD_TYPE = TeleWinPacket.FTP_COMMAND_PACKET;
        public const byte FTP_PACKET_STATUS_TYPE = TeleWinPacket.FTP_STATUS_PACKET;
    }

    public static class FTPCmdType
    {
        // The peer announces a file it will write here.
        public const byte FTP_CMD_REQUEST_UPLOAD = TeleWinPacket.FTPCMD_WRITEFILEANDPROP;
        // The peer asks to read the announced file.
        public const byte FTP_CMD_REQUEST_DOWNLOAD = TeleWinPacket.FTPCMD_READFILE;
    }

    public static class FTPHeaderType
    {
        // Sent after the last data packet.
        public const byte FTP_HEADER_TYPE_STATUS = TeleWinPacket.FTPHEADER_END;
    }

    public static class FTPStatusType
    {
        public const byte FTP_STATUS_TYPE_COMPLETED = TeleWinPacket.FTPSTATUS_WRITECOMPLETE;
    }
}
