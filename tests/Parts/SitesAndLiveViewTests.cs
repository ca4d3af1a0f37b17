using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxMeldeLin;
using GarraRex.Objects;
using Stubs.ActiveX;
using VV;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// VV's sites and live view: the dialogs, managers and IC client made and joined as
    /// VV's main form makes and joins them, on a copy of the database IC.exe makes, the recorders
    /// behind the ActiveX stand-in.
    /// </summary>
    [Collection("Forms")]
    public class SitesAndLiveViewTests : IDisposable, IClassFixture<IcStart>
    {
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "vvdocs" + Path.GetRandomFileName());
        private readonly object m_previousDocuments;
        private readonly Form m_mainForm = new Form();
        private readonly IC.VVInfoClient m_ic = new IC.VVInfoClient("sureSIGHTVV", 0);
        private readonly CommonClass.SiteTreeViewManager m_siteTree;
        private readonly AxObneTro.AxGarraRex_VMS_PLAYBACK m_siteManagementControl = new AxObneTro.AxGarraRex_VMS_PLAYBACK();

        public SitesAndLiveViewTests(IcStart start)
        {
            m_previousDocuments = start.UseDocuments(m_documents);
            new MelveTix.AsyncLogWriter();
            string groupID = IcStart.LogIn(m_ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            m_siteTree = new CommonClass.SiteTreeViewManager(m_ic);
            m_siteTree.SetGroupID(groupID);
            ((ISupportInitialize)m_siteManagementControl).BeginInit();
            m_mainForm.Controls.Add(m_siteManagementControl);
            ((ISupportInitialize)m_siteManagementControl).EndInit();
            m_mainForm.Show();
        }

        public void Dispose()
        {
            m_mainForm.Dispose();
            m_ic.DisconnectLocalDatabase();
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        /// <summary>
        /// Add a site by hand: an empty name, then an empty address, are refused with the program's
        /// own messages; a filled form asks the recorder (four cameras behind the stand-in) and
        /// stores the site, which IC's database and the site tree then hold with the recorder's
        /// cameras, and the user log with one AddSite row.
        /// </summary>
        [Fact]
        public void SiteAddedByHandIsStoredAndShownInTheTreeAfterEmptyFieldsAreRefused()
        {
            var form = AddSiteForm();
            var ok = Shown.Field<Button>(form, "m_okButton");
            Assert.Equal(new[] { GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(GarraRex.ErrorCode.ADD_SITE_SITE_NAME_EMPTY) }, Shown.Answering(ok.PerformClick));
            Shown.Field<TextBox>(form, "m_nameTextBox").Text = "Front gate";
            Assert.Equal(new[] { GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(GarraRex.ErrorCode.ADD_SITE_IP_EMPTY) }, Shown.Answering(ok.PerformClick));

            Shown.Field<TextBox>(form, "m_addressTextBox").Text = "127.0.0.1";
            Shown.Field<TextBox>(form, "m_passwordTextBox").Text = "1234";
            Shown.Field<TextBox>(form, "m_serialNoTextBox").Text = "GX0001";
            ok.PerformClick();
            Shown.WaitFor(() => form.DialogResult == DialogResult.OK);

            SiteObj stored = StoredSites().Single();
            Assert.Equal(int.Parse(form.NewSiteID), int.Parse(stored.SiteID));
            Assert.Equal(new[] { "Front gate", "127.0.0.1:1024", "GX0001" }, new[] { stored.Name, stored.Phone, stored.Serial_Num });
            TreeNode site = Tree().Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Front gate", site.Text.Trim());
            Assert.Equal(new[] { "CAM 1", "CAM 2", "CAM 3", "CAM 4" }, site.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
            Assert.Equal(1, UserLog().Count(row => row["Operation"].ToString() == ((int)UserOperation.AddSite).ToString()));
        }

        /// <summary>
        /// A recorder that refuses the login of a site added by hand: the program's message,
        /// nothing stored, and the form open for another try.
        /// </summary>
        [Fact]
        public void SiteWhoseRecorderRefusesTheLoginIsNotStored()
        {
            var form = AddSiteForm();
            Shown.Field<TextBox>(form, "m_nameTextBox").Text = "Front gate";
            Shown.Field<TextBox>(form, "m_addressTextBox").Text = "127.0.0.1";
            Shown.Field<TextBox>(form, "m_passwordTextBox").Text = "4321";
            Shown.Field<TextBox>(form, "m_serialNoTextBox").Text = "GX0001";
            // the recorder's control is connected already: the add's connect then brings it no
            // new state, only the refusal the recorder reports
            m_siteManagementControl.TS_connect("127.0.0.1", 0, "1234", "", "");
            Shown.Pump(100);
            var ok = Shown.Field<Button>(form, "m_okButton");
            var messages = Shown.Answering(() =>
            {
                ok.PerformClick();
                ComControlStandIn.Report(m_siteManagementControl, "TS_on_error", (short)-2001);
                Shown.WaitFor(() => ok.Enabled);
            });

            Assert.Equal(new[] { "Incorrect username or password" }, messages);
            Assert.Empty(StoredSites());
        }

        /// <summary>
        /// Add by searching the network: a recorder that answers the search (through the UPnP
        /// control behind the stand-in) is listed, ticked and stored in IC's database with the
        /// cameras it reports.
        /// </summary>
        [Fact]
        public void SiteFoundBySearchingIsListedAndStored()
        {
            Tree();
            using (var form = new SiteManagementCtrl.FormAddSiteBySearching(m_ic, m_siteManagementControl, null, "1", 0, 4, m_siteTree.GetSiteObjs(true), Global.SETTINGS_REGISTRY_PATH, m_siteTree.CustomerObjList(), false, new CommonClass.SlinkManager()))
            {
                form.Show();
                Shown.Field<Button>(form, "m_searchButton").PerformClick();
                object upnp = Shown.Field<object>(Shown.Field<object>(form, "m_upnpSDK"), "eventMulticaster");
                upnp.GetType().GetMethod("TEUPNP_on_device_found").Invoke(upnp, new object[] { "GX0005", "Garage", "", (short)0, "127.0.0.5", (ushort)1024, "255.0.0.0", "", (short)0, "", "", (short)0, "", (short)0, "", "", (short)0, (short)0 });
                var list = Shown.Field<ListView>(form, "m_siteListView");
                Shown.WaitFor(() => list.Items.Count == 1);
                Assert.Equal(new[] { "Garage", "127.0.0.5:1024", "GX0005" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(i => i.Text));

                list.Items[0].Checked = true;
                Shown.Field<TextBox>(form, "m_passwordTextBox").Text = "1234";
                Shown.Field<Button>(form, "m_addButton").PerformClick();
                Shown.WaitFor(() => form.DialogResult == DialogResult.OK);
            }
            SiteObj stored = StoredSites().Single();
            Assert.Equal(new[] { "Garage", "127.0.0.5:1024", "GX0005" }, new[] { stored.Name, stored.Phone, stored.Serial_Num });
            TreeNode site = Tree().Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal(new[] { "CAM 1", "CAM 2", "CAM 3", "CAM 4" }, site.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
        }

        /// <summary>
        /// A second site with the name of a stored one is refused with the program's own message
        /// and nothing is stored.
        /// </summary>
        [Fact]
        public void SiteWithTheNameOfAStoredSiteIsRefused()
        {
            string siteID = AddSite("Front gate", "GX0001");
            var form = AddSiteForm();
            Shown.Field<TextBox>(form, "m_nameTextBox").Text = "Front gate";
            Shown.Field<TextBox>(form, "m_addressTextBox").Text = "127.0.0.2";
            Shown.Field<TextBox>(form, "m_passwordTextBox").Text = "1234";
            Shown.Field<TextBox>(form, "m_serialNoTextBox").Text = "GX0002";
            Shown.WaitFor(() => Shown.Field<SiteObj[]>(form, "m_siteObjs").Length == 1);

            Assert.Equal(new[] { GarraRex.ErrorCode.ParseErrorCodeToErrorMsg(GarraRex.ErrorCode.ADD_SITE_SITE_NAME_DUPLICATE) }, Shown.Answering(Shown.Field<Button>(form, "m_okButton").PerformClick));
            Assert.Equal(new[] { int.Parse(siteID) }, StoredSites().Select(s => int.Parse(s.SiteID)));
        }

        /// <summary>
        /// Sites stored in one go, the first of which IC refuses (it has no password): the next
        /// one is still stored and the store reports that it has finished.
        /// </summary>
        [Fact]
        public void SitesQueuedAfterARefusedOneAreStillStored()
        {
            Tree();
            bool finished = false;
            using (var manager = new SiteManagementCtrl.SiteManager(new SiteManagementCtrl.SiteInfoRequestManager(m_siteManagementControl, new CommonClass.SlinkManager()), m_ic, m_siteManagementControl, null, "1", 4, new SiteObj[0]))
            {
                manager.OnAddSiteFinishedEvent += () => finished = true;
                var sites = new[] { new SiteObj { Name = "Front gate", Phone = "127.0.0.1:1024", Serial_Num = "GX0001", Password = "" }, new SiteObj { Name = "Back door", Phone = "127.0.0.2:1024", Serial_Num = "GX0002", Password = "1234" } }
                    .Select(site => new SiteManagementCtrl.GarraRexSiteItem(site, SiteManagementCtrl.SiteInfoState.AddSite, 0, new[] { "CAM 1" }) { NumOfInstalledCam = 1, CameraInstalled = new[] { true } });
                manager.AddUpdateSiteToDB(sites.ToList(), new List<SiteManagementCtrl.OnvifSiteItem>(), new List<SiteManagementCtrl.GarraRexSiteItem>(), new List<SiteManagementCtrl.OnvifSiteItem>());
                Shown.WaitFor(() => finished);
            }
            Assert.Equal(new[] { "Back door" }, StoredSites().Select(s => s.Name));
        }

        /// <summary>
        /// Edit a site: the edit form reads the recorder (four cameras behind the stand-in), and the
        /// new name and camera list are stored as the main form stores them.
        /// </summary>
        [Fact]
        public void EditedSiteKeepsItsNewNameAndTheRecordersCameras()
        {
            string siteID = AddSite("Front gate", "GX0001");
            RefreshSites();
            SiteObj siteObj = m_siteTree.GetSiteObjectBySiteID(siteID);
            using (var requests = new SiteManagementCtrl.SiteInfoRequestManager(m_siteManagementControl, new CommonClass.SlinkManager()))
            using (var tvtRequests = new SiteManagementCtrl.TvtSiteInfoRequestManager(SynchronizationContext.Current))
            using (var onvifRequests = new SiteManagementCtrl.OnvifSiteInfoRequestManager(SynchronizationContext.Current))
            using (var form = new SiteManagementCtrl.GarraRexSiteEditForm(requests, tvtRequests, onvifRequests, siteObj, m_siteTree.GetSiteObjs(true).ToList(), Global.SETTINGS_REGISTRY_PATH, null, new List<NXR>(), new SiteManagementCtrl.AddNXRManager(null, null, m_ic)))
            {
                form.Show();
                Shown.Field<TextBox>(Shown.Field<Control>(form, "garraRexSiteInfoCtrl"), "textBoxName").Text = "Main gate";
                Shown.Field<Button>(form, "btnOk").PerformClick();
                Shown.WaitFor(() => form.DialogResult == DialogResult.OK);

                m_ic.UpdateSite(form.GarraRexSitItem.SiteObj);
                m_ic.UpdateCameraNameListForEditSite(form.GarraRexSitItem.SiteObj.SiteID, form.GarraRexSitItem.CameraNameList, form.GarraRexSitItem.NumOfInstalledCam, form.GarraRexSitItem.CameraInstalled);
            }

            TreeNode site = Tree().Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal("Main gate", site.Text.Trim());
            Assert.Equal(new[] { "CAM 1", "CAM 2", "CAM 3", "CAM 4" }, site.Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
        }

        /// <summary>
        /// Connect a site's cameras (as a drag or the tree's connect asks), set its video quality,
        /// then disconnect the site and delete it as the main form does: each camera's recorder
        /// control goes live and takes the quality, the site counts as connected until the
        /// disconnect, and once deleted the tree no longer holds it.
        /// </summary>
        [Fact]
        public void SiteConnectedDisconnectedAndDeleted()
        {
            string siteID = AddSite("Front gate", "GX0001");
            m_ic.UpdateCameraNameListForEditSite(siteID, new[] { "CAM 1", "CAM 2" }, 2, new[] { true, true });
            Tree();
            var analytics = new VV.VideoAnalytics.VideoAnalyticsManager(m_ic, "sureSIGHTVV", m_siteTree);
            var live = new ConnectionManager(m_ic, Containers(4, SDKContainer.UnitTypes.Live), analytics, ConnectionManager.UnitTypes.Live, m_siteTree, new ROIManager());
            var global = new GlobalConnectionManager(live,
                new ConnectionManager(m_ic, Containers(1, SDKContainer.UnitTypes.Event), analytics, ConnectionManager.UnitTypes.Event, m_siteTree, new ROIManager()),
                new ConnectionManager(m_ic, Containers(1, SDKContainer.UnitTypes.Dialback), analytics, ConnectionManager.UnitTypes.Dialback, m_siteTree, new ROIManager()));

            live.ConnectCamerasByList(new List<RequestSDKConnection>
            {
                new RequestSDKConnection { SDKIndex = 0, SiteID = siteID, CamIndex = 0 },
                new RequestSDKConnection { SDKIndex = 1, SiteID = siteID, CamIndex = 1 },
            }, false);
            Shown.WaitFor(() => live.GetIsSDKConnected(0) && live.GetIsSDKConnected(1));
            Assert.True(global.GetIsASiteConnected(siteID));
            Assert.False(live.GetIsSDKConnected(2));

            // video quality, as the site's panel menu sets it
            live.SetVideoQuality(siteID, SDKContainer.VideoQuality.Excellent);
            Assert.Equal(SDKContainer.VideoQuality.Excellent, global.GetVideoQuality(siteID));

            live.DisconnectSiteBySiteID(siteID);
            Shown.WaitFor(() => !global.GetIsASiteConnected(siteID));
            m_ic.DeleteSite(siteID);

            Assert.Empty(StoredSites());
            Assert.Empty(Tree().Nodes[0].Nodes);
        }

        /// <summary>
        /// Site management: the window lists the stored sites with their address, group and
        /// whether they are connected, and hands the selected site's edit to the main window.
        /// </summary>
        [Fact]
        public void SiteManagementListsTheSitesAndHandsTheSelectedOneOnForEditing()
        {
            string siteID = AddSite("Front gate", "GX0001");
            Tree();
            var connected = new System.Collections.Hashtable { { StoredSites().Single().SiteID, true } };
            using (var form = new SiteManagementForm(m_ic, m_siteManagementControl, null, connected, m_siteTree, null, 0, 4, false, null, new CommonClass.SlinkManager()))
            {
                string edited = null;
                form.OnSiteToBeEditEvent += (sender, id) => edited = id;
                form.Show();
                var list = Shown.Field<ListView>(form, "m_siteListView");
                Shown.WaitFor(() => list.Items.Count == 1);
                Assert.Equal(new[] { "Front gate", "127.0.0.1:1024", "GarraRex", "Sites", "Connected" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

                list.Items[0].Selected = true;
                Shown.Field<Button>(form, "m_editButton").PerformClick();
                Assert.Equal(int.Parse(siteID), int.Parse(edited));
            }
        }

        /// <summary>
        /// Relay switches: when the selected site leaves the switch panel's list (it disconnects),
        /// the panel clears its switches; Mono reports the selection change that this raises.
        /// </summary>
        [Fact]
        public void SwitchPanelLetsTheSelectedSiteGo()
        {
            var switches = new SwitchCtrl.SwitchCtrl();
            using (Shown.On(switches))
            {
                switches.AddSiteToList("1", "Front gate");
                switches.SetSelectedSite("1");
                switches.RemoveSiteFromList("1");

                Assert.Empty(Shown.Field<ComboBox>(switches, "siteListComboBox").Items);
                Assert.False(Shown.Field<CheckBox>(switches, "switch1CheckBox").Enabled);
            }
        }

        /// <summary>
        /// Relay switches: a site that leaves a list of three goes alone, and the one left after
        /// the next takes the switch updates.
        /// </summary>
        [Fact]
        public void SwitchPanelKeepsTheSiteThatStays()
        {
            var switches = new SwitchCtrl.SwitchCtrl();
            using (Shown.On(switches))
            {
                switches.AddSiteToList("1", "Front gate");
                switches.AddSiteToList("2", "Back gate");
                switches.AddSiteToList("3", "Yard");
                switches.RemoveSiteFromList("2");
                switches.RemoveSiteFromList("1");
                switches.SetSwitchEnable("3", 0, true);

                Assert.True(Shown.Field<CheckBox>(switches, "switch1CheckBox").Enabled);
            }
        }

        /// <summary>
        /// Add, edit and delete a site group: an empty name is refused with the program's own
        /// message; the group added, renamed, then deleted shows so in the site tree.
        /// </summary>
        [Fact]
        public void SiteGroupAddedRenamedAndDeleted()
        {
            using (var form = new New_customer_Form(m_ic))
            {
                form.Show();
                Assert.Equal(new[] { "Group name cannot be empty!" }, Shown.Answering(ButtonOf(form, "Add").PerformClick));
                Shown.Field<TextBox>(form, "m_nameTextBox").Text = "Branch";
                ButtonOf(form, "Add").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(new[] { "Branch", "Sites" }, Tree().Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));

            CustomerObj branch = m_siteTree.CustomerObjList().Single(c => c.CompanyName == "Branch");
            using (var form = new Edit_customer_Form(m_ic, branch.ID, branch.CompanyName, branch.MaxThroughPut, false))
            {
                form.Show();
                Shown.Field<TextBox>(form, "m_nameTextBox").Text = "East branch";
                ButtonOf(form, "Update").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(new[] { "East branch", "Sites" }, Tree().Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));

            m_ic.DeleteCustomer(branch.ID);
            Assert.Equal(new[] { "Sites" }, Tree().Nodes.Cast<TreeNode>().Select(n => n.Text.Trim()));
        }

        /// <summary>
        /// Connection profiles: a profile stored under the group's profiles, as the add-profile
        /// dialog's view is stored, comes back with its site's camera when it is opened.
        /// </summary>
        [Fact]
        public void ConnectionProfileIsStoredAndOpensWithItsCamera()
        {
            string siteID = AddSite("Front gate", "GX0001");
            Tree();
            VideoViewXml.VideoView view = VideoViewXml.VideoViewCollections.GetSuitableVideoViewBasedOnNumOfSiteNeeded(4);
            view.Name = "Gate view";
            view.VideoPanels[0].SiteID = siteID;
            view.VideoPanels[0].CamIndex = 0;
            int profileID = 0;
            m_siteTree.OnRefreshEvent += (id, isVideoView) => profileID = id;
            m_siteTree.AddVideoView(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews, "0", view);
            Shown.WaitFor(() => profileID != 0);

            VideoViewXml.VideoView opened = null;
            m_siteTree.OnVideoViewChangedEvent += (videoView, rights, id) => opened = videoView;
            m_siteTree.RequestVideoView(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews, profileID.ToString());
            Shown.WaitFor(() => opened != null);
            Assert.Equal(view.Style, opened.Style);
            Assert.Equal(new[] { int.Parse(siteID), 0 }, new[] { int.Parse(opened.VideoPanels[0].SiteID), opened.VideoPanels[0].CamIndex });
        }

        private SiteManagementCtrl.FormAddSiteManually AddSiteForm()
        {
            Tree();
            var customers = m_siteTree.CustomerObjList();
            var form = new SiteManagementCtrl.FormAddSiteManually(m_siteManagementControl, null, m_ic, 1, 4, true, Global.SETTINGS_REGISTRY_PATH, true, customers, null, null, new CommonClass.SlinkManager());
            form.Show();
            Application.DoEvents();
            return form;
        }

        private string AddSite(string name, string serialNo)
        {
            string siteID = null;
            IC.VVInfoClient.SiteInsertedEvent inserted = (sender, id) => siteID = id;
            m_ic.OnSiteInsertedEvent += inserted;
            m_ic.AddSite(new SiteObj { Name = name, Phone = "127.0.0.1:1024", Serial_Num = serialNo, Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => siteID != null);
            m_ic.OnSiteInsertedEvent -= inserted;
            m_ic.InsertCameraNameList(siteID, new[] { "CAM 1" }, 1, new[] { true });
            m_ic.AddCameraAccess_Ctrl(siteID, "1", 0);
            return siteID;
        }

        private SiteObj[] StoredSites()
        {
            SiteObj[] sites = null;
            IC.VVInfoClient.SiteReceivedEvent callback = (sender, received) => sites = received;
            m_ic.OnSiteReceivedEvent += callback;
            m_ic.GetSite(callback);
            Shown.WaitFor(() => sites != null);
            m_ic.OnSiteReceivedEvent -= callback;
            return sites;
        }

        /// <summary>The user log's rows, as the local report asks for them.</summary>
        private IEnumerable<System.Data.DataRow> UserLog()
        {
            System.Data.DataSet log = null;
            IC.VVInfoClient.DataSetEvent received = (sender, command, dataSet) => log = dataSet;
            m_ic.OnDataSetEvent += received;
            m_ic.GetAllUserLog(1, UserFilter.NIL, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1));
            Shown.WaitFor(() => log != null);
            m_ic.OnDataSetEvent -= received;
            return log.Tables[0].Rows.Cast<System.Data.DataRow>();
        }

        private void RefreshSites()
        {
            bool received = false;
            CommonClass.SiteTreeViewManager.UpdateSiteObjEvent done = () => received = true;
            m_siteTree.OnUpdateSiteObjEvent += done;
            m_siteTree.UpdateSiteObj();
            Shown.WaitFor(() => received);
            m_siteTree.OnUpdateSiteObjEvent -= done;
        }

        /// <summary>The live site tree as the main form reloads it from the database.</summary>
        private TreeView Tree()
        {
            RefreshSites();
            bool received = false;
            CommonClass.SiteTreeViewManager.GetFullLiveTreeViewReceivedEvent done = () => received = true;
            m_siteTree.OnGetFullLiveTreeViewReceivedEvent += done;
            m_siteTree.GetFullLiveTreeView();
            Shown.WaitFor(() => received);
            m_siteTree.OnGetFullLiveTreeViewReceivedEvent -= done;
            var tree = new TreeView();
            m_siteTree.BuildSiteListNodes(tree);
            return tree;
        }

        private SDKContainer[] Containers(int count, SDKContainer.UnitTypes unitType)
        {
            var containers = new SDKContainer[count];
            for (int i = 0; i < count; i++)
            {
                var control = new AxGarraRex_VMS();
                ((ISupportInitialize)control).BeginInit();
                m_mainForm.Controls.Add(control);
                ((ISupportInitialize)control).EndInit();
                control.CreateControl();
                containers[i] = new SDKContainer { Handle = control, TvtHandle = control, SDKIndex = i, SDKOriType = SDKContainer.Type.GarraRexVMS, UnitType = unitType };
                containers[i].InitCallBack();
                // the recorder's control reports the idle state it starts in, which the live code waits for
                control.nxc_connect = false;
            }
            return containers;
        }

        private static Button ButtonOf(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button button = control as Button ?? ButtonOf(control, text);
                if (button != null && button.Text == text)
                    return button;
            }
            return null;
        }

    }
}
