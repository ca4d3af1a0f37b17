namespace VV
{
    partial class NXRDetailFrom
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.maxCamLbl = new System.Windows.Forms.Label();
            this.nameTXT = new System.Windows.Forms.TextBox();
            this.ipTXT = new System.Windows.Forms.TextBox();
            this.passwordTXT = new System.Windows.Forms.TextBox();
            this.maxCamComboBox = new System.Windows.Forms.ComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cancelBTN = new System.Windows.Forms.Button();
            this.addBTN = new System.Windows.Forms.Button();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.helpBtn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxConnection = new System.Windows.Forms.ComboBox();
            this.labelConnection = new System.Windows.Forms.Label();
            this.buttonSetConnectionStream = new System.Windows.Forms.Button();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButtonBasic = new System.Windows.Forms.RadioButton();
            this.radioButtonAdvanced = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(29, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(29, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "IP:";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(29, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "Password:";
            // 
            // maxCamLbl
            // 
            this.maxCamLbl.AutoEllipsis = true;
            this.maxCamLbl.Location = new System.Drawing.Point(25, 554);
            this.maxCamLbl.Name = "maxCamLbl";
            this.maxCamLbl.Size = new System.Drawing.Size(102, 18);
            this.maxCamLbl.TabIndex = 4;
            this.maxCamLbl.Text = "Max cameras:";
            this.maxCamLbl.Visible = false;
            // 
            // nameTXT
            // 
            this.nameTXT.Location = new System.Drawing.Point(152, 8);
            this.nameTXT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTXT.MaxLength = 50;
            this.nameTXT.Name = "nameTXT";
            this.nameTXT.Size = new System.Drawing.Size(236, 21);
            this.nameTXT.TabIndex = 0;
            // 
            // ipTXT
            // 
            this.ipTXT.Location = new System.Drawing.Point(152, 39);
            this.ipTXT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ipTXT.MaxLength = 50;
            this.ipTXT.Name = "ipTXT";
            this.ipTXT.Size = new System.Drawing.Size(236, 21);
            this.ipTXT.TabIndex = 1;
            // 
            // passwordTXT
            // 
            this.passwordTXT.Location = new System.Drawing.Point(152, 132);
            this.passwordTXT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.passwordTXT.MaxLength = 6;
            this.passwordTXT.Name = "passwordTXT";
            this.passwordTXT.PasswordChar = '*';
            this.passwordTXT.Size = new System.Drawing.Size(237, 21);
            this.passwordTXT.TabIndex = 6;
            // 
            // maxCamComboBox
            // 
            this.maxCamComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxCamComboBox.Enabled = false;
            this.maxCamComboBox.FormattingEnabled = true;
            this.maxCamComboBox.Items.AddRange(new object[] {
            "16",
            "32",
            "64"});
            this.maxCamComboBox.Location = new System.Drawing.Point(151, 551);
            this.maxCamComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.maxCamComboBox.Name = "maxCamComboBox";
            this.maxCamComboBox.Size = new System.Drawing.Size(153, 23);
            this.maxCamComboBox.TabIndex = 9;
            this.maxCamComboBox.Visible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // cancelBTN
            // 
            this.cancelBTN.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.cancelBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cancelBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.cancelBTN.FlatAppearance.BorderSize = 0;
            this.cancelBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.cancelBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.cancelBTN.Location = new System.Drawing.Point(348, 242);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(40, 40);
            this.cancelBTN.TabIndex = 10;
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // addBTN
            // 
            this.addBTN.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.addBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.addBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.addBTN.FlatAppearance.BorderSize = 0;
            this.addBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.addBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.addBTN.Location = new System.Drawing.Point(303, 242);
            this.addBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.addBTN.Name = "addBTN";
            this.addBTN.Size = new System.Drawing.Size(40, 40);
            this.addBTN.TabIndex = 9;
            this.addBTN.UseVisualStyleBackColor = true;
            this.addBTN.Click += new System.EventHandler(this.addBTN_Click);
            this.addBTN.EnabledChanged += new System.EventHandler(this.addBTN_EnabledChanged);
            // 
            // lblLoading
            // 
            this.lblLoading.AutoEllipsis = true;
            this.lblLoading.ForeColor = System.Drawing.Color.Green;
            this.lblLoading.Location = new System.Drawing.Point(29, 255);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(102, 18);
            this.lblLoading.TabIndex = 17;
            this.lblLoading.Text = "Processing...";
            this.lblLoading.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.helpBtn);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(369, 396);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 148);
            this.panel1.TabIndex = 18;
            this.panel1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(43, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(230, 33);
            this.label7.TabIndex = 17;
            this.label7.Text = "Only admin password can connect to sureREC in advanced security mode.";
            // 
            // helpBtn
            // 
            this.helpBtn.BackgroundImage = global::VV.Properties.Resources._1245924278_system_help;
            this.helpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.helpBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpBtn.FlatAppearance.BorderSize = 0;
            this.helpBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.helpBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.helpBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.helpBtn.Location = new System.Drawing.Point(3, 3);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(40, 40);
            this.helpBtn.TabIndex = 16;
            this.helpBtn.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Location = new System.Drawing.Point(41, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(230, 51);
            this.label6.TabIndex = 2;
            this.label6.Text = "User password can do playback and monitoring, but cannot change recording setting" +
                "s.";
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(43, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(229, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "Admin password can do all the functions.";
            // 
            // comboBoxConnection
            // 
            this.comboBoxConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnection.FormattingEnabled = true;
            this.comboBoxConnection.Items.AddRange(new object[] {
            "LAN",
            "Broadband",
            "Narrowband"});
            this.comboBoxConnection.Location = new System.Drawing.Point(152, 160);
            this.comboBoxConnection.Name = "comboBoxConnection";
            this.comboBoxConnection.Size = new System.Drawing.Size(237, 23);
            this.comboBoxConnection.TabIndex = 7;
            // 
            // labelConnection
            // 
            this.labelConnection.AutoEllipsis = true;
            this.labelConnection.Location = new System.Drawing.Point(29, 166);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Size = new System.Drawing.Size(115, 18);
            this.labelConnection.TabIndex = 21;
            this.labelConnection.Text = "Connection:";
            // 
            // buttonSetConnectionStream
            // 
            this.buttonSetConnectionStream.Location = new System.Drawing.Point(303, 189);
            this.buttonSetConnectionStream.Name = "buttonSetConnectionStream";
            this.buttonSetConnectionStream.Size = new System.Drawing.Size(89, 23);
            this.buttonSetConnectionStream.TabIndex = 8;
            this.buttonSetConnectionStream.Text = "Settings";
            this.buttonSetConnectionStream.UseVisualStyleBackColor = true;
            this.buttonSetConnectionStream.Click += new System.EventHandler(this.buttonSetConnectionStream_Click);
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(152, 101);
            this.textBoxUsername.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxUsername.MaxLength = 50;
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(236, 21);
            this.textBoxUsername.TabIndex = 5;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoEllipsis = true;
            this.labelUsername.Location = new System.Drawing.Point(29, 104);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(115, 18);
            this.labelUsername.TabIndex = 22;
            this.labelUsername.Text = "Username:";
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.Location = new System.Drawing.Point(29, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 18);
            this.label9.TabIndex = 24;
            this.label9.Text = "Security mode:";
            // 
            // radioButtonBasic
            // 
            this.radioButtonBasic.AutoSize = true;
            this.radioButtonBasic.Checked = true;
            this.radioButtonBasic.Location = new System.Drawing.Point(154, 71);
            this.radioButtonBasic.Name = "radioButtonBasic";
            this.radioButtonBasic.Size = new System.Drawing.Size(55, 19);
            this.radioButtonBasic.TabIndex = 3;
            this.radioButtonBasic.TabStop = true;
            this.radioButtonBasic.Text = "Basic";
            this.radioButtonBasic.UseVisualStyleBackColor = true;
            this.radioButtonBasic.Click += new System.EventHandler(this.radioButtonBasic_Click);
            // 
            // radioButtonAdvanced
            // 
            this.radioButtonAdvanced.AutoSize = true;
            this.radioButtonAdvanced.Location = new System.Drawing.Point(215, 71);
            this.radioButtonAdvanced.Name = "radioButtonAdvanced";
            this.radioButtonAdvanced.Size = new System.Drawing.Size(78, 19);
            this.radioButtonAdvanced.TabIndex = 4;
            this.radioButtonAdvanced.Text = "Advanced";
            this.radioButtonAdvanced.UseVisualStyleBackColor = true;
            this.radioButtonAdvanced.Click += new System.EventHandler(this.radioButtonBasic_Click);
            // 
            // NXRDetailFrom
            // 
            this.AcceptButton = this.addBTN;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 291);
            this.Controls.Add(this.radioButtonAdvanced);
            this.Controls.Add(this.radioButtonBasic);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.buttonSetConnectionStream);
            this.Controls.Add(this.comboBoxConnection);
            this.Controls.Add(this.labelConnection);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.maxCamComboBox);
            this.Controls.Add(this.passwordTXT);
            this.Controls.Add(this.ipTXT);
            this.Controls.Add(this.nameTXT);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.addBTN);
            this.Controls.Add(this.maxCamLbl);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NXRDetailFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "sureREC";
            this.Shown += new System.EventHandler(this.NXRDetailFrom_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NXRDetailFrom_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label maxCamLbl;
        private System.Windows.Forms.TextBox nameTXT;
        private System.Windows.Forms.TextBox ipTXT;
        private System.Windows.Forms.TextBox passwordTXT;
        private System.Windows.Forms.ComboBox maxCamComboBox;
        private System.Windows.Forms.Button addBTN;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button helpBtn;
        private System.Windows.Forms.ComboBox comboBoxConnection;
        private System.Windows.Forms.Label labelConnection;
        private System.Windows.Forms.Button buttonSetConnectionStream;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButtonAdvanced;
        private System.Windows.Forms.RadioButton radioButtonBasic;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelUsername;
    }
}
