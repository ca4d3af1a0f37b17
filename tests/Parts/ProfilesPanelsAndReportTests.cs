using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarraRex.Objects;
using Stubs.ActiveX;
using VV;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// Connection profiles, the global event panel, the local report and the snapshot forms:
    /// VV's main window as Program runs it, the administrator logged in and
    /// one site of one camera connected (the recorder behind the ActiveX stand-in), on a copy of
    /// the database IC.exe makes, in common documents of each test's own; and the forms the main
    /// window opens.
    /// </summary>
    [Collection("Forms")]
    public class ProfilesPanelsAndReportTests : OwnDocuments
    {
        private MainForm m_form;
        private string m_siteID;

        public ProfilesPanelsAndReportTests(IcStart start) : base(start)
        {
        }

        public override void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace != "System.Windows.Forms").ToList())
                form.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Connection profiles: the save button beside the layout buttons opens its dialog on the
        /// group's folders; its OK stores the current view as a profile, which the profile tree's
        /// double click opens again, connecting its site.
        /// </summary>
        [Fact]
        public void CurrentViewSavedAsAProfileOpensAgain()
        {
            var tree = Field<CommonClass.SiteTreeViewManager>("m_siteTreeViewManager");
            Func<string, VideoViewNode> node = name => (tree.GetGroupVideoViewNodes() ?? new VideoViewNode[0]).FirstOrDefault(n => n.name == name);
            Func<AddCurrentVideoViewForm> dialog = () => Application.OpenForms.OfType<AddCurrentVideoViewForm>().FirstOrDefault(f => f.Visible);
            var views = Field<TreeView>("liveViewListTreeView");
            string reconnected = null;

            RunWithASiteConnected(
                // the folder the dialog's "Add group" makes
                (() => true, () => tree.MakeFolder(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews, CommonClass.SiteTreeViewManager.RootNodeIndex.ToString(), "Entrance")),
                (() => node("Entrance") != null && Field<Button>("m_saveVideoViewBtn").Enabled, () => Field<Button>("m_saveVideoViewBtn").PerformClick()),
                // the folder clicked, and OK
                (() => dialog() != null && Find(Shown.Field<TreeView>(dialog(), "liveViewListTreeView").Nodes, "Entrance") != null, () =>
                {
                    var folders = Shown.Field<TreeView>(dialog(), "liveViewListTreeView");
                    folders.SelectedNode = Find(folders.Nodes, "Entrance");
                    Shown.Field<Button>(dialog(), "okBtn").PerformClick();
                }),
                // not the profile of the next login
                (() => Box("Use this profile when login software?") != null, () => Box("Use this profile when login software?").Controls.OfType<Button>().First(b => b.Text == "No").PerformClick()),
                (() => node("Profile1") != null && Find(views.Nodes, "Profile1") != null, () =>
                {
                    views.SelectedNode = Find(views.Nodes, "Profile1");
                    Invoke(m_form, "liveViewListTreeView_DoubleClick", views);
                }),
                // the live view's sites disconnected, and the profile's connected
                (() => !Live().GetIsSDKConnected(0), () => { }),
                (() => Live().GetIsSDKConnected(0), () => reconnected = Live().GetSiteIDFromSDK(0)));

            Assert.Equal("Profile1", Field<VideoViewXml.VideoView>("m_lastConnectionProfileVideoView").Name);
            Assert.Equal(int.Parse(m_siteID), int.Parse(reconnected));
        }

        /// <summary>
        /// Playback: past the log's keep-alive (30 s, here shortened), the playback control's Stop
        /// still stops the recorder's playback and the log comes back.
        /// </summary>
        [Fact]
        public void StopEndsAPlaybackThatRanPastTheKeepAlive()
        {
            var playback = Field<PlaybackViewManager>("m_playbackViewManager");
            Func<string> state = () => Shown.Field<object>(playback, "m_currentState").ToString();
            var keepAlive = Shown.Field<System.Timers.Timer>(playback, "m_keepAliveTimer");
            DateTime played = DateTime.MaxValue;
            var recorder = (AxHost)Shown.Field<SDKContainer>(playback, "m_sdkContainer").Handle;
            // the recording log's path is fixed once per process, under the documents of the first
            // playback view made (maybe another test's, gone)
            Directory.CreateDirectory(Path.GetDirectoryName((string)typeof(PlaybackViewManager).GetField("m_recordingLogFilePath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)));

            RunWithASiteConnected(
                (() => true, () =>
                {
                    keepAlive.Interval = 1000;
                    playback.StartLoadLog(m_siteID, -1);
                }),
                (() => Shown.Field<bool>(playback, "m_isRecLogReady"), () => playback.StartPlayback()),
                (() => state() == "DoPlayback", () => played = DateTime.Now),
                (() => DateTime.Now > played.AddMilliseconds(1500), () => Invoke(Shown.Field<object>(playback, "m_playbackCtrl"), "btnStopPlayback_Click")),
                (() => state() == "None" && ComControlStandIn.CallsTo(recorder).Any(call => call.Key == "TS_stop_playback"), () => { }));
        }

        /// <summary>
        /// The global event panel, started with the main window, samples the machine's CPU and
        /// free memory; an alarm of the connected site enables its Clear button, and the main
        /// window shows the alarm and starts its sound.
        /// </summary>
        [Fact]
        public void EventPanelShowsTheMachineAndTheSitesAlarm()
        {
            var panel = Field<GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl>("globalEventIndicatorCtrl");

            RunWithASiteConnected(
                // the panel samples the machine every 20th tick: ticks of 10 ms in place of 1 s
                (() => true, () => Shown.Field<Timer>(panel, "updateInfoTimer").Interval = 10),
                (() => Shown.Field<int>(panel, "m_ramAvailable") > 0, () =>
                    ComControlStandIn.Report((AxHost)Field<SDKContainer[]>("m_liveSdkContainer")[0].Handle, "nx_on_event",
                        (int)FenriNia.FenriNia.EventTypes.Alarm, 1, (int)FenriNia.FenriNia.EventStatus.Triggering, DateTime.Now.ToString("HH:mm:ss dd/MM/yyyy"), 0, 0)),
                (() => Field<ToolStripButton>("toolStripButtonClearEvents").Visible, () => { }));

            Assert.InRange(Shown.Field<int>(panel, "m_ramAvailable"), 1, 1 << 24);
            Assert.True(Shown.Field<Button>(panel, "btnClearEvent").Enabled);
            Assert.True(Shown.Field<bool[]>(Field<object>("m_alarmSoundController"), "m_alarmSourceState")[0]);
        }

        /// <summary>
        /// The local report (Report > Report...): the site log shows a connection's site and user
        /// by name and its status and type as IC's report reads them, in a grid inside the window:
        /// IC's site log report decodes a status with ParseStatusCode, which names no user
        /// connection state, so a connection started reads as its code.
        /// </summary>
        [Fact]
        public void LocalReportReadsAsText()
        {
            var ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            string groupID = IcStart.LogIn(ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            ic.OnSiteInsertedEvent += (sender, id) => m_siteID = id;
            ic.AddSite(new SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => m_siteID != null);
            ic.AddCameraAccess_Ctrl(m_siteID, groupID, 0);
            var tree = new CommonClass.SiteTreeViewManager(ic);
            tree.SetGroupID(groupID);
            bool sitesReceived = false;
            tree.OnUpdateSiteObjEvent += () => sitesReceived = true;
            tree.UpdateSiteObj();
            Shown.WaitFor(() => sitesReceived);
            // as a site's connection is logged when it starts
            ic.LogUserConnection(m_siteID, UserConnectionState.Connecting, UserConnectionType.Direct, "");
            using (var report = new SystemLogForm(ic, tree, null, false, false, false, false))
            {
                report.Show();
                report.Controls.OfType<Button>().Single().PerformClick();

                DataGridView grid = report.Controls.OfType<DataGridView>().Single();
                Shown.WaitFor(() => grid.Rows.Count > 0);
                DataGridViewRow row = grid.Rows[0];
                Assert.Equal(new[] { "Front gate", "administrator", "201", "Direct Connection" }, new[] { "Site", "User", "Status", "Type" }.Select(column => row.Cells[column].Value));
                Assert.True(report.ClientRectangle.Contains(grid.Bounds));
            }
            ic.DisconnectLocalDatabase();
        }

        /// <summary>The snapshot and on-screen data forms show every control inside the window.</summary>
        [Fact]
        public void SnapshotAndOnScreenHistoryShowAllTheirControls()
        {
            foreach (Form form in new Form[] { new PictureViewerForm(), new OnScreenHistoryForm() })
            {
                using (form)
                {
                    form.Show();
                    Assert.All(form.Controls.Cast<Control>(), control => Assert.True(form.ClientRectangle.Contains(control.Bounds), control.Text + " " + control.Bounds));
                }
            }
        }

        /// <summary>
        /// The on-screen data settings report no colour change for the white or black they were
        /// given, and a change once the other of the two is picked.
        /// </summary>
        [Fact]
        public void OnScreenSettingsReportAColourChangeOnlyWhenAnotherIsPicked()
        {
            using (var form = new OnScreenSettingsForm(new System.Collections.Generic.List<VV.Face.LiveFacePanelManager>(), new System.Collections.Generic.List<VV.Face.PlaybackFacePanelManager>()))
            {
                form.SetColor((int)OnScreenSettingsForm.TextColor.WHITE);
                bool white = form.CheckColorChanged();
                form.SetColor((int)OnScreenSettingsForm.TextColor.BLACK);
                bool black = form.CheckColorChanged();
                Shown.Field<RadioButton>(form, "whiteRadioButton").Checked = true;

                Assert.Equal(new[] { false, false, true }, new[] { white, black, form.CheckColorChanged() });
            }
        }

        /// <summary>
        /// Runs the main window as Program runs it: the administrator logs in, a site of one camera
        /// is stored and quick-connected; then each step runs once its condition holds, and System >
        /// Exit, confirmed, ends the program.
        /// </summary>
        private void RunWithASiteConnected(params (Func<bool> Ready, Action Act)[] steps)
        {
            m_form = m_form ?? new MainForm();
            VVStartTests.RunSteps(m_form, 90, new (Func<bool> Ready, Action Act)[]
            {
                (() => Field<bool>("m_isUserLogined"), () => VVStartTests.StoreSite(m_form, id => m_siteID = id)),
                (() => m_siteID != null, () => VVStartTests.ShowSite(m_form, m_siteID, 1, true)),
                (() => Live().GetIsSDKConnected(0), () => { }),
            }.Concat(steps).ToArray());
        }

        /// <summary>The message box shown whose text starts so, and that has a Yes button.</summary>
        private static Form Box(string text)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && Shown.Field<string>(f, "msgbox_text").StartsWith(text) && f.Controls.OfType<Button>().Any(b => b.Text == "Yes"));
        }

        private ConnectionManager Live()
        {
            return Field<ConnectionManager>("m_liveConnectionManager");
        }

        /// <summary>A field of the main window, made as Program makes it on the test's documents.</summary>
        private T Field<T>(string name)
        {
            m_form = m_form ?? new MainForm();
            return Shown.Field<T>(m_form, name);
        }

        /// <summary>A handler or method of the owner, as its control's event or its own code calls it.</summary>
        private static void Invoke(object owner, string handler, object sender = null)
        {
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(owner, method.GetParameters().Length == 0 ? null : new[] { sender ?? owner, EventArgs.Empty });
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text.Trim() == text ? node : Find(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
