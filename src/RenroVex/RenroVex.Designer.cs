namespace RenroVex
{
    partial class RenroVex
    {
        /// <summary> 
        /// 設計工具必要的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mContextMenuStripControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectedObjectName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorName = new System.Windows.Forms.ToolStripSeparator();
            this.mMenuItemAddCountingLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemAddIntrusionRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemAddLoiteringRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemAddUnattendedObjRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mMenuItemAddNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemRemoveNode = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemReversseInOutDir = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemRenameCountingLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemResetCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMenuItemChangeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorRed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorPink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorAqua = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemChangeColorOrange = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mUdpDataPresentPanel = new global::RenroVex.UdpDataPresentPanel();
            this.mContextMenuStripControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mContextMenuStripControl
            // 
            this.mContextMenuStripControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mContextMenuStripControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectedObjectName,
            this.toolStripSeparatorName,
            this.mMenuItemAddCountingLine,
            this.mMenuItemAddIntrusionRegion,
            this.mMenuItemAddLoiteringRegion,
            this.mMenuItemAddUnattendedObjRegion,
            this.mMenuItemRemove,
            this.mMenuItemSep1,
            this.mMenuItemAddNode,
            this.mMenuItemRemoveNode,
            this.mMenuItemReversseInOutDir,
            this.mMenuItemRenameCountingLine,
            this.mMenuItemResetCounter,
            this.mMenuItemChangeColor,
            this.toolStripSeparator3,
            this.toolStripMenuItem2});
            this.mContextMenuStripControl.Name = "contextMenuStripControl";
            this.mContextMenuStripControl.Size = new System.Drawing.Size(291, 330);
            this.mContextMenuStripControl.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripControl_Opening);
            // 
            // toolStripMenuItemSelectedObjectName
            // 
            this.toolStripMenuItemSelectedObjectName.Enabled = false;
            this.toolStripMenuItemSelectedObjectName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripMenuItemSelectedObjectName.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItemSelectedObjectName.Name = "toolStripMenuItemSelectedObjectName";
            this.toolStripMenuItemSelectedObjectName.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItemSelectedObjectName.Text = "Selected:";
            this.toolStripMenuItemSelectedObjectName.Visible = false;
            // 
            // toolStripSeparatorName
            // 
            this.toolStripSeparatorName.Name = "toolStripSeparatorName";
            this.toolStripSeparatorName.Size = new System.Drawing.Size(287, 6);
            this.toolStripSeparatorName.Visible = false;
            // 
            // mMenuItemAddCountingLine
            // 
            this.mMenuItemAddCountingLine.Name = "mMenuItemAddCountingLine";
            this.mMenuItemAddCountingLine.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemAddCountingLine.Text = "Add a counting line";
            this.mMenuItemAddCountingLine.Click += new System.EventHandler(this.toolStripMenuItemAddAZoneLine_Click);
            // 
            // mMenuItemAddIntrusionRegion
            // 
            this.mMenuItemAddIntrusionRegion.Name = "mMenuItemAddIntrusionRegion";
            this.mMenuItemAddIntrusionRegion.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemAddIntrusionRegion.Text = "Add a intrusion region";
            this.mMenuItemAddIntrusionRegion.Click += new System.EventHandler(this.mMenuItemAddIntrusionRegion_Click);
            // 
            // mMenuItemAddLoiteringRegion
            // 
            this.mMenuItemAddLoiteringRegion.Name = "mMenuItemAddLoiteringRegion";
            this.mMenuItemAddLoiteringRegion.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemAddLoiteringRegion.Text = "Add a loitering region";
            this.mMenuItemAddLoiteringRegion.Click += new System.EventHandler(this.mMenuItemAddLoiteringRegion_Click);
            // 
            // mMenuItemAddUnattendedObjRegion
            // 
            this.mMenuItemAddUnattendedObjRegion.Name = "mMenuItemAddUnattendedObjRegion";
            this.mMenuItemAddUnattendedObjRegion.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemAddUnattendedObjRegion.Text = "Add a unattended/missing object region";
            this.mMenuItemAddUnattendedObjRegion.Click += new System.EventHandler(this.mMenuItemAddUnattendedObjRegion_Click);
            // 
            // mMenuItemRemove
            // 
            this.mMenuItemRemove.Name = "mMenuItemRemove";
            this.mMenuItemRemove.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemRemove.Text = "Remove";
            this.mMenuItemRemove.Click += new System.EventHandler(this.toolStripMenuItemRemove_Click);
            // 
            // mMenuItemSep1
            // 
            this.mMenuItemSep1.Name = "mMenuItemSep1";
            this.mMenuItemSep1.Size = new System.Drawing.Size(287, 6);
            // 
            // mMenuItemAddNode
            // 
            this.mMenuItemAddNode.Name = "mMenuItemAddNode";
            this.mMenuItemAddNode.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemAddNode.Text = "Add node";
            this.mMenuItemAddNode.Click += new System.EventHandler(this.addNodeToolStripMenuItem_Click);
            // 
            // mMenuItemRemoveNode
            // 
            this.mMenuItemRemoveNode.Name = "mMenuItemRemoveNode";
            this.mMenuItemRemoveNode.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemRemoveNode.Text = "Remove node";
            this.mMenuItemRemoveNode.Click += new System.EventHandler(this.removeNodeToolStripMenuItem_Click);
            // 
            // mMenuItemReversseInOutDir
            // 
            this.mMenuItemReversseInOutDir.Name = "mMenuItemReversseInOutDir";
            this.mMenuItemReversseInOutDir.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemReversseInOutDir.Text = "Reverse In and Out direction";
            this.mMenuItemReversseInOutDir.Click += new System.EventHandler(this.toolStripMenuItemReverseDirection_Click);
            // 
            // mMenuItemRenameCountingLine
            // 
            this.mMenuItemRenameCountingLine.Name = "mMenuItemRenameCountingLine";
            this.mMenuItemRenameCountingLine.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemRenameCountingLine.Text = "Rename";
            this.mMenuItemRenameCountingLine.Click += new System.EventHandler(this.toolStripMenuItemRename_Click);
            // 
            // mMenuItemResetCounter
            // 
            this.mMenuItemResetCounter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.mMenuItemResetCounter.Name = "mMenuItemResetCounter";
            this.mMenuItemResetCounter.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemResetCounter.Text = "Reset counter";
            this.mMenuItemResetCounter.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem1.Text = "Both A and B direction";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem5.Text = "A direction";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(194, 22);
            this.toolStripMenuItem6.Text = "B direction";
            // 
            // mMenuItemChangeColor
            // 
            this.mMenuItemChangeColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemChangeColorRed,
            this.toolStripMenuItemChangeColorGreen,
            this.toolStripMenuItemChangeColorBlue,
            this.toolStripMenuItemChangeColorYellow,
            this.toolStripMenuItemChangeColorPink,
            this.toolStripMenuItemChangeColorAqua,
            this.toolStripMenuItemChangeColorOrange});
            this.mMenuItemChangeColor.Name = "mMenuItemChangeColor";
            this.mMenuItemChangeColor.Size = new System.Drawing.Size(290, 22);
            this.mMenuItemChangeColor.Text = "Change color";
            // 
            // toolStripMenuItemChangeColorRed
            // 
            this.toolStripMenuItemChangeColorRed.ForeColor = System.Drawing.Color.Red;
            this.toolStripMenuItemChangeColorRed.Name = "toolStripMenuItemChangeColorRed";
            this.toolStripMenuItemChangeColorRed.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorRed.Text = "Red";
            this.toolStripMenuItemChangeColorRed.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripMenuItemChangeColorGreen
            // 
            this.toolStripMenuItemChangeColorGreen.ForeColor = System.Drawing.Color.Green;
            this.toolStripMenuItemChangeColorGreen.Name = "toolStripMenuItemChangeColorGreen";
            this.toolStripMenuItemChangeColorGreen.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorGreen.Text = "Green";
            this.toolStripMenuItemChangeColorGreen.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripMenuItemChangeColorBlue
            // 
            this.toolStripMenuItemChangeColorBlue.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItemChangeColorBlue.Name = "toolStripMenuItemChangeColorBlue";
            this.toolStripMenuItemChangeColorBlue.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorBlue.Text = "Blue";
            this.toolStripMenuItemChangeColorBlue.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripMenuItemChangeColorYellow
            // 
            this.toolStripMenuItemChangeColorYellow.ForeColor = System.Drawing.Color.Yellow;
            this.toolStripMenuItemChangeColorYellow.Name = "toolStripMenuItemChangeColorYellow";
            this.toolStripMenuItemChangeColorYellow.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorYellow.Text = "Yellow";
            this.toolStripMenuItemChangeColorYellow.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripMenuItemChangeColorPink
            // 
            this.toolStripMenuItemChangeColorPink.ForeColor = System.Drawing.Color.Pink;
            this.toolStripMenuItemChangeColorPink.Name = "toolStripMenuItemChangeColorPink";
            this.toolStripMenuItemChangeColorPink.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorPink.Text = "Pink";
            this.toolStripMenuItemChangeColorPink.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripMenuItemChangeColorAqua
            // 
            this.toolStripMenuItemChangeColorAqua.ForeColor = System.Drawing.Color.Aqua;
            this.toolStripMenuItemChangeColorAqua.Name = "toolStripMenuItemChangeColorAqua";
            this.toolStripMenuItemChangeColorAqua.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorAqua.Text = "Aqua";
            this.toolStripMenuItemChangeColorAqua.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripMenuItemChangeColorOrange
            // 
            this.toolStripMenuItemChangeColorOrange.ForeColor = System.Drawing.Color.Orange;
            this.toolStripMenuItemChangeColorOrange.Name = "toolStripMenuItemChangeColorOrange";
            this.toolStripMenuItemChangeColorOrange.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItemChangeColorOrange.Text = "Orange";
            this.toolStripMenuItemChangeColorOrange.Click += new System.EventHandler(this.toolStripMenuItemChangeColorRed_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(287, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(290, 22);
            this.toolStripMenuItem2.Text = "Cancel";
            // 
            // mUdpDataPresentPanel
            // 
            this.mUdpDataPresentPanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.mUdpDataPresentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUdpDataPresentPanel.DrawObjectWaterMarking = false;
            this.mUdpDataPresentPanel.IsDrawingMovable = true;
            this.mUdpDataPresentPanel.IsDrawOnBitmap = false;
            this.mUdpDataPresentPanel.IsShowCountingValue = true;
            this.mUdpDataPresentPanel.Location = new System.Drawing.Point(0, 0);
            this.mUdpDataPresentPanel.Name = "mUdpDataPresentPanel";
            this.mUdpDataPresentPanel.Size = new System.Drawing.Size(387, 249);
            this.mUdpDataPresentPanel.TabIndex = 1;
            // 
            // RenroVex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mUdpDataPresentPanel);
            this.Name = "RenroVex";
            this.Size = new System.Drawing.Size(387, 249);
            this.Load += new System.EventHandler(this.RenroVex_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RenroVex_KeyDown);
            this.mContextMenuStripControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip mContextMenuStripControl;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemAddCountingLine;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemResetCounter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemChangeColor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorRed;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorGreen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator mMenuItemSep1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectedObjectName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorBlue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorYellow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorOrange;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemRenameCountingLine;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemReversseInOutDir;
        private UdpDataPresentPanel mUdpDataPresentPanel;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemAddIntrusionRegion;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemAddNode;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemRemoveNode;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemAddLoiteringRegion;
        private System.Windows.Forms.ToolStripMenuItem mMenuItemAddUnattendedObjRegion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorPink;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemChangeColorAqua;
    }
}
