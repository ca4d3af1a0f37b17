using System.Collections.Generic;
using System.Drawing;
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
    /// The live tile's menu: its recorder items, which the first commit offers for the
    /// recorder sites that every added site is, reached as a user reaches them, by a right click
    /// on a connected tile of VV's main window.
    /// </summary>
    [Collection("Forms")]
    public class LiveTileMenuTests : OwnDocuments
    {
        public LiveTileMenuTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// Camera image > Save image to PC on the third camera's tile shows the picture the
        /// recorder gives of that camera, and the viewer's Save writes it as a bitmap named after
        /// the site and the camera (numbered from 1) into the footage folder.
        /// </summary>
        [Fact]
        public void CameraImageOfATileIsSavedToThePC()
        {
            VVStartTests.RunWithASite(main => Connected(main, 4), (main, siteID) =>
            {
                // the footage folder the user chose in the system settings
                typeof(MainForm).GetField("m_defaultTempPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, m_documents);
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<PictureViewerForm>().FirstOrDefault(), viewer => viewer.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick()))
                using (VVStartTests.Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Saved"), box => box.Close()))
                {
                    Choose(main, 2, "referencePicToolStripMenuItem", "saveAsReferecePictureToolStripMenuItem");
                }
            }, 4);

            using (var picture = new Bitmap(Path.Combine(m_documents, "Snapshot_Front gate_cam_3.bmp")))
                Assert.Equal(new Size(704, 576), picture.Size);
        }

        /// <summary>
        /// With two sites connected (the second appended to the view from the site tree), Low
        /// video quality chosen on a tile of the first reaches that site's cameras only, and a 4:3
        /// video ratio chosen on another of its tiles is kept for it: its tiles' menu shows both,
        /// while the second site's tiles keep medium quality and the automatic ratio.
        /// </summary>
        [Fact]
        public void SiteVideoQualityAndRatioChosenOnATileAreKeptForItsSite()
        {
            int[] lowSent = null;
            bool[] firstSite = null, secondSite = null;
            VVStartTests.RunWithASite(main => Connected(main, 4), (main, siteID) =>
            {
                string second = null;
                VVStartTests.StoreSite(main, id => second = id, "Back door", "127.0.0.2:5000", "GX0002");
                Shown.WaitFor(() => second != null);
                VVStartTests.ShowSite(main, second, 4, false);
                TreeView tree = Shown.Field<TreeView>(main, "liveSiteSelectionTreeViewTreeView");
                Shown.WaitFor(() => tree.Nodes[0].Nodes.Count == 2);
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text.Trim() == "Back door");
                Shown.Field<ToolStripMenuItem>(main, "appendConnectSitetoolStripMenuItem").PerformClick();
                Shown.WaitFor(() => Connected(main, 8));

                Choose(main, 0, "siteVideoQualityToolStripMenuItem", "siteVideoQualityLowToolStripMenuItem");
                lowSent = Enumerable.Range(0, 8).Select(panel => ComControlStandIn.CallsTo(VideoInputTests.Tile(main, panel))
                    .Count(call => call.Key == "TS_set_quality" && (short)call.Value[0] == 0)).ToArray();
                Choose(main, 1, "toolStripMenuItemLiveVideoRatio", "toolStripMenuItemVideoRatio4To3");
                firstSite = Checked(main, 3, "siteVideoQualityLowToolStripMenuItem", "toolStripMenuItemVideoRatio4To3");
                secondSite = Checked(main, 4, "siteVideoQualityMediumToolStripMenuItem", "toolStripMenuItemVideoRatioAuto");
            }, 4);

            Assert.Equal(new[] { 1, 1, 1, 1, 0, 0, 0, 0 }, lowSent);
            Assert.Equal(new[] { true, true }, firstSite);
            Assert.Equal(new[] { true, true }, secondSite);
        }

        /// <summary>The first panels of the live view show cameras that are connected.</summary>
        internal static bool Connected(MainForm main, int panels)
        {
            var view = Shown.Field<VideoViewManager>(main, "m_liveVideoViewManager").GetCurrentVideoView();
            var live = Shown.Field<ConnectionManager>(main, "m_liveConnectionManager");
            return view.Count >= panels && Enumerable.Range(0, panels).All(panel => live.GetIsSDKConnected(view.VideoPanels[panel].SDKIndex));
        }

        /// <summary>
        /// A right click on the tile of the live view's panel opens its menu, where the items of
        /// the path (an item, then its sub-items) are shown and enabled; the last is clicked.
        /// </summary>
        internal static void Choose(MainForm main, int panel, params string[] path)
        {
            ContextMenuStrip menu = Open(main, panel);
            foreach (string name in path)
                Assert.True(Shown.Field<ToolStripMenuItem>(main, name).Available && Shown.Field<ToolStripMenuItem>(main, name).Enabled, name);
            Shown.Field<ToolStripMenuItem>(main, path.Last()).PerformClick();
            menu.Close();
        }

        /// <summary>Whether the items of the menu that a right click on the panel's tile opens are checked.</summary>
        private static bool[] Checked(MainForm main, int panel, params string[] names)
        {
            ContextMenuStrip menu = Open(main, panel);
            bool[] items = names.Select(name => Shown.Field<ToolStripMenuItem>(main, name).Checked).ToArray();
            menu.Close();
            return items;
        }

        private static ContextMenuStrip Open(MainForm main, int panel)
        {
            var menu = Shown.Field<ContextMenuStrip>(main, "liveVideoPanelContextMenuStrip");
            VideoInputTests.RightClick(main, panel);
            Shown.WaitFor(() => menu.Visible);
            return menu;
        }
    }
}
