using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Collections;

namespace VV
{
    /// <summary>
    /// This class is used to manage connections. 
    /// </summary>
    public partial class ConnectionManager : IDisposable
    {
        public event UpdateConnectionEvent OnUpdateConnectionEvent;

        /// <summary>
        /// The video is report packet lost, and high frame control need to be enabled.
        /// </summary>
        public delegate void Requested100FrameModeEvent(Control Sender, SDKContainer.FramerateInfo frameRateInfo);
        public event Requested100FrameModeEvent OnRequested100FrameModeEvent;

        /// <summary>
        /// Site serial and alias are raw byte arrays. Handlers that compare them must compare
        /// contents, because == on arrays only compares references.
        /// </summary>
        public delegate void ConnectionErrorEvent(byte[] siteSN, byte[] siteAlias, string errorMessage, SiteConnectionErrorType errorType, int connectionIndex);
        public event ConnectionErrorEvent OnConnectionError;

        /// <summary>
        /// sendingObject is typed object, so handlers must cast it and check its type themselves.
        /// </summary>
        public delegate void ConnectionStatusChangedEvent(VVConnectionStatus status, byte[] siteSN, int connectionIdx, object sendingObject);
        public event ConnectionStatusChangedEvent OnConnectionStatusChangedEvent;

        public delegate void EventStatusChangedEvent(byte[] siteSN, int triggerIndex, byte TriggerType, SDKContainer.TriggerData triggerData, int connectionIndex);
        public event EventStatusChangedEvent OnEventStatusChangedEvent;

        public delegate void EventInstalledStatusChangedEvent(byte[] siteSN, int connectionIndex, bool result);
        public event EventInstalledStatusChangedEvent OnEventInstalledStatusChangedEvent;

        public delegate void SwitchStatusChangedEvent(byte[] siteSN, int connectionIndex, SwitchType type, int index, bool isOn);
        public event SwitchStatusChangedEvent OnSwitchStatusChangedEvent;

        public delegate void ArmedStatusChangedEvent(byte[] siteSN, int connectionindex, IOIndexArmStatusOptions option, IOPhysicalType type, byte index, bool isArmed);
        public event ArmedStatusChangedEvent OnArmStatusChangedEvent;

        public delegate void SecuritySwtichStatusChangedEvent(byte[] siteSN, int connectionIndex, VVResourceManagement.SecuritySwitchType type, bool armStatus);
        public event SecuritySwtichStatusChangedEvent OnSecuritySwtichStatusChangedEvent;

        public delegate void VideoBCSReceivedEvent(byte[] siteSN, int channel, SDKContainer.VideoStatusData videoBCSData, int connectionIndex);
        public event VideoBCSReceivedEvent OnVideoBCSReceivedEvent;

        public delegate void AccountInfoReceivedEvent(SDKContainer.AccountInfoData accountInfoData, int connectionIndex);
        public event AccountInfoReceivedEvent OnAccountInfoReceivedEvent;
        public delegate void PAWavFinishedEvent(bool result);
        public event PAWavFinishedEvent OnPAWavFinishedEvent;

        public delegate void RemoteLogFinishedEvent(object sender);
        public event RemoteLogFinishedEvent OnRemoteLogFinishedEvent;

        public delegate void RemoteLogDataReceivedEvent(uint id, string result, object sender);
        public event RemoteLogDataReceivedEvent OnRemoteLogDataReceivedEvent;

        /// <summary>
        /// nSDK is a byte, so it holds values from 0 to 255 only.
        /// </summary>
        public delegate void RecordingInfoEvent(byte[] siteSN, byte nSDK, SDKContainer.BCSData[] bcsDataList, SDKContainer.VVStatus[] vvStatusList, SDKContainer.RecordingInfoPack recordingInfo);
        public event RecordingInfoEvent OnRecordingInfoEvent;

        public delegate void RecordingInfoChangedEvent(byte[] siteSN, byte BackupStatus, byte OverWriteStatus, bool isHDDRecording, bool isFSRRecording, bool isSDRecording, bool isEmailRecording);
        public event RecordingInfoChangedEvent OnRecordingInfoChangedEvent;

        public delegate void ComPortRunTimeDataRecievedEvent(object runTimeData, int idx);
        public event ComPortRunTimeDataRecievedEvent OnComPortRunTimeDataRecievedEvent;

        public delegate void SearchComPortDataReceivedEvent(SDKContainer.COMPortData data, byte id, int language, int idx);
        public event SearchComPortDataReceivedEvent OnSearchComPortDataReceivedEvent;


        public delegate void NoSiteIsConnectedOrTryToConnectEvent();
        public event NoSiteIsConnectedOrTryToConnectEvent OnNoSiteIsConnectedOrTryToConnectEvent;

        public delegate void DialbackAuthenticationRequestEvent(string username, string password);

