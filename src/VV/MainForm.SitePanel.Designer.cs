using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SiteManagementCtrl;
using RemoteController;

namespace VV
{
    partial class MainForm
    {
        /// <summary>
        /// Only configures side-panel controls; each field it touches must already be constructed
        /// before calling.
        /// </summary>
        void InitializeSitePanel()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            // viewSelectionCtrl
            this.viewSelectionCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewSelectionCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewSelectionCtrl.Location = new System.Drawing.Point(0, 0);
            this.viewSelectionCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.viewSelectionCtrl.Name = "viewSelectionCtrl";
            this.viewSelectionCtrl.Size = new System.Drawing.Size(292, 100);
            this.viewSelectionCtrl.TabIndex = 10;

            // tabControlLiveSelection
            this.tabControlLiveSelection.Controls.Add(this.tabPageSiteList);
            this.tabControlLiveSelection.Controls.Add(this.tabPageConnProfileList);
            this.tabControlLiveSelection.Location = new System.Drawing.Point(185, 24);
            this.tabControlLiveSelection.Name = "tabControlLiveSelection";
            this.tabControlLiveSelection.SelectedIndex = 0;
            this.tabControlLiveSelection.Size = new System.Drawing.Size(200, 94);
            this.tabControlLiveSelection.TabIndex = 9;

