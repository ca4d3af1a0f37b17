namespace VV
{
	partial class LicenseListForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseListForm));
			this.licenseSureSightBusinessBtn = new System.Windows.Forms.Button();
			this.licenseAddSiteMapFunctionBtn = new System.Windows.Forms.Button();
			this.siteMapExpiryDayLbl = new System.Windows.Forms.Label();
			this.sureSightBusinessExpiryDayLbl = new System.Windows.Forms.Label();
			this.unregSiteMapBtn = new System.Windows.Forms.Button();
			this.unregSureSIGHTBusinessBtn = new System.Windows.Forms.Button();
			this.btnUnregOnvifSiteLicense4 = new System.Windows.Forms.Button();
			this.btnUnregSiteCheck = new System.Windows.Forms.Button();
			this.btnUnRegisterPC1Cam = new System.Windows.Forms.Button();
			this.btnUnRegisterPC4Cam = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btnUnRegisterIntrusion4Cam = new System.Windows.Forms.Button();
			this.btnUnRegisterIntrusion1Cam = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.btnUnRegisterUnattendedObj4Cam = new System.Windows.Forms.Button();
			this.btnUnRegisterUnattendedObj1Cam = new System.Windows.Forms.Button();
			this.button18 = new System.Windows.Forms.Button();
			this.btnUnRegisterLoitering4Cam = new System.Windows.Forms.Button();
			this.btnUnRegisterLoitering1Cam = new System.Windows.Forms.Button();
			this.button12 = new System.Windows.Forms.Button();
			this.btnOnvifSiteLicense4 = new System.Windows.Forms.Button();
			this.lblAddedNoOfOnvifSiteLicense4 = new System.Windows.Forms.Label();
			this.lblSiteCheckTrialInfo = new System.Windows.Forms.Label();
			this.btnRegSiteCheck = new System.Windows.Forms.Button();
			this.lblOnvifSiteExpiryDateInfo = new System.Windows.Forms.Label();
			this.lblAddedPC1Cam = new System.Windows.Forms.Label();
			this.btnRegisterPC1Cam = new System.Windows.Forms.Button();
			this.btnRegisterPC4Cam = new System.Windows.Forms.Button();
			this.lblPeopleCountingTitle = new System.Windows.Forms.Label();
			this.pictureBoxPC = new System.Windows.Forms.PictureBox();
			this.pictureBoxOnvifSite = new System.Windows.Forms.PictureBox();
			this.pictureBoxSiteCheckInfo = new System.Windows.Forms.PictureBox();
			this.sureSightBusinessPictureBox = new System.Windows.Forms.PictureBox();
			this.siteMapPictureBox = new System.Windows.Forms.PictureBox();
			this.closeBtn = new System.Windows.Forms.Button();
			this.btnRegisterUdpPeopleCountingDemoCode = new System.Windows.Forms.Button();
			this.lblAddedPC4Cam = new System.Windows.Forms.Label();
			this.lblUdpPeopleCountingDemoExpiredDate = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.mFeatureTab = new System.Windows.Forms.TabPage();
			this.mVideoAnalytic1Tab = new System.Windows.Forms.TabPage();
			this.lblUdpIntrusionDemoExpiredDate = new System.Windows.Forms.Label();
			this.lblAddedIntrusion4Cam = new System.Windows.Forms.Label();
			this.btnRegisterIntrusion4Cam = new System.Windows.Forms.Button();
			this.lblAddedIntrusion1Cam = new System.Windows.Forms.Label();
			this.btnRegisterIntrusion1Cam = new System.Windows.Forms.Button();
			this.btnRegisterUdpIntrusionDemoCode = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mVideoAnalytic2Tab = new System.Windows.Forms.TabPage();
			this.lblUdpUnattendedObjDemoExpiredDate = new System.Windows.Forms.Label();
			this.lblAddedUnattendedObj4Cam = new System.Windows.Forms.Label();
			this.btnRegisterUnattendedObj4Cam = new System.Windows.Forms.Button();
			this.lblAddedUnattendedObj1Cam = new System.Windows.Forms.Label();
			this.btnRegisterUnattendedObj1Cam = new System.Windows.Forms.Button();
			this.btnRegisterUdpUnattendedObjDemoCode = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.lblUdpLoiteringDemoExpiredDate = new System.Windows.Forms.Label();
			this.lblAddedLoitering4Cam = new System.Windows.Forms.Label();
			this.btnRegisterLoitering4Cam = new System.Windows.Forms.Button();
			this.lblAddedLoitering1Cam = new System.Windows.Forms.Label();
			this.btnRegisterLoitering1Cam = new System.Windows.Forms.Button();
			this.btnRegisterUdpLoiteringDemoCode = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOnvifSite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSiteCheckInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sureSightBusinessPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteMapPictureBox)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.mFeatureTab.SuspendLayout();
			this.mVideoAnalytic1Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.mVideoAnalytic2Tab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// licenseSureSightBusinessBtn
			// 
			this.licenseSureSightBusinessBtn.BackColor = System.Drawing.SystemColors.Control;
			this.licenseSureSightBusinessBtn.Cursor = System.Windows.Forms.Cursors.Default;
			this.licenseSureSightBusinessBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.licenseSureSightBusinessBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.licenseSureSightBusinessBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.licenseSureSightBusinessBtn.ForeColor = System.Drawing.Color.Black;
			this.licenseSureSightBusinessBtn.Location = new System.Drawing.Point(51, 15);
			this.licenseSureSightBusinessBtn.Name = "licenseSureSightBusinessBtn";
			this.licenseSureSightBusinessBtn.Size = new System.Drawing.Size(264, 30);
			this.licenseSureSightBusinessBtn.TabIndex = 31;
			this.licenseSureSightBusinessBtn.Text = "Click to register sureSIGHT Business";
			this.licenseSureSightBusinessBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.licenseSureSightBusinessBtn.UseVisualStyleBackColor = true;
			this.licenseSureSightBusinessBtn.Visible = false;
			this.licenseSureSightBusinessBtn.Click += new System.EventHandler(this.licenseSureSightBusinessBtn_Click);
			// 
			// licenseAddSiteMapFunctionBtn
			// 
			this.licenseAddSiteMapFunctionBtn.BackColor = System.Drawing.SystemColors.Control;
			this.licenseAddSiteMapFunctionBtn.Cursor = System.Windows.Forms.Cursors.Default;
			this.licenseAddSiteMapFunctionBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.licenseAddSiteMapFunctionBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.licenseAddSiteMapFunctionBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.licenseAddSiteMapFunctionBtn.ForeColor = System.Drawing.Color.Black;
			this.licenseAddSiteMapFunctionBtn.Location = new System.Drawing.Point(51, 75);
			this.licenseAddSiteMapFunctionBtn.Name = "licenseAddSiteMapFunctionBtn";
			this.licenseAddSiteMapFunctionBtn.Size = new System.Drawing.Size(264, 30);
			this.licenseAddSiteMapFunctionBtn.TabIndex = 30;
			this.licenseAddSiteMapFunctionBtn.Text = "Click to register siteMAP";
			this.licenseAddSiteMapFunctionBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.licenseAddSiteMapFunctionBtn.UseVisualStyleBackColor = true;
			this.licenseAddSiteMapFunctionBtn.Click += new System.EventHandler(this.licenseAddSiteMapFunctionBtn_Click);
			// 
			// siteMapExpiryDayLbl
			// 
			this.siteMapExpiryDayLbl.AutoEllipsis = true;
			this.siteMapExpiryDayLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.siteMapExpiryDayLbl.ForeColor = System.Drawing.Color.Red;
			this.siteMapExpiryDayLbl.Location = new System.Drawing.Point(55, 108);
			this.siteMapExpiryDayLbl.Name = "siteMapExpiryDayLbl";
			this.siteMapExpiryDayLbl.Size = new System.Drawing.Size(97, 18);
			this.siteMapExpiryDayLbl.TabIndex = 35;
			this.siteMapExpiryDayLbl.Text = "30 days trial left";
			// 
			// sureSightBusinessExpiryDayLbl
			// 
			this.sureSightBusinessExpiryDayLbl.AutoEllipsis = true;
			this.sureSightBusinessExpiryDayLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sureSightBusinessExpiryDayLbl.ForeColor = System.Drawing.Color.Red;
			this.sureSightBusinessExpiryDayLbl.Location = new System.Drawing.Point(55, 48);
			this.sureSightBusinessExpiryDayLbl.Name = "sureSightBusinessExpiryDayLbl";
			this.sureSightBusinessExpiryDayLbl.Size = new System.Drawing.Size(97, 18);
			this.sureSightBusinessExpiryDayLbl.TabIndex = 36;
			this.sureSightBusinessExpiryDayLbl.Text = "30 days trial left";
			this.sureSightBusinessExpiryDayLbl.Visible = false;
			// 
			// unregSiteMapBtn
			// 
			this.unregSiteMapBtn.AutoEllipsis = true;
			this.unregSiteMapBtn.Location = new System.Drawing.Point(324, 75);
			this.unregSiteMapBtn.Name = "unregSiteMapBtn";
			this.unregSiteMapBtn.Size = new System.Drawing.Size(91, 30);
			this.unregSiteMapBtn.TabIndex = 39;
			this.unregSiteMapBtn.Text = "Unregister";
			this.unregSiteMapBtn.UseVisualStyleBackColor = true;
			this.unregSiteMapBtn.Visible = false;
			this.unregSiteMapBtn.Click += new System.EventHandler(this.unregSiteMapBtn_Click);
			// 
			// unregSureSIGHTBusinessBtn
			// 
			this.unregSureSIGHTBusinessBtn.AutoEllipsis = true;
			this.unregSureSIGHTBusinessBtn.Location = new System.Drawing.Point(324, 15);
			this.unregSureSIGHTBusinessBtn.Name = "unregSureSIGHTBusinessBtn";
			this.unregSureSIGHTBusinessBtn.Size = new System.Drawing.Size(91, 30);
			this.unregSureSIGHTBusinessBtn.TabIndex = 40;
			this.unregSureSIGHTBusinessBtn.Text = "Unregister";
			this.unregSureSIGHTBusinessBtn.UseVisualStyleBackColor = true;
			this.unregSureSIGHTBusinessBtn.Visible = false;
			this.unregSureSIGHTBusinessBtn.Click += new System.EventHandler(this.unregSureSIGHTBusinessBtn_Click);
			// 
			// btnUnregOnvifSiteLicense4
			// 
			this.btnUnregOnvifSiteLicense4.AutoEllipsis = true;
			this.btnUnregOnvifSiteLicense4.Location = new System.Drawing.Point(324, 198);
			this.btnUnregOnvifSiteLicense4.Name = "btnUnregOnvifSiteLicense4";
			this.btnUnregOnvifSiteLicense4.Size = new System.Drawing.Size(91, 30);
			this.btnUnregOnvifSiteLicense4.TabIndex = 45;
			this.btnUnregOnvifSiteLicense4.Text = "Unregister";
			this.btnUnregOnvifSiteLicense4.UseVisualStyleBackColor = true;
			this.btnUnregOnvifSiteLicense4.Visible = false;
			this.btnUnregOnvifSiteLicense4.Click += new System.EventHandler(this.btnUnregOnvifSiteLicense4_Click);
			// 
			// btnUnregSiteCheck
			// 
			this.btnUnregSiteCheck.AutoEllipsis = true;
			this.btnUnregSiteCheck.Location = new System.Drawing.Point(324, 139);
			this.btnUnregSiteCheck.Name = "btnUnregSiteCheck";
			this.btnUnregSiteCheck.Size = new System.Drawing.Size(91, 30);
			this.btnUnregSiteCheck.TabIndex = 60;
			this.btnUnregSiteCheck.Text = "Unregister";
			this.btnUnregSiteCheck.UseVisualStyleBackColor = true;
			this.btnUnregSiteCheck.Visible = false;
			this.btnUnregSiteCheck.Click += new System.EventHandler(this.btnUnregSiteCheck_Click);
			// 
			// btnUnRegisterPC1Cam
			// 
			this.btnUnRegisterPC1Cam.AutoEllipsis = true;
			this.btnUnRegisterPC1Cam.Location = new System.Drawing.Point(315, 85);
			this.btnUnRegisterPC1Cam.Name = "btnUnRegisterPC1Cam";
			this.btnUnRegisterPC1Cam.Size = new System.Drawing.Size(91, 30);
			this.btnUnRegisterPC1Cam.TabIndex = 64;
			this.btnUnRegisterPC1Cam.Text = "Unregister";
			this.btnUnRegisterPC1Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterPC1Cam.Visible = false;
			// 
			// btnUnRegisterPC4Cam
			// 
			this.btnUnRegisterPC4Cam.AutoEllipsis = true;
			this.btnUnRegisterPC4Cam.Location = new System.Drawing.Point(315, 138);
			this.btnUnRegisterPC4Cam.Name = "btnUnRegisterPC4Cam";
			this.btnUnRegisterPC4Cam.Size = new System.Drawing.Size(91, 30);
			this.btnUnRegisterPC4Cam.TabIndex = 70;
			this.btnUnRegisterPC4Cam.Text = "Unregister";
			this.btnUnRegisterPC4Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterPC4Cam.Visible = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.BackColor = System.Drawing.Color.Transparent;
			this.btnHelp.BackgroundImage = global::VV.Properties.Resources._1245924278_system_help;
			this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnHelp.FlatAppearance.BorderSize = 0;
			this.btnHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnHelp.Location = new System.Drawing.Point(355, 513);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(40, 40);
			this.btnHelp.TabIndex = 26;
			this.btnHelp.UseVisualStyleBackColor = false;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// button1
			// 
			this.button1.AutoEllipsis = true;
			this.button1.Location = new System.Drawing.Point(315, 36);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(91, 30);
			this.button1.TabIndex = 77;
			this.button1.Text = "Unregister";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			// 
			// btnUnRegisterIntrusion4Cam
			// 
			this.btnUnRegisterIntrusion4Cam.AutoEllipsis = true;
			this.btnUnRegisterIntrusion4Cam.Location = new System.Drawing.Point(315, 345);
			this.btnUnRegisterIntrusion4Cam.Name = "btnUnRegisterIntrusion4Cam";
			this.btnUnRegisterIntrusion4Cam.Size = new System.Drawing.Size(91, 26);
			this.btnUnRegisterIntrusion4Cam.TabIndex = 110;
			this.btnUnRegisterIntrusion4Cam.Text = "Unregister";
			this.btnUnRegisterIntrusion4Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterIntrusion4Cam.Visible = false;
			// 
			// btnUnRegisterIntrusion1Cam
			// 
			this.btnUnRegisterIntrusion1Cam.AutoEllipsis = true;
			this.btnUnRegisterIntrusion1Cam.Location = new System.Drawing.Point(315, 292);
			this.btnUnRegisterIntrusion1Cam.Name = "btnUnRegisterIntrusion1Cam";
			this.btnUnRegisterIntrusion1Cam.Size = new System.Drawing.Size(91, 26);
			this.btnUnRegisterIntrusion1Cam.TabIndex = 107;
			this.btnUnRegisterIntrusion1Cam.Text = "Unregister";
			this.btnUnRegisterIntrusion1Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterIntrusion1Cam.Visible = false;
			// 
			// button2
			// 
			this.button2.AutoEllipsis = true;
			this.button2.Location = new System.Drawing.Point(315, 243);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(91, 26);
			this.button2.TabIndex = 105;
			this.button2.Text = "Unregister";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			// 
			// btnUnRegisterUnattendedObj4Cam
			// 
			this.btnUnRegisterUnattendedObj4Cam.AutoEllipsis = true;
			this.btnUnRegisterUnattendedObj4Cam.Location = new System.Drawing.Point(315, 343);
			this.btnUnRegisterUnattendedObj4Cam.Name = "btnUnRegisterUnattendedObj4Cam";
			this.btnUnRegisterUnattendedObj4Cam.Size = new System.Drawing.Size(91, 26);
			this.btnUnRegisterUnattendedObj4Cam.TabIndex = 154;
			this.btnUnRegisterUnattendedObj4Cam.Text = "Unregister";
			this.btnUnRegisterUnattendedObj4Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterUnattendedObj4Cam.Visible = false;
			// 
			// btnUnRegisterUnattendedObj1Cam
			// 
			this.btnUnRegisterUnattendedObj1Cam.AutoEllipsis = true;
			this.btnUnRegisterUnattendedObj1Cam.Location = new System.Drawing.Point(315, 290);
			this.btnUnRegisterUnattendedObj1Cam.Name = "btnUnRegisterUnattendedObj1Cam";
			this.btnUnRegisterUnattendedObj1Cam.Size = new System.Drawing.Size(91, 26);
			this.btnUnRegisterUnattendedObj1Cam.TabIndex = 151;
			this.btnUnRegisterUnattendedObj1Cam.Text = "Unregister";
			this.btnUnRegisterUnattendedObj1Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterUnattendedObj1Cam.Visible = false;
			// 
			// button18
			// 
			this.button18.AutoEllipsis = true;
			this.button18.Location = new System.Drawing.Point(315, 241);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(91, 26);
			this.button18.TabIndex = 149;
			this.button18.Text = "Unregister";
			this.button18.UseVisualStyleBackColor = true;
			this.button18.Visible = false;
			// 
			// btnUnRegisterLoitering4Cam
			// 
			this.btnUnRegisterLoitering4Cam.AutoEllipsis = true;
			this.btnUnRegisterLoitering4Cam.Location = new System.Drawing.Point(315, 140);
			this.btnUnRegisterLoitering4Cam.Name = "btnUnRegisterLoitering4Cam";
			this.btnUnRegisterLoitering4Cam.Size = new System.Drawing.Size(91, 26);
			this.btnUnRegisterLoitering4Cam.TabIndex = 143;
			this.btnUnRegisterLoitering4Cam.Text = "Unregister";
			this.btnUnRegisterLoitering4Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterLoitering4Cam.Visible = false;
			// 
			// btnUnRegisterLoitering1Cam
			// 
			this.btnUnRegisterLoitering1Cam.AutoEllipsis = true;
			this.btnUnRegisterLoitering1Cam.Location = new System.Drawing.Point(315, 87);
			this.btnUnRegisterLoitering1Cam.Name = "btnUnRegisterLoitering1Cam";
			this.btnUnRegisterLoitering1Cam.Size = new System.Drawing.Size(91, 26);
			this.btnUnRegisterLoitering1Cam.TabIndex = 140;
			this.btnUnRegisterLoitering1Cam.Text = "Unregister";
			this.btnUnRegisterLoitering1Cam.UseVisualStyleBackColor = true;
			this.btnUnRegisterLoitering1Cam.Visible = false;
			// 
			// button12
			// 
			this.button12.AutoEllipsis = true;
			this.button12.Location = new System.Drawing.Point(315, 38);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(91, 26);
			this.button12.TabIndex = 138;
			this.button12.Text = "Unregister";
			this.button12.UseVisualStyleBackColor = true;
			this.button12.Visible = false;
			// 
			// btnOnvifSiteLicense4
			// 
			this.btnOnvifSiteLicense4.BackColor = System.Drawing.SystemColors.Control;
			this.btnOnvifSiteLicense4.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnOnvifSiteLicense4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnOnvifSiteLicense4.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnOnvifSiteLicense4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOnvifSiteLicense4.ForeColor = System.Drawing.Color.Black;
			this.btnOnvifSiteLicense4.Location = new System.Drawing.Point(51, 198);
			this.btnOnvifSiteLicense4.Name = "btnOnvifSiteLicense4";
			this.btnOnvifSiteLicense4.Size = new System.Drawing.Size(264, 30);
			this.btnOnvifSiteLicense4.TabIndex = 42;
			this.btnOnvifSiteLicense4.Text = "Click to add other site license";
			this.btnOnvifSiteLicense4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOnvifSiteLicense4.UseVisualStyleBackColor = true;
			this.btnOnvifSiteLicense4.Click += new System.EventHandler(this.btnOnvifSiteLicense4_Click);
			// 
			// lblAddedNoOfOnvifSiteLicense4
			// 
			this.lblAddedNoOfOnvifSiteLicense4.AutoSize = true;
			this.lblAddedNoOfOnvifSiteLicense4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedNoOfOnvifSiteLicense4.ForeColor = System.Drawing.Color.Black;
			this.lblAddedNoOfOnvifSiteLicense4.Location = new System.Drawing.Point(54, 231);
			this.lblAddedNoOfOnvifSiteLicense4.Name = "lblAddedNoOfOnvifSiteLicense4";
			this.lblAddedNoOfOnvifSiteLicense4.Size = new System.Drawing.Size(10, 13);
			this.lblAddedNoOfOnvifSiteLicense4.TabIndex = 54;
			this.lblAddedNoOfOnvifSiteLicense4.Text = "-";
			// 
			// lblSiteCheckTrialInfo
			// 
			this.lblSiteCheckTrialInfo.AutoEllipsis = true;
			this.lblSiteCheckTrialInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSiteCheckTrialInfo.ForeColor = System.Drawing.Color.Red;
			this.lblSiteCheckTrialInfo.Location = new System.Drawing.Point(55, 172);
			this.lblSiteCheckTrialInfo.Name = "lblSiteCheckTrialInfo";
			this.lblSiteCheckTrialInfo.Size = new System.Drawing.Size(97, 18);
			this.lblSiteCheckTrialInfo.TabIndex = 59;
			this.lblSiteCheckTrialInfo.Text = "30 days trial left";
			// 
			// btnRegSiteCheck
			// 
			this.btnRegSiteCheck.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegSiteCheck.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegSiteCheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegSiteCheck.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegSiteCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegSiteCheck.ForeColor = System.Drawing.Color.Black;
			this.btnRegSiteCheck.Location = new System.Drawing.Point(51, 139);
			this.btnRegSiteCheck.Name = "btnRegSiteCheck";
			this.btnRegSiteCheck.Size = new System.Drawing.Size(264, 30);
			this.btnRegSiteCheck.TabIndex = 56;
			this.btnRegSiteCheck.Text = "Click to register siteCHECK";
			this.btnRegSiteCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegSiteCheck.UseVisualStyleBackColor = true;
			this.btnRegSiteCheck.Click += new System.EventHandler(this.btnRegSiteCheck_Click);
			// 
			// lblOnvifSiteExpiryDateInfo
			// 
			this.lblOnvifSiteExpiryDateInfo.AutoEllipsis = true;
			this.lblOnvifSiteExpiryDateInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOnvifSiteExpiryDateInfo.ForeColor = System.Drawing.Color.Red;
			this.lblOnvifSiteExpiryDateInfo.Location = new System.Drawing.Point(328, 231);
			this.lblOnvifSiteExpiryDateInfo.Name = "lblOnvifSiteExpiryDateInfo";
			this.lblOnvifSiteExpiryDateInfo.Size = new System.Drawing.Size(91, 19);
			this.lblOnvifSiteExpiryDateInfo.TabIndex = 67;
			this.lblOnvifSiteExpiryDateInfo.Text = "30 days trial left";
			this.lblOnvifSiteExpiryDateInfo.Visible = false;
			// 
			// lblAddedPC1Cam
			// 
			this.lblAddedPC1Cam.AutoSize = true;
			this.lblAddedPC1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedPC1Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedPC1Cam.Location = new System.Drawing.Point(45, 122);
			this.lblAddedPC1Cam.Name = "lblAddedPC1Cam";
			this.lblAddedPC1Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedPC1Cam.TabIndex = 65;
			this.lblAddedPC1Cam.Text = "-";
			// 
			// btnRegisterPC1Cam
			// 
			this.btnRegisterPC1Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterPC1Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterPC1Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterPC1Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterPC1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterPC1Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterPC1Cam.Location = new System.Drawing.Point(42, 85);
			this.btnRegisterPC1Cam.Name = "btnRegisterPC1Cam";
			this.btnRegisterPC1Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterPC1Cam.TabIndex = 63;
			this.btnRegisterPC1Cam.Text = "Add 1 cam license";
			this.btnRegisterPC1Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterPC1Cam.UseVisualStyleBackColor = true;
			this.btnRegisterPC1Cam.Click += new System.EventHandler(this.btnRegisterPC1Cam_Click);
			// 
			// btnRegisterPC4Cam
			// 
			this.btnRegisterPC4Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterPC4Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterPC4Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterPC4Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterPC4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterPC4Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterPC4Cam.Location = new System.Drawing.Point(42, 138);
			this.btnRegisterPC4Cam.Name = "btnRegisterPC4Cam";
			this.btnRegisterPC4Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterPC4Cam.TabIndex = 69;
			this.btnRegisterPC4Cam.Text = "Add 4 cams license";
			this.btnRegisterPC4Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterPC4Cam.UseVisualStyleBackColor = true;
			this.btnRegisterPC4Cam.Click += new System.EventHandler(this.btnRegisterPC4Cam_Click);
			// 
			// lblPeopleCountingTitle
			// 
			this.lblPeopleCountingTitle.AutoEllipsis = true;
			this.lblPeopleCountingTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeopleCountingTitle.ForeColor = System.Drawing.Color.Black;
			this.lblPeopleCountingTitle.Location = new System.Drawing.Point(45, 17);
			this.lblPeopleCountingTitle.Name = "lblPeopleCountingTitle";
			this.lblPeopleCountingTitle.Size = new System.Drawing.Size(261, 16);
			this.lblPeopleCountingTitle.TabIndex = 73;
			this.lblPeopleCountingTitle.Text = "Flow Analysis license:";
			// 
			// pictureBoxPC
			// 
			this.pictureBoxPC.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxPC.BackgroundImage = global::VV.Properties.Resources.PCLogo;
			this.pictureBoxPC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxPC.Location = new System.Drawing.Point(6, 17);
			this.pictureBoxPC.Name = "pictureBoxPC";
			this.pictureBoxPC.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxPC.TabIndex = 68;
			this.pictureBoxPC.TabStop = false;
			// 
			// pictureBoxOnvifSite
			// 
			this.pictureBoxOnvifSite.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxOnvifSite.BackgroundImage = global::VV.Properties.Resources.onvifLogo_40x40;
			this.pictureBoxOnvifSite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxOnvifSite.Location = new System.Drawing.Point(15, 198);
			this.pictureBoxOnvifSite.Name = "pictureBoxOnvifSite";
			this.pictureBoxOnvifSite.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxOnvifSite.TabIndex = 62;
			this.pictureBoxOnvifSite.TabStop = false;
			// 
			// pictureBoxSiteCheckInfo
			// 
			this.pictureBoxSiteCheckInfo.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxSiteCheckInfo.BackgroundImage = global::VV.Properties.Resources._1247131859_edit;
			this.pictureBoxSiteCheckInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxSiteCheckInfo.Location = new System.Drawing.Point(15, 139);
			this.pictureBoxSiteCheckInfo.Name = "pictureBoxSiteCheckInfo";
			this.pictureBoxSiteCheckInfo.Size = new System.Drawing.Size(30, 30);
			this.pictureBoxSiteCheckInfo.TabIndex = 57;
			this.pictureBoxSiteCheckInfo.TabStop = false;
			// 
			// sureSightBusinessPictureBox
			// 
			this.sureSightBusinessPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.sureSightBusinessPictureBox.BackgroundImage = global::VV.Properties.Resources.dom_add_20x20;
			this.sureSightBusinessPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.sureSightBusinessPictureBox.Location = new System.Drawing.Point(15, 15);
			this.sureSightBusinessPictureBox.Name = "sureSightBusinessPictureBox";
			this.sureSightBusinessPictureBox.Size = new System.Drawing.Size(30, 30);
			this.sureSightBusinessPictureBox.TabIndex = 26;
			this.sureSightBusinessPictureBox.TabStop = false;
			this.sureSightBusinessPictureBox.Visible = false;
			// 
			// siteMapPictureBox
			// 
			this.siteMapPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.siteMapPictureBox.BackgroundImage = global::VV.Properties.Resources.map_edit_40x40;
			this.siteMapPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.siteMapPictureBox.Location = new System.Drawing.Point(15, 75);
			this.siteMapPictureBox.Name = "siteMapPictureBox";
			this.siteMapPictureBox.Size = new System.Drawing.Size(30, 30);
			this.siteMapPictureBox.TabIndex = 32;
			this.siteMapPictureBox.TabStop = false;
			// 
			// closeBtn
			// 
			this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeBtn.BackColor = System.Drawing.Color.Transparent;
			this.closeBtn.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
			this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.closeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeBtn.FlatAppearance.BorderSize = 0;
			this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.closeBtn.Location = new System.Drawing.Point(401, 513);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.Size = new System.Drawing.Size(40, 40);
			this.closeBtn.TabIndex = 25;
			this.closeBtn.UseVisualStyleBackColor = false;
			// 
			// btnRegisterUdpPeopleCountingDemoCode
			// 
			this.btnRegisterUdpPeopleCountingDemoCode.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterUdpPeopleCountingDemoCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterUdpPeopleCountingDemoCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterUdpPeopleCountingDemoCode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterUdpPeopleCountingDemoCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterUdpPeopleCountingDemoCode.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterUdpPeopleCountingDemoCode.Location = new System.Drawing.Point(42, 36);
			this.btnRegisterUdpPeopleCountingDemoCode.Name = "btnRegisterUdpPeopleCountingDemoCode";
			this.btnRegisterUdpPeopleCountingDemoCode.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterUdpPeopleCountingDemoCode.TabIndex = 74;
			this.btnRegisterUdpPeopleCountingDemoCode.Text = "Add demo code";
			this.btnRegisterUdpPeopleCountingDemoCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterUdpPeopleCountingDemoCode.UseVisualStyleBackColor = true;
			this.btnRegisterUdpPeopleCountingDemoCode.Click += new System.EventHandler(this.btnRegisterUdpPeopleCountingDemoCode_Click);
			// 
			// lblAddedPC4Cam
			// 
			this.lblAddedPC4Cam.AutoSize = true;
			this.lblAddedPC4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedPC4Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedPC4Cam.Location = new System.Drawing.Point(45, 171);
			this.lblAddedPC4Cam.Name = "lblAddedPC4Cam";
			this.lblAddedPC4Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedPC4Cam.TabIndex = 78;
			this.lblAddedPC4Cam.Text = "-";
			// 
			// lblUdpPeopleCountingDemoExpiredDate
			// 
			this.lblUdpPeopleCountingDemoExpiredDate.AutoSize = true;
			this.lblUdpPeopleCountingDemoExpiredDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUdpPeopleCountingDemoExpiredDate.ForeColor = System.Drawing.Color.Black;
			this.lblUdpPeopleCountingDemoExpiredDate.Location = new System.Drawing.Point(45, 69);
			this.lblUdpPeopleCountingDemoExpiredDate.Name = "lblUdpPeopleCountingDemoExpiredDate";
			this.lblUdpPeopleCountingDemoExpiredDate.Size = new System.Drawing.Size(10, 13);
			this.lblUdpPeopleCountingDemoExpiredDate.TabIndex = 79;
			this.lblUdpPeopleCountingDemoExpiredDate.Text = "-";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.mFeatureTab);
			this.tabControl1.Controls.Add(this.mVideoAnalytic1Tab);
			this.tabControl1.Controls.Add(this.mVideoAnalytic2Tab);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(429, 495);
			this.tabControl1.TabIndex = 81;
			// 
			// mFeatureTab
			// 
			this.mFeatureTab.Controls.Add(this.sureSightBusinessPictureBox);
			this.mFeatureTab.Controls.Add(this.btnUnregOnvifSiteLicense4);
			this.mFeatureTab.Controls.Add(this.pictureBoxOnvifSite);
			this.mFeatureTab.Controls.Add(this.btnUnregSiteCheck);
			this.mFeatureTab.Controls.Add(this.pictureBoxSiteCheckInfo);
			this.mFeatureTab.Controls.Add(this.unregSiteMapBtn);
			this.mFeatureTab.Controls.Add(this.btnRegSiteCheck);
			this.mFeatureTab.Controls.Add(this.licenseSureSightBusinessBtn);
			this.mFeatureTab.Controls.Add(this.lblAddedNoOfOnvifSiteLicense4);
			this.mFeatureTab.Controls.Add(this.unregSureSIGHTBusinessBtn);
			this.mFeatureTab.Controls.Add(this.btnOnvifSiteLicense4);
			this.mFeatureTab.Controls.Add(this.lblOnvifSiteExpiryDateInfo);
			this.mFeatureTab.Controls.Add(this.lblSiteCheckTrialInfo);
			this.mFeatureTab.Controls.Add(this.siteMapPictureBox);
			this.mFeatureTab.Controls.Add(this.siteMapExpiryDayLbl);
			this.mFeatureTab.Controls.Add(this.sureSightBusinessExpiryDayLbl);
			this.mFeatureTab.Controls.Add(this.licenseAddSiteMapFunctionBtn);
			this.mFeatureTab.Location = new System.Drawing.Point(4, 24);
			this.mFeatureTab.Name = "mFeatureTab";
			this.mFeatureTab.Padding = new System.Windows.Forms.Padding(3);
			this.mFeatureTab.Size = new System.Drawing.Size(421, 467);
			this.mFeatureTab.TabIndex = 0;
			this.mFeatureTab.Text = "General";
			this.mFeatureTab.UseVisualStyleBackColor = true;
			// 
			// mVideoAnalytic1Tab
			// 
			this.mVideoAnalytic1Tab.Controls.Add(this.lblUdpIntrusionDemoExpiredDate);
			this.mVideoAnalytic1Tab.Controls.Add(this.lblAddedPC4Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.lblAddedIntrusion4Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnUnRegisterIntrusion4Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnRegisterIntrusion4Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.lblAddedIntrusion1Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnUnRegisterIntrusion1Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnRegisterIntrusion1Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.button2);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnRegisterUdpIntrusionDemoCode);
			this.mVideoAnalytic1Tab.Controls.Add(this.label1);
			this.mVideoAnalytic1Tab.Controls.Add(this.pictureBox1);
			this.mVideoAnalytic1Tab.Controls.Add(this.button1);
			this.mVideoAnalytic1Tab.Controls.Add(this.pictureBoxPC);
			this.mVideoAnalytic1Tab.Controls.Add(this.lblUdpPeopleCountingDemoExpiredDate);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnRegisterPC1Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnRegisterUdpPeopleCountingDemoCode);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnUnRegisterPC1Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.lblPeopleCountingTitle);
			this.mVideoAnalytic1Tab.Controls.Add(this.lblAddedPC1Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnUnRegisterPC4Cam);
			this.mVideoAnalytic1Tab.Controls.Add(this.btnRegisterPC4Cam);
			this.mVideoAnalytic1Tab.Location = new System.Drawing.Point(4, 24);
			this.mVideoAnalytic1Tab.Name = "mVideoAnalytic1Tab";
			this.mVideoAnalytic1Tab.Padding = new System.Windows.Forms.Padding(3);
			this.mVideoAnalytic1Tab.Size = new System.Drawing.Size(421, 467);
			this.mVideoAnalytic1Tab.TabIndex = 1;
			this.mVideoAnalytic1Tab.Text = "Video Analytic 1";
			this.mVideoAnalytic1Tab.UseVisualStyleBackColor = true;
			// 
			// lblUdpIntrusionDemoExpiredDate
			// 
			this.lblUdpIntrusionDemoExpiredDate.AutoSize = true;
			this.lblUdpIntrusionDemoExpiredDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUdpIntrusionDemoExpiredDate.ForeColor = System.Drawing.Color.Black;
			this.lblUdpIntrusionDemoExpiredDate.Location = new System.Drawing.Point(45, 275);
			this.lblUdpIntrusionDemoExpiredDate.Name = "lblUdpIntrusionDemoExpiredDate";
			this.lblUdpIntrusionDemoExpiredDate.Size = new System.Drawing.Size(10, 13);
			this.lblUdpIntrusionDemoExpiredDate.TabIndex = 112;
			this.lblUdpIntrusionDemoExpiredDate.Text = "-";
			// 
			// lblAddedIntrusion4Cam
			// 
			this.lblAddedIntrusion4Cam.AutoSize = true;
			this.lblAddedIntrusion4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedIntrusion4Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedIntrusion4Cam.Location = new System.Drawing.Point(45, 377);
			this.lblAddedIntrusion4Cam.Name = "lblAddedIntrusion4Cam";
			this.lblAddedIntrusion4Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedIntrusion4Cam.TabIndex = 111;
			this.lblAddedIntrusion4Cam.Text = "-";
			// 
			// btnRegisterIntrusion4Cam
			// 
			this.btnRegisterIntrusion4Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterIntrusion4Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterIntrusion4Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterIntrusion4Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterIntrusion4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterIntrusion4Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterIntrusion4Cam.Location = new System.Drawing.Point(42, 344);
			this.btnRegisterIntrusion4Cam.Name = "btnRegisterIntrusion4Cam";
			this.btnRegisterIntrusion4Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterIntrusion4Cam.TabIndex = 109;
			this.btnRegisterIntrusion4Cam.Text = "Add 4 cams license";
			this.btnRegisterIntrusion4Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterIntrusion4Cam.UseVisualStyleBackColor = true;
			this.btnRegisterIntrusion4Cam.Click += new System.EventHandler(this.btnRegisterIntrusion4Cam_Click);
			// 
			// lblAddedIntrusion1Cam
			// 
			this.lblAddedIntrusion1Cam.AutoSize = true;
			this.lblAddedIntrusion1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedIntrusion1Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedIntrusion1Cam.Location = new System.Drawing.Point(45, 328);
			this.lblAddedIntrusion1Cam.Name = "lblAddedIntrusion1Cam";
			this.lblAddedIntrusion1Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedIntrusion1Cam.TabIndex = 108;
			this.lblAddedIntrusion1Cam.Text = "-";
			// 
			// btnRegisterIntrusion1Cam
			// 
			this.btnRegisterIntrusion1Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterIntrusion1Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterIntrusion1Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterIntrusion1Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterIntrusion1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterIntrusion1Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterIntrusion1Cam.Location = new System.Drawing.Point(42, 291);
			this.btnRegisterIntrusion1Cam.Name = "btnRegisterIntrusion1Cam";
			this.btnRegisterIntrusion1Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterIntrusion1Cam.TabIndex = 106;
			this.btnRegisterIntrusion1Cam.Text = "Add 1 cam license";
			this.btnRegisterIntrusion1Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterIntrusion1Cam.UseVisualStyleBackColor = true;
			this.btnRegisterIntrusion1Cam.Click += new System.EventHandler(this.btnRegisterIntrusion1Cam_Click);
			// 
			// btnRegisterUdpIntrusionDemoCode
			// 
			this.btnRegisterUdpIntrusionDemoCode.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterUdpIntrusionDemoCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterUdpIntrusionDemoCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterUdpIntrusionDemoCode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterUdpIntrusionDemoCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterUdpIntrusionDemoCode.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterUdpIntrusionDemoCode.Location = new System.Drawing.Point(42, 242);
			this.btnRegisterUdpIntrusionDemoCode.Name = "btnRegisterUdpIntrusionDemoCode";
			this.btnRegisterUdpIntrusionDemoCode.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterUdpIntrusionDemoCode.TabIndex = 104;
			this.btnRegisterUdpIntrusionDemoCode.Text = "Add demo code";
			this.btnRegisterUdpIntrusionDemoCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterUdpIntrusionDemoCode.UseVisualStyleBackColor = true;
			this.btnRegisterUdpIntrusionDemoCode.Click += new System.EventHandler(this.btnRegisterUdpIntrusionDemoCode_Click);
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(45, 223);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(165, 16);
			this.label1.TabIndex = 103;
			this.label1.Text = "Intrusion detection license:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(6, 223);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(30, 30);
			this.pictureBox1.TabIndex = 102;
			this.pictureBox1.TabStop = false;
			// 
			// mVideoAnalytic2Tab
			// 
			this.mVideoAnalytic2Tab.Controls.Add(this.lblUdpUnattendedObjDemoExpiredDate);
			this.mVideoAnalytic2Tab.Controls.Add(this.lblAddedUnattendedObj4Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnUnRegisterUnattendedObj4Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnRegisterUnattendedObj4Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.lblAddedUnattendedObj1Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnUnRegisterUnattendedObj1Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnRegisterUnattendedObj1Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.button18);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnRegisterUdpUnattendedObjDemoCode);
			this.mVideoAnalytic2Tab.Controls.Add(this.label12);
			this.mVideoAnalytic2Tab.Controls.Add(this.pictureBox4);
			this.mVideoAnalytic2Tab.Controls.Add(this.lblUdpLoiteringDemoExpiredDate);
			this.mVideoAnalytic2Tab.Controls.Add(this.lblAddedLoitering4Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnUnRegisterLoitering4Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnRegisterLoitering4Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.lblAddedLoitering1Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnUnRegisterLoitering1Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnRegisterLoitering1Cam);
			this.mVideoAnalytic2Tab.Controls.Add(this.button12);
			this.mVideoAnalytic2Tab.Controls.Add(this.btnRegisterUdpLoiteringDemoCode);
			this.mVideoAnalytic2Tab.Controls.Add(this.label8);
			this.mVideoAnalytic2Tab.Controls.Add(this.pictureBox3);
			this.mVideoAnalytic2Tab.Location = new System.Drawing.Point(4, 24);
			this.mVideoAnalytic2Tab.Name = "mVideoAnalytic2Tab";
			this.mVideoAnalytic2Tab.Size = new System.Drawing.Size(421, 467);
			this.mVideoAnalytic2Tab.TabIndex = 2;
			this.mVideoAnalytic2Tab.Text = "Video Analytic 2";
			this.mVideoAnalytic2Tab.UseVisualStyleBackColor = true;
			// 
			// lblUdpUnattendedObjDemoExpiredDate
			// 
			this.lblUdpUnattendedObjDemoExpiredDate.AutoSize = true;
			this.lblUdpUnattendedObjDemoExpiredDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUdpUnattendedObjDemoExpiredDate.ForeColor = System.Drawing.Color.Black;
			this.lblUdpUnattendedObjDemoExpiredDate.Location = new System.Drawing.Point(45, 273);
			this.lblUdpUnattendedObjDemoExpiredDate.Name = "lblUdpUnattendedObjDemoExpiredDate";
			this.lblUdpUnattendedObjDemoExpiredDate.Size = new System.Drawing.Size(10, 13);
			this.lblUdpUnattendedObjDemoExpiredDate.TabIndex = 156;
			this.lblUdpUnattendedObjDemoExpiredDate.Text = "-";
			// 
			// lblAddedUnattendedObj4Cam
			// 
			this.lblAddedUnattendedObj4Cam.AutoSize = true;
			this.lblAddedUnattendedObj4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedUnattendedObj4Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedUnattendedObj4Cam.Location = new System.Drawing.Point(45, 375);
			this.lblAddedUnattendedObj4Cam.Name = "lblAddedUnattendedObj4Cam";
			this.lblAddedUnattendedObj4Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedUnattendedObj4Cam.TabIndex = 155;
			this.lblAddedUnattendedObj4Cam.Text = "-";
			// 
			// btnRegisterUnattendedObj4Cam
			// 
			this.btnRegisterUnattendedObj4Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterUnattendedObj4Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterUnattendedObj4Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterUnattendedObj4Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterUnattendedObj4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterUnattendedObj4Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterUnattendedObj4Cam.Location = new System.Drawing.Point(42, 342);
			this.btnRegisterUnattendedObj4Cam.Name = "btnRegisterUnattendedObj4Cam";
			this.btnRegisterUnattendedObj4Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterUnattendedObj4Cam.TabIndex = 153;
			this.btnRegisterUnattendedObj4Cam.Text = "Add 4 cams license";
			this.btnRegisterUnattendedObj4Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterUnattendedObj4Cam.UseVisualStyleBackColor = true;
			this.btnRegisterUnattendedObj4Cam.Click += new System.EventHandler(this.btnRegisterUnattendedObj4Cam_Click);
			// 
			// lblAddedUnattendedObj1Cam
			// 
			this.lblAddedUnattendedObj1Cam.AutoSize = true;
			this.lblAddedUnattendedObj1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedUnattendedObj1Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedUnattendedObj1Cam.Location = new System.Drawing.Point(45, 326);
			this.lblAddedUnattendedObj1Cam.Name = "lblAddedUnattendedObj1Cam";
			this.lblAddedUnattendedObj1Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedUnattendedObj1Cam.TabIndex = 152;
			this.lblAddedUnattendedObj1Cam.Text = "-";
			// 
			// btnRegisterUnattendedObj1Cam
			// 
			this.btnRegisterUnattendedObj1Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterUnattendedObj1Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterUnattendedObj1Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterUnattendedObj1Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterUnattendedObj1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterUnattendedObj1Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterUnattendedObj1Cam.Location = new System.Drawing.Point(42, 289);
			this.btnRegisterUnattendedObj1Cam.Name = "btnRegisterUnattendedObj1Cam";
			this.btnRegisterUnattendedObj1Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterUnattendedObj1Cam.TabIndex = 150;
			this.btnRegisterUnattendedObj1Cam.Text = "Add 1 cam license";
			this.btnRegisterUnattendedObj1Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterUnattendedObj1Cam.UseVisualStyleBackColor = true;
			this.btnRegisterUnattendedObj1Cam.Click += new System.EventHandler(this.btnRegisterUnattendedObj1Cam_Click);
			// 
			// btnRegisterUdpUnattendedObjDemoCode
			// 
			this.btnRegisterUdpUnattendedObjDemoCode.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterUdpUnattendedObjDemoCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterUdpUnattendedObjDemoCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterUdpUnattendedObjDemoCode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterUdpUnattendedObjDemoCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterUdpUnattendedObjDemoCode.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterUdpUnattendedObjDemoCode.Location = new System.Drawing.Point(42, 240);
			this.btnRegisterUdpUnattendedObjDemoCode.Name = "btnRegisterUdpUnattendedObjDemoCode";
			this.btnRegisterUdpUnattendedObjDemoCode.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterUdpUnattendedObjDemoCode.TabIndex = 148;
			this.btnRegisterUdpUnattendedObjDemoCode.Text = "Add demo code";
			this.btnRegisterUdpUnattendedObjDemoCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterUdpUnattendedObjDemoCode.UseVisualStyleBackColor = true;
			this.btnRegisterUdpUnattendedObjDemoCode.Click += new System.EventHandler(this.btnRegisterUdpUnattendedObjDemoCode_Click);
			// 
			// label12
			// 
			this.label12.AutoEllipsis = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(45, 221);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(297, 16);
			this.label12.TabIndex = 147;
			this.label12.Text = "Unattended/missing object detection license:";
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox4.BackgroundImage")));
			this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox4.Location = new System.Drawing.Point(6, 221);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(30, 30);
			this.pictureBox4.TabIndex = 146;
			this.pictureBox4.TabStop = false;
			// 
			// lblUdpLoiteringDemoExpiredDate
			// 
			this.lblUdpLoiteringDemoExpiredDate.AutoSize = true;
			this.lblUdpLoiteringDemoExpiredDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUdpLoiteringDemoExpiredDate.ForeColor = System.Drawing.Color.Black;
			this.lblUdpLoiteringDemoExpiredDate.Location = new System.Drawing.Point(45, 70);
			this.lblUdpLoiteringDemoExpiredDate.Name = "lblUdpLoiteringDemoExpiredDate";
			this.lblUdpLoiteringDemoExpiredDate.Size = new System.Drawing.Size(10, 13);
			this.lblUdpLoiteringDemoExpiredDate.TabIndex = 145;
			this.lblUdpLoiteringDemoExpiredDate.Text = "-";
			// 
			// lblAddedLoitering4Cam
			// 
			this.lblAddedLoitering4Cam.AutoSize = true;
			this.lblAddedLoitering4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedLoitering4Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedLoitering4Cam.Location = new System.Drawing.Point(45, 172);
			this.lblAddedLoitering4Cam.Name = "lblAddedLoitering4Cam";
			this.lblAddedLoitering4Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedLoitering4Cam.TabIndex = 144;
			this.lblAddedLoitering4Cam.Text = "-";
			// 
			// btnRegisterLoitering4Cam
			// 
			this.btnRegisterLoitering4Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterLoitering4Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterLoitering4Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterLoitering4Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterLoitering4Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterLoitering4Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterLoitering4Cam.Location = new System.Drawing.Point(42, 139);
			this.btnRegisterLoitering4Cam.Name = "btnRegisterLoitering4Cam";
			this.btnRegisterLoitering4Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterLoitering4Cam.TabIndex = 142;
			this.btnRegisterLoitering4Cam.Text = "Add 4 cams license";
			this.btnRegisterLoitering4Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterLoitering4Cam.UseVisualStyleBackColor = true;
			this.btnRegisterLoitering4Cam.Click += new System.EventHandler(this.btnRegisterLoitering4Cam_Click);
			// 
			// lblAddedLoitering1Cam
			// 
			this.lblAddedLoitering1Cam.AutoSize = true;
			this.lblAddedLoitering1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAddedLoitering1Cam.ForeColor = System.Drawing.Color.Black;
			this.lblAddedLoitering1Cam.Location = new System.Drawing.Point(45, 123);
			this.lblAddedLoitering1Cam.Name = "lblAddedLoitering1Cam";
			this.lblAddedLoitering1Cam.Size = new System.Drawing.Size(10, 13);
			this.lblAddedLoitering1Cam.TabIndex = 141;
			this.lblAddedLoitering1Cam.Text = "-";
			// 
			// btnRegisterLoitering1Cam
			// 
			this.btnRegisterLoitering1Cam.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterLoitering1Cam.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterLoitering1Cam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterLoitering1Cam.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterLoitering1Cam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterLoitering1Cam.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterLoitering1Cam.Location = new System.Drawing.Point(42, 86);
			this.btnRegisterLoitering1Cam.Name = "btnRegisterLoitering1Cam";
			this.btnRegisterLoitering1Cam.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterLoitering1Cam.TabIndex = 139;
			this.btnRegisterLoitering1Cam.Text = "Add 1 cam license";
			this.btnRegisterLoitering1Cam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterLoitering1Cam.UseVisualStyleBackColor = true;
			this.btnRegisterLoitering1Cam.Click += new System.EventHandler(this.btnRegisterLoitering1Cam_Click);
			// 
			// btnRegisterUdpLoiteringDemoCode
			// 
			this.btnRegisterUdpLoiteringDemoCode.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegisterUdpLoiteringDemoCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegisterUdpLoiteringDemoCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
			this.btnRegisterUdpLoiteringDemoCode.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
			this.btnRegisterUdpLoiteringDemoCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegisterUdpLoiteringDemoCode.ForeColor = System.Drawing.Color.Black;
			this.btnRegisterUdpLoiteringDemoCode.Location = new System.Drawing.Point(42, 37);
			this.btnRegisterUdpLoiteringDemoCode.Name = "btnRegisterUdpLoiteringDemoCode";
			this.btnRegisterUdpLoiteringDemoCode.Size = new System.Drawing.Size(264, 30);
			this.btnRegisterUdpLoiteringDemoCode.TabIndex = 137;
			this.btnRegisterUdpLoiteringDemoCode.Text = "Add demo code";
			this.btnRegisterUdpLoiteringDemoCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRegisterUdpLoiteringDemoCode.UseVisualStyleBackColor = true;
			this.btnRegisterUdpLoiteringDemoCode.Click += new System.EventHandler(this.btnRegisterUdpLoiteringDemoCode_Click);
			// 
			// label8
			// 
			this.label8.AutoEllipsis = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(45, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(165, 16);
			this.label8.TabIndex = 136;
			this.label8.Text = "Loitering detection license:";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
			this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox3.Location = new System.Drawing.Point(6, 18);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(30, 30);
			this.pictureBox3.TabIndex = 135;
			this.pictureBox3.TabStop = false;
			// 
			// LicenseListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(449, 555);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.closeBtn);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseListForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "License management";
			this.Shown += new System.EventHandler(this.LicenseListForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOnvifSite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSiteCheckInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sureSightBusinessPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteMapPictureBox)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.mFeatureTab.ResumeLayout(false);
			this.mFeatureTab.PerformLayout();
			this.mVideoAnalytic1Tab.ResumeLayout(false);
			this.mVideoAnalytic1Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.mVideoAnalytic2Tab.ResumeLayout(false);
			this.mVideoAnalytic2Tab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button closeBtn;
		private System.Windows.Forms.PictureBox sureSightBusinessPictureBox;
		private System.Windows.Forms.Button licenseAddSiteMapFunctionBtn;
		private System.Windows.Forms.Button licenseSureSightBusinessBtn;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.PictureBox siteMapPictureBox;
		private System.Windows.Forms.Label siteMapExpiryDayLbl;
		private System.Windows.Forms.Label sureSightBusinessExpiryDayLbl;
		private System.Windows.Forms.Button unregSiteMapBtn;
		private System.Windows.Forms.Button unregSureSIGHTBusinessBtn;
		private System.Windows.Forms.Button btnUnregOnvifSiteLicense4;
		private System.Windows.Forms.Button btnOnvifSiteLicense4;
		private System.Windows.Forms.Label lblAddedNoOfOnvifSiteLicense4;
		private System.Windows.Forms.Button btnUnregSiteCheck;
		private System.Windows.Forms.Label lblSiteCheckTrialInfo;
		private System.Windows.Forms.PictureBox pictureBoxSiteCheckInfo;
		private System.Windows.Forms.Button btnRegSiteCheck;
		private System.Windows.Forms.Label lblOnvifSiteExpiryDateInfo;
		private System.Windows.Forms.Label lblAddedPC1Cam;
		private System.Windows.Forms.Button btnUnRegisterPC1Cam;
		private System.Windows.Forms.PictureBox pictureBoxOnvifSite;
		private System.Windows.Forms.Button btnRegisterPC1Cam;
		private System.Windows.Forms.Button btnUnRegisterPC4Cam;
		private System.Windows.Forms.PictureBox pictureBoxPC;
		private System.Windows.Forms.Button btnRegisterPC4Cam;
		private System.Windows.Forms.Label lblPeopleCountingTitle;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnRegisterUdpPeopleCountingDemoCode;
		private System.Windows.Forms.Label lblAddedPC4Cam;
		private System.Windows.Forms.Label lblUdpPeopleCountingDemoExpiredDate;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage mFeatureTab;
		private System.Windows.Forms.TabPage mVideoAnalytic1Tab;
		private System.Windows.Forms.Label lblUdpIntrusionDemoExpiredDate;
		private System.Windows.Forms.Label lblAddedIntrusion4Cam;
		private System.Windows.Forms.Button btnUnRegisterIntrusion4Cam;
		private System.Windows.Forms.Button btnRegisterIntrusion4Cam;
		private System.Windows.Forms.Label lblAddedIntrusion1Cam;
		private System.Windows.Forms.Button btnUnRegisterIntrusion1Cam;
		private System.Windows.Forms.Button btnRegisterIntrusion1Cam;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button btnRegisterUdpIntrusionDemoCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabPage mVideoAnalytic2Tab;
		private System.Windows.Forms.Label lblUdpUnattendedObjDemoExpiredDate;
		private System.Windows.Forms.Label lblAddedUnattendedObj4Cam;
		private System.Windows.Forms.Button btnUnRegisterUnattendedObj4Cam;
		private System.Windows.Forms.Button btnRegisterUnattendedObj4Cam;
		private System.Windows.Forms.Label lblAddedUnattendedObj1Cam;
		private System.Windows.Forms.Button btnUnRegisterUnattendedObj1Cam;
		private System.Windows.Forms.Button btnRegisterUnattendedObj1Cam;
		private System.Windows.Forms.Button button18;
		private System.Windows.Forms.Button btnRegisterUdpUnattendedObjDemoCode;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label lblUdpLoiteringDemoExpiredDate;
		private System.Windows.Forms.Label lblAddedLoitering4Cam;
		private System.Windows.Forms.Button btnUnRegisterLoitering4Cam;
		private System.Windows.Forms.Button btnRegisterLoitering4Cam;
		private System.Windows.Forms.Label lblAddedLoitering1Cam;
		private System.Windows.Forms.Button btnUnRegisterLoitering1Cam;
		private System.Windows.Forms.Button btnRegisterLoitering1Cam;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Button btnRegisterUdpLoiteringDemoCode;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox3;
	}
}
