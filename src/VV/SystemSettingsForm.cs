using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;
using VideoViewXml;

namespace VV
{
    /// <summary>
    /// The system settings screen. The main form sets its own settings on the form before
    /// ShowDialog and reads them back after OK. The siteCHECK settings and the per-site siteCHECK
    /// and 3G lists are read here from IC and handed back as previous and new values, which the
    /// main form writes through IC. Language, event alert, live resolution and performance mode
    /// are the main form's own dialogs, opened through the events.
    /// </summary>
    public partial class SystemSettingsForm : Form
    {
        public delegate void ChangeEventAlertSettingsEvent(object sender);
        public delegate void ChangeLiveVideoResolutionClickedEvent(object sender);
        public delegate void ChangePerformanceModeClickedEvent(object sender);
        public delegate void ChangeLangEvent(object sender);

        public event ChangeEventAlertSettingsEvent OnChangeEventAlertSettingsEvent;
        public event ChangeLiveVideoResolutionClickedEvent OnChangeLiveVideoResolutionClickedEvent;
        public event ChangePerformanceModeClickedEvent OnChangePerformanceModeClickedEvent;
        public event ChangeLangEvent OnChangeLangEvent;

        /// <summary>
        /// Idle time after which a dial-back connection is dropped, kept in the registry as its
        /// number; NeverTimeout (0, the registry default) turns the timer off.
        /// </summary>
        public enum DialbackConnectionTimeOutTime
        {
            NeverTimeout = 0,
            T30Sec,
            T1Min,
            T3Min,
            T5Min,
            T10Min
        }

        public enum ViewTimeOutSelections
        {
            NeverTimeout,
            T0Sec,
            T10Sec,
            T20Sec,
            T30Sec,
            T1Min,
            T3Min
        }

        /// <summary>The two per-site lists: sites siteCHECK checks, and sites on a 3G network.</summary>
        public enum SiteCheckListViewType
        {
            SiteCheck,
            SiteNetworkType
        }

        /// <summary>One site's new value in a list: "1" ticked, "0" not.</summary>
        public struct SiteCheckDetailList
        {
            public string site_id;
            public string ISChecked;
        }

        /// <summary>A site of a list as shown, with its value as read and as ticked now.</summary>
        private class SiteEntry
        {
            public string SiteID;
            public string Name;
            public bool Previous;
            public bool Checked;
            public override string ToString() { return Name; }
        }

        /// <summary>The stored siteCHECK interval codes (SiteCheckManager.ConvertDatabaseValueToMinUnit) with their texts.</summary>
        private static readonly int[] TIME_INTERVAL_CODES = { 25, 26, 27, 28, 1, 2, 3, 4, 6, 8, 12, 24 };
        private static readonly string[] TIME_INTERVAL_TEXTS = { "Every 5 minutes", "Every 10 minutes", "Every 15 minutes", "Every 30 minutes", "Every hour", "Every 2 hours", "Every 3 hours", "Every 4 hours", "Every 6 hours", "Every 8 hours", "Every 12 hours", "Every 24 hours" };
        /// <summary>Texts of DialbackConnectionTimeOutTime, in its order.</summary>
        private static readonly string[] DIALBACK_TIME_OUT_TEXTS = { "Never", "30 seconds", "1 minute", "3 minutes", "5 minutes", "10 minutes" };

        private delegate void ReceivedSiteDel(object sender, SiteObj[] siteObjs);
        private delegate void ReceivedDataSetDel(object sender, DataSet ds);

        private IC.VVInfoClient m_ic;
        private int m_maxNumOfCamAllowedInLiveViewBasedOnLicense = int.MaxValue;
        private VideoViewStyles.Style m_previousDefaultView = VideoViewStyles.Style.view4x4;
        private DialbackConnectionTimeOutTime m_previousDialbackConnectionTime = DialbackConnectionTimeOutTime.NeverTimeout;

        // siteCHECK settings as read from IC; the main form's defaults until they arrive.
        private bool m_previousSiteCheckEnable = false;
        private int m_previousBeginTime = 0;
        private int m_previousTimeInterval = 2;
        private bool m_previousNotRecordingWrn = true;
        private bool m_previousDisarmWrn = true;
        private bool m_previousLessDialbackEntryWrn = true;
        private bool m_previousDialbackRetryCountWrn = true;
        private bool m_previousDialbackNotMatchWrn = true;
        private bool m_previousSiteCheckWrnSound = false;
        private bool m_previousRecordingStatusChecking = true;
        private bool m_previousArmDisarmStatusChecking = true;

