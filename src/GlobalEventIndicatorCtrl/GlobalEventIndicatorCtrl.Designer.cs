namespace GlobalEventIndicatorCtrl
{
    partial class GlobalEventIndicatorCtrl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalEventIndicatorCtrl));
            this.armDisarmTamperImageList = new System.Windows.Forms.ImageList(this.components);
            this.securitySwitchTamperImageList = new System.Windows.Forms.ImageList(this.components);
            this.alarmImageList = new System.Windows.Forms.ImageList(this.components);
            this.motionImageList = new System.Windows.Forms.ImageList(this.components);
            this.videoLossImageList = new System.Windows.Forms.ImageList(this.components);
            this.systemTamperImageList = new System.Windows.Forms.ImageList(this.components);
            this.powerFailureImageList = new System.Windows.Forms.ImageList(this.components);
            this.updateInfoTimer = new System.Windows.Forms.Timer(this.components);
            this.diskUsageImageList = new System.Windows.Forms.ImageList(this.components);
            this.sirenImageList = new System.Windows.Forms.ImageList(this.components);
            this.clearEventImageList = new System.Windows.Forms.ImageList(this.components);
            this.cpuUsageImageList = new System.Windows.Forms.ImageList(this.components);
            this.memoryUsageImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.guardExpiredImageList = new System.Windows.Forms.ImageList(this.components);
            this.siteMatrixLostImageList = new System.Windows.Forms.ImageList(this.components);
            this.siteMatrixEventImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListSureRecStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageListSiteCheckStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageListAnalyticAlarm = new System.Windows.Forms.ImageList(this.components);
            this.topDownTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.functionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSiren = new System.Windows.Forms.Button();
            this.btnClearEvent = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.networkLossPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBoxAnalyticAlarm = new System.Windows.Forms.PictureBox();
            this.pictureBoxSiteCheckStatus = new System.Windows.Forms.PictureBox();
            this.pictureBoxSureRecStatus = new System.Windows.Forms.PictureBox();
            this.siteMatrixLostPictureBox = new System.Windows.Forms.PictureBox();
            this.guardExpiredPictureBox = new System.Windows.Forms.PictureBox();
            this.siteMatrixEventEventPictureBox = new System.Windows.Forms.PictureBox();
            this.memoryLowPictureBox = new System.Windows.Forms.PictureBox();
            this.cpuUsageHighPictureBox = new System.Windows.Forms.PictureBox();
            this.overHeatPictureBox = new System.Windows.Forms.PictureBox();
            this.powerFailurePictureBox = new System.Windows.Forms.PictureBox();
            this.diskUsagePictureBox = new System.Windows.Forms.PictureBox();
            this.videoLossPictureBox = new System.Windows.Forms.PictureBox();
            this.motionPictureBox = new System.Windows.Forms.PictureBox();
            this.alarmPictureBox = new System.Windows.Forms.PictureBox();
            this.systemTamperPictureBox = new System.Windows.Forms.PictureBox();
            this.networkLossImageList = new System.Windows.Forms.ImageList(this.components);
            this.topDownTableLayoutPanel.SuspendLayout();
            this.functionTableLayoutPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkLossPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnalyticAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSiteCheckStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSureRecStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteMatrixLostPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.guardExpiredPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteMatrixEventEventPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoryLowPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpuUsageHighPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overHeatPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerFailurePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diskUsagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoLossPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.motionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemTamperPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // armDisarmTamperImageList
            // 
            this.armDisarmTamperImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.armDisarmTamperImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.armDisarmTamperImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // securitySwitchTamperImageList
            // 
            this.securitySwitchTamperImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.securitySwitchTamperImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.securitySwitchTamperImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // alarmImageList
            // 
            this.alarmImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.alarmImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.alarmImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // motionImageList
            // 
            this.motionImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.motionImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.motionImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // videoLossImageList
            // 
            this.videoLossImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.videoLossImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.videoLossImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // systemTamperImageList
            // 
            this.systemTamperImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.systemTamperImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.systemTamperImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // powerFailureImageList
            // 
            this.powerFailureImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.powerFailureImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.powerFailureImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // updateInfoTimer
            // 
            this.updateInfoTimer.Interval = 1000;
            this.updateInfoTimer.Tick += new System.EventHandler(this.updateInfoTimer_Tick);
            // 
            // diskUsageImageList
            // 
            this.diskUsageImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.diskUsageImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.diskUsageImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // sirenImageList
            // 
            this.sirenImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.sirenImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.sirenImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // clearEventImageList
            // 
            this.clearEventImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.clearEventImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.clearEventImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cpuUsageImageList
            // 
            this.cpuUsageImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.cpuUsageImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.cpuUsageImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // memoryUsageImageList
            // 
            this.memoryUsageImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.memoryUsageImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.memoryUsageImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Events:";
            this.mainToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.mainToolTip_Popup);
            // 
            // guardExpiredImageList
            // 
            this.guardExpiredImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.guardExpiredImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.guardExpiredImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // siteMatrixLostImageList
            // 
            this.siteMatrixLostImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.siteMatrixLostImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.siteMatrixLostImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // siteMatrixEventImageList
            // 
            this.siteMatrixEventImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.siteMatrixEventImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.siteMatrixEventImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListSureRecStatus
            // 
            this.imageListSureRecStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListSureRecStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListSureRecStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListSiteCheckStatus
            // 
            this.imageListSiteCheckStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListSiteCheckStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListSiteCheckStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListAnalyticAlarm
            // 
            this.imageListAnalyticAlarm.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListAnalyticAlarm.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListAnalyticAlarm.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // topDownTableLayoutPanel
            // 
            this.topDownTableLayoutPanel.ColumnCount = 1;
            this.topDownTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topDownTableLayoutPanel.Controls.Add(this.functionTableLayoutPanel, 0, 0);
            this.topDownTableLayoutPanel.Controls.Add(this.mainTableLayoutPanel, 0, 1);
            this.topDownTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topDownTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topDownTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topDownTableLayoutPanel.Name = "topDownTableLayoutPanel";
            this.topDownTableLayoutPanel.RowCount = 2;
            this.topDownTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.topDownTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topDownTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.topDownTableLayoutPanel.Size = new System.Drawing.Size(298, 267);
            this.topDownTableLayoutPanel.TabIndex = 1;
            // 
            // functionTableLayoutPanel
            // 
            this.functionTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            this.functionTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.functionTableLayoutPanel.ColumnCount = 2;
            this.functionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.functionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.functionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.functionTableLayoutPanel.Controls.Add(this.buttonSiren, 0, 0);
            this.functionTableLayoutPanel.Controls.Add(this.btnClearEvent, 1, 0);
            this.functionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.functionTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.functionTableLayoutPanel.Name = "functionTableLayoutPanel";
            this.functionTableLayoutPanel.RowCount = 1;
            this.functionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.functionTableLayoutPanel.Size = new System.Drawing.Size(298, 50);
            this.functionTableLayoutPanel.TabIndex = 1;
            // 
            // buttonSiren
            // 
            this.buttonSiren.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSiren.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.speaker;
            this.buttonSiren.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSiren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSiren.Enabled = false;
            this.buttonSiren.Location = new System.Drawing.Point(2, 2);
            this.buttonSiren.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSiren.Name = "buttonSiren";
            this.buttonSiren.Size = new System.Drawing.Size(146, 46);
            this.buttonSiren.TabIndex = 15;
            this.buttonSiren.UseVisualStyleBackColor = false;
            this.buttonSiren.Click += new System.EventHandler(this.buttonSiren_Click);
            // 
            // btnClearEvent
            // 
            this.btnClearEvent.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearEvent.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.alarm;
            this.btnClearEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClearEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearEvent.Enabled = false;
            this.btnClearEvent.Location = new System.Drawing.Point(150, 2);
            this.btnClearEvent.Margin = new System.Windows.Forms.Padding(0);
            this.btnClearEvent.Name = "btnClearEvent";
            this.btnClearEvent.Size = new System.Drawing.Size(146, 46);
            this.btnClearEvent.TabIndex = 15;
            this.btnClearEvent.UseVisualStyleBackColor = false;
            this.btnClearEvent.Click += new System.EventHandler(this.btnClearEvent_Click);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            this.mainTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainTableLayoutPanel.ColumnCount = 4;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.Controls.Add(this.networkLossPictureBox, 3, 3);
            this.mainTableLayoutPanel.Controls.Add(this.pictureBoxAnalyticAlarm, 2, 3);
            this.mainTableLayoutPanel.Controls.Add(this.pictureBoxSiteCheckStatus, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.pictureBoxSureRecStatus, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.siteMatrixLostPictureBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.guardExpiredPictureBox, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.siteMatrixEventEventPictureBox, 3, 2);
            this.mainTableLayoutPanel.Controls.Add(this.memoryLowPictureBox, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.cpuUsageHighPictureBox, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.overHeatPictureBox, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.powerFailurePictureBox, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.diskUsagePictureBox, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.videoLossPictureBox, 3, 0);
            this.mainTableLayoutPanel.Controls.Add(this.motionPictureBox, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.alarmPictureBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.systemTamperPictureBox, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 50);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.MaximumSize = new System.Drawing.Size(0, 230);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(298, 217);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // networkLossPictureBox
            // 
            this.networkLossPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.networkLossPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.network_loss_off;
            this.networkLossPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.networkLossPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.networkLossPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.networkLossPictureBox.Location = new System.Drawing.Point(222, 162);
            this.networkLossPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.networkLossPictureBox.Name = "networkLossPictureBox";
            this.networkLossPictureBox.Size = new System.Drawing.Size(76, 55);
            this.networkLossPictureBox.TabIndex = 15;
            this.networkLossPictureBox.TabStop = false;
            this.networkLossPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.networkLossPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // pictureBoxAnalyticAlarm
            // 
            this.pictureBoxAnalyticAlarm.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAnalyticAlarm.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.AnalyticAlarm_dim;
            this.pictureBoxAnalyticAlarm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxAnalyticAlarm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAnalyticAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxAnalyticAlarm.Location = new System.Drawing.Point(148, 162);
            this.pictureBoxAnalyticAlarm.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAnalyticAlarm.Name = "pictureBoxAnalyticAlarm";
            this.pictureBoxAnalyticAlarm.Size = new System.Drawing.Size(74, 55);
            this.pictureBoxAnalyticAlarm.TabIndex = 14;
            this.pictureBoxAnalyticAlarm.TabStop = false;
            this.pictureBoxAnalyticAlarm.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            // 
            // pictureBoxSiteCheckStatus
            // 
            this.pictureBoxSiteCheckStatus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSiteCheckStatus.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.siteCHECKLogo;
            this.pictureBoxSiteCheckStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxSiteCheckStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSiteCheckStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSiteCheckStatus.Location = new System.Drawing.Point(74, 162);
            this.pictureBoxSiteCheckStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSiteCheckStatus.Name = "pictureBoxSiteCheckStatus";
            this.pictureBoxSiteCheckStatus.Size = new System.Drawing.Size(74, 55);
            this.pictureBoxSiteCheckStatus.TabIndex = 13;
            this.pictureBoxSiteCheckStatus.TabStop = false;
            this.pictureBoxSiteCheckStatus.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            // 
            // pictureBoxSureRecStatus
            // 
            this.pictureBoxSureRecStatus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxSureRecStatus.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.sureREC;
            this.pictureBoxSureRecStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxSureRecStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSureRecStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSureRecStatus.Location = new System.Drawing.Point(0, 162);
            this.pictureBoxSureRecStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSureRecStatus.Name = "pictureBoxSureRecStatus";
            this.pictureBoxSureRecStatus.Size = new System.Drawing.Size(74, 55);
            this.pictureBoxSureRecStatus.TabIndex = 12;
            this.pictureBoxSureRecStatus.TabStop = false;
            this.pictureBoxSureRecStatus.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            // 
            // siteMatrixLostPictureBox
            // 
            this.siteMatrixLostPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.siteMatrixLostPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.matrix;
            this.siteMatrixLostPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.siteMatrixLostPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.siteMatrixLostPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteMatrixLostPictureBox.Location = new System.Drawing.Point(148, 108);
            this.siteMatrixLostPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.siteMatrixLostPictureBox.Name = "siteMatrixLostPictureBox";
            this.siteMatrixLostPictureBox.Size = new System.Drawing.Size(74, 54);
            this.siteMatrixLostPictureBox.TabIndex = 11;
            this.siteMatrixLostPictureBox.TabStop = false;
            this.siteMatrixLostPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            // 
            // guardExpiredPictureBox
            // 
            this.guardExpiredPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.guardExpiredPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources._1251783952_agent_transpareny;
            this.guardExpiredPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.guardExpiredPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.guardExpiredPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guardExpiredPictureBox.Location = new System.Drawing.Point(222, 54);
            this.guardExpiredPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.guardExpiredPictureBox.Name = "guardExpiredPictureBox";
            this.guardExpiredPictureBox.Size = new System.Drawing.Size(76, 54);
            this.guardExpiredPictureBox.TabIndex = 10;
            this.guardExpiredPictureBox.TabStop = false;
            this.guardExpiredPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // siteMatrixEventEventPictureBox
            // 
            this.siteMatrixEventEventPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.siteMatrixEventEventPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.matrix1;
            this.siteMatrixEventEventPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.siteMatrixEventEventPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.siteMatrixEventEventPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteMatrixEventEventPictureBox.Location = new System.Drawing.Point(222, 108);
            this.siteMatrixEventEventPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.siteMatrixEventEventPictureBox.Name = "siteMatrixEventEventPictureBox";
            this.siteMatrixEventEventPictureBox.Size = new System.Drawing.Size(76, 54);
            this.siteMatrixEventEventPictureBox.TabIndex = 9;
            this.siteMatrixEventEventPictureBox.TabStop = false;
            this.siteMatrixEventEventPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.siteMatrixEventEventPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // memoryLowPictureBox
            // 
            this.memoryLowPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.memoryLowPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.memory;
            this.memoryLowPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.memoryLowPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.memoryLowPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoryLowPictureBox.Location = new System.Drawing.Point(74, 108);
            this.memoryLowPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.memoryLowPictureBox.Name = "memoryLowPictureBox";
            this.memoryLowPictureBox.Size = new System.Drawing.Size(74, 54);
            this.memoryLowPictureBox.TabIndex = 8;
            this.memoryLowPictureBox.TabStop = false;
            this.memoryLowPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.memoryLowPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            this.memoryLowPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.memoryLowPictureBox_Paint);
            // 
            // cpuUsageHighPictureBox
            // 
            this.cpuUsageHighPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.cpuUsageHighPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.cpu;
            this.cpuUsageHighPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cpuUsageHighPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cpuUsageHighPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpuUsageHighPictureBox.Location = new System.Drawing.Point(0, 108);
            this.cpuUsageHighPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.cpuUsageHighPictureBox.Name = "cpuUsageHighPictureBox";
            this.cpuUsageHighPictureBox.Size = new System.Drawing.Size(74, 54);
            this.cpuUsageHighPictureBox.TabIndex = 7;
            this.cpuUsageHighPictureBox.TabStop = false;
            this.cpuUsageHighPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.cpuUsageHighPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            this.cpuUsageHighPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.cpuUsageHighPictureBox_Paint);
            // 
            // overHeatPictureBox
            // 
            this.overHeatPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.overHeatPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.overHeat;
            this.overHeatPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.overHeatPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.overHeatPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overHeatPictureBox.Location = new System.Drawing.Point(148, 54);
            this.overHeatPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.overHeatPictureBox.Name = "overHeatPictureBox";
            this.overHeatPictureBox.Size = new System.Drawing.Size(74, 54);
            this.overHeatPictureBox.TabIndex = 6;
            this.overHeatPictureBox.TabStop = false;
            this.overHeatPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.overHeatPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // powerFailurePictureBox
            // 
            this.powerFailurePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.powerFailurePictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.pf_green;
            this.powerFailurePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.powerFailurePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.powerFailurePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.powerFailurePictureBox.Location = new System.Drawing.Point(74, 54);
            this.powerFailurePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.powerFailurePictureBox.Name = "powerFailurePictureBox";
            this.powerFailurePictureBox.Size = new System.Drawing.Size(74, 54);
            this.powerFailurePictureBox.TabIndex = 5;
            this.powerFailurePictureBox.TabStop = false;
            this.powerFailurePictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.powerFailurePictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // diskUsagePictureBox
            // 
            this.diskUsagePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.diskUsagePictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.hdd;
            this.diskUsagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.diskUsagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.diskUsagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diskUsagePictureBox.Location = new System.Drawing.Point(0, 54);
            this.diskUsagePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.diskUsagePictureBox.Name = "diskUsagePictureBox";
            this.diskUsagePictureBox.Size = new System.Drawing.Size(74, 54);
            this.diskUsagePictureBox.TabIndex = 4;
            this.diskUsagePictureBox.TabStop = false;
            this.diskUsagePictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.diskUsagePictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // videoLossPictureBox
            // 
            this.videoLossPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.videoLossPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.cam_left;
            this.videoLossPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.videoLossPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.videoLossPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoLossPictureBox.Location = new System.Drawing.Point(222, 0);
            this.videoLossPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.videoLossPictureBox.Name = "videoLossPictureBox";
            this.videoLossPictureBox.Size = new System.Drawing.Size(76, 54);
            this.videoLossPictureBox.TabIndex = 3;
            this.videoLossPictureBox.TabStop = false;
            this.videoLossPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.videoLossPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // motionPictureBox
            // 
            this.motionPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.motionPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.motion_indicator_dim;
            this.motionPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.motionPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.motionPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.motionPictureBox.Location = new System.Drawing.Point(148, 0);
            this.motionPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.motionPictureBox.Name = "motionPictureBox";
            this.motionPictureBox.Size = new System.Drawing.Size(74, 54);
            this.motionPictureBox.TabIndex = 2;
            this.motionPictureBox.TabStop = false;
            this.motionPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.motionPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // alarmPictureBox
            // 
            this.alarmPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.alarmPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.AlarmSensor_deepgreen;
            this.alarmPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.alarmPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmPictureBox.Location = new System.Drawing.Point(74, 0);
            this.alarmPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.alarmPictureBox.Name = "alarmPictureBox";
            this.alarmPictureBox.Size = new System.Drawing.Size(74, 54);
            this.alarmPictureBox.TabIndex = 1;
            this.alarmPictureBox.TabStop = false;
            this.alarmPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.alarmPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // systemTamperPictureBox
            // 
            this.systemTamperPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.systemTamperPictureBox.BackgroundImage = global::GlobalEventIndicatorCtrl.Properties.Resources.temper_green;
            this.systemTamperPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.systemTamperPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.systemTamperPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemTamperPictureBox.Location = new System.Drawing.Point(0, 0);
            this.systemTamperPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.systemTamperPictureBox.Name = "systemTamperPictureBox";
            this.systemTamperPictureBox.Size = new System.Drawing.Size(74, 54);
            this.systemTamperPictureBox.TabIndex = 0;
            this.systemTamperPictureBox.TabStop = false;
            this.systemTamperPictureBox.Click += new System.EventHandler(this.systemTamperPictureBox_Click);
            this.systemTamperPictureBox.MouseHover += new System.EventHandler(this.nxrEventPictureBox_MouseHover);
            // 
            // GlobalEventIndicatorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.topDownTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(300, 269);
            this.Name = "GlobalEventIndicatorCtrl";
            this.Size = new System.Drawing.Size(298, 267);
            this.Load += new System.EventHandler(this.GlobalEventIndicatorCtrl_Load);
            this.topDownTableLayoutPanel.ResumeLayout(false);
            this.functionTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.networkLossPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnalyticAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSiteCheckStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSureRecStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteMatrixLostPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.guardExpiredPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.siteMatrixEventEventPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoryLowPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpuUsageHighPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overHeatPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerFailurePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diskUsagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoLossPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.motionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemTamperPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.ImageList armDisarmTamperImageList;
        private System.Windows.Forms.ImageList securitySwitchTamperImageList;
        private System.Windows.Forms.ImageList alarmImageList;
        private System.Windows.Forms.ImageList motionImageList;
        private System.Windows.Forms.ImageList videoLossImageList;
        private System.Windows.Forms.ImageList systemTamperImageList;
        private System.Windows.Forms.ImageList powerFailureImageList;
        private System.Windows.Forms.PictureBox systemTamperPictureBox;
        private System.Windows.Forms.PictureBox alarmPictureBox;
        private System.Windows.Forms.PictureBox motionPictureBox;
        private System.Windows.Forms.PictureBox videoLossPictureBox;
        private System.Windows.Forms.PictureBox powerFailurePictureBox;
        private System.Windows.Forms.PictureBox diskUsagePictureBox;
        private System.Windows.Forms.PictureBox overHeatPictureBox;
        private System.Windows.Forms.PictureBox cpuUsageHighPictureBox;
        private System.Windows.Forms.PictureBox memoryLowPictureBox;
        private System.Windows.Forms.PictureBox siteMatrixEventEventPictureBox;
        private System.Windows.Forms.Timer updateInfoTimer;
        private System.Windows.Forms.ImageList diskUsageImageList;
        private System.Windows.Forms.TableLayoutPanel topDownTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel functionTableLayoutPanel;
        private System.Windows.Forms.ImageList sirenImageList;
        private System.Windows.Forms.ImageList clearEventImageList;
        private System.Windows.Forms.ImageList cpuUsageImageList;
        private System.Windows.Forms.ImageList memoryUsageImageList;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.PictureBox guardExpiredPictureBox;
        private System.Windows.Forms.ImageList guardExpiredImageList;
        private System.Windows.Forms.PictureBox siteMatrixLostPictureBox;
        private System.Windows.Forms.ImageList siteMatrixLostImageList;
        private System.Windows.Forms.ImageList siteMatrixEventImageList;
        private System.Windows.Forms.PictureBox pictureBoxSureRecStatus;
        private System.Windows.Forms.ImageList imageListSureRecStatus;
        private System.Windows.Forms.PictureBox pictureBoxSiteCheckStatus;
        private System.Windows.Forms.ImageList imageListSiteCheckStatus;
        private System.Windows.Forms.PictureBox pictureBoxAnalyticAlarm;
        private System.Windows.Forms.ImageList imageListAnalyticAlarm;
        private System.Windows.Forms.Button buttonSiren;
        private System.Windows.Forms.Button btnClearEvent;
        private System.Windows.Forms.PictureBox networkLossPictureBox;
        private System.Windows.Forms.ImageList networkLossImageList;
    }
}
