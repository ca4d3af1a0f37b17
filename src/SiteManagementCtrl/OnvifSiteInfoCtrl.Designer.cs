using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using MelveTix;

using LangTranslationLib;
using ProjectGlobal;

namespace SiteManagementCtrl
{
    public partial class OnvifSiteInfoCtrl : UserControl
    {
        #region Component Designer generated code
        /// <summary>
        /// Builds the three tabs with layout suspended; each BeginInit and SuspendLayout needs its
        /// matching EndInit or ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnvifSiteInfoCtrl));
            this.tabControlMain = new TabControl();
            this.tabPageBasicInfo = new TabPage();
            this.label12 = new Label();
            this.ddlVideoConfig2 = new ComboBox();
            this.labelSerialNo = new Label();
            this.labelModel = new Label();
            this.labelManufacturer = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label8 = new Label();
            this.btnOtherInfo = new Button();
            this.panelOperationMode = new Panel();
            this.radioButtonBasicOperationMode = new RadioButton();
            this.radioButtonAdvancedOperationMode = new RadioButton();
            this.lblAutoPort = new Label();
            this.rbnUdp = new RadioButton();
            this.lblOperationMode = new Label();
            this.numericUpDownConnectionPort = new NumericUpDown();
            this.labelRTSPPort = new Label();
            this.textBoxPassword = new TextBox();
            this.labelPassword = new Label();
            this.textBoxUserName = new TextBox();
            this.label9 = new Label();
            this.buttonConnect = new Button();
            this.comBox_phone_ip = new ComboBox();
            this.label5 = new Label();
            this.rbtnTcp = new RadioButton();
            this.rbtnHttp = new RadioButton();
            this.lblVideoConfig = new Label();
            this.ddlVideoConfig = new ComboBox();
            this.textBox_site_name = new TextBox();
            this.label19 = new Label();
            this.lblIP = new Label();
            this.tabPageVideoConfig = new TabPage();
            this.panelVideoConfig = new Panel();
            this.btnOpenAdvSetting = new Button();
            this.btnBasicInfo = new Button();
            this.panelvideoSettings = new Panel();
            this.lblModeInfo = new Label();
            this.progressBarProfile2 = new ProgressBar();
            this.labelAutoResolutionMode = new Label();
            this.panelProfile2CMode = new Panel();
            this.radioButtonProfile2Http = new RadioButton();
            this.radioButtonProfile2Udp = new RadioButton();
            this.radioButtonProfile2Tcp = new RadioButton();
            this.panelAutoResolutionMode = new Panel();
            this.radioButtonFixed = new RadioButton();
            this.radioButtonAuto = new RadioButton();
            this.progressBarProfile1 = new ProgressBar();
            this.panelProfile1CMode = new Panel();
            this.radioButtonProfile1Http = new RadioButton();
            this.radioButtonProfile1Tcp = new RadioButton();
            this.radioButtonProfile1Udp = new RadioButton();
            this.lblVideoRes2 = new Label();
            this.comboBoxVideoConfig2 = new ComboBox();
            this.nudVideoQuality2 = new NumericUpDown();
            this.ddlVideoStream2 = new ComboBox();
            this.nudFrameRate2 = new NumericUpDown();
            this.ddlVideoCodec2 = new ComboBox();
            this.ddlCodecProfile2 = new ComboBox();
            this.label11 = new Label();
            this.label6 = new Label();
            this.lblVideoRes = new Label();
            this.label10 = new Label();
            this.comboBoxVideoConfig = new ComboBox();
            this.nudVideoQuality = new NumericUpDown();
            this.label1 = new Label();
            this.ddlVideoStream = new ComboBox();
            this.lblVideoQaulity = new Label();
            this.lblVideoStream = new Label();
            this.nudFrameRate = new NumericUpDown();
            this.ddlVideoCodec = new ComboBox();
            this.lblVideoFrameRate = new Label();
            this.lblVideoCodec = new Label();
            this.lblCodecProfile = new Label();
            this.ddlCodecProfile = new ComboBox();
            this.tabPageDetailInfo = new TabPage();
            this.textBox_reference_code = new TextBox();
            this.label4 = new Label();
            this.textBox_remarks = new TextBox();
            this.label29 = new Label();
            this.textBox_address_3 = new TextBox();
            this.textBox_address_2 = new TextBox();
            this.label7 = new Label();
            this.textBox_address_1 = new TextBox();
            this.imageListTab = new ImageList(this.components);
            this.errorProvider = new ErrorProvider(this.components);
            this.errorProviderCheckName = new ErrorProvider(this.components);
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.panelConnectionInfo = new Panel();
            this.toolTip = new ToolTip(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabPageBasicInfo.SuspendLayout();
            this.panelOperationMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConnectionPort)).BeginInit();
            this.tabPageVideoConfig.SuspendLayout();
            this.panelVideoConfig.SuspendLayout();
            this.panelvideoSettings.SuspendLayout();
            this.panelProfile2CMode.SuspendLayout();
            this.panelAutoResolutionMode.SuspendLayout();
            this.panelProfile1CMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).BeginInit();
            this.tabPageDetailInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCheckName)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelConnectionInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Appearance = TabAppearance.Buttons;
            this.tabControlMain.Controls.Add(this.tabPageBasicInfo);
            this.tabControlMain.Controls.Add(this.tabPageVideoConfig);
            this.tabControlMain.Controls.Add(this.tabPageDetailInfo);
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.ImageList = this.imageListTab;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new Padding(0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(638, 388);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageBasicInfo
            // 
            this.tabPageBasicInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabPageBasicInfo.Controls.Add(this.label12);
            this.tabPageBasicInfo.Controls.Add(this.ddlVideoConfig2);
            this.tabPageBasicInfo.Controls.Add(this.labelSerialNo);
            this.tabPageBasicInfo.Controls.Add(this.labelModel);
            this.tabPageBasicInfo.Controls.Add(this.labelManufacturer);
            this.tabPageBasicInfo.Controls.Add(this.label2);
            this.tabPageBasicInfo.Controls.Add(this.label3);
            this.tabPageBasicInfo.Controls.Add(this.label8);
            this.tabPageBasicInfo.Controls.Add(this.btnOtherInfo);
            this.tabPageBasicInfo.Controls.Add(this.panelOperationMode);
            this.tabPageBasicInfo.Controls.Add(this.lblAutoPort);
            this.tabPageBasicInfo.Controls.Add(this.rbnUdp);
            this.tabPageBasicInfo.Controls.Add(this.lblOperationMode);
            this.tabPageBasicInfo.Controls.Add(this.numericUpDownConnectionPort);
            this.tabPageBasicInfo.Controls.Add(this.labelRTSPPort);
            this.tabPageBasicInfo.Controls.Add(this.textBoxPassword);
            this.tabPageBasicInfo.Controls.Add(this.labelPassword);
            this.tabPageBasicInfo.Controls.Add(this.textBoxUserName);
            this.tabPageBasicInfo.Controls.Add(this.label9);
            this.tabPageBasicInfo.Controls.Add(this.buttonConnect);
            this.tabPageBasicInfo.Controls.Add(this.comBox_phone_ip);
            this.tabPageBasicInfo.Controls.Add(this.label5);
            this.tabPageBasicInfo.Controls.Add(this.rbtnTcp);
            this.tabPageBasicInfo.Controls.Add(this.rbtnHttp);
            this.tabPageBasicInfo.Controls.Add(this.lblVideoConfig);
            this.tabPageBasicInfo.Controls.Add(this.ddlVideoConfig);
            this.tabPageBasicInfo.Controls.Add(this.textBox_site_name);
            this.tabPageBasicInfo.Controls.Add(this.label19);
            this.tabPageBasicInfo.Controls.Add(this.lblIP);
            this.tabPageBasicInfo.ImageIndex = 0;
            this.tabPageBasicInfo.Location = new System.Drawing.Point(4, 26);
            this.tabPageBasicInfo.Margin = new Padding(0);
            this.tabPageBasicInfo.Name = "tabPageBasicInfo";
            this.tabPageBasicInfo.Size = new System.Drawing.Size(630, 358);
            this.tabPageBasicInfo.TabIndex = 0;
            this.tabPageBasicInfo.Text = "Basic information";
            this.tabPageBasicInfo.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(351, 325);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 15);
            this.label12.TabIndex = 264;
            this.label12.Text = "Video configuration 2:";
            this.label12.Visible = false;
            // 
            // ddlVideoConfig2
            // 
            this.ddlVideoConfig2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlVideoConfig2.FormattingEnabled = true;
            this.ddlVideoConfig2.Location = new System.Drawing.Point(497, 324);
            this.ddlVideoConfig2.Name = "ddlVideoConfig2";
            this.ddlVideoConfig2.Size = new System.Drawing.Size(161, 21);
            this.ddlVideoConfig2.TabIndex = 263;
            this.ddlVideoConfig2.Visible = false;
            // 
            // labelSerialNo
            // 
            this.labelSerialNo.AutoSize = true;
            this.labelSerialNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSerialNo.Location = new System.Drawing.Point(169, 151);
            this.labelSerialNo.Name = "labelSerialNo";
            this.labelSerialNo.Size = new System.Drawing.Size(10, 13);
            this.labelSerialNo.TabIndex = 262;
            this.labelSerialNo.Text = "-";
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelModel.Location = new System.Drawing.Point(494, 123);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(10, 13);
            this.labelModel.TabIndex = 261;
            this.labelModel.Text = "-";
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.AutoSize = true;
            this.labelManufacturer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelManufacturer.Location = new System.Drawing.Point(169, 123);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(10, 13);
            this.labelManufacturer.TabIndex = 257;
            this.labelManufacturer.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(38, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 15);
            this.label2.TabIndex = 259;
            this.label2.Text = "Manufacturer:";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(38, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 15);
            this.label3.TabIndex = 260;
            this.label3.Text = "Serial number: ";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(429, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 15);
            this.label8.TabIndex = 258;
            this.label8.Text = "Model:";
            // 
            // btnOtherInfo
            // 
            this.btnOtherInfo.Anchor = AnchorStyles.None;
            this.btnOtherInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOtherInfo.Location = new System.Drawing.Point(468, 25);
            this.btnOtherInfo.Name = "btnOtherInfo";
            this.btnOtherInfo.Size = new System.Drawing.Size(159, 31);
            this.btnOtherInfo.TabIndex = 256;
            this.btnOtherInfo.Text = "Video configuration >>";
            this.btnOtherInfo.UseVisualStyleBackColor = true;
            this.btnOtherInfo.Click += new EventHandler(this.btnOtherInfo_Click);
            // 
            // panelOperationMode
            // 
            this.panelOperationMode.Controls.Add(this.radioButtonBasicOperationMode);
            this.panelOperationMode.Controls.Add(this.radioButtonAdvancedOperationMode);
            this.panelOperationMode.Location = new System.Drawing.Point(172, 300);
            this.panelOperationMode.Margin = new Padding(0);
            this.panelOperationMode.Name = "panelOperationMode";
            this.panelOperationMode.Size = new System.Drawing.Size(226, 17);
            this.panelOperationMode.TabIndex = 255;
            this.panelOperationMode.Visible = false;
            // 
            // radioButtonBasicOperationMode
            // 
            this.radioButtonBasicOperationMode.AutoSize = true;
            this.radioButtonBasicOperationMode.Checked = true;
            this.radioButtonBasicOperationMode.Location = new System.Drawing.Point(0, 0);
            this.radioButtonBasicOperationMode.Name = "radioButtonBasicOperationMode";
            this.radioButtonBasicOperationMode.Size = new System.Drawing.Size(51, 17);
            this.radioButtonBasicOperationMode.TabIndex = 251;
            this.radioButtonBasicOperationMode.TabStop = true;
            this.radioButtonBasicOperationMode.Text = "Basic";
            this.radioButtonBasicOperationMode.UseVisualStyleBackColor = true;
            this.radioButtonBasicOperationMode.Click += new EventHandler(this.radioButtonBasicOperationMode_Click);
            // 
            // radioButtonAdvancedOperationMode
            // 
            this.radioButtonAdvancedOperationMode.AutoSize = true;
            this.radioButtonAdvancedOperationMode.Location = new System.Drawing.Point(76, 0);
            this.radioButtonAdvancedOperationMode.Name = "radioButtonAdvancedOperationMode";
            this.radioButtonAdvancedOperationMode.Size = new System.Drawing.Size(74, 17);
            this.radioButtonAdvancedOperationMode.TabIndex = 252;
            this.radioButtonAdvancedOperationMode.Text = "Advanced";
            this.radioButtonAdvancedOperationMode.UseVisualStyleBackColor = true;
            this.radioButtonAdvancedOperationMode.Click += new EventHandler(this.radioButtonBasicOperationMode_Click);
            // 
            // lblAutoPort
            // 
            this.lblAutoPort.AutoSize = true;
            this.lblAutoPort.ForeColor = Color.Red;
            this.lblAutoPort.Location = new System.Drawing.Point(441, 275);
            this.lblAutoPort.Name = "lblAutoPort";
            this.lblAutoPort.Size = new System.Drawing.Size(170, 13);
            this.lblAutoPort.TabIndex = 254;
            this.lblAutoPort.Text = "*0 for auto detect (Recommended)";
            this.lblAutoPort.Visible = false;
            // 
            // rbnUdp
            // 
            this.rbnUdp.AutoSize = true;
            this.rbnUdp.Location = new System.Drawing.Point(284, 275);
            this.rbnUdp.Name = "rbnUdp";
            this.rbnUdp.Size = new System.Drawing.Size(135, 17);
            this.rbnUdp.TabIndex = 253;
            this.rbnUdp.Text = "RTP over RTSP (UDP)";
            this.rbnUdp.UseVisualStyleBackColor = true;
            this.rbnUdp.Visible = false;
            this.rbnUdp.CheckedChanged += new EventHandler(this.rbnUdp_CheckedChanged);
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.AutoEllipsis = true;
            this.lblOperationMode.AutoSize = true;
            this.lblOperationMode.BackColor = Color.Transparent;
            this.lblOperationMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOperationMode.Location = new System.Drawing.Point(22, 300);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(99, 15);
            this.lblOperationMode.TabIndex = 250;
            this.lblOperationMode.Text = "Operation mode:";
            this.lblOperationMode.Visible = false;
            // 
            // numericUpDownConnectionPort
            // 
            this.numericUpDownConnectionPort.Location = new System.Drawing.Point(479, 252);
            this.numericUpDownConnectionPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownConnectionPort.Name = "numericUpDownConnectionPort";
            this.numericUpDownConnectionPort.Size = new System.Drawing.Size(78, 20);
            this.numericUpDownConnectionPort.TabIndex = 18;
            this.numericUpDownConnectionPort.Visible = false;
            this.numericUpDownConnectionPort.ValueChanged += new EventHandler(this.numericUpDownConnectionPort_ValueChanged);
            // 
            // labelRTSPPort
            // 
            this.labelRTSPPort.AutoEllipsis = true;
            this.labelRTSPPort.AutoSize = true;
            this.labelRTSPPort.BackColor = Color.Transparent;
            this.labelRTSPPort.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRTSPPort.Location = new System.Drawing.Point(441, 252);
            this.labelRTSPPort.Name = "labelRTSPPort";
            this.labelRTSPPort.Size = new System.Drawing.Size(32, 15);
            this.labelRTSPPort.TabIndex = 248;
            this.labelRTSPPort.Text = "Port:";
            this.labelRTSPPort.Visible = false;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.Location = new System.Drawing.Point(169, 87);
            this.textBoxPassword.Margin = new Padding(3, 4, 3, 4);
            this.textBoxPassword.MaxLength = 20;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(161, 21);
            this.textBoxPassword.TabIndex = 13;
            this.textBoxPassword.KeyDown += new KeyEventHandler(this.textBoxPassword_KeyDown);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoEllipsis = true;
            this.labelPassword.AutoSize = true;
            this.labelPassword.BackColor = Color.Transparent;
            this.labelPassword.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelPassword.Location = new System.Drawing.Point(38, 90);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(64, 15);
            this.labelPassword.TabIndex = 246;
            this.labelPassword.Text = "Password:";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUserName.Location = new System.Drawing.Point(169, 59);
            this.textBoxUserName.Margin = new Padding(3, 4, 3, 4);
            this.textBoxUserName.MaxLength = 20;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(161, 21);
            this.textBoxUserName.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(38, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 15);
            this.label9.TabIndex = 245;
            this.label9.Text = "Username:";
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(336, 87);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(92, 23);
            this.buttonConnect.TabIndex = 14;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new EventHandler(this.buttonConnect_Click);
            // 
            // comBox_phone_ip
            // 
            this.comBox_phone_ip.FormattingEnabled = true;
            this.comBox_phone_ip.Location = new System.Drawing.Point(169, 31);
            this.comBox_phone_ip.MaxLength = 50;
            this.comBox_phone_ip.Name = "comBox_phone_ip";
            this.comBox_phone_ip.Size = new System.Drawing.Size(259, 21);
            this.comBox_phone_ip.TabIndex = 11;
            this.comBox_phone_ip.Leave += new EventHandler(this.comBox_phone_ip_Leave);
            this.comBox_phone_ip.Enter += new EventHandler(this.comBox_phone_ip_Enter);
            this.comBox_phone_ip.TextChanged += new EventHandler(this.comBox_phone_ip_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(22, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 15);
            this.label5.TabIndex = 242;
            this.label5.Text = "Connection mode:";
            this.label5.Visible = false;
            // 
            // rbtnTcp
            // 
            this.rbtnTcp.AutoSize = true;
            this.rbtnTcp.Checked = true;
            this.rbtnTcp.Location = new System.Drawing.Point(284, 252);
            this.rbtnTcp.Name = "rbtnTcp";
            this.rbtnTcp.Size = new System.Drawing.Size(133, 17);
            this.rbtnTcp.TabIndex = 17;
            this.rbtnTcp.TabStop = true;
            this.rbtnTcp.Text = "RTP over RTSP (TCP)";
            this.rbtnTcp.UseVisualStyleBackColor = true;
            this.rbtnTcp.Visible = false;
            this.rbtnTcp.CheckedChanged += new EventHandler(this.rbtnTcp_CheckedChanged);
            // 
            // rbtnHttp
            // 
            this.rbtnHttp.AutoSize = true;
            this.rbtnHttp.Location = new System.Drawing.Point(169, 252);
            this.rbtnHttp.Name = "rbtnHttp";
            this.rbtnHttp.Size = new System.Drawing.Size(54, 17);
            this.rbtnHttp.TabIndex = 16;
            this.rbtnHttp.Text = "HTTP";
            this.rbtnHttp.UseVisualStyleBackColor = true;
            this.rbtnHttp.Visible = false;
            this.rbtnHttp.CheckedChanged += new EventHandler(this.rbtnHttp_CheckedChanged);
            // 
            // lblVideoConfig
            // 
            this.lblVideoConfig.AutoEllipsis = true;
            this.lblVideoConfig.AutoSize = true;
            this.lblVideoConfig.BackColor = Color.Transparent;
            this.lblVideoConfig.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoConfig.Location = new System.Drawing.Point(350, 298);
            this.lblVideoConfig.Name = "lblVideoConfig";
            this.lblVideoConfig.Size = new System.Drawing.Size(115, 15);
            this.lblVideoConfig.TabIndex = 228;
            this.lblVideoConfig.Text = "Video configuration:";
            this.lblVideoConfig.Visible = false;
            // 
            // ddlVideoConfig
            // 
            this.ddlVideoConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlVideoConfig.FormattingEnabled = true;
            this.ddlVideoConfig.Location = new System.Drawing.Point(497, 297);
            this.ddlVideoConfig.Name = "ddlVideoConfig";
            this.ddlVideoConfig.Size = new System.Drawing.Size(161, 21);
            this.ddlVideoConfig.TabIndex = 15;
            this.ddlVideoConfig.Visible = false;
            // 
            // textBox_site_name
            // 
            this.textBox_site_name.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_site_name.Location = new System.Drawing.Point(169, 3);
            this.textBox_site_name.Margin = new Padding(3, 4, 3, 4);
            this.textBox_site_name.MaxLength = 50;
            this.textBox_site_name.Name = "textBox_site_name";
            this.textBox_site_name.Size = new System.Drawing.Size(161, 21);
            this.textBox_site_name.TabIndex = 9;
            this.textBox_site_name.TextChanged += new EventHandler(this.textBox_site_name_TextChanged);
            this.textBox_site_name.Leave += new EventHandler(this.textBox_site_name_Leave);
            // 
            // label19
            // 
            this.label19.AutoEllipsis = true;
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(38, 3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(69, 15);
            this.label19.TabIndex = 217;
            this.label19.Text = "Site name: ";
            // 
            // lblIP
            // 
            this.lblIP.AutoEllipsis = true;
            this.lblIP.AutoSize = true;
            this.lblIP.BackColor = Color.Transparent;
            this.lblIP.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIP.Location = new System.Drawing.Point(38, 32);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(75, 15);
            this.lblIP.TabIndex = 213;
            this.lblIP.Text = "IP/DDNS: (*)";
            // 
            // tabPageVideoConfig
            // 
            this.tabPageVideoConfig.Controls.Add(this.panelVideoConfig);
            this.tabPageVideoConfig.ImageIndex = 1;
            this.tabPageVideoConfig.Location = new System.Drawing.Point(4, 26);
            this.tabPageVideoConfig.Margin = new Padding(0);
            this.tabPageVideoConfig.Name = "tabPageVideoConfig";
            this.tabPageVideoConfig.Size = new System.Drawing.Size(630, 358);
            this.tabPageVideoConfig.TabIndex = 2;
            this.tabPageVideoConfig.Text = "Video configuration";
            this.tabPageVideoConfig.UseVisualStyleBackColor = true;
            // 
            // panelVideoConfig
            // 
            this.panelVideoConfig.BackgroundImageLayout = ImageLayout.Stretch;
            this.panelVideoConfig.Controls.Add(this.btnOpenAdvSetting);
            this.panelVideoConfig.Controls.Add(this.btnBasicInfo);
            this.panelVideoConfig.Controls.Add(this.panelvideoSettings);
            this.panelVideoConfig.Dock = DockStyle.Fill;
            this.panelVideoConfig.Location = new System.Drawing.Point(0, 0);
            this.panelVideoConfig.Margin = new Padding(0);
            this.panelVideoConfig.Name = "panelVideoConfig";
            this.panelVideoConfig.Size = new System.Drawing.Size(630, 358);
            this.panelVideoConfig.TabIndex = 14;
            //
            // btnOpenAdvSetting
            // 
            this.btnOpenAdvSetting.Anchor = AnchorStyles.None;
            this.btnOpenAdvSetting.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenAdvSetting.Location = new System.Drawing.Point(468, 62);
            this.btnOpenAdvSetting.Name = "btnOpenAdvSetting";
            this.btnOpenAdvSetting.Size = new System.Drawing.Size(159, 50);
            this.btnOpenAdvSetting.TabIndex = 182;
            this.btnOpenAdvSetting.Text = "Open advanced settings...";
            this.btnOpenAdvSetting.UseVisualStyleBackColor = true;
            this.btnOpenAdvSetting.Click += new EventHandler(this.btnOpenAdvSetting_Click);
            // 
            // btnBasicInfo
            // 
            this.btnBasicInfo.Anchor = AnchorStyles.None;
            this.btnBasicInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBasicInfo.Location = new System.Drawing.Point(468, 25);
            this.btnBasicInfo.Name = "btnBasicInfo";
            this.btnBasicInfo.Size = new System.Drawing.Size(159, 31);
            this.btnBasicInfo.TabIndex = 181;
            this.btnBasicInfo.Text = "<< Basic information";
            this.btnBasicInfo.UseVisualStyleBackColor = true;
            this.btnBasicInfo.Click += new EventHandler(this.btnBasicInfo_Click);
            // 
            // panelvideoSettings
            // 
            this.panelvideoSettings.Controls.Add(this.lblModeInfo);
            this.panelvideoSettings.Controls.Add(this.progressBarProfile2);
            this.panelvideoSettings.Controls.Add(this.labelAutoResolutionMode);
            this.panelvideoSettings.Controls.Add(this.panelProfile2CMode);
            this.panelvideoSettings.Controls.Add(this.panelAutoResolutionMode);
            this.panelvideoSettings.Controls.Add(this.progressBarProfile1);
            this.panelvideoSettings.Controls.Add(this.panelProfile1CMode);
            this.panelvideoSettings.Controls.Add(this.lblVideoRes2);
            this.panelvideoSettings.Controls.Add(this.comboBoxVideoConfig2);
            this.panelvideoSettings.Controls.Add(this.nudVideoQuality2);
            this.panelvideoSettings.Controls.Add(this.ddlVideoStream2);
            this.panelvideoSettings.Controls.Add(this.nudFrameRate2);
            this.panelvideoSettings.Controls.Add(this.ddlVideoCodec2);
            this.panelvideoSettings.Controls.Add(this.ddlCodecProfile2);
            this.panelvideoSettings.Controls.Add(this.label11);
            this.panelvideoSettings.Controls.Add(this.label6);
            this.panelvideoSettings.Controls.Add(this.lblVideoRes);
            this.panelvideoSettings.Controls.Add(this.label10);
            this.panelvideoSettings.Controls.Add(this.comboBoxVideoConfig);
            this.panelvideoSettings.Controls.Add(this.nudVideoQuality);
            this.panelvideoSettings.Controls.Add(this.label1);
            this.panelvideoSettings.Controls.Add(this.ddlVideoStream);
            this.panelvideoSettings.Controls.Add(this.lblVideoQaulity);
            this.panelvideoSettings.Controls.Add(this.lblVideoStream);
            this.panelvideoSettings.Controls.Add(this.nudFrameRate);
            this.panelvideoSettings.Controls.Add(this.ddlVideoCodec);
            this.panelvideoSettings.Controls.Add(this.lblVideoFrameRate);
            this.panelvideoSettings.Controls.Add(this.lblVideoCodec);
            this.panelvideoSettings.Controls.Add(this.lblCodecProfile);
            this.panelvideoSettings.Controls.Add(this.ddlCodecProfile);
            this.panelvideoSettings.Location = new System.Drawing.Point(0, 0);
            this.panelvideoSettings.Margin = new Padding(0);
            this.panelvideoSettings.Name = "panelvideoSettings";
            this.panelvideoSettings.Size = new System.Drawing.Size(465, 358);
            this.panelvideoSettings.TabIndex = 171;
            //
            // lblModeInfo
            //
            this.lblModeInfo.AutoEllipsis = true;
            this.lblModeInfo.BackColor = Color.Transparent;
            this.lblModeInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblModeInfo.Location = new System.Drawing.Point(7, 213);
            this.lblModeInfo.Name = "lblModeInfo";
            this.lblModeInfo.Size = new System.Drawing.Size(69, 40);
            this.lblModeInfo.TabIndex = 182;
            this.lblModeInfo.Text = "Connection mode:";
            //
            // progressBarProfile2
            //
            this.progressBarProfile2.Location = new System.Drawing.Point(287, 51);
            this.progressBarProfile2.Name = "progressBarProfile2";
            this.progressBarProfile2.Size = new System.Drawing.Size(166, 10);
            this.progressBarProfile2.Style = ProgressBarStyle.Marquee;
            this.progressBarProfile2.TabIndex = 181;
            this.progressBarProfile2.Visible = false;
            //
            // labelAutoResolutionMode
            //
            this.labelAutoResolutionMode.AutoEllipsis = true;
            this.labelAutoResolutionMode.AutoSize = true;
            this.labelAutoResolutionMode.BackColor = Color.Transparent;
            this.labelAutoResolutionMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAutoResolutionMode.Location = new System.Drawing.Point(6, 330);
            this.labelAutoResolutionMode.Name = "labelAutoResolutionMode";
            this.labelAutoResolutionMode.Size = new System.Drawing.Size(104, 15);
            this.labelAutoResolutionMode.TabIndex = 168;
            this.labelAutoResolutionMode.Text = "Resolution mode:";
            this.labelAutoResolutionMode.Visible = false;
            //
            // panelProfile2CMode
            //
            this.panelProfile2CMode.Controls.Add(this.radioButtonProfile2Http);
            this.panelProfile2CMode.Controls.Add(this.radioButtonProfile2Udp);
            this.panelProfile2CMode.Controls.Add(this.radioButtonProfile2Tcp);
            this.panelProfile2CMode.Location = new System.Drawing.Point(287, 213);
            this.panelProfile2CMode.Name = "panelProfile2CMode";
            this.panelProfile2CMode.Size = new System.Drawing.Size(152, 72);
            this.panelProfile2CMode.TabIndex = 182;
            // 
            // radioButtonProfile2Http
            // 
            this.radioButtonProfile2Http.AutoSize = true;
            this.radioButtonProfile2Http.Location = new System.Drawing.Point(3, 0);
            this.radioButtonProfile2Http.Name = "radioButtonProfile2Http";
            this.radioButtonProfile2Http.Size = new System.Drawing.Size(54, 17);
            this.radioButtonProfile2Http.TabIndex = 257;
            this.radioButtonProfile2Http.Text = "HTTP";
            this.radioButtonProfile2Http.UseVisualStyleBackColor = true;
            // 
            // radioButtonProfile2Udp
            // 
            this.radioButtonProfile2Udp.AutoSize = true;
            this.radioButtonProfile2Udp.Location = new System.Drawing.Point(3, 46);
            this.radioButtonProfile2Udp.Name = "radioButtonProfile2Udp";
            this.radioButtonProfile2Udp.Size = new System.Drawing.Size(135, 17);
            this.radioButtonProfile2Udp.TabIndex = 259;
            this.radioButtonProfile2Udp.Text = "RTP over RTSP (UDP)";
            this.radioButtonProfile2Udp.UseVisualStyleBackColor = true;
            // 
            // radioButtonProfile2Tcp
            // 
            this.radioButtonProfile2Tcp.AutoSize = true;
            this.radioButtonProfile2Tcp.Checked = true;
            this.radioButtonProfile2Tcp.Location = new System.Drawing.Point(3, 23);
            this.radioButtonProfile2Tcp.Name = "radioButtonProfile2Tcp";
            this.radioButtonProfile2Tcp.Size = new System.Drawing.Size(133, 17);
            this.radioButtonProfile2Tcp.TabIndex = 258;
            this.radioButtonProfile2Tcp.TabStop = true;
            this.radioButtonProfile2Tcp.Text = "RTP over RTSP (TCP)";
            this.radioButtonProfile2Tcp.UseVisualStyleBackColor = true;
            //
            // panelAutoResolutionMode
            //
            this.panelAutoResolutionMode.Controls.Add(this.radioButtonFixed);
            this.panelAutoResolutionMode.Controls.Add(this.radioButtonAuto);
            this.panelAutoResolutionMode.Location = new System.Drawing.Point(125, 327);
            this.panelAutoResolutionMode.Name = "panelAutoResolutionMode";
            this.panelAutoResolutionMode.Size = new System.Drawing.Size(111, 24);
            this.panelAutoResolutionMode.TabIndex = 167;
            this.panelAutoResolutionMode.Visible = false;
            //
            // radioButtonFixed
            //
            this.radioButtonFixed.AutoSize = true;
            this.radioButtonFixed.Location = new System.Drawing.Point(56, 4);
            this.radioButtonFixed.Name = "radioButtonFixed";
            this.radioButtonFixed.Size = new System.Drawing.Size(50, 17);
            this.radioButtonFixed.TabIndex = 0;
            this.radioButtonFixed.TabStop = true;
            this.radioButtonFixed.Text = "Fixed";
            this.radioButtonFixed.UseVisualStyleBackColor = true;
            //
            // radioButtonAuto
            //
            this.radioButtonAuto.AutoSize = true;
            this.radioButtonAuto.Location = new System.Drawing.Point(3, 4);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(47, 17);
            this.radioButtonAuto.TabIndex = 1;
            this.radioButtonAuto.TabStop = true;
            this.radioButtonAuto.Text = "Auto";
            this.radioButtonAuto.UseVisualStyleBackColor = true;
            //
            // progressBarProfile1
            //
            this.progressBarProfile1.Location = new System.Drawing.Point(95, 51);
            this.progressBarProfile1.Name = "progressBarProfile1";
            this.progressBarProfile1.Size = new System.Drawing.Size(166, 10);
            this.progressBarProfile1.Style = ProgressBarStyle.Marquee;
            this.progressBarProfile1.TabIndex = 180;
            this.progressBarProfile1.Visible = false;
            // 
            // panelProfile1CMode
            // 
            this.panelProfile1CMode.Controls.Add(this.radioButtonProfile1Http);
            this.panelProfile1CMode.Controls.Add(this.radioButtonProfile1Tcp);
            this.panelProfile1CMode.Controls.Add(this.radioButtonProfile1Udp);
            this.panelProfile1CMode.Location = new System.Drawing.Point(94, 213);
            this.panelProfile1CMode.Name = "panelProfile1CMode";
            this.panelProfile1CMode.Size = new System.Drawing.Size(148, 71);
            this.panelProfile1CMode.TabIndex = 182;
            // 
            // radioButtonProfile1Http
            // 
            this.radioButtonProfile1Http.AutoSize = true;
            this.radioButtonProfile1Http.Location = new System.Drawing.Point(3, 0);
            this.radioButtonProfile1Http.Name = "radioButtonProfile1Http";
            this.radioButtonProfile1Http.Size = new System.Drawing.Size(54, 17);
            this.radioButtonProfile1Http.TabIndex = 254;
            this.radioButtonProfile1Http.Text = "HTTP";
            this.radioButtonProfile1Http.UseVisualStyleBackColor = true;
            // 
            // radioButtonProfile1Tcp
            // 
            this.radioButtonProfile1Tcp.AutoSize = true;
            this.radioButtonProfile1Tcp.Checked = true;
            this.radioButtonProfile1Tcp.Location = new System.Drawing.Point(3, 23);
            this.radioButtonProfile1Tcp.Name = "radioButtonProfile1Tcp";
            this.radioButtonProfile1Tcp.Size = new System.Drawing.Size(133, 17);
            this.radioButtonProfile1Tcp.TabIndex = 255;
            this.radioButtonProfile1Tcp.TabStop = true;
            this.radioButtonProfile1Tcp.Text = "RTP over RTSP (TCP)";
            this.radioButtonProfile1Tcp.UseVisualStyleBackColor = true;
            // 
            // radioButtonProfile1Udp
            // 
            this.radioButtonProfile1Udp.AutoSize = true;
            this.radioButtonProfile1Udp.Location = new System.Drawing.Point(3, 46);
            this.radioButtonProfile1Udp.Name = "radioButtonProfile1Udp";
            this.radioButtonProfile1Udp.Size = new System.Drawing.Size(135, 17);
            this.radioButtonProfile1Udp.TabIndex = 256;
            this.radioButtonProfile1Udp.Text = "RTP over RTSP (UDP)";
            this.radioButtonProfile1Udp.UseVisualStyleBackColor = true;
            // 
            // lblVideoRes2
            // 
            this.lblVideoRes2.AutoEllipsis = true;
            this.lblVideoRes2.AutoSize = true;
            this.lblVideoRes2.BackColor = Color.Transparent;
            this.lblVideoRes2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoRes2.Location = new System.Drawing.Point(284, 125);
            this.lblVideoRes2.Name = "lblVideoRes2";
            this.lblVideoRes2.Size = new System.Drawing.Size(11, 15);
            this.lblVideoRes2.TabIndex = 179;
            this.lblVideoRes2.Text = "-";
            // 
            // comboBoxVideoConfig2
            // 
            this.comboBoxVideoConfig2.AllowDrop = true;
            this.comboBoxVideoConfig2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxVideoConfig2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVideoConfig2.FormattingEnabled = true;
            this.comboBoxVideoConfig2.Location = new System.Drawing.Point(287, 26);
            this.comboBoxVideoConfig2.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxVideoConfig2.Name = "comboBoxVideoConfig2";
            this.comboBoxVideoConfig2.Size = new System.Drawing.Size(166, 23);
            this.comboBoxVideoConfig2.TabIndex = 173;
            this.comboBoxVideoConfig2.SelectedValueChanged += new EventHandler(this.comboBoxVideoConfig2_SelectedValueChanged);
            // 
            // nudVideoQuality2
            // 
            this.nudVideoQuality2.Location = new System.Drawing.Point(286, 153);
            this.nudVideoQuality2.Name = "nudVideoQuality2";
            this.nudVideoQuality2.Size = new System.Drawing.Size(166, 20);
            this.nudVideoQuality2.TabIndex = 177;
            // 
            // ddlVideoStream2
            // 
            this.ddlVideoStream2.AllowDrop = true;
            this.ddlVideoStream2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlVideoStream2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlVideoStream2.FormattingEnabled = true;
            this.ddlVideoStream2.Location = new System.Drawing.Point(286, 291);
            this.ddlVideoStream2.Margin = new Padding(3, 4, 3, 4);
            this.ddlVideoStream2.Name = "ddlVideoStream2";
            this.ddlVideoStream2.Size = new System.Drawing.Size(147, 23);
            this.ddlVideoStream2.TabIndex = 174;
            this.ddlVideoStream2.Visible = false;
            // 
            // nudFrameRate2
            // 
            this.nudFrameRate2.Location = new System.Drawing.Point(286, 181);
            this.nudFrameRate2.Name = "nudFrameRate2";
            this.nudFrameRate2.Size = new System.Drawing.Size(166, 20);
            this.nudFrameRate2.TabIndex = 178;
            // 
            // ddlVideoCodec2
            // 
            this.ddlVideoCodec2.AllowDrop = true;
            this.ddlVideoCodec2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlVideoCodec2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlVideoCodec2.FormattingEnabled = true;
            this.ddlVideoCodec2.Location = new System.Drawing.Point(287, 68);
            this.ddlVideoCodec2.Margin = new Padding(3, 4, 3, 4);
            this.ddlVideoCodec2.Name = "ddlVideoCodec2";
            this.ddlVideoCodec2.Size = new System.Drawing.Size(166, 23);
            this.ddlVideoCodec2.TabIndex = 175;
            // 
            // ddlCodecProfile2
            // 
            this.ddlCodecProfile2.AllowDrop = true;
            this.ddlCodecProfile2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlCodecProfile2.Enabled = false;
            this.ddlCodecProfile2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlCodecProfile2.FormattingEnabled = true;
            this.ddlCodecProfile2.Location = new System.Drawing.Point(287, 95);
            this.ddlCodecProfile2.Margin = new Padding(3, 4, 3, 4);
            this.ddlCodecProfile2.Name = "ddlCodecProfile2";
            this.ddlCodecProfile2.Size = new System.Drawing.Size(166, 23);
            this.ddlCodecProfile2.TabIndex = 176;
            //
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(284, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 15);
            this.label11.TabIndex = 172;
            this.label11.Text = "SD Profile:";
            //
            // label6
            //
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(95, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 15);
            this.label6.TabIndex = 171;
            this.label6.Text = "HD Profile:";
            //
            // lblVideoRes
            //
            this.lblVideoRes.AutoEllipsis = true;
            this.lblVideoRes.AutoSize = true;
            this.lblVideoRes.BackColor = Color.Transparent;
            this.lblVideoRes.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoRes.Location = new System.Drawing.Point(95, 125);
            this.lblVideoRes.Name = "lblVideoRes";
            this.lblVideoRes.Size = new System.Drawing.Size(11, 15);
            this.lblVideoRes.TabIndex = 170;
            this.lblVideoRes.Text = "-";
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 15);
            this.label10.TabIndex = 169;
            this.label10.Text = "Resolution:";
            // 
            // comboBoxVideoConfig
            // 
            this.comboBoxVideoConfig.AllowDrop = true;
            this.comboBoxVideoConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxVideoConfig.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVideoConfig.FormattingEnabled = true;
            this.comboBoxVideoConfig.Location = new System.Drawing.Point(95, 26);
            this.comboBoxVideoConfig.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxVideoConfig.Name = "comboBoxVideoConfig";
            this.comboBoxVideoConfig.Size = new System.Drawing.Size(166, 23);
            this.comboBoxVideoConfig.TabIndex = 0;
            this.comboBoxVideoConfig.SelectedValueChanged += new EventHandler(this.comboBoxVideoConfig_SelectedValueChanged);
            // 
            // nudVideoQuality
            // 
            this.nudVideoQuality.Location = new System.Drawing.Point(95, 153);
            this.nudVideoQuality.Name = "nudVideoQuality";
            this.nudVideoQuality.Size = new System.Drawing.Size(166, 20);
            this.nudVideoQuality.TabIndex = 4;
            //
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 23);
            this.label1.TabIndex = 166;
            this.label1.Text = "Name:";
            //
            // ddlVideoStream
            // 
            this.ddlVideoStream.AllowDrop = true;
            this.ddlVideoStream.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlVideoStream.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlVideoStream.FormattingEnabled = true;
            this.ddlVideoStream.Location = new System.Drawing.Point(94, 291);
            this.ddlVideoStream.Margin = new Padding(3, 4, 3, 4);
            this.ddlVideoStream.Name = "ddlVideoStream";
            this.ddlVideoStream.Size = new System.Drawing.Size(147, 23);
            this.ddlVideoStream.TabIndex = 1;
            this.ddlVideoStream.Visible = false;
            this.ddlVideoStream.SelectedValueChanged += new EventHandler(this.ddlVideoStream_SelectedValueChanged);
            this.ddlVideoStream.Click += new EventHandler(this.ddlVideoStream_Click);
            // 
            // lblVideoQaulity
            // 
            this.lblVideoQaulity.AutoEllipsis = true;
            this.lblVideoQaulity.AutoSize = true;
            this.lblVideoQaulity.BackColor = Color.Transparent;
            this.lblVideoQaulity.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoQaulity.Location = new System.Drawing.Point(7, 153);
            this.lblVideoQaulity.Name = "lblVideoQaulity";
            this.lblVideoQaulity.Size = new System.Drawing.Size(47, 15);
            this.lblVideoQaulity.TabIndex = 160;
            this.lblVideoQaulity.Text = "Quality:";
            // 
            // lblVideoStream
            // 
            this.lblVideoStream.AutoEllipsis = true;
            this.lblVideoStream.AutoSize = true;
            this.lblVideoStream.BackColor = Color.Transparent;
            this.lblVideoStream.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoStream.Location = new System.Drawing.Point(6, 291);
            this.lblVideoStream.Name = "lblVideoStream";
            this.lblVideoStream.Size = new System.Drawing.Size(82, 15);
            this.lblVideoStream.TabIndex = 150;
            this.lblVideoStream.Text = "Video stream:";
            this.lblVideoStream.Visible = false;
            // 
            // nudFrameRate
            // 
            this.nudFrameRate.Location = new System.Drawing.Point(94, 181);
            this.nudFrameRate.Name = "nudFrameRate";
            this.nudFrameRate.Size = new System.Drawing.Size(166, 20);
            this.nudFrameRate.TabIndex = 5;
            // 
            // ddlVideoCodec
            // 
            this.ddlVideoCodec.AllowDrop = true;
            this.ddlVideoCodec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlVideoCodec.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlVideoCodec.FormattingEnabled = true;
            this.ddlVideoCodec.Location = new System.Drawing.Point(95, 68);
            this.ddlVideoCodec.Margin = new Padding(3, 4, 3, 4);
            this.ddlVideoCodec.Name = "ddlVideoCodec";
            this.ddlVideoCodec.Size = new System.Drawing.Size(166, 23);
            this.ddlVideoCodec.TabIndex = 2;
            this.ddlVideoCodec.SelectedIndexChanged += new EventHandler(this.ddlVideoCodec_SelectedIndexChanged);
            this.ddlVideoCodec.SelectedValueChanged += new EventHandler(this.ddlVideoCodec_SelectedValueChanged);
            this.ddlVideoCodec.Click += new EventHandler(this.ddlVideoCodec_Click);
            // 
            // lblVideoFrameRate
            // 
            this.lblVideoFrameRate.AutoEllipsis = true;
            this.lblVideoFrameRate.AutoSize = true;
            this.lblVideoFrameRate.BackColor = Color.Transparent;
            this.lblVideoFrameRate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoFrameRate.Location = new System.Drawing.Point(7, 181);
            this.lblVideoFrameRate.Name = "lblVideoFrameRate";
            this.lblVideoFrameRate.Size = new System.Drawing.Size(70, 15);
            this.lblVideoFrameRate.TabIndex = 156;
            this.lblVideoFrameRate.Text = "Frame rate:";
            // 
            // lblVideoCodec
            // 
            this.lblVideoCodec.AutoEllipsis = true;
            this.lblVideoCodec.AutoSize = true;
            this.lblVideoCodec.BackColor = Color.Transparent;
            this.lblVideoCodec.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoCodec.Location = new System.Drawing.Point(7, 69);
            this.lblVideoCodec.Name = "lblVideoCodec";
            this.lblVideoCodec.Size = new System.Drawing.Size(77, 15);
            this.lblVideoCodec.TabIndex = 152;
            this.lblVideoCodec.Text = "Video codec:";
            // 
            // lblCodecProfile
            // 
            this.lblCodecProfile.AutoEllipsis = true;
            this.lblCodecProfile.AutoSize = true;
            this.lblCodecProfile.BackColor = Color.Transparent;
            this.lblCodecProfile.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCodecProfile.Location = new System.Drawing.Point(7, 97);
            this.lblCodecProfile.Name = "lblCodecProfile";
            this.lblCodecProfile.Size = new System.Drawing.Size(82, 15);
            this.lblCodecProfile.TabIndex = 154;
            this.lblCodecProfile.Text = "Codec profile:";
            // 
            // ddlCodecProfile
            // 
            this.ddlCodecProfile.AllowDrop = true;
            this.ddlCodecProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlCodecProfile.Enabled = false;
            this.ddlCodecProfile.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ddlCodecProfile.FormattingEnabled = true;
            this.ddlCodecProfile.Location = new System.Drawing.Point(95, 95);
            this.ddlCodecProfile.Margin = new Padding(3, 4, 3, 4);
            this.ddlCodecProfile.Name = "ddlCodecProfile";
            this.ddlCodecProfile.Size = new System.Drawing.Size(166, 23);
            this.ddlCodecProfile.TabIndex = 3;
            this.ddlCodecProfile.SelectedValueChanged += new EventHandler(this.ddlCodecProfile_SelectedValueChanged);
            this.ddlCodecProfile.Click += new EventHandler(this.ddlCodecProfile_Click);
            // 
            // tabPageDetailInfo
            // 
            this.tabPageDetailInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.tabPageDetailInfo.Controls.Add(this.textBox_reference_code);
            this.tabPageDetailInfo.Controls.Add(this.label4);
            this.tabPageDetailInfo.Controls.Add(this.textBox_remarks);
            this.tabPageDetailInfo.Controls.Add(this.label29);
            this.tabPageDetailInfo.Controls.Add(this.textBox_address_3);
            this.tabPageDetailInfo.Controls.Add(this.textBox_address_2);
            this.tabPageDetailInfo.Controls.Add(this.label7);
            this.tabPageDetailInfo.Controls.Add(this.textBox_address_1);
            this.tabPageDetailInfo.ImageIndex = 2;
            this.tabPageDetailInfo.Location = new System.Drawing.Point(4, 26);
            this.tabPageDetailInfo.Name = "tabPageDetailInfo";
            this.tabPageDetailInfo.Padding = new Padding(3);
            this.tabPageDetailInfo.Size = new System.Drawing.Size(630, 358);
            this.tabPageDetailInfo.TabIndex = 1;
            this.tabPageDetailInfo.Text = "Other information";
            this.tabPageDetailInfo.UseVisualStyleBackColor = true;
            // 
            // textBox_reference_code
            // 
            this.textBox_reference_code.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_reference_code.Location = new System.Drawing.Point(161, 117);
            this.textBox_reference_code.Margin = new Padding(3, 4, 3, 4);
            this.textBox_reference_code.MaxLength = 10;
            this.textBox_reference_code.Name = "textBox_reference_code";
            this.textBox_reference_code.Size = new System.Drawing.Size(144, 21);
            this.textBox_reference_code.TabIndex = 226;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(42, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 227;
            this.label4.Text = "Ref. code:";
            // 
            // textBox_remarks
            // 
            this.textBox_remarks.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_remarks.Location = new System.Drawing.Point(161, 225);
            this.textBox_remarks.Margin = new Padding(3, 4, 3, 4);
            this.textBox_remarks.MaxLength = 200;
            this.textBox_remarks.Multiline = true;
            this.textBox_remarks.Name = "textBox_remarks";
            this.textBox_remarks.ScrollBars = ScrollBars.Both;
            this.textBox_remarks.Size = new System.Drawing.Size(454, 87);
            this.textBox_remarks.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoEllipsis = true;
            this.label29.AutoSize = true;
            this.label29.BackColor = Color.Transparent;
            this.label29.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(42, 225);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 15);
            this.label29.TabIndex = 200;
            this.label29.Text = "Remarks:";
            // 
            // textBox_address_3
            // 
            this.textBox_address_3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_address_3.Location = new System.Drawing.Point(161, 199);
            this.textBox_address_3.Margin = new Padding(3, 4, 3, 4);
            this.textBox_address_3.MaxLength = 200;
            this.textBox_address_3.Name = "textBox_address_3";
            this.textBox_address_3.Size = new System.Drawing.Size(454, 21);
            this.textBox_address_3.TabIndex = 2;
            // 
            // textBox_address_2
            // 
            this.textBox_address_2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_address_2.Location = new System.Drawing.Point(161, 173);
            this.textBox_address_2.Margin = new Padding(3, 4, 3, 4);
            this.textBox_address_2.MaxLength = 200;
            this.textBox_address_2.Name = "textBox_address_2";
            this.textBox_address_2.Size = new System.Drawing.Size(454, 21);
            this.textBox_address_2.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(42, 150);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 15);
            this.label7.TabIndex = 199;
            this.label7.Text = "Address:";
            // 
            // textBox_address_1
            // 
            this.textBox_address_1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_address_1.Location = new System.Drawing.Point(161, 147);
            this.textBox_address_1.Margin = new Padding(3, 4, 3, 4);
            this.textBox_address_1.MaxLength = 200;
            this.textBox_address_1.Name = "textBox_address_1";
            this.textBox_address_1.Size = new System.Drawing.Size(454, 21);
            this.textBox_address_1.TabIndex = 0;
            // 
            // imageListTab
            // 
            this.imageListTab.ImageStream = (ImageListStreamer)(resources.GetObject("imageListTab.ImageStream"));
            this.imageListTab.TransparentColor = Color.Transparent;
            this.imageListTab.Images.SetKeyName(0, "Info16x16.png");
            this.imageListTab.Images.SetKeyName(1, "Video16x16.png");
            this.imageListTab.Images.SetKeyName(2, "Others16x16.png");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // errorProviderCheckName
            // 
            this.errorProviderCheckName.ContainerControl = this;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelConnectionInfo, 0, 0);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 394F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(644, 394);
            this.tableLayoutPanelMain.TabIndex = 158;
            //
            // panelConnectionInfo
            //
            this.panelConnectionInfo.Controls.Add(this.tabControlMain);
            this.panelConnectionInfo.Dock = DockStyle.Fill;
            this.panelConnectionInfo.Location = new System.Drawing.Point(3, 3);
            this.panelConnectionInfo.Name = "panelConnectionInfo";
            this.panelConnectionInfo.Size = new System.Drawing.Size(638, 388);
            this.panelConnectionInfo.TabIndex = 7;
            // 
            // OnvifSiteInfoCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Margin = new Padding(0);
            this.Name = "OnvifSiteInfoCtrl";
            this.Size = new Size(644, 394);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageBasicInfo.ResumeLayout(false);
            this.tabPageBasicInfo.PerformLayout();
            this.panelOperationMode.ResumeLayout(false);
            this.panelOperationMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConnectionPort)).EndInit();
            this.tabPageVideoConfig.ResumeLayout(false);
            this.panelVideoConfig.ResumeLayout(false);
            this.panelvideoSettings.ResumeLayout(false);
            this.panelvideoSettings.PerformLayout();
            this.panelProfile2CMode.ResumeLayout(false);
            this.panelProfile2CMode.PerformLayout();
            this.panelAutoResolutionMode.ResumeLayout(false);
            this.panelAutoResolutionMode.PerformLayout();
            this.panelProfile1CMode.ResumeLayout(false);
            this.panelProfile1CMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).EndInit();
            this.tabPageDetailInfo.ResumeLayout(false);
            this.tabPageDetailInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCheckName)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelConnectionInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
