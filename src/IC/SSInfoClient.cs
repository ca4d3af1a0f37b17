/*
 * Wraps one SSIC connection to the CMS: it re-raises that connection's events with this object as
 * sender, and turns method calls into requests that return a message ID. Site, server and customer
 * replies are routed through m_delegateHash. Each query stores the caller's delegate under its
 * message ID, and the reply then calls only the matching subscriber of the public event. Every
 * other reply or notice goes to all subscribers. After Connect, m_ic's login handler reads the
 * server ID and sends ServerLogin on the stored port, and its server-login handler loads the
 * client ID from the registry and raises OnConnected. Sync records are queued by InitSync and the
 * Add methods, then sent together by StartSync.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IC;
using static GarraRex.CmsMsg;
using GarraRex.Objects;
using Microsoft.Win32;
using System.Data;
using FenriNia;
using DebugTools = GarraRex.DebugTools;

namespace IC
{
    public class SSInfoClient
    {
        #region Local Variable
        /// <summary>
        /// Buffers for the batched sync. They stay null until InitSync creates them, and each is
        /// tagged with a type name string for the record class it collects.
        /// </summary>
        private ArrayObj m_syncTxer;
        private ArrayObj m_syncUser;
        private ArrayObj m_syncEvent;
        #endregion

        #region Connection Delegate
        /// <summary>
        /// Raised for errors that m_ic reports. It is also raised on disconnection, where the
        /// message is the number -15 as text rather than a readable message.
        /// </summary>
        public delegate void ErrorReceivedEvent(object sender, string errorMessage);
        public event ErrorReceivedEvent OnErrorReceivedEvent;
        public delegate void ConnectFailEvent(object sender);
        public event ConnectFailEvent OnConnectFailEvent;
        public delegate void RegisterEvent(object sender);
        /// <summary>
        /// Event for handling when the server doesn't exist and need to be created
        /// </summary>
        public event RegisterEvent OnRegisterRequiredEvent;
        public delegate void ConnectEvent(object sender);
        /// <summary>
        /// Event for handling when the connection to CMS is successful(Before the server login to CMS)
        /// The first event when connected to CMS
        /// </summary>
        public event ConnectEvent OnConnected;
        #endregion

        #region Receive Info Delegate
        /// <summary>
        /// Site, server and customer replies are not broadcast. A reply reaches only the subscriber
        /// whose target object matches the target of the delegate passed to the request method, so
        /// a caller must both subscribe and pass a delegate from the same object.
        /// </summary>
        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj);
        /// <summary>
        /// Event for handling when a site information is received
        /// </summary>
        public event SiteReceivedEvent OnSiteReceivedEvent;
        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj);
        /// <summary>
        /// Event for handling when a server information is received
        /// </summary>
        public event ServerReceivedEvent OnServerReceivedEvent;
        #endregion

        #region TxerMonitor Delegate
        public delegate void TxDisconnectEvent(object sender, string site_id, string user_id);
        /// <summary>
        /// The Event for handling when a user statistically disconnect to any sites
        /// </summary>
        public event TxDisconnectEvent OnTxDisconnectEvent;
        public delegate void TxConnectEvent(object sender, string site_id, string user_id);
        /// <summary>
        /// The Event for handling when a user connect to a site and the setting 'TxConnectionAllowed' is false
        /// </summary>
        public event TxConnectEvent OnTxConnectEvent;
        public delegate void TxLockEvent(object sender, string site_id, bool lock_value);
        /// <summary>
        /// The Event for handling when a site has changed to a lock/unlock state
        /// </summary>
        public event TxLockEvent OnTxLockEvent;
        public delegate void TxSyncEvent(object sender);
        public event TxSyncEvent OnTxSyncEvent;
        #endregion

        #region Update Event
        public delegate void UpdateSysStatusEvent(object sender);
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
        #endregion

        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        public delegate void SystemSettingsUpdatedEvent(object sender);
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated;

        public delegate void RegisteredEvent(object sender);
        public event RegisteredEvent OnRegisteredEvent;
        public delegate void CustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names);
        public event CustomerReceivedEvent OnCustomerReceivedEvent;
        public delegate void CheckIsAdminUserEvent(object sender, Boolean isInAdminGroupUser);
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;
        public delegate void SiteCheckListReceivedEvent(object sender, DataSet ds);
        public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;
        public delegate void RestartEventEvent(object sender, Boolean restartToAdmin);

        public event RestartEventEvent OnRestartEventEvent;

        public delegate void RequestToDoSiteCheckEvent(object sender);

        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;

        public delegate void EnableSSEvent(object sender, Boolean enable);

        public event EnableSSEvent OnEnableSSEvent;

        /// <summary>
        /// Maps a request's message ID, boxed as an int key, to the delegate the caller passed in.
        /// The query methods add entries, and the site, server and customer reply handlers remove
        /// an entry once it has been delivered.
        /// </summary>
        private Hashtable m_delegateHash;
        /// <summary>
        /// The single connection object. Every request goes through it, and each of its events used
        /// here is hooked once in Init.
        /// </summary>
        private SSIC m_ic;
        /// <summary>
        /// Set true by m_ic's connect and login events and false on disconnect. Only Connect reads
        /// it; IsConnected reports m_ic's own flag instead.
        /// </summary>
        private bool m_connected;
        /// <summary>
        /// Set from m_ic.getServerID in the login handler, or by RegisterServer, and null until one
        /// of those runs. Every update, log and sync record that carries a server ID reads this
        /// field.
        /// </summary>
        private string m_serverID;
        /// <summary>
        /// Filled only in the server-login handler, from the registry. AddUserConnection,
        /// AddSyncEvents and LogError use it and so send null before then, while the other log
        /// methods read the registry themselves.
        /// </summary>
        private string m_clientID;
        /// <summary>
        /// Port sent in the automatic ServerLogin after login. It is 1024 unless SetPort changes it
        /// before the login event fires.
        /// </summary>
        private short m_listenPort;

        #region Constructor
        /// <summary>
        /// Main Constructor
        /// </summary>
        public SSInfoClient()
        {
            Init();
        }
        #endregion

        #region Class Initialization Method
        private void Init()
        {
            // Created before any hook is attached, so the query methods and reply handlers always
            // find a table to use.
            m_delegateHash = new Hashtable();

            // The handlers below replace m_ic with this as sender, so subscribers never receive
            // the inner object.
            m_ic = new SSIC();
            m_ic.OnLogin += new ICControl.LoginEvent(m_ic_OnLogin);
            m_ic.OnRegisterRequiredEvent += new SSIC.RegisterEvent(m_ic_OnRegisterRequiredEvent);
            m_ic.OnError += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnDisconnected += new ICControl.DisconnectEvent(m_ic_OnDisconnected);
            m_ic.OnConnected += new ICControl.ConnectEvent(m_ic_OnConnected);
            m_ic.OnServerReceivedEvent += new SSIC.ServerReceivedEvent(m_ic_OnServerReceivedEvent);
            m_ic.OnSiteReceivedEvent += new SSIC.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnServerLogin += new SSIC.ServerLoginEvent(m_ic_OnServerLogin);
            m_ic.OnTxDisconnectEvent += new SSIC.TxDisconnectEvent(m_ic_OnTxDisconnectEvent);
            m_ic.OnTxConnectEvent += new SSIC.TxConnectEvent(m_ic_OnTxConnectEvent);
            m_ic.OnConnectFailEvent += new ICControl.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnTxSyncEvent += new SSIC.TxSyncEvent(m_ic_OnTxSyncEvent);
            m_ic.OnUpdateSysStatusEvent += new SSIC.UpdateSysStatusEvent(m_ic_OnUpdateSysStatusEvent);
            m_ic.OnTxLockEvent += new SSIC.TxLockEvent(m_ic_OnTxLockEvent);
            m_ic.OnSystemSettingsReceivedEvent += new SSIC.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);
            m_ic.OnSystemSettingsUpdated += new SSIC.SystemSettingsUpdatedEvent(m_ic_OnSystemSettingsUpdated);
            m_ic.OnRegisteredEvent += new SSIC.RegisteredEvent(m_ic_OnRegisteredEvent);
            m_ic.OnCustomerReceivedEvent += new SSIC.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
            m_ic.OnCheckIsAdminUserEvent += new SSIC.CheckIsAdminUserEvent(m_ic_OnCheckIsAdminUserEvent);

            // Connect refuses to run while this is true, so it starts false.
            m_connected = false;
            m_listenPort = 1024;

            m_ic.OnSiteCheckListReceivedEvent += new SSIC.SiteCheckListReceivedEvent(m_ic_OnSiteCheckListReceivedEvent);
            m_ic.OnRestartEventEvent += new SSIC.RestartEventEvent(m_ic_OnRestartEventEvent);
            m_ic.OnRequestToDoSiteCheckEvent += new SSIC.RequestToDoSiteCheckEvent(m_ic_OnRequestToDoSiteCheckEvent);
            m_ic.OnEnableSSEvent += new SSIC.EnableSSEvent(m_ic_OnEnableSSEvent);
        }

        /// <summary>
        /// Each forwarding handler like this one checks for subscribers first, because raising an
        /// event that has none throws a NullReferenceException.
        /// </summary>
        void m_ic_OnEnableSSEvent(object sender, bool enable)
        {
            if (this.OnEnableSSEvent != null)
                OnEnableSSEvent(this, enable);
        }

        void m_ic_OnRequestToDoSiteCheckEvent(object sender)
        {
            if (this.OnRequestToDoSiteCheckEvent != null)
                OnRequestToDoSiteCheckEvent(this);
        }

        void m_ic_OnRestartEventEvent(object sender, Boolean restartToAdmin)
        {
            if (this.OnRestartEventEvent != null)
                OnRestartEventEvent(this, restartToAdmin);
        }

        void m_ic_OnSiteCheckListReceivedEvent(object sender, DataSet ds)
        {
            if (this.OnSiteCheckListReceivedEvent != null)
                this.OnSiteCheckListReceivedEvent(this, ds);
        }

        /// <summary>
        /// No msg_id reaches this handler, so delivery is not matched against m_delegateHash; every
        /// subscriber receives the admin-check result.
        /// </summary>
        void m_ic_OnCheckIsAdminUserEvent(object sender, Boolean isInAdminGroupUser)
        {
            if (this.OnCheckIsAdminUserEvent != null)
                this.OnCheckIsAdminUserEvent(this, isInAdminGroupUser);
        }

        void m_ic_OnUpdateSysStatusEvent(object sender)
        {
            if (OnUpdateSysStatusEvent != null)
                OnUpdateSysStatusEvent(this);
        }

        /// <summary>
        /// Delivers a customer list to the one subscriber of OnCustomerReceivedEvent whose target
        /// equals the target of the delegate stored for msg_id. It invokes that subscriber
        /// late-bound with this, the IDs and the names, then removes the entry. Example: a form
        /// passes its own handler to GetCustomer and gets msg_id 7; when the reply for 7 arrives,
        /// only that form's subscription runs, even if other objects subscribed too. If nothing was
        /// stored for msg_id, a warning is logged and no subscriber is called.
        /// </summary>
        void m_ic_OnCustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id)
        {
            // The invocation list is read with no null check, so the event must have at least one
            // subscriber when a reply arrives.
            Delegate[] dgArr = this.OnCustomerReceivedEvent.GetInvocationList();
            foreach (Delegate dg in dgArr)
            {
                // The lookup gives the same delegate on every pass, so a missing entry ends the
                // loop at the first subscriber.
                Delegate del = (Delegate)m_delegateHash[msg_id];
                if (del != null)
                {
                    // Matching is by target object, not by method: the first subscription
                    // belonging to the same object as the stored delegate runs, whichever handler
                    // method it names.
                    if (dg.Target.Equals(del.Target))
                    {
                        object[] param = new object[3];
                        param[0] = this;
                        param[1] = customer_ids;
                        param[2] = company_names;
                        dg.DynamicInvoke(param);
                        // The entry is removed only after a match, so a reply whose stored
                        // delegate matches no subscriber leaves its entry in the table.
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!");
                    break;
                }
            }
        }

        /// <summary>
        /// Forwarded to all subscribers; the registration result carries no message ID.
        /// </summary>
        void m_ic_OnRegisteredEvent(object sender)
        {
            if (this.OnRegisteredEvent != null)
                OnRegisteredEvent(this);
        }

        public string GetVersionString()
        {
            return ICControl.ICVERSION;
        }

        void m_ic_OnSystemSettingsUpdated(object sender)
        {
            if (this.OnSystemSettingsUpdated != null)
                OnSystemSettingsUpdated(this);
        }

        /// <summary>
        /// The settings requested by GetSystemSettings arrive here and go to every subscriber,
        /// since no delegate is stored for that request.
        /// </summary>
        void m_ic_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {
            if (this.OnSystemSettingsReceivedEvent != null)
                OnSystemSettingsReceivedEvent(this, settings);
        }

        void m_ic_OnTxLockEvent(object sender, string site_id, bool lock_value)
        {
            if (OnTxLockEvent != null)
                OnTxLockEvent(this, site_id, lock_value);
        }

        void m_ic_OnTxSyncEvent(object sender)
        {
            if (OnTxSyncEvent != null)
                OnTxSyncEvent(this);
        }

        /// <summary>
        /// The msg_id that m_ic supplies is dropped, and connect notices go to every subscriber
        /// rather than through m_delegateHash.
        /// </summary>
        void m_ic_OnTxConnectEvent(object sender, string site_id, string user_id, int msg_id)
        {
            if (OnTxConnectEvent != null)
                OnTxConnectEvent(this, site_id, user_id);
        }

        void m_ic_OnConnectFailEvent(object sender)
        {
            if (OnConnectFailEvent != null)
                OnConnectFailEvent(this);
        }

        /// <summary>
        /// Like the connect notice, the msg_id is dropped and every subscriber is told.
        /// </summary>
        void m_ic_OnTxDisconnectEvent(object sender, string site_id, string user_id, int msg_id)
        {
            if (OnTxDisconnectEvent != null)
                OnTxDisconnectEvent(this, site_id, user_id);
        }

        /// <summary>
        /// Hooked to m_ic.OnServerLogin rather than m_ic.OnConnected, so the public OnConnected
        /// fires only from here. The client ID is read first, so OnConnected handlers can already
        /// queue user connections and events that carry it. GetValue yields the literal text NULL
        /// when the value is absent.
        /// </summary>
        void m_ic_OnServerLogin(object sender)
        {
            //Set the ClientID
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
                m_clientID = (string)key.GetValue("SSClientID", "NULL");

            //Event Trigger
            if (OnConnected != null)
                OnConnected(this);
        }

        /// <summary>
        /// Same routing as the customer handler, for site lists requested by GetSiteByID or
        /// GetSiteBySerialNum.
        /// </summary>
        void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            Delegate[] dgArr = this.OnSiteReceivedEvent.GetInvocationList();
            foreach (Delegate dg in dgArr)
            {
                Delegate del = (Delegate)m_delegateHash[msg_id];
                if (del != null)
                {
                    if (dg.Target.Equals(del.Target))
                    {
                        object[] param = new object[2];
                        param[0] = this;
                        param[1] = siteobj;
                        dg.DynamicInvoke(param);
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!");
                    break;
                }
            }
        }

        /// <summary>
        /// Same routing as the customer handler, for server lists requested by GetServerByID or
        /// GetServer.
        /// </summary>
        void m_ic_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
        {
            Delegate[] dgArr = this.OnServerReceivedEvent.GetInvocationList();
            foreach (Delegate dg in dgArr)
            {
                Delegate del = (Delegate)m_delegateHash[msg_id];
                if (del != null)
                {
                    if (dg.Target.Equals(del.Target))
                    {
                        object[] param = new object[2];
                        param[0] = this;
                        param[1] = serverobj;
                        dg.DynamicInvoke(param);
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null");
                    break;
                }
            }
        }

        void m_ic_OnRegisterRequiredEvent(object sender)
        {
            if (OnRegisterRequiredEvent != null)
                OnRegisterRequiredEvent(this);
        }

        /// <summary>
        /// Records only the transport state; the public OnConnected is raised later, from the
        /// server-login handler.
        /// </summary>
        void m_ic_OnConnected(object sender)
        {
            m_connected = true;
        }

        /// <summary>
        /// Logged as an exception line before forwarding, so errors are recorded even when nobody
        /// subscribes.
        /// </summary>
        void m_ic_OnError(object sender, string message)
        {
            DebugTools.DebugLog.WriteExceptionLine(this, message);
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, message);
        }

        /// <summary>
        /// Clears the flag so Connect can run again. The drop is then reported through the error
        /// event as the text -15, not through an event of its own.
        /// </summary>
        void m_ic_OnDisconnected(object sender)
        {
            m_connected = false;
            //Event Trigger
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, (-15).ToString());
        }

        /// <summary>
        /// Runs when m_ic reports login. It marks the connection, fetches the server ID and, if one
        /// exists, sends ServerLogin with m_listenPort at once; that path leads to
        /// m_ic_OnServerLogin. With no server ID on a first run, nothing is sent or reported. On
        /// later runs, the missing ID is raised as an error message.
        /// </summary>
        void m_ic_OnLogin(object sender)
        {
            m_connected = true;

            //Get the ServerID from the system
            m_serverID = GetMachineSSServerID();

            if (m_serverID == null)
            {
                // m_Firstrun is read from m_ic; it decides only whether a missing server ID counts
                // as an error.
                if (!m_ic.m_Firstrun)
                {
                    if (this.OnErrorReceivedEvent != null)
                        OnErrorReceivedEvent(this, "Server ID not exists in computer!  Please install again!");
                }
            }
            else
            {
                //Do the server login immediately after the OnLogin event
                ServerLogin(m_listenPort);
            }
        }

        /// <summary>
        /// Takes effect for the automatic login only if called before m_ic_OnLogin runs; the value
        /// goes straight into ServerLogin.
        /// </summary>
        public void SetPort(short port)
        {
            m_listenPort = port;
        }

        /// <summary>
        /// Returns -1 while m_connected is true. Otherwise it calls m_ic.Connect and returns 0,
        /// which does not report the outcome; success or failure comes back through the events
        /// hooked in Init.
        /// </summary>
        public int Connect(string ip, int port)
        {
            if (m_connected)
                return -1;
            m_ic.Connect(ip, port);
            return 0;
        }
        #endregion

        private void ic_OnErrorReceivedEvent(object sender, int msg_id, string errorMessage)
        {
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, errorMessage);
        }

        /// <summary>
        /// Get SS ServerID from registry
        /// </summary>
        ///<returns>
        ///Returns the SS ServerID; else if failed, returns null
        ///</returns>
        public string GetMachineSSServerID()
        {
            // Passes straight to m_ic. The login handler treats a null result as no server ID on
            // this machine.
            return m_ic.getServerID();
        }

        /// <summary>
        /// Register a server to cms
        /// </summary>
        /// <param name="server_id">Server ID</param>
        /// <param name="name">Name</param>
        /// <param name="ip">IP Address</param>
        /// <param name="port">Port</param>
        /// <param name="site_num">The number of site to support</param>
        /// <returns>
        /// Message ID associated with the request message sent to CMS
        ///        -14 : Some information cannot be null
        ///</returns>
        public int RegisterServer(string server_id, string name, string ip, int port, int site_num, int eventImagePort)
        {
            if (server_id == null || server_id == string.Empty) return (int)ErrorCodes.NullInfo;
            if (name == null || name == string.Empty) return (int)ErrorCodes.NullInfo;
            if (ip == null || ip == string.Empty) return (int)ErrorCodes.NullInfo;
            m_serverID = server_id;

            ServerObj serverobj = new ServerObj();
            serverobj.ServerID = server_id;
            serverobj.Name = name;
            serverobj.Site_Num = site_num;
            serverobj.StartDate = DateTime.Now;
            serverobj.LastDateTime = DateTime.Now;
            serverobj.IP = ip;
            serverobj.Port = port;
            serverobj.EventImagePort = eventImagePort;
            return m_ic.insertServer(serverobj.convertToCmsMsgParameters());
        }

        #region Check is admin group user to cms
        /// <summary>
        /// To retrieve the boolean whether the account is the administration group user in the cms
        /// </summary>
        /// <param name="username">user ID</param>
        /// <param name="password">login password</param>
        /// <param name="del">SSInfoClient.CheckIsAdminUserEvent</param>
        /// <returns>0: unknown</returns>
        public int CheckIsAdminGroupUser(string username, string password, Delegate del)
        {
            // The message ID is stored without checking its sign, unlike the GetSite methods.
            // Hashtable.Add throws on a key already present, and any exception, that one included,
            // is logged and turns into 0.
            try
            {
                if (username == null || username == string.Empty) return (int)ErrorCodes.NullInfo;
                if (password == null || password == string.Empty) return (int)ErrorCodes.NullInfo;
                if (del == null) return (int)ErrorCodes.NullInfo;
                int msg_id = m_ic.CheckIsAdminGroupUser(username, password);
                m_delegateHash.Add(msg_id, del);
                return msg_id;
            }
            catch (Exception ex)
            {
                DebugTools.DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }
        #endregion

        #region Get Site
        /// <summary>
        /// To retrieve a site info from CMS by its id
        /// </summary>
        /// <param name="site_id">ID of the site</param>
        /// <param name="del">SSInfoClient.SiteReceivedEvent</param>
        /// <returns>
        /// Message ID associated with the request message sent to CMS
        /// 0: unknown
        /// -14: One of the parameters is zero lengthed
        /// </returns>
        public int GetSiteByID(string site_id, Delegate del)
        {
            try
            {
                if (site_id == null || site_id == string.Empty)
                    return (int)ErrorCodes.NullInfo;
                if (del == null)
                    return (int)ErrorCodes.NullInfo;
                SiteObj siteobj = new SiteObj();
                siteobj.SiteID = site_id;
                int msgid = m_ic.getSite(siteobj.convertToCmsMsgParameters());
                if (msgid >= 0)
                {
                    m_delegateHash.Add(msgid, del);
                    return msgid;
                }
                return 0;
            }
            catch (Exception ex)
            {
                DebugTools.DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Same flow as GetSiteByID, with Serial_Num set on the SiteObj instead of SiteID.
        /// </summary>
        public int GetSiteBySerialNum(string serial_num, Delegate del)
        {
            try
            {
                if (serial_num == null || serial_num == string.Empty)
                    return (int)ErrorCodes.NullInfo;
                if (del == null)
                    return (int)ErrorCodes.NullInfo;
                SiteObj siteobj = new SiteObj();
                siteobj.Serial_Num = serial_num;
                int msgid = m_ic.getSite(siteobj.convertToCmsMsgParameters());
                if (msgid >= 0)
                {
                    m_delegateHash.Add(msgid, del);
                    return msgid;
                }
                return 0;
            }
            catch (Exception ex)
            {
                DebugTools.DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Like the GetSite methods, a negative msgid is returned without being stored. Add runs
        /// without a try.
        /// </summary>
        public int GetCustomer(Delegate del)
        {
            if (del == null)
                return (int)ErrorCodes.NullInfo;
            // The list comes back through m_ic_OnCustomerReceivedEvent, which calls only the
            // subscriber whose target matches del's target.
            int msgid = m_ic.getCustomer();
            if (msgid >= 0)
                m_delegateHash.Add(msgid, del);
            return msgid;
        }

        /// <summary>
        /// To update the information of the server in CMS
        /// </summary>
        /// <param name="server_parameters">Server Parameters</param>
        /// <returns>Message ID associated with the request message sent to CMS</returns>
        public int UpdateServer(ServerObj server_parameters)
        {
            return m_ic.updateServer(server_parameters.convertToCmsMsgParameters());
        }
        #endregion

        #region Server Setting Methods
        /// <summary>
        /// To change the name of the server in CMS
        /// </summary>
        /// <param name="name">New Server Name</param>
        /// <returns>Message ID associated with the request message sent to CMS</returns>
        public int SetServerName(string name)
        {
            if (name == null || name == string.Empty)
                return (int)ErrorCodes.NullInfo;
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.Name = name;
            return m_ic.updateServer(server.convertToCmsMsgParameters());
        }

        /// <summary>
        /// To change the IP Address and Port of the server in CMS
        /// </summary>
        /// <param name="ip">IP Address of the server</param>
        /// <param name="port">Port of the server</param>
        /// <returns>Message ID associated with the request message sent to CMS</returns>
        public int SetServerConnection(string ip, int port, int eventImagePort)
        {
            if (ip == null || ip == string.Empty)
                return (int)ErrorCodes.NullInfo;
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.IP = ip;
            server.Port = port;
            server.EventImagePort = eventImagePort;
            return m_ic.updateServer(server.convertToCmsMsgParameters());
        }

        /// <summary>
        /// To change the supportable amount of sites of the server in CMS
        /// </summary>
        /// <param name="site_num">The number of site supportable by the server</param>
        /// <returns>Message ID associated with the request message sent to CMS</returns>
        public int SetSiteNum(int site_num)
        {
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.Site_Num = site_num;
            return m_ic.updateServer(server.convertToCmsMsgParameters());
        }
        #endregion

        #region Get Server
        /// <summary>
        /// To retrieve a server's info from CMS by its serverID
        /// </summary>
        /// <param name="server_id">Server ID</param>
        /// <param name="del">SSInfoClient.ServerReceivedEvent</param>
        /// <returns>Message ID associated with the request message sent to CMS</returns>
        public int GetServerByID(string server_id, Delegate del)
        {
            if (server_id == null || server_id == string.Empty)
                return (int)ErrorCodes.NullInfo;
            if (del == null)
                return (int)ErrorCodes.NullInfo;
            ServerObj server = new ServerObj();
            server.ServerID = server_id;
            int msgid = m_ic.getServer(server.convertToCmsMsgParameters());
            if (msgid >= 0)
                m_delegateHash.Add(msgid, del);
            return msgid;
        }

        /// <summary>
        /// To retrieve all server(s) info of the user from CMS
        /// </summary>
        /// <param name="del">SSInfoClient.ServerReceivedEvent</param>
        /// <returns>Message ID associated with the request message sent to CMS</returns>
        public int GetServer(Delegate del)
        {
            if (del == null)
                return (int)ErrorCodes.NullInfo;
            int msgid = m_ic.getServer(new ArrayList());
            if (msgid >= 0)
                m_delegateHash.Add(msgid, del);
            return msgid;
        }
        #endregion

        /// <summary>
        /// Must run before any Add method or StartSync, which use these buffers without a null
        /// check. Calling it again discards anything queued, and nothing else in this class empties
        /// the buffers.
        /// </summary>
        public void InitSync()
        {
            m_syncTxer = new ArrayObj();
            m_syncTxer.type = "TxerConnectionObj";
            m_syncUser = new ArrayObj();
            m_syncUser.type = "UserConnectionObj";
            m_syncEvent = new ArrayObj();
            m_syncEvent.type = "EventObj";

        }

        /// <summary>
        /// Append a Transmitter connection ArrayObj for a future syncTxerConn sync changes
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="state"></param>
        /// <param name="type"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public int AddSyncTxerConnection(string site_id, TxerConnectionState state, TxerConnectionType type, TxerConnectionOperation operation)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            TxerConnectionObj data = new TxerConnectionObj();
            data.serverID = m_serverID;
            data.siteID = site_id;
            data.state = state;
            data.type = type;
            data.operation = operation;
            m_syncTxer.Add(data);

            return 0;
        }
        /// <summary>
        /// Append a user connection ArrayObj for a future syncUserConn sync changes
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="user_id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int AddUserConnection(string site_id, string user_id, UserConnectionState state)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;
            if (user_id == null || user_id == string.Empty) return (int)ErrorCodes.NullInfo;

            UserConnectionObj data = new UserConnectionObj();
            data.clientID = m_clientID;
            data.siteID = site_id;
            data.userID = user_id;
            data.state = state;
            m_syncUser.Add(data);

            return 0;
        }
        /// <summary>
        /// Append an event ArrayObj for a future syncEvents sync changes
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="user_id"></param>
        /// <param name="eventtype"></param>
        /// <param name="eventstatus"></param>
        /// <param name="source_id"></param>
        /// <param name="sitedatetime"></param>
        /// <returns></returns>
        public int AddSyncEvents(string site_id, string user_id, FenriNia.FenriNia.EventTypes eventtype, FenriNia.FenriNia.EventStatus eventstatus, int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;
            if (user_id == null || user_id == string.Empty) return (int)ErrorCodes.NullInfo;

            EventObj data = new EventObj();
            data.writerClientID = m_clientID;
            data.siteID = site_id;
            data.userID = user_id;
            data.eventtype = eventtype;
            data.eventstatus = eventstatus;
            data.sourceID = source_id;
            data.siteDateTime = sitedatetime;
            m_syncEvent.Add(data);

            return 0;
        }
        /// <summary>
        /// Hands the three buffers to m_ic in a fixed order: transmitter connections, then user
        /// connections, then events. It then calls SendSync with m_serverID and returns only
        /// SendSync's result.
        /// </summary>
        public int StartSync()
        {
            m_ic.syncTxerConn(m_syncTxer.convertToCmsMsgParameters());
            m_ic.syncUserConn(m_syncUser.convertToCmsMsgParameters());
            m_ic.syncEvents(m_syncEvent.convertToCmsMsgParameters());
            return m_ic.SendSync(m_serverID);
        }

        /// <summary>
        /// Stamps the record with m_serverID; camera is a ushort, so it cannot be negative.
        /// </summary>
        public int LogAlarmImageLog(string site_id, DateTime eventDateTime, ushort camera, AlarmImageStatus status)
        {

            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            AlarmImage data = new AlarmImage();
            data.siteID = site_id;
            data.eventDateTime = eventDateTime;
            data.camera = camera;
            data.status = status;
            data.serverID = m_serverID;

            return m_ic.logAlarmImageLog(data.convertToCmsMsgParameters());
        }

        /// <summary>
        /// The Method to call logTxerConn
        /// </summary>
        /// <param name="site_id">ID of the site</param>
        /// <param name="user_id">ID of the user</param>
        /// <param name="state">State of the connection</param>
        /// <param name="type">Type of the connection</param>
        /// <param name="operation">Operation</param>
        /// <param name="siteDateTime">The date time at the site</param>
        /// <returns></returns>
        public int LogTxerConnection(string site_id, string user_id, TxerConnectionState state, TxerConnectionType type, TxerConnectionOperation operation, DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            TxerConnectionObj data = new TxerConnectionObj();
            data.serverID = m_serverID;
            data.siteID = site_id;
            data.userID = user_id;
            data.type = type;
            data.state = state;
            data.operation = operation;
            data.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(data.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Sends a SiteCheckObj through logTxerConn, the same call the transmitter logs use.
        /// siteCheckResult and times become dialResult and dialTimes, and sitechecktime becomes
        /// centerDateTime.
        /// </summary>
        public int LogSiteCheckResult(string site_id, int siteCheckResult, int times, DateTime scheduleTime, DateTime sitechecktime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            SiteCheckObj data = new SiteCheckObj();
            data.dialResult = siteCheckResult;
            data.dialTimes = times;
            data.siteID = site_id;
            data.scheduleTime = scheduleTime;
            data.centerDateTime = sitechecktime;

            return m_ic.logTxerConn(data.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Reads m_ic's own flag, which is separate from m_connected, the flag Connect checks.
        /// </summary>
        public bool IsConnected()
        {
            return m_ic.m_Connected;
        }
        /// <summary>
        /// Sets only state; type and operation keep their defaults.
        /// </summary>
        public int LogTxerConnection(string site_id, string user_id, TxerConnectionState state, DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            TxerConnectionObj data = new TxerConnectionObj();
            data.serverID = m_serverID;
            data.siteID = site_id;
            data.userID = user_id;
            data.state = state;
            data.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(data.convertToCmsMsgParameters());
        }
        /// <summary>
        /// Sets only type; state and operation keep their defaults.
        /// </summary>
        public int LogTxerConnection(string site_id, string user_id, TxerConnectionType type, DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            TxerConnectionObj data = new TxerConnectionObj();
            data.serverID = m_serverID;
            data.siteID = site_id;
            data.userID = user_id;
            data.type = type;
            data.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(data.convertToCmsMsgParameters());
        }
        /// <summary>
        /// Sets only operation; state and type keep their defaults.
        /// </summary>
        public int LogTxerConnection(string site_id, string user_id, TxerConnectionOperation operation, DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            TxerConnectionObj data = new TxerConnectionObj();
            data.serverID = m_serverID;
            data.siteID = site_id;
            data.userID = user_id;
            data.operation = operation;
            data.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(data.convertToCmsMsgParameters());
        }
        /// <summary>
        /// Reads the client ID from the registry on every call instead of using m_clientID, so it
        /// does not depend on server login. clientType is fixed to SS, and remarks is not checked.
        /// </summary>
        public int LogSoftwareSetting(SoftwareOperation operation, string remarks)
        {
            string clientID = "";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
                clientID = (string)key.GetValue("SSClientID", "NULL");

            SoftwareOperationObj data = new SoftwareOperationObj();
            data.clientID = clientID;
            data.clientType = "SS";
            data.operation = operation;
            data.remarks = remarks;
            return m_ic.logSoftwareSetting(data.convertToCmsMsgParameters());
        }
        /// <summary>
        /// Sent at once rather than queued, and carries serialNo and refCode, which AddSyncEvents
        /// omits. The client ID is read from the registry on each call.
        /// </summary>
        public int LogEvent(string site_id, string user_id, string serialNo, string refCode, FenriNia.FenriNia.EventTypes eventtype, FenriNia.FenriNia.EventStatus eventstatus, int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;

            string clientID = "";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
                clientID = (string)key.GetValue("SSClientID", "NULL");

            EventObj data = new EventObj();
            data.writerClientID = clientID;
            data.siteID = site_id;
            data.userID = user_id;
            data.eventtype = eventtype;
            data.eventstatus = eventstatus;
            data.sourceID = source_id;
            data.siteDateTime = sitedatetime;
            data.serialNo = serialNo;
            data.refCode = refCode;

            return m_ic.logEvent(data.convertToCmsMsgParameters());
        }
        /// <summary>
        /// This overload reads a different registry key, and the clientID it reads is never used.
        /// It sends a SiteCheckObj containing only the site ID and the dial result through
        /// logUserConn. user_id is checked but not sent. If the key is missing, the read is skipped.
        /// </summary>
        public int LogUserConnection(string site_id, string user_id, int siteCheckResult)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;
            if (user_id == null || user_id == string.Empty) return (int)ErrorCodes.NullInfo;

            string clientID = string.Empty;
            // The false argument opens the key read-only.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\CMSIC", false))
                if (key != null)
                    clientID = (string)key.GetValue("SSClientID", "NULL");

            SiteCheckObj state = new SiteCheckObj();
            state.siteID = site_id;
            state.dialResult = siteCheckResult;

            return m_ic.logUserConn(state.convertToCmsMsgParameters());
        }
        /// <summary>
        /// Reads the client ID from the ixdeVo key on each call and sends the full user connection
        /// record; remarks is not checked.
        /// </summary>
        public int LogUserConnection(string site_id, string user_id, UserConnectionState state, string remarks)
        {
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;
            if (user_id == null || user_id == string.Empty) return (int)ErrorCodes.NullInfo;

            string clientID = "";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
                clientID = (string)key.GetValue("SSClientID", "NULL");

            UserConnectionObj state_obj = new UserConnectionObj();
            state_obj.clientID = clientID;
            state_obj.siteID = site_id;
            state_obj.userID = user_id;
            state_obj.state = state;
            state_obj.remarks = remarks;

            return m_ic.logUserConn(state_obj.convertToCmsMsgParameters());
        }

        /// <summary>
        /// To log to the cms about an error
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="user_id"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public int LogError(string site_id, string user_id, short errorCode)
        {
            // Uses m_clientID, so the client ID sent is null before server login; user_id is not
            // checked.
            if (site_id == null || site_id == string.Empty) return (int)ErrorCodes.NullInfo;
            return m_ic.logError(m_clientID, site_id, user_id, errorCode);

        }

        #region Server Login
        /// <summary>
        /// To login server to the CMS
        /// Note: The Serverinfo must be registered to cms before sending login request
        /// </summary>
        /// <param name="port">The port the server is listening from. Zero if no changes on port</param>
        ///<returns>
        /// Message ID associated with the request message sent to CMS
        ///</returns>
        public int ServerLogin(short port)
        {
            // Sent automatically from m_ic_OnLogin with m_listenPort; LastDateTime is the local
            // clock at send time.
            ServerObj serverobj = new ServerObj();
            serverobj.ServerID = m_serverID;
            serverobj.Port = port;
            serverobj.LastDateTime = DateTime.Now;
            return m_ic.serverLogin(serverobj.convertToCmsMsgParameters());
        }

        /// <summary>
        /// To login server to the CMS
        /// Note: The Serverinfo must be registered to cms before sending login request
        /// </summary>
        /// <returns>
        /// Message ID associated with the request message sent to CMS
        /// </returns>
        public int ServerLogin()
        {
            // Leaves Port at ServerObj's default, so only ServerID and LastDateTime are set.
            ServerObj serverobj = new ServerObj();
            serverobj.ServerID = m_serverID;
            serverobj.LastDateTime = DateTime.Now;
            return m_ic.serverLogin(serverobj.convertToCmsMsgParameters());
        }
        #endregion

        public int LockSite(string site_id, bool lock_value)
        {
            // Only the site ID is checked; true and false both pass straight to locktxer.
            if (site_id == null || site_id.Equals(string.Empty))
                return (int)ErrorCodes.NullInfo;
            return m_ic.locktxer(site_id, lock_value);
        }
        public int ClearAllTxerConnection()
        {
            // Builds the parameter list by hand with a single Server_ID entry rather than through
            // a ServerObj; while m_serverID is null, that entry carries null.
            ArrayList list = new ArrayList();
            Parameter serverIDParameter = new Parameter("Server_ID", m_serverID);
            list.Add(serverIDParameter);
            return m_ic.clrTxerConn(list);
        }
        public int GetSystemSettings()
        {
            // No delegate is stored, so the reply reaches every subscriber of
            // OnSystemSettingsReceivedEvent.
            return m_ic.getSysSettings(new ArrayList());
        }

        /// <summary>
        /// Add and Update send the same three fields, with no check for null or empty strings.
        /// </summary>
        public int AddSystemSettings(string category, string type, string value)
        {
            SystemSettings settings = new SystemSettings();
            settings.category = category;
            settings.type = type;
            settings.value = value;
            return m_ic.insertSysSettings(settings.convertToCmsMsgParameters());
        }

        public int UpdateSystemSettings(string category, string type, string value)
        {
            SystemSettings settings = new SystemSettings();
            settings.category = category;
            settings.type = type;
            settings.value = value;
            return m_ic.updateSysSettings(settings.convertToCmsMsgParameters());
        }

        /// <summary>
        /// value is left unset, so only category and type go to deleteSysSettings.
        /// </summary>
        public int RemoveSystemSettings(string category, string type)
        {
            SystemSettings settings = new SystemSettings();
            settings.category = category;
            settings.type = type;
            return m_ic.deleteSysSettings(settings.convertToCmsMsgParameters());
        }

        public enum SSState
        {
            /// <summary>
            /// Values are fixed to -1, 0 and 1, so they convert directly to and from int.
            /// </summary>
            NotDefined = -1, Inactive = 0, Active = 1
        }

        /// <summary>
        /// To dispose the network connection
        /// </summary>
        public void Dispose()
        {
            // The class declares no IDisposable, so this must be called explicitly; it disposes
            // m_ic and removes none of the event hooks.
            m_ic.Dispose();
        }

        public int getReportSiteCheckLog(DateTime startdatetime, DateTime enddatetime, string ext)
        {
            // Arguments go straight to repSiteCheckLog; nothing checks that the start comes before
            // the end.
            return m_ic.repSiteCheckLog(startdatetime, enddatetime, ext);
        }

        public int GetSiteCheckList(int filter)
        {
            // No delegate is stored, so the DataSet reply reaches every subscriber of
            // OnSiteCheckListReceivedEvent.
            return m_ic.getSiteCheckList(filter);
        }
    }
}
