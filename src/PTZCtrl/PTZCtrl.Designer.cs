namespace PTZCtrl
{
    partial class PTZCtrl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTZCtrl));
            this.ptzTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.arrowImageList = new System.Windows.Forms.ImageList(this.components);
            this.camNameCBB = new System.Windows.Forms.ComboBox();
            this.magnifyImageList = new System.Windows.Forms.ImageList(this.components);
            this.settingsImageList = new System.Windows.Forms.ImageList(this.components);
            this.secondPanel = new System.Windows.Forms.TableLayoutPanel();
            this.presetPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Preset = new System.Windows.Forms.GroupBox();
            this.ptzLargePanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.Settings = new System.Windows.Forms.GroupBox();
            this.settingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.TiltTKB = new System.Windows.Forms.TrackBar();
            this.PanTKB = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.additionalGRB = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.patrolPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.StopPatrolBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.overallPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Preset.SuspendLayout();
            this.ptzLargePanel.SuspendLayout();
            this.Settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TiltTKB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanTKB)).BeginInit();
            this.additionalGRB.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.overallPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptzTablePanel
            // 
            this.ptzTablePanel.ColumnCount = 3;
            this.ptzTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ptzTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ptzTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.ptzTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptzTablePanel.Location = new System.Drawing.Point(0, 25);
            this.ptzTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.ptzTablePanel.Name = "ptzTablePanel";
            this.ptzTablePanel.RowCount = 3;
            this.ptzTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ptzTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ptzTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ptzTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ptzTablePanel.Size = new System.Drawing.Size(162, 135);
            this.ptzTablePanel.TabIndex = 0;
            this.ptzTablePanel.MouseLeave += new System.EventHandler(this.ptzTablePanel_MouseLeave);
            this.ptzTablePanel.MouseHover += new System.EventHandler(this.ptzTablePanel_MouseHover);
            this.ptzTablePanel.SizeChanged += new System.EventHandler(this.ptzTablePanel_SizeChanged);
            // 
            // arrowImageList
            // 
            this.arrowImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("arrowImageList.ImageStream")));
            this.arrowImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.arrowImageList.Images.SetKeyName(0, "uparrow.gif");
            this.arrowImageList.Images.SetKeyName(1, "downarrow.gif");
            this.arrowImageList.Images.SetKeyName(2, "leftarrow.gif");
            this.arrowImageList.Images.SetKeyName(3, "rightarrow.gif");
            // 
            // camNameCBB
            // 
            this.camNameCBB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.camNameCBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camNameCBB.FormattingEnabled = true;
            this.camNameCBB.Location = new System.Drawing.Point(0, 0);
            this.camNameCBB.Margin = new System.Windows.Forms.Padding(0);
            this.camNameCBB.Name = "camNameCBB";
            this.camNameCBB.Size = new System.Drawing.Size(162, 23);
            this.camNameCBB.TabIndex = 1;
            this.toolTip1.SetToolTip(this.camNameCBB, "Window name");
            this.camNameCBB.SelectedIndexChanged += new System.EventHandler(this.camNameCBB_SelectedIndexChanged);
            // 
            // magnifyImageList
            // 
            this.magnifyImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("magnifyImageList.ImageStream")));
            this.magnifyImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.magnifyImageList.Images.SetKeyName(0, "mglassminus.gif");
            this.magnifyImageList.Images.SetKeyName(1, "mglassplus.gif");
            // 
            // settingsImageList
            // 
            this.settingsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("settingsImageList.ImageStream")));
            this.settingsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.settingsImageList.Images.SetKeyName(0, "auto.gif");
            this.settingsImageList.Images.SetKeyName(1, "config.bmp");
            this.settingsImageList.Images.SetKeyName(2, "plus.gif");
            this.settingsImageList.Images.SetKeyName(3, "minus.gif");
            this.settingsImageList.Images.SetKeyName(4, "closeiris.gif");
            this.settingsImageList.Images.SetKeyName(5, "openiris.gif");
            this.settingsImageList.Images.SetKeyName(6, "focusfar.gif");
            this.settingsImageList.Images.SetKeyName(7, "focusnear.gif");
            // 
            // secondPanel
            // 
            this.secondPanel.ColumnCount = 4;
            this.secondPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.secondPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.secondPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.secondPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.secondPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondPanel.Location = new System.Drawing.Point(0, 160);
            this.secondPanel.Margin = new System.Windows.Forms.Padding(0);
            this.secondPanel.Name = "secondPanel";
            this.secondPanel.RowCount = 1;
            this.secondPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.secondPanel.Size = new System.Drawing.Size(162, 45);
            this.secondPanel.TabIndex = 2;
            this.secondPanel.Resize += new System.EventHandler(this.secondPanel_Resize);
            // 
            // presetPanel
            // 
            this.presetPanel.ColumnCount = 4;
            this.presetPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.Location = new System.Drawing.Point(20, 25);
            this.presetPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.presetPanel.Name = "presetPanel";
            this.presetPanel.RowCount = 4;
            this.presetPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.presetPanel.Size = new System.Drawing.Size(146, 156);
            this.presetPanel.TabIndex = 3;
            // 
            // Preset
            // 
            this.Preset.Controls.Add(this.presetPanel);
            this.Preset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Preset.Location = new System.Drawing.Point(165, 4);
            this.Preset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Preset.Name = "Preset";
            this.Preset.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Preset.Size = new System.Drawing.Size(182, 197);
            this.Preset.TabIndex = 4;
            this.Preset.TabStop = false;
            this.Preset.Text = "Preset";
            // 
            // ptzLargePanel
            // 
            this.ptzLargePanel.ColumnCount = 1;
            this.ptzLargePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ptzLargePanel.Controls.Add(this.secondPanel, 0, 2);
            this.ptzLargePanel.Controls.Add(this.camNameCBB, 0, 0);
            this.ptzLargePanel.Controls.Add(this.ptzTablePanel, 0, 1);
            this.ptzLargePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptzLargePanel.Location = new System.Drawing.Point(0, 0);
            this.ptzLargePanel.Margin = new System.Windows.Forms.Padding(0);
            this.ptzLargePanel.Name = "ptzLargePanel";
            this.ptzLargePanel.RowCount = 3;
            this.ptzLargePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.ptzLargePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.ptzLargePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.ptzLargePanel.Size = new System.Drawing.Size(162, 205);
            this.ptzLargePanel.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(254, 45);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(60, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(243, 17);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(71, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(241, 105);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(80, 20);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // Settings
            // 
            this.Settings.Controls.Add(this.settingsPanel);
            this.Settings.Controls.Add(this.TiltTKB);
            this.Settings.Controls.Add(this.PanTKB);
            this.Settings.Controls.Add(this.label2);
            this.Settings.Controls.Add(this.label1);
            this.Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Settings.Location = new System.Drawing.Point(353, 4);
            this.Settings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Settings.Name = "Settings";
            this.Settings.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Settings.Size = new System.Drawing.Size(271, 197);
            this.Settings.TabIndex = 6;
            this.Settings.TabStop = false;
            this.Settings.Text = "Settings";
            this.Settings.SizeChanged += new System.EventHandler(this.Settings_SizeChanged);
            // 
            // settingsPanel
            // 
            this.settingsPanel.ColumnCount = 3;
            this.settingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.settingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.settingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.settingsPanel.Location = new System.Drawing.Point(27, 120);
            this.settingsPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.RowCount = 2;
            this.settingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.settingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.settingsPanel.Size = new System.Drawing.Size(159, 61);
            this.settingsPanel.TabIndex = 4;
            // 
            // TiltTKB
            // 
            this.TiltTKB.Location = new System.Drawing.Point(103, 62);
            this.TiltTKB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TiltTKB.Maximum = 4;
            this.TiltTKB.Name = "TiltTKB";
            this.TiltTKB.Size = new System.Drawing.Size(148, 45);
            this.TiltTKB.TabIndex = 3;
            this.TiltTKB.Value = 2;
            this.TiltTKB.Scroll += new System.EventHandler(this.TiltTKB_Scroll);
            // 
            // PanTKB
            // 
            this.PanTKB.Location = new System.Drawing.Point(103, 25);
            this.PanTKB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PanTKB.Maximum = 4;
            this.PanTKB.Name = "PanTKB";
            this.PanTKB.Size = new System.Drawing.Size(148, 45);
            this.PanTKB.TabIndex = 2;
            this.PanTKB.Value = 2;
            this.PanTKB.Scroll += new System.EventHandler(this.PanTKB_Scroll);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tilt speed";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pan speed";
            // 
            // additionalGRB
            // 
            this.additionalGRB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.additionalGRB.Controls.Add(this.tableLayoutPanel4);
            this.additionalGRB.Location = new System.Drawing.Point(630, 4);
            this.additionalGRB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.additionalGRB.Name = "additionalGRB";
            this.additionalGRB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.additionalGRB.Size = new System.Drawing.Size(374, 197);
            this.additionalGRB.TabIndex = 7;
            this.additionalGRB.TabStop = false;
            this.additionalGRB.Text = "Additional";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.patrolPanel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(368, 175);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // patrolPanel
            // 
            this.patrolPanel.ColumnCount = 4;
            this.patrolPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.patrolPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.patrolPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.patrolPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.patrolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.patrolPanel.Location = new System.Drawing.Point(3, 4);
            this.patrolPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolPanel.Name = "patrolPanel";
            this.patrolPanel.RowCount = 1;
            this.patrolPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.patrolPanel.Size = new System.Drawing.Size(362, 85);
            this.patrolPanel.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel5.Controls.Add(this.StopPatrolBtn, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 109);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(362, 63);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // StopPatrolBtn
            // 
            this.StopPatrolBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StopPatrolBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopPatrolBtn.Location = new System.Drawing.Point(111, 4);
            this.StopPatrolBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.StopPatrolBtn.Name = "StopPatrolBtn";
            this.StopPatrolBtn.Padding = new System.Windows.Forms.Padding(5);
            this.StopPatrolBtn.Size = new System.Drawing.Size(138, 55);
            this.StopPatrolBtn.TabIndex = 1;
            this.StopPatrolBtn.Text = "Stop Patrol";
            this.StopPatrolBtn.UseVisualStyleBackColor = true;
            this.StopPatrolBtn.Click += new System.EventHandler(this.StopPatrolBtn_Click);
            // 
            // overallPanel
            // 
            this.overallPanel.ColumnCount = 4;
            this.overallPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.1194F));
            this.overallPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.70647F));
            this.overallPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.56219F));
            this.overallPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.61194F));
            this.overallPanel.Controls.Add(this.ptzLargePanel, 0, 0);
            this.overallPanel.Controls.Add(this.additionalGRB, 3, 0);
            this.overallPanel.Controls.Add(this.Preset, 1, 0);
            this.overallPanel.Controls.Add(this.Settings, 2, 0);
            this.overallPanel.Location = new System.Drawing.Point(3, 4);
            this.overallPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.overallPanel.Name = "overallPanel";
            this.overallPanel.RowCount = 1;
            this.overallPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.overallPanel.Size = new System.Drawing.Size(1007, 205);
            this.overallPanel.TabIndex = 8;
            this.overallPanel.MouseLeave += new System.EventHandler(this.overallPanel_MouseLeave);
            this.overallPanel.MouseHover += new System.EventHandler(this.overallPanel_MouseHover);
            // 
            // PTZCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.overallPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PTZCtrl";
            this.Size = new System.Drawing.Size(1011, 218);
            this.Preset.ResumeLayout(false);
            this.ptzLargePanel.ResumeLayout(false);
            this.Settings.ResumeLayout(false);
            this.Settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TiltTKB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanTKB)).EndInit();
            this.additionalGRB.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.overallPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel ptzTablePanel;
        private System.Windows.Forms.ImageList arrowImageList;
        private System.Windows.Forms.ComboBox camNameCBB;
        private System.Windows.Forms.ImageList magnifyImageList;
        private System.Windows.Forms.ImageList settingsImageList;
        private System.Windows.Forms.TableLayoutPanel secondPanel;
        private System.Windows.Forms.TableLayoutPanel presetPanel;
        private System.Windows.Forms.GroupBox Preset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox Settings;
        private System.Windows.Forms.TrackBar TiltTKB;
        private System.Windows.Forms.TrackBar PanTKB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel settingsPanel;
        private System.Windows.Forms.GroupBox additionalGRB;
        private System.Windows.Forms.Button StopPatrolBtn;
        private System.Windows.Forms.TableLayoutPanel patrolPanel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TableLayoutPanel ptzLargePanel;
        private System.Windows.Forms.TableLayoutPanel overallPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
    }
}
