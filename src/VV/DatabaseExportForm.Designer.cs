namespace VV
{
    partial class DatabaseExportForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CancelBTN = new System.Windows.Forms.Button();
            this.folderNametextBox = new System.Windows.Forms.TextBox();
            this.exportBTN = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.selectFolderBTN = new System.Windows.Forms.Button();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.openFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelBTN
            // 
            this.CancelBTN.Enabled = false;
            this.CancelBTN.Location = new System.Drawing.Point(498, 91);
            this.CancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CancelBTN.Name = "CancelBTN";
            this.CancelBTN.Size = new System.Drawing.Size(82, 35);
            this.CancelBTN.TabIndex = 23;
            this.CancelBTN.Text = "Cancel";
            this.CancelBTN.UseVisualStyleBackColor = true;
            // 
            // folderNametextBox
            // 
            this.folderNametextBox.BackColor = System.Drawing.SystemColors.Control;
            this.folderNametextBox.Location = new System.Drawing.Point(18, 31);
            this.folderNametextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.folderNametextBox.Multiline = true;
            this.folderNametextBox.Name = "folderNametextBox";
            this.folderNametextBox.ReadOnly = true;
            this.folderNametextBox.Size = new System.Drawing.Size(501, 23);
            this.folderNametextBox.TabIndex = 12;
            // 
            // exportBTN
            // 
            this.exportBTN.Location = new System.Drawing.Point(410, 91);
            this.exportBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.exportBTN.Name = "exportBTN";
            this.exportBTN.Size = new System.Drawing.Size(82, 35);
            this.exportBTN.TabIndex = 22;
            this.exportBTN.Text = "Export";
            this.exportBTN.UseVisualStyleBackColor = true;
            this.exportBTN.Click += new System.EventHandler(this.exportBTN_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.folderNametextBox);
            this.groupBox1.Controls.Add(this.selectFolderBTN);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(11, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(569, 70);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select folder to store the full database backup:";
            // 
            // selectFolderBTN
            // 
            this.selectFolderBTN.BackgroundImage = global::VV.Properties.Resources._1245734337_folder;
            this.selectFolderBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.selectFolderBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.selectFolderBTN.FlatAppearance.BorderSize = 0;
            this.selectFolderBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.selectFolderBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.selectFolderBTN.Location = new System.Drawing.Point(525, 24);
            this.selectFolderBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectFolderBTN.Name = "selectFolderBTN";
            this.selectFolderBTN.Size = new System.Drawing.Size(38, 34);
            this.selectFolderBTN.TabIndex = 10;
            this.selectFolderBTN.UseVisualStyleBackColor = true;
            this.selectFolderBTN.Click += new System.EventHandler(this.selectFolderBTN_Click);
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(117, 29);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 30);
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 141);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(592, 35);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 21;
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            // 
            // DatabaseExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 176);
            this.Controls.Add(this.CancelBTN);
            this.Controls.Add(this.exportBTN);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DatabaseExportForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Full database export";
            this.Shown += new System.EventHandler(this.DatabaseExportForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseExportForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button CancelBTN;
        private System.Windows.Forms.TextBox folderNametextBox;
        private System.Windows.Forms.Button exportBTN;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button selectFolderBTN;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.FolderBrowserDialog openFolderBrowserDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
    }
}
