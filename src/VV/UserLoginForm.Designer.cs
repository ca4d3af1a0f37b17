namespace VV
{
    partial class UserLoginForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLoginForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.loginBtn = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.loginPanel = new System.Windows.Forms.Panel();
            this.progressBarLoading = new System.Windows.Forms.ProgressBar();
            this.lblLoading = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.welcomeInfoLbl = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogin = new System.Windows.Forms.PictureBox();
            this.StatustoolStrip = new System.Windows.Forms.ToolStrip();
            this.connectionToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusToolStripLbl = new System.Windows.Forms.ToolStripLabel();
            this.exitBtn = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.isPanel = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.isServerIPComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.isSettingBtn = new System.Windows.Forms.Button();
            this.loginLocalPCCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.loginPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogin)).BeginInit();
            this.StatustoolStrip.SuspendLayout();
            this.isPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Help";
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip_Popup);
            // 
            // loginBtn
            // 
            this.loginBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.loginBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.loginBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.loginBtn.FlatAppearance.BorderSize = 0;
            this.loginBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.loginBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.loginBtn.Location = new System.Drawing.Point(232, 139);
            this.loginBtn.Name = "loginBtn";
            this.loginBtn.Size = new System.Drawing.Size(35, 35);
            this.loginBtn.TabIndex = 2;
            this.loginBtn.UseVisualStyleBackColor = true;
            this.loginBtn.Click += new System.EventHandler(this.loginBtn_Click);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mainTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.loginPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.isPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 222F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(377, 331);
            this.mainTableLayoutPanel.TabIndex = 7;
            // 
            // loginPanel
            // 
            this.loginPanel.BackColor = System.Drawing.Color.Transparent;
            this.loginPanel.Controls.Add(this.progressBarLoading);
            this.loginPanel.Controls.Add(this.lblLoading);
            this.loginPanel.Controls.Add(this.usernameTextBox);
            this.loginPanel.Controls.Add(this.passwordTextBox);
            this.loginPanel.Controls.Add(this.welcomeInfoLbl);
            this.loginPanel.Controls.Add(this.pictureBox2);
            this.loginPanel.Controls.Add(this.pictureBoxLogin);
            this.loginPanel.Controls.Add(this.StatustoolStrip);
            this.loginPanel.Controls.Add(this.exitBtn);
            this.loginPanel.Controls.Add(this.loginBtn);
            this.loginPanel.Controls.Add(this.lblPassword);
            this.loginPanel.Controls.Add(this.lblUsername);
            this.loginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginPanel.Location = new System.Drawing.Point(3, 109);
            this.loginPanel.Name = "loginPanel";
            this.loginPanel.Size = new System.Drawing.Size(371, 219);
            this.loginPanel.TabIndex = 0;
            // 
            // progressBarLoading
            // 
            this.progressBarLoading.Location = new System.Drawing.Point(112, 110);
            this.progressBarLoading.Name = "progressBarLoading";
            this.progressBarLoading.Size = new System.Drawing.Size(154, 23);
            this.progressBarLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBarLoading.TabIndex = 14;
            this.progressBarLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.ForeColor = System.Drawing.Color.Blue;
            this.lblLoading.Location = new System.Drawing.Point(109, 92);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(167, 15);
            this.lblLoading.TabIndex = 13;
            this.lblLoading.Text = "Loading system information...";
            this.lblLoading.Visible = false;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(153, 86);
            this.usernameTextBox.MaxLength = 50;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(155, 21);
            this.usernameTextBox.TabIndex = 0;
            this.usernameTextBox.Text = "administrator";
            this.usernameTextBox.TextChanged += new System.EventHandler(this.usernameTextBox_TextChanged);
            this.usernameTextBox.Enter += new System.EventHandler(this.usernameTextBox_Enter);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(153, 116);
            this.passwordTextBox.MaxLength = 10;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(155, 21);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // welcomeInfoLbl
            // 
            this.welcomeInfoLbl.AutoSize = true;
            this.welcomeInfoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.welcomeInfoLbl.ForeColor = System.Drawing.Color.Black;
            this.welcomeInfoLbl.Location = new System.Drawing.Point(109, 40);
            this.welcomeInfoLbl.Name = "welcomeInfoLbl";
            this.welcomeInfoLbl.Size = new System.Drawing.Size(90, 16);
            this.welcomeInfoLbl.TabIndex = 10;
            this.welcomeInfoLbl.Text = "Welcome to";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::VV.Properties.Resources.GarraRex_New_Logo_B_Final_small_85;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(9, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(94, 41);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBoxLogin
            // 
            this.pictureBoxLogin.BackgroundImage = global::VV.Properties.Resources._1250765275_misc_30;
            this.pictureBoxLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxLogin.Location = new System.Drawing.Point(3, 86);
            this.pictureBoxLogin.Name = "pictureBoxLogin";
            this.pictureBoxLogin.Size = new System.Drawing.Size(63, 45);
            this.pictureBoxLogin.TabIndex = 11;
            this.pictureBoxLogin.TabStop = false;
            this.pictureBoxLogin.Visible = false;
            // 
            // StatustoolStrip
            // 
            this.StatustoolStrip.BackColor = System.Drawing.Color.Transparent;
            this.StatustoolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.StatustoolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatustoolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatustoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.StatustoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionToolStripProgressBar,
            this.statusToolStripLbl});
            this.StatustoolStrip.Location = new System.Drawing.Point(0, 194);
            this.StatustoolStrip.Name = "StatustoolStrip";
            this.StatustoolStrip.Size = new System.Drawing.Size(371, 25);
            this.StatustoolStrip.TabIndex = 9;
            // 
            // connectionToolStripProgressBar
            // 
            this.connectionToolStripProgressBar.Name = "connectionToolStripProgressBar";
            this.connectionToolStripProgressBar.Size = new System.Drawing.Size(100, 22);
            // 
            // statusToolStripLbl
            // 
            this.statusToolStripLbl.AutoSize = false;
            this.statusToolStripLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.statusToolStripLbl.ForeColor = System.Drawing.Color.Blue;
            this.statusToolStripLbl.Name = "statusToolStripLbl";
            this.statusToolStripLbl.Size = new System.Drawing.Size(260, 22);
            this.statusToolStripLbl.Text = "Not connected";
            // 
            // exitBtn
            // 
            this.exitBtn.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.exitBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.exitBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.exitBtn.FlatAppearance.BorderSize = 0;
            this.exitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.exitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.exitBtn.Location = new System.Drawing.Point(273, 139);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(35, 35);
            this.exitBtn.TabIndex = 3;
            this.exitBtn.UseVisualStyleBackColor = true;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPassword.Location = new System.Drawing.Point(63, 116);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(82, 18);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoEllipsis = true;
            this.lblUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUsername.Location = new System.Drawing.Point(63, 89);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(84, 18);
            this.lblUsername.TabIndex = 5;
            this.lblUsername.Text = "Username:";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // isPanel
            // 
            this.isPanel.BackColor = System.Drawing.Color.Transparent;
            this.isPanel.Controls.Add(this.pictureBox3);
            this.isPanel.Controls.Add(this.isServerIPComboBox);
            this.isPanel.Controls.Add(this.label4);
            this.isPanel.Controls.Add(this.label3);
            this.isPanel.Controls.Add(this.isSettingBtn);
            this.isPanel.Controls.Add(this.loginLocalPCCheckBox);
            this.isPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isPanel.Location = new System.Drawing.Point(3, 3);
            this.isPanel.Name = "isPanel";
            this.isPanel.Size = new System.Drawing.Size(371, 100);
            this.isPanel.TabIndex = 1;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::VV.Properties.Resources._1255667339_stock_directory_server;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox3.Location = new System.Drawing.Point(40, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(63, 72);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // isServerIPComboBox
            // 
            this.isServerIPComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.isServerIPComboBox.Enabled = false;
            this.isServerIPComboBox.FormattingEnabled = true;
            this.isServerIPComboBox.Location = new System.Drawing.Point(190, 38);
            this.isServerIPComboBox.Name = "isServerIPComboBox";
            this.isServerIPComboBox.Size = new System.Drawing.Size(140, 23);
            this.isServerIPComboBox.TabIndex = 5;
            this.isServerIPComboBox.SelectedIndexChanged += new System.EventHandler(this.isServerIPComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(109, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Information Server(IS):";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(109, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "Connect to";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // isSettingBtn
            // 
            this.isSettingBtn.Location = new System.Drawing.Point(336, 38);
            this.isSettingBtn.Name = "isSettingBtn";
            this.isSettingBtn.Size = new System.Drawing.Size(27, 24);
            this.isSettingBtn.TabIndex = 2;
            this.isSettingBtn.Text = "...";
            this.isSettingBtn.UseVisualStyleBackColor = true;
            this.isSettingBtn.Click += new System.EventHandler(this.isSettingBtn_Click);
            // 
            // loginLocalPCCheckBox
            // 
            this.loginLocalPCCheckBox.AutoSize = true;
            this.loginLocalPCCheckBox.ForeColor = System.Drawing.Color.Black;
            this.loginLocalPCCheckBox.Location = new System.Drawing.Point(190, 68);
            this.loginLocalPCCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.loginLocalPCCheckBox.Name = "loginLocalPCCheckBox";
            this.loginLocalPCCheckBox.Size = new System.Drawing.Size(105, 19);
            this.loginLocalPCCheckBox.TabIndex = 0;
            this.loginLocalPCCheckBox.Text = "Login local PC";
            this.loginLocalPCCheckBox.UseVisualStyleBackColor = true;
            this.loginLocalPCCheckBox.CheckedChanged += new System.EventHandler(this.loginLocalPCCheckBox_CheckedChanged);
            // 
            // UserLoginForm
            // 
            this.AcceptButton = this.loginBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 331);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "sureSIGHT";
            this.Load += new System.EventHandler(this.UserLoginForm_Load);
            this.Shown += new System.EventHandler(this.UserLoginForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserLoginForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.loginPanel.ResumeLayout(false);
            this.loginPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogin)).EndInit();
            this.StatustoolStrip.ResumeLayout(false);
            this.StatustoolStrip.PerformLayout();
            this.isPanel.ResumeLayout(false);
            this.isPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox loginLocalPCCheckBox;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button loginBtn;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Panel loginPanel;
        private System.Windows.Forms.Panel isPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button isSettingBtn;
        private System.Windows.Forms.Button exitBtn;
        private System.Windows.Forms.ToolStrip StatustoolStrip;
        private System.Windows.Forms.ToolStripProgressBar connectionToolStripProgressBar;
        private System.Windows.Forms.ToolStripLabel statusToolStripLbl;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label welcomeInfoLbl;
        private System.Windows.Forms.PictureBox pictureBoxLogin;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox isServerIPComboBox;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ProgressBar progressBarLoading;
    }
}
