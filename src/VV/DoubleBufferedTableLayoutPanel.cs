/*
 * TableLayoutPanel subclass that turns on double buffering to cut redraw flicker.
 */
using System.Windows.Forms;

namespace VV
{
    class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
