/*
 * Shows a face or licence-plate snapshot in one slot of a row of small panels for ten seconds,
 * with its time, site, camera and recognition text drawn over it. Each manager owns one child
 * panel. UpdateSizeAndLocation places the panel in a tenth of the parent's width. SetImage loads
 * the image and starts the timer, the Paint handler draws captions while m_isUsed is set, and the
 * timer tick hides the panel again. All instances share one static lock and one rotation index:
 * GetFreeManager uses them to hand out panels in turn, and Reset hides every panel at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using CalroZa;
using MelveTix;

namespace VV.Face
{
    /// <summary>
    /// This class takes care of single face panel on the Live bottom panel or overlay panel
    /// </summary>
    public class PlaybackFacePanelManager
    {
        /// <summary>
        /// Width-to-height ratio of a panel: height = width / 0.75, so panels are taller than they
        /// are wide (80 wide gives 106 high).
        /// </summary>
        private const float aspectRatio = 0.75f;
        private const int SHOW_FACE_TIME_IN_SECOND = 10;
        /// <summary>
        /// Slot position of this panel in the row; it is multiplied by the panel width to get the x
        /// offset.
        /// </summary>
        public int m_idx;
        Panel m_panel;
        Panel m_parentPanel;
        /// <summary>
        /// Set from SetImage until the timer tick or Reset. The Paint handler draws captions only
        /// while it is set, and GetFreeManager checks it across the whole list.
        /// </summary>
        public bool m_isUsed;
        readonly object m_lock = new object();
        /// <summary>
        /// One-shot display timer: SetImage restarts it and the tick handler stops it. As a Windows
        /// Forms timer it ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        int m_camNum;
        string m_siteName = "";
        DateTime m_dateTime = DateTime.Now;
        Modes m_mode;
        Types m_type;
        /// <summary>
        /// Holds FaceData when m_type is Face and LPRData when it is LPR. The Paint handler casts
        /// it according to m_type, so the two must always be set together.
        /// </summary>
        object m_extraInfo;

        public enum Modes
        {
            Overlay,
            BottomPanel
        }

        public enum Types
        {
            Face,
            LPR
        }

        public class LPRData
        {
            public bool isInList;
            public string lp;
            public string alias;
        }

        public class FaceData
        {
            public string name;
            public short gender;
            public short age;
            public short number;
            public string tel;
            public short faceId;
            public short similarity;
            public short listType;
        }

        /// <summary>
        /// Number of slots in the row: it divides the parent width when sizing and is the point
        /// where m_showIdx wraps.
        /// </summary>
        public static int MAX_NUM_OF_LIVE_FACE_PANEL = 10;
        /// <summary>
        /// Next slot that GetFreeManager hands out; shared by all instances and guarded by m_gLock.
        /// </summary>
        public static int m_showIdx = 0;
        /// <summary>
        /// One lock shared by every instance, taken by painting, sizing, SetImage, the tick handler
        /// and the static helpers.
        /// </summary>
        public static readonly object m_gLock = new object();

        public PlaybackFacePanelManager(int idx, Modes mode, Panel panel, Panel parentPanel)
        {
            m_idx = idx;
            m_mode = mode;
            m_parentPanel = parentPanel;
            m_panel = panel;
            // Captions are drawn on each repaint rather than written into the image, so the
            // Invalidate in SetImage is what makes new text appear.
            m_panel.Paint += new PaintEventHandler(m_panel_Paint);
            m_timer.Interval = SHOW_FACE_TIME_IN_SECOND * 1000;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        void m_panel_Paint(object sender, PaintEventArgs e)
        {
            string caption;
            SizeF size;

            //if panel is visible
            lock (m_gLock)
            {
                if (m_isUsed)
                {
                    //write date time
                    caption = m_dateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    // The measured text height places the time 5 pixels above the panel's bottom
                    // edge.
                    size = e.Graphics.MeasureString(caption, m_panel.Font);
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, caption, m_panel.Font,
                                                    new Point(1, (int)(m_panel.Height - size.Height - 5)),
                                                    Brushes.Black, Brushes.Yellow);

                    //write site name and cam num
                    caption = m_siteName + "-C" + m_camNum;
                    // For example, site "A1" with camera 3 gives "A1-C3", drawn at the top-left
                    // corner.
                    size = e.Graphics.MeasureString(caption, m_panel.Font);
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, caption, m_panel.Font,
                                                    new Point(1, 1),
                                                    Brushes.Black, Brushes.Yellow);

                    //write extra info
                    caption = "";
                    if (m_extraInfo != null)
                    {
                        if (m_type == Types.Face)
                        {
                            // The face name goes on the second text line, one text height plus 5
                            // pixels down.
                            FaceData faceData = (FaceData)m_extraInfo;
                            caption = faceData.name;
                            size = e.Graphics.MeasureString(caption, m_panel.Font);
                            CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, caption, m_panel.Font,
                                                            new Point(1, (int)(size.Height * 1 + 5)),
                                                            Brushes.Black, Brushes.Yellow);
                        }
                        else if (m_type == Types.LPR)
                        {
                            LPRData lprData = (LPRData)m_extraInfo;

                            // Plates not in the list get an "(X), " prefix, and newlines in the
                            // plate are removed so it stays on one line. For example, "AB\n123"
                            // not in the list becomes "(X), AB123".
                            if (lprData.isInList == false)
                                caption = "(X), ";

                            caption += lprData.lp.Replace("\n", "");

                            // Empty only when the plate is in the list and holds nothing but
                            // newlines.
                            if (caption != "")
                            {
                                size = e.Graphics.MeasureString(caption, m_panel.Font);
                                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, caption, m_panel.Font,
                                                                new Point(1, (int)(size.Height * 1 + 5)),
                                                                Brushes.Black, Brushes.Yellow);
                            }

                            // Cleared so that the alias goes on its own third line, two text
                            // heights plus 5 pixels down.
                            caption = "";

                            // lp and alias must be non-null strings; an empty alias skips the
                            // third line.
                            if (lprData.alias != "")
                            {
                                caption += lprData.alias.Replace("\n", "");
                                size = e.Graphics.MeasureString(caption, m_panel.Font);
                                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, caption, m_panel.Font,
                                                                new Point(1, (int)(size.Height * 2 + 5)),
                                                                Brushes.Black, Brushes.Yellow);
                            }
                        }
                    }
                }
            }
        }

        public void UpdateSizeAndLocation()
        {
            lock (m_gLock)
            {
                int width;
                int height;

                // Example: a parent 800 wide gives 800 / 10 = 80 wide and 80 / 0.75 = 106.67,
                // truncated to 106 high; slot 3 sits at x = 240.
                width = m_parentPanel.Width / MAX_NUM_OF_LIVE_FACE_PANEL;
                height = (int)(width / aspectRatio);
                m_panel.Size = new Size(width, height);

                // Overlay panels line up along the parent's bottom edge, and bottom-panel ones
                // along its top.
                if (m_mode == Modes.Overlay)
                {
                    m_panel.Location = new Point(m_idx * m_panel.Width, m_parentPanel.Height - m_panel.Height);
                }
                else
                {
                    m_panel.Location = new Point(m_idx * m_panel.Width, 0);
                }
            }
        }

        /// <summary>
        /// Returns the height UpdateSizeAndLocation would set, without resizing or moving anything.
        /// </summary>
        public int GetPanelHeight()
        {
            lock (m_gLock)
            {
                int width;
                int height;

                width = m_parentPanel.Width / MAX_NUM_OF_LIVE_FACE_PANEL;
                height = (int)(width / aspectRatio);
                return height;
            }
        }

        public Panel GetParentPanel()
        {
            lock (m_gLock)
            {
                return m_parentPanel;
            }
        }

        /// <summary>
        /// extraInfo must match type (FaceData for Face, LPRData for LPR), or the cast in the Paint
        /// handler throws.
        /// </summary>
        public void SetImage(Image image, string siteName, int camNum,
            DateTime dateTime, Types type, object extraInfo)
        {
            lock (m_gLock)
            {
                try
                {
                    m_siteName = siteName;
                    m_camNum = camNum;
                    m_dateTime = dateTime;
                    m_type = type;
                    m_extraInfo = extraInfo;

                    // The manager takes ownership of each image: the previous one is disposed when
                    // the next arrives, so callers must not dispose or reuse an image after
                    // passing it in.
                    if (m_panel.BackgroundImage != null)
                    {
                        m_panel.BackgroundImage.Dispose();
                        m_panel.BackgroundImage = null;
                    }

                    m_panel.BackgroundImage = image;

                    m_panel.BringToFront();
                    m_panel.Visible = true;
                    // Stopping before starting restarts the countdown, so a panel reused while
                    // still visible shows the new image for a full ten seconds.
                    m_timer.Stop();
                    m_timer.Start();
                    m_isUsed = true;
                    m_panel.Invalidate();

                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed; any fields already assigned keep their
                    // new values.
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
        }

        void m_timer_Tick(object sender, EventArgs e)
        {
            lock (m_gLock)
            {
                // Stopping makes the timer fire once per SetImage. The image stays as the
                // background until the next SetImage disposes it.
                m_timer.Stop();
                m_isUsed = false;
                m_panel.Visible = false;
            }
        }

        /// <summary>
        /// Rotates through slots rather than searching for an idle one. If no panel in the list is
        /// in use, the rotation restarts at slot 0. Otherwise the panel at m_showIdx is returned
        /// even if it is still showing, and the index moves on, wrapping after slot 9. Example:
        /// with slots 0–2 showing and m_showIdx at 3, slot 3 is returned and the next call gets
        /// slot 4.
        /// </summary>
        static public PlaybackFacePanelManager GetFreeManager(List<PlaybackFacePanelManager> playbackFacePanelManagerList)
        {
            lock (m_gLock)
            {
                bool allFree;
                PlaybackFacePanelManager playbackFacePanelManager;

                allFree = false;
                for (int i = 0; i < playbackFacePanelManagerList.Count; i++)
                {
                    if (playbackFacePanelManagerList[i].m_isUsed)
                    {
                        allFree = true;
                        break;
                    }
                }

                if (allFree == false)
                {
                    m_showIdx = 0;
                }

                playbackFacePanelManager = playbackFacePanelManagerList[m_showIdx];
                m_showIdx++;

                if (m_showIdx >= MAX_NUM_OF_LIVE_FACE_PANEL)
                {
                    m_showIdx = 0;
                }

                return playbackFacePanelManager;
            }
        }

        /// <summary>
        /// Clears m_isUsed on every panel, so the next GetFreeManager call starts again at slot 0;
        /// timers and background images are left as they are.
        /// </summary>
        static public void Reset(List<PlaybackFacePanelManager> playbackFacePanelManagerList)
        {
            lock (m_gLock)
            {
                for (int i = 0; i < playbackFacePanelManagerList.Count; i++)
                {
                    playbackFacePanelManagerList[i].m_isUsed = false;
                    playbackFacePanelManagerList[i].m_panel.Visible = false;
                }
            }
        }
    }
}
