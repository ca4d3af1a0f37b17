namespace VV
{
	partial class RemoteDataSearchCtrl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableLayoutPanelSearchMain = new System.Windows.Forms.TableLayoutPanel();
			this.panelSearchSelection = new System.Windows.Forms.Panel();
			this.btnVideoCommentPreset6 = new System.Windows.Forms.Button();
			this.btnSearchCamClear = new System.Windows.Forms.Button();
			this.btnVideoCommentPreset5 = new System.Windows.Forms.Button();
			this.btnVideoCommentPreset4 = new System.Windows.Forms.Button();
			this.btnVideoCommentPreset3 = new System.Windows.Forms.Button();
			this.btnVideoCommentPreset2 = new System.Windows.Forms.Button();
			this.btnVideoCommentPreset1 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.radioButtonVideoComment = new System.Windows.Forms.RadioButton();
			this.radioButtonPOS = new System.Windows.Forms.RadioButton();
			this.btnSearchCameraAll = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.panelSearchCameraSelection = new System.Windows.Forms.Panel();
			this.tableLayoutPanelSearchCamSelection = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanelSearchCamSelection = new System.Windows.Forms.FlowLayoutPanel();
			this.wholeWordChkBox = new System.Windows.Forms.CheckBox();
			this.caseSensitiveChkBox = new System.Windows.Forms.CheckBox();
			this.comboBoxSearchKeyword = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.dateTimePickerSearchEndDateTime = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerSearchStartDateTime = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.tableLayoutPanelForResult = new System.Windows.Forms.TableLayoutPanel();
			this.reportListView = new SortableListView();
			this.timecolumnHeader = new System.Windows.Forms.ColumnHeader();
			this.cameraColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.DesColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.panelSearchResult = new System.Windows.Forms.Panel();
			this.btnPlayback = new System.Windows.Forms.Button();
			this.progressBarSearchResult = new System.Windows.Forms.ProgressBar();
			this.label11 = new System.Windows.Forms.Label();
			this.toolTipVideoCommentPreset = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanelSearchMain.SuspendLayout();
			this.panelSearchSelection.SuspendLayout();
			this.panelSearchCameraSelection.SuspendLayout();
			this.tableLayoutPanelSearchCamSelection.SuspendLayout();
			this.tableLayoutPanelForResult.SuspendLayout();
			this.panelSearchResult.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelSearchMain
			// 
			this.tableLayoutPanelSearchMain.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanelSearchMain.ColumnCount = 1;
			this.tableLayoutPanelSearchMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 779F));
			this.tableLayoutPanelSearchMain.Controls.Add(this.panelSearchSelection, 0, 0);
			this.tableLayoutPanelSearchMain.Controls.Add(this.tableLayoutPanelForResult, 0, 1);
			this.tableLayoutPanelSearchMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSearchMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelSearchMain.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelSearchMain.Name = "tableLayoutPanelSearchMain";
			this.tableLayoutPanelSearchMain.RowCount = 2;
			this.tableLayoutPanelSearchMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 255F));
			this.tableLayoutPanelSearchMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearchMain.Size = new System.Drawing.Size(763, 435);
			this.tableLayoutPanelSearchMain.TabIndex = 1;
			// 
			// panelSearchSelection
			// 
			this.panelSearchSelection.BackColor = System.Drawing.Color.Transparent;
			this.panelSearchSelection.Controls.Add(this.btnVideoCommentPreset6);
			this.panelSearchSelection.Controls.Add(this.btnSearchCamClear);
			this.panelSearchSelection.Controls.Add(this.btnVideoCommentPreset5);
			this.panelSearchSelection.Controls.Add(this.btnVideoCommentPreset4);
			this.panelSearchSelection.Controls.Add(this.btnVideoCommentPreset3);
			this.panelSearchSelection.Controls.Add(this.btnVideoCommentPreset2);
			this.panelSearchSelection.Controls.Add(this.btnVideoCommentPreset1);
			this.panelSearchSelection.Controls.Add(this.label9);
			this.panelSearchSelection.Controls.Add(this.radioButtonVideoComment);
			this.panelSearchSelection.Controls.Add(this.radioButtonPOS);
			this.panelSearchSelection.Controls.Add(this.btnSearchCameraAll);
			this.panelSearchSelection.Controls.Add(this.btnSearch);
			this.panelSearchSelection.Controls.Add(this.label10);
			this.panelSearchSelection.Controls.Add(this.panelSearchCameraSelection);
			this.panelSearchSelection.Controls.Add(this.wholeWordChkBox);
			this.panelSearchSelection.Controls.Add(this.caseSensitiveChkBox);
			this.panelSearchSelection.Controls.Add(this.comboBoxSearchKeyword);
			this.panelSearchSelection.Controls.Add(this.label8);
			this.panelSearchSelection.Controls.Add(this.dateTimePickerSearchEndDateTime);
			this.panelSearchSelection.Controls.Add(this.dateTimePickerSearchStartDateTime);
			this.panelSearchSelection.Controls.Add(this.label7);
			this.panelSearchSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSearchSelection.Location = new System.Drawing.Point(0, 0);
			this.panelSearchSelection.Margin = new System.Windows.Forms.Padding(0);
			this.panelSearchSelection.Name = "panelSearchSelection";
			this.panelSearchSelection.Size = new System.Drawing.Size(779, 255);
			this.panelSearchSelection.TabIndex = 0;
			// 
			// btnVideoCommentPreset6
			// 
			this.btnVideoCommentPreset6.Location = new System.Drawing.Point(213, 92);
			this.btnVideoCommentPreset6.Name = "btnVideoCommentPreset6";
			this.btnVideoCommentPreset6.Size = new System.Drawing.Size(20, 20);
			this.btnVideoCommentPreset6.TabIndex = 28;
			this.btnVideoCommentPreset6.Text = "6";
			this.btnVideoCommentPreset6.UseVisualStyleBackColor = true;
			this.btnVideoCommentPreset6.Visible = false;
			this.btnVideoCommentPreset6.Click += new System.EventHandler(this.btnVideoCommentPreset1_Click);
			// 
			// btnSearchCamClear
			// 
			this.btnSearchCamClear.Location = new System.Drawing.Point(377, 24);
			this.btnSearchCamClear.Name = "btnSearchCamClear";
			this.btnSearchCamClear.Size = new System.Drawing.Size(57, 23);
			this.btnSearchCamClear.TabIndex = 27;
			this.btnSearchCamClear.Text = "Clear";
			this.btnSearchCamClear.UseVisualStyleBackColor = true;
			this.btnSearchCamClear.Click += new System.EventHandler(this.btnSearchCamClear_Click);
			// 
			// btnVideoCommentPreset5
			// 
			this.btnVideoCommentPreset5.Location = new System.Drawing.Point(191, 92);
			this.btnVideoCommentPreset5.Name = "btnVideoCommentPreset5";
			this.btnVideoCommentPreset5.Size = new System.Drawing.Size(20, 20);
			this.btnVideoCommentPreset5.TabIndex = 26;
			this.btnVideoCommentPreset5.Text = "5";
			this.btnVideoCommentPreset5.UseVisualStyleBackColor = true;
			this.btnVideoCommentPreset5.Visible = false;
			this.btnVideoCommentPreset5.Click += new System.EventHandler(this.btnVideoCommentPreset1_Click);
			// 
			// btnVideoCommentPreset4
			// 
			this.btnVideoCommentPreset4.Location = new System.Drawing.Point(169, 92);
			this.btnVideoCommentPreset4.Name = "btnVideoCommentPreset4";
			this.btnVideoCommentPreset4.Size = new System.Drawing.Size(20, 20);
			this.btnVideoCommentPreset4.TabIndex = 25;
			this.btnVideoCommentPreset4.Text = "4";
			this.btnVideoCommentPreset4.UseVisualStyleBackColor = true;
			this.btnVideoCommentPreset4.Visible = false;
			this.btnVideoCommentPreset4.Click += new System.EventHandler(this.btnVideoCommentPreset1_Click);
			// 
			// btnVideoCommentPreset3
			// 
			this.btnVideoCommentPreset3.Location = new System.Drawing.Point(213, 71);
			this.btnVideoCommentPreset3.Name = "btnVideoCommentPreset3";
			this.btnVideoCommentPreset3.Size = new System.Drawing.Size(20, 20);
			this.btnVideoCommentPreset3.TabIndex = 24;
			this.btnVideoCommentPreset3.Text = "3";
			this.btnVideoCommentPreset3.UseVisualStyleBackColor = true;
			this.btnVideoCommentPreset3.Visible = false;
			this.btnVideoCommentPreset3.Click += new System.EventHandler(this.btnVideoCommentPreset1_Click);
			// 
			// btnVideoCommentPreset2
			// 
			this.btnVideoCommentPreset2.Location = new System.Drawing.Point(191, 71);
			this.btnVideoCommentPreset2.Name = "btnVideoCommentPreset2";
			this.btnVideoCommentPreset2.Size = new System.Drawing.Size(20, 20);
			this.btnVideoCommentPreset2.TabIndex = 23;
			this.btnVideoCommentPreset2.Text = "2";
			this.btnVideoCommentPreset2.UseVisualStyleBackColor = true;
			this.btnVideoCommentPreset2.Visible = false;
			this.btnVideoCommentPreset2.Click += new System.EventHandler(this.btnVideoCommentPreset1_Click);
			// 
			// btnVideoCommentPreset1
			// 
			this.btnVideoCommentPreset1.Location = new System.Drawing.Point(169, 71);
			this.btnVideoCommentPreset1.Name = "btnVideoCommentPreset1";
			this.btnVideoCommentPreset1.Size = new System.Drawing.Size(20, 20);
			this.btnVideoCommentPreset1.TabIndex = 22;
			this.btnVideoCommentPreset1.Text = "1";
			this.btnVideoCommentPreset1.UseVisualStyleBackColor = true;
			this.btnVideoCommentPreset1.Visible = false;
			this.btnVideoCommentPreset1.Click += new System.EventHandler(this.btnVideoCommentPreset1_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(240, 29);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 15);
			this.label9.TabIndex = 16;
			this.label9.Text = "Cameras:";
			// 
			// radioButtonVideoComment
			// 
			this.radioButtonVideoComment.AutoSize = true;
			this.radioButtonVideoComment.Location = new System.Drawing.Point(135, 27);
			this.radioButtonVideoComment.Name = "radioButtonVideoComment";
			this.radioButtonVideoComment.Size = new System.Drawing.Size(98, 17);
			this.radioButtonVideoComment.TabIndex = 21;
			this.radioButtonVideoComment.Text = "Video comment";
			this.radioButtonVideoComment.UseVisualStyleBackColor = true;
			this.radioButtonVideoComment.CheckedChanged += new System.EventHandler(this.radioButtonVideoComment_CheckedChanged);
			// 
			// radioButtonPOS
			// 
			this.radioButtonPOS.AutoSize = true;
			this.radioButtonPOS.Checked = true;
			this.radioButtonPOS.Location = new System.Drawing.Point(82, 27);
			this.radioButtonPOS.Name = "radioButtonPOS";
			this.radioButtonPOS.Size = new System.Drawing.Size(47, 17);
			this.radioButtonPOS.TabIndex = 20;
			this.radioButtonPOS.TabStop = true;
			this.radioButtonPOS.Text = "POS";
			this.radioButtonPOS.UseVisualStyleBackColor = true;
			// 
			// btnSearchCameraAll
			// 
			this.btnSearchCameraAll.Location = new System.Drawing.Point(314, 24);
			this.btnSearchCameraAll.Name = "btnSearchCameraAll";
			this.btnSearchCameraAll.Size = new System.Drawing.Size(57, 23);
			this.btnSearchCameraAll.TabIndex = 19;
			this.btnSearchCameraAll.Text = "All";
			this.btnSearchCameraAll.UseVisualStyleBackColor = true;
			this.btnSearchCameraAll.Click += new System.EventHandler(this.btnSearchCameraAll_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(5, 115);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(228, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label10.Location = new System.Drawing.Point(283, 5);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(11, 13);
			this.label10.TabIndex = 18;
			this.label10.Text = "-";
			// 
			// panelSearchCameraSelection
			// 
			this.panelSearchCameraSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelSearchCameraSelection.Controls.Add(this.tableLayoutPanelSearchCamSelection);
			this.panelSearchCameraSelection.Location = new System.Drawing.Point(243, 47);
			this.panelSearchCameraSelection.Name = "panelSearchCameraSelection";
			this.panelSearchCameraSelection.Size = new System.Drawing.Size(517, 197);
			this.panelSearchCameraSelection.TabIndex = 17;
			// 
			// tableLayoutPanelSearchCamSelection
			// 
			this.tableLayoutPanelSearchCamSelection.BackColor = System.Drawing.SystemColors.Window;
			this.tableLayoutPanelSearchCamSelection.ColumnCount = 1;
			this.tableLayoutPanelSearchCamSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearchCamSelection.Controls.Add(this.flowLayoutPanelSearchCamSelection, 0, 1);
			this.tableLayoutPanelSearchCamSelection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSearchCamSelection.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelSearchCamSelection.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelSearchCamSelection.Name = "tableLayoutPanelSearchCamSelection";
			this.tableLayoutPanelSearchCamSelection.RowCount = 2;
			this.tableLayoutPanelSearchCamSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanelSearchCamSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearchCamSelection.Size = new System.Drawing.Size(517, 197);
			this.tableLayoutPanelSearchCamSelection.TabIndex = 0;
			// 
			// flowLayoutPanelSearchCamSelection
			// 
			this.flowLayoutPanelSearchCamSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanelSearchCamSelection.AutoScroll = true;
			this.flowLayoutPanelSearchCamSelection.AutoSize = true;
			this.flowLayoutPanelSearchCamSelection.BackColor = System.Drawing.SystemColors.Window;
			this.flowLayoutPanelSearchCamSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.flowLayoutPanelSearchCamSelection.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelSearchCamSelection.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanelSearchCamSelection.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanelSearchCamSelection.Name = "flowLayoutPanelSearchCamSelection";
			this.flowLayoutPanelSearchCamSelection.Size = new System.Drawing.Size(517, 197);
			this.flowLayoutPanelSearchCamSelection.TabIndex = 1;
			// 
			// wholeWordChkBox
			// 
			this.wholeWordChkBox.AutoSize = true;
			this.wholeWordChkBox.Location = new System.Drawing.Point(7, 92);
			this.wholeWordChkBox.Name = "wholeWordChkBox";
			this.wholeWordChkBox.Size = new System.Drawing.Size(135, 17);
			this.wholeWordChkBox.TabIndex = 15;
			this.wholeWordChkBox.Text = "Match with whole word";
			this.wholeWordChkBox.UseVisualStyleBackColor = true;
			// 
			// caseSensitiveChkBox
			// 
			this.caseSensitiveChkBox.AutoSize = true;
			this.caseSensitiveChkBox.Location = new System.Drawing.Point(7, 74);
			this.caseSensitiveChkBox.Name = "caseSensitiveChkBox";
			this.caseSensitiveChkBox.Size = new System.Drawing.Size(148, 17);
			this.caseSensitiveChkBox.TabIndex = 14;
			this.caseSensitiveChkBox.Text = "Match with alphabet case";
			this.caseSensitiveChkBox.UseVisualStyleBackColor = true;
			// 
			// comboBoxSearchKeyword
			// 
			this.comboBoxSearchKeyword.FormattingEnabled = true;
			this.comboBoxSearchKeyword.Location = new System.Drawing.Point(6, 45);
			this.comboBoxSearchKeyword.Name = "comboBoxSearchKeyword";
			this.comboBoxSearchKeyword.Size = new System.Drawing.Size(227, 21);
			this.comboBoxSearchKeyword.TabIndex = 13;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(4, 27);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 15);
			this.label8.TabIndex = 12;
			this.label8.Text = "Keywords:";
			// 
			// dateTimePickerSearchEndDateTime
			// 
			this.dateTimePickerSearchEndDateTime.CustomFormat = "dd/MM/yyyy HH:mm:ss";
			this.dateTimePickerSearchEndDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerSearchEndDateTime.Location = new System.Drawing.Point(300, 1);
			this.dateTimePickerSearchEndDateTime.Name = "dateTimePickerSearchEndDateTime";
			this.dateTimePickerSearchEndDateTime.Size = new System.Drawing.Size(153, 20);
			this.dateTimePickerSearchEndDateTime.TabIndex = 11;
			// 
			// dateTimePickerSearchStartDateTime
			// 
			this.dateTimePickerSearchStartDateTime.CustomFormat = "dd/MM/yyyy HH:mm:ss";
			this.dateTimePickerSearchStartDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerSearchStartDateTime.Location = new System.Drawing.Point(124, 1);
			this.dateTimePickerSearchStartDateTime.Name = "dateTimePickerSearchStartDateTime";
			this.dateTimePickerSearchStartDateTime.Size = new System.Drawing.Size(153, 20);
			this.dateTimePickerSearchStartDateTime.TabIndex = 10;
			this.dateTimePickerSearchStartDateTime.ValueChanged += new System.EventHandler(this.dateTimePickerSearchStartDateTime_ValueChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(4, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 15);
			this.label7.TabIndex = 9;
			this.label7.Text = "Search datetime:";
			// 
			// tableLayoutPanelForResult
			// 
			this.tableLayoutPanelForResult.ColumnCount = 1;
			this.tableLayoutPanelForResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelForResult.Controls.Add(this.reportListView, 0, 1);
			this.tableLayoutPanelForResult.Controls.Add(this.panelSearchResult, 0, 0);
			this.tableLayoutPanelForResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelForResult.Location = new System.Drawing.Point(0, 255);
			this.tableLayoutPanelForResult.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanelForResult.Name = "tableLayoutPanelForResult";
			this.tableLayoutPanelForResult.RowCount = 2;
			this.tableLayoutPanelForResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanelForResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelForResult.Size = new System.Drawing.Size(779, 180);
			this.tableLayoutPanelForResult.TabIndex = 1;
			// 
			// reportListView
			// 
			this.reportListView.AllowColumnReorder = true;
			this.reportListView.BackColor = System.Drawing.Color.White;
			this.reportListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.reportListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.timecolumnHeader,
			this.cameraColumnHeader,
			this.DesColumnHeader});
			this.reportListView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.reportListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportListView.FullRowSelect = true;
			this.reportListView.GridLines = true;
			this.reportListView.HoverSelection = true;
			this.reportListView.Location = new System.Drawing.Point(0, 28);
			this.reportListView.Margin = new System.Windows.Forms.Padding(0);
			this.reportListView.MultiSelect = false;
			this.reportListView.Name = "reportListView";
			this.reportListView.ShowItemToolTips = true;
			this.reportListView.Size = new System.Drawing.Size(779, 152);
			this.reportListView.SortColumn = -1;
			this.reportListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.reportListView.TabIndex = 18;
			this.reportListView.UseCompatibleStateImageBehavior = false;
			this.reportListView.View = System.Windows.Forms.View.Details;
			this.reportListView.DoubleClick += new System.EventHandler(this.reportListView_DoubleClick);
			// 
			// timecolumnHeader
			// 
			this.timecolumnHeader.Text = "Start time";
			this.timecolumnHeader.Width = 81;
			// 
			// cameraColumnHeader
			// 
			this.cameraColumnHeader.Text = "Camera";
			this.cameraColumnHeader.Width = 90;
			// 
			// DesColumnHeader
			// 
			this.DesColumnHeader.Text = "Description";
			this.DesColumnHeader.Width = 249;
			// 
			// panelSearchResult
			// 
			this.panelSearchResult.Controls.Add(this.btnPlayback);
			this.panelSearchResult.Controls.Add(this.progressBarSearchResult);
			this.panelSearchResult.Controls.Add(this.label11);
			this.panelSearchResult.Location = new System.Drawing.Point(0, 0);
			this.panelSearchResult.Margin = new System.Windows.Forms.Padding(0);
			this.panelSearchResult.Name = "panelSearchResult";
			this.panelSearchResult.Size = new System.Drawing.Size(346, 28);
			this.panelSearchResult.TabIndex = 19;
			// 
			// btnPlayback
			// 
			this.btnPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnPlayback.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPlayback.Location = new System.Drawing.Point(45, 0);
			this.btnPlayback.Name = "btnPlayback";
			this.btnPlayback.Size = new System.Drawing.Size(301, 28);
			this.btnPlayback.TabIndex = 19;
			this.btnPlayback.Text = "Click to playback";
			this.btnPlayback.UseVisualStyleBackColor = true;
			this.btnPlayback.Visible = false;
			this.btnPlayback.Click += new System.EventHandler(this.btnPlayback_Click);
			// 
			// progressBarSearchResult
			// 
			this.progressBarSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressBarSearchResult.Location = new System.Drawing.Point(45, 0);
			this.progressBarSearchResult.Name = "progressBarSearchResult";
			this.progressBarSearchResult.Size = new System.Drawing.Size(301, 28);
			this.progressBarSearchResult.TabIndex = 18;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Dock = System.Windows.Forms.DockStyle.Left;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.Blue;
			this.label11.Location = new System.Drawing.Point(0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(45, 15);
			this.label11.TabIndex = 17;
			this.label11.Text = "Result:";
			// 
			// RemoteDataSearchCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.tableLayoutPanelSearchMain);
			this.Name = "RemoteDataSearchCtrl";
			this.Size = new System.Drawing.Size(763, 435);
			this.VisibleChanged += new System.EventHandler(this.RemoteDataSearchCtrl_VisibleChanged);
			this.tableLayoutPanelSearchMain.ResumeLayout(false);
			this.panelSearchSelection.ResumeLayout(false);
			this.panelSearchSelection.PerformLayout();
			this.panelSearchCameraSelection.ResumeLayout(false);
			this.tableLayoutPanelSearchCamSelection.ResumeLayout(false);
			this.tableLayoutPanelSearchCamSelection.PerformLayout();
			this.tableLayoutPanelForResult.ResumeLayout(false);
			this.panelSearchResult.ResumeLayout(false);
			this.panelSearchResult.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearchMain;
		private System.Windows.Forms.Panel panelSearchSelection;
		private System.Windows.Forms.Button btnSearchCameraAll;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panelSearchCameraSelection;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearchCamSelection;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSearchCamSelection;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox wholeWordChkBox;
		private System.Windows.Forms.CheckBox caseSensitiveChkBox;
		private System.Windows.Forms.ComboBox comboBoxSearchKeyword;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DateTimePicker dateTimePickerSearchEndDateTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerSearchStartDateTime;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelForResult;
		private SortableListView reportListView;
		private System.Windows.Forms.Panel panelSearchResult;
		private System.Windows.Forms.ProgressBar progressBarSearchResult;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ColumnHeader timecolumnHeader;
		private System.Windows.Forms.ColumnHeader cameraColumnHeader;
		private System.Windows.Forms.ColumnHeader DesColumnHeader;
		private System.Windows.Forms.RadioButton radioButtonVideoComment;
		private System.Windows.Forms.RadioButton radioButtonPOS;
		private System.Windows.Forms.Button btnVideoCommentPreset5;
		private System.Windows.Forms.Button btnVideoCommentPreset4;
		private System.Windows.Forms.Button btnVideoCommentPreset3;
		private System.Windows.Forms.Button btnVideoCommentPreset2;
		private System.Windows.Forms.Button btnVideoCommentPreset1;
		private System.Windows.Forms.ToolTip toolTipVideoCommentPreset;
		private System.Windows.Forms.Button btnSearchCamClear;
		private System.Windows.Forms.Button btnVideoCommentPreset6;
		private System.Windows.Forms.Button btnPlayback;
	}
}
