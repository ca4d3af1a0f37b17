/*
 * Collects one site's fields, checks them against the sites IC returned when the form opened, and
 * stores the site through SiteManager. The constructor builds the rows and asks IC for the stored
 * sites, and the handler keeps that answer in m_siteObjs. On Add, an ONVIF site goes straight to
 * AddUpdateSiteToDB. A recorder is first read by SiteInfoRequestManager and stored from its
 * answer. SiteManager and the request manager are created on the first valid Add and reused on
 * later tries, and the dialog ends with OK only when SiteManager reports that the add finished.
 */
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
    /// Adds one site by hand: a recorder or an ONVIF camera, with its name, address, login and
    /// group. The site is checked as IC checks it; a recorder is asked for its cameras
    /// (SiteInfoRequestManager), and the site is stored through SiteManager, which writes the
    /// camera list the recorder reported once IC reports the new site ID.
    /// </summary>
    public class FormAddSiteManually : Form
    {
        private readonly VVInfoClient m_ic;
        private readonly AxObneTro.AxGarraRex_VMS_PLAYBACK m_garraRexSDK;
        private readonly AxLanveLix.AxGarraRexOnvif m_onvifSDK;
        private readonly SlinkManager m_slinkManager;
        /// <summary>
        /// Licence ceiling on stored ONVIF-kind sites. okButton_Click checks it, and it is also
        /// handed to SiteManager.
        /// </summary>
        private readonly int m_maxNumOfOnvifSiteAllowed;
        private readonly bool m_isAdmin;
        private readonly List<CustomerObj> m_customers;
        /// <summary>
        /// Starts empty, so if Add is clicked before IC answers, the name, serial and ONVIF-count
        /// checks run against no stored sites.
        /// </summary>
        private SiteObj[] m_siteObjs = new SiteObj[0];
        /// <summary>
        /// Stays null until the first Add that passes every check. Dispose relies on that null to
        /// know whether there is anything to detach or dispose.
        /// </summary>
        private SiteManager m_siteManager;
        private SiteInfoRequestManager m_siteInfoRequestManager;
        /// <summary>
        /// The site being added. The recorder-answer handler completes it in place, and NewSiteID
        /// reads its ID.
        /// </summary>
        private SiteObj m_newSite;
        private int m_newNXRID;

        private readonly ComboBox m_typeComboBox = new ComboBox();
        private readonly TextBox m_nameTextBox = new TextBox();
        private readonly TextBox m_addressTextBox = new TextBox();
        private readonly TextBox m_userNameTextBox = new TextBox();
        private readonly TextBox m_passwordTextBox = new TextBox();
        private readonly TextBox m_serialNoTextBox = new TextBox();
        private readonly ComboBox m_connectionComboBox = new ComboBox();
        private readonly ComboBox m_groupComboBox = new ComboBox();
        private readonly Button m_okButton;

        /// <summary>
        /// Has the same signature as m_ic_OnSiteReceivedEvent, so that handler can also be passed
        /// straight to GetSite.
        /// </summary>
        private delegate void ReceivedSiteDel(object sender, SiteObj[] siteObjs);

        public FormAddSiteManually(AxObneTro.AxGarraRex_VMS_PLAYBACK garraRexSDK, AxLanveLix.AxGarraRexOnvif onvifSDK, VVInfoClient ic,
            int customerID, int maxNumOfOnvifSiteAllowed, bool isNewSite, string regPath, bool isAdmin, List<CustomerObj> customers,
            NXRUpdateManager nxrUpdateManager, NXRSettingsManager nxrSettingsManager, SlinkManager slinkManager)
        {
            m_ic = ic;
            m_garraRexSDK = garraRexSDK;
            m_onvifSDK = onvifSDK;
            m_slinkManager = slinkManager;
            m_maxNumOfOnvifSiteAllowed = maxNumOfOnvifSiteAllowed;
            m_isAdmin = isAdmin;
            // A null customer list becomes empty, which leaves the group combo with no selection.
            // okButton_Click then falls back to customer "1".
            m_customers = customers ?? new List<CustomerObj>();

            TableLayoutPanel table = FormRows.Begin(this, isNewSite ? "Add Site" : "Site", 420, 300);
            m_typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_typeComboBox.Items.AddRange(new object[] { LangTranslator.Translate("GarraRex"), LangTranslator.Translate("ONVIF") });
            m_typeComboBox.SelectedIndex = 0;
            // Serial number and connection type apply only to a recorder (index 0). Choosing ONVIF
            // greys them out, and okButton_Click ignores their values for ONVIF.
            m_typeComboBox.SelectedIndexChanged += delegate { m_serialNoTextBox.Enabled = m_connectionComboBox.Enabled = m_typeComboBox.SelectedIndex == 0; };
            FormRows.Row(table, "Type", m_typeComboBox);
            FormRows.Row(table, "Site name", m_nameTextBox);
            FormRows.Row(table, "IP/sureLINK/DDNS", m_addressTextBox);
            FormRows.Row(table, "Username", m_userNameTextBox);
            m_passwordTextBox.UseSystemPasswordChar = true;
            FormRows.Row(table, "Password", m_passwordTextBox);
            FormRows.Row(table, "Serial number", m_serialNoTextBox);
            m_connectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_connectionComboBox.Items.AddRange(new object[] { LangTranslator.Translate("LAN"), LangTranslator.Translate("Broadband"), LangTranslator.Translate("Narrowband") });
            m_connectionComboBox.SelectedIndex = 0;
            FormRows.Row(table, "Connection type", m_connectionComboBox);
            m_groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_groupComboBox.DisplayMember = "CompanyName";
            foreach (CustomerObj customer in m_customers)
            {
                m_groupComboBox.Items.Add(customer);
                int id;
                // Customer IDs are text, and one that does not parse as an int never matches. If
                // several match, the last one in the list stays selected.
                if (int.TryParse(customer.ID, out id) && id == customerID)
                {
                    m_groupComboBox.SelectedItem = customer;
                }
            }
            // With no matching customer the first group is chosen. With no customers at all the
            // index stays -1.
            if (m_groupComboBox.SelectedIndex < 0 && m_groupComboBox.Items.Count > 0)
            {
                m_groupComboBox.SelectedIndex = 0;
            }
            FormRows.Row(table, "Group", m_groupComboBox);
            m_okButton = FormRows.Buttons(this, table, "Add");
            m_okButton.Click += new EventHandler(okButton_Click);

            // The stored sites are read for the name and ONVIF count checks.
            m_ic.OnSiteReceivedEvent += new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.GetSite(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent));
        }

        /// <summary>The address shown when the form opens, such as the quick-connect text.</summary>
        public string SpecifiedIP
        {
            set { m_addressTextBox.Text = value; }
        }

        public string SpecifiedName
        {
            set { m_nameTextBox.Text = value; }
        }

        /// <summary>The ID IC gave the new site; empty until it is stored.</summary>
        public string NewSiteID
        {
            // Empty before Add succeeds, and also while the new site's ID has not been set.
            get { return m_newSite == null ? string.Empty : m_newSite.SiteID; }
        }

        /// <summary>The ID of a new recorder group; this form adds single sites, so it stays 0.</summary>
        public int NewNXRID
        {
            get { return m_newNXRID; }
        }

        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteObjs)
        {
            // The handler detaches itself after its first event, so later site broadcasts do not
            // replace the list. A null answer becomes an empty array, so the loops in
            // okButton_Click need no null check.
            m_ic.OnSiteReceivedEvent -= new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_siteObjs = siteObjs ?? new SiteObj[0];
        }

        private void ShowError(int errorCode, Control control)
        {
            // The numeric code is turned into a message by ParseErrorCodeToErrorMsg, and focus
            // moves to the field the user must correct.
            MessageBox.Show(this, GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(errorCode), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            control.Focus();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A non-admin is stopped before any field is read, so nothing is checked or stored.
            if (!m_isAdmin)
            {
                MessageBox.Show(this, LangTranslator.Translate("Admin right is needed to add a new site"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Index 1 is ONVIF because of the order the constructor added the items.
            bool isOnvif = m_typeComboBox.SelectedIndex == 1;
            SiteObj siteObj = new SiteObj();
            siteObj.Name = m_nameTextBox.Text.Trim();
            siteObj.Phone = m_addressTextBox.Text.Trim();
            siteObj.userName = m_userNameTextBox.Text;
            siteObj.Password = m_passwordTextBox.Text;
            siteObj.Serial_Num = isOnvif ? string.Empty : m_serialNoTextBox.Text.Trim();
            // Dev_Type holds the connection combo index as text: LAN "0", Broadband "1",
            // Narrowband "2". ONVIF always gets "0". SiteInfoParameterOf converts it back with
            // Convert.ToInt32.
            siteObj.Dev_Type = isOnvif ? "0" : m_connectionComboBox.SelectedIndex.ToString();
            siteObj.siteType = isOnvif ? SiteType.Onvif : SiteType.GarraRex;
            CustomerObj customer = m_groupComboBox.SelectedItem as CustomerObj;
            // With no group selected the site goes to customer "1".
            siteObj.CustomerID = customer != null ? customer.ID : "1";

            // Checks run in a fixed order and stop at the first failure, so only one message
            // shows: name, address, then for a recorder the password and serial number.
            if (siteObj.Name == string.Empty)
            {
                ShowError(GarraRex.ErrorCode.ADD_SITE_SITE_NAME_EMPTY, m_nameTextBox);
                return;
            }
            if (siteObj.Phone == string.Empty)
            {
                ShowError(GarraRex.ErrorCode.ADD_SITE_IP_EMPTY, m_addressTextBox);
                return;
            }
            if (!isOnvif && siteObj.Password == string.Empty)
            {
                ShowError(GarraRex.ErrorCode.ADD_SITE_PASSWORD_EMPTY, m_passwordTextBox);
                return;
            }
            if (!isOnvif && siteObj.Serial_Num == string.Empty)
            {
                ShowError(GarraRex.ErrorCode.ADD_SITE_SERIAL_NUM_EMPTY, m_serialNoTextBox);
                return;
            }
            int numOfOnvifSite = 0;
            // One pass over the stored sites both rejects duplicates and counts ONVIF sites. Names
            // are compared exactly and case-sensitively; only the new name is trimmed.
            foreach (SiteObj stored in m_siteObjs)
            {
                if (stored.Name == siteObj.Name)
                {
                    ShowError(GarraRex.ErrorCode.ADD_SITE_SITE_NAME_DUPLICATE, m_nameTextBox);
                    return;
                }
                // The serial check applies only to recorders. Their serial is known to be
                // non-empty here, so stored sites with an empty serial never match.
                if (!isOnvif && stored.Serial_Num == siteObj.Serial_Num)
                {
                    ShowError(GarraRex.ErrorCode.ADD_SITE_SERIAL_NUM_HAS_EXIST, m_serialNoTextBox);
                    return;
                }
                // All three ONVIF kinds count against the licence limit.
                if (stored.siteType == SiteType.Onvif || stored.siteType == SiteType.GarraRexMPOnvif || stored.siteType == SiteType.GarraRexMQOnvif)
                {
                    numOfOnvifSite++;
                }
            }
            // Example: with a limit of 4 and 4 stored ONVIF-kind sites, 4 >= 4 refuses a fifth. A
            // limit of 0 refuses every ONVIF site.
            if (isOnvif && numOfOnvifSite >= m_maxNumOfOnvifSiteAllowed)
            {
                MessageBox.Show(this, LangTranslator.Translate("Your license only allowed to set maximum") + " " + m_maxNumOfOnvifSiteAllowed, LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The button stays disabled under a wait cursor until SiteManager finishes. For a
            // recorder, the read-error handler turns them back on.
            m_okButton.Enabled = false;
            UseWaitCursor = true;
            m_newSite = siteObj;
            // The managers and their handlers are built once. A retry after a read error reuses
            // them instead of subscribing again.
            if (m_siteManager == null)
            {
                m_siteInfoRequestManager = new SiteInfoRequestManager(m_garraRexSDK, m_slinkManager);
                m_siteInfoRequestManager.OnRequestGarraRexSiteInfoReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent);
                m_siteInfoRequestManager.OnRequestGarraRexSiteInfoErrorReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoErrorReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent);
                // SiteManager receives the stored sites as read at this moment, and the first
                // try's customer. The next line refreshes the customer on every try.
                m_siteManager = new SiteManager(m_siteInfoRequestManager, m_ic, m_garraRexSDK, m_onvifSDK, siteObj.CustomerID, m_maxNumOfOnvifSiteAllowed, m_siteObjs);
                m_siteManager.OnAddSiteFinishedEvent += new SiteManager.AddSiteFinishedEvent(m_siteManager_OnAddSiteFinishedEvent);
            }
            m_siteManager.CustomerID = siteObj.CustomerID;
            if (isOnvif)
            {
                List<OnvifSiteItem> onvifSites = new List<OnvifSiteItem>();
                // An ONVIF site is stored without contacting the device, using a default codec
                // setting, state AddSite and 0.
                onvifSites.Add(new OnvifSiteItem(siteObj, new VideoConfigurationStreamCodec(), SiteInfoState.AddSite, 0));
                // Only the second list, the added ONVIF sites, has an entry; the other three lists
                // are empty.
                m_siteManager.AddUpdateSiteToDB(new List<GarraRexSiteItem>(), onvifSites, new List<GarraRexSiteItem>(), new List<OnvifSiteItem>());
                return;
            }
            // The recorder is stored with what it answers.
            m_siteInfoRequestManager.RequestGarraRexSiteInfo(SiteInfoParameterOf(siteObj));
        }

        /// <summary>What the recorder is asked with: the site's address, login and connection type.</summary>
        internal static SiteInfoRequestManager.RequestGarraRexSiteInfoParameter SiteInfoParameterOf(SiteObj siteObj)
        {
            SiteInfoRequestManager.RequestGarraRexSiteInfoParameter parameter = new SiteInfoRequestManager.RequestGarraRexSiteInfoParameter();
            parameter.Phone = siteObj.Phone;
            parameter.Username = siteObj.userName;
            parameter.Password = siteObj.Password;
            parameter.SerialNo = siteObj.Serial_Num;
            // No registration code is sent for a site added here.
            parameter.RegCode = string.Empty;
            // okButton_Click always fills Dev_Type with a digit string, so this conversion gets a
            // number from 0 to 2.
            parameter.DeviceType = Convert.ToInt32(siteObj.Dev_Type);
            parameter.siteType = siteObj.siteType;
            return parameter;
        }

        /// <summary>
        /// The site with what its recorder answered, as the site edit takes it: its serial number
        /// and model when it reports them, its storage, and its cameras with their names.
        /// </summary>
        internal static GarraRexSiteItem SiteItemOf(SiteObj siteObj, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo)
        {
            // A serial the recorder reports replaces the typed one. If it reports none, the typed
            // serial is kept; the model works the same way.
            if (!string.IsNullOrEmpty(siteInfo.SerialNo))
            {
                siteObj.Serial_Num = siteInfo.SerialNo;
            }
            if (!string.IsNullOrEmpty(siteInfo.Model))
            {
                siteObj.Model = siteInfo.Model;
            }
            // Storage flags always come from the answer, even when false.
            siteObj.isSupportSD = siteInfo.IsSupportSD;
            siteObj.isSupportHDD = siteInfo.IsSupportHDD;
            // The camera names are the recorder's own. NumOfCam and InstalledCam are copied onto
            // the item as reported.
            GarraRexSiteItem item = new GarraRexSiteItem(siteObj, SiteInfoState.AddSite, 0, siteInfo.CamNameList);
            item.NumOfInstalledCam = siteInfo.NumOfCam;
            item.CameraInstalled = siteInfo.InstalledCam;
            return item;
        }

        /// <summary>
        /// Completes m_newSite from the answer and gives it to SiteManager as the only recorder to
        /// add; the phone argument is not used.
        /// </summary>
        private void m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent(string phone, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo)
        {
            List<GarraRexSiteItem> garraRexSites = new List<GarraRexSiteItem>();
            garraRexSites.Add(SiteItemOf(m_newSite, siteInfo));
            m_siteManager.AddUpdateSiteToDB(garraRexSites, new List<OnvifSiteItem>(), new List<GarraRexSiteItem>(), new List<OnvifSiteItem>());
        }

        /// <summary>The recorder could not be read: nothing is stored, and the user may try again.</summary>
        private void m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent(string phone, string serialNo, SiteInfoRequestManager.SiteInfoError siteInfoError, short errorCode)
        {
            // Turns the cursor and button back on so the user can correct the fields and click Add
            // again. The next click replaces m_newSite.
            UseWaitCursor = false;
            m_okButton.Enabled = true;
            MessageBox.Show(this, VV.WX30ImportManager.GetErrorMessage(siteInfoError), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Comes from IC's thread once the site is stored; the form closes on its own thread.</summary>
        private void m_siteManager_OnAddSiteFinishedEvent()
        {
            // BeginInvoke re-enters this method on the form's thread, where InvokeRequired is
            // false. Setting DialogResult there ends the modal dialog with OK.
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
                // If the handler already detached itself, removing it again does nothing.
                m_ic.OnSiteReceivedEvent -= new VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
                if (m_siteManager != null)
                {
                    m_siteManager.OnAddSiteFinishedEvent -= new SiteManager.AddSiteFinishedEvent(m_siteManager_OnAddSiteFinishedEvent);
                    // SiteManager exists, and is detached and disposed, only if an Add got past
                    // the checks.
                    m_siteManager.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
