namespace TORTEVIO
{
    partial class PlaybackThumbnailCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelButtom = new System.Windows.Forms.TableLayoutPanel();
            this.panelPreviewImage = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelButtom.SuspendLayout();
            this.panelPreviewImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelButtom
            // 
            this.tableLayoutPanelButtom.ColumnCount = 1;
            this.tableLayoutPanelButtom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.Controls.Add(this.panelPreviewImage, 0, 0);
            this.tableLayoutPanelButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtom.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButtom.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelButtom.Name = "tableLayoutPanelButtom";
            this.tableLayoutPanelButtom.RowCount = 2;
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelButtom.Size = new System.Drawing.Size(411, 334);
            this.tableLayoutPanelButtom.TabIndex = 0;
            // 
            // panelPreviewImage
            // 
            this.panelPreviewImage.Controls.Add(this.pictureBoxPreview);
            this.panelPreviewImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewImage.Location = new System.Drawing.Point(4, 5);
            this.panelPreviewImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelPreviewImage.Name = "panelPreviewImage";
            this.panelPreviewImage.Size = new System.Drawing.Size(403, 324);
            this.panelPreviewImage.TabIndex = 0;
            this.panelPreviewImage.MouseLeave += new System.EventHandler(this.panelPreviewImage_MouseLeave);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPreview.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(403, 324);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview.TabIndex = 1;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.DoubleClick += new System.EventHandler(this.pictureBoxPreview_DoubleClick);
            this.pictureBoxPreview.MouseLeave += new System.EventHandler(this.pictureBoxPreview_MouseLeave);
            this.pictureBoxPreview.Click += new System.EventHandler(this.pictureBoxPreview_Click);
            this.pictureBoxPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxPreview_Paint);
            // 
            // PlaybackThumbnailCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanelButtom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "PlaybackThumbnailCtrl";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(411, 334);
            this.MouseLeave += new System.EventHandler(this.PlaybackThumbnailCtrl_MouseLeave);
            this.tableLayoutPanelButtom.ResumeLayout(false);
            this.panelPreviewImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtom;
        private System.Windows.Forms.Panel panelPreviewImage;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
    }
}
