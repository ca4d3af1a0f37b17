namespace VV
{
    partial class PresetPointProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetPointProperties));
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.okBTN = new System.Windows.Forms.Button();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_enable = new System.Windows.Forms.ComboBox();
            this.camNameComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList_presetP = new System.Windows.Forms.ImageList(this.components);
            this.comboBox_ID = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button_delete = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.siteNameComboBox = new System.Windows.Forms.ComboBox();
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(110, 55);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(158, 21);
            this.nameTextBox.TabIndex = 59;
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.previewPictureBox);
            this.groupBox1.Location = new System.Drawing.Point(274, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(128, 115);
            this.groupBox1.TabIndex = 72;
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
            this.cancelBTN.Location = new System.Drawing.Point(238, 300);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 71;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(324, 300);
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
            this.sizeComboBox.Location = new System.Drawing.Point(110, 218);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(158, 23);
            this.sizeComboBox.TabIndex = 69;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 221);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 68;
            this.label1.Text = "Size";
            // 
            // comboBox_enable
            // 
            this.comboBox_enable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_enable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_enable.FormattingEnabled = true;
            this.comboBox_enable.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBox_enable.Location = new System.Drawing.Point(110, 259);
            this.comboBox_enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_enable.Name = "comboBox_enable";
            this.comboBox_enable.Size = new System.Drawing.Size(158, 23);
            this.comboBox_enable.TabIndex = 65;
            // 
            // camNameComboBox
            // 
            this.camNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.camNameComboBox.FormattingEnabled = true;
            this.camNameComboBox.Location = new System.Drawing.Point(110, 174);
            this.camNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.camNameComboBox.Name = "camNameComboBox";
            this.camNameComboBox.Size = new System.Drawing.Size(289, 23);
            this.camNameComboBox.TabIndex = 66;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(14, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 18);
            this.label4.TabIndex = 62;
            this.label4.Text = "Camera Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 15);
            this.label3.TabIndex = 61;
            this.label3.Text = "Enable";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 15);
            this.label2.TabIndex = 60;
            this.label2.Text = "Name";
            // 
            // imageList_presetP
            // 
            this.imageList_presetP.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_presetP.ImageStream")));
            this.imageList_presetP.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_presetP.Images.SetKeyName(0, "preset.png");
            this.imageList_presetP.Images.SetKeyName(1, "preset_dim.png");
            // 
            // comboBox_ID
            // 
            this.comboBox_ID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_ID.FormattingEnabled = true;
            this.comboBox_ID.Location = new System.Drawing.Point(110, 92);
            this.comboBox_ID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_ID.Name = "comboBox_ID";
            this.comboBox_ID.Size = new System.Drawing.Size(158, 23);
            this.comboBox_ID.TabIndex = 74;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 15);
            this.label6.TabIndex = 73;
            this.label6.Text = "Preset ID";
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(152, 300);
            this.button_delete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(79, 26);
            this.button_delete.TabIndex = 75;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 15);
            this.label5.TabIndex = 76;
            this.label5.Text = "Site Name";
            // 
            // siteNameComboBox
            // 
            this.siteNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.siteNameComboBox.FormattingEnabled = true;
            this.siteNameComboBox.Location = new System.Drawing.Point(110, 133);
            this.siteNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteNameComboBox.Name = "siteNameComboBox";
            this.siteNameComboBox.Size = new System.Drawing.Size(289, 23);
            this.siteNameComboBox.TabIndex = 77;
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(17, 13);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 78;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // PresetPointProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 339);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Controls.Add(this.siteNameComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.comboBox_ID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_enable);
            this.Controls.Add(this.camNameComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PresetPointProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Preset point properties";
            this.Shown += new System.EventHandler(this.PresetPointProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Properties_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.Button okBTN;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_enable;
        private System.Windows.Forms.ComboBox camNameComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList_presetP;
        private System.Windows.Forms.ComboBox comboBox_ID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox siteNameComboBox;
        private System.Windows.Forms.CheckBox defaultNameCheckBox;
    }
}
