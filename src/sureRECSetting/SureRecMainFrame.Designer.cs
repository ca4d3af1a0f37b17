namespace sureRECSetting
{
	partial class SureRecMainFrame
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
			this.components = new System.ComponentModel.Container();
			this.m_camSettingSplitPanel = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.m_scheduleListContainer = new System.Windows.Forms.Panel();
			this.m_camListContainer = new System.Windows.Forms.Panel();
			this.m_sRecContainerTabPanel = new System.Windows.Forms.TabControl();
			this.m_applyBtn = new System.Windows.Forms.Button();
			this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_ctrlPanel = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.progressBarStatus = new System.Windows.Forms.ProgressBar();
			this.m_reloadBtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.m_msg = new System.Windows.Forms.Label();
			this.titleLbl = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.m_camSettingSplitPanel.Panel1.SuspendLayout();
			this.m_camSettingSplitPanel.Panel2.SuspendLayout();
			this.m_camSettingSplitPanel.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.m_tableLayoutPanel.SuspendLayout();
			this.m_ctrlPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.titlePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// m_camSettingSplitPanel
			// 
			this.m_camSettingSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_camSettingSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.m_camSettingSplitPanel.IsSplitterFixed = true;
			this.m_camSettingSplitPanel.Location = new System.Drawing.Point(3, 70);
			this.m_camSettingSplitPanel.Name = "m_camSettingSplitPanel";
			this.m_camSettingSplitPanel.Panel1.Controls.Add(this.tableLayoutPanel2);
			this.m_camSettingSplitPanel.Panel1MinSize = 200;
			this.m_camSettingSplitPanel.Panel2.Controls.Add(this.m_sRecContainerTabPanel);
			this.m_camSettingSplitPanel.Size = new System.Drawing.Size(958, 573);
			this.m_camSettingSplitPanel.SplitterDistance = 200;
			this.m_camSettingSplitPanel.SplitterWidth = 5;
			this.m_camSettingSplitPanel.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.m_scheduleListContainer, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_camListContainer, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 573);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// m_scheduleListContainer
			// 
			this.m_scheduleListContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_scheduleListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_scheduleListContainer.Location = new System.Drawing.Point(3, 3);
			this.m_scheduleListContainer.Name = "m_scheduleListContainer";
			this.m_scheduleListContainer.Size = new System.Drawing.Size(194, 567);
			this.m_scheduleListContainer.TabIndex = 1;
			// 
			// m_camListContainer
			// 
			this.m_camListContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_camListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_camListContainer.Location = new System.Drawing.Point(3, 3);
			this.m_camListContainer.Name = "m_camListContainer";
			this.m_camListContainer.Size = new System.Drawing.Size(194, 1);
			this.m_camListContainer.TabIndex = 0;
			// 
			// m_sRecContainerTabPanel
			// 
			this.m_sRecContainerTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_sRecContainerTabPanel.Location = new System.Drawing.Point(0, 0);
			this.m_sRecContainerTabPanel.Name = "m_sRecContainerTabPanel";
			this.m_sRecContainerTabPanel.SelectedIndex = 0;
			this.m_sRecContainerTabPanel.Size = new System.Drawing.Size(753, 573);
			this.m_sRecContainerTabPanel.TabIndex = 1;
			// 
			// m_applyBtn
			// 
			this.m_applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_applyBtn.Location = new System.Drawing.Point(755, 8);
			this.m_applyBtn.Name = "m_applyBtn";
			this.m_applyBtn.Size = new System.Drawing.Size(87, 27);
			this.m_applyBtn.TabIndex = 1;
			this.m_applyBtn.Text = "&Apply";
			this.m_applyBtn.UseVisualStyleBackColor = true;
			this.m_applyBtn.Click += new System.EventHandler(this.m_applyBtn_Click);
			// 
			// m_tableLayoutPanel
			// 
			this.m_tableLayoutPanel.ColumnCount = 1;
			this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tableLayoutPanel.Controls.Add(this.m_ctrlPanel, 0, 2);
			this.m_tableLayoutPanel.Controls.Add(this.m_camSettingSplitPanel, 0, 1);
			this.m_tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
			this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
			this.m_tableLayoutPanel.RowCount = 3;
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.m_tableLayoutPanel.Size = new System.Drawing.Size(964, 696);
			this.m_tableLayoutPanel.TabIndex = 3;
			// 
			// m_ctrlPanel
			// 
			this.m_ctrlPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ctrlPanel.Controls.Add(this.btnClose);
			this.m_ctrlPanel.Controls.Add(this.progressBarStatus);
			this.m_ctrlPanel.Controls.Add(this.m_reloadBtn);
			this.m_ctrlPanel.Controls.Add(this.m_applyBtn);
			this.m_ctrlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ctrlPanel.Location = new System.Drawing.Point(3, 649);
			this.m_ctrlPanel.MinimumSize = new System.Drawing.Size(800, 500);
			this.m_ctrlPanel.Name = "m_ctrlPanel";
			this.m_ctrlPanel.Size = new System.Drawing.Size(958, 500);
			this.m_ctrlPanel.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(846, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(87, 27);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// progressBarStatus
			// 
			this.progressBarStatus.Location = new System.Drawing.Point(4, 7);
			this.progressBarStatus.Name = "progressBarStatus";
			this.progressBarStatus.Size = new System.Drawing.Size(234, 28);
			this.progressBarStatus.TabIndex = 4;
			// 
			// m_reloadBtn
			// 
			this.m_reloadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_reloadBtn.Location = new System.Drawing.Point(662, 8);
			this.m_reloadBtn.Name = "m_reloadBtn";
			this.m_reloadBtn.Size = new System.Drawing.Size(87, 27);
			this.m_reloadBtn.TabIndex = 3;
			this.m_reloadBtn.Text = "&Reload";
			this.m_reloadBtn.UseVisualStyleBackColor = true;
			this.m_reloadBtn.Click += new System.EventHandler(this.m_reloadBtn_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.titlePanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(964, 67);
			this.panel1.TabIndex = 14;
			// 
			// titlePanel
			// 
			this.titlePanel.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
			this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.titlePanel.Controls.Add(this.m_msg);
			this.titlePanel.Controls.Add(this.titleLbl);
			this.titlePanel.Controls.Add(this.pictureBox1);
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(964, 67);
			this.titlePanel.TabIndex = 13;
			// 
			// m_msg
			// 
			this.m_msg.AutoSize = true;
			this.m_msg.BackColor = System.Drawing.Color.Transparent;
			this.m_msg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_msg.ForeColor = System.Drawing.Color.Blue;
			this.m_msg.Location = new System.Drawing.Point(249, 24);
			this.m_msg.Name = "m_msg";
			this.m_msg.Size = new System.Drawing.Size(0, 17);
			this.m_msg.TabIndex = 9;
			// 
			// titleLbl
			// 
			this.titleLbl.AutoSize = true;
			this.titleLbl.BackColor = System.Drawing.Color.Transparent;
			this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLbl.Location = new System.Drawing.Point(86, 24);
			this.titleLbl.Name = "titleLbl";
			this.titleLbl.Size = new System.Drawing.Size(133, 17);
			this.titleLbl.TabIndex = 8;
			this.titleLbl.Text = "sureREC settings";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = global::VV.Properties.Resources.sureRECSettingsBig;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Location = new System.Drawing.Point(9, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(71, 66);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// SureRecMainFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(964, 696);
			this.ControlBox = false;
			this.Controls.Add(this.m_tableLayoutPanel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 500);
			this.Name = "SureRecMainFrame";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "sureREC settings";
			this.Shown += new System.EventHandler(this.SureRecMainFrame_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SureRecMainFrame_FormClosing);
			this.m_camSettingSplitPanel.Panel1.ResumeLayout(false);
			this.m_camSettingSplitPanel.Panel2.ResumeLayout(false);
			this.m_camSettingSplitPanel.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.m_tableLayoutPanel.ResumeLayout(false);
			this.m_ctrlPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.titlePanel.ResumeLayout(false);
			this.titlePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer m_camSettingSplitPanel;
		private System.Windows.Forms.Button m_applyBtn;
		private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
		private System.Windows.Forms.Panel m_ctrlPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel m_scheduleListContainer;
		private System.Windows.Forms.Panel m_camListContainer;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel titlePanel;
		private System.Windows.Forms.Label titleLbl;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button m_reloadBtn;
		private System.Windows.Forms.Label m_msg;
		private System.Windows.Forms.ProgressBar progressBarStatus;
		private System.Windows.Forms.ToolTip toolTipMain;
		private System.Windows.Forms.TabControl m_sRecContainerTabPanel;
		private System.Windows.Forms.Button btnClose;
	}
}
