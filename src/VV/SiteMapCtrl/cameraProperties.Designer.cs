namespace VV.SiteMapCtrl
{
    partial class cameraProperties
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cameraProperties));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_enable = new System.Windows.Forms.ComboBox();
            this.siteNameComboBox = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.camtype_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.okBTN = new System.Windows.Forms.Button();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_cameraID = new System.Windows.Forms.ComboBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.button_delete = new System.Windows.Forms.Button();
            this.defaultNameCheckBox = new System.Windows.Forms.CheckBox();
            this.imageList_smallCam = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Camera = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(14, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Camera Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Enable";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 247);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Site Name";
            // 
            // comboBox_enable
            // 
            this.comboBox_enable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_enable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_enable.FormattingEnabled = true;
            this.comboBox_enable.Items.AddRange(new object[] {
            "True",
            "False"});
            this.comboBox_enable.Location = new System.Drawing.Point(108, 209);
            this.comboBox_enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_enable.Name = "comboBox_enable";
            this.comboBox_enable.Size = new System.Drawing.Size(136, 23);
            this.comboBox_enable.TabIndex = 8;
            // 
            // siteNameComboBox
            // 
            this.siteNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteNameComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.siteNameComboBox.FormattingEnabled = true;
            this.siteNameComboBox.Location = new System.Drawing.Point(108, 244);
            this.siteNameComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteNameComboBox.Name = "siteNameComboBox";
            this.siteNameComboBox.Size = new System.Drawing.Size(280, 23);
            this.siteNameComboBox.TabIndex = 9;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.camtype_toolStripDropDownButton});
            this.toolStrip1.Location = new System.Drawing.Point(110, 20);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(136, 46);
            this.toolStrip1.TabIndex = 11;
            // 
            // camtype_toolStripDropDownButton
            // 
            this.camtype_toolStripDropDownButton.AutoSize = false;
            this.camtype_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.camtype_toolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.camtype_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.camtype_toolStripDropDownButton.Name = "camtype_toolStripDropDownButton";
            this.camtype_toolStripDropDownButton.Size = new System.Drawing.Size(50, 40);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 15);
            this.label7.TabIndex = 13;
            this.label7.Text = "Type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "Size";
            // 
            // sizeComboBox
            // 
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sizeComboBox.FormattingEnabled = true;
            this.sizeComboBox.Items.AddRange(new object[] {
            "Small",
            "Large"});
            this.sizeComboBox.Location = new System.Drawing.Point(108, 174);
            this.sizeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sizeComboBox.Name = "sizeComboBox";
            this.sizeComboBox.Size = new System.Drawing.Size(136, 23);
            this.sizeComboBox.TabIndex = 19;
            // 
            // okBTN
            // 
            this.okBTN.Location = new System.Drawing.Point(309, 295);
            this.okBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.okBTN.Name = "okBTN";
            this.okBTN.Size = new System.Drawing.Size(79, 26);
            this.okBTN.TabIndex = 0;
            this.okBTN.Text = "OK";
            this.okBTN.UseVisualStyleBackColor = true;
            this.okBTN.Click += new System.EventHandler(this.okBTN_Click);
            // 
            // cancelBTN
            // 
            this.cancelBTN.Location = new System.Drawing.Point(223, 295);
            this.cancelBTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(79, 26);
            this.cancelBTN.TabIndex = 21;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = true;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.previewPictureBox);
            this.groupBox2.Location = new System.Drawing.Point(272, 52);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(128, 115);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Preview";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 15);
            this.label6.TabIndex = 24;
            this.label6.Text = "Camera";
            // 
            // comboBox_cameraID
            // 
            this.comboBox_cameraID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cameraID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox_cameraID.FormattingEnabled = true;
            this.comboBox_cameraID.Location = new System.Drawing.Point(108, 139);
            this.comboBox_cameraID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_cameraID.Name = "comboBox_cameraID";
            this.comboBox_cameraID.Size = new System.Drawing.Size(136, 23);
            this.comboBox_cameraID.TabIndex = 25;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(108, 104);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nameTextBox.MaxLength = 10;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(136, 21);
            this.nameTextBox.TabIndex = 26;
            this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(136, 295);
            this.button_delete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(79, 26);
            this.button_delete.TabIndex = 27;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // defaultNameCheckBox
            // 
            this.defaultNameCheckBox.AutoSize = true;
            this.defaultNameCheckBox.Location = new System.Drawing.Point(17, 70);
            this.defaultNameCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.defaultNameCheckBox.Name = "defaultNameCheckBox";
            this.defaultNameCheckBox.Size = new System.Drawing.Size(195, 19);
            this.defaultNameCheckBox.TabIndex = 28;
            this.defaultNameCheckBox.Text = "Use reference code after name";
            this.defaultNameCheckBox.UseVisualStyleBackColor = true;
            this.defaultNameCheckBox.CheckedChanged += new System.EventHandler(this.defaultNameCheckBox_CheckedChanged);
            // 
            // imageList_smallCam
            // 
            this.imageList_smallCam.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_smallCam.ImageStream")));
            this.imageList_smallCam.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_smallCam.Images.SetKeyName(0, "cam_left.png");
            this.imageList_smallCam.Images.SetKeyName(1, "cam_left_up.png");
            this.imageList_smallCam.Images.SetKeyName(2, "cam_up.png");
            this.imageList_smallCam.Images.SetKeyName(3, "cam_right_up.png");
            this.imageList_smallCam.Images.SetKeyName(4, "cam_right.png");
            this.imageList_smallCam.Images.SetKeyName(5, "cam_right_down.png");
            this.imageList_smallCam.Images.SetKeyName(6, "cam_down.png");
            this.imageList_smallCam.Images.SetKeyName(7, "cam_left_down.png");
            this.imageList_smallCam.Images.SetKeyName(8, "dom.png");
            this.imageList_smallCam.Images.SetKeyName(9, "dom_cross.png");
            this.imageList_smallCam.Images.SetKeyName(10, "dom_p.png");
            // 
            // imageList_Camera
            // 
            this.imageList_Camera.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Camera.ImageStream")));
            this.imageList_Camera.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Camera.Images.SetKeyName(0, "cam_left.png");
            this.imageList_Camera.Images.SetKeyName(1, "cam_left_up.png");
            this.imageList_Camera.Images.SetKeyName(2, "cam_up.png");
            this.imageList_Camera.Images.SetKeyName(3, "cam_right_up.png");
            this.imageList_Camera.Images.SetKeyName(4, "cam_right.png");
            this.imageList_Camera.Images.SetKeyName(5, "cam_right_down.png");
            this.imageList_Camera.Images.SetKeyName(6, "cam_down.png");
            this.imageList_Camera.Images.SetKeyName(7, "cam_left_down.png");
            this.imageList_Camera.Images.SetKeyName(8, "dom.png");
            this.imageList_Camera.Images.SetKeyName(9, "dom_cross.png");
            this.imageList_Camera.Images.SetKeyName(10, "dom_p.png");
            this.imageList_Camera.Images.SetKeyName(11, "cam_left_dim.png");
            this.imageList_Camera.Images.SetKeyName(12, "cam_left_up_dim.png");
            this.imageList_Camera.Images.SetKeyName(13, "cam_up_dim.png");
            this.imageList_Camera.Images.SetKeyName(14, "cam_right_up_dim.png");
            this.imageList_Camera.Images.SetKeyName(15, "cam_right_dim.png");
            this.imageList_Camera.Images.SetKeyName(16, "cam_right_down_dim.png");
            this.imageList_Camera.Images.SetKeyName(17, "cam_down_dim.png");
            this.imageList_Camera.Images.SetKeyName(18, "cam_left_down_dim.png");
            this.imageList_Camera.Images.SetKeyName(19, "dom_dim.png");
            this.imageList_Camera.Images.SetKeyName(20, "dom_cross_dim.png");
            this.imageList_Camera.Images.SetKeyName(21, "dom_p_dim.png");
            // 
            // cameraProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(411, 339);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.defaultNameCheckBox);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.comboBox_cameraID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.okBTN);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_enable);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.siteNameComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cameraProperties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Camera Properties";
            this.Shown += new System.EventHandler(this.cameraProperties_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cameraProperties_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_enable;
        private System.Windows.Forms.ComboBox siteNameComboBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton camtype_toolStripDropDownButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Button okBTN;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.PictureBox previewPictureBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_cameraID;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.CheckBox defaultNameCheckBox;
        private System.Windows.Forms.ImageList imageList_smallCam;
        private System.Windows.Forms.ImageList imageList_Camera;
    }
}
