namespace SiteCheckReportCtrl {
    partial class SiteCheckReportCtrl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteCheckReportCtrl));
            this.imageListGlobalStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageListRecordingStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageListArmDisarmStatus = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListGlobalStatus
            // 
            this.imageListGlobalStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGlobalStatus.ImageStream")));
            this.imageListGlobalStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGlobalStatus.Images.SetKeyName(0, "waiting.png");
            this.imageListGlobalStatus.Images.SetKeyName(1, "ok.png");
            this.imageListGlobalStatus.Images.SetKeyName(2, "warning.png");
            this.imageListGlobalStatus.Images.SetKeyName(3, "error.png");
            // 
            // imageListRecordingStatus
            // 
            this.imageListRecordingStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRecordingStatus.ImageStream")));
            this.imageListRecordingStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRecordingStatus.Images.SetKeyName(0, "rec_disabled.png");
            this.imageListRecordingStatus.Images.SetKeyName(1, "rec_on.png");
            this.imageListRecordingStatus.Images.SetKeyName(2, "rec_off.png");
            this.imageListRecordingStatus.Images.SetKeyName(3, "rec_rec_sc.png");
            this.imageListRecordingStatus.Images.SetKeyName(4, "rec_off_sc.png");
            // 
            // imageListArmDisarmStatus
            // 
            this.imageListArmDisarmStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListArmDisarmStatus.ImageStream")));
            this.imageListArmDisarmStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListArmDisarmStatus.Images.SetKeyName(0, "Arm_dim.png");
            this.imageListArmDisarmStatus.Images.SetKeyName(1, "Arm_deepgreen.png");
            this.imageListArmDisarmStatus.Images.SetKeyName(2, "Arm_red.png");
            this.imageListArmDisarmStatus.Images.SetKeyName(3, "schedule_Arm_lightgreen.png");
            this.imageListArmDisarmStatus.Images.SetKeyName(4, "schedule_Arm_green.png");
            this.imageListArmDisarmStatus.Images.SetKeyName(5, "schedule_Arm_red.png");
            // 
            // SiteCheckReportCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SiteCheckReportCtrl";
            this.Size = new System.Drawing.Size(687, 338);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageListGlobalStatus;
        private System.Windows.Forms.ImageList imageListRecordingStatus;
        private System.Windows.Forms.ImageList imageListArmDisarmStatus;
    }
}
