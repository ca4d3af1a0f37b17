/*
 * Drives WinForms controls from several UI projects while shown and checks the events they raise,
 * what they draw and what they report afterwards. Each test builds a control and wires its events
 * to local counters or lists. It then shows the control inside a Shown.On scope, acts on child
 * controls found by name, and asserts on the results. Pixel checks read the bitmap that Shown.Draw
 * returns. The remote-settings test builds a WM_COPYDATA message by hand and feeds it to the
 * form's non-public WndProc. The shared Forms collection keeps these tests from running in
 * parallel with the other tests in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RemoteController;
using Xunit;
using Schedule = WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule;
using WEEKDAY = WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class ControlsOnFormTests
    {
        [Fact]
        public void PtzArrowPressRaisesItsCommandOnAPanelThatSettlesAndPaints()
        {
            var ptz = new PTZCtrl.PTZCtrl();
            // The final assertion expects this site "12" and camera 3 back as the current
            // selection.
            ptz.AddCamera("12", 3, "Gate");
            var down = new List<PTZCtrl.Arrow>();
            var up = new List<PTZCtrl.Arrow>();
            ptz.OnPtzArrowMouseDown += (s, arrow) => down.Add(arrow);
            ptz.OnPtzArrowMouseUpEvent += (s, e, arrow) => up.Add(arrow);
            // The arrows are cells of this table layout, and the test treats column 0, row 1 as
            // the left arrow.
            var arrows = Shown.Find<TableLayoutPanel>(ptz, "ptzTablePanel");
            int paints = 0;
            arrows.Paint += (s, e) => paints++;

            using (Shown.On(ptz))
            {
                // The press must give exactly one down and one up event for the left arrow, and
                // the time run afterwards must let at least one Paint of the panel be counted.
                Shown.Press(arrows.GetControlFromPosition(0, 1));
                Shown.Run(700);
            }

            Assert.Equal(PTZCtrl.Arrow.LEFTARROW, Assert.Single(down));
            Assert.Equal(PTZCtrl.Arrow.LEFTARROW, Assert.Single(up));
            Assert.True(paints > 0);
            string site = null;
            int cam = -1;
            Assert.True(ptz.GetCurrentSelectedSiteInfo(ref site, ref cam));
            Assert.Equal(("12", 3), (site, cam));
        }

        [Fact]
        public void WeeklyScheduleGraphDrawsTheScheduleItIsGiven()
        {
            var graph = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl();
            graph.SetSchedule(new ArrayList { new Schedule(1, WEEKDAY.TUE, new DateTime(2010, 1, 1, 9, 0, 0),
                new DateTime(2010, 1, 1, 17, 30, 0), Color.Red, "Recording", "09:00 - 17:30", false) });

            using (Shown.On(graph))
            using (var drawn = Shown.Draw(graph))
            {
                // The layout assumed here has a 45-pixel left margin, a 20-pixel top margin, seven
                // day columns and 24 hour rows; for a 745x500 control, day is 100 and hour is 20,
                // so tuesday is x 195, monday is x 95, noon is y 260 and 20:00 is y 420.
                float day = (graph.Width - 45) / 7f, hour = (graph.Height - 20) / 24f;
                int tuesday = (int)(45 + day * 1.5f), monday = (int)(45 + day * 0.5f);
                // Only Tuesday at noon lies inside the 09:00-17:30 Tuesday schedule, so Monday at
                // noon and Tuesday at 20:00 must not be red.
                Assert.Equal(Color.Red.ToArgb(), drawn.GetPixel(tuesday, (int)(20 + 12 * hour)).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), drawn.GetPixel(monday, (int)(20 + 12 * hour)).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), drawn.GetPixel(tuesday, (int)(20 + 20 * hour)).ToArgb());
            }
        }

        [Fact]
        public void ViewSelectionSwitchesToTheLayoutClickedAndHighlightsIt()
        {
            var view = new ViewSelectionCtrl.ViewSelectionCtrl();
            int changes = 0;
            view.OnSelectionChangedEvent += s => changes++;

            using (Shown.On(view))
            {
                var button = Shown.Find<Button>(view, "btnView2x2");
                Assert.NotNull(button.BackgroundImage);
                // PerformClick runs the button's click handler directly, so the view switch, the
                // single change event and the yellow highlight can be checked without a mouse.
                button.PerformClick();

                Assert.Equal(ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2, view.GetView());
                Assert.Equal(1, changes);
                Assert.Equal(Color.Yellow, button.BackColor);
            }
        }

        [Fact]
        public void PlaybackTimeChartDrawsTheCurrentTimeOnceOneIsSet()
        {
            var chart = new PlaybackCtrl.PlayBackTimeChartCtrl();
            using (Shown.On(chart))
            {
                var labels = Shown.Find<Panel>(chart, "panelLabel");
                // Before any time is set the label panel has no yellow pixels; after setting, more
                // than 100 count as the drawn time.
                Assert.Equal(0, YellowPixels(labels));

                chart.currentDateTime = new DateTime(2020, 5, 1, 10, 37, 42);

                // Setting the time drops the seconds: 10:37:42 reads back as 10:37:00.
                Assert.Equal(new DateTime(2020, 5, 1, 10, 37, 0), chart.currentDateTime);
                Assert.True(YellowPixels(labels) > 100);
            }
        }

        /// <summary>
        /// Renders the control afresh and counts pixels whose ARGB equals yellow, scanning the
        /// whole bitmap one GetPixel call at a time.
        /// </summary>
        static int YellowPixels(Control control)
        {
            int count = 0;
            using (var drawn = Shown.Draw(control))
                for (int x = 0; x < drawn.Width; x++)
                    for (int y = 0; y < drawn.Height; y++)
                        if (drawn.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb())
                            count++;
            return count;
        }

        [Fact]
        public void SiteSettingsTakesBrowseAddressFromAnotherProgram()
        {
            using (var form = new RemoteSetting.BrowserForm("Site Settings", "about:blank"))
            {
                // The constructor RemoteSetting.exe starts with hooks this handler up too, but it
                // also ends its process when another of the same name runs, as test hosts do.
                form.on_method_callback += (RemoteControllerForm.RC_method_callback)Delegate.CreateDelegate(
                    typeof(RemoteControllerForm.RC_method_callback), form, "BrowserForm_on_method_callback");
                // The form is shown before the message arrives, and its icon is expected to be 32
                // pixels wide.
                form.Show();
                Assert.Equal(32, form.Icon.Width);

                // What VV's EnvironmentManager sends: title, address, reload, centre of its window.
                Deliver(form, "method|^|BrowseAddress|^|Camera 7 settings|^|about:blank|^|True|^|300|^|200");

                // The title argument becomes the form text, and the form must end up in the Normal
                // window state.
                Assert.Equal("Camera 7 settings", form.Text);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }

        /// <summary>Hands the form a WM_COPYDATA as RemoteControllerForm.RC_request_method builds it.</summary>
        static void Deliver(Form form, string request)
        {
            // The buffer is one char longer than the request and is filled by encrypting the
            // request with key 123.
            char[] sent = new char[request.Length + 1];
            ENCRYPT.E_encrypt_with_key(123, request.ToCharArray(), ref sent);
            // cbData is the byte length of the UTF-16 chars, so a 10-char request gives 11 chars
            // and 22 bytes, copied into unmanaged memory that lpData points at.
            var data = new Win32.CopyDataStruct { dwData = (IntPtr)1, cbData = sent.Length * 2, lpData = Marshal.AllocHGlobal(sent.Length * 2) };
            Marshal.Copy(sent, 0, data.lpData, sent.Length);
            // The struct itself is marshalled to its own unmanaged block, and lParam carries a
            // pointer to it as a real WM_COPYDATA does.
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            Marshal.StructureToPtr(data, lParam, false);
            try
            {
                var message = Message.Create(form.Handle, Win32.WM_COPYDATA, IntPtr.Zero, lParam);
                // WndProc is not public, so it is found through reflection on RemoteControllerForm
                // and invoked synchronously with the message.
                typeof(RemoteControllerForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { message });
            }
            finally
            {
                // Both unmanaged blocks are freed once the call returns, even if it throws.
                Marshal.FreeHGlobal(lParam);
                Marshal.FreeHGlobal(data.lpData);
            }
        }
    }
}
