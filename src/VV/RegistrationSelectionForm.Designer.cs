namespace VV
{
    partial class RegistrationSelectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.onlineReg_rBtn = new System.Windows.Forms.RadioButton();
            this.offlineReg_rBtn = new System.Windows.Forms.RadioButton();
            this.next_Btn = new System.Windows.Forms.Button();
            this.checkBox_reReg = new System.Windows.Forms.CheckBox();
            this.lblUnregInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // onlineReg_rBtn
            // 
            this.onlineReg_rBtn.AutoSize = true;
            this.onlineReg_rBtn.Checked = true;
            this.onlineReg_rBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.onlineReg_rBtn.Location = new System.Drawing.Point(52, 16);
            this.onlineReg_rBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.onlineReg_rBtn.Name = "onlineReg_rBtn";
            this.onlineReg_rBtn.Size = new System.Drawing.Size(144, 19);
            this.onlineReg_rBtn.TabIndex = 44;
            this.onlineReg_rBtn.TabStop = true;
            this.onlineReg_rBtn.Text = "Online registration";
            this.onlineReg_rBtn.UseVisualStyleBackColor = true;
            // 
            // offlineReg_rBtn
            // 
            this.offlineReg_rBtn.AutoSize = true;
            this.offlineReg_rBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.offlineReg_rBtn.Location = new System.Drawing.Point(52, 96);
            this.offlineReg_rBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.offlineReg_rBtn.Name = "offlineReg_rBtn";
            this.offlineReg_rBtn.Size = new System.Drawing.Size(144, 19);
            this.offlineReg_rBtn.TabIndex = 45;
            this.offlineReg_rBtn.TabStop = true;
            this.offlineReg_rBtn.Text = "Offline registration";
            this.offlineReg_rBtn.UseVisualStyleBackColor = true;
            // 
            // next_Btn
            // 
            this.next_Btn.Location = new System.Drawing.Point(320, 125);
            this.next_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.next_Btn.Name = "next_Btn";
            this.next_Btn.Size = new System.Drawing.Size(87, 29);
            this.next_Btn.TabIndex = 46;
            this.next_Btn.Text = "Next";
            this.next_Btn.UseVisualStyleBackColor = true;
            this.next_Btn.Click += new System.EventHandler(this.next_Btn_Click);
            // 
            // checkBox_reReg
            // 
            this.checkBox_reReg.AutoSize = true;
            this.checkBox_reReg.Location = new System.Drawing.Point(71, 44);
            this.checkBox_reReg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_reReg.Name = "checkBox_reReg";
            this.checkBox_reReg.Size = new System.Drawing.Size(125, 19);
            this.checkBox_reReg.TabIndex = 49;
            this.checkBox_reReg.Text = "Reregister license";
            this.checkBox_reReg.UseVisualStyleBackColor = true;
            // 
            // lblUnregInfo
            // 
            this.lblUnregInfo.AutoSize = true;
            this.lblUnregInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblUnregInfo.Location = new System.Drawing.Point(99, 67);
            this.lblUnregInfo.Name = "lblUnregInfo";
            this.lblUnregInfo.Size = new System.Drawing.Size(308, 15);
            this.lblUnregInfo.TabIndex = 50;
            this.lblUnregInfo.Text = "Tick the checkbox if the license has been un-registered.";
            // 
            // RegistrationSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 172);
            this.Controls.Add(this.lblUnregInfo);
            this.Controls.Add(this.checkBox_reReg);
            this.Controls.Add(this.next_Btn);
            this.Controls.Add(this.offlineReg_rBtn);
            this.Controls.Add(this.onlineReg_rBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration Selection Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton onlineReg_rBtn;
        private System.Windows.Forms.RadioButton offlineReg_rBtn;
        private System.Windows.Forms.Button next_Btn;
        private System.Windows.Forms.CheckBox checkBox_reReg;
        private System.Windows.Forms.Label lblUnregInfo;
    }
}
