/*
 * Shows a grid of icons summing up alarm, motion, video loss, disk, power, tamper and other events
 * across registered sites, plus local CPU load and free memory, with siren and clear-event buttons
 * above. Host code pushes site event matrices, analytic statuses and site flags in through public
 * methods that write shared state under m_lockSiteEventInfoListReadWrite and set _needToUpdate. A
 * one-second timer on the UI thread folds that state into per-type flags, enables the buttons,
 * raises OnAnyAlarmTriggeringEvent and redraws icons, flashing active ones on alternate ticks.
 * Init must run before Begin, and icon work waits until SetImage has loaded the images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FenriNia;

namespace GlobalEventIndicatorCtrl
{
    public partial class GlobalEventIndicatorCtrl : UserControl
    {
        #region Constructor

        /// <summary>
        /// Builds the designer controls, then the click lookup table, the per-row sound switches
        /// and the sixteen analytic slots; field initializers have already run, so the arrays
        /// filled here already exist.
        /// </summary>
        public GlobalEventIndicatorCtrl()
        {
            // Must come first: every picture box referenced in the lookup table below is created
            // inside InitializeComponent, and before it runs those fields are null.
            InitializeComponent();

            // Array position is the GlobalEventTypes value reported on click:
            // systemTamperPictureBox is index 0 (SystemTamper) and networkLossPictureBox index 15
            // (NetworkLoss), so this order must match the enum order entry for entry.
            m_eventStatusPictureBox = new PictureBox[] {  systemTamperPictureBox,
                                                          alarmPictureBox, 
                                                          motionPictureBox, 
                                                          videoLossPictureBox, 
                                                          diskUsagePictureBox, 
                                                          powerFailurePictureBox, 
                                                          overHeatPictureBox, 
                                                          cpuUsageHighPictureBox,
                                                          memoryLowPictureBox,
                                                          guardExpiredPictureBox,
                                                          siteMatrixLostPictureBox,
                                                          siteMatrixEventEventPictureBox,
                                                          pictureBoxSureRecStatus,
                                                          pictureBoxSiteCheckStatus,
                                                          pictureBoxAnalyticAlarm,
                                                          networkLossPictureBox};

            // Every site-event row starts with its sound alert on; SetEnableSiteEventAlert can
            // later replace the whole array with the host's own.
            for (int i = 0; i < m_enableSiteEventAlert.Length; i++)
            {
                m_enableSiteEventAlert[i] = true;
            }

            // Each of the 16 analytic slots gets its own matrix so updateSiteAnalyticAlarmInfo,
            // the clear methods and the timer can index eventMatrix[row][0] without null checks;
            // siteID stays null until the first update for that slot.
            for (int i = 0; i < m_siteAnalyticAlarmInfoList.Length; i++)
            {
                SiteEventInfo info = new SiteEventInfo();

                // Five rows, one per analytic event type; updateAnalyticGlobalEvent and the timer
                // tick also loop exactly five rows, and updateSiteAnalyticAlarmInfo maps event
                // type values 1000 to 1004 onto rows 0 to 4.
                int numOfAnalyticEvent = 5;

                info.eventMatrix = new FenriNia.FenriNia.EventMatrix[numOfAnalyticEvent][];

                for (int j = 0; j < info.eventMatrix.Length; j++)
                {
                    // A single cell per row: analytic slots store one status per event type,
                    // always read and written at column 0.
                    info.eventMatrix[j] = new FenriNia.FenriNia.EventMatrix[1];
                }

                // The struct is copied into the array slot, carrying a reference to the matrix
                // arrays just built, so later writes through the slot reach those arrays.
                m_siteAnalyticAlarmInfoList[i] = info;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// The CPU alarm fires only when the sampled usage is strictly above this, so 91% counts
        /// and 90% does not.
        /// </summary>
        private static int MAX_CPU_USAGE_IN_PERCENT = 90;
        /// <summary>
        /// The free-memory alarm fires when the rounded available physical memory is strictly below
        /// this many megabytes; 199 MB counts, 200 MB does not.
        /// </summary>
        private static int MIN_MEMORY_AVAILABLE_IN_MB = 200;

        /// <summary>
        /// Starts true, so high CPU neither sounds, lights the icon nor enables the clear button
        /// until SetTempDisableCPUAlert(false) is called, even when m_enableCPUAlert is true.
        /// </summary>
        private bool m_tempDisableCPUAlert = true;
        private bool m_enableCPUAlert = true;
        private bool m_enableMemAlert = true;
        /// <summary>
        /// Master switch for sounding on site event rows; the timer also requires the row's entry
        /// in m_enableSiteEventAlert. It does not affect CPU, memory or the boolean site flags,
        /// which have their own switches.
        /// </summary>
        private bool m_enableGlobalAlert = true;
        private bool m_enableSMLostAlert = true;
        private bool m_enableSMEventAlert = true;
        private bool m_enableSREventAlert = true;
        private bool m_enableSCEventAlert = true;
        private bool m_enableVAEventAlert = true;
        /// <summary>
        /// One entry per site, keyed by siteID compared as an integer; guarded by
        /// m_lockSiteEventInfoListReadWrite because the host may add, update or remove entries
        /// while the timer reads them.
        /// </summary>
        private List<SiteEventInfo> m_siteEventInfoList = new List<SiteEventInfo>();
        /// <summary>
        /// Sixteen analytic slots indexed by the engine id passed to updateSiteAnalyticAlarmInfo;
        /// kept apart from m_siteEventInfoList and never resized.
        /// </summary>
        private SiteEventInfo[] m_siteAnalyticAlarmInfoList = new SiteEventInfo[16];

        /// <summary>
        /// Guards both site lists, the analytic summary status and the timer's recompute; SetImage
        /// also takes it so the image lists are not filled while a tick reads them.
        /// </summary>
        private object m_lockSiteEventInfoListReadWrite = new object();

        /// <summary>
        /// Buffers reused by GetCurrentRamAvailable; the one matching the process pointer size is
        /// passed to the native call.
        /// </summary>
        private MEMORYSTATUS m_memoryStatus = new MEMORYSTATUS();
        private MEMORYSTATUS64 m_memoryStatus64 = new MEMORYSTATUS64();

        private int m_cpuUsage = 0;
        private int m_ramAvailable = 0;
        /// <summary>
        /// Written by the timer recompute; the clear and siren handlers check them before raising
        /// OnClearEvent or OnSirenEvent, and the siren handler can also turn m_sirenEventEnabled
        /// off.
        /// </summary>
        private bool m_clearEventEnabled = false;    
        private bool m_sirenEventEnabled = false;
        /// <summary>
        /// Last values written to the buttons' Enabled property, so Enabled is assigned only when
        /// the state actually changes.
        /// </summary>
        private bool m_prevSirenEventEnabled = false;
        private bool m_prevClearEventEnabled = false;
        /// <summary>
        /// Counts timer ticks between CPU and memory samples; it is reset each time it reaches 20.
        /// </summary>
        private int m_refreshMonitorCounter = 0;

        /// <summary>
        /// Per-row sound switch, indexed by the site matrix row j in the timer; all 16 start true.
        /// It must have at least as many entries as any site matrix has rows.
        /// </summary>
        private bool[] m_enableSiteEventAlert = new bool[16];

        /// <summary>
        /// One site's event snapshot: identifiers plus a matrix whose row index is the integer
        /// value of an event type, as the icon loop reads the row flags by EventTypes value. As a
        /// struct it is copied on assignment, but eventMatrix is an array and stays shared unless
        /// Clone is used.
        /// </summary>
        public struct SiteEventInfo
        {
            /// <summary>
            /// Compared as an integer wherever sites are matched, so it must hold digits.
            /// </summary>
            public string siteID;
            public int camIndex;
            public int sdkIndex;
            /// <summary>
            /// May be null for an entry; the timer skips such entries and updateSiteEventInfo
            /// treats a stored null as changed.
            /// </summary>
            public FenriNia.FenriNia.EventMatrix[][] eventMatrix;

            /// <summary>
            /// Compares identifiers first, then every cell's eventDateTime and status; other cell
            /// fields are ignored. It walks this matrix's shape and indexes info's the same way, so
            /// info must have at least as many rows and cells; updateSiteEventInfo calls
            /// HasSameShape first to ensure that.
            /// </summary>
            public bool IsEqual(SiteEventInfo info)
            {
                if (this.siteID != info.siteID || this.camIndex != info.camIndex || this.sdkIndex != info.sdkIndex)
                {
                    return false;
                }
                // Any differing timestamp counts as a change even when the status is the same, so
                // a re-sent event with a new time still refreshes the stored copy.
                for (int i = 0; i < this.eventMatrix.Length; i++)
                {
                    for (int j = 0; j < this.eventMatrix[i].Length; j++)
                    {
                        if (this.eventMatrix[i][j].eventDateTime != info.eventMatrix[i][j].eventDateTime ||
                            this.eventMatrix[i][j].status != info.eventMatrix[i][j].status)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Makes a copy whose matrix arrays are new, so later changes to the caller's arrays
            /// don't reach the stored entry. Only eventDateTime and status are copied per cell, the
            /// same two fields IsEqual compares.
            /// </summary>
            public SiteEventInfo Clone()
            {
                SiteEventInfo copy = new SiteEventInfo();
                try
                {
                    // With a null source matrix this line throws before anything is copied, and
                    // the catch returns a copy with every field at its default; a null row throws
                    // partway and leaves the identifiers and earlier rows copied.
                    copy.eventMatrix = new FenriNia.FenriNia.EventMatrix[this.eventMatrix.Length][];
                    copy.siteID = this.siteID;
                    copy.sdkIndex = this.sdkIndex;
                    copy.camIndex = this.camIndex;

                    for (int i = 0; i < this.eventMatrix.Length; i++)
                    {
                        copy.eventMatrix[i] = new FenriNia.FenriNia.EventMatrix[this.eventMatrix[i].Length];
                        for (int j = 0; j < this.eventMatrix[i].Length; j++)
                        {
                            copy.eventMatrix[i][j].eventDateTime = this.eventMatrix[i][j].eventDateTime;
                            copy.eventMatrix[i][j].status = this.eventMatrix[i][j].status;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures are only written to the console; the caller still gets the partly
                    // filled copy and cannot tell it apart.
                    Console.WriteLine(e.Message);
                }
                return copy;
            }
        }

        #endregion

        #region Enum

        /// <summary>
        /// Values double as image indexes: the alarm list's six entries are dim, deep green, light
        /// green, red, light green line and red line, so Triggering (3) selects red and Tampering
        /// (5) the red line image. The other lists hold four entries and use only Normal, Triggered
        /// and Triggering.
        /// </summary>
        private enum EventStatusIcon
        {
            Inactive = 0,
            Normal = 1,
            Triggered = 2,
            Triggering = 3,
            Tampered = 4,
            Tampering = 5,
        }

        /// <summary>
        /// Index into the three-image lists: Normal (0) picks the first image and Triggering (2)
        /// the third, e.g. cpu.PNG and cpu_red.PNG in the CPU list. The timer sets only these two
        /// values.
        /// </summary>
        private enum MonitorEventStatusIcon
        {
            Normal = 0,
            Triggered = 1,
            Triggering = 2,
        }

        /// <summary>
        /// Reported by OnEventStatusIconClickedEvent; each value is the position of its picture box
        /// in m_eventStatusPictureBox, so reordering either one changes what a click reports.
        /// </summary>
        public enum GlobalEventTypes
        {
            SystemTamper,
            Alarm,
            Motion,
            VideoLoss,
            HDDUsage,
            PowerFailure,
            OverHeat,
            CPUUsage,
            MemoryTooLow,
            GuardExpired,
            SiteMatrixLost,
            SiteMatrixEvent,
            SureRecEvent,
            SiteCheckEvent,
            VideoAnalytic,
            NetworkLoss,
        }

        #endregion

        #region Structure

        /// <summary>
        /// Sequential layout so the fields line up with the native buffer; sizes are 32-bit for a
        /// 32-bit process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORYSTATUS
        {
            public UInt32 dwLength;
            public UInt32 dwMemoryLoad;
            public UInt32 dwTotalPhys;
            public UInt32 dwAvailPhys;
            public UInt32 dwTotalPageFile;
            public UInt32 dwAvailPageFile;
            public UInt32 dwTotalVirtual;
            public UInt32 dwAvailVirtual;
        }

        /// <summary>
        /// Same layout with 64-bit size fields, chosen when IntPtr.Size is 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORYSTATUS64
        {
            public UInt32 dwLength;
            public UInt32 dwMemoryLoad;
            public UInt64 dwTotalPhys;
            public UInt64 dwAvailPhys;
            public UInt64 dwTotalPageFile;
            public UInt64 dwAvailPageFile;
            public UInt64 dwTotalVirtual;
            public UInt64 dwAvailVirtual; 
        }

        #endregion

        /// <summary>
        /// Both overloads bind to the same native entry point; only the buffer type passed differs.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatus")]
        static extern bool GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);

        [DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatus")]
        static extern bool GlobalMemoryStatus(ref MEMORYSTATUS64 lpBuffer);

        /// <summary>
        /// Native helper returning CPU usage as a whole percentage; GetCurrentCPUUsage wraps it and
        /// the timer calls it every 20th tick.
        /// </summary>
        [DllImport("GetCPUUsageLib.dll")]
        private static extern int GetCPUUsage();

        #region Delegate

        /// <summary>
        /// Carries the GlobalEventTypes value of the clicked icon.
        /// </summary>
        public delegate void EventStatusIconClickedEvent(object sender, GlobalEventTypes globalEventType);
        /// <summary>
        /// Raised after each recompute: the first flag is whether anything asked for clearing, the
        /// second whether anything asked for the siren, the third whether an alert sound is wanted,
        /// and the fourth the current warning flag.
        /// </summary>
        public delegate void AnyAlarmTriggeringEvent(object sender, bool isAnyAlarmTriggering, bool isAnyAlarmTriggered, bool isNeedToShowAlertSound, bool isWarning);
        public delegate void ConfigurationShowEvent(object sender);
        /// <summary>
        /// Receives the siteID of every registered site when a clear request passes the enabled
        /// check.
        /// </summary>
        public delegate void ClearEvent(object sender, List<string> siteIDList);
        /// <summary>
        /// The handler sets isSirenOff to true to have the siren button disabled.
        /// </summary>
        public delegate void SirenEvent(object sender, ref bool isSirenOff);
        #endregion

        #region Public Event

        /// <summary>
        /// The timer and button handlers raise these on the UI thread; ClearAllEvent raises
        /// OnClearEvent on whichever thread calls it.
        /// </summary>
        public event EventStatusIconClickedEvent        OnEventStatusIconClickedEvent;
        public event AnyAlarmTriggeringEvent            OnAnyAlarmTriggeringEvent;
        public event ConfigurationShowEvent             OnConfigurationShowEvent;
        public event ClearEvent                         OnClearEvent;
        public event SirenEvent                         OnSirenEvent;

        #endregion

        #region Public Method
        
        /// <summary>
        /// Init overwrites these; in this code only m_maxNumOfSensor sizes anything, namely the two
        /// flag arrays.
        /// </summary>
        private int m_maxNumOfSensor = 16;
        private int m_maxNumOfHDDEvent = 4;
        private int m_maxNumOfSystemFailureEvent = 2;
        /// <summary>
        /// Written by host threads and cleared by the timer on the UI thread; volatile so the timer
        /// sees each write. While true, the next data-loaded tick recomputes flags, buttons and the
        /// alarm event.
        /// </summary>
        private volatile bool _needToUpdate = false;
        /// <summary>
        /// When false, active icons stay on their red image instead of alternating with the normal
        /// one.
        /// </summary>
        private bool m_isNeedToFlashEventIcon = true;
        /// <summary>
        /// Force the next SetIsSureRecEvent, SetIsSiteCheckEvent and SetIsAnalysticEngineEvent call
        /// to take effect even if the value is unchanged; the clear handlers set them again.
        /// </summary>
        private bool m_isFirstSureRecStatus = true;
        private bool m_isFirstSiteCheckStatus = true;
        private bool m_isFirstVAStatus = true;
        /// <summary>
        /// Worst status across all analytic slots, kept by updateAnalyticGlobalEvent and read by
        /// the timer for the analytic icon.
        /// </summary>
        private FenriNia.FenriNia.EventStatus m_globalAnalyticAlarmStatus = FenriNia.FenriNia.EventStatus.Normal;

        private  PictureBox[] m_eventStatusPictureBox;

        /// <summary>
        /// Set once by SetImage; until then every tick stops after the CPU and memory sampling
        /// step.
        /// </summary>
        private bool m_isDataLoaded = false;

        /// <summary>
        /// Copies of ImageList contents indexed by the status enums, filled once by SetImage. Disk,
        /// guard, site matrix and analytic icons read their ImageList directly instead.
        /// </summary>
        private List<Image> m_alarmImageList = new List<Image>();
        private List<Image> m_motionImageList = new List<Image>();
        private List<Image> m_videoLossImageList = new List<Image>();
        private List<Image> m_cpuUsageImageList = new List<Image>();
        private List<Image> m_memoryUsageImageList = new List<Image>();
        private List<Image> m_systemTamperImageList = new List<Image>();
        private List<Image> m_powerFailureImageList = new List<Image>();
        private List<Image> m_imageListSureRecStatus = new List<Image>();
        private List<Image> m_imageListSiteCheckStatus = new List<Image>();
        private List<Image> m_networkLossImageList = new List<Image>();

        /// <summary>
        /// Taken around every change to a picture box's image, colour or visibility.
        /// </summary>
        private object m_lockImage = new object();
        /// <summary>
        /// Per event-type flags for the current recompute, indexed by the site matrix row; null
        /// until Init, which must run before the first data-loaded tick.
        /// </summary>
        private bool[] m_eventTriggering;
        private bool[] m_eventTriggered;
        /// <summary>
        /// Set from row 2 only: tamper variants of Triggering feed m_alarmTampering, the non-plain
        /// Triggered variants feed m_alarmTampered, and both choose the alarm icon's line images.
        /// </summary>
        private bool m_alarmTampering;
        private bool m_alarmTampered;
        /// <summary>
        /// Flipped at the end of every data-loaded tick; active icons show their red image when it
        /// is true and the normal image when false, so with the 1000 ms interval each phase lasts
        /// one second.
        /// </summary>
        private bool m_toggleEventStatusIcon = false;
        private bool m_cpuUsageTooHigh = false;
        private bool m_memoryUsageTooHigh = false;
        private bool m_isSiteMatrixLost = false;
        private bool m_isSupportSiteMatrixEvent = false;
        private bool m_isSupportSiteCheckEvent = false;
        private bool m_isSupportAnalyticAlarm = false;
        private bool m_isSiteMatrixEvent = false;
        private bool m_isSureRecEvent = false;
        private bool m_isSureRecWarning = false;
        private bool m_isSiteCheckEvent = false;
        private bool m_isAnalyticEngineEvent = false;
        /// <summary>
        /// Last image state applied per icon, so the picture box is only reassigned when the state
        /// changes.
        /// </summary>
        private EventStatusIcon currentGEEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentAlarmEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentMotionEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentVLEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentSTEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentPFEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentDUEventStatus = EventStatusIcon.Normal;
        private EventStatusIcon currentNLEventStatus = EventStatusIcon.Normal;
        /// <summary>
        /// Same role for the two-state monitor icons.
        /// </summary>
        private MonitorEventStatusIcon currentCPUUsageEventStatus = MonitorEventStatusIcon.Normal;
        private MonitorEventStatusIcon currentMemUsageEventStatus = MonitorEventStatusIcon.Normal;
        private MonitorEventStatusIcon currentSiteMatrixLostEventStatus = MonitorEventStatusIcon.Normal;
        private MonitorEventStatusIcon currentSiteMatrixEventEventStatus = MonitorEventStatusIcon.Normal;
        private MonitorEventStatusIcon currentSureRecEventEventStatus = MonitorEventStatusIcon.Normal;
        private MonitorEventStatusIcon currentSiteCheckEventEventStatus = MonitorEventStatusIcon.Normal;

        /// <summary>
        /// Rebuilt from false on every tick; each active source whose alert is enabled turns it on,
        /// and it is passed to OnAnyAlarmTriggeringEvent.
        /// </summary>
        private bool m_isNeedToSoundAlert = false;

        /// <summary>
        /// Loads every ImageList from resources once, fills the List&lt;Image&gt; caches and then
        /// sets m_isDataLoaded, which unlocks icon work in the timer. It may be called repeatedly
        /// from any thread: later calls return at once and off-thread calls are marshalled to the
        /// UI thread. The SetIs methods call it when a flag turns on.
        /// </summary>
        public void SetImage()
        {
            // armDisarmTamperImageList is filled first, so a non-zero count means loading already
            // happened; this check skips the Invoke on later calls.
            if (armDisarmTamperImageList.Images.Count != 0)
            {
                return;
            }
            // Invoke blocks the calling thread until the UI thread has run SetImage, so on return
            // the lists are loaded.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(SetImage));
                return;
            }            
            // Checked again under the lock so two callers can't both load.
            lock (this.m_lockSiteEventInfoListReadWrite)
            {
                if (armDisarmTamperImageList.Images.Count == 0)
                {
                    // Image streams come from the control's embedded resources; the designer only
                    // set size and colour depth, so the lists stay empty until here.
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalEventIndicatorCtrl));

                    // Each list gets its stream and the key names of its entries; positions are
                    // what the status enums index, so the names show which picture each index
                    // holds.
                    this.armDisarmTamperImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("armDisarmTamperImageList.ImageStream")));
                    this.armDisarmTamperImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.armDisarmTamperImageList.Images.SetKeyName(0, "Arm_dim.png");
                    this.armDisarmTamperImageList.Images.SetKeyName(1, "Arm_deepgreen.png");
                    this.armDisarmTamperImageList.Images.SetKeyName(2, "Arm_lightgreen.png");
                    this.armDisarmTamperImageList.Images.SetKeyName(3, "Arm_red.png");
                    this.securitySwitchTamperImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("securitySwitchTamperImageList.ImageStream")));
                    this.securitySwitchTamperImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.securitySwitchTamperImageList.Images.SetKeyName(0, "lockd.png");
                    this.securitySwitchTamperImageList.Images.SetKeyName(1, "lockg.png");
                    this.securitySwitchTamperImageList.Images.SetKeyName(2, "lockl.png");
                    this.securitySwitchTamperImageList.Images.SetKeyName(3, "lockr.png");
                    this.alarmImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("alarmImageList.ImageStream")));
                    this.alarmImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.alarmImageList.Images.SetKeyName(0, "AlarmSensor_dim.png");
                    this.alarmImageList.Images.SetKeyName(1, "AlarmSensor_deepgreen.png");
                    this.alarmImageList.Images.SetKeyName(2, "AlarmSensor_lightgreen.png");
                    this.alarmImageList.Images.SetKeyName(3, "AlarmSensor_red.png");
                    this.alarmImageList.Images.SetKeyName(4, "AlarmSensor_lightgreen_line.png");
                    this.alarmImageList.Images.SetKeyName(5, "AlarmSensor_red_line.png");
                    this.motionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("motionImageList.ImageStream")));
                    this.motionImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.motionImageList.Images.SetKeyName(0, "motion_indicator_dim.png");
                    this.motionImageList.Images.SetKeyName(1, "motion_indicator_deepgreen.png");
                    this.motionImageList.Images.SetKeyName(2, "motion_indicator_lightgreen.png");
                    this.motionImageList.Images.SetKeyName(3, "motion_indicator_red.png");
                    this.videoLossImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("videoLossImageList.ImageStream")));
                    this.videoLossImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.videoLossImageList.Images.SetKeyName(0, "cam_left_dim.png");
                    this.videoLossImageList.Images.SetKeyName(1, "cam_left.png");
                    this.videoLossImageList.Images.SetKeyName(2, "cam_left_viewing.png");
                    this.videoLossImageList.Images.SetKeyName(3, "cam_left_vl.png");
                    this.systemTamperImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("systemTamperImageList.ImageStream")));
                    this.systemTamperImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.systemTamperImageList.Images.SetKeyName(0, "temper_dim.png");
                    this.systemTamperImageList.Images.SetKeyName(1, "temper_green.png");
                    this.systemTamperImageList.Images.SetKeyName(2, "temper_light.png");
                    this.systemTamperImageList.Images.SetKeyName(3, "temper_red.png");
                    this.powerFailureImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("powerFailureImageList.ImageStream")));
                    this.powerFailureImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.powerFailureImageList.Images.SetKeyName(0, "pf_dim.png");
                    this.powerFailureImageList.Images.SetKeyName(1, "pf_green.png");
                    this.powerFailureImageList.Images.SetKeyName(2, "pf_light.png");
                    this.powerFailureImageList.Images.SetKeyName(3, "pf_red.png");
                    this.diskUsageImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("diskUsageImageList.ImageStream")));
                    this.diskUsageImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.diskUsageImageList.Images.SetKeyName(0, "hdd_dim.PNG");
                    this.diskUsageImageList.Images.SetKeyName(1, "hdd.PNG");
                    this.diskUsageImageList.Images.SetKeyName(2, "hdd.PNG");
                    this.diskUsageImageList.Images.SetKeyName(3, "hdd_cross.PNG");
                    this.sirenImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("sirenImageList.ImageStream")));
                    this.sirenImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.sirenImageList.Images.SetKeyName(0, "speaker_dim.png");
                    this.sirenImageList.Images.SetKeyName(1, "speaker.png");
                    this.clearEventImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("clearEventImageList.ImageStream")));
                    this.clearEventImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.clearEventImageList.Images.SetKeyName(0, "alarm_dim.png");
                    this.clearEventImageList.Images.SetKeyName(1, "alarm.png");
                    this.cpuUsageImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cpuUsageImageList.ImageStream")));
                    this.cpuUsageImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.cpuUsageImageList.Images.SetKeyName(0, "cpu.PNG");
                    this.cpuUsageImageList.Images.SetKeyName(1, "cpu_cross.PNG");
                    this.cpuUsageImageList.Images.SetKeyName(2, "cpu_red.PNG");
                    this.memoryUsageImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("memoryUsageImageList.ImageStream")));
                    this.memoryUsageImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.memoryUsageImageList.Images.SetKeyName(0, "memory.PNG");
                    this.memoryUsageImageList.Images.SetKeyName(1, "memory_cross.PNG");
                    this.memoryUsageImageList.Images.SetKeyName(2, "memory_red.PNG");
                    this.guardExpiredImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("guardExpiredImageList.ImageStream")));
                    this.guardExpiredImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.guardExpiredImageList.Images.SetKeyName(0, "1251783952_agent_d_green.png");
                    this.guardExpiredImageList.Images.SetKeyName(1, "1251783952_agent_transpareny.png");
                    this.guardExpiredImageList.Images.SetKeyName(2, "1251783952_agent_l_green.png");
                    this.guardExpiredImageList.Images.SetKeyName(3, "1251783952_agent_red.png");
                    this.siteMatrixLostImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("siteMatrixLostImageList.ImageStream")));
                    this.siteMatrixLostImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.siteMatrixLostImageList.Images.SetKeyName(0, "matrix.png");
                    this.siteMatrixLostImageList.Images.SetKeyName(1, "matrix_trigger.png");
                    this.siteMatrixLostImageList.Images.SetKeyName(2, "matrix_trigger.png");
                    this.siteMatrixEventImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("siteMatrixEventImageList.ImageStream")));
                    this.siteMatrixEventImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.siteMatrixEventImageList.Images.SetKeyName(0, "matrix.png");
                    this.siteMatrixEventImageList.Images.SetKeyName(1, "matrix_event_trigger.png");
                    this.siteMatrixEventImageList.Images.SetKeyName(2, "matrix_event_trigger.png");
                    this.imageListSureRecStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSureRecStatus.ImageStream")));
                    this.imageListSureRecStatus.TransparentColor = System.Drawing.Color.Transparent;
                    this.imageListSureRecStatus.Images.SetKeyName(0, "sureREC.png");
                    this.imageListSureRecStatus.Images.SetKeyName(1, "sureRECError.png");
                    this.imageListSureRecStatus.Images.SetKeyName(2, "sureRECError.png");
                    this.imageListSiteCheckStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSiteCheckStatus.ImageStream")));
                    this.imageListSiteCheckStatus.TransparentColor = System.Drawing.Color.Transparent;
                    this.imageListSiteCheckStatus.Images.SetKeyName(0, "Server-48.png");
                    this.imageListSiteCheckStatus.Images.SetKeyName(1, "Server-48.png");
                    this.imageListSiteCheckStatus.Images.SetKeyName(2, "Server-48.png");
                    this.imageListAnalyticAlarm.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAnalyticAlarm.ImageStream")));
                    this.imageListAnalyticAlarm.TransparentColor = System.Drawing.Color.Transparent;
                    this.imageListAnalyticAlarm.Images.SetKeyName(0, "AnalyticAlarm_dim.png");
                    this.imageListAnalyticAlarm.Images.SetKeyName(1, "AnalyticAlarm.png");
                    this.imageListAnalyticAlarm.Images.SetKeyName(2, "AnalyticAlarm_lightgreen.png");
                    this.imageListAnalyticAlarm.Images.SetKeyName(3, "AnalyticAlarm_red.png");
                    this.networkLossImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("networkLossImageList.ImageStream")));
                    this.networkLossImageList.TransparentColor = System.Drawing.Color.Transparent;
                    this.networkLossImageList.Images.SetKeyName(0, "network_loss_dim.png");
                    this.networkLossImageList.Images.SetKeyName(1, "network_loss_off.png");
                    this.networkLossImageList.Images.SetKeyName(2, "network_loss_triggered.png");
                    this.networkLossImageList.Images.SetKeyName(3, "network_loss_triggering.png");

                    // Caches the alarm images in enum order, e.g. index 3 is the red image used
                    // for Triggering and index 5 the red line image used for Tampering.
                    for (int i = 0; i < alarmImageList.Images.Count; i++)
                    {
                        m_alarmImageList.Add(alarmImageList.Images[i]);
                    }

                    for (int i = 0; i < motionImageList.Images.Count; i++)
                    {
                        m_motionImageList.Add(motionImageList.Images[i]);
                    }

                    for (int i = 0; i < videoLossImageList.Images.Count; i++)
                    {
                        m_videoLossImageList.Add(videoLossImageList.Images[i]);
                    }

                    for (int i = 0; i < cpuUsageImageList.Images.Count; i++)
                    {
                        m_cpuUsageImageList.Add(cpuUsageImageList.Images[i]);
                    }


                    for (int i = 0; i < memoryUsageImageList.Images.Count; i++)
                    {
                        m_memoryUsageImageList.Add(memoryUsageImageList.Images[i]);
                    }

                    for (int i = 0; i < systemTamperImageList.Images.Count; i++)
                    {
                        m_systemTamperImageList.Add(systemTamperImageList.Images[i]);
                    }

                    for (int i = 0; i < powerFailureImageList.Images.Count; i++)
                    {
                        m_powerFailureImageList.Add(powerFailureImageList.Images[i]);
                    }
                    for (int i = 0; i < networkLossImageList.Images.Count; i++)
                    {
                        m_networkLossImageList.Add(networkLossImageList.Images[i]);
                    }
                    for (int i = 0; i < imageListSureRecStatus.Images.Count; i++)
                    {
                        m_imageListSureRecStatus.Add(imageListSureRecStatus.Images[i]);
                    }
                    for (int i = 0; i < imageListSiteCheckStatus.Images.Count; i++)
                    {
                        m_imageListSiteCheckStatus.Add(imageListSiteCheckStatus.Images[i]);
                    }
                    // Set last, after every cache is filled, so a tick never indexes a partly
                    // filled list.
                    m_isDataLoaded = true;
                }
            }
        }

        /// <summary>
        /// The Set and Get pairs below only store and return flags and none sets _needToUpdate;
        /// icon code reads some of them every tick, but button and sound decisions wait for the
        /// next recompute requested by something else.
        /// </summary>
        public void SetEnableGlobalAlert(bool enable)
        {
            m_enableGlobalAlert = enable;
        }

        public void SetEnableCPUAlert(bool enable)
        {
            m_enableCPUAlert = enable;
        }

        /// <summary>
        /// Pass false to let high CPU count as an alarm; while true it is ignored everywhere,
        /// whatever m_enableCPUAlert says.
        /// </summary>
        public void SetTempDisableCPUAlert(bool disable)
        {
            m_tempDisableCPUAlert = disable;
        }

        public void SetEnableMemAlert(bool enable)
        {
            m_enableMemAlert = enable;
        }

        public void SetEnableSMLostAlert(bool enable)
        {
            m_enableSMLostAlert = enable;
        }

        public void SetEnableSMEventAlert(bool enable)
        {
            m_enableSMEventAlert = enable;
        }

        public void SetEnableSREventAlert(bool enable)
        {
            m_enableSREventAlert = enable;
        }

        public void SetEnableSCEventAlert(bool enable)
        {
            m_enableSCEventAlert = enable;
        }

        /// <summary>
        /// Stores the caller's array itself, not a copy; later edits by the caller take effect at
        /// once, and the array must cover every site matrix row.
        /// </summary>
        public void SetEnableSiteEventAlert(bool[] enable)
        {
            m_enableSiteEventAlert = enable;
        }

        public void SetEnableVideoAnalyticAlert(bool enable)
        {
            m_enableVAEventAlert = enable;
        }

        public bool GetEnableGlobalAlert()
        {
            return m_enableGlobalAlert;
        }

        public bool GetEnableCPUAlert()
        {
            return m_enableCPUAlert;
        }

        public bool GetEnableMemAlert()
        {
            return m_enableMemAlert;
        }
        
        public bool GetEnableSMLostAlert()
        {
            return m_enableSMLostAlert;
        }

        public bool GetEnableSMEventAlert()
        {
            return m_enableSMEventAlert;
        }

        public bool GetEnableSREventAlert()
        {
            return m_enableSREventAlert;
        }

        public bool GetEnableSCEventAlert()
        {
            return m_enableSCEventAlert;
        }

        /// <summary>
        /// Returns the live array, so writes through it change the sound switches directly.
        /// </summary>
        public bool[] GetEnableSiteEventAlert()
        {
            return m_enableSiteEventAlert;
        }

        public bool GetEnableVideoAnalyticAlert()
        {
            return m_enableVAEventAlert;
        }

        /// <summary>
        /// Adds a site only if no entry has the same integer siteID; a duplicate is ignored even if
        /// its matrix differs, so changes go through updateSiteEventInfo. The struct is stored as
        /// passed, sharing its eventMatrix arrays with the caller.
        /// </summary>
        public void addSiteEventInfo(SiteEventInfo siteEventInfo)
        {
            lock (this.m_lockSiteEventInfoListReadWrite)
            {
                bool bExist = false;
                for (int i = 0; i < m_siteEventInfoList.Count; i++)
                {
                    // IDs are compared as integers, so "7" and "007" match; a null ID converts to
                    // 0 and a non-numeric one throws FormatException, leaving the list unchanged.
                    if (Convert.ToInt32(m_siteEventInfoList[i].siteID) == Convert.ToInt32(siteEventInfo.siteID))
                    {
                        bExist = true;
                        break;
                    }
                }

                if (bExist == false)
                {
                    m_siteEventInfoList.Add(siteEventInfo);
                    this._needToUpdate = true;
                }
            }
        }

        /// <summary>
        /// Resets every analytic cell to Normal with the current time and the summary to Normal. It
        /// does not set _needToUpdate; the analytic icon follows on the next tick, but buttons and
        /// the alarm event wait for the next recompute.
        /// </summary>
        public void clearAllAnalyticEvent()
        {            
            lock (this.m_lockSiteEventInfoListReadWrite)
            {                
                DateTime nowTime = DateTime.Now;

                for (int ev = 0; ev < this.m_siteAnalyticAlarmInfoList.Length; ev++)
                {
                    for (int i = 0; i < this.m_siteAnalyticAlarmInfoList[ev].eventMatrix.Length; i++)
                    {
                        // Analytic rows have one cell, so only column 0 is reset.
                        this.m_siteAnalyticAlarmInfoList[ev].eventMatrix[i][0].eventDateTime = nowTime;
                        this.m_siteAnalyticAlarmInfoList[ev].eventMatrix[i][0].status = FenriNia.FenriNia.EventStatus.Normal;
                    }
                }
                
                this.m_globalAnalyticAlarmStatus = FenriNia.FenriNia.EventStatus.Normal;
            }
        }

        /// <summary>
        /// Resets only the listed analytic slots, then recomputes the summary from all sixteen.
        /// Each element must be a boxed int within 0 to 15.
        /// </summary>
        public void clearAnalyticEventByIdxArr(object[] idxArr)
        {
            lock (this.m_lockSiteEventInfoListReadWrite)
            {                
                DateTime nowTime = DateTime.Now;
                int ev = -1;

                for (int j = 0; j < idxArr.Length; j++)
                {
                    // A boxed value of another type, such as a long, fails this unboxing cast with
                    // InvalidCastException.
                    ev = (int)idxArr[j];

                    for (int i = 0; i < this.m_siteAnalyticAlarmInfoList[ev].eventMatrix.Length; i++)
                    {
                        this.m_siteAnalyticAlarmInfoList[ev].eventMatrix[i][0].eventDateTime = nowTime;
                        this.m_siteAnalyticAlarmInfoList[ev].eventMatrix[i][0].status = FenriNia.FenriNia.EventStatus.Normal;
                    }
                }
                // Slots not listed may still hold Triggering or Triggered, so the summary is
                // recomputed rather than set to Normal as clearAllAnalyticEvent does.
                updateAnalyticGlobalEvent();
            }
        }

        /// <summary>
        /// Records one analytic event for slot engId: identifiers are overwritten, the row's time
        /// is always stored, and a status change also refreshes the summary and requests a
        /// recompute.
        /// </summary>
        public void updateSiteAnalyticAlarmInfo(int engId, FenriNia.FenriNia.EventTypes eventType, FenriNia.FenriNia.EventMatrix eventMatrix, string siteId, int sdkIdx, int camIdx)
        {
            // Logged before taking the lock, so even an event later rejected by an out-of-range
            // index is printed.
            System.Console.WriteLine("Global event indicator event received, Type : {0}, status : {3}, sdkIdx : {1}, siteID : {2}", eventType.ToString(), sdkIdx, siteId, eventMatrix.status);
            
            lock (this.m_lockSiteEventInfoListReadWrite)
            {
                // engId must be 0 to 15, the slots created in the constructor.
                this.m_siteAnalyticAlarmInfoList[engId].sdkIndex = sdkIdx;
                this.m_siteAnalyticAlarmInfoList[engId].siteID = siteId;
                this.m_siteAnalyticAlarmInfoList[engId].camIndex = camIdx;
                // Event type values start at 1000, so 1000 maps to row 0 and 1004 to row 4; any
                // other value is outside the five rows and throws IndexOutOfRangeException.
                int eventIdx = (int)eventType - 1000;
                this.m_siteAnalyticAlarmInfoList[engId].eventMatrix[eventIdx][0].eventDateTime = eventMatrix.eventDateTime;
                // A repeat of the current status only updates the time; no recompute is requested.
                if (this.m_siteAnalyticAlarmInfoList[engId].eventMatrix[eventIdx][0].status != eventMatrix.status)
                {
                    this.m_siteAnalyticAlarmInfoList[engId].eventMatrix[eventIdx][0].status = eventMatrix.status;
                    updateAnalyticGlobalEvent();
                    this._needToUpdate = true;
                }
            }
        }

        /// <summary>
        /// Scans all 16 slots by 5 rows. Triggering wins over everything and Triggered only over
        /// Normal: slots holding Triggered and Normal give Triggered, Triggered and Triggering give
        /// Triggering. Both callers hold m_lockSiteEventInfoListReadWrite.
        /// </summary>
        private void updateAnalyticGlobalEvent()
        {
            int numOfAnalyticEvent = 5;
            FenriNia.FenriNia.EventStatus result = FenriNia.FenriNia.EventStatus.Normal;
            for (int i = 0; i < this.m_siteAnalyticAlarmInfoList.Length; i++)
            {
                for (int j = 0; j < numOfAnalyticEvent; j++)
                {
                    FenriNia.FenriNia.EventStatus status = this.m_siteAnalyticAlarmInfoList[i].eventMatrix[j][0].status;
                    // Once Triggering is found it stays, because the Triggered branch applies only
                    // while result is still Normal.
                    if (status == FenriNia.FenriNia.EventStatus.Triggering)
                    {                      
                        result = FenriNia.FenriNia.EventStatus.Triggering;
                    }
                    else if (status == FenriNia.FenriNia.EventStatus.Triggered
                        && result == FenriNia.FenriNia.EventStatus.Normal)
                    {
                        result = FenriNia.FenriNia.EventStatus.Triggered;
                    }                    
                }
            }
            this.m_globalAnalyticAlarmStatus = result;
        }

        /// <summary>
        /// Replaces a known site's entry with a clone of siteEventInfo when anything differs;
        /// unknown sites are ignored, so addSiteEventInfo must come first.
        /// </summary>
        public void updateSiteEventInfo(SiteEventInfo siteEventInfo)
        {
            lock (this.m_lockSiteEventInfoListReadWrite)
            {
                for (int i = 0; i < m_siteEventInfoList.Count; i++)
                {
                    // Same integer ID comparison as addSiteEventInfo.
                    if (Convert.ToInt32(m_siteEventInfoList[i].siteID) == Convert.ToInt32(siteEventInfo.siteID))
                    {
                        bool bDifferent = false;
                        // A stored entry without a matrix, or with a matrix of another shape,
                        // always counts as changed; only matrices of the same shape reach IsEqual.
                        if (m_siteEventInfoList[i].eventMatrix != null)
                        {
                            // siteEventInfo.eventMatrix must not be null here, since HasSameShape
                            // reads its Length.
                            if (!HasSameShape(siteEventInfo.eventMatrix, m_siteEventInfoList[i].eventMatrix) ||
                                !siteEventInfo.IsEqual(m_siteEventInfoList[i]))
                            {
                                bDifferent = true;
                            }
                        }
                        else
                        {
                            bDifferent = true;
                        }

                        if (bDifferent)
                        {
                            // Stored as a clone so the caller can keep reusing its matrix arrays
                            // without changing the stored state behind the comparison.
                            m_siteEventInfoList[i] = siteEventInfo.Clone();
                            this._needToUpdate = true;
                        }

                        // IDs are kept unique by addSiteEventInfo, so the first match is the only
                        // one.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// True when both matrices have the same number of rows and cells in each row.
        /// </summary>
        private static bool HasSameShape(FenriNia.FenriNia.EventMatrix[][] a, FenriNia.FenriNia.EventMatrix[][] b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                // Every row of both matrices must be non-null, since each row's Length is read.
                if (a[i].Length != b[i].Length)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only forces a recompute on the next data-loaded tick without changing any data.
        /// </summary>
        public void Reload()
        {
            lock (this.m_lockSiteEventInfoListReadWrite)
            {                
                this._needToUpdate = true;
            }
        }

        /// <summary>
        /// Finds the entry by integer siteID and removes it; only the argument's ID is used.
        /// Removing an unknown site does nothing and requests no recompute.
        /// </summary>
        public void removeSiteEventInfo(SiteEventInfo siteEventInfo)
        {
            lock (this.m_lockSiteEventInfoListReadWrite)
            {
                bool bExist = false;
                int index = 0;
                for (int i = 0; i < m_siteEventInfoList.Count; i++)
                {
                    if (Convert.ToInt32(m_siteEventInfoList[i].siteID) == Convert.ToInt32(siteEventInfo.siteID))
                    {
                        bExist = true;
                        index = i;
                        break;
                    }
                }

                if (bExist == true)
                {
                    m_siteEventInfoList.RemoveAt(index);
                    this._needToUpdate = true;
                }
            }
        }

        /// <summary>
        /// Must run before the timer first does icon work: it allocates the flag arrays indexed by
        /// site matrix row and event type value. Calling it again discards the current flags until
        /// the next recompute.
        /// </summary>
        public void Init(int maxNumOfSensor, int maxNumOfHDDEvent, int maxNumOfSystemFailureEvent)
        {            
            m_maxNumOfSensor = maxNumOfSensor;
            m_maxNumOfHDDEvent = maxNumOfHDDEvent;
            m_maxNumOfSystemFailureEvent = maxNumOfSystemFailureEvent;
            m_eventTriggering = new bool[m_maxNumOfSensor];
            m_eventTriggered = new bool[m_maxNumOfSensor];
        }

        /// <summary>
        /// Starts the WinForms timer, whose ticks run on the UI thread every 1000 ms.
        /// </summary>
        public void Begin()
        {
            updateInfoTimer.Start();
        }

        public void Stop()
        {
            updateInfoTimer.Stop();
        }

        /// <summary>
        /// Takes effect on the next tick; with flashing off, active icons move to and stay on their
        /// red image.
        /// </summary>
        public void SetNeedToFlashEventIcon(bool need)
        {
            m_isNeedToFlashEventIcon = need;
        }

        /// <summary>
        /// Acts only on a change; loading images when the flag turns on lets the timer draw it. The
        /// icon and clear button respond only while m_isSupportSiteMatrixEvent is set.
        /// </summary>
        public void SetIsSiteMatrixLost(bool isSiteMatrixLost)
        {
            if (m_isSiteMatrixLost != isSiteMatrixLost)
            {
                if (isSiteMatrixLost) SetImage(); 
                m_isSiteMatrixLost = isSiteMatrixLost;
                _needToUpdate = true;
            }
        }

        public void SetIsSiteMatrixEvent(bool isSiteMatrixEvent)
        {
            if (m_isSiteMatrixEvent != isSiteMatrixEvent)
            {
                if (isSiteMatrixEvent) SetImage(); 
                m_isSiteMatrixEvent = isSiteMatrixEvent;
                _needToUpdate = true;
            }
        }

        /// <summary>
        /// Acts on a change of either flag or on the first call after construction or a clear; a
        /// warning shows a steady yellow background, an event a flashing red one.
        /// </summary>
        public void SetIsSureRecEvent(bool isSureRecEvent, bool isSureRecWarning)
        {
            if ((m_isSureRecEvent != isSureRecEvent) || m_isFirstSureRecStatus || (m_isSureRecWarning != isSureRecWarning))
            {
                // SetImage runs only when a flag is on, so image loading waits for the first
                // active event.
                if (isSureRecEvent || isSureRecWarning) SetImage();                
                m_isFirstSureRecStatus = false;
                m_isSureRecEvent = isSureRecEvent;
                m_isSureRecWarning = isSureRecWarning;
                _needToUpdate = true;
            }
        }

        public bool GetIsSureRecEvent()
        {
            return m_isSureRecEvent;
        }

        /// <summary>
        /// Like SetIsSiteMatrixLost, but the first call after construction or a clear always
        /// requests a recompute, even when the value is unchanged.
        /// </summary>
        public void SetIsSiteCheckEvent(bool isSiteCheckEvent)
        {
            if (m_isSiteCheckEvent != isSiteCheckEvent || m_isFirstSiteCheckStatus)
            {
                if (isSiteCheckEvent) SetImage();     
                m_isFirstSiteCheckStatus = false;
                m_isSiteCheckEvent = isSiteCheckEvent;
                _needToUpdate = true;
            }
        }

        /// <summary>
        /// Same pattern for the analytic engine flag; a true flag enables the clear button even
        /// without analytic support, while the red icon and the sound need
        /// m_isSupportAnalyticAlarm.
        /// </summary>
        public void SetIsAnalysticEngineEvent(bool isVAEvent)
        {
            if (m_isAnalyticEngineEvent != isVAEvent || m_isFirstVAStatus)
            {
                if (isVAEvent) SetImage();                
                m_isFirstVAStatus = false;
                m_isAnalyticEngineEvent = isVAEvent;
                _needToUpdate = true;
            }
        }

        /// <summary>
        /// Shows or hides both site matrix icons; the timer skips their icon and clear-button logic
        /// while this is false.
        /// </summary>
        public void SetIsSupportSiteMatrixEvent(bool isSupport)
        {
            m_isSupportSiteMatrixEvent = isSupport;
            // Enabled and Visible both follow support; the Visible writes happen under m_lockImage
            // like other picture box changes.
            siteMatrixLostPictureBox.Enabled = m_isSupportSiteMatrixEvent;
            siteMatrixEventEventPictureBox.Enabled = m_isSupportSiteMatrixEvent;
            lock (m_lockImage)
            {
                siteMatrixLostPictureBox.Visible = m_isSupportSiteMatrixEvent;
                siteMatrixEventEventPictureBox.Visible = m_isSupportSiteMatrixEvent;
            }
        }      

        /// <summary>
        /// The site check sound and icon also depend on this flag, though the site check flag
        /// enables the clear button regardless.
        /// </summary>
        public void SetIsSupportSiteCheckEvent(bool isSupport)
        {
            m_isSupportSiteCheckEvent = isSupport;
            pictureBoxSiteCheckStatus.Enabled = m_isSupportSiteCheckEvent;
            lock (m_lockImage)
            {
                pictureBoxSiteCheckStatus.Visible = m_isSupportSiteCheckEvent;
            }
        }

        /// <summary>
        /// Also gates the analytic slot scan in the recompute, the analytic sound alert and the
        /// icon update.
        /// </summary>
        public void SetIsSupportAnalyticEvent(bool isSupport)
        {
            m_isSupportAnalyticAlarm = isSupport;
            pictureBoxAnalyticAlarm.Enabled = m_isSupportAnalyticAlarm;
            lock (m_lockImage)
            {
                pictureBoxAnalyticAlarm.Visible = m_isSupportAnalyticAlarm;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Every 20th tick samples CPU and memory; once images are loaded, a tick with
        /// _needToUpdate set recomputes event flags, buttons and the alarm event, and every loaded
        /// tick redraws icons from the last computed flags so active ones alternate.
        /// </summary>
        private void updateInfoTimer_Tick(object sender, EventArgs e)
        {
            // Starts false each tick, so a sound request from a CPU or memory sample lasts only
            // for the tick in which the sample was taken.
            m_isNeedToSoundAlert = false;

            lock (this.m_lockSiteEventInfoListReadWrite)
            {                
                // Do not update this machine information every second (will overload this machine)
                m_refreshMonitorCounter++;
                // With a 1000 ms interval, CPU and memory are sampled every 20 seconds; the paint
                // handlers draw the values, so both boxes are invalidated right after sampling.
                if (m_refreshMonitorCounter == 20)
                {
                    m_refreshMonitorCounter = 0;
                    // Math.Round rounds half to even: 199.5 MB becomes 200 and so does not count
                    // as low, and 200.5 MB also becomes 200.
                    m_cpuUsage = Convert.ToInt32(Math.Round(GetCurrentCPUUsage()));
                    m_ramAvailable = Convert.ToInt32(Math.Round(GetCurrentRamAvailable()));
                    lock (m_lockImage)
                    {
                        cpuUsageHighPictureBox.Invalidate();
                        memoryLowPictureBox.Invalidate();
                    }
                    // High CPU always sets the flag and requests a recompute; whether it sounds,
                    // lights the icon or enables clear depends on m_enableCPUAlert and
                    // m_tempDisableCPUAlert.
                    if (m_cpuUsage > MAX_CPU_USAGE_IN_PERCENT)
                    {
                        this._needToUpdate = true;

                        m_cpuUsageTooHigh = true;

                        // The temporary disable blocks the sound even when m_enableCPUAlert is on.
                        if (!m_isNeedToSoundAlert && m_enableCPUAlert && !m_tempDisableCPUAlert)
                        {
                            m_isNeedToSoundAlert = true;
                        }
                    }
                    else
                    {
                        // A recompute is requested only on the falling edge, so steady normal
                        // readings cause none.
                        if (m_cpuUsageTooHigh == true)
                        {
                            m_cpuUsageTooHigh = false;
                            this._needToUpdate = true;
                        }
                    }

                    // Same pattern for free memory, without a temporary disable.
                    if (m_ramAvailable < MIN_MEMORY_AVAILABLE_IN_MB)
                    {
                        this._needToUpdate = true;

                        m_memoryUsageTooHigh = true;

                        // Only m_enableMemAlert gates this sound.
                        if (!m_isNeedToSoundAlert && m_enableMemAlert)
                        {
                            m_isNeedToSoundAlert = true;
                        }
                    }
                    else
                    {
                        if (m_memoryUsageTooHigh == true)
                        {
                            m_memoryUsageTooHigh = false;
                            this._needToUpdate = true;
                        }
                    }
                }

                // Everything below waits for SetImage; until then the tick returns after sampling
                // and _needToUpdate stays set, so the first loaded tick processes all pending
                // changes.
                if (m_isDataLoaded)
                {
                    if (this._needToUpdate)
                    {
                        // Flags are rebuilt from scratch on each recompute, so an event gone from
                        // every site clears its icon.
                        for (int i = 0; i < m_eventTriggering.Length; i++)
                        {
                            m_eventTriggering[i] = false;
                            m_eventTriggered[i] = false;
                        }
                        m_alarmTampering = false;
                        m_alarmTampered = false;

                        // i: site Index
                        for (int i = 0; i < m_siteEventInfoList.Count; i++)
                        {
                            // Entries whose matrix is null contribute nothing.
                            FenriNia.FenriNia.EventMatrix[][] eventMatrix = m_siteEventInfoList[i].eventMatrix;
                            if (eventMatrix != null)
                            {
                                // j: event Index
                                for (int j = 0; j < eventMatrix.Length; j++)
                                {
                                    // k: cam index
                                    for (int k = 0; k < eventMatrix[j].Length; k++)
                                    {
                                        // Tamper variants of Triggering count as triggering for
                                        // the row and the Ignore and Faulty variants of Triggered
                                        // as triggered; any other status leaves the row's flags
                                        // unchanged.
                                        switch (eventMatrix[j][k].status)
                                        {
                                            case FenriNia.FenriNia.EventStatus.Triggering:
                                            case FenriNia.FenriNia.EventStatus.Tampering:
                                            case FenriNia.FenriNia.EventStatus.TamperingIgnore:
                                            case FenriNia.FenriNia.EventStatus.TamperingFaulty:
                                            case FenriNia.FenriNia.EventStatus.TamperingDeactivated:
                                                {
                                                    // One cell in any site is enough to mark the whole
                                                    // row.
                                                    m_eventTriggering[j] = true;
                                                    // Row 2 also tracks the tamper variants separately
                                                    // for the alarm icon's line images; plain Triggering
                                                    // sets only the row flag.
                                                    if (j == 2)
                                                    {
                                                        if (eventMatrix[j][k].status == FenriNia.FenriNia.EventStatus.TamperingIgnore ||
                                                            eventMatrix[j][k].status == FenriNia.FenriNia.EventStatus.TamperingFaulty ||
                                                            eventMatrix[j][k].status == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                        {
                                                            m_alarmTampering = true;
                                                        }
                                                    }
                                                    // Sounds only when the master switch and this row's
                                                    // switch are both on; one qualifying cell is enough.
                                                    if (!m_isNeedToSoundAlert && m_enableGlobalAlert && m_enableSiteEventAlert[j])
                                                    {
                                                        m_isNeedToSoundAlert = true;
                                                    }
                                                }
                                                break;

                                            case FenriNia.FenriNia.EventStatus.Triggered:
                                            case FenriNia.FenriNia.EventStatus.TriggeredIgnore:
                                            case FenriNia.FenriNia.EventStatus.TriggeredFaulty:
                                                {
                                                    // Triggered and triggering flags are independent, so
                                                    // a row can have both when different cells differ.
                                                    m_eventTriggered[j] = true;

                                                    // For row 2, TriggeredIgnore or TriggeredFaulty mark
                                                    // the alarm as tampered; plain Triggered does not.
                                                    if (j == 2)
                                                    {
                                                        if (eventMatrix[j][k].status != FenriNia.FenriNia.EventStatus.Triggered)
                                                        {
                                                            m_alarmTampered = true;
                                                        }
                                                    }

                                                    if (!m_isNeedToSoundAlert && m_enableGlobalAlert && m_enableSiteEventAlert[j])
                                                    {
                                                        m_isNeedToSoundAlert = true;
                                                    }
                                                }
                                                break;
                                        } // switch
                                    } // for k
                                } // for j
                            } // if (eventMatrix != null)
                        } // for i
                    }

                    // Uses the flags just rebuilt to decide the buttons and the alarm event.
                    if (this._needToUpdate)
                    {
                        // clear event
                        bool clearEventEnabled = false;
                        bool sirenEventEnabled = false;
                        bool isAlertNeeded = false;

                        // Any Triggering analytic cell asks for clear and any Triggered one for
                        // siren; both set isAlertNeeded for the sound check below.
                        if (m_isSupportAnalyticAlarm)
                        {
                            int numEvent = 5;
                            for (int ev = 0; ev < m_siteAnalyticAlarmInfoList.Length; ev++)
                            {
                                for (int i = 0; i < numEvent; i++)
                                {
                                    FenriNia.FenriNia.EventStatus status =
                                        m_siteAnalyticAlarmInfoList[ev].eventMatrix[i][0].status;
                                    if (status == FenriNia.FenriNia.EventStatus.Triggering)
                                    {
                                        clearEventEnabled = true;
                                        isAlertNeeded = true;
                                    }
                                    else if (status == FenriNia.FenriNia.EventStatus.Triggered)
                                    {
                                        // Only Triggered analytic cells feed the siren decision
                                        // from this block.
                                        sirenEventEnabled = true;
                                        isAlertNeeded = true;
                                    }
                                }
                            }
                        }
                        // A tampering alarm already enables clear, and the triggering and
                        // triggered loops are skipped, so the siren then comes only from analytic
                        // slots.
                        if (m_alarmTampering)
                        {
                            clearEventEnabled = true;
                        }
                        else
                        {                            
                            // Any triggering row enables clear and any triggered row enables
                            // siren.
                            for (int i = 0; i < m_eventTriggering.Length; i++)
                            {
                                if (m_eventTriggering[i])
                                {
                                    clearEventEnabled = true;
                                    break;
                                }
                            }
                            // Both loops use the length of m_eventTriggering, which equals that of
                            // m_eventTriggered because Init sizes them together.
                            for (int i = 0; i < m_eventTriggering.Length; i++)
                            {
                                if (m_eventTriggered[i])
                                {
                                    sirenEventEnabled = true;
                                    break;
                                }
                            }
                        }

                        // The boolean site flags feed clear directly; their sound checks also need
                        // their enable switch, and site check also its support flag.
                        clearEventEnabled |= m_isSureRecEvent;
                        if (!m_isNeedToSoundAlert && m_enableSREventAlert && m_isSureRecEvent)
                        {
                            m_isNeedToSoundAlert = true;
                        }

                        clearEventEnabled |= m_isSiteCheckEvent;
                        // Without site check support the flag still enables clear here but never
                        // sounds.
                        if (!m_isNeedToSoundAlert && m_enableSCEventAlert && m_isSiteCheckEvent && m_isSupportSiteCheckEvent)
                        {
                            m_isNeedToSoundAlert = true;
                        }

                        clearEventEnabled |= m_isAnalyticEngineEvent;
                        // An analytic alert sounds for the engine flag or any active slot, but
                        // only when analytic support is on.
                        if (!m_isNeedToSoundAlert && m_enableVAEventAlert)
                        {
                            if (m_isAnalyticEngineEvent || isAlertNeeded)
                            {
                                if (m_isSupportAnalyticAlarm) { m_isNeedToSoundAlert = true; }    
                            }
                        }

                        // Site matrix flags are considered only if nothing above asked for clear,
                        // so their sound checks are skipped whenever another source already
                        // enabled clearing.
                        if (m_isSupportSiteMatrixEvent && !clearEventEnabled)
                        {
                            clearEventEnabled = m_isSiteMatrixLost || m_isSiteMatrixEvent;
                            if (!m_isNeedToSoundAlert && m_enableSMLostAlert && m_isSiteMatrixLost)
                            {
                                m_isNeedToSoundAlert = true;
                            }
                            // Lost is checked first, but either alone is enough to sound.
                            if (!m_isNeedToSoundAlert && m_enableSMEventAlert && m_isSiteMatrixEvent)
                            {
                                m_isNeedToSoundAlert = true;
                            }
                        }

                        // CPU and memory are the last clear reasons checked; their sound is
                        // handled in the sampling step.
                        if (!clearEventEnabled)
                        {
                            if (m_enableCPUAlert && m_cpuUsageTooHigh && !m_tempDisableCPUAlert)
                            {
                                clearEventEnabled = true;
                            }
                            else if (m_enableMemAlert && m_memoryUsageTooHigh)
                            {
                                clearEventEnabled = true;
                            }
                        }

                        // Both buttons follow the same rule: enabled when anything asks for clear
                        // or siren. E.g. only a triggered motion row gives clear false and siren
                        // true, so both fields become true.
                        m_clearEventEnabled = (clearEventEnabled) ? true : sirenEventEnabled;
                        m_sirenEventEnabled = (clearEventEnabled) ? true : sirenEventEnabled;

                        // Enabled is written only on change; the siren click can turn
                        // m_sirenEventEnabled off between recomputes.
                        if (m_prevSirenEventEnabled != m_sirenEventEnabled)
                        {
                            buttonSiren.Enabled = m_sirenEventEnabled;
                            m_prevSirenEventEnabled = m_sirenEventEnabled;
                        }
                        if (m_prevClearEventEnabled != m_clearEventEnabled)
                        {
                            btnClearEvent.Enabled = m_clearEventEnabled;
                            m_prevClearEventEnabled = m_clearEventEnabled;
                        }

                        // Passes the raw decisions, not the combined button state: in the example
                        // above the handler gets false for triggering and true for triggered.
                        if (OnAnyAlarmTriggeringEvent != null)
                        {
                            OnAnyAlarmTriggeringEvent(this, clearEventEnabled, sirenEventEnabled, m_isNeedToSoundAlert, m_isSureRecWarning);
                        }
                    }

                    // These states are drawn on every loaded tick, not just on recompute; the
                    // warning takes priority over the event.
                    if (m_isSureRecEvent || m_isSureRecWarning)
                    {
                        if (m_isSureRecWarning)
                        {
                            lock (m_lockImage)
                            {
                                // A warning shows steady yellow, without flashing.
                                pictureBoxSureRecStatus.BackColor = Color.Yellow;
                            }
                        }
                        else
                        {
                            // Flashing: red when the toggle is on or flashing is off, transparent
                            // otherwise; the status field keeps the colour from being reassigned
                            // each tick.
                            if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                            {
                                if (this.currentSureRecEventEventStatus != MonitorEventStatusIcon.Triggering)
                                {
                                    currentSureRecEventEventStatus = MonitorEventStatusIcon.Triggering;
                                    lock (m_lockImage)
                                    {
                                        pictureBoxSureRecStatus.BackColor = Color.Red;
                                    }
                                }
                            }
                            else
                            {
                                if (this.currentSureRecEventEventStatus != MonitorEventStatusIcon.Normal)
                                {
                                    currentSureRecEventEventStatus = MonitorEventStatusIcon.Normal;
                                    lock (m_lockImage)
                                    {
                                        pictureBoxSureRecStatus.BackColor = Color.Transparent;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only the status field is reset here; the colour is written below
                        // regardless.
                        if (this.currentSureRecEventEventStatus != MonitorEventStatusIcon.Normal)
                        {
                            currentSureRecEventEventStatus = MonitorEventStatusIcon.Normal;
                        }
                        // With neither flag set, the background is set to transparent every tick,
                        // which also removes the yellow once the warning ends.
                        lock (m_lockImage)
                        {
                            pictureBoxSureRecStatus.BackColor = Color.Transparent;
                        }
                    }

                    // Site check uses the same flash pattern, swapping BackgroundImage from the
                    // cached list at index 2 (Triggering) and 0 (Normal).
                    if (m_isSupportSiteCheckEvent)
                    {
                        if (m_isSiteCheckEvent)
                        {
                            if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                            {
                                if (currentSiteCheckEventEventStatus != MonitorEventStatusIcon.Triggering)
                                {
                                    currentSiteCheckEventEventStatus = MonitorEventStatusIcon.Triggering;
                                    lock (m_lockImage)
                                    {
                                        // GetHashCode on an int-based enum returns its underlying
                                        // value, so Triggering gives 2.
                                        pictureBoxSiteCheckStatus.BackgroundImage = m_imageListSiteCheckStatus[MonitorEventStatusIcon.Triggering.GetHashCode()];
                                    }
                                }
                            }
                            else
                            {
                                if (this.currentSiteCheckEventEventStatus != MonitorEventStatusIcon.Normal)
                                {
                                    currentSiteCheckEventEventStatus = MonitorEventStatusIcon.Normal;
                                    lock (m_lockImage)
                                    {
                                        pictureBoxSiteCheckStatus.BackgroundImage = m_imageListSiteCheckStatus[MonitorEventStatusIcon.Normal.GetHashCode()];
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.currentSiteCheckEventEventStatus != MonitorEventStatusIcon.Normal)
                            {
                                currentSiteCheckEventEventStatus = MonitorEventStatusIcon.Normal;
                                lock (m_lockImage)
                                {
                                    pictureBoxSiteCheckStatus.BackgroundImage = m_imageListSiteCheckStatus[MonitorEventStatusIcon.Normal.GetHashCode()];
                                }
                            }
                        }
                    }

                    // The two site matrix icons flash independently by the same rule and read
                    // their ImageList directly.
                    if (m_isSupportSiteMatrixEvent)
                    {
                        if (m_isSiteMatrixLost)
                        {
                            if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                            {
                                if (currentSiteMatrixLostEventStatus != MonitorEventStatusIcon.Triggering)
                                {
                                    currentSiteMatrixLostEventStatus = MonitorEventStatusIcon.Triggering;
                                    lock (m_lockImage)
                                    {
                                        siteMatrixLostPictureBox.BackgroundImage = siteMatrixLostImageList.Images[MonitorEventStatusIcon.Triggering.GetHashCode()];
                                    }
                                }
                            }
                            else
                            {
                                if (this.currentSiteMatrixLostEventStatus != MonitorEventStatusIcon.Normal)
                                {
                                    currentSiteMatrixLostEventStatus = MonitorEventStatusIcon.Normal;
                                    lock (m_lockImage)
                                    {
                                        siteMatrixLostPictureBox.BackgroundImage = siteMatrixLostImageList.Images[MonitorEventStatusIcon.Normal.GetHashCode()];
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.currentSiteMatrixLostEventStatus != MonitorEventStatusIcon.Normal)
                            {
                                currentSiteMatrixLostEventStatus = MonitorEventStatusIcon.Normal;
                                lock (m_lockImage)
                                {
                                    siteMatrixLostPictureBox.BackgroundImage = siteMatrixLostImageList.Images[MonitorEventStatusIcon.Normal.GetHashCode()];
                                }
                            }
                        }

                        if (m_isSiteMatrixEvent)
                        {
                            if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                            {
                                if (currentSiteMatrixEventEventStatus != MonitorEventStatusIcon.Triggering)
                                {
                                    currentSiteMatrixEventEventStatus = MonitorEventStatusIcon.Triggering;
                                    lock (m_lockImage)
                                    {
                                        siteMatrixEventEventPictureBox.BackgroundImage = siteMatrixEventImageList.Images[MonitorEventStatusIcon.Triggering.GetHashCode()];
                                    }
                                }
                            }
                            else
                            {
                                if (this.currentSiteMatrixEventEventStatus != MonitorEventStatusIcon.Normal)
                                {
                                    currentSiteMatrixEventEventStatus = MonitorEventStatusIcon.Normal;
                                    lock (m_lockImage)
                                    {
                                        siteMatrixEventEventPictureBox.BackgroundImage = siteMatrixEventImageList.Images[MonitorEventStatusIcon.Normal.GetHashCode()];
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (this.currentSiteMatrixEventEventStatus != MonitorEventStatusIcon.Normal)
                            {
                                currentSiteMatrixEventEventStatus = MonitorEventStatusIcon.Normal;
                                lock (m_lockImage)
                                {
                                    siteMatrixEventEventPictureBox.BackgroundImage = siteMatrixEventImageList.Images[MonitorEventStatusIcon.Normal.GetHashCode()];
                                }
                            }
                        }                        
                    }

                    // Walks event type values 0 to 15; each case draws one icon from the flags of
                    // the last recompute. The flags are indexed by these values, so the arrays
                    // from Init must cover every value that matches a case.
                    for (int i = 0; i < 16; i++)
                    {
                        switch ((FenriNia.FenriNia.EventTypes)i)
                        {
                            case FenriNia.FenriNia.EventTypes.ArmDisarmTamperTriggeringTypeEventID:
                            case FenriNia.FenriNia.EventTypes.SecuritySwitchTamperTypeEventID:
                            case FenriNia.FenriNia.EventTypes.ControlUnitTamperTypeEventID:
                                // Three tamper event types share one icon; their flags are
                                // combined, so the block gives the same result for each of the
                                // three labels. Triggering flashes, Triggered stays steady.
                                if (m_eventTriggering[(int)FenriNia.FenriNia.EventTypes.ArmDisarmTamperTriggeringTypeEventID]
                                    || m_eventTriggering[(int)FenriNia.FenriNia.EventTypes.SecuritySwitchTamperTypeEventID]
                                    || m_eventTriggering[(int)FenriNia.FenriNia.EventTypes.ControlUnitTamperTypeEventID])
                                {
                                    if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                    {
                                        if (this.currentSTEventStatus != EventStatusIcon.Triggering)
                                        {
                                            currentSTEventStatus = EventStatusIcon.Triggering;
                                            lock (m_lockImage)
                                            {
                                                systemTamperPictureBox.BackgroundImage = m_systemTamperImageList[EventStatusIcon.Triggering.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentSTEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentSTEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                systemTamperPictureBox.BackgroundImage = m_systemTamperImageList[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                else if (m_eventTriggered[(int)FenriNia.FenriNia.EventTypes.ArmDisarmTamperTriggeringTypeEventID]
                                    || m_eventTriggered[(int)FenriNia.FenriNia.EventTypes.SecuritySwitchTamperTypeEventID]
                                    || m_eventTriggered[(int)FenriNia.FenriNia.EventTypes.ControlUnitTamperTypeEventID])
                                {
                                    if (this.currentSTEventStatus != EventStatusIcon.Triggered)
                                    {
                                        currentSTEventStatus = EventStatusIcon.Triggered;
                                        lock (m_lockImage)
                                        {
                                            systemTamperPictureBox.BackgroundImage = m_systemTamperImageList[EventStatusIcon.Triggered.GetHashCode()];
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.currentSTEventStatus != EventStatusIcon.Normal)
                                    {
                                        currentSTEventStatus = EventStatusIcon.Normal;
                                        lock (m_lockImage)
                                        {
                                            systemTamperPictureBox.BackgroundImage = m_systemTamperImageList[EventStatusIcon.Normal.GetHashCode()];
                                        }
                                    }
                                }
                                break;

                            // The alarm icon is the only one with tamper states.
                            case FenriNia.FenriNia.EventTypes.AlarmSensorTriggeringTypeEventID:
                                {
                                    // Priority: tampering (flashing red line), triggering
                                    // (flashing red), tampered (flashing light green line),
                                    // triggered (steady light green), else normal. Tampered
                                    // flashes, unlike plain Triggered.
                                    if (m_alarmTampering)
                                    {
                                        // Flashes between the red line image (5) and the normal
                                        // deep green image (1).
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentAlarmEventStatus != EventStatusIcon.Tampering)
                                            {
                                                currentAlarmEventStatus = EventStatusIcon.Tampering;
                                                lock (m_lockImage)
                                                {
                                                    alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Tampering.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentAlarmEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentAlarmEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentAlarmEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentAlarmEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Triggering.GetHashCode()];
                                                }    
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentAlarmEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentAlarmEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_alarmTampered)
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentAlarmEventStatus != EventStatusIcon.Tampered)
                                            {
                                                currentAlarmEventStatus = EventStatusIcon.Tampered;
                                                lock (m_lockImage)
                                                {
                                                    alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Tampered.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentAlarmEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentAlarmEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        // Triggered is steady, so it is written once and left
                                        // until the state changes.
                                        if (this.currentAlarmEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentAlarmEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Triggered.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentAlarmEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentAlarmEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                alarmPictureBox.BackgroundImage = m_alarmImageList[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                break;

                            // Motion, video loss, power failure and guard expired share one
                            // pattern: triggering flashes between index 3 and index 1, triggered
                            // holds index 2, otherwise index 1.
                            case FenriNia.FenriNia.EventTypes.MotionTriggeringTypeEventID:
                                {
                                    if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentMotionEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentMotionEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    motionPictureBox.BackgroundImage = m_motionImageList[EventStatusIcon.Triggering.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentMotionEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentMotionEventStatus = EventStatusIcon.Normal;

                                                lock (m_lockImage)
                                                {
                                                    motionPictureBox.BackgroundImage = m_motionImageList[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        // Steady image at index 2, light green in the motion list.
                                        if (this.currentMotionEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentMotionEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                motionPictureBox.BackgroundImage = m_motionImageList[EventStatusIcon.Triggered.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentMotionEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentMotionEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                motionPictureBox.BackgroundImage = m_motionImageList[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                break;

                            case FenriNia.FenriNia.EventTypes.VideoLossTriggeringTypeEventID:
                                {
                                    if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentVLEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentVLEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    videoLossPictureBox.BackgroundImage = m_videoLossImageList[EventStatusIcon.Triggering.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentVLEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentVLEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    videoLossPictureBox.BackgroundImage = m_videoLossImageList[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        if (this.currentVLEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentVLEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                videoLossPictureBox.BackgroundImage = m_videoLossImageList[EventStatusIcon.Triggered.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentVLEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentVLEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                videoLossPictureBox.BackgroundImage = m_videoLossImageList[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                break;

                            // Two event type values share this block, which runs once for each
                            // with its own i; within a tick the later run, for the larger value,
                            // decides the final image.
                            case FenriNia.FenriNia.EventTypes.DiskUsageTriggeringTypeEventID:
                            case FenriNia.FenriNia.EventTypes.DiskUsageTriggeredTypeEventID:
                                {
                                    if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentDUEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentDUEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    diskUsagePictureBox.BackgroundImage = diskUsageImageList.Images[EventStatusIcon.Triggering.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentDUEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentDUEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    diskUsagePictureBox.BackgroundImage = diskUsageImageList.Images[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        if (this.currentDUEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentDUEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                diskUsagePictureBox.BackgroundImage = diskUsageImageList.Images[EventStatusIcon.Triggered.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentDUEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentDUEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                diskUsagePictureBox.BackgroundImage = diskUsageImageList.Images[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                break;

                            // No icon of its own; the row's flags still count for buttons and
                            // sound.
                            case FenriNia.FenriNia.EventTypes.SystemRedundantFailureTypeEventID:
                                break;

                            case FenriNia.FenriNia.EventTypes.PowerFailureTriggeringTypeEventID:
                                {
                                    if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentPFEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentPFEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    powerFailurePictureBox.BackgroundImage = m_powerFailureImageList[EventStatusIcon.Triggering.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentPFEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentPFEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    powerFailurePictureBox.BackgroundImage = m_powerFailureImageList[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        if (this.currentPFEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentPFEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                powerFailurePictureBox.BackgroundImage = m_powerFailureImageList[EventStatusIcon.Triggered.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentPFEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentPFEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                powerFailurePictureBox.BackgroundImage = m_powerFailureImageList[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                break;

                            // No icon update for these values, so overHeatPictureBox keeps its
                            // designer image.
                            case FenriNia.FenriNia.EventTypes.OverHeatTriggeringTypeEventID:
                            case FenriNia.FenriNia.EventTypes.OverHeatTriggeredTypeEventID:
                                break;

                            case FenriNia.FenriNia.EventTypes.GuardExpiredTriggeringTypeEventID:
                                {
                                    if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (this.currentGEEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentGEEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    guardExpiredPictureBox.BackgroundImage = guardExpiredImageList.Images[EventStatusIcon.Triggering.GetHashCode()];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (this.currentGEEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentGEEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    guardExpiredPictureBox.BackgroundImage = guardExpiredImageList.Images[EventStatusIcon.Normal.GetHashCode()];
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        if (this.currentGEEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentGEEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                guardExpiredPictureBox.BackgroundImage = guardExpiredImageList.Images[EventStatusIcon.Triggered.GetHashCode()];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (this.currentGEEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentGEEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                guardExpiredPictureBox.BackgroundImage = guardExpiredImageList.Images[EventStatusIcon.Normal.GetHashCode()];
                                            }
                                        }
                                    }
                                }
                                break;

                            case FenriNia.FenriNia.EventTypes.SureRECFailureTypeEventID:
                            case FenriNia.FenriNia.EventTypes.ResetServerFailureTypeEventID:
                                break;

                            // Network loss follows the same flash rule but takes its images from
                            // the resources rather than a cached list.
                            case FenriNia.FenriNia.EventTypes.NetworkLossTriggeringTypeEventID:
                                {
                                    if (m_eventTriggering[i])
                                    {
                                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                        {
                                            if (currentNLEventStatus != EventStatusIcon.Triggering)
                                            {
                                                currentNLEventStatus = EventStatusIcon.Triggering;
                                                lock (m_lockImage)
                                                {
                                                    // Alternates with network_loss_off, the designer's
                                                    // starting image.
                                                    networkLossPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.network_loss_triggering;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (currentNLEventStatus != EventStatusIcon.Normal)
                                            {
                                                currentNLEventStatus = EventStatusIcon.Normal;
                                                lock (m_lockImage)
                                                {
                                                    networkLossPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.network_loss_off;
                                                }
                                            }
                                        }
                                    }
                                    else if (m_eventTriggered[i])
                                    {
                                        if (currentNLEventStatus != EventStatusIcon.Triggered)
                                        {
                                            currentNLEventStatus = EventStatusIcon.Triggered;
                                            lock (m_lockImage)
                                            {
                                                networkLossPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.network_loss_triggered;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (currentNLEventStatus != EventStatusIcon.Normal)
                                        {
                                            currentNLEventStatus = EventStatusIcon.Normal;
                                            lock (m_lockImage)
                                            {
                                                networkLossPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.network_loss_off;
                                            }
                                        }
                                    }
                                }
                                break;
                        } // switch case
                    } // for i

                    // The CPU icon lights only when high CPU is enabled and not temporarily
                    // disabled; it runs every loaded tick, so SetEnableCPUAlert changes show at
                    // once.
                    if (m_cpuUsageTooHigh && m_enableCPUAlert && !m_tempDisableCPUAlert)
                    {
                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                        {
                            if (currentCPUUsageEventStatus != MonitorEventStatusIcon.Triggering)
                            {
                                currentCPUUsageEventStatus = MonitorEventStatusIcon.Triggering;
                                lock (m_lockImage)
                                {
                                    // Index 2 is the red CPU image; the percentage overlay is
                                    // drawn on top by the paint handler.
                                    cpuUsageHighPictureBox.BackgroundImage = m_cpuUsageImageList[MonitorEventStatusIcon.Triggering.GetHashCode()];
                                }
                            }
                        }
                        else
                        {
                            if (currentCPUUsageEventStatus != MonitorEventStatusIcon.Normal)
                            {
                                currentCPUUsageEventStatus = MonitorEventStatusIcon.Normal;
                                lock (m_lockImage)
                                {
                                    cpuUsageHighPictureBox.BackgroundImage = m_cpuUsageImageList[MonitorEventStatusIcon.Normal.GetHashCode()];
                                }
                            }
                        }
                    }
                    else
                    {
                        if (currentCPUUsageEventStatus != MonitorEventStatusIcon.Normal)
                        {
                            currentCPUUsageEventStatus = MonitorEventStatusIcon.Normal;
                            lock (m_lockImage)
                            {
                                cpuUsageHighPictureBox.BackgroundImage = m_cpuUsageImageList[MonitorEventStatusIcon.Normal.GetHashCode()];
                            }
                        }
                    }

                    // The memory icon follows the same rule with m_enableMemAlert only.
                    if (m_memoryUsageTooHigh && m_enableMemAlert)
                    {
                        if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                        {
                            if (currentMemUsageEventStatus != MonitorEventStatusIcon.Triggering)
                            {
                                currentMemUsageEventStatus = MonitorEventStatusIcon.Triggering;
                                lock (m_lockImage)
                                {
                                    memoryLowPictureBox.BackgroundImage = m_memoryUsageImageList[MonitorEventStatusIcon.Triggering.GetHashCode()];
                                }
                            }
                        }
                        else
                        {
                            if (currentMemUsageEventStatus != MonitorEventStatusIcon.Normal)
                            {
                                currentMemUsageEventStatus = MonitorEventStatusIcon.Normal;
                                lock (m_lockImage)
                                {
                                    memoryLowPictureBox.BackgroundImage = m_memoryUsageImageList[MonitorEventStatusIcon.Normal.GetHashCode()];
                                }
                            }
                        }
                    }
                    else
                    {
                        if (currentMemUsageEventStatus != MonitorEventStatusIcon.Normal)
                        {
                            currentMemUsageEventStatus = MonitorEventStatusIcon.Normal;
                            lock (m_lockImage)
                            {
                                memoryLowPictureBox.BackgroundImage = m_memoryUsageImageList[MonitorEventStatusIcon.Normal.GetHashCode()];
                            }
                        }
                    }

                    // The analytic icon is assigned every loaded tick without a state cache:
                    // Triggering or the engine flag flashes images 3 and 1, Triggered shows 2,
                    // otherwise 1.
                    if (m_isSupportAnalyticAlarm)
                    {                        
                        // The engine flag alone is enough to flash, even with every slot Normal.
                        if (m_isAnalyticEngineEvent || m_globalAnalyticAlarmStatus == FenriNia.FenriNia.EventStatus.Triggering)
                        {                           
                            lock (m_lockImage)
                            {
                                if (!m_isNeedToFlashEventIcon || m_toggleEventStatusIcon)
                                {
                                    // Index 3 is the red analytic image, index 1 the normal one.
                                    pictureBoxAnalyticAlarm.BackgroundImage = imageListAnalyticAlarm.Images[3];
                                }
                                else
                                {
                                    pictureBoxAnalyticAlarm.BackgroundImage = imageListAnalyticAlarm.Images[1];
                                }
                            }                            
                        }
                        else
                        {
                            // Triggered wins here only when no slot is Triggering, matching the
                            // summary's priority.
                            if (m_globalAnalyticAlarmStatus == FenriNia.FenriNia.EventStatus.Triggered)
                            {                                
                                lock (m_lockImage)
                                {
                                    pictureBoxAnalyticAlarm.BackgroundImage = imageListAnalyticAlarm.Images[2];
                                }
                            }
                            else
                            {                                
                                lock (m_lockImage)
                                {
                                    pictureBoxAnalyticAlarm.BackgroundImage = imageListAnalyticAlarm.Images[1];
                                }
                            }
                        }
                    }

                    // Flipped after all icons used the same value this tick, so they flash in
                    // step. E.g. toggle false on one tick shows normal, true on the next shows
                    // red.
                    m_toggleEventStatusIcon = !m_toggleEventStatusIcon;

                    // Cleared only here, after buttons and icons reflect the recompute.
                    this._needToUpdate = false;
                }
                else
                {
                    return;
                }
            }  
            updateInfoTimer.Start();
        }

        /// <summary>
        /// Shared click handler for the grid: the sender's position in m_eventStatusPictureBox
        /// becomes the GlobalEventTypes value, and a sender not in the table raises nothing.
        /// </summary>
        private void systemTamperPictureBox_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_eventStatusPictureBox.Length; i++)
            {
                if (sender == m_eventStatusPictureBox[i])
                {
                    if (OnEventStatusIconClickedEvent != null)
                    {
                        // The cast relies on the array order matching the enum; e.g. a click on
                        // motionPictureBox, index 2, reports Motion.
                        OnEventStatusIconClickedEvent(this, (GlobalEventTypes)i);
                    }
                    break;
                }
            }
            
        }

        /// <summary>
        /// Widens the native whole-number percentage to float.
        /// </summary>
        public float GetCurrentCPUUsage()
        {
            return GetCPUUsage();
        }
        /// <summary>
        /// Shared font for the CPU and memory overlay text.
        /// </summary>
        Font m_drawFont = new Font("MS Sans Serif", 12.0f);

        /// <summary>
        /// Draws text with a yellow halo: the glyph outline is widened by a 5-pixel round-join pen
        /// and filled yellow, then the glyphs are filled black on top. Filling in the other order
        /// would cover the text.
        /// </summary>
        private void DrawOutlineText(Graphics g, string text, Font font, Point p)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Round joins keep the halo's corners smooth instead of spiky.
            using (Pen pen = new Pen(Color.Black, 5.0f))
            {
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

                // Holds the glyph outline at point p in the font's family, style and size.
                using (System.Drawing.Drawing2D.GraphicsPath path =
                    new System.Drawing.Drawing2D.GraphicsPath())
                {
                    // Add the string to the path.
                    path.AddString(
                        text, font.FontFamily, (int)font.Style, font.Size, p,
                        StringFormat.GenericTypographic);

                    using (System.Drawing.Drawing2D.GraphicsPath p2 =
                        (System.Drawing.Drawing2D.GraphicsPath)path.Clone())
                    {
                        // Widen turns the outline into the area a 5-pixel pen would cover, about
                        // 2.5 pixels each side of every edge.
                        p2.Widen(pen);

                        // The widened copy is filled first as the halo, then the unwidened path in
                        // black.
                        g.FillPath(Brushes.Yellow, p2);
                        g.FillPath(Brushes.Black, path);
                    }
                }
            }
            text = null;
        } 

        /// <summary>
        /// Returns available physical memory in megabytes: e.g. 524288000 bytes / 1024 / 1024 =
        /// 500.
        /// </summary>
        private float GetCurrentRamAvailable()
        {
            // A pointer size of 8 means a 64-bit process, which uses the buffer with 64-bit
            // fields.
            if (IntPtr.Size == 8)
            {
                GlobalMemoryStatus(ref m_memoryStatus64);
                return (float)m_memoryStatus64.dwAvailPhys / 1024.0f / 1024.0f;
            }
            else
            {
                GlobalMemoryStatus(ref m_memoryStatus);
                return (float)m_memoryStatus.dwAvailPhys / 1024.0f / 1024.0f;
            }
        }

        /// <summary>
        /// Overlays the last sampled CPU percentage, e.g. 93%, on the icon; repainted after each
        /// 20-tick sample.
        /// </summary>
        private void cpuUsageHighPictureBox_Paint(object sender, PaintEventArgs e)
        {            
            DrawOutlineText(e.Graphics, m_cpuUsage.ToString() + "%", m_drawFont, new Point(12, 15));
        }

        /// <summary>
        /// Same overlay for free memory, e.g. 512MB, at a slightly different offset.
        /// </summary>
        private void memoryLowPictureBox_Paint(object sender, PaintEventArgs e)
        {           
            DrawOutlineText(e.Graphics, m_ramAvailable.ToString() + "MB", m_drawFont, new Point(8, 15));
        }

        private void configPictureBox_Click(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Translates the control's caption and its child controls' texts through the translation
        /// library when the control loads.
        /// </summary>
        private void GlobalEventIndicatorCtrl_Load(object sender, EventArgs e)
        {
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);            
        }

        /// <summary>
        /// Public entry to the clear action; it passes through the same check as the button, so
        /// nothing happens unless the last recompute enabled clearing.
        /// </summary>
        public void ClearAllEvent() 
        {
            clearEventPictureBox_Click(this, null);
        }
        /// <summary>
        /// Same steps as btnClearEvent_Click; reached through ClearAllEvent.
        /// </summary>
        private void clearEventPictureBox_Click(object sender, EventArgs e)
        {
            if (this.m_clearEventEnabled == true)
            {
                // Resetting the first-status flags makes the next SetIsSureRecEvent,
                // SetIsSiteCheckEvent and SetIsAnalysticEngineEvent calls request a recompute even
                // when the host resends unchanged values.
                m_isFirstSureRecStatus = true;
                m_isFirstSiteCheckStatus = true;
                m_isFirstVAStatus = true;
                if (OnClearEvent != null)
                {
                    List<string> siteIDList = new List<string>();

                    // Copies the IDs under the lock and raises the event after releasing it, so
                    // the handler doesn't run while the lock is held.
                    lock (this.m_lockSiteEventInfoListReadWrite)
                    {
                        for (int i = 0; i < m_siteEventInfoList.Count; i++)
                        {
                            siteIDList.Add(m_siteEventInfoList[i].siteID);
                        }
                    }

                    // The handler gets a new list it may keep; local event state is unchanged, so
                    // the icons clear only when the host pushes new data.
                    OnClearEvent(this,siteIDList );
                    siteIDList = null;
                }                
            }
        }

        /// <summary>
        /// Same steps as buttonSiren_Click.
        /// </summary>
        private void sirenPictureBox_Click(object sender, EventArgs e)
        {
            if (this.m_sirenEventEnabled == true)
            {
                if (OnSirenEvent != null)
                {
                    bool isSirenOff = false;
                    // The handler reports through isSirenOff; if it leaves it false, the siren
                    // button stays enabled.
                    OnSirenEvent(this, ref isSirenOff);

                    // Disabled only until the next recompute, which sets it again from the event
                    // state.
                    m_sirenEventEnabled = !isSirenOff;

                    if (m_prevSirenEventEnabled != m_sirenEventEnabled)
                    {
                        buttonSiren.Enabled = m_sirenEventEnabled;
                        m_prevSirenEventEnabled = m_sirenEventEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards a configuration request to the host if a handler is attached.
        /// </summary>
        private void configBtn_Click(object sender, EventArgs e)
        {
            if (OnConfigurationShowEvent != null)
            {
                OnConfigurationShowEvent(this);
            }
        }

        /// <summary>
        /// Sets the tooltip title from whichever button or icon is about to show a tooltip; any
        /// other control keeps the previous title, which starts as the designer's Events:.
        /// </summary>
        private void mainToolTip_Popup(object sender, PopupEventArgs e)
        {
            // Buttons are checked first; each match returns, so at most one title is set per
            // popup.
            if (e.AssociatedControl is Button &&
               (Button)e.AssociatedControl == this.btnClearEvent)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Clear events");
                return;
            }
            if (e.AssociatedControl is Button &&
               (Button)e.AssociatedControl == this.buttonSiren)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Siren on/off");
                return;
            }
            // Each icon gets its own translated title, looked up at popup time so a language
            // change applies on the next hover.
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.systemTamperPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("System tamper event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.alarmPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global alarm event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.motionPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global motion event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.videoLossPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global video loss event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.diskUsagePictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global HDD event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.powerFailurePictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global power failure event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.overHeatPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global over heat event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.guardExpiredPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global guard expired event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.siteMatrixLostPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global siteMATRIX loss event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.siteMatrixEventEventPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global siteMATRIX event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.pictureBoxSureRecStatus)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global sureREC event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.pictureBoxSiteCheckStatus)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global siteCHECK event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.pictureBoxAnalyticAlarm)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global video analytic event");
                return;
            }
            if (e.AssociatedControl is PictureBox &&
                (PictureBox)e.AssociatedControl == this.networkLossPictureBox)
            {
                this.mainToolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Global network loss event");
                return;
            }
        }

        /// <summary>
        /// Shows the hovered control's tooltip text anchored to this control; with no text set,
        /// GetToolTip returns an empty string and nothing is shown.
        /// </summary>
        private void nxrEventPictureBox_MouseHover(object sender, EventArgs e)
        {
            string tip = "";
            Control ctrl = null;
            if (sender is Control)
            {
                ctrl = (Control)sender;
                tip = this.mainToolTip.GetToolTip(ctrl);
            }
            else if (sender is ToolStripButton)
            {
                // ToolStripButton is not a Control, so its own ToolTipText is used.
                tip = ((ToolStripButton)sender).ToolTipText;
            }

            if (tip != "")
            {
                // Anchored to the whole user control rather than the hovered icon.
                this.mainToolTip.Show(tip, this);
            }
        }

        /// <summary>
        /// Raised by the siren button; OnSirenEvent gets a ref flag and may ask for the button to
        /// be disabled.
        /// </summary>
        public void buttonSiren_Click(object sender, EventArgs e)
        {
            if (this.m_sirenEventEnabled == true)
            {
                if (OnSirenEvent != null)
                {
                    bool isSirenOff = false;
                    OnSirenEvent(this, ref isSirenOff);

                    // A true isSirenOff clears m_sirenEventEnabled, and the change check below
                    // disables the button.
                    m_sirenEventEnabled = !isSirenOff;

                    if (m_prevSirenEventEnabled != m_sirenEventEnabled)
                    {
                        buttonSiren.Enabled = m_sirenEventEnabled;
                        m_prevSirenEventEnabled = m_sirenEventEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Clear button handler: does nothing unless the last recompute enabled clearing, then
        /// resets the first-status flags and sends every registered siteID to OnClearEvent.
        /// </summary>
        public void btnClearEvent_Click(object sender, EventArgs e)
        {
            if (this.m_clearEventEnabled == true)
            {
                m_isFirstSureRecStatus = true;
                m_isFirstSiteCheckStatus = true;
                m_isFirstVAStatus = true;
                if (OnClearEvent != null)
                {
                    List<string> siteIDList = new List<string>();

                    // Snapshot taken under the lock; OnClearEvent runs after its release.
                    lock (this.m_lockSiteEventInfoListReadWrite)
                    {
                        for (int i = 0; i < m_siteEventInfoList.Count; i++)
                        {
                            siteIDList.Add(m_siteEventInfoList[i].siteID);
                        }
                    }

                    OnClearEvent(this, siteIDList);
                    siteIDList = null;
                }
            }
        }
        #endregion
    }
}
