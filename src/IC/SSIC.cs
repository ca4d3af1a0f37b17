/*
 * Acts as the "VMSSS" client for a server. It installs an SSResProcessor as its response processor
 * and re-raises that processor's events as its own. Its public methods pack arguments into
 * ArrayLists of Parameter and pass them, with a command name, to sendInfoCmd. Server registration
 * is a chain driven by acks. An insertServer request leads to "ackinsertServer", which stores the
 * new server id in the registry and sends "updateClient". The later "ackupdateClient" then raises
 * OnRegisteredEvent. A few sync methods only show a message box and return 1 without sending
 * anything.
 */
using System;
using System.Collections;
using System.Data;
using static GarraRex.CmsMsg;
using GarraRex.Objects;
using GarraRex.DebugTools;

using Microsoft.Win32;
using System.Windows.Forms;
using System.Globalization;
namespace IC
{
        /// <summary>
        /// Adds server-side requests and typed event relays to ICControl, so callers can subscribe
        /// here instead of to the response processor.
        /// </summary>
        public class SSIC:ICControl
        {
                /// <summary>
                /// Signatures for the events this class raises. Most mirror the matching
                /// SSResProcessor delegates but drop arguments the relays do not forward, such as
                /// the cmd string of the site check list.
                /// </summary>
                public delegate void CheckIsAdminUserEvent(object sender, bool isInAdminGroupUser);
                public delegate void CustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id);
                public delegate void EnableSSEvent(object sender, bool enable);
                public delegate void RegisterEvent(object sender);
                public delegate void RegisteredEvent(object sender);
                public delegate void RequestToDoSiteCheckEvent(object sender);
                public delegate void RestartEventEvent(object sender, bool restartToAdmin);
                public delegate void ServerLoginEvent(object sender);
                public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id);
                public delegate void SiteCheckListReceivedEvent(object sender, DataSet ds);
                public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);
                public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
                public delegate void SystemSettingsUpdatedEvent(object sender);
                public delegate void TxConnectEvent(object sender, string site_id, string user_id, int msg_id);
                public delegate void TxDisconnectEvent(object sender, string site_id, string user_id, int msg_id);
                public delegate void TxLockEvent(object sender, string site_id, bool lock_value);
                public delegate void TxSyncEvent(object sender);
                public delegate void UpdateSysStatusEvent(object sender);

                /// <summary>
                /// Every relay raises these with this object as sender, except
                /// OnServerReceivedEvent, which passes on the processor's sender unchanged.
                /// </summary>
                public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;
                public event SiteReceivedEvent OnSiteReceivedEvent;
                public event ServerReceivedEvent OnServerReceivedEvent;
                public event RegisterEvent OnRegisterRequiredEvent;
                public event ServerLoginEvent OnServerLogin;
                public event TxDisconnectEvent OnTxDisconnectEvent;
                public event TxConnectEvent OnTxConnectEvent;
                public event TxSyncEvent OnTxSyncEvent;
                public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
                public event TxLockEvent OnTxLockEvent;
                public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
                public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated;
                public event RegisteredEvent OnRegisteredEvent;
                public event CustomerReceivedEvent OnCustomerReceivedEvent;
                public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;
                public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;
                public event RestartEventEvent OnRestartEventEvent;
                public event EnableSSEvent OnEnableSSEvent;


                /// <summary>
                /// Holds the same object as m_resProcessor, typed as SSResProcessor so the
                /// SS-specific events can be reached without casting each time.
                /// </summary>
                SSResProcessor m_ssresProcessor;
                public SSIC()
                {
                            // The client type is copied into the request processor's m_type, so it
                            // must be set before that copy.
                            m_clientType = "VMSSS";
                            m_requestProcessor.m_type = m_clientType;
                            // Swaps in the SS response processor and wires its handlers. Replies
                            // are routed only through the handlers attached here.
                            InitResProcessor();
                }
                private void InitResProcessor()
                {
                            // The cast cannot fail because the object was created as an
                            // SSResProcessor on the line above.
                            m_resProcessor = new SSResProcessor();
                            m_ssresProcessor = (SSResProcessor)m_resProcessor;
                            
                            m_ssresProcessor.OnDataReceivedEvent += new ResponseProcessor.DataReceivedEvent(m_ssresProcessor_OnDataReceivedEvent);
                            m_ssresProcessor.OnErrorReceivedEvent += new ResponseProcessor.ErrorReceivedEvent(m_resProcessor_OnErrorReceivedEvent);
                            m_ssresProcessor.OnClientLoginedEvent += new ResponseProcessor.ClientLoginedEvent(m_resProcessor_OnLoginEvent);
                            // m_resProcessor and m_ssresProcessor are one object, so both
                            // registration handlers are attached to the same event. They run in
                            // the order they were added: first m_resProcessor_OnRegisterEvent,
                            // then this class's own handler.
                            m_resProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_resProcessor_OnRegisterEvent);
                            m_ssresProcessor.OnClientRegisteredEvent += new ResponseProcessor.ClientRegisteredEvent(m_ssresProcessor_OnRegisterEvent);
                            m_ssresProcessor.OnNetworkManagerConnectedEvent += new ResponseProcessor.NetworkManagerConnectedEvent(m_resProcessor_OnNetworkManagerConnectedEvent);
                            m_ssresProcessor.OnSiteReceivedEvent += new SSResProcessor.SiteReceivedEvent(m_ssresProcessor_OnSiteReceivedEvent);
                            m_ssresProcessor.OnAckEvent += new ResponseProcessor.AckEvent(m_ssresProcessor_OnAckEvent);
                            m_ssresProcessor.OnServerReceivedEvent += new SSResProcessor.ServerReceivedEvent(m_ssresProcessor_OnServerReceivedEvent);
                            m_ssresProcessor.OnTxDisconnectEvent += new SSResProcessor.TxDisconnectEvent(m_ssresProcessor_OnTxDisconnectEvent);
                            m_ssresProcessor.OnTxConnectEvent += new SSResProcessor.TxConnectEvent(m_ssresProcessor_OnTxConnectEvent);
                            m_ssresProcessor.OnTxSyncEvent += new SSResProcessor.TxSyncEvent(m_ssresProcessor_OnTxSyncEvent);
                            m_ssresProcessor.OnUpdateSysStatusEvent += new SSResProcessor.UpdateSysStatusEvent(m_ssresProcessor_OnUpdateSysStatusEvent);
                            m_ssresProcessor.OnTxLockEvent += new SSResProcessor.TxLockEvent(m_ssresProcessor_OnTxLockEvent);
                            m_ssresProcessor.OnSystemSettingsReceivedEvent += new SSResProcessor.SystemSettingsReceivedEvent(m_ssresProcessor_OnSystemSettingsReceivedEvent);                        
                            m_ssresProcessor.OnCustomerReceivedEvent += new SSResProcessor.CustomerReceivedEvent(m_ssresProcessor_OnCustomerReceivedEvent);
                            m_ssresProcessor.OnSiteCheckListRecievedEvent += new SSResProcessor.SiteCheckListReceivedEvent(m_ssresProcessor_OnSiteCheckListRecievedEvent);                         
                            // Two restart sources feed one public event. The SS-specific one
                            // carries no flag and is reported as restartToAdmin false, while the
                            // base one passes its flag through.
                            m_ssresProcessor.OnRestartEventEvent += new SSResProcessor.RestartEventEvent(m_ssresProcessor_OnRestartEventEvent);
                            m_resProcessor.OnRestartEventEvent += new ResponseProcessor.RestartEventEvent(m_resProcessor_OnRestartEventEvent);
                            m_ssresProcessor.OnRequestToDoSiteCheckEvent += new SSResProcessor.RequestToDoSiteCheckEvent(m_ssresProcessor_OnRequestToDoSiteCheckEvent);
                            m_ssresProcessor.OnEnableSSEvent += new SSResProcessor.EnableSSEvent(m_ssresProcessor_OnEnableSSEvent);
                }
                /// <summary>
                /// Each relay checks for subscribers before raising, since invoking an event with
                /// none attached throws NullReferenceException.
                /// </summary>
                void m_ssresProcessor_OnEnableSSEvent(object sender, bool enable) {
                    if (this.OnEnableSSEvent != null)
                        this.OnEnableSSEvent(this, enable);
                }
                void m_ssresProcessor_OnRequestToDoSiteCheckEvent(object sender)
                {
                    if (this.OnRequestToDoSiteCheckEvent != null)
                        this.OnRequestToDoSiteCheckEvent(this);
                }
                /// <summary>
                /// Forwards the processor's flag as is, so the subscriber decides whether to
                /// restart into admin mode.
                /// </summary>
                void m_resProcessor_OnRestartEventEvent(object sender, bool restartToAmdin)
                {
                    if(this.OnRestartEventEvent != null)
                        this.OnRestartEventEvent(this, restartToAmdin);
                }
                /// <summary>
                /// This event has no flag of its own, so it is always relayed as a plain restart
                /// with false.
                /// </summary>
                void m_ssresProcessor_OnRestartEventEvent(object sender)
                {
                    if (this.OnRestartEventEvent != null)
                        this.OnRestartEventEvent(this,false);
                }
                /// <summary>
                /// Only the DataSet is forwarded; the cmd string from the processor is dropped.
                /// </summary>
                void m_ssresProcessor_OnSiteCheckListRecievedEvent(object sender, string cmd, DataSet ds)
                {
                    if(this.OnSiteCheckListReceivedEvent!=null)
                        this.OnSiteCheckListReceivedEvent(this, ds)  ; 
                }
                void m_ssresProcessor_OnUpdateSysStatusEvent(object sender)
                {
                    if (this.OnUpdateSysStatusEvent != null)
                    {
                        this.OnUpdateSysStatusEvent(this);
                    }
                }
                /// <summary>
                /// customer_ids and company_names are handed on as the same two arrays, with
                /// nothing checking that their lengths match.
                /// </summary>
                void m_ssresProcessor_OnCustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id)
                {
                    if (this.OnCustomerReceivedEvent != null)
                    {
                        this.OnCustomerReceivedEvent(this, customer_ids, company_names, msg_id);
                    }
                }        
                
                void m_ssresProcessor_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
                {
                    if (this.OnSystemSettingsReceivedEvent != null)
                    {
                        this.OnSystemSettingsReceivedEvent(this, settings);
                    }
                }
                void m_ssresProcessor_OnTxLockEvent(object sender, string site_id, bool lock_value)
                {
                    if (this.OnTxLockEvent != null)
                    {
                        this.OnTxLockEvent(this, site_id, lock_value);
                    }
                }
                void m_ssresProcessor_OnTxSyncEvent(object sender)
                {
                    if (this.OnTxSyncEvent != null)
                    {
                        this.OnTxSyncEvent(this);
                    }
                }
                void m_ssresProcessor_OnTxConnectEvent(object sender, string site_id, string user_id, int msg_id)
                {
                    if (this.OnTxConnectEvent != null)
                        this.OnTxConnectEvent(this, site_id, user_id, msg_id);
                }
                void m_ssresProcessor_OnTxDisconnectEvent(object sender, string site_id, string user_id, int msg_id)
                {
                    if (this.OnTxDisconnectEvent != null)
                        this.OnTxDisconnectEvent(this, site_id, user_id, msg_id);
                }                
                /// <summary>
                /// Runs after the base registration handler attached first. It logs the need to
                /// register, then tells subscribers through OnRegisterRequiredEvent.
                /// </summary>
                void m_ssresProcessor_OnRegisterEvent(object sender)
                {
                    DebugLog.WriteLine(this, "Need to register before using server");
                    if (this.OnRegisterRequiredEvent != null)
                        this.OnRegisterRequiredEvent(this);
                }
                /// <summary>
                /// Unlike the other relays, this passes the processor's sender rather than this, so
                /// subscribers see the SSResProcessor as the source.
                /// </summary>
                void m_ssresProcessor_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
                {
                    if (this.OnServerReceivedEvent != null)
                        this.OnServerReceivedEvent(sender, serverobj, msg_id);
                }
              
                /// <summary>
                /// Dispatches on the ack command string, which in the shown branches is the
                /// request's command name prefixed with "ack". Comparisons are case-sensitive, any
                /// other ack is ignored, and a null ackCommand throws.
                /// </summary>
                void m_ssresProcessor_OnAckEvent(object sender,string ackCommand, System.Collections.ArrayList parameters,int msg_id)
                {
                        if (ackCommand.Equals("ackinsertServer"))
                        {
                                    // client_id's empty start value is always replaced by the
                                    // registry read below.
                                    string client_id="";
                                    string server_id="";
                                    // Each element is cast to Parameter, so a foreign object in
                                    // the list throws InvalidCastException. If several Server_ID
                                    // entries exist the last one wins; if none exists server_id
                                    // stays empty and the empty string is stored.
                                    foreach (Parameter p in parameters)
                                    {
                                                if (p.name.Equals("Server_ID"))
                                                {                                        
                                                            server_id = p.value;                                                 
                                                }
                                    }

                                    RegistryKey rkey;
                                    // CreateSubKey opens the key or creates it under
                                    // HKEY_LOCAL_MACHINE, which needs write rights there and
                                    // throws if the process lacks them.
                                    rkey = Registry.LocalMachine.CreateSubKey(@"Software\ixdeVo\IC");                   
                                    rkey.SetValue("SSServerID", server_id);
                                    // If SSClientID has never been written, the literal string
                                    // "NULL" is read and sent as the ClientID below.
                                    client_id = (string)rkey.GetValue("SSClientID", "NULL");
                                    rkey.Close();

                                    ArrayList arrayList = new ArrayList();
                                    Parameter NewParameter = new Parameter("ClientID", client_id);
                                    arrayList.Add(NewParameter);
                                    NewParameter = new Parameter("ServerID", server_id);
                                    arrayList.Add(NewParameter);
                                    // Links this client to the server id just received. The
                                    // server's "ackupdateClient" answer then completes
                                    // registration through OnRegisteredEvent.
                                    this.sendInfoCmd("updateClient", arrayList);
                        }
                        else if (ackCommand.Equals("ackserverlogin"))
                        {
                                    // Answers the "serverlogin" command sent by serverLogin.
                                    if (this.OnServerLogin != null)
                                        this.OnServerLogin(this);
                        }                        
                        else if (ackCommand.Equals("ackupdateSysSet"))
                        {
                                    // Answers the "updateSysSet" command sent by
                                    // updateSysSettings.
                                    if (this.OnSystemSettingsUpdated != null)
                                        this.OnSystemSettingsUpdated(this);
                        }
                        else if (ackCommand.Equals("ackupdateClient"))
                        {
                                    // The last step of the insertServer chain above.
                                    if (this.OnRegisteredEvent != null)
                                        this.OnRegisteredEvent(this);
                        }
                        else if (ackCommand.Equals("ackcheckIsAdminUser"))
                        {
                                    // Stays false when the reply carries no IsInAdminGroup entry.
                                    bool isInAdminGroupUser = false;
                                    foreach (Parameter p in parameters)
                                    {
                                        if (p.name.Equals("IsInAdminGroup"))
                                        {
                                            // Only the exact lowercase string "true" counts, so a
                                            // value such as "True" yields false.
                                            isInAdminGroupUser = (p.value == "true") ? true : false;
                                        }
                                    }

                                    if (this.OnCheckIsAdminUserEvent != null)
                                        this.OnCheckIsAdminUserEvent(this, isInAdminGroupUser);
                        }
                }
                void m_ssresProcessor_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
                {                        
                        for (short i = 0; i < siteobj.Length; i++)
                        {
                           DebugLog.WriteLine(this,siteobj[i].Phone);
                        }  
                        if (this.OnSiteReceivedEvent != null)
                            this.OnSiteReceivedEvent(this, siteobj, msg_id);
                }
                void m_ssresProcessor_OnDataReceivedEvent(object sender,DataTable table, int msg_id)
                {
                }
                /// <summary>
                /// Like most request methods below, this passes the caller's list through unchecked
                /// and returns sendInfoCmd's int unchanged.
                /// </summary>
                public int getSite(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("getSite", parameters);
                }
                /// <summary>
                /// getCustomer takes no filters, so an empty list is sent.
                /// </summary>
                public int getCustomer()
                {
                        ArrayList arrayList = new ArrayList();
                        return this.sendInfoCmd("getCustomer", arrayList);
                }
                /// <summary>
                /// The reply is read in the "ackcheckIsAdminUser" branch of the ack handler and
                /// reaches subscribers as OnCheckIsAdminUserEvent.
                /// </summary>
                public int CheckIsAdminGroupUser(string username, string password)
                {
                    ArrayList arrayList = new ArrayList();
                    Parameter NewParameter = new Parameter("Username", username);
                    arrayList.Add(NewParameter);
                    NewParameter = new Parameter("Password", password);
                    arrayList.Add(NewParameter);
                    return this.sendInfoCmd("checkIsAdminUser", arrayList);
                }
                /// <summary>
                /// Its acknowledgement triggers the registry write and the "updateClient" request
                /// in the ack handler.
                /// </summary>
                public int insertServer(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("insertServer", parameters);
                }
                public int updateServer(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("updateServer", parameters);
                }
                public int getServer(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("getServer", parameters);
                }
                /// <summary>
                /// client_id travels as WriterClientID, placed last, and errorCode goes as a
                /// decimal string, e.g. 42 becomes "42".
                /// </summary>
                public int logError(string client_id, string site_id, string user_id, short errorCode)
                {
                    ArrayList arrayList = new ArrayList();
                    Parameter NewParameter = new Parameter("Site_ID", site_id);
                    arrayList.Add(NewParameter);
                    NewParameter = new Parameter("User_ID", user_id);
                    arrayList.Add(NewParameter);
                    NewParameter = new Parameter("ErrorCode", errorCode.ToString());
                    arrayList.Add(NewParameter);
                    NewParameter = new Parameter("WriterClientID", client_id);
                    arrayList.Add(NewParameter);
                    return this.sendInfoCmd("logError", arrayList);
                }
                public int insertEventLog(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("insertEventLog", parameters);
                }
                public int insertConn_OpLog(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("insertConn_OpLog", parameters);
                }
                /// <summary>
                /// This and the next two sync methods send nothing. They block on a modal message
                /// box until it is dismissed, then return 1.
                /// </summary>
                public int syncTxerConn(System.Collections.ArrayList parameters)
                {
                    MessageBox.Show("No SSsynTxer");
                    return 1;
                }
                public int syncUserConn(System.Collections.ArrayList parameters)
                {
                    MessageBox.Show("No SSsyncUser");
                    return 1;
                }
                public int syncEvents(System.Collections.ArrayList parameters)
                {
                    MessageBox.Show("No SSsynEvent");
                    return 1;
                }
                /// <summary>
                /// The Server_ID list is built but never sent; the method only shows a message and
                /// returns 1.
                /// </summary>
                public int SendSync(string server_id)
                {
                    ArrayList arrayList = new ArrayList();
                    Parameter NewParameter = new Parameter("Server_ID", server_id);
                    arrayList.Add(NewParameter);
                    MessageBox.Show("No SSsync");
                    return 1;
                }
                /// <summary>
                /// The command name on the wire is "logSChConn", not the method's name.
                /// </summary>
                public int logTxerConn(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("logSChConn", parameters);
                }

                public int logSoftwareSetting(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("logSoftwareSetting", parameters);
                }
                public int logEvent(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("logEvent", parameters);
                }
                public int logUserConn(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("logUserConn", parameters);
                }
                public int serverLogin(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("serverlogin", parameters);
                }
                public int clrTxerConn(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("clrTxerConn", parameters);
                }
                public int receiveTxerConn(System.Collections.ArrayList parameters) 
                {
                    return this.sendInfoCmd("receiveTxerConn", parameters);
                }
                public int updateTxerConn(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("updateTxerConn", parameters);
                }
                public int removeTxerConn(System.Collections.ArrayList parameters)
                {
                    return this.sendInfoCmd("removeTxerConn", parameters);
                }
                /// <summary>
                /// Reads the id stored by the "ackinsertServer" handler. It opens the key read-only
                /// and returns "" if the key is missing. If the key exists but SSServerID does not,
                /// GetValue yields null, and null is returned.
                /// </summary>
                public string getServerID()
                {
                    string server_id = "";
                    using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(@"Software\ixdeVo\IC"))
                    {
                        if (localKey != null)
                            server_id = (string)localKey.GetValue("SSServerID");
                    }
                    return server_id;
                }
                /// <summary>
                /// Sent as "logAlarmImage", without the trailing "Log" of the method name.
                /// </summary>
                public int logAlarmImageLog(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("logAlarmImage", parameters);                
                }
                /// <summary>
                /// bool.ToString() produces "True" or "False" with a capital letter, which is the
                /// form the Lock parameter carries.
                /// </summary>
                public int locktxer(string site_id, bool lock_value)
                {
                    ArrayList arrayList = new ArrayList();
                    Parameter NewParameter = new Parameter("Site_ID", site_id);
                    arrayList.Add(NewParameter);
                    NewParameter = new Parameter("Lock", lock_value.ToString());
                    arrayList.Add(NewParameter);
                    return this.sendInfoCmd("locktxer", arrayList);
                }
                /// <summary>
                /// The four system-setting methods use the shortened wire names getSysSet,
                /// insertSysSet, deleteSysSet and updateSysSet.
                /// </summary>
                public int getSysSettings(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("getSysSet", parameters);
                }
                public int insertSysSettings(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("insertSysSet", parameters);
                }
                public int deleteSysSettings(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("deleteSysSet", parameters);
                }
                public int updateSysSettings(System.Collections.ArrayList parameters)
                {
                        return this.sendInfoCmd("updateSysSet", parameters);
                }
                /// <summary>
                /// The invariant culture keeps digits, calendar and separators fixed whatever the
                /// user's locale is. With "yyyyMMdd HH:mm:ss", two in the afternoon renders its
                /// hour as "14", after an eight-digit date and a space.
                /// </summary>
                private CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
                private string m_formatStr = "yyyyMMdd HH:mm:ss";
                /// <summary>
                /// Both bounds use the same fixed format. extension goes out as FileType, and
                /// PageNum is always "0", so only the first page is requested.
                /// </summary>
                public int repSiteCheckLog(DateTime startdatetime, DateTime enddatetime, string extension)
                {
                        ArrayList arrayList = new ArrayList();
                        Parameter NewParameter;
                        
                        int pagenum = 0;
                        NewParameter = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
                        arrayList.Add(NewParameter);
                        NewParameter = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
                        arrayList.Add(NewParameter);
                        NewParameter = new Parameter("FileType", extension);
                        arrayList.Add(NewParameter);
                        NewParameter = new Parameter("PageNum", pagenum.ToString());
                        arrayList.Add(NewParameter);
                        
                        return this.sendInfoCmd("repSiteCheckLog", arrayList);
                }
                /// <summary>
                /// The integer filter is sent as its decimal string under the short command name
                /// "getSiteCheLis".
                /// </summary>
                public int getSiteCheckList(int filter)
                {
                    ArrayList arrayList = new ArrayList();
                    Parameter NewParameter;
                    NewParameter = new Parameter("Filter", filter.ToString());
                    arrayList.Add(NewParameter);
                    return this.sendInfoCmd("getSiteCheLis", arrayList);
                }
        }
}
