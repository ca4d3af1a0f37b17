namespace VV
{
    partial class LicenseForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.unRegBtn = new System.Windows.Forms.Button();
            this.copySerialNoBtn = new System.Windows.Forms.Button();
            this.serialNumGroupBox = new System.Windows.Forms.GroupBox();
            this.btnPasteSerialNo = new System.Windows.Forms.Button();
            this.btnCopyUdpHardwareCode = new System.Windows.Forms.Button();
            this.textBoxUdpHardwareCode = new System.Windows.Forms.TextBox();
            this.lblUdpHardwareCode = new System.Windows.Forms.Label();
            this.label_onlineUnreg = new System.Windows.Forms.Label();
            this.maskedTextBox_onlineUnreg = new System.Windows.Forms.MaskedTextBox();
            this.onlineRegBtn = new System.Windows.Forms.Button();
            this.copyAuthCodeBtn = new System.Windows.Forms.Button();
            this.setSerialNoBtn = new System.Windows.Forms.Button();
            this.authCodeMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.label_authcode = new System.Windows.Forms.Label();
            this.serialNoMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.registerBtn = new System.Windows.Forms.Button();
            this.pasteRegcodeBtn = new System.Windows.Forms.Button();
            this.infoLbl = new System.Windows.Forms.Label();
            this.regGroupBox = new System.Windows.Forms.GroupBox();
            this.btnPasteUdpRegCode = new System.Windows.Forms.Button();
            this.textBoxUdpRegCode = new System.Windows.Forms.TextBox();
            this.lblUdpRegCode = new System.Windows.Forms.Label();
            this.registrationCodeMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_onlineRegDesc = new System.Windows.Forms.Label();
            this.titleLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.companyLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.closeBtn = new System.Windows.Forms.Button();
            this.serialNumGroupBox.SuspendLayout();
            this.regGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // unRegBtn
            // 
            this.unRegBtn.AutoEllipsis = true;
            this.unRegBtn.Location = new System.Drawing.Point(439, 115);
            this.unRegBtn.Name = "unRegBtn";
            this.unRegBtn.Size = new System.Drawing.Size(107, 28);
            this.unRegBtn.TabIndex = 10;
            this.unRegBtn.Text = "&Unregistration";
            this.unRegBtn.UseVisualStyleBackColor = true;
            this.unRegBtn.Visible = false;
            this.unRegBtn.Click += new System.EventHandler(this.unRegBtn_Click);
            // 
            // copySerialNoBtn
            // 
            this.copySerialNoBtn.AutoEllipsis = true;
            this.copySerialNoBtn.Location = new System.Drawing.Point(395, 42);
            this.copySerialNoBtn.Name = "copySerialNoBtn";
            this.copySerialNoBtn.Size = new System.Drawing.Size(54, 24);
            this.copySerialNoBtn.TabIndex = 9;
            this.copySerialNoBtn.Text = "Copy";
            this.copySerialNoBtn.UseVisualStyleBackColor = true;
            this.copySerialNoBtn.Click += new System.EventHandler(this.copySerialNoBtn_Click);
            // 
            // serialNumGroupBox
            // 
            this.serialNumGroupBox.Controls.Add(this.btnPasteSerialNo);
            this.serialNumGroupBox.Controls.Add(this.btnCopyUdpHardwareCode);
            this.serialNumGroupBox.Controls.Add(this.textBoxUdpHardwareCode);
            this.serialNumGroupBox.Controls.Add(this.lblUdpHardwareCode);
            this.serialNumGroupBox.Controls.Add(this.label_onlineUnreg);
            this.serialNumGroupBox.Controls.Add(this.maskedTextBox_onlineUnreg);
            this.serialNumGroupBox.Controls.Add(this.onlineRegBtn);
            this.serialNumGroupBox.Controls.Add(this.copySerialNoBtn);
            this.serialNumGroupBox.Controls.Add(this.copyAuthCodeBtn);
            this.serialNumGroupBox.Controls.Add(this.setSerialNoBtn);
            this.serialNumGroupBox.Controls.Add(this.authCodeMaskedTextBox);
            this.serialNumGroupBox.Controls.Add(this.label_authcode);
            this.serialNumGroupBox.Controls.Add(this.serialNoMaskedTextBox);
            this.serialNumGroupBox.Controls.Add(this.label7);
            this.serialNumGroupBox.Location = new System.Drawing.Point(12, 105);
            this.serialNumGroupBox.Name = "serialNumGroupBox";
            this.serialNumGroupBox.Size = new System.Drawing.Size(731, 134);
            this.serialNumGroupBox.TabIndex = 19;
            this.serialNumGroupBox.TabStop = false;
            // 
            // btnPasteSerialNo
            // 
            this.btnPasteSerialNo.AutoEllipsis = true;
            this.btnPasteSerialNo.Location = new System.Drawing.Point(455, 42);
            this.btnPasteSerialNo.Name = "btnPasteSerialNo";
            this.btnPasteSerialNo.Size = new System.Drawing.Size(54, 24);
            this.btnPasteSerialNo.TabIndex = 18;
            this.btnPasteSerialNo.Text = "Paste";
            this.btnPasteSerialNo.UseVisualStyleBackColor = true;
            this.btnPasteSerialNo.Click += new System.EventHandler(this.btnPasteSerialNo_Click);
            // 
            // btnCopyUdpHardwareCode
            // 
            this.btnCopyUdpHardwareCode.AutoEllipsis = true;
            this.btnCopyUdpHardwareCode.Location = new System.Drawing.Point(665, 12);
            this.btnCopyUdpHardwareCode.Name = "btnCopyUdpHardwareCode";
            this.btnCopyUdpHardwareCode.Size = new System.Drawing.Size(54, 24);
            this.btnCopyUdpHardwareCode.TabIndex = 17;
            this.btnCopyUdpHardwareCode.Text = "Copy";
            this.btnCopyUdpHardwareCode.UseVisualStyleBackColor = true;
            this.btnCopyUdpHardwareCode.Visible = false;
            this.btnCopyUdpHardwareCode.Click += new System.EventHandler(this.btnCopyUdpHardwareCode_Click);
            // 
            // textBoxUdpHardwareCode
            // 
            this.textBoxUdpHardwareCode.Location = new System.Drawing.Point(173, 14);
            this.textBoxUdpHardwareCode.Multiline = true;
            this.textBoxUdpHardwareCode.Name = "textBoxUdpHardwareCode";
            this.textBoxUdpHardwareCode.ReadOnly = true;
            this.textBoxUdpHardwareCode.Size = new System.Drawing.Size(486, 22);
            this.textBoxUdpHardwareCode.TabIndex = 16;
            this.textBoxUdpHardwareCode.Visible = false;
            // 
            // lblUdpHardwareCode
            // 
            this.lblUdpHardwareCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUdpHardwareCode.Location = new System.Drawing.Point(41, 19);
            this.lblUdpHardwareCode.Name = "lblUdpHardwareCode";
            this.lblUdpHardwareCode.Size = new System.Drawing.Size(126, 13);
            this.lblUdpHardwareCode.TabIndex = 15;
            this.lblUdpHardwareCode.Text = "Hardware code:";
            this.lblUdpHardwareCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUdpHardwareCode.Visible = false;
            // 
            // label_onlineUnreg
            // 
            this.label_onlineUnreg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_onlineUnreg.Location = new System.Drawing.Point(42, 72);
            this.label_onlineUnreg.Name = "label_onlineUnreg";
            this.label_onlineUnreg.Size = new System.Drawing.Size(126, 13);
            this.label_onlineUnreg.TabIndex = 14;
            this.label_onlineUnreg.Text = "Unregistration code:";
            this.label_onlineUnreg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_onlineUnreg.Visible = false;
            // 
            // maskedTextBox_onlineUnreg
            // 
            this.maskedTextBox_onlineUnreg.AsciiOnly = true;
            this.maskedTextBox_onlineUnreg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.maskedTextBox_onlineUnreg.ForeColor = System.Drawing.Color.Blue;
            this.maskedTextBox_onlineUnreg.Location = new System.Drawing.Point(173, 68);
            this.maskedTextBox_onlineUnreg.Mask = "CCCC-CCCC-CCCC-CCCC";
            this.maskedTextBox_onlineUnreg.Name = "maskedTextBox_onlineUnreg";
            this.maskedTextBox_onlineUnreg.Size = new System.Drawing.Size(219, 20);
            this.maskedTextBox_onlineUnreg.TabIndex = 13;
            this.maskedTextBox_onlineUnreg.Visible = false;
            // 
            // onlineRegBtn
            // 
            this.onlineRegBtn.Location = new System.Drawing.Point(285, 94);
            this.onlineRegBtn.Name = "onlineRegBtn";
            this.onlineRegBtn.Size = new System.Drawing.Size(107, 28);
            this.onlineRegBtn.TabIndex = 12;
            this.onlineRegBtn.Text = "Register";
            this.onlineRegBtn.UseVisualStyleBackColor = true;
            this.onlineRegBtn.Visible = false;
            this.onlineRegBtn.Click += new System.EventHandler(this.onlineRegBtn_Click);
            // 
            // copyAuthCodeBtn
            // 
            this.copyAuthCodeBtn.AutoEllipsis = true;
            this.copyAuthCodeBtn.Location = new System.Drawing.Point(395, 68);
            this.copyAuthCodeBtn.Name = "copyAuthCodeBtn";
            this.copyAuthCodeBtn.Size = new System.Drawing.Size(54, 24);
            this.copyAuthCodeBtn.TabIndex = 8;
            this.copyAuthCodeBtn.Text = "Copy";
            this.copyAuthCodeBtn.UseVisualStyleBackColor = true;
            this.copyAuthCodeBtn.Click += new System.EventHandler(this.copyAuthCodeBtn_Click);
            // 
            // setSerialNoBtn
            // 
            this.setSerialNoBtn.AutoEllipsis = true;
            this.setSerialNoBtn.Location = new System.Drawing.Point(285, 94);
            this.setSerialNoBtn.Name = "setSerialNoBtn";
            this.setSerialNoBtn.Size = new System.Drawing.Size(107, 28);
            this.setSerialNoBtn.TabIndex = 2;
            this.setSerialNoBtn.Text = "&Apply serial no";
            this.setSerialNoBtn.UseVisualStyleBackColor = true;
            this.setSerialNoBtn.Click += new System.EventHandler(this.setSerialNoBtn_Click);
            // 
            // authCodeMaskedTextBox
            // 
            this.authCodeMaskedTextBox.AsciiOnly = true;
            this.authCodeMaskedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.authCodeMaskedTextBox.ForeColor = System.Drawing.Color.Blue;
            this.authCodeMaskedTextBox.Location = new System.Drawing.Point(173, 69);
            this.authCodeMaskedTextBox.Mask = "CCCC-CCCC-CCCC-CCCC";
            this.authCodeMaskedTextBox.Name = "authCodeMaskedTextBox";
            this.authCodeMaskedTextBox.ReadOnly = true;
            this.authCodeMaskedTextBox.Size = new System.Drawing.Size(219, 20);
            this.authCodeMaskedTextBox.TabIndex = 1;
            // 
            // label_authcode
            // 
            this.label_authcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_authcode.Location = new System.Drawing.Point(38, 72);
            this.label_authcode.Name = "label_authcode";
            this.label_authcode.Size = new System.Drawing.Size(129, 13);
            this.label_authcode.TabIndex = 2;
            this.label_authcode.Text = "Authorization Code:";
            this.label_authcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // serialNoMaskedTextBox
            // 
            this.serialNoMaskedTextBox.AsciiOnly = true;
            this.serialNoMaskedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.serialNoMaskedTextBox.ForeColor = System.Drawing.Color.Blue;
            this.serialNoMaskedTextBox.Location = new System.Drawing.Point(173, 42);
            this.serialNoMaskedTextBox.Mask = "CCCC-CCCC-CCCC-CCCC";
            this.serialNoMaskedTextBox.Name = "serialNoMaskedTextBox";
            this.serialNoMaskedTextBox.Size = new System.Drawing.Size(219, 20);
            this.serialNoMaskedTextBox.TabIndex = 0;
            this.serialNoMaskedTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.serialNoMaskedTextBox_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.Location = new System.Drawing.Point(44, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Serial number:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // registerBtn
            // 
            this.registerBtn.AutoEllipsis = true;
            this.registerBtn.Location = new System.Drawing.Point(552, 115);
            this.registerBtn.Name = "registerBtn";
            this.registerBtn.Size = new System.Drawing.Size(107, 28);
            this.registerBtn.TabIndex = 1;
            this.registerBtn.Text = "&Register";
            this.registerBtn.UseVisualStyleBackColor = true;
            this.registerBtn.Click += new System.EventHandler(this.registerBtn_Click);
            // 
            // pasteRegcodeBtn
            // 
            this.pasteRegcodeBtn.AutoEllipsis = true;
            this.pasteRegcodeBtn.Location = new System.Drawing.Point(399, 38);
            this.pasteRegcodeBtn.Name = "pasteRegcodeBtn";
            this.pasteRegcodeBtn.Size = new System.Drawing.Size(54, 24);
            this.pasteRegcodeBtn.TabIndex = 9;
            this.pasteRegcodeBtn.Text = "Paste";
            this.pasteRegcodeBtn.UseVisualStyleBackColor = true;
            this.pasteRegcodeBtn.Click += new System.EventHandler(this.pasteRegcodeBtn_Click);
            // 
            // infoLbl
            // 
            this.infoLbl.AutoEllipsis = true;
            this.infoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.infoLbl.Location = new System.Drawing.Point(27, 251);
            this.infoLbl.Name = "infoLbl";
            this.infoLbl.Size = new System.Drawing.Size(506, 18);
            this.infoLbl.TabIndex = 21;
            this.infoLbl.Text = "If you have registered already, please input your registration code";
            // 
            // regGroupBox
            // 
            this.regGroupBox.Controls.Add(this.btnPasteUdpRegCode);
            this.regGroupBox.Controls.Add(this.textBoxUdpRegCode);
            this.regGroupBox.Controls.Add(this.lblUdpRegCode);
            this.regGroupBox.Controls.Add(this.unRegBtn);
            this.regGroupBox.Controls.Add(this.pasteRegcodeBtn);
            this.regGroupBox.Controls.Add(this.registerBtn);
            this.regGroupBox.Controls.Add(this.registrationCodeMaskedTextBox);
            this.regGroupBox.Controls.Add(this.label4);
            this.regGroupBox.Enabled = false;
            this.regGroupBox.Location = new System.Drawing.Point(12, 272);
            this.regGroupBox.Name = "regGroupBox";
            this.regGroupBox.Size = new System.Drawing.Size(731, 166);
            this.regGroupBox.TabIndex = 20;
            this.regGroupBox.TabStop = false;
            // 
            // btnPasteUdpRegCode
            // 
            this.btnPasteUdpRegCode.AutoEllipsis = true;
            this.btnPasteUdpRegCode.Location = new System.Drawing.Point(665, 66);
            this.btnPasteUdpRegCode.Name = "btnPasteUdpRegCode";
            this.btnPasteUdpRegCode.Size = new System.Drawing.Size(54, 24);
            this.btnPasteUdpRegCode.TabIndex = 19;
            this.btnPasteUdpRegCode.Text = "Paste";
            this.btnPasteUdpRegCode.UseVisualStyleBackColor = true;
            this.btnPasteUdpRegCode.Visible = false;
            this.btnPasteUdpRegCode.Click += new System.EventHandler(this.btnPasteUdpRegCode_Click);
            // 
            // textBoxUdpRegCode
            // 
            this.textBoxUdpRegCode.Location = new System.Drawing.Point(174, 68);
            this.textBoxUdpRegCode.Multiline = true;
            this.textBoxUdpRegCode.Name = "textBoxUdpRegCode";
            this.textBoxUdpRegCode.Size = new System.Drawing.Size(485, 41);
            this.textBoxUdpRegCode.TabIndex = 18;
            this.textBoxUdpRegCode.Visible = false;
            // 
            // lblUdpRegCode
            // 
            this.lblUdpRegCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUdpRegCode.Location = new System.Drawing.Point(18, 59);
            this.lblUdpRegCode.Name = "lblUdpRegCode";
            this.lblUdpRegCode.Size = new System.Drawing.Size(149, 41);
            this.lblUdpRegCode.TabIndex = 17;
            this.lblUdpRegCode.Text = "Flow Analysis registration code:";
            this.lblUdpRegCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUdpRegCode.Visible = false;
            // 
            // registrationCodeMaskedTextBox
            // 
            this.registrationCodeMaskedTextBox.AsciiOnly = true;
            this.registrationCodeMaskedTextBox.BeepOnError = true;
            this.registrationCodeMaskedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.registrationCodeMaskedTextBox.ForeColor = System.Drawing.Color.Blue;
            this.registrationCodeMaskedTextBox.Location = new System.Drawing.Point(174, 40);
            this.registrationCodeMaskedTextBox.Mask = "CCCC-CCCC-CCCC-CCCC";
            this.registrationCodeMaskedTextBox.Name = "registrationCodeMaskedTextBox";
            this.registrationCodeMaskedTextBox.Size = new System.Drawing.Size(219, 20);
            this.registrationCodeMaskedTextBox.TabIndex = 0;
            this.registrationCodeMaskedTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.serialNoMaskedTextBox_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(43, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Registration code:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.label_onlineRegDesc);
            this.panel1.Controls.Add(this.titleLbl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.companyLinkLabel);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(756, 99);
            this.panel1.TabIndex = 23;
            // 
            // label_onlineRegDesc
            // 
            this.label_onlineRegDesc.AutoSize = true;
            this.label_onlineRegDesc.BackColor = System.Drawing.Color.Transparent;
            this.label_onlineRegDesc.Location = new System.Drawing.Point(27, 43);
            this.label_onlineRegDesc.Name = "label_onlineRegDesc";
            this.label_onlineRegDesc.Size = new System.Drawing.Size(192, 15);
            this.label_onlineRegDesc.TabIndex = 21;
            this.label_onlineRegDesc.Text = "Enter the serial number to register";
            this.label_onlineRegDesc.Visible = false;
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.BackColor = System.Drawing.Color.Transparent;
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new System.Drawing.Point(27, 9);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(132, 17);
            this.titleLbl.TabIndex = 19;
            this.titleLbl.Text = "Register siteMAP";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(27, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 18);
            this.label2.TabIndex = 16;
            this.label2.Text = "Please register your software at ";
            // 
            // companyLinkLabel
            // 
            this.companyLinkLabel.AutoEllipsis = true;
            this.companyLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.companyLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.companyLinkLabel.Location = new System.Drawing.Point(225, 43);
            this.companyLinkLabel.Name = "companyLinkLabel";
            this.companyLinkLabel.Size = new System.Drawing.Size(168, 18);
            this.companyLinkLabel.TabIndex = 17;
            this.companyLinkLabel.TabStop = true;
            this.companyLinkLabel.Text = "http://www.vendor.example";
            this.companyLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.companyLinkLabel_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(27, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(393, 18);
            this.label5.TabIndex = 18;
            this.label5.Text = "with the Serial Number and Authorization Code as below:";
            // 
            // closeBtn
            // 
            this.closeBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.Location = new System.Drawing.Point(703, 444);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(40, 40);
            this.closeBtn.TabIndex = 22;
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Visible = false;
            // 
            // LicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.serialNumGroupBox);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.infoLbl);
            this.Controls.Add(this.regGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License";
            this.Shown += new System.EventHandler(this.LicenseForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenseForm_FormClosing);
            this.serialNumGroupBox.ResumeLayout(false);
            this.serialNumGroupBox.PerformLayout();
            this.regGroupBox.ResumeLayout(false);
            this.regGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button unRegBtn;
        private System.Windows.Forms.Button copySerialNoBtn;
        private System.Windows.Forms.GroupBox serialNumGroupBox;
        private System.Windows.Forms.Button copyAuthCodeBtn;
        private System.Windows.Forms.Button setSerialNoBtn;
        private System.Windows.Forms.MaskedTextBox authCodeMaskedTextBox;
        private System.Windows.Forms.Label label_authcode;
        private System.Windows.Forms.MaskedTextBox serialNoMaskedTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button registerBtn;
        private System.Windows.Forms.Button pasteRegcodeBtn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label infoLbl;
        private System.Windows.Forms.GroupBox regGroupBox;
        private System.Windows.Forms.MaskedTextBox registrationCodeMaskedTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel companyLinkLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label titleLbl;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.Button onlineRegBtn;
        private System.Windows.Forms.Label label_onlineUnreg;
        private System.Windows.Forms.MaskedTextBox maskedTextBox_onlineUnreg;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label_onlineRegDesc;
        private System.Windows.Forms.Button btnCopyUdpHardwareCode;
        private System.Windows.Forms.TextBox textBoxUdpHardwareCode;
        private System.Windows.Forms.Label lblUdpHardwareCode;
        private System.Windows.Forms.Button btnPasteUdpRegCode;
        private System.Windows.Forms.TextBox textBoxUdpRegCode;
        private System.Windows.Forms.Label lblUdpRegCode;
        private System.Windows.Forms.Button btnPasteSerialNo;
    }
}