            // tabPageSiteList
            this.tabPageSiteList.Controls.Add(this.liveSelectionTreeViewTableLayoutPanel);
            this.tabPageSiteList.Location = new System.Drawing.Point(4, 24);
            this.tabPageSiteList.Name = "tabPageSiteList";
            this.tabPageSiteList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSiteList.Size = new System.Drawing.Size(192, 66);
            this.tabPageSiteList.TabIndex = 0;
            this.tabPageSiteList.Text = "Sites";
            this.tabPageSiteList.UseVisualStyleBackColor = true;
            // liveSelectionTreeViewTableLayoutPanel
            this.liveSelectionTreeViewTableLayoutPanel.ColumnCount = 1;
            this.liveSelectionTreeViewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.liveSelectionTreeViewTableLayoutPanel.Controls.Add(this.liveSiteSelectionTreeViewTreeView, 0, 1);
            this.liveSelectionTreeViewTableLayoutPanel.Controls.Add(this.siteSelectTreeViewControlTableLayoutPanel, 0, 0);
            this.liveSelectionTreeViewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveSelectionTreeViewTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.liveSelectionTreeViewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.liveSelectionTreeViewTableLayoutPanel.Name = "liveSelectionTreeViewTableLayoutPanel";
            this.liveSelectionTreeViewTableLayoutPanel.RowCount = 2;
            this.liveSelectionTreeViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.liveSelectionTreeViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.liveSelectionTreeViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.liveSelectionTreeViewTableLayoutPanel.Size = new System.Drawing.Size(186, 60);
            this.liveSelectionTreeViewTableLayoutPanel.TabIndex = 0;
            // liveSiteSelectionTreeViewTreeView
            this.liveSiteSelectionTreeViewTreeView.AllowDrop = true;
            this.liveSiteSelectionTreeViewTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.liveSiteSelectionTreeViewTreeView.ContextMenuStrip = this.siteTreeViewContextMenuStrip;
            this.liveSiteSelectionTreeViewTreeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.liveSiteSelectionTreeViewTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveSiteSelectionTreeViewTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.liveSiteSelectionTreeViewTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveSiteSelectionTreeViewTreeView.FullRowSelect = true;
            this.liveSiteSelectionTreeViewTreeView.HideSelection = false;
            this.liveSiteSelectionTreeViewTreeView.ImageIndex = 0;
            this.liveSiteSelectionTreeViewTreeView.ImageList = this.siteSelectionImageList;
            this.liveSiteSelectionTreeViewTreeView.ItemHeight = 25;
            this.liveSiteSelectionTreeViewTreeView.Location = new System.Drawing.Point(0, 25);
            this.liveSiteSelectionTreeViewTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.liveSiteSelectionTreeViewTreeView.Name = "liveSiteSelectionTreeViewTreeView";
            this.liveSiteSelectionTreeViewTreeView.SelectedImageIndex = 0;
            this.liveSiteSelectionTreeViewTreeView.ShowNodeToolTips = true;
            this.liveSiteSelectionTreeViewTreeView.Size = new System.Drawing.Size(186, 35);
            this.liveSiteSelectionTreeViewTreeView.TabIndex = 0;
            this.liveSiteSelectionTreeViewTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.liveSiteSelectionTreeViewTreeView_DrawNode);
            this.liveSiteSelectionTreeViewTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.liveSiteSelectionTreeViewTreeView_BeforeExpand);
            this.liveSiteSelectionTreeViewTreeView.NodeMouseHover += new System.Windows.Forms.TreeNodeMouseHoverEventHandler(this.liveSiteSelectionTreeViewTreeView_NodeMouseHover);
            this.liveSiteSelectionTreeViewTreeView.DoubleClick += new System.EventHandler(this.liveSiteSelectionTreeViewTreeView_DoubleClick);
            this.liveSiteSelectionTreeViewTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.liveSiteSelectionTreeViewTreeView_BeforeCollapse);
            this.liveSiteSelectionTreeViewTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.liveViewListTreeView_DragDrop);
            this.liveSiteSelectionTreeViewTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.liveSiteSelectionTreeViewTreeView_MouseDown);
            this.liveSiteSelectionTreeViewTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.liveSiteSelectionTreeViewTreeView_DragEnter);
            this.liveSiteSelectionTreeViewTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.liveSiteSelectionTreeViewTreeView_ItemDrag);
            this.liveSiteSelectionTreeViewTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.liveViewListTreeView_DragOver);
            this.liveSiteSelectionTreeViewTreeView.MouseLeave += new System.EventHandler(this.liveSiteSelectionTreeViewTreeView_MouseLeave);
            // siteTreeViewContextMenuStrip
            this.siteTreeViewContextMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.siteTreeViewContextMenuStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.siteTreeViewContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siteTreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.directConnectSitetoolStripMenuItem,
            this.appendConnectSitetoolStripMenuItem,
            this.liveSiteDisconnectToolStripMenuItem,
            this.toolStripSeparator39,
            this.editSitetoolStripMenuItem,
            this.toolStripMenuItemSiteProperties,
            this.deleteSitetoolStripMenuItem,
            this.toolStripSeparatorEditSite,
            this.PeopleCountingSiteSetupToolStripMenuItem,
            this.toolStripSeparatorSetupSite,
            this.toolStripMenuItemLiveUpdateCameraImage,
            this.toolStripSeparator1,
            this.showSiteInfoToolStripMenuItem});
            this.siteTreeViewContextMenuStrip.Name = "siteSearchingContextMenuStrip";
            this.siteTreeViewContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.siteTreeViewContextMenuStrip.Size = new System.Drawing.Size(231, 370);
            this.siteTreeViewContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.siteTreeViewContextMenuStrip_Opening);
            // directConnectSitetoolStripMenuItem
            this.directConnectSitetoolStripMenuItem.Image = global::VV.Properties.Resources.connect2_32x32;
            this.directConnectSitetoolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.directConnectSitetoolStripMenuItem.Name = "directConnectSitetoolStripMenuItem";
            this.directConnectSitetoolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.directConnectSitetoolStripMenuItem.Text = "Connect";
            this.directConnectSitetoolStripMenuItem.Click += new System.EventHandler(this.directConnectSitetoolStripMenuItem_Click);
            // appendConnectSitetoolStripMenuItem
            this.appendConnectSitetoolStripMenuItem.Image = global::VV.Properties.Resources.append2_32x32;
            this.appendConnectSitetoolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.appendConnectSitetoolStripMenuItem.Name = "appendConnectSitetoolStripMenuItem";
            this.appendConnectSitetoolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.appendConnectSitetoolStripMenuItem.Text = "Append to the end";
            this.appendConnectSitetoolStripMenuItem.Click += new System.EventHandler(this.appendConnectSitetoolStripMenuItem_Click);
            // liveSiteDisconnectToolStripMenuItem
            this.liveSiteDisconnectToolStripMenuItem.Image = global::VV.Properties.Resources.disconnect_32x32;
            this.liveSiteDisconnectToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.liveSiteDisconnectToolStripMenuItem.Name = "liveSiteDisconnectToolStripMenuItem";
            this.liveSiteDisconnectToolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.liveSiteDisconnectToolStripMenuItem.Text = "Disconnect";
            this.liveSiteDisconnectToolStripMenuItem.Click += new System.EventHandler(this.liveSiteDisconnectToolStripMenuItem_Click);
            // toolStripSeparator39
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            this.toolStripSeparator39.Size = new System.Drawing.Size(227, 6);
            // editSitetoolStripMenuItem
            this.editSitetoolStripMenuItem.Image = global::VV.Properties.Resources.dom_32x32;
            this.editSitetoolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editSitetoolStripMenuItem.Name = "editSitetoolStripMenuItem";
            this.editSitetoolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.editSitetoolStripMenuItem.Text = "Edit site";
            this.editSitetoolStripMenuItem.Click += new System.EventHandler(this.editSitetoolStripMenuItem_Click);
            // toolStripMenuItemSiteProperties
            this.toolStripMenuItemSiteProperties.Image = global::VV.Properties.Resources.setting_32x32;
            this.toolStripMenuItemSiteProperties.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemSiteProperties.Name = "toolStripMenuItemSiteProperties";
            this.toolStripMenuItemSiteProperties.Size = new System.Drawing.Size(230, 38);
            this.toolStripMenuItemSiteProperties.Text = "Edit active cameras";
            this.toolStripMenuItemSiteProperties.Click += new System.EventHandler(this.toolStripMenuItemSiteProperties_Click);
            // deleteSitetoolStripMenuItem
            this.deleteSitetoolStripMenuItem.Image = global::VV.Properties.Resources.cross_32x32;
            this.deleteSitetoolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteSitetoolStripMenuItem.Name = "deleteSitetoolStripMenuItem";
            this.deleteSitetoolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.deleteSitetoolStripMenuItem.Text = "Delete site";
            this.deleteSitetoolStripMenuItem.Click += new System.EventHandler(this.deleteSitetoolStripMenuItem_Click);
            // toolStripSeparatorEditSite
            this.toolStripSeparatorEditSite.Name = "toolStripSeparatorEditSite";
            this.toolStripSeparatorEditSite.Size = new System.Drawing.Size(227, 6);
            // PeopleCountingSiteSetupToolStripMenuItem
            this.PeopleCountingSiteSetupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PeopleCountingSiteSetupToolStripMenuItem.Image")));
            this.PeopleCountingSiteSetupToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PeopleCountingSiteSetupToolStripMenuItem.Name = "PeopleCountingSiteSetupToolStripMenuItem";
            this.PeopleCountingSiteSetupToolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.PeopleCountingSiteSetupToolStripMenuItem.Text = "Setup Flow Analysis line...";
            this.PeopleCountingSiteSetupToolStripMenuItem.Click += new System.EventHandler(this.PeopleCountingSiteSetupToolStripMenuItem_Click);
            // toolStripSeparatorSetupSite
            this.toolStripSeparatorSetupSite.Name = "toolStripSeparatorSetupSite";
            this.toolStripSeparatorSetupSite.Size = new System.Drawing.Size(227, 6);
            // toolStripMenuItemLiveUpdateCameraImage
            this.toolStripMenuItemLiveUpdateCameraImage.Image = global::VV.Properties.Resources.quality_32x32;
            this.toolStripMenuItemLiveUpdateCameraImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItemLiveUpdateCameraImage.Name = "toolStripMenuItemLiveUpdateCameraImage";
            this.toolStripMenuItemLiveUpdateCameraImage.Size = new System.Drawing.Size(230, 38);
            this.toolStripMenuItemLiveUpdateCameraImage.Text = "Update reference images";
            this.toolStripMenuItemLiveUpdateCameraImage.Click += new System.EventHandler(this.toolStripMenuItemLiveUpdateCameraImage_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // showSiteInfoToolStripMenuItem
            this.showSiteInfoToolStripMenuItem.Image = global::VV.Properties.Resources.Information_32x32;
            this.showSiteInfoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.showSiteInfoToolStripMenuItem.Name = "showSiteInfoToolStripMenuItem";
            this.showSiteInfoToolStripMenuItem.Size = new System.Drawing.Size(230, 38);
            this.showSiteInfoToolStripMenuItem.Text = "View site detail...";
            this.showSiteInfoToolStripMenuItem.Click += new System.EventHandler(this.showSiteInfoToolStripMenuItem_Click);
            // siteSelectionImageList
            this.siteSelectionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("siteSelectionImageList.ImageStream")));
            this.siteSelectionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.siteSelectionImageList.Images.SetKeyName(0, "1245734337_folder_small.png");
            this.siteSelectionImageList.Images.SetKeyName(1, "Logo-20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(2, "Logo_connected-20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(3, "1247219469_lock_20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(4, "Logo_connecting-20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(5, "Logo_triggering-20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(6, "Logo_error-20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(7, "OnvifLogoShort.png");
            this.siteSelectionImageList.Images.SetKeyName(8, "OnvifLogoShort_connected_20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(9, "1247219469_lock_20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(10, "OnvifLogoShort_connecting_20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(11, "OnvifLogoShort_triggering_20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(12, "OnvifLogoShort_error_20x20.png");
            this.siteSelectionImageList.Images.SetKeyName(13, "sureREC_20x20.png");
            // siteSelectTreeViewControlTableLayoutPanel
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnCount = 8;
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.btnAddSite, 1, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.shrinkInTreeBtn, 5, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.expandInTreeBtn, 4, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.searchASiteInTreeBtn, 3, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.siteManagementInTreeBtn, 2, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.quickConnectInTreeViewBtn, 0, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteSelectTreeViewControlTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteSelectTreeViewControlTableLayoutPanel.Name = "siteSelectTreeViewControlTableLayoutPanel";
            this.siteSelectTreeViewControlTableLayoutPanel.RowCount = 1;
            this.siteSelectTreeViewControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteSelectTreeViewControlTableLayoutPanel.Size = new System.Drawing.Size(186, 25);
            this.siteSelectTreeViewControlTableLayoutPanel.TabIndex = 1;
            // btnAddSite
            this.btnAddSite.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddSite.BackgroundImage = global::VV.Properties.Resources.AddCam_20x20;
            this.btnAddSite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddSite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddSite.Location = new System.Drawing.Point(35, 0);
            this.btnAddSite.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddSite.Name = "btnAddSite";
            this.btnAddSite.Size = new System.Drawing.Size(35, 25);
            this.btnAddSite.TabIndex = 7;
            this.btnAddSite.UseVisualStyleBackColor = false;
            this.btnAddSite.Click += new System.EventHandler(this.btnAddSite_Click);
            // shrinkInTreeBtn
            this.shrinkInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.shrinkInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_next_rtl_small;
            this.shrinkInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.shrinkInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shrinkInTreeBtn.Location = new System.Drawing.Point(140, 0);
            this.shrinkInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.shrinkInTreeBtn.Name = "shrinkInTreeBtn";
            this.shrinkInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.shrinkInTreeBtn.TabIndex = 5;
            this.shrinkInTreeBtn.UseVisualStyleBackColor = false;
            this.shrinkInTreeBtn.Click += new System.EventHandler(this.shrinkInTreeBtn_Click);
            // expandInTreeBtn
            this.expandInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.expandInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_previous_rtl_small;
            this.expandInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandInTreeBtn.Location = new System.Drawing.Point(105, 0);
            this.expandInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.expandInTreeBtn.Name = "expandInTreeBtn";
            this.expandInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.expandInTreeBtn.TabIndex = 4;
            this.expandInTreeBtn.UseVisualStyleBackColor = false;
            this.expandInTreeBtn.Click += new System.EventHandler(this.expandInTreeBtn_Click);
            // searchASiteInTreeBtn
            this.searchASiteInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.searchASiteInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1245996516_xmag_small;
            this.searchASiteInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.searchASiteInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchASiteInTreeBtn.Location = new System.Drawing.Point(70, 0);
            this.searchASiteInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.searchASiteInTreeBtn.Name = "searchASiteInTreeBtn";
            this.searchASiteInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.searchASiteInTreeBtn.TabIndex = 3;
            this.searchASiteInTreeBtn.UseVisualStyleBackColor = false;
            this.searchASiteInTreeBtn.Click += new System.EventHandler(this.searchASiteInTreeBtn_Click);
            // siteManagementInTreeBtn
            this.siteManagementInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.siteManagementInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.siteManagementInTreeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.siteManagementInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteManagementInTreeBtn.FlatAppearance.BorderSize = 0;
            this.siteManagementInTreeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.siteManagementInTreeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.siteManagementInTreeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siteManagementInTreeBtn.ForeColor = System.Drawing.Color.Blue;
            this.siteManagementInTreeBtn.Location = new System.Drawing.Point(70, 0);
            this.siteManagementInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.siteManagementInTreeBtn.Name = "siteManagementInTreeBtn";
            this.siteManagementInTreeBtn.Size = new System.Drawing.Size(1, 25);
            this.siteManagementInTreeBtn.TabIndex = 2;
            this.siteManagementInTreeBtn.UseVisualStyleBackColor = false;
            this.siteManagementInTreeBtn.Click += new System.EventHandler(this.siteManagementInTreeBtn_Click);
            // quickConnectInTreeViewBtn
            this.quickConnectInTreeViewBtn.BackColor = System.Drawing.SystemColors.Control;
            this.quickConnectInTreeViewBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.quickConnectInTreeViewBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quickConnectInTreeViewBtn.ForeColor = System.Drawing.Color.Red;
            this.quickConnectInTreeViewBtn.Image = global::VV.Properties.Resources.add_folder_small;
            this.quickConnectInTreeViewBtn.Location = new System.Drawing.Point(0, 0);
            this.quickConnectInTreeViewBtn.Margin = new System.Windows.Forms.Padding(0);
            this.quickConnectInTreeViewBtn.Name = "quickConnectInTreeViewBtn";
            this.quickConnectInTreeViewBtn.Size = new System.Drawing.Size(35, 25);
            this.quickConnectInTreeViewBtn.TabIndex = 0;
            this.quickConnectInTreeViewBtn.UseVisualStyleBackColor = false;
            this.quickConnectInTreeViewBtn.Click += new System.EventHandler(this.quickConnectInTreeViewBtn_Click);
            // tabPageConnProfileList
            this.tabPageConnProfileList.Controls.Add(this.connectionProfileTableLayoutPanel);
            this.tabPageConnProfileList.Location = new System.Drawing.Point(4, 22);
            this.tabPageConnProfileList.Name = "tabPageConnProfileList";
            this.tabPageConnProfileList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnProfileList.Size = new System.Drawing.Size(192, 68);
            this.tabPageConnProfileList.TabIndex = 1;
            this.tabPageConnProfileList.Text = "Connection profiles";
            this.tabPageConnProfileList.UseVisualStyleBackColor = true;
            // connectionProfileTableLayoutPanel
            this.connectionProfileTableLayoutPanel.ColumnCount = 1;
            this.connectionProfileTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.connectionProfileTableLayoutPanel.Controls.Add(this.liveViewListTreeView, 0, 1);
            this.connectionProfileTableLayoutPanel.Controls.Add(this.connectionProfileControlTableLayoutPanel, 0, 0);
            this.connectionProfileTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionProfileTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.connectionProfileTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.connectionProfileTableLayoutPanel.Name = "connectionProfileTableLayoutPanel";
            this.connectionProfileTableLayoutPanel.RowCount = 2;
            this.connectionProfileTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.connectionProfileTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.connectionProfileTableLayoutPanel.Size = new System.Drawing.Size(186, 62);
            this.connectionProfileTableLayoutPanel.TabIndex = 7;
            // liveViewListTreeView
            this.liveViewListTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.liveViewListTreeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.liveViewListTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveViewListTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.liveViewListTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveViewListTreeView.FullRowSelect = true;
            this.liveViewListTreeView.HideSelection = false;
            this.liveViewListTreeView.ImageIndex = 22;
            this.liveViewListTreeView.ImageList = this.liveViewImageList;
            this.liveViewListTreeView.ItemHeight = 25;
            this.liveViewListTreeView.Location = new System.Drawing.Point(0, 25);
            this.liveViewListTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.liveViewListTreeView.Name = "liveViewListTreeView";
            this.liveViewListTreeView.SelectedImageIndex = 22;
            this.liveViewListTreeView.ShowNodeToolTips = true;
            this.liveViewListTreeView.ShowRootLines = false;
            this.liveViewListTreeView.Size = new System.Drawing.Size(186, 37);
            this.liveViewListTreeView.TabIndex = 6;
            this.liveViewListTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.liveViewListTreeView_DrawNode);
            this.liveViewListTreeView.DoubleClick += new System.EventHandler(this.liveViewListTreeView_DoubleClick);
            this.liveViewListTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.liveViewListTreeView_NodeMouseClick);
            // liveViewImageList
            this.liveViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("liveViewImageList.ImageStream")));
            this.liveViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.liveViewImageList.Images.SetKeyName(0, "1x1.PNG");
            this.liveViewImageList.Images.SetKeyName(1, "2x2.PNG");
            this.liveViewImageList.Images.SetKeyName(2, "1B3M.PNG");
            this.liveViewImageList.Images.SetKeyName(3, "1B5M.PNG");
            this.liveViewImageList.Images.SetKeyName(4, "2x3.PNG");
            this.liveViewImageList.Images.SetKeyName(5, "2B4M.png");
            this.liveViewImageList.Images.SetKeyName(6, "3x3.PNG");
            this.liveViewImageList.Images.SetKeyName(7, "3x4.png");
            this.liveViewImageList.Images.SetKeyName(8, "1B11M.png");
            this.liveViewImageList.Images.SetKeyName(9, "4x4.PNG");
            this.liveViewImageList.Images.SetKeyName(10, "4x5.png");
            this.liveViewImageList.Images.SetKeyName(11, "5x5.PNG");
            this.liveViewImageList.Images.SetKeyName(12, "5x7.png");
            this.liveViewImageList.Images.SetKeyName(13, "6x6.PNG");
            this.liveViewImageList.Images.SetKeyName(14, "6x8.png");
            this.liveViewImageList.Images.SetKeyName(15, "7x7.PNG");
            this.liveViewImageList.Images.SetKeyName(16, "7x9.png");
            this.liveViewImageList.Images.SetKeyName(17, "8x8.PNG");
            this.liveViewImageList.Images.SetKeyName(18, "1S5.png");
            this.liveViewImageList.Images.SetKeyName(19, "1S8.png");
            this.liveViewImageList.Images.SetKeyName(20, "1S12.png");
            this.liveViewImageList.Images.SetKeyName(21, "1S16.png");
            this.liveViewImageList.Images.SetKeyName(22, "1245734337_folder_small.png");
            // connectionProfileControlTableLayoutPanel
            this.connectionProfileControlTableLayoutPanel.ColumnCount = 6;
            this.connectionProfileControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.connectionProfileControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.connectionProfileControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.connectionProfileControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.connectionProfileControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.connectionProfileControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.connectionProfileControlTableLayoutPanel.Controls.Add(this.CollapseAllConnectionProfileInTreeBtn, 3, 0);
            this.connectionProfileControlTableLayoutPanel.Controls.Add(this.expandAllConnectionProfileInTreeBtn, 2, 0);
            this.connectionProfileControlTableLayoutPanel.Controls.Add(this.addConnectionProfileGroupInTreeBtn, 0, 0);
            this.connectionProfileControlTableLayoutPanel.Controls.Add(this.addConnectionProfileInTreeBtn, 1, 0);
            this.connectionProfileControlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionProfileControlTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.connectionProfileControlTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.connectionProfileControlTableLayoutPanel.Name = "connectionProfileControlTableLayoutPanel";
            this.connectionProfileControlTableLayoutPanel.RowCount = 1;
            this.connectionProfileControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.connectionProfileControlTableLayoutPanel.Size = new System.Drawing.Size(186, 25);
            this.connectionProfileControlTableLayoutPanel.TabIndex = 7;
            // CollapseAllConnectionProfileInTreeBtn
            this.CollapseAllConnectionProfileInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.CollapseAllConnectionProfileInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_next_rtl_small;
            this.CollapseAllConnectionProfileInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CollapseAllConnectionProfileInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CollapseAllConnectionProfileInTreeBtn.Location = new System.Drawing.Point(105, 0);
            this.CollapseAllConnectionProfileInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.CollapseAllConnectionProfileInTreeBtn.Name = "CollapseAllConnectionProfileInTreeBtn";
            this.CollapseAllConnectionProfileInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.CollapseAllConnectionProfileInTreeBtn.TabIndex = 7;
            this.CollapseAllConnectionProfileInTreeBtn.UseVisualStyleBackColor = false;
            this.CollapseAllConnectionProfileInTreeBtn.Click += new System.EventHandler(this.CollapseAllConnectionProfileInTreeBtn_Click);
            // expandAllConnectionProfileInTreeBtn
            this.expandAllConnectionProfileInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.expandAllConnectionProfileInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_previous_rtl_small;
            this.expandAllConnectionProfileInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandAllConnectionProfileInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandAllConnectionProfileInTreeBtn.Location = new System.Drawing.Point(70, 0);
            this.expandAllConnectionProfileInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.expandAllConnectionProfileInTreeBtn.Name = "expandAllConnectionProfileInTreeBtn";
            this.expandAllConnectionProfileInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.expandAllConnectionProfileInTreeBtn.TabIndex = 6;
            this.expandAllConnectionProfileInTreeBtn.UseVisualStyleBackColor = false;
            this.expandAllConnectionProfileInTreeBtn.Click += new System.EventHandler(this.expandAllConnectionProfileInTreeBtn_Click);
            // addConnectionProfileGroupInTreeBtn
            this.addConnectionProfileGroupInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.addConnectionProfileGroupInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addConnectionProfileGroupInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addConnectionProfileGroupInTreeBtn.Image = global::VV.Properties.Resources.add_folder_small;
            this.addConnectionProfileGroupInTreeBtn.Location = new System.Drawing.Point(0, 0);
            this.addConnectionProfileGroupInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.addConnectionProfileGroupInTreeBtn.Name = "addConnectionProfileGroupInTreeBtn";
            this.addConnectionProfileGroupInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.addConnectionProfileGroupInTreeBtn.TabIndex = 4;
            this.addConnectionProfileGroupInTreeBtn.UseVisualStyleBackColor = false;
            this.addConnectionProfileGroupInTreeBtn.Click += new System.EventHandler(this.addConnectionProfileGroupInTreeBtn_Click);
            // addConnectionProfileInTreeBtn
            this.addConnectionProfileInTreeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.addConnectionProfileInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addConnectionProfileInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addConnectionProfileInTreeBtn.Image = global::VV.Properties.Resources.add_1B3M;
            this.addConnectionProfileInTreeBtn.Location = new System.Drawing.Point(35, 0);
            this.addConnectionProfileInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.addConnectionProfileInTreeBtn.Name = "addConnectionProfileInTreeBtn";
            this.addConnectionProfileInTreeBtn.Size = new System.Drawing.Size(35, 25);
            this.addConnectionProfileInTreeBtn.TabIndex = 3;
            this.addConnectionProfileInTreeBtn.UseVisualStyleBackColor = false;
            this.addConnectionProfileInTreeBtn.Click += new System.EventHandler(this.addConnectionProfileInTreeBtn_Click);
            // siteStatusAndConnectionTableLayoutPanel
            this.siteStatusAndConnectionTableLayoutPanel.ColumnCount = 1;
            this.siteStatusAndConnectionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteStatusAndConnectionTableLayoutPanel.Controls.Add(this.connectionStatusListView, 0, 1);
            this.siteStatusAndConnectionTableLayoutPanel.Controls.Add(this.siteStatusPanel, 0, 0);
            this.siteStatusAndConnectionTableLayoutPanel.Location = new System.Drawing.Point(8, 4);
            this.siteStatusAndConnectionTableLayoutPanel.Name = "siteStatusAndConnectionTableLayoutPanel";
            this.siteStatusAndConnectionTableLayoutPanel.RowCount = 2;
            this.siteStatusAndConnectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.siteStatusAndConnectionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteStatusAndConnectionTableLayoutPanel.Size = new System.Drawing.Size(139, 73);
            this.siteStatusAndConnectionTableLayoutPanel.TabIndex = 8;
            // connectionStatusListView
            this.connectionStatusListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.connectionStatusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.connectionStatusListView.ContextMenuStrip = this.connectionStatusContextMenuStrip;
            this.connectionStatusListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionStatusListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectionStatusListView.FullRowSelect = true;
            this.connectionStatusListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.connectionStatusListView.HideSelection = false;
            this.connectionStatusListView.Location = new System.Drawing.Point(0, 0);
            this.connectionStatusListView.Margin = new System.Windows.Forms.Padding(0);
            this.connectionStatusListView.MultiSelect = false;
            this.connectionStatusListView.Name = "connectionStatusListView";
            this.connectionStatusListView.Size = new System.Drawing.Size(139, 73);
            this.connectionStatusListView.SmallImageList = this.globalEventStatusImageList;
            this.connectionStatusListView.TabIndex = 1;
            this.connectionStatusListView.UseCompatibleStateImageBehavior = false;
            this.connectionStatusListView.View = System.Windows.Forms.View.Details;
            this.connectionStatusListView.DoubleClick += new System.EventHandler(this.connectionStatusListView_DoubleClick);
            // columnHeader1
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // columnHeader2
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 0;
            // columnHeader3
            this.columnHeader3.Text = "Site name";
            this.columnHeader3.Width = 120;
            // columnHeader4
            this.columnHeader4.Text = "Datetime";
            this.columnHeader4.Width = 0;
            // columnHeader5
            this.columnHeader5.Text = "Events";
            this.columnHeader5.Width = 95;
            // connectionStatusContextMenuStrip
            this.connectionStatusContextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectionStatusContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionStatusClearEventToolStripMenuItem,
            this.toolStripSeparator35,
            this.connectionStatusDisconnectSiteToolStripMenuItem,
            this.disconnectAllSitesToolStripMenuItem,
            this.toolStripSeparator16,
            this.siteTreeViewSiteSettingsMenuToolStripMenuItem,
            this.viewSiteDetailToolStripMenuItem});
            this.connectionStatusContextMenuStrip.Name = "connectionStatusContextMenuStrip";
            this.connectionStatusContextMenuStrip.Size = new System.Drawing.Size(221, 136);
            this.connectionStatusContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.connectionStatusContextMenuStrip_Opening);
            // connectionStatusClearEventToolStripMenuItem
            this.connectionStatusClearEventToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectionStatusClearEventToolStripMenuItem.Image = global::VV.Properties.Resources.alarm;
            this.connectionStatusClearEventToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.connectionStatusClearEventToolStripMenuItem.Name = "connectionStatusClearEventToolStripMenuItem";
            this.connectionStatusClearEventToolStripMenuItem.Size = new System.Drawing.Size(220, 24);
            this.connectionStatusClearEventToolStripMenuItem.Text = "&Clear event";
            this.connectionStatusClearEventToolStripMenuItem.Click += new System.EventHandler(this.connectionStatusClearEventToolStripMenuItem_Click);
            // toolStripSeparator35
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(217, 6);
            // connectionStatusDisconnectSiteToolStripMenuItem
            this.connectionStatusDisconnectSiteToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.connectionStatusDisconnectSiteToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.connectionStatusDisconnectSiteToolStripMenuItem.Name = "connectionStatusDisconnectSiteToolStripMenuItem";
            this.connectionStatusDisconnectSiteToolStripMenuItem.Size = new System.Drawing.Size(220, 24);
            this.connectionStatusDisconnectSiteToolStripMenuItem.Text = "&Disconnect selected site";
            this.connectionStatusDisconnectSiteToolStripMenuItem.Click += new System.EventHandler(this.connectionStatusDisconnectSiteToolStripMenuItem_Click);
            // disconnectAllSitesToolStripMenuItem
            this.disconnectAllSitesToolStripMenuItem.Image = global::VV.Properties.Resources._1245750749_mail_delete_small;
            this.disconnectAllSitesToolStripMenuItem.Name = "disconnectAllSitesToolStripMenuItem";
            this.disconnectAllSitesToolStripMenuItem.Size = new System.Drawing.Size(220, 24);
            this.disconnectAllSitesToolStripMenuItem.Text = "Disconnect all sites";
            this.disconnectAllSitesToolStripMenuItem.Click += new System.EventHandler(this.disconnectAllSitesToolStripMenuItem_Click);
            // toolStripSeparator16
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(217, 6);
            // siteTreeViewSiteSettingsMenuToolStripMenuItem
            this.siteTreeViewSiteSettingsMenuToolStripMenuItem.Image = global::VV.Properties.Resources.Settings_20x20;
            this.siteTreeViewSiteSettingsMenuToolStripMenuItem.Name = "siteTreeViewSiteSettingsMenuToolStripMenuItem";
            this.siteTreeViewSiteSettingsMenuToolStripMenuItem.Size = new System.Drawing.Size(220, 24);
            this.siteTreeViewSiteSettingsMenuToolStripMenuItem.Text = "Site settings...";
            this.siteTreeViewSiteSettingsMenuToolStripMenuItem.Click += new System.EventHandler(this.siteRemoteSettingBtn_Click);
            // viewSiteDetailToolStripMenuItem
            this.viewSiteDetailToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewSiteDetailToolStripMenuItem.Image = global::VV.Properties.Resources._1251874521_Information_small;
            this.viewSiteDetailToolStripMenuItem.Name = "viewSiteDetailToolStripMenuItem";
            this.viewSiteDetailToolStripMenuItem.Size = new System.Drawing.Size(220, 24);
            this.viewSiteDetailToolStripMenuItem.Text = "&View site detail";
            this.viewSiteDetailToolStripMenuItem.Click += new System.EventHandler(this.viewSiteDetailToolStripMenuItem_Click);
            // globalEventStatusImageList
            this.globalEventStatusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("globalEventStatusImageList.ImageStream")));
            this.globalEventStatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.globalEventStatusImageList.Images.SetKeyName(0, "temper_green.png");
            this.globalEventStatusImageList.Images.SetKeyName(1, "temper_light.png");
            this.globalEventStatusImageList.Images.SetKeyName(2, "temper_red.png");
            this.globalEventStatusImageList.Images.SetKeyName(3, "AlarmSensor_deepgreen.png");
            this.globalEventStatusImageList.Images.SetKeyName(4, "AlarmSensor_deepgreen.png");
            this.globalEventStatusImageList.Images.SetKeyName(5, "AlarmSensor_lightgreen.png");
            this.globalEventStatusImageList.Images.SetKeyName(6, "AlarmSensor_red.png");
            this.globalEventStatusImageList.Images.SetKeyName(7, "AlarmSensor_lightgreen_line.png");
            this.globalEventStatusImageList.Images.SetKeyName(8, "AlarmSensor_red_line.png");
            this.globalEventStatusImageList.Images.SetKeyName(9, "motion_indicator_dim.png");
            this.globalEventStatusImageList.Images.SetKeyName(10, "motion_indicator_lightgreen.png");
            this.globalEventStatusImageList.Images.SetKeyName(11, "motion_indicator_red.png");
            this.globalEventStatusImageList.Images.SetKeyName(12, "cam_left.png");
            this.globalEventStatusImageList.Images.SetKeyName(13, "cam_left_viewing.png");
            this.globalEventStatusImageList.Images.SetKeyName(14, "cam_left_vl.png");
            this.globalEventStatusImageList.Images.SetKeyName(15, "pf_green.png");
            this.globalEventStatusImageList.Images.SetKeyName(16, "pf_light.png");
            this.globalEventStatusImageList.Images.SetKeyName(17, "pf_red.png");
            this.globalEventStatusImageList.Images.SetKeyName(18, "hdd.PNG");
            this.globalEventStatusImageList.Images.SetKeyName(19, "hdd_cross.PNG");
            this.globalEventStatusImageList.Images.SetKeyName(20, "hdd.PNG");
            this.globalEventStatusImageList.Images.SetKeyName(21, "1251783952_agent_d_green.png");
            this.globalEventStatusImageList.Images.SetKeyName(22, "1251783952_agent_l_green.png");
            this.globalEventStatusImageList.Images.SetKeyName(23, "1251783952_agent_red.png");
            this.globalEventStatusImageList.Images.SetKeyName(24, "rightNew.png");
            this.globalEventStatusImageList.Images.SetKeyName(25, "1248925795_arrow_double_clockwise_y_small.png");
            // siteStatusPanel
            this.siteStatusPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.siteStatusPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.siteStatusPanel.Controls.Add(this.systemInfoSiteNameLbl);
            this.siteStatusPanel.Controls.Add(this.securitySwitchStatusBtn);
            this.siteStatusPanel.Controls.Add(this.armScheduleStatusCheckBox);
            this.siteStatusPanel.Controls.Add(this.siteRemoteSettingBtn);
            this.siteStatusPanel.Controls.Add(this.armDisarmStatusBtn);
            this.siteStatusPanel.Controls.Add(this.recordingStatusCheckBox);
            this.siteStatusPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteStatusPanel.Location = new System.Drawing.Point(0, 0);
            this.siteStatusPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteStatusPanel.Name = "siteStatusPanel";
            this.siteStatusPanel.Size = new System.Drawing.Size(139, 1);
            this.siteStatusPanel.TabIndex = 3;
            // systemInfoSiteNameLbl
            this.systemInfoSiteNameLbl.AutoSize = true;
            this.systemInfoSiteNameLbl.BackColor = System.Drawing.Color.Transparent;
            this.systemInfoSiteNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.systemInfoSiteNameLbl.ForeColor = System.Drawing.Color.Green;
            this.systemInfoSiteNameLbl.Location = new System.Drawing.Point(3, 1);
            this.systemInfoSiteNameLbl.Name = "systemInfoSiteNameLbl";
            this.systemInfoSiteNameLbl.Size = new System.Drawing.Size(52, 15);
            this.systemInfoSiteNameLbl.TabIndex = 1;
            this.systemInfoSiteNameLbl.Text = "No site";
            // securitySwitchStatusBtn
            this.securitySwitchStatusBtn.BackgroundImage = global::VV.Properties.Resources.Lock_gold_close_40x40;
            this.securitySwitchStatusBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.securitySwitchStatusBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.securitySwitchStatusBtn.FlatAppearance.BorderSize = 0;
            this.securitySwitchStatusBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.securitySwitchStatusBtn.Location = new System.Drawing.Point(131, 19);
            this.securitySwitchStatusBtn.Name = "securitySwitchStatusBtn";
            this.securitySwitchStatusBtn.Size = new System.Drawing.Size(35, 35);
            this.securitySwitchStatusBtn.TabIndex = 9;
            this.securitySwitchStatusBtn.UseVisualStyleBackColor = true;
            this.securitySwitchStatusBtn.Visible = false;
            // armScheduleStatusCheckBox
            this.armScheduleStatusCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.armScheduleStatusCheckBox.BackgroundImage = global::VV.Properties.Resources.schedule_Arm_red_40x40;
            this.armScheduleStatusCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.armScheduleStatusCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.armScheduleStatusCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.armScheduleStatusCheckBox.FlatAppearance.BorderSize = 0;
            this.armScheduleStatusCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Yellow;
            this.armScheduleStatusCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.armScheduleStatusCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.armScheduleStatusCheckBox.Location = new System.Drawing.Point(85, 19);
            this.armScheduleStatusCheckBox.Name = "armScheduleStatusCheckBox";
            this.armScheduleStatusCheckBox.Size = new System.Drawing.Size(35, 35);
            this.armScheduleStatusCheckBox.TabIndex = 5;
            this.armScheduleStatusCheckBox.UseVisualStyleBackColor = true;
            this.armScheduleStatusCheckBox.Visible = false;
            this.armScheduleStatusCheckBox.Click += new System.EventHandler(this.armScheduleStatusCheckBox_Click);
            // siteRemoteSettingBtn
            this.siteRemoteSettingBtn.BackgroundImage = global::VV.Properties.Resources.Settings_35x35;
            this.siteRemoteSettingBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.siteRemoteSettingBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.siteRemoteSettingBtn.FlatAppearance.BorderSize = 0;
            this.siteRemoteSettingBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.siteRemoteSettingBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.siteRemoteSettingBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.siteRemoteSettingBtn.Location = new System.Drawing.Point(44, 19);
            this.siteRemoteSettingBtn.Name = "siteRemoteSettingBtn";
            this.siteRemoteSettingBtn.Size = new System.Drawing.Size(35, 35);
            this.siteRemoteSettingBtn.TabIndex = 10;
            this.siteRemoteSettingBtn.UseVisualStyleBackColor = true;
            this.siteRemoteSettingBtn.Visible = false;
            this.siteRemoteSettingBtn.Click += new System.EventHandler(this.siteRemoteSettingBtn_Click);
            this.siteRemoteSettingBtn.EnabledChanged += new System.EventHandler(this.siteRemoteSettingBtn_EnabledChanged);
            // armDisarmStatusBtn
            this.armDisarmStatusBtn.BackgroundImage = global::VV.Properties.Resources.Arm_dim;
            this.armDisarmStatusBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.armDisarmStatusBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.armDisarmStatusBtn.FlatAppearance.BorderSize = 0;
            this.armDisarmStatusBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.armDisarmStatusBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.armDisarmStatusBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.armDisarmStatusBtn.Location = new System.Drawing.Point(85, 19);
            this.armDisarmStatusBtn.Name = "armDisarmStatusBtn";
            this.armDisarmStatusBtn.Size = new System.Drawing.Size(35, 35);
            this.armDisarmStatusBtn.TabIndex = 8;
            this.armDisarmStatusBtn.UseVisualStyleBackColor = true;
            this.armDisarmStatusBtn.Visible = false;
            this.armDisarmStatusBtn.Click += new System.EventHandler(this.armDisarmStatusBtn_Click);
            // recordingStatusCheckBox
            this.recordingStatusCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.recordingStatusCheckBox.BackgroundImage = global::VV.Properties.Resources.rec_off;
            this.recordingStatusCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.recordingStatusCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.recordingStatusCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.recordingStatusCheckBox.FlatAppearance.BorderSize = 0;
            this.recordingStatusCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.recordingStatusCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.recordingStatusCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.recordingStatusCheckBox.Location = new System.Drawing.Point(3, 19);
            this.recordingStatusCheckBox.Name = "recordingStatusCheckBox";
            this.recordingStatusCheckBox.Size = new System.Drawing.Size(35, 35);
            this.recordingStatusCheckBox.TabIndex = 6;
            this.recordingStatusCheckBox.UseVisualStyleBackColor = true;
            this.recordingStatusCheckBox.Visible = false;
            this.recordingStatusCheckBox.Click += new System.EventHandler(this.recordingStatusCheckBox_Click);
            // globalEventIndicatorCtrl
            this.globalEventIndicatorCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.globalEventIndicatorCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.globalEventIndicatorCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.globalEventIndicatorCtrl.Location = new System.Drawing.Point(8, 55);
            this.globalEventIndicatorCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.globalEventIndicatorCtrl.MaximumSize = new System.Drawing.Size(300, 248);
            this.globalEventIndicatorCtrl.Name = "globalEventIndicatorCtrl";
            this.globalEventIndicatorCtrl.Size = new System.Drawing.Size(218, 131);
            this.globalEventIndicatorCtrl.TabIndex = 2;
            // audioCtrl
            this.audioCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.audioCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.audioCtrl.GlobalAudioEnabled = true;
            this.audioCtrl.Location = new System.Drawing.Point(8, 283);
            this.audioCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.audioCtrl.MaximumSize = new System.Drawing.Size(300, 300);
            this.audioCtrl.Name = "audioCtrl";
            this.audioCtrl.Size = new System.Drawing.Size(115, 71);
            this.audioCtrl.TabIndex = 8;
            // switchCtrl
            this.switchCtrl.AutoScroll = true;
            this.switchCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.switchCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switchCtrl.Location = new System.Drawing.Point(8, 190);
            this.switchCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.switchCtrl.MaximumSize = new System.Drawing.Size(300, 300);
            this.switchCtrl.Name = "switchCtrl";
            this.switchCtrl.Size = new System.Drawing.Size(250, 200);
            this.switchCtrl.TabIndex = 1;
            // pictureBoxLogo
            this.pictureBoxLogo.BackColor = System.Drawing.Color.White;
            this.pictureBoxLogo.BackgroundImage = global::VV.Properties.Resources.GarraRex_New_Logo_B_Final_small_85;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(292, 1);
            this.pictureBoxLogo.TabIndex = 1;
            this.pictureBoxLogo.TabStop = false;
            // playbackViewTabPage
            this.playbackViewTabPage.Controls.Add(this.playbackControlTableLayoutPanel);
            this.playbackViewTabPage.Location = new System.Drawing.Point(4, 22);
            this.playbackViewTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.playbackViewTabPage.Name = "playbackViewTabPage";
            this.playbackViewTabPage.Size = new System.Drawing.Size(292, 625);
            this.playbackViewTabPage.TabIndex = 2;
            this.playbackViewTabPage.Text = "PlaybackViewTabPage";
            this.playbackViewTabPage.UseVisualStyleBackColor = true;
            // playbackControlTableLayoutPanel
            this.playbackControlTableLayoutPanel.AutoScroll = true;
            this.playbackControlTableLayoutPanel.ColumnCount = 1;
            this.playbackControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.playbackControlTableLayoutPanel.Controls.Add(this.playbackTreeViewExpandablePanelCtrl, 0, 0);
            this.playbackControlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackControlTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.playbackControlTableLayoutPanel.Name = "playbackControlTableLayoutPanel";
            this.playbackControlTableLayoutPanel.RowCount = 1;
            this.playbackControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.playbackControlTableLayoutPanel.Size = new System.Drawing.Size(292, 625);
            this.playbackControlTableLayoutPanel.TabIndex = 0;
            // playbackTreeViewExpandablePanelCtrl
            this.playbackTreeViewExpandablePanelCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.playbackTreeViewExpandablePanelCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playbackTreeViewExpandablePanelCtrl.Expanded = true;
            this.playbackTreeViewExpandablePanelCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playbackTreeViewExpandablePanelCtrl.IsPoppedUp = false;
            this.playbackTreeViewExpandablePanelCtrl.Location = new System.Drawing.Point(0, 0);
            this.playbackTreeViewExpandablePanelCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.playbackTreeViewExpandablePanelCtrl.Name = "playbackTreeViewExpandablePanelCtrl";
            this.playbackTreeViewExpandablePanelCtrl.ShowExpandUI = true;
            this.playbackTreeViewExpandablePanelCtrl.Size = new System.Drawing.Size(292, 625);
            this.playbackTreeViewExpandablePanelCtrl.TabIndex = 1;
        }
    }
}
