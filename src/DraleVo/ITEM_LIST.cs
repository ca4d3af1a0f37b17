/*
 * A list view control shows one row per device serial number, with site, model, address and port,
 * an optional generated sureLINK host name and a discovery time, sorted by whichever column the
 * user last clicked. Callers feed rows through IL_add_item, which inserts a new serial or rewrites
 * the existing row in place, then re-sorts and reselects the current serial. The current serial in
 * m_cur_serial_num is the shared state. Clicks, drags, arrow keys and double clicks all route
 * through IL_update_item_select, which lets the m_on_change_item subscriber accept or refuse a
 * change of row. New rows start yellow, and a one-second timer clears the highlight about five
 * seconds after the ticks stored in their Tag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DraleVo
{
    /// <summary>
    /// Compares two ListViewItem rows case-insensitively by the text of one column; the list view
    /// calls it whenever Sort runs.
    /// </summary>
    class LIST_VIEW_COLUMN_SORTER: IComparer
    {
        /// <summary>
        /// Index into SubItems of the sorted column; 0 is the row's own text, the serial number.
        /// </summary>
        private int m_column;
        private SortOrder m_order;
        private CaseInsensitiveComparer m_obj_compare;

        public LIST_VIEW_COLUMN_SORTER()
        {
            m_column = 0;
            m_order = SortOrder.None;
            m_obj_compare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Both arguments must be ListViewItem rows with at least m_column+1 subitems, or the cast
        /// or the index throws. Descending negates the comparer result, so "abc" against "ABD" is
        /// negative when ascending and positive when descending. With SortOrder.None every pair
        /// compares equal.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compare_result;
            ListViewItem list_x, list_y;

            list_x = (ListViewItem)x;
            list_y = (ListViewItem)y;
            compare_result = m_obj_compare.Compare(list_x.SubItems[m_column].Text, list_y.SubItems[m_column].Text);

            if (m_order == SortOrder.Ascending)
            {
                return compare_result;
            }
            else if (m_order == SortOrder.Descending)
            {
                return (-compare_result);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Setting the column or order only changes later comparisons; the list is not re-sorted
        /// until Sort is called.
        /// </summary>
        public int m_sort_column 
        {
            set
            {
                m_column = value;
            }

            get
            {
                return m_column;
            }
        }

        public SortOrder m_sort_order 
        {
            set
            {
                m_order = value;
            }

            get
            {
                return m_order;
            }
        }

    }

    public class ITEM_LIST : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// A subscriber returns true to accept the newly selected serial; false makes the control
        /// put the selection back on the previous row.
        /// </summary>
        public delegate bool On_change_item_handler(string serial_num);
        public delegate void On_double_click_handler(string serial_num);
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Serial number of the accepted current row, or "" when there is none. Rows are found by
        /// this value rather than by index because sorting moves them.
        /// </summary>
        public String m_cur_serial_num = "";

        /// <summary>
        /// Starts sorting on the serial column in ascending order, and starts a one-second timer
        /// that fades highlights for as long as the control lives.
        /// </summary>
        public ITEM_LIST()
        {
            InitializeComponent();
            m_col_sorter = new LIST_VIEW_COLUMN_SORTER();
            m_item_list.ListViewItemSorter = m_col_sorter;
            m_col_sorter.m_sort_column = 0;
            m_col_sorter.m_sort_order = SortOrder.Ascending;
            m_Timer = new Timer();
            m_Timer.Tick += new EventHandler(TimerEventProcessor);
            m_Timer.Interval = 1000;
            m_Timer.Start();
        }

        private void TimerEventProcessor(Object myObject, 
                                            EventArgs myEventArgs) 
        {
            // DateTime ticks are 100 nanoseconds, so the 50000000 threshold below is five seconds.
            // A row stamped at tick 1000000000 returns to the default color on the first timer
            // pass after tick 1050000000.
            long now_ticks = DateTime.Now.Ticks;
            long item_ticks;

            for(int i = 0 ; i < m_item_list.Items.Count ; ++i)
            {
                if ( m_item_list.Items[i].BackColor == Color.Yellow)
                {
                    // Only yellow rows are checked, and each one must carry a long in Tag, which
                    // IL_create_item sets.
                    item_ticks = (long)(m_item_list.Items[i].Tag);
                    if ((now_ticks - item_ticks) > 50000000)
                    {
                        m_item_list.Items[i].BackColor = Color.Empty;
                    }
                }
            }
        }

        private const int INDEX_IDX = 0;
        private const int SITE_NAME_IDX = 1;
        private const int SERIAL_NUM_IDX = 2;
        private const int MODEL_NAME_IDX = 3;
        private const int IP_IDX = 4;
        private const int IP_SURELINK_ADDR = 5;

        private ListView m_item_list;
        private ColumnHeader m_site_name;
        private ColumnHeader m_serial_num;
        private ColumnHeader m_ip;
        private ColumnHeader m_model_name;
        private ColumnHeader m_surelink_addr;
        private ColumnHeader m_time;
        private LIST_VIEW_COLUMN_SORTER m_col_sorter;
        private Timer m_Timer;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#region 元件設計工具產生的程式碼
        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_item_list = new System.Windows.Forms.ListView();
            this.m_serial_num = new System.Windows.Forms.ColumnHeader();
            this.m_site_name = new System.Windows.Forms.ColumnHeader();
            this.m_model_name = new System.Windows.Forms.ColumnHeader();
            this.m_ip = new System.Windows.Forms.ColumnHeader();
            this.m_surelink_addr = new System.Windows.Forms.ColumnHeader();
            this.m_time = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // m_item_list
            // 
            this.m_item_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_serial_num,
            this.m_site_name,
            this.m_model_name,
            this.m_ip,
            this.m_surelink_addr,
            this.m_time});
            this.m_item_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_item_list.FullRowSelect = true;
            this.m_item_list.GridLines = true;
            this.m_item_list.HideSelection = false;
            this.m_item_list.Location = new System.Drawing.Point(0, 0);
            this.m_item_list.MultiSelect = false;
            this.m_item_list.Name = "m_item_list";
            this.m_item_list.Size = new System.Drawing.Size(322, 403);
            this.m_item_list.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_item_list.TabIndex = 0;
            this.m_item_list.TileSize = new System.Drawing.Size(1, 1);
            this.m_item_list.UseCompatibleStateImageBehavior = false;
            this.m_item_list.View = System.Windows.Forms.View.Details;
            this.m_item_list.DoubleClick += new System.EventHandler(this.m_item_list_DoubleClick);
            this.m_item_list.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_item_list_ColumnClick);
            this.m_item_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_item_list_KeyDown);
            this.m_item_list.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_item_list_ItemDrag);
            this.m_item_list.Click += new System.EventHandler(this.m_display_list_Click);
            // 
            // m_serial_num
            // 
            this.m_serial_num.Text = "Serial Number";
            this.m_serial_num.Width = 89;
            // 
            // m_site_name
            // 
            this.m_site_name.Text = "Site Name";
            this.m_site_name.Width = 130;
            // 
            // m_model_name
            // 
            this.m_model_name.Text = "Model Name";
            this.m_model_name.Width = 93;
            // 
            // m_ip
            // 
            this.m_ip.Text = "IP";
            this.m_ip.Width = 180;
            // 
            // m_surelink_addr
            // 
            this.m_surelink_addr.Text = "sureLINK";
            this.m_surelink_addr.Width = 180;
            // 
            // m_time
            // 
            this.m_time.Text = "Discovery Time";
            this.m_time.Width = 100;
            // 
            // ITEM_LIST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_item_list);
            this.Name = "ITEM_LIST";
            this.Size = new System.Drawing.Size(322, 403);
            this.ResumeLayout(false);

        }

		#endregion

        public event On_change_item_handler m_on_change_item;

        public event On_double_click_handler m_on_double_click;

        /// <summary>
        /// Only the serial number identifies a row. A repeated serial updates the other cells of
        /// that row and keeps its original time, ticks and highlight. Always returns true.
        /// </summary>
        public bool IL_add_item(String serial_num, 
                                    String model_name, 
                                    String site_name, 
                                    String ip,
                                    int port,
                                    int surelinkEnable,
                                    String surelinkAddr,
                                    String time,
                                    long timeticks,
                                    Int16 sup_factoryDefault,
                                    Int16 sup_pwdReset)
        {
            int exist_idx = IL_find_serial_num(serial_num);
            
            if (exist_idx < 0)
            {
                System.Windows.Forms.ListViewItem temp_item;
                temp_item = IL_create_item(m_item_list.Items.Count + 1, 
                                                  serial_num,
                                                  site_name,
                                                  model_name,
                                                  ip,
                                                  port,
                                                  surelinkEnable,
                                                  surelinkAddr,
                                                  time,
                                                  timeticks,
                                                  sup_factoryDefault,
                                                  sup_pwdReset);
                m_item_list.Items.Add(temp_item);
            }
            else
            {
                IL_update_item(exist_idx,
                                            serial_num,
                                            site_name,
                                            model_name,
                                            ip,
                                            port,
                                            surelinkEnable,
                                            surelinkAddr,
                                            sup_factoryDefault,
                                            sup_pwdReset);
            }

            // Sorting can move rows, so the current row is looked up again by serial and
            // reselected afterwards.
            m_item_list.Sort();
            IL_select_item(m_cur_serial_num);
            return true;
        }

        /// <summary>
        /// Returns false when the serial is not in the list, leaving the selection and
        /// m_cur_serial_num unchanged. On success it sets both without raising m_on_change_item.
        /// </summary>
        public bool IL_select_item(String serial_num)
        {
            int idx = IL_find_serial_num(serial_num);

            if (idx < 0 || idx >= m_item_list.Items.Count)
            {
                return false;
            }

            m_item_list.Items[idx].Selected = true;
            m_cur_serial_num = serial_num;
            return true;
        }
        
        /// <summary>
        /// The list is re-sorted after removal. If the removed row was the current one, the current
        /// serial and the selection are cleared; otherwise the current row is reselected.
        /// </summary>
        public bool IL_remove_item(String serial_num)
        {
            int idx = IL_find_serial_num(serial_num);

            if (idx < 0 || idx >= m_item_list.Items.Count)
            {
                return false;
            }

            m_item_list.Items[idx].Remove();
            m_item_list.Sort();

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

        /// <summary>
        /// Empties the list and forgets the current serial without raising m_on_change_item.
        /// </summary>
        public void IL_clear_list()
        {
            m_cur_serial_num = "";
            m_item_list.SelectedItems.Clear();
            m_item_list.Items.Clear();
        }

        private ListViewItem IL_create_item(int index, 
                                    String serial_num, 
                                    String site_name, 
                                    String model_name, 
                                    String ip, 
                                    int port, 
                                    int surelinkEnable, 
                                    String surelinkAddr, 
                                    String time,
                                    long timeticks,
                                    Int16 sup_factoryDefault,
                                    Int16 sup_pwdReset)
        {
            System.Windows.Forms.ListViewItem new_item = 
                new System.Windows.Forms.ListViewItem(serial_num);
            // The timer reads these ticks to decide when to drop the yellow highlight.
            new_item.Tag = timeticks;
            new_item.SubItems.Add(site_name);
            new_item.SubItems.Add(model_name);
            new_item.SubItems.Add(ip + ":" + port.ToString());
            if (surelinkEnable == 1)
                new_item.SubItems.Add("www." + surelinkAddr + ".GarraRex.net");
            else
                new_item.SubItems.Add("");
            new_item.SubItems.Add(time);
            new_item.SubItems.Add(sup_factoryDefault.ToString());
            new_item.SubItems.Add(sup_pwdReset.ToString());
            // Yellow marks a fresh row until the timer clears it.
            new_item.BackColor = Color.Yellow;
            return new_item;
        }


        /// <summary>
        /// Leaves the row's serial (cell 0), time (cell 5), Tag and color as they were.
        /// </summary>
        private void IL_update_item(int index,
                                    String serial_num,
                                    String site_name,
                                    String model_name,
                                    String ip,
                                    int port,
                                    int surelinkEnable,
                                    String surelinkAddr,
                                    Int16 sup_factoryDefault,
                                    Int16 sup_pwdReset)
        {
            m_item_list.Items[index].SubItems[1].Text = site_name;
            m_item_list.Items[index].SubItems[2].Text = model_name;
            m_item_list.Items[index].SubItems[3].Text = ip + ":" + port.ToString();
            if (surelinkEnable == 1)
                m_item_list.Items[index].SubItems[4].Text = "www." + surelinkAddr + ".GarraRex.net";
            else
                m_item_list.Items[index].SubItems[4].Text = "";

            m_item_list.Items[index].SubItems[6].Text = sup_factoryDefault.ToString();
            m_item_list.Items[index].SubItems[7].Text = sup_pwdReset.ToString();
        }

        private void m_display_list_Click(object sender, System.EventArgs e)
        {
            IL_update_item_select();
        }

        private void m_item_list_ItemDrag(object sender, ItemDragEventArgs e)
        {
            IL_update_item_select();
        }

        /// <summary>
        /// Acts only when exactly one row is selected. A change to a different serial is offered to
        /// m_on_change_item. If the subscriber refuses, if no subscriber is attached, or if the
        /// serial is already current, the selection goes back to the current row (or is cleared
        /// when there is none) and false is returned. Only an accepted change updates
        /// m_cur_serial_num and returns true.
        /// </summary>
        private bool IL_update_item_select()
        {
            int count;
            String serial_num;
            bool rst;

            count = m_item_list.SelectedItems.Count;
            if (count <= 0)
            {
                return false;
            }
            
            if (count > 1)
            {
                return false;
            }

            rst = false;
            serial_num = m_item_list.SelectedItems[0].Text;
             
            if (!serial_num.Equals(m_cur_serial_num) && m_on_change_item != null)
            {
               rst = m_on_change_item(serial_num); 
            }

            if (!rst)
            {
                if(!m_cur_serial_num.Equals(""))
                {
                    IL_select_item(m_cur_serial_num);
                }
                else
                {
                    m_item_list.SelectedIndices.Clear();
                }
                return false;
            }

            m_cur_serial_num = serial_num;
            return true;
        }

        private String IL_get_item_serial_num(int idx)
        {
            if (m_item_list.Items.Count > (SERIAL_NUM_IDX + 1))
                return m_item_list.Items[SERIAL_NUM_IDX].Text;
            else
                return "";
        }

        /// <summary>
        /// Scans the rows in order, comparing row text case-sensitively, and returns the first
        /// match or -1.
        /// </summary>
        private int IL_find_serial_num(String serial_num)
        {
            for (int i = 0; i < m_item_list.Items.Count ; ++i)
            {
                if (m_item_list.Items[i].Text.Equals(serial_num))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Clicking the sorted column flips between ascending and descending; clicking another
        /// column sorts it ascending. For example, clicking Site Name twice gives ascending, then
        /// descending.
        /// </summary>
        private void m_item_list_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if(e.Column == m_col_sorter.m_sort_column)
            {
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
                m_col_sorter.m_sort_column = e.Column;
                m_col_sorter.m_sort_order = SortOrder.Ascending;
            }

            m_item_list.Sort();
        }

        private void m_item_list_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int idx;

            // Every key is marked handled, which suppresses the list view's default handling of
            // it; only Up and Down move the selection, here.
            e.Handled = true;
            if (m_cur_serial_num.Equals(""))
            {
                idx = -1;
            }
            else
            {
                // The current row is looked up by m_cur_serial_num. With no current
                // item, Down selects the first row and Up does nothing.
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

            // Moving past the first or last row does nothing. A current serial that is no longer
            // in the list also gives -1, the same as having no current item.
            if (idx < 0 || idx >= m_item_list.Items.Count)
            {
                return;
            }

            // The new row is marked selected first so IL_update_item_select can read it; if the
            // subscriber refuses, the previous row is reselected.
            m_item_list.Items[idx].Selected = true;
            IL_update_item_select();

            return;
        }

        /// <summary>
        /// The selection is settled first. The handler therefore receives the accepted current
        /// serial: still the old one if the change was refused, or "" when nothing is current.
        /// </summary>
        private void m_item_list_DoubleClick(object sender, System.EventArgs e)
        {
            IL_update_item_select();
            if(m_on_double_click == null) return;
            m_on_double_click(m_cur_serial_num);    
        }
    }
}
