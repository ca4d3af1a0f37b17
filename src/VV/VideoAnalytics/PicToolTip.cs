using System.Drawing;
using System.Windows.Forms;

namespace VV.VideoAnalytics
{
    /// <summary>
    /// A tool tip that shows a picture instead of text: the image kept in the Tag of the control
    /// it is shown for, drawn to fill the tip. With AutoSize off the tip takes Size; with it on,
    /// the image's own size.
    /// </summary>
    public class PicToolTip : ToolTip
    {
        public bool AutoSize { get; set; } = true;
        public Size Size { get; set; } = new Size(128, 128);

        public PicToolTip()
        {
            OwnerDraw = true;
            Popup += new PopupEventHandler(PicToolTip_Popup);
            Draw += new DrawToolTipEventHandler(PicToolTip_Draw);
        }

        private void PicToolTip_Popup(object sender, PopupEventArgs e)
        {
            Image image = e.AssociatedControl != null ? e.AssociatedControl.Tag as Image : null;
            if (!AutoSize || image == null)
                e.ToolTipSize = Size;
            else
                e.ToolTipSize = image.Size;
        }

        private void PicToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            Image image = e.AssociatedControl != null ? e.AssociatedControl.Tag as Image : null;
            if (image != null)
                e.Graphics.DrawImage(image, e.Bounds);
            else
                e.DrawText();
            e.DrawBorder();
        }
    }
}
