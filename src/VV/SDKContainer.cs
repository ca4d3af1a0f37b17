/*
 * Declares the state and notification surface of SDKContainer: a settable handle, public events
 * that callers subscribe to, and private fields for SDK objects, managers, timers, per-icon flags
 * and callback delegates. None of the members shown here run any logic. Each field starts at its
 * language default (false, 0 or null) until assigned, so code that reads a reference field must
 * allow for null. The events declared without accessors are null until the first handler is added,
 * and they return to null when the last handler is removed, so raising one needs a null check.
 */
using System;
using System.Threading;
using TELREVEX;

namespace VV
{
    #region Class SDKContainer

    public partial class SDKContainer
    {
        /// <summary>
        /// A private constant upper bound on zoom animation steps. Because it is const, the value
        /// 10 is compiled into each use, so changing it means rebuilding rather than setting it at
        /// runtime.
        /// </summary>
        private const int MAX_NUM_ZOOM_ANIMATION_STEP = 10;
        /// <summary>
        /// The delay is counted in whole seconds and is currently 1. Since it is an int, it cannot
        /// hold a fraction of a second.
        /// </summary>
        private const int DEFAULT_DELAY_RECORDING_INFO_IN_SECOND = 1;
        #region SDK related
        /// <summary>
        /// The backing store for TvtHandle. It is typed as object, so it accepts any value,
        /// including null, and readers must cast it to the type they expect.
        /// </summary>
        private object m_tvtHandle;
        /// <summary>
        /// A plain pass-through property. The setter stores whatever it is given with no validation
        /// or notification, and the getter returns the stored value unchanged, so setting it does
        /// not by itself touch mTvtSdk or any other field.
        /// </summary>
        public object TvtHandle
        {
            get { return m_tvtHandle; }
            set { m_tvtHandle = value; }
        }
        #endregion        
        #region Events
        /// <summary>
        /// Each declaration in this region is a field-like event. The compiler supplies a hidden
        /// delegate plus thread-safe add and remove. The delegate is null while nobody is
        /// subscribed, so a raise must check for null or use the ?. operator.
        /// </summary>
        public event RecordingLogRangeReadyEvent       OnRecordingLogRangeReadyEvent       ;
        public event RecordingLogFileGeneratedEvent    OnRecordingLogFileGeneratedEvent    ;
        public event Requested100FrameModeEvent        OnRequested100FrameModeEvent        ;
        public event DisconnectedEvent                 OnDisconnectedEvent                 ;
        public event ConnectedEvent                    OnConnectedEvent                    ;
        public event ConnectingEvent                   OnConnectingEvent                   ;
        public event LiveEvent                         OnLiveEvent                         ;
        public event DialbackVerifyingEvent            OnDialbackVerifyingEvent            ;
        public event PlaybackSearchingEvent            OnPlaybackSearchingEvent            ;
        public event PlaybackEvent                     OnPlaybackEvent                     ;
        public event TvtMouseDoubleClickedEvent        OnTvtMouseDoubleClickedEvent        ;
        public event ErrorEvent                        OnErrorEvent                        ;
        public event SureLinkExtraInfoEvent            OnSureLinkExtraInfoEvent            ;
        public event PresetPointEvent                  OnPresetPointEvent                  ;
        public event VAEventStatusChanged              OnVAEventStatusChanged              ;
        public event EventStateChangedEvent            OnEventStateChangedEvent            ;
        public event PlaybackEventStateChangedEvent    OnPlaybackEventStateChangedEvent    ;
        public event MouseDragEnterEvent               OnMouseDragEnterEvent               ;
        public event MouseDragLeaveEvent               OnMouseDragLeaveEvent               ;
        public event MouseDragDropEvent                OnMouseDragDropEvent                ;
        public event MouseLeftDoubleClickEvent         OnMouseLeftDoubleClickEvent         ;	
        /// <summary>
        /// This event and the one below use the same DisconnectedEvent delegate type as
        /// OnDisconnectedEvent, so one handler method can subscribe to all three. Each keeps its
        /// own invocation list, and raising one does not raise the others.
        /// </summary>
        public event DisconnectedEvent                 OpenMessageBoxThread                ;
        public event DisconnectedEvent                 m_showMessageForConnectionLostEvent ;
        #endregion	

