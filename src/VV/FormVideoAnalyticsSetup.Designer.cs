namespace VV
{
    partial class FormVideoAnalyticsSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVideoAnalyticsSetup));
            this.tableLayoutPanelButtom = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelSystemStatus = new System.Windows.Forms.Panel();
            this.lblSystemState = new System.Windows.Forms.Label();
            this.pictureBoxSystemState = new System.Windows.Forms.PictureBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePeopleCountingList = new System.Windows.Forms.TabPage();
            this.panelSiteStatus = new System.Windows.Forms.Panel();
            this.tabPageOperationLog = new System.Windows.Forms.TabPage();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.m_licenseErrorLb = new System.Windows.Forms.Label();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDeleteAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonStatisticReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.imageListGlobalStatus = new System.Windows.Forms.ImageList(this.components);
            this.logoList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanelButtom.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelSystemStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSystemState)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPagePeopleCountingList.SuspendLayout();
            this.tabPageOperationLog.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelButtom
            // 
            this.tableLayoutPanelButtom.ColumnCount = 1;
            this.tableLayoutPanelButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.Controls.Add(this.tableLayoutPanelMain, 0, 2);
            this.tableLayoutPanelButtom.Controls.Add(this.panelTitle, 0, 0);
            this.tableLayoutPanelButtom.Controls.Add(this.panelBottom, 0, 1);
            this.tableLayoutPanelButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButtom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtom.Name = "tableLayoutPanelButtom";
            this.tableLayoutPanelButtom.RowCount = 3;
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanelButtom.Size = new System.Drawing.Size(871, 474);
            this.tableLayoutPanelButtom.TabIndex = 0;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelSystemStatus, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tabControlMain, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 123);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(871, 351);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelSystemStatus
            // 
            this.panelSystemStatus.BackColor = System.Drawing.SystemColors.Info;
            this.panelSystemStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSystemStatus.Controls.Add(this.lblSystemState);
            this.panelSystemStatus.Controls.Add(this.pictureBoxSystemState);
            this.panelSystemStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSystemStatus.Location = new System.Drawing.Point(0, 314);
            this.panelSystemStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelSystemStatus.Name = "panelSystemStatus";
            this.panelSystemStatus.Size = new System.Drawing.Size(871, 37);
            this.panelSystemStatus.TabIndex = 1;
            // 
            // lblSystemState
            // 
            this.lblSystemState.BackColor = System.Drawing.SystemColors.Control;
            this.lblSystemState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSystemState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblSystemState.Location = new System.Drawing.Point(40, 0);
            this.lblSystemState.Name = "lblSystemState";
            this.lblSystemState.Size = new System.Drawing.Size(829, 35);
            this.lblSystemState.TabIndex = 2;
            this.lblSystemState.Text = "-";
            this.lblSystemState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSystemState
            // 
            this.pictureBoxSystemState.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxSystemState.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxSystemState.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxSystemState.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSystemState.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxSystemState.Name = "pictureBoxSystemState";
            this.pictureBoxSystemState.Size = new System.Drawing.Size(40, 35);
            this.pictureBoxSystemState.TabIndex = 1;
            this.pictureBoxSystemState.TabStop = false;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePeopleCountingList);
            this.tabControlMain.Controls.Add(this.tabPageOperationLog);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 3);
            this.tabControlMain.Multiline = true;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(865, 308);
            this.tabControlMain.TabIndex = 2;
            // 
            // tabPagePeopleCountingList
            // 
            this.tabPagePeopleCountingList.Controls.Add(this.panelSiteStatus);
            this.tabPagePeopleCountingList.Location = new System.Drawing.Point(4, 22);
            this.tabPagePeopleCountingList.Name = "tabPagePeopleCountingList";
            this.tabPagePeopleCountingList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePeopleCountingList.Size = new System.Drawing.Size(857, 282);
            this.tabPagePeopleCountingList.TabIndex = 0;
            this.tabPagePeopleCountingList.Text = "Flow Analysis list";
            this.tabPagePeopleCountingList.UseVisualStyleBackColor = true;
            // 
            // panelSiteStatus
            // 
            this.panelSiteStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSiteStatus.Location = new System.Drawing.Point(3, 3);
            this.panelSiteStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelSiteStatus.Name = "panelSiteStatus";
            this.panelSiteStatus.Size = new System.Drawing.Size(851, 276);
            this.panelSiteStatus.TabIndex = 0;
            // 
            // tabPageOperationLog
            // 
            this.tabPageOperationLog.Controls.Add(this.listBoxLog);
            this.tabPageOperationLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageOperationLog.Name = "tabPageOperationLog";
            this.tabPageOperationLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOperationLog.Size = new System.Drawing.Size(857, 282);
            this.tabPageOperationLog.TabIndex = 1;
            this.tabPageOperationLog.Text = "Real time event log";
            this.tabPageOperationLog.UseVisualStyleBackColor = true;
            // 
            // listBoxLog
            // 
            this.listBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.ItemHeight = 12;
            this.listBoxLog.Location = new System.Drawing.Point(3, 3);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(851, 268);
            this.listBoxLog.TabIndex = 0;
            // 
            // panelTitle
            // 
            this.panelTitle.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.panelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitle.Controls.Add(this.m_licenseErrorLb);
            this.panelTitle.Controls.Add(this.lblMainTitle);
            this.panelTitle.Controls.Add(this.pictureBoxTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(871, 74);
            this.panelTitle.TabIndex = 1;
            // 
            // m_licenseErrorLb
            // 
            this.m_licenseErrorLb.AutoSize = true;
            this.m_licenseErrorLb.BackColor = System.Drawing.Color.Transparent;
            this.m_licenseErrorLb.ForeColor = System.Drawing.Color.Red;
            this.m_licenseErrorLb.Location = new System.Drawing.Point(100, 58);
            this.m_licenseErrorLb.Name = "m_licenseErrorLb";
            this.m_licenseErrorLb.Size = new System.Drawing.Size(11, 12);
            this.m_licenseErrorLb.TabIndex = 2;
            this.m_licenseErrorLb.Text = "_";
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.AutoSize = true;
            this.lblMainTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblMainTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lblMainTitle.Location = new System.Drawing.Point(91, 32);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(96, 20);
            this.lblMainTitle.TabIndex = 1;
            this.lblMainTitle.Text = "Setup Title";
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.BackgroundImage")));
            this.pictureBoxTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxTitle.Location = new System.Drawing.Point(21, 11);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(64, 59);
            this.pictureBoxTitle.TabIndex = 0;
            this.pictureBoxTitle.TabStop = false;
            this.pictureBoxTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTitle_MouseDoubleClick);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.toolStripMain);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 74);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(871, 49);
            this.panelBottom.TabIndex = 2;
            // 
            // toolStripMain
            // 
            this.toolStripMain.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSetup,
            this.toolStripSeparator1,
            this.toolStripButtonDeleteAll,
            this.toolStripSeparator3,
            this.toolStripButtonStatisticReport,
            this.toolStripButtonHelp});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripMain.Size = new System.Drawing.Size(871, 55);
            this.toolStripMain.TabIndex = 0;
            // 
            // toolStripButtonSetup
            // 
            this.toolStripButtonSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonSetup.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonSetup.Image = global::VV.Properties.Resources.plus;
            this.toolStripButtonSetup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSetup.Name = "toolStripButtonSetup";
            this.toolStripButtonSetup.Size = new System.Drawing.Size(128, 52);
            this.toolStripButtonSetup.Text = "Setup... (0/0)";
            this.toolStripButtonSetup.Click += new System.EventHandler(this.toolStripButtonSetupPeopleCounting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // toolStripButtonDeleteAll
            // 
            this.toolStripButtonDeleteAll.Enabled = false;
            this.toolStripButtonDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteAll.Image")));
            this.toolStripButtonDeleteAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDeleteAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteAll.Name = "toolStripButtonDeleteAll";
            this.toolStripButtonDeleteAll.Size = new System.Drawing.Size(103, 52);
            this.toolStripButtonDeleteAll.Text = "Delete all";
            this.toolStripButtonDeleteAll.Click += new System.EventHandler(this.toolStripButtonDeleteAllPeopleCounting_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            this.toolStripSeparator3.Visible = false;
            // 
            // toolStripButtonStatisticReport
            // 
            this.toolStripButtonStatisticReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStatisticReport.Image")));
            this.toolStripButtonStatisticReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonStatisticReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStatisticReport.Name = "toolStripButtonStatisticReport";
            this.toolStripButtonStatisticReport.Size = new System.Drawing.Size(193, 52);
            this.toolStripButtonStatisticReport.Text = "Statistic report and Log...";
            this.toolStripButtonStatisticReport.Visible = false;
            this.toolStripButtonStatisticReport.Click += new System.EventHandler(this.toolStripButtonStatisticReport_Click);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.Image = global::VV.Properties.Resources._1245924278_system_help;
            this.toolStripButtonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Size = new System.Drawing.Size(109, 52);
            this.toolStripButtonHelp.Text = "Setup guide";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // imageListGlobalStatus
            // 
            this.imageListGlobalStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGlobalStatus.ImageStream")));
            this.imageListGlobalStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGlobalStatus.Images.SetKeyName(0, "stop.png");
            this.imageListGlobalStatus.Images.SetKeyName(1, "ok.png");
            this.imageListGlobalStatus.Images.SetKeyName(2, "warning.png");
            this.imageListGlobalStatus.Images.SetKeyName(3, "error.png");
            // 
            // logoList
            // 
            this.logoList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("logoList.ImageStream")));
            this.logoList.TransparentColor = System.Drawing.Color.Transparent;
            this.logoList.Images.SetKeyName(0, "PCLogo.png");
            this.logoList.Images.SetKeyName(1, "Intrusion.png");
            this.logoList.Images.SetKeyName(2, "Loitering.png");
            this.logoList.Images.SetKeyName(3, "UnattendedObj.png");
            // 
            // FormVideoAnalyticsSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 474);
            this.Controls.Add(this.tableLayoutPanelButtom);
            this.Name = "FormVideoAnalyticsSetup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flow Analysis";
            this.Load += new System.EventHandler(this.FormAnalyticsSetup_Load);
            this.Shown += new System.EventHandler(this.FormAnalyticsSetup_Shown);
            this.tableLayoutPanelButtom.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelSystemStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSystemState)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePeopleCountingList.ResumeLayout(false);
            this.tabPageOperationLog.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.Panel panelSiteStatus;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ImageList imageListGlobalStatus;
        private System.Windows.Forms.PictureBox pictureBoxSystemState;
        private System.Windows.Forms.Panel panelSystemStatus;
        private System.Windows.Forms.Label lblSystemState;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripButtonSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonStatisticReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePeopleCountingList;
        private System.Windows.Forms.TabPage tabPageOperationLog;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.ImageList logoList;
        private System.Windows.Forms.Label m_licenseErrorLb;
    }
}
