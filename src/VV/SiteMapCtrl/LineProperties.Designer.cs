namespace VV.SiteMapCtrl
{
    partial class LineProperties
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineProperties));
            this.button_dele = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip_Type2 = new System.Windows.Forms.ToolStrip();
            this.toolStrip_type1 = new System.Windows.Forms.ToolStrip();
            this.imageList_width = new System.Windows.Forms.ImageList(this.components);
            this.imageList_color = new System.Windows.Forms.ImageList(this.components);
            this.imageList_brush = new System.Windows.Forms.ImageList(this.components);
            this.imageList_lineStyle = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip_type3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip_type3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_dele
            // 
            this.button_dele.Location = new System.Drawing.Point(96, 264);
            this.button_dele.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_dele.Name = "button_dele";
            this.button_dele.Size = new System.Drawing.Size(63, 26);
            this.button_dele.TabIndex = 12;
            this.button_dele.Text = "Delete";
            this.button_dele.UseVisualStyleBackColor = true;
            this.button_dele.Click += new System.EventHandler(this.button_dele_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(166, 264);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(63, 26);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(236, 264);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(66, 26);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(0, 130);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(325, 126);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(3, 18);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(319, 104);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // toolStrip_Type2
            // 
            this.toolStrip_Type2.AutoSize = false;
            this.toolStrip_Type2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Type2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_Type2.Location = new System.Drawing.Point(0, 41);
            this.toolStrip_Type2.Name = "toolStrip_Type2";
            this.toolStrip_Type2.Size = new System.Drawing.Size(328, 41);
            this.toolStrip_Type2.TabIndex = 8;
            // 
            // toolStrip_type1
            // 
            this.toolStrip_type1.AutoSize = false;
            this.toolStrip_type1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_type1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_type1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_type1.Name = "toolStrip_type1";
            this.toolStrip_type1.Size = new System.Drawing.Size(328, 41);
            this.toolStrip_type1.TabIndex = 7;
            // 
            // imageList_width
            // 
            this.imageList_width.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_width.ImageStream")));
            this.imageList_width.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_width.Images.SetKeyName(0, "draw_line_1.png");
            this.imageList_width.Images.SetKeyName(1, "draw_line_2.png");
            this.imageList_width.Images.SetKeyName(2, "draw_line_3.png");
            this.imageList_width.Images.SetKeyName(3, "draw_line_4.png");
            this.imageList_width.Images.SetKeyName(4, "draw_line_5.png");
            // 
            // imageList_color
            // 
            this.imageList_color.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_color.ImageStream")));
            this.imageList_color.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_color.Images.SetKeyName(0, "pure_color_1.png");
            this.imageList_color.Images.SetKeyName(1, "pure_color_2.png");
            this.imageList_color.Images.SetKeyName(2, "pure_color_4.png");
            this.imageList_color.Images.SetKeyName(3, "pure_color_3.png");
            this.imageList_color.Images.SetKeyName(4, "pure_color_5.png");
            // 
            // imageList_brush
            // 
            this.imageList_brush.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_brush.ImageStream")));
            this.imageList_brush.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_brush.Images.SetKeyName(0, "tran_color_1.png");
            this.imageList_brush.Images.SetKeyName(1, "tran_color_2.png");
            this.imageList_brush.Images.SetKeyName(2, "tran_color_3.png");
            this.imageList_brush.Images.SetKeyName(3, "tran_color_5.png");
            this.imageList_brush.Images.SetKeyName(4, "tran_color_4.png");
            this.imageList_brush.Images.SetKeyName(5, "tran_color_6.png");
            // 
            // imageList_lineStyle
            // 
            this.imageList_lineStyle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_lineStyle.ImageStream")));
            this.imageList_lineStyle.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_lineStyle.Images.SetKeyName(0, "arrow_line_1.png");
            this.imageList_lineStyle.Images.SetKeyName(1, "arrow_line_2.png");
            this.imageList_lineStyle.Images.SetKeyName(2, "arrow_line_3.png");
            this.imageList_lineStyle.Images.SetKeyName(3, "arrow_line_4.png");
            // 
            // toolStrip_type3
            // 
            this.toolStrip_type3.AutoSize = false;
            this.toolStrip_type3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_type3.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_type3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip_type3.Location = new System.Drawing.Point(0, 82);
            this.toolStrip_type3.Name = "toolStrip_type3";
            this.toolStrip_type3.Size = new System.Drawing.Size(328, 41);
            this.toolStrip_type3.TabIndex = 13;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 38);
            // 
            // LineProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 296);
            this.Controls.Add(this.toolStrip_type3);
            this.Controls.Add(this.button_dele);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip_Type2);
            this.Controls.Add(this.toolStrip_type1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineProperties";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Line properties";
            this.Shown += new System.EventHandler(this.LineProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextProperties_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip_type3.ResumeLayout(false);
            this.toolStrip_type3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_dele;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip_Type2;
        private System.Windows.Forms.ToolStrip toolStrip_type1;
        private System.Windows.Forms.ImageList imageList_width;
        private System.Windows.Forms.ImageList imageList_color;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList_brush;
        private System.Windows.Forms.ImageList imageList_lineStyle;
        private System.Windows.Forms.ToolStrip toolStrip_type3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
