using System;
using System.Windows.Forms;

namespace RenroVex.TCPModule
{
    /// <summary>
    /// A form that fades in to the opacity it is given when it loads and fades out when it
    /// closes. With disposeAtEnd the form is disposed once the fade-out has closed it.
    /// </summary>
    public class TransDialog : Form
    {
        private const double FadeStep = 0.1;
        private readonly Timer m_fadeTimer = new Timer();
        private readonly bool m_disposeAtEnd;
        private double m_targetOpacity = 1.0;
        private bool m_fadingOut;
        private bool m_faded;

        public TransDialog(bool disposeAtEnd)
        {
            m_disposeAtEnd = disposeAtEnd;
            m_fadeTimer.Interval = 30;
            m_fadeTimer.Tick += new EventHandler(m_fadeTimer_Tick);
        }

        protected override void OnLoad(EventArgs e)
        {
            m_targetOpacity = Opacity;
            Opacity = 0;
            base.OnLoad(e);
            m_fadeTimer.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || m_faded)
                return;
            // The first close request fades out; the timer closes the form again at the end.
            e.Cancel = true;
            m_fadingOut = true;
            m_fadeTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            m_fadeTimer.Stop();
            if (m_disposeAtEnd)
                Dispose();
        }

        private void m_fadeTimer_Tick(object sender, EventArgs e)
        {
            if (m_fadingOut)
            {
                if (Opacity > FadeStep)
                {
                    Opacity -= FadeStep;
                    return;
                }
                m_fadeTimer.Stop();
                m_faded = true;
                Close();
            }
            else if (Opacity + FadeStep < m_targetOpacity)
            {
                Opacity += FadeStep;
            }
            else
            {
                Opacity = m_targetOpacity;
                m_fadeTimer.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_fadeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
