/*
 * Builds one bordered row per slot index, on demand, inside a scrolling top-to-bottom panel, and
 * fills each row with face views. A caller numbers the slots from 0. SetFaceDetectionSearchTime
 * gives a slot its time text, and BeginFaceDetectionImage and EndFaceDetectionImage add and remove
 * a loading note around a fetch. SetImage adds the faces, and any of these builds the missing rows
 * up to that index. Clicks come back out as events with this control as sender: zoom buttons with
 * the slot index, and a face view's playback or search with the view's values. The top and bottom
 * buttons raise OnUpDownEvent. init must run before SetImage, so the face views get the shared
 * thumbnail control and pop-up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanreTia.Modules.SuperContextMenu;
using LangTranslationLib;
using TORTEVIO;

namespace VV.Playback.PlaybackLogCtrl
{
    /// <summary>
    /// The face search view of the playback log: one row per time slot of the searched range,
    /// each with its time, zoom buttons and the faces found in it. The buttons at the top and the
    /// bottom move the range earlier or later.
    /// </summary>
    public class FaceDetectionRangeModeUI : UserControl
    {
        public delegate void ZoomEvent(object sender, int idx, bool isZoomIn);
        public event ZoomEvent OnZoomEvent;

        public delegate void UpDownEvent(object sender, bool isUp);
        public event UpDownEvent OnUpDownEvent;

        public delegate void PlaybackEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId);
        public event PlaybackEvent OnPlaybackEvent;

        public delegate void SearchEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId);
        public event SearchEvent OnSearchEvent;

        /// <summary>
        /// A row is 100 tall: 26 for the time line and zoom buttons, the rest for a strip of face
        /// views, each 96 wide and 70 tall (ROW_HEIGHT - 30).
        /// </summary>
        private const int ROW_HEIGHT = 100;
        private const int IMAGE_WIDTH = 96;

        /// <summary>
        /// The controls of one slot; TimeText keeps the plain time so the loading note can be added
        /// and removed without losing it.
        /// </summary>
        private class RangeRow
        {
            public Panel Panel;
            public Label TimeLabel;
            public FlowLayoutPanel Images;
            public string TimeText = "";
        }

        private readonly Button m_btnUp = new Button();
        private readonly Button m_btnDown = new Button();
        private readonly FlowLayoutPanel m_rowPanel = new FlowLayoutPanel();
        private readonly List<RangeRow> m_rows = new List<RangeRow>();
        private PlaybackThumbnailCtrl m_playbackThumbnailCtrl;
        private PoperContainer m_poperContainer;

        public FaceDetectionRangeModeUI()
        {
            m_btnUp.Text = LangTranslator.Translate("Earlier");
            m_btnUp.Dock = DockStyle.Top;
            m_btnUp.Height = 25;
            // Earlier raises isUp true and Later raises false; what that does to the range is up
            // to the listener.
            m_btnUp.Click += delegate { RaiseUpDown(true); };

            m_btnDown.Text = LangTranslator.Translate("Later");
            m_btnDown.Dock = DockStyle.Bottom;
            m_btnDown.Height = 25;
            m_btnDown.Click += delegate { RaiseUpDown(false); };

            m_rowPanel.Dock = DockStyle.Fill;
            m_rowPanel.FlowDirection = FlowDirection.TopDown;
            m_rowPanel.WrapContents = false;
            m_rowPanel.AutoScroll = true;

            // The fill panel is added first, which docks it last, so it takes only the room left
            // between the top and bottom buttons.
            Controls.Add(m_rowPanel);
            Controls.Add(m_btnUp);
            Controls.Add(m_btnDown);
        }

        /// <summary>The thumbnail control and pop-up the face images share for their larger view.</summary>
        public void init(PlaybackThumbnailCtrl playbackThumbnailCtrl, PoperContainer poperContainer)
        {
            m_playbackThumbnailCtrl = playbackThumbnailCtrl;
            m_poperContainer = poperContainer;
        }

        public void SetFaceDetectionSearchTime(int idx, DateTime startDateTime, DateTime endDateTime)
        {
            RangeRow row = GetRow(idx);
            // The start shows date and time and the end only time, both in Global formats;
            // TimeText is kept so the loading note can be removed later.
            row.TimeText = startDateTime.ToString(Global.SDK_DATE_TIME_FORMAT) + " - " + endDateTime.ToString(Global.SDK_TIME_FORMAT);
            row.TimeLabel.Text = row.TimeText;
        }

        /// <summary>The slot's faces are being fetched.</summary>
        public void BeginFaceDetectionImage(int idx)
        {
            RangeRow row = GetRow(idx);
            // Builds on TimeText, not on the label's current text, so repeated calls don't stack
            // notes; before any time is set TimeText is empty and only the note shows.
            row.TimeLabel.Text = row.TimeText + " (" + LangTranslator.Translate("Loading") + "...)";
        }

        public void EndFaceDetectionImage(int idx)
        {
            RangeRow row = GetRow(idx);
            row.TimeLabel.Text = row.TimeText;
        }

        /// <summary>Removes every face image; the slots and their times stay.</summary>
        public void ClearImage()
        {
            foreach (RangeRow row in m_rows)
            {
                // Controls are taken from the front one at a time and disposed, since removing a
                // control alone doesn't dispose it; the rows, their times and labels stay.
                while (row.Images.Controls.Count > 0)
                {
                    Control image = row.Images.Controls[0];
                    row.Images.Controls.RemoveAt(0);
                    image.Dispose();
                }
            }
        }

        /// <summary>Adds a face to slot idx, up to MAX_NUM_OF_FACE_DETECTION_IMAGES_IN_RANGE_ITEM faces a slot.</summary>
        public void SetImage(int idx, ushort camNum, Image image, DateTime camDateTime, uint faceId)
        {
            RangeRow row = GetRow(idx);
            // A full slot drops further faces silently, with no event or error.
            if (row.Images.Controls.Count >= FaceDetectionImageViewManager.MAX_NUM_OF_FACE_DETECTION_IMAGES_IN_RANGE_ITEM)
            {
                return;
            }
            SmartVideoImageView view = new SmartVideoImageView();
            // The view keeps idx, the slot index, and reports it back in its events.
            view.init(idx, m_playbackThumbnailCtrl, m_poperContainer);
            view.Size = new Size(IMAGE_WIDTH, ROW_HEIGHT - 30);
            view.SetImage(camNum, image, camDateTime, faceId);
            // The view's events are passed on with this control as sender, so listeners see one
            // source for every slot.
            view.OnPlaybackEvent += delegate (object sender, int i, int cam, DateTime dateTime, uint id)
            {
                if (OnPlaybackEvent != null)
                {
                    OnPlaybackEvent(this, i, cam, dateTime, id);
                }
            };
            view.OnSearchEvent += delegate (object sender, int i, int cam, DateTime dateTime, uint id)
            {
                if (OnSearchEvent != null)
                {
                    OnSearchEvent(this, i, cam, dateTime, id);
                }
            };
            row.Images.Controls.Add(view);
        }

        private void RaiseUpDown(bool isUp)
        {
            if (OnUpDownEvent != null)
            {
                OnUpDownEvent(this, isUp);
            }
        }

        private RangeRow GetRow(int idx)
        {
            // Rows are built in order until the list reaches idx, so asking for slot 3 first
            // builds rows 0 to 3, and asking for an existing row builds nothing; idx must be 0 or
            // more.
            while (m_rows.Count <= idx)
            {
                // rowIdx is declared inside the loop, so each row's zoom handlers keep their own
                // number instead of sharing one variable.
                int rowIdx = m_rows.Count;
                RangeRow row = new RangeRow();
                row.Panel = new Panel();
                // The width follows the control's width when the row is built, but is at least two
                // face widths: 833 gives 803 and a control 100 wide gives 192; rows built earlier
                // keep their width.
                row.Panel.Size = new Size(Math.Max(Width - 30, IMAGE_WIDTH * 2), ROW_HEIGHT);
                row.Panel.BorderStyle = BorderStyle.FixedSingle;

                row.TimeLabel = new Label();
                row.TimeLabel.AutoSize = true;
                row.TimeLabel.Location = new Point(2, 4);

                Button zoomIn = new Button();
                zoomIn.Size = new Size(22, 22);
                zoomIn.BackgroundImage = global::VV.Properties.Resources.zoom_in_32x32;
                zoomIn.BackgroundImageLayout = ImageLayout.Zoom;
                // The zoom buttons sit at the right edge: in an 803 wide row, zoom in spans 753 to
                // 775 and zoom out 777 to 799.
                zoomIn.Location = new Point(row.Panel.Width - 50, 2);
                zoomIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                zoomIn.Click += delegate { RaiseZoom(rowIdx, true); };

                Button zoomOut = new Button();
                zoomOut.Size = new Size(22, 22);
                zoomOut.BackgroundImage = global::VV.Properties.Resources.zoom_out_32x32;
                zoomOut.BackgroundImageLayout = ImageLayout.Zoom;
                zoomOut.Location = new Point(row.Panel.Width - 26, 2);
                zoomOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                zoomOut.Click += delegate { RaiseZoom(rowIdx, false); };

                row.Images = new FlowLayoutPanel();
                row.Images.Location = new Point(0, 26);
                // The face strip starts below the time line, is 72 tall and doesn't wrap, so a
                // slot's faces stay in one line.
                row.Images.Size = new Size(row.Panel.Width - 2, ROW_HEIGHT - 28);
                row.Images.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
                row.Images.WrapContents = false;

                row.Panel.Controls.Add(row.TimeLabel);
                row.Panel.Controls.Add(zoomIn);
                row.Panel.Controls.Add(zoomOut);
                row.Panel.Controls.Add(row.Images);
                m_rowPanel.Controls.Add(row.Panel);
                m_rows.Add(row);
            }
            return m_rows[idx];
        }

        private void RaiseZoom(int idx, bool isZoomIn)
        {
            if (OnZoomEvent != null)
            {
                OnZoomEvent(this, idx, isZoomIn);
            }
        }
    }
}
