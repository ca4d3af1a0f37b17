/*
 * Builds the main window. It starts a helper process, kills other processes with the same name,
 * picks the UI language and shows a splash screen on its own thread while the designer controls
 * and objects are created. It then creates the video SDK controls and their SDKContainer wrappers
 * for live, event, dial-back and playback use, and one VVInfoClient. It also builds the
 * connection, view, analytics, NXR, image, site map and audio managers that take that client or
 * those containers, and wires their events to this form's handlers. Settings loaders run in
 * between, and controls that depend on loaded values are configured after them. Each stage shows
 * its exception with a tag and line number. The constructor finally blocks on
 * m_autoResetEventInitGUI before it marks the GUI as initialized.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using MelveTix;
using CalroZa;
using TORTEVIO;

namespace VV {
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable {
        /// <summary>
        /// Interval of m_checkLicenseTimer in milliseconds: 86400000 ms is 24 hours.
        /// </summary>
        private int DEFAULT_CHECK_LICENSE_TIME_IN_MINI_SECOND = 86400000;
        /// <summary>
        /// Auto-view buttons for layouts with more cameras than this are hidden, and the site tree
        /// manager receives the same limit. The constructor sets it to 36 again before either of
        /// these uses.
        /// </summary>
        private int m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
        private string m_quickConnSiteID = "";
        private bool m_enableShowTextOnScreen = true;
        private int MIN_SIZE_FOR_LIVE_SWITCH = 100;
        private SDKContainer.PTZCursorType m_currentLivePTZCursorType = SDKContainer.PTZCursorType.None;
        private SDKContainer.PTZSpeed m_currentLivePTZPanSpeed = SDKContainer.PTZSpeed.Medium;
        private SDKContainer.PTZSpeed m_currentLivePTZTiltSpeed = SDKContainer.PTZSpeed.Medium;
        private SDKContainer.PTZDwellLevel m_currentLivePTZDewellLevel = SDKContainer.PTZDwellLevel.Medium;
        private string m_codePageSelected = LangTranslationLib.LangTranslator.DEFAULT_CODEPAGE;
        private string m_requestingReferencePictureSiteID = string.Empty;
        private string m_userID = "";
        private string m_groupID = "";
        /// <summary>
        /// A cursor built from an icon handle of a resource image. It is passed to the playback
        /// view manager together with the DPTZ buttons.
        /// </summary>
        private Cursor m_dPtzCursor = new Cursor(VV.Properties.Resources.zoomIn1.GetHicon());
        private string m_lastLoginUserName = "administrator";
        private string m_lastLoginPwd = "";
        private bool m_isAutoRedialEnabled = true;
        private bool m_isEnabledReconnectLastViewingCam = true;
        private bool m_isEnabledUseJavaRuntime = true;
        private int m_defaultLiveConnectionProfileId = -1;
        private bool m_isShowSureRecRecordingWizard = true;
        private short[] m_digitalZoomLevelPreset = new short[] { 100, 200, 300, 400, 500 };
        private bool m_showPOSOSD = true;
        private bool m_isEventStatusPopupEnabled = true;
        private int m_EventServerPort = 13000;
        private int m_dialbackStandbyPort = 2048;
        private bool m_needToAskForDisconnectionConfirmation = true;
        private string m_importDatabasePath = "";
        private string m_backupDatabasePath = "";
        private string m_backupDataPath = "";
        private bool m_isShowAssistantAgain = true;
        private bool m_enableShowAnalogPTZIcon = true;
        private bool m_enableShowDigitalPTZIcon = true;
        private bool m_enableShowRecordingStatusIcon = true;
        private bool m_enableShowCaptureIcon = true;
        private bool m_enableVideoCommentIcon = true;
        private bool m_enableSpotControlIcon = true;
        private bool m_enableAnalyticInfoOnVideo = true;
        private bool m_enableShowEventIconOnVideo = true;
        private bool m_enableEventFlashingOnVideo = true;
        private int m_enableShowSubtypeOnVideo = 65535;
        private SDKContainer.VideoQuality m_currentVideoQuality = SDKContainer.VideoQuality.Medium;
        private string m_checkingNXRRecordingInfoSiteID = "";
        private SDKContainer.LiveResolutionLimitSettings m_liveResolutionLimitSettingForNB = SDKContainer.LiveResolutionLimitSettings.R640x480;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode17to25Cam = SDKContainer.PerformanceModeSettings.Balance;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode26to36Cam = SDKContainer.PerformanceModeSettings.Balance;
        private SDKContainer.PerformanceModeSettings m_livePerformanceMode37to64Cam = SDKContainer.PerformanceModeSettings.Balance;
        private bool m_isShowNoSiteHelpAgain = true;
        private bool m_isShowAddingOnvifSiteHelpAgain = true;
        private VV.PopUpControl.FormTopToolInFullScreen m_topToolInFullScreen = new VV.PopUpControl.FormTopToolInFullScreen();
        private VV.PopUpControl.FormLeftToolInFullScreen m_leftToolInFullScreen = new VV.PopUpControl.FormLeftToolInFullScreen();
        /// <summary>
        /// Seconds for each entry of comboBoxSequentialMode, matched by index. Entry 0 is the
        /// "Disabled" choice with 0 seconds, and entry 3 is the 10-second choice.
        /// </summary>
        private int[] m_sequentialModeTimeInSeconds = new int[] { 0, 3, 5, 10, 15, 30, 60 };
        private SS.SiteCheckManager.ScheuledSiteCheckSettings m_scheduledSiteCheckSettings = default(SS.SiteCheckManager.ScheuledSiteCheckSettings);
        private Form m_tempFormForVideoAnalystic = new Form();
        /// <summary>
        /// One overlay control per camera position, MAX_NUM_OF_CAMERA of each kind. The constructor
        /// fills these arrays, tags each control with its index and hands the arrays to the
        /// playback view manager.
        /// </summary>
        private Button[] m_btnCapture = new Button[Global.MAX_NUM_OF_CAMERA];
        private Button[] m_btnDPTZ = new Button[Global.MAX_NUM_OF_CAMERA];
        private Button[] m_btnROILocal = new Button[Global.MAX_NUM_OF_CAMERA];
        private Button[] m_btnFishEyeNo = new Button[Global.MAX_NUM_OF_CAMERA];
        private Label[] m_informationLbl = new Label[Global.MAX_NUM_OF_CAMERA];
        private Panel[] m_playbackDisplayPanel = new Panel[Global.MAX_NUM_OF_CAMERA];
        /// <summary>
        /// Base folder for the log path and the video comment history path built in the
        /// constructor.
        /// </summary>
        private string m_commonDocumentsPath = EnvironmentManager.GetCommonDocumentsPath();
        private DateTime m_softwareStartUpDateTime = DateTime.Now;
        private bool m_isFirstPostInfo = true;
        /// <summary>
        /// One shared instance, set on every SDK container and passed to both NXR settings
        /// managers.
        /// </summary>
        private CommonClass.SlinkManager m_slinkManager = new CommonClass.SlinkManager();
        private System.Windows.Forms.Timer m_alertStartTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer m_alertStopTimer = new System.Windows.Forms.Timer();
        private ROIManager m_roiManager = new ROIManager();
        private ProductionInfo m_productionInfo = new ProductionInfo();
        private Pen m_treeViewDrawNodePenYellow = new Pen(Brushes.Yellow, 1f);
        private Pen m_treeViewDrawNodePenBlack = new Pen(Brushes.Black, 1f);
        private RemoteSiteIdleTimeManager m_remoteSiteIdleTimeManager = new RemoteSiteIdleTimeManager();
        private List<int> m_newSiteIdList = new List<int>();
        private Panel m_liveFaceBottomPanel = new Panel();
        private Panel m_playbackFaceBottomPanel = new Panel();
        /// <summary>
        /// Filled by the constructor with one manager per face panel, MAX_NUM_OF_LIVE_FACE_PANEL
        /// for each list.
        /// </summary>
        private List<VV.Face.LiveFacePanelManager> m_liveFacePanelManagerList = new List<VV.Face.LiveFacePanelManager>();
        private List<VV.Face.PlaybackFacePanelManager> m_playbackFacePanelManagerList = new List<VV.Face.PlaybackFacePanelManager>();
        private System.Windows.Forms.Timer m_watchDogTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer m_updateLastVideoViewTimer = new System.Windows.Forms.Timer();
        private bool m_isNormalCloseApplication = true;
        private VV.Face.LiveFacePanelManager.Modes m_liveFacePanelMangerMode = VV.Face.LiveFacePanelManager.Modes.BottomPanel;
        private VV.Face.PlaybackFacePanelManager.Modes m_playbackFacePanelMangerMode = VV.Face.PlaybackFacePanelManager.Modes.BottomPanel;
        private readonly object m_lockGetReferenceImageTimer = new object();
        private System.Windows.Forms.Timer m_delayRefreshSiteSiteViewTimer = new System.Windows.Forms.Timer();
        private readonly object m_lockInit = new object();
        private System.Windows.Forms.Timer m_delayAssociatedCamTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts unset. The constructor waits on it as its last step, so something outside the
        /// constructor must set it before construction can finish.
        /// </summary>
        private System.Threading.AutoResetEvent m_autoResetEventInitGUI = new System.Threading.AutoResetEvent(false);
        private int m_lastLastVideoViewIdx = -1;
        private readonly object m_lockLastVideoViewIdx = new object();
        private readonly object m_lockReuestGlobalSettingList = new object();
        private List<int> m_requestGlobalSettingList = new List<int>();
        private List<WelroNo.GarraRexCameraImageViewerManager.SiteCamInfo> m_getReferenceImageToDBAsRefList = new List<WelroNo.GarraRexCameraImageViewerManager.SiteCamInfo>();
        private int m_alertStartInSecond = 30;
        private int m_alertStopInSecond = 10;
        private bool m_isShownDisconnectSiteCheckWarning = true;
        private int m_defaultMargin = 60;
        private readonly object m_lockImage = new object();
        private List<string> m_supportVideoCommentSiteList = new List<string>();

        public MainForm() {
            try {
                // Starts the monitor executable only if it is in the startup folder. The Process
                // is kept in m_monitorProcess, and any failure is ignored so startup goes on
                // without it.
                string monitorPath = Application.StartupPath + "\\SoftwareMonitorForSureSightVV.exe";
                if (File.Exists(monitorPath)) {
                    m_monitorProcess = Process.Start(monitorPath);
                }
            } catch {
            }

            try {
                // The invariant culture on the main thread makes number and date formatting on
                // this thread independent of the machine's regional settings. The UI language is
                // handled separately by LangTranslator below.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                System.Threading.Thread.CurrentThread.Name = "MainThread";
            } catch {
            }

            try {
                // the newly started instance replaces any instance already running
                try {
                    Process[] runningProcesses = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                    if (runningProcesses.Length > 1) {
                        Process currentProcess = Process.GetCurrentProcess();
                        foreach (Process process in runningProcesses) {
                            // Only the current process is spared by its Id; every other process
                            // with this name is killed.
                            if (process.Id != currentProcess.Id) {
                                process.Kill();
                            }
                        }
                    }
                } catch {
                    m_needToAskForDisconnectionConfirmation = false;
                    Close();
                }

                m_isNormalCloseApplication = GetIsNormalCloseApplication();
                UpdateWatchDogTimer(false);

                try {
                    using (RegistryKey settingsKey = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH, false)) {
                        // Encoding.GetEncoding(0) gives the system's default ANSI encoding. Its
                        // CodePage number, as a string, is the fallback when the settings key or
                        // the CodePage value is missing. A stored value that is not a string makes
                        // the cast throw, and the empty catch then keeps the field's initial
                        // DEFAULT_CODEPAGE.
                        string defaultCodePage = Convert.ToString(Encoding.GetEncoding(0).CodePage);
                        if (settingsKey != null) {
                            m_codePageSelected = (string)settingsKey.GetValue("CodePage", defaultCodePage);
                        } else {
                            m_codePageSelected = defaultCodePage;
                        }
                    }
                } catch {
                }

                // The translator's working directory is set to the startup folder before its
                // language list is read or any code page is checked.
                m_langSelectionForm = new LangSelectionForm();
                LangTranslationLib.LangTranslator.SetWorkingDirectory(Application.StartupPath);
                m_langSelectionForm.SetLangList(LangTranslationLib.LangTranslator.GetAllLanguageInformation());
                // An unknown code page falls back to DEFAULT_CODEPAGE, so
                // SetCurrentLanguageCodePage receives either a code page the translator reports as
                // existing or that default.
                if (!LangTranslationLib.LangTranslator.IsCodePageExisting(m_codePageSelected)) {
                    m_codePageSelected = LangTranslationLib.LangTranslator.DEFAULT_CODEPAGE;
                }
                LangTranslationLib.LangTranslator.SetCurrentLanguageCodePage(m_codePageSelected);

                // The splash form gets the chosen code page and runs on its own thread in a
                // single-threaded apartment, as Windows Forms requires, so it stays responsive
                // while this thread builds the window. Every exit path below calls Finish and then
                // waits up to 5 seconds for that thread before aborting it.
                m_splashScreenForm = new SplashScreenForm(m_codePageSelected);
                System.Threading.Thread splashThread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowSplashScreen));
                splashThread.SetApartmentState(System.Threading.ApartmentState.STA);
                splashThread.Start();

                try {
                    // If either call throws, the splash is closed and the exception is shown with
                    // tag (1) or (1.1). Construction then continues with the next block.
                    InitializeComponent();
                    InitializeObject();
                } catch (NullReferenceException err) {
                    m_splashScreenForm.Finish();
                    try {
                        if (!splashThread.Join(5000)) {
                            splashThread.Abort();
                        }
                    } catch {
                    }
                    // GetFrame(0) is the frame where the exception was thrown. Its line number is
                    // 0 when no symbol file is available.
                    int line = new StackTrace(err, true).GetFrame(0).GetFileLineNumber();
                    MessageBox.Show("(1):" + err.ToString() + ",line=" + line);
                } catch (Exception err) {
                    m_splashScreenForm.Finish();
                    try {
                        if (!splashThread.Join(5000)) {
                            splashThread.Abort();
                        }
                    } catch {
                    }
                    int line = new StackTrace(err, true).GetFrame(0).GetFileLineNumber();
                    MessageBox.Show("(1.1):" + err.ToString() + ",line=" + line);
                }

                // From here the watchdog ticks every 5 seconds, even if the initialization above
                // failed.
                m_watchDogTimer.Enabled = true;
                m_watchDogTimer.Interval = 5000;
                m_watchDogTimer.Tick += watchDogTimer_Tick;

                try {
                    siteMatrixControlToolStripMenuItem.Visible = false;

                    // log writer
                    m_asyncLogWriterForm = new AsyncLogWriterForm();
                    // Logs go to a fixed subfolder of the common documents path. The log window
                    // stays hidden, and StartLogWriter runs before the first logStatus call of
                    // this constructor.
                    m_asyncLogWriterForm.SetLogPath(m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV");
                    m_asyncLogWriterForm.OnCustomDebugFunctionEvent += m_asyncLogWriterForm_OnCustomDebugFunctionEvent;
                    m_asyncLogWriterForm.Visible = false;
                    m_asyncLogWriterForm.StartLogWriter();
                    AsyncLogWriter.logStatus(this, "Startup sureSIGHT" + Global.SoftwareModel + " " + Global.SOFTWARE_SUB_NAME + "Version= " + Global.SOFTWARE_VERSION);

                    // sequential mode choices
                    string sequentialText = LangTranslationLib.LangTranslator.Translate("Sequential");
                    string secondText = LangTranslationLib.LangTranslator.Translate("sec");
                    // Seven entries, one per value in m_sequentialModeTimeInSeconds and in the
                    // same order, so a selected index maps straight to its interval. Only the
                    // words are translated; the numbers are fixed.
                    comboBoxSequentialMode.Items.AddRange(new object[] {
                        sequentialText + ": " + LangTranslationLib.LangTranslator.Translate("Disabled"),
                        sequentialText + ": 3 " + secondText + ".",
                        sequentialText + ": 5 " + secondText + ".",
                        sequentialText + ": 10 " + secondText + ".",
                        sequentialText + ": 15 " + secondText + ".",
                        sequentialText + ": 30 " + secondText + ".",
                        sequentialText + ": 60 " + secondText + "."
                    });

                    // Both audio arrays are cleared using the path array's length, so the name
                    // array must be at least as long.
                    for (int i = 0; i < m_preRecordedAudioFilePath.Length; i++) {
                        m_preRecordedAudioFileName[i] = "";
                        m_preRecordedAudioFilePath[i] = "";
                    }

                    // From here m_codePageSelected holds the system ANSI code page rather than the
                    // value read from the registry. The translator keeps the code page set above,
                    // while the translate-all check near the end reads this field.
                    m_codePageSelected = Convert.ToString(Encoding.GetEncoding(0).CodePage);

                    if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER) {
                        toolStripButtonDial.Visible = false;
                        toolStripComboBoxConnectSite.Visible = false;
                        compAuxPortToolStripMenuItem.Visible = false;
                        systemCheckingToolStripMenuItem.Visible = false;
                        settingsSiteEventToolStripMenuItem.Visible = false;
                        toolStripMenuItemSystemBackup.Visible = false;
                        helpToolStripMenuItem.Visible = false;
                        aboutToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("&About") + " (" + LangTranslationLib.LangTranslator.Translate("Production version") + ")";
                    }

                    // Settings are loaded before m_currentVideoMode is read for the About text and
                    // for the SDK containers' Direct3D setting.
                    LoadSettings();

                    string hardwareDecodeText = "";
                    // Only Direct3D_HW_Decode adds the " (HW)" suffix; every other video mode
                    // shows the bare version text.
                    if (m_currentVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode) {
                        hardwareDecodeText = " (HW)";
                    }
                    aboutToolStripMenuItem.Text = LangTranslationLib.LangTranslator.Translate("&About") + " [" + LangTranslationLib.LangTranslator.Translate("Version:") + ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS + "]" + hardwareDecodeText;

                    // Fixed at 36 cameras here. Further down, every auto-view layout above this
                    // count has its button hidden.
                    m_maxNumOfCamAllowedInLiveViewBasedOnLicense = 36;
                    // The 24-hour licence check is only configured here; this constructor does not
                    // start the timer.
                    m_checkLicenseTimer.Interval = DEFAULT_CHECK_LICENSE_TIME_IN_MINI_SECOND;
                    m_checkLicenseTimer.Tick += m_checkLicenseTimer_Tick;

                    // video sdk controls
                    m_liveAxGarraRex_VMS = new AxMeldeLin.AxGarraRex_VMS[37];
                    m_dialbackAxGarraRex_VMS = new AxMeldeLin.AxGarraRex_VMS[1];
                    m_eventAxGarraRex_VMS = new AxMeldeLin.AxGarraRex_VMS[36];
                    m_liveSdkContainer = new SDKContainer[m_liveAxGarraRex_VMS.Length];
                    m_eventSdkContainer = new SDKContainer[m_eventAxGarraRex_VMS.Length];
                    m_dialbackSdkContainer = new SDKContainer[m_dialbackAxGarraRex_VMS.Length];
                    m_playbackSdkContainer = new SDKContainer();

                    short result = 0;
                    m_playbackLogCtrl = playbackLogCtrl;
                    m_slinkManager.setIsUseCache(true);
                    m_slinkManager.setIsUseCacheInstance(true);
                    m_delayAssociatedCamTimer.Interval = 1000;
                    m_delayAssociatedCamTimer.Tick += m_delayAssociatedCamTimer_Tick;

                    // Each live container wraps its control as both Handle and TvtHandle, shares
                    // the slink manager and the ONVIF SDK object, and knows its own index. The
                    // event loop repeats this, while the dial-back loop sets no TvtHandle.
                    for (int i = 0; i < m_liveAxGarraRex_VMS.Length; i++) {
                        m_liveAxGarraRex_VMS[i] = new AxMeldeLin.AxGarraRex_VMS();
                        m_liveSdkContainer[i] = new SDKContainer();
                        SDKContainer container = m_liveSdkContainer[i];
                        container.Handle = m_liveAxGarraRex_VMS[i];
                        container.MySlinkManager = m_slinkManager;
                        container.TvtHandle = m_liveAxGarraRex_VMS[i];
                        container.OnvifHandle = m_garraRexOnvifSdk;
                        container.SDKIndex = i;
                        container.SDKOriType = SDKContainer.Type.GarraRexVMS;
                        container.UnitType = SDKContainer.UnitTypes.Live;
                    }

                    for (int i = 0; i < m_eventAxGarraRex_VMS.Length; i++) {
                        m_eventAxGarraRex_VMS[i] = new AxMeldeLin.AxGarraRex_VMS();
                        m_eventSdkContainer[i] = new SDKContainer();
                        SDKContainer container = m_eventSdkContainer[i];
                        container.Handle = m_eventAxGarraRex_VMS[i];
                        container.MySlinkManager = m_slinkManager;
                        container.TvtHandle = m_eventAxGarraRex_VMS[i];
                        container.OnvifHandle = m_garraRexOnvifSdk;
                        container.SDKIndex = i;
                        container.SDKOriType = SDKContainer.Type.GarraRexVMS;
                        container.UnitType = SDKContainer.UnitTypes.Event;
                    }

                    for (int i = 0; i < m_dialbackAxGarraRex_VMS.Length; i++) {
                        m_dialbackAxGarraRex_VMS[i] = new AxMeldeLin.AxGarraRex_VMS();
                        m_dialbackSdkContainer[i] = new SDKContainer();
                        SDKContainer container = m_dialbackSdkContainer[i];
                        container.Handle = m_dialbackAxGarraRex_VMS[i];
                        container.MySlinkManager = m_slinkManager;
                        container.OnvifHandle = m_garraRexOnvifSdk;
                        container.SDKIndex = i;
                        container.SDKOriType = SDKContainer.Type.GarraRexVMS;
                        container.UnitType = SDKContainer.UnitTypes.Dialback;
                    }

                    m_playbackSdkContainer = new SDKContainer();
                    // Playback uses one container around the designer's playback control, with no
                    // index and no ONVIF handle.
                    m_playbackSdkContainer.Handle = m_playbackAxGarraRex_VMS;
                    m_playbackSdkContainer.MySlinkManager = m_slinkManager;
                    m_playbackSdkContainer.SDKOriType = SDKContainer.Type.GarraRexVMSPlayback;
                    m_playbackSdkContainer.UnitType = SDKContainer.UnitTypes.Playback;

                    // hide the tab headers
                    mainControlTabControl.SizeMode = TabSizeMode.Fixed;
                    mainControlTabControl.ItemSize = new Size(0, 1);
                    mainControlTabControl.Appearance = TabAppearance.Buttons;
                    videoDisplayTabControl.SizeMode = TabSizeMode.Fixed;
                    videoDisplayTabControl.ItemSize = new Size(0, 1);
                    videoDisplayTabControl.Appearance = TabAppearance.Buttons;
                    playbackTreeViewAndEventTabControl.SizeMode = TabSizeMode.Fixed;
                    playbackTreeViewAndEventTabControl.ItemSize = new Size(0, 1);
                    playbackTreeViewAndEventTabControl.Appearance = TabAppearance.Buttons;

                    // This single client is passed to every manager built below that takes one.
                    m_ic = new IC.VVInfoClient("sureSIGHTVV", m_maxNumOfOnvifSiteAllowed);

                    winKeyDetectTimer.Interval = 10;
                    // Both alert timers tick once a second and are left stopped; only their
                    // handlers are attached here.
                    m_alertStartTimer.Interval = 1000;
                    m_alertStartTimer.Stop();
                    m_alertStartTimer.Tick += m_alertStartTimer_Tick;
                    m_alertStopTimer.Interval = 1000;
                    m_alertStopTimer.Stop();
                    m_alertStopTimer.Tick += m_alertStopTimer_Tick;

                    // live
                    foreach (AxMeldeLin.AxGarraRex_VMS liveSdk in m_liveAxGarraRex_VMS) {
                        ((System.ComponentModel.ISupportInitialize)liveSdk).BeginInit();
                    }

                    // The site tree manager is created first because the analytics, connection,
                    // view, NXR, site map and setup managers all receive it.
                    m_siteTreeViewManager = new CommonClass.SiteTreeViewManager(m_ic);
                    m_videoAnalyticsManager = new VV.VideoAnalytics.VideoAnalyticsManager(m_ic, "sureSIGHTVV", m_siteTreeViewManager);
                    m_videoAnalyticsManager.OnErrorEvent += m_videoAnalyticsManager_OnErrorEvent;
                    m_videoAnalyticsManager.OnSystemStateChangedEvent += m_videoAnalyticsManager_OnSystemStateChangedEvent;

                    // The alarm status page is shown through a popup container. It reports its
                    // view-video, playback, setting, event-log and close actions back through
                    // these callbacks.
                    m_analyticAlarmStatusPage = new VV.VideoAnalytics.AnalyticAlarmStatusPage(m_videoAnalyticsManager, m_siteTreeViewManager);
                    mAnalyticAlarmPopupContainer = new LanreTia.Modules.SuperContextMenu.PoperContainer(m_analyticAlarmStatusPage);
                    m_analyticAlarmStatusPage.mOnViewVideoCallback += onAnalyticAlarmViewVideo;
                    m_analyticAlarmStatusPage.mOnViewPlaybackCallback += onAnalyticAlarmViewPlayback;
                    m_analyticAlarmStatusPage.mOnViewSettingCallback += onAnalyticAlarmViewSetting;
                    m_analyticAlarmStatusPage.mOnViewEventLogCallback += onAnalyticAlarmViewEventLog;
                    m_analyticAlarmStatusPage.mOnViewClose += onAnalyticAlarmViewClose;

                    // Video comment history is stored in the same documents subfolder as the logs.
                    m_videoCommentHistoryManager = new VV.VideoComment.VideoCommentHistoryManager(m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV");
                    // The live connection manager and the live view manager receive the same
                    // m_liveSdkContainer array, so both address the same SDK controls by index.
                    m_liveConnectionManager = new ConnectionManager(m_ic, m_liveSdkContainer, m_videoAnalyticsManager, ConnectionManager.UnitTypes.Live, m_siteTreeViewManager, m_roiManager);
                    m_liveVideoViewManager = new VideoViewManager(liveVideoDisplayPanel, m_liveSdkContainer, VideoViewXml.VideoViewStyles.Style.view2x2, VideoViewManager.UnitTypes.Live, m_siteTreeViewManager, m_videoCommentHistoryManager, m_videoAnalyticsManager, liveVideoAndFacePanel);
                    // Six performance modes, one for each camera-count band in the field names, up
                    // to 64 cameras.
                    m_liveVideoViewManager.SetPerformanceMode(m_livePerformanceMode1to4Cam, m_livePerformanceMode5to9Cam, m_livePerformanceMode10to16Cam, m_livePerformanceMode17to25Cam, m_livePerformanceMode26to36Cam, m_livePerformanceMode37to64Cam);

                    // EndInit completes the batch initialization that BeginInit started before the
                    // managers were built. InitCallBack and SetUseDirect3D then run on each
                    // initialized control, and live controls accept drag-and-drop.
                    for (int i = 0; i < m_liveAxGarraRex_VMS.Length; i++) {
                        ((System.ComponentModel.ISupportInitialize)m_liveAxGarraRex_VMS[i]).EndInit();
                        m_liveSdkContainer[i].InitCallBack();
                        m_liveSdkContainer[i].SetUseDirect3D(m_currentVideoMode);
                        m_liveAxGarraRex_VMS[i].AllowDrop = true;
                    }

                    // dialback
                    foreach (AxMeldeLin.AxGarraRex_VMS dialbackSdk in m_dialbackAxGarraRex_VMS) {
                        ((System.ComponentModel.ISupportInitialize)dialbackSdk).BeginInit();
                        // The single dial-back control fills dialbackPanel.
                        dialbackSdk.Dock = DockStyle.Fill;
                        dialbackPanel.Controls.Add(dialbackSdk);
                    }

                    m_dialbackConnectionManager = new ConnectionManager(m_ic, m_dialbackSdkContainer, m_videoAnalyticsManager, ConnectionManager.UnitTypes.Dialback, m_siteTreeViewManager, m_roiManager);

                    for (int i = 0; i < m_dialbackAxGarraRex_VMS.Length; i++) {
                        ((System.ComponentModel.ISupportInitialize)m_dialbackAxGarraRex_VMS[i]).EndInit();
                        m_dialbackSdkContainer[i].InitCallBack();
                        m_dialbackSdkContainer[i].SetUseDirect3D(m_currentVideoMode);
                        // Dial-back controls refuse drag-and-drop, while live and event controls
                        // accept it.
                        m_dialbackAxGarraRex_VMS[i].AllowDrop = false;
                    }

                    // The playback container gets its callbacks here. Its Direct3D mode and SDK
                    // initialization are set only after the event controls are ready.
                    m_playbackSdkContainer.InitCallBack();

                    // hidden form hosting video analytics
                    m_tempFormForVideoAnalystic.StartPosition = FormStartPosition.Manual;
                    // A hidden helper form: placed manually far off screen, sized 1×1 and kept out
                    // of the taskbar.
                    m_tempFormForVideoAnalystic.ShowInTaskbar = false;
                    m_tempFormForVideoAnalystic.Location = new Point(-9999, -9999);
                    m_tempFormForVideoAnalystic.Size = new Size(1, 1);
                    m_tempFormForVideoAnalystic.Load += m_tempFormForVideoAnalystic_Load;
                    // Show is what raises Load, so m_tempFormForVideoAnalystic_Load runs here
                    // during construction; Visible = false then hides the form at once.
                    m_tempFormForVideoAnalystic.Show();
                    m_tempFormForVideoAnalystic.Visible = false;

                    // The two NXR settings managers differ only in their third argument and share
                    // the slink manager. The update manager receives both.
                    m_nxrSettingsManager = new CommonClass.NXRSettingsManager(m_siteTreeViewManager, m_ic, 1, -1, m_slinkManager);
                    m_nxrSettingsManagerForUpdate = new CommonClass.NXRSettingsManager(m_siteTreeViewManager, m_ic, 2, -1, m_slinkManager);
                    m_nXRUpdateManager = new CommonClass.NXRUpdateManager(m_siteTreeViewManager, m_ic, m_nxrSettingsManager, m_nxrSettingsManagerForUpdate);
                    m_nXRUpdateManager.OnFinishUpdateAllNXRStatusEvent += m_nXRUpdateManager_OnFinishUpdateAllNXRStatusEvent;
                    m_nXRUpdateManager.OnFinishUpdateNXRStatusEvent += m_nXRUpdateManager_OnFinishUpdateNXRStatusEvent;
                    m_nXRUpdateManager.OnStartUpdateNXRStatusEvent += m_nXRUpdateManager_OnStartUpdateNXRStatusEvent;

                    // playback overlay controls
                    playbackSdkPanel.Controls.Remove(m_playbackAxGarraRex_VMS);

                    // Each overlay button is created hidden and tagged with its camera index in
                    // Tag, so one handler can tell the cameras apart. No Click handler is attached
                    // here; the arrays go to AddPlaybackControls below.
                    for (int i = 0; i < m_btnROILocal.Length; i++) {
                        Button button = new Button();
                        m_btnROILocal[i] = button;
                        button.BackgroundImageLayout = ImageLayout.Center;
                        button.Image = VV.Properties.Resources._1245749534_zoom_in;
                        button.ImageAlign = ContentAlignment.MiddleLeft;
                        button.Location = new Point(112, 118);
                        button.Margin = new Padding(0);
                        button.Name = "btnROILocal";
                        button.Size = new Size(30, 30);
                        button.TabIndex = 15;
                        button.TextAlign = ContentAlignment.MiddleRight;
                        button.UseVisualStyleBackColor = true;
                        button.Visible = false;
                        button.Tag = i;
                    }

                    for (int i = 0; i < m_btnCapture.Length; i++) {
                        Button button = new Button();
                        m_btnCapture[i] = button;
                        button.BackgroundImage = VV.Properties.Resources._1247803945_Picture_small;
                        button.BackgroundImageLayout = ImageLayout.Zoom;
                        button.Cursor = Cursors.Hand;
                        button.Location = new Point(3, 115);
                        button.Margin = new Padding(0);
                        button.Name = "btnCapture";
                        button.Size = new Size(27, 27);
                        button.TabIndex = 13;
                        button.UseVisualStyleBackColor = true;
                        button.Visible = false;
                        button.Tag = i;
                    }

                    for (int i = 0; i < m_btnDPTZ.Length; i++) {
                        Button button = new Button();
                        m_btnDPTZ[i] = button;
                        button.BackgroundImage = VV.Properties.Resources._1245749534_zoom_in;
                        button.BackgroundImageLayout = ImageLayout.Zoom;
                        button.Cursor = Cursors.Hand;
                        button.Location = new Point(3, 115);
                        button.Margin = new Padding(0);
                        button.Name = "btnDPTZ";
                        button.Size = new Size(27, 27);
                        button.TabIndex = 13;
                        button.UseVisualStyleBackColor = true;
                        button.Visible = false;
                        button.Tag = i;
                    }

                    for (int i = 0; i < m_btnFishEyeNo.Length; i++) {
                        Button button = new Button();
                        m_btnFishEyeNo[i] = button;
                        button.BackgroundImage = VV.Properties.Resources.fisheye_new_20x20;
                        button.BackgroundImageLayout = ImageLayout.Zoom;
                        button.Cursor = Cursors.Hand;
                        button.Location = new Point(3, 169);
                        button.Margin = new Padding(0);
                        button.Name = "m_btnFishEyePTZEnabled";
                        button.Size = new Size(27, 27);
                        button.TabIndex = 13;
                        button.UseVisualStyleBackColor = true;
                        button.Visible = false;
                        button.Tag = i;
                    }

                    for (int i = 0; i < m_informationLbl.Length; i++) {
                        Label label = new Label();
                        m_informationLbl[i] = label;
                        label.Location = new Point(3, 196);
                        label.Size = new Size(100, 27);
                        label.Name = "m_informationLbl";
                        label.Text = "Loading, please wait...";
                        label.TextAlign = ContentAlignment.MiddleCenter;
                        label.Visible = false;
                    }

                    for (int i = 0; i < m_playbackDisplayPanel.Length; i++) {
                        Panel panel = new Panel();
                        m_playbackDisplayPanel[i] = panel;
                        panel.Location = new Point(0, 516);
                        panel.Tag = i;
                        panel.Size = new Size(100, 100);
                        panel.Visible = false;
                    }

                    // In Windows Forms the control added first sits on top of the z-order. The
                    // overlays are therefore added before the playback control is re-added last,
                    // which keeps the buttons, panels and labels above the video.
                    playbackSdkPanel.Controls.AddRange(m_btnDPTZ);
                    playbackSdkPanel.Controls.AddRange(m_btnROILocal);
                    playbackSdkPanel.Controls.AddRange(m_playbackDisplayPanel);
                    playbackSdkPanel.Controls.AddRange(m_btnCapture);
                    playbackSdkPanel.Controls.AddRange(m_btnFishEyeNo);
                    playbackSdkPanel.Controls.AddRange(m_informationLbl);
                    playbackSdkPanel.Controls.Add(m_playbackAxGarraRex_VMS);

                    // Created after the client exists, because its constructor reads and may write
                    // image settings through that client. OnGetAllSiteImageEvent is raised on the
                    // image manager's pull threads, not on the UI thread.
                    m_camImageManager = new CommonClass.CamImageManager(m_ic);
                    m_camImageManager.OnGetAllSiteImageEvent += m_camImageManager_OnGetAllSiteImageEvent;

                    // playback
                    m_playbackViewManager.SetVideoQuality(m_currentVideoQuality, m_siteVideoQualityManager);
                    m_playbackViewManager.OnPlaybackThumbnailReceivedEvent += m_playbackViewManager_OnPlaybackThumbnailReceivedEvent;
                    m_playbackViewManager.OnSwitchToPlaybackViewRequiredEvent += m_playbackViewManager_OnSwitchToPlaybackViewRequiredEvent;
                    m_playbackViewManager.OnPlaybackErrorEvent += m_playbackViewManager_OnPlaybackErrorEvent;
                    m_playbackViewManager.OnDisconnectedEvent += m_playbackViewManager_OnDisconnectedEvent;
                    m_playbackViewManager.OnPlaybackEvent += m_playbackViewManager_OnPlaybackEvent;
                    m_playbackViewManager.OnAudioEnabledEvent += m_playbackViewManager_OnAudioEnabledEvent;
                    m_playbackViewManager.OnShowEndOfPlaybackEvent += m_playbackViewManager_OnShowEndOfPlaybackEvent;
                    m_playbackViewManager.OnMouseRightClickEvent += m_playbackViewManager_OnMouseRightClickEvent;
                    m_playbackViewManager.OnBookmarkClickedEvent += m_playbackViewManager_OnBookmarkClickedEvent;
                    m_playbackViewManager.OnFullScreenStatusChangedEvent += m_liveVideoViewManager_OnFullScreenStatusChangedEvent;
                    // DefaultImageDictionary gives the playback view manager the image manager's
                    // own dictionary, not a copy, so images refreshed later are visible there too.
                    m_playbackViewManager.AddPlaybackControls(playbackVideoDisplayTableLayoutPanel, playbackSdkPanel, playbackInfoCtrl, playbackLogCtrl, m_playbackSdkContainer, m_searchPlaybackTimeManager, m_siteTreeViewManager, playbackViewListTreeView, playbackEventIndicatorExCtrl, playbackCtrl2, playBackTimeChartCtrl, m_ic, m_nxrSettingsManager, m_btnDPTZ, m_dPtzCursor, m_camImageManager.DefaultImageDictionary, m_btnROILocal, m_playbackDisplayPanel, viewSelectionCtrl, m_videoCommentHistoryManager, m_videoCommentManager, m_btnCapture, m_btnFishEyeNo, m_informationLbl);
                    m_playbackViewManager.SetVideoAnalyticsManager(m_videoAnalyticsManager);
                    playbackLogCtrl.SetVideoCommentHistoryManager(m_videoCommentHistoryManager);

                    m_connectionStatusManager.AddConnectionStatusCtrl(connectionStatusListView, globalEventStatusImageList);

                    // event
                    foreach (AxMeldeLin.AxGarraRex_VMS eventSdk in m_eventAxGarraRex_VMS) {
                        ((System.ComponentModel.ISupportInitialize)eventSdk).BeginInit();
                    }

                    // The event side mirrors the live side: a connection manager and a 1×1 view
                    // over m_eventSdkContainer, then EndInit and the callbacks.
                    m_eventConnectionManager = new ConnectionManager(m_ic, m_eventSdkContainer, m_videoAnalyticsManager, ConnectionManager.UnitTypes.Event, m_siteTreeViewManager, m_roiManager);
                    m_eventVideoViewManager = new VideoViewManager(eventVideoDisplayPanel, m_eventSdkContainer, VideoViewXml.VideoViewStyles.Style.view1x1, VideoViewManager.UnitTypes.Event, m_siteTreeViewManager, m_videoCommentHistoryManager, m_videoAnalyticsManager, eventVideoDisplayPanel);

                    for (int i = 0; i < m_eventAxGarraRex_VMS.Length; i++) {
                        ((System.ComponentModel.ISupportInitialize)m_eventAxGarraRex_VMS[i]).EndInit();
                        m_eventSdkContainer[i].InitCallBack();
                        // A negative result is logged and the control is still used. Only the
                        // playback container's failure below sets the restart flag.
                        result = m_eventSdkContainer[i].SetUseDirect3D(m_currentVideoMode);
                        if (result < 0) {
                            AsyncLogWriter.logMessage(this, "Set live video sdk to use direct 3D error=" + result.ToString());
                        }
                        m_eventAxGarraRex_VMS[i].AllowDrop = true;
                    }

                    m_liveVideoViewManager.UnitType = VideoViewManager.UnitTypes.Live;
                    m_eventVideoViewManager.UnitType = VideoViewManager.UnitTypes.Event;

                    // Among the SetUseDirect3D results checked here, only a negative one from the
                    // playback container sets m_isNeedToRestartBecauseOfNotSupportD3D.
                    result = m_playbackSdkContainer.SetUseDirect3D(m_currentVideoMode);
                    if (result < 0) {
                        AsyncLogWriter.logMessage(this, "Set playback to use direct 3D error=" + result.ToString());
                        m_isNeedToRestartBecauseOfNotSupportD3D = true;
                    }

                    // Both SDK initializations use VIEWER_KEY. A failure is logged as an error and
                    // construction goes on.
                    result = m_playbackSdkContainer.InitSDK(VIEWER_KEY);
                    if (result < 0) {
                        AsyncLogWriter.logError(this, "Cannot init playback sdk");
                    }

                    result = m_siteManagementAxGarraRex_VMS_PLAYBACK.TS_initialize(VIEWER_KEY);
                    if (result < 0) {
                        AsyncLogWriter.logError(this, "Cannot init get site name sdk");
                    }

                    // AutoReset = true makes m_initTimer fire repeatedly rather than once.
                    m_initTimer.AutoReset = true;
                    m_initTimer.Start();

                    // expandable panels
                    liveViewTreeExpandablePanelCtrl.SetImageIdx(0);
                    // Only the site list panel starts expanded; the audio, events, connection info
                    // and switches panels start collapsed.
                    liveViewTreeExpandablePanelCtrl.SetTitle("Sites");
                    liveViewTreeExpandablePanelCtrl.AddControl(tabControlLiveSelection, new Size(MIN_SIZE_FOR_LIVE_SELECTION, 600), null);
                    liveViewTreeExpandablePanelCtrl.Expanded = true;

                    liveAudioExpandablePanelCtrl.SetImageIdx(3);
                    liveAudioExpandablePanelCtrl.SetTitle("Audio and P.A");
                    liveAudioExpandablePanelCtrl.AddControl(audioCtrl, new Size(250, MIN_SIZE_FOR_LIVE_AUDIO), null);
                    liveAudioExpandablePanelCtrl.Expanded = false;

                    globalEventStatusExpandablePanelCtrl.SetImageIdx(2);
                    globalEventStatusExpandablePanelCtrl.SetTitle("Events");
                    globalEventStatusExpandablePanelCtrl.AddControl(globalEventIndicatorCtrl, new Size(250, MIN_SIZE_FOR_LIVE_GLOBAL_EVENT_STATUS), null);
                    globalEventStatusExpandablePanelCtrl.Expanded = false;

                    siteStatusExpandablePanelCtrl.SetImageIdx(1);
                    siteStatusExpandablePanelCtrl.SetTitle("Connection info");
                    siteStatusExpandablePanelCtrl.AddControl(siteStatusAndConnectionTableLayoutPanel, new Size(250, 500), null);
                    siteStatusExpandablePanelCtrl.Expanded = false;

                    liveSwitchExpandablePanelCtrl.SetImageIdx(4);
                    liveSwitchExpandablePanelCtrl.SetTitle("Switches");
                    liveSwitchExpandablePanelCtrl.AddControl(switchCtrl, new Size(250, 150), null);
                    liveSwitchExpandablePanelCtrl.Expanded = false;

                    // The playback site list panel hides its own expand control and starts
                    // collapsed.
                    playbackTreeViewAndEventTabControl.Dock = DockStyle.Fill;
                    playbackTreeViewExpandablePanelCtrl.SetImageIdx(5);
                    playbackTreeViewExpandablePanelCtrl.ShowExpandUI = false;
                    playbackTreeViewExpandablePanelCtrl.SetTitle("Playback site list");
                    playbackTreeViewExpandablePanelCtrl.AddControl(playbackTreeViewAndEventTabControl, new Size(MIN_SIZE_FOR_LIVE_SELECTION, 600), null);
                    playbackTreeViewExpandablePanelCtrl.Expanded = false;

                    m_searchPlaybackTimeManager.Dock = DockStyle.Fill;
                    systemInfoSiteNameLbl.Text = LangTranslationLib.LangTranslator.Translate("No site");
                    toolStripLabelSelectedSiteName.Visible = false;
                    toolStripSeparatorSiteInfo.Visible = false;
                    // Dock was set to Fill a few lines above; this later Top setting is the one
                    // that takes effect.
                    m_searchPlaybackTimeManager.Dock = DockStyle.Top;
                    playbackEventIndicatorExCtrl.Dock = DockStyle.Top;
                    playbackEventTabPage.Controls.Add(m_searchPlaybackTimeManager);
                    playbackEventTabPage.Controls.Add(viewSelectionCtrl);
                    playbackEventTabPage.Controls.Add(playbackEventIndicatorExCtrl);
                    playbackEventTabPage.AutoScroll = true;

                    // All five live side panels share one expand handler, and the playback panel
                    // has its own.
                    liveViewTreeExpandablePanelCtrl.OnExpandStatusChangedEvent += liveViewTreeExpandablePanelCtrl_OnExpandStatusChangedEvent;
                    liveAudioExpandablePanelCtrl.OnExpandStatusChangedEvent += liveViewTreeExpandablePanelCtrl_OnExpandStatusChangedEvent;
                    liveSwitchExpandablePanelCtrl.OnExpandStatusChangedEvent += liveViewTreeExpandablePanelCtrl_OnExpandStatusChangedEvent;
                    globalEventStatusExpandablePanelCtrl.OnExpandStatusChangedEvent += liveViewTreeExpandablePanelCtrl_OnExpandStatusChangedEvent;
                    siteStatusExpandablePanelCtrl.OnExpandStatusChangedEvent += liveViewTreeExpandablePanelCtrl_OnExpandStatusChangedEvent;
                    playbackTreeViewExpandablePanelCtrl.OnExpandStatusChangedEvent += playbackTreeViewExpandablePanelCtrl_OnExpandStatusChangedEvent;

                    // audio
                    audioCtrl.OnSiteIsSelectedEvent += audioCtrl_OnSiteIsSelectedEvent;
                    // Audio control actions go to this form's handlers. AudioControlManager,
                    // created after JoinManagers, links the same control to the live, dial-back
                    // and event connection managers.
                    audioCtrl.OnSiteAudioEnabledEvent += audioCtrl_OnSiteAudioEnabledEvent;
                    audioCtrl.OnPAEnabledEvent += audioCtrl_OnPAEnabledEvent;
                    audioCtrl.OnGetAudioReceptionLevelEvent += audioCtrl_OnGetAudioReceptionLevelEvent;
                    audioCtrl.OnGetPALevelEvent += audioCtrl_OnGetPALevelEvent;
                    audioCtrl.OnARVolChangedEvent += audioCtrl_OnARVolChangedEvent;
                    audioCtrl.OnAddWavFileEvent += audioCtrl_OnAddWavFileEvent;
                    audioCtrl.OnRemoveWavFileEvent += audioCtrl_OnRemoveWavFileEvent;
                    audioCtrl.OnARChannelChangedEvent += audioCtrl_OnARChannelChangedEvent;
                    audioCtrl.OnPAWavStartEvent += audioCtrl_OnPAWavStartEvent;
                    audioCtrl.OnPAWavStopEvent += audioCtrl_OnPAWavStopEvent;
                    audioCtrl.OnARMutedChangedEvent += audioCtrl_OnARMutedChangedEvent;
                    audioCtrl.OnSiteIsNotSelectedEvent += audioCtrl_OnSiteIsNotSelectedEvent;
                    audioCtrl.OnNoAudioRightEvent += audioCtrl_OnNoAudioRightEvent;
                    audioCtrl.OnAddSettingsClickedEvent += audioCtrl_OnAddSettingsClickedEvent;

                    // switches
                    switchCtrl.OnSiteIsSelectedEvent += switchCtrl_OnSiteIsSelectedEvent;
                    switchCtrl.OnSwitchStatusChanged += switchCtrl_OnSwitchStatusChanged;
                    switchCtrl.OnSwitchClickEvent += switchCtrl_OnSwitchClickEvent;

                    m_talneRo = new TalneRo.TalneRo(m_garraRexOnvifSdk);
                    UpdateFullScreenMenu();
                    m_playbackViewManager.PreCreateWindows();

                    // save video view button
                    m_saveVideoViewBtn.Size = new Size(40, 40);
                    // The save-view button starts disabled with a dimmed icon. It is added first
                    // to autoViewFlowLayoutPanel, ahead of the layout buttons.
                    m_saveVideoViewBtn.Dock = DockStyle.Fill;
                    m_saveVideoViewBtn.Text = "";
                    m_saveVideoViewBtn.Cursor = Cursors.Hand;
                    m_saveVideoViewBtn.Margin = new Padding(0, 0, 15, 0);
                    m_saveVideoViewBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(VV.Properties.Resources.save_48x48);
                    m_saveVideoViewBtn.BackgroundImageLayout = ImageLayout.Zoom;
                    m_saveVideoViewBtn.FlatStyle = FlatStyle.Flat;
                    m_saveVideoViewBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
                    m_saveVideoViewBtn.FlatAppearance.BorderSize = 0;
                    m_saveVideoViewBtn.Enabled = false;
                    m_saveVideoViewBtn.Click += m_saveVideoViewBtn_Click;
                    m_saveVideoViewBtn.BackColor = Color.Transparent;
                    autoViewFlowLayoutPanel.Controls.Add(m_saveVideoViewBtn);

                    // auto view buttons, hidden when the view holds more cameras than the licence allows
                    for (int i = 0; i < m_liveAutoViewModeCheckBox.Length; i++) {
                        // Each checkbox index is also cast to a VideoViewStyles.Style value and
                        // used as an index into autoViewImageList, so the image order must match
                        // the style order. Index 1 starts checked.
                        CheckBox checkBox = new CheckBox();
                        m_liveAutoViewModeCheckBox[i] = checkBox;
                        checkBox.Appearance = System.Windows.Forms.Appearance.Button;
                        checkBox.Text = "";
                        checkBox.Margin = new Padding(0);
                        checkBox.Size = new Size(40, 40);
                        checkBox.Cursor = Cursors.Hand;
                        checkBox.Click += m_liveAutoViewModeCheckBox_Click;
                        checkBox.BackgroundImage = autoViewImageList.Images[i];
                        checkBox.BackgroundImageLayout = ImageLayout.Zoom;
                        checkBox.FlatAppearance.BorderSize = 0;
                        checkBox.FlatStyle = FlatStyle.Flat;
                        checkBox.FlatAppearance.CheckedBackColor = Color.Yellow;
                        checkBox.BackColor = Color.Transparent;
                        checkBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
                        if (i == 1) {
                            checkBox.Checked = true;
                        }

                        VideoViewXml.VideoView videoView = VideoViewXml.VideoViewCollections.GetVideoView((VideoViewXml.VideoViewStyles.Style)i);
                        int numOfCam = videoView.Count;
                        // A spot layout counts one entry fewer. For instance, a spot layout whose
                        // Count is 37 counts as 36 and stays visible under the 36-camera limit,
                        // while a non-spot layout with Count 37 is hidden.
                        if (videoView.IsSpot) {
                            numOfCam--;
                        }
                        if (numOfCam > m_maxNumOfCamAllowedInLiveViewBasedOnLicense) {
                            checkBox.Visible = false;
                        }
                    }
                    autoViewFlowLayoutPanel.Controls.AddRange(m_liveAutoViewModeCheckBox);

                    m_autoArrangeViewCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
                    m_autoArrangeViewCheckBox.Margin = new Padding(0);
                    m_autoArrangeViewCheckBox.Size = new Size(40, 40);
                    m_autoArrangeViewCheckBox.Text = "";
                    m_autoArrangeViewCheckBox.Cursor = Cursors.Hand;
                    // The last image in the list belongs to the auto-arrange button, so the layout
                    // images occupy the indices before it.
                    m_autoArrangeViewCheckBox.BackgroundImage = autoViewImageList.Images[autoViewImageList.Images.Count - 1];
                    m_autoArrangeViewCheckBox.BackgroundImageLayout = ImageLayout.Zoom;
                    m_autoArrangeViewCheckBox.FlatAppearance.BorderSize = 0;
                    m_autoArrangeViewCheckBox.FlatStyle = FlatStyle.Flat;
                    m_autoArrangeViewCheckBox.FlatAppearance.CheckedBackColor = Color.Yellow;
                    m_autoArrangeViewCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 255, 192);
                    m_autoArrangeViewCheckBox.FlatAppearance.BorderSize = 0;
                    m_autoArrangeViewCheckBox.Click += m_autoArrangeViewCheckBox_Click;
                    m_autoArrangeViewCheckBox.BackColor = Color.Transparent;
                    m_autoArrangeViewCheckBox.Visible = true;
                    autoViewFlowLayoutPanel.Controls.Add(m_autoArrangeViewCheckBox);
                    // panelSequential ends the row after the auto-arrange button.
                    autoViewFlowLayoutPanel.Controls.Add(panelSequential);

                    m_eventAssociatedCamManager = new EventAssociatedCamManager(m_ic, m_eventVideoViewManager, m_eventConnectionManager);
                    m_eventAssociatedCamManager.OnEventAssociatedCamChangedEvent += m_eventAssociatedCamManager_OnEventAssociatedCamChangedEvent;

                    // The live, event and dial-back managers, the video views, the site tree and
                    // the playback view all exist from here on.
                    JoinManagers();

                    // global events
                    globalEventIndicatorCtrl.Init(Global.MAX_NUM_OF_SENSOR, 4, 2);
                    // The indicator is initialized for MAX_NUM_OF_SENSOR sensors, its events are
                    // wired, and Begin is called last.
                    globalEventIndicatorCtrl.OnEventStatusIconClickedEvent += globalEventIndicatorCtrl_OnEventStatusIconClickedEvent;
                    globalEventIndicatorCtrl.OnAnyAlarmTriggeringEvent += globalEventIndicatorCtrl_OnAnyAlarmTriggeringEvent;
                    globalEventIndicatorCtrl.OnConfigurationShowEvent += globalEventIndicatorCtrl_OnConfigurationShowEvent;
                    globalEventIndicatorCtrl.OnClearEvent += globalEventIndicatorCtrl_OnClearEvent;
                    globalEventIndicatorCtrl.OnSirenEvent += globalEventIndicatorCtrl_OnSirenEvent;
                    globalEventIndicatorCtrl.Begin();

                    m_audioControlManager = new AudioControlManager(audioCtrl, m_liveConnectionManager, m_dialbackConnectionManager, m_eventConnectionManager);

                    // Ticks 3 seconds after it is started; this constructor does not start it.
                    m_delayRefreshSiteSiteViewTimer.Interval = 3000;
                    m_delayRefreshSiteSiteViewTimer.Tick += m_delayRefreshSiteSiteViewTimer_Tick;

                    m_quariRoForm.OnDataReceivedEvent += m_quariRoForm_OnDataReceivedEvent;
                    m_quariRoForm.OnAuxPortStatusChangedEvent += m_quariRoForm_OnAuxPortStatusChangedEvent;
                    m_quariRoForm.OnGetActualPTZIDEvent += m_quariRoForm_OnGetActualPTZIDEvent;

                    // site map
                    m_siteMapViewerForm = new VV.SiteMapCtrl.SiteMapViewer(m_ic, m_siteTreeViewManager, autoView64ImageList);
                    // The site map viewer asks this form for statuses and permissions through
                    // these callbacks and reports clicks back. SetFunctionEnabled(false) starts it
                    // with its functions off.
                    m_siteMapViewerForm.OnGetSiteEventMatrix += m_siteMapViewerForm_OnGetSiteEventMatrix;
                    m_siteMapViewerForm.OnCameraButtonClick += m_siteMapViewerForm_OnCameraButtonClick;
                    m_siteMapViewerForm.OnClearAlarmEvent += m_siteMapViewerForm_OnClearAlarmEvent;
                    m_siteMapViewerForm.OnGetIsPTZCamera += m_siteMapViewerForm_OnGetPTZCameraList;
                    m_siteMapViewerForm.OnPresetPointClickEvent += m_siteMapViewerForm_OnPresetPointClickEvent;
                    m_siteMapViewerForm.OnSwitchClickEvent += m_siteMapViewerForm_OnSwitchClickEvent;
                    m_siteMapViewerForm.OnVideoViewClickEvent += m_siteMapViewerForm_OnVideoViewClickEvent;
                    m_siteMapViewerForm.OnSiteConnectEvent += m_siteMapViewerForm_OnSiteConnectEvent;
                    m_siteMapViewerForm.OnGetSwitchStatusEvent += m_siteMapViewerForm_OnGetSwitchStatusEvent;
                    m_siteMapViewerForm.OnGetArmDisarmStatus += m_siteMapViewerForm_OnGetArmDisarmStatus;
                    m_siteMapViewerForm.OnPAClickEvent += m_siteMapViewerForm_OnPAClickEvent;
                    m_siteMapViewerForm.OnAudioReceptionClickEvent += m_siteMapViewerForm_OnAudioReceptionClickEvent;
                    m_siteMapViewerForm.OnGetIsCameraConnected += m_siteMapViewerForm_OnGetIsCameraConnected;
                    m_siteMapViewerForm.OnGetIsAllowAudioControl += m_siteMapViewerForm_OnGetIsAllowAudioControl;
                    m_siteMapViewerForm.OnGetIsAllowPTZControl += m_siteMapViewerForm_OnGetIsAllowPTZControl;
                    m_siteMapViewerForm.OnGetHighestEventStatus += m_siteMapViewerForm_OnGetHighestEventStatus;
                    m_siteMapViewerForm.OnClearSiteCheckEvent += m_siteMapViewerForm_OnClearSiteCheckEvent;
                    m_siteMapViewerForm.OnClearAllSiteCheckEvent += m_siteMapViewerForm_OnClearAllSiteCheckEvent;
                    m_siteMapViewerForm.SetFunctionEnabled(false);
                    m_siteMapViewerForm.SetAudioControl(audioCtrl);

                    // Runs after the site map viewer and the audio control manager exist.
                    LoadOtherSettings();

                    // The remote site settings and event suspension entries start hidden or
                    // disabled.
                    siteRemoteSettingBtn.Visible = false;
                    remoteSiteSettingsToolStripMenuItem.Enabled = false;
                    siteSettingsToolStripButton.Visible = false;
                    eventSuspensionSettingsToolStripMenuItem.Enabled = false;

                    m_eventStatusForm.OnEventStatusPopUpSettingEvent += m_eventStatusForm_OnEventStatusPopUpSettingEvent;
                    m_eventStatusForm.OnClearClickEvent += m_eventStatusForm_OnClearClickEvent;
                    m_eventStatusForm.OnSirenClickEvent += m_eventStatusForm_OnSirenClickEvent;

                    // Form and POS settings load before the default live view is drawn from
                    // m_defaultLiveVideoView.
                    LoadFormSetting();
                    LoadPOSSettings();

                    m_liveVideoViewManager.DrawVideoView(VideoViewXml.VideoViewCollections.GetVideoView(m_defaultLiveVideoView));
                    VideoViewXml.VideoView defaultVideoView = VideoViewXml.VideoViewCollections.GetVideoView(m_defaultLiveVideoView);
                    // Sequential switching is offered only for spot layouts and for layouts with a
                    // Count of 1, 4, 8, 9 or 16. A non-spot layout with Count 6, for example,
                    // disables the panel.
                    panelSequential.Enabled = defaultVideoView.IsSpot || defaultVideoView.Count == 1 || defaultVideoView.Count == 4 || defaultVideoView.Count == 9 || defaultVideoView.Count == 8 || defaultVideoView.Count == 16;

                    audioCtrl.UpdatePreRecordedAudioPath(m_preRecordedAudioFileName, m_preRecordedAudioFilePath);

                    // The auto-redial flag is copied into the live and event connection managers
                    // and the playback view manager. The dial-back manager is not given it here.
                    m_liveConnectionManager.IsAutoRedialEnabled = m_isAutoRedialEnabled;
                    m_eventConnectionManager.IsAutoRedialEnabled = m_isAutoRedialEnabled;
                    m_playbackViewManager.IsAutoRedialEnabled = m_isAutoRedialEnabled;
                    m_playbackViewManager.SetDefaultTempPath(m_defaultTempPath);
                    m_siteTreeViewManager.MaxNumOfCamAllowedInLiveViewBasedOnLicense = m_maxNumOfCamAllowedInLiveViewBasedOnLicense;
                    m_eventVideoViewManager.SetShowSpotSettingEnabled(m_isEventSpotWindowsPopupEnabled);

                    // Resolution limits are applied only when at least one of the three limit
                    // fields is non-zero.
                    if ((int)m_liveResolutionLimitSettingForLan != 0 || (int)m_liveResolutionLimitSettingForBB != 0 || (int)m_liveResolutionLimitSettingForNB != 0) {
                        UpdateLiveResolutionLimit();
                    }

                    // The site matrix button, like the site-matrix events of the global indicator
                    // below, is enabled only for the Professional model.
                    siteMatrixToolStripButton.Visible = Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional;

                    // The tick handler is attached before UpdateSequentialTimer applies the
                    // current sequential setting.
                    m_sequentialTimer.Tick += m_sequentialTimer_Tick;
                    UpdateSequentialTimer();
                    ResetCurrentVideoVideoSeqentialTemp();

                    // Once started, reference-image requests tick every 500 ms; the timer is left
                    // stopped here.
                    m_reqReferenceImageToDBTimer.Tick += m_reqReferenceImageToDBTimer_Tick;
                    m_reqReferenceImageToDBTimer.Interval = 500;
                    m_reqReferenceImageToDBTimer.Stop();

                    m_formVideoAnalyticsSetup = new FormVideoAnalyticsSetup(m_videoAnalyticsManager, m_siteTreeViewManager, m_ic);
                    m_formVideoAnalyticsSetup.OnStatisticReportEvent += setupForm_OnStatisticReportEvent;
                    m_formVideoAnalyticsSetup.mOnLoadSettingPageBySiteIdCallback = new FormVideoAnalysticPeopleCountingWizard.onLoadSettingPageBySiteId(LoadSiteRemoteSettingPageBySiteId);

                    // All controls and context menus are translated only when m_codePageSelected
                    // differs from DEFAULT_CODEPAGE. After the reset earlier in this block, that
                    // value is the system code page unless one of the loaders above changed it.
                    if (m_codePageSelected != LangTranslationLib.LangTranslator.DEFAULT_CODEPAGE) {
                        LangTranslationLib.LangTranslator.TranslateAllControls(Controls);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(liveTreeViewContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(playbackTreeViewContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(siteTreeViewContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(playbackVideoPanelContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(connectionStatusContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(liveVideoPanelContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(playbackTreeViewContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(playbackLogContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(eventVideoViewPanelContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(liveSpotVideoPanelContextMenuStrip);
                        LangTranslationLib.LangTranslator.TranslateContextMenuStrip(ptzContextMenuStrip);
                    }

                    // Both site trees sort their nodes with the site tree manager's comparer.
                    liveViewListTreeView.TreeViewNodeSorter = new CommonClass.SiteTreeViewManager.NodeSorter();
                    playbackViewListTreeView.TreeViewNodeSorter = new CommonClass.SiteTreeViewManager.NodeSorter();

                    globalEventIndicatorCtrl.SetIsSupportSiteMatrixEvent(Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional);
                    globalEventIndicatorCtrl.SetIsSupportAnalyticEvent(true);
                    globalEventIndicatorCtrl.SetIsSupportSiteCheckEvent(true);

                    try {
                        // Any failure while loading INI settings is ignored.
                        LoadIniSettings();
                    } catch {
                    }

                    this.Text = "sureSIGHT";
                    base.on_method_callback += MainForm_on_method_callback;

                    // On the normal path the splash is closed, the thread gets up to 5 seconds to
                    // end and is aborted if it is still running. Clearing splashThread makes the
                    // catch blocks below skip the join if a later step throws.
                    m_splashScreenForm.Finish();
                    try {
                        if (!splashThread.Join(5000)) {
                            splashThread.Abort();
                        }
                        splashThread = null;
                    } catch (Exception err) {
                        AsyncLogWriter.logCatch(this, err);
                    }

                    // OnDisconnectTimeElapsedEvent is static, so this handler is subscribed on the
                    // DialbackConnectionManager type rather than on one instance.
                    m_remoteSiteIdleTimeManager.OnTimerElaspedEvent += m_remoteSiteIdleTimeManager_OnTimerElaspedEvent;
                    DialbackConnectionManager.OnDisconnectTimeElapsedEvent += DialbackConnectionManager_OnDisconnectTimeElapsedEvent;

                    // face panels
                    if (m_enableShowFaceOnLiveVideo) {
                        // The bottom face panel is shown only when face display is on and the mode
                        // is BottomPanel. In the other mode the face panels sit on the video
                        // display panel instead.
                        m_liveFaceBottomPanel.Visible = m_liveFacePanelMangerMode == VV.Face.LiveFacePanelManager.Modes.BottomPanel;
                    } else {
                        m_liveFaceBottomPanel.Visible = false;
                    }

                    if (m_enableShowFaceOnPlaybackVideo) {
                        m_playbackFaceBottomPanel.Visible = m_playbackFacePanelMangerMode == VV.Face.PlaybackFacePanelManager.Modes.BottomPanel;
                    } else {
                        m_playbackFaceBottomPanel.Visible = false;
                    }

                    m_liveFaceBottomPanel.BackColor = Color.Gray;
                    m_liveFaceBottomPanel.BorderStyle = BorderStyle.FixedSingle;
                    m_liveFaceBottomPanel.Dock = DockStyle.Bottom;
                    liveVideoAndFacePanel.Controls.Add(m_liveFaceBottomPanel);

                    m_playbackFaceBottomPanel.BackColor = Color.Gray;
                    m_playbackFaceBottomPanel.BorderStyle = BorderStyle.FixedSingle;
                    m_playbackFaceBottomPanel.Dock = DockStyle.Bottom;
                    playbackVideoAndFacePanel.Controls.Add(m_playbackFaceBottomPanel);

                    liveVideoAndFacePanel.SizeChanged += liveFaceParentPanel_SizeChanged;
                    playbackVideoAndFacePanel.SizeChanged += playbackFaceParentPanel_SizeChanged;

                    // Face panels are parented according to the mode: to the bottom panel, or
                    // directly onto the video display panel, where BringToFront keeps each one
                    // above the video.
                    Panel liveFaceParent = m_liveFacePanelMangerMode == VV.Face.LiveFacePanelManager.Modes.BottomPanel ? m_liveFaceBottomPanel : liveVideoDisplayPanel;
                    for (int i = 0; i < VV.Face.LiveFacePanelManager.MAX_NUM_OF_LIVE_FACE_PANEL; i++) {
                        Panel facePanel = new Panel();
                        facePanel.Visible = false;
                        facePanel.BackgroundImageLayout = ImageLayout.Zoom;
                        facePanel.BorderStyle = BorderStyle.FixedSingle;
                        liveFaceParent.Controls.Add(facePanel);
                        facePanel.BringToFront();
                        m_liveFacePanelManagerList.Add(new VV.Face.LiveFacePanelManager(i, m_liveFacePanelMangerMode, facePanel, liveFaceParent));
                    }
                    // Called once directly, with a null EventArgs, so the face panels are laid out
                    // before the first SizeChanged event.
                    liveFaceParentPanel_SizeChanged(this, null);

                    Panel playbackFaceParent = m_playbackFacePanelMangerMode == VV.Face.PlaybackFacePanelManager.Modes.BottomPanel ? m_playbackFaceBottomPanel : playbackVideoDisplayPanel;
                    for (int i = 0; i < VV.Face.PlaybackFacePanelManager.MAX_NUM_OF_LIVE_FACE_PANEL; i++) {
                        Panel facePanel = new Panel();
                        facePanel.Visible = false;
                        facePanel.BackgroundImageLayout = ImageLayout.Zoom;
                        facePanel.BorderStyle = BorderStyle.FixedSingle;
                        playbackFaceParent.Controls.Add(facePanel);
                        facePanel.BringToFront();
                        m_playbackFacePanelManagerList.Add(new VV.Face.PlaybackFacePanelManager(i, m_playbackFacePanelMangerMode, facePanel, playbackFaceParent));
                    }
                    playbackFaceParentPanel_SizeChanged(this, null);

                    m_playbackViewManager.AddVideoPanel(playbackVideoAndFacePanel);

                    // Blocks the UI thread until m_autoResetEventInitGUI is set. Nothing in this
                    // constructor sets it, so construction finishes only after another thread or
                    // handler sets it; only then is m_isGUIInitialized set to true.
                    m_autoResetEventInitGUI.WaitOne();
                    m_isGUIInitialized = true;
                } catch (NullReferenceException err) {
                    // If a step after the splash cleanup throws, splashThread is already null and
                    // the join is skipped.
                    m_splashScreenForm.Finish();
                    try {
                        if (splashThread != null && !splashThread.Join(5000)) {
                            splashThread.Abort();
                        }
                    } catch {
                    }
                    int line = new StackTrace(err, true).GetFrame(0).GetFileLineNumber();
                    MessageBox.Show("(2):" + err.ToString() + ",line=" + line);
                } catch (Exception err) {
                    m_splashScreenForm.Finish();
                    try {
                        if (splashThread != null && !splashThread.Join(5000)) {
                            splashThread.Abort();
                        }
                    } catch {
                    }
                    int line = new StackTrace(err, true).GetFrame(0).GetFileLineNumber();
                    MessageBox.Show("(2.1):" + err.ToString() + ",line=" + line);
                }
            } catch (NullReferenceException err) {
                // The outer handlers cover steps outside the two inner blocks, such as the code
                // page and language setup. They show the error with tag (3) or (3.1) without
                // touching the splash screen.
                int line = new StackTrace(err, true).GetFrame(0).GetFileLineNumber();
                MessageBox.Show("(3):" + err.ToString() + ",line=" + line);
            } catch (Exception err) {
                int line = new StackTrace(err, true).GetFrame(0).GetFileLineNumber();
                MessageBox.Show("(3.1):" + err.ToString() + ",line=" + line);
            }
        }
    }
}
