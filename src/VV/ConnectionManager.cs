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

        public event Requested100FrameModeEvent OnRequested100FrameModeEvent;

        public event ConnectionErrorEvent OnConnectionError;

        public event ConnectionStatusChangedEvent OnConnectionStatusChangedEvent;

        public event EventStatusChangedEvent OnEventStatusChangedEvent;

        public event EventInstalledStatusChangedEvent OnEventInstalledStatusChangedEvent;

        public event SwitchStatusChangedEvent OnSwitchStatusChangedEvent;

        public event ArmedStatusChangedEvent OnArmStatusChangedEvent;

        public event SecuritySwtichStatusChangedEvent OnSecuritySwtichStatusChangedEvent;

        public event VideoBCSReceivedEvent OnVideoBCSReceivedEvent;

        public event AccountInfoReceivedEvent OnAccountInfoReceivedEvent;
        public event PAWavFinishedEvent OnPAWavFinishedEvent;

        public event RemoteLogFinishedEvent OnRemoteLogFinishedEvent;

        public event RemoteLogDataReceivedEvent OnRemoteLogDataReceivedEvent;

        public event RecordingInfoEvent OnRecordingInfoEvent;

        public event RecordingInfoChangedEvent OnRecordingInfoChangedEvent;

        public event ComPortRunTimeDataRecievedEvent OnComPortRunTimeDataRecievedEvent;

        public event SearchComPortDataReceivedEvent OnSearchComPortDataReceivedEvent;


        public event NoSiteIsConnectedOrTryToConnectEvent OnNoSiteIsConnectedOrTryToConnectEvent;


        /// <summary>
        /// OnDialbackAuthenticationRequestEvent is triggered when the site requests authentication.
        /// Use OnDialbackAuthenticationRequestDisconnectedEvent to terminate the connection if the authentication failed.
        /// </summary>
        public event DialbackAuthenticationRequestEvent OnDialbackAuthenticationRequestEvent;


        /// <summary>
        /// This event is used to terminate the site connection who requests authentication. Use in the OnDialbackAuthenticationRequestEvent
        /// </summary>
        public event DialbackAuthenticationRequestDisconnectedEvent OnDialbackAuthenticationRequestDisconnectedEvent;

        public event ConnectionErrorUpdatedEvent OnConnectionErrorUpdatedEvent;

        public event EventSuspensionReceivedEvent OnEventSuspensionReceivedEvent;

        public event SiteSettingSavedEvent OnSiteSettingSavedEvent;

        public event HDDStateChangedEvent OnHDDStateChangedEvent;

        /// <summary>
        /// Null while no handler is attached. Raising it in that state throws, so callers need a
        /// null check.
        /// </summary>
        public event FootagePasswordProtectionEnableSettingEvent OnFootagePasswordProtectionEnableSettingEvent;

        /// <summary>
        /// Null with no subscriber, so the caller must check for null before invoking.
        /// </summary>
        public event GetGlobalIsASiteConnectedEvent OnGetGlobalIsASiteConnectedEvent;

        /// <summary>
        /// Null with no subscriber, so the caller must check for null before invoking.
        /// </summary>
        public event GetGlobalIsASiteConnectingEvent OnGetGlobalIsASiteConnectingEvent;

        /// <summary>
        /// Null with no subscriber, so callers must check for null before invoking.
        /// </summary>
        public event GetGlobalNumOfConnectionTypeEvent OnGetGlobalNumOfConnectionTypeEvent;

        /// <summary>
        /// Null with no subscriber, so callers must check for null before invoking.
        /// </summary>
        public event GetGlobalNumOfConnectionEvent OnGetGlobalNumOfConnectionEvent;

        public event RequestExternalCamPropertiesReceivedEvent OnRequestExternalCamPropertiesReceivedEvent;

        public event SetPASettingAck OnSetPASettingAck;

        public event PAChannelReceivedEvent OnPAChannelReceivedEvent;

        public event PresetPointEvent OnPresetPointEvent;

        public event PAStateChangedEvent OnPAStateChangedEvent;

        public event SureLinkExtraInfoEvent OnSureLinkExtraInfoEvent;

        public event DownloadedPTZDriverEvent OnDownloadedPTZDriverEvent;

        public event AssociatedCamChangedEvent OnAssociatedCamChangedEvent;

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
        /// Volatile so that a status written on one thread is seen by other threads without a lock.
        /// It does not make a read-then-write sequence atomic, so two threads changing the status
        /// at once can still overwrite each other.
        /// </summary>
        private volatile Status _status = Status.Idle;
        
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



        private GarraRex.Objects.SiteObj[] m_currentSiteObjList;//To get the site name and to make sure the current site list is the same as the stored site list
        private List<RedialSiteInfo> m_redialSiteList;


        /// <summary>
        /// Auto-redial is off until it is enabled.
        /// </summary>
        private bool m_isAutoRedialEnabled = false;
        /// <summary>
        /// Starts false, meaning no site object request is pending.
        /// </summary>
        private bool m_isRequestingSiteObj = false;

        /// <summary>
        /// Debug information is hidden by default.
        /// </summary>
        private bool m_isShowDebugInfo = false;

        //Connection thread
        private Thread m_handleConnectionThread;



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
