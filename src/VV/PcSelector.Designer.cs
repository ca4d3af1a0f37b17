using LangTranslationLib;
namespace VV
{
    partial class PcSelector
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PcSelector));
            this.nameLbl = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_imageList = new System.Collections.Generic.List<System.Drawing.Image>();
            this.contextMenuStripVideoQuality = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.highestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListVideoQuality = new System.Windows.Forms.ImageList(this.components);
            this.m_imageListVideoQuality = new System.Collections.Generic.List<System.Drawing.Image>();
            this.videoQualityBtn = new System.Windows.Forms.Button();
            this.patrolBtn = new System.Windows.Forms.Button();
            this.pcCheckBox = new System.Windows.Forms.CheckBox();
            this.contextMenuStripVideoQuality.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLbl
            // 
            this.nameLbl.AutoEllipsis = true;
            this.nameLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nameLbl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.nameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLbl.Location = new System.Drawing.Point(0, 37);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(100, 13);
            this.nameLbl.TabIndex = 2;
            this.nameLbl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "siteMATRIX_onSchedule.png");
            this.imageList.Images.SetKeyName(1, "siteMATRIX_onSchedule_active.png");
            // 
            // contextMenuStripVideoQuality
            // 
            this.contextMenuStripVideoQuality.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highestToolStripMenuItem,
            this.highToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.lowToolStripMenuItem,
            this.lowestToolStripMenuItem});
            this.contextMenuStripVideoQuality.Name = "contextMenuStripVideoQuality";
            this.contextMenuStripVideoQuality.Size = new System.Drawing.Size(153, 136);
            // 
            // highestToolStripMenuItem
            // 
            this.highestToolStripMenuItem.Image = global::VV.Properties.Resources.video_quality_highest;
            this.highestToolStripMenuItem.Name = "highestToolStripMenuItem";
            this.highestToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.highestToolStripMenuItem.Tag = "4";
            this.highestToolStripMenuItem.Text = "Highest";
            this.highestToolStripMenuItem.Click += new System.EventHandler(this.videoQualityToolStripMenuItem_Click);
            // 
            // highToolStripMenuItem
            // 
            this.highToolStripMenuItem.Image = global::VV.Properties.Resources.video_quality_high;
            this.highToolStripMenuItem.Name = "highToolStripMenuItem";
            this.highToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.highToolStripMenuItem.Tag = "3";
            this.highToolStripMenuItem.Text = "High";
            this.highToolStripMenuItem.Click += new System.EventHandler(this.videoQualityToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Image = global::VV.Properties.Resources.video_quality_normal;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            this.normalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.normalToolStripMenuItem.Tag = "2";
            this.normalToolStripMenuItem.Text = "Normal";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.videoQualityToolStripMenuItem_Click);
            // 
            // lowToolStripMenuItem
            // 
            this.lowToolStripMenuItem.Image = global::VV.Properties.Resources.video_quality_low;
            this.lowToolStripMenuItem.Name = "lowToolStripMenuItem";
            this.lowToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.lowToolStripMenuItem.Tag = "1";
            this.lowToolStripMenuItem.Text = "Low";
            this.lowToolStripMenuItem.Click += new System.EventHandler(this.videoQualityToolStripMenuItem_Click);
            // 
            // lowestToolStripMenuItem
            // 
            this.lowestToolStripMenuItem.Image = global::VV.Properties.Resources.video_quality_lowest;
            this.lowestToolStripMenuItem.Name = "lowestToolStripMenuItem";
            this.lowestToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.lowestToolStripMenuItem.Tag = "0";
            this.lowestToolStripMenuItem.Text = "Lowest";
            this.lowestToolStripMenuItem.Click += new System.EventHandler(this.videoQualityToolStripMenuItem_Click);
            // 
            // imageListVideoQuality
            // 
            this.imageListVideoQuality.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListVideoQuality.ImageStream")));
            this.imageListVideoQuality.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListVideoQuality.Images.SetKeyName(0, "video_quality_lowest.png");
            this.imageListVideoQuality.Images.SetKeyName(1, "video_quality_low.png");
            this.imageListVideoQuality.Images.SetKeyName(2, "video_quality_normal.png");
            this.imageListVideoQuality.Images.SetKeyName(3, "video_quality_high.png");
            this.imageListVideoQuality.Images.SetKeyName(4, "video_quality_highest.png");
            // 
            // videoQualityBtn
            // 
            this.videoQualityBtn.AllowDrop = true;
            this.videoQualityBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.videoQualityBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.videoQualityBtn.ContextMenuStrip = this.contextMenuStripVideoQuality;
            this.videoQualityBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.videoQualityBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.videoQualityBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.videoQualityBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.videoQualityBtn.ImageIndex = 0;
            this.videoQualityBtn.ImageList = this.imageListVideoQuality;
            this.videoQualityBtn.Location = new System.Drawing.Point(5, 6);
            this.videoQualityBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.videoQualityBtn.Name = "videoQualityBtn";
            this.videoQualityBtn.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.videoQualityBtn.Size = new System.Drawing.Size(24, 24);
            this.videoQualityBtn.TabIndex = 6;
            this.videoQualityBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.videoQualityBtn.UseVisualStyleBackColor = true;
            this.videoQualityBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.videoQualityBtn_MouseDown);
            this.videoQualityBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.videoQualityBtn_MouseUp);
            // 
            // patrolBtn
            // 
            this.patrolBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.patrolBtn.BackColor = System.Drawing.SystemColors.Control;
            this.patrolBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.patrolBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.patrolBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.patrolBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.patrolBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.patrolBtn.ImageIndex = 0;
            this.patrolBtn.ImageList = this.imageList;
            this.patrolBtn.Location = new System.Drawing.Point(70, 6);
            this.patrolBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.patrolBtn.Name = "patrolBtn";
            this.patrolBtn.Size = new System.Drawing.Size(24, 24);
            this.patrolBtn.TabIndex = 5;
            this.patrolBtn.UseVisualStyleBackColor = false;
            this.patrolBtn.Click += new System.EventHandler(this.patrolBtn_Click);
            // 
            // pcCheckBox
            // 
            this.pcCheckBox.AllowDrop = true;
            this.pcCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.pcCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.pcCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcCheckBox.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.pcCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Yellow;
            this.pcCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pcCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pcCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pcCheckBox.Image = global::VV.Properties.Resources._1263607400_systemtray;
            this.pcCheckBox.Location = new System.Drawing.Point(0, 0);
            this.pcCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.pcCheckBox.Name = "pcCheckBox";
            this.pcCheckBox.Size = new System.Drawing.Size(100, 37);
            this.pcCheckBox.TabIndex = 0;
            this.pcCheckBox.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pcCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pcCheckBox.UseVisualStyleBackColor = false;
            this.pcCheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PcCheckBox_Paint);
            this.pcCheckBox.DragOver += new System.Windows.Forms.DragEventHandler(this.pcCheckBox_DragOver);
            // 
            // PcSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.videoQualityBtn);
            this.Controls.Add(this.patrolBtn);
            this.Controls.Add(this.pcCheckBox);
            this.Controls.Add(this.nameLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "PcSelector";
            this.Size = new System.Drawing.Size(100, 50);
            this.contextMenuStripVideoQuality.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.CheckBox pcCheckBox;
        private System.Windows.Forms.Button patrolBtn;
        private System.Windows.Forms.ImageList imageList;
        private System.Collections.Generic.List<System.Drawing.Image> m_imageList;
        private System.Windows.Forms.Button videoQualityBtn;
        private System.Windows.Forms.ImageList imageListVideoQuality;
        private System.Collections.Generic.List<System.Drawing.Image> m_imageListVideoQuality;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripVideoQuality;
        private System.Windows.Forms.ToolStripMenuItem highestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowestToolStripMenuItem;
    }
}
