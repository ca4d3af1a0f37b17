/*
 * Drives the device-list control and the network configuration window on shown forms. The first
 * test adds rows, adds again under a serial already listed, and removes rows. The second opens the
 * configuration window, selects a camera, answers the dialogs a password reset opens, and reads
 * the calls recorded on the UPnP host to see which set command was sent.
 */
using System.Linq;
using System.Windows.Forms;
using DraleVo;
using Stubs.ActiveX;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// Tests in the Forms collection do not run in parallel with each other, so only one of them
    /// drives windows at a time.
    /// </summary>
    [Collection("Forms")]
    public class DraleVoTests
    {
        [Fact]
        public void DiscoveredDevicesAreListedUpdatedAndRemoved()
        {
            var list = new ITEM_LIST();
            using (Shown.On(list))
            {
                // The list control's first child is the ListView whose rows the assertions read.
                var rows = (ListView)list.Controls[0];

                list.IL_add_item("B200", "NX", "Depot", "10.0.0.2", 80, 1, "depot", "10:00", 1, 1, 0);
                list.IL_add_item("A100", "NX", "Gate", "10.0.0.1", 80, 0, "", "10:01", 2, 0, 0);
                // Same serial as the first add: the row is updated in place instead of added, so
                // two rows remain, in serial order.
                list.IL_add_item("B200", "NX", "Depot", "10.0.0.9", 8080, 1, "depot", "10:05", 3, 1, 1);
                Assert.Equal(new[] { "A100", "B200" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text));
                // Address and port are joined into one column, and the values come from the latest
                // add.
                Assert.Equal("10.0.0.9:8080", rows.Items[1].SubItems[3].Text);
                // Column 4 is built around the name argument passed in.
                Assert.Equal("www.depot.GarraRex.net", rows.Items[1].SubItems[4].Text);
                // The time column keeps the value from the first add and not the update's.
                Assert.Equal("10:00", rows.Items[1].SubItems[5].Text);

                Assert.True(list.IL_select_item("B200"));
                Assert.True(list.IL_remove_item("B200"));
                // Removing a serial that is no longer listed returns false.
                Assert.False(list.IL_remove_item("B200"));
                // Removing the selected row also clears the current serial.
                Assert.Equal("", list.m_cur_serial_num);
                Assert.Single(rows.Items);
            }
        }

        /// <summary>
        /// Password Reset on a selected camera, with a reset code entered and confirmed, asks the
        /// camera for a password reset, not a factory reset.
        /// </summary>
        [Fact]
        public void PasswordResetAsksForAPasswordReset()
        {
            using (var config = new GARRAREX_NETWORK_CONFIG())
            {
                config.Show();
                var list = Shown.Find<ITEM_LIST>(config, "m_item_list");
                list.IL_add_item("A100", "NX", "Gate", "10.0.0.1", 80, 0, "", "10:01", 2, 1, 1);
                Assert.True(list.IL_select_item("A100"));
                // the stand-in's camera reports no reset support; enabled as for a camera that has it
                var item = Shown.Field<ToolStripMenuItem>(config, "m_pwd_reset_action");
                // PerformClick does nothing on a disabled ToolStripMenuItem, so without this the
                // reset action would never run.
                item.Enabled = true;
                // The click is expected to open a reset-code form and a confirmation box; each is
                // found by the predicate given here and answered by the action given with it.
                using (VVStartTests.Answer(() => Application.OpenForms.OfType<KEY_REQUEST_FORM>().FirstOrDefault(f => f.Visible), form =>
                {
                    ((KEY_REQUEST_FORM)form).m_code.Text = "5678";
                    form.AcceptButton.PerformClick();
                }))
                using (VVStartTests.Answer(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<Button>().Any(b => b.Text == "Yes")),
                    box => box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick()))
                {
                    item.PerformClick();
                }
                // Only calls whose names start with TEUPNP_set_ are kept, so other UPnP calls made
                // while the window runs do not count; exactly one must remain.
                var calls = ComControlStandIn.CallsTo(Shown.Field<AxHost>(config, "m_upnp")).Where(c => c.Key.StartsWith("TEUPNP_set_")).ToList();
                Assert.Equal("TEUPNP_set_reset_password", calls.Single().Key);
                // The arguments are the selected row's serial and the code typed into the reset
                // form.
                Assert.Equal(new object[] { "A100", "5678" }, calls.Single().Value);
            }
        }
    }
}
