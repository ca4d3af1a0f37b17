namespace VV
{
    partial class PatrolScheduleForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatrolScheduleForm));
            this.patrolCfmBtn = new System.Windows.Forms.Button();
            this.patrolCancelBtn = new System.Windows.Forms.Button();
            this.patrolScheduleTableListView = new System.Windows.Forms.ListView();
            this.avtiveNodeNoticCol = new System.Windows.Forms.ColumnHeader();
            this.patrolDescCol = new System.Windows.Forms.ColumnHeader();
            this.patrolWeekdayCol = new System.Windows.Forms.ColumnHeader();
            this.patrolTimeCol = new System.Windows.Forms.ColumnHeader();
            this.patrolSequntialTimeCol = new System.Windows.Forms.ColumnHeader();
            this.statusImageList = new System.Windows.Forms.ImageList(this.components);
            this.runAtStartUpCheckBox = new System.Windows.Forms.CheckBox();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.patrolSchDelBtn = new System.Windows.Forms.Button();
            this.patrolScheduleStopBtn = new System.Windows.Forms.Button();
            this.patrolScheduleStartBtn = new System.Windows.Forms.Button();
            this.patrolScheduleCancelBtn = new System.Windows.Forms.Button();
            this.patrolScheduleEditBtn = new System.Windows.Forms.Button();
            this.patrolScheduleAddBtn = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.patrolWeeklyScheduleGraphCtrl = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl();
            this.functionPanel = new System.Windows.Forms.Panel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.functionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // patrolCfmBtn
            // 
            this.patrolCfmBtn.Location = new System.Drawing.Point(664, 661);
            this.patrolCfmBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolCfmBtn.Name = "patrolCfmBtn";
            this.patrolCfmBtn.Size = new System.Drawing.Size(87, 29);
            this.patrolCfmBtn.TabIndex = 2;
            this.patrolCfmBtn.Text = "OK";
            this.patrolCfmBtn.UseVisualStyleBackColor = true;
            // 
            // patrolCancelBtn
            // 
            this.patrolCancelBtn.Location = new System.Drawing.Point(778, 661);
            this.patrolCancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolCancelBtn.Name = "patrolCancelBtn";
            this.patrolCancelBtn.Size = new System.Drawing.Size(87, 29);
            this.patrolCancelBtn.TabIndex = 3;
            this.patrolCancelBtn.Text = "Cancel";
            this.patrolCancelBtn.UseVisualStyleBackColor = true;
            // 
            // patrolScheduleTableListView
            // 
            this.patrolScheduleTableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.avtiveNodeNoticCol,
            this.patrolDescCol,
            this.patrolWeekdayCol,
            this.patrolTimeCol,
            this.patrolSequntialTimeCol});
            this.patrolScheduleTableListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.patrolScheduleTableListView.FullRowSelect = true;
            this.patrolScheduleTableListView.GridLines = true;
            this.patrolScheduleTableListView.Location = new System.Drawing.Point(3, 376);
            this.patrolScheduleTableListView.Name = "patrolScheduleTableListView";
            this.patrolScheduleTableListView.Size = new System.Drawing.Size(598, 191);
            this.patrolScheduleTableListView.SmallImageList = this.statusImageList;
            this.patrolScheduleTableListView.TabIndex = 5;
            this.patrolScheduleTableListView.UseCompatibleStateImageBehavior = false;
            this.patrolScheduleTableListView.View = System.Windows.Forms.View.Details;
            this.patrolScheduleTableListView.DoubleClick += new System.EventHandler(this.patrolScheduleTableListView_DoubleClick);
            this.patrolScheduleTableListView.Click += new System.EventHandler(this.patrolScheduleTableListView_Click);
            // 
            // avtiveNodeNoticCol
            // 
            this.avtiveNodeNoticCol.Text = "";
            this.avtiveNodeNoticCol.Width = 33;
            // 
            // patrolDescCol
            // 
            this.patrolDescCol.Text = "Patrol";
            this.patrolDescCol.Width = 109;
            // 
            // patrolWeekdayCol
            // 
            this.patrolWeekdayCol.Text = "Weekday";
            this.patrolWeekdayCol.Width = 188;
            // 
            // patrolTimeCol
            // 
            this.patrolTimeCol.Text = "Time";
            this.patrolTimeCol.Width = 91;
            // 
            // patrolSequntialTimeCol
            // 
            this.patrolSequntialTimeCol.Text = "Sequential Time";
            this.patrolSequntialTimeCol.Width = 104;
            // 
            // statusImageList
            // 
            this.statusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("statusImageList.ImageStream")));
            this.statusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.statusImageList.Images.SetKeyName(0, "blank.png");
            this.statusImageList.Images.SetKeyName(1, "1252905603_Arrow Right.png");
            // 
            // runAtStartUpCheckBox
            // 
            this.runAtStartUpCheckBox.AutoSize = true;
            this.runAtStartUpCheckBox.Location = new System.Drawing.Point(205, 16);
            this.runAtStartUpCheckBox.Name = "runAtStartUpCheckBox";
            this.runAtStartUpCheckBox.Size = new System.Drawing.Size(220, 19);
            this.runAtStartUpCheckBox.TabIndex = 14;
            this.runAtStartUpCheckBox.Text = "Run scheduler when system startup";
            this.runAtStartUpCheckBox.UseVisualStyleBackColor = true;
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.mainToolTip_Popup);
            // 
            // patrolSchDelBtn
            // 
            this.patrolSchDelBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources._1251432114_minus_white);
            this.patrolSchDelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolSchDelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolSchDelBtn.FlatAppearance.BorderSize = 0;
            this.patrolSchDelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolSchDelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolSchDelBtn.Location = new System.Drawing.Point(49, 4);
            this.patrolSchDelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolSchDelBtn.Name = "patrolSchDelBtn";
            this.patrolSchDelBtn.Size = new System.Drawing.Size(40, 40);
            this.patrolSchDelBtn.TabIndex = 12;
            this.patrolSchDelBtn.UseVisualStyleBackColor = true;
            this.patrolSchDelBtn.Click += new System.EventHandler(this.patrolSchDelBtn_Click);
            this.patrolSchDelBtn.EnabledChanged += new System.EventHandler(this.patrolSchDelBtn_EnabledChanged);
            // 
            // patrolScheduleStopBtn
            // 
            this.patrolScheduleStopBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("patrolScheduleStopBtn.BackgroundImage")));
            this.patrolScheduleStopBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleStopBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolScheduleStopBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleStopBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolScheduleStopBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolScheduleStopBtn.Location = new System.Drawing.Point(141, 4);
            this.patrolScheduleStopBtn.Name = "patrolScheduleStopBtn";
            this.patrolScheduleStopBtn.Size = new System.Drawing.Size(40, 40);
            this.patrolScheduleStopBtn.TabIndex = 9;
            this.patrolScheduleStopBtn.UseVisualStyleBackColor = true;
            this.patrolScheduleStopBtn.Click += new System.EventHandler(this.patrolScheduleStopBtn_Click);
            // 
            // patrolScheduleStartBtn
            // 
            this.patrolScheduleStartBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("patrolScheduleStartBtn.BackgroundImage")));
            this.patrolScheduleStartBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleStartBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.patrolScheduleStartBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleStartBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolScheduleStartBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolScheduleStartBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.patrolScheduleStartBtn.Location = new System.Drawing.Point(141, 4);
            this.patrolScheduleStartBtn.Name = "patrolScheduleStartBtn";
            this.patrolScheduleStartBtn.Size = new System.Drawing.Size(40, 40);
            this.patrolScheduleStartBtn.TabIndex = 8;
            this.patrolScheduleStartBtn.UseVisualStyleBackColor = true;
            this.patrolScheduleStartBtn.Click += new System.EventHandler(this.patrolScheduleStartBtn_Click);
            // 
            // patrolScheduleCancelBtn
            // 
            this.patrolScheduleCancelBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.patrolScheduleCancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleCancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolScheduleCancelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.patrolScheduleCancelBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleCancelBtn.Location = new System.Drawing.Point(558, 0);
            this.patrolScheduleCancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolScheduleCancelBtn.Name = "patrolScheduleCancelBtn";
            this.patrolScheduleCancelBtn.Size = new System.Drawing.Size(40, 44);
            this.patrolScheduleCancelBtn.TabIndex = 7;
            this.patrolScheduleCancelBtn.UseVisualStyleBackColor = true;
            this.patrolScheduleCancelBtn.Click += new System.EventHandler(this.patrolScheduleCancelBtn_Click);
            // 
            // patrolScheduleEditBtn
            // 
            this.patrolScheduleEditBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources._1253261550_edit);
            this.patrolScheduleEditBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleEditBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolScheduleEditBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleEditBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolScheduleEditBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolScheduleEditBtn.Location = new System.Drawing.Point(95, 4);
            this.patrolScheduleEditBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolScheduleEditBtn.Name = "patrolScheduleEditBtn";
            this.patrolScheduleEditBtn.Size = new System.Drawing.Size(40, 40);
            this.patrolScheduleEditBtn.TabIndex = 6;
            this.patrolScheduleEditBtn.UseVisualStyleBackColor = true;
            this.patrolScheduleEditBtn.Click += new System.EventHandler(this.patrolScheduleEditBtn_Click);
            this.patrolScheduleEditBtn.EnabledChanged += new System.EventHandler(this.patrolScheduleEditBtn_EnabledChanged);
            // 
            // patrolScheduleAddBtn
            // 
            this.patrolScheduleAddBtn.BackgroundImage = global::VV.Properties.Resources._1251432094_plus;
            this.patrolScheduleAddBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleAddBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolScheduleAddBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleAddBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolScheduleAddBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolScheduleAddBtn.Location = new System.Drawing.Point(3, 3);
            this.patrolScheduleAddBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolScheduleAddBtn.Name = "patrolScheduleAddBtn";
            this.patrolScheduleAddBtn.Size = new System.Drawing.Size(40, 40);
            this.patrolScheduleAddBtn.TabIndex = 4;
            this.patrolScheduleAddBtn.UseVisualStyleBackColor = true;
            this.patrolScheduleAddBtn.Click += new System.EventHandler(this.AddPatrolGroupBtn_Click);
            this.patrolScheduleAddBtn.EnabledChanged += new System.EventHandler(this.patrolScheduleAddBtn_EnabledChanged);
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.patrolWeeklyScheduleGraphCtrl, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.patrolScheduleTableListView, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.functionPanel, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 197F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(604, 620);
            this.mainTableLayoutPanel.TabIndex = 15;
            // 
            // patrolWeeklyScheduleGraphCtrl
            // 
            this.patrolWeeklyScheduleGraphCtrl.BackColor = System.Drawing.Color.Transparent;
            this.patrolWeeklyScheduleGraphCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.patrolWeeklyScheduleGraphCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patrolWeeklyScheduleGraphCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.patrolWeeklyScheduleGraphCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patrolWeeklyScheduleGraphCtrl.Location = new System.Drawing.Point(3, 4);
            this.patrolWeeklyScheduleGraphCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolWeeklyScheduleGraphCtrl.MinimumSize = new System.Drawing.Size(400, 300);
            this.patrolWeeklyScheduleGraphCtrl.Name = "patrolWeeklyScheduleGraphCtrl";
            this.patrolWeeklyScheduleGraphCtrl.Size = new System.Drawing.Size(598, 365);
            this.patrolWeeklyScheduleGraphCtrl.TabIndex = 13;
            this.patrolWeeklyScheduleGraphCtrl.DoubleClick += new System.EventHandler(this.patrolWeeklyScheduleGraphCtrl_DoubleClick);
            // 
            // functionPanel
            // 
            this.functionPanel.Controls.Add(this.patrolScheduleEditBtn);
            this.functionPanel.Controls.Add(this.runAtStartUpCheckBox);
            this.functionPanel.Controls.Add(this.patrolScheduleAddBtn);
            this.functionPanel.Controls.Add(this.patrolSchDelBtn);
            this.functionPanel.Controls.Add(this.patrolScheduleCancelBtn);
            this.functionPanel.Controls.Add(this.patrolScheduleStopBtn);
            this.functionPanel.Controls.Add(this.patrolScheduleStartBtn);
            this.functionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionPanel.Location = new System.Drawing.Point(3, 573);
            this.functionPanel.Name = "functionPanel";
            this.functionPanel.Size = new System.Drawing.Size(598, 44);
            this.functionPanel.TabIndex = 14;
            // 
            // PatrolScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 620);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Controls.Add(this.patrolCancelBtn);
            this.Controls.Add(this.patrolCfmBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "PatrolScheduleForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Patrol scheduler";
            this.Load += new System.EventHandler(this.PatrolSchedule_Load);
            this.Shown += new System.EventHandler(this.PatrolScheduleForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PatrolSchedule_FormClosing);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.functionPanel.ResumeLayout(false);
            this.functionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button patrolCfmBtn;
        private System.Windows.Forms.Button patrolCancelBtn;
        private System.Windows.Forms.Button patrolScheduleAddBtn;
        private System.Windows.Forms.ListView patrolScheduleTableListView;
        private System.Windows.Forms.Button patrolScheduleEditBtn;
        private System.Windows.Forms.Button patrolScheduleCancelBtn;
        private System.Windows.Forms.ColumnHeader avtiveNodeNoticCol;
        private System.Windows.Forms.ColumnHeader patrolDescCol;
        private System.Windows.Forms.ColumnHeader patrolWeekdayCol;
        private System.Windows.Forms.ColumnHeader patrolTimeCol;
        private System.Windows.Forms.Button patrolScheduleStartBtn;
        private System.Windows.Forms.Button patrolScheduleStopBtn;
        private System.Windows.Forms.Button patrolSchDelBtn;
        private WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl patrolWeeklyScheduleGraphCtrl;
        private System.Windows.Forms.CheckBox runAtStartUpCheckBox;
        private System.Windows.Forms.ColumnHeader patrolSequntialTimeCol;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Panel functionPanel;
        private System.Windows.Forms.ImageList statusImageList;
    }
}
