/*
 * Presents three ConnectionManager instances, one each for live, event and dial-back connections,
 * as a single front end addressed by site ID. Commands pass through GetSuitableSDK, which picks
 * the first manager holding the site in the order live, dial-back, event, and then calls that
 * manager with its own SDK index. Notifications from all three managers flow into one shared
 * handler per kind. Each handler tags them with a UnitTypes value, and for many site-scoped kinds
 * it drops copies through IsNeedToCallback unless no path ahead of the sender in that order holds
 * the site. Status queries such as connected, connecting and connection counts are answered by
 * combining the answers of all three managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GarraRex.Objects;
using FenriNia;
namespace VV
{
    /// <summary>
    /// Merges three ConnectionManager instances (live, event, dial-back) into one front end.
    /// Commands go to the first manager that holds the site, and notifications are re-raised once
    /// with a UnitTypes tag naming the manager they came from.
    /// </summary>
    public partial class GlobalConnectionManager
    {
        #region event
        /// <summary>
        /// The forwarded events repeat the ConnectionManager signatures with a UnitTypes argument
        /// added, so listeners can tell which connection path raised them.
        /// </summary>
        public delegate void ConnectionErrorEvent(object sender, UnitTypes type, string siteID, int camIndex, int sdkIdx, ConnectionManager.ConnectionError connectionError);
        /// <summary>
        /// The sender is the originating ConnectionManager, not this object. A listener can
        /// therefore compare it with the managers it holds, although the UnitTypes argument already
        /// names the path. sdkIndex is only meaningful inside the manager that type names.
        /// </summary>
        public event ConnectionErrorEvent OnConnectionError;

        /// <summary>
        /// sdkIndex comes last here, while most other forwarded events put it before siteID, so
        /// check argument order when adding a listener. The sender is the manager that raised the
        /// change.
        /// </summary>
        public delegate void ConnectionStatusChangedEvent(object sender, UnitTypes type, string siteID, int camIndex, SDKConnection.ConnectionState connectionState, int sdkIndex);
        public event ConnectionStatusChangedEvent OnConnectionStatusChangedEvent;

        /// <summary>
        /// Passes through IsNeedToCallback, so the copy from a lower-priority path is dropped while
        /// a higher-priority path holds the site. For example, with live and event both holding
        /// site "5", only the live copy arrives, tagged Live.
        /// </summary>
        public delegate void EventStatusChangedEvent(object sender, UnitTypes type, int sdkIdx, string siteID, int camIndex, FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix);
        public event EventStatusChangedEvent OnEventStatusChangedEvent;

        /// <summary>
        /// Same argument layout and the same IsNeedToCallback filter as OnEventStatusChangedEvent.
        /// A listener wired to both sees installed-status and status changes from the same path for
        /// a given site.
        /// </summary>
        public delegate void EventInstalledStatusChangedEvent(object sender, UnitTypes type, int sdkIdx, string siteID, int camIndex, FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix);
        public event EventInstalledStatusChangedEvent OnEventInstalledStatusChangedEvent;

        /// <summary>
        /// The sender is this object rather than the originating manager, so the UnitTypes argument
        /// is the only sign of the path. maxNumOfSwitches comes with every change, so listeners can
        /// size switch arrays from each call.
        /// </summary>
        public delegate void SwitchStatusChangedEvent(object sender, UnitTypes type, int sdkIdx, string siteID, int switchID, bool isEnable, bool isChecked, int maxNumOfSwitches);
        public event SwitchStatusChangedEvent OnSwitchStatusChangedEvent;

        /// <summary>
        /// The sender is this object, and the call is filtered by IsNeedToCallback. sdkIndex
        /// belongs to the manager named by type, so a listener that wants to query back must use
        /// that same manager.
        /// </summary>
        public delegate void ArmedStatusChangedEvent(object sender, UnitTypes type, int sdkIndex, string siteID, bool isArmed, bool isEnabled);
        public event ArmedStatusChangedEvent OnArmStatusChangedEvent;

        /// <summary>
        /// Forwarded in the same way as the arm status: the sender is replaced by this object and
        /// copies from lower-priority paths are dropped.
        /// </summary>
        public delegate void SecuritySwtichStatusChangedEvent(object sender, UnitTypes uType, int sdkIndex, string siteID, bool isLocked, bool is_enabled);
        public event SecuritySwtichStatusChangedEvent OnSecuritySwtichStatusChangedEvent;

        /// <summary>
        /// Carries neither site nor UnitTypes. The sender is the raising manager, so a listener can
        /// only tell paths apart by comparing it with the managers it holds.
        /// </summary>
        public delegate void RequestExternalCamPropertiesReceivedEvent(object sender);
        public event RequestExternalCamPropertiesReceivedEvent OnRequestExternalCamPropertiesReceivedEvent;

        /// <summary>
        /// Filtered per site, so account rights arrive from the path that the IsNeedToCallback
        /// filter admits, which is also the one routing prefers. The sender stays the raising
        /// manager.
        /// </summary>
        public delegate void AccountInfoReceivedEvent(object sender, UnitTypes uType, string siteID, int sdkIndex, SDKContainer.GarraRexAccountRights accountRights);
        public event AccountInfoReceivedEvent OnAccountInfoReceivedEvent;

        public delegate void PAWavFinishedEvent(object sender, UnitTypes uType, string siteID, int sdkIndex);
        public event PAWavFinishedEvent OnPAWavFinishedEvent;

        /// <summary>
        /// Raised through the same IsNeedToCallback filter as the data event below. While the set
        /// of paths holding the site does not change, a listener therefore receives data and the
        /// finish signal from the same path.
        /// </summary>
        public delegate void RemoteLogFinishedEvent(object sender, UnitTypes uType, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType);
        public event RemoteLogFinishedEvent OnRemoteLogFinishedEvent;

        public delegate void RemoteLogDataReceivedEvent(object sender, UnitTypes uType, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType, string data);
        public event RemoteLogDataReceivedEvent OnRemoteLogDataReceivedEvent;

        /// <summary>
        /// isReload and the settings object are passed through unchanged from the admitted manager.
        /// </summary>
        public delegate void RecordingInfoEvent(object sender, UnitTypes uType, string siteID, int sdkIndex, SDKContainer.ServerRecordingSettings serverRecordingSettings, bool isReload);
        public event RecordingInfoEvent OnRecordingInfoEvent;

        public delegate void RecordingInfoChangedEvent(object sender, UnitTypes uType, string siteID, int sdkIndex);
        public event RecordingInfoChangedEvent OnRecordingInfoChangedEvent;

        /// <summary>
        /// Filtered like the other site events, but the public signature has no UnitTypes argument.
        /// The path shows only through the sender, which is the raising manager.
        /// </summary>
        public delegate void SearchComPortDataReceivedEvent(object sender, string siteID, int sdkIndex, bool canFind);
        public event SearchComPortDataReceivedEvent OnSearchComPortDataReceivedEvent;

        /// <summary>
        /// Unfiltered and without an SDK index. A site held on two paths can report error true on
        /// one and false on the other in consecutive calls, told apart only by the type argument.
        /// </summary>
        public delegate void ConnectionErrorUpdatedEvent(object sender, UnitTypes type, string siteID, bool isConnectionError);
        public event ConnectionErrorUpdatedEvent OnConnectionErrorUpdatedEvent;

        /// <summary>
        /// Carries no site ID, so it cannot be filtered per site. It comes from whichever manager
        /// raises it.
        /// </summary>
        public delegate void Requested100FrameModeEvent(object sender, UnitTypes type, bool is100fps);
        public event Requested100FrameModeEvent OnRequested100FrameModeEvent;

        /// <summary>
        /// No sender and no site. The three arrays are parallel, one entry per index, and come from
        /// the admitted path only.
        /// </summary>
        public delegate void EventSuspensionReceivedEvent(int[] eventIDArray, int[] souceIDArray, DateTime[] resumeTimeArray);
        public event EventSuspensionReceivedEvent OnEventSuspensionReceivedEvent;

        public delegate void SiteSettingSavedEvent(bool isSaved);
        public event SiteSettingSavedEvent OnSiteSettingSavedEvent;

        /// <summary>
        /// Forwarded with this object as sender and without UnitTypes, after the IsNeedToCallback
        /// filter.
        /// </summary>
        public delegate void HDDStateChangedEvent(object sender, string siteID, SDKContainer.HDDStatus state);
        public event HDDStateChangedEvent OnHDDStateChangedEvent;

        /// <summary>
        /// This delegate and the three below carry the site ID but neither sender nor UnitTypes,
        /// and their handlers apply no filter. Each manager that raises one produces one call to
        /// listeners.
        /// </summary>
        public delegate void SetPASettingAck(string siteID, bool is_success);
        public event SetPASettingAck OnSetPASettingAck;

        public delegate void PAChannelReceivedEvent(string siteID, int max_pa_channel, int selected_pa_channel);
        public event PAChannelReceivedEvent OnPAChannelReceivedEvent;

        public delegate void PresetPointEvent(string siteID, bool isSuccess, SDKContainer.PresetControlTypes presetControlType);
        public event PresetPointEvent OnPresetPointEvent;

        public delegate void PAStateChangedEvent(string siteID, bool isOtherUsingPA);
        public event PAStateChangedEvent OnPAStateChangedEvent;

        /// <summary>
        /// Forwarded unfiltered from any manager, with this object as sender.
        /// </summary>
        public delegate void SureLinkExtraInfoEvent(object sender, string siteID, int camIndex, string expiredInfo, string expiredLink);
        public event SureLinkExtraInfoEvent OnSureLinkExtraInfoEvent;

        /// <summary>
        /// sdkIndex precedes siteID here. No unit type accompanies it, so nothing in the arguments
        /// says which manager the index belongs to.
        /// </summary>
        public delegate void DownloadedPTZDriverEvent(object sender, int sdkIndex, string siteID);
        public event DownloadedPTZDriverEvent OnDownloadedPTZDriverEvent;

        /// <summary>
        /// The only argument is the sender, which the forwarding handler sets to this object.
        /// </summary>
        public delegate void AssociatedCamChangedEvent(object sender);
        public event AssociatedCamChangedEvent OnAssociatedCamChangedEvent;


        /// <summary>
        /// Forwarded with this manager as sender and with no UnitTypes argument, so listeners
        /// cannot tell which connection path raised it.
        /// </summary>
        public delegate void LiveThumbnailReceivedEvent(object sender, string siteID, ushort camNum, System.Drawing.Image image, short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, UInt32 faceId, VV.Face.NetFrameFooterInfo footerInfo, int state);
        /// <summary>
        /// Raised for thumbnails from all three managers, one call per raise.
        /// </summary>
        public event LiveThumbnailReceivedEvent OnLiveThumbnailReceivedEvent;

        #endregion

        /// <summary>
        /// GetUnitType and IsNeedToCallback identify a sender by comparing it with these three
        /// references. The tags are only meaningful when the three are distinct instances: if live
        /// and dial-back were the same object, GetUnitType would report Live for both.
        /// </summary>
        private ConnectionManager m_liveConnectionManager;
        /// <summary>
        /// The event manager is never compared directly in GetUnitType. It is reported as Event
        /// because it is the fallback there.
        /// </summary>
        private ConnectionManager m_eventConnectionManager;
        /// <summary>
        /// The dial-back manager sits between live and event in both routing and callback muting.
        /// </summary>
        private ConnectionManager m_dialbackConnectionManager;

        /// <summary>
        /// All three managers must be non-null, because the constructor subscribes to each of them
        /// straight away. This object does not unsubscribe, so the managers keep it alive for as
        /// long as they live.
        /// </summary>
        public GlobalConnectionManager(ConnectionManager liveConnectionManager, ConnectionManager eventConnectionManager, ConnectionManager dialbackConnectionManager)
        {
            // All three fields are stored before any subscription. A null third manager therefore
            // throws only at its first subscription below, after the live and event managers are
            // already subscribed to the connection-status event.
            m_liveConnectionManager = liveConnectionManager;
            m_eventConnectionManager = eventConnectionManager;
            m_dialbackConnectionManager = dialbackConnectionManager;

            #region registeration
            // Each notification kind uses one handler for all three managers. The handler tells
            // them apart by reference-comparing the sender with the stored fields, so sender must
            // be the manager instance itself.
            m_liveConnectionManager.OnConnectionStatusChangedEvent += new ConnectionManager.ConnectionStatusChangedEvent(m_liveConnectionManager_OnConnectionStatusChangedEvent);
            // Every block below repeats this live, event, dial-back order with one shared handler.
            // A new notification kind needs all three lines, or events from the missing path are
            // lost.
            m_eventConnectionManager.OnConnectionStatusChangedEvent += new ConnectionManager.ConnectionStatusChangedEvent(m_liveConnectionManager_OnConnectionStatusChangedEvent);
            m_dialbackConnectionManager.OnConnectionStatusChangedEvent += new ConnectionManager.ConnectionStatusChangedEvent(m_liveConnectionManager_OnConnectionStatusChangedEvent);

            m_liveConnectionManager.OnEventStatusChangedEvent += new ConnectionManager.EventStatusChangedEvent(m_liveConnectionManager_OnEventStatusChangedEvent);
            m_eventConnectionManager.OnEventStatusChangedEvent += new ConnectionManager.EventStatusChangedEvent(m_liveConnectionManager_OnEventStatusChangedEvent);
            m_dialbackConnectionManager.OnEventStatusChangedEvent += new ConnectionManager.EventStatusChangedEvent(m_liveConnectionManager_OnEventStatusChangedEvent);

            m_liveConnectionManager.OnEventInstalledStatusChangedEvent += new ConnectionManager.EventInstalledStatusChangedEvent(m_liveConnectionManager_OnEventInstalledStatusChangedEvent);
            m_eventConnectionManager.OnEventInstalledStatusChangedEvent += new ConnectionManager.EventInstalledStatusChangedEvent(m_liveConnectionManager_OnEventInstalledStatusChangedEvent);
            m_dialbackConnectionManager.OnEventInstalledStatusChangedEvent += new ConnectionManager.EventInstalledStatusChangedEvent(m_liveConnectionManager_OnEventInstalledStatusChangedEvent);

            // Connection errors use the same single handler for all paths. The handler tags them
            // with GetUnitType and does not filter.
            m_liveConnectionManager.OnConnectionError += new ConnectionManager.ConnectionErrorEvent(m_liveConnectionManager_OnConnectionError);
            m_eventConnectionManager.OnConnectionError += new ConnectionManager.ConnectionErrorEvent(m_liveConnectionManager_OnConnectionError);
            m_dialbackConnectionManager.OnConnectionError += new ConnectionManager.ConnectionErrorEvent(m_liveConnectionManager_OnConnectionError);

            // This handler's name says live spot, but it is attached to all three managers like
            // the others.
            m_liveConnectionManager.OnSwitchStatusChangedEvent += new ConnectionManager.SwitchStatusChangedEvent(m_liveSpotConnectionManager_OnSwitchStatusChangedEvent);
            m_eventConnectionManager.OnSwitchStatusChangedEvent += new ConnectionManager.SwitchStatusChangedEvent(m_liveSpotConnectionManager_OnSwitchStatusChangedEvent);
            m_dialbackConnectionManager.OnSwitchStatusChangedEvent += new ConnectionManager.SwitchStatusChangedEvent(m_liveSpotConnectionManager_OnSwitchStatusChangedEvent);

            m_liveConnectionManager.OnArmStatusChangedEvent += new ConnectionManager.ArmedStatusChangedEvent(m_liveConnectionManager_OnArmStatusChangedEvent);
            m_eventConnectionManager.OnArmStatusChangedEvent += new ConnectionManager.ArmedStatusChangedEvent(m_liveConnectionManager_OnArmStatusChangedEvent);
            m_dialbackConnectionManager.OnArmStatusChangedEvent += new ConnectionManager.ArmedStatusChangedEvent(m_liveConnectionManager_OnArmStatusChangedEvent);

            m_liveConnectionManager.OnSecuritySwtichStatusChangedEvent += new ConnectionManager.SecuritySwtichStatusChangedEvent(m_liveConnectionManager_OnSecuritySwtichStatusChangedEvent);
            m_eventConnectionManager.OnSecuritySwtichStatusChangedEvent += new ConnectionManager.SecuritySwtichStatusChangedEvent(m_liveConnectionManager_OnSecuritySwtichStatusChangedEvent);
            m_dialbackConnectionManager.OnSecuritySwtichStatusChangedEvent += new ConnectionManager.SecuritySwtichStatusChangedEvent(m_liveConnectionManager_OnSecuritySwtichStatusChangedEvent);

            m_liveConnectionManager.OnRequestExternalCamPropertiesReceivedEvent += new ConnectionManager.RequestExternalCamPropertiesReceivedEvent(m_liveConnectionManager_OnRequestExternalCamPropertiesReceivedEvent);
            m_eventConnectionManager.OnRequestExternalCamPropertiesReceivedEvent += new ConnectionManager.RequestExternalCamPropertiesReceivedEvent(m_liveConnectionManager_OnRequestExternalCamPropertiesReceivedEvent);
            m_dialbackConnectionManager.OnRequestExternalCamPropertiesReceivedEvent += new ConnectionManager.RequestExternalCamPropertiesReceivedEvent(m_liveConnectionManager_OnRequestExternalCamPropertiesReceivedEvent);

            m_liveConnectionManager.OnAccountInfoReceivedEvent += new ConnectionManager.AccountInfoReceivedEvent(m_liveConnectionManager_OnAccountInfoReceivedEvent);
            m_eventConnectionManager.OnAccountInfoReceivedEvent += new ConnectionManager.AccountInfoReceivedEvent(m_liveConnectionManager_OnAccountInfoReceivedEvent);
            m_dialbackConnectionManager.OnAccountInfoReceivedEvent += new ConnectionManager.AccountInfoReceivedEvent(m_liveConnectionManager_OnAccountInfoReceivedEvent);

            m_liveConnectionManager.OnPAWavFinishedEvent += new ConnectionManager.PAWavFinishedEvent(m_liveConnectionManager_OnPAWavFinishedEvent);
            m_eventConnectionManager.OnPAWavFinishedEvent += new ConnectionManager.PAWavFinishedEvent(m_liveConnectionManager_OnPAWavFinishedEvent);
            m_dialbackConnectionManager.OnPAWavFinishedEvent += new ConnectionManager.PAWavFinishedEvent(m_liveConnectionManager_OnPAWavFinishedEvent);

            m_liveConnectionManager.OnRemoteLogFinishedEvent += new ConnectionManager.RemoteLogFinishedEvent(m_liveConnectionManager_OnRemoteLogFinishedEvent);
            m_eventConnectionManager.OnRemoteLogFinishedEvent += new ConnectionManager.RemoteLogFinishedEvent(m_liveConnectionManager_OnRemoteLogFinishedEvent);
            m_dialbackConnectionManager.OnRemoteLogFinishedEvent += new ConnectionManager.RemoteLogFinishedEvent(m_liveConnectionManager_OnRemoteLogFinishedEvent);

            m_liveConnectionManager.OnRemoteLogDataReceivedEvent += new ConnectionManager.RemoteLogDataReceivedEvent(m_liveConnectionManager_OnRemoteLogDataReceivedEvent);
            m_eventConnectionManager.OnRemoteLogDataReceivedEvent += new ConnectionManager.RemoteLogDataReceivedEvent(m_liveConnectionManager_OnRemoteLogDataReceivedEvent);
            m_dialbackConnectionManager.OnRemoteLogDataReceivedEvent += new ConnectionManager.RemoteLogDataReceivedEvent(m_liveConnectionManager_OnRemoteLogDataReceivedEvent);

            m_liveConnectionManager.OnRecordingInfoEvent += new ConnectionManager.RecordingInfoEvent(m_liveConnectionManager_OnRecordingInfoEvent);
            m_eventConnectionManager.OnRecordingInfoEvent += new ConnectionManager.RecordingInfoEvent(m_liveConnectionManager_OnRecordingInfoEvent);
            m_dialbackConnectionManager.OnRecordingInfoEvent += new ConnectionManager.RecordingInfoEvent(m_liveConnectionManager_OnRecordingInfoEvent);

            m_liveConnectionManager.OnRecordingInfoChangedEvent += new ConnectionManager.RecordingInfoChangedEvent(m_liveConnectionManager_OnRecordingInfoChangedEvent);
            m_eventConnectionManager.OnRecordingInfoChangedEvent += new ConnectionManager.RecordingInfoChangedEvent(m_liveConnectionManager_OnRecordingInfoChangedEvent);
            m_dialbackConnectionManager.OnRecordingInfoChangedEvent += new ConnectionManager.RecordingInfoChangedEvent(m_liveConnectionManager_OnRecordingInfoChangedEvent);

            m_liveConnectionManager.OnSearchComPortDataReceivedEvent += new ConnectionManager.SearchComPortDataReceivedEvent(m_liveConnectionManager_OnSearchComPortDataReceivedEvent);
            m_eventConnectionManager.OnSearchComPortDataReceivedEvent += new ConnectionManager.SearchComPortDataReceivedEvent(m_liveConnectionManager_OnSearchComPortDataReceivedEvent);
            m_dialbackConnectionManager.OnSearchComPortDataReceivedEvent += new ConnectionManager.SearchComPortDataReceivedEvent(m_liveConnectionManager_OnSearchComPortDataReceivedEvent);

            m_liveConnectionManager.OnConnectionErrorUpdatedEvent += new ConnectionManager.ConnectionErrorUpdatedEvent(m_liveConnectionManager_OnConnectionErrorUpdatedEvent);
            m_eventConnectionManager.OnConnectionErrorUpdatedEvent += new ConnectionManager.ConnectionErrorUpdatedEvent(m_liveConnectionManager_OnConnectionErrorUpdatedEvent);
            m_dialbackConnectionManager.OnConnectionErrorUpdatedEvent += new ConnectionManager.ConnectionErrorUpdatedEvent(m_liveConnectionManager_OnConnectionErrorUpdatedEvent);

            m_liveConnectionManager.OnRequested100FrameModeEvent += new ConnectionManager.Requested100FrameModeEvent(m_liveConnectionManager_OnRequested100FrameModeEvent);
            m_eventConnectionManager.OnRequested100FrameModeEvent += new ConnectionManager.Requested100FrameModeEvent(m_liveConnectionManager_OnRequested100FrameModeEvent);
            m_dialbackConnectionManager.OnRequested100FrameModeEvent += new ConnectionManager.Requested100FrameModeEvent(m_liveConnectionManager_OnRequested100FrameModeEvent);

            // The suspension, site-saved and HDD handlers below all filter with IsNeedToCallback
            // before forwarding.
            m_liveConnectionManager.OnEventSuspensionReceivedEvent += new ConnectionManager.EventSuspensionReceivedEvent(m_liveConnectionManager_OnEventSuspensionReceivedEvent);
            m_eventConnectionManager.OnEventSuspensionReceivedEvent += new ConnectionManager.EventSuspensionReceivedEvent(m_liveConnectionManager_OnEventSuspensionReceivedEvent);
            m_dialbackConnectionManager.OnEventSuspensionReceivedEvent += new ConnectionManager.EventSuspensionReceivedEvent(m_liveConnectionManager_OnEventSuspensionReceivedEvent);

            m_liveConnectionManager.OnSiteSettingSavedEvent += new ConnectionManager.SiteSettingSavedEvent(m_liveConnectionManager_OnSiteSettingSavedEvent);
            m_eventConnectionManager.OnSiteSettingSavedEvent += new ConnectionManager.SiteSettingSavedEvent(m_liveConnectionManager_OnSiteSettingSavedEvent);
            m_dialbackConnectionManager.OnSiteSettingSavedEvent += new ConnectionManager.SiteSettingSavedEvent(m_liveConnectionManager_OnSiteSettingSavedEvent);

            m_liveConnectionManager.OnHDDStateChangedEvent += new ConnectionManager.HDDStateChangedEvent(m_liveConnectionManager_OnHDDStateChangedEvent);
            m_eventConnectionManager.OnHDDStateChangedEvent += new ConnectionManager.HDDStateChangedEvent(m_liveConnectionManager_OnHDDStateChangedEvent);
            m_dialbackConnectionManager.OnHDDStateChangedEvent += new ConnectionManager.HDDStateChangedEvent(m_liveConnectionManager_OnHDDStateChangedEvent);

            // These four are query callbacks, not notifications. A manager asks through a ref
            // argument and gets an answer over all three managers, not only over its own sites.
            m_liveConnectionManager.OnGetGlobalIsASiteConnectedEvent += new ConnectionManager.GetGlobalIsASiteConnectedEvent(m_liveConnectionManager_OnGetGlobalIsASiteConnectedEvent);
            m_eventConnectionManager.OnGetGlobalIsASiteConnectedEvent += new ConnectionManager.GetGlobalIsASiteConnectedEvent(m_liveConnectionManager_OnGetGlobalIsASiteConnectedEvent);
            m_dialbackConnectionManager.OnGetGlobalIsASiteConnectedEvent += new ConnectionManager.GetGlobalIsASiteConnectedEvent(m_liveConnectionManager_OnGetGlobalIsASiteConnectedEvent);

            m_liveConnectionManager.OnGetGlobalIsASiteConnectingEvent += new ConnectionManager.GetGlobalIsASiteConnectingEvent(m_liveConnectionManager_OnGetGlobalIsASiteConnectingEvent);
            m_eventConnectionManager.OnGetGlobalIsASiteConnectingEvent += new ConnectionManager.GetGlobalIsASiteConnectingEvent(m_liveConnectionManager_OnGetGlobalIsASiteConnectingEvent);
            m_dialbackConnectionManager.OnGetGlobalIsASiteConnectingEvent += new ConnectionManager.GetGlobalIsASiteConnectingEvent(m_liveConnectionManager_OnGetGlobalIsASiteConnectingEvent);

            m_liveConnectionManager.OnGetGlobalNumOfConnectionTypeEvent += new ConnectionManager.GetGlobalNumOfConnectionTypeEvent(m_liveConnectionManager_OnGetGlobalNumOfConnectionTypeEvent);
            m_eventConnectionManager.OnGetGlobalNumOfConnectionTypeEvent += new ConnectionManager.GetGlobalNumOfConnectionTypeEvent(m_liveConnectionManager_OnGetGlobalNumOfConnectionTypeEvent);
            m_dialbackConnectionManager.OnGetGlobalNumOfConnectionTypeEvent += new ConnectionManager.GetGlobalNumOfConnectionTypeEvent(m_liveConnectionManager_OnGetGlobalNumOfConnectionTypeEvent);

            m_liveConnectionManager.OnGetGlobalNumOfConnectionEvent += new ConnectionManager.GetGlobalNumOfConnectionEvent(m_liveConnectionManager_OnGetGlobalNumOfConnectionEvent);
            m_eventConnectionManager.OnGetGlobalNumOfConnectionEvent += new ConnectionManager.GetGlobalNumOfConnectionEvent(m_liveConnectionManager_OnGetGlobalNumOfConnectionEvent);
            m_dialbackConnectionManager.OnGetGlobalNumOfConnectionEvent += new ConnectionManager.GetGlobalNumOfConnectionEvent(m_liveConnectionManager_OnGetGlobalNumOfConnectionEvent);

            // The four PA and preset handlers wired from here forward without filtering and drop
            // the sender.
            m_liveConnectionManager.OnSetPASettingAck += new ConnectionManager.SetPASettingAck(m_liveConnectionManager_OnSetPASettingAck);
            m_eventConnectionManager.OnSetPASettingAck += new ConnectionManager.SetPASettingAck(m_liveConnectionManager_OnSetPASettingAck);
            m_dialbackConnectionManager.OnSetPASettingAck += new ConnectionManager.SetPASettingAck(m_liveConnectionManager_OnSetPASettingAck);

            m_liveConnectionManager.OnPAChannelReceivedEvent += new ConnectionManager.PAChannelReceivedEvent(m_liveConnectionManager_OnPAChannelReceivedEvent);
            m_eventConnectionManager.OnPAChannelReceivedEvent += new ConnectionManager.PAChannelReceivedEvent(m_liveConnectionManager_OnPAChannelReceivedEvent);
            m_dialbackConnectionManager.OnPAChannelReceivedEvent += new ConnectionManager.PAChannelReceivedEvent(m_liveConnectionManager_OnPAChannelReceivedEvent);

            m_liveConnectionManager.OnPresetPointEvent += new ConnectionManager.PresetPointEvent(m_liveConnectionManager_OnPresetPointEvent);
            m_eventConnectionManager.OnPresetPointEvent += new ConnectionManager.PresetPointEvent(m_liveConnectionManager_OnPresetPointEvent);
            m_dialbackConnectionManager.OnPresetPointEvent += new ConnectionManager.PresetPointEvent(m_liveConnectionManager_OnPresetPointEvent);

            m_liveConnectionManager.OnPAStateChangedEvent += new ConnectionManager.PAStateChangedEvent(m_liveConnectionManager_OnPAStateChangedEvent);
            m_eventConnectionManager.OnPAStateChangedEvent += new ConnectionManager.PAStateChangedEvent(m_liveConnectionManager_OnPAStateChangedEvent);
            m_dialbackConnectionManager.OnPAStateChangedEvent += new ConnectionManager.PAStateChangedEvent(m_liveConnectionManager_OnPAStateChangedEvent);

            m_liveConnectionManager.OnSureLinkExtraInfoEvent += new ConnectionManager.SureLinkExtraInfoEvent(m_liveConnectionManager_OnSureLinkExtraInfoEvent);
            m_eventConnectionManager.OnSureLinkExtraInfoEvent += new ConnectionManager.SureLinkExtraInfoEvent(m_liveConnectionManager_OnSureLinkExtraInfoEvent);
            m_dialbackConnectionManager.OnSureLinkExtraInfoEvent += new ConnectionManager.SureLinkExtraInfoEvent(m_liveConnectionManager_OnSureLinkExtraInfoEvent);

            m_liveConnectionManager.OnDownloadedPTZDriverEvent += new ConnectionManager.DownloadedPTZDriverEvent(m_liveConnectionManager_OnDownloadedPTZDriverEvent);
            m_eventConnectionManager.OnDownloadedPTZDriverEvent += new ConnectionManager.DownloadedPTZDriverEvent(m_liveConnectionManager_OnDownloadedPTZDriverEvent);
            m_dialbackConnectionManager.OnDownloadedPTZDriverEvent += new ConnectionManager.DownloadedPTZDriverEvent(m_liveConnectionManager_OnDownloadedPTZDriverEvent);

            m_liveConnectionManager.OnAssociatedCamChangedEvent += new ConnectionManager.AssociatedCamChangedEvent(m_liveConnectionManager_OnAssociatedCamChangedEvent);
            m_eventConnectionManager.OnAssociatedCamChangedEvent += new ConnectionManager.AssociatedCamChangedEvent(m_liveConnectionManager_OnAssociatedCamChangedEvent);
            m_dialbackConnectionManager.OnAssociatedCamChangedEvent += new ConnectionManager.AssociatedCamChangedEvent(m_liveConnectionManager_OnAssociatedCamChangedEvent);

            // Thumbnails are subscribed last. The handler re-raises them with this object as
            // sender.
            m_liveConnectionManager.OnLiveThumbnailReceivedEvent += new ConnectionManager.LiveThumbnailReceivedEvent(m_liveConnectionManager_OnLiveThumbnailReceivedEvent);
            m_eventConnectionManager.OnLiveThumbnailReceivedEvent += new ConnectionManager.LiveThumbnailReceivedEvent(m_liveConnectionManager_OnLiveThumbnailReceivedEvent);
            m_dialbackConnectionManager.OnLiveThumbnailReceivedEvent += new ConnectionManager.LiveThumbnailReceivedEvent(m_liveConnectionManager_OnLiveThumbnailReceivedEvent);
            #endregion
        }

        /// <summary>
        /// The event reaches listeners only if IsNeedToCallback accepts the sender for this site,
        /// so the same log data arriving on two paths is passed on once.
        /// </summary>
        private void m_liveConnectionManager_OnRemoteLogDataReceivedEvent(object sender, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType, string data)
        {
            // Placeholder value. IsNeedToCallback overwrites it whenever the sender is one of the
            // three managers.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            // Example: site "12" held by event and dial-back. Data raised by the event manager is
            // dropped, because dial-back has an index for the site. Data raised by the dial-back
            // manager passes with uType set to Dialback.
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                // The raising manager is forwarded as sender, together with the uType chosen by
                // the filter.
                if (OnRemoteLogDataReceivedEvent != null) OnRemoteLogDataReceivedEvent(sender, uType, siteID, sdkIndex, traceLogType, data);
            }
        }

        /// <summary>
        /// Not filtered by IsNeedToCallback, so a thumbnail is passed on from whichever manager
        /// raises it.
        /// </summary>
        private void m_liveConnectionManager_OnLiveThumbnailReceivedEvent(object sender, string siteID, ushort camNum, System.Drawing.Image image, short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type,UInt32 faceId, VV.Face.NetFrameFooterInfo footerInfo, int state)
        {
            // The sender is replaced by this object. Other forwarders pass the original manager
            // through.
            if (OnLiveThumbnailReceivedEvent != null) OnLiveThumbnailReceivedEvent(this, siteID, camNum, image, rtnCode, camDateTime, camName, camImageSize, camImageType, camResolution, type, faceId, footerInfo, state);
        }
        /// <summary>
        /// Passed on from any of the three managers with no duplicate check.
        /// </summary>
        private void m_liveConnectionManager_OnAssociatedCamChangedEvent(object sender)
        {
            // The raising manager is replaced by this object, so listeners cannot tell which path
            // changed its associated cameras.
            if (OnAssociatedCamChangedEvent != null) OnAssociatedCamChangedEvent(this);
        }
        /// <summary>
        /// Unfiltered. The sender is replaced by this object, and sdkIdx is passed on without a
        /// unit type.
        /// </summary>
        private void m_liveConnectionManager_OnDownloadedPTZDriverEvent(object sender, int sdkIdx, string siteID)
        {
            // Argument order sdkIdx then siteID matches both the manager event and the public
            // delegate.
            if (OnDownloadedPTZDriverEvent != null) OnDownloadedPTZDriverEvent(this, sdkIdx, siteID);
        }
        /// <summary>
        /// Unfiltered. The expiry text and link strings are passed through untouched, with this
        /// object as sender.
        /// </summary>
        private void m_liveConnectionManager_OnSureLinkExtraInfoEvent(object sender, string siteID, int camIndex, string expiredInfo, string expiredLink)
        {
            if (OnSureLinkExtraInfoEvent != null) OnSureLinkExtraInfoEvent(this, siteID, camIndex, expiredInfo, expiredLink);
        }

        private void m_liveConnectionManager_OnPAStateChangedEvent(object sender, string siteID, bool isOtherUsingPA)
        {
            // The sender is dropped here, because the public delegate has no sender argument.
            if (OnPAStateChangedEvent != null) OnPAStateChangedEvent(siteID, isOtherUsingPA);
        }
        /// <summary>
        /// Unfiltered and without a sender. The result of a preset command arrives from whichever
        /// manager raises it, not necessarily the one the command was routed to.
        /// </summary>
        private void m_liveConnectionManager_OnPresetPointEvent(object sender, string siteID, bool isSuccess, SDKContainer.PresetControlTypes presetControlType)
        {
            if (OnPresetPointEvent != null) OnPresetPointEvent(siteID, isSuccess, presetControlType);
        }
        /// <summary>
        /// The channel counts are passed through as received. No conversion is applied here.
        /// </summary>
        private void m_liveConnectionManager_OnPAChannelReceivedEvent(object sender, string siteID, int max_pa_channel, int selected_pa_channel)
        {
            if (OnPAChannelReceivedEvent != null) OnPAChannelReceivedEvent(siteID, max_pa_channel, selected_pa_channel);
        }
        /// <summary>
        /// Unfiltered. A PA settings acknowledgement from any path reaches listeners.
        /// </summary>
        private void m_liveConnectionManager_OnSetPASettingAck(object sender, string siteID, bool is_success)
        {
            if (OnSetPASettingAck != null) OnSetPASettingAck(siteID, is_success);
        }
        /// <summary>
        /// Answers a manager's query with the total over all three managers. For example, 1 live +
        /// 1 event + 0 dial-back connections for the site gives 2.
        /// </summary>
        private void m_liveConnectionManager_OnGetGlobalNumOfConnectionEvent(object sender, string siteID, ref int numOfConnection)
        {
            // The querying manager's own count is part of the sum, because GetNumOfConnection asks
            // all three managers, the sender included.
            numOfConnection = GetNumOfConnection(siteID);
        }
        /// <summary>
        /// Same idea as the per-site count, but summed over every site of the given SiteType.
        /// </summary>
        private void m_liveConnectionManager_OnGetGlobalNumOfConnectionTypeEvent(object sender, SiteType siteType, ref int numOfConnection)
        {
            // The result replaces whatever value the querying manager passed in through the ref
            // argument.
            numOfConnection = GetNumOfConnectionType(siteType);
        }
        /// <summary>
        /// True if the site is connected on any path, so a manager can tell whether another path
        /// already serves the site.
        /// </summary>
        private void m_liveConnectionManager_OnGetGlobalIsASiteConnectedEvent(object sender, string siteID, ref bool isConnected)
        {
            isConnected = GetIsASiteConnected(siteID);
        }
        /// <summary>
        /// Answers from all three managers, stopping at the first that reports the site connecting.
        /// The querying manager is also asked.
        /// </summary>
        private void m_liveConnectionManager_OnGetGlobalIsASiteConnectingEvent(object sender, string siteID, ref bool isConnecting)
        {
            isConnecting = GetIsASiteConnecting(siteID);
        }
        /// <summary>
        /// The sdkIndex argument is not forwarded, because the public delegate does not carry it.
        /// </summary>
        private void m_liveConnectionManager_OnHDDStateChangedEvent(object sender, int sdkIndex, string siteID, SDKContainer.HDDStatus state)
        {
            // The placeholder uType only matters for the filter. The public HDD event does not
            // carry it.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                // This object replaces the raising manager as sender.
                if (OnHDDStateChangedEvent != null) OnHDDStateChangedEvent(this, siteID, state);
            }
        }
        /// <summary>
        /// Only the flag reaches listeners. Site ID and unit type are filtered on but not
        /// forwarded.
        /// </summary>
        private void m_liveConnectionManager_OnSiteSettingSavedEvent(object sender, int sdkIndex, string siteID, bool isSaved)
        {
            // uType is computed but not forwarded, so only the filtering effect of
            // IsNeedToCallback matters here.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnSiteSettingSavedEvent != null) OnSiteSettingSavedEvent(isSaved);
            }
        }
        /// <summary>
        /// Only the three arrays are forwarded. Listeners cannot tell which site they belong to.
        /// </summary>
        private void m_liveConnectionManager_OnEventSuspensionReceivedEvent(object sender, int sdkIndex, string siteID, int[] eventIDArray, int[] souceIDArray, DateTime[] resumeTimeArray)
        {
            // Filtering still applies even though listeners receive no site ID, so a suspension
            // report from a lower-priority path is dropped while a higher-priority path holds the
            // site.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnEventSuspensionReceivedEvent != null) OnEventSuspensionReceivedEvent(eventIDArray, souceIDArray, resumeTimeArray);
            }
        }
        /// <summary>
        /// No duplicate filtering, because there is no site ID to check against. The unit type
        /// comes from GetUnitType.
        /// </summary>
        private void m_liveConnectionManager_OnRequested100FrameModeEvent(object sender, bool is100fps)
        {
            // GetUnitType casts the sender, so a sender that is not a ConnectionManager throws
            // InvalidCastException here.
            UnitTypes uType = GetUnitType(sender);
            if (OnRequested100FrameModeEvent != null) OnRequested100FrameModeEvent(sender, uType, is100fps);
        }
        /// <summary>
        /// Not filtered, so every path's error state reaches listeners. Each call is tagged by its
        /// sender.
        /// </summary>
        private void m_liveConnectionManager_OnConnectionErrorUpdatedEvent(object sender, string siteID, bool isConnectionError)
        {
            // Both the raising manager and its tag are forwarded. Listeners get one call per path
            // per update.
            UnitTypes uType = GetUnitType(sender);
            if (OnConnectionErrorUpdatedEvent != null) OnConnectionErrorUpdatedEvent(sender, uType, siteID, isConnectionError);
        }
        private void m_liveConnectionManager_OnSearchComPortDataReceivedEvent(object sender, string siteID, int sdkIndex, bool canFind)
        {
            // The public delegate has no UnitTypes parameter, so the type set by the filter is
            // discarded after the check.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnSearchComPortDataReceivedEvent != null) OnSearchComPortDataReceivedEvent(sender, siteID, sdkIndex, canFind);
            }
        }
        /// <summary>
        /// Not subscribed in the constructor. The body is empty.
        /// </summary>
        private void m_liveConnectionManager_OnComPortRunTimeDataRecievedEvent(object sender, string siteID, int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data)
        {
        }
        /// <summary>
        /// Filtered like RecordingInfo, so a change notice and the settings that follow it come
        /// through the same admitted path.
        /// </summary>
        private void m_liveConnectionManager_OnRecordingInfoChangedEvent(object sender, string siteID, int sdkIndex)
        {
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnRecordingInfoChangedEvent != null) OnRecordingInfoChangedEvent(sender, uType, siteID, sdkIndex);
            }
        }
        /// <summary>
        /// The settings object from the admitted manager is forwarded with the raising manager as
        /// sender.
        /// </summary>
        private void m_liveConnectionManager_OnRecordingInfoEvent(object sender, string siteID, int sdkIndex, SDKContainer.ServerRecordingSettings serverRecordingSettings, bool isReload)
        {
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnRecordingInfoEvent != null) OnRecordingInfoEvent(sender, uType, siteID, sdkIndex, serverRecordingSettings, isReload);
            }
        }
        /// <summary>
        /// Paired with the remote-log data handler. Both use the same filter, so they admit the
        /// same path for a site.
        /// </summary>
        private void m_liveConnectionManager_OnRemoteLogFinishedEvent(object sender, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType)
        {
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnRemoteLogFinishedEvent != null) OnRemoteLogFinishedEvent(sender, uType, siteID, sdkIndex, traceLogType);
            }
        }
        /// <summary>
        /// Filtered per site, so a WAV-finished signal from a lower-priority path is dropped while
        /// a higher-priority path holds the site.
        /// </summary>
        private void m_liveConnectionManager_OnPAWavFinishedEvent(object sender, string siteID, int sdkIndex)
        {
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnPAWavFinishedEvent != null) OnPAWavFinishedEvent(sender, uType, siteID, sdkIndex);
            }
        }
        /// <summary>
        /// The blank line aside, this follows the same filter-then-forward pattern as the other
        /// site handlers.
        /// </summary>
        private void m_liveConnectionManager_OnAccountInfoReceivedEvent(object sender, string siteID, int sdkIndex, SDKContainer.GarraRexAccountRights accountRights)
        {
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;

            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnAccountInfoReceivedEvent != null) OnAccountInfoReceivedEvent(sender, uType, siteID, sdkIndex, accountRights);
            }
        }
        /// <summary>
        /// Passed on from any manager with the original sender and no duplicate check.
        /// </summary>
        private void m_liveConnectionManager_OnRequestExternalCamPropertiesReceivedEvent(object sender)
        {
            // No site argument, so there is nothing to filter on. Every raise from any manager is
            // forwarded.
            if (OnRequestExternalCamPropertiesReceivedEvent != null) OnRequestExternalCamPropertiesReceivedEvent(sender);
        }
        /// <summary>
        /// The sender is replaced by this object after filtering. The SDK index passed on belongs
        /// to the manager named by uType.
        /// </summary>
        private void m_liveConnectionManager_OnSecuritySwtichStatusChangedEvent(object sender, int sdkIndex, string siteID, bool isLocked, bool is_enabled)
        {
            // The initial Event value is overwritten by IsNeedToCallback when the sender is a
            // known manager.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Event;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnSecuritySwtichStatusChangedEvent != null) OnSecuritySwtichStatusChangedEvent(this, uType, sdkIndex, siteID, isLocked, is_enabled);
            }
        }
        private void m_liveConnectionManager_OnArmStatusChangedEvent(object sender, int sdkIndex, string siteID, bool isArmed, bool isEnabled)
        {
            // An Event placeholder like the security-switch handler. For the three known managers
            // it is overwritten before use.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Event;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnArmStatusChangedEvent != null) OnArmStatusChangedEvent(this, uType, sdkIndex, siteID, isArmed, isEnabled);
            }
        }
        /// <summary>
        /// The same handler serves all three managers, despite its name.
        /// </summary>
        private void m_liveSpotConnectionManager_OnSwitchStatusChangedEvent(object sender, int sdkIdx, string siteID, int switchID, bool isEnable, bool isChecked, int maxNumOfSwitches)
        {
            // An Event placeholder here too, replaced by IsNeedToCallback for known senders. The
            // switch data is forwarded with this object as sender.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Event;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnSwitchStatusChangedEvent != null) OnSwitchStatusChangedEvent(this, uType, sdkIdx, siteID, switchID, isEnable, isChecked, maxNumOfSwitches);
            }
        }

        #region wrapper
        /// <summary>
        /// Any sender that is not the live or dial-back manager is reported as Event, including an
        /// unknown ConnectionManager. The cast throws InvalidCastException if sender is not a
        /// ConnectionManager.
        /// </summary>
        public UnitTypes GetUnitType(object sender)
        {
            // Reference comparison only, unless ConnectionManager overloads ==.
            if ((ConnectionManager)sender == m_liveConnectionManager)
                return UnitTypes.Live;
            // Reached only when the sender is not the live manager. Example: the event manager
            // fails both comparisons and falls through to Event.
            if ((ConnectionManager)sender == m_dialbackConnectionManager)
                return UnitTypes.Dialback;

            return UnitTypes.Event;
        }

        /// <summary>
        /// return if the event is callbaked from the right one, if yes, return true
        /// 有的時候同一個site會有兩個thread去connect，這個要保證cmmd要走那一個thread
        /// </summary>
        public bool IsNeedToCallback(object sender, ref UnitTypes type, string siteID)
        {
            // The muting mirrors GetSuitableSDK's order of live, dial-back, event: an event or
            // dial-back sender is muted exactly when a path ahead of it holds the site. Example:
            // site "3" held by dial-back and event. An event-manager call returns false, and a
            // dial-back call returns true with type Dialback. The cast throws InvalidCastException
            // when sender is not a ConnectionManager.
            if ((ConnectionManager)sender == m_liveConnectionManager)
            {
                // The live path is never muted, even for a site the live manager does not hold.
                type = GlobalConnectionManager.UnitTypes.Live;
            }
            else if ((ConnectionManager)sender == m_eventConnectionManager)
            {
                // type is assigned before the muting check, so it changes even when the method
                // returns false. The handlers here skip forwarding in that case and ignore it.
                type = GlobalConnectionManager.UnitTypes.Event;
                // The event path is muted for a site while the live or dial-back path has any SDK index for it.
                if ((m_liveConnectionManager.GetFirstSDKIndexOfASite(siteID) != -1) || (m_dialbackConnectionManager.GetFirstSDKIndexOfASite(siteID) != -1))
                    return false; 
            }
            else if ((ConnectionManager)sender == m_dialbackConnectionManager)
            {
                // type is set to Dialback before the check, as with the event branch.
                type = GlobalConnectionManager.UnitTypes.Dialback;
                // The dial-back path is muted if the live path has the site.
                // It passes through whenever the live path does not hold the site.
                if (m_liveConnectionManager.GetFirstSDKIndexOfASite(siteID) != -1)
                    return false; 
            }
                

            // Reached for live senders, for unmuted event and dial-back senders, and for senders
            // that match none of the three.
            return true;
        }

        private void m_liveConnectionManager_OnEventStatusChangedEvent(object sender, int sdkIdx, string siteID, int camIndex, FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix)
        {
            // Filtered by IsNeedToCallback. The raising manager stays the sender, so a listener
            // can query it with sdkIdx directly.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnEventStatusChangedEvent != null) OnEventStatusChangedEvent(sender, uType, sdkIdx, siteID, camIndex, eventType, eventSource, eventMatrix);
            }
        }

        private void m_liveConnectionManager_OnEventInstalledStatusChangedEvent(object sender, int sdkIdx, string siteID, int camIndex, FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix)
        {
            // Same filter and forwarding as the event-status handler above.
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            if (IsNeedToCallback(sender, ref uType, siteID))
            {
                if (OnEventInstalledStatusChangedEvent != null) OnEventInstalledStatusChangedEvent(sender, uType, sdkIdx, siteID, camIndex, eventType, eventSource, eventMatrix);
            }
        }

        /// <summary>
        /// Not subscribed in the constructor. Dial-back event status goes through the shared
        /// handler above instead.
        /// </summary>
        private void m_dialbackConnectionManager_OnEventStatusChangedEvent(object sender, int sdkIdx, string siteID, int camIndex, FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix)
        {
            // Tags the event Dialback without consulting IsNeedToCallback.
            if (OnEventStatusChangedEvent != null) OnEventStatusChangedEvent(sender, GlobalConnectionManager.UnitTypes.Dialback, sdkIdx, siteID, camIndex, eventType, eventSource, eventMatrix);
        }

        /// <summary>
        /// Connection state changes are never filtered, so listeners see every path's transitions.
        /// Each one is tagged by GetUnitType.
        /// </summary>
        private void m_liveConnectionManager_OnConnectionStatusChangedEvent(object sender, string siteID, int camIndex, SDKConnection.ConnectionState connectionState, int sdkIndex)
        {
            // The cast inside GetUnitType throws for a sender that is not a ConnectionManager. A
            // ConnectionManager other than the three is tagged Event.
            UnitTypes uType = GetUnitType(sender);
            
            if (OnConnectionStatusChangedEvent != null) OnConnectionStatusChangedEvent(sender, uType, siteID, camIndex, connectionState, sdkIndex);
        }

        /// <summary>
        /// Errors from every path are passed on without duplicate filtering.
        /// </summary>
        private void m_liveConnectionManager_OnConnectionError(object sender, string siteID, int camIndex, int sdkIndex, ConnectionManager.ConnectionError connectionError)
        {
            // Errors are tagged by the raising manager, so a site held on two paths can produce
            // two error calls with different types.
            UnitTypes uType = GetUnitType(sender);
            if (OnConnectionError != null) OnConnectionError(sender, uType, siteID, camIndex, sdkIndex, connectionError);
        }

        #endregion
        #region public

        /// <summary>
        /// a wrapper of the read one
        /// 會檢查是否connected site，如果真的沒有connected site才回傳firt connected site
        /// </summary>
        public ConnectionManager GetSuitableSDKEx(ref UnitTypes type, ref int sdkIndex, string siteID, ref bool isSuccess)
        {
            // isSuccess is set true first and cleared only in the not-found branch, so the
            // caller's earlier value never survives.
            isSuccess = true;
            // GetFirstSDKIndexOfASite returns -1 when that manager has no connection for the site.
            // That is the sentinel every branch below tests.
            sdkIndex = m_liveConnectionManager.GetFirstSDKIndexOfASite(siteID);
            // The search order is live, then dial-back, then event. The first manager that reports
            // an index wins, and the later ones are not asked.
            if (sdkIndex == -1)
            {
                // Example: site "4" held only by event at SDK index 2. Live returns -1 and
                // dial-back returns -1, so the event manager is asked and the result is the event
                // manager, type Event, sdkIndex 2, isSuccess true.
                sdkIndex = m_dialbackConnectionManager.GetFirstSDKIndexOfASite(siteID);

                if (sdkIndex == -1)
                {
                    sdkIndex = m_eventConnectionManager.GetFirstSDKIndexOfASite(siteID);

                    if (sdkIndex == -1)
                    {
                        isSuccess = false;
                        // SDK index 0 stands in when nothing was found, so callers must check
                        // isSuccess before they trust the returned pair.
                        sdkIndex = 0;
                        // Matches GetSuitableSDK's fallback, but here isSuccess is false, so
                        // callers can tell the fallback apart from a real live connection at index
                        // 0.
                        type = UnitTypes.Live;
                        return m_liveConnectionManager;
                    }
                    else
                    {
                        type = UnitTypes.Event;
                        return m_eventConnectionManager;
                    }
                }
                else
                {
                    // Dial-back wins over event when both hold the site. This is the same priority
                    // IsNeedToCallback uses when muting the event path.
                    type = UnitTypes.Dialback;
                    return m_dialbackConnectionManager;
                }
            }
            else
            {
                // The live manager wins whenever it reports any index. Dial-back and event are not
                // consulted.
                type = UnitTypes.Live;
                return m_liveConnectionManager;
            }
        }

        /// <summary>
        /// 用來區分現在要控制的是那一個connection selection，如果lst沒有site，預設live
        /// </summary>
        public ConnectionManager GetSuitableSDK(ref UnitTypes type, ref int sdkIndex, string siteID)        
        {
            // type and sdkIndex are outputs only: every branch overwrites both. Example: live
            // holds the site at index 1 and dial-back at 0. The result is the live manager with
            // sdkIndex 1, and dial-back is never asked.
            sdkIndex = m_liveConnectionManager.GetFirstSDKIndexOfASite(siteID);
            if (sdkIndex == -1)
            {
                sdkIndex = m_dialbackConnectionManager.GetFirstSDKIndexOfASite(siteID);

                if (sdkIndex == -1)
                {
                    sdkIndex = m_eventConnectionManager.GetFirstSDKIndexOfASite(siteID);

                    if(sdkIndex == -1)
                    {
                        // There is no failure flag here, unlike GetSuitableSDKEx. A wrapper called
                        // for a site that no path holds sends its command to the live manager at
                        // SDK index 0.
                        sdkIndex = 0;
                        type = UnitTypes.Live;
                        return m_liveConnectionManager;
                    }
                    else
                    {
                        type = UnitTypes.Event;
                        return m_eventConnectionManager;
                    }
                }
                else
                {
                    // Dial-back is chosen over event whenever both have the site.
                    type = UnitTypes.Dialback;
                    return m_dialbackConnectionManager;
                }
            }
            else
            {
                type = UnitTypes.Live;
                return m_liveConnectionManager;
            }
        }

        /// <summary>
        /// Clears events only on the routed connection for the site, not on every path that holds
        /// it.
        /// </summary>
        public void ClearEvent(string siteID)
        {
            UnitTypes uType = GlobalConnectionManager.UnitTypes.Live;
            int sdkIndex = 0;
            // The routed manager is used directly, without a check that the site was found, so an
            // unknown site clears SDK index 0 of the live manager.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).ClearEvent(sdkIndex);
        }

        /// <summary>
        /// Goes through the merged, de-duplicated site list, so each site is cleared once, on its
        /// routed connection.
        /// </summary>
        public void ClearAllSitesEvent()    //從eventlist裡面點clear all的時候用
        {
            // GetAllConnectedSites removes duplicates by exact string, so "07" and "7" would both
            // be in the list, and each would be cleared through its own routing.
            List<string> siteIDList = this.GetAllConnectedSites();
            for (int i = 0; i < siteIDList.Count; i++)
            {
                this.ClearEvent(siteIDList[i]);
            }
        }

        /// <summary>
        /// Site IDs are merged by numeric value, so this throws FormatException or
        /// OverflowException if any manager reports an ID that is not an Int32 string. IDs such as
        /// "07" and "7" count as the same site.
        /// </summary>
        public bool IsAnySitesHasEventFromAllConnection()
        {
            // Each list comes straight from its manager. The event and dial-back entries are then
            // merged into the live list by numeric comparison.
            List<string> siteIDList = m_liveConnectionManager.GetAllConnectedSitesID();
            List<string> siteIDListEvent = m_eventConnectionManager.GetAllConnectedSitesID();
            List<string> siteIDListDialback = m_dialbackConnectionManager.GetAllConnectedSitesID();

            // Only IDs from the event and dial-back lists are added when the numeric check finds
            // no match. The live list itself is never de-duplicated.
            for (int i = 0; i < siteIDListEvent.Count; i++)
            {
                // Example: live ["7"], event ["07", "9"], dial-back ["9"]. "07" matches 7 and is
                // skipped, and "9" is added. Dial-back "9" then matches the newly added "9", so
                // the final list is ["7", "9"].
                bool isDuplicated = false;
                for (int j = 0; j < siteIDList.Count; j++)
                {
                    // Convert.ToInt32 parses each string. The inner loop keeps scanning after a
                    // match because it has no break, so the cost is the full product of the list
                    // sizes.
                    if (Convert.ToInt32(siteIDListEvent[i]) == Convert.ToInt32(siteIDList[j]))
                    {
                        isDuplicated = true;
                    }
                }
                if (!isDuplicated)
                {
                    siteIDList.Add(siteIDListEvent[i]);
                }
            }

            // The inner loop here also scans the event IDs just appended, so a dial-back ID
            // already added from the event list is not added again.
            for (int i = 0; i < siteIDListDialback.Count; i++)
            {
                bool isDuplicated = false;
                for (int j = 0; j < siteIDList.Count; j++)
                {
                    if (Convert.ToInt32(siteIDListDialback[i]) == Convert.ToInt32(siteIDList[j]))
                    {
                        isDuplicated = true;
                    }
                }
                if (!isDuplicated)
                {
                    siteIDList.Add(siteIDListDialback[i]);
                }
            }

            // A site counts as having an event when its highest status is neither 0 nor -1. The
            // status is read from the connection chosen by GetSuitableSDK.
            for (int i = 0; i < siteIDList.Count; i++)
            {
                // The status is fetched up to twice per site, once for each comparison. Each fetch
                // runs GetSuitableSDK and asks the routed manager again.
                if (GetCurrentHighestEventStatusInASite(siteIDList[i]) != 0 && GetCurrentHighestEventStatusInASite(siteIDList[i]) != (FenriNia.FenriNia.EventStatus)(-1))
                {
                    // Returns at the first site with an event, so later sites are not queried.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The order is live sites, then event sites, then dial-back sites. Duplicates are removed
        /// by exact string match, unlike the numeric match above.
        /// </summary>
        public List<string> GetAllConnectedSites()
        {
            // A fresh list is built on each call. Contains is a linear scan, so the merge is
            // quadratic in the number of sites.
            List<string> siteIDList = new List<string>();
            List<string> tempSiteIDList;

            tempSiteIDList = m_liveConnectionManager.GetAllConnectedSitesID();
            for (int i = 0; i < tempSiteIDList.Count; i++)
            {
                if (!siteIDList.Contains(tempSiteIDList[i]))
                {
                    siteIDList.Add(tempSiteIDList[i]);
                }
            }
            
            // Event sites come after all live sites. An event entry equal to a live entry is
            // skipped, because the live one is already present.
            tempSiteIDList = m_eventConnectionManager.GetAllConnectedSitesID();
            for (int i = 0; i < tempSiteIDList.Count; i++)
            {
                if (!siteIDList.Contains(tempSiteIDList[i]))
                {
                    siteIDList.Add(tempSiteIDList[i]);
                }
            }

            // Dial-back sites are appended last, so the list order does not match GetSuitableSDK's
            // priority of live, dial-back, event.
            tempSiteIDList = m_dialbackConnectionManager.GetAllConnectedSitesID();
            for (int i = 0; i < tempSiteIDList.Count; i++)
            {
                if (!siteIDList.Contains(tempSiteIDList[i]))
                {
                    siteIDList.Add(tempSiteIDList[i]);
                }
            }

            // The list is a new object built here, so callers may modify it without affecting the
            // managers.
            return siteIDList;
        }        

        /// <summary>
        /// Every single-site wrapper below follows one pattern. GetSuitableSDK picks the manager
        /// and SDK index, and the call goes to that pair only. The initial uType and sdkIndex
        /// values are overwritten.
        /// </summary>
        public VideoSettings GetVideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType, string siteID, ushort camIndex)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // camIndex is a ushort here, while SetVideoSettings takes an int camID. Values above
            // 65535 cannot be read back through this method.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetVideoSettings(videoSettingsType, sdkIndex, camIndex);
        }

        public bool GetIsSupportFeature(string siteID, int featureCode)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Feature support is answered by the routed connection only. Another path holding the
            // same site is not consulted.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetIsSupportFeature(sdkIndex, featureCode);
        }

        public void SetVideoSettings(string siteID, VideoSettings.VideoSettingsTypes videoSettingsType, int camID, int value)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Routed independently of any earlier call, so a value set here goes to whichever path
            // holds priority at this moment.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetVideoSettings(sdkIndex, videoSettingsType, camID, value);
        }

        public void SaveChangedSettings(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Routed on its own, separate from the SetVideoSettings calls before it. Both reach
            // the same manager and index only while no path gains or loses the site in between.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SaveChangedSettings(sdkIndex);
        }

        public void SwitchClickEvent(string siteID, int switch_id, bool isCheck)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // switch_id and isCheck are passed through unchanged to the routed connection.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SwitchClickEvent(sdkIndex, switch_id, isCheck);
        }

        /// <summary>
        /// The PTZ driver is reloaded on all three paths, so whichever one a later command is
        /// routed to holds the fresh driver.
        /// </summary>
        public void ReloadPTZDriver(string siteID)
        {
            // Each manager receives the site ID rather than an SDK index and resolves the site
            // itself. A manager that does not hold the site is still called.
            m_liveConnectionManager.ReloadPTZDriver(siteID);
            m_eventConnectionManager.ReloadPTZDriver(siteID);
            m_dialbackConnectionManager.ReloadPTZDriver(siteID);
        }

        /// <summary>
        /// isSupported keeps its incoming value unless the routed manager sets it.
        /// </summary>
        public void GetIsPTZCamera(string siteID, int camIdx, ref bool isSupported)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The routed manager receives the caller's ref variable directly, so an unknown site
            // leaves the answer to the live manager at index 0.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetIsPTZCamera(sdkIndex, camIdx, ref isSupported);
        }

        /// <summary>
        /// The two array arguments are not passed on. Results come back through
        /// OnSwitchStatusChangedEvent like the single-argument overload.
        /// </summary>
        public void GetSwitchStatus(string siteID, ref bool[] isEnable, ref bool[] isChecked)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetSwitchStatus(sdkIndex, siteID);
        }

        public void GetSwitchStatus(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Both the resolved SDK index and the site ID go to the manager, unlike most wrappers,
            // which pass only the index.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetSwitchStatus(sdkIndex, siteID);
        }

        public void PresetPointClickEvent(string siteID, int camIdx, int presetID, SDKContainer.PresetControlTypes presetControlType)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The preset outcome is not returned. The managers report it through
            // OnPresetPointEvent, which this class forwards unfiltered.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).PresetPointClickEvent(sdkIndex, camIdx, presetID, presetControlType);
        }

        /// <summary>
        /// is_armed keeps its incoming value unless the routed manager sets it.
        /// </summary>
        public void GetArmDisarmStatus(string siteID, ref bool is_armed)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The manager method is spelled GetArmDisArmStatus, unlike this wrapper's name. Both
            // overloads route identically.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetArmDisArmStatus(sdkIndex, ref is_armed);
        }
        public void GetArmDisarmStatus(string siteID, ref bool isArmed, ref bool isEnabled)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The two-flag overload also fills isEnabled through the same routed call.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetArmDisArmStatus(sdkIndex, ref isArmed, ref isEnabled);
        }
        public void GetSecuritySwitchStatus(string siteID, ref bool isLocked, ref bool isEnabled)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Both ref flags keep their incoming values unless the routed manager assigns them.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetSecuritySwitchStatus(sdkIndex, ref isLocked, ref isEnabled);
        }

        public SDKContainer.ArmDisarmMode GetArmDisarmMode(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The mode comes from the routed connection only.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetArmDisarmMode(sdkIndex);
        }

        public bool GetArmScheduledEnabled(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetArmScheduledEnabled(sdkIndex);
        }

        public void SetArmScheduledEnabled(string siteID, bool isEnabled)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The new setting goes to the routed connection only, not to every path that holds the
            // site.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetArmScheduledEnabled(sdkIndex, isEnabled);
        }

        public void DownloadPTZDriver(string siteID, string local_path)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Unlike ReloadPTZDriver, the download goes only to the routed manager, with
            // local_path passed unchanged.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).DownloadPTZDriver(sdkIndex, local_path);
        }

        public void GlobalRequest(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Routed like the other single-site calls. Nothing here decides what the request
            // fetches.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GlobalRequest(sdkIndex);
        }

        public void SetTempThroughput(string siteID, int throughput)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The throughput value is passed through without range checks.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetTempThroughput(sdkIndex, throughput);
        }

        public void SetSoftwareArmStatus(string siteID, bool isArmed)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Only the routed path receives the software arm state.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetSoftwareArmStatus(sdkIndex, isArmed);
        }
                
        /// <summary>
        /// The direction command and SetPTZStop are routed independently. If routing changes in
        /// between, for example because a live connection appears, the stop goes to a different
        /// path from the move.
        /// </summary>
        public void SetPTZToADirection(string siteID, int camIndex, SDKContainer.PTZCursorType ptzDirection, SDKContainer.PTZSpeed ptzSpeed)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToADirection(sdkIndex, camIndex, ptzDirection, ptzSpeed);
        }

        public void SetPTZStop(string siteID, int camIndex)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The stop is routed afresh and does not remember which path the preceding move went
            // to.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZStop(sdkIndex, camIndex);
        }

        public void SetPTZAuxSetting(string siteID, int camIdx, int auxIdx, bool isMouseUp)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // isMouseUp is passed through, so press and release arrive as two routed calls with
            // opposite flags.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZAuxSetting(sdkIndex, camIdx, auxIdx, isMouseUp);
        }

        public void GetPTZAuxName(string siteID, int camIdx, int auxIdx, ref string name)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The name comes back through the caller's ref string. It keeps its previous value
            // unless the manager sets it.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetPTZAuxName(sdkIndex, camIdx, auxIdx, ref name);
        }

        public void SetPTZToZoomInOrOut(string siteID, int camIndex, bool isZoomIn, bool start)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The start flag pairs a begin call with an end call. Each call routes on its own.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToZoomInOrOut(sdkIndex, camIndex, isZoomIn, start);
        }

        public void SetPTZToPatrol(string siteID, int camIndex, int patrolID, bool start, SDKContainer.PTZDwellLevel dWellLevel)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // patrolID and the dwell level are passed unchanged. No validation happens here.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToPatrol(sdkIndex, camIndex, patrolID, start, dWellLevel);
        }

        public void SetPTZToIris(string siteID, int camIndex, bool isIrisOpen, bool start)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToIris(sdkIndex, camIndex, isIrisOpen, start);
        }

        public void SetPTZToFocus(string siteID, int camIndex, bool isFocusNear, bool start)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToFocus(sdkIndex, camIndex, isFocusNear, start);
        }

        public void SetPTZToAutoPan(string siteID, int camIndex, bool start, SDKContainer.PTZSpeed ptzSpeed)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The same start and stop pairing as zoom, iris and focus: each half is routed
            // independently.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToAutoPan(sdkIndex, camIndex, start, ptzSpeed);
        }

        public void SetPTZToTour(string siteID, int camIndex, bool start, SDKContainer.PTZSpeed ptzSpeed)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPTZToTour(sdkIndex, camIndex, start, ptzSpeed);
        }

        public void SetTvtProgramPatrol(string siteID, int camIndex, int comboBoxJNPatrolIndex, List<int> presetIdx, List<int> dwellSpeedIdx, List<int> dwellTimeIdx)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The three lists are parallel, indexed together per patrol step, and are passed
            // through as given.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetTvtProgramPatrol(sdkIndex, camIndex, comboBoxJNPatrolIndex, presetIdx, dwellSpeedIdx, dwellTimeIdx);
        }

        /// <summary>
        /// 傳入SiteID and cam idnex，測試看看socket是否連線
        /// </summary>
        /// <returns>true:連線成功, false:連線失敗</returns>
        public bool GetIsACamInSiteConnected(string siteID, int camIndex)
        {
            // Consults live first and then event. The dial-back manager is not asked, so a camera
            // reachable only through dial-back yields false here.
            if(m_liveConnectionManager.GetIsACamInSiteConnected(siteID, camIndex))
                return true;

            return m_eventConnectionManager.GetIsACamInSiteConnected(siteID, camIndex);
        }

        /// <summary>
        /// Returns whatever the routed manager reports. IsAnySitesHasEventFromAllConnection treats
        /// 0 and -1 as "no event".
        /// </summary>
        public FenriNia.FenriNia.EventStatus GetCurrentHighestEventStatusInASite(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The status comes from the routed connection only, so a higher status held on a
            // lower-priority path is not seen.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetHighestEventStatus(sdkIndex);
        }

        /// <summary>
        /// The chosen unit type and SDK index are handed back, so the caller can tie later PA
        /// notifications to this connection.
        /// </summary>
        public bool SetPAStart(string siteID, bool start, short pa_channel, ref UnitTypes newUnitType, ref int newSdkIndex)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The unit type and index written back are the ones chosen for this call. If routing
            // falls back for an unknown site, they read Live and 0.
            bool result = GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPAStart(sdkIndex, start, pa_channel);
            newUnitType = uType;
            newSdkIndex = sdkIndex;
            return result;
        }

        public bool SetPAWavStart(string siteID, short pa_channel, string filePath)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The wrapper takes pa_channel before filePath but passes them to the manager in the
            // opposite order, after sdkIndex.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPAWavStart(sdkIndex, filePath, pa_channel);
        }

        public bool SetPAWavStop(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Routed afresh rather than by the pair SetPAStart returned, so it reaches the same
            // path only while the holdings are unchanged.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPAWavStop(sdkIndex);
        }

        /// <summary>
        /// Like SetPAStart, this reports which connection took the request, so a later stop or
        /// notification can be matched to it.
        /// </summary>
        public bool SetAudioReceptionStart(string siteID, bool start, ref UnitTypes newUnitType, ref int newSdkIndex)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Mirrors SetPAStart. The chosen type and index are copied out only after the manager
            // call returns.
            bool result = GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetAudioReceptionStart(sdkIndex, start);
            newUnitType = uType;
            newSdkIndex = sdkIndex;
            return result;
        }

        /// <summary>
        /// 這裏的channel都是 channel - 1 的 channel
        /// </summary>
        public void SetAudioReceptionChannel(string siteID, int channelIndex)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The channel index goes to the routed manager without any change.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetAudioReceptionChannel(sdkIndex, channelIndex);
        }

        public void SetAudioReceptionMuted(string siteID, bool isMuted)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The mute flag applies to the routed path's audio reception only.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetAudioReceptionMuted(sdkIndex, isMuted);
        }

        public void SetAudioReceptionVol(string siteID, int value)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The volume value is forwarded without a range check.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetAudioReceptionVol(sdkIndex, value);
        }

        public SDKContainer.AudioSettings GetAudioSettings(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The settings are read from the routed connection only.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetAudioSettings(sdkIndex);
        }

        public bool GetIsSupportMultiPA(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Multi-PA support is judged by the routed connection alone.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetIsSupportMultiPA(sdkIndex);
        }

        public void SetPASettings(string siteID, int channel)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The acknowledgement arrives later through OnSetPASettingAck, which carries no unit
            // type.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SetPASettings(sdkIndex, channel);
        }

        public int GetAudioReceptionLevel(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The level comes from the routed connection, as do the other audio readings.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetAudioReceptionLevel(sdkIndex);
        }

        public int GetPALevel(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetPALevel(sdkIndex);
        }

        /// <summary>
        /// 要call这个函数之前要先歸零listview啦
        /// </summary>
        public void RequestRemoteLog(string siteID, SDKContainer.TraceLogType traceLogType, short pageNum, string filePath,DateTime filterStartDT, DateTime filterEndDT, int filterBitmask, string filterText, int maxRecordPerPage)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Replies arrive as remote-log data and finished notifications. Those pass the
            // IsNeedToCallback filter, which admits the path this call is routed to while the
            // holdings stay the same.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).RequestRemoteLog(sdkIndex, traceLogType, pageNum, filePath, filterStartDT, filterEndDT, filterBitmask, filterText, maxRecordPerPage);
        }       

        public void RequestRemoteLogForTvtN9000(string siteID, FormRemoteTVTN9000Log.N9000LogTypes logType, short pageNum, string filePath,DateTime startDateTime, DateTime endDateTime)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // A separate request path with its own log type enum. It is routed the same way as
            // RequestRemoteLog.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).RequestRemoteLogForTVTN9000(sdkIndex, logType, pageNum, filePath, startDateTime, endDateTime);
        }

        public void RequestHDDStatus(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The answer arrives through OnHDDStateChangedEvent, filtered per site and with this
            // object as sender.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).RequestHDDStatus(sdkIndex);
        }

        public void RequestRecordingInfoDelay(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Routed like RequestRecordingInfo. Timing of the request is left to the manager.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).RequestRecordingInfoDelay(sdkIndex);
        }

        public void RequestRecordingInfo(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Recording info replies come back through OnRecordingInfoEvent, which applies the
            // same site filter.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).RequestRecordingInfo(sdkIndex);
        }

        public void LoadRecordingInfo(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Load and Get below both route separately. They agree only while the same path holds
            // priority.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).LoadRecordingInfo(sdkIndex);
        }

        public SDKContainer.ServerRecordingSettings GetRecordingInfo(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Returns the routed manager's settings object as it is.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetRecordingInfo(sdkIndex);
        }

        public void LoadArmDisarmStatusInfo(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Only the routed connection reloads the arm status.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).LoadArmDisarmStatusInfo(sdkIndex);
        }

        public void LoadSecuritySwitchStatusInfo(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Only the routed connection reloads the security switch state.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).LoadSecuritySwitchStatusInfo(sdkIndex);
        }

        public void StartRecording(string siteID, bool[] camRecordingEnabled)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The per-camera flags array is handed over as it is.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).StartRecording(sdkIndex, camRecordingEnabled);
        }

        public void StartScheduledRecording(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Scheduled start and stop each route independently.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).StartScheduledRecording(sdkIndex);
        }

        public void StopScheduledRecording(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).StopScheduledRecording(sdkIndex);
        }

        public void StopRecording(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Stops recording on the routed connection only.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).StopRecording(sdkIndex);
        }

        /// <summary>
        /// Called with an SDK index already chosen. It always goes to the live manager, with no
        /// site routing.
        /// </summary>
        public void SetExternalCamSpotControl(int sdkIdx, short camId, short mode, short operationId, Int64 x, Int64 y)
        {
            m_liveConnectionManager.SetExternalCamSpotControl(sdkIdx, camId, mode, operationId, x, y);
        }

        public FenriNia.FenriNia.EventMatrix[][] GetEventMatrix(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Returns the routed manager's jagged matrix as it is. Callers index it by the
            // manager's own layout.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetEventMatrix(sdkIndex);
        }

        public bool[] GetAssociatedCamList(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The associated camera flags come from the routed connection. Changes are announced
            // through OnAssociatedCamChangedEvent.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetAssociatedCamList(sdkIndex);
        }

        public bool SearchComPortData(string siteID, SDKContainer.SearchDataInfoTypes dataType, DateTime startDateTime, DateTime endDateTime, string keyword, UInt16 camMask, SDKContainer.SearchComPortDataOptions searchFilterOption, string resultPath)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Results are written to resultPath by the routed manager. The filter options and
            // camMask pass through unchanged.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).SearchComPortData(sdkIndex, dataType, startDateTime, endDateTime, keyword, camMask, searchFilterOption, resultPath);
        }

        public string GetComPortRunTimeDataHistory(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // History is read from the routed connection only.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetComPortRunTimeDataHistory(sdkIndex);
        }

        public void GetCurrConnectedIpAndPort(string siteID, ref string ip, ref int port)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // ip and port are filled by the routed manager. For an unknown site they come from
            // live index 0.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetCurrConnectedIpAndPort(sdkIndex, ref ip, ref port);
        }

        /// <summary>
        /// True if any of the three paths reports the site connected. Checks stop at the first hit.
        /// </summary>
        public bool GetIsASiteConnected(string siteID)
        {
            // The checks run in the order live, event, dial-back and stop at the first true.
            if (m_liveConnectionManager.GetIsASiteConnected(siteID))
                return true;

            if (m_eventConnectionManager.GetIsASiteConnected(siteID))
                return true;

            if(m_dialbackConnectionManager.GetIsASiteConnected(siteID))
                return true;

            return false;
        }

        public bool GetIsASiteConnecting(string siteID)
        {
            // Same order and short-circuit as GetIsASiteConnected.
            if (m_liveConnectionManager.GetIsASiteConnecting(siteID))
                return true;

            if (m_eventConnectionManager.GetIsASiteConnecting(siteID))
                return true;
            if(m_dialbackConnectionManager.GetIsASiteConnecting(siteID))
                return true;

            return false;
        }

        /// <summary>
        /// True when any path reports an error, even if another path for the same site is
        /// connected.
        /// </summary>
        public bool GetIsASiteConnectionError(string siteID)
        {
            if (m_liveConnectionManager.GetIsASiteConnectionError(siteID))
                return true;

            if (m_eventConnectionManager.GetIsASiteConnectionError(siteID))
                return true;

            if(m_dialbackConnectionManager.GetIsASiteConnectionError(siteID))
                return true;

            return false;
        }

        public bool GetIsACamConnected(string siteID, int camIndex)
        {
            // Unlike GetIsACamInSiteConnected, this asks all three managers, including dial-back.
            if(m_liveConnectionManager.GetIsACamConnected(siteID, camIndex))
                return true;

            if(m_eventConnectionManager.GetIsACamConnected(siteID, camIndex))
                return true;

            if(m_dialbackConnectionManager.GetIsACamConnected(siteID, camIndex))
                return true;

            return false;
        }

        public bool GetIsACamConnecting(string siteID, int camIndex)
        {
            // Stops at the first manager reporting the camera connecting.
            if(m_liveConnectionManager.GetIsACamConnecting(siteID, camIndex))
                return true;

            if (m_eventConnectionManager.GetIsACamConnecting(siteID, camIndex))
                return true;

            if(m_dialbackConnectionManager.GetIsACamConnecting(siteID, camIndex))
                return true;

            return false;
        }

        /// <summary>
        /// Only the live and event managers get PreClose.
        /// </summary>
        public void PreClose()
        {
            m_liveConnectionManager.PreClose();
            m_eventConnectionManager.PreClose();
        }

        public void DisconnectAll()
        {
            // Called in the order live, event, dial-back. An exception from one manager keeps the
            // later ones from being disconnected.
            m_liveConnectionManager.DisconnectAll();
            m_eventConnectionManager.DisconnectAll();
            m_dialbackConnectionManager.DisconnectAll();
        }

        public void DisconnectAllWithoutIC()
        {
            // Same order and propagation as DisconnectAll, using each manager's variant.
            m_liveConnectionManager.DisconnectAllWithoutIC();
            m_eventConnectionManager.DisconnectAllWithoutIC();
            m_dialbackConnectionManager.DisconnectAllWithoutIC();
        }

        public bool GetIsAnySiteConnected()
        {
            // The || operator short-circuits, so later managers are not asked once one reports a
            // connected site.
            return m_liveConnectionManager.GetIsAnySiteConnected() || m_eventConnectionManager.GetIsAnySiteConnected() || m_dialbackConnectionManager.GetIsAnySiteConnected();
        }

        /// <summary>
        /// Sums all three paths, so a site held by two paths at once counts twice.
        /// </summary>
        public int GetNumOfConnection(string siteID)
        {
            // Example: live 1, event 1, dial-back 0 gives 2, even though a single site is
            // involved.
            return m_liveConnectionManager.GetNumOfConnection(siteID) + m_eventConnectionManager.GetNumOfConnection(siteID) + m_dialbackConnectionManager.GetNumOfConnection(siteID);
        }

        public int GetNumOfConnectionType(SiteType siteType)
        {
            // Summed the same way as the per-site count.
            return m_liveConnectionManager.GetNumOfConnectionType(siteType) + m_eventConnectionManager.GetNumOfConnectionType(siteType) + m_dialbackConnectionManager.GetNumOfConnectionType(siteType);
        }

        public SDKContainer.VideoQuality GetVideoQuality(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The quality reflects the routed connection only.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetVideoQuality(sdkIndex);
        }

        public DateTime GetCurrentFrameDateTime(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The frame timestamp comes from the routed connection's stream.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetCurrentFrameDateTime(sdkIndex);
        }

        public void SendAuxPortData(string siteID, byte[] readData, double timeDifferentInMinSecond)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The byte array and time difference are handed over unchanged.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID).SendAuxPortData(sdkIndex, readData, timeDifferentInMinSecond);
        }

        public int[] GetPTZID(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Returns the routed manager's array as it is.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetPTZID(sdkIndex);
        }

        public bool GetIs100FrameModeRecording(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Read from the routed connection only.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID).GetIs100FrameModeRecording(sdkIndex);
        }

        /// <summary>
        /// The int site ID is turned into a string only for routing. The manager call gets the site
        /// ID itself, not the SDK index.
        /// </summary>
        public int GetEventSuspensionSetting(int siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).GetEventSuspensionSetting(siteID);
        }

        /// <summary>
        /// Three parallel arrays, indexed together per entry. They are passed through unchanged to
        /// the routed manager.
        /// </summary>
        public int AddEventSuspensionSettings(int siteID, int[] eventIDArray, int[] souceIDArray, int[] suspensionTime)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The returned int is the routed manager's result, passed back unchanged.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).AddEventSuspensionSettings(siteID, eventIDArray, souceIDArray, suspensionTime);
        }

        public int RemoveEventSuspensionSettings(int siteID, int[] eventIDArray, int[] souceIDArray, int[] suspensionTime)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Removal routes the same way as addition. It reaches the same manager only while the
            // holdings are unchanged.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).RemoveEventSuspensionSettings(siteID, eventIDArray, souceIDArray, suspensionTime);
        }

        /// <summary>
        /// Like the suspension calls, the manager receives the site ID rather than the resolved SDK
        /// index.
        /// </summary>
        public int GetMaxNumOfSwitches(int siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).GetMaxNumOfSwitches(siteID);
        }

        /// <summary>
        /// this func will not reload using record, so please call RequestSwitchStatus() to fire request if needed
        /// </summary>
        public string[] GetSwitchName(int siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).GetSwitchName(siteID);
        }

        /// <summary>
        /// this func will not reload using record, so please call GetRequestSwitchStatus() to fire request if needed
        /// </summary>
        public string[] GetAlarmSensorName(int siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Like GetSwitchName, this takes an int site ID and hands it, not the SDK index, to
            // the routed manager.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).GetAlarmSensorName(siteID);
        }

        /// <summary>
        /// ToString on a string argument returns the same value, so routing matches the other
        /// string-ID wrappers.
        /// </summary>
        public void SetPTZWiper(string siteID, int camIndex, bool start)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).SetPTZWiper(sdkIndex, camIndex, start);
        }

        public void SetPTZWasher(string siteID, int camIndex, bool start)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Routed independently of the wiper call. Each start or stop picks its path anew.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).SetPTZWasher(sdkIndex, camIndex, start);
        }

        public void SetPTZAddPatrol(string siteID, int camIndex, int preset)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The preset number is passed through as given. The delete call below routes the same
            // way.
            GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).SetPTZAddPatrol(sdkIndex, camIndex, preset);
        }

        public void SetPTZDeletePatrol(string siteID, int camIndex, int preset)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).SetPTZDeletePatrol(sdkIndex, camIndex, preset);
        }

        public bool GetLogViewingAuthorise(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Log access rights come from the routed connection. Another path for the same site
            // may hold a different account.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).getIsLogViewingAuth(sdkIndex);
        }

        public string GetConnectedSiteSerialNo(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // The serial number reported is the routed connection's, even when another path also
            // holds the site.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).GetConnectedSiteSerialNo(sdkIndex);
        }

        public bool getIsN9000Dvr(string siteID)
        {
            UnitTypes uType = UnitTypes.Live;
            int sdkIndex = 0;
            // Judged by the routed connection. For an unknown site the answer comes from live
            // index 0.
            return GetSuitableSDK(ref uType, ref sdkIndex, siteID.ToString()).getIsN9000Dvr(sdkIndex);
        }
        #endregion
    }
}
