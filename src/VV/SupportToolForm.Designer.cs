namespace VV
{
    partial class SupportToolForm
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnNXRScheduleRecord = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnNxrSiteRecSettings = new System.Windows.Forms.Button();
            this.showSchemaBtn = new System.Windows.Forms.Button();
            this.button_matrixEnable = new System.Windows.Forms.Button();
            this.button_MatrixProperties = new System.Windows.Forms.Button();
            this.button_matrixVideoview = new System.Windows.Forms.Button();
            this.button_siteMatrix = new System.Windows.Forms.Button();
            this.button_showTable = new System.Windows.Forms.Button();
            this.NXRRecordSettingBtn = new System.Windows.Forms.Button();
            this.patrolAutoRunBtn = new System.Windows.Forms.Button();
            this.cameraAccessCtrlBtn = new System.Windows.Forms.Button();
            this.cameraBtn = new System.Windows.Forms.Button();
            this.bookMarkBtn = new System.Windows.Forms.Button();
            this.patrolViewListBtn = new System.Windows.Forms.Button();
            this.patrolBtn = new System.Windows.Forms.Button();
            this.groupViewViewBtn = new System.Windows.Forms.Button();
            this.queryUserInfoBtn = new System.Windows.Forms.Button();
            this.queryAccessCtrlBtn = new System.Windows.Forms.Button();
            this.queryServerBtn = new System.Windows.Forms.Button();
            this.querySiteBtn = new System.Windows.Forms.Button();
            this.queryBtn = new System.Windows.Forms.Button();
            this.queryTxtBox = new System.Windows.Forms.TextBox();
            this.dataListView = new System.Windows.Forms.ListView();
            this.tabPageTools = new System.Windows.Forms.TabPage();
            this.btnAutoClearEvent = new System.Windows.Forms.Button();
            this.btnTestUseLargeMemory = new System.Windows.Forms.Button();
            this.btnShowCountingViewer = new System.Windows.Forms.Button();
            this.btnShowPlaybackExtraInfo = new System.Windows.Forms.Button();
            this.btnSiteCheckInfo = new System.Windows.Forms.Button();
            this.btnGetAllStatus = new System.Windows.Forms.Button();
            this.btnUpdateNXR = new System.Windows.Forms.Button();
            this.sendTestBroadcastMsgBtn = new System.Windows.Forms.Button();
            this.showDebugLogBtn = new System.Windows.Forms.Button();
            this.connectionBtn = new System.Windows.Forms.Button();
            this.performanceBtn = new System.Windows.Forms.Button();
            this.resultListView = new System.Windows.Forms.ListView();
            this.Testing = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageVideoSettings = new System.Windows.Forms.TabPage();
            this.VideoSettingTestNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.tabPageSureRECliveStream = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxConnectionAndFrameTest = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownAtLeastFrame = new System.Windows.Forms.NumericUpDown();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPageTools.SuspendLayout();
            this.Testing.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageVideoSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VideoSettingTestNumericUpDown)).BeginInit();
            this.tabPageSureRECliveStream.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAtLeastFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPageTools);
            this.tabControl.Controls.Add(this.Testing);
            this.tabControl.Controls.Add(this.tabPageSureRECliveStream);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1011, 576);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnNXRScheduleRecord);
            this.tabPage1.Controls.Add(this.btnVersion);
            this.tabPage1.Controls.Add(this.btnNxrSiteRecSettings);
            this.tabPage1.Controls.Add(this.showSchemaBtn);
            this.tabPage1.Controls.Add(this.button_matrixEnable);
            this.tabPage1.Controls.Add(this.button_MatrixProperties);
            this.tabPage1.Controls.Add(this.button_matrixVideoview);
            this.tabPage1.Controls.Add(this.button_siteMatrix);
            this.tabPage1.Controls.Add(this.button_showTable);
            this.tabPage1.Controls.Add(this.NXRRecordSettingBtn);
            this.tabPage1.Controls.Add(this.patrolAutoRunBtn);
            this.tabPage1.Controls.Add(this.cameraAccessCtrlBtn);
            this.tabPage1.Controls.Add(this.cameraBtn);
            this.tabPage1.Controls.Add(this.bookMarkBtn);
            this.tabPage1.Controls.Add(this.patrolViewListBtn);
            this.tabPage1.Controls.Add(this.patrolBtn);
            this.tabPage1.Controls.Add(this.groupViewViewBtn);
            this.tabPage1.Controls.Add(this.queryUserInfoBtn);
            this.tabPage1.Controls.Add(this.queryAccessCtrlBtn);
            this.tabPage1.Controls.Add(this.queryServerBtn);
            this.tabPage1.Controls.Add(this.querySiteBtn);
            this.tabPage1.Controls.Add(this.queryBtn);
            this.tabPage1.Controls.Add(this.queryTxtBox);
            this.tabPage1.Controls.Add(this.dataListView);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1003, 548);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Database query";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnNXRScheduleRecord
            // 
            this.btnNXRScheduleRecord.Location = new System.Drawing.Point(653, 420);
            this.btnNXRScheduleRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNXRScheduleRecord.Name = "btnNXRScheduleRecord";
            this.btnNXRScheduleRecord.Size = new System.Drawing.Size(98, 26);
            this.btnNXRScheduleRecord.TabIndex = 23;
            this.btnNXRScheduleRecord.Text = "NXRScheduleRecord";
            this.btnNXRScheduleRecord.UseVisualStyleBackColor = true;
            this.btnNXRScheduleRecord.Click += new System.EventHandler(this.btnNXRScheduleRecord_Click);
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(902, 420);
            this.btnVersion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(98, 26);
            this.btnVersion.TabIndex = 22;
            this.btnVersion.Text = "Version";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // btnNxrSiteRecSettings
            // 
            this.btnNxrSiteRecSettings.Location = new System.Drawing.Point(503, 420);
            this.btnNxrSiteRecSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNxrSiteRecSettings.Name = "btnNxrSiteRecSettings";
            this.btnNxrSiteRecSettings.Size = new System.Drawing.Size(144, 26);
            this.btnNxrSiteRecSettings.TabIndex = 21;
            this.btnNxrSiteRecSettings.Text = "NXRSiteRecSettings";
            this.btnNxrSiteRecSettings.UseVisualStyleBackColor = true;
            this.btnNxrSiteRecSettings.Click += new System.EventHandler(this.btnNxrSiteRecSettings_Click);
            // 
            // showSchemaBtn
            // 
            this.showSchemaBtn.Location = new System.Drawing.Point(503, 513);
            this.showSchemaBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showSchemaBtn.Name = "showSchemaBtn";
            this.showSchemaBtn.Size = new System.Drawing.Size(58, 26);
            this.showSchemaBtn.TabIndex = 20;
            this.showSchemaBtn.Text = "Show schema";
            this.showSchemaBtn.UseVisualStyleBackColor = true;
            this.showSchemaBtn.Click += new System.EventHandler(this.showSchemaBtn_Click);
            // 
            // button_matrixEnable
            // 
            this.button_matrixEnable.Location = new System.Drawing.Point(567, 514);
            this.button_matrixEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_matrixEnable.Name = "button_matrixEnable";
            this.button_matrixEnable.Size = new System.Drawing.Size(92, 26);
            this.button_matrixEnable.TabIndex = 19;
            this.button_matrixEnable.Text = "MatrixEnable";
            this.button_matrixEnable.UseVisualStyleBackColor = true;
            this.button_matrixEnable.Click += new System.EventHandler(this.button_matrixEnable_Click);
            // 
            // button_MatrixProperties
            // 
            this.button_MatrixProperties.Location = new System.Drawing.Point(665, 513);
            this.button_MatrixProperties.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_MatrixProperties.Name = "button_MatrixProperties";
            this.button_MatrixProperties.Size = new System.Drawing.Size(107, 26);
            this.button_MatrixProperties.TabIndex = 18;
            this.button_MatrixProperties.Text = "MatrixProperties";
            this.button_MatrixProperties.UseVisualStyleBackColor = true;
            this.button_MatrixProperties.Click += new System.EventHandler(this.button_MatrixProperties_Click);
            // 
            // button_matrixVideoview
            // 
            this.button_matrixVideoview.Location = new System.Drawing.Point(778, 513);
            this.button_matrixVideoview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_matrixVideoview.Name = "button_matrixVideoview";
            this.button_matrixVideoview.Size = new System.Drawing.Size(107, 26);
            this.button_matrixVideoview.TabIndex = 17;
            this.button_matrixVideoview.Text = "MatrixVideoView";
            this.button_matrixVideoview.UseVisualStyleBackColor = true;
            this.button_matrixVideoview.Click += new System.EventHandler(this.button_matrixVideoview_Click);
            // 
            // button_siteMatrix
            // 
            this.button_siteMatrix.Location = new System.Drawing.Point(891, 514);
            this.button_siteMatrix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_siteMatrix.Name = "button_siteMatrix";
            this.button_siteMatrix.Size = new System.Drawing.Size(89, 26);
            this.button_siteMatrix.TabIndex = 16;
            this.button_siteMatrix.Text = "siteMATRIX";
            this.button_siteMatrix.UseVisualStyleBackColor = true;
            this.button_siteMatrix.Click += new System.EventHandler(this.button_siteMatrix_Click);
            // 
            // button_showTable
            // 
            this.button_showTable.Location = new System.Drawing.Point(6, 407);
            this.button_showTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_showTable.Name = "button_showTable";
            this.button_showTable.Size = new System.Drawing.Size(384, 39);
            this.button_showTable.TabIndex = 15;
            this.button_showTable.Text = "Show table";
            this.button_showTable.UseVisualStyleBackColor = true;
            this.button_showTable.Click += new System.EventHandler(this.button_showTable_Click);
            // 
            // NXRRecordSettingBtn
            // 
            this.NXRRecordSettingBtn.Location = new System.Drawing.Point(925, 483);
            this.NXRRecordSettingBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NXRRecordSettingBtn.Name = "NXRRecordSettingBtn";
            this.NXRRecordSettingBtn.Size = new System.Drawing.Size(78, 26);
            this.NXRRecordSettingBtn.TabIndex = 14;
            this.NXRRecordSettingBtn.Text = "NXR Rec Setting";
            this.NXRRecordSettingBtn.UseVisualStyleBackColor = true;
            this.NXRRecordSettingBtn.Click += new System.EventHandler(this.NXRRecordSettingBtn_Click);
            // 
            // patrolAutoRunBtn
            // 
            this.patrolAutoRunBtn.Location = new System.Drawing.Point(653, 483);
            this.patrolAutoRunBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolAutoRunBtn.Name = "patrolAutoRunBtn";
            this.patrolAutoRunBtn.Size = new System.Drawing.Size(98, 26);
            this.patrolAutoRunBtn.TabIndex = 13;
            this.patrolAutoRunBtn.Text = "Patrol Autorun";
            this.patrolAutoRunBtn.UseVisualStyleBackColor = true;
            this.patrolAutoRunBtn.Click += new System.EventHandler(this.patrolAutoRunBtn_Click);
            // 
            // cameraAccessCtrlBtn
            // 
            this.cameraAccessCtrlBtn.Location = new System.Drawing.Point(836, 483);
            this.cameraAccessCtrlBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraAccessCtrlBtn.Name = "cameraAccessCtrlBtn";
            this.cameraAccessCtrlBtn.Size = new System.Drawing.Size(83, 26);
            this.cameraAccessCtrlBtn.TabIndex = 12;
            this.cameraAccessCtrlBtn.Text = "Cam Access Ctrl";
            this.cameraAccessCtrlBtn.UseVisualStyleBackColor = true;
            this.cameraAccessCtrlBtn.Click += new System.EventHandler(this.cameraAccessCtrlBtn_Click);
            // 
            // cameraBtn
            // 
            this.cameraBtn.Location = new System.Drawing.Point(757, 483);
            this.cameraBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cameraBtn.Name = "cameraBtn";
            this.cameraBtn.Size = new System.Drawing.Size(73, 26);
            this.cameraBtn.TabIndex = 11;
            this.cameraBtn.Text = "Camera";
            this.cameraBtn.UseVisualStyleBackColor = true;
            this.cameraBtn.Click += new System.EventHandler(this.cameraBtn_Click);
            // 
            // bookMarkBtn
            // 
            this.bookMarkBtn.Location = new System.Drawing.Point(925, 454);
            this.bookMarkBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bookMarkBtn.Name = "bookMarkBtn";
            this.bookMarkBtn.Size = new System.Drawing.Size(78, 26);
            this.bookMarkBtn.TabIndex = 10;
            this.bookMarkBtn.Text = "Bookmark";
            this.bookMarkBtn.UseVisualStyleBackColor = true;
            this.bookMarkBtn.Click += new System.EventHandler(this.bookMarkBtn_Click);
            // 
            // patrolViewListBtn
            // 
            this.patrolViewListBtn.Location = new System.Drawing.Point(653, 454);
            this.patrolViewListBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolViewListBtn.Name = "patrolViewListBtn";
            this.patrolViewListBtn.Size = new System.Drawing.Size(98, 26);
            this.patrolViewListBtn.TabIndex = 9;
            this.patrolViewListBtn.Text = "Patrol view list";
            this.patrolViewListBtn.UseVisualStyleBackColor = true;
            this.patrolViewListBtn.Click += new System.EventHandler(this.patrolViewListBtn_Click);
            // 
            // patrolBtn
            // 
            this.patrolBtn.Location = new System.Drawing.Point(503, 483);
            this.patrolBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.patrolBtn.Name = "patrolBtn";
            this.patrolBtn.Size = new System.Drawing.Size(58, 26);
            this.patrolBtn.TabIndex = 8;
            this.patrolBtn.Text = "Patrol";
            this.patrolBtn.UseVisualStyleBackColor = true;
            this.patrolBtn.Click += new System.EventHandler(this.patrolBtn_Click);
            // 
            // groupViewViewBtn
            // 
            this.groupViewViewBtn.Location = new System.Drawing.Point(835, 454);
            this.groupViewViewBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupViewViewBtn.Name = "groupViewViewBtn";
            this.groupViewViewBtn.Size = new System.Drawing.Size(84, 26);
            this.groupViewViewBtn.TabIndex = 7;
            this.groupViewViewBtn.Text = "Group Video View";
            this.groupViewViewBtn.UseVisualStyleBackColor = true;
            this.groupViewViewBtn.Click += new System.EventHandler(this.groupViewViewBtn_Click);
            // 
            // queryUserInfoBtn
            // 
            this.queryUserInfoBtn.Location = new System.Drawing.Point(757, 454);
            this.queryUserInfoBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.queryUserInfoBtn.Name = "queryUserInfoBtn";
            this.queryUserInfoBtn.Size = new System.Drawing.Size(73, 26);
            this.queryUserInfoBtn.TabIndex = 6;
            this.queryUserInfoBtn.Text = "User info";
            this.queryUserInfoBtn.UseVisualStyleBackColor = true;
            this.queryUserInfoBtn.Click += new System.EventHandler(this.queryUserInfoBtn_Click);
            // 
            // queryAccessCtrlBtn
            // 
            this.queryAccessCtrlBtn.Location = new System.Drawing.Point(567, 483);
            this.queryAccessCtrlBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.queryAccessCtrlBtn.Name = "queryAccessCtrlBtn";
            this.queryAccessCtrlBtn.Size = new System.Drawing.Size(80, 26);
            this.queryAccessCtrlBtn.TabIndex = 5;
            this.queryAccessCtrlBtn.Text = "Access Ctrl";
            this.queryAccessCtrlBtn.UseVisualStyleBackColor = true;
            this.queryAccessCtrlBtn.Click += new System.EventHandler(this.queryAccessCtrlBtn_Click);
            // 
            // queryServerBtn
            // 
            this.queryServerBtn.Location = new System.Drawing.Point(567, 454);
            this.queryServerBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.queryServerBtn.Name = "queryServerBtn";
            this.queryServerBtn.Size = new System.Drawing.Size(80, 26);
            this.queryServerBtn.TabIndex = 4;
            this.queryServerBtn.Text = "Server table";
            this.queryServerBtn.UseVisualStyleBackColor = true;
            this.queryServerBtn.Click += new System.EventHandler(this.queryServerBtn_Click);
            // 
            // querySiteBtn
            // 
            this.querySiteBtn.Location = new System.Drawing.Point(503, 454);
            this.querySiteBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.querySiteBtn.Name = "querySiteBtn";
            this.querySiteBtn.Size = new System.Drawing.Size(58, 26);
            this.querySiteBtn.TabIndex = 3;
            this.querySiteBtn.Text = "Site";
            this.querySiteBtn.UseVisualStyleBackColor = true;
            this.querySiteBtn.Click += new System.EventHandler(this.querySiteBtn_Click);
            // 
            // queryBtn
            // 
            this.queryBtn.Location = new System.Drawing.Point(396, 489);
            this.queryBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.queryBtn.Name = "queryBtn";
            this.queryBtn.Size = new System.Drawing.Size(88, 55);
            this.queryBtn.TabIndex = 2;
            this.queryBtn.Text = "Query";
            this.queryBtn.UseVisualStyleBackColor = true;
            this.queryBtn.Click += new System.EventHandler(this.queryBtn_Click);
            // 
            // queryTxtBox
            // 
            this.queryTxtBox.Location = new System.Drawing.Point(3, 454);
            this.queryTxtBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.queryTxtBox.Multiline = true;
            this.queryTxtBox.Name = "queryTxtBox";
            this.queryTxtBox.Size = new System.Drawing.Size(387, 90);
            this.queryTxtBox.TabIndex = 1;
            this.queryTxtBox.Text = "Select * from site;";
            // 
            // dataListView
            // 
            this.dataListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataListView.GridLines = true;
            this.dataListView.Location = new System.Drawing.Point(3, 4);
            this.dataListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataListView.Name = "dataListView";
            this.dataListView.Size = new System.Drawing.Size(997, 395);
            this.dataListView.TabIndex = 0;
            this.dataListView.UseCompatibleStateImageBehavior = false;
            this.dataListView.View = System.Windows.Forms.View.Details;
            // 
            // tabPageTools
            // 
            this.tabPageTools.Controls.Add(this.btnAutoClearEvent);
            this.tabPageTools.Controls.Add(this.btnTestUseLargeMemory);
            this.tabPageTools.Controls.Add(this.btnShowCountingViewer);
            this.tabPageTools.Controls.Add(this.btnShowPlaybackExtraInfo);
            this.tabPageTools.Controls.Add(this.btnSiteCheckInfo);
            this.tabPageTools.Controls.Add(this.btnGetAllStatus);
            this.tabPageTools.Controls.Add(this.btnUpdateNXR);
            this.tabPageTools.Controls.Add(this.sendTestBroadcastMsgBtn);
            this.tabPageTools.Controls.Add(this.showDebugLogBtn);
            this.tabPageTools.Controls.Add(this.connectionBtn);
            this.tabPageTools.Controls.Add(this.performanceBtn);
            this.tabPageTools.Controls.Add(this.resultListView);
            this.tabPageTools.Location = new System.Drawing.Point(4, 24);
            this.tabPageTools.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageTools.Name = "tabPageTools";
            this.tabPageTools.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageTools.Size = new System.Drawing.Size(1003, 548);
            this.tabPageTools.TabIndex = 1;
            this.tabPageTools.Text = "Tools";
            this.tabPageTools.UseVisualStyleBackColor = true;
            // 
            // btnAutoClearEvent
            // 
            this.btnAutoClearEvent.Location = new System.Drawing.Point(531, 455);
            this.btnAutoClearEvent.Name = "btnAutoClearEvent";
            this.btnAutoClearEvent.Size = new System.Drawing.Size(244, 28);
            this.btnAutoClearEvent.TabIndex = 12;
            this.btnAutoClearEvent.Text = "Auto clear event";
            this.btnAutoClearEvent.UseVisualStyleBackColor = true;
            this.btnAutoClearEvent.Click += new System.EventHandler(this.btnAutoClearEvent_Click);
            // 
            // btnTestUseLargeMemory
            // 
            this.btnTestUseLargeMemory.Location = new System.Drawing.Point(524, 416);
            this.btnTestUseLargeMemory.Name = "btnTestUseLargeMemory";
            this.btnTestUseLargeMemory.Size = new System.Drawing.Size(252, 31);
            this.btnTestUseLargeMemory.TabIndex = 11;
            this.btnTestUseLargeMemory.Text = "Large memory";
            this.btnTestUseLargeMemory.UseVisualStyleBackColor = true;
            this.btnTestUseLargeMemory.Click += new System.EventHandler(this.btnTestUseLargeMemory_Click);
            // 
            // btnShowCountingViewer
            // 
            this.btnShowCountingViewer.Location = new System.Drawing.Point(266, 453);
            this.btnShowCountingViewer.Name = "btnShowCountingViewer";
            this.btnShowCountingViewer.Size = new System.Drawing.Size(252, 31);
            this.btnShowCountingViewer.TabIndex = 10;
            this.btnShowCountingViewer.Text = "Show Flow Analysis viewer";
            this.btnShowCountingViewer.UseVisualStyleBackColor = true;
            this.btnShowCountingViewer.Click += new System.EventHandler(this.btnShowCountingViewer_Click);
            // 
            // btnShowPlaybackExtraInfo
            // 
            this.btnShowPlaybackExtraInfo.Location = new System.Drawing.Point(266, 416);
            this.btnShowPlaybackExtraInfo.Name = "btnShowPlaybackExtraInfo";
            this.btnShowPlaybackExtraInfo.Size = new System.Drawing.Size(252, 31);
            this.btnShowPlaybackExtraInfo.TabIndex = 9;
            this.btnShowPlaybackExtraInfo.Text = "Show playback extra info";
            this.btnShowPlaybackExtraInfo.UseVisualStyleBackColor = true;
            this.btnShowPlaybackExtraInfo.Click += new System.EventHandler(this.btnShowPlaybackExtraInfo_Click);
            // 
            // btnSiteCheckInfo
            // 
            this.btnSiteCheckInfo.Location = new System.Drawing.Point(8, 416);
            this.btnSiteCheckInfo.Name = "btnSiteCheckInfo";
            this.btnSiteCheckInfo.Size = new System.Drawing.Size(252, 31);
            this.btnSiteCheckInfo.TabIndex = 8;
            this.btnSiteCheckInfo.Text = "Show siteCHECK";
            this.btnSiteCheckInfo.UseVisualStyleBackColor = true;
            this.btnSiteCheckInfo.Click += new System.EventHandler(this.btnSiteCheckInfo_Click);
            // 
            // btnGetAllStatus
            // 
            this.btnGetAllStatus.Location = new System.Drawing.Point(8, 453);
            this.btnGetAllStatus.Name = "btnGetAllStatus";
            this.btnGetAllStatus.Size = new System.Drawing.Size(252, 31);
            this.btnGetAllStatus.TabIndex = 7;
            this.btnGetAllStatus.Text = "Get NXR status";
            this.btnGetAllStatus.UseVisualStyleBackColor = true;
            this.btnGetAllStatus.Click += new System.EventHandler(this.btnGetAllStatus_Click);
            // 
            // btnUpdateNXR
            // 
            this.btnUpdateNXR.Location = new System.Drawing.Point(266, 506);
            this.btnUpdateNXR.Name = "btnUpdateNXR";
            this.btnUpdateNXR.Size = new System.Drawing.Size(159, 31);
            this.btnUpdateNXR.TabIndex = 6;
            this.btnUpdateNXR.Text = "Update NXR recording info";
            this.btnUpdateNXR.UseVisualStyleBackColor = true;
            this.btnUpdateNXR.Click += new System.EventHandler(this.btnUpdateNXR_Click);
            // 
            // sendTestBroadcastMsgBtn
            // 
            this.sendTestBroadcastMsgBtn.Location = new System.Drawing.Point(431, 506);
            this.sendTestBroadcastMsgBtn.Name = "sendTestBroadcastMsgBtn";
            this.sendTestBroadcastMsgBtn.Size = new System.Drawing.Size(159, 31);
            this.sendTestBroadcastMsgBtn.TabIndex = 5;
            this.sendTestBroadcastMsgBtn.Text = "Send test broadcast msg";
            this.sendTestBroadcastMsgBtn.UseVisualStyleBackColor = true;
            this.sendTestBroadcastMsgBtn.Click += new System.EventHandler(this.sendTestBroadcastMsgBtn_Click);
            // 
            // showDebugLogBtn
            // 
            this.showDebugLogBtn.Location = new System.Drawing.Point(596, 506);
            this.showDebugLogBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showDebugLogBtn.Name = "showDebugLogBtn";
            this.showDebugLogBtn.Size = new System.Drawing.Size(141, 31);
            this.showDebugLogBtn.TabIndex = 4;
            this.showDebugLogBtn.Text = "Show debug log";
            this.showDebugLogBtn.UseVisualStyleBackColor = true;
            this.showDebugLogBtn.Click += new System.EventHandler(this.showDebugLogBtn_Click);
            // 
            // connectionBtn
            // 
            this.connectionBtn.Location = new System.Drawing.Point(744, 506);
            this.connectionBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.connectionBtn.Name = "connectionBtn";
            this.connectionBtn.Size = new System.Drawing.Size(141, 31);
            this.connectionBtn.TabIndex = 3;
            this.connectionBtn.Text = "Client connection";
            this.connectionBtn.UseVisualStyleBackColor = true;
            this.connectionBtn.Click += new System.EventHandler(this.connectionBtn_Click);
            // 
            // performanceBtn
            // 
            this.performanceBtn.Location = new System.Drawing.Point(892, 506);
            this.performanceBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.performanceBtn.Name = "performanceBtn";
            this.performanceBtn.Size = new System.Drawing.Size(106, 31);
            this.performanceBtn.TabIndex = 2;
            this.performanceBtn.Text = "Performance";
            this.performanceBtn.UseVisualStyleBackColor = true;
            // 
            // resultListView
            // 
            this.resultListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.resultListView.GridLines = true;
            this.resultListView.Location = new System.Drawing.Point(3, 4);
            this.resultListView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resultListView.Name = "resultListView";
            this.resultListView.Size = new System.Drawing.Size(997, 405);
            this.resultListView.TabIndex = 1;
            this.resultListView.UseCompatibleStateImageBehavior = false;
            this.resultListView.View = System.Windows.Forms.View.Details;
            // 
            // Testing
            // 
            this.Testing.Controls.Add(this.tabControl1);
            this.Testing.Location = new System.Drawing.Point(4, 24);
            this.Testing.Name = "Testing";
            this.Testing.Size = new System.Drawing.Size(1003, 548);
            this.Testing.TabIndex = 2;
            this.Testing.Text = "Video settings";
            this.Testing.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageVideoSettings);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1003, 548);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageVideoSettings
            // 
            this.tabPageVideoSettings.Controls.Add(this.VideoSettingTestNumericUpDown);
            this.tabPageVideoSettings.Controls.Add(this.buttonStartTest);
            this.tabPageVideoSettings.Location = new System.Drawing.Point(4, 24);
            this.tabPageVideoSettings.Name = "tabPageVideoSettings";
            this.tabPageVideoSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVideoSettings.Size = new System.Drawing.Size(995, 520);
            this.tabPageVideoSettings.TabIndex = 0;
            this.tabPageVideoSettings.UseVisualStyleBackColor = true;
            // 
            // VideoSettingTestNumericUpDown
            // 
            this.VideoSettingTestNumericUpDown.Location = new System.Drawing.Point(114, 30);
            this.VideoSettingTestNumericUpDown.Name = "VideoSettingTestNumericUpDown";
            this.VideoSettingTestNumericUpDown.Size = new System.Drawing.Size(238, 21);
            this.VideoSettingTestNumericUpDown.TabIndex = 53;
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Location = new System.Drawing.Point(33, 28);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(75, 23);
            this.buttonStartTest.TabIndex = 0;
            this.buttonStartTest.Text = "Start";
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.buttonStartTest_Click);
            // 
            // tabPageSureRECliveStream
            // 
            this.tabPageSureRECliveStream.Controls.Add(this.button1);
            this.tabPageSureRECliveStream.Location = new System.Drawing.Point(4, 24);
            this.tabPageSureRECliveStream.Name = "tabPageSureRECliveStream";
            this.tabPageSureRECliveStream.Size = new System.Drawing.Size(1003, 548);
            this.tabPageSureRECliveStream.TabIndex = 3;
            this.tabPageSureRECliveStream.Text = "sureREC live stream";
            this.tabPageSureRECliveStream.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonSureREC_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1003, 548);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Debug mode";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxConnectionAndFrameTest);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numericUpDownAtLeastFrame);
            this.groupBox1.Location = new System.Drawing.Point(50, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 79);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // checkBoxConnectionAndFrameTest
            // 
            this.checkBoxConnectionAndFrameTest.AutoSize = true;
            this.checkBoxConnectionAndFrameTest.Location = new System.Drawing.Point(0, 0);
            this.checkBoxConnectionAndFrameTest.Name = "checkBoxConnectionAndFrameTest";
            this.checkBoxConnectionAndFrameTest.Size = new System.Drawing.Size(169, 19);
            this.checkBoxConnectionAndFrameTest.TabIndex = 0;
            this.checkBoxConnectionAndFrameTest.Text = "Connection and frame test";
            this.checkBoxConnectionAndFrameTest.UseVisualStyleBackColor = true;
            this.checkBoxConnectionAndFrameTest.CheckedChanged += new System.EventHandler(this.checkBoxConnectionAndFrameTest_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(285, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "to keep patrol run.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Should have at least ";
            // 
            // numericUpDownAtLeastFrame
            // 
            this.numericUpDownAtLeastFrame.Location = new System.Drawing.Point(159, 33);
            this.numericUpDownAtLeastFrame.Name = "numericUpDownAtLeastFrame";
            this.numericUpDownAtLeastFrame.Size = new System.Drawing.Size(120, 21);
            this.numericUpDownAtLeastFrame.TabIndex = 1;
            this.numericUpDownAtLeastFrame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SupportToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 576);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "SupportToolForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Support";
            this.VisibleChanged += new System.EventHandler(this.SupportToolForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SupportToolForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPageTools.ResumeLayout(false);
            this.Testing.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageVideoSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VideoSettingTestNumericUpDown)).EndInit();
            this.tabPageSureRECliveStream.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAtLeastFrame)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView dataListView;
        private System.Windows.Forms.Button queryBtn;
        private System.Windows.Forms.TextBox queryTxtBox;
        private System.Windows.Forms.Button queryServerBtn;
        private System.Windows.Forms.Button querySiteBtn;
        private System.Windows.Forms.Button queryAccessCtrlBtn;
        private System.Windows.Forms.Button queryUserInfoBtn;
        private System.Windows.Forms.TabPage tabPageTools;
        private System.Windows.Forms.ListView resultListView;
        private System.Windows.Forms.Button performanceBtn;
        private System.Windows.Forms.Button showDebugLogBtn;
        private System.Windows.Forms.Button connectionBtn;
        private System.Windows.Forms.Button cameraBtn;
        private System.Windows.Forms.Button bookMarkBtn;
        private System.Windows.Forms.Button patrolViewListBtn;
        private System.Windows.Forms.Button patrolBtn;
        private System.Windows.Forms.Button groupViewViewBtn;
        private System.Windows.Forms.Button cameraAccessCtrlBtn;
        private System.Windows.Forms.Button patrolAutoRunBtn;
        private System.Windows.Forms.Button NXRRecordSettingBtn;
        private System.Windows.Forms.Button sendTestBroadcastMsgBtn;
        private System.Windows.Forms.Button button_showTable;
        private System.Windows.Forms.Button button_matrixEnable;
        private System.Windows.Forms.Button button_MatrixProperties;
        private System.Windows.Forms.Button button_matrixVideoview;
        private System.Windows.Forms.Button button_siteMatrix;
        private System.Windows.Forms.Button showSchemaBtn;
        private System.Windows.Forms.Button btnUpdateNXR;
        private System.Windows.Forms.Button btnNxrSiteRecSettings;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnNXRScheduleRecord;
        private System.Windows.Forms.Button btnGetAllStatus;
        private System.Windows.Forms.Button btnSiteCheckInfo;
        private System.Windows.Forms.TabPage Testing;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageVideoSettings;
        private System.Windows.Forms.Button buttonStartTest;
        private System.Windows.Forms.NumericUpDown VideoSettingTestNumericUpDown;
        private System.Windows.Forms.Button btnShowPlaybackExtraInfo;
        private System.Windows.Forms.Button btnShowCountingViewer;
        private System.Windows.Forms.Button btnTestUseLargeMemory;
        private System.Windows.Forms.TabPage tabPageSureRECliveStream;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnAutoClearEvent;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxConnectionAndFrameTest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownAtLeastFrame;
    }
}
