namespace ViewSelectionCtrl
{
    partial class ViewSelectionCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public delegate void SelectionChangedEvent(object sender);
        public delegate void FullScreenEvent(object sender);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSelectionCtrl));
            this.checkBoxCam1 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam2 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam3 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam4 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam8 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam7 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam6 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam5 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam12 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam11 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam10 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam9 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam16 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam15 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam14 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam13 = new System.Windows.Forms.CheckBox();
            this.checkBoxCamAll = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnView4x4 = new System.Windows.Forms.Button();
            this.btnView3x3 = new System.Windows.Forms.Button();
            this.btnView2x2 = new System.Windows.Forms.Button();
            this.btnViewFull = new System.Windows.Forms.Button();
            this.btnFullScreen = new System.Windows.Forms.Button();
            this.btnView2x3 = new System.Windows.Forms.Button();
            this.btnView3x4 = new System.Windows.Forms.Button();
            this.checkBoxCam64 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam63 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam62 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam61 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam60 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam59 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam58 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam57 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam56 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam55 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam54 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam53 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam52 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam51 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam50 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam49 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam48 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam47 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam46 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam45 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam44 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam43 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam42 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam41 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam40 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam39 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam38 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam37 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam36 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam35 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam34 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam33 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam32 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam31 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam30 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam29 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam28 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam27 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam26 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam25 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam24 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam23 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam22 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam21 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam20 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam19 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam18 = new System.Windows.Forms.CheckBox();
            this.checkBoxCam17 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelCam = new System.Windows.Forms.Panel();
            this.btnView5x5 = new System.Windows.Forms.Button();
            this.btnView6x6 = new System.Windows.Forms.Button();
            this.btnView8x8 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelCam.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxCam1
            // 
            this.checkBoxCam1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam1.AutoCheck = false;
            this.checkBoxCam1.Location = new System.Drawing.Point(1, 0);
            this.checkBoxCam1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam1.Name = "checkBoxCam1";
            this.checkBoxCam1.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam1.TabIndex = 21;
            this.checkBoxCam1.Text = "1";
            this.checkBoxCam1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam1.UseVisualStyleBackColor = true;
            this.checkBoxCam1.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam2
            // 
            this.checkBoxCam2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam2.AutoCheck = false;
            this.checkBoxCam2.Location = new System.Drawing.Point(55, 0);
            this.checkBoxCam2.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam2.Name = "checkBoxCam2";
            this.checkBoxCam2.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam2.TabIndex = 22;
            this.checkBoxCam2.Text = "2";
            this.checkBoxCam2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam2.UseVisualStyleBackColor = true;
            this.checkBoxCam2.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam3
            // 
            this.checkBoxCam3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam3.AutoCheck = false;
            this.checkBoxCam3.Location = new System.Drawing.Point(108, 0);
            this.checkBoxCam3.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam3.Name = "checkBoxCam3";
            this.checkBoxCam3.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam3.TabIndex = 23;
            this.checkBoxCam3.Text = "3";
            this.checkBoxCam3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam3.UseVisualStyleBackColor = true;
            this.checkBoxCam3.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam4
            // 
            this.checkBoxCam4.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam4.AutoCheck = false;
            this.checkBoxCam4.Location = new System.Drawing.Point(161, 0);
            this.checkBoxCam4.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam4.Name = "checkBoxCam4";
            this.checkBoxCam4.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam4.TabIndex = 24;
            this.checkBoxCam4.Text = "4";
            this.checkBoxCam4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam4.UseVisualStyleBackColor = true;
            this.checkBoxCam4.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam8
            // 
            this.checkBoxCam8.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam8.AutoCheck = false;
            this.checkBoxCam8.Location = new System.Drawing.Point(161, 44);
            this.checkBoxCam8.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam8.Name = "checkBoxCam8";
            this.checkBoxCam8.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam8.TabIndex = 28;
            this.checkBoxCam8.Text = "8";
            this.checkBoxCam8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam8.UseVisualStyleBackColor = true;
            this.checkBoxCam8.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam7
            // 
            this.checkBoxCam7.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam7.AutoCheck = false;
            this.checkBoxCam7.Location = new System.Drawing.Point(108, 44);
            this.checkBoxCam7.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam7.Name = "checkBoxCam7";
            this.checkBoxCam7.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam7.TabIndex = 27;
            this.checkBoxCam7.Text = "7";
            this.checkBoxCam7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam7.UseVisualStyleBackColor = true;
            this.checkBoxCam7.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam6
            // 
            this.checkBoxCam6.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam6.AutoCheck = false;
            this.checkBoxCam6.Location = new System.Drawing.Point(55, 44);
            this.checkBoxCam6.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam6.Name = "checkBoxCam6";
            this.checkBoxCam6.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam6.TabIndex = 26;
            this.checkBoxCam6.Text = "6";
            this.checkBoxCam6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam6.UseVisualStyleBackColor = true;
            this.checkBoxCam6.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam5
            // 
            this.checkBoxCam5.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam5.AutoCheck = false;
            this.checkBoxCam5.Location = new System.Drawing.Point(1, 44);
            this.checkBoxCam5.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam5.Name = "checkBoxCam5";
            this.checkBoxCam5.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam5.TabIndex = 25;
            this.checkBoxCam5.Text = "5";
            this.checkBoxCam5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam5.UseVisualStyleBackColor = true;
            this.checkBoxCam5.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam12
            // 
            this.checkBoxCam12.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam12.AutoCheck = false;
            this.checkBoxCam12.Location = new System.Drawing.Point(161, 89);
            this.checkBoxCam12.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam12.Name = "checkBoxCam12";
            this.checkBoxCam12.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam12.TabIndex = 32;
            this.checkBoxCam12.Text = "12";
            this.checkBoxCam12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam12.UseVisualStyleBackColor = true;
            this.checkBoxCam12.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam11
            // 
            this.checkBoxCam11.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam11.AutoCheck = false;
            this.checkBoxCam11.Location = new System.Drawing.Point(108, 89);
            this.checkBoxCam11.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam11.Name = "checkBoxCam11";
            this.checkBoxCam11.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam11.TabIndex = 31;
            this.checkBoxCam11.Text = "11";
            this.checkBoxCam11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam11.UseVisualStyleBackColor = true;
            this.checkBoxCam11.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam10
            // 
            this.checkBoxCam10.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam10.AutoCheck = false;
            this.checkBoxCam10.Location = new System.Drawing.Point(55, 89);
            this.checkBoxCam10.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam10.Name = "checkBoxCam10";
            this.checkBoxCam10.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam10.TabIndex = 30;
            this.checkBoxCam10.Text = "10";
            this.checkBoxCam10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam10.UseVisualStyleBackColor = true;
            this.checkBoxCam10.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam9
            // 
            this.checkBoxCam9.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam9.AutoCheck = false;
            this.checkBoxCam9.Location = new System.Drawing.Point(1, 89);
            this.checkBoxCam9.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam9.Name = "checkBoxCam9";
            this.checkBoxCam9.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam9.TabIndex = 29;
            this.checkBoxCam9.Text = "9";
            this.checkBoxCam9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam9.UseVisualStyleBackColor = true;
            this.checkBoxCam9.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam16
            // 
            this.checkBoxCam16.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam16.AutoCheck = false;
            this.checkBoxCam16.Location = new System.Drawing.Point(161, 133);
            this.checkBoxCam16.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam16.Name = "checkBoxCam16";
            this.checkBoxCam16.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam16.TabIndex = 36;
            this.checkBoxCam16.Text = "16";
            this.checkBoxCam16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam16.UseVisualStyleBackColor = true;
            this.checkBoxCam16.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam15
            // 
            this.checkBoxCam15.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam15.AutoCheck = false;
            this.checkBoxCam15.Location = new System.Drawing.Point(108, 133);
            this.checkBoxCam15.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam15.Name = "checkBoxCam15";
            this.checkBoxCam15.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam15.TabIndex = 35;
            this.checkBoxCam15.Text = "15";
            this.checkBoxCam15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam15.UseVisualStyleBackColor = true;
            this.checkBoxCam15.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam14
            // 
            this.checkBoxCam14.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam14.AutoCheck = false;
            this.checkBoxCam14.Location = new System.Drawing.Point(55, 133);
            this.checkBoxCam14.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam14.Name = "checkBoxCam14";
            this.checkBoxCam14.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam14.TabIndex = 34;
            this.checkBoxCam14.Text = "14";
            this.checkBoxCam14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam14.UseVisualStyleBackColor = true;
            this.checkBoxCam14.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCam13
            // 
            this.checkBoxCam13.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam13.AutoCheck = false;
            this.checkBoxCam13.Location = new System.Drawing.Point(1, 133);
            this.checkBoxCam13.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam13.Name = "checkBoxCam13";
            this.checkBoxCam13.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam13.TabIndex = 33;
            this.checkBoxCam13.Text = "13";
            this.checkBoxCam13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam13.UseVisualStyleBackColor = true;
            this.checkBoxCam13.Click += new System.EventHandler(this.checkBoxCam1_Click);
            // 
            // checkBoxCamAll
            // 
            this.checkBoxCamAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCamAll.AutoCheck = false;
            this.checkBoxCamAll.Location = new System.Drawing.Point(1, 183);
            this.checkBoxCamAll.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCamAll.Name = "checkBoxCamAll";
            this.checkBoxCamAll.Size = new System.Drawing.Size(209, 43);
            this.checkBoxCamAll.TabIndex = 37;
            this.checkBoxCamAll.Text = "All";
            this.checkBoxCamAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCamAll.UseVisualStyleBackColor = true;
            this.checkBoxCamAll.Click += new System.EventHandler(this.checkBoxCamAll_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(220, 27);
            this.lblTitle.TabIndex = 38;
            this.lblTitle.Text = "Live display";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Visible = false;
            // 
            // btnView4x4
            // 
            this.btnView4x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView4x4.BackgroundImage")));
            this.btnView4x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView4x4.Location = new System.Drawing.Point(59, 48);
            this.btnView4x4.Margin = new System.Windows.Forms.Padding(0);
            this.btnView4x4.Name = "btnView4x4";
            this.btnView4x4.Size = new System.Drawing.Size(47, 43);
            this.btnView4x4.TabIndex = 19;
            this.btnView4x4.UseVisualStyleBackColor = true;
            this.btnView4x4.Click += new System.EventHandler(this.btnView4x4_Click);
            // 
            // btnView3x3
            // 
            this.btnView3x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView3x3.BackgroundImage")));
            this.btnView3x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnView3x3.Location = new System.Drawing.Point(168, 0);
            this.btnView3x3.Margin = new System.Windows.Forms.Padding(0);
            this.btnView3x3.Name = "btnView3x3";
            this.btnView3x3.Size = new System.Drawing.Size(47, 43);
            this.btnView3x3.TabIndex = 18;
            this.btnView3x3.UseVisualStyleBackColor = true;
            this.btnView3x3.Click += new System.EventHandler(this.btnView3x3_Click);
            // 
            // btnView2x2
            // 
            this.btnView2x2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView2x2.BackgroundImage")));
            this.btnView2x2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView2x2.Location = new System.Drawing.Point(59, 0);
            this.btnView2x2.Margin = new System.Windows.Forms.Padding(0);
            this.btnView2x2.Name = "btnView2x2";
            this.btnView2x2.Size = new System.Drawing.Size(47, 43);
            this.btnView2x2.TabIndex = 17;
            this.btnView2x2.UseVisualStyleBackColor = true;
            this.btnView2x2.Click += new System.EventHandler(this.btnView2x2_Click);
            // 
            // btnViewFull
            // 
            this.btnViewFull.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnViewFull.BackgroundImage")));
            this.btnViewFull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewFull.Location = new System.Drawing.Point(4, 0);
            this.btnViewFull.Margin = new System.Windows.Forms.Padding(0);
            this.btnViewFull.Name = "btnViewFull";
            this.btnViewFull.Size = new System.Drawing.Size(47, 43);
            this.btnViewFull.TabIndex = 16;
            this.btnViewFull.UseVisualStyleBackColor = true;
            this.btnViewFull.Click += new System.EventHandler(this.btnViewFull_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFullScreen.Location = new System.Drawing.Point(421, 27);
            this.btnFullScreen.Margin = new System.Windows.Forms.Padding(0);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(195, 43);
            this.btnFullScreen.TabIndex = 39;
            this.btnFullScreen.Text = "Full screen";
            this.btnFullScreen.UseVisualStyleBackColor = true;
            this.btnFullScreen.Visible = false;
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnView2x3
            // 
            this.btnView2x3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView2x3.BackgroundImage")));
            this.btnView2x3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView2x3.Location = new System.Drawing.Point(113, -1);
            this.btnView2x3.Margin = new System.Windows.Forms.Padding(0);
            this.btnView2x3.Name = "btnView2x3";
            this.btnView2x3.Size = new System.Drawing.Size(47, 43);
            this.btnView2x3.TabIndex = 40;
            this.btnView2x3.UseVisualStyleBackColor = true;
            this.btnView2x3.Click += new System.EventHandler(this.btnView2x3_Click);
            // 
            // btnView3x4
            // 
            this.btnView3x4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView3x4.BackgroundImage")));
            this.btnView3x4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView3x4.Location = new System.Drawing.Point(4, 48);
            this.btnView3x4.Margin = new System.Windows.Forms.Padding(0);
            this.btnView3x4.Name = "btnView3x4";
            this.btnView3x4.Size = new System.Drawing.Size(47, 43);
            this.btnView3x4.TabIndex = 41;
            this.btnView3x4.UseVisualStyleBackColor = true;
            this.btnView3x4.Click += new System.EventHandler(this.btnView3x4_Click);
            // 
            // checkBoxCam64
            // 
            this.checkBoxCam64.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam64.AutoCheck = false;
            this.checkBoxCam64.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam64.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam64.Name = "checkBoxCam64";
            this.checkBoxCam64.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam64.TabIndex = 93;
            this.checkBoxCam64.Text = "64";
            this.checkBoxCam64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam64.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam63
            // 
            this.checkBoxCam63.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam63.AutoCheck = false;
            this.checkBoxCam63.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam63.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam63.Name = "checkBoxCam63";
            this.checkBoxCam63.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam63.TabIndex = 92;
            this.checkBoxCam63.Text = "63";
            this.checkBoxCam63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam63.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam62
            // 
            this.checkBoxCam62.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam62.AutoCheck = false;
            this.checkBoxCam62.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam62.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam62.Name = "checkBoxCam62";
            this.checkBoxCam62.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam62.TabIndex = 91;
            this.checkBoxCam62.Text = "62";
            this.checkBoxCam62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam62.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam61
            // 
            this.checkBoxCam61.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam61.AutoCheck = false;
            this.checkBoxCam61.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam61.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam61.Name = "checkBoxCam61";
            this.checkBoxCam61.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam61.TabIndex = 90;
            this.checkBoxCam61.Text = "61";
            this.checkBoxCam61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam61.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam60
            // 
            this.checkBoxCam60.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam60.AutoCheck = false;
            this.checkBoxCam60.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam60.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam60.Name = "checkBoxCam60";
            this.checkBoxCam60.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam60.TabIndex = 89;
            this.checkBoxCam60.Text = "60";
            this.checkBoxCam60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam60.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam59
            // 
            this.checkBoxCam59.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam59.AutoCheck = false;
            this.checkBoxCam59.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam59.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam59.Name = "checkBoxCam59";
            this.checkBoxCam59.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam59.TabIndex = 88;
            this.checkBoxCam59.Text = "59";
            this.checkBoxCam59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam59.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam58
            // 
            this.checkBoxCam58.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam58.AutoCheck = false;
            this.checkBoxCam58.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam58.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam58.Name = "checkBoxCam58";
            this.checkBoxCam58.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam58.TabIndex = 87;
            this.checkBoxCam58.Text = "58";
            this.checkBoxCam58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam58.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam57
            // 
            this.checkBoxCam57.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam57.AutoCheck = false;
            this.checkBoxCam57.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam57.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam57.Name = "checkBoxCam57";
            this.checkBoxCam57.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam57.TabIndex = 86;
            this.checkBoxCam57.Text = "57";
            this.checkBoxCam57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam57.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam56
            // 
            this.checkBoxCam56.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam56.AutoCheck = false;
            this.checkBoxCam56.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam56.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam56.Name = "checkBoxCam56";
            this.checkBoxCam56.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam56.TabIndex = 85;
            this.checkBoxCam56.Text = "56";
            this.checkBoxCam56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam56.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam55
            // 
            this.checkBoxCam55.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam55.AutoCheck = false;
            this.checkBoxCam55.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam55.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam55.Name = "checkBoxCam55";
            this.checkBoxCam55.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam55.TabIndex = 84;
            this.checkBoxCam55.Text = "55";
            this.checkBoxCam55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam55.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam54
            // 
            this.checkBoxCam54.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam54.AutoCheck = false;
            this.checkBoxCam54.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam54.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam54.Name = "checkBoxCam54";
            this.checkBoxCam54.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam54.TabIndex = 83;
            this.checkBoxCam54.Text = "54";
            this.checkBoxCam54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam54.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam53
            // 
            this.checkBoxCam53.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam53.AutoCheck = false;
            this.checkBoxCam53.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam53.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam53.Name = "checkBoxCam53";
            this.checkBoxCam53.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam53.TabIndex = 82;
            this.checkBoxCam53.Text = "53";
            this.checkBoxCam53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam53.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam52
            // 
            this.checkBoxCam52.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam52.AutoCheck = false;
            this.checkBoxCam52.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam52.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam52.Name = "checkBoxCam52";
            this.checkBoxCam52.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam52.TabIndex = 81;
            this.checkBoxCam52.Text = "52";
            this.checkBoxCam52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam52.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam51
            // 
            this.checkBoxCam51.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam51.AutoCheck = false;
            this.checkBoxCam51.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam51.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam51.Name = "checkBoxCam51";
            this.checkBoxCam51.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam51.TabIndex = 80;
            this.checkBoxCam51.Text = "51";
            this.checkBoxCam51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam51.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam50
            // 
            this.checkBoxCam50.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam50.AutoCheck = false;
            this.checkBoxCam50.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam50.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam50.Name = "checkBoxCam50";
            this.checkBoxCam50.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam50.TabIndex = 79;
            this.checkBoxCam50.Text = "50";
            this.checkBoxCam50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam50.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam49
            // 
            this.checkBoxCam49.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam49.AutoCheck = false;
            this.checkBoxCam49.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam49.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam49.Name = "checkBoxCam49";
            this.checkBoxCam49.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam49.TabIndex = 78;
            this.checkBoxCam49.Text = "49";
            this.checkBoxCam49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam49.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam48
            // 
            this.checkBoxCam48.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam48.AutoCheck = false;
            this.checkBoxCam48.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam48.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam48.Name = "checkBoxCam48";
            this.checkBoxCam48.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam48.TabIndex = 77;
            this.checkBoxCam48.Text = "48";
            this.checkBoxCam48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam48.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam47
            // 
            this.checkBoxCam47.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam47.AutoCheck = false;
            this.checkBoxCam47.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam47.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam47.Name = "checkBoxCam47";
            this.checkBoxCam47.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam47.TabIndex = 76;
            this.checkBoxCam47.Text = "47";
            this.checkBoxCam47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam47.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam46
            // 
            this.checkBoxCam46.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam46.AutoCheck = false;
            this.checkBoxCam46.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam46.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam46.Name = "checkBoxCam46";
            this.checkBoxCam46.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam46.TabIndex = 75;
            this.checkBoxCam46.Text = "46";
            this.checkBoxCam46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam46.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam45
            // 
            this.checkBoxCam45.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam45.AutoCheck = false;
            this.checkBoxCam45.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam45.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam45.Name = "checkBoxCam45";
            this.checkBoxCam45.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam45.TabIndex = 74;
            this.checkBoxCam45.Text = "45";
            this.checkBoxCam45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam45.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam44
            // 
            this.checkBoxCam44.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam44.AutoCheck = false;
            this.checkBoxCam44.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam44.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam44.Name = "checkBoxCam44";
            this.checkBoxCam44.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam44.TabIndex = 73;
            this.checkBoxCam44.Text = "44";
            this.checkBoxCam44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam44.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam43
            // 
            this.checkBoxCam43.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam43.AutoCheck = false;
            this.checkBoxCam43.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam43.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam43.Name = "checkBoxCam43";
            this.checkBoxCam43.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam43.TabIndex = 72;
            this.checkBoxCam43.Text = "43";
            this.checkBoxCam43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam43.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam42
            // 
            this.checkBoxCam42.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam42.AutoCheck = false;
            this.checkBoxCam42.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam42.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam42.Name = "checkBoxCam42";
            this.checkBoxCam42.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam42.TabIndex = 71;
            this.checkBoxCam42.Text = "42";
            this.checkBoxCam42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam42.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam41
            // 
            this.checkBoxCam41.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam41.AutoCheck = false;
            this.checkBoxCam41.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam41.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam41.Name = "checkBoxCam41";
            this.checkBoxCam41.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam41.TabIndex = 70;
            this.checkBoxCam41.Text = "41";
            this.checkBoxCam41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam41.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam40
            // 
            this.checkBoxCam40.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam40.AutoCheck = false;
            this.checkBoxCam40.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam40.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam40.Name = "checkBoxCam40";
            this.checkBoxCam40.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam40.TabIndex = 69;
            this.checkBoxCam40.Text = "40";
            this.checkBoxCam40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam40.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam39
            // 
            this.checkBoxCam39.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam39.AutoCheck = false;
            this.checkBoxCam39.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam39.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam39.Name = "checkBoxCam39";
            this.checkBoxCam39.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam39.TabIndex = 68;
            this.checkBoxCam39.Text = "39";
            this.checkBoxCam39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam39.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam38
            // 
            this.checkBoxCam38.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam38.AutoCheck = false;
            this.checkBoxCam38.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam38.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam38.Name = "checkBoxCam38";
            this.checkBoxCam38.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam38.TabIndex = 67;
            this.checkBoxCam38.Text = "38";
            this.checkBoxCam38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam38.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam37
            // 
            this.checkBoxCam37.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam37.AutoCheck = false;
            this.checkBoxCam37.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam37.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam37.Name = "checkBoxCam37";
            this.checkBoxCam37.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam37.TabIndex = 66;
            this.checkBoxCam37.Text = "37";
            this.checkBoxCam37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam37.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam36
            // 
            this.checkBoxCam36.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam36.AutoCheck = false;
            this.checkBoxCam36.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam36.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam36.Name = "checkBoxCam36";
            this.checkBoxCam36.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam36.TabIndex = 65;
            this.checkBoxCam36.Text = "36";
            this.checkBoxCam36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam36.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam35
            // 
            this.checkBoxCam35.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam35.AutoCheck = false;
            this.checkBoxCam35.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam35.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam35.Name = "checkBoxCam35";
            this.checkBoxCam35.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam35.TabIndex = 64;
            this.checkBoxCam35.Text = "35";
            this.checkBoxCam35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam35.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam34
            // 
            this.checkBoxCam34.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam34.AutoCheck = false;
            this.checkBoxCam34.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam34.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam34.Name = "checkBoxCam34";
            this.checkBoxCam34.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam34.TabIndex = 63;
            this.checkBoxCam34.Text = "34";
            this.checkBoxCam34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam34.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam33
            // 
            this.checkBoxCam33.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam33.AutoCheck = false;
            this.checkBoxCam33.Location = new System.Drawing.Point(358, 158);
            this.checkBoxCam33.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam33.Name = "checkBoxCam33";
            this.checkBoxCam33.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam33.TabIndex = 62;
            this.checkBoxCam33.Text = "33";
            this.checkBoxCam33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam33.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam32
            // 
            this.checkBoxCam32.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam32.AutoCheck = false;
            this.checkBoxCam32.Location = new System.Drawing.Point(152, 137);
            this.checkBoxCam32.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam32.Name = "checkBoxCam32";
            this.checkBoxCam32.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam32.TabIndex = 57;
            this.checkBoxCam32.Text = "32";
            this.checkBoxCam32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam32.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam31
            // 
            this.checkBoxCam31.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam31.AutoCheck = false;
            this.checkBoxCam31.Location = new System.Drawing.Point(103, 137);
            this.checkBoxCam31.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam31.Name = "checkBoxCam31";
            this.checkBoxCam31.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam31.TabIndex = 56;
            this.checkBoxCam31.Text = "31";
            this.checkBoxCam31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam31.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam30
            // 
            this.checkBoxCam30.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam30.AutoCheck = false;
            this.checkBoxCam30.Location = new System.Drawing.Point(53, 137);
            this.checkBoxCam30.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam30.Name = "checkBoxCam30";
            this.checkBoxCam30.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam30.TabIndex = 55;
            this.checkBoxCam30.Text = "30";
            this.checkBoxCam30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam30.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam29
            // 
            this.checkBoxCam29.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam29.AutoCheck = false;
            this.checkBoxCam29.Location = new System.Drawing.Point(4, 137);
            this.checkBoxCam29.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam29.Name = "checkBoxCam29";
            this.checkBoxCam29.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam29.TabIndex = 54;
            this.checkBoxCam29.Text = "29";
            this.checkBoxCam29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam29.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam28
            // 
            this.checkBoxCam28.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam28.AutoCheck = false;
            this.checkBoxCam28.Location = new System.Drawing.Point(152, 92);
            this.checkBoxCam28.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam28.Name = "checkBoxCam28";
            this.checkBoxCam28.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam28.TabIndex = 53;
            this.checkBoxCam28.Text = "28";
            this.checkBoxCam28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam28.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam27
            // 
            this.checkBoxCam27.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam27.AutoCheck = false;
            this.checkBoxCam27.Location = new System.Drawing.Point(103, 92);
            this.checkBoxCam27.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam27.Name = "checkBoxCam27";
            this.checkBoxCam27.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam27.TabIndex = 52;
            this.checkBoxCam27.Text = "27";
            this.checkBoxCam27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam27.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam26
            // 
            this.checkBoxCam26.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam26.AutoCheck = false;
            this.checkBoxCam26.Location = new System.Drawing.Point(53, 92);
            this.checkBoxCam26.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam26.Name = "checkBoxCam26";
            this.checkBoxCam26.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam26.TabIndex = 51;
            this.checkBoxCam26.Text = "26";
            this.checkBoxCam26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam26.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam25
            // 
            this.checkBoxCam25.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam25.AutoCheck = false;
            this.checkBoxCam25.Location = new System.Drawing.Point(4, 92);
            this.checkBoxCam25.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam25.Name = "checkBoxCam25";
            this.checkBoxCam25.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam25.TabIndex = 50;
            this.checkBoxCam25.Text = "25";
            this.checkBoxCam25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam25.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam24
            // 
            this.checkBoxCam24.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam24.AutoCheck = false;
            this.checkBoxCam24.Location = new System.Drawing.Point(152, 48);
            this.checkBoxCam24.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam24.Name = "checkBoxCam24";
            this.checkBoxCam24.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam24.TabIndex = 49;
            this.checkBoxCam24.Text = "24";
            this.checkBoxCam24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam24.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam23
            // 
            this.checkBoxCam23.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam23.AutoCheck = false;
            this.checkBoxCam23.Location = new System.Drawing.Point(103, 48);
            this.checkBoxCam23.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam23.Name = "checkBoxCam23";
            this.checkBoxCam23.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam23.TabIndex = 48;
            this.checkBoxCam23.Text = "23";
            this.checkBoxCam23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam23.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam22
            // 
            this.checkBoxCam22.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam22.AutoCheck = false;
            this.checkBoxCam22.Location = new System.Drawing.Point(53, 48);
            this.checkBoxCam22.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam22.Name = "checkBoxCam22";
            this.checkBoxCam22.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam22.TabIndex = 47;
            this.checkBoxCam22.Text = "22";
            this.checkBoxCam22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam22.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam21
            // 
            this.checkBoxCam21.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam21.AutoCheck = false;
            this.checkBoxCam21.Location = new System.Drawing.Point(4, 48);
            this.checkBoxCam21.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam21.Name = "checkBoxCam21";
            this.checkBoxCam21.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam21.TabIndex = 46;
            this.checkBoxCam21.Text = "21";
            this.checkBoxCam21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam21.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam20
            // 
            this.checkBoxCam20.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam20.AutoCheck = false;
            this.checkBoxCam20.Location = new System.Drawing.Point(152, 4);
            this.checkBoxCam20.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam20.Name = "checkBoxCam20";
            this.checkBoxCam20.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam20.TabIndex = 45;
            this.checkBoxCam20.Text = "20";
            this.checkBoxCam20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam20.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam19
            // 
            this.checkBoxCam19.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam19.AutoCheck = false;
            this.checkBoxCam19.Location = new System.Drawing.Point(103, 4);
            this.checkBoxCam19.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam19.Name = "checkBoxCam19";
            this.checkBoxCam19.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam19.TabIndex = 44;
            this.checkBoxCam19.Text = "19";
            this.checkBoxCam19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam19.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam18
            // 
            this.checkBoxCam18.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam18.AutoCheck = false;
            this.checkBoxCam18.Location = new System.Drawing.Point(53, 4);
            this.checkBoxCam18.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam18.Name = "checkBoxCam18";
            this.checkBoxCam18.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam18.TabIndex = 43;
            this.checkBoxCam18.Text = "18";
            this.checkBoxCam18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam18.UseVisualStyleBackColor = true;
            // 
            // checkBoxCam17
            // 
            this.checkBoxCam17.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxCam17.AutoCheck = false;
            this.checkBoxCam17.Location = new System.Drawing.Point(4, 4);
            this.checkBoxCam17.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxCam17.Name = "checkBoxCam17";
            this.checkBoxCam17.Size = new System.Drawing.Size(47, 43);
            this.checkBoxCam17.TabIndex = 42;
            this.checkBoxCam17.Text = "17";
            this.checkBoxCam17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCam17.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(568, 112);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(476, 373);
            this.tabControl1.TabIndex = 58;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(468, 347);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1-16";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.checkBoxCam64);
            this.tabPage2.Controls.Add(this.checkBoxCam63);
            this.tabPage2.Controls.Add(this.checkBoxCam62);
            this.tabPage2.Controls.Add(this.checkBoxCam61);
            this.tabPage2.Controls.Add(this.checkBoxCam60);
            this.tabPage2.Controls.Add(this.checkBoxCam59);
            this.tabPage2.Controls.Add(this.checkBoxCam58);
            this.tabPage2.Controls.Add(this.checkBoxCam57);
            this.tabPage2.Controls.Add(this.checkBoxCam56);
            this.tabPage2.Controls.Add(this.checkBoxCam55);
            this.tabPage2.Controls.Add(this.checkBoxCam54);
            this.tabPage2.Controls.Add(this.checkBoxCam53);
            this.tabPage2.Controls.Add(this.checkBoxCam52);
            this.tabPage2.Controls.Add(this.checkBoxCam51);
            this.tabPage2.Controls.Add(this.checkBoxCam50);
            this.tabPage2.Controls.Add(this.checkBoxCam49);
            this.tabPage2.Controls.Add(this.checkBoxCam48);
            this.tabPage2.Controls.Add(this.checkBoxCam47);
            this.tabPage2.Controls.Add(this.checkBoxCam46);
            this.tabPage2.Controls.Add(this.checkBoxCam45);
            this.tabPage2.Controls.Add(this.checkBoxCam44);
            this.tabPage2.Controls.Add(this.checkBoxCam43);
            this.tabPage2.Controls.Add(this.checkBoxCam42);
            this.tabPage2.Controls.Add(this.checkBoxCam41);
            this.tabPage2.Controls.Add(this.checkBoxCam40);
            this.tabPage2.Controls.Add(this.checkBoxCam39);
            this.tabPage2.Controls.Add(this.checkBoxCam38);
            this.tabPage2.Controls.Add(this.checkBoxCam37);
            this.tabPage2.Controls.Add(this.checkBoxCam36);
            this.tabPage2.Controls.Add(this.checkBoxCam35);
            this.tabPage2.Controls.Add(this.checkBoxCam34);
            this.tabPage2.Controls.Add(this.checkBoxCam33);
            this.tabPage2.Controls.Add(this.checkBoxCam20);
            this.tabPage2.Controls.Add(this.checkBoxCam32);
            this.tabPage2.Controls.Add(this.checkBoxCam17);
            this.tabPage2.Controls.Add(this.checkBoxCam31);
            this.tabPage2.Controls.Add(this.checkBoxCam18);
            this.tabPage2.Controls.Add(this.checkBoxCam30);
            this.tabPage2.Controls.Add(this.checkBoxCam19);
            this.tabPage2.Controls.Add(this.checkBoxCam29);
            this.tabPage2.Controls.Add(this.checkBoxCam21);
            this.tabPage2.Controls.Add(this.checkBoxCam28);
            this.tabPage2.Controls.Add(this.checkBoxCam22);
            this.tabPage2.Controls.Add(this.checkBoxCam27);
            this.tabPage2.Controls.Add(this.checkBoxCam23);
            this.tabPage2.Controls.Add(this.checkBoxCam26);
            this.tabPage2.Controls.Add(this.checkBoxCam24);
            this.tabPage2.Controls.Add(this.checkBoxCam25);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(468, 347);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "17-32";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelCam
            // 
            this.panelCam.Controls.Add(this.checkBoxCam4);
            this.panelCam.Controls.Add(this.checkBoxCam14);
            this.panelCam.Controls.Add(this.checkBoxCam1);
            this.panelCam.Controls.Add(this.checkBoxCam15);
            this.panelCam.Controls.Add(this.checkBoxCam13);
            this.panelCam.Controls.Add(this.checkBoxCam2);
            this.panelCam.Controls.Add(this.checkBoxCam16);
            this.panelCam.Controls.Add(this.checkBoxCam12);
            this.panelCam.Controls.Add(this.checkBoxCam3);
            this.panelCam.Controls.Add(this.checkBoxCam11);
            this.panelCam.Controls.Add(this.checkBoxCam10);
            this.panelCam.Controls.Add(this.checkBoxCam5);
            this.panelCam.Controls.Add(this.checkBoxCam9);
            this.panelCam.Controls.Add(this.checkBoxCamAll);
            this.panelCam.Controls.Add(this.checkBoxCam8);
            this.panelCam.Controls.Add(this.checkBoxCam6);
            this.panelCam.Controls.Add(this.checkBoxCam7);
            this.panelCam.Location = new System.Drawing.Point(5, 95);
            this.panelCam.Margin = new System.Windows.Forms.Padding(4);
            this.panelCam.Name = "panelCam";
            this.panelCam.Size = new System.Drawing.Size(209, 227);
            this.panelCam.TabIndex = 59;
            this.panelCam.Visible = false;
            // 
            // btnView5x5
            // 
            this.btnView5x5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView5x5.BackgroundImage")));
            this.btnView5x5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView5x5.Location = new System.Drawing.Point(113, 48);
            this.btnView5x5.Margin = new System.Windows.Forms.Padding(0);
            this.btnView5x5.Name = "btnView5x5";
            this.btnView5x5.Size = new System.Drawing.Size(47, 43);
            this.btnView5x5.TabIndex = 60;
            this.btnView5x5.UseVisualStyleBackColor = true;
            this.btnView5x5.Click += new System.EventHandler(this.btnView5x5_Click);
            // 
            // btnView6x6
            // 
            this.btnView6x6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView6x6.BackgroundImage")));
            this.btnView6x6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView6x6.Location = new System.Drawing.Point(168, 48);
            this.btnView6x6.Margin = new System.Windows.Forms.Padding(0);
            this.btnView6x6.Name = "btnView6x6";
            this.btnView6x6.Size = new System.Drawing.Size(47, 43);
            this.btnView6x6.TabIndex = 61;
            this.btnView6x6.UseVisualStyleBackColor = true;
            this.btnView6x6.Click += new System.EventHandler(this.btnView6x6_Click);
            // 
            // btnView8x8
            // 
            this.btnView8x8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnView8x8.BackgroundImage")));
            this.btnView8x8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnView8x8.Location = new System.Drawing.Point(223, 48);
            this.btnView8x8.Margin = new System.Windows.Forms.Padding(0);
            this.btnView8x8.Name = "btnView8x8";
            this.btnView8x8.Size = new System.Drawing.Size(47, 43);
            this.btnView8x8.TabIndex = 62;
            this.btnView8x8.UseVisualStyleBackColor = true;
            this.btnView8x8.Click += new System.EventHandler(this.btnView8x8_Click);
            // 
            // ViewSelectionCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnView8x8);
            this.Controls.Add(this.btnView6x6);
            this.Controls.Add(this.btnView5x5);
            this.Controls.Add(this.panelCam);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnView3x4);
            this.Controls.Add(this.btnView2x3);
            this.Controls.Add(this.btnView4x4);
            this.Controls.Add(this.btnView3x3);
            this.Controls.Add(this.btnView2x2);
            this.Controls.Add(this.btnViewFull);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnFullScreen);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ViewSelectionCtrl";
            this.Size = new System.Drawing.Size(220, 341);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panelCam.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnView4x4;
        private System.Windows.Forms.Button btnView3x3;
        private System.Windows.Forms.Button btnView2x2;
        private System.Windows.Forms.Button btnViewFull;
        private System.Windows.Forms.CheckBox checkBoxCam1;
        private System.Windows.Forms.CheckBox checkBoxCam2;
        private System.Windows.Forms.CheckBox checkBoxCam3;
        private System.Windows.Forms.CheckBox checkBoxCam4;
        private System.Windows.Forms.CheckBox checkBoxCam8;
        private System.Windows.Forms.CheckBox checkBoxCam7;
        private System.Windows.Forms.CheckBox checkBoxCam6;
        private System.Windows.Forms.CheckBox checkBoxCam5;
        private System.Windows.Forms.CheckBox checkBoxCam12;
        private System.Windows.Forms.CheckBox checkBoxCam11;
        private System.Windows.Forms.CheckBox checkBoxCam10;
        private System.Windows.Forms.CheckBox checkBoxCam9;
        private System.Windows.Forms.CheckBox checkBoxCam16;
        private System.Windows.Forms.CheckBox checkBoxCam15;
        private System.Windows.Forms.CheckBox checkBoxCam14;
        private System.Windows.Forms.CheckBox checkBoxCam13;
        private System.Windows.Forms.CheckBox checkBoxCamAll;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnFullScreen;
        private System.Windows.Forms.Button btnView2x3;
        private System.Windows.Forms.Button btnView3x4;
        private System.Windows.Forms.CheckBox checkBoxCam64;
        private System.Windows.Forms.CheckBox checkBoxCam63;
        private System.Windows.Forms.CheckBox checkBoxCam62;
        private System.Windows.Forms.CheckBox checkBoxCam61;
        private System.Windows.Forms.CheckBox checkBoxCam60;
        private System.Windows.Forms.CheckBox checkBoxCam59;
        private System.Windows.Forms.CheckBox checkBoxCam58;
        private System.Windows.Forms.CheckBox checkBoxCam57;
        private System.Windows.Forms.CheckBox checkBoxCam56;
        private System.Windows.Forms.CheckBox checkBoxCam55;
        private System.Windows.Forms.CheckBox checkBoxCam54;
        private System.Windows.Forms.CheckBox checkBoxCam53;
        private System.Windows.Forms.CheckBox checkBoxCam52;
        private System.Windows.Forms.CheckBox checkBoxCam51;
        private System.Windows.Forms.CheckBox checkBoxCam50;
        private System.Windows.Forms.CheckBox checkBoxCam49;
        private System.Windows.Forms.CheckBox checkBoxCam48;
        private System.Windows.Forms.CheckBox checkBoxCam47;
        private System.Windows.Forms.CheckBox checkBoxCam46;
        private System.Windows.Forms.CheckBox checkBoxCam45;
        private System.Windows.Forms.CheckBox checkBoxCam44;
        private System.Windows.Forms.CheckBox checkBoxCam43;
        private System.Windows.Forms.CheckBox checkBoxCam42;
        private System.Windows.Forms.CheckBox checkBoxCam41;
        private System.Windows.Forms.CheckBox checkBoxCam40;
        private System.Windows.Forms.CheckBox checkBoxCam39;
        private System.Windows.Forms.CheckBox checkBoxCam38;
        private System.Windows.Forms.CheckBox checkBoxCam37;
        private System.Windows.Forms.CheckBox checkBoxCam36;
        private System.Windows.Forms.CheckBox checkBoxCam35;
        private System.Windows.Forms.CheckBox checkBoxCam34;
        private System.Windows.Forms.CheckBox checkBoxCam33;
        private System.Windows.Forms.CheckBox checkBoxCam32;
        private System.Windows.Forms.CheckBox checkBoxCam31;
        private System.Windows.Forms.CheckBox checkBoxCam30;
        private System.Windows.Forms.CheckBox checkBoxCam29;
        private System.Windows.Forms.CheckBox checkBoxCam28;
        private System.Windows.Forms.CheckBox checkBoxCam27;
        private System.Windows.Forms.CheckBox checkBoxCam26;
        private System.Windows.Forms.CheckBox checkBoxCam25;
        private System.Windows.Forms.CheckBox checkBoxCam24;
        private System.Windows.Forms.CheckBox checkBoxCam23;
        private System.Windows.Forms.CheckBox checkBoxCam22;
        private System.Windows.Forms.CheckBox checkBoxCam21;
        private System.Windows.Forms.CheckBox checkBoxCam20;
        private System.Windows.Forms.CheckBox checkBoxCam19;
        private System.Windows.Forms.CheckBox checkBoxCam18;
        private System.Windows.Forms.CheckBox checkBoxCam17;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panelCam;
        private System.Windows.Forms.Button btnView5x5;
        private System.Windows.Forms.Button btnView6x6;
        private System.Windows.Forms.Button btnView8x8;
    }
}
