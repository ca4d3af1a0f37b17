/*
 * A Windows Forms control that shows one device's network settings, lets the user edit them, and
 * sends the changes through the UPnP SDK object. SetSDK must run before Apply, because Apply calls
 * the SDK directly and SetSDK is where the response handler is attached. SetInfo fills the boxes
 * and keeps the item as the baseline. Apply validates the boxes, builds an edited item, compares
 * it with that baseline, asks for a password, disables the control and calls TEUPNP_set_info. The
 * SDK's set-response event then reports the outcome, raises OnUpdatedIPEvent on success and
 * re-enables the control; Close detaches that handler.
 */
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Net;
using System.Windows.Forms;
using LangTranslationLib;

namespace DraleVo
{
    public partial class ChangeUPnPItemInfoCtrl : UserControl
    {
        /// <summary>
        /// Carries the IP and port as text read from the boxes when the success response arrives,
        /// not values read back from the device.
        /// </summary>
        public delegate void UpdatedIPEvent(object sender, string ip, string port);
        /// <summary>
        /// Raised only from the set-response handler, and only when the response code is 0.
        /// </summary>
        public event UpdatedIPEvent OnUpdatedIPEvent;


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created with the control; SetInfo and get_edited_item read and write its two domain
        /// boxes directly, and clear_detail_list resets it.
        /// </summary>
        private SLINK_ADVANCE_FORM m_slink_adv_form = new SLINK_ADVANCE_FORM();
        /// <summary>
        /// Stays null until SetSDK runs, so SetSDK must be called before Apply or get_item.
        /// </summary>
        private AxLorreVex.AxGarraRex_UPnP_SDK m_upnp = null;
        /// <summary>
        /// Baseline from the last SetInfo call. Apply compares the edited values against it to
        /// decide whether there is anything to send.
        /// </summary>
        private GARRAREX_NETWORK_CONFIG.UPNP_ITEM m_upnp_item;

        public ChangeUPnPItemInfoCtrl()
        {
            InitializeComponent();
            // Clearing first leaves every group disabled, and EnabledGUI(false) greys the whole
            // control until SetInfo supplies a device.
            clear_detail_list();
            this.EnabledGUI(false);

            // Runs after InitializeComponent so that the designer captions already exist when they
            // are translated.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);

        }

        /// <summary>
        /// Resets every box to empty and disables the groups; this is the "no device loaded" state
        /// that get_edited_item detects through the empty serial label.
        /// </summary>
        private void clear_detail_list()
        {
            this.m_serial_num_label.Text = "";
            this.m_site_name_ebox.Text = "";
            this.m_model_name_label.Text = "";
            this.m_ip_ebox.Text = "";
            this.m_port_ebox.Text = "";
            this.m_netmask_ebox.Text = "";
            this.m_gateway_ebox.Text = "";
            this.m_dns1_ebox.Text = "";
            this.m_dns2_ebox.Text = "";

            this.m_slink_addr_ebox.Text = "";
            this.m_slink_refresh_rate_ebox.Text = "";
            this.m_slink_adv_form.clear();
            this.m_slink_checkbox.Checked = false;
            m_slink_group.Enabled = false;

            

            // If this box was checked, unchecking it runs its handler, which also unchecks the DNS
            // box and disables it.
            this.m_ip_dhcp_enable.Checked = false;
            this.m_dns_dhcp_enable.Checked = false;

            this.m_detail_view_group.Enabled = false;
            this.m_ip_group.Enabled = false;
            this.m_dns_group.Enabled = false;


        }
        /// <summary>
        /// Toggles the whole control, so all child controls grey out together; Apply uses this to
        /// block edits while a set request is pending.
        /// </summary>
        public void EnabledGUI(bool enable)
        {
            this.Enabled = enable;
        }

