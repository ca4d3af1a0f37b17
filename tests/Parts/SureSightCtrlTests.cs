/*
 * Drives the sureSIGHT_ctrl form with key=value command-line arguments and checks the message it
 * leaves in its m_msg control. The cases step through its checks: no action, a bad action, a
 * missing start time, an impossible date, and a valid call that needs a window titled sureSIGHT.
 */
using System.Windows.Forms;
using Xunit;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class SureSightCtrlTests
    {
        static string Report(string[] args)
        {
            using (var form = new sureSIGHT_ctrl.sureSIGHT_ctrl(args))
            {
                // The form is shown before its message is read, and disposed when the using block
                // ends.
                form.Show();
                return form.Controls["m_msg"].Text;
            }
        }

        [Theory]
        [InlineData(new string[0], "No action taken!")]
        [InlineData(new[] { "url=rtsp://cam" }, "Invalid action!")]
        [InlineData(new[] { "action=playback", "url=rtsp://cam" }, "Invalid call!\nInvalid URL or start time.")]
        [InlineData(new[] { "action=playback", "url=rtsp://cam", "start_time=31/02/2020 10:00:00" }, "Invalid start time.")]
        [InlineData(new[] { "action=playback", "url=rtsp://cam", "start_time=2020/5/1 9:5:0" }, "sureSIGHT not started!\nPlease run the sureSIGHT program.")]
        public void ReportsWhatItMadeOfItsCommandLine(string[] args, string report)
        {
            Assert.Equal(report, Report(args));
        }

        [Fact]
        public void PlaybackCallGoesToTheWindowTitledSureSight()
        {
            using (var viewer = new Form { Text = "sureSIGHT" })
            {
                viewer.Show();
                Application.DoEvents();

                // The leading space in the url value is gone from the report. The start time is
                // echoed exactly as it was given.
                Assert.Equal("Playback video\n  URL : rtsp://cam\n  Start time : 2020/5/1 9:5:0\n  Cam : 2",
                    Report(new[] { "action=playback", "url= rtsp://cam", "start_time=2020/5/1 9:5:0", "cam=2" }));
            }
            Application.DoEvents();
        }
    }
}
