/*
 * Wraps a network connection and a local database path in one Windows Forms control that queues
 * outgoing command messages and incoming file buffers. Callers build commands with sendInfoCmd,
 * which stamps an id and a client header and enqueues them. A background send thread drains that
 * queue and either serializes each message to XML and uploads it as a named stream or, in local
 * mode, hands it to the request processor. Received buffers, from the network manager or from
 * local dataset results, go into a receive queue, and a second thread passes each one to the
 * response processor on the control's thread. Login is driven by response events: a connected
 * event supplies a manager id, login sends client credentials stored in the registry, and a
 * rejected login clears them and tries again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using CmsDatabaseAccess;
using GarraRex;
using GarraRex.DebugTools;
using Microsoft.Win32;
using GarraRex.IC.NetworkManager;
using System.Threading;
using EM = CalroZa;
using System.Diagnostics;



namespace IC
{
    /// <summary>
    /// Interaction Controller
    /// </summary>
    public class ICControl : System.Windows.Forms.Control
    {
        public static string ICVERSION = ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_PRO;

        /// <summary>
        /// Suffix of each request file name built here, in the form command_client_msgid.xmq.
        /// </summary>
        public const string REQUEST_EXT = ".xmq";
        public const string RESPONSE_DATA_SET_EXT = ".xmd";
        public const string PUSH_MSG_EXT = ".xmp";
        public const string ZIP_EXT = ".zip";
        public const string ERROR_EXT = ".xmx";
        public const string ACK_EXT = ".xma";
        public const string PDF_EXT = ".pdf";
        public const string XLS_EXT = ".xls";

        public const string NETWORK_LAN = "LAN";
        public const string NETWORK_BROADBAND = "ADSL";

        public const string TEMP_DIR="temp\\";

        public const string SITE_MAP_CUSTOM_IMAGE_NAME = "customImages";

        public const int RECONNECT_FREQ = 5000;
        /// <summary>
        /// Used both as the send queue capacity checked in sendInfoCmd and as the first and
        /// wrap-around message id.
        /// </summary>
        public const int MAX_NORMAL_QUEUE_COUNT = 10000;
        public const int THREAD_CHECK_TIME = 3000;    //millisecond
        /// <summary>
        /// Number of attempts sendInfoCmd makes against a full send queue, 5 ms apart, before
        /// giving up.
        /// </summary>
        public const int ENQUEUE_RETRY_MAX_COUNT = 10;

        /// <summary>
        /// The tick that finds more unanswered probes than this raises the no-response error
        /// instead of probing again.
        /// </summary>
        private const int MAX_IS_CONNECTION_RETRY_COUNT = 4;
        /// <summary>
        /// Tick interval in milliseconds of the server probe timer.
        /// </summary>
        private const int TIME_INTERVAL_FOR_IS_CONNECTION_CHECKING = 15000;
        
        /// <summary>
        /// These lock objects are static, so all ICControl instances share them even though each
        /// instance has its own queues.
        /// </summary>
        private static object m_sendqueueLock=new object();
        private static object m_receivequeueLock=new object();
        /// <summary>
        /// Held by Connect while it builds a new network manager and by the send thread while it
        /// tears the old one down, so the two never overlap.
        /// </summary>
        private static object m_lockNMDispose = new object();

        public delegate void ConnectEvent(object sender);
        public event ConnectEvent OnConnected;

        public delegate void ConnectFailEvent(object sender);
        public event ConnectFailEvent OnConnectFailEvent;

        public delegate void FileSentFinished(object sender);
        public event FileSentFinished OnFileSentFinished;

        public delegate void LoginEvent(object sender);
        public event LoginEvent OnLogin;

        public delegate void DisconnectEvent(object sender);
        public event DisconnectEvent OnDisconnected;

        public delegate void ErrorEvent(object sender,string message);
        public event ErrorEvent OnError;


        public delegate void ISNetworkStatusCheckingEvent(object sender);
        public event ISNetworkStatusCheckingEvent OnISNetworkStatusCheckingEvent;

        private NetworkManager m_NetworkManager;
        /// <summary>
        /// Next message id to stamp; sendInfoCmd keeps it between MAX_NORMAL_QUEUE_COUNT and
        /// 100000.
        /// </summary>
        private int m_msg_id;
        /// <summary>
        /// Set by the connect callback and cleared by Disconnect and the disconnect callback; it
        /// gates error forwarding, response dispatch and server probing.
        /// </summary>
        public bool m_Connected;
        /// <summary>
        /// Set to true when the response processor reports that this client was registered.
        /// </summary>
        public bool m_Firstrun;
        protected System.Collections.SortedList m_messageList;
        /// <summary>
        /// Holds the address passed to Connect until the connect callback replaces it with the
        /// local end point address.
        /// </summary>
        private string m_myIP;
        public int m_myPort;

        public ResponseProcessor m_resProcessor;
        public RequestProcessor m_requestProcessor;
        
        public string m_networkType;
        public string m_clientType;

        private Queue<CmsMsg> m_sendQueue;
        private Queue<ICRequest> m_receiveQueue;

        private delegate void PassCmsMsgDelegate(CmsMsg msg);
        private delegate void PassICRDelegate(ICRequest req);
        private delegate void PassLocalICRDelegat(ICRequest req);

        private PassICRDelegate m_sendICRDelegate;
        private PassICRDelegate m_receiveICRDelegate;
        private PassLocalICRDelegat m_localReceiveICRDelegate;

        private ErrorEvent m_errorEventDelegate;

        /// <summary>
        /// Handshake with ThreadLocalSend: disconnectLocalAccess sets it to true and waits until
        /// the local send thread clears it after processing a message.
        /// </summary>
        private bool m_isHandlingLastMessage = true;
        /// <summary>
        /// Read by every worker loop on each pass; setting it ends the send, receive and local
        /// threads.
        /// </summary>
        private volatile bool m_shouldStop;
        /// <summary>
        /// Manager id from the last connected event, kept so that a rejected login can be retried
        /// with the same id.
        /// </summary>
        private int m_nm_id;

        XmlSerializer m_serializer;


        /// <summary>
        /// When true, queued messages go to the request processor instead of the network.
        /// </summary>
        private bool m_isLocalAccess;
        /// <summary>
        /// Local-mode outgoing queue, guarded by m_sendqueueLock just like m_sendQueue.
        /// </summary>
        private Queue<CmsMsg> m_LocalsendQueue;

        private static bool m_isConnectedDatabaseBefore=false;
        
        private System.Windows.Forms.Timer m_timerIsServerResponseChecking;
        private bool m_isTimerIsServerResponseCheckingNeedToStart;
        /// <summary>
        /// Probes sent since the last reset; a server answer resets it through
        /// ResetConnectionRetryCountAndTimer.
        /// </summary>
        private int m_serverNoResponseRetryCount;
        private System.ComponentModel.IContainer components;

        public static bool IsConnectedDatabaseBefore
        {
            get
            {
                return ICControl.m_isConnectedDatabaseBefore;
            }
            set
            {
                ICControl.m_isConnectedDatabaseBefore = value;
            }
        }

        /// <summary>
        /// Unlike the container constructor, this one also creates the XML serializer that
        /// sendRequest needs and the request processor.
        /// </summary>
        public ICControl()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            Initialize();

            CmsMsg cmsMsg = new CmsMsg();
            m_serializer = new XmlSerializer(cmsMsg.GetType());

            InitRequestProcessor();
        }

        /// <summary>
        /// Adds the control to the container and sets up queues, delegates and timer, but creates
        /// neither the serializer nor the request processor.
        /// </summary>
        public ICControl(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();

            Initialize();
 
        }
       
        /// <summary>
        /// Stops every worker loop and detaches each handler added in InitNetworkManager before
        /// disposing the manager, so no further callbacks reach this control. Once the send thread
        /// sees the stop flag, it also closes the manager and clears the field.
        /// </summary>
        private void Close()
        {
            m_shouldStop = true;
            if (m_NetworkManager != null)
            {
                m_NetworkManager.OnConnectEventHandler -= new NetworkManager.ConnectEventHandler(m_NetworkManager_OnConnectEventHandler);
                m_NetworkManager.OnDisconnectEvent -= new NetworkManager.DisconnectEvent(m_NetworkManager_OnDisconnectEvent);
                m_NetworkManager.OnFileSentFinished -= new NetworkManager.FileSentFinished(m_NetworkManager_OnFileSentFinished);
                m_NetworkManager.OnFileStreamReceivedEventHandler -= new NetworkManager.FileStreamReceivedEventHandler(m_NetworkManager_OnFileStreamReceivedEventHandler);
                m_NetworkManager.OnErrorEvent -= new NetworkManager.ErrorEvent(m_NetworkManager_OnErrorEvent);
                m_NetworkManager.OnConnectFailEvent -= new NetworkManager.ConnectFailEvent(m_NetworkManager_OnConnectFailEvent);
    
                m_NetworkManager.Dispose();
            }
        }

        private void Initialize()
        {
            m_sendQueue = new Queue<CmsMsg>();
            m_receiveQueue = new Queue<ICRequest>();
            m_LocalsendQueue = new Queue<CmsMsg>();

            // Message ids start at the queue capacity value, 10000.
            m_msg_id = MAX_NORMAL_QUEUE_COUNT;
            
            m_networkType = IC.ICControl.NETWORK_BROADBAND;

            m_sendICRDelegate = new PassICRDelegate(this.SendICR);
            m_receiveICRDelegate = new PassICRDelegate(this.ReceiveICR);
            m_localReceiveICRDelegate=new PassLocalICRDelegat(this.ReceiveLocalICR);

            m_errorEventDelegate = new ErrorEvent(OnErrorFire);

            m_timerIsServerResponseChecking = new System.Windows.Forms.Timer();
            m_timerIsServerResponseChecking.Interval = TIME_INTERVAL_FOR_IS_CONNECTION_CHECKING;
            m_timerIsServerResponseChecking.Tick += new EventHandler(this.m_IsConnectedTimer_Tick);

            // Creates the window handle now so that BeginInvoke calls from the worker threads work
            // before the control is shown or parented.
            CreateHandle();
            Process currentProcess = Process.GetCurrentProcess();
            currentProcess.PriorityClass = ProcessPriorityClass.Normal;

        }

        /// <summary>
        /// ReceiveICR and ReceiveLocalICR call into m_resProcessor, which only this method creates,
        /// so it must run before any response is dispatched.
        /// </summary>
        public virtual void InitResProcessor()
        {
            m_resProcessor = new ResponseProcessor();
            m_resProcessor.OnErrorReceivedEvent += new ResponseProcessor.ErrorReceivedEvent(this.m_resProcessor_OnErrorReceivedEvent);
            m_resProcessor.OnNetworkManagerConnectedEvent += new ResponseProcessor.NetworkManagerConnectedEvent(this.m_resProcessor_OnNetworkManagerConnectedEvent);
            m_resProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(this.m_resProcessor_OnRegisterEvent);
            m_resProcessor.OnClientLoginedEvent += new ResponseProcessor.ClientLoginedEvent(this.m_resProcessor_OnLoginEvent);
            m_resProcessor.OnAckEvent += new ResponseProcessor.AckEvent(this.m_resProcessor_OnAckEvent);
            m_resProcessor.OnLocalDatabaseConnectedEvent += new ResponseProcessor.LocalDatabaseConnectedEvent(this.m_resProcessor_OnLocalDatabaseConnectedEvent);
            m_resProcessor.OnISNetworkStatusCheckingEvent += new ResponseProcessor.ISNetworkStatusCheckingEvent(this.m_resProcessor_OnISNetworkStatusCheckingEvent);
            
        }

        /// <summary>
        /// Creates the processor once only, so the constructor and IniLocalDatabase can both call
        /// it without subscribing the dataset handler twice.
        /// </summary>
        public virtual void InitRequestProcessor()
        {
            if (m_requestProcessor == null)
            {
                m_requestProcessor = new RequestProcessor();
                m_requestProcessor.OnDataSetReceivedEvent += new RequestProcessor.DataSetReceivedEvent(m_requestProcessor_OnDataSetReceivedEvent);
            }
        }

        private void m_resProcessor_OnISNetworkStatusCheckingEvent(object sender)
        {
            ResetConnectionRetryCountAndTimer();
        }

        /// <summary>
        /// Called whenever the server answers a probe. Restarting the timer puts the next tick a
        /// full interval away, and the zeroed count allows five more unanswered probes before the
        /// error fires. It also starts the timer if it was stopped.
        /// </summary>
        public void ResetConnectionRetryCountAndTimer()
        {
            m_timerIsServerResponseChecking.Stop();
            m_serverNoResponseRetryCount = 0;
            m_timerIsServerResponseChecking.Start();
        }

        private void m_resProcessor_OnLocalDatabaseConnectedEvent(object sender)
        {
            if (OnLogin!=null)
            {
                OnLogin(this);
            }
        }

        /// <summary>
        /// Sends local dataset results down the same receive path as network files by reusing the
        /// stream handler; filePath is ignored, and an empty file name drops the result.
        /// </summary>
        private void m_requestProcessor_OnDataSetReceivedEvent(object sender, byte[] data, string filePath, string fileName)
        {
            try
            {
                if (fileName != "")
                {
                    this.m_NetworkManager_OnFileStreamReceivedEventHandler(this, data, fileName);
                }
            }
            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(this, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Each call creates a fresh manager and starts a new pair of send and receive threads;
        /// clearing the stop flag first keeps the new threads from exiting at once.
        /// </summary>
        private void InitNetworkManager()
        {
            m_NetworkManager = new NetworkManager();
            m_NetworkManager.OnConnectEventHandler += new NetworkManager.ConnectEventHandler(m_NetworkManager_OnConnectEventHandler);
            m_NetworkManager.OnDisconnectEvent += new NetworkManager.DisconnectEvent(this.m_NetworkManager_OnDisconnectEvent);
            m_NetworkManager.OnFileSentFinished += new NetworkManager.FileSentFinished(this.m_NetworkManager_OnFileSentFinished);
            m_NetworkManager.OnFileStreamReceivedEventHandler += new NetworkManager.FileStreamReceivedEventHandler(this.m_NetworkManager_OnFileStreamReceivedEventHandler);
            m_NetworkManager.OnErrorEvent += new NetworkManager.ErrorEvent(this.m_NetworkManager_OnErrorEvent);
            m_NetworkManager.OnConnectFailEvent += new NetworkManager.ConnectFailEvent(this.m_NetworkManager_OnConnectFailEvent);
            m_NetworkManager.type = m_clientType;

            m_shouldStop = false;
            Thread m_ThreadSend = new Thread(new ParameterizedThreadStart(this.ThreadSend));
            m_ThreadSend.Start();

            Thread m_ThreadReceive = new Thread(new ParameterizedThreadStart(this.ThreadReceive));
            m_ThreadReceive.Start();
            
        }

        /// <summary>
        /// Stops the threads and detaches the manager before telling listeners that the connection
        /// failed.
        /// </summary>
        private void m_NetworkManager_OnConnectFailEvent(object sender)
        {
            this.Close();
            if (OnConnectFailEvent != null)
            {
                OnConnectFailEvent(this);
            }
        }

        private void m_NetworkManager_OnConnectEventHandler(object sender)
        {
            m_Connected = true;
            string localEP = ((NetworkManager)sender).SocketHandle.Handle.LocalEndPoint.ToString();
            
            m_myIP = localEP.Split(':')[0];
            m_myPort = Convert.ToInt32(localEP.Split(':')[1]);

            if (OnConnected != null)
            {
                OnConnected(this);
            }
        }

        /// <summary>
        /// Close runs first, so the worker loops are stopping before listeners hear of the
        /// disconnect.
        /// </summary>
        private void m_NetworkManager_OnDisconnectEvent(object sender)
        {
            Close();
            m_Connected = false;
            if (OnDisconnected !=null)
            {
                OnDisconnected(this);
            }
        }

        /// <summary>
        /// Errors are dropped while not connected; the others are passed onto the control's thread
        /// with BeginInvoke, so OnError subscribers run there.
        /// </summary>
        protected void m_NetworkManager_OnErrorEvent(object sender,string err)
        {
            if (m_Connected)
            {
                BeginInvoke(m_errorEventDelegate, new object[2] { sender, err });
            }
        }

        private void OnErrorFire(object sender, string err)
        {
            if (OnError != null){
                OnError(this, err);
            }
        }

        private void m_NetworkManager_OnFileSentFinished(object sender, string filename)
        {
            DateTime dateTime = DateTime.Now;

            if (OnFileSentFinished != null)
            {
                OnFileSentFinished(this);
            }
        }

        /// <summary>
        /// A name with no directory separator is treated as bare and placed under the common
        /// documents path in a subfolder named after the client type. A name with one is used as given.
        /// </summary>
        private void m_NetworkManager_OnFileStreamReceivedEventHandler(object sender, byte[] buffer, string filename)
        {
            DateTime dateTime = DateTime.Now;

            ICRequest req = new ICRequest();
            // Both backslash and the platform separator count. With client type VS, a bare a.xmd
            // becomes the common documents path, then VS, then a.xmd.
            if (filename.Split('\\', Path.DirectorySeparatorChar).Length > 1)
            {
                req.filename = filename;
            }
            else
            {
                req.filename = EM.EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_clientType + Path.DirectorySeparatorChar + filename;
            }
            
            req.buffer = buffer;
            // Only queues the request; ThreadReceive or ThreadLocalReceive later hands it to the
            // response processor on the control's thread.
            lock (m_receivequeueLock)
            {
                m_receiveQueue.Enqueue(req);
            }
        }

        private string GetMsgId(string filename)
        {
            filename = filename.Substring(0, filename.Length - 4);
            string[] aa = filename.Split(new char[] { '_' });
            if (aa.Length == 3)
            {
                return aa[2];
            }
            else
            {
                return "";
            }
        }

        protected void m_resProcessor_OnAckEvent(object sender, string ackCommand, ArrayList parameters, int msg_id)
        {
        }
        protected void m_resProcessor_OnErrorReceivedEvent(object sender,int msg_id,string errorMessage)
        {
            if (OnError != null)
            {
                OnError(this, errorMessage);
            }
        }
        protected void m_resProcessor_OnLoginEvent(object sender, bool flag)
        {
            if (flag)
            {
                // Probing starts only for network access, and only if
                // SetStatusCheckingTimerEnable(true) was called before the login reply.
                if (!m_isLocalAccess)
                {
                    if (m_isTimerIsServerResponseCheckingNeedToStart)
                    {
                        m_timerIsServerResponseChecking.Start();
                        m_serverNoResponseRetryCount = 0;
                    }
                }

                if (OnLogin != null)
                {
                    OnLogin(this);
                }
            }
            else
            {
                //remove clientid and reg time from register
                try
                {
                    // A rejected login clears the stored client id and registration time so that
                    // the retry below logs in without them. Deleting them needs administrator
                    // rights, so without those rights the user is offered an elevated restart and
                    // no retry is made, whether or not UAC is on.
                    if (EM.EnvironmentManager.IsUACEnabled())
                    {
                        if (!EM.EnvironmentManager.GetIsAdmin())
                        {
                            if (MessageBox.Show("Windows administrator right is needed, do you want to re-run this software as Windows administrator right again now?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                DebugLog.WriteLineEx(this, "Restart", "m_resProcessor_OnLoginEvent");
                                EM.EnvironmentManager.RestartElevated();
                            }
                            return;
                        }
                    }
                    else
                    {
                        if (!EM.EnvironmentManager.GetIsAdmin())
                        {
                            if (MessageBox.Show("Windows administrator right is needed, do you want to re-run this software as Windows administrator right again now?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                DebugLog.WriteLineEx(this, "Restart 2", "m_resProcessor_OnLoginEvent");
                                EM.EnvironmentManager.RestartElevated();
                            }
                            return;
                        }
                    }

                    DebugLog.WriteLineEx(this, "Before", "m_resProcessor_OnLoginEvent");

                    using (RegistryKey keyRootApp = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\sureSIGHTVV\IC", true))
                    {
                        DebugLog.WriteLineEx(this, @"regKeyAppRoot=" + keyRootApp, "m_resProcessor_OnLoginEvent");

                        if (keyRootApp != null)
                        {
                            DebugLog.WriteLineEx(this, @"Delete Software\sureSIGHTVV\IC->" + m_NetworkManager.type + "ClientID", "m_resProcessor_OnLoginEvent");
                            // DeleteValue throws when the value is absent; the catch below logs
                            // that, the retry still runs, and the registration time is then left
                            // in place.
                            keyRootApp.DeleteValue(m_NetworkManager.type + "ClientID");
                            DebugLog.WriteLineEx(this, @"Delete Software\sureSIGHTVV\IC->" + m_NetworkManager.type + "RegisterDateTime", "m_resProcessor_OnLoginEvent");
                            keyRootApp.DeleteValue(m_NetworkManager.type + "RegisterDateTime");
                        }
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.WriteExceptionLineEx(this, ex.Message, "m_resProcessor_OnLoginEvent");
                }

                // Retries with the id from the last connected event; with the values deleted,
                // Login sends only type, IP and port.
                Login(m_nm_id);
            }
        }

        /// <summary>
        /// The server assigns this client a manager id on connection; it is stored for retries and
        /// login starts at once.
        /// </summary>
        protected void m_resProcessor_OnNetworkManagerConnectedEvent(object sender, int nm_id)
        {
            m_nm_id = nm_id;
            Login(nm_id);
            

        }

        protected void m_resProcessor_OnRegisterEvent(object sender)
        {
            m_Firstrun = true;

            if (OnLogin != null)
            {
                OnLogin(this);
            }
        }
        
        /// <summary>
        /// Runs on the control's thread through BeginInvoke; responses that arrive after a
        /// disconnect or shutdown are dropped.
        /// </summary>
        private void ReceiveICR(ICRequest icr)
        {
            if (m_Connected && m_NetworkManager != null)
            {
                m_resProcessor.ResponseProcessing(icr.filename, icr.buffer);
            }
        }

        private void SendICR(ICRequest icr)
        {
            sendRequest(icr);
        }

        private void SendCmsMsg(CmsMsg msg)
        {
            sendRequest(msg);
        }

        /// <summary>
        /// Polls the receive queue every 25 ms until the stop flag is set, and dispatches each
        /// request asynchronously to the control's thread.
        /// </summary>
        private void ThreadReceive(object stateinfo)
        {
            try
            {
                while (!m_shouldStop)
                {
                    ICRequest req = null;

                    lock (m_receivequeueLock)
                    {
                        req = null;
                        if (m_receiveQueue.Count > 0)
                        {
                            try
                            {
                                req = m_receiveQueue.Dequeue();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            // Releases the lock during the 25 ms sleep so that the stream handler
                            // can enqueue. The lock block then exits the reacquired monitor as
                            // usual.
                            Monitor.Exit(m_receivequeueLock);
                            Thread.Sleep(25);
                            Monitor.Enter(m_receivequeueLock);
                        }
                    }

                    if (req != null)
                    {
                        if (!m_shouldStop)
                        {
                            // Dispatch goes through the control's message queue, so responses are
                            // handled one at a time in the order they were dequeued.
                            BeginInvoke(m_receiveICRDelegate, new object[1] { req });
                        }
                    }
                }

                // After stopping, at most one remaining request is taken off the queue.
                if (m_shouldStop)
                {
                    ICRequest req = null;
                    lock (m_receivequeueLock)
                    {
                            req = null;
                            if (m_receiveQueue.Count > 0)
                            {
                                try
                                {
                                    req = m_receiveQueue.Dequeue();
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                            }
                    }

                    if (req != null)
                    {
                        if (!m_shouldStop)
                        {
                            BeginInvoke(m_receiveICRDelegate, new object[1] { req });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }

        }

        /// <summary>
        /// Drains the send queue until stopped, then shuts down the network manager and the
        /// components container.
        /// </summary>
        private void ThreadSend(object stateinfo)
        {
            try
            {
                while (!m_shouldStop)
                {
                    CmsMsg msg=null;
                    // The else branch gives up the lock during its 25 ms wait and takes it back,
                    // so the finally block always releases exactly one hold.
                    Monitor.Enter(m_sendqueueLock);
                    try
                    {
                        msg = null;
                        if (m_sendQueue.Count > 0)
                        {
                            try
                            {
                                msg = m_sendQueue.Dequeue();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            Monitor.Exit(m_sendqueueLock);
                            Thread.Sleep(25);
                            Monitor.Enter(m_sendqueueLock);
                            
                        }
                    }
                    finally
                    {
                        Monitor.Exit(m_sendqueueLock);
                    }

                    // Sending happens outside the lock, so a slow upload does not block
                    // sendInfoCmd; in local mode the message goes straight to the request
                    // processor.
                    if (msg != null)
                    {
                        if (!m_isLocalAccess)
                        {
                            SendCmsMsg(msg);
                        }
                        else
                        {
                            m_requestProcessor.ProcessRequest(msg);
                        }
                    }
                }


                
                // Shutdown runs under m_lockNMDispose, so a concurrent Connect waits for it. After
                // a 100 ms pause the manager is closed and the field cleared, then the components
                // container is disposed.
                lock (m_lockNMDispose)
                {
                    if (m_shouldStop)
                    {
                        Thread.Sleep(100);
                        if (this.m_NetworkManager != null)
                        {
                            m_NetworkManager.Close();
                            m_NetworkManager = null;
                        }

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        /// <summary>
        /// Builds the login parameters from the manager's type and the local address, adding stored
        /// credentials when they are complete, and queues the login command.
        /// </summary>
        private void Login(int nm_id)
        {
            this.m_NetworkManager.nm_id = nm_id;
            this.m_NetworkManager.type = m_clientType;
            this.m_NetworkManager.ip = this.m_myIP;

            // NULL is the marker for a value that was not found; a registry failure is swallowed
            // and leaves each unread value as NULL.
            string id = "NULL";
            string regtime = "NULL";
            string serverid = "NULL";

            try
            {
                using (RegistryKey keyRootApp = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\sureSIGHTVV\IC", false))
                {
                    DebugLog.WriteLineEx(this, @"Software\sureSIGHTVV\IC->regKeyAppRoot=" + keyRootApp, "Login");

                    if (keyRootApp != null)
                    {
                        id = (string)keyRootApp.GetValue(m_NetworkManager.type + "ClientID", "NULL");
                        regtime = (string)keyRootApp.GetValue(m_NetworkManager.type + "RegisterDateTime", "NULL");

                        DebugLog.WriteLineEx(this, @"Software\sureSIGHTVV\IC->clientID=" + id, "Login");
                        DebugLog.WriteLineEx(this, @"Software\sureSIGHTVV\IC->regtime=" + regtime, "Login");

                        // Only VS and PS clients read a server id, and it only decides which
                        // parameter set is sent; it is never sent itself.
                        if (m_NetworkManager.type == "VS")
                        {
                            serverid = (string)keyRootApp.GetValue(m_NetworkManager.type + "ServerID", "NULL");
                        }
                        else if (m_NetworkManager.type == "PS")
                        {
                            serverid = (string)keyRootApp.GetValue(m_NetworkManager.type + "ServerID", "NULL");
                        }
                    }
                }
            }
            catch
            { 
                
            }


            ArrayList parameters = new ArrayList();
            // The full set, ClientType, IP, Port, ClientID and RegisterDateTime, is sent only when
            // the stored id and time are both present, and for VS and PS also the server id.
            // Otherwise only ClientType, IP and Port are sent, as after a rejected login deleted
            // the values.
            if (m_NetworkManager.type == "VS" || m_NetworkManager.type == "PS")
            {
                if (!id.Equals("NULL") && !regtime.Equals("NULL") && !serverid.Equals("NULL"))
                {
                    CmsMsg.Parameter p = new CmsMsg.Parameter("ClientType", m_NetworkManager.type);
                    parameters.Add(p);
                    p = new CmsMsg.Parameter("IP", m_myIP);
                    parameters.Add(p);
                    p = new CmsMsg.Parameter("Port", m_myPort.ToString());
                    parameters.Add(p);
                    p = new CmsMsg.Parameter("ClientID", id);
                    parameters.Add(p);
                    p = new CmsMsg.Parameter("RegisterDateTime", regtime);
                    parameters.Add(p);

                }
                else
                {
                    CmsMsg.Parameter p = new CmsMsg.Parameter("ClientType", m_NetworkManager.type);
                    parameters.Add(p);
                    p = new CmsMsg.Parameter("IP", m_myIP);
                    parameters.Add(p);
                    p = new CmsMsg.Parameter("Port", m_myPort.ToString());
                    parameters.Add(p);
                }
            }
            else if (!id.Equals("NULL") && !regtime.Equals("NULL"))
            {
                CmsMsg.Parameter p = new CmsMsg.Parameter("ClientType", m_NetworkManager.type);
                parameters.Add(p);
                p = new CmsMsg.Parameter("IP", m_myIP);
                parameters.Add(p);
                p = new CmsMsg.Parameter("Port", m_myPort.ToString());
                parameters.Add(p);
                p = new CmsMsg.Parameter("ClientID", id);
                parameters.Add(p);
                p = new CmsMsg.Parameter("RegisterDateTime", regtime);
                parameters.Add(p);
            }
            else
            {
                CmsMsg.Parameter p = new CmsMsg.Parameter("ClientType", m_NetworkManager.type);
                parameters.Add(p);
                p = new CmsMsg.Parameter("IP", m_myIP);
                parameters.Add(p);
                p = new CmsMsg.Parameter("Port", m_myPort.ToString());
                parameters.Add(p);
            }

            // The login goes through the normal send queue, so it reaches the server only once
            // ThreadSend dequeues it.
            sendInfoCmd("login", parameters);
        }

        public int sendInfoCmd(string command, ArrayList parameters)
        {
            try
            {
                bool loop = true;
                int retryCount = 0;
                int msgId = 0;
                // Each attempt takes the send lock. If the send queue already holds 10000
                // messages, it sleeps 5 ms while holding the lock and tries again, up to 10 times.
                while (loop && retryCount < ENQUEUE_RETRY_MAX_COUNT)
                {
                    CmsMsg msg;
                    lock (m_sendqueueLock)
                    {
                        // Capacity is measured on m_sendQueue in both modes, even when the message
                        // goes to the local queue.
                        if (m_sendQueue.Count < MAX_NORMAL_QUEUE_COUNT)
                        {
                            msg = new CmsMsg();
                            msg.header.client = m_myIP;
                            if (m_NetworkManager != null)
                            {
                                msg.header.client = msg.header.client + 'p' + m_NetworkManager.nm_id;
                            }
                            msg.header.msg_id = Convert.ToString(m_msg_id);
                            msg.header.network_type = m_networkType;

                            msg.body.command = command;
                            msg.body.parameters = parameters;
                            string filename = msg.body.command + '_' + msg.header.client + '_' + msg.header.msg_id + REQUEST_EXT;

                            if (!m_isLocalAccess)
                            {
                                m_sendQueue.Enqueue(msg);
                            }
                            else
                            {
                                m_LocalsendQueue.Enqueue(msg);
                            }

                            // Ids run from 10000 to 100000: after 100000 is used, the counter
                            // passes it and wraps back to 10000.
                            msgId = m_msg_id;
                            m_msg_id++;
                            if (m_msg_id > 100000)
                            {
                                m_msg_id = ICControl.MAX_NORMAL_QUEUE_COUNT;
                            }
                            loop = false;
                        }
                        else
                        {
                            retryCount++;
                            Thread.Sleep(5);
                        }
                    }
                }

                // Returns the id given to the message, or -3 when the queue stayed full or
                // building the message threw.
                if (retryCount < ENQUEUE_RETRY_MAX_COUNT)
                {
                    return msgId;
                }
            
                return -3;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLineEx(this,"ex=" + ex.Message,"sendInfoCmd");
                return -3;
            }
        }

        /// <summary>
        /// Serializes the message into unindented UTF-8 XML in memory and uploads the bytes under
        /// the name command_client_msgid.xmq.
        /// </summary>
        private int sendRequest(CmsMsg req)
        {
            if (req != null)
            {
                try
                {
                    string filename = req.body.command + '_' + req.header.client + '_' + req.header.msg_id + REQUEST_EXT;
                    MemoryStream stream = new MemoryStream();
                    XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
                    
                    writer.Formatting = Formatting.None;

                    m_serializer.Serialize(writer, req);

                    ICRequest icreq = new ICRequest(req.body.command, filename);
                    icreq.buffer = stream.ToArray();

                    this.upload_Stream(icreq.filename, ref icreq.buffer);

                    writer.Close();
                    stream.Close();

                    return 0;
                }
                catch
                {
                    // -12 reports both a null message and any failure while serializing or
                    // uploading.
                    return -12;
                }
            }
            else
            {
                return -12;
            }
        }

        /// <summary>
        /// Uploads an already-built request buffer as it is and always reports 0.
        /// </summary>
        private int sendRequest(ICRequest icreq){
            this.upload_Stream(icreq.filename, ref icreq.buffer);
            return 0;
        }

        private void upload_File(string filename)
        {
            m_NetworkManager.UploadFile("", filename, "", filename);
        }

        /// <summary>
        /// Needs a live network manager, which exists only from Connect until the send thread's
        /// shutdown clears it.
        /// </summary>
        public void upload_Stream(string filename, ref byte[] buffer)
        {
            m_NetworkManager.UploadMemoryStream(filename, ref buffer);
        }

        /// <summary>
        /// Builds a new manager and worker threads and starts connecting, returning 0. If
        /// m_Connected is already set, it returns the already-connected error code without touching
        /// the manager.
        /// </summary>
        public int Connect(string ip,int port)
        {
            
            if (m_Connected==false)
            {
                lock (m_lockNMDispose)
                {
                        InitNetworkManager();
                        m_myIP = ip;
                        m_myPort = port;

                        if (m_Connected == false)
                        {
                            m_NetworkManager.Connect(m_myIP, m_myPort);
                        }
                }
                return 0;
            }
            else
            {
                return GarraRex.ErrorCode.ALREADY_CONNECTED;
            }
        }

        /// <summary>
        /// Clearing the flag first stops error forwarding and response dispatch before the manager
        /// is asked to disconnect.
        /// </summary>
        public void Disconnect()
        {
            m_Connected = false;
            if (m_NetworkManager != null)
            {
                m_NetworkManager.Disconnect();
            }
        }

        /// <summary>
        /// Processes one command synchronously on the caller's thread. It does not advance the
        /// message id, and its client header is the address plus 'p' with no manager id. It always
        /// returns 0.
        /// </summary>
        public int SendLocalRequest(string command, ArrayList parameters)
        {
            CmsMsg msg = new CmsMsg();
            msg.header.client = m_myIP + 'p';
            msg.header.msg_id = Convert.ToString(m_msg_id);
            msg.header.network_type = m_networkType;

            msg.body.command = command;
            msg.body.parameters = parameters;
            string filename = msg.body.command + '_' + msg.header.client + '_' + msg.header.msg_id + REQUEST_EXT;

            m_requestProcessor.ProcessRequest(msg);
            return 0;
        }
        /// <summary>
        /// Switches to local mode and starts the local send and receive threads. sendInfoCmd then
        /// routes messages to m_LocalsendQueue.
        /// </summary>
        public void IniLocalDatabase(ArrayList parameter)
        {
            m_isLocalAccess = true;
            InitRequestProcessor();
            m_shouldStop = false;
            Thread m_ThreadSend = new Thread(new ParameterizedThreadStart(this.ThreadLocalSend));
            m_ThreadSend.Start();

            Thread m_ThreadReceive = new Thread(new ParameterizedThreadStart(this.ThreadLocalReceive));
            m_ThreadReceive.Start();
        }

        /// <summary>
        /// Lets queued local work finish, then leaves local mode, stops the local threads and
        /// closes the local database.
        /// </summary>
        public void disconnectLocalAccess()
        {
            Monitor.Enter(m_sendqueueLock);
                try
                {
                    // Waits only while connected: each round releases the lock, sleeps 500 ms,
                    // then polls every 100 ms until ThreadLocalSend clears m_isHandlingLastMessage
                    // after processing a message.
                    while (m_LocalsendQueue.Count > 0 && m_Connected)
                    {
                        m_isHandlingLastMessage = true;
                        Monitor.Exit(m_sendqueueLock);
                        Thread.Sleep(500);
                        while (m_isHandlingLastMessage && m_Connected)
                        {
                            Thread.Sleep(100);
                        }
                        Monitor.Enter(m_sendqueueLock);
                    }
                }
                catch { }
                finally
                {
                    Monitor.Exit(m_sendqueueLock);
                }

            // After a final pause, leaving local mode and setting the stop flag end both local
            // threads before the database is closed.
            Thread.Sleep(500);
            
            m_isLocalAccess = false;
            m_shouldStop = true;
            m_requestProcessor.CloseLocalDatabase();
        }

        /// <summary>
        /// Polls the local queue every 10 ms and runs each message through the request processor
        /// outside the lock. Exceptions are logged per message, so one failing request does not end
        /// the loop.
        /// </summary>
        private void ThreadLocalSend(object stateinfo)
        {
            try
            {
                while (!m_shouldStop)
                {
                    CmsMsg msg = null;
                    Monitor.Enter(m_sendqueueLock);
                    try
                    {
                        msg = null;
                        if (m_LocalsendQueue.Count > 0)
                        {
                            try
                            {
                                msg = m_LocalsendQueue.Dequeue();
                            }
                            catch (Exception ex)
                            {
                                DebugLog.WriteExceptionLineEx(this, "Check, e=" + ex.Message, "ThreadLocalSend");
                                throw ex;
                            }
                        }
                        else
                        {
                            Monitor.Exit(m_sendqueueLock);
                            Thread.Sleep(10);
                            Monitor.Enter(m_sendqueueLock);
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugLog.WriteExceptionLineEx(this, "ex=" + ex.Message, "ThreadLocalSend");
                    }
                    finally
                    {
                        Monitor.Exit(m_sendqueueLock);
                    }
                    try
                    {
                        if (msg != null)
                        {
                            m_requestProcessor.ProcessRequest(msg);
                            // Signals disconnectLocalAccess that a message has been fully
                            // processed.
                            m_isHandlingLastMessage = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugLog.WriteExceptionLineEx(this, "Call ProcessRequest,ex=" + ex.Message, "ThreadLocalSend");
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLineEx(this, "e=" + ex.Message, "ThreadLocalSend");
            }
        }
        /// <summary>
        /// Works like ThreadReceive, but with a 10 ms poll and dispatch through the local delegate.
        /// </summary>
        private void ThreadLocalReceive(object stateinfo)
        {
            try
            {
                while (!m_shouldStop)
                {
                    ICRequest req = null;

                    lock (m_receivequeueLock)
                    {
                        req = null;
                        if (m_receiveQueue.Count > 0)
                        {
                            try
                            {
                                req = m_receiveQueue.Dequeue();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            Monitor.Exit(m_receivequeueLock);
                            Thread.Sleep(10);
                            Monitor.Enter(m_receivequeueLock);
                        }
                    }

                    if (req != null)
                    {
                        if (!m_shouldStop)
                        {
                            // ReceiveLocalICR does not check m_Connected or the manager, so local
                            // responses are processed without a network connection.
                            BeginInvoke(m_localReceiveICRDelegate, new object[1] { req });
                        }
                    }
                }
                // After stopping, at most one leftover request is removed from the queue.
                if (m_shouldStop)
                {
                    lock (m_receivequeueLock)
                    {
                            if (m_receiveQueue.Count > 0)
                            {
                                try
                                {
                                    m_receiveQueue.Dequeue();
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                            }
                    }

                }
                
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        public bool CheckIsLocalAccess()
        {
            return m_isLocalAccess;
        }

        private void ReceiveLocalICR(ICRequest icr)
        {
            m_resProcessor.ResponseProcessing(icr.filename, icr.buffer);
        }

        public void OnLocalDatabaseConnected()
        {
            if (OnLogin != null)
            {
                OnLogin(this);
            }
        }

        /// <summary>
        /// Counts the probe before queueing it, so the count is the number of probes not yet
        /// answered since the last reset. It returns sendInfoCmd's id or error code.
        /// </summary>
        private int CheckISWithResponse()
        {
            m_serverNoResponseRetryCount++;
            return sendInfoCmd("ISNSCE", new ArrayList());
        }

        /// <summary>
        /// Runs on the control's thread every 15 seconds while the timer is on.
        /// </summary>
        private void m_IsConnectedTimer_Tick(object sender, EventArgs e)
        {
            if (m_Connected)
            {
                DebugLog.WriteLine(this, "m_ISConnectionCheckingRestryCount :" + m_serverNoResponseRetryCount);

                // The first five ticks after a reset send probes and raise the count to 5. The
                // sixth tick finds 5 > 4, stops the timer and raises the no-response error, about
                // 90 seconds without any answer.
                if (m_serverNoResponseRetryCount > MAX_IS_CONNECTION_RETRY_COUNT)
                {
                    m_timerIsServerResponseChecking.Stop();
                    m_serverNoResponseRetryCount = 0;
                    DebugLog.WriteLine(this, "-------------IS disconnected");
                    if (OnError != null)
                    {
                        OnError(this, Convert.ToString((int)CmsError.CycleNoResponseError));
                    }
                }
                else
                {
                    CheckISWithResponse();
                }
            }
            else
            {
                // While disconnected, the timer stops itself and clears the count.
                m_timerIsServerResponseChecking.Stop();
                m_serverNoResponseRetryCount = 0;
            }
        }

        /// <summary>
        /// Only takes effect at the next successful network login, where it decides whether probing
        /// starts.
        /// </summary>
        public void SetStatusCheckingTimerEnable(bool enable)
        {
            m_isTimerIsServerResponseCheckingNeedToStart = enable;
        }
        
        /// <summary>
        /// Disposal only runs Close; the send thread disposes the components container when it sees
        /// the stop flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Close();
        }

        /// <summary>
        /// The container created here is disposed by ThreadSend during shutdown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
