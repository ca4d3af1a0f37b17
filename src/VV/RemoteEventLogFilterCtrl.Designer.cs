namespace VV
{
    partial class RemoteEventLogFilterCtrl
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
            this.btnApply = new System.Windows.Forms.Button();
            this.checkBoxMotionLPR = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionFace = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionIntrusion = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFilterDTRange = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.checkBoxMotionMotion = new System.Windows.Forms.CheckBox();
            this.lblFilterType = new System.Windows.Forms.Label();
            this.textBoxLPR = new System.Windows.Forms.TextBox();
            this.panelFilterDT = new System.Windows.Forms.Panel();
            this.btnFilter1HrBefore = new System.Windows.Forms.Button();
            this.btnFilter10MinsBefore = new System.Windows.Forms.Button();
            this.btnFilterLast30Today = new System.Windows.Forms.Button();
            this.btnFilterLast7Today = new System.Windows.Forms.Button();
            this.btnFilterToday = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonFeatures = new System.Windows.Forms.Button();
            this.checkBoxMotionFeatures = new System.Windows.Forms.CheckBox();
            this.panelFilterDT.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnApply.Location = new System.Drawing.Point(836, 5);
            this.btnApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(176, 59);
            this.btnApply.TabIndex = 39;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // checkBoxMotionLPR
            // 
            this.checkBoxMotionLPR.AutoSize = true;
            this.checkBoxMotionLPR.Location = new System.Drawing.Point(455, 72);
            this.checkBoxMotionLPR.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxMotionLPR.Name = "checkBoxMotionLPR";
            this.checkBoxMotionLPR.Size = new System.Drawing.Size(57, 21);
            this.checkBoxMotionLPR.TabIndex = 38;
            this.checkBoxMotionLPR.Tag = "3";
            this.checkBoxMotionLPR.Text = "LPR";
            this.checkBoxMotionLPR.UseVisualStyleBackColor = true;
            this.checkBoxMotionLPR.CheckedChanged += new System.EventHandler(this.checkBoxMotionLPR_CheckedChanged);
            // 
            // checkBoxMotionFace
            // 
            this.checkBoxMotionFace.AutoSize = true;
            this.checkBoxMotionFace.Location = new System.Drawing.Point(380, 72);
            this.checkBoxMotionFace.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxMotionFace.Name = "checkBoxMotionFace";
            this.checkBoxMotionFace.Size = new System.Drawing.Size(61, 21);
            this.checkBoxMotionFace.TabIndex = 37;
            this.checkBoxMotionFace.Tag = "6";
            this.checkBoxMotionFace.Text = "Face";
            this.checkBoxMotionFace.UseVisualStyleBackColor = true;
            // 
            // checkBoxMotionIntrusion
            // 
            this.checkBoxMotionIntrusion.AutoSize = true;
            this.checkBoxMotionIntrusion.Location = new System.Drawing.Point(284, 72);
            this.checkBoxMotionIntrusion.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxMotionIntrusion.Name = "checkBoxMotionIntrusion";
            this.checkBoxMotionIntrusion.Size = new System.Drawing.Size(84, 21);
            this.checkBoxMotionIntrusion.TabIndex = 36;
            this.checkBoxMotionIntrusion.Tag = "1";
            this.checkBoxMotionIntrusion.Text = "Intrusion";
            this.checkBoxMotionIntrusion.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(513, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 22);
            this.label2.TabIndex = 35;
            this.label2.Text = "to";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFilterDTRange
            // 
            this.lblFilterDTRange.AutoEllipsis = true;
            this.lblFilterDTRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterDTRange.Location = new System.Drawing.Point(4, 0);
            this.lblFilterDTRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFilterDTRange.Name = "lblFilterDTRange";
            this.lblFilterDTRange.Size = new System.Drawing.Size(208, 22);
            this.lblFilterDTRange.TabIndex = 34;
            this.lblFilterDTRange.Text = "Filter range:";
            this.lblFilterDTRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(556, 0);
            this.dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerEnd.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerEnd.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(265, 22);
            this.dateTimePickerEnd.TabIndex = 33;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(239, 0);
            this.dateTimePickerStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerStart.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStart.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(265, 22);
            this.dateTimePickerStart.TabIndex = 32;
            // 
            // checkBoxMotionMotion
            // 
            this.checkBoxMotionMotion.AutoSize = true;
            this.checkBoxMotionMotion.Location = new System.Drawing.Point(199, 72);
            this.checkBoxMotionMotion.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxMotionMotion.Name = "checkBoxMotionMotion";
            this.checkBoxMotionMotion.Size = new System.Drawing.Size(72, 21);
            this.checkBoxMotionMotion.TabIndex = 31;
            this.checkBoxMotionMotion.Tag = "0";
            this.checkBoxMotionMotion.Text = "Motion";
            this.checkBoxMotionMotion.UseVisualStyleBackColor = true;
            // 
            // lblFilterType
            // 
            this.lblFilterType.AutoEllipsis = true;
            this.lblFilterType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterType.Location = new System.Drawing.Point(-27, 73);
            this.lblFilterType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFilterType.Name = "lblFilterType";
            this.lblFilterType.Size = new System.Drawing.Size(221, 22);
            this.lblFilterType.TabIndex = 30;
            this.lblFilterType.Text = "Filter type:";
            this.lblFilterType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxLPR
            // 
            this.textBoxLPR.Enabled = false;
            this.textBoxLPR.Location = new System.Drawing.Point(638, 70);
            this.textBoxLPR.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxLPR.MaxLength = 32;
            this.textBoxLPR.Name = "textBoxLPR";
            this.textBoxLPR.Size = new System.Drawing.Size(173, 22);
            this.textBoxLPR.TabIndex = 40;
            // 
            // panelFilterDT
            // 
            this.panelFilterDT.Controls.Add(this.btnFilter1HrBefore);
            this.panelFilterDT.Controls.Add(this.btnFilter10MinsBefore);
            this.panelFilterDT.Controls.Add(this.btnFilterLast30Today);
            this.panelFilterDT.Controls.Add(this.btnFilterLast7Today);
            this.panelFilterDT.Controls.Add(this.btnFilterToday);
            this.panelFilterDT.Controls.Add(this.lblFilterDTRange);
            this.panelFilterDT.Controls.Add(this.dateTimePickerStart);
            this.panelFilterDT.Controls.Add(this.dateTimePickerEnd);
            this.panelFilterDT.Controls.Add(this.label2);
            this.panelFilterDT.Location = new System.Drawing.Point(5, 5);
            this.panelFilterDT.Margin = new System.Windows.Forms.Padding(4);
            this.panelFilterDT.Name = "panelFilterDT";
            this.panelFilterDT.Size = new System.Drawing.Size(823, 59);
            this.panelFilterDT.TabIndex = 41;
            // 
            // btnFilter1HrBefore
            // 
            this.btnFilter1HrBefore.Location = new System.Drawing.Point(347, 25);
            this.btnFilter1HrBefore.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter1HrBefore.Name = "btnFilter1HrBefore";
            this.btnFilter1HrBefore.Size = new System.Drawing.Size(100, 31);
            this.btnFilter1HrBefore.TabIndex = 40;
            this.btnFilter1HrBefore.Text = "Last 1 hour";
            this.btnFilter1HrBefore.UseVisualStyleBackColor = true;
            this.btnFilter1HrBefore.Click += new System.EventHandler(this.btnFilter1HrBefore_Click);
            // 
            // btnFilter10MinsBefore
            // 
            this.btnFilter10MinsBefore.Location = new System.Drawing.Point(239, 25);
            this.btnFilter10MinsBefore.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter10MinsBefore.Name = "btnFilter10MinsBefore";
            this.btnFilter10MinsBefore.Size = new System.Drawing.Size(100, 31);
            this.btnFilter10MinsBefore.TabIndex = 39;
            this.btnFilter10MinsBefore.Text = "Last 10 mins";
            this.btnFilter10MinsBefore.UseVisualStyleBackColor = true;
            this.btnFilter10MinsBefore.Click += new System.EventHandler(this.btnFilter10MinsBefore_Click);
            // 
            // btnFilterLast30Today
            // 
            this.btnFilterLast30Today.Location = new System.Drawing.Point(671, 25);
            this.btnFilterLast30Today.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilterLast30Today.Name = "btnFilterLast30Today";
            this.btnFilterLast30Today.Size = new System.Drawing.Size(100, 31);
            this.btnFilterLast30Today.TabIndex = 38;
            this.btnFilterLast30Today.Text = "Last 30 days";
            this.btnFilterLast30Today.UseVisualStyleBackColor = true;
            this.btnFilterLast30Today.Click += new System.EventHandler(this.btnFilterLast30Today_Click);
            // 
            // btnFilterLast7Today
            // 
            this.btnFilterLast7Today.Location = new System.Drawing.Point(563, 25);
            this.btnFilterLast7Today.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilterLast7Today.Name = "btnFilterLast7Today";
            this.btnFilterLast7Today.Size = new System.Drawing.Size(100, 31);
            this.btnFilterLast7Today.TabIndex = 37;
            this.btnFilterLast7Today.Text = "Last 7 days";
            this.btnFilterLast7Today.UseVisualStyleBackColor = true;
            this.btnFilterLast7Today.Click += new System.EventHandler(this.btnFilterLast7Today_Click);
            // 
            // btnFilterToday
            // 
            this.btnFilterToday.Location = new System.Drawing.Point(455, 25);
            this.btnFilterToday.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilterToday.Name = "btnFilterToday";
            this.btnFilterToday.Size = new System.Drawing.Size(100, 31);
            this.btnFilterToday.TabIndex = 36;
            this.btnFilterToday.Text = "Today";
            this.btnFilterToday.UseVisualStyleBackColor = true;
            this.btnFilterToday.Click += new System.EventHandler(this.btnFilterToday_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(836, 68);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(176, 28);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 42;
            this.progressBar1.Visible = false;
            // 
            // buttonFeatures
            // 
            this.buttonFeatures.Location = new System.Drawing.Point(637, 68);
            this.buttonFeatures.Name = "buttonFeatures";
            this.buttonFeatures.Size = new System.Drawing.Size(75, 25);
            this.buttonFeatures.TabIndex = 43;
            this.buttonFeatures.Text = "Features";
            this.buttonFeatures.UseVisualStyleBackColor = true;
            this.buttonFeatures.Visible = false;
            this.buttonFeatures.Click += new System.EventHandler(this.buttonFeatures_Click);
            // 
            // checkBoxMotionFeatures
            // 
            this.checkBoxMotionFeatures.AutoSize = true;
            this.checkBoxMotionFeatures.Location = new System.Drawing.Point(544, 72);
            this.checkBoxMotionFeatures.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxMotionFeatures.Name = "checkBoxMotionFeatures";
            this.checkBoxMotionFeatures.Size = new System.Drawing.Size(86, 21);
            this.checkBoxMotionFeatures.TabIndex = 44;
            this.checkBoxMotionFeatures.Tag = "3";
            this.checkBoxMotionFeatures.Text = "Features";
            this.checkBoxMotionFeatures.UseVisualStyleBackColor = true;
            this.checkBoxMotionFeatures.CheckedChanged += new System.EventHandler(this.checkBoxFeatures_CheckedChanged);
            // 
            // RemoteEventLogFilterCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxMotionFeatures);
            this.Controls.Add(this.buttonFeatures);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panelFilterDT);
            this.Controls.Add(this.textBoxLPR);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.checkBoxMotionLPR);
            this.Controls.Add(this.checkBoxMotionFace);
            this.Controls.Add(this.checkBoxMotionIntrusion);
            this.Controls.Add(this.checkBoxMotionMotion);
            this.Controls.Add(this.lblFilterType);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RemoteEventLogFilterCtrl";
            this.Size = new System.Drawing.Size(1047, 100);
            this.panelFilterDT.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.CheckBox checkBoxMotionLPR;
        private System.Windows.Forms.CheckBox checkBoxMotionFace;
        private System.Windows.Forms.CheckBox checkBoxMotionIntrusion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFilterDTRange;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.CheckBox checkBoxMotionMotion;
        private System.Windows.Forms.Label lblFilterType;
        private System.Windows.Forms.TextBox textBoxLPR;
        private System.Windows.Forms.Panel panelFilterDT;
        private System.Windows.Forms.Button btnFilterLast30Today;
        private System.Windows.Forms.Button btnFilterLast7Today;
        private System.Windows.Forms.Button btnFilterToday;
        private System.Windows.Forms.Button btnFilter10MinsBefore;
        private System.Windows.Forms.Button btnFilter1HrBefore;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonFeatures;
        private System.Windows.Forms.CheckBox checkBoxMotionFeatures;
    }
}
