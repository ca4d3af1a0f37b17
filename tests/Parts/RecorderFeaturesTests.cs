using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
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
    /// The jobs that the recorder's features and answers open (its PTZ camera, audio,
    /// relays, arming, event suspension, video settings and digital zoom), run from VV's main
    /// window with a site connected through the ActiveX stand-in, as its user runs them.
    /// </summary>
    [Collection("Forms")]
    public class RecorderFeaturesTests : OwnDocuments
    {

        public RecorderFeaturesTests(IcStart start) : base(start)
        {
        }

        /// <summary>
        /// The PTZ camera's button on its frame turns PTZ control on, the panel button then shown
        /// opens the PTZ control panel, and its move, zoom and preset buttons reach the camera
        /// (numbered from 1) with the direction, zoom and preset chosen; its enlarge button, inside
        /// the compact panel, shows the program and aux buttons, which reach it too (a site of one
        /// camera sends an aux button's press alone).
        /// </summary>
        [Fact]
        public void PtzPanelOpenedFromTheCamerasFrameMovesZoomsRecallsProgramsAndSwitchesAux()
        {
            List<string> calls = null;
            VVStartTests.RunWithASite(main => FrameButton(main, "btnAPTZ") != null && FrameButton(main, "btnAPTZ").Visible, (main, siteID) =>
            {
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<PTZTipsForm>().FirstOrDefault(), tips => tips.AcceptButton.PerformClick()))
                {
                    FrameButton(main, "btnAPTZ").PerformClick();
                    Shown.WaitFor(() => FrameButton(main, "btnPtzPanel").Visible);
                }
                FrameButton(main, "btnPtzPanel").PerformClick();
                var ptz = Application.OpenForms.OfType<VV.PTZ.PTZForm>().Single();
                // a user sees only what lies inside the panel
                Func<Control, bool> seen = control => control.Visible && ptz.ClientRectangle.Contains(ptz.RectangleToClient(control.RectangleToScreen(control.ClientRectangle)));
                Assert.True(seen(Shown.Find<Button>(ptz, "buttonEnlarge")));
                Shown.Find<Button>(ptz, "buttonEnlarge").PerformClick();
                Action<string> press = name =>
                {
                    Button button = Shown.Find<Button>(ptz, name);
                    Assert.True(button.Enabled && seen(button), name);
                    Shown.Press(button);
                };
                // a preset is programmed once Program has been pressed
                Shown.Find<Button>(ptz, "buttonProgramPresetStart").PerformClick();
                foreach (string name in new[] { "btnBasicLeft", "btnBasicZoomIn", "btnPreset3", "btnProgramPreset5" })
                    press(name);
                // the aux buttons are on a tab of their own
                Shown.Find<TabControl>(ptz, "tabControlAdditonalInfo").SelectedTab = Shown.Find<TabPage>(ptz, "tabPageAdditionals");
                press("btnAux2");
                calls = Calls(main, "nxp_pan_tilt_start", "nxp_pan_tilt_stop", "nxp_zoom_start", "nxp_zoom_stop", "TS_recall_preset", "nxp_program_preset", "TS_ptz_aux_cmd_send");
            });

            Assert.Equal(new[] { "nxp_pan_tilt_start(1,0,2)", "nxp_pan_tilt_stop(1)", "nxp_zoom_start(1,0)", "nxp_zoom_stop(1)", "TS_recall_preset(1,3)", "nxp_program_preset(1,5)",
                "TS_ptz_aux_cmd_send(1,2,1)" }, calls);
        }

        /// <summary>
        /// The site's audio switched off and on again in the audio panel, and its first relay in
        /// the switch panel, reach the recorder.
        /// </summary>
        [Fact]
        public void AudioAndARelayOfTheSiteSwitchedInTheirPanels()
        {
            List<string> calls = null;
            VVStartTests.RunWithASite(main => Shown.Find<CheckBox>(Shown.Field<Control>(main, "switchCtrl"), "switch1CheckBox").Enabled, (main, siteID) =>
            {
                var audio = Shown.Find<CheckBox>(Shown.Field<Control>(main, "audioCtrl"), "checkBoxEnabled");
                Shown.Click(audio);
                Shown.Click(audio);
                Shown.Click(Shown.Find<CheckBox>(Shown.Field<Control>(main, "switchCtrl"), "switch1CheckBox"));
                calls = Calls(main, "set_nxa_audio", "set_nx_switch1");
            });

            Assert.Equal(new[] { "set_nxa_audio(False)", "set_nxa_audio(True)", "set_nx_switch1(1)" }, calls.Skip(calls.Count - 3));
        }

        /// <summary>
        /// The toolbar's arm button, while the site arms by its schedule, sets the schedule on and
        /// off; with the schedule off the site arms from the software, which the same button then
        /// sets, and shows.
        /// </summary>
        [Fact]
        public void ArmScheduleAndThenSoftwareArmSetFromTheToolbar()
        {
            List<string> calls = null;
            string status = null;
            VVStartTests.RunWithASite(main => Shown.Field<ToolStripButton>(main, "toolStripButtonSiteArmDisarm").Visible, (main, siteID) =>
            {
                var arm = Shown.Field<ToolStripButton>(main, "toolStripButtonSiteArmDisarm");
                var shown = new Dictionary<string, string> { { "startRadioButton", "Schedule is started" }, { "stopRadioButton", "Software disarmed" } };
                foreach (string choice in shown.Keys)
                {
                    using (VVStartTests.Answer(() => Application.OpenForms.OfType<ArmScheduleSettingForm>().FirstOrDefault(), schedule =>
                    {
                        Shown.Find<RadioButton>(schedule, choice).Checked = true;
                        Shown.Find<Button>(schedule, "OkBtn").PerformClick();
                    }))
                    {
                        arm.PerformClick();
                    }
                    Shown.WaitFor(() => arm.ToolTipText.EndsWith(shown[choice]));
                }
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<ArmSoftwareSettingForm>().FirstOrDefault(), software =>
                {
                    software.Controls.OfType<RadioButton>().First(button => button.Text == "Arm").Checked = true;
                    software.AcceptButton.PerformClick();
                }))
                {
                    arm.PerformClick();
                }
                Shown.WaitFor(() => arm.ToolTipText == "Software armed");
                status = arm.ToolTipText;
                calls = Calls(main, "TS_set_arm_schedule_state", "TS_set_software_arm_state");
            });

            Assert.Equal(new[] { "TS_set_arm_schedule_state(1)", "TS_set_arm_schedule_state(0)", "TS_set_software_arm_state(1)" }, calls);
            Assert.Equal("Software armed", status);
        }

        /// <summary>
        /// Remote site > Event suspension settings of the selected site (the recorder has the
        /// feature) lists the sensors its cameras report, each for the time last saved; one given
        /// 4 hours from its time drop-down and three ticked by clicks on their boxes are suspended
        /// on the recorder, which lists them back; one ticked in that list is removed; the
        /// suspension report shows the two cameras' motion left, each until its time, and the time
        /// picked is saved as the next default.
        /// </summary>
        [Fact]
        public void EventSuspensionOfTwoCamerasIsSavedAndShownInItsReport()
        {
            List<string> suspended = null, report = null, shown = null;
            List<TimeSpan> until = null;
            // each row's time is at first the one the form last saved, here its second, 1 hour
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\CMSVV"))
                key.SetValue("EVENT_SUSPENSION_TIME", 1);
            VVStartTests.RunWithASite(main => Selected(main) && Shown.Field<ToolStripMenuItem>(main, "eventSuspensionSettingsToolStripMenuItem").Enabled, (main, siteID) =>
            {
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<EventSuspensionMgrForm>().FirstOrDefault(form => form.Visible && Shown.Find<Control>(form, "mainTableLayoutPanel").Enabled), form =>
                {
                    Shown.Click(Shown.Find<CheckBox>(form, "showAllSensorCheckBox"));
                    var sensors = Shown.Find<DataGridView>(form, "TriggeredSensorDataGridView");
                    var enabled = Shown.Find<DataGridView>(form, "EnabledSensorDataGridView");
                    Func<DataGridView, string, DataGridViewRow> row = (grid, sensor) => grid.Rows.Cast<DataGridViewRow>().Single(line => line.Cells[1].Value.ToString() == sensor);
                    Action<DataGridView, int, string> click = (grid, column, sensor) =>
                    {
                        var bounds = grid.GetCellDisplayRectangle(column, row(grid, sensor).Index, false);
                        Shown.ClickAt(grid, new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
                    };
                    // a time cell entered and left keeps its time
                    click(sensors, 2, "Motion - CAM 1");
                    click(sensors, 2, "Motion - CAM 2");
                    var time = (ComboBox)sensors.EditingControl;
                    Shown.ClickAt(time, new Point(5, 5));
                    Shown.ClickAt(Shown.Field<Control>(time, "listbox_ctrl"), new Point(5, time.ItemHeight * 3 + time.ItemHeight / 2));
                    foreach (string sensor in new[] { "Motion - CAM 1", "Motion - CAM 2", "Video Loss - CAM 1" })
                        click(sensors, 0, sensor);
                    shown = new[] { "Motion - CAM 1", "Motion - CAM 2" }.Select(sensor => row(sensors, sensor).Cells[2].FormattedValue.ToString()).ToList();
                    Shown.ClickAt(Shown.Find<Button>(form, "AddButton"), new Point(5, 5));
                    Shown.WaitFor(() => enabled.Rows.Count == 3);
                    click(enabled, 0, "Video Loss - CAM 1");
                    Shown.ClickAt(Shown.Find<Button>(form, "RemoveButton"), new Point(5, 5));
                    Shown.WaitFor(() => enabled.Rows.Count == 2);
                    suspended = enabled.Rows.Cast<DataGridViewRow>().Select(line => line.Cells[1].Value.ToString()).ToList();
                    form.Close();
                }))
                {
                    Shown.Field<ToolStripMenuItem>(main, "eventSuspensionSettingsToolStripMenuItem").PerformClick();
                }
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<EventSuspensionReportForm>().FirstOrDefault(form => form.Controls.OfType<ListView>().Single().Items.Count > 0), form =>
                {
                    var items = form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>();
                    report = items.Select(item => item.SubItems[1].Text).ToList();
                    until = items.Select(item => DateTime.ParseExact(item.SubItems[2].Text, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) - DateTime.Now).ToList();
                    form.Close();
                }))
                {
                    Shown.Field<ToolStripMenuItem>(main, "eventSuspensionTimeReportToolStripMenuItem").PerformClick();
                }
            }, 2);

            Assert.Equal(new[] { "1 hour", "4 hours" }, shown);
            Assert.Equal(new[] { "Motion - CAM 1", "Motion - CAM 2" }, suspended);
            Assert.Equal(suspended, report);
            Assert.InRange(until[0].TotalMinutes, 58, 60);
            Assert.InRange(until[1].TotalHours, 3.9, 4);
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\CMSVV"))
                Assert.Equal(3, key.GetValue("EVENT_SUSPENSION_TIME"));
        }

        /// <summary>
        /// The camera's video settings, opened from its tile's menu, are read from the recorder
        /// (brightness, contrast and saturation, from 128); a setting moved is sent, Save keeps it,
        /// and the settings opened again read it back.
        /// </summary>
        [Fact]
        public void VideoSettingsOfTheCameraReadChangedAndSaved()
        {
            List<string> calls = null;
            bool[] enabled = null;
            int reopened = 0;
            VVStartTests.RunWithASite(main => LiveTileMenuTests.Connected(main, 1), (main, siteID) =>
            {
                Func<Form> read = () => Application.OpenForms.OfType<RemoteVideoSettingsForm>().FirstOrDefault(form => form.Controls.OfType<Button>().First(b => b.Text == "Save").Enabled);
                Func<Form, TrackBar> brightness = form => form.Controls.OfType<TrackBar>().Single(bar => (VideoSettings.VideoSettingsTypes)bar.Tag == VideoSettings.VideoSettingsTypes.Brightness);
                using (VVStartTests.Answer(read, form =>
                {
                    enabled = form.Controls.OfType<TrackBar>().Select(bar => bar.Enabled && bar.Value == 128).ToArray();
                    brightness(form).Value = 200;
                    typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(brightness(form), new object[] { EventArgs.Empty });
                    form.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    form.CancelButton.PerformClick();
                }))
                {
                    LiveTileMenuTests.Choose(main, 0, "liveVideoSettingsToolStripMenuItem");
                }
                using (VVStartTests.Answer(read, form =>
                {
                    reopened = brightness(form).Value;
                    form.CancelButton.PerformClick();
                }))
                {
                    LiveTileMenuTests.Choose(main, 0, "liveVideoSettingsToolStripMenuItem");
                }
                calls = Calls(main, "TS_set_video_brightness_ex", "TS_save_change");
            });

            Assert.Equal(3, enabled.Count(isSet => isSet));
            Assert.Equal(new[] { "TS_set_video_brightness_ex(1,200)", "TS_save_change()" }, calls);
            Assert.Equal(200, reopened);
        }

        /// <summary>
        /// The digital zoom button on the camera's frame, then its zoom-in button, zoom the video
        /// to 200%, which is sent to its control, from the unzoomed 100% the control starts at.
        /// (The tile menu's digital zoom items are hidden in every video mode.)
        /// </summary>
        [Fact]
        public void DigitalZoomOf200PercentIsSent()
        {
            List<string> calls = null;
            VVStartTests.RunWithASite(main => FrameButton(main, "btnDPTZ").Visible, (main, siteID) =>
            {
                FrameButton(main, "btnDPTZ").PerformClick();
                FrameButton(main, "btnDZoomIn").PerformClick();
                calls = Calls(main, "TS_set_digital_zoom");
            });

            Assert.Equal("200", Assert.Single(calls).Split(',')[4]);
        }

        private static bool Selected(MainForm main)
        {
            return !string.IsNullOrEmpty(Shown.Field<ConnectionStatusManager>(main, "m_connectionStatusManager").SelectedSiteID);
        }

        /// <summary>A button on the frame of the first live panel.</summary>
        private static Button FrameButton(MainForm main, string name)
        {
            var frames = Shown.Field<FramePanelCtrl[]>(Shown.Field<VideoViewManager>(main, "m_liveVideoViewManager"), "m_framePanelCtrl");
            return Shown.Field<Button>(frames[0], name);
        }

        /// <summary>The calls of the given names that the first live panel's control received, as "name(arguments)".</summary>
        private static List<string> Calls(MainForm main, params string[] names)
        {
            var control = (AxHost)Shown.Field<SDKContainer[]>(main, "m_liveSdkContainer")[0].Handle;
            return ComControlStandIn.CallsTo(control).Where(call => names.Contains(call.Key))
                .Select(call => call.Key + "(" + string.Join(",", call.Value) + ")").ToList();
        }
    }
}
