namespace sureRECSetting
{
    partial class AdvancedRecSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.m_cancelBtn = new System.Windows.Forms.Button();
            this.m_saveBtn = new System.Windows.Forms.Button();
            this.m_fSizeCb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_headerLb = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_fRateCb = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_recExtCb = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_recExtDesLb = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelBtn.Location = new System.Drawing.Point(210, 162);
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size(87, 27);
            this.m_cancelBtn.TabIndex = 5;
            this.m_cancelBtn.Text = "&Cancel";
            this.m_cancelBtn.UseVisualStyleBackColor = true;
            this.m_cancelBtn.Click += new System.EventHandler(this.m_cancelBtn_Click);
            // 
            // m_saveBtn
            // 
            this.m_saveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_saveBtn.Location = new System.Drawing.Point(116, 162);
            this.m_saveBtn.Name = "m_saveBtn";
            this.m_saveBtn.Size = new System.Drawing.Size(87, 27);
            this.m_saveBtn.TabIndex = 4;
            this.m_saveBtn.Text = "&Save";
            this.m_saveBtn.UseVisualStyleBackColor = true;
            this.m_saveBtn.Click += new System.EventHandler(this.m_saveBtn_Click);
            // 
            // m_fSizeCb
            // 
            this.m_fSizeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_fSizeCb.FormattingEnabled = true;
            this.m_fSizeCb.Location = new System.Drawing.Point(157, 290);
            this.m_fSizeCb.Name = "m_fSizeCb";
            this.m_fSizeCb.Size = new System.Drawing.Size(140, 23);
            this.m_fSizeCb.TabIndex = 1;
            this.m_fSizeCb.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 293);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Resolution:";
            this.label1.Visible = false;
            // 
            // m_headerLb
            // 
            this.m_headerLb.AutoSize = true;
            this.m_headerLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_headerLb.Location = new System.Drawing.Point(12, 9);
            this.m_headerLb.Name = "m_headerLb";
            this.m_headerLb.Size = new System.Drawing.Size(189, 16);
            this.m_headerLb.TabIndex = 4;
            this.m_headerLb.Text = "On event recording setting";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Frame rate:";
            // 
            // m_fRateCb
            // 
            this.m_fRateCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_fRateCb.FormattingEnabled = true;
            this.m_fRateCb.Location = new System.Drawing.Point(157, 46);
            this.m_fRateCb.Name = "m_fRateCb";
            this.m_fRateCb.Size = new System.Drawing.Size(140, 23);
            this.m_fRateCb.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Recording extension:";
            // 
            // m_recExtCb
            // 
            this.m_recExtCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_recExtCb.FormattingEnabled = true;
            this.m_recExtCb.Location = new System.Drawing.Point(229, 87);
            this.m_recExtCb.Name = "m_recExtCb";
            this.m_recExtCb.Size = new System.Drawing.Size(68, 23);
            this.m_recExtCb.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(232, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "(in min.)";
            // 
            // m_recExtDesLb
            // 
            this.m_recExtDesLb.AutoSize = true;
            this.m_recExtDesLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_recExtDesLb.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_recExtDesLb.Location = new System.Drawing.Point(29, 128);
            this.m_recExtDesLb.Name = "m_recExtDesLb";
            this.m_recExtDesLb.Size = new System.Drawing.Size(275, 15);
            this.m_recExtDesLb.TabIndex = 10;
            this.m_recExtDesLb.Text = "(Time for the setting effective after the event reset)";
            // 
            // AdvancedRecSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 201);
            this.Controls.Add(this.m_recExtDesLb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_recExtCb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_fRateCb);
            this.Controls.Add(this.m_headerLb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_fSizeCb);
            this.Controls.Add(this.m_saveBtn);
            this.Controls.Add(this.m_cancelBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedRecSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced recording setting";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.AdvancedRecSettingForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdvancedRecSettingForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_cancelBtn;
        private System.Windows.Forms.Button m_saveBtn;
        private System.Windows.Forms.ComboBox m_fSizeCb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_headerLb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox m_fRateCb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox m_recExtCb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_recExtDesLb;
    }
}
