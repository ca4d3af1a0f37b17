/*
 * Modal prompt that asks what to do with an unfinished extraction schedule: resume now, resume
 * later, or clear it. A one-second timer counts down from 30 on the "Resume now" button and picks
 * that option when the count reaches zero. Each choice stores the option, raises OnSelectedEvent,
 * and sets DialogResult to OK, which closes a form shown with ShowDialog. If the form closes any
 * other way, CurrentResumeOption stays ResumeLater.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FootageExtractionCtrl
{
    public partial class FootageExtractionResumeForm : Form
    {
        public enum ResumeOptions
        { 
            ResumeNow, 
            ResumeLater, 
            ClearResume, 
        }

        public delegate void SelectedEvent(object sender, ResumeOptions currentResumeOption);
        public event SelectedEvent OnSelectedEvent = null;

        private const int DEFAULT_TIME_OUT_TIME_IN_SECONDS = 30;
        private int timeOutCount = DEFAULT_TIME_OUT_TIME_IN_SECONDS;

        /// <summary>
        /// Centers the form on the working area of the screen that holds the owner. For example, a
        /// working area at X 1920 and 1920 wide with this 546-wide form gives X = 1920 + 687 =
        /// 2607. If that fails, it centers on the owner's rectangle instead. The position is only
        /// changed while the form is hidden.
        /// </summary>
        public void ShowBringToFront(Point ownerLocation, Size ownerSize, Control owner)
        {// lets view it could center on the right monitor (in multi-monitor)

            if (!this.Visible)
            {
                try
                    {
                        this.Location = new Point(
                                Screen.FromControl(owner).WorkingArea.X + (Screen.FromControl(owner).WorkingArea.Width - (this.Width)) / 2,
                                Screen.FromControl(owner).WorkingArea.Y + (Screen.FromControl(owner).WorkingArea.Height - (this.Height)) / 2
                            );                
                    }
                catch
                    {//the old way, work only for single monitor
                        this.Location = new Point(ownerLocation.X + (ownerSize.Width - this.Width) / 2, ownerLocation.Y + (ownerSize.Height - this.Height) / 2);
                    }
            }            
            this.WindowState = FormWindowState.Normal;

            this.Visible = true;
            this.BringToFront();
            this.TopMost = true;//normal MessageBox will hide behind when we called Show() or ShowDialog() modally, so we need to call TopMost twice to bring this one front all
            this.TopMost = false;
        }
		
        /// <summary>
        /// Centers on the owner's rectangle. For example, an owner at (100,100) sized 800x600 with
        /// a 546x216 form gives (227,292). The title and controls are then translated.
        /// </summary>
        public FootageExtractionResumeForm(Point ownerLocation, Size ownerSize)
        {
            InitializeComponent();

            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(ownerLocation.X + (ownerSize.Width - this.Width) / 2, ownerLocation.Y + (ownerSize.Height - this.Height) / 2);
            

			this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
			LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Default when no button has been chosen.
        /// </summary>
        private ResumeOptions m_currentResumeOption = ResumeOptions.ResumeLater;
        public ResumeOptions CurrentResumeOption { get { return this.m_currentResumeOption; } }

        /// <summary>
        /// Stops the timer while a tick is being handled and restarts it only if time remains, so
        /// the count drops by exactly one per tick. The button text is rebuilt from the translated
        /// caption plus the count, for example "Resume now(29)".
        /// </summary>
        private void timerTimeOut_Tick(object sender, EventArgs e)
        {
            this.timerTimeOut.Stop();
            timeOutCount--;
            if (!btnResumeNow.InvokeRequired)
                btnResumeNow.Text = LangTranslationLib.LangTranslator.Translate("Resume now") + "(" + timeOutCount.ToString() + ")";

            if (timeOutCount <= 0) 
                btnResumeNow_Click(this, null);
            else
                this.timerTimeOut.Start();
        }

        private void btnResumeNow_Click(object sender, EventArgs e)
        {
            this.m_currentResumeOption = ResumeOptions.ResumeNow;

            if (this.OnSelectedEvent != null)
                this.OnSelectedEvent(this, this.m_currentResumeOption);

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnResumeLater_Click(object sender, EventArgs e)
        {
            this.m_currentResumeOption = ResumeOptions.ResumeLater;

            if (this.OnSelectedEvent != null)
                this.OnSelectedEvent(this, this.m_currentResumeOption);

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClearSchedule_Click(object sender, EventArgs e)
        {
            this.m_currentResumeOption = ResumeOptions.ClearResume;

            if (this.OnSelectedEvent != null)
                this.OnSelectedEvent(this, this.m_currentResumeOption);

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
