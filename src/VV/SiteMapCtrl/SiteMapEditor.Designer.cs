namespace VV.SiteMapCtrl
{
    partial class SiteMapEditor
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMapEditor));
            this.imageList_Camera = new System.Windows.Forms.ImageList(this.components);
            this.imageList_motion = new System.Windows.Forms.ImageList(this.components);
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.imageList_Sensor = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Switch = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Audio = new System.Windows.Forms.ImageList(this.components);
            this.imageList_color = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip_component = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteComp_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_others = new System.Windows.Forms.ImageList(this.components);
            this.imageList_width1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList_presetP = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip_main = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cameraToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.presetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.sensorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.motionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.switchToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pAToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.speakerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.videoServerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.customImageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.siteIndicatorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.globalIndicatorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.linkToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.videoViewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.textToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.lineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.RecToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_type1 = new System.Windows.Forms.ToolStrip();
            this.panel_pic = new System.Windows.Forms.Panel();
            this.videoViewGroupBox = new System.Windows.Forms.GroupBox();
            this.videoViewTreeView = new System.Windows.Forms.TreeView();
            this.videoViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxCustomImages = new System.Windows.Forms.GroupBox();
            this.panelCustomImages = new System.Windows.Forms.Panel();
            this.flowLayoutPanelCustomImage = new System.Windows.Forms.FlowLayoutPanel();
            this.siteMapPictureBox = new System.Windows.Forms.PictureBox();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.systemToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editModeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteModeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.resetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.replaceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.colorToolStripSplitButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectSiteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.componentTableToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.closeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.imageList_width = new System.Windows.Forms.ImageList(this.components);
            this.imageList_brush = new System.Windows.Forms.ImageList(this.components);
            this.imageList_lineStyle = new System.Windows.Forms.ImageList(this.components);
            this.imageList_smallCam = new System.Windows.Forms.ImageList(this.components);
            this.imageList_smallSensor = new System.Windows.Forms.ImageList(this.components);
            this.imageList_globalIndicator = new System.Windows.Forms.ImageList(this.components);
            this.imageList_transmitterLabel = new System.Windows.Forms.ImageList(this.components);
            this.imageList_smallTxLabel = new System.Windows.Forms.ImageList(this.components);
            this.imageList_videoView = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialogCustomImage = new System.Windows.Forms.OpenFileDialog();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_component.SuspendLayout();
            this.toolStrip_main.SuspendLayout();
            this.panel_pic.SuspendLayout();
            this.videoViewGroupBox.SuspendLayout();
            this.groupBoxCustomImages.SuspendLayout();
            this.panelCustomImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.siteMapPictureBox)).BeginInit();
            this.menuPanel.SuspendLayout();
            this.systemToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList_Camera
            // 
            this.imageList_Camera.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Camera.ImageStream")));
            this.imageList_Camera.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Camera.Images.SetKeyName(0, "cam_left.png");
            this.imageList_Camera.Images.SetKeyName(1, "cam_left_up.png");
            this.imageList_Camera.Images.SetKeyName(2, "cam_up.png");
            this.imageList_Camera.Images.SetKeyName(3, "cam_right_up.png");
            this.imageList_Camera.Images.SetKeyName(4, "cam_right.png");
            this.imageList_Camera.Images.SetKeyName(5, "cam_right_down.png");
            this.imageList_Camera.Images.SetKeyName(6, "cam_down.png");
            this.imageList_Camera.Images.SetKeyName(7, "cam_left_down.png");
            this.imageList_Camera.Images.SetKeyName(8, "dom.png");
            this.imageList_Camera.Images.SetKeyName(9, "dom_cross.png");
            this.imageList_Camera.Images.SetKeyName(10, "dom_p.png");
            this.imageList_Camera.Images.SetKeyName(11, "cam_left_dim.png");
            this.imageList_Camera.Images.SetKeyName(12, "cam_left_up_dim.png");
            this.imageList_Camera.Images.SetKeyName(13, "cam_up_dim.png");
            this.imageList_Camera.Images.SetKeyName(14, "cam_right_up_dim.png");
            this.imageList_Camera.Images.SetKeyName(15, "cam_right_dim.png");
            this.imageList_Camera.Images.SetKeyName(16, "cam_right_down_dim.png");
            this.imageList_Camera.Images.SetKeyName(17, "cam_down_dim.png");
            this.imageList_Camera.Images.SetKeyName(18, "cam_left_down_dim.png");
            this.imageList_Camera.Images.SetKeyName(19, "dom_dim.png");
            this.imageList_Camera.Images.SetKeyName(20, "dom_cross_dim.png");
            this.imageList_Camera.Images.SetKeyName(21, "dom_p_dim.png");
            // 
            // imageList_motion
            // 
            this.imageList_motion.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_motion.ImageStream")));
            this.imageList_motion.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_motion.Images.SetKeyName(0, "motion_indicator_deepgreen.png");
            this.imageList_motion.Images.SetKeyName(1, "motion_indicator_dim.png");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(91, 57);
            this.toolStripLabel2.Text = "Components:";
            // 
            // imageList_Sensor
            // 
            this.imageList_Sensor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Sensor.ImageStream")));
            this.imageList_Sensor.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Sensor.Images.SetKeyName(0, "AlarmSensor_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(1, "AlarmSensor_ENTRY_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(2, "AlarmSensor_EXIT_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(3, "AlarmSensor_FIRE_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(4, "AlarmSensor_PIR_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(5, "Arm_deepgreen.png");
            this.imageList_Sensor.Images.SetKeyName(6, "pf_green.png");
            this.imageList_Sensor.Images.SetKeyName(7, "temper_green.png");
            this.imageList_Sensor.Images.SetKeyName(8, "lock_green.png");
            this.imageList_Sensor.Images.SetKeyName(9, "network_loss_green.png");
            this.imageList_Sensor.Images.SetKeyName(10, "AlarmSensor_dim.png");
            this.imageList_Sensor.Images.SetKeyName(11, "AlarmSensor_ENTRY_dim.png");
            this.imageList_Sensor.Images.SetKeyName(12, "AlarmSensor_EXIT_dim.png");
            this.imageList_Sensor.Images.SetKeyName(13, "AlarmSensor_FIRE_dim.png");
            this.imageList_Sensor.Images.SetKeyName(14, "AlarmSensor_PIR_dim.png");
            this.imageList_Sensor.Images.SetKeyName(15, "Arm_dim.png");
            this.imageList_Sensor.Images.SetKeyName(16, "pf_dim.png");
            this.imageList_Sensor.Images.SetKeyName(17, "temper_dim.png");
            this.imageList_Sensor.Images.SetKeyName(18, "lock_dim.png");
            this.imageList_Sensor.Images.SetKeyName(19, "network_loss_dim.png");
            // 
            // imageList_Switch
            // 
            this.imageList_Switch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Switch.ImageStream")));
            this.imageList_Switch.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Switch.Images.SetKeyName(0, "switch_off.png");
            this.imageList_Switch.Images.SetKeyName(1, "switch_off_dim.png");
            this.imageList_Switch.Images.SetKeyName(2, "switch_on.png");
            // 
            // imageList_Audio
            // 
            this.imageList_Audio.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Audio.ImageStream")));
            this.imageList_Audio.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Audio.Images.SetKeyName(0, "pa.png");
            this.imageList_Audio.Images.SetKeyName(1, "pa_dim.png");
            this.imageList_Audio.Images.SetKeyName(2, "headphone.png");
            this.imageList_Audio.Images.SetKeyName(3, "headphone_dim.png");
            // 
            // imageList_color
            // 
            this.imageList_color.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_color.ImageStream")));
            this.imageList_color.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_color.Images.SetKeyName(0, "pure_color_1.png");
            this.imageList_color.Images.SetKeyName(1, "pure_color_2.png");
            this.imageList_color.Images.SetKeyName(2, "pure_color_4.png");
            this.imageList_color.Images.SetKeyName(3, "pure_color_3.png");
            this.imageList_color.Images.SetKeyName(4, "pure_color_5.png");
            // 
            // contextMenuStrip_component
            // 
            this.contextMenuStrip_component.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteComp_toolStripMenuItem});
            this.contextMenuStrip_component.Name = "contextMenuStrip_cam";
            this.contextMenuStrip_component.Size = new System.Drawing.Size(108, 26);
            // 
            // deleteComp_toolStripMenuItem
            // 
            this.deleteComp_toolStripMenuItem.Name = "deleteComp_toolStripMenuItem";
            this.deleteComp_toolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteComp_toolStripMenuItem.Text = "Delete";
            // 
            // imageList_others
            // 
            this.imageList_others.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_others.ImageStream")));
            this.imageList_others.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_others.Images.SetKeyName(0, "global-green.png");
            this.imageList_others.Images.SetKeyName(1, "global-dim.png");
            this.imageList_others.Images.SetKeyName(2, "");
            this.imageList_others.Images.SetKeyName(3, "");
            this.imageList_others.Images.SetKeyName(4, "Link.png");
            this.imageList_others.Images.SetKeyName(5, "Link_dim.png");
            // 
            // imageList_width1
            // 
            this.imageList_width1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_width1.ImageStream")));
            this.imageList_width1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_width1.Images.SetKeyName(0, "width1.gif");
            this.imageList_width1.Images.SetKeyName(1, "width2.gif");
            this.imageList_width1.Images.SetKeyName(2, "width3.gif");
            this.imageList_width1.Images.SetKeyName(3, "width4.gif");
            this.imageList_width1.Images.SetKeyName(4, "width5.gif");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|All files (*.*)|*.*";
            // 
            // imageList_presetP
            // 
            this.imageList_presetP.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_presetP.ImageStream")));
            this.imageList_presetP.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_presetP.Images.SetKeyName(0, "preset.png");
            this.imageList_presetP.Images.SetKeyName(1, "preset_dim.png");
            // 
            // toolStrip_main
            // 
            this.toolStrip_main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip_main.AutoSize = false;
            this.toolStrip_main.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.toolStrip_main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_main.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_main.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator4,
            this.cameraToolStripButton,
            this.presetToolStripButton,
            this.sensorToolStripButton,
            this.motionToolStripButton,
            this.switchToolStripButton,
            this.pAToolStripButton,
            this.speakerToolStripButton,
            this.videoServerToolStripButton,
            this.customImageToolStripButton,
            this.siteIndicatorToolStripButton,
            this.globalIndicatorToolStripButton,
            this.linkToolStripButton,
            this.videoViewToolStripButton,
            this.textToolStripButton,
            this.lineToolStripButton,
            this.RecToolStripButton});
            this.toolStrip_main.Location = new System.Drawing.Point(0, 45);
            this.toolStrip_main.Name = "toolStrip_main";
            this.toolStrip_main.Size = new System.Drawing.Size(1014, 60);
            this.toolStrip_main.TabIndex = 1;
            this.toolStrip_main.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_main_ItemClicked);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 60);
            // 
            // cameraToolStripButton
            // 
            this.cameraToolStripButton.AutoToolTip = false;
            this.cameraToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cameraToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cameraToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cameraToolStripButton.Image")));
            this.cameraToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cameraToolStripButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.cameraToolStripButton.Name = "cameraToolStripButton";
            this.cameraToolStripButton.Size = new System.Drawing.Size(61, 57);
            this.cameraToolStripButton.Text = "Cameras";
            this.cameraToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cameraToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cameraToolStripButton.ToolTipText = "Cameras";
            // 
            // presetToolStripButton
            // 
            this.presetToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.presetToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("presetToolStripButton.Image")));
            this.presetToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.presetToolStripButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.presetToolStripButton.Name = "presetToolStripButton";
            this.presetToolStripButton.Size = new System.Drawing.Size(77, 57);
            this.presetToolStripButton.Text = "Preset Point";
            this.presetToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.presetToolStripButton.ToolTipText = "Preset Point";
            // 
            // sensorToolStripButton
            // 
            this.sensorToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sensorToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensorToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("sensorToolStripButton.Image")));
            this.sensorToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sensorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sensorToolStripButton.Name = "sensorToolStripButton";
            this.sensorToolStripButton.Size = new System.Drawing.Size(56, 57);
            this.sensorToolStripButton.Text = "Sensors";
            this.sensorToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sensorToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sensorToolStripButton.ToolTipText = "Sensors";
            // 
            // motionToolStripButton
            // 
            this.motionToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.motionToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("motionToolStripButton.Image")));
            this.motionToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.motionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.motionToolStripButton.Name = "motionToolStripButton";
            this.motionToolStripButton.Size = new System.Drawing.Size(49, 57);
            this.motionToolStripButton.Text = "Motion";
            this.motionToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // switchToolStripButton
            // 
            this.switchToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.switchToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.switchToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("switchToolStripButton.Image")));
            this.switchToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.switchToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.switchToolStripButton.Name = "switchToolStripButton";
            this.switchToolStripButton.Size = new System.Drawing.Size(47, 57);
            this.switchToolStripButton.Text = "Switch";
            this.switchToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.switchToolStripButton.ToolTipText = "Switch";
            // 
            // pAToolStripButton
            // 
            this.pAToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pAToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pAToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pAToolStripButton.Image")));
            this.pAToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pAToolStripButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.pAToolStripButton.Name = "pAToolStripButton";
            this.pAToolStripButton.Size = new System.Drawing.Size(36, 57);
            this.pAToolStripButton.Text = "P.A";
            this.pAToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pAToolStripButton.ToolTipText = "PA";
            // 
            // speakerToolStripButton
            // 
            this.speakerToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speakerToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.speakerToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("speakerToolStripButton.Image")));
            this.speakerToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.speakerToolStripButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.speakerToolStripButton.Name = "speakerToolStripButton";
            this.speakerToolStripButton.Size = new System.Drawing.Size(42, 57);
            this.speakerToolStripButton.Text = "Audio";
            this.speakerToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.speakerToolStripButton.ToolTipText = "Audio Reception";
            // 
            // videoServerToolStripButton
            // 
            this.videoServerToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoServerToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("videoServerToolStripButton.Image")));
            this.videoServerToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.videoServerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.videoServerToolStripButton.Name = "videoServerToolStripButton";
            this.videoServerToolStripButton.Size = new System.Drawing.Size(86, 57);
            this.videoServerToolStripButton.Text = "Video Servers";
            this.videoServerToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // customImageToolStripButton
            // 
            this.customImageToolStripButton.Image = global::VV.Properties.Resources.CustomImages;
            this.customImageToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.customImageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.customImageToolStripButton.Name = "customImageToolStripButton";
            this.customImageToolStripButton.Size = new System.Drawing.Size(90, 57);
            this.customImageToolStripButton.Text = "Import images";
            this.customImageToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.customImageToolStripButton.ToolTipText = "Custom images";
            // 
            // siteIndicatorToolStripButton
            // 
            this.siteIndicatorToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.siteIndicatorToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siteIndicatorToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("siteIndicatorToolStripButton.Image")));
            this.siteIndicatorToolStripButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.siteIndicatorToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.siteIndicatorToolStripButton.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this.siteIndicatorToolStripButton.Name = "siteIndicatorToolStripButton";
            this.siteIndicatorToolStripButton.Size = new System.Drawing.Size(82, 57);
            this.siteIndicatorToolStripButton.Text = "Site Indicator";
            this.siteIndicatorToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.siteIndicatorToolStripButton.ToolTipText = "Site Indicator";
            // 
            // globalIndicatorToolStripButton
            // 
            this.globalIndicatorToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.globalIndicatorToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("globalIndicatorToolStripButton.Image")));
            this.globalIndicatorToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.globalIndicatorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.globalIndicatorToolStripButton.Name = "globalIndicatorToolStripButton";
            this.globalIndicatorToolStripButton.Size = new System.Drawing.Size(95, 57);
            this.globalIndicatorToolStripButton.Text = "Group Indicator";
            this.globalIndicatorToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // linkToolStripButton
            // 
            this.linkToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.linkToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("linkToolStripButton.Image")));
            this.linkToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.linkToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.linkToolStripButton.Name = "linkToolStripButton";
            this.linkToolStripButton.Size = new System.Drawing.Size(36, 57);
            this.linkToolStripButton.Text = "Link";
            this.linkToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.linkToolStripButton.ToolTipText = "Link";
            // 
            // videoViewToolStripButton
            // 
            this.videoViewToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoViewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("videoViewToolStripButton.Image")));
            this.videoViewToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.videoViewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.videoViewToolStripButton.Name = "videoViewToolStripButton";
            this.videoViewToolStripButton.Size = new System.Drawing.Size(71, 57);
            this.videoViewToolStripButton.Text = "Video View";
            this.videoViewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // textToolStripButton
            // 
            this.textToolStripButton.BackColor = System.Drawing.SystemColors.Control;
            this.textToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textToolStripButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("textToolStripButton.Image")));
            this.textToolStripButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.textToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.textToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.textToolStripButton.Name = "textToolStripButton";
            this.textToolStripButton.Size = new System.Drawing.Size(36, 57);
            this.textToolStripButton.Text = "Text";
            this.textToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.textToolStripButton.ToolTipText = "Text";
            // 
            // lineToolStripButton
            // 
            this.lineToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lineToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lineToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("lineToolStripButton.Image")));
            this.lineToolStripButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lineToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lineToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lineToolStripButton.Name = "lineToolStripButton";
            this.lineToolStripButton.Size = new System.Drawing.Size(36, 51);
            this.lineToolStripButton.Text = "Line";
            this.lineToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lineToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lineToolStripButton.ToolTipText = "Line";
            // 
            // RecToolStripButton
            // 
            this.RecToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RecToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RecToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("RecToolStripButton.Image")));
            this.RecToolStripButton.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RecToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RecToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RecToolStripButton.Name = "RecToolStripButton";
            this.RecToolStripButton.Size = new System.Drawing.Size(67, 51);
            this.RecToolStripButton.Text = "Rectangle";
            this.RecToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RecToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.RecToolStripButton.ToolTipText = "Rectangle";
            // 
            // toolStrip_type1
            // 
            this.toolStrip_type1.AutoSize = false;
            this.toolStrip_type1.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.toolStrip_type1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_type1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_type1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip_type1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_type1.Location = new System.Drawing.Point(0, 112);
            this.toolStrip_type1.Name = "toolStrip_type1";
            this.toolStrip_type1.Size = new System.Drawing.Size(1028, 46);
            this.toolStrip_type1.TabIndex = 15;
            // 
            // panel_pic
            // 
            this.panel_pic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_pic.AutoScroll = true;
            this.panel_pic.Controls.Add(this.videoViewGroupBox);
            this.panel_pic.Controls.Add(this.groupBoxCustomImages);
            this.panel_pic.Controls.Add(this.siteMapPictureBox);
            this.panel_pic.Location = new System.Drawing.Point(0, 161);
            this.panel_pic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_pic.Name = "panel_pic";
            this.panel_pic.Size = new System.Drawing.Size(1017, 378);
            this.panel_pic.TabIndex = 25;
            // 
            // videoViewGroupBox
            // 
            this.videoViewGroupBox.Controls.Add(this.videoViewTreeView);
            this.videoViewGroupBox.Location = new System.Drawing.Point(0, 4);
            this.videoViewGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoViewGroupBox.Name = "videoViewGroupBox";
            this.videoViewGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.videoViewGroupBox.Size = new System.Drawing.Size(233, 322);
            this.videoViewGroupBox.TabIndex = 1;
            this.videoViewGroupBox.TabStop = false;
            this.videoViewGroupBox.Text = "Drag to add video view";
            // 
            // videoViewTreeView
            // 
            this.videoViewTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoViewTreeView.ImageIndex = 17;
            this.videoViewTreeView.ImageList = this.videoViewImageList;
            this.videoViewTreeView.Location = new System.Drawing.Point(3, 18);
            this.videoViewTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.videoViewTreeView.Name = "videoViewTreeView";
            this.videoViewTreeView.SelectedImageIndex = 17;
            this.videoViewTreeView.Size = new System.Drawing.Size(227, 300);
            this.videoViewTreeView.TabIndex = 0;
            this.videoViewTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.videoViewtreeView_ItemDrag);
            // 
            // videoViewImageList
            // 
            this.videoViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("videoViewImageList.ImageStream")));
            this.videoViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.videoViewImageList.Images.SetKeyName(0, "1x1.PNG");
            this.videoViewImageList.Images.SetKeyName(1, "2x2.PNG");
            this.videoViewImageList.Images.SetKeyName(2, "1B3M.PNG");
            this.videoViewImageList.Images.SetKeyName(3, "1B5M.PNG");
            this.videoViewImageList.Images.SetKeyName(4, "2x3.PNG");
            this.videoViewImageList.Images.SetKeyName(5, "3x3.PNG");
            this.videoViewImageList.Images.SetKeyName(6, "1B9M.PNG");
            this.videoViewImageList.Images.SetKeyName(7, "2B8M.PNG");
            this.videoViewImageList.Images.SetKeyName(8, "1B12M.PNG");
            this.videoViewImageList.Images.SetKeyName(9, "3x5.PNG");
            this.videoViewImageList.Images.SetKeyName(10, "4x3.PNG");
            this.videoViewImageList.Images.SetKeyName(11, "4x4.PNG");
            this.videoViewImageList.Images.SetKeyName(12, "5x5.PNG");
            this.videoViewImageList.Images.SetKeyName(13, "6x6.PNG");
            this.videoViewImageList.Images.SetKeyName(14, "7x7.PNG");
            this.videoViewImageList.Images.SetKeyName(15, "8x6.PNG");
            this.videoViewImageList.Images.SetKeyName(16, "8x8.PNG");
            this.videoViewImageList.Images.SetKeyName(17, "1245734337_folder.png");
            // 
            // groupBoxCustomImages
            // 
            this.groupBoxCustomImages.Controls.Add(this.panelCustomImages);
            this.groupBoxCustomImages.Location = new System.Drawing.Point(0, 3);
            this.groupBoxCustomImages.Name = "groupBoxCustomImages";
            this.groupBoxCustomImages.Size = new System.Drawing.Size(186, 464);
            this.groupBoxCustomImages.TabIndex = 1;
            this.groupBoxCustomImages.TabStop = false;
            this.groupBoxCustomImages.Text = "Imported image list";
            this.groupBoxCustomImages.Visible = false;
            // 
            // panelCustomImages
            // 
            this.panelCustomImages.AutoScroll = true;
            this.panelCustomImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelCustomImages.Controls.Add(this.flowLayoutPanelCustomImage);
            this.panelCustomImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCustomImages.Location = new System.Drawing.Point(3, 17);
            this.panelCustomImages.Name = "panelCustomImages";
            this.panelCustomImages.Size = new System.Drawing.Size(180, 444);
            this.panelCustomImages.TabIndex = 0;
            // 
            // flowLayoutPanelCustomImage
            // 
            this.flowLayoutPanelCustomImage.AutoScroll = true;
            this.flowLayoutPanelCustomImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelCustomImage.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelCustomImage.Name = "flowLayoutPanelCustomImage";
            this.flowLayoutPanelCustomImage.Size = new System.Drawing.Size(180, 444);
            this.flowLayoutPanelCustomImage.TabIndex = 0;
            // 
            // siteMapPictureBox
            // 
            this.siteMapPictureBox.BackColor = System.Drawing.Color.White;
            this.siteMapPictureBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.siteMapPictureBox.Location = new System.Drawing.Point(0, 4);
            this.siteMapPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.siteMapPictureBox.Name = "siteMapPictureBox";
            this.siteMapPictureBox.Size = new System.Drawing.Size(831, 322);
            this.siteMapPictureBox.TabIndex = 0;
            this.siteMapPictureBox.TabStop = false;
            this.siteMapPictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.siteMapPictureBox_DragDrop);
            this.siteMapPictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.siteMapPictureBox_DragEnter);
            // 
            // menuPanel
            // 
            this.menuPanel.Controls.Add(this.toolStrip_type1);
            this.menuPanel.Controls.Add(this.systemToolStrip);
            this.menuPanel.Controls.Add(this.toolStrip_main);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuPanel.Location = new System.Drawing.Point(0, 0);
            this.menuPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(1028, 158);
            this.menuPanel.TabIndex = 25;
            // 
            // systemToolStrip
            // 
            this.systemToolStrip.AutoSize = false;
            this.systemToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.systemToolStrip.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.systemToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.systemToolStrip.CanOverflow = false;
            this.systemToolStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.systemToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.systemToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.editModeToolStripButton,
            this.saveToolStripButton,
            this.deleteModeToolStripButton,
            this.resetToolStripButton,
            this.replaceToolStripButton,
            this.toolStripSeparator1,
            this.colorToolStripSplitButton,
            this.selectSiteToolStripButton,
            this.componentTableToolStripButton,
            this.closeToolStripButton});
            this.systemToolStrip.Location = new System.Drawing.Point(0, 0);
            this.systemToolStrip.Name = "systemToolStrip";
            this.systemToolStrip.Size = new System.Drawing.Size(1028, 45);
            this.systemToolStrip.TabIndex = 16;
            this.systemToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_system_ItemClicked);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(46, 42);
            this.toolStripLabel1.Text = "Tools:";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 45);
            // 
            // editModeToolStripButton
            // 
            this.editModeToolStripButton.AutoSize = false;
            this.editModeToolStripButton.Checked = true;
            this.editModeToolStripButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.editModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editModeToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.editModeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("editModeToolStripButton.Image")));
            this.editModeToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editModeToolStripButton.Name = "editModeToolStripButton";
            this.editModeToolStripButton.Size = new System.Drawing.Size(36, 32);
            this.editModeToolStripButton.Text = "Edit";
            this.editModeToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.editModeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.editModeToolStripButton.ToolTipText = "Edit or move a component";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.AutoSize = false;
            this.saveToolStripButton.BackColor = System.Drawing.SystemColors.Control;
            this.saveToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(32, 32);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.ToolTipText = "Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // deleteModeToolStripButton
            // 
            this.deleteModeToolStripButton.AutoSize = false;
            this.deleteModeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteModeToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.deleteModeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteModeToolStripButton.Image")));
            this.deleteModeToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteModeToolStripButton.Name = "deleteModeToolStripButton";
            this.deleteModeToolStripButton.Size = new System.Drawing.Size(32, 32);
            this.deleteModeToolStripButton.Text = "Delete";
            this.deleteModeToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.deleteModeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deleteModeToolStripButton.ToolTipText = "Delete a component";
            // 
            // resetToolStripButton
            // 
            this.resetToolStripButton.AutoSize = false;
            this.resetToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resetToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.resetToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("resetToolStripButton.Image")));
            this.resetToolStripButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.resetToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resetToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetToolStripButton.Name = "resetToolStripButton";
            this.resetToolStripButton.Size = new System.Drawing.Size(32, 32);
            this.resetToolStripButton.Text = "Reset";
            this.resetToolStripButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.resetToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.resetToolStripButton.Click += new System.EventHandler(this.toolStripButton_reset_Click);
            // 
            // replaceToolStripButton
            // 
            this.replaceToolStripButton.AutoSize = false;
            this.replaceToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.replaceToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("replaceToolStripButton.Image")));
            this.replaceToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.replaceToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.replaceToolStripButton.Name = "replaceToolStripButton";
            this.replaceToolStripButton.Size = new System.Drawing.Size(34, 32);
            this.replaceToolStripButton.Text = "Replace";
            this.replaceToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.replaceToolStripButton.ToolTipText = "Change the backgroud image";
            this.replaceToolStripButton.Click += new System.EventHandler(this.toolStripButton_replace_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // colorToolStripSplitButton
            // 
            this.colorToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.colorToolStripSplitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorToolStripSplitButton.ForeColor = System.Drawing.Color.Black;
            this.colorToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("colorToolStripSplitButton.Image")));
            this.colorToolStripSplitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.colorToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.colorToolStripSplitButton.Name = "colorToolStripSplitButton";
            this.colorToolStripSplitButton.Size = new System.Drawing.Size(217, 42);
            this.colorToolStripSplitButton.Text = "Color of component name";
            this.colorToolStripSplitButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripSplitButton1_DropDownItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
            this.toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(132, 38);
            this.toolStripMenuItem1.Tag = "0";
            this.toolStripMenuItem1.Text = "Black";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem8.Image")));
            this.toolStripMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(132, 38);
            this.toolStripMenuItem8.Tag = "1";
            this.toolStripMenuItem8.Text = "Green";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem9.Image")));
            this.toolStripMenuItem9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(132, 38);
            this.toolStripMenuItem9.Tag = "2";
            this.toolStripMenuItem9.Text = "Yellow";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem10.Image")));
            this.toolStripMenuItem10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(132, 38);
            this.toolStripMenuItem10.Tag = "3";
            this.toolStripMenuItem10.Text = "Blue";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.CheckOnClick = true;
            this.toolStripMenuItem11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem11.Image")));
            this.toolStripMenuItem11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(132, 38);
            this.toolStripMenuItem11.Tag = "4";
            this.toolStripMenuItem11.Text = "Red";
            // 
            // selectSiteToolStripButton
            // 
            this.selectSiteToolStripButton.BackColor = System.Drawing.SystemColors.Control;
            this.selectSiteToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectSiteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("selectSiteToolStripButton.Image")));
            this.selectSiteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.selectSiteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectSiteToolStripButton.Name = "selectSiteToolStripButton";
            this.selectSiteToolStripButton.Size = new System.Drawing.Size(98, 42);
            this.selectSiteToolStripButton.Text = "Sites list";
            this.selectSiteToolStripButton.ToolTipText = "Select a site";
            this.selectSiteToolStripButton.Click += new System.EventHandler(this.toolStripButton_SelectSite_Click);
            // 
            // componentTableToolStripButton
            // 
            this.componentTableToolStripButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.componentTableToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("componentTableToolStripButton.Image")));
            this.componentTableToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.componentTableToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.componentTableToolStripButton.Name = "componentTableToolStripButton";
            this.componentTableToolStripButton.Size = new System.Drawing.Size(155, 42);
            this.componentTableToolStripButton.Text = "Component list: #";
            this.componentTableToolStripButton.ToolTipText = "Components Table";
            this.componentTableToolStripButton.Click += new System.EventHandler(this.toolStripLabel_componentCount_Click);
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.AutoSize = false;
            this.closeToolStripButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeToolStripButton.Name = "closeToolStripButton";
            this.closeToolStripButton.Size = new System.Drawing.Size(32, 32);
            this.closeToolStripButton.ToolTipText = "Close";
            this.closeToolStripButton.Visible = false;
            this.closeToolStripButton.Click += new System.EventHandler(this.toolStripButton_close_Click);
            // 
            // imageList_width
            // 
            this.imageList_width.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_width.ImageStream")));
            this.imageList_width.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_width.Images.SetKeyName(0, "draw_line_1.png");
            this.imageList_width.Images.SetKeyName(1, "draw_line_2.png");
            this.imageList_width.Images.SetKeyName(2, "draw_line_3.png");
            this.imageList_width.Images.SetKeyName(3, "draw_line_4.png");
            this.imageList_width.Images.SetKeyName(4, "draw_line_5.png");
            // 
            // imageList_brush
            // 
            this.imageList_brush.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_brush.ImageStream")));
            this.imageList_brush.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_brush.Images.SetKeyName(0, "tran_color_1.png");
            this.imageList_brush.Images.SetKeyName(1, "tran_color_2.png");
            this.imageList_brush.Images.SetKeyName(2, "tran_color_3.png");
            this.imageList_brush.Images.SetKeyName(3, "tran_color_4.png");
            this.imageList_brush.Images.SetKeyName(4, "tran_color_5.png");
            this.imageList_brush.Images.SetKeyName(5, "tran_color_6.png");
            // 
            // imageList_lineStyle
            // 
            this.imageList_lineStyle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_lineStyle.ImageStream")));
            this.imageList_lineStyle.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_lineStyle.Images.SetKeyName(0, "arrow_line_1.png");
            this.imageList_lineStyle.Images.SetKeyName(1, "arrow_line_2.png");
            this.imageList_lineStyle.Images.SetKeyName(2, "arrow_line_3.png");
            this.imageList_lineStyle.Images.SetKeyName(3, "arrow_line_4.png");
            // 
            // imageList_smallCam
            // 
            this.imageList_smallCam.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_smallCam.ImageStream")));
            this.imageList_smallCam.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_smallCam.Images.SetKeyName(0, "cam_left.png");
            this.imageList_smallCam.Images.SetKeyName(1, "cam_left_up.png");
            this.imageList_smallCam.Images.SetKeyName(2, "cam_up.png");
            this.imageList_smallCam.Images.SetKeyName(3, "cam_right_up.png");
            this.imageList_smallCam.Images.SetKeyName(4, "cam_right.png");
            this.imageList_smallCam.Images.SetKeyName(5, "cam_right_down.png");
            this.imageList_smallCam.Images.SetKeyName(6, "cam_down.png");
            this.imageList_smallCam.Images.SetKeyName(7, "cam_left_down.png");
            this.imageList_smallCam.Images.SetKeyName(8, "dom.png");
            this.imageList_smallCam.Images.SetKeyName(9, "dom_cross.png");
            this.imageList_smallCam.Images.SetKeyName(10, "dom_p.png");
            // 
            // imageList_smallSensor
            // 
            this.imageList_smallSensor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_smallSensor.ImageStream")));
            this.imageList_smallSensor.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_smallSensor.Images.SetKeyName(0, "AlarmSensor_deepgreen.png");
            this.imageList_smallSensor.Images.SetKeyName(1, "AlarmSensor_ENTRY_deepgreen.png");
            this.imageList_smallSensor.Images.SetKeyName(2, "AlarmSensor_EXIT_deepgreen.png");
            this.imageList_smallSensor.Images.SetKeyName(3, "AlarmSensor_FIRE_deepgreen.png");
            this.imageList_smallSensor.Images.SetKeyName(4, "AlarmSensor_PIR_deepgreen.png");
            this.imageList_smallSensor.Images.SetKeyName(5, "Arm_deepgreen.png");
            this.imageList_smallSensor.Images.SetKeyName(6, "pf_green.png");
            this.imageList_smallSensor.Images.SetKeyName(7, "temper_green.png");
            this.imageList_smallSensor.Images.SetKeyName(8, "lock_green.png");
            this.imageList_smallSensor.Images.SetKeyName(9, "network_loss_green.png");
            // 
            // imageList_globalIndicator
            // 
            this.imageList_globalIndicator.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_globalIndicator.ImageStream")));
            this.imageList_globalIndicator.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_globalIndicator.Images.SetKeyName(0, "Group_Sensor_deepgreen.png");
            this.imageList_globalIndicator.Images.SetKeyName(1, "Group_Sensor_dim.png");
            // 
            // imageList_transmitterLabel
            // 
            this.imageList_transmitterLabel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_transmitterLabel.ImageStream")));
            this.imageList_transmitterLabel.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_transmitterLabel.Images.SetKeyName(0, "product_rx.png");
            this.imageList_transmitterLabel.Images.SetKeyName(1, "product_nx.png");
            this.imageList_transmitterLabel.Images.SetKeyName(2, "product_cx.png");
            this.imageList_transmitterLabel.Images.SetKeyName(3, "product_mx.png");
            this.imageList_transmitterLabel.Images.SetKeyName(4, "product_gx.png");
            // 
            // imageList_smallTxLabel
            // 
            this.imageList_smallTxLabel.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_smallTxLabel.ImageStream")));
            this.imageList_smallTxLabel.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_smallTxLabel.Images.SetKeyName(0, "product_rx.png");
            this.imageList_smallTxLabel.Images.SetKeyName(1, "product_nx.png");
            this.imageList_smallTxLabel.Images.SetKeyName(2, "product_cx.png");
            this.imageList_smallTxLabel.Images.SetKeyName(3, "product_mx.png");
            this.imageList_smallTxLabel.Images.SetKeyName(4, "product_gx.png");
            // 
            // imageList_videoView
            // 
            this.imageList_videoView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_videoView.ImageStream")));
            this.imageList_videoView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_videoView.Images.SetKeyName(0, "1x1.PNG");
            this.imageList_videoView.Images.SetKeyName(1, "2x2.PNG");
            this.imageList_videoView.Images.SetKeyName(2, "1B3M.PNG");
            this.imageList_videoView.Images.SetKeyName(3, "1B5M.PNG");
            this.imageList_videoView.Images.SetKeyName(4, "2x3.PNG");
            this.imageList_videoView.Images.SetKeyName(5, "3x3.PNG");
            this.imageList_videoView.Images.SetKeyName(6, "1B9M.PNG");
            this.imageList_videoView.Images.SetKeyName(7, "2B8M.PNG");
            this.imageList_videoView.Images.SetKeyName(8, "1B12M.PNG");
            this.imageList_videoView.Images.SetKeyName(9, "3x5.PNG");
            this.imageList_videoView.Images.SetKeyName(10, "4x3.PNG");
            this.imageList_videoView.Images.SetKeyName(11, "4x4.PNG");
            this.imageList_videoView.Images.SetKeyName(12, "5x5.PNG");
            this.imageList_videoView.Images.SetKeyName(13, "6x6.PNG");
            this.imageList_videoView.Images.SetKeyName(14, "8x6.PNG");
            this.imageList_videoView.Images.SetKeyName(15, "7x7.PNG");
            this.imageList_videoView.Images.SetKeyName(16, "8x8.PNG");
            // 
            // openFileDialogCustomImage
            // 
            this.openFileDialogCustomImage.Filter = "Images (*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp|PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|B" +
                "itmap (*.bmp)|*.bmp";
            // 
            // SiteMapEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 564);
            this.Controls.Add(this.panel_pic);
            this.Controls.Add(this.menuPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SiteMapEditor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "siteMAP editor";
            this.Shown += new System.EventHandler(this.SiteMapEditor_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SiteMapEditor_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SiteMapEditor_FormClosing);
            this.contextMenuStrip_component.ResumeLayout(false);
            this.toolStrip_main.ResumeLayout(false);
            this.toolStrip_main.PerformLayout();
            this.panel_pic.ResumeLayout(false);
            this.videoViewGroupBox.ResumeLayout(false);
            this.groupBoxCustomImages.ResumeLayout(false);
            this.panelCustomImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.siteMapPictureBox)).EndInit();
            this.menuPanel.ResumeLayout(false);
            this.systemToolStrip.ResumeLayout(false);
            this.systemToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
