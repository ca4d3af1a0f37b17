namespace VV
{
    partial class SiteReferenceImageCacheCtrl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteReferenceImageCacheCtrl));
            this.axGarraRex_VMS = new AxMeldeLin.AxGarraRex_VMS();
            this.timerAcquireImage = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.axGarraRex_VMS)).BeginInit();
            this.SuspendLayout();
            // 
            // axGarraRex_VMS
            // 
            this.axGarraRex_VMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axGarraRex_VMS.Enabled = true;
            this.axGarraRex_VMS.Location = new System.Drawing.Point(0, 0);
            this.axGarraRex_VMS.Name = "axGarraRex_VMS";
            this.axGarraRex_VMS.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGarraRex_VMS.OcxState")));
            this.axGarraRex_VMS.Size = new System.Drawing.Size(189, 80);
            this.axGarraRex_VMS.TabIndex = 0;
            // 
            // timerAcquireImage
            // 
            this.timerAcquireImage.Tick += new System.EventHandler(this.timerAcquireImage_Tick);
            // 
            // SiteReferenceImageCacheCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.axGarraRex_VMS);
            this.Name = "SiteReferenceImageCacheCtrl";
            this.Size = new System.Drawing.Size(189, 80);
            ((System.ComponentModel.ISupportInitialize)(this.axGarraRex_VMS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxMeldeLin.AxGarraRex_VMS axGarraRex_VMS;
        private System.Windows.Forms.Timer timerAcquireImage;




    }
}
