namespace VV
{
    partial class MainForm
    {
        /// <summary>
        /// The video side of the window: the live, event and playback video pages, the playback
        /// video menu, the playback panels and their site tree, the sequential mode box, and the
        /// connection profile tree's menu.
        /// </summary>
        private void InitializeVideoDisplay()
        {
            // 
            // videoDisplayTabControl
            // 
            this.videoDisplayTabControl.Controls.Add(this.liveViewVideoTabPage);
            this.videoDisplayTabControl.Controls.Add(this.eventViewVideoTabPage);
            this.videoDisplayTabControl.Controls.Add(this.playbackViewVideoTabPage);
            this.videoDisplayTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoDisplayTabControl.Location = new System.Drawing.Point(0, 0);
            this.videoDisplayTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.videoDisplayTabControl.Name = "videoDisplayTabControl";
            this.videoDisplayTabControl.SelectedIndex = 0;
            this.videoDisplayTabControl.Size = new System.Drawing.Size(706, 651);
            this.videoDisplayTabControl.TabIndex = 0;
            // 
            // liveViewVideoTabPage
            // 
            this.liveViewVideoTabPage.Controls.Add(this.liveVideoAndFacePanel);
            this.liveViewVideoTabPage.Controls.Add(this.autoViewFlowLayoutPanel);
            this.liveViewVideoTabPage.Location = new System.Drawing.Point(4, 24);
            this.liveViewVideoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.liveViewVideoTabPage.Name = "liveViewVideoTabPage";
            this.liveViewVideoTabPage.Size = new System.Drawing.Size(698, 623);
            this.liveViewVideoTabPage.TabIndex = 0;
            this.liveViewVideoTabPage.UseVisualStyleBackColor = true;
            // 
            // liveVideoDisplayPanel
            // 
            this.liveVideoDisplayPanel.BackColor = System.Drawing.Color.Black;
            this.liveVideoDisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveVideoDisplayPanel.Location = new System.Drawing.Point(0, 0);
            this.liveVideoDisplayPanel.Margin = new System.Windows.Forms.Padding(0);
            this.liveVideoDisplayPanel.Name = "liveVideoDisplayPanel";
            this.liveVideoDisplayPanel.Size = new System.Drawing.Size(698, 580);
            this.liveVideoDisplayPanel.TabIndex = 1;
            // 
            // autoViewFlowLayoutPanel
            // 
            this.autoViewFlowLayoutPanel.Controls.Add(this.dialbackPanel);
            this.autoViewFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.autoViewFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.autoViewFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autoViewFlowLayoutPanel.Name = "autoViewFlowLayoutPanel";
            this.autoViewFlowLayoutPanel.Size = new System.Drawing.Size(698, 43);
            this.autoViewFlowLayoutPanel.TabIndex = 2;
            // 
            // dialbackPanel
            // 
            this.dialbackPanel.Location = new System.Drawing.Point(0, 0);
            this.dialbackPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dialbackPanel.Name = "dialbackPanel";
            this.dialbackPanel.Size = new System.Drawing.Size(1, 36);
            this.dialbackPanel.TabIndex = 0;
            // 
            // eventViewVideoTabPage
            // 
            this.eventViewVideoTabPage.Controls.Add(this.eventVideoDisplayPanel);
            this.eventViewVideoTabPage.Location = new System.Drawing.Point(4, 24);
            this.eventViewVideoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.eventViewVideoTabPage.Name = "eventViewVideoTabPage";
            this.eventViewVideoTabPage.Size = new System.Drawing.Size(698, 623);
            this.eventViewVideoTabPage.TabIndex = 1;
            this.eventViewVideoTabPage.UseVisualStyleBackColor = true;
            // 
            // eventVideoDisplayPanel
            // 
            this.eventVideoDisplayPanel.BackColor = System.Drawing.Color.Black;
            this.eventVideoDisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventVideoDisplayPanel.Location = new System.Drawing.Point(0, 0);
            this.eventVideoDisplayPanel.Margin = new System.Windows.Forms.Padding(0);
            this.eventVideoDisplayPanel.Name = "eventVideoDisplayPanel";
            this.eventVideoDisplayPanel.Size = new System.Drawing.Size(698, 623);
            this.eventVideoDisplayPanel.TabIndex = 0;
            // 
            // playbackViewVideoTabPage
            // 
            this.playbackViewVideoTabPage.Controls.Add(this.playbackVideoAndFacePanel);
            this.playbackViewVideoTabPage.Location = new System.Drawing.Point(4, 24);
            this.playbackViewVideoTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.playbackViewVideoTabPage.Name = "playbackViewVideoTabPage";
            this.playbackViewVideoTabPage.Size = new System.Drawing.Size(698, 623);
            this.playbackViewVideoTabPage.TabIndex = 2;
            this.playbackViewVideoTabPage.UseVisualStyleBackColor = true;
            // 
            // playbackVideoDisplayPanel
            // 
            this.playbackVideoDisplayPanel.Controls.Add(this.playbackVideoDisplayTableLayoutPanel);
            this.playbackVideoDisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackVideoDisplayPanel.Location = new System.Drawing.Point(0, 0);
            this.playbackVideoDisplayPanel.Margin = new System.Windows.Forms.Padding(0);
            this.playbackVideoDisplayPanel.Name = "playbackVideoDisplayPanel";
            this.playbackVideoDisplayPanel.Size = new System.Drawing.Size(698, 580);
            this.playbackVideoDisplayPanel.TabIndex = 0;
            // 
            // playbackVideoDisplayTableLayoutPanel
            // 
            this.playbackVideoDisplayTableLayoutPanel.ColumnCount = 1;
            this.playbackVideoDisplayTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.playbackVideoDisplayTableLayoutPanel.Controls.Add(this.playbackSdkPanel, 0, 0);
            this.playbackVideoDisplayTableLayoutPanel.Controls.Add(this.playBackTimeChartCtrl, 0, 1);
            this.playbackVideoDisplayTableLayoutPanel.Controls.Add(this.playbackCtrl2, 0, 2);
            this.playbackVideoDisplayTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackVideoDisplayTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.playbackVideoDisplayTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.playbackVideoDisplayTableLayoutPanel.Name = "playbackVideoDisplayTableLayoutPanel";
            this.playbackVideoDisplayTableLayoutPanel.RowCount = 3;
            this.playbackVideoDisplayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.playbackVideoDisplayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.playbackVideoDisplayTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.playbackVideoDisplayTableLayoutPanel.Size = new System.Drawing.Size(698, 580);
            this.playbackVideoDisplayTableLayoutPanel.TabIndex = 0;
            // 
            // playbackSdkPanel
            // 
            this.playbackSdkPanel.BackColor = System.Drawing.Color.Black;
            this.playbackSdkPanel.Controls.Add(this.playbackInfoCtrl);
            this.playbackSdkPanel.Controls.Add(this.tableLayoutPanelDPTZ);
            this.playbackSdkPanel.Controls.Add(this.playbackLogCtrl);
            this.playbackSdkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackSdkPanel.Location = new System.Drawing.Point(0, 0);
            this.playbackSdkPanel.Margin = new System.Windows.Forms.Padding(0);
            this.playbackSdkPanel.Name = "playbackSdkPanel";
            this.playbackSdkPanel.Size = new System.Drawing.Size(698, 450);
            this.playbackSdkPanel.TabIndex = 0;
            // 
            // playbackInfoCtrl
            // 
            this.playbackInfoCtrl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playbackInfoCtrl.Location = new System.Drawing.Point(199, 175);
            this.playbackInfoCtrl.Name = "playbackInfoCtrl";
            this.playbackInfoCtrl.Size = new System.Drawing.Size(300, 100);
            this.playbackInfoCtrl.TabIndex = 2;
            this.playbackInfoCtrl.Visible = false;
            // 
            // tableLayoutPanelDPTZ
            // 
            this.tableLayoutPanelDPTZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanelDPTZ.ColumnCount = 4;
            this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDPTZ.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelDPTZ.Controls.Add(this.btnDPTZ, 0, 0);
            this.tableLayoutPanelDPTZ.Controls.Add(this.btnDZoomOut, 1, 0);
            this.tableLayoutPanelDPTZ.Controls.Add(this.trackBarDPtz, 2, 0);
            this.tableLayoutPanelDPTZ.Controls.Add(this.btnDZoomIn, 3, 0);
            this.tableLayoutPanelDPTZ.Location = new System.Drawing.Point(3, 414);
            this.tableLayoutPanelDPTZ.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelDPTZ.Name = "tableLayoutPanelDPTZ";
            this.tableLayoutPanelDPTZ.RowCount = 1;
            this.tableLayoutPanelDPTZ.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDPTZ.Size = new System.Drawing.Size(220, 33);
            this.tableLayoutPanelDPTZ.TabIndex = 1;
            this.tableLayoutPanelDPTZ.Visible = false;
            // 
            // btnDPTZ
            // 
            this.btnDPTZ.BackgroundImage = global::VV.Properties.Resources.digitalPTZZoomIn;
            this.btnDPTZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDPTZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDPTZ.Margin = new System.Windows.Forms.Padding(0);
            this.btnDPTZ.Name = "btnDPTZ";
            this.btnDPTZ.TabIndex = 0;
            this.btnDPTZ.UseVisualStyleBackColor = true;
            // 
            // btnDZoomOut
            // 
            this.btnDZoomOut.BackgroundImage = global::VV.Properties.Resources._1245749574_zoom_out;
            this.btnDZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDZoomOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnDZoomOut.Name = "btnDZoomOut";
            this.btnDZoomOut.TabIndex = 1;
            this.btnDZoomOut.UseVisualStyleBackColor = true;
            // 
            // trackBarDPtz
            // 
            this.trackBarDPtz.AutoSize = false;
            this.trackBarDPtz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarDPtz.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarDPtz.Maximum = 4;
            this.trackBarDPtz.Name = "trackBarDPtz";
            this.trackBarDPtz.TabIndex = 2;
            // 
            // btnDZoomIn
            // 
            this.btnDZoomIn.BackgroundImage = global::VV.Properties.Resources._1245749534_zoom_in;
            this.btnDZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDZoomIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.btnDZoomIn.Name = "btnDZoomIn";
            this.btnDZoomIn.TabIndex = 3;
            this.btnDZoomIn.UseVisualStyleBackColor = true;
            // 
            // playbackLogCtrl
            // 
            this.playbackLogCtrl.ContextMenuStrip = this.playbackLogContextMenuStrip;
            this.playbackLogCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackLogCtrl.Location = new System.Drawing.Point(0, 0);
            this.playbackLogCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.playbackLogCtrl.Name = "playbackLogCtrl";
            this.playbackLogCtrl.Size = new System.Drawing.Size(698, 450);
            this.playbackLogCtrl.TabIndex = 0;
            // 
            // playBackTimeChartCtrl
            // 
            this.playBackTimeChartCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playBackTimeChartCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.playBackTimeChartCtrl.Name = "playBackTimeChartCtrl";
            this.playBackTimeChartCtrl.TabIndex = 1;
            // 
            // playbackCtrl2
            // 
            this.playbackCtrl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackCtrl2.Margin = new System.Windows.Forms.Padding(0);
            this.playbackCtrl2.Name = "playbackCtrl2";
            this.playbackCtrl2.TabIndex = 2;
            // 
            // playbackVideoPanelContextMenuStrip
            // 
            this.playbackVideoPanelContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playbackVideoPanelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playbackLogZoomInToolStripMenuItem,
            this.playbackLogZoomOutToolStripMenuItem,
            this.playbackVideoPanel1ToolStripSeparator,
            this.showPlaybackViewInFullScreenToolStripMenuItem,
            this.showPlaybackViewInPopUpToolStripMenuItem,
            this.changeVideoModeToolStripMenuItem,
            this.playbackChangeScreenModeToolStripSeparator,
            this.playbackViewDigitalPTZRestoreToolStripMenuItem,
            this.playbackViewDigitalPTZZoomInToolStripMenuItem,
            this.showPlaybackOnScreenDisplayHistoryToolStripMenuItem,
            this.playbackVideoPanel2ToolStripSeparator,
            this.bookmarkRecLogToolStripMenuItem,
            this.savePlayBackPictureToolStripMenuItem,
            this.toolStripMenuItemPBVideoRatio,
            this.backupRecordingLogToolStripMenuItem,
            this.toolStripSeparator23,
            this.closeRecordingLogToolStripMenuItem});
            this.playbackVideoPanelContextMenuStrip.Name = "playbackVideoPanelContextMenuStrip";
            this.playbackVideoPanelContextMenuStrip.Size = new System.Drawing.Size(260, 330);
            // 
            // playbackLogZoomInToolStripMenuItem
            // 
            this.playbackLogZoomInToolStripMenuItem.Image = global::VV.Properties.Resources.zoom_in_32x32;
            this.playbackLogZoomInToolStripMenuItem.Name = "playbackLogZoomInToolStripMenuItem";
            this.playbackLogZoomInToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.playbackLogZoomInToolStripMenuItem.Text = "Zoom in";
            this.playbackLogZoomInToolStripMenuItem.Click += new System.EventHandler(this.playbackLogZoomInToolStripMenuItem_Click);
            // 
            // playbackLogZoomOutToolStripMenuItem
            // 
            this.playbackLogZoomOutToolStripMenuItem.Image = global::VV.Properties.Resources.zoom_out_32x32;
            this.playbackLogZoomOutToolStripMenuItem.Name = "playbackLogZoomOutToolStripMenuItem";
            this.playbackLogZoomOutToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.playbackLogZoomOutToolStripMenuItem.Text = "Zoom out";
            this.playbackLogZoomOutToolStripMenuItem.Click += new System.EventHandler(this.playbackLogZoomOutToolStripMenuItem_Click);
            // 
            // playbackVideoPanel1ToolStripSeparator
            // 
            this.playbackVideoPanel1ToolStripSeparator.Name = "playbackVideoPanel1ToolStripSeparator";
            this.playbackVideoPanel1ToolStripSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // showPlaybackViewInFullScreenToolStripMenuItem
            // 
            this.showPlaybackViewInFullScreenToolStripMenuItem.Image = global::VV.Properties.Resources.fullScreen;
            this.showPlaybackViewInFullScreenToolStripMenuItem.Name = "showPlaybackViewInFullScreenToolStripMenuItem";
            this.showPlaybackViewInFullScreenToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.showPlaybackViewInFullScreenToolStripMenuItem.Text = "Full screen";
            // 
            // showPlaybackViewInPopUpToolStripMenuItem
            // 
            this.showPlaybackViewInPopUpToolStripMenuItem.Image = global::VV.Properties.Resources.pop_32x32;
            this.showPlaybackViewInPopUpToolStripMenuItem.Name = "showPlaybackViewInPopUpToolStripMenuItem";
            this.showPlaybackViewInPopUpToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.showPlaybackViewInPopUpToolStripMenuItem.Text = "Pop up";
            this.showPlaybackViewInPopUpToolStripMenuItem.Click += new System.EventHandler(this.showPlaybackViewInPopUpToolStripMenuItem_Click);
            // 
            // changeVideoModeToolStripMenuItem
            // 
            this.changeVideoModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoModeFullToolStripMenuItem,
            this.videoModeQuadToolStripMenuItem,
            this.videoMode2x3ToolStripMenuItem,
            this.videoModeNineToolStripMenuItem,
            this.videoMode3x4ToolStripMenuItem,
            this.videoModeHexToolStripMenuItem,
            this.videoMode5x5ToolStripMenuItem,
            this.videoMode6x6ToolStripMenuItem,
            this.videoModeAutoToolStripMenuItem});
            this.changeVideoModeToolStripMenuItem.Image = global::VV.Properties.Resources.videoMode_32x32;
            this.changeVideoModeToolStripMenuItem.Name = "changeVideoModeToolStripMenuItem";
            this.changeVideoModeToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.changeVideoModeToolStripMenuItem.Text = "Screen mode";
            // 
            // videoModeFullToolStripMenuItem
            // 
            this.videoModeFullToolStripMenuItem.Image = global::VV.Properties.Resources._1x1_small;
            this.videoModeFullToolStripMenuItem.Name = "videoModeFullToolStripMenuItem";
            this.videoModeFullToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoModeFullToolStripMenuItem.Text = "1x1";
            this.videoModeFullToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoModeQuadToolStripMenuItem
            // 
            this.videoModeQuadToolStripMenuItem.Image = global::VV.Properties.Resources._2x2_small;
            this.videoModeQuadToolStripMenuItem.Name = "videoModeQuadToolStripMenuItem";
            this.videoModeQuadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoModeQuadToolStripMenuItem.Text = "2x2";
            this.videoModeQuadToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoMode2x3ToolStripMenuItem
            // 
            this.videoMode2x3ToolStripMenuItem.Name = "videoMode2x3ToolStripMenuItem";
            this.videoMode2x3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoMode2x3ToolStripMenuItem.Text = "2x3";
            this.videoMode2x3ToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoModeNineToolStripMenuItem
            // 
            this.videoModeNineToolStripMenuItem.Image = global::VV.Properties.Resources._3x3_small;
            this.videoModeNineToolStripMenuItem.Name = "videoModeNineToolStripMenuItem";
            this.videoModeNineToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoModeNineToolStripMenuItem.Text = "3x3";
            this.videoModeNineToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoMode3x4ToolStripMenuItem
            // 
            this.videoMode3x4ToolStripMenuItem.Name = "videoMode3x4ToolStripMenuItem";
            this.videoMode3x4ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoMode3x4ToolStripMenuItem.Text = "3x4";
            this.videoMode3x4ToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoModeHexToolStripMenuItem
            // 
            this.videoModeHexToolStripMenuItem.Image = global::VV.Properties.Resources._4x4_small;
            this.videoModeHexToolStripMenuItem.Name = "videoModeHexToolStripMenuItem";
            this.videoModeHexToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoModeHexToolStripMenuItem.Text = "4x4";
            this.videoModeHexToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoMode5x5ToolStripMenuItem
            // 
            this.videoMode5x5ToolStripMenuItem.Name = "videoMode5x5ToolStripMenuItem";
            this.videoMode5x5ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoMode5x5ToolStripMenuItem.Text = "5x5";
            this.videoMode5x5ToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoMode6x6ToolStripMenuItem
            // 
            this.videoMode6x6ToolStripMenuItem.Name = "videoMode6x6ToolStripMenuItem";
            this.videoMode6x6ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoMode6x6ToolStripMenuItem.Text = "6x6";
            this.videoMode6x6ToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // videoModeAutoToolStripMenuItem
            // 
            this.videoModeAutoToolStripMenuItem.Image = global::VV.Properties.Resources.auto_small;
            this.videoModeAutoToolStripMenuItem.Name = "videoModeAutoToolStripMenuItem";
            this.videoModeAutoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.videoModeAutoToolStripMenuItem.Text = "Auto";
            this.videoModeAutoToolStripMenuItem.Click += new System.EventHandler(this.videoModeToolStripMenuItem_Click);
            // 
            // playbackChangeScreenModeToolStripSeparator
            // 
            this.playbackChangeScreenModeToolStripSeparator.Name = "playbackChangeScreenModeToolStripSeparator";
            this.playbackChangeScreenModeToolStripSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // playbackViewDigitalPTZRestoreToolStripMenuItem
            // 
            this.playbackViewDigitalPTZRestoreToolStripMenuItem.Image = global::VV.Properties.Resources.digitalPTZRestore;
            this.playbackViewDigitalPTZRestoreToolStripMenuItem.Name = "playbackViewDigitalPTZRestoreToolStripMenuItem";
            this.playbackViewDigitalPTZRestoreToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.playbackViewDigitalPTZRestoreToolStripMenuItem.Text = "Digital zoom restore";
            this.playbackViewDigitalPTZRestoreToolStripMenuItem.Click += new System.EventHandler(this.playbackViewDigitalPTZRestoreToolStripMenuItem_Click);
            // 
            // playbackViewDigitalPTZZoomInToolStripMenuItem
            // 
            this.playbackViewDigitalPTZZoomInToolStripMenuItem.Image = global::VV.Properties.Resources.digitalPTZZoomIn;
            this.playbackViewDigitalPTZZoomInToolStripMenuItem.Name = "playbackViewDigitalPTZZoomInToolStripMenuItem";
            this.playbackViewDigitalPTZZoomInToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.playbackViewDigitalPTZZoomInToolStripMenuItem.Text = "Digital zoom in";
            this.playbackViewDigitalPTZZoomInToolStripMenuItem.Click += new System.EventHandler(this.playbackViewDigitalPTZToolStripMenuItem_Click);
            // 
            // showPlaybackOnScreenDisplayHistoryToolStripMenuItem
            // 
            this.showPlaybackOnScreenDisplayHistoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPlaybackOnScreenHistoryCam1ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam2ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam3ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam4ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam5ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam6ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam7ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam8ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam9ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam10ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam11ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam12ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam13ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam14ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam15ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam16ToolStripMenuItem});
            this.showPlaybackOnScreenDisplayHistoryToolStripMenuItem.Image = global::VV.Properties.Resources.onScreen_32x32;
            this.showPlaybackOnScreenDisplayHistoryToolStripMenuItem.Name = "showPlaybackOnScreenDisplayHistoryToolStripMenuItem";
            this.showPlaybackOnScreenDisplayHistoryToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.showPlaybackOnScreenDisplayHistoryToolStripMenuItem.Text = "On-screen data history";
            System.Windows.Forms.ToolStripMenuItem[] playbackOnScreenHistoryCamToolStripMenuItems = new System.Windows.Forms.ToolStripMenuItem[] {
            this.showPlaybackOnScreenHistoryCam1ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam2ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam3ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam4ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam5ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam6ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam7ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam8ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam9ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam10ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam11ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam12ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam13ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam14ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam15ToolStripMenuItem,
            this.showPlaybackOnScreenHistoryCam16ToolStripMenuItem};
            for (int i = 0; i < playbackOnScreenHistoryCamToolStripMenuItems.Length; i++)
            {
                playbackOnScreenHistoryCamToolStripMenuItems[i].Name = "showPlaybackOnScreenHistoryCam" + (i + 1) + "ToolStripMenuItem";
                playbackOnScreenHistoryCamToolStripMenuItems[i].Size = new System.Drawing.Size(152, 22);
                playbackOnScreenHistoryCamToolStripMenuItems[i].Text = "Cam " + (i + 1);
                playbackOnScreenHistoryCamToolStripMenuItems[i].Click += new System.EventHandler(this.showPlaybackOnScreenHistoryCam1ToolStripMenuItem_Click);
            }
            // 
            // playbackVideoPanel2ToolStripSeparator
            // 
            this.playbackVideoPanel2ToolStripSeparator.Name = "playbackVideoPanel2ToolStripSeparator";
            this.playbackVideoPanel2ToolStripSeparator.Size = new System.Drawing.Size(256, 6);
            // 
            // bookmarkRecLogToolStripMenuItem
            // 
            this.bookmarkRecLogToolStripMenuItem.Image = global::VV.Properties.Resources.bookmark_32x32;
            this.bookmarkRecLogToolStripMenuItem.Name = "bookmarkRecLogToolStripMenuItem";
            this.bookmarkRecLogToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.bookmarkRecLogToolStripMenuItem.Text = "Add bookmark...";
            this.bookmarkRecLogToolStripMenuItem.Click += new System.EventHandler(this.bookmarkRecLogToolStripMenuItem_Click);
            // 
            // savePlayBackPictureToolStripMenuItem
            // 
            this.savePlayBackPictureToolStripMenuItem.Image = global::VV.Properties.Resources.picture;
            this.savePlayBackPictureToolStripMenuItem.Name = "savePlayBackPictureToolStripMenuItem";
            this.savePlayBackPictureToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.savePlayBackPictureToolStripMenuItem.Text = "Save picture...";
            this.savePlayBackPictureToolStripMenuItem.Click += new System.EventHandler(this.savePlayBackPictureToolStripMenuItem_Click);
            // 
            // toolStripMenuItemPBVideoRatio
            // 
            this.toolStripMenuItemPBVideoRatio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPBVideoRatioAuto,
            this.toolStripMenuItemPBVideoRatio16To9,
            this.toolStripMenuItemPBVideoRatio4To3});
            this.toolStripMenuItemPBVideoRatio.Name = "toolStripMenuItemPBVideoRatio";
            this.toolStripMenuItemPBVideoRatio.Size = new System.Drawing.Size(259, 22);
            this.toolStripMenuItemPBVideoRatio.Text = "Video ratio";
            // 
            // toolStripMenuItemPBVideoRatioAuto
            // 
            this.toolStripMenuItemPBVideoRatioAuto.Image = global::VV.Properties.Resources.ic_aratio_auto_ori;
            this.toolStripMenuItemPBVideoRatioAuto.Name = "toolStripMenuItemPBVideoRatioAuto";
            this.toolStripMenuItemPBVideoRatioAuto.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemPBVideoRatioAuto.Text = "Auto";
            this.toolStripMenuItemPBVideoRatioAuto.Click += new System.EventHandler(this.toolStripMenuItemPBVideoRatio_Click);
            // 
            // toolStripMenuItemPBVideoRatio16To9
            // 
            this.toolStripMenuItemPBVideoRatio16To9.Image = global::VV.Properties.Resources.ic_aratio_16_9_ori;
            this.toolStripMenuItemPBVideoRatio16To9.Name = "toolStripMenuItemPBVideoRatio16To9";
            this.toolStripMenuItemPBVideoRatio16To9.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemPBVideoRatio16To9.Text = "16:9";
            this.toolStripMenuItemPBVideoRatio16To9.Click += new System.EventHandler(this.toolStripMenuItemPBVideoRatio_Click);
            // 
            // toolStripMenuItemPBVideoRatio4To3
            // 
            this.toolStripMenuItemPBVideoRatio4To3.Image = global::VV.Properties.Resources.ic_aratio_4_3_ori;
            this.toolStripMenuItemPBVideoRatio4To3.Name = "toolStripMenuItemPBVideoRatio4To3";
            this.toolStripMenuItemPBVideoRatio4To3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemPBVideoRatio4To3.Text = "4:3";
            this.toolStripMenuItemPBVideoRatio4To3.Click += new System.EventHandler(this.toolStripMenuItemPBVideoRatio_Click);
            // 
            // backupRecordingLogToolStripMenuItem
            // 
            this.backupRecordingLogToolStripMenuItem.Image = global::VV.Properties.Resources.backup_32x32;
            this.backupRecordingLogToolStripMenuItem.Name = "backupRecordingLogToolStripMenuItem";
            this.backupRecordingLogToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.backupRecordingLogToolStripMenuItem.Text = "Footage extraction...";
            this.backupRecordingLogToolStripMenuItem.Click += new System.EventHandler(this.backupRecordingLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(256, 6);
            // 
            // closeRecordingLogToolStripMenuItem
            // 
            this.closeRecordingLogToolStripMenuItem.Image = global::VV.Properties.Resources.close_32x32;
            this.closeRecordingLogToolStripMenuItem.Name = "closeRecordingLogToolStripMenuItem";
            this.closeRecordingLogToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.closeRecordingLogToolStripMenuItem.Text = "Close";
            this.closeRecordingLogToolStripMenuItem.Click += new System.EventHandler(this.closeRecordingLogToolStripMenuItem_Click);
            // 
            // tempPlaybackPanel
            // 
            this.tempPlaybackPanel.Controls.Add(this.playbackTreeViewAndEventTabControl);
            this.tempPlaybackPanel.Controls.Add(this.playbackSearchSplitContainer);
            this.tempPlaybackPanel.Controls.Add(this.panel2);
            this.tempPlaybackPanel.Location = new System.Drawing.Point(0, 0);
            this.tempPlaybackPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tempPlaybackPanel.Name = "tempPlaybackPanel";
            this.tempPlaybackPanel.Size = new System.Drawing.Size(292, 600);
            this.tempPlaybackPanel.TabIndex = 0;
            // 
            // playbackTreeViewAndEventTabControl
            // 
            this.playbackTreeViewAndEventTabControl.Controls.Add(this.playbackSelectionTreeViewTabPage);
            this.playbackTreeViewAndEventTabControl.Controls.Add(this.playbackEventTabPage);
            this.playbackTreeViewAndEventTabControl.Location = new System.Drawing.Point(0, 0);
            this.playbackTreeViewAndEventTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.playbackTreeViewAndEventTabControl.Name = "playbackTreeViewAndEventTabControl";
            this.playbackTreeViewAndEventTabControl.SelectedIndex = 0;
            this.playbackTreeViewAndEventTabControl.Size = new System.Drawing.Size(292, 600);
            this.playbackTreeViewAndEventTabControl.TabIndex = 0;
            // 
            // playbackSelectionTreeViewTabPage
            // 
            this.playbackSelectionTreeViewTabPage.Controls.Add(this.playbackViewListTreeView);
            this.playbackSelectionTreeViewTabPage.Location = new System.Drawing.Point(4, 24);
            this.playbackSelectionTreeViewTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.playbackSelectionTreeViewTabPage.Name = "playbackSelectionTreeViewTabPage";
            this.playbackSelectionTreeViewTabPage.Size = new System.Drawing.Size(284, 572);
            this.playbackSelectionTreeViewTabPage.TabIndex = 0;
            this.playbackSelectionTreeViewTabPage.UseVisualStyleBackColor = true;
            // 
            // playbackViewListTreeView
            // 
            this.playbackViewListTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.playbackViewListTreeView.ContextMenuStrip = this.playbackTreeViewContextMenuStrip;
            this.playbackViewListTreeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.playbackViewListTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackViewListTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.playbackViewListTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playbackViewListTreeView.FullRowSelect = true;
            this.playbackViewListTreeView.HideSelection = false;
            this.playbackViewListTreeView.ImageIndex = 0;
            this.playbackViewListTreeView.ImageList = this.playbackViewImageList;
            this.playbackViewListTreeView.ItemHeight = 25;
            this.playbackViewListTreeView.Location = new System.Drawing.Point(0, 0);
            this.playbackViewListTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.playbackViewListTreeView.Name = "playbackViewListTreeView";
            this.playbackViewListTreeView.SelectedImageIndex = 0;
            this.playbackViewListTreeView.ShowNodeToolTips = true;
            this.playbackViewListTreeView.Size = new System.Drawing.Size(284, 572);
            this.playbackViewListTreeView.TabIndex = 0;
            this.playbackViewListTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.playbackViewListTreeView_DrawNode);
            this.playbackViewListTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.playbackViewListTreeView_NodeMouseClick);
            // 
            // playbackViewImageList
            // 
            this.playbackViewImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.playbackViewImageList.ImageSize = new System.Drawing.Size(20, 20);
            this.playbackViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            // Groups, sites, bookmarks, sureRECs and SD card recordings, in the image indexes the
            // playback tree's nodes are given.
            this.playbackViewImageList.Images.Add(global::VV.Properties.Resources._1245734337_folder_small);
            this.playbackViewImageList.Images.Add(global::VV.Properties.Resources.dom_small);
            this.playbackViewImageList.Images.Add(global::VV.Properties.Resources.bookmark_small);
            this.playbackViewImageList.Images.Add(global::VV.Properties.Resources.sureREC_20x20);
            this.playbackViewImageList.Images.Add(global::VV.Properties.Resources.sd_rec_on);
            // 
            // playbackEventTabPage
            // 
            this.playbackEventTabPage.AutoScroll = true;
            this.playbackEventTabPage.Location = new System.Drawing.Point(4, 24);
            this.playbackEventTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.playbackEventTabPage.Name = "playbackEventTabPage";
            this.playbackEventTabPage.Size = new System.Drawing.Size(284, 572);
            this.playbackEventTabPage.TabIndex = 1;
            this.playbackEventTabPage.UseVisualStyleBackColor = true;
            // 
            // playbackEventIndicatorExCtrl
            // 
            this.playbackEventIndicatorExCtrl.Location = new System.Drawing.Point(0, 0);
            this.playbackEventIndicatorExCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.playbackEventIndicatorExCtrl.Name = "playbackEventIndicatorExCtrl";
            this.playbackEventIndicatorExCtrl.Size = new System.Drawing.Size(284, 200);
            this.playbackEventIndicatorExCtrl.TabIndex = 0;
            // 
            // playbackSearchSplitContainer
            // 
            this.playbackSearchSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.playbackSearchSplitContainer.Name = "playbackSearchSplitContainer";
            this.playbackSearchSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.playbackSearchSplitContainer.Size = new System.Drawing.Size(292, 300);
            this.playbackSearchSplitContainer.SplitterDistance = 150;
            this.playbackSearchSplitContainer.TabIndex = 1;
            this.playbackSearchSplitContainer.Visible = false;
            // 
            // panelSequential
            // 
            this.panelSequential.Controls.Add(this.comboBoxSequentialMode);
            this.panelSequential.Location = new System.Drawing.Point(0, 0);
            this.panelSequential.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelSequential.Name = "panelSequential";
            this.panelSequential.Size = new System.Drawing.Size(160, 32);
            this.panelSequential.TabIndex = 3;
            // 
            // comboBoxSequentialMode
            // 
            this.comboBoxSequentialMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSequentialMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSequentialMode.FormattingEnabled = true;
            this.comboBoxSequentialMode.Name = "comboBoxSequentialMode";
            this.comboBoxSequentialMode.Size = new System.Drawing.Size(160, 23);
            this.comboBoxSequentialMode.TabIndex = 0;
            this.comboBoxSequentialMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxSequentialMode_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.pictureBox8);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.pictureBox9);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.pictureBox10);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Location = new System.Drawing.Point(0, 300);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(292, 100);
            this.panel2.TabIndex = 2;
            this.panel2.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 3);
            this.label10.Name = "label10";
            this.label10.Text = "Recording status";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = global::VV.Properties.Resources.rec_on_20x20;
            this.pictureBox8.Location = new System.Drawing.Point(3, 24);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(20, 20);
            this.pictureBox8.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(29, 27);
            this.label11.Name = "label11";
            this.label11.Text = "Recording";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::VV.Properties.Resources.rec_off_20x20;
            this.pictureBox9.Location = new System.Drawing.Point(3, 48);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(29, 51);
            this.label12.Name = "label12";
            this.label12.Text = "Not recording";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::VV.Properties.Resources.rec_disabled_20x20;
            this.pictureBox10.Location = new System.Drawing.Point(3, 72);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(20, 20);
            this.pictureBox10.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(29, 75);
            this.label13.Name = "label13";
            this.label13.Text = "Not supported";
            // 
            // liveTreeViewContextMenuStrip
            // 
            this.liveTreeViewContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveTreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLiveTreeViewToolStripMenuItem,
            this.addLiveTreeViewGroupToolStripMenuItem,
            this.addACustomerToolStripMenuItem,
            this.addANewSiteToolStripMenuItem,
            this.editViewGroupToolStripMenuItem,
            this.editViewToolStripMenuItem,
            this.viewVideoViewGroupToolStripMenuItem,
            this.deleteViewGroupToolStripMenuItem,
            this.deleteViewToolStripMenuItem,
            this.toolStripSeparatorLiveConnectionProfile,
            this.toolStripMenuItemDefaultConnectionProfile});
            this.liveTreeViewContextMenuStrip.Name = "liveTreeViewContextMenuStrip";
            this.liveTreeViewContextMenuStrip.Size = new System.Drawing.Size(290, 250);
            // 
            // addLiveTreeViewToolStripMenuItem
            // 
            this.addLiveTreeViewToolStripMenuItem.Image = global::VV.Properties.Resources.addView_32x32;
            this.addLiveTreeViewToolStripMenuItem.Name = "addLiveTreeViewToolStripMenuItem";
            this.addLiveTreeViewToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.addLiveTreeViewToolStripMenuItem.Text = "Add connection profile...";
            this.addLiveTreeViewToolStripMenuItem.Click += new System.EventHandler(this.addLiveTreeViewToolStripMenuItem_Click);
            // 
            // addLiveTreeViewGroupToolStripMenuItem
            // 
            this.addLiveTreeViewGroupToolStripMenuItem.Image = global::VV.Properties.Resources.addFolder_32x32;
            this.addLiveTreeViewGroupToolStripMenuItem.Name = "addLiveTreeViewGroupToolStripMenuItem";
            this.addLiveTreeViewGroupToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.addLiveTreeViewGroupToolStripMenuItem.Text = "Add connection profile group...";
            this.addLiveTreeViewGroupToolStripMenuItem.Click += new System.EventHandler(this.addLiveTreeViewGroupToolStripMenuItem_Click);
            // 
            // addACustomerToolStripMenuItem
            // 
            this.addACustomerToolStripMenuItem.Image = global::VV.Properties.Resources.add_group_40x40;
            this.addACustomerToolStripMenuItem.Name = "addACustomerToolStripMenuItem";
            this.addACustomerToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.addACustomerToolStripMenuItem.Text = "Add a site group...";
            this.addACustomerToolStripMenuItem.Click += new System.EventHandler(this.addACustomerToolStripMenuItem_Click);
            // 
            // addANewSiteToolStripMenuItem
            // 
            this.addANewSiteToolStripMenuItem.Image = global::VV.Properties.Resources.dom_add_20x20;
            this.addANewSiteToolStripMenuItem.Name = "addANewSiteToolStripMenuItem";
            this.addANewSiteToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.addANewSiteToolStripMenuItem.Text = "Add a new site...";
            this.addANewSiteToolStripMenuItem.Click += new System.EventHandler(this.btnAddSite_Click);
            // 
            // editViewGroupToolStripMenuItem
            // 
            this.editViewGroupToolStripMenuItem.Image = global::VV.Properties.Resources.edit;
            this.editViewGroupToolStripMenuItem.Name = "editViewGroupToolStripMenuItem";
            this.editViewGroupToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.editViewGroupToolStripMenuItem.Text = "Rename connection profile group...";
            this.editViewGroupToolStripMenuItem.Click += new System.EventHandler(this.editViewGroupToolStripMenuItem_Click);
            // 
            // editViewToolStripMenuItem
            // 
            this.editViewToolStripMenuItem.Image = global::VV.Properties.Resources.edit;
            this.editViewToolStripMenuItem.Name = "editViewToolStripMenuItem";
            this.editViewToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.editViewToolStripMenuItem.Text = "Edit connection profile...";
            this.editViewToolStripMenuItem.Click += new System.EventHandler(this.editViewToolStripMenuItem_Click);
            // 
            // viewVideoViewGroupToolStripMenuItem
            // 
            this.viewVideoViewGroupToolStripMenuItem.Image = global::VV.Properties.Resources.Preview;
            this.viewVideoViewGroupToolStripMenuItem.Name = "viewVideoViewGroupToolStripMenuItem";
            this.viewVideoViewGroupToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.viewVideoViewGroupToolStripMenuItem.Text = "View connection profile...";
            this.viewVideoViewGroupToolStripMenuItem.Click += new System.EventHandler(this.viewVideoViewGroupToolStripMenuItem_Click);
            // 
            // deleteViewGroupToolStripMenuItem
            // 
            this.deleteViewGroupToolStripMenuItem.Image = global::VV.Properties.Resources.deleteFolder_32x32;
            this.deleteViewGroupToolStripMenuItem.Name = "deleteViewGroupToolStripMenuItem";
            this.deleteViewGroupToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.deleteViewGroupToolStripMenuItem.Text = "Delete connection profile group";
            this.deleteViewGroupToolStripMenuItem.Click += new System.EventHandler(this.deleteViewGroupToolStripMenuItem_Click);
            // 
            // deleteViewToolStripMenuItem
            // 
            this.deleteViewToolStripMenuItem.Image = global::VV.Properties.Resources.deleteView_32x32;
            this.deleteViewToolStripMenuItem.Name = "deleteViewToolStripMenuItem";
            this.deleteViewToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.deleteViewToolStripMenuItem.Text = "Delete connection profile";
            this.deleteViewToolStripMenuItem.Click += new System.EventHandler(this.deleteViewGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparatorLiveConnectionProfile
            // 
            this.toolStripSeparatorLiveConnectionProfile.Name = "toolStripSeparatorLiveConnectionProfile";
            this.toolStripSeparatorLiveConnectionProfile.Size = new System.Drawing.Size(286, 6);
            // 
            // mainToolTip
            // 
            this.mainToolTip.AutomaticDelay = 300;
            // 
            // toolStripMenuItemDefaultConnectionProfile
            // 
            this.toolStripMenuItemDefaultConnectionProfile.Name = "toolStripMenuItemDefaultConnectionProfile";
            this.toolStripMenuItemDefaultConnectionProfile.Size = new System.Drawing.Size(289, 22);
        }
    }
}