        /// <summary>
        /// OnDialbackAuthenticationRequestEvent is triggered when the site requests authentication.
        /// Use OnDialbackAuthenticationRequestDisconnectedEvent to terminate the connection if the authentication failed.
        /// </summary>
        public event DialbackAuthenticationRequestEvent OnDialbackAuthenticationRequestEvent;

        public delegate void DialbackAuthenticationRequestDisconnectedEvent();

        /// <summary>
        /// This event is used to terminate the site connection who requests authentication. Use in the OnDialbackAuthenticationRequestEvent
        /// </summary>
        public event DialbackAuthenticationRequestDisconnectedEvent OnDialbackAuthenticationRequestDisconnectedEvent;

        public delegate void ConnectionErrorUpdatedEvent(ConnectionErrorInfo errorInfo);
        public event ConnectionErrorUpdatedEvent OnConnectionErrorUpdatedEvent;

        public delegate void EventSuspensionReceivedEvent(byte[] siteSN, byte[] suspensionData, int connectionIndex);
        public event EventSuspensionReceivedEvent OnEventSuspensionReceivedEvent;

        public delegate void SiteSettingSavedEvent(byte[] siteSN, int connectionIdx);
        public event SiteSettingSavedEvent OnSiteSettingSavedEvent;

        public delegate void HDDStateChangedEvent(byte[] siteSN, SDKContainer.HDDInfo hddInfo);
        public event HDDStateChangedEvent OnHDDStateChangedEvent;

        /// <summary>
        /// This delegate returns a value. If more than one handler is attached, the caller receives
        /// only the return value of the last handler invoked; earlier results are discarded.
        /// </summary>
        public delegate bool FootagePasswordProtectionEnableSettingEvent(byte[] siteSN, int connectionIndex);
        /// <summary>
        /// Null while no handler is attached. Raising it in that state throws, so callers need a
        /// null check before reading the returned bool.
        /// </summary>
        public event FootagePasswordProtectionEnableSettingEvent OnFootagePasswordProtectionEnableSettingEvent;

        /// <summary>
        /// Returns a value, so only the last attached handler's answer reaches the caller.
        /// </summary>
        public delegate bool GetGlobalIsASiteConnectedEvent();
        /// <summary>
        /// Null with no subscriber, so there is no default answer; the caller must check for null
        /// before invoking.
        /// </summary>
        public event GetGlobalIsASiteConnectedEvent OnGetGlobalIsASiteConnectedEvent;

        /// <summary>
        /// Returns a value, so only the last attached handler's answer reaches the caller.
        /// </summary>
        public delegate bool GetGlobalIsASiteConnectingEvent();
        /// <summary>
        /// Null with no subscriber, so there is no default answer; the caller must check for null
        /// before invoking.
        /// </summary>
        public event GetGlobalIsASiteConnectingEvent OnGetGlobalIsASiteConnectingEvent;

        /// <summary>
        /// Returns a count, so with several handlers the caller sees only the last handler's
        /// result, not a sum.
        /// </summary>
        public delegate int GetGlobalNumOfConnectionTypeEvent(ResourceConstraint.ConnectionType ConnectionType);
        /// <summary>
        /// Null with no subscriber, so callers must check for null before invoking.
        /// </summary>
        public event GetGlobalNumOfConnectionTypeEvent OnGetGlobalNumOfConnectionTypeEvent;

        /// <summary>
        /// Returns a count, so with several handlers the caller sees only the last handler's
        /// result, not a sum.
        /// </summary>
        public delegate int GetGlobalNumOfConnectionEvent();
        /// <summary>
        /// Null with no subscriber, so callers must check for null before invoking.
        /// </summary>
        public event GetGlobalNumOfConnectionEvent OnGetGlobalNumOfConnectionEvent;

        public delegate void RequestExternalCamPropertiesReceivedEvent(SDKContainer.ExternalCamProperties extCamProperties);
        public event RequestExternalCamPropertiesReceivedEvent OnRequestExternalCamPropertiesReceivedEvent;

        public delegate void SetPASettingAck(object sender, bool result);
        public event SetPASettingAck OnSetPASettingAck;

        public delegate void PAChannelReceivedEvent(int channelID, object sender);
        public event PAChannelReceivedEvent OnPAChannelReceivedEvent;

        public delegate void PresetPointEvent(byte[] siteSN, SDKContainer.VideoRangeType[] LiveVideoRangeTypes, SDKContainer.PresetPointData data, int connectionIndex);
        public event PresetPointEvent OnPresetPointEvent;

        public delegate void PAStateChangedEvent(PAStateManager.PAStateEvent evnt, int idx, object sender);
        public event PAStateChangedEvent OnPAStateChangedEvent;

