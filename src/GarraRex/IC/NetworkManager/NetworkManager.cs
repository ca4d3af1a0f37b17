/*
 * Wraps one SocketClient connection and re-raises its events, plus those of a PacketRouter and an
 * FTP_Manager1 built over the same socket, as its own events with itself as the sender. Each
 * constructor runs Init, which needs socketHandle set first: it builds the router, sender and FTP
 * manager, then subscribes to socket and router events. Received bytes can reach OnReceiveEvent
 * either straight from the socket or through the router. Dispose detaches handlers, lets Close
 * tear down the FTP manager, then disposes the router and the socket.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using GarraRex.DebugTools;

namespace GarraRex.IC.NetworkManager
{
    public class NetworkManager : IDisposable
    {
        /// <summary>
        /// The setter only swaps the field; the router, sender, FTP manager and event subscriptions
        /// stay bound to the socket held when Init ran.
        /// </summary>
        public SocketClient SocketHandle
        {
            get { return socketHandle; }
            set { socketHandle = value; }
        }

        #region[事件handle部分]
        public delegate void ReceiveEvent(object sender, byte[] buffer, int size);
        public event ReceiveEvent OnReceiveEvent;

        public delegate void ConnectEventHandler(object sender);
        public event ConnectEventHandler OnConnectEventHandler;

        public delegate void DisconnectEvent(object sender);
        public event DisconnectEvent OnDisconnectEvent;

        public delegate void UnknownPacketReceiveEvent(object sender, Packet pkt);
        public event UnknownPacketReceiveEvent OnUnknownPacketReceiveEvent;

        public delegate void FileStreamReceivedEventHandler(object sender, byte[] buffer, string receiveName);
        public event FileStreamReceivedEventHandler OnFileStreamReceivedEventHandler;

        public delegate void FileReceivedEventHandler(object sender, string filepath, string filename);
        public event FileReceivedEventHandler OnFileReceivedEventHandler;

        public delegate void FileSentFinished(object sender, string filename);
        public event FileSentFinished OnFileSentFinished;

        public delegate void ErrorEvent(object sender, string err);
        public event ErrorEvent OnErrorEvent;

        public delegate void ConnectFailEvent(object sender);
        public event ConnectFailEvent OnConnectFailEvent;
        #endregion

        private SocketClient socketHandle;
        private PacketSender packetSender;
        private PacketRouter packetRouter;
        private FTP_Manager1 ftpManager;

        public int nm_id;
        public string type;
        public string ip;
        /// <summary>
        /// Serializes Close, so of two concurrent callers only the first finds ftpManager non-null
        /// and disposes it.
        /// </summary>
        private object m_lockDispose = new object();

        /// <summary>
        /// Creates its own SocketClient. Exceptions are logged and swallowed, so if Init fails
        /// partway the router, sender or FTP manager can remain null.
        /// </summary>
        public NetworkManager()
        {
            try
            {
                socketHandle = new SocketClient();
                Init();
            }
            catch (Exception err)
            {
                DebugLog.WriteExceptionLine(this, err);
            }
        }

        /// <summary>
        /// Handlers are removed before anything is disposed, so a socket or router event raised
        /// during teardown no longer reaches this instance. A second call finds socketHandle and
        /// packetRouter null and only runs Close again, which also finds ftpManager null.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (socketHandle != null)
                {
                    socketHandle.OnDisconnectEvent -= new SocketClient.DisconnectEvent(socketHandle_OnDisconnectEvent);
                    socketHandle.OnErrorEvent -= new SocketClient.ErrorEvent(socketHandle_OnErrorEvent);
                    socketHandle.OnConnectFailEvent -= new SocketClient.ConnectFailEvent(socketHandle_OnConnectFailEvent);
                    socketHandle.OnReceiveEvent -= new SocketClient.ReceiveEvent(socketHandle_OnReceiveEvent);
                    socketHandle.OnConnectEvent -= new SocketClient.ConnectEvent(socketHandle_OnConnectEvent);
                }
                if (packetRouter != null)
                {
                    packetRouter.OnReceiveEvent -= new PacketRouter.ReceiveEvent(packetRouter_OnReceiveEvent);
                    packetRouter.OnUnknownPacketReceiveEvent -= new PacketRouter.UnknownPacketReceiveEvent(packetRouter_OnUnknownPacketReceiveEvent);
                }
                // The FTP manager is disposed before the router and the socket that it was
                // constructed with.
                Close();
                if (packetRouter != null)
                {
                    packetRouter.Dispose();
                    packetRouter = null;
                }
                if (socketHandle != null)
                {
                    socketHandle.Dispose();
                    socketHandle = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Tears down only the FTP manager; the socket, router and sender stay usable. After this,
        /// UploadMemoryStream does nothing because ftpManager is null.
        /// </summary>
        public void Close()
        {
            lock (this.m_lockDispose)
            {
                if (ftpManager != null)
                {
                    ftpManager.OnFTPErrorEvent -= new FTP_Manager1.FTPErrorEvent(ftpManager_OnFTPErrorEvent);
                    ftpManager.OnFTPReceivedMemoryStreamEvent -= new FTP_Manager1.FTPReceivedMemoryStreamEvent(ftpManager_OnFTPReceivedStream);
                    ftpManager.OnFTPSendFileFinished -= new FTP_Manager1.FTPSendFileFinished(ftpManager_OnFTPSendFileFinished);
                    ftpManager.Dispose();
                    ftpManager = null;
                }
            }
        }

        /// <summary>
        /// Wraps an existing SocketClient. Unlike the parameterless constructor, exceptions from
        /// Init propagate to the caller.
        /// </summary>
        public NetworkManager(SocketClient socketHandle)
        {
            this.socketHandle = socketHandle;
            Init();
        }

        /// <summary>
        /// Starts receiving on demand. socketHandle_OnConnectEvent does the same automatically
        /// after a connect, so this call serves sockets that never raise that event through this
        /// instance.
        /// </summary>
        public void BeginEventCallBack()
        {
            socketHandle.BeginReceiveCallback();
        }

        /// <summary>
        /// InitUnit must come first, because InitEventCallback subscribes to packetRouter, which
        /// InitUnit creates.
        /// </summary>
        private void Init()
        {
            InitUnit();
            InitEventCallback();
        }

        private void InitUnit()
        {
            // All three share the same socket, and the FTP manager also gets the sender and
            // router, so its traffic goes through the same packet path as SendPacket.
            packetRouter = new PacketRouter(socketHandle);
            packetSender = new PacketSender(socketHandle);
            ftpManager = new FTP_Manager1(socketHandle, packetSender, packetRouter);
            ftpManager.OnFTPErrorEvent += new FTP_Manager1.FTPErrorEvent(ftpManager_OnFTPErrorEvent);
            ftpManager.OnFTPReceivedMemoryStreamEvent += new FTP_Manager1.FTPReceivedMemoryStreamEvent(ftpManager_OnFTPReceivedStream);
            ftpManager.OnFTPSendFileFinished += new FTP_Manager1.FTPSendFileFinished(ftpManager_OnFTPSendFileFinished);
        }

        /// <summary>
        /// Re-raises with this instance as the sender, so subscribers see the NetworkManager rather
        /// than the FTP manager.
        /// </summary>
        void ftpManager_OnFTPSendFileFinished(object sender, string filename)
        {
            if (OnFileSentFinished != null)
            {
                OnFileSentFinished(this, filename);
            }
        }

        void ftpManager_OnFTPReceivedStream(object sender, byte[] buffer, string receiveName)
        {
            if (this.OnFileStreamReceivedEventHandler != null)
            {
                OnFileStreamReceivedEventHandler(this, buffer, receiveName);
            }
        }

        private void InitEventCallback()
        {
            socketHandle.OnConnectEvent += new SocketClient.ConnectEvent(socketHandle_OnConnectEvent);
            socketHandle.OnDisconnectEvent += new SocketClient.DisconnectEvent(socketHandle_OnDisconnectEvent);
            socketHandle.OnErrorEvent += new SocketClient.ErrorEvent(socketHandle_OnErrorEvent);
            socketHandle.OnConnectFailEvent += new SocketClient.ConnectFailEvent(socketHandle_OnConnectFailEvent);
            socketHandle.OnReceiveEvent += new SocketClient.ReceiveEvent(socketHandle_OnReceiveEvent);
            packetRouter.OnReceiveEvent += new PacketRouter.ReceiveEvent(packetRouter_OnReceiveEvent);
            packetRouter.OnUnknownPacketReceiveEvent += new PacketRouter.UnknownPacketReceiveEvent(packetRouter_OnUnknownPacketReceiveEvent);
        }

        void socketHandle_OnConnectFailEvent(object sender)
        {
            if (OnConnectFailEvent != null)
            {
                OnConnectFailEvent(this);
            }
        }

        void socketHandle_OnErrorEvent(object sender, string err)
        {
            if (OnErrorEvent != null)
            {
                OnErrorEvent(this, err);
            }
        }

        /// <summary>
        /// Returns the string form of the remote endpoint; for an IP endpoint that is the address
        /// followed by a colon and the port.
        /// </summary>
        public string GetRemoteIP()
        {
            return socketHandle.Handle.RemoteEndPoint.ToString();
        }

        void packetRouter_OnUnknownPacketReceiveEvent(object sender, Packet pkt)
        {
            if (OnUnknownPacketReceiveEvent != null)
            {
                OnUnknownPacketReceiveEvent(this, pkt);
            }
        }

        /// <summary>
        /// The ip parameter shadows the public ip field, which this method leaves unchanged. After
        /// Dispose, socketHandle is null and the call does nothing.
        /// </summary>
        public void Connect(string ip, int port)
        {
            if (socketHandle != null)
                socketHandle.Connect(ip, port);
        }

        public void Disconnect()
        {
            if (socketHandle != null)
                socketHandle.Disconnect();
        }

        void socketHandle_OnDisconnectEvent(object sender)
        {
            if (OnDisconnectEvent != null)
            {
                OnDisconnectEvent(this);
            }
        }

        void socketHandle_OnReceiveEvent(object sender, byte[] buffer, int len)
        {
            if (OnReceiveEvent != null)
            {
                OnReceiveEvent(this, buffer, len);
            }
        }

        void packetRouter_OnReceiveEvent(object sender, byte[] buffer, int len)
        {
            if (OnReceiveEvent != null)
            {
                OnReceiveEvent(this, buffer, len);
            }
        }

        /// <summary>
        /// Subscribers are notified of the connection before receiving starts on the socket.
        /// </summary>
        void socketHandle_OnConnectEvent(object sender)
        {
            if (OnConnectEventHandler != null)
            {
                OnConnectEventHandler(this);
            }
            socketHandle.BeginReceiveCallback();
        }

        /// <summary>
        /// Sends raw bytes straight on the socket, bypassing PacketSender.
        /// </summary>
        public void Send(byte[] buffer, int len)
        {
            if (socketHandle != null)
                socketHandle.Send(buffer, len);
        }

        void ftpManager_OnFTPReceivedFileEvent(object sender, string filepath, string filename)
        {
            this.OnFileReceivedEventHandler(this, filepath, filename);
        }

        /// <summary>
        /// FTP errors are logged and then raised through the same OnErrorEvent as socket errors, so
        /// subscribers can tell them apart only by the message text.
        /// </summary>
        void ftpManager_OnFTPErrorEvent(object sender, string errorMsg)
        {
            DebugLog.WriteLine(this, "FTP Error:: " + errorMsg);
            if (this.OnErrorEvent != null)
            {
                this.OnErrorEvent(this, errorMsg);
            }
        }

        public void SetFtpSequential(bool flag)
        {

        }

        public void UploadFile(string localPath, string localName, string remotePath, string remoteName)
        {

        }

        /// <summary>
        /// Blocks the calling thread, retrying once a second for as long as uploadMemoryStream
        /// returns -3. Any other return value ends the loop and is discarded. For example, -3 twice
        /// and then 0 blocks for about two seconds. fileName is passed as both names, and buffer is
        /// never reassigned despite being passed by ref.
        /// </summary>
        public void UploadMemoryStream(string fileName, ref byte[] buffer)
        {
            if (ftpManager != null)
            {
                while (ftpManager.uploadMemoryStream(fileName, fileName, buffer) == -3)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public void DownloadFile(string localPath, string localName, string remotePath, string remoteName)
        {

        }

        /// <summary>
        /// Goes through packetSender with no null check, unlike Send and Connect.
        /// </summary>
        public void SendPacket(Packet pkt)
        {
            packetSender.SendPacket(pkt);
        }

        /// <summary>
        /// Calls straight into ftpManager with no null check, unlike UploadMemoryStream.
        /// </summary>
        public void ResetFtp()
        {
            ftpManager.reset();
        }
    }
}
