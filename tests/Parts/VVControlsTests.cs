/*
 * Drives the screen controls on a shown form, as VV and its user would: each test builds one
 * control, feeds it through public methods, and records what its events report in lists that are
 * checked at the end. Reflection is used where a step cannot be reached from outside, such as
 * raising a track bar's scroll, reading private fields, or calling the banner manager's handlers.
 * The three banner tests share ShownBanners, which sets up a throwaway folder, a banner list and
 * its files, then runs the first display and a given number of timer ticks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using EventMatrix = FenriNia.FenriNia.EventMatrix;
using EventStatus = FenriNia.FenriNia.EventStatus;
using EventTypes = FenriNia.FenriNia.EventTypes;
using PlaybackState = PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState;
using Report = SiteCheckReportCtrl.SiteCheckReportCtrl;

namespace Tests.Parts
{
    /// <summary>The controls VV's screens place, driven on a shown form as VV and its user drive them.</summary>
    [Collection("Forms")]
    public class VVControlsTests
    {
        [Fact]
        public void AudioVolumeAndMuteOfTheSelectedSiteReachTheHost()
        {
            var audio = new AudioCtrl.AudioCtrlEx();
            // The same 32 true flags are passed as all seven per-channel enable arrays, so that no
            // channel is turned off for the site.
            bool[] all = Enumerable.Repeat(true, 32).ToArray();
            audio.GlobalAudioEnabled = true;
            // Site "7" starts at reception volume 50. The track bar shows this in tenths: 50
            // appears as 5, and moving it to 3 is reported as 30.
            audio.AddSiteToList("7", "Gate", 4, 1, 50, false, true, all, all, all, all, all, all, all, true);
            var selected = new List<string>();
            var volumes = new List<(string, int)>();
            var mutes = new List<(string, bool)>();
            audio.OnSiteIsSelectedEvent += (s, siteID, settings) => selected.Add(siteID + ":" + settings.audioReceptionVol);
            audio.OnARVolChangedEvent += (s, siteID, value) => volumes.Add((siteID, value));
            audio.OnARMutedChangedEvent += (s, siteID, isMuted) => mutes.Add((siteID, isMuted));

            using (Shown.On(audio))
            {
                // Selecting the site raises OnSiteIsSelectedEvent with its stored settings, which
                // gives the "7:50" entry.
                audio.SetSelectedSite("7");
                var volume = Shown.Find<TrackBar>(audio, "arAudioVolTrackBar");
                Assert.Equal(5, volume.Value);
                volume.Value = 3;
                // Setting Value alone raises no Scroll. Calling the protected OnScroll raises it
                // as a drag would, and this is what makes the control report the new volume.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(volume, new object[] { EventArgs.Empty });
                // The mute click raises the mute event and also disables the volume bar, which is
                // asserted below.
                Shown.Click(Shown.Find<CheckBox>(audio, "checkBoxAudioMute"));

                Assert.False(volume.Enabled);
            }

            Assert.Equal(new[] { "7:50" }, selected);
            Assert.Equal(("7", 30), Assert.Single(volumes));
            Assert.Equal(("7", true), Assert.Single(mutes));
            // The settings kept for the site hold both changes, not only what the events reported.
            AudioCtrl.AudioCtrlEx.SiteAudioSettings kept = audio.GetSiteAudioSettings("7");
            Assert.Equal(30, kept.audioReceptionVol);
            Assert.True(kept.isAudioReceptionMuted);
        }

        [Fact]
        public void EventStatusListShowsEventsNewestFirstAndFiltersByType()
        {
            var list = new EventStatusCtrl.EventStatusCtrl();
            using (Shown.On(list))
            {
                // Alarm index 0 with name "Door" appears as "1(Door)", so the index is shown
                // counting from one. The video loss row shows "-" in that column.
                list.AddEvent(new DateTime(2020, 5, 1, 8, 0, 0), "Gate", EventTypes.Alarm, EventStatus.Triggering, 0, "Door");
                list.AddEvent(new DateTime(2020, 5, 1, 8, 0, 5), "Yard", EventTypes.VideoLoss, EventStatus.Normal, 2, "");
                var view = Shown.Find<ListView>(list, "eventStatusListView");

                // The later event comes first. Triggering is shown as "Triggered" and Normal as
                // "Clear", and the date is day first.
                Assert.Equal(new[] { "", "01/05/2020", "08:00:05", "Yard", "Video Loss", "-", "Clear" }, Texts(view.Items[0]));
                Assert.Equal(new[] { "", "01/05/2020", "08:00:00", "Gate", "Alarm", "1(Door)", "Triggered" }, Texts(view.Items[1]));

                // For Alarm, the filter entry's index equals the EventTypes value, so the cast
                // selects the alarm filter and only the Gate row stays.
                Shown.Find<ComboBox>(list, "eventSelectionComboBox").SelectedIndex = (int)EventTypes.Alarm;
                Assert.Equal("Gate", Assert.Single(view.Items.Cast<ListViewItem>()).SubItems[3].Text);
            }
        }

        [Fact]
        public void NetworkLossEntryOfTheFilterShowsOnlyNetworkLossEvents()
        {
            var list = new EventStatusCtrl.EventStatusCtrl();
            using (Shown.On(list))
            {
                list.AddEvent(new DateTime(2020, 5, 1, 8, 0, 0), "Gate", EventTypes.Alarm, EventStatus.Triggering, 0, "Door");
                list.AddEvent(new DateTime(2020, 5, 1, 8, 0, 5), "Yard", EventTypes.NetworkLoss, EventStatus.Triggering, 0, "");
                list.AddEvent(new DateTime(2020, 5, 1, 8, 0, 9), "Hall", EventTypes.Unattended, EventStatus.Triggering, 0, "");

                // Filter entry 16 is the one expected to show network loss. The alarm and
                // unattended rows must both be hidden.
                Shown.Find<ComboBox>(list, "eventSelectionComboBox").SelectedIndex = 16;
                ListViewItem shown = Assert.Single(Shown.Find<ListView>(list, "eventStatusListView").Items.Cast<ListViewItem>());
                Assert.Equal(new[] { "Yard", "Network Loss" }, Texts(shown).Skip(3).Take(2));
            }
        }

        [Fact]
        public void FilteredEventListKeepsItsEventsWhenTheOldestStoredEventGoes()
        {
            var list = new EventStatusCtrl.EventStatusCtrl();
            using (Shown.On(list))
            {
                // The filter is chosen before any event arrives, so every row below is added while
                // it is active.
                Shown.Find<ComboBox>(list, "eventSelectionComboBox").SelectedIndex = (int)EventTypes.Alarm;
                list.AddEvent(new DateTime(2020, 5, 1, 8, 0, 0), "Yard", EventTypes.VideoLoss, EventStatus.Normal, 2, "");
                // This stores 101 events, and the video loss is the oldest. Per the test's name it
                // is the stored event that goes, and all 100 alarm rows must still be listed.
                // Using i % 60 keeps the seconds within 0 to 59.
                for (int i = 1; i <= 100; i++)
                    list.AddEvent(new DateTime(2020, 5, 1, 8, 0, i % 60), "Gate", EventTypes.Alarm, EventStatus.Triggering, 0, "Door");

                Assert.Equal(100, Shown.Find<ListView>(list, "eventStatusListView").Items.Count);
            }
        }

        /// <summary>A click on a check box, as its window reports one: it toggles the box, then tells its handlers.</summary>
        static string[] Texts(ListViewItem item)
        {
            // Returns the texts in column order. The first entry is the item's own text, which is
            // why the date is at index 1.
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray();
        }

        [Fact]
        public void SwitchClickRaisesItsToggleForTheSelectedSite()
        {
            var switches = new SwitchCtrl.SwitchCtrl();
            switches.AddSiteToList("3", "Gate");
            switches.SetSelectedSite("3");
            // Switch index 1 is the second switch, switch2CheckBox; indexes count from zero while
            // the box names count from one.
            switches.SetSwitchEnable("3", 1, true);
            var clicks = new List<(string, int, bool)>();
            var changes = new List<(string, int, bool)>();
            switches.OnSwitchClickEvent += (s, siteID, index, isChecked) => clicks.Add((siteID, index, isChecked));
            switches.OnSwitchStatusChanged += (s, siteID, index, isChecked) => changes.Add((siteID, index, isChecked));

            using (Shown.On(switches))
            {
                // A single click raises both the click event and the status change, each with the
                // box now checked.
                Shown.Click(Shown.Find<CheckBox>(switches, "switch2CheckBox"));
            }

            Assert.Equal(("3", 1, true), Assert.Single(clicks));
            Assert.Equal(("3", 1, true), Assert.Single(changes));
        }

        [Fact]
        public void SwitchesStandInNumberOrderFourToARow()
        {
            var switches = new SwitchCtrl.SwitchCtrl();
            using (Shown.On(switches))
            {
                var panel = Shown.Field<TableLayoutPanel>(switches, "switchTableLayoutPanel");
                // Switch i+1 sits at column i % 4 and row i / 4. For example, switch6 (i = 5) is
                // at column 1, row 1.
                for (int i = 0; i < 32; i++)
                    Assert.Equal(new TableLayoutPanelCellPosition(i % 4, i / 4), panel.GetPositionFromControl(Shown.Field<CheckBox>(switches, "switch" + (i + 1) + "CheckBox")));
            }
        }

        [Fact]
        public void PlaybackEventIndicatorListsTheChannelsInTheStateItIsGiven()
        {
            var indicator = new EventIndicatorExCtrl.EventIndicatorExCtrl2();
            indicator.Init(8, 4, 2, 8);
            using (Shown.On(indicator))
            {
                indicator.ResetEventStatus();
                // A new array leaves every entry at its default status. Only channels 0 and 3 are
                // set, and the label lists them from one as "1,4".
                var alarms = new EventMatrix[8];
                alarms[0].status = EventStatus.Triggering;
                alarms[3].status = EventStatus.Triggered;
                // The thread-safe update is called here from the form's own thread.
                indicator.UpdateEventStatusThreadSafe(EventTypes.Alarm, alarms);

                Assert.Equal("1,4", Shown.Find<Label>(indicator, "alarmLabel").Text);
                Assert.Equal("", Shown.Find<Label>(indicator, "motionLabel").Text);

                // A reset empties the alarm label that the update filled.
                indicator.ResetEventStatus();
                Assert.Equal("", Shown.Find<Label>(indicator, "alarmLabel").Text);
            }
        }

        [Fact]
        public void PopUpPanelMovesTheViewIntoItsWindowAndGivesItBackOnClose()
        {
            var popUp = new PopUpPanelCtrlEx.PopUpPanelEx();
            var view = new Panel { Size = new Size(200, 150) };
            var fullScreen = new List<bool>();
            using (Form main = Shown.On(popUp))
            {
                main.Controls.Add(view);
                int closes = 0;
                // The test acts as the host. On close it takes the view back from the pop-up and
                // puts it on the main form, counting each close.
                popUp.OnPopUpFormExCloseEvent += () => { closes++; popUp.RemoveControl(); main.Controls.Add(view); };
                popUp.OnFullScreenEvent += (show, screen) => fullScreen.Add(show);
                // AddControl moves the view into the pop-up, so after ShowPopUpScreen the view's
                // form is the pop-up window, not main.
                popUp.AddControl(view, new Panel());
                popUp.ShowPopUpScreen();
                Form window = view.FindForm();

                Assert.NotSame(main, window);
                Assert.True(window.Visible);
                Assert.Equal(PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.Floating, popUp.GetDisplayStatus());

                // The full-screen button makes the window cover its whole screen and reports true
                // to OnFullScreenEvent.
                Shown.Find<Button>(window, "fullScreenButton").PerformClick();
                Assert.Equal(PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen, popUp.GetDisplayStatus());
                Assert.Equal(Screen.FromControl(window).Bounds, window.Bounds);

                // Closing hands control to the handler above, returns the status to MainScreen,
                // and reports false, giving the recorded true, false.
                window.Close();
                Assert.False(window.Visible);
                Assert.Equal(1, closes);
                Assert.Same(main, view.FindForm());
                Assert.Equal(PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen, popUp.GetDisplayStatus());
            }
            Assert.Equal(new[] { true, false }, fullScreen);
        }

        [Fact]
        public void PopUpPanelAskedForNoFullScreenOnAMonitorFloats()
        {
            var popUp = new PopUpPanelCtrlEx.PopUpPanelEx();
            var view = new Panel { Size = new Size(200, 150) };
            using (Form main = Shown.On(popUp))
            {
                main.Controls.Add(view);
                popUp.AddControl(view, new Panel());
                // Passing false for a chosen monitor leaves the window floating, with its button
                // still offering "Full Screen".
                popUp.ShowFullScreenInSpecifiedMonitor(Screen.PrimaryScreen, false);
                // The floating window is disposed here, because the main form does not own it.
                using (Form floating = view.FindForm())
                {
                    Assert.Equal(PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.Floating, popUp.GetDisplayStatus());
                    Assert.Equal("Full Screen", Shown.Find<Button>(floating, "fullScreenButton").Text);
                }
            }
        }

        [Fact]
        public void BannerRotationShowsTheNextBannerOnItsTimer()
        {
            // With nothing expired, the first display shows b0 and one tick moves on to b1.
            Assert.Equal(new[] { "b0.png", "b1.png" }, ShownBanners(1, DateTime.MaxValue, DateTime.MaxValue));
        }

        [Fact]
        public void BannerRotationStartsWhenTheFirstBannerHasExpired()
        {
            // When the first banner has already expired, the first display reports a path with no
            // file name, and the tick still shows b1.
            Assert.Equal(new[] { "", "b1.png" }, ShownBanners(1, DateTime.Now.AddDays(-1), DateTime.MaxValue));
        }

        [Fact]
        public void BannerRotationGoesOnPastTheSecondBanner()
        {
            // Two ticks over three live banners walk through all three.
            Assert.Equal(new[] { "b0.png", "b1.png", "b2.png" }, ShownBanners(2, DateTime.MaxValue, DateTime.MaxValue, DateTime.MaxValue));
        }

        /// <summary>
        /// The banners a banner manager shows, of files b0.png, b1.png ... with these expiry dates:
        /// its first display once the files are in, then one per tick of its rotation timer.
        /// </summary>
        static List<string> ShownBanners(int ticks, params DateTime[] expiries)
        {
            // A random name per call keeps concurrent or repeated runs from sharing banner files.
            string folder = Path.Combine(Path.GetTempPath(), "banners" + Path.GetRandomFileName());
            // The banner files are looked for in an "advertisement" subfolder of the folder given
            // to the manager.
            Directory.CreateDirectory(Path.Combine(folder, "advertisement"));
            var manager = new VV.WebInfo.WebBannerManager(folder);
            var banners = new List<VV.WebInfo.WebBannerManager.BannerInfo>();
            for (int i = 0; i < expiries.Length; i++)
            {
                File.WriteAllText(Path.Combine(folder, "advertisement", "b" + i + ".png"), "");
                banners.Add(new VV.WebInfo.WebBannerManager.BannerInfo { FileName = "b" + i + ".png", ExpireDateTime = expiries[i] });
            }
            // This sets the banner list directly, in place of the one the manager would fill, so
            // its expiry dates are exactly the ones given.
            typeof(VV.WebInfo.WebBannerManager).GetField("m_lastBannerInfoList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, banners);
            var shown = new List<string>();
            manager.OnDisplayAdvertisementEvent += (path, link) => shown.Add(Path.GetFileName(path));
            // HandleAdvertisement makes the first display; each tick below is one rotation step.
            typeof(VV.WebInfo.WebBannerManager).GetMethod("HandleAdvertisement", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
            for (int i = 0; i < ticks; i++)
                typeof(VV.WebInfo.WebBannerManager).GetMethod("m_updateAdvTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { null, EventArgs.Empty });
            // The timer is disposed so it cannot tick after the folder is deleted.
            Shown.Field<System.Windows.Forms.Timer>(manager, "m_updateAdvTimer").Dispose();
            Directory.Delete(folder, true);
            return shown;
        }

        [Fact]
        public void GlobalIndicatorBlinksATriggeringAlarmAndAsksForTheAlert()
        {
            var global = new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl();
            global.Init(16, 4, 2);
            // The event matrix is indexed by event type first and then by camera: 16 types, each
            // with 4 cameras here.
            var site = new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo { siteID = "5", eventMatrix = new EventMatrix[16][] };
            for (int i = 0; i < 16; i++)
                site.eventMatrix[i] = new EventMatrix[4];
            site.eventMatrix[(int)EventTypes.Alarm][2].status = EventStatus.Triggering;
            var alerts = new List<(bool, bool)>();
            // Only the triggering flag and the sound flag are kept from each alert.
            global.OnAnyAlarmTriggeringEvent += (s, triggering, triggered, sound, warning) => alerts.Add((triggering, sound));
            var alarm = Shown.Find<PictureBox>(global, "alarmPictureBox");
            var looks = new List<Image>();
            // Each change of the alarm picture's background is recorded, so the blink can be
            // counted.
            alarm.BackgroundImageChanged += (s, e) => looks.Add(alarm.BackgroundImage);

            using (Shown.On(global))
            {
                global.SetImage();
                global.addSiteEventInfo(site);
                global.Begin();
                // Running the message loop for 4.5 seconds lets the indicator's timers fire, both
                // for the blink and for the alert.
                Shown.Run(4500);
                global.Stop();
            }

            Assert.Equal((true, true), alerts.First());
            Assert.True(looks.Count >= 2);
            // The blink alternates between exactly two images, shown at least twice in all.
            Assert.Equal(2, looks.Distinct().Count());
        }

        /// <summary>A site's events reported for one camera, then for four: the second report is kept.</summary>
        [Fact]
        public void GlobalIndicatorKeepsASiteReportWithMoreCameras()
        {
            var global = new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl();
            global.Init(16, 4, 2);
            // The site is first added with no event matrix at all; both reports below are updates
            // to it.
            global.addSiteEventInfo(new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo { siteID = "5" });
            foreach (int cameras in new[] { 1, 4 })
            {
                var site = new GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo { siteID = "5", eventMatrix = new EventMatrix[16][] };
                for (int i = 0; i < 16; i++)
                    site.eventMatrix[i] = new EventMatrix[cameras];
                site.eventMatrix[(int)EventTypes.Alarm][cameras - 1].status = EventStatus.Triggering;
                global.updateSiteEventInfo(site);
            }

            // A single stored entry shows the updates replaced the site's info and did not add new
            // entries. Its alarm row has four cameras, with camera 3 triggering.
            var stored = Shown.Field<List<GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.SiteEventInfo>>(global, "m_siteEventInfoList").Single();
            Assert.Equal(EventStatus.Triggering, stored.eventMatrix[(int)EventTypes.Alarm][3].status);
        }

        [Fact]
        public void PlaybackButtonsRaiseThePlayCommandsInTurn()
        {
            var playback = new PlaybackCtrl2.PlaybackCtrl2();
            var states = new List<PlaybackState>();
            // The sender is the control itself, so its state is read at the moment of each change.
            playback.OnStateChangedEvent += s => states.Add(((PlaybackCtrl2.PlaybackCtrl2)s).GetPlaybackCtrlState());
            var forward = Shown.Find<Button>(playback, "btnForwardPlayback");

            using (Shown.On(playback))
            {
                // From the initial state, the pause button is reported as Playbacking.
                Shown.Find<Button>(playback, "btnPausePlayback").PerformClick();
                // Each forward click steps the speed up one level, from FastForwarding1 to
                // FastForwarding2.
                forward.PerformClick();
                forward.PerformClick();
                Shown.Find<Button>(playback, "btnStopPlayback").PerformClick();

                // After stop, fast forward is disabled.
                Assert.False(forward.Enabled);
            }

            Assert.Equal(new[] { PlaybackState.Playbacking, PlaybackState.FastForwarding1, PlaybackState.FastForwarding2, PlaybackState.Stopped }, states.ToArray());
        }

        [Fact]
        public void SiteCheckReportListsTheDialResultsAndReportsTheSelectedSite()
        {
            var report = new Report();
            var selected = new List<int>();
            report.OnItemSelectionChangedEvent += (siteID, e) => selected.Add(siteID);

            using (Shown.On(report))
            {
                // The rows are added between BeginUpdate and EndUpdate, so the list is redrawn
                // once.
                report.BeginUpdate();
                report.AddARow(12, Report.Result.Ok, "01/05/2020 08:00", "Gate", "DVR16", "1.2", "Connected",
                    Report.RecordingStatus.ManualRecordingStarted, Report.ArmDisarmStatus.NotSupported);
                report.AddARow(15, Report.Result.Failed, "01/05/2020 08:02", "Yard", "DVR8", "1.0", "No answer",
                    Report.RecordingStatus.NotSupported, Report.ArmDisarmStatus.HardwareArmDisarmArmed);
                report.EndUpdate();
                ListView list = report.Controls.OfType<ListView>().Single();

                // Column 3 holds the site name and column 8 the status text.
                Assert.Equal(new[] { "Gate", "Connected" }, new[] { list.Items[0].SubItems[3].Text, list.Items[0].SubItems[8].Text });
                // The row whose recording status is NotSupported shows "-" in column 6.
                Assert.Equal(new[] { "Yard", "-" }, new[] { list.Items[1].SubItems[3].Text, list.Items[1].SubItems[6].Text });
                // Selecting a row raises OnItemSelectionChangedEvent with that row's site ID, 15
                // here, and GetSelectedItemSiteID returns the same ID.
                list.Items[1].Selected = true;
                Assert.Equal(15, report.GetSelectedItemSiteID());
            }

            Assert.Equal(new[] { 15 }, selected);
        }
    }
}
