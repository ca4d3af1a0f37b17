namespace VV
{
    partial class GenerateSupportFilesForm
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
            this.genBtn = new System.Windows.Forms.Button();
            this.supportFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.genFilesProgressBar = new System.Windows.Forms.ProgressBar();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // genBtn
            // 
            this.genBtn.Location = new System.Drawing.Point(94, 85);
            this.genBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.genBtn.Name = "genBtn";
            this.genBtn.Size = new System.Drawing.Size(302, 39);
            this.genBtn.TabIndex = 0;
            this.genBtn.Text = "Generate support files...";
            this.genBtn.UseVisualStyleBackColor = true;
            this.genBtn.Click += new System.EventHandler(this.genBtn_Click);
            // 
            // supportFolderBrowserDialog
            // 
            this.supportFolderBrowserDialog.Description = "Please select a folder to store the files for supporting.";
            // 
            // genFilesProgressBar
            // 
            this.genFilesProgressBar.Location = new System.Drawing.Point(94, 131);
            this.genFilesProgressBar.Name = "genFilesProgressBar";
            this.genFilesProgressBar.Size = new System.Drawing.Size(302, 12);
            this.genFilesProgressBar.TabIndex = 1;
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titlePanel.Controls.Add(this.label1);
            this.titlePanel.Controls.Add(this.pictureBox1);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(417, 77);
            this.titlePanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(91, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(196, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Information for supporting";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::VV.Properties.Resources.supportInfo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(21, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // GenerateSupportFilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 154);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.genFilesProgressBar);
            this.Controls.Add(this.genBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateSupportFilesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generate support files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenerateSupportFilesForm_FormClosing);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button genBtn;
        private System.Windows.Forms.FolderBrowserDialog supportFolderBrowserDialog;
        private System.Windows.Forms.ProgressBar genFilesProgressBar;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
