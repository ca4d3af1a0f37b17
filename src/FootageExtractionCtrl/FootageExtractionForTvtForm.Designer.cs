namespace FootageExtractionCtrl
{
    partial class FootageExtractionForTvtForm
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
            GlacialComponents.Controls.GLColumn glColumn1 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn2 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn3 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn4 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn5 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn6 = new GlacialComponents.Controls.GLColumn();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.btnStartExtraction = new System.Windows.Forms.Button();
            this.btnDelectSelectedExtraction = new System.Windows.Forms.Button();
            this.btnDeleteAllExtraction = new System.Windows.Forms.Button();
            this.btnStopExtraction = new System.Windows.Forms.Button();
            this.groupBoxExtractionList = new System.Windows.Forms.GroupBox();
            this.glacialListExtractionList = new GlacialComponents.Controls.GlacialList();
            this.tableLayoutPanelSearch = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelRecLog = new System.Windows.Forms.TableLayoutPanel();
            this.listViewRecLog = new System.Windows.Forms.ListView();
            this.columnHeaderSelection = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderCamIdx = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderStartTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderEndTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.progressBarLoadingRecLog = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAddRecLog = new System.Windows.Forms.Button();
            this.btnDeselectAllRecLog = new System.Windows.Forms.Button();
            this.btnSelectAllRecLog = new System.Windows.Forms.Button();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.btnDeselectAllCam = new System.Windows.Forms.Button();
            this.btnBrosweBackupPath = new System.Windows.Forms.Button();
            this.textBoxBackupPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelectAllCam = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panelCamList = new System.Windows.Forms.Panel();
            this.lblCameras = new System.Windows.Forms.Label();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.groupBoxExtractionList.SuspendLayout();
            this.tableLayoutPanelSearch.SuspendLayout();
            this.tableLayoutPanelRecLog.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelControl, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxExtractionList, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSearch, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 355F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1046, 727);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.btnStartExtraction);
            this.panelControl.Controls.Add(this.btnDelectSelectedExtraction);
            this.panelControl.Controls.Add(this.btnDeleteAllExtraction);
            this.panelControl.Controls.Add(this.btnStopExtraction);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 677);
            this.panelControl.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(1046, 50);
            this.panelControl.TabIndex = 7;
            // 
            // btnStartExtraction
            // 
            this.btnStartExtraction.Location = new System.Drawing.Point(6, 3);
            this.btnStartExtraction.Name = "btnStartExtraction";
            this.btnStartExtraction.Size = new System.Drawing.Size(108, 40);
            this.btnStartExtraction.TabIndex = 9;
            this.btnStartExtraction.Text = "Start extraction";
            this.btnStartExtraction.UseVisualStyleBackColor = true;
            this.btnStartExtraction.Click += new System.EventHandler(this.btnStartExtraction_Click);
            // 
            // btnDelectSelectedExtraction
            // 
            this.btnDelectSelectedExtraction.Location = new System.Drawing.Point(345, 3);
            this.btnDelectSelectedExtraction.Name = "btnDelectSelectedExtraction";
            this.btnDelectSelectedExtraction.Size = new System.Drawing.Size(141, 40);
            this.btnDelectSelectedExtraction.TabIndex = 8;
            this.btnDelectSelectedExtraction.Text = "Delete selected extraction";
            this.btnDelectSelectedExtraction.UseVisualStyleBackColor = true;
            this.btnDelectSelectedExtraction.Click += new System.EventHandler(this.btnDelectSelectedExtraction_Click);
            // 
            // btnDeleteAllExtraction
            // 
            this.btnDeleteAllExtraction.Location = new System.Drawing.Point(232, 3);
            this.btnDeleteAllExtraction.Name = "btnDeleteAllExtraction";
            this.btnDeleteAllExtraction.Size = new System.Drawing.Size(108, 40);
            this.btnDeleteAllExtraction.TabIndex = 7;
            this.btnDeleteAllExtraction.Text = "Delete all";
            this.btnDeleteAllExtraction.UseVisualStyleBackColor = true;
            this.btnDeleteAllExtraction.Click += new System.EventHandler(this.btnDeleteAllExtraction_Click);
            // 
            // btnStopExtraction
            // 
            this.btnStopExtraction.Location = new System.Drawing.Point(119, 3);
            this.btnStopExtraction.Name = "btnStopExtraction";
            this.btnStopExtraction.Size = new System.Drawing.Size(108, 40);
            this.btnStopExtraction.TabIndex = 6;
            this.btnStopExtraction.Text = "Stop extraction";
            this.btnStopExtraction.UseVisualStyleBackColor = true;
            this.btnStopExtraction.Click += new System.EventHandler(this.btnStopExtraction_Click);
            // 
            // groupBoxExtractionList
            // 
            this.groupBoxExtractionList.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxExtractionList.Controls.Add(this.glacialListExtractionList);
            this.groupBoxExtractionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExtractionList.Location = new System.Drawing.Point(3, 358);
            this.groupBoxExtractionList.Name = "groupBoxExtractionList";
            this.groupBoxExtractionList.Size = new System.Drawing.Size(1040, 316);
            this.groupBoxExtractionList.TabIndex = 2;
            this.groupBoxExtractionList.TabStop = false;
            this.groupBoxExtractionList.Text = "Extraction list:";
            // 
            // glacialListExtractionList
            // 
            this.glacialListExtractionList.AllowColumnResize = true;
            this.glacialListExtractionList.AllowMultiselect = false;
            this.glacialListExtractionList.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.glacialListExtractionList.AlternatingColors = false;
            this.glacialListExtractionList.AutoHeight = false;
            this.glacialListExtractionList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.glacialListExtractionList.BackgroundStretchToFit = true;
            glColumn1.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn1.CheckBoxes = false;
            glColumn1.ImageIndex = -1;
            glColumn1.Name = "ColumnStartTime";
            glColumn1.NumericSort = false;
            glColumn1.Text = "Start time";
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn1.Width = 125;
            glColumn2.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn2.CheckBoxes = false;
            glColumn2.ImageIndex = -1;
            glColumn2.Name = "ColumnEndTime";
            glColumn2.NumericSort = false;
            glColumn2.Text = "End time";
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn2.Width = 125;
            glColumn3.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn3.CheckBoxes = false;
            glColumn3.ImageIndex = -1;
            glColumn3.Name = "ColumnCamList";
            glColumn3.NumericSort = false;
            glColumn3.Text = "Camera";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn3.Width = 60;
            glColumn4.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn4.CheckBoxes = false;
            glColumn4.ImageIndex = -1;
            glColumn4.Name = "ColumnOverallProgress";
            glColumn4.NumericSort = false;
            glColumn4.Text = "Total Progress";
            glColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn4.Width = 90;
            glColumn5.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn5.CheckBoxes = false;
            glColumn5.ImageIndex = -1;
            glColumn5.Name = "ColumnStatus";
            glColumn5.NumericSort = false;
            glColumn5.Text = "Status";
            glColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn5.Width = 350;
            glColumn6.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn6.CheckBoxes = false;
            glColumn6.ImageIndex = -1;
            glColumn6.Name = "ColumnOpen";
            glColumn6.NumericSort = false;
            glColumn6.Text = "Open";
            glColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn6.Width = 100;
            this.glacialListExtractionList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            glColumn1,
            glColumn2,
            glColumn3,
            glColumn4,
            glColumn5,
            glColumn6});
            this.glacialListExtractionList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.glacialListExtractionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glacialListExtractionList.FullRowSelect = true;
            this.glacialListExtractionList.GridColor = System.Drawing.Color.LightGray;
            this.glacialListExtractionList.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.glacialListExtractionList.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.glacialListExtractionList.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.glacialListExtractionList.HeaderHeight = 22;
            this.glacialListExtractionList.HeaderVisible = true;
            this.glacialListExtractionList.HeaderWordWrap = false;
            this.glacialListExtractionList.HotColumnTracking = false;
            this.glacialListExtractionList.HotItemTracking = false;
            this.glacialListExtractionList.HotTrackingColor = System.Drawing.Color.LightGray;
            this.glacialListExtractionList.HoverEvents = false;
            this.glacialListExtractionList.HoverTime = 1;
            this.glacialListExtractionList.ImageList = null;
            this.glacialListExtractionList.ItemHeight = 25;
            this.glacialListExtractionList.ItemWordWrap = false;
            this.glacialListExtractionList.Location = new System.Drawing.Point(3, 16);
            this.glacialListExtractionList.Name = "glacialListExtractionList";
            this.glacialListExtractionList.Selectable = true;
            this.glacialListExtractionList.SelectedTextColor = System.Drawing.Color.White;
            this.glacialListExtractionList.SelectionColor = System.Drawing.Color.DarkBlue;
            this.glacialListExtractionList.ShowBorder = true;
            this.glacialListExtractionList.ShowFocusRect = false;
            this.glacialListExtractionList.Size = new System.Drawing.Size(1034, 297);
            this.glacialListExtractionList.SortType = GlacialComponents.Controls.SortTypes.None;
            this.glacialListExtractionList.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.glacialListExtractionList.TabIndex = 1;
            // 
            // tableLayoutPanelSearch
            // 
            this.tableLayoutPanelSearch.ColumnCount = 2;
            this.tableLayoutPanelSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 414F));
            this.tableLayoutPanelSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSearch.Controls.Add(this.tableLayoutPanelRecLog, 1, 0);
            this.tableLayoutPanelSearch.Controls.Add(this.panelSearch, 0, 0);
            this.tableLayoutPanelSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSearch.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSearch.Name = "tableLayoutPanelSearch";
            this.tableLayoutPanelSearch.RowCount = 1;
            this.tableLayoutPanelSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSearch.Size = new System.Drawing.Size(1046, 355);
            this.tableLayoutPanelSearch.TabIndex = 4;
            // 
            // tableLayoutPanelRecLog
            // 
            this.tableLayoutPanelRecLog.ColumnCount = 1;
            this.tableLayoutPanelRecLog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRecLog.Controls.Add(this.listViewRecLog, 0, 0);
            this.tableLayoutPanelRecLog.Controls.Add(this.progressBarLoadingRecLog, 0, 1);
            this.tableLayoutPanelRecLog.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanelRecLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRecLog.Enabled = false;
            this.tableLayoutPanelRecLog.Location = new System.Drawing.Point(414, 0);
            this.tableLayoutPanelRecLog.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelRecLog.Name = "tableLayoutPanelRecLog";
            this.tableLayoutPanelRecLog.RowCount = 3;
            this.tableLayoutPanelRecLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRecLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelRecLog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelRecLog.Size = new System.Drawing.Size(632, 355);
            this.tableLayoutPanelRecLog.TabIndex = 4;
            // 
            // listViewRecLog
            // 
            this.listViewRecLog.CheckBoxes = true;
            this.listViewRecLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSelection,
            this.columnHeaderCamIdx,
            this.columnHeaderStartTime,
            this.columnHeaderEndTime});
            this.listViewRecLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRecLog.FullRowSelect = true;
            this.listViewRecLog.Location = new System.Drawing.Point(0, 0);
            this.listViewRecLog.Margin = new System.Windows.Forms.Padding(0);
            this.listViewRecLog.Name = "listViewRecLog";
            this.listViewRecLog.Size = new System.Drawing.Size(632, 285);
            this.listViewRecLog.TabIndex = 4;
            this.listViewRecLog.UseCompatibleStateImageBehavior = false;
            this.listViewRecLog.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSelection
            // 
            this.columnHeaderSelection.Text = "";
            this.columnHeaderSelection.Width = 50;
            // 
            // columnHeaderCamIdx
            // 
            this.columnHeaderCamIdx.Text = "Camera";
            // 
            // columnHeaderStartTime
            // 
            this.columnHeaderStartTime.Text = "Start time";
            this.columnHeaderStartTime.Width = 200;
            // 
            // columnHeaderEndTime
            // 
            this.columnHeaderEndTime.Text = "End time";
            this.columnHeaderEndTime.Width = 200;
            // 
            // progressBarLoadingRecLog
            // 
            this.progressBarLoadingRecLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarLoadingRecLog.Location = new System.Drawing.Point(0, 285);
            this.progressBarLoadingRecLog.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarLoadingRecLog.Name = "progressBarLoadingRecLog";
            this.progressBarLoadingRecLog.Size = new System.Drawing.Size(632, 20);
            this.progressBarLoadingRecLog.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAddRecLog);
            this.panel3.Controls.Add(this.btnDeselectAllRecLog);
            this.panel3.Controls.Add(this.btnSelectAllRecLog);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 305);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(632, 50);
            this.panel3.TabIndex = 6;
            // 
            // btnAddRecLog
            // 
            this.btnAddRecLog.Location = new System.Drawing.Point(228, 3);
            this.btnAddRecLog.Name = "btnAddRecLog";
            this.btnAddRecLog.Size = new System.Drawing.Size(141, 40);
            this.btnAddRecLog.TabIndex = 8;
            this.btnAddRecLog.Text = "Add to extraction list";
            this.btnAddRecLog.UseVisualStyleBackColor = true;
            this.btnAddRecLog.Click += new System.EventHandler(this.btnAddRecLog_Click);
            // 
            // btnDeselectAllRecLog
            // 
            this.btnDeselectAllRecLog.Location = new System.Drawing.Point(114, 3);
            this.btnDeselectAllRecLog.Name = "btnDeselectAllRecLog";
            this.btnDeselectAllRecLog.Size = new System.Drawing.Size(108, 40);
            this.btnDeselectAllRecLog.TabIndex = 7;
            this.btnDeselectAllRecLog.Text = "Deselect all";
            this.btnDeselectAllRecLog.UseVisualStyleBackColor = true;
            this.btnDeselectAllRecLog.Click += new System.EventHandler(this.btnDeselectAllRecLog_Click);
            // 
            // btnSelectAllRecLog
            // 
            this.btnSelectAllRecLog.Location = new System.Drawing.Point(0, 3);
            this.btnSelectAllRecLog.Name = "btnSelectAllRecLog";
            this.btnSelectAllRecLog.Size = new System.Drawing.Size(108, 40);
            this.btnSelectAllRecLog.TabIndex = 6;
            this.btnSelectAllRecLog.Text = "Select all";
            this.btnSelectAllRecLog.UseVisualStyleBackColor = true;
            this.btnSelectAllRecLog.Click += new System.EventHandler(this.btnSelectAllRecLog_Click);
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.btnDeselectAllCam);
            this.panelSearch.Controls.Add(this.btnBrosweBackupPath);
            this.panelSearch.Controls.Add(this.textBoxBackupPath);
            this.panelSearch.Controls.Add(this.label3);
            this.panelSearch.Controls.Add(this.btnSelectAllCam);
            this.panelSearch.Controls.Add(this.btnSearch);
            this.panelSearch.Controls.Add(this.panelCamList);
            this.panelSearch.Controls.Add(this.lblCameras);
            this.panelSearch.Controls.Add(this.dateTimePickerEnd);
            this.panelSearch.Controls.Add(this.dateTimePickerStart);
            this.panelSearch.Controls.Add(this.label2);
            this.panelSearch.Controls.Add(this.label1);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Margin = new System.Windows.Forms.Padding(0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(414, 355);
            this.panelSearch.TabIndex = 3;
            // 
            // btnDeselectAllCam
            // 
            this.btnDeselectAllCam.Location = new System.Drawing.Point(199, 308);
            this.btnDeselectAllCam.Name = "btnDeselectAllCam";
            this.btnDeselectAllCam.Size = new System.Drawing.Size(88, 40);
            this.btnDeselectAllCam.TabIndex = 10;
            this.btnDeselectAllCam.Text = "De-select all";
            this.btnDeselectAllCam.UseVisualStyleBackColor = true;
            this.btnDeselectAllCam.Click += new System.EventHandler(this.btnDeselectAllCam_Click);
            // 
            // btnBrosweBackupPath
            // 
            this.btnBrosweBackupPath.Location = new System.Drawing.Point(361, 10);
            this.btnBrosweBackupPath.Name = "btnBrosweBackupPath";
            this.btnBrosweBackupPath.Size = new System.Drawing.Size(40, 23);
            this.btnBrosweBackupPath.TabIndex = 9;
            this.btnBrosweBackupPath.Text = "...";
            this.btnBrosweBackupPath.UseVisualStyleBackColor = true;
            this.btnBrosweBackupPath.Click += new System.EventHandler(this.btnBrosweBackupPath_Click);
            // 
            // textBoxBackupPath
            // 
            this.textBoxBackupPath.Location = new System.Drawing.Point(105, 12);
            this.textBoxBackupPath.Multiline = true;
            this.textBoxBackupPath.Name = "textBoxBackupPath";
            this.textBoxBackupPath.ReadOnly = true;
            this.textBoxBackupPath.Size = new System.Drawing.Size(250, 20);
            this.textBoxBackupPath.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(27, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Backup to:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllCam
            // 
            this.btnSelectAllCam.Location = new System.Drawing.Point(105, 308);
            this.btnSelectAllCam.Name = "btnSelectAllCam";
            this.btnSelectAllCam.Size = new System.Drawing.Size(88, 40);
            this.btnSelectAllCam.TabIndex = 6;
            this.btnSelectAllCam.Text = "Select all";
            this.btnSelectAllCam.UseVisualStyleBackColor = true;
            this.btnSelectAllCam.Click += new System.EventHandler(this.btnSelectAllCam_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(293, 308);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(88, 40);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelCamList
            // 
            this.panelCamList.Location = new System.Drawing.Point(105, 87);
            this.panelCamList.Name = "panelCamList";
            this.panelCamList.Size = new System.Drawing.Size(296, 218);
            this.panelCamList.TabIndex = 4;
            // 
            // lblCameras
            // 
            this.lblCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameras.Location = new System.Drawing.Point(37, 84);
            this.lblCameras.Name = "lblCameras";
            this.lblCameras.Size = new System.Drawing.Size(59, 13);
            this.lblCameras.TabIndex = 3;
            this.lblCameras.Text = "Cameras:";
            this.lblCameras.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(104, 57);
            this.dateTimePickerEnd.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerEnd.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(148, 20);
            this.dateTimePickerEnd.TabIndex = 2;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(104, 36);
            this.dateTimePickerStart.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerStart.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(148, 20);
            this.dateTimePickerStart.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Search end:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search start:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FootageExtractionForTvtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 727);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FootageExtractionForTvtForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Footage extraction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FootageExtractionForTvtForm_FormClosing);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.groupBoxExtractionList.ResumeLayout(false);
            this.tableLayoutPanelSearch.ResumeLayout(false);
            this.tableLayoutPanelRecLog.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBoxExtractionList;
        private GlacialComponents.Controls.GlacialList glacialListExtractionList;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panelCamList;
        private System.Windows.Forms.Label lblCameras;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listViewRecLog;
        private System.Windows.Forms.ColumnHeader columnHeaderSelection;
        private System.Windows.Forms.ColumnHeader columnHeaderCamIdx;
        private System.Windows.Forms.ColumnHeader columnHeaderStartTime;
        private System.Windows.Forms.ColumnHeader columnHeaderEndTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRecLog;
        private System.Windows.Forms.ProgressBar progressBarLoadingRecLog;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAddRecLog;
        private System.Windows.Forms.Button btnDeselectAllRecLog;
        private System.Windows.Forms.Button btnSelectAllRecLog;
        private System.Windows.Forms.Button btnSelectAllCam;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Button btnStartExtraction;
        private System.Windows.Forms.Button btnDelectSelectedExtraction;
        private System.Windows.Forms.Button btnDeleteAllExtraction;
        private System.Windows.Forms.Button btnStopExtraction;
        private System.Windows.Forms.Button btnBrosweBackupPath;
        private System.Windows.Forms.TextBox textBoxBackupPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnDeselectAllCam;
    }
}
