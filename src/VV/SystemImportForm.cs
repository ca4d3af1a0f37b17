/*
 * Imports saved system data from a chosen folder one component at a time, with a separate path
 * that reads a WX-30 database folder. Choosing a folder enables and ticks a checkbox for each
 * table file or subfolder found there, and OK turns the ticked boxes into m_NeedToUpdateList flags
 * and starts the lowest flagged step. Each step hands its file to a manager, whose finished
 * handler records a code in m_returnErrorMessages and calls GetNextImportFunction to clear that
 * flag and start the next step, or to show a summary and reset the form. Site and
 * connection-profile steps refresh m_siteObj or m_groupVideoViewNodes, which later steps read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using LangTranslationLib;
using GarraRex.Objects;
using MelveTix;
using System.Diagnostics;
using ProjectGlobal;
using IC;

namespace VV
{
    public partial class SystemImportForm : Form
    {
        // constants
        public static string VMS_DATABASE_BACKUP = "VMS_Database_Backup";
        /// <summary>
        /// These names are looked up directly under the chosen folder: the .xls names are files and
        /// the two folder names are subfolders. Each name decides whether its checkbox is enabled
        /// in SetCheckboxItemForImportFolder, and it is joined to the folder again to build the
        /// input path when its step runs.
        /// </summary>
        public static string SITE_Table = "SiteTable.xls";
        public static string SITEMAP_FOLER = "SiteMapFolder";
        public static string GROUP_VIDEO_VIEW_FOLDER = "GroupVideoViewFolder";
        public static string USER_TABLE = "UserTable.xls";
        public static string SUREREC_TABLE = "sureREC.xls";
        public static string PATROL_SCHEDULE_TABLE = "PatrolScheduleTable.xls";
        public static string SITE_MATRIX_PATROL_SCHEDULE_TABLE = "SiteMatrixPatrolSchedule.xls";
        /// <summary>
        /// Counts every UpdateList value, currently 8 (indexes 0 to 7), and sizes both
        /// per-component arrays. Adding an enum value grows the arrays automatically, but
        /// GetUpdateList, GetImportFunction and GetReturnMessage each need a matching branch.
        /// </summary>
        private static int UPDATE_LIST_TYPE = Enum.GetValues(typeof(UpdateList)).Length;

        // type
        private delegate void ReceivedSiteDel(object sender, GarraRex.Objects.SiteObj[] siteobj);
        /// <summary>
        /// The numeric order of these values is the import order, because StartImportProcess and
        /// GetNextImportFunction always start the lowest pending index. Site accounts run before
        /// connection profiles and siteMAP, so both receive the site list refreshed after the site
        /// import. Connection profiles run before siteMAP, so siteMAP receives the refreshed group
        /// tree. Renumbering these values changes what each later step sees.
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
            /// <summary>
            /// GetUpdateList never sets this flag and GetImportFunction has no case for it, so the
            /// file-based chain never reaches it. WX-30 import starts from ImportWX30Site instead.
            /// </summary>
            WX30SITE = 7,
        }

        // member variables
        private string m_defaultPath;
        /// <summary>
        /// There is one manager per import step. Each is created fresh when its step starts, and
        /// the form subscribes to its finished event before calling Import so that the result is
        /// not missed.
        /// </summary>
        private SiteAccountExportManager m_siteManager;
        private WX30ImportManager m_wX30ImportManager;
        private SitemapImportExport m_sitemapManager;
        private UserAccountImportExport m_userAccountManager;
        private SureRECExportManager m_sureRECExportManager;
        private PatrolScheduleExportManager m_patrolScheduleExportManager;
        private SiteMatrixPatrolScheduleExportManager m_siteMatrixPatrolScheduleExportManager;
        /// <summary>
        /// CheckWX30DBFileExist requires every one of these files, so a folder that is missing any
        /// one of them is rejected.
        /// </summary>
        private string[] m_wx30DBFileName = new string[]
        {
            "dfPhone.DB",
            "dfPhone.MB",
            "dfPhone.PX",
            "dfPhone.VAL",
            "dfPhone.XG0",
            "dfPhone.XG1",
            "dfPhone.XG2",
            "dfPhone.YG0",
            "dfPhone.YG1",
            "dfPhone.YG2",
        };
        /// <summary>
        /// Both paths end with a backslash because file names are appended without a separator. The
        /// first path is tried before the second.
        /// </summary>
        private string WX30DBPath = @"C:\Program Files\GarraRex WX-30\";
        private string WX30DBPath64 = @"C:\Program Files (x86)\GarraRex WX-30\";

        // import check list
        private bool[] m_NeedToUpdateList = new bool[UPDATE_LIST_TYPE];

        // input
        private string m_folderName = string.Empty;
        /// <summary>
        /// This is the connection-profile manager. ImportGroupVideoView creates it, its finished
        /// handler disposes it, and FormClosing disposes it again if the field is still set.
        /// </summary>
        private VideoViewImportExport m_viewoViewImprtExprotManger;
        /// <summary>
        /// This is the group tree passed to the siteMAP and connection-profile imports.
        /// SetGroupVideoView rebuilds it, including after a connection-profile import, so siteMAP,
        /// which runs later, sees the updated tree. It stays null until SetGroupVideoView is first
        /// called.
        /// </summary>
        private List<VideoViewNode> m_groupVideoViewNodes;
        /// <summary>
        /// Indexed by (int)UpdateList. ERR_NONE means success, and ERR_CANNOT_FIND_TABLE is also
        /// used when the expected file or folder is missing.
        /// </summary>
        private SiteAccountExportManager.ErrorMessage[] m_returnErrorMessages = new SiteAccountExportManager.ErrorMessage[UPDATE_LIST_TYPE];

        /// <summary>
        /// Only the site summary message shows this count. Both the file and WX-30 site imports set
        /// it.
        /// </summary>
        private int m_numberOfSiteImported = 0;

        /// <summary>
        /// Only the WX-30 import manager receives this value.
        /// </summary>
        private string m_clientType = string.Empty;

        // Site matrix with patrol schedule
        private bool m_enableSiteMatrixExport = false;

        /// <summary>
        /// This site list goes to the siteMAP and connection-profile imports, and it is replaced
        /// after a site import.
        /// </summary>
        private SiteObj[] m_siteObj;
        private CameraNameList[] m_cameraNameList;

        // vv info
        private VVInfoClient m_ic;
        /// <summary>
        /// Each step sets this when it starts, and cancelBTN_Click reads it to pick which manager's
        /// finished handler to detach. It keeps its last value after a run ends.
        /// </summary>
        private UpdateList m_currentImportComponent;

        // garrarex sdk
        private AxObneTro.AxGarraRex_VMS_PLAYBACK m_garraRexSDK;

        /// <summary>
        /// This is passed through to the WX-30 import manager. FormClosed clears the field but does
        /// not dispose the object.
        /// </summary>
        private CommonClass.SlinkManager m_slinkManager;

        /// <summary>
        /// Holds one progress line from the WX-30 manager between its event handler and
        /// UpdateMessage, because a MethodInvoker takes no argument.
        /// </summary>
        private string m_updateMessage = "";

        /// <summary>
        /// The constructor needs a live VVInfoClient, because it subscribes to that client's
        /// site-matrix reply straight away. OK stays disabled until a folder with something
        /// importable has been chosen.
        /// </summary>
        public SystemImportForm(VVInfoClient ic,
                                AxObneTro.AxGarraRex_VMS_PLAYBACK garraRex_sdk,
                                string clientType,
                                CommonClass.SlinkManager slinkManager)
        {
            InitializeComponent();

            // The folder button is disabled for the span of the site-matrix request below and is
            // re-enabled right after it.
            ChangeUIEnableProperty(false);
            okBTN.Enabled = false;

            // The folder picker starts here unless SetDefaultPath replaces the path.
            m_defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            m_slinkManager = slinkManager;
            m_garraRexSDK = garraRex_sdk;

            m_ic = ic;
            
            m_clientType = clientType;

            // Subscribe before sending the request so that the reply cannot be missed.
            m_ic.OnAllSiteMatrixWithoutInfoReceivedEvent += new VVInfoClient.AllSiteMatrixWithoutInfoReceivedEvent(m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent);
            m_ic.GetAllSiteMatrixWithoutViewInfo(false);

            ChangeUIEnableProperty(true);

            // Only the Professional model turns site matrix on. The reply to the request above can
            // only turn it off, when no site matrix exists.
            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
            {
                m_enableSiteMatrixExport = true;
                siteMatrixPatrolScheduleCheckBox.Visible = true;
            }

            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Changes only where the folder picker starts. It does not choose a folder.
        /// </summary>
        public void SetDefaultPath(string path)
        {
            m_defaultPath = path;
        }

        private void ChangeUIEnableProperty(bool enable)
        {
            selectFolderBTN.Enabled = enable;
        }

        /// <summary>
        /// Stores the caller's array reference, not a copy. The siteMAP and connection-profile
        /// imports use it until a site import replaces it.
        /// </summary>
        public void SetSiteObjs(SiteObj[] siteObj)
        {
            m_siteObj = siteObj;
        }

        /// <summary>
        /// A null list is replaced by a one-element array holding a default element, so
        /// m_cameraNameList is never null after this call.
        /// </summary>
        public void SetCameraNameList(CameraNameList[] cameraNameList)
        {
            if (cameraNameList != null)
            {
                m_cameraNameList = cameraNameList;
            }
            else
            {
                m_cameraNameList = new CameraNameList[1];
            }
        }

        /// <summary>
        /// Copies the nodes into a new list, so later changes to the caller's array do not show up
        /// here. A null array gives an empty list rather than null.
        /// </summary>
        public void SetGroupVideoView(VideoViewNode[] groupVV)
        {
            m_groupVideoViewNodes = new List<VideoViewNode>();

            if (groupVV != null)
            {
                foreach (VideoViewNode vvn in groupVV)
                {
                    m_groupVideoViewNodes.Add(vvn);
                }
            }
        }

        /// <summary>
        /// Turns the checkbox states into m_NeedToUpdateList, one flag per component, and returns
        /// whether any item is ticked. Every flag except WX30SITE is rewritten on each call.
        /// Example: with only userCheckBox and sureRECCheckBox ticked, the flags at indexes 1 and 4
        /// become true and the method returns true.
        /// </summary>
        private bool GetUpdateList()
        {
            bool bNoSelection = true;

            if (sitecheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.SITE_ACCOUNT] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.SITE_ACCOUNT] = false;
            }
            if (sitemapCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.SITEMAP] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.SITEMAP] = false;
            }
            if (videoViewCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.GROUPVIDEOVIEW] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.GROUPVIDEOVIEW] = false;
            }
            if (userCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.USER_ACCOUNT] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.USER_ACCOUNT] = false;
            }
            if (sureRECCheckBox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.SURE_REC] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.SURE_REC] = false;
            }
            if (patrolSchCheckbox.Checked)
            {
                m_NeedToUpdateList[(int)UpdateList.PATROL_SCHEDULE] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.PATROL_SCHEDULE] = false;
            }
            // The site-matrix flag needs both the tick and m_enableSiteMatrixExport, so a tick
            // cannot cause an import once the constructor's request has found no site matrix.
            if (siteMatrixPatrolScheduleCheckBox.Checked && m_enableSiteMatrixExport)
            {
                m_NeedToUpdateList[(int)UpdateList.SITE_MATRIX_PATROL_SCHEDULE] = true;
                bNoSelection = false;
            }
            else
            {
                m_NeedToUpdateList[(int)UpdateList.SITE_MATRIX_PATROL_SCHEDULE] = false;
            }

            // Error codes from an earlier run are cleared here, when the selection is made, so the
            // summary built by GetReturnMessage covers only this run.
            ResetReturnMessageToERROR_NONE();

            return !bNoSelection;
        }

        /// <summary>
        /// Returns the form to its idle state after a run or a cancel. It clears the chosen folder,
        /// the progress bar and the status text, unticks and re-enables every item box, and locks
        /// the items and both buttons until a new folder is chosen. Of the settings made by
        /// EnableGUI(true), only the path group's stays, because the lines after it override the
        /// rest.
        /// </summary>
        private void ResetUIAfterComplete()
        {
            EnableGUI(true);

            m_folderName = string.Empty;

            toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            toolStripProgressBar.Value = 0;
            toolStripStatusLabel.Text = "";
            folderNametextBox.Text = "";

            // check box
            foreach (CheckBox vvCheckBox in selectionGroupBox.Controls)
            {
                // The foreach casts every control in selectionGroupBox to CheckBox, so any other
                // control type placed in that group box would throw InvalidCastException.
                // Unticking a box that was ticked raises its CheckedChanged event.
                vvCheckBox.Checked = false;
                vvCheckBox.Enabled = true;
            }
            // The item list stays locked until a folder has been chosen again.
            selectionGroupBox.Enabled = false;

            cancelBTN.Enabled = false;
            okBTN.Enabled = false;
        }

        /// <summary>
        /// Starts reading again on the manager that ImportWX30Site created. Unlike that method, it
        /// attaches no handlers and logs nothing, and it needs m_wX30ImportManager to exist
        /// already.
        /// </summary>
        private void StartImportWX30Site()
        {
            m_wX30ImportManager.Import(m_folderName);
        }

        /// <summary>
        /// Starts only the lowest flagged component. Each later one is started by
        /// GetNextImportFunction when the one before it finishes. Example: with flags at indexes 1
        /// and 4, the user import starts and sureREC waits. With no flag set nothing starts, and
        /// CheckUserInput rules that case out beforehand.
        /// </summary>
        private void StartImportProcess()
        {
            for (int i = 0; i < m_NeedToUpdateList.Length; ++i)
            {
                if (m_NeedToUpdateList[i])
                {
                    GetImportFunction(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Maps an index to its import step. m_currentImportComponent is set before the step
        /// starts, so cancel can find the manager that is running.
        /// </summary>
        private void GetImportFunction(int i)
        {
            m_currentImportComponent = (UpdateList)i;
            switch ((UpdateList)i)
            {
                case UpdateList.SITE_ACCOUNT:
                    ImportSite();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing site information...");
                    break;
                case UpdateList.SITEMAP:
                    ImportSiteMap();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing siteMAP info...");
                    break;
                case UpdateList.USER_ACCOUNT:
                    ImportUser();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing user account...");
                    break;
                case UpdateList.GROUPVIDEOVIEW:
                    ImportGroupVideoView();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing connection profiles...");
                    break;
                case UpdateList.SURE_REC:
                    ImportSureREC();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing sureREC...");
                    break;
                case UpdateList.PATROL_SCHEDULE:
                    ImportPatrolSchedule();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing patrol schedule...");
                    break;
                case UpdateList.SITE_MATRIX_PATROL_SCHEDULE:
                    ImportSiteMatrixPatrolSchedule();
                    toolStripStatusLabel.Text = LangTranslator.Translate("Importing siteMATRIX patrol schedule...");
                    break;
            }
        }

        /// <summary>
        /// Starts the WX-30 path, which bypasses the flag chain: a single manager reads the
        /// database folder and reports progress lines and then a final result. A new manager is
        /// created on every call, so its handlers are attached again each time.
        /// </summary>
        private void ImportWX30Site()
        {
            string folderName = m_folderName;
            m_currentImportComponent = UpdateList.WX30SITE;
            m_wX30ImportManager = new WX30ImportManager(m_ic, m_garraRexSDK, m_clientType, m_slinkManager);
            m_wX30ImportManager.OnWX30ImportFinishedEvent += new WX30ImportManager.WX30ImportFinishedEvent(m_wX30ImportManager_OnWX30ImportFinishedEvent);
            m_wX30ImportManager.OnWX30ImportEvent += new WX30ImportManager.WX30ImportEvent(m_wX30ImportManager_OnWX30ImportEvent);
            // The operation is logged before the import starts, so it is recorded even if the
            // import later fails.
            m_ic.LogUserOperation(UserOperation.ImportWX30Sites, string.Empty);
            m_wX30ImportManager.Import(folderName);
        }

        /// <summary>
        /// Progress lines go through Invoke, which runs UpdateMessage on the form's thread and
        /// blocks until the line is inserted, so m_updateMessage is read before this handler
        /// returns.
        /// </summary>
        void m_wX30ImportManager_OnWX30ImportEvent(object sender, string message)
        {
            m_updateMessage = message;
            Invoke((MethodInvoker)UpdateMessage);
        }

        private void UpdateMessage()
        {
            // Newest messages go to the top of the list.
            listBoxMessage.Items.Insert(0, m_updateMessage);
        }

        /// <summary>
        /// Ends the WX-30 path and joins the flag chain. When the code is 0 but some sites failed,
        /// the failed sites are listed in a modal dialog and no code is recorded, so the site entry
        /// stays at ERR_NONE. Otherwise the code is recorded under SITE_ACCOUNT. The site list is
        /// then requested again, and its reply clears the SITE_ACCOUNT flag that WX-30 setup
        /// ticked. Because every other box is unticked and disabled, the run then ends with the
        /// summary.
        /// </summary>
        private void m_wX30ImportManager_OnWX30ImportFinishedEvent(object sender, int errorCode, List<WX30ImportManager.FailedSite> failedSites, int numOfSiteImported)
        {
            m_numberOfSiteImported = numOfSiteImported;

            // Both handlers come off this manager before the site refresh, so its later events no
            // longer reach the form.
            m_wX30ImportManager.OnWX30ImportFinishedEvent -= new WX30ImportManager.WX30ImportFinishedEvent(m_wX30ImportManager_OnWX30ImportFinishedEvent);
            m_wX30ImportManager.OnWX30ImportEvent -= new WX30ImportManager.WX30ImportEvent(m_wX30ImportManager_OnWX30ImportEvent);

            if (errorCode == 0 && failedSites.Count > 0)
            {
                using (SiteFailImportForm failForm = new SiteFailImportForm(failedSites))
                {
                    failForm.ShowDialog();
                }
            }
            else
            {
                UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)errorCode, UpdateList.SITE_ACCOUNT);
            }

            // The handler is attached to OnSiteReceivedEvent before GetSite is called, and GetSite
            // also receives the same handler as a callback. m_ic_OnSiteReceivedEvent detaches it
            // when the list arrives.
            m_ic.OnSiteReceivedEvent += new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            ReceivedSiteDel siteDel = new ReceivedSiteDel(m_ic_OnSiteReceivedEvent);
            m_ic.GetSite(siteDel);
        }

        /// <summary>
        /// This is the site step. If SiteTable.xls is missing, the chain moves straight to the next
        /// step and records ERR_CANNOT_FIND_TABLE. If the file is present, the sureGUARD radio
        /// choice is passed to the manager.
        /// </summary>
        private void ImportSite()
        {
            string siteFile = m_folderName + Path.DirectorySeparatorChar + SITE_Table;

            if (File.Exists(siteFile))
            {
                m_siteManager = new SiteAccountExportManager(m_ic);
                m_siteManager.OnImportFinishedEvent += new SiteAccountExportManager.ImportFinishedEvent(m_siteManager_OnImportFinishedEvent);
                m_siteManager.Import(siteFile, radioButtonImportFromSG.Checked);
            }
            else
            {
                GetNextImportFunction(UpdateList.SITE_ACCOUNT);
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.SITE_ACCOUNT);
            }
        }

        /// <summary>
        /// Site completion stores the imported count for the summary and requests the refreshed
        /// site list. The chain does not advance here but in m_ic_OnSiteReceivedEvent, so later
        /// steps run with the new list.
        /// </summary>
        private void m_siteManager_OnImportFinishedEvent(object sender, int error, int numOfSiteImported)
        {
            m_numberOfSiteImported = numOfSiteImported;

            m_siteManager.OnImportFinishedEvent -= new SiteAccountExportManager.ImportFinishedEvent(m_siteManager_OnImportFinishedEvent);
            m_ic.OnSiteReceivedEvent += new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            ReceivedSiteDel siteDel = new ReceivedSiteDel(m_ic_OnSiteReceivedEvent);
            m_ic.GetSite(siteDel);


            UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)error, UpdateList.SITE_ACCOUNT);
        }

        /// <summary>
        /// The site-list reply detaches its handler, replaces m_siteObj and then advances the
        /// chain. Both the file and WX-30 site paths end here, so SITE_ACCOUNT is the component
        /// cleared in both cases.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            m_ic.OnSiteReceivedEvent -= new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_siteObj = siteobj;
            GetNextImportFunction(UpdateList.SITE_ACCOUNT);
        }

        /// <summary>
        /// This is the siteMAP step, which needs the SiteMapFolder subfolder. It receives the
        /// current group tree and site list, which are already the refreshed ones if the site or
        /// connection-profile steps ran earlier in this run.
        /// </summary>
        private void ImportSiteMap()
        {
            string siteMapPath = m_folderName + Path.DirectorySeparatorChar + SITEMAP_FOLER;

            if (Directory.Exists(siteMapPath))
            {
                m_sitemapManager = new SitemapImportExport(m_ic);
                m_sitemapManager.OnSiteMapImportFinishedEvent += new SitemapImportExport.SiteMapImportFinishedEvent(m_sitemapManager_OnSiteMapImportFinishedEvent);
                m_sitemapManager.importBTN_Click(siteMapPath, m_groupVideoViewNodes, m_siteObj);
            }
            else
            {
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.SITEMAP);
                GetNextImportFunction(UpdateList.SITEMAP);
            }
        }

        /// <summary>
        /// The short code is cast straight to SiteAccountExportManager.ErrorMessage, so the siteMAP
        /// manager's values are read with that enum's meanings. The code is recorded before the
        /// chain advances, so if this was the last step the summary includes it.
        /// </summary>
        private void m_sitemapManager_OnSiteMapImportFinishedEvent(short errorMsg)
        {
            m_sitemapManager.OnSiteMapImportFinishedEvent -= new SitemapImportExport.SiteMapImportFinishedEvent(m_sitemapManager_OnSiteMapImportFinishedEvent);
            UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)errorMsg, UpdateList.SITEMAP);
            GetNextImportFunction(UpdateList.SITEMAP);
        }

        /// <summary>
        /// This is the user-account step. It needs UserTable.xls, and without it the step records a
        /// missing file and moves on.
        /// </summary>
        private void ImportUser()
        {
            string userFile = m_folderName + Path.DirectorySeparatorChar + USER_TABLE;

            if (File.Exists(userFile))
            {
                m_userAccountManager = new UserAccountImportExport(m_ic);
                m_userAccountManager.OnUserAccountImportFinishedEvent += new UserAccountImportExport.UserAccountImportFinishedEvent(m_userAccountManager_OnUserAccountImportFinishedEvent);
                m_userAccountManager.Import(userFile);
            }
            else
            {
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.USER_ACCOUNT);
                GetNextImportFunction(UpdateList.USER_ACCOUNT);
            }
        }

        /// <summary>
        /// User completion records the code, advances the chain and then disposes the manager. Only
        /// this handler and the connection-profile handler dispose their managers.
        /// </summary>
        void m_userAccountManager_OnUserAccountImportFinishedEvent(object sender, short msg)
        {
            m_userAccountManager.OnUserAccountImportFinishedEvent -= new UserAccountImportExport.UserAccountImportFinishedEvent(m_userAccountManager_OnUserAccountImportFinishedEvent);
            UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)msg, UpdateList.USER_ACCOUNT);
            // This may start the next import or end the run before the finished manager is
            // disposed on the next line.
            GetNextImportFunction(UpdateList.USER_ACCOUNT);
            m_userAccountManager.Dispose();
        }

        /// <summary>
        /// This is the connection-profile step. It needs the GroupVideoViewFolder subfolder and
        /// receives the current site list and group tree.
        /// </summary>
        private void ImportGroupVideoView()
        {
            string groupVideoViewFolder = m_folderName + Path.DirectorySeparatorChar + GROUP_VIDEO_VIEW_FOLDER;

            if (Directory.Exists(groupVideoViewFolder))
            {
                m_viewoViewImprtExprotManger = new VideoViewImportExport(m_ic);
                m_viewoViewImprtExprotManger.OnVideoViewImportFinishedEvent += new VideoViewImportExport.VideoViewImportFinishedEvent(m_viewoViewImprtExprotManger_OnVideoViewImportFinishedEvent);
                m_viewoViewImprtExprotManger.Import(groupVideoViewFolder, m_siteObj, m_groupVideoViewNodes);
            }
            else
            {
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.GROUPVIDEOVIEW);
                GetNextImportFunction(UpdateList.GROUPVIDEOVIEW);
            }
        }

        /// <summary>
        /// This is the sureREC step, which needs sureREC.xls in the chosen folder.
        /// </summary>
        private void ImportSureREC()
        {
            string sureRECPath = m_folderName + Path.DirectorySeparatorChar + SUREREC_TABLE;

            if (File.Exists(sureRECPath))
            {
                m_sureRECExportManager = new SureRECExportManager(m_ic);
                m_sureRECExportManager.OnImportFinishedEvent += new SureRECExportManager.ImportFinishedEvent(m_sureRECExportManager_OnImportFinishedEvent);
                m_sureRECExportManager.Import(sureRECPath);
            }
            else
            {
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.SURE_REC);
                GetNextImportFunction(UpdateList.SURE_REC);
            }
        }

        /// <summary>
        /// This is the patrol-schedule step, which needs PatrolScheduleTable.xls.
        /// </summary>
        private void ImportPatrolSchedule()
        {
            string patrolSchedulePath = m_folderName + Path.DirectorySeparatorChar + PATROL_SCHEDULE_TABLE;

            if (File.Exists(patrolSchedulePath))
            {
                m_patrolScheduleExportManager = new PatrolScheduleExportManager(m_ic);
                m_patrolScheduleExportManager.OnImportFinishedEvent +=new PatrolScheduleExportManager.ImportFinishedEvent(m_patrolScheduleExportManager_OnImportFinishedEvent);
                m_patrolScheduleExportManager.Import(patrolSchedulePath);
            }
            else
            {
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.PATROL_SCHEDULE);
                GetNextImportFunction(UpdateList.PATROL_SCHEDULE);
            }
        }

        /// <summary>
        /// This is the siteMATRIX patrol-schedule step. GetUpdateList sets its flag only while
        /// site-matrix import is enabled, so this step runs only after that check has passed.
        /// </summary>
        private void ImportSiteMatrixPatrolSchedule()
        {
            string patrolSchedulePath = m_folderName + Path.DirectorySeparatorChar + SITE_MATRIX_PATROL_SCHEDULE_TABLE;

            if (File.Exists(patrolSchedulePath))
            {
                m_siteMatrixPatrolScheduleExportManager = new SiteMatrixPatrolScheduleExportManager(m_ic);
                m_siteMatrixPatrolScheduleExportManager.OnImportFinishedEvent += new SiteMatrixPatrolScheduleExportManager.ImportFinishedEvent(m_siteMatrixPatrolScheduleExportManager_OnImportFinishedEvent);
                m_siteMatrixPatrolScheduleExportManager.Import(patrolSchedulePath);
            }
            else
            {
                UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE, UpdateList.SITE_MATRIX_PATROL_SCHEDULE);
                GetNextImportFunction(UpdateList.SITE_MATRIX_PATROL_SCHEDULE);
            }
        }

        /// <summary>
        /// Connection-profile completion does not advance the chain itself. It requests the
        /// refreshed group tree, and m_ic_OnGroupVideoViewReceivedEvent advances once the tree
        /// arrives. After a cancel the flag is false, so a late completion does nothing.
        /// </summary>
        private void m_viewoViewImprtExprotManger_OnVideoViewImportFinishedEvent(short errorMsg)
        {
            if (m_NeedToUpdateList[(int)UpdateList.GROUPVIDEOVIEW])
            {
                m_ic.OnGroupVideoViewReceivedEvent += new VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);
                // The tree handler is attached before requestGroupTree is called, so the reply
                // cannot be missed.
                m_ic.requestGroupTree();

                UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)errorMsg, UpdateList.GROUPVIDEOVIEW);
                m_viewoViewImprtExprotManger.OnVideoViewImportFinishedEvent -= new VideoViewImportExport.VideoViewImportFinishedEvent(m_viewoViewImprtExprotManger_OnVideoViewImportFinishedEvent);
                m_viewoViewImprtExprotManger.Dispose();
            }
        }

        private void m_sureRECExportManager_OnImportFinishedEvent(object sernder, int errorMsg)
        {
            // The flag check makes a completion that arrives after cancel do nothing, because
            // cancelBTN_Click clears every flag first.
            if (m_NeedToUpdateList[(int)UpdateList.SURE_REC])
            {
                m_sureRECExportManager.OnImportFinishedEvent -= new SureRECExportManager.ImportFinishedEvent(m_sureRECExportManager_OnImportFinishedEvent);
                UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)errorMsg, UpdateList.SURE_REC);
                GetNextImportFunction(UpdateList.SURE_REC);
            }
        }

        /// <summary>
        /// Uses the same guard and order as the sureREC handler: the code is recorded first, then
        /// the chain advances.
        /// </summary>
        private void m_patrolScheduleExportManager_OnImportFinishedEvent(object sernder, int errorMsg)
        {
            if (m_NeedToUpdateList[(int)UpdateList.PATROL_SCHEDULE])
            {
                m_patrolScheduleExportManager.OnImportFinishedEvent -= new PatrolScheduleExportManager.ImportFinishedEvent(m_patrolScheduleExportManager_OnImportFinishedEvent);
                UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)errorMsg, UpdateList.PATROL_SCHEDULE);
                GetNextImportFunction(UpdateList.PATROL_SCHEDULE);
            }
        }

        /// <summary>
        /// Uses the same pattern for the siteMATRIX patrol schedule. This is the highest index the
        /// chain can reach, so advancing from here always ends the run.
        /// </summary>
        private void m_siteMatrixPatrolScheduleExportManager_OnImportFinishedEvent(object sernder, int errorMsg)
        {
            if (m_NeedToUpdateList[(int)UpdateList.SITE_MATRIX_PATROL_SCHEDULE])
            {
                m_siteMatrixPatrolScheduleExportManager.OnImportFinishedEvent -= new SiteMatrixPatrolScheduleExportManager.ImportFinishedEvent(m_siteMatrixPatrolScheduleExportManager_OnImportFinishedEvent);
                UpdateReturnMessage((SiteAccountExportManager.ErrorMessage)errorMsg, UpdateList.SITE_MATRIX_PATROL_SCHEDULE);
                GetNextImportFunction(UpdateList.SITE_MATRIX_PATROL_SCHEDULE);
            }
        }

        /// <summary>
        /// The group-tree reply after a connection-profile import stores the new tree for siteMAP
        /// and then advances the chain. A null reply becomes an empty list.
        /// </summary>
        private void m_ic_OnGroupVideoViewReceivedEvent(object sender, GarraRex.Objects.VideoViewNode[] videoViewNodes)
        {
            SetGroupVideoView(videoViewNodes);

            m_ic.OnGroupVideoViewReceivedEvent -= new VVInfoClient.GroupVideoViewReceivedEvent(m_ic_OnGroupVideoViewReceivedEvent);

            GetNextImportFunction(UpdateList.GROUPVIDEOVIEW);
        }

        /// <summary>
        /// Clears the finished component's flag and then starts the lowest flag still set. Example:
        /// with flags at 1 and 4, finishing the user import clears index 1 and starts sureREC at
        /// index 4, and when that finishes nothing remains and the summary appears. A step with a
        /// missing file calls back in here before returning, so the calls nest and one click can
        /// walk through several steps.
        /// </summary>
        private void GetNextImportFunction(UpdateList component)
        {
            bool bStopImport = true;
            m_NeedToUpdateList[(int)component] = false;

            for (int i = 0; i < m_NeedToUpdateList.Length; ++i)
            {
                if (m_NeedToUpdateList[i])
                {
                    bStopImport = false;
                    GetImportFunction(i);
                    break;
                }
            }

            // No flag is left, so the run is over: the marquee stops and the bar is filled.
            if (bStopImport)
            {
                toolStripProgressBar.Style = ProgressBarStyle.Continuous;
                toolStripProgressBar.Value = 100;
                toolStripStatusLabel.Text = LangTranslator.Translate("Finished!");
                
                // An empty string means every entry in m_returnErrorMessages is ERR_NONE.
                string message = GetReturnMessage();

                if (message == "")
                {
                    // The checkbox state is still intact here because ResetUIAfterComplete runs
                    // only after the summary.
                    if (sitecheckBox.Checked)
                    {
                        // The singular wording covers both 0 and 1 sites imported.
                        if (m_numberOfSiteImported <= 1)
                        {

                            // Example, before translation: with 1 site imported the text is
                            // "Import successful!", a newline, and then "1 site has been
                            // imported."
                            MessageBox.Show(LangTranslator.Translate("Import successful!")+Environment.NewLine+ m_numberOfSiteImported +" "+LangTranslator.Translate("site has been imported")+LangTranslator.Translate("."),
                                LangTranslator.Translate(Text),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Example, before translation: with 3 sites imported the second line
                            // reads "3 sites have been imported."
                            MessageBox.Show(LangTranslator.Translate("Import successful!") + Environment.NewLine + m_numberOfSiteImported + " "+LangTranslator.Translate("sites have been imported")+LangTranslator.Translate("."),
                                LangTranslator.Translate(Text),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            
                        }
                    }
                    else
                    {
                        MessageBox.Show(LangTranslator.Translate("Import successful!"),
                            LangTranslator.Translate(Text),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);                        
                    }
                }
                else
                {
                    // The text joins already-translated lines, one per failed component, and is
                    // passed through the translator again as a whole.
                    MessageBox.Show(
                        LangTranslator.Translate(message));
                }

                // MessageBox.Show blocks until the box is closed, so the form is reset only after
                // the user has read the summary.
                ResetUIAfterComplete();

                // Setting DialogResult closes the form when it was opened with ShowDialog.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// CheckUserInput also calls this when OK is pressed with no folder chosen, and its
        /// arguments are not read. Cancelling the picker leaves m_folderName and the checkboxes as
        /// they were.
        /// </summary>
        private void selectFolderBTN_Click(object sender, EventArgs e)
        {
            // The picker starts on the desktop unless SetDefaultPath changed the path. A folder
            // that no longer exists is ignored.
            openFolderBrowserDialog.SelectedPath = m_defaultPath;
            
            if (openFolderBrowserDialog.ShowDialog() == DialogResult.OK && Directory.Exists(openFolderBrowserDialog.SelectedPath))
            {
                m_folderName = openFolderBrowserDialog.SelectedPath;
                folderNametextBox.Text = m_folderName;

                // File and sureGUARD modes share the same folder layout and checks, and only WX-30
                // mode looks for the database files.
                if (radioButtonFile.Checked || radioButtonImportFromSG.Checked)
                {
                    SetCheckboxItemForImportFolder(m_folderName);
                }
                else
                {
                    // A trailing separator is added because CheckWX30DBFileExist joins the file
                    // names directly to the folder.
                    SetCheckboxItemForWX30Folder(m_folderName + "\\");
                }
            }
        }

        /// <summary>
        /// If every database file is present, only the site item is ticked, and every other item is
        /// unticked and disabled, because the WX-30 path imports sites only. dir must end with a
        /// separator.
        /// </summary>
        private void SetCheckboxItemForWX30Folder(string dir)
        {
            if (CheckWX30DBFileExist(dir))
            {
                selectAllCheckBox.Checked = true;
                this.sitecheckBox.Checked = true;
                this.userCheckBox.Checked = false;
                this.userCheckBox.Enabled = false;
                this.videoViewCheckBox.Checked = false;
                this.videoViewCheckBox.Enabled = false;
                this.sitemapCheckBox.Checked = false;
                this.sitemapCheckBox.Enabled = false;
                this.sureRECCheckBox.Checked = false;
                this.sureRECCheckBox.Enabled = false;
                this.patrolSchCheckbox.Checked = false;
                this.patrolSchCheckbox.Enabled = false;
                siteMatrixPatrolScheduleCheckBox.Checked = false;
                siteMatrixPatrolScheduleCheckBox.Enabled = false;
                selectionGroupBox.Enabled = true;
                okBTN.Enabled = true;
                cancelBTN.Enabled = false;
            }
            else
            {
                // When database files are missing, the items and OK stay locked, so a WX-30 run
                // cannot start from this folder.
                okBTN.Enabled = false;
                cancelBTN.Enabled = false;
                selectionGroupBox.Enabled = false;
                MessageBox.Show(LangTranslator.Translate("Database does not exist"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each item is ticked and enabled exactly when its file or subfolder exists, so an item
        /// that is not in the folder cannot be ticked. Any exception is logged and otherwise
        /// ignored, and the controls stay as far as they were set.
        /// </summary>
        private void SetCheckboxItemForImportFolder(string folderName)
        {
            try
            {                
                string siteTablePath = folderName + Path.DirectorySeparatorChar + SITE_Table;

                // A folder containing vms.bak is refused. The text box was set to the chosen
                // folder just before this call, so it names the same folder.
                if (File.Exists(folderNametextBox.Text + "\\vms.bak"))
                {
                    MessageBox.Show(LangTranslator.Translate("The Pro version database cannot be imported to the") + " " +
                    Global.SOFTWARE_SUB_NAME + " " + LangTranslator.Translate("version software."),
                    LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                sitecheckBox.Checked = File.Exists(siteTablePath);
                sitecheckBox.Enabled = sitecheckBox.Checked;

                siteTablePath = folderName + Path.DirectorySeparatorChar + SITEMAP_FOLER;
                sitemapCheckBox.Checked = Directory.Exists(siteTablePath);
                sitemapCheckBox.Enabled = sitemapCheckBox.Checked;

                siteTablePath = folderName + Path.DirectorySeparatorChar + GROUP_VIDEO_VIEW_FOLDER;
                videoViewCheckBox.Checked = Directory.Exists(siteTablePath);
                videoViewCheckBox.Enabled = videoViewCheckBox.Checked;

                siteTablePath = folderName + Path.DirectorySeparatorChar + USER_TABLE;
                userCheckBox.Checked = File.Exists(siteTablePath);
                userCheckBox.Enabled = userCheckBox.Checked;

                siteTablePath = folderName + Path.DirectorySeparatorChar + SUREREC_TABLE;
                sureRECCheckBox.Checked = File.Exists(siteTablePath);
                sureRECCheckBox.Enabled = sureRECCheckBox.Checked;

                siteTablePath = folderName + Path.DirectorySeparatorChar + PATROL_SCHEDULE_TABLE;
                patrolSchCheckbox.Checked = File.Exists(siteTablePath);
                patrolSchCheckbox.Enabled = patrolSchCheckbox.Checked;

                siteTablePath = folderName + Path.DirectorySeparatorChar + SITE_MATRIX_PATROL_SCHEDULE_TABLE;
                // This only warns. With site matrix off, the checkbox stays hidden and unchecked,
                // so the file is not imported.
                if (File.Exists(siteTablePath) && !m_enableSiteMatrixExport)
                {
                    MessageBox.Show(LangTranslator.Translate("No siteMATRIX exists!") + "\r\n" +
                        LangTranslator.Translate("siteMATRIX patrol schedule will be imported to the existing siteMATRIX") + "\r\n" +
                        LangTranslator.Translate("Please add siteMATRIX before import its data."));
                }
                if (m_enableSiteMatrixExport)
                {
                    siteMatrixPatrolScheduleCheckBox.Checked = File.Exists(siteTablePath);
                    siteMatrixPatrolScheduleCheckBox.Enabled = siteMatrixPatrolScheduleCheckBox.Checked;
                }

                // The hidden site matrix box is always unchecked when site matrix is off, so it
                // cannot keep this check from passing.
                if (!userCheckBox.Checked && !sitecheckBox.Checked &&
                    !videoViewCheckBox.Checked && !sitemapCheckBox.Checked && !sureRECCheckBox.Checked && !patrolSchCheckbox.Checked && !siteMatrixPatrolScheduleCheckBox.Checked)
                {
                    MessageBox.Show(LangTranslator.Translate("No suitable file for import!"), LangTranslator.Translate(Text));

                    okBTN.Enabled = false;
                    cancelBTN.Enabled = false;
                }
                else
                {
                    selectionGroupBox.Enabled = true;
                    okBTN.Enabled = true;

                    // Select all is ticked only when the four core items are all present.
                    // sitecheckBox_CheckedChanged has already recomputed it from every box as they
                    // were set.
                    if (userCheckBox.Checked && sitecheckBox.Checked &&
                        videoViewCheckBox.Checked && sitemapCheckBox.Checked)
                    {
                        selectAllCheckBox.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }        

        /// <summary>
        /// While a run is in progress, the path and item groups and OK are off and only Cancel is
        /// on. Passing true gives the reverse.
        /// </summary>
        private void EnableGUI(bool enable)
        {
            pathSelectionGroupBox.Enabled = enable;
            selectionGroupBox.Enabled = enable;
            okBTN.Enabled = enable;                  
            cancelBTN.Enabled = !enable;
        }

        /// <summary>
        /// OK builds the flags through CheckUserInput, asks the user to confirm with a backup
        /// warning, and then starts either the WX-30 path or the flag chain. Answering No starts
        /// nothing, but the flags and error codes have already been rebuilt.
        /// </summary>
        private void okBTN_Click(object sender, EventArgs e)
        {
            if (CheckUserInput())
            {                
                {
                    if (MessageBox.Show(
                        LangTranslator.Translate("Import function may cause data lost, backup existing data before importing is strongly recommended. Are you sure to continue?"),
                        LangTranslator.Translate("Backup"), 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The managers report no percentage, so the bar just animates until
                        // GetNextImportFunction sets it to 100.
                        toolStripProgressBar.Style = ProgressBarStyle.Marquee;

                        EnableGUI(false);

                        // WX-30 mode logs its operation inside ImportWX30Site, while the other two
                        // modes log here before the chain starts.
                        if (radioButtonWX30.Checked)
                        {
                            ImportWX30Site();
                        }
                        else if (radioButtonImportFromSG.Checked)
                        {
                            // sureGUARD runs the same chain as file mode. It differs only in the
                            // log text here and in the flag passed to the site manager.
                            m_ic.LogUserOperation(UserOperation.SystemImport, "sureGUARD");
                            StartImportProcess();
                        }
                        else
                        {
                            m_ic.LogUserOperation(UserOperation.SystemImport, string.Empty);
                            StartImportProcess();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure a folder is chosen, opening the picker if none is, and that at least one item
        /// is selected. GetUpdateList runs here, so the flags are already set when okBTN_Click goes
        /// on to start the import.
        /// </summary>
        private bool CheckUserInput()
        {
            if (m_folderName == "")
            {
                selectFolderBTN_Click(this, null);

                if (m_folderName == string.Empty)
                {
                    return false;
                }
            }

            if (!GetUpdateList())
            {
                MessageBox.Show(
                    LangTranslator.Translate("Please select at least one item"),
                    LangTranslator.Translate(Text));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes the most recent siteMAP and connection-profile managers if they were created.
        /// The WX-30 manager is disposed later, in FormClosed.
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
        /// Stores one code per component, and a later call for the same component overwrites the
        /// earlier code.
        /// </summary>
        private void UpdateReturnMessage(SiteAccountExportManager.ErrorMessage errorCode, UpdateList type)
        {
            m_returnErrorMessages[(int)type] = errorCode;
        }

        private void ResetReturnMessageToERROR_NONE()
        {
            for (int i = 0; i < m_returnErrorMessages.Length; ++i)
            {
                m_returnErrorMessages[i] = SiteAccountExportManager.ErrorMessage.ERR_NONE;
            }
        }

        /// <summary>
        /// Builds one line for each component whose code is not ERR_NONE, in index order: the
        /// component label, then the error text, then a newline. Example, before translation: a
        /// missing user table and a failed sureREC give "Users accounts:file missing" and then
        /// "sureREC:process fail", each on its own line. A code with no case in the second switch
        /// leaves that line with its label only.
        /// </summary>
        private string GetReturnMessage()
        {
            string returnMessage = string.Empty;

            for (int i = 0; i < m_returnErrorMessages.Length; ++i)
            {
                if (m_returnErrorMessages[i] != SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    switch ((UpdateList)i)
                    {
                        case UpdateList.GROUPVIDEOVIEW:
                            returnMessage += LangTranslator.Translate("Group videoview:");
                            break;
                        case UpdateList.SITE_ACCOUNT:
                            returnMessage += LangTranslator.Translate("Sites accounts:");
                            break;
                        case UpdateList.SITEMAP:
                            returnMessage += LangTranslator.Translate("siteMAP:");
                            break;
                        case UpdateList.USER_ACCOUNT:
                            returnMessage += LangTranslator.Translate("Users accounts:");
                            break;
                        case UpdateList.SURE_REC:
                            returnMessage += LangTranslator.Translate("sureREC:");
                            break;
                        case UpdateList.PATROL_SCHEDULE:
                            returnMessage += LangTranslator.Translate("Patrol schedule:");
                            break;
                        case UpdateList.SITE_MATRIX_PATROL_SCHEDULE:
                            returnMessage += LangTranslator.Translate("siteMATRIX patrol schedule:");
                            break;
                    }

                    switch (m_returnErrorMessages[i])
                    {
                        case SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE:
                            returnMessage += LangTranslator.Translate("cannot open file");
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT:
                            returnMessage += LangTranslator.Translate("file format is incorrect");
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION:
                            returnMessage += LangTranslator.Translate("file version is incorrect");
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL:
                            returnMessage += LangTranslator.Translate("process fail");
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_CANNOT_FIND_TABLE:
                            returnMessage += LangTranslator.Translate("file missing");
                            break;
                        case SiteAccountExportManager.ErrorMessage.ERR_READ_WX30DB_FAILED:
                            returnMessage += LangTranslator.Translate("Read WX30 database fail");
                            break;
                    }

                    returnMessage += "\n";
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Ticks or unticks only the enabled item boxes, so items whose files are absent, and items
        /// disabled by WX-30 mode, keep their state.
        /// </summary>
        private void SetComponentsCheckBoxChecked(bool check)
        {
            if (sitecheckBox.Enabled)
            {
                sitecheckBox.Checked = check;
            }
            if (userCheckBox.Enabled)
            {
                userCheckBox.Checked = check;
            }
            if (videoViewCheckBox.Enabled)
            {
                videoViewCheckBox.Checked = check;
            }
            if (sitemapCheckBox.Enabled)
            {
                sitemapCheckBox.Checked = check;
            }
            if (sureRECCheckBox.Enabled)
            {
                sureRECCheckBox.Checked = check;
            }
            if (patrolSchCheckbox.Enabled)
            {
                patrolSchCheckbox.Checked = check;
            }
            if (siteMatrixPatrolScheduleCheckBox.Enabled)
            {
                siteMatrixPatrolScheduleCheckBox.Checked = check;
            }
        }

        /// <summary>
        /// A check box raises Click after its Checked value has flipped, so the new state is what
        /// gets copied to the items.
        /// </summary>
        private void selectAllCheckBox_Click(object sender, EventArgs e)
        {
            SetComponentsCheckBoxChecked(selectAllCheckBox.Checked);
        }

        /// <summary>
        /// After confirmation, detaches the running step's finished handler, marks every pending
        /// item as failed and resets the form. No call here stops the manager itself: its result is
        /// simply no longer handled. Only the cancel notice is shown, not the summary from
        /// GetReturnMessage.
        /// </summary>
        private void cancelBTN_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                    LangTranslator.Translate("Import process is not yet finish, would you like to stop it?"),
                    LangTranslator.Translate(Text),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                switch (m_currentImportComponent)
                {
                    case UpdateList.SITE_ACCOUNT:
                        m_siteManager.OnImportFinishedEvent -= new SiteAccountExportManager.ImportFinishedEvent(m_siteManager_OnImportFinishedEvent);
                        break;
                    case UpdateList.GROUPVIDEOVIEW:
                        m_viewoViewImprtExprotManger.OnVideoViewImportFinishedEvent -= new VideoViewImportExport.VideoViewImportFinishedEvent(m_viewoViewImprtExprotManger_OnVideoViewImportFinishedEvent);
                        break;
                    case UpdateList.SITEMAP:
                        m_sitemapManager.OnSiteMapImportFinishedEvent -= new SitemapImportExport.SiteMapImportFinishedEvent(m_sitemapManager_OnSiteMapImportFinishedEvent);
                        break;
                    case UpdateList.USER_ACCOUNT:
                        m_userAccountManager.OnUserAccountImportFinishedEvent -= new UserAccountImportExport.UserAccountImportFinishedEvent(m_userAccountManager_OnUserAccountImportFinishedEvent);
                        break;
                    case UpdateList.SURE_REC:
                        m_sureRECExportManager.OnImportFinishedEvent -= new SureRECExportManager.ImportFinishedEvent(m_sureRECExportManager_OnImportFinishedEvent);
                        break;
                    case UpdateList.PATROL_SCHEDULE:
                        m_patrolScheduleExportManager.OnImportFinishedEvent -= new PatrolScheduleExportManager.ImportFinishedEvent(m_patrolScheduleExportManager_OnImportFinishedEvent);
                        break;
                    case UpdateList.SITE_MATRIX_PATROL_SCHEDULE:
                        m_siteMatrixPatrolScheduleExportManager.OnImportFinishedEvent -= new SiteMatrixPatrolScheduleExportManager.ImportFinishedEvent(m_siteMatrixPatrolScheduleExportManager_OnImportFinishedEvent);
                        break;
                    case UpdateList.WX30SITE:
                        m_wX30ImportManager.OnWX30ImportFinishedEvent -= new WX30ImportManager.WX30ImportFinishedEvent(m_wX30ImportManager_OnWX30ImportFinishedEvent);
                        break;
                }

                // Clearing the flags keeps any late completion behind its handler's guard, and
                // every item that had not finished is reported as a process failure.
                for (int i = 0; i < m_NeedToUpdateList.Length; ++i)
                {
                    if (m_NeedToUpdateList[i])
                    {
                        m_NeedToUpdateList[i] = false;
                        UpdateReturnMessage(SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL, (UpdateList)i);
                    }
                }

                MessageBox.Show(
                    LangTranslator.Translate("Import process is cancelled."),
                    LangTranslator.Translate(Text));

                // The reset clears the chosen folder, so a new run needs a folder to be chosen
                // again.
                ResetUIAfterComplete();
            }
        }

        private void SystemImportForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Select all is ticked only when every enabled item box is ticked, and the site-matrix box
        /// counts only while it is visible. Example: a folder holding only UserTable.xls leaves
        /// just the user box enabled and ticked, so select all gets ticked.
        /// </summary>
        private void sitecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sitecheckBox.Enabled && !sitecheckBox.Checked) ||
                (sitemapCheckBox.Enabled && !sitemapCheckBox.Checked) ||
                (sureRECCheckBox.Enabled && !sureRECCheckBox.Checked) ||
                (patrolSchCheckbox.Enabled && !patrolSchCheckbox.Checked) ||
                (videoViewCheckBox.Enabled && !videoViewCheckBox.Checked) ||
                (siteMatrixPatrolScheduleCheckBox.Enabled && !siteMatrixPatrolScheduleCheckBox.Checked && siteMatrixPatrolScheduleCheckBox.Visible) ||
                (userCheckBox.Enabled && !userCheckBox.Checked))
            {
                // selectAllCheckBox reacts to Click, not CheckedChanged, so setting it here does
                // not loop back into SetComponentsCheckBoxChecked.
                selectAllCheckBox.Checked = false;
            }
            else
            {
                selectAllCheckBox.Checked = true;
            }
        }

        void m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            // Both a null list and an empty list turn site matrix import off. This handler never
            // turns it back on.
            if (siteMatrixList == null || siteMatrixList.Count == 0)
            {
                // The site-matrix checkbox stays visible either way, and GetUpdateList then never
                // sets its flag.
                m_enableSiteMatrixExport = false;
            }
        }

        /// <summary>
        /// Lets the caller open the form in WX-30 mode. radioButtonWX30_CheckedChanged runs only if
        /// the value actually changes.
        /// </summary>
        public void IsImportFromWX30(bool isWX30)
        {
            radioButtonWX30.Checked = isWX30;
        }

        /// <summary>
        /// Runs on both check and uncheck, and resets the form first each time. Selecting WX-30
        /// needs admin rights: without them the user can restart elevated or is sent back to file
        /// mode, and with them the standard install folders are probed.
        /// </summary>
        private void radioButtonWX30_CheckedChanged(object sender, EventArgs e)
        {
            ResetUIAfterComplete();

            if (radioButtonWX30.Checked)
            {
                if (!EnvironmentManager.GetIsAdmin())
                {
                    if (MessageBox.Show(
                        LangTranslator.Translate("Do you want to run as the windows admin now? (Restart sureSIGHT is required)"), 
                        LangTranslator.Translate("Error"), 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        RestartAdminManager.SaveRestartType(RestartAdminManager.Types.ImportWX30);
                        // The saved restart type lets the elevated instance know it should come
                        // back to WX-30 import.
                        RestartElevated();
                    }
                    else
                    {
                        // Falling back to file mode fires this handler again for the uncheck,
                        // which resets the form once more.
                        radioButtonFile.Checked = true;
                    }
                }
                else
                {
                    GetDefaultPath();
                }
            }
        }

        /// <summary>
        /// Probes the two install folders in order and selects the first that holds every database
        /// file. If neither does, no folder is selected and the user has to pick one.
        /// </summary>
        private void GetDefaultPath()
        {
            if (CheckWX30DBFileExist(WX30DBPath))
            {
                m_folderName = WX30DBPath;
                folderNametextBox.Text = WX30DBPath;
                SetCheckboxItemForWX30Folder(WX30DBPath);
            }
            else if (CheckWX30DBFileExist(WX30DBPath64))
            {
                m_folderName = WX30DBPath64;
                folderNametextBox.Text = WX30DBPath64;
                SetCheckboxItemForWX30Folder(WX30DBPath64);            
            }
        }

        /// <summary>
        /// Joins each name straight onto dir, so dir must end with a separator, and stops at the
        /// first file that does not exist.
        /// </summary>
        private bool CheckWX30DBFileExist(string dir)
        {
            for (int i = 0; i < m_wx30DBFileName.Length; ++i)
            {
                string path = dir + m_wx30DBFileName[i];
                if (!File.Exists(path))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Starts a new copy of this executable through the shell with the runas verb, which asks
        /// Windows for administrator rights. A refused prompt or any other start failure is
        /// swallowed, and the current instance keeps running in every case.
        /// </summary>
        internal static void RestartElevated()
        {
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.UseShellExecute = true;
            processInfo.WorkingDirectory = System.Environment.CurrentDirectory;
            processInfo.FileName = Application.ExecutablePath;

            processInfo.Verb = "runas";

            try
            {
                Process.Start(processInfo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the WX-30 manager if one was created, and drops the reference to the slink
        /// manager, which the caller supplied.
        /// </summary>
        private void SystemImportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_wX30ImportManager != null)
            {
                m_wX30ImportManager.Dispose();
            }

            if (m_slinkManager != null)
            {
                m_slinkManager = null;
            }
        }

        private void radioButtonImportFromSG_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
