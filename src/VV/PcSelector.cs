/*
 * Shows one PC as a tile: a checkbox button fills the tile, with a name label under it, a patrol
 * toggle button and a video-quality button that opens a menu of five levels. Most public
 * properties forward to the child controls. The notification setters only store a flag and repaint
 * the checkbox, and its Paint handler draws a red or gray "!!" marker from those flags. The
 * constructor copies both image lists into plain lists, and the VideoQuality and IsPatrolling
 * setters pick images from those lists by index, so the copy must run before either setter is
 * used.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using SS;

namespace VV
{
    public partial class PcSelector : UserControl
    {
        /// <summary>
        /// The int is the chosen level, 0 to 4, read from the clicked menu item's Tag.
        /// </summary>
        public delegate void VideoQualityChanged(object sender, int videoQuality);
        public event VideoQualityChanged OnVideoQualityChanged;

        private string m_connStatusStr = "";
        private object m_tag = null;
        private bool m_isFlashStatusOn = true;
        private bool m_isShowNotification = false;
        /// <summary>
        /// Used directly as an index into m_imageListVideoQuality, so it must stay within 0 to 4.
        /// </summary>
        private int m_videoQuality;
        private bool m_isPatrolling = false;
        /// <summary>
        /// Set on MouseDown so the menu opens only when a press and a release both happen on the
        /// button.
        /// </summary>
        bool m_isMouseDown = false;
        readonly object m_lockImage = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        public PcSelector()
        {
            InitializeComponent();
            m_iconFont = new Font("Microsoft Sans Serif", 16, (FontStyle.Bold | FontStyle.Italic), GraphicsUnit.Point, ((byte)(0)));
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
            LangTranslationLib.LangTranslator.TranslateContextMenuStrip(contextMenuStripVideoQuality);
            // Patrol images: index 0 is idle and index 1 is active, matching the key names set in
            // InitializeComponent.
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                m_imageList.Add(imageList.Images[i]);
            }
            // The images are ordered lowest (0) to highest (4), the same numbers as the menu
            // items' Tags, so a Tag value selects its image directly.
            for (int i = 0; i < imageListVideoQuality.Images.Count; i++)
            {
                m_imageListVideoQuality.Add(imageListVideoQuality.Images[i]);
            }
        }

        /// <summary>
        /// Cursor (read/write)
        /// </summary>
        public Cursor Cursor
        {
            get
            {
                return pcCheckBox.Cursor;
            }
            set
            {
                pcCheckBox.Cursor = value;
            }
        }

        /// <summary>
        /// Checked (read/write)
        /// </summary>
        public bool Checked
        {
            get
            {
                return pcCheckBox.Checked;
            }
            set
            {
                pcCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// PcName (read/write)
        /// </summary>
        public string PcName
        {
            get
            {
                return nameLbl.Text;
            }
            set
            {
                nameLbl.Text = value;
            }
        }

        /// <summary>
        /// ConnStatusString (read/write)
        /// </summary>
        public string ConnStatusString
        {
            get
            {
                return m_connStatusStr;
            }
            set
            {
                m_connStatusStr = value;
                pcCheckBox.Invalidate();
            }
        }

        /// <summary>
        /// VideoQuality
        /// 0: Lowest, 1: Low, 2: Normal, 3: High, 4: Highest
        /// </summary>
        public int VideoQuality
        {
            get
            {
                return m_videoQuality;
            }
            set
            {
                // The field is stored before the image lookup, so a value outside 0 to 4 is kept
                // even though the list indexer throws ArgumentOutOfRangeException.
                m_videoQuality = value;
                lock (m_lockImage)
                {
                    videoQualityBtn.Image = m_imageListVideoQuality[m_videoQuality];
                }
            }
        }

        /// <summary>
        /// IsPatrolling
        /// true: patrolling is working, i.e. all pc switcher rotating
        /// false: patrolling is stop
        /// </summary>
        public bool IsPatrolling
        {
            get
            {
                return m_isPatrolling;
            }
            set
            {
                m_isPatrolling = value;
                lock (m_lockImage)
                {
                    // true selects the active image at index 1, and false selects the idle image
                    // at index 0.
                    patrolBtn.Image = (value ? m_imageList[1] : m_imageList[0]);
                }
            }
        }

        /// <summary>
        /// IsShowNotification
        /// true: draw a warning icon on machine
        /// false: no need show warning icon on machine
        /// </summary>
        public bool IsShowNotification
        {
            get
            {
                return m_isShowNotification;
            }
            set
            {
                m_isShowNotification = value;
                lock (m_lockImage)
                {
                    pcCheckBox.Invalidate();
                }
            }
        }

        /// <summary>
        /// This property is write-only. Setting it again and again from outside makes the marker
        /// alternate between red and light gray, because each set repaints the checkbox.
        /// </summary>
        public bool IsFlashStatusOn
        {
            set
            {
                m_isFlashStatusOn = value;
                lock (m_lockImage)
                {
                    pcCheckBox.Invalidate();
                }
            }
        }

        private Font m_iconFont;
        /// <summary>
        /// This handler runs after the checkbox has drawn itself. The marker is drawn at the fixed
        /// point (36, 5) in the checkbox's own coordinates, on top of its image.
        /// </summary>
        private void PcCheckBox_Paint(object sender, PaintEventArgs e)
        {
            if (m_isShowNotification)
            {
                // Draw a warning icon with "red flash"
                Brush brush = m_isFlashStatusOn ? Brushes.Red : Brushes.LightGray;
                e.Graphics.DrawString("!!", m_iconFont, brush, 36, 5);
            }
        }

        /// <summary>
        /// Tag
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
                pcCheckBox.Tag = value;
                nameLbl.Tag = value;
                patrolBtn.Tag = value;
            }
        }
        /// <summary>
        /// Handlers are attached to the inner checkbox, so they receive pcCheckBox as sender, not
        /// this control.
        /// </summary>
        public event EventHandler Click
        {
            add
            {
                pcCheckBox.Click += value;
            }
            remove
            {
                pcCheckBox.Click -= value;
            }
        }
        /// <summary>
        /// This declaration hides the inherited DragOver. The checkbox's drag events are raised
        /// again with this control as sender.
        /// </summary>
        public event DragEventHandler DragOver;
        private void pcCheckBox_DragOver(object sender, DragEventArgs e)
        {
            if (DragOver != null)
            {
                DragOver(this, e);
            }
        }
        private EventHandler OnPatrolBtnClick;
        public event EventHandler PatrolBtnClick
        {
            add
            {
                OnPatrolBtnClick += value;
            }
            remove
            {
                OnPatrolBtnClick -= value;
            }
        }
        /// <summary>
        /// The sender passed on is patrolBtn, whose Tag is the same object as this control's Tag.
        /// </summary>
        private void patrolBtn_Click(object sender, EventArgs e)
        {
            if (OnPatrolBtnClick != null)
            {
                OnPatrolBtnClick(sender, e);
            }
        }

        private void videoQualityBtn_MouseDown(object sender, MouseEventArgs e)
        {
            m_isMouseDown = true;
        }

        private void videoQualityBtn_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                if (e.Button == MouseButtons.Left)
                {
                    Rectangle rectangleScreen = videoQualityBtn.RectangleToScreen(videoQualityBtn.ClientRectangle);
                    // The menu's y position adds the button's Top and Height to its screen top.
                    // For example, with Top 6 and Height 24, the menu opens 30 pixels below the
                    // button's top edge on screen.
                    contextMenuStripVideoQuality.Show(rectangleScreen.Left, rectangleScreen.Top + videoQualityBtn.Top + videoQualityBtn.Height);
                }
            }
            m_isMouseDown = false;
        }

        private void videoQualityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // The Tags hold the strings "0" to "4", which convert to the quality levels.
            int qlevel = Convert.ToInt32(tsmi.Tag);
            // Choosing the current level only sets the image again. Only a real change raises
            // OnVideoQualityChanged.
            if (VideoQuality == qlevel)
            {
                VideoQuality = qlevel;
            }
            else
            {
                VideoQuality = qlevel;
                if (OnVideoQualityChanged != null)
                {
                    // Invoke runs the handlers synchronously on the thread that owns this control.
                    this.Invoke(OnVideoQualityChanged, this, qlevel);
                }
            }
        }
    }
}