        private readonly Dictionary<string, string> m_siteNames = new Dictionary<string, string>();
        private readonly List<SiteEntry>[] m_siteLists = { new List<SiteEntry>(), new List<SiteEntry>() };

        public SystemSettingsForm(IC.VVInfoClient ic)
        {
            m_ic = ic;
            InitializeComponent();
            ShowSiteCheckSettings();
        }

        public int MaxNumOfCamAllowedInLiveViewBasedOnLicense
        {
            get { return m_maxNumOfCamAllowedInLiveViewBasedOnLicense; }
            set { m_maxNumOfCamAllowedInLiveViewBasedOnLicense = value; }
        }

        public bool EnableAutoRedial
        {
            get { return m_autoRedialCheckBox.Checked; }
            set { m_autoRedialCheckBox.Checked = value; }
        }

        public bool EnableReconnectLastViewingCam
        {
            get { return m_reconnectLastViewingCamCheckBox.Checked; }
            set { m_reconnectLastViewingCamCheckBox.Checked = value; }
        }

        public bool EnableCamImage
        {
            get { return m_camImageCheckBox.Checked; }
            set { m_camImageCheckBox.Checked = value; }
        }

        public bool EnableAutoStartUp
        {
            get { return m_autoStartUpCheckBox.Checked; }
            set { m_autoStartUpCheckBox.Checked = value; }
        }

        public bool EnableSureRecRecordingWizard
        {
            get { return m_sureRecRecordingWizardCheckBox.Checked; }
            set { m_sureRecRecordingWizardCheckBox.Checked = value; }
        }

        public bool EnableUseJavaRuntime
        {
            get { return m_useJavaRuntimeCheckBox.Checked; }
            set { m_useJavaRuntimeCheckBox.Checked = value; }
        }

        public bool EnableEventServer
        {
            get { return m_eventServerCheckBox.Checked; }
            set { m_eventServerCheckBox.Checked = value; }
        }

        /// <summary>
        /// Lists the layouts the licence allows for live view, with their pictures, and shows the
        /// current default layout and footage folder.
        /// </summary>
        public void VideoSettingPrepare(ImageList autoViewImageList, VideoViewStyles.Style defaultView, string defaultFootagePath)
        {
            m_previousDefaultView = defaultView;
            m_defaultViewListView.Items.Clear();
            m_defaultViewListView.LargeImageList = autoViewImageList;
            foreach (VideoViewStyles.Style style in Enum.GetValues(typeof(VideoViewStyles.Style)))
            {
                int numOfSlot = VideoViewCollections.GetNumOfSlotInAVideoView(style);
                if (numOfSlot > 0 && numOfSlot <= m_maxNumOfCamAllowedInLiveViewBasedOnLicense)
                {
                    ListViewItem item = new ListViewItem(VideoViewCollections.GetDefaultVideoViewName(style));
                    item.Tag = style;
                    item.ImageIndex = autoViewImageList != null && (int)style < autoViewImageList.Images.Count ? (int)style : -1;
                    item.Selected = style == defaultView;
                    m_defaultViewListView.Items.Add(item);
                }
            }
            m_footagePathTextBox.Text = defaultFootagePath;
        }

        /// <summary>The layout selected, or the one given to VideoSettingPrepare when none is.</summary>
        public VideoViewStyles.Style GetDefaultView
        {
            get
            {
                return m_defaultViewListView.SelectedItems.Count > 0 ? (VideoViewStyles.Style)m_defaultViewListView.SelectedItems[0].Tag : m_previousDefaultView;
            }
        }

        public string GetDefaultFootagePath
        {
            get { return m_footagePathTextBox.Text; }
        }

        public void SetDialbackConnectionTime(DialbackConnectionTimeOutTime dialbackConnectionTime)
        {
            m_previousDialbackConnectionTime = dialbackConnectionTime;
            if ((int)dialbackConnectionTime >= 0 && (int)dialbackConnectionTime < m_dialbackTimeOutComboBox.Items.Count)
            {
                m_dialbackTimeOutComboBox.SelectedIndex = (int)dialbackConnectionTime;
            }
        }

        public DialbackConnectionTimeOutTime GetDialbackConnectionTime()
        {
            return m_dialbackTimeOutComboBox.SelectedIndex < 0 ? m_previousDialbackConnectionTime : (DialbackConnectionTimeOutTime)m_dialbackTimeOutComboBox.SelectedIndex;
        }

