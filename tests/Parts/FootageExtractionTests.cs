/*
 * Exercises footage extraction at three levels: the schedule control with its saved schedule file,
 * the TVT extraction form that queues searched recording logs, and VV's TVT playback manager,
 * whose search and download workers report back through events. Forms are shown and driven through
 * their buttons, and results are read from their lists and from events subscribed before each
 * action. One helper builds a configured TVT form and another a manager assembled without running
 * its constructor. The manager tests start a worker twice in a row and pump window messages
 * afterwards to check that only one report arrives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using FootageExtractionCtrl;
using GarraRex.Objects;
using GlacialComponents.Controls;
using Xunit;
using Info = FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo;
using State = FootageExtractionCtrl.FootageExtractionManager.FootageExtractionState;
using Tvt = FootageExtractionCtrl.FootageExtractionForTvtManager;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class FootageExtractionTests
    {
        /// <summary>
        /// Each test gets its own temporary folder, so a schedule file saved by one test is never
        /// reloaded by another.
        /// </summary>
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fe" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The TVT extraction form of site 7 "Yard" (TV9), recording from 4 March 2021, storing in
        /// dir and listing in started each entry it starts.
        /// </summary>
        private static FootageExtractionForTvtForm NewTvtForm(string dir, List<Tvt.TvtFootageExtractionInfo> started)
        {
            var form = new FootageExtractionForTvtForm(Point.Empty, new Size(800, 600));
            form.init(new SiteObj { SiteID = "7", Name = "Yard", Serial_Num = "TV9" });
            form.SetDataRepositoryPath(dir, FootageExtractionForTvtForm.m_dataFileName);
            form.SetDefaultFootageExtractionStoragePath(dir);
            form.SetRecordingStartTime(new DateTime(2021, 3, 4));
            // Only start notifications are collected; stop notifications are ignored.
            form.OnStartStopExtractionEvent += (start, info) => { if (start) started.Add(info); };
            return form;
        }

        /// <summary>
        /// VV's TVT playback manager on the recorder SDK's stand-in, which refuses every download
        /// and finds no record, with idle as its idle timer. It is made without its constructor,
        /// which opens display and audio modules whose native libraries are not here; the fields
        /// its search and extraction workers use are set as the class sets them. Its workers
        /// report on the window thread, as in the program.
        /// </summary>
        private static VV.PlaybackTvtManager NewTvtManager(System.Windows.Forms.Timer idle)
        {
            // Installed on the current thread before the manager exists, so any code that captures
            // the current context gets this one.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            new MelveTix.AsyncLogWriter();
            // GetUninitializedObject allocates without running any constructor or field
            // initialiser, so every field starts at its default; the lines below fill in the ones
            // the workers need.
            var manager = (VV.PlaybackTvtManager)FormatterServices.GetUninitializedObject(typeof(VV.PlaybackTvtManager));
            manager.m_tvtDvrSdk = new TELREVEX.TvtDvrSdk();
            // Sets a private instance field by name through reflection; a name the class lacks
            // makes GetField return null and SetValue throw.
            void Set(string field, object value) => typeof(VV.PlaybackTvtManager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, value);
            Set("m_idleTimer", idle);
            // The log list and its lock object must be created here because, with no constructor
            // run, they would otherwise be null.
            Set("m_tvtRecLogList", new List<Tvt.TvtRecLog>());
            Set("m_lockSearchTvtRecLog", new object());
            return manager;
        }

        [Fact]
        public void ScheduleAddedToTheListIsSavedWithItsProgressAndFoundIncompleteOnReload()
        {
            string dir = NewFolder();
            var site = new SiteObj { SiteID = "5", Name = "Gate/1", Serial_Num = "SN1" };
            var ctrl = new FootageExtractionCtrl.FootageExtractionCtrl();
            ctrl.SetDataRepositoryPath(dir, "Schedule.dat");
            ctrl.SetDefaultFootageExtractionStoragePath(Path.Combine(dir, "out"));
            // Every right is granted, so none of the site's cameras is left out for lack of a
            // right; the 16 passed below shows up as 1-16 in the expected batch path.
            var rights = new bool[64];
            for (int i = 0; i < rights.Length; i++)
                rights[i] = true;
            ctrl.SetExtractionSiteInfo(site, rights, 16);
            ctrl.SetRecordingStartTime(new DateTime(2020, 5, 1, 10, 0, 0));
            Info added = null;
            bool? beginSchedule = null;
            ctrl.OnAddScheduleEvent += (s, info, begin) => { added = info; beginSchedule = begin; };

            using (Shown.On(ctrl))
            {
                var selectAll = Shown.Find<Button>(ctrl, "btnCamSelectionAll");
                // Select-all is clicked twice; the camera range 1-16 in the expected path shows
                // the selection the two clicks leave.
                selectAll.PerformClick();
                selectAll.PerformClick();
                Shown.Find<Button>(ctrl, "btnAddToList").PerformClick();
                // 20 is the per-file percentage and 50 the overall one: the row shows Total:50%
                // with cam1.avi(20%), and the reload below reads 50 as overall and 20 as per file.
                ctrl.SetCurrentExtractionProgress(20, 50, "cam1.avi", State.InProgress);
                var list = Shown.Find<GlacialList>(ctrl, "glacialListExtractionList");
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("Total:50% - cam1.avi(20%)", list.Items[0].SubItems[6].Text);
                Shown.Run(300);
            }

            // The add event reported begin as false, so adding to the list does not start the
            // schedule.
            Assert.False(beginSchedule);
            // The name joins the site name with '/' turned into a space, the serial, start and end
            // as ddMMyyyyHHmmss one hour apart, the camera range 1-16 and two zero fields.
            Assert.Equal(Path.Combine(dir, "out", "Gate 1_SN1_01052020100000_01052020110000_1-16_0_0"), added.BatchFileFullPath);
            // A new manager pointed at the same folder and file reads the saved schedule back for
            // the site's serial.
            var reloaded = new FootageExtractionManager();
            reloaded.SetDataRepositoryPath(dir, "Schedule.dat");
            reloaded.SetSiteSerialNo("SN1");
            Assert.True(reloaded.GetIsAnyIncompletedFootageExtractionSchedule());
            Info saved = reloaded.GetAFootageExtractionInfo(0);
            // One tuple comparison checks the saved state and both percentages together.
            Assert.Equal((State.InProgress, 50, 20), (saved.ExtractionLastState, saved.DownloadingPercentageOverall, saved.DownloadingPercentageIndividualFile));
        }

        [Fact]
        public void TvtSearchResultQueuedWithinTheSearchWindowStartsAndShowsProgress()
        {
            string dir = NewFolder();
            var started = new List<Tvt.TvtFootageExtractionInfo>();
            var form = NewTvtForm(dir, started);

            form.Show();
            try
            {
                // The first log runs past midnight; the second has equal start and end.
                form.AddSearchedResult(new List<Tvt.TvtRecLog> {
                    new Tvt.TvtRecLog("7", new DateTime(2021, 3, 4, 23, 40, 0), new DateTime(2021, 3, 5, 0, 20, 0), 2),
                    new Tvt.TvtRecLog("7", new DateTime(2021, 3, 4, 8, 0, 0), new DateTime(2021, 3, 4, 8, 0, 0), 0) });
                var recLogs = Shown.Find<ListView>(form, "listViewRecLog");
                ((ListViewItem)Assert.Single(recLogs.Items)).Checked = true;
                Shown.Find<Button>(form, "btnAddRecLog").PerformClick();
                Shown.Find<Button>(form, "btnStartExtraction").PerformClick();
                // Downloading at 45 shows as Downloading-45% in column 4 of the queued entry.
                form.UpdateExtractionStatus(Tvt.TvtFootageExtractionInfo.TvtFootageExtractionStates.Downloading, 45);
                Assert.Equal("Downloading-45%", Shown.Find<GlacialList>(form, "glacialListExtractionList").Items[0].SubItems[4].Text);
                Shown.Run(300);
            }
            finally
            {
                // Disposed in finally so a failed assertion does not leave the window open.
                form.Dispose();
            }

            var queued = Assert.Single(started);
            // The end of the log that ran past midnight is cut to 23:59:59 of its start day.
            Assert.Equal(new DateTime(2021, 3, 4, 23, 59, 59), queued.RecLogInfo.EndDateTime);
            // Path and FileName concatenate to the full file: site name, serial, start, cut end
            // and a trailing 3 where the log was given 2, then .avi.
            Assert.Equal(Path.Combine(dir, "Yard_TV9_04032021234000_04032021235959_3") + ".avi", queued.Path + queued.FileName);
            // Downloading was the last status reported, so the schedule still counts as
            // incomplete.
            Assert.True(form.GetIsAnyIncompletedFootageExtractionSchedule());
        }

        [Fact]
        public void TvtReportArrivingAfterStopStartsNoFurtherEntry()
        {
            string dir = NewFolder();
            var started = new List<Tvt.TvtFootageExtractionInfo>();
            var form = NewTvtForm(dir, started);

            form.Show();
            try
            {
                form.AddSearchedResult(new List<Tvt.TvtRecLog> {
                    new Tvt.TvtRecLog("7", new DateTime(2021, 3, 4, 8, 0, 0), new DateTime(2021, 3, 4, 9, 0, 0), 0),
                    new Tvt.TvtRecLog("7", new DateTime(2021, 3, 4, 10, 0, 0), new DateTime(2021, 3, 4, 11, 0, 0), 1) });
                // Both logs are checked and queued, so a second entry could start if a finish
                // report moved the queue on.
                foreach (ListViewItem item in Shown.Find<ListView>(form, "listViewRecLog").Items)
                    item.Checked = true;
                Shown.Find<Button>(form, "btnAddRecLog").PerformClick();
                Shown.Find<Button>(form, "btnStartExtraction").PerformClick();
                Shown.Find<Button>(form, "btnStopExtraction").PerformClick();
                // The Finished report arrives after Stop; the only notice expected from it is
                // Stopped.
                var boxes = Shown.Answering(() => form.UpdateExtractionStatus(Tvt.TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished, 100));
                Assert.Equal(new[] { "Stopped" }, boxes);
            }
            finally
            {
                form.Dispose();
            }

            // Only the first entry ever started; the late report did not start the second.
            Assert.Single(started);
        }

        [Fact]
        public void ResumeFormReportsTheChosenOption()
        {
            using (var form = new FootageExtractionResumeForm(Point.Empty, new Size(800, 600)))
            {
                var chosen = new List<FootageExtractionResumeForm.ResumeOptions>();
                form.OnSelectedEvent += (s, option) => chosen.Add(option);
                form.Show();
                // Clear Schedule must raise exactly one selection, ClearResume, and set the form's
                // DialogResult to OK.
                Shown.Find<Button>(form, "btnClearSchedule").PerformClick();
                Assert.Equal(FootageExtractionResumeForm.ResumeOptions.ClearResume, Assert.Single(chosen));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        /// <summary>An extraction of an hour of the recorder's first camera, into a new folder.</summary>
        private static Tvt.TvtFootageExtractionInfo OneHourOfTheFirstCamera()
        {
            // Path + FileName gives a file cam1.avi inside the new folder.
            var info = new Tvt.TvtFootageExtractionInfo { Path = NewFolder() + "/cam1", FileName = ".avi" };
            info.RecLogInfo = new Tvt.TvtRecLog("7", new DateTime(2021, 3, 4, 8, 0, 0), new DateTime(2021, 3, 4, 9, 0, 0), 0);
            return info;
        }

        /// <summary>A search started again while the previous one runs reports once, for the new one.</summary>
        [Fact]
        public void TvtSearchStartedAgainWhileRunningReportsOnce()
        {
            // The idle timer belongs to the test and is disposed by it, not by the manager.
            using (var idle = new System.Windows.Forms.Timer())
            {
                var manager = NewTvtManager(idle);
                int reports = 0;
                manager.OnSearchStatus += (status, logs) => reports++;
                var search = new Tvt.TvtRecLogSearch("7", new DateTime(2021, 3, 4, 8, 0, 0), new DateTime(2021, 3, 4, 9, 0, 0), new List<int> { 0, 1 });
                manager.SearchTvtRecLog(search);
                // The second call comes before the first search has reported.
                manager.SearchTvtRecLog(search);
                Shown.WaitFor(() => reports > 0);
                // Messages keep being pumped after the first report, so a late report from the
                // earlier search would still be counted.
                Shown.Pump(500);
                Assert.Equal(1, reports);
            }
        }

        /// <summary>An extraction whose download the recorder refuses at the start is reported failed, not waiting.</summary>
        [Fact]
        public void TvtDownloadRefusedAtTheStartIsReportedFailed()
        {
            using (var idle = new System.Windows.Forms.Timer())
            {
                var manager = NewTvtManager(idle);
                var reports = new List<Tvt.TvtFootageExtractionInfo.TvtFootageExtractionStates>();
                manager.OnBackupStatus += (status, progress) => reports.Add(status);
                var info = OneHourOfTheFirstCamera();
                manager.ExtractTvtRecLog(true, info);
                Shown.WaitFor(() => reports.Count > 0);
                // Exactly one report, Error, is expected; any further status would make
                // Assert.Single fail.
                Assert.Equal(Tvt.TvtFootageExtractionInfo.TvtFootageExtractionStates.Error, Assert.Single(reports));
            }
        }

        /// <summary>An extraction started again while the previous one runs reports once, for the new one.</summary>
        [Fact]
        public void TvtExtractionStartedAgainWhileRunningReportsOnce()
        {
            using (var idle = new System.Windows.Forms.Timer())
            {
                var manager = NewTvtManager(idle);
                int reports = 0;
                manager.OnBackupStatus += (status, progress) => reports++;
                var info = OneHourOfTheFirstCamera();
                manager.ExtractTvtRecLog(true, info);
                // The second call comes before the first extraction has reported.
                manager.ExtractTvtRecLog(true, info);
                Shown.WaitFor(() => reports > 0);
                Shown.Pump(500);
                Assert.Equal(1, reports);
            }
        }
    }
}
