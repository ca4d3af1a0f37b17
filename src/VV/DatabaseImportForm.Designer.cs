namespace VV
{
    partial class DatabaseImportForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.selectFolderBTN = new System.Windows.Forms.Button();
            this.folderNametextBox = new System.Windows.Forms.TextBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.openFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.okBTN = new System.Windows.Forms.Button();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1.SuspendLayout();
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 143);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(718, 35);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 24;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.AutoSize = false;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(710, 29);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 30);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.selectFolderBTN);
            this.groupBox1.Controls.Add(this.folderNametextBox);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(12, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(694, 79);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select the folder of the full database backup from the PC:";
            // 
            // selectFolderBTN
            // 
            this.selectFolderBTN.BackgroundImage = global::VV.Properties.Resources._1245734337_folder;
            this.selectFolderBTN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.selectFolderBTN.Cursor = System.Windows.Forms.Cursors.Default;
            this.selectFolderBTN.FlatAppearance.BorderSize = 0;
            this.selectFolderBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.selectFolderBTN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.selectFolderBTN.Location = new System.Drawing.Point(649, 30);
            this.selectFolderBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selectFolderBTN.Name = "selectFolderBTN";
            this.selectFolderBTN.Size = new System.Drawing.Size(39, 35);
            this.selectFolderBTN.TabIndex = 10;
            this.selectFolderBTN.UseVisualStyleBackColor = true;
            this.selectFolderBTN.Click += new System.EventHandler(this.selectFolderBTN_Click);
            // 
            // folderNametextBox
            // 
            this.folderNametextBox.BackColor = System.Drawing.SystemColors.Control;
            this.folderNametextBox.Location = new System.Drawing.Point(6, 37);
            this.folderNametextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.folderNametextBox.Multiline = true;
            this.folderNametextBox.Name = "folderNametextBox";
            this.folderNametextBox.ReadOnly = true;
            this.folderNametextBox.Size = new System.Drawing.Size(637, 22);
            this.folderNametextBox.TabIndex = 12;
            // 
            // cancelBTN
            // 
            this.cancelBTN.Enabled = false;
            this.cancelBTN.Location = new System.Drawing.Point(618, 100);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(82, 35);
            this.cancelBTN.TabIndex = 25;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Visible = false;
            // 
            // openFolderBrowserDialog
            // 
            this.openFolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // okBTN
            // 
            this.okBTN.ForeColor = System.Drawing.Color.Red;
            this.okBTN.Location = new System.Drawing.Point(12, 100);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(688, 35);
            this.okBTN.TabIndex = 23;
            this.okBTN.Text = "Import (Restart system is required)";
            this.okBTN.UseVisualStyleBackColor = true;
            this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.ToolTipTitle = "Help";
            // 
            // DatabaseImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 178);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DatabaseImportForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Full database import";
            this.Shown += new System.EventHandler(this.DatabaseImportForm_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button selectFolderBTN;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.TextBox folderNametextBox;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.FolderBrowserDialog openFolderBrowserDialog;
        private System.Windows.Forms.Button okBTN;
    }
}
