/*
 * Wraps a VSIC connection and re-raises its notifications as events whose sender is this wrapper.
 * Its public methods build GarraRex parameter objects and pass them to VSIC as requests. Replies
 * to site, server and customer lookups are routed through m_delegateHash: each request stores the
 * caller's delegate under the returned message id, and the reply handler invokes only the
 * subscriber bound to that same object. Connecting runs in stages: Connect opens the link, VSIC's
 * login makes this class look up the server ID and send ServerLogin, and the server-login reply
 * reads the client ID and raises OnConnected. InitSync must run before the sync Add methods and
 * StartSync, which sends the three queued batches and then SendSync.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Collections.Generic;
using GarraRex.DebugTools;
using GarraRex.Objects;
using static GarraRex.CmsMsg;

#endregion

namespace IC
{
	/// <summary>
	/// Summary description for VSInfoClient.
	/// </summary>
    public class VSInfoClient
    {
        #region DelegateEvent

        /// <summary>
        /// Raised with VSIC's error text, and on disconnect with the VSSocD code written as its
        /// decimal text, so handlers receive both forms through the same event.
        /// </summary>
        public delegate void ErrorReceivedEvent(object sender, string errorMessage);
        public event ErrorReceivedEvent OnErrorReceivedEvent;

        /// <summary>
        /// Forwarded unchanged when VSIC reports that a connect attempt failed; m_connected is not
        /// touched on this path.
        /// </summary>
        public delegate void ConnectFailEvent(object sender);
        public event ConnectFailEvent OnConnectFailEvent;

        /// <summary>
        /// Forwarded as is when VSIC asks for registration; it is separate from the error raised in
        /// m_ic_OnLogin when no server ID is found.
        /// </summary>
        public delegate void RegisterEvent(object sender);
        public event RegisterEvent OnRegisterRequiredEvent;

        /// <summary>
        /// Raised only after the server-login reply has been handled and m_clientID has been read,
        /// not when the socket connects; VSIC's own connect only sets m_connected.
        /// </summary>
        public delegate void ConnectEvent(object sender);
        public event ConnectEvent OnConnected;

        /// <summary>
        /// Delivered only to the subscriber whose bound object matches the delegate passed to
        /// GetSiteByID or GetSiteBySerialNum for that message id; every other subscriber is skipped
        /// for that reply.
        /// </summary>
        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj);
        public event SiteReceivedEvent OnSiteReceivedEvent;

        /// <summary>
        /// Same routing as the site event, fed by the delegates stored by GetServerByID and
        /// GetServer.
        /// </summary>
        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj);
        public event ServerReceivedEvent OnServerReceivedEvent;

        /// <summary>
        /// Forwarded to all subscribers; the message id that VSIC supplies is dropped before this
        /// event is raised.
        /// </summary>
        public delegate void TxDisconnectEvent(object sender, string site_id, string user_id);
        public event TxDisconnectEvent OnTxDisconnectEvent;

        public delegate void TxConnectEvent(object sender, string site_id, string user_id);
        public event TxConnectEvent OnTxConnectEvent;

        /// <summary>
        /// Carries the site ID and the lock flag exactly as VSIC reports them; LockSite is the
        /// request side of the same exchange.
        /// </summary>
        public delegate void TxLockEvent(object sender, string site_id, bool lock_value);
        public event TxLockEvent OnTxLockEvent;

        public delegate void TxSyncEvent(object sender);
        public event TxSyncEvent OnTxSyncEvent;

        public delegate void UpdateSysStatusEvent(object sender);
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        public delegate void SystemSettingsUpdatedEvent(object sender);
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated;

        public delegate void RegisteredEvent(object sender);
        public event RegisteredEvent OnRegisteredEvent;

        /// <summary>
        /// Like the site and server events, only the subscriber matched through the delegate stored
        /// by GetCustomer receives the two parallel arrays.
        /// </summary>
        public delegate void CustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names);
        public event CustomerReceivedEvent OnCustomerReceivedEvent;

        /// <summary>
        /// Raised for every subscriber; the delegate that CheckIsAdminGroupUser stores under the
        /// message id is not consulted here.
        /// </summary>
        public delegate void CheckIsAdminUserEvent(object sender, Boolean isInAdminGroupUser);
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;

        public delegate void RestartEventEvent(object sender);
        public event RestartEventEvent OnRestartEventEvent;

        #endregion

       /// <summary>
       /// Defines the different values of VSState 
       /// </summary>
        #region ENUM VSState
        public enum VSState
        {
            NotDefined = -1,
            Inactive = 0,
            Active = 1
        }
        #endregion

        #region sync datas
        /// <summary>
        /// Pending sync batches for the three record kinds; they stay null until InitSync, so
        /// AddSyncTxerConnection, AddUserConnection, AddSyncEvents and StartSync all depend on it
        /// having run first.
        /// </summary>
        private GarraRex.Objects.ArrayObj m_syncTxer;
        private GarraRex.Objects.ArrayObj m_syncUser;
        private GarraRex.Objects.ArrayObj m_syncEvent;

        #endregion


		#region Variable Declaration
		/// <summary>
		/// The hastable that stores delegate
		/// </summary>
		private System.Collections.Hashtable m_delegateHash;

        /// <summary>
        /// Stores an instance of VSIC
        /// </summary>
		private VSIC m_ic;

        /// <summary>
        /// Indicates whether the console is connected to the server or not
        /// </summary>
        private bool m_connected;

        /// <summary>
        /// Stores the server ID
        /// </summary>
		private string m_serverID;

        /// <summary>
        /// Stores the client ID
        /// </summary>
		private string m_clientID;

        /// <summary>
        /// Stores the listen port
        /// </summary>
        private short m_listenPort;
		#endregion

    	/// <summary>
        /// Class construct for calling the initialisation
        /// </summary>
        public VSInfoClient()
		{
        	// All setup lives in Init, so the wrapper can Connect as soon as it has been
        	// constructed.
        	Init();
		}

        /// <summary>
        /// Initialization 
        /// </summary>
        private void Init()
        {
			// The pending-request table must exist before any request method runs, because each of
			// those methods stores its delegate here, keyed by message id.
			m_delegateHash = new Hashtable();
			// The subscriptions are made once, against this single VSIC instance; each handler
			// below rewraps the notification so that consumers see this wrapper as the sender.
			m_ic = new VSIC();
            m_ic.OnLogin += new ICControl.LoginEvent(m_ic_OnLogin);
            m_ic.OnRegisterRequiredEvent += new VSIC.RegisterEvent(m_ic_OnRegisterRequiredEvent);
            m_ic.OnError += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnDisconnected += new ICControl.DisconnectEvent(m_ic_OnDisconnected);
			m_ic.OnConnected += new ICControl.ConnectEvent(m_ic_OnConnected);
            m_ic.OnServerReceivedEvent += new VSIC.ServerReceivedEvent(m_ic_OnServerReceivedEvent);
            m_ic.OnSiteReceivedEvent += new VSIC.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnServerLogin += new VSIC.ServerLoginEvent(m_ic_OnServerLogin);
            m_ic.OnTxDisconnectEvent += new VSIC.TxDisconnectEvent(m_ic_OnTxDisconnectEvent);
            m_ic.OnTxConnectEvent += new VSIC.TxConnectEvent(m_ic_OnTxConnectEvent);
            m_ic.OnConnectFailEvent += new ICControl.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnTxSyncEvent += new VSIC.TxSyncEvent(m_ic_OnTxSyncEvent);
            m_ic.OnUpdateSysStatusEvent += new VSIC.UpdateSysStatusEvent(m_ic_OnUpdateSysStatusEvent);
            m_ic.OnTxLockEvent += new VSIC.TxLockEvent(m_ic_OnTxLockEvent);
            m_ic.OnSystemSettingsReceivedEvent += new VSIC.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);
            m_ic.OnSystemSettingsUpdated += new VSIC.SystemSettingsUpdatedEvent(m_ic_OnSystemSettingsUpdated);
            m_ic.OnRegisteredEvent += new VSIC.RegisteredEvent(m_ic_OnRegisteredEvent);
            m_ic.OnCustomerReceivedEvent += new VSIC.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
            m_ic.OnCheckIsAdminUserEvent += new VSIC.CheckIsAdminUserEvent(m_ic_OnCheckIsAdminUserEvent);
            m_ic.OnRestartEventEvent += new VSIC.RestartEventEvent(m_ic_OnRestartEventEvent);
            // Starts disconnected so that the first Connect call reaches VSIC.
            m_connected = false;
            // Default listen port sent by ServerLogin from m_ic_OnLogin; SetPort has to be called
            // before the login notification arrives to change what is sent.
            m_listenPort = 1024;
        }

        private void m_ic_OnRestartEventEvent(object sender)
        {
            // Forwarded with this wrapper as sender; the original sender from VSIC is dropped, as
            // in the other plain forwarding handlers.
            if (OnRestartEventEvent != null)
            {
                OnRestartEventEvent(this);
            }
        }

        private void m_ic_OnCheckIsAdminUserEvent(object sender, bool isInAdminGroupUser)
        {
            if (OnCheckIsAdminUserEvent != null)
            {
                OnCheckIsAdminUserEvent(this, isInAdminGroupUser);
            }
        }

        private void m_ic_OnUpdateSysStatusEvent(object sender)
        {
            if (OnUpdateSysStatusEvent != null)
            {
                OnUpdateSysStatusEvent(this);
            }
        }

        /// <summary>
        /// Routes a customer reply back to its requester. It looks up the delegate stored under
        /// msg_id, walks the public event's subscribers, invokes the first whose Target equals that
        /// delegate's Target, and then removes the entry.
        /// </summary>
        private void m_ic_OnCustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id)
        {
            // Matching is by the object a delegate is bound to, not by its method. For example, if
            // form A requested message 5 and forms A and B both subscribed, only A's handler runs
            // for reply 5.
            foreach (Delegate del in OnCustomerReceivedEvent.GetInvocationList())
            {
                // The lookup is repeated for each subscriber, but it yields the same entry every
                // time, since nothing changes the table inside the loop until a match is found.
                Delegate locald = ((Delegate)m_delegateHash[msg_id]);
                if (locald != null)
                {
                    if (del.Target.Equals(locald.Target))
                    {
                        del.DynamicInvoke(new object[] { this, customer_ids, company_names });
                        // The entry is removed only after a matching subscriber has run; if no
                        // subscriber matches, the delegate stays in the table under msg_id.
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    // An unknown msg_id means no caller is waiting; the reply is dropped after a
                    // warning and no subscriber is called.
                    DebugLog.WriteWarningLine(this, "shouldn't be null!");
                    break;
                }
            }
        }

        private void m_ic_OnRegisteredEvent(object sender)
        {
            if( OnRegisteredEvent != null)
            {
                OnRegisteredEvent(this);
            }
        }

        /// <summary>
        /// Returns the ICControl version constant; nothing is queried from the server.
        /// </summary>
        public string GetVersionString()
        {
            return ICControl.ICVERSION;
        }

        private void m_ic_OnSystemSettingsUpdated(object sender)
        {
            if (OnSystemSettingsUpdated != null)
            {
                OnSystemSettingsUpdated(this);
            }
        }

        /// <summary>
        /// The settings array is passed through without copying or filtering.
        /// </summary>
        private void m_ic_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {
            if (OnSystemSettingsReceivedEvent != null)
            {
                OnSystemSettingsReceivedEvent(this, settings);
            }
        }

        private void m_ic_OnTxLockEvent(object sender, string site_id, bool lock_value)
        {
            if (OnTxLockEvent != null)
            {
                OnTxLockEvent(this, site_id, lock_value);
            }
        }

        private void m_ic_OnTxSyncEvent(object sender)
        {
            if (OnTxSyncEvent != null)
            {
                OnTxSyncEvent(this);
            }
        }

        /// <summary>
        /// msg_id is not used; every subscriber receives the connect notice.
        /// </summary>
        private void m_ic_OnTxConnectEvent(object sender, string site_id, string user_id, int msg_id)
        {
            if (OnTxConnectEvent != null)
            {
                OnTxConnectEvent(this, site_id, user_id);
            }
        }

        private void m_ic_OnConnectFailEvent(object sender)
        {
            if (OnConnectFailEvent != null)
            {
                OnConnectFailEvent(this);
            }
        }

        private void m_ic_OnTxDisconnectEvent(object sender, string site_id, string user_id, int msg_id)
        {
            if (OnTxDisconnectEvent != null)
            {
                OnTxDisconnectEvent(this, site_id, user_id);
            }
        }

        /// <summary>
        /// On server login the client ID is read again from HKLM\Software\ixdeVo\IC; if the value
        /// is missing the text "NULL" is stored, not a null reference. OnConnected is raised only
        /// after m_clientID is set, so handlers that queue user connections or events see the
        /// current ID.
        /// </summary>
        private void m_ic_OnServerLogin(object sender)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC");
            m_clientID = (string)key.GetValue("VSClientID", "NULL");
            key.Close();

            if (OnConnected != null)
            {
                OnConnected(this);
            }
        }

        /// <summary>
        /// Same routing as the customer reply, except that an empty subscriber list returns early,
        /// before any lookup.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            if (OnSiteReceivedEvent == null)
                return;
            foreach (Delegate del in OnSiteReceivedEvent.GetInvocationList())
            {
                Delegate locald = ((Delegate)m_delegateHash[msg_id]);
                if (locald != null)
                {
                    if (del.Target.Equals(locald.Target))
                    {
                        // DynamicInvoke passes the arguments in the order sender, array, so the
                        // subscribed method must accept (object, SiteObj[]) or the call throws.
                        del.DynamicInvoke(new object[] { this, siteobj });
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

        /// <summary>
        /// Server replies use the same msg_id routing as site replies; the entry is consumed on the
        /// first matching subscriber.
        /// </summary>
        private void m_ic_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
        {
            if (OnServerReceivedEvent == null)
                return;
            foreach (Delegate del in OnServerReceivedEvent.GetInvocationList())
            {
                Delegate locald = ((Delegate)m_delegateHash[msg_id]);
                if (locald != null)
                {
                    if (del.Target.Equals(locald.Target))
                    {
                        // The arguments are ordered sender, then the ServerObj array, matching the
                        // ServerReceivedEvent signature.
                        del.DynamicInvoke(new object[] { this, serverobj });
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

        private void m_ic_OnRegisterRequiredEvent(object sender)
        {
            if (OnRegisterRequiredEvent != null)
            {
                OnRegisterRequiredEvent(this);
            }
        }

		/// <summary>
		/// A socket-level connect only marks the link as up; the public OnConnected waits until
		/// server login completes in m_ic_OnServerLogin.
		/// </summary>
		private void m_ic_OnConnected(object sender)
		{
            m_connected = true;
		}

        /// <summary>
        /// Each error is written to the debug log before subscribers see it, so the message is
        /// recorded even when no handler is attached.
        /// </summary>
        private void m_ic_OnError(object sender, string message)
        {
            DebugLog.WriteExceptionLine(this, message);
            if (OnErrorReceivedEvent != null)
            {
                OnErrorReceivedEvent(this, message);
            }
        }

        /// <summary>
        /// Clearing the flag lets a later Connect call open a new connection.
        /// </summary>
        private void m_ic_OnDisconnected(object sender)
        {
            m_connected = false;
            if (OnErrorReceivedEvent != null)				
		    {
                // The VSSocD enum value is cast to short and turned into its decimal string, not
                // into the enum name.
                OnErrorReceivedEvent(this, ((short)VSIC.ErrorCode.VSSocD).ToString());
		    }
        }

        /// <summary>
        /// Runs after VSIC login. It stores the machine's server ID and, when there is one, sends
        /// ServerLogin with m_listenPort. A null ID raises an error unless VSIC reports its first
        /// run, in which case nothing is raised and no server login is sent.
        /// </summary>
        private void m_ic_OnLogin(object sender)
        {
            m_connected = true;
            m_serverID = GetMachineVSServerID();
            if (m_serverID == null)
            {
                if (!m_ic.m_Firstrun)
                {
                    if (OnErrorReceivedEvent != null)
                        OnErrorReceivedEvent(this, "Server ID not exists in computer!  Please install again!");
                }
            }
            else
            {
                ServerLogin(m_listenPort);
            }
        }

        public void SetPort(short port)
        {
            m_listenPort = port;
        }

        /// <summary>
        /// Returns 0 when a connect request is handed to VSIC and -1 when this wrapper already
        /// treats itself as connected. The outcome arrives later through OnConnectFailEvent,
        /// OnErrorReceivedEvent or, after server login, OnConnected.
        /// </summary>
        public int Connect(string ip, int port)
        {
            int ret = -1;
            if (!m_connected)
            {
                m_ic.Connect(ip, port);
                ret = 0;
            }
            return ret;
        }

		/// <summary>
		/// Forwards an error with its message id dropped.
		/// </summary>
		private void ic_OnErrorReceivedEvent(object sender, int msg_id, string errorMessage)
		{
            if (OnErrorReceivedEvent != null)
                OnErrorReceivedEvent(this, errorMessage);
		}

        #region General
        /// <summary>
        /// Obtain the register ID 
        /// </summary>
        /// <returns></returns>
        public string GetMachineVSServerID()
        {
            // The value comes straight from VSIC; m_ic_OnLogin treats a null result as meaning no
            // server ID is present on this machine.
            return m_ic.getServerID();
        }
        /// <summary>
        /// Register Server into VS server
        /// </summary>
        /// <param name="server_id">Server machine ID</param>
        /// <param name="name">Server Name</param>
        /// <param name="ip">Server IP</param>
        /// <param name="port">Server Port</param>
        /// <param name="site_num">Site number allowed to write into server</param>
        /// <returns></returns>
        public int RegisterServer(string server_id, string name, string ip, int port, int site_num, int eventImagePort)
        {
            // Server ID, name and IP are each checked for null or empty, and the first failure
            // returns VSNPrm as an int without contacting the server; site_num, port and
            // eventImagePort are not checked.
            if (server_id == null || server_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (name == null || name == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (ip == null || ip == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // m_serverID is replaced before the insert is sent, so later Set, sync and log calls
            // use this ID whatever the insert returns.
            m_serverID = server_id;
            ServerObj server = new ServerObj();
            server.ServerID = server_id;
            server.Name = name;
            server.Site_Num = site_num;
            // The start and last-seen times are both stamped with the local clock at the moment of
            // registration.
            server.StartDate = DateTime.Now;
            server.LastDateTime = DateTime.Now;
            server.IP = ip;
            server.Port = port;
            server.EventImagePort = eventImagePort;
            return m_ic.insertServer(server.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Verify that the user exists in the administrator group
        /// </summary>
        /// <param name="username">User Name</param>
        /// <param name="password">The password of the user</param>
        /// <param name="del">Delegate to be called with the result</param>
        /// <returns>The message id, an error code for missing parameters, or 0 on failure.</returns>
        public int CheckIsAdminGroupUser(string username, string password, Delegate del)
        {
            // Any exception, including Hashtable.Add rejecting a message id that is already
            // pending, is logged and reported as 0.
            try
            {
                if (username == null || username == string.Empty)
                    return ((int)VSIC.ErrorCode.VSNPrm);
                else if (password == null || password == string.Empty)
                    return ((int)VSIC.ErrorCode.VSNPrm);
                else if (del == null)
                    return ((int)VSIC.ErrorCode.VSNPrm);

                int msgId = m_ic.CheckIsAdminGroupUser(username, password);
                m_delegateHash.Add(msgId, del);

                return msgId;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Gets the transmitter account by site ID
        /// </summary>
        /// <param name="site_id"> </param>
        /// <param name="del">return an array of Site object containing the account </param>
        /// <returns>The message id, an error code when a required entry is missing,
        /// or 0 if the request could not be sent
        /// </returns>
        public int GetSiteByID(string site_id, Delegate del)
        {
            try
            {
                if (site_id == null || site_id == string.Empty)
                    return ((int)VSIC.ErrorCode.VSNPrm);
                else if (del == null)
                    return ((int)VSIC.ErrorCode.VSNPrm);

                // Only SiteID is set on the query object, so the request looks sites up by ID; the
                // reply comes back through m_ic_OnSiteReceivedEvent.
                SiteObj site = new SiteObj();
                site.SiteID = site_id;
                int msg_id = m_ic.getSite(site.convertToCmsMsgParameters());
                // A negative id means VSIC did not issue a request; the caller gets 0 and nothing
                // is stored, so no reply can be routed to it.
                if (msg_id >= 0)
                {
                    // Hashtable.Add throws if msg_id is already pending, and the catch below turns
                    // that into a return of 0.
                    m_delegateHash.Add(msg_id, del);
                    return msg_id;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Gets the transmitter account by serial number
        /// </summary>
        /// <param name="serial_num">Serial number of the transmitter</param>
        /// <param name="del">return an array of Site object containing the account </param>
        /// <returns>The message id, an error code when a required entry is missing,
        /// or 0 if the request could not be sent
        /// </returns>
        public int GetSiteBySerialNum(string serial_num, Delegate del)
        {
            try
            {
                if (serial_num == null || serial_num == string.Empty)
                    return ((int)VSIC.ErrorCode.VSNPrm);
                else if (del == null)
                    return ((int)VSIC.ErrorCode.VSNPrm);

                // Only Serial_Num is set, which makes this the serial-number form of the same
                // getSite request that GetSiteByID uses.
                SiteObj site = new SiteObj();
                site.Serial_Num = serial_num;
                int msg_id = m_ic.getSite(site.convertToCmsMsgParameters());
                if (msg_id >= 0)
                {
                    m_delegateHash.Add(msg_id, del);
                    return msg_id;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return 0;
            }
        }

        /// <summary>
        /// Gets all the accounts of all the customers
        /// </summary>
        /// <param name="del">Delegate to be called with the customer ids and company names</param>
        /// <returns>The message id, or an error code when the delegate is missing</returns>
        public int GetCustomer(Delegate del)
        {
            // Unlike the site lookups, a negative msg_id is returned to the caller unchanged and
            // no exception is caught here.
            if (del == null)
                return ((int)VSIC.ErrorCode.VSNPrm);

            int msg_id = m_ic.getCustomer();
            if (msg_id >= 0)
                m_delegateHash.Add(msg_id, del);
            return msg_id;
        }


            /// <summary>
        /// Deletes the expired event images of a server
        /// </summary>
        /// <param name="deleteDateTime">Date time before which the images are deleted</param>
        /// <param name="serverName">Name of the server</param>
        /// <returns></returns>
        public int DeleteExpiredEventImage(string deleteDateTime, string serverName)
        {
            if (deleteDateTime == null || serverName == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // The two values go as named Parameter entries, DeleteDateTime first and then
            // ServerName; the date is sent as the caller's text, unparsed.
            ArrayList al = new ArrayList();
            Parameter param = new Parameter("DeleteDateTime", deleteDateTime);
            al.Add(param);
            param = new Parameter("ServerName", serverName);
            al.Add(param);
            return m_ic.deleteExpiredEventImage(al);
        }

        /// <summary>
        /// Send the information of the Server to VS Server to allow it update
        /// </summary>
        /// <param name="server_parameters">Server information</param>
        /// <returns></returns>
        public int UpdateServer(ServerObj server_parameters)
        {
            // The whole object is converted, so the caller decides which fields, ServerID
            // included, are sent.
            return m_ic.updateServer(server_parameters.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Send the information of the Server to VS Server to allow it update
        /// </summary>
        public int SetServerName(string name)
        {
            if (name == null || name == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Only ServerID, taken from m_serverID, and Name are set. m_serverID is filled by
            // m_ic_OnLogin or RegisterServer, so one of those has to have run first.
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.Name = name;
            return m_ic.updateServer( server.convertToCmsMsgParameters() );
        }

        /// <summary>
        /// Send the information of the Server to VS Server to allow it update
        /// </summary>
        /// <param name="ip">Server ip</param>
        /// <param name="port">Server port</param>
        /// <param name="eventImagePort">Event image port</param>
        /// <returns></returns>
        public int SetServerConnection(string ip, int port, int eventImagePort)
        {
            if (ip == null || ip == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // ServerID from m_serverID plus the new IP, port and event image port are set; the
            // ports are not range-checked.
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.IP = ip;
            server.Port = port;
            server.EventImagePort = eventImagePort;
            return m_ic.updateServer(server.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Send the site number of the Server to VS Server to allow it update
        /// </summary>
        /// <param name="site_num">Site number</param>
        /// <returns></returns>
        public int SetSiteNum(int site_num)
        {
            // site_num is sent as given, with no range check, under the current m_serverID.
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.Site_Num = site_num;
            return m_ic.updateServer(server.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Get Server information from VS Server by server Id.
        /// </summary>
        /// <param name="server_id">serverID to retrieve info</param>
        /// <param name="del">return the server object into the delegate.</param>
        /// <returns></returns>
        public int GetServerByID(string server_id, Delegate del)
        {
            if (server_id == null || server_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (del == null)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Only ServerID is set for the query; a negative msg_id from VSIC is returned
            // unchanged and no delegate is stored for it.
            ServerObj server = new ServerObj();
            server.ServerID = server_id;
            int msg_id = m_ic.getServer(server.convertToCmsMsgParameters());
            if (msg_id >= 0)
                m_delegateHash.Add(msg_id, del);
            return msg_id;
        }

        /// <summary>
        /// Get Server list from VS Server.
        /// </summary>
        /// <param name="del">return server list after completing</param>
        /// <returns></returns>
        public int GetServer(Delegate del)
        {
            if (del == null)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Sends an empty parameter list, where GetServerByID sends a ServerID; the reply is
            // routed through m_ic_OnServerReceivedEvent.
            int msg_id = m_ic.getServer(new ArrayList());
            if (msg_id >= 0)
                m_delegateHash.Add(msg_id, del);
            return msg_id;
        }

        #region "sync datas"

        public void InitSync()
        {
            // Creates fresh, empty batches and discards anything queued before; each batch is
            // tagged with the name of the record class it holds.
            m_syncTxer = new GarraRex.Objects.ArrayObj();
            m_syncTxer.type = "TxerConnectionObj";
            m_syncUser = new GarraRex.Objects.ArrayObj();
            m_syncUser.type = "UserConnectionObj";
            m_syncEvent = new GarraRex.Objects.ArrayObj();
            m_syncEvent.type = "EventObj";
        }
        /// <summary>
        /// Queues a record stamped with m_serverID without sending it; returns 0, or VSNPrm when
        /// site_id is missing.
        /// </summary>
        public int AddSyncTxerConnection(string site_id, GarraRex.Objects.TxerConnectionState state, GarraRex.Objects.TxerConnectionType type, GarraRex.Objects.TxerConnectionOperation operation)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            TxerConnectionObj txerConnection = new TxerConnectionObj();
            txerConnection.serverID = m_serverID;
            txerConnection.siteID = site_id;
            txerConnection.state = state;
            txerConnection.type = type;
            txerConnection.operation = operation;
            m_syncTxer.Add(txerConnection);
            return 0;
        }

        public int AddUserConnection(string site_id, string user_id, GarraRex.Objects.UserConnectionState state)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (user_id == null || user_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            UserConnectionObj userConnection = new UserConnectionObj();
            // m_clientID is set only in m_ic_OnServerLogin, so records queued before server login
            // carry a null client ID; the Log methods read the registry instead.
            userConnection.clientID = m_clientID;
            userConnection.siteID = site_id;
            userConnection.userID = user_id;
            userConnection.state = state;
            m_syncUser.Add(userConnection);
            return 0;
        }

        public int AddSyncEvents(string site_id, string user_id, FenriNia.FenriNia.EventTypes eventtype, FenriNia.FenriNia.EventStatus eventstatus, int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (user_id == null || user_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            EventObj eventObj = new EventObj();
            // The writer ID comes from m_clientID, with the same server-login dependency as
            // AddUserConnection; nothing is sent until StartSync.
            eventObj.writerClientID = m_clientID;
            eventObj.siteID = site_id;
            eventObj.userID = user_id;
            eventObj.eventtype = eventtype;
            eventObj.eventstatus = eventstatus;
            eventObj.sourceID = source_id;
            eventObj.siteDateTime = sitedatetime;
            m_syncEvent.Add(eventObj);
            return 0;
        }
        /// <summary>
        /// Sends the transmitter, user and event batches in that order, then SendSync with
        /// m_serverID. Only SendSync's result is returned, and the batches are not cleared, so
        /// InitSync has to run again before the next round is built.
        /// </summary>
        public int StartSync()
        {
            m_ic.syncTxerConn(m_syncTxer.convertToCmsMsgParameters());
            m_ic.syncUserConn(m_syncUser.convertToCmsMsgParameters());
            m_ic.syncEvents(m_syncEvent.convertToCmsMsgParameters());
            return m_ic.SendSync(m_serverID);
        }




        #endregion

        public int LogAlarmImageLog(string site_id, DateTime eventDateTime, ushort camera, GarraRex.Objects.AlarmImageStatus status)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // The record carries m_serverID plus the caller's site, event time, camera number and
            // status, and it is sent at once.
            AlarmImage alarmImage = new AlarmImage();
            alarmImage.siteID = site_id;
            alarmImage.eventDateTime = eventDateTime;
            alarmImage.camera = camera;
            alarmImage.status = status;
            alarmImage.serverID = m_serverID;

            return m_ic.logAlarmImageLog(alarmImage.convertToCmsMsgParameters());
        }

		/// <summary>
        /// Log the connection the Transmitter and the VS
		/// </summary>
		/// <param name="site_id"></param>
        public int LogTxerConnection(string site_id, string user_id, GarraRex.Objects.TxerConnectionState state, GarraRex.Objects.TxerConnectionType type, GarraRex.Objects.TxerConnectionOperation operation, DateTime siteDateTime)
		{
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Fills every connection field. Each of the shorter overloads below leaves out some of
            // state, type and operation, and those fields stay unset on the object.
            TxerConnectionObj txerConnection = new TxerConnectionObj();
            txerConnection.serverID = m_serverID;
            txerConnection.siteID = site_id;
            txerConnection.userID = user_id;
            txerConnection.type = type;
            txerConnection.state = state;
            txerConnection.operation = operation;
            txerConnection.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerConnection.convertToCmsMsgParameters());
        }

        public bool IsConnected()
        {
            // Reads VSIC's own flag rather than m_connected, so it can differ from the flag that
            // Connect checks.
            return m_ic.m_Connected;
        }

        public int LogTxerConnection(string site_id, string user_id, GarraRex.Objects.TxerConnectionState state,  DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // State-only variant: type and operation are left unset.
            TxerConnectionObj txerConnection = new TxerConnectionObj();
            txerConnection.serverID = m_serverID;
            txerConnection.siteID = site_id;
            txerConnection.userID = user_id;
            txerConnection.state = state;
            txerConnection.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerConnection.convertToCmsMsgParameters());
        }

        public int LogTxerConnection(string site_id, string user_id, GarraRex.Objects.TxerConnectionType type, DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Type-only variant: state and operation are left unset.
            TxerConnectionObj txerConnection = new TxerConnectionObj();
            txerConnection.serverID = m_serverID;
            txerConnection.siteID = site_id;
            txerConnection.userID = user_id;
            txerConnection.type = type;
            txerConnection.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerConnection.convertToCmsMsgParameters());
        }

        public int LogTxerConnection(string site_id, string user_id, GarraRex.Objects.TxerConnectionOperation operation, DateTime siteDateTime)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Operation-only variant: state and type are left unset.
            TxerConnectionObj txerConnection = new TxerConnectionObj();
            txerConnection.serverID = m_serverID;
            txerConnection.siteID = site_id;
            txerConnection.userID = user_id;
            txerConnection.operation = operation;
            txerConnection.siteDateTime = siteDateTime;

            return m_ic.logTxerConn(txerConnection.convertToCmsMsgParameters());
        }

        public int LogSoftwareSetting(GarraRex.Objects.SoftwareOperation operation, string remarks)
        {
            string client_id = "";
            // The client ID is read from the registry on every call, with the text NULL when the
            // value is missing; the record is tagged with client type VS.
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
            {
                client_id = (string)rk.GetValue("VSClientID", "NULL");
            }
            SoftwareOperationObj softwareOperation = new SoftwareOperationObj();
            softwareOperation.clientID = client_id;       // the client id of client or the server id of VS
            softwareOperation.clientType = "VS";
            softwareOperation.operation = operation;
            softwareOperation.remarks = remarks;

            return m_ic.logSoftwareSetting(softwareOperation.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Log event information into VS
        /// </summary>
        /// <param name="site_id">Site id</param>
        /// <param name="user_id">User id</param>
        /// <param name="eventstatus">Event status</param>
        /// <param name="sitedatetime">Latest state Date time</param>
        /// <returns></returns>
        public int LogEvent(string site_id, string user_id, string serialNo, string refCode, FenriNia.FenriNia.EventTypes eventtype, FenriNia.FenriNia.EventStatus eventstatus, int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Unlike AddSyncEvents, this sends at once and reads the client ID from the registry
            // rather than from m_clientID; serial number and reference code are set only on this
            // path.
            string client_id = "";
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
            {
                client_id = (string)rk.GetValue("VSClientID", "NULL");
            }
            EventObj eventObj = new EventObj();
            eventObj.writerClientID = client_id;
            eventObj.siteID = site_id;
            eventObj.userID = user_id;
            eventObj.eventtype = eventtype;
            eventObj.eventstatus = eventstatus;                           
            eventObj.sourceID = source_id; 
            eventObj.siteDateTime = sitedatetime;
            eventObj.serialNo = serialNo;
            eventObj.refCode = refCode;

            return m_ic.logEvent(eventObj.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Log the connection of the Transmitter to a user and the VS server
        /// </summary>
        /// <param name="site_id"></param>
        public int LogUserConnection(string site_id, string user_id, GarraRex.Objects.UserConnectionState state)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (user_id == null || user_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            // Sends immediately, using the registry client ID read on each call rather than
            // m_clientID.
            string client_id = "";
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
            {
                client_id = (string)rk.GetValue("VSClientID", "NULL");
            }
            UserConnectionObj userConnection = new UserConnectionObj();
            userConnection.clientID = client_id;
            userConnection.siteID = site_id;
            userConnection.userID = user_id;
            userConnection.state = state;
            return m_ic.logUserConn(userConnection.convertToCmsMsgParameters());
        }

        public int LogUserConnection(string site_id, string user_id, GarraRex.Objects.UserConnectionState state, string remarks)
        {
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else if (user_id == null || user_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);

            string client_id = "";
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
            {
                client_id = (string)rk.GetValue("VSClientID", "NULL");
            }
            UserConnectionObj userConnection = new UserConnectionObj();
            userConnection.clientID = client_id;
            userConnection.siteID = site_id;
            userConnection.userID = user_id;
            userConnection.state = state;
            // Identical to the overload above, except that the remarks text is attached to the
            // record.
            userConnection.remarks = remarks;
            return m_ic.logUserConn(userConnection.convertToCmsMsgParameters());
        }

        /// <summary>
        /// Log error of transmitter certain site
        /// </summary>
        /// <param name="site_id"></param>
        /// <returns></returns>
        public int LogError( string site_id, string user_id, short errorCode)
        {
            // Passes m_clientID, which stays null until server login; user_id and errorCode are
            // passed on unchecked.
            if (site_id == null || site_id == string.Empty)
                return ((int)VSIC.ErrorCode.VSNPrm);
            else
                return m_ic.logError(m_clientID, site_id, user_id, errorCode);
        }
        #endregion         

        #region Server        
        public int ServerLogin(short port)
        {            
            // Sends the server ID, the given listen port and the local time as last-seen;
            // m_ic_OnLogin calls this with m_listenPort.
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;
            server.Port = port;
            server.LastDateTime = DateTime.Now;
            return m_ic.serverLogin(server.convertToCmsMsgParameters());
        }

        public int ServerLogin()
        {
            // Same as the port overload, but no port field is set on the object.
            ServerObj server = new ServerObj();
            server.ServerID = m_serverID;            
            server.LastDateTime = DateTime.Now;
            return m_ic.serverLogin(server.convertToCmsMsgParameters());
        }

        #endregion

        #region Transmitter
        public int LockSite(string site_id, bool lock_value)
        {
            // Uses Equals on a reference already known not to be null, which gives the same
            // null-or-empty outcome as the other checks.
            if (site_id == null || site_id.Equals(string.Empty))
                return ((int)VSIC.ErrorCode.VSNPrm);
            else
                return m_ic.locktxer(site_id, lock_value);
        }
        #endregion

        #region Admin

        #region SystemSettings

        public int ClearAllTxerConnection()
        {
            // The only parameter is Server_ID, taken from m_serverID, so it has to be set before
            // this call.
            ArrayList parameters = new ArrayList();
            Parameter para = new Parameter("Server_ID", m_serverID);
            parameters.Add(para);

            return m_ic.clrTxerConn(parameters);
        }

        public int GetSystemSettings()
        {
            // Sends an empty parameter list to VSIC's getSysSettings.
            return m_ic.getSysSettings(new ArrayList());
        }

        public int AddSystemSettings(string category, string type, string value)
        {
            // Nothing is validated; category and type are the same pair that RemoveSystemSettings
            // uses to pick a setting, and value is the content stored with them.
            SystemSettings setting = new SystemSettings();
            setting.category = category;
            setting.type = type;
            setting.value = value;
            return m_ic.insertSysSettings(setting.convertToCmsMsgParameters());
        }

        public int UpdateSystemSettings(string category, string type, string value)
        {
            SystemSettings setting = new SystemSettings();
            setting.category = category;
            setting.type = type;
            setting.value = value;
            return m_ic.updateSysSettings(setting.convertToCmsMsgParameters());
        }

        public int RemoveSystemSettings(string category, string type)
        {
            // Only category and type are set, so they alone select the setting to remove.
            SystemSettings setting = new SystemSettings();
            setting.category = category;
            setting.type = type;
            return m_ic.deleteSysSettings(setting.convertToCmsMsgParameters());
        }
        #endregion

        #endregion

        #region Dispose
        public void Dispose()
        {
            // Disposal is handed to the VSIC instance created in Init; the subscriptions made
            // there are not detached here.
            m_ic.Dispose();
        }
        #endregion
    }
}
