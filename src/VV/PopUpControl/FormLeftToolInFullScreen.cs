namespace VV.PopUpControl
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// In full screen, holds the main form's left panel and slides it in over the left edge of
    /// the full-screen monitor while the cursor rests there, like FormTopToolInFullScreen does
    /// for the tool strip at the top.
    /// </summary>
    public class FormLeftToolInFullScreen : Form
    {
        private const int DEFAULT_MARGIN_TO_VISIBLE_IN_PIXEL = 5;
        private const int DEFAULT_WIDTH_IN_PIXEL = 320;
        /// <summary>
        /// Detection ticks (50 ms each) the cursor must stay at the edge before the panel shows.
        /// </summary>
        private const int NUM_OF_TICK_TO_SHOW = 20;

        private readonly Timer m_timerDetection = new Timer();
        private Screen m_screen;
        private Control m_control;
        private int m_detectCounter;

        public FormLeftToolInFullScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Visible = false;
            m_timerDetection.Interval = 50;
            m_timerDetection.Tick += new System.EventHandler(m_timerDetection_Tick);
        }

        public void EnableDetection(bool enabled)
        {
            m_timerDetection.Enabled = enabled;
            if (!enabled)
            {
                m_detectCounter = 0;
                Visible = false;
            }
        }

        /// <summary>
        /// Places the holder along the left edge of the monitor; null detaches it.
        /// </summary>
        public void SetArrangement(Screen screen)
        {
            m_screen = screen;
            if (m_screen != null)
            {
                Location = new Point(screen.Bounds.X, screen.Bounds.Y);
                Width = DEFAULT_WIDTH_IN_PIXEL;
                Height = screen.Bounds.Height;
            }
        }

        public void SetControl(Control control)
        {
            m_control = control;
            Controls.Add(m_control);
        }

        /// <summary>
        /// Gives the held control back; the holder is empty afterwards.
        /// </summary>
        public Control GetControl()
        {
            Control control = m_control;
            if (control != null)
            {
                Controls.Remove(control);
            }
            m_control = null;
            return control;
        }

        private void m_timerDetection_Tick(object sender, System.EventArgs e)
        {
            if (m_screen == null)
            {
                return;
            }
            int width = Visible ? Width : DEFAULT_MARGIN_TO_VISIBLE_IN_PIXEL;
            Point cursor = Cursor.Position;
            if (cursor.X >= m_screen.Bounds.X && cursor.X <= m_screen.Bounds.X + width &&
                cursor.Y >= m_screen.Bounds.Y && cursor.Y <= m_screen.Bounds.Y + m_screen.Bounds.Height)
            {
                if (m_detectCounter < NUM_OF_TICK_TO_SHOW)
                {
                    m_detectCounter++;
                    return;
                }
                if (!Visible)
                {
                    Visible = true;
                    TopMost = true;
                    BringToFront();
                }
                return;
            }
            m_detectCounter = 0;
            Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_timerDetection.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