        public void SetSDK(AxLorreVex.AxGarraRex_UPnP_SDK upnp)
        {
            this.m_upnp = upnp;
            // Each call adds one subscription; Close removes it again.
            this.m_upnp.TEUPNP_on_set_response += new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler(m_upnp_TEUPNP_on_set_response);
        }
        void m_upnp_TEUPNP_on_set_response(object sender, AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEvent e)
        {
            // A response code of 0 means success; any other value is reported as a failure.
            if (e.response == 0)
            {
                MessageBox.Show(LangTranslator.Translate("Update successful!"), LangTranslator.Translate("Update"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (OnUpdatedIPEvent != null)
                {
                    OnUpdatedIPEvent(this, m_ip_ebox.Text, m_port_ebox.Text);
                }
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Update failed!"), LangTranslator.Translate("Update"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Re-enables the control after either outcome, undoing the disable done in Apply.
            EnabledGUI(true);

        }
        /// <summary>
        /// Copies the item into the controls, with mode 0 meaning automatic. Setting the IP DHCP
        /// box can run its handler, which forces the DNS box; the next line then sets the DNS box
        /// from the item's own mode.
        /// </summary>
        public void SetInfo(GARRAREX_NETWORK_CONFIG.UPNP_ITEM upnp_item)
        {
            this.m_upnp_item = upnp_item;

           

            this.m_detail_view_group.Enabled = true;
            this.m_ip_group.Enabled = true;
            this.m_dns_group.Enabled = true;


            this.m_serial_num_label.Text = upnp_item.m_serial_num;
            this.m_site_name_ebox.Text = upnp_item.m_site_name;
            this.m_model_name_label.Text = upnp_item.m_model_name;
            this.m_ip_ebox.Text = upnp_item.m_ip;
            this.m_port_ebox.Text = upnp_item.m_port.ToString();
            this.m_netmask_ebox.Text = upnp_item.m_netmask;
            this.m_gateway_ebox.Text = upnp_item.m_gateway;
            this.m_dns1_ebox.Text = upnp_item.m_dns1;
            this.m_dns2_ebox.Text = upnp_item.m_dns2;
            this.m_slink_addr_ebox.Text = upnp_item.m_surelink_addr;
            this.m_slink_refresh_rate_ebox.Text = upnp_item.m_surelink_refresh_time.ToString();
            this.m_slink_adv_form.m_slink_domain1_ebox.Text = upnp_item.m_surelink_domain1;
            this.m_slink_adv_form.m_slink_domain2_ebox.Text = upnp_item.m_surelink_domain2;
            // Any nonzero value counts as enabled; a change in this box runs the handler that
            // enables or disables the slink group.
            this.m_slink_checkbox.Checked = (upnp_item.m_surelink_enable != 0);
            this.m_ip_dhcp_enable.Checked = (upnp_item.m_ip_mode == 0);
            this.m_dns_dhcp_enable.Checked = (upnp_item.m_dns_mode == 0);

            
            // For example, a domain1 of "Example.NET" gives ".example.net".
            this.m_slink_subfix.Text = "." + upnp_item.m_surelink_domain1.ToLower();
            this.EnabledGUI(true);
        }

        /// <summary>
        /// Uses IPAddress.TryParse, so IPv6 text and short numeric forms such as "10.1" are also
        /// accepted.
        /// </summary>
        public bool IsValidIP(string addrString)
        {
            System.Net.IPAddress ip;
            return System.Net.IPAddress.TryParse(addrString, out ip);
        }

        /// <summary>
        /// An empty box skips validation. The first invalid box shows a message and stops, and
        /// nothing is sent to the device.
        /// </summary>
        public void Apply()
        {
            if (this.m_ip_ebox.Text != "")
            {
                if (IsValidIP(this.m_ip_ebox.Text) == false)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid IP format"));
                    return;
                }
            }
            if (this.m_netmask_ebox.Text != "")
            {
                if (IsValidIP(this.m_netmask_ebox.Text) == false)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid Mask format"));
                    return;
                }
            }
            if (this.m_gateway_ebox.Text != "")
            {
                if (IsValidIP(this.m_gateway_ebox.Text) == false)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid Gateway format"));
                    return;
                }
            }
            if (this.m_dns1_ebox.Text != "")
            {
                if (IsValidIP(this.m_dns1_ebox.Text) == false)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid DNS1 format"));
                    return;
                }
            }
            if (this.m_dns2_ebox.Text != "")
            {
                if (IsValidIP(this.m_dns2_ebox.Text) == false)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid DNS2 format"));
                    return;
                }
            }
            GARRAREX_NETWORK_CONFIG.UPNP_ITEM item = get_edited_item();
            // An empty serial means no device was loaded, so Apply returns without any message.
            if (item.m_serial_num.Equals(""))
            {
                return;
            }
            ushort port;
            // Accepts only 0–65535; for example, "70000" or "" is rejected here. get_edited_item
            // swallows the same conversion failure and leaves the port at its default.
            if (ushort.TryParse(this.m_port_ebox.Text, out port) == false)
            {
                MessageBox.Show(LangTranslator.Translate("Invalid Port format"));
                return;
            }
            // Only a difference in a compared field leads to a device call.
            if (is_upnp_item_equals(m_upnp_item, item) == true)
            {
                MessageBox.Show(LangTranslator.Translate("No update found!"), LangTranslator.Translate("Update"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            KEY_REQUEST_FORM key_form = new KEY_REQUEST_FORM();
            key_form.m_msg.Text = "";
            key_form.m_label.Text = LangTranslator.Translate("Password:");
            // Modal prompt; m_is_ok stays false when the user cancels, and then no request is
            // made.
            key_form.ShowDialog();
            if (key_form.m_is_ok == false)
            {
                return;
            }
            string password = key_form.m_code.Text;

            // Stays disabled until the set-response handler re-enables it.
            this.EnabledGUI(false); 
            
            m_upnp.TEUPNP_set_info(item.m_serial_num, password,
            item.m_site_name, item.m_model_name,
            item.m_ip_mode, item.m_ip, item.m_port, item.m_netmask, item.m_gateway,
            item.m_dns_mode, item.m_dns1, item.m_dns2,
            item.m_surelink_enable, item.m_surelink_addr, item.m_surelink_refresh_time, item.m_surelink_domain1, item.m_surelink_domain2);

        }
        /// <summary>
        /// Returns an item whose serial is "" when no device is loaded; Apply checks for this. Port
        /// and refresh rate are converted together in one try block, so if the port fails to
        /// convert, the refresh rate is also left at its default.
        /// </summary>
        private GARRAREX_NETWORK_CONFIG.UPNP_ITEM get_edited_item()
        {
            GARRAREX_NETWORK_CONFIG.UPNP_ITEM item = new GARRAREX_NETWORK_CONFIG.UPNP_ITEM();
            item.m_serial_num = "";

            if (this.m_serial_num_label.Text.Equals(""))
            {
                return item;
            }

            item.m_serial_num = this.m_serial_num_label.Text;
            item.m_site_name = this.m_site_name_ebox.Text;
            item.m_model_name = this.m_model_name_label.Text;
            item.m_ip = this.m_ip_ebox.Text;
            item.m_netmask = this.m_netmask_ebox.Text;
            item.m_gateway = this.m_gateway_ebox.Text;
            item.m_dns1 = this.m_dns1_ebox.Text;
            item.m_dns2 = this.m_dns2_ebox.Text;
           

            // Checked becomes 1 and unchecked becomes 0, matching SetInfo's nonzero test.
            item.m_surelink_enable = (short)(this.m_slink_checkbox.Checked ? 1 : 0);
            item.m_surelink_addr = this.m_slink_addr_ebox.Text;
            item.m_surelink_domain1 = this.m_slink_adv_form.m_slink_domain1_ebox.Text;
            item.m_surelink_domain2 = this.m_slink_adv_form.m_slink_domain2_ebox.Text;

            try
            {
                item.m_port = Convert.ToUInt16(this.m_port_ebox.Text);
                item.m_surelink_refresh_time = Convert.ToInt16(this.m_slink_refresh_rate_ebox.Text);

            }
            catch (Exception)
            { 
            }
            // Automatic becomes 0 and manual becomes 1, the reverse of the checkbox state and the
            // same mapping SetInfo reads.
            item.m_ip_mode = (short)(this.m_ip_dhcp_enable.Checked ? 0 : 1);


            item.m_dns_mode = (short)(this.m_dns_dhcp_enable.Checked ? 0 : 1);

            return item;
        }
        /// <summary>
        /// Reads a device's settings from the SDK through ref parameters, including the two reset
        /// flags. A null or empty serial returns a new item without calling the SDK.
        /// </summary>
        private GARRAREX_NETWORK_CONFIG.UPNP_ITEM get_item(string serial_num)
        {
            GARRAREX_NETWORK_CONFIG.UPNP_ITEM out_item = new GARRAREX_NETWORK_CONFIG.UPNP_ITEM();
            if ((serial_num == null) || serial_num.Equals(""))
            {
                return out_item;
            }
            m_upnp.TEUPNP_get_info(serial_num, ref out_item.m_site_name,
            ref out_item.m_model_name,
            ref out_item.m_ip_mode, ref out_item.m_ip, ref out_item.m_port, ref out_item.m_netmask, ref out_item.m_gateway,
            ref out_item.m_dns_mode, ref out_item.m_dns1, ref out_item.m_dns2,
            ref out_item.m_surelink_enable, ref out_item.m_surelink_addr, ref out_item.m_surelink_refresh_time, ref out_item.m_surelink_domain1, ref out_item.m_surelink_domain2,
            ref out_item.m_factoryReset_enable, ref out_item.m_resetPwd_enable);


            out_item.m_serial_num = serial_num;
            return out_item;
        }

        /// <summary>
        /// Treats an address of "." the same as "", so a device reporting "." and an empty box
        /// compare equal. The two reset flags are not compared.
        /// </summary>
        private bool is_upnp_item_equals(GARRAREX_NETWORK_CONFIG.UPNP_ITEM item1, GARRAREX_NETWORK_CONFIG.UPNP_ITEM item2)
        {
            string item1_slink_addr = item1.m_surelink_addr;
            string item2_slink_addr = item2.m_surelink_addr;
            if (item1.m_surelink_addr.Equals("."))
            {
                item1_slink_addr = "";
            }
            if (item2.m_surelink_addr.Equals("."))
            {
                item2_slink_addr = "";
            }
            return (item1.m_dns1.Equals(item2.m_dns1) &&
                    item1.m_dns2.Equals(item2.m_dns2) &&
                    item1.m_gateway.Equals(item2.m_gateway) &&
                    item1.m_ip.Equals(item2.m_ip) &&
                    item1.m_model_name.Equals(item2.m_model_name) &&
                    item1.m_netmask.Equals(item2.m_netmask) &&
                    item1.m_port == item2.m_port &&
                    item1.m_serial_num.Equals(item2.m_serial_num) &&
                    item1.m_site_name.Equals(item2.m_site_name) &&
                    item1.m_surelink_enable == item2.m_surelink_enable &&
                    item1_slink_addr.Equals(item2_slink_addr) &&
                    item1.m_surelink_domain1.Equals(item2.m_surelink_domain1) &&
                    item1.m_surelink_domain2.Equals(item2.m_surelink_domain2) &&
                    item1.m_surelink_refresh_time == item2.m_surelink_refresh_time &&
                    item1.m_ip_mode == item2.m_ip_mode &&
                    item1.m_dns_mode == item2.m_dns_mode);

        }
        /// <summary>
        /// Turning IP DHCP on disables IP, mask and gateway (the port stays editable) and forces
        /// DNS to automatic. Turning it off re-enables those fields, unchecks the DNS box and locks
        /// it, so a manual IP always comes with manual DNS.
        /// </summary>
        private void m_ip_dhcp_enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ip_dhcp_enable.Checked == true)
            {
                this.m_ip_caption.Enabled = false;
                this.m_ip_ebox.Enabled = false;
                this.m_netmask_caption.Enabled = false;
                this.m_netmask_ebox.Enabled = false;
                this.m_gateway_caption.Enabled = false;
                this.m_gateway_ebox.Enabled = false;
                // Changing this box runs its own handler, which enables or disables the DNS group
                // to match.
                this.m_dns_dhcp_enable.Checked = true;
                this.m_dns_dhcp_enable.Enabled = true;
            }
            else
            {
                this.m_ip_caption.Enabled = true;
                this.m_ip_ebox.Enabled = true;
                this.m_netmask_caption.Enabled = true;
                this.m_netmask_ebox.Enabled = true;
                this.m_gateway_caption.Enabled = true;
                this.m_gateway_ebox.Enabled = true;
                this.m_dns_dhcp_enable.Checked = false;
                this.m_dns_dhcp_enable.Enabled = false;
            }
        }

        private void m_dns_dhcp_enable_CheckedChanged(object sender, EventArgs e)
        {
            // The DNS fields can be edited only when DNS is not automatic.
            if (this.m_dns_dhcp_enable.Checked == true)
            {
                this.m_dns_group.Enabled = false;
            }
            else
            {
                this.m_dns_group.Enabled = true;
            }
        }



        private void m_slink_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Assigning the same Checked value raises no further event, so the group simply
            // follows the checkbox.
            if (this.m_slink_checkbox.Checked == true)
            {
                this.m_slink_checkbox.Checked = true;
                this.m_slink_group.Enabled = true;
            }
            else
            {
                this.m_slink_checkbox.Checked = false;
                this.m_slink_group.Enabled = false;
            }
        }

        /// <summary>
        /// Detaches by building a new delegate for the same method, which removes the one added in
        /// SetSDK; it does nothing if SetSDK was never called.
        /// </summary>
        public void Close()
        {
            if (m_upnp != null)
            {
                m_upnp.TEUPNP_on_set_response -= new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler(m_upnp_TEUPNP_on_set_response);
            }

        }
    }
}
