/*
 * Shows one face image together with its camera number, time and face id, and turns the user's
 * actions on it into events. SetImage stores those values and shows the search button only when
 * there is an image. A click on the image raises OnPlaybackEvent and the search button raises
 * OnSearchEvent; both carry the stored values and the idx from init, and both fire only while an
 * image is set. Hovering fills the shared thumbnail control and shows the shared pop-up beside the
 * image, and leaving hides the pop-up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanreTia.Modules.SuperContextMenu;
using TORTEVIO;

namespace VV.Playback.PlaybackLogCtrl
{
    /// <summary>
    /// One face image of the face detection views: a click on the image asks for playback from
    /// the time it was taken, the search button asks for the same face over a time range, and
    /// resting the pointer on it shows it larger in the shared thumbnail pop-up.
    /// </summary>
    public class SmartVideoImageView : UserControl
    {
        public delegate void SearchEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId);
        public event SearchEvent OnSearchEvent;

        public delegate void PlaybackEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId);
        public event PlaybackEvent OnPlaybackEvent;

        private readonly PictureBox m_pictureBox = new PictureBox();
        private readonly Button m_btnSearch = new Button();
        /// <summary>
        /// Set by init and passed back unchanged in both events.
        /// </summary>
        private int m_idx;
        private int m_camNum;
        private DateTime m_dateTime;
        private uint m_faceId;
        private PlaybackThumbnailCtrl m_playbackThumbnailCtrl;
        private PoperContainer m_poperContainer;

        public SmartVideoImageView()
        {
            Margin = new Padding(1);
            m_pictureBox.Dock = DockStyle.Fill;
            m_pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            m_pictureBox.BorderStyle = BorderStyle.FixedSingle;
            m_pictureBox.Cursor = Cursors.Hand;
            m_pictureBox.Click += new EventHandler(m_pictureBox_Click);
            m_pictureBox.MouseHover += new EventHandler(m_pictureBox_MouseHover);
            m_pictureBox.MouseLeave += new EventHandler(m_pictureBox_MouseLeave);

            m_btnSearch.Size = new Size(22, 22);
            m_btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_btnSearch.BackgroundImage = global::VV.Properties.Resources.search_32x32;
            m_btnSearch.BackgroundImageLayout = ImageLayout.Zoom;
            m_btnSearch.FlatStyle = FlatStyle.Flat;
            m_btnSearch.Visible = false;
            m_btnSearch.Click += new EventHandler(m_btnSearch_Click);

            // The picture fills the control and the button is brought in front of it, so the
            // button stays clickable over the image's top right corner.
            Controls.Add(m_btnSearch);
            Controls.Add(m_pictureBox);
            m_btnSearch.BringToFront();
        }

        /// <summary>idx numbers this view among its siblings; the thumbnail control and its pop-up are shared.</summary>
        public void init(int idx, PlaybackThumbnailCtrl playbackThumbnailCtrl, PoperContainer poperContainer)
        {
            m_idx = idx;
            m_playbackThumbnailCtrl = playbackThumbnailCtrl;
            m_poperContainer = poperContainer;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Keeps the button at the top right on every layout: in a view 96 wide it sits at x
            // 72, 2 from the edge.
            m_btnSearch.Location = new Point(Width - m_btnSearch.Width - 2, 2);
        }

        public void SetImage(ushort camNum, Image image, DateTime camDateTime, uint faceId)
        {
            m_camNum = camNum;
            m_dateTime = camDateTime;
            m_faceId = faceId;
            m_pictureBox.Image = image;
            // The search button only shows with an image, since a search needs a face to start
            // from.
            m_btnSearch.Visible = image != null;
        }

        public Image GetImage()
        {
            return m_pictureBox.Image;
        }

        public void ResetImage()
        {
            // Sets camera 0, DateTime.MinValue and face 0; with no image the button hides and both
            // events stop.
            SetImage(0, null, DateTime.MinValue, 0);
        }

        private void m_pictureBox_Click(object sender, EventArgs e)
        {
            if (m_pictureBox.Image != null && OnPlaybackEvent != null)
            {
                OnPlaybackEvent(this, m_idx, m_camNum, m_dateTime, m_faceId);
            }
        }

        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            if (m_pictureBox.Image != null && OnSearchEvent != null)
            {
                OnSearchEvent(this, m_idx, m_camNum, m_dateTime, m_faceId);
            }
        }

        private void m_pictureBox_MouseHover(object sender, EventArgs e)
        {
            // Hovering does nothing before init or without an image.
            if (m_pictureBox.Image == null || m_playbackThumbnailCtrl == null || m_poperContainer == null)
            {
                return;
            }
            m_playbackThumbnailCtrl.SetImage(m_pictureBox.Image, null, LangTranslationLib.LangTranslator.Translate("Cam") + " " + m_camNum, false,
                m_dateTime.ToString(Global.SDK_DATE_TIME_FORMAT), m_pictureBox.Size, 1.0);
            // The pop-up opens to the right of the picture, level with its top.
            m_poperContainer.Show(m_pictureBox, new Point(m_pictureBox.Width, 0), ToolStripDropDownDirection.Right);
        }

        private void m_pictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (m_poperContainer != null)
            {
                m_poperContainer.Hide();
            }
        }
    }
}
