namespace FootageExtractionCtrl
{
    partial class FootageExtractionExtraInfoForm
    {
        private void InitializeComponent()
        {
            this.labelInfoText = new System.Windows.Forms.Label();
            this.textBoxInfoText = new System.Windows.Forms.TextBox();
            this.labelFilePath = new System.Windows.Forms.Label();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.openFileDialogFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // labelInfoText
            // 
            this.labelInfoText.AutoSize = true;
            this.labelInfoText.Location = new System.Drawing.Point(12, 12);
            this.labelInfoText.Text = "Text:";
            // 
            // textBoxInfoText
            // 
            this.textBoxInfoText.Location = new System.Drawing.Point(12, 32);
            this.textBoxInfoText.Multiline = true;
            this.textBoxInfoText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfoText.Size = new System.Drawing.Size(420, 120);
            // 
            // labelFilePath
            // 
            this.labelFilePath.AutoSize = true;
            this.labelFilePath.Location = new System.Drawing.Point(12, 162);
            this.labelFilePath.Text = "File:";
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.Location = new System.Drawing.Point(12, 182);
            this.textBoxFilePath.ReadOnly = true;
            this.textBoxFilePath.Size = new System.Drawing.Size(330, 23);
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new System.Drawing.Point(348, 180);
            this.btnBrowseFile.Size = new System.Drawing.Size(84, 27);
            this.btnBrowseFile.Text = "Browse...";
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(258, 220);
            this.btnYes.Size = new System.Drawing.Size(84, 27);
            this.btnYes.Text = "OK";
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(348, 220);
            this.btnNo.Size = new System.Drawing.Size(84, 27);
            this.btnNo.Text = "Cancel";
            // 
            // FootageExtractionExtraInfoForm
            // 
            this.AcceptButton = this.btnYes;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(444, 259);
            this.Controls.Add(this.labelInfoText);
            this.Controls.Add(this.textBoxInfoText);
            this.Controls.Add(this.labelFilePath);
            this.Controls.Add(this.textBoxFilePath);
            this.Controls.Add(this.btnBrowseFile);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Footage extraction";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelInfoText;
        private System.Windows.Forms.TextBox textBoxInfoText;
        private System.Windows.Forms.Label labelFilePath;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.Button btnBrowseFile;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.OpenFileDialog openFileDialogFile;
    }
}
