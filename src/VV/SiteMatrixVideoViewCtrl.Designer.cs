namespace VV
{
    partial class SiteMatrixVideoViewCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMatrixVideoViewCtrl));
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.removeBtn = new System.Windows.Forms.Button();
            this.infoTextLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.eventBtn = new System.Windows.Forms.Button();
            this.eventStatusImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolTip
            // 
            this.mainToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // removeBtn
            // 
            this.removeBtn.AllowDrop = true;
            this.removeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.removeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.removeBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.removeBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.removeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.removeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.removeBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.removeBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.removeBtn.Location = new System.Drawing.Point(0, 0);
            this.removeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(25, 23);
            this.removeBtn.TabIndex = 0;
            this.removeBtn.Text = "X";
            this.mainToolTip.SetToolTip(this.removeBtn, "Click to remove this camera/site");
            this.removeBtn.UseVisualStyleBackColor = false;
            this.removeBtn.MouseLeave += new System.EventHandler(this.removeBtn_MouseLeave);
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            this.removeBtn.MouseHover += new System.EventHandler(this.removeBtn_MouseHover);
            // 
            // infoTextLabel
            // 
            this.infoTextLabel.AllowDrop = true;
            this.infoTextLabel.BackColor = System.Drawing.SystemColors.Control;
            this.infoTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoTextLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoTextLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.infoTextLabel.Location = new System.Drawing.Point(2, 2);
            this.infoTextLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.infoTextLabel.Name = "infoTextLabel";
            this.infoTextLabel.Size = new System.Drawing.Size(275, 282);
            this.infoTextLabel.TabIndex = 1;
            this.infoTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.infoTextLabel.MouseLeave += new System.EventHandler(this.infoTextLabel_MouseLeave);
            this.infoTextLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.infoTextLabel_Paint);
            this.infoTextLabel.DragOver += new System.Windows.Forms.DragEventHandler(this.infoTextLabel_DragOver);
            this.infoTextLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.infoTextLabel_MouseMove);
            this.infoTextLabel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.infoTextLabel_MouseDoubleClick);
            this.infoTextLabel.DragDrop += new System.Windows.Forms.DragEventHandler(this.infoTextLabel_DragDrop);
            this.infoTextLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.infoTextLabel_MouseDown);
            this.infoTextLabel.DragLeave += new System.EventHandler(this.infoTextLabel_DragLeave);
            this.infoTextLabel.MouseHover += new System.EventHandler(this.infoTextLabel_MouseHover);
            this.infoTextLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.infoTextLabel_MouseUp);
            this.infoTextLabel.DragEnter += new System.Windows.Forms.DragEventHandler(this.infoTextLabel_DragEnter);
            // 
            // buttonPanel
            // 
            this.buttonPanel.AllowDrop = true;
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonPanel.Controls.Add(this.removeBtn);
            this.buttonPanel.Location = new System.Drawing.Point(250, 4);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.buttonPanel.Name = "functionPanel";
            this.buttonPanel.Size = new System.Drawing.Size(25, 23);
            this.buttonPanel.TabIndex = 2;
            this.buttonPanel.Visible = false;
            // 
            // eventBtn
            // 
            this.eventBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.eventBtn.BackColor = System.Drawing.SystemColors.Control;
            this.eventBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.eventBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eventBtn.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.eventBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.eventBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.eventBtn.ImageList = this.eventStatusImageList;
            this.eventBtn.Location = new System.Drawing.Point(250, 30);
            this.eventBtn.Margin = new System.Windows.Forms.Padding(0);
            this.eventBtn.Name = "eventBtn";
            this.eventBtn.Size = new System.Drawing.Size(25, 25);
            this.eventBtn.TabIndex = 6;
            this.eventBtn.UseVisualStyleBackColor = false;
            this.eventBtn.Visible = false;
            this.eventBtn.Click += new System.EventHandler(this.eventBtn_Click);
            // 
            // eventStatusImageList
            // 
            this.eventStatusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("eventStatusImageList.ImageStream")));
            this.eventStatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.eventStatusImageList.Images.SetKeyName(0, "dom_triggering_25x25.png");
            this.eventStatusImageList.Images.SetKeyName(1, "dom_error_big_25x25.png");
            // 
            // SiteMatrixVideoViewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.Controls.Add(this.eventBtn);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.infoTextLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SiteMatrixVideoViewCtrl";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(279, 286);
            this.Resize += new System.EventHandler(this.SiteMatrixVideoViewCtrl_Resize);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label infoTextLabel;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button removeBtn;
        private System.Windows.Forms.Button eventBtn;
        private System.Windows.Forms.ImageList eventStatusImageList;
    }
}
