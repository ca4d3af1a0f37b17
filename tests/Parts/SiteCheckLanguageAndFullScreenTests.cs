using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarraRex.Objects;
using Microsoft.Win32;
using VV;
using Xunit;
using Report = SiteCheckReportCtrl.SiteCheckReportCtrl;

namespace Tests.Parts
{
    /// <summary>
    /// VV's siteCHECK report, language, full database import, full screen and questionnaire
    /// run from the logged-in main window on a copy of the database that
    /// IC's start made, in common documents of each test's own.
    /// </summary>
    [Collection("Forms")]
    public class SiteCheckLanguageAndFullScreenTests : OwnDocuments
    {
        public SiteCheckLanguageAndFullScreenTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// Behind the licence check, with the siteCHECK schedule on, the report's "Do siteCHECK
        /// now" starts the main window's siteCHECK manager, as the menu item of that name does.
        /// </summary>
        [Fact]
        public void SiteCheckReportButtonStartsTheMainWindowsCheck()
        {
            DateTime clicked = DateTime.MinValue, started = DateTime.MinValue;
            VVStartTests.RunLoggedIn(main =>
            {
                var ic = Shown.Field<IC.VVInfoClient>(main, "m_ic");
                var manager = Shown.Field<SS.SiteCheckManager>(main, "m_siteCheckManager");
                ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_ENABLED, "1");
                ic.GetSystemSettings();
                Shown.WaitFor(() => Shown.Field<SS.SiteCheckManager.ScheuledSiteCheckSettings>(manager, "m_scheduledSiteCheckSettings").enabled);
                typeof(MainForm).GetField("m_isSiteCheckLicenseEnabled", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, true);
                manager.SetSiteCheckLicense(true);

                Shown.Field<ToolStripMenuItem>(main, "siteCheckToolStripMenuItem").PerformClick();
                Form report = Application.OpenForms.OfType<SiteCheckReportForm>().Single();
                clicked = DateTime.Now;
                Assert.Empty(Shown.Answering(() => Shown.Field<Button>(report, "m_doSiteCheckButton").PerformClick()));
                started = Shown.Field<DateTime>(manager, "m_scheduleDateTimeToDoSiteCheck");
            });

            Assert.InRange(started, clicked, DateTime.Now);
        }

