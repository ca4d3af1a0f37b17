using System.Drawing;
using System.Windows.Forms;

namespace VV.SiteMapCtrl
{
    partial class SiteMapViewer
    {
        /// <summary>
        /// Builds the viewer's controls: the tool strip over the map, the scrolling panel with the
        /// map picture and the recent-map history panel over its left edge, the timers and tool
        /// tips. The map icon image lists stay empty here; they are filled from the resources
        /// when the first map data file arrives.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMapViewer));
            this.imageList_Audio = new ImageList(this.components);
            this.imageList_Sensor = new ImageList(this.components);
            this.imageList_others = new ImageList(this.components);
            this.imageList_Camera = new ImageList(this.components);
            this.imageList_Switch = new ImageList(this.components);
            this.imageList_presetP = new ImageList(this.components);
            this.imageList_PA = new ImageList(this.components);
            this.imageList_transmitterLabel = new ImageList(this.components);
            this.imageList_globalIndicator = new ImageList(this.components);
            this.imageList_motion = new ImageList(this.components);
            this.imageList_videoView = new ImageList(this.components);
            this.imageList_small = new ImageList(this.components);
            this.SiteMapPictureBox = new PictureBox();
            this.alarmFlashingTimer = new Timer(this.components);
            this.historyGroupBox = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.panel1 = new Panel();
            this.toolStrip_main = new ToolStrip();
            this.historyToolStripButton = new ToolStripButton();
            this.siteMapTableToolStripButton = new ToolStripButton();
            this.deafultMapToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.siteMapNameToolStripLabel = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.siteShortFormToolStripComboBox = new ToolStripComboBox();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.fixSiteMapToolStripButton = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.refreshToolStripButton = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripButtonShowPreviewImage = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolTip1 = new ToolTip(this.components);
            this.siteMapToolTip = new ToolTip(this.components);
            this.historyGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip_main.SuspendLayout();
            this.SuspendLayout();

