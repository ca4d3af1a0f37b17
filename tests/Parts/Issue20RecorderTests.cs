using System;
using System.Collections.Generic;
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
    /// Issue 20's jobs that the recorder's features and answers open (its PTZ camera, audio,
    /// relays, arming, event suspension, video settings and digital zoom), run from VV's main
    /// window with a site connected through the ActiveX stand-in, as its user runs them.
    /// </summary>
    [Collection("Forms")]
    public class Issue20RecorderTests : OwnDocuments
    {

        public Issue20RecorderTests(IcStart start) : base(start)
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
        /// Event suspension settings of the selected site (the recorder has the feature) list the
        /// sensors its cameras report; the motion sensors of two cameras, chosen, are suspended on
        /// the recorder, which lists them back, and the suspension report shows them.
        /// </summary>
        [Fact]
        public void EventSuspensionOfTwoCamerasIsSavedAndShownInItsReport()
        {
            List<string> suspended = null, report = null;
            VVStartTests.RunWithASite(Selected, (main, siteID) =>
            {
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<EventSuspensionMgrForm>().FirstOrDefault(form => form.Visible), form =>
                {
                    Shown.Click(Shown.Find<CheckBox>(form, "showAllSensorCheckBox"));
                    foreach (DataGridViewRow row in Shown.Find<DataGridView>(form, "TriggeredSensorDataGridView").Rows)
                        row.Cells[0].Value = row.Cells[1].Value.ToString().StartsWith("Motion");
                    Shown.Find<Button>(form, "AddButton").PerformClick();
                    var enabled = Shown.Find<DataGridView>(form, "EnabledSensorDataGridView");
                    Shown.WaitFor(() => enabled.Rows.Count > 0);
                    suspended = enabled.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value.ToString()).ToList();
                    form.Close();
                }))
                {
                    Shown.Field<ToolStripMenuItem>(main, "eventSuspensionSettingsLiveToolStripMenuItem").PerformClick();
                }
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<EventSuspensionReportForm>().FirstOrDefault(form => form.Controls.OfType<ListView>().Single().Items.Count > 0), form =>
                {
                    report = form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToList();
                    form.Close();
                }))
                {
                    Shown.Field<ToolStripMenuItem>(main, "eventSuspensionTimeReportToolStripMenuItem").PerformClick();
                }
            }, 2);

            Assert.Equal(new[] { "Motion - CAM 1", "Motion - CAM 2" }, suspended);
            Assert.Equal(suspended, report);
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
            VVStartTests.RunWithASite(main => Issue26LiveMenuTests.Connected(main, 1), (main, siteID) =>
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
                    Issue26LiveMenuTests.Choose(main, 0, "liveVideoSettingsToolStripMenuItem");
                }
                using (VVStartTests.Answer(read, form =>
                {
                    reopened = brightness(form).Value;
                    form.CancelButton.PerformClick();
                }))
                {
                    Issue26LiveMenuTests.Choose(main, 0, "liveVideoSettingsToolStripMenuItem");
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
