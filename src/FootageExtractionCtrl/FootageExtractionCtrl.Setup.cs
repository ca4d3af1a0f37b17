/*
 * Builds and configures a user control for scheduling the extraction of recorded camera footage
 * from a site. The constructor and setters fill one shared FootageExtractionInfo, the current
 * selection, with defaults, camera choices and a storage path, and refresh the GUI after changes
 * that affect it. SetExtractionSiteInfo must run before the camera-selection code, because it
 * stores the access rights and camera count that code indexes. It then loads the saved extraction
 * list through FootageExtractionManager. Swaps of that list are guarded by a lock, and a one-shot
 * timer hands scheduled starts back to the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections.Generic;
using ProjectGlobal;
using GlacialComponents.Controls;
using GarraRex.Objects;

namespace FootageExtractionCtrl
{
    public partial class FootageExtractionCtrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// OnCloseEvent is raised by CheckUserRight when the user declines to drop a schedule they
        /// lack camera rights for.
        /// </summary>
        public event AddScheduleEvent OnAddScheduleEvent;
        public event RemovedScheduleEvent OnRemovedScheduleEvent;
        public event FootageExtractionStoppedEvent OnFootageExtractionStoppedEvent;
        public event FootageExtractionFinishedEvent OnFootageExtractionFinishedEvent;
        public event FootageExtractionStartedEvent OnFootageExtractionStartedEvent;
        public event FootageExtractionPausedEvent OnFootageExtractionPausedEvent;
        public event FootageExtractionResumedEvent OnFootageExtractionResumedEvent;
        public event FootageExtractionCancelledEvent OnFootageExtractionCancelledEvent;
        public event FootageExtractionErrorEvent OnFootageExtractionErrorEvent;
        public event CloseEvent OnCloseEvent;
        /// <summary>
        /// Guards each replacement of m_footageExtractionList with the manager's list, so a reader
        /// on another thread never sees a half-swapped reference.
        /// </summary>
        private readonly object m_lockFootageExtractionList = new object();
        private uint m_maxFootageExtractionSizeForQuickModeInMB = DEFAULT_MAX_EXTRACTION_SIZE_FOR_QUICK_MODE_IN_MB;
        /// <summary>
        /// Defaults to a FootageExtraction folder on the desktop until
        /// SetDefaultFootageExtractionStoragePath narrows a given path to its drive root.
        /// </summary>
        private string m_defaultFootageExtractionStorageFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Path.DirectorySeparatorChar + "FootageExtraction";
        private FootageExtractionManager.FootageExtractionInfo m_selectedFootageExtractionInfo = new FootageExtractionManager.FootageExtractionInfo();
        /// <summary>
        /// Both range bounds start at construction time until SetRecordingLogRange supplies the
        /// real recording span.
        /// </summary>
        private DateTime m_recordingLogRangeStartDateTime = DateTime.Now;
        private DateTime m_recordingLogRangeEndDateTime = DateTime.Now;
        private List<FootageExtractionManager.FootageExtractionInfo> m_footageExtractionList = new List<FootageExtractionManager.FootageExtractionInfo>();
        string m_singleCamName = "";
        private bool m_isClearAllButton = true;

        public FootageExtractionCtrl()
        {
            InitializeComponent();
            glacialListExtractionList.Columns[0].Text = LangTranslationLib.LangTranslator.Translate("Start time");
            glacialListExtractionList.Columns[1].Text = LangTranslationLib.LangTranslator.Translate("End time");
            glacialListExtractionList.Columns[2].Text = LangTranslationLib.LangTranslator.Translate("Cam list");
            glacialListExtractionList.Columns[3].Text = LangTranslationLib.LangTranslator.Translate("Size") + "(MB)";
            glacialListExtractionList.Columns[4].Text = LangTranslationLib.LangTranslator.Translate("Total Progress");
            glacialListExtractionList.Columns[5].Text = LangTranslationLib.LangTranslator.Translate("Sub. Progress");
            glacialListExtractionList.Columns[6].Text = LangTranslationLib.LangTranslator.Translate("Status");
            comboBoxDuplicatedRecordingLog.Items[0] = LangTranslationLib.LangTranslator.Translate("Master");
            comboBoxDuplicatedRecordingLog.Items[1] = LangTranslationLib.LangTranslator.Translate("Mirror");

            //Default value
            this.ResetFootageExtractionInfo();

            //setup numeric box
            numericUpDownMemorySize.Minimum = 1;
            // Spinners accept 1 up to the default maxima, so a size or period of zero cannot be
            // entered.
            numericUpDownMemorySize.Maximum = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
            numericUpDownPeriodLength.Minimum = 1;
            numericUpDownPeriodLength.Maximum = DEFAULT_MAX_EXTRACTION_LEN_IN_MIN;

            m_footageExtractionManager = new FootageExtractionManager();

            // Fixed set of 64 checkboxes; its length sets the size of CamSelectionList and the
            // modulus used when picking a single camera.
            System.Windows.Forms.CheckBox[] tmpCamCheckBoxList = new CheckBox[]{
                checkBoxCam1, checkBoxCam2, checkBoxCam3, checkBoxCam4, checkBoxCam5, checkBoxCam6,
                checkBoxCam7, checkBoxCam8, checkBoxCam9, checkBoxCam10, checkBoxCam11, checkBoxCam12,
                checkBoxCam13, checkBoxCam14, checkBoxCam15, checkBoxCam16, checkBoxCam17, checkBoxCam18,
                checkBoxCam19, checkBoxCam20, checkBoxCam21, checkBoxCam22, checkBoxCam23, checkBoxCam24,
                checkBoxCam25, checkBoxCam26, checkBoxCam27, checkBoxCam28, checkBoxCam29, checkBoxCam30,
                checkBoxCam31, checkBoxCam32, checkBoxCam33, checkBoxCam34, checkBoxCam35, checkBoxCam36,
                checkBoxCam37, checkBoxCam38, checkBoxCam39, checkBoxCam40, checkBoxCam41, checkBoxCam42,
                checkBoxCam43, checkBoxCam44, checkBoxCam45, checkBoxCam46, checkBoxCam47, checkBoxCam48,
                checkBoxCam49, checkBoxCam50, checkBoxCam51, checkBoxCam52, checkBoxCam53, checkBoxCam54,
                checkBoxCam55, checkBoxCam56, checkBoxCam57, checkBoxCam58, checkBoxCam59, checkBoxCam60,
                checkBoxCam61, checkBoxCam62, checkBoxCam63, checkBoxCam64};
            m_camCheckBoxList = tmpCamCheckBoxList;


            // Every camera starts selected; ResetCameraCheckStatusOfCurrentSelectionList later
            // narrows this to the site's camera count and the user's rights.
            m_selectedFootageExtractionInfo.CamSelectionList = new bool[tmpCamCheckBoxList.Length];
            for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; i++)
            {
                m_selectedFootageExtractionInfo.CamSelectionList[i] = true;
            }
            m_currentFootageExtractionFormStatus = FootageExtractionFormStatus.WaitingForExtraction;

            UpdateGuiExtractionInfo();
           
            // A System.Timers.Timer fires on a thread-pool thread, which is why the Elapsed
            // handler marshals to the UI thread. It is configured here but not started.
            m_nextScheduleStartTimer = new System.Timers.Timer();
            // 10000 ms, so the handler runs 10 seconds after the timer is started.
            m_nextScheduleStartTimer.Interval = 10000;
            m_nextScheduleStartTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_nextScheduleStartTimer_Elapsed);

            // current not support jpeg output, so hide related part
            panelOutputFormat.Visible = false;
            lblOutputFormat.Visible = false;

            // Translation runs last so that every control created above already exists and gets
            // its localized text.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        public void SetIsSupportDuplicatedRec(bool isSupport)
        {
            lblDuplicatedRecDisk.Visible = isSupport;
            comboBoxDuplicatedRecordingLog.Visible = isSupport;
        }

        void m_nextScheduleStartTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first makes the timer one-shot, so BeginSchedule is queued once per Start
            // rather than every 10 seconds.
            m_nextScheduleStartTimer.Stop();

            if (this.InvokeRequired)               // cross thread access
            {
                // BeginInvoke queues BeginSchedule on the UI thread without blocking the timer
                // thread, since controls may only be touched from the thread that created them.
                this.BeginInvoke(new MethodInvoker(BeginSchedule));
            }
            else
            {
                BeginSchedule();
            }
        }
       

        public void SetDefaultFootageExtractionStoragePath(string path)
        {
            // keep only the drive root, e.g. D:\Folder to D:\
            int indexOfDriveLetterDelimiter = path.IndexOf(":\\");
            // A delimiter at index 0 or no delimiter at all keeps the path whole. For example,
            // "D:\Folder" finds ":\" at 1, and Substring(0, 3) yields "D:\".
            if (indexOfDriveLetterDelimiter > 0)
            {
                m_defaultFootageExtractionStorageFolderPath = path.Substring(0, indexOfDriveLetterDelimiter + 2);
            }
            else
            {
                m_defaultFootageExtractionStorageFolderPath = path;
            }
            m_selectedFootageExtractionInfo.ExtractionTargetFullPath = m_defaultFootageExtractionStorageFolderPath;

            // The target folder is created here if missing, so later extraction can write into it
            // directly.
            if (!Directory.Exists(m_selectedFootageExtractionInfo.ExtractionTargetFullPath))
            {
                Directory.CreateDirectory(m_selectedFootageExtractionInfo.ExtractionTargetFullPath);
            }
        }

        public void SetQuickModeMaxFootageExtractionSize(uint sizeInMB)
        {
            m_maxFootageExtractionSizeForQuickModeInMB = sizeInMB;
        }

        private DateTime GetCurrentDateTimeWithOutSecond()
        {
            DateTime dateTime = DateTime.Now;
            // Seconds and milliseconds both become zero, e.g. 14:37:52.300 gives 14:37:00.000.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
        }

        public void SetDataRepositoryPath(string dataReposityPath, string dataFileName)
        {
            m_footageExtractionManager.SetDataRepositoryPath(dataReposityPath, dataFileName);
        }

        public GarraRex.Objects.SiteObj GetCurrentSiteObj()
        {
            return m_currentSiteObj;
        }

        public void SetExtractionSiteInfo(GarraRex.Objects.SiteObj siteObj, bool[] camAccessRight, int maxNumOfCam)
        {
            m_currentSiteObj = siteObj;
            m_maxNumOfCam = maxNumOfCam;
            m_camAccessRight = camAccessRight;

            // The all-cameras mode is offered only when the user holds rights for every one of the
            // site's maxNumOfCam cameras.
            if (!IsUserHasAllCameraRights(camAccessRight, maxNumOfCam))
            {
                radioButtonModeAllCam.Enabled = false;
            }
            else
            {
                radioButtonModeAllCam.Enabled = true;
            }
            m_footageExtractionManager.SetSiteSerialNo(siteObj.Serial_Num);

            FootageExtractionManager.Error err = FootageExtractionManager.Error.None;
            // The saved schedule list is loaded per site, so the serial number has to be set on
            // the manager before deserializing.
            m_footageExtractionManager.DeserialzeData(ref err);

            // On any deserialize error the current list and GUI are left untouched.
            if (err == FootageExtractionManager.Error.None)
            {
                lock (m_lockFootageExtractionList)
                {
                    m_footageExtractionList = m_footageExtractionManager.GetFootageExtractionInfoList();
                }

                // Selection is recomputed from the new rights before the GUI is redrawn, so the
                // checkboxes show what the user may extract.
                this.ResetCameraCheckStatusOfCurrentSelectionList();
                this.UpdateGuiExtractionInfo();
                this.UpdateGuiExtractionList(false);
            }
        }

        /// <summary>
        /// Reads the field m_camAccessRight, not the parameter, so the field must already hold the
        /// rights array, as SetExtractionSiteInfo ensures. A count of zero returns true.
        /// </summary>
        private bool IsUserHasAllCameraRights(bool[] camAccessRight, int maxNumOfCam)
        {
            for (int i = 0; i < maxNumOfCam; i++)
            {
                if (!m_camAccessRight[i])
                {
                    return false;
                }
            }
            return true;
        }

        private void CheckUserRight()
        {
            if (!GetIsUserHasAllExtractingCameraRight())
            {
                // When the control is hidden, nothing is asked and nothing is raised.
                if (this.Visible)
                {
                    if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("You do not have access right of all cameras of existing footage extraction schedule. Do you want to remove it and do new footage extraction?"), LangTranslationLib.LangTranslator.Translate("Message"),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Yes clears the stored schedule so a new extraction can be set up; No
                        // asks the host, via OnCloseEvent, to close the control.
                        ClearResumeNow();
                    }
                    else
                    {
                        if (OnCloseEvent != null)
                        {
                            OnCloseEvent(this);
                        }
                    }
                }
            }
        }

        private void ResetCameraCheckStatusOfCurrentSelectionList()
        {
            // Skipped until both the selection and the rights are present, which is the case once
            // SetExtractionSiteInfo has run.
            if (!m_isSingleCamMode)
            {
                if ((m_selectedFootageExtractionInfo != null) && (m_camAccessRight != null))
                {
                    for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; i++)
                    {
                        // A camera is selected only if it is below maxNumOfCam and the user has
                        // its access right; the rights cover the site's cameras, not every box.
                        m_selectedFootageExtractionInfo.CamSelectionList[i] = (i < m_maxNumOfCam) && m_camAccessRight[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; i++)
                {
                    m_selectedFootageExtractionInfo.CamSelectionList[i] = false;
                }
                // The camera index wraps by the 64-checkbox count, e.g. index 70 selects slot 6.
                // That slot is set only if the user has its right and it lies below the site's
                // camera count.
                int index = m_singleCamModeCamIndex % m_camCheckBoxList.Length;
                m_selectedFootageExtractionInfo.CamSelectionList[index] = m_camAccessRight[index] && (index < m_maxNumOfCam);
            }      
        }

        public void SetRecordingLogRange(DateTime startDateTime, DateTime endDateTime)
        {
            m_recordingLogRangeStartDateTime = startDateTime;
            m_recordingLogRangeEndDateTime = endDateTime;
            this.UpdateGuiExtractionInfo();
        }

        public void SetIsSupportPasswordProtection(bool support)
        {
            m_isSuppotPasswordProtection = support;
            this.UpdateGuiExtractionInfo();
        }

        public void SetIsSupportResume(bool support)
        {
            m_isSupportResume = support;
        }

        public void SetIsSupportQuickModeFrameInSecondOption(bool support)
        {
            m_isSupportQuickModeFrameInSecondOption = support;
        }

        public void SetIsPasswordProtectionEnabled(bool enabled)
        {
            m_isEnabledPasswordProtection = enabled;            
            this.UpdateGuiExtractionInfo();
        }

        public bool GetIsPasswordProtectionEnable()
        {
            return m_isEnabledPasswordProtection;
        }
        /// <summary>
        /// Compresses selected cameras into runs. For example, session 0 with [T,T,T,F,T] adds "1"
        /// at i=0, extends the run through i=2, closes it with "-3" at the false i=3, then starts
        /// ",5", giving "1-3,5". Numbers are offset by m_session*16, so session 1 makes index 0
        /// read "17". A list with nothing selected returns "".
        /// </summary>
        public string ConvertCamListToString(bool[] camList, string seperator)
        {
            string info = "";

            int lastIndex = -1;
            int lastSelectedIndex = -1;
            for (int i = 0; i < camList.Length; i++)
            {
                if (camList[i])
                {
                    // lastIndex below zero means this is the first selected camera, so it is
                    // written without a separator.
                    if (lastIndex < 0)
                    {
                        info += (m_session * 16 + i + 1).ToString();
                        lastSelectedIndex = i;
                    }
                    else if (i > (lastIndex + 1))
                    {
                        info += seperator + (m_session * 16 + i + 1).ToString();
                        lastSelectedIndex = i;
                    }
                    else if (i == (camList.Length - 1))
                    {
                        info += "-" + (m_session * 16 + i + 1).ToString();
                    }
                    lastIndex = i;
                }
                else
                {
                    // Closes a run only when it spans more than one camera. A lone camera, where
                    // the run start equals the last index, gets no "-n" suffix.
                    if ((i == lastIndex + 1) && (lastSelectedIndex != lastIndex))
                    {
                        info += "-" + (m_session * 16 + lastIndex + 1).ToString();
                    }
                }
            }
            return info;
        }

        public void ResetSettings()
        {
            // Resets the session offset used by ConvertCamListToString, together with the per-run
            // download progress, batch, AVI and disk settings of the current selection.
            m_session = 0;
            m_selectedFootageExtractionInfo.DownloadingFileName = "";
            m_selectedFootageExtractionInfo.DownloadingPercentageIndividualFile = 0;
            m_selectedFootageExtractionInfo.DownloadingPercentageOverall = 0;
            m_selectedFootageExtractionInfo.IsBatchMode = false;
            m_selectedFootageExtractionInfo.BatchFileFullPath = "";
            m_selectedFootageExtractionInfo.IsNeedToConvertToAviFormat = false;
            m_selectedFootageExtractionInfo.DiskIdx = 0;
        }

        public void ResetFootageExtractionInfo()
        {
            lock (m_lockFootageExtractionList)
            {
                if (m_footageExtractionManager != null)
                {
                    // The list is refreshed only once the manager exists, because the constructor
                    // calls this method before creating it.
                    m_footageExtractionList = m_footageExtractionManager.GetFootageExtractionInfoList();
                }
            }

            // All four times snap to the same whole minute, so a fresh selection starts as an
            // empty range at the current minute.
            m_selectedFootageExtractionInfo.ExtractionStartDateTime = GetCurrentDateTimeWithOutSecond();
            m_selectedFootageExtractionInfo.ExtractionEndDateTime = GetCurrentDateTimeWithOutSecond();
            m_selectedFootageExtractionInfo.SearchStartDateTime = GetCurrentDateTimeWithOutSecond();
            m_selectedFootageExtractionInfo.SearchEndDateTime = GetCurrentDateTimeWithOutSecond();
            m_selectedFootageExtractionInfo.FrameInSecond = 0;
            m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.SelectedCam;
            // Both extraction and search sizes start at the same maximum that the size spinner
            // allows.
            m_selectedFootageExtractionInfo.ExtractionSizeInMB = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
            m_selectedFootageExtractionInfo.SearchSizeInMB = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
            m_selectedFootageExtractionInfo.ExtractionTargetFullPath = m_defaultFootageExtractionStorageFolderPath;
            m_selectedFootageExtractionInfo.ExtractionExtraInfoText = "";
            m_selectedFootageExtractionInfo.ExtractionExtraInfoAttachedFilePath = "";
            m_selectedFootageExtractionInfo.DiskIdx = 0;
        }

        public FootageExtractionFormStatus CurrentFootageExtractionFormStatus
        {
            get
            {
                return m_currentFootageExtractionFormStatus;
            }

            set
            {
                // Assigning the current value does nothing. A change first runs
                // HandleExtractionStatus and then redraws the extraction info.
                if (m_currentFootageExtractionFormStatus != value)
                {
                    m_currentFootageExtractionFormStatus = value;
                    HandleExtractionStatus();
                    UpdateGuiExtractionInfo();
                }
            }
        }

        public string SingleCamName
        {
            set
            {
                m_singleCamName = value;
            }
        }

        public bool IsSingleCamMode
        {
            set
            {
                m_isSingleCamMode = value;
                // Switching this flag forces SelectedCam mode but leaves the selection list alone;
                // SingleCamModeCamIndex or ResetCameraCheckStatusOfCurrentSelectionList updates
                // it.
                m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.SelectedCam;
            }
        }

        public int SingleCamModeCamIndex
        {
            set
            {
                m_singleCamModeCamIndex = value;
                // Clears every slot so that exactly one camera can remain selected, or none if the
                // user lacks its right.
                for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; i++)
                {
                    m_selectedFootageExtractionInfo.CamSelectionList[i] = false;
                }
                int index = m_singleCamModeCamIndex % m_camCheckBoxList.Length;
                // m_camAccessRight is indexed here, so SetExtractionSiteInfo must have supplied
                // the rights before this setter runs.
                m_selectedFootageExtractionInfo.CamSelectionList[index] = m_camAccessRight[index] && (index < m_maxNumOfCam);
            }
        }
    }
}
