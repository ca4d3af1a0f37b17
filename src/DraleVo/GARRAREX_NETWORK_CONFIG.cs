/*
 * Lists devices reported by a UPnP ActiveX control and lets the user edit their network settings,
 * reset them, or open their web page. Device-found and device-leave events from the control add
 * and remove rows in m_item_list. The list's selection-change and double-click events come back
 * into this form, which asks the control for full device details through get_item and enables menu
 * items to match. Each action reads the list's current serial number, fetches fresh details,
 * collects input in a modal dialog and then sends a request through the control. Load connects the
 * control; Refresh starts a new scan and empties the list.
 */
using System;
using System.Windows.Forms;
using AxLorreVex;

namespace DraleVo
{
    public partial class GARRAREX_NETWORK_CONFIG : Form
    {
        /// <summary>
        /// InitializeComponent must run before the subscriptions below, because it is what creates
        /// m_item_list.
        /// </summary>
        public GARRAREX_NETWORK_CONFIG()
        {
            InitializeComponent();
            m_item_list.m_on_change_item += new ITEM_LIST.On_change_item_handler(il_on_change_item);
            m_item_list.m_on_double_click += new ITEM_LIST.On_double_click_handler(il_on_double_click_item);
        }

        /// <summary>
        /// double click event handler for item_list 
        /// </summary>
        /// <param name="serial_num"></param>
        private void il_on_double_click_item(string serial_num)
        {
            open_webpage(serial_num);
        }

        /// <summary>
        /// selected_change event handler for item_list
        /// </summary>
        /// <param name="serial_num"></param>
        /// <returns></returns>
        private bool il_on_change_item(string serial_num)
        {
            UPNP_ITEM upnp_item;            

            // Details come from the control on every selection change, so the enabled actions
            // reflect what the control reports now.
            upnp_item = get_item(serial_num);

            update_detail_list(upnp_item);

            // Always returns true; nothing in this form can reject a selection.
            return true;
        }

        /// <summary>
        /// upnp event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_upnp_TEUPNP_on_device_found(object sender, AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEvent e)
        {
            // The discovery time is passed twice: once as a readable string and once as raw ticks.
            m_item_list.IL_add_item(e.serial_num, e.model_name, e.site_name,
                e.ip, e.port, e.surelink_enable, e.surelink_addr,
                DateTime.Now.ToLongTimeString(),DateTime.Now.Ticks,e.support_factory_default, e.support_reset_password);
        }

        /// <summary>
        /// upnp event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_upnp_TEUPNP_on_device_leave(object sender, AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEvent e)
        {
            m_item_list.IL_remove_item(e.serial_num);
        }

        /// <summary>
        /// form loaded event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            short err;

            // A negative result means failure; zero or positive counts as connected. On failure
            // the form still opens, with every action disabled by clear_detail_list below.
            err = m_upnp.TEUPNP_connect();
            if (err < 0)
            {
                MessageBox.Show("Connect error! \nPlease check your network setting.");
            }

            clear_detail_list();
        }

        /// <summary>
        /// handling the refresh button action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refresh_Click(object sender, EventArgs e)
        {
            short err;

            // The list is emptied even when the refresh call fails, so rows come back only through
            // later device-found events.
            err = m_upnp.TEUPNP_refresh();

            if (err < 0)
            {
                MessageBox.Show("Refresh error!");
            }

            m_item_list.IL_clear_list();
            // The selected row is gone, so every device action is disabled until a new selection
            // is made.
            clear_detail_list();
        }

