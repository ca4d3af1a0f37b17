/*
 * Draws a grey hint over an empty, unfocused text box: the base control paints first, then CueText
 * is written on top during WM_PAINT. Changing the hint or moving focus invalidates the control, so
 * the next paint adds the hint or leaves it out.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanreTia.GUI
{
    /// <summary>
    /// A text box that shows a grey hint, CueText, while it is empty and has no focus.
    /// </summary>
    public class CueTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string m_cueText = string.Empty;

        public string CueText
        {
            get { return m_cueText; }
            set
            {
                m_cueText = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Drawing after base.WndProc puts the hint over the normal paint. Any typed character,
            // keyboard focus or an empty CueText skips it, so the hint cannot overlap real text or
            // the caret.
            if (m.Msg == WM_PAINT && Text.Length == 0 && !Focused && m_cueText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, m_cueText, Font, ClientRectangle, SystemColors.GrayText, BackColor,
                        TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
                }
            }
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            // Focused is part of the paint test, so each focus change forces a repaint; without it
            // the hint would stay or stay missing until some other repaint.
            Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
