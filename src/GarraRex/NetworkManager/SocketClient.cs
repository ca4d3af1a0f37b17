/*
 * Wraps one TCP connection in an event-driven client. A raw Socket handle is attached to a
 * TcpClient, which is then connected, written and read asynchronously, and outcomes are reported
 * through events rather than return values. Connect rebuilds the socket and client and starts
 * BeginConnect, and OnConnectCallBack raises either OnConnectEvent or the connection-failed path.
 * Receive issues one read whose callback passes the bytes to OnReceiveEvent and rearms itself
 * unless one-shot mode is set. Send, receive and timeout failures funnel into Disconnect, and two
 * flags under m_lockSocket let at most one of OnDisconnectEvent or OnConnectFailEvent be queued
 * until Connect or Reset clears them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Holds one TcpClient at a time; InitSocket builds a new one whenever the handle is assigned
    /// or recreated, so the callbacks compare the client they captured with m_tcpClient to tell
    /// completions of a replaced connection from current ones.
    /// </summary>
    public sealed class SocketClient: IDisposable
    {
        private const int DEFAULT_PORT = 1024;
        private const string DEFAULT_IP = "127.0.0.1";
        /// <summary>
        /// Receive allocates a fresh array of this size per read, so one OnReceiveEvent carries at
        /// most 4096 bytes.
        /// </summary>
        private const int SOCKET_BUFFER_SIZE = 4096;
        /// <summary>
        /// The constructors convert this to milliseconds for the timer: 60 * 1000 = 60000.
        /// </summary>
        private const int SEND_RECV_TIME_OUT_IN_SECONDS = 60;
        /// <summary>
        /// Set once a disconnect notification is queued; while set, both further disconnect and any
        /// connection-failed notification are suppressed.
        /// </summary>
        private bool m_isCallDisconnectEvent;
        /// <summary>
        /// Set once a connection-failed notification is queued; while set, both further failure and
        /// any disconnect notification are suppressed.
        /// </summary>
        private bool m_isCallConnectionFailedEvent;
        public delegate void ErrorEvent(object sender, string err);
        public delegate void ConnectEvent(object sender);
        public delegate void ConnectFailEvent(object sender);
        public delegate void DisconnectEvent(object sender);
        /// <summary>
        /// The buffer may be longer than the data; only its first len bytes came from the read.
        /// </summary>
        public delegate void ReceiveEvent(object sender, byte[] buffer, int len);
        public event ErrorEvent OnErrorEvent;
        public event ConnectEvent OnConnectEvent;
        public event ConnectFailEvent OnConnectFailEvent;
        public event DisconnectEvent OnDisconnectEvent;
        public event ReceiveEvent OnReceiveEvent;

        /// <summary>
        /// Reads TcpClient.Connected under the socket lock, which reflects the state as of the last
        /// socket operation rather than probing the peer; false when no client exists.
        /// </summary>
        public bool Connected
        {
            get
            {
                try
                {
                    lock (m_lockSocket) //added on 19/9/2016: For ensure thread no overlapping callback.
                    {
                        if (m_tcpClient != null)
                        {
                            return m_tcpClient.Connected;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (NullReferenceException ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
                return false;
            }
        }

        /// <summary>
        /// The setter only replaces the field and leaves the current TcpClient attached to the old
        /// socket; AssignSocketHandle is the path that also rebuilds the client.
        /// </summary>
        public Socket Handle
        {
            get
            {
                try
                {
                    return m_handle;
                }
                catch(Exception ex)
                {
                    AsyncLogWriter.logCatch(this,ex);
                }

                return null;
            }
            set
            {
                try
                {
                    m_handle = value;
                }
                catch(Exception ex)
                {
                    AsyncLogWriter.logCatch(this,ex);
                }
            }
        }

        private int m_throughputLimitInBytesPerSecond = 12500000; //100Mbps
        public string m_unitSocketCode = string.Empty;
        /// <summary>
        /// Stored and returned unchanged; the class attaches no meaning to it.
        /// </summary>
        public string UnitSocketCode
        {
            get
            {
                return m_unitSocketCode;
            }
            set
            {
                m_unitSocketCode = value;
            }
        }

        private long m_unitIndex = 0;
        public long UnitIndex
        {
            get
            {
                return m_unitIndex;
            }
            set
            {
                m_unitIndex = value;
            }
        }

        /// <summary>
        /// The raw socket that InitSocket attaches to each new TcpClient; replaced by
        /// CreateSocketHandle or AssignSocketHandle and closed by Dispose or OnDisconnectCallBack.
        /// </summary>
        private Socket m_handle;
        /// <summary>
        /// Updated by Connect and used only in log messages.
        /// </summary>
        private string m_ip = DEFAULT_IP;
        private int m_port = DEFAULT_PORT;
        private object m_lockSend;
        private object m_lockRecv;
        /// <summary>
        /// Guards m_tcpClient, m_handle and the two event flags across public calls and I/O
        /// callbacks; C# locks are reentrant, so nested paths such as Connect to CreateSocketHandle
        /// to InitSocket take it again on the same thread.
        /// </summary>
        private object m_lockSocket;
        /// <summary>
        /// When true, OnReceiveCallBack stops after one successful read instead of issuing another
        /// Receive.
        /// </summary>
        private bool m_isRecvOnceTimeOnly;
        /// <summary>
        /// This flag and the next are set while a write or read is outstanding and cleared when its
        /// callback starts; the timeout handler acts only if one is still set.
        /// </summary>
        private bool m_isDataSend;
        private bool m_isDataRecv;
        private TcpClient m_tcpClient;
        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, so the handler runs concurrently
        /// with the I/O callbacks.
        /// </summary>
        private System.Timers.Timer m_sendRecvTimeOutTimer = new System.Timers.Timer();

        /// <summary>
        /// The lock objects are created before InitSocket because it locks m_lockSocket; the new
        /// handle is an unconnected IPv4 TCP socket, and constructor exceptions are logged rather
        /// than thrown.
        /// </summary>
        public SocketClient()
        {
            try
            {
                m_lockSend = new object();
                m_lockRecv = new object();
                m_lockSocket = new object();

                m_sendRecvTimeOutTimer.Interval = (SEND_RECV_TIME_OUT_IN_SECONDS*1000);
                m_sendRecvTimeOutTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_sendRecvTimeOutTimer_Elapsed);
                m_sendRecvTimeOutTimer.Stop();
                m_handle = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                InitSocket();
            }
            catch(Exception ex)
            {
                AsyncLogWriter.logCatch(this,ex);
            }
        }

        /// <summary>
        /// Wraps an existing socket instead of creating one; when workerSocket is null every field
        /// stays at its default, including the lock objects.
        /// </summary>
        public SocketClient(Socket workerSocket)
        {
            try
            {
                if (null != workerSocket)
                {
                    m_lockSend = new object();
                    m_lockRecv = new object();
                    m_lockSocket = new object();
                    m_sendRecvTimeOutTimer.Interval = (SEND_RECV_TIME_OUT_IN_SECONDS*1000);
                    m_sendRecvTimeOutTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_sendRecvTimeOutTimer_Elapsed);
                    m_sendRecvTimeOutTimer.Stop();
                    AssignSocketHandle(workerSocket);
                }
            }
            catch(Exception ex)
            {
                AsyncLogWriter.logCatch(this,ex);
            }
        }

        /// <summary>
        /// Each teardown step of the previous client sits in its own try, so a failure closing the
        /// stream does not skip the disconnect or the final Close.
        /// </summary>
        private void InitSocket()
        {
            lock(m_lockSocket)
            {
                if (null != m_tcpClient)
                {
                    try
                    {
                        if (m_tcpClient.Connected)
                        {
                            NetworkStream stream = m_tcpClient.GetStream();
                            if (null != stream)
                            {
                                stream.Close();
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (m_tcpClient.Connected)
                        {
                            m_tcpClient.Client.Disconnect(false);
                            // Detaching the socket means the Close below does not dispose it; when
                            // the client was not connected the socket stays attached and is
                            // disposed with the old client.
                            m_tcpClient.Client = null;
                        }
                    }
                    catch
                    {
                    }

                    m_tcpClient.Close();
                    m_tcpClient = null;
                }

                m_tcpClient = new TcpClient();
                // The new client's connected state, stream and connect calls all operate on this
                // socket.
                m_tcpClient.Client = m_handle;
                // With lingering on for 5 seconds, closing the socket may wait up to that long for
                // unsent data; NoDelay false keeps Nagle batching of small writes.
                LingerOption lingerOption = new LingerOption(true, 5 /*seconds*/);
                m_tcpClient.LingerState = lingerOption;
                m_tcpClient.NoDelay = false;
            }
        }

        /// <summary>
        /// The previous handle is not closed here; InitSocket only tears down the old TcpClient
        /// that wrapped it.
        /// </summary>
        public void AssignSocketHandle(Socket workerSocket)
        {
            m_handle = workerSocket;
            InitSocket();
        }

        /// <summary>
        /// Closes the old handle before creating a new one, so the rebuilt TcpClient never shares a
        /// socket with the previous client.
        /// </summary>
        public void CreateSocketHandle()
        {
            if (null != m_handle)
            {
                m_handle.Close();
                m_handle = null;
            }

            m_handle = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            InitSocket();
        }

        /// <summary>
        /// Returns before the connection completes; the outcome arrives later through
        /// OnConnectEvent or OnConnectFailEvent, and clearing both flags lets this attempt report
        /// again.
        /// </summary>
        public void Connect(string ip, int port)
        {
            try
            {
                lock(m_lockSocket)
                {
                    CreateSocketHandle();
                    m_isCallDisconnectEvent = false;
                    m_isCallConnectionFailedEvent = false;
                }

                // The client was rebuilt just above, so it is normally unconnected and the
                // BeginConnect branch runs.
                if (false == m_tcpClient.Connected)
                {
                    AsyncLogWriter.logMessage(this, "Connect to ip=" + ip + " and port=" + port);

                    m_ip = ip;
                    m_port = port;
                    m_tcpClient.BeginConnect(ip, port, new AsyncCallback(OnConnectCallBack), null);
                }
                else
                {
                    FireConnectionFailedEvent();
                }
            }
            catch(Exception ex)
            {
                AsyncLogWriter.logCatch(this,ex);
                // Exceptions from BeginConnect, for example for an unresolvable host, are reported
                // through the same once-only failure path as an asynchronous failure.
                FireConnectionFailedEvent();
            }
        }

        /// <summary>
        /// Runs on an I/O thread; EndConnect throws a SocketException when the connection is
        /// refused or times out, which lands in the failure path. OnConnectEvent is raised while
        /// m_lockSocket is held, so other threads calling into this client wait until the handler
        /// returns.
        /// </summary>
        private void OnConnectCallBack(IAsyncResult ar)
        {
            lock(m_lockSocket)
            {
                try
                {  
                    if (null != m_tcpClient)
                    {
                        m_tcpClient.EndConnect(ar);
                    }
      
                    if (true == m_tcpClient.Connected)
                    {
                        if (null != OnConnectEvent)
                        {
                            OnConnectEvent(this);
                        }
                    }
                    else
                    {
                        FireConnectionFailedEvent();
                    }
                }
                catch (SocketException ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                    AsyncLogWriter.logMessage(this, "Cannot connect to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                    FireConnectionFailedEvent();
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                    AsyncLogWriter.logMessage(this, "Cannot connect to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                    FireConnectionFailedEvent();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread queued by FireDisconnectEvent, so handlers run without
        /// m_lockSocket held.
        /// </summary>
        private void ThreadDisconnect(Object stateInfo)
        {
            if (null != OnDisconnectEvent)
            {
                OnDisconnectEvent(this);
            }
        }

        /// <summary>
        /// Example: EndConnect fails, this sets the failure flag and queues ThreadConnectionFailed;
        /// a later Disconnect reaches FireDisconnectEvent, sees the failure flag and returns, so
        /// listeners get only OnConnectFailEvent.
        /// </summary>
        private void FireConnectionFailedEvent() //Added on 19/9/2016: for ensure only one failed event to fire.
        {
            lock(m_lockSocket)
            {
                try
                {
                    if (true == m_isCallDisconnectEvent)
                    {
                        return;
                    }

                    if (false == m_isCallConnectionFailedEvent)
                    {
                        m_isCallConnectionFailedEvent = true; //Set the flag so that it is not called twice.

                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadConnectionFailed), null);
                    }
                }
                catch(Exception ex)
                {
                    AsyncLogWriter.logCatch(this,ex);
                }
            }
        }

        private void ThreadConnectionFailed(Object stateInfo)
        {
            if (null != OnConnectFailEvent)
            {
                OnConnectFailEvent(this);
            }
        }

        /// <summary>
        /// Mirror of FireConnectionFailedEvent: after a queued disconnect, neither another
        /// disconnect nor a connection failure is reported until the flags are cleared.
        /// </summary>
        private void FireDisconnectEvent() //Added on 19/9/2016: for ensure only one failed event to fire.
        {
            lock(m_lockSocket)
            {
                try
                {
                    if (true == m_isCallConnectionFailedEvent)
                    {
                        return;
                    }

                    if (false == m_isCallDisconnectEvent) //Added on 19/9/2016: for ensure only one failed event to fire.
                    {
                        m_isCallDisconnectEvent = true; //Set the flag so that it is not called twice.
                        
                         System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadDisconnect), null);              
                    }
                }
                catch(Exception ex)
                {
                    AsyncLogWriter.logCatch(this,ex);
                }
            }
        }

        /// <summary>
        /// Ends a pending disconnect, ignoring its failure, then closes and drops the client; the
        /// disconnect notification goes out even if closing throws.
        /// </summary>
        private void DisconnectCallback(IAsyncResult ar)
        {
            try
            {
                try
                {
                    m_tcpClient.Client.EndDisconnect(ar);
                }
                catch { }
                m_tcpClient.Close();
                m_tcpClient = null;
            }
            catch { }

            FireDisconnectEvent();
        }

        /// <summary>
        /// Every send, receive and timeout error path ends here, so repeated calls are expected;
        /// the flag in FireDisconnectEvent keeps listeners to one notification. m_handle keeps its
        /// reference until Connect or CreateSocketHandle replaces it.
        /// </summary>
        public void Disconnect()
        {
            //This function is thread-safe. 
            try
            {
                lock(m_lockSocket)
                {
                    if (null != m_tcpClient)
                    {
                        try
                        {
                            if (m_tcpClient.Connected)
                            {
                                // Disconnect(false) leaves the socket unusable for a new
                                // connection, which is why Connect always creates a fresh handle.
                                m_tcpClient.Client.Disconnect(false);
                                m_tcpClient.Client = null;
                            }
                        }
                        catch
                        { }

                        try
                        {
                            // GetStream throws when the client is not connected; that case is
                            // ignored and the client is still closed.
                            NetworkStream stream = m_tcpClient.GetStream();
                            if (null != stream)
                            {
                                stream.Close();
                            }
                        }
                        catch
                        { }

                        m_tcpClient.Close();
                        m_tcpClient = null;
                    }

                    FireDisconnectEvent();
                }
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Disconnect ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                FireDisconnectEvent();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Disconnect ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                FireDisconnectEvent();
            }
        }

        /// <summary>
        /// Ends a pending disconnect on m_handle, then closes and nulls the handle; on any error
        /// the handle is still closed and the disconnect notification still goes out.
        /// </summary>
        private void OnDisconnectCallBack(IAsyncResult ar)
        {
            try
            {
                lock (m_lockSocket)
                {
                    if (null != m_handle)
                    {
                        m_handle.EndDisconnect(ar);
                        m_handle.Close();
                        m_handle = null;
                    }
                }

                if (true == ar.IsCompleted)
                {
                    FireDisconnectEvent();
                }
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                lock (m_lockSocket)
                {
                    if (null != m_handle)
                    {
                        m_handle.Close();
                        m_handle = null;
                    }
                }

                FireDisconnectEvent();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                lock (m_lockSocket)
                {
                    if (null != m_handle)
                    {
                        m_handle.Close();
                        m_handle = null;
                    }
                }

                FireDisconnectEvent();
            }
        }

        /// <summary>
        /// Stops the timer and clears both pending flags before disconnecting; when m_handle is
        /// null only the state is cleared.
        /// </summary>
        private void CloseSocket()
        {
            try
            {
                m_sendRecvTimeOutTimer.Stop();

                m_isDataSend = false;
                m_isDataRecv = false;
                if (null != m_handle)
                {
                    if (m_handle.Connected)
                    {
                       Disconnect();
                    }
                    else
                    {
                        Disconnect();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The state array carries the stream and client captured at BeginWrite; a client that no
        /// longer matches m_tcpClient means the connection was replaced, so the write is ended
        /// quietly without tearing down the new one.
        /// </summary>
        private void OnSendCallBack(IAsyncResult ar)
        {
            try
            {
                m_isDataSend = false;
                lock(m_lockSocket)
                {
                    // The stream and client passed as state to BeginWrite. EndWrite must be called
                    // on the same stream that started the write.
                    object[] state = (object[])ar.AsyncState;
                    NetworkStream stream = (NetworkStream)state[0];
                    if (state[1] != m_tcpClient)
                    {
                        // The write belongs to an earlier connection; the current one is left alone.
                        try { stream.EndWrite(ar); } catch { }
                        return;
                    }

                    // With the handle gone or disconnected, the write is not ended and Disconnect
                    // runs instead.
                    if (null != m_handle && m_handle.Connected)
                    {
                        stream.EndWrite(ar);
                    }
                    else
                    {
                        Disconnect();
                    }
                }
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot send to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                Disconnect();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot send to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                Disconnect();
            }
        }      

        /// <summary>
        /// Returns true once the write is queued, not when it is delivered; delivery errors surface
        /// later in OnSendCallBack as a Disconnect. With no client or an unconnected one, the
        /// exception is caught, Disconnect runs and false is returned.
        /// </summary>
        public bool Send(byte[] buffer)
        {
            try
            {
                lock(m_lockSocket)
                {   
                    if (m_tcpClient.GetStream().CanWrite)
                    {
                        m_isDataSend = true;
                        m_tcpClient.GetStream().BeginWrite(buffer, 0, buffer.Length, new AsyncCallback(OnSendCallBack), new object[] { m_tcpClient.GetStream(), m_tcpClient });

                        return true;
                    }

                    // This path returns false without disconnecting.
                    AsyncLogWriter.logMessage(this,"Cannot send to ip=" + m_ip + " and port=");
                }
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot send to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                Disconnect();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot send to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                Disconnect();
            }

            return false;
        }

        /// <summary>
        /// Shuts the connection down like CloseSocket but does not dispose the sockets; Dispose
        /// does that.
        /// </summary>
        public void Close()
        {
            try
            {
                CloseSocket();
            }
            catch(Exception ex)
            {
                AsyncLogWriter.logCatch(this,ex);
            }
        }

        /// <summary>
        /// Issues one read of up to 4096 bytes into a new array, so a buffer already handed to
        /// listeners is never overwritten by a later read; the one-shot setting is stored first so
        /// the callback sees it.
        /// </summary>
        public void Receive(bool isRecvOnceTimeOnly)
        {
            m_isRecvOnceTimeOnly = isRecvOnceTimeOnly;
            try
            {
                byte[] buffer = new byte[SOCKET_BUFFER_SIZE];
                if (null != m_tcpClient)
                {
                    NetworkStream stream = m_tcpClient.GetStream();

                    m_isDataRecv = true;
                    // The buffer is passed as state so the callback can hand the same array to
                    // listeners, with the stream and client that started the read.
                    stream.BeginRead(buffer, 0, SOCKET_BUFFER_SIZE, new AsyncCallback(OnReceiveCallBack), new object[] { buffer, stream, m_tcpClient });
                }
                else
                {
                    Disconnect();
                }
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot recv to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                Disconnect();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot recv to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                Disconnect();
            }            
        }

        /// <summary>
        /// Delivers bytes to listeners through the same OnReceiveEvent as network data, without a
        /// socket read; bufferLen is passed unchecked.
        /// </summary>
        public void SetInitSocketBuffer(byte[] buffer, int bufferLen)
        {
            if (null != OnReceiveEvent)
            {
                OnReceiveEvent(this, buffer, bufferLen);
            }
        }

        /// <summary>
        /// Acts only while a write or read is outstanding; CloseSocket then leads through
        /// Disconnect to OnDisconnectEvent.
        /// </summary>
        void m_sendRecvTimeOutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (m_isDataSend || m_isDataRecv)
            {
                AsyncLogWriter.logError(this, "SendRecv timeout");

                CloseSocket();
            }
        }
        /// <summary>
        /// Example: EndRead returns 300, so OnReceiveEvent gets the 4096-byte array with len 300,
        /// then another Receive starts unless one-shot is set; EndRead returning 0 means the peer
        /// closed, so CloseSocket runs instead. The handler runs under m_lockSocket and the next
        /// read starts only after it returns, so deliveries stay in order.
        /// </summary>
        private void OnReceiveCallBack(IAsyncResult ar)
        {
            try
            {
                m_isDataRecv = false;

                int length = 0;
                lock (m_lockSocket)
                {                   
                    object[] state = (object[])ar.AsyncState;
                    // A read issued on a replaced or disposed client is ended quietly and does not
                    // touch the current connection.
                    if (state[2] != m_tcpClient)
                    {
                        // The read belongs to an earlier connection; the current one is left alone.
                        try { ((NetworkStream)state[1]).EndRead(ar); } catch { }
                        return;
                    }

                    if (null != m_tcpClient)
                    {
                        NetworkStream stream = m_tcpClient.GetStream();
                        length = stream.EndRead(ar);
                        if (length > 0)
                        {
                            //fire user to decode
                            if (null != OnReceiveEvent)
                            {
                                byte[] buffer = (byte[])state[0];
                                OnReceiveEvent(this, buffer, length);
                            }
                        }

                        if (0 == length)
                        {
                            CloseSocket();
                        }
                        else
                        {
                            if (false == m_isRecvOnceTimeOnly)
                            {
                                Receive(m_isRecvOnceTimeOnly);
                            }
                        }
                    }
                }
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot recv to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                Disconnect();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot recv to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                Disconnect();
            }            
        }

        public void BeginReceiveCallback(bool isOnceTimeOnly)
        {
            Receive(isOnceTimeOnly);
        }

        /// <summary>
        /// Reads from m_handle directly, so it throws once Dispose or OnDisconnectCallBack has set
        /// the handle to null.
        /// </summary>
        public EndPoint GetCurrentConnectionEndPoint()
        {
            return m_handle.RemoteEndPoint;
        }

        /// <summary>
        /// Raises no exception; it logs, notifies OnErrorEvent listeners, then closes the
        /// connection through Close.
        /// </summary>
        private void ThrowError(string err)
        {
            AsyncLogWriter.logError(this, err);
            if(null != OnErrorEvent)
            {
                OnErrorEvent(this, err);
            }

            Close();
        }

        /// <summary>
        /// Only stores the value in m_throughputLimitInBytesPerSecond.
        /// </summary>
        public void SetThroughput(int throughput)
        {
            m_throughputLimitInBytesPerSecond = throughput;
        }

        /// <summary>
        /// Writes the first len bytes synchronously while holding m_lockSocket, so I/O callbacks
        /// and other locked calls wait until the write finishes; any failure, including having no
        /// client, disconnects and returns false.
        /// </summary>
        public bool BlockingSend(byte[] buffer, int len)
        {
            try
            {
                lock(m_lockSocket)
                {
                        m_tcpClient.GetStream().Write(buffer, 0, len);
                }

                return true;
            }
            catch (SocketException ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot send to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message + "(" + ex.ErrorCode + ")");
                Disconnect();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                AsyncLogWriter.logMessage(this, "Cannot send to ip=" + m_ip + " and port=" + m_port + ",msg=" + ex.Message);
                Disconnect();
            }            

            return false;
        }

        /// <summary>
        /// Clears the flags without touching the connection, so the next failure or disconnect is
        /// reported again.
        /// </summary>
        public void Reset()
        {
            m_sendRecvTimeOutTimer.Stop();

            m_isDataSend = false;
            m_isDataRecv = false;

            //added on 19/9/2016: for ensure only one failed event to fire.
            m_isCallDisconnectEvent = false;
            m_isCallConnectionFailedEvent = false;
        }

        /// <summary>
        /// Raises no events; a write or read still pending afterwards completes against a null
        /// m_tcpClient, fails its client check and is ended quietly.
        /// </summary>
        public void Dispose()
        {
            lock(m_lockSocket)
            {
                if (null != m_tcpClient)
                {
                    m_tcpClient.Close();
                    m_tcpClient = null;
                }

                if (null != m_handle)
                {
                    m_handle.Close();
                    m_handle = null;
                }
            }
        }     
    }//class SocketClient
}//namespace