        /// <summary>
        /// get all the information of a device
        /// </summary>
        /// <param name="serial_num"></param>
        /// <returns></returns>
        private UPNP_ITEM get_item(string serial_num)
        {
            // For a null or empty serial, a default struct is returned: its strings are null
            // (including m_serial_num) and its flags are 0.
            UPNP_ITEM ui = new UPNP_ITEM();

            if ((serial_num == null) || (serial_num.Equals("")))
            {
                return ui;
            }

            // The control fills each field through ref parameters. Its return value is not
            // examined, so a failed lookup is not detected here.
            m_upnp.TEUPNP_get_info(serial_num,
                ref ui.m_site_name, ref ui.m_model_name,
                ref ui.m_ip_mode, ref ui.m_ip, ref ui.m_port, ref ui.m_netmask, ref ui.m_gateway,
                ref ui.m_dns_mode, ref ui.m_dns1, ref ui.m_dns2,
                ref ui.m_surelink_enable, ref ui.m_surelink_addr, ref ui.m_surelink_refresh_time,
                ref ui.m_surelink_domain1, ref ui.m_surelink_domain2,
                ref ui.m_factoryReset_enable, ref ui.m_resetPwd_enable);

            // The serial is set after the call, so the item always carries the requested serial.
            // Later set and reset calls use it as their target.
            ui.m_serial_num = serial_num;

            return ui;
        }

        /// <summary>
        /// clear the detail fields
        /// </summary>
        private void clear_detail_list()
        {
            m_slink_adv_setting.Enabled = false;
            m_open_web_page.Enabled = false;
            m_factory_reset_action.Enabled = false;
            m_pwd_reset_action.Enabled = false;
            m_edit.Enabled = false;
        }

        /// <summary>
        /// update the detail fields
        /// </summary>
        /// <param name="upnp_item"></param>
        private void update_detail_list(UPNP_ITEM upnp_item)
        {
            // All items are disabled first, so each flag below only has to switch items on.
            clear_detail_list();
            // SureLINK settings need the flag to be exactly 1, while the two reset flags accept
            // any nonzero value. For example, a flag value of 2 leaves SureLINK disabled but would
            // enable a reset.
            m_slink_adv_setting.Enabled = (upnp_item.m_surelink_enable == 1);
            m_open_web_page.Enabled = true;
            if (upnp_item.m_factoryReset_enable != 0)
            {
                m_factory_reset_action.Enabled = true;
            }
            if (upnp_item.m_resetPwd_enable != 0)
            {
                m_pwd_reset_action.Enabled = true;
            }
            m_edit.Enabled = true;
        }

        /// <summary>
        /// edit action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_edit_Click(object sender, EventArgs e)
        {
            ITEM_EDIT edit;

            // An empty current serial means nothing is selected, and the click does nothing.
            if (!m_item_list.m_cur_serial_num.Equals(""))
            {
                UPNP_ITEM ui, ui2;

                ui = get_item(m_item_list.m_cur_serial_num);
                // UPNP_ITEM is a struct, so the dialog receives a copy. Edited values come back
                // through m_editedItem, not through ui.
                edit = new ITEM_EDIT(ui);
                edit.ShowDialog();

                // If the dialog is cancelled or closed, nothing is sent to the device.
                if (!edit.m_is_ok)
                {
                    return;
                }

                ui2 = edit.m_editedItem;
                // The password typed in the dialog is sent together with every editable field.
                // Success or failure is shown by m_upnp_TEUPNP_on_set_response, not here.
                m_upnp.TEUPNP_set_info(ui2.m_serial_num, edit.m_password,
                    ui2.m_site_name, ui2.m_model_name,
                    ui2.m_ip_mode, ui2.m_ip, ui2.m_port, ui2.m_netmask, ui2.m_gateway,
                    ui2.m_dns_mode, ui2.m_dns1, ui2.m_dns2,
                    ui2.m_surelink_enable, ui2.m_surelink_addr, ui2.m_surelink_refresh_time,
                    ui2.m_surelink_domain1, ui2.m_surelink_domain2);
            }
        }

