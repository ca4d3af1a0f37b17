/*
 * Sits between the viewer and the SDK containers. The constructor builds one SDKConnection record
 * per container slot, subscribes to each container's events and to the IC's site-received event,
 * and sets up the redial and site-info timeout timers. Most handlers look the slot up in the
 * shared mapping list under m_lockMappingTableReadWrite and re-raise the event with the slot's
 * site ID. Many of them first ask GetIsFirstSDKIndex whether this slot is the lowest active entry
 * for its site, so a site open on several slots reports once. Dial-back authentication assigns a
 * site and camera to a slot before marking it Connecting. The redial timer replays queued sites
 * through ConnectCamerasByList, and event-status packets from the event manager are split into
 * device events and analytic alarms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using MelveTix;
using System.Timers;
using System.Drawing;
using System.Runtime.CompilerServices;
using VV.VideoAnalytics;
using com.garrarex.AnalyticMod;
//the connection between all viewer commands and the lower level SDK commands (all connect, disconnect events occure here)
namespace VV
{
    public partial class ConnectionManager : IDisposable
    {
        #region members
        //Site Server Variables

        //tcp server to receive and transmit packet
        private IC.VVInfoClient m_ic;                               // IC 
        //Garrarex SDK
        private SDKContainer[] m_sdkContainer;              // Container for SDK, UDP, ONVIF
        //the site recorder delegate
        private ConnectionManager.SiteReceivedDel m_siteRecvDel;    // site requested from IC delegate

        /// <summary>
        /// Handed to the event manager and to every container in the constructor, so they all work
        /// on the same tree.
        /// </summary>
        CommonClass.SiteTreeViewManager m_siteTreeViewManager;      // Overall site tree
        // site tree manager (Viewer & Controller)
        public CommonClass.SiteTreeViewManager MySiteTreeViewManager
        {
            get { return m_siteTreeViewManager; }
            set { m_siteTreeViewManager = value; }
        }

        /// <summary>
        /// Parallel to m_sdkContainer: entry i describes container i and is created with SDKIndex
        /// i.
        /// </summary>
        private SDKConnection[] m_sdkConnectionInfo;                            // SDK Container information
        /// <summary>
        /// The mapping table. The constructor fills it in slot order, so position i starts with
        /// SDKIndex i. GetIsFirstSDKIndex still searches it by SDKIndex rather than by position.
        /// The handlers here read and write it only under m_lockMappingTableReadWrite.
        /// </summary>
        private List<SDKConnection> m_sdkConnectionInfoList;                    // SDK Container information
        /// <summary>
        /// One entry per slot, each set to PcZoom by the constructor.
        /// </summary>
        private DigitalZoomMode[] m_digitalZoomMode;                            // Digital zoon mode selection for multi-stream
        /// <summary>
        /// Guards m_sdkConnectionInfoList. Several handlers release it with Monitor.Exit while
        /// raising their event and take it back afterwards.
        /// </summary>
        private readonly object m_lockMappingTableReadWrite = new object();     // Lock for read/write
        private readonly object m_lockUpdateConnection = new object();          // Lock connection update
        private VV.VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager;// Video Analytics Manager
        private EventManager m_eventManager = null;                             // VMatrix and Event manager to BlueTime
        #region Kindergarden
        private object m_lockRedialSiteList = new object();                     // Lock for dial-back
        /// <summary>
        /// Fires 30 s after being enabled. The constructor stops it. The elapsed handler stops it,
        /// drains m_redialSiteList, and re-enables it only when m_isAutoRedialEnabled is true.
        /// </summary>
        private System.Timers.Timer m_redialTimer = new System.Timers.Timer(30000);//30s   
        #endregion
        #region redial site manager
        private object m_lockSDKConnectionErrorList = new object();             // Lock SDK connection error (IntelliSweep)
        /// <summary>
        /// Sites with SDK connection errors. The dial-back handler removes a site's entry once that
        /// site is assigned to a slot.
        /// </summary>
        private List<SDKConnectionErrorInfo> m_sdkConnectionErrorInfoList;      // SDK connection Error (IntelliSweep)

        /// <summary>
        /// Sixty-second limit on a site-info request. When it elapses, the requesting flag is
        /// cleared and the status returns to Idle.
        /// </summary>
        private System.Timers.Timer m_getSiteInfoTimeOutTimer = new System.Timers.Timer(60000);//1 min
        #endregion
        #region for query most apporipate SDKIndex
        private readonly object m_predefinedViewLock = new object();
        #endregion

        #region requst connection queue
        /// <summary>
        /// Created non-signalled, so the first wait on it blocks until Set is called.
        /// </summary>
        private System.Threading.AutoResetEvent m_autoResetEvent = new System.Threading.AutoResetEvent(false);  // Used for request connection queue & wait connection time out timer
        /// <summary>
        /// Set once at construction. Live turns on the BlueTime matrix, and Dialback enables the
        /// dial-back authentication handler.
        /// </summary>
        UnitTypes m_unitType;                                               // Unit type
        #endregion
        #endregion

        #region constructor
        public ConnectionManager(IC.VVInfoClient ic, SDKContainer[] sdkContainer, VV.VideoAnalytics.VideoAnalyticsManager
            videoAnalyticsManager, UnitTypes type, CommonClass.SiteTreeViewManager siteTreeViewManager, ROIManager roiManager)
        {
            m_siteTreeViewManager = siteTreeViewManager;
            m_videoAnalyticsManager = videoAnalyticsManager;
            m_sdkContainer = sdkContainer;
            m_ic = ic;
            this.m_roiManager = roiManager;
            // The three lists get the slot count only as initial capacity; they start empty.
            m_sdkConnectionInfoList = new List<SDKConnection>(sdkContainer.Length);
            m_redialSiteList = new List<RedialSiteInfo>(sdkContainer.Length);
            m_sdkConnectionErrorInfoList = new List<SDKConnectionErrorInfo>(sdkContainer.Length);
            m_siteRecvDel = new SiteReceivedDel(m_ic_OnSiteReceivedEvent);
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_unitType = type;
            bool isNeedBlueTimeMatrix = false;
            if (m_unitType == UnitTypes.Live)
            {
                isNeedBlueTimeMatrix = true;
            }
            // Only the Live unit type asks the event manager for the BlueTime matrix.
            m_eventManager = new EventManager(m_sdkContainer, siteTreeViewManager, videoAnalyticsManager, true, false, isNeedBlueTimeMatrix);

            // One record per container, filled by the loop below.
            m_sdkConnectionInfo = new SDKConnection[m_sdkContainer.Length];

            this.m_redialTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.m_redialTimer_Elapsed);
            // Stopped right after subscribing, so redial runs only once something enables the
            // timer.
            this.m_redialTimer.Stop();

            #region redial site manager
            this.m_getSiteInfoTimeOutTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.m_getSiteInfoTimeOutTimer_Elapsed);
            this.m_getSiteInfoTimeOutTimer.Stop();
            #endregion

            // Each slot starts Disconnected with an empty site ID and camera 0. Its SDKIndex
            // equals its position, which the lookups below depend on when they match on SDKIndex.
            for (short i = 0; i < m_sdkConnectionInfo.Length; i++)
            {
                m_sdkConnectionInfo[i] = new SDKConnection();
                m_sdkConnectionInfo[i].CurrentSiteID = "";
                m_sdkConnectionInfo[i].CurrentCamIndex = 0;
                // for dial-back
                m_sdkConnectionInfo[i].TempSiteID = "";
                m_sdkConnectionInfo[i].TempCamIndex = 0;
                // for event matrix
                m_sdkConnectionInfo[i].SDKIndex = i;


                m_sdkConnectionInfo[i].CurrentConnectionState = SDKConnection.ConnectionState.Disconnected;
                m_sdkConnectionInfo[i].PreviousConnectionState = SDKConnection.ConnectionState.Disconnected;
                // The list receives the entries in the same order, so list position i matches slot
                // i at start-up.
                m_sdkConnectionInfoList.Add(m_sdkConnectionInfo[i]);
            }
            if (m_eventManager != null)
            {
                // Event-status packets from the event manager reach
                // m_eventManager_OnEventStatusPacketDataReceiveEvent, which splits device events
                // from analytic alarms.
                m_eventManager.OnEventStatusPacketDataReceiveEvent += m_eventManager_OnEventStatusPacketDataReceiveEvent;
            }

            // Every container gets the same handler set. Most handlers tell containers apart by
            // their sdkIndex argument, not by sender.
            for (int i = 0; i < m_sdkContainer.Length; i++)
            {
                m_sdkContainer[i].OnConnectingEvent += ConnectionManager_OnConnectingEvent;
                m_sdkContainer[i].OnLiveEvent += ConnectionManager_OnLiveEvent;
                m_sdkContainer[i].OnConnectedEvent += ConnectionManager_OnConnectedEvent;
                m_sdkContainer[i].OnDisconnectedEvent += ConnectionManager_OnDisconnectedEvent;
                // Dial-back verifying is reported through the same handler as an ordinary
                // connecting event.
                m_sdkContainer[i].OnDialbackVerifyingEvent += ConnectionManager_OnConnectingEvent;
                m_sdkContainer[i].OnDialbackAuthenticationRequestEvent += ConnectionManager_OnDialbackAuthenticationRequestEvent;
                m_sdkContainer[i].OnErrorEvent += ConnectionManager_OnErrorEvent;
                m_sdkContainer[i].OnSureLinkExtraInfoEvent += ConnectionManager_OnSureLinkExtraInfoEvent;
                m_sdkContainer[i].OnRequestExternalCamPropertiesReceivedEvent += ConnectionManager_OnRequestExternalCamPropertiesReceivedEvent;
                m_sdkContainer[i].OnSetPASettingAck += ConnectionManager_OnSetPASettingAck;
                m_sdkContainer[i].OnPAChannelReceivedEvent += ConnectionManager_OnPAChannelReceivedEvent;
                m_sdkContainer[i].OnSwitchStatusChangedEvent += ConnectionManager_OnSwitchStatusChangedEvent;
                m_sdkContainer[i].OnArmStatusChangedEvent += ConnectionManager_OnArmStatusChangedEvent;
                m_sdkContainer[i].OnSecuritySwtichStatusChangedEvent += ConnectionManager_OnSecuritySwtichStatusChangedEvent;
                m_sdkContainer[i].OnVideoBCSReceivedEvent += ConnectionManager_OnVideoBCSReceivedEvent;
                m_sdkContainer[i].OnAccountInfoReceivedEvent += ConnectionManager_OnAccountInfoReceivedEvent;
                m_sdkContainer[i].OnPAWavFinishedEvent += ConnectionManager_OnPAWavFinishedEvent;
                m_sdkContainer[i].OnRemoteLogFinishedEvent += ConnectionManager_OnRemoteLogFinishedEvent;
                m_sdkContainer[i].OnRemoteLogDataReceivedEvent += ConnectionManager_OnRemoteLogDataReceivedEvent;
                m_sdkContainer[i].OnRecordingInfoEvent += ConnectionManager_OnRecordingInfoEvent;
                m_sdkContainer[i].OnRecordingInfoChangedEvent += ConnectionManager_OnRecordingInfoChangedEvent;
                m_sdkContainer[i].OnComPortRunTimeDataRecievedEvent += ConnectionManager_OnComPortRunTimeDataRecievedEvent;
                m_sdkContainer[i].OnSearchComPortDataReceivedEvent += ConnectionManager_OnSearchComPortDataReceivedEvent;
                m_sdkContainer[i].OnRequested100FrameModeEvent += ConnectionManager_OnRequested100FrameModeEvent;
                m_sdkContainer[i].OnEventSuspensionReceivedEvent += ConnectionManager_OnEventSuspensionReceivedEvent;
                m_sdkContainer[i].OnSiteSettingSavedEvent += ConnectionManager_OnSiteSettingSavedEvent;
                m_sdkContainer[i].OnHDDStateChangedEvent += ConnectionManager_OnHDDStateChangedEvent;
                m_sdkContainer[i].OnFootagePasswordProtectionEnableSettingEvent += ConnectionManager_OnFootagePasswordProtectionEnableSettingEvent;
                m_sdkContainer[i].OnPresetPointEvent += ConnectionManager_OnPresetPointEvent;
                m_sdkContainer[i].OnPAStateChangedEvent += ConnectionManager_OnPAStateChangedEvent;
                m_sdkContainer[i].OnDownloadedPTZDriverEvent += ConnectionManager_OnDownloadedPTZDriverEvent;
                m_sdkContainer[i].OnAssociatedCamChangedEvent += ConnectionManager_OnAssociatedCamChangedEvent;
                m_sdkContainer[i].OnLiveThumbnailReceivedEvent += ConnectionManager_OnLiveThumbnailReceivedEvent;
                m_sdkContainer[i].MySiteTreeViewManager = m_siteTreeViewManager;
            }
            m_digitalZoomMode = new DigitalZoomMode[m_sdkContainer.Length];
            for (int i = 0; i < m_digitalZoomMode.Length; i++)
            {
                m_digitalZoomMode[i] = DigitalZoomMode.PcZoom;
            }
        }

        /// <summary>
        /// Forwards only when this slot is the first active slot of its site, so a site open on
        /// several slots raises the log data once.
        /// </summary>
        private void ConnectionManager_OnRemoteLogDataReceivedEvent(object sender, int sdkIndex, SDKContainer.TraceLogType traceLogType, string data)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnRemoteLogDataReceivedEvent != null)
            {
                OnRemoteLogDataReceivedEvent(this, siteID, sdkIndex, traceLogType, data);
            }
        }

        /// <summary>
        /// Forwarded for every slot without a mapping lookup; the site ID arrives with the
        /// container's event.
        /// </summary>
        private void ConnectionManager_OnLiveThumbnailReceivedEvent(object sender, string siteID, ushort camNum, Image image, 
            short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, 
            SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution,
            SDKContainer.ThumbnailType type, uint faceId, VV.Face.NetFrameFooterInfo footerInfo, int state)
        {
            if (OnLiveThumbnailReceivedEvent != null)
            {
                OnLiveThumbnailReceivedEvent(this, siteID, camNum, image, rtnCode, camDateTime, camName,
                                       camImageSize, camImageType, camResolution, type, faceId, footerInfo, state);
            }
        }

        /// <summary>
        /// Forwarded unconditionally with no site lookup.
        /// </summary>
        private void ConnectionManager_OnAssociatedCamChangedEvent(object sender)
        {
            if (OnAssociatedCamChangedEvent != null)
            {
                OnAssociatedCamChangedEvent(this);
            }
        }

        /// <summary>
        /// Passes sdkIndex and siteID through as the container gave them, with no first-slot check.
        /// </summary>
        private void ConnectionManager_OnDownloadedPTZDriverEvent(object sender, int sdkIndex, string siteID)
        {
            if (OnDownloadedPTZDriverEvent != null)
            {
                OnDownloadedPTZDriverEvent(this, sdkIndex, siteID);
            }
        }

        /// <summary>
        /// Exceptions from the lookup or from subscribers are caught and logged here, so they do
        /// not propagate back to the container. Unlike the neighbouring forwarders, it also passes
        /// the camera index.
        /// </summary>
        private void ConnectionManager_OnSureLinkExtraInfoEvent(object sender, int sdkIndex, string expiredInfo, string expiredLink)
        {
            try
            {
                string siteID = "";
                int camIndex = 0;
                if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camIndex) && OnSureLinkExtraInfoEvent != null)
                {
                    OnSureLinkExtraInfoEvent(this, siteID, camIndex, expiredInfo, expiredLink);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Raised once per site, via the first-slot check.
        /// </summary>
        private void ConnectionManager_OnPAStateChangedEvent(object sender, int sdkIndex, bool isOtherUsingPA)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnPAStateChangedEvent != null)
            {
                OnPAStateChangedEvent(this, siteID, isOtherUsingPA);
            }
        }

        private void ConnectionManager_OnPresetPointEvent(object sender, int sdkIndex, bool isSuccess, SDKContainer.PresetControlTypes presetControlType)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnPresetPointEvent != null)
            {
                OnPresetPointEvent(this, siteID, isSuccess, presetControlType);
            }
        }

        /// <summary>
        /// Forwards the container as sender instead of this manager.
        /// </summary>
        private void ConnectionManager_OnRequestExternalCamPropertiesReceivedEvent(object sender)
        {
            if (OnRequestExternalCamPropertiesReceivedEvent != null)
            {
                OnRequestExternalCamPropertiesReceivedEvent(sender);
            }
        }

        private void ConnectionManager_OnSetPASettingAck(object sender, int sdkIndex, bool is_success)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnSetPASettingAck != null)
            {
                OnSetPASettingAck(this, siteID, is_success);
            }
        }

        private void ConnectionManager_OnPAChannelReceivedEvent(object sender, int sdkIndex, int max_pa_channel, int selected_pa_channel)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnPAChannelReceivedEvent != null)
            {
                OnPAChannelReceivedEvent(this, siteID, max_pa_channel, selected_pa_channel);
            }
        }

        /// <summary>
        /// Like the next three handlers, it adds sdkIndex to the arguments besides the site ID.
        /// </summary>
        private void ConnectionManager_OnFootagePasswordProtectionEnableSettingEvent(object sender, int sdkIndex, bool enable)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnFootagePasswordProtectionEnableSettingEvent != null)
            {
                OnFootagePasswordProtectionEnableSettingEvent(this, sdkIndex, siteID, enable);
            }
        }

        private void ConnectionManager_OnHDDStateChangedEvent(object sender, int sdkIndex, SDKContainer.HDDStatus state)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnHDDStateChangedEvent != null)
            {
                OnHDDStateChangedEvent(this, sdkIndex, siteID, state);
            }
        }

        private void ConnectionManager_OnSiteSettingSavedEvent(object sender, int sdkIndex, bool isSaved)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnSiteSettingSavedEvent != null)
            {
                OnSiteSettingSavedEvent(this, sdkIndex, siteID, isSaved);
            }
        }

        private void ConnectionManager_OnEventSuspensionReceivedEvent(object sender, int sdkIndex, int[] eventIDArray, int[] souceIDArray, DateTime[] resumeTimeArray)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnEventSuspensionReceivedEvent != null)
            {
                OnEventSuspensionReceivedEvent(this, sdkIndex, siteID, eventIDArray, souceIDArray, resumeTimeArray);
            }
        }

        /// <summary>
        /// No site or slot is attached to this event.
        /// </summary>
        private void ConnectionManager_OnRequested100FrameModeEvent(object sender, bool is100fps)
        {
            if (OnRequested100FrameModeEvent != null)
            {
                OnRequested100FrameModeEvent(this, is100fps);
            }
        }
        #region redial site manager methods
        /// <summary>
        /// Stopped first, because a System.Timers.Timer repeats by default. Clearing the request
        /// flag and status then lets a new site-info request start.
        /// </summary>
        private void m_getSiteInfoTimeOutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_getSiteInfoTimeOutTimer.Stop();
            this.m_isRequestingSiteObj = false;
            this._status = Status.Idle;
        }
        #endregion

        /// <summary>
        /// Acts only in Dialback units and only when the slot's container exists. Otherwise the ref
        /// arguments are returned untouched.
        /// </summary>
        private void ConnectionManager_OnDialbackAuthenticationRequestEvent(object sender, int sdkIndex, string serialNumber, ref bool isAccept,
            ref bool isAdvancedSecurityMode, ref string regCode, ref string username, ref string password, ref SDKContainer.ConnectionType connectionType)
        {
            if ((m_unitType == UnitTypes.Dialback) && m_sdkContainer[sdkIndex] != null)
            {
                if (OnDialbackAuthenticationRequestEvent != null)
                {
                    // The subscriber fills siteID and camIndex along with the ref acceptance and
                    // login values. If it leaves siteID empty, the container gets an empty site ID
                    // and the error list is not touched.
                    string siteID = "";
                    int camIndex = 0;
                    OnDialbackAuthenticationRequestEvent(this, sdkIndex, serialNumber, ref siteID, ref camIndex, ref isAccept, ref isAdvancedSecurityMode, 
                                                ref regCode, ref username, ref password, ref connectionType);
                    AsyncLogWriter.logMessage(this, "Assign dial back siteID =" + siteID + ",camIndex=" + camIndex);
                    // The container's site and camera are set before the mapping update below,
                    // which copies them from the container.
                    m_sdkContainer[sdkIndex].SiteID = siteID;
                    m_sdkContainer[sdkIndex].CamIndex = camIndex;
                    lock (m_lockMappingTableReadWrite)
                    {
                        SDKConnection con = m_sdkConnectionInfoList[sdkIndex];
                        // A slot already Connecting or Connected keeps its mapping, so a repeated
                        // authentication request neither resets it nor raises a second Connecting
                        // notification.
                        if (con.CurrentConnectionState != SDKConnection.ConnectionState.Connecting &&
                            con.CurrentConnectionState != SDKConnection.ConnectionState.Connected)
                        {
                            con.CurrentSiteID = m_sdkContainer[sdkIndex].SiteID;
                            con.CurrentCamIndex = m_sdkContainer[sdkIndex].CamIndex;
                            con.CurrentConnectionState = SDKConnection.ConnectionState.Connecting;
                            con.CurrentRequestConnectionState = SDKConnection.RequestConnectionState.None;
                            // The changed local is stored back at the same index so the list holds
                            // the new state.
                            m_sdkConnectionInfoList[sdkIndex] = con;
                            VV.DialbackConnectionManager.SetDialbackSite(sdkIndex, m_sdkContainer[sdkIndex].SiteID);
                            // Raised while the mapping lock is still held.
                            if (OnConnectionStatusChangedEvent != null)
                            {
                                OnConnectionStatusChangedEvent(this, m_sdkContainer[sdkIndex].SiteID, m_sdkContainer[sdkIndex].CamIndex,
                                 SDKConnection.ConnectionState.Connecting, sdkIndex);
                            }
                        }
                    }

                    if (siteID != "")
                    {
                        lock (m_lockSDKConnectionErrorList)
                        {
                            //remove redial site
                            for (int i = 0; i < m_sdkConnectionErrorInfoList.Count; i++)
                            {
                                // IDs are compared as integers, so "007" matches "7".
                                // Convert.ToInt32 throws on a non-numeric ID, and only the first
                                // matching entry is removed.
                                if (Convert.ToInt32(m_sdkConnectionErrorInfoList[i].siteID) == Convert.ToInt32(siteID))
                                {
                                    m_sdkConnectionErrorInfoList.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ConnectionManager_OnSearchComPortDataReceivedEvent(int sdkIndex, bool canFind)
        {
            string siteID = "";
            int camID = 0;
            // Raised once per site, via the first-slot check.
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnSearchComPortDataReceivedEvent != null)
            {
                OnSearchComPortDataReceivedEvent(this, siteID, sdkIndex, canFind);
            }
        }

        private void ConnectionManager_OnComPortRunTimeDataRecievedEvent(int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data)
        {
            // Forwarded for every slot with sdkIndex but no site ID.
            if (OnComPortRunTimeDataRecievedEvent != null)
            {
                OnComPortRunTimeDataRecievedEvent(this, sdkIndex, dataType, camNum, camName, isLiveData, startDateTime, data);
            }
        }

        private void ConnectionManager_OnRecordingInfoChangedEvent(object sender, int sdkIndex)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnRecordingInfoChangedEvent != null)
            {
                OnRecordingInfoChangedEvent(this, siteID, sdkIndex);
            }
        }

        /// <summary>
        /// For TvtSdk slots the event is raised for every slot, with the site ID still filled by
        /// the lookup. Other SDK types go through the first-slot check.
        /// </summary>
        private void ConnectionManager_OnRecordingInfoEvent(object sender, int sdkIndex, SDKContainer.ServerRecordingSettings serverRecordingSettings, bool isReload)
        {
            string siteID = "";
            int camID = 0;
            if (m_sdkContainer[sdkIndex].SDKType == SDKContainer.Type.TvtSdk)
            {
                // The return value is ignored; the call is used only to fill siteID.
                GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID);
                if (OnRecordingInfoEvent != null)
                {
                    OnRecordingInfoEvent(this, siteID, sdkIndex, serverRecordingSettings, isReload);
                }
            }
            else
            {
                if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnRecordingInfoEvent != null)
                {
                    OnRecordingInfoEvent(this, siteID, sdkIndex, serverRecordingSettings, isReload);
                }
            }
        }

        private void m_redialTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped so ticks cannot overlap while ConnectCamerasByList runs.
            m_redialTimer.Stop();
            // Requests are copied out under the lock and the list is then cleared.
            // ConnectCamerasByList therefore runs without holding m_lockRedialSiteList, and sites
            // queued meanwhile wait for the next tick.
            List<RequestSDKConnection> requestSDKConnection_list = new List<RequestSDKConnection>();
            lock (m_lockRedialSiteList)
            {
                for (int i = 0; i < this.m_redialSiteList.Count; i++)
                {
                    RedialSiteInfo siteInfo = this.m_redialSiteList[i];
                    RequestSDKConnection conn = new RequestSDKConnection();
                    conn.SDKIndex = siteInfo.sdkIndex;
                    conn.SiteID = siteInfo.siteID;
                    conn.CamIndex = siteInfo.camIndex;
                    // Automatic redials suppress error messages.
                    conn.IsNeedToShowErrorMessage = false;

                    requestSDKConnection_list.Add(conn);
                }
                this.m_redialSiteList.Clear();
            }
            if (requestSDKConnection_list.Count != 0)
            {
                ConnectCamerasByList(requestSDKConnection_list, false);
            }
            // Setting Enabled restarts the 30 s interval only when auto redial is on. Otherwise
            // the timer stays stopped until something enables it again.
            this.m_redialTimer.Enabled = this.m_isAutoRedialEnabled;
        }

        private void ConnectionManager_OnRemoteLogFinishedEvent(object sender, int sdkIndex, SDKContainer.TraceLogType traceLogType)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnRemoteLogFinishedEvent != null)
            {
                OnRemoteLogFinishedEvent(this, siteID, sdkIndex, traceLogType);
            }
        }

        private void ConnectionManager_OnPAWavFinishedEvent(object sender, int sdkIndex)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnPAWavFinishedEvent != null)
            {
                OnPAWavFinishedEvent(this, siteID, sdkIndex);
            }
        }

        /// <summary>
        /// Returns true when sdkIndex is the lowest-positioned active entry for its site. It always
        /// fills siteID and camIndex with that slot's current values. Example: slots 2 and 5 both
        /// connected to site "12" give true for slot 2 and false for slot 5. A slot that is itself
        /// inactive gets false. The site match is an exact string comparison, unlike the numeric
        /// one in GetFirstSDKIndexOfASite.
        /// </summary>
        private bool GetIsFirstSDKIndex(int sdkIndex, ref string siteID, ref int camIndex)
        {
            bool result = false;
            string currentSiteID = "";
            int currentCamIndex = 0;
            // Stays 0 when sdkIndex is not in the table. The slot then reads as an empty site and
            // can only get true if entry 0 is active with an empty site ID.
            int mySdkIndexInMappingTableSdkIndexList = 0;   // SDK index of talbe
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection con = m_sdkConnectionInfoList[i];
                    if (con.SDKIndex == sdkIndex)
                    {
                        currentSiteID = con.CurrentSiteID;
                        currentCamIndex = con.CurrentCamIndex;
                        mySdkIndexInMappingTableSdkIndexList = i;
                        break;
                    }
                }
                // Scans from the start and stops at the first active entry with the same site.
                // Entries of other sites are skipped.
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection con = m_sdkConnectionInfoList[i];
                    // An entry counts as active when it is connected, connecting, or has a request
                    // queued that will connect it.
                    if (con.CurrentConnectionState == SDKConnection.ConnectionState.Connected ||
                        con.CurrentConnectionState == SDKConnection.ConnectionState.Connecting ||
                        con.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForConnect ||
                        con.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.DisconnectingAndWaitForConnect ||
                        con.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.WaitForDisconnectAndConnectOther)
                    {
                        // An earlier active entry already owns this site, so this slot must not
                        // report.
                        if (con.CurrentSiteID == currentSiteID && i < mySdkIndexInMappingTableSdkIndexList)
                        {
                            result = false;
                            break;
                        }
                        else if (con.CurrentSiteID == currentSiteID && i == mySdkIndexInMappingTableSdkIndexList)
                        {
                            result = true;
                            break;
                        }
                    }
                }

                // Filled whether or not the slot is first, so callers that ignore the result still
                // get the site ID.
                siteID = currentSiteID;
                camIndex = currentCamIndex;
            }

            return result;
        }

        private void ConnectionManager_OnAccountInfoReceivedEvent(object sender, int sdkIndex, SDKContainer.GarraRexAccountRights accountRights)
        {
            string siteID = "";
            int camID = 0;
            if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camID) && OnAccountInfoReceivedEvent != null)
            {
                OnAccountInfoReceivedEvent(this, siteID, sdkIndex, accountRights);
            }
        }

        /// <summary>
        /// Raised for each matching slot with no first-slot filtering. The mapping lock is released
        /// with Monitor.Exit while subscribers run and re-entered in finally. That keeps the
        /// enclosing lock statement's own exit balanced and lets subscribers call methods that take
        /// the same lock.
        /// </summary>
        private void ConnectionManager_OnVideoBCSReceivedEvent(object sender, int sdkIndex, int[] bValue, int bMax, int bMin, int bDefault, int[] cValue, int cMax, int cMin, int cDefault, int[] sValue, int sMax, int sMin, int sDefault)
        {
            lock (m_lockMappingTableReadWrite)
            {
                // Any exception, including one thrown by a subscriber, is swallowed here.
                try
                {
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection con = m_sdkConnectionInfoList[i];
                        if (con.SDKIndex == sdkIndex)
                        {
                            Monitor.Exit(m_lockMappingTableReadWrite);
                            try
                            {
                                if (OnVideoBCSReceivedEvent != null)
                                {
                                    // con is a local read before the lock was dropped, so the site
                                    // ID raised is the one read under the lock.
                                    OnVideoBCSReceivedEvent(this, con.CurrentSiteID, sdkIndex, bValue, bMax, bMin, bDefault, cValue, cMax, cMin, cDefault, sValue, sMax, sMin, sDefault);
                                }
                                // Stops after the first matching entry, so the event is raised at
                                // most once.
                                break;
                            }
                            finally
                            {
                                Monitor.Enter(m_lockMappingTableReadWrite);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the same lock-release pattern as the video BCS handler.
        /// </summary>
        private void ConnectionManager_OnSecuritySwtichStatusChangedEvent(object sender, int sdkIndex, bool isLocked, bool is_enabled)
        {
            lock (m_lockMappingTableReadWrite)
            {
                try
                {
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection con = m_sdkConnectionInfoList[i];
                        if (con.SDKIndex == sdkIndex)
                        {
                            Monitor.Exit(m_lockMappingTableReadWrite);
                            try
                            {
                                if (OnSecuritySwtichStatusChangedEvent != null)
                                {
                                    OnSecuritySwtichStatusChangedEvent(this, sdkIndex, con.CurrentSiteID, isLocked, is_enabled);
                                }
                                break;
                            }
                            finally
                            {
                                Monitor.Enter(m_lockMappingTableReadWrite);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the same lock-release pattern as the video BCS handler.
        /// </summary>
        private void ConnectionManager_OnArmStatusChangedEvent(object sender, int sdkIndex, bool isArmed, bool isEnabled)
        {
            lock (m_lockMappingTableReadWrite)
            {
                try
                {
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection con = m_sdkConnectionInfoList[i];
                        if (con.SDKIndex == sdkIndex)
                        {
                            Monitor.Exit(m_lockMappingTableReadWrite);
                            try
                            {
                                if (OnArmStatusChangedEvent != null)
                                {
                                    OnArmStatusChangedEvent(this, sdkIndex, con.CurrentSiteID, isArmed, isEnabled);
                                }
                                break;
                            }
                            finally
                            {
                                Monitor.Enter(m_lockMappingTableReadWrite);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Uses the same lock-release pattern as the video BCS handler.
        /// </summary>
        private void ConnectionManager_OnSwitchStatusChangedEvent(object sender, int sdkIndex, int swID, bool isEnable, bool isCheck, int maxNumOfSwitches)
        {
            lock (m_lockMappingTableReadWrite)
            {
                try
                {
                    for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                    {
                        SDKConnection con = m_sdkConnectionInfoList[i];
                        if (con.SDKIndex == sdkIndex)
                        {
                            Monitor.Exit(m_lockMappingTableReadWrite);
                            try
                            {
                                if (OnSwitchStatusChangedEvent != null)
                                {
                                    OnSwitchStatusChangedEvent(this, sdkIndex, con.CurrentSiteID, swID, isEnable, isCheck, maxNumOfSwitches);
                                }
                                break;
                            }
                            finally
                            {
                                Monitor.Enter(m_lockMappingTableReadWrite);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the SDKIndex of the first entry that is Connected with no pending request and
        /// whose site ID equals siteID numerically, or -1. It returns -1 when no entry qualifies or
        /// siteID is empty. Example: "012" matches an entry holding "12". This test is stricter
        /// than GetIsFirstSDKIndex: Connecting and queued entries do not count.
        /// </summary>
        public int GetFirstSDKIndexOfASite(string siteID)
        {
            lock (m_lockMappingTableReadWrite)
            {
                for (int i = 0; i < m_sdkConnectionInfoList.Count; i++)
                {
                    SDKConnection con = m_sdkConnectionInfoList[i];
                    // The empty-string checks run before Convert.ToInt32, so empty IDs are skipped
                    // instead of converted. A non-numeric ID still throws.
                    if (con.CurrentConnectionState == SDKConnection.ConnectionState.Connected &&
                        con.CurrentRequestConnectionState == SDKConnection.RequestConnectionState.None &&
                        con.CurrentSiteID != "" && siteID != "" &&
                        Convert.ToInt32(con.CurrentSiteID) == Convert.ToInt32(siteID))
                    {
                        return con.SDKIndex;
                    }
                }

                return -1;
            }
        }

        private void m_eventManager_OnEventStatusPacketDataReceiveEvent(object sender, int sdkIndex, FenriNia.FenriNia.EventTypes eventType, 
            ushort eventSource, bool isInstalledStatus, bool isPlayback)
        {
            string siteID = "";
            int camIndex = 0;
            // Plain device events come below Counting, the first analytic event, analytic alarms
            // lie between Counting and MaxAnalyticEvent, and anything at or above
            // MaxAnalyticEvent is ignored here.
            if (eventType < FenriNia.FenriNia.EventTypes.Counting)
            {
                // Installed-status packets and ordinary status packets take the same path and
                // differ only in which manager event is raised.
                if (isInstalledStatus == true)
                {
                    // Only the first slot of a site notifies subscribers. For any other slot, the
                    // packet reaches the container only when it is GarraRexOnvif.
                    if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camIndex))
                    {
                        if (siteID != "")
                        {
                            // Subscribers get the matrix for this type and source, while the
                            // container is given the per-type matrix from the two-argument
                            // overload.
                            FenriNia.FenriNia.EventMatrix eventMatrix = m_eventManager.GetEventMatrix(sdkIndex, eventType, eventSource);
                            if (OnEventInstalledStatusChangedEvent != null)
                            {
                                OnEventInstalledStatusChangedEvent(this, sdkIndex, siteID, camIndex, eventType, eventSource, eventMatrix);
                            }
                            m_sdkContainer[sdkIndex].SetEvent(eventType, eventSource, m_eventManager.GetEventMatrix(sdkIndex, eventType), isInstalledStatus, isPlayback);
                        }
                        else
                        {
                            AsyncLogWriter.logError(this, "m_eventManager_OnEventStatusPacketDataReceiveEvent, siteID=emtpy");
                        }
                    }
                    else
                    {
                        if (m_sdkContainer[sdkIndex].SDKType == SDKContainer.Type.GarraRexOnvif)
                        {
                            m_sdkContainer[sdkIndex].SetEvent(eventType, eventSource, m_eventManager.GetEventMatrix(sdkIndex, eventType), isInstalledStatus, isPlayback);
                        }
                    }
                }
                else
                {
                    // Mirrors the installed-status branch above but raises
                    // OnEventStatusChangedEvent.
                    if (GetIsFirstSDKIndex(sdkIndex, ref siteID, ref camIndex))
                    {
                        if (siteID != "")
                        {
                            FenriNia.FenriNia.EventMatrix eventMatrix = m_eventManager.GetEventMatrix(sdkIndex, eventType, eventSource);
                            if (OnEventStatusChangedEvent != null)
                            {
                                OnEventStatusChangedEvent(this, sdkIndex, siteID, camIndex, eventType, eventSource, eventMatrix);
                            }
                            m_sdkContainer[sdkIndex].SetEvent(eventType, eventSource, m_eventManager.GetEventMatrix(sdkIndex, eventType), isInstalledStatus, isPlayback);
                        }
                        else
                        {
                            AsyncLogWriter.logError(this, "m_eventManager_OnEventStatusPacketDataReceiveEvent, siteID=emtpy");
                        }
                    }
                    else
                    {
                        if (m_sdkContainer[sdkIndex].SDKType == SDKContainer.Type.GarraRexOnvif)
                        {
                            m_sdkContainer[sdkIndex].SetEvent(eventType, eventSource, m_eventManager.GetEventMatrix(sdkIndex, eventType), isInstalledStatus, isPlayback);
                        }
                    }
                }
            }
            else if (eventType >= FenriNia.FenriNia.EventTypes.Counting && eventType < FenriNia.FenriNia.EventTypes.MaxAnalyticEvent)
            {
                // Analytic alarms do not use sdkIndex to find the site. The engine ID of the event
                // manager's last analytic alarm selects the analytics site entry, and its serial
                // number finds the site object in the tree. The event is dropped without logging
                // if either lookup fails.
                int engId = this.m_eventManager.m_lastAnalyticAlarmEngId;
                SiteInfoItem item = m_videoAnalyticsManager.m_analyticMod.siteGetByEngId(engId);
                if (item == null)
                {
                    return;
                }
                camIndex = item.mCamId; 
                string serialNumber = item.mSerial;
                GarraRex.Objects.SiteObj siteObject = this.m_siteTreeViewManager.GetSiteObjectBySerialNumber(serialNumber);
                if (siteObject == null)
                {
                    return;
                }
                // The site ID is re-formatted through Convert.ToInt16, so a string ID of "0012" is
                // raised as "12". A value outside the 16-bit range makes the conversion throw.
                siteID = Convert.ToInt16(siteObject.SiteID).ToString();
                FenriNia.FenriNia.EventMatrix eventMatrix = m_eventManager.GetEventMatrixAnalytic(engId, eventType);
                // Raised without the first-slot check, and the container's SetEvent is not called
                // for analytic alarms.
                if (OnEventStatusChangedEvent != null)
                {
                    OnEventStatusChangedEvent(this, sdkIndex, siteID, camIndex, eventType, eventSource, eventMatrix);
                }
            }
        }
        #endregion
    }
}
