using System;
using System.Linq;
using System.Text;
using JavaRemoteSettingUtil.Common;
using System.Threading;

namespace JavaRemoteSetting
{
    /// <summary>
    /// Java setting page controller
    /// </summary>
    public class JavaSettingPageController
    {
        //control socket to java server
        private SocketClient m_sckClient;

        /// <summary>
        /// Set by ConnectToJava and read by ConnectThread for each connect attempt and each log
        /// line.
        /// </summary>
        private int m_port; //current port for java server to connect

        private Thread m_connectThread;
        /// <summary>
        /// Wakes ConnectThread; every state change made by the public methods, or by the thread
        /// itself for a retry, is followed by Set on this event.
        /// </summary>
        private AutoResetEvent m_connectThreadConnectEvent;
        /// <summary>
        /// Shared between caller threads and ConnectThread without a lock. Connect and Disconnect
        /// are requests, WaitConnect and WaitDisconnect mark work in progress, None means idle, and
        /// Terminate ends the thread.
        /// </summary>
        private TargetConnState m_targetConnState;
        /// <summary>
        /// Failed attempts since the last ConnectToJava, which resets it to zero.
        /// </summary>
        private int m_connectRetryCnt;

        private AutoResetEvent m_lastAckEvent = new AutoResetEvent(false); //signal when receive ack from java
        /// <summary>
        /// Status number from the latest reply, or -1 when its first word is not an integer;
        /// ConnectJavaToSite reads it after m_lastAckEvent fires.
        /// </summary>
        private int m_lastAckCode;

        /// <summary>
        /// With the check count &gt; 20, this allows 21 attempts (counts 0 through 20) before the
        /// timeout message.
        /// </summary>
        private const int CONNECT_RETRY_NUMBER = 20;

        #region delegate
        public delegate void LogMessageHandler(object sender, string text);
        #endregion

        #region event declaration
        public LogMessageHandler logMessageEvent;
        #endregion

        #region constructor
        public JavaSettingPageController()
        {
            //init and register event for controller
            m_sckClient = new SocketClient();
            // Replies arrive on the socket's receive thread, not on the caller's thread.
            m_sckClient.OnReceived += new SocketClient.Received(m_sckClient_OnReceived);
            m_connectThreadConnectEvent = new AutoResetEvent(false);
            m_connectThread = new Thread(ConnectThread);
            m_connectThread.IsBackground = true;
            // The thread starts blocked on the event and does nothing until the first state
            // request.
            m_connectThread.Start();
        }

        /// <summary>
        /// On waking, ConnectThread sees Terminate, skips both branches, leaves its loop and closes
        /// the socket.
        /// </summary>
        public void Close()
        {
            m_targetConnState = TargetConnState.Terminate;
            m_connectThreadConnectEvent.Set();
        }
        #endregion

        #region public function
        /// <summary>
        /// Get a free port to use
        /// </summary>
        public int FindFreePortForJava()
        {
            // Scanning starts at 1024. Example: if listeners hold 1024 and 1025, the loop moves on
            // twice and returns 1026.
            int port = 1024;
            bool isOk = true;

            //get all in used port
            System.Net.NetworkInformation.IPGlobalProperties ipGlobalProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
            // Only listening TCP sockets are checked, from a snapshot taken once before the scan.
            System.Net.IPEndPoint[] ipEndPoints = ipGlobalProperties.GetActiveTcpListeners();

            //find free port in network
            do
            {
                if (!isOk)              //last port is fail, try next one
                {
                    port++; isOk = true;
                }

                foreach (System.Net.IPEndPoint ep in ipEndPoints)
                {
                    if (ep.Port == port)
                    {
                        isOk = false;
                        break;
                    }
                }
            }
            while (isOk == false && port < 65535);

            //check if not available
            if (!isOk)
            {
                // Reached when port 65535 is also held by a listener.
                return -1;
            }
            else 
            {
                return port;
            }
        }

        /// <summary>
        /// Connect to java server
        /// </summary>
        public void ConnectToJava(int port)
        {
            // Resetting the count gives each call a fresh set of 21 attempts.
            m_port = port;
            m_connectRetryCnt = 0;
            m_targetConnState = TargetConnState.Connect;
            // Returns at once; the connection is made later by ConnectThread, so IsConnectedToJava
            // may still be false right after this call.
            m_connectThreadConnectEvent.Set();
        }