        /// <summary>
        /// reset factory default
        /// </summary>
        private void reset_factory_default()
        {
            // Flow: check for a selection, fetch the device, ask for a reset code with a
            // confirmation step, reject an empty code, then send the request.
            if (m_item_list.m_cur_serial_num.Equals(""))
            {
                MessageBox.Show("No camera selected!");
            }
            else
            {
                UPNP_ITEM ui = get_item(m_item_list.m_cur_serial_num);
                if (ui.m_serial_num.Equals(""))
                {
                    return;
                }

                KEY_REQUEST_FORM key_form = new KEY_REQUEST_FORM();

                key_form.Text = "Reset Code";
                key_form.m_msg.Text = "Warning: Reset factory default will lost all current settings.";
                key_form.m_label.Text = "Reset Code:";
                // Asks the dialog for a confirmation step before it reports OK.
                key_form.m_required_confirm = true;
                key_form.ShowDialog();

                if (!key_form.m_is_ok)
                {
                    return;
                }

                string key_content = key_form.m_code.Text;

                // An empty code is refused locally, so the device is never contacted with it.
                if (key_content.Length <= 0)
                {
                    MessageBox.Show("Invalid registration code!\nPlease try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    m_upnp.TEUPNP_set_factory_default(ui.m_serial_num, key_content);
                }
            }
        }

        /// <summary>
        /// reset password
        /// </summary>
        private void reset_pwd()
        {
            // Works the same way as reset_factory_default; only the warning text and the control
            // call differ.
            if (m_item_list.m_cur_serial_num.Equals(""))
            {
                MessageBox.Show("No camera selected!");
            }
            else
            {
                UPNP_ITEM ui = get_item(m_item_list.m_cur_serial_num);
                if (ui.m_serial_num.Equals(""))
                {
                    return;
                }

                KEY_REQUEST_FORM key_form = new KEY_REQUEST_FORM();

                key_form.Text = "Reset Code";
                key_form.m_msg.Text = "Warning: Reset password will lost current settings.";
                key_form.m_label.Text = "Reset Code:";
                key_form.m_required_confirm = true;
                key_form.ShowDialog();

                if (!key_form.m_is_ok)
                {
                    return;
                }

                string key_content = key_form.m_code.Text;

                // An empty code is refused before the reset request is sent.
                if (key_content.Length <= 0)
                {
                    MessageBox.Show("Invalid registration code!\nPlease try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    m_upnp.TEUPNP_set_reset_password(ui.m_serial_num, key_content);
                }
            }
        }

        /// <summary>
        /// upnp event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_upnp_TEUPNP_on_set_response(object sender, AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent e)
        {
            // A response of 0 means success; any other value is reported as a failure.
            if (e.response == 0)
            {
                MessageBox.Show("Update successful!");
            }
            else
            {
                MessageBox.Show("Update failed!");
            }
        }

        private void m_exit_menu_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset_factory_default();
        }

        private void m_pwd_reset_action_Click(object sender, EventArgs e)
        {
            reset_pwd();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ABOUT_FORM about = new ABOUT_FORM();
            // The VERSION constant is shown in the About dialog.
            about.m_version_num.Text = VERSION;
            about.ShowDialog();
        }

        private void advanceSureLINKSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A single instance, created together with this form, is shown modally each time, so
            // values it holds carry over between openings.
            m_slink_adv_form.ShowDialog();
        }

