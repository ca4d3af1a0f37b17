namespace VV
{
    partial class RemoteRecordingSettingsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteRecordingSettingsForm));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.scheduledRecRadioButton = new System.Windows.Forms.RadioButton();
            this.manualRecRadioButton = new System.Windows.Forms.RadioButton();
            this.camSelectionTreeView = new MyTreeView();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.manualRecLbl = new System.Windows.Forms.Label();
            this.schRecLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Location = new System.Drawing.Point(30, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "Recording type:";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Location = new System.Drawing.Point(30, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "Recording cameras:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dom.png");
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Help";
            // 
            // scheduledRecRadioButton
            // 
            this.scheduledRecRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.scheduledRecRadioButton.BackgroundImage = global::VV.Properties.Resources.rec_rec_sc;
            this.scheduledRecRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.scheduledRecRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.scheduledRecRadioButton.FlatAppearance.BorderSize = 0;
            this.scheduledRecRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scheduledRecRadioButton.Location = new System.Drawing.Point(169, 60);
            this.scheduledRecRadioButton.Name = "scheduledRecRadioButton";
            this.scheduledRecRadioButton.Size = new System.Drawing.Size(50, 50);
            this.scheduledRecRadioButton.TabIndex = 5;
            this.toolTip.SetToolTip(this.scheduledRecRadioButton, "Schedule recording");
            this.scheduledRecRadioButton.UseVisualStyleBackColor = true;
            this.scheduledRecRadioButton.CheckedChanged += new System.EventHandler(this.scheduledRecRadioButton_CheckedChanged);
            // 
            // manualRecRadioButton
            // 
            this.manualRecRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.manualRecRadioButton.BackgroundImage = global::VV.Properties.Resources.rec_on;
            this.manualRecRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.manualRecRadioButton.Checked = true;
            this.manualRecRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.manualRecRadioButton.FlatAppearance.BorderSize = 0;
            this.manualRecRadioButton.Location = new System.Drawing.Point(169, 8);
            this.manualRecRadioButton.Name = "manualRecRadioButton";
            this.manualRecRadioButton.Size = new System.Drawing.Size(50, 50);
            this.manualRecRadioButton.TabIndex = 4;
            this.manualRecRadioButton.TabStop = true;
            this.toolTip.SetToolTip(this.manualRecRadioButton, "Manual recording");
            this.manualRecRadioButton.UseVisualStyleBackColor = true;
            this.manualRecRadioButton.CheckedChanged += new System.EventHandler(this.manualRecRadioButton_CheckedChanged);
            // 
            // camSelectionTreeView
            // 
            this.camSelectionTreeView.CheckBoxes = true;
            this.camSelectionTreeView.ImageIndex = 0;
            this.camSelectionTreeView.ImageList = this.imageList1;
            this.camSelectionTreeView.Location = new System.Drawing.Point(169, 116);
            this.camSelectionTreeView.Name = "camSelectionTreeView";
            this.camSelectionTreeView.SelectedImageIndex = 0;
            this.camSelectionTreeView.ShowNodeToolTips = true;
            this.camSelectionTreeView.Size = new System.Drawing.Size(230, 311);
            this.camSelectionTreeView.TabIndex = 7;
            this.camSelectionTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.camSelectionTreeView_AfterCheck);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.cancelBtn.Location = new System.Drawing.Point(359, 433);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(40, 40);
            this.cancelBtn.TabIndex = 9;
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.okBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.okBtn.FlatAppearance.BorderSize = 0;
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.okBtn.Location = new System.Drawing.Point(313, 433);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(40, 40);
            this.okBtn.TabIndex = 8;
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // manualRecLbl
            // 
            this.manualRecLbl.AutoEllipsis = true;
            this.manualRecLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.manualRecLbl.Location = new System.Drawing.Point(225, 13);
            this.manualRecLbl.Name = "manualRecLbl";
            this.manualRecLbl.Size = new System.Drawing.Size(128, 40);
            this.manualRecLbl.TabIndex = 11;
            this.manualRecLbl.Text = "Manual recording";
            this.manualRecLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.manualRecLbl.Click += new System.EventHandler(this.manualRecLbl_Click);
            // 
            // schRecLbl
            // 
            this.schRecLbl.AutoEllipsis = true;
            this.schRecLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.schRecLbl.Location = new System.Drawing.Point(225, 65);
            this.schRecLbl.Name = "schRecLbl";
            this.schRecLbl.Size = new System.Drawing.Size(128, 40);
            this.schRecLbl.TabIndex = 12;
            this.schRecLbl.Text = "Schedule recording";
            this.schRecLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.schRecLbl.Click += new System.EventHandler(this.schRecLbl_Click);
            // 
            // RemoteRecordingSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 486);
            this.Controls.Add(this.camSelectionTreeView);
            this.Controls.Add(this.schRecLbl);
            this.Controls.Add(this.manualRecLbl);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.scheduledRecRadioButton);
            this.Controls.Add(this.manualRecRadioButton);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteRecordingSettingsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server recording settings";
            this.Shown += new System.EventHandler(this.RemoteRecordingSettingsForm_Shown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton manualRecRadioButton;
        private System.Windows.Forms.RadioButton scheduledRecRadioButton;
        private System.Windows.Forms.Label label4;
        private MyTreeView camSelectionTreeView;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label manualRecLbl;
        private System.Windows.Forms.Label schRecLbl;
    }
}
