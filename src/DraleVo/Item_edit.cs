/*
 * A dialog for editing one network device record. The item constructor copies a UPNP_ITEM into the
 * controls, and the checkbox handlers keep the IP, DNS and sureLINK fields enabled to match the
 * DHCP and sureLINK choices. Apply checks the input, builds a new item from the controls, compares
 * it with the original and, if anything changed, asks for a password in a KEY_REQUEST_FORM. Only
 * when that dialog reports success does the form fill m_editedItem, m_password and m_is_ok and
 * close, so these public fields hold the result.
 */
using System;
using System.Windows.Forms;

namespace DraleVo
{
   public partial class ITEM_EDIT : Form
   {
       

        /// <summary>
        /// Builds the controls only, with m_originItem left unset.
        /// </summary>
        public  ITEM_EDIT ()
        {
            InitializeComponent ();
        }


        public ITEM_EDIT (GARRAREX_NETWORK_CONFIG.UPNP_ITEM item)
        {
            InitializeComponent ();
            
            m_originItem = item;
            // Runs after InitializeComponent because it writes into the controls created there.
            setComponents ();
        }

        /// <summary>
        /// Clears every control first, so the CheckedChanged handlers below fire only for
        /// checkboxes that end up checked. The groups are then re-enabled, because
        /// clear_detail_list disabled them.
        /// </summary>
        private void setComponents ()
        {

            clear_detail_list ();
            m_detail_view_group.Enabled = true;
            m_ip_group.Enabled = true;
            m_dns_group.Enabled = true;

            m_serial_num_label.Text      = m_originItem.m_serial_num;
            m_site_name_ebox.Text        = m_originItem.m_site_name;
            m_model_name_label.Text      = m_originItem.m_model_name;
                                                          
            m_ip_ebox.Text               = m_originItem.m_ip;
            m_port_ebox.Text             = m_originItem.m_port.ToString ();
            m_netmask_ebox.Text          = m_originItem.m_netmask;
            m_gateway_ebox.Text          = m_originItem.m_gateway;
                                                          
            m_dns1_ebox.Text             = m_originItem.m_dns1;
            m_dns2_ebox.Text             = m_originItem.m_dns2;
                                                          
            m_slink_addr_ebox.Text       = m_originItem.m_surelink_addr;
            m_slink_refresh_rate_ebox.Text   = m_originItem.m_surelink_refresh_time.ToString ();
            // A nonzero m_surelink_enable checks the box, and its handler then enables
            // m_slink_group, which clear_detail_list had disabled.
            m_slink_checkbox.Checked     = m_originItem.m_surelink_enable == 0 ? false : true;
                                                          
            // Mode 0 means DHCP. Checking this box runs its handler, which forces the DNS checkbox
            // on. The next line therefore must come after it, so the item's own DNS mode wins:
            // ip_mode 0 with dns_mode 1 ends with the DNS box enabled but unchecked.
            m_ip_dhcp_enable.Checked     = m_originItem.m_ip_mode == 0 ? true : false;
            m_dns_dhcp_enable.Checked    = m_originItem.m_dns_mode == 0 ? true : false;

            // The suffix label shows domain1 in lower case after a dot, so "ABC.COM" is shown as
            // ".abc.com".
            m_slink_subfix.Text = "."+m_originItem.m_surelink_domain1.ToLower ();
        }

        /// <summary>
        /// Blanks every field, unchecks the boxes and disables the groups, so the form starts from
        /// a known state before loading.
        /// </summary>
        private void clear_detail_list ()
        {

            m_serial_num_label.Text  = "";
            m_site_name_ebox.Text    = "";
            m_model_name_label.Text  = "";
                                                          
            m_ip_ebox.Text           = "";
            m_port_ebox.Text         = "";
            m_netmask_ebox.Text      = "";
            m_gateway_ebox.Text      = "";
                                                          
            m_dns1_ebox.Text         = "";
            m_dns2_ebox.Text         = "";

            m_slink_addr_ebox.Text   = "";
            m_slink_refresh_rate_ebox.Text = "";
            m_slink_checkbox.Checked = false;
            m_slink_group.Enabled    = false;

            m_ip_dhcp_enable.Checked = false;
            m_dns_dhcp_enable.Checked = false;

            m_detail_view_group.Enabled = false;
            m_ip_group.Enabled = false;
            m_dns_group.Enabled = false;

        }

