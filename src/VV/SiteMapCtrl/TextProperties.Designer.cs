namespace VV.SiteMapCtrl
{
    partial class TextProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextProperties));
            this.imageList_color = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip_type1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip_Type2 = new System.Windows.Forms.ToolStrip();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox = new System.Windows.Forms.TextBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_dele = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // toolStrip_type1
            // 
            this.toolStrip_type1.AutoSize = false;
            this.toolStrip_type1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_type1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_type1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_type1.Name = "toolStrip_type1";
            this.toolStrip_type1.Size = new System.Drawing.Size(331, 39);
            this.toolStrip_type1.TabIndex = 0;
            // 
            // toolStrip_Type2
            // 
            this.toolStrip_Type2.AutoSize = false;
            this.toolStrip_Type2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Type2.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_Type2.Location = new System.Drawing.Point(0, 39);
            this.toolStrip_Type2.Name = "toolStrip_Type2";
            this.toolStrip_Type2.Size = new System.Drawing.Size(331, 41);
            this.toolStrip_Type2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox);
            this.groupBox1.Location = new System.Drawing.Point(0, 82);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(331, 101);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(3, 18);
            this.textBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(325, 79);
            this.textBox.TabIndex = 0;
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(265, 195);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(66, 26);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(195, 195);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(63, 26);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_dele
            // 
            this.button_dele.Location = new System.Drawing.Point(125, 195);
            this.button_dele.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_dele.Name = "button_dele";
            this.button_dele.Size = new System.Drawing.Size(63, 26);
            this.button_dele.TabIndex = 6;
            this.button_dele.Text = "Delete";
            this.button_dele.UseVisualStyleBackColor = true;
            this.button_dele.Click += new System.EventHandler(this.button_dele_Click);
            // 
            // TextProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 226);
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
            this.Name = "TextProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Text Properties";
            this.Shown += new System.EventHandler(this.TextProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextProperties_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList_color;
        private System.Windows.Forms.ToolStrip toolStrip_type1;
        private System.Windows.Forms.ToolStrip toolStrip_Type2;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_dele;
        private System.Windows.Forms.TextBox textBox;
    }
}
