/*
 * Shows the state of one recorder and judges each poll for faults, for one page of a status
 * monitor. The owning form calls SetNXR once, then SetLicenseInfo and UpdateNXRSiteStatus as polls
 * arrive. UpdateNXRSiteStatus builds a new ErrorStatus and compares it with the one kept from the
 * previous poll to find faults that were not there before. It then picks a global status for
 * UpdateGlobalStatus, which sets the header text and colour, and raises OnNXRSiteRecordingError
 * with the result. A fault found to be new sets a flag that stays set until the form calls
 * ClearEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// The status page of one sureREC in the status monitor: licence, recording partitions and
    /// RAID, and per recorded camera its connection, recording, frame rate and errors. Each poll's
    /// result is judged here; the errors found, and whether any is new since the last poll, are
    /// reported through OnNXRSiteRecordingError.
    /// </summary>
    public class NXRStatusMonitorUnit : UserControl
    {
        /// <summary>
        /// The values index the status image lists of the monitor form, in that order.
        /// </summary>
        public enum NXRStatusMonitorStatus
        {
            Others = 0,
            Normal = 1,
            SiteError = 2,
            SystemError = 3,
            Loading = 4,
            Disable = 5,
            UnauthorizedUser = 6
        }

        /// <summary>
        /// What one poll found. The New flags mark faults absent from the previous poll; the
        /// dictionaries are keyed by camera name.
        /// </summary>
        public class ErrorStatus
        {
            public bool IsNXRConnectionError;
            public bool IsNewNXRConnectionError;
            public bool IsPartitionError;
            public bool IsNewPartitionError;
            public bool IsRaidError;
            public bool IsNewRaidError;
            public bool IsNXRUnauthorizedError;
            public Dictionary<string, string> SiteConnectionErrorTypeDictionary = new Dictionary<string, string>();
            public Dictionary<string, string> SiteLowFrameRateDictionary = new Dictionary<string, string>();
            public Dictionary<string, string> SiteLowFrameRateDictionaryPrevious = new Dictionary<string, string>();

            /// <summary>
            /// An error is any connection, partition, RAID or login fault, or any camera named in
            /// the current connection or low frame rate dictionary. The previous poll's low frame
            /// rate entries do not count.
            /// </summary>
            public bool IsError
            {
                get
                {
                    return IsNXRConnectionError || IsPartitionError || IsRaidError || IsNXRUnauthorizedError ||
                           SiteConnectionErrorTypeDictionary.Count > 0 || SiteLowFrameRateDictionary.Count > 0;
                }
            }
        }

        public delegate void NXRStatusMonitorUnitEnabledChanged(object sender, bool enable);
        public delegate void NXRSiteRecordingError(object sender, bool isError, bool isNewError, ErrorStatus errorStatus);
        public delegate void ErrorHelpClickEvent(object sender, string nxrID);

        public event NXRStatusMonitorUnitEnabledChanged OnNXRStatusMonitorUnitEnabledChanged;
        public event NXRSiteRecordingError OnNXRSiteRecordingError;
        public event ErrorHelpClickEvent OnSiteErrorHelpClickEvent;
        public event ErrorHelpClickEvent OnSystemErrorHelpClickEvent;

        /// <summary>
        /// A camera recording below half its target rate is reported as low frame rate.
        /// </summary>
        private const int LOW_FRAME_RATE_PERCENT = 50;
        private const int HARDDISK_FAILURE_CODE = -10;

        public NXR m_nxr;
        private int m_nxrID = -1;
        private SiteTreeViewManager m_siteTreeViewManager;
        private NXRStatusMonitorStatus m_monitorStatus = NXRStatusMonitorStatus.Others;
        private ErrorStatus m_errorStatus = new ErrorStatus();
        /// <summary>
        /// Volatile so that a read on one thread sees the latest write from another. Only a new
        /// fault passed to UpdateGlobalStatus sets it, and only ClearEvent resets it.
        /// </summary>
        private volatile bool m_isNewError;

        private Panel m_headerPanel;
        private Label m_nameLb;
        private Label m_statusLb;
        private Label m_licenseLb;
        private Label m_systemLb;
        private CheckBox m_enableCheckBox;
        private Button m_siteHelpBtn;
        private Button m_systemHelpBtn;
        private ListView m_cameraListView;

        public NXRStatusMonitorUnit(SiteTreeViewManager siteTreeViewManager)
        {
            m_siteTreeViewManager = siteTreeViewManager;
            InitializeComponent();
            // Runs after InitializeComponent because the child controls must exist before their
            // English texts can be translated.
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public int NXRID
        {
            get { return m_nxrID; }
        }

        public NXRStatusMonitorStatus MonitorStatus
        {
            get { return m_monitorStatus; }
        }

        public void SetNXR(NXR nxr)
        {
            m_nxr = nxr;
            // Convert.ToInt32 turns a null ID into 0 and throws on text that is not a number. The
            // string form of the ID is what the help click events pass on.
            m_nxrID = Convert.ToInt32(nxr.ID);
            m_nameLb.Text = nxr.name + "  (" + nxr.GetIPAndPort() + ")";
        }

        public void SetEnableMonitor(bool enable)
        {
            m_enableCheckBox.Checked = enable;
        }

        public bool GetEnableMonitor()
        {
            return m_enableCheckBox.Checked;
        }

        /// <summary>
        /// True from a poll that found a new fault until ClearEvent.
        /// </summary>
        public bool GetIsNewError()
        {
            return m_isNewError;
        }

        /// <summary>
        /// Acknowledges the new faults; true when there were any.
        /// </summary>
        public bool ClearEvent()
        {
            bool hadNewError = m_isNewError;
            m_isNewError = false;
            return hadNewError;
        }

        public void UpdateGlobalStatus(NXRStatusMonitorStatus status)
        {
            // Passes no new fault, so a flag set by an earlier poll is neither set nor cleared
            // here.
            UpdateGlobalStatus(status, false);
        }

        public void UpdateGlobalStatus(NXRStatusMonitorStatus status, bool isNewError)
        {
            m_monitorStatus = status;
            // The flag is only ever raised here, never lowered, so a later Normal poll keeps an
            // unacknowledged fault visible to GetIsNewError.
            if (isNewError)
            {
                m_isNewError = true;
            }
            switch (status)
            {
                case NXRStatusMonitorStatus.Loading:
                    m_statusLb.Text = LangTranslator.Translate("Loading");
                    m_headerPanel.BackColor = Color.LightGray;
                    break;
                // Disabling also empties the camera list, so no rows from the last poll stay on
                // screen while monitoring is off.
                case NXRStatusMonitorStatus.Disable:
                    m_statusLb.Text = LangTranslator.Translate("Monitoring is disabled.");
                    m_headerPanel.BackColor = Color.DarkGray;
                    m_enableCheckBox.Checked = false;
                    m_cameraListView.Items.Clear();
                    break;
                case NXRStatusMonitorStatus.SystemError:
                    m_statusLb.Text = LangTranslator.Translate("Error: Serious problem found on sureREC, please check immediately.");
                    m_headerPanel.BackColor = Color.Red;
                    break;
                case NXRStatusMonitorStatus.SiteError:
                    m_statusLb.Text = LangTranslator.Translate("Camera problem found on sureREC.");
                    m_headerPanel.BackColor = Color.Yellow;
                    break;
                case NXRStatusMonitorStatus.UnauthorizedUser:
                    m_statusLb.Text = LangTranslator.Translate("Unauthorized login");
                    m_headerPanel.BackColor = Color.Red;
                    break;
                // Normal and Others both fall here and show the running-fine text on green.
                default:
                    m_statusLb.Text = LangTranslator.Translate("sureREC is running fine.");
                    m_headerPanel.BackColor = Color.PaleGreen;
                    break;
            }
            // Any status other than Disable ticks the box again. Setting Checked from code raises
            // no Click, so the enabled-changed event does not fire.
            if (status != NXRStatusMonitorStatus.Disable && !m_enableCheckBox.Checked)
            {
                m_enableCheckBox.Checked = true;
            }
        }

        public void SetLicenseInfo(NXRSettingsManager.NXRLicenseStatus licenseStatus, int noOfDayToExpired)
        {
            switch (licenseStatus)
            {
                case NXRSettingsManager.NXRLicenseStatus.Registered:
                    m_licenseLb.Text = LangTranslator.Translate("Licence:") + " " + LangTranslator.Translate("Registered");
                    m_licenseLb.ForeColor = Color.Black;
                    break;
                case NXRSettingsManager.NXRLicenseStatus.Evaluation:
                    // The day count appears only for an evaluation licence. For example, 12 days
                    // shows as "Evaluation, 12 day(s) left".
                    m_licenseLb.Text = LangTranslator.Translate("Licence:") + " " + LangTranslator.Translate("Evaluation") + ", " + noOfDayToExpired + " " + LangTranslator.Translate("day(s) left");
                    m_licenseLb.ForeColor = Color.Black;
                    break;
                // Any other licence status is shown as expired, in red.
                default:
                    m_licenseLb.Text = LangTranslator.Translate("Licence:") + " " + LangTranslator.Translate("Expired");
                    m_licenseLb.ForeColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// Shows one poll of the sureREC and judges it: a broken or disabled RAID, a missing
        /// recording partition or a failed disk is a system error; cameras that are not connected,
        /// lose video or record below half their target rate are site errors. Only cameras the
        /// sureREC is set to record are looked at.
        /// </summary>
        public void UpdateNXRSiteStatus(List<NXRSettingsManager.NXRSiteStatus> siteStatusList, List<NXRSiteRecordingInfo> recordingInfoList,
            int numOfPartition, NXRSettingsManager.NXRSiteMainSystemInfo systemInfo)
        {
            // Keeps the result of the last poll so that faults can be compared. On the first poll
            // it is the empty ErrorStatus made with the field, so every fault found then counts as
            // new.
            ErrorStatus previous = m_errorStatus;
            ErrorStatus current = new ErrorStatus();
            // Zero or a negative partition count is a partition fault.
            current.IsPartitionError = numOfPartition <= 0;
            // RAID state is judged only when the recorder reports at least one RAID. Without one,
            // the status is shown as "-" and never counts as a fault.
            current.IsRaidError = systemInfo.NumOfRaid > 0 &&
                (systemInfo.RaidStatus == BelteRia.RaidControlGlobal.RaidStatusType.Broken ||
                 systemInfo.RaidStatus == BelteRia.RaidControlGlobal.RaidStatusType.Disabled);
            // Carries the previous poll's low frame rate entries in the result, so handlers can
            // compare them. IsError ignores them.
            current.SiteLowFrameRateDictionaryPrevious = previous.SiteLowFrameRateDictionary;

            // BeginUpdate and EndUpdate wrap the clear and refill so the list redraws once, not
            // once per row.
            m_cameraListView.BeginUpdate();
            m_cameraListView.Items.Clear();
            // If either list is null, the rows stay cleared and no camera fault is recorded.
            // Partition and RAID are still judged.
            if (siteStatusList != null && recordingInfoList != null)
            {
                foreach (NXRSiteRecordingInfo recordingInfo in recordingInfoList)
                {
                    if (recordingInfo.RecEnable == NXRRecordingEnableType.Disable)
                    {
                        continue;
                    }
                    // Takes the first status whose camera index matches. A recorded camera with no
                    // status gets no row and no fault.
                    NXRSettingsManager.NXRSiteStatus siteStatus = siteStatusList.Find(s => s.NxrCamIndex == recordingInfo.NXRCamIndex);
                    if (siteStatus == null)
                    {
                        continue;
                    }
                    string cameraName = CameraName(recordingInfo, siteStatus);
                    string error = "";
                    // A disconnect takes precedence over video loss. Video loss is checked only
                    // for a connected camera whose loss status is present and nonzero.
                    if (siteStatus.ConnectionStatus == NXRSettingsManager.NXRSiteStatusConnectionStatus.Disconnected)
                    {
                        error = ConnectionErrorText((int)siteStatus.ErrorCode);
                    }
                    else if (siteStatus.VideoLossStatus != null && siteStatus.VideoLossStatus.Status != 0)
                    {
                        error = LangTranslator.Translate("Video loss");
                    }
                    // When two cameras share a name, only the first one's error is kept in the
                    // dictionary, but each row still shows its own error.
                    if (error != "" && !current.SiteConnectionErrorTypeDictionary.ContainsKey(cameraName))
                    {
                        current.SiteConnectionErrorTypeDictionary.Add(cameraName, error);
                    }
                    string frameRate = siteStatus.CurrentFrameRate + " / " + siteStatus.TargetFrameRate;
                    // The rate is checked only for a camera with no connection fault that is
                    // recording toward a positive target. The comparison avoids division. With a
                    // target of 25, a current rate of 12 gives 1200 < 1250, which is low; 13 gives
                    // 1300, which is not.
                    if (error == "" && siteStatus.RecordingStatus == NXRSettingsManager.NXRSiteStatusRecordingStatus.Recording &&
                        siteStatus.TargetFrameRate > 0 && siteStatus.CurrentFrameRate * 100 < siteStatus.TargetFrameRate * LOW_FRAME_RATE_PERCENT &&
                        !current.SiteLowFrameRateDictionary.ContainsKey(cameraName))
                    {
                        current.SiteLowFrameRateDictionary.Add(cameraName, frameRate);
                    }

                    ListViewItem item = new ListViewItem(cameraName);
                    item.SubItems.Add(siteStatus.ConnectionStatus == NXRSettingsManager.NXRSiteStatusConnectionStatus.Connected ? LangTranslator.Translate("Connected") : LangTranslator.Translate("Disconnected"));
                    item.SubItems.Add(siteStatus.RecordingStatus == NXRSettingsManager.NXRSiteStatusRecordingStatus.Recording ? LangTranslator.Translate("Recording") : LangTranslator.Translate("Not recording"));
                    item.SubItems.Add(frameRate);
                    item.SubItems.Add(siteStatus.CurrentResolution);
                    // The error column shows the low frame rate text in place of the connection
                    // error. Both can never be set for the same camera, since the rate check needs
                    // an empty error.
                    item.SubItems.Add(current.SiteLowFrameRateDictionary.ContainsKey(cameraName) ? LangTranslator.Translate("Low frame rate") : error);
                    if (error != "" || current.SiteLowFrameRateDictionary.ContainsKey(cameraName))
                    {
                        item.ForeColor = Color.Red;
                    }
                    m_cameraListView.Items.Add(item);
                }
            }
            m_cameraListView.EndUpdate();

            // Only a fault absent from the previous poll counts as new. A fault that persists, or
            // one that cleared, does not.
            current.IsNewPartitionError = current.IsPartitionError && !previous.IsPartitionError;
            current.IsNewRaidError = current.IsRaidError && !previous.IsRaidError;
            bool isNewError = current.IsNewPartitionError || current.IsNewRaidError;
            // Example: last poll had camera A disconnected and this poll has A and B. B is missing
            // from the previous keys, so the result is new. If A alone is still down, it is not.
            foreach (string cameraName in current.SiteConnectionErrorTypeDictionary.Keys)
            {
                isNewError |= !previous.SiteConnectionErrorTypeDictionary.ContainsKey(cameraName);
            }
            foreach (string cameraName in current.SiteLowFrameRateDictionary.Keys)
            {
                isNewError |= !previous.SiteLowFrameRateDictionary.ContainsKey(cameraName);
            }
            // Stored before the status update and the event, so the next poll compares against
            // this result.
            m_errorStatus = current;

            m_systemLb.Text = LangTranslator.Translate("Recording partition:") + " " + numOfPartition + "    " +
                              LangTranslator.Translate("RAID:") + " " + (systemInfo.NumOfRaid > 0 ? systemInfo.RaidStatus.ToString() : "-");
            m_systemLb.ForeColor = (current.IsPartitionError || current.IsRaidError) ? Color.Red : Color.Black;

            // A hard disk failure is found by comparing whole message texts. It matches because
            // both sides come from ConnectionErrorText with the same code and translation.
            bool isSystemError = current.IsPartitionError || current.IsRaidError ||
                current.SiteConnectionErrorTypeDictionary.ContainsValue(ConnectionErrorText(HARDDISK_FAILURE_CODE));
            if (isSystemError)
            {
                UpdateGlobalStatus(NXRStatusMonitorStatus.SystemError, isNewError);
            }
            else if (current.IsError)
            {
                UpdateGlobalStatus(NXRStatusMonitorStatus.SiteError, isNewError);
            }
            else
            {
                UpdateGlobalStatus(NXRStatusMonitorStatus.Normal);
            }
            // A camera-level hard disk failure counts as a system error and is also in the
            // connection dictionary, so both help buttons show.
            m_siteHelpBtn.Visible = current.SiteConnectionErrorTypeDictionary.Count > 0 || current.SiteLowFrameRateDictionary.Count > 0;
            m_systemHelpBtn.Visible = isSystemError;

            // Raised last, after the list, labels and global status reflect this poll. isError is
            // the same IsError the result reports.
            if (OnNXRSiteRecordingError != null)
            {
                OnNXRSiteRecordingError(this, current.IsError, isNewError, current);
            }
        }

        private string CameraName(NXRSiteRecordingInfo recordingInfo, NXRSettingsManager.NXRSiteStatus siteStatus)
        {
            // The name comes from the first available of three sources: the recording display
            // name, then the site name looked up by site ID (an empty result is skipped), and
            // finally a numbered label. The number is one-based, so camera index 0 shows as
            // "Camera 1".
            if (!string.IsNullOrEmpty(recordingInfo.DisplayName))
            {
                return recordingInfo.DisplayName;
            }
            if (!string.IsNullOrEmpty(siteStatus.SiteID) && m_siteTreeViewManager != null)
            {
                string siteName = m_siteTreeViewManager.GetSiteName(siteStatus.SiteID);
                if (siteName != "")
                {
                    return siteName;
                }
            }
            return LangTranslator.Translate("Camera") + " " + (recordingInfo.NXRCamIndex + 1);
        }

        /// <summary>
        /// The text of a camera's connection error code, with the code, e.g. "Harddisk failure(-10)".
        /// </summary>
        private static string ConnectionErrorText(int errorCode)
        {
            string text;
            switch (errorCode)
            {
                case HARDDISK_FAILURE_CODE: text = "Harddisk failure"; break;
                case (int)NXRSettingsManager.NXRSiteStatusConnectionError.LoginAndUserNameError: text = "Wrong username or password"; break;
                case (int)NXRSettingsManager.NXRSiteStatusConnectionError.InvalidRegistrationCheck: text = "Invalid registration"; break;
                case (int)NXRSettingsManager.NXRSiteStatusConnectionError.WrongAccessMode: text = "Wrong access mode"; break;
                case (int)NXRSettingsManager.NXRSiteStatusConnectionError.SerialNoNotMatch: text = "Serial number not match"; break;
                case (int)NXRSettingsManager.NXRSiteStatusConnectionError.ExcessRecordingStream: text = "Excess recording stream"; break;
                default: text = "Disconnected"; break;
            }
            // The English text is translated before the code is appended. An unknown code, such as
            // 7, gives "Disconnected(7)".
            return LangTranslator.Translate(text) + "(" + errorCode + ")";
        }

        private void m_enableCheckBox_Click(object sender, EventArgs e)
        {
            // Only a click by the user is reported; the form sets the box from code too.
            if (OnNXRStatusMonitorUnitEnabledChanged != null)
            {
                OnNXRStatusMonitorUnitEnabledChanged(this, m_enableCheckBox.Checked);
            }
        }

        private void m_siteHelpBtn_Click(object sender, EventArgs e)
        {
            if (OnSiteErrorHelpClickEvent != null)
            {
                // An empty ID is passed when SetNXR has not been called yet.
                OnSiteErrorHelpClickEvent(this, m_nxr == null ? "" : m_nxr.ID);
            }
        }

        private void m_systemHelpBtn_Click(object sender, EventArgs e)
        {
            if (OnSystemErrorHelpClickEvent != null)
            {
                // Like the camera help, this passes an empty ID when no recorder is set.
                OnSystemErrorHelpClickEvent(this, m_nxr == null ? "" : m_nxr.ID);
            }
        }

        /// <summary>
        /// Builds a header docked on top, with name, status, licence and system labels, the monitor
        /// box and two hidden help buttons, above a details list with one column per camera value.
        /// The list is added before the header because docking runs from the last added control
        /// backwards. The header therefore takes the top strip first, and the Fill list takes only
        /// what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_headerPanel = new Panel();
            m_headerPanel.Dock = DockStyle.Top;
            m_headerPanel.Height = 92;
            m_nameLb = new Label();
            m_nameLb.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            m_nameLb.SetBounds(8, 6, 420, 20);
            m_statusLb = new Label();
            m_statusLb.SetBounds(8, 28, 420, 18);
            m_licenseLb = new Label();
            m_licenseLb.SetBounds(8, 48, 420, 18);
            m_systemLb = new Label();
            m_systemLb.SetBounds(8, 68, 420, 18);
            m_enableCheckBox = new CheckBox();
            m_enableCheckBox.Text = "Monitor";
            m_enableCheckBox.SetBounds(440, 6, 100, 22);
            m_enableCheckBox.Click += new EventHandler(m_enableCheckBox_Click);
            m_siteHelpBtn = new Button();
            m_siteHelpBtn.Text = "Camera help";
            m_siteHelpBtn.SetBounds(440, 34, 110, 24);
            m_siteHelpBtn.Visible = false;
            m_siteHelpBtn.Click += new EventHandler(m_siteHelpBtn_Click);
            m_systemHelpBtn = new Button();
            m_systemHelpBtn.Text = "System help";
            m_systemHelpBtn.SetBounds(440, 62, 110, 24);
            m_systemHelpBtn.Visible = false;
            m_systemHelpBtn.Click += new EventHandler(m_systemHelpBtn_Click);
            m_headerPanel.Controls.AddRange(new Control[] { m_nameLb, m_statusLb, m_licenseLb, m_systemLb, m_enableCheckBox, m_siteHelpBtn, m_systemHelpBtn });

            m_cameraListView = new ListView();
            m_cameraListView.Dock = DockStyle.Fill;
            m_cameraListView.View = View.Details;
            m_cameraListView.FullRowSelect = true;
            m_cameraListView.Columns.Add("Camera", 160);
            m_cameraListView.Columns.Add("Connection", 90);
            m_cameraListView.Columns.Add("Recording", 90);
            m_cameraListView.Columns.Add("Frame rate", 80);
            m_cameraListView.Columns.Add("Resolution", 80);
            m_cameraListView.Columns.Add("Error", 200);

            this.Controls.Add(m_cameraListView);
            this.Controls.Add(m_headerPanel);
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
