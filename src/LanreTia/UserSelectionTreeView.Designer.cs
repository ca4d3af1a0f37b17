namespace LanreTia
{
    partial class UserSelectionTreeView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSelectionTreeView));
            this.treeViewSiteSelection = new LanreTia.Modules.GarraRexTreeView();
            this.imageListSite = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewSiteSelection
            // 
            this.treeViewSiteSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSiteSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSiteSelection.FullRowSelect = true;
            this.treeViewSiteSelection.HideSelection = false;
            this.treeViewSiteSelection.ImageIndex = 0;
            this.treeViewSiteSelection.ImageList = this.imageListSite;
            this.treeViewSiteSelection.Location = new System.Drawing.Point(0, 0);
            this.treeViewSiteSelection.Name = "treeViewSiteSelection";
            this.treeViewSiteSelection.SelectedImageIndex = 0;
            this.treeViewSiteSelection.ShowAllGroup = false;
            this.treeViewSiteSelection.ShowCheckBoxTriStates = false;
            this.treeViewSiteSelection.ShowNodeToolTips = true;
            this.treeViewSiteSelection.Size = new System.Drawing.Size(249, 379);
            this.treeViewSiteSelection.TabIndex = 0;
            this.treeViewSiteSelection.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewSiteSelection_NodeMouseDoubleClick);
            this.treeViewSiteSelection.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeViewSiteSelection_DrawNode);
            this.treeViewSiteSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSiteSelection_AfterSelect);
            // 
            // imageListSite
            // 
            this.imageListSite.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSite.ImageStream")));
            this.imageListSite.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSite.Images.SetKeyName(0, "1248761877_group.png");
            this.imageListSite.Images.SetKeyName(1, "1248761859_user.png");
            // 
            // UserSelectionTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.treeViewSiteSelection);
            this.Name = "UserSelectionTreeView";
            this.Size = new System.Drawing.Size(249, 379);
            this.ResumeLayout(false);

        }

        #endregion

        private LanreTia.Modules.GarraRexTreeView treeViewSiteSelection;
        private System.Windows.Forms.ImageList imageListSite;
    }
}
