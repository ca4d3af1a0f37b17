namespace VV
{
    partial class MainForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeVideoPanelMenus()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripMenuItemDefaultConnectionProfile.Text = "Mark as default connection profile";
            this.toolStripMenuItemDefaultConnectionProfile.Click += new System.EventHandler(this.toolStripMenuItemDefaultConnectionProfile_Click);
            //
            // liveVideoPanelContextMenuStrip
            //
            this.liveVideoPanelContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveVideoPanelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.liveRemoveCamToolStripMenuItem,
                this.liveRemoveAllCamOfSiteToolStripMenuItem,
                this.removeAllToolStripMenuItem,
                this.toolStripSeparator6,
                this.liveSiteSettingMenuToolStripMenuItem,
                this.liveVideoSettingsToolStripMenuItem,
                this.toolStripMenuItemLiveSetupPeopleCountingLine,
                this.toolStripMenuItemLiveSetupIntrusion,
                this.toolStripMenuItemLiveSetupLoitering,
                this.toolStripMenuItemLiveSetupUnattended,
                this.eventSuspensionSettingsLiveToolStripMenuItem,
                this.recordingStatusToolStripMenuItem,
                this.toolStripSeparator41,
                this.livePlaybackToolStripMenuItem,
                this.liveBackupToolStripMenuItem,
                this.searchDataToolStripMenuItem,
                this.livePlaybackToolStripSeparator,
                this.showViewInFullScreenToolStripMenuItem,
                this.showViewInPopUpToolStripMenuItem,
                this.showInSpotWndToolStripMenuItem,
                this.showInSiteMatrixToolStripMenuItem,
                this.toolStripMenuItemLiveShowPeopleCountingLine,
                this.toolStripSeparator4,
                this.livePTZEnableToolStripMenuItem,
                this.digitalPTZRestoreToolStripMenuItem,
                this.digitalPTZZoomInToolStripMenuItem,
                this.siteVideoQualityToolStripMenuItem,
                this.toolStripMenuItemLiveVideoRatio,
                this.showLiveOnScreenHistoryToolStripMenuItem,
                this.toolStripSeparator17,
                this.referencePicToolStripMenuItem,
                this.liveReferencePicToolStripSeparator,
                this.viewSiteDetailMenuToolStripMenuItem});
            this.liveVideoPanelContextMenuStrip.Name = "liveVideoPanelContextMenuStrip";
            this.liveVideoPanelContextMenuStrip.Size = new System.Drawing.Size(334, 1048);
            this.liveVideoPanelContextMenuStrip.Text = "Reference picture";
            //
            // liveRemoveCamToolStripMenuItem
            //
            this.liveRemoveCamToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveRemoveCamToolStripMenuItem.Image = global::VV.Properties.Resources.disconnect_32x32;
            this.liveRemoveCamToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveRemoveCamToolStripMenuItem.Name = "liveRemoveCamToolStripMenuItem";
            this.liveRemoveCamToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.liveRemoveCamToolStripMenuItem.Text = "Remove selected camera";
            this.liveRemoveCamToolStripMenuItem.Click += new System.EventHandler(this.liveVideoDisconnectCamToolStripMenuItem_Click);
            //
            // liveRemoveAllCamOfSiteToolStripMenuItem
            //
            this.liveRemoveAllCamOfSiteToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveRemoveAllCamOfSiteToolStripMenuItem.Image = global::VV.Properties.Resources.disconnect_32x32;
            this.liveRemoveAllCamOfSiteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveRemoveAllCamOfSiteToolStripMenuItem.Name = "liveRemoveAllCamOfSiteToolStripMenuItem";
            this.liveRemoveAllCamOfSiteToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.liveRemoveAllCamOfSiteToolStripMenuItem.Text = "Remove all cameras of selected site";
            this.liveRemoveAllCamOfSiteToolStripMenuItem.MouseHover += new System.EventHandler(this.liveRemoveAllCamOfSiteToolStripMenuItem_MouseHover);
            this.liveRemoveAllCamOfSiteToolStripMenuItem.MouseLeave += new System.EventHandler(this.liveRemoveAllCamOfSiteToolStripMenuItem_MouseLeave);
            this.liveRemoveAllCamOfSiteToolStripMenuItem.Click += new System.EventHandler(this.liveRemoveAllCamOfSiteToolStripMenuItem_Click);
            //
            // removeAllToolStripMenuItem
            //
            this.removeAllToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.removeAllToolStripMenuItem.Image = global::VV.Properties.Resources.disconnect_32x32;
            this.removeAllToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            this.removeAllToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.removeAllToolStripMenuItem.Text = "Remove all sites";
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(330, 6);
            //
            // liveSiteSettingMenuToolStripMenuItem
            //
            this.liveSiteSettingMenuToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.liveSiteSettingMenuToolStripMenuItem.Image = global::VV.Properties.Resources.setting_32x32;
            this.liveSiteSettingMenuToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveSiteSettingMenuToolStripMenuItem.Name = "liveSiteSettingMenuToolStripMenuItem";
            this.liveSiteSettingMenuToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.liveSiteSettingMenuToolStripMenuItem.Text = "Site settings...";
            this.liveSiteSettingMenuToolStripMenuItem.Click += new System.EventHandler(this.siteRemoteSettingBtn_Click);
            //
            // liveVideoSettingsToolStripMenuItem
            //
            this.liveVideoSettingsToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveVideoSettingsToolStripMenuItem.Image = global::VV.Properties.Resources.Brightness_32x32;
            this.liveVideoSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveVideoSettingsToolStripMenuItem.Name = "liveVideoSettingsToolStripMenuItem";
            this.liveVideoSettingsToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.liveVideoSettingsToolStripMenuItem.Text = "Video settings...";
            this.liveVideoSettingsToolStripMenuItem.Click += new System.EventHandler(this.liveVideoSettingsToolStripMenuItem_Click);
            //
            // toolStripMenuItemLiveSetupPeopleCountingLine
            //
            this.toolStripMenuItemLiveSetupPeopleCountingLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemLiveSetupPeopleCountingLine.Image")));
            this.toolStripMenuItemLiveSetupPeopleCountingLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemLiveSetupPeopleCountingLine.Name = "toolStripMenuItemLiveSetupPeopleCountingLine";
            this.toolStripMenuItemLiveSetupPeopleCountingLine.Size = new System.Drawing.Size(333, 38);
            this.toolStripMenuItemLiveSetupPeopleCountingLine.Text = "Setup Flow Analysis line...";
            this.toolStripMenuItemLiveSetupPeopleCountingLine.Visible = false;
            this.toolStripMenuItemLiveSetupPeopleCountingLine.Click += new System.EventHandler(this.toolStripMenuItemLiveSetupPeopleCountingLine_Click);
            //
            // toolStripMenuItemLiveSetupIntrusion
            //
            this.toolStripMenuItemLiveSetupIntrusion.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemLiveSetupIntrusion.Image")));
            this.toolStripMenuItemLiveSetupIntrusion.Name = "toolStripMenuItemLiveSetupIntrusion";
            this.toolStripMenuItemLiveSetupIntrusion.Size = new System.Drawing.Size(333, 38);
            this.toolStripMenuItemLiveSetupIntrusion.Text = "Setup intrusion detection...";
            this.toolStripMenuItemLiveSetupIntrusion.Visible = false;
            this.toolStripMenuItemLiveSetupIntrusion.Click += new System.EventHandler(this.toolStripMenuItemLiveSetupIntrusion_Click);
            //
            // toolStripMenuItemLiveSetupLoitering
            //
            this.toolStripMenuItemLiveSetupLoitering.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemLiveSetupLoitering.Image")));
            this.toolStripMenuItemLiveSetupLoitering.Name = "toolStripMenuItemLiveSetupLoitering";
            this.toolStripMenuItemLiveSetupLoitering.Size = new System.Drawing.Size(333, 38);
            this.toolStripMenuItemLiveSetupLoitering.Text = "Setup loitering detection...";
            this.toolStripMenuItemLiveSetupLoitering.Visible = false;
            this.toolStripMenuItemLiveSetupLoitering.Click += new System.EventHandler(this.toolStripMenuItemLiveSetupLoitering_Click);
            //
            // toolStripMenuItemLiveSetupUnattended
            //
            this.toolStripMenuItemLiveSetupUnattended.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemLiveSetupUnattended.Image")));
            this.toolStripMenuItemLiveSetupUnattended.Name = "toolStripMenuItemLiveSetupUnattended";
            this.toolStripMenuItemLiveSetupUnattended.Size = new System.Drawing.Size(333, 38);
            this.toolStripMenuItemLiveSetupUnattended.Text = "Setup Unattended/missing object detection...";
            this.toolStripMenuItemLiveSetupUnattended.Visible = false;
            this.toolStripMenuItemLiveSetupUnattended.Click += new System.EventHandler(this.toolStripMenuItemLiveSetupUnattendedObj_Click);
            //
            // eventSuspensionSettingsLiveToolStripMenuItem
            //
            this.eventSuspensionSettingsLiveToolStripMenuItem.Image = global::VV.Properties.Resources.eventSuspension_32x32;
            this.eventSuspensionSettingsLiveToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eventSuspensionSettingsLiveToolStripMenuItem.Name = "eventSuspensionSettingsLiveToolStripMenuItem";
            this.eventSuspensionSettingsLiveToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.eventSuspensionSettingsLiveToolStripMenuItem.Text = "Event suspension settings...";
            this.eventSuspensionSettingsLiveToolStripMenuItem.Click += new System.EventHandler(this.eventSuspensionSettingsLiveToolStripMenuItem_Click);
            //
            // recordingStatusToolStripMenuItem
            //
            this.recordingStatusToolStripMenuItem.Image = global::VV.Properties.Resources.sure_rec_on_20x20;
            this.recordingStatusToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.recordingStatusToolStripMenuItem.Name = "recordingStatusToolStripMenuItem";
            this.recordingStatusToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.recordingStatusToolStripMenuItem.Text = "Enable recording...";
            this.recordingStatusToolStripMenuItem.Click += new System.EventHandler(this.recordingStatusToolStripMenuItem_Click);
            //
            // toolStripSeparator41
            //
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            this.toolStripSeparator41.Size = new System.Drawing.Size(330, 6);
            //
            // livePlaybackToolStripMenuItem
            //
            this.livePlaybackToolStripMenuItem.Image = global::VV.Properties.Resources.Play_new_32x32;
            this.livePlaybackToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.livePlaybackToolStripMenuItem.Name = "livePlaybackToolStripMenuItem";
            this.livePlaybackToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.livePlaybackToolStripMenuItem.Text = "Playback video";
            this.livePlaybackToolStripMenuItem.Click += new System.EventHandler(this.livePlaybackToolStripMenuItem_Click);
            //
            // liveBackupToolStripMenuItem
            //
            this.liveBackupToolStripMenuItem.Image = global::VV.Properties.Resources.usb_32x32;
            this.liveBackupToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveBackupToolStripMenuItem.Name = "liveBackupToolStripMenuItem";
            this.liveBackupToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.liveBackupToolStripMenuItem.Text = "Extract video...";
            this.liveBackupToolStripMenuItem.Click += new System.EventHandler(this.liveBackupToolStripMenuItem_Click);
            //
            // searchDataToolStripMenuItem
            //
            this.searchDataToolStripMenuItem.Image = global::VV.Properties.Resources.search_32x32;
            this.searchDataToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.searchDataToolStripMenuItem.Name = "searchDataToolStripMenuItem";
            this.searchDataToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.searchDataToolStripMenuItem.Text = "Search on screen data...";
            this.searchDataToolStripMenuItem.Click += new System.EventHandler(this.searchDataToolStripMenuItem_Click);
            //
            // livePlaybackToolStripSeparator
            //
            this.livePlaybackToolStripSeparator.Name = "livePlaybackToolStripSeparator";
            this.livePlaybackToolStripSeparator.Size = new System.Drawing.Size(330, 6);
            //
            // showViewInFullScreenToolStripMenuItem
            //
            this.showViewInFullScreenToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showViewInFullScreenToolStripMenuItem.Image = global::VV.Properties.Resources.fit_32x32;
            this.showViewInFullScreenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showViewInFullScreenToolStripMenuItem.Name = "showViewInFullScreenToolStripMenuItem";
            this.showViewInFullScreenToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.showViewInFullScreenToolStripMenuItem.Text = "Enable/Disable Full screen";
            this.showViewInFullScreenToolStripMenuItem.Click += new System.EventHandler(this.showViewInFullScreenToolStripMenuItem_Click);
            //
            // showViewInPopUpToolStripMenuItem
            //
            this.showViewInPopUpToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showViewInPopUpToolStripMenuItem.Image = global::VV.Properties.Resources.pop_32x32;
            this.showViewInPopUpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showViewInPopUpToolStripMenuItem.Name = "showViewInPopUpToolStripMenuItem";
            this.showViewInPopUpToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.showViewInPopUpToolStripMenuItem.Text = "Pop up";
            this.showViewInPopUpToolStripMenuItem.Visible = false;
            this.showViewInPopUpToolStripMenuItem.Click += new System.EventHandler(this.showViewInPopUpToolStripMenuItem_Click);
            //
            // showInSpotWndToolStripMenuItem
            //
            this.showInSpotWndToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showInSpotWndToolStripMenuItem.Image = global::VV.Properties.Resources.spot_32x32;
            this.showInSpotWndToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showInSpotWndToolStripMenuItem.Name = "showInSpotWndToolStripMenuItem";
            this.showInSpotWndToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.showInSpotWndToolStripMenuItem.Text = "Show in spot windows";
            this.showInSpotWndToolStripMenuItem.Click += new System.EventHandler(this.showInSpotWndToolStripMenuItem_Click);
            //
            // showInSiteMatrixToolStripMenuItem
            //
            this.showInSiteMatrixToolStripMenuItem.Image = global::VV.Properties.Resources.siteMatrix_32x32;
            this.showInSiteMatrixToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showInSiteMatrixToolStripMenuItem.Name = "showInSiteMatrixToolStripMenuItem";
            this.showInSiteMatrixToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.showInSiteMatrixToolStripMenuItem.Text = "Show in siteMATRIX";
            this.showInSiteMatrixToolStripMenuItem.Click += new System.EventHandler(this.showInSiteMatrixToolStripMenuItem_Click);
            //
            // toolStripMenuItemLiveShowPeopleCountingLine
            //
            this.toolStripMenuItemLiveShowPeopleCountingLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemLiveShowPeopleCountingLine.Image")));
            this.toolStripMenuItemLiveShowPeopleCountingLine.Name = "toolStripMenuItemLiveShowPeopleCountingLine";
            this.toolStripMenuItemLiveShowPeopleCountingLine.Size = new System.Drawing.Size(333, 38);
            this.toolStripMenuItemLiveShowPeopleCountingLine.Text = "Show Flow Analysis line";
            this.toolStripMenuItemLiveShowPeopleCountingLine.Click += new System.EventHandler(this.toolStripMenuItemShowPeopleCountingLine_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(330, 6);
            //
            // livePTZEnableToolStripMenuItem
            //
            this.livePTZEnableToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.livePTZEnableToolStripMenuItem.Image = global::VV.Properties.Resources.ptz_32x32;
            this.livePTZEnableToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.livePTZEnableToolStripMenuItem.Name = "livePTZEnableToolStripMenuItem";
            this.livePTZEnableToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.livePTZEnableToolStripMenuItem.Text = "Enable PTZ";
            this.livePTZEnableToolStripMenuItem.Click += new System.EventHandler(this.livePTZEnableToolStripMenuItem_Click);
            //
            // digitalPTZRestoreToolStripMenuItem
            //
            this.digitalPTZRestoreToolStripMenuItem.Image = global::VV.Properties.Resources.zoom_out_32x32;
            this.digitalPTZRestoreToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.digitalPTZRestoreToolStripMenuItem.Name = "digitalPTZRestoreToolStripMenuItem";
            this.digitalPTZRestoreToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.digitalPTZRestoreToolStripMenuItem.Text = "100%";
            this.digitalPTZRestoreToolStripMenuItem.Click += new System.EventHandler(this.digitalPTZRestoreToolStripMenuItem_Click);
            //
            // digitalPTZZoomInToolStripMenuItem
            //
            this.digitalPTZZoomInToolStripMenuItem.Image = global::VV.Properties.Resources.zoom_in_32x32;
            this.digitalPTZZoomInToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.digitalPTZZoomInToolStripMenuItem.Name = "digitalPTZZoomInToolStripMenuItem";
            this.digitalPTZZoomInToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.digitalPTZZoomInToolStripMenuItem.Text = "200%";
            this.digitalPTZZoomInToolStripMenuItem.Click += new System.EventHandler(this.digitalPTZToolStripMenuItem_Click);
            //
            // siteVideoQualityToolStripMenuItem
            //
            this.siteVideoQualityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.siteVideoQualityExcellentToolStripMenuItem,
                this.siteVideoQualityGoodToolStripMenuItem,
                this.siteVideoQualityMediumToolStripMenuItem,
                this.siteVideoQualityFairToolStripMenuItem,
                this.siteVideoQualityLowToolStripMenuItem});
            this.siteVideoQualityToolStripMenuItem.Image = global::VV.Properties.Resources.quality_32x32;
            this.siteVideoQualityToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteVideoQualityToolStripMenuItem.Name = "siteVideoQualityToolStripMenuItem";
            this.siteVideoQualityToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.siteVideoQualityToolStripMenuItem.Text = "Site video quality";
            //
            // siteVideoQualityExcellentToolStripMenuItem
            //
            this.siteVideoQualityExcellentToolStripMenuItem.Name = "siteVideoQualityExcellentToolStripMenuItem";
            this.siteVideoQualityExcellentToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteVideoQualityExcellentToolStripMenuItem.Text = "&Excellent";
            this.siteVideoQualityExcellentToolStripMenuItem.Click += new System.EventHandler(this.siteVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteVideoQualityGoodToolStripMenuItem
            //
            this.siteVideoQualityGoodToolStripMenuItem.Name = "siteVideoQualityGoodToolStripMenuItem";
            this.siteVideoQualityGoodToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteVideoQualityGoodToolStripMenuItem.Text = "&Good";
            this.siteVideoQualityGoodToolStripMenuItem.Click += new System.EventHandler(this.siteVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteVideoQualityMediumToolStripMenuItem
            //
            this.siteVideoQualityMediumToolStripMenuItem.Name = "siteVideoQualityMediumToolStripMenuItem";
            this.siteVideoQualityMediumToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteVideoQualityMediumToolStripMenuItem.Text = "&Medium";
            this.siteVideoQualityMediumToolStripMenuItem.Click += new System.EventHandler(this.siteVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteVideoQualityFairToolStripMenuItem
            //
            this.siteVideoQualityFairToolStripMenuItem.Name = "siteVideoQualityFairToolStripMenuItem";
            this.siteVideoQualityFairToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteVideoQualityFairToolStripMenuItem.Text = "&Fair";
            this.siteVideoQualityFairToolStripMenuItem.Click += new System.EventHandler(this.siteVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteVideoQualityLowToolStripMenuItem
            //
            this.siteVideoQualityLowToolStripMenuItem.Name = "siteVideoQualityLowToolStripMenuItem";
            this.siteVideoQualityLowToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteVideoQualityLowToolStripMenuItem.Text = "&Low";
            this.siteVideoQualityLowToolStripMenuItem.Click += new System.EventHandler(this.siteVideoQualityExcellentToolStripMenuItem_Click);
            //
            // toolStripMenuItemLiveVideoRatio
            //
            this.toolStripMenuItemLiveVideoRatio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItemVideoRatioAuto,
                this.toolStripMenuItemVideoRatio16To9,
                this.toolStripMenuItemVideoRatio4To3});
            this.toolStripMenuItemLiveVideoRatio.Image = global::VV.Properties.Resources.dom_32x32;
            this.toolStripMenuItemLiveVideoRatio.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemLiveVideoRatio.Name = "toolStripMenuItemLiveVideoRatio";
            this.toolStripMenuItemLiveVideoRatio.Size = new System.Drawing.Size(333, 38);
            this.toolStripMenuItemLiveVideoRatio.Text = "Site video ratio";
            this.toolStripMenuItemLiveVideoRatio.Visible = false;
            //
            // toolStripMenuItemVideoRatioAuto
            //
            this.toolStripMenuItemVideoRatioAuto.Checked = true;
            this.toolStripMenuItemVideoRatioAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemVideoRatioAuto.Name = "toolStripMenuItemVideoRatioAuto";
            this.toolStripMenuItemVideoRatioAuto.Size = new System.Drawing.Size(104, 22);
            this.toolStripMenuItemVideoRatioAuto.Text = "Auto";
            this.toolStripMenuItemVideoRatioAuto.Click += new System.EventHandler(this.toolStripMenuItemVideoRatioAuto_Click);
            //
            // toolStripMenuItemVideoRatio16To9
            //
            this.toolStripMenuItemVideoRatio16To9.Name = "toolStripMenuItemVideoRatio16To9";
            this.toolStripMenuItemVideoRatio16To9.Size = new System.Drawing.Size(104, 22);
            this.toolStripMenuItemVideoRatio16To9.Text = "16 : 9";
            this.toolStripMenuItemVideoRatio16To9.Click += new System.EventHandler(this.toolStripMenuItemVideoRatio16To9_Click);
            //
            // toolStripMenuItemVideoRatio4To3
            //
            this.toolStripMenuItemVideoRatio4To3.Name = "toolStripMenuItemVideoRatio4To3";
            this.toolStripMenuItemVideoRatio4To3.Size = new System.Drawing.Size(104, 22);
            this.toolStripMenuItemVideoRatio4To3.Text = "4 : 3";
            this.toolStripMenuItemVideoRatio4To3.Click += new System.EventHandler(this.toolStripMenuItemVideoRatio4To3_Click);
            //
            // showLiveOnScreenHistoryToolStripMenuItem
            //
            this.showLiveOnScreenHistoryToolStripMenuItem.Image = global::VV.Properties.Resources.onScreen_32x32;
            this.showLiveOnScreenHistoryToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showLiveOnScreenHistoryToolStripMenuItem.Name = "showLiveOnScreenHistoryToolStripMenuItem";
            this.showLiveOnScreenHistoryToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.showLiveOnScreenHistoryToolStripMenuItem.Text = "Show on screen display history...";
            this.showLiveOnScreenHistoryToolStripMenuItem.Click += new System.EventHandler(this.showLiveOnScreenHistoryToolStripMenuItem_Click);
            //
            // toolStripSeparator17
            //
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(330, 6);
            //
            // referencePicToolStripMenuItem
            //
            this.referencePicToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.saveCamRefToDBToolStripMenuItem,
                this.viewCamReferenceImageFromDBToolStripMenuItem,
                this.toolStripSeparator36,
                this.saveAsReferecePictureToolStripMenuItem});
            this.referencePicToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.referencePicToolStripMenuItem.Image = global::VV.Properties.Resources._1247803945_Picture_small;
            this.referencePicToolStripMenuItem.Name = "referencePicToolStripMenuItem";
            this.referencePicToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.referencePicToolStripMenuItem.Text = "Camera image";
            //
            // saveCamRefToDBToolStripMenuItem
            //
            this.saveCamRefToDBToolStripMenuItem.Image = global::VV.Properties.Resources.picture_small;
            this.saveCamRefToDBToolStripMenuItem.Name = "saveCamRefToDBToolStripMenuItem";
            this.saveCamRefToDBToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveCamRefToDBToolStripMenuItem.Text = "Save image to database";
            this.saveCamRefToDBToolStripMenuItem.Click += new System.EventHandler(this.saveCamRefToDBToolStripMenuItem_Click);
            //
            // viewCamReferenceImageFromDBToolStripMenuItem
            //
            this.viewCamReferenceImageFromDBToolStripMenuItem.Image = global::VV.Properties.Resources.picture_small;
            this.viewCamReferenceImageFromDBToolStripMenuItem.Name = "viewCamReferenceImageFromDBToolStripMenuItem";
            this.viewCamReferenceImageFromDBToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.viewCamReferenceImageFromDBToolStripMenuItem.Text = "View image from database";
            this.viewCamReferenceImageFromDBToolStripMenuItem.Click += new System.EventHandler(this.viewCamReferenceImageFromDBToolStripMenuItem_Click);
            //
            // toolStripSeparator36
            //
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(217, 6);
            //
            // saveAsReferecePictureToolStripMenuItem
            //
            this.saveAsReferecePictureToolStripMenuItem.Image = global::VV.Properties.Resources._1247803945_Picture;
            this.saveAsReferecePictureToolStripMenuItem.Name = "saveAsReferecePictureToolStripMenuItem";
            this.saveAsReferecePictureToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveAsReferecePictureToolStripMenuItem.Text = "Save image to PC";
            this.saveAsReferecePictureToolStripMenuItem.Click += new System.EventHandler(this.saveAsReferencePictureToolStripMenuItem_Click);
            //
            // liveReferencePicToolStripSeparator
            //
            this.liveReferencePicToolStripSeparator.Name = "liveReferencePicToolStripSeparator";
            this.liveReferencePicToolStripSeparator.Size = new System.Drawing.Size(330, 6);
            //
            // viewSiteDetailMenuToolStripMenuItem
            //
            this.viewSiteDetailMenuToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.viewSiteDetailMenuToolStripMenuItem.Image = global::VV.Properties.Resources.Information_32x32;
            this.viewSiteDetailMenuToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.viewSiteDetailMenuToolStripMenuItem.Name = "viewSiteDetailMenuToolStripMenuItem";
            this.viewSiteDetailMenuToolStripMenuItem.Size = new System.Drawing.Size(333, 38);
            this.viewSiteDetailMenuToolStripMenuItem.Text = "&View site detail...";
            this.viewSiteDetailMenuToolStripMenuItem.Click += new System.EventHandler(this.viewSiteDetailMenuToolStripMenuItem_Click);
            //
            // playbackTreeViewContextMenuStrip
            //
            this.playbackTreeViewContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.playbackTreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.bookmarkPlaybackToolStripMenuItem,
                this.bookmarkLoadLogToolStripMenuItem,
                this.bookmarkBackupToolStripMenuItem,
                this.bookmarkToolStripSeparator,
                this.addBookMarkToolStripMenuItem,
                this.updateBookMarkToolStripMenuItem,
                this.deleteBookMarkToolStripMenuItem});
            this.playbackTreeViewContextMenuStrip.Name = "playbackTreeViewContextMenuStrip";
            this.playbackTreeViewContextMenuStrip.Size = new System.Drawing.Size(189, 238);
            //
            // bookmarkPlaybackToolStripMenuItem
            //
            this.bookmarkPlaybackToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.bookmarkPlaybackToolStripMenuItem.Image = global::VV.Properties.Resources.Play_new_32x32;
            this.bookmarkPlaybackToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bookmarkPlaybackToolStripMenuItem.Name = "bookmarkPlaybackToolStripMenuItem";
            this.bookmarkPlaybackToolStripMenuItem.Size = new System.Drawing.Size(188, 38);
            this.bookmarkPlaybackToolStripMenuItem.Text = "&Playback";
            this.bookmarkPlaybackToolStripMenuItem.Visible = false;
            this.bookmarkPlaybackToolStripMenuItem.Click += new System.EventHandler(this.bookmarkPlaybackToolStripMenuItem_Click);
            //
            // bookmarkLoadLogToolStripMenuItem
            //
            this.bookmarkLoadLogToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.bookmarkLoadLogToolStripMenuItem.Image = global::VV.Properties.Resources.playbackLog_32x32;
            this.bookmarkLoadLogToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bookmarkLoadLogToolStripMenuItem.Name = "bookmarkLoadLogToolStripMenuItem";
            this.bookmarkLoadLogToolStripMenuItem.Size = new System.Drawing.Size(188, 38);
            this.bookmarkLoadLogToolStripMenuItem.Text = "&Go to the log";
            this.bookmarkLoadLogToolStripMenuItem.Click += new System.EventHandler(this.bookmarkLoadLogToolStripMenuItem_Click);
            //
            // bookmarkBackupToolStripMenuItem
            //
            this.bookmarkBackupToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.bookmarkBackupToolStripMenuItem.Image = global::VV.Properties.Resources.usb_32x32;
            this.bookmarkBackupToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bookmarkBackupToolStripMenuItem.Name = "bookmarkBackupToolStripMenuItem";
            this.bookmarkBackupToolStripMenuItem.Size = new System.Drawing.Size(188, 38);
            this.bookmarkBackupToolStripMenuItem.Text = "Extract video...";
            this.bookmarkBackupToolStripMenuItem.Visible = false;
            this.bookmarkBackupToolStripMenuItem.Click += new System.EventHandler(this.bookmarkBackupToolStripMenuItem_Click);
            //
            // bookmarkToolStripSeparator
            //
            this.bookmarkToolStripSeparator.Name = "bookmarkToolStripSeparator";
            this.bookmarkToolStripSeparator.Size = new System.Drawing.Size(185, 6);
            this.bookmarkToolStripSeparator.Visible = false;
            //
            // addBookMarkToolStripMenuItem
            //
            this.addBookMarkToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.addBookMarkToolStripMenuItem.Image = global::VV.Properties.Resources.bookmark_32x32;
            this.addBookMarkToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addBookMarkToolStripMenuItem.Name = "addBookMarkToolStripMenuItem";
            this.addBookMarkToolStripMenuItem.Size = new System.Drawing.Size(188, 38);
            this.addBookMarkToolStripMenuItem.Text = "&Add bookmark";
            this.addBookMarkToolStripMenuItem.Visible = false;
            this.addBookMarkToolStripMenuItem.Click += new System.EventHandler(this.addBookMarkToolStripMenuItem_Click);
            //
            // updateBookMarkToolStripMenuItem
            //
            this.updateBookMarkToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.updateBookMarkToolStripMenuItem.Image = global::VV.Properties.Resources.bookmark_32x32;
            this.updateBookMarkToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.updateBookMarkToolStripMenuItem.Name = "updateBookMarkToolStripMenuItem";
            this.updateBookMarkToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.updateBookMarkToolStripMenuItem.Size = new System.Drawing.Size(188, 38);
            this.updateBookMarkToolStripMenuItem.Text = "&Update bookmark";
            this.updateBookMarkToolStripMenuItem.Click += new System.EventHandler(this.updateBookMarkToolStripMenuItem_Click);
            //
            // deleteBookMarkToolStripMenuItem
            //
            this.deleteBookMarkToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.deleteBookMarkToolStripMenuItem.Image = global::VV.Properties.Resources.disconnect_32x32;
            this.deleteBookMarkToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteBookMarkToolStripMenuItem.Name = "deleteBookMarkToolStripMenuItem";
            this.deleteBookMarkToolStripMenuItem.Size = new System.Drawing.Size(188, 38);
            this.deleteBookMarkToolStripMenuItem.Text = "&Delete bookmark";
            this.deleteBookMarkToolStripMenuItem.Click += new System.EventHandler(this.deleteBookMarkToolStripMenuItem_Click);
            //
            // controlToolTip
            //
            this.controlToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.controlToolTip.ToolTipTitle = "Help";
            //
            // playbackLogContextMenuStrip
            //
            this.playbackLogContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.playbackLogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.recordingLogPlayToolStripMenuItem,
                this.toolStripMenuItem2,
                this.playbackLogBookmarkToolStripMenuItem,
                this.toolStripSeparator7,
                this.toolStripMenuItem1});
            this.playbackLogContextMenuStrip.Name = "playbackLogContextMenuStrip";
            this.playbackLogContextMenuStrip.Size = new System.Drawing.Size(242, 162);
            //
            // recordingLogPlayToolStripMenuItem
            //
            this.recordingLogPlayToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.recordingLogPlayToolStripMenuItem.Image = global::VV.Properties.Resources.Play_new_32x32;
            this.recordingLogPlayToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.recordingLogPlayToolStripMenuItem.Name = "recordingLogPlayToolStripMenuItem";
            this.recordingLogPlayToolStripMenuItem.Size = new System.Drawing.Size(241, 38);
            this.recordingLogPlayToolStripMenuItem.Text = "Start playback";
            this.recordingLogPlayToolStripMenuItem.Click += new System.EventHandler(this.recordingLogPlayToolStripMenuItem_Click);
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.toolStripMenuItem2.Image = global::VV.Properties.Resources.usb_32x32;
            this.toolStripMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(241, 38);
            this.toolStripMenuItem2.Text = "Footage extraction";
            this.toolStripMenuItem2.Visible = false;
            //
            // playbackLogBookmarkToolStripMenuItem
            //
            this.playbackLogBookmarkToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.playbackLogBookmarkToolStripMenuItem.Image = global::VV.Properties.Resources.bookmark_32x32;
            this.playbackLogBookmarkToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.playbackLogBookmarkToolStripMenuItem.Name = "playbackLogBookmarkToolStripMenuItem";
            this.playbackLogBookmarkToolStripMenuItem.Size = new System.Drawing.Size(241, 38);
            this.playbackLogBookmarkToolStripMenuItem.Text = "Bookmark the recording log";
            //
            // toolStripSeparator7
            //
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(238, 6);
            //
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.toolStripMenuItem1.Image = global::VV.Properties.Resources.disconnect_32x32;
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(241, 38);
            this.toolStripMenuItem1.Text = "Cancel";
            //
            // autoViewImageList
            //
            this.autoViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("autoViewImageList.ImageStream")));
            this.autoViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.autoViewImageList.Images.SetKeyName(0, "1x1.PNG");
            this.autoViewImageList.Images.SetKeyName(1, "2x2.PNG");
            this.autoViewImageList.Images.SetKeyName(2, "1B3M.PNG");
            this.autoViewImageList.Images.SetKeyName(3, "1B5M.PNG");
            this.autoViewImageList.Images.SetKeyName(4, "2x3.PNG");
            this.autoViewImageList.Images.SetKeyName(5, "2B4M.png");
            this.autoViewImageList.Images.SetKeyName(6, "3x3.PNG");
            this.autoViewImageList.Images.SetKeyName(7, "3x4.png");
            this.autoViewImageList.Images.SetKeyName(8, "1B11M.png");
            this.autoViewImageList.Images.SetKeyName(9, "4x4.PNG");
            this.autoViewImageList.Images.SetKeyName(10, "4x5.png");
            this.autoViewImageList.Images.SetKeyName(11, "5x5.PNG");
            this.autoViewImageList.Images.SetKeyName(12, "5x7.png");
            this.autoViewImageList.Images.SetKeyName(13, "6x6.PNG");
            this.autoViewImageList.Images.SetKeyName(14, "6x8.png");
            this.autoViewImageList.Images.SetKeyName(15, "7x7.PNG");
            this.autoViewImageList.Images.SetKeyName(16, "7x9.png");
            this.autoViewImageList.Images.SetKeyName(17, "8x8.PNG");
            this.autoViewImageList.Images.SetKeyName(18, "1S5.png");
            this.autoViewImageList.Images.SetKeyName(19, "1S8.png");
            this.autoViewImageList.Images.SetKeyName(20, "1S12.png");
            this.autoViewImageList.Images.SetKeyName(21, "1S16.png");
            this.autoViewImageList.Images.SetKeyName(22, "auto.png");
            //
            // eventVideoViewPanelContextMenuStrip
            //
            this.eventVideoViewPanelContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.eventVideoViewPanelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.eventRemoveCamToolStripMenuItem,
                this.eventRemoveAllCamOfSiteToolStripMenuItem,
                this.removeAllEventViewToolStripMenuItem,
                this.toolStripSeparator5,
                this.eventSiteSettingMenuToolStripMenuItem,
                this.eventVideoSettingsToolStripMenuItem,
                this.eventSuspensionSettingsSpotToolStripMenuItem,
                this.recordingStatusInEventToolStripMenuItem,
                this.toolStripSeparator42,
                this.eventPlaybackToolStripMenuItem,
                this.eventBackupToolStripMenuItem,
                this.searchEventDataToolStripMenuItem,
                this.eventPlaybackToolStripSeparator,
                this.showEventViewInFullScreenToolStripMenuItem,
                this.showEventViewInPopUpToolStripMenuItem,
                this.showEventInSpotWndToolStripMenuItem,
                this.showEventInSiteMatrixToolStripMenuItem,
                this.toolStripMenuItemEventShowPeopleCountingLine,
                this.toolStripMenuItemEventSetupPeopleCountingLine,
                this.toolStripSeparator21,
                this.eventPTZEnableToolStripMenuItem,
                this.digitalEventPTZRestoreToolStripMenuItem,
                this.digitalEventPTZZoomInToolStripMenuItem,
                this.siteEventVideoQualityToolStripMenuItem,
                this.showEventOnScreenHistoryToolStripMenuItem,
                this.toolStripSeparator25,
                this.viewEventSiteDetailMenuToolStripMenuItem});
            this.eventVideoViewPanelContextMenuStrip.Name = "eventVideoViewPanelContextMenuStrip";
            this.eventVideoViewPanelContextMenuStrip.Size = new System.Drawing.Size(272, 518);
            //
            // eventRemoveCamToolStripMenuItem
            //
            this.eventRemoveCamToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.eventRemoveCamToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.eventRemoveCamToolStripMenuItem.Name = "eventRemoveCamToolStripMenuItem";
            this.eventRemoveCamToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventRemoveCamToolStripMenuItem.Text = "Remove selected cam";
            this.eventRemoveCamToolStripMenuItem.Click += new System.EventHandler(this.eventRemoveCamToolStripMenuItem_Click);
            //
            // eventRemoveAllCamOfSiteToolStripMenuItem
            //
            this.eventRemoveAllCamOfSiteToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.eventRemoveAllCamOfSiteToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.eventRemoveAllCamOfSiteToolStripMenuItem.Name = "eventRemoveAllCamOfSiteToolStripMenuItem";
            this.eventRemoveAllCamOfSiteToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventRemoveAllCamOfSiteToolStripMenuItem.Text = "Remove all cameras of selected site";
            this.eventRemoveAllCamOfSiteToolStripMenuItem.Click += new System.EventHandler(this.eventRemoveAllCamOfSiteToolStripMenuItem_Click);
            //
            // removeAllEventViewToolStripMenuItem
            //
            this.removeAllEventViewToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.removeAllEventViewToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.removeAllEventViewToolStripMenuItem.Name = "removeAllEventViewToolStripMenuItem";
            this.removeAllEventViewToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.removeAllEventViewToolStripMenuItem.Text = "Remove all sites";
            this.removeAllEventViewToolStripMenuItem.Click += new System.EventHandler(this.removeAllEventViewToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(268, 6);
            //
            // eventSiteSettingMenuToolStripMenuItem
            //
            this.eventSiteSettingMenuToolStripMenuItem.Image = global::VV.Properties.Resources.Settings_20x20;
            this.eventSiteSettingMenuToolStripMenuItem.Name = "eventSiteSettingMenuToolStripMenuItem";
            this.eventSiteSettingMenuToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventSiteSettingMenuToolStripMenuItem.Text = "Site settings...";
            this.eventSiteSettingMenuToolStripMenuItem.Click += new System.EventHandler(this.siteRemoteSettingBtn_Click);
            //
            // eventVideoSettingsToolStripMenuItem
            //
            this.eventVideoSettingsToolStripMenuItem.Image = global::VV.Properties.Resources._1245728737_brightness_plus;
            this.eventVideoSettingsToolStripMenuItem.Name = "eventVideoSettingsToolStripMenuItem";
            this.eventVideoSettingsToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventVideoSettingsToolStripMenuItem.Text = "Video settings...";
            this.eventVideoSettingsToolStripMenuItem.Click += new System.EventHandler(this.eventVideoSettingsToolStripMenuItem_Click);
            //
            // eventSuspensionSettingsSpotToolStripMenuItem
            //
            this.eventSuspensionSettingsSpotToolStripMenuItem.Image = global::VV.Properties.Resources.eventSuspension;
            this.eventSuspensionSettingsSpotToolStripMenuItem.Name = "eventSuspensionSettingsSpotToolStripMenuItem";
            this.eventSuspensionSettingsSpotToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventSuspensionSettingsSpotToolStripMenuItem.Text = "Event suspension settings...";
            this.eventSuspensionSettingsSpotToolStripMenuItem.Click += new System.EventHandler(this.eventSuspensionSettingsSpotToolStripMenuItem_Click);
            //
            // recordingStatusInEventToolStripMenuItem
            //
            this.recordingStatusInEventToolStripMenuItem.Image = global::VV.Properties.Resources.rec_off_20x20;
            this.recordingStatusInEventToolStripMenuItem.Name = "recordingStatusInEventToolStripMenuItem";
            this.recordingStatusInEventToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.recordingStatusInEventToolStripMenuItem.Text = "Start recording...";
            this.recordingStatusInEventToolStripMenuItem.Click += new System.EventHandler(this.recordingStatusToolStripMenuItem_Click);
            //
            // toolStripSeparator42
            //
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            this.toolStripSeparator42.Size = new System.Drawing.Size(268, 6);
            //
            // eventPlaybackToolStripMenuItem
            //
            this.eventPlaybackToolStripMenuItem.Image = global::VV.Properties.Resources.play_d_20x20;
            this.eventPlaybackToolStripMenuItem.Name = "eventPlaybackToolStripMenuItem";
            this.eventPlaybackToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventPlaybackToolStripMenuItem.Text = "Playback video";
            this.eventPlaybackToolStripMenuItem.Click += new System.EventHandler(this.eventPlaybackToolStripMenuItem_Click);
            //
            // eventBackupToolStripMenuItem
            //
            this.eventBackupToolStripMenuItem.Image = global::VV.Properties.Resources.usb_20x20;
            this.eventBackupToolStripMenuItem.Name = "eventBackupToolStripMenuItem";
            this.eventBackupToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventBackupToolStripMenuItem.Text = "Extract video...";
            //
            // searchEventDataToolStripMenuItem
            //
            this.searchEventDataToolStripMenuItem.Image = global::VV.Properties.Resources._1245996516_xmag_small;
            this.searchEventDataToolStripMenuItem.Name = "searchEventDataToolStripMenuItem";
            this.searchEventDataToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.searchEventDataToolStripMenuItem.Text = "Search on screen data...";
            this.searchEventDataToolStripMenuItem.Click += new System.EventHandler(this.searchDataToolStripMenuItem_Click);
            //
            // eventPlaybackToolStripSeparator
            //
            this.eventPlaybackToolStripSeparator.Name = "eventPlaybackToolStripSeparator";
            this.eventPlaybackToolStripSeparator.Size = new System.Drawing.Size(268, 6);
            //
            // showEventViewInFullScreenToolStripMenuItem
            //
            this.showEventViewInFullScreenToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showEventViewInFullScreenToolStripMenuItem.Image = global::VV.Properties.Resources._1245729847_window_fullscreen_small;
            this.showEventViewInFullScreenToolStripMenuItem.Name = "showEventViewInFullScreenToolStripMenuItem";
            this.showEventViewInFullScreenToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.showEventViewInFullScreenToolStripMenuItem.Text = "Full screen";
            this.showEventViewInFullScreenToolStripMenuItem.Click += new System.EventHandler(this.showEventViewInFullScreenToolStripMenuItem_Click);
            //
            // showEventViewInPopUpToolStripMenuItem
            //
            this.showEventViewInPopUpToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showEventViewInPopUpToolStripMenuItem.Image = global::VV.Properties.Resources._1245726434_window_list;
            this.showEventViewInPopUpToolStripMenuItem.Name = "showEventViewInPopUpToolStripMenuItem";
            this.showEventViewInPopUpToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.showEventViewInPopUpToolStripMenuItem.Text = "Pop up";
            this.showEventViewInPopUpToolStripMenuItem.Visible = false;
            this.showEventViewInPopUpToolStripMenuItem.Click += new System.EventHandler(this.showEventViewInPopUpToolStripMenuItem_Click);
            //
            // showEventInSpotWndToolStripMenuItem
            //
            this.showEventInSpotWndToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showEventInSpotWndToolStripMenuItem.Image = global::VV.Properties.Resources._1245729973_Spotlight_small;
            this.showEventInSpotWndToolStripMenuItem.Name = "showEventInSpotWndToolStripMenuItem";
            this.showEventInSpotWndToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.showEventInSpotWndToolStripMenuItem.Text = "Show in spot windows";
            this.showEventInSpotWndToolStripMenuItem.Visible = false;
            //
            // showEventInSiteMatrixToolStripMenuItem
            //
            this.showEventInSiteMatrixToolStripMenuItem.Image = global::VV.Properties.Resources.matrix1;
            this.showEventInSiteMatrixToolStripMenuItem.Name = "showEventInSiteMatrixToolStripMenuItem";
            this.showEventInSiteMatrixToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.showEventInSiteMatrixToolStripMenuItem.Text = "Show in siteMATRIX";
            this.showEventInSiteMatrixToolStripMenuItem.Click += new System.EventHandler(this.showEventInSiteMatrixToolStripMenuItem_Click);
            //
            // toolStripMenuItemEventShowPeopleCountingLine
            //
            this.toolStripMenuItemEventShowPeopleCountingLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemEventShowPeopleCountingLine.Image")));
            this.toolStripMenuItemEventShowPeopleCountingLine.Name = "toolStripMenuItemEventShowPeopleCountingLine";
            this.toolStripMenuItemEventShowPeopleCountingLine.Size = new System.Drawing.Size(271, 22);
            this.toolStripMenuItemEventShowPeopleCountingLine.Text = "Show Flow Analysis line";
            this.toolStripMenuItemEventShowPeopleCountingLine.Click += new System.EventHandler(this.toolStripMenuItemShowPeopleCountingLine_Click);
            //
            // toolStripMenuItemEventSetupPeopleCountingLine
            //
            this.toolStripMenuItemEventSetupPeopleCountingLine.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemEventSetupPeopleCountingLine.Image")));
            this.toolStripMenuItemEventSetupPeopleCountingLine.Name = "toolStripMenuItemEventSetupPeopleCountingLine";
            this.toolStripMenuItemEventSetupPeopleCountingLine.Size = new System.Drawing.Size(271, 22);
            this.toolStripMenuItemEventSetupPeopleCountingLine.Text = "Setup Flow Analysis line...";
            this.toolStripMenuItemEventSetupPeopleCountingLine.Click += new System.EventHandler(this.toolStripMenuItemLiveSetupPeopleCountingLine_Click);
            //
            // toolStripSeparator21
            //
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(268, 6);
            //
            // eventPTZEnableToolStripMenuItem
            //
            this.eventPTZEnableToolStripMenuItem.Image = global::VV.Properties.Resources._1245753254_arrow_move_small;
            this.eventPTZEnableToolStripMenuItem.Name = "eventPTZEnableToolStripMenuItem";
            this.eventPTZEnableToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.eventPTZEnableToolStripMenuItem.Text = "Enable PTZ";
            this.eventPTZEnableToolStripMenuItem.Click += new System.EventHandler(this.eventPTZEnableToolStripMenuItem_Click);
            //
            // digitalEventPTZRestoreToolStripMenuItem
            //
            this.digitalEventPTZRestoreToolStripMenuItem.Image = global::VV.Properties.Resources._1245749574_zoom_out;
            this.digitalEventPTZRestoreToolStripMenuItem.Name = "digitalEventPTZRestoreToolStripMenuItem";
            this.digitalEventPTZRestoreToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.digitalEventPTZRestoreToolStripMenuItem.Text = "100%";
            this.digitalEventPTZRestoreToolStripMenuItem.Click += new System.EventHandler(this.digitalEventPTZRestoreToolStripMenuItem_Click);
            //
            // digitalEventPTZZoomInToolStripMenuItem
            //
            this.digitalEventPTZZoomInToolStripMenuItem.Image = global::VV.Properties.Resources._1245749534_zoom_in;
            this.digitalEventPTZZoomInToolStripMenuItem.Name = "digitalEventPTZZoomInToolStripMenuItem";
            this.digitalEventPTZZoomInToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.digitalEventPTZZoomInToolStripMenuItem.Text = "200%";
            this.digitalEventPTZZoomInToolStripMenuItem.Click += new System.EventHandler(this.digitalEventPTZToolStripMenuItem_Click);
            //
            // siteEventVideoQualityToolStripMenuItem
            //
            this.siteEventVideoQualityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.siteEventVideoQualityExcellentToolStripMenuItem,
                this.siteEventVideoQualityGoodToolStripMenuItem,
                this.siteEventVideoQualityMediumToolStripMenuItem,
                this.siteEventVideoQualityFairToolStripMenuItem,
                this.siteEventVideoQualityLowToolStripMenuItem});
            this.siteEventVideoQualityToolStripMenuItem.Image = global::VV.Properties.Resources.picture_small;
            this.siteEventVideoQualityToolStripMenuItem.Name = "siteEventVideoQualityToolStripMenuItem";
            this.siteEventVideoQualityToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.siteEventVideoQualityToolStripMenuItem.Text = "Site video quality";
            //
            // siteEventVideoQualityExcellentToolStripMenuItem
            //
            this.siteEventVideoQualityExcellentToolStripMenuItem.Name = "siteEventVideoQualityExcellentToolStripMenuItem";
            this.siteEventVideoQualityExcellentToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteEventVideoQualityExcellentToolStripMenuItem.Text = "&Excellent";
            this.siteEventVideoQualityExcellentToolStripMenuItem.Click += new System.EventHandler(this.siteEventVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteEventVideoQualityGoodToolStripMenuItem
            //
            this.siteEventVideoQualityGoodToolStripMenuItem.Name = "siteEventVideoQualityGoodToolStripMenuItem";
            this.siteEventVideoQualityGoodToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteEventVideoQualityGoodToolStripMenuItem.Text = "&Good";
            this.siteEventVideoQualityGoodToolStripMenuItem.Click += new System.EventHandler(this.siteEventVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteEventVideoQualityMediumToolStripMenuItem
            //
            this.siteEventVideoQualityMediumToolStripMenuItem.Name = "siteEventVideoQualityMediumToolStripMenuItem";
            this.siteEventVideoQualityMediumToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteEventVideoQualityMediumToolStripMenuItem.Text = "&Medium";
            this.siteEventVideoQualityMediumToolStripMenuItem.Click += new System.EventHandler(this.siteEventVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteEventVideoQualityFairToolStripMenuItem
            //
            this.siteEventVideoQualityFairToolStripMenuItem.Name = "siteEventVideoQualityFairToolStripMenuItem";
            this.siteEventVideoQualityFairToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteEventVideoQualityFairToolStripMenuItem.Text = "&Fair";
            this.siteEventVideoQualityFairToolStripMenuItem.Click += new System.EventHandler(this.siteEventVideoQualityExcellentToolStripMenuItem_Click);
            //
            // siteEventVideoQualityLowToolStripMenuItem
            //
            this.siteEventVideoQualityLowToolStripMenuItem.Name = "siteEventVideoQualityLowToolStripMenuItem";
            this.siteEventVideoQualityLowToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.siteEventVideoQualityLowToolStripMenuItem.Text = "&Low";
            this.siteEventVideoQualityLowToolStripMenuItem.Click += new System.EventHandler(this.siteEventVideoQualityExcellentToolStripMenuItem_Click);
            //
            // showEventOnScreenHistoryToolStripMenuItem
            //
            this.showEventOnScreenHistoryToolStripMenuItem.Image = global::VV.Properties.Resources._1251956193_format_text_direction_rtl_small;
            this.showEventOnScreenHistoryToolStripMenuItem.Name = "showEventOnScreenHistoryToolStripMenuItem";
            this.showEventOnScreenHistoryToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.showEventOnScreenHistoryToolStripMenuItem.Text = "Show on screen display history...";
            this.showEventOnScreenHistoryToolStripMenuItem.Click += new System.EventHandler(this.showLiveOnScreenHistoryToolStripMenuItem_Click);
            //
            // toolStripSeparator25
            //
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(268, 6);
            //
            // viewEventSiteDetailMenuToolStripMenuItem
            //
            this.viewEventSiteDetailMenuToolStripMenuItem.Image = global::VV.Properties.Resources._1251874521_Information_small;
            this.viewEventSiteDetailMenuToolStripMenuItem.Name = "viewEventSiteDetailMenuToolStripMenuItem";
            this.viewEventSiteDetailMenuToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.viewEventSiteDetailMenuToolStripMenuItem.Text = "View site detail...";
            this.viewEventSiteDetailMenuToolStripMenuItem.Click += new System.EventHandler(this.viewEventSiteDetailMenuToolStripMenuItem_Click);
            //
            // liveSpotVideoPanelContextMenuStrip
            //
            this.liveSpotVideoPanelContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveSpotVideoPanelContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.showLiveSpotInFullScreenToolStripMenuItem,
                this.restoreLiveSpotViewToolStripMenuItem,
                this.toolStripSeparator8,
                this.liveSpotRemoveCamToolStripMenuItem,
                this.toolStripSeparator9,
                this.liveSpotPTZEnableToolStripMenuItem,
                this.digitalSpotPTZRestoreToolStripMenuItem,
                this.digitalSpotPTZZoomInToolStripMenuItem,
                this.toolStripSeparator24,
                this.showLiveSpotOnScreenHistoryToolStripMenuItem,
                this.searchLiveSpotDataToolStripMenuItem,
                this.liveSpotVideoSettingsToolStripMenuItem,
                this.liveSpotSiteSettingMenuToolStripMenuItem,
                this.showLiveSpotOnScreenSettingsToolStripSeparator,
                this.viewLiveSpotSiteDetailMenuToolStripMenuItem});
            this.liveSpotVideoPanelContextMenuStrip.Name = "liveSpotVideoPanelContextMenuStrip";
            this.liveSpotVideoPanelContextMenuStrip.Size = new System.Drawing.Size(251, 270);
            //
            // showLiveSpotInFullScreenToolStripMenuItem
            //
            this.showLiveSpotInFullScreenToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.showLiveSpotInFullScreenToolStripMenuItem.Image = global::VV.Properties.Resources._1245729847_window_fullscreen_small;
            this.showLiveSpotInFullScreenToolStripMenuItem.Name = "showLiveSpotInFullScreenToolStripMenuItem";
            this.showLiveSpotInFullScreenToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.showLiveSpotInFullScreenToolStripMenuItem.Text = "Full screen";
            //
            // restoreLiveSpotViewToolStripMenuItem
            //
            this.restoreLiveSpotViewToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.restoreLiveSpotViewToolStripMenuItem.Image = global::VV.Properties.Resources._1245726434_window_list;
            this.restoreLiveSpotViewToolStripMenuItem.Name = "restoreLiveSpotViewToolStripMenuItem";
            this.restoreLiveSpotViewToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.restoreLiveSpotViewToolStripMenuItem.Text = "Restore";
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(247, 6);
            //
            // liveSpotRemoveCamToolStripMenuItem
            //
            this.liveSpotRemoveCamToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveSpotRemoveCamToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.liveSpotRemoveCamToolStripMenuItem.Name = "liveSpotRemoveCamToolStripMenuItem";
            this.liveSpotRemoveCamToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.liveSpotRemoveCamToolStripMenuItem.Text = "Remove";
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(247, 6);
            //
            // liveSpotPTZEnableToolStripMenuItem
            //
            this.liveSpotPTZEnableToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.liveSpotPTZEnableToolStripMenuItem.Image = global::VV.Properties.Resources._1245753254_arrow_move_small;
            this.liveSpotPTZEnableToolStripMenuItem.Name = "liveSpotPTZEnableToolStripMenuItem";
            this.liveSpotPTZEnableToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.liveSpotPTZEnableToolStripMenuItem.Text = "Enable PTZ";
            //
            // digitalSpotPTZRestoreToolStripMenuItem
            //
            this.digitalSpotPTZRestoreToolStripMenuItem.Image = global::VV.Properties.Resources._1245749574_zoom_out;
            this.digitalSpotPTZRestoreToolStripMenuItem.Name = "digitalSpotPTZRestoreToolStripMenuItem";
            this.digitalSpotPTZRestoreToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.digitalSpotPTZRestoreToolStripMenuItem.Text = "100%";
            //
            // digitalSpotPTZZoomInToolStripMenuItem
            //
            this.digitalSpotPTZZoomInToolStripMenuItem.Image = global::VV.Properties.Resources._1245749534_zoom_in;
            this.digitalSpotPTZZoomInToolStripMenuItem.Name = "digitalSpotPTZZoomInToolStripMenuItem";
            this.digitalSpotPTZZoomInToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.digitalSpotPTZZoomInToolStripMenuItem.Text = "200%";
            //
            // toolStripSeparator24
            //
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(247, 6);
            //
            // showLiveSpotOnScreenHistoryToolStripMenuItem
            //
            this.showLiveSpotOnScreenHistoryToolStripMenuItem.Image = global::VV.Properties.Resources._1251956193_format_text_direction_rtl_small;
            this.showLiveSpotOnScreenHistoryToolStripMenuItem.Name = "showLiveSpotOnScreenHistoryToolStripMenuItem";
            this.showLiveSpotOnScreenHistoryToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.showLiveSpotOnScreenHistoryToolStripMenuItem.Text = "Show on screen display history...";
            this.showLiveSpotOnScreenHistoryToolStripMenuItem.Click += new System.EventHandler(this.showLiveOnScreenHistoryToolStripMenuItem_Click);
            //
            // searchLiveSpotDataToolStripMenuItem
            //
            this.searchLiveSpotDataToolStripMenuItem.Image = global::VV.Properties.Resources._1245996516_xmag_small;
            this.searchLiveSpotDataToolStripMenuItem.Name = "searchLiveSpotDataToolStripMenuItem";
            this.searchLiveSpotDataToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.searchLiveSpotDataToolStripMenuItem.Text = "Search data...";
            this.searchLiveSpotDataToolStripMenuItem.Click += new System.EventHandler(this.searchDataToolStripMenuItem_Click);
            //
            // liveSpotVideoSettingsToolStripMenuItem
            //
            this.liveSpotVideoSettingsToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        }
    }
}
