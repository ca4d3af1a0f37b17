using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using IC;
using LangTranslationLib;

namespace SiteManagementCtrl
{
    /// <summary>
    /// Searches the local network for recorders (UPnP) and ONVIF cameras through SiteSearchManager,
    /// lists what answers, and adds the ticked sites, with the login and group given here, through
    /// SiteManager; each recorder is asked for its cameras first (SiteInfoRequestManager), one at
    /// a time, and stored with what it answers.
    /// </summary>
    public class FormAddSiteBySearching : Form
    {
        private readonly VVInfoClient m_ic;
        private readonly AxObneTro.AxGarraRex_VMS_PLAYBACK m_garraRexSDK;
        private readonly AxLanveLix.AxGarraRexOnvif m_onvifSDK;
        private readonly SlinkManager m_slinkManager;
        private readonly SiteObj[] m_siteObjs;
        private readonly int m_maxNumOfSites;
        private readonly int m_maxNumOfOnvifSiteAllowed;
        private readonly bool m_isShowAddingOnvifSiteHelpAgain;
        private readonly AxLorreVex.AxGarraRex_UPnP_SDK m_upnpSDK = new AxLorreVex.AxGarraRex_UPnP_SDK();
        private SiteSearchManager m_siteSearchManager;
        private SiteManager m_siteManager;
        private SiteInfoRequestManager m_siteInfoRequestManager;
        private readonly List<string> m_addedSiteNames = new List<string>();
        private readonly Queue<SiteObj> m_recordersToRead = new Queue<SiteObj>();
        private readonly List<GarraRexSiteItem> m_garraRexSites = new List<GarraRexSiteItem>();
        private List<OnvifSiteItem> m_onvifSites;

        private readonly ListView m_siteListView = new ListView();
        private readonly TextBox m_userNameTextBox = new TextBox();
        private readonly TextBox m_passwordTextBox = new TextBox();
        private readonly ComboBox m_groupComboBox = new ComboBox();
        private readonly Button m_searchButton = new Button();
        private readonly Button m_addButton;

        public FormAddSiteBySearching(VVInfoClient ic, AxObneTro.AxGarraRex_VMS_PLAYBACK garraRexSDK, AxLanveLix.AxGarraRexOnvif onvifSDK,
            string customerID, int maxNumOfSites, int maxNumOfOnvifSiteAllowed, SiteObj[] siteObjs, string regPath, List<CustomerObj> customers,
            bool isShowAddingOnvifSiteHelpAgain, SlinkManager slinkManager)
        {
            m_ic = ic;
            m_garraRexSDK = garraRexSDK;
            m_onvifSDK = onvifSDK;
            m_slinkManager = slinkManager;
            m_siteObjs = siteObjs ?? new SiteObj[0];
            m_maxNumOfSites = maxNumOfSites;
            m_maxNumOfOnvifSiteAllowed = maxNumOfOnvifSiteAllowed;
            m_isShowAddingOnvifSiteHelpAgain = isShowAddingOnvifSiteHelpAgain;

            TableLayoutPanel table = FormRows.Begin(this, "Add Site by Searching", 560, 420);
            m_siteListView.View = View.Details;
            m_siteListView.CheckBoxes = true;
            m_siteListView.FullRowSelect = true;
            foreach (string column in new string[] { "Site name", "IP", "Serial number", "Type" })
            {
                m_siteListView.Columns.Add(LangTranslator.Translate(column), 130);
            }
            FormRows.Wide(table, m_siteListView, 100F);
            m_searchButton.Text = LangTranslator.Translate("Search");
            m_searchButton.AutoSize = true;
            m_searchButton.Click += new EventHandler(searchButton_Click);
            FormRows.Row(table, string.Empty, m_searchButton).Dock = DockStyle.Left;
            FormRows.Row(table, "Username", m_userNameTextBox);
            m_passwordTextBox.UseSystemPasswordChar = true;
            FormRows.Row(table, "Password", m_passwordTextBox);
            m_groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_groupComboBox.DisplayMember = "CompanyName";
            if (customers != null)
            {
                foreach (CustomerObj customer in customers)
                {
                    m_groupComboBox.Items.Add(customer);
                    if (customer.ID == customerID)
                    {
                        m_groupComboBox.SelectedItem = customer;
                    }
                }
            }
            if (m_groupComboBox.SelectedIndex < 0 && m_groupComboBox.Items.Count > 0)
            {
                m_groupComboBox.SelectedIndex = 0;
            }
            FormRows.Row(table, "Group", m_groupComboBox);
            m_addButton = FormRows.Buttons(this, table, "Add");
            m_addButton.Click += new EventHandler(addButton_Click);

            // The UPnP control answers only with a handle, so it lives on the form, out of sight.
            m_upnpSDK.Visible = false;
            Controls.Add(m_upnpSDK);
        }