        /// <summary>
        /// A check result that IC broadcasts becomes a report row whose recording and arm/disarm
        /// columns follow the check's warning code: a recorder recording by schedule and armed by
        /// schedule, one with manual recording stopped and armed by hardware, one that reported
        /// neither.
        /// </summary>
        [Fact]
        public void SiteCheckReportRowsShowTheWarningCodesStatuses()
        {
            new MelveTix.AsyncLogWriter();
            var ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            string groupID = IcStart.LogIn(ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            string siteID = null;
            ic.OnSiteInsertedEvent += (sender, id) => siteID = id;
            ic.AddSite(new SiteObj { Name = "Front gate", Phone = "127.0.0.1:5000", Serial_Num = "GX0001", Password = "1234", CustomerID = "1" });
            Shown.WaitFor(() => siteID != null);
            int recording = (int)(SiteCheckResult.SupportRecording | SiteCheckResult.StatusRecordingEnabled);
            int armed = (int)(SiteCheckResult.SupportArmDisarm | SiteCheckResult.StatusArmDisarmEnabled | SiteCheckResult.StatusArmed);
            // the site tree that names the rows' sites, loaded as the main window loads it
            var tree = new CommonClass.SiteTreeViewManager(ic);
            tree.SetGroupID(groupID);
            bool loaded = false;
            tree.OnGetFullLiveTreeViewReceivedEvent += () => loaded = true;
            tree.GetFullLiveTreeView();
            Shown.WaitFor(() => loaded);
            using (var form = new SiteCheckReportForm(ic, tree))
            {
                form.Show();
                ListView rows = Shown.Descendants(form).OfType<ListView>().Single();
                foreach (int code in new[] { recording | (int)SiteCheckResult.StatusSelectedRecordingType | armed | (int)(SiteCheckResult.StatusSelectedArmDisarmType | SiteCheckResult.StatusScheduleArmDisarmStarted),
                    (int)SiteCheckResult.SupportRecording | armed, 0 })
                    ic.LogSiteCheckResult(siteID, code, 1, DateTime.Now, DateTime.Now, "DVR16", "1.2");
                Shown.WaitFor(() => rows.Items.Count == 3);

                Assert.Equal(new[] { (int)Report.RecordingStatus.ScheduleRecordingStarted + "", (int)Report.ArmDisarmStatus.ScheduleArmDisarmArmed + "" },
                    new[] { rows.Items[0].SubItems[6].Text, rows.Items[0].SubItems[7].Text });
                Assert.Equal(new[] { (int)Report.RecordingStatus.ManualRecordingStopped + "", (int)Report.ArmDisarmStatus.HardwareArmDisarmArmed + "" },
                    new[] { rows.Items[1].SubItems[6].Text, rows.Items[1].SubItems[7].Text });
                Assert.Equal(new[] { "-", "-" }, new[] { rows.Items[2].SubItems[6].Text, rows.Items[2].SubItems[7].Text });
            }
            ic.DisconnectLocalDatabase();
        }

        /// <summary>
        /// The first schedule that VV's settings give, already enabled, starts a siteCHECK at its
        /// time.
        /// </summary>
        [Fact]
        public void FirstEnabledScheduleStartsTheCheckAtItsTime()
        {
            new MelveTix.AsyncLogWriter();
            var ic = new IC.VVInfoClient("sureSIGHTVV", 0);
            IcStart.LogIn(ic, Path.Combine(m_documents, "sureSIGHTVV", "VMS.sdf"));
            var manager = new SS.SiteCheckManager(ic, null);
            manager.GlobalEnableSiteCheck(true);
            manager.SetSiteCheckLicense(true);
            DateTime now = DateTime.Now;
            manager.SetSchedule(new SS.SiteCheckManager.ScheuledSiteCheckSettings { enabled = true, schedule = new[] { now, now.AddMinutes(1) } });
            try
            {
                Shown.WaitFor(() => Shown.Field<DateTime>(manager, "m_scheduleDateTimeToDoSiteCheck") > now.AddMinutes(-1), 10);
            }
            finally
            {
                manager.SetSchedule(new SS.SiteCheckManager.ScheuledSiteCheckSettings { schedule = new DateTime[0] });
                manager.Reset();
                ic.DisconnectLocalDatabase();
            }
        }

        /// <summary>
        /// A TVT recorder's site with two dial strings is dialled, on the redial that picks the
        /// second, at the second.
        /// </summary>
        [Fact]
        public void TvtSiteRedialDialsTheSecondAddress()
        {
            new MelveTix.AsyncLogWriter();
            var txer = new SS.Txer(0, new IC.VVInfoClient("sureSIGHTVV", 0), null);
            typeof(SS.Txer).GetField("m_TvtUiContext", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(txer, null);
            typeof(SS.Txer).GetField("m_reqDBStatus", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(txer, SS.Txer.ReqDBStatus.DB_GET_SITE_BY_ID);
            txer.CurrentIPIdxToDial = 1;
            var site = new SiteObj { Phone = "127.0.0.1:9000", Phone2 = "127.0.0.1:9001", Dev_Type = "0", Serial_Num = "JN0001", userName = "admin", Password = "1234" };
            typeof(SS.Txer).GetMethod("m_ssic_OnSiteReceivedEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(txer, new object[] { null, new[] { site } });
            Assert.Equal("127.0.0.1:9001", Shown.Field<string>(txer, "m_tvtUrl"));
            txer.Dispose();
        }

        /// <summary>
        /// A session that stopped sending more than the timeout ago and then sends a video frame
        /// is not dropped at the next check.
        /// </summary>
        [Fact]
        public void VideoFrameKeepsTheSessionFromTimingOut()
        {
            new MelveTix.AsyncLogWriter();
            var txer = new SS.Txer(0, new IC.VVInfoClient("sureSIGHTVV", 0), null);
            int disconnects = 0;
            txer.OnDisconnectEvent += sender => disconnects++;
            txer.CreateSocketHandle();
            txer.IsActive = true;
            typeof(SS.Txer).GetField("m_prevDataReceivedTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(txer, DateTime.Now.AddMinutes(-3));
            typeof(SS.Txer).GetMethod("m_networkManager_OnIntraframePacketReceivedEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(txer, new object[] { null, true, false });
            typeof(SS.Txer).GetMethod("m_dataReceivedTimer_Elapsed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(txer, new object[] { null, null });
            txer.Dispose();
            Assert.Equal(0, disconnects);
        }

        /// <summary>
        /// With a language chosen (a language file in LangTranslationLib's format), the main window's
        /// translation reaches the main menu, which comes after the main tool strip and its logo
        /// label that has no text.
        /// </summary>
        [Fact]
        public void MainMenuIsTranslatedWithTheMainWindow()
        {
            string dir = Path.Combine(m_documents, "program");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "de.lng"), "[Info]\r\nCodePage\t20106\r\nVersion\t1\r\nSample\tDeutsch\r\n[Text]\r\n&System\t&Datei\r\n&Live monitor\t&Live-Bild\r\n", System.Text.Encoding.Unicode);
            string menu = null, button = null;
            VVStartTests.RunLoggedIn(main =>
            {
                // as the main window's start translates its controls in the language chosen
                LangTranslationLib.LangTranslator.SetWorkingDirectory(dir);
                LangTranslationLib.LangTranslator.GetAllLanguageInformation();
                LangTranslationLib.LangTranslator.SetCurrentLanguageCodePage("20106");
                try
                {
                    LangTranslationLib.LangTranslator.TranslateAllControls(main.Controls);
                }
                finally
                {
                    LangTranslationLib.LangTranslator.SetCurrentLanguageCodePage(LangTranslationLib.LangTranslator.DEFAULT_CODEPAGE);
                }
                menu = Shown.Field<ToolStripMenuItem>(main, "systemToolStripMenuItem").Text;
                button = Shown.Field<ToolStripButton>(main, "liveViewToolStripButton").Text;
            });

            Assert.Equal(new[] { "&Datei", "&Live-Bild" }, new[] { menu, button });
        }

        /// <summary>
        /// A full database export, then System > System backup > Full database import of it:
        /// the backup's connection profiles (GroupVideoView) come back under
        /// the common documents' sureSIGHTVV folder, where the Lite edition keeps them.
        /// </summary>
        [Fact]
        public void DatabaseImportPutsGroupVideoViewBackUnderTheDocuments()
        {
            string backups = Path.Combine(m_documents, "backups"), views = Path.Combine(m_documents, "sureSIGHTVV", "GroupVideoView");
            string[] saved = null;
            VVStartTests.RunLoggedIn(main =>
            {
                Directory.CreateDirectory(Path.Combine(views, "view4x4"));
                File.WriteAllText(Path.Combine(views, "view4x4", "00000001"), "profile");
                saved = Directory.GetFiles(views, "*", SearchOption.AllDirectories).Select(f => f.Substring(views.Length)).ToArray();
                Directory.CreateDirectory(backups);
                Shown.Answering(() =>
                {
                    using (var export = new DatabaseExportForm(Shown.Field<IC.VVInfoClient>(main, "m_ic")))
                    {
                        export.SetDefaultPath(backups);
                        export.Show();
                        Shown.Pump(300);
                        Shown.Field<Button>(export, "exportBTN").PerformClick();
                        Shown.WaitFor(() => export.DialogResult == DialogResult.OK);
                    }
                });
                string backup = Directory.GetDirectories(backups).Single();
                Directory.Delete(views, true);
                // (nothing but the profiles to restore)
                foreach (string other in Directory.GetDirectories(backup).Where(d => Path.GetFileName(d) != "GroupVideoView"))
                    Directory.Delete(other, true);

                using (VVStartTests.Answer(() => Application.OpenForms.OfType<DatabaseImportForm>().FirstOrDefault(), form =>
                {
                    Shown.Field<TextBox>(form, "folderNametextBox").Text = backup;
                    Shown.Field<Button>(form, "okBTN").PerformClick();
                }))
                using (VVStartTests.Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Controls.OfType<Button>().All(b => b.Text != "Yes")), box =>
                {
                    // the import's end restarts VV; the test's own timer takes that logout to
                    // the program's close instead
                    if (Shown.Field<string>(box, "msgbox_text").StartsWith("Database has been imported"))
                        ClosingInsteadOfRestart(main);
                    box.Close();
                }, true))
                    Shown.Field<ToolStripMenuItem>(main, "databaseImportToolStripMenuItem").PerformClick();
            });

            Assert.Equal(saved, Directory.GetFiles(views, "*", SearchOption.AllDirectories).Select(f => f.Substring(views.Length)).ToArray());
        }

        /// <summary>
        /// F10 (the shortcut's full screen in the current view, run again on each tick while the
        /// key is held) takes the live view full screen and Esc's main screen brings it back: the
        /// main window comes back to the bounds it had, and the registry holds them, though the
        /// hidden window was given other bounds meanwhile, as a window manager gives a withdrawn
        /// window its default bounds (which Mono's form then reports).
        /// </summary>
        [Fact]
        public void FullScreenIsEnteredAndLeftWithTheWindowPositionKept()
        {
            var statuses = new System.Collections.Generic.List<PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus>();
            var before = new System.Drawing.Rectangle(120, 80, 1100, 800);
            var after = System.Drawing.Rectangle.Empty;
            string kept = null;
            VVStartTests.RunLoggedIn(main =>
            {
                var live = Shown.Field<VideoViewManager>(main, "m_liveVideoViewManager");
                MethodInfo f10 = typeof(MainForm).GetMethod("ShowFullScreenInCurrentView", BindingFlags.Instance | BindingFlags.NonPublic);
                main.Bounds = before;
                f10.Invoke(main, null);
                statuses.Add(live.GetDisplayStatus());
                main.Bounds = new System.Drawing.Rectangle(0, 0, 1024, 768);
                f10.Invoke(main, null);
                live.ShowMainScreen();
                statuses.Add(live.GetDisplayStatus());
                after = main.Bounds;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + "\\MainForm"))
                    kept = string.Join(",", new[] { "Xcoordinate", "Ycoordinate", "Width", "Height" }.Select(name => key.GetValue(name)));
            });

            Assert.Equal(new[] { PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen, PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen }, statuses.ToArray());
            Assert.Equal(before, after);
            Assert.Equal("120,80,1100,800", kept);
        }

        /// <summary>
        /// The questionnaire's "show again after" choice is in the registry once the form closes,
        /// though the main window's watchdog opened and closed its settings key meanwhile.
        /// </summary>
        [Fact]
        public void QuestionnaireKeepsTheChosenDelayInTheRegistry()
        {
            object index = null;
            VVStartTests.RunLoggedIn(main =>
            {
                string tick = null;
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<Survey.SurveyForm>().FirstOrDefault(), survey =>
                {
                    // a user choosing for a while: the watchdog writes its time again meanwhile
                    tick = tick ?? WatchdogTime();
                    if (WatchdogTime() == tick)
                        return;
                    Shown.Field<ComboBox>(survey, "comboBoxDelayDisplay").SelectedIndex = 3;
                    Shown.Field<Button>(survey, "startMonitoringBtn").PerformClick();
                }, true))
                    Shown.Field<ToolStripMenuItem>(main, "questionnaireToolStripMenuItem").PerformClick();
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH))
                    index = key.GetValue("NextSurveyDateTimeIndex");
            });

            Assert.Equal("3", index);
        }

        private static string WatchdogTime()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH))
                return (string)key.GetValue(ProjectGlobal.ProjectGlobal.RUNNING_UPDATE_TIME);
        }

        /// <summary>
        /// The main window's logout timer, which would restart the program once the import has
        /// ended, is replaced by one that closes the import form, as the restart would, and then
        /// takes the same tick to the closing branch.
        /// </summary>
        private static void ClosingInsteadOfRestart(MainForm main)
        {
            var closing = new Timer { Interval = 1000 };
            closing.Tick += (sender, e) =>
            {
                Form import = Application.OpenForms.OfType<DatabaseImportForm>().FirstOrDefault();
                if (import != null)
                {
                    import.Close();
                    return;
                }
                typeof(MainForm).GetField("m_isRestartingApplication", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, false);
                typeof(MainForm).GetMethod("disconnectAllTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { sender, e });
            };
            typeof(MainForm).GetField("disconnectAllTimer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, closing);
        }
    }
}
