using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RemoteController;


namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region control function
        /// <summary>
        /// Shared click handlers tell items apart by Tag: zero-based index, -1 stops patrol.
        /// </summary>
        private void InitializePtzMenuAndToolbar()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.liveSpotVideoSettingsToolStripMenuItem.Image = global::VV.Properties.Resources._1245728737_brightness_plus;
            this.liveSpotVideoSettingsToolStripMenuItem.Name = "liveSpotVideoSettingsToolStripMenuItem";
            this.liveSpotVideoSettingsToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.liveSpotVideoSettingsToolStripMenuItem.Text = "Video settings...";
            //
            // liveSpotSiteSettingMenuToolStripMenuItem
            //
            this.liveSpotSiteSettingMenuToolStripMenuItem.Image = global::VV.Properties.Resources.Settings_20x20;
            this.liveSpotSiteSettingMenuToolStripMenuItem.Name = "liveSpotSiteSettingMenuToolStripMenuItem";
            this.liveSpotSiteSettingMenuToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.liveSpotSiteSettingMenuToolStripMenuItem.Text = "Site settings...";
            this.liveSpotSiteSettingMenuToolStripMenuItem.Click += new System.EventHandler(siteRemoteSettingBtn_Click);
            //
            // showLiveSpotOnScreenSettingsToolStripSeparator
            //
            this.showLiveSpotOnScreenSettingsToolStripSeparator.Name = "showLiveSpotOnScreenSettingsToolStripSeparator";
            this.showLiveSpotOnScreenSettingsToolStripSeparator.Size = new System.Drawing.Size(247, 6);
            //
            // viewLiveSpotSiteDetailMenuToolStripMenuItem
            //
            this.viewLiveSpotSiteDetailMenuToolStripMenuItem.Image = global::VV.Properties.Resources._1251874521_Information_small;
            this.viewLiveSpotSiteDetailMenuToolStripMenuItem.Name = "viewLiveSpotSiteDetailMenuToolStripMenuItem";
            this.viewLiveSpotSiteDetailMenuToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.viewLiveSpotSiteDetailMenuToolStripMenuItem.Text = "View site detail...";
            //
            // disconnectAllTimer
            //
            this.disconnectAllTimer.Interval = 1000;
            this.disconnectAllTimer.Tag = "";
            this.disconnectAllTimer.Tick += new System.EventHandler(this.disconnectAllTimer_Tick);
            //
            // winKeyDetectTimer
            //
            this.winKeyDetectTimer.Tick += new System.EventHandler(this.winKeyDetectTimer_Tick);
            // 
            // userRightToolTip
            //
            this.userRightToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.userRightToolTip.ToolTipTitle = "User right";
            // 
            // recordingStatusImageList
            // 
            this.recordingStatusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("recordingStatusImageList.ImageStream")));
            this.recordingStatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.recordingStatusImageList.Images.SetKeyName(0, "rec_off.png");
            this.recordingStatusImageList.Images.SetKeyName(1, "rec_on.png");
            this.recordingStatusImageList.Images.SetKeyName(2, "sure_rec_off.png");
            this.recordingStatusImageList.Images.SetKeyName(3, "rec_rec_sc.png");
            this.recordingStatusImageList.Images.SetKeyName(4, "sure_rec_off.png");
            this.recordingStatusImageList.Images.SetKeyName(5, "sure_rec_on.png");
            this.recordingStatusImageList.Images.SetKeyName(6, "sd_rec_off.png");
            this.recordingStatusImageList.Images.SetKeyName(7, "sd_rec_on.png");
            // 
            // armDisarmAndSecuritySwitchImageList
            // 
            this.armDisarmAndSecuritySwitchImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("armDisarmAndSecuritySwitchImageList.ImageStream")));
            this.armDisarmAndSecuritySwitchImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(0, "Arm_dim.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(1, "Arm_deepgreen.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(2, "Arm_red.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(3, "Arm_lightgreen_40x40.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(4, "schedule_Arm_green.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(5, "schedule_Arm_red.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(6, "schedule_Arm_dim.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(7, "Lock_gold_open.png");
            this.armDisarmAndSecuritySwitchImageList.Images.SetKeyName(8, "Lock_gold_close.png");
            // 
            // ptzContextMenuStrip
            // 
            this.ptzContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptzContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.ptzPresetToolStripMenuItem,
            this.ptzPanSpeedToolStripMenuItem,
            this.ptzTiltSpeedToolStripMenuItem,
            this.ptzDwellTimeToolStripMenuItem,
            this.ptzRecallPatrolToolStripMenuItem,
            this.additionalToolStripMenuItem,
            this.ptzAutoPanToolStripMenuItem,
            this.toolStripSeparator19,
            this.controlPanelToolStripMenuItem,
            this.toolStripSeparator43,
            this.ptzDisableToolStripMenuItem});
            this.ptzContextMenuStrip.Name = "ptzContextMenuStrip";
            this.ptzContextMenuStrip.Size = new System.Drawing.Size(182, 214);
            this.ptzContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ptzContextMenuStrip_Opening);
            // 
            // ptzPresetToolStripMenuItem
            // 
            this.ptzPresetToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ptzPreset1ToolStripMenuItem,
            this.ptzPreset2ToolStripMenuItem,
            this.ptzPreset3ToolStripMenuItem,
            this.ptzPreset4ToolStripMenuItem,
            this.ptzPreset5ToolStripMenuItem,
            this.ptzPreset6ToolStripMenuItem,
            this.ptzPreset7ToolStripMenuItem,
            this.ptzPreset9ToolStripMenuItem,
            this.ptzPreset8ToolStripMenuItem,
            this.ptzPreset10ToolStripMenuItem,
            this.ptzPreset11ToolStripMenuItem,
            this.ptzPreset12ToolStripMenuItem,
            this.ptzPreset13ToolStripMenuItem,
            this.ptzPreset14ToolStripMenuItem,
            this.ptzPreset15ToolStripMenuItem,
            this.ptzPreset16ToolStripMenuItem});
            this.ptzPresetToolStripMenuItem.Image = global::VV.Properties.Resources.preset_small;
            this.ptzPresetToolStripMenuItem.Name = "ptzPresetToolStripMenuItem";
            this.ptzPresetToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzPresetToolStripMenuItem.Text = "Go to preset";
            // 
            // ptzPreset1ToolStripMenuItem
            // 
            this.ptzPreset1ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset1ToolStripMenuItem.Name = "ptzPreset1ToolStripMenuItem";
            this.ptzPreset1ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset1ToolStripMenuItem.Tag = "0";
            this.ptzPreset1ToolStripMenuItem.Text = "Preset 1";
            this.ptzPreset1ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset2ToolStripMenuItem
            // 
            this.ptzPreset2ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset2ToolStripMenuItem.Name = "ptzPreset2ToolStripMenuItem";
            this.ptzPreset2ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset2ToolStripMenuItem.Tag = "1";
            this.ptzPreset2ToolStripMenuItem.Text = "Preset 2";
            this.ptzPreset2ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset3ToolStripMenuItem
            // 
            this.ptzPreset3ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset3ToolStripMenuItem.Name = "ptzPreset3ToolStripMenuItem";
            this.ptzPreset3ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset3ToolStripMenuItem.Tag = "2";
            this.ptzPreset3ToolStripMenuItem.Text = "Preset 3";
            this.ptzPreset3ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset4ToolStripMenuItem
            // 
            this.ptzPreset4ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset4ToolStripMenuItem.Name = "ptzPreset4ToolStripMenuItem";
            this.ptzPreset4ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset4ToolStripMenuItem.Tag = "3";
            this.ptzPreset4ToolStripMenuItem.Text = "Preset 4";
            this.ptzPreset4ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset5ToolStripMenuItem
            // 
            this.ptzPreset5ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset5ToolStripMenuItem.Name = "ptzPreset5ToolStripMenuItem";
            this.ptzPreset5ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset5ToolStripMenuItem.Tag = "4";
            this.ptzPreset5ToolStripMenuItem.Text = "Preset 5";
            this.ptzPreset5ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset6ToolStripMenuItem
            // 
            this.ptzPreset6ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset6ToolStripMenuItem.Name = "ptzPreset6ToolStripMenuItem";
            this.ptzPreset6ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset6ToolStripMenuItem.Tag = "5";
            this.ptzPreset6ToolStripMenuItem.Text = "Preset 6";
            this.ptzPreset6ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset7ToolStripMenuItem
            // 
            this.ptzPreset7ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset7ToolStripMenuItem.Name = "ptzPreset7ToolStripMenuItem";
            this.ptzPreset7ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset7ToolStripMenuItem.Tag = "6";
            this.ptzPreset7ToolStripMenuItem.Text = "Preset 7";
            this.ptzPreset7ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset9ToolStripMenuItem
            // 
            this.ptzPreset9ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset9ToolStripMenuItem.Name = "ptzPreset9ToolStripMenuItem";
            this.ptzPreset9ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset9ToolStripMenuItem.Tag = "7";
            this.ptzPreset9ToolStripMenuItem.Text = "Preset 8";
            this.ptzPreset9ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset8ToolStripMenuItem
            // 
            this.ptzPreset8ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset8ToolStripMenuItem.Name = "ptzPreset8ToolStripMenuItem";
            this.ptzPreset8ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset8ToolStripMenuItem.Tag = "8";
            this.ptzPreset8ToolStripMenuItem.Text = "Preset 9";
            this.ptzPreset8ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset10ToolStripMenuItem
            // 
            this.ptzPreset10ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset10ToolStripMenuItem.Name = "ptzPreset10ToolStripMenuItem";
            this.ptzPreset10ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset10ToolStripMenuItem.Tag = "9";
            this.ptzPreset10ToolStripMenuItem.Text = "Preset 10";
            this.ptzPreset10ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset11ToolStripMenuItem
            // 
            this.ptzPreset11ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset11ToolStripMenuItem.Name = "ptzPreset11ToolStripMenuItem";
            this.ptzPreset11ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset11ToolStripMenuItem.Tag = "10";
            this.ptzPreset11ToolStripMenuItem.Text = "Preset 11";
            this.ptzPreset11ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset12ToolStripMenuItem
            // 
            this.ptzPreset12ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset12ToolStripMenuItem.Name = "ptzPreset12ToolStripMenuItem";
            this.ptzPreset12ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset12ToolStripMenuItem.Tag = "11";
            this.ptzPreset12ToolStripMenuItem.Text = "Preset 12";
            this.ptzPreset12ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset13ToolStripMenuItem
            // 
            this.ptzPreset13ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset13ToolStripMenuItem.Name = "ptzPreset13ToolStripMenuItem";
            this.ptzPreset13ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset13ToolStripMenuItem.Tag = "12";
            this.ptzPreset13ToolStripMenuItem.Text = "Preset 13";
            this.ptzPreset13ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset14ToolStripMenuItem
            // 
            this.ptzPreset14ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset14ToolStripMenuItem.Name = "ptzPreset14ToolStripMenuItem";
            this.ptzPreset14ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset14ToolStripMenuItem.Tag = "13";
            this.ptzPreset14ToolStripMenuItem.Text = "Preset 14";
            this.ptzPreset14ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset15ToolStripMenuItem
            // 
            this.ptzPreset15ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset15ToolStripMenuItem.Name = "ptzPreset15ToolStripMenuItem";
            this.ptzPreset15ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset15ToolStripMenuItem.Tag = "14";
            this.ptzPreset15ToolStripMenuItem.Text = "Preset 15";
            this.ptzPreset15ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPreset16ToolStripMenuItem
            // 
            this.ptzPreset16ToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ptzPreset16ToolStripMenuItem.Name = "ptzPreset16ToolStripMenuItem";
            this.ptzPreset16ToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.ptzPreset16ToolStripMenuItem.Tag = "15";
            this.ptzPreset16ToolStripMenuItem.Text = "Preset 16";
            this.ptzPreset16ToolStripMenuItem.Click += new System.EventHandler(this.ptzPreset1ToolStripMenuItem_Click);
            // 
            // ptzPanSpeedToolStripMenuItem
            // 
            this.ptzPanSpeedToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ptzPanSpeedSlowestToolStripMenuItem,
            this.ptzPanSpeedSlowToolStripMenuItem,
            this.ptzPanSpeedMiddleToolStripMenuItem,
            this.ptzPanSpeedFastToolStripMenuItem,
            this.ptzPanSpeedFastestToolStripMenuItem});
            this.ptzPanSpeedToolStripMenuItem.Name = "ptzPanSpeedToolStripMenuItem";
            this.ptzPanSpeedToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzPanSpeedToolStripMenuItem.Text = "Pan speed";
            // 
            // ptzPanSpeedSlowestToolStripMenuItem
            // 
            this.ptzPanSpeedSlowestToolStripMenuItem.Checked = true;
            this.ptzPanSpeedSlowestToolStripMenuItem.CheckState = CheckState.Checked;
            this.ptzPanSpeedSlowestToolStripMenuItem.Name = "ptzPanSpeedSlowestToolStripMenuItem";
            this.ptzPanSpeedSlowestToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzPanSpeedSlowestToolStripMenuItem.Text = "Slowest";
            this.ptzPanSpeedSlowestToolStripMenuItem.Click += new System.EventHandler(this.ptzPanSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzPanSpeedSlowToolStripMenuItem
            // 
            this.ptzPanSpeedSlowToolStripMenuItem.Name = "ptzPanSpeedSlowToolStripMenuItem";
            this.ptzPanSpeedSlowToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzPanSpeedSlowToolStripMenuItem.Text = "Slow";
            this.ptzPanSpeedSlowToolStripMenuItem.Click += new System.EventHandler(this.ptzPanSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzPanSpeedMiddleToolStripMenuItem
            // 
            this.ptzPanSpeedMiddleToolStripMenuItem.Name = "ptzPanSpeedMiddleToolStripMenuItem";
            this.ptzPanSpeedMiddleToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzPanSpeedMiddleToolStripMenuItem.Text = "Middle";
            this.ptzPanSpeedMiddleToolStripMenuItem.Click += new System.EventHandler(this.ptzPanSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzPanSpeedFastToolStripMenuItem
            // 
            this.ptzPanSpeedFastToolStripMenuItem.Name = "ptzPanSpeedFastToolStripMenuItem";
            this.ptzPanSpeedFastToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzPanSpeedFastToolStripMenuItem.Text = "Fast";
            this.ptzPanSpeedFastToolStripMenuItem.Click += new System.EventHandler(this.ptzPanSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzPanSpeedFastestToolStripMenuItem
            // 
            this.ptzPanSpeedFastestToolStripMenuItem.Name = "ptzPanSpeedFastestToolStripMenuItem";
            this.ptzPanSpeedFastestToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzPanSpeedFastestToolStripMenuItem.Text = "Fastest";
            this.ptzPanSpeedFastestToolStripMenuItem.Click += new System.EventHandler(this.ptzPanSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzTiltSpeedToolStripMenuItem
            // 
            this.ptzTiltSpeedToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ptzTiltSpeedSlowestToolStripMenuItem,
            this.ptzTiltSpeedSlowToolStripMenuItem,
            this.ptzTiltSpeedMiddleToolStripMenuItem,
            this.ptzTiltSpeedFastToolStripMenuItem,
            this.ptzTiltSpeedFastestToolStripMenuItem});
            this.ptzTiltSpeedToolStripMenuItem.Name = "ptzTiltSpeedToolStripMenuItem";
            this.ptzTiltSpeedToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzTiltSpeedToolStripMenuItem.Text = "Tilt speed";
            // 
            // ptzTiltSpeedSlowestToolStripMenuItem
            // 
            this.ptzTiltSpeedSlowestToolStripMenuItem.Checked = true;
            this.ptzTiltSpeedSlowestToolStripMenuItem.CheckState = CheckState.Checked;
            this.ptzTiltSpeedSlowestToolStripMenuItem.Name = "ptzTiltSpeedSlowestToolStripMenuItem";
            this.ptzTiltSpeedSlowestToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzTiltSpeedSlowestToolStripMenuItem.Text = "Slowest";
            this.ptzTiltSpeedSlowestToolStripMenuItem.Click += new System.EventHandler(this.ptzTiltSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzTiltSpeedSlowToolStripMenuItem
            // 
            this.ptzTiltSpeedSlowToolStripMenuItem.Name = "ptzTiltSpeedSlowToolStripMenuItem";
            this.ptzTiltSpeedSlowToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzTiltSpeedSlowToolStripMenuItem.Text = "Slow";
            this.ptzTiltSpeedSlowToolStripMenuItem.Click += new System.EventHandler(this.ptzTiltSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzTiltSpeedMiddleToolStripMenuItem
            // 
            this.ptzTiltSpeedMiddleToolStripMenuItem.Name = "ptzTiltSpeedMiddleToolStripMenuItem";
            this.ptzTiltSpeedMiddleToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzTiltSpeedMiddleToolStripMenuItem.Text = "Middle";
            this.ptzTiltSpeedMiddleToolStripMenuItem.Click += new System.EventHandler(this.ptzTiltSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzTiltSpeedFastToolStripMenuItem
            // 
            this.ptzTiltSpeedFastToolStripMenuItem.Name = "ptzTiltSpeedFastToolStripMenuItem";
            this.ptzTiltSpeedFastToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzTiltSpeedFastToolStripMenuItem.Text = "Fast";
            this.ptzTiltSpeedFastToolStripMenuItem.Click += new System.EventHandler(this.ptzTiltSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzTiltSpeedFastestToolStripMenuItem
            // 
            this.ptzTiltSpeedFastestToolStripMenuItem.Name = "ptzTiltSpeedFastestToolStripMenuItem";
            this.ptzTiltSpeedFastestToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.ptzTiltSpeedFastestToolStripMenuItem.Text = "Fastest";
            this.ptzTiltSpeedFastestToolStripMenuItem.Click += new System.EventHandler(this.ptzTiltSpeedSlowestToolStripMenuItem_Click);
            // 
            // ptzDwellTimeToolStripMenuItem
            // 
            this.ptzDwellTimeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.ptzDwellShortestToolStripMenuItem,
            this.ptzDwellShortToolStripMenuItem,
            this.ptzptzDwellMiddleToolStripMenuItem,
            this.ptzDwellLongToolStripMenuItem,
            this.ptzDwellLongestToolStripMenuItem});
            this.ptzDwellTimeToolStripMenuItem.Name = "ptzDwellTimeToolStripMenuItem";
            this.ptzDwellTimeToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzDwellTimeToolStripMenuItem.Text = "Patrol dwell time";
            // 
            // ptzDwellShortestToolStripMenuItem
            // 
            this.ptzDwellShortestToolStripMenuItem.Checked = true;
            this.ptzDwellShortestToolStripMenuItem.CheckState = CheckState.Checked;
            this.ptzDwellShortestToolStripMenuItem.Name = "ptzDwellShortestToolStripMenuItem";
            this.ptzDwellShortestToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ptzDwellShortestToolStripMenuItem.Text = "Shortest";
            this.ptzDwellShortestToolStripMenuItem.Click += new System.EventHandler(this.ptzDwellLongestToolStripMenuItem_Click);
            // 
            // ptzDwellShortToolStripMenuItem
            // 
            this.ptzDwellShortToolStripMenuItem.Name = "ptzDwellShortToolStripMenuItem";
            this.ptzDwellShortToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ptzDwellShortToolStripMenuItem.Text = "Short";
            this.ptzDwellShortToolStripMenuItem.Click += new System.EventHandler(this.ptzDwellLongestToolStripMenuItem_Click);
            // 
            // ptzptzDwellMiddleToolStripMenuItem
            // 
            this.ptzptzDwellMiddleToolStripMenuItem.Name = "ptzptzDwellMiddleToolStripMenuItem";
            this.ptzptzDwellMiddleToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ptzptzDwellMiddleToolStripMenuItem.Text = "Middle";
            this.ptzptzDwellMiddleToolStripMenuItem.Click += new System.EventHandler(this.ptzDwellLongestToolStripMenuItem_Click);
            // 
            // ptzDwellLongToolStripMenuItem
            // 
            this.ptzDwellLongToolStripMenuItem.Name = "ptzDwellLongToolStripMenuItem";
            this.ptzDwellLongToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ptzDwellLongToolStripMenuItem.Text = "Long";
            this.ptzDwellLongToolStripMenuItem.Click += new System.EventHandler(this.ptzDwellLongestToolStripMenuItem_Click);
            // 
            // ptzDwellLongestToolStripMenuItem
            // 
            this.ptzDwellLongestToolStripMenuItem.Name = "ptzDwellLongestToolStripMenuItem";
            this.ptzDwellLongestToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.ptzDwellLongestToolStripMenuItem.Text = "Longest";
            this.ptzDwellLongestToolStripMenuItem.Click += new System.EventHandler(this.ptzDwellLongestToolStripMenuItem_Click);
            // 
            // ptzRecallPatrolToolStripMenuItem
            // 
            this.ptzRecallPatrolToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.patzRecallPatrol1ToolStripMenuItem,
            this.patzRecallPatrol2ToolStripMenuItem,
            this.patzRecallPatrol3ToolStripMenuItem,
            this.patzRecallPatrol4ToolStripMenuItem,
            this.toolStripSeparator20,
            this.patzRecallPatrolStopToolStripMenuItem});
            this.ptzRecallPatrolToolStripMenuItem.Name = "ptzRecallPatrolToolStripMenuItem";
            this.ptzRecallPatrolToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzRecallPatrolToolStripMenuItem.Text = "Recall patrol";
            // 
            // patzRecallPatrol1ToolStripMenuItem
            // 
            this.patzRecallPatrol1ToolStripMenuItem.Name = "patzRecallPatrol1ToolStripMenuItem";
            this.patzRecallPatrol1ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.patzRecallPatrol1ToolStripMenuItem.Tag = "0";
            this.patzRecallPatrol1ToolStripMenuItem.Text = "Patrol 1";
            this.patzRecallPatrol1ToolStripMenuItem.Click += new System.EventHandler(this.patzRecallPatrol1ToolStripMenuItem_Click);
            // 
            // patzRecallPatrol2ToolStripMenuItem
            // 
            this.patzRecallPatrol2ToolStripMenuItem.Name = "patzRecallPatrol2ToolStripMenuItem";
            this.patzRecallPatrol2ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.patzRecallPatrol2ToolStripMenuItem.Tag = "1";
            this.patzRecallPatrol2ToolStripMenuItem.Text = "Patrol 2";
            this.patzRecallPatrol2ToolStripMenuItem.Click += new System.EventHandler(this.patzRecallPatrol1ToolStripMenuItem_Click);
            // 
            // patzRecallPatrol3ToolStripMenuItem
            // 
            this.patzRecallPatrol3ToolStripMenuItem.Name = "patzRecallPatrol3ToolStripMenuItem";
            this.patzRecallPatrol3ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.patzRecallPatrol3ToolStripMenuItem.Tag = "2";
            this.patzRecallPatrol3ToolStripMenuItem.Text = "Patrol 3";
            this.patzRecallPatrol3ToolStripMenuItem.Click += new System.EventHandler(this.patzRecallPatrol1ToolStripMenuItem_Click);
            // 
            // patzRecallPatrol4ToolStripMenuItem
            // 
            this.patzRecallPatrol4ToolStripMenuItem.Name = "patzRecallPatrol4ToolStripMenuItem";
            this.patzRecallPatrol4ToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.patzRecallPatrol4ToolStripMenuItem.Tag = "3";
            this.patzRecallPatrol4ToolStripMenuItem.Text = "Patrol 4";
            this.patzRecallPatrol4ToolStripMenuItem.Click += new System.EventHandler(this.patzRecallPatrol1ToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(130, 6);
            this.toolStripSeparator20.Click += new System.EventHandler(this.patzRecallPatrol1ToolStripMenuItem_Click);
            // 
            // patzRecallPatrolStopToolStripMenuItem
            // 
            this.patzRecallPatrolStopToolStripMenuItem.Name = "patzRecallPatrolStopToolStripMenuItem";
            this.patzRecallPatrolStopToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.patzRecallPatrolStopToolStripMenuItem.Tag = "-1";
            this.patzRecallPatrolStopToolStripMenuItem.Text = "Stop patrol";
            this.patzRecallPatrolStopToolStripMenuItem.Click += new System.EventHandler(this.patzRecallPatrol1ToolStripMenuItem_Click);
            // 
            // additionalToolStripMenuItem
            // 
            this.additionalToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.a1ToolStripMenuItem,
            this.a2ToolStripMenuItem,
            this.a3ToolStripMenuItem,
            this.a4ToolStripMenuItem,
            this.a5ToolStripMenuItem,
            this.a6ToolStripMenuItem,
            this.a7ToolStripMenuItem,
            this.a8ToolStripMenuItem,
            this.a9ToolStripMenuItem,
            this.a10ToolStripMenuItem});
            this.additionalToolStripMenuItem.Name = "additionalToolStripMenuItem";
            this.additionalToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.additionalToolStripMenuItem.Text = "Additional";
            // 
            // a1ToolStripMenuItem
            // 
            this.a1ToolStripMenuItem.Name = "a1ToolStripMenuItem";
            this.a1ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a1ToolStripMenuItem.Tag = "1";
            this.a1ToolStripMenuItem.Text = "A1";
            this.a1ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a1ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a2ToolStripMenuItem
            // 
            this.a2ToolStripMenuItem.Name = "a2ToolStripMenuItem";
            this.a2ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a2ToolStripMenuItem.Tag = "2";
            this.a2ToolStripMenuItem.Text = "A2";
            this.a2ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a2ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a3ToolStripMenuItem
            // 
            this.a3ToolStripMenuItem.Name = "a3ToolStripMenuItem";
            this.a3ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a3ToolStripMenuItem.Tag = "3";
            this.a3ToolStripMenuItem.Text = "A3";
            this.a3ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a3ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a4ToolStripMenuItem
            // 
            this.a4ToolStripMenuItem.Name = "a4ToolStripMenuItem";
            this.a4ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a4ToolStripMenuItem.Tag = "4";
            this.a4ToolStripMenuItem.Text = "A4";
            this.a4ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a4ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a5ToolStripMenuItem
            // 
            this.a5ToolStripMenuItem.Name = "a5ToolStripMenuItem";
            this.a5ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a5ToolStripMenuItem.Tag = "5";
            this.a5ToolStripMenuItem.Text = "A5";
            this.a5ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a5ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a6ToolStripMenuItem
            // 
            this.a6ToolStripMenuItem.Name = "a6ToolStripMenuItem";
            this.a6ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a6ToolStripMenuItem.Tag = "6";
            this.a6ToolStripMenuItem.Text = "A6";
            this.a6ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a6ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a7ToolStripMenuItem
            // 
            this.a7ToolStripMenuItem.Name = "a7ToolStripMenuItem";
            this.a7ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a7ToolStripMenuItem.Tag = "7";
            this.a7ToolStripMenuItem.Text = "A7";
            this.a7ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a7ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a8ToolStripMenuItem
            // 
            this.a8ToolStripMenuItem.Name = "a8ToolStripMenuItem";
            this.a8ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a8ToolStripMenuItem.Tag = "8";
            this.a8ToolStripMenuItem.Text = "A8";
            this.a8ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a8ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a9ToolStripMenuItem
            // 
            this.a9ToolStripMenuItem.Name = "a9ToolStripMenuItem";
            this.a9ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a9ToolStripMenuItem.Tag = "9";
            this.a9ToolStripMenuItem.Text = "A9";
            this.a9ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a9ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // a10ToolStripMenuItem
            // 
            this.a10ToolStripMenuItem.Name = "a10ToolStripMenuItem";
            this.a10ToolStripMenuItem.Size = new System.Drawing.Size(95, 22);
            this.a10ToolStripMenuItem.Tag = "10";
            this.a10ToolStripMenuItem.Text = "A10";
            this.a10ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseUp);
            this.a10ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.a1ToolStripMenuItem_MouseDown);
            // 
            // ptzAutoPanToolStripMenuItem
            // 
            this.ptzAutoPanToolStripMenuItem.Name = "ptzAutoPanToolStripMenuItem";
            this.ptzAutoPanToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzAutoPanToolStripMenuItem.Text = "Auto pan";
            this.ptzAutoPanToolStripMenuItem.Click += new System.EventHandler(this.ptzAutoPanToolStripMenuItem_Click);
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(178, 6);
            // 
            // controlPanelToolStripMenuItem
            // 
            this.controlPanelToolStripMenuItem.Name = "controlPanelToolStripMenuItem";
            this.controlPanelToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.controlPanelToolStripMenuItem.Text = "PTZ control panel...";
            this.controlPanelToolStripMenuItem.Click += new System.EventHandler(this.controlPanelToolStripMenuItem_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            this.toolStripSeparator43.Size = new System.Drawing.Size(178, 6);
            // 
            // ptzDisableToolStripMenuItem
            // 
            this.ptzDisableToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.ptzDisableToolStripMenuItem.Name = "ptzDisableToolStripMenuItem";
            this.ptzDisableToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.ptzDisableToolStripMenuItem.Text = "Disable PTZ control";
            this.ptzDisableToolStripMenuItem.Click += new System.EventHandler(this.ptzDisableToolStripMenuItem_Click);
            //
            // autoView64ImageList
            //
            this.autoView64ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("autoView64ImageList.ImageStream")));
            this.autoView64ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.autoView64ImageList.Images.SetKeyName(0, "1x1.PNG");
            this.autoView64ImageList.Images.SetKeyName(1, "2x2.PNG");
            this.autoView64ImageList.Images.SetKeyName(2, "1B3M.PNG");
            this.autoView64ImageList.Images.SetKeyName(3, "1B5M.PNG");
            this.autoView64ImageList.Images.SetKeyName(4, "2x3.PNG");
            this.autoView64ImageList.Images.SetKeyName(5, "2B4M.png");
            this.autoView64ImageList.Images.SetKeyName(6, "3x3.PNG");
            this.autoView64ImageList.Images.SetKeyName(7, "3x4.png");
            this.autoView64ImageList.Images.SetKeyName(8, "1B11M.png");
            this.autoView64ImageList.Images.SetKeyName(9, "4x4.PNG");
            this.autoView64ImageList.Images.SetKeyName(10, "4x5.png");
            this.autoView64ImageList.Images.SetKeyName(11, "5x5.PNG");
            this.autoView64ImageList.Images.SetKeyName(12, "5x7.png");
            this.autoView64ImageList.Images.SetKeyName(13, "6x6.PNG");
            this.autoView64ImageList.Images.SetKeyName(14, "6x8.png");
            this.autoView64ImageList.Images.SetKeyName(15, "7x7.PNG");
            this.autoView64ImageList.Images.SetKeyName(16, "7x9.png");
            this.autoView64ImageList.Images.SetKeyName(17, "8x8.PNG");
            this.autoView64ImageList.Images.SetKeyName(18, "1S5.png");
            this.autoView64ImageList.Images.SetKeyName(19, "1S8.png");
            this.autoView64ImageList.Images.SetKeyName(20, "1S12.png");
            this.autoView64ImageList.Images.SetKeyName(21, "1S16.png");
            this.autoView64ImageList.Images.SetKeyName(22, "auto.PNG");
            //
            // notifyIconMain
            //
            this.notifyIconMain.ContextMenuStrip = this.contextMenuStripMain;
            this.notifyIconMain.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconMain.Icon")));
            this.notifyIconMain.DoubleClick += new System.EventHandler(this.notifyIconMain_DoubleClick);
            //
            // contextMenuStripMain
            //
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShow,
            this.toolStripMenuItemExit});
            this.contextMenuStripMain.Name = "contextMenuStripMain";
            this.contextMenuStripMain.Size = new System.Drawing.Size(104, 48);
            //
            //toolStripMenuItemShow
            //
            this.toolStripMenuItemShow.Name = "toolStripMenuItemShow";
            this.toolStripMenuItemShow.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItemShow.Text = "Show";
            this.toolStripMenuItemShow.Click += new System.EventHandler(this.toolStripMenuItemShow_Click);
            //
            //toolStripMenuItemExit
            //
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItemExit.Text = "Close";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mainToolStrip.BackgroundImage = global::VV.Properties.Resources.gradient_blue2;
            this.mainToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxConnectSite,
            this.toolStripLabelLogo,
            this.toolStripSeparator10,
            this.toolStripButtonSearch,
            this.toolStripButtonDial,
            this.playbackViewToolStripButton,
            this.liveViewToolStripButton,
            this.toolStripSeparator28,
            this.disconnectAllToolStripButton,
            this.toolStripSeparator14,
            this.toolStripLabelSelectedSiteName,
            this.toolStripButtonSiteRec,
            this.siteSettingsToolStripButton,
            this.toolStripButtonSiteArmDisarm,
            this.toolStripButtonSiteSecuritySwitch,
            this.fullScreenToolStripButton,
            this.toolStripSeparatorSiteInfo,
            this.toolStripButtonClearEvents,
            this.toolStripSeparatorSettings,
            this.siteMatrixToolStripButton,
            this.patrolScheduleEableToolStripBtn});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.RenderMode = ToolStripRenderMode.Professional;
            this.mainToolStrip.Size = new System.Drawing.Size(1008, 55);
            this.mainToolStrip.TabIndex = 14;
            this.mainToolStrip.Text = "mainToolStrip";
            //
            // toolStripComboBoxConnectSite
            //
            this.toolStripComboBoxConnectSite.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.toolStripComboBoxConnectSite.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.toolStripComboBoxConnectSite.FlatStyle = FlatStyle.System;
            this.toolStripComboBoxConnectSite.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxConnectSite.ForeColor = Color.Gray;
            this.toolStripComboBoxConnectSite.Margin = new Padding(10, 0, 5, 0);
            this.toolStripComboBoxConnectSite.Name = "toolStripComboBoxConnectSite";
            this.toolStripComboBoxConnectSite.Size = new System.Drawing.Size(230, 55);
            this.toolStripComboBoxConnectSite.Text = "Enter site info to connect or add";
            this.toolStripComboBoxConnectSite.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxConnectSite_SelectedIndexChanged);
            this.toolStripComboBoxConnectSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxConnectSite_KeyUp);
            this.toolStripComboBoxConnectSite.Leave += new System.EventHandler(this.toolStripComboBoxConnectSite_Leave);
            this.toolStripComboBoxConnectSite.Enter += new System.EventHandler(this.toolStripComboBoxConnectSite_Enter);
            this.toolStripComboBoxConnectSite.DropDown += new System.EventHandler(this.toolStripComboBoxConnectSite_DropDown);
            this.toolStripComboBoxConnectSite.DropDownClosed += new System.EventHandler(this.toolStripComboBoxConnectSite_DropDownClosed);
            // 
            // toolStripLabelLogo
            // 
            this.toolStripLabelLogo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelLogo.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabelLogo.Image = global::VV.Properties.Resources.GarraRexLogo85;
            this.toolStripLabelLogo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabelLogo.Margin = new Padding(5, 1, 5, 2);
            this.toolStripLabelLogo.Name = "toolStripLabelLogo";
            this.toolStripLabelLogo.Size = new System.Drawing.Size(85, 52);
            this.toolStripLabelLogo.Click += new System.EventHandler(this.toolStripLabelLogo_Click);
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 55);
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Margin = new Padding(5, 1, 2, 2);
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(52, 52);
            this.toolStripButtonSearch.Text = "&Search sites";
            this.toolStripButtonSearch.ToolTipText = "Search sites (Ctrl + S)";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripButtonDial
            // 
            this.toolStripButtonDial.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonDial.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDial.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDial.Image")));
            this.toolStripButtonDial.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDial.Margin = new Padding(5, 1, 2, 2);
            this.toolStripButtonDial.Name = "toolStripButtonDial";
            this.toolStripButtonDial.Size = new System.Drawing.Size(52, 52);
            this.toolStripButtonDial.Text = "&Add a site";
            this.toolStripButtonDial.ToolTipText = "Add a site (Ctrl + C)";
            this.toolStripButtonDial.Click += new System.EventHandler(this.toolStripButtonDial_Click);
            // 
            // playbackViewToolStripButton
            // 
            this.playbackViewToolStripButton.BackColor = System.Drawing.Color.Transparent;
            this.playbackViewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.playbackViewToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playbackViewToolStripButton.ForeColor = System.Drawing.Color.Green;
            this.playbackViewToolStripButton.Image = global::VV.Properties.Resources.play_d_48x48;
            this.playbackViewToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.playbackViewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playbackViewToolStripButton.Margin = new Padding(5, 1, 2, 2);
            this.playbackViewToolStripButton.Name = "playbackViewToolStripButton";
            this.playbackViewToolStripButton.Size = new System.Drawing.Size(52, 52);
            this.playbackViewToolStripButton.Text = "&Playback";
            this.playbackViewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.playbackViewToolStripButton.Click += new System.EventHandler(this.liveViewToolStripButton_Click);
            // 
            // liveViewToolStripButton
            // 
            this.liveViewToolStripButton.BackColor = System.Drawing.Color.Transparent;
            this.liveViewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.liveViewToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveViewToolStripButton.ForeColor = System.Drawing.Color.Blue;
            this.liveViewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("liveViewToolStripButton.Image")));
            this.liveViewToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveViewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.liveViewToolStripButton.Margin = new Padding(5, 1, 2, 2);
            this.liveViewToolStripButton.Name = "liveViewToolStripButton";
            this.liveViewToolStripButton.Size = new System.Drawing.Size(52, 52);
            this.liveViewToolStripButton.Text = "&Live monitor";
            this.liveViewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.liveViewToolStripButton.Visible = false;
            this.liveViewToolStripButton.Click += new System.EventHandler(this.liveViewToolStripButton_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(6, 55);
            this.toolStripSeparator28.Visible = false;
            // 
            // disconnectAllToolStripButton
            // 
            this.disconnectAllToolStripButton.BackColor = System.Drawing.Color.Transparent;
            this.disconnectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.disconnectAllToolStripButton.Image = global::VV.Properties.Resources.disconnect2_48x48;
            this.disconnectAllToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.disconnectAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disconnectAllToolStripButton.Margin = new Padding(5, 1, 2, 2);
            this.disconnectAllToolStripButton.Name = "disconnectAllToolStripButton";
            this.disconnectAllToolStripButton.Size = new System.Drawing.Size(52, 52);
            this.disconnectAllToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.disconnectAllToolStripButton.Visible = false;
            this.disconnectAllToolStripButton.Click += new System.EventHandler(this.disconnectAllToolStripButton_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 55);
            //
            // toolStripLabelSelectedSiteName
            //
            this.toolStripLabelSelectedSiteName.BackColor = Color.Transparent;
            this.toolStripLabelSelectedSiteName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabelSelectedSiteName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelSelectedSiteName.ForeColor = Color.Black;
            this.toolStripLabelSelectedSiteName.Margin = new Padding(5, 1, 0, 2);
            this.toolStripLabelSelectedSiteName.Name = "toolStripLabelSelectedSiteName";
            this.toolStripLabelSelectedSiteName.Size = new System.Drawing.Size(81, 52);
            this.toolStripLabelSelectedSiteName.Text = "Site name:";
            this.toolStripLabelSelectedSiteName.TextAlign = ContentAlignment.MiddleLeft;
            this.toolStripLabelSelectedSiteName.Visible = false;
            // 
            // toolStripButtonSiteRec
            // 
            this.toolStripButtonSiteRec.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonSiteRec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_off;
            this.toolStripButtonSiteRec.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSiteRec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSiteRec.Margin = new Padding(5, 1, 2, 2);
            this.toolStripButtonSiteRec.Name = "toolStripButtonSiteRec";
            this.toolStripButtonSiteRec.Size = new System.Drawing.Size(44, 52);
            this.toolStripButtonSiteRec.Visible = false;
            this.toolStripButtonSiteRec.Click += new System.EventHandler(this.toolStripButtonSiteRec_Click);
            // 
            // siteSettingsToolStripButton
            // 
            this.siteSettingsToolStripButton.BackColor = System.Drawing.Color.Transparent;
            this.siteSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.siteSettingsToolStripButton.Image = global::VV.Properties.Resources.Settings_40x40;
            this.siteSettingsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteSettingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siteSettingsToolStripButton.Margin = new Padding(2, 1, 2, 2);
            this.siteSettingsToolStripButton.Name = "siteSettingsToolStripButton";
            this.siteSettingsToolStripButton.Size = new System.Drawing.Size(44, 52);
            this.siteSettingsToolStripButton.Text = "Site settings...";
            this.siteSettingsToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.siteSettingsToolStripButton.Visible = false;
            this.siteSettingsToolStripButton.Click += new System.EventHandler(this.siteSettingsToolStripButton_Click);
            // 
            // toolStripButtonSiteArmDisarm
            // 
            this.toolStripButtonSiteArmDisarm.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonSiteArmDisarm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSiteArmDisarm.Image = global::VV.Properties.Resources.Arm_dim_40x40;
            this.toolStripButtonSiteArmDisarm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSiteArmDisarm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSiteArmDisarm.Margin = new Padding(2, 1, 2, 2);
            this.toolStripButtonSiteArmDisarm.Name = "toolStripButtonSiteArmDisarm";
            this.toolStripButtonSiteArmDisarm.Size = new System.Drawing.Size(44, 52);
            this.toolStripButtonSiteArmDisarm.Visible = false;
            this.toolStripButtonSiteArmDisarm.Click += new System.EventHandler(this.toolStripButtonSiteArmDisarm_Click);
            // 
            // toolStripButtonSiteSecuritySwitch
            // 
            this.toolStripButtonSiteSecuritySwitch.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonSiteSecuritySwitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSiteSecuritySwitch.Image = global::VV.Properties.Resources.Lock_gold_open_40x40;
            this.toolStripButtonSiteSecuritySwitch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSiteSecuritySwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSiteSecuritySwitch.Margin = new Padding(2, 1, 5, 2);
            this.toolStripButtonSiteSecuritySwitch.Name = "toolStripButtonSiteSecuritySwitch";
            this.toolStripButtonSiteSecuritySwitch.Size = new System.Drawing.Size(44, 52);
            this.toolStripButtonSiteSecuritySwitch.Visible = false;
            // 
            // fullScreenToolStripButton
            // 
            this.fullScreenToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.fullScreenToolStripButton.BackColor = Color.Transparent;
            this.fullScreenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fullScreenToolStripButton.Image = global::VV.Properties.Resources.fit_48x48;
            this.fullScreenToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fullScreenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullScreenToolStripButton.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            this.fullScreenToolStripButton.Name = "fullScreenToolStripButton";
            this.fullScreenToolStripButton.Size = new System.Drawing.Size(64, 52);
            this.fullScreenToolStripButton.Text = "Enable/Disable Full screen";
            this.fullScreenToolStripButton.ButtonClick += new System.EventHandler(this.fullScreenToolStripButton_ButtonClick);
            this.fullScreenToolStripButton.DropDownOpening += new System.EventHandler(this.fullScreenToolStripButton_DropDownOpening);
            this.fullScreenToolStripButton.DropDownClosed += new System.EventHandler(this.fullScreenToolStripButton_DropDownClosed);
            //
            //toolStripSeparatorSiteInfo
            //
            this.toolStripSeparatorSiteInfo.Name = "toolStripSeparatorSiteInfo";
            this.toolStripSeparatorSiteInfo.Size = new System.Drawing.Size(6, 55);
            //
            // toolStripButtonClearEvents
            //
            this.toolStripButtonClearEvents.BackColor = Color.Transparent;
            this.toolStripButtonClearEvents.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonClearEvents.ForeColor = Color.Red;
            this.toolStripButtonClearEvents.Image = global::VV.Properties.Resources.warning3_48x48;
            this.toolStripButtonClearEvents.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonClearEvents.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClearEvents.Margin = new Padding(5, 1, 5, 2);
            this.toolStripButtonClearEvents.Name = "toolStripButtonClearEvents";
            this.toolStripButtonClearEvents.Size = new System.Drawing.Size(107, 52);
            this.toolStripButtonClearEvents.Text = "Events";
            this.toolStripButtonClearEvents.Visible = false;
            this.toolStripButtonClearEvents.Click += new System.EventHandler(this.toolStripButtonClearEvents_Click);
            //
            //toolStripSeparatorSettings
            //
            this.toolStripSeparatorSettings.Name = "toolStripSeparatorSettings";
            this.toolStripSeparatorSettings.Size = new System.Drawing.Size(6, 55);
            this.toolStripSeparatorSettings.Visible = false;
            //
            //siteMatrixToolStripButton
            //
            this.siteMatrixToolStripButton.BackColor = System.Drawing.Color.Transparent;
            this.siteMatrixToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.siteMatrixToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siteMatrixToolStripButton.ForeColor = System.Drawing.Color.BlueViolet;
            this.siteMatrixToolStripButton.Image = global::VV.Properties.Resources.Matrix_48x48;
            this.siteMatrixToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteMatrixToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siteMatrixToolStripButton.Margin = new Padding(5, 1, 5, 2);
            this.siteMatrixToolStripButton.Name = "siteMatrixToolStripButton";
            this.siteMatrixToolStripButton.Size = new System.Drawing.Size(52, 52);
            this.siteMatrixToolStripButton.Text = "siteMATRI&X control...";
            this.siteMatrixToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.siteMatrixToolStripButton.Click += new System.EventHandler(this.siteMatrixToolStripButton_Click);
            // 
            // patrolScheduleEableToolStripBtn
            // 
            this.patrolScheduleEableToolStripBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.patrolScheduleEableToolStripBtn.BackColor = System.Drawing.Color.Transparent;
            this.patrolScheduleEableToolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.patrolScheduleEableToolStripBtn.Image = global::VV.Properties.Resources._1253669636_schedule;
            this.patrolScheduleEableToolStripBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.patrolScheduleEableToolStripBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.patrolScheduleEableToolStripBtn.Name = "patrolScheduleEableToolStripBtn";
            this.patrolScheduleEableToolStripBtn.Size = new System.Drawing.Size(52, 52);
            this.patrolScheduleEableToolStripBtn.Text = "Enable/Disable Patrol schedule";
            this.patrolScheduleEableToolStripBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.patrolScheduleEableToolStripBtn.Click += new System.EventHandler(this.patrolScheduleEableToolStripBtn_Click);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = System.Drawing.Color.White;
            this.mainMenuStrip.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.mainMenuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolStripMenuItemReport,
            this.remoteSiteToolStripMenuItem,
            this.toolStripMenuItemValueAddedModule,
            this.toolStripMenuItem3,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.mainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mainMenuStrip.Size = new System.Drawing.Size(1008, 24);
            this.mainMenuStrip.TabIndex = 12;
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemSiteManagementToolStripMenuItem,
            this.systemAccountManagmenetToolStripMenuItem,
            this.toolStripSeparator2,
            this.patrolSchedulerToolStripMenuItem,
            this.toolStripMenuItemAudio,
            this.toolStripMenuItemStandbySettings,
            this.compAuxPortToolStripMenuItem,
            this.toolStripSeparator46,
            this.toolStripMenuItemSystemBackup,
            this.toolStripSeparator32,
            this.systemCheckingToolStripMenuItem,
            this.systemSettingsToolStripMenuItem,
            this.systemLicenseToolStripSeparator,
            this.systemLicenseToolStripMenuItem,
            this.toolStripSeparator18,
            this.systemLogoutToolStripMenuItem,
            this.systemExitToolStripMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.systemToolStripMenuItem.Text = "&System";
            // 
            // systemSiteManagementToolStripMenuItem
            // 
            this.systemSiteManagementToolStripMenuItem.Image = global::VV.Properties.Resources.dom_32x32;
            this.systemSiteManagementToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemSiteManagementToolStripMenuItem.Name = "systemSiteManagementToolStripMenuItem";
            this.systemSiteManagementToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.systemSiteManagementToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemSiteManagementToolStripMenuItem.Text = "&Site management...";
            this.systemSiteManagementToolStripMenuItem.Click += new System.EventHandler(this.systemSiteManagementToolStripMenuItem_Click);
            // 
            // systemAccountManagmenetToolStripMenuItem
            // 
            this.systemAccountManagmenetToolStripMenuItem.Image = global::VV.Properties.Resources.user_32x32;
            this.systemAccountManagmenetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemAccountManagmenetToolStripMenuItem.Name = "systemAccountManagmenetToolStripMenuItem";
            this.systemAccountManagmenetToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemAccountManagmenetToolStripMenuItem.Text = "&Account management...";
            this.systemAccountManagmenetToolStripMenuItem.Click += new System.EventHandler(this.systemAccountManagmenetToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            // 
            // patrolSchedulerToolStripMenuItem
            // 
            this.patrolSchedulerToolStripMenuItem.Image = global::VV.Properties.Resources.schedule_32x32;
            this.patrolSchedulerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.patrolSchedulerToolStripMenuItem.Name = "patrolSchedulerToolStripMenuItem";
            this.patrolSchedulerToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.patrolSchedulerToolStripMenuItem.Text = "&Patrol scheduler...";
            this.patrolSchedulerToolStripMenuItem.Click += new System.EventHandler(this.patrolSchedulerToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAudio
            // 
            this.toolStripMenuItemAudio.Checked = true;
            this.toolStripMenuItemAudio.CheckState = CheckState.Checked;
            this.toolStripMenuItemAudio.Image = global::VV.Properties.Resources.audio_32x32;
            this.toolStripMenuItemAudio.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemAudio.Name = "toolStripMenuItemAudio";
            this.toolStripMenuItemAudio.Size = new System.Drawing.Size(219, 38);
            this.toolStripMenuItemAudio.Text = "Audio";
            this.toolStripMenuItemAudio.Click += new System.EventHandler(this.toolStripMenuItemAudio_Click);
            // 
            // toolStripMenuItemStandbySettings
            // 
            this.toolStripMenuItemStandbySettings.Checked = true;
            this.toolStripMenuItemStandbySettings.CheckState = CheckState.Checked;
            this.toolStripMenuItemStandbySettings.Image = global::VV.Properties.Resources.dialback_32x32;
            this.toolStripMenuItemStandbySettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemStandbySettings.Name = "toolStripMenuItemStandbySettings";
            this.toolStripMenuItemStandbySettings.Size = new System.Drawing.Size(219, 38);
            this.toolStripMenuItemStandbySettings.Text = "Dialback standby";
            this.toolStripMenuItemStandbySettings.Click += new System.EventHandler(this.toolStripMenuItemStandbySettings_Click);
            // 
            // compAuxPortToolStripMenuItem
            // 
            this.compAuxPortToolStripMenuItem.Image = global::VV.Properties.Resources.keyboard_32x32;
            this.compAuxPortToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.compAuxPortToolStripMenuItem.Name = "compAuxPortToolStripMenuItem";
            this.compAuxPortToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.compAuxPortToolStripMenuItem.Text = "Computer aux port...";
            this.compAuxPortToolStripMenuItem.Click += new System.EventHandler(this.compAuxPortToolStripMenuItem_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            this.toolStripSeparator46.Size = new System.Drawing.Size(216, 6);
            // 
            // toolStripMenuItemSystemBackup
            // 
            this.toolStripMenuItemSystemBackup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSettingImportAndExport,
            this.fullDatabaseBackupToolStripMenuItem});
            this.toolStripMenuItemSystemBackup.Image = global::VV.Properties.Resources.backup_32x32;
            this.toolStripMenuItemSystemBackup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemSystemBackup.Name = "toolStripMenuItemSystemBackup";
            this.toolStripMenuItemSystemBackup.Size = new System.Drawing.Size(219, 38);
            this.toolStripMenuItemSystemBackup.Text = "System backup";
            // 
            // toolStripMenuItemSettingImportAndExport
            // 
            this.toolStripMenuItemSettingImportAndExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem});
            this.toolStripMenuItemSettingImportAndExport.Image = global::VV.Properties.Resources.backup_32x32;
            this.toolStripMenuItemSettingImportAndExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        }
        #endregion
    }
}
