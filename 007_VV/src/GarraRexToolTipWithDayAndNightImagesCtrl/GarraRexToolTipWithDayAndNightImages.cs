using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarraRexToolTipWithDayAndNightImagesCtrl
{
    /// <summary>
    /// A tool tip that shows, under its text, the day and the night reference image of a camera
    /// when the caller says they are needed. The images may arrive after the tip is shown; Reload
    /// shows it again with them.
    /// </summary>
    public class GarraRexToolTipWithDayAndNightImages : ToolTip
    {
        private const int IMAGE_WIDTH = 160;
        private const int IMAGE_HEIGHT = 120;
        private const int MARGIN = 4;

        private Control m_lastControl;

        public GarraRexToolTipWithDayAndNightImages()
        {
            OwnerDraw = true;
            Popup += new PopupEventHandler(GarraRexToolTipWithDayAndNightImages_Popup);
            Draw += new DrawToolTipEventHandler(GarraRexToolTipWithDayAndNightImages_Draw);
        }

        public bool IsDayImageNeeded { get; set; }

        public bool IsNightImageNeeded { get; set; }

        public Image DayImage { get; set; }

        public Image NightImage { get; set; }

        /// <summary>
        /// Shows the tip again over the control it was last shown for, so images that came in
        /// since are drawn.
        /// </summary>
        public void Reload()
        {
            if (m_lastControl == null || m_lastControl.IsDisposed)
            {
                return;
            }
            string text = GetToolTip(m_lastControl);
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Point point = m_lastControl.PointToClient(Cursor.Position);
            Show(text, m_lastControl, point.X + 16, point.Y + 16);
        }

        private int GetNumOfImageSlots()
        {
            return (IsDayImageNeeded ? 1 : 0) + (IsNightImageNeeded ? 1 : 0);
        }

        private void GarraRexToolTipWithDayAndNightImages_Popup(object sender, PopupEventArgs e)
        {
            m_lastControl = e.AssociatedControl;
            int slots = GetNumOfImageSlots();
            Size textSize = TextRenderer.MeasureText(GetToolTip(e.AssociatedControl) ?? string.Empty, SystemFonts.StatusFont);
            int width = Math.Max(textSize.Width, slots * (IMAGE_WIDTH + MARGIN)) + 2 * MARGIN;
            int height = textSize.Height + 2 * MARGIN + (slots > 0 ? IMAGE_HEIGHT + MARGIN : 0);
            e.ToolTipSize = new Size(width, height);
        }

        private void GarraRexToolTipWithDayAndNightImages_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, SystemFonts.StatusFont, new Point(e.Bounds.X + MARGIN, e.Bounds.Y + MARGIN), SystemColors.InfoText);
            int top = e.Bounds.Y + MARGIN + TextRenderer.MeasureText(e.ToolTipText ?? string.Empty, SystemFonts.StatusFont).Height + MARGIN;
            int left = e.Bounds.X + MARGIN;
            if (IsDayImageNeeded)
            {
                DrawImage(e.Graphics, DayImage, new Rectangle(left, top, IMAGE_WIDTH, IMAGE_HEIGHT));
                left += IMAGE_WIDTH + MARGIN;
            }
            if (IsNightImageNeeded)
            {
                DrawImage(e.Graphics, NightImage, new Rectangle(left, top, IMAGE_WIDTH, IMAGE_HEIGHT));
            }
        }

        /// <summary>
        /// An image not yet received leaves a framed empty slot.
        /// </summary>
        private static void DrawImage(Graphics graphics, Image image, Rectangle rect)
        {
            if (image != null)
            {
                graphics.DrawImage(image, rect);
            }
            graphics.DrawRectangle(SystemPens.ControlDark, rect);
        }
    }
}
