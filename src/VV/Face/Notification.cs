/*
 * Shows a topmost, semi-transparent popup with an image, its capture time and a site/camera label,
 * placed along the bottom of a screen's working area; it closes itself when its timer fires. All
 * open notifications share a static slot table, m_faceList, guarded by m_lock. On Load each window
 * claims the first free slot, which fixes its horizontal position, and on closing it frees that
 * slot. The table is rebuilt when the working-area width differs from the last one seen, and reset
 * when every slot is taken. The pin checkbox stops the close timer while checked and restarts it
 * from zero when unchecked.
 */
using System;
using System.Net.Sockets;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using RenroVex.TCPModule;


namespace VV.Face
{
    public class Notification : TransDialog
    {
        /// <summary>
        /// Guards m_faceList and m_screenWidth, which every open notification reads and writes.
        /// </summary>
        public static readonly object m_lock = new object();
        /// <summary>
        /// One entry per horizontal slot along the bottom of the working area; true means a window
        /// occupies that slot.
        /// </summary>
        public static List<bool> m_faceList = new List<bool>();
        /// <summary>
        /// Working-area width the slot table was last built for; starting at 0 makes the first call
        /// with a nonzero width build the table.
        /// </summary>
        public static int m_screenWidth = 0;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox checkBoxPin;
        private Screen m_screen;
        /// <summary>
        /// Slot claimed in SetLocation and released in Notification_FormClosing.
        /// </summary>
        private int m_faceId;
        private DateTime m_dateTime = DateTime.Now;
        private int m_camNum = 1;
        private string m_siteName = "";
        private PictureBox pictureBox1;
        private Timer timer1;
        private System.ComponentModel.IContainer components;

        public Notification(Image image, Control sender, System.DateTime dateTime, int camNum, string siteName)
            : base(true)
        {
            this.InitializeComponent();
            this.m_camNum = camNum;
            this.m_siteName = siteName;
            // The popup goes on whichever screen holds sender, not necessarily the primary one.
            this.m_screen = Screen.FromControl(sender);
            this.m_dateTime = dateTime;
            this.pictureBox1.BackgroundImage = image;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Position is fixed before the window is first shown, and the 10-second close countdown
        /// starts only now.
        /// </summary>
        private void Notification_Load(object sender, EventArgs e)
        {
            this.SetLocation();
            timer1.Enabled = true;
        }

        private void SetLocation()
        {
            Screen screen1 = this.m_screen;
            //这个边界是除去任务栏后的
            int wWidth = screen1.WorkingArea.Width;
            int wHeight = screen1.WorkingArea.Height;

            lock (m_lock)
            {
                // Integer division: each slot is the window width plus a 10-pixel gap, e.g. width
                // 1920 and Width 154 give 1920 / 164 = 11 slots, so slot 3 sits 492 pixels from
                // the screen's left edge.
                int maxFaceCount = wWidth / (this.Width + 10);
                // A width change discards every recorded claim, so windows already open no longer
                // hold slots in the new table.
                if (wWidth != m_screenWidth)
                {
                    m_screenWidth = wWidth;
                    maxFaceCount = wWidth / (this.Width + 10);

                    m_faceList.Clear();
                    for (int i = 0; i < maxFaceCount; i++)
                    {
                        m_faceList.Add(false);
                    }
                }

                // First-fit: the lowest free index wins, so freed slots are reused from the left.
                bool find = false;
                for (int i = 0; i < m_faceList.Count; i++)
                {
                    if (!m_faceList[i])
                    {
                        m_faceList[i] = true;
                        m_faceId = i;
                        this.Left = screen1.Bounds.X + (this.Width + 10) * m_faceId;
                        find = true;
                        break;
                    }
                }

                // Every slot taken: the table is cleared and this window reuses slot 0, on top of
                // whatever is already there.
                if (!find)
                {
                    m_faceList.Clear();
                    for (int i = 0; i < maxFaceCount; i++)
                    {
                        m_faceList.Add(false);
                    }

                    m_faceList[0] = true;
                    m_faceId = 0;
                    this.Left = screen1.Bounds.X + (this.Width + 10) * m_faceId;
                }
            }

            lock (m_lock)
            {
                // Bottom edge sits on the bottom of the working area, i.e. just above the taskbar.
                this.Top = screen1.WorkingArea.Y + screen1.WorkingArea.Height - this.Height;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string link = e.Link.LinkData.ToString();
            if ((link != null) && (link.Length > 0))
            {
                System.Diagnostics.Process.Start(link);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBoxPin = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPin, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(144, 226);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::VV.Properties.Resources.picture;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 25);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(144, 201);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // checkBoxPin
            // 
            this.checkBoxPin.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxPin.BackgroundImage = global::VV.Properties.Resources.move;
            this.checkBoxPin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.checkBoxPin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxPin.Location = new System.Drawing.Point(0, 0);
            this.checkBoxPin.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxPin.Name = "checkBoxPin";
            this.checkBoxPin.Size = new System.Drawing.Size(144, 25);
            this.checkBoxPin.TabIndex = 2;
            this.checkBoxPin.UseVisualStyleBackColor = true;
            this.checkBoxPin.CheckedChanged += new System.EventHandler(this.checkBoxPin_CheckedChanged);
            // 
            // Notification
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(144, 226);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Notification";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Face";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Notification_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Notification_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // The time is right-aligned 5 pixels above the picture's bottom edge; the site label,
            // e.g. site "A" and camera 2 giving "A-C2", is drawn at the top-left corner.
            string timeStr = m_dateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            System.Drawing.SizeF timeSizeF = e.Graphics.MeasureString(timeStr, this.Font);
            CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, timeStr, this.Font,
                new Point((int)(pictureBox1.Width - timeSizeF.Width), (int)(pictureBox1.Height - timeSizeF.Height - 5)),
                Brushes.Black, Brushes.Yellow);

            string desc = this.m_siteName + "-C" + this.m_camNum.ToString();
            System.Drawing.SizeF descSiteF = e.Graphics.MeasureString(desc, this.Font);
            CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, desc, this.Font,
                new Point(1, 1),
                Brushes.Black, Brushes.Yellow);
           
        }

        /// <summary>
        /// Unchecking calls Stop then Start so the countdown restarts at the full 10 seconds rather
        /// than resuming.
        /// </summary>
        private void checkBoxPin_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPin.Checked)
            {
                this.timer1.Stop();
            }
            else
            {
                this.timer1.Stop();
                this.timer1.Start();
            }
        }

        /// <summary>
        /// The bounds check covers a table rebuilt smaller after a width change, where this
        /// window's index may no longer exist.
        /// </summary>
        private void Notification_FormClosing(object sender, FormClosingEventArgs e)
        {
            lock (m_lock)
            {
                if (m_faceId < m_faceList.Count)
                {
                    m_faceList[m_faceId] = false;
                }
            }
        }
    }
}
