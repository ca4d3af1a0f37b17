namespace LanreTia
{
    partial class SiteSelectionTreeView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteSelectionTreeView));
            this.imageListSite = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanelButtom = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelFunc = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxSiteList = new System.Windows.Forms.ComboBox();
            this.btnExpand = new System.Windows.Forms.Button();
            this.btnCollpase = new System.Windows.Forms.Button();
            this.treeViewSiteSelection = new LanreTia.Modules.GarraRexTreeView();
            this.tableLayoutPanelButtom.SuspendLayout();
            this.flowLayoutPanelFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListSite
            // 
            this.imageListSite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSite.ImageStream")));
            this.imageListSite.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSite.Images.SetKeyName(0, "group-20x20.png");
            this.imageListSite.Images.SetKeyName(1, "Logo-20x20.png");
            this.imageListSite.Images.SetKeyName(2, "Onvif-20x20.png");
            // 
            // tableLayoutPanelButtom
            // 
            this.tableLayoutPanelButtom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelButtom.ColumnCount = 1;
            this.tableLayoutPanelButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.Controls.Add(this.treeViewSiteSelection, 0, 1);
            this.tableLayoutPanelButtom.Controls.Add(this.flowLayoutPanelFunc, 0, 0);
            this.tableLayoutPanelButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButtom.Name = "tableLayoutPanelButtom";
            this.tableLayoutPanelButtom.RowCount = 2;
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.Size = new System.Drawing.Size(284, 379);
            this.tableLayoutPanelButtom.TabIndex = 1;
            // 
            // flowLayoutPanelFunc
            // 
            this.flowLayoutPanelFunc.Controls.Add(this.comboBoxSiteList);
            this.flowLayoutPanelFunc.Controls.Add(this.btnExpand);
            this.flowLayoutPanelFunc.Controls.Add(this.btnCollpase);
            this.flowLayoutPanelFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelFunc.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanelFunc.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelFunc.Name = "flowLayoutPanelFunc";
            this.flowLayoutPanelFunc.Size = new System.Drawing.Size(282, 25);
            this.flowLayoutPanelFunc.TabIndex = 1;
            // 
            // comboBoxSiteList
            // 
            this.comboBoxSiteList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSiteList.FormattingEnabled = true;
            this.comboBoxSiteList.Location = new System.Drawing.Point(0, 0);
            this.comboBoxSiteList.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxSiteList.Name = "comboBoxSiteList";
            this.comboBoxSiteList.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSiteList.TabIndex = 2;
            this.comboBoxSiteList.SelectedIndexChanged += new System.EventHandler(this.comboBoxSiteList_SelectedIndexChanged);
            // 
            // btnExpand
            // 
            this.btnExpand.Location = new System.Drawing.Point(121, 0);
            this.btnExpand.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(60, 22);
            this.btnExpand.TabIndex = 0;
            this.btnExpand.Text = "Expand";
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnCollpase
            // 
            this.btnCollpase.Location = new System.Drawing.Point(181, 0);
            this.btnCollpase.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.btnCollpase.Name = "btnCollpase";
            this.btnCollpase.Size = new System.Drawing.Size(60, 22);
            this.btnCollpase.TabIndex = 1;
            this.btnCollpase.Text = "Collapse";
            this.btnCollpase.UseVisualStyleBackColor = true;
            this.btnCollpase.Click += new System.EventHandler(this.btnCollpase_Click);
            // 
            // treeViewSiteSelection
            // 
            this.treeViewSiteSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSiteSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSiteSelection.FullRowSelect = true;
            this.treeViewSiteSelection.HideSelection = false;
            this.treeViewSiteSelection.ImageIndex = 0;
            this.treeViewSiteSelection.ImageList = this.imageListSite;
            this.treeViewSiteSelection.Location = new System.Drawing.Point(4, 30);
            this.treeViewSiteSelection.Name = "treeViewSiteSelection";
            this.treeViewSiteSelection.SelectedImageIndex = 0;
            this.treeViewSiteSelection.ShowAllGroup = false;
            this.treeViewSiteSelection.ShowCheckBoxTriStates = false;
            this.treeViewSiteSelection.ShowNodeToolTips = true;
            this.treeViewSiteSelection.Size = new System.Drawing.Size(276, 345);
            this.treeViewSiteSelection.TabIndex = 0;
            this.treeViewSiteSelection.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSiteSelection_NodeMouseDoubleClick);
            this.treeViewSiteSelection.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewSiteSelection_DrawNode);
            this.treeViewSiteSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSiteSelection_AfterSelect);
            // 
            // SiteSelectionTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanelButtom);
            this.Name = "SiteSelectionTreeView";
            this.Size = new System.Drawing.Size(284, 379);
            this.tableLayoutPanelButtom.ResumeLayout(false);
            this.flowLayoutPanelFunc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private LanreTia.Modules.GarraRexTreeView treeViewSiteSelection;
        private System.Windows.Forms.ImageList imageListSite;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFunc;
        private System.Windows.Forms.Button btnExpand;
        private System.Windows.Forms.Button btnCollpase;
        private System.Windows.Forms.ComboBox comboBoxSiteList;
    }
}