            foreach (ImageList imageList in new ImageList[] { imageList_Audio, imageList_Sensor, imageList_others, imageList_Camera, imageList_Switch,
                imageList_presetP, imageList_PA, imageList_transmitterLabel, imageList_globalIndicator, imageList_motion, imageList_videoView })
            {
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                imageList.ImageSize = new Size(32, 32);
                imageList.TransparentColor = Color.Transparent;
            }
            // imageList_small: the fix-map button's pin, 0 loose and 1 fixed.
            this.imageList_small.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_small.ImageStream")));
            this.imageList_small.TransparentColor = Color.Transparent;
            this.imageList_small.Images.SetKeyName(0, "pin_loose.png");
            this.imageList_small.Images.SetKeyName(1, "pin_fixed.png");
            // SiteMapPictureBox
            this.SiteMapPictureBox.Location = new Point(0, 0);
            this.SiteMapPictureBox.Name = "SiteMapPictureBox";
            this.SiteMapPictureBox.Size = new Size(800, 600);
            this.SiteMapPictureBox.SizeMode = PictureBoxSizeMode.Normal;
            this.SiteMapPictureBox.TabStop = false;
            // alarmFlashingTimer
            this.alarmFlashingTimer.Interval = 500;
            this.alarmFlashingTimer.Tick += new System.EventHandler(this.AlarmFlashingTimer_Tick);
            // historyGroupBox: the three most recent maps, over the map's left edge
            PictureBox[] historyPictureBoxes = new PictureBox[] { pictureBox1, pictureBox2, pictureBox3 };
            Label[] historyLabels = new Label[] { label1, label2, label3 };
            for (int i = 0; i < 3; i++)
            {
                historyPictureBoxes[i].Location = new Point(10, 20 + i * 150);
                historyPictureBoxes[i].Name = "pictureBox" + (i + 1);
                historyPictureBoxes[i].Size = new Size(180, 120);
                historyPictureBoxes[i].BorderStyle = BorderStyle.FixedSingle;
                historyPictureBoxes[i].Cursor = Cursors.Hand;
                historyPictureBoxes[i].TabStop = false;
                historyPictureBoxes[i].DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
                historyLabels[i].Location = new Point(10, 142 + i * 150);
                historyLabels[i].Name = "label" + (i + 1);
                historyLabels[i].Size = new Size(180, 20);
                historyLabels[i].TextAlign = ContentAlignment.MiddleCenter;
                this.historyGroupBox.Controls.Add(historyPictureBoxes[i]);
                this.historyGroupBox.Controls.Add(historyLabels[i]);
            }
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox2.MouseHover += new System.EventHandler(this.pictureBox2_MouseHover);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.Paint += new PaintEventHandler(this.pictureBox2_Paint);
            this.pictureBox3.MouseHover += new System.EventHandler(this.pictureBox3_MouseHover);
            this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            this.pictureBox3.Paint += new PaintEventHandler(this.pictureBox3_Paint);
            this.historyGroupBox.Location = new Point(0, 0);
            this.historyGroupBox.Name = "historyGroupBox";
            this.historyGroupBox.Size = new Size(200, 470);
            this.historyGroupBox.Text = "History";
            this.historyGroupBox.Visible = false;
            this.historyGroupBox.VisibleChanged += new System.EventHandler(this.groupBox_history_VisibleChanged);
            // panel1: scrolls the map when it is larger than the window
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.historyGroupBox);
            this.panel1.Controls.Add(this.SiteMapPictureBox);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            // toolStrip_main
            this.historyToolStripButton.Name = "historyToolStripButton";
            this.historyToolStripButton.Text = "History";
            this.historyToolStripButton.Click += new System.EventHandler(this.toolStripButton_history_Click);
            this.siteMapTableToolStripButton.Name = "siteMapTableToolStripButton";
            this.siteMapTableToolStripButton.Text = "siteMAP list";
            this.siteMapTableToolStripButton.Click += new System.EventHandler(this.button_showSiteMapList_Click);
            this.deafultMapToolStripButton.Name = "deafultMapToolStripButton";
            this.deafultMapToolStripButton.Text = "Default map";
            this.deafultMapToolStripButton.Click += new System.EventHandler(this.button_defaultMap_Click);
            this.siteMapNameToolStripLabel.Name = "siteMapNameToolStripLabel";
            this.siteMapNameToolStripLabel.Text = "siteMAP Name";
            this.siteShortFormToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siteShortFormToolStripComboBox.Name = "siteShortFormToolStripComboBox";
            this.siteShortFormToolStripComboBox.Size = new Size(200, 23);
            this.fixSiteMapToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.fixSiteMapToolStripButton.Image = this.imageList_small.Images[0];
            this.fixSiteMapToolStripButton.Name = "fixSiteMapToolStripButton";
            this.fixSiteMapToolStripButton.Text = "Fix siteMAP";
            this.fixSiteMapToolStripButton.Click += new System.EventHandler(this.toolStripButton_fixSiteMap_Click);
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Text = "Refresh";
            this.refreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripButton_Click);
            this.toolStripButtonShowPreviewImage.Name = "toolStripButtonShowPreviewImage";
            this.toolStripButtonShowPreviewImage.Text = "Show preview image";
            this.toolStripButtonShowPreviewImage.Click += new System.EventHandler(this.toolStripButtonShowPreviewImage_Click);
            this.toolStrip_main.Items.AddRange(new ToolStripItem[] {
                this.historyToolStripButton, this.toolStripSeparator1,
                this.siteMapTableToolStripButton, this.toolStripSeparator2,
                this.deafultMapToolStripButton, this.toolStripSeparator3,
                this.siteMapNameToolStripLabel, this.toolStripSeparator4,
                this.siteShortFormToolStripComboBox, this.toolStripSeparator5,
                this.fixSiteMapToolStripButton, this.toolStripSeparator6,
                this.refreshToolStripButton, this.toolStripSeparator7,
                this.toolStripButtonShowPreviewImage, this.toolStripSeparator8 });
            this.toolStrip_main.Name = "toolStrip_main";
            // SiteMapViewer
            this.ClientSize = new Size(820, 640);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip_main);
            this.Name = "SiteMapViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "siteMAP viewer";
            this.FormClosing += new FormClosingEventHandler(this.SiteMapViewer_FormClosing);
            this.Load += new System.EventHandler(this.SiteMapViewer_Load);
            this.Shown += new System.EventHandler(this.SiteMapViewer_Shown);
            this.historyGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStrip_main.ResumeLayout(false);
            this.toolStrip_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
