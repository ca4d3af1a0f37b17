namespace VV.Playback
{
    partial class FormAdvancedPlaybackSearch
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdvancedPlaybackSearch));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.btnLoadLog = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownSearchMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSearchHour = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.monthCalendarSearchLog = new System.Windows.Forms.MonthCalendar();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRecordingLogRangeEnd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRecordingLogRangeBegin = new System.Windows.Forms.Button();
            this.tabPagePOS = new System.Windows.Forms.TabPage();
            this.remoteDataSearchCtrl = new RemoteDataSearchCtrl();
            this.tabControl.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchHour)).BeginInit();
            this.tabPagePOS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageLog);
            this.tabControl.Controls.Add(this.tabPagePOS);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(114, 20);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(890, 590);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.btnLoadLog);
            this.tabPageLog.Controls.Add(this.label5);
            this.tabPageLog.Controls.Add(this.numericUpDownSearchMin);
            this.tabPageLog.Controls.Add(this.numericUpDownSearchHour);
            this.tabPageLog.Controls.Add(this.label4);
            this.tabPageLog.Controls.Add(this.label3);
            this.tabPageLog.Controls.Add(this.monthCalendarSearchLog);
            this.tabPageLog.Controls.Add(this.label2);
            this.tabPageLog.Controls.Add(this.btnRecordingLogRangeEnd);
            this.tabPageLog.Controls.Add(this.label1);
            this.tabPageLog.Controls.Add(this.btnRecordingLogRangeBegin);
            this.tabPageLog.ImageIndex = 0;
            this.tabPageLog.Location = new System.Drawing.Point(4, 24);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(882, 562);
            this.tabPageLog.TabIndex = 0;
            this.tabPageLog.Text = "Recording log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // btnLoadLog
            // 
            this.btnLoadLog.Location = new System.Drawing.Point(133, 322);
            this.btnLoadLog.Name = "btnLoadLog";
            this.btnLoadLog.Size = new System.Drawing.Size(443, 48);
            this.btnLoadLog.TabIndex = 10;
            this.btnLoadLog.Text = "Load recording log";
            this.btnLoadLog.UseVisualStyleBackColor = true;
            this.btnLoadLog.Click += new System.EventHandler(this.btnLoadLog_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(193, 288);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = ":";
            // 
            // numericUpDownSearchMin
            // 
            this.numericUpDownSearchMin.Location = new System.Drawing.Point(209, 286);
            this.numericUpDownSearchMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownSearchMin.Name = "numericUpDownSearchMin";
            this.numericUpDownSearchMin.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownSearchMin.TabIndex = 8;
            // 
            // numericUpDownSearchHour
            // 
            this.numericUpDownSearchHour.Location = new System.Drawing.Point(133, 286);
            this.numericUpDownSearchHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownSearchHour.Name = "numericUpDownSearchHour";
            this.numericUpDownSearchHour.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownSearchHour.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 288);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Time:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Date:";
            // 
            // monthCalendarSearchLog
            // 
            this.monthCalendarSearchLog.Location = new System.Drawing.Point(133, 94);
            this.monthCalendarSearchLog.MaxSelectionCount = 1;
            this.monthCalendarSearchLog.Name = "monthCalendarSearchLog";
            this.monthCalendarSearchLog.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(323, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "to";
            // 
            // btnRecordingLogRangeEnd
            // 
            this.btnRecordingLogRangeEnd.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingLogRangeEnd.Image")));
            this.btnRecordingLogRangeEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecordingLogRangeEnd.Location = new System.Drawing.Point(355, 6);
            this.btnRecordingLogRangeEnd.Name = "btnRecordingLogRangeEnd";
            this.btnRecordingLogRangeEnd.Size = new System.Drawing.Size(175, 78);
            this.btnRecordingLogRangeEnd.TabIndex = 2;
            this.btnRecordingLogRangeEnd.Text = "2013-01-01 00:00:00";
            this.btnRecordingLogRangeEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecordingLogRangeEnd.UseVisualStyleBackColor = true;
            this.btnRecordingLogRangeEnd.Click += new System.EventHandler(this.btnRecordingLogRangeEnd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Recording log range:";
            // 
            // btnRecordingLogRangeBegin
            // 
            this.btnRecordingLogRangeBegin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecordingLogRangeBegin.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordingLogRangeBegin.Image")));
            this.btnRecordingLogRangeBegin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecordingLogRangeBegin.Location = new System.Drawing.Point(133, 6);
            this.btnRecordingLogRangeBegin.Name = "btnRecordingLogRangeBegin";
            this.btnRecordingLogRangeBegin.Size = new System.Drawing.Size(175, 78);
            this.btnRecordingLogRangeBegin.TabIndex = 0;
            this.btnRecordingLogRangeBegin.Text = "2013-01-01 00:00:00";
            this.btnRecordingLogRangeBegin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecordingLogRangeBegin.UseVisualStyleBackColor = true;
            this.btnRecordingLogRangeBegin.Click += new System.EventHandler(this.btnRecordingLogRangeBegin_Click);
            // 
            // tabPagePOS
            // 
            this.tabPagePOS.Controls.Add(this.remoteDataSearchCtrl);
            this.tabPagePOS.ImageIndex = 1;
            this.tabPagePOS.Location = new System.Drawing.Point(4, 24);
            this.tabPagePOS.Name = "tabPagePOS";
            this.tabPagePOS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePOS.Size = new System.Drawing.Size(882, 562);
            this.tabPagePOS.TabIndex = 1;
            this.tabPagePOS.Text = "POS data, Video comment";
            this.tabPagePOS.UseVisualStyleBackColor = true;
            // 
            // remoteDataSearchCtrl
            // 
            this.remoteDataSearchCtrl.BackColor = System.Drawing.SystemColors.Window;
            this.remoteDataSearchCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remoteDataSearchCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remoteDataSearchCtrl.Location = new System.Drawing.Point(3, 3);
            this.remoteDataSearchCtrl.Name = "remoteDataSearchCtrl";
            this.remoteDataSearchCtrl.Size = new System.Drawing.Size(876, 556);
            this.remoteDataSearchCtrl.TabIndex = 0;
            // 
            // FormAdvancedPlaybackSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 590);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdvancedPlaybackSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced playback search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdvancedPlaybackSearch_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSearchHour)).EndInit();
            this.tabPagePOS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.TabPage tabPagePOS;
        private System.Windows.Forms.Button btnLoadLog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownSearchMin;
        private System.Windows.Forms.NumericUpDown numericUpDownSearchHour;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MonthCalendar monthCalendarSearchLog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRecordingLogRangeEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRecordingLogRangeBegin;
        private RemoteDataSearchCtrl remoteDataSearchCtrl;
    }
}
