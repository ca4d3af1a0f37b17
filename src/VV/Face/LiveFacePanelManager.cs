/*
 * Shows short-lived snapshot tiles in a row along a parent panel. Each manager owns one tile,
 * sizes it to a tenth of the parent's width, and paints the capture time, the site and camera, and
 * a name or plate line over the image. A caller picks a tile with GetFreeManager, which cycles
 * through the list using the shared static cursor m_showIdx. It then hands that tile an image
 * through SetImage, which shows the tile and starts a 10-second Forms timer whose tick hides it
 * again. Every instance and static method takes the single static m_gLock, so all tiles, their
 * painting and the cursor are serialized together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MelveTix;
using CalroZa;
using System.Globalization;

namespace VV.Face
{
    public class LiveFacePanelManager
    {
        /// <summary>
        /// Number of tiles across the parent; it divides the parent width in the size math and
        /// bounds the round-robin cursor in GetFreeManager.
        /// </summary>
        public static int MAX_NUM_OF_LIVE_FACE_PANEL = 10;
        /// <summary>
        /// Width-to-height ratio of a tile, so height = width / 0.75; a tile 80 pixels wide is 106
        /// pixels tall after truncation.
        /// </summary>
        private const float aspectRatio = 0.75f;
        private const int SHOW_FACE_TIME_IN_SECOND = 10;
        /// <summary>
        /// Round-robin cursor shared by every manager; it names the list slot GetFreeManager hands
        /// out next and wraps back to 0 at MAX_NUM_OF_LIVE_FACE_PANEL.
        /// </summary>
        public static int m_showIdx = 0;

        /// <summary>
        /// One lock for all managers rather than one per instance, so painting, resizing, SetImage,
        /// timer ticks and the static helpers never interleave across tiles.
        /// </summary>
        public static readonly Object m_gLock = new Object();

        private readonly Object m_lock = new Object();
        public int m_idx;

        Panel m_panel;
        Panel m_parentPanel;

        /// <summary>
        /// True from SetImage until the timer tick or Reset; the paint handler draws text only
        /// while it is set, and GetFreeManager reads it to decide whether to restart the cursor.
        /// </summary>
        public bool m_isUsed;
        /// <summary>
        /// Forms timer, so Tick runs on the UI thread's message loop; only SetImage starts it.
        /// </summary>
        private Timer m_timer = new Timer();

        private string m_siteName = "";
        private int m_camNum;
        private DateTime m_dateTime = DateTime.Now;

        Modes m_mode;
        /// <summary>
        /// m_type decides how the paint handler casts m_extraInfo, so the two must be set together:
        /// a FaceData for Face and an LPRData for LPR.
        /// </summary>
        Types m_type;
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

        /// <summary>
        /// Payload for a Face snapshot; the paint handler draws only its name.
        /// </summary>
        public class FaceData
        {
            public String name;
            public short gender;
            public short age;
            public short number;
            public string tel;
            public short faceId;
            public short similarity;
            public short listType;
        }

        /// <summary>
        /// Payload for a plate snapshot; isInList, lp and alias must be non-null because the paint
        /// handler reads their Length or calls Replace on them.
        /// </summary>
        public class LPRData
        {
            public string isInList;
            public string lp;
            public string alias;
        }

        /// <summary>
        /// Wires the Paint handler and sets the timer to 10 * 1000 = 10000 ms; no text is drawn
        /// until SetImage sets m_isUsed, and UpdateSizeAndLocation must run to size and place the
        /// tile.
        /// </summary>
        public LiveFacePanelManager(int idx, Modes mode, Panel panel, Panel parentPanel)
        {
            m_idx = idx;
            m_mode = mode;
            m_parentPanel = parentPanel;
            m_panel = panel;
            m_panel.Paint += new PaintEventHandler(m_panel_Paint);

            m_timer.Interval = SHOW_FACE_TIME_IN_SECOND * 1000;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        /// <summary>
        /// While the tile is in use, draws the capture time at the bottom left, 5 pixels above the
        /// bottom edge after subtracting the text height, and the site and camera at the top. A
        /// second line goes at one text height plus 5 pixels and, for plates, an alias line at two
        /// text heights plus 5.
        /// </summary>
        void m_panel_Paint(object sender, PaintEventArgs e)
        {
            lock (m_gLock)
            {
                if (m_isUsed)
                {
                    // Invariant culture keeps the time format independent of the machine's
                    // regional settings.
                    string drawingText = m_dateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
                    SizeF size = e.Graphics.MeasureString(drawingText, m_panel.Font);
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, drawingText, m_panel.Font, new Point(1, (int)(m_panel.Height - size.Height - 5)), Brushes.Black, Brushes.Yellow);

                    drawingText = m_siteName + "-C" + m_camNum;
                    size = e.Graphics.MeasureString(drawingText, m_panel.Font);
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, drawingText, m_panel.Font, new Point(1, 1), Brushes.Black, Brushes.Yellow);

                    drawingText = "";
                    if (m_extraInfo != null)
                    {
                        if (m_type == Types.Face)
                        {
                            FaceData faceData = (FaceData)m_extraInfo;
                            drawingText = faceData.name;
                            size = e.Graphics.MeasureString(drawingText, m_panel.Font);
                            CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, drawingText, m_panel.Font, new Point(1, (int)(size.Height * 1 + 5)), Brushes.Black, Brushes.Yellow);
                        }
                        else if (m_type == Types.LPR)
                        {
                            LPRData lprData = (LPRData)m_extraInfo;
                            // An empty isInList adds no prefix; otherwise isInList "B" with plate
                            // "AB\n12" becomes "(B), AB12" once newlines are stripped.
                            if (lprData.isInList.Length > 0)
                            {
                                drawingText = "(" + lprData.isInList + "), ";
                            }

                            drawingText += lprData.lp.Replace("\n", "");
                            if (drawingText != "")
                            {
                                size = e.Graphics.MeasureString(drawingText, m_panel.Font);
                                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, drawingText, m_panel.Font, new Point(1, (int)(size.Height * 1 + 5)), Brushes.Black, Brushes.Yellow);
                            }

                            drawingText = "";
                            // The alias goes on its own third line, one text height below the
                            // plate line.
                            if (lprData.alias != "")
                            {
                                drawingText += lprData.alias.Replace("\n","");
                                size = e.Graphics.MeasureString(drawingText, m_panel.Font);
                                CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, drawingText, m_panel.Font, new Point(1, (int)(size.Height * 2 + 5)), Brushes.Black, Brushes.Yellow);
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Sizes the tile to a tenth of the parent's width and places it by slot. For a parent 800
        /// pixels wide, slot 3 becomes 80 x 106 at x = 240, aligned to the parent's bottom edge in
        /// Overlay mode or at y = 0 otherwise. Must be called again after the parent resizes.
        /// </summary>
        public void UpdateSizeAndLocation()
        {
            lock (m_gLock)
            {
                //recalculate size
                int panelWidth = m_parentPanel.Width / MAX_NUM_OF_LIVE_FACE_PANEL;
                // Integer division truncates the width first, then the cast truncates the float
                // result of dividing by 0.75.
                int panelHeight = (int)(panelWidth / aspectRatio);

                m_panel.Size = new Size(panelWidth, panelHeight);
                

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
        /// Same height math as UpdateSizeAndLocation without touching the tile, so a caller can
        /// reserve room for the row; the two must stay in step.
        /// </summary>
        public int GetPanelHeight()
        {
            lock (m_gLock)
            {
                int panelWidth = m_parentPanel.Width / MAX_NUM_OF_LIVE_FACE_PANEL;
                int panelHeight = (int)(panelWidth / aspectRatio);
                return panelHeight;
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
        /// Takes ownership of image, because the previous background is disposed before being
        /// replaced. Each call also brings the tile to the front and forces a repaint. Any
        /// exception is logged and swallowed while the lock is held.
        /// </summary>
        public void SetImage(Image image, string siteName, int camNum, DateTime dateTime, Types type, object extraInfo)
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
                    if (m_panel.BackgroundImage != null)
                    {
                        m_panel.BackgroundImage.Dispose();
                        m_panel.BackgroundImage = null;
                    }

                    m_panel.BackgroundImage = image;
                    m_panel.BringToFront();
                    m_panel.Visible = true;
                    // Stop before Start resets the countdown, so a tile refreshed at 9 seconds
                    // stays up another full 10 seconds instead of hiding 1 second later.
                    m_timer.Stop();
                    m_timer.Start();
                    m_isUsed = true;

                    m_panel.Invalidate();
                }
                catch (Exception exc)
                {
                    AsyncLogWriter.logCatch(this, exc);
                }
            }
        }

        /// <summary>
        /// Stopping the timer makes each shown image hide only once, and clearing m_isUsed lets the
        /// tile count as free.
        /// </summary>
        void m_timer_Tick(object sender, EventArgs e)
        {
            lock (m_gLock)
            {
                m_timer.Stop();
                m_isUsed = false;
                m_panel.Visible = false;
            }
        }

        /// <summary>
        /// If no tile in the list is in use, the cursor restarts at slot 0; otherwise it continues
        /// where it stopped, so older tiles are overwritten in turn. The cursor is read, then
        /// incremented, and wraps at MAX_NUM_OF_LIVE_FACE_PANEL, giving 0, 1, ... 9, 0 with 10
        /// tiles; the list needs at least that many entries.
        /// </summary>
        public static LiveFacePanelManager GetFreeManager(List<LiveFacePanelManager> liveFacePanelManagerList)
        {
            lock (m_gLock)
            {
                bool isAllPanelUsed = false;
                for (int idx = 0; idx < liveFacePanelManagerList.Count; idx++)
                {
                    if (liveFacePanelManagerList[idx].m_isUsed)
                    {
                        isAllPanelUsed = true;
                        break;
                    }
                }

                if (!isAllPanelUsed)
                {
                    m_showIdx = 0;
                }

                LiveFacePanelManager manager = liveFacePanelManagerList[m_showIdx++];
                if (m_showIdx >= MAX_NUM_OF_LIVE_FACE_PANEL)
                {
                    m_showIdx = 0;
                }
                return manager;
            }
        }

        /// <summary>
        /// Marks every tile free and hides it, so the next GetFreeManager restarts at slot 0; the
        /// tiles' timers are left as they are.
        /// </summary>
        public static void Reset(List<LiveFacePanelManager> liveFacePanelManagerList)
        {
            lock (m_gLock)
            {
                for (int idx = 0; idx < liveFacePanelManagerList.Count; idx++)
                {
                    liveFacePanelManagerList[idx].m_isUsed = false;
                    liveFacePanelManagerList[idx].m_panel.Visible = false;
                }
            }
        }
    }
}
