using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VV.VideoAnalytics
{
    partial class FormAdvancedSettingWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvancedSettingWizard));
            this.mTabControlMain = new LanreTia.Modules.TabControlEx();
            this.mTabPageAdv = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelProperties = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.mObjFilterDisableBn = new System.Windows.Forms.RadioButton();
            this.mObjFilterEnableBn = new System.Windows.Forms.RadioButton();
            this.mObjFilterPl = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.mObjClassSetupBn = new System.Windows.Forms.Button();
            this.mCaliSetupBn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mTabPageCalibration = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.mCaliHeightLb = new System.Windows.Forms.Panel();
            this.mCaliFov = new System.Windows.Forms.TextBox();
            this.mCaliFovLb = new System.Windows.Forms.Label();
            this.mCaliRoll = new System.Windows.Forms.TextBox();
            this.mCaliRollLb = new System.Windows.Forms.Label();
            this.mCaliTilt = new System.Windows.Forms.TextBox();
            this.mCaliTiltLb = new System.Windows.Forms.Label();
            this.mCaliHeight = new System.Windows.Forms.TextBox();
            this.mCaliHLb = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.mCaliPlayPauseBn = new System.Windows.Forms.Button();
            this.mCaliVideoContainerPl = new System.Windows.Forms.Panel();
            this.mTabPageClassification = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.mClassRestoreBn = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mClassNewBn = new System.Windows.Forms.Button();
            this.mClassDeleteBn = new System.Windows.Forms.Button();
            this.mClassTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mClassDetailPl = new System.Windows.Forms.Panel();
            this.mClassMaxSpeedLb = new System.Windows.Forms.Label();
            this.mClassMinSpeedLb = new System.Windows.Forms.Label();
            this.mClassMaxAreaLb = new System.Windows.Forms.Label();
            this.mClassMinAreaLb = new System.Windows.Forms.Label();
            this.mClassNameLb = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.mClassFilterCb = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.mClassEditDetailBn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mCancelBn = new System.Windows.Forms.Button();
            this.mNextBn = new System.Windows.Forms.Button();
            this.mBackBn = new System.Windows.Forms.Button();
            this.mCaliFovDown = new System.Windows.Forms.Button();
            this.mCaliFovUp = new System.Windows.Forms.Button();
            this.mCaliRollDown = new System.Windows.Forms.Button();
            this.mCaliRollUp = new System.Windows.Forms.Button();
            this.mCaliTiltDown = new System.Windows.Forms.Button();
            this.mCaliTiltUp = new System.Windows.Forms.Button();
            this.mCaliHeightDown = new System.Windows.Forms.Button();
            this.mCaliHeightUp = new System.Windows.Forms.Button();
            this.mCaliTimer = new System.Windows.Forms.Timer(this.components);
            this.mCaliRestoreBn = new System.Windows.Forms.Button();
            this.mTipImgList = new System.Windows.Forms.ImageList(this.components);
            this.mTabControlMain.SuspendLayout();
            this.mTabPageAdv.SuspendLayout();
            this.tableLayoutPanelProperties.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            this.mObjFilterPl.SuspendLayout();
            this.mTabPageCalibration.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.mCaliHeightLb.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.mTabPageClassification.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mClassDetailPl.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTabControlMain
            // 
            this.mTabControlMain.Controls.Add(this.mTabPageAdv);
            this.mTabControlMain.Controls.Add(this.mTabPageCalibration);
            this.mTabControlMain.Controls.Add(this.mTabPageClassification);
            this.mTabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTabControlMain.Location = new System.Drawing.Point(0, 0);
            this.mTabControlMain.Margin = new System.Windows.Forms.Padding(0);
            this.mTabControlMain.Name = "mTabControlMain";
            this.mTabControlMain.SelectedIndex = 0;
            this.mTabControlMain.Size = new System.Drawing.Size(854, 518);
            this.mTabControlMain.TabIndex = 1;
            this.mTabControlMain.SelectedIndexChanged += new System.EventHandler(this.onTabChanged);
            // 
            // mTabPageAdv
            // 
            this.mTabPageAdv.Controls.Add(this.tableLayoutPanelProperties);
            this.mTabPageAdv.Location = new System.Drawing.Point(4, 22);
            this.mTabPageAdv.Margin = new System.Windows.Forms.Padding(0);
            this.mTabPageAdv.Name = "mTabPageAdv";
            this.mTabPageAdv.Size = new System.Drawing.Size(846, 492);
            this.mTabPageAdv.TabIndex = 2;
            this.mTabPageAdv.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelProperties
            // 
            this.tableLayoutPanelProperties.ColumnCount = 1;
            this.tableLayoutPanelProperties.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelProperties.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanelProperties.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanelProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelProperties.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelProperties.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelProperties.Name = "tableLayoutPanelProperties";
            this.tableLayoutPanelProperties.RowCount = 2;
            this.tableLayoutPanelProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelProperties.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelProperties.Size = new System.Drawing.Size(846, 492);
            this.tableLayoutPanelProperties.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 80);
            this.panel2.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.Location = new System.Drawing.Point(97, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "Advanced Setting";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.Location = new System.Drawing.Point(22, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(64, 64);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.mObjFilterDisableBn);
            this.panel3.Controls.Add(this.mObjFilterEnableBn);
            this.panel3.Controls.Add(this.mObjFilterPl);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 83);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(840, 406);
            this.panel3.TabIndex = 3;
            // 
            // mObjFilterDisableBn
            // 
            this.mObjFilterDisableBn.Location = new System.Drawing.Point(340, 33);
            this.mObjFilterDisableBn.Name = "mObjFilterDisableBn";
            this.mObjFilterDisableBn.Size = new System.Drawing.Size(75, 26);
            this.mObjFilterDisableBn.TabIndex = 19;
            this.mObjFilterDisableBn.TabStop = true;
            this.mObjFilterDisableBn.Text = "&Disable";
            this.mObjFilterDisableBn.UseVisualStyleBackColor = true;
            this.mObjFilterDisableBn.Click += new System.EventHandler(this.mObjFilterDisableBn_CheckedChanged);
            this.mObjFilterDisableBn.CheckedChanged += new System.EventHandler(this.mObjFilterDisableBn_CheckedChanged);
            // 
            // mObjFilterEnableBn
            // 
            this.mObjFilterEnableBn.Location = new System.Drawing.Point(243, 33);
            this.mObjFilterEnableBn.Name = "mObjFilterEnableBn";
            this.mObjFilterEnableBn.Size = new System.Drawing.Size(75, 26);
            this.mObjFilterEnableBn.TabIndex = 18;
            this.mObjFilterEnableBn.TabStop = true;
            this.mObjFilterEnableBn.Text = "&Enable";
            this.mObjFilterEnableBn.UseVisualStyleBackColor = true;
            this.mObjFilterEnableBn.Click += new System.EventHandler(this.mObjFilterEnableBn_CheckedChanged);
            this.mObjFilterEnableBn.CheckedChanged += new System.EventHandler(this.mObjFilterEnableBn_CheckedChanged);
            // 
            // mObjFilterPl
            // 
            this.mObjFilterPl.Controls.Add(this.label2);
            this.mObjFilterPl.Controls.Add(this.mObjClassSetupBn);
            this.mObjFilterPl.Controls.Add(this.mCaliSetupBn);
            this.mObjFilterPl.Controls.Add(this.label6);
            this.mObjFilterPl.Location = new System.Drawing.Point(28, 79);
            this.mObjFilterPl.Name = "mObjFilterPl";
            this.mObjFilterPl.Size = new System.Drawing.Size(291, 90);
            this.mObjFilterPl.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Environment calibration:";
            // 
            // mObjClassSetupBn
            // 
            this.mObjClassSetupBn.Location = new System.Drawing.Point(215, 48);
            this.mObjClassSetupBn.Name = "mObjClassSetupBn";
            this.mObjClassSetupBn.Size = new System.Drawing.Size(75, 25);
            this.mObjClassSetupBn.TabIndex = 16;
            this.mObjClassSetupBn.Text = "Goto Setting";
            this.mObjClassSetupBn.UseVisualStyleBackColor = true;
            this.mObjClassSetupBn.Click += new System.EventHandler(this.mObjClassSetupBn_Click);
            // 
            // mCaliSetupBn
            // 
            this.mCaliSetupBn.Location = new System.Drawing.Point(215, 0);
            this.mCaliSetupBn.Name = "mCaliSetupBn";
            this.mCaliSetupBn.Size = new System.Drawing.Size(75, 25);
            this.mCaliSetupBn.TabIndex = 14;
            this.mCaliSetupBn.Text = "Goto Setting";
            this.mCaliSetupBn.UseVisualStyleBackColor = true;
            this.mCaliSetupBn.Click += new System.EventHandler(this.mCaliSetupBn_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 16);
            this.label6.TabIndex = 15;
            this.label6.Text = "Object classification:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(16, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 17);
            this.label13.TabIndex = 10;
            this.label13.Text = "Object filtering:";
            // 
            // mTabPageCalibration
            // 
            this.mTabPageCalibration.Controls.Add(this.tableLayoutPanel4);
            this.mTabPageCalibration.Location = new System.Drawing.Point(4, 22);
            this.mTabPageCalibration.Margin = new System.Windows.Forms.Padding(0);
            this.mTabPageCalibration.Name = "mTabPageCalibration";
            this.mTabPageCalibration.Size = new System.Drawing.Size(846, 492);
            this.mTabPageCalibration.TabIndex = 6;
            this.mTabPageCalibration.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(846, 492);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(846, 80);
            this.panel4.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label17.Location = new System.Drawing.Point(97, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(181, 17);
            this.label17.TabIndex = 4;
            this.label17.Text = "Environment Calibration";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
            this.pictureBox3.Location = new System.Drawing.Point(22, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tableLayoutPanel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 83);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(840, 406);
            this.panel5.TabIndex = 3;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel11, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.150538F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 97.84946F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(840, 406);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel12, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel14, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 8);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(840, 398);
            this.tableLayoutPanel11.TabIndex = 3;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.mCaliHeightLb, 0, 1);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(640, 0);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(200, 398);
            this.tableLayoutPanel12.TabIndex = 2;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.BackColor = System.Drawing.SystemColors.Control;
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(200, 30);
            this.label24.TabIndex = 4;
            this.label24.Text = "Camera Properties";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCaliHeightLb
            // 
            this.mCaliHeightLb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCaliHeightLb.Controls.Add(this.mCaliRestoreBn);
            this.mCaliHeightLb.Controls.Add(this.mCaliFovDown);
            this.mCaliHeightLb.Controls.Add(this.mCaliFovUp);
            this.mCaliHeightLb.Controls.Add(this.mCaliRollDown);
            this.mCaliHeightLb.Controls.Add(this.mCaliRollUp);
            this.mCaliHeightLb.Controls.Add(this.mCaliTiltDown);
            this.mCaliHeightLb.Controls.Add(this.mCaliTiltUp);
            this.mCaliHeightLb.Controls.Add(this.mCaliHeightDown);
            this.mCaliHeightLb.Controls.Add(this.mCaliHeightUp);
            this.mCaliHeightLb.Controls.Add(this.mCaliFov);
            this.mCaliHeightLb.Controls.Add(this.mCaliFovLb);
            this.mCaliHeightLb.Controls.Add(this.mCaliRoll);
            this.mCaliHeightLb.Controls.Add(this.mCaliRollLb);
            this.mCaliHeightLb.Controls.Add(this.mCaliTilt);
            this.mCaliHeightLb.Controls.Add(this.mCaliTiltLb);
            this.mCaliHeightLb.Controls.Add(this.mCaliHeight);
            this.mCaliHeightLb.Controls.Add(this.mCaliHLb);
            this.mCaliHeightLb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCaliHeightLb.Location = new System.Drawing.Point(3, 33);
            this.mCaliHeightLb.Name = "mCaliHeightLb";
            this.mCaliHeightLb.Size = new System.Drawing.Size(194, 362);
            this.mCaliHeightLb.TabIndex = 5;
            // 
            // mCaliRestoreBn
            // 
            this.mCaliRestoreBn.Location = new System.Drawing.Point(93, 320);
            this.mCaliRestoreBn.Name = "mCaliRestoreBn";
            this.mCaliRestoreBn.Size = new System.Drawing.Size(93, 25);
            this.mCaliRestoreBn.TabIndex = 16;
            this.mCaliRestoreBn.Text = "&Restore Default";
            this.mCaliRestoreBn.UseVisualStyleBackColor = true;
            this.mCaliRestoreBn.Click += new System.EventHandler(this.mCaliRestoreBn_Click);
            // 
            // mCaliFovDown
            // 
            this.mCaliFovDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliFovDown.BackgroundImage")));
            this.mCaliFovDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliFovDown.Location = new System.Drawing.Point(154, 129);
            this.mCaliFovDown.Name = "mCaliFovDown";
            this.mCaliFovDown.Size = new System.Drawing.Size(32, 24);
            this.mCaliFovDown.TabIndex = 15;
            this.mCaliFovDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mCaliFovDown.UseVisualStyleBackColor = true;
            this.mCaliFovDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliFovDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliFovUp
            // 
            this.mCaliFovUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliFovUp.BackgroundImage")));
            this.mCaliFovUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliFovUp.Location = new System.Drawing.Point(116, 129);
            this.mCaliFovUp.Name = "mCaliFovUp";
            this.mCaliFovUp.Size = new System.Drawing.Size(32, 24);
            this.mCaliFovUp.TabIndex = 14;
            this.mCaliFovUp.UseVisualStyleBackColor = true;
            this.mCaliFovUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliFovUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliRollDown
            // 
            this.mCaliRollDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliRollDown.BackgroundImage")));
            this.mCaliRollDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliRollDown.Location = new System.Drawing.Point(154, 82);
            this.mCaliRollDown.Name = "mCaliRollDown";
            this.mCaliRollDown.Size = new System.Drawing.Size(32, 24);
            this.mCaliRollDown.TabIndex = 13;
            this.mCaliRollDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mCaliRollDown.UseVisualStyleBackColor = true;
            this.mCaliRollDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliRollDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliRollUp
            // 
            this.mCaliRollUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliRollUp.BackgroundImage")));
            this.mCaliRollUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliRollUp.Location = new System.Drawing.Point(116, 82);
            this.mCaliRollUp.Name = "mCaliRollUp";
            this.mCaliRollUp.Size = new System.Drawing.Size(32, 24);
            this.mCaliRollUp.TabIndex = 12;
            this.mCaliRollUp.UseVisualStyleBackColor = true;
            this.mCaliRollUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliRollUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliTiltDown
            // 
            this.mCaliTiltDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliTiltDown.BackgroundImage")));
            this.mCaliTiltDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliTiltDown.Location = new System.Drawing.Point(154, 52);
            this.mCaliTiltDown.Name = "mCaliTiltDown";
            this.mCaliTiltDown.Size = new System.Drawing.Size(32, 24);
            this.mCaliTiltDown.TabIndex = 11;
            this.mCaliTiltDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mCaliTiltDown.UseVisualStyleBackColor = true;
            this.mCaliTiltDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliTiltDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliTiltUp
            // 
            this.mCaliTiltUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliTiltUp.BackgroundImage")));
            this.mCaliTiltUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliTiltUp.Location = new System.Drawing.Point(116, 52);
            this.mCaliTiltUp.Name = "mCaliTiltUp";
            this.mCaliTiltUp.Size = new System.Drawing.Size(32, 24);
            this.mCaliTiltUp.TabIndex = 10;
            this.mCaliTiltUp.UseVisualStyleBackColor = true;
            this.mCaliTiltUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliTiltUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliHeightDown
            // 
            this.mCaliHeightDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliHeightDown.BackgroundImage")));
            this.mCaliHeightDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliHeightDown.Location = new System.Drawing.Point(154, 23);
            this.mCaliHeightDown.Name = "mCaliHeightDown";
            this.mCaliHeightDown.Size = new System.Drawing.Size(32, 24);
            this.mCaliHeightDown.TabIndex = 9;
            this.mCaliHeightDown.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mCaliHeightDown.UseVisualStyleBackColor = true;
            this.mCaliHeightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliHeightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliHeightUp
            // 
            this.mCaliHeightUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCaliHeightUp.BackgroundImage")));
            this.mCaliHeightUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.mCaliHeightUp.Location = new System.Drawing.Point(116, 23);
            this.mCaliHeightUp.Name = "mCaliHeightUp";
            this.mCaliHeightUp.Size = new System.Drawing.Size(32, 24);
            this.mCaliHeightUp.TabIndex = 8;
            this.mCaliHeightUp.UseVisualStyleBackColor = true;
            this.mCaliHeightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onCaliBnDown);
            this.mCaliHeightUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.onCaliBnUp);
            // 
            // mCaliFov
            // 
            this.mCaliFov.Location = new System.Drawing.Point(77, 129);
            this.mCaliFov.Name = "mCaliFov";
            this.mCaliFov.ReadOnly = true;
            this.mCaliFov.Size = new System.Drawing.Size(33, 20);
            this.mCaliFov.TabIndex = 7;
            // 
            // mCaliFovLb
            // 
            this.mCaliFovLb.AutoSize = true;
            this.mCaliFovLb.Location = new System.Drawing.Point(5, 134);
            this.mCaliFovLb.Name = "mCaliFovLb";
            this.mCaliFovLb.Size = new System.Drawing.Size(73, 13);
            this.mCaliFovLb.TabIndex = 6;
            this.mCaliFovLb.Text = "FOV (degree):";
            // 
            // mCaliRoll
            // 
            this.mCaliRoll.Location = new System.Drawing.Point(77, 83);
            this.mCaliRoll.Name = "mCaliRoll";
            this.mCaliRoll.ReadOnly = true;
            this.mCaliRoll.Size = new System.Drawing.Size(33, 20);
            this.mCaliRoll.TabIndex = 5;
            // 
            // mCaliRollLb
            // 
            this.mCaliRollLb.AutoSize = true;
            this.mCaliRollLb.Location = new System.Drawing.Point(5, 89);
            this.mCaliRollLb.Name = "mCaliRollLb";
            this.mCaliRollLb.Size = new System.Drawing.Size(70, 13);
            this.mCaliRollLb.TabIndex = 4;
            this.mCaliRollLb.Text = "Roll (degree):";
            // 
            // mCaliTilt
            // 
            this.mCaliTilt.Location = new System.Drawing.Point(77, 53);
            this.mCaliTilt.Name = "mCaliTilt";
            this.mCaliTilt.ReadOnly = true;
            this.mCaliTilt.Size = new System.Drawing.Size(33, 20);
            this.mCaliTilt.TabIndex = 3;
            // 
            // mCaliTiltLb
            // 
            this.mCaliTiltLb.AutoSize = true;
            this.mCaliTiltLb.Location = new System.Drawing.Point(5, 59);
            this.mCaliTiltLb.Name = "mCaliTiltLb";
            this.mCaliTiltLb.Size = new System.Drawing.Size(66, 13);
            this.mCaliTiltLb.TabIndex = 2;
            this.mCaliTiltLb.Text = "Tilt (degree):";
            // 
            // mCaliHeight
            // 
            this.mCaliHeight.Location = new System.Drawing.Point(77, 23);
            this.mCaliHeight.Name = "mCaliHeight";
            this.mCaliHeight.ReadOnly = true;
            this.mCaliHeight.Size = new System.Drawing.Size(33, 20);
            this.mCaliHeight.TabIndex = 1;
            // 
            // mCaliHLb
            // 
            this.mCaliHLb.AutoSize = true;
            this.mCaliHLb.Location = new System.Drawing.Point(5, 28);
            this.mCaliHLb.Name = "mCaliHLb";
            this.mCaliHLb.Size = new System.Drawing.Size(58, 13);
            this.mCaliHLb.TabIndex = 0;
            this.mCaliHLb.Text = "Height (m):";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.mCaliPlayPauseBn, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.mCaliVideoContainerPl, 0, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(640, 398);
            this.tableLayoutPanel14.TabIndex = 3;
            // 
            // mCaliPlayPauseBn
            // 
            this.mCaliPlayPauseBn.BackgroundImage = global::VV.Properties.Resources.pause_video2;
            this.mCaliPlayPauseBn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.mCaliPlayPauseBn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCaliPlayPauseBn.Location = new System.Drawing.Point(0, 358);
            this.mCaliPlayPauseBn.Margin = new System.Windows.Forms.Padding(0);
            this.mCaliPlayPauseBn.Name = "mCaliPlayPauseBn";
            this.mCaliPlayPauseBn.Size = new System.Drawing.Size(640, 40);
            this.mCaliPlayPauseBn.TabIndex = 2;
            this.mCaliPlayPauseBn.UseVisualStyleBackColor = true;
            this.mCaliPlayPauseBn.Click += new System.EventHandler(this.mCaliPlayPauseBn_Click);
            // 
            // mCaliVideoContainerPl
            // 
            this.mCaliVideoContainerPl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCaliVideoContainerPl.Location = new System.Drawing.Point(3, 3);
            this.mCaliVideoContainerPl.Name = "mCaliVideoContainerPl";
            this.mCaliVideoContainerPl.Size = new System.Drawing.Size(634, 352);
            this.mCaliVideoContainerPl.TabIndex = 3;
            // 
            // mTabPageClassification
            // 
            this.mTabPageClassification.Controls.Add(this.tableLayoutPanel5);
            this.mTabPageClassification.Location = new System.Drawing.Point(4, 22);
            this.mTabPageClassification.Margin = new System.Windows.Forms.Padding(0);
            this.mTabPageClassification.Name = "mTabPageClassification";
            this.mTabPageClassification.Size = new System.Drawing.Size(846, 492);
            this.mTabPageClassification.TabIndex = 7;
            this.mTabPageClassification.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.panel7, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(846, 492);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(846, 80);
            this.panel6.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label21.Location = new System.Drawing.Point(97, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(156, 17);
            this.label21.TabIndex = 4;
            this.label21.Text = "Object Classification";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
            this.pictureBox4.Location = new System.Drawing.Point(22, 3);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(64, 64);
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.mClassRestoreBn);
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 83);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(840, 406);
            this.panel7.TabIndex = 3;
            // 
            // mClassRestoreBn
            // 
            this.mClassRestoreBn.Location = new System.Drawing.Point(660, 353);
            this.mClassRestoreBn.Name = "mClassRestoreBn";
            this.mClassRestoreBn.Size = new System.Drawing.Size(125, 25);
            this.mClassRestoreBn.TabIndex = 4;
            this.mClassRestoreBn.Text = "&Restore all to default";
            this.mClassRestoreBn.UseVisualStyleBackColor = true;
            this.mClassRestoreBn.Click += new System.EventHandler(this.mClassRestoreBn_Click);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.splitContainer1);
            this.panel10.Location = new System.Drawing.Point(48, 14);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(740, 333);
            this.panel10.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.mClassNewBn);
            this.splitContainer1.Panel1.Controls.Add(this.mClassDeleteBn);
            this.splitContainer1.Panel1.Controls.Add(this.mClassTable);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.mClassDetailPl);
            this.splitContainer1.Panel2.Controls.Add(this.mClassEditDetailBn);
            this.splitContainer1.Size = new System.Drawing.Size(740, 333);
            this.splitContainer1.SplitterDistance = 246;
            this.splitContainer1.TabIndex = 0;
            // 
            // mClassNewBn
            // 
            this.mClassNewBn.Location = new System.Drawing.Point(118, 299);
            this.mClassNewBn.Name = "mClassNewBn";
            this.mClassNewBn.Size = new System.Drawing.Size(56, 25);
            this.mClassNewBn.TabIndex = 2;
            this.mClassNewBn.Text = "&New";
            this.mClassNewBn.UseVisualStyleBackColor = true;
            this.mClassNewBn.Click += new System.EventHandler(this.mClassNewBn_Click);
            // 
            // mClassDeleteBn
            // 
            this.mClassDeleteBn.Location = new System.Drawing.Point(180, 299);
            this.mClassDeleteBn.Name = "mClassDeleteBn";
            this.mClassDeleteBn.Size = new System.Drawing.Size(63, 25);
            this.mClassDeleteBn.TabIndex = 1;
            this.mClassDeleteBn.Text = "&Delete";
            this.mClassDeleteBn.UseVisualStyleBackColor = true;
            this.mClassDeleteBn.Click += new System.EventHandler(this.mClassDeleteBn_Click);
            // 
            // mClassTable
            // 
            this.mClassTable.BackColor = System.Drawing.SystemColors.Info;
            this.mClassTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.mClassTable.FullRowSelect = true;
            this.mClassTable.GridLines = true;
            this.mClassTable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mClassTable.HideSelection = false;
            this.mClassTable.Location = new System.Drawing.Point(3, 3);
            this.mClassTable.MultiSelect = false;
            this.mClassTable.Name = "mClassTable";
            this.mClassTable.Size = new System.Drawing.Size(240, 289);
            this.mClassTable.TabIndex = 0;
            this.mClassTable.UseCompatibleStateImageBehavior = false;
            this.mClassTable.View = System.Windows.Forms.View.Details;
            this.mClassTable.SelectedIndexChanged += new System.EventHandler(this.mClassObjTable_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Filter";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Class Name";
            this.columnHeader2.Width = 172;
            // 
            // mClassDetailPl
            // 
            this.mClassDetailPl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mClassDetailPl.Controls.Add(this.mClassMaxSpeedLb);
            this.mClassDetailPl.Controls.Add(this.mClassMinSpeedLb);
            this.mClassDetailPl.Controls.Add(this.mClassMaxAreaLb);
            this.mClassDetailPl.Controls.Add(this.mClassMinAreaLb);
            this.mClassDetailPl.Controls.Add(this.mClassNameLb);
            this.mClassDetailPl.Controls.Add(this.label31);
            this.mClassDetailPl.Controls.Add(this.mClassFilterCb);
            this.mClassDetailPl.Controls.Add(this.label29);
            this.mClassDetailPl.Controls.Add(this.label30);
            this.mClassDetailPl.Controls.Add(this.label33);
            this.mClassDetailPl.Controls.Add(this.label12);
            this.mClassDetailPl.Controls.Add(this.label32);
            this.mClassDetailPl.Location = new System.Drawing.Point(3, 0);
            this.mClassDetailPl.Name = "mClassDetailPl";
            this.mClassDetailPl.Size = new System.Drawing.Size(484, 292);
            this.mClassDetailPl.TabIndex = 12;
            // 
            // mClassMaxSpeedLb
            // 
            this.mClassMaxSpeedLb.AutoSize = true;
            this.mClassMaxSpeedLb.Location = new System.Drawing.Point(253, 174);
            this.mClassMaxSpeedLb.Name = "mClassMaxSpeedLb";
            this.mClassMaxSpeedLb.Size = new System.Drawing.Size(33, 13);
            this.mClassMaxSpeedLb.TabIndex = 17;
            this.mClassMaxSpeedLb.Text = "value";
            // 
            // mClassMinSpeedLb
            // 
            this.mClassMinSpeedLb.AutoSize = true;
            this.mClassMinSpeedLb.Location = new System.Drawing.Point(253, 141);
            this.mClassMinSpeedLb.Name = "mClassMinSpeedLb";
            this.mClassMinSpeedLb.Size = new System.Drawing.Size(33, 13);
            this.mClassMinSpeedLb.TabIndex = 16;
            this.mClassMinSpeedLb.Text = "value";
            // 
            // mClassMaxAreaLb
            // 
            this.mClassMaxAreaLb.AutoSize = true;
            this.mClassMaxAreaLb.Location = new System.Drawing.Point(253, 109);
            this.mClassMaxAreaLb.Name = "mClassMaxAreaLb";
            this.mClassMaxAreaLb.Size = new System.Drawing.Size(33, 13);
            this.mClassMaxAreaLb.TabIndex = 15;
            this.mClassMaxAreaLb.Text = "value";
            // 
            // mClassMinAreaLb
            // 
            this.mClassMinAreaLb.AutoSize = true;
            this.mClassMinAreaLb.Location = new System.Drawing.Point(253, 79);
            this.mClassMinAreaLb.Name = "mClassMinAreaLb";
            this.mClassMinAreaLb.Size = new System.Drawing.Size(33, 13);
            this.mClassMinAreaLb.TabIndex = 14;
            this.mClassMinAreaLb.Text = "value";
            // 
            // mClassNameLb
            // 
            this.mClassNameLb.AutoSize = true;
            this.mClassNameLb.Location = new System.Drawing.Point(253, 50);
            this.mClassNameLb.Name = "mClassNameLb";
            this.mClassNameLb.Size = new System.Drawing.Size(33, 13);
            this.mClassNameLb.TabIndex = 13;
            this.mClassNameLb.Text = "value";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(24, 21);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 13);
            this.label31.TabIndex = 10;
            this.label31.Text = "Filter:";
            // 
            // mClassFilterCb
            // 
            this.mClassFilterCb.FormattingEnabled = true;
            this.mClassFilterCb.Items.AddRange(new object[] {
            "Include",
            "Exclude"});
            this.mClassFilterCb.Location = new System.Drawing.Point(251, 17);
            this.mClassFilterCb.Name = "mClassFilterCb";
            this.mClassFilterCb.Size = new System.Drawing.Size(115, 21);
            this.mClassFilterCb.TabIndex = 11;
            this.mClassFilterCb.Text = "Include";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(24, 50);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(38, 13);
            this.label29.TabIndex = 0;
            this.label29.Text = "Name:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(24, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(122, 13);
            this.label30.TabIndex = 2;
            this.label30.Text = "Min Area (meter square):";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(24, 174);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(95, 13);
            this.label33.TabIndex = 8;
            this.label33.Text = "Max Speed (km/h)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(125, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Max Area (meter square):";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(24, 141);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(92, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "Min Speed (km/h)";
            // 
            // mClassEditDetailBn
            // 
            this.mClassEditDetailBn.Location = new System.Drawing.Point(407, 299);
            this.mClassEditDetailBn.Name = "mClassEditDetailBn";
            this.mClassEditDetailBn.Size = new System.Drawing.Size(80, 25);
            this.mClassEditDetailBn.TabIndex = 12;
            this.mClassEditDetailBn.Text = "&Edit detail";
            this.mClassEditDetailBn.UseVisualStyleBackColor = true;
            this.mClassEditDetailBn.Click += new System.EventHandler(this.mClassEditDetailBn_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.mTabControlMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(854, 572);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mCancelBn);
            this.panel1.Controls.Add(this.mNextBn);
            this.panel1.Controls.Add(this.mBackBn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 521);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(848, 48);
            this.panel1.TabIndex = 2;
            // 
            // mCancelBn
            // 
            this.mCancelBn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelBn.Location = new System.Drawing.Point(741, 10);
            this.mCancelBn.Name = "mCancelBn";
            this.mCancelBn.Size = new System.Drawing.Size(98, 28);
            this.mCancelBn.TabIndex = 6;
            this.mCancelBn.Text = "Cancel";
            this.mCancelBn.UseVisualStyleBackColor = true;
            this.mCancelBn.Click += new System.EventHandler(this.onCancel);
            // 
            // mNextBn
            // 
            this.mNextBn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mNextBn.Location = new System.Drawing.Point(616, 10);
            this.mNextBn.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.mNextBn.Name = "mNextBn";
            this.mNextBn.Size = new System.Drawing.Size(98, 28);
            this.mNextBn.TabIndex = 5;
            this.mNextBn.Text = "Next >";
            this.mNextBn.UseVisualStyleBackColor = true;
            this.mNextBn.Click += new System.EventHandler(this.onNext);
            // 
            // mBackBn
            // 
            this.mBackBn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mBackBn.Location = new System.Drawing.Point(512, 10);
            this.mBackBn.Name = "mBackBn";
            this.mBackBn.Size = new System.Drawing.Size(98, 28);
            this.mBackBn.TabIndex = 4;
            this.mBackBn.Text = "< Back";
            this.mBackBn.UseVisualStyleBackColor = true;
            this.mBackBn.Click += new System.EventHandler(this.onBack);
            // 
            // mCaliTimer
            // 
            this.mCaliTimer.Interval = 10;
            this.mCaliTimer.Tick += new System.EventHandler(this.mCaliTimer_Tick);
            // 
            // mTipImgList
            // 
            this.mTipImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mTipImgList.ImageStream")));
            this.mTipImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.mTipImgList.Images.SetKeyName(0, "CamHeight.png");
            this.mTipImgList.Images.SetKeyName(1, "CamTilt.png");
            this.mTipImgList.Images.SetKeyName(2, "CamRoll.png");
            this.mTipImgList.Images.SetKeyName(3, "CamFOV.png");
            this.mTipImgList.Images.SetKeyName(4, "CamTilt.png");
            // 
            // FormAdvancedSettingWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 572);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormAdvancedSettingWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analytic Advanced Setting";
            this.Load += new System.EventHandler(this.onLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onClosing);
            this.mTabControlMain.ResumeLayout(false);
            this.mTabPageAdv.ResumeLayout(false);
            this.tableLayoutPanelProperties.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.mObjFilterPl.ResumeLayout(false);
            this.mObjFilterPl.PerformLayout();
            this.mTabPageCalibration.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.mCaliHeightLb.ResumeLayout(false);
            this.mCaliHeightLb.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.mTabPageClassification.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.mClassDetailPl.ResumeLayout(false);
            this.mClassDetailPl.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LanreTia.Modules.TabControlEx mTabControlMain;
        private TabPage mTabPageAdv;
        private TableLayoutPanel tableLayoutPanelProperties;
        private Panel panel2;
        private Label label7;
        private PictureBox pictureBox2;
        private Panel panel3;
        private RadioButton mObjFilterDisableBn;
        private RadioButton mObjFilterEnableBn;
        private Panel mObjFilterPl;
        private Label label2;
        private Button mObjClassSetupBn;
        private Button mCaliSetupBn;
        private Label label6;
        private Label label13;
        private TabPage mTabPageCalibration;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel4;
        private Label label17;
        private PictureBox pictureBox3;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel11;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label24;
        private Panel mCaliHeightLb;
        private TextBox mCaliFov;
        private Label mCaliFovLb;
        private TextBox mCaliRoll;
        private Label mCaliRollLb;
        private TextBox mCaliTilt;
        private Label mCaliTiltLb;
        private TextBox mCaliHeight;
        private Label mCaliHLb;
        private TableLayoutPanel tableLayoutPanel14;
        private Button mCaliPlayPauseBn;
        private Panel mCaliVideoContainerPl;
        private TabPage mTabPageClassification;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel6;
        private Label label21;
        private PictureBox pictureBox4;
        private Panel panel7;
        private Button mClassRestoreBn;
        private Panel panel10;
        private SplitContainer splitContainer1;
        private Button mClassNewBn;
        private Button mClassDeleteBn;
        private ListView mClassTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel mClassDetailPl;
        private Button mClassEditDetailBn;
        private Label label31;
        private ComboBox mClassFilterCb;
        private Label label29;
        private Label label30;
        private Label label33;
        private Label label12;
        private Label label32;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button mCancelBn;
        private Button mNextBn;
        private Button mBackBn;
        private Button mCaliHeightDown;
        private Button mCaliHeightUp;
        private Button mCaliFovDown;
        private Button mCaliFovUp;
        private Button mCaliRollDown;
        private Button mCaliRollUp;
        private Button mCaliTiltDown;
        private Button mCaliTiltUp;
        private Timer mCaliTimer;
        private Label mClassMaxSpeedLb;
        private Label mClassMinSpeedLb;
        private Label mClassMaxAreaLb;
        private Label mClassMinAreaLb;
        private Label mClassNameLb;
        private Button mCaliRestoreBn;
        private ImageList mTipImgList;
    }
}
