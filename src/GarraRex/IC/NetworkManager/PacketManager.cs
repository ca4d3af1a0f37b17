/*
 * Sends byte buffers to a peer as packet sequences and rebuilds buffers that the peer sends, using
 * the PacketSender and PacketRouter kept by the PacketManager base. On the sending side,
 * uploadMemoryStream queues a request, and upload sends a command packet with name and size, then
 * data packets of at most 253 bytes with sequence numbers, then a closing header packet. The
 * request then sits in waitinglist until the peer's upload response removes it, or until the 10 ms
 * timer finds it older than 5 seconds and raises error "-6". On the receiving side, routed packets
 * are dispatched by type: a command packet opens a memory stream, data packets are appended in
 * sequence, and the header packet checks the size, replies and hands the bytes to
 * OnFTPReceivedMemoryStreamEvent. The queue, waitinglist and retryhash are shared by the calling
 * thread, the timer thread and the packet handler, and are touched under uploadqueuelock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GarraRex.DebugTools;


/********************************************************************
 * Packet Structure
 * ---------------------------
 * |   1 byte   |  n byte     |									
 * ---------------------------
 * 
 * ---------------------------------------------------------
 * |      1 byte          |   n byte          | 1 byte     |
 * ---------------------------------------------------------
 * | Sequence number      | Data              | 
 * ---------------------------------------------------------
 * 
 * 
 * Operation of ftp
 *  sender: sendFtpCmdPacket()
 *  receiver: decodeFtpCmdPacket()
 *            receiver sends response to sender
 *            
 *  sender: call write(ref memory stream)
 *            sender calls packetize(memory stream) 
 *              sender calls sendFtpDatagram()
 *          sender sends ftp head packet
 *  receiver calls decodeFtpHeaderPacket()
 *           receiver puts the received data into a memory stream   
 *           receiver calls decodeFtpStatusPacket()
 *           
 *           
 * Operation of ftp
 *  sender: sendFtpCmdPacket()
 *  receiver: decodeFtpCmdPacket()
 *            receiver sends response to sender
 *            
 *  sender: call write(ref memory stream)
 *            sender calls packetize(memory stream) 
 *              sender calls sendFtpDatagram()
 *          sender sends ftp head packet
 *  receiver calls decodeFtpHeaderPacket()
 *           receiver puts the received data into a memory stream   
 *           receiver calls decodeFtpStatusPacket()
 *           
 *           
 *           
 * ********************************************************************/
namespace GarraRex.IC.NetworkManager
{
    /// <summary>
    /// Packet Manager
    /// </summary>
    public class PacketManager
    {
        /// <summary>
        /// Private, so subclasses cannot reach it; FTP_Manager1 sends only through packetSender and
        /// receives only through packetRouter.
        /// </summary>
        private SocketClient socketClient;

        protected PacketSender packetSender;
        protected PacketRouter packetRouter;

        /// <summary>
        /// Packet Manager
        /// </summary>
        /// <param name="socketClient"></param>
        protected PacketManager(SocketClient socketClient, PacketSender inPacketSender, PacketRouter inPacketRouter)
        {
            // The constructor is protected, so these three collaborators are supplied by a
            // subclass's constructor chain.
            this.socketClient = socketClient;
            packetSender = inPacketSender;
            packetRouter = inPacketRouter;
        }
    }

    /// <summary>
    /// Runs one sender and one receiver state at once: uploads are serialized through uploadqueue,
    /// while only one incoming file is assembled at a time in receiveMemoryStream.
    /// </summary>
    public class FTP_Manager1 : PacketManager
    {        
        #region defining reference
        /// <summary>
        /// Delegates for the three events this class raises to the application.
        /// </summary>
        public delegate void FTPReceivedMemoryStreamEvent(object sender, byte[] receiveMemoryStream, string filename);
        /// <summary>
        /// Raised once per complete, size-checked incoming file, with the whole file as a byte
        /// array and the name taken from the peer's command packet.
        /// </summary>
        public event FTPReceivedMemoryStreamEvent OnFTPReceivedMemoryStreamEvent;
        
        public delegate void FTPSendFileFinished(object sender, string filename);
        /// <summary>
        /// Raised when the peer's upload response arrives, with the name the peer echoed back.
        /// </summary>
        public event FTPSendFileFinished OnFTPSendFileFinished;

