using System;
using System.IO;

namespace VV 
{
    public partial class ExportLogForm 
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.startBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.filePathTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.allPagesRadioButton = new System.Windows.Forms.RadioButton();
            this.currentPageRadioButton = new System.Windows.Forms.RadioButton();
            this.customPageRadioButton = new System.Windows.Forms.RadioButton();
            this.startPageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.endPageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnBroswe = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.startPageNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPageNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(23, 203);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(504, 17);
            this.progressBar.TabIndex = 14;
            // 
            // startBtn
            // 
            this.startBtn.Location = new System.Drawing.Point(335, 226);
            this.startBtn.Name = "startBtn";
            this.startBtn.Size = new System.Drawing.Size(93, 34);
            this.startBtn.TabIndex = 15;
            this.startBtn.Text = "&Start";
            this.startBtn.UseVisualStyleBackColor = true;
            this.startBtn.Click += new System.EventHandler(this.startBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(434, 226);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(93, 34);
            this.cancelBtn.TabIndex = 16;
            this.cancelBtn.Text = "&Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 15);
            this.label10.TabIndex = 19;
            this.label10.Text = "Save to:";
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Location = new System.Drawing.Point(118, 16);
            this.filePathTextBox.Name = "filePathTextBox";
            this.filePathTextBox.ReadOnly = true;
            this.filePathTextBox.Size = new System.Drawing.Size(350, 21);
            this.filePathTextBox.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 67);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 15);
            this.label11.TabIndex = 23;
            this.label11.Text = "File name:";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Location = new System.Drawing.Point(118, 64);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(409, 21);
            this.fileNameTextBox.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 27;
            this.label2.Text = "Export:";
            // 
            // allPagesRadioButton
            // 
            this.allPagesRadioButton.AutoSize = true;
            this.allPagesRadioButton.Location = new System.Drawing.Point(118, 139);
            this.allPagesRadioButton.Name = "allPagesRadioButton";
            this.allPagesRadioButton.Size = new System.Drawing.Size(83, 19);
            this.allPagesRadioButton.TabIndex = 28;
            this.allPagesRadioButton.Text = "All page(s)";
            this.allPagesRadioButton.UseVisualStyleBackColor = true;
            // 
            // currentPageRadioButton
            // 
            this.currentPageRadioButton.AutoSize = true;
            this.currentPageRadioButton.Checked = true;
            this.currentPageRadioButton.Location = new System.Drawing.Point(118, 114);
            this.currentPageRadioButton.Name = "currentPageRadioButton";
            this.currentPageRadioButton.Size = new System.Drawing.Size(96, 19);
            this.currentPageRadioButton.TabIndex = 29;
            this.currentPageRadioButton.TabStop = true;
            this.currentPageRadioButton.Text = "Current page";
            this.currentPageRadioButton.UseVisualStyleBackColor = true;
            // 
            // customPageRadioButton
            // 
            this.customPageRadioButton.AutoSize = true;
            this.customPageRadioButton.Location = new System.Drawing.Point(118, 164);
            this.customPageRadioButton.Name = "customPageRadioButton";
            this.customPageRadioButton.Size = new System.Drawing.Size(70, 19);
            this.customPageRadioButton.TabIndex = 30;
            this.customPageRadioButton.Text = "Custom:";
            this.customPageRadioButton.UseVisualStyleBackColor = true;
            // 
            // startPageNumericUpDown
            // 
            this.startPageNumericUpDown.Location = new System.Drawing.Point(225, 164);
            this.startPageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startPageNumericUpDown.Name = "startPageNumericUpDown";
            this.startPageNumericUpDown.Size = new System.Drawing.Size(49, 21);
            this.startPageNumericUpDown.TabIndex = 31;
            this.startPageNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(280, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 15);
            this.label3.TabIndex = 32;
            this.label3.Text = "To";
            // 
            // endPageNumericUpDown
            // 
            this.endPageNumericUpDown.Location = new System.Drawing.Point(307, 164);
            this.endPageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.endPageNumericUpDown.Name = "endPageNumericUpDown";
            this.endPageNumericUpDown.Size = new System.Drawing.Size(49, 21);
            this.endPageNumericUpDown.TabIndex = 33;
            this.endPageNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnBroswe
            // 
            this.btnBroswe.Location = new System.Drawing.Point(474, 12);
            this.btnBroswe.Name = "btnBroswe";
            this.btnBroswe.Size = new System.Drawing.Size(53, 28);
            this.btnBroswe.TabIndex = 34;
            this.btnBroswe.Text = "...";
            this.btnBroswe.UseVisualStyleBackColor = true;
            this.btnBroswe.Click += new System.EventHandler(this.btnBroswe_Click);
            // 
            // ExportLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 278);
            this.ControlBox = false;
            this.Controls.Add(this.btnBroswe);
            this.Controls.Add(this.endPageNumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.startPageNumericUpDown);
            this.Controls.Add(this.customPageRadioButton);
            this.Controls.Add(this.currentPageRadioButton);
            this.Controls.Add(this.allPagesRadioButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.filePathTextBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.startBtn);
            this.Controls.Add(this.progressBar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportLogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Shown += new System.EventHandler(this.ExportLogForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportLogForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.startPageNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPageNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button startBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton allPagesRadioButton;
        private System.Windows.Forms.RadioButton currentPageRadioButton;
        private System.Windows.Forms.RadioButton customPageRadioButton;
        private System.Windows.Forms.NumericUpDown startPageNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown endPageNumericUpDown;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnBroswe;
    }
}
