namespace VV
{
    partial class AddNXRSchRecordingTemplateForm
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
            this.tableLayoutPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.tableLayoutPanelButtonFunc = new System.Windows.Forms.TableLayoutPanel();
            this.btnStepFinish = new System.Windows.Forms.Button();
            this.btnStepNext = new System.Windows.Forms.Button();
            this.btnStepBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.radioButtonForMP4 = new System.Windows.Forms.RadioButton();
            this.radioButtonForMP = new System.Windows.Forms.RadioButton();
            this.radioButtonForOnvif = new System.Windows.Forms.RadioButton();
            this.radioButtonForMX = new System.Windows.Forms.RadioButton();
            this.radioButtonForNX = new System.Windows.Forms.RadioButton();
            this.radioButtonForMQ = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.textBoxRemark = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.infoLbl = new System.Windows.Forms.Label();
            this.tabPageSch = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSch = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.m_onMotionSettingSchBtn = new System.Windows.Forms.Button();
            this.m_onEventSettingSchBtn = new System.Windows.Forms.Button();
            this.nxrSchRecordingTemplateCtrl = new CommonClass.NXRSchRecordingTemplateCtrl();
            this.tableLayoutPanelSchFn = new System.Windows.Forms.TableLayoutPanel();
            this.btnEditSch = new System.Windows.Forms.Button();
            this.btnClrSch = new System.Windows.Forms.Button();
            this.btnDeleteSch = new System.Windows.Forms.Button();
            this.btnAddASchRecord = new System.Windows.Forms.Button();
            this.radioButtonForMP8 = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelButton.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.tableLayoutPanelButtonFunc.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPageSch.SuspendLayout();
            this.tableLayoutPanelSch.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.tableLayoutPanelSchFn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelButton
            // 
            this.tableLayoutPanelButton.ColumnCount = 1;
            this.tableLayoutPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButton.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanelButton.Controls.Add(this.tabControlMain, 0, 1);
            this.tableLayoutPanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButton.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButton.Name = "tableLayoutPanelButton";
            this.tableLayoutPanelButton.RowCount = 3;
            this.tableLayoutPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelButton.Size = new System.Drawing.Size(631, 620);
            this.tableLayoutPanelButton.TabIndex = 12;
            // 
            // panelBottom
            // 
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Controls.Add(this.tableLayoutPanelButtonFunc);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(3, 574);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(625, 42);
            this.panelBottom.TabIndex = 13;
            // 
            // tableLayoutPanelButtonFunc
            // 
            this.tableLayoutPanelButtonFunc.ColumnCount = 6;
            this.tableLayoutPanelButtonFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtonFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelButtonFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelButtonFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelButtonFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelButtonFunc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelButtonFunc.Controls.Add(this.btnStepFinish, 3, 0);
            this.tableLayoutPanelButtonFunc.Controls.Add(this.btnStepNext, 2, 0);
            this.tableLayoutPanelButtonFunc.Controls.Add(this.btnStepBack, 1, 0);
            this.tableLayoutPanelButtonFunc.Controls.Add(this.btnCancel, 5, 0);
            this.tableLayoutPanelButtonFunc.Controls.Add(this.btnSaveAs, 4, 0);
            this.tableLayoutPanelButtonFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtonFunc.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButtonFunc.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtonFunc.Name = "tableLayoutPanelButtonFunc";
            this.tableLayoutPanelButtonFunc.RowCount = 1;
            this.tableLayoutPanelButtonFunc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtonFunc.Size = new System.Drawing.Size(623, 40);
            this.tableLayoutPanelButtonFunc.TabIndex = 0;
            // 
            // btnStepFinish
            // 
            this.btnStepFinish.Enabled = false;
            this.btnStepFinish.Location = new System.Drawing.Point(366, 4);
            this.btnStepFinish.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStepFinish.Name = "btnStepFinish";
            this.btnStepFinish.Size = new System.Drawing.Size(74, 32);
            this.btnStepFinish.TabIndex = 2;
            this.btnStepFinish.Text = "&Save";
            this.btnStepFinish.UseVisualStyleBackColor = true;
            this.btnStepFinish.Click += new System.EventHandler(this.btnStepFinish_Click);
            // 
            // btnStepNext
            // 
            this.btnStepNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStepNext.Location = new System.Drawing.Point(286, 4);
            this.btnStepNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStepNext.Name = "btnStepNext";
            this.btnStepNext.Size = new System.Drawing.Size(74, 32);
            this.btnStepNext.TabIndex = 1;
            this.btnStepNext.Text = "&Next >>";
            this.btnStepNext.UseVisualStyleBackColor = true;
            this.btnStepNext.Click += new System.EventHandler(this.btnStepNext_Click);
            // 
            // btnStepBack
            // 
            this.btnStepBack.Enabled = false;
            this.btnStepBack.Location = new System.Drawing.Point(206, 4);
            this.btnStepBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStepBack.Name = "btnStepBack";
            this.btnStepBack.Size = new System.Drawing.Size(74, 32);
            this.btnStepBack.TabIndex = 0;
            this.btnStepBack.Text = "<< &Back";
            this.btnStepBack.UseVisualStyleBackColor = true;
            this.btnStepBack.Click += new System.EventHandler(this.btnStepBack_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(546, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Location = new System.Drawing.Point(446, 4);
            this.btnSaveAs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(94, 32);
            this.btnSaveAs.TabIndex = 5;
            this.btnSaveAs.Text = "&Save as new";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInfo);
            this.tabControlMain.Controls.Add(this.tabPageSch);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(631, 570);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPageInfo.Controls.Add(this.radioButtonForMP8);
            this.tabPageInfo.Controls.Add(this.radioButtonForMP4);
            this.tabPageInfo.Controls.Add(this.radioButtonForMP);
            this.tabPageInfo.Controls.Add(this.radioButtonForOnvif);
            this.tabPageInfo.Controls.Add(this.radioButtonForMX);
            this.tabPageInfo.Controls.Add(this.radioButtonForNX);
            this.tabPageInfo.Controls.Add(this.radioButtonForMQ);
            this.tabPageInfo.Controls.Add(this.label3);
            this.tabPageInfo.Controls.Add(this.label2);
            this.tabPageInfo.Controls.Add(this.pictureBox2);
            this.tabPageInfo.Controls.Add(this.textBoxRemark);
            this.tabPageInfo.Controls.Add(this.textBoxName);
            this.tabPageInfo.Controls.Add(this.label1);
            this.tabPageInfo.Controls.Add(this.infoLbl);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 24);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(623, 542);
            this.tabPageInfo.TabIndex = 0;
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // radioButtonForMP4
            // 
            this.radioButtonForMP4.AutoSize = true;
            this.radioButtonForMP4.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForMP4.Location = new System.Drawing.Point(194, 166);
            this.radioButtonForMP4.Name = "radioButtonForMP4";
            this.radioButtonForMP4.Size = new System.Drawing.Size(51, 19);
            this.radioButtonForMP4.TabIndex = 26;
            this.radioButtonForMP4.Text = "MP4";
            this.radioButtonForMP4.UseVisualStyleBackColor = false;
            // 
            // radioButtonForMP
            // 
            this.radioButtonForMP.AutoSize = true;
            this.radioButtonForMP.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForMP.Location = new System.Drawing.Point(262, 166);
            this.radioButtonForMP.Name = "radioButtonForMP";
            this.radioButtonForMP.Size = new System.Drawing.Size(44, 19);
            this.radioButtonForMP.TabIndex = 25;
            this.radioButtonForMP.Text = "MP";
            this.radioButtonForMP.UseVisualStyleBackColor = false;
            // 
            // radioButtonForOnvif
            // 
            this.radioButtonForOnvif.AutoSize = true;
            this.radioButtonForOnvif.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForOnvif.Location = new System.Drawing.Point(446, 166);
            this.radioButtonForOnvif.Name = "radioButtonForOnvif";
            this.radioButtonForOnvif.Size = new System.Drawing.Size(60, 19);
            this.radioButtonForOnvif.TabIndex = 24;
            this.radioButtonForOnvif.Text = "ONVIF";
            this.radioButtonForOnvif.UseVisualStyleBackColor = false;
            // 
            // radioButtonForMX
            // 
            this.radioButtonForMX.AutoSize = true;
            this.radioButtonForMX.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForMX.Checked = true;
            this.radioButtonForMX.Location = new System.Drawing.Point(323, 166);
            this.radioButtonForMX.Name = "radioButtonForMX";
            this.radioButtonForMX.Size = new System.Drawing.Size(44, 19);
            this.radioButtonForMX.TabIndex = 23;
            this.radioButtonForMX.TabStop = true;
            this.radioButtonForMX.Text = "MX";
            this.radioButtonForMX.UseVisualStyleBackColor = false;
            this.radioButtonForMX.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonForNX
            // 
            this.radioButtonForNX.AutoSize = true;
            this.radioButtonForNX.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForNX.Location = new System.Drawing.Point(523, 166);
            this.radioButtonForNX.Name = "radioButtonForNX";
            this.radioButtonForNX.Size = new System.Drawing.Size(42, 19);
            this.radioButtonForNX.TabIndex = 22;
            this.radioButtonForNX.Text = "NX";
            this.radioButtonForNX.UseVisualStyleBackColor = false;
            this.radioButtonForNX.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonForMQ
            // 
            this.radioButtonForMQ.AutoSize = true;
            this.radioButtonForMQ.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForMQ.Location = new System.Drawing.Point(384, 166);
            this.radioButtonForMQ.Name = "radioButtonForMQ";
            this.radioButtonForMQ.Size = new System.Drawing.Size(45, 19);
            this.radioButtonForMQ.TabIndex = 24;
            this.radioButtonForMQ.Text = "MQ";
            this.radioButtonForMQ.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(39, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 15);
            this.label3.TabIndex = 21;
            this.label3.Text = "Template type:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(188, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(355, 17);
            this.label2.TabIndex = 20;
            this.label2.Text = "Please fill in the information about this template";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImage = global::VV.Properties.Resources.template;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Location = new System.Drawing.Point(42, 48);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(69, 61);
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // textBoxRemark
            // 
            this.textBoxRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRemark.Location = new System.Drawing.Point(194, 217);
            this.textBoxRemark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxRemark.MaxLength = 50;
            this.textBoxRemark.Multiline = true;
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxRemark.Size = new System.Drawing.Size(399, 187);
            this.textBoxRemark.TabIndex = 18;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(191, 124);
            this.textBoxName.MaxLength = 10;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(399, 21);
            this.textBoxName.TabIndex = 17;
            this.textBoxName.Text = "Template1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(39, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "Template description:";
            // 
            // infoLbl
            // 
            this.infoLbl.AutoSize = true;
            this.infoLbl.BackColor = System.Drawing.Color.Transparent;
            this.infoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoLbl.Location = new System.Drawing.Point(39, 127);
            this.infoLbl.Name = "infoLbl";
            this.infoLbl.Size = new System.Drawing.Size(111, 15);
            this.infoLbl.TabIndex = 15;
            this.infoLbl.Text = "Template name:";
            // 
            // tabPageSch
            // 
            this.tabPageSch.Controls.Add(this.tableLayoutPanelSch);
            this.tabPageSch.Location = new System.Drawing.Point(4, 24);
            this.tabPageSch.Name = "tabPageSch";
            this.tabPageSch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSch.Size = new System.Drawing.Size(623, 542);
            this.tabPageSch.TabIndex = 1;
            this.tabPageSch.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSch
            // 
            this.tableLayoutPanelSch.ColumnCount = 1;
            this.tableLayoutPanelSch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSch.Controls.Add(this.groupBoxSettings, 0, 2);
            this.tableLayoutPanelSch.Controls.Add(this.nxrSchRecordingTemplateCtrl, 0, 0);
            this.tableLayoutPanelSch.Controls.Add(this.tableLayoutPanelSchFn, 0, 1);
            this.tableLayoutPanelSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSch.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSch.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSch.Name = "tableLayoutPanelSch";
            this.tableLayoutPanelSch.RowCount = 3;
            this.tableLayoutPanelSch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanelSch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelSch.Size = new System.Drawing.Size(617, 536);
            this.tableLayoutPanelSch.TabIndex = 0;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.label16);
            this.groupBoxSettings.Controls.Add(this.label18);
            this.groupBoxSettings.Controls.Add(this.m_onMotionSettingSchBtn);
            this.groupBoxSettings.Controls.Add(this.m_onEventSettingSchBtn);
            this.groupBoxSettings.Location = new System.Drawing.Point(3, 459);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(609, 74);
            this.groupBoxSettings.TabIndex = 26;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Advanced recording setting";
            this.groupBoxSettings.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label16.Location = new System.Drawing.Point(325, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(278, 48);
            this.label16.TabIndex = 4;
            this.label16.Text = "Note: On event / motion recording can be enabled in the schedule edit page.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 35);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(193, 15);
            this.label18.TabIndex = 2;
            this.label18.Text = "On event/motion recording setting:";
            // 
            // m_onMotionSettingSchBtn
            // 
            this.m_onMotionSettingSchBtn.Location = new System.Drawing.Point(223, 58);
            this.m_onMotionSettingSchBtn.Name = "m_onMotionSettingSchBtn";
            this.m_onMotionSettingSchBtn.Size = new System.Drawing.Size(75, 23);
            this.m_onMotionSettingSchBtn.TabIndex = 1;
            this.m_onMotionSettingSchBtn.Text = "Setting...";
            this.m_onMotionSettingSchBtn.UseVisualStyleBackColor = true;
            this.m_onMotionSettingSchBtn.Visible = false;
            this.m_onMotionSettingSchBtn.Click += new System.EventHandler(this.OnMotionSettingBtn_Click);
            // 
            // m_onEventSettingSchBtn
            // 
            this.m_onEventSettingSchBtn.Location = new System.Drawing.Point(223, 31);
            this.m_onEventSettingSchBtn.Name = "m_onEventSettingSchBtn";
            this.m_onEventSettingSchBtn.Size = new System.Drawing.Size(75, 23);
            this.m_onEventSettingSchBtn.TabIndex = 0;
            this.m_onEventSettingSchBtn.Text = "Setting...";
            this.m_onEventSettingSchBtn.UseVisualStyleBackColor = true;
            this.m_onEventSettingSchBtn.Click += new System.EventHandler(this.OnEventSettingBtn_Click);
            // 
            // nxrSchRecordingTemplateCtrl
            // 
            this.nxrSchRecordingTemplateCtrl.BackColor = System.Drawing.Color.Transparent;
            this.nxrSchRecordingTemplateCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.nxrSchRecordingTemplateCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nxrSchRecordingTemplateCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nxrSchRecordingTemplateCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nxrSchRecordingTemplateCtrl.Location = new System.Drawing.Point(0, 0);
            this.nxrSchRecordingTemplateCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.nxrSchRecordingTemplateCtrl.Name = "nxrSchRecordingTemplateCtrl";
            this.nxrSchRecordingTemplateCtrl.Size = new System.Drawing.Size(617, 402);
            this.nxrSchRecordingTemplateCtrl.TabIndex = 0;
            // 
            // tableLayoutPanelSchFn
            // 
            this.tableLayoutPanelSchFn.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelSchFn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelSchFn.ColumnCount = 4;
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelSchFn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSchFn.Controls.Add(this.btnEditSch, 0, 0);
            this.tableLayoutPanelSchFn.Controls.Add(this.btnClrSch, 2, 0);
            this.tableLayoutPanelSchFn.Controls.Add(this.btnDeleteSch, 1, 0);
            this.tableLayoutPanelSchFn.Controls.Add(this.btnAddASchRecord, 0, 0);
            this.tableLayoutPanelSchFn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSchFn.Location = new System.Drawing.Point(0, 402);
            this.tableLayoutPanelSchFn.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSchFn.Name = "tableLayoutPanelSchFn";
            this.tableLayoutPanelSchFn.RowCount = 1;
            this.tableLayoutPanelSchFn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSchFn.Size = new System.Drawing.Size(617, 54);
            this.tableLayoutPanelSchFn.TabIndex = 1;
            // 
            // btnEditSch
            // 
            this.btnEditSch.BackColor = System.Drawing.Color.Transparent;
            this.btnEditSch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnEditSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditSch.FlatAppearance.BorderSize = 0;
            this.btnEditSch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnEditSch.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnEditSch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditSch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEditSch.Image = global::VV.Properties.Resources.templateEdit;
            this.btnEditSch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEditSch.Location = new System.Drawing.Point(154, 0);
            this.btnEditSch.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditSch.Name = "btnEditSch";
            this.btnEditSch.Size = new System.Drawing.Size(154, 54);
            this.btnEditSch.TabIndex = 3;
            this.btnEditSch.Text = "Edit";
            this.btnEditSch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEditSch.UseVisualStyleBackColor = false;
            this.btnEditSch.Click += new System.EventHandler(this.btnEditSch_Click);
            // 
            // btnClrSch
            // 
            this.btnClrSch.BackColor = System.Drawing.Color.Transparent;
            this.btnClrSch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClrSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClrSch.FlatAppearance.BorderSize = 0;
            this.btnClrSch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnClrSch.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnClrSch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClrSch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClrSch.Image = global::VV.Properties.Resources.templateDelete;
            this.btnClrSch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClrSch.Location = new System.Drawing.Point(462, 0);
            this.btnClrSch.Margin = new System.Windows.Forms.Padding(0);
            this.btnClrSch.Name = "btnClrSch";
            this.btnClrSch.Size = new System.Drawing.Size(155, 54);
            this.btnClrSch.TabIndex = 2;
            this.btnClrSch.Text = "Clear all schedule";
            this.btnClrSch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClrSch.UseVisualStyleBackColor = false;
            this.btnClrSch.Click += new System.EventHandler(this.btnClrSch_Click);
            // 
            // btnDeleteSch
            // 
            this.btnDeleteSch.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteSch.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDeleteSch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteSch.FlatAppearance.BorderSize = 0;
            this.btnDeleteSch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnDeleteSch.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnDeleteSch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteSch.Image = global::VV.Properties.Resources.templateDelAll;
            this.btnDeleteSch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDeleteSch.Location = new System.Drawing.Point(308, 0);
            this.btnDeleteSch.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteSch.Name = "btnDeleteSch";
            this.btnDeleteSch.Size = new System.Drawing.Size(154, 54);
            this.btnDeleteSch.TabIndex = 1;
            this.btnDeleteSch.Text = "Delete";
            this.btnDeleteSch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeleteSch.UseVisualStyleBackColor = false;
            this.btnDeleteSch.Click += new System.EventHandler(this.btnDeleteSch_Click);
            // 
            // btnAddASchRecord
            // 
            this.btnAddASchRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnAddASchRecord.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAddASchRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddASchRecord.FlatAppearance.BorderSize = 0;
            this.btnAddASchRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnAddASchRecord.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnAddASchRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddASchRecord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddASchRecord.Image = global::VV.Properties.Resources.templateAdd;
            this.btnAddASchRecord.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAddASchRecord.Location = new System.Drawing.Point(0, 0);
            this.btnAddASchRecord.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddASchRecord.Name = "btnAddASchRecord";
            this.btnAddASchRecord.Size = new System.Drawing.Size(154, 54);
            this.btnAddASchRecord.TabIndex = 0;
            this.btnAddASchRecord.Text = "Add";
            this.btnAddASchRecord.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAddASchRecord.UseVisualStyleBackColor = false;
            this.btnAddASchRecord.Click += new System.EventHandler(this.btnAddASchRecord_Click);
            // 
            // radioButtonForMP8
            // 
            this.radioButtonForMP8.AutoSize = true;
            this.radioButtonForMP8.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonForMP8.Location = new System.Drawing.Point(194, 191);
            this.radioButtonForMP8.Name = "radioButtonForMP8";
            this.radioButtonForMP8.Size = new System.Drawing.Size(51, 19);
            this.radioButtonForMP8.TabIndex = 27;
            this.radioButtonForMP8.Text = "MP8";
            this.radioButtonForMP8.UseVisualStyleBackColor = false;
            // 
            // AddNXRSchRecordingTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 620);
            this.Controls.Add(this.tableLayoutPanelButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "AddNXRSchRecordingTemplateForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add a sureREC schedule recording template";
            this.Shown += new System.EventHandler(this.AddNXRSchRecordingTemplateForm_Shown);
            this.tableLayoutPanelButton.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.tableLayoutPanelButtonFunc.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPageSch.ResumeLayout(false);
            this.tableLayoutPanelSch.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.tableLayoutPanelSchFn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButton;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.TextBox textBoxRemark;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label infoLbl;
        private System.Windows.Forms.TabPage tabPageSch;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStepFinish;
        private System.Windows.Forms.Button btnStepNext;
        private System.Windows.Forms.Button btnStepBack;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSch;
        private CommonClass.NXRSchRecordingTemplateCtrl nxrSchRecordingTemplateCtrl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSchFn;
        private System.Windows.Forms.Button btnClrSch;
        private System.Windows.Forms.Button btnDeleteSch;
        private System.Windows.Forms.Button btnAddASchRecord;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RadioButton radioButtonForMX;
        private System.Windows.Forms.RadioButton radioButtonForNX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnEditSch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtonFunc;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button m_onMotionSettingSchBtn;
        private System.Windows.Forms.Button m_onEventSettingSchBtn;
        private System.Windows.Forms.RadioButton radioButtonForOnvif;
        private System.Windows.Forms.RadioButton radioButtonForMP;
        private System.Windows.Forms.RadioButton radioButtonForMQ;
        private System.Windows.Forms.RadioButton radioButtonForMP4;
        private System.Windows.Forms.RadioButton radioButtonForMP8;
    }
}
