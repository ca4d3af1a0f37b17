/*
 * Holds the state of PlaybackViewManager: constants, one public property, a large set of private
 * fields and the public events it exposes. The fields fall into groups: current and calculated
 * screen views, connection and playback-mode flags, the permission and feature flags, references
 * to playback controls and managers, timers, and per-camera control arrays. No logic runs here
 * apart from field initializers, and every field is visible to all members of the class. Most
 * reference fields start null and most flags start false until other members assign them.
 */
using System;
using System.Collections; //Arraylist
using System.Collections.Generic; //List
using System.Drawing;
using System.Windows.Forms;

using System.Security;
using System.Security.Cryptography;
using System.Drawing.Imaging;

using VV;
using VV.Playback;

using Objects = GarraRex.Objects;
using CommonClass;

namespace VV
{
    public partial class PlaybackViewManager
    {
        /// <summary>
        /// An int count of seconds, fixed at compile time, so changing it needs a rebuild.
        /// </summary>
        const int DEFAULT_GET_REC_LOG_RANGE_INTERVAL_IN_SECOND = 20;
        const string CAM_NAME_MEAN_NOT_EXIST_IN_NXR = @"!@#$-!@#$";
        /// <summary>
        /// The upper bound of 16 is a compile-time constant, so any array sized from it is fixed at
        /// that length.
        /// </summary>
        const int MAX_NUM_OF_CAM_PER_NXR_SET = 16;
        /// <summary>
        /// Backing field for IsAutoRedialEnabled, so auto-redial starts disabled.
        /// </summary>
        bool m_isAutoRedialEnabled = false;
        /// <summary>
        /// A plain get/set wrapper: the setter stores the value with no validation and raises no
        /// event.
        /// </summary>
        public bool IsAutoRedialEnabled
        {
            get { return m_isAutoRedialEnabled; }
            set { m_isAutoRedialEnabled = value; }
        }

        /// <summary>
        /// These three fields share one enum type and each holds the enum's zero value until it is
        /// first assigned.
        /// </summary>
        private ViewSelectionCtrl.ViewSelectionCtrl.Views m_currScreenView;
        private ViewSelectionCtrl.ViewSelectionCtrl.Views m_calculatedScreenView;
        private ViewSelectionCtrl.ViewSelectionCtrl.Views m_lastScreenMode;
        /// <summary>
        /// Page and selected-camera index are short, not int, so values wider than a short must be
        /// cast down.
        /// </summary>
        private short m_currScreenPage;
        private short m_selectedCamIndex;

        /// <summary>
        /// Two distinct short constants, 0 and 1, that name the digital-zoom display choices.
        /// </summary>
        private const short IS_DIGITAL_ZOOM_SHOW_ANIMATION = 0;
        private const short IS_DIGITAL_ZOOM_SHOW_BORDER = 1;

        private bool m_isFirstConnectedSite;
        private bool m_isFirstConnected;

        private bool m_isStoppedPlaybackByUser;

        private PlaybackLogCtrl m_playbackLogCtrl;
        private PlaybackInfoCtrl m_playbackInfoCtrl;
        /// <summary>
        /// Explicitly set to null, the same as the field default, so members must create or receive
        /// these objects before use.
        /// </summary>
        private SDKContainer m_sdkContainer = null;
        private SearchPlaybackTimeManager m_searchPlaybackTimeManager = null;
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager = null;
        private TreeView m_playbackViewListTreeView = null;
        private EventIndicatorExCtrl.EventIndicatorExCtrl2 m_playbackEventIndicatorExCtrl;
        private GarraRex.Objects.SiteObj m_siteObj;
        /// <summary>
        /// Stays null until an array is allocated, and each element then starts false.
        /// </summary>
        private bool[] m_posCamIsSelected;
        private GarraRex.Objects.NXR m_nxrObj;
        private bool m_isConnectedNXR;
        /// <summary>
        /// The section ID below only has meaning while this flag is true; both start in the off
        /// state (false and 0).
        /// </summary>
        private bool m_isSpecifiedNXRSection = false;
        private int m_specifiedNXRSectionID = 0;
        private bool m_is100FrameModeRecording = false;
        private bool m_isPlaybackByBookmark = false;
        private bool m_isBackupByOutside = false;
        /// <summary>
        /// Paired the same way: the cam index below only counts while this flag is set.
        /// </summary>
        private bool m_isSpecifiedNXRCamIndex = false;
        private int m_specifiedNXRCamIndex = 0;
        private bool m_isBackupByBookmark;
        private bool m_isLoadLogByBookmark;
        private bool m_isPlaybackByOutside = false;
        private bool m_isLoadLogByOutside = false;
        private bool m_isSelectSearchOption = false;
        private bool m_isRecLogReady = false;
        private GarraRex.Objects.BookMarkObj m_currentSelectedBookmark;