        public delegate void FTPErrorEvent(object sender, string errorMsg);
        /// <summary>
        /// Carries a numeric code as a string: "-6" when a sent request times out without response,
        /// "-13" when a packet could not be handed to the sender after repeated tries.
        /// </summary>
        public event FTPErrorEvent OnFTPErrorEvent;
        #endregion

        #region Packet Definition

        #region datagram common field

        /// <summary>
        /// Maximum length of each data packet.
        /// </summary>
        public const short MAX_DATA_PKT_LENGTH = 253;
        /// <summary>
        /// Compared with retry_count using "&lt;", so at 0 a timed-out request whose retry_count is
        /// 0 is never resent and goes straight to the error branch.
        /// </summary>
        public const short MAX_RETRY_COUNT = 0;        

        #endregion
        #endregion

        /// <summary>
        /// Milliseconds a sent request may wait for its response before timer_Elapsed treats it as
        /// timed out.
        /// </summary>
        public const short TIME_OUT = 5000;
        /// <summary>
        /// Milliseconds sendPacket sleeps between attempts to hand a packet to the sender.
        /// </summary>
        public const short THREAD_SLEEP = 50;
        public const short QUEUE_MAX = 1000;                                 // Queue limitation, but usually the queue size should not be pushed as large as 1000, because it exceeds 2M bytes of memory.

        /// <summary>
        /// Counts requests given up after a timeout; it is only incremented.
        /// </summary>
        private short timeoutcount;

        /// <summary>
        /// Requests not yet sent; the head is the one in progress, and upload dequeues it after its
        /// packets have gone out.
        /// </summary>
        private Queue<FTPRequest> uploadqueue;
        /// <summary>
        /// Sent requests waiting for the peer's FTP_UPLOAD_CMD_RESP; the response handler and the
        /// timer both take entries out.
        /// </summary>
        private List<FTPRequest> waitinglist;
        /// <summary>
        /// Keyed by request, value 1; marks requests queued again by resend, which are still in
        /// waitinglist from their first send.
        /// </summary>
        private Hashtable retryhash;
        private bool sending;    
        private bool receiving;

        /// <summary>
        /// Only printed as a prefix in a warning from decodeHeaderPacket.
        /// </summary>
        public short idx;

        /// <summary>
        /// For keeping the file send from remote client.
        /// </summary>
        private FileStruct receiveFileStruct;

        /// <summary>
        /// For keeping the file send from remote client.
        /// </summary>
        private MemoryStream receiveMemoryStream;

        /// <summary>
        /// Sequence number used to check packet lost.
        /// </summary>
        private short receiveseqNum;
        /// <summary>
        /// Bytes appended to receiveMemoryStream for the current file; decodeHeaderPacket compares
        /// it with the size announced in the command packet.
        /// </summary>
        private int receivePos;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so timer_Elapsed runs
        /// concurrently with senders and the packet handler.
        /// </summary>
        System.Timers.Timer timer;

        public FTP_Manager1(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            //This class  registers a packet handler for the packet router.
            packetRouter.OnTeleWinPacketReceiveEvent += new PacketRouter.TeleWinPacketReceiveEvent(packetRouter_OnTeleWinPacketReceiveEvent);
            // The collections are created after the router subscription above, so packets handled
            // before this point would find them null.
            uploadqueue = new Queue<FTPRequest>();
            waitinglist = new List<FTPRequest>();
            retryhash = new Hashtable();
            //Clean recive file stuff.
            sending = receiving = true;

            this.timer = new System.Timers.Timer();
            // The timeout scan runs about every 10 ms, although timer_Elapsed disables the timer
            // while a scan is in progress.
            this.timer.Interval = 10;
            this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
            this.timer.Start();
            
            // Leaves sending and receiving false and an empty FileStruct, so data and header
            // packets are ignored until an upload command arrives.
            this.reset();
        }