        /// <summary>
        /// Disonnect form java server
        /// </summary>
        public void DisconnectFromJava()
        {
            m_targetConnState = TargetConnState.Disconnect;
            m_connectThreadConnectEvent.Set();
        }

        public bool IsConnectedToJava
        {
            get
            {
                // Mirrors SocketClient's flag, which turns false when Disconnect runs or when the
                // receive callback sees the link close.
                return m_sckClient.IsConnected;
            }
        }

        /// <summary>
        /// Connect java to remote site
        /// </summary>
        public bool ConnectJavaToSite(string address, string username, string password)
        {
            if (IsConnectedToJava)
            {
                HandleLogMessage(this, "Try Connect java to site...");
                // Example request text: method=MAIN_PAGE.Remote_connect, then
                // args=address,username,password, then a blank line.
                RemoteMethod method = new RemoteMethod(METHOD_NAME_REMOTE_CONNECT, new string[] { address, username, password });
                // Clearing the event before sending keeps an earlier reply from being taken as the
                // answer to this request.
                m_lastAckEvent.Reset();
                m_sckClient.Send(method.GetRequestStringByteArray());
                // Waits at most 5000 ms; a timeout, or any reply whose first word is not 0, counts
                // as failure.
                var ret = m_lastAckEvent.WaitOne(5000);
                if (ret && m_lastAckCode == 0)
                {
                    HandleLogMessage(this, "Try connect java to site : Success");
                    return true;
                }
                else
                {
                    HandleLogMessage(this, "Try connect java to site : Fail");
                    return false;
                }
            }
            else
            {
                HandleLogMessage(this, "Socket Disconnected");
                return false;
            }
        }

        /// <summary>
        /// disconnect java from remote site
        /// </summary>
        public void DisconnectJavaFromSite()
        {
            if (IsConnectedToJava)
            {
                HandleLogMessage(this, "Disconnect java from site");
                RemoteMethod method = new RemoteMethod(METHOD_NAME_REMOTE_DISCONNECT, null);
                byte[] data = method.GetRequestStringByteArray();
                // No ack is awaited here, though any reply still updates m_lastAckCode and signals
                // m_lastAckEvent.
                m_sckClient.Send(data);
            }
            else
            {
                HandleLogMessage(this, "Socket Disconnected");
            }
        }
        #endregion

        #region Private event receiver
        /// <summary>
        /// Handling of data received from java server
        /// </summary>
        void m_sckClient_OnReceived(string str)
        {
            //parsing result of ack
            var tmpStr = str.Trim();
            // Example: a reply of 0 OK followed by CRLF trims to "0 OK" and yields code 0; a reply
            // of ERR yields -1.
            var words = tmpStr.Split(' ');
            if (words.Length >= 1)
            {
                var ret = int.TryParse(words[0], out m_lastAckCode);
                if (!ret)
                {
                    m_lastAckCode = -1; //can not parse on ack
                }
            }
            else
            {
                m_lastAckCode = -1;
            }

            // Signalled only after m_lastAckCode is written, so a waiter reads the new code. Every
            // received chunk signals, whichever request it answers.
            m_lastAckEvent.Set();
            //log it
            str = str.Replace("\r\n", "\\r\\n");
            // CRLF is turned into visible escapes so the entry stays on one log line.
            HandleLogMessage(this, "Ack From Java Server : " + str);
        }
        #endregion

        #region private function
        private void HandleLogMessage(object sender, string msg)
        {
            // Messages are dropped when no handler is attached; handlers run on whichever thread
            // logs, such as ConnectThread or the socket receive thread.
            if (this.logMessageEvent != null)
            {
                this.logMessageEvent(this, msg);
            }
        }

        private enum TargetConnState
        {
            None,
            Connect,
            WaitConnect,
            Disconnect,
            WaitDisconnect,
            Terminate
        }

