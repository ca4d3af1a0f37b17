/*
 * Builds a client around a VWIC connection object. The constructor creates that object and
 * attaches a handler to each of its events. It then loads a per-client-type ID and random number
 * from the local machine registry, and creates the number when it is missing and the process has
 * administrator rights. Most handlers pass each VWIC event on to this class's own subscribers,
 * with this client as the sender in place of the VWIC instance. Event-setting replies go only to
 * the subscriber recorded in m_delegateHash under the reply's msg_id. Several public events use
 * add and remove accessors that update their delegate field with a compare-and-swap loop, so
 * subscriptions from different threads are not lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarraRex.ECProtocol;
using GarraRex.Data;
using GarraRex.DebugTools;
using GarraRex.Objects;
using IC.SupportToolData;
using Microsoft.Win32;
using VideoViewXml;

namespace IC
{
    public partial class VWInfoClient
    {
        /// <summary>
        /// Culture-neutral formatting information, so values formatted with it do not change with
        /// the machine's regional settings.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        /// <summary>
        /// Pattern: four-digit year, two-digit month and day, a space, then 24-hour hours, minutes
        /// and seconds.
        /// </summary>
        private string dateFormat = "yyyyMMdd HH:mm:ss";
        /// <summary>
        /// "0" means no number has been loaded yet. The constructor replaces it with the registry
        /// value named by m_clientType plus "RANDNUM", or with a newly generated number from 1 to
        /// 99999.
        /// </summary>
        private string m_serverNameRandomNum = "0";
        public string connectDatabase = string.Empty;
        /// <summary>
        /// Set first in the constructor. It prefixes the registry value names, so different client
        /// types keep separate IDs and random numbers under the same key.
        /// </summary>
        public string m_clientType = "";

        /// <summary>
        /// Raised by m_ic_OnNXRInsertEvent with the new ID and name. The accessors below add and
        /// remove handlers without taking a lock.
        /// </summary>
        public event NXRInsertEvent OnNXRInsertEvent
        {
            // Lock-free subscribe: read the current delegate, build the combined list, and publish
            // it only if the field still holds the value that was read.
            add
            {
                NXRInsertEvent current = this.m_nxrInsertEvent;
                NXRInsertEvent snapshot;
                do
                {
                    snapshot = current;
                    NXRInsertEvent updated = (NXRInsertEvent)System.Delegate.Combine(snapshot, value);
                    // CompareExchange returns what the field held before the call. If another
                    // thread changed the field after the snapshot, that value differs from
                    // snapshot, nothing is written, and the loop retries with the newer list.
                    // Example: threads A and B both snapshot null. A publishes [a]. B's exchange
                    // then sees [a] instead of null, so B loops and builds [a, b].
                    current = System.Threading.Interlocked.CompareExchange<NXRInsertEvent>(ref this.m_nxrInsertEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            // Same retry loop for unsubscribing. Delegate.Remove returns the list unchanged when
            // value is not subscribed, and returns null once the last handler is removed; the
            // relay methods test for that null.
            remove
            {
                NXRInsertEvent current = this.m_nxrInsertEvent;
                NXRInsertEvent snapshot;
                do
                {
                    snapshot = current;
                    NXRInsertEvent updated = (NXRInsertEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<NXRInsertEvent>(ref this.m_nxrInsertEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }
        /// <summary>
        /// Unlike the other events, this one is not broadcast. m_ic_OnEventSettingReceivedEvent
        /// invokes only the subscriber matched through m_delegateHash.
        /// </summary>
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent
        {
            add
            {
                EventSettingReceivedEvent current = this.m_eventSettingReceivedEvent;
                EventSettingReceivedEvent snapshot;
                do
                {
                    snapshot = current;
                    EventSettingReceivedEvent updated = (EventSettingReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<EventSettingReceivedEvent>(ref this.m_eventSettingReceivedEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                EventSettingReceivedEvent current = this.m_eventSettingReceivedEvent;
                EventSettingReceivedEvent snapshot;
                do
                {
                    snapshot = current;
                    EventSettingReceivedEvent updated = (EventSettingReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<EventSettingReceivedEvent>(ref this.m_eventSettingReceivedEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }
        /// <summary>
        /// Raised with the site ID, camera ID and group ID arrays exactly as VWIC delivered them.
        /// Uses the same compare-and-swap subscription pattern.
        /// </summary>
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent
        {
            add
            {
                CameraAccessRightReceivedEvent current = this.m_cameraAccessRightReceivedEvent;
                CameraAccessRightReceivedEvent snapshot;
                do
                {
                    snapshot = current;
                    CameraAccessRightReceivedEvent updated = (CameraAccessRightReceivedEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<CameraAccessRightReceivedEvent>(ref this.m_cameraAccessRightReceivedEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                CameraAccessRightReceivedEvent current = this.m_cameraAccessRightReceivedEvent;
                CameraAccessRightReceivedEvent snapshot;
                do
                {
                    snapshot = current;
                    CameraAccessRightReceivedEvent updated = (CameraAccessRightReceivedEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<CameraAccessRightReceivedEvent>(ref this.m_cameraAccessRightReceivedEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }
        /// <summary>
        /// Carries VWIC's flag for whether the user belongs to the administrator group, unchanged.
        /// </summary>
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent
        {
            add
            {
                CheckIsAdminUserEvent current = this.m_checkIsAdminUserEvent;
                CheckIsAdminUserEvent snapshot;
                do
                {
                    snapshot = current;
                    CheckIsAdminUserEvent updated = (CheckIsAdminUserEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<CheckIsAdminUserEvent>(ref this.m_checkIsAdminUserEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                CheckIsAdminUserEvent current = this.m_checkIsAdminUserEvent;
                CheckIsAdminUserEvent snapshot;
                do
                {
                    snapshot = current;
                    CheckIsAdminUserEvent updated = (CheckIsAdminUserEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<CheckIsAdminUserEvent>(ref this.m_checkIsAdminUserEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }
        /// <summary>
        /// Raised with the nm_id string received from VWIC for the connection-error request on the
        /// all-site matrix.
        /// </summary>
        public event GetAllSiteConnectionErrorInAllSiteMatrix OnGetAllSiteConnectionErrorInAllSiteMatrix
        {
            add
            {
                GetAllSiteConnectionErrorInAllSiteMatrix current = this.m_getAllSiteConnectionErrorInAllSiteMatrix;
                GetAllSiteConnectionErrorInAllSiteMatrix snapshot;
                do
                {
                    snapshot = current;
                    GetAllSiteConnectionErrorInAllSiteMatrix updated = (GetAllSiteConnectionErrorInAllSiteMatrix)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<GetAllSiteConnectionErrorInAllSiteMatrix>(ref this.m_getAllSiteConnectionErrorInAllSiteMatrix, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                GetAllSiteConnectionErrorInAllSiteMatrix current = this.m_getAllSiteConnectionErrorInAllSiteMatrix;
                GetAllSiteConnectionErrorInAllSiteMatrix snapshot;
                do
                {
                    snapshot = current;
                    GetAllSiteConnectionErrorInAllSiteMatrix updated = (GetAllSiteConnectionErrorInAllSiteMatrix)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<GetAllSiteConnectionErrorInAllSiteMatrix>(ref this.m_getAllSiteConnectionErrorInAllSiteMatrix, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }
        /// <summary>
        /// Counterpart of the connection-error event for event status. It passes the same kind of
        /// nm_id string through untouched.
        /// </summary>
        public event GetAllSiteEventStatusInAllSiteMatrix OnGetAllSiteEventStatusInAllSiteMatrix
        {
            add
            {
                GetAllSiteEventStatusInAllSiteMatrix current = this.m_getAllSiteEventStatusInAllSiteMatrix;
                GetAllSiteEventStatusInAllSiteMatrix snapshot;
                do
                {
                    snapshot = current;
                    GetAllSiteEventStatusInAllSiteMatrix updated = (GetAllSiteEventStatusInAllSiteMatrix)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<GetAllSiteEventStatusInAllSiteMatrix>(ref this.m_getAllSiteEventStatusInAllSiteMatrix, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                GetAllSiteEventStatusInAllSiteMatrix current = this.m_getAllSiteEventStatusInAllSiteMatrix;
                GetAllSiteEventStatusInAllSiteMatrix snapshot;
                do
                {
                    snapshot = current;
                    GetAllSiteEventStatusInAllSiteMatrix updated = (GetAllSiteEventStatusInAllSiteMatrix)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<GetAllSiteEventStatusInAllSiteMatrix>(ref this.m_getAllSiteEventStatusInAllSiteMatrix, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }
        /// <summary>
        /// Relays the integer type from VWIC's monitor-identity event without interpreting it.
        /// </summary>
        public event ShowMonitorIdentityInSiteMatrixEvent OnShowMonitorIdentityInSiteMatrixEvent
        {
            add
            {
                ShowMonitorIdentityInSiteMatrixEvent current = this.m_showMonitorIdentityInSiteMatrixEvent;
                ShowMonitorIdentityInSiteMatrixEvent snapshot;
                do
                {
                    snapshot = current;
                    ShowMonitorIdentityInSiteMatrixEvent updated = (ShowMonitorIdentityInSiteMatrixEvent)System.Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<ShowMonitorIdentityInSiteMatrixEvent>(ref this.m_showMonitorIdentityInSiteMatrixEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
            remove
            {
                ShowMonitorIdentityInSiteMatrixEvent current = this.m_showMonitorIdentityInSiteMatrixEvent;
                ShowMonitorIdentityInSiteMatrixEvent snapshot;
                do
                {
                    snapshot = current;
                    ShowMonitorIdentityInSiteMatrixEvent updated = (ShowMonitorIdentityInSiteMatrixEvent)System.Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<ShowMonitorIdentityInSiteMatrixEvent>(ref this.m_showMonitorIdentityInSiteMatrixEvent, updated, snapshot);
                }
                while ((object)current != (object)snapshot);
            }
        }

        #region public property
        /// <summary>
        /// Plain stored value with no range check. The constructor sets it from its argument after
        /// Init has run.
        /// </summary>
        public int MaxNumOfOnvifSiteAllowed
        {
            get { return m_maxNumOfOnvifSiteAllowed; }
            set { m_maxNumOfOnvifSiteAllowed = value; }
        }

        #endregion

        /// <summary>
        /// isReady comes back false when the registry gave no random number and the process lacks
        /// administrator rights. In that case the constructor returns before it sets connectIP,
        /// connectPort, the user and group IDs, m_delegateHash and m_init. Otherwise isReady ends
        /// true, even if writing the registry failed.
        /// </summary>
        public VWInfoClient(string clientType, ref bool isReady, int maxNumOfOnvifSiteAllowed)
        {            
            m_clientType = clientType;
            // Init runs before m_maxNumOfOnvifSiteAllowed and logging are set up. From this point
            // the VWIC instance and all its event subscriptions exist.
            Init(clientType);
            m_maxNumOfOnvifSiteAllowed = maxNumOfOnvifSiteAllowed;

            // Logging is initialised for the client type before the first log line below is
            // written.
            GarraRex.DebugTools.DebugLog.Init(m_clientType);
            GarraRex.DebugTools.DebugLog.WriteLineEx(this, "Init VW, clientType=" + clientType, "VWInfoClient");
            
            try
            {
            // Opened read-only. A missing key gives null. Any exception, including a cast failure
            // when a value is not stored as a string, falls to the catch, which applies the same
            // defaults.
            using (RegistryKey beKey = Registry.LocalMachine.OpenSubKey(@"Software\sureSIGHTVV\IC", false))
            {
                if (beKey != null)
                {
                    // GetValue returns its default when the value name is absent. An existing key
                    // without a ClientID value therefore yields "NULL" rather than "1". A missing
                    // RANDNUM yields "0", which triggers generation below.
                    m_clientID = (string)beKey.GetValue(m_clientType + "ClientID", "NULL");
                    m_serverNameRandomNum = (string)beKey.GetValue(m_clientType + "RANDNUM", "0");
                }
                else
                {
                    m_clientID = "1";
                    m_serverNameRandomNum = "0";
                }
            }
        }
            catch 
            {
                // Any failure while reading leaves the same defaults as a missing key: client ID
                // "1" and random number "0".
                m_clientID = "1";
                m_serverNameRandomNum = "0";
            }

            // Errors anywhere in this block are swallowed. If SetValue throws, the generated
            // number is still kept in memory for this run, and construction carries on.
            try
            {
                // Still "0" here when the key or value was absent, when the read failed, or when
                // "0" itself was stored.
                if (m_serverNameRandomNum == "0")
                {
                    //read registry fail        
                    if (!GarraRex.Data.EnvironmentManager.GetIsAdmin())
                    {
                        // Generating and storing a number is only attempted with administrator
                        // rights. Without them the constructor reports not ready and stops.
                        isReady = false;
                        return;
                    }

                    // CreateSubKey opens the key for writing and creates it if it is absent. If it
                    // returns null, no number is generated and the value stays "0".
                    using (RegistryKey beKey = Registry.LocalMachine.CreateSubKey(@"Software\sureSIGHTVV\IC"))
                    {
                        if (beKey != null)
                        {
                            System.Random rand = new Random();
                            // Random.Next excludes its upper bound, so the number lies in 1..99999
                            // and is never "0". Once stored, later runs read it back and skip this
                            // branch. Example: a draw of 4821 is kept as the string "4821".
                            m_serverNameRandomNum = rand.Next(1, 100000).ToString();
                            // Written as a string, so the string cast on the next read succeeds.
                            beKey.SetValue(m_clientType + "RANDNUM", m_serverNameRandomNum);
                        }
                    }
                }
            }
            catch
            {
            }

            // Connection target and logged-in identity start empty.
            connectIP = "";
            connectPort = 0;

            m_userID = "";
            m_groupID = "";

            // Maps msg_id values to a delegate whose Target names the object that should receive
            // the matching event-setting reply. Indexing a Hashtable with a missing key returns
            // null, and the reply handler relies on that.
            m_delegateHash = new System.Collections.Hashtable();
            // Set last, only after every step above has completed or had its failure tolerated.
            m_init = true;
            isReady = true;
        }

        /// <summary>
        /// Creates a new VWIC for the client type and attaches this class's handlers to its events.
        /// Most handlers forward to this class's own events with this client as the sender.
        /// </summary>
        private void Init(string clientType)
        {
            m_ic = new VWIC(clientType);
            m_ic.OnError += new ICControl.ErrorEvent(m_ic_OnError);
            // Result errors use the same handler as general errors, so both arrive at
            // m_ic_OnError.
            m_ic.OnResultError += new ICControl.ErrorEvent(m_ic_OnError);
            m_ic.OnLogin += new ICControl.LoginEvent(m_ic_OnLogin);
            m_ic.OnConnected += new ICControl.ConnectEvent(m_ic_OnConnected);
            m_ic.OnConnectFailEvent += new ICControl.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnDisconnected += new ICControl.DisconnectEvent(m_ic_OnDisconnected);
            m_ic.OnTxerConnectionReportedEvent += new VWIC.TxerConnectionReportedEvent(m_ic_OnTxerConnectionReportedEvent);
            m_ic.OnTxerBroadcastEventEvent += new VWIC.TxerBroadcastEventEvent(m_ic_OnTxerBroadcastEventEvent);
            m_ic.OnSiteCheckBroadcastEvent += new VWIC.SiteCheckBroadcastEvent(m_ic_OnSiteCheckBroadcastEvent);
            m_ic.OnUserLoginEvent += new VWIC.UserLoginEvent(m_ic_OnUserLoginEvent);
            m_ic.OnUserRegisteredEvent += new VWIC.UserRegisteredEvent(m_ic_OnUserRegisteredEvent);
            m_ic.OnDuplicatedCIDEvent += new VWIC.DuplicatedCIDEvent(m_ic_OnDuplicatedCIDEvent);
            m_ic.OnServerReceivedEvent += new VWIC.ServerReceivedEvent(m_ic_OnServerReceivedEvent);
            m_ic.OnSiteReceivedEvent += new VWIC.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnSiteCheckListReceivedEvent += new VWIC.SiteCheckListReceivedEvent(m_ic_OnSiteCheckListReceivedEvent);
            m_ic.OnUserRightEvent += new VWIC.UserRightEvent(m_ic_OnUserRightEvent);
            m_ic.OnCustomerReceivedEvent += new VWIC.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
            m_ic.OnContactPersonReceivedEvent += new VWIC.ContactPersonReceivedEvent(m_ic_OnContactPersonReceivedEvent);
            m_ic.OnSiteContactPersonReceivedEvent += new VWIC.SiteContactPersonReceivedEvent(m_ic_OnSiteContactPersonReceivedEvent);
            m_ic.OnSiteInsertedEvent += new VWIC.SiteInsertedEvent(m_ic_OnSiteInsertedEvent);
            m_ic.OnKeyHolderReceivedEvent += new VWIC.KeyHolderReceivedEvent(m_ic_OnKeyHolderReceivedEvent);
            m_ic.OnContactPersonReceivedWithCompany += new VWIC.ContactPersonReceivedWithCompanyEvent(m_ic_OnContactPersonReceivedWithCompany);
            m_ic.OnGroupReceivedEvent += new VWIC.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            m_ic.OnAccessCtrlReceivedEvent += new VWIC.AccessCtrlReceivedEvent(m_ic_OnAccessCtrlReceivedEvent);
            m_ic.OnDataByQueryReceivedEvent += new VWIC.DataByQueryReceivedEvent(m_ic_OnDataByQueryReceivedEvent);
            m_ic.OnUserInfoReceivedEvent += new VWIC.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
            m_ic.OnTxerReadyEvent += new VWIC.TxerReadyEvent(m_ic_OnTxerReadyEvent);
            m_ic.OnTxerErrorEvent += new VWIC.TxerErrorEvent(m_ic_OnTxerErrorEvent);
            m_ic.OnTxerRefreshEvent += new VWIC.TxerRefreshEvent(m_ic_OnTxerRefreshEvent);
            m_ic.OnDataSetEvent += new VWIC.DataSetEvent(m_ic_OnDataSetEvent);
            m_ic.OnSiteCheckDataSetEvent += new VWIC.SiteCheckDataSetEvent(m_ic_OnSiteCheckDataSetEvent);
            m_ic.OnAlarmImageLogReceivedEvent += new VWIC.AlarmImageLogReceivedEvent(m_ic_OnAlarmImageLogReceivedEvent);
            m_ic.OnNewAlarmImageLogReceivedEvent += new VWIC.NewAlarmImageLogReceivedEvent(m_ic_OnNewAlarmImageLogReceivedEvent);
            m_ic.OnReportEvent += new VWIC.ReportEvent(m_ic_OnReportEvent);
            m_ic.OnReportCountEvent += new VWIC.ReportCountEvent(m_ic_OnReportCountEvent);
            m_ic.OnFileEvent += new VWIC.FileEvent(m_ic_OnFileEvent);
            m_ic.OnCameraObjLogReceivedEvent += new VWIC.CameraObjLogReceivedEvent(m_ic_OnCameraObjLogReceivedEvent);
            m_ic.OnSystemSettingsReceivedEvent += new VWIC.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);
            m_ic.OnUpdateSysStatusEvent += new VWIC.UpdateSysStatusEvent(m_ic_OnUpdateSysStatusEvent);
            m_ic.OnSystemInfoReceivedEvent += new VWIC.SystemInfoReceivedEvent(m_ic_OnSystemInfoReceivedEvent);
            m_ic.OnIncludeDeletedSiteReceivedEvent += new VWIC.IncludeDeletedSiteReceivedEvent(m_ic_OnIncludeDeletedSiteReceivedEvent);
            m_ic.OnLostSiteCountReceivedEvent += new VWIC.LostSiteCountReceivedEvent(m_ic_OnLostSiteCountReceivedEvent);
            m_ic.OnSiteEventsReceviedEvent += new VWIC.SiteEventsReceviedEvent(m_ic_OnSiteEventsReceviedEvent);
            m_ic.OnGetConnectionInfoReceivedEvent += new VWIC.GetConnectionInfoReceivedEvent(m_ic_OnGetConnectionInfoReceivedEvent);
            m_ic.OnStandbyUnitSettingsReceivedEvent += new VWIC.StandbyUnitSettingsReceivedEvent(m_ic_OnStandbyUnitSettingsReceivedEvent);
            m_ic.OnUpdateDBSyncErrorEvent += new VWIC.UpdateDBSyncErrorEvent(m_ic_OnUpdateDBSyncErrorEvent);
            m_ic.OnSiteMapInsertedEvent += new VWIC.SiteMapInsertedEvent(m_ic_OnSiteMapInsertedEvent);
            m_ic.OnSiteMapReceivedEvent += new VWIC.SiteMapReceivedEvent(m_ic_OnSiteMapReceivedEvent);
            m_ic.OnSiteMapDataFileEvent += new VWIC.SiteMapDataFileEvent(m_ic_OnSiteMapDataFileEvent);
            m_ic.OnSiteMapPreviewFileEvent += new VWIC.SiteMapPreviewFileEvent(m_ic_OnSiteMapPreviewFileEvent);
            m_ic.OnDefaultSiteMapReceivedEvent += new VWIC.DefaultSiteMapReceivedEvent(m_ic_OnDefaultSiteMapReceivedEvent);
            m_ic.OnSiteMapPictureReceivedEvent += new VWIC.SiteMapPictureReceivedEvent(m_ic_OnSiteMapPictureReceivedEvent);
            m_ic.OnGroupVideoViewReceivedEvent += new VWIC.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
            m_ic.OnMyVideoViewReceivedEvent += new VWIC.MyVideoViewReceivedEvent(m_ic_OnMyVideoViewReceivedEvent);
            m_ic.OnVideoViewXMLFileReceivedEvent += new VWIC.VideoViewXMLFileReceivedEvent(m_ic_OnVideoViewXMLFileReceivedEvent);
            m_ic.OnVideoViewInsertEvent += new VWIC.VideoViewInsertEvent(m_ic_OnVideoViewInsertEvent);
            m_ic.OnVideoViewTreeViewReceivedEvent += new VWIC.VideoViewTreeViewReceivedEvent(m_ic_OnVideoViewTreeViewReceivedEvent);
            m_ic.OnSiteMapAccessCtrlReceivedEvent += new VWIC.SiteMapAccessCtrlReceivedEvent(m_ic_OnSiteMapAccessCtrlReceivedEvent);
            m_ic.OnCameraNameListReceivedEvent += new VWIC.CameraNameListReceivedEvent(m_ic_OnCameraNameListReveivedEvent);
            m_ic.OnBookMarkReceivedEvent += new VWIC.BookMarkReceivedEvent(m_ic_OnBookMarkReceivedEvent);
            m_ic.OnNXRReceivedEvent += new VWIC.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnNXRRecSettingReceivedEvent += new VWIC.NXRRecSettingReceivedEvent(m_ic_OnNXRRecSettingReceivedEvent);
            m_ic.OnNXRInsertEvent += new VWIC.NXRInsertEvent(m_ic_OnNXRInsertEvent);
            m_ic.OnEventSettingReceivedEvent += new VWIC.EventSettingReceivedEvent(m_ic_OnEventSettingReceivedEvent);
            m_ic.OnCameraAccessRightReceivedEvent += new VWIC.CameraAccessRightReceivedEvent(m_ic_OnCameraAccessRightReceivedEvent);
            // Marks the client disconnected while the subscriptions are still being attached.
            m_connected = false;

            m_ic.OnPatrolScheduleReceivedEvent += new VWIC.PatrolScheduleReceivedEvent(m_ic_OnPatrolScheduleReceivedEvent);
            m_ic.OnPatrolScheduleIDReceivedEvent += new VWIC.PatrolScheduleIDReceivedEvent(m_ic_OnPatrolScheduleIDReceivedEvent);
            m_ic.OnViewListReceivedEvent += new VWIC.ViewListReceivedEvent(m_ic_OnViewListReceivedEvent);
            m_ic.OnPatrolGroupEnableReceivedEvent += new VWIC.PatrolGroupEnableReceivedEvent(m_ic_OnPatrolGroupEnableReceivedEvent);
            m_ic.OnSupportToolSQLDataReceivedEvent += new VWIC.SupportToolSQLDataReceivedEvent(m_ic_OnSupporToolSQLDataReceivedEvent);
            m_ic.OnToBeDeletedPatrolScheduleBySiteReceivedEvent += new VWIC.ToBeDeletedPatrolScheduleBySiteReceivedEvent(m_ic_OnToBeDeletedPatrolScheduleBySiteReceivedEvent);
            m_ic.OnToBeDeletedPatrolScheduleByViewReceivedEvent += new VWIC.ToBeDeletedPatrolScheduleByViewReceivedEvent(m_ic_OnToBeDeletedPatrolScheduleByViewReceivedEvent);
            m_ic.OnSiteMatrixReceivedEvent += new VWIC.SiteMatrixReceivedEvent(m_ic_OnSiteMatrixReceivedEvent);
            m_ic.OnAllSiteMatrixReceivedEvent += new VWIC.AllSiteMatrixReceivedEvent(m_ic_OnAllSiteMatrixReceivedEvent);
            m_ic.OnSiteMatrixCountReceivedEvent += new VWIC.SiteMatrixCountReceivedEvent(m_ic_OnSiteMatrixCountReceivedEvent);
            m_ic.OnMatrixVideoViewReceivedEvent += new VWIC.MatrixVideoViewReceivedEvent(m_ic_OnMatrixVideoViewReceivedEvent);
            m_ic.OnAddMatrixVideoViewAckReceivedEvent += new VWIC.AddMatrixVideoViewAckReceivedEvent(m_ic_OnAddMatrixVideoViewAckReceivedEvent);
            m_ic.OnDeleteMatrixVideoViewAckReceivedEvent += new VWIC.DeleteMatrixVideoViewAckReceivedEvent(m_ic_OnDeleteMatrixVideoViewAckReceivedEvent);
            m_ic.OnUpdateMatrixVideoViewAckReceivedEvent += new VWIC.UpdateMatrixVideoViewAckReceivedEvent(m_ic_OnUpdateMatrixVideoViewAckReceivedEvent);
            m_ic.OnAddSiteMatrixAckReceivedEvent += new VWIC.AddSiteMatrixAckReceivedEvent(m_ic_OnAddSiteMatrixAckReceivedEvent);
            m_ic.OnDeleteSiteMatrixAckReceivedEvent += new VWIC.DeleteSiteMatrixAckReceivedEvent(m_ic_OnDeleteSiteMatrixAckReceivedEvent);
            m_ic.OnUpdateSiteMatrixAckReceivedEvent += new VWIC.UpdateSiteMatrixAckReceivedEvent(m_ic_OnUpdateSiteMatrixAckReceivedEvent);
            m_ic.OnGetSiteMatrixAckReceivedEvent += new VWIC.GetSiteMatrixAckReceivedEvent(m_ic_OnGetSiteMatrixAckReceivedEvent);
            m_ic.OnCheckIsNotDuplicatedNameReceivedEvent += new VWIC.CheckIsNotDuplicatedNameReceivedEvent(m_ic_OnCheckIsNotDuplicatedNameReceivedEvent);
            m_ic.OnSyncSiteMatrixAckReceivedEvent += new VWIC.SyncSiteMatrixAckReceivedEvent(m_ic_OnSyncSiteMatrixAckReceivedEvent);
            m_ic.OnMatrixVideoViewXMLFileReceivedEvent += new VWIC.MatrixVideoViewXMLFileReceivedEvent(m_ic_OnMatrixVideoViewXMLFileReceivedEvent);
            m_ic.OnSiteMatrixPatrolViewListReceivedEvent += new VWIC.SiteMatrixPatrolViewListReceivedEvent(m_ic_OnSiteMatrixPatrolViewListReceivedEvent);
            m_ic.OnNumofCamReceivedEvent += new VWIC.NumofCamReceivedEvent(m_ic_OnNumofCamReceivedEvent);
            m_ic.OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent += new VWIC.SiteMatrixPatrolScheduleEnableSettingReceivedEvent(m_ic_OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent);

            m_ic.OnCheckIsAdminUserEvent += new VWIC.CheckIsAdminUserEvent(m_ic_OnCheckIsAdminUserEvent);

            m_ic.OnClearASiteEventInASiteMatrixEvent += new VWIC.ClearASiteEventInASiteMatrixEvent(m_ic_OnClearASiteEventInASiteMatrixEvent);
            m_ic.OnClearASiteConnectionErrorInASiteMatrixEvent += new VWIC.ClearASiteConnectionErrorInASiteMatrixEvent(m_ic_OnClearASiteConnectionErrorInASiteMatrixEvent);
            m_ic.OnGetAllSiteEventStatusInAllSiteMatrix += new VWIC.GetAllSiteEventStatusInAllSiteMatrix(m_ic_OnGetAllSiteEventStatusInAllSiteMatrix);
            m_ic.OnGetAllSiteConnectionErrorInAllSiteMatrix += new VWIC.GetAllSiteConnectionErrorInAllSiteMatrix(m_ic_OnGetAllSiteConnectionErrorInAllSiteMatrix);

            m_ic.OnShowMonitorIdentityInSiteMatrixEvent += new VWIC.ShowMonitorIdentityInSiteMatrixEvent(m_ic_OnShowMonitorIdentityInSiteMatrixEvent);
            m_ic.OnBroadcastMsgEvent += new VWIC.BroadcastMsgEvent(m_ic_OnBroadcastMsgEvent);
            m_ic.OnAckHandleManualDisconnectEvent += new VWIC.AckHandleManualDisconnectEvent(m_ic_OnAckHandleManualDisconnectEvent);
        }

        /// <summary>
        /// Forwards the monitor-identity type to this class's subscribers. Nothing happens when
        /// none is attached.
        /// </summary>
        void m_ic_OnShowMonitorIdentityInSiteMatrixEvent(object sender, int type)
        {
            if (m_showMonitorIdentityInSiteMatrixEvent != null)
                m_showMonitorIdentityInSiteMatrixEvent(this, type);
        }

        /// <summary>
        /// Relays the site ID with this client as sender. Nothing is raised when no handler is
        /// attached.
        /// </summary>
        void m_ic_OnClearASiteConnectionErrorInASiteMatrixEvent(object sender, string siteID)
        {
            if (zx != null)
            {
                zx(this, siteID);
            }
        }

        /// <summary>
        /// Passes nm_id through unchanged, replacing only the sender.
        /// </summary>
        void m_ic_OnGetAllSiteConnectionErrorInAllSiteMatrix(object sender, string nm_id)
        {
            if (m_getAllSiteConnectionErrorInAllSiteMatrix != null)
            {
                m_getAllSiteConnectionErrorInAllSiteMatrix(this, nm_id);
            }
        }

        /// <summary>
        /// Same relay as the connection-error one, for the event-status request.
        /// </summary>
        void m_ic_OnGetAllSiteEventStatusInAllSiteMatrix(object sender, string nm_id)
        {
            if (m_getAllSiteEventStatusInAllSiteMatrix != null)
            {
                m_getAllSiteEventStatusInAllSiteMatrix(this, nm_id);
            }
        }

        /// <summary>
        /// Relays the site ID with this client as sender when a handler is attached.
        /// </summary>
        void m_ic_OnClearASiteEventInASiteMatrixEvent(object sender, string siteID)
        {
            if (zw != null)
            {
                zw(this, siteID);
            }
        }

        /// <summary>
        /// Forwards the administrator-group flag as received.
        /// </summary>
        void m_ic_OnCheckIsAdminUserEvent(object sender, bool isInAdminGroupUser)
        {
            if (m_checkIsAdminUserEvent != null)
            {
                m_checkIsAdminUserEvent(this, isInAdminGroupUser);
            }
        }

        /// <summary>
        /// Hands the three arrays to subscribers as VWIC delivered them.
        /// </summary>
        void m_ic_OnCameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID)
        {
            if (m_cameraAccessRightReceivedEvent != null)
            {
                m_cameraAccessRightReceivedEvent(this, siteID, camID, groupID);
            }
        }

        /// <summary>
        /// Delivers the reply only to the subscriber that requested it: msg_id keys m_delegateHash,
        /// and the stored delegate's Target identifies the requesting object. Example: subscribers
        /// A and B are attached and entry 7 holds a delegate on B. Reply 7 runs only B's handler
        /// and removes entry 7, so a second reply with id 7 just logs a warning.
        /// </summary>
        void m_ic_OnEventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings, int msg_id)
        {
            // m_eventSettingReceivedEvent is read once into a local; when no handler is subscribed to
            // OnEventSettingReceivedEvent the reply is not delivered.
            EventSettingReceivedEvent handlers = m_eventSettingReceivedEvent;
            if (handlers == null)
                return;
            // Walks the handlers in subscription order and stops at the first one whose Target
            // matches.
            System.Delegate[] dels = handlers.GetInvocationList();
            foreach (System.Delegate del in dels)
            {
                // The lookup uses the same key on every pass. It can only change when the match
                // removes the entry, and by then the loop has already stopped.
                System.Delegate delTmp = (System.Delegate)m_delegateHash[msg_id];
                if (delTmp != null)
                {
                    // Matching is by object, not by method, so the first handler belonging to the
                    // requesting object receives the reply.
                    if (del.Target.Equals(delTmp.Target))
                    {
                        object[] objA = new object[2];
                        objA[0] = this;
                        objA[1] = eventSettings;
                        // DynamicInvoke passes this client and the settings; msg_id itself is not
                        // forwarded to the handler.
                        del.DynamicInvoke(objA);
                        // Removing the entry makes each msg_id a one-time route: one reply per
                        // registration.
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    // Reached when no entry is registered for msg_id. The reply is then dropped
                    // for every subscriber, not only the first.
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id.ToString());
                    break;
                }
            }
        }

        /// <summary>
        /// Relays the inserted record's new ID and name with this client as sender.
        /// </summary>
        void m_ic_OnNXRInsertEvent(object sender, string newID, string nxr_name)
        {
            if (m_nxrInsertEvent != null)
            {
                m_nxrInsertEvent(this, newID, nxr_name);
            }
        }

        /// <summary>
        /// Passes the recording-settings array on to aaz's subscribers when any are attached.
        /// </summary>
        void m_ic_OnNXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings)
        {
            if (aaz != null)
            {
                aaz(this, nxrSettings);
            }
        }

        /// <summary>
        /// Relays the received array unchanged, replacing only the sender.
        /// </summary>
        void m_ic_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            if (aay != null)
            {
                aay(this, nxrs);
            }
        }

        /// <summary>
        /// Relays the bookmark array with this client as sender.
        /// </summary>
        void m_ic_OnBookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks)
        {
            if (aax != null)
            {
                aax(this, bookMarks);
            }
        }

        /// <summary>
        /// Attached in Init under this exact spelling. It relays the list array unchanged.
        /// </summary>
        void m_ic_OnCameraNameListReveivedEvent(object sender, CameraNameList[] list)
        {
            if (aaw != null)
            {
                aaw(this, list);
            }
        }

        /// <summary>
        /// Relays the node array with this client as sender when a handler is attached.
        /// </summary>
        private void m_ic_OnMyVideoViewReceivedEvent(object sender, 
            VideoViewNode[] videoViewNodes)
        {
            if (zj != null)
            {
                zj(this, videoViewNodes);
            }
        }

        /// <summary>
        /// Relays a single site-matrix row. The list form comes through the next method.
        /// </summary>
        private void m_ic_OnSiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix)
        {
            if (aac != null)
            {
                aac(this, siteMatrix);
            }
        }

        /// <summary>
        /// Relays the whole list in one call rather than raising once per entry.
        /// </summary>
        private void m_ic_OnAllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            if (aad != null)
            {
                aad(this, siteMatrixList);
            }
        }

        /// <summary>
        /// Forwards the count exactly as VWIC reported it, with no range check.
        /// </summary>
        void m_ic_OnSiteMatrixCountReceivedEvent(object sender, int count)
        {
            if (aae != null)
            {
                aae(this, count);
            }
        }

        /// <summary>
        /// Passes the DataSet on to aaf's subscribers when any are attached.
        /// </summary>
        private void m_ic_OnMatrixVideoViewReceivedEvent(object sender, DataSet ds)
        {
            if (aaf != null)
            {
                aaf(this, ds);
            }
        }

        /// <summary>
        /// Forwards the ID VWIC reported for the added record.
        /// </summary>
        void m_ic_OnAddMatrixVideoViewAckReceivedEvent(object sender, int newID)
        {
            if (aak != null)
            {
                aak(this, newID);
            }
        }

        /// <summary>
        /// Forwards the success flag of a delete request unchanged.
        /// </summary>
        void m_ic_OnDeleteMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess)
        {
            if (aal != null)
            {
                aal(this, isSuccess);
            }
        }
    }
}
