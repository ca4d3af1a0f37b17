namespace DraleVo
{
    partial class GARRAREX_NETWORK_CONFIG
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRAREX_NETWORK_CONFIG));
            this.m_refresh = new System.Windows.Forms.Button();
            this.m_menu = new System.Windows.Forms.MenuStrip();
            this.m_file_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.m_exit_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.m_action = new System.Windows.Forms.ToolStripMenuItem();
            this.m_open_web_page = new System.Windows.Forms.ToolStripMenuItem();
            this.m_factory_reset_action = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pwd_reset_action = new System.Windows.Forms.ToolStripMenuItem();
            this.m_slink_adv_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_upnp = new AxLorreVex.AxGarraRex_UPnP_SDK();
            this.m_edit = new System.Windows.Forms.Button();
            this.m_item_list = new DraleVo.ITEM_LIST();
            this.m_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_upnp)).BeginInit();
            this.SuspendLayout();
            // 
            // m_refresh
            // 
            this.m_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_refresh.Location = new System.Drawing.Point(660, 358);
            this.m_refresh.Name = "m_refresh";
            this.m_refresh.Size = new System.Drawing.Size(75, 21);
            this.m_refresh.TabIndex = 2;
            this.m_refresh.Text = "Refresh";
            this.m_refresh.UseVisualStyleBackColor = true;
            this.m_refresh.Click += new System.EventHandler(this.refresh_Click);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_file_menu,
            this.m_action,
            this.helpToolStripMenuItem});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(828, 24);
            this.m_menu.TabIndex = 26;
            this.m_menu.Text = "menuStrip1";
            // 
            // m_file_menu
            // 
            this.m_file_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_exit_menu});
            this.m_file_menu.Name = "m_file_menu";
            this.m_file_menu.Size = new System.Drawing.Size(39, 20);
            this.m_file_menu.Text = "&File";
            // 
            // m_exit_menu
            // 
            this.m_exit_menu.Name = "m_exit_menu";
            this.m_exit_menu.Size = new System.Drawing.Size(96, 22);
            this.m_exit_menu.Text = "E&xit";
            this.m_exit_menu.Click += new System.EventHandler(this.m_exit_menu_Click);
            // 
            // m_action
            // 
            this.m_action.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_open_web_page,
            this.m_factory_reset_action,
            this.m_pwd_reset_action,
            this.m_slink_adv_setting});
            this.m_action.Name = "m_action";
            this.m_action.Size = new System.Drawing.Size(56, 20);
            this.m_action.Text = "&Action";
            // 
            // m_open_web_page
            // 
            this.m_open_web_page.Name = "m_open_web_page";
            this.m_open_web_page.Size = new System.Drawing.Size(225, 22);
            this.m_open_web_page.Text = "Goto &Web Page";
            this.m_open_web_page.Click += new System.EventHandler(this.openWebPageToolStripMenuItem_Click);
            // 
            // m_factory_reset_action
            // 
            this.m_factory_reset_action.Name = "m_factory_reset_action";
            this.m_factory_reset_action.Size = new System.Drawing.Size(225, 22);
            this.m_factory_reset_action.Text = "Factory &Reset";
            this.m_factory_reset_action.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            // 
            // m_pwd_reset_action
            // 
            this.m_pwd_reset_action.Name = "m_pwd_reset_action";
            this.m_pwd_reset_action.Size = new System.Drawing.Size(225, 22);
            this.m_pwd_reset_action.Text = "Password Reset";
            this.m_pwd_reset_action.Click += new System.EventHandler(this.m_pwd_reset_action_Click);
            // 
            // m_slink_adv_setting
            // 
            this.m_slink_adv_setting.Name = "m_slink_adv_setting";
            this.m_slink_adv_setting.Size = new System.Drawing.Size(225, 22);
            this.m_slink_adv_setting.Text = "Advance &sureLINK Settings";
            this.m_slink_adv_setting.Click += new System.EventHandler(this.advanceSureLINKSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // m_upnp
            // 
            this.m_upnp.Enabled = true;
            this.m_upnp.Location = new System.Drawing.Point(209, 43);
            this.m_upnp.Name = "m_upnp";
            this.m_upnp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_upnp.OcxState")));
            this.m_upnp.Size = new System.Drawing.Size(96, 33);
            this.m_upnp.TabIndex = 0;
            this.m_upnp.Visible = false;
            this.m_upnp.TEUPNP_on_device_leave += new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_leaveEventHandler(this.m_upnp_TEUPNP_on_device_leave);
            this.m_upnp.TEUPNP_on_device_found += new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_device_foundEventHandler(this.m_upnp_TEUPNP_on_device_found);
            this.m_upnp.TEUPNP_on_set_response += new AxLorreVex._DGarraRex_UPnP_SDKEvents_TEUPNP_on_set_responseEventHandler(this.m_upnp_TEUPNP_on_set_response);
            // 
            // m_edit
            // 
            this.m_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_edit.Location = new System.Drawing.Point(741, 358);
            this.m_edit.Name = "m_edit";
            this.m_edit.Size = new System.Drawing.Size(75, 21);
            this.m_edit.TabIndex = 29;
            this.m_edit.Text = "Edit";
            this.m_edit.UseVisualStyleBackColor = true;
            this.m_edit.Click += new System.EventHandler(this.m_edit_Click);
            // 
            // m_item_list
            // 
            this.m_item_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_item_list.AutoScroll = true;
            this.m_item_list.Location = new System.Drawing.Point(12, 33);
            this.m_item_list.Name = "m_item_list";
            this.m_item_list.Size = new System.Drawing.Size(806, 319);
            this.m_item_list.TabIndex = 28;
            // 
            // GARRAREX_NETWORK_CONFIG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 390);
            this.Controls.Add(this.m_edit);
            this.Controls.Add(this.m_item_list);
            this.Controls.Add(this.m_refresh);
            this.Controls.Add(this.m_upnp);
            this.Controls.Add(this.m_menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_menu;
            this.Name = "GARRAREX_NETWORK_CONFIG";
            this.Text = "GarraRex IP Setup Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_upnp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private const string VERSION = "1.06.00";
        AxLorreVex.AxGarraRex_UPnP_SDK m_upnp;
        private System.Windows.Forms.Button m_refresh;
        private System.Windows.Forms.MenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem m_file_menu;
        private System.Windows.Forms.ToolStripMenuItem m_exit_menu;
        private System.Windows.Forms.ToolStripMenuItem m_action;
        private System.Windows.Forms.ToolStripMenuItem m_factory_reset_action;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_slink_adv_setting;
        private System.Windows.Forms.ToolStripMenuItem m_open_web_page;
        private SLINK_ADVANCE_FORM m_slink_adv_form = new SLINK_ADVANCE_FORM();
        private ITEM_LIST m_item_list;
        private System.Windows.Forms.ToolStripMenuItem m_pwd_reset_action;
        private System.Windows.Forms.Button m_edit;
    }
}
