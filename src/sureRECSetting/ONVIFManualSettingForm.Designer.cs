using TalneRo;

namespace sureRECSetting
{
    partial class ONVIFManualSettingForm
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
            this.label3 = new System.Windows.Forms.Label();
            this.m_camNameLb = new System.Windows.Forms.Label();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_save = new System.Windows.Forms.Button();
            this.onvifVideoConfigCtrl = new OnvifVideoConfigCtrl();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Name:";
            // 
            // m_camNameLb
            // 
            this.m_camNameLb.Location = new System.Drawing.Point(174, 22);
            this.m_camNameLb.Name = "m_camNameLb";
            this.m_camNameLb.Size = new System.Drawing.Size(283, 15);
            this.m_camNameLb.TabIndex = 4;
            this.m_camNameLb.Text = "Cam Name";
            this.m_camNameLb.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_cancel
            // 
            this.m_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.Location = new System.Drawing.Point(436, 367);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(87, 27);
            this.m_cancel.TabIndex = 9;
            this.m_cancel.Text = "&Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // m_save
            // 
            this.m_save.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_save.Location = new System.Drawing.Point(339, 367);
            this.m_save.Name = "m_save";
            this.m_save.Size = new System.Drawing.Size(87, 27);
            this.m_save.TabIndex = 8;
            this.m_save.Text = "&Save";
            this.m_save.UseVisualStyleBackColor = true;
            this.m_save.Click += new System.EventHandler(this.m_save_Click);
            // 
            // onvifVideoConfigCtrl
            // 
            this.onvifVideoConfigCtrl.Changed = false;
            this.onvifVideoConfigCtrl.Location = new System.Drawing.Point(12, 40);
            this.onvifVideoConfigCtrl.Name = "onvifVideoConfigCtrl";
            this.onvifVideoConfigCtrl.Size = new System.Drawing.Size(511, 321);
            this.onvifVideoConfigCtrl.TabIndex = 11;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(27, 367);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(41, 15);
            this.labelStatus.TabIndex = 12;
            this.labelStatus.Text = "Status";
            // 
            // ONVIFManualSettingForm
            // 
            this.AcceptButton = this.m_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.ClientSize = new System.Drawing.Size(535, 406);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_save);
            this.Controls.Add(this.onvifVideoConfigCtrl);
            this.Controls.Add(this.m_camNameLb);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ONVIFManualSettingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Manual recording setting";
            this.Load += new System.EventHandler(this.ONVIFManualSettingForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ONVIFManualSettingForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label m_camNameLb;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.Button m_save;
        private OnvifVideoConfigCtrl onvifVideoConfigCtrl;
        private System.Windows.Forms.Label labelStatus;
    }
}
