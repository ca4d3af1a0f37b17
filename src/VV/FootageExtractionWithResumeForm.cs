/*
 * Hosts the footage-extraction control in a window and, in site-selection mode, adds a left panel
 * where the user picks a playback server and a site from a company tree. The constructor either
 * collapses that panel or wires up the info client's server, customer and site callbacks.
 * ReloadSiteSelectionInfo clears both lists and requests servers, customers, then sites; the site
 * handler builds the tree from the customer array that the customer handler stored.
 * Double-clicking a site parses the chosen server entry and raises OnSiteSelectedEvent. Control
 * events for start, pause, resume, cancel, finish, removal and errors become user-operation log
 * entries, and most public methods forward straight to the embedded control.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ProjectGlobal;
using MelveTix;
using LangTranslationLib;
using GarraRex.Objects;
using CalroZa;
using FootageExtractionCtrl;
using IC;

namespace VV
{
    public partial class FootageExtractionWithResumeForm : Form
    {
        /// <summary>
        /// Pairs a customer ID with its company name, kept in the sorted order the customer handler
        /// produces so that the site tree lists companies in that order.
        /// </summary>
        public class CustomerDetail
        {
            public string customerID;
            public string companyName;
        }

        /// <summary>
        /// These signatures match the info client's callbacks, so one handler method can serve as
        /// an event target, as a callback passed to GetServer/GetCustomer/GetSite, and as a
        /// BeginInvoke target.
        /// </summary>
        public delegate void ServerReceiveDel(object sender, ServerObj[] serverobj);
        public delegate void CustomerReceiveDel(object sender, List<CustomerObj> customerObjList);
        public delegate void SiteReceiveDel(object sender, SiteObj[] siteObj);

        /// <summary>
        /// Re-raised from the embedded control with this form as sender; isBeginSchedule is passed
        /// through unchanged.
        /// </summary>
        public delegate void AddScheduleEvent(object sender, FootageExtractionManager.FootageExtractionInfo info, bool isBeginSchedule);
        public event AddScheduleEvent OnAddScheduleEvent;

        public delegate void FootageExtractionStoppedEvent(object sender, bool isPausedOnly);
        public event FootageExtractionStoppedEvent OnFootageExtractionStoppedEvent;

        /// <summary>
        /// Carries the double-clicked site's node Name (site ID) and Text (site name), plus the
        /// three parts parsed from the selected server entry.
        /// </summary>
        public delegate void SiteSelectedEvent(object sender, string siteID, string siteName, string psIP, string psPort, string psID);
        public event SiteSelectedEvent OnSiteSelectedEvent;

        /// <summary>
        /// Raised when a server list arrives that contains no entry named "CMS PS", which leaves
        /// the combo box with nothing to select.
        /// </summary>
        public delegate void NoPlaybackServerEvent(object sender);
        public event NoPlaybackServerEvent OnNoPlaybackServerEvent;

        /// <summary>
        /// Raised at the end of site handling, once the tree is built, a site is pre-selected and
        /// the site array is cached.
        /// </summary>
        public delegate void CmsFootageExtractionFormReady(object sender);
        public event CmsFootageExtractionFormReady OnCmsFootageExtractionFormReady;

        /// <summary>
        /// Passed to the control as the quick-mode extraction size limit in MB, but only when site
        /// selection is enabled.
        /// </summary>
        private const uint DEFAULT_MAX_EXTRACTION_SIZE_FOR_QUICK_MODE_FOR_SELECTION_SITE_SUPPORT_IN_MB = 4700;
        /// <summary>
        /// A site ID equal to this constant makes the logging handlers record the control's current
        /// site name instead of the ID.
        /// </summary>
        private const string SITE_ID_FOR_COMMON_EXTRACTION = "00000000";

        /// <summary>
        /// Write-only; the value is kept locally and also pushed to the embedded control, which
        /// does the actual work with it.
        /// </summary>
        public string SingleCamName
        {
            set
            {
                m_singleCamName = value;
                footageExtractionCtrl.SingleCamName = m_singleCamName;
            }
        }

        /// <summary>
        /// The getter returns the local copy; the setter also pushes the value to the control so
        /// the two stay in step.
        /// </summary>
        public bool IsSingleCamMode
        {
            get { return m_isSingleCamMode; }
            set
            {
                m_isSingleCamMode = value;
                footageExtractionCtrl.IsSingleCamMode = m_isSingleCamMode;
            }
        }

        /// <summary>
        /// Write-only, and forwarded to the control like the other single-camera settings.
        /// </summary>
        public int SingleCamModeCamIndex
        {
            set
            {
                m_singleCamModeCamIndex = value;
                footageExtractionCtrl.SingleCamModeCamIndex = m_singleCamModeCamIndex;
            }
        }

        /// <summary>
        /// Written by SetFootageExtractionFormStatus; GetFootageExtractionFormStatus reads the
        /// control's property instead of this field.
        /// </summary>
        FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus m_footageExtractionFormStatus;
        bool m_isSupportSiteSelection;
        /// <summary>
        /// Info client that supplies servers, customers and sites and receives every user-operation
        /// log entry.
        /// </summary>
        IC.VVInfoClient m_ic;
        ServerReceiveDel m_serverRecvDel;
        CustomerReceiveDel m_customerRecvDel;
        SiteReceiveDel m_siteRecvDel;
        /// <summary>
        /// Filled by the customer handler. The site handler loops over it, so it must be set before
        /// sites arrive.
        /// </summary>
        CustomerDetail[] m_customerDetail;
        /// <summary>
        /// Deep copy of the last site array received; GetDialSiteObject searches it.
        /// </summary>
        SiteObj[] m_siteObj;
        /// <summary>
        /// Staging list of site nodes for the company being built: AddSite appends to it and
        /// AddAllSiteToCompany moves its contents under a company node, then empties it.
        /// </summary>
        ArrayList m_siteList = new ArrayList();
        string m_singleCamName;
        bool m_isSingleCamMode;
        int m_singleCamModeCamIndex;

        /// <summary>
        /// In both modes the control's events are hooked up at the end. Only site-selection mode
        /// subscribes to the info client and creates the stored callback delegates that
        /// ReloadSiteSelectionInfo needs.
        /// </summary>
        public FootageExtractionWithResumeForm(bool isSupportSiteSelection, VVInfoClient ic)
        {
            InitializeComponent();
            m_isSupportSiteSelection = isSupportSiteSelection;
            m_ic = ic;
            if (!isSupportSiteSelection)
            {
                // A zero-width first column collapses the site-selection panel, so the control
                // fills the whole window.
                tableLayoutPanelButtom.ColumnStyles[0].Width = 0;
                Text = LangTranslator.Translate("Extract video");
            }
            else
            {
                Text = LangTranslator.Translate("Extract video");
                ClearAllPSServer();
                treeViewSiteSelection.Nodes.Clear();

                // Subscribing here means the handlers also run for data the info client raises on
                // its own, not just for data requested through ReloadSiteSelectionInfo.
                m_ic.OnSiteReceivedEvent += new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
                m_ic.OnCustomerReceivedEvent += new VVInfoClient.CustomerReceivedEvent(m_ic_OnCustomerReceivedEvent);
                m_ic.OnServerReceivedEvent += new VVInfoClient.ServerReceivedEvent(m_ic_OnServerReceivedEvent);

                // Stored so that ReloadSiteSelectionInfo can pass the same handlers as callbacks
                // on every reload.
                m_serverRecvDel = new ServerReceiveDel(m_ic_OnServerReceivedEvent);
                m_customerRecvDel = new CustomerReceiveDel(m_ic_OnCustomerReceivedEvent);
                m_siteRecvDel = new SiteReceiveDel(m_ic_OnSiteReceivedEvent);

                footageExtractionCtrl.SetQuickModeMaxFootageExtractionSize(DEFAULT_MAX_EXTRACTION_SIZE_FOR_QUICK_MODE_FOR_SELECTION_SITE_SUPPORT_IN_MB);
            }

            footageExtractionCtrl.OnAddScheduleEvent += new FootageExtractionCtrl.FootageExtractionCtrl.AddScheduleEvent(footageExtractionCtrl_OnAddScheduleEvent);
            footageExtractionCtrl.OnRemovedScheduleEvent += new FootageExtractionCtrl.FootageExtractionCtrl.RemovedScheduleEvent(footageExtractionCtrl_OnRemovedScheduleEvent);
            footageExtractionCtrl.OnFootageExtractionStoppedEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionStoppedEvent(footageExtractionCtrl_OnFootageExtractionStoppedEvent);
            footageExtractionCtrl.OnCloseEvent += new FootageExtractionCtrl.FootageExtractionCtrl.CloseEvent(footageExtractionCtrl_OnCloseEvent);
            footageExtractionCtrl.OnFootageExtractionFinishedEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFinishedEvent(footageExtractionCtrl_OnFootageExtractionFinishedEvent);
            footageExtractionCtrl.OnFootageExtractionStartedEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionStartedEvent(footageExtractionCtrl_OnFootageExtractionStartedEvent);
            footageExtractionCtrl.OnFootageExtractionPausedEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionPausedEvent(footageExtractionCtrl_OnFootageExtractionPausedEvent);
            footageExtractionCtrl.OnFootageExtractionResumedEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionResumedEvent(footageExtractionCtrl_OnFootageExtractionResumedEvent);
            footageExtractionCtrl.OnFootageExtractionCancelledEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionCancelledEvent(footageExtractionCtrl_OnFootageExtractionCancelledEvent);
            footageExtractionCtrl.OnFootageExtractionErrorEvent += new FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionErrorEvent(footageExtractionCtrl_OnFootageExtractionErrorEvent);
        }

        /// <summary>
        /// Common-ID removals are logged as remote removals with the current site name. Any other
        /// ID is logged with an empty detail and the site ID, as a CMS or a remote removal
        /// depending on the mode.
        /// </summary>
        void footageExtractionCtrl_OnRemovedScheduleEvent(object sender, string siteID)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (m_isSupportSiteSelection)
                {
                    m_ic.LogUserOperation(UserOperation.RemoveCMSFootageExtraction, string.Empty, siteID);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.RemoveRemoteFootageExtraction, string.Empty, siteID);
                }
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.RemoveRemoteFootageExtraction, footageExtractionCtrl.GetCurrentSiteObj().Name);
            }
        }

        /// <summary>
        /// First logs the error (only disk, busy and video-not-found are logged), then shows a
        /// translated message for every error. A timeout logs nothing; for the common site ID it
        /// instead returns the form to waiting and re-enables site selection.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionErrorEvent(object sender, string siteID, FootageExtractionManager.Error error)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (error == FootageExtractionManager.Error.HDDNotFound)
                {
                    m_ic.LogUserOperation(UserOperation.ERROR_FOOTAGE_HARD_DISK_NOT_FOUND, string.Empty, siteID);
                }
                else if (error == FootageExtractionManager.Error.TxerBusy)
                {
                    m_ic.LogUserOperation(UserOperation.ERROR_FOOTAGE_TX_BUSY, string.Empty, siteID);
                }
                else if (error == FootageExtractionManager.Error.VideoNotFound)
                {
                    m_ic.LogUserOperation(UserOperation.ERROR_FOOTAGE_VIDEO_NOT_FOUND, string.Empty, siteID);
                }
            }
            else
            {
                if (error == FootageExtractionManager.Error.HDDNotFound)
                {
                    m_ic.LogUserOperation(UserOperation.ERROR_FOOTAGE_HARD_DISK_NOT_FOUND, footageExtractionCtrl.GetCurrentSiteObj().Name);
                }
                else if (error == FootageExtractionManager.Error.TxerBusy)
                {
                    m_ic.LogUserOperation(UserOperation.ERROR_FOOTAGE_TX_BUSY, footageExtractionCtrl.GetCurrentSiteObj().Name);
                }
                else if (error == FootageExtractionManager.Error.VideoNotFound)
                {
                    m_ic.LogUserOperation(UserOperation.ERROR_FOOTAGE_VIDEO_NOT_FOUND, footageExtractionCtrl.GetCurrentSiteObj().Name);
                }
                else if (error == FootageExtractionManager.Error.TimeOut)
                {
                    // Resets the field and the control together, so the user can pick and start a
                    // new extraction after a timeout.
                    SetFootageExtractionFormStatus(FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.WaitingForExtraction);
                    SetEnableSiteSelection(true);
                }
            }

            // Errors with no explicit branch fall through to translating the enum member's name,
            // so every error produces some text.
            string errorMsg = "";
            if (error == FootageExtractionManager.Error.Unknown)
            {
                errorMsg = LangTranslator.Translate("Unknown error") + "!";
            }
            else if (error == FootageExtractionManager.Error.HDDNotFound)
            {
                errorMsg = LangTranslator.Translate("Disk not found!");
            }
            else if (error == FootageExtractionManager.Error.TimeOut)
            {
                errorMsg = LangTranslator.Translate("Time out!");
            }
            else if (error == FootageExtractionManager.Error.VideoNotFound)
            {
                errorMsg = LangTranslator.Translate("Video not found! Please choose another start date/time.");
            }
            else if (error == FootageExtractionManager.Error.TxerBusy)
            {
                errorMsg = LangTranslator.Translate("Video server busy! Please try later.");
            }
            else if (error == FootageExtractionManager.Error.ForceTerminate)
            {
                errorMsg = LangTranslator.Translate("Video server forces terminate! Please try later.");
            }
            else
            {
                errorMsg = LangTranslator.Translate(error.ToString());
            }

            // The message box is placed using this form's location and size and set topmost after
            // Show, so it stays above the extraction window.
            AutoHideMessageBox msgBox = new AutoHideMessageBox(Location, Size, LangTranslator.Translate("Information"), errorMsg, 5, true);
            msgBox.Show();
            msgBox.TopMost = true;
        }

        /// <summary>
        /// Same ID/mode branching as the other logging handlers, using the cancel operations.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionCancelledEvent(object sender, string siteID)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (m_isSupportSiteSelection)
                {
                    m_ic.LogUserOperation(UserOperation.CancelCMSFootageExtraction, string.Empty, siteID);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.CancelRemoteFootageExtraction, string.Empty, siteID);
                }
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.CancelRemoteFootageExtraction, footageExtractionCtrl.GetCurrentSiteObj().Name);
            }
        }

        /// <summary>
        /// Same ID/mode branching, using the resume operations.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionResumedEvent(object sender, string siteID)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (m_isSupportSiteSelection)
                {
                    m_ic.LogUserOperation(UserOperation.ResumeCMSFootageExtraction, string.Empty, siteID);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.ResumeRemoteFootageExtraction, string.Empty, siteID);
                }
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.ResumeRemoteFootageExtraction, footageExtractionCtrl.GetCurrentSiteObj().Name);
            }
        }

        /// <summary>
        /// Same ID/mode branching; the remote pause operation serves both the common-ID case and
        /// non-selection mode.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionPausedEvent(object sender, string siteID)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (m_isSupportSiteSelection)
                {
                    m_ic.LogUserOperation(UserOperation.PauseCMSFootageExtraction, string.Empty, siteID);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.PauseRemoteFootageExtractionPause, string.Empty, siteID);
                }
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.PauseRemoteFootageExtractionPause, footageExtractionCtrl.GetCurrentSiteObj().Name);
            }
        }

        /// <summary>
        /// Same ID/mode branching, using the start operations.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionStartedEvent(object sender, string siteID)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (m_isSupportSiteSelection)
                {
                    m_ic.LogUserOperation(UserOperation.StartCMSFootageExtraction, string.Empty, siteID);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.StartRemoteFootageExtraction, string.Empty, siteID);
                }
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.StartRemoteFootageExtraction, footageExtractionCtrl.GetCurrentSiteObj().Name);
            }
        }

        public void SetDefaultFootageExtractionStoragePath(string path)
        {
            footageExtractionCtrl.SetDefaultFootageExtractionStoragePath(path);
        }

        /// <summary>
        /// Clears both lists before requesting again, because the server and site handlers only add
        /// entries. Customers are requested before sites because the site handler needs
        /// m_customerDetail.
        /// </summary>
        public void ReloadSiteSelectionInfo()
        {
            ClearAllPSServer();
            treeViewSiteSelection.Nodes.Clear();
            m_ic.GetServer(m_serverRecvDel);
            m_ic.GetCustomer(m_customerRecvDel);
            m_ic.GetSite(m_siteRecvDel);
        }

        /// <summary>
        /// Keeps only entries whose Name is exactly "CMS PS". Example: with entries named "CMS PS",
        /// "Other" and "CMS PS", two combo items are added and the first is selected. With no
        /// matches, OnNoPlaybackServerEvent fires instead.
        /// </summary>
        void m_ic_OnServerReceivedEvent(object sender, ServerObj[] serverobj)
        {
            bool foundPS = false;
            for (int i = 0; i < serverobj.Length; i++)
            {
                if (serverobj[i].Name == "CMS PS")
                {
                    foundPS = true;
                    AddPSServer(serverobj[i].ServerID, serverobj[i].IP, serverobj[i].Port);
                }
            }
            if (foundPS) SetDefaultPSServer();
            else
            {
                if (OnNoPlaybackServerEvent != null)
                {
                    OnNoPlaybackServerEvent(this);
                }
            }
        }

        /// <summary>
        /// Encodes the entry as ID[IP:Port]. SetPSSelectionIndex and the double-click handler split
        /// the text on '[', ':' and ']', so an ID containing '[' would break that parsing.
        /// </summary>
        public void AddPSServer(string serverID, string serverIP, int serverPort)
        {
            comboBoxPSSelection.Items.Add(serverID + "[" + serverIP + ":" + serverPort.ToString() + "]");
        }

        public void ClearAllPSServer()
        {
            comboBoxPSSelection.Items.Clear();    
        }

        /// <summary>
        /// Leaves the selection unchanged when the list is empty, so SelectedIndex stays -1 in that
        /// case.
        /// </summary>
        public void SetDefaultPSServer()
        {
            if (comboBoxPSSelection.Items.Count > 0)
            {
                comboBoxPSSelection.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sorts by CustomerObj's own comparison, then copies ID and company name into a new array.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        void m_ic_OnCustomerReceivedEvent(object sender, List<CustomerObj> customerObjList)
        {
            try
            {
                customerObjList.Sort();
                m_customerDetail = new CustomerDetail[customerObjList.Count];
                for (int i = 0; i < customerObjList.Count; i++)
                {
                    m_customerDetail[i] = new CustomerDetail();
                    m_customerDetail[i].customerID = customerObjList[i].ID;
                    m_customerDetail[i].companyName = customerObjList[i].CompanyName;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Calls from a worker thread are re-posted to the UI thread with BeginInvoke and return at
        /// once, so the tree is only changed on the UI thread.
        /// </summary>
        void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            if (this.InvokeRequired == false)
            {
                // For each customer in sorted order, matching sites are staged and then flushed
                // into one company node. Example: customers A, B and sites s1(A), s2(B), s3(A)
                // give A → s1, s3 and B → s2. A customer with no sites still gets an empty node.
                for (int customerIndex = 0; customerIndex < m_customerDetail.Length; customerIndex++)
                {                    
                    for (int siteIndex = 0; siteIndex < siteobj.Length; siteIndex++)
                    {
                        if (m_customerDetail[customerIndex].customerID == siteobj[siteIndex].CustomerID )
                        {
                            AddSite(siteobj[siteIndex].SiteID, siteobj[siteIndex].Name);
                        }
                    }
                    AddAllSiteToCompany(m_customerDetail[customerIndex].customerID, m_customerDetail[customerIndex].companyName);
                }
            }
            else
            {
                BeginInvoke(new SiteReceiveDel(m_ic_OnSiteReceivedEvent), new object[] { sender, siteobj });
                return;
            }

            // Pre-selects the first site under the first company that has any, so a double-click
            // works without the user first choosing a node.
            treeViewSiteSelection.ExpandAll();
            for (int i = 0; i < treeViewSiteSelection.Nodes.Count; i++)
            {
                if (treeViewSiteSelection.Nodes[i].Nodes.Count > 0)
                {
                    treeViewSiteSelection.SelectedNode = treeViewSiteSelection.Nodes[i].Nodes[0];
                    break;
                }
            }

            // A deep copy, so later changes to the array the caller passed in do not affect
            // lookups by GetDialSiteObject.
            m_siteObj = (GarraRex.Objects.SiteObj[])EnvironmentManager.DeepClone(siteobj);

            // Sets the control directly, leaving the form's own status field untouched.
            footageExtractionCtrl.CurrentFootageExtractionFormStatus = FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.WaitingForExtraction;

            if (OnCmsFootageExtractionFormReady != null)
            {
                OnCmsFootageExtractionFormReady(this);
            }
        }
        /// <summary>
        /// The node's Name carries the site ID and its Text the site name; the double-click handler
        /// reads both back. The node only joins the tree when AddAllSiteToCompany runs.
        /// </summary>
        public void AddSite(string siteID, string siteName)
        {
            TreeNode tNode = new TreeNode(siteName);
            tNode.Name = siteID;
            tNode.Text = siteName;
            m_siteList.Add(tNode);
        }

        /// <summary>
        /// Moves every staged site node under a new company node whose Name is the company ID, adds
        /// that node at the root, and then empties the staging list for the next company.
        /// </summary>
        public void AddAllSiteToCompany(string companyID, string companyName)
        {
            TreeNode tNode = new TreeNode(companyName);

            for (int i = 0; i < m_siteList.Count; i++)
            {
                TreeNode siteNode = (TreeNode)m_siteList[i];
                tNode.Nodes.Add(siteNode);
            }

            tNode.Name = companyID;
            tNode.Text = companyName;
            treeViewSiteSelection.Nodes.Add(tNode);
            m_siteList.Clear();
        }

        /// <summary>
        /// Closing from inside the control only hides the window, like FormClosing, so the form and
        /// its state remain.
        /// </summary>
        void footageExtractionCtrl_OnCloseEvent(object sender)
        {
            Visible = false;
        }

        /// <summary>
        /// Re-raises with this form as sender; isPausedOnly is passed through unchanged.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionStoppedEvent(object sender, bool isPausedOnly)
        {
            if (OnFootageExtractionStoppedEvent != null)
            {
                OnFootageExtractionStoppedEvent(this, isPausedOnly);
            }
        }

        void footageExtractionCtrl_OnAddScheduleEvent(object sender, FootageExtractionManager.FootageExtractionInfo info, bool isBeginSchedule)
        {
            if (OnAddScheduleEvent != null)
            {
                OnAddScheduleEvent(this, info, isBeginSchedule);
            }
        }

        /// <summary>
        /// Same ID/mode branching as the other logging handlers, using the finish operations.
        /// </summary>
        void footageExtractionCtrl_OnFootageExtractionFinishedEvent(object sender, string siteID)
        {
            if (siteID != SITE_ID_FOR_COMMON_EXTRACTION)
            {
                if (m_isSupportSiteSelection)
                {
                    m_ic.LogUserOperation(UserOperation.FinishCMSFootageExtraction, "", siteID);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.FinishRemoteFootageExtraction, "", siteID);
                }
            }
            else
            {
                m_ic.LogUserOperation(UserOperation.FinishRemoteFootageExtraction, footageExtractionCtrl.GetCurrentSiteObj().Name);
            }     
        }

        public bool GetIsBatchMode()
        {
            return footageExtractionCtrl.GetIsBatchMode();
        }

        public bool GetIsNeedToConvertToAviFormat()   
        {
            return footageExtractionCtrl.GetIsNeedToConvertToAviFormat();
        }

        /// <summary>
        /// Centres the form on the owner's rectangle using integer division. Example: owner X=100,
        /// width 1200, form width 1001 gives X = 100 + 199/2 = 199.
        /// </summary>
        public void SetLocation(Point ownerLocation, Size ownerSize)
        {
            StartPosition = FormStartPosition.Manual;
            Location = new Point(ownerLocation.X + ((ownerSize.Width - Width) / 2), ownerLocation.Y + ((ownerSize.Height - Height) / 2));    
        }

        public void SetDataRepositoryPath(string dataReposityPath, 
            string dataFileName)
        {
            footageExtractionCtrl.SetDataRepositoryPath(dataReposityPath, dataFileName);
        }

        public void SetSession(int session)
        {
            footageExtractionCtrl.SetSession(session);
        }

        public void SetIs32CamGarraRex(bool is32Cam)
        {
            footageExtractionCtrl.SetIs32CamGarraRex(is32Cam);
        }

        /// <summary>
        /// The control's previous extraction info is reset before the new site is applied. The
        /// window title then shows the site name, with a prefix that depends on the mode.
        /// </summary>
        public void SetExtractionSiteInfo(SiteObj siteObj, bool[] camAccessRight, int maxNumOfCam)
        {
            AsyncLogWriter.logMessage(this, "SetExtractionSiteInfo, serialNo=" + siteObj.Serial_Num);
            footageExtractionCtrl.ResetFootageExtractionInfo();
            footageExtractionCtrl.SetExtractionSiteInfo(siteObj, camAccessRight, maxNumOfCam);
            if (!m_isSupportSiteSelection)
            {
                Text = LangTranslator.Translate("Remote footage extraction") + " - " + siteObj.Name;
            }
            else
            {
                Text = LangTranslator.Translate("sureGUARD footage extraction") + " - " + siteObj.Name;
            }
        }

        public void SetRecordingLogRange(DateTime startDateTime, DateTime endDateTime)
        {
            footageExtractionCtrl.SetRecordingLogRange(startDateTime, endDateTime);
        }

        /// <summary>
        /// The form is repositioned only while hidden, so a visible window is not moved. It is
        /// centred on the working area of the owner's screen, or on the owner's rectangle if that
        /// lookup throws.
        /// </summary>
        public void ShowBringToFront(Point ownerLocation, Size ownerSize, Control owner)
        {
            if (!Visible)
            {
                try
                {
                    Location = new Point(Screen.FromControl(owner).WorkingArea.X + ((Screen.FromControl(owner).WorkingArea.Width - Width) / 2), Screen.FromControl(owner).WorkingArea.Y + ((Screen.FromControl(owner).WorkingArea.Height - Height) / 2));
                }
                catch
                {
                    Location = new Point(ownerLocation.X + ((ownerSize.Width - Width) / 2), ownerLocation.Y + ((ownerSize.Height - Height) / 2));    
                }
            }

            // Restores a minimised window before showing it.
            WindowState = FormWindowState.Normal;
            Visible = true;
            BringToFront();
            // Setting TopMost on and then off raises the window above others without leaving it
            // permanently topmost.
            TopMost = true;
            TopMost = false;
        }

        /// <summary>
        /// Matches psID against the text before '[' in each entry. Example: the item "PS2[host:80]"
        /// matches "PS2". With no match, the first entry is selected, if there is one.
        /// </summary>
        public void SetPSSelectionIndex(string psID)
        {
            bool setSelectedIndex = false;
            for (int i = 0; i < comboBoxPSSelection.Items.Count; i++)
            {
                string tmpstr = comboBoxPSSelection.Items[i].ToString();
                if (tmpstr.Substring(0, tmpstr.IndexOf("[")) == psID)
                {
                    comboBoxPSSelection.SelectedIndex = i;
                    setSelectedIndex = true;
                    break;
                }
            }

            if (!setSelectedIndex && comboBoxPSSelection.Items.Count > 0)            
                comboBoxPSSelection.SelectedIndex = 0;
        }

        public bool GetIsAnyIncompletedFootageExtractionSchedule()
        {
            return footageExtractionCtrl.GetIsAnyIncompletedFootageExtractionSchedule();
        }

        public bool GetIsUserHasAllExtractingCameraRight()
        {
            return footageExtractionCtrl.GetIsUserHasAllExtractingCameraRight();
        }

        public void SetIsPasswordProtectionEnabled(bool enabled)
        {
            footageExtractionCtrl.SetIsPasswordProtectionEnabled(enabled);
        }

        public void SetIsSupportResume(bool support)
        {
            footageExtractionCtrl.SetIsSupportResume(support);
        }

        public void SetIsSupportQuickModeFrameInSecondOption(bool support)
        {
            footageExtractionCtrl.SetIsSupportQuickModeFrameInSecondOption(support);
        }

        public bool GetIsPasswordProtectionEnable()
        {
            return footageExtractionCtrl.GetIsPasswordProtectionEnable();
        }

        public void SetRecordingStartTime(DateTime dateTime)
        {
            footageExtractionCtrl.SetRecordingStartTime(dateTime);
        }

        public void SetIsSupportPasswordProtection(bool isSupportFootageExtraction)
        {
            footageExtractionCtrl.SetIsSupportPasswordProtection(isSupportFootageExtraction);
        }

        public void ShowGuiErrorMessage(FootageExtractionCtrl.FootageExtractionManager.Error error)
        {
            footageExtractionCtrl.ShowGuiErrorMessage(error);
        }

        /// <summary>
        /// Keeps the form's field and the control's status the same; the getter below reads the
        /// control.
        /// </summary>
        public void SetFootageExtractionFormStatus(FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus status)
        {
            m_footageExtractionFormStatus = status;
            footageExtractionCtrl.CurrentFootageExtractionFormStatus = status;
        }

        public FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus GetFootageExtractionFormStatus()
        {
            return footageExtractionCtrl.CurrentFootageExtractionFormStatus;
        }

        public DialogResult ShowGuiFootageExtractionConfirm(FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo info)
        {
            return footageExtractionCtrl.ShowGuiFootageExtractionConfirm(info);
        }

        public void UpdateSelectedFootageExtractionInfoAfterConfirm(FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo newInfo)
        {
            footageExtractionCtrl.UpdateSelectedFootageExtractionInfoAfterConfirm(newInfo);
        }

        public FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo GetSelectedFootageExtractionInfo()
        {
            return footageExtractionCtrl.GetSelectedFootageExtractionInfo();
        }

        public void RemoveSelectedExtractionInfo()
        {
            footageExtractionCtrl.RemoveSelectedExtractionInfo();
        }

        /// <summary>
        /// A user close is cancelled and the form hidden, so the instance and its extraction state
        /// survive. Only application exit and Windows shutdown let the close go ahead, and the form
        /// is hidden in those cases too.
        /// </summary>
        private void FootageExtractionWithResumeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            Visible = false;
        }

        public void SetIsSupportDuplicatedRec(bool isSupport)
        {
            footageExtractionCtrl.SetIsSupportDuplicatedRec(isSupport);  
        }

        public void SetCurrentExtractionProgress(int downloadingPercentageIndividualFile, int downloadingPercentageOverall, string downloadingFileName, FootageExtractionCtrl.FootageExtractionManager.FootageExtractionState state)
        {
            footageExtractionCtrl.SetCurrentExtractionProgress(downloadingPercentageIndividualFile, downloadingPercentageOverall, downloadingFileName, state);
        }

        private void FootageExtractionWithResumeForm_VisibleChanged(object sender, EventArgs e)
        {
        }

        public DialogResult ShowGuiExtraExtractionInfo(ref string extraText, ref string extraFilePath)
        {
            return footageExtractionCtrl.ShowGuiExtraExtractionInfo(ref extraText, ref extraFilePath);
        }

        public void InsertExtraInfoToExtractedData()
        {
            footageExtractionCtrl.InsertExtraInfoToExtractedData();
        }

        public bool GetIsBeginSchedule()
        {
            return footageExtractionCtrl.GetIsBeginSchedule();
        }

        /// <summary>
        /// Parses the selected combo item. Example: "PS1[host:9000]" has '[' at 3, ':' at 8 and ']'
        /// at 13, so the ID is Substring(0,3)="PS1", the IP is Substring(4,4)="host" and the port
        /// is Substring(9,4)="9000". Any exception is logged and not rethrown.
        /// </summary>
        private void treeViewSiteSelection_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxPSSelection.Items.Count >0)
                {
                    string tmpstr = comboBoxPSSelection.Items[comboBoxPSSelection.SelectedIndex].ToString();
                    string psID = tmpstr.Substring(0, tmpstr.IndexOf("["));
                    string psIP = tmpstr.Substring(tmpstr.IndexOf("[") + 1, tmpstr.IndexOf(":") - tmpstr.IndexOf("[") - 1);
                    string psPort = tmpstr.Substring(tmpstr.IndexOf(":") + 1, tmpstr.IndexOf("]") - tmpstr.IndexOf(":") - 1);
                    if (m_isSupportSiteSelection)
                    {
                        TreeNode currSelectTreeNode = new TreeNode();
                        currSelectTreeNode = treeViewSiteSelection.SelectedNode;

                        // A double-click on a company node (a root node) is ignored, so only site
                        // nodes raise the event.
                        for (int i = 0; i < treeViewSiteSelection.Nodes.Count; i++)
                        {
                            if (treeViewSiteSelection.Nodes[i] == currSelectTreeNode)
                                return;
                        }

                        if (currSelectTreeNode != null && OnSiteSelectedEvent != null)
                            OnSiteSelectedEvent(this, currSelectTreeNode.Name, currSelectTreeNode.Text, psIP, psPort, psID);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// IDs are compared as integers, so "0012" matches "12". The match is returned as a deep
        /// copy so callers cannot change the cache. Returns null for an empty siteID or when
        /// nothing matches; m_siteObj must already be filled by the site handler.
        /// </summary>
        public SiteObj GetDialSiteObject(string siteID)
        {
            if (!string.IsNullOrEmpty(siteID))
            {
                for (int i = 0; i < m_siteObj.Length; i++)
                {
                    if (!string.IsNullOrEmpty(m_siteObj[i].SiteID))
                    {
                        if (Convert.ToInt32(m_siteObj[i].SiteID) == Convert.ToInt32(siteID))
                        {
                            return (GarraRex.Objects.SiteObj)EnvironmentManager.DeepClone(m_siteObj[i]);
                        }
                    }
                }
            }
            return null;
        }

        public void StartResumeNow()
        {
            footageExtractionCtrl.StartResumeNow();   
        }

        public void ClearResumeNow()
        {
            footageExtractionCtrl.ClearResumeNow();
        }

        /// <summary>
        /// Shows the password dialog modally and disposes it afterwards. password is set to the
        /// entered value only on OK; any other result sets it to an empty string, and the dialog
        /// result is returned.
        /// </summary>
        public DialogResult ShowPasswordForm(ref string password)
        {
            using (FootageExtractionPasswordForm form = new FootageExtractionPasswordForm())
            {
                DialogResult rst = form.ShowDialog();
                if (rst == DialogResult.OK)
                {
                    password = form.Password;
                }
                else
                {
                    password = string.Empty;
                }
                return rst;
            }
        }

        public void SetSupportResumeFootageExtraction(bool isSupport)
        {
            footageExtractionCtrl.SetSupportResumeFootageExtraction(isSupport);
        }

        /// <summary>
        /// Locks or unlocks both the site tree and the server combo together; the timeout path
        /// re-enables them.
        /// </summary>
        public void SetEnableSiteSelection(bool enable)
        {
            treeViewSiteSelection.Enabled = enable;
            comboBoxPSSelection.Enabled = enable;
        }

        /// <summary>
        /// True exactly when the form was built without site selection.
        /// </summary>
        public bool IsRemoteFootageExtraction
        {
            get { return !m_isSupportSiteSelection; }
        }

        #region Resume footage extraction API
        public void ResetFootageExtractionInfo()
        {
            footageExtractionCtrl.ResetFootageExtractionInfo();
        }

        /// <summary>
        /// Forwards to the control's free-space query; the result is in MB.
        /// </summary>
        public long GetFreeSizeInMB()
        {
            return footageExtractionCtrl.GetFreeSpaceInMB();
        }

        public void ResumeSchecule()
        {
            footageExtractionCtrl.ResumeSchedule();
        }

        public void ClearSchecule()
        {
            footageExtractionCtrl.ClearSchecule();
        }
        #endregion
    }
}
