namespace CommonClass
{
    partial class NXRSchRecordingTemplateCtrl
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
            this.weeklyScheduleGraphCtrl = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl();
            this.SuspendLayout();
            // 
            // weeklyScheduleGraphCtrl
            // 
            this.weeklyScheduleGraphCtrl.BackColor = System.Drawing.Color.Transparent;
            this.weeklyScheduleGraphCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.weeklyScheduleGraphCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weeklyScheduleGraphCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weeklyScheduleGraphCtrl.Location = new System.Drawing.Point(0, 0);
            this.weeklyScheduleGraphCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.weeklyScheduleGraphCtrl.MinimumSize = new System.Drawing.Size(400, 300);
            this.weeklyScheduleGraphCtrl.Name = "weeklyScheduleGraphCtrl";
            this.weeklyScheduleGraphCtrl.Size = new System.Drawing.Size(459, 319);
            this.weeklyScheduleGraphCtrl.TabIndex = 1;
            // 
            // NXRSchRecordingTemplateCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.weeklyScheduleGraphCtrl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NXRSchRecordingTemplateCtrl";
            this.Size = new System.Drawing.Size(459, 319);
            this.ResumeLayout(false);

        }

        private WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl weeklyScheduleGraphCtrl;
    }
}