        /// <summary>
        /// Checks serial, port, sureLINK address and refresh rate in that order. It stops at the
        /// first failure, shows one message box and returns false.
        /// </summary>
        private Boolean check_detail_list ()
        {
            int refresh_rate;

            if ( m_serial_num_label.Text.Equals("") ) {


                MessageBox.Show ("Error: Invalid serial number!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            
            try {
                // ToUInt16 only accepts 0 to 65535. Empty text, letters or "70000" throw, and that
                // shows the port error.
                Convert.ToUInt16 ( m_port_ebox.Text);
            } catch (Exception) {

                MessageBox.Show ("Error: Invalid port!\nPlease try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // An address is only required while sureLINK is enabled.
            if ( m_slink_checkbox.Checked ) {

                if ( !m_slink_addr_ebox.Text.Equals("") ) {
                    
                } else {
                    
                    MessageBox.Show ("Error: sureLINK address must not be empty!\nPlease try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }

            // The refresh rate is checked even when sureLINK is off. The combo box lets a user
            // type any two characters, but only 15, 30, 45 or 60 pass: "20" throws into the catch
            // and is rejected.
            try {

                refresh_rate = Convert.ToInt16( m_slink_refresh_rate_ebox.Text );
                if ( refresh_rate == 15
                    || refresh_rate == 30
                    || refresh_rate == 45
                    || refresh_rate == 60 )  {

                } else {

                    throw new Exception();
                }

            } catch (Exception) {
                
                MessageBox.Show ("Error: Invalid sureLINK refresh rate!\nPlease try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Builds a fresh item from the controls. With an empty serial it returns early with only
        /// m_serial_num set, and apply_setting treats that as a stop.
        /// </summary>
        private GARRAREX_NETWORK_CONFIG.UPNP_ITEM get_edited_item ()
        {
            GARRAREX_NETWORK_CONFIG.UPNP_ITEM edited_item = new GARRAREX_NETWORK_CONFIG.UPNP_ITEM ();

            edited_item.m_serial_num = "";
            if ( m_serial_num_label.Text.Equals("") ) {

                return edited_item;
            }

            edited_item.m_serial_num        = m_serial_num_label.Text;
            edited_item.m_site_name         = m_site_name_ebox.Text;
            edited_item.m_model_name        = m_model_name_label.Text;
            edited_item.m_ip                = m_ip_ebox.Text;
            edited_item.m_netmask           = m_netmask_ebox.Text;
            edited_item.m_gateway           = m_gateway_ebox.Text;
            edited_item.m_dns1              = m_dns1_ebox.Text;
            edited_item.m_dns2              = m_dns2_ebox.Text;
            edited_item.m_surelink_enable   = (short)(m_slink_checkbox.Checked ? 1 : 0);
            edited_item.m_surelink_addr     = m_slink_addr_ebox.Text;
            // No control edits the domains, so they are copied from the original to keep the
            // comparison from seeing a change.
            edited_item.m_surelink_domain1  = m_originItem.m_surelink_domain1;
            edited_item.m_surelink_domain2  = m_originItem.m_surelink_domain2;

            // The two values are parsed in order, so if the port throws, the refresh time keeps
            // its default. apply_setting validates first, so both normally parse here.
            try {
                edited_item.m_port = Convert.ToUInt16  ( m_port_ebox.Text );
                edited_item.m_surelink_refresh_time = Convert.ToInt16 ( m_slink_refresh_rate_ebox.Text);
            } catch (Exception) {
                ;
            }

            // This is the reverse of the mapping in setComponents: a checked DHCP box gives mode
            // 0, an unchecked one gives 1.
            edited_item.m_ip_mode  = (short)(m_ip_dhcp_enable.Checked ? 0 : 1);
            edited_item.m_dns_mode = (short)(m_dns_dhcp_enable.Checked ? 0 : 1);

            return edited_item;
        }

        /// <summary>
        /// Compares the items field by field. A sureLINK address of "." counts as empty, so an
        /// original "." and an edited "" are equal.
        /// </summary>
        private Boolean is_upnp_item_equals (GARRAREX_NETWORK_CONFIG.UPNP_ITEM item1, GARRAREX_NETWORK_CONFIG.UPNP_ITEM item2)
        {

            string slink_unit1 = item1.m_surelink_addr ;
            string slink_unit2 = item2.m_surelink_addr;
            if (item1.m_surelink_addr.Equals("."))
                slink_unit1 = "";

            if (item2.m_surelink_addr.Equals("."))
                slink_unit2 = "";

            return item1.m_dns1.Equals(item2.m_dns1) &&
                item1.m_dns2.Equals (item2.m_dns2) &&
                item1.m_gateway.Equals(item2.m_gateway) &&
                item1.m_ip.Equals(item2.m_ip) &&
                item1.m_model_name.Equals(item2.m_model_name) &&
                item1.m_netmask.Equals(item2.m_netmask) &&
                item1.m_port == item2.m_port &&
                item1.m_serial_num.Equals(item2.m_serial_num) &&
                item1.m_site_name.Equals(item2.m_site_name) &&
                item1.m_surelink_enable == item2.m_surelink_enable &&
                slink_unit1.Equals(slink_unit2) &&
                item1.m_surelink_domain1.Equals(item2.m_surelink_domain1) &&
                item1.m_surelink_domain2.Equals(item2.m_surelink_domain2) &&
                item1.m_surelink_refresh_time == item2.m_surelink_refresh_time &&
                item1.m_ip_mode == item2.m_ip_mode &&
                item1.m_dns_mode == item2.m_dns_mode;
        }

        /// <summary>
        /// Runs validate, build, compare, then the password prompt. Each step returns early on
        /// failure, leaving m_is_ok false and the form open.
        /// </summary>
        private void apply_setting ()
        {

            if ( !check_detail_list ()) 
                return ;

            m_editedItem = get_edited_item ();
            
            if ( m_editedItem.m_serial_num.Equals("") ) {

                return;
            }

            // An unchanged item never reaches the password prompt.
            if ( is_upnp_item_equals (m_originItem, m_editedItem) ) {

                MessageBox.Show ("No update found!");
                return ;
            }

            // The password dialog is modal. Only when its m_is_ok is set does this form store the
            // entered code, mark success and close.
            KEY_REQUEST_FORM dlg = new KEY_REQUEST_FORM ();

            dlg.m_msg.Text="";
            dlg.m_label.Text="Password:";
            dlg.ShowDialog ();

            if (!dlg.m_is_ok ) {

                return;
            }

            m_password = dlg.m_code.Text;
            m_is_ok = true;
            this.Close ();
           
        }

        /// <summary>
        /// Closes without touching m_is_ok, so it stays false.
        /// </summary>
        private void m_cancel_Click (object sender, EventArgs e)
        {
            this.Close ();
        }

        private void m_apply_Click (object sender, EventArgs e)
        {
            apply_setting ();
        }

        /// <summary>
        /// Assigning Checked its current value raises no new event, so this handler does not
        /// recurse. It only syncs whether the group is enabled.
        /// </summary>
        private void m_slink_checkbox_CheckedChanged (object sender, EventArgs e)
        {

            if ( m_slink_checkbox.Checked ) {
                m_slink_checkbox.Checked    = true;
                m_slink_group.Enabled       = true;
            } else {

                m_slink_checkbox.Checked    = false;
                m_slink_group.Enabled       = false;
            }
        }

        /// <summary>
        /// With IP by DHCP, the address, mask and gateway are disabled, and DNS by DHCP is forced
        /// on but left changeable. With a manual IP, DNS is forced manual and its checkbox is
        /// locked. The port box stays enabled either way.
        /// </summary>
        private void m_ip_dhcp_enable_CheckedChanged (object sender, EventArgs e)
        {
            if ( m_ip_dhcp_enable.Checked ) {
                
                m_ip_caption.Enabled        = false;
                m_ip_ebox.Enabled           = false;
                m_netmask_caption.Enabled   = false;
                m_netmask_ebox.Enabled      = false;
                m_gateway_caption.Enabled   = false;
                m_gateway_ebox.Enabled      = false;

                m_dns_dhcp_enable.Checked   = true;
                m_dns_dhcp_enable.Enabled   = true;

            } else {
                
                m_ip_caption.Enabled        = true;
                m_ip_ebox.Enabled           = true;
                m_netmask_caption.Enabled   = true;
                m_netmask_ebox.Enabled      = true;
                m_gateway_caption.Enabled   = true;
                m_gateway_ebox.Enabled      = true;

                m_dns_dhcp_enable.Checked   = false;
                m_dns_dhcp_enable.Enabled   = false;
            }
        }

        /// <summary>
        /// Automatic DNS disables both DNS server boxes.
        /// </summary>
        private void m_dns_dhcp_enable_CheckedChanged (object sender, EventArgs e)
        {
            if ( m_dns_dhcp_enable.Checked ) {

                m_dns_group.Enabled = false;
            } else {

                m_dns_group.Enabled = true;
            }
        }

        private void m_netmask_ebox_Enter (object sender, EventArgs e)
        {
            if ( m_netmask_ebox.Text.Equals ("") ) {

                m_netmask_ebox.Text = "255.255.255.0";
            }
        }
   }
}