        /// <summary>
        /// Remove Event Association
        /// </summary>
        public void Dispose()
        {
            //This class  registers a packet handler for the packet router.
            if (this.packetRouter != null)
            {
                // A new delegate for the same target and method compares equal to the subscribed
                // one, so this removes the original handler.
                this.packetRouter.OnTeleWinPacketReceiveEvent -= new PacketRouter.TeleWinPacketReceiveEvent(packetRouter_OnTeleWinPacketReceiveEvent);
            }
            if (this.timer != null)
            {
                // Detaching before stopping keeps a late tick from reaching timer_Elapsed; the
                // field is then nulled so Dispose can run twice.
                this.timer.Elapsed -= new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
                this.timer.Stop();
                this.timer.Dispose();
                this.timer = null;
            }
        }

        /// <summary>
        /// Guards uploadqueue, waitinglist and retryhash; Monitor locks are reentrant, so upload
        /// can take it again while its caller holds it.
        /// </summary>
        object uploadqueuelock = new object();

        /// <summary>
        /// Finds sent requests older than TIME_OUT, resends those below MAX_RETRY_COUNT, and raises
        /// "-6" for the rest.
        /// </summary>
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) 
        {
            // Disabling the timer for the pass keeps a slow scan from overlapping the next tick.
            this.timer.Enabled = false;
            if ( this.waitinglist.Count > 0 )            
            {
                TimeSpan timeout = new TimeSpan(0,0,0,0,TIME_OUT);
                List<FTPRequest> timeoutQueue = new List<FTPRequest>();
                lock(this.uploadqueuelock)
                {
                    // Ages are measured from the tick's SignalTime, the moment the timer fired,
                    // rather than from when this thread got the lock.
                    DateTime currTime = e.SignalTime;
                    for ( short i=0; i<this.waitinglist.Count; i++ )     // used to ensure the dequeue ordering
                    {
                        // Example: a request sent at 10:00:00.000 counts as timed out on the first
                        // tick later than 10:00:05.000.
                        if ( currTime.Subtract(this.waitinglist[i].senttime) > timeout ) 
                        {
                            timeoutQueue.Add(this.waitinglist[i]);
                        }
                    }
                    // Check timeout cases
                    List<short> removeidx = new List<short>();
                    for ( short j=0; j<timeoutQueue.Count; j++ )
                    {
                        // Requests that are resent stay in waitinglist, where upload leaves them
                        // because resend puts them in retryhash.
                        if ( timeoutQueue[j].retry_count < MAX_RETRY_COUNT )
                        {
                            timeoutQueue[j].retry_count++;
                            resend(timeoutQueue[j]);
                        }
                        else
                        {
                            removeidx.Add(j);
                            this.timeoutcount++;
                            // The "-6" code tells listeners that a sent file got no response
                            // within TIME_OUT.
                            if (this.OnFTPErrorEvent != null)
                                this.OnFTPErrorEvent(this, (-6).ToString());
                        }
                    }
                    // Removing from the highest stored index down keeps earlier removals from
                    // shifting the positions still to be removed.
                    for ( int i=removeidx.Count-1; i>=0; i-- )
                        this.waitinglist.RemoveAt(removeidx[i]);
                }
            }            
            this.timer.Enabled = true;
        }

        /// <summary>
        /// Handler for receiving network datagram
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="datagram"></param>
        private void packetRouter_OnTeleWinPacketReceiveEvent(object sender, TeleWinPacket pkt)
        {
            // Every routed packet comes here; decodePacket ignores types it does not handle.
            this.decodePacket(pkt);
        }

        /// <summary>
        /// Reset both sides
        /// </summary>
        public void reset()
        {
            // Clears the sending flag and discards any partly received file.
            resetSend();
            resetReceive();
        }

        private void resetSend()
        {
            this.sending = false;
        }

        private void resetReceive()
        {
            this.receiveFileStruct = new FileStruct();
            this.receiveseqNum = 0;
            this.receivePos = 0;
            // Disposing the stream drops any partial file, so a transfer in progress is lost.
            if ( this.receiveMemoryStream != null ) 
            {
                this.receiveMemoryStream.Close();
                this.receiveMemoryStream.Dispose();
                this.receiveMemoryStream = null;
            }
            // With receiving false, decodeDataPacket and decodeHeaderPacket log a warning and
            // ignore their packets.
            this.receiving = false;
        }

