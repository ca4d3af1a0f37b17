namespace VV {
    partial class RemoteEventLogForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.export_BTN = new System.Windows.Forms.Button();
            this.body = new System.Windows.Forms.GroupBox();
            this.pageGroupBox = new System.Windows.Forms.GroupBox();
            this.btnExportAllPages = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.reloadBtn = new System.Windows.Forms.Button();
            this.startPlaybackBtn = new System.Windows.Forms.Button();
            this.nextBtn = new System.Windows.Forms.Button();
            this.prevBtn = new System.Windows.Forms.Button();
            this.goBtn = new System.Windows.Forms.Button();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.enterPageLabel = new System.Windows.Forms.Label();
            this.dataTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.alarm = new System.Windows.Forms.TabPage();
            this.alarmListView = new DoubleBufferedListView();
            this.alarm_date = new System.Windows.Forms.ColumnHeader();
            this.alarm_time = new System.Windows.Forms.ColumnHeader();
            this.alarm_alarm = new System.Windows.Forms.ColumnHeader();
            this.alarm_event = new System.Windows.Forms.ColumnHeader();
            this.alarm_action = new System.Windows.Forms.ColumnHeader();
            this.motionDetection = new System.Windows.Forms.TabPage();
            this.motionDetectionListView = new DoubleBufferedListView();
            this.motionDetectionDate = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionTime = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionMotion = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionState = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionLicensePlateInList = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionLicensePlate = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionLicensePlateAlias = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionAction = new System.Windows.Forms.ColumnHeader();
            this.motionDetectionVaInfoNum = new System.Windows.Forms.ColumnHeader();
            this.videoLoss = new System.Windows.Forms.TabPage();
            this.videoLossListView = new DoubleBufferedListView();
            this.videoLossDate = new System.Windows.Forms.ColumnHeader();
            this.videoLossTime = new System.Windows.Forms.ColumnHeader();
            this.videoLossVideoloss = new System.Windows.Forms.ColumnHeader();
            this.videoLossState = new System.Windows.Forms.ColumnHeader();
            this.videoLossAction = new System.Windows.Forms.ColumnHeader();
            this.diskFull = new System.Windows.Forms.TabPage();
            this.diskFullListView = new DoubleBufferedListView();
            this.diskFullDate = new System.Windows.Forms.ColumnHeader();
            this.diskFullTime = new System.Windows.Forms.ColumnHeader();
            this.diskFullDiskStatus = new System.Windows.Forms.ColumnHeader();
            this.diskFullAction = new System.Windows.Forms.ColumnHeader();
            this.systemFailure = new System.Windows.Forms.TabPage();
            this.systemFailureListView = new DoubleBufferedListView();
            this.systemFailureDate = new System.Windows.Forms.ColumnHeader();
            this.systemFailureTime = new System.Windows.Forms.ColumnHeader();
            this.systemFailureComponentFailure = new System.Windows.Forms.ColumnHeader();
            this.systemFailureAction = new System.Windows.Forms.ColumnHeader();
            this.systemTamper = new System.Windows.Forms.TabPage();
            this.systemTamperListView = new DoubleBufferedListView();
            this.systemTemperDate = new System.Windows.Forms.ColumnHeader();
            this.systemTemperTime = new System.Windows.Forms.ColumnHeader();
            this.systemTemperStatus = new System.Windows.Forms.ColumnHeader();
            this.systemTemperAction = new System.Windows.Forms.ColumnHeader();
            this.armDisarmInputTamper = new System.Windows.Forms.TabPage();
            this.armDisarmInputTamperListView = new DoubleBufferedListView();
            this.armDisarmInputTamperDate = new System.Windows.Forms.ColumnHeader();
            this.armDisarmInputTamperTime = new System.Windows.Forms.ColumnHeader();
            this.armDisarmInputTamperStatus = new System.Windows.Forms.ColumnHeader();
            this.armDisarmInputTamperAction = new System.Windows.Forms.ColumnHeader();
            this.securitySwitchTamper = new System.Windows.Forms.TabPage();
            this.securitySwitchTamperListView = new DoubleBufferedListView();
            this.securitySwitchTamperDate = new System.Windows.Forms.ColumnHeader();
            this.securitySwitchTamperTime = new System.Windows.Forms.ColumnHeader();
            this.securitySwitchTamperStatus = new System.Windows.Forms.ColumnHeader();
            this.securitySwitchTamperAction = new System.Windows.Forms.ColumnHeader();
            this.powerFailure = new System.Windows.Forms.TabPage();
            this.powerFailureListView = new DoubleBufferedListView();
            this.powerFailureDate = new System.Windows.Forms.ColumnHeader();
            this.powerFailureTime = new System.Windows.Forms.ColumnHeader();
            this.powerFailureStatus = new System.Windows.Forms.ColumnHeader();
            this.powerFailureAction = new System.Windows.Forms.ColumnHeader();
            this.connection = new System.Windows.Forms.TabPage();
            this.connectionListView = new DoubleBufferedListView();
            this.connectionDate = new System.Windows.Forms.ColumnHeader();
            this.connectionTime = new System.Windows.Forms.ColumnHeader();
            this.connectionAccessmedia = new System.Windows.Forms.ColumnHeader();
            this.connectionType = new System.Windows.Forms.ColumnHeader();
            this.connectionIP = new System.Windows.Forms.ColumnHeader();
            this.connectionStatus = new System.Windows.Forms.ColumnHeader();
            this.connectionUsername = new System.Windows.Forms.ColumnHeader();
            this.systemSettings = new System.Windows.Forms.TabPage();
            this.systemSettingsListView = new DoubleBufferedListView();
            this.systemSettingsDate = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsTime = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsAccessmedia = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsIP = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsUpdatedSettings = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsSensors = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsState = new System.Windows.Forms.ColumnHeader();
            this.systemSettingsUsername = new System.Windows.Forms.ColumnHeader();
            this.userOperation = new System.Windows.Forms.TabPage();
            this.userOperationListView = new DoubleBufferedListView();
            this.userOperationDate = new System.Windows.Forms.ColumnHeader();
            this.userOperationTime = new System.Windows.Forms.ColumnHeader();
            this.userOperationAcessMedia = new System.Windows.Forms.ColumnHeader();
            this.userOperationIP = new System.Windows.Forms.ColumnHeader();
            this.userOperationActivity = new System.Windows.Forms.ColumnHeader();
            this.userOperationUsername = new System.Windows.Forms.ColumnHeader();
            this.hddAvailable = new System.Windows.Forms.TabPage();
            this.hddAvailableListView = new DoubleBufferedListView();
            this.hddAvailableDate = new System.Windows.Forms.ColumnHeader();
            this.hddAvailableTime = new System.Windows.Forms.ColumnHeader();
            this.hddAvailableComponetFailure = new System.Windows.Forms.ColumnHeader();
            this.hddAvailableAction = new System.Windows.Forms.ColumnHeader();
            this.guardExpiredTabPage = new System.Windows.Forms.TabPage();
            this.quardExpiredListView = new DoubleBufferedListView();
            this.guardExpiredDate = new System.Windows.Forms.ColumnHeader();
            this.guardExpiredTime = new System.Windows.Forms.ColumnHeader();
            this.guardExpiredStatus = new System.Windows.Forms.ColumnHeader();
            this.guardExpiredAction = new System.Windows.Forms.ColumnHeader();
            this.systemRestart = new System.Windows.Forms.TabPage();
            this.systemRestartListView = new DoubleBufferedListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPageNetworkLoss = new System.Windows.Forms.TabPage();
            this.nlListView = new DoubleBufferedListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.remoteEventLogFilterCtrl = new RemoteEventLogFilterCtrl();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.body.SuspendLayout();
            this.pageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.dataTableLayoutPanel.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.alarm.SuspendLayout();
            this.motionDetection.SuspendLayout();
            this.videoLoss.SuspendLayout();
            this.diskFull.SuspendLayout();
            this.systemFailure.SuspendLayout();
            this.systemTamper.SuspendLayout();
            this.armDisarmInputTamper.SuspendLayout();
            this.securitySwitchTamper.SuspendLayout();
            this.powerFailure.SuspendLayout();
            this.connection.SuspendLayout();
            this.systemSettings.SuspendLayout();
            this.userOperation.SuspendLayout();
            this.hddAvailable.SuspendLayout();
            this.guardExpiredTabPage.SuspendLayout();
            this.systemRestart.SuspendLayout();
            this.tabPageNetworkLoss.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // export_BTN
            // 
            this.export_BTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.export_BTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.export_BTN.FlatAppearance.BorderSize = 0;
            this.export_BTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.export_BTN.Location = new System.Drawing.Point(669, 18);
            this.export_BTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.export_BTN.Name = "export_BTN";
            this.export_BTN.Size = new System.Drawing.Size(106, 40);
            this.export_BTN.TabIndex = 3;
            this.export_BTN.Text = "Export only this page...";
            this.export_BTN.UseVisualStyleBackColor = true;
            this.export_BTN.Click += new System.EventHandler(this.export_BTN_Click);
            // 
            // body
            // 
            this.body.Controls.Add(this.pageGroupBox);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 624);
            this.body.Margin = new System.Windows.Forms.Padding(0);
            this.body.Name = "body";
            this.body.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.body.Size = new System.Drawing.Size(934, 88);
            this.body.TabIndex = 2;
            this.body.TabStop = false;
            // 
            // pageGroupBox
            // 
            this.pageGroupBox.Controls.Add(this.btnExportAllPages);
            this.pageGroupBox.Controls.Add(this.label3);
            this.pageGroupBox.Controls.Add(this.export_BTN);
            this.pageGroupBox.Controls.Add(this.reloadBtn);
            this.pageGroupBox.Controls.Add(this.startPlaybackBtn);
            this.pageGroupBox.Controls.Add(this.nextBtn);
            this.pageGroupBox.Controls.Add(this.prevBtn);
            this.pageGroupBox.Controls.Add(this.goBtn);
            this.pageGroupBox.Controls.Add(this.numericUpDown);
            this.pageGroupBox.Controls.Add(this.enterPageLabel);
            this.pageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageGroupBox.Location = new System.Drawing.Point(3, 21);
            this.pageGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pageGroupBox.Name = "pageGroupBox";
            this.pageGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pageGroupBox.Size = new System.Drawing.Size(928, 63);
            this.pageGroupBox.TabIndex = 0;
            this.pageGroupBox.TabStop = false;
            // 
            // btnExportAllPages
            // 
            this.btnExportAllPages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnExportAllPages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportAllPages.FlatAppearance.BorderSize = 0;
            this.btnExportAllPages.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnExportAllPages.Location = new System.Drawing.Point(781, 18);
            this.btnExportAllPages.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportAllPages.Name = "btnExportAllPages";
            this.btnExportAllPages.Size = new System.Drawing.Size(106, 40);
            this.btnExportAllPages.TabIndex = 6;
            this.btnExportAllPages.Text = "Export all pages...";
            this.btnExportAllPages.UseVisualStyleBackColor = true;
            this.btnExportAllPages.Click += new System.EventHandler(this.btnExportAllPages_Click);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(529, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 35);
            this.label3.TabIndex = 5;
            this.label3.Text = "Tools:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // reloadBtn
            // 
            this.reloadBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.reloadBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reloadBtn.FlatAppearance.BorderSize = 0;
            this.reloadBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.reloadBtn.Location = new System.Drawing.Point(463, 18);
            this.reloadBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reloadBtn.Name = "reloadBtn";
            this.reloadBtn.Size = new System.Drawing.Size(65, 40);
            this.reloadBtn.TabIndex = 4;
            this.reloadBtn.Text = "Reload";
            this.reloadBtn.UseVisualStyleBackColor = true;
            this.reloadBtn.Click += new System.EventHandler(this.reloadBtn_Click);
            // 
            // startPlaybackBtn
            // 
            this.startPlaybackBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.startPlaybackBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startPlaybackBtn.FlatAppearance.BorderSize = 0;
            this.startPlaybackBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.startPlaybackBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.startPlaybackBtn.Location = new System.Drawing.Point(598, 18);
            this.startPlaybackBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.startPlaybackBtn.Name = "startPlaybackBtn";
            this.startPlaybackBtn.Size = new System.Drawing.Size(65, 40);
            this.startPlaybackBtn.TabIndex = 3;
            this.startPlaybackBtn.Text = "Playback";
            this.startPlaybackBtn.UseVisualStyleBackColor = true;
            this.startPlaybackBtn.Click += new System.EventHandler(this.startPlaybackBtn_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nextBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nextBtn.FlatAppearance.BorderSize = 0;
            this.nextBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.nextBtn.Location = new System.Drawing.Point(392, 18);
            this.nextBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(65, 40);
            this.nextBtn.TabIndex = 3;
            this.nextBtn.Text = "Next >";
            this.nextBtn.UseVisualStyleBackColor = true;
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // prevBtn
            // 
            this.prevBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.prevBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.prevBtn.FlatAppearance.BorderSize = 0;
            this.prevBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.prevBtn.Location = new System.Drawing.Point(321, 18);
            this.prevBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.prevBtn.Name = "prevBtn";
            this.prevBtn.Size = new System.Drawing.Size(65, 40);
            this.prevBtn.TabIndex = 2;
            this.prevBtn.Text = "< Back";
            this.prevBtn.UseVisualStyleBackColor = true;
            this.prevBtn.Click += new System.EventHandler(this.prevBtn_Click);
            // 
            // goBtn
            // 
            this.goBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.goBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.goBtn.FlatAppearance.BorderSize = 0;
            this.goBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.goBtn.Location = new System.Drawing.Point(250, 18);
            this.goBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.goBtn.Name = "goBtn";
            this.goBtn.Size = new System.Drawing.Size(65, 40);
            this.goBtn.TabIndex = 1;
            this.goBtn.Text = "Go";
            this.goBtn.UseVisualStyleBackColor = true;
            this.goBtn.Click += new System.EventHandler(this.go_button_Click);
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(192, 29);
            this.numericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(57, 24);
            this.numericUpDown.TabIndex = 0;
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_KeyPress);
            // 
            // enterPageLabel
            // 
            this.enterPageLabel.AutoEllipsis = true;
            this.enterPageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enterPageLabel.Location = new System.Drawing.Point(24, 31);
            this.enterPageLabel.Name = "enterPageLabel";
            this.enterPageLabel.Size = new System.Drawing.Size(166, 18);
            this.enterPageLabel.TabIndex = 0;
            this.enterPageLabel.Text = "Enter page number:";
            this.enterPageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.enterPageLabel.Click += new System.EventHandler(this.enterPageLabel_Click);
            // 
            // dataTableLayoutPanel
            // 
            this.dataTableLayoutPanel.ColumnCount = 1;
            this.dataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataTableLayoutPanel.Controls.Add(this.statusBar, 0, 2);
            this.dataTableLayoutPanel.Controls.Add(this.TabControl, 0, 1);
            this.dataTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTableLayoutPanel.Location = new System.Drawing.Point(0, 88);
            this.dataTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataTableLayoutPanel.Name = "dataTableLayoutPanel";
            this.dataTableLayoutPanel.RowCount = 3;
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.dataTableLayoutPanel.Size = new System.Drawing.Size(934, 536);
            this.dataTableLayoutPanel.TabIndex = 0;
            // 
            // statusBar
            // 
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar1,
            this.statusLabel1,
            this.pageToolStripStatusLabel});
            this.statusBar.Location = new System.Drawing.Point(0, 506);
            this.statusBar.Name = "statusBar";
            this.statusBar.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusBar.Size = new System.Drawing.Size(934, 30);
            this.statusBar.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 24);
            this.progressBar1.Visible = false;
            // 
            // statusLabel1
            // 
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(0, 25);
            // 
            // pageToolStripStatusLabel
            // 
            this.pageToolStripStatusLabel.Name = "pageToolStripStatusLabel";
            this.pageToolStripStatusLabel.Size = new System.Drawing.Size(917, 25);
            this.pageToolStripStatusLabel.Spring = true;
            this.pageToolStripStatusLabel.Text = "Page";
            this.pageToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.alarm);
            this.TabControl.Controls.Add(this.motionDetection);
            this.TabControl.Controls.Add(this.videoLoss);
            this.TabControl.Controls.Add(this.diskFull);
            this.TabControl.Controls.Add(this.systemFailure);
            this.TabControl.Controls.Add(this.systemTamper);
            this.TabControl.Controls.Add(this.armDisarmInputTamper);
            this.TabControl.Controls.Add(this.securitySwitchTamper);
            this.TabControl.Controls.Add(this.powerFailure);
            this.TabControl.Controls.Add(this.connection);
            this.TabControl.Controls.Add(this.systemSettings);
            this.TabControl.Controls.Add(this.userOperation);
            this.TabControl.Controls.Add(this.hddAvailable);
            this.TabControl.Controls.Add(this.guardExpiredTabPage);
            this.TabControl.Controls.Add(this.systemRestart);
            this.TabControl.Controls.Add(this.tabPageNetworkLoss);
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl.Location = new System.Drawing.Point(3, 4);
            this.TabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TabControl.Multiline = true;
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(928, 498);
            this.TabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.TabControl.TabIndex = 1;
            this.TabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl_Selected);
            // 
            // alarm
            // 
            this.alarm.Controls.Add(this.alarmListView);
            this.alarm.Location = new System.Drawing.Point(4, 50);
            this.alarm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.alarm.Name = "alarm";
            this.alarm.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.alarm.Size = new System.Drawing.Size(920, 444);
            this.alarm.TabIndex = 0;
            this.alarm.Tag = "3";
            this.alarm.Text = "Alarm";
            this.alarm.UseVisualStyleBackColor = true;
            // 
            // alarmListView
            // 
            this.alarmListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.alarm_date,
            this.alarm_time,
            this.alarm_alarm,
            this.alarm_event,
            this.alarm_action});
            this.alarmListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmListView.FullRowSelect = true;
            this.alarmListView.GridLines = true;
            this.alarmListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.alarmListView.Location = new System.Drawing.Point(3, 4);
            this.alarmListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.alarmListView.Name = "alarmListView";
            this.alarmListView.Size = new System.Drawing.Size(914, 436);
            this.alarmListView.TabIndex = 0;
            this.alarmListView.UseCompatibleStateImageBehavior = false;
            this.alarmListView.View = System.Windows.Forms.View.Details;
            this.alarmListView.Click += new System.EventHandler(this.ListView_Click);
            this.alarmListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // alarm_date
            // 
            this.alarm_date.Tag = "Date";
            this.alarm_date.Text = "Date";
            this.alarm_date.Width = 83;
            // 
            // alarm_time
            // 
            this.alarm_time.Tag = "Time";
            this.alarm_time.Text = "Time";
            this.alarm_time.Width = 105;
            // 
            // alarm_alarm
            // 
            this.alarm_alarm.Tag = "Alarm";
            this.alarm_alarm.Text = "Alarm";
            this.alarm_alarm.Width = 98;
            // 
            // alarm_event
            // 
            this.alarm_event.Tag = "Event";
            this.alarm_event.Text = "Event";
            this.alarm_event.Width = 169;
            // 
            // alarm_action
            // 
            this.alarm_action.Tag = "Action";
            this.alarm_action.Text = "Action";
            this.alarm_action.Width = 176;
            // 
            // motionDetection
            // 
            this.motionDetection.Controls.Add(this.motionDetectionListView);
            this.motionDetection.Location = new System.Drawing.Point(4, 50);
            this.motionDetection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.motionDetection.Name = "motionDetection";
            this.motionDetection.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.motionDetection.Size = new System.Drawing.Size(920, 444);
            this.motionDetection.TabIndex = 1;
            this.motionDetection.Tag = "4";
            this.motionDetection.Text = "Video Analytic/Motion";
            this.motionDetection.UseVisualStyleBackColor = true;
            // 
            // motionDetectionListView
            // 
            this.motionDetectionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.motionDetectionDate,
            this.motionDetectionTime,
            this.motionDetectionMotion,
            this.motionDetectionState,
            this.motionDetectionLicensePlateInList,
            this.motionDetectionLicensePlate,
            this.motionDetectionLicensePlateAlias,
            this.motionDetectionAction,
            this.motionDetectionVaInfoNum});
            this.motionDetectionListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.motionDetectionListView.FullRowSelect = true;
            this.motionDetectionListView.GridLines = true;
            this.motionDetectionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.motionDetectionListView.Location = new System.Drawing.Point(3, 4);
            this.motionDetectionListView.Margin = new System.Windows.Forms.Padding(0);
            this.motionDetectionListView.Name = "motionDetectionListView";
            this.motionDetectionListView.Size = new System.Drawing.Size(914, 436);
            this.motionDetectionListView.TabIndex = 1;
            this.motionDetectionListView.UseCompatibleStateImageBehavior = false;
            this.motionDetectionListView.View = System.Windows.Forms.View.Details;
            this.motionDetectionListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.motionDetectionListView_ColumnWidthChanging);
            this.motionDetectionListView.Click += new System.EventHandler(this.ListView_Click);
            this.motionDetectionListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // motionDetectionDate
            // 
            this.motionDetectionDate.Tag = "Date";
            this.motionDetectionDate.Text = "Date";
            this.motionDetectionDate.Width = 83;
            // 
            // motionDetectionTime
            // 
            this.motionDetectionTime.Tag = "Time";
            this.motionDetectionTime.Text = "Time";
            this.motionDetectionTime.Width = 105;
            // 
            // motionDetectionMotion
            // 
            this.motionDetectionMotion.Tag = "Motion";
            this.motionDetectionMotion.Text = "Camera";
            // 
            // motionDetectionState
            // 
            this.motionDetectionState.Tag = "State";
            this.motionDetectionState.Text = "State";
            this.motionDetectionState.Width = 150;
            // 
            // motionDetectionLicensePlateInList
            // 
            this.motionDetectionLicensePlateInList.Text = "In List";
            // 
            // motionDetectionLicensePlate
            // 
            this.motionDetectionLicensePlate.Tag = "LicensePlate";
            this.motionDetectionLicensePlate.Text = "License Plate / Features";
            this.motionDetectionLicensePlate.Width = 100;
            // 
            // motionDetectionLicensePlateAlias
            // 
            this.motionDetectionLicensePlateAlias.Text = "Alias";
            this.motionDetectionLicensePlateAlias.Width = 100;
            // 
            // motionDetectionAction
            // 
            this.motionDetectionAction.Tag = "Action";
            this.motionDetectionAction.Text = "Action";
            this.motionDetectionAction.Width = 220;
            // 
            // motionDetectionVaInfoNum
            // 
            this.motionDetectionVaInfoNum.Tag = "VaInfoNum";
            this.motionDetectionVaInfoNum.Text = "Area/Line";
            this.motionDetectionVaInfoNum.Width = 100;
            // 
            // videoLoss
            // 
            this.videoLoss.Controls.Add(this.videoLossListView);
            this.videoLoss.Location = new System.Drawing.Point(4, 50);
            this.videoLoss.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoLoss.Name = "videoLoss";
            this.videoLoss.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoLoss.Size = new System.Drawing.Size(920, 444);
            this.videoLoss.TabIndex = 2;
            this.videoLoss.Tag = "5";
            this.videoLoss.Text = "Video Loss";
            this.videoLoss.UseVisualStyleBackColor = true;
            // 
            // videoLossListView
            // 
            this.videoLossListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.videoLossDate,
            this.videoLossTime,
            this.videoLossVideoloss,
            this.videoLossState,
            this.videoLossAction});
            this.videoLossListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoLossListView.FullRowSelect = true;
            this.videoLossListView.GridLines = true;
            this.videoLossListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.videoLossListView.Location = new System.Drawing.Point(3, 4);
            this.videoLossListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoLossListView.Name = "videoLossListView";
            this.videoLossListView.Size = new System.Drawing.Size(914, 436);
            this.videoLossListView.TabIndex = 2;
            this.videoLossListView.UseCompatibleStateImageBehavior = false;
            this.videoLossListView.View = System.Windows.Forms.View.Details;
            this.videoLossListView.Click += new System.EventHandler(this.ListView_Click);
            this.videoLossListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // videoLossDate
            // 
            this.videoLossDate.Tag = "Date";
            this.videoLossDate.Text = "Date";
            this.videoLossDate.Width = 83;
            // 
            // videoLossTime
            // 
            this.videoLossTime.Tag = "Time";
            this.videoLossTime.Text = "Time";
            this.videoLossTime.Width = 105;
            // 
            // videoLossVideoloss
            // 
            this.videoLossVideoloss.Tag = "Video Loss";
            this.videoLossVideoloss.Text = "Video Loss";
            this.videoLossVideoloss.Width = 98;
            // 
            // videoLossState
            // 
            this.videoLossState.Tag = "State";
            this.videoLossState.Text = "State";
            this.videoLossState.Width = 127;
            // 
            // videoLossAction
            // 
            this.videoLossAction.Tag = "Action";
            this.videoLossAction.Text = "Action";
            this.videoLossAction.Width = 205;
            // 
            // diskFull
            // 
            this.diskFull.Controls.Add(this.diskFullListView);
            this.diskFull.Location = new System.Drawing.Point(4, 50);
            this.diskFull.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.diskFull.Name = "diskFull";
            this.diskFull.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.diskFull.Size = new System.Drawing.Size(920, 444);
            this.diskFull.TabIndex = 13;
            this.diskFull.Tag = "6";
            this.diskFull.Text = "Disk Full";
            this.diskFull.UseVisualStyleBackColor = true;
            // 
            // diskFullListView
            // 
            this.diskFullListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.diskFullDate,
            this.diskFullTime,
            this.diskFullDiskStatus,
            this.diskFullAction});
            this.diskFullListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diskFullListView.FullRowSelect = true;
            this.diskFullListView.GridLines = true;
            this.diskFullListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.diskFullListView.Location = new System.Drawing.Point(3, 4);
            this.diskFullListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.diskFullListView.Name = "diskFullListView";
            this.diskFullListView.Size = new System.Drawing.Size(914, 436);
            this.diskFullListView.TabIndex = 3;
            this.diskFullListView.UseCompatibleStateImageBehavior = false;
            this.diskFullListView.View = System.Windows.Forms.View.Details;
            // 
            // diskFullDate
            // 
            this.diskFullDate.Tag = "Date";
            this.diskFullDate.Text = "Date";
            this.diskFullDate.Width = 88;
            // 
            // diskFullTime
            // 
            this.diskFullTime.Tag = "Time";
            this.diskFullTime.Text = "Time";
            this.diskFullTime.Width = 115;
            // 
            // diskFullDiskStatus
            // 
            this.diskFullDiskStatus.Tag = "Disk Status";
            this.diskFullDiskStatus.Text = "Disk Status";
            this.diskFullDiskStatus.Width = 138;
            // 
            // diskFullAction
            // 
            this.diskFullAction.Tag = "Action";
            this.diskFullAction.Text = "Action";
            this.diskFullAction.Width = 170;
            // 
            // systemFailure
            // 
            this.systemFailure.Controls.Add(this.systemFailureListView);
            this.systemFailure.Location = new System.Drawing.Point(4, 50);
            this.systemFailure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemFailure.Name = "systemFailure";
            this.systemFailure.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemFailure.Size = new System.Drawing.Size(920, 444);
            this.systemFailure.TabIndex = 4;
            this.systemFailure.Tag = "7";
            this.systemFailure.Text = "System Failure";
            this.systemFailure.UseVisualStyleBackColor = true;
            // 
            // systemFailureListView
            // 
            this.systemFailureListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.systemFailureDate,
            this.systemFailureTime,
            this.systemFailureComponentFailure,
            this.systemFailureAction});
            this.systemFailureListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemFailureListView.FullRowSelect = true;
            this.systemFailureListView.GridLines = true;
            this.systemFailureListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.systemFailureListView.HideSelection = false;
            this.systemFailureListView.LabelEdit = true;
            this.systemFailureListView.LabelWrap = false;
            this.systemFailureListView.Location = new System.Drawing.Point(3, 4);
            this.systemFailureListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemFailureListView.Name = "systemFailureListView";
            this.systemFailureListView.Size = new System.Drawing.Size(914, 436);
            this.systemFailureListView.TabIndex = 4;
            this.systemFailureListView.Tag = "4";
            this.systemFailureListView.UseCompatibleStateImageBehavior = false;
            this.systemFailureListView.View = System.Windows.Forms.View.Details;
            // 
            // systemFailureDate
            // 
            this.systemFailureDate.Tag = "Date";
            this.systemFailureDate.Text = "Date";
            this.systemFailureDate.Width = 83;
            // 
            // systemFailureTime
            // 
            this.systemFailureTime.Tag = "Time";
            this.systemFailureTime.Text = "Time";
            this.systemFailureTime.Width = 136;
            // 
            // systemFailureComponentFailure
            // 
            this.systemFailureComponentFailure.Tag = "Component Failure";
            this.systemFailureComponentFailure.Text = "Component Failure";
            this.systemFailureComponentFailure.Width = 172;
            // 
            // systemFailureAction
            // 
            this.systemFailureAction.Tag = "Action";
            this.systemFailureAction.Text = "Action";
            this.systemFailureAction.Width = 254;
            // 
            // systemTamper
            // 
            this.systemTamper.Controls.Add(this.systemTamperListView);
            this.systemTamper.Location = new System.Drawing.Point(4, 50);
            this.systemTamper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemTamper.Name = "systemTamper";
            this.systemTamper.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemTamper.Size = new System.Drawing.Size(920, 444);
            this.systemTamper.TabIndex = 5;
            this.systemTamper.Tag = "9";
            this.systemTamper.Text = "System Tamper";
            this.systemTamper.UseVisualStyleBackColor = true;
            // 
            // systemTamperListView
            // 
            this.systemTamperListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.systemTemperDate,
            this.systemTemperTime,
            this.systemTemperStatus,
            this.systemTemperAction});
            this.systemTamperListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemTamperListView.FullRowSelect = true;
            this.systemTamperListView.GridLines = true;
            this.systemTamperListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.systemTamperListView.HideSelection = false;
            this.systemTamperListView.LabelEdit = true;
            this.systemTamperListView.LabelWrap = false;
            this.systemTamperListView.Location = new System.Drawing.Point(3, 4);
            this.systemTamperListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemTamperListView.Name = "systemTamperListView";
            this.systemTamperListView.Size = new System.Drawing.Size(914, 436);
            this.systemTamperListView.TabIndex = 5;
            this.systemTamperListView.Tag = "4";
            this.systemTamperListView.UseCompatibleStateImageBehavior = false;
            this.systemTamperListView.View = System.Windows.Forms.View.Details;
            this.systemTamperListView.Click += new System.EventHandler(this.ListView_Click);
            this.systemTamperListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // systemTemperDate
            // 
            this.systemTemperDate.Tag = "Date";
            this.systemTemperDate.Text = "Date";
            this.systemTemperDate.Width = 83;
            // 
            // systemTemperTime
            // 
            this.systemTemperTime.Tag = "Time";
            this.systemTemperTime.Text = "Time";
            this.systemTemperTime.Width = 136;
            // 
            // systemTemperStatus
            // 
            this.systemTemperStatus.Tag = "Status";
            this.systemTemperStatus.Text = "Status";
            this.systemTemperStatus.Width = 172;
            // 
            // systemTemperAction
            // 
            this.systemTemperAction.Tag = "Action";
            this.systemTemperAction.Text = "Action";
            this.systemTemperAction.Width = 254;
            // 
            // armDisarmInputTamper
            // 
            this.armDisarmInputTamper.Controls.Add(this.armDisarmInputTamperListView);
            this.armDisarmInputTamper.Location = new System.Drawing.Point(4, 50);
            this.armDisarmInputTamper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.armDisarmInputTamper.Name = "armDisarmInputTamper";
            this.armDisarmInputTamper.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.armDisarmInputTamper.Size = new System.Drawing.Size(920, 444);
            this.armDisarmInputTamper.TabIndex = 6;
            this.armDisarmInputTamper.Tag = "11";
            this.armDisarmInputTamper.Text = "Arm Disarm Tamper";
            this.armDisarmInputTamper.UseVisualStyleBackColor = true;
            // 
            // armDisarmInputTamperListView
            // 
            this.armDisarmInputTamperListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.armDisarmInputTamperDate,
            this.armDisarmInputTamperTime,
            this.armDisarmInputTamperStatus,
            this.armDisarmInputTamperAction});
            this.armDisarmInputTamperListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.armDisarmInputTamperListView.FullRowSelect = true;
            this.armDisarmInputTamperListView.GridLines = true;
            this.armDisarmInputTamperListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.armDisarmInputTamperListView.HideSelection = false;
            this.armDisarmInputTamperListView.LabelEdit = true;
            this.armDisarmInputTamperListView.LabelWrap = false;
            this.armDisarmInputTamperListView.Location = new System.Drawing.Point(3, 4);
            this.armDisarmInputTamperListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.armDisarmInputTamperListView.Name = "armDisarmInputTamperListView";
            this.armDisarmInputTamperListView.Size = new System.Drawing.Size(914, 436);
            this.armDisarmInputTamperListView.TabIndex = 6;
            this.armDisarmInputTamperListView.Tag = "4";
            this.armDisarmInputTamperListView.UseCompatibleStateImageBehavior = false;
            this.armDisarmInputTamperListView.View = System.Windows.Forms.View.Details;
            this.armDisarmInputTamperListView.Click += new System.EventHandler(this.ListView_Click);
            this.armDisarmInputTamperListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // armDisarmInputTamperDate
            // 
            this.armDisarmInputTamperDate.Tag = "Date";
            this.armDisarmInputTamperDate.Text = "Date";
            this.armDisarmInputTamperDate.Width = 83;
            // 
            // armDisarmInputTamperTime
            // 
            this.armDisarmInputTamperTime.Tag = "Time";
            this.armDisarmInputTamperTime.Text = "Time";
            this.armDisarmInputTamperTime.Width = 136;
            // 
            // armDisarmInputTamperStatus
            // 
            this.armDisarmInputTamperStatus.Tag = "Status";
            this.armDisarmInputTamperStatus.Text = "Status";
            this.armDisarmInputTamperStatus.Width = 160;
            // 
            // armDisarmInputTamperAction
            // 
            this.armDisarmInputTamperAction.Tag = "Action";
            this.armDisarmInputTamperAction.Text = "Action";
            this.armDisarmInputTamperAction.Width = 257;
            // 
            // securitySwitchTamper
            // 
            this.securitySwitchTamper.Controls.Add(this.securitySwitchTamperListView);
            this.securitySwitchTamper.Location = new System.Drawing.Point(4, 50);
            this.securitySwitchTamper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.securitySwitchTamper.Name = "securitySwitchTamper";
            this.securitySwitchTamper.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.securitySwitchTamper.Size = new System.Drawing.Size(920, 444);
            this.securitySwitchTamper.TabIndex = 7;
            this.securitySwitchTamper.Tag = "12";
            this.securitySwitchTamper.Text = "Security Switch Tamper";
            this.securitySwitchTamper.UseVisualStyleBackColor = true;
            // 
            // securitySwitchTamperListView
            // 
            this.securitySwitchTamperListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.securitySwitchTamperDate,
            this.securitySwitchTamperTime,
            this.securitySwitchTamperStatus,
            this.securitySwitchTamperAction});
            this.securitySwitchTamperListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.securitySwitchTamperListView.FullRowSelect = true;
            this.securitySwitchTamperListView.GridLines = true;
            this.securitySwitchTamperListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.securitySwitchTamperListView.HideSelection = false;
            this.securitySwitchTamperListView.LabelEdit = true;
            this.securitySwitchTamperListView.LabelWrap = false;
            this.securitySwitchTamperListView.Location = new System.Drawing.Point(3, 4);
            this.securitySwitchTamperListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.securitySwitchTamperListView.Name = "securitySwitchTamperListView";
            this.securitySwitchTamperListView.Size = new System.Drawing.Size(914, 436);
            this.securitySwitchTamperListView.TabIndex = 7;
            this.securitySwitchTamperListView.Tag = "4";
            this.securitySwitchTamperListView.UseCompatibleStateImageBehavior = false;
            this.securitySwitchTamperListView.View = System.Windows.Forms.View.Details;
            this.securitySwitchTamperListView.Click += new System.EventHandler(this.ListView_Click);
            this.securitySwitchTamperListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            // 
            // securitySwitchTamperDate
            // 
            this.securitySwitchTamperDate.Tag = "Date";
            this.securitySwitchTamperDate.Text = "Date";
            this.securitySwitchTamperDate.Width = 83;
            // 
            // securitySwitchTamperTime
            // 
            this.securitySwitchTamperTime.Tag = "Time";
            this.securitySwitchTamperTime.Text = "Time";
            this.securitySwitchTamperTime.Width = 136;
            // 
            // securitySwitchTamperStatus
            // 
            this.securitySwitchTamperStatus.Tag = "Status";
            this.securitySwitchTamperStatus.Text = "Status";
            this.securitySwitchTamperStatus.Width = 159;
            // 
            // securitySwitchTamperAction
            // 
            this.securitySwitchTamperAction.Tag = "Action";
            this.securitySwitchTamperAction.Text = "Action";
            this.securitySwitchTamperAction.Width = 232;
            // 
            // powerFailure
            // 
            this.powerFailure.Controls.Add(this.powerFailureListView);
            this.powerFailure.Location = new System.Drawing.Point(4, 50);
            this.powerFailure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.powerFailure.Name = "powerFailure";
            this.powerFailure.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.powerFailure.Size = new System.Drawing.Size(920, 444);
            this.powerFailure.TabIndex = 8;
            this.powerFailure.Tag = "8";
            this.powerFailure.Text = "Power Failure";
            this.powerFailure.UseVisualStyleBackColor = true;
            // 
            // powerFailureListView
            // 
            this.powerFailureListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.powerFailureDate,
            this.powerFailureTime,
            this.powerFailureStatus,
            this.powerFailureAction});
            this.powerFailureListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerFailureListView.FullRowSelect = true;
            this.powerFailureListView.GridLines = true;
            this.powerFailureListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.powerFailureListView.HideSelection = false;
            this.powerFailureListView.LabelEdit = true;
            this.powerFailureListView.LabelWrap = false;
            this.powerFailureListView.Location = new System.Drawing.Point(3, 4);
            this.powerFailureListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.powerFailureListView.Name = "powerFailureListView";
            this.powerFailureListView.Size = new System.Drawing.Size(914, 436);
            this.powerFailureListView.TabIndex = 8;
            this.powerFailureListView.Tag = "4";
            this.powerFailureListView.UseCompatibleStateImageBehavior = false;
            this.powerFailureListView.View = System.Windows.Forms.View.Details;
            // 
            // powerFailureDate
            // 
            this.powerFailureDate.Tag = "Date";
            this.powerFailureDate.Text = "Date";
            this.powerFailureDate.Width = 83;
            // 
            // powerFailureTime
            // 
            this.powerFailureTime.Tag = "Time";
            this.powerFailureTime.Text = "Time";
            this.powerFailureTime.Width = 136;
            // 
            // powerFailureStatus
            // 
            this.powerFailureStatus.Tag = "Status";
            this.powerFailureStatus.Text = "Status";
            this.powerFailureStatus.Width = 172;
            // 
            // powerFailureAction
            // 
            this.powerFailureAction.Tag = "Action";
            this.powerFailureAction.Text = "Action";
            this.powerFailureAction.Width = 254;
            // 
            // connection
            // 
            this.connection.Controls.Add(this.connectionListView);
            this.connection.Location = new System.Drawing.Point(4, 50);
            this.connection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.connection.Name = "connection";
            this.connection.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.connection.Size = new System.Drawing.Size(920, 444);
            this.connection.TabIndex = 9;
            this.connection.Tag = "0";
            this.connection.Text = "Connection";
            this.connection.UseVisualStyleBackColor = true;
            // 
            // connectionListView
            // 
            this.connectionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.connectionDate,
            this.connectionTime,
            this.connectionAccessmedia,
            this.connectionType,
            this.connectionIP,
            this.connectionStatus,
            this.connectionUsername});
            this.connectionListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionListView.FullRowSelect = true;
            this.connectionListView.GridLines = true;
            this.connectionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.connectionListView.HideSelection = false;
            this.connectionListView.LabelEdit = true;
            this.connectionListView.LabelWrap = false;
            this.connectionListView.Location = new System.Drawing.Point(3, 4);
            this.connectionListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.connectionListView.Name = "connectionListView";
            this.connectionListView.Size = new System.Drawing.Size(914, 436);
            this.connectionListView.TabIndex = 9;
            this.connectionListView.Tag = "4";
            this.connectionListView.UseCompatibleStateImageBehavior = false;
            this.connectionListView.View = System.Windows.Forms.View.Details;
            // 
            // connectionDate
            // 
            this.connectionDate.Tag = "Date";
            this.connectionDate.Text = "Date";
            this.connectionDate.Width = 83;
            // 
            // connectionTime
            // 
            this.connectionTime.Tag = "Time";
            this.connectionTime.Text = "Time";
            this.connectionTime.Width = 72;
            // 
            // connectionAccessmedia
            // 
            this.connectionAccessmedia.Tag = "Access Media";
            this.connectionAccessmedia.Text = "Access Media";
            this.connectionAccessmedia.Width = 78;
            // 
            // connectionType
            // 
            this.connectionType.Tag = "Type";
            this.connectionType.Text = "Type";
            this.connectionType.Width = 180;
            // 
            // connectionIP
            // 
            this.connectionIP.Tag = "IP";
            this.connectionIP.Text = "IP";
            this.connectionIP.Width = 93;
            // 
            // connectionStatus
            // 
            this.connectionStatus.Tag = "Status";
            this.connectionStatus.Text = "Status";
            this.connectionStatus.Width = 130;
            // 
            // connectionUsername
            // 
            this.connectionUsername.Text = "Username";
            this.connectionUsername.Width = 100;
            // 
            // systemSettings
            // 
            this.systemSettings.Controls.Add(this.systemSettingsListView);
            this.systemSettings.Location = new System.Drawing.Point(4, 50);
            this.systemSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemSettings.Name = "systemSettings";
            this.systemSettings.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemSettings.Size = new System.Drawing.Size(920, 444);
            this.systemSettings.TabIndex = 10;
            this.systemSettings.Tag = "1";
            this.systemSettings.Text = "System Settings";
            this.systemSettings.UseVisualStyleBackColor = true;
            // 
            // systemSettingsListView
            // 
            this.systemSettingsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.systemSettingsDate,
            this.systemSettingsTime,
            this.systemSettingsAccessmedia,
            this.systemSettingsIP,
            this.systemSettingsUpdatedSettings,
            this.systemSettingsSensors,
            this.systemSettingsState,
            this.systemSettingsUsername});
            this.systemSettingsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemSettingsListView.FullRowSelect = true;
            this.systemSettingsListView.GridLines = true;
            this.systemSettingsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.systemSettingsListView.HideSelection = false;
            this.systemSettingsListView.LabelEdit = true;
            this.systemSettingsListView.LabelWrap = false;
            this.systemSettingsListView.Location = new System.Drawing.Point(3, 4);
            this.systemSettingsListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemSettingsListView.Name = "systemSettingsListView";
            this.systemSettingsListView.Size = new System.Drawing.Size(914, 436);
            this.systemSettingsListView.TabIndex = 10;
            this.systemSettingsListView.Tag = "4";
            this.systemSettingsListView.UseCompatibleStateImageBehavior = false;
            this.systemSettingsListView.View = System.Windows.Forms.View.Details;
            // 
            // systemSettingsDate
            // 
            this.systemSettingsDate.Tag = "Date";
            this.systemSettingsDate.Text = "Date";
            this.systemSettingsDate.Width = 83;
            // 
            // systemSettingsTime
            // 
            this.systemSettingsTime.Tag = "Time";
            this.systemSettingsTime.Text = "Time";
            this.systemSettingsTime.Width = 72;
            // 
            // systemSettingsAccessmedia
            // 
            this.systemSettingsAccessmedia.Tag = "Access Media";
            this.systemSettingsAccessmedia.Text = "Access Media";
            this.systemSettingsAccessmedia.Width = 80;
            // 
            // systemSettingsIP
            // 
            this.systemSettingsIP.Tag = "IP";
            this.systemSettingsIP.Text = "IP";
            this.systemSettingsIP.Width = 90;
            // 
            // systemSettingsUpdatedSettings
            // 
            this.systemSettingsUpdatedSettings.Tag = "Updated Settings";
            this.systemSettingsUpdatedSettings.Text = "Updated Settings";
            this.systemSettingsUpdatedSettings.Width = 109;
            // 
            // systemSettingsSensors
            // 
            this.systemSettingsSensors.Tag = "Sensors/Motion";
            this.systemSettingsSensors.Text = "Sensors/Motion";
            this.systemSettingsSensors.Width = 105;
            // 
            // systemSettingsState
            // 
            this.systemSettingsState.Tag = "State";
            this.systemSettingsState.Text = "State";
            // 
            // systemSettingsUsername
            // 
            this.systemSettingsUsername.Tag = "Username";
            this.systemSettingsUsername.Text = "Username";
            this.systemSettingsUsername.Width = 100;
            // 
            // userOperation
            // 
            this.userOperation.Controls.Add(this.userOperationListView);
            this.userOperation.Location = new System.Drawing.Point(4, 50);
            this.userOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userOperation.Name = "userOperation";
            this.userOperation.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userOperation.Size = new System.Drawing.Size(920, 444);
            this.userOperation.TabIndex = 11;
            this.userOperation.Tag = "2";
            this.userOperation.Text = "User Operation";
            this.userOperation.UseVisualStyleBackColor = true;
            // 
            // userOperationListView
            // 
            this.userOperationListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.userOperationDate,
            this.userOperationTime,
            this.userOperationAcessMedia,
            this.userOperationIP,
            this.userOperationActivity,
            this.userOperationUsername});
            this.userOperationListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userOperationListView.FullRowSelect = true;
            this.userOperationListView.GridLines = true;
            this.userOperationListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.userOperationListView.HideSelection = false;
            this.userOperationListView.LabelEdit = true;
            this.userOperationListView.LabelWrap = false;
            this.userOperationListView.Location = new System.Drawing.Point(3, 4);
            this.userOperationListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userOperationListView.Name = "userOperationListView";
            this.userOperationListView.Size = new System.Drawing.Size(914, 436);
            this.userOperationListView.TabIndex = 9;
            this.userOperationListView.Tag = "4";
            this.userOperationListView.UseCompatibleStateImageBehavior = false;
            this.userOperationListView.View = System.Windows.Forms.View.Details;
            // 
            // userOperationDate
            // 
            this.userOperationDate.Tag = "Date";
            this.userOperationDate.Text = "Date";
            this.userOperationDate.Width = 85;
            // 
            // userOperationTime
            // 
            this.userOperationTime.Tag = "Time";
            this.userOperationTime.Text = "Time";
            this.userOperationTime.Width = 85;
            // 
            // userOperationAcessMedia
            // 
            this.userOperationAcessMedia.Tag = "Access Media";
            this.userOperationAcessMedia.Text = "Access Media";
            this.userOperationAcessMedia.Width = 80;
            // 
            // userOperationIP
            // 
            this.userOperationIP.Tag = "IP";
            this.userOperationIP.Text = "IP";
            this.userOperationIP.Width = 130;
            // 
            // userOperationActivity
            // 
            this.userOperationActivity.Tag = "Activity";
            this.userOperationActivity.Text = "Activity";
            this.userOperationActivity.Width = 200;
            // 
            // userOperationUsername
            // 
            this.userOperationUsername.Tag = "Username";
            this.userOperationUsername.Text = "Username";
            this.userOperationUsername.Width = 154;
            // 
            // hddAvailable
            // 
            this.hddAvailable.Controls.Add(this.hddAvailableListView);
            this.hddAvailable.Location = new System.Drawing.Point(4, 50);
            this.hddAvailable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hddAvailable.Name = "hddAvailable";
            this.hddAvailable.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hddAvailable.Size = new System.Drawing.Size(920, 444);
            this.hddAvailable.TabIndex = 12;
            this.hddAvailable.Tag = "13";
            this.hddAvailable.Text = "HDD Lost/Error";
            this.hddAvailable.UseVisualStyleBackColor = true;
            // 
            // hddAvailableListView
            // 
            this.hddAvailableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hddAvailableDate,
            this.hddAvailableTime,
            this.hddAvailableComponetFailure,
            this.hddAvailableAction});
            this.hddAvailableListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hddAvailableListView.FullRowSelect = true;
            this.hddAvailableListView.GridLines = true;
            this.hddAvailableListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.hddAvailableListView.HideSelection = false;
            this.hddAvailableListView.LabelEdit = true;
            this.hddAvailableListView.LabelWrap = false;
            this.hddAvailableListView.Location = new System.Drawing.Point(3, 4);
            this.hddAvailableListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hddAvailableListView.Name = "hddAvailableListView";
            this.hddAvailableListView.Size = new System.Drawing.Size(914, 436);
            this.hddAvailableListView.TabIndex = 10;
            this.hddAvailableListView.Tag = "4";
            this.hddAvailableListView.UseCompatibleStateImageBehavior = false;
            this.hddAvailableListView.View = System.Windows.Forms.View.Details;
            // 
            // hddAvailableDate
            // 
            this.hddAvailableDate.Tag = "Date";
            this.hddAvailableDate.Text = "Date";
            this.hddAvailableDate.Width = 86;
            // 
            // hddAvailableTime
            // 
            this.hddAvailableTime.Tag = "Time";
            this.hddAvailableTime.Text = "Time";
            this.hddAvailableTime.Width = 127;
            // 
            // hddAvailableComponetFailure
            // 
            this.hddAvailableComponetFailure.Tag = "Component Failure";
            this.hddAvailableComponetFailure.Text = "Component Failure";
            this.hddAvailableComponetFailure.Width = 280;
            // 
            // hddAvailableAction
            // 
            this.hddAvailableAction.Tag = "Action";
            this.hddAvailableAction.Text = "Action";
            this.hddAvailableAction.Width = 250;
            // 
            // guardExpiredTabPage
            // 
            this.guardExpiredTabPage.Controls.Add(this.quardExpiredListView);
            this.guardExpiredTabPage.Location = new System.Drawing.Point(4, 50);
            this.guardExpiredTabPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.guardExpiredTabPage.Name = "guardExpiredTabPage";
            this.guardExpiredTabPage.Size = new System.Drawing.Size(920, 444);
            this.guardExpiredTabPage.TabIndex = 14;
            this.guardExpiredTabPage.Tag = "14";
            this.guardExpiredTabPage.Text = "Guard Expired";
            this.guardExpiredTabPage.UseVisualStyleBackColor = true;
            // 
            // quardExpiredListView
            // 
            this.quardExpiredListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.guardExpiredDate,
            this.guardExpiredTime,
            this.guardExpiredStatus,
            this.guardExpiredAction});
            this.quardExpiredListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quardExpiredListView.FullRowSelect = true;
            this.quardExpiredListView.GridLines = true;
            this.quardExpiredListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.quardExpiredListView.HideSelection = false;
            this.quardExpiredListView.LabelEdit = true;
            this.quardExpiredListView.LabelWrap = false;
            this.quardExpiredListView.Location = new System.Drawing.Point(0, 0);
            this.quardExpiredListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.quardExpiredListView.Name = "quardExpiredListView";
            this.quardExpiredListView.Size = new System.Drawing.Size(920, 444);
            this.quardExpiredListView.TabIndex = 11;
            this.quardExpiredListView.Tag = "4";
            this.quardExpiredListView.UseCompatibleStateImageBehavior = false;
            this.quardExpiredListView.View = System.Windows.Forms.View.Details;
            // 
            // guardExpiredDate
            // 
            this.guardExpiredDate.Tag = "Date";
            this.guardExpiredDate.Text = "Date";
            this.guardExpiredDate.Width = 86;
            // 
            // guardExpiredTime
            // 
            this.guardExpiredTime.Tag = "Time";
            this.guardExpiredTime.Text = "Time";
            this.guardExpiredTime.Width = 127;
            // 
            // guardExpiredStatus
            // 
            this.guardExpiredStatus.Tag = "Status";
            this.guardExpiredStatus.Text = "Status";
            this.guardExpiredStatus.Width = 231;
            // 
            // guardExpiredAction
            // 
            this.guardExpiredAction.Tag = "Action";
            this.guardExpiredAction.Text = "Action";
            this.guardExpiredAction.Width = 203;
            // 
            // systemRestart
            // 
            this.systemRestart.Controls.Add(this.systemRestartListView);
            this.systemRestart.Location = new System.Drawing.Point(4, 50);
            this.systemRestart.Name = "systemRestart";
            this.systemRestart.Size = new System.Drawing.Size(920, 444);
            this.systemRestart.TabIndex = 15;
            this.systemRestart.Tag = "10";
            this.systemRestart.Text = "System Restart";
            this.systemRestart.UseVisualStyleBackColor = true;
            // 
            // systemRestartListView
            // 
            this.systemRestartListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.systemRestartListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemRestartListView.FullRowSelect = true;
            this.systemRestartListView.GridLines = true;
            this.systemRestartListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.systemRestartListView.HideSelection = false;
            this.systemRestartListView.LabelEdit = true;
            this.systemRestartListView.LabelWrap = false;
            this.systemRestartListView.Location = new System.Drawing.Point(0, 0);
            this.systemRestartListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.systemRestartListView.Name = "systemRestartListView";
            this.systemRestartListView.Size = new System.Drawing.Size(920, 444);
            this.systemRestartListView.TabIndex = 5;
            this.systemRestartListView.Tag = "4";
            this.systemRestartListView.UseCompatibleStateImageBehavior = false;
            this.systemRestartListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "Date";
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "Time";
            this.columnHeader2.Text = "Time";
            this.columnHeader2.Width = 136;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Tag = "status";
            this.columnHeader3.Text = "Status";
            this.columnHeader3.Width = 172;
            // 
            // tabPageNetworkLoss
            // 
            this.tabPageNetworkLoss.Controls.Add(this.nlListView);
            this.tabPageNetworkLoss.Location = new System.Drawing.Point(4, 50);
            this.tabPageNetworkLoss.Name = "tabPageNetworkLoss";
            this.tabPageNetworkLoss.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNetworkLoss.Size = new System.Drawing.Size(920, 444);
            this.tabPageNetworkLoss.TabIndex = 16;
            this.tabPageNetworkLoss.Tag = "15";
            this.tabPageNetworkLoss.Text = "Network Loss";
            this.tabPageNetworkLoss.UseVisualStyleBackColor = true;
            // 
            // nlListView
            // 
            this.nlListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.nlListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nlListView.FullRowSelect = true;
            this.nlListView.GridLines = true;
            this.nlListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.nlListView.HideSelection = false;
            this.nlListView.LabelEdit = true;
            this.nlListView.LabelWrap = false;
            this.nlListView.Location = new System.Drawing.Point(3, 3);
            this.nlListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nlListView.Name = "nlListView";
            this.nlListView.Size = new System.Drawing.Size(914, 438);
            this.nlListView.TabIndex = 7;
            this.nlListView.Tag = "4";
            this.nlListView.UseCompatibleStateImageBehavior = false;
            this.nlListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Tag = "Date";
            this.columnHeader4.Text = "Date";
            this.columnHeader4.Width = 83;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Tag = "Time";
            this.columnHeader5.Text = "Time";
            this.columnHeader5.Width = 136;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Tag = "Status";
            this.columnHeader6.Text = "Status";
            this.columnHeader6.Width = 160;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Tag = "Action";
            this.columnHeader7.Text = "Action";
            this.columnHeader7.Width = 257;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            this.saveFileDialog.Filter = "Excel files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Help";
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.remoteEventLogFilterCtrl, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.dataTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.cancelBtn, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.body, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(934, 762);
            this.mainTableLayoutPanel.TabIndex = 6;
            // 
            // remoteEventLogFilterCtrl
            // 
            this.remoteEventLogFilterCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remoteEventLogFilterCtrl.Location = new System.Drawing.Point(0, 0);
            this.remoteEventLogFilterCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.remoteEventLogFilterCtrl.Name = "remoteEventLogFilterCtrl";
            this.remoteEventLogFilterCtrl.Size = new System.Drawing.Size(934, 88);
            this.remoteEventLogFilterCtrl.TabIndex = 0;
            this.remoteEventLogFilterCtrl.Visible = false;
            this.remoteEventLogFilterCtrl.Load += new System.EventHandler(this.remoteEventLogFilterCtrl_Load);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.cancelBtn.Location = new System.Drawing.Point(891, 716);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(40, 42);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.CancelBtnClick);
            // 
            // RemoteEventLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(934, 762);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RemoteEventLogForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Remote event log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.remoteEventLogForm_FormClosed);
            this.Shown += new System.EventHandler(this.RemoteEventLogForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.RemoteEventLogForm_VisibleChanged);
            this.body.ResumeLayout(false);
            this.pageGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.dataTableLayoutPanel.ResumeLayout(false);
            this.dataTableLayoutPanel.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.alarm.ResumeLayout(false);
            this.motionDetection.ResumeLayout(false);
            this.videoLoss.ResumeLayout(false);
            this.diskFull.ResumeLayout(false);
            this.systemFailure.ResumeLayout(false);
            this.systemTamper.ResumeLayout(false);
            this.armDisarmInputTamper.ResumeLayout(false);
            this.securitySwitchTamper.ResumeLayout(false);
            this.powerFailure.ResumeLayout(false);
            this.connection.ResumeLayout(false);
            this.systemSettings.ResumeLayout(false);
            this.userOperation.ResumeLayout(false);
            this.hddAvailable.ResumeLayout(false);
            this.guardExpiredTabPage.ResumeLayout(false);
            this.systemRestart.ResumeLayout(false);
            this.tabPageNetworkLoss.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox body;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage alarm;
        private System.Windows.Forms.TabPage motionDetection;
        private System.Windows.Forms.Button startPlaybackBtn;
        private System.Windows.Forms.Button cancelBtn;
        private DoubleBufferedListView alarmListView;
        private System.Windows.Forms.ColumnHeader alarm_date;
        private System.Windows.Forms.ColumnHeader alarm_time;
        private System.Windows.Forms.ColumnHeader alarm_alarm;
        private System.Windows.Forms.ColumnHeader alarm_event;
        private System.Windows.Forms.ColumnHeader alarm_action;
        private System.Windows.Forms.TabPage videoLoss;
        private System.Windows.Forms.TabPage systemFailure;
        private DoubleBufferedListView motionDetectionListView;
        private System.Windows.Forms.ColumnHeader motionDetectionDate;
        private System.Windows.Forms.ColumnHeader motionDetectionTime;
        private System.Windows.Forms.ColumnHeader motionDetectionMotion;
        private System.Windows.Forms.ColumnHeader motionDetectionState;
        private System.Windows.Forms.ColumnHeader motionDetectionVaInfoNum;
        private System.Windows.Forms.TabPage systemTamper;
        private System.Windows.Forms.TabPage armDisarmInputTamper;
        private System.Windows.Forms.TabPage securitySwitchTamper;
        private System.Windows.Forms.TabPage powerFailure;
        private System.Windows.Forms.TabPage connection;
        private System.Windows.Forms.TabPage systemSettings;
        private System.Windows.Forms.TabPage userOperation;
        private System.Windows.Forms.TabPage hddAvailable;
        private DoubleBufferedListView videoLossListView;
        private System.Windows.Forms.ColumnHeader videoLossDate;
        private System.Windows.Forms.ColumnHeader videoLossTime;
        private System.Windows.Forms.ColumnHeader videoLossVideoloss;
        private System.Windows.Forms.ColumnHeader videoLossState;
        private System.Windows.Forms.ColumnHeader videoLossAction;
        private System.Windows.Forms.GroupBox pageGroupBox;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Label enterPageLabel;
        private System.Windows.Forms.Button nextBtn;
        private System.Windows.Forms.Button prevBtn;
        private System.Windows.Forms.Button goBtn;
        private DoubleBufferedListView systemFailureListView;
        private System.Windows.Forms.ColumnHeader systemFailureDate;
        private System.Windows.Forms.ColumnHeader systemFailureTime;
        private System.Windows.Forms.ColumnHeader systemFailureComponentFailure;
        private System.Windows.Forms.ColumnHeader systemFailureAction;
        private DoubleBufferedListView systemTamperListView;
        private System.Windows.Forms.ColumnHeader systemTemperDate;
        private System.Windows.Forms.ColumnHeader systemTemperTime;
        private System.Windows.Forms.ColumnHeader systemTemperStatus;
        private System.Windows.Forms.ColumnHeader systemTemperAction;
        private DoubleBufferedListView armDisarmInputTamperListView;
        private System.Windows.Forms.ColumnHeader armDisarmInputTamperDate;
        private System.Windows.Forms.ColumnHeader armDisarmInputTamperTime;
        private System.Windows.Forms.ColumnHeader armDisarmInputTamperStatus;
        private System.Windows.Forms.ColumnHeader armDisarmInputTamperAction;
        private DoubleBufferedListView securitySwitchTamperListView;
        private System.Windows.Forms.ColumnHeader securitySwitchTamperDate;
        private System.Windows.Forms.ColumnHeader securitySwitchTamperTime;
        private System.Windows.Forms.ColumnHeader securitySwitchTamperStatus;
        private System.Windows.Forms.ColumnHeader securitySwitchTamperAction;
        private DoubleBufferedListView powerFailureListView;
        private System.Windows.Forms.ColumnHeader powerFailureDate;
        private System.Windows.Forms.ColumnHeader powerFailureTime;
        private System.Windows.Forms.ColumnHeader powerFailureStatus;
        private System.Windows.Forms.ColumnHeader powerFailureAction;
        private DoubleBufferedListView connectionListView;
        private System.Windows.Forms.ColumnHeader connectionDate;
        private System.Windows.Forms.ColumnHeader connectionTime;
        private System.Windows.Forms.ColumnHeader connectionAccessmedia;
        private System.Windows.Forms.ColumnHeader connectionType;
        private System.Windows.Forms.ColumnHeader connectionIP;
        private System.Windows.Forms.ColumnHeader connectionStatus;
        private DoubleBufferedListView systemSettingsListView;
        private System.Windows.Forms.ColumnHeader systemSettingsDate;
        private System.Windows.Forms.ColumnHeader systemSettingsTime;
        private System.Windows.Forms.ColumnHeader systemSettingsAccessmedia;
        private System.Windows.Forms.ColumnHeader systemSettingsIP;
        private System.Windows.Forms.ColumnHeader systemSettingsUpdatedSettings;
        private System.Windows.Forms.ColumnHeader systemSettingsSensors;
        private System.Windows.Forms.ColumnHeader systemSettingsState;
        private DoubleBufferedListView userOperationListView;
        private System.Windows.Forms.ColumnHeader userOperationDate;
        private System.Windows.Forms.ColumnHeader userOperationTime;
        private System.Windows.Forms.ColumnHeader userOperationAcessMedia;
        private System.Windows.Forms.ColumnHeader userOperationIP;
        private System.Windows.Forms.ColumnHeader userOperationActivity;
        private DoubleBufferedListView hddAvailableListView;
        private System.Windows.Forms.ColumnHeader hddAvailableDate;
        private System.Windows.Forms.ColumnHeader hddAvailableTime;
        private System.Windows.Forms.ColumnHeader hddAvailableComponetFailure;
        private System.Windows.Forms.ColumnHeader hddAvailableAction;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel pageToolStripStatusLabel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button reloadBtn;
        private System.Windows.Forms.TabPage diskFull;
        private DoubleBufferedListView diskFullListView;
        private System.Windows.Forms.ColumnHeader diskFullDate;
        private System.Windows.Forms.ColumnHeader diskFullTime;
        private System.Windows.Forms.ColumnHeader diskFullDiskStatus;
        private System.Windows.Forms.ColumnHeader diskFullAction;
        private System.Windows.Forms.ColumnHeader systemSettingsUsername;
        private System.Windows.Forms.Button export_BTN;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.TabPage guardExpiredTabPage;
        private DoubleBufferedListView quardExpiredListView;
        private System.Windows.Forms.ColumnHeader guardExpiredDate;
        private System.Windows.Forms.ColumnHeader guardExpiredTime;
        private System.Windows.Forms.ColumnHeader guardExpiredStatus;
        private System.Windows.Forms.ColumnHeader guardExpiredAction;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel dataTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader userOperationUsername;
        private System.Windows.Forms.ColumnHeader connectionUsername;
        private System.Windows.Forms.TabPage systemRestart;
        private DoubleBufferedListView systemRestartListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabPage tabPageNetworkLoss;
        private DoubleBufferedListView nlListView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader motionDetectionAction;
        private RemoteEventLogFilterCtrl remoteEventLogFilterCtrl;
        private System.Windows.Forms.Button btnExportAllPages;
        private System.Windows.Forms.ColumnHeader motionDetectionLicensePlate;
        private System.Windows.Forms.ColumnHeader motionDetectionLicensePlateInList;
        private System.Windows.Forms.ColumnHeader motionDetectionLicensePlateAlias;
    }
}
