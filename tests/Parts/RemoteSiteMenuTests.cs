using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Stubs.ActiveX;
using VV;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// The Remote site menu (Log, Playback video, Extract video) in VV's main window as
    /// Program runs it: two sites of the stand-in recorder's four cameras, stored as the add-site
    /// dialog stores them and connected, one of them selected as a user selects it; each item,
    /// enabled by the main window for the selected recorder site, acts on that site.
    /// </summary>
    [Collection("Forms")]
    public class RemoteSiteMenuTests : OwnDocuments
    {
        private MainForm m_form;
        private readonly List<string> m_siteIDs = new List<string>();

        public RemoteSiteMenuTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// Log > Connection Log... opens the remote event log of the selected site on its
        /// connection tab and asks that site's recorder (not the other's) for the log's first page,
        /// waiting for it; once the recorder has written it, the form lists the logins that recorder
        /// accepted when the sites connected, the administrator's at its address and at that time,
        /// and none of the other site's recorder. Export only, confirmed and saved under a typed
        /// name, writes those rows to that file under the log's name and period, and says so.
        /// </summary>
        [Fact]
        public void LogListsTheSelectedSitesRecorderLogins()
        {
            DateTime before = DateTime.Now;
            RemoteEventLogForm log = null;
            string title = null;
            int tab = -1;
            bool waited = false;
            List<string[]> rows = null;
            List<List<object[]>> requests = null;
            string file = Path.Combine(m_documents, "connections.csv");
            RunWithFrontGateSelected("eventServerLogToolStripMenuItem",
                (() => true, () =>
                {
                    Item("serverConnectionLogToolStripMenuItem").PerformClick();
                    waited = !Application.OpenForms.OfType<RemoteEventLogForm>().Single(f => f.Visible).Enabled;
                }),
                (() => (log = Application.OpenForms.OfType<RemoteEventLogForm>().FirstOrDefault(f => f.Visible)) != null && log.Enabled, () =>
                {
                    title = log.Text;
                    tab = Convert.ToInt32(Shown.Field<TabControl>(log, "TabControl").SelectedTab.Tag);
                    rows = Shown.Field<ListView>(log, "connectionListView").Items.Cast<ListViewItem>().Select(row => row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray()).ToList();
                    requests = m_siteIDs.Select(site => LiveControls(site).SelectMany(ComControlStandIn.CallsTo).Where(call => call.Key == "TS_request_trace_log").Select(call => call.Value).ToList()).ToList();
                    // Export only: Yes, then a file name typed in the save dialog and Save
                    using (VVStartTests.Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")),
                        box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick()))
                    using (VVStartTests.Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm"), dialog =>
                    {
                        var save = Shown.Field<SaveFileDialog>(log, "saveFileDialog");
                        Shown.Field<ComboBox>(save, "fileNameComboBox").Text = file;
                        Shown.Field<Button>(save, "openSaveButton").PerformClick();
                    }))
                        Shown.Field<Button>(log, "export_BTN").PerformClick();
                }),
                // the export's box says it is done
                (() => Application.OpenForms.OfType<AutoHideMessageBox>().Any(box => box.Text == "Remote Event Log" && Shown.Field<Label>(box, "messageLbl").Text.StartsWith("Export successfully!")), () => log.Close()));

            Assert.Equal("Remote event log - Front gate", title);
            Assert.Equal((int)SDKContainer.TraceLogType.CONNECTION, tab);
            Assert.Equal((int)SDKContainer.TraceLogType.CONNECTION, Convert.ToInt32(Assert.Single(requests[0])[0]));
            Assert.Empty(requests[1]);
            Assert.True(waited);
            // date, time, access media, type, IP, status, user name
            Assert.Contains(rows, row => row[3] == "Login" && row[4] == "127.0.0.1" && row[6] == "administrator"
                && DateTime.ParseExact(row[1] + " " + row[0], "HH:mm:ss dd/MM/yyyy", CultureInfo.InvariantCulture) >= before.AddSeconds(-1)
                && DateTime.ParseExact(row[1] + " " + row[0], "HH:mm:ss dd/MM/yyyy", CultureInfo.InvariantCulture) <= DateTime.Now);
            Assert.DoesNotContain(rows, row => row[4] == "127.0.0.2");
            // the export: its header, the last and the first rows' times and dates, the column names, each row
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Connection Event Log", lines[0]);
            Assert.Equal("From " + rows.Last()[1] + " " + rows.Last()[0] + "  To " + rows[0][1] + " " + rows[0][0], lines[1]);
            Assert.Equal("Date,Time,Access Media,Type,IP,Status,Username,", lines[2]);
            Assert.Equal(rows.Select(row => string.Join(",", row) + ","), lines.Skip(3));
        }

        /// <summary>
        /// Playback video switches to the playback view, which connects to the selected site's
        /// recorder and loads its recording log, showing its cameras.
        /// </summary>
        [Fact]
        public void PlaybackVideoLoadsTheSelectedSitesRecordingLog()
        {
            PlaybackViewManager playback = null;
            string site = null, address = null;
            bool playbackShown = false;
            IEnumerable<string> cameras = null;
            RunWithFrontGateSelected("sitePlaybackToolStripMenuItem",
                (() => true, () =>
                {
                    playback = Shown.Field<PlaybackViewManager>(m_form, "m_playbackViewManager");
                    // the recording log's path is fixed once per process, under the documents of the first test that made it
                    Directory.CreateDirectory(Path.GetDirectoryName((string)typeof(PlaybackViewManager).GetField("m_recordingLogFilePath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)));
                    Item("sitePlaybackToolStripMenuItem").PerformClick();
                }),
                (() => Shown.Field<bool>(playback, "m_isRecLogReady"), () =>
                {
                    site = playback.GetCurrentConnectedSiteID();
                    address = (string)ComControlStandIn.CallsTo((AxHost)Shown.Field<SDKContainer>(playback, "m_sdkContainer").Handle).Last(call => call.Key.StartsWith("TS_connect")).Value[0];
                    playbackShown = Shown.Field<TabControl>(m_form, "mainControlTabControl").SelectedTab == Shown.Field<TabPage>(m_form, "playbackViewTabPage");
                    cameras = Shown.Field<Control[]>(Shown.Field<Control>(m_form, "playbackLogCtrl"), "m_cameraIdxTextBox").Take(4).Select(c => c.Text).ToList();
                }));

            Assert.Equal(int.Parse(m_siteIDs[0]), int.Parse(site));
            Assert.Equal("127.0.0.1:5000", address);
            Assert.True(playbackShown);
            Assert.Equal(new[] { "CAM 1", "CAM 2", "CAM 3", "CAM 4" }, cameras);
        }

        /// <summary>
        /// Extract video opens the footage extraction of the selected site, on its four cameras.
        /// </summary>
        [Fact]
        public void ExtractVideoOpensTheSelectedSitesFootageExtraction()
        {
            Form extraction = null;
            string title = null;
            IEnumerable<string> cameras = null;
            RunWithFrontGateSelected("siteBackupToolStripMenuItem",
                (() => true, () => Item("siteBackupToolStripMenuItem").PerformClick()),
                (() => (extraction = Shown.Field<Form>(Shown.Field<PlaybackViewManager>(m_form, "m_playbackViewManager"), "m_remoteFootageExtractionWithResumeForm")) != null && extraction.Visible, () =>
                {
                    title = extraction.Text;
                    cameras = Shown.Field<CheckBox[]>(Shown.Field<object>(extraction, "footageExtractionCtrl"), "m_camCheckBoxList").Where(box => box.Enabled && box.Checked).Select(box => box.Text).ToList();
                    extraction.Close();
                }));

            Assert.Equal("Remote footage extraction - Front gate", title);
            Assert.Equal(new[] { "1", "2", "3", "4" }, cameras);
        }

        /// <summary>
        /// Runs VV's main window as Program runs it (VVStartTests.RunSteps): the administrator logs
        /// in; Front gate and Back door, each with the recorder's four cameras, are stored and
        /// connected from their group in the site tree (its Connect); Front gate, not the site
        /// selected then, is selected in the Connection info list as a user clicks its row; once
        /// the main window shows it selected and the Remote site menu's item enabled, the steps act.
        /// </summary>
        private void RunWithFrontGateSelected(string item, params (Func<bool> Ready, Action Act)[] steps)
        {
            m_form = new MainForm();
            TreeView tree = Shown.Field<TreeView>(m_form, "liveSiteSelectionTreeViewTreeView");
            ListView connections = Shown.Field<ListView>(m_form, "connectionStatusListView");
            Func<string> selected = () => Shown.Field<ConnectionStatusManager>(m_form, "m_connectionStatusManager").SelectedSiteID;
            Action<string> stored = id => m_siteIDs.Add(id);
            string before = null;
            VVStartTests.RunSteps(m_form, 90, new (Func<bool> Ready, Action Act)[]
            {
                (() => Shown.Field<bool>(m_form, "m_isUserLogined"), () => VVStartTests.StoreSite(m_form, stored)),
                (() => m_siteIDs.Count == 1, () => VVStartTests.StoreSite(m_form, stored, "Back door", "127.0.0.2:5000", "GX0002")),
                (() => m_siteIDs.Count == 2, () =>
                {
                    VVStartTests.ShowSite(m_form, m_siteIDs[0], 4, false);
                    VVStartTests.ShowSite(m_form, m_siteIDs[1], 4, false);
                }),
                (() => tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Count == 2, () =>
                {
                    tree.SelectedNode = tree.Nodes[0];
                    Item("directConnectSitetoolStripMenuItem").PerformClick();
                }),
                // the Connection info panel opened, with both sites listed
                (() => connections.Items.Count == 2 && !string.IsNullOrEmpty(selected()), () =>
                {
                    before = selected();
                    Shown.Field<Button>(Shown.Field<Control>(m_form, "siteStatusExpandablePanelCtrl"), "m_expandButton").PerformClick();
                }),
                (() => connections.Visible, () =>
                {
                    connections.Items.Cast<ListViewItem>().Single(row => Convert.ToInt32(row.Tag) == int.Parse(m_siteIDs[0])).Selected = true;
                    Shown.Click(connections);
                }),
                (() => Shown.Field<ToolStripLabel>(m_form, "toolStripLabelSelectedSiteName").Text == "Front gate:" && Item(item).Enabled, () => { }),
            }.Concat(steps).ToArray());
            Assert.Equal(int.Parse(m_siteIDs[1]), int.Parse(before));
        }

        private ToolStripMenuItem Item(string name)
        {
            return Shown.Field<ToolStripMenuItem>(m_form, name);
        }

        /// <summary>The live view's recorder controls that show the site.</summary>
        private IEnumerable<AxHost> LiveControls(string siteID)
        {
            var live = Shown.Field<ConnectionManager>(m_form, "m_liveConnectionManager");
            SDKContainer[] sdks = Shown.Field<SDKContainer[]>(m_form, "m_liveSdkContainer");
            return Enumerable.Range(0, sdks.Length).Where(i => live.GetSiteIDFromSDK(i) != "" && int.Parse(live.GetSiteIDFromSDK(i)) == int.Parse(siteID)).Select(i => (AxHost)sdks[i].Handle);
        }
    }
}