        public delegate void SureLinkExtraInfoEvent(object sender, SureLinkExtraInfo extraInfo);
        public event SureLinkExtraInfoEvent OnSureLinkExtraInfoEvent;

        public delegate void DownloadedPTZDriverEvent(byte[] siteSN, int nSDK, int camChannelId, SDKContainer.PTZDriverInfo info);
        public event DownloadedPTZDriverEvent OnDownloadedPTZDriverEvent;

        public delegate void AssociatedCamChangedEvent(byte[] siteSN, int idx, int[] CamChannelList);
        public event AssociatedCamChangedEvent OnAssociatedCamChangedEvent;

        /// <summary>
        /// The list is a non-generic ArrayList, so its items come out as object and must be cast by
        /// the handler.
        /// </summary>
        public delegate void LiveThumbnailReceivedEvent(int channelIndex, byte[] siteSN, ArrayList sdkConnectionInfoList, SDKContainer.LiveThumbnailData liveThumbnailData);
        public event LiveThumbnailReceivedEvent OnLiveThumbnailReceivedEvent;

        private const int CONNECT_DELAY = 10; //10 second
        private const int DISCONNECT_DELAY = 10; //10 second

        /// <summary>
        /// This value is in milliseconds, while the constants around it are in seconds. Keep the
        /// units apart when comparing or combining them.
        /// </summary>
        private const int DEFAULT_CONNECTION_THREAD_IN_MINISECOND = 200; //200 minisecond, do not modified it
        private const int DEFAULT_MAX_REDIAL_TIME_IN_SECOND = 30; //30 second, do not modified it 
        private const int DEFAULT_GET_SITE_INFO_TIME_OUT_IN_SECOND = 60; //60 second, do not modified it 

        /// <summary>
        /// Stays NONE until the unit type is assigned elsewhere, so code reading it must handle
        /// NONE.
        /// </summary>
        private UnitTypes m_unitType = UnitTypes.NONE;

        /// <summary>
        /// The default value of the type is the first member, NOT_YET_CONNECTED. Reordering the
        /// members changes what an unassigned Status means.
        /// </summary>
        public enum Status
        {
            NOT_YET_CONNECTED,
            CONNECTED_SITE_LIST_NOT_READY,
            CONNECTED_SITE_LIST_READY,
            DISCONNECTING,
            DISCONNECTED,
        }
        /// <summary>
        /// Volatile so that a status written on one thread is seen by other threads without a lock.
        /// It does not make a read-then-write sequence atomic, so two threads changing the status
        /// at once can still overwrite each other.
        /// </summary>
        private volatile Status _status = Status.NOT_YET_CONNECTED;
        
        /// <summary>
        /// Volatile for the same reason: a stop request set on one thread must be seen by the
        /// connection thread without a lock. It starts false, so a newly started thread keeps
        /// running until this is set to true.
        /// </summary>
        private volatile bool _stopConnectionThread = false;
        /// <summary>
        /// Starts false, so the site list counts as not ready until a connection reports it.
        /// </summary>
        private volatile bool _isSiteListReady = false;

        SDKContainer[] m_sdkContainer;

        private IC.VVInfoClient m_ic;
        private SiteReceivedDel m_siteRecvDel;

        private GarraRex.Objects.SiteObj[] m_currentSiteObjList;//To get the site name and to make sure the current site list is the same as the stored site list
        private List<SDKConnection> m_sdkConnectionInfoList;
        private SDKConnection[] m_sdkConnectionInfo;//To reset container and container, avoid memory leak
        private List<RedialSiteInfo> m_redialSiteList;
        private List<SDKConnectionErrorInfo> m_sdkConnectionErrorInfoList;

        private EventManager m_eventManager;

        /// <summary>
        /// Auto-redial is off until it is enabled.
        /// </summary>
        private bool m_isAutoRedialEnabled = false;
        /// <summary>
        /// Starts false, meaning no site object request is pending.
        /// </summary>
        private bool m_isRequestingSiteObj = false;

        private DigitalZoomMode[] m_digitalZoomMode;
        /// <summary>
        /// Debug information is hidden by default.
        /// </summary>
        private bool m_isShowDebugInfo = false;

        //Connection thread
        private Thread m_handleConnectionThread;

        CommonClass.SiteTreeViewManager m_siteTreeViewManager;

        private VV.VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager;

        private SDKContainer.LiveResolutionLimitSettings m_liveResolutionLimitSettingForLan;
        private SDKContainer.LiveResolutionLimitSettings m_liveResolutionLimitSettingForBB;
        private SDKContainer.LiveResolutionLimitSettings m_liveResolutionLimitSettingForNB;

        private ROIManager m_roiManager;

        /// <summary>
        /// Starts at 0, the first video group, until a group is selected.
        /// </summary>
        private int m_lastVideoGroupIndex = 0;
    }//class
}//namespace
