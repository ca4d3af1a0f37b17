/*
 * Manages the stored sites and the recorders in a two-page window whose lists are filled
 * asynchronously from m_ic. Init asks m_ic for both lists. The callbacks, moved onto the UI
 * thread, rebuild each list and keep the data object in every row's Tag. Adding a site or a
 * recorder opens an editor here and relists on OK, while editing or deleting a site only raises an
 * event for the main window to act on. m_isChangedSettings records that anything was added or
 * handed on, and Dispose unsubscribes from m_ic's events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// The site management window: lists the stored sites with their address, type, group and
    /// whether they are connected, adds sites (FormAddSiteManually), and hands an edit or a delete
    /// of the selected site to the main window, which disconnects it first when needed. Its second
    /// page lists the sureREC recorders, added and edited through the recorder editor.
    /// </summary>
    public class SiteManagementForm : Form
    {
        /// <summary>
        /// Raised with the selected site's ID once the user confirms; this window does not remove
        /// the site itself.
        /// </summary>
        public delegate void SiteToBeDeletedEvent(object sender, string siteID);
        public event SiteToBeDeletedEvent OnSiteToBeDeletedEvent;
        /// <summary>
        /// Raised with the selected site's ID; the subscriber does the edit.
        /// </summary>
        public delegate void SiteToBeEditEvent(object sender, string siteID);
        public event SiteToBeEditEvent OnSiteToBeEditEvent;

        private readonly IC.VVInfoClient m_ic;
        /// <summary>
        /// Both SDK objects are only passed on to the site editors; this class makes no calls on
        /// them itself.
        /// </summary>
        private readonly AxObneTro.AxGarraRex_VMS_PLAYBACK m_garraRexSDK;
        private readonly AxLanveLix.AxGarraRexOnvif m_onvifSDK;
        /// <summary>
        /// Keyed by SiteID; only whether a key is present is read, to show a site as connected.
        /// </summary>
        private readonly Hashtable m_connectedStatusHashtable;
        private readonly SiteTreeViewManager m_siteTreeViewManager;
        private readonly NXRSettingsManager m_nxrSettingsManager;
        private readonly NXRUpdateManager m_nxrUpdateManager;
        private readonly SlinkManager m_slinkManager;
        private readonly int m_maxNumOfOnvifSiteAllowed;
        private readonly bool m_isShowAddingOnvifSiteHelpAgain;
        /// <summary>
        /// Set to true when something is added or handed on, and never cleared in this class.
        /// </summary>
        private bool m_isChangedSettings;
        /// <summary>
        /// Null until SetPreviewImageDictionary is called; while null, no preview is shown.
        /// </summary>
        private Dictionary<int, Image> m_defaultImageDictionary;

        private readonly ListView m_siteListView = new ListView();
        private readonly PictureBox m_previewPictureBox = new PictureBox();
        private readonly Button m_addButton = new Button();
        private readonly Button m_editButton = new Button();
        private readonly Button m_deleteButton = new Button();
        private readonly ListView m_nxrListView = new ListView();

        /// <summary>
        /// Same shape as the site callback; used to pass this form's handler to GetSite and to
        /// BeginInvoke.
        /// </summary>
        private delegate void ReceivedSiteDel(object sender, SiteObj[] siteObjs);

        /// <param name="selectedPage">The page shown first: 0 the sites, 1 the sureREC recorders.</param>
        public SiteManagementForm(IC.VVInfoClient ic, AxObneTro.AxGarraRex_VMS_PLAYBACK garraRexSDK, AxLanveLix.AxGarraRexOnvif onvifSDK,
            Hashtable connectedStatusHashtable, SiteTreeViewManager siteTreeViewManager, NXRSettingsManager nxrSettingsManager, int selectedPage,
            int maxNumOfOnvifSiteAllowed, bool isShowAddingOnvifSiteHelpAgain, NXRUpdateManager nxrUpdateManager, SlinkManager slinkManager)
        {
            m_ic = ic;
            m_garraRexSDK = garraRexSDK;
            m_onvifSDK = onvifSDK;
            // A null table is replaced by an empty one, so the status lookup while listing sites
            // needs no null check.
            m_connectedStatusHashtable = connectedStatusHashtable ?? new Hashtable();
            m_siteTreeViewManager = siteTreeViewManager;
            m_nxrSettingsManager = nxrSettingsManager;
            m_nxrUpdateManager = nxrUpdateManager;
            m_slinkManager = slinkManager;
            m_maxNumOfOnvifSiteAllowed = maxNumOfOnvifSiteAllowed;
            m_isShowAddingOnvifSiteHelpAgain = isShowAddingOnvifSiteHelpAgain;

            TableLayoutPanel table = SiteManagementCtrl.FormRows.Begin(this, "Site Management", 640, 420);
            m_siteListView.View = View.Details;
            m_siteListView.FullRowSelect = true;
            m_siteListView.MultiSelect = false;
            // Keeps the selected row highlighted while focus moves to the buttons.
            m_siteListView.HideSelection = false;
            foreach (string column in new string[] { "Site name", "IP/sureLINK/DDNS", "Type", "Group", "Status" })
            {
                m_siteListView.Columns.Add(LangTranslator.Translate(column), 110);
            }
            m_siteListView.SelectedIndexChanged += new EventHandler(siteListView_SelectedIndexChanged);
            // Double-clicking a row does the same as the Edit button.
            m_siteListView.DoubleClick += new EventHandler(editButton_Click);
            SiteManagementCtrl.FormRows.Wide(table, m_siteListView, 100F);
            m_previewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            m_previewPictureBox.Height = 90;
            SiteManagementCtrl.FormRows.Wide(table, m_previewPictureBox, 0F);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            m_addButton.Text = LangTranslator.Translate("Add");
            m_addButton.Click += new EventHandler(addButton_Click);
            m_editButton.Text = LangTranslator.Translate("Edit");
            m_editButton.Click += new EventHandler(editButton_Click);
            m_deleteButton.Text = LangTranslator.Translate("Delete");
            m_deleteButton.Click += new EventHandler(deleteButton_Click);
            buttons.Controls.AddRange(new Control[] { m_addButton, m_editButton, m_deleteButton });
            SiteManagementCtrl.FormRows.Wide(table, buttons, 0F);
            Button close = new Button();
            close.Text = LangTranslator.Translate("Close");
            close.DialogResult = DialogResult.OK;
            SiteManagementCtrl.FormRows.Wide(table, close, 0F).Dock = DockStyle.Right;
            CancelButton = close;

            // the sites on the first page, the recorders on the second
            TabControl pages = new TabControl();
            pages.Dock = DockStyle.Fill;
            // Moves the layout table from the form onto the first tab page, so the tab control
            // alone fills the window.
            Controls.Remove(table);
            Controls.Add(pages);
            pages.TabPages.Add(LangTranslator.Translate("Sites"));
            pages.TabPages[0].Controls.Add(table);
            pages.TabPages.Add("sureREC");
            TableLayoutPanel nxrTable = new TableLayoutPanel();
            nxrTable.Dock = DockStyle.Fill;
            nxrTable.Padding = new Padding(8);
            pages.TabPages[1].Controls.Add(nxrTable);
            m_nxrListView.View = View.Details;
            m_nxrListView.FullRowSelect = true;
            m_nxrListView.MultiSelect = false;
            foreach (string column in new string[] { "Name", "IP/sureLINK/DDNS", "Port", "User name" })
            {
                m_nxrListView.Columns.Add(LangTranslator.Translate(column), 140);
            }
            m_nxrListView.DoubleClick += new EventHandler(editNXRButton_Click);
            SiteManagementCtrl.FormRows.Wide(nxrTable, m_nxrListView, 100F);
            FlowLayoutPanel nxrButtons = new FlowLayoutPanel();
            nxrButtons.AutoSize = true;
            Button addNXR = new Button();
            addNXR.Text = LangTranslator.Translate("Add");
            addNXR.Click += new EventHandler(addNXRButton_Click);
            Button editNXR = new Button();
            editNXR.Text = LangTranslator.Translate("Edit");
            editNXR.Click += new EventHandler(editNXRButton_Click);
            nxrButtons.Controls.AddRange(new Control[] { addNXR, editNXR });
            SiteManagementCtrl.FormRows.Wide(nxrTable, nxrButtons, 0F);
            // Clamps the requested page to a valid index: for example 5 becomes 1 and -1 becomes
            // 0.
            pages.SelectedIndex = Math.Max(0, Math.Min(selectedPage, pages.TabCount - 1));

            // Besides the callbacks that Init hands over, the same handlers run whenever m_ic
            // raises these events; Dispose removes them again.
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
            m_ic.OnNXRReceivedEvent += new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            // Requests both lists; they stay empty until the callbacks arrive.
            Init();
        }

        /// <summary>Set by the main window for the sureREC recording wizard, which this window does not offer.</summary>
        public bool IsShowSureRecRecordingWizard { get; set; }

        /// <summary>This window shows no ONVIF help, so the choice stays as it was given.</summary>
        public bool IsShowAddingOnvifSiteHelpAgain
        {
            get { return m_isShowAddingOnvifSiteHelpAgain; }
        }

        /// <summary>True once a site has been added or handed on for an edit or a delete.</summary>
        public bool GetIsChangedSettings()
        {
            return m_isChangedSettings;
        }

        /// <summary>The site previews, by site ID, shown for the selected site.</summary>
        public void SetPreviewImageDictionary(Dictionary<int, Image> defaultImageDictionary, Dictionary<int, List<CamImageManager.ExtraCamImageInfo>> siteCamImageDictionary)
        {
            m_defaultImageDictionary = defaultImageDictionary;
        }

        /// <summary>Reads the stored sites again from IC and lists them.</summary>
        public void Init()
        {
            // Both answers come back through the same handlers as the events, and each answer
            // replaces its whole list.
            m_ic.GetSite(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent));
            m_ic.GetAllNXR(new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent));
        }

        private void m_ic_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            // When the callback arrives off the UI thread, BeginInvoke posts it again with the
            // same arguments to the UI thread and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent), sender, nxrs);
                return;
            }
            m_nxrListView.Items.Clear();
            // A null array lists no recorders.
            foreach (NXR nxr in nxrs ?? new NXR[0])
            {
                ListViewItem item = new ListViewItem(new string[] { nxr.name, nxr.IP, nxr.port.ToString(), nxr.username });
                // The recorder itself is kept in Tag, where the edit handler and EditNXR read it
                // back.
                item.Tag = nxr;
                m_nxrListView.Items.Add(item);
            }
        }

        private void addNXRButton_Click(object sender, EventArgs e)
        {
            EditNXR(null);
        }

        private void editNXRButton_Click(object sender, EventArgs e)
        {
            // Does nothing when no recorder is selected.
            if (m_nxrListView.SelectedItems.Count > 0)
            {
                EditNXR((NXR)m_nxrListView.SelectedItems[0].Tag);
            }
        }

        /// <summary>
        /// The recorder editor, as the main window opens it for a recorder of the site tree: a new
        /// recorder when nxr is null.
        /// </summary>
        private void EditNXR(NXR nxr)
        {
            // The recorders currently listed, read back from the row tags, are passed to the
            // editor.
            List<NXR> nxrList = new List<NXR>();
            foreach (ListViewItem item in m_nxrListView.Items)
            {
                nxrList.Add((NXR)item.Tag);
            }
            SiteObj[] siteObjs = m_siteTreeViewManager.GetSiteObjs(true);
            SiteManagementCtrl.AddNXRManager addNXRManager = new SiteManagementCtrl.AddNXRManager(m_nxrSettingsManager, m_nxrUpdateManager, m_ic);
            // The three request managers live only as long as the dialog and are disposed with it.
            // The two that take SynchronizationContext.Current capture the UI thread's context,
            // because this runs from a click.
            using (SiteManagementCtrl.SiteInfoRequestManager siteInfoRequestManager = new SiteManagementCtrl.SiteInfoRequestManager(m_garraRexSDK, m_slinkManager))
            using (SiteManagementCtrl.TvtSiteInfoRequestManager tvtSiteInfoRequestManager = new SiteManagementCtrl.TvtSiteInfoRequestManager(System.Threading.SynchronizationContext.Current))
            using (SiteManagementCtrl.OnvifSiteInfoRequestManager onvifSiteInfoRequestManager = new SiteManagementCtrl.OnvifSiteInfoRequestManager(System.Threading.SynchronizationContext.Current))
            using (SiteManagementCtrl.GarraRexSiteEditForm form = new SiteManagementCtrl.GarraRexSiteEditForm(siteInfoRequestManager, tvtSiteInfoRequestManager, onvifSiteInfoRequestManager,
                null, new List<SiteObj>(siteObjs), Global.SETTINGS_REGISTRY_PATH, nxr ?? new NXR(), nxrList, addNXRManager))
            {
                // Only OK marks the settings changed and reloads both lists. A null nxr reached
                // the editor as a new NXR.
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    m_isChangedSettings = true;
                    Init();
                }
            }
        }

        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteObjs)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ReceivedSiteDel(m_ic_OnSiteReceivedEvent), sender, siteObjs);
                return;
            }
            // Batches the redraw while all rows are replaced.
            m_siteListView.BeginUpdate();
            m_siteListView.Items.Clear();
            // A null array lists no sites.
            foreach (SiteObj siteObj in siteObjs ?? new SiteObj[0])
            {
                // The Group column shows the customer's company name. It falls back to the raw
                // CustomerID when there is no tree manager or the lookup gives null.
                CustomerObj customer = m_siteTreeViewManager != null ? m_siteTreeViewManager.GetCustomersObjsByID(siteObj.CustomerID) : null;
                ListViewItem item = new ListViewItem(new string[] { siteObj.Name, siteObj.Phone, siteObj.siteType.ToString(),
                    customer != null ? customer.CompanyName : siteObj.CustomerID,
                    LangTranslator.Translate(m_connectedStatusHashtable.ContainsKey(siteObj.SiteID) ? "Connected" : "Disconnected") });
                item.Tag = siteObj;
                m_siteListView.Items.Add(item);
            }
            m_siteListView.EndUpdate();
            // Runs the selection handler so that Edit, Delete and the preview match the new list,
            // in which nothing is selected.
            siteListView_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private SiteObj SelectedSite
        {
            // Null when no row is selected; MultiSelect is off, so at most one row can be.
            get { return m_siteListView.SelectedItems.Count > 0 ? (SiteObj)m_siteListView.SelectedItems[0].Tag : null; }
        }

        private void siteListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SiteObj siteObj = SelectedSite;
            // Edit and Delete are enabled only while a site is selected.
            m_editButton.Enabled = m_deleteButton.Enabled = siteObj != null;
            Image preview = null;
            int siteID;
            // SiteID is a string but previews are keyed by int, so a site whose ID does not parse,
            // such as "A7", shows no preview. A missing key also leaves preview null.
            if (siteObj != null && m_defaultImageDictionary != null && int.TryParse(siteObj.SiteID, out siteID))
            {
                m_defaultImageDictionary.TryGetValue(siteID, out preview);
            }
            m_previewPictureBox.Image = preview;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Without a tree manager, the add form gets an empty customer list.
            List<CustomerObj> customers = m_siteTreeViewManager != null ? m_siteTreeViewManager.CustomerObjList() : new List<CustomerObj>();
            using (SiteManagementCtrl.FormAddSiteManually form = new SiteManagementCtrl.FormAddSiteManually(m_garraRexSDK, m_onvifSDK, m_ic,
                1, m_maxNumOfOnvifSiteAllowed, true, Global.SETTINGS_REGISTRY_PATH, true, customers,
                m_nxrUpdateManager, m_nxrSettingsManager, m_slinkManager))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Marks the change and relists this window's sites from m_ic.
                    m_isChangedSettings = true;
                    Init();
                    // the main window's sites, which its edit and delete look the site up in
                    m_siteTreeViewManager.UpdateSiteObj();
                }
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            SiteObj siteObj = SelectedSite;
            // Nothing happens without a selection or a subscriber. The list is not reloaded here
            // because the subscriber does the edit.
            if (siteObj != null && OnSiteToBeEditEvent != null)
            {
                // The flag is set before the edit, whether or not the subscriber goes on to change
                // anything.
                m_isChangedSettings = true;
                OnSiteToBeEditEvent(this, siteObj.SiteID);
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            SiteObj siteObj = SelectedSite;
            // Without a selection or a subscriber there is nothing to confirm or hand on.
            if (siteObj == null || OnSiteToBeDeletedEvent == null)
            {
                return;
            }
            if (MessageBox.Show(this, LangTranslator.Translate("Delete") + " " + siteObj.Name + "?", LangTranslator.Translate("Delete"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_isChangedSettings = true;
                // The subscriber runs to completion before Init requests the site list again.
                OnSiteToBeDeletedEvent(this, siteObj.SiteID);
                Init();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing with a new delegate instance works because delegates compare by target
                // and method. Without this, m_ic's events would keep a reference to the disposed
                // form and call into it.
                m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ic_OnSiteReceivedEvent);
                m_ic.OnNXRReceivedEvent -= new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            }
            base.Dispose(disposing);
        }
    }
}
