using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarraRex.Objects;
using VV;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// VV's playback view: the playback view manager given its controls, SDK container,
    /// site tree and IC client as VV's main form gives them, on a copy of the database IC.exe makes
    /// with one site of four cameras, the recorder behind the ActiveX stand-in.
    /// </summary>
    [Collection("Forms")]
    public class PlaybackTests : IDisposable, IClassFixture<IcStart>
    {
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "vvdocs" + Path.GetRandomFileName());
        private readonly object m_previousDocuments;
        private readonly Form m_mainForm = new Form { Size = new Size(1200, 800) };
        private readonly IC.VVInfoClient m_ic = new IC.VVInfoClient("sureSIGHTVV", 0);
        private readonly CommonClass.SiteTreeViewManager m_siteTree;
        private readonly PlaybackViewManager m_playback;
        private readonly PlaybackLogCtrl m_logCtrl = new PlaybackLogCtrl();
        private readonly TreeView m_playbackTree = new TreeView();
        private string m_siteID;
        private int m_logsRead;
        private static bool m_passwordAsked;

        public PlaybackTests(IcStart start)
        {
            m_previousDocuments = start.UseDocuments(m_documents);
            new MelveTix.AsyncLogWriter();
            string groupID = IcStart.LogIn(m_ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            m_siteTree = new CommonClass.SiteTreeViewManager(m_ic);
            m_siteTree.SetGroupID(groupID);

            // a site of four cameras, open to the administrator's group
            m_ic.OnSiteInsertedEvent += (sender, id) => m_siteID = id;
            m_ic.AddSite(new SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => m_siteID != null);
            m_ic.InsertCameraNameList(m_siteID, new[] { "CAM 1", "CAM 2", "CAM 3", "CAM 4" }, 4, new[] { true, true, true, true });
            for (int i = 0; i < 4; i++)
                m_ic.AddCameraAccess_Ctrl(m_siteID, groupID, i);
            bool received = false;
            m_siteTree.OnGetFullLiveTreeViewReceivedEvent += () => received = true;
            Shown.WaitFor(() =>
            {
                if (received && m_siteTree.GetCameraNameList(m_siteID)[0] == "CAM 1")
                    return true;
                received = false;
                m_siteTree.GetFullLiveTreeView();
                Shown.WaitFor(() => received);
                return false;
            });

            // the playback controls, the recorder's control and its container, as MainForm makes them
            var sdkPanel = new Panel { Dock = DockStyle.Fill };
            var recorder = new AxObneTro.AxGarraRex_VMS_PLAYBACK();
            ((ISupportInitialize)recorder).BeginInit();
            sdkPanel.Controls.Add(recorder);
            ((ISupportInitialize)recorder).EndInit();
            var slink = new CommonClass.SlinkManager();
            var sdk = new SDKContainer { Handle = recorder, MySlinkManager = slink, SDKOriType = SDKContainer.Type.GarraRexVMSPlayback, UnitType = SDKContainer.UnitTypes.Playback };
            var viewSelection = new ViewSelectionCtrl.ViewSelectionCtrl();
            m_logCtrl.Dock = DockStyle.Bottom;
            m_mainForm.Controls.AddRange(new Control[] { sdkPanel, m_logCtrl, m_playbackTree, viewSelection });
            m_mainForm.Show();
            sdk.InitCallBack();
            m_playback = new PlaybackViewManager(m_mainForm);
            var nxrSettings = new CommonClass.NXRSettingsManager(m_siteTree, m_ic, 1, -1, slink);
            m_playback.AddPlaybackControls(new TableLayoutPanel(), sdkPanel, new PlaybackInfoCtrl(), m_logCtrl, sdk, new SearchPlaybackTimeManager(), m_siteTree, m_playbackTree,
                new EventIndicatorExCtrl.EventIndicatorExCtrl2(), new PlaybackCtrl2.PlaybackCtrl2(), new PlaybackCtrl.PlayBackTimeChartCtrl(), m_ic, nxrSettings,
                Controls<Button>(sdkPanel), Cursors.Cross, new CommonClass.CamImageManager(m_ic).DefaultImageDictionary, Controls<Button>(sdkPanel), Controls<Panel>(sdkPanel), viewSelection,
                new VV.VideoComment.VideoCommentHistoryManager(Path.Combine(m_documents, "sureSIGHTVV")), new VV.VideoComment.VideoCommentManager(m_siteTree, nxrSettings),
                Controls<Button>(sdkPanel), Controls<Button>(sdkPanel), Controls<Label>(sdkPanel));
            m_playback.PreCreateWindows();
            // the recording log's path is fixed once per process, under the common documents of the
            // first manager made (another test's folder, maybe gone): the recorder writes it there
            string logPath = (string)typeof(PlaybackViewManager).GetField("m_recordingLogFilePath", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            // after the manager's own handler: the log it asked for has been read
            sdk.OnRecordingLogFileGeneratedEvent += sender => m_logsRead++;
            // the administrator's rights, as MainForm hands them on once the login's rights come
            m_playback.SetIsAllowLoginUserToPlayback(true);
            m_playback.SetIsAllowLoginUserToBackup(true);
        }

        public void Dispose()
        {
            m_playback.DisconnectAll();
            Application.OpenForms.Cast<Form>().Where(f => f != m_mainForm && f.GetType().Namespace != "System.Windows.Forms").ToList().ForEach(f => f.Dispose());
            m_mainForm.Dispose();
            m_ic.DisconnectLocalDatabase();
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        /// <summary>Play from the recording log (the log menu's "Start playback"): the recorder plays back.</summary>
        [Fact]
        public void PlayFromTheLogStartsPlayback()
        {
            LoadLog();
            m_playback.StartPlayback();
            Shown.WaitFor(() => State() == "DoPlayback");
        }

        /// <summary>
        /// Search by time and camera (the log's advanced search): the search goes to the recorder,
        /// which finds nothing in the period, and says so with the program's message.
        /// </summary>
        [Fact]
        public void AdvancedSearchRunsOnTheRecorder()
        {
            var search = OpenAdvancedSearch();
            var texts = Answering(() => Press(search, "btnSearch_Click"), () => !Shown.Field<bool>(search, "m_isRequestComportData"));
            Assert.Equal(new[] { "No record can be found." }, texts);
        }

        /// <summary>An end time that is not after the start time is refused with the program's own message.</summary>
        [Fact]
        public void AdvancedSearchRefusesAnEndBeforeItsStart()
        {
            var search = OpenAdvancedSearch();
            Shown.Field<DateTimePicker>(search, "dateTimePickerSearchStartDateTime").Value = Shown.Field<DateTimePicker>(search, "dateTimePickerSearchEndDateTime").Value;

            Assert.Equal(new[] { "Invalid time period" }, Answering(() => Press(search, "btnSearch_Click"), () => true));
            Assert.False(Shown.Field<bool>(search, "m_isRequestComportData"));
        }

        /// <summary>
        /// Search on-screen data (the video menus' SelectSearchOption): once the log is loaded, the
        /// search form opens, the camera asked for among those to search.
        /// </summary>
        [Fact]
        public void SearchOptionOpensTheSearchOnTheCamera()
        {
            m_playback.SelectSearchOption(true, 2);
            LoadLog();
            var form = Shown.Field<Form>(m_logCtrl, "m_formAdvancedPlaybackSearch");
            Shown.WaitFor(() => form.Visible);
            var cams = Shown.Field<FlowLayoutPanel>(Shown.Field<object>(form, "remoteDataSearchCtrl"), "flowLayoutPanelSearchCamSelection").Controls.Cast<CheckBox>();
            Assert.True(cams.ElementAt(2).Checked);
        }

        /// <summary>
        /// Footage extraction (the site menu's StartBackup) with password protection: the form
        /// opens on the site's cameras; started, the recorder's footage is confirmed, the password
        /// asked twice, and the files are written under the chosen folder.
        /// </summary>
        [Fact]
        public void ExtractionWritesItsFilesUnderTheChosenFolder()
        {
            string folder = Path.Combine(m_documents, "out");
            var ctrl = OpenExtraction(folder);
            // the cameras: all cleared, then all the user may extract
            Shown.Field<Button>(ctrl, "btnCamSelectionAll").PerformClick();
            Shown.Field<Button>(ctrl, "btnCamSelectionAll").PerformClick();
            var form = Shown.Field<FootageExtractionWithResumeForm>(m_playback, "m_remoteFootageExtractionWithResumeForm");
            if (!form.GetIsPasswordProtectionEnable())
                Press(ctrl, "checkBoxEnablePasswordProtection_Click", Shown.Field<CheckBox>(ctrl, "checkBoxEnablePasswordProtection"));
            Func<IEnumerable<string>> extracted = () => Directory.Exists(folder) ? Directory.GetFiles(folder, "CAM*.dat", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n) : new string[0];

            var texts = Answering(() => Shown.Field<Button>(ctrl, "btnStartExtraction").PerformClick(), () => extracted().Count() == 4);

            Assert.StartsWith("Footage start datetime:", texts[0]);
            Assert.True(m_passwordAsked);
            Assert.Equal(new[] { "CAM1.dat", "CAM2.dat", "CAM3.dat", "CAM4.dat" }, extracted());
        }

        /// <summary>An extraction with no camera is refused with the program's own message.</summary>
        [Fact]
        public void ExtractionWithNoCameraIsRefused()
        {
            var ctrl = OpenExtraction(Path.Combine(m_documents, "out"));
            Shown.Field<Button>(ctrl, "btnCamSelectionAll").PerformClick();

            Assert.Equal(new[] { "Please select at least one camera for footage extraction." }, Answering(() => Shown.Field<Button>(ctrl, "btnStartExtraction").PerformClick(), () => true));
        }

        /// <summary>An extraction by a user without the backup right is refused with the program's own message.</summary>
        [Fact]
        public void ExtractionWithoutTheBackupRightIsRefused()
        {
            m_playback.SetIsAllowLoginUserToBackup(false);

            Assert.Equal(new[] { "Control right is needed." }, Answering(() => m_playback.StartBackup(m_siteID), () => true));
            Assert.False(Shown.Field<Form>(m_playback, "m_remoteFootageExtractionWithResumeForm").Visible);
        }

        /// <summary>
        /// Bookmarks: the playback view's bookmark of the frame shown goes to IC as MainForm's
        /// handler sends it, and appears under its site in the playback tree; updated, it shows its
        /// new name; deleted, it is gone.
        /// </summary>
        [Fact]
        public void BookmarkIsAddedShownUpdatedAndDeleted()
        {
            LoadLog();
            m_playback.OnAddBookMarkEvent += (sender, siteID, name, start, isNXR, cam) => m_ic.InsertBookMark(siteID, start, DateTime.MinValue, "Gate open", "", isNXR, cam);
            m_playback.AddBookmark();
            Assert.Equal(new[] { "Gate open" }, PlaybackTreeBookmarks());

            BookMarkObj bookmark = m_siteTree.GetBookMark().Single();
            Assert.Equal(m_siteID, bookmark.siteID);
            m_ic.UpdateBookMark(bookmark.ID, bookmark.siteID, bookmark.startTime, bookmark.endTime, "Gate closed", "", false, bookmark.camID);
            Assert.Equal(new[] { "Gate closed" }, PlaybackTreeBookmarks());

            m_ic.DeleteBookMark(bookmark.ID);
            Assert.Empty(PlaybackTreeBookmarks());
        }

        /// <summary>
        /// Automatic layout: nine cameras picked in the view selector take the nine view, ten the
        /// 3x4 view, so that every camera has a window.
        /// </summary>
        [Fact]
        public void AutomaticLayoutGivesTenCamerasTheThreeByFourView()
        {
            var views = new List<string>();
            var selector = Shown.Field<ViewSelectionCtrl.ViewSelectionCtrl>(m_playback, "m_viewSelectionCtrl");
            selector.SetSelectedView(ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto, false);
            foreach (int count in new[] { 9, 10 })
            {
                selector.SetCamViewingList(Enumerable.Range(0, Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION).Select(i => i < count).ToArray(), false);
                typeof(PlaybackViewManager).GetMethod("UpdateScreenMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_playback, null);
                views.Add(Shown.Field<object>(m_playback, "m_calculatedScreenView").ToString());
            }
            Assert.Equal(new[] { "View3x3", "View3x4" }, views);
        }

        /// <summary>
        /// Quad mode chosen again, to page on, with no camera selected stays on its page instead
        /// of searching the pages for ever.
        /// </summary>
        [Fact]
        public void QuadModeChosenAgainWithNoCameraSelectedStaysOnItsPage()
        {
            m_playback.ScreenModeChangeToQuadScreenMode();
            SelectCameras();
            var paging = new Thread(m_playback.ScreenModeChangeToQuadScreenMode) { IsBackground = true };
            paging.Start();
            Assert.True(paging.Join(5000));
            Assert.Equal(0, Shown.Field<short>(m_playback, "m_currScreenPage"));
        }

        /// <summary>
        /// Fourteen cameras in quad mode make four pages: from the first, the next page with a
        /// selected camera is the partial last one, of cameras 13 and 14.
        /// </summary>
        [Fact]
        public void QuadModeChosenAgainReachesThePartialLastPage()
        {
            m_playback.ScreenModeChangeToQuadScreenMode();
            typeof(PlaybackViewManager).GetField("m_maxNumOfCamInTxer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(m_playback, (short)14);
            SelectCameras(0, 12);
            m_playback.ScreenModeChangeToQuadScreenMode();
            Assert.Equal(3, Shown.Field<short>(m_playback, "m_currScreenPage"));
        }

        /// <summary>
        /// A playback connection that cannot be made reaches the error handler with the
        /// connection-fail code the live view uses.
        /// </summary>
        [Fact]
        public void PlaybackDisconnectForAFailedConnectionGivesTheConnectionFailCode()
        {
            var sdk = Shown.Field<SDKContainer>(m_playback, "m_sdkContainer");
            var codes = new List<short>();
            sdk.OnErrorEvent += (sender, sdkIndex, errorCode, blackout) => codes.Add(errorCode);
            typeof(SDKContainer).GetMethod("DisconnectEventTriggerInMainThread", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sdk, new object[] { new object[] { CommonClass.SureLinkDecoder.Errors.CannotConnect } });
            Assert.Equal(new short[] { -2103 }, codes);
        }

        private void LoadLog()
        {
            int read = m_logsRead;
            m_playback.StartLoadLog(m_siteID, -1);
            Shown.WaitFor(() => m_logsRead > read);
        }

        /// <summary>Every camera installed, only the given ones (0-based) selected.</summary>
        private void SelectCameras(params int[] cameras)
        {
            bool[] installed = Shown.Field<bool[]>(m_playback, "m_camIsInstalled"), selected = Shown.Field<bool[]>(m_playback, "m_camIsSelected");
            for (int i = 0; i < installed.Length; i++)
            {
                installed[i] = true;
                selected[i] = cameras.Contains(i);
            }
        }

        private string State()
        {
            return Shown.Field<object>(m_playback, "m_currentState").ToString();
        }

        private object OpenAdvancedSearch()
        {
            LoadLog();
            Assert.True(Shown.Field<Button>(m_logCtrl, "btnAdvancedSearch").Enabled);
            Press(m_logCtrl, "btnAdvancedSearch_Click");
            return Shown.Field<object>(Shown.Field<Form>(m_logCtrl, "m_formAdvancedPlaybackSearch"), "remoteDataSearchCtrl");
        }

        /// <summary>The extraction form opened from the site menu, the folder chosen as its folder dialog sets it.</summary>
        private object OpenExtraction(string folder)
        {
            m_playback.StartBackup(m_siteID);
            var form = Shown.Field<Form>(m_playback, "m_remoteFootageExtractionWithResumeForm");
            Shown.WaitFor(() => form.Visible);
            object ctrl = Shown.Field<object>(form, "footageExtractionCtrl");
            object selected = Shown.Field<object>(ctrl, "m_selectedFootageExtractionInfo");
            selected.GetType().GetField("ExtractionTargetFullPath").SetValue(selected, folder);
            return ctrl;
        }

        /// <summary>The bookmark nodes under the site in the playback tree, as MainForm rebuilds it when IC's reply comes.</summary>
        private IEnumerable<string> PlaybackTreeBookmarks()
        {
            bool received = false;
            CommonClass.SiteTreeViewManager.GetPlaybackTreeViewReceivedEvent done = () => received = true;
            m_siteTree.OnGetPlaybackTreeViewReceivedEvent += done;
            m_siteTree.GetPlaybackSiteList();
            Shown.WaitFor(() => received);
            m_siteTree.OnGetPlaybackTreeViewReceivedEvent -= done;
            var root = new TreeNode();
            m_siteTree.BuildPlaybackSiteListNodes(root);
            return root.Nodes.Cast<TreeNode>().SelectMany(group => group.Nodes.Cast<TreeNode>()).SelectMany(site => site.Nodes.Cast<TreeNode>()).Select(n => n.Text.Trim()).ToList();
        }

        /// <summary>
        /// Runs the action and answers what it shows, as a user would, until the condition holds:
        /// a message box's first button, the password form's two entries; returns the boxes' texts.
        /// </summary>
        private static List<string> Answering(Action action, Func<bool> until)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && !texts.Contains(form.GetHashCode() + ""))
                    {
                        texts.Add(form.GetHashCode() + "");
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                    }
                    else if (form is FootageExtractionPasswordForm && form.Tag == null)
                    {
                        form.Tag = true;
                        m_passwordAsked = true;
                        Shown.Field<TextBox>(form, "pwdTextBox1").Text = "123456";
                        Press(form, "enter_button_Click");
                        Shown.Field<TextBox>(form, "pwdTextBox").Text = "123456";
                        Press(form, "enter_button_Click");
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Shown.WaitFor(until);
                Shown.Run(200);
            }
            finally { timer.Dispose(); }
            return texts.Where((text, i) => i % 2 == 1).ToList();
        }

        private static T[] Controls<T>(Panel panel) where T : Control, new()
        {
            var controls = Enumerable.Range(0, Global.MAX_NUM_OF_CAMERA).Select(i => new T { Visible = false, Tag = i }).ToArray();
            panel.Controls.AddRange(controls);
            return controls;
        }

        private static void Press(object owner, string handler, object sender = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new[] { sender ?? owner, EventArgs.Empty });
        }

    }
}
