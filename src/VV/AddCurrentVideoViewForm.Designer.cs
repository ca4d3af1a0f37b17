namespace VV
{
    partial class AddCurrentVideoViewForm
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
            this.label2 = new System.Windows.Forms.Label();
            this.viewNameTextBox = new System.Windows.Forms.TextBox();
            this.liveViewListTreeView = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.liveTreeViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.liveTreeViewContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(16, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Profile name:";
            // 
            // viewNameTextBox
            // 
            this.viewNameTextBox.Location = new System.Drawing.Point(105, 12);
            this.viewNameTextBox.MaxLength = 10;
            this.viewNameTextBox.Name = "viewNameTextBox";
            this.viewNameTextBox.Size = new System.Drawing.Size(200, 21);
            this.viewNameTextBox.TabIndex = 5;
            // 
            // liveViewListTreeView
            // 
            this.liveViewListTreeView.FullRowSelect = true;
            this.liveViewListTreeView.HideSelection = false;
            this.liveViewListTreeView.Location = new System.Drawing.Point(19, 67);
            this.liveViewListTreeView.Name = "liveViewListTreeView";
            this.liveViewListTreeView.ShowRootLines = false;
            this.liveViewListTreeView.Size = new System.Drawing.Size(286, 269);
            this.liveViewListTreeView.TabIndex = 6;
            this.liveViewListTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.liveViewListTreeView_NodeMouseClick);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(16, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(297, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "Select the group folder to store the new view:";
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.okBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.okBtn.FlatAppearance.BorderSize = 0;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.okBtn.Location = new System.Drawing.Point(219, 342);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(40, 40);
            this.okBtn.TabIndex = 8;
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.cancelBtn.Location = new System.Drawing.Point(265, 342);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(40, 40);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // liveTreeViewContextMenuStrip
            // 
            this.liveTreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupToolStripMenuItem});
            this.liveTreeViewContextMenuStrip.Name = "liveTreeViewContextMenuStrip";
            this.liveTreeViewContextMenuStrip.Size = new System.Drawing.Size(141, 26);
            // 
            // addGroupToolStripMenuItem
            // 
            this.addGroupToolStripMenuItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addGroupToolStripMenuItem.Image = global::VV.Properties.Resources._1245750531_folder;
            this.addGroupToolStripMenuItem.Name = "addGroupToolStripMenuItem";
            this.addGroupToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.addGroupToolStripMenuItem.Text = "Add a group";
            this.addGroupToolStripMenuItem.Click += new System.EventHandler(this.addGroupToolStripMenuItem_Click);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Help";
            // 
            // AddCurrentVideoViewForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(326, 393);
            this.Controls.Add(this.viewNameTextBox);
            this.Controls.Add(this.liveViewListTreeView);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCurrentVideoViewForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add current connection profile";
            this.Shown += new System.EventHandler(this.AddCurrentVideoViewForm_Shown);
            this.liveTreeViewContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox viewNameTextBox;
        private System.Windows.Forms.TreeView liveViewListTreeView;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ContextMenuStrip liveTreeViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addGroupToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
