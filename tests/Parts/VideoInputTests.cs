using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxMeldeLin;
using Stubs.ActiveX;
using VV;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// Keys, mouse buttons and drops on the recorders' video in VV's main form as
    /// Program runs it, logged in as the administrator with a site stored in IC's database; the
    /// recorders' windows are the ActiveX stand-in's, which take the input as the X server hands
    /// it to them.
    /// </summary>
    [Collection("Forms")]
    public class VideoInputTests : OwnDocuments
    {
        private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_CHAR = 0x102, WM_RBUTTONDOWN = 0x204, WM_RBUTTONUP = 0x205;
        private const int VK_ESCAPE = 0x1B;
        /// <summary>The time the playback video menu's tests play from: 17:00 yesterday.</summary>
        private static readonly DateTime PlayedFrom = DateTime.Today.AddDays(-1).AddHours(17);
        private VV.MainForm m_form;
        private string m_siteID;
        private DateTime m_playClicked;

        public VideoInputTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// In full screen (the toolbar's button), Esc brings the live view back to the main window;
        /// the key, which the form first offers its controls as a mnemonic, leaves VV running.
        /// </summary>
        [Fact]
        public void EscLeavesFullScreen()
        {
            Run(
                Step(() => true, () => Shown.Field<ToolStripSplitButton>(m_form, "fullScreenToolStripButton").PerformButtonClick()),
                Step(() => LiveView().GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen, () =>
                {
                    Activate(Application.OpenForms.OfType<PopUpPanelCtrlEx.PopUpFormEx>().Single(f => f.Visible));
                    Post(WM_KEYDOWN, VK_ESCAPE);
                    Post(WM_CHAR, VK_ESCAPE);
                }),
                Step(() => LiveView().GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen, () => Post(WM_KEYUP, VK_ESCAPE)));
        }

        /// <summary>
        /// A right click on the second tile, which shows a connected site, selects the tile and
        /// opens the menu that the main window's handler makes for a connected tile.
        /// </summary>
        [Fact]
        public void RightClickSelectsTheTileAndOpensItsMenu()
        {
            ContextMenuStrip menu = null;
            Color frame = Color.Empty;
            int selected = -1;
            string[] items = null;
            Run(
                Step(() => true, () => Drop(1)),
                Step(() => Live().GetIsSDKConnected(SdkIndex(1)), () => RightClick(m_form, 1)),
                Step(() => (menu = Shown.Field<ContextMenuStrip>(m_form, "liveVideoPanelContextMenuStrip")).Visible, () =>
                {
                    frame = Tile(m_form, 1).Parent.Parent.BackColor;
                    selected = Shown.Field<int>(Shown.Field<object>(m_form, "m_selectedSDKInfo"), "selectedSDKIndex") - SdkIndex(1);
                    items = menu.Items.OfType<ToolStripMenuItem>().Where(i => i.Available).Take(2).Select(i => i.Text).ToArray();
                    menu.Close();
                }));

            Assert.Equal(Color.Yellow, frame);
            Assert.Equal(0, selected);
            Assert.Equal(new[] { "Remove cam", "Remove site" }, items);
        }

        /// <summary>A site dragged from the site tree onto the second tile connects there.</summary>
        [Fact]
        public void SiteDroppedOnATileConnectsThere()
        {
            Run(
                Step(() => true, () => Drop(1)),
                Step(() => Live().GetIsSDKConnected(SdkIndex(1)), () => { }));

            Assert.Equal(int.Parse(m_siteID), int.Parse(LiveView().GetCurrentVideoView().VideoPanels[1].SiteID));
        }

        /// <summary>
        /// In playback, a right click on the video opens the playback video menu; its bookmark item
        /// stores a bookmark of the site with the name given, at the time of the frame played: the
        /// time played from, on by the time it has played. Listed in the playback site list, the
        /// bookmark's "Go to the log" asks the recorder for the log around that time.
        /// </summary>
        [Fact]
        public void PlaybackVideoMenuAddsABookmark()
        {
            DateTime asked = default(DateTime);
            object[] logBefore = null, logAsked = null;
            Func<object[]> lastLogAsked = () => ComControlStandIn.CallsTo(Shown.Field<AxHost>(m_form, "m_playbackAxGarraRex_VMS")).LastOrDefault(call => call.Key == "TS_request_recording_log").Value;
            Func<TreeView> playbackSites = () => Shown.Field<TreeView>(m_form, "playbackViewListTreeView");
            Func<TreeNode> bookmarkNode = () => Nodes(playbackSites().Nodes).FirstOrDefault(n => n.Text.Trim() == "Gate opened");
            Run(PlaybackVideoMenu(() => Shown.Field<ToolStripMenuItem>(m_form, "bookmarkRecLogToolStripMenuItem").PerformClick()).Concat(new[]
            {
                Step(() => Application.OpenForms.OfType<AddBookMark>().Any(), () =>
                {
                    asked = DateTime.Now;
                    AddBookMark form = Application.OpenForms.OfType<AddBookMark>().Single();
                    Shown.Field<TextBox>(form, "m_textBoxName").Text = "Gate opened";
                    form.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                }),
                // the bookmarks as the site tree holds them once IC's reply to the insertion's reload
                // comes, and its node in the playback site list, right clicked, then Go to the log
                Step(() => (SiteTree().GetBookMark() ?? new GarraRex.Objects.BookMarkObj[0]).Any(b => b.name == "Gate opened") && bookmarkNode() != null, () =>
                {
                    logBefore = lastLogAsked();
                    typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(playbackSites(), new object[] { new TreeNodeMouseClickEventArgs(bookmarkNode(), MouseButtons.Right, 1, 10, 10) });
                    Shown.Field<ToolStripMenuItem>(m_form, "bookmarkLoadLogToolStripMenuItem").PerformClick();
                    Shown.Field<ContextMenuStrip>(m_form, "playbackTreeViewContextMenuStrip").Close();
                }),
                Step(() => (logAsked = lastLogAsked()) != logBefore, () => { }),
            }).ToArray());

            GarraRex.Objects.BookMarkObj bookmark = SiteTree().GetBookMark().Single();
            Assert.Equal(int.Parse(m_siteID), int.Parse(bookmark.siteID));
            // played for the two seconds waited, less what the Play click did before the recorder
            // started (under a second), and at most from the Play click to the bookmark asked
            Assert.InRange(bookmark.startTime, PlayedFrom.AddSeconds(1), PlayedFrom + (asked - m_playClicked));
            // the log of minutes (type 0) that holds the bookmark's time in its middle
            Assert.Equal(0, Convert.ToInt32(logAsked[1]));
            Assert.Equal(bookmark.startTime.AddMinutes(-Global.MAX_NUM_OF_RECORDING_LOG / 2).ToString("HH:mm:ss dd/MM/yyyy"), logAsked[0]);
        }

        /// <summary>
        /// In playback, the video menu's Save picture shows the picture the recorder gives of the
        /// selected camera, and the viewer's Save, within the viewer, writes it as a bitmap named
        /// after the site and the camera (numbered from 1) into the footage folder.
        /// </summary>
        [Fact]
        public void PlaybackVideoMenuSavesAPicture()
        {
            bool inReach = false;
            Run(PlaybackVideoMenu(() =>
            {
                // the footage folder the user chose in the system settings
                typeof(VV.MainForm).GetField("m_defaultTempPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_form, m_documents);
                Shown.Field<ToolStripMenuItem>(m_form, "savePlayBackPictureToolStripMenuItem").PerformClick();
            }).Concat(new[]
            {
                Step(() => Application.OpenForms.OfType<PictureViewerForm>().Any(), () =>
                {
                    PictureViewerForm viewer = Application.OpenForms.OfType<PictureViewerForm>().Single();
                    Button save = viewer.Controls.OfType<Button>().Single(b => b.Text == "Save");
                    inReach = viewer.ClientRectangle.Contains(save.Bounds);
                    save.PerformClick();
                }),
                Step(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Saved"), () => Application.OpenForms.Cast<Form>().Single(f => f.Text == "Saved").Close()),
            }).ToArray());

            Assert.True(inReach);
            using (var picture = new Bitmap(Path.Combine(m_documents, "Snapshot_Front gate_cam_1.bmp")))
                Assert.Equal(new Size(704, 576), picture.Size);
        }

        /// <summary>
        /// The site dropped on the first tile is played back from its recording log (its live
        /// menu's Playback, then, 17:00 yesterday chosen in the log, the log's Play), and after two
        /// seconds of play a right click on the video opens the playback video menu, whose item
        /// the choice clicks.
        /// </summary>
        private (Func<bool> Ready, Action Act)[] PlaybackVideoMenu(Action choice)
        {
            PlaybackViewManager playback = null;
            Control video = null;
            return new[]
            {
                Step(() => true, () => Drop(0)),
                Step(() => Live().GetIsSDKConnected(SdkIndex(0)), () => RightClick(m_form, 0)),
                Step(() => Shown.Field<ContextMenuStrip>(m_form, "liveVideoPanelContextMenuStrip").Visible, () =>
                {
                    playback = Shown.Field<PlaybackViewManager>(m_form, "m_playbackViewManager");
                    // the recording log's path is fixed once per process, under the documents of the first test that made it
                    Directory.CreateDirectory(Path.GetDirectoryName((string)typeof(PlaybackViewManager).GetField("m_recordingLogFilePath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)));
                    Shown.Field<ToolStripMenuItem>(m_form, "livePlaybackToolStripMenuItem").PerformClick();
                }),
                Step(() => Shown.Field<Control>(m_form, "playbackLogCtrl").Visible && Shown.Field<object>(playback, "m_currentState").ToString() == "None", () =>
                {
                    // the time chosen as a click on the log chooses it: the log's selected time changed
                    Shown.Field<PlaybackLogCtrl>(m_form, "playbackLogCtrl").SetSearchDateTime(PlayedFrom);
                    m_playClicked = DateTime.Now;
                    Shown.Field<ToolStripMenuItem>(m_form, "recordingLogPlayToolStripMenuItem").PerformClick();
                }),
                Step(() => (video = Shown.Field<Control>(m_form, "m_playbackAxGarraRex_VMS")).Visible && DateTime.Now - m_playClicked > TimeSpan.FromSeconds(2),
                    () => Click(video, WM_RBUTTONDOWN, WM_RBUTTONUP)),
                Step(() => Shown.Field<ContextMenuStrip>(m_form, "playbackVideoPanelContextMenuStrip").Visible, choice),
            };
        }

        private static (Func<bool> Ready, Action Act) Step(Func<bool> ready, Action act)
        {
            return (ready, act);
        }

        /// <summary>
        /// Runs VV's main form as Program does (VVStartTests.RunSteps): the administrator logs in, a
        /// site with one camera is stored and the site tree reloaded, then the steps act.
        /// </summary>
        private void Run(params (Func<bool> Ready, Action Act)[] steps)
        {
            m_form = new VV.MainForm();
            VVStartTests.RunSteps(m_form, 60, new[]
            {
                Step(() => (bool)Shown.Field<object>(m_form, "m_isUserLogined"), () => VVStartTests.StoreSite(m_form, id => m_siteID = id)),
                Step(() => m_siteID != null, () => VVStartTests.ShowSite(m_form, m_siteID, 1, false)),
                Step(() => SiteNode() != null, () => { }),
            }.Concat(steps).ToArray());
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Nodes(node.Nodes)));
        }

        private CommonClass.SiteTreeViewManager SiteTree()
        {
            return Shown.Field<CommonClass.SiteTreeViewManager>(m_form, "m_siteTreeViewManager");
        }

        private ConnectionManager Live()
        {
            return Shown.Field<ConnectionManager>(m_form, "m_liveConnectionManager");
        }

        private VideoViewManager LiveView()
        {
            return Shown.Field<VideoViewManager>(m_form, "m_liveVideoViewManager");
        }

        private TreeNode SiteNode()
        {
            TreeView tree = Shown.Field<TreeView>(m_form, "liveSiteSelectionTreeViewTreeView");
            return tree.Nodes.Count > 0 ? tree.Nodes[0].Nodes.Cast<TreeNode>().FirstOrDefault() : null;
        }

        private int SdkIndex(int panel)
        {
            return LiveView().GetCurrentVideoView().VideoPanels[panel].SDKIndex;
        }

        /// <summary>The recorder control shown in the tile of the live view's panel.</summary>
        internal static AxGarraRex_VMS Tile(VV.MainForm main, int panel)
        {
            int sdkIndex = Shown.Field<VideoViewManager>(main, "m_liveVideoViewManager").GetCurrentVideoView().VideoPanels[panel].SDKIndex;
            return Shown.Field<AxGarraRex_VMS[]>(main, "m_liveAxGarraRex_VMS")[sdkIndex];
        }

        /// <summary>A right click on the tile of the live view's panel, in the recorder's window that it shows.</summary>
        internal static void RightClick(VV.MainForm main, int panel)
        {
            Click(Tile(main, panel), WM_RBUTTONDOWN, WM_RBUTTONUP);
        }

        /// <summary>
        /// The site node dropped on the tile, as the tree's drag hands it on (the text
        /// SiteTreeViewManager.DoSiteDragDrop drags) and the X server's drop reaches the tile's window.
        /// </summary>
        private void Drop(int panel)
        {
            TreeNode node = SiteNode();
            string sep = CommonClass.SiteTreeViewManager.TagSeparator;
            string text = CommonClass.SiteTreeViewManager.TreeNodeString + sep + node.Level + sep + node.Tag + sep + 0;
            Point point = Tile(m_form, panel).PointToScreen(new Point(10, 10));
            var drag = new DragEventArgs(new DataObject(text), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.None);
            foreach (string name in new[] { "OnDragEnter", "OnDragDrop" })
                typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tile(m_form, panel), new object[] { drag });
        }

        /// <summary>A mouse button pressed and released in the window, as the X server's input reaches it.</summary>
        private static void Click(Control window, int down, int up)
        {
            MethodInfo send = XplatUI().GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(Message).MakeByRefType() }, null);
            foreach (int msg in new[] { down, up })
                send.Invoke(null, new object[] { Message.Create(window.Handle, msg, IntPtr.Zero, (IntPtr)((10 << 16) | 10)) });
        }

        /// <summary>A key message posted to the active window, as the X server's keyboard input comes.</summary>
        private void Post(int msg, int key)
        {
            Type msgType = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = XplatUI().GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            post.Invoke(null, new object[] { (Form.ActiveForm ?? m_form).Handle, Enum.ToObject(msgType, msg), (IntPtr)key, IntPtr.Zero });
        }

        /// <summary>
        /// Makes the form the active window, as a window manager does (the test host runs none): the
        /// root window's _NET_ACTIVE_WINDOW, which Mono reads for Form.ActiveForm.
        /// </summary>
        private static void Activate(Form form)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            Type mode = typeof(Control).Assembly.GetType("System.Windows.Forms.PropertyMode");
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            MethodInfo change = x11.GetMethod("XChangeProperty", flags, null, new[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(int), mode, typeof(IntPtr).MakeByRefType(), typeof(int) }, null);
            // a window (XA_WINDOW), in 32-bit items, replacing the one there
            change.Invoke(null, new object[] { x11.GetField("DisplayHandle", flags).GetValue(null), x11.GetField("RootWindow", flags).GetValue(null), x11.GetField("_NET_ACTIVE_WINDOW", flags).GetValue(null), (IntPtr)33, 32, Enum.ToObject(mode, 0), form.Handle, 1 });
        }

        private static Type XplatUI()
        {
            return typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        }
    }
}
