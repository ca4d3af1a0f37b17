/*
 * Tests of the siteMAP and patrol screens. Each test instance swaps in its own temporary documents
 * folder through the fixture and restores the previous one in Dispose. Most tests first call
 * Start, which logs a client into the copied database, adds one site with four cameras, loads the
 * site tree and begins answering message boxes. ShowDialog and Application.Run block the test
 * thread, so the user's steps are queued beforehand as When timers that fire from inside those
 * message loops. A failing step is stored in m_failure and closes every form, and Rethrow after
 * the loop turns it into the test's failure. Message box texts collected in m_boxes are what many
 * assertions check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarraRex.Objects;
using VV;
using VV.SiteMapCtrl;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// VV's siteMAP and patrol screens, opened as the main window's handlers open them once the
    /// licence check has passed, on a copy of the database IC.exe makes, with one site of four
    /// cameras.
    /// </summary>
    [Collection("Forms")]
    public class SiteMapPatrolTests : IDisposable, IClassFixture<IcStart>
    {
        /// <summary>
        /// A random file name under the temp path gives each test instance a folder of its own, so
        /// tests never see each other's maps or databases.
        /// </summary>
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "i13docs" + Path.GetRandomFileName());
        /// <summary>
        /// Whatever UseDocuments returned, kept only to hand back to RestoreDocuments in Dispose.
        /// </summary>
        private readonly object m_previousDocuments;
        /// <summary>
        /// Texts of the answered message boxes, in the order they were answered; tests compare the
        /// whole list, search it, or take its last entry.
        /// </summary>
        private readonly List<string> m_boxes = new List<string>();
        /// <summary>
        /// The first exception thrown by a When step; the ?? in When keeps it, so a later failure
        /// caused by the closed dialogs does not replace it.
        /// </summary>
        private Exception m_failure;
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs, so its 100 ms ticks reach
        /// message boxes only from inside ShowDialog, Application.Run or a modal box's own loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_boxTimer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Set by Start; Dispose disconnects its local database only when it is not null.
        /// </summary>
        private IC.VVInfoClient m_ic;
        private CommonClass.SiteTreeViewManager m_tree;
        /// <summary>
        /// m_siteID is filled asynchronously by the OnSiteInsertedEvent handler that Start adds,
        /// and Start waits for it.
        /// </summary>
        private string m_groupID, m_siteID;
        /// <summary>
        /// Small and large icon lists handed to the screens; Start adds four blank 16x16 and 64x64
        /// images to them.
        /// </summary>
        private readonly ImageList m_images = new ImageList(), m_bigImages = new ImageList();

        public SiteMapPatrolTests(IcStart start)
        {
            // Points the fixture at this instance's folder before any test body runs.
            m_previousDocuments = start.UseDocuments(m_documents);
        }

        /// <summary>
        /// Runs after every test, passed or failed, so forms left open by a failure do not reach
        /// the next test.
        /// </summary>
        public void Dispose()
        {
            m_boxTimer.Dispose();
            // The list is copied first because disposing a form removes it from
            // Application.OpenForms during the enumeration.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            if (m_ic != null)
                m_ic.DisconnectLocalDatabase();
            // Done last, after the forms and the database connection have been closed.
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        /// <summary>
        /// With no licence, the main window keeps both siteMAP items disabled and their handlers
        /// open nothing; the site matrix button belongs to the Professional edition and is hidden.
        /// </summary>
        [Fact]
        public void SiteMapItemsOfTheMainWindowStayClosedWithoutALicence()
        {
            // The main window runs the full start here: login form, licence check and menus,
            // driven only by When timers.
            var main = new MainForm();
            bool[] enabled = null;
            bool opened = true, matrixShown = true;
            // Each When timer sits in a using so that it is disposed at the end even if its
            // condition never held; disposing one that already disposed itself does no harm.
            using (When(() => Application.OpenForms.OfType<UserLoginForm>().Any(l => Shown.Field<Button>(l, "loginBtn").Visible), () =>
            {
                Form login = Application.OpenForms.OfType<UserLoginForm>().First();
                Shown.Field<TextBox>(login, "usernameTextBox").Text = "administrator";
                Shown.Field<TextBox>(login, "passwordTextBox").Text = "000000";
                // Login as administrator with password 000000, the credentials the copied database
                // accepts in these tests.
                Shown.Field<Button>(login, "loginBtn").PerformClick();
            }))
            using (When(() => Shown.Field<bool>(main, "m_isUserLogined"), () =>
            {
                // Read before the handlers run, so the assertion sees the state the login left.
                enabled = new[] { Shown.Field<ToolStripMenuItem>(main, "siteMapToolStripMenuItem").Enabled, Shown.Field<ToolStripMenuItem>(main, "siteMapViewerToolStripMenuItem").Enabled };
                // The click handlers are called directly by reflection rather than through the
                // disabled items, so the test checks that the handlers themselves open nothing.
                Invoke(main, "sitemapManagementToolStripMenuItem_Click", main, EventArgs.Empty);
                Invoke(main, "sitemapViewerToolStripMenuItem_Click", main, EventArgs.Empty);
                // Gives any form the handlers might have opened time to show before the check
                // below.
                Shown.Pump(500);
                // Both the management form and the viewer count; a form that exists but is hidden
                // does not.
                opened = Application.OpenForms.Cast<Form>().Any(f => (f is SiteMapForm || f is SiteMapViewer) && f.Visible);
                matrixShown = Shown.Field<ToolStripButton>(main, "siteMatrixToolStripButton").Visible;
                // Exit asks for confirmation; the next When answers it.
                Shown.Field<ToolStripMenuItem>(main, "systemExitToolStripMenuItem").PerformClick();
            }))
            using (When(() => Application.OpenForms.Cast<Form>().Any(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")), () =>
                Application.OpenForms.Cast<Form>().First(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")).Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick()))
            using (var watchdog = new System.Windows.Forms.Timer { Interval = 90000 })
            {
                watchdog.Tick += (s, e) => Application.ExitThread();
                watchdog.Start();
                // Blocks until the main window closes or ExitThread is called; every When above
                // runs inside this loop.
                Application.Run(main);
                // Turns a failed step into the test's failure before the asserts read half-filled
                // results.
                Rethrow();
            }

            Assert.Equal(new[] { false, false }, enabled);
            Assert.False(opened);
            Assert.False(matrixShown);
        }

        [Fact]
        public void MapMadeFromAnImageWithACameraAndATextIsSaved()
        {
            Start();
            MakeMap();

            // The first map saved gets ID 1, stored as the eight-digit folder 00000001; later
            // tests refer to the same map as "1".
            string folder = Path.Combine(m_documents, "sureSIGHTVV", "Sitemap", "00000001");
            // Sorted by name so the assertion does not depend on the order the file system lists
            // them.
            Assert.Equal(new[] { "bitmap", "datafile", "preview" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // The text placed by MakeMap is written into the datafile as plain text.
            Assert.Contains("Main entrance", File.ReadAllText(Path.Combine(folder, "datafile")));
        }

        [Fact]
        public void SavedMapReopensInTheViewerAndItsCameraAsksForItsVideo()
        {
            // Start and MakeMap leave one saved map, ID 1, with a camera at (200, 200).
            Start();
            MakeMap();

            // as the main window makes its viewer and joins the camera click to its live view
            var viewer = new SiteMapViewer(m_ic, m_tree, m_bigImages);
            string clicked = null;
            viewer.OnCameraButtonClick += (sender, site, camera) => clicked = site + "/" + camera;
            // The camera click is only reported once functions are enabled on the viewer, as the
            // main window does after login.
            viewer.SetFunctionEnabled(true);
            viewer.ShowSiteMapViewerForm();
            Shown.Pump(2000);
            // The map table lists the saved maps; with one map made there must be exactly one row.
            Shown.Field<ToolStripButton>(viewer, "siteMapTableToolStripButton").PerformClick();
            Form table = WaitForForm("SiteMapTableForm");
            DataGridView rows = Shown.Field<DataGridView>(table, "siteMapTableDataGridView");
            Assert.Equal(1, rows.Rows.Count);
            rows.Rows[0].Selected = true;
            // The grid's protected OnDoubleClick is invoked by reflection with the row selected,
            // as a double click on that row would.
            Invoke(rows, "OnDoubleClick", EventArgs.Empty);
            PictureBox picture = Shown.Field<PictureBox>(viewer, "SiteMapPictureBox");
            // The picture box's Tag holds the loaded map's ID; "1" means the saved map has been
            // opened.
            Shown.WaitFor(() => Convert.ToString(picture.Tag) == "1");
            Shown.Pump(1000);

            // the camera was placed at (200, 200)
            Click(picture, 210, 210);
            Shown.WaitFor(() => clicked != null);
            // The handler joins site and camera with "/", so the site's ID followed by "/1" is
            // expected.
            Assert.Equal(m_siteID + "/1", clicked);
        }

        [Fact]
        public void SavedMapIsExportedAndImportedBack()
        {
            Start();
            MakeMap();
            // Only the parent folder is made; Maps itself is given to the Save As dialog as the
            // target.
            string target = Path.Combine(m_documents, "export", "Maps");
            Directory.CreateDirectory(Path.GetDirectoryName(target));

            var form = new ImportExportSiteMap(m_ic);
            // Queued before ShowDialog, because ShowDialog blocks until form.Close below runs.
            When(() => form.Visible, () =>
            {
                Shown.Pump(1000);
                // Registered before the export button is pressed, since the press opens the modal
                // Save As dialog and blocks this step until the dialog closes.
                When(() => Dialog("Save As") != null, () =>
                {
                    Form dialog = Dialog("Save As");
                    // The dialog's file name box is found by its proposed name, which starts with
                    // ExportSiteMap_, and replaced with the target path.
                    Controls(dialog).OfType<ComboBox>().First(c => c.Text.StartsWith("ExportSiteMap_")).Text = target;
                    // The & is removed from the button text so a label with a mnemonic such as
                    // &Save still matches.
                    Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                });
                Shown.Field<Button>(form, "exportBTN").PerformClick();
                // The export reports its end in a message box, answered by the box timer; its text
                // is what this waits for.
                Shown.WaitFor(() => m_boxes.Any(b => b.Contains("exported")), 60);
                // the map is deleted, and the import brings it back from the export
                m_ic.DeleteSiteMap("1");
                Shown.Pump(500);
                // The import reads from the same folder the export just wrote.
                Shown.Field<TextBox>(form, "textBox1").Text = target;
                Shown.Field<Button>(form, "importBTN").PerformClick();
                Shown.WaitFor(() => m_boxes.Any(b => b.StartsWith("Import")), 60);
                form.Close();
            });
            form.ShowDialog();
            Rethrow();

            // The export's confirmation quotes the target path followed by "!".
            Assert.Contains("siteMAP has been exported to the following path: " + target + "!", m_boxes);
            // At least four files are expected in the export; on failure the message lists what
            // was written.
            Assert.True(Directory.GetFiles(target, "*", SearchOption.AllDirectories).Length >= 4, string.Join(",", Directory.GetFiles(target, "*", SearchOption.AllDirectories)));
            Assert.Equal("Import successfully!", m_boxes.Last());
            // Map 1 was deleted, so the imported map is stored under the next ID, 00000002.
            Assert.Equal(new[] { "bitmap", "datafile", "preview" }, Directory.GetFiles(Path.Combine(m_documents, "sureSIGHTVV", "Sitemap", "00000002")).Select(Path.GetFileName).OrderBy(n => n));
        }

        /// <summary>
        /// A global sensor renamed, closed with the window's close button and saved at the prompt
        /// comes back to the map under its new name.
        /// </summary>
        [Fact]
        public void GlobalSensorRenamedAndSavedAtTheClosePromptKeepsItsNewName()
        {
            // Answering starts before ShowDialog so the save prompt raised by Close is answered
            // Yes from the prompt's own loop.
            AnswerMessageBoxes();
            SensorObj handedBack = null;
            using (var form = new GlobalSensorProperties())
            {
                form.SetSiteNameList(new ArrayList { "Front gate" }, new ArrayList { 1 });
                form.SetGlobalSensorObj(new SensorObj { name = "Door", siteID = 1 });
                // The close event hands back the edited sensor; that object is what the editor
                // would store.
                form.OnPropertyFormCloseEvent += (sender, e, delete, sensor) => handedBack = sensor;
                // Shown fires once the dialog is displayed inside ShowDialog, so the rename and
                // the Close run within the dialog's loop.
                form.Shown += (sender, e) =>
                {
                    Shown.Field<TextBox>(form, "nameTextBox").Text = "Back door";
                    form.Close();
                };
                form.ShowDialog();
            }

            // Exactly one box, the save prompt, may appear on the way out.
            Assert.Equal(new[] { "Would you like to save the changes?" }, m_boxes);
            Assert.Equal("Back door", handedBack.name);
        }

        /// <summary>
        /// The viewer keeps the IDs of a map's ordinary sensors of a known site, which its alarms
        /// are matched by, and gives an arm/disarm tamper sensor its event's ID, 17.
        /// </summary>
        [Fact]
        public void ViewerKeepsTheOrdinarySensorsIdsAndGivesArmDisarmItsOwn()
        {
            Start();
            var viewer = new SiteMapViewer(m_ic, m_tree, m_bigImages);
            int site = Convert.ToInt32(m_siteID);
            var sensors = new ArrayList();
            foreach (var type in new[] { SensorObj.SpecialType.NONE, SensorObj.SpecialType.NONE, SensorObj.SpecialType.ARM_DISARM })
                sensors.Add(new SensorObj { siteID = site, sensorID = sensors.Count + 1, specialType = type, siteShortFont = "FG" });
            // The private sensor list is set directly, standing as the sensors of a loaded map.
            typeof(SiteMapViewer).GetField("m_sensorObj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(viewer, sensors);

            Invoke(viewer, "LoadComponents");

            // The two ordinary sensors keep 1 and 2, while the arm/disarm sensor's 3 becomes 17.
            Assert.Equal(new[] { 1, 2, 17 }, sensors.Cast<SensorObj>().Select(sensor => sensor.sensorID));
        }

        /// <summary>
        /// The editor's view tool, picked while a global indicator of the map is selected, leaves
        /// that indicator's icon as it was.
        /// </summary>
        [Fact]
        public void ViewToolLeavesTheSelectedGlobalIndicatorsIcon()
        {
            Start();
            using (var editor = new SiteMapEditor(new SiteMapManager(m_ic, m_tree), m_images, m_bigImages))
            {
                var indicator = new SensorObj { imageID = 3 };
                // The private current indicator is set directly, as selecting a global indicator
                // on the map would; its icon is 3.
                typeof(SiteMapEditor).GetField("m_currentGlobalIndicatorObj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, indicator);

                // Item raises both the strip's ItemClicked and the button's Click, as a real press
                // does.
                Item(Shown.Field<ToolStripButton>(editor, "videoViewToolStripButton"));

                Assert.Equal(3, indicator.imageID);
            }
        }

        /// <summary>
        /// A view icon's properties, given the main window's view icons (more than the dialog's own
        /// list, with their inactive forms after them in the large list): an inactive icon opens
        /// on its own style, and a style picked for it is stored past all the active ones.
        /// </summary>
        [Fact]
        public void InactiveViewIconIsPickedAgainstTheIconListItIsGiven()
        {
            Start();
            ImageList small = new ImageList(), large = new ImageList();
            // 23 small images and 46 large: the large list's second half, indices 23 to 45, stands
            // as the inactive forms of the 23 icons.
            for (int i = 0; i < 46; i++)
            {
                if (i < 23)
                    small.Images.Add(new Bitmap(16, 16));
                large.Images.Add(new Bitmap(64, 64));
            }
            using (var form = new XMLVideoViewProperties(new SiteMapManager(m_ic, m_tree), small, large))
            {
                // An inactive icon with imageID 43, 23 + 20, is style 20 in its inactive form.
                form.SetVideoViewObj(new XMLVideoViewObj { active = false, imageID = 23 + 20, viewType = XMLVideoViewObj.ViewType.MY_VIEW });
                var picker = Shown.Field<ToolStripDropDownButton>(form, "imageTypeToolStripDropDownButton");
                // Picking drop-down item 5 on the inactive icon must store 23 + 5 = 28, its place
                // past all 23 active icons.
                Invoke(picker, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(picker.DropDownItems[5]));

                Assert.Equal(23 + 5, Shown.Field<XMLVideoViewObj>(form, "m_newObj").imageID);
            }
        }

        [Fact]
        public void ImportFromAFolderWithoutTheMapTableIsRefused()
        {
            Start();
            // An empty folder, with no siteMAP table file in it.
            string folder = Path.Combine(m_documents, "notAnExport");
            Directory.CreateDirectory(folder);

            var form = new ImportExportSiteMap(m_ic);
            When(() => form.Visible, () =>
            {
                Shown.Field<TextBox>(form, "textBox1").Text = folder;
                Shown.Field<Button>(form, "importBTN").PerformClick();
                // Waits for the first answered box, which must be the refusal and the only box.
                Shown.WaitFor(() => m_boxes.Count > 0);
                form.Close();
            });
            form.ShowDialog();
            Rethrow();

            Assert.Equal(new[] { "Cannot find siteMAP table file!" }, m_boxes);
        }

        /// <summary>
        /// siteMAP access rights: the map a group may see is listed when the group is selected.
        /// </summary>
        [Fact]
        public void AccessRightsDialogListsTheMapsTheSelectedGroupMaySee()
        {
            Start();
            MakeMap();
            var form = new Access_Rights_Settings(m_ic);
            // mainLSV lists the groups and leftLSV the maps the selected group may see.
            ListView groups = Shown.Field<ListView>(form, "mainLSV"), allowed = Shown.Field<ListView>(form, "leftLSV");
            string[] shown = null;
            // Waits for the single group of the copied database to be listed before reading its
            // allowed maps.
            When(() => form.Visible && groups.Items.Count == 1, () =>
            {
                // Gives the form time to fill the allowed list for the group selected at load.
                Shown.Pump(1000);
                shown = allowed.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                form.Close();
            });
            form.ShowDialog();
            Rethrow();

            // "Ground floor" is the name MakeMap gave the map.
            Assert.Equal(new[] { "Ground floor" }, shown);
        }

        /// <summary>
        /// A map moved to a group is saved for that group when the user then selects another
        /// group and answers Yes to the save prompt.
        /// </summary>
        [Fact]
        public void MapMovedToAGroupIsSavedWhenAnotherGroupIsSelected()
        {
            Start();
            MakeMap();
            // A second group, which may see no map yet.
            m_ic.AddGroup("Guards");
            Shown.Pump(500);
            var form = new Access_Rights_Settings(m_ic);
            ListView groups = Shown.Field<ListView>(form, "mainLSV");
            string guards = null;
            // Two groups listed means the new group has arrived from the database.
            When(() => form.Visible && groups.Items.Count == 2, () =>
            {
                // The group's ID is read from the item's Name for the database query after the
                // form closes.
                guards = groups.Items[1].Name;
                groups.Items[1].Selected = true;
                Shown.Pump(1000);
                // rightLSV holds the maps the group may not see yet; the one map is moved to the
                // allowed side.
                Shown.Field<ListView>(form, "rightLSV").Items[0].Selected = true;
                Shown.Field<Button>(form, "button_to_left").PerformClick();
                // Selecting the first group again raises the save prompt, which the box timer
                // started by Start answers Yes.
                groups.Items[0].Selected = true;
                Shown.Pump(2000);
                form.Close();
            });
            form.ShowDialog();
            Rethrow();

            string[] rights = null;
            // A null list becomes empty, so the wait still ends and the assertion, not a timeout,
            // reports a missing right.
            m_ic.OnSiteMapAccessCtrlReceivedEvent += (sender, maps, group) => rights = maps ?? new string[0];
            m_ic.GetSiteMapAccessCtrlByGroupID(guards);
            Shown.WaitFor(() => rights != null);
            // The map moved was map 1.
            Assert.Equal(new[] { "1" }, rights);
        }

        /// <summary>
        /// A sensor set to the tamper icon and closed with the window's close button is saved as
        /// a tamper sensor when the user answers Yes to the save prompt.
        /// </summary>
        [Fact]
        public void SensorClosedByTheWindowButtonIsSavedOnYes()
        {
            AnswerMessageBoxes();
            var form = new SensorProperties();
            form.SetSiteNameList(new ArrayList { "Front gate" }, new ArrayList { 1 });
            // Arguments passed as they stand to the form before its sensor is set.
            form.SetIDList(null, 1);
            form.SetSensorObj(new SensorObj { siteID = 1, sensorID = 1, name = "Door", siteShortFont = "FG" });
            SensorObj saved = null;
            // The sensor handed back on close is what the map would save.
            form.OnPropertyFormCloseEvent += (sender, e, delete, sensor) => saved = sensor;
            When(() => form.Visible, () =>
            {
                var type = Shown.Field<ToolStripDropDownButton>(form, "type_toolStripDropDownButton");
                // Item 7 of the type drop-down is the tamper icon; its click is invoked by
                // reflection on the protected handler.
                Invoke(type, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(type.DropDownItems[7]));
                form.Close();
            });
            form.ShowDialog();
            Rethrow();

            // Choosing that icon and answering Yes at close gives the saved sensor the
            // SYSTEM_TAMPER special type.
            Assert.Equal(SensorObj.SpecialType.SYSTEM_TAMPER, saved.specialType);
        }

        /// <summary>
        /// The editor's component table, on the editor's audio list: deleting the PA group leaves
        /// the audio reception items in that list, which the editor saves.
        /// </summary>
        [Fact]
        public void DeletingThePaGroupKeepsTheAudioItemsInTheEditorsList()
        {
            // One type 1 item, Hall PA, and one type 2 item, Gate mic; the table works on this
            // same list object.
            var audio = new ArrayList { new AudioObj { type = 1, name = "Hall PA" }, new AudioObj { type = 2, name = "Gate mic" } };
            using (var table = new ComponentTableForm())
            {
                table.SetAudioList(audio);
                table.UpdateTreeViewComponentsList();
                TreeView tree = Shown.Field<TreeView>(table, "componentsTreeView");
                // The PA group node is found by its Tag; Equals compares the boxed tag with the
                // enum value.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => Equals(n.Tag, SiteMapEditor.ObjectIndex.PA));
                // The context menu handler is invoked by reflection with the delete item, as a
                // choice from the menu would.
                Invoke(table, "contextMenuStrip_component_ItemClicked", table, new ToolStripItemClickedEventArgs(Shown.Field<ToolStripMenuItem>(table, "deleteComp_toolStripMenuItem")));
            }

            // Only Hall PA leaves the list; the reception item stays for the editor to save.
            Assert.Equal(new[] { "Gate mic" }, audio.Cast<AudioObj>().Select(a => a.name));
        }

        /// <summary>
        /// An audio point's properties closed with the title-bar button, the save prompt answered
        /// Yes: the editor receives the edited name.
        /// </summary>
        [Fact]
        public void AudioPropertiesClosedWithTheCloseBoxAndSavedKeepTheEdit()
        {
            AudioObj received = null;
            using (var properties = new AudioProperties())
            {
                properties.SetSiteNameList(new ArrayList { "Front gate" }, new ArrayList { 1 });
                properties.SetAudioObj(new AudioObj { siteID = 1, name = "Hall PA" });
                properties.OnPropertyFormCloseEvent += (sender, e, delete, audio) => received = audio;
                // Shown non-modally, so the name can be edited from the test thread directly.
                properties.Show();
                Shown.Field<TextBox>(properties, "nameTextBox").Text = "Lobby PA";
                // Answering starts only now, just before Close raises the save prompt, whose modal
                // loop lets the box timer answer it.
                AnswerMessageBoxes();
                properties.Close();
            }

            // The edited name reaches the editor through the close event.
            Assert.Equal("Lobby PA", received.name);
        }

        /// <summary>
        /// From the main window: System/Patrol scheduler saves a schedule of the site, which the
        /// toolbar's patrol button then reads back from the database and runs, and stops again.
        /// </summary>
        [Fact]
        public void PatrolScheduleIsSavedReadBackAndEnabledFromTheToolbar()
        {
            Start();
            var main = new MainForm();
            PatrolList stored = null;
            string active = null;
            bool stopped = false;
            using (When(() => Application.OpenForms.OfType<UserLoginForm>().Any(l => Shown.Field<Button>(l, "loginBtn").Visible), () =>
            {
                Form login = Application.OpenForms.OfType<UserLoginForm>().First();
                Shown.Field<TextBox>(login, "usernameTextBox").Text = "administrator";
                Shown.Field<TextBox>(login, "passwordTextBox").Text = "000000";
                Shown.Field<Button>(login, "loginBtn").PerformClick();
            }))
            using (When(() => Shown.Field<bool>(main, "m_isUserLogined"), () =>
            {
                // The main window's own patrol schedule object, the one the toolbar button drives.
                var patrol = Shown.Field<PatrolSchedule>(main, "m_patrolSchedule");
                Shown.Pump(1000);
                // The scheduler is opened from the System menu item so it runs as the user would
                // reach it.
                AddPatrol(patrol, "Night", () => Shown.Field<ToolStripMenuItem>(main, "patrolSchedulerToolStripMenuItem").PerformClick());
                patrol.OnActiveScheduleChangedEvent += (sender, id) => active = id;
                var button = Shown.Field<ToolStripButton>(main, "patrolScheduleEableToolStripBtn");
                // The first click enables patrol; the active schedule's ID arrives through
                // OnActiveScheduleChangedEvent.
                button.PerformClick();
                Shown.WaitFor(() => active != null);
                // The list read back from the database must now hold the one saved schedule.
                stored = patrol.m_patrolList.Single();
                // The second click stops patrol; both the schedule and the button's checked state
                // must be off.
                button.PerformClick();
                stopped = !patrol.IsRunning && !button.Checked;
                Shown.Field<ToolStripMenuItem>(main, "systemExitToolStripMenuItem").PerformClick();
            }))
            using (When(() => Application.OpenForms.Cast<Form>().Any(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")), () =>
                Application.OpenForms.Cast<Form>().First(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")).Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick()))
            using (var watchdog = new System.Windows.Forms.Timer { Interval = 90000 })
            {
                watchdog.Tick += (s, e) => Application.ExitThread();
                watchdog.Start();
                Application.Run(main);
                Rethrow();
            }

            Assert.Equal("Night", stored.desc);
            // 127 is 1111111 in binary, one bit per day, since AddPatrol checks every weekday box.
            Assert.Equal(127, stored.day);
            // AddPatrol checks the first site under the tree's first node, the site made by Start.
            Assert.Equal(m_siteID, Assert.Single(stored.patrolSiteList).NodeID);
            Assert.Equal(stored.ID, active);
            Assert.True(stopped);
        }

        [Fact]
        public void PatrolOverlappingAnotherIsRefusedWithTheConflictMessage()
        {
            Start();
            var patrol = new PatrolSchedule(m_ic, m_tree);
            AddPatrol(patrol, "Night");
            // Both schedules cover every day all day, so the second overlaps the first;
            // AddPatrol's reopen watcher cancels the refused dialog.
            AddPatrol(patrol, "Day");

            Assert.Contains("New time setting cause a time conflict, it cannot be applied", m_boxes);
            // Only the first schedule is stored.
            Assert.Equal(new[] { "Night" }, patrol.m_patrolList.Select(p => p.desc));
        }

        /// <summary>
        /// A file that is no patrol export is refused before the stored schedules are deleted,
        /// even when the user agrees to replace them.
        /// </summary>
        [Fact]
        public void ImportOfAFileOfAnotherKindKeepsTheStoredSchedules()
        {
            Start();
            var patrol = new PatrolSchedule(m_ic, m_tree);
            AddPatrol(patrol, "Night");
            string file = Path.Combine(m_documents, "other.txt");
            // A tab-separated line that is not a patrol export.
            File.WriteAllText(file, "T9999\t1\tVersion\t***end***\r\n");
            var import = new PatrolScheduleExportManager(m_ic);
            // -1 marks that no import result has arrived yet.
            int error = -1;
            import.OnImportFinishedEvent += (sender, e) => error = e;
            import.Import(file);
            Shown.WaitFor(() => error != -1, 60);

            bool received = false;
            m_ic.OnPatrolScheduleReceivedEvent += (sender, ds, id) => received = true;
            // Reloads the schedules from the database, so the check below sees what is stored, not
            // what is cached.
            patrol.GetPatrolScheduleDataReady(m_groupID);
            Shown.WaitFor(() => received);

            // The patrol import reports the same error code as the site account export manager's
            // incorrect-file value.
            Assert.Equal((int)SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_INCORRECT, error);
            Assert.Equal(new[] { "Night" }, patrol.m_patrolList.Select(p => p.desc));
        }

        /// <summary>
        /// The site matrix patrol scheduler, shown a matrix on its second monitor and then one with
        /// no monitor enabled, shows that second matrix again without an error.
        /// </summary>
        [Fact]
        public void MatrixWithoutAMonitorIsShownAgainAfterAnother()
        {
            Start();
            using (var form = new VV.PatrolScheduler.SiteMatrixPatrolScheduleForm(m_tree, m_ic, new PatrolSchedule(m_ic, m_tree), m_images, m_images, m_groupID))
            {
                var first = new TableSiteMatrix { ID = 1, Name = "Hall" };
                // Monitors 0 and 1 of the first matrix are enabled; the second matrix has none.
                first.MEnabled[0] = first.MEnabled[1] = true;
                // The private matrix list is set directly instead of loading it from the database.
                typeof(VV.PatrolScheduler.SiteMatrixPatrolScheduleForm).GetField("m_siteMatrixList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<TableSiteMatrix> { first, new TableSiteMatrix { ID = 2, Name = "Yard" } });
                Invoke(form, "BuildMonitorView", "1");
                // A monitor click on the first matrix's view, arguments as the handler takes them,
                // before switching to the second matrix.
                Invoke(form, "mon_OnMonitorClickEvent", form, 1, 2);
                Invoke(form, "BuildMonitorView", "2");

                // The second build of the matrix with no monitor is the case under test; reaching
                // the end of the using without an exception is the pass.
                Invoke(form, "BuildMonitorView", "2");
            }
        }

        /// <summary>
        /// The site matrix patrol scheduler, told of a disconnected matrix before its matrix list
        /// and then before the enable settings have come back, rebuilds its grid without an error.
        /// </summary>
        [Fact]
        public void MatrixAckBeforeTheEnableSettingsRebuildsTheGrid()
        {
            Start();
            using (var form = new VV.PatrolScheduler.SiteMatrixPatrolScheduleForm(m_tree, m_ic, new PatrolSchedule(m_ic, m_tree), m_images, m_images, m_groupID))
            {
                // The acknowledgement arrives before any matrix list has been set.
                Invoke(form, "m_siteMatrixPatrolSchedule_OnSyncSiteMatrixAckReceivedEvent", form, 1, 0, 5);
                typeof(VV.PatrolScheduler.SiteMatrixPatrolScheduleForm).GetField("m_siteMatrixList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<TableSiteMatrix> { new TableSiteMatrix { ID = 1, Name = "Hall" } });
                // The same acknowledgement again, now with a list but still before the enable
                // settings.
                Invoke(form, "m_siteMatrixPatrolSchedule_OnSyncSiteMatrixAckReceivedEvent", form, 1, 0, 5);

                // The one listed matrix gives one grid row.
                Assert.Equal(1, Shown.Field<DataGridView>(form, "siteMatrixDataGridView").Rows.Count);
            }
        }

        /// <summary>
        /// Start All, with every matrix listed and only the second one online and enabled, starts
        /// the second matrix's row and leaves the first.
        /// </summary>
        [Fact]
        public void StartAllAmongAllMatricesMarksTheOnlineOnesRow()
        {
            Start();
            using (var form = new VV.PatrolScheduler.SiteMatrixPatrolScheduleForm(m_tree, m_ic, new PatrolSchedule(m_ic, m_tree), m_images, m_images, m_groupID))
            {
                var matrices = new List<TableSiteMatrix> { new TableSiteMatrix { ID = 1, Name = "Hall" }, new TableSiteMatrix { ID = 2, Name = "Yard" } };
                typeof(VV.PatrolScheduler.SiteMatrixPatrolScheduleForm).GetField("m_siteMatrixList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, matrices);
                // Only the second matrix is online.
                typeof(VV.PatrolScheduler.SiteMatrixPatrolScheduleForm).GetField("m_onlineSiteMatrixList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<TableSiteMatrix> { matrices[1] });
                Invoke(form, "BuildGridView", matrices);
                var setting = new SiteMatrixPatrolScheduleSetting { SiteMatrixID = "2" };
                // The second matrix has its first run enabled, matched to the matrix by ID "2".
                setting.EnableRuns[0] = true;
                Invoke(form, "m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent", form, new List<SiteMatrixPatrolScheduleSetting> { setting });

                Invoke(form, "startAllPatrolBtn_Click", form, EventArgs.Empty);

                DataGridView grid = Shown.Field<DataGridView>(form, "siteMatrixDataGridView");
                // Column 1 holds the row's button text: Start on the first matrix, left alone, and
                // Stop on the second, now running.
                Assert.Equal(new[] { "Start", "Stop" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            }
        }

        /// <summary>
        /// The patrol scheduler as the System menu opens it: Add, a name, every day all day, the
        /// site, OK; then the form closes once the list shows what was saved.
        /// </summary>
        private void AddPatrol(PatrolSchedule patrol, string name)
        {
            // Cleared so the wait at the end waits for the reload after this add, not for data
            // loaded earlier.
            patrol.IsDataReady = false;
            // The scheduler is opened modally here, as the System menu opens it.
            AddPatrol(patrol, name, () => new PatrolScheduleForm(m_tree, m_ic, patrol, m_images, m_images, m_groupID).ShowDialog());
        }

        private void AddPatrol(PatrolSchedule patrol, string name, Action showScheduler)
        {
            // A wait of 0 seconds checks once, so the condition only looks for the visible
            // scheduler on each tick.
            When(() => WaitForForm("PatrolScheduleForm", 0) != null, () =>
            {
                Form form = WaitForForm("PatrolScheduleForm");
                Shown.Pump(500);
                // Registered before the Add press, because the press opens the modal add dialog
                // and blocks this step.
                When(() => WaitForForm("PatrolGroupMgr", 0) != null, () =>
                {
                    Form manager = WaitForForm("PatrolGroupMgr");
                    Shown.Field<TextBox>(manager, "nameTextBox").Text = name;
                    foreach (CheckBox day in Shown.Field<CheckBox[]>(manager, "weekdayCheckBoxes"))
                        day.Checked = true;
                    // Every day all day, so any two schedules made here overlap.
                    Shown.Field<CheckBox>(manager, "endOfDayCheckBox").Checked = true;
                    TreeView sites = Shown.Field<TreeView>(manager, "siteTreeView");
                    sites.ExpandAll();
                    // The first child of the tree's first node is the site made by Start.
                    sites.Nodes[0].Nodes[0].Checked = true;
                    Shown.Field<Button>(manager, "okBTN").PerformClick();
                });
                // a schedule refused comes back in the dialog, which the user then cancels
                var reopened = When(() => Application.OpenForms.Cast<Form>().Count(f => f is PatrolGroupMgr && f.Visible) == 1 && m_boxes.Count > 0, () =>
                    Shown.Field<Button>(WaitForForm("PatrolGroupMgr"), "cancelBTN").PerformClick());
                // Returns once the add dialog has closed, by OK or by cancel.
                Shown.Field<Button>(form, "patrolScheduleAddBtn").PerformClick();
                // Disposed so that it cannot act on a later dialog.
                reopened.Dispose();
                // The scheduler reloads its data after the save, and the list is read only once
                // that has finished.
                Shown.WaitFor(() => patrol.IsDataReady);
                form.Close();
            });
            showScheduler();
            Rethrow();
        }

        /// <summary>
        /// siteMAP management as the Value-added Module menu opens it: New, a name and a picture,
        /// the editor, a camera of the site at (200, 200) and a text at (300, 300), Save.
        /// </summary>
        private void MakeMap()
        {
            string picture = Path.Combine(m_documents, "plan.png");
            // An 800x600 plain picture that the new map uses.
            using (var bitmap = new Bitmap(800, 600))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.LightYellow);
                bitmap.Save(picture);
            }
            var management = new SiteMapForm(m_ic, m_tree, m_images, m_bigImages);
            // The steps nest because each press below opens a modal form; each inner When is
            // registered before the press that opens its form.
            When(() => management.Visible, () =>
            {
                Shown.Pump(1000);
                When(() => WaitForForm("NewSiteMapForm", 0) != null, () =>
                {
                    Form newMap = WaitForForm("NewSiteMapForm");
                    Shown.Field<TextBox>(newMap, "nameTextBox").Text = "Ground floor";
                    Shown.Field<TextBox>(newMap, "pictureTextBox").Text = picture;
                    When(() => WaitForForm("SiteMapEditor", 0) != null, () =>
                    {
                        Form editor = WaitForForm("SiteMapEditor");
                        Shown.Pump(1000);
                        PictureBox map = Shown.Field<PictureBox>(editor, "siteMapPictureBox");
                        // With the camera tool a click places the camera; no dialog opens for it.
                        Item(Shown.Field<ToolStripButton>(editor, "cameraToolStripButton"));
                        Click(map, 200, 200);
                        // The text tool's click opens the text properties dialog, so its step is
                        // queued first.
                        When(() => WaitForForm("TextProperties", 0) != null, () =>
                        {
                            Form text = WaitForForm("TextProperties");
                            Shown.Field<TextBox>(text, "textBox").Text = "Main entrance";
                            Shown.Field<Button>(text, "button_ok").PerformClick();
                        });
                        Item(Shown.Field<ToolStripButton>(editor, "textToolStripButton"));
                        Click(map, 300, 300);
                        Shown.Pump(500);
                        Shown.Field<ToolStripButton>(editor, "saveToolStripButton").PerformClick();
                        // The preview file is the last sign that the save has finished writing map
                        // 1.
                        Shown.WaitFor(() => File.Exists(Path.Combine(m_documents, "sureSIGHTVV", "Sitemap", "00000001", "preview")));
                        Shown.Pump(1000);
                        // Setting DialogResult on the modal editor closes it; the management form
                        // is closed once the editor is hidden.
                        editor.DialogResult = DialogResult.OK;
                        When(() => !editor.Visible, () => { Shown.Pump(1000); management.Close(); });
                    });
                    Shown.Field<Button>(newMap, "editorBTN").PerformClick();
                });
                Shown.Field<Button>(management, "newBTN").PerformClick();
            });
            management.ShowDialog();
            Rethrow();
            // A form shown with ShowDialog is not disposed by closing, so it is disposed here.
            management.Dispose();
        }

        /// <summary>The client logged in as the administrator, a site of four cameras that its group may see, and the site tree, as VV's start makes them.</summary>
        private void Start()
        {
            new MelveTix.AsyncLogWriter();
            m_ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            // LogIn returns the logged-in user's group ID, used for the tree and the access
            // rights.
            m_groupID = IcStart.LogIn(m_ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            m_ic.OnSiteInsertedEvent += (sender, id) => m_siteID = id;
            m_ic.AddSite(new SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => m_siteID != null);
            // Four named cameras, all enabled.
            m_ic.InsertCameraNameList(m_siteID, new[] { "Door", "Yard", "Hall", "Back" }, 4, new[] { true, true, true, true });
            // Cameras 0 to 3 are each made visible to the group, so the site tree shows them.
            for (int camera = 0; camera < 4; camera++)
                m_ic.AddCameraAccess_Ctrl(m_siteID, m_groupID, camera);
            // One small and one large blank icon per camera.
            for (int i = 0; i < 4; i++)
            {
                m_images.Images.Add(new Bitmap(16, 16));
                m_bigImages.Images.Add(new Bitmap(64, 64));
            }
            m_tree = new CommonClass.SiteTreeViewManager(m_ic);
            m_tree.SetGroupID(m_groupID);
            bool received = false;
            m_tree.OnGetFullLiveTreeViewReceivedEvent += () => received = true;
            m_tree.GetFullLiveTreeView();
            // The tree loads asynchronously; the screens need it complete before they open.
            Shown.WaitFor(() => received);
            // Started here so that every test calling Start has its boxes answered.
            AnswerMessageBoxes();
        }

        /// <summary>Closes each message box as a user would, keeping its text.</summary>
        private void AnswerMessageBoxes()
        {
            // Each call adds another handler to the same timer; the DialogResult None filter keeps
            // a box that one handler answered from being recorded again by another.
            m_boxTimer.Tick += (s, e) =>
            {
                // Boxes are found by the message box form's type name; the list is copied because
                // answering a box closes it.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                {
                    // The text is read from the box's non-public msgbox_text field.
                    m_boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    // Yes answers the save prompts; setting DialogResult on the modal box ends its
                    // loop.
                    box.DialogResult = DialogResult.Yes;
                }
            };
            m_boxTimer.Start();
        }

        /// <summary>Runs the action from the message loop once the condition holds (inside a dialog's own loop).</summary>
        private System.Windows.Forms.Timer When(Func<bool> condition, Action action)
        {
            // Polls the condition every 200 ms from whichever message loop is running.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (!condition())
                    return;
                // Stopped and disposed before the action so the action runs once, even if it opens
                // a modal dialog whose loop keeps timers ticking.
                timer.Stop();
                timer.Dispose();
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // a step that fails ends the dialogs, and the test fails with it
                    m_failure = m_failure ?? ex;
                    // Closed latest-opened first, so dialogs close before the forms that opened
                    // them.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        form.Close();
                    // Ends the Application.Run loop; ShowDialog loops end as their forms close.
                    Application.ExitThread();
                }
            };
            timer.Start();
            // Returned so the caller can dispose a timer whose condition never held.
            return timer;
        }

        private void Rethrow()
        {
            // The step's exception is kept as the inner exception so its stack trace is reported.
            if (m_failure != null)
                throw new Exception("a step failed", m_failure);
        }

        /// <summary>
        /// Polls for a visible form by simple type name and returns null when the time runs out; 0
        /// seconds makes one check.
        /// </summary>
        private static Form WaitForForm(string typeName, int seconds = 30)
        {
            Form form = null;
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while ((form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible)) == null && DateTime.Now < end)
                Shown.Pump(50);
            return form;
        }

        private static Form Dialog(string title)
        {
            // File dialogs are matched by title and by a type name containing CommonDialog.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title && f.GetType().FullName.Contains("CommonDialog"));
        }

        /// <summary>
        /// Walks all descendants depth first, each control before its children.
        /// </summary>
        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Walks up the base types because a private method of a base class is not returned for the
        /// derived type; the method is matched by name and parameter count only.
        /// </summary>
        private static void Invoke(object owner, string name, params object[] arguments)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
                if (method != null)
                {
                    method.Invoke(owner, arguments);
                    return;
                }
            }
            // No match on any type in the chain throws, naming the object's own type.
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>A left click at (x, y), as the control's window would report it.</summary>
        private static void Click(Control control, int x, int y)
        {
            // One left click at (x, y) with no wheel delta.
            var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            // Down, up, then click, the order a real click raises them in.
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                Invoke(control, name, args);
        }

        /// <summary>A tool strip button pressed, as its strip reports it.</summary>
        private static void Item(ToolStripItem item)
        {
            // The strip's ItemClicked and the item's Click are both raised, since the screens may
            // handle either.
            Invoke(item.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(item));
            item.PerformClick();
        }

    }
}