        public bool IsDialbackConnectionTimeOutChanged()
        {
            return GetDialbackConnectionTime() != m_previousDialbackConnectionTime;
        }

        /// <summary>The time-out in seconds for DialbackConnectionManager; 0 for never.</summary>
        public static int ConvertDialbackConnectionTimeOutToSecond(DialbackConnectionTimeOutTime dialbackConnectionTime)
        {
            switch (dialbackConnectionTime)
            {
                case DialbackConnectionTimeOutTime.T30Sec:
                    return 30;
                case DialbackConnectionTimeOutTime.T1Min:
                    return 60;
                case DialbackConnectionTimeOutTime.T3Min:
                    return 180;
                case DialbackConnectionTimeOutTime.T5Min:
                    return 300;
                case DialbackConnectionTimeOutTime.T10Min:
                    return 600;
                default:
                    return 0;
            }
        }

        /// <summary>The sites of a list whose tick was changed, or null when none was.</summary>
        public SiteCheckDetailList[] GetNewSiteCheckOrNewThreeGSiteList(SiteCheckListViewType viewType)
        {
            List<SiteCheckDetailList> changed = new List<SiteCheckDetailList>();
            foreach (SiteEntry entry in m_siteLists[(int)viewType])
            {
                if (entry.Checked != entry.Previous)
                {
                    SiteCheckDetailList detail;
                    detail.site_id = entry.SiteID;
                    detail.ISChecked = entry.Checked ? "1" : "0";
                    changed.Add(detail);
                }
            }
            return changed.Count > 0 ? changed.ToArray() : null;
        }

        /// <summary>siteCHECK on or off as read; both lists serve the siteCHECK runs, so both share it.</summary>
        public bool GetPreviousSiteCheckEnable(SiteCheckListViewType viewType)
        {
            return m_previousSiteCheckEnable;
        }

        public bool GetNewSiteCheckEnable(SiteCheckListViewType viewType)
        {
            return m_siteCheckEnableCheckBox.Checked;
        }

        /// <summary>The hour (0 to 23) the siteCHECK schedule begins at.</summary>
        public int GetPreviousBeginTime() { return m_previousBeginTime; }
        public int GetNewBeginTime() { return m_beginTimeComboBox.SelectedIndex < 0 ? m_previousBeginTime : m_beginTimeComboBox.SelectedIndex; }

        /// <summary>The stored interval code (see TIME_INTERVAL_CODES).</summary>
        public int GetPreviousTimeInterval() { return m_previousTimeInterval; }
        public int GetNewTimeInterval() { return m_timeIntervalComboBox.SelectedIndex < 0 ? m_previousTimeInterval : TIME_INTERVAL_CODES[m_timeIntervalComboBox.SelectedIndex]; }

        public bool GetPreviousEnableNotRecordingWrn() { return m_previousNotRecordingWrn; }
        public bool GetNewEnableNotRecordingWrn() { return m_notRecordingWrnCheckBox.Checked; }
        public bool GetPreviousEnableDisarmWrn() { return m_previousDisarmWrn; }
        public bool GetNewEnableDisarmWrn() { return m_disarmWrnCheckBox.Checked; }
        public bool GetPreviousEnableLessDialbackEntryWrn() { return m_previousLessDialbackEntryWrn; }
        public bool GetNewEnableLessDialbackEntryWrn() { return m_lessDialbackEntryWrnCheckBox.Checked; }
        public bool GetPreviousEnableDialbackRetryCountWrn() { return m_previousDialbackRetryCountWrn; }
        public bool GetNewEnableDialbackRetryCountWrn() { return m_dialbackRetryCountWrnCheckBox.Checked; }
        public bool GetPreviousEnableDialbackNotMatchWrn() { return m_previousDialbackNotMatchWrn; }
        public bool GetNewEnableDialbackNotMatchWrn() { return m_dialbackNotMatchWrnCheckBox.Checked; }
        public bool GetPreviousEnableSiteCheckWrnSound() { return m_previousSiteCheckWrnSound; }
        public bool GetNewEnableSiteCheckWrnSound() { return m_siteCheckWrnSoundCheckBox.Checked; }
        public bool GetPreviousRecordingStatusChecking() { return m_previousRecordingStatusChecking; }
        public bool GetNewRecordingStatusChecking() { return m_recordingStatusCheckingCheckBox.Checked; }
        public bool GetPreviousArmDisarmStatusChecking() { return m_previousArmDisarmStatusChecking; }
        public bool GetNewArmDisarmStatusChecking() { return m_armDisarmStatusCheckingCheckBox.Checked; }

