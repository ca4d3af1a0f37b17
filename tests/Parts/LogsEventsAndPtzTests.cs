using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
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
    /// VV's jobs of logs and reports, events and alarms, PTZ, arm, dialback,
    /// aux port, snapshots and reference images, video settings, on-screen data, comments and video
    /// analytics, on IC's local database (a copy of the one IC.exe makes) and a recorder behind
    /// the ActiveX stand-in, with the forms and managers made and joined as VV's main form makes
    /// and joins them.
    /// </summary>
    [Collection("Forms")]
    public class LogsEventsAndPtzTests : IDisposable, IClassFixture<IcStart>
    {
        /// <summary>
        /// A random name per instance; xUnit makes a new instance for each test, so no two tests
        /// share a documents folder.
        /// </summary>
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "vvdocs" + Path.GetRandomFileName());
        /// <summary>
        /// The value UseDocuments hands back, kept only so Dispose can pass it to RestoreDocuments.
        /// </summary>
        private readonly object m_previousDocuments;
        /// <summary>
        /// Every form and control a test makes is added here so Dispose can release it, including
        /// when an assertion fails partway.
        /// </summary>
        private readonly List<IDisposable> m_disposables = new List<IDisposable>();

        public LogsEventsAndPtzTests(IcStart start)
        {
            // The swap happens before any test body runs, so Start's login finds its database
            // under m_documents.
            m_previousDocuments = start.UseDocuments(m_documents);
        }

        public void Dispose()
        {
            // Tracked objects are disposed first, and only then are the documents handed back to
            // RestoreDocuments.
            foreach (IDisposable disposable in m_disposables)
                disposable.Dispose();
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        [Fact]
        public void PresetPressedOnThePtzPanelReachesTheRecorder()
        {
            Viewer viewer = Start();
            var ptz = new VV.PTZ.PTZForm(viewer.Form.Location, viewer.Form.Size);
            m_disposables.Add(ptz);
            // The second argument is camera 0 plus 1, so it shows up as 1 in the recorded
            // TS_recall_preset call.
            ptz.OnPresetEvent += (index, mouseAction, type) => viewer.Live.PresetPointClickEvent(0, 0 + 1, index, type);
            ptz.Show();

            // Press raises OnMouseDown directly, the path a real button press takes, rather than a
            // click.
            Press(Shown.Find<Button>(ptz, "btnPreset3"));

            // Last takes the most recent call whose name contains "preset", so earlier preset
            // traffic cannot satisfy the assertion.
            var call = ComControlStandIn.CallsTo(viewer.LiveControls[0]).Last(c => c.Key.Contains("preset"));
            Assert.Equal("TS_recall_preset", call.Key);
            // The expected arguments are camera 1 and preset 3, which is the number in
            // btnPreset3's name.
            Assert.Equal(new object[] { (short)1, (short)3 }, call.Value);
        }

        [Fact]
        public void AuxSwitchedOnThePtzPanelStaysOnUntilSwitchedOff()
        {
            Viewer viewer = Start();
            var ptz = new VV.PTZ.PTZForm(viewer.Form.Location, viewer.Form.Size);
            m_disposables.Add(ptz);
            // as the main form's handler hands the panel's aux buttons to the camera (one-based)
            ptz.OnAuxEvent += (index, mouseAction) => viewer.Live.SetPTZAuxSetting(0, 0 + 1, index, mouseAction == VV.PTZ.PTZForm.MouseAction.MouseUp);
            ptz.Show();
            CheckBox aux6 = Shown.Find<CheckBox>(ptz, "checkBoxAux6");

            // Checking and then unchecking the box should produce one aux command each, in that
            // order.
            aux6.Checked = true;
            aux6.Checked = false;

            // Each call's arguments are joined as text so a whole argument list is compared in one
            // string; "1,6,1" is camera 1, aux 6, with the last value 1 for on and 0 for off.
            var calls = ComControlStandIn.CallsTo(viewer.LiveControls[0]).Where(c => c.Key == "TS_ptz_aux_cmd_send").Select(c => string.Join(",", c.Value)).ToList();
            Assert.Equal(new[] { "1,6,1", "1,6,0" }, calls);
        }

        [Fact]
        public void LocalReportListsTheOperationsOfTheUserLog()
        {
            Viewer viewer = Start();
            // as the dialback standby menu logs its start
            viewer.Ic.LogUserOperation(UserOperation.StandbyActive, "2048");
            var report = new SystemLogForm(viewer.Ic, viewer.SiteTree, viewer.Analytics, false, false, false, false);
            m_disposables.Add(report);
            report.Show();
            // The second entry of the first combo box is chosen before the form's single button
            // runs the search.
            report.Controls.OfType<ComboBox>().First().SelectedIndex = 1;
            report.Controls.OfType<Button>().Single().PerformClick();

            DataGridView grid = report.Controls.OfType<DataGridView>().Single();
            // The grid fills after the search returns, so the test waits for a row before reading
            // row 0.
            Shown.WaitFor(() => grid.Rows.Count > 0);
            Assert.Equal("Set Standby unit to active", grid.Rows[0].Cells["Operation"].Value.ToString());
            Assert.Equal("2048", grid.Rows[0].Cells["Remarks"].Value.ToString());
        }

        [Fact]
        public void EventSuspensionSetOnTheSiteIsKeptAndListedInTheSuspensionReport()
        {
            Viewer viewer = Start();
            // The site ID arrives as a string, and the suspension calls take it as an int.
            int siteID = Convert.ToInt32(viewer.SiteID);
            // the suspension form as the main form makes it and hands it the recorder's replies
            var suspensions = new EventSuspensionMgrForm(viewer.Ic);
            m_disposables.Add(suspensions);
            suspensions.SetSensorList(new[] { "Front door", "Back door", "Garage", "Gate sensor" });
            CameraNameList cameras = viewer.SiteTree.GetCameraNameList().Single(list => Convert.ToInt32(list.siteID) == siteID);
            suspensions.SetCameraNameList(cameras.cameraNameList);
            suspensions.SetInstalledCam(cameras.cameraIsInstalled);
            // A site with no event matrix yet gets an empty one, so ResetEventMatrix never
            // receives null.
            suspensions.ResetEventMatrix(viewer.Global.GetEventMatrix(viewer.SiteID) ?? new FenriNia.FenriNia.EventMatrix[0][], siteID);
            // Suspension replies from the recorder reach the form through this handler, just as
            // they would in the running program.
            viewer.Global.OnEventSuspensionReceivedEvent += (events, sources, resumeTimes) => suspensions.BuildTriggeredList(events, sources, resumeTimes);

            // sensor 3 of the alarm event, for the first of the suspension times (30 minutes)
            viewer.Global.AddEventSuspensionSettings(siteID, new[] { (int)FenriNia.FenriNia.EventTypes.Alarm }, new[] { 3 }, new[] { 0 });

            var report = new EventSuspensionReportForm(viewer.Ic);
            m_disposables.Add(report);
            report.Show();
            ListView list = report.Controls.OfType<ListView>().Single();
            // the report asks when it opens, which may come before the form has stored the reply
            int polls = 0;
            // Until the list fills, every 25th poll asks the database again; for example, polls 25
            // and 50 each send a request if the list is still empty.
            Shown.WaitFor(() =>
            {
                if (list.Items.Count == 0 && ++polls % 25 == 0)
                    viewer.Ic.GetEventSuspensionTime();
                return list.Items.Count > 0;
            });
            Assert.Equal("Alarm - Gate sensor", list.Items[0].SubItems[1].Text);
            // The date is read day first with the invariant culture, so the parse does not depend
            // on the machine's locale.
            DateTime until = DateTime.ParseExact(list.Items[0].SubItems[2].Text, "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            // The one-minute margin on each side of 30 minutes absorbs the time spent between the
            // request and the check.
            Assert.InRange(until, DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(31));
        }

        /// <summary>
        /// A suspension ticked in the current list that the site's next reply no longer holds (its
        /// alarm source has no name here, so the list is not redrawn) is not sent for removal.
        /// </summary>
        [Fact]
        public void RemoveOfASuspensionTheSiteNoLongerListsReportsNothingSelected()
        {
            Viewer viewer = Start();
            var suspensions = new EventSuspensionMgrForm(viewer.Ic);
            m_disposables.Add(suspensions);
            suspensions.SetSensorList(new[] { "Front door" });
            suspensions.SetCameraNameList(new[] { "Gate camera" });
            suspensions.ResetEventMatrix(new FenriNia.FenriNia.EventMatrix[0][], Convert.ToInt32(viewer.SiteID));
            suspensions.Show();
            // The first reply holds a motion suspension for source 0, which has a name, so it is
            // listed as row 0.
            suspensions.BuildTriggeredList(new[] { (int)SensorType.Motion }, new[] { 0 }, new[] { DateTime.Now.AddMinutes(30) });
            // The second reply names alarm source 1, and only one sensor name exists, so the list
            // is not redrawn.
            suspensions.BuildTriggeredList(new[] { (int)SensorType.Alarm }, new[] { 1 }, new[] { DateTime.Now.AddMinutes(30) });
            // Row 0, which is still the motion row from the earlier reply, is ticked before Remove
            // is pressed.
            Shown.Find<DataGridView>(suspensions, "EnabledSensorDataGridView").Rows[0].Cells[0].Value = true;

            // Answering collects the text of each message box shown while the click runs.
            List<string> boxes = Shown.Answering(() => Shown.Find<Button>(suspensions, "RemoveButton").PerformClick());

            Assert.Equal(new[] { "Delete Error, No record has been selected" }, boxes);
        }

        [Fact]
        public void EventStatusListShowsTheSensorNameOfAnAlarmOnly()
        {
            var status = new EventStatusForm();
            m_disposables.Add(status);
            // The motion event and the alarm event both carry the sensor name "Door", and the
            // sensor numbers differ.
            status.AddEvent(DateTime.Now, "Front gate", FenriNia.FenriNia.EventTypes.Motion, FenriNia.FenriNia.EventStatus.Triggered, 1, "Door");
            status.AddEvent(DateTime.Now, "Front gate", FenriNia.FenriNia.EventTypes.Alarm, FenriNia.FenriNia.EventStatus.Triggered, 3, "Door");

            ListView list = Shown.Find<ListView>(status, "eventStatusListView");
            // Each row's sub-item texts are joined with "|" so the check can search a whole row at
            // once.
            var texts = list.Items.Cast<ListViewItem>().Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToList();
            Assert.Equal(2, texts.Count);
            // Exactly one of the two rows may mention "Door", which is the alarm row.
            Assert.Single(texts, text => text.Contains("Door"));
        }

        [Fact]
        public void AlarmListNamesTheTriggeredSensorAndLeavesOutUninstalledOnes()
        {
            var alarms = new AlarmInfoCtrl();
            m_disposables.Add(alarms);
            alarms.SetAlarmSensorName("1", new[] { "Front door", "Back door" });
            // The array is only long enough to reach the alarm slot, and every other event type's
            // entry is left null.
            var matrix = new FenriNia.FenriNia.EventMatrix[(int)FenriNia.FenriNia.EventTypes.Alarm + 1][];
            matrix[(int)FenriNia.FenriNia.EventTypes.Alarm] = new[]
            {
                new FenriNia.FenriNia.EventMatrix { status = FenriNia.FenriNia.EventStatus.Uninstalled },
                new FenriNia.FenriNia.EventMatrix { status = FenriNia.FenriNia.EventStatus.Triggered, eventDateTime = DateTime.Now },
            };

            // Sensor 1 of 2 is uninstalled and is left out; sensor 2 is triggered and is shown
            // one-based with its name, "2(Back door)".
            alarms.UpdateEventStatus("1", matrix, null, null);

            ListView list = Shown.Descendants(alarms).OfType<ListView>().Single();
            Assert.Equal(1, list.Items.Count);
            Assert.Equal("2(Back door)", list.Items[0].SubItems[1].Text);
            // This checks that the file exists beside the test binaries, not that the sound plays.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alarm.wav")), "the alarm sound of the event alert ships beside the program");
        }

        [Fact]
        public void ArmChosenInTheSoftwareArmFormReachesTheSite()
        {
            Viewer viewer = Start();
            // The form is disposed at the end of the using block, after GetIsEnable has been read
            // and sent to the site.
            using (var arm = new ArmSoftwareSettingForm(new ImageList()))
            {
                arm.GUISetting(false);
                arm.Controls.OfType<RadioButton>().First(button => button.Text == "Arm").Checked = true;
                // GetIsEnable's result goes to the site through the global manager.
                viewer.Global.SetSoftwareArmStatus(viewer.SiteID, arm.GetIsEnable());
            }

            var call = ComControlStandIn.CallsTo(viewer.LiveControls[0]).Last(c => c.Key == "TS_set_software_arm_state");
            // The first argument of the arm call is 1 when "Arm" is chosen.
            Assert.Equal((short)1, call.Value[0]);
        }

        [Fact]
        public void ArmScheduleEnabledOnTheSiteReadsBack()
        {
            Viewer viewer = Start();
            // A newly added site starts with its arm schedule off, so the later true can only come
            // from the set.
            Assert.False(viewer.Global.GetArmScheduledEnabled(viewer.SiteID));

            viewer.Global.SetArmScheduledEnabled(viewer.SiteID, true);

            Assert.True(viewer.Global.GetArmScheduledEnabled(viewer.SiteID));
        }

        [Fact]
        public void DialbackStandbyListensOnTheChosenPort()
        {
            Viewer viewer = Start();
            // Dialback is its own unit, so the call is checked on the dialback control and not on
            // the live controls.
            Assert.True(viewer.Dialback.StartDialbackStandby(0, 2048));

            var call = ComControlStandIn.CallsTo(viewer.DialbackControls[0]).Last(c => c.Key == "TS_start_dialback_standby");
            Assert.Equal((short)2048, call.Value[0]);
        }

        [Fact]
        public void SnapshotOfALiveCameraIsSavedUnderTheNameGiven()
        {
            Viewer viewer = Start();
            short returnCode = 0, width = 0, height = 0, overlayWidth = 0, overlayHeight = 0;
            int size = 0;
            string time = "";
            object overlay = null;
            // The ref arguments are filled by the call; the test then uses the frame bytes, the
            // width, the height and the time.
            var frame = (byte[])viewer.Live.GetVariantImage(0, ref returnCode, ref width, ref height, ref size, ref time, 0, ref overlayWidth, ref overlayHeight, ref overlay, false);

            var snapshot = new PictureViewerForm();
            m_disposables.Add(snapshot);
            snapshot.SetTempPath(m_documents);
            snapshot.SetSaveBtnEnable(true);
            snapshot.ImportPicture(Image.FromStream(new MemoryStream(frame)), "Front gate", "Gate camera", time);
            // The file is written under this name with ".bmp" added, in the folder given to
            // SetTempPath.
            snapshot.SetPictureName("Snapshot_Front gate_cam_1");
            snapshot.Show();
            snapshot.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();

            Assert.Equal(DialogResult.OK, snapshot.DialogResult);
            using (var saved = new Bitmap(Path.Combine(m_documents, "Snapshot_Front gate_cam_1.bmp")))
                Assert.Equal(new Size(width, height), saved.Size);
        }

        [Fact]
        public void ReferenceImageSavedFromALiveSnapshotIsShownForItsCamera()
        {
            Viewer viewer = Start();
            short returnCode = 0, width = 0, height = 0, overlayWidth = 0, overlayHeight = 0;
            int size = 0;
            string time = "";
            object overlay = null;
            var frame = (byte[])viewer.Live.GetVariantImage(0, ref returnCode, ref width, ref height, ref size, ref time, 0, ref overlayWidth, ref overlayHeight, ref overlay, false);
            bool? saved = null;
            // The same delegate is passed as the call's callback and is also subscribed to the
            // event; saved stays null until a reply sets it.
            IC.VVInfoClient.UpdateSiteACameraImageEvent savedReply = (info, isSuccess) => saved = isSuccess;
            viewer.Ic.OnUpdateSiteACameraImageEvent += savedReply;
            // as the snapshot menu saves a live frame to the database as the camera's reference
            viewer.Ic.UpdateSiteACameraImage(savedReply, new SiteCameraImageInfo { SiteID = viewer.SiteID, CamIndex = 0, CameraImageTypeIndex = 0, MyCameraImageTypes = CameraImageTypes.CamDay, LastUpdatedDateTime = DateTime.Now }, Image.FromStream(new MemoryStream(frame)));
            Shown.WaitFor(() => saved != null);

            // The view is opened for camera 0 of the site, the index the image was stored under.
            var view = new WelroNo.FormViewReferenceImage(viewer.Ic, viewer.SiteID, 0, "Gate camera");
            m_disposables.Add(view);
            view.Show();

            // The picture loads after the form is shown, so the test waits for any picture box to
            // hold an image.
            Shown.WaitFor(() => Shown.Descendants(view).OfType<PictureBox>().Any(picture => picture.Image != null));
            Assert.True(saved);
            Assert.Equal(new Size(width, height), Shown.Descendants(view).OfType<PictureBox>().First(picture => picture.Image != null).Image.Size);
        }

        [Fact]
        public void SnapshotWithoutANameIsRefused()
        {
            var snapshot = new PictureViewerForm();
            m_disposables.Add(snapshot);
            snapshot.SetTempPath(m_documents);
            snapshot.ImportPicture(new Bitmap(8, 8), "Front gate", "Gate camera", "");
            // A name of only a space counts as no name.
            snapshot.SetPictureName(" ");
            snapshot.Show();

            var boxes = Shown.Answering(() => snapshot.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick());

            Assert.Equal(new[] { "Please enter a valid picture name" }, boxes);
            // The refusal must also leave the folder without any bitmap.
            Assert.Empty(Directory.GetFiles(m_documents, "*.bmp"));
        }

        [Fact]
        public void VideoSettingMovedOnTheFormReachesTheCamera()
        {
            Viewer viewer = Start();
            var settings = new RemoteVideoSettingsForm();
            m_disposables.Add(settings);
            // Changes on the form go to the site through the global manager with the site and
            // camera that SetSelectedSite gave it.
            settings.OnVideoSettingChangedEvent += (sender, type, siteID, camID, value) => viewer.Global.SetVideoSettings(siteID, type, camID, value);
            settings.SetSelectedSite(viewer.SiteID, 0);
            settings.EnableAllGUI(true);
            settings.SetVideoSettings(new VideoSettings(VideoSettings.VideoSettingsTypes.Brightness, 0, 128, 255, 0, 128, 1, true));
            settings.Show();

            // Each bar's Tag holds its settings type; Single requires exactly one bar tagged
            // Brightness.
            TrackBar brightness = settings.Controls.OfType<TrackBar>().Single(bar => (VideoSettings.VideoSettingsTypes)bar.Tag == VideoSettings.VideoSettingsTypes.Brightness);
            brightness.Value = 200;
            // Setting Value alone does not raise Scroll, which WinForms raises only for user
            // moves, so the protected OnScroll is invoked through reflection.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(brightness, new object[] { EventArgs.Empty });

            var call = ComControlStandIn.CallsTo(viewer.LiveControls[0]).Last(c => c.Key == "TS_set_video_brightness_ex");
            // the recorder numbers its cameras from 1
            Assert.Equal(new object[] { (ushort)1, (ushort)200 }, call.Value);
        }

        [Fact]
        public void OnScreenDataCutOnTheHistoryFormIsCutOnTheConnection()
        {
            Viewer viewer = Start();
            // This stands in for the recorder reporting serial data on panel 0; the history is
            // read back only once that report has been stored.
            ComControlStandIn.Report(viewer.LiveControls[0], "TS_on_com_port_run_time_data_received", (short)0, (short)0, "10:43:24:207 14/12/2026", (short)0, "COFFEE 2.50\r\nTOTAL 2.50\r\n");
            Shown.WaitFor(() => viewer.Live.GetComPortRunTimeDataHistory(0) != "");
            var history = new OnScreenHistoryForm();
            m_disposables.Add(history);
            // A cut on the form becomes a cut in the live unit's stored history for that SDK
            // index.
            history.OnCutDataEvent += (unitType, sdkIndex, data) => viewer.Live.CutComPortRunTimeDataHistory(sdkIndex, data);
            history.UnitType = SDKContainer.UnitTypes.Live;
            history.SdkIndex = 0;
            history.SetText(viewer.Live.GetComPortRunTimeDataHistory(0));
            history.Show();

            TextBox text = history.Controls.OfType<TextBox>().Single();
            // The selection covers the first line, "COFFEE 2.50\r\n", which is 13 characters, so
            // after the cut only the second line remains.
            text.Select(0, "COFFEE 2.50\r\n".Length);
            history.Controls.OfType<Button>().First(button => button.Text == "Cut").PerformClick();

            Assert.Equal("TOTAL 2.50\r\n", viewer.Live.GetComPortRunTimeDataHistory(0));
        }

        [Fact]
        public void PresetVideoCommentsSavedAreReadBackAtTheNextStart()
        {
            // Six preset slots are saved, and only the first holds text.
            new VV.VideoComment.VideoCommentHistoryManager(m_documents).SavePresetComment(new[] { "Intruder at the gate", "", "", "", "", "" });

            // A second manager on the same folder reads the saved value, so the comment has been
            // persisted there and not just held in memory.
            Assert.Equal("Intruder at the gate", new VV.VideoComment.VideoCommentHistoryManager(m_documents).GetPresetComment()[0]);
        }

        [Fact]
        public void VideoAnalyticsSetupRefusesACameraBeyondTheLicence()
        {
            Viewer viewer = Start();
            var setup = new FormVideoAnalyticsSetup(viewer.Analytics, viewer.SiteTree, viewer.Ic);
            m_disposables.Add(setup);
            // The site tree and database of a freshly started viewer hold no analytics licence for
            // this mode.
            setup.Init(false, com.garrarex.AnalyticMod.SiteSettingItem.kCountingId);
            setup.Show();

            ToolStripItem add = setup.Controls.Find("toolStripMain", true).OfType<ToolStrip>().Single().Items["toolStripButtonSetup"];
            // The setup button is looked up by name inside the form's main tool strip.
            var boxes = Shown.Answering(() => add.PerformClick());

            Assert.Single(boxes);
            // With a licence for 0 cameras, one message box refuses the setup.
            Assert.StartsWith("Your license only allowed to set maximum 0 camera(s)", boxes[0]);
        }

        [Fact]
        public void AuxPortSettingsConfirmedAreTheOnesTheNextLoginApplies()
        {
            var previous = new QuariRoForm();
            m_disposables.Add(previous);
            // The settings stored before the test are read first so that the finally block can put
            // them back.
            previous.LoadAuxPortSettings();
            try
            {
                var aux = new QuariRoForm();
                m_disposables.Add(aux);
                aux.CurrentAuxPortEnabled = false;
                aux.CurrentAuxPortBaudRateSetting = QuariRo.AdvancedSettingsForm.BaudRateSettings.B19200bps;
                // The chosen values are applied on the form before it is shown and confirmed with
                // OK.
                aux.UpdateAuxPortSettings();
                aux.Show();
                Shown.Find<Button>(aux, "okBtn").PerformClick();

                // A new form loading the stored settings stands in for the next login reading
                // them.
                var next = new QuariRoForm();
                m_disposables.Add(next);
                next.LoadAuxPortSettings();
                Assert.Equal(DialogResult.OK, aux.DialogResult);
                Assert.Equal(QuariRo.AdvancedSettingsForm.BaudRateSettings.B19200bps, next.CurrentAuxPortBaudRateSetting);
                Assert.False(next.CurrentAuxPortEnabled);
                Assert.True(next.UpdateAuxPortSettings());
            }
            finally
            {
                // This runs even when an assertion fails, so the stored aux port settings are left
                // as the test found them.
                previous.SaveAuxPortSettings();
            }
        }

        /// <summary>VV's live, event and dialback units as its main form builds them, one site connected.</summary>
        class Viewer
        {
            public Form Form;
            public IC.VVInfoClient Ic;
            public CommonClass.SiteTreeViewManager SiteTree;
            public VV.VideoAnalytics.VideoAnalyticsManager Analytics;
            /// <summary>
            /// Four live controls feed the live unit, and a single control feeds dialback.
            /// </summary>
            public AxGarraRex_VMS[] LiveControls, DialbackControls;
            /// <summary>
            /// Each unit is a separate ConnectionManager over its own containers, and the event
            /// unit's control is not kept here.
            /// </summary>
            public ConnectionManager Live, Event, Dialback;
            public GlobalConnectionManager Global;
            /// <summary>
            /// Filled by the site-inserted event during Start, and stays null until the database
            /// reports the insert.
            /// </summary>
            public string SiteID;
        }

        private Viewer Start()
        {
            new MelveTix.AsyncLogWriter();
            var viewer = new Viewer();
            viewer.Form = new Form { Width = 800, Height = 600 };
            m_disposables.Add(viewer.Form);
            viewer.Ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            // LogIn returns the group that is then given access to camera 0 of the new site.
            string groupID = IcStart.LogIn(viewer.Ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            // The handler is subscribed before AddSite so the insert reply cannot arrive unseen.
            viewer.Ic.OnSiteInsertedEvent += (sender, id) => viewer.SiteID = id;
            viewer.Ic.AddSite(new SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => viewer.SiteID != null);
            viewer.Ic.AddCameraAccess_Ctrl(viewer.SiteID, groupID, 0);
            // One camera name, a count of 1 and one installed flag, all for camera index 0.
            viewer.Ic.InsertCameraNameList(viewer.SiteID, new[] { "Gate camera" }, 1, new[] { true });

            viewer.SiteTree = new CommonClass.SiteTreeViewManager(viewer.Ic);
            bool sitesReceived = false;
            // Each tree request is answered by an event; every flag is subscribed before its
            // request and waited on before the next step.
            viewer.SiteTree.OnUpdateSiteObjEvent += () => sitesReceived = true;
            viewer.SiteTree.UpdateSiteObj();
            Shown.WaitFor(() => sitesReceived);
            bool treeReceived = false;
            viewer.SiteTree.OnGetFullLiveTreeViewReceivedEvent += () => treeReceived = true;
            viewer.SiteTree.GetFullLiveTreeView();
            Shown.WaitFor(() => treeReceived);
            viewer.Analytics = new VV.VideoAnalytics.VideoAnalyticsManager(viewer.Ic, "sureSIGHTVV", viewer.SiteTree);

            // The form is shown first, and its controls are then created on it.
            viewer.Form.Show();
            viewer.LiveControls = Controls(viewer.Form, 4);
            // Container i wraps LiveControls[i], so SDK index 0 of the live unit is the first live
            // control.
            viewer.Live = new ConnectionManager(viewer.Ic, Containers(viewer.LiveControls, SDKContainer.UnitTypes.Live), viewer.Analytics, ConnectionManager.UnitTypes.Live, viewer.SiteTree, new ROIManager());
            viewer.Event = new ConnectionManager(viewer.Ic, Containers(Controls(viewer.Form, 1), SDKContainer.UnitTypes.Event), viewer.Analytics, ConnectionManager.UnitTypes.Event, viewer.SiteTree, new ROIManager());
            viewer.DialbackControls = Controls(viewer.Form, 1);
            viewer.Dialback = new ConnectionManager(viewer.Ic, Containers(viewer.DialbackControls, SDKContainer.UnitTypes.Dialback), viewer.Analytics, ConnectionManager.UnitTypes.Dialback, viewer.SiteTree, new ROIManager());
            // The global manager joins the three units, and the tests use it to reach the site.
            viewer.Global = new GlobalConnectionManager(viewer.Live, viewer.Event, viewer.Dialback);
            viewer.Live.ConnectCamerasByList(new List<RequestSDKConnection> { new RequestSDKConnection { SDKIndex = 0, SiteID = viewer.SiteID, CamIndex = 0 } }, false);
            // Start returns only after live panel 0 is connected, which the tests' recorded-call
            // checks rely on.
            Shown.WaitFor(() => viewer.Live.GetIsSDKConnected(0));
            return viewer;
        }

        private static AxGarraRex_VMS[] Controls(Form form, int count)
        {
            var controls = new AxGarraRex_VMS[count];
            for (int i = 0; i < count; i++)
            {
                // BeginInit, Add and EndInit follow the order the WinForms designer uses for
                // ActiveX hosts, and CreateControl forces each control's window to exist.
                controls[i] = new AxGarraRex_VMS();
                ((ISupportInitialize)controls[i]).BeginInit();
                form.Controls.Add(controls[i]);
                ((ISupportInitialize)controls[i]).EndInit();
                controls[i].CreateControl();
            }
            return controls;
        }

        private static SDKContainer[] Containers(AxGarraRex_VMS[] controls, SDKContainer.UnitTypes unitType)
        {
            var containers = new SDKContainer[controls.Length];
            for (int i = 0; i < controls.Length; i++)
            {
                containers[i] = new SDKContainer();
                // The same control serves as both handles, and the SDK index is the array
                // position.
                containers[i].Handle = controls[i];
                containers[i].TvtHandle = controls[i];
                containers[i].SDKIndex = i;
                containers[i].SDKOriType = SDKContainer.Type.GarraRexVMS;
                containers[i].UnitType = unitType;
                // The starting-state report is sent after InitCallBack, once the container is
                // fully set up.
                containers[i].InitCallBack();
                // the recorder's control reports the state it starts in
                ComControlStandIn.Report(controls[i], "nx_on_system_state_changed", (short)0);
            }
            return containers;
        }

        /// <summary>A left-button press on the control, as its window reports one.</summary>
        private static void Press(Control control)
        {
            // OnMouseDown is protected, so it is reached through reflection with a single left
            // click at (5, 5) and no wheel movement.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

    }
}
