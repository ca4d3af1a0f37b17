/*
 * Checks two ActiveX wrapper classes: a live-video control hosted on a shown form keeps the URL it
 * is given and raises its state-changed event after a connect, and a detection-state helper reads
 * two bit values apart.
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
            // The handler writes a captured local so the loop below can poll it; -1 means no event
            // has arrived yet.
            vms.nx_on_system_state_changed += (sender, e) => state = e.state;
            form.Show();
            try
            {
                vms.nxc_url = "127.0.0.1";
                Assert.Equal("127.0.0.1", vms.nxc_url);

                vms.nxc_connect = true;
                // Application.DoEvents lets the form process window messages between polls, for at
                // most 200 rounds of 10 ms; the loop ends early once the handler has seen 5.
                for (int i = 0; i < 200 && state != 5; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal(5, state);
                // The property read afterwards must agree with the value the event carried.
                Assert.Equal(5, vms.nx_sys_state);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A detection state with the tamper bit alone reads as tampered and not triggered, and a
        /// triggered one as triggered and not tampered.
        /// </summary>
        [Fact]
        public void DetectionStateBitsReadApart()
        {
            // Value 2 sets only the tamper bit and 4 only the trigger bit, so each getter must
            // ignore the other one's bit.
            var tsut = new TelriNor.TSUT();
            Assert.Equal(TelriNor.TSUT.EVT_TRIGGER_STATE.EVT_NO_TRIGGER, tsut.TSUT_get_trigger_state(2));
            Assert.Equal(TelriNor.TSUT.EVT_TAMPER_STATE.EVT_TEMPERED, tsut.TSUT_get_temper_state(2));
            Assert.Equal(TelriNor.TSUT.EVT_TRIGGER_STATE.EVT_TRIGGERED, tsut.TSUT_get_trigger_state(4));
            Assert.Equal(TelriNor.TSUT.EVT_TAMPER_STATE.EVT_NO_TEMPER, tsut.TSUT_get_temper_state(4));
        }
    }
}
