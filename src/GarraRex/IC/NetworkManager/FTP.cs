/*
 * Moves files between this end and a peer over TeleWin packets, in both directions at once, using
 * one upload state and one receive state inside FTP_Manager. An upload starts with an
 * upload-request command and waits for the peer's download-request reply. It then streams the
 * whole file as numbered data packets of at most 253 bytes and ends with a status header; the
 * peer's completed status finishes it and starts the next queued upload. Receiving mirrors this:
 * an incoming upload request opens a memory stream and is answered with a download request,
 * in-order data packets are appended, and the end header triggers a completed status and the
 * received-stream event. FileStruct carries one transfer's names, size and data, FTPRequest wraps
 * it in the upload queue, and FTPTimer wraps a System.Timers.Timer that reports its ticks and
 * holds one request.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Timers;

using GarraRex.DebugTools;

namespace GarraRex.IC.NetworkManager
{
    /// <summary>
    /// Every packet the router raises reaches decodePacket, so this class reacts to the peer's
    /// commands, data, headers and statuses; uploads are serialized through uploadqueue, and a new
    /// incoming upload request replaces any stream still being assembled.
    /// </summary>
    public class FTP_Manager : PacketManager
    {
        /// <summary>
        /// Payload bytes per data packet; a 600-byte file goes out as 253, 253 and 94 bytes.
        /// </summary>
        public const Int32 MAX_DATA_PKT_LENGTH = 253;
        public delegate void FTPReceivedMemoryStreamEvent(object sender, MemoryStream receiveMemoryStream, String filename);
        public delegate void FTPSendFileProgress(object sender, Int32 sentbytes,Int32 totalbytes);
        public delegate void FTPSendFileFinished(object sender, String filename);

        /// <summary>
        /// Raised when the peer's end header arrives; resetReceive closes and disposes the passed
        /// stream right after the handlers return, so handlers must copy what they need during the
        /// call.
        /// </summary>
        public event FTPReceivedMemoryStreamEvent OnFTPReceivedMemoryStreamEvent;
        public event FTPSendFileProgress OnFTPSendFileProgress;
        public event FTPSendFileFinished OnFTPSendFileFinished;

        //private construct
        public int idx;
        /// <summary>
        /// Upload in flight; replaced by an empty FileStruct when the peer confirms completion.
        /// </summary>
        private FileStruct sendFileStruct;
        /// <summary>
        /// Metadata of the incoming file, filled from the peer's upload-request command.
        /// </summary>
        private FileStruct receiveFileStruct;
        private MemoryStream receiveMemoryStream;
        /// <summary>
        /// Sequence number the next data packet must carry; counts 0..255 and then wraps back to 0.
        /// </summary>
        private int receiveseqNum;
        /// <summary>
        /// Running count of bytes appended to receiveMemoryStream for the current incoming file.
        /// </summary>
        private int receivePos;

        /// <summary>
        /// The head of the queue is the upload in progress and is dequeued only on the peer's
        /// completed status, so Count == 1 right after an enqueue means nothing else was running.
        /// </summary>
        private Queue<FTPRequest> uploadqueue;

        /// <summary>
        /// true from upload() until resetSend; receiving is true between answering an upload
        /// request and handling the end header.
        /// </summary>
        private bool sending;
        private bool receiving;

        public FTP_Manager(SocketClient socketClient, PacketSender packetSender ,PacketRouter packetRouter)
            : base(socketClient,packetSender,packetRouter)
        {
            packetRouter.OnTeleWinPacketReceiveEvent += new PacketRouter.TeleWinPacketReceiveEvent(packetRouter_OnTeleWinPacketReceiveEvent);
            uploadqueue = new Queue<FTPRequest>();
            // Both flags are set to false again by reset() on the next line, leaving both
            // directions idle.
            sending = receiving = true;
            reset();
        }

        void packetRouter_OnTeleWinPacketReceiveEvent(object sender, TeleWinPacket pkt)
        {  
            decodePacket(pkt);
        }

        /// <summary>
        /// Discards both transfers and closes any receive stream; requests already in uploadqueue
        /// stay queued.
        /// </summary>
        public void reset()
        {
            resetSend();
            resetReceive();
        }
        private void resetSend()
        {
            sendFileStruct = new FileStruct();
            sending = false;
        }
        /// <summary>
        /// Disposes any partial stream and rearms sequence checking at 0, so the next file must
        /// start with packet 0.
        /// </summary>
        private void resetReceive()
        {
            receiveFileStruct = new FileStruct();
            receiveseqNum = 0;
            receivePos = 0;
            if (receiveMemoryStream != null)
            {
                receiveMemoryStream.Close();
                receiveMemoryStream.Dispose();
                receiveMemoryStream = null;
            }
            receiving = false;
        }
        /// <summary>
        /// Stores fs as the current upload and asks the peer to accept it; no data goes out until
        /// the peer answers with FTP_CMD_REQUEST_DOWNLOAD, handled in decodeFtpCmdPacket.
        /// </summary>
        private void upload(FileStruct fs)
        {
            sending = true;
            sendFileStruct = fs;
            String fullpath = fs.localPath + fs.localName;
            try
            {
                // Convert.ToInt32 throws OverflowException for streams over Int32.MaxValue bytes;
                // the exception is logged and rethrown, leaving the request at the head of the
                // queue and sending true.
                fs.size = Convert.ToInt32(fs.ms.Length);
                fs.DateTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this,ex.Message);
                DebugLog.WriteExceptionLine(this,ex.StackTrace);
                
                throw ex;
            }
            // The command carries the remote path and name, which the peer stores as its local
            // ones, plus the size and this timestamp.
            sendFtpCmdPacket(FTPCmdType.FTP_CMD_REQUEST_UPLOAD, fs.remotePath, fs.remoteName, fs.size, fs.DateTime);
        }
        /// <summary>
        /// Returns 0 when the upload starts at once and -3 when it is queued behind a running one;
        /// queued requests start in decodeStatusPacket. The stream is rewound before it is read, so
        /// its current position does not matter.
        /// </summary>
        public int uploadMemoryStream(String localName, String remoteName,System.IO.MemoryStream ms)
        {
            FTPRequest request = new FTPRequest();
            request.action = FTPRequest.UPLOAD;
            FileStruct fs = new FileStruct();
            fs.localPath = "";
            fs.localName = localName;
            fs.remotePath = "";
            fs.remoteName = remoteName;
            fs.ms = ms;
            request.filestruct = fs;
            uploadqueue.Enqueue(request);
            // Count == 1 means the queue was empty before this request.
            if (uploadqueue.Count == 1)
            {
                upload(fs);
            }
            else
            {
                //リクエストを保存
                return -3; // ftp server busy, sending multiple files
            }
            return 0;

        }
        /// <summary>
        /// Queues a transfer of the file at localPath + localName. The file is read into a stream
        /// before the request is queued.
        /// </summary>
        public int uploadFile(String localPath, String localName, String remotePath, String remoteName)
        {
            // Same return codes as uploadMemoryStream: 0 when started now, -3 when queued.
            FTPRequest request = new FTPRequest();
            request.action = FTPRequest.UPLOAD;
            FileStruct fs = new FileStruct();
            fs.localPath = localPath;
            fs.localName = localName;
            fs.remotePath = remotePath;
            fs.remoteName = remoteName;
            // The whole file is loaded into memory here, so a missing or unreadable file throws
            // before anything is enqueued.
            fs.ms = new MemoryStream(File.ReadAllBytes(localPath + localName));
            request.filestruct = fs;
            uploadqueue.Enqueue(request);
            if (uploadqueue.Count == 1)
            {
                upload(fs);
            }
            else
            {
                //リクエストを保存
                return -3; // ftp server busy, sending multiple files
            }
            return 0;
        }

        /// <summary>
        /// Names are converted with Helper.StrToByteArray before the command packet is built and
        /// handed to packetSender.
        /// </summary>
        private void sendFtpCmdPacket(byte cmdType, String pathName, String fileName, Int32 fileSize, DateTime datetime)
        {
            TeleWinPacket packet = new TeleWinPacket();
            packet.makeFtpCmdPacket(cmdType,
                                    Helper.StrToByteArray(pathName),
                                    Helper.StrToByteArray(fileName),
                                    fileSize,
                                    datetime);
            Packet pkt = (Packet)packet;
            this.packetSender.SendPacket(pkt);
        }
        /// <summary>
        /// Dispatches by packet type; unknown types are only logged.
        /// </summary>
        private void decodePacket(TeleWinPacket twpacket)
        {
            int pkttype = twpacket.getPacketType();            
            switch(pkttype)
            {
                case FTPPacketType.FTP_PACKET_CMD_TYPE:
                    DebugLog.WriteLine(this, idx+"Command received");
                    decodeFtpCmdPacket(twpacket);
                    break;
                case FTPPacketType.FTP_PACKET_DATA_TYPE:
                    DebugLog.WriteLine(this, idx+"Data received");
                    decodeDataPacket(twpacket);
                    break;
                case FTPPacketType.FTP_PACKET_STATUS_TYPE:
                    DebugLog.WriteLine(this, idx+"End of transmittion Status received");
                    decodeStatusPacket(twpacket);
                    break;
                case FTPPacketType.FTP_PACKET_HEADER_TYPE:
                    DebugLog.WriteLine(this, idx+"End Header received");
                    decodeHeaderPacket(twpacket);
                    break;
                default:
                    DebugLog.WriteLine(this,"Unknown J packet");
                    //unknown packet...drop for now.
                    break;
            }
        }

        /// <summary>
        /// Handles both halves of the handshake: an upload request from the peer, where this side
        /// receives, and the peer's download request answering our own upload, where this side
        /// sends. Other command types are ignored.
        /// </summary>
        private void decodeFtpCmdPacket(TeleWinPacket twpacket)
        {
            switch (twpacket.getPacketCmdType())
            {//获取packet类型
                case FTPCmdType.FTP_CMD_REQUEST_UPLOAD:
                    //read data that has sent.
                    twpacket.getFtpCmdPacket(ref receiveFileStruct.size,
                                              ref receiveFileStruct.localPath,
                                              ref receiveFileStruct.localName,
                                              ref receiveFileStruct.fileProp,
                                              ref receiveFileStruct.DateTime);
                    String fullpath = receiveFileStruct.localPath + receiveFileStruct.localName;

                    try
                    {
                        DebugLog.WriteLine(this, idx+" >>>>>>>>>>>>Stream created:" + fullpath);

                        // A new upload request discards any partially received stream, so an
                        // unfinished earlier transfer is lost.
                        if (receiveMemoryStream != null)
                        {
                            receiveMemoryStream.Close();
                            receiveMemoryStream.Dispose();
                            receiveMemoryStream = null;
                        }
                        receiveMemoryStream = new MemoryStream();
                    }
                    catch (Exception e)
                    {
                        DebugLog.WriteExceptionLine(this,e.Message);
                        DebugLog.WriteExceptionLine(this,e.StackTrace);
                    }
                    //send ready to receive data
                    sendFtpCmdPacket(FTPCmdType.FTP_CMD_REQUEST_DOWNLOAD,
                                     receiveFileStruct.localPath,
                                     receiveFileStruct.localName,
                                     receiveFileStruct.size,
                                     receiveFileStruct.DateTime);
                    // Data packets are accepted only from here on; before this decodeDataPacket
                    // drops them.
                    receiving = true;
                    break;
                // The peer is ready for our current upload: the stream is copied into one buffer
                // of sendFileStruct.size bytes and sent in one pass.
                case FTPCmdType.FTP_CMD_REQUEST_DOWNLOAD:
                    
                    try
                    {
                        
                        String path = sendFileStruct.localPath + sendFileStruct.localName;
                        DebugLog.WriteLine(this,"Path:"+path);
                        byte[] buffer = null;
                        if (sendFileStruct.ms.CanRead)
                        {
                            // Read starts at the current position, so the stream is rewound to
                            // copy all sendFileStruct.size bytes from byte 0.
                            sendFileStruct.ms.Seek(0, SeekOrigin.Begin);
                            buffer = new byte[sendFileStruct.size];
                            sendFileStruct.ms.Read(buffer, 0, sendFileStruct.size);
                            // The stream is closed after copying, so the same MemoryStream cannot
                            // be uploaded a second time.
                            sendFileStruct.ms.Close();
                        }
                        
                        // If ms was not readable, buffer stays null; sendFile then sends no data
                        // but returns true, so the end header still goes out. The header carries
                        // the total size as its position.
                        if (sendFile(buffer))
                        {
                            DebugLog.WriteLine(this," ====> no more data for uploading, send EndPos header packet to server...");
                            sendFtpHeaderPacket(FTPHeaderType.FTP_HEADER_TYPE_STATUS, sendFileStruct.size);
                        }
                    }
                    catch (Exception e)
                    {
                        DebugLog.WriteExceptionLine(this,e.Message);
                        DebugLog.WriteExceptionLine(this,e.StackTrace);
                        throw e;
                    }
                    break;
            }
        }
        /// <summary>
        /// Appends a data packet only when its sequence number equals receiveseqNum; a packet with
        /// any other number is dropped and the expected number stays unchanged.
        /// </summary>
        private void decodeDataPacket(TeleWinPacket packet)
        {
            if (receiving)
            {
                DebugLog.WriteLine(this,idx+"Decode data");
                Int32 seqNum = 0;
                byte[] buffer;
                packet.getFtpDataPacket(out buffer, out seqNum);              

                #region write to file
                //prepare to write file
                if (receiveseqNum == seqNum)
                {
                    try
                    {
                        receiveMemoryStream.Write(buffer, 0, buffer.Length);
                        receiveseqNum++;
                        receivePos += buffer.Length;
                        // After packet 255 the next expected number is 0, so the 257th packet of a
                        // file must carry 0.
                        if (receiveseqNum == 256)
                        {
                            receiveseqNum = 0;
                        }
                    }
                    catch (Exception e)
                    {
                        DebugLog.WriteExceptionLine(this,e.Message);
                        DebugLog.WriteExceptionLine(this,e.StackTrace);
                    }
                }
                else
                {
                    DebugLog.WriteWarningLine(this,"Wrong sequence number!");
                    return;
                }
                #endregion
            }
            else
            {
                DebugLog.WriteWarningLine(this,"What's this?");
                //no more data coming for writing, drop current packet.
            }

        }
        /// <summary>
        /// Only the status header is acted on; other header types are ignored.
        /// </summary>
        private void decodeHeaderPacket(TeleWinPacket packet)
        {
            byte headerType = packet.getFtpHeaderType();
            switch (headerType)
            {
                case FTPHeaderType.FTP_HEADER_TYPE_STATUS:
                    if (receiving)
                    {
                        DebugLog.WriteLine(this, "End of transfer: " + receiveFileStruct.localName + "<<<<<<<<<<<<");
                        // The peer is told the file arrived before local handlers see the stream.
                        sendStatusPacket(FTPStatusType.FTP_STATUS_TYPE_COMPLETED, 0);
                        if (OnFTPReceivedMemoryStreamEvent != null)
                        {
                            OnFTPReceivedMemoryStreamEvent(this, receiveMemoryStream, receiveFileStruct.localName);
                        }
                        // The stream is closed here and receiving returns to false until the next
                        // upload request.
                        resetReceive();
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, idx+" What's this?");
                        //mysterious packet...opzz
                        return;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Completes our own upload: reset, notify, pop it from the queue and start the next one.
        /// Other status types are ignored.
        /// </summary>
        private void decodeStatusPacket(TeleWinPacket packet)
        {
            byte statustype = packet.getFtpStatusType();
            switch (statustype)
            {
                case FTPStatusType.FTP_STATUS_TYPE_COMPLETED:
                    DebugLog.WriteLine(this,"File sent completed:"+sendFileStruct.localName);
                    // The name is captured first because resetSend replaces sendFileStruct with an
                    // empty one whose localName is "".
                    String name = String.Copy(sendFileStruct.localName);
                    resetSend();
                    if (OnFTPSendFileFinished != null)
                    {
                        OnFTPSendFileFinished(this,name);
                    }
                    // Removes the finished request, which stayed at the head while it was being
                    // sent.
                    uploadqueue.Dequeue();
                    DebugLog.WriteLine(this,"UPLOAD queue number:" + uploadqueue.Count);
                    if (uploadqueue.Count > 0)
                    {
                        FTPRequest req ;
                        // Peek rather than Dequeue keeps the new upload at the head until its own
                        // completed status arrives.
                        req = uploadqueue.Peek();
                        upload(req.filestruct);
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// In decodeFtpCmdPacket filePos is the total file size, marking the end of the data.
        /// </summary>
        private void sendFtpHeaderPacket(byte headerType, Int32 filePos)
        {
            TeleWinPacket packet = new TeleWinPacket();
            packet.makeFtpHeaderPacket(headerType, filePos);
            Packet pkt = (Packet)packet;
            this.packetSender.SendPacket(pkt);
        }
        /// <summary>
        /// errorType is narrowed to a byte for the packet; decodeHeaderPacket passes 0 as errorMsg.
        /// </summary>
        private void sendStatusPacket(Int32 errorType, Int32 errorMsg)
        {
            TeleWinPacket packet = new TeleWinPacket();
            packet.makeFtpStatusPacket((byte)errorType, errorMsg);
            Packet pkt = (Packet)packet;
            this.packetSender.SendPacket(pkt);
        }
        /// <summary>
        /// Splits sendBuffer into consecutive data packets numbered from 0, sending each through
        /// packetSender before building the next; returns false if any step throws, and then no end
        /// header is sent.
        /// </summary>
        private bool sendFile(byte[] sendBuffer)
        {
            Int32 count = 0;
            try
            {
                if (sendBuffer != null)
                {                    
                    Int32 filelength = sendFileStruct.size;
                    Int32 seqNum = 0;
                    int fullBuffOffset = 0;

                    // For 600 bytes: packets 0, 1 and 2 carry 253, 253 and 94 bytes, progress
                    // reports 253, 506 and 600 of 600, and the loop ends when filelength reaches
                    // 0.
                    while (filelength > 0)
                    {
                        byte[] buffer = null;
                        if (filelength >= MAX_DATA_PKT_LENGTH)
                        {
                            count = MAX_DATA_PKT_LENGTH;
                            buffer = new byte[count];
                            Array.Copy(sendBuffer, fullBuffOffset, buffer, 0, count);
                        }
                        else
                        {
                            count = filelength;
                            buffer = new byte[count];
                            Array.Copy(sendBuffer, fullBuffOffset, buffer, 0, count);
                        }                        
                        TeleWinPacket packet = new TeleWinPacket();
                        
                        packet.makeFtpDataPacket(seqNum, buffer, buffer.Length);

                        DebugLog.WriteLine(this, "DATA SENT:" + Helper.ByteArrayToStrNoTrim(buffer));
                        
                        Packet pkt = (Packet)packet;
                        this.packetSender.SendPacket(pkt);
                        seqNum++;
                        fullBuffOffset += buffer.Length;

                        filelength = filelength - buffer.Length;
                        if (OnFTPSendFileProgress != null)
                        {
                            // The total is the buffer length, which equals sendFileStruct.size
                            // because the buffer was allocated with that size.
                            OnFTPSendFileProgress(this,fullBuffOffset,sendBuffer.Length);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this,e.Message);
                DebugLog.WriteExceptionLine(this,e.StackTrace);
                return false;
            }
            return true;
        }

    }

    /// <summary>
    /// Fields of one transfer; the constructor sets the strings to "" so path and name
    /// concatenation never meets null, while ms stays null until an upload call sets it.
    /// </summary>
    public class FileStruct
    {
        public String localPath;
        public String localName;
        public String remotePath;
        public String remoteName;
        /// <summary>
        /// Byte count: taken from ms.Length for uploads and from the peer's command for incoming
        /// files.
        /// </summary>
        public Int32 size;
        /// <summary>
        /// Filled only from an incoming upload-request command.
        /// </summary>
        public Int32 fileProp;
        public DateTime DateTime;
        /// <summary>
        /// Source data of an upload; closed once its contents have been copied for sending.
        /// </summary>
        public MemoryStream ms;
        public byte[] buffer;

        /// <summary>
        /// init this fuckup
        /// </summary>
        public FileStruct()
        {
            localPath = "";
            localName = "";
            remotePath = "";
            remoteName = "";
            size = 0;
            fileProp = 0;
            buffer = null;
            DateTime = new DateTime();
        }
    }

    /// <summary>
    /// One queued transfer; FTP_Manager sets only action and filestruct.
    /// </summary>
    public class FTPRequest
    {
        public const String UPLOAD = "UPLOAD";
        public const String DOWNLOAD = "DOWNLOAD";
        // The command and header codes of FTP_Manager1's exchange, in TeleWin's FTP codes.
        public const byte FTP_UPLOAD_CMD = TeleWinPacket.FTPCMD_WRITEFILEANDPROP;
        public const byte FTP_UPLOAD_CMD_RESP = TeleWinPacket.FTPCMD_WRITEFILEACK;
        public const byte FTP_DNLOAD_CMD = TeleWinPacket.FTPCMD_READFILE;
        public const byte FTP_DNLOAD_CMD_RESP = TeleWinPacket.FTPCMD_RETURNFILEPROP;
        public const byte FTP_MSG_HEAD_OKAY_FILE = TeleWinPacket.FTPHEADER_END;
        public bool sent;
        public DateTime senttime;
        public int retry_count;
        public String action;
        public FileStruct filestruct;
    }

    /// <summary>
    /// Wraps System.Timers.Timer, forwarding each tick as OnElapsed with this wrapper as sender,
    /// and holds one FTPRequest for handlers to read back.
    /// </summary>
    public class FTPTimer
    {
        public delegate void ElapsedEvent(object sender, System.Timers.ElapsedEventArgs e);
        public event ElapsedEvent OnElapsed;

        private System.Timers.Timer timeout_timer;
        public int retry_count;
        private FTPRequest ftprequest;

        //初始化
        public FTPTimer()
        {
            retry_count = 0;
            // Starts disabled; with AutoReset at its default of true it fires every Interval until
            // Stop. Elapsed runs on a thread-pool thread because no SynchronizingObject is set.
            timeout_timer = new System.Timers.Timer();
            timeout_timer.Enabled = false;
            timeout_timer.Elapsed += new ElapsedEventHandler(timeout_timer_Elapsed);
        }

        void timeout_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (OnElapsed != null)
            {
                OnElapsed(this, e);
            }
        }

        public void Start()
        {
            timeout_timer.Start();
        }
        public void Stop()
        {
            timeout_timer.Stop();
        }
        /// <summary>
        /// Interval is in milliseconds; System.Timers.Timer rejects values of zero or less with
        /// ArgumentException.
        /// </summary>
        public void SetTimeOut(int timeout)
        {
            timeout_timer.Interval = (double)timeout;
        }
        /// <summary>
        /// Stored as is and returned unchanged by GetFtpRequest.
        /// </summary>
        public void SetFtpRequest(FTPRequest req)
        {
            ftprequest = req;
        }
        public FTPRequest GetFtpRequest()
        {
            return ftprequest;
        }
    }
}
