namespace VV
{
    partial class SystemExportForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderNametextBox = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.selectionGroupBox = new System.Windows.Forms.GroupBox();
            this.siteMatrixPatrolScheduleCheckBox = new System.Windows.Forms.CheckBox();
            this.patrolSchCheckBox = new System.Windows.Forms.CheckBox();
            this.sureRECCheckBox = new System.Windows.Forms.CheckBox();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.videoViewCheckBox = new System.Windows.Forms.CheckBox();
            this.userCheckBox = new System.Windows.Forms.CheckBox();
            this.sitemapCheckBox = new System.Windows.Forms.CheckBox();
            this.sitecheckBox = new System.Windows.Forms.CheckBox();
            this.selectFolderBTN = new System.Windows.Forms.Button();
            this.openFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.exportBTN = new System.Windows.Forms.Button();
            this.CancelBTN = new System.Windows.Forms.Button();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip.SuspendLayout();
            this.selectionGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderNametextBox
            // 
            this.folderNametextBox.BackColor = System.Drawing.SystemColors.Control;
            this.folderNametextBox.Location = new System.Drawing.Point(18, 31);
            this.folderNametextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.folderNametextBox.Multiline = true;
            this.folderNametextBox.Name = "folderNametextBox";
            this.folderNametextBox.ReadOnly = true;
            this.folderNametextBox.Size = new System.Drawing.Size(530, 23);
            this.folderNametextBox.TabIndex = 12;
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 296);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(624, 35);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 13;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(620, 29);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 30);
            // 
            // selectionGroupBox
            // 
            this.selectionGroupBox.Controls.Add(this.siteMatrixPatrolScheduleCheckBox);
            this.selectionGroupBox.Controls.Add(this.patrolSchCheckBox);
            this.selectionGroupBox.Controls.Add(this.sureRECCheckBox);
            this.selectionGroupBox.Controls.Add(this.selectAllCheckBox);
            this.selectionGroupBox.Controls.Add(this.videoViewCheckBox);
            this.selectionGroupBox.Controls.Add(this.userCheckBox);
            this.selectionGroupBox.Controls.Add(this.sitemapCheckBox);
            this.selectionGroupBox.Controls.Add(this.sitecheckBox);
            this.selectionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.selectionGroupBox.Location = new System.Drawing.Point(14, 13);
            this.selectionGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectionGroupBox.Name = "selectionGroupBox";
            this.selectionGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectionGroupBox.Size = new System.Drawing.Size(598, 155);
            this.selectionGroupBox.TabIndex = 9;
            this.selectionGroupBox.TabStop = false;
            this.selectionGroupBox.Text = "Select data to export";
            // 
            // siteMatrixPatrolScheduleCheckBox
            // 
            this.siteMatrixPatrolScheduleCheckBox.AutoEllipsis = true;
            this.siteMatrixPatrolScheduleCheckBox.Location = new System.Drawing.Point(296, 89);
            this.siteMatrixPatrolScheduleCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteMatrixPatrolScheduleCheckBox.Name = "siteMatrixPatrolScheduleCheckBox";
            this.siteMatrixPatrolScheduleCheckBox.Size = new System.Drawing.Size(132, 22);
            this.siteMatrixPatrolScheduleCheckBox.TabIndex = 12;
            this.siteMatrixPatrolScheduleCheckBox.Text = "siteMATRIX patrol";
            this.siteMatrixPatrolScheduleCheckBox.UseVisualStyleBackColor = true;
            this.siteMatrixPatrolScheduleCheckBox.Visible = false;
            // 
            // patrolSchCheckBox
            // 
            this.patrolSchCheckBox.AutoEllipsis = true;
            this.patrolSchCheckBox.Location = new System.Drawing.Point(296, 63);
            this.patrolSchCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolSchCheckBox.Name = "patrolSchCheckBox";
            this.patrolSchCheckBox.Size = new System.Drawing.Size(132, 22);
            this.patrolSchCheckBox.TabIndex = 11;
            this.patrolSchCheckBox.Text = "Patrol schedule";
            this.patrolSchCheckBox.UseVisualStyleBackColor = true;
            this.patrolSchCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // sureRECCheckBox
            // 
            this.sureRECCheckBox.AutoEllipsis = true;
            this.sureRECCheckBox.Location = new System.Drawing.Point(296, 37);
            this.sureRECCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sureRECCheckBox.Name = "sureRECCheckBox";
            this.sureRECCheckBox.Size = new System.Drawing.Size(132, 22);
            this.sureRECCheckBox.TabIndex = 10;
            this.sureRECCheckBox.Text = "sureREC";
            this.sureRECCheckBox.UseVisualStyleBackColor = true;
            this.sureRECCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoEllipsis = true;
            this.selectAllCheckBox.Location = new System.Drawing.Point(58, 37);
            this.selectAllCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.Size = new System.Drawing.Size(90, 19);
            this.selectAllCheckBox.TabIndex = 9;
            this.selectAllCheckBox.Text = "Select all";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.Click += new System.EventHandler(this.selectAllCheckBox_Click);
            // 
            // videoViewCheckBox
            // 
            this.videoViewCheckBox.AutoEllipsis = true;
            this.videoViewCheckBox.Location = new System.Drawing.Point(153, 89);
            this.videoViewCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoViewCheckBox.Name = "videoViewCheckBox";
            this.videoViewCheckBox.Size = new System.Drawing.Size(132, 22);
            this.videoViewCheckBox.TabIndex = 7;
            this.videoViewCheckBox.Text = "Connection profile";
            this.videoViewCheckBox.UseVisualStyleBackColor = true;
            this.videoViewCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // userCheckBox
            // 
            this.userCheckBox.AutoEllipsis = true;
            this.userCheckBox.Location = new System.Drawing.Point(153, 63);
            this.userCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userCheckBox.Name = "userCheckBox";
            this.userCheckBox.Size = new System.Drawing.Size(132, 22);
            this.userCheckBox.TabIndex = 6;
            this.userCheckBox.Text = "User account";
            this.userCheckBox.UseVisualStyleBackColor = true;
            this.userCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // sitemapCheckBox
            // 
            this.sitemapCheckBox.AutoEllipsis = true;
            this.sitemapCheckBox.Location = new System.Drawing.Point(153, 116);
            this.sitemapCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sitemapCheckBox.Name = "sitemapCheckBox";
            this.sitemapCheckBox.Size = new System.Drawing.Size(132, 22);
            this.sitemapCheckBox.TabIndex = 5;
            this.sitemapCheckBox.Text = "siteMAP";
            this.sitemapCheckBox.UseVisualStyleBackColor = true;
            this.sitemapCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // sitecheckBox
            // 
            this.sitecheckBox.AutoEllipsis = true;
            this.sitecheckBox.Location = new System.Drawing.Point(153, 37);
            this.sitecheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sitecheckBox.Name = "sitecheckBox";
            this.sitecheckBox.Size = new System.Drawing.Size(132, 22);
            this.sitecheckBox.TabIndex = 4;
            this.sitecheckBox.Text = "Site";
            this.sitecheckBox.UseVisualStyleBackColor = true;
            this.sitecheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // selectFolderBTN
            // 
            this.selectFolderBTN.BackgroundImage = global::VV.Properties.Resources._1245734337_folder;
            this.selectFolderBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.selectFolderBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.selectFolderBTN.FlatAppearance.BorderSize = 0;
            this.selectFolderBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.selectFolderBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.selectFolderBTN.Location = new System.Drawing.Point(554, 24);
            this.selectFolderBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectFolderBTN.Name = "selectFolderBTN";
            this.selectFolderBTN.Size = new System.Drawing.Size(38, 34);
            this.selectFolderBTN.TabIndex = 10;
            this.selectFolderBTN.UseVisualStyleBackColor = true;
            this.selectFolderBTN.Click += new System.EventHandler(this.selectFolderBTN_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.folderNametextBox);
            this.groupBox1.Controls.Add(this.selectFolderBTN);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(14, 176);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(598, 70);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select folder to store the backup data:";
            // 
            // exportBTN
            // 
            this.exportBTN.Location = new System.Drawing.Point(442, 254);
            this.exportBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.exportBTN.Name = "exportBTN";
            this.exportBTN.Size = new System.Drawing.Size(82, 35);
            this.exportBTN.TabIndex = 14;
            this.exportBTN.Text = "Export";
            this.exportBTN.UseVisualStyleBackColor = true;
            this.exportBTN.Click += new System.EventHandler(this.exportBTN_Click);
            // 
            // CancelBTN
            // 
            this.CancelBTN.Enabled = false;
            this.CancelBTN.Location = new System.Drawing.Point(530, 254);
            this.CancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(82, 35);
            this.CancelBTN.TabIndex = 15;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            this.CancelBTN.Click += new System.EventHandler(this.CancelBTN_Click);
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            // 
            // SystemExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 331);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.exportBTN);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.selectionGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System export";
            this.Shown += new System.EventHandler(this.SystemExportForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemExportForm_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.selectionGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox folderNametextBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.GroupBox selectionGroupBox;
        private System.Windows.Forms.CheckBox videoViewCheckBox;
        private System.Windows.Forms.CheckBox userCheckBox;
        private System.Windows.Forms.CheckBox sitemapCheckBox;
        private System.Windows.Forms.CheckBox sitecheckBox;
        private System.Windows.Forms.Button selectFolderBTN;
        private System.Windows.Forms.FolderBrowserDialog openFolderBrowserDialog;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button exportBTN;
        private System.Windows.Forms.Button CancelBTN;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.CheckBox siteMatrixPatrolScheduleCheckBox;
        private System.Windows.Forms.CheckBox patrolSchCheckBox;
        private System.Windows.Forms.CheckBox sureRECCheckBox;
    }
}