        #region Fields
        /// <summary>
        /// This reference stays null until assigned. The flag on the next line is an independent
        /// field, so checking one tells nothing about the other unless the code keeps them in step.
        /// </summary>
        private TELREVEX.TvtDvrSdk mTvtSdk;
        private bool mIsTvtSdkExisted;
        private bool m_isTestVideoSettings;
        private int m_videoSettingTestCase;
        private PTZCameraPropertiesState m_stateForCameraPropertiesForPTZ;
        private CameraPropertiesStateSpotControl m_stateForCameraPropertiesForSpotControl;
        private bool m_isRequestingVideoInfoForVideoSettings;
        private UnitTypes m_unitType;
        private Type m_sdkOriType;
        private Type m_sdkType;
        private int m_camIndex;
        private int m_sdkIndex;
        /// <summary>
        /// Like m_tvtHandle, these two handles are typed as object, so any value can be stored and
        /// readers must cast.
        /// </summary>
        private object m_handle;
        private object m_onvifHandle;
        private bool m_isPTZControlEnabled;
        private bool m_isPTZStarted;
        private string[] m_camNameList;
        private int[] m_actualPTZID;
        private TvtSdkPackList m_tvtSdkPackList;
        private CommonClass.SlinkManager m_mySlinkManager;
        private CommonClass.SiteTreeViewManager m_mySiteTreeViewManager;
        /// <summary>
        /// These are three separate references of the same settings type, so each can hold its own
        /// limits, and changing one object does not alter the other two.
        /// </summary>
        private LiveResolutionLimitSettings m_lanSetting;
        private LiveResolutionLimitSettings m_bbSetting;
        private LiveResolutionLimitSettings m_nbSetting;
        private int m_tempThroughput;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread. A handler that touches
        /// Windows Forms controls therefore has to marshal back, for example through m_uiContext.
        /// </summary>
        private System.Timers.Timer m_checkDisconnectTimer;
        private GarraRex.Objects.DisplayVideoRatio m_displayVideoRatio;
        private long m_onvifDisplay;
        private FramePanelCtrl m_framePanelCtrl;
        private GarraRexAccountRights m_garraRexAccountRight;
        private bool m_isPTZAutoPanStarted;
        private bool m_isMouseInsideOSDIcon;
        private bool m_hasAlarmEventIcon;
        private bool m_hasMotionEventIcon;
        private bool m_hasVlEventIcon;
        private bool m_hasGlobalEventIcon;
        private bool m_hasDigitialPTZIcon;
        private bool m_hasAnalogPTZIcon;
        private bool m_hasRecordingStatusIcon;
        /// <summary>
        /// Unlike m_checkDisconnectTimer, these Windows Forms timers raise Tick on the thread that
        /// runs the message loop. They fire only while messages are being pumped, so a blocked UI
        /// thread delays their ticks.
        /// </summary>
        private System.Windows.Forms.Timer m_delayRecordingInfoTimer;
        private System.Windows.Forms.Timer m_delayRecordingInfoChangeTimer;
        private bool m_isFirstRecordingInfoReceived;
        /// <summary>
        /// A SynchronizationContext runs work on its own thread. Post queues the delegate and
        /// returns at once, while Send blocks the caller until the delegate has run.
        /// </summary>
        private System.Threading.SynchronizationContext m_uiContext;
        private bool m_isDllSupportPTZCam;
        private CommonClass.OnvifInterfaceManagerEx m_onvifInterfaceManagerEx;
        private CommonClass.MPClientManager m_mpClientManager;
        private bool m_isInited;
        /// <summary>
        /// This is a public field rather than a property, so any caller can read or overwrite it
        /// directly and nothing is notified of the change.
        /// </summary>
        public bool IsDisconnectedOnFirstCallBack;
        private bool m_isGarraRexSiteConnected;
        private SDKState m_lastSDKState;
        /// <summary>
        /// These callback delegates are kept in fields. If they are handed to native code, the
        /// field reference keeps each delegate reachable, so the garbage collector cannot reclaim
        /// it while the native side may still call it.
        /// </summary>
        private CommonClass.DllInterface.OnLiveVideoReadyFunction onOnvifVideoReady;
        private CommonClass.DllInterface.OnSysStateChangedEx onOnvifSysStateChangedEx;
        private CommonClass.DllInterface.OnEventStateChangedEvent onEventStateChangedEvent;
        private CommonClass.DllInterface.OnMouseEvent onOnvifMouseEvent;
        private GarraRex.Objects.SiteObj m_siteObj;
        private TvtSdkPackList.EventGroup.OnSysStateChangedCallback m_tvtOnSysStateChangedCallback;
        /// <summary>
        /// This is a public delegate field rather than an event, so outside code can invoke it or
        /// replace it. Assigning with = discards every handler previously combined into it.
        /// </summary>
        public TvtSdkPackList.EventGroup.OnFrameReadyCallback mTvtOnFrameReady;
        private PlaybackTvtManager m_playbackTvtManager;
        private bool m_isPlaybackTvt;
        private int m_tvtSysState;
        private VideoMode m_currentVideoMode;
        private int m_lastStartPlaybackCamIndex;
        private bool m_isStandby;
        // Backing fields of the events with explicit add/remove accessors
        private MouseLeftClickEvent m_onMouseLeftClickEvent;
        private MouseRightClickEvent m_onMouseRightClickEvent;
        private MouseMoveEvent m_onMouseMoveEvent;
        private MouseLeftUpEvent m_onMouseLeftUpEvent;
        private MouseLeaveEvent m_onMouseLeaveEvent;
        private OsdIconMouseMoveEvent m_onOsdIconMouseMoveEvent;
        private OsdIconMouseLeaveEvent m_onOsdIconMouseLeaveEvent;
        private OsdIconLeftClickEvent m_onOsdIconLeftClickEvent;
        private SwitchStatusChangedEvent m_onSwitchStatusChangedEvent;
        private ArmedStatusChangedEvent m_onArmStatusChangedEvent;
        private SecuritySwtichStatusChangedEvent m_onSecuritySwtichStatusChangedEvent;
        private FootageProgressInfoEvent m_onFootageProgressInfoEvent;
        private FootageExtractionConfirmEvent m_onFootageExtractionConfirmEvent;
        private VideoBCSReceivedEvent m_onVideoBCSReceivedEvent;
        private AccountInfoReceivedEvent m_onAccountInfoReceivedEvent;
        private PAWavFinishedEvent m_onPAWavFinishedEvent;
        private RemoteLogFinishedEvent m_onRemoteLogFinishedEvent;
        private RemoteLogDataReceivedEvent m_onRemoteLogDataReceivedEvent;
        private RecordingInfoEvent m_onRecordingInfoEvent;
        private RecordingInfoChangedEvent m_onRecordingInfoChangedEvent;
        private CamNameReceivedEvent m_onCamNameReceivedEvent;
        private ComPortRunTimeDataRecievedEvent m_onComPortRunTimeDataRecievedEvent;
        private SearchComPortDataReceivedEvent m_onSearchComPortDataReceivedEvent;
        private OsdLinkClickedEvent m_onOsdLinkClickedEvent;
        private DialbackAuthenticationRequestEvent m_onDialbackAuthenticationRequestEvent;
        private EventSuspensionReceivedEvent m_onEventSuspensionReceivedEvent;
        private SiteSettingSavedEvent m_onSiteSettingSavedEvent;
        private HDDStateChangedEvent m_onHDDStateChangedEvent;
        private PAStateChangedEvent m_onPAStateChangedEvent;
        private FootagePasswordProtectionEnableSettingEvent m_onFootagePasswordProtectionEnableSettingEvent;
        private RequestExternalCamPropertiesReceivedEvent m_onRequestExternalCamPropertiesReceivedEvent;
        private SetPASettingAck m_onSetPASettingAck;
        private PAChannelReceivedEvent m_onPAChannelReceivedEvent;
        private RequestPlaybackThumbnailEvent m_onRequestPlaybackThumbnailEvent;
        private PlaybackThumbnailReceivedEvent m_onPlaybackThumbnailReceivedEvent;
        private LiveThumbnailReceivedEvent m_onLiveThumbnailReceivedEvent;
        private RequestPlaybackThumbnailEndedEvent m_onRequestPlaybackThumbnailEndedEvent;
        private DisplayModuleMouseEvent m_onDisplayModuleMouseEvent;
        private DownloadedPTZDriverEvent m_onDownloadedPTZDriverEvent;
        private RequestCurrentDuplicatedRecDiskEvent m_onRequestCurrentDuplicatedRecDiskEvent;
        private TvtSearchStatus m_onTvtSearchStatus;
        private TvtBackupStatus m_onTvtBackupStatus;
        private AssociatedCamChangedEvent m_onAssociatedCamChangedEvent;
        /// <summary>
        /// This is the last of the accessor backing fields. As with the others, adding handlers
        /// builds a multicast delegate that invokes them in the order they were added.
        /// </summary>
        private AssociatedFishEyeEvent m_onAssociatedFishEyeEvent;
        #endregion

    }
    #endregion

}
