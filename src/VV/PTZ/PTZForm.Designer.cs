namespace VV.PTZ
{
    partial class PTZForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTZForm));
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBoxTour = new System.Windows.Forms.CheckBox();
            this.panelCircle = new System.Windows.Forms.Panel();
            this.btnBasicLeft = new System.Windows.Forms.Button();
            this.btnBasicRight = new System.Windows.Forms.Button();
            this.buttonBasicRightUp = new System.Windows.Forms.Button();
            this.buttonBasicLeftDown = new System.Windows.Forms.Button();
            this.buttonBasicRightDown = new System.Windows.Forms.Button();
            this.btnBasicUp = new System.Windows.Forms.Button();
            this.btnBasicDown = new System.Windows.Forms.Button();
            this.buttonBasicLeftUp = new System.Windows.Forms.Button();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.btnBasicZoomIn = new System.Windows.Forms.Button();
            this.btnBasicZoomOut = new System.Windows.Forms.Button();
            this.buttonEnlarge = new System.Windows.Forms.Button();
            this.tabControlAdditonalInfo = new System.Windows.Forms.TabControl();
            this.tabPageProgPreset = new System.Windows.Forms.TabPage();
            this.btnProgramPreset = new System.Windows.Forms.Button();
            this.comboBoxAllProgramReset = new System.Windows.Forms.ComboBox();
            this.buttonProgramPresetStart = new System.Windows.Forms.Button();
            this.btnProgramPreset1 = new System.Windows.Forms.Button();
            this.btnProgramPreset2 = new System.Windows.Forms.Button();
            this.btnProgramPreset3 = new System.Windows.Forms.Button();
            this.btnProgramPreset4 = new System.Windows.Forms.Button();
            this.btnProgramPreset5 = new System.Windows.Forms.Button();
            this.btnProgramPreset6 = new System.Windows.Forms.Button();
            this.btnProgramPreset16 = new System.Windows.Forms.Button();
            this.btnProgramPreset7 = new System.Windows.Forms.Button();
            this.btnProgramPreset15 = new System.Windows.Forms.Button();
            this.btnProgramPreset8 = new System.Windows.Forms.Button();
            this.btnProgramPreset14 = new System.Windows.Forms.Button();
            this.btnProgramPreset9 = new System.Windows.Forms.Button();
            this.btnProgramPreset13 = new System.Windows.Forms.Button();
            this.btnProgramPreset10 = new System.Windows.Forms.Button();
            this.btnProgramPreset12 = new System.Windows.Forms.Button();
            this.btnProgramPreset11 = new System.Windows.Forms.Button();
            this.tabPagRecallPatrl = new System.Windows.Forms.TabPage();
            this.lblDwell = new System.Windows.Forms.Label();
            this.trackBarDewelLevel = new TrackBarControlWithStepCtrl.TrackBarControlWithStep(this.components);
            this.btnPatrol1 = new System.Windows.Forms.Button();
            this.btnStopPatrol = new System.Windows.Forms.Button();
            this.btnPatrol2 = new System.Windows.Forms.Button();
            this.btnPatrol4 = new System.Windows.Forms.Button();
            this.btnPatrol3 = new System.Windows.Forms.Button();
            this.tabPagEditPatrl = new System.Windows.Forms.TabPage();
            this.panelGarraRexEditPatrol = new System.Windows.Forms.Panel();
            this.panelJNKNEditPatrol = new System.Windows.Forms.Panel();
            this.btnJNPatrolSet = new System.Windows.Forms.Button();
            this.comboBoxJNPatrolIndex = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.buttonPatrolEdit5 = new System.Windows.Forms.Button();
            this.checkBoxPatrolEditDelete = new System.Windows.Forms.CheckBox();
            this.checkBoxPatrolEditAdd = new System.Windows.Forms.CheckBox();
            this.buttonPatrolEdit16 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit15 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit14 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit13 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit12 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit11 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit10 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit9 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit8 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit7 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit6 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit4 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit3 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit2 = new System.Windows.Forms.Button();
            this.buttonPatrolEdit1 = new System.Windows.Forms.Button();
            this.tabPageAdditionals = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBoxAux10 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBoxAux9 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxAux8 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxAux7 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxAux6 = new System.Windows.Forms.CheckBox();
            this.btnAux5 = new System.Windows.Forms.Button();
            this.btnAux4 = new System.Windows.Forms.Button();
            this.btnAux3 = new System.Windows.Forms.Button();
            this.btnAux2 = new System.Windows.Forms.Button();
            this.btnAux1 = new System.Windows.Forms.Button();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonWiper = new System.Windows.Forms.Button();
            this.buttonWasher = new System.Windows.Forms.Button();
            this.buttonCloseIris = new System.Windows.Forms.Button();
            this.buttonFocusNear = new System.Windows.Forms.Button();
            this.buttonFocusFar = new System.Windows.Forms.Button();
            this.buttonOpenIris = new System.Windows.Forms.Button();
            this.trackBarTiltSpeed = new System.Windows.Forms.TrackBar();
            this.trackBarPanSpeed = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxPreset = new System.Windows.Forms.GroupBox();
            this.btnRecallPreset = new System.Windows.Forms.Button();
            this.comboBoxAllRecallPreset = new System.Windows.Forms.ComboBox();
            this.btnPreset9 = new System.Windows.Forms.Button();
            this.btnPreset11 = new System.Windows.Forms.Button();
            this.btnPreset12 = new System.Windows.Forms.Button();
            this.btnPreset1 = new System.Windows.Forms.Button();
            this.btnPreset10 = new System.Windows.Forms.Button();
            this.btnPreset2 = new System.Windows.Forms.Button();
            this.btnPreset13 = new System.Windows.Forms.Button();
            this.btnPreset3 = new System.Windows.Forms.Button();
            this.btnPreset14 = new System.Windows.Forms.Button();
            this.btnPreset4 = new System.Windows.Forms.Button();
            this.btnPreset8 = new System.Windows.Forms.Button();
            this.btnPreset5 = new System.Windows.Forms.Button();
            this.btnPreset15 = new System.Windows.Forms.Button();
            this.btnPreset6 = new System.Windows.Forms.Button();
            this.btnPreset7 = new System.Windows.Forms.Button();
            this.btnPreset16 = new System.Windows.Forms.Button();
            this.settingsImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelCircle.SuspendLayout();
            this.tabControlAdditonalInfo.SuspendLayout();
            this.tabPageProgPreset.SuspendLayout();
            this.tabPagRecallPatrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDewelLevel)).BeginInit();
            this.tabPagEditPatrl.SuspendLayout();
            this.panelGarraRexEditPatrol.SuspendLayout();
            this.panelJNKNEditPatrol.SuspendLayout();
            this.tabPageAdditionals.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTiltSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPanSpeed)).BeginInit();
            this.groupBoxPreset.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelTitle, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panel6, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(872, 196);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.SystemColors.Info;
            this.panelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitle.Controls.Add(this.lblName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(872, 19);
            this.panelTitle.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(113, 16);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "SiteName - Cam1";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.checkBoxTour);
            this.panel6.Controls.Add(this.panelCircle);
            this.panel6.Controls.Add(this.checkBoxAuto);
            this.panel6.Controls.Add(this.btnBasicZoomIn);
            this.panel6.Controls.Add(this.btnBasicZoomOut);
            this.panel6.Controls.Add(this.buttonEnlarge);
            this.panel6.Controls.Add(this.tabControlAdditonalInfo);
            this.panel6.Controls.Add(this.groupBoxSettings);
            this.panel6.Controls.Add(this.groupBoxPreset);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 22);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(866, 171);
            this.panel6.TabIndex = 2;
            // 
            // checkBoxTour
            // 
            this.checkBoxTour.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxTour.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxTour.BackgroundImage")));
            this.checkBoxTour.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.checkBoxTour.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxTour.FlatAppearance.BorderSize = 0;
            this.checkBoxTour.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.checkBoxTour.Location = new System.Drawing.Point(112, 139);
            this.checkBoxTour.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxTour.Name = "checkBoxTour";
            this.checkBoxTour.Size = new System.Drawing.Size(30, 30);
            this.checkBoxTour.TabIndex = 53;
            this.checkBoxTour.UseVisualStyleBackColor = true;
            this.checkBoxTour.Click += new System.EventHandler(this.checkBoxTour_Click);
            // 
            // panelCircle
            // 
            this.panelCircle.BackColor = System.Drawing.Color.Transparent;
            this.panelCircle.BackgroundImage = global::VV.Properties.Resources.ptz_gb7;
            this.panelCircle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelCircle.Controls.Add(this.btnBasicLeft);
            this.panelCircle.Controls.Add(this.btnBasicRight);
            this.panelCircle.Controls.Add(this.buttonBasicRightUp);
            this.panelCircle.Controls.Add(this.buttonBasicLeftDown);
            this.panelCircle.Controls.Add(this.buttonBasicRightDown);
            this.panelCircle.Controls.Add(this.btnBasicUp);
            this.panelCircle.Controls.Add(this.btnBasicDown);
            this.panelCircle.Controls.Add(this.buttonBasicLeftUp);
            this.panelCircle.Location = new System.Drawing.Point(3, 3);
            this.panelCircle.Name = "panelCircle";
            this.panelCircle.Size = new System.Drawing.Size(139, 133);
            this.panelCircle.TabIndex = 52;
            // 
            // btnBasicLeft
            // 
            this.btnBasicLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBasicLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBasicLeft.FlatAppearance.BorderSize = 0;
            this.btnBasicLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBasicLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicLeft.Image = global::VV.Properties.Resources.leftNew;
            this.btnBasicLeft.Location = new System.Drawing.Point(0, 39);
            this.btnBasicLeft.Name = "btnBasicLeft";
            this.btnBasicLeft.Size = new System.Drawing.Size(55, 50);
            this.btnBasicLeft.TabIndex = 2;
            this.btnBasicLeft.UseVisualStyleBackColor = false;
            this.btnBasicLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.btnBasicLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // btnBasicRight
            // 
            this.btnBasicRight.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBasicRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBasicRight.FlatAppearance.BorderSize = 0;
            this.btnBasicRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBasicRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicRight.Image = global::VV.Properties.Resources.rightNew;
            this.btnBasicRight.Location = new System.Drawing.Point(80, 39);
            this.btnBasicRight.Name = "btnBasicRight";
            this.btnBasicRight.Size = new System.Drawing.Size(53, 47);
            this.btnBasicRight.TabIndex = 4;
            this.btnBasicRight.UseVisualStyleBackColor = false;
            this.btnBasicRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.btnBasicRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // buttonBasicRightUp
            // 
            this.buttonBasicRightUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonBasicRightUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBasicRightUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBasicRightUp.FlatAppearance.BorderSize = 0;
            this.buttonBasicRightUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buttonBasicRightUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBasicRightUp.Image = global::VV.Properties.Resources.point_1_;
            this.buttonBasicRightUp.Location = new System.Drawing.Point(92, 3);
            this.buttonBasicRightUp.Name = "buttonBasicRightUp";
            this.buttonBasicRightUp.Size = new System.Drawing.Size(38, 38);
            this.buttonBasicRightUp.TabIndex = 53;
            this.buttonBasicRightUp.UseVisualStyleBackColor = false;
            this.buttonBasicRightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.buttonBasicRightUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // buttonBasicLeftDown
            // 
            this.buttonBasicLeftDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonBasicLeftDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBasicLeftDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBasicLeftDown.FlatAppearance.BorderSize = 0;
            this.buttonBasicLeftDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buttonBasicLeftDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBasicLeftDown.Image = global::VV.Properties.Resources.point_1_;
            this.buttonBasicLeftDown.Location = new System.Drawing.Point(6, 92);
            this.buttonBasicLeftDown.Name = "buttonBasicLeftDown";
            this.buttonBasicLeftDown.Size = new System.Drawing.Size(38, 38);
            this.buttonBasicLeftDown.TabIndex = 56;
            this.buttonBasicLeftDown.UseVisualStyleBackColor = false;
            this.buttonBasicLeftDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.buttonBasicLeftDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // buttonBasicRightDown
            // 
            this.buttonBasicRightDown.BackColor = System.Drawing.Color.Transparent;
            this.buttonBasicRightDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBasicRightDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBasicRightDown.FlatAppearance.BorderSize = 0;
            this.buttonBasicRightDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buttonBasicRightDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBasicRightDown.Image = global::VV.Properties.Resources.point_1_;
            this.buttonBasicRightDown.Location = new System.Drawing.Point(92, 92);
            this.buttonBasicRightDown.Name = "buttonBasicRightDown";
            this.buttonBasicRightDown.Size = new System.Drawing.Size(38, 38);
            this.buttonBasicRightDown.TabIndex = 55;
            this.buttonBasicRightDown.UseVisualStyleBackColor = false;
            this.buttonBasicRightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.buttonBasicRightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // btnBasicUp
            // 
            this.btnBasicUp.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBasicUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBasicUp.FlatAppearance.BorderSize = 0;
            this.btnBasicUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBasicUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicUp.Image = global::VV.Properties.Resources.upNew;
            this.btnBasicUp.Location = new System.Drawing.Point(42, -1);
            this.btnBasicUp.Name = "btnBasicUp";
            this.btnBasicUp.Size = new System.Drawing.Size(50, 55);
            this.btnBasicUp.TabIndex = 1;
            this.btnBasicUp.UseVisualStyleBackColor = false;
            this.btnBasicUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.btnBasicUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // btnBasicDown
            // 
            this.btnBasicDown.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBasicDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBasicDown.FlatAppearance.BorderSize = 0;
            this.btnBasicDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBasicDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicDown.Image = global::VV.Properties.Resources.downNew;
            this.btnBasicDown.Location = new System.Drawing.Point(42, 75);
            this.btnBasicDown.Name = "btnBasicDown";
            this.btnBasicDown.Size = new System.Drawing.Size(50, 55);
            this.btnBasicDown.TabIndex = 3;
            this.btnBasicDown.UseVisualStyleBackColor = false;
            this.btnBasicDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.btnBasicDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // buttonBasicLeftUp
            // 
            this.buttonBasicLeftUp.BackColor = System.Drawing.Color.Transparent;
            this.buttonBasicLeftUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBasicLeftUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBasicLeftUp.FlatAppearance.BorderSize = 0;
            this.buttonBasicLeftUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.buttonBasicLeftUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBasicLeftUp.Image = global::VV.Properties.Resources.point_1_;
            this.buttonBasicLeftUp.Location = new System.Drawing.Point(6, 3);
            this.buttonBasicLeftUp.Name = "buttonBasicLeftUp";
            this.buttonBasicLeftUp.Size = new System.Drawing.Size(38, 38);
            this.buttonBasicLeftUp.TabIndex = 54;
            this.buttonBasicLeftUp.UseVisualStyleBackColor = false;
            this.buttonBasicLeftUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseDown);
            this.buttonBasicLeftUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBasicLeftUp_MouseUp);
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAuto.BackgroundImage = global::VV.Properties.Resources._1329365818_applixware_Red;
            this.checkBoxAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.checkBoxAuto.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxAuto.FlatAppearance.BorderSize = 0;
            this.checkBoxAuto.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.checkBoxAuto.Location = new System.Drawing.Point(79, 139);
            this.checkBoxAuto.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(30, 30);
            this.checkBoxAuto.TabIndex = 51;
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.Click += new System.EventHandler(this.checkBoxAuto_Click);
            // 
            // btnBasicZoomIn
            // 
            this.btnBasicZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicZoomIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBasicZoomIn.BackgroundImage")));
            this.btnBasicZoomIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBasicZoomIn.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBasicZoomIn.FlatAppearance.BorderSize = 0;
            this.btnBasicZoomIn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBasicZoomIn.Location = new System.Drawing.Point(9, 139);
            this.btnBasicZoomIn.Name = "btnBasicZoomIn";
            this.btnBasicZoomIn.Size = new System.Drawing.Size(30, 30);
            this.btnBasicZoomIn.TabIndex = 5;
            this.btnBasicZoomIn.UseVisualStyleBackColor = false;
            this.btnBasicZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBasicZoomIn_MouseDown);
            this.btnBasicZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBasicZoomIn_MouseUp);
            // 
            // btnBasicZoomOut
            // 
            this.btnBasicZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicZoomOut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBasicZoomOut.BackgroundImage")));
            this.btnBasicZoomOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBasicZoomOut.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBasicZoomOut.FlatAppearance.BorderSize = 0;
            this.btnBasicZoomOut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnBasicZoomOut.Location = new System.Drawing.Point(45, 139);
            this.btnBasicZoomOut.Name = "btnBasicZoomOut";
            this.btnBasicZoomOut.Size = new System.Drawing.Size(30, 30);
            this.btnBasicZoomOut.TabIndex = 6;
            this.btnBasicZoomOut.UseVisualStyleBackColor = false;
            this.btnBasicZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBasicZoomOut_MouseDown);
            this.btnBasicZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBasicZoomOut_MouseUp);
            // 
            // buttonEnlarge
            // 
            this.buttonEnlarge.BackgroundImage = global::VV.Properties.Resources.plus;
            this.buttonEnlarge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonEnlarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEnlarge.Location = new System.Drawing.Point(325, 139);
            this.buttonEnlarge.Name = "buttonEnlarge";
            this.buttonEnlarge.Size = new System.Drawing.Size(30, 30);
            this.buttonEnlarge.TabIndex = 44;
            this.buttonEnlarge.UseVisualStyleBackColor = true;
            this.buttonEnlarge.Click += new System.EventHandler(this.buttonEnlarge_Click);
            // 
            // tabControlAdditonalInfo
            // 
            this.tabControlAdditonalInfo.Controls.Add(this.tabPageProgPreset);
            this.tabControlAdditonalInfo.Controls.Add(this.tabPagRecallPatrl);
            this.tabControlAdditonalInfo.Controls.Add(this.tabPagEditPatrl);
            this.tabControlAdditonalInfo.Controls.Add(this.tabPageAdditionals);
            this.tabControlAdditonalInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlAdditonalInfo.Location = new System.Drawing.Point(508, 6);
            this.tabControlAdditonalInfo.Name = "tabControlAdditonalInfo";
            this.tabControlAdditonalInfo.SelectedIndex = 0;
            this.tabControlAdditonalInfo.Size = new System.Drawing.Size(359, 162);
            this.tabControlAdditonalInfo.TabIndex = 45;
            // 
            // tabPageProgPreset
            // 
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset);
            this.tabPageProgPreset.Controls.Add(this.comboBoxAllProgramReset);
            this.tabPageProgPreset.Controls.Add(this.buttonProgramPresetStart);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset1);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset2);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset3);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset4);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset5);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset6);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset16);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset7);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset15);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset8);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset14);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset9);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset13);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset10);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset12);
            this.tabPageProgPreset.Controls.Add(this.btnProgramPreset11);
            this.tabPageProgPreset.Location = new System.Drawing.Point(4, 24);
            this.tabPageProgPreset.Name = "tabPageProgPreset";
            this.tabPageProgPreset.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProgPreset.Size = new System.Drawing.Size(351, 134);
            this.tabPageProgPreset.TabIndex = 0;
            this.tabPageProgPreset.Text = "Program preset";
            this.tabPageProgPreset.UseVisualStyleBackColor = true;
            // 
            // btnProgramPreset
            // 
            this.btnProgramPreset.Enabled = false;
            this.btnProgramPreset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset.Location = new System.Drawing.Point(236, 33);
            this.btnProgramPreset.Margin = new System.Windows.Forms.Padding(1);
            this.btnProgramPreset.Name = "btnProgramPreset";
            this.btnProgramPreset.Size = new System.Drawing.Size(37, 32);
            this.btnProgramPreset.TabIndex = 50;
            this.btnProgramPreset.Text = "Set";
            this.btnProgramPreset.UseVisualStyleBackColor = true;
            this.btnProgramPreset.Click += new System.EventHandler(this.btnProgramPreset_Click);
            // 
            // comboBoxAllProgramReset
            // 
            this.comboBoxAllProgramReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAllProgramReset.Enabled = false;
            this.comboBoxAllProgramReset.FormattingEnabled = true;
            this.comboBoxAllProgramReset.Location = new System.Drawing.Point(207, 6);
            this.comboBoxAllProgramReset.Name = "comboBoxAllProgramReset";
            this.comboBoxAllProgramReset.Size = new System.Drawing.Size(66, 23);
            this.comboBoxAllProgramReset.TabIndex = 49;
            // 
            // buttonProgramPresetStart
            // 
            this.buttonProgramPresetStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonProgramPresetStart.Location = new System.Drawing.Point(3, 6);
            this.buttonProgramPresetStart.Name = "buttonProgramPresetStart";
            this.buttonProgramPresetStart.Size = new System.Drawing.Size(66, 30);
            this.buttonProgramPresetStart.TabIndex = 48;
            this.buttonProgramPresetStart.Text = "Program";
            this.buttonProgramPresetStart.UseVisualStyleBackColor = true;
            this.buttonProgramPresetStart.Click += new System.EventHandler(this.buttonProgramPresetStart_Click);
            // 
            // btnProgramPreset1
            // 
            this.btnProgramPreset1.Enabled = false;
            this.btnProgramPreset1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset1.Location = new System.Drawing.Point(72, 6);
            this.btnProgramPreset1.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset1.Name = "btnProgramPreset1";
            this.btnProgramPreset1.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset1.TabIndex = 32;
            this.btnProgramPreset1.Text = "1";
            this.btnProgramPreset1.UseVisualStyleBackColor = true;
            this.btnProgramPreset1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset2
            // 
            this.btnProgramPreset2.Enabled = false;
            this.btnProgramPreset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset2.Location = new System.Drawing.Point(106, 6);
            this.btnProgramPreset2.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset2.Name = "btnProgramPreset2";
            this.btnProgramPreset2.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset2.TabIndex = 33;
            this.btnProgramPreset2.Text = "2";
            this.btnProgramPreset2.UseVisualStyleBackColor = true;
            this.btnProgramPreset2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset3
            // 
            this.btnProgramPreset3.Enabled = false;
            this.btnProgramPreset3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset3.Location = new System.Drawing.Point(140, 6);
            this.btnProgramPreset3.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset3.Name = "btnProgramPreset3";
            this.btnProgramPreset3.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset3.TabIndex = 34;
            this.btnProgramPreset3.Text = "3";
            this.btnProgramPreset3.UseVisualStyleBackColor = true;
            this.btnProgramPreset3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset4
            // 
            this.btnProgramPreset4.Enabled = false;
            this.btnProgramPreset4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset4.Location = new System.Drawing.Point(174, 6);
            this.btnProgramPreset4.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset4.Name = "btnProgramPreset4";
            this.btnProgramPreset4.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset4.TabIndex = 35;
            this.btnProgramPreset4.Text = "4";
            this.btnProgramPreset4.UseVisualStyleBackColor = true;
            this.btnProgramPreset4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset5
            // 
            this.btnProgramPreset5.Enabled = false;
            this.btnProgramPreset5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset5.Location = new System.Drawing.Point(72, 38);
            this.btnProgramPreset5.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset5.Name = "btnProgramPreset5";
            this.btnProgramPreset5.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset5.TabIndex = 36;
            this.btnProgramPreset5.Text = "5";
            this.btnProgramPreset5.UseVisualStyleBackColor = true;
            this.btnProgramPreset5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset6
            // 
            this.btnProgramPreset6.Enabled = false;
            this.btnProgramPreset6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset6.Location = new System.Drawing.Point(106, 38);
            this.btnProgramPreset6.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset6.Name = "btnProgramPreset6";
            this.btnProgramPreset6.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset6.TabIndex = 37;
            this.btnProgramPreset6.Text = "6";
            this.btnProgramPreset6.UseVisualStyleBackColor = true;
            this.btnProgramPreset6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset16
            // 
            this.btnProgramPreset16.Enabled = false;
            this.btnProgramPreset16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset16.Location = new System.Drawing.Point(174, 102);
            this.btnProgramPreset16.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset16.Name = "btnProgramPreset16";
            this.btnProgramPreset16.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset16.TabIndex = 47;
            this.btnProgramPreset16.Text = "16";
            this.btnProgramPreset16.UseVisualStyleBackColor = true;
            this.btnProgramPreset16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset7
            // 
            this.btnProgramPreset7.Enabled = false;
            this.btnProgramPreset7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset7.Location = new System.Drawing.Point(140, 38);
            this.btnProgramPreset7.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset7.Name = "btnProgramPreset7";
            this.btnProgramPreset7.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset7.TabIndex = 38;
            this.btnProgramPreset7.Text = "7";
            this.btnProgramPreset7.UseVisualStyleBackColor = true;
            this.btnProgramPreset7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset15
            // 
            this.btnProgramPreset15.Enabled = false;
            this.btnProgramPreset15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset15.Location = new System.Drawing.Point(140, 102);
            this.btnProgramPreset15.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset15.Name = "btnProgramPreset15";
            this.btnProgramPreset15.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset15.TabIndex = 46;
            this.btnProgramPreset15.Text = "15";
            this.btnProgramPreset15.UseVisualStyleBackColor = true;
            this.btnProgramPreset15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset8
            // 
            this.btnProgramPreset8.Enabled = false;
            this.btnProgramPreset8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset8.Location = new System.Drawing.Point(174, 38);
            this.btnProgramPreset8.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset8.Name = "btnProgramPreset8";
            this.btnProgramPreset8.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset8.TabIndex = 39;
            this.btnProgramPreset8.Text = "8";
            this.btnProgramPreset8.UseVisualStyleBackColor = true;
            this.btnProgramPreset8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset14
            // 
            this.btnProgramPreset14.Enabled = false;
            this.btnProgramPreset14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset14.Location = new System.Drawing.Point(106, 102);
            this.btnProgramPreset14.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset14.Name = "btnProgramPreset14";
            this.btnProgramPreset14.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset14.TabIndex = 45;
            this.btnProgramPreset14.Text = "14";
            this.btnProgramPreset14.UseVisualStyleBackColor = true;
            this.btnProgramPreset14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset9
            // 
            this.btnProgramPreset9.Enabled = false;
            this.btnProgramPreset9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset9.Location = new System.Drawing.Point(72, 70);
            this.btnProgramPreset9.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset9.Name = "btnProgramPreset9";
            this.btnProgramPreset9.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset9.TabIndex = 40;
            this.btnProgramPreset9.Text = "9";
            this.btnProgramPreset9.UseVisualStyleBackColor = true;
            this.btnProgramPreset9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset13
            // 
            this.btnProgramPreset13.Enabled = false;
            this.btnProgramPreset13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset13.Location = new System.Drawing.Point(72, 102);
            this.btnProgramPreset13.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset13.Name = "btnProgramPreset13";
            this.btnProgramPreset13.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset13.TabIndex = 44;
            this.btnProgramPreset13.Text = "13";
            this.btnProgramPreset13.UseVisualStyleBackColor = true;
            this.btnProgramPreset13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset10
            // 
            this.btnProgramPreset10.Enabled = false;
            this.btnProgramPreset10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset10.Location = new System.Drawing.Point(106, 70);
            this.btnProgramPreset10.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset10.Name = "btnProgramPreset10";
            this.btnProgramPreset10.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset10.TabIndex = 41;
            this.btnProgramPreset10.Text = "10";
            this.btnProgramPreset10.UseVisualStyleBackColor = true;
            this.btnProgramPreset10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset12
            // 
            this.btnProgramPreset12.Enabled = false;
            this.btnProgramPreset12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset12.Location = new System.Drawing.Point(174, 70);
            this.btnProgramPreset12.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset12.Name = "btnProgramPreset12";
            this.btnProgramPreset12.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset12.TabIndex = 43;
            this.btnProgramPreset12.Text = "12";
            this.btnProgramPreset12.UseVisualStyleBackColor = true;
            this.btnProgramPreset12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // btnProgramPreset11
            // 
            this.btnProgramPreset11.Enabled = false;
            this.btnProgramPreset11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProgramPreset11.Location = new System.Drawing.Point(140, 70);
            this.btnProgramPreset11.Margin = new System.Windows.Forms.Padding(0);
            this.btnProgramPreset11.Name = "btnProgramPreset11";
            this.btnProgramPreset11.Size = new System.Drawing.Size(30, 30);
            this.btnProgramPreset11.TabIndex = 42;
            this.btnProgramPreset11.Text = "11";
            this.btnProgramPreset11.UseVisualStyleBackColor = true;
            this.btnProgramPreset11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnProgramPreset1_MouseDown);
            // 
            // tabPagRecallPatrl
            // 
            this.tabPagRecallPatrl.Controls.Add(this.lblDwell);
            this.tabPagRecallPatrl.Controls.Add(this.trackBarDewelLevel);
            this.tabPagRecallPatrl.Controls.Add(this.btnPatrol1);
            this.tabPagRecallPatrl.Controls.Add(this.btnStopPatrol);
            this.tabPagRecallPatrl.Controls.Add(this.btnPatrol2);
            this.tabPagRecallPatrl.Controls.Add(this.btnPatrol4);
            this.tabPagRecallPatrl.Controls.Add(this.btnPatrol3);
            this.tabPagRecallPatrl.Location = new System.Drawing.Point(4, 24);
            this.tabPagRecallPatrl.Name = "tabPagRecallPatrl";
            this.tabPagRecallPatrl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagRecallPatrl.Size = new System.Drawing.Size(351, 134);
            this.tabPagRecallPatrl.TabIndex = 1;
            this.tabPagRecallPatrl.Text = "Recall patrol";
            this.tabPagRecallPatrl.UseVisualStyleBackColor = true;
            // 
            // lblDwell
            // 
            this.lblDwell.AutoSize = true;
            this.lblDwell.Location = new System.Drawing.Point(34, 92);
            this.lblDwell.Name = "lblDwell";
            this.lblDwell.Size = new System.Drawing.Size(68, 15);
            this.lblDwell.TabIndex = 42;
            this.lblDwell.Text = "Dwell time:";
            // 
            // trackBarDewelLevel
            // 
            this.trackBarDewelLevel.BackColor = System.Drawing.Color.White;
            this.trackBarDewelLevel.Location = new System.Drawing.Point(108, 92);
            this.trackBarDewelLevel.Maximum = 4;
            this.trackBarDewelLevel.Name = "trackBarDewelLevel";
            this.trackBarDewelLevel.Size = new System.Drawing.Size(147, 45);
            this.trackBarDewelLevel.Step = 1;
            this.trackBarDewelLevel.TabIndex = 41;
            this.trackBarDewelLevel.Value = 2;
            this.trackBarDewelLevel.ValueChanged += new System.EventHandler(this.trackBarDewelLevel_ValueChanged);
            // 
            // btnPatrol1
            // 
            this.btnPatrol1.Location = new System.Drawing.Point(18, 5);
            this.btnPatrol1.Name = "btnPatrol1";
            this.btnPatrol1.Size = new System.Drawing.Size(75, 41);
            this.btnPatrol1.TabIndex = 5;
            this.btnPatrol1.Text = "Patrol 1";
            this.btnPatrol1.UseVisualStyleBackColor = true;
            this.btnPatrol1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPatrol1_MouseUp);
            // 
            // btnStopPatrol
            // 
            this.btnStopPatrol.Location = new System.Drawing.Point(18, 52);
            this.btnStopPatrol.Name = "btnStopPatrol";
            this.btnStopPatrol.Size = new System.Drawing.Size(318, 34);
            this.btnStopPatrol.TabIndex = 9;
            this.btnStopPatrol.Text = "Stop patrol";
            this.btnStopPatrol.UseVisualStyleBackColor = true;
            this.btnStopPatrol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnStopPatrol_MouseUp);
            // 
            // btnPatrol2
            // 
            this.btnPatrol2.Location = new System.Drawing.Point(99, 5);
            this.btnPatrol2.Name = "btnPatrol2";
            this.btnPatrol2.Size = new System.Drawing.Size(75, 41);
            this.btnPatrol2.TabIndex = 6;
            this.btnPatrol2.Text = "Patrol 2";
            this.btnPatrol2.UseVisualStyleBackColor = true;
            this.btnPatrol2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPatrol1_MouseUp);
            // 
            // btnPatrol4
            // 
            this.btnPatrol4.Location = new System.Drawing.Point(261, 6);
            this.btnPatrol4.Name = "btnPatrol4";
            this.btnPatrol4.Size = new System.Drawing.Size(75, 41);
            this.btnPatrol4.TabIndex = 8;
            this.btnPatrol4.Text = "Patrol 4";
            this.btnPatrol4.UseVisualStyleBackColor = true;
            this.btnPatrol4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPatrol1_MouseUp);
            // 
            // btnPatrol3
            // 
            this.btnPatrol3.Location = new System.Drawing.Point(180, 5);
            this.btnPatrol3.Name = "btnPatrol3";
            this.btnPatrol3.Size = new System.Drawing.Size(75, 41);
            this.btnPatrol3.TabIndex = 7;
            this.btnPatrol3.Text = "Patrol 3";
            this.btnPatrol3.UseVisualStyleBackColor = true;
            this.btnPatrol3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPatrol1_MouseUp);
            // 
            // tabPagEditPatrl
            // 
            this.tabPagEditPatrl.Controls.Add(this.panelGarraRexEditPatrol);
            this.tabPagEditPatrl.Location = new System.Drawing.Point(4, 24);
            this.tabPagEditPatrl.Name = "tabPagEditPatrl";
            this.tabPagEditPatrl.Size = new System.Drawing.Size(351, 134);
            this.tabPagEditPatrl.TabIndex = 2;
            this.tabPagEditPatrl.Text = "Edit patrol";
            this.tabPagEditPatrl.UseVisualStyleBackColor = true;
            // 
            // panelGarraRexEditPatrol
            // 
            this.panelGarraRexEditPatrol.Controls.Add(this.panelJNKNEditPatrol);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit5);
            this.panelGarraRexEditPatrol.Controls.Add(this.checkBoxPatrolEditDelete);
            this.panelGarraRexEditPatrol.Controls.Add(this.checkBoxPatrolEditAdd);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit16);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit15);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit14);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit13);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit12);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit11);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit10);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit9);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit8);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit7);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit6);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit4);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit3);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit2);
            this.panelGarraRexEditPatrol.Controls.Add(this.buttonPatrolEdit1);
            this.panelGarraRexEditPatrol.Location = new System.Drawing.Point(3, 6);
            this.panelGarraRexEditPatrol.Name = "panelGarraRexEditPatrol";
            this.panelGarraRexEditPatrol.Size = new System.Drawing.Size(473, 128);
            this.panelGarraRexEditPatrol.TabIndex = 37;
            // 
            // panelJNKNEditPatrol
            // 
            this.panelJNKNEditPatrol.Controls.Add(this.btnJNPatrolSet);
            this.panelJNKNEditPatrol.Controls.Add(this.comboBoxJNPatrolIndex);
            this.panelJNKNEditPatrol.Controls.Add(this.label12);
            this.panelJNKNEditPatrol.Location = new System.Drawing.Point(6, 10);
            this.panelJNKNEditPatrol.Name = "panelJNKNEditPatrol";
            this.panelJNKNEditPatrol.Size = new System.Drawing.Size(342, 108);
            this.panelJNKNEditPatrol.TabIndex = 38;
            // 
            // btnJNPatrolSet
            // 
            this.btnJNPatrolSet.Location = new System.Drawing.Point(166, 45);
            this.btnJNPatrolSet.Name = "btnJNPatrolSet";
            this.btnJNPatrolSet.Size = new System.Drawing.Size(68, 28);
            this.btnJNPatrolSet.TabIndex = 2;
            this.btnJNPatrolSet.Text = "Set";
            this.btnJNPatrolSet.UseVisualStyleBackColor = true;
            this.btnJNPatrolSet.Click += new System.EventHandler(this.btnJNPatrolSet_Click);
            // 
            // comboBoxJNPatrolIndex
            // 
            this.comboBoxJNPatrolIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJNPatrolIndex.FormattingEnabled = true;
            this.comboBoxJNPatrolIndex.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxJNPatrolIndex.Location = new System.Drawing.Point(87, 17);
            this.comboBoxJNPatrolIndex.Name = "comboBoxJNPatrolIndex";
            this.comboBoxJNPatrolIndex.Size = new System.Drawing.Size(147, 23);
            this.comboBoxJNPatrolIndex.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Patrol index:";
            // 
            // buttonPatrolEdit5
            // 
            this.buttonPatrolEdit5.Enabled = false;
            this.buttonPatrolEdit5.Location = new System.Drawing.Point(170, 32);
            this.buttonPatrolEdit5.Name = "buttonPatrolEdit5";
            this.buttonPatrolEdit5.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit5.TabIndex = 23;
            this.buttonPatrolEdit5.Text = "5";
            this.buttonPatrolEdit5.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit5.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // checkBoxPatrolEditDelete
            // 
            this.checkBoxPatrolEditDelete.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxPatrolEditDelete.AutoSize = true;
            this.checkBoxPatrolEditDelete.Location = new System.Drawing.Point(52, 1);
            this.checkBoxPatrolEditDelete.Name = "checkBoxPatrolEditDelete";
            this.checkBoxPatrolEditDelete.Size = new System.Drawing.Size(53, 25);
            this.checkBoxPatrolEditDelete.TabIndex = 36;
            this.checkBoxPatrolEditDelete.Text = "Delete";
            this.checkBoxPatrolEditDelete.UseVisualStyleBackColor = true;
            this.checkBoxPatrolEditDelete.CheckedChanged += new System.EventHandler(this.checkBoxPatrolEditDelete_CheckedChanged);
            // 
            // checkBoxPatrolEditAdd
            // 
            this.checkBoxPatrolEditAdd.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxPatrolEditAdd.AutoSize = true;
            this.checkBoxPatrolEditAdd.Location = new System.Drawing.Point(5, 1);
            this.checkBoxPatrolEditAdd.Name = "checkBoxPatrolEditAdd";
            this.checkBoxPatrolEditAdd.Size = new System.Drawing.Size(38, 25);
            this.checkBoxPatrolEditAdd.TabIndex = 35;
            this.checkBoxPatrolEditAdd.Text = "Add";
            this.checkBoxPatrolEditAdd.UseVisualStyleBackColor = true;
            this.checkBoxPatrolEditAdd.CheckedChanged += new System.EventHandler(this.checkBoxPatrolEditAdd_CheckedChanged);
            // 
            // buttonPatrolEdit16
            // 
            this.buttonPatrolEdit16.Enabled = false;
            this.buttonPatrolEdit16.Location = new System.Drawing.Point(293, 68);
            this.buttonPatrolEdit16.Name = "buttonPatrolEdit16";
            this.buttonPatrolEdit16.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit16.TabIndex = 34;
            this.buttonPatrolEdit16.Text = "16";
            this.buttonPatrolEdit16.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit16.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit15
            // 
            this.buttonPatrolEdit15.Enabled = false;
            this.buttonPatrolEdit15.Location = new System.Drawing.Point(252, 68);
            this.buttonPatrolEdit15.Name = "buttonPatrolEdit15";
            this.buttonPatrolEdit15.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit15.TabIndex = 33;
            this.buttonPatrolEdit15.Text = "15";
            this.buttonPatrolEdit15.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit15.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit14
            // 
            this.buttonPatrolEdit14.Enabled = false;
            this.buttonPatrolEdit14.Location = new System.Drawing.Point(211, 68);
            this.buttonPatrolEdit14.Name = "buttonPatrolEdit14";
            this.buttonPatrolEdit14.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit14.TabIndex = 32;
            this.buttonPatrolEdit14.Text = "14";
            this.buttonPatrolEdit14.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit14.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit13
            // 
            this.buttonPatrolEdit13.Enabled = false;
            this.buttonPatrolEdit13.Location = new System.Drawing.Point(170, 68);
            this.buttonPatrolEdit13.Name = "buttonPatrolEdit13";
            this.buttonPatrolEdit13.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit13.TabIndex = 31;
            this.buttonPatrolEdit13.Text = "13";
            this.buttonPatrolEdit13.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit13.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit12
            // 
            this.buttonPatrolEdit12.Enabled = false;
            this.buttonPatrolEdit12.Location = new System.Drawing.Point(129, 68);
            this.buttonPatrolEdit12.Name = "buttonPatrolEdit12";
            this.buttonPatrolEdit12.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit12.TabIndex = 30;
            this.buttonPatrolEdit12.Text = "12";
            this.buttonPatrolEdit12.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit12.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit11
            // 
            this.buttonPatrolEdit11.Enabled = false;
            this.buttonPatrolEdit11.Location = new System.Drawing.Point(88, 68);
            this.buttonPatrolEdit11.Name = "buttonPatrolEdit11";
            this.buttonPatrolEdit11.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit11.TabIndex = 29;
            this.buttonPatrolEdit11.Text = "11";
            this.buttonPatrolEdit11.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit11.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit10
            // 
            this.buttonPatrolEdit10.Enabled = false;
            this.buttonPatrolEdit10.Location = new System.Drawing.Point(47, 68);
            this.buttonPatrolEdit10.Name = "buttonPatrolEdit10";
            this.buttonPatrolEdit10.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit10.TabIndex = 28;
            this.buttonPatrolEdit10.Text = "10";
            this.buttonPatrolEdit10.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit10.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit9
            // 
            this.buttonPatrolEdit9.Enabled = false;
            this.buttonPatrolEdit9.Location = new System.Drawing.Point(6, 68);
            this.buttonPatrolEdit9.Name = "buttonPatrolEdit9";
            this.buttonPatrolEdit9.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit9.TabIndex = 27;
            this.buttonPatrolEdit9.Text = "9";
            this.buttonPatrolEdit9.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit9.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit8
            // 
            this.buttonPatrolEdit8.Enabled = false;
            this.buttonPatrolEdit8.Location = new System.Drawing.Point(293, 32);
            this.buttonPatrolEdit8.Name = "buttonPatrolEdit8";
            this.buttonPatrolEdit8.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit8.TabIndex = 26;
            this.buttonPatrolEdit8.Text = "8";
            this.buttonPatrolEdit8.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit8.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit7
            // 
            this.buttonPatrolEdit7.Enabled = false;
            this.buttonPatrolEdit7.Location = new System.Drawing.Point(252, 32);
            this.buttonPatrolEdit7.Name = "buttonPatrolEdit7";
            this.buttonPatrolEdit7.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit7.TabIndex = 25;
            this.buttonPatrolEdit7.Text = "7";
            this.buttonPatrolEdit7.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit7.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit6
            // 
            this.buttonPatrolEdit6.Enabled = false;
            this.buttonPatrolEdit6.Location = new System.Drawing.Point(211, 32);
            this.buttonPatrolEdit6.Name = "buttonPatrolEdit6";
            this.buttonPatrolEdit6.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit6.TabIndex = 24;
            this.buttonPatrolEdit6.Text = "6";
            this.buttonPatrolEdit6.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit6.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit4
            // 
            this.buttonPatrolEdit4.Enabled = false;
            this.buttonPatrolEdit4.Location = new System.Drawing.Point(129, 32);
            this.buttonPatrolEdit4.Name = "buttonPatrolEdit4";
            this.buttonPatrolEdit4.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit4.TabIndex = 22;
            this.buttonPatrolEdit4.Text = "4";
            this.buttonPatrolEdit4.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit4.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit3
            // 
            this.buttonPatrolEdit3.Enabled = false;
            this.buttonPatrolEdit3.Location = new System.Drawing.Point(88, 32);
            this.buttonPatrolEdit3.Name = "buttonPatrolEdit3";
            this.buttonPatrolEdit3.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit3.TabIndex = 21;
            this.buttonPatrolEdit3.Text = "3";
            this.buttonPatrolEdit3.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit3.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit2
            // 
            this.buttonPatrolEdit2.Enabled = false;
            this.buttonPatrolEdit2.Location = new System.Drawing.Point(47, 32);
            this.buttonPatrolEdit2.Name = "buttonPatrolEdit2";
            this.buttonPatrolEdit2.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit2.TabIndex = 20;
            this.buttonPatrolEdit2.Text = "2";
            this.buttonPatrolEdit2.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit2.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // buttonPatrolEdit1
            // 
            this.buttonPatrolEdit1.Enabled = false;
            this.buttonPatrolEdit1.Location = new System.Drawing.Point(6, 32);
            this.buttonPatrolEdit1.Name = "buttonPatrolEdit1";
            this.buttonPatrolEdit1.Size = new System.Drawing.Size(30, 30);
            this.buttonPatrolEdit1.TabIndex = 19;
            this.buttonPatrolEdit1.Text = "1";
            this.buttonPatrolEdit1.UseVisualStyleBackColor = true;
            this.buttonPatrolEdit1.Click += new System.EventHandler(this.buttonPatrolEdit1_Click);
            // 
            // tabPageAdditionals
            // 
            this.tabPageAdditionals.Controls.Add(this.panel5);
            this.tabPageAdditionals.Controls.Add(this.panel4);
            this.tabPageAdditionals.Controls.Add(this.panel3);
            this.tabPageAdditionals.Controls.Add(this.panel2);
            this.tabPageAdditionals.Controls.Add(this.panel1);
            this.tabPageAdditionals.Controls.Add(this.btnAux5);
            this.tabPageAdditionals.Controls.Add(this.btnAux4);
            this.tabPageAdditionals.Controls.Add(this.btnAux3);
            this.tabPageAdditionals.Controls.Add(this.btnAux2);
            this.tabPageAdditionals.Controls.Add(this.btnAux1);
            this.tabPageAdditionals.Location = new System.Drawing.Point(4, 24);
            this.tabPageAdditionals.Name = "tabPageAdditionals";
            this.tabPageAdditionals.Size = new System.Drawing.Size(351, 134);
            this.tabPageAdditionals.TabIndex = 3;
            this.tabPageAdditionals.Text = "Additional";
            this.tabPageAdditionals.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.checkBoxAux10);
            this.panel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel5.Location = new System.Drawing.Point(283, 61);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(64, 50);
            this.panel5.TabIndex = 22;
            // 
            // checkBoxAux10
            // 
            this.checkBoxAux10.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAux10.AutoSize = true;
            this.checkBoxAux10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAux10.Enabled = false;
            this.checkBoxAux10.Location = new System.Drawing.Point(0, 0);
            this.checkBoxAux10.Name = "checkBoxAux10";
            this.checkBoxAux10.Size = new System.Drawing.Size(64, 50);
            this.checkBoxAux10.TabIndex = 11;
            this.checkBoxAux10.Text = "A10";
            this.checkBoxAux10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAux10.UseVisualStyleBackColor = true;
            this.checkBoxAux10.CheckedChanged += new System.EventHandler(this.checkBoxAux6_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBoxAux9);
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(213, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(64, 50);
            this.panel4.TabIndex = 23;
            // 
            // checkBoxAux9
            // 
            this.checkBoxAux9.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAux9.AutoSize = true;
            this.checkBoxAux9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAux9.Enabled = false;
            this.checkBoxAux9.Location = new System.Drawing.Point(0, 0);
            this.checkBoxAux9.Name = "checkBoxAux9";
            this.checkBoxAux9.Size = new System.Drawing.Size(64, 50);
            this.checkBoxAux9.TabIndex = 11;
            this.checkBoxAux9.Text = "A9";
            this.checkBoxAux9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAux9.UseVisualStyleBackColor = true;
            this.checkBoxAux9.CheckedChanged += new System.EventHandler(this.checkBoxAux6_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkBoxAux8);
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel3.Location = new System.Drawing.Point(143, 59);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(64, 50);
            this.panel3.TabIndex = 24;
            // 
            // checkBoxAux8
            // 
            this.checkBoxAux8.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAux8.AutoSize = true;
            this.checkBoxAux8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAux8.Enabled = false;
            this.checkBoxAux8.Location = new System.Drawing.Point(0, 0);
            this.checkBoxAux8.Name = "checkBoxAux8";
            this.checkBoxAux8.Size = new System.Drawing.Size(64, 50);
            this.checkBoxAux8.TabIndex = 11;
            this.checkBoxAux8.Text = "A8";
            this.checkBoxAux8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAux8.UseVisualStyleBackColor = true;
            this.checkBoxAux8.CheckedChanged += new System.EventHandler(this.checkBoxAux6_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxAux7);
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(73, 59);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(64, 50);
            this.panel2.TabIndex = 21;
            // 
            // checkBoxAux7
            // 
            this.checkBoxAux7.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAux7.AutoSize = true;
            this.checkBoxAux7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAux7.Enabled = false;
            this.checkBoxAux7.Location = new System.Drawing.Point(0, 0);
            this.checkBoxAux7.Name = "checkBoxAux7";
            this.checkBoxAux7.Size = new System.Drawing.Size(64, 50);
            this.checkBoxAux7.TabIndex = 11;
            this.checkBoxAux7.Text = "A7";
            this.checkBoxAux7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAux7.UseVisualStyleBackColor = true;
            this.checkBoxAux7.CheckedChanged += new System.EventHandler(this.checkBoxAux6_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxAux6);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(3, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(64, 50);
            this.panel1.TabIndex = 20;
            // 
            // checkBoxAux6
            // 
            this.checkBoxAux6.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxAux6.AutoSize = true;
            this.checkBoxAux6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxAux6.Enabled = false;
            this.checkBoxAux6.Location = new System.Drawing.Point(0, 0);
            this.checkBoxAux6.Name = "checkBoxAux6";
            this.checkBoxAux6.Size = new System.Drawing.Size(64, 50);
            this.checkBoxAux6.TabIndex = 11;
            this.checkBoxAux6.Text = "A6";
            this.checkBoxAux6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxAux6.UseVisualStyleBackColor = true;
            this.checkBoxAux6.CheckedChanged += new System.EventHandler(this.checkBoxAux6_CheckedChanged);
            // 
            // btnAux5
            // 
            this.btnAux5.Enabled = false;
            this.btnAux5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAux5.Location = new System.Drawing.Point(283, 3);
            this.btnAux5.Name = "btnAux5";
            this.btnAux5.Size = new System.Drawing.Size(64, 50);
            this.btnAux5.TabIndex = 19;
            this.btnAux5.Text = "A5";
            this.btnAux5.UseVisualStyleBackColor = true;
            this.btnAux5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseDown);
            this.btnAux5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseUp);
            // 
            // btnAux4
            // 
            this.btnAux4.Enabled = false;
            this.btnAux4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAux4.Location = new System.Drawing.Point(213, 2);
            this.btnAux4.Name = "btnAux4";
            this.btnAux4.Size = new System.Drawing.Size(64, 50);
            this.btnAux4.TabIndex = 18;
            this.btnAux4.Text = "A4";
            this.btnAux4.UseVisualStyleBackColor = true;
            this.btnAux4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseDown);
            this.btnAux4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseUp);
            // 
            // btnAux3
            // 
            this.btnAux3.Enabled = false;
            this.btnAux3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAux3.Location = new System.Drawing.Point(143, 3);
            this.btnAux3.Name = "btnAux3";
            this.btnAux3.Size = new System.Drawing.Size(64, 50);
            this.btnAux3.TabIndex = 17;
            this.btnAux3.Text = "A3";
            this.btnAux3.UseVisualStyleBackColor = true;
            this.btnAux3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseDown);
            this.btnAux3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseUp);
            // 
            // btnAux2
            // 
            this.btnAux2.Enabled = false;
            this.btnAux2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAux2.Location = new System.Drawing.Point(73, 3);
            this.btnAux2.Name = "btnAux2";
            this.btnAux2.Size = new System.Drawing.Size(64, 50);
            this.btnAux2.TabIndex = 16;
            this.btnAux2.Text = "A2";
            this.btnAux2.UseVisualStyleBackColor = true;
            this.btnAux2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseDown);
            this.btnAux2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseUp);
            // 
            // btnAux1
            // 
            this.btnAux1.Enabled = false;
            this.btnAux1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAux1.Location = new System.Drawing.Point(3, 3);
            this.btnAux1.Name = "btnAux1";
            this.btnAux1.Size = new System.Drawing.Size(64, 50);
            this.btnAux1.TabIndex = 15;
            this.btnAux1.Text = "A1";
            this.btnAux1.UseVisualStyleBackColor = true;
            this.btnAux1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseDown);
            this.btnAux1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAux1_MouseUp);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.label9);
            this.groupBoxSettings.Controls.Add(this.label8);
            this.groupBoxSettings.Controls.Add(this.label7);
            this.groupBoxSettings.Controls.Add(this.buttonWiper);
            this.groupBoxSettings.Controls.Add(this.buttonWasher);
            this.groupBoxSettings.Controls.Add(this.buttonCloseIris);
            this.groupBoxSettings.Controls.Add(this.buttonFocusNear);
            this.groupBoxSettings.Controls.Add(this.buttonFocusFar);
            this.groupBoxSettings.Controls.Add(this.buttonOpenIris);
            this.groupBoxSettings.Controls.Add(this.trackBarTiltSpeed);
            this.groupBoxSettings.Controls.Add(this.trackBarPanSpeed);
            this.groupBoxSettings.Controls.Add(this.label1);
            this.groupBoxSettings.Controls.Add(this.label6);
            this.groupBoxSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSettings.Location = new System.Drawing.Point(362, 2);
            this.groupBoxSettings.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(143, 167);
            this.groupBoxSettings.TabIndex = 48;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(30, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 15);
            this.label9.TabIndex = 18;
            this.label9.Text = "Other:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(44, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 15);
            this.label8.TabIndex = 17;
            this.label8.Text = "Iris:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(27, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 15);
            this.label7.TabIndex = 16;
            this.label7.Text = "Focus:";
            // 
            // buttonWiper
            // 
            this.buttonWiper.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonWiper.Image = global::VV.Properties.Resources.wiper;
            this.buttonWiper.Location = new System.Drawing.Point(103, 136);
            this.buttonWiper.Margin = new System.Windows.Forms.Padding(0);
            this.buttonWiper.Name = "buttonWiper";
            this.buttonWiper.Size = new System.Drawing.Size(30, 30);
            this.buttonWiper.TabIndex = 27;
            this.buttonWiper.UseVisualStyleBackColor = true;
            this.buttonWiper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonWiper_MouseDown);
            this.buttonWiper.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonWiper_MouseUp);
            // 
            // buttonWasher
            // 
            this.buttonWasher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonWasher.Image = global::VV.Properties.Resources.washer;
            this.buttonWasher.Location = new System.Drawing.Point(73, 136);
            this.buttonWasher.Margin = new System.Windows.Forms.Padding(0);
            this.buttonWasher.Name = "buttonWasher";
            this.buttonWasher.Size = new System.Drawing.Size(30, 30);
            this.buttonWasher.TabIndex = 26;
            this.buttonWasher.UseVisualStyleBackColor = true;
            this.buttonWasher.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonWasher_MouseDown);
            this.buttonWasher.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonWasher_MouseUp);
            // 
            // buttonCloseIris
            // 
            this.buttonCloseIris.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCloseIris.Image = global::VV.Properties.Resources.iris_close;
            this.buttonCloseIris.Location = new System.Drawing.Point(103, 106);
            this.buttonCloseIris.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCloseIris.Name = "buttonCloseIris";
            this.buttonCloseIris.Size = new System.Drawing.Size(30, 30);
            this.buttonCloseIris.TabIndex = 25;
            this.buttonCloseIris.UseVisualStyleBackColor = true;
            this.buttonCloseIris.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCloseIris_MouseDown);
            this.buttonCloseIris.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonCloseIris_MouseUp);
            // 
            // buttonFocusNear
            // 
            this.buttonFocusNear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFocusNear.Image = global::VV.Properties.Resources.focus_near;
            this.buttonFocusNear.Location = new System.Drawing.Point(103, 76);
            this.buttonFocusNear.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFocusNear.Name = "buttonFocusNear";
            this.buttonFocusNear.Size = new System.Drawing.Size(30, 30);
            this.buttonFocusNear.TabIndex = 22;
            this.buttonFocusNear.UseVisualStyleBackColor = true;
            this.buttonFocusNear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFocusNear_MouseDown);
            this.buttonFocusNear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonFocusNear_MouseUp);
            // 
            // buttonFocusFar
            // 
            this.buttonFocusFar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFocusFar.Image = global::VV.Properties.Resources.focus_far;
            this.buttonFocusFar.Location = new System.Drawing.Point(73, 76);
            this.buttonFocusFar.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFocusFar.Name = "buttonFocusFar";
            this.buttonFocusFar.Size = new System.Drawing.Size(30, 30);
            this.buttonFocusFar.TabIndex = 23;
            this.buttonFocusFar.UseVisualStyleBackColor = true;
            this.buttonFocusFar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFocusFar_MouseDown);
            this.buttonFocusFar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonFocusFar_MouseUp);
            // 
            // buttonOpenIris
            // 
            this.buttonOpenIris.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonOpenIris.Image = global::VV.Properties.Resources.iris_open;
            this.buttonOpenIris.Location = new System.Drawing.Point(73, 106);
            this.buttonOpenIris.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOpenIris.Name = "buttonOpenIris";
            this.buttonOpenIris.Size = new System.Drawing.Size(30, 30);
            this.buttonOpenIris.TabIndex = 24;
            this.buttonOpenIris.UseVisualStyleBackColor = true;
            this.buttonOpenIris.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOpenIris_MouseDown);
            this.buttonOpenIris.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonOpenIris_MouseUp);
            // 
            // trackBarTiltSpeed
            // 
            this.trackBarTiltSpeed.LargeChange = 1;
            this.trackBarTiltSpeed.Location = new System.Drawing.Point(70, 45);
            this.trackBarTiltSpeed.Maximum = 4;
            this.trackBarTiltSpeed.Name = "trackBarTiltSpeed";
            this.trackBarTiltSpeed.Size = new System.Drawing.Size(70, 45);
            this.trackBarTiltSpeed.TabIndex = 12;
            this.trackBarTiltSpeed.Value = 2;
            this.trackBarTiltSpeed.ValueChanged += new System.EventHandler(this.trackBarTiltSpeed_ValueChanged);
            // 
            // trackBarPanSpeed
            // 
            this.trackBarPanSpeed.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarPanSpeed.LargeChange = 1;
            this.trackBarPanSpeed.Location = new System.Drawing.Point(70, 20);
            this.trackBarPanSpeed.Maximum = 4;
            this.trackBarPanSpeed.Name = "trackBarPanSpeed";
            this.trackBarPanSpeed.Size = new System.Drawing.Size(70, 45);
            this.trackBarPanSpeed.TabIndex = 7;
            this.trackBarPanSpeed.Value = 2;
            this.trackBarPanSpeed.ValueChanged += new System.EventHandler(this.trackBarPanSpeed_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Pan speed:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 15);
            this.label6.TabIndex = 13;
            this.label6.Text = "Tilt speed:";
            // 
            // groupBoxPreset
            // 
            this.groupBoxPreset.Controls.Add(this.btnRecallPreset);
            this.groupBoxPreset.Controls.Add(this.comboBoxAllRecallPreset);
            this.groupBoxPreset.Controls.Add(this.btnPreset9);
            this.groupBoxPreset.Controls.Add(this.btnPreset11);
            this.groupBoxPreset.Controls.Add(this.btnPreset12);
            this.groupBoxPreset.Controls.Add(this.btnPreset1);
            this.groupBoxPreset.Controls.Add(this.btnPreset10);
            this.groupBoxPreset.Controls.Add(this.btnPreset2);
            this.groupBoxPreset.Controls.Add(this.btnPreset13);
            this.groupBoxPreset.Controls.Add(this.btnPreset3);
            this.groupBoxPreset.Controls.Add(this.btnPreset14);
            this.groupBoxPreset.Controls.Add(this.btnPreset4);
            this.groupBoxPreset.Controls.Add(this.btnPreset8);
            this.groupBoxPreset.Controls.Add(this.btnPreset5);
            this.groupBoxPreset.Controls.Add(this.btnPreset15);
            this.groupBoxPreset.Controls.Add(this.btnPreset6);
            this.groupBoxPreset.Controls.Add(this.btnPreset7);
            this.groupBoxPreset.Controls.Add(this.btnPreset16);
            this.groupBoxPreset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPreset.Location = new System.Drawing.Point(142, 3);
            this.groupBoxPreset.Name = "groupBoxPreset";
            this.groupBoxPreset.Size = new System.Drawing.Size(213, 133);
            this.groupBoxPreset.TabIndex = 46;
            this.groupBoxPreset.TabStop = false;
            this.groupBoxPreset.Text = "Preset";
            // 
            // btnRecallPreset
            // 
            this.btnRecallPreset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRecallPreset.Location = new System.Drawing.Point(162, 39);
            this.btnRecallPreset.Margin = new System.Windows.Forms.Padding(1);
            this.btnRecallPreset.Name = "btnRecallPreset";
            this.btnRecallPreset.Size = new System.Drawing.Size(37, 32);
            this.btnRecallPreset.TabIndex = 45;
            this.btnRecallPreset.Text = "Call";
            this.btnRecallPreset.UseVisualStyleBackColor = true;
            this.btnRecallPreset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRecallPreset_MouseDown);
            // 
            // comboBoxAllRecallPreset
            // 
            this.comboBoxAllRecallPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAllRecallPreset.FormattingEnabled = true;
            this.comboBoxAllRecallPreset.Location = new System.Drawing.Point(141, 14);
            this.comboBoxAllRecallPreset.Name = "comboBoxAllRecallPreset";
            this.comboBoxAllRecallPreset.Size = new System.Drawing.Size(58, 21);
            this.comboBoxAllRecallPreset.TabIndex = 44;
            // 
            // btnPreset9
            // 
            this.btnPreset9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset9.Location = new System.Drawing.Point(9, 73);
            this.btnPreset9.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset9.Name = "btnPreset9";
            this.btnPreset9.Size = new System.Drawing.Size(30, 30);
            this.btnPreset9.TabIndex = 36;
            this.btnPreset9.Text = "9";
            this.btnPreset9.UseVisualStyleBackColor = true;
            this.btnPreset9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset11
            // 
            this.btnPreset11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset11.Location = new System.Drawing.Point(75, 73);
            this.btnPreset11.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset11.Name = "btnPreset11";
            this.btnPreset11.Size = new System.Drawing.Size(30, 30);
            this.btnPreset11.TabIndex = 38;
            this.btnPreset11.Text = "11";
            this.btnPreset11.UseVisualStyleBackColor = true;
            this.btnPreset11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset12
            // 
            this.btnPreset12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset12.Location = new System.Drawing.Point(108, 73);
            this.btnPreset12.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset12.Name = "btnPreset12";
            this.btnPreset12.Size = new System.Drawing.Size(30, 30);
            this.btnPreset12.TabIndex = 39;
            this.btnPreset12.Text = "12";
            this.btnPreset12.UseVisualStyleBackColor = true;
            this.btnPreset12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset1
            // 
            this.btnPreset1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset1.Location = new System.Drawing.Point(9, 13);
            this.btnPreset1.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset1.Name = "btnPreset1";
            this.btnPreset1.Size = new System.Drawing.Size(30, 30);
            this.btnPreset1.TabIndex = 28;
            this.btnPreset1.Text = "1";
            this.btnPreset1.UseVisualStyleBackColor = true;
            this.btnPreset1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset10
            // 
            this.btnPreset10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset10.Location = new System.Drawing.Point(42, 73);
            this.btnPreset10.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset10.Name = "btnPreset10";
            this.btnPreset10.Size = new System.Drawing.Size(30, 30);
            this.btnPreset10.TabIndex = 37;
            this.btnPreset10.Text = "10";
            this.btnPreset10.UseVisualStyleBackColor = true;
            this.btnPreset10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset2
            // 
            this.btnPreset2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset2.Location = new System.Drawing.Point(42, 13);
            this.btnPreset2.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset2.Name = "btnPreset2";
            this.btnPreset2.Size = new System.Drawing.Size(30, 30);
            this.btnPreset2.TabIndex = 29;
            this.btnPreset2.Text = "2";
            this.btnPreset2.UseVisualStyleBackColor = true;
            this.btnPreset2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset13
            // 
            this.btnPreset13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset13.Location = new System.Drawing.Point(9, 103);
            this.btnPreset13.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset13.Name = "btnPreset13";
            this.btnPreset13.Size = new System.Drawing.Size(30, 30);
            this.btnPreset13.TabIndex = 40;
            this.btnPreset13.Text = "13";
            this.btnPreset13.UseVisualStyleBackColor = true;
            this.btnPreset13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset3
            // 
            this.btnPreset3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset3.Location = new System.Drawing.Point(75, 13);
            this.btnPreset3.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset3.Name = "btnPreset3";
            this.btnPreset3.Size = new System.Drawing.Size(30, 30);
            this.btnPreset3.TabIndex = 30;
            this.btnPreset3.Text = "3";
            this.btnPreset3.UseVisualStyleBackColor = true;
            this.btnPreset3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset14
            // 
            this.btnPreset14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset14.Location = new System.Drawing.Point(42, 103);
            this.btnPreset14.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset14.Name = "btnPreset14";
            this.btnPreset14.Size = new System.Drawing.Size(30, 30);
            this.btnPreset14.TabIndex = 41;
            this.btnPreset14.Text = "14";
            this.btnPreset14.UseVisualStyleBackColor = true;
            this.btnPreset14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset4
            // 
            this.btnPreset4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset4.Location = new System.Drawing.Point(108, 13);
            this.btnPreset4.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset4.Name = "btnPreset4";
            this.btnPreset4.Size = new System.Drawing.Size(30, 30);
            this.btnPreset4.TabIndex = 31;
            this.btnPreset4.Text = "4";
            this.btnPreset4.UseVisualStyleBackColor = true;
            this.btnPreset4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset8
            // 
            this.btnPreset8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset8.Location = new System.Drawing.Point(108, 43);
            this.btnPreset8.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset8.Name = "btnPreset8";
            this.btnPreset8.Size = new System.Drawing.Size(30, 30);
            this.btnPreset8.TabIndex = 35;
            this.btnPreset8.Text = "8";
            this.btnPreset8.UseVisualStyleBackColor = true;
            this.btnPreset8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset5
            // 
            this.btnPreset5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset5.Location = new System.Drawing.Point(9, 43);
            this.btnPreset5.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset5.Name = "btnPreset5";
            this.btnPreset5.Size = new System.Drawing.Size(30, 30);
            this.btnPreset5.TabIndex = 32;
            this.btnPreset5.Text = "5";
            this.btnPreset5.UseVisualStyleBackColor = true;
            this.btnPreset5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset15
            // 
            this.btnPreset15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset15.Location = new System.Drawing.Point(75, 103);
            this.btnPreset15.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset15.Name = "btnPreset15";
            this.btnPreset15.Size = new System.Drawing.Size(30, 30);
            this.btnPreset15.TabIndex = 42;
            this.btnPreset15.Text = "15";
            this.btnPreset15.UseVisualStyleBackColor = true;
            this.btnPreset15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset6
            // 
            this.btnPreset6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset6.Location = new System.Drawing.Point(42, 43);
            this.btnPreset6.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset6.Name = "btnPreset6";
            this.btnPreset6.Size = new System.Drawing.Size(30, 30);
            this.btnPreset6.TabIndex = 33;
            this.btnPreset6.Text = "6";
            this.btnPreset6.UseVisualStyleBackColor = true;
            this.btnPreset6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset7
            // 
            this.btnPreset7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset7.Location = new System.Drawing.Point(75, 43);
            this.btnPreset7.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset7.Name = "btnPreset7";
            this.btnPreset7.Size = new System.Drawing.Size(30, 30);
            this.btnPreset7.TabIndex = 34;
            this.btnPreset7.Text = "7";
            this.btnPreset7.UseVisualStyleBackColor = true;
            this.btnPreset7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // btnPreset16
            // 
            this.btnPreset16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreset16.Location = new System.Drawing.Point(108, 103);
            this.btnPreset16.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreset16.Name = "btnPreset16";
            this.btnPreset16.Size = new System.Drawing.Size(30, 30);
            this.btnPreset16.TabIndex = 43;
            this.btnPreset16.Text = "16";
            this.btnPreset16.UseVisualStyleBackColor = true;
            this.btnPreset16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPreset1_MouseDown);
            // 
            // settingsImageList
            // 
            this.settingsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("settingsImageList.ImageStream")));
            this.settingsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.settingsImageList.Images.SetKeyName(0, "auto.gif");
            this.settingsImageList.Images.SetKeyName(1, "config.bmp");
            this.settingsImageList.Images.SetKeyName(2, "plus.gif");
            this.settingsImageList.Images.SetKeyName(3, "minus.gif");
            this.settingsImageList.Images.SetKeyName(4, "closeiris.gif");
            this.settingsImageList.Images.SetKeyName(5, "openiris.gif");
            this.settingsImageList.Images.SetKeyName(6, "focusfar.gif");
            this.settingsImageList.Images.SetKeyName(7, "focusnear.gif");
            // 
            // PTZForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(872, 196);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PTZForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PTZ control panel";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.PTZForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PTZForm_FormClosing);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panelCircle.ResumeLayout(false);
            this.tabControlAdditonalInfo.ResumeLayout(false);
            this.tabPageProgPreset.ResumeLayout(false);
            this.tabPagRecallPatrl.ResumeLayout(false);
            this.tabPagRecallPatrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDewelLevel)).EndInit();
            this.tabPagEditPatrl.ResumeLayout(false);
            this.panelGarraRexEditPatrol.ResumeLayout(false);
            this.panelGarraRexEditPatrol.PerformLayout();
            this.panelJNKNEditPatrol.ResumeLayout(false);
            this.panelJNKNEditPatrol.PerformLayout();
            this.tabPageAdditionals.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTiltSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPanSpeed)).EndInit();
            this.groupBoxPreset.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ImageList settingsImageList;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.Button buttonEnlarge;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonWiper;
        private System.Windows.Forms.Button buttonWasher;
        private System.Windows.Forms.Button buttonCloseIris;
        private System.Windows.Forms.Button buttonFocusNear;
        private System.Windows.Forms.Button buttonFocusFar;
        private System.Windows.Forms.Button buttonOpenIris;
        private System.Windows.Forms.TrackBar trackBarTiltSpeed;
        private System.Windows.Forms.TrackBar trackBarPanSpeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxPreset;
        private System.Windows.Forms.Button btnPreset9;
        private System.Windows.Forms.Button btnPreset11;
        private System.Windows.Forms.Button btnPreset12;
        private System.Windows.Forms.Button btnPreset1;
        private System.Windows.Forms.Button btnPreset10;
        private System.Windows.Forms.Button btnPreset2;
        private System.Windows.Forms.Button btnPreset13;
        private System.Windows.Forms.Button btnPreset3;
        private System.Windows.Forms.Button btnPreset14;
        private System.Windows.Forms.Button btnPreset4;
        private System.Windows.Forms.Button btnPreset8;
        private System.Windows.Forms.Button btnPreset5;
        private System.Windows.Forms.Button btnPreset15;
        private System.Windows.Forms.Button btnPreset6;
        private System.Windows.Forms.Button btnPreset7;
        private System.Windows.Forms.Button btnPreset16;
        private System.Windows.Forms.TabControl tabControlAdditonalInfo;
        private System.Windows.Forms.TabPage tabPageProgPreset;
        private System.Windows.Forms.Button btnProgramPreset1;
        private System.Windows.Forms.Button btnProgramPreset2;
        private System.Windows.Forms.Button btnProgramPreset3;
        private System.Windows.Forms.Button btnProgramPreset4;
        private System.Windows.Forms.Button btnProgramPreset5;
        private System.Windows.Forms.Button btnProgramPreset6;
        private System.Windows.Forms.Button btnProgramPreset16;
        private System.Windows.Forms.Button btnProgramPreset7;
        private System.Windows.Forms.Button btnProgramPreset15;
        private System.Windows.Forms.Button btnProgramPreset8;
        private System.Windows.Forms.Button btnProgramPreset14;
        private System.Windows.Forms.Button btnProgramPreset9;
        private System.Windows.Forms.Button btnProgramPreset13;
        private System.Windows.Forms.Button btnProgramPreset10;
        private System.Windows.Forms.Button btnProgramPreset12;
        private System.Windows.Forms.Button btnProgramPreset11;
        private System.Windows.Forms.TabPage tabPagRecallPatrl;
        private System.Windows.Forms.Button btnPatrol1;
        private System.Windows.Forms.Button btnStopPatrol;
        private System.Windows.Forms.Button btnPatrol2;
        private System.Windows.Forms.Button btnPatrol4;
        private System.Windows.Forms.Button btnPatrol3;
        private System.Windows.Forms.TabPage tabPagEditPatrl;
        private System.Windows.Forms.CheckBox checkBoxPatrolEditDelete;
        private System.Windows.Forms.CheckBox checkBoxPatrolEditAdd;
        private System.Windows.Forms.Button buttonPatrolEdit16;
        private System.Windows.Forms.Button buttonPatrolEdit15;
        private System.Windows.Forms.Button buttonPatrolEdit14;
        private System.Windows.Forms.Button buttonPatrolEdit13;
        private System.Windows.Forms.Button buttonPatrolEdit12;
        private System.Windows.Forms.Button buttonPatrolEdit11;
        private System.Windows.Forms.Button buttonPatrolEdit10;
        private System.Windows.Forms.Button buttonPatrolEdit9;
        private System.Windows.Forms.Button buttonPatrolEdit8;
        private System.Windows.Forms.Button buttonPatrolEdit7;
        private System.Windows.Forms.Button buttonPatrolEdit6;
        private System.Windows.Forms.Button buttonPatrolEdit5;
        private System.Windows.Forms.Button buttonPatrolEdit4;
        private System.Windows.Forms.Button buttonPatrolEdit3;
        private System.Windows.Forms.Button buttonPatrolEdit2;
        private System.Windows.Forms.Button buttonPatrolEdit1;
        private System.Windows.Forms.TabPage tabPageAdditionals;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox checkBoxAux10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBoxAux9;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxAux8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxAux7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxAux6;
        private System.Windows.Forms.Button btnAux5;
        private System.Windows.Forms.Button btnAux4;
        private System.Windows.Forms.Button btnAux3;
        private System.Windows.Forms.Button btnAux2;
        private System.Windows.Forms.Button btnAux1;
        private System.Windows.Forms.Button btnBasicZoomOut;
        private System.Windows.Forms.Button btnBasicZoomIn;
        private System.Windows.Forms.Button btnBasicRight;
        private System.Windows.Forms.Button btnBasicDown;
        private System.Windows.Forms.Button btnBasicLeft;
        private System.Windows.Forms.Button btnBasicUp;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonProgramPresetStart;
        private System.Windows.Forms.Panel panelCircle;
        private TrackBarControlWithStepCtrl.TrackBarControlWithStep trackBarDewelLevel;
        private System.Windows.Forms.Label lblDwell;
        private System.Windows.Forms.Button buttonBasicRightUp;
        private System.Windows.Forms.Button buttonBasicRightDown;
        private System.Windows.Forms.Button buttonBasicLeftUp;
        private System.Windows.Forms.Button buttonBasicLeftDown;
        private System.Windows.Forms.ComboBox comboBoxAllRecallPreset;
        private System.Windows.Forms.ComboBox comboBoxAllProgramReset;
        private System.Windows.Forms.Button btnRecallPreset;
        private System.Windows.Forms.Button btnProgramPreset;
        private System.Windows.Forms.CheckBox checkBoxTour;
        private System.Windows.Forms.Panel panelGarraRexEditPatrol;
        private System.Windows.Forms.Panel panelJNKNEditPatrol;
        private System.Windows.Forms.Button btnJNPatrolSet;
        private System.Windows.Forms.ComboBox comboBoxJNPatrolIndex;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel6;
    }
}