        private bool m_isAllowLoginUserToAudio;
        private bool m_isAllowLoginUserToPlayback;
        private bool m_isAllowLoginUserToBackup;
        private bool m_enableDigitalPTZ;
        private bool m_enableCapture;
        private bool m_enableFootagePasswordProtection;
        private bool m_isPlaybackToExactSecond;
        private bool m_isSupportVideoComment;
        private bool m_isSupportPOSAccessCtrlData;
        private bool m_isSupportPOSData;
        private bool m_isSupportPlaybackThumbnail;
        private bool m_isSupportFaceDetection;
        private bool m_isSupportPosUseUtf;
        private bool m_isEnabledCamImage;


        private Playback.FormSelectPlaybackCam m_frmSelectPlaybackCam = null;

        private bool m_isStartedGetThumbnailForSearchMode = false;
        private bool m_isSentGetThumbnailForSearchMode = false;
        private bool m_isWaitingForEndedGetThumbnailForSearchMode = false;

        private bool m_isRoiMouseDowned = false;
        private int m_roiMousedDownedRectIdx = 0;
        private int m_roiMousedDownedCamIdx = 0;

        private IC.VVInfoClient m_ic;
        private Control m_parentCtrl;

        private int m_actualCamIndexForSingleCamPlayback;

        //for user to extract remote footaget not blocked by playback  - start
        private FootageExtractionWithResumeForm m_remoteFootageExtractionWithResumeForm;
        //for user to extract remote footaget not blocked by playback - end



        public event FullScreenStatusChangedEvent OnFullScreenStatusChangedEvent;

        public event BackupSelectedDateTimeEvent OnBackupSelectedDateTimeEvent;

        public event PopUpFormExCloseEvent OnPopUpFormExCloseEvent;

        public event SwitchToPlaybackViewRequiredEvent OnSwitchToPlaybackViewRequiredEvent;

        public event StopPlaybackEvent OnStopPlaybackEvent;

        public event ShowEndOfPlaybackEvent OnShowEndOfPlaybackEvent;

        public event PlaybackErrorEvent OnPlaybackErrorEvent;

        public event DisconnectedEvent OnDisconnectedEvent;

        public event MouseRightClickEvent OnMouseRightClickEvent;

        public event MouseLeftClickEvent OnMouseLeftClickEvent;

        public event PlaybackEvent OnPlaybackEvent;

        public event AudioEnabledEvent OnAudioEnabledEvent;

        public event BookmarkClickedEvent OnBookmarkClickedEvent;

        public event ComPortRunTimeDataRecievedEvent OnComPortRunTimeDataRecievedEvent;

        public event HideShowSiteSelectionEvent OnHideShowSiteSelectionEvent;

        public event SaveProductionReportEvent OnSaveProductionReportEvent;

        public event BackupTVTEvent OnBackupTVTEvent;


        private PlaybackCtrl2.PlaybackCtrl2 m_playbackCtrl;
        private PlaybackCtrl.PlayBackTimeChartCtrl m_playbackTimeChartCtrl;
        private Panel m_videoDisplayPanel;
        private TableLayoutPanel m_playbackVideoDisplayTableLayoutPanel;
        private Panel m_playbackSdkPanel;

        private SDKContainer.GarraRexAccountRights m_garraRexAccountRight;

        /// <summary>
        /// With only System.Windows.Forms imported, Timer here resolves to the WinForms timer,
        /// whose Tick runs on the UI thread.
        /// </summary>
        private Timer m_playbackTimeChartTimer;
        private Timer m_playbackTimeChartHideTimer;

        /// <summary>
        /// Compile-time value of 1500.
        /// </summary>
        private const int DEFAULT_CLOSE_PTZ_PRESET_CONTROL_TIME_IN_MIN_SECOND = 1500;
        /// <summary>
        /// These two values are in seconds, and a WinForms Timer.Interval takes milliseconds: the
        /// 2-second update becomes 2000 when assigned.
        /// </summary>
        private const int DEFAULT_HIDE_TIME_CHART_FULL_SCREEN_IN_SECOND = 1;
        private const int DEFAULT_TIME_CHART_UPDATE_IN_SECOND = 2;

        private int m_currentSelectedSection;
        private int m_currentSelectedCam;
        private int m_currentDigitalZoomLevelIndex;
        private State m_currentState;
        private EventManager m_eventManager;

