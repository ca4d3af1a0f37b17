namespace WelroNo
{
    partial class FormViewReferenceImage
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

        /// <summary>
        /// Designer müşterisi için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            this.welroNo = new WelroNo();
            this.SuspendLayout();
            // 
            // welroNo
            // 
            this.welroNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welroNo.Location = new System.Drawing.Point(0, 0);
            this.welroNo.Name = "welroNo";
            this.welroNo.Size = new System.Drawing.Size(611, 392);
            this.welroNo.TabIndex = 0;
            // 
            // FormViewReferenceImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 392);
            this.Controls.Add(this.welroNo);
            this.Name = "FormViewReferenceImage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View camera reference pictures";
            this.Load += new System.EventHandler(this.FormViewReferenceImage_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormViewReferenceImage_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private WelroNo welroNo;
    }
}
