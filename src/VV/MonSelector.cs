/*
 * A monitor tile control: a checkbox drawn as a flat button fills the tile, with a name label
 * under it, a spot toggle and a video view button on top, and a move label that starts hidden.
 * Mouse and drag events from the child controls are raised again through this control's own events
 * with the tile as sender, so a host subscribes in one place. Most properties pass straight
 * through to one child control, while the notification setters repaint the checkbox, whose Paint
 * handler draws a red or gray "!!" over it. The constructor must call InitializeComponent first,
 * because the video view bitmap is sized from that button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    public partial class MonSelector : UserControl
    {
        #region Member variable
        /// <summary>
        /// Backing value for the Tag property below, which hides the base Tag and copies each new
        /// value onto the child controls.
        /// </summary>
        private object m_tag = null;
        /// <summary>
        /// Created once in the constructor and redrawn on every VideoViewImage set; the video view
        /// button only ever receives clones of it.
        /// </summary>
        private Bitmap m_bgBmp;
        private Graphics m_bgGraphics;

        private bool m_isSpot = false;

        private Font m_iconFont = null;
        /// <summary>
        /// m_isFlashStatusOn picks the "!!" colour, red when true and light gray when false, so a
        /// caller toggling it produces a flash.
        /// </summary>
        private bool m_isShowNotification = false, m_isFlashStatusOn = true;
        /// <summary>
        /// Setting it only stores the text and repaints the checkbox; the Paint handler here does
        /// not draw it.
        /// </summary>
        private String m_connStatusStr = "";

        /// <summary>
        /// Set by a press on the video view button and cleared by any release, so a release only
        /// acts after a press on that button.
        /// </summary>
        private bool m_isMouseDown = false;

        /// <summary>
        /// Guards the swap of the video view button's image in VideoViewImage.
        /// </summary>
        private readonly object m_lockImage = new object();
        #endregion

        #region Event
        /// <summary>
        /// These hide the UserControl events of the same name and are raised by the child handlers
        /// with this tile as sender; mouse events also come from the move label, and DragOver and
        /// DragDrop also come from the video view button.
        /// </summary>
        public event MouseEventHandler MouseDown = null;
        public event MouseEventHandler MouseUp = null;
        public event MouseEventHandler MouseMove = null;
        public event DragEventHandler DragOver = null;
        public event EventHandler DragLeave = null;
        public event DragEventHandler DragDrop = null;

        /// <summary>
        /// Public delegate fields rather than events, raised with this tile as sender by the spot
        /// button and by the context menu item.
        /// </summary>
        public EventHandler AssociateWithSpotBtnClick;
        public EventHandler AssociateWithSpotMenuClick;
        private EventHandler OnVideoViewStyleClick;

        /// <summary>
        /// Subscriptions are moved onto the checkbox, so handlers receive the checkbox, not this
        /// tile, as sender.
        /// </summary>
        public new event EventHandler Click
        {
            add
            {
                MonCheckBox.Click += value;
            }
            remove
            {
                MonCheckBox.Click -= value;
            }
        }

        public event EventHandler VideoViewStyleClick
        {
            add
            {
                OnVideoViewStyleClick += value;
            }
            remove
            {
                OnVideoViewStyleClick -= value;
            }
        }

        #endregion

        public MonSelector()
        {
            InitializeComponent();

            // Sized to the button's inner area; with a border size of 1, the 26 by 26 button gives
            // a 24 by 24 bitmap.
            m_bgBmp = new Bitmap(VideoViewBtn.Width - VideoViewBtn.FlatAppearance.BorderSize * 2, VideoViewBtn.Height - VideoViewBtn.FlatAppearance.BorderSize * 2);
            m_bgGraphics = Graphics.FromImage(m_bgBmp);

            m_iconFont = new Font("Microsoft Sans Serif", 16, FontStyle.Italic | FontStyle.Bold);

            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            LangTranslator.TranslateContextMenuStrip(mainContextMenuStrip);
        }

        #region Property
        /// <summary>
        /// Setting it changes only the checkbox and the move label; getting it reads the checkbox.
        /// </summary>
        public new Cursor Cursor
        {
            get
            {
                return MonCheckBox.Cursor;
            }
            set
            {
                MonCheckBox.Cursor = value;
                MoveLbl.Cursor = value;
            }
        }

        /// <summary>
        /// Hides the base property and maps to the video view button's menu, which a left release
        /// on that button also opens.
        /// </summary>
        public new ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return VideoViewBtn.ContextMenuStrip;
            }
            set
            {
                VideoViewBtn.ContextMenuStrip = value;
            }
        }

        public bool Checked
        {
            get
            {
                return MonCheckBox.Checked;
            }
            set
            {
                MonCheckBox.Checked = value;
            }
        }
            
        public bool IsMove
        {
            get
            {
                return MoveLbl.Visible;
            }
            set
            {
                MoveLbl.Visible = value;
            }
        }

        /// <summary>
        /// The getter returns the button's current image, which the next set disposes, so callers
        /// should not keep it.
        /// </summary>
        public Image VideoViewImage
        {
            get
            {
                return VideoViewBtn.Image;
            }
            set
            {
                // Only the bitmap drawing runs outside the lock; the image swap below is inside
                // it.
                m_bgGraphics.FillRectangle(SystemBrushes.Control, 0, 0, m_bgBmp.Width, m_bgBmp.Height);
                // Drawn 2 pixels short on each axis: a 24 by 24 bitmap gets a 22 by 22 image, with
                // a control-coloured strip at the right and bottom.
                m_bgGraphics.DrawImage(value, 0, 0, m_bgBmp.Width - 2 , m_bgBmp.Height - 2);

                lock (m_lockImage)
                {
                    if (VideoViewBtn.Image != null)
                    {
                        // The old image is a clone, so disposing it leaves m_bgBmp intact and
                        // keeps each set from leaking a bitmap.
                        VideoViewBtn.Image.Dispose();
                        VideoViewBtn.Image = null;
                    }

                    if (m_bgBmp != null)
                    {
                        VideoViewBtn.Image = (Image)m_bgBmp.Clone();
                    }

                    VideoViewBtn.Invalidate();
                }
            }
        }

        public bool VideoViewBtnEnabled
        {
            get
            {
                return VideoViewBtn.Enabled;
            }
            set
            {
                if (value)
                {
                    VideoViewBtn.Enabled = true;
                }
                else
                {
                    VideoViewBtn.Enabled = false;
                }
            }
        }

        public bool IsVideoViewBtnVisible
        {
            get
            {
                return VideoViewBtn.Visible;
            }
            set
            {
                VideoViewBtn.Visible = value;
            }
        }

        public bool IsSpotVisible
        {
            get
            {
                return SpotBtn.Visible;
            }
            set
            {
                SpotBtn.Visible = value;
            }
        }

        /// <summary>
        /// Clearing it also switches the spot icon off; setting it true leaves the icon unchanged.
        /// </summary>
        public bool IsSpot
        {
            get
            {
                return m_isSpot;
            }
            set
            {
                m_isSpot = value;

                if (!value)
                {
                    this.IsSpotThisGroup = false;
                }
            }
        }

        /// <summary>
        /// Stored only as the spot button's image index, 1 for the second image in imageList and 0
        /// for the first.
        /// </summary>
        public bool IsSpotThisGroup
        {
            get
            {
                return (SpotBtn.ImageIndex == 1);
            }
            set
            {
                SpotBtn.ImageIndex = (value) ? 1 : 0;
            }
        }         

        public bool IsShowNotification
        {
            get
            {
                return m_isShowNotification;
            }
            set
            {
                m_isShowNotification = value;
                MonCheckBox.Invalidate();
            }
        }

        public bool IsFlashStatusOn
        {
            set
            {
                m_isFlashStatusOn = value;
                MonCheckBox.Invalidate();
            }
        }

        public String MonName
        {
            get
            {
                return NameLbl.Text;
            }
            set
            {
                NameLbl.Text = value;
            }
        }

        public String ConnStatusString
        {
            get
            {
                return m_connStatusStr;
            }
            set
            {
                m_connStatusStr = value;
                MonCheckBox.Invalidate();
            }
        }
                
        /// <summary>
        /// Copied to the control, checkbox, video view button, name label, spot button and menu
        /// item, so handlers that get one of them as sender can read the same tag.
        /// </summary>
        public object Tag
        {
            get
            {
                return m_tag;
            }
            set
            {
                m_tag = value;
                base.Tag = value;
                MonCheckBox.Tag = value;
                VideoViewBtn.Tag = value;
                NameLbl.Tag = value;
                SpotBtn.Tag = value;
                associateWithSpotToolStripMenuItem.Tag = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return MonCheckBox.FlatAppearance.BorderColor;
            }
            set
            {
                MonCheckBox.FlatAppearance.BorderColor = value;
            }
        }

        public int BorderSize
        {
            set
            {
                MonCheckBox.FlatAppearance.BorderSize = value;
            }
            get
            {
                return MonCheckBox.FlatAppearance.BorderSize;
            }
        }
        #endregion

        #region Handler
        private void MonCheckBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_isShowNotification)
            {
                Brush brush = m_isFlashStatusOn ? Brushes.Red : Brushes.LightGray;


                // Centred with fixed offsets: on the 100 by 37 checkbox the text starts at x 36
                // and y 5, because 37 / 2 is 18 in integer division.
                e.Graphics.DrawString("!!", m_iconFont, brush,
                    MonCheckBox.Width / 2 - 14, MonCheckBox.Height / 2 - 13);
            }
        }

        private void MonCheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown.Invoke(this, e);
            }
        }

        private void MonCheckBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseUp != null)
            {
                MouseUp.Invoke(this, e);
            }
        }

        private void MonCheckBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseMove != null)
            {
                MouseMove.Invoke(this, e);
            }
        }

        private void MonCheckBox_DragOver(object sender, DragEventArgs e)
        {
            if (DragOver != null)
            {
                DragOver.Invoke(this, e);
            }
        }

        private void MonCheckBox_DragLeave(object sender, EventArgs e)
        {
            if (DragLeave != null)
            {
                DragLeave.Invoke(this, e);
            }
        }

        private void MonCheckBox_DragDrop(object sender, DragEventArgs e)
        {
            if (DragDrop != null)
            {
                DragDrop.Invoke(this, e);
            }
        }

        /// <summary>
        /// Control.Invoke runs the style click handler synchronously on the UI thread with the
        /// button as sender, before any menu opens.
        /// </summary>
        private void VideoViewBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                if (OnVideoViewStyleClick != null)
                {
                    Invoke(OnVideoViewStyleClick, VideoViewBtn, new EventArgs());
                }

                if (e.Button == MouseButtons.Left)
                {
                    Rectangle rect = VideoViewBtn.RectangleToScreen(VideoViewBtn.ClientRectangle);
                    // rect.Top is already in screen coordinates, so adding the button's Top of 5
                    // and Height of 26 puts the menu 31 pixels below the button's top.
                    ContextMenuStrip.Show(rect.Left, rect.Top + VideoViewBtn.Top + VideoViewBtn.Height);
                }
            }

            m_isMouseDown = false;
        }

        private void ViewViewBtn_MouseDown(object sender, MouseEventArgs e)
        {
            m_isMouseDown = true;
        }

        /// <summary>
        /// Drags over the video view button count as drags over the tile; DragLeave is not relayed
        /// from this button.
        /// </summary>
        private void VideoViewBtn_DragOver(object sender, DragEventArgs e)
        {
            MonCheckBox_DragOver(sender, e);
        }

        private void VideoViewBtn_DragDrop(object sender, DragEventArgs e)
        {
            MonCheckBox_DragDrop(sender, e);
        }

        private void SpotBtn_Click(object sender, EventArgs e)
        {
            if (AssociateWithSpotBtnClick != null)
            {
                AssociateWithSpotBtnClick.Invoke(this, e);
            }
        }

        private void associateWithSpotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AssociateWithSpotMenuClick != null)
            {
                AssociateWithSpotMenuClick.Invoke(this, e);
            }
        }
        #endregion
    }
}
