using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VV
{
    public partial class ITEM_LIST : UserControl
    {
        public string m_cur_serial_num = "";

        // the message handler delegate for when the current item changed
        public delegate bool On_change_item_handler(string serial_num);
        public event On_change_item_handler m_on_change_item;

        // the message handler delegate for when the user double clicks on a item
        // such as the user login
        public delegate void On_double_click_handler(string serial_num);
        public event On_double_click_handler m_on_double_click;

        // index of column names
        private const int SITE_NAME_IDX    = 0;
        private const int SERIAL_NUM_IDX   = 1;
        private const int IP_IDX           = 2;

        // column sorter
        private LIST_VIEW_COLUMN_SORTER m_col_sorter;

        // constructor
        public ITEM_LIST()
        {
            InitializeComponent();

            // set column sorter
            m_col_sorter = new LIST_VIEW_COLUMN_SORTER();
            m_item_list.ListViewItemSorter = m_col_sorter;
            m_col_sorter.m_sort_column = SITE_NAME_IDX;
            m_col_sorter.m_sort_order  = SortOrder.Ascending;
        }

        // add an item to the list
        // replace the item if the serial number already exists in the list
        public bool IL_add_item(string serial_num, string site_name, string ip, int port)
        {
            // check if the item already exists in the list
            int idx = IL_find_serial_num(serial_num);
            // When the replaced site is the current one, IL_remove_item clears m_cur_serial_num,
            // so it is kept aside and put back before the reselect below.
            ListViewItem new_item = IL_create_item(serial_num, site_name, ip, port);
            if (idx < 0)
            {
                // add item
                m_item_list.Items.Add(new_item);
            }
            else
            {
                // replace the current entry
                string cur_serial_num = m_cur_serial_num;
                IL_remove_item(serial_num);
                m_item_list.Items.Add(new_item);
                m_cur_serial_num = cur_serial_num;
            }
            m_item_list.Sort();

            // Sorting moves rows, so the selection is restored by serial number rather than by
            // index.
            IL_select_item(m_cur_serial_num);
            return true;
        }

        // select the item
        public bool IL_select_item(string serial_num)
        {
            int idx = IL_find_serial_num(serial_num);
            if (idx < 0 || idx >= m_item_list.Items.Count)
            {
                return false;
            }

            // MultiSelect is off, so this replaces any earlier selection, and the host is not
            // asked.
            m_item_list.Items[idx].Selected = true;
            m_cur_serial_num = serial_num;

            return true;
        }

        // remove the item from the list
        public bool IL_remove_item(string serial_num)
        {
            // check if the item already exists in the list
            int idx = IL_find_serial_num(serial_num);
            if (idx < 0 || idx >= m_item_list.Items.Count)
            {
                return false;
            }

            m_item_list.Items[idx].Remove();
            m_item_list.Sort();

            // check if the removed serial number is the same as the curr_item name
            if (serial_num.Equals(m_cur_serial_num))
            {
                m_cur_serial_num = "";
                m_item_list.SelectedItems.Clear();
            }
            else
            {
                IL_select_item(m_cur_serial_num);
            }
            return true;
        }

        // clear the list
        public void IL_clear_list()
        {
            // The host is not notified when the list is cleared.
            m_cur_serial_num = "";
            m_item_list.SelectedItems.Clear();
            m_item_list.Items.Clear();
        }

        // create a list view item from the serial number
        private ListViewItem IL_create_item(string serial_num, string site_name, string ip, int port)
        {
            ListViewItem new_item = new ListViewItem(serial_num);
            new_item.SubItems.Add(site_name);
            // Shown as ip, a colon, then port; for example "host" and 80 give "host:80".
            new_item.SubItems.Add(ip + ":" + port.ToString());
            return new_item;
        }

        // the event for when the user clicks to the display list
        private void m_display_list_Click(object sender, EventArgs e)
        {
            IL_update_item_select();
        }

        // event for when the user drags an item
        private void m_item_list_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // issue drag event only if select index changed
            IL_update_item_select();
        }

        private bool IL_update_item_select()
        {
            // display the data base on the select index change
            int select_count = m_item_list.SelectedItems.Count;
            if (select_count <= 0)
            {
                return false;
            }

            if (select_count > 1)
            {
                // more than one item selected
                return false;
            }

            // display the information only if it is valid
            string selected_serial_num;
            bool res = false;

            selected_serial_num = m_item_list.SelectedItems[0].Text;
            // The host decides whether the current site may change: returning true accepts it.
            // With no subscriber, res stays false, so clicks and arrow keys never change the
            // current site; only IL_select_item does.
            if ( (!selected_serial_num.Equals(m_cur_serial_num)) && (m_on_change_item != null) )
            {
                res = m_on_change_item(selected_serial_num);
            }
            // A refused change, or a click on the already current row, puts the selection back on
            // the current site, or clears it when there is none.
            if (res == false)
            {
                if (!m_cur_serial_num.Equals(""))
                {
                    IL_select_item(m_cur_serial_num);
                }
                else
                {
                    m_item_list.SelectedIndices.Clear();
                }

                return false;
            }

            m_cur_serial_num = selected_serial_num;

            return true;
        }

        // get an item by index
        private string IL_get_item_serial_num(int idx)
        {
            if (idx >= 0 && idx < m_item_list.Items.Count)
            {
                return m_item_list.Items[idx].Text;
            }
            // An out-of-range index gives an empty string, not an exception.
            return "";
        }

        // find the item
        private int IL_find_serial_num(string serial_num)
        {
            for (int idx = 0; idx < m_item_list.Items.Count; idx++)
            {
                // The match is an exact, case-sensitive comparison on the first column, and the
                // first match wins.
                if (m_item_list.Items[idx].Text.Equals(serial_num))
                {
                    return idx;
                }
            }
            return -1;
        }

        // sort when column header is clicked
        private void m_item_list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column again toggles the direction; clicking any other column
            // restarts in ascending order.
            if (e.Column == m_col_sorter.m_sort_column)
            {
                // Reverse the current sort direction for this column.
                if (m_col_sorter.m_sort_order == SortOrder.Ascending)
                {
                    m_col_sorter.m_sort_order = SortOrder.Descending;
                }
                else
                {

                    m_col_sorter.m_sort_order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                m_col_sorter.m_sort_column = e.Column;
                m_col_sorter.m_sort_order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            m_item_list.Sort();
        }

        // handles when the user presses a key
        private void m_item_list_KeyDown(object sender, KeyEventArgs e)
        {
            // All keys are marked handled, so the list's own key handling is suppressed and arrow
            // moves go through the host check below.
            e.Handled = true;

            int idx;
            if (m_cur_serial_num.Equals(""))
            {
                // Starting at -1 makes Down select the first row, while Up gives -2 and is
                // ignored.
                idx = -1;
            }
            else
            {
                // The current row is looked up by m_cur_serial_num, since a click on empty space
                // clears the selection.
                idx = IL_find_serial_num(m_cur_serial_num);
            }

            if (e.KeyCode == Keys.Up)
            {
                idx--;
            }
            else if (e.KeyCode == Keys.Down)
            {
                idx++;
            }
            else
            {
                return;
            }

            if (idx < 0 || idx >= m_item_list.Items.Count)
            {
                return;
            }

            m_item_list.Items[idx].Selected = true;
            IL_update_item_select();
        }

        private void m_item_list_DoubleClick(object sender, EventArgs e)
        {
            // select the item first to make sure the current item is the selected one
            IL_update_item_select();

            if (m_on_double_click == null)
            {
                return;
            }

            // This can be an empty string when no site is current, and it names the previous site
            // if the host refused the change.
            m_on_double_click(m_cur_serial_num);
        }

    }
}
