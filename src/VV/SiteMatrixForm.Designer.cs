namespace VV
{
    partial class SiteMatrixForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMatrixForm));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.updateAllReferenceImageBtn = new System.Windows.Forms.Button();
            this.showAllIdentityBtn = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.linkClearSpotView = new System.Windows.Forms.LinkLabel();
            this.closeBtn = new System.Windows.Forms.Button();
            this.refreshBtn = new System.Windows.Forms.Button();
            this.dataTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.connectionProfileFuncTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.shrinkInConnectionProfileBtn = new System.Windows.Forms.Button();
            this.expandInConnectionProfileBtn = new System.Windows.Forms.Button();
            this.videoViewTreeView = new System.Windows.Forms.TreeView();
            this.siteTreeViewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.siteSelectTreeViewControlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shrinkInTreeBtn = new System.Windows.Forms.Button();
            this.expandInTreeBtn = new System.Windows.Forms.Button();
            this.searchASiteInTreeBtn = new System.Windows.Forms.Button();
            this.siteTreeView = new System.Windows.Forms.TreeView();
            this.minimizeTreePanel = new System.Windows.Forms.Panel();
            this.minimizeTreeBtn = new System.Windows.Forms.Button();
            this.minimizeImageList = new System.Windows.Forms.ImageList(this.components);
            this.runningStatusMessageTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTableLayoutPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.dataTableLayoutPanel.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.connectionProfileFuncTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.siteTreeViewTableLayoutPanel.SuspendLayout();
            this.siteSelectTreeViewControlTableLayoutPanel.SuspendLayout();
            this.minimizeTreePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 1;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.bottomPanel, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.dataTableLayoutPanel, 0, 1);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(884, 562);
            this.mainTableLayoutPanel.TabIndex = 3;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.Controls.Add(this.updateAllReferenceImageBtn);
            this.bottomPanel.Controls.Add(this.showAllIdentityBtn);
            this.bottomPanel.Controls.Add(this.flowLayoutPanel1);
            this.bottomPanel.Controls.Add(this.closeBtn);
            this.bottomPanel.Controls.Add(this.refreshBtn);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(0, 514);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(884, 48);
            this.bottomPanel.TabIndex = 5;
            // 
            // updateAllReferenceImageBtn
            // 
            this.updateAllReferenceImageBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateAllReferenceImageBtn.BackColor = System.Drawing.SystemColors.Control;
            this.updateAllReferenceImageBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.updateAllReferenceImageBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.updateAllReferenceImageBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.updateAllReferenceImageBtn.FlatAppearance.BorderSize = 0;
            this.updateAllReferenceImageBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.updateAllReferenceImageBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.updateAllReferenceImageBtn.Image = global::VV.Properties.Resources.updateRefImage;
            this.updateAllReferenceImageBtn.Location = new System.Drawing.Point(692, 4);
            this.updateAllReferenceImageBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.updateAllReferenceImageBtn.Name = "updateAllReferenceImageBtn";
            this.updateAllReferenceImageBtn.Size = new System.Drawing.Size(40, 40);
            this.updateAllReferenceImageBtn.TabIndex = 8;
            this.updateAllReferenceImageBtn.UseVisualStyleBackColor = false;
            this.updateAllReferenceImageBtn.Click += new System.EventHandler(this.updateAllReferenceImageBtn_Click);
            // 
            // showAllIdentityBtn
            // 
            this.showAllIdentityBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showAllIdentityBtn.BackColor = System.Drawing.SystemColors.Control;
            this.showAllIdentityBtn.BackgroundImage = global::VV.Properties.Resources.messagebox_info;
            this.showAllIdentityBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.showAllIdentityBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.showAllIdentityBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.showAllIdentityBtn.FlatAppearance.BorderSize = 0;
            this.showAllIdentityBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.showAllIdentityBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.showAllIdentityBtn.Location = new System.Drawing.Point(738, 4);
            this.showAllIdentityBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.showAllIdentityBtn.Name = "showAllIdentityBtn";
            this.showAllIdentityBtn.Size = new System.Drawing.Size(40, 40);
            this.showAllIdentityBtn.TabIndex = 7;
            this.showAllIdentityBtn.UseVisualStyleBackColor = false;
            this.showAllIdentityBtn.Click += new System.EventHandler(this.showAllIdentityBtn_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblMessage);
            this.flowLayoutPanel1.Controls.Add(this.linkClearSpotView);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(321, 40);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(3, 0);
            this.lblMessage.MinimumSize = new System.Drawing.Size(60, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(60, 15);
            this.lblMessage.TabIndex = 5;
            // 
            // linkClearSpotView
            // 
            this.linkClearSpotView.AutoSize = true;
            this.linkClearSpotView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkClearSpotView.ForeColor = System.Drawing.Color.Red;
            this.linkClearSpotView.LinkColor = System.Drawing.Color.Red;
            this.linkClearSpotView.Location = new System.Drawing.Point(69, 0);
            this.linkClearSpotView.Name = "linkClearSpotView";
            this.linkClearSpotView.Size = new System.Drawing.Size(153, 15);
            this.linkClearSpotView.TabIndex = 6;
            this.linkClearSpotView.TabStop = true;
            this.linkClearSpotView.Text = "Click to clear spot view";
            this.linkClearSpotView.Visible = false;
            this.linkClearSpotView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClear_LinkClicked);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.closeBtn.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.closeBtn.Location = new System.Drawing.Point(830, 4);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(40, 40);
            this.closeBtn.TabIndex = 4;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // refreshBtn
            // 
            this.refreshBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshBtn.BackColor = System.Drawing.SystemColors.Control;
            this.refreshBtn.BackgroundImage = global::VV.Properties.Resources._1245996591_refresh;
            this.refreshBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.refreshBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.refreshBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.refreshBtn.FlatAppearance.BorderSize = 0;
            this.refreshBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.refreshBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.refreshBtn.Location = new System.Drawing.Point(784, 4);
            this.refreshBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(40, 40);
            this.refreshBtn.TabIndex = 3;
            this.refreshBtn.UseVisualStyleBackColor = false;
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            // 
            // dataTableLayoutPanel
            // 
            this.dataTableLayoutPanel.ColumnCount = 2;
            this.dataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 258F));
            this.dataTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataTableLayoutPanel.Controls.Add(this.leftPanel, 0, 0);
            this.dataTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.dataTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dataTableLayoutPanel.Name = "dataTableLayoutPanel";
            this.dataTableLayoutPanel.RowCount = 1;
            this.dataTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataTableLayoutPanel.Size = new System.Drawing.Size(884, 514);
            this.dataTableLayoutPanel.TabIndex = 2;
            // 
            // leftPanel
            // 
            this.leftPanel.Controls.Add(this.splitContainer);
            this.leftPanel.Controls.Add(this.minimizeTreePanel);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Margin = new System.Windows.Forms.Padding(0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(258, 514);
            this.leftPanel.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.connectionProfileFuncTableLayoutPanel);
            this.splitContainer.Panel2.Controls.Add(this.siteTreeViewTableLayoutPanel);
            this.splitContainer.Size = new System.Drawing.Size(246, 514);
            this.splitContainer.SplitterDistance = 166;
            this.splitContainer.TabIndex = 2;
            // 
            // connectionProfileFuncTableLayoutPanel
            // 
            this.connectionProfileFuncTableLayoutPanel.ColumnCount = 1;
            this.connectionProfileFuncTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.connectionProfileFuncTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.connectionProfileFuncTableLayoutPanel.Controls.Add(this.videoViewTreeView, 0, 1);
            this.connectionProfileFuncTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionProfileFuncTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.connectionProfileFuncTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.connectionProfileFuncTableLayoutPanel.Name = "connectionProfileFuncTableLayoutPanel";
            this.connectionProfileFuncTableLayoutPanel.RowCount = 2;
            this.connectionProfileFuncTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.connectionProfileFuncTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.connectionProfileFuncTableLayoutPanel.Size = new System.Drawing.Size(244, 164);
            this.connectionProfileFuncTableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.shrinkInConnectionProfileBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.expandInConnectionProfileBtn, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(244, 25);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // shrinkInConnectionProfileBtn
            // 
            this.shrinkInConnectionProfileBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_next_rtl_small;
            this.shrinkInConnectionProfileBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.shrinkInConnectionProfileBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shrinkInConnectionProfileBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shrinkInConnectionProfileBtn.FlatAppearance.BorderSize = 0;
            this.shrinkInConnectionProfileBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.shrinkInConnectionProfileBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.shrinkInConnectionProfileBtn.Location = new System.Drawing.Point(50, 0);
            this.shrinkInConnectionProfileBtn.Margin = new System.Windows.Forms.Padding(0);
            this.shrinkInConnectionProfileBtn.Name = "shrinkInConnectionProfileBtn";
            this.shrinkInConnectionProfileBtn.Size = new System.Drawing.Size(50, 25);
            this.shrinkInConnectionProfileBtn.TabIndex = 5;
            this.shrinkInConnectionProfileBtn.UseVisualStyleBackColor = true;
            this.shrinkInConnectionProfileBtn.Click += new System.EventHandler(this.shrinkInConnectionProfileBtn_Click);
            // 
            // expandInConnectionProfileBtn
            // 
            this.expandInConnectionProfileBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_previous_rtl_small;
            this.expandInConnectionProfileBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandInConnectionProfileBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandInConnectionProfileBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandInConnectionProfileBtn.FlatAppearance.BorderSize = 0;
            this.expandInConnectionProfileBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.expandInConnectionProfileBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.expandInConnectionProfileBtn.Location = new System.Drawing.Point(0, 0);
            this.expandInConnectionProfileBtn.Margin = new System.Windows.Forms.Padding(0);
            this.expandInConnectionProfileBtn.Name = "expandInConnectionProfileBtn";
            this.expandInConnectionProfileBtn.Size = new System.Drawing.Size(50, 25);
            this.expandInConnectionProfileBtn.TabIndex = 4;
            this.expandInConnectionProfileBtn.UseVisualStyleBackColor = true;
            this.expandInConnectionProfileBtn.Click += new System.EventHandler(this.expandInConnectionProfileBtn_Click);
            // 
            // videoViewTreeView
            // 
            this.videoViewTreeView.AllowDrop = true;
            this.videoViewTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.videoViewTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.videoViewTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoViewTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.videoViewTreeView.FullRowSelect = true;
            this.videoViewTreeView.HideSelection = false;
            this.videoViewTreeView.Location = new System.Drawing.Point(0, 25);
            this.videoViewTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.videoViewTreeView.Name = "videoViewTreeView";
            this.videoViewTreeView.ShowNodeToolTips = true;
            this.videoViewTreeView.ShowRootLines = false;
            this.videoViewTreeView.Size = new System.Drawing.Size(244, 139);
            this.videoViewTreeView.TabIndex = 7;
            this.videoViewTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.videoViewTreeView_DrawNode);
            this.videoViewTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.videoViewTreeView_ItemDrag);
            // 
            // siteTreeViewTableLayoutPanel
            // 
            this.siteTreeViewTableLayoutPanel.ColumnCount = 1;
            this.siteTreeViewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteTreeViewTableLayoutPanel.Controls.Add(this.siteSelectTreeViewControlTableLayoutPanel, 0, 0);
            this.siteTreeViewTableLayoutPanel.Controls.Add(this.siteTreeView, 0, 1);
            this.siteTreeViewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteTreeViewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.siteTreeViewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteTreeViewTableLayoutPanel.Name = "siteTreeViewTableLayoutPanel";
            this.siteTreeViewTableLayoutPanel.RowCount = 2;
            this.siteTreeViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.siteTreeViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteTreeViewTableLayoutPanel.Size = new System.Drawing.Size(244, 342);
            this.siteTreeViewTableLayoutPanel.TabIndex = 0;
            // 
            // siteSelectTreeViewControlTableLayoutPanel
            // 
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnCount = 4;
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.siteSelectTreeViewControlTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.shrinkInTreeBtn, 2, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.expandInTreeBtn, 1, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Controls.Add(this.searchASiteInTreeBtn, 0, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteSelectTreeViewControlTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.siteSelectTreeViewControlTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteSelectTreeViewControlTableLayoutPanel.Name = "siteSelectTreeViewControlTableLayoutPanel";
            this.siteSelectTreeViewControlTableLayoutPanel.RowCount = 1;
            this.siteSelectTreeViewControlTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.siteSelectTreeViewControlTableLayoutPanel.Size = new System.Drawing.Size(244, 25);
            this.siteSelectTreeViewControlTableLayoutPanel.TabIndex = 2;
            // 
            // shrinkInTreeBtn
            // 
            this.shrinkInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_next_rtl_small;
            this.shrinkInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.shrinkInTreeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shrinkInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shrinkInTreeBtn.FlatAppearance.BorderSize = 0;
            this.shrinkInTreeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.shrinkInTreeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.shrinkInTreeBtn.Location = new System.Drawing.Point(100, 0);
            this.shrinkInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.shrinkInTreeBtn.Name = "shrinkInTreeBtn";
            this.shrinkInTreeBtn.Size = new System.Drawing.Size(50, 25);
            this.shrinkInTreeBtn.TabIndex = 5;
            this.shrinkInTreeBtn.UseVisualStyleBackColor = true;
            this.shrinkInTreeBtn.Click += new System.EventHandler(this.shrinkInTreeBtn_Click);
            // 
            // expandInTreeBtn
            // 
            this.expandInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1251517611_go_previous_rtl_small;
            this.expandInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandInTreeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandInTreeBtn.FlatAppearance.BorderSize = 0;
            this.expandInTreeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.expandInTreeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.expandInTreeBtn.Location = new System.Drawing.Point(50, 0);
            this.expandInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.expandInTreeBtn.Name = "expandInTreeBtn";
            this.expandInTreeBtn.Size = new System.Drawing.Size(50, 25);
            this.expandInTreeBtn.TabIndex = 4;
            this.expandInTreeBtn.UseVisualStyleBackColor = true;
            this.expandInTreeBtn.Click += new System.EventHandler(this.expandInTreeBtn_Click);
            // 
            // searchASiteInTreeBtn
            // 
            this.searchASiteInTreeBtn.BackgroundImage = global::VV.Properties.Resources._1245996516_xmag_small;
            this.searchASiteInTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.searchASiteInTreeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchASiteInTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchASiteInTreeBtn.FlatAppearance.BorderSize = 0;
            this.searchASiteInTreeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.searchASiteInTreeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.searchASiteInTreeBtn.Location = new System.Drawing.Point(0, 0);
            this.searchASiteInTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.searchASiteInTreeBtn.Name = "searchASiteInTreeBtn";
            this.searchASiteInTreeBtn.Size = new System.Drawing.Size(50, 25);
            this.searchASiteInTreeBtn.TabIndex = 3;
            this.searchASiteInTreeBtn.UseVisualStyleBackColor = true;
            this.searchASiteInTreeBtn.Click += new System.EventHandler(this.searchASiteInTreeBtn_Click);
            // 
            // siteTreeView
            // 
            this.siteTreeView.AllowDrop = true;
            this.siteTreeView.BackColor = System.Drawing.SystemColors.Window;
            this.siteTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.siteTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siteTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.siteTreeView.FullRowSelect = true;
            this.siteTreeView.HideSelection = false;
            this.siteTreeView.Location = new System.Drawing.Point(0, 25);
            this.siteTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.siteTreeView.Name = "siteTreeView";
            this.siteTreeView.ShowNodeToolTips = true;
            this.siteTreeView.ShowRootLines = false;
            this.siteTreeView.Size = new System.Drawing.Size(244, 317);
            this.siteTreeView.TabIndex = 1;
            this.siteTreeView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.siteTreeView_DrawNode);
            this.siteTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.siteTreeView_ItemDrag);
            // 
            // minimizeTreePanel
            // 
            this.minimizeTreePanel.Controls.Add(this.minimizeTreeBtn);
            this.minimizeTreePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.minimizeTreePanel.Location = new System.Drawing.Point(246, 0);
            this.minimizeTreePanel.Name = "minimizeTreePanel";
            this.minimizeTreePanel.Size = new System.Drawing.Size(12, 514);
            this.minimizeTreePanel.TabIndex = 1;
            this.minimizeTreePanel.Resize += new System.EventHandler(this.MinimizePanel_Resize);
            // 
            // minimizeTreeBtn
            // 
            this.minimizeTreeBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.minimizeTreeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.minimizeTreeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.minimizeTreeBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minimizeTreeBtn.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.minimizeTreeBtn.FlatAppearance.BorderSize = 0;
            this.minimizeTreeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.minimizeTreeBtn.ImageIndex = 0;
            this.minimizeTreeBtn.ImageList = this.minimizeImageList;
            this.minimizeTreeBtn.Location = new System.Drawing.Point(0, 0);
            this.minimizeTreeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.minimizeTreeBtn.Name = "minimizeTreeBtn";
            this.minimizeTreeBtn.Size = new System.Drawing.Size(12, 514);
            this.minimizeTreeBtn.TabIndex = 0;
            this.minimizeTreeBtn.UseVisualStyleBackColor = false;
            this.minimizeTreeBtn.Click += new System.EventHandler(this.minimizeBtn_Click);
            // 
            // minimizeImageList
            // 
            this.minimizeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("minimizeImageList.ImageStream")));
            this.minimizeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.minimizeImageList.Images.SetKeyName(0, "hori_min.png");
            this.minimizeImageList.Images.SetKeyName(1, "hori_max.png");
            // 
            // runningStatusMessageTimer
            // 
            this.runningStatusMessageTimer.Interval = 300;
            this.runningStatusMessageTimer.Tick += new System.EventHandler(this.runningStatusMessageTimer_Tick);
            // 
            // SiteMatrixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 377);
            this.Name = "SiteMatrixForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "siteMATRIX";
            this.Load += new System.EventHandler(this.SiteMatrixForm_Load);
            this.VisibleChanged += new System.EventHandler(this.SiteMatrixForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SiteMatrixForm_FormClosing);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.dataTableLayoutPanel.ResumeLayout(false);
            this.leftPanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.connectionProfileFuncTableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.siteTreeViewTableLayoutPanel.ResumeLayout(false);
            this.siteSelectTreeViewControlTableLayoutPanel.ResumeLayout(false);
            this.minimizeTreePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel dataTableLayoutPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button refreshBtn;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer runningStatusMessageTimer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.LinkLabel linkClearSpotView;
        private System.Windows.Forms.Button showAllIdentityBtn;
        private System.Windows.Forms.Button updateAllReferenceImageBtn;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel minimizeTreePanel;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Button minimizeTreeBtn;
        private System.Windows.Forms.TreeView videoViewTreeView;
        private System.Windows.Forms.TreeView siteTreeView;
        private System.Windows.Forms.ImageList minimizeImageList;
        private System.Windows.Forms.TableLayoutPanel siteTreeViewTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel siteSelectTreeViewControlTableLayoutPanel;
        private System.Windows.Forms.Button shrinkInTreeBtn;
        private System.Windows.Forms.Button expandInTreeBtn;
        private System.Windows.Forms.Button searchASiteInTreeBtn;
        private System.Windows.Forms.TableLayoutPanel connectionProfileFuncTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button shrinkInConnectionProfileBtn;
        private System.Windows.Forms.Button expandInConnectionProfileBtn;
    }
}
