/*
 * Runs a setup window for one video analytics feature. The window shows a list of the cameras
 * enrolled in that feature, each with Edit and Delete buttons, plus a toolbar to add cameras or
 * delete all of them, a status bar and a log tab. VideoAnalyticsManager supplies the feature's
 * dictionary of SiteInfoExItem entries keyed by engine id, the license counts and live status
 * events. SiteTreeViewManager turns serial numbers into site, group and camera names. Init picks
 * the feature and read-only mode, then Load and Shown fetch the state and draw it. Each change
 * follows one order: act on the manager, log through m_ic, refetch the dictionary with
 * updateSiteInfoList, reconcile the rows, then redraw the status bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static VV.SDKContainer;
using LanreTia;
using EXControls;
using VV.VideoAnalytics;
using com.garrarex.AnalyticMod;
using CommonClass;
using MelveTix;
using LangTranslationLib;
using GarraRex.Objects;

namespace VV
{
    public partial class FormVideoAnalyticsSetup : Form
    {

        /// <summary>
        /// 統計酗F報表的Event Handler
        /// </summary>
        public event StatisticReportEvent OnStatisticReportEvent = null;
        /// <summary>
        /// 統計酗F報表的Event Handler
        /// </summary>
        public delegate void StatisticReportEvent(object sender);

        /// <summary>
        /// The list view is created here but is only placed on screen when the constructor adds it
        /// to panelSiteStatus. Every row's Tag holds the engine id, and all row lookups compare
        /// against that Tag.
        /// </summary>
        private EXListView m_siteStatusListView = new EXListView();

        /// <summary>
        /// Caps the log tab. SetLog trims the oldest entry once the count reaches this value.
        /// </summary>
        private const int MAX_NUM_OF_LOG_TO_DISPLAY = 1000;
        private enum SiteListCol
        {
            NotUsed,
            GlobalStatus,
            GroupName,
            SiteName,
            CamName,
            ConnectionState,
            AnalyticsState,
            Edit,
            Enable,
            Delete
        }

        /// <summary>
        /// The member order matches the keys of imageListGlobalStatus (stop, ok, warning, error at
        /// indices 0 to 3), so casting a member to int gives its image index.
        /// </summary>
        private enum StatusImageIcons
        {
            Stop,
            Ok,
            Warning,
            Error
        }

        /// <summary>
        /// Display name of the current feature, taken from m_featureNames by feature id. It is used
        /// in window titles, the setup button text and warning messages.
        /// </summary>
        private string m_featureName;

        private VideoAnalyticsManager m_videoAnalysticManager;
        /// <summary>
        /// Indexed directly by feature id, so each feature id must fall in 0 to 4. The same id also
        /// indexes logoList and the five-slot needToDoFeature arrays.
        /// </summary>
        private string[] m_featureNames = {"Flow Analysis", "Intrusion detection", "Loitering detection", "Unattended/missing object detection", "Tamper detection"};
        private IC.VVInfoClient m_ic = null;

        private SiteObj[] m_siteObjList = null;
        private CustomerObj[] m_customerObjList = null;
        private CameraNameList[] m_cameraNameList = null;

        private SiteTreeViewManager m_siteTreeViewManager = null;

        /// <summary>
        /// Both counts are set per feature in Init. UpdateSystemStatus caps the number of usable
        /// slots at the smaller of the two.
        /// </summary>
        private int m_licenseNum = 0; //# of site license
        private int m_engNum = 0; //# of engine license
        /// <summary>
        /// Defaults to the counting feature until Init chooses another.
        /// </summary>
        private int m_featureId = SiteSettingItem.kCountingId;

        /// <summary>
        /// Not invoked here. It is handed on to every wizard this window opens, both for adding and
        /// for editing.
        /// </summary>
        public FormVideoAnalysticPeopleCountingWizard.onLoadSettingPageBySiteId mOnLoadSettingPageBySiteIdCallback;


        private SystemState m_systemState;
        /// <summary>
        /// Replaced wholesale by updateSiteInfoList and never edited in place. Any lookup with an
        /// absent engine id through the indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, VideoAnalyticsManager.SiteInfoExItem> m_siteInfoExItemList; //engID ,SiteInfoEx

        /// <summary>
        /// Starts out true, so rows built before Init runs get disabled Edit and Delete buttons.
        /// </summary>
        private bool m_isReadOnly = true;

        /// <summary>
        /// Created lazily on the first successful debug password entry, then reused for every later
        /// one.
        /// </summary>
        private FormVideoAnalyticsDebug m_debugFrm = null;

        /// <summary>
        /// Wires the manager's status, system state, debug and error events to this form. It then
        /// loads the site, customer and camera lists and builds the list columns before attaching
        /// the list view, so the columns exist before any row is added.
        /// </summary>
        public FormVideoAnalyticsSetup(VideoAnalyticsManager videoAnalysticManager, SiteTreeViewManager siteTreeViewManager, IC.VVInfoClient ic)
        {
            InitializeComponent();

            // m_featureId still holds its default here, so the title starts out as the counting
            // feature until Init changes it.
            m_featureName = m_featureNames[m_featureId];
            m_videoAnalysticManager = videoAnalysticManager;
            m_videoAnalysticManager.OnSiteStatusChangedEvent += new VideoAnalyticsManager.SiteStatusChangedEvent(m_videoAnalysticManager_OnSiteStatusChangedEvent);
            m_videoAnalysticManager.OnSystemStateChangedEvent += new VideoAnalyticsManager.SystemStateChangedEvent(m_videoAnalysticManager_OnSystemStateChangedEvent);
            m_videoAnalysticManager.OnDebugMsgEvent += new VideoAnalyticsManager.DebugMsgEvent(m_videoAnalysticManager_OnDebugMsgEvent);
            m_videoAnalysticManager.OnErrorEvent += new VideoAnalyticsManager.ErrorEvent(m_videoAnalysticManager_OnErrorEvent);

            m_siteTreeViewManager = siteTreeViewManager;
            m_ic = ic;

            //init siteobj list and customer list
            m_siteObjList = m_siteTreeViewManager.GetSiteObjs();
            m_customerObjList = m_siteTreeViewManager.GetCustomersObjs();
            m_cameraNameList = m_siteTreeViewManager.GetCameraNameList();


            InitSiteStatusListViewColumn();

            m_siteStatusListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            m_siteStatusListView.FullRowSelect = true;
            this.m_siteStatusListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_siteStatusListView.DoubleClick += new System.EventHandler(m_siteStatusListView_DoubleClick);
            panelSiteStatus.Controls.Add(this.m_siteStatusListView);
            this.m_siteStatusListView.StateImageList = imageListGlobalStatus;

            //handle control language
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Call this before showing the form. It switches the feature and read-only mode and loads
        /// that feature's license and engine counts. A feature id matching none of the four
        /// branches leaves both counts at 0, so any setup attempt fails the license check.
        /// </summary>
        public void Init(bool isReadOnly, int featureId)
        {
            m_featureId = featureId;
            m_featureName = m_featureNames[m_featureId];
            m_siteObjList = m_siteTreeViewManager.GetSiteObjs();
            m_customerObjList = m_siteTreeViewManager.GetCustomersObjs();
            m_cameraNameList = m_siteTreeViewManager.GetCameraNameList();
            m_siteStatusListView.StateImageList = imageListGlobalStatus;
            m_isReadOnly = isReadOnly;
            // Read-only disables the whole toolbar: Setup, Delete all and Help.
            toolStripMain.Enabled = !m_isReadOnly;
            m_licenseNum = 0;
            m_engNum = 0;
            if (featureId == SiteSettingItem.kCountingId)
            {
                m_licenseNum = m_videoAnalysticManager.m_countingLicenseNum;
                m_engNum = m_videoAnalysticManager.m_countingEngNum;
            }
            else if (featureId == SiteSettingItem.kIntrusionId)
            {
                m_licenseNum = m_videoAnalysticManager.m_intrusionLicenseNum;
                m_engNum = m_videoAnalysticManager.m_intrusionEngNum;
            }
            else if (featureId == SiteSettingItem.kLoiteringId)
            {
                m_licenseNum = m_videoAnalysticManager.m_loiteringLicenseNum;
                m_engNum = m_videoAnalysticManager.m_loiteringEngNum;
            }
            else if (featureId == SiteSettingItem.kUnattendedObjId)
            {
                m_licenseNum = m_videoAnalysticManager.m_unattendedObjLicenseNum;
                m_engNum = m_videoAnalysticManager.m_unattendedObjEngNum;
            }

            // The list is cleared before it is rebuilt. AddARowInSiteList reads m_isReadOnly when
            // it creates buttons, so a rebuild is the only way existing rows pick up a changed
            // read-only mode.
            updateSiteInfoList();
            this.m_siteStatusListView.Items.Clear();
            UpdateSiteStatusLiveViewGUI();

        }

        void m_videoAnalysticManager_OnErrorEvent(int engId, ErrorCode errorCode)
        {

        }

        /// <summary>
        /// Opens the editor for the first selected row. This happens only when the form is writable
        /// and the row's analytic is enabled, the same rule that enables its Edit button.
        /// </summary>
        private void m_siteStatusListView_DoubleClick(object sender, EventArgs e)
        {
            if (!m_isReadOnly && this.m_siteStatusListView.SelectedItems.Count > 0)
            {
                // The row Tag holds the engine id. The manager lookup may return null, and that
                // case is checked on the next line.
                VideoAnalyticsManager.SiteInfoExItem item = m_videoAnalysticManager.GetSiteInfoExItem(Convert.ToInt32(this.m_siteStatusListView.SelectedItems[0].Tag));
                if (item != null && item.SiteInfo.mEnabled && this.m_siteStatusListView.SelectedItems.Count > 0)
                {
                    ShowEditSiteInfo(Convert.ToInt32(this.m_siteStatusListView.SelectedItems[0].Tag));
                }
            }
        }

        /// <summary>
        /// Debug messages are forwarded only while the debug form exists and is visible; at other
        /// times they are dropped.
        /// </summary>
        private void m_videoAnalysticManager_OnDebugMsgEvent(string msg)
        {
            if (m_debugFrm != null)
            {
                if (m_debugFrm.Visible)
                {
                    m_debugFrm.AddMsg(msg);
                }
            }
        }


        /// <summary>
        /// Stores the new state so later redraws use it, then refreshes the status bar at once.
        /// </summary>
        private void m_videoAnalysticManager_OnSystemStateChangedEvent(SystemState systemState)
        {
            this.m_systemState = systemState;
            UpdateSystemStatus();
        }

        /// <summary>
        /// Refreshes one row when a camera's state changes. Ids the manager no longer knows are
        /// ignored.
        /// </summary>
        private void m_videoAnalysticManager_OnSiteStatusChangedEvent(int engId, CamState camStatus)
        {
            VideoAnalyticsManager.SiteInfoExItem item = m_videoAnalysticManager.GetSiteInfoExItem(engId);
            if (item != null)
            {
                UpdateARowSiteCamStatusInSiteList(engId, camStatus, item);
            }
        }

        /// <summary>
        /// Adds nine columns. Column 0 has width 0 and holds the invisible item text. The order
        /// must match the subitem order built in AddARowInSiteList: icon, group, site, camera,
        /// connection, analytics, Edit, Delete.
        /// </summary>
        private void InitSiteStatusListViewColumn()
        {
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader("", 0));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader("", 50));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Group"), 85));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Site name"), 125));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Camera name"), 105));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Connection status"), 105));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Analytic status"), 175));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Edit"), 75));
            this.m_siteStatusListView.Columns.Add(new EXColumnHeader(LangTranslator.Translate("Delete"), 75));
        }


        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btnSetup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the same add flow as toolStripButtonSetupPeopleCounting_Click: two limit checks,
        /// then the wizard in add mode, then logging and a refresh.
        /// </summary>
        private void gradientNavigationButtonSetup_Click(object sender, EventArgs e)
        {
            // Counts already enrolled cameras against the manager's engine ceiling first, then
            // against the license count. For example, with a license count of 2 and two entries,
            // the second check warns and returns.
            if (m_siteInfoExItemList.Count >= m_videoAnalysticManager.MaxEngID)
            {
                MessageBox.Show(LangTranslator.Translate("Your license only allowed to set maximum") + " " + m_videoAnalysticManager.MaxEngID + " " + LangTranslator.Translate("camera(s) to do") + " " + m_featureName + ".",
                    LangTranslator.Translate("Warning"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (m_siteInfoExItemList.Count >= m_licenseNum)
            {
                MessageBox.Show(LangTranslator.Translate("Your license only allowed to set maximum") + " " + m_licenseNum + " " + LangTranslator.Translate("camera(s) to do") + " " + m_featureName + ".",
                    LangTranslator.Translate("Warning"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // One flag per feature, with only the current feature set, so the wizard configures
            // just this feature.
            bool[] needToDoFeature = new bool[5];
            needToDoFeature[m_featureId] = true;
            string regionName = featureId2RegionName(m_featureId);
            string featureName = featureId2FeatureName(m_featureId);
            using (FormVideoAnalysticPeopleCountingWizard frm = new FormVideoAnalysticPeopleCountingWizard(m_videoAnalysticManager, m_siteTreeViewManager, m_ic, false, needToDoFeature, featureName, regionName, m_featureId))
            {
                frm.mOnLoadSettingPageBySiteIdCallback += this.mOnLoadSettingPageBySiteIdCallback;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The log event code is chosen per feature. If the feature id matches none of
                    // the branches, 9000 remains.
                    int logEvent = 9000;
                    if (m_featureId == SiteSettingItem.kCountingId)
                    {
                        logEvent = 9000;
                    }
                    else if (m_featureId == SiteSettingItem.kIntrusionId)
                    {
                        logEvent = 9100;
                    }
                    else if (m_featureId == SiteSettingItem.kLoiteringId)
                    {
                        logEvent = 9200;
                    }
                    else if (m_featureId == SiteSettingItem.kUnattendedObjId)
                    {
                        logEvent = 9300;
                    }
                    // The dictionary is refetched before logging, so the lookup by frm.EngID sees
                    // the entry the wizard just created. The Dictionary indexer would throw on a
                    // missing key.
                    updateSiteInfoList();
                    m_ic.LogPeopleCountingOperation(logEvent,
                        m_siteInfoExItemList[frm.EngID].SiteInfo.mSerial,
                        DateTime.Now,
                        m_videoAnalysticManager.GetSiteDateTime(frm.EngID),
                        "",
                        m_siteInfoExItemList[frm.EngID].SiteInfo.mCamId
                        );

                    UpdateSiteStatusLiveViewGUI();
                    UpdateSystemStatus();
                }
            }
        }

        /// <summary>
        /// Runs before Shown, so the state and the dictionary are loaded before the first
        /// UpdateSiteStatusLiveViewGUI call reads them.
        /// </summary>
        private void FormAnalyticsSetup_Load(object sender, EventArgs e)
        {
            m_systemState = m_videoAnalysticManager.GetSystemState();

            // The setup guide button is shown only for the counting feature.
            if (m_featureId == SiteSettingItem.kCountingId)
            {
                this.toolStripButtonHelp.Visible = true;
            }
            else
            {
                this.toolStripButtonHelp.Visible = false;
            }
            updateSiteInfoList();
        }

        /// <summary>
        /// Replaces the cached dictionary with the manager's current entries for m_featureId.
        /// Callers refetch after any add or delete, then reconcile the rows.
        /// </summary>
        private void updateSiteInfoList()
        {
            m_siteInfoExItemList = m_videoAnalysticManager.GetSpecificSiteInfoExItemList(this.m_featureId);
        }

        /// <summary>
        /// Redraws the title, logo, status icon and text, and the setup button count from
        /// m_systemState and the license fields. Idle or initialising shows Warning, no valid
        /// license shows Stop, and any other state shows Ok.
        /// </summary>
        private void UpdateSystemStatus()
        {
            this.Text = LangTranslator.Translate(m_featureName);
            lblMainTitle.Text = LangTranslator.Translate(m_featureName);
            // Indexes logoList by feature id. That list holds four images, at indices 0 to 3.
            pictureBoxTitle.BackgroundImage = logoList.Images[m_featureId];

            if (m_systemState == SystemState.kIdle || m_systemState == SystemState.kInitialing)
            {
                pictureBoxSystemState.Image = imageListGlobalStatus.Images[(int)StatusImageIcons.Warning];
                lblSystemState.Text = LangTranslator.Translate("Not ready, please wait.");
            }
            else if (m_systemState == SystemState.kNoValidLicense)
            {
                pictureBoxSystemState.Image = imageListGlobalStatus.Images[(int)StatusImageIcons.Stop];
                lblSystemState.Text = LangTranslator.Translate("No valid license.");
            }
            else
            {
                pictureBoxSystemState.Image = imageListGlobalStatus.Images[(int)StatusImageIcons.Ok];
                lblSystemState.Text = LangTranslator.Translate("Ready.");

                // The usable slot count is the smaller of the license and engine counts. For
                // example, license 8 and engine 4 give 4, so with three entries the button reads
                // "Setup Flow Analysis... 3/4".
                int availableLicenseNum = m_licenseNum;
                if (availableLicenseNum > m_engNum)
                {
                    availableLicenseNum = m_engNum;
                }

                if (m_siteInfoExItemList != null) {
                    // The whole "Setup <feature>..." phrase is passed to Translate as one key, and
                    // the count is appended after translation.
                    this.toolStripButtonSetup.Text = LangTranslator.Translate("Setup " + m_featureName + "...") + " " + m_siteInfoExItemList.Count + "/" + availableLicenseNum;

                }

            }

            // A license count above the engine count shows the mismatch, for example "(L: 8/E:
            // 4)". Otherwise the label is blanked.
            if (m_licenseNum > m_engNum)
            {
                m_licenseErrorLb.Text = LangTranslator.Translate("License unmatched detected. (L: ") + m_licenseNum + "/E: " + m_engNum + ")";
            }
            else
            {
                m_licenseErrorLb.Text = "";
            }
        }

        /// <summary>
        /// Brings the rows in line with m_siteInfoExItemList in two passes. The first removes rows
        /// whose engine id is gone; the second appends rows for entries that have none. Rows that
        /// already exist are left untouched, and their status is refreshed only by status events.
        /// Drawing is suspended during the work and always resumed in finally.
        /// </summary>
        private void UpdateSiteStatusLiveViewGUI()
        {
            this.m_siteStatusListView.BeginUpdate();

            try
            {
                //刪除已被刪掉的site
                for (int i = 0; i < this.m_siteStatusListView.Items.Count; i++)
                {
                    bool needToDeleteThisRow = true;
                    foreach (VideoAnalyticsManager.SiteInfoExItem item in m_siteInfoExItemList.Values)
                    {
                        if (Convert.ToInt32(this.m_siteStatusListView.Items[i].Tag) == item.SiteInfo.mEngId)
                        {
                            needToDeleteThisRow = false;
                            break;
                        }
                    }

                    if (needToDeleteThisRow)
                    {
                        DeleteARowInSiteList((EXListViewItem)this.m_siteStatusListView.Items[i]);
                        // Removing a row shifts the later indices, so the scan restarts: i becomes
                        // -1, and the loop's increment brings it back to 0. Each removal therefore
                        // costs one more full rescan.
                        i = -1; //重頭來過~~
                    }
                }

                if (m_siteInfoExItemList != null)
                {
                    foreach (VideoAnalyticsManager.SiteInfoExItem item in m_siteInfoExItemList.Values)
                    {
                        //先標記這個engID是不是存在
                        bool isExist = false;
                        for (int i = 0; i < this.m_siteStatusListView.Items.Count; i++)
                        {
                            if (Convert.ToInt32(this.m_siteStatusListView.Items[i].Tag) == item.SiteInfo.mEngId)
                            {
                                isExist = true;
                                break;
                            }
                        }

                        if (!isExist)
                        {
                            // When the serial has no site object, the row falls back to "Unknown"
                            // as the group, the serial as the site name and "CAM n" as the camera
                            // name.
                            SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySerialNumber(item.SiteInfo.mSerial);
                            if (siteObj != null)
                            {
                                string groupName = m_siteTreeViewManager.GetCompanyByCustomerId(siteObj.CustomerID);
                                string camName = m_siteTreeViewManager.GetCameraName(siteObj.SiteID, item.SiteInfo.mCamId);
                                // Passing -1 appends the new row at the end of the list.
                                AddARowInSiteList(groupName, siteObj.Name, camName, item, -1);
                            }
                            else
                            {
                                AddARowInSiteList(LangTranslator.Translate("Unknown"), item.SiteInfo.mSerial, LangTranslator.Translate("CAM") + " " + item.SiteInfo.mCamId.ToString(), item, -1);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception here is logged and swallowed. The rows processed so far stay in the
                // list.
                AsyncLogWriter.logCatch(this, e);
            }
            finally
            {
                this.m_siteStatusListView.EndUpdate();
            }

            // Delete all is disabled only when the dictionary exists and is empty. A null
            // dictionary leaves the button enabled.
            if (m_siteInfoExItemList != null && m_siteInfoExItemList.Count <= 0)
            {
                this.toolStripButtonDeleteAll.Enabled = false;
            }
            else
            {
                this.toolStripButtonDeleteAll.Enabled = true;
            }

        }

        /// <summary>
        /// Performs the first full draw of rows and status once the form is on screen.
        /// </summary>
        private void FormAnalyticsSetup_Shown(object sender, EventArgs e)
        {
            UpdateSiteStatusLiveViewGUI();
            UpdateSystemStatus();
        }

        /// <summary>
        /// Picks the status icon. The analytic state is checked first, then the SDK state. Analytic
        /// idle gives Stop; not initialised or SDK idle gives Error; processing or SDK live gives
        /// Ok, or Warning on low frame rate. Because the branches are checked in order, processing
        /// with SDK idle gives Error. Anything matching no branch stays Stop.
        /// </summary>
        private int GetStateImageIndex(VideoAnalyticsManager.SiteInfoExItem item)
        {
            int stateImageIndex = (int)StatusImageIcons.Stop;
            if (item.CamState.mAnalyticState == AnalyticState.kIdle)
            {
                stateImageIndex = (int)StatusImageIcons.Stop;
            }
            else if (item.CamState.mAnalyticState == AnalyticState.kNotInited || (SDKState)item.CamState.mSdkCamState == SDKState.Idle)
            {
                stateImageIndex = (int)StatusImageIcons.Error;
            }
            else if (item.CamState.mAnalyticState == AnalyticState.kProcessing || (SDKState)item.CamState.mSdkCamState == SDKState.Live)
            {
                if (item.ErrorCode == ErrorCode.kLowFrameRate)
                {
                    stateImageIndex = (int)StatusImageIcons.Warning;
                }
                else
                {
                    stateImageIndex = (int)StatusImageIcons.Ok;
                }
            }

            return stateImageIndex;
        }

        /// <summary>
        /// Maps the SDK state to text. The error code refines only two states: Idle with an invalid
        /// password, and Live with a low frame rate. Any SDK state not listed gives an empty
        /// string.
        /// </summary>
        private string GetConnectionStateText(SDKState sdkState, ErrorCode errorCode)
        {
            string text = "";

            if (sdkState == SDKState.Connecting)
            {
                text = LangTranslator.Translate("Connecting");
            }
            else if (sdkState == SDKState.Connected)
            {
                text = LangTranslator.Translate("Connected");
            }
            else if (sdkState == SDKState.Idle)
            {
                if (errorCode == ErrorCode.kSiteInvalidPwd)
                {
                    text = LangTranslator.Translate("Invalid username or password");
                }
                else
                {
                    text = LangTranslator.Translate("Disconnected");
                }
            }
            else if (sdkState == SDKState.Live)
            {
                if (errorCode == ErrorCode.kLowFrameRate)
                {
                    text = LangTranslator.Translate("Low frame rate");
                }
                else
                {
                    text = LangTranslator.Translate("Streaming video");
                }
            }

            return text;
        }

        /// <summary>
        /// Any state other than idle or not initialised is shown as "Processing".
        /// </summary>
        private string GetAnalyticsStateText(AnalyticState analysticState)
        {
            string text = "";
            if (analysticState == AnalyticState.kIdle)
            {
                text = LangTranslator.Translate("Stopped");
            }
            else if (analysticState == AnalyticState.kNotInited)
            {
                text = LangTranslator.Translate("Waiting for initialization");
            }
            else
            {
                text = LangTranslator.Translate("Processing");
            }

            return text;
        }

        /// <summary>
        /// 在site列表中，刪除指定row
        /// </summary>
        /// <param name="engID"></param>
        private void DeleteARowInSiteList(int engID)
        {
            // The row index is required by the lookup's signature but is not needed here.
            int glRowIndex = -1;
            DeleteARowInSiteList(GetRowByEngIDInSiteList(engID, ref glRowIndex));
        }

        private void DeleteARowInSiteList(EXListViewItem item)
        {
            this.m_siteStatusListView.Items.Remove(item);
        }

        /// <summary>
        /// Scans the rows linearly for a Tag equal to engID. It returns the row and sets rowIndex,
        /// or returns null and leaves rowIndex at -1.
        /// </summary>
        private EXListViewItem GetRowByEngIDInSiteList(int engID, ref int rowIndex)
        {
            rowIndex = -1;


            for (int i = 0; i < this.m_siteStatusListView.Items.Count; i++)
            {
                if (Convert.ToInt32(this.m_siteStatusListView.Items[i].Tag) == engID)
                {
                    rowIndex = i;
                    return (EXListViewItem)this.m_siteStatusListView.Items[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds one existing row in place. The row is removed and a fresh one with current
        /// values is inserted at the same index, so the list order is kept. If no row has this
        /// engine id, nothing is added.
        /// </summary>
        private void UpdateARowSiteCamStatusInSiteList(int engID, CamState camState, VideoAnalyticsManager.SiteInfoExItem siteInfoExItem)
        {

            this.m_siteStatusListView.BeginUpdate();

            int insertRow = -1;
            EXListViewItem item = GetRowByEngIDInSiteList(engID, ref insertRow);

            if (item != null)
            {
                DeleteARowInSiteList(item);

                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySerialNumber(siteInfoExItem.SiteInfo.mSerial);
                if (siteObj != null)
                {
                    string groupName = m_siteTreeViewManager.GetCompanyByCustomerId(siteObj.CustomerID);
                    string camName = m_siteTreeViewManager.GetCameraName(siteObj.SiteID, siteInfoExItem.SiteInfo.mCamId);
                    AddARowInSiteList(groupName, siteObj.Name, camName, siteInfoExItem, insertRow);

                }
                else
                {
                    AddARowInSiteList(LangTranslator.Translate("Unknown"), siteInfoExItem.SiteInfo.mSerial, LangTranslator.Translate("CAM") + " " + siteInfoExItem.SiteInfo.mCamId.ToString(), siteInfoExItem, insertRow);
                }
            }

            this.m_siteStatusListView.EndUpdate();

        }

        /// <summary>
        /// 修改site status列表中的一個row
        /// </summary>
        /// <param name="item"></param>
        /// <param name="groupName"></param>
        /// <param name="siteName"></param>
        /// <param name="camName"></param>
        /// <param name="siteInfoExItem"></param>
        private void EditARowInSiteList(EXListViewItem item, string groupName, string siteName, string camName, VideoAnalyticsManager.SiteInfoExItem siteInfoExItem)
        {
            //先建立每一個欄位的資料
            int stateImageIndex = GetStateImageIndex(siteInfoExItem);
            // Computes the same icon index and status texts as AddARowInSiteList.
            string connectionStateText = GetConnectionStateText((SDKState)siteInfoExItem.CamState.mSdkCamState, siteInfoExItem.ErrorCode);
            string analyticsStateText = GetAnalyticsStateText(siteInfoExItem.CamState.mAnalyticState);

            //start edit

            //sub item 0 (Global status, icon)
            EXMultipleImagesListViewSubItem glSubItem = new EXMultipleImagesListViewSubItem(new ArrayList(new object[] { imageListGlobalStatus.Images[stateImageIndex] }), stateImageIndex.ToString());
            item.SubItems[0] = glSubItem;

            //sub item 1 (group name)
            item.SubItems[1].Text = groupName;

            //sub item 2 (site name)
            item.SubItems[2].Text = siteName;

            //sub item 3 (camera name)
            item.SubItems[3].Text = camName;

            //sub item 4 (Connection state)
            item.SubItems[4].Text = connectionStateText;

            //sub item 5 (People counting state)
            item.SubItems[5].Text = analyticsStateText;

            //先將原本的button移除
            this.m_siteStatusListView.RemoveControlFromSubItem((EXControlListViewSubItem)item.SubItems[6]);
            this.m_siteStatusListView.RemoveControlFromSubItem((EXControlListViewSubItem)item.SubItems[7]);
            this.m_siteStatusListView.RemoveControlFromSubItem((EXControlListViewSubItem)item.SubItems[8]);

            //sub item 6 (setup site, if analytic system is already enabled.)
            EXControlListViewSubItem subItem6 = new EXControlListViewSubItem();
            Button editButton = new Button();
            editButton.Enabled = siteInfoExItem.SiteInfo.mEnabled;
            editButton.Tag = siteInfoExItem.SiteInfo.mEngId;
            editButton.Height = 50;
            editButton.Text = LangTranslator.Translate("Edit");
            editButton.Click += new System.EventHandler(editButton_Click);


            item.SubItems.Add(subItem6);
            this.m_siteStatusListView.AddControlToSubItem(editButton, subItem6);

            //sub item 7 (remove site)
            EXControlListViewSubItem subItem7 = new EXControlListViewSubItem();
            Button deleteButton = new Button();
            deleteButton.Tag = siteInfoExItem.SiteInfo.mEngId;
            deleteButton.Height = 50;
            deleteButton.Text = LangTranslator.Translate("Delete");

            item.SubItems.Add(subItem7);
            this.m_siteStatusListView.AddControlToSubItem(deleteButton, subItem7);

            this.m_siteStatusListView.Items.Add(item);

            //end edit
        }

        /// <summary>
        /// Builds a full row for one entry. The Tag carries the engine id, then come the icon
        /// subitem, four text subitems and two button subitems. insertIndex -1 appends the row; any
        /// other value inserts it at that position.
        /// </summary>
        private void AddARowInSiteList(string groupName, string siteName, string camName, VideoAnalyticsManager.SiteInfoExItem siteInfoExItem, int insertIndex)
        {
            //先建立每一個欄位的資料
            int stateImageIndex = GetStateImageIndex(siteInfoExItem);
            string connectionStateText = GetConnectionStateText((SDKState)siteInfoExItem.CamState.mSdkCamState, siteInfoExItem.ErrorCode);
            string analyticsStateText = GetAnalyticsStateText(siteInfoExItem.CamState.mAnalyticState);

            //start edit

            //0. EngID (unvisible)
            EXListViewItem item = new EXListViewItem("");
            // Every lookup, including double-click, the buttons and reconciliation, reads the
            // engine id back from this Tag with Convert.ToInt32.
            item.Tag = siteInfoExItem.SiteInfo.mEngId;

            //1. GlobalStatus
            EXMultipleImagesListViewSubItem glItem = new EXMultipleImagesListViewSubItem(new ArrayList(new object[] { imageListGlobalStatus.Images[stateImageIndex] }), stateImageIndex.ToString());
            item.SubItems.Add(glItem);

            //2. GroupName
            item.SubItems.Add(new EXListViewSubItem(groupName));

            //3. SiteName
            item.SubItems.Add(new EXListViewSubItem(siteName));

            //4. CamName
            item.SubItems.Add(new EXListViewSubItem(camName));

            //5. ConnectionState
            item.SubItems.Add(new EXListViewSubItem(connectionStateText));

            //6. AnalyticsState
            item.SubItems.Add(new EXListViewSubItem(analyticsStateText));

            //7. Edit
            EXControlListViewSubItem selItem = new EXControlListViewSubItem();
            Button editButton = new Button();
            // Edit is enabled only for an enabled analytic on a writable form. Delete below
            // depends only on the form being writable.
            editButton.Enabled = siteInfoExItem.SiteInfo.mEnabled && !m_isReadOnly;
            // The button Tag duplicates the row's engine id, so click handlers can find the entry
            // without knowing the row.
            editButton.Tag = siteInfoExItem.SiteInfo.mEngId;
            editButton.Height = 50;
            editButton.Text = LangTranslator.Translate("Edit");
            editButton.Click += new System.EventHandler(editButton_Click);
            item.SubItems.Add(selItem);
            this.m_siteStatusListView.AddControlToSubItem(editButton, selItem);

            //8. Delete
            EXControlListViewSubItem delItem = new EXControlListViewSubItem();
            Button deleteButton = new Button();
            deleteButton.Enabled = !m_isReadOnly;
            deleteButton.Tag = siteInfoExItem.SiteInfo.mEngId;
            deleteButton.Height = 50;
            deleteButton.Text = LangTranslator.Translate("Delete");
            deleteButton.Click += new System.EventHandler(deleteButton_Click);
            item.SubItems.Add(delItem);
            this.m_siteStatusListView.AddControlToSubItem(deleteButton, delItem);

            if (insertIndex == -1)
            {
                this.m_siteStatusListView.Items.Add(item);
            }
            else
            {
                this.m_siteStatusListView.Items.Insert(insertIndex, item);
            }

            //end edit

        }

        /// <summary>
        /// Opens the editor for the engine id stored on the clicked button.
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int engID = Convert.ToInt32(btn.Tag);

            ShowEditSiteInfo(engID);

        }

        /// <summary>
        /// Returns the wording of the region or line the wizard asks the user to draw for a
        /// feature, or an empty string for an unknown id.
        /// </summary>
        public static string featureId2RegionName(int featureId)
        {
            if (featureId == SiteSettingItem.kCountingId)
            {
                return "counting line";
            }
            else if (featureId == SiteSettingItem.kIntrusionId)
            {
                return "intrusion detect region";
            }
            else if (featureId == SiteSettingItem.kLoiteringId)
            {
                return "loitering detect region";
            }
            else if (featureId == SiteSettingItem.kUnattendedObjId)
            {
                return "unattended/missing object detect region";
            }

            return "";
        }

        /// <summary>
        /// Returns the feature's display name. This mirrors m_featureNames for the four handled ids
        /// and returns an empty string for any other id.
        /// </summary>
        public static string featureId2FeatureName(int featureId)
        {
            if (featureId == SiteSettingItem.kCountingId)
            {
                return "Flow Analysis";
            }
            else if (featureId == SiteSettingItem.kIntrusionId)
            {
                return "Intrusion detection";
            }
            else if (featureId == SiteSettingItem.kLoiteringId)
            {
                return "Loitering detection";
            }
            else if (featureId == SiteSettingItem.kUnattendedObjId)
            {
                return "Unattended/missing object detection";
            }

            return "";
        }

        /// <summary>
        /// Opens the wizard in edit mode with the site, camera and engine id already selected, and
        /// logs the edit once the user confirms. It throws if engID is absent from the dictionary.
        /// When the serial resolves to no site, only an error is logged and no wizard opens.
        /// </summary>
        private void ShowEditSiteInfo(int engID)
        {
            SiteObj item = m_siteTreeViewManager.GetSiteObjectBySerialNumber(m_siteInfoExItemList[engID].SiteInfo.mSerial);
            if (item != null)
            {
                bool[] needToDoFeature = new bool[5];
                needToDoFeature[m_featureId] = true;


                string featureName = featureId2FeatureName(m_featureId);
                string regionName = featureId2RegionName(m_featureId);

                using (FormVideoAnalysticPeopleCountingWizard frm = new FormVideoAnalysticPeopleCountingWizard(m_videoAnalysticManager, m_siteTreeViewManager, m_ic, true, needToDoFeature, featureName, regionName, m_featureId))
                {
                    frm.mOnLoadSettingPageBySiteIdCallback += this.mOnLoadSettingPageBySiteIdCallback;
                    frm.SelectedSiteID = item.SiteID;
                    frm.SelectedCamID = m_siteInfoExItemList[engID].SiteInfo.mCamId;
                    frm.EngID = engID;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The edit event codes are chosen per feature. If the feature id matches
                        // none of the branches, 9000 remains.
                        int logEvent = 9000;
                        if (m_featureId == SiteSettingItem.kCountingId)
                        {
                            logEvent = 9001;
                        }
                        else if (m_featureId == SiteSettingItem.kIntrusionId)
                        {
                            logEvent = 9101;
                        }
                        else if (m_featureId == SiteSettingItem.kLoiteringId)
                        {
                            logEvent = 9201;
                        }
                        else if (m_featureId == SiteSettingItem.kUnattendedObjId)
                        {
                            logEvent = 9301;
                        }
                        m_ic.LogPeopleCountingOperation(logEvent,
                            m_siteInfoExItemList[engID].SiteInfo.mSerial,
                            DateTime.Now,
                            m_videoAnalysticManager.GetSiteDateTime(engID),
                            "",
                            m_siteInfoExItemList[engID].SiteInfo.mCamId);
                    }
                }
            }
            else
            {
                AsyncLogWriter.logError(this, "siteObj is empty for serial no=" + m_siteInfoExItemList[engID].SiteInfo.mSerial);
            }
        }

        /// <summary>
        /// After confirmation, logs the deletion, removes the feature from the engine, removes the
        /// row, then refetches and redraws. Logging sits inside try/catch, so a failure there,
        /// including an absent engine id, does not stop the deletion that follows.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslator.Translate("Are you sure to delete?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Button btn = (Button)sender;
                int engID = Convert.ToInt32(btn.Tag);
                try
                {
                    SiteObj item = m_siteTreeViewManager.GetSiteObjectBySerialNumber(m_siteInfoExItemList[engID].SiteInfo.mSerial);

                    int logEvent = 9000;
                    if (m_featureId == SiteSettingItem.kCountingId)
                    {
                        logEvent = 9002;
                    }
                    else if (m_featureId == SiteSettingItem.kIntrusionId)
                    {
                        logEvent = 9102;
                    }
                    else if (m_featureId == SiteSettingItem.kLoiteringId)
                    {
                        logEvent = 9202;
                    }
                    else if (m_featureId == SiteSettingItem.kUnattendedObjId)
                    {
                        logEvent = 9302;
                    }

                    if (item!=null)
                    {
                        // Passes DateTime.MaxValue instead of the site time, and "name[serial]" as
                        // text. When the site is unknown, the text is just "[serial]".
                        m_ic.LogPeopleCountingOperation(logEvent,
                        m_siteInfoExItemList[engID].SiteInfo.mSerial,
                        DateTime.Now,
                        DateTime.MaxValue,
                        m_siteTreeViewManager.GetSiteObjectBySerialNumber(m_siteInfoExItemList[engID].SiteInfo.mSerial).Name + "[" + m_siteInfoExItemList[engID].SiteInfo.mSerial + "]",
                        m_siteInfoExItemList[engID].SiteInfo.mCamId
                        );
                    }
                    else
                    {
                        m_ic.LogPeopleCountingOperation(logEvent,
                        m_siteInfoExItemList[engID].SiteInfo.mSerial,
                        DateTime.Now,
                        DateTime.MaxValue,
                        "" + "[" + m_siteInfoExItemList[engID].SiteInfo.mSerial + "]",
                        m_siteInfoExItemList[engID].SiteInfo.mCamId
                        ); 
                    }
                   
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }


                // The engine is changed before the cache is refetched, so the new dictionary no
                // longer contains this id, and reconciliation then finds nothing left to remove.
                m_videoAnalysticManager.DeleteAnalyticFeature(engID, m_featureId);
                DeleteARowInSiteList(engID);

                updateSiteInfoList();
                UpdateSiteStatusLiveViewGUI();
                UpdateSystemStatus();
            }
        }

        /// <summary>
        /// Toggles the analytic of one engine. Only disabling asks for confirmation. Disabling logs
        /// 9004 and enabling logs 9003, regardless of feature.
        /// </summary>
        private void disableButton_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            int engID = Convert.ToInt32(btn.Tag);
            if (m_siteInfoExItemList[engID].SiteInfo.mEnabled)
            {
                if (MessageBox.Show(LangTranslator.Translate("Are you sure to disable the " + m_featureName + " function of the selected site?"), LangTranslator.Translate("Disable"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_videoAnalysticManager.EnableASiteAnalytic(engID, false);
                    m_ic.LogPeopleCountingOperation(9004,
                        m_siteInfoExItemList[engID].SiteInfo.mSerial,
                        DateTime.Now,
                        m_videoAnalysticManager.GetSiteDateTime(engID),
                        "",
                        m_siteInfoExItemList[engID].SiteInfo.mCamId
                        );
                }
            }
            else
            {
                m_videoAnalysticManager.EnableASiteAnalytic(engID, true);
                m_ic.LogPeopleCountingOperation(9003,
                    m_siteInfoExItemList[engID].SiteInfo.mSerial,
                    DateTime.Now,
                    m_videoAnalysticManager.GetSiteDateTime(engID),
                    "",
                    m_siteInfoExItemList[engID].SiteInfo.mCamId
                    );
            }

        }

        /// <summary>
        /// A middle-button double-click on the logo asks for the debug password. On success it
        /// shows the single shared debug form, creating it the first time.
        /// </summary>
        private void pictureBoxTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle) {
                using (SS.AskDebugPasswordForm frm = new SS.AskDebugPasswordForm())
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (m_debugFrm == null)
                        {
                            m_debugFrm = new FormVideoAnalyticsDebug();
                        }

                        m_debugFrm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the toolbar Setup button. The license checks use m_licenseNum alone, while the
        /// button text shows the smaller of the license and engine counts. In the wizard's add
        /// mode, the new engine id comes back through frm.EngID.
        /// </summary>
        private void toolStripButtonSetupPeopleCounting_Click(object sender, EventArgs e)
        {
            if (m_siteInfoExItemList.Count >= m_videoAnalysticManager.MaxEngID)
            {
                MessageBox.Show(LangTranslator.Translate("Your license only allowed to set maximum") + " " + m_videoAnalysticManager.MaxEngID + " " + LangTranslator.Translate("camera(s) to do") + " " + m_featureName + ".",
                    LangTranslator.Translate("Warning"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (m_siteInfoExItemList.Count >= m_licenseNum)
            {
                MessageBox.Show(LangTranslator.Translate("Your license only allowed to set maximum") + " " + m_licenseNum + " " + LangTranslator.Translate("camera(s) to do") + " " + m_featureName + ".",
                    LangTranslator.Translate("Warning"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }


            bool[] needToDoFeature = new bool[5];
            needToDoFeature[m_featureId] = true;

            string featureName = featureId2FeatureName(m_featureId);
            string regionName = featureId2RegionName(m_featureId);


            using (FormVideoAnalysticPeopleCountingWizard frm = new FormVideoAnalysticPeopleCountingWizard(m_videoAnalysticManager, m_siteTreeViewManager, m_ic, false, needToDoFeature, featureName, regionName, m_featureId))
            {
                frm.mOnLoadSettingPageBySiteIdCallback += this.mOnLoadSettingPageBySiteIdCallback;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    int logEvent = 9000;
                    if (m_featureId == SiteSettingItem.kCountingId)
                    {
                        logEvent = 9000;
                    }
                    else if (m_featureId == SiteSettingItem.kIntrusionId)
                    {
                        logEvent = 9100;
                    }
                    else if (m_featureId == SiteSettingItem.kLoiteringId)
                    {
                        logEvent = 9200;
                    }
                    else if (m_featureId == SiteSettingItem.kUnattendedObjId)
                    {
                        logEvent = 9300;
                    }

                    // The dictionary is refetched first so that m_siteInfoExItemList[frm.EngID]
                    // finds the entry just added rather than throwing.
                    updateSiteInfoList();
                    m_ic.LogPeopleCountingOperation(logEvent,
                        m_siteInfoExItemList[frm.EngID].SiteInfo.mSerial,
                        DateTime.Now,
                        m_videoAnalysticManager.GetSiteDateTime(frm.EngID),
                        "",
                        m_siteInfoExItemList[frm.EngID].SiteInfo.mCamId
                        );

                    UpdateSiteStatusLiveViewGUI();
                    UpdateSystemStatus();
                }
            }
        }

        /// <summary>
        /// Removes every enrolled camera of this feature after a single confirmation. Each one is
        /// logged and deleted from the engine, and its row is removed. The dictionary is refetched
        /// once at the end, and the redraw is skipped when there was nothing to delete.
        /// </summary>
        private void toolStripButtonDeleteAllPeopleCounting_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslator.Translate("Are you sure to delete?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The engine ids are collected first, so the deletion loop does not enumerate the
                // dictionary while the manager deletes features.
                List<int> engIDList = new List<int>();
                //先找出所有的engID
                foreach (VideoAnalyticsManager.SiteInfoExItem item in m_siteInfoExItemList.Values)
                {
                    engIDList.Add(item.SiteInfo.mEngId);
                }

                int logEvent = 9000;
                if (m_featureId == SiteSettingItem.kCountingId)
                {
                    logEvent = 9002;
                }
                else if (m_featureId == SiteSettingItem.kIntrusionId)
                {
                    logEvent = 9102;
                }
                else if (m_featureId == SiteSettingItem.kLoiteringId)
                {
                    logEvent = 9202;
                }
                else if (m_featureId == SiteSettingItem.kUnattendedObjId)
                {
                    logEvent = 9302;
                }

                for (int i = 0; i < engIDList.Count; i++)
                {
                    int engID = engIDList[i];

                    SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySerialNumber(m_siteInfoExItemList[engID].SiteInfo.mSerial);
                    // An unknown site gives an empty name, so the log text becomes "[serial]".
                    string siteName = (siteObj != null) ? siteObj.Name : "";
                    m_ic.LogPeopleCountingOperation(logEvent,
                        m_siteInfoExItemList[engID].SiteInfo.mSerial,
                        DateTime.Now,
                        DateTime.MaxValue,
                        siteName + "[" + m_siteInfoExItemList[engID].SiteInfo.mSerial + "]",
                        m_siteInfoExItemList[engID].SiteInfo.mCamId
                        );

                    //刪掉已經加入人流分析的camera
                    m_videoAnalysticManager.DeleteAnalyticFeature(engID, m_featureId);
                    DeleteARowInSiteList(engID);
                }
                updateSiteInfoList();

                if (engIDList.Count > 0)
                {
                    UpdateSiteStatusLiveViewGUI();
                    UpdateSystemStatus();
                }
            }
        }

        /// <summary>
        /// Raises OnStatisticReportEvent with this form as sender. Nothing happens if no handler is
        /// subscribed.
        /// </summary>
        private void toolStripButtonStatisticReport_Click(object sender, EventArgs e)
        {
            if (this.OnStatisticReportEvent != null)
            {
                OnStatisticReportEvent(this);
            }
        }

        /// <summary>
        /// 設定顯示的Log
        /// </summary>
        /// <param name="log"></param>
        public void SetLog(string log)
        {
            // The newest entry goes to the top. When the count reaches 1000, the entry at index
            // 999 (the oldest) is removed, so the list settles at 999 entries after each call.
            listBoxLog.Items.Insert(0, log);

            if (listBoxLog.Items.Count >= MAX_NUM_OF_LOG_TO_DISPLAY)
            {
                listBoxLog.Items.RemoveAt(MAX_NUM_OF_LOG_TO_DISPLAY - 1);
            }
        }

        /// <summary>
        /// Shows the setup guide modally and disposes it when closed.
        /// </summary>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            using (FormPeopleCountingSetupGuide frm = new FormPeopleCountingSetupGuide())
            {
                frm.ShowDialog();
            }
        }
    }
}
