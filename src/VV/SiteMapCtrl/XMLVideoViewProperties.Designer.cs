namespace VV.SiteMapCtrl
{
    internal partial class XMLVideoViewProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XMLVideoViewProperties));
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            this.button_delete = new System.Windows.Forms.Button();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.okBTN = new System.Windows.Forms.Button();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.imageTypeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.viewNameComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(14, 68);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 56;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(136, 222);
            this.button_delete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(79, 26);
            this.button_delete.TabIndex = 55;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click_1);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(111, 99);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(136, 21);
            this.nameTextBox.TabIndex = 54;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.previewPictureBox);
            this.groupBox2.Location = new System.Drawing.Point(260, 49);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(128, 115);
            this.groupBox2.TabIndex = 53;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Preview";
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureBox.Location = new System.Drawing.Point(3, 18);
            this.previewPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(122, 93);
            this.previewPictureBox.TabIndex = 22;
            this.previewPictureBox.TabStop = false;
            // 
            // cancelBTN
            // 
            this.cancelBTN.Location = new System.Drawing.Point(221, 222);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 52;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(306, 222);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(79, 26);
            this.okBTN.TabIndex = 44;
            this.okBTN.Text = "OK";
            this.okBTN.UseVisualStyleBackColor = true;
            this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Items.AddRange(new object[] {
            "Small",
            "Large"});
            this.sizeComboBox.Location = new System.Drawing.Point(112, 136);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(136, 23);
            this.sizeComboBox.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(2, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 18);
            this.label1.TabIndex = 50;
            this.label1.Text = "Size";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 15);
            this.label7.TabIndex = 49;
            this.label7.Text = "Type";
            this.label7.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Enabled = false;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imageTypeToolStripDropDownButton});
            this.toolStrip1.Location = new System.Drawing.Point(98, 10);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(136, 52);
            this.toolStrip1.TabIndex = 48;
            this.toolStrip1.Visible = false;
            // 
            // imageTypeToolStripDropDownButton
            // 
            this.imageTypeToolStripDropDownButton.AutoSize = false;
            this.imageTypeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.imageTypeToolStripDropDownButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.imageTypeToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.imageTypeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.imageTypeToolStripDropDownButton.Name = "imageTypeToolStripDropDownButton";
            this.imageTypeToolStripDropDownButton.Size = new System.Drawing.Size(50, 40);
            // 
            // viewNameComboBox
            // 
            this.viewNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewNameComboBox.Enabled = false;
            this.viewNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.viewNameComboBox.FormattingEnabled = true;
            this.viewNameComboBox.Location = new System.Drawing.Point(112, 179);
            this.viewNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.viewNameComboBox.Name = "viewNameComboBox";
            this.viewNameComboBox.Size = new System.Drawing.Size(136, 23);
            this.viewNameComboBox.Sorted = true;
            this.viewNameComboBox.TabIndex = 47;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(2, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 18);
            this.label4.TabIndex = 46;
            this.label4.Text = "View Name";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(2, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 18);
            this.label2.TabIndex = 45;
            this.label2.Text = "Name";
            // 
            // largeImageList
            // 
            this.largeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeImageList.ImageStream")));
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.largeImageList.Images.SetKeyName(0, "1x1.PNG");
            this.largeImageList.Images.SetKeyName(1, "2x2.png");
            this.largeImageList.Images.SetKeyName(2, "1B3M.PNG");
            this.largeImageList.Images.SetKeyName(3, "1B5M.PNG");
            this.largeImageList.Images.SetKeyName(4, "2x3.PNG");
            this.largeImageList.Images.SetKeyName(5, "3x3.PNG");
            this.largeImageList.Images.SetKeyName(6, "1B9M.PNG");
            this.largeImageList.Images.SetKeyName(7, "2B8M.PNG");
            this.largeImageList.Images.SetKeyName(8, "1B12M.PNG");
            this.largeImageList.Images.SetKeyName(9, "3x5.PNG");
            this.largeImageList.Images.SetKeyName(10, "4x3.PNG");
            this.largeImageList.Images.SetKeyName(11, "4x4.PNG");
            this.largeImageList.Images.SetKeyName(12, "5x5.PNG");
            this.largeImageList.Images.SetKeyName(13, "6x6.PNG");
            this.largeImageList.Images.SetKeyName(14, "7x7.PNG");
            this.largeImageList.Images.SetKeyName(15, "8x6.PNG");
            this.largeImageList.Images.SetKeyName(16, "8x8.PNG");
            // 
            // smallImageList
            // 
            this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.smallImageList.Images.SetKeyName(0, "1x1.PNG");
            this.smallImageList.Images.SetKeyName(1, "2x2.png");
            this.smallImageList.Images.SetKeyName(2, "1B3M.PNG");
            this.smallImageList.Images.SetKeyName(3, "1B5M.PNG");
            this.smallImageList.Images.SetKeyName(4, "2x3.PNG");
            this.smallImageList.Images.SetKeyName(5, "3x3.PNG");
            this.smallImageList.Images.SetKeyName(6, "1B9M.PNG");
            this.smallImageList.Images.SetKeyName(7, "2B8M.PNG");
            this.smallImageList.Images.SetKeyName(8, "1B12M.PNG");
            this.smallImageList.Images.SetKeyName(9, "3x5.PNG");
            this.smallImageList.Images.SetKeyName(10, "4x3.PNG");
            this.smallImageList.Images.SetKeyName(11, "4x4.PNG");
            this.smallImageList.Images.SetKeyName(12, "5x5.PNG");
            this.smallImageList.Images.SetKeyName(13, "6x6.PNG");
            this.smallImageList.Images.SetKeyName(14, "7x7.PNG");
            this.smallImageList.Images.SetKeyName(15, "8x6.PNG");
            this.smallImageList.Images.SetKeyName(16, "8x8.PNG");
            // 
            // XMLVideoViewProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 274);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.viewNameComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "XMLVideoViewProperties";
            this.ShowIcon = false;
            this.Text = "Video view properties";
            this.Shown += new System.EventHandler(this.Properties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox defaultNameCheckBox;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.Button okBTN;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton imageTypeToolStripDropDownButton;
        private System.Windows.Forms.ComboBox viewNameComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList largeImageList;
        private System.Windows.Forms.ImageList smallImageList;
    }
}
