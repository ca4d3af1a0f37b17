namespace VV.SiteMapCtrl
{
    partial class AudioProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioProperties));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.okBTN = new System.Windows.Forms.Button();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.enableComboBox = new System.Windows.Forms.ComboBox();
            this.siteNameComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList_Audio = new System.Windows.Forms.ImageList(this.components);
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.deleteBTN = new System.Windows.Forms.Button();
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            this.ChannelIDComboBox = new System.Windows.Forms.ComboBox();
            this.label_ch_id = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.previewPictureBox);
            this.groupBox1.Location = new System.Drawing.Point(269, 26);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(128, 115);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureBox.Location = new System.Drawing.Point(3, 18);
            this.previewPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(122, 93);
            this.previewPictureBox.TabIndex = 38;
            this.previewPictureBox.TabStop = false;
            // 
            // cancelBTN
            // 
            this.cancelBTN.Location = new System.Drawing.Point(229, 239);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 53;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(315, 239);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(79, 26);
            this.okBTN.TabIndex = 0;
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
            this.sizeComboBox.Location = new System.Drawing.Point(111, 87);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(136, 23);
            this.sizeComboBox.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 50;
            this.label1.Text = "Size";
            // 
            // enableComboBox
            // 
            this.enableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.enableComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.enableComboBox.FormattingEnabled = true;
            this.enableComboBox.Items.AddRange(new object[] {
            "True",
            "False"});
            this.enableComboBox.Location = new System.Drawing.Point(111, 121);
            this.enableComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enableComboBox.Name = "enableComboBox";
            this.enableComboBox.Size = new System.Drawing.Size(136, 23);
            this.enableComboBox.TabIndex = 47;
            // 
            // siteNameComboBox
            // 
            this.siteNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.siteNameComboBox.FormattingEnabled = true;
            this.siteNameComboBox.Location = new System.Drawing.Point(111, 155);
            this.siteNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteNameComboBox.Name = "siteNameComboBox";
            this.siteNameComboBox.Size = new System.Drawing.Size(283, 23);
            this.siteNameComboBox.TabIndex = 48;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 44;
            this.label4.Text = "Site Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 15);
            this.label3.TabIndex = 43;
            this.label3.Text = "Enable";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 15);
            this.label2.TabIndex = 42;
            this.label2.Text = "Name";
            // 
            // imageList_Audio
            // 
            this.imageList_Audio.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Audio.ImageStream")));
            this.imageList_Audio.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Audio.Images.SetKeyName(0, "pa.png");
            this.imageList_Audio.Images.SetKeyName(1, "pa_dim.png");
            this.imageList_Audio.Images.SetKeyName(2, "headphone.png");
            this.imageList_Audio.Images.SetKeyName(3, "headphone_dim.png");
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(111, 55);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(136, 21);
            this.nameTextBox.TabIndex = 39;
            this.nameTextBox.MouseLeave += new System.EventHandler(this.comboBox_Name_MouseLeave);
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
            // 
            // deleteBTN
            // 
            this.deleteBTN.Location = new System.Drawing.Point(143, 239);
            this.deleteBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deleteBTN.Name = "deleteBTN";
            this.deleteBTN.Size = new System.Drawing.Size(79, 26);
            this.deleteBTN.TabIndex = 59;
            this.deleteBTN.Text = "Delete";
            this.deleteBTN.UseVisualStyleBackColor = true;
            this.deleteBTN.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(15, 22);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 60;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // ChannelIDComboBox
            // 
            this.ChannelIDComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelIDComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ChannelIDComboBox.FormattingEnabled = true;
            this.ChannelIDComboBox.Location = new System.Drawing.Point(111, 189);
            this.ChannelIDComboBox.Name = "ChannelIDComboBox";
            this.ChannelIDComboBox.Size = new System.Drawing.Size(283, 23);
            this.ChannelIDComboBox.TabIndex = 64;
            // 
            // label_ch_id
            // 
            this.label_ch_id.AutoSize = true;
            this.label_ch_id.Location = new System.Drawing.Point(12, 194);
            this.label_ch_id.Name = "label_ch_id";
            this.label_ch_id.Size = new System.Drawing.Size(68, 15);
            this.label_ch_id.TabIndex = 63;
            this.label_ch_id.Text = "Channel ID";
            // 
            // AudioProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 283);
            this.Controls.Add(this.ChannelIDComboBox);
            this.Controls.Add(this.label_ch_id);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Controls.Add(this.deleteBTN);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.enableComboBox);
            this.Controls.Add(this.siteNameComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AudioProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Audio Properties";
            this.Shown += new System.EventHandler(this.AudioProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.Button okBTN;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox enableComboBox;
        private System.Windows.Forms.ComboBox siteNameComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList_Audio;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button deleteBTN;
        private System.Windows.Forms.CheckBox defaultNameCheckBox;
        private System.Windows.Forms.ComboBox ChannelIDComboBox;
        private System.Windows.Forms.Label label_ch_id;
    }
}
