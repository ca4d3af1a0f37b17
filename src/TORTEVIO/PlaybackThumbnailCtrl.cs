/*
 * A thumbnail control that shows a background and a foreground image and sizes itself from the
 * background image. It draws a camera name and an optional remark over the picture. It re-raises
 * mouse events from its inner layers as its own events, with itself as sender. The paint handler
 * draws whatever text SetImage last stored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CalroZa;

namespace TORTEVIO
{
    public partial class PlaybackThumbnailCtrl : LanreTia.Modules.SuperContextMenu.PopedCotainer
    {
        private string m_camName;
        private string m_remark;

        public delegate void MouseLeaveEvent(object sender);
        public event MouseLeaveEvent OnMouseLeaveEvent;

        public delegate void MouseClickEvent(object sender);
        public event MouseClickEvent OnMouseClickEvent;

        public delegate void MouseDbClickEvent(object sender);
        public event MouseDbClickEvent OnMouseDbClickEvent;


        public PlaybackThumbnailCtrl()
        {
            InitializeComponent();
        }

        public void SetUseHandCursor(bool isUse)
        {
            if (isUse)
            {
                this.pictureBoxPreview.Cursor = Cursors.Hand;
            }
            else
            {
                this.pictureBoxPreview.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// bgImage must not be null, because its size drives the control size. One-to-one mode
        /// stretches the background to its size times largeRatio, e.g. 640x480 at 0.5 gives
        /// 320x240. Otherwise the width is fixed at 224 and the height keeps the aspect ratio, so
        /// 640x480 (ratio 1.333) gives a height of 168.
        /// </summary>
        public void SetImage(Image bgImage, Image fgImage, string camName, bool isOneToOneSize, string remark, Size orginalSize, double largeRatio)
        {
            this.m_camName = camName;
            this.m_remark = remark;
            pictureBoxPreview.BackgroundImage = bgImage;
            this.pictureBoxPreview.Image = fgImage;

            if (isOneToOneSize)
            {
                this.pictureBoxPreview.BackgroundImageLayout = ImageLayout.Stretch;
                this.Width = (int)(bgImage.Width * largeRatio);
                this.Height = (int)(bgImage.Height * largeRatio);
            }
            else
            {
                this.pictureBoxPreview.BackgroundImageLayout = ImageLayout.Zoom;
                this.Width = 224;
                this.Height = (int)(this.Width / (((double)bgImage.Width) / ((double)bgImage.Height)));
            }

            
        }

        private void pictureBoxPreview_Paint(object sender, PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_camName))
            {
                this.m_camName = "";
            }

            EnvironmentManager.DrawOutlineText(e.Graphics, this.m_camName ,this.Font, new Point( 3, 3), Brushes.White);

            if (!string.IsNullOrEmpty(this.m_remark))
            {
                EnvironmentManager.DrawOutlineText(e.Graphics, this.m_remark, this.Font, new Point(3, 16), Brushes.White);
            }
        }

        /// <summary>
        /// The control, the panel and the picture box are nested, and each reports its own leave,
        /// so subscribers can get several calls for one pointer movement.
        /// </summary>
        private void PlaybackThumbnailCtrl_MouseLeave(object sender, EventArgs e)
        {
            if (this.OnMouseLeaveEvent != null)
            {
                this.OnMouseLeaveEvent(this);
            }
        }

        private void pictureBoxPreview_MouseLeave(object sender, EventArgs e)
        {
            if (this.OnMouseLeaveEvent != null)
            {
                this.OnMouseLeaveEvent(this);
            }
        }

        private void panelPreviewImage_MouseLeave(object sender, EventArgs e)
        {
            if (this.OnMouseLeaveEvent != null)
            {
                this.OnMouseLeaveEvent(this);
            }
        }

        /// <summary>
        /// The sender is this control, not the picture box, so handlers can tell which thumbnail
        /// was clicked.
        /// </summary>
        private void pictureBoxPreview_Click(object sender, EventArgs e)
        {
            if (this.OnMouseClickEvent != null)
            {
                this.OnMouseClickEvent(this);
            }
        }

        private void pictureBoxPreview_DoubleClick(object sender, EventArgs e)
        {
            if (this.OnMouseDbClickEvent != null)
            {
                this.OnMouseDbClickEvent(this);
            }
        }

    }
}
