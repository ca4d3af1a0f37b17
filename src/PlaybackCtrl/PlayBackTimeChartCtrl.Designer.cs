namespace PlaybackCtrl
{
    partial class PlayBackTimeChartCtrl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayBackTimeChartCtrl));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelLabel = new System.Windows.Forms.Panel();
            this.panelTrackBar = new System.Windows.Forms.Panel();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.panelDock = new System.Windows.Forms.Panel();
            this.btnDock = new System.Windows.Forms.Button();
            this.imageListDock = new System.Windows.Forms.ImageList(this.components);
            this.timerEnd = new System.Windows.Forms.Timer(this.components);
            this.timerEvent = new System.Windows.Forms.Timer(this.components);
            this.timerDrag = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            this.panelTrackBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.panelDock.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.panelLabel);
            this.panelMain.Controls.Add(this.panelTrackBar);
            this.panelMain.Controls.Add(this.panelDock);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(703, 53);
            this.panelMain.TabIndex = 7;
            // 
            // panelLabel
            // 
            this.panelLabel.BackColor = System.Drawing.SystemColors.Control;
            this.panelLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLabel.ForeColor = System.Drawing.Color.Yellow;
            this.panelLabel.Location = new System.Drawing.Point(0, 28);
            this.panelLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelLabel.Name = "panelLabel";
            this.panelLabel.Size = new System.Drawing.Size(670, 25);
            this.panelLabel.TabIndex = 13;
            this.panelLabel.Paint += new System.Windows.Forms.PaintEventHandler(this.panelLabel_Paint);
            this.panelLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelLabel_MouseMove);
            // 
            // panelTrackBar
            // 
            this.panelTrackBar.Controls.Add(this.trackBar);
            this.panelTrackBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTrackBar.Location = new System.Drawing.Point(0, 0);
            this.panelTrackBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelTrackBar.Name = "panelTrackBar";
            this.panelTrackBar.Size = new System.Drawing.Size(670, 28);
            this.panelTrackBar.TabIndex = 12;
            // 
            // trackBar
            // 
            this.trackBar.BackColor = System.Drawing.SystemColors.Control;
            this.trackBar.Cursor = System.Windows.Forms.Cursors.NoMoveHoriz;
            this.trackBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.trackBar.Location = new System.Drawing.Point(0, 0);
            this.trackBar.Margin = new System.Windows.Forms.Padding(0);
            this.trackBar.Maximum = 120;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(670, 45);
            this.trackBar.TabIndex = 19;
            this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            this.trackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseDown);
            this.trackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseUp);
            this.trackBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackBar_MouseMove);
            // 
            // panelDock
            // 
            this.panelDock.Controls.Add(this.btnDock);
            this.panelDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelDock.Location = new System.Drawing.Point(670, 0);
            this.panelDock.Margin = new System.Windows.Forms.Padding(0);
            this.panelDock.Name = "panelDock";
            this.panelDock.Size = new System.Drawing.Size(33, 53);
            this.panelDock.TabIndex = 11;
            this.panelDock.Visible = false;
            this.panelDock.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelDock_MouseMove);
            // 
            // btnDock
            // 
            this.btnDock.BackColor = System.Drawing.SystemColors.Control;
            this.btnDock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDock.FlatAppearance.BorderSize = 0;
            this.btnDock.ImageIndex = 0;
            this.btnDock.ImageList = this.imageListDock;
            this.btnDock.Location = new System.Drawing.Point(3, 5);
            this.btnDock.Margin = new System.Windows.Forms.Padding(0);
            this.btnDock.Name = "btnDock";
            this.btnDock.Size = new System.Drawing.Size(26, 25);
            this.btnDock.TabIndex = 0;
            this.btnDock.UseVisualStyleBackColor = false;
            this.btnDock.Click += new System.EventHandler(this.btnDock_Click);
            // 
            // imageListDock
            // 
            this.imageListDock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDock.ImageStream")));
            this.imageListDock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDock.Images.SetKeyName(0, "1259136399_pin_plus.png");
            this.imageListDock.Images.SetKeyName(1, "1259136410_pin_minus.png");
            // 
            // timerEnd
            // 
            this.timerEnd.Interval = 500;
            this.timerEnd.Tick += new System.EventHandler(this.timerEnd_Tick);
            // 
            // timerEvent
            // 
            this.timerEvent.Interval = 1000;
            this.timerEvent.Tick += new System.EventHandler(this.timerEvent_Tick);
            // 
            // timerDrag
            // 
            this.timerDrag.Interval = 1000;
            this.timerDrag.Tick += new System.EventHandler(this.timerDrag_Tick);
            // 
            // PlayBackTimeChartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PlayBackTimeChartCtrl";
            this.Size = new System.Drawing.Size(703, 53);
            this.panelMain.ResumeLayout(false);
            this.panelTrackBar.ResumeLayout(false);
            this.panelTrackBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.panelDock.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelDock;
        private System.Windows.Forms.Panel panelTrackBar;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.Timer timerEnd;
        private System.Windows.Forms.Timer timerEvent;
        private System.Windows.Forms.Timer timerDrag;
        private System.Windows.Forms.Panel panelLabel;
        private System.Windows.Forms.Button btnDock;
        private System.Windows.Forms.ImageList imageListDock;
    }
}
