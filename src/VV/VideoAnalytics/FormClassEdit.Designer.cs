namespace VV.VideoAnalytics
{
    partial class FormClassEdit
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
            this.label31 = new System.Windows.Forms.Label();
            this.mClassFilterCb = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.mClassNameTb = new System.Windows.Forms.TextBox();
            this.mClassMaxSpeedTb = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.mClassMinAreaTb = new System.Windows.Forms.TextBox();
            this.mClassMinSpeedTb = new System.Windows.Forms.TextBox();
            this.mClassMaxAreaLb = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.mClassMaxAreaTb = new System.Windows.Forms.TextBox();
            this.mSaveBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(25, 23);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 12);
            this.label31.TabIndex = 22;
            this.label31.Text = "Filter:";
            // 
            // mClassFilterCb
            // 
            this.mClassFilterCb.FormattingEnabled = true;
            this.mClassFilterCb.Items.AddRange(new object[] {
            "Include",
            "Exclude"});
            this.mClassFilterCb.Location = new System.Drawing.Point(252, 20);
            this.mClassFilterCb.Name = "mClassFilterCb";
            this.mClassFilterCb.Size = new System.Drawing.Size(115, 20);
            this.mClassFilterCb.TabIndex = 23;
            this.mClassFilterCb.Text = "Include";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(25, 57);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 12);
            this.label29.TabIndex = 12;
            this.label29.Text = "Name:";
            // 
            // mClassNameTb
            // 
            this.mClassNameTb.Location = new System.Drawing.Point(252, 54);
            this.mClassNameTb.Name = "mClassNameTb";
            this.mClassNameTb.Size = new System.Drawing.Size(203, 22);
            this.mClassNameTb.TabIndex = 13;
            // 
            // mClassMaxSpeedTb
            // 
            this.mClassMaxSpeedTb.Location = new System.Drawing.Point(252, 170);
            this.mClassMaxSpeedTb.Name = "mClassMaxSpeedTb";
            this.mClassMaxSpeedTb.Size = new System.Drawing.Size(203, 22);
            this.mClassMaxSpeedTb.TabIndex = 21;
            this.mClassMaxSpeedTb.Leave += new System.EventHandler(this.mClassNameTb_Leave);
            this.mClassMaxSpeedTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onNumTBKeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(25, 85);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(122, 12);
            this.label30.TabIndex = 14;
            this.label30.Text = "Min Area (meter square):";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(25, 173);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(92, 12);
            this.label33.TabIndex = 20;
            this.label33.Text = "Max Speed (km/h)";
            // 
            // mClassMinAreaTb
            // 
            this.mClassMinAreaTb.Location = new System.Drawing.Point(252, 82);
            this.mClassMinAreaTb.Name = "mClassMinAreaTb";
            this.mClassMinAreaTb.Size = new System.Drawing.Size(203, 22);
            this.mClassMinAreaTb.TabIndex = 15;
            this.mClassMinAreaTb.Leave += new System.EventHandler(this.mClassNameTb_Leave);
            this.mClassMinAreaTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onNumTBKeyPress);
            // 
            // mClassMinSpeedTb
            // 
            this.mClassMinSpeedTb.Location = new System.Drawing.Point(252, 139);
            this.mClassMinSpeedTb.Name = "mClassMinSpeedTb";
            this.mClassMinSpeedTb.Size = new System.Drawing.Size(203, 22);
            this.mClassMinSpeedTb.TabIndex = 19;
            this.mClassMinSpeedTb.Leave += new System.EventHandler(this.mClassNameTb_Leave);
            this.mClassMinSpeedTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onNumTBKeyPress);
            // 
            // mClassMaxAreaLb
            // 
            this.mClassMaxAreaLb.AutoSize = true;
            this.mClassMaxAreaLb.Location = new System.Drawing.Point(25, 113);
            this.mClassMaxAreaLb.Name = "mClassMaxAreaLb";
            this.mClassMaxAreaLb.Size = new System.Drawing.Size(124, 12);
            this.mClassMaxAreaLb.TabIndex = 16;
            this.mClassMaxAreaLb.Text = "Max Area (meter square):";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(25, 142);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(90, 12);
            this.label32.TabIndex = 18;
            this.label32.Text = "Min Speed (km/h)";
            // 
            // mClassMaxAreaTb
            // 
            this.mClassMaxAreaTb.Location = new System.Drawing.Point(252, 110);
            this.mClassMaxAreaTb.Name = "mClassMaxAreaTb";
            this.mClassMaxAreaTb.Size = new System.Drawing.Size(203, 22);
            this.mClassMaxAreaTb.TabIndex = 17;
            this.mClassMaxAreaTb.Leave += new System.EventHandler(this.mClassNameTb_Leave);
            this.mClassMaxAreaTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onNumTBKeyPress);
            // 
            // mSaveBtn
            // 
            this.mSaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mSaveBtn.Location = new System.Drawing.Point(299, 221);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.mSaveBtn.TabIndex = 24;
            this.mSaveBtn.Text = "&Save";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new System.EventHandler(this.mSaveBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelBtn.Location = new System.Drawing.Point(380, 221);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 25;
            this.mCancelBtn.Text = "&Cancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // FormClassEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 256);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mSaveBtn);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.mClassFilterCb);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.mClassNameTb);
            this.Controls.Add(this.mClassMaxSpeedTb);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.mClassMinAreaTb);
            this.Controls.Add(this.mClassMinSpeedTb);
            this.Controls.Add(this.mClassMaxAreaLb);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.mClassMaxAreaTb);
            this.Name = "FormClassEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Class Object Edit";
            this.Load += new System.EventHandler(this.FormClassEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClassEdit_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox mClassFilterCb;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox mClassNameTb;
        private System.Windows.Forms.TextBox mClassMaxSpeedTb;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox mClassMinAreaTb;
        private System.Windows.Forms.TextBox mClassMinSpeedTb;
        private System.Windows.Forms.Label mClassMaxAreaLb;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox mClassMaxAreaTb;
        private System.Windows.Forms.Button mSaveBtn;
        private System.Windows.Forms.Button mCancelBtn;
    }
}