        /// <summary>
        /// Opens the device's address in a browser. If the device is not on a local subnet, the
        /// user is asked first.
        /// </summary>
        private void open_webpage(string serial_num)
        {
            UPNP_ITEM upnp_item;

            upnp_item = get_item(serial_num);

            // only a well-formed address is handed to the browser
            System.Net.IPAddress parsed_ip;
            // An address that does not parse ends the action silently.
            if (!System.Net.IPAddress.TryParse(upnp_item.m_ip, out parsed_ip))
            {
                return;
            }

            // check if the ip addr is in the subnet 
            bool found = false;
            // Every unicast address on every adapter is tested. Entries without a mask or address
            // are skipped.
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in
                System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                System.Net.NetworkInformation.UnicastIPAddressInformationCollection ip_collection =
                    adapter.GetIPProperties().UnicastAddresses;

                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ipInfo in ip_collection)
                {
                    if (ipInfo.IPv4Mask == null || ipInfo.Address == null)
                    {
                        continue;
                    }

                    if (check_subnet(upnp_item.m_ip, ipInfo.Address.ToString(), ipInfo.IPv4Mask.ToString()))
                    {
                        found = true;
                        // This break leaves only the inner loop; the outer loop still visits the
                        // remaining adapters, but found stays true.
                        break;
                    }
                }
                
            }

            // If no adapter shares the device's subnet, the browser starts only after the user
            // answers Yes.
            if (!found)
            {
                DialogResult res = MessageBox.Show("Device not in the same subnet. Continue to connect?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                
                if (res == DialogResult.Yes)
                {
                    string path = "iexplore.exe";
                    // The parsed address is passed, not the raw string, so the browser gets the
                    // normalized form.
                    System.Diagnostics.Process.Start(path, parsed_ip.ToString());
                }
            }
            else
            {
                string path = "iexplore.exe";
                System.Diagnostics.Process.Start(path, parsed_ip.ToString());
            }
        }

        /// <summary>
        /// Returns true when both dotted addresses fall in the same network under the mask. Any
        /// malformed input gives false.
        /// </summary>
        private bool check_subnet(string ip1, string ip2, string mask)
        {
            int[] ip1_arr = new int[4];
            int[] ip2_arr = new int[4];
            int[] mask_arr = new int[4];

            try
            {
                // Splitting into at most 4 parts means "1.2.3.4.5" yields a last part of "4.5".
                // Convert.ToInt16 then throws, and the catch returns false. Input with fewer than
                // 4 parts returns false straight away.
                string[] ip_seg = ip1.ToString().Split(".".ToCharArray(), 4);
                if (ip_seg.Length != 4) return false;

                for (int i = 0; i < 4; i++)
                {
                    ip1_arr[i] = Convert.ToInt16(ip_seg[i]);
                }

                ip_seg = ip2.ToString().Split(".".ToCharArray(), 4);

                if (ip_seg.Length != 4) return false;

                for (int i = 0; i < 4; i++)
                {
                    ip2_arr[i] = Convert.ToInt16(ip_seg[i]);
                }

                ip_seg = mask.ToString().Split(".".ToCharArray(), 4);
                if (ip_seg.Length != 4) return false;

                for (int i = 0; i < 4; i++)
                {
                    mask_arr[i] = Convert.ToInt16(ip_seg[i]);
                }

                for (int i = 0; i < 4; i++)
                {
                    ip1_arr[i] &= mask_arr[i];
                    ip2_arr[i] &= mask_arr[i];
                }

                return (ip1_arr[0] == ip2_arr[0]) && (ip1_arr[1] == ip2_arr[1]) && (ip1_arr[2] == ip2_arr[2])
                    && (ip1_arr[3] == ip2_arr[3]);
            }
            catch (Exception)
            {
                // Any parse error, such as text or a value above 32767, counts as "not in the
                // subnet", so open_webpage asks the user before connecting.
                return false;
            }
        }

        private void openWebPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            open_webpage(m_item_list.m_cur_serial_num);
        }

        /// <summary>
        /// Holds one device's settings as filled in by TEUPNP_get_info. The short fields act as
        /// modes or flags, where nonzero, or 1 for SureLINK, means enabled.
        /// </summary>
        public struct UPNP_ITEM
        {
            public short m_ip_mode;
            public string m_ip;
            public UInt16 m_port;
            public string m_netmask;
            public string m_gateway;
            public short m_dns_mode;
            public string m_dns1, m_dns2;
            public string m_site_name;
            public string m_serial_num;
            public string m_model_name;
            public short m_surelink_enable;
            public string m_surelink_addr;
            public short m_surelink_refresh_time;
            public string m_surelink_domain1;
            public string m_surelink_domain2;
            public short m_factoryReset_enable;
            public short m_resetPwd_enable;
        }
    }
}
