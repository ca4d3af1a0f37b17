namespace VV
{
    partial class QuariRoForm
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
            this.quariRo = new QuariRo.QuariRo();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.helpBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // quariRo
            // 
            this.quariRo.CurrentAuxPortBaudRateSetting = QuariRo.AdvancedSettingsForm.BaudRateSettings.Brs9600;
            this.quariRo.CurrentAuxPortDataLenSetting = QuariRo.AdvancedSettingsForm.DataLenSettings.DLS_8Bits;
            this.quariRo.CurrentAuxPortParitySetting = QuariRo.AdvancedSettingsForm.ParitySettings.PS_None;
            this.quariRo.CurrentAuxPortStopBitSetting = QuariRo.AdvancedSettingsForm.StopBitSettings.SBS_1Bit;
            this.quariRo.CurrentPortEnabled = false;
            this.quariRo.CurrentPortName = "COM3";
            this.quariRo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.quariRo.KeyboardType = QuariRo.QuariRo.KeyboardTypes.Desk;
            this.quariRo.Location = new System.Drawing.Point(10, 7);
            this.quariRo.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.quariRo.Name = "quariRo";
            this.quariRo.Size = new System.Drawing.Size(342, 143);
            this.quariRo.TabIndex = 0;
            this.quariRo.OnDataReceivedEvent += new QuariRo.QuariRo.DataReceivedEvent(this.quariRo_OnDataReceivedEvent);
            this.quariRo.OnAuxPortStatusChangedEvent += new QuariRo.QuariRo.AuxPortStatusChangedEvent(this.quariRo_OnAuxPortStatusChangedEvent);
            this.quariRo.OnGetActualPTZIDEvent += new QuariRo.QuariRo.GetActualPTZIDEvent(this.quariRo_OnGetActualPTZIDEvent);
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
            this.cancelBtn.Location = new System.Drawing.Point(296, 159);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(40, 40);
            this.cancelBtn.TabIndex = 12;
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            this.okBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.okBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.okBtn.FlatAppearance.BorderSize = 0;
            this.okBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.okBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.okBtn.Location = new System.Drawing.Point(250, 159);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(40, 40);
            this.okBtn.TabIndex = 11;
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // helpBtn
            // 
            this.helpBtn.BackgroundImage = global::VV.Properties.Resources.system_help_40x40;
            this.helpBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.helpBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.helpBtn.FlatAppearance.BorderSize = 0;
            this.helpBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.helpBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.helpBtn.Location = new System.Drawing.Point(204, 158);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(40, 40);
            this.helpBtn.TabIndex = 13;
            this.helpBtn.UseVisualStyleBackColor = true;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // QuariRoForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(350, 210);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.quariRo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuariRoForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Computer Aux port";
            this.Shown += new System.EventHandler(this.QuariRoForm_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private QuariRo.QuariRo quariRo;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button helpBtn;
    }
}