        private GetNXRSiteRecordingInfoReceivedDel m_getNXRSiteRecordingInfoReceivedDel;
        private GetNXRIDbySiteIDReceivedDel m_getNXRIDbySiteIDReceivedDel;
        private GetNXRIDbySiteSerialNoReceivedDel m_getNXRIDbySiteSerialNoReceivedDel;
        private bool m_isUpdateAllRecordingInfoFromSureRecToDB = false;
        private bool m_isGetNXRSiteRecordingInfo = false;
        private bool m_isGetNXRIDbySiteID = false;

        private CommonClass.NXRSettingsManager m_nxrSettingsManager = null;

        private DateTime m_lastSiteDateTime;

        /// <summary>
        /// Per-camera control arrays: each reference is null until created, and every element of a
        /// new array is null until a control is stored in it.
        /// </summary>
        private CheckBox[] m_playbackVideoCommentCheckBox;
        private VideoCommentMainCtrl[] m_playbackVideoCommentMainCtrl = null;
        

        private Button[] m_btnCapture;
        private Button[] m_btnDPTZ;
        private TableLayoutPanel[] m_tableLayoutPanelDPTZ;
        private Button[] m_btnDZoomOut;
        private Button[] m_btnDZoomIn;
        private TrackBar[] m_trackBarDPtz;
        private System.Windows.Forms.Cursor m_dPtzCursor;
        private Button[] m_btnFishEyeNo;
        private Label[] m_informationLbl;


        private int m_currentRequestedThumbnailTimeIndex;
        private bool m_isGetRemotePlaybackLogDueToZoomOut;
        private bool m_isGetRemotePlaybackLogDueToZoomIn;
        private bool m_isManualDisconnect;
        private bool m_isManualChangeDPTZLevel;

        /// <summary>
        /// Images keyed by int; null until the dictionary is created.
        /// </summary>
        private Dictionary<int, Image> m_defaultImageDictionary = null;

        private bool m_showPOSOSD;
        private Button[] m_btnROILocal;

        private Panel[] m_playbackDisplayPanel;

        private ViewSelectionCtrl.ViewSelectionCtrl m_viewSelectionCtrl;

        private SiteVideoQualityManager m_siteVideoQualityManager;

        /// <summary>
        /// Face search ID and cam number start at 0 and 0.
        /// </summary>
        private uint m_faceDetectionSearchFaceId = 0;
        private int m_faceDetectionSearchCamNum = 0;

        private bool m_isPlaybackDisplayPanelMouseDowned = false;

        private PlaybackLogCtrl.ReqThumbnailModes m_lastReqThumbnailModes;

        private bool m_isWaitingForGetFaceImageForRangeMode = false;
        private bool m_isGettingFaceImageForRangeMode = false;
        private bool m_isManualPausedFootageExtraction;
        private bool m_isCancelFootageExtraction;
        /// <summary>
        /// Null until the first list of cameras is stored in it.
        /// </summary>
        private bool[] m_lastGetPlaybackThumbnailCamList;
        private bool m_getPlaybackThumbnailInSearchMode;

        /// <summary>
        /// With no access modifier this field is private, as are the two at 233.
        /// </summary>
        PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState m_playbackState;


        private FootageExtractionCtrl.FootageExtractionResumeForm m_footageExtractionResumeForm;

        /// <summary>
        /// A System.Timers.Timer, unlike the WinForms timers above: with no SynchronizingObject its
        /// Elapsed runs on a thread-pool thread. The site ID, start time and flag below are fields,
        /// so the handler can read them when it fires.
        /// </summary>
        private System.Timers.Timer m_getRemotePlaybackLogTimer;
        private string m_getRemotePlaybackLogSiteID;
        private DateTime m_getRemotePlaybackLogStartDateTime;
        private bool m_getRemotePlaybackLogShowRecordLogInMiddle;
        /// <summary>
        /// A SynchronizationContext lets work be posted back to the thread that captured it, so
        /// controls touched from a thread-pool callback can be updated on the UI thread.
        /// </summary>
        private System.Threading.SynchronizationContext m_uiContext;

        DateTime m_productionReportStartTime;
        bool m_isLoadProductionReport;


        private FootageExtractionCtrl.FootageExtractionForTvtForm m_footageExtracionForTvtForm;


        private VV.VideoComment.VideoCommentHistoryManager m_videoCommentHistoryManager;
        private VV.VideoComment.VideoCommentManager m_videoCommentManager;
        /// <summary>
        /// Created by a field initializer, which runs before any constructor body, so this field is
        /// not null once construction finishes.
        /// </summary>
        private SDKContainer.VideoDisplayTextColor m_currentVideoDisplayTextColor = new SDKContainer.VideoDisplayTextColor();

        private byte[] m_overlayBuffer;

        private VV.VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager;
        /// <summary>
        /// Fully qualified as the WinForms timer, so its Tick also arrives on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer m_playbackExtraInfoTimer;
    }
}
