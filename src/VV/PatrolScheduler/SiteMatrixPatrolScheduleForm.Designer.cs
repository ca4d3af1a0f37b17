namespace VV.PatrolScheduler {
    using System;


    /// <summary>
    /// Designer supported class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms.Design", "17.0.0.0")]
    partial class SiteMatrixPatrolScheduleForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMatrixPatrolScheduleForm));
            this.patrolCfmBtn = new System.Windows.Forms.Button();
            this.patrolCancelBtn = new System.Windows.Forms.Button();
            this.patrolScheduleTableListView = new System.Windows.Forms.ListView();
            this.avtiveNodeNoticCol = new System.Windows.Forms.ColumnHeader();
            this.patrolDescCol = new System.Windows.Forms.ColumnHeader();
            this.patrolWeekdayCol = new System.Windows.Forms.ColumnHeader();
            this.patrolTimeCol = new System.Windows.Forms.ColumnHeader();
            this.patrolSequntialTimeCol = new System.Windows.Forms.ColumnHeader();
            this.statusImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.patrolSchDelBtn = new System.Windows.Forms.Button();
            this.patrolScheduleCancelBtn = new System.Windows.Forms.Button();
            this.patrolScheduleEditBtn = new System.Windows.Forms.Button();
            this.patrolScheduleAddBtn = new System.Windows.Forms.Button();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.functionPanel = new System.Windows.Forms.Panel();
            this.patrolWeeklyScheduleGraphCtrl = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl();
            this.monitorPanel = new System.Windows.Forms.Panel();
            this.siteMatrixNameLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.siteMatrixDataGridView = new System.Windows.Forms.DataGridView();
            this.siteMATRIXCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.siteMatrixPatrolStatus = new System.Windows.Forms.DataGridViewDisableButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.startAllPatrolBtn = new System.Windows.Forms.Button();
            this.showOnlineSMCheckBox = new System.Windows.Forms.CheckBox();
            this.mainTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.functionPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.siteMatrixDataGridView)).BeginInit();
            this.panel1.SuspendLayout();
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
            this.patrolScheduleTableListView.Location = new System.Drawing.Point(3, 511);
            this.patrolScheduleTableListView.Name = "patrolScheduleTableListView";
            this.patrolScheduleTableListView.Size = new System.Drawing.Size(522, 144);
            this.patrolScheduleTableListView.SmallImageList = this.statusImageList;
            this.patrolScheduleTableListView.TabIndex = 5;
            this.patrolScheduleTableListView.UseCompatibleStateImageBehavior = false;
            this.patrolScheduleTableListView.View = System.Windows.Forms.View.Details;
            this.patrolScheduleTableListView.Visible = false;
            this.patrolScheduleTableListView.Click += new System.EventHandler(this.patrolScheduleTableListView_Click);
            this.patrolScheduleTableListView.DoubleClick += new System.EventHandler(this.patrolScheduleTableListView_DoubleClick);
            // 
            // avtiveNodeNoticCol
            // 
            this.avtiveNodeNoticCol.Text = "";
            this.avtiveNodeNoticCol.Width = 27;
            // 
            // patrolDescCol
            // 
            this.patrolDescCol.Text = "Patrol";
            this.patrolDescCol.Width = 109;
            // 
            // patrolWeekdayCol
            // 
            this.patrolWeekdayCol.Text = "Weekday";
            this.patrolWeekdayCol.Width = 159;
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
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.mainToolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.mainToolTip_Popup);
            // 
            // patrolSchDelBtn
            // 
            this.patrolSchDelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("patrolSchDelBtn.BackgroundImage")));
            this.patrolSchDelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolSchDelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolSchDelBtn.FlatAppearance.BorderSize = 0;
            this.patrolSchDelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolSchDelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolSchDelBtn.Location = new System.Drawing.Point(46, -1);
            this.patrolSchDelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolSchDelBtn.Name = "patrolSchDelBtn";
            this.patrolSchDelBtn.Size = new System.Drawing.Size(40, 40);
            this.patrolSchDelBtn.TabIndex = 12;
            this.patrolSchDelBtn.UseVisualStyleBackColor = true;
            this.patrolSchDelBtn.Click += new System.EventHandler(this.patrolSchDelBtn_Click);
            this.patrolSchDelBtn.EnabledChanged += new System.EventHandler(this.patrolSchDelBtn_EnabledChanged);
            // 
            // patrolScheduleCancelBtn
            // 
            this.patrolScheduleCancelBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.patrolScheduleCancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleCancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolScheduleCancelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.patrolScheduleCancelBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleCancelBtn.Location = new System.Drawing.Point(215, 0);
            this.patrolScheduleCancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolScheduleCancelBtn.Name = "patrolScheduleCancelBtn";
            this.patrolScheduleCancelBtn.Size = new System.Drawing.Size(40, 38);
            this.patrolScheduleCancelBtn.TabIndex = 7;
            this.patrolScheduleCancelBtn.UseVisualStyleBackColor = true;
            this.patrolScheduleCancelBtn.Click += new System.EventHandler(this.patrolScheduleCancelBtn_Click);
            // 
            // patrolScheduleEditBtn
            // 
            this.patrolScheduleEditBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("patrolScheduleEditBtn.BackgroundImage")));
            this.patrolScheduleEditBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolScheduleEditBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.patrolScheduleEditBtn.FlatAppearance.BorderSize = 0;
            this.patrolScheduleEditBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.patrolScheduleEditBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.patrolScheduleEditBtn.Location = new System.Drawing.Point(92, -1);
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
            this.patrolScheduleAddBtn.Location = new System.Drawing.Point(0, -1);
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
            this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanel3, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.patrolScheduleTableListView, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.patrolWeeklyScheduleGraphCtrl, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.monitorPanel, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.siteMatrixNameLabel, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(253, 3);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 5;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(528, 708);
            this.mainTableLayoutPanel.TabIndex = 15;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.functionPanel, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 661);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(522, 44);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.patrolScheduleCancelBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(264, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 38);
            this.panel2.TabIndex = 0;
            // 
            // functionPanel
            // 
            this.functionPanel.Controls.Add(this.patrolScheduleEditBtn);
            this.functionPanel.Controls.Add(this.patrolScheduleAddBtn);
            this.functionPanel.Controls.Add(this.patrolSchDelBtn);
            this.functionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.functionPanel.Location = new System.Drawing.Point(3, 3);
            this.functionPanel.Name = "functionPanel";
            this.functionPanel.Size = new System.Drawing.Size(255, 38);
            this.functionPanel.TabIndex = 14;
            this.functionPanel.Visible = false;
            // 
            // patrolWeeklyScheduleGraphCtrl
            // 
            this.patrolWeeklyScheduleGraphCtrl.BackColor = System.Drawing.Color.Transparent;
            this.patrolWeeklyScheduleGraphCtrl.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.patrolWeeklyScheduleGraphCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.patrolWeeklyScheduleGraphCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patrolWeeklyScheduleGraphCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.patrolWeeklyScheduleGraphCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.patrolWeeklyScheduleGraphCtrl.Location = new System.Drawing.Point(3, 119);
            this.patrolWeeklyScheduleGraphCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolWeeklyScheduleGraphCtrl.MinimumSize = new System.Drawing.Size(400, 300);
            this.patrolWeeklyScheduleGraphCtrl.Name = "patrolWeeklyScheduleGraphCtrl";
            this.patrolWeeklyScheduleGraphCtrl.Size = new System.Drawing.Size(522, 385);
            this.patrolWeeklyScheduleGraphCtrl.TabIndex = 13;
            this.patrolWeeklyScheduleGraphCtrl.Visible = false;
            this.patrolWeeklyScheduleGraphCtrl.DoubleClick += new System.EventHandler(this.patrolWeeklyScheduleGraphCtrl_DoubleClick);
            // 
            // monitorPanel
            // 
            this.monitorPanel.Location = new System.Drawing.Point(3, 23);
            this.monitorPanel.Name = "monitorPanel";
            this.monitorPanel.Size = new System.Drawing.Size(445, 89);
            this.monitorPanel.TabIndex = 15;
            // 
            // siteMatrixNameLabel
            // 
            this.siteMatrixNameLabel.AutoSize = true;
            this.siteMatrixNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.siteMatrixNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteMatrixNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siteMatrixNameLabel.Location = new System.Drawing.Point(3, 0);
            this.siteMatrixNameLabel.Name = "siteMatrixNameLabel";
            this.siteMatrixNameLabel.Size = new System.Drawing.Size(522, 20);
            this.siteMatrixNameLabel.TabIndex = 16;
            this.siteMatrixNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.mainTableLayoutPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 714);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.siteMatrixDataGridView, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.73941F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.26059F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(244, 708);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // siteMatrixDataGridView
            // 
            this.siteMatrixDataGridView.AllowUserToAddRows = false;
            this.siteMatrixDataGridView.AllowUserToDeleteRows = false;
            this.siteMatrixDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.siteMatrixDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.siteMATRIXCol,
            this.siteMatrixPatrolStatus});
            this.siteMatrixDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteMatrixDataGridView.Location = new System.Drawing.Point(3, 3);
            this.siteMatrixDataGridView.MultiSelect = false;
            this.siteMatrixDataGridView.Name = "siteMatrixDataGridView";
            this.siteMatrixDataGridView.ReadOnly = true;
            this.siteMatrixDataGridView.RowHeadersVisible = false;
            this.siteMatrixDataGridView.RowTemplate.Height = 24;
            this.siteMatrixDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.siteMatrixDataGridView.Size = new System.Drawing.Size(238, 629);
            this.siteMatrixDataGridView.TabIndex = 17;
            this.siteMatrixDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.siteMatrixDataGridView_CellClick);
            // 
            // siteMATRIXCol
            // 
            this.siteMATRIXCol.HeaderText = "siteMATRIX";
            this.siteMATRIXCol.Name = "siteMATRIXCol";
            this.siteMATRIXCol.ReadOnly = true;
            this.siteMATRIXCol.Width = 130;
            // 
            // siteMatrixPatrolStatus
            // 
            this.siteMatrixPatrolStatus.HeaderText = "Status";
            this.siteMatrixPatrolStatus.Name = "siteMatrixPatrolStatus";
            this.siteMatrixPatrolStatus.ReadOnly = true;
            this.siteMatrixPatrolStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.siteMatrixPatrolStatus.Width = 50;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.startAllPatrolBtn);
            this.panel1.Controls.Add(this.showOnlineSMCheckBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 638);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 67);
            this.panel1.TabIndex = 18;
            // 
            // startAllPatrolBtn
            // 
            this.startAllPatrolBtn.Enabled = false;
            this.startAllPatrolBtn.Location = new System.Drawing.Point(6, 34);
            this.startAllPatrolBtn.Name = "startAllPatrolBtn";
            this.startAllPatrolBtn.Size = new System.Drawing.Size(229, 33);
            this.startAllPatrolBtn.TabIndex = 1;
            this.startAllPatrolBtn.Text = "Start all";
            this.startAllPatrolBtn.UseVisualStyleBackColor = true;
            this.startAllPatrolBtn.Click += new System.EventHandler(this.startAllPatrolBtn_Click);
            // 
            // showOnlineSMCheckBox
            // 
            this.showOnlineSMCheckBox.AutoEllipsis = true;
            this.showOnlineSMCheckBox.Location = new System.Drawing.Point(6, 9);
            this.showOnlineSMCheckBox.Name = "showOnlineSMCheckBox";
            this.showOnlineSMCheckBox.Size = new System.Drawing.Size(229, 19);
            this.showOnlineSMCheckBox.TabIndex = 0;
            this.showOnlineSMCheckBox.Text = "Show online siteMATRIX only";
            this.showOnlineSMCheckBox.UseVisualStyleBackColor = true;
            this.showOnlineSMCheckBox.Click += new System.EventHandler(this.showOnlineSMCheckBox_Click);
            // 
            // SiteMatrixPatrolScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 714);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.patrolCancelBtn);
            this.Controls.Add(this.patrolCfmBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "SiteMatrixPatrolScheduleForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "siteMATRIX patrol scheduler";
            this.Load += new System.EventHandler(this.PatrolSchedule_Load);
            this.Shown += new System.EventHandler(this.PatrolScheduleForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PatrolSchedule_FormClosing);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.functionPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.siteMatrixDataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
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
        private System.Windows.Forms.Button patrolSchDelBtn;
        private WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl patrolWeeklyScheduleGraphCtrl;
        private System.Windows.Forms.ColumnHeader patrolSequntialTimeCol;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Panel functionPanel;
        private System.Windows.Forms.ImageList statusImageList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel monitorPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataGridView siteMatrixDataGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button startAllPatrolBtn;
        private System.Windows.Forms.CheckBox showOnlineSMCheckBox;
        private System.Windows.Forms.Label siteMatrixNameLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn siteMATRIXCol;
        private System.Windows.Forms.DataGridViewDisableButtonColumn siteMatrixPatrolStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel2;
    }
}
