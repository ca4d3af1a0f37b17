/*
 * A message dialog that shows a title and text and closes itself after a countdown. The detailed
 * constructor sizes the form to the wider label, centres the OK button and places the form over an
 * owner rectangle. On Load, the button shows the remaining seconds and a 1000 ms timer counts down
 * until it closes the form. Closing stops and unhooks the timer, and FormClosed disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;


namespace VV
{
    public class AutoHideMessageBox : Form
    {

        private const int DEFAULT_TIME_OUT_TIME_IN_SECONDS = 30;
        private IContainer components;
        private Label messageLbl;
        private Button okBtn;
        private Timer timeOutTimer;
        private PictureBox msgPictureBox;
        private ImageList imageList1;
        private Label titleLbl;
        private Panel titlePanel;

        /// <summary>
        /// Seconds left, lowered once per tick; the detailed constructor replaces the default.
        /// </summary>
        private int timeOutCount = DEFAULT_TIME_OUT_TIME_IN_SECONDS;

        #region Constructor


        /// <summary>
        /// Only this constructor forces TopMost and translates the texts; the detailed one does
        /// neither.
        /// </summary>
        public AutoHideMessageBox()
        {
            InitializeComponent();
            TopMost = true;
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }
        
        public AutoHideMessageBox(Point ownerLocation, Size ownerSize, string title, string message, int timeOutTimeInSecond, bool showErrorIcon)
        {
            InitializeComponent();
            titleLbl.Text = title;
            if (showErrorIcon)
            {
                msgPictureBox.BackgroundImage = global::VV.Properties.Resources._1251874298_Error;
            }
            this.Text = title;
            messageLbl.Text = message;
            timeOutCount = timeOutTimeInSecond;
            // Each label's right edge plus a 20 px margin, and the form takes the larger. Example:
            // titleLbl at Left 68 with Width 200 gives 288.
            int t_PixelWide = titleLbl.Width + titleLbl.Left + 20;
            int m_PixelWide = messageLbl.Width + messageLbl.Left + 20;
            if (t_PixelWide > m_PixelWide)
            {
                this.Width = t_PixelWide;
            }
            else
            {
                this.Width = m_PixelWide;
            }
            okBtn.Left = (this.Width - okBtn.Width) / 2;

            // Manual is needed for Location below to apply instead of the designer's CenterParent.
            StartPosition = FormStartPosition.Manual;

            // Centres on the owner: owner (100,100) size 800x600 with form 400x200 gives
            // (300,300).
            Location = new Point(ownerLocation.X + (ownerSize.Width - Width) / 2, ownerLocation.Y + (ownerSize.Height - Height) / 2);
        }
        #endregion Constructor


        private void AutoHideMessageBox_Load(object sender, EventArgs e)
        {
            okBtn.Text = LangTranslator.Translate("OK") + "(" + timeOutCount.ToString() + ")";

            timeOutTimer.Start();
        }

        private void timeOutTimer_Tick(object sender, EventArgs e)
        {
            // The timer is paused while the tick is handled and restarted below only if time
            // remains.
            timeOutTimer.Stop();
            timeOutCount--;
            if (!okBtn.InvokeRequired)
            {
                okBtn.Text = LangTranslator.Translate("OK") + "(" + timeOutCount.ToString() + ")";
            }
            // Uses <= so a timeout of 0 or less still closes after the first tick.
            if (timeOutCount <= 0)
            {
                this.Close();
            }
            else
            {
                timeOutTimer.Start();
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AutoHideMessageBox_Shown(object sender, EventArgs e)
        {
        }

        private void AutoHideMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            timeOutTimer.Stop();
            // Unhooked so no further tick runs against a closing form.
            timeOutTimer.Tick -= new EventHandler(timeOutTimer_Tick);
        }

        private void AutoHideMessageBox_FormClosed(object sender, FormClosedEventArgs e) {
            timeOutTimer.Dispose();
            // After FormClosed this field is null, so any later access must check it.
            timeOutTimer = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoHideMessageBox));
            this.okBtn = new Button();
            this.timeOutTimer = new Timer(this.components);
            this.imageList1 = new ImageList(this.components);
            this.titlePanel = new Panel();
            this.titleLbl = new Label();
            this.msgPictureBox = new PictureBox();
            this.messageLbl = new Label();
            this.titlePanel.SuspendLayout();
            ((ISupportInitialize)(this.msgPictureBox)).BeginInit();
            base.SuspendLayout();
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(0xb0, 0x7b);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(0x76, 30);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "&OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            this.timeOutTimer.Enabled = true;
            this.timeOutTimer.Interval = 0x3e8;
            this.timeOutTimer.Tick += new EventHandler(this.timeOutTimer_Tick);
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.White;
            this.imageList1.Images.SetKeyName(0, "info.jpeg");
            this.titlePanel.BackgroundImage = global::VV.Properties.Resources.gradient_blue;
            this.titlePanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.titlePanel.Controls.Add(this.titleLbl);
            this.titlePanel.Controls.Add(this.msgPictureBox);
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Location = new Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new Size(0x1d8, 0x3a);
            this.titlePanel.TabIndex = 4;
            this.titleLbl.AutoSize = true;
            this.titleLbl.BackColor = Color.Transparent;
            this.titleLbl.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.titleLbl.ForeColor = Color.Black;
            this.titleLbl.Location = new Point(0x44, 20);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new Size(0x2b, 20);
            this.titleLbl.TabIndex = 3;
            this.titleLbl.Text = "Title";
            this.msgPictureBox.BackColor = Color.Transparent;
            this.msgPictureBox.BackgroundImage = global::VV.Properties.Resources._1251874521_Information;
            this.msgPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            this.msgPictureBox.Location = new Point(12, 3);
            this.msgPictureBox.Name = "msgPictureBox";
            this.msgPictureBox.Size = new Size(50, 50);
            this.msgPictureBox.TabIndex = 2;
            this.msgPictureBox.TabStop = false;
            this.messageLbl.AutoSize = true;
            this.messageLbl.BackColor = Color.Transparent;
            this.messageLbl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.messageLbl.Location = new Point(0x44, 0x47);
            this.messageLbl.Name = "messageLbl";
            this.messageLbl.Size = new Size(0x32, 13);
            this.messageLbl.TabIndex = 0;
            this.messageLbl.Text = "Message";
            base.AcceptButton = this.okBtn;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x1d8, 0x9d);
            base.Controls.Add(this.titlePanel);
            base.Controls.Add(this.messageLbl);
            base.Controls.Add(this.okBtn);
            this.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            base.ForeColor = SystemColors.ControlText;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AutoHideMessageBox";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Title";
            base.Load += new EventHandler(this.AutoHideMessageBox_Load);
            base.Shown += new EventHandler(this.AutoHideMessageBox_Shown);
            base.FormClosed += new FormClosedEventHandler(this.AutoHideMessageBox_FormClosed);
            base.FormClosing += new FormClosingEventHandler(this.AutoHideMessageBox_FormClosing);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((ISupportInitialize)(this.msgPictureBox)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();

        }

    }
}
