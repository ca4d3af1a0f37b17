namespace VV
{
    partial class ArmScheduleSettingForm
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
            this.startRadioButton = new System.Windows.Forms.RadioButton();
            this.stopRadioButton = new System.Windows.Forms.RadioButton();
            this.OkBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CancelBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.enableSchLbl = new System.Windows.Forms.Label();
            this.stopSchLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // startRadioButton
            // 
            this.startRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.startRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.startRadioButton.BackgroundImage = global::VV.Properties.Resources.schedule_Arm_green_40x40;
            this.startRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.startRadioButton.CausesValidation = false;
            this.startRadioButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.startRadioButton.FlatAppearance.BorderSize = 0;
            this.startRadioButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.startRadioButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.startRadioButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.startRadioButton.Location = new System.Drawing.Point(53, 60);
            this.startRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.startRadioButton.Name = "startRadioButton";
            this.startRadioButton.Size = new System.Drawing.Size(50, 50);
            this.startRadioButton.TabIndex = 0;
            this.startRadioButton.UseVisualStyleBackColor = false;
            this.startRadioButton.CheckedChanged += new System.EventHandler(this.startRadioButton_CheckedChanged);
            // 
            // stopRadioButton
            // 
            this.stopRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.stopRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.stopRadioButton.BackgroundImage = global::VV.Properties.Resources.schedule_Arm_red_40x40;
            this.stopRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.stopRadioButton.Checked = true;
            this.stopRadioButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.stopRadioButton.FlatAppearance.BorderSize = 0;
            this.stopRadioButton.Location = new System.Drawing.Point(53, 120);
            this.stopRadioButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.stopRadioButton.Name = "stopRadioButton";
            this.stopRadioButton.Size = new System.Drawing.Size(50, 50);
            this.stopRadioButton.TabIndex = 1;
            this.stopRadioButton.TabStop = true;
            this.stopRadioButton.UseVisualStyleBackColor = false;
            this.stopRadioButton.CheckedChanged += new System.EventHandler(this.stopRadioButton_CheckedChanged);
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.SystemColors.Control;
            this.OkBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.OkBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.OkBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.FlatAppearance.BorderSize = 0;
            this.OkBtn.Location = new System.Drawing.Point(293, 186);
            this.OkBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(40, 40);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.UseVisualStyleBackColor = false;
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackgroundImage = global::VV.Properties.Resources._1245750749_mail_delete;
            this.CancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.FlatAppearance.BorderSize = 0;
            this.CancelBtn.Location = new System.Drawing.Point(339, 186);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(40, 40);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(388, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Scheduled arm disarm enable or disable?";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // enableSchLbl
            // 
            this.enableSchLbl.AutoSize = true;
            this.enableSchLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.enableSchLbl.Location = new System.Drawing.Point(118, 78);
            this.enableSchLbl.Name = "enableSchLbl";
            this.enableSchLbl.Size = new System.Drawing.Size(122, 15);
            this.enableSchLbl.TabIndex = 5;
            this.enableSchLbl.Text = "Enable the schedule.";
            this.enableSchLbl.Click += new System.EventHandler(this.enableSchLbl_Click);
            // 
            // stopSchLbl
            // 
            this.stopSchLbl.AutoSize = true;
            this.stopSchLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.stopSchLbl.Location = new System.Drawing.Point(118, 138);
            this.stopSchLbl.Name = "stopSchLbl";
            this.stopSchLbl.Size = new System.Drawing.Size(108, 15);
            this.stopSchLbl.TabIndex = 6;
            this.stopSchLbl.Text = "Stop the schedule.";
            this.stopSchLbl.Click += new System.EventHandler(this.stopSchLbl_Click);
            // 
            // ArmScheduleSettingForm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(391, 239);
            this.Controls.Add(this.stopSchLbl);
            this.Controls.Add(this.enableSchLbl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.stopRadioButton);
            this.Controls.Add(this.startRadioButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArmScheduleSettingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arm/Disarm schedule setting";
            this.Shown += new System.EventHandler(this.ArmScheduleSettingForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton startRadioButton;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.RadioButton stopRadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label enableSchLbl;
        private System.Windows.Forms.Label stopSchLbl;
    }
}