        /// <summary>
        /// Each pass handles the state present when it wakes. A Connect while already connected
        /// first disconnects, then re-signals itself with Connect and sleeps 5 s, so the next pass
        /// reconnects. A failed attempt also re-signals and sleeps, giving retries about five
        /// seconds apart until the limit.
        /// </summary>
        private void ConnectThread()
        {
            do
            {
                m_connectThreadConnectEvent.WaitOne();
                // Because the event is auto-reset, this Reset only clears a signal set after the
                // wake; several requests made meanwhile collapse into the latest state.
                m_connectThreadConnectEvent.Reset();
                if (m_targetConnState == TargetConnState.Connect)
                {
                    if (this.IsConnectedToJava)
                    {
                        m_targetConnState = TargetConnState.WaitDisconnect;
                        m_sckClient.Disconnect();
                        m_targetConnState = TargetConnState.None;
                        HandleLogMessage(this, "Disconnected from " + m_port);
                        m_targetConnState = TargetConnState.Connect;
                        // Queues a fresh connect pass; the sleep below spaces it from the
                        // disconnect.
                        m_connectThreadConnectEvent.Set();
                        Thread.Sleep(5000);
                    }
                    else
                    {
                        m_targetConnState = TargetConnState.WaitConnect;

                        // Example: after 21 failures the count is 21, which exceeds 20, so the
                        // thread stops trying.
                        if (m_connectRetryCnt > CONNECT_RETRY_NUMBER)
                        {
                            HandleLogMessage(this, "Timeout Connecting Java Server");
                            m_targetConnState = TargetConnState.None;
                            // The wake-up this causes finds state None, does nothing, and the
                            // thread waits again.
                            m_connectThreadConnectEvent.Set();
                        }
                        else 
                        {
                            HandleLogMessage(this, "Connecting Java Server " + m_port + " (" + m_connectRetryCnt + ") ..");
                            // Always the loopback address; blocks this thread until the connect
                            // succeeds or fails.
                            var ret = m_sckClient.Connect(new byte[] { 127, 0, 0, 1 }, m_port);
                            if (ret)
                            {
                                m_targetConnState = TargetConnState.None;
                                HandleLogMessage(this, "Connected to " + m_port);
                            }
                            else
                            {
                                HandleLogMessage(this, "Not Connected");
                                m_connectRetryCnt++;

                                m_targetConnState = TargetConnState.Connect;
                                m_connectThreadConnectEvent.Set();
                                Thread.Sleep(5000);
                            }
                        }
                    }
                }
                else if (m_targetConnState == TargetConnState.Disconnect)
                {
                    // A Disconnect request while already disconnected does nothing.
                    if (IsConnectedToJava)
                    {
                        m_targetConnState = TargetConnState.WaitDisconnect;
                        m_sckClient.Disconnect();
                        m_targetConnState = TargetConnState.None;
                        HandleLogMessage(this, "Disconnected from " + m_port);
                    }
                }
            }
            while (m_targetConnState != TargetConnState.Terminate);

            // Runs only once the state is Terminate.
            m_sckClient.Close();
        }

        #endregion

        #region inner class
        /// <summary>
        /// Used to pack data to java server
        /// </summary>
        public class RemoteMethod
        {
            private string m_method_name;
            private string[] m_args;

            public RemoteMethod(string methodName, string[] args)
            {
                this.m_method_name = methodName;
                this.m_args = args;
            }

            public string GetRequestString()
            {
                // Request layout: method=name and CRLF, args= with the arguments joined by commas
                // and CRLF, then an extra CRLF that ends the request. With null or empty args the
                // line is just args=.
                string str = "method=" + m_method_name + "\r\n";

                str += "args=";

                if (m_args != null && m_args.Length > 0)
                {
                    for (int i = 0; i < m_args.Length; i++)
                    {
                        str += m_args[i];
                        if (i < m_args.Length - 1)
                        {
                            str += ",";
                        }
                    }
                }

                str += "\r\n";
                str += "\r\n";

                return str;
            }

            public byte[] GetRequestStringByteArray()
            {
                var str = this.GetRequestString();
                // These UTF-8 bytes are what SocketClient.Send writes.
                return Encoding.UTF8.GetBytes(str.ToCharArray());
            }
        }

        private const string METHOD_NAME_REMOTE_CONNECT = "MAIN_PAGE.Remote_connect";
        private const string METHOD_NAME_REMOTE_DISCONNECT = "MAIN_PAGE.Remote_disconnect";
        #endregion
    }
}
