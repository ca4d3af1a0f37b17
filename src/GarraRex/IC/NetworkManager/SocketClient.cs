/*
 * Wraps one TCP socket. Send copies outgoing bytes into a 2,048,000-byte buffer under lockSend,
 * and a worker thread started in the constructor drains it to the socket in chunks of at most 1024
 * bytes. Incoming data comes through an asynchronous receive chain: Receive starts it, and each
 * callback raises OnReceiveEvent with a fresh copy and then calls Receive again. CloseSocket
 * raises OnDisconnectEvent, shuts the socket down and calls Close, which stops the worker and
 * drops the socket. ThrowError reports failures through OnErrorEvent and then calls Close.
 */
using GarraRex.DebugTools;
using System;
using System.Net.Sockets;
using System.Threading;

namespace GarraRex.IC.NetworkManager
{
    /// <summary>
    /// This is a basic wrapper for a Socket.
    /// </summary>
    public sealed class SocketClient : IDisposable
    {
        /// <summary>
        /// ThrowError raises this with a message just before it calls Close.
        /// </summary>
        public delegate void ErrorEvent(object sender, string err);

        public event ErrorEvent OnErrorEvent;
        public delegate void ConnectEvent(object sender);
        public event ConnectEvent OnConnectEvent;
        public delegate void ConnectFailEvent(object sender);
        public event ConnectFailEvent OnConnectFailEvent;
        public delegate void DisconnectEvent(object sender);
        public event DisconnectEvent OnDisconnectEvent;
        public delegate void ReceiveEvent(object sender, Byte[] buffer, int len);
        public event ReceiveEvent OnReceiveEvent;

        /// <summary>
        /// False once Close has set handle to null.
        /// </summary>
        public bool Connected
        {
            get
            {
                return ((Handle != null) && (Handle.Connected));
            }
        }
        /// <summary>
        /// Replacing the socket here does not touch the worker thread, which sends on whatever
        /// handle holds at each pass.
        /// </summary>
        public Socket Handle
        {
            get
            {
                return handle;
            }
            set
            {
                this.handle = value;
            }
        }

        private const int DEFAULT_PORT = 1024;
        private const string DEFAULT_IP = "127.0.0.1";
        /// <summary>
        /// Size of recvBuffer, so each receive callback delivers at most 256 bytes.
        /// </summary>
        private const int SOCKET_BUFFER_SIZE = 256;
        private const int SEND_DELAY_TIME = 10;
        private const int SEND_TIME_OUT_IN_SECONDS = 30;
        /// <summary>
        /// Capacity of sendBuffer, and also the value applied to the socket's SendBufferSize.
        /// </summary>
        private const int BUFFER_SIZE = 2048000;

        private static int ERROR_REMOTE_DISCONNECT = 10054;

        public string UnitSocketCode = string.Empty;
        private Socket handle;
        private object lockSend;
        private object lockRecv;
        private object lockDisconnect;
        private string ip;
        private int port;
        /// <summary>
        /// Shared between Send and SendProc under lockSend. Pending bytes always sit at indexes
        /// 0..sendBufferLen-1.
        /// </summary>
        private Byte[] sendBuffer = new Byte[BUFFER_SIZE];
        private int sendBufferLen = 0;
        /// <summary>
        /// Send and Close signal this to wake the worker from its timed wait.
        /// </summary>
        private AutoResetEvent sendBufferEvent = new AutoResetEvent(false);
        private Thread workerThread;
        /// <summary>
        /// Volatile because the worker loop and Send read it while other threads set it. Once it is
        /// true the worker leaves its loop and Send stops retrying.
        /// </summary>
        private volatile bool _shouldStop = false;
        /// <summary>
        /// Guards CloseSocket against re-entry, for example from an OnDisconnectEvent handler or
        /// from the worker's own CloseSocket.
        /// </summary>
        private bool isDisconnecting = false;

        /// <summary>
        /// Number of attempts Send makes to queue data while the buffer is full.
        /// </summary>
        private static int MAX_PUT_TO_SEND_BUFFER_RETRY_COUNT = 40;
        private static ManualResetEvent sendDone = new ManualResetEvent(false);

        private byte[] recvBuffer = new byte[SOCKET_BUFFER_SIZE];

