namespace VV
{
    partial class PlaybackInfoCtrl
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
            this.cancelBtn = new System.Windows.Forms.Button();
            this.loadingInfoLbl = new System.Windows.Forms.Label();
            this.gradientAnimationProgressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.btnAutoRedialBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.cancelBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelBtn.Location = new System.Drawing.Point(278, 187);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(256, 42);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "Stop loading recording log";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            this.cancelBtn.Visible = false;
            // 
            // loadingInfoLbl
            // 
            this.loadingInfoLbl.AutoSize = true;
            this.loadingInfoLbl.BackColor = System.Drawing.Color.Transparent;
            this.loadingInfoLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadingInfoLbl.ForeColor = System.Drawing.Color.DimGray;
            this.loadingInfoLbl.Location = new System.Drawing.Point(275, 167);
            this.loadingInfoLbl.Name = "loadingInfoLbl";
            this.loadingInfoLbl.Size = new System.Drawing.Size(274, 17);
            this.loadingInfoLbl.TabIndex = 6;
            this.loadingInfoLbl.Text = "Loading recording log, Please wait...";
            this.loadingInfoLbl.Visible = false;
            // 
            // gradientAnimationProgressBar
            // 
            this.gradientAnimationProgressBar.BackColor = System.Drawing.Color.Lime;
            this.gradientAnimationProgressBar.Location = new System.Drawing.Point(112, 244);
            this.gradientAnimationProgressBar.Name = "gradientAnimationProgressBar";
            this.gradientAnimationProgressBar.Size = new System.Drawing.Size(160, 20);
            this.gradientAnimationProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.gradientAnimationProgressBar.TabIndex = 96;
            this.gradientAnimationProgressBar.TabStop = false;
            this.gradientAnimationProgressBar.Visible = false;
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxPreview.Location = new System.Drawing.Point(112, 121);
            this.pictureBoxPreview.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(160, 120);
            this.pictureBoxPreview.TabIndex = 97;
            this.pictureBoxPreview.TabStop = false;
            // 
            // btnAutoRedialBtn
            // 
            this.btnAutoRedialBtn.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoRedialBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAutoRedialBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoRedialBtn.FlatAppearance.BorderSize = 0;
            this.btnAutoRedialBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.btnAutoRedialBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.btnAutoRedialBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoRedialBtn.ForeColor = System.Drawing.Color.Red;
            this.btnAutoRedialBtn.Location = new System.Drawing.Point(278, 187);
            this.btnAutoRedialBtn.Name = "btnAutoRedialBtn";
            this.btnAutoRedialBtn.Size = new System.Drawing.Size(256, 42);
            this.btnAutoRedialBtn.TabIndex = 98;
            this.btnAutoRedialBtn.Text = "Click to stop auto redial";
            this.btnAutoRedialBtn.UseVisualStyleBackColor = false;
            this.btnAutoRedialBtn.Visible = false;
            this.btnAutoRedialBtn.Click += new System.EventHandler(this.btnAutoRedialBtn_Click);
            // 
            // PlaybackInfoCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.btnAutoRedialBtn);
            this.Controls.Add(this.gradientAnimationProgressBar);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.loadingInfoLbl);
            this.Controls.Add(this.pictureBoxPreview);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PlaybackInfoCtrl";
            this.Padding = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.Size = new System.Drawing.Size(729, 469);
            this.Load += new System.EventHandler(this.PlaybackInfoCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label loadingInfoLbl;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.ProgressBar gradientAnimationProgressBar;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Button btnAutoRedialBtn;
    }
}