        /// <summary>
        /// Precondition: req is the head of uploadqueue and the caller holds uploadqueuelock;
        /// uploadMemoryStream, resend and upload itself all call it that way, so the whole send
        /// runs under the lock.
        /// </summary>
        private void upload(FTPRequest req)
        {
            FileStruct fileupload = req.filestruct;
            this.sending = true;

            string fullpath = fileupload.localPath + fileupload.localName;
            // The announced size is the buffer length; the receiver rejects the file unless
            // exactly that many bytes arrive.
            fileupload.size = Convert.ToInt32(fileupload.buffer.Length);
            fileupload.DateTime = DateTime.Now;
            // The peer stores remotePath and remoteName as its localPath and localName and echoes
            // them in FTP_UPLOAD_CMD_RESP. A failed command send is only reported by the error
            // event, and the data still follows.
            sendFtpCmdPacket((byte)FTPRequest.FTP_UPLOAD_CMD, fileupload.remotePath, fileupload.remoteName, fileupload.size, fileupload.DateTime);                // PH 7 Sending << 

            try
            {
                string filename = fileupload.localPath + fileupload.localName;

                // The closing header goes out only when every chunk was sent; otherwise the peer
                // never replies and the request later times out in waitinglist.
                if (this.sendFile(fileupload.buffer))  // PH 8 Sending << 
                {
                    this.sendFtpHeaderPacket((byte)FTPRequest.FTP_MSG_HEAD_OKAY_FILE, fileupload.size); // PH 9 Sending << 
                }

            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
            }
            // The request is taken off the head of the queue and moved to waitinglist, where it
            // waits for its response or a timeout, also when its send failed. It is not added
            // again if it is already there as a resend.
            lock(this.uploadqueuelock)
            {
                // Dequeues the head rather than req itself; this matches because upload is started
                // only for the head, after an enqueue into an empty queue or through Peek.
                FTPRequest firstreq = (FTPRequest) this.uploadqueue.Dequeue();  // dequeue < dequeue
                firstreq.senttime = DateTime.Now;
                if ( !this.retryhash.Contains(req) ) 
                {
                    this.waitinglist.Add(firstreq);
                }

                if ( this.uploadqueue.Count > 0 )
                {
                    FTPRequest nextreq = (FTPRequest) this.uploadqueue.Peek();
                    if ( nextreq != null ) 
                    {
                        // Later requests are sent by recursion on this thread, still under the
                        // lock, so other enqueuers wait until the whole queue has drained.
                        upload(nextreq);
                    }
                }
            }
        }

        /// <summary>
        /// Queues a timed-out request again; the result is ignored by timer_Elapsed.
        /// </summary>
        private int resend(FTPRequest req) 
        {            
            lock(this.uploadqueuelock)
            {
                // Marks req so upload does not add it to waitinglist a second time.
                this.retryhash.Add(req,1);
                this.uploadqueue.Enqueue(req);                                      // PH 5 Sending >>        
                // If the queue was empty the request is sent now; otherwise -3 is returned, but
                // req stays queued and is sent when upload drains the queue.
                if (this.uploadqueue.Count == 1)
                {
                    this.upload(req);
                }
                else
                    return -3;
            }
            return 0;
        }

        /// <summary>
        /// For Storage, Store the file in memory instead of store in file system.
        ///  << 
        /// <param name="fullpath">"c:/xxx/xxx/xxx... </param>
        /// <returns></returns>
        public int uploadMemoryStream(string localName, string remoteName, byte[] buffer)
        {
            string remoteName2 = remoteName;
            // A name containing a backslash is cut to its last part, so "maps\\a.xml" is sent as
            // "a.xml"; the response is matched against this shortened name.
            if ( remoteName2.Split('\\').Length > 1)
                remoteName = System.IO.Path.GetFileName(remoteName);
            //<<UPLOAD>>            
            FTPRequest req = new FTPRequest();
            req.action = "UPLOAD";
            FileStruct filestruct = new FileStruct();
            filestruct.localPath = "";
            filestruct.localName = localName;
            filestruct.remotePath = "";
            filestruct.remoteName = remoteName;
            // The copy lets the caller reuse its array once this method returns.
            filestruct.buffer = new byte[buffer.Length];
            System.Array.Copy(buffer, filestruct.buffer, buffer.Length);
            req.filestruct = filestruct;

            lock(this.uploadqueuelock)
            {
                // At QUEUE_MAX (1000) queued requests nothing is queued and -3 is returned;
                // otherwise 0 is returned, also when the send has already finished in this call.
                if (this.uploadqueue.Count < QUEUE_MAX)
                {
                    this.uploadqueue.Enqueue(req);                                      // PH 5 Sending >>        
                    // A count of 1 means the queue was empty, so this call sends the file
                    // synchronously before returning.
                    if (this.uploadqueue.Count == 1)
                    {
                        this.upload(req);
                    }
                }
                else
                    return -3;
            }
            return 0;
        }

