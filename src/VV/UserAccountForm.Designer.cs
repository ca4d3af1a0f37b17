namespace VV
{
    partial class UserAccountForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroupUserOperation = new System.Windows.Forms.ListViewGroup("User Operation", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroupSettings = new System.Windows.Forms.ListViewGroup("Settings", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItemConnection = new System.Windows.Forms.ListViewItem("Connection profiles operation");
            System.Windows.Forms.ListViewItem listViewItemAudio = new System.Windows.Forms.ListViewItem("Audio monitoring");
            System.Windows.Forms.ListViewItem listViewItemPlayback = new System.Windows.Forms.ListViewItem("Video playback and log");
            System.Windows.Forms.ListViewItem listViewItemPtz = new System.Windows.Forms.ListViewItem("PTZ");
            System.Windows.Forms.ListViewItem listViewItemExport = new System.Windows.Forms.ListViewItem("Video backup");
            System.Windows.Forms.ListViewItem listViewItemServer = new System.Windows.Forms.ListViewItem("Remote server recording");
            System.Windows.Forms.ListViewItem listViewItemSystem = new System.Windows.Forms.ListViewItem("System and remote settings");
            System.Windows.Forms.ListViewItem listViewItemSwitch = new System.Windows.Forms.ListViewItem("Switches control");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAccountForm));
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.groupAccountTAB = new System.Windows.Forms.TabPage();
            this.lblRestartForAutoLogin = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxAutoLoginUserList = new System.Windows.Forms.ComboBox();
            this.checkBoxEnabledAutoLogin = new System.Windows.Forms.CheckBox();
            this.windowsAccounttreeView = new System.Windows.Forms.TreeView();
            this.label9 = new System.Windows.Forms.Label();
            this.deluserBTN = new System.Windows.Forms.Button();
            this.delGrpBTN = new System.Windows.Forms.Button();
            this.newuserBTN = new System.Windows.Forms.Button();
            this.newGrpBTN = new System.Windows.Forms.Button();
            this.rightPAN = new System.Windows.Forms.Panel();
            this.groupGBX = new System.Windows.Forms.GroupBox();
            this.grpnameTXB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.userOpLSV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.UserGBX = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.confirmPwdTXB = new System.Windows.Forms.TextBox();
            this.passwordTXB = new System.Windows.Forms.TextBox();
            this.nameTXB = new System.Windows.Forms.TextBox();
            this.confirmedPwdLb = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.grpTRV = new System.Windows.Forms.TreeView();
            this.userAccountContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userAccountToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.delGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userImageList = new System.Windows.Forms.ImageList(this.components);
            this.accessRightTAB = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.siteTreeView = new System.Windows.Forms.TreeView();
            this.groupLSV = new System.Windows.Forms.ListView();
            this.group = new System.Windows.Forms.ColumnHeader();
            this.button_configure = new System.Windows.Forms.Button();
            this.SitesLSV = new System.Windows.Forms.ListView();
            this.customer = new System.Windows.Forms.ColumnHeader();
            this.sitename = new System.Windows.Forms.ColumnHeader();
            this.phone = new System.Windows.Forms.ColumnHeader();
            this.type = new System.Windows.Forms.ColumnHeader();
            this.siteMapTabPage = new System.Windows.Forms.TabPage();
            this.sitemapListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.sitemapGrouplistView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageSwitchMonitoringRight = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.myTreeViewSwitchAllowed = new MyTreeView();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.label13 = new System.Windows.Forms.Label();
            this.listViewSwitchMonitoringRightGroup = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.applyBTN = new System.Windows.Forms.Button();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.CloseBTN = new System.Windows.Forms.Button();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxSupportUserAccount = new System.Windows.Forms.CheckBox();
            this.tabCtrl.SuspendLayout();
            this.groupAccountTAB.SuspendLayout();
            this.rightPAN.SuspendLayout();
            this.groupGBX.SuspendLayout();
            this.UserGBX.SuspendLayout();
            this.userAccountContextMenuStrip.SuspendLayout();
            this.accessRightTAB.SuspendLayout();
            this.siteMapTabPage.SuspendLayout();
            this.tabPageSwitchMonitoringRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.groupAccountTAB);
            this.tabCtrl.Controls.Add(this.accessRightTAB);
            this.tabCtrl.Controls.Add(this.siteMapTabPage);
            this.tabCtrl.Controls.Add(this.tabPageSwitchMonitoringRight);
            this.tabCtrl.Location = new System.Drawing.Point(12, 40);
            this.tabCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(904, 612);
            this.tabCtrl.TabIndex = 0;
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
            // 
            // groupAccountTAB
            // 
            this.groupAccountTAB.Controls.Add(this.lblRestartForAutoLogin);
            this.groupAccountTAB.Controls.Add(this.label1);
            this.groupAccountTAB.Controls.Add(this.comboBoxAutoLoginUserList);
            this.groupAccountTAB.Controls.Add(this.checkBoxEnabledAutoLogin);
            this.groupAccountTAB.Controls.Add(this.windowsAccounttreeView);
            this.groupAccountTAB.Controls.Add(this.label9);
            this.groupAccountTAB.Controls.Add(this.deluserBTN);
            this.groupAccountTAB.Controls.Add(this.delGrpBTN);
            this.groupAccountTAB.Controls.Add(this.newuserBTN);
            this.groupAccountTAB.Controls.Add(this.newGrpBTN);
            this.groupAccountTAB.Controls.Add(this.rightPAN);
            this.groupAccountTAB.Controls.Add(this.grpTRV);
            this.groupAccountTAB.Location = new System.Drawing.Point(4, 24);
            this.groupAccountTAB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupAccountTAB.Name = "groupAccountTAB";
            this.groupAccountTAB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupAccountTAB.Size = new System.Drawing.Size(896, 584);
            this.groupAccountTAB.TabIndex = 0;
            this.groupAccountTAB.Text = "Group and User Account";
            this.groupAccountTAB.UseVisualStyleBackColor = true;
            this.groupAccountTAB.Leave += new System.EventHandler(this.groupAccountTAB_Leave);
            // 
            // lblRestartForAutoLogin
            // 
            this.lblRestartForAutoLogin.AutoSize = true;
            this.lblRestartForAutoLogin.ForeColor = System.Drawing.Color.Red;
            this.lblRestartForAutoLogin.Location = new System.Drawing.Point(278, 33);
            this.lblRestartForAutoLogin.Name = "lblRestartForAutoLogin";
            this.lblRestartForAutoLogin.Size = new System.Drawing.Size(115, 15);
            this.lblRestartForAutoLogin.TabIndex = 19;
            this.lblRestartForAutoLogin.Text = "(Restart is required)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(484, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "Account details:";
            // 
            // comboBoxAutoLoginUserList
            // 
            this.comboBoxAutoLoginUserList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAutoLoginUserList.Enabled = false;
            this.comboBoxAutoLoginUserList.FormattingEnabled = true;
            this.comboBoxAutoLoginUserList.Location = new System.Drawing.Point(103, 30);
            this.comboBoxAutoLoginUserList.Name = "comboBoxAutoLoginUserList";
            this.comboBoxAutoLoginUserList.Size = new System.Drawing.Size(169, 23);
            this.comboBoxAutoLoginUserList.TabIndex = 8;
            // 
            // checkBoxEnabledAutoLogin
            // 
            this.checkBoxEnabledAutoLogin.AutoSize = true;
            this.checkBoxEnabledAutoLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnabledAutoLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxEnabledAutoLogin.Location = new System.Drawing.Point(10, 34);
            this.checkBoxEnabledAutoLogin.Name = "checkBoxEnabledAutoLogin";
            this.checkBoxEnabledAutoLogin.Size = new System.Drawing.Size(76, 17);
            this.checkBoxEnabledAutoLogin.TabIndex = 7;
            this.checkBoxEnabledAutoLogin.Text = "Auto login:";
            this.checkBoxEnabledAutoLogin.UseVisualStyleBackColor = true;
            this.checkBoxEnabledAutoLogin.CheckedChanged += new System.EventHandler(this.checkBoxEnabledAutoLogin_CheckedChanged);
            // 
            // windowsAccounttreeView
            // 
            this.windowsAccounttreeView.Location = new System.Drawing.Point(10, 105);
            this.windowsAccounttreeView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.windowsAccounttreeView.Name = "windowsAccounttreeView";
            this.windowsAccounttreeView.Size = new System.Drawing.Size(470, 421);
            this.windowsAccounttreeView.TabIndex = 17;
            this.windowsAccounttreeView.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label9.Location = new System.Drawing.Point(7, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(173, 15);
            this.label9.TabIndex = 16;
            this.label9.Text = "Group and User accounts:";
            // 
            // deluserBTN
            // 
            this.deluserBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deluserBTN.Location = new System.Drawing.Point(363, 62);
            this.deluserBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deluserBTN.Name = "deluserBTN";
            this.deluserBTN.Size = new System.Drawing.Size(112, 35);
            this.deluserBTN.TabIndex = 8;
            this.deluserBTN.Text = "Delete u&ser";
            this.deluserBTN.UseVisualStyleBackColor = true;
            this.deluserBTN.Click += new System.EventHandler(this.deluserBTN_Click);
            // 
            // delGrpBTN
            // 
            this.delGrpBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delGrpBTN.Location = new System.Drawing.Point(245, 62);
            this.delGrpBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.delGrpBTN.Name = "delGrpBTN";
            this.delGrpBTN.Size = new System.Drawing.Size(112, 35);
            this.delGrpBTN.TabIndex = 7;
            this.delGrpBTN.Text = "&Delete group";
            this.delGrpBTN.UseVisualStyleBackColor = true;
            this.delGrpBTN.Click += new System.EventHandler(this.delGrpBTN_Click);
            // 
            // newuserBTN
            // 
            this.newuserBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newuserBTN.Location = new System.Drawing.Point(127, 62);
            this.newuserBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.newuserBTN.Name = "newuserBTN";
            this.newuserBTN.Size = new System.Drawing.Size(112, 35);
            this.newuserBTN.TabIndex = 6;
            this.newuserBTN.Text = "New &user";
            this.newuserBTN.UseVisualStyleBackColor = true;
            this.newuserBTN.Click += new System.EventHandler(this.newuserBTN_Click);
            // 
            // newGrpBTN
            // 
            this.newGrpBTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newGrpBTN.Location = new System.Drawing.Point(9, 62);
            this.newGrpBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.newGrpBTN.Name = "newGrpBTN";
            this.newGrpBTN.Size = new System.Drawing.Size(112, 35);
            this.newGrpBTN.TabIndex = 5;
            this.newGrpBTN.Text = "&New group";
            this.newGrpBTN.UseVisualStyleBackColor = true;
            this.newGrpBTN.Click += new System.EventHandler(this.newGrpBTN_Click);
            // 
            // rightPAN
            // 
            this.rightPAN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rightPAN.Controls.Add(this.groupGBX);
            this.rightPAN.Controls.Add(this.UserGBX);
            this.rightPAN.Location = new System.Drawing.Point(486, 28);
            this.rightPAN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rightPAN.Name = "rightPAN";
            this.rightPAN.Size = new System.Drawing.Size(405, 552);
            this.rightPAN.TabIndex = 4;
            this.rightPAN.Leave += new System.EventHandler(this.rightPAN_Leave);
            this.rightPAN.Enter += new System.EventHandler(this.rightPAN_Enter);
            // 
            // groupGBX
            // 
            this.groupGBX.Controls.Add(this.grpnameTXB);
            this.groupGBX.Controls.Add(this.label6);
            this.groupGBX.Controls.Add(this.label2);
            this.groupGBX.Controls.Add(this.userOpLSV);
            this.groupGBX.Location = new System.Drawing.Point(14, 4);
            this.groupGBX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupGBX.Name = "groupGBX";
            this.groupGBX.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupGBX.Size = new System.Drawing.Size(372, 358);
            this.groupGBX.TabIndex = 11;
            this.groupGBX.TabStop = false;
            this.groupGBX.Text = "Group";
            this.groupGBX.EnabledChanged += new System.EventHandler(this.groupGBX_EnabledChanged);
            // 
            // grpnameTXB
            // 
            this.grpnameTXB.Location = new System.Drawing.Point(116, 27);
            this.grpnameTXB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpnameTXB.Name = "grpnameTXB";
            this.grpnameTXB.Size = new System.Drawing.Size(232, 21);
            this.grpnameTXB.TabIndex = 5;
            this.grpnameTXB.TextChanged += new System.EventHandler(this.userIDTXB_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(7, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "Group name (*):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Group rights (Check to allow the operations)";
            // 
            // userOpLSV
            // 
            this.userOpLSV.BackColor = System.Drawing.SystemColors.Control;
            this.userOpLSV.CheckBoxes = true;
            this.userOpLSV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            listViewGroupUserOperation.Header = "User Operation";
            listViewGroupUserOperation.Name = "UserOperation";
            listViewGroupSettings.Header = "Settings";
            listViewGroupSettings.Name = "Settings";
            this.userOpLSV.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroupUserOperation,
            listViewGroupSettings});
            this.userOpLSV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItemConnection.Group = listViewGroupUserOperation;
            listViewItemConnection.StateImageIndex = 0;
            listViewItemConnection.ToolTipText = "Allow user add/edit/delete connection profiles";
            listViewItemAudio.Group = listViewGroupUserOperation;
            listViewItemAudio.StateImageIndex = 0;
            listViewItemAudio.ToolTipText = "Allow do audio reception and Public addressing";
            listViewItemPlayback.Group = listViewGroupUserOperation;
            listViewItemPlayback.StateImageIndex = 0;
            listViewItemPlayback.ToolTipText = "Allow to do remote playback, browse remote log and system log";
            listViewItemPtz.Group = listViewGroupUserOperation;
            listViewItemPtz.StateImageIndex = 0;
            listViewItemPtz.ToolTipText = "Allow to do analog PTZ operation.";
            listViewItemExport.Group = listViewGroupUserOperation;
            listViewItemExport.StateImageIndex = 0;
            listViewItemExport.ToolTipText = "Allow to do video extraction";
            listViewItemServer.Group = listViewGroupSettings;
            listViewItemServer.StateImageIndex = 0;
            listViewItemServer.ToolTipText = "Allow to Start/Stop remote server recording";
            listViewItemSystem.Group = listViewGroupSettings;
            listViewItemSystem.StateImageIndex = 0;
            listViewItemSystem.ToolTipText = "Allow to do setting";
            listViewItemSwitch.Group = listViewGroupUserOperation;
            listViewItemSwitch.StateImageIndex = 0;
            listViewItemSwitch.ToolTipText = "Allow to control the switches";
            this.userOpLSV.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItemConnection,
            listViewItemAudio,
            listViewItemPlayback,
            listViewItemPtz,
            listViewItemExport,
            listViewItemServer,
            listViewItemSystem,
            listViewItemSwitch});
            this.userOpLSV.Location = new System.Drawing.Point(10, 71);
            this.userOpLSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userOpLSV.Name = "userOpLSV";
            this.userOpLSV.Scrollable = false;
            this.userOpLSV.ShowItemToolTips = true;
            this.userOpLSV.Size = new System.Drawing.Size(338, 267);
            this.userOpLSV.TabIndex = 1;
            this.userOpLSV.UseCompatibleStateImageBehavior = false;
            this.userOpLSV.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 352;
            // 
            // UserGBX
            // 
            this.UserGBX.Controls.Add(this.label14);
            this.UserGBX.Controls.Add(this.label7);
            this.UserGBX.Controls.Add(this.confirmPwdTXB);
            this.UserGBX.Controls.Add(this.passwordTXB);
            this.UserGBX.Controls.Add(this.nameTXB);
            this.UserGBX.Controls.Add(this.confirmedPwdLb);
            this.UserGBX.Controls.Add(this.label4);
            this.UserGBX.Controls.Add(this.label5);
            this.UserGBX.Location = new System.Drawing.Point(16, 370);
            this.UserGBX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UserGBX.Name = "UserGBX";
            this.UserGBX.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UserGBX.Size = new System.Drawing.Size(370, 174);
            this.UserGBX.TabIndex = 10;
            this.UserGBX.TabStop = false;
            this.UserGBX.Text = "User";
            this.UserGBX.EnabledChanged += new System.EventHandler(this.UserGBX_EnabledChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(41, 113);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(251, 15);
            this.label14.TabIndex = 13;
            this.label14.Text = "User password must be at least 8 characters.";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(41, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(303, 34);
            this.label7.TabIndex = 12;
            this.label7.Text = "User password must include capital letters, small letters, numbers and special characters.";
            // 
            // confirmPwdTXB
            // 
            this.confirmPwdTXB.Location = new System.Drawing.Point(165, 79);
            this.confirmPwdTXB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.confirmPwdTXB.MaxLength = 10;
            this.confirmPwdTXB.Name = "confirmPwdTXB";
            this.confirmPwdTXB.PasswordChar = '*';
            this.confirmPwdTXB.Size = new System.Drawing.Size(136, 21);
            this.confirmPwdTXB.TabIndex = 11;
            // 
            // passwordTXB
            // 
            this.passwordTXB.Location = new System.Drawing.Point(165, 49);
            this.passwordTXB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.passwordTXB.MaxLength = 10;
            this.passwordTXB.Name = "passwordTXB";
            this.passwordTXB.PasswordChar = '*';
            this.passwordTXB.Size = new System.Drawing.Size(136, 21);
            this.passwordTXB.TabIndex = 9;
            this.passwordTXB.TextChanged += new System.EventHandler(this.userIDTXB_TextChanged);
            // 
            // nameTXB
            // 
            this.nameTXB.Location = new System.Drawing.Point(165, 19);
            this.nameTXB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTXB.Name = "nameTXB";
            this.nameTXB.Size = new System.Drawing.Size(136, 21);
            this.nameTXB.TabIndex = 8;
            this.nameTXB.TextChanged += new System.EventHandler(this.userIDTXB_TextChanged);
            // 
            // confirmedPwdLb
            // 
            this.confirmedPwdLb.AutoEllipsis = true;
            this.confirmedPwdLb.Location = new System.Drawing.Point(41, 82);
            this.confirmedPwdLb.Name = "confirmedPwdLb";
            this.confirmedPwdLb.Size = new System.Drawing.Size(128, 18);
            this.confirmedPwdLb.TabIndex = 10;
            this.confirmedPwdLb.Text = "Confirm password:";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Username:";
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "Password:";
            // 
            // grpTRV
            // 
            this.grpTRV.ContextMenuStrip = this.userAccountContextMenuStrip;
            this.grpTRV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTRV.ImageIndex = 0;
            this.grpTRV.ImageList = this.userImageList;
            this.grpTRV.Location = new System.Drawing.Point(10, 105);
            this.grpTRV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpTRV.Name = "grpTRV";
            this.grpTRV.SelectedImageIndex = 0;
            this.grpTRV.ShowRootLines = false;
            this.grpTRV.Size = new System.Drawing.Size(470, 421);
            this.grpTRV.TabIndex = 0;
            this.grpTRV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.grpTRV_AfterSelect);
            this.grpTRV.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.grpTRV_NodeMouseClick);
            // 
            // userAccountContextMenuStrip
            // 
            this.userAccountContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userAccountContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newGroupToolStripMenuItem,
            this.newUserToolStripMenuItem,
            this.userAccountToolStripSeparator,
            this.delGroupToolStripMenuItem,
            this.delUserToolStripMenuItem});
            this.userAccountContextMenuStrip.Name = "userAccountContextMenuStrip";
            this.userAccountContextMenuStrip.Size = new System.Drawing.Size(146, 98);
            // 
            // newGroupToolStripMenuItem
            // 
            this.newGroupToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newGroupToolStripMenuItem.Image = global::VV.Properties.Resources._1248761877_group;
            this.newGroupToolStripMenuItem.Name = "newGroupToolStripMenuItem";
            this.newGroupToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.newGroupToolStripMenuItem.Text = "New group";
            this.newGroupToolStripMenuItem.Click += new System.EventHandler(this.newGroupToolStripMenuItem_Click);
            // 
            // newUserToolStripMenuItem
            // 
            this.newUserToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newUserToolStripMenuItem.Image = global::VV.Properties.Resources._1248761859_user;
            this.newUserToolStripMenuItem.Name = "newUserToolStripMenuItem";
            this.newUserToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.newUserToolStripMenuItem.Text = "New user";
            this.newUserToolStripMenuItem.Click += new System.EventHandler(this.newUserToolStripMenuItem_Click);
            // 
            // userAccountToolStripSeparator
            // 
            this.userAccountToolStripSeparator.Name = "userAccountToolStripSeparator";
            this.userAccountToolStripSeparator.Size = new System.Drawing.Size(142, 6);
            // 
            // delGroupToolStripMenuItem
            // 
            this.delGroupToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delGroupToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete;
            this.delGroupToolStripMenuItem.Name = "delGroupToolStripMenuItem";
            this.delGroupToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.delGroupToolStripMenuItem.Text = "Delete group";
            this.delGroupToolStripMenuItem.Click += new System.EventHandler(this.delGroupToolStripMenuItem_Click);
            // 
            // delUserToolStripMenuItem
            // 
            this.delUserToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.delUserToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete;
            this.delUserToolStripMenuItem.Name = "delUserToolStripMenuItem";
            this.delUserToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.delUserToolStripMenuItem.Text = "Delete user";
            this.delUserToolStripMenuItem.Click += new System.EventHandler(this.delUserToolStripMenuItem_Click);
            // 
            // userImageList
            // 
            this.userImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("userImageList.ImageStream")));
            this.userImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.userImageList.Images.SetKeyName(0, "1248761877_group.png");
            this.userImageList.Images.SetKeyName(1, "1248761859_user.png");
            // 
            // accessRightTAB
            // 
            this.accessRightTAB.Controls.Add(this.label11);
            this.accessRightTAB.Controls.Add(this.label12);
            this.accessRightTAB.Controls.Add(this.siteTreeView);
            this.accessRightTAB.Controls.Add(this.groupLSV);
            this.accessRightTAB.Controls.Add(this.button_configure);
            this.accessRightTAB.Controls.Add(this.SitesLSV);
            this.accessRightTAB.Location = new System.Drawing.Point(4, 24);
            this.accessRightTAB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accessRightTAB.Name = "accessRightTAB";
            this.accessRightTAB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accessRightTAB.Size = new System.Drawing.Size(896, 584);
            this.accessRightTAB.TabIndex = 1;
            this.accessRightTAB.Text = "Site monitoring right ";
            this.accessRightTAB.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label11.Location = new System.Drawing.Point(292, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(195, 15);
            this.label11.TabIndex = 160;
            this.label11.Text = "Site allowed to be monitored:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label12.Location = new System.Drawing.Point(44, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 15);
            this.label12.TabIndex = 159;
            this.label12.Text = "Groups:";
            // 
            // siteTreeView
            // 
            this.siteTreeView.CheckBoxes = true;
            this.siteTreeView.Location = new System.Drawing.Point(295, 42);
            this.siteTreeView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteTreeView.Name = "siteTreeView";
            this.siteTreeView.ShowRootLines = false;
            this.siteTreeView.Size = new System.Drawing.Size(484, 481);
            this.siteTreeView.TabIndex = 156;
            this.siteTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.siteTreeView_AfterCheck);
            this.siteTreeView.Leave += new System.EventHandler(this.siteTreeView_Leave);
            // 
            // groupLSV
            // 
            this.groupLSV.BackColor = System.Drawing.SystemColors.Window;
            this.groupLSV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.group});
            this.groupLSV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.groupLSV.HideSelection = false;
            this.groupLSV.Location = new System.Drawing.Point(47, 42);
            this.groupLSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupLSV.MultiSelect = false;
            this.groupLSV.Name = "groupLSV";
            this.groupLSV.Size = new System.Drawing.Size(207, 481);
            this.groupLSV.TabIndex = 155;
            this.groupLSV.UseCompatibleStateImageBehavior = false;
            this.groupLSV.View = System.Windows.Forms.View.Details;
            this.groupLSV.SelectedIndexChanged += new System.EventHandler(this.groupLSV_SelectedIndexChanged);
            this.groupLSV.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.grpLSV2_ItemSelectionChanged_1);
            // 
            // group
            // 
            this.group.Text = "Group";
            this.group.Width = 160;
            // 
            // button_configure
            // 
            this.button_configure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_configure.Location = new System.Drawing.Point(725, 501);
            this.button_configure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_configure.Name = "button_configure";
            this.button_configure.Size = new System.Drawing.Size(87, 35);
            this.button_configure.TabIndex = 154;
            this.button_configure.Text = "Setting...";
            this.button_configure.UseVisualStyleBackColor = true;
            this.button_configure.Visible = false;
            // 
            // SitesLSV
            // 
            this.SitesLSV.BackColor = System.Drawing.SystemColors.Control;
            this.SitesLSV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.customer,
            this.sitename,
            this.phone,
            this.type});
            this.SitesLSV.FullRowSelect = true;
            this.SitesLSV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.SitesLSV.Location = new System.Drawing.Point(295, 42);
            this.SitesLSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SitesLSV.Name = "SitesLSV";
            this.SitesLSV.Size = new System.Drawing.Size(311, 490);
            this.SitesLSV.TabIndex = 153;
            this.SitesLSV.UseCompatibleStateImageBehavior = false;
            this.SitesLSV.View = System.Windows.Forms.View.Details;
            this.SitesLSV.Visible = false;
            // 
            // customer
            // 
            this.customer.Text = "Customer";
            this.customer.Width = 99;
            // 
            // sitename
            // 
            this.sitename.Text = "Site Name";
            this.sitename.Width = 153;
            // 
            // phone
            // 
            this.phone.Text = "IP";
            this.phone.Width = 151;
            // 
            // type
            // 
            this.type.Text = "Type";
            this.type.Width = 104;
            // 
            // siteMapTabPage
            // 
            this.siteMapTabPage.Controls.Add(this.sitemapListView);
            this.siteMapTabPage.Controls.Add(this.sitemapGrouplistView);
            this.siteMapTabPage.Controls.Add(this.label3);
            this.siteMapTabPage.Controls.Add(this.label10);
            this.siteMapTabPage.Location = new System.Drawing.Point(4, 24);
            this.siteMapTabPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteMapTabPage.Name = "siteMapTabPage";
            this.siteMapTabPage.Size = new System.Drawing.Size(896, 584);
            this.siteMapTabPage.TabIndex = 2;
            this.siteMapTabPage.Text = "siteMAP monitoring right";
            this.siteMapTabPage.UseVisualStyleBackColor = true;
            // 
            // sitemapListView
            // 
            this.sitemapListView.BackColor = System.Drawing.SystemColors.Window;
            this.sitemapListView.CheckBoxes = true;
            this.sitemapListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.columnHeader6,
            this.columnHeader5});
            this.sitemapListView.FullRowSelect = true;
            this.sitemapListView.GridLines = true;
            this.sitemapListView.Location = new System.Drawing.Point(295, 42);
            this.sitemapListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sitemapListView.Name = "sitemapListView";
            this.sitemapListView.Size = new System.Drawing.Size(476, 474);
            this.sitemapListView.TabIndex = 160;
            this.sitemapListView.UseCompatibleStateImageBehavior = false;
            this.sitemapListView.View = System.Windows.Forms.View.Details;
            this.sitemapListView.Leave += new System.EventHandler(this.sitemapListView_Leave);
            this.sitemapListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.sitemapListView_ColumnClick);
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "siteMAP";
            this.nameColumnHeader.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Description";
            this.columnHeader6.Width = 188;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Type";
            this.columnHeader5.Width = 170;
            // 
            // sitemapGrouplistView
            // 
            this.sitemapGrouplistView.BackColor = System.Drawing.SystemColors.Window;
            this.sitemapGrouplistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.sitemapGrouplistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.sitemapGrouplistView.HideSelection = false;
            this.sitemapGrouplistView.Location = new System.Drawing.Point(47, 42);
            this.sitemapGrouplistView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sitemapGrouplistView.MultiSelect = false;
            this.sitemapGrouplistView.Name = "sitemapGrouplistView";
            this.sitemapGrouplistView.Size = new System.Drawing.Size(207, 474);
            this.sitemapGrouplistView.TabIndex = 159;
            this.sitemapGrouplistView.UseCompatibleStateImageBehavior = false;
            this.sitemapGrouplistView.View = System.Windows.Forms.View.Details;
            this.sitemapGrouplistView.SelectedIndexChanged += new System.EventHandler(this.groupLSV_SelectedIndexChanged);
            this.sitemapGrouplistView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.sitemapGrouplistView_ItemSelectionChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Group";
            this.columnHeader3.Width = 160;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(292, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(226, 15);
            this.label3.TabIndex = 158;
            this.label3.Text = "siteMAP allowed to be monitored :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(44, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 15);
            this.label10.TabIndex = 157;
            this.label10.Text = "Groups:";
            // 
            // tabPageSwitchMonitoringRight
            // 
            this.tabPageSwitchMonitoringRight.Controls.Add(this.label8);
            this.tabPageSwitchMonitoringRight.Controls.Add(this.myTreeViewSwitchAllowed);
            this.tabPageSwitchMonitoringRight.Controls.Add(this.listView2);
            this.tabPageSwitchMonitoringRight.Controls.Add(this.label13);
            this.tabPageSwitchMonitoringRight.Controls.Add(this.listViewSwitchMonitoringRightGroup);
            this.tabPageSwitchMonitoringRight.Location = new System.Drawing.Point(4, 24);
            this.tabPageSwitchMonitoringRight.Name = "tabPageSwitchMonitoringRight";
            this.tabPageSwitchMonitoringRight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSwitchMonitoringRight.Size = new System.Drawing.Size(896, 584);
            this.tabPageSwitchMonitoringRight.TabIndex = 3;
            this.tabPageSwitchMonitoringRight.Text = "Switch monitoring right";
            this.tabPageSwitchMonitoringRight.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label8.Location = new System.Drawing.Point(292, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(227, 15);
            this.label8.TabIndex = 166;
            this.label8.Text = "Switches allowed to be monitored:";
            // 
            // myTreeViewSwitchAllowed
            // 
            this.myTreeViewSwitchAllowed.CheckBoxes = true;
            this.myTreeViewSwitchAllowed.Location = new System.Drawing.Point(295, 42);
            this.myTreeViewSwitchAllowed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.myTreeViewSwitchAllowed.Name = "myTreeViewSwitchAllowed";
            this.myTreeViewSwitchAllowed.ShowRootLines = false;
            this.myTreeViewSwitchAllowed.Size = new System.Drawing.Size(484, 481);
            this.myTreeViewSwitchAllowed.TabIndex = 165;
            this.myTreeViewSwitchAllowed.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.myTreeViewSwitchAllowed_AfterCheck);
            this.myTreeViewSwitchAllowed.Leave += new System.EventHandler(this.myTreeViewSwitchAllowed_Leave);
            // 
            // listView2
            // 
            this.listView2.BackColor = System.Drawing.SystemColors.Control;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listView2.FullRowSelect = true;
            this.listView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView2.Location = new System.Drawing.Point(300, 42);
            this.listView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(311, 490);
            this.listView2.TabIndex = 164;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.Visible = false;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Customer";
            this.columnHeader7.Width = 99;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Site Name";
            this.columnHeader8.Width = 153;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "IP";
            this.columnHeader9.Width = 151;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Type";
            this.columnHeader10.Width = 104;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label13.Location = new System.Drawing.Point(44, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 15);
            this.label13.TabIndex = 162;
            this.label13.Text = "Groups:";
            // 
            // listViewSwitchMonitoringRightGroup
            // 
            this.listViewSwitchMonitoringRightGroup.BackColor = System.Drawing.SystemColors.Window;
            this.listViewSwitchMonitoringRightGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.listViewSwitchMonitoringRightGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSwitchMonitoringRightGroup.HideSelection = false;
            this.listViewSwitchMonitoringRightGroup.Location = new System.Drawing.Point(47, 42);
            this.listViewSwitchMonitoringRightGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewSwitchMonitoringRightGroup.MultiSelect = false;
            this.listViewSwitchMonitoringRightGroup.Name = "listViewSwitchMonitoringRightGroup";
            this.listViewSwitchMonitoringRightGroup.Size = new System.Drawing.Size(207, 481);
            this.listViewSwitchMonitoringRightGroup.TabIndex = 161;
            this.listViewSwitchMonitoringRightGroup.UseCompatibleStateImageBehavior = false;
            this.listViewSwitchMonitoringRightGroup.View = System.Windows.Forms.View.Details;
            this.listViewSwitchMonitoringRightGroup.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewSwitchMonitoringRightGroup_ItemSelectionChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Group";
            this.columnHeader4.Width = 160;
            // 
            // applyBTN
            // 
            this.applyBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyBTN.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.applyBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.applyBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.applyBTN.FlatAppearance.BorderSize = 0;
            this.applyBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.applyBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.applyBTN.Location = new System.Drawing.Point(824, 660);
            this.applyBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.applyBTN.Name = "applyBTN";
            this.applyBTN.Size = new System.Drawing.Size(40, 40);
            this.applyBTN.TabIndex = 4;
            this.applyBTN.UseVisualStyleBackColor = true;
            this.applyBTN.Click += new System.EventHandler(this.rightApplyBTN_Click);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Group";
            this.columnHeader2.Width = 155;
            // 
            // CloseBTN
            // 
            this.CloseBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBTN.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.CloseBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CloseBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseBTN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBTN.FlatAppearance.BorderSize = 0;
            this.CloseBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.CloseBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.CloseBTN.Location = new System.Drawing.Point(870, 660);
            this.CloseBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CloseBTN.Name = "CloseBTN";
            this.CloseBTN.Size = new System.Drawing.Size(40, 40);
            this.CloseBTN.TabIndex = 1;
            this.CloseBTN.UseVisualStyleBackColor = true;
            this.CloseBTN.Click += new System.EventHandler(this.CloseBTN_Click);
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            // 
            // checkBoxSupportUserAccount
            // 
            this.checkBoxSupportUserAccount.AutoSize = true;
            this.checkBoxSupportUserAccount.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSupportUserAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSupportUserAccount.ForeColor = System.Drawing.Color.Red;
            this.checkBoxSupportUserAccount.Location = new System.Drawing.Point(12, 12);
            this.checkBoxSupportUserAccount.Name = "checkBoxSupportUserAccount";
            this.checkBoxSupportUserAccount.Size = new System.Drawing.Size(648, 21);
            this.checkBoxSupportUserAccount.TabIndex = 6;
            this.checkBoxSupportUserAccount.Text = "Enable user account support. (sureSIGHT restart is required to change this settings.)";
            this.checkBoxSupportUserAccount.UseVisualStyleBackColor = false;
            this.checkBoxSupportUserAccount.Click += new System.EventHandler(this.checkBoxSupportUserAccount_Click);
            // 
            // UserAccountForm
            // 
            this.AcceptButton = this.applyBTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBTN;
            this.ClientSize = new System.Drawing.Size(920, 703);
            this.Controls.Add(this.checkBoxSupportUserAccount);
            this.Controls.Add(this.CloseBTN);
            this.Controls.Add(this.applyBTN);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAccountForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User account management";
            this.Load += new System.EventHandler(this.User_Account_Load);
            this.Shown += new System.EventHandler(this.UserAccountForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserAccountForm_FormClosing);
            this.tabCtrl.ResumeLayout(false);
            this.groupAccountTAB.ResumeLayout(false);
            this.groupAccountTAB.PerformLayout();
            this.rightPAN.ResumeLayout(false);
            this.groupGBX.ResumeLayout(false);
            this.groupGBX.PerformLayout();
            this.UserGBX.ResumeLayout(false);
            this.UserGBX.PerformLayout();
            this.userAccountContextMenuStrip.ResumeLayout(false);
            this.accessRightTAB.ResumeLayout(false);
            this.accessRightTAB.PerformLayout();
            this.siteMapTabPage.ResumeLayout(false);
            this.siteMapTabPage.PerformLayout();
            this.tabPageSwitchMonitoringRight.ResumeLayout(false);
            this.tabPageSwitchMonitoringRight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage groupAccountTAB;
        private System.Windows.Forms.TabPage accessRightTAB;
        private System.Windows.Forms.TreeView grpTRV;
        private System.Windows.Forms.ListView userOpLSV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel rightPAN;
        private System.Windows.Forms.Button applyBTN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox passwordTXB;
        private System.Windows.Forms.TextBox nameTXB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button deluserBTN;
        private System.Windows.Forms.Button delGrpBTN;
        private System.Windows.Forms.Button newuserBTN;
        private System.Windows.Forms.Button newGrpBTN;
        private System.Windows.Forms.GroupBox UserGBX;
        private System.Windows.Forms.GroupBox groupGBX;
        private System.Windows.Forms.TextBox grpnameTXB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_configure;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView groupLSV;
        private System.Windows.Forms.ColumnHeader group;
        private System.Windows.Forms.Button CloseBTN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ContextMenuStrip userAccountContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem newGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator userAccountToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem delGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delUserToolStripMenuItem;
        private System.Windows.Forms.TreeView windowsAccounttreeView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView SitesLSV;
        private System.Windows.Forms.ColumnHeader customer;
        private System.Windows.Forms.ColumnHeader sitename;
        private System.Windows.Forms.ColumnHeader phone;
        private System.Windows.Forms.ColumnHeader type;
        private System.Windows.Forms.TreeView siteTreeView;
        private System.Windows.Forms.TabPage siteMapTabPage;
        private System.Windows.Forms.ListView sitemapGrouplistView;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListView sitemapListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ImageList userImageList;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.TextBox confirmPwdTXB;
        private System.Windows.Forms.Label confirmedPwdLb;
        private System.Windows.Forms.CheckBox checkBoxSupportUserAccount;
        private System.Windows.Forms.CheckBox checkBoxEnabledAutoLogin;
        private System.Windows.Forms.ComboBox comboBoxAutoLoginUserList;
        private System.Windows.Forms.Label lblRestartForAutoLogin;
        private System.Windows.Forms.TabPage tabPageSwitchMonitoringRight;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListView listViewSwitchMonitoringRightGroup;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label8;
        private MyTreeView myTreeViewSwitchAllowed;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
    }
}
