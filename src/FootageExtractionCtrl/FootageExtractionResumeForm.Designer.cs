namespace FootageExtractionCtrl
{
    partial class FootageExtractionResumeForm
    {
        private System.ComponentModel.IContainer components;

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
            this.label1 = new System.Windows.Forms.Label();
            this.btnResumeNow = new System.Windows.Forms.Button();
            this.btnResumeLater = new System.Windows.Forms.Button();
            this.btnClearSchedule = new System.Windows.Forms.Button();
            this.timerTimeOut = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(21, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(485, 44);
            this.label1.TabIndex = 0;
            this.label1.Text = "There is an incomplete footage extraction schedule, what do you want to do now?";
            // 
            // btnResumeNow
            // 
            this.btnResumeNow.Location = new System.Drawing.Point(24, 56);
            this.btnResumeNow.Name = "btnResumeNow";
            this.btnResumeNow.Size = new System.Drawing.Size(482, 41);
            this.btnResumeNow.TabIndex = 1;
            this.btnResumeNow.Text = "Resume now";
            this.btnResumeNow.UseVisualStyleBackColor = true;
            this.btnResumeNow.Click += new System.EventHandler(this.btnResumeNow_Click);
            // 
            // btnResumeLater
            // 
            this.btnResumeLater.Location = new System.Drawing.Point(24, 103);
            this.btnResumeLater.Name = "btnResumeLater";
            this.btnResumeLater.Size = new System.Drawing.Size(482, 41);
            this.btnResumeLater.TabIndex = 2;
            this.btnResumeLater.Text = "Resume later";
            this.btnResumeLater.UseVisualStyleBackColor = true;
            this.btnResumeLater.Click += new System.EventHandler(this.btnResumeLater_Click);
            // 
            // btnClearSchedule
            // 
            this.btnClearSchedule.Location = new System.Drawing.Point(24, 150);
            this.btnClearSchedule.Name = "btnClearSchedule";
            this.btnClearSchedule.Size = new System.Drawing.Size(482, 41);
            this.btnClearSchedule.TabIndex = 3;
            this.btnClearSchedule.Text = "Remove the schedule and start a new one.";
            this.btnClearSchedule.UseVisualStyleBackColor = true;
            this.btnClearSchedule.Click += new System.EventHandler(this.btnClearSchedule_Click);
            // 
            // timerTimeOut
            // 
            this.timerTimeOut.Enabled = true;
            this.timerTimeOut.Interval = 1000;
            this.timerTimeOut.Tick += new System.EventHandler(this.timerTimeOut_Tick);
            // 
            // FootageExtractionResumeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 216);
            this.ControlBox = false;
            this.Controls.Add(this.btnClearSchedule);
            this.Controls.Add(this.btnResumeLater);
            this.Controls.Add(this.btnResumeNow);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FootageExtractionResumeForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Footage extraction";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnResumeNow;
        private System.Windows.Forms.Button btnResumeLater;
        private System.Windows.Forms.Button btnClearSchedule;
        private System.Windows.Forms.Timer timerTimeOut;
    }
}
