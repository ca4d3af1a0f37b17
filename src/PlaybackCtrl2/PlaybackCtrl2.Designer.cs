namespace PlaybackCtrl2
{
    partial class PlaybackCtrl2
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelPlaybackCtrl = new System.Windows.Forms.TableLayoutPanel();
            this.btnBackwardPlayback = new System.Windows.Forms.Button();
            this.btnPausePlayback = new System.Windows.Forms.Button();
            this.btnForwardPlayback = new System.Windows.Forms.Button();
            this.btnStopPlayback = new System.Windows.Forms.Button();
            this.tableLayoutPanelPlaybackCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelPlaybackCtrl
            // 
            this.tableLayoutPanelPlaybackCtrl.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelPlaybackCtrl.ColumnCount = 7;
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelPlaybackCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPlaybackCtrl.Controls.Add(this.btnBackwardPlayback, 2, 0);
            this.tableLayoutPanelPlaybackCtrl.Controls.Add(this.btnPausePlayback, 3, 0);
            this.tableLayoutPanelPlaybackCtrl.Controls.Add(this.btnForwardPlayback, 4, 0);
            this.tableLayoutPanelPlaybackCtrl.Controls.Add(this.btnStopPlayback, 5, 0);
            this.tableLayoutPanelPlaybackCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPlaybackCtrl.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPlaybackCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelPlaybackCtrl.Name = "tableLayoutPanelPlaybackCtrl";
            this.tableLayoutPanelPlaybackCtrl.RowCount = 1;
            this.tableLayoutPanelPlaybackCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPlaybackCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPlaybackCtrl.Size = new System.Drawing.Size(670, 49);
            this.tableLayoutPanelPlaybackCtrl.TabIndex = 2;
            // 
            // btnBackwardPlayback
            // 
            this.btnBackwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_backward;
            this.btnBackwardPlayback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBackwardPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackwardPlayback.FlatAppearance.BorderSize = 0;
            this.btnBackwardPlayback.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnBackwardPlayback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.btnBackwardPlayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackwardPlayback.Location = new System.Drawing.Point(225, 0);
            this.btnBackwardPlayback.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackwardPlayback.Name = "btnBackwardPlayback";
            this.btnBackwardPlayback.Size = new System.Drawing.Size(55, 49);
            this.btnBackwardPlayback.TabIndex = 0;
            this.btnBackwardPlayback.UseVisualStyleBackColor = true;
            this.btnBackwardPlayback.Click += new System.EventHandler(this.btnBackwardPlayback_Click);
            // 
            // btnPausePlayback
            // 
            this.btnPausePlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_pause;
            this.btnPausePlayback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPausePlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPausePlayback.FlatAppearance.BorderSize = 0;
            this.btnPausePlayback.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnPausePlayback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.btnPausePlayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPausePlayback.Location = new System.Drawing.Point(280, 0);
            this.btnPausePlayback.Margin = new System.Windows.Forms.Padding(0);
            this.btnPausePlayback.Name = "btnPausePlayback";
            this.btnPausePlayback.Size = new System.Drawing.Size(55, 49);
            this.btnPausePlayback.TabIndex = 1;
            this.btnPausePlayback.UseVisualStyleBackColor = true;
            this.btnPausePlayback.Click += new System.EventHandler(this.btnPausePlayback_Click);
            // 
            // btnForwardPlayback
            // 
            this.btnForwardPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_forward;
            this.btnForwardPlayback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnForwardPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnForwardPlayback.FlatAppearance.BorderSize = 0;
            this.btnForwardPlayback.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnForwardPlayback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.btnForwardPlayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForwardPlayback.Location = new System.Drawing.Point(335, 0);
            this.btnForwardPlayback.Margin = new System.Windows.Forms.Padding(0);
            this.btnForwardPlayback.Name = "btnForwardPlayback";
            this.btnForwardPlayback.Size = new System.Drawing.Size(55, 49);
            this.btnForwardPlayback.TabIndex = 2;
            this.btnForwardPlayback.UseVisualStyleBackColor = true;
            this.btnForwardPlayback.Click += new System.EventHandler(this.btnForwardPlayback_Click);
            // 
            // btnStopPlayback
            // 
            this.btnStopPlayback.BackgroundImage = global::PlaybackCtrl2.Properties.Resources.pb_stop;
            this.btnStopPlayback.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStopPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStopPlayback.FlatAppearance.BorderSize = 0;
            this.btnStopPlayback.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Blue;
            this.btnStopPlayback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Yellow;
            this.btnStopPlayback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopPlayback.Location = new System.Drawing.Point(390, 0);
            this.btnStopPlayback.Margin = new System.Windows.Forms.Padding(0);
            this.btnStopPlayback.Name = "btnStopPlayback";
            this.btnStopPlayback.Size = new System.Drawing.Size(55, 49);
            this.btnStopPlayback.TabIndex = 3;
            this.btnStopPlayback.UseVisualStyleBackColor = true;
            this.btnStopPlayback.Click += new System.EventHandler(this.btnStopPlayback_Click);
            // 
            // PlaybackCtrl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanelPlaybackCtrl);
            this.DoubleBuffered = true;
            this.Name = "PlaybackCtrl2";
            this.Size = new System.Drawing.Size(670, 49);
            this.tableLayoutPanelPlaybackCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnBackwardPlayback;
        private System.Windows.Forms.Button btnPausePlayback;
        private System.Windows.Forms.Button btnForwardPlayback;
        private System.Windows.Forms.Button btnStopPlayback;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPlaybackCtrl;
    }
}
