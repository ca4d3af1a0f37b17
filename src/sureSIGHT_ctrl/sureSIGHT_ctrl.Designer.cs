namespace sureSIGHT_ctrl
{
    partial class sureSIGHT_ctrl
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
            this.m_close = new System.Windows.Forms.Button();
            this.m_msg = new System.Windows.Forms.Label();
            this.m_timer = new System.Windows.Forms.Timer(this.components);
            this.m_version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_close
            // 
            this.m_close.Location = new System.Drawing.Point(81, 80);
            this.m_close.Name = "m_close";
            this.m_close.Size = new System.Drawing.Size(98, 23);
            this.m_close.TabIndex = 0;
            this.m_close.Text = "&Close";
            this.m_close.UseVisualStyleBackColor = true;
            this.m_close.Click += new System.EventHandler(this.m_close_Click);
            this.m_close.MouseHover += new System.EventHandler(this.m_close_MouseHover);
            // 
            // m_msg
            // 
            this.m_msg.Location = new System.Drawing.Point(12, 9);
            this.m_msg.Name = "m_msg";
            this.m_msg.Size = new System.Drawing.Size(247, 66);
            this.m_msg.TabIndex = 1;
            this.m_msg.Text = "_";
            this.m_msg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_timer
            // 
            this.m_timer.Enabled = true;
            this.m_timer.Interval = 1000;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            // 
            // m_version
            // 
            this.m_version.AutoSize = true;
            this.m_version.Location = new System.Drawing.Point(219, 90);
            this.m_version.Name = "m_version";
            this.m_version.Size = new System.Drawing.Size(25, 13);
            this.m_version.TabIndex = 2;
            this.m_version.Text = "ver.";
            // 
            // sureSIGHT_ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 106);
            this.ControlBox = false;
            this.Controls.Add(this.m_version);
            this.Controls.Add(this.m_msg);
            this.Controls.Add(this.m_close);
            this.Name = "sureSIGHT_ctrl";
            this.Text = "GarraRex sureSIGHT Control";
            this.Load += new System.EventHandler(this.sureSIGHT_ctrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_close;
        private System.Windows.Forms.Label m_msg;
        private System.Windows.Forms.Timer m_timer;
        private System.Windows.Forms.Label m_version;
    }
}
