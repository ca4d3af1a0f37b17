using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using GarraRex.DebugTools;

namespace IC
{
    partial class ICListView
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ICListView));
            this.sitelistView = new System.Windows.Forms.ListView();
            this.LightImageList = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Pulldownmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.putOnHoldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewSiteDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.OperatorsLBL = new System.Windows.Forms.Label();
            this.siteDetailsPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.hintBtn = new System.Windows.Forms.Button();
            this.siteCountLbl = new System.Windows.Forms.Label();
            this.SiteNameLBL = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DateTimeLBL = new System.Windows.Forms.Label();
            this.AlarmLBL = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.OperationLBL = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.updateEventStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.Pulldownmenu.SuspendLayout();
            this.siteDetailsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sitelistView
            // 
            this.sitelistView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sitelistView.FullRowSelect = true;
            this.sitelistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.sitelistView.HideSelection = false;
            this.sitelistView.Location = new System.Drawing.Point(0, 0);
            this.sitelistView.Margin = new System.Windows.Forms.Padding(0);
            this.sitelistView.MultiSelect = false;
            this.sitelistView.Name = "sitelistView";
            this.sitelistView.ShowItemToolTips = true;
            this.sitelistView.Size = new System.Drawing.Size(220, 202);
            this.sitelistView.SmallImageList = this.LightImageList;
            this.sitelistView.TabIndex = 3;
            this.sitelistView.UseCompatibleStateImageBehavior = false;
            this.sitelistView.View = System.Windows.Forms.View.Details;
            this.sitelistView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.sitelistView_MouseDoubleClick);
            this.sitelistView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sitelistView_MouseClick);
            this.sitelistView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sitelistView_MouseDown);
            this.sitelistView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sitelistView_KeyPress);
            this.sitelistView.MouseHover += new System.EventHandler(this.sitelistView_MouseHover);
            this.sitelistView.MouseLeave += new System.EventHandler(this.sitelistView_MouseLeave);

            // 
            // LightImageList
            // 
            this.LightImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LightImageList.ImageStream")));
            this.LightImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.LightImageList.Images.SetKeyName(0, "");
            this.LightImageList.Images.SetKeyName(1, "bullets_balls_green.gif");
            this.LightImageList.Images.SetKeyName(2, "bullets_balls_oy_052.gif");
            this.LightImageList.Images.SetKeyName(3, "");
            this.LightImageList.Images.SetKeyName(4, "");
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Pulldownmenu
            // 
            this.Pulldownmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.putOnHoldToolStripMenuItem,
            this.lockSiteToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.viewSiteDetailsToolStripMenuItem});
            this.Pulldownmenu.Name = "Pulldownmenu";
            this.Pulldownmenu.Size = new System.Drawing.Size(153, 136);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Image = global::IC.Properties.Resources.dial1;
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.connectToolStripMenuItem.Text = "&Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // putOnHoldToolStripMenuItem
            // 
            this.putOnHoldToolStripMenuItem.Image = global::IC.Properties.Resources.hold1;
            this.putOnHoldToolStripMenuItem.Name = "putOnHoldToolStripMenuItem";
            this.putOnHoldToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.putOnHoldToolStripMenuItem.Text = "&Put On Hold";
            this.putOnHoldToolStripMenuItem.Click += new System.EventHandler(this.putOnHoldToolStripMenuItem_Click);
            // 
            // lockSiteToolStripMenuItem
            // 
            this.lockSiteToolStripMenuItem.CheckOnClick = true;
            this.lockSiteToolStripMenuItem.Image = global::IC.Properties.Resources.lock_data;
            this.lockSiteToolStripMenuItem.Name = "lockSiteToolStripMenuItem";
            this.lockSiteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.lockSiteToolStripMenuItem.Text = "&Lock Site";
            this.lockSiteToolStripMenuItem.Click += new System.EventHandler(this.lockSiteToolStripMenuItem1_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Image = global::IC.Properties.Resources.remoteDisconnect_T;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.disconnectToolStripMenuItem.Text = "&Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // viewSiteDetailsToolStripMenuItem
            // 
            this.viewSiteDetailsToolStripMenuItem.Image = global::IC.Properties.Resources.info2;
            this.viewSiteDetailsToolStripMenuItem.Name = "viewSiteDetailsToolStripMenuItem";
            this.viewSiteDetailsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewSiteDetailsToolStripMenuItem.Text = "&View Site Details";
            this.viewSiteDetailsToolStripMenuItem.Click += new System.EventHandler(this.viewSiteDetailsToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Operators:";
            // 
            // OperatorsLBL
            // 
            this.OperatorsLBL.AutoSize = true;
            this.OperatorsLBL.Location = new System.Drawing.Point(72, 20);
            this.OperatorsLBL.Name = "OperatorsLBL";
            this.OperatorsLBL.Size = new System.Drawing.Size(9, 12);
            this.OperatorsLBL.TabIndex = 5;
            this.OperatorsLBL.Text = "-";
            // 
            // siteDetailsPanel
            // 
            this.siteDetailsPanel.AutoSize = true;
            this.siteDetailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.siteDetailsPanel.Controls.Add(this.pictureBox1);
            this.siteDetailsPanel.Controls.Add(this.hintBtn);
            this.siteDetailsPanel.Controls.Add(this.siteCountLbl);
            this.siteDetailsPanel.Controls.Add(this.SiteNameLBL);
            this.siteDetailsPanel.Controls.Add(this.label4);
            this.siteDetailsPanel.Controls.Add(this.DateTimeLBL);
            this.siteDetailsPanel.Controls.Add(this.AlarmLBL);
            this.siteDetailsPanel.Controls.Add(this.label3);
            this.siteDetailsPanel.Controls.Add(this.OperationLBL);
            this.siteDetailsPanel.Controls.Add(this.label2);
            this.siteDetailsPanel.Controls.Add(this.label1);
            this.siteDetailsPanel.Controls.Add(this.OperatorsLBL);
            this.siteDetailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteDetailsPanel.Location = new System.Drawing.Point(0, 202);
            this.siteDetailsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteDetailsPanel.Name = "siteDetailsPanel";
            this.siteDetailsPanel.Size = new System.Drawing.Size(220, 80);
            this.siteDetailsPanel.TabIndex = 6;
            this.siteDetailsPanel.MouseLeave += new System.EventHandler(this.siteDetailsPanel_MouseLeave);
            this.siteDetailsPanel.MouseHover += new System.EventHandler(this.siteDetailsPanel_MouseHover);

            //
            // pictureBox1
            //
            this.pictureBox1.BackgroundImage = global::IC.Properties.Resources.ConnTip;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(44, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(132, 57);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            //
            // hintBtn
            // 
            this.hintBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.hintBtn.Location = new System.Drawing.Point(182, 2);
            this.hintBtn.Name = "hintBtn";
            this.hintBtn.Size = new System.Drawing.Size(24, 16);
            this.hintBtn.TabIndex = 14;
            this.hintBtn.Text = "<<";
            this.hintBtn.UseVisualStyleBackColor = true;
            this.hintBtn.Click += new System.EventHandler(this.hintBtn_Click);
            // 
            // siteCountLbl
            // 
            this.siteCountLbl.AutoSize = true;
            this.siteCountLbl.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.siteCountLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.siteCountLbl.Location = new System.Drawing.Point(159, 65);
            this.siteCountLbl.Name = "siteCountLbl";
            this.siteCountLbl.Size = new System.Drawing.Size(46, 15);
            this.siteCountLbl.TabIndex = 13;
            this.siteCountLbl.Text = "(0 Site)";
            // 
            // SiteNameLBL
            // 
            this.SiteNameLBL.AutoSize = true;
            this.SiteNameLBL.Location = new System.Drawing.Point(73, 5);
            this.SiteNameLBL.Name = "SiteNameLBL";
            this.SiteNameLBL.Size = new System.Drawing.Size(9, 12);
            this.SiteNameLBL.TabIndex = 12;
            this.SiteNameLBL.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "Site Name:";
            // 
            // DateTimeLBL
            // 
            this.DateTimeLBL.AutoSize = true;
            this.DateTimeLBL.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.DateTimeLBL.Location = new System.Drawing.Point(3, 65);
            this.DateTimeLBL.Name = "DateTimeLBL";
            this.DateTimeLBL.Size = new System.Drawing.Size(94, 15);
            this.DateTimeLBL.TabIndex = 10;
            this.DateTimeLBL.Text = "Last update time";
            // 
            // AlarmLBL
            // 
            this.AlarmLBL.AutoSize = true;
            this.AlarmLBL.ForeColor = System.Drawing.Color.Red;
            this.AlarmLBL.Location = new System.Drawing.Point(4, 50);
            this.AlarmLBL.Name = "AlarmLBL";
            this.AlarmLBL.Size = new System.Drawing.Size(9, 12);
            this.AlarmLBL.TabIndex = 9;
            this.AlarmLBL.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Events:";
            // 
            // OperationLBL
            // 
            this.OperationLBL.AutoSize = true;
            this.OperationLBL.Location = new System.Drawing.Point(197, 35);
            this.OperationLBL.Name = "OperationLBL";
            this.OperationLBL.Size = new System.Drawing.Size(9, 12);
            this.OperationLBL.TabIndex = 7;
            this.OperationLBL.Text = "-";
            this.OperationLBL.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(128, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Operation:";
            this.label2.Visible = false;

            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.sitelistView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.siteDetailsPanel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 282);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // updateEventStatusTimer
            // 
            this.updateEventStatusTimer.Enabled = true;
            this.updateEventStatusTimer.Interval = 1000;
            this.updateEventStatusTimer.Tick += new System.EventHandler(this.updateEventStatusTimer_Tick);
            // 
            // ICListView
            // 
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ICListView";
            this.Size = new System.Drawing.Size(220, 282);
            this.SizeChanged += new System.EventHandler(this.ICListView_SizeChanged);
            this.Pulldownmenu.ResumeLayout(false);
            this.siteDetailsPanel.ResumeLayout(false);
            this.siteDetailsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView sitelistView;
        private System.Windows.Forms.ImageList LightImageList;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip Pulldownmenu;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem putOnHoldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewSiteDetailsToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label OperatorsLBL;
        private System.Windows.Forms.Panel siteDetailsPanel;
        private System.Windows.Forms.Label AlarmLBL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label OperationLBL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label DateTimeLBL;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label SiteNameLBL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripMenuItem lockSiteToolStripMenuItem;
        private System.Windows.Forms.Timer updateEventStatusTimer;
        private System.Windows.Forms.Label siteCountLbl;
        private System.Windows.Forms.Button hintBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
