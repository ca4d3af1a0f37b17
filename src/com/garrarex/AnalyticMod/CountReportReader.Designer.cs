namespace com.garrarex.AnalyticMod
{
    partial class CountReportReader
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
            this.mList = new System.Windows.Forms.ListView();
            this.mIdx = new System.Windows.Forms.ColumnHeader();
            this.mTime = new System.Windows.Forms.ColumnHeader();
            this.mCountIn1 = new System.Windows.Forms.ColumnHeader();
            this.mCountOut1 = new System.Windows.Forms.ColumnHeader();
            this.mStatus1 = new System.Windows.Forms.ColumnHeader();
            this.mCountIn2 = new System.Windows.Forms.ColumnHeader();
            this.mCountOut2 = new System.Windows.Forms.ColumnHeader();
            this.mStatus2 = new System.Windows.Forms.ColumnHeader();
            this.mCountIn3 = new System.Windows.Forms.ColumnHeader();
            this.mCountOut3 = new System.Windows.Forms.ColumnHeader();
            this.mStatus3 = new System.Windows.Forms.ColumnHeader();
            this.mReport1Lb = new System.Windows.Forms.Label();
            this.mHourUD = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mLastCount3Lb = new System.Windows.Forms.Label();
            this.mReport3Lb = new System.Windows.Forms.Label();
            this.mLastCount2Lb = new System.Windows.Forms.Label();
            this.mLastCount1Lb = new System.Windows.Forms.Label();
            this.mReport2Lb = new System.Windows.Forms.Label();
            this.mReloadBtn = new System.Windows.Forms.Button();
            this.mAutoScroll = new System.Windows.Forms.CheckBox();
            this.mAutoHighlight = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mHourUD)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mList
            // 
            this.mList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mIdx,
            this.mTime,
            this.mCountIn1,
            this.mCountOut1,
            this.mStatus1,
            this.mCountIn2,
            this.mCountOut2,
            this.mStatus2,
            this.mCountIn3,
            this.mCountOut3,
            this.mStatus3});
            this.mList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mList.FullRowSelect = true;
            this.mList.GridLines = true;
            this.mList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mList.Location = new System.Drawing.Point(0, 0);
            this.mList.MultiSelect = false;
            this.mList.Name = "mList";
            this.mList.Size = new System.Drawing.Size(943, 803);
            this.mList.TabIndex = 0;
            this.mList.UseCompatibleStateImageBehavior = false;
            this.mList.View = System.Windows.Forms.View.Details;
            // 
            // mIdx
            // 
            this.mIdx.Text = "Index";
            this.mIdx.Width = 46;
            // 
            // mTime
            // 
            this.mTime.Text = "Time";
            // 
            // mCountIn1
            // 
            this.mCountIn1.Text = "(1) In";
            this.mCountIn1.Width = 55;
            // 
            // mCountOut1
            // 
            this.mCountOut1.Text = "Out";
            this.mCountOut1.Width = 55;
            // 
            // mStatus1
            // 
            this.mStatus1.Text = "Status";
            this.mStatus1.Width = 78;
            // 
            // mCountIn2
            // 
            this.mCountIn2.Text = "(2) In";
            this.mCountIn2.Width = 59;
            // 
            // mCountOut2
            // 
            this.mCountOut2.Text = "Out";
            this.mCountOut2.Width = 55;
            // 
            // mStatus2
            // 
            this.mStatus2.Text = "Status";
            this.mStatus2.Width = 105;
            // 
            // mCountIn3
            // 
            this.mCountIn3.Text = "(3) In";
            this.mCountIn3.Width = 63;
            // 
            // mCountOut3
            // 
            this.mCountOut3.Text = "Out";
            this.mCountOut3.Width = 63;
            // 
            // mStatus3
            // 
            this.mStatus3.Text = "Status";
            this.mStatus3.Width = 127;
            // 
            // mReport1Lb
            // 
            this.mReport1Lb.AllowDrop = true;
            this.mReport1Lb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mReport1Lb.Location = new System.Drawing.Point(3, 5);
            this.mReport1Lb.Name = "mReport1Lb";
            this.mReport1Lb.Size = new System.Drawing.Size(251, 29);
            this.mReport1Lb.TabIndex = 1;
            this.mReport1Lb.Text = "Drag report file to open";
            this.mReport1Lb.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileDragDrop);
            this.mReport1Lb.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileDragEnter);
            // 
            // mHourUD
            // 
            this.mHourUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mHourUD.Location = new System.Drawing.Point(901, 3);
            this.mHourUD.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.mHourUD.Name = "mHourUD";
            this.mHourUD.Size = new System.Drawing.Size(39, 20);
            this.mHourUD.TabIndex = 2;
            this.mHourUD.ValueChanged += new System.EventHandler(this.mHourUD_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(862, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Hour:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.mAutoHighlight);
            this.splitContainer1.Panel1.Controls.Add(this.mAutoScroll);
            this.splitContainer1.Panel1.Controls.Add(this.mLastCount3Lb);
            this.splitContainer1.Panel1.Controls.Add(this.mReport3Lb);
            this.splitContainer1.Panel1.Controls.Add(this.mLastCount2Lb);
            this.splitContainer1.Panel1.Controls.Add(this.mLastCount1Lb);
            this.splitContainer1.Panel1.Controls.Add(this.mReport2Lb);
            this.splitContainer1.Panel1.Controls.Add(this.mReloadBtn);
            this.splitContainer1.Panel1.Controls.Add(this.mHourUD);
            this.splitContainer1.Panel1.Controls.Add(this.mReport1Lb);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.mList);
            this.splitContainer1.Size = new System.Drawing.Size(943, 854);
            this.splitContainer1.SplitterDistance = 47;
            this.splitContainer1.TabIndex = 4;
            // 
            // mLastCount3Lb
            // 
            this.mLastCount3Lb.AutoSize = true;
            this.mLastCount3Lb.Location = new System.Drawing.Point(517, 34);
            this.mLastCount3Lb.Name = "mLastCount3Lb";
            this.mLastCount3Lb.Size = new System.Drawing.Size(10, 13);
            this.mLastCount3Lb.TabIndex = 9;
            this.mLastCount3Lb.Text = ".";
            // 
            // mReport3Lb
            // 
            this.mReport3Lb.AllowDrop = true;
            this.mReport3Lb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mReport3Lb.Location = new System.Drawing.Point(517, 5);
            this.mReport3Lb.Name = "mReport3Lb";
            this.mReport3Lb.Size = new System.Drawing.Size(248, 29);
            this.mReport3Lb.TabIndex = 8;
            this.mReport3Lb.Text = "Drag report file to open";
            this.mReport3Lb.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileDragDrop);
            this.mReport3Lb.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileDragEnter);
            // 
            // mLastCount2Lb
            // 
            this.mLastCount2Lb.AutoSize = true;
            this.mLastCount2Lb.Location = new System.Drawing.Point(260, 34);
            this.mLastCount2Lb.Name = "mLastCount2Lb";
            this.mLastCount2Lb.Size = new System.Drawing.Size(10, 13);
            this.mLastCount2Lb.TabIndex = 7;
            this.mLastCount2Lb.Text = ".";
            // 
            // mLastCount1Lb
            // 
            this.mLastCount1Lb.AutoSize = true;
            this.mLastCount1Lb.Location = new System.Drawing.Point(3, 34);
            this.mLastCount1Lb.Name = "mLastCount1Lb";
            this.mLastCount1Lb.Size = new System.Drawing.Size(10, 13);
            this.mLastCount1Lb.TabIndex = 5;
            this.mLastCount1Lb.Text = ".";
            // 
            // mReport2Lb
            // 
            this.mReport2Lb.AllowDrop = true;
            this.mReport2Lb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mReport2Lb.Location = new System.Drawing.Point(260, 5);
            this.mReport2Lb.Name = "mReport2Lb";
            this.mReport2Lb.Size = new System.Drawing.Size(251, 29);
            this.mReport2Lb.TabIndex = 6;
            this.mReport2Lb.Text = "Drag report file to open";
            this.mReport2Lb.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileDragDrop);
            this.mReport2Lb.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileDragEnter);
            // 
            // mReloadBtn
            // 
            this.mReloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mReloadBtn.Location = new System.Drawing.Point(865, 22);
            this.mReloadBtn.Name = "mReloadBtn";
            this.mReloadBtn.Size = new System.Drawing.Size(75, 25);
            this.mReloadBtn.TabIndex = 4;
            this.mReloadBtn.Text = "Reload";
            this.mReloadBtn.UseVisualStyleBackColor = true;
            this.mReloadBtn.Click += new System.EventHandler(this.mReloadBtn_Click);
            // 
            // mAutoScroll
            // 
            this.mAutoScroll.AutoSize = true;
            this.mAutoScroll.Checked = true;
            this.mAutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mAutoScroll.Location = new System.Drawing.Point(772, 22);
            this.mAutoScroll.Name = "mAutoScroll";
            this.mAutoScroll.Size = new System.Drawing.Size(77, 17);
            this.mAutoScroll.TabIndex = 10;
            this.mAutoScroll.Text = "Auto Scroll";
            this.mAutoScroll.UseVisualStyleBackColor = true;
            // 
            // mAutoHighlight
            // 
            this.mAutoHighlight.AutoSize = true;
            this.mAutoHighlight.Checked = true;
            this.mAutoHighlight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mAutoHighlight.Location = new System.Drawing.Point(772, 6);
            this.mAutoHighlight.Name = "mAutoHighlight";
            this.mAutoHighlight.Size = new System.Drawing.Size(92, 17);
            this.mAutoHighlight.TabIndex = 11;
            this.mAutoHighlight.Text = "Auto Highlight";
            this.mAutoHighlight.UseVisualStyleBackColor = true;
            // 
            // CountReportReader
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 854);
            this.Controls.Add(this.splitContainer1);
            this.Name = "CountReportReader";
            this.Text = "CountReportReader";
            ((System.ComponentModel.ISupportInitialize)(this.mHourUD)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView mList;
        private System.Windows.Forms.Label mReport1Lb;
        private System.Windows.Forms.ColumnHeader mIdx;
        private System.Windows.Forms.ColumnHeader mTime;
        private System.Windows.Forms.ColumnHeader mCountIn1;
        private System.Windows.Forms.ColumnHeader mCountOut1;
        private System.Windows.Forms.ColumnHeader mStatus1;
        private System.Windows.Forms.NumericUpDown mHourUD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button mReloadBtn;
        private System.Windows.Forms.Label mLastCount1Lb;
        private System.Windows.Forms.Label mLastCount3Lb;
        private System.Windows.Forms.Label mReport3Lb;
        private System.Windows.Forms.Label mLastCount2Lb;
        private System.Windows.Forms.Label mReport2Lb;
        private System.Windows.Forms.ColumnHeader mCountIn2;
        private System.Windows.Forms.ColumnHeader mCountOut2;
        private System.Windows.Forms.ColumnHeader mStatus2;
        private System.Windows.Forms.ColumnHeader mCountIn3;
        private System.Windows.Forms.ColumnHeader mCountOut3;
        private System.Windows.Forms.ColumnHeader mStatus3;
        private System.Windows.Forms.CheckBox mAutoScroll;
        private System.Windows.Forms.CheckBox mAutoHighlight;
    }
}
