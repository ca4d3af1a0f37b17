namespace VV
{
    partial class SystemImportForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.folderNametextBox = new System.Windows.Forms.TextBox();
            this.okBTN = new System.Windows.Forms.Button();
            this.selectFolderBTN = new System.Windows.Forms.Button();
            this.selectionGroupBox = new System.Windows.Forms.GroupBox();
            this.siteMatrixPatrolScheduleCheckBox = new System.Windows.Forms.CheckBox();
            this.patrolSchCheckbox = new System.Windows.Forms.CheckBox();
            this.sureRECCheckBox = new System.Windows.Forms.CheckBox();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.videoViewCheckBox = new System.Windows.Forms.CheckBox();
            this.userCheckBox = new System.Windows.Forms.CheckBox();
            this.sitemapCheckBox = new System.Windows.Forms.CheckBox();
            this.sitecheckBox = new System.Windows.Forms.CheckBox();
            this.openFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pathSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonImportFromSG = new System.Windows.Forms.RadioButton();
            this.radioButtonWX30 = new System.Windows.Forms.RadioButton();
            this.radioButtonFile = new System.Windows.Forms.RadioButton();
            this.listBoxMessage = new System.Windows.Forms.ListBox();
            this.statusStrip1.SuspendLayout();
            this.selectionGroupBox.SuspendLayout();
            this.pathSelectionGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 397);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1059, 35);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 13;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(600, 29);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 30);
            // 
            // folderNametextBox
            // 
            this.folderNametextBox.BackColor = System.Drawing.SystemColors.Control;
            this.folderNametextBox.Location = new System.Drawing.Point(30, 30);
            this.folderNametextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.folderNametextBox.Multiline = true;
            this.folderNametextBox.Name = "folderNametextBox";
            this.folderNametextBox.ReadOnly = true;
            this.folderNametextBox.Size = new System.Drawing.Size(489, 22);
            this.folderNametextBox.TabIndex = 12;
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(411, 355);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(82, 35);
            this.okBTN.TabIndex = 11;
            this.okBTN.Text = "Import";
            this.okBTN.UseVisualStyleBackColor = true;
            this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
            // 
            // selectFolderBTN
            // 
            this.selectFolderBTN.BackgroundImage = global::VV.Properties.Resources._1245734337_folder;
            this.selectFolderBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.selectFolderBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.selectFolderBTN.FlatAppearance.BorderSize = 0;
            this.selectFolderBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.selectFolderBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.selectFolderBTN.Location = new System.Drawing.Point(525, 22);
            this.selectFolderBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectFolderBTN.Name = "selectFolderBTN";
            this.selectFolderBTN.Size = new System.Drawing.Size(39, 35);
            this.selectFolderBTN.TabIndex = 10;
            this.selectFolderBTN.UseVisualStyleBackColor = true;
            this.selectFolderBTN.Click += new System.EventHandler(this.selectFolderBTN_Click);
            // 
            // selectionGroupBox
            // 
            this.selectionGroupBox.Controls.Add(this.siteMatrixPatrolScheduleCheckBox);
            this.selectionGroupBox.Controls.Add(this.patrolSchCheckbox);
            this.selectionGroupBox.Controls.Add(this.sureRECCheckBox);
            this.selectionGroupBox.Controls.Add(this.selectAllCheckBox);
            this.selectionGroupBox.Controls.Add(this.videoViewCheckBox);
            this.selectionGroupBox.Controls.Add(this.userCheckBox);
            this.selectionGroupBox.Controls.Add(this.sitemapCheckBox);
            this.selectionGroupBox.Controls.Add(this.sitecheckBox);
            this.selectionGroupBox.Enabled = false;
            this.selectionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.selectionGroupBox.Location = new System.Drawing.Point(11, 205);
            this.selectionGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectionGroupBox.Name = "selectionGroupBox";
            this.selectionGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectionGroupBox.Size = new System.Drawing.Size(570, 142);
            this.selectionGroupBox.TabIndex = 9;
            this.selectionGroupBox.TabStop = false;
            this.selectionGroupBox.Text = "Select which items to import:";
            // 
            // siteMatrixPatrolScheduleCheckBox
            // 
            this.siteMatrixPatrolScheduleCheckBox.AutoEllipsis = true;
            this.siteMatrixPatrolScheduleCheckBox.Location = new System.Drawing.Point(272, 88);
            this.siteMatrixPatrolScheduleCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteMatrixPatrolScheduleCheckBox.Name = "siteMatrixPatrolScheduleCheckBox";
            this.siteMatrixPatrolScheduleCheckBox.Size = new System.Drawing.Size(136, 22);
            this.siteMatrixPatrolScheduleCheckBox.TabIndex = 13;
            this.siteMatrixPatrolScheduleCheckBox.Text = "siteMATRIX patrol";
            this.siteMatrixPatrolScheduleCheckBox.UseVisualStyleBackColor = true;
            this.siteMatrixPatrolScheduleCheckBox.Visible = false;
            this.siteMatrixPatrolScheduleCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // patrolSchCheckbox
            // 
            this.patrolSchCheckbox.AutoEllipsis = true;
            this.patrolSchCheckbox.Location = new System.Drawing.Point(272, 62);
            this.patrolSchCheckbox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolSchCheckbox.Name = "patrolSchCheckbox";
            this.patrolSchCheckbox.Size = new System.Drawing.Size(122, 22);
            this.patrolSchCheckbox.TabIndex = 12;
            this.patrolSchCheckbox.Text = "Patrol schedule";
            this.patrolSchCheckbox.UseVisualStyleBackColor = true;
            this.patrolSchCheckbox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // sureRECCheckBox
            // 
            this.sureRECCheckBox.AutoEllipsis = true;
            this.sureRECCheckBox.Location = new System.Drawing.Point(272, 35);
            this.sureRECCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sureRECCheckBox.Name = "sureRECCheckBox";
            this.sureRECCheckBox.Size = new System.Drawing.Size(122, 22);
            this.sureRECCheckBox.TabIndex = 11;
            this.sureRECCheckBox.Text = "sureREC";
            this.sureRECCheckBox.UseVisualStyleBackColor = true;
            this.sureRECCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoEllipsis = true;
            this.selectAllCheckBox.Location = new System.Drawing.Point(29, 35);
            this.selectAllCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.Size = new System.Drawing.Size(100, 19);
            this.selectAllCheckBox.TabIndex = 10;
            this.selectAllCheckBox.Text = "Select all";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.Click += new System.EventHandler(this.selectAllCheckBox_Click);
            // 
            // videoViewCheckBox
            // 
            this.videoViewCheckBox.AutoEllipsis = true;
            this.videoViewCheckBox.Location = new System.Drawing.Point(135, 88);
            this.videoViewCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoViewCheckBox.Name = "videoViewCheckBox";
            this.videoViewCheckBox.Size = new System.Drawing.Size(129, 22);
            this.videoViewCheckBox.TabIndex = 7;
            this.videoViewCheckBox.Text = "Connection profile";
            this.videoViewCheckBox.UseVisualStyleBackColor = true;
            this.videoViewCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // userCheckBox
            // 
            this.userCheckBox.AutoEllipsis = true;
            this.userCheckBox.Location = new System.Drawing.Point(135, 61);
            this.userCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userCheckBox.Name = "userCheckBox";
            this.userCheckBox.Size = new System.Drawing.Size(122, 22);
            this.userCheckBox.TabIndex = 6;
            this.userCheckBox.Text = "User account";
            this.userCheckBox.UseVisualStyleBackColor = true;
            this.userCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // sitemapCheckBox
            // 
            this.sitemapCheckBox.AutoEllipsis = true;
            this.sitemapCheckBox.Location = new System.Drawing.Point(135, 114);
            this.sitemapCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sitemapCheckBox.Name = "sitemapCheckBox";
            this.sitemapCheckBox.Size = new System.Drawing.Size(122, 22);
            this.sitemapCheckBox.TabIndex = 5;
            this.sitemapCheckBox.Text = "siteMAP";
            this.sitemapCheckBox.UseVisualStyleBackColor = true;
            this.sitemapCheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // sitecheckBox
            // 
            this.sitecheckBox.AutoEllipsis = true;
            this.sitecheckBox.Location = new System.Drawing.Point(135, 35);
            this.sitecheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sitecheckBox.Name = "sitecheckBox";
            this.sitecheckBox.Size = new System.Drawing.Size(122, 22);
            this.sitecheckBox.TabIndex = 4;
            this.sitecheckBox.Text = "Site";
            this.sitecheckBox.UseVisualStyleBackColor = true;
            this.sitecheckBox.CheckedChanged += new System.EventHandler(this.sitecheckBox_CheckedChanged);
            // 
            // pathSelectionGroupBox
            // 
            this.pathSelectionGroupBox.Controls.Add(this.selectFolderBTN);
            this.pathSelectionGroupBox.Controls.Add(this.folderNametextBox);
            this.pathSelectionGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.pathSelectionGroupBox.Location = new System.Drawing.Point(11, 126);
            this.pathSelectionGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pathSelectionGroupBox.Name = "pathSelectionGroupBox";
            this.pathSelectionGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pathSelectionGroupBox.Size = new System.Drawing.Size(570, 71);
            this.pathSelectionGroupBox.TabIndex = 11;
            this.pathSelectionGroupBox.TabStop = false;
            this.pathSelectionGroupBox.Text = "Select backup data from the PC.";
            // 
            // cancelBTN
            // 
            this.cancelBTN.Enabled = false;
            this.cancelBTN.Location = new System.Drawing.Point(499, 355);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(82, 35);
            this.cancelBTN.TabIndex = 14;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonImportFromSG);
            this.groupBox1.Controls.Add(this.radioButtonWX30);
            this.groupBox1.Controls.Add(this.radioButtonFile);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 107);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import from";
            // 
            // radioButtonImportFromSG
            // 
            this.radioButtonImportFromSG.AutoSize = true;
            this.radioButtonImportFromSG.Location = new System.Drawing.Point(29, 50);
            this.radioButtonImportFromSG.Name = "radioButtonImportFromSG";
            this.radioButtonImportFromSG.Size = new System.Drawing.Size(92, 19);
            this.radioButtonImportFromSG.TabIndex = 2;
            this.radioButtonImportFromSG.Text = "sureGUARD";
            this.radioButtonImportFromSG.UseVisualStyleBackColor = true;
            this.radioButtonImportFromSG.CheckedChanged += new System.EventHandler(this.radioButtonImportFromSG_CheckedChanged);
            // 
            // radioButtonWX30
            // 
            this.radioButtonWX30.AutoSize = true;
            this.radioButtonWX30.Location = new System.Drawing.Point(29, 75);
            this.radioButtonWX30.Name = "radioButtonWX30";
            this.radioButtonWX30.Size = new System.Drawing.Size(329, 19);
            this.radioButtonWX30.TabIndex = 1;
            this.radioButtonWX30.Text = "GarraRex WX-30 (Windows administartor right is needed)";
            this.radioButtonWX30.UseVisualStyleBackColor = true;
            this.radioButtonWX30.CheckedChanged += new System.EventHandler(this.radioButtonWX30_CheckedChanged);
            // 
            // radioButtonFile
            // 
            this.radioButtonFile.AutoSize = true;
            this.radioButtonFile.Checked = true;
            this.radioButtonFile.Location = new System.Drawing.Point(29, 25);
            this.radioButtonFile.Name = "radioButtonFile";
            this.radioButtonFile.Size = new System.Drawing.Size(140, 19);
            this.radioButtonFile.TabIndex = 0;
            this.radioButtonFile.TabStop = true;
            this.radioButtonFile.Text = "sureSIGHT, sureREC";
            this.radioButtonFile.UseVisualStyleBackColor = true;
            // 
            // listBoxMessage
            // 
            this.listBoxMessage.FormattingEnabled = true;
            this.listBoxMessage.ItemHeight = 15;
            this.listBoxMessage.Location = new System.Drawing.Point(588, 7);
            this.listBoxMessage.Name = "listBoxMessage";
            this.listBoxMessage.Size = new System.Drawing.Size(460, 379);
            this.listBoxMessage.TabIndex = 22;
            // 
            // SystemImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 432);
            this.Controls.Add(this.listBoxMessage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.pathSelectionGroupBox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.selectionGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System import";
            this.Shown += new System.EventHandler(this.SystemImportForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SystemImportForm_FormClosed);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.selectionGroupBox.ResumeLayout(false);
            this.pathSelectionGroupBox.ResumeLayout(false);
            this.pathSelectionGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.TextBox folderNametextBox;
        private System.Windows.Forms.Button okBTN;
        private System.Windows.Forms.Button selectFolderBTN;
        private System.Windows.Forms.GroupBox selectionGroupBox;
        private System.Windows.Forms.CheckBox videoViewCheckBox;
        private System.Windows.Forms.CheckBox userCheckBox;
        private System.Windows.Forms.CheckBox sitemapCheckBox;
        private System.Windows.Forms.CheckBox sitecheckBox;
        private System.Windows.Forms.FolderBrowserDialog openFolderBrowserDialog;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private System.Windows.Forms.GroupBox pathSelectionGroupBox;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.CheckBox patrolSchCheckbox;
        private System.Windows.Forms.CheckBox sureRECCheckBox;
        private System.Windows.Forms.CheckBox siteMatrixPatrolScheduleCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonFile;
        private System.Windows.Forms.RadioButton radioButtonWX30;
        private System.Windows.Forms.ListBox listBoxMessage;
        private System.Windows.Forms.RadioButton radioButtonImportFromSG;
    }
}
