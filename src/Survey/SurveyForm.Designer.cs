namespace Survey
{
    public partial class SurveyForm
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.processSurveyBtn = new System.Windows.Forms.Button();
            this.startMonitoringBtn = new System.Windows.Forms.Button();
            this.notToShowAgainCheckBox = new System.Windows.Forms.CheckBox();
            this.comboBoxDelayDisplay = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(11, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(447, 24);
            this.label2.TabIndex = 26;
            this.label2.Text = "Thank you for your support to Brightlens.";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(11, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(461, 50);
            this.label3.TabIndex = 27;
            this.label3.Text = "To continuously improve our products and services, we highly appreciate if you could fill in this questionnaire.";
            // 
            // processSurveyBtn
            // 
            this.processSurveyBtn.Location = new System.Drawing.Point(12, 104);
            this.processSurveyBtn.Name = "processSurveyBtn";
            this.processSurveyBtn.Size = new System.Drawing.Size(275, 45);
            this.processSurveyBtn.TabIndex = 31;
            this.processSurveyBtn.Text = "Proceed to survey";
            this.processSurveyBtn.UseVisualStyleBackColor = true;
            this.processSurveyBtn.Click += new System.EventHandler(this.processSurveyBtn_Click);
            // 
            // startMonitoringBtn
            // 
            this.startMonitoringBtn.Location = new System.Drawing.Point(293, 104);
            this.startMonitoringBtn.Name = "startMonitoringBtn";
            this.startMonitoringBtn.Size = new System.Drawing.Size(258, 45);
            this.startMonitoringBtn.TabIndex = 32;
            this.startMonitoringBtn.Text = "Start monitoring";
            this.startMonitoringBtn.UseVisualStyleBackColor = true;
            this.startMonitoringBtn.Click += new System.EventHandler(this.startMonitoringBtn_Click);
            // 
            // notToShowAgainCheckBox
            // 
            this.notToShowAgainCheckBox.Location = new System.Drawing.Point(12, 156);
            this.notToShowAgainCheckBox.Name = "notToShowAgainCheckBox";
            this.notToShowAgainCheckBox.Size = new System.Drawing.Size(539, 27);
            this.notToShowAgainCheckBox.TabIndex = 33;
            this.notToShowAgainCheckBox.Text = "Do not show this message again";
            this.notToShowAgainCheckBox.UseVisualStyleBackColor = true;
            this.notToShowAgainCheckBox.CheckedChanged += new System.EventHandler(this.notToShowAgainCheckBox_CheckedChanged);
            // 
            // comboBoxDelayDisplay
            // 
            this.comboBoxDelayDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDelayDisplay.FormattingEnabled = true;
            this.comboBoxDelayDisplay.Location = new System.Drawing.Point(12, 158);
            this.comboBoxDelayDisplay.Name = "comboBoxDelayDisplay";
            this.comboBoxDelayDisplay.Size = new System.Drawing.Size(539, 23);
            this.comboBoxDelayDisplay.TabIndex = 34;
            this.comboBoxDelayDisplay.SelectedIndexChanged += new System.EventHandler(this.comboBoxDelayDisplay_SelectedIndexChanged);
            // 
            // SurveyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 198);
            this.Controls.Add(this.comboBoxDelayDisplay);
            this.Controls.Add(this.notToShowAgainCheckBox);
            this.Controls.Add(this.startMonitoringBtn);
            this.Controls.Add(this.processSurveyBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SurveyForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer satisfaction survey";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SurveyForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button processSurveyBtn;
        private System.Windows.Forms.Button startMonitoringBtn;
        private System.Windows.Forms.CheckBox notToShowAgainCheckBox;
        private System.Windows.Forms.ComboBox comboBoxDelayDisplay;
    }
}
