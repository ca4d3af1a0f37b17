namespace sureRECSetting
{
  partial class OnvifVideoConfigCtrl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.comboBoxVideoConfig = new System.Windows.Forms.ComboBox();
      this.label12 = new System.Windows.Forms.Label();
      this.nudVideoQuality = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.ddlVideoStream = new System.Windows.Forms.ComboBox();
      this.lblVideoQaulity = new System.Windows.Forms.Label();
      this.lblVideoStream = new System.Windows.Forms.Label();
      this.ddlVideoCodec = new System.Windows.Forms.ComboBox();
      this.lblVideoFrameRate = new System.Windows.Forms.Label();
      this.lblVideoCodec = new System.Windows.Forms.Label();
      this.lblCodecProfile = new System.Windows.Forms.Label();
      this.ddlCodecProfile = new System.Windows.Forms.ComboBox();
      this.panelVideoConfig = new System.Windows.Forms.Panel();
      this.nudFrameRate = new System.Windows.Forms.NumericUpDown();
      this.LblVideoResolution = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.ComboxFrameRate = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality)).BeginInit();
      this.panelVideoConfig.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).BeginInit();
      this.SuspendLayout();
      // 
      // comboBoxVideoConfig
      // 
      this.comboBoxVideoConfig.AllowDrop = true;
      this.comboBoxVideoConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxVideoConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBoxVideoConfig.FormattingEnabled = true;
      this.comboBoxVideoConfig.Location = new System.Drawing.Point(175, 40);
      this.comboBoxVideoConfig.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.comboBoxVideoConfig.Name = "comboBoxVideoConfig";
      this.comboBoxVideoConfig.Size = new System.Drawing.Size(208, 23);
      this.comboBoxVideoConfig.TabIndex = 169;
      this.comboBoxVideoConfig.SelectedValueChanged += new System.EventHandler(this.comboBoxVideoConfig_SelectedValueChanged_1);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label12.Location = new System.Drawing.Point(12, 12);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(108, 13);
      this.label12.TabIndex = 175;
      this.label12.Text = "Recording profile:";
      // 
      // nudVideoQuality
      // 
      this.nudVideoQuality.Location = new System.Drawing.Point(175, 171);
      this.nudVideoQuality.Name = "nudVideoQuality";
      this.nudVideoQuality.Size = new System.Drawing.Size(111, 20);
      this.nudVideoQuality.TabIndex = 173;
      // 
      // label1
      // 
      this.label1.AutoEllipsis = true;
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(12, 43);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(115, 15);
      this.label1.TabIndex = 181;
      this.label1.Text = "Video configuration:";
      // 
      // ddlVideoStream
      // 
      this.ddlVideoStream.AllowDrop = true;
      this.ddlVideoStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ddlVideoStream.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ddlVideoStream.FormattingEnabled = true;
      this.ddlVideoStream.Location = new System.Drawing.Point(175, 71);
      this.ddlVideoStream.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ddlVideoStream.Name = "ddlVideoStream";
      this.ddlVideoStream.Size = new System.Drawing.Size(208, 23);
      this.ddlVideoStream.TabIndex = 170;
      this.ddlVideoStream.SelectedValueChanged += new System.EventHandler(this.ddlVideoStream_SelectedValueChanged);
      // 
      // lblVideoQaulity
      // 
      this.lblVideoQaulity.AutoEllipsis = true;
      this.lblVideoQaulity.AutoSize = true;
      this.lblVideoQaulity.BackColor = System.Drawing.Color.Transparent;
      this.lblVideoQaulity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVideoQaulity.Location = new System.Drawing.Point(12, 171);
      this.lblVideoQaulity.Name = "lblVideoQaulity";
      this.lblVideoQaulity.Size = new System.Drawing.Size(79, 15);
      this.lblVideoQaulity.TabIndex = 180;
      this.lblVideoQaulity.Text = "Video quality:";
      // 
      // lblVideoStream
      // 
      this.lblVideoStream.AutoEllipsis = true;
      this.lblVideoStream.AutoSize = true;
      this.lblVideoStream.BackColor = System.Drawing.Color.Transparent;
      this.lblVideoStream.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVideoStream.Location = new System.Drawing.Point(12, 75);
      this.lblVideoStream.Name = "lblVideoStream";
      this.lblVideoStream.Size = new System.Drawing.Size(82, 15);
      this.lblVideoStream.TabIndex = 176;
      this.lblVideoStream.Text = "Video stream:";
      // 
      // ddlVideoCodec
      // 
      this.ddlVideoCodec.AllowDrop = true;
      this.ddlVideoCodec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ddlVideoCodec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ddlVideoCodec.FormattingEnabled = true;
      this.ddlVideoCodec.Location = new System.Drawing.Point(175, 104);
      this.ddlVideoCodec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ddlVideoCodec.Name = "ddlVideoCodec";
      this.ddlVideoCodec.Size = new System.Drawing.Size(208, 23);
      this.ddlVideoCodec.TabIndex = 171;
      this.ddlVideoCodec.SelectedValueChanged += new System.EventHandler(this.ddlVideoCodec_SelectedValueChanged);
      // 
      // lblVideoFrameRate
      // 
      this.lblVideoFrameRate.AutoEllipsis = true;
      this.lblVideoFrameRate.AutoSize = true;
      this.lblVideoFrameRate.BackColor = System.Drawing.Color.Transparent;
      this.lblVideoFrameRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVideoFrameRate.Location = new System.Drawing.Point(12, 203);
      this.lblVideoFrameRate.Name = "lblVideoFrameRate";
      this.lblVideoFrameRate.Size = new System.Drawing.Size(100, 15);
      this.lblVideoFrameRate.TabIndex = 179;
      this.lblVideoFrameRate.Text = "Video frame rate:";
      // 
      // lblVideoCodec
      // 
      this.lblVideoCodec.AutoEllipsis = true;
      this.lblVideoCodec.AutoSize = true;
      this.lblVideoCodec.BackColor = System.Drawing.Color.Transparent;
      this.lblVideoCodec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblVideoCodec.Location = new System.Drawing.Point(12, 107);
      this.lblVideoCodec.Name = "lblVideoCodec";
      this.lblVideoCodec.Size = new System.Drawing.Size(77, 15);
      this.lblVideoCodec.TabIndex = 177;
      this.lblVideoCodec.Text = "Video codec:";
      // 
      // lblCodecProfile
      // 
      this.lblCodecProfile.AutoEllipsis = true;
      this.lblCodecProfile.AutoSize = true;
      this.lblCodecProfile.BackColor = System.Drawing.Color.Transparent;
      this.lblCodecProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCodecProfile.Location = new System.Drawing.Point(12, 139);
      this.lblCodecProfile.Name = "lblCodecProfile";
      this.lblCodecProfile.Size = new System.Drawing.Size(82, 15);
      this.lblCodecProfile.TabIndex = 178;
      this.lblCodecProfile.Text = "Codec profile:";
      // 
      // ddlCodecProfile
      // 
      this.ddlCodecProfile.AllowDrop = true;
      this.ddlCodecProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ddlCodecProfile.Enabled = false;
      this.ddlCodecProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ddlCodecProfile.FormattingEnabled = true;
      this.ddlCodecProfile.Location = new System.Drawing.Point(175, 136);
      this.ddlCodecProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ddlCodecProfile.Name = "ddlCodecProfile";
      this.ddlCodecProfile.Size = new System.Drawing.Size(208, 23);
      this.ddlCodecProfile.TabIndex = 172;
      this.ddlCodecProfile.SelectedValueChanged += new System.EventHandler(this.ddlCodecProfile_SelectedValueChanged);
      // 
      // panelVideoConfig
      // 
      this.panelVideoConfig.Controls.Add(this.nudFrameRate);
      this.panelVideoConfig.Controls.Add(this.LblVideoResolution);
      this.panelVideoConfig.Controls.Add(this.label2);
      this.panelVideoConfig.Controls.Add(this.ComboxFrameRate);
      this.panelVideoConfig.Controls.Add(this.ddlCodecProfile);
      this.panelVideoConfig.Controls.Add(this.lblCodecProfile);
      this.panelVideoConfig.Controls.Add(this.lblVideoCodec);
      this.panelVideoConfig.Controls.Add(this.comboBoxVideoConfig);
      this.panelVideoConfig.Controls.Add(this.lblVideoFrameRate);
      this.panelVideoConfig.Controls.Add(this.label12);
      this.panelVideoConfig.Controls.Add(this.ddlVideoCodec);
      this.panelVideoConfig.Controls.Add(this.nudVideoQuality);
      this.panelVideoConfig.Controls.Add(this.label1);
      this.panelVideoConfig.Controls.Add(this.lblVideoStream);
      this.panelVideoConfig.Controls.Add(this.ddlVideoStream);
      this.panelVideoConfig.Controls.Add(this.lblVideoQaulity);
      this.panelVideoConfig.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelVideoConfig.Location = new System.Drawing.Point(0, 0);
      this.panelVideoConfig.Name = "panelVideoConfig";
      this.panelVideoConfig.Size = new System.Drawing.Size(399, 271);
      this.panelVideoConfig.TabIndex = 184;
      // 
      // nudFrameRate
      // 
      this.nudFrameRate.Location = new System.Drawing.Point(175, 203);
      this.nudFrameRate.Name = "nudFrameRate";
      this.nudFrameRate.Size = new System.Drawing.Size(111, 20);
      this.nudFrameRate.TabIndex = 185;
      // 
      // LblVideoResolution
      // 
      this.LblVideoResolution.AutoEllipsis = true;
      this.LblVideoResolution.AutoSize = true;
      this.LblVideoResolution.BackColor = System.Drawing.Color.Transparent;
      this.LblVideoResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LblVideoResolution.Location = new System.Drawing.Point(172, 235);
      this.LblVideoResolution.Name = "LblVideoResolution";
      this.LblVideoResolution.Size = new System.Drawing.Size(11, 15);
      this.LblVideoResolution.TabIndex = 184;
      this.LblVideoResolution.Text = "-";
      // 
      // label2
      // 
      this.label2.AutoEllipsis = true;
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(12, 235);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(98, 15);
      this.label2.TabIndex = 183;
      this.label2.Text = "Video resolution:";
      // 
      // ComboxFrameRate
      // 
      this.ComboxFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ComboxFrameRate.FormattingEnabled = true;
      this.ComboxFrameRate.Location = new System.Drawing.Point(312, 208);
      this.ComboxFrameRate.Name = "ComboxFrameRate";
      this.ComboxFrameRate.Size = new System.Drawing.Size(208, 21);
      this.ComboxFrameRate.TabIndex = 182;
      this.ComboxFrameRate.Visible = false;
      this.ComboxFrameRate.SelectedIndexChanged += new System.EventHandler(this.ComboxFrameRate_SelectedIndexChanged);
      // 
      // OnvifVideoConfigCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelVideoConfig);
      this.Name = "OnvifVideoConfigCtrl";
      this.Size = new System.Drawing.Size(399, 271);
      ((System.ComponentModel.ISupportInitialize)(this.nudVideoQuality)).EndInit();
      this.panelVideoConfig.ResumeLayout(false);
      this.panelVideoConfig.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ComboBox comboBoxVideoConfig;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.NumericUpDown nudVideoQuality;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox ddlVideoStream;
    private System.Windows.Forms.Label lblVideoQaulity;
    private System.Windows.Forms.Label lblVideoStream;
    private System.Windows.Forms.ComboBox ddlVideoCodec;
    private System.Windows.Forms.Label lblVideoFrameRate;
    private System.Windows.Forms.Label lblVideoCodec;
    private System.Windows.Forms.Label lblCodecProfile;
    private System.Windows.Forms.ComboBox ddlCodecProfile;
    private System.Windows.Forms.Panel panelVideoConfig;
    public System.Windows.Forms.ComboBox ComboxFrameRate;
    private System.Windows.Forms.Label LblVideoResolution;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown nudFrameRate;
  }
}
