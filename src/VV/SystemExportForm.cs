/*
 * Runs a system backup: the user picks which data sets to export and a target folder, and the form
 * exports each chosen set one after another into a timestamped backup folder. GetUpdateList turns
 * the checkboxes into pending flags in m_NeedToUpdateList, and StartExportProcess starts the first
 * pending export. Each export's finish event then calls GetNextExportFunction, which clears that
 * flag, records the error code and starts the next pending one. When no flag remains it shows a
 * summary and resets the UI. Probe events from the sureREC, patrol and siteMATRIX managers decide
 * which optional checkboxes are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using System.IO;
using SiteObj = GarraRex.Objects.SiteObj;
using System.Globalization;
using IC;
using MelveTix;


namespace VV
{
    public partial class SystemExportForm : Form
    {
        /// <summary>
        /// Number of export components, here 7. It sizes both per-component arrays, which are
        /// indexed by casting UpdateList to int, so the enum values must stay contiguous from 0.
        /// </summary>
        private static int UPDATE_LIST_TYPE = Enum.GetValues(typeof(UpdateList)).Length;
        /// <summary>
        /// File and folder names below are joined to the backup folder path to build each export
        /// target.
        /// </summary>
        static public string VMS_DATABASE_BACKUP = @"VMS_Database_Backup";
        static public string SITE_Table = @"SiteTable.xls";
        static public string SITEMAP_FOLER = @"SiteMapFolder";
        static public string GROUP_VIDEO_VIEW_FOLDER = @"GroupVideoViewFolder";
        static public string MY_VIDEO_VIEW_FOLDER = @"MyVideoViewFolder";
        static public string USER_TABLE = @"UserTable.xls";
        static public string NXR_TABLE = @"sureREC.xls";
        static public string PATROL_SCHEDULE_TABLE = @"PatrolScheduleTable.xls";
        static public string SITE_MATRIX_PATROL_SCHEDULE_TABLE = @"SiteMatrixPatrolSchedule.xls";

        static public string SELECT_ALL = @"Select All";
        static public string SELECT_NONE = @"Reset";

        private delegate void ReceivedSiteDel(object sender, SiteObj[] siteobj);

        /// <summary>
        /// Also sets the export order: the pending loops scan indices upward, so site accounts run
        /// first and the siteMATRIX patrol schedule runs last.
        /// </summary>
        private enum UpdateList
        {
            SITE_ACCOUNT = 0,
            USER_ACCOUNT = 1,
            GROUPVIDEOVIEW = 2,
            SITEMAP = 3,
            SURE_REC = 4,
            PATROL_SCHEDULE = 5,
            SITE_MATRIX_PATROL_SCHEDULE = 6,
        }

        /// <summary>
        /// Set only in Professional model. GetUpdateList and CancelBTN_Click check it, so the
        /// hidden siteMATRIX checkbox can never schedule an export in other models.
        /// </summary>
        private bool m_enableSiteMatrixExport = false;

        /// <summary>
        /// Used for the folder timestamp so its digits and separators do not depend on the user's
        /// locale.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Parent folder for the backup folder created on Shown. SetDefaultPath must be called
        /// before the form is shown to take effect there.
        /// </summary>
        private String m_defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// True at index i means component i is selected and has not finished yet. GetUpdateList
        /// fills it, finish handlers clear single entries, and Cancel clears all.
        /// </summary>
        private bool[] m_NeedToUpdateList = new bool[UPDATE_LIST_TYPE];

        /// <summary>
        /// Full path of the current backup folder. An empty string means no folder is chosen, which
        /// blocks the export in CheckUserInput and turns off the empty-folder cleanup on close.
        /// </summary>
        private string m_folderName = String.Empty;
        private SiteAccountExportManager m_siteManager;
        private SitemapImportExport m_sitemapManager;
        private UserAccountImportExport m_userAccountManager;
        private SureRECExportManager m_sureRECExportManager;
        private PatrolScheduleExportManager m_patrolScheduleManager;
        private SiteMatrixPatrolScheduleExportManager m_siteMatrixPatrolScheduleManager;
        private VideoViewImportExport m_viewoViewImprtExprotManger;
        private List<VideoViewNode> m_groupVideoViewNodes;
        private SiteObj[] m_siteObj;
        private CameraNameList[] m_cameraNameList;
        private VVInfoClient m_ic;
        /// <summary>
        /// Last result code per component, stored as SiteAccountExportManager.ErrorMessage whatever
        /// manager produced it. GetReturnMessage reads it to build the final report.
        /// </summary>
        private SiteAccountExportManager.ErrorMessage[] m_returnErrorMessages = new SiteAccountExportManager.ErrorMessage[UPDATE_LIST_TYPE];
        
        /// <summary>
        /// Set each time an export starts, so CancelBTN_Click knows which manager's finish handler
        /// to detach.
        /// </summary>
        private UpdateList m_currentExportComponent;

        public SystemExportForm(VVInfoClient ic)
        {
            InitializeComponent();
            // Disables and then at once re-enables the selection group and folder button.
            ChangeUIEnableProperty(false);
            m_ic = ic;
            ChangeUIEnableProperty(true);
            // check if sureRec is setup on this server
            m_sureRECExportManager = new SureRECExportManager(m_ic);
            // Asks asynchronously whether sureREC data exists. The reply handler enables or
            // disables the sureREC checkbox.
            m_sureRECExportManager.OnIsNXRHasRecordReveivedEvent += new SureRECExportManager.IsNXRHasRecordReveivedEvent(m_sureRECExportManager_OnIsNXRHasRecordReveivedEvent);
            m_sureRECExportManager.GetIsNXRHasRecord();

            // check if patrol is setup on this server
            m_patrolScheduleManager = new PatrolScheduleExportManager(m_ic);
            m_patrolScheduleManager.OnHavePatrolScheduleReveivedEvent += new PatrolScheduleExportManager.HavePatrolScheduleReveivedEvent(m_patrolScheduleManager_OnHavePatrolScheduleReveivedEvent);
            m_patrolScheduleManager.getIsPatrolScheduleHasRecord();

            // Setting Checked in code does not raise Click, so the component boxes are set
            // explicitly on the next line. Optional boxes that are already disabled stay
            // unchecked, and if a probe reply comes later its handler unchecks the box.
            selectAllCheckBox.Checked = true;
            SetComponentsCheckBoxChecked(selectAllCheckBox.Checked);

            // Only the Professional model shows the siteMATRIX box and probes for its records.
            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
            {
                m_enableSiteMatrixExport = true;
                siteMatrixPatrolScheduleCheckBox.Visible = true;

                m_siteMatrixPatrolScheduleManager = new SiteMatrixPatrolScheduleExportManager(m_ic);
                m_siteMatrixPatrolScheduleManager.OnHaveSiteMatrixPatrolScheduleReveivedEvent += new SiteMatrixPatrolScheduleExportManager.HaveSiteMatrixPatrolScheduleReveivedEvent(m_siteMatrixPatrolScheduleManager_OnHaveSiteMatrixPatrolScheduleReveivedEvent);
                m_siteMatrixPatrolScheduleManager.getIsSiteMatrixPatrolScheduleHasRecord();
            }

            // Translation runs last so it covers the siteMATRIX checkbox text even when that box
            // has just been made visible.
            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Locks or unlocks the selection checkboxes and the folder picker together.
        /// </summary>
        private void ChangeUIEnableProperty(bool enable)
        {
            selectionGroupBox.Enabled = enable;
            selectFolderBTN.Enabled = enable;
        }

        /// <summary>
        /// Sites passed on to the siteMAP and group videoview exports. They stay null if this is
        /// never called before exporting.
        /// </summary>
        public void SetSiteObjs(SiteObj[] siteObj)
        {
            m_siteObj = siteObj;
        }

        public void SetDefaultPath(string path)
        {
            m_defaultPath = path;
        }

        /// <summary>
        /// A null list becomes a one-element array whose only entry is null, so ExportSite never
        /// receives a null array.
        /// </summary>
        public void SetCameraNameList(CameraNameList[] cameraNameList)
        {
            if (cameraNameList == null)
            {
                m_cameraNameList = new CameraNameList[1];
            }else{
                m_cameraNameList = cameraNameList;
            }
        }

        /// <summary>
        /// Copies the nodes into a fresh list each call. A null argument gives an empty list, not a
        /// null one.
        /// </summary>
        public void SetGroupVideoView(VideoViewNode[] groupVV)
        {
            m_groupVideoViewNodes = new List<VideoViewNode>();
            if (groupVV != null)
            {
                foreach (var videoViewNode in groupVV)
                {
                    m_groupVideoViewNodes.Add(videoViewNode);
                }
            }
        }

        /// <summary>
        /// Finish handlers detach themselves first, so a second event from the same manager cannot
        /// advance the chain twice.
        /// </summary>
        void m_sitemapManager_OnSiteMapExportFinishedEvent(short errorMsg)
        {
            m_sitemapManager.OnSiteMapExportFinishedEvent -= new SitemapImportExport.SiteMapExportFinishedEvent(m_sitemapManager_OnSiteMapExportFinishedEvent);
            AsyncLogWriter.logMessage(this, "Site map export finished");
            GetNextExportFunction(UpdateList.SITEMAP, errorMsg);
        }

        /// <summary>
        /// The error code is passed to GetNextExportFunction, which stores it and starts the next
        /// pending export.
        /// </summary>
        void m_siteManager_OnExportFinishedEvent(object sender, int errorCode)
        {
            m_siteManager.OnExportFinishedEvent -= new SiteAccountExportManager.ExportFinishedEvent(m_siteManager_OnExportFinishedEvent);
            AsyncLogWriter.logMessage(this, "Site export finished");
            GetNextExportFunction(UpdateList.SITE_ACCOUNT, errorCode);
        }
        
        #region helper
        
        // return true if at least one component is selected, false otherwise
        private bool GetUpdateList()
        {
            bool retunValue = true;

            if (sitecheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.SITE_ACCOUNT] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.SITE_ACCOUNT] = false;

            if (sitemapCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.SITEMAP] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.SITEMAP] = false;

            if (videoViewCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.GROUPVIDEOVIEW] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.GROUPVIDEOVIEW] = false;

            if (userCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.USER_ACCOUNT] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.USER_ACCOUNT] = false;

            if (sureRECCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.SURE_REC] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.SURE_REC] = false;

            if (patrolSchCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.PATROL_SCHEDULE] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.PATROL_SCHEDULE] = false;

            // A checked but hidden siteMATRIX box is ignored unless the Professional flag is set.
            if (siteMatrixPatrolScheduleCheckBox.Checked && m_enableSiteMatrixExport)
            {
                m_NeedToUpdateList[(int)UpdateList.SITE_MATRIX_PATROL_SCHEDULE] = true;
                retunValue = false;
            }
            else
                m_NeedToUpdateList[(int)UpdateList.SITE_MATRIX_PATROL_SCHEDULE] = false;

            ResetReturnMessageToERROR_NONE();
            return !retunValue;
        }

        /// <summary>
        /// Continues the export chain after a component finishes. Example: with site and siteMAP
        /// selected, flags 0 and 3 are set. Site finishes, flag 0 is cleared, the loop finds 3 and
        /// starts ExportSiteMap. When siteMAP finishes no flag is left, so the summary is shown.
        /// </summary>
        private void GetNextExportFunction(UpdateList component, int errorCode)
        {
            bool noMoreExport = true;
            // The flag is cleared before the scan; otherwise the same component would be found and
            // started again.
            m_NeedToUpdateList[(int)component] = false;

            UpdateReturnMessage(errorCode, component);

            for (int i = 0; i < m_NeedToUpdateList.Length; i++)
            {
                if (m_NeedToUpdateList[i])
                {
                    noMoreExport = false;
                    // Only the lowest pending component is started here. Its own finish event
                    // triggers the next step.
                    GetExportFunction(i);
                    break;
                }
            }

            if (noMoreExport == true)
            {
                toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                toolStripProgressBar.Value = 100;
                toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("Finished!");

                // An empty message means every component kept ERR_NONE.
                string returnMessage = GetReturnMessage();

                if (returnMessage == String.Empty)
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Backup successful!") + "\n" + LangTranslationLib.LangTranslator.Translate("The backup folder is") + " " + m_folderName + " .");
                }
                else
                {
                    MessageBox.Show(returnMessage,LangTranslationLib.LangTranslator.Translate("Export error"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
                
                // Clears m_folderName, so the folder just filled is not removed by the
                // empty-folder cleanup on close.
                ResetUIAfterComplete();

                // When the form is shown with ShowDialog, setting DialogResult closes it.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns the form to its idle state after a run finishes or is cancelled. The next export
        /// must pick a new folder, because the textbox and path are cleared.
        /// </summary>
        private void ResetUIAfterComplete()
        {
            m_folderName = String.Empty;
            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            toolStripProgressBar.Value = 0;
            toolStripStatusLabel.Text = "";
            folderNametextBox.Text = "";
            // Every control in the selection group is a CheckBox, including Select all, so the
            // cast holds. Enabled boxes become checked again and disabled ones are cleared.
            foreach (CheckBox ctrl in selectionGroupBox.Controls)
            {
                if (ctrl.Enabled)
                {
                    ctrl.Checked = true;
                }
                else
                {
                    ctrl.Checked = false;
                }
            }

            CancelBTN.Enabled = false;
            selectionGroupBox.Enabled = true;
            exportBTN.Enabled = true;
        }

        /// <summary>
        /// Start the export process
        /// </summary>
        private void StartExportProcess()
        {
            // Starts only the first pending component. The rest are chained from finish events
            // through GetNextExportFunction.
            for (int i = 0; i < m_NeedToUpdateList.Length; i++)
            {
                if (m_NeedToUpdateList[i])
                {
                    GetExportFunction(i);
                    break;
                }
            }
        }

        /// <summary>
        /// go to the next export function
        /// </summary>
        private void GetExportFunction(int i)
        {
            // Stored before the export starts, so a Cancel during that export detaches the
            // matching handler.
            m_currentExportComponent = (UpdateList)i;

            switch ((UpdateList)i)
            {
                case UpdateList.SITE_ACCOUNT:
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export sites accounts...");
                    ExportSite();
                    break;
                case UpdateList.SITEMAP:
                    ExportSiteMap();
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export siteMAP...");

                    break;
                case UpdateList.USER_ACCOUNT:
                    ExportUser();
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export users accounts...");

                    break;
                case UpdateList.GROUPVIDEOVIEW:
                    ExportGroupVideoView();
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export group videoviews...");

                    break;
                case UpdateList.SURE_REC:
                    ExportNXR();
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export sureREC...");
                    break;
                case UpdateList.PATROL_SCHEDULE:
                    ExportPatrolSchedule();
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export patrol schedule...");
                    break;
                case UpdateList.SITE_MATRIX_PATROL_SCHEDULE:
                    ExportSiteMatrixPatrolSchedule();
                    toolStripStatusLabel.Text = LangTranslationLib.LangTranslator.Translate("export siteMATRIX patrol schedule...");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each Export method creates a new manager, subscribes its finish handler, and only then
        /// calls Export, so a finish raised during Export is still handled.
        /// </summary>
        private void ExportSite()
        {
            string saveFilename = m_folderName + Path.DirectorySeparatorChar + SITE_Table;
            m_siteManager = new SiteAccountExportManager(m_ic);
            m_siteManager.OnExportFinishedEvent += new SiteAccountExportManager.ExportFinishedEvent(m_siteManager_OnExportFinishedEvent);
            // The camera list comes from SetCameraNameList. The last two arguments are passed as
            // null.
            m_siteManager.Export(saveFilename, m_cameraNameList, null, null);
        }

        private void ExportSiteMap()
        {
            string folderName = m_folderName + Path.DirectorySeparatorChar + SITEMAP_FOLER;
            // The siteMAP export writes into its own subfolder, which is created here if missing.
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
            m_sitemapManager = new SitemapImportExport(m_ic);
            m_sitemapManager.OnSiteMapExportFinishedEvent += new SitemapImportExport.SiteMapExportFinishedEvent(m_sitemapManager_OnSiteMapExportFinishedEvent);
            m_sitemapManager.exportBTN_Click(folderName, m_siteObj,m_groupVideoViewNodes);
        }

        private void ExportUser()
        {
            string saveFilename = m_folderName + Path.DirectorySeparatorChar + USER_TABLE;
            m_userAccountManager = new UserAccountImportExport(m_ic);
            m_userAccountManager.OnUserAccountExportFinishedEvent += new UserAccountImportExport.UserAccountExportFinishedEvent(m_userAccountManager_OnUserAccountExportFinishedEvent);
            m_userAccountManager.Export(saveFilename);
        }

        private void ExportNXR()
        {
            string saveFilename = m_folderName + Path.DirectorySeparatorChar + NXR_TABLE;
            // Replaces the manager created in the constructor for the record probe with a new one
            // for this export.
            m_sureRECExportManager = new SureRECExportManager(m_ic);
            m_sureRECExportManager.OnExportFinishedEvent += new SureRECExportManager.ExportFinishedEvent(m_sureRECExportManager_OnExportFinishedEvent);
            m_sureRECExportManager.Export(saveFilename);
        }

        private void ExportPatrolSchedule()
        {
            string saveFilename = m_folderName + Path.DirectorySeparatorChar + PATROL_SCHEDULE_TABLE;
            m_patrolScheduleManager = new PatrolScheduleExportManager(m_ic);
            m_patrolScheduleManager.OnExportFinishedEvent += new PatrolScheduleExportManager.ExportFinishedEvent(m_patrolScheduleManager_OnExportFinishedEvent);
            m_patrolScheduleManager.Export(saveFilename);
        }

        private void ExportSiteMatrixPatrolSchedule()
        {
            string saveFilename = m_folderName + Path.DirectorySeparatorChar + SITE_MATRIX_PATROL_SCHEDULE_TABLE;
            m_siteMatrixPatrolScheduleManager = new SiteMatrixPatrolScheduleExportManager(m_ic);
            m_siteMatrixPatrolScheduleManager.OnExportFinishedEvent += new SiteMatrixPatrolScheduleExportManager.ExportFinishedEvent(m_siteMatrixPatrolScheduleManager_OnExportFinishedEvent);
            m_siteMatrixPatrolScheduleManager.Export(saveFilename);
        }

        /// <summary>
        /// Chains to the next export before disposing this manager. Short codes widen to int for
        /// the shared error array.
        /// </summary>
        void m_userAccountManager_OnUserAccountExportFinishedEvent(object sender, short meg)
        {
            m_userAccountManager.OnUserAccountExportFinishedEvent -= new UserAccountImportExport.UserAccountExportFinishedEvent(m_userAccountManager_OnUserAccountExportFinishedEvent);
            GetNextExportFunction(UpdateList.USER_ACCOUNT, meg);
            m_userAccountManager.Dispose();
        }

        void m_sureRECExportManager_OnExportFinishedEvent(object sender, int meg)
        {
            m_sureRECExportManager.OnExportFinishedEvent -= new SureRECExportManager.ExportFinishedEvent(m_sureRECExportManager_OnExportFinishedEvent);
            GetNextExportFunction(UpdateList.SURE_REC, meg);
        }

        void m_patrolScheduleManager_OnExportFinishedEvent(object sender, int meg)
        {
            m_patrolScheduleManager.OnExportFinishedEvent -= new PatrolScheduleExportManager.ExportFinishedEvent(m_patrolScheduleManager_OnExportFinishedEvent);
            GetNextExportFunction(UpdateList.PATROL_SCHEDULE, meg);
        }

        void m_siteMatrixPatrolScheduleManager_OnExportFinishedEvent(object sender, int meg)
        {
            m_siteMatrixPatrolScheduleManager.OnExportFinishedEvent -= new SiteMatrixPatrolScheduleExportManager.ExportFinishedEvent(m_siteMatrixPatrolScheduleManager_OnExportFinishedEvent);
            GetNextExportFunction(UpdateList.SITE_MATRIX_PATROL_SCHEDULE, meg);
        }


        private void ExportGroupVideoView()
        {
            string folderName = m_folderName + Path.DirectorySeparatorChar + GROUP_VIDEO_VIEW_FOLDER;
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
            m_viewoViewImprtExprotManger = new VideoViewImportExport(m_ic);
            m_viewoViewImprtExprotManger.OnVideoViewExportFinishedEvent += new VideoViewImportExport.VideoViewExportFinishedEvent(m_viewoViewImprtExprotManger_OnVideoViewExportFinishedEvent);
            m_viewoViewImprtExprotManger.Export(folderName, m_groupVideoViewNodes, true, m_siteObj);
        }

        /// <summary>
        /// Acts only while the group videoview flag is still set. After a cancel, or after this
        /// handler has already run, the flag is false, so a late event does nothing.
        /// </summary>
        void m_viewoViewImprtExprotManger_OnVideoViewExportFinishedEvent(short errorMsg)
        {
            if (m_NeedToUpdateList[(int)UpdateList.GROUPVIDEOVIEW])
            {
                GetNextExportFunction(UpdateList.GROUPVIDEOVIEW, errorMsg);
                m_viewoViewImprtExprotManger.OnVideoViewExportFinishedEvent -= new VideoViewImportExport.VideoViewExportFinishedEvent(m_viewoViewImprtExprotManger_OnVideoViewExportFinishedEvent);
                m_viewoViewImprtExprotManger.Dispose();
            }
        }
        #endregion
        #region ui

        /// <summary>
        /// Validates the selection first. GetUpdateList also refreshes the pending flags and clears
        /// old errors.
        /// </summary>
        private void selectFolderBTN_Click(object sender, EventArgs e)
        {
            if (!GetUpdateList())
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select at least one item"),LangTranslationLib.LangTranslator.Translate(this.Text));
                return;
            }

            openFolderBrowserDialog.SelectedPath = m_defaultPath;

            // The user selects a folder and clicks the OK button, Dialog's 
            // SelectedPath property is set to the path name of the selected folder. 
            if ((openFolderBrowserDialog.ShowDialog() == DialogResult.OK) && Directory.Exists(openFolderBrowserDialog.SelectedPath))
            {
                // Adds a fixed prefix plus a timestamp in year-month-day_hour-minute-second form,
                // so each backup gets its own subfolder.
                m_folderName = openFolderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + "sureSIGHT_SettingsBackup" + DateTime.Now.ToString("yyyyMMdd_HHmmss",m_cultureInfo);
                if (!Directory.Exists(m_folderName))
                {
                    Directory.CreateDirectory(m_folderName);
                }

                folderNametextBox.Text = m_folderName;
            }
        }

        /// <summary>
        /// Sets the checkboxes from what an existing backup folder holds: table files for sites and
        /// users, and subfolders for siteMAP and videoviews.
        /// </summary>
        private void SetCheckboxItemForImportFolder(string folderName)
        {
            string filename = folderName + Path.DirectorySeparatorChar + SITE_Table;
            sitecheckBox.Checked =  File.Exists(filename);

            filename = folderName + Path.DirectorySeparatorChar + SITEMAP_FOLER;
            sitemapCheckBox.Checked = Directory.Exists(filename);

            filename = folderName + Path.DirectorySeparatorChar + GROUP_VIDEO_VIEW_FOLDER;
            videoViewCheckBox.Checked = Directory.Exists(filename);

            // A folder with only personal videoviews still counts as having videoview data.
            if (!videoViewCheckBox.Checked)
            {
                filename = folderName + Path.DirectorySeparatorChar + MY_VIDEO_VIEW_FOLDER;
                videoViewCheckBox.Checked = Directory.Exists(filename);
            }

            filename = folderName + Path.DirectorySeparatorChar + USER_TABLE;
            userCheckBox.Checked = File.Exists(filename);

            filename = folderName + Path.DirectorySeparatorChar + USER_TABLE;
        }

        /// <summary>
        /// Runs only when a backup folder path is set. The progress bar uses Marquee style because
        /// exports report no step-by-step progress. Cancel is enabled only while the chain runs.
        /// </summary>
        private void okBTN_Click(object sender, EventArgs e)
        {
            if (CheckUserInput())
            {
                toolStripProgressBar.Style = ProgressBarStyle.Marquee;
                selectionGroupBox.Enabled = false;
                exportBTN.Enabled = false;
                CancelBTN.Enabled = true;
                //---------User Log--------------//
                m_ic.LogUserOperation(GarraRex.Objects.UserOperation.SystemExport, string.Empty);
                StartExportProcess();                
            }
        }

        private bool CheckUserInput()
        {
            if (m_folderName == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the siteMAP and videoview managers if an export ever created them.
        /// </summary>
        private void SystemBackupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_sitemapManager != null)
            {
                m_sitemapManager.Dispose();
            }
            if (m_viewoViewImprtExprotManger != null)
            {
                m_viewoViewImprtExprotManger.Dispose();
            }
        }

        /// <summary>
        /// Every manager's code is cast into the SiteAccountExportManager.ErrorMessage range, so
        /// all managers are read with the same code meanings.
        /// </summary>
        private void UpdateReturnMessage(int errorCode, UpdateList type)
        {
            m_returnErrorMessages[(int)type] = (SiteAccountExportManager.ErrorMessage)errorCode;
        }

        private void ResetReturnMessageToERROR_NONE()
        {
            for (int i = 0; i < m_returnErrorMessages.Length; i++)
            {
                m_returnErrorMessages[i] = SiteAccountExportManager.ErrorMessage.ERR_NONE;
            }
        }

        /// <summary>
        /// Builds one line per failed component: a translated label, then an untranslated text for
        /// known codes. Example: siteMAP failing with ERR_CANNOT_OPEN_FILE gives "siteMAP:Cannot
        /// open file!" plus a newline. A code with no case here, such as a cancel, gives the label
        /// alone.
        /// </summary>
        private string GetReturnMessage()
        {
            string result = String.Empty;
            for (int i = 0; i < m_returnErrorMessages.Length; i++)
            {
                if (m_returnErrorMessages[i] != SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    switch ((UpdateList)i)
                    {
                        case UpdateList.GROUPVIDEOVIEW:
                            result += LangTranslationLib.LangTranslator.Translate("Group videoview:");
                            break;
                        case UpdateList.SITE_ACCOUNT:
                            result += LangTranslationLib.LangTranslator.Translate("Sites accounts:");
                            break;
                        case UpdateList.SITEMAP:
                            result += LangTranslationLib.LangTranslator.Translate("siteMAP:");
                            break;
                        case UpdateList.USER_ACCOUNT:
                            result += LangTranslationLib.LangTranslator.Translate("Users accounts:");
                            break;
                        case UpdateList.SURE_REC:
                            result += LangTranslationLib.LangTranslator.Translate("sureREC:");
                            break;
                        case UpdateList.PATROL_SCHEDULE:
                            result += LangTranslationLib.LangTranslator.Translate("Patrol schedule:");
                            break;
                        case UpdateList.SITE_MATRIX_PATROL_SCHEDULE:
                            result += LangTranslationLib.LangTranslator.Translate("siteMATRIX patrol schedule:");
                            break;
                        default:
                            break;
                    }
                    switch (m_returnErrorMessages[i])
                    {
                        case SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE:
                            result += @"Cannot open file!";
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT:
                            result += @"File format is incorrect!";
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION:
                            result += @"File version is incorrect!";
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL:
                            result += @"Process fail!";
                            break;
                        default:
                            break;
                    }
                    result += "\n";
                }
            }

            return result;
        }

        /// <summary>
        /// Applies Select all to the component boxes. Disabled optional boxes, meaning no server
        /// records, are forced unchecked. A hidden siteMATRIX box stays enabled, so it can be
        /// checked but is then ignored by GetUpdateList.
        /// </summary>
        private void SetComponentsCheckBoxChecked(bool check)
        {
            sitecheckBox.Checked = check;
            userCheckBox.Checked = check;
            videoViewCheckBox.Checked = check;
            sitemapCheckBox.Checked = check;
            if (sureRECCheckBox.Enabled)
            {
                sureRECCheckBox.Checked = check;
            }
            else
            {
                sureRECCheckBox.Checked = false;
            }
            if (patrolSchCheckBox.Enabled)
            {
                patrolSchCheckBox.Checked = check;
            }
            else
            {
                patrolSchCheckBox.Checked = false;
            }
            if (siteMatrixPatrolScheduleCheckBox.Enabled)
            {
                siteMatrixPatrolScheduleCheckBox.Checked = check;
            }
            else
            {
                siteMatrixPatrolScheduleCheckBox.Checked = false;
            }
        }

        private void selectAllCheckBox_Click(object sender, EventArgs e)
        {
            SetComponentsCheckBoxChecked(selectAllCheckBox.Checked);
        }

        /// <summary>
        /// After confirmation it detaches the running export's finish handler, so its later finish
        /// event cannot start the next component. Then it marks every pending component as
        /// cancelled and resets the UI.
        /// </summary>
        private void CancelBTN_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Export is in progress, would you like to stop it?")
                                        ,LangTranslationLib.LangTranslator.Translate(Text)
                                        ,MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                switch (m_currentExportComponent)
                {
                    case UpdateList.GROUPVIDEOVIEW:
                        m_viewoViewImprtExprotManger.OnVideoViewExportFinishedEvent -= new VideoViewImportExport.VideoViewExportFinishedEvent(m_viewoViewImprtExprotManger_OnVideoViewExportFinishedEvent);
                        break;
                    case UpdateList.SITE_ACCOUNT:
                        m_siteManager.OnExportFinishedEvent -= new SiteAccountExportManager.ExportFinishedEvent(m_siteManager_OnExportFinishedEvent);
                        break;
                    case UpdateList.SITEMAP:
                        m_sitemapManager.OnSiteMapExportFinishedEvent -= new SitemapImportExport.SiteMapExportFinishedEvent(m_sitemapManager_OnSiteMapExportFinishedEvent);
                        break;
                    case UpdateList.USER_ACCOUNT:
                        m_userAccountManager.OnUserAccountExportFinishedEvent -= new UserAccountImportExport.UserAccountExportFinishedEvent(m_userAccountManager_OnUserAccountExportFinishedEvent);
                        break;
                    case UpdateList.SURE_REC:
                        m_sureRECExportManager.OnExportFinishedEvent -= new SureRECExportManager.ExportFinishedEvent(m_sureRECExportManager_OnExportFinishedEvent);
                        break;
                    case UpdateList.PATROL_SCHEDULE:
                        m_patrolScheduleManager.OnExportFinishedEvent -= new PatrolScheduleExportManager.ExportFinishedEvent(m_patrolScheduleManager_OnExportFinishedEvent);
                        break;
                    case UpdateList.SITE_MATRIX_PATROL_SCHEDULE:
                        // The siteMATRIX case is guarded by the Professional flag, since only that
                        // mode creates the manager in the constructor.
                        if (m_enableSiteMatrixExport)
                        {
                            m_siteMatrixPatrolScheduleManager.OnExportFinishedEvent -= new SiteMatrixPatrolScheduleExportManager.ExportFinishedEvent(m_siteMatrixPatrolScheduleManager_OnExportFinishedEvent);
                        }
                        break;
                    default:
                        break;
                }

                // Clearing every flag means nothing is left to chain. The cancel codes stored here
                // are cleared by GetUpdateList before the next run.
                for (int i = 0; i < m_NeedToUpdateList.Length; i++)
                {
                    if (m_NeedToUpdateList[i])
                    {
                        m_NeedToUpdateList[i] = false;
                        UpdateReturnMessage((int)SiteAccountExportManager.ErrorMessage.USER_CANCELED_PROCESS, (UpdateList)i);
                    }
                }
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Export process is cancelled.")
                                    ,LangTranslationLib.LangTranslator.Translate(Text));
                ResetUIAfterComplete();
            }
        }

        /// <summary>
        /// Refreshes the flags, asks for a folder only if none is shown yet, and starts the export
        /// when a folder path is present.
        /// </summary>
        private void exportBTN_Click(object sender, EventArgs e)
        {
            if (!GetUpdateList())
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select at least one item!")
                                    ,LangTranslationLib.LangTranslator.Translate(Text));
                return;
            }

            if (folderNametextBox.Text == string.Empty)
            {
                // If the dialog is dismissed the textbox stays empty and nothing is exported.
                selectFolderBTN_Click(this, null);
            }

            if (folderNametextBox.Text != "")
            {
                okBTN_Click(this, null);
            }
        }

        /// <summary>
        /// Creates a default timestamped backup folder under m_defaultPath as soon as the form
        /// appears, so Export can start without picking a folder.
        /// </summary>
        private void SystemExportForm_Shown(object sender, EventArgs e)
        {
            m_folderName = m_defaultPath + Path.DirectorySeparatorChar + "sureSIGHT_SettingsBackup" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            if (!Directory.Exists(m_folderName))
            {
                Directory.CreateDirectory(m_folderName);
            }

            folderNametextBox.Text = m_folderName;
        }

        /// <summary>
        /// Deletes the current backup folder only if it holds no files or subfolders, so an unused
        /// default folder is not left behind. Errors are logged and do not stop the form from
        /// closing.
        /// </summary>
        private void SystemExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Directory.Exists(m_folderName))
                {
                    DirectoryInfo folderInfo = new DirectoryInfo(m_folderName);
                    if (folderInfo.GetDirectories().Length > 0 || folderInfo.GetFiles().Length > 0)
                        return;
                    Directory.Delete(m_folderName, true);
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            
        }

        /// <summary>
        /// Shared CheckedChanged handler: Select all becomes checked only when every enabled
        /// component box is checked. The siteMATRIX box must also be visible to count. Disabled
        /// boxes never block it.
        /// </summary>
        private void sitecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!(sitecheckBox.Enabled && !sitecheckBox.Checked))
            {
                if (!(sitemapCheckBox.Enabled && !sitemapCheckBox.Checked))
                {
                    if (!(sureRECCheckBox.Enabled && !sureRECCheckBox.Checked))
                    {
                        if (!(patrolSchCheckBox.Enabled && !patrolSchCheckBox.Checked))
                        {
                            if (!(videoViewCheckBox.Enabled && !videoViewCheckBox.Checked))
                            {
                                if (!(siteMatrixPatrolScheduleCheckBox.Enabled && !siteMatrixPatrolScheduleCheckBox.Checked && siteMatrixPatrolScheduleCheckBox.Visible))
                                {
                                    if (!(userCheckBox.Enabled && !userCheckBox.Checked))
                                    {
                                        // Setting Checked in code does not raise Click, so this
                                        // does not trigger SetComponentsCheckBoxChecked again.
                                        selectAllCheckBox.Checked = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            selectAllCheckBox.Checked = false;
        }

        /// <summary>
        /// One-shot reply to the constructor's probe: the patrol box is enabled only if records
        /// exist, and otherwise it is unchecked too. The handler then detaches itself.
        /// </summary>
        void m_patrolScheduleManager_OnHavePatrolScheduleReveivedEvent(object sender, bool isPatrolScheduleHasRecord)
        {
            patrolSchCheckBox.Enabled = isPatrolScheduleHasRecord;
            if (!isPatrolScheduleHasRecord)
            {
                patrolSchCheckBox.Checked = false;
            }

            m_patrolScheduleManager.OnHavePatrolScheduleReveivedEvent -= new PatrolScheduleExportManager.HavePatrolScheduleReveivedEvent(m_patrolScheduleManager_OnHavePatrolScheduleReveivedEvent);
        }

        /// <summary>
        /// Same one-shot pattern for sureREC: no records means the box is disabled and unchecked.
        /// </summary>
        void m_sureRECExportManager_OnIsNXRHasRecordReveivedEvent(object sender, bool isNRXHasRecord)
        {
            sureRECCheckBox.Enabled = isNRXHasRecord;
            if (!isNRXHasRecord)
            {
                sureRECCheckBox.Checked = false;
            }
            m_sureRECExportManager.OnIsNXRHasRecordReveivedEvent -= new SureRECExportManager.IsNXRHasRecordReveivedEvent(m_sureRECExportManager_OnIsNXRHasRecordReveivedEvent);
        }

        /// <summary>
        /// Same one-shot pattern for the siteMATRIX patrol schedule, probed only in Professional
        /// model.
        /// </summary>
        void m_siteMatrixPatrolScheduleManager_OnHaveSiteMatrixPatrolScheduleReveivedEvent(object sender, bool isSiteMatrixPatrolScheduleHasRecord)
        {
            siteMatrixPatrolScheduleCheckBox.Enabled = isSiteMatrixPatrolScheduleHasRecord;
            if (!isSiteMatrixPatrolScheduleHasRecord)
            {
                siteMatrixPatrolScheduleCheckBox.Checked = false;
            }
            m_siteMatrixPatrolScheduleManager.OnHaveSiteMatrixPatrolScheduleReveivedEvent -= new SiteMatrixPatrolScheduleExportManager.HaveSiteMatrixPatrolScheduleReveivedEvent(m_siteMatrixPatrolScheduleManager_OnHaveSiteMatrixPatrolScheduleReveivedEvent);
        }
        #endregion
    }
}
