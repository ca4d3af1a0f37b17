/*
 * Wraps an RSIC connection object as a client facade. Init subscribes to RSIC's events, and each
 * handler re-raises a matching public event with this client as sender. Public methods validate
 * arguments, build parameter objects and pass them to RSIC, returning its int result or an
 * ErrorCode value. Site, server and admin-check requests store the caller's delegate in
 * m_delegateHash under the returned msg_id, and the site and server reply handlers use that entry
 * to pick which subscriber is invoked. Login chains from the login handler to ServerLogin to the
 * server-login handler, which loads the client ID and then raises OnConnected; the update, sync
 * and log methods depend on the IDs filled in along that path.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Microsoft.Win32;
using GarraRex.Objects;
using GarraRex.CmsMsg;
using GarraRex.DebugTools;
using FenriNia;

namespace IC
{
    /// <summary>
    /// One instance owns one RSIC for its lifetime: the constructor creates and wires it, and
    /// Dispose releases it.
    /// </summary>
    public class RSInfoClient
    {
        #region "Declarations"

        #region "SyncVariables"
        /// <summary>
        /// Three pending sync batches. InitSync creates them, AddSyncTxerConnection,
        /// AddUserConnection and AddSyncEvents fill them, and StartSync sends them together. They
        /// are null until InitSync runs, and nothing in this class clears them after a send.
        /// </summary>
        private ArrayObj m_syncTxer;
        private ArrayObj m_syncUser;
        private ArrayObj m_syncEvent;
        #endregion

        #region "Delegates"
        /// <summary>
        /// Public delegate shapes for the re-raised events; the Tx connect and disconnect ones
        /// carry no msg_id because the forwarding handlers drop it.
        /// </summary>
        public delegate void ErrorReceivedEvent(Object sender, String errorMessage);
        public delegate void ConnectFailEvent(Object sender);
        public delegate void RegisterEvent(Object sender);
        public delegate void ConnectEvent(Object sender);
        public delegate void SiteReceivedEvent(Object sender, SiteObj[] siteobj);
        public delegate void ServerReceivedEvent(Object sender, ServerObj[] serverobj);
        public delegate void TxDisconnectEvent(Object sender, String site_id, String user_id);
        public delegate void TxConnectEvent(Object sender, String site_id, String user_id);
        public delegate void SystemSettingsReceivedEvent(Object sender, SystemSettings[] settings);
        public delegate void SystemSettingsUpdatedEvent(Object sender);
        public delegate void UpdateSysStatusEvent(Object sender);
        public delegate void RegisteredEvent(Object sender);
        public delegate void CheckIsAdminUserEvent(Object sender, bool isInAdminGroupUser);
        public delegate void RestartEventEvent(Object sender);
        #endregion

        #region "Events"
        /// <summary>
        /// Subscribers get this RSInfoClient as sender, not the inner RSIC. OnSiteReceivedEvent and
        /// OnServerReceivedEvent are not broadcast: each reply reaches only the subscriber whose
        /// target matches the delegate registered for that msg_id.
        /// </summary>
        public event ErrorReceivedEvent OnErrorReceivedEvent;
        public event ConnectFailEvent OnConnectFailEvent;
        public event RegisterEvent OnRegisterRequiredEvent;
        public event ConnectEvent OnConnected;
        public event SiteReceivedEvent OnSiteReceivedEvent;
        public event ServerReceivedEvent OnServerReceivedEvent;
        public event TxDisconnectEvent OnTxDisconnectEvent;
        public event TxConnectEvent OnTxConnectEvent;
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated;
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
        public event RegisteredEvent OnRegisteredEvent;
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;
        public event RestartEventEvent OnRestartEventEvent;
        #endregion

        #region "Variables"
        /// <summary>
        /// Keys are the int msg_id values returned by RSIC request calls. An entry is removed once
        /// a site or server reply is routed, and Hashtable.Add throws if the same msg_id is added
        /// twice.
        /// </summary>
        private Hashtable m_delegateHash;						        //Delegate Hash - Use to call the correct delegate based on message id from message.						
        /// <summary>
        /// Inner connection; every public request goes through it, and all of its events are
        /// handled in this class.
        /// </summary>
        private RSIC m_ic;
        /// <summary>
        /// Local flag, set by the connect and login handlers and cleared on disconnect. Connect
        /// checks it, while IsConnected reads m_ic.m_Connected instead.
        /// </summary>
        private bool m_connected;
        /// <summary>
        /// Set by the login handler from GetMachineRSServerID or by RegisterServer. It is the key
        /// for server updates, logins, sync records and most log records.
        /// </summary>
        private string m_serverID;
        /// <summary>
        /// Loaded from the registry value VSClientID in the server-login handler, falling back to
        /// the string "NULL" when the value is absent; it is null until then.
        /// </summary>
        private string m_clientID;
        /// <summary>
        /// Port sent by the automatic ServerLogin after login. It starts at 1024 in Init and
        /// changes only through SetPort.
        /// </summary>
        private short m_listenPort;
        #endregion
		
		#region "Pubic constants"
        #region "For calling the GetSysState method"
        public enum VSState
        {
            NotDefined = -1,
            Inactive = 0,
            Active = 1,
        }
		#endregion
#endregion
        #endregion

        #region "Constructor"
        /// <summary>
        /// All wiring happens in Init, so events RSIC raises during Connect already reach the
        /// handlers.
        /// </summary>
        public RSInfoClient()
        {
            Init();
        }
        #endregion

        #region "Private Methods"

        #region "Init"
        /// <summary>
        /// Creates the RSIC and subscribes each of its events to a private handler here; this must
        /// precede Connect or early replies would find no handler. It also resets m_connected and
        /// sets the default listen port.
        /// </summary>
        private void Init()
        {
            m_delegateHash = new Hashtable();
            m_ic = new RSIC();
            m_ic.OnLogin += new ICControl.LoginEvent(m_ic_OnLogin);
            m_ic.OnRegisterRequiredEvent += new RSIC.RegisterEvent(m_ic_OnRegisterRequiredEvent);
            m_ic.OnError += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnDisconnected += new ICControl.DisconnectEvent(m_ic_OnDisconnected);
            m_ic.OnConnected += new ICControl.ConnectEvent(m_ic_OnConnected);
            m_ic.OnServerReceivedEvent += new RSIC.ServerReceivedEvent(m_ic_OnServerReceivedEvent);
            m_ic.OnSiteReceivedEvent += new RSIC.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnServerLogin += new RSIC.ServerLoginEvent(m_ic_OnServerLogin);
            m_ic.OnTxDisconnectEvent += new RSIC.TxDisconnectEvent(m_ic_OnTxDisconnectEvent);
            m_ic.OnTxConnectEvent += new RSIC.TxConnectEvent(m_ic_OnTxConnectEvent);
            m_ic.OnConnectFailEvent += new ICControl.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnSystemSettingsReceivedEvent += new RSIC.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);
            m_ic.OnSystemSettingsUpdated += new RSIC.SystemSettingsUpdatedEvent(m_ic_OnSystemSettingsUpdated);
            m_ic.OnRegisteredEvent += new RSIC.RegisteredEvent(m_ic_OnRegisteredEvent);
            m_ic.OnUpdateSysStatusEvent += new RSIC.UpdateSysStatusEvent(m_ic_OnUpdateSysStatusEvent);
            m_ic.OnCheckIsAdminUserEvent += new RSIC.CheckIsAdminUserEvent(m_ic_OnCheckIsAdminUserEvent);
            m_ic.OnRestartEventEvent += new RSIC.RestartEventEvent(m_ic_OnRestartEventEvent);
            m_connected = false;
            m_listenPort = 1024;
        }

        /// <summary>
        /// Forwarding handlers like this check for subscribers first, since raising an event with
        /// none attached throws NullReferenceException. They pass this client as sender in place of
        /// RSIC's sender.
        /// </summary>
        private void m_ic_OnRestartEventEvent(object sender)
        {
            if (this.OnRestartEventEvent != null)
            {
                this.OnRestartEventEvent(this);
            }
        }

        private void m_ic_OnCheckIsAdminUserEvent(object sender, bool isInAdminGroupUser)
        {
            if (this.OnCheckIsAdminUserEvent != null)
            {
                this.OnCheckIsAdminUserEvent(this, isInAdminGroupUser);
            }
        }
        #endregion

        #region "m_ic_OnUpdateSysStatusEvent"
        private void m_ic_OnUpdateSysStatusEvent(object sender)
        {
            if (this.OnUpdateSysStatusEvent != null)
            {
                this.OnUpdateSysStatusEvent(this);
            }
        }
        #endregion

        #region "m_ic_OnRegisteredEvent"
        private void m_ic_OnRegisteredEvent(object sender)
        {
            if (this.OnRegisteredEvent != null)
            {
                this.OnRegisteredEvent(this);
            }
        }
        #endregion

        #region "m_ic_OnSystemSettingsUpdated"
        /// <summary>
        /// Returns the ICControl.ICVERSION constant and needs no connection.
        /// </summary>
        public string GetVersionString()
        {
            return ICControl.ICVERSION;
        }
        private void m_ic_OnSystemSettingsUpdated(object sender)
        {
            if (this.OnSystemSettingsUpdated != null)
            {
                this.OnSystemSettingsUpdated(this);
            }
        }
        #endregion

        #region "m_ic_OnSystemSettingsReceivedEvent"
        private void m_ic_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {
            if (this.OnSystemSettingsReceivedEvent != null)
            {
                this.OnSystemSettingsReceivedEvent(this, settings);
            }
        }
        #endregion

        #region "m_ic_OnTxConnectEvent"
        /// <summary>
        /// msg_id is dropped: every OnTxConnectEvent subscriber is notified, with no routing
        /// through m_delegateHash.
        /// </summary>
        private void m_ic_OnTxConnectEvent(Object sender, String site_id, String user_id, int msg_id)
        {
            if (this.OnTxConnectEvent != null)
            {
                this.OnTxConnectEvent(this, site_id, user_id);
            }
        }
        #endregion

        #region "IsConnected"
        /// <summary>
        /// Reports RSIC's own m_Connected flag, which is separate from the m_connected field that
        /// Connect checks.
        /// </summary>
        public bool IsConnected()
        {
            return m_ic.m_Connected;
        }
        #endregion

        #region "m_ic_OnConnectFailEvent"
        private void m_ic_OnConnectFailEvent(Object sender)
        {
            if (this.OnConnectFailEvent != null)
            {
                this.OnConnectFailEvent(this);
            }
        }
        #endregion

        #region "m_ic_OnTxDisconnectEvent"
        /// <summary>
        /// As with the connect handler, msg_id is dropped and all subscribers are notified.
        /// </summary>
        private void m_ic_OnTxDisconnectEvent(Object sender, String site_id, String user_id, int msg_id)
        {
            if (this.OnTxDisconnectEvent != null)
            {
                this.OnTxDisconnectEvent(this, site_id, user_id);
            }
        }
        #endregion

        #region "m_ic_OnServerLogin"
        /// <summary>
        /// Runs when RSIC reports the server login. The client ID is read before OnConnected is
        /// raised, so OnConnected handlers already have m_clientID for AddUserConnection,
        /// AddSyncEvents and LogError.
        /// </summary>
        private void m_ic_OnServerLogin(Object sender)
        {
            using (RegistryKey appKey = Registry.LocalMachine.OpenSubKey("Software\\sureSIGHT\\IC"))
            {
                // GetValue returns the string "NULL" when VSClientID is missing, and the cast
                // requires the stored value to be a string.
                m_clientID = (string)appKey.GetValue("VSClientID", "NULL");
            }
            if (OnConnected != null)
                OnConnected(this);
        }
        #endregion

        #region "m_ic_OnSiteReceivedEvent"
        /// <summary>
        /// Routes a site reply to one subscriber. The delegate that GetSiteByID or
        /// GetSiteBySerialNum stored under msg_id is used only for its Target. The loop walks
        /// OnSiteReceivedEvent's invocation list, invokes the first handler whose target equals
        /// that Target, and then removes the entry.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(Object sender, SiteObj[] siteobj, int msg_id)
        {
            if (OnSiteReceivedEvent == null)
                return;
            Delegate[] invkList = OnSiteReceivedEvent.GetInvocationList();
            foreach (Delegate d in invkList)
            {
                // The lookup does not depend on d, so it gives the same result on every pass. With
                // no entry for msg_id, a warning is logged on the first pass and nothing is
                // invoked.
                Delegate delg = (Delegate)m_delegateHash[msg_id];
                if (delg != null)
                {
                    // Matching is by target object, not by method: for a delegate stored on object
                    // A, the first handler in the list that belongs to A receives the reply. If no
                    // handler matches, nothing is invoked and the entry stays in the hash.
                    if (d.Target.Equals(delg.Target))
                    {
                        Object[] objParam = new Object[2];
                        objParam[0] = this;
                        objParam[1] = siteobj;
                        // DynamicInvoke takes the arguments as an object array in the event's
                        // order (sender, sites). The break stops a second handler on the same
                        // object from also receiving this reply.
                        d.DynamicInvoke(objParam);
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null!");
                    break;
                }
            }
        }
        #endregion

        #region "m_ic_OnServerReceivedEvent"
        /// <summary>
        /// Same routing as the site handler, for replies to GetServerByID and GetServer. Only the
        /// subscriber whose target equals the stored delegate's target gets the server array.
        /// </summary>
        private void m_ic_OnServerReceivedEvent(Object sender, ServerObj[] serverobj, int msg_id)
        {
            if (OnServerReceivedEvent == null)
                return;
            Delegate[] invkList = OnServerReceivedEvent.GetInvocationList();
            //get the delegate function with correct signature to call.
            foreach (Delegate d in invkList)
            {
                Delegate delg = (Delegate)m_delegateHash[msg_id];
                if (delg != null)
                {
                    //must equals the right delegate pair.
                    if (d.Target.Equals(delg.Target))
                    {
                        Object[] objParam = new Object[2];
                        objParam[0] = this;
                        objParam[1] = serverobj;
                        d.DynamicInvoke(objParam);
                        // Because the entry is removed after the call, a later reply with the same
                        // msg_id finds nothing and only logs a warning.
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    DebugLog.WriteWarningLine(this, "shouldn't be null");
                    break;
                }
            }
        }
        #endregion

        #region "m_ic_OnRegisterRequiredEvent"
        private void m_ic_OnRegisterRequiredEvent(Object sender)
        {
            if (OnRegisterRequiredEvent != null)
                this.OnRegisterRequiredEvent(this);
        }
        #endregion
        #endregion

        #region "Public Methods"

        #region "CheckIsAdminGroupUser"
        /// <summary>
        /// Validates all three arguments, sends the request through RSIC and stores del under the
        /// returned msg_id. Returns that msg_id, ERR_INVALIDPARAMETER for an empty argument, or 0
        /// when RSIC or Hashtable.Add throws, as with a msg_id already in the hash.
        /// </summary>
        public int CheckIsAdminGroupUser(string username, string password, Delegate del)
        {
            try
            {
                if (username == null || username == String.Empty)
                {
                    return (int)ErrorCode.ERR_INVALIDPARAMETER;
                }

                if (password == null || password == String.Empty)
                {
                    return (int)ErrorCode.ERR_INVALIDPARAMETER;
                }

                if (del == null)
                {
                    return (int)ErrorCode.ERR_INVALIDPARAMETER;
                }

                int msg_id = m_ic.CheckIsAdminGroupUser(username, password);
                m_delegateHash.Add(msg_id, del);
                return msg_id;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }
        #endregion

        #region "m_ic_OnConnected"
        /// <summary>
        /// Only sets the local flag; subscribers learn of the connection later, through OnConnected
        /// from the server-login handler.
        /// </summary>
        private void m_ic_OnConnected(Object sender)
        {
            m_connected = true;
        }
        #endregion

        #region "m_ic_OnError"
        /// <summary>
        /// Logs the message before forwarding it unchanged to OnErrorReceivedEvent.
        /// </summary>
        private void m_ic_OnError(Object sender, String message)
        {
            DebugLog.WriteExceptionLine(this, message);
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, message);
        }
        #endregion

        #region "m_ic_OnDisconnected"
        /// <summary>
        /// Clears the local flag so that Connect may be called again. The drop is reported as an
        /// error whose text is the ERR_SERVERDISCONNECTED number turned into a string, not a
        /// sentence, so subscribers must compare against that number.
        /// </summary>
        private void m_ic_OnDisconnected(Object sender)
        {
            m_connected = false;
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, ((int)ErrorCode.ERR_SERVERDISCONNECTED).ToString());
        }
        #endregion

        #region "m_ic_OnLogin"
        /// <summary>
        /// Runs when RSIC reports login. A null server ID stops the chain: no server login is sent,
        /// and the error is raised only when RSIC is not in first-run mode. Otherwise ServerLogin
        /// is sent with m_listenPort.
        /// </summary>
        private void m_ic_OnLogin(Object sender)
        {
            m_connected = true;
            m_serverID = GetMachineRSServerID();

            if (m_serverID == null)
            {
                //Show return error only if ic_firstrun keys not found
                if (!m_ic.m_Firstrun)
                {
                    if (OnErrorReceivedEvent != null)
                        OnErrorReceivedEvent(this, "PS ID not exists in computer!  Please install again!");
                }
            }
            else
            {
                ServerLogin(m_listenPort);
            }
        }
        #endregion

        #region "SetPort"
        /// <summary>
        /// Takes effect at the next login only; it does not resend ServerLogin.
        /// </summary>
        public void SetPort(short port)
        {
            m_listenPort = port;
        }
        #endregion

        #region "Connect"
        /// <summary>
        /// Starts an RSIC connection only while the local flag is false. It returns ERR_NOERROR as
        /// soon as Connect has been called, without waiting for the connection, and
        /// ERR_ALREADYCONNECTED otherwise; the outcome arrives later through the events wired in
        /// Init.
        /// </summary>
        public int Connect(String ip, int port)
        {
            if (!m_connected)
            {
                m_ic.Connect(ip, port);
                return (int)ErrorCode.ERR_NOERROR;
            }

            return (int)ErrorCode.ERR_ALREADYCONNECTED;
        }


        /// <summary>
        /// Forwards only the message text; msg_id is dropped.
        /// </summary>
        private void ic_OnErrorReceivedEvent(Object sender, int msg_id, String errorMessage)
        {
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, errorMessage);
        }
        #endregion

        #region "GetRecOrdingServerID"
        /// <summary>
        /// Asks RSIC for the ID on every call; the login handler treats a null result as no ID on
        /// this machine.
        /// </summary>
        public string GetMachineRSServerID()
        {
            return m_ic.getRecordingServerID();
        }
        #endregion

        #region "RegisterSever"
        /// <summary>
        /// Requires non-empty server_id, name and ip. m_serverID is replaced before the insert is
        /// sent, so later updates, logs and logins use the new ID whatever the insert returns.
        /// StartDate and LastDateTime each take their own DateTime.Now reading, and EventImagePort
        /// is set to 9210 here.
        /// </summary>
        public int RegisterServer(String server_id, String name, String ip, int port, int site_num)
        {
            if (server_id == null || server_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (name == null || name == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (ip == null || ip == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            m_serverID = server_id;

            ServerObj server_info = new ServerObj();
            server_info.ServerID = server_id;
            server_info.Name = name;
            server_info.Site_Num = site_num;
            server_info.StartDate = DateTime.Now;
            server_info.LastDateTime = DateTime.Now;
            server_info.IP = ip;
            server_info.Port = port;
            server_info.EventImagePort = 9210;

            return m_ic.insertServer(server_info.convertToCmsMsgParameters());
        }
        #endregion

        #region "GetSiteByID"
        /// <summary>
        /// Registers del under the returned msg_id so the site reply handler can choose the
        /// subscriber. Returns msg_id, ERR_INVALIDPARAMETER, or 0 if RSIC or Hashtable.Add throws.
        /// </summary>
        public int GetSiteByID(String site_id, Delegate del)
        {
            try
            {
                if (site_id == null || site_id == String.Empty)
                {
                    return (int)ErrorCode.ERR_INVALIDPARAMETER;
                }

                if (del == null)
                {
                    return (int)ErrorCode.ERR_INVALIDPARAMETER;
                }

                //Build the parameters array
                SiteObj site_info = new SiteObj();
                // Only SiteID is filled in on the query object; GetSiteBySerialNum fills in
                // Serial_Num instead.
                site_info.SiteID = site_id;

                int msg_id = m_ic.getSite(site_info.convertToCmsMsgParameters());
                m_delegateHash.Add(msg_id, del);

                return msg_id;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }
        #endregion

        #region "GetSiteBySerialNum"
        /// <summary>
        /// Works like GetSiteByID but is keyed by serial number and has no try block. An exception
        /// from RSIC, or a duplicate msg_id in Hashtable.Add, reaches the caller instead of giving
        /// 0.
        /// </summary>
        public int GetSiteBySerialNum(String serial_num, Delegate del)
        {
            if (serial_num == null || serial_num == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (del == null)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            //Build the parameters array
            SiteObj site_info = new SiteObj();
            site_info.Serial_Num = serial_num;

            int msg_id = m_ic.getSite(site_info.convertToCmsMsgParameters());
            m_delegateHash.Add(msg_id, del);

            return msg_id;
        }
        #endregion

        #region "UpdateServer"
        /// <summary>
        /// Sends the caller's ServerObj as it is. Unlike the Set methods below, it neither
        /// validates nor fills in m_serverID, and a null argument throws NullReferenceException.
        /// </summary>
        public int UpdateServer(ServerObj server_parameters)
        {
            return m_ic.updateServer(server_parameters.convertToCmsMsgParameters());
        }
        #endregion

        #region "SetServerName"
        /// <summary>
        /// SetServerName, SetServerConnection and SetSiteNum each send a partial ServerObj keyed by
        /// m_serverID with only their own fields set. They therefore need m_serverID from login or
        /// RegisterServer first.
        /// </summary>
        public int SetServerName(string name)
        {
            if (name == null || name == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            ServerObj server_info = new ServerObj();
            server_info.ServerID = m_serverID;
            server_info.Name = name;

            return m_ic.updateServer(server_info.convertToCmsMsgParameters());
        }
        #endregion

        #region "SetServerConnection"
        /// <summary>
        /// Only ip is checked; port is passed as given.
        /// </summary>
        public int SetServerConnection(string ip, int port)
        {
            if (ip == null || ip == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            ServerObj server_info = new ServerObj();
            server_info.ServerID = m_serverID;
            server_info.IP = ip;
            server_info.Port = port;

            return m_ic.updateServer(server_info.convertToCmsMsgParameters());
        }
        #endregion

        #region "SetSiteNum"
        /// <summary>
        /// site_num is passed without a range check.
        /// </summary>
        public int SetSiteNum(int site_num)
        {
            ServerObj server_info = new ServerObj();
            server_info.ServerID = m_serverID;
            server_info.Site_Num = site_num;

            return m_ic.updateServer(server_info.convertToCmsMsgParameters());
        }
        #endregion

        #region "GetServerByID"
        /// <summary>
        /// Server query by ID; del is stored under the returned msg_id for the server reply
        /// handler, and exceptions are not caught here.
        /// </summary>
        public int GetServerByID(String server_id, Delegate del)
        {
            if (server_id == null || server_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (del == null)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            //Build the parameters array
            ServerObj server_info = new ServerObj();
            server_info.ServerID = server_id;

            int msg_id = m_ic.getServer(server_info.convertToCmsMsgParameters());
            m_delegateHash.Add(msg_id, del);

            return msg_id;
        }
        #endregion

        #region "GetServer(Delegate)"
        /// <summary>
        /// Sends the server query with an empty parameter list and registers del under msg_id, as
        /// GetServerByID does.
        /// </summary>
        public int GetServer(Delegate del)
        {
            if (del == null)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            int msg_id = m_ic.getServer(new ArrayList());
            m_delegateHash.Add(msg_id, del);

            return msg_id;
        }
        #endregion

        #region "Sync Methods"
        #region "InitSync"
        /// <summary>
        /// Creates fresh, empty batches and drops anything added before; each batch's type string
        /// names the kind of object it holds. It must run before the Add methods and StartSync,
        /// since the fields are null until then.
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
        #endregion

        #region "AddSyncTxerConnection"
        /// <summary>
        /// Queues a record stamped with m_serverID; nothing is sent until StartSync. Throws
        /// NullReferenceException if InitSync has not run.
        /// </summary>
        public int AddSyncTxerConnection(String site_id, TxerConnectionState state, TxerConnectionType type, TxerConnectionOperation operation)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            TxerConnectionObj txerconn = new TxerConnectionObj();
            txerconn.serverID = m_serverID;
            txerconn.siteID = site_id;
            txerconn.state = state;
            txerconn.type = type;
            txerconn.operation = operation;

            m_syncTxer.Add(txerconn);

            return (int)ErrorCode.ERR_NOERROR;
        }
        #endregion

        #region "AddUserConnection"
        /// <summary>
        /// Stamps the record with m_clientID, which is null until the server-login handler has read
        /// it from the registry.
        /// </summary>
        public int AddUserConnection(String site_id, String user_id, UserConnectionState state)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (user_id == null || user_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            UserConnectionObj userconn = new UserConnectionObj();
            userconn.clientID = m_clientID;
            userconn.siteID = site_id;
            userconn.userID = user_id;
            userconn.state = state;

            m_syncUser.Add(userconn);

            return (int)ErrorCode.ERR_NOERROR;
        }
        #endregion

        #region "AddSyncEvents"
        /// <summary>
        /// Queues an event stamped with m_clientID. Unlike LogEvent, it carries no serial number or
        /// reference code and does not read the registry.
        /// </summary>
        public int AddSyncEvents(String site_id, String user_id, FenriNia.FenriNia.EventTypes eventtype,
                                FenriNia.FenriNia.EventStatus eventstatus, int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (user_id == null || user_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }


            EventObj evt = new EventObj();
            evt.writerClientID = m_clientID;
            evt.siteID = site_id;
            evt.userID = user_id;
            evt.eventtype = eventtype;
            evt.eventstatus = eventstatus;
            evt.sourceID = source_id;
            evt.siteDateTime = sitedatetime;

            m_syncEvent.Add(evt);

            return (int)ErrorCode.ERR_NOERROR;
        }
        #endregion

        #region "StartSync"
        /// <summary>
        /// Hands the three batches to RSIC in the order Txer, user, event, then calls SendSync with
        /// m_serverID and returns its result. The batches keep their contents afterward, so a
        /// second StartSync without InitSync passes them to RSIC again.
        /// </summary>
        public int StartSync()
        {
            m_ic.syncTxerConn(m_syncTxer.convertToCmsMsgParameters());
            m_ic.syncUserConn(m_syncUser.convertToCmsMsgParameters());
            m_ic.syncEvents(m_syncEvent.convertToCmsMsgParameters());

            return m_ic.SendSync(m_serverID);
        }
        #endregion
        #endregion

        #region "LogAlarmImageLog"
        /// <summary>
        /// Logs an alarm image record at once, stamped with m_serverID.
        /// </summary>
        public int LogAlarmImageLog(String site_id, DateTime eventDateTime, ushort camera, AlarmImageStatus status)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            AlarmImage img = new AlarmImage();
            img.siteID = site_id;
            img.eventDateTime = eventDateTime;
            img.camera = camera;
            img.status = status;
            img.serverID = m_serverID;

            return m_ic.logAlarmImageLog(img.convertToCmsMsgParameters());
        }
        #endregion

        #region "LogTxerConnection"

        #region "obj"
        /// <summary>
        /// Full form that sets state, type and operation together. The three overloads below each
        /// set just one of them and leave the other two at TxerConnectionObj's defaults. user_id is
        /// not validated in any overload.
        /// </summary>
        public int LogTxerConnection(String site_id, String user_id, TxerConnectionState state, TxerConnectionType type,
                                    TxerConnectionOperation operation, DateTime siteDateTime)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            TxerConnectionObj txerObj = new TxerConnectionObj();
            txerObj.serverID = m_serverID;
            txerObj.siteID = site_id;
            txerObj.userID = user_id;
            txerObj.type = type;
            txerObj.state = state;
            txerObj.operation = operation;
            txerObj.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerObj.convertToCmsMsgParameters());
        }
        #endregion

        #region "state"
        /// <summary>
        /// Sends only the state, with type and operation left unset.
        /// </summary>
        public int LogTxerConnection(String site_id, String user_id, TxerConnectionState state, DateTime siteDateTime)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            TxerConnectionObj txerObj = new TxerConnectionObj();
            txerObj.serverID = m_serverID;
            txerObj.siteID = site_id;
            txerObj.userID = user_id;
            txerObj.state = state;
            txerObj.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerObj.convertToCmsMsgParameters());
        }
        #endregion

        #region "type"
        /// <summary>
        /// Sends only the type, with state and operation left unset.
        /// </summary>
        public int LogTxerConnection(String site_id, String user_id, TxerConnectionType type, DateTime siteDateTime)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            TxerConnectionObj txerObj = new TxerConnectionObj();
            txerObj.serverID = m_serverID;
            txerObj.siteID = site_id;
            txerObj.userID = user_id;
            txerObj.type = type;
            txerObj.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerObj.convertToCmsMsgParameters());
        }
        #endregion

        #region "operation"
        /// <summary>
        /// Sends only the operation, with state and type left unset.
        /// </summary>
        public int LogTxerConnection(String site_id, String user_id, TxerConnectionOperation operation, DateTime siteDateTime)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            TxerConnectionObj txerObj = new TxerConnectionObj();
            txerObj.serverID = m_serverID;
            txerObj.siteID = site_id;
            txerObj.userID = user_id;
            txerObj.operation = operation;
            txerObj.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerObj.convertToCmsMsgParameters());
        }
        #endregion

        #endregion

        #region "LogsoftwareSetting"
        /// <summary>
        /// Reads the client ID from the registry on every call instead of using m_clientID, so it
        /// does not depend on server login; "NULL" is used when the value is missing. clientType is
        /// fixed to "VS".
        /// </summary>
        public int LogSoftwareSetting(SoftwareOperation operation,string remarks)
        {
            string clientid = "";
            using (RegistryKey appKey = Registry.LocalMachine.OpenSubKey("Software\\sureSIGHT\\IC"))
            {
                clientid = (string)appKey.GetValue("VSClientID", "NULL");
            }

            SoftwareOperationObj obj = new SoftwareOperationObj();
            obj.clientID = clientid;
            obj.clientType = "VS";
            obj.operation = operation;
            obj.remarks = remarks;
            return m_ic.logSoftwareSetting(obj.convertToCmsMsgParameters());
        }
        #endregion

		#region "LogEvent"
        /// <summary>
        /// Logs one event at once, with the registry client ID, serial number and reference code.
        /// Only site_id is required, so user_id, serialNo and refCode may be empty.
        /// </summary>
        public int LogEvent(String	site_id, String user_id,
							String serialNo,String refCode, 
							FenriNia.FenriNia.EventTypes eventtype,
                            FenriNia.FenriNia.EventStatus eventstatus, 
							int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            string clientid = "";
            using (RegistryKey appKey = Registry.LocalMachine.OpenSubKey("Software\\sureSIGHT\\IC"))
            {
                clientid = (string)appKey.GetValue("VSClientID", "NULL");
            }

            EventObj obj = new EventObj();
            obj.writerClientID = clientid;
            obj.siteID = site_id;
            obj.userID = user_id;
            obj.eventtype = eventtype;
            obj.eventstatus = eventstatus;
            obj.sourceID = source_id;
            obj.siteDateTime = sitedatetime;
			obj.serialNo = serialNo;
			obj.refCode = refCode;
            return m_ic.logEvent(obj.convertToCmsMsgParameters());
        }
        #endregion

        #region "LogUserConnection"
        /// <summary>
        /// Requires site_id and user_id. The client ID comes from the registry on each call, as in
        /// LogEvent.
        /// </summary>
        public int LogUserConnection(String site_id, String user_id, UserConnectionState state)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (user_id == null || user_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            string clientid = "";
            using (RegistryKey appKey = Registry.LocalMachine.OpenSubKey("Software\\sureSIGHT\\IC"))
            {
                clientid = (string)appKey.GetValue("VSClientID", "NULL");
            }

            UserConnectionObj obj = new UserConnectionObj();
            obj.clientID = clientid;
            obj.siteID = site_id;
            obj.userID = user_id;
            obj.state = state;

            return m_ic.logUserConn(obj.convertToCmsMsgParameters());
        }
        /// <summary>
        /// Same as the overload above, with remarks added to the record; remarks is not checked.
        /// </summary>
        public int LogUserConnection(String site_id, String user_id, UserConnectionState state,string remarks)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            if (user_id == null || user_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            string clientid = "";
            using (RegistryKey appKey = Registry.LocalMachine.OpenSubKey("Software\\sureSIGHT\\IC"))
            {
                clientid = (string)appKey.GetValue("VSClientID", "NULL");
            }

            UserConnectionObj obj = new UserConnectionObj();
            obj.clientID = clientid;
            obj.siteID = site_id;
            obj.userID = user_id;
            obj.state = state;
            obj.remarks = remarks;

            return m_ic.logUserConn(obj.convertToCmsMsgParameters());
        }
        #endregion
        #region "LogError"
        /// <summary>
        /// Unlike the other log methods, passes m_clientID, so it depends on the server-login
        /// handler having run. user_id is not checked.
        /// </summary>
        public int LogError(String site_id, String user_id, short errorCode)
        {
            if (site_id == null || site_id == String.Empty)
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            return m_ic.logError(m_clientID,site_id, user_id, errorCode);
        }
        #endregion

        #region "ServerLogin"
        /// <summary>
        /// Sends m_serverID, the given port and the current time. The login handler calls this
        /// overload with m_listenPort.
        /// </summary>
        public int ServerLogin(short port)
        {
            //Build the parameters array
            ServerObj parameters = new ServerObj();
            parameters.ServerID = m_serverID;
            parameters.Port = port;
            parameters.LastDateTime = DateTime.Now;

            return m_ic.serverLogin(parameters.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Leaves Port unset on the ServerObj; otherwise matches the overload above.
        /// </summary>
        public int ServerLogin()
        {
            //Build the parameters array
            ServerObj parameters = new ServerObj();
            parameters.ServerID = m_serverID;
            parameters.LastDateTime = DateTime.Now;

            return m_ic.serverLogin(parameters.convertToCmsMsgParameters());
        }
        #endregion

        #region "LockSite"
        /// <summary>
        /// Passes the site ID and lock flag straight to RSIC; only site_id is checked.
        /// </summary>
        public int LockSite(String site_id, bool lock_value)
        {
            if (site_id == null || site_id.Equals(String.Empty))
            {
                return (int)ErrorCode.ERR_INVALIDPARAMETER;
            }

            return m_ic.locktxer(site_id, lock_value);
        }
        #endregion

        #region "ClearAllTxerConnection"
        /// <summary>
        /// Builds the parameter list by hand, with a single Server_ID entry set to m_serverID,
        /// instead of through a parameter object.
        /// </summary>
        public int ClearAllTxerConnection()
        {
            ArrayList parameters = new ArrayList();
            Parameter p1 = new Parameter("Server_ID", m_serverID);
            parameters.Add(p1);

            return m_ic.clrTxerConn(parameters);
        }
        #endregion

        #region "GetSystemSetting"
        /// <summary>
        /// No delegate is registered here; unlike site and server replies,
        /// OnSystemSettingsReceivedEvent is forwarded to every subscriber.
        /// </summary>
        public int GetSystemSettings()
        {
            return m_ic.getSysSettings(new ArrayList());
        }
        #endregion

        #region "AddSystemSetting"
        /// <summary>
        /// Add, Update and Remove perform no argument checks and pass the values through as given.
        /// </summary>
        public int AddSystemSettings(string category, string type, string value)
        {
            SystemSettings system_settings = new SystemSettings();
            system_settings.category = category;
            system_settings.type = type;
            system_settings.value = value;

            return m_ic.insertSysSettings(system_settings.convertToCmsMsgParameters());
        }
        #endregion

        #region "UpdateSystemSetting"
        public int UpdateSystemSettings(string category, string type, string value)
        {
            SystemSettings system_settings = new SystemSettings();
            system_settings.category = category;
            system_settings.type = type;
            system_settings.value = value;

            return m_ic.updateSysSettings(system_settings.convertToCmsMsgParameters());
        }
        #endregion

        #region "RemoveSystemSetting"
        /// <summary>
        /// Sends only category and type, with value left unset.
        /// </summary>
        public int RemoveSystemSettings(string category, string type)
        {
            SystemSettings system_settings = new SystemSettings();
            system_settings.category = category;
            system_settings.type = type;

            return m_ic.deleteSysSettings(system_settings.convertToCmsMsgParameters());
        }
        #endregion

        #region "Dispose"
        /// <summary>
        /// Releases the inner RSIC; the handlers subscribed in Init stay attached to it.
        /// </summary>
        public void Dispose()
        {
            m_ic.Dispose();
        }
        #endregion

        #endregion
    }
}
