using System;
using System.Drawing;
using System.Windows.Forms;

using RemoteController;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeMainMenu()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            // 
            // toolStripMenuItemSettingImportAndExport
            // 
            this.toolStripMenuItemSettingImportAndExport.Name = "toolStripMenuItemSettingImportAndExport";
            this.toolStripMenuItemSettingImportAndExport.Size = new System.Drawing.Size(263, 38);
            this.toolStripMenuItemSettingImportAndExport.Text = "Settings import and export";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::VV.Properties.Resources.backup_32x32;
            this.exportToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(134, 38);
            this.exportToolStripMenuItem.Text = "&Export...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Image = global::VV.Properties.Resources.restore_32x32;
            this.importToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(134, 38);
            this.importToolStripMenuItem.Text = "&Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // fullDatabaseBackupToolStripMenuItem
            // 
            this.fullDatabaseBackupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseExportToolStripMenuItem,
            this.databaseImportToolStripMenuItem});
            this.fullDatabaseBackupToolStripMenuItem.Image = global::VV.Properties.Resources.backup_32x32;
            this.fullDatabaseBackupToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fullDatabaseBackupToolStripMenuItem.Name = "fullDatabaseBackupToolStripMenuItem";
            this.fullDatabaseBackupToolStripMenuItem.Size = new System.Drawing.Size(263, 38);
            this.fullDatabaseBackupToolStripMenuItem.Text = "Full database import and export";
            // 
            // databaseExportToolStripMenuItem
            // 
            this.databaseExportToolStripMenuItem.Image = global::VV.Properties.Resources.backup_32x32;
            this.databaseExportToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.databaseExportToolStripMenuItem.Name = "databaseExportToolStripMenuItem";
            this.databaseExportToolStripMenuItem.Size = new System.Drawing.Size(134, 38);
            this.databaseExportToolStripMenuItem.Text = "&Export...";
            this.databaseExportToolStripMenuItem.Click += new System.EventHandler(this.databaseExportToolStripMenuItem_Click);
            // 
            // databaseImportToolStripMenuItem
            // 
            this.databaseImportToolStripMenuItem.Image = global::VV.Properties.Resources.restore_32x32;
            this.databaseImportToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.databaseImportToolStripMenuItem.Name = "databaseImportToolStripMenuItem";
            this.databaseImportToolStripMenuItem.Size = new System.Drawing.Size(134, 38);
            this.databaseImportToolStripMenuItem.Text = "&Import...";
            this.databaseImportToolStripMenuItem.Click += new System.EventHandler(this.databaseImportToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(216, 6);
            // 
            // systemCheckingToolStripMenuItem
            // 
            this.systemCheckingToolStripMenuItem.Image = global::VV.Properties.Resources._1251168604_kfilereplace_small;
            this.systemCheckingToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemCheckingToolStripMenuItem.Name = "systemCheckingToolStripMenuItem";
            this.systemCheckingToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemCheckingToolStripMenuItem.Text = "System checking...";
            this.systemCheckingToolStripMenuItem.Visible = false;
            // 
            // systemSettingsToolStripMenuItem
            // 
            this.systemSettingsToolStripMenuItem.Image = global::VV.Properties.Resources.setting_32x32;
            this.systemSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemSettingsToolStripMenuItem.Name = "systemSettingsToolStripMenuItem";
            this.systemSettingsToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemSettingsToolStripMenuItem.Text = "System settings...";
            this.systemSettingsToolStripMenuItem.Click += new System.EventHandler(this.systemSettingsToolStripMenuItem_Click);
            // 
            // systemLicenseToolStripSeparator
            // 
            this.systemLicenseToolStripSeparator.Name = "systemLicenseToolStripSeparator";
            this.systemLicenseToolStripSeparator.Size = new System.Drawing.Size(216, 6);
            // 
            // systemLicenseToolStripMenuItem
            // 
            this.systemLicenseToolStripMenuItem.Image = global::VV.Properties.Resources.key_32x32;
            this.systemLicenseToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemLicenseToolStripMenuItem.Name = "systemLicenseToolStripMenuItem";
            this.systemLicenseToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemLicenseToolStripMenuItem.Text = "License...";
            this.systemLicenseToolStripMenuItem.Click += new System.EventHandler(this.systemLicenseToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(216, 6);
            // 
            // systemLogoutToolStripMenuItem
            // 
            this.systemLogoutToolStripMenuItem.Image = global::VV.Properties.Resources.logout_32x32;
            this.systemLogoutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemLogoutToolStripMenuItem.Name = "systemLogoutToolStripMenuItem";
            this.systemLogoutToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemLogoutToolStripMenuItem.Text = "&Logout";
            this.systemLogoutToolStripMenuItem.Click += new System.EventHandler(this.systemLogoutToolStripMenuItem_Click);
            // 
            // systemExitToolStripMenuItem
            // 
            this.systemExitToolStripMenuItem.Image = global::VV.Properties.Resources.close_32x32;
            this.systemExitToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemExitToolStripMenuItem.Name = "systemExitToolStripMenuItem";
            this.systemExitToolStripMenuItem.Size = new System.Drawing.Size(219, 38);
            this.systemExitToolStripMenuItem.Text = "&Exit";
            this.systemExitToolStripMenuItem.Click += new System.EventHandler(this.systemExitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.globalVideoQualityToolStripMenuItem,
            this.toolStripMenuItemSequentialMode,
            this.toolStripSeparator22,
            this.pOSOnScreenSettingsToolStripMenuItem,
            this.toolStripSeparator13,
            this.toolStripSeparator26,
            this.viewVideoModeToolStripMenuItem,
            this.toolStripSeparator3,
            this.toolStripMenuItemPopUp,
            this.toolStripMenuItemSpotWindows,
            this.toolStripMenuItemEventServer});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // globalVideoQualityToolStripMenuItem
            // 
            this.globalVideoQualityToolStripMenuItem.CheckOnClick = true;
            this.globalVideoQualityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoQualityExcellentToolStripMenuItem,
            this.videoQualityGoodToolStripMenuItem,
            this.videoQualityMediumToolStripMenuItem,
            this.videoQualityFairToolStripMenuItem,
            this.videoQualityLowToolStripMenuItem});
            this.globalVideoQualityToolStripMenuItem.Image = global::VV.Properties.Resources.quality_32x32;
            this.globalVideoQualityToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.globalVideoQualityToolStripMenuItem.Name = "globalVideoQualityToolStripMenuItem";
            this.globalVideoQualityToolStripMenuItem.Size = new System.Drawing.Size(243, 38);
            this.globalVideoQualityToolStripMenuItem.Text = "Global video quality";
            // 
            // videoQualityExcellentToolStripMenuItem
            // 
            this.videoQualityExcellentToolStripMenuItem.Name = "videoQualityExcellentToolStripMenuItem";
            this.videoQualityExcellentToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.videoQualityExcellentToolStripMenuItem.Text = "&Excellent";
            this.videoQualityExcellentToolStripMenuItem.Click += new System.EventHandler(this.videoQualityExcellentToolStripMenuItem_Click);
            // 
            // videoQualityGoodToolStripMenuItem
            // 
            this.videoQualityGoodToolStripMenuItem.Name = "videoQualityGoodToolStripMenuItem";
            this.videoQualityGoodToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.videoQualityGoodToolStripMenuItem.Text = "&Good";
            this.videoQualityGoodToolStripMenuItem.Click += new System.EventHandler(this.videoQualityExcellentToolStripMenuItem_Click);
            // 
            // videoQualityMediumToolStripMenuItem
            // 
            this.videoQualityMediumToolStripMenuItem.Checked = true;
            this.videoQualityMediumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.videoQualityMediumToolStripMenuItem.Name = "videoQualityMediumToolStripMenuItem";
            this.videoQualityMediumToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.videoQualityMediumToolStripMenuItem.Text = "&Medium";
            this.videoQualityMediumToolStripMenuItem.Click += new System.EventHandler(this.videoQualityExcellentToolStripMenuItem_Click);
            // 
            // videoQualityFairToolStripMenuItem
            // 
            this.videoQualityFairToolStripMenuItem.Name = "videoQualityFairToolStripMenuItem";
            this.videoQualityFairToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.videoQualityFairToolStripMenuItem.Text = "&Fair";
            this.videoQualityFairToolStripMenuItem.Click += new System.EventHandler(this.videoQualityExcellentToolStripMenuItem_Click);
            // 
            // videoQualityLowToolStripMenuItem
            // 
            this.videoQualityLowToolStripMenuItem.Name = "videoQualityLowToolStripMenuItem";
            this.videoQualityLowToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.videoQualityLowToolStripMenuItem.Text = "&Low";
            this.videoQualityLowToolStripMenuItem.Click += new System.EventHandler(this.videoQualityExcellentToolStripMenuItem_Click);
            // 
            // toolStripMenuItemSequentialMode
            // 
            this.toolStripMenuItemSequentialMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxPageSequentialTime});
            this.toolStripMenuItemSequentialMode.Image = global::VV.Properties.Resources.sequential_32x32;
            this.toolStripMenuItemSequentialMode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemSequentialMode.Name = "toolStripMenuItemSequentialMode";
            this.toolStripMenuItemSequentialMode.Size = new System.Drawing.Size(243, 38);
            this.toolStripMenuItemSequentialMode.Text = "Sequential mode";
            // 
            // toolStripComboBoxPageSequentialTime
            // 
            this.toolStripComboBoxPageSequentialTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxPageSequentialTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxPageSequentialTime.Items.AddRange(new object[] {
            "Disabled",
            "3 seconds",
            "5 seconds",
            "10 seconds",
            "15 seconds",
            "30 seconds",
            "60 seconds"});
            this.toolStripComboBoxPageSequentialTime.Name = "toolStripComboBoxPageSequentialTime";
            this.toolStripComboBoxPageSequentialTime.Size = new System.Drawing.Size(121, 23);
            this.toolStripComboBoxPageSequentialTime.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxPageSequentialTime_SelectedIndexChanged);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(240, 6);
            // 
            // pOSOnScreenSettingsToolStripMenuItem
            // 
            this.pOSOnScreenSettingsToolStripMenuItem.Image = global::VV.Properties.Resources.onScreen_32x32;
            this.pOSOnScreenSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pOSOnScreenSettingsToolStripMenuItem.Name = "pOSOnScreenSettingsToolStripMenuItem";
            this.pOSOnScreenSettingsToolStripMenuItem.Size = new System.Drawing.Size(243, 38);
            this.pOSOnScreenSettingsToolStripMenuItem.Text = "On Screen display settings...";
            this.pOSOnScreenSettingsToolStripMenuItem.Click += new System.EventHandler(this.pOSOnScreenSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(240, 6);
            this.toolStripSeparator26.Visible = false;
            // 
            // viewVideoModeToolStripMenuItem
            // 
            this.viewVideoModeToolStripMenuItem.Image = global::VV.Properties.Resources.videoMode_32x32;
            this.viewVideoModeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.viewVideoModeToolStripMenuItem.Name = "viewVideoModeToolStripMenuItem";
            this.viewVideoModeToolStripMenuItem.Size = new System.Drawing.Size(243, 38);
            this.viewVideoModeToolStripMenuItem.Text = "&Video mode...";
            this.viewVideoModeToolStripMenuItem.Click += new System.EventHandler(this.viewVideoModeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripMenuItemPopUp
            // 
            this.toolStripMenuItemPopUp.Image = global::VV.Properties.Resources.pop_32x32;
            this.toolStripMenuItemPopUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemPopUp.Name = "toolStripMenuItemPopUp";
            this.toolStripMenuItemPopUp.Size = new System.Drawing.Size(243, 38);
            this.toolStripMenuItemPopUp.Text = "Pop up";
            this.toolStripMenuItemPopUp.Click += new System.EventHandler(this.toolStripMenuItemPopUp_Click);
            // 
            // toolStripMenuItemSpotWindows
            // 
            this.toolStripMenuItemSpotWindows.Image = global::VV.Properties.Resources.spot_32x32;
            this.toolStripMenuItemSpotWindows.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemSpotWindows.Name = "toolStripMenuItemSpotWindows";
            this.toolStripMenuItemSpotWindows.Size = new System.Drawing.Size(243, 38);
            this.toolStripMenuItemSpotWindows.Text = "Spot windows";
            this.toolStripMenuItemSpotWindows.Click += new System.EventHandler(this.toolStripMenuItemSpotWindows_Click);
            // 
            // toolStripMenuItemEventServer
            // 
            this.toolStripMenuItemEventServer.Image = global::VV.Properties.Resources.alarm_32x32;
            this.toolStripMenuItemEventServer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemEventServer.Name = "toolStripMenuItemEvent_Server";
            this.toolStripMenuItemEventServer.Size = new System.Drawing.Size(243, 38);
            this.toolStripMenuItemEventServer.Text = "Event Server";
            this.toolStripMenuItemEventServer.Click += new System.EventHandler(this.toolStripMenuItemEventServer_Click);
            // 
            // toolStripMenuItemReport
            // 
            this.toolStripMenuItemReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemLogToolStripMenuItem,
            this.eventSuspensionTimeReportToolStripMenuItem,
            this.siteCheckToolStripMenuItem});
            this.toolStripMenuItemReport.Name = "toolStripMenuItemReport";
            this.toolStripMenuItemReport.Size = new System.Drawing.Size(56, 20);
            this.toolStripMenuItemReport.Text = "Report";
            // 
            // systemLogToolStripMenuItem
            // 
            this.systemLogToolStripMenuItem.Image = global::VV.Properties.Resources.report_32x32;
            this.systemLogToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.systemLogToolStripMenuItem.Name = "systemLogToolStripMenuItem";
            this.systemLogToolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.systemLogToolStripMenuItem.Text = "&Report...";
            this.systemLogToolStripMenuItem.Click += new System.EventHandler(this.systemLogToolStripMenuItem_Click);
            // 
            // eventSuspensionTimeReportToolStripMenuItem
            // 
            this.eventSuspensionTimeReportToolStripMenuItem.Image = global::VV.Properties.Resources.eventSuspension_32x32;
            this.eventSuspensionTimeReportToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eventSuspensionTimeReportToolStripMenuItem.Name = "eventSuspensionTimeReportToolStripMenuItem";
            this.eventSuspensionTimeReportToolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.eventSuspensionTimeReportToolStripMenuItem.Text = "Event suspension report...";
            this.eventSuspensionTimeReportToolStripMenuItem.Click += new System.EventHandler(this.eventSuspensionTimeReportToolStripMenuItem_Click);
            // 
            // siteCheckToolStripMenuItem
            // 
            this.siteCheckToolStripMenuItem.Image = global::VV.Properties.Resources.siteCheck_32x32;
            this.siteCheckToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteCheckToolStripMenuItem.Name = "siteCheckToolStripMenuItem";
            this.siteCheckToolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.siteCheckToolStripMenuItem.Text = "siteCHECK report...";
            this.siteCheckToolStripMenuItem.Click += new System.EventHandler(this.siteCheckToolStripMenuItem_Click);
            // 
            // remoteSiteToolStripMenuItem
            // 
            this.remoteSiteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eventServerLogToolStripMenuItem,
            this.siteEventStatusToolStripMenuItem,
            this.toolStripSeparator15,
            this.sitePlaybackToolStripMenuItem,
            this.siteBackupToolStripMenuItem,
            this.siteSearchDataToolStripMenuItem,
            this.toolStripSeparator30,
            this.remoteSiteSettingsToolStripMenuItem,
            this.toolStripSeparator29,
            this.settingsSiteEventToolStripMenuItem,
            this.eventSuspensionSettingsToolStripMenuItem});
            this.remoteSiteToolStripMenuItem.Name = "remoteSiteToolStripMenuItem";
            this.remoteSiteToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.remoteSiteToolStripMenuItem.Text = "&Remote site";
            // 
            // eventServerLogToolStripMenuItem
            // 
            this.eventServerLogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverEventLogToolStripMenuItem,
            this.serverMotionLogToolStripMenuItem,
            this.serverConnectionLogToolStripMenuItem,
            this.serverSettingLogToolStripMenuItem,
            this.serverOperationLogToolStripMenuItem});
            this.eventServerLogToolStripMenuItem.Enabled = false;
            this.eventServerLogToolStripMenuItem.Image = global::VV.Properties.Resources.log_32x32;
            this.eventServerLogToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eventServerLogToolStripMenuItem.Name = "eventServerLogToolStripMenuItem";
            this.eventServerLogToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.eventServerLogToolStripMenuItem.Text = "&Log";
            // 
            // serverMotionLogToolStripMenuItem
            // 
            this.serverMotionLogToolStripMenuItem.Image = global::VV.Properties.Resources.motion_indicator_red_20x20;
            this.serverMotionLogToolStripMenuItem.Name = "serverMotionLogToolStripMenuItem";
            this.serverMotionLogToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.serverMotionLogToolStripMenuItem.Text = "&Video Analytic/Motion Log...";
            this.serverMotionLogToolStripMenuItem.Click += new System.EventHandler(this.eventServerLogToolStripMenuItem_Click);
            // 
            // serverEventLogToolStripMenuItem
            // 
            this.serverEventLogToolStripMenuItem.Image = global::VV.Properties.Resources.AlarmSensor_red_20x20;
            this.serverEventLogToolStripMenuItem.Name = "serverEventLogToolStripMenuItem";
            this.serverEventLogToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.serverEventLogToolStripMenuItem.Text = "&Event Log...";
            this.serverEventLogToolStripMenuItem.Click += new System.EventHandler(this.serverEventLogToolStripMenuItem_Click);
            // 
            // serverConnectionLogToolStripMenuItem
            // 
            this.serverConnectionLogToolStripMenuItem.Image = global::VV.Properties.Resources.conn_log_20x20;
            this.serverConnectionLogToolStripMenuItem.Name = "serverConnectionLogToolStripMenuItem";
            this.serverConnectionLogToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.serverConnectionLogToolStripMenuItem.Text = "&Connection Log...";
            this.serverConnectionLogToolStripMenuItem.Click += new System.EventHandler(this.serverConnectionLogToolStripMenuItem_Click);
            // 
            // serverSettingLogToolStripMenuItem
            // 
            this.serverSettingLogToolStripMenuItem.Image = global::VV.Properties.Resources.setting_20x20;
            this.serverSettingLogToolStripMenuItem.Name = "serverSettingLogToolStripMenuItem";
            this.serverSettingLogToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.serverSettingLogToolStripMenuItem.Text = "&Setting Log...";
            this.serverSettingLogToolStripMenuItem.Click += new System.EventHandler(this.serverSettingLogToolStripMenuItem_Click);
            // 
            // serverOperationLogToolStripMenuItem
            // 
            this.serverOperationLogToolStripMenuItem.Image = global::VV.Properties.Resources.op_log_20x20;
            this.serverOperationLogToolStripMenuItem.Name = "serverOperationLogToolStripMenuItem";
            this.serverOperationLogToolStripMenuItem.Size = new System.Drawing.Size(173, 26);
            this.serverOperationLogToolStripMenuItem.Text = "&Operation Log...";
            this.serverOperationLogToolStripMenuItem.Click += new System.EventHandler(this.serverOperationLogToolStripMenuItem_Click);
            // 
            // siteEventStatusToolStripMenuItem
            // 
            this.siteEventStatusToolStripMenuItem.Image = global::VV.Properties.Resources.alarm_32x32;
            this.siteEventStatusToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteEventStatusToolStripMenuItem.Name = "siteEventStatusToolStripMenuItem";
            this.siteEventStatusToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.siteEventStatusToolStripMenuItem.Text = "&Event status...";
            this.siteEventStatusToolStripMenuItem.Click += new System.EventHandler(this.siteEventStatusToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(237, 6);
            // 
            // sitePlaybackToolStripMenuItem
            // 
            this.sitePlaybackToolStripMenuItem.Image = global::VV.Properties.Resources.Play_new_32x32;
            this.sitePlaybackToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sitePlaybackToolStripMenuItem.Name = "sitePlaybackToolStripMenuItem";
            this.sitePlaybackToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.sitePlaybackToolStripMenuItem.Text = "Playback video";
            this.sitePlaybackToolStripMenuItem.Click += new System.EventHandler(this.sitePlaybackToolStripMenuItem_Click);
            // 
            // siteBackupToolStripMenuItem
            // 
            this.siteBackupToolStripMenuItem.Image = global::VV.Properties.Resources.usb_32x32;
            this.siteBackupToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteBackupToolStripMenuItem.Name = "siteBackupToolStripMenuItem";
            this.siteBackupToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.siteBackupToolStripMenuItem.Text = "Extract video...";
            this.siteBackupToolStripMenuItem.Click += new System.EventHandler(this.siteBackupToolStripMenuItem_Click);
            // 
            // siteSearchDataToolStripMenuItem
            // 
            this.siteSearchDataToolStripMenuItem.Image = global::VV.Properties.Resources.search_32x32;
            this.siteSearchDataToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteSearchDataToolStripMenuItem.Name = "siteSearchDataToolStripMenuItem";
            this.siteSearchDataToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.siteSearchDataToolStripMenuItem.Text = "Search data...";
            this.siteSearchDataToolStripMenuItem.Click += new System.EventHandler(this.siteSearchDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(237, 6);
            // 
            // remoteSiteSettingsToolStripMenuItem
            // 
            this.remoteSiteSettingsToolStripMenuItem.Image = global::VV.Properties.Resources.setting_32x32;
            this.remoteSiteSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.remoteSiteSettingsToolStripMenuItem.Name = "remoteSiteSettingsToolStripMenuItem";
            this.remoteSiteSettingsToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.remoteSiteSettingsToolStripMenuItem.Text = "Site settings...";
            this.remoteSiteSettingsToolStripMenuItem.Click += new System.EventHandler(this.remoteSiteSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(237, 6);
            // 
            // settingsSiteEventToolStripMenuItem
            // 
            this.settingsSiteEventToolStripMenuItem.Image = global::VV.Properties.Resources.alarm_32x32;
            this.settingsSiteEventToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsSiteEventToolStripMenuItem.Name = "settingsSiteEventToolStripMenuItem";
            this.settingsSiteEventToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.settingsSiteEventToolStripMenuItem.Text = "Site event settings...";
            this.settingsSiteEventToolStripMenuItem.Click += new System.EventHandler(this.settingsSiteEventToolStripMenuItem_Click);
            // 
            // eventSuspensionSettingsToolStripMenuItem
            // 
            this.eventSuspensionSettingsToolStripMenuItem.Image = global::VV.Properties.Resources.eventSuspension_32x32;
            this.eventSuspensionSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.eventSuspensionSettingsToolStripMenuItem.Name = "eventSuspensionSettingsToolStripMenuItem";
            this.eventSuspensionSettingsToolStripMenuItem.Size = new System.Drawing.Size(240, 50);
            this.eventSuspensionSettingsToolStripMenuItem.Text = "Event suspension settings...";
            this.eventSuspensionSettingsToolStripMenuItem.Click += new System.EventHandler(this.eventSuspensionSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItemValueAddedModule
            // 
            this.toolStripMenuItemValueAddedModule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSiteMap,
            this.siteMatrixControlToolStripMenuItem,
            this.siteCheckDoNowToolStripMenuItem,
            this.toolStripMenuItemVideoAnalytics,
            this.intrusionDetectionToolStripMenuItem,
            this.loiteringDetectionToolStripMenuItem,
            this.missingUnattendedObjectDetectionToolStripMenuItem,
            this.toolStripMenuItemVideoCommentHistory});
            this.toolStripMenuItemValueAddedModule.Name = "toolStripMenuItemValueAddedModule";
            this.toolStripMenuItemValueAddedModule.Size = new System.Drawing.Size(134, 20);
            this.toolStripMenuItemValueAddedModule.Text = "Value-added Module";
            // 
            // toolStripMenuItemSiteMap
            // 
            this.toolStripMenuItemSiteMap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siteMapToolStripMenuItem,
            this.siteMapViewerToolStripMenuItem});
            this.toolStripMenuItemSiteMap.Image = global::VV.Properties.Resources.map_32x32;
            this.toolStripMenuItemSiteMap.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemSiteMap.Name = "toolStripMenuItemSiteMap";
            this.toolStripMenuItemSiteMap.Size = new System.Drawing.Size(298, 38);
            this.toolStripMenuItemSiteMap.Text = "siteMAP";
            // 
            // siteMapToolStripMenuItem
            // 
            this.siteMapToolStripMenuItem.Enabled = false;
            this.siteMapToolStripMenuItem.Image = global::VV.Properties.Resources.map_32x32;
            this.siteMapToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteMapToolStripMenuItem.Name = "siteMapToolStripMenuItem";
            this.siteMapToolStripMenuItem.Size = new System.Drawing.Size(221, 38);
            this.siteMapToolStripMenuItem.Text = "si&teMAP management...";
            this.siteMapToolStripMenuItem.Click += new System.EventHandler(this.sitemapManagementToolStripMenuItem_Click);
            // 
            // siteMapViewerToolStripMenuItem
            // 
            this.siteMapViewerToolStripMenuItem.Enabled = false;
            this.siteMapViewerToolStripMenuItem.Image = global::VV.Properties.Resources.map_32x32;
            this.siteMapViewerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteMapViewerToolStripMenuItem.Name = "siteMapViewerToolStripMenuItem";
            this.siteMapViewerToolStripMenuItem.Size = new System.Drawing.Size(221, 38);
            this.siteMapViewerToolStripMenuItem.Text = "siteMAP &viewer...";
            this.siteMapViewerToolStripMenuItem.Click += new System.EventHandler(this.sitemapViewerToolStripMenuItem_Click);
            // 
            // siteMatrixControlToolStripMenuItem
            // 
            this.siteMatrixControlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siteMatrixControlMenuToolStripMenuItem,
            this.siteMatrixPatrolScheduleToolStripMenuItem});
            this.siteMatrixControlToolStripMenuItem.Image = global::VV.Properties.Resources.siteMatrix_32x32;
            this.siteMatrixControlToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteMatrixControlToolStripMenuItem.Name = "siteMatrixControlToolStripMenuItem";
            this.siteMatrixControlToolStripMenuItem.Size = new System.Drawing.Size(298, 38);
            this.siteMatrixControlToolStripMenuItem.Text = "siteMATRIX";
            // 
            // siteMatrixControlMenuToolStripMenuItem
            // 
            this.siteMatrixControlMenuToolStripMenuItem.Image = global::VV.Properties.Resources.siteMatrix_32x32;
            this.siteMatrixControlMenuToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteMatrixControlMenuToolStripMenuItem.Name = "siteMatrixControlMenuToolStripMenuItem";
            this.siteMatrixControlMenuToolStripMenuItem.Size = new System.Drawing.Size(250, 38);
            this.siteMatrixControlMenuToolStripMenuItem.Text = "siteMATRIX control...";
            this.siteMatrixControlMenuToolStripMenuItem.Click += new System.EventHandler(this.siteMatrixControlMenuToolStripMenuItem_Click);
            // 
            // siteMatrixPatrolScheduleToolStripMenuItem
            // 
            this.siteMatrixPatrolScheduleToolStripMenuItem.Image = global::VV.Properties.Resources.siteMatrix_32x32;
            this.siteMatrixPatrolScheduleToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteMatrixPatrolScheduleToolStripMenuItem.Name = "siteMatrixPatrolScheduleToolStripMenuItem";
            this.siteMatrixPatrolScheduleToolStripMenuItem.Size = new System.Drawing.Size(250, 38);
            this.siteMatrixPatrolScheduleToolStripMenuItem.Text = "siteMATRIX patrol schedule...";
            this.siteMatrixPatrolScheduleToolStripMenuItem.Click += new System.EventHandler(this.siteMatrixPatrolScheduleToolStripMenuItem_Click);
            // 
            // siteCheckDoNowToolStripMenuItem
            // 
            this.siteCheckDoNowToolStripMenuItem.Enabled = false;
            this.siteCheckDoNowToolStripMenuItem.Image = global::VV.Properties.Resources.siteCHECK_20x20;
            this.siteCheckDoNowToolStripMenuItem.Name = "siteCheckDoNowToolStripMenuItem";
            this.siteCheckDoNowToolStripMenuItem.Size = new System.Drawing.Size(298, 38);
            this.siteCheckDoNowToolStripMenuItem.Text = "Do siteCHECK now";
            this.siteCheckDoNowToolStripMenuItem.Click += new System.EventHandler(this.siteCheckDoNowToolStripMenuItem_Click);
            // 
            // toolStripMenuItemVideoAnalytics
            // 
            this.toolStripMenuItemVideoAnalytics.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemVideoAnalytics.Image")));
            this.toolStripMenuItemVideoAnalytics.Name = "toolStripMenuItemVideoAnalytics";
            this.toolStripMenuItemVideoAnalytics.Size = new System.Drawing.Size(298, 38);
            this.toolStripMenuItemVideoAnalytics.Text = "Flow Analysis...";
            this.toolStripMenuItemVideoAnalytics.Click += new System.EventHandler(this.toolStripMenuItemVideoAnalytics_Click);
            // 
            // intrusionDetectionToolStripMenuItem
            // 
            this.intrusionDetectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("intrusionDetectionToolStripMenuItem.Image")));
            this.intrusionDetectionToolStripMenuItem.Name = "intrusionDetectionToolStripMenuItem";
            this.intrusionDetectionToolStripMenuItem.Size = new System.Drawing.Size(298, 38);
            this.intrusionDetectionToolStripMenuItem.Text = "Intrusion detection...";
            this.intrusionDetectionToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemIntrusionDetection_Click);
            // 
            // loiteringDetectionToolStripMenuItem
            // 
            this.loiteringDetectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loiteringDetectionToolStripMenuItem.Image")));
            this.loiteringDetectionToolStripMenuItem.Name = "loiteringDetectionToolStripMenuItem";
            this.loiteringDetectionToolStripMenuItem.Size = new System.Drawing.Size(298, 38);
            this.loiteringDetectionToolStripMenuItem.Text = "Loitering detection...";
            this.loiteringDetectionToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemLoiteringDetection_Click);
            // 
            // missingUnattendedObjectDetectionToolStripMenuItem
            // 
            this.missingUnattendedObjectDetectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("missingUnattendedObjectDetectionToolStripMenuItem.Image")));
            this.missingUnattendedObjectDetectionToolStripMenuItem.Name = "missingUnattendedObjectDetectionToolStripMenuItem";
            this.missingUnattendedObjectDetectionToolStripMenuItem.Size = new System.Drawing.Size(298, 38);
            this.missingUnattendedObjectDetectionToolStripMenuItem.Text = "Unattended/missing object detection...";
            this.missingUnattendedObjectDetectionToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemMissingObjDetection_Click);
            // 
            // toolStripMenuItemVideoCommentHistory
            // 
            this.toolStripMenuItemVideoCommentHistory.Image = global::VV.Properties.Resources.Text;
            this.toolStripMenuItemVideoCommentHistory.Name = "toolStripMenuItemVideoCommentHistory";
            this.toolStripMenuItemVideoCommentHistory.Size = new System.Drawing.Size(298, 38);
            this.toolStripMenuItemVideoCommentHistory.Text = "Preset video comment...";
            this.toolStripMenuItemVideoCommentHistory.Click += new System.EventHandler(this.toolStripMenuItemVideoCommentHistory_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordingNXRListToolStripMenuItem,
            this.m_sureRecSetting,
            this.sureRECStatusMonitorToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(68, 20);
            this.toolStripMenuItem3.Text = "s&ureREC";
            // 
            // recordingNXRListToolStripMenuItem
            // 
            this.recordingNXRListToolStripMenuItem.Image = global::VV.Properties.Resources.sureRec_32x32;
            this.recordingNXRListToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.recordingNXRListToolStripMenuItem.Name = "recordingNXRListToolStripMenuItem";
            this.recordingNXRListToolStripMenuItem.Size = new System.Drawing.Size(228, 38);
            this.recordingNXRListToolStripMenuItem.Text = "sureREC List...";
            this.recordingNXRListToolStripMenuItem.Click += new System.EventHandler(this.recordingNXRListToolStripMenuItem_Click);
            // 
            // m_sureRecSetting
            // 
            this.m_sureRecSetting.Name = "m_sureRecSetting";
            this.m_sureRecSetting.Size = new System.Drawing.Size(228, 38);
            this.m_sureRecSetting.Text = "sureREC settings...";
            this.m_sureRecSetting.Click += new System.EventHandler(this.m_sureRecSetting_Click);
            // 
            // sureRECStatusMonitorToolStripMenuItem
            // 
            this.sureRECStatusMonitorToolStripMenuItem.Name = "sureRECStatusMonitorToolStripMenuItem";
            this.sureRECStatusMonitorToolStripMenuItem.Size = new System.Drawing.Size(228, 38);
            this.sureRECStatusMonitorToolStripMenuItem.Text = "sureREC status monitor...";
            this.sureRECStatusMonitorToolStripMenuItem.Click += new System.EventHandler(this.sureRECStatusMonitorToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showUserManualToolStripMenuItem,
            this.toolStripSeparator34,
            this.supportToolStripMenuItem,
            this.toolStripMenuItemRemoteSupport,
            this.toolStripSeparator27,
            this.toolStripMenuItemStartUpHelp,
            this.toolStripMenuItemShowAddOrConnectSiteHelp,
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain,
            this.toolStripMenuItemShowPlaybackHelp});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // showUserManualToolStripMenuItem
            // 
            this.showUserManualToolStripMenuItem.Image = global::VV.Properties.Resources.help_32x32;
            this.showUserManualToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showUserManualToolStripMenuItem.Name = "showUserManualToolStripMenuItem";
            this.showUserManualToolStripMenuItem.Size = new System.Drawing.Size(258, 38);
            this.showUserManualToolStripMenuItem.Text = "User manual";
            this.showUserManualToolStripMenuItem.Click += new System.EventHandler(this.showUserManualToolStripMenuItem_Click);
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            this.toolStripSeparator34.Size = new System.Drawing.Size(255, 6);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(258, 38);
            this.supportToolStripMenuItem.Text = "Generate supporting files...";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // toolStripMenuItemRemoteSupport
            // 
            this.toolStripMenuItemRemoteSupport.Name = "toolStripMenuItemRemoteSupport";
            this.toolStripMenuItemRemoteSupport.Size = new System.Drawing.Size(258, 38);
            this.toolStripMenuItemRemoteSupport.Text = "Fabrikam remote support...";
            this.toolStripMenuItemRemoteSupport.Click += new System.EventHandler(this.toolStripMenuItemRemoteSupport_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(255, 6);
            // 
            // toolStripMenuItemStartUpHelp
            // 
            this.toolStripMenuItemStartUpHelp.Checked = true;
            this.toolStripMenuItemStartUpHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemStartUpHelp.Name = "toolStripMenuItemStartUpHelp";
            this.toolStripMenuItemStartUpHelp.Size = new System.Drawing.Size(258, 38);
            this.toolStripMenuItemStartUpHelp.Text = "Show start up help";
            this.toolStripMenuItemStartUpHelp.Click += new System.EventHandler(this.toolStripMenuItemStartUpHelp_Click);
            // 
            // toolStripMenuItemShowAddOrConnectSiteHelp
            // 
            this.toolStripMenuItemShowAddOrConnectSiteHelp.Checked = true;
            this.toolStripMenuItemShowAddOrConnectSiteHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemShowAddOrConnectSiteHelp.Name = "toolStripMenuItemShowAddOrConnectSiteHelp";
            this.toolStripMenuItemShowAddOrConnectSiteHelp.Size = new System.Drawing.Size(258, 38);
            this.toolStripMenuItemShowAddOrConnectSiteHelp.Text = "Show add or connect site help";
            this.toolStripMenuItemShowAddOrConnectSiteHelp.Click += new System.EventHandler(this.toolStripMenuItemShowAddOrConnectSiteHelp_Click);
            // 
            // toolStripMenuItemShowAddOnvifSiteHelpAgain
            // 
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain.Checked = true;
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain.Name = "toolStripMenuItemShowAddOnvifSiteHelpAgain";
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain.Size = new System.Drawing.Size(258, 38);
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain.Text = "Show add ONVIF sites warning";
            this.toolStripMenuItemShowAddOnvifSiteHelpAgain.Click += new System.EventHandler(this.toolStripMenuItemShowAddOnvifSiteWarning_Click);
            // 
            // toolStripMenuItemShowPlaybackHelp
            // 
            this.toolStripMenuItemShowPlaybackHelp.Checked = true;
            this.toolStripMenuItemShowPlaybackHelp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemShowPlaybackHelp.Name = "toolStripMenuItemShowPlaybackHelp";
            this.toolStripMenuItemShowPlaybackHelp.Size = new System.Drawing.Size(258, 38);
            this.toolStripMenuItemShowPlaybackHelp.Text = "Show playback help";
            this.toolStripMenuItemShowPlaybackHelp.Visible = false;
            this.toolStripMenuItemShowPlaybackHelp.Click += new System.EventHandler(this.toolStripMenuItemShowPlaybackHelp_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.questionnaireToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Image = global::VV.Properties.Resources.Logo_32x32;
            this.aboutToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(176, 38);
            this.aboutToolStripMenuItem1.Text = "&About...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // questionnaireToolStripMenuItem
            // 
            this.questionnaireToolStripMenuItem.Name = "questionnaireToolStripMenuItem";
            this.questionnaireToolStripMenuItem.Size = new System.Drawing.Size(176, 38);
            this.questionnaireToolStripMenuItem.Text = "&Questionnaire...";
            this.questionnaireToolStripMenuItem.Click += new System.EventHandler(this.questionnaireToolStripMenuItem_Click);
            // 
            // liveVideoAndFacePanel
            // 
            this.liveVideoAndFacePanel.Controls.Add(this.liveVideoDisplayPanel);
            this.liveVideoAndFacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveVideoAndFacePanel.Location = new System.Drawing.Point(0, 43);
            this.liveVideoAndFacePanel.Margin = new System.Windows.Forms.Padding(0);
            this.liveVideoAndFacePanel.Name = "liveVideoAndFacePanel";
            this.liveVideoAndFacePanel.Size = new System.Drawing.Size(698, 580);
            this.liveVideoAndFacePanel.TabIndex = 3;
            // 
            // playbackVideoAndFacePanel
            // 
            this.playbackVideoAndFacePanel.Controls.Add(this.playbackVideoDisplayPanel);
            this.playbackVideoAndFacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackVideoAndFacePanel.Location = new System.Drawing.Point(0, 43);
            this.playbackVideoAndFacePanel.Margin = new System.Windows.Forms.Padding(0);
            this.playbackVideoAndFacePanel.Name = "playbackVideoAndFacePanel";
            this.playbackVideoAndFacePanel.Size = new System.Drawing.Size(698, 580);
            this.playbackVideoAndFacePanel.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.leftRightSplitContainer);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "sureSIGHT";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.leftRightSplitContainer.Panel1.ResumeLayout(false);
            this.leftRightSplitContainer.Panel2.ResumeLayout(false);
            this.leftRightSplitContainer.ResumeLayout(false);
            this.mainControlTabControl.ResumeLayout(false);
            this.liveViewTabPage.ResumeLayout(false);
            this.tableLayoutPanelLive.ResumeLayout(false);
            this.liveControlTableLayoutPanel.ResumeLayout(false);
            this.panelBanner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).EndInit();
            this.tempPanel.ResumeLayout(false);
            this.tabControlLiveSelection.ResumeLayout(false);
            this.tabPageSiteList.ResumeLayout(false);
            this.liveSelectionTreeViewTableLayoutPanel.ResumeLayout(false);
            this.siteTreeViewContextMenuStrip.ResumeLayout(false);
            this.siteSelectTreeViewControlTableLayoutPanel.ResumeLayout(false);
            this.tabPageConnProfileList.ResumeLayout(false);
            this.connectionProfileTableLayoutPanel.ResumeLayout(false);
            this.connectionProfileControlTableLayoutPanel.ResumeLayout(false);
            this.siteStatusAndConnectionTableLayoutPanel.ResumeLayout(false);
            this.connectionStatusContextMenuStrip.ResumeLayout(false);
            this.siteStatusPanel.ResumeLayout(false);
            this.siteStatusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.playbackViewTabPage.ResumeLayout(false);
            this.playbackControlTableLayoutPanel.ResumeLayout(false);
            this.videoDisplayTabControl.ResumeLayout(false);
            this.liveViewVideoTabPage.ResumeLayout(false);
            this.autoViewFlowLayoutPanel.ResumeLayout(false);
            this.eventViewVideoTabPage.ResumeLayout(false);
            this.playbackViewVideoTabPage.ResumeLayout(false);
            this.playbackVideoDisplayPanel.ResumeLayout(false);
            this.playbackVideoPanelContextMenuStrip.ResumeLayout(false);
            this.playbackVideoDisplayTableLayoutPanel.ResumeLayout(false);
            this.playbackSdkPanel.ResumeLayout(false);
            this.tableLayoutPanelDPTZ.ResumeLayout(false);
            this.tableLayoutPanelDPTZ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDPtz)).EndInit();
            this.tempPlaybackPanel.ResumeLayout(false);
            this.playbackTreeViewAndEventTabControl.ResumeLayout(false);
            this.playbackSelectionTreeViewTabPage.ResumeLayout(false);
            this.playbackSearchSplitContainer.ResumeLayout(false);
            this.panelSequential.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.liveTreeViewContextMenuStrip.ResumeLayout(false);
            this.liveVideoPanelContextMenuStrip.ResumeLayout(false);
            this.playbackTreeViewContextMenuStrip.ResumeLayout(false);
            this.playbackLogContextMenuStrip.ResumeLayout(false);
            this.eventVideoViewPanelContextMenuStrip.ResumeLayout(false);
            this.liveSpotVideoPanelContextMenuStrip.ResumeLayout(false);
            this.ptzContextMenuStrip.ResumeLayout(false);
            this.contextMenuStripMain.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.liveVideoAndFacePanel.ResumeLayout(false);
            this.playbackVideoAndFacePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