        /// <summary>Asks IC for the siteCHECK settings, the two per-site lists and the site names once the window exists.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_ic == null)
            {
                return;
            }
            m_ic.OnSystemSettingsReceivedEvent += m_ic_OnSystemSettingsReceivedEvent;
            m_ic.OnSiteReceivedEvent += m_ic_OnSiteReceivedEvent;
            m_ic.OnSiteCheckListReceivedEvent += m_ic_OnSiteCheckListReceivedEvent;
            m_ic.OnGetSiteNetworkTypeListReceivedEvent += m_ic_OnGetSiteNetworkTypeListReceivedEvent;
            m_ic.GetSystemSettings();
            m_ic.GetSite(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent));
            m_ic.GetSiteCheckList(0);
            m_ic.GetSiteNetworkTypeList(0);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (m_ic != null)
            {
                m_ic.OnSystemSettingsReceivedEvent -= m_ic_OnSystemSettingsReceivedEvent;
                m_ic.OnSiteReceivedEvent -= m_ic_OnSiteReceivedEvent;
                m_ic.OnSiteCheckListReceivedEvent -= m_ic_OnSiteCheckListReceivedEvent;
                m_ic.OnGetSiteNetworkTypeListReceivedEvent -= m_ic_OnGetSiteNetworkTypeListReceivedEvent;
            }
            base.OnFormClosed(e);
        }

        /// <summary>Reads the siteCHECK settings the way the main form does ("1" is on).</summary>
        private void m_ic_OnSystemSettingsReceivedEvent(object sender, GarraRex.Objects.SystemSettings[] settings)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new IC.VVInfoClient.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent), sender, settings);
                return;
            }
            foreach (GarraRex.Objects.SystemSettings setting in settings ?? new GarraRex.Objects.SystemSettings[0])
            {
                if (setting.category != Global.CCC_SITE_CHECK)
                {
                    continue;
                }
                bool isOn = setting.value == "1";
                int number;
                if (setting.type == Global.CCC_SITE_CHECK_ENABLED)
                    m_previousSiteCheckEnable = isOn;
                else if (setting.type == Global.CCC_SITE_CHECK_BEGIN && setting.value != "0" && setting.value.Length >= 2 && int.TryParse(setting.value.Substring(0, 2), out number))
                    m_previousBeginTime = number;
                else if (setting.type == Global.CCC_SITE_CHECK_TIME_INTERVAL && int.TryParse(setting.value, out number))
                    m_previousTimeInterval = number;
                else if (setting.type == Global.CCC_SITE_CHECK_RRECORDING_NOT_ENABLED)
                    m_previousNotRecordingWrn = isOn;
                else if (setting.type == Global.CCC_SITE_CHECK_DISARMED)
                    m_previousDisarmWrn = isOn;
                else if (setting.type == Global.CCC_SITE_CHECK_LESS_DIAL_BACK_ENTRY)
                    m_previousLessDialbackEntryWrn = isOn;
                else if (setting.type == Global.CCC_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT)
                    m_previousDialbackRetryCountWrn = isOn;
                else if (setting.type == Global.CCC_SITE_CHECK_DIAL_BACK_ENTRY_NOT_MATCH)
                    m_previousDialbackNotMatchWrn = isOn;
                else if (setting.type == Global.CCC_SITE_CHECK_WARNING_EVENT)
                    m_previousSiteCheckWrnSound = isOn;
                else if (setting.type == Global.SSS_SITE_CHECK_RECORDING_STATUS)
                    m_previousRecordingStatusChecking = isOn;
                else if (setting.type == Global.SSS_SITE_CHECK_ARM_DISARM_STATUS)
                    m_previousArmDisarmStatusChecking = isOn;
            }
            ShowSiteCheckSettings();
        }

        private void ShowSiteCheckSettings()
        {
            m_siteCheckEnableCheckBox.Checked = m_previousSiteCheckEnable;
            m_beginTimeComboBox.SelectedIndex = m_previousBeginTime >= 0 && m_previousBeginTime < m_beginTimeComboBox.Items.Count ? m_previousBeginTime : -1;
            m_timeIntervalComboBox.SelectedIndex = Array.IndexOf(TIME_INTERVAL_CODES, m_previousTimeInterval);
            m_notRecordingWrnCheckBox.Checked = m_previousNotRecordingWrn;
            m_disarmWrnCheckBox.Checked = m_previousDisarmWrn;
            m_lessDialbackEntryWrnCheckBox.Checked = m_previousLessDialbackEntryWrn;
            m_dialbackRetryCountWrnCheckBox.Checked = m_previousDialbackRetryCountWrn;
            m_dialbackNotMatchWrnCheckBox.Checked = m_previousDialbackNotMatchWrn;
            m_siteCheckWrnSoundCheckBox.Checked = m_previousSiteCheckWrnSound;
            m_recordingStatusCheckingCheckBox.Checked = m_previousRecordingStatusChecking;
            m_armDisarmStatusCheckingCheckBox.Checked = m_previousArmDisarmStatusChecking;
        }

        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteObjs)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent), sender, siteObjs);
                return;
            }
            foreach (SiteObj siteObj in siteObjs ?? new SiteObj[0])
            {
                m_siteNames[NormalizeID(siteObj.SiteID)] = siteObj.Name;
            }
            foreach (List<SiteEntry> list in m_siteLists)
            {
                foreach (SiteEntry entry in list)
                {
                    m_siteNames.TryGetValue(NormalizeID(entry.SiteID), out entry.Name);
                    entry.Name = entry.Name ?? entry.SiteID;
                }
            }
            ShowSiteList();
        }

        /// <summary>Site_ID and SiteCheck of each site; an empty value counts as checked, as in SiteCheckManager.</summary>
        private void m_ic_OnSiteCheckListReceivedEvent(object sender, DataSet ds)
        {
            ReadSiteList(ds, SiteCheckListViewType.SiteCheck, "SiteCheck");
        }

        /// <summary>Site_ID and NetworkType of each site; 1 is a 3G site.</summary>
        private void m_ic_OnGetSiteNetworkTypeListReceivedEvent(object sender, DataSet ds)
        {
            ReadSiteList(ds, SiteCheckListViewType.SiteNetworkType, "NetworkType");
        }

        private void ReadSiteList(DataSet ds, SiteCheckListViewType viewType, string valueColumn)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<DataSet, SiteCheckListViewType, string>(ReadSiteList), ds, viewType, valueColumn);
                return;
            }
            if (ds == null || ds.Tables.Count == 0 || !ds.Tables[0].Columns.Contains(valueColumn))
            {
                return;
            }
            List<SiteEntry> list = m_siteLists[(int)viewType];
            list.Clear();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                SiteEntry entry = new SiteEntry();
                entry.SiteID = Convert.ToString(row["Site_ID"]);
                string value = Convert.ToString(row[valueColumn]).Trim();
                entry.Previous = value == "1" || (viewType == SiteCheckListViewType.SiteCheck && value == string.Empty);
                entry.Checked = entry.Previous;
                if (!m_siteNames.TryGetValue(NormalizeID(entry.SiteID), out entry.Name))
                {
                    entry.Name = entry.SiteID;
                }
                list.Add(entry);
            }
            ShowSiteList();
        }

        /// <summary>Fills the site box with the list the view selector shows.</summary>
        private void ShowSiteList()
        {
            m_siteListBox.BeginUpdate();
            m_siteListBox.Items.Clear();
            foreach (SiteEntry entry in m_siteLists[Math.Max(0, m_siteListViewComboBox.SelectedIndex)])
            {
                m_siteListBox.Items.Add(entry, entry.Checked);
            }
            m_siteListBox.EndUpdate();
        }

        private static string NormalizeID(string siteID)
        {
            long id;
            return long.TryParse(siteID, out id) ? id.ToString() : siteID;
        }

        private void siteListViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSiteList();
        }

        private void siteListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ((SiteEntry)m_siteListBox.Items[e.Index]).Checked = e.NewValue == CheckState.Checked;
        }

        private void footagePathButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = m_footagePathTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_footagePathTextBox.Text = dialog.SelectedPath;
                }
            }
        }

        private void langButton_Click(object sender, EventArgs e)
        {
            if (OnChangeLangEvent != null)
                OnChangeLangEvent(this);
        }

        private void eventAlertButton_Click(object sender, EventArgs e)
        {
            if (OnChangeEventAlertSettingsEvent != null)
                OnChangeEventAlertSettingsEvent(this);
        }

        private void liveResolutionButton_Click(object sender, EventArgs e)
        {
            if (OnChangeLiveVideoResolutionClickedEvent != null)
                OnChangeLiveVideoResolutionClickedEvent(this);
        }

        private void performanceModeButton_Click(object sender, EventArgs e)
        {
            if (OnChangePerformanceModeClickedEvent != null)
                OnChangePerformanceModeClickedEvent(this);
        }
    }
}