        /// <summary>This form shows no ONVIF help, so the choice stays as it was given.</summary>
        public bool IsShowAddingOnvifSiteHelpAgain
        {
            get { return m_isShowAddingOnvifSiteHelpAgain; }
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            if (m_siteSearchManager == null)
            {
                m_siteSearchManager = new SiteSearchManager(m_upnpSDK, m_onvifSDK, m_siteObjs);
                m_siteSearchManager.OnSearchSiteReceivedEvent += new SiteSearchManager.SearchSiteReceivedEvent(m_siteSearchManager_OnSearchSiteReceivedEvent);
                m_siteSearchManager.OnSearchSiteRemovedEvent += new SiteSearchManager.SearchSiteRemovedEvent(m_siteSearchManager_OnSearchSiteRemovedEvent);
            }
            m_siteListView.Items.Clear();
            // A type that is neither the recorder nor ONVIF searches for both.
            m_siteSearchManager.SearchSites(SiteType.NotDefined);
        }

        private void m_siteSearchManager_OnSearchSiteReceivedEvent(object sender, SimpleSiteObject simpleSiteObject)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SiteSearchManager.SearchSiteReceivedEvent(m_siteSearchManager_OnSearchSiteReceivedEvent), sender, simpleSiteObject);
                return;
            }
            if (m_siteListView.Items.ContainsKey(simpleSiteObject.SerialNum))
            {
                return;
            }
            ListViewItem item = new ListViewItem(new string[] { simpleSiteObject.SiteName, simpleSiteObject.IP, simpleSiteObject.SerialNum, simpleSiteObject.SiteType.ToString() });
            item.Name = simpleSiteObject.SerialNum;
            item.Tag = simpleSiteObject;
            // A site that is stored already is listed but cannot be ticked again.
            item.ForeColor = simpleSiteObject.isNewSite ? m_siteListView.ForeColor : System.Drawing.SystemColors.GrayText;
            m_siteListView.Items.Add(item);
        }

        private void m_siteSearchManager_OnSearchSiteRemovedEvent(object sender, string serialNo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SiteSearchManager.SearchSiteRemovedEvent(m_siteSearchManager_OnSearchSiteRemovedEvent), sender, serialNo);
                return;
            }
            m_siteListView.Items.RemoveByKey(serialNo);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            CustomerObj customer = m_groupComboBox.SelectedItem as CustomerObj;
            string customerID = customer != null ? customer.ID : "1";
            List<OnvifSiteItem> onvifSites = new List<OnvifSiteItem>();
            m_recordersToRead.Clear();
            int numOfOnvifSite = 0;
            foreach (SiteObj stored in m_siteObjs)
            {
                if (stored.siteType == SiteType.Onvif || stored.siteType == SiteType.GarraRexMPOnvif || stored.siteType == SiteType.GarraRexMQOnvif)
                {
                    numOfOnvifSite++;
                }
            }
            m_addedSiteNames.Clear();
            foreach (ListViewItem item in m_siteListView.CheckedItems)
            {
                SimpleSiteObject found = (SimpleSiteObject)item.Tag;
                if (!found.isNewSite)
                {
                    continue;
                }
                SiteObj siteObj = new SiteObj();
                siteObj.Name = found.SiteName.Trim();
                siteObj.Phone = found.IP.Trim();
                siteObj.Serial_Num = found.SerialNum;
                siteObj.siteType = found.SiteType;
                siteObj.userName = m_userNameTextBox.Text;
                siteObj.Password = m_passwordTextBox.Text;
                siteObj.Dev_Type = "0";
                siteObj.CustomerID = customerID;
                int errorCode = 0;
                if (siteObj.Name == string.Empty)
                {
                    errorCode = GarraRex.ErrorCode.ADD_SITE_SITE_NAME_EMPTY;
                }
                else if (siteObj.Phone == string.Empty)
                {
                    errorCode = GarraRex.ErrorCode.ADD_SITE_IP_EMPTY;
                }
                else if (m_addedSiteNames.Contains(siteObj.Name) || Array.Exists(m_siteObjs, delegate(SiteObj s) { return s.Name == siteObj.Name; }))
                {
                    errorCode = GarraRex.ErrorCode.ADD_SITE_SITE_NAME_DUPLICATE;
                }
                else if (siteObj.siteType == SiteType.GarraRex && siteObj.Password == string.Empty)
                {
                    errorCode = GarraRex.ErrorCode.ADD_SITE_PASSWORD_EMPTY;
                }
                if (errorCode != 0)
                {
                    MessageBox.Show(this, siteObj.Name + " (" + siteObj.Phone + "): " + GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(errorCode), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (siteObj.siteType == SiteType.GarraRex || siteObj.siteType == SiteType.sureREC)
                {
                    m_recordersToRead.Enqueue(siteObj);
                }
                else
                {
                    onvifSites.Add(new OnvifSiteItem(siteObj, new VideoConfigurationStreamCodec(), SiteInfoState.AddSite, 0));
                }
                m_addedSiteNames.Add(siteObj.Name);
            }
            if (m_addedSiteNames.Count == 0)
            {
                return;
            }
            if (numOfOnvifSite + onvifSites.Count > m_maxNumOfOnvifSiteAllowed
                || (m_maxNumOfSites > 0 && m_siteObjs.Length + m_addedSiteNames.Count > m_maxNumOfSites))
            {
                MessageBox.Show(this, LangTranslator.Translate("Your license only allowed to set maximum") + " " + (m_maxNumOfSites > 0 ? m_maxNumOfSites : m_maxNumOfOnvifSiteAllowed),
                    LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_addButton.Enabled = false;
            m_searchButton.Enabled = false;
            UseWaitCursor = true;
            if (m_siteSearchManager != null)
            {
                m_siteSearchManager.StopSearch();
            }
            if (m_siteManager == null)
            {
                m_siteInfoRequestManager = new SiteInfoRequestManager(m_garraRexSDK, m_slinkManager);
                m_siteInfoRequestManager.OnRequestGarraRexSiteInfoReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent);
                m_siteInfoRequestManager.OnRequestGarraRexSiteInfoErrorReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoErrorReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent);
                m_siteManager = new SiteManager(m_siteInfoRequestManager, m_ic, m_garraRexSDK, m_onvifSDK, customerID, m_maxNumOfSites, m_siteObjs);
                m_siteManager.OnAddSiteFinishedEvent += new SiteManager.AddSiteFinishedEvent(m_siteManager_OnAddSiteFinishedEvent);
            }
            m_siteManager.CustomerID = customerID;
            m_garraRexSites.Clear();
            m_onvifSites = onvifSites;
            ReadNextRecorder();
        }

        /// <summary>Asks the next recorder for its cameras; once all have answered, the sites are stored.</summary>
        private void ReadNextRecorder()
        {
            if (m_recordersToRead.Count > 0)
            {
                m_siteInfoRequestManager.RequestGarraRexSiteInfo(FormAddSiteManually.SiteInfoParameterOf(m_recordersToRead.Peek()));
                return;
            }
            m_siteManager.AddUpdateSiteToDB(m_garraRexSites, m_onvifSites, new List<GarraRexSiteItem>(), new List<OnvifSiteItem>());
        }

        private void m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent(string phone, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo)
        {
            m_garraRexSites.Add(FormAddSiteManually.SiteItemOf(m_recordersToRead.Dequeue(), siteInfo));
            ReadNextRecorder();
        }

        /// <summary>A recorder could not be read: nothing is stored, and the user may try again.</summary>
        private void m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent(string phone, string serialNo, SiteInfoRequestManager.SiteInfoError siteInfoError, short errorCode)
        {
            SiteObj siteObj = m_recordersToRead.Peek();
            UseWaitCursor = false;
            m_addButton.Enabled = m_searchButton.Enabled = true;
            MessageBox.Show(this, siteObj.Name + " (" + siteObj.Phone + "): " + VV.WX30ImportManager.GetErrorMessage(siteInfoError), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void m_siteManager_OnAddSiteFinishedEvent()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(m_siteManager_OnAddSiteFinishedEvent));
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_siteSearchManager != null)
                {
                    m_siteSearchManager.OnSearchSiteReceivedEvent -= new SiteSearchManager.SearchSiteReceivedEvent(m_siteSearchManager_OnSearchSiteReceivedEvent);
                    m_siteSearchManager.OnSearchSiteRemovedEvent -= new SiteSearchManager.SearchSiteRemovedEvent(m_siteSearchManager_OnSearchSiteRemovedEvent);
                    m_siteSearchManager.StopSearch();
                    m_siteSearchManager.Dispose();
                }
                if (m_siteManager != null)
                {
                    m_siteManager.OnAddSiteFinishedEvent -= new SiteManager.AddSiteFinishedEvent(m_siteManager_OnAddSiteFinishedEvent);
                    m_siteManager.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
