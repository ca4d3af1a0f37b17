using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using IC;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// Plays the sureREC recorder on loopback: it keeps its settings and camera files as INI text,
    /// hands them out to the GET requests NXRSettingsManager sends, and applies the
    /// "update_ini.csp" sessions it posts, answering as the manager reads a saved setting.
    /// </summary>
    public sealed class Recorder : IDisposable
    {
        public readonly int Port;
        public readonly Dictionary<string, SortedDictionary<string, string>> Cameras = new Dictionary<string, SortedDictionary<string, string>>();
        public readonly List<string> Posts = new List<string>();
        public string Settings;
        public string Status = "";
        private readonly HttpListener m_listener = new HttpListener();

        public Recorder(string adminPassword)
        {
            Port = FreePort();
            // the recorder keeps its passwords as the client's Encryption writes them
            Type encryption = typeof(NXRSettingsManager).Assembly.GetType("CommonClass.Encryption");
            string encrypted = (string)encryption.GetMethod("Encrypt").Invoke(Activator.CreateInstance(encryption), new object[] { adminPassword });
            Settings = "[REC]\r\na_pwd=" + encrypted + "\r\nlmc=1\r\n";
            m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            m_listener.Start();
            m_listener.BeginGetContext(Answer, null);
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = m_listener.EndGetContext(result); }
            catch (Exception) { return; }
            m_listener.BeginGetContext(Answer, null);
            string answer = "";
            lock (Cameras)
            {
                if (context.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    Posts.Add(body);
                    foreach (Match session in Regex.Matches(body, @"session=(\w+)\(([^)]*)\)"))
                    {
                        var section = Section(session.Groups[1].Value);
                        foreach (string pair in session.Groups[2].Value.Split(';'))
                            section[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
                    }
                    answer = "Setting Saved!";
                }
                else if (context.Request.Url.AbsolutePath == "/nxr_settings.ini")
                    answer = Settings;
                else if (context.Request.Url.AbsolutePath == "/nxr_status.dat")
                    answer = Status;
                else if (context.Request.Url.AbsolutePath == "/nxr_cameras.dat")
                    answer = string.Concat(Cameras.Select(c => "[" + c.Key + "]\r\n" + string.Concat(c.Value.Select(v => v.Key + "=" + v.Value + "\r\n"))));
            }
            byte[] bytes = Encoding.ASCII.GetBytes(answer);
            context.Response.StatusCode = answer == "" ? 404 : 200;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public SortedDictionary<string, string> Section(string name)
        {
            lock (Cameras)
            {
                if (!Cameras.ContainsKey(name))
                    Cameras[name] = new SortedDictionary<string, string>();
                return Cameras[name];
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }

    /// <summary>
    /// VV's recorder jobs on IC's database (made by IC.exe, as the start makes it) with one site and
    /// one sureREC recorder on loopback, the managers created as MainForm creates them.
    /// </summary>
    [Collection("Forms")]
    public class RecorderSettingsTests : IDisposable, IClassFixture<IcStart>
    {
        private readonly string m_documents = Path.Combine(Path.GetTempPath(), "vvdocs" + Path.GetRandomFileName());
        private readonly object m_previousDocuments;
        private readonly Recorder m_recorder = new Recorder("rec123");
        private readonly VVInfoClient m_ic;
        private readonly SiteTreeViewManager m_siteTree;
        private readonly NXRSettingsManager m_nxrSettingsManager;
        private readonly string m_siteId;

        public RecorderSettingsTests(IcStart start)
        {
            new MelveTix.AsyncLogWriter();
            m_previousDocuments = start.UseDocuments(m_documents);

            m_ic = new VVInfoClient("sureSIGHTVV", 0);
            IcStart.LogIn(m_ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));

            string siteId = null;
            m_ic.OnSiteInsertedEvent += (sender, id) => siteId = id;
            m_ic.AddSite(new SiteObj { Name = "Lobby", Phone = "127.0.0.1:5001", Serial_Num = "MXS00001", Password = "1234", CustomerID = "1", siteType = SiteType.GarraRex });
            Shown.WaitFor(() => siteId != null);
            m_siteId = siteId;
            // as the site manager adds a site: its camera names, which give the administrators the cameras
            m_ic.InsertCameraNameList(siteId, new[] { "CAM 1" }, 1, new[] { true });
            bool nxrAdded = false;
            m_ic.OnNXRInsertEvent += (sender, id, name) => nxrAdded = true;
            m_ic.AddNXR(new NXR { name = "sureREC 1", IP = "127.0.0.1", port = m_recorder.Port, username = "admin", password = "rec123", maxCamera = 16, MXFrameRateLimit = 12, NXFrameRateLimit = 25, ONVIFFrameRateLimit = 25, HDFrameRateRatio = 8, FullFrameRateRatio = 4, QuadFrameRateRatio = 1, TotalFrameRateLimit = 1600 });
            Shown.WaitFor(() => nxrAdded);

            // the recorder records the site's camera on a schedule
            var cam = m_recorder.Section("CAM_1");
            cam["ip"] = "127.0.0.1:5001";
            cam["name"] = "[MXS00001]";
            cam["svr_type"] = "0";
            cam["rec"] = "5";
            cam["fps"] = "0";
            cam["res"] = "1";
            cam["num_sch"] = "1";
            cam["sch_1"] = "0,143,0,1,1";

            m_siteTree = new SiteTreeViewManager(m_ic);
            bool treeReceived = false;
            m_siteTree.OnGetFullLiveTreeViewReceivedEvent += () => treeReceived = true;
            m_siteTree.GroupID = "1";
            m_siteTree.UserID = "1";
            m_siteTree.GetFullLiveTreeView();
            Shown.WaitFor(() => treeReceived);
            m_nxrSettingsManager = new NXRSettingsManager(m_siteTree, m_ic, 1, -1, null);
        }

        public void Dispose()
        {
            m_nxrSettingsManager.Close();
            m_ic.DisconnectLocalDatabase();
            m_recorder.Dispose();
            IcStart.RestoreDocuments(m_previousDocuments, m_documents);
        }

        /// <summary>
        /// The settings frame as the user menu opens it, shown once it has read the recorder's
        /// settings into dc.
        /// </summary>
        private sureRECSetting.SureRecMainFrame OpenSettingsFrame(sureRECSetting.DataContainer dc)
        {
            dc.DC_setSiteTreeViewManager(m_siteTree);
            dc.DC_setNxrSettingManager(m_nxrSettingsManager, m_ic);
            var frame = new sureRECSetting.SureRecMainFrame(new TalneRo.TalneRo(new AxLanveLix.AxGarraRexOnvif()));
            try
            {
                frame.SF_init(dc);
                frame.Show();
                Shown.WaitFor(() => dc.DC_isSRecSettingReady);
                return frame;
            }
            catch
            {
                frame.Dispose();
                throw;
            }
        }

        /// <summary>
        /// The settings frame, opened as the user menu opens it, lists the recorder's scheduled
        /// camera; a schedule entry added in the camera's schedule form is posted to the recorder
        /// when applied and is read back from it when the frame reloads.
        /// </summary>
        [Fact]
        public void ScheduleEditedInTheSettingsFrameIsSavedAndReadBack()
        {
            var dc = new sureRECSetting.DataContainer();
            using (var frame = OpenSettingsFrame(dc))
            {
                var schedules = dc.m_sRecSettingList[0].m_sRecScheduleDataSet.TableRecording;
                Assert.Equal("0,143,0,1,1", (string)schedules.Rows[0]["ColSchString"]);

                // the camera's schedule form, opened by a double click on its row
                var table = Shown.Find<DataGridView>(frame, "m_tableScheduleRec");
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(table, new object[] { new DataGridViewCellEventArgs(1, 0) });
                Form scheduleForm = Application.OpenForms.OfType<sureRECSetting.ScheduleSettingForm>().Single();
                // a schedule entry added: Tuesdays 08:00 to 12:00, normal recording
                using (Answer<VV.AddNXRSchRecordingTemplateRecordForm>(record =>
                {
                    record.Controls.OfType<GroupBox>().First().Controls.OfType<CheckBox>().Single(c => c.Text == "Tue").Checked = true;
                    var times = record.Controls.OfType<DateTimePicker>().ToList();
                    times[0].Value = new DateTime(2000, 1, 1, 8, 0, 0);
                    times[1].Value = new DateTime(2000, 1, 1, 12, 0, 0);
                    record.AcceptButton.PerformClick();
                }))
                {
                    Shown.Find<Button>(scheduleForm, "m_btnAddASchRecord").PerformClick();
                }
                Shown.Find<Button>(scheduleForm, "m_save").PerformClick();
                string edited = (string)((System.Data.DataRowView)table.Rows[0].DataBoundItem)["ColSchString"];
                Assert.Equal(2, edited.Split(';').Length);

                // applied: posted to the recorder, which says it is saved; the frame reloads from it
                List<string> messages = Shown.Answering(() =>
                {
                    Shown.Find<Button>(frame, "m_applyBtn").PerformClick();
                    Shown.WaitFor(() => m_recorder.Posts.Count > 0 && dc.DC_isSRecSettingReady && dc.m_sRecSettingList.Count > 0 && dc.m_sRecSettingList[0].m_sRecScheduleDataSet.TableRecording != schedules);
                });
                Assert.Equal(new[] { "Setting saved." }, messages);
                Assert.Contains("session=CAM_1(", m_recorder.Posts[0]);
                Assert.Equal("2", m_recorder.Section("CAM_1")["num_sch"]);
                Assert.Equal(edited, (string)dc.m_sRecSettingList[0].m_sRecScheduleDataSet.TableRecording.Rows[0]["ColSchString"]);
            }
        }

        /// <summary>
        /// A scheduled camera that is no site of the tree is listed with the password the
        /// recorder keeps encrypted, in clear, as a manual one is.
        /// </summary>
        [Fact]
        public void ScheduledCameraWithoutASiteIsListedWithItsPasswordInClear()
        {
            Type encryption = typeof(NXRSettingsManager).Assembly.GetType("CommonClass.Encryption");
            var cam = m_recorder.Section("CAM_2");
            cam["ip"] = "127.0.0.1:5009";
            cam["username"] = "admin";
            cam["pwd"] = (string)encryption.GetMethod("Encrypt").Invoke(Activator.CreateInstance(encryption), new object[] { "cam456" });
            cam["svr_type"] = "0";
            cam["rec"] = "5";
            cam["fps"] = "0";
            cam["res"] = "1";
            cam["num_sch"] = "1";
            cam["sch_1"] = "0,143,0,1,1";
            var dc = new sureRECSetting.DataContainer();
            using (var frame = OpenSettingsFrame(dc))
            {
                var row = dc.m_sRecSettingList[0].m_sRecScheduleDataSet.TableRecording.Rows.Cast<System.Data.DataRow>().Single(r => (string)r["ColUrl"] == "127.0.0.1:5009");
                Assert.Equal("cam456", (string)row["ColPwd"]);
            }
        }

        /// <summary>
        /// The sureREC list that the menu opens is the recorder page of the site management form:
        /// it lists the stored recorder.
        /// </summary>
        [Fact]
        public void SureRecListShowsTheStoredRecorder()
        {
            using (var form = new VV.SiteManagementForm(m_ic, null, null, new System.Collections.Hashtable(), m_siteTree, m_nxrSettingsManager, 1, 0, false, null, null))
            {
                form.Show();
                var pages = Shown.Descendants(form).OfType<TabControl>().Single();
                Assert.Equal(1, pages.SelectedIndex);
                var recorders = Shown.Descendants(pages.TabPages[1]).OfType<ListView>().Single();
                Shown.WaitFor(() => recorders.Items.Count == 1);
                Assert.Equal(new[] { "sureREC 1", "127.0.0.1", m_recorder.Port.ToString(), "admin" }, recorders.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
            }
        }

        /// <summary>
        /// The on-event settings of a scheduled camera, changed in the advanced form that its
        /// schedule form opens, are posted to the recorder when applied.
        /// </summary>
        [Fact]
        public void AdvancedRecordingSettingIsPostedToTheRecorder()
        {
            var dc = new sureRECSetting.DataContainer();
            using (var frame = OpenSettingsFrame(dc))
            {
                SaveRecordingExtension(frame, "2", scheduleForm => Shown.Find<Button>(scheduleForm, "m_onEventSettingBtn").PerformClick());
                ApplyAndWaitForThePost(frame, dc);
                Assert.Equal("2", m_recorder.Section("CAM_1")["on_event_rec_ext"]);
            }
        }

        /// <summary>
        /// Applied while the manager still waits on another request, so that no post can start,
        /// the frame reports the error and gives its buttons back.
        /// </summary>
        [Fact]
        public void ApplyWhosePostCannotStartLeavesTheFrameEnabled()
        {
            var dc = new sureRECSetting.DataContainer();
            using (var frame = OpenSettingsFrame(dc))
            {
                SaveRecordingExtension(frame, "2", scheduleForm => Shown.Find<Button>(scheduleForm, "m_onEventSettingBtn").PerformClick());
                // the manager waits for IC's recorder list of a status request
                m_nxrSettingsManager._processingType = NXRSettingsManager.ProcessingTypes.GetAllNXRForGetSureRecStatus;
                Button apply = Shown.Find<Button>(frame, "m_applyBtn");
                List<string> messages = Shown.Answering(() => apply.PerformClick());
                m_nxrSettingsManager._processingType = NXRSettingsManager.ProcessingTypes.None;
                Assert.StartsWith("Some error occurred while saving setting!", Assert.Single(messages));
                Assert.True(apply.Enabled);
                Assert.Empty(m_recorder.Posts);
            }
        }

        /// <summary>
        /// The on-motion recording extension of a scheduled camera, changed in the advanced form
        /// that its schedule form opens and saved there, is posted to the recorder when applied.
        /// </summary>
        [Fact]
        public void OnMotionSettingIsPostedToTheRecorder()
        {
            var dc = new sureRECSetting.DataContainer();
            using (var frame = OpenSettingsFrame(dc))
            {
                SaveRecordingExtension(frame, "4", scheduleForm => typeof(sureRECSetting.ScheduleSettingForm).GetMethod("OnMotionSettingBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scheduleForm, new object[] { scheduleForm, EventArgs.Empty }));
                ApplyAndWaitForThePost(frame, dc);
                Assert.Equal("4", m_recorder.Section("CAM_1")["on_motion_rec_ext"]);
            }
        }

        /// <summary>
        /// A camera whose schedule entries are more than one request to the recorder holds is
        /// posted in one request of its own.
        /// </summary>
        [Fact]
        public void CameraWithMoreSchedulesThanOneRequestHoldsIsPosted()
        {
            var camera = new NXRSiteRecordingInfo { NXRCamIndex = 0 };
            for (int day = 0; day < 7; day++)
                for (int slot = 0; slot < 10; slot++)
                    camera.SiteCamSchedule.NXRScheduleList.Add((day * 144 + slot * 14) + "," + (day * 144 + slot * 14 + 6) + ",0,1,1");
            bool? posted = null;
            m_nxrSettingsManager.OnPostRecordingCamSettingsEvent += (result, isAuthorizedLogin) => posted = result;
            Assert.True(m_nxrSettingsManager.PostRecordingCamSettings(m_siteTree.GetNXRObject()[0], new List<NXRSiteRecordingInfo> { camera }));
            Shown.WaitFor(() => posted != null);
            Assert.True(posted);
            Assert.Equal("70", m_recorder.Section("CAM_1")["num_sch"]);
        }

        /// <summary>
        /// A post to a recorder whose password has changed since it was stored is reported failed,
        /// and nothing is posted.
        /// </summary>
        [Fact]
        public void PostRefusedForAChangedPasswordIsReportedFailed()
        {
            Type encryption = typeof(NXRSettingsManager).Assembly.GetType("CommonClass.Encryption");
            m_recorder.Settings = "[REC]\r\na_pwd=" + (string)encryption.GetMethod("Encrypt").Invoke(Activator.CreateInstance(encryption), new object[] { "changed" }) + "\r\nlmc=1\r\n";
            var camera = new NXRSiteRecordingInfo { NXRCamIndex = 0 };
            camera.SiteCamSchedule.NXRScheduleList.Add("0,143,0,1,1");
            bool? posted = null;
            m_nxrSettingsManager.OnPostRecordingCamSettingsEvent += (result, isAuthorizedLogin) => posted = result;
            Assert.True(m_nxrSettingsManager.PostRecordingCamSettings(m_siteTree.GetNXRObject()[0], new List<NXRSiteRecordingInfo> { camera }));
            Shown.WaitFor(() => posted != null);
            Assert.False(posted);
            Assert.Empty(m_recorder.Posts);
        }

        /// <summary>
        /// A template added from the settings frame's template list, with one schedule entry, is
        /// stored through IC and listed with its schedule when the list is read back.
        /// </summary>
        [Fact]
        public void TemplateAddedInTheSettingsFrameIsStoredAndListed()
        {
            var dc = new sureRECSetting.DataContainer();
            using (var frame = OpenSettingsFrame(dc))
            {
                var templates = Shown.Descendants(frame).OfType<sureRECSetting.ScheduleTemplateCtrl>().Single();
                using (Answer<VV.AddNXRSchRecordingTemplateForm>(form =>
                {
                    Shown.Find<TextBox>(form, "textBoxName").Text = "Weekdays";
                    Shown.Find<Button>(form, "btnStepNext").PerformClick();
                    // Mondays 09:00 to 17:00, normal recording
                    using (Answer<VV.AddNXRSchRecordingTemplateRecordForm>(record =>
                    {
                        record.Controls.OfType<GroupBox>().First().Controls.OfType<CheckBox>().Single(c => c.Text == "Mon").Checked = true;
                        var times = record.Controls.OfType<DateTimePicker>().ToList();
                        times[0].Value = new DateTime(2000, 1, 1, 9, 0, 0);
                        times[1].Value = new DateTime(2000, 1, 1, 17, 0, 0);
                        record.AcceptButton.PerformClick();
                    }))
                    {
                        Shown.Find<Button>(form, "btnAddASchRecord").PerformClick();
                    }
                    Shown.Find<Button>(form, "btnStepFinish").PerformClick();
                }))
                {
                    Shown.Descendants(templates).OfType<Button>().Single(b => b.Text == "Add").PerformClick();
                }
                Shown.WaitFor(() => Shown.Descendants(templates).OfType<ListView>().Single().Items.Cast<ListViewItem>().Any(i => i.Text == "Weekdays"));
                var stored = dc.m_scheduleTemplateInfoList.Single(t => t.Name == "Weekdays");
                // Monday is the recorder's third day: units of ten minutes from its week's start
                Assert.StartsWith("342,389,", Assert.Single(stored.NXRScheduleList));
            }
        }

        /// <summary>
        /// A template's on-motion recording extension, changed in the advanced form and saved
        /// there, is the one the template then holds.
        /// </summary>
        [Fact]
        public void TemplateTakesTheOnMotionSettingSavedInTheAdvancedForm()
        {
            var dc = new sureRECSetting.DataContainer();
            int extension = -1;
            using (var frame = OpenSettingsFrame(dc))
            {
                var templates = Shown.Descendants(frame).OfType<sureRECSetting.ScheduleTemplateCtrl>().Single();
                using (Answer<VV.AddNXRSchRecordingTemplateForm>(form =>
                {
                    Shown.Find<TextBox>(form, "textBoxName").Text = "Motion";
                    Shown.Find<Button>(form, "btnStepNext").PerformClick();
                    using (Answer<sureRECSetting.AdvancedRecSettingForm>(advanced =>
                    {
                        Shown.Find<ComboBox>(advanced, "m_recExtCb").SelectedItem = "3";
                        Shown.Find<Button>(advanced, "m_saveBtn").PerformClick();
                    }))
                    {
                        typeof(VV.AddNXRSchRecordingTemplateForm).GetMethod("OnMotionSettingBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                    }
                    extension = Shown.Field<int>(form, "m_onMotionRecExt");
                    form.Close();
                }))
                {
                    Shown.Descendants(templates).OfType<Button>().Single(b => b.Text == "Add").PerformClick();
                }
            }
            Assert.Equal(3, extension);
        }

        /// <summary>
        /// A recording frame size picked from the list the record forms fill is the one read
        /// back: QHD on an MX recorder, 720p on an MP, SD on an MQ.
        /// </summary>
        [Fact]
        public void FrameSizePickedFromTheListIsTheOneRead()
        {
            var read = new List<NXRRecordingResolution>();
            using (var sizes = new ComboBox())
            {
                foreach (var pick in new[] { Tuple.Create(TxerTypes.MX, "QHD"), Tuple.Create(TxerTypes.MP, "720p"), Tuple.Create(TxerTypes.MQ, "SD") })
                {
                    sureRECSetting.SureRecTools.SC_comboBoxSetFrameSize(sizes, pick.Item1);
                    sizes.SelectedItem = pick.Item2;
                    read.Add(sureRECSetting.SureRecTools.SC_comboBoxGetFrameSize(sizes));
                }
            }
            Assert.Equal(new[] { NXRRecordingResolution.Full, NXRRecordingResolution.Full, NXRRecordingResolution.Full }, read.ToArray());
        }

        /// <summary>
        /// The status monitor, made as the user menu makes it, polls a recorder once its
        /// monitoring is switched on and lists each camera's connection and recording.
        /// </summary>
        [Fact]
        public void StatusMonitorShowsTheRecordersCameras()
        {
            m_recorder.Status = "[GENERAL]\r\nlicence_status=0,30\r\n[CAM_1]\r\nip=127.0.0.1:5001\r\nconnect_s=1\r\nstatus_rec=1\r\nc_fps=5\r\nt_fps=5\r\n";
            var monitor = new VV.Recording.NXRStatusMonitorForm(m_siteTree.GetNXRObject(), m_siteTree, m_ic, null);
            try
            {
                monitor.Show();
                var tree = Shown.Find<TreeView>(monitor, "nxrTreeView");
                Shown.WaitFor(() => tree.Nodes.Count == 1);
                // its check box ticked, as a click ticks it
                tree.Nodes[0].Checked = true;
                typeof(TreeView).GetMethod("OnAfterCheck", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new TreeViewEventArgs(tree.Nodes[0], TreeViewAction.ByMouse) });
                var cameras = Shown.Descendants(monitor).OfType<VV.NXRStatusMonitorUnit>().Single().Controls.OfType<ListView>().Single();
                Shown.WaitFor(() => cameras.Items.Count == 1 && cameras.Items[0].SubItems.Count > 3);
                Assert.Equal(new[] { "Connected", "Recording", "5 / 5" }, cameras.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(3).Select(i => i.Text));
            }
            finally
            {
                monitor.SetFormCloseFlag(true);
                monitor.CloseForm();
            }
        }

        /// <summary>
        /// The status monitor, its one recorder deleted and two others added, shows the unit of
        /// the one whose node is selected.
        /// </summary>
        [Fact]
        public void StatusMonitorShowsAnAddedRecorderAfterTheShownOneIsDeleted()
        {
            var monitor = new VV.Recording.NXRStatusMonitorForm(m_siteTree.GetNXRObject(), m_siteTree, m_ic, null);
            try
            {
                monitor.Show();
                var tree = Shown.Find<TreeView>(monitor, "nxrTreeView");
                Shown.WaitFor(() => tree.Nodes.Count == 1);
                MethodInfo received = typeof(VV.Recording.NXRStatusMonitorForm).GetMethod("m_ic_OnNXRReceivedEvent", BindingFlags.NonPublic | BindingFlags.Instance);
                NXR shown = Shown.Field<NXR[]>(monitor, "m_nxrObjs")[0];
                received.Invoke(monitor, new object[] { m_ic, new NXR[0] });
                NXR[] added = { (NXR)shown.Clone(), (NXR)shown.Clone() };
                added[0].ID = "901";
                added[0].name = "sureREC 2";
                added[1].ID = "902";
                added[1].name = "sureREC 3";
                received.Invoke(monitor, new object[] { m_ic, added });
                Shown.WaitFor(() => Shown.Descendants(monitor).OfType<VV.NXRStatusMonitorUnit>().Count() == 2);
                tree.SelectedNode = tree.Nodes[1];

                var unit = Shown.Descendants(monitor).OfType<VV.NXRStatusMonitorUnit>().Single(u => u.NXRID == 902);
                Assert.Equal(DockStyle.Fill, unit.Dock);
            }
            finally
            {
                monitor.SetFormCloseFlag(true);
                monitor.CloseForm();
            }
        }

        /// <summary>
        /// The schedule record form polls the recorder's files from its timer, on the window's
        /// thread, which waits for the answer: the request must not need that thread to finish.
        /// </summary>
        [Fact]
        public void RecorderFileIsReadFromTheWindowThread()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                bool isFileFound = false;
                List<string> lines = m_nxrSettingsManager.GetFileFromNXR(m_siteTree.GetNXRObject()[0], NXRSettingsManager.INI_FILE_NXR_CAMERA_SETTINGS, ref isFileFound);
                Assert.True(isFileFound);
                Assert.Contains("sch_1=0,143,0,1,1", lines);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// Opens the schedule form of the frame's first scheduled camera, saves the recording
        /// extension given in the advanced form that openAdvanced opens from it, and saves the
        /// schedule.
        /// </summary>
        private static void SaveRecordingExtension(Form frame, string extension, Action<Form> openAdvanced)
        {
            var table = Shown.Find<DataGridView>(frame, "m_tableScheduleRec");
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(table, new object[] { new DataGridViewCellEventArgs(1, 0) });
            Form scheduleForm = Application.OpenForms.OfType<sureRECSetting.ScheduleSettingForm>().Single();
            using (Answer<sureRECSetting.AdvancedRecSettingForm>(advanced =>
            {
                Shown.Find<ComboBox>(advanced, "m_recExtCb").SelectedItem = extension;
                Shown.Find<Button>(advanced, "m_saveBtn").PerformClick();
            }))
            {
                openAdvanced(scheduleForm);
            }
            Shown.Find<Button>(scheduleForm, "m_save").PerformClick();
        }

        /// <summary>
        /// Applies the frame's changes and waits until they are posted and the settings are read
        /// back from the recorder.
        /// </summary>
        private void ApplyAndWaitForThePost(Form frame, sureRECSetting.DataContainer dc)
        {
            var schedules = dc.m_sRecSettingList[0].m_sRecScheduleDataSet.TableRecording;
            Shown.Answering(() =>
            {
                Shown.Find<Button>(frame, "m_applyBtn").PerformClick();
                Shown.WaitFor(() => m_recorder.Posts.Count > 0 && dc.DC_isSRecSettingReady && dc.m_sRecSettingList.Count > 0 && dc.m_sRecSettingList[0].m_sRecScheduleDataSet.TableRecording != schedules);
            });
        }

        /// <summary>Handles the first form of that type the program opens while the result is not disposed.</summary>
        private static IDisposable Answer<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    action(form);
                }
            };
            timer.Start();
            return timer;
        }

    }
}

namespace Tests.Parts
{
    /// <summary>
    /// The event server window, made and set listening as MainForm makes it and sets it at login,
    /// with a site posting its event to it on loopback.
    /// </summary>
    [Collection("Forms")]
    public class EventServerTests
    {
        /// <summary>
        /// An event a site posts as JSON to the listening server is stored under its uuid and shown
        /// at the top of the list: time, site and serial number, camera and event.
        /// </summary>
        [Fact]
        public void EventPostedOnLoopbackIsShown()
        {
            int port = Recorder.FreePort();
            string uuid = "evt" + Guid.NewGuid().ToString("N");
            string json = "{\"uuid\":\"" + uuid + "\",\"sn\":\"MXS00001\",\"siteName\":\"Lobby\",\"img\":[{\"cam\":1,\"camIdx\":0,\"camName\":\"CAM 1\",\"imgIdx\":0,\"time\":\"2026-12-14 03:00:00.125\"}]," +
                "\"evt\":[{\"eventDesc\":\"Motion\",\"ch\":0,\"type\":1,\"subType\":0,\"time\":\"2026-12-14 03:00:00.125\",\"detail\":\"zone 1\",\"extra_info\":\"\"}]}";
            using (var form = new VV.EventServerForm())
            {
                try
                {
                    form.Show();
                    Assert.True(form.SetListen(true, port));

                    var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/eventServer/");
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    request.Headers.Add("uuid", uuid);
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                    IAsyncResult answer = request.BeginGetResponse(null, null);
                    Shown.WaitFor(() => answer.IsCompleted);
                    using (var response = (HttpWebResponse)request.EndGetResponse(answer))
                        Assert.Equal(HttpStatusCode.OK, response.StatusCode);

                    ListViewItem shown = Shown.Find<ListView>(form, "listViewEvent").Items[0];
                    Assert.Equal(new[] { "2026-12-14 03:00:00", "Lobby (MXS00001)", "CAM 1 (1)", "Motion-1 zone 1", uuid }, shown.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                }
                finally
                {
                    form.CloseApp();
                    try { Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\eventServer\\" + uuid, true); } catch (IOException) { }
                }
            }
        }

        /// <summary>A camera's picture posted with its event is stored whole, though it arrives in parts.</summary>
        [Fact]
        public void PostedPictureIsStoredWhole()
        {
            int port = Recorder.FreePort();
            string uuid = "evt" + Guid.NewGuid().ToString("N");
            byte[] picture = Enumerable.Range(0, 100000).Select(i => (byte)i).ToArray();
            using (var form = new VV.EventServerForm())
            {
                try
                {
                    Assert.True(form.SetListen(true, port));
                    var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/eventServer/");
                    request.Method = "POST";
                    request.ContentType = "image/jpeg";
                    request.Headers.Add("uuid", uuid);
                    request.Headers.Add("cam_idx", "0");
                    request.AllowWriteStreamBuffering = false;
                    request.ContentLength = picture.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        // the upload reaches the server in two parts, as over a slow link
                        stream.Write(picture, 0, 1000);
                        stream.Flush();
                        Thread.Sleep(500);
                        stream.Write(picture, 1000, picture.Length - 1000);
                    }
                    IAsyncResult answer = request.BeginGetResponse(null, null);
                    Shown.WaitFor(() => answer.IsCompleted);
                    request.EndGetResponse(answer).Close();

                    Assert.Equal(picture, File.ReadAllBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\eventServer\\" + uuid + "\\cam_0.jpg"));
                }
                finally
                {
                    form.CloseApp();
                    try { Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\eventServer\\" + uuid, true); } catch (IOException) { }
                }
            }
        }

        /// <summary>A port the program cannot open is refused with its message, and it does not listen.</summary>
        [Fact]
        public void OutOfRangePortIsRefused()
        {
            using (var form = new VV.EventServerForm())
            {
                bool listening = true;
                Assert.Equal(new[] { "Invalid port number!" }, Shown.Answering(() => listening = form.SetListen(true, 80)));
                Assert.False(listening);
                Assert.False(Shown.Find<CheckBox>(form, "EventServerListen").Checked);
            }
        }
    }
}
