/*
 * Client-side messaging for a "VMSVS" client. Outgoing requests are built as ArrayLists of
 * Parameter name/value pairs and passed to the inherited sendInfoCmd under a fixed command name.
 * Replies arrive through a VSResProcessor, whose events are re-raised from this object.
 * Acknowledgements are dispatched by command string in one handler. There, an insertServer ack
 * stores the returned server ID in the local machine registry and at once sends updateClient, and
 * that command's own ack raises OnRegisteredEvent. getServerID reads the stored ID back from the
 * same registry key.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Win32;
using static GarraRex.CmsMsg;
using GarraRex.DebugTools;
using GarraRex.Objects;

namespace IC
{
    public partial class VSIC : ICControl
    {
        #region Delegate, EventHandler
        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj,Int32 msg_id);
        public event SiteReceivedEvent OnSiteReceivedEvent;

        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj, Int32 msg_id);
        public event ServerReceivedEvent OnServerReceivedEvent;

        public delegate void RegisterEvent(object sender);
        public event RegisterEvent OnRegisterRequiredEvent;

        public delegate void ServerLoginEvent(object sender);
        public event ServerLoginEvent OnServerLogin;
        public delegate void TxDisconnectEvent(object sender, string site_id, string user_id, Int32 msg_id);
        public event TxDisconnectEvent OnTxDisconnectEvent;

        public delegate void TxConnectEvent(object sender, string site_id, string user_id, Int32 msg_id);
        public event TxConnectEvent OnTxConnectEvent;

        public delegate void TxSyncEvent(object sender);
        public event TxSyncEvent OnTxSyncEvent;

        public delegate void UpdateSysStatusEvent(object sender);
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

        public delegate void TxLockEvent(object sender, string site_id, bool lock_value);
        public event TxLockEvent OnTxLockEvent;
        
        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        public delegate void SystemSettingsUpdatedEvent(object sender);
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated;

        public delegate void RegisteredEvent(object sender);
        public event RegisteredEvent OnRegisteredEvent;

        public delegate void CustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, Int32 msg_id);
        public event CustomerReceivedEvent OnCustomerReceivedEvent;

        public delegate void CheckIsAdminUserEvent(object sender, Boolean isInAdminGroupUser);
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;

        public delegate void RestartEventEvent(object sender);
        public event RestartEventEvent OnRestartEventEvent;
        #endregion

        /// <summary>
        /// Typed alias of the inherited m_resProcessor, set in InitResProcessor. Both fields refer
        /// to the same VSResProcessor, so its VS-specific events can be subscribed without casting
        /// each time.
        /// </summary>
        VSResProcessor m_vsresProcessor;

        /// <summary>
        /// The client type is copied into the request processor before the response processor is
        /// built, so requests carry the "VMSVS" type. The body dereferences m_requestProcessor, so
        /// that object must already exist when the constructor runs.
        /// </summary>
        public VSIC()
        {
            m_clientType = "VMSVS";
            m_requestProcessor.m_type = m_clientType;
            InitResProcessor();
        }

        /// <summary>
        /// Replaces whatever m_resProcessor held with a new VSResProcessor, then wires each of its
        /// events to a handler in this class. Handlers must be attached here because nothing else
        /// subscribes to the new processor.
        /// </summary>
        void InitResProcessor()
        {
            m_resProcessor = new VSResProcessor();
            m_vsresProcessor = (VSResProcessor)m_resProcessor;
            m_vsresProcessor.OnDataReceivedEvent += new ResponseProcessor.DataReceivedEvent(m_vsresProcessor_OnDataReceivedEvent);
            m_vsresProcessor.OnErrorReceivedEvent += new ResponseProcessor.ErrorReceivedEvent(m_resProcessor_OnErrorReceivedEvent);
            m_vsresProcessor.OnClientLoginedEvent += new ResponseProcessor.ClientLoginedEvent(m_resProcessor_OnLoginEvent);
            // The client-registered event gets two handlers: the inherited one and the VS one
            // below. Both run, in subscription order, each time the processor raises it.
            m_resProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_resProcessor_OnRegisterEvent);
            m_vsresProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_vsresProcessor_OnRegisterEvent);
            m_vsresProcessor.OnNetworkManagerConnectedEvent += new ResponseProcessor.NetworkManagerConnectedEvent(m_resProcessor_OnNetworkManagerConnectedEvent);
            
            m_vsresProcessor.OnSiteReceivedEvent += new VSResProcessor.SiteReceivedEvent(m_vsresProcessor_OnSiteReceivedEvent);
            m_vsresProcessor.OnAckEvent += new ResponseProcessor.AckEvent(m_vsresProcessor_OnAckEvent);

            m_vsresProcessor.OnServerReceivedEvent += new VSResProcessor.ServerReceivedEvent(m_vsresProcessor_OnServerReceivedEvent);
            m_vsresProcessor.OnTxDisconnectEvent += new VSResProcessor.TxDisconnectEvent(m_vsresProcessor_OnTxDisconnectEvent);
            m_vsresProcessor.OnTxConnectEvent += new VSResProcessor.TxConnectEvent(m_vsresProcessor_OnTxConnectEvent);
            m_vsresProcessor.OnTxSyncEvent += new VSResProcessor.TxSyncEvent(m_vsresProcessor_OnTxSyncEvent);

            m_vsresProcessor.OnUpdateSysStatusEvent += new VSResProcessor.UpdateSysStatusEvent(m_vsresProcessor_OnUpdateSysStatusEvent);
            m_vsresProcessor.OnTxLockEvent += new VSResProcessor.TxLockEvent(m_vsresProcessor_OnTxLockEvent);
            m_vsresProcessor.OnSystemSettingsReceivedEvent += new VSResProcessor.SystemSettingsReceivedEvent(m_vsresProcessor_OnSystemSettingsReceivedEvent);
            m_vsresProcessor.OnCustomerReceivedEvent += new VSResProcessor.CustomerReceivedEvent(m_vsresProcessor_OnCustomerReceivedEvent);
            m_vsresProcessor.OnRestartEventEvent += new VSResProcessor.RestartEventEvent(m_vsresProcessor_OnRestartEventEvent);
        }

        /// <summary>
        /// Relay pattern shared by most handlers here. The public event is raised only when it has
        /// subscribers, and this is passed as sender so listeners see the VSIC rather than the
        /// processor.
        /// </summary>
        private void m_vsresProcessor_OnRestartEventEvent(object sender)
        {
            if (this.OnRestartEventEvent != null)
            {
                OnRestartEventEvent(this);
            }
        }

        void m_vsresProcessor_OnUpdateSysStatusEvent(object sender)
        {
            if (OnUpdateSysStatusEvent != null)
                OnUpdateSysStatusEvent(this);
        }

        void m_vsresProcessor_OnCustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id)
        {
            if (this.OnCustomerReceivedEvent != null)
                OnCustomerReceivedEvent(this, customer_ids, company_names, msg_id);
        }

        void m_vsresProcessor_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {

            if (this.OnSystemSettingsReceivedEvent != null)
                OnSystemSettingsReceivedEvent(this, settings);
        }

        void m_vsresProcessor_OnTxLockEvent(object sender, string site_id, bool lock_value)
        {
            if (this.OnTxLockEvent != null)
                OnTxLockEvent(this, site_id, lock_value);
        }

        void m_vsresProcessor_OnTxSyncEvent(object sender)
        {
            if (this.OnTxSyncEvent != null)
                OnTxSyncEvent(this);
        }

        void m_vsresProcessor_OnTxConnectEvent(object sender, string site_id, string user_id, int msg_id)
        {
            if (this.OnTxConnectEvent != null)
                OnTxConnectEvent(this, site_id, user_id, msg_id);
        }

        void m_vsresProcessor_OnTxDisconnectEvent(object sender, string site_id, string user_id, int msg_id)
        {
            if (this.OnTxDisconnectEvent != null)
                OnTxDisconnectEvent(this, site_id , user_id, msg_id);
        }

        /// <summary>
        /// Logs the need to register, then tells subscribers through OnRegisterRequiredEvent.
        /// </summary>
        void m_vsresProcessor_OnRegisterEvent(object sender)
        {
            DebugLog.WriteLine(this, "Need to register before using server");
            if (OnRegisterRequiredEvent != null)
                OnRegisterRequiredEvent(this);
        }

        

        /// <summary>
        /// Unlike the other relays, this passes on the sender it received, which is the response
        /// processor, not this.
        /// </summary>
        void m_vsresProcessor_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
        {
            if (this.OnServerReceivedEvent != null)
                this.OnServerReceivedEvent(sender, serverobj, msg_id);
        }

        /// <summary>
        /// Matches ackCommand by exact, case-sensitive comparison, and an ack with any other name
        /// is ignored. parameters is expected to hold Parameter items, which are scanned by name
        /// only where a value is needed.
        /// </summary>
        void m_vsresProcessor_OnAckEvent(object sender, string ackCommand, ArrayList parameters, Int32 msg_id)
        {
            if (ackCommand.Equals("ackinsertServer"))
            {
                String client_id = "";
                String server_id = "";
                // If several Server_ID parameters arrive, the last one wins. If none arrives,
                // server_id stays empty and the empty string is both stored and sent.
                foreach (Parameter param in parameters)
                {
                    if (param.name.Equals("Server_ID"))
                        server_id = param.value;

                }

                // Set Server ID at regeditregKey, because HealthCheck need it.
                using (RegistryKey regKey = Registry.LocalMachine.CreateSubKey("Software\\ixdeVo\\IC"))
                {
                    // CreateSubKey opens the key if it exists or creates it, so this write also
                    // succeeds the first time a server is inserted.
                    regKey.SetValue("VSServerID",server_id);
                    // When no VSClientID value was stored earlier, the literal text "NULL" is sent
                    // as ClientID.
                    client_id = (String)regKey.GetValue("VSClientID","NULL");
                }

                // Reports both IDs back in an updateClient command. Its ackupdateClient reply,
                // handled below, is what raises OnRegisteredEvent.
                ArrayList arrayList = new ArrayList();
                Parameter param2 = new Parameter("ClientID", client_id);
                arrayList.Add(param2);

                param2 = new Parameter("ServerID", server_id);
                arrayList.Add(param2);

                sendInfoCmd("updateClient", arrayList);
                return;

            }
            else if (ackCommand.Equals("ackserverlogin"))
            {
                // A server login ack needs no parameters here; only the event is raised.
                if (OnServerLogin != null)
                    OnServerLogin(this);
            }
            else if (ackCommand.Equals("ackupdateSysSet"))
            {
                if (OnSystemSettingsUpdated != null)
                    OnSystemSettingsUpdated(this);
            } else if (ackCommand.Equals("ackupdateClient"))
            {
                if (OnRegisteredEvent != null)
                    OnRegisteredEvent(this);
            } else if (ackCommand.Equals("ackcheckIsAdminUser"))
            {
                // Defaults to false, so a reply lacking IsInAdminGroup counts as not admin. Only
                // the exact text "true" sets it: "True" or "1" both give false.
                bool isInAdminGroupUser = false;
                foreach (Parameter param in parameters)
                {
                    if (param.name.Equals("IsInAdminGroup"))
                        isInAdminGroupUser = (param.value=="true")? true: false;

                }
                if (OnCheckIsAdminUserEvent != null)
                    OnCheckIsAdminUserEvent(this, isInAdminGroupUser);
            }
        }

        void  m_vsresProcessor_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, Int32 msg_id)
        {
            // Writes each site's Phone to the debug log before forwarding. siteobj must not be
            // null, since its Length is read before the subscriber check.
            for (short i = 0; i < siteobj.Length; i++)
			{
				DebugLog.WriteLine(this,siteobj[i].Phone);
			}
            
                if (OnSiteReceivedEvent != null)
                    OnSiteReceivedEvent(this, siteobj, msg_id);
        }

        void m_vsresProcessor_OnDataReceivedEvent(object sender, DataTable table, Int32 msg_id)
        {
        }

        

        /// <summary>
        /// Request wrappers like this pass the caller's list straight to sendInfoCmd under a fixed
        /// command name and return its Int32 result unchanged. The wire name can differ from the
        /// method name, as with getSysSet or VsyncTxer.
        /// </summary>
        public Int32 getSite(ArrayList parameters)
        {

            return sendInfoCmd("getSite", parameters);
        }

        public Int32 getCustomer()
        {
             // Sends an empty but non-null parameter list, since this command takes no arguments.
             return sendInfoCmd("getCustomer", new ArrayList());
        }

        /// <summary>
        /// Sends Username, then Password. The reply is handled in the ackcheckIsAdminUser branch
        /// above, which reports the result through OnCheckIsAdminUserEvent.
        /// </summary>
        public Int32 CheckIsAdminGroupUser(string username, string password)
        {
            ArrayList arrayList = new ArrayList();
            Parameter param2 = new Parameter("Username", username);
            arrayList.Add(param2);

            param2 = new Parameter("Password", password);
            arrayList.Add(param2);
            return sendInfoCmd("checkIsAdminUser", arrayList);
        }

        /// <summary>
        /// Its ackinsertServer reply triggers the registry write and the follow-up updateClient
        /// command in the ack handler.
        /// </summary>
        public Int32 insertServer(ArrayList parameters)
        {
            return sendInfoCmd("insertServer", parameters);
        }

        public Int32 updateServer(ArrayList parameters)
        {
            return sendInfoCmd("updateServer", parameters);
        }

        public Int32 getServer(ArrayList parameters)
        {
            return sendInfoCmd("getServer", parameters);
        }


        /// <summary>
        /// Packs Site_ID, User_ID, ErrorCode and WriterClientID in that order, with the client ID
        /// sent last under the WriterClientID name. errorCode is sent as decimal text, so 42
        /// becomes "42" and -1 becomes "-1".
        /// </summary>
        public Int32 logError(String client_id, String site_id, String user_id, short errorCode)
        {
            ArrayList param = new ArrayList();
            Parameter param2 = new Parameter("Site_ID", site_id);
            param.Add(param2);
            param2 = new Parameter("User_ID", user_id);
            param.Add(param2);
            param2 = new Parameter("ErrorCode",errorCode.ToString());
            param.Add(param2);
            param2 = new Parameter("WriterClientID", client_id);
            param.Add(param2);
            
    
            return sendInfoCmd("logError", param);
        }

        public Int32 insertEventLog(ArrayList parameters)
        {
            return sendInfoCmd("insertEventLog", parameters);
        }

        public Int32 insertConn_OpLog(ArrayList parameters){
            return sendInfoCmd("insertConn_OpLog", parameters);
        }

        /// <summary>
        /// The sync wrappers and SendSync use V-prefixed wire names that differ from their method
        /// names.
        /// </summary>
        public Int32 syncTxerConn(ArrayList parameters)
        {
            return sendInfoCmd("VsyncTxer", parameters);
        }

        public Int32 syncUserConn(ArrayList parameters)
        {
            return sendInfoCmd("VsyncUser", parameters);
        }

        public Int32 syncEvents(ArrayList parameters)
        {
            return sendInfoCmd("VsyncE", parameters);

        }

        /// <summary>
        /// Builds its single Server_ID parameter itself instead of taking a caller-built list.
        /// </summary>
        public Int32 SendSync(String server_id)
        {
            ArrayList param = new ArrayList();
            Parameter param2 = new Parameter("Server_ID", server_id);
            param.Add(param2);
            return sendInfoCmd("VendSync", param);
        }

        public Int32 logTxerConn(ArrayList parameters)
        {
            return sendInfoCmd("logTxerConn", parameters);
        }

        public Int32 logSoftwareSetting(ArrayList parameters)
        {
            return sendInfoCmd("logSoftwareSetting", parameters);
        }

        public Int32 logEvent(ArrayList parameters)
        {

            return sendInfoCmd("logEvent", parameters);
        }

        public Int32 logUserConn(ArrayList parameters)
        {

            return sendInfoCmd("logUserConn", parameters);
        }

        /// <summary>
        /// The ackserverlogin reply raises OnServerLogin.
        /// </summary>
        public Int32 serverLogin(ArrayList parameters)
        {

            return sendInfoCmd("serverlogin", parameters);
        }

        public Int32 clrTxerConn(ArrayList parameters)
        {

            return sendInfoCmd("clrTxerConn", parameters);
        }

        public Int32 deleteExpiredEventImage(ArrayList parameters)
        {

            return sendInfoCmd("DelExpAlarmImg", parameters);
        }

        public Int32 receiveTxerConn(ArrayList parameters)
        {

            return sendInfoCmd("receiveTxerConn", parameters);
        }

        public Int32 updateTxerConn(ArrayList parameters)
        {

            return sendInfoCmd("updateTxerConn", parameters);
        }


        public Int32 removeTxerConn(ArrayList parameters)
        {

            return sendInfoCmd("removeTxerConn", parameters);
        }


        /// <summary>
        /// Reads back the ID written when the insertServer ack was handled. OpenSubKey returns null
        /// for a missing key, so the result is "" in that case. If the key exists without a
        /// VSServerID value, GetValue returns null and so does this method.
        /// </summary>
        public String getServerID()
        {
            String server_id = "";
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey("Software\\ixdeVo\\IC"))
            {
                if (regKey != null)
                    server_id = (String)regKey.GetValue("VSServerID");
            }

            return server_id;
        }

        public Int32 logAlarmImageLog(ArrayList parameters)
        {
            return sendInfoCmd("logAlarmImage", parameters);            
        }

        /// <summary>
        /// The lock flag is sent through bool.ToString, so the Lock value is "True" or "False" with
        /// a capital letter.
        /// </summary>
        public Int32 locktxer(string site_id, bool lock_value)
        {
            ArrayList arraylist = new ArrayList();

            Parameter param2 = new Parameter("Site_ID", site_id);
            arraylist.Add(param2);

            param2 = new Parameter("Lock", lock_value.ToString());
            arraylist.Add(param2);
            
            return sendInfoCmd("locktxer", arraylist);
        }

        public Int32 getSysSettings(ArrayList parameters)
        {
            return sendInfoCmd("getSysSet", parameters);
        }

        public Int32 insertSysSettings(ArrayList parameters)
        {
            return sendInfoCmd("insertSysSet", parameters);
        }

        public Int32 deleteSysSettings(ArrayList parameters)
        {
            return sendInfoCmd("deleteSysSet", parameters);
        }

        /// <summary>
        /// Its ackupdateSysSet reply raises OnSystemSettingsUpdated.
        /// </summary>
        public Int32 updateSysSettings(ArrayList parameters)
        {
            return sendInfoCmd("updateSysSet", parameters);
        }


    }
}
