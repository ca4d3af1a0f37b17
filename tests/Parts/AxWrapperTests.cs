/*
 * Hosts the live-video ActiveX wrapper on a shown form, sets its URL and connect properties, and
 * pumps messages until its state event reports 5.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using AxMeldeLin;
using Xunit;

namespace Tests.Parts
{
    public class AxWrapperTests
    {
        [Fact]
        public void LiveVideoWrapperOnAShownFormKeepsItsSettingsAndReportsTheConnect()
        {
            var form = new Form();
            var vms = new AxGarraRex_VMS { Dock = DockStyle.Fill };
            ((ISupportInitialize)vms).BeginInit();
            form.Controls.Add(vms);
            ((ISupportInitialize)vms).EndInit();
            short state = -1;
            vms.nx_on_system_state_changed += (sender, e) => state = e.state;
            form.Show();
            try
            {
                vms.nxc_url = "127.0.0.1";
                Assert.Equal("127.0.0.1", vms.nxc_url);

                vms.nxc_connect = true;
                // The state event comes through the message loop, so the loop is pumped up to 200
                // times with 10 ms sleeps, about two seconds in all, before the state is checked.
                for (int i = 0; i < 200 && state != 5; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal(5, state);
                Assert.Equal(5, vms.nx_sys_state);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
