/*
 * Yes/No dialog whose Yes button counts down once per second. The timer starts only after the form
 * is shown. When the count reaches zero it sets DialogResult.OK, just as pressing Yes would, and
 * closing the form stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Asked at login after the program ended abnormally: reconnect the cameras that were being
    /// viewed? Without an answer the reconnection goes ahead when the count reaches zero
    /// (DialogResult.OK); No gives DialogResult.Cancel.
    /// </summary>
    public class CountDownMessageBoxForm : Form
    {
        /// <summary>
        /// Seconds given before Yes is taken automatically.
        /// </summary>
        private const int COUNT_DOWN_IN_SECOND = 10;

        private readonly Label m_messageLabel = new Label();
        private readonly Button m_yesButton = new Button();
        private readonly Button m_noButton = new Button();
        private readonly Timer m_countDownTimer = new Timer();
        /// <summary>
        /// Counts down from COUNT_DOWN_IN_SECOND; each tick lowers it by one.
        /// </summary>
        private int m_remainingSecond = COUNT_DOWN_IN_SECOND;

        public CountDownMessageBoxForm()
        {
            Text = LangTranslator.Translate("Reconnect");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(380, 110);

            m_messageLabel.Text = LangTranslator.Translate("sureSIGHT was not closed normally. Reconnect the cameras you were viewing?");
            m_messageLabel.SetBounds(12, 12, 356, 44);

            m_yesButton.DialogResult = DialogResult.OK;
            m_yesButton.SetBounds(170, 70, 110, 28);
            m_noButton.Text = LangTranslator.Translate("No");
            m_noButton.DialogResult = DialogResult.Cancel;
            m_noButton.SetBounds(288, 70, 80, 28);
            // Sets the first label, for example "Yes (10)", before the timer runs.
            UpdateYesButtonText();

            Controls.Add(m_messageLabel);
            Controls.Add(m_yesButton);
            Controls.Add(m_noButton);
            // Enter answers Yes and Esc answers No.
            AcceptButton = m_yesButton;
            CancelButton = m_noButton;

            m_countDownTimer.Interval = 1000;
            m_countDownTimer.Tick += countDownTimer_Tick;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting here rather than in the constructor makes the count begin only once the
            // dialog is visible.
            m_countDownTimer.Start();
        }

        private void countDownTimer_Tick(object sender, EventArgs e)
        {
            // After ten ticks the count is 0 and the dialog closes with OK. The button shows "(0)"
            // briefly.
            m_remainingSecond--;
            UpdateYesButtonText();
            if (m_remainingSecond <= 0)
            {
                m_countDownTimer.Stop();
                DialogResult = DialogResult.OK;
            }
        }

        private void UpdateYesButtonText()
        {
            m_yesButton.Text = LangTranslator.Translate("Yes") + " (" + m_remainingSecond + ")";
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopping the timer prevents a tick after an answer, which would otherwise set
            // DialogResult again.
            m_countDownTimer.Stop();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is owned by this form, so it is freed here.
                m_countDownTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
