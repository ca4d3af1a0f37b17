/*
 * Holds the playback view's state and its construction and setup calls, as one part of the
 * PlaybackViewManager class. The fields cover camera selection, recording-log search results, zoom
 * regions, overlays and several timers. The constructor records the parent control and the UI
 * synchronization context, and wires a two-second timer that hides the information labels. The
 * setters only store their arguments, except that the temp path is also passed to the footage
 * extraction form. UpdateVideoQuality later combines the stored global quality with any per-site
 * override and pushes the result to the SDK.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using RemoteController;
using WeeklyScheduleGraphCtrl;
using EventStatusCtrl;
using SwitchCtrl;
using SiteManagementCtrl;
using ViewSelectionCtrl;
using LanreTia;
using SiteCheckReportCtrl;
using QuariRo;


using AudioCtrl;
namespace VV
{
     public partial class PlaybackViewManager
    {
        #region VARIABLES

        /// <summary>
        /// The reader's capacity is Global.MAX_NUM_OF_RECORDING_LOG, the same bound that sizes
        /// m_recordingLog.
        /// </summary>
        private RecordingLogReader m_recordingLogReader = new RecordingLogReader(Global.MAX_NUM_OF_RECORDING_LOG);
        private bool[] m_lastSelectedCamList = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private bool m_isN9000Dvr = true;
        private bool[] m_camIsInstalled = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private bool[] m_camIsSelected = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private object m_lockCamSelection = new object();
        private RecordingLog[] m_recordingLog = new RecordingLog[Global.MAX_NUM_OF_RECORDING_LOG];
        /// <summary>
        /// This array holds one more entry than m_recordingLog, so the two arrays differ in length.
        /// </summary>
        private DateTime[] m_searchedRecordingLogRange = new DateTime[Global.MAX_NUM_OF_RECORDING_LOG + 1];
        private LogDisplayMode m_logDisplayMode = LogDisplayMode.HOUR;
        private DateTime m_searchStartDateTime = DateTime.Now;
        private DateTime m_logStartDateTime = DateTime.Now;
        private DateTime m_logEndDateTime = DateTime.Now;
        private DateTime m_searchPlaybackStartDateTime = DateTime.Now;
        private PopUpPanelCtrlEx.PopUpPanelEx m_popUpPanelEx = new PopUpPanelCtrlEx.PopUpPanelEx();
        private string m_connectedUnitID = "";
        /// <summary>
        /// It starts at -1, which lies outside every valid array index.
        /// </summary>
        private int m_selectSearchCamIndex = -1;
        private short m_maxNumOfCamInTxer = (short)Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
        private bool m_isAllowSiteToPlayback = true;
        private bool m_isAllowSiteToBackup = true;
        private bool m_isAllowSiteToAudio = true;
        private string m_defaultTempPath = "";
        /// <summary>
        /// This is a System.Timers.Timer, so its Elapsed event is raised on a thread-pool thread,
        /// unlike the Windows Forms timers here, which tick on the UI thread.
        /// </summary>
        private System.Timers.Timer m_keepAliveTimer = new System.Timers.Timer(KEEP_ALIVE_TIMER_TIME);
        private int m_maxNumOfCamAllowedToSelected = Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
        private System.Windows.Forms.Timer m_delayGetPlaybackThumbnailTimer = new System.Windows.Forms.Timer();
        private readonly object m_lockFrmSelectPlaybackCam = new object();
        private FramePanelCtrl.RectangleZoom m_drawingZoomRect = default(FramePanelCtrl.RectangleZoom);
        private bool[] m_isZoomInRect = new bool[Global.MAX_NUM_OF_CAMERA];
        /// <summary>
        /// Only the outer arrays are allocated, with one slot per camera; each inner array stays
        /// null until it is assigned.
        /// </summary>
        private FramePanelCtrl.RectangleZoomRatioF[][] m_zoomRectRatioList = new FramePanelCtrl.RectangleZoomRatioF[Global.MAX_NUM_OF_CAMERA][];
        private bool[][] m_zoomRectRatioUsed = new bool[Global.MAX_NUM_OF_CAMERA][];
        private readonly object m_lockUDPOjbect = new object();
        private System.Windows.Forms.Timer m_roiRecActionTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer m_informationLblTimer = new System.Windows.Forms.Timer();
        private bool m_isPlaybackTimeChartAlwaysShow = true;
        private bool m_isNeedToShowRecordLogInMiddle = true;
        private string m_siteIDGoingToConnect = "";
        private int m_videoWidth = 854;
        private int m_videoHeight = 640;
        /// <summary>
        /// The viewable rectangle starts with all four values at -1.
        /// </summary>
        private short m_viewable_x = -1;
        private short m_viewable_y = -1;
        private short m_viewable_w = -1;
        private short m_viewable_h = -1;
        private string m_logStartDateTimeStr = "";
        private string m_logEndDateTimeStr = "";
        /// <summary>
        /// These two arrays are four times the size of the playback-section camera arrays.
        /// </summary>
        private string[] m_camNameListInNXR = new string[4 * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private string[] m_camSerialNumListInNXR = new string[4 * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private string[] m_camNameListForRemotePlayback = new string[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        /// <summary>
        /// Five preset levels, rising in steps of 100.
        /// </summary>
        private short[] m_digitalZoomLevelPreset = new short[] { 100, 200, 300, 400, 500 };
        private System.Windows.Forms.Timer m_delayLoadLogTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer m_delayZoomLogTimer = new System.Windows.Forms.Timer();
        private bool m_needToDisplayDPTZIcon = true;
        private bool m_needToDisplayCaptureIcon = true;
        private bool[] m_isDPtzEnabled = new bool[Global.MAX_NUM_OF_CAMERA];
        private bool[] m_isNeedToDisplayFishEye = new bool[Global.MAX_NUM_OF_CAMERA];
        private SDKContainer.FishEyeMode[] m_fishEyeMode = new SDKContainer.FishEyeMode[Global.MAX_NUM_OF_CAMERA];
        private int[] m_POSOSDSetting = new int[7];
        private DateTime m_lastPlaybackDateTime = DateTime.Now;
        private bool m_enableVideoCommentIcon = true;
        private SDKContainer.VideoQuality m_currentVideoQuality = SDKContainer.VideoQuality.Medium;
        private TORTEVIO.RemoteSiteIdleTimeManager m_remoteSiteIdleTimeManager = new TORTEVIO.RemoteSiteIdleTimeManager();
        private System.Drawing.Point m_lastPlaybackDisplayPanelMousePoint = new System.Drawing.Point(0, 0);
        private readonly object m_lockPlaybackThumbnailSearchMode = new object();
        private bool[] m_lastGetPlaybackThumbnailSearchModeCamList = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private DateTime m_lastGetPlaybackThumbnailDateTime = DateTime.Now;
        private string m_lastFaceFilter = "";
        private readonly object m_lockFootageExtractionResumeForm = new object();
        private System.Windows.Forms.Timer m_redialTimer = new System.Windows.Forms.Timer();
        private DateTime m_searchDateTimeByOutside = DateTime.Now;
        private List<int> m_manualMultiSelectedCamMask = new List<int>();
        private int[] m_lastCamList = new int[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
        private bool m_isFirstInit = true;
        private bool m_enableShowTextOnScreen = true;
        /// <summary>
        /// The array is created empty, and each element stays null until a FrameOverLayManager is
        /// assigned to it.
        /// </summary>
        private FrameOverLayManager[] m_frameOverlayManager = new FrameOverLayManager[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];

        #endregion

       #region Constructor

        /// <summary>
        /// Nothing is connected here; the constructor only stores references and prepares the
        /// information-label timer.
        /// </summary>
        public PlaybackViewManager(System.Windows.Forms.Control parentCtrl)
        {
            this.m_parentCtrl = parentCtrl;
            // Captures the context of the constructing thread. When the constructor runs on the UI
            // thread this context can post work back to it; on a thread with no context the field
            // is null.
            this.m_uiContext = SynchronizationContext.Current;
            // The interval is 2000 ms, so a label shown by starting this timer disappears about
            // two seconds later.
            this.m_informationLblTimer.Interval = 2000;
            this.m_informationLblTimer.Tick += new EventHandler(m_informationLblTimer_Tick);
            // Leaves the timer off until something starts it.
            this.m_informationLblTimer.Stop();
        }
        #endregion
        #region INFORMATION_TIMER
        /// <summary>
        /// Stopping the timer first makes each Start produce exactly one tick. The loop is bounded
        /// by m_informationLbl.Length but also indexes m_btnDPTZ, so m_btnDPTZ must have at least
        /// as many entries.
        /// </summary>
        private void m_informationLblTimer_Tick(object sender, EventArgs e)
        {
            this.m_informationLblTimer.Stop();

            for (int i = 0; i < this.m_informationLbl.Length; i++)
            {
                this.m_informationLbl[i].Visible = false;
                // Each label hidden here has its DPTZ button at the same index turned back on.
                this.m_btnDPTZ[i].Enabled = true;
            }
        }
        #endregion
         
        #region SETTING

        /// <summary>
        /// m_remoteFootageExtractionWithResumeForm must already exist when this is called, because
        /// the path is forwarded to it straight away.
        /// </summary>
        public void SetDefaultTempPath(string defaultTempPath)
        {
            this.m_defaultTempPath = defaultTempPath;
            this.m_remoteFootageExtractionWithResumeForm.SetDefaultFootageExtractionStoragePath(defaultTempPath);
        }

        /// <summary>
        /// Both values are only stored and reach the SDK when UpdateVideoQuality next runs.
        /// </summary>
        public void SetVideoQuality(SDKContainer.VideoQuality currentVideoQuality,SiteVideoQualityManager siteVideoQualityManager)
        {
            this.m_currentVideoQuality = currentVideoQuality;
            this.m_siteVideoQualityManager = siteVideoQualityManager;
        }

        #region UPDATE_VIDEO_QUALITY
        /// <summary>
        /// The site override is looked up by m_siteIDGoingToConnect, so that ID must be set before
        /// this runs. For example, with a global quality of Medium and a site that has its own
        /// quality set to High, High is sent; for a site without an override, Medium is sent.
        /// </summary>
        private void UpdateVideoQuality()
        {
            try
            {
                SDKContainer.VideoQuality videoQuality = this.m_currentVideoQuality;

                if (this.m_siteVideoQualityManager.GetIsSiteVideoQualitySet(this.m_siteIDGoingToConnect) == true)
                {
                    videoQuality = this.m_siteVideoQualityManager.GetVideoQuality(this.m_siteIDGoingToConnect);
                }

                this.m_sdkContainer.SetVideoQuality(videoQuality);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion

        /// <summary>
        /// The add and remove accessors forward to the m_onCaptureClickedEvent backing delegate, so raising the event
        /// means invoking m_onCaptureClickedEvent.
        /// </summary>
        private CaptureClickedEvent m_onCaptureClickedEvent;
        /// <summary>
        /// These backing delegates are null until a handler is added, so they must be null-checked
        /// before they are invoked.
        /// </summary>
        private PlaybackThumbnailReceivedEvent m_onPlaybackThumbnailReceivedEvent;
        private AddBookMarkEvent m_onAddBookMarkEvent;

        public event CaptureClickedEvent OnCaptureClickedEvent
        {
            add { this.m_onCaptureClickedEvent += value; }
            remove { this.m_onCaptureClickedEvent -= value; }
        }

        /// <summary>
        /// Handlers are stored in m_onPlaybackThumbnailReceivedEvent.
        /// </summary>
        public event PlaybackThumbnailReceivedEvent OnPlaybackThumbnailReceivedEvent
        {
            add { this.m_onPlaybackThumbnailReceivedEvent += value; }
            remove { this.m_onPlaybackThumbnailReceivedEvent -= value; }
        }

        public event AddBookMarkEvent OnAddBookMarkEvent
        {
            // Handlers are stored in m_onAddBookMarkEvent.
            add { this.m_onAddBookMarkEvent += value; }
            remove { this.m_onAddBookMarkEvent -= value; }
        }

        /// <summary>
        /// The property is write-only; the value is read only through m_isEnabledCamImage.
        /// </summary>
        public bool IsEnabledCamImage
        {
            set { this.m_isEnabledCamImage = value; }
        }

        /// <summary>
        /// Stores the panel reference and replaces any earlier panel. No layout or child controls
        /// are changed here.
        /// </summary>
        public void AddVideoPanel(Panel panel)
        {
            this.m_videoDisplayPanel = panel;
        }

        #endregion
    }
}
