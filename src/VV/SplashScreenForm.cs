using System;
using System.Drawing;
using System.Windows.Forms;

namespace VV
{
    /// <summary>
    /// The window shown, on a thread of its own, while the main form starts. Finish may be called
    /// from any thread, before or after the window has opened; it closes the window once it is up.
    /// </summary>
    public class SplashScreenForm : Form
    {
        private readonly object m_lock = new object();
        private bool m_isFinished;

        public SplashScreenForm(string codePage)
        {
            if (LangTranslationLib.LangTranslator.IsCodePageExisting(codePage))
            {
                LangTranslationLib.LangTranslator.SetCurrentLanguageCodePage(codePage);
            }
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(420, 160);
            BackColor = Color.White;

            Label titleLabel = new Label();
            titleLabel.Text = "sureSIGHT " + Global.SOFTWARE_SUB_NAME;
            titleLabel.Font = new Font(FontFamily.GenericSansSerif, 18F, FontStyle.Bold);
            titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            titleLabel.Dock = DockStyle.Fill;
            Label statusLabel = new Label();
            statusLabel.Text = LangTranslationLib.LangTranslator.Translate("Loading, please wait...") + "  " + Global.SOFTWARE_VERSION;
            statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            statusLabel.Dock = DockStyle.Bottom;
            statusLabel.Height = 30;
            Controls.Add(titleLabel);
            Controls.Add(statusLabel);
            Shown += new EventHandler(SplashScreenForm_Shown);
        }

        /// <summary>
        /// Closes the splash window, on its own thread.
        /// </summary>
        public void Finish()
        {
            lock (m_lock)
            {
                m_isFinished = true;
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new MethodInvoker(Close));
                }
            }
        }

        private void SplashScreenForm_Shown(object sender, EventArgs e)
        {
            lock (m_lock)
            {
                // Finish came before the window was up.
                if (m_isFinished)
                {
                    BeginInvoke(new MethodInvoker(Close));
                }
            }
        }
    }
}
