using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRexToolTipWithDayAndNightImagesCtrl
{
    /// <summary>
    /// A tool tip that shows, under its title and text, the day and the night reference image of
    /// a camera side by side. The owner says which of the two it waits for; the images arrive
    /// later, and Reload shows the tip again with them.
    /// </summary>
    public class GarraRexToolTipWithDayAndNightImages : ToolTip
    {
        private const int IMAGE_WIDTH = 160;
        private const int IMAGE_HEIGHT = 120;
        private const int MARGIN = 4;

        private Control m_control;
        private Font m_titleFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold);

        public bool IsDayImageNeeded { get; set; }
        public bool IsNightImageNeeded { get; set; }
        public Image DayImage { get; set; }
        public Image NightImage { get; set; }

        public GarraRexToolTipWithDayAndNightImages()
        {
            OwnerDraw = true;
            Popup += new PopupEventHandler(GarraRexToolTipWithDayAndNightImages_Popup);
            Draw += new DrawToolTipEventHandler(GarraRexToolTipWithDayAndNightImages_Draw);
        }

        /// <summary>
        /// Shows the tip again at the cursor over the control it last popped up for, so that
        /// images that came in since are drawn.
        /// </summary>
        public void Reload()
        {
            Control control = m_control;
            if (control == null || control.IsDisposed || !Active)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                control.BeginInvoke(new MethodInvoker(Reload));
                return;
            }
            string toolTipText = GetToolTip(control);
            if (toolTipText != string.Empty)
            {
                Point point = control.PointToClient(Cursor.Position);
                Show(toolTipText, control, point.X + 16, point.Y + 16, AutoPopDelay);
            }
        }

        private int NumOfImages
        {
            get { return (IsDayImageNeeded ? 1 : 0) + (IsNightImageNeeded ? 1 : 0); }
        }

        private void GarraRexToolTipWithDayAndNightImages_Popup(object sender, PopupEventArgs e)
        {
            m_control = e.AssociatedControl;
            Size titleSize = TextRenderer.MeasureText(ToolTipTitle, m_titleFont);
            Size textSize = TextRenderer.MeasureText(GetToolTip(e.AssociatedControl), SystemFonts.DefaultFont);
            int width = Math.Max(titleSize.Width, textSize.Width);
            int height = titleSize.Height + textSize.Height;
            if (NumOfImages > 0)
            {
                width = Math.Max(width, NumOfImages * (IMAGE_WIDTH + MARGIN));
                height += IMAGE_HEIGHT + MARGIN;
            }
            e.ToolTipSize = new Size(width + 2 * MARGIN, height + 2 * MARGIN);
        }

        private void GarraRexToolTipWithDayAndNightImages_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            int y = e.Bounds.Top + MARGIN;
            if (!string.IsNullOrEmpty(ToolTipTitle))
            {
                TextRenderer.DrawText(e.Graphics, ToolTipTitle, m_titleFont, new Point(e.Bounds.Left + MARGIN, y), SystemColors.InfoText);
                y += TextRenderer.MeasureText(ToolTipTitle, m_titleFont).Height;
            }
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, SystemFonts.DefaultFont, new Point(e.Bounds.Left + MARGIN, y), SystemColors.InfoText);
            y += TextRenderer.MeasureText(e.ToolTipText, SystemFonts.DefaultFont).Height + MARGIN;

            int x = e.Bounds.Left + MARGIN;
            if (IsDayImageNeeded)
            {
                DrawImage(e.Graphics, DayImage, new Rectangle(x, y, IMAGE_WIDTH, IMAGE_HEIGHT));
                x += IMAGE_WIDTH + MARGIN;
            }
            if (IsNightImageNeeded)
            {
                DrawImage(e.Graphics, NightImage, new Rectangle(x, y, IMAGE_WIDTH, IMAGE_HEIGHT));
            }
        }

        /// <summary>
        /// An image that has not come in yet leaves an empty frame in its place.
        /// </summary>
        private void DrawImage(Graphics graphics, Image image, Rectangle rect)
        {
            if (image != null)
            {
                graphics.DrawImage(image, rect);
            }
            graphics.DrawRectangle(SystemPens.ControlDark, rect);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_titleFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
