/*
 * Checks that the ITEM_LIST control keeps one row per serial number, ordered by serial, updates a
 * row when the same serial is reported again, and drops the row on removal.
 */
using System.Linq;
using System.Windows.Forms;
using DraleVo;
using Xunit;

namespace Tests.Parts
{
    [Collection("Forms")]
    public class DraleVoTests
    {
        [Fact]
        public void DiscoveredDevicesAreListedUpdatedAndRemoved()
        {
            var list = new ITEM_LIST();
            using (Shown.On(list))
            {
                // The list's first child is the ListView that holds the rows.
                var rows = (ListView)list.Controls[0];

                list.IL_add_item("B200", "NX", "Depot", "10.0.0.2", 80, 1, "depot", "10:00", 1, 1, 0);
                list.IL_add_item("A100", "NX", "Gate", "10.0.0.1", 80, 0, "", "10:01", 2, 0, 0);
                // Re-adding B200 puts the new address and port in column 3 but leaves column 5 at
                // the first report's 10:00.
                list.IL_add_item("B200", "NX", "Depot", "10.0.0.9", 8080, 1, "depot", "10:05", 3, 1, 1);
                Assert.Equal(new[] { "A100", "B200" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("10.0.0.9:8080", rows.Items[1].SubItems[3].Text);
                Assert.Equal("www.depot.GarraRex.net", rows.Items[1].SubItems[4].Text);
                Assert.Equal("10:00", rows.Items[1].SubItems[5].Text);

                // Removing the selected serial clears m_cur_serial_num, and a second removal of
                // the same serial returns false.
                Assert.True(list.IL_select_item("B200"));
                Assert.True(list.IL_remove_item("B200"));
                Assert.False(list.IL_remove_item("B200"));
                Assert.Equal("", list.m_cur_serial_num);
                Assert.Single(rows.Items);
            }
        }
    }
}