        #region methods for encoding and decoding packets
        private void decodePacket(TeleWinPacket twpacket)
        {
            // Packet types other than the four handled below are dropped.
            byte packettype = twpacket.getPacketType();
            switch (packettype)
            {
                case TeleWinPacket.FTP_COMMAND_PACKET:                  // PH 6 Receive <<               
                    this.decodeFtpCmdPacket(twpacket);
                    break;
                case TeleWinPacket.FTP_DATA_PACKET:                 // PH 10 Receive <<
                    this.decodeDataPacket(twpacket);
                    break;
                case TeleWinPacket.FTP_STATUS_PACKET:
                    this.decodeStatusPacket(twpacket);
                    break;
                case TeleWinPacket.FTP_HEADER_PACKET:               // PH 11 Receive <<
                    this.decodeHeaderPacket(twpacket);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the start of an incoming file and the peer's confirmation of a file sent from
        /// here; download commands are accepted and ignored.
        /// </summary>
        private void decodeFtpCmdPacket(TeleWinPacket twpacket)
        {
            byte cmdTpye = twpacket.getPacketCmdType();
            switch (cmdTpye)
            {
                case FTPRequest.FTP_UPLOAD_CMD:                     // PH 6 << Receive
                    // The sender's remote path and name land in localPath and localName here, and
                    // the size is what decodeHeaderPacket checks later.
                    twpacket.getFtpCmdPacket(ref receiveFileStruct.size, ref receiveFileStruct.localPath, ref receiveFileStruct.localName, ref receiveFileStruct.fileProp, ref receiveFileStruct.DateTime);
                    string fullpath = receiveFileStruct.localPath + receiveFileStruct.localName;
                    try
                    {
                        if ( this.receiveMemoryStream != null ) 
                        {
                            this.receiveMemoryStream.Close();
                            this.receiveMemoryStream.Dispose();
                            this.receiveMemoryStream = null;
                        }
                        // A fresh stream per command, so a new upload command restarts reception
                        // and discards any unfinished file.
                        this.receiveMemoryStream = new MemoryStream();                        
                    }
                    catch (Exception e)
                    {
                        DebugLog.WriteExceptionLine(this, e.Message);
                        DebugLog.WriteExceptionLine(this, e.StackTrace);
                    }
                    this.receiveseqNum = 0;
                    this.receivePos = 0;
                    // Reception is armed only after the stream exists and counters are zeroed, so
                    // data packets see a consistent state.
                    this.receiving = true;
                    break;
                case FTPRequest.FTP_UPLOAD_CMD_RESP:                // PH 12 << Receive
                    {
                        try
                        {
                            FileStruct incommingfile = new FileStruct();
                            // The name in the response is the receiver's localName, which is this
                            // side's remoteName for the file.
                            twpacket.getFtpCmdPacket(ref incommingfile.size, ref incommingfile.localPath, ref incommingfile.localName, ref incommingfile.fileProp, ref incommingfile.DateTime);
                            string filename = String.Copy(incommingfile.localName);
                            //waitinglist
                            lock(this.uploadqueuelock)
                            {
                                // The response is matched by remote name, and only the first match
                                // is removed. Two uploads with the same name in flight cannot be
                                // told apart.
                                for ( short i=0; i<waitinglist.Count; i++ )
                                {
                                    if ( waitinglist[i].filestruct.remoteName.Equals(filename) )
                                    {
                                        FTPRequest removing = waitinglist[i];
                                        waitinglist.RemoveAt(i);
                                        if ( this.retryhash.ContainsKey(removing) )
                                            this.retryhash.Remove(removing);
                                        break;
                                    }
                                }
                            }
                            // Raised even when no waiting entry matched, for example when the
                            // entry already timed out and raised "-6".
                            if ( this.OnFTPSendFileFinished != null ) 
                            {
                                this.OnFTPSendFileFinished(this, filename);
                            }
                        }
                        catch (Exception e)
                        {
                            DebugLog.WriteExceptionLine(this,e);
                        }
                        break;
                    }
                // Download commands and their responses are received but not acted on.
                case FTPRequest.FTP_DNLOAD_CMD:
                    break;
                case FTPRequest.FTP_DNLOAD_CMD_RESP:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Appends a data packet only when reception is armed and the sequence number is the next
        /// expected one.
        /// </summary>
        private void decodeDataPacket(TeleWinPacket packet)
        {
            if (this.receiving)
            {
                int seqNum = 0;

                //Extract Data and Sequence No. of Data
                byte[] data;
                packet.getFtpDataPacket(out data, out seqNum);

                // An out-of-order packet is dropped without asking for a resend; its bytes are
                // then missing from receivePos when decodeHeaderPacket checks the size.
                if (this.receiveseqNum == seqNum)
                {
                    try
                    {
                        //write data to memory stream;
                        this.receiveMemoryStream.Write(data, 0, data.Length);
                        this.receiveseqNum++;
                        this.receivePos += data.Length;
                        // The expected number runs 0 to 255 and then back to 0, matching the
                        // one-byte sequence field; after packet 255 the next expected is 0.
                        if (this.receiveseqNum == 256)  //Loop in 256
                        {
                            this.receiveseqNum = 0; //recycle sequence number
                        }
                    }
                    catch (Exception e)
                    {
                        DebugLog.WriteExceptionLine(this, e.Message);
                        DebugLog.WriteExceptionLine(this, e.StackTrace);
                    }
                }
                else
                {
                    DebugLog.WriteWarningLine(this, "Wrong sequence number!");
                    return;
                }
            }
            else
            {
                DebugLog.WriteWarningLine(this, "What's this?");                
            }
        }

        /// <summary>
        /// Only FTP_MSG_HEAD_OKAY_FILE, which marks the end of a file, is handled.
        /// </summary>
        private void decodeHeaderPacket(TeleWinPacket packet)
        {
            byte headerType = packet.getFtpHeaderType();

            switch (headerType)
            {
                case FTPRequest.FTP_MSG_HEAD_OKAY_FILE:
                    {
                        if (this.receiving)
                        {
                            // Example: announced 600 bytes but 347 received; reception is reset,
                            // no response is sent, and the sender raises "-6" after TIME_OUT.
                            if (this.receivePos != this.receiveFileStruct.size)
                            {
                                DebugLog.WriteWarningLine(this, "Incomplete file!");
                                this.resetReceive();
                                break;
                            }
                            // The confirmation goes back before the application sees the bytes,
                            // echoing the name the sender matches in its waitinglist.
                            this.sendFtpCmdPacket((byte)FTPRequest.FTP_UPLOAD_CMD_RESP, this.receiveFileStruct.localPath, this.receiveFileStruct.localName, this.receiveFileStruct.size, this.receiveFileStruct.DateTime);

                            // ToArray copies the contents, so the buffer stays valid after the
                            // stream is disposed below.
                            byte[] returnBuffer = this.receiveMemoryStream.ToArray();

                            if ( this.receiveMemoryStream != null ) 
                            {
                                this.receiveMemoryStream.Close();
                                this.receiveMemoryStream.Dispose();
                                this.receiveMemoryStream = null;
                            }

                            if (this.OnFTPReceivedMemoryStreamEvent != null)
                            {
                                // the application has been registered.
                                this.OnFTPReceivedMemoryStreamEvent(this, returnBuffer, this.receiveFileStruct.localName);
                            }

                            // Clears the file description and counters and disarms reception for
                            // the next file.
                            this.resetReceive();
                        }
                        else
                        {
                            DebugLog.WriteWarningLine(this, this.idx + " What's this?");
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The status type is read but no case acts on it, so status packets have no effect.
        /// </summary>
        private void decodeStatusPacket(TeleWinPacket packet)
        {
            byte errortype = packet.getFtpStatusType();

            switch (errortype)
            {
                default: break;
            }
        }

        /// <summary>
        /// Splits the buffer into data packets of at most MAX_DATA_PKT_LENGTH bytes and returns
        /// false on the first chunk the sender refuses or on an exception; a null buffer sends
        /// nothing and returns true.
        /// </summary>
        private bool sendFile(byte[] sendBuffer)
        {
            try
            {
                if (sendBuffer != null)
                {
                    int currentSize = sendBuffer.Length; 
                    int seqNum = 0;
                    int filePos = 0;                   

                    //currentSize is the size left to read in the array
                    //MAX_DATA_PKT_LENGTH = 255 - 1 - 1 = 255 - 2 = 253  (Seqnum + header Type = 1 byte + 1 byte, each packet needs such info).
                    //(TotalSize / BufferSize) + 1 give the packets not sent
                    int LoopEnd = (currentSize / MAX_DATA_PKT_LENGTH) + 1;
                    
                    //Send all data
                    int readsize = 0;
                    // Example: 600 bytes gives 600/253+1 = 3 passes of 253, 253 and 94 bytes; with
                    // exactly 506 bytes, or 0, the last pass sends an empty data packet.
                    for (short i = 0; i < LoopEnd; i++)
                    {
                        byte[] readBuff = null;
                        if (currentSize >= MAX_DATA_PKT_LENGTH)
                        {
                            readsize = MAX_DATA_PKT_LENGTH;
                        }
                        else
                        {
                            readsize = currentSize;
                        }

                        readBuff = new byte[readsize];

                        System.Array.Copy(sendBuffer,filePos,readBuff,0,readsize);

                        TeleWinPacket pkt = new TeleWinPacket();
                        // Sequence numbers start at 0 for each file, matching the receiver's reset
                        // to 0 on the upload command.
                        pkt.makeFtpDataPacket(seqNum, readBuff, readBuff.Length);
                        Packet packet = (Packet)pkt;                        
                        // Unlike sendPacket, this does not retry a failed send. A failed chunk
                        // ends the send, so no completion header follows it.
                        if (!this.packetSender.SendPacket(packet))
                            return false;

                        seqNum++;
                        filePos += readBuff.Length;
                        currentSize -= readBuff.Length;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e.Message);
                DebugLog.WriteExceptionLine(this, e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Path and name are converted with Helper.StrToByteArray; delivery goes through
        /// sendPacket's retry loop.
        /// </summary>
        private void sendFtpCmdPacket(byte cmdType, string pathName, string fileName, int fileSize, DateTime datetime)
        {
            TeleWinPacket twp = new TeleWinPacket();
            twp.makeFtpCmdPacket(cmdType, Helper.StrToByteArray(pathName), Helper.StrToByteArray(fileName), fileSize, datetime);
            this.sendPacket(twp);
        }

        /// <summary>
        /// upload passes the file size as filePos; decodeHeaderPacket on the receiving side reads
        /// only the header type.
        /// </summary>
        private void sendFtpHeaderPacket(byte headerType, int filePos)
        {
            TeleWinPacket twp = new TeleWinPacket();
            twp.makeFtpHeaderPacket(headerType, filePos);
            this.sendPacket(twp);
        }

        private void sendStatusPacket(int errorType, int errorMsg)
        {
            TeleWinPacket twp = new TeleWinPacket();
            // errorType is narrowed to a byte, so only its low 8 bits are sent.
            twp.makeFtpStatusPacket((byte)errorType, errorMsg);
            this.sendPacket(twp);
        }

        /// <summary>
        /// Hands a packet to the sender, sleeping THREAD_SLEEP between failed attempts.
        /// </summary>
        private void sendPacket(TeleWinPacket twp)
        {
            Packet packet = (Packet)twp;
            short retryCnt = 0;
            while (!this.packetSender.SendPacket(packet))
            {
                Thread.Sleep(THREAD_SLEEP);
                retryCnt++;
                // Traced: the first failure makes retryCnt 1, and the eleventh makes it 11, so the
                // packet is tried 11 times with about 550 ms of sleep before giving up.
                if (retryCnt > 10)
                {
                    if (this.OnFTPErrorEvent != null)
                    {
                        //SendingSleep check failed and no response.-13
                        this.OnFTPErrorEvent(this, (-13).ToString());
                    }
                    // Gives up without telling the caller; only listeners of OnFTPErrorEvent learn
                    // of the failure.
                    return;
                }
            }
        }
        #endregion
    }    
}
