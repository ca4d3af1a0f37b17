namespace VV
{
    partial class MonSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonSelector));
            this.NameLbl = new System.Windows.Forms.Label();
            this.VideoViewBtn = new System.Windows.Forms.Button();
            this.mainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SpotBtn = new System.Windows.Forms.Button();
            this.MoveLbl = new System.Windows.Forms.Label();
            this.MonCheckBox = new System.Windows.Forms.CheckBox();
            this.associateWithSpotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameLbl
            // 
            this.NameLbl.AutoEllipsis = true;
            this.NameLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NameLbl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NameLbl.Location = new System.Drawing.Point(0, 37);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(100, 13);
            this.NameLbl.TabIndex = 2;
            this.NameLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // VideoViewBtn
            // 
            this.VideoViewBtn.AllowDrop = true;
            this.VideoViewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.VideoViewBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.VideoViewBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VideoViewBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.VideoViewBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.VideoViewBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VideoViewBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoViewBtn.Location = new System.Drawing.Point(70, 5);
            this.VideoViewBtn.Margin = new System.Windows.Forms.Padding(0);
            this.VideoViewBtn.Name = "VideoViewBtn";
            this.VideoViewBtn.Size = new System.Drawing.Size(26, 26);
            this.VideoViewBtn.TabIndex = 4;
            this.VideoViewBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.VideoViewBtn.UseVisualStyleBackColor = true;
            this.VideoViewBtn.DragOver += new System.Windows.Forms.DragEventHandler(this.VideoViewBtn_DragOver);
            this.VideoViewBtn.DragDrop += new System.Windows.Forms.DragEventHandler(this.VideoViewBtn_DragDrop);
            this.VideoViewBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewViewBtn_MouseDown);
            this.VideoViewBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoViewBtn_MouseUp);
            // 
            // mainContextMenuStrip
            // 
            this.mainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.associateWithSpotToolStripMenuItem});
            this.mainContextMenuStrip.Name = "mainContextMenuStrip";
            this.mainContextMenuStrip.Size = new System.Drawing.Size(233, 26);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "1245729973_Spotlight_small.png");
            this.imageList.Images.SetKeyName(1, "1245729973_Spotlight_small_active.png");
            // 
            // SpotBtn
            // 
            this.SpotBtn.AllowDrop = true;
            this.SpotBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SpotBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.SpotBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SpotBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.SpotBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.SpotBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SpotBtn.ImageIndex = 0;
            this.SpotBtn.ImageList = this.imageList;
            this.SpotBtn.Location = new System.Drawing.Point(7, 5);
            this.SpotBtn.Margin = new System.Windows.Forms.Padding(0);
            this.SpotBtn.Name = "SpotBtn";
            this.SpotBtn.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.SpotBtn.Size = new System.Drawing.Size(20, 20);
            this.SpotBtn.TabIndex = 5;
            this.SpotBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SpotBtn.UseVisualStyleBackColor = true;
            this.SpotBtn.Click += new System.EventHandler(this.SpotBtn_Click);
            // 
            // MoveLbl
            // 
            this.MoveLbl.BackColor = System.Drawing.Color.Transparent;
            this.MoveLbl.Image = global::VV.Properties.Resources._1269591163_move;
            this.MoveLbl.Location = new System.Drawing.Point(1, 1);
            this.MoveLbl.Name = "MoveLbl";
            this.MoveLbl.Size = new System.Drawing.Size(20, 20);
            this.MoveLbl.TabIndex = 6;
            this.MoveLbl.Visible = false;
            this.MoveLbl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonCheckBox_MouseMove);
            this.MoveLbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonCheckBox_MouseDown);
            this.MoveLbl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonCheckBox_MouseUp);
            // 
            // MonCheckBox
            // 
            this.MonCheckBox.AllowDrop = true;
            this.MonCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.MonCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.MonCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MonCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MonCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonCheckBox.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.MonCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Yellow;
            this.MonCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.MonCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MonCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MonCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MonCheckBox.Image = global::VV.Properties.Resources.singleMon32x32;
            this.MonCheckBox.Location = new System.Drawing.Point(0, 0);
            this.MonCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.MonCheckBox.Name = "MonCheckBox";
            this.MonCheckBox.Size = new System.Drawing.Size(100, 37);
            this.MonCheckBox.TabIndex = 0;
            this.MonCheckBox.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.MonCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.MonCheckBox.UseVisualStyleBackColor = false;
            this.MonCheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.MonCheckBox_Paint);
            this.MonCheckBox.DragOver += new System.Windows.Forms.DragEventHandler(this.MonCheckBox_DragOver);
            this.MonCheckBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.MonCheckBox_DragDrop);
            this.MonCheckBox.DragLeave += new System.EventHandler(this.MonCheckBox_DragLeave);
            this.MonCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonCheckBox_MouseDown);
            this.MonCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonCheckBox_MouseUp);
            this.MonCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonCheckBox_MouseMove);
            // 
            // associateWithSpotToolStripMenuItem
            // 
            this.associateWithSpotToolStripMenuItem.Image = global::VV.Properties.Resources._1245729973_Spotlight_small;
            this.associateWithSpotToolStripMenuItem.Name = "associateWithSpotToolStripMenuItem";
            this.associateWithSpotToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.associateWithSpotToolStripMenuItem.Text = "Add/Remove spot association";
            this.associateWithSpotToolStripMenuItem.Click += new System.EventHandler(this.associateWithSpotToolStripMenuItem_Click);
            // 
            // MonSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SpotBtn);
            this.Controls.Add(this.MoveLbl);
            this.Controls.Add(this.VideoViewBtn);
            this.Controls.Add(this.MonCheckBox);
            this.Controls.Add(this.NameLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MonSelector";
            this.Size = new System.Drawing.Size(100, 50);
            this.mainContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label NameLbl;
        private System.Windows.Forms.CheckBox MonCheckBox;
        private System.Windows.Forms.Button VideoViewBtn;
        private System.Windows.Forms.Button SpotBtn;
        private System.Windows.Forms.ContextMenuStrip mainContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem associateWithSpotToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label MoveLbl;
    }
}