        /// <summary>
        /// Creates an IPv4 TCP socket and starts the worker at once. The worker waits for data
        /// until Close stops it. A failure here goes through ThrowError, which calls Close.
        /// </summary>
        public SocketClient()
        {
            try
            {
                lockSend = new object();
                lockRecv = new object();
                lockDisconnect = new object();

                handle = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                handle.SendTimeout = SEND_TIME_OUT_IN_SECONDS * 1000;
                handle.SendBufferSize = BUFFER_SIZE;

                workerThread = new Thread(new ThreadStart(SendProc));
                workerThread.Start();

                ip = DEFAULT_IP;
                port = DEFAULT_PORT;
            }
            catch (SocketException err)
            {
                ThrowError(err);
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// Wraps an existing socket, such as an accepted one. With null nothing is set up, so
        /// handle, the locks and workerThread stay null.
        /// </summary>
        public SocketClient(Socket workerSocket)
        {
            try
            {
                if (workerSocket != null)
                {
                    lockSend = new object();
                    lockRecv = new object();
                    lockDisconnect = new object();

                    handle = workerSocket;
                    handle.SendTimeout = SEND_TIME_OUT_IN_SECONDS * 1000;
                    handle.SendBufferSize = BUFFER_SIZE;

                    workerThread = new Thread(new ThreadStart(SendProc));
                    workerThread.Start();

                    ip = DEFAULT_IP;
                    port = DEFAULT_PORT;
                }
            }
            catch (SocketException err)
            {
                ThrowError(err);
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// Blocks the caller for up to 15 seconds. A null ip, negative port or null handle makes it
        /// return without doing anything.
        /// </summary>
        public void Connect(string ip, int port)
        {
            try
            {
                if ((ip != null) && (port >= 0) && (handle != null))
                {
                    this.ip = ip;
                    this.port = port;

                    // Create the call back for any request
                    IAsyncResult result = handle.BeginConnect(ip, port, new AsyncCallback(OnConnectCallBack), null);

                    // WaitOne returns true as soon as the attempt completes, whether it succeeded
                    // or failed. A failure surfaces in OnConnectCallBack through EndConnect. A
                    // timeout closes the socket here.
                    bool isConnected = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15), false);
                    if (isConnected == false)
                    {
                        CloseSocket();
                    }
                }
            }
            catch (SocketException error)
            {
                Console.WriteLine(error);
                CloseSocket();
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// EndConnect throws when the attempt failed. In that case OnConnectFailEvent is raised and
        /// ThrowError closes the client.
        /// </summary>
        private void OnConnectCallBack(IAsyncResult asyn)
        {
            try
            {
                if (handle != null)
                {
                    handle.EndConnect(asyn);
                    if (OnConnectEvent != null)
                    {
                        OnConnectEvent(this);
                    }
                    else
                    {
                        DebugLog.WriteWarningLine(this, "OnConnectEvent = null");
                    }
                }
            }
            catch (SocketException err)
            {
                if (OnConnectFailEvent != null)
                {
                    OnConnectFailEvent(this);
                }
                ThrowError(err);
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        public void Disconnect()
        {
            try
            {
                CloseSocket();
            }
            catch (SocketException error)
            {
                Console.WriteLine(error);
                CloseSocket();
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// The disconnect event is raised before shutdown, so handlers still see the socket.
        /// Shutdown is done only when connected, but Close runs whenever handle is non-null, which
        /// stops the worker either way.
        /// </summary>
        private void CloseSocket()
        {
            try
            {
                if (!isDisconnecting)
                {
                    isDisconnecting = true;

                    if (OnDisconnectEvent != null)
                    {
                        OnDisconnectEvent(this);
                    }

                    DebugLog.WriteLine(this, "CloseSocket is start");
                    if (handle != null)
                    {
                        if (handle.Connected)
                        {
                            handle.Shutdown(SocketShutdown.Both);
                            handle.Close();
                            DebugLog.WriteLine(this, "CloseSocket is done");
                        }
                        else
                        {
                            DebugLog.WriteLine(this, "Not connected socket!!");
                        }

                        Close();
                    }
                }

                // Cleared even when the body was skipped, so a later call can close again.
                isDisconnecting = false;
            }
            catch (SocketException err)
            {
                ThrowError(err);
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// Queues the data and returns true; this does not mean it has been sent. len must be
        /// positive and equal buffer.Length, otherwise the result is false. While the buffer is
        /// full, failed attempts 1 to 29 retry at once and attempts 30 to 40 each sleep 10 ms, so
        /// the call gives up after about 110 ms of waiting. It also gives up early once _shouldStop
        /// is set.
        /// </summary>
        public bool Send(Byte[] buffer, int len)
        {
            try
            {
                if (len > 0 && buffer.Length == len)
                {
                    UInt16 sendBufferRetryCount = 0;
                    bool bInstered = false;
                    
                    while (sendBufferRetryCount < MAX_PUT_TO_SEND_BUFFER_RETRY_COUNT && (!bInstered && !_shouldStop))
                    {
                        bool isLocked = false;
                        lock (lockSend)
                        {
                            if (sendBufferLen + len > BUFFER_SIZE)
                            {
                                sendBufferRetryCount++;
                                bInstered = false;
                            }
                            else
                            {
                                if (sendBufferLen >= 0)
                                {
                                    Array.Copy(buffer, 0, sendBuffer, sendBufferLen, len);
                                    sendBufferLen += len;

                                    bInstered = true;
                                    sendBufferEvent.Set();

                                    isLocked = true;
                                    // Returning inside the lock block releases lockSend.
                                    return isLocked;
                                }
                            }
                        }

                        if ((bInstered == false) && (sendBufferRetryCount >= MAX_PUT_TO_SEND_BUFFER_RETRY_COUNT - SEND_DELAY_TIME))
                        {
                            DebugLog.WriteLine(this, "Send buffer retry: " + sendBufferRetryCount);
                            Thread.Sleep(SEND_DELAY_TIME);
                        }
                    }

                    if (sendBufferRetryCount >= MAX_PUT_TO_SEND_BUFFER_RETRY_COUNT && (!bInstered))
                    {
                        DebugLog.WriteWarningLine(this, "Send buffer is full");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }

            return false;
        }

        /// <summary>
        /// Waits up to 1 second for the first signal, then loops until stopped. Each pass with data
        /// takes up to 1024 bytes and shifts the rest down. Example: 2500 pending bytes go out as
        /// 1024, 1024 and 452.
        /// </summary>
        private void SendProc()
        {
            bool shouldCloseConnection = false;

            sendBufferEvent.WaitOne(1000, false);
            sendBufferEvent.Reset();

            while (!_shouldStop)
            {
                try
                {
                    if (sendBufferLen > 0 && !_shouldStop && handle != null && handle.Connected)
                    {
                        Monitor.Enter(lockSend);
                        try
                        {
                            int sendBufferLength;
                            if (sendBufferLen >= 1024)
                            {
                                sendBufferLength = 1024;
                            }
                            else
                            {
                                sendBufferLength = sendBufferLen;
                            }
                            byte[] swapBuffer = new byte[sendBufferLength];
                            Array.Copy(sendBuffer, 0, swapBuffer, 0, sendBufferLength);
                            // Moves the remainder to index 0 so that Send can keep appending at
                            // sendBufferLen.
                            Array.Copy(sendBuffer, sendBufferLength, sendBuffer, 0, sendBuffer.Length - sendBufferLength);
                            sendBufferLen -= sendBufferLength;
                            int bytesSend = 0;
                            // The lock is released during the blocking network send so Send can
                            // keep queuing. It is taken again afterwards so the Exit in finally
                            // stays balanced.
                            Monitor.Exit(lockSend);
                            int total = sendBufferLength;
                            try
                            {
                                do
                                {
                                    // Each pass sends the part of the chunk that a previous Send
                                    // has not yet written.
                                    bytesSend = handle.Send(swapBuffer, sendBufferLength - total, total, SocketFlags.None);

                                    // A send that writes 0 bytes is treated as a lost connection
                                    // and stops the worker.
                                    if (bytesSend == 0)
                                    {
                                        shouldCloseConnection = true;
                                        _shouldStop = true;
                                    }
                                    total -= bytesSend;
                                }
                                while (total > 0 && shouldCloseConnection == false);
                            }
                            catch
                            {
                                shouldCloseConnection = true;
                                _shouldStop = true;
                            }
                            Monitor.Enter(lockSend);
                        }
                        catch
                        {
                            shouldCloseConnection = true;
                            _shouldStop = true;
                        }
                        finally
                        {
                            Monitor.Exit(lockSend);
                        }
                        // Loops straight back to drain the next chunk without waiting.
                        continue;
                    }

                    // When idle, waits up to 100 ms or until Send signals, then resets the event
                    // before checking again.
                    if (!_shouldStop)
                    {
                        sendBufferEvent.WaitOne(100, false);
                        sendBufferEvent.Reset();
                    }
                }
                catch (SocketException)
                {
                    shouldCloseConnection = true;
                    _shouldStop = true;
                }
                catch (Exception ex)
                {
                    DebugLog.WriteExceptionLine(this, ex);
                    shouldCloseConnection = true;
                    _shouldStop = true;
                }
            }

            // CloseSocket runs here on the worker thread. Its nested Close sees that it is running
            // on the worker and skips the Join and Abort.
            if (shouldCloseConnection == true)
            {
                DebugLog.WriteLine(this, "Socket Error in thread");
                CloseSocket();
            }
        }

        /// <summary>
        /// Sets the stop flag and signals the event so the worker wakes. From any other thread it
        /// waits up to 5 seconds for the worker to finish and then aborts it.
        /// </summary>
        public void Close()
        {
            try
            {
                sendBufferEvent.Set();
                _shouldStop = true;
                sendBufferEvent.Set();

                if (workerThread.IsAlive && workerThread != Thread.CurrentThread)
                {
                    sendBufferEvent.Set();
                    try
                    {
                        if (!workerThread.Join(5000))
                        {
                            workerThread.Abort();
                        }
                    }
                    catch { }
                    sendBufferEvent.Set();
                }

                // The socket is closed here and the reference dropped, so callers that skip
                // CloseSocket do not leave the socket open.
                if (handle != null)
                {
                    handle.Close();
                }
                handle = null;

                DebugLog.WriteLine(this, "Free socket resource.");
            }
            catch (Exception e)
            {
                DebugLog.WriteExceptionLine(this, e);
            }
        }

        /// <summary>
        /// Starts one receive into the shared recvBuffer and passes that buffer as the async state.
        /// Nothing happens unless the socket is connected.
        /// </summary>
        public void Receive()
        {
            try
            {
                try
                {
                    if (handle != null && handle.Connected)
                    {
                        handle.BeginReceive(recvBuffer, 0, SOCKET_BUFFER_SIZE, SocketFlags.None,
                        new AsyncCallback(OnReceiveCallBack), recvBuffer);
                    }
                }
                catch (SocketException se)
                {
                    DebugLog.WriteExceptionLine(this, se);
                    CloseSocket();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    CloseSocket();
                }
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// EndReceive returning 0 means the remote side closed, so the socket is closed. Data is
        /// copied into a new array because recvBuffer is reused by the next receive. The handler
        /// runs before Receive rearms, so callbacks never overlap.
        /// </summary>
        private void OnReceiveCallBack(IAsyncResult asyn)
        {
            try
            {
                if (handle != null && handle.Connected)
                {
                    // Get the data set by the handle and calculate the message length
                    int messageLength = handle.EndReceive(asyn);

                    if (messageLength <= 0)
                    {
                        CloseSocket();
                    }
                    else if (messageLength > 0)
                    {
                        byte[] swapBuffer = new Byte[messageLength];
                        Array.Copy((Byte[])asyn.AsyncState, 0, swapBuffer, 0, messageLength);

                        if (OnReceiveEvent != null)
                        {
                            OnReceiveEvent(this, swapBuffer, messageLength);
                        }

                        // Begin a new receive request
                        Receive();
                    }
                }
            }
            catch (SocketException err)
            {
                Console.WriteLine(err);
                CloseSocket();
            }
            catch (Exception e)
            {
                ThrowError(e);
            }
        }

        /// <summary>
        /// Starts the receive chain, typically once after the connection is up.
        /// </summary>
        public void BeginReceiveCallback()
        {
            // Begin a receive
            Receive();
        }

        private void ThrowError(string err)
        {
            DebugLog.WriteWarningLine(this, err);
            if (OnErrorEvent != null)
            {
                OnErrorEvent(this, err);
            }
            Close();
        }

        /// <summary>
        /// Calls Close rather than CloseSocket, so OnDisconnectEvent is not raised on this path.
        /// </summary>
        private void ThrowError(Exception e)
        {
            DebugLog.WriteExceptionLine(this, e);
            if (OnErrorEvent != null)
            {
                OnErrorEvent(this, e.Message);
            }
            Close();
        }

        /// <summary>
        /// Goes through CloseSocket, so OnDisconnectEvent fires and the worker is stopped.
        /// </summary>
        public void Dispose()
        {
            CloseSocket();
        }
    }
}
