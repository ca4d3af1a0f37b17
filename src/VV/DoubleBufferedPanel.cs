/*
 * Panel subclass that turns on WinForms double buffering when constructed, to cut flicker on
 * repaint.
 */
using System.Windows.Forms;

namespace VV
{
    class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
        }
    }
}
