using System.Collections.Generic;

namespace VV
{
    /// <summary>
    /// The sites whose events wait to be shown in the spot windows, first come first served, and
    /// the site shown there now.
    /// </summary>
    public class SpotEventManager
    {
        private readonly List<int> m_queuedSiteIDList = new List<int>();
        private readonly object m_lock = new object();
        private int m_currentSiteID = -1;

        /// <summary>
        /// The site the spot windows show, -1 when none.
        /// </summary>
        public int CurrentSiteID
        {
            get { lock (m_lock) { return m_currentSiteID; } }
            set { lock (m_lock) { m_currentSiteID = value; } }
        }

        /// <summary>
        /// Queues a site once; a site already waiting keeps its place.
        /// </summary>
        public void AddToQueue(int siteID)
        {
            lock (m_lock)
            {
                if (!m_queuedSiteIDList.Contains(siteID))
                {
                    m_queuedSiteIDList.Add(siteID);
                }
            }
        }

        public void RemoveQueuedSiteInfo(int siteID)
        {
            lock (m_lock)
            {
                m_queuedSiteIDList.Remove(siteID);
            }
        }

        public int GetQueuedSiteNum()
        {
            lock (m_lock)
            {
                return m_queuedSiteIDList.Count;
            }
        }

        /// <summary>
        /// The site first in the queue, which becomes the current one; -1 when the queue is empty.
        /// </summary>
        public int GetQueuedSiteInfo()
        {
            lock (m_lock)
            {
                m_currentSiteID = m_queuedSiteIDList.Count > 0 ? m_queuedSiteIDList[0] : -1;
                return m_currentSiteID;
            }
        }
    }

    /// <summary>
    /// Steps the spot windows of a video view through the cameras shown in its other windows, one
    /// camera further on each call.
    /// </summary>
    public class SpotSequentialManager
    {
        private int m_position;

        /// <summary>
        /// A copy of the view whose spot panels hold the next cameras in turn; the view is copied
        /// unchanged when no other panel shows a camera.
        /// </summary>
        public VideoViewXml.VideoView GetSequentialVideoView(VideoViewXml.VideoView lastVideoView)
        {
            VideoViewXml.VideoView videoView = (VideoViewXml.VideoView)lastVideoView.Clone();
            List<VideoViewXml.VideoPanel> sources = new List<VideoViewXml.VideoPanel>();
            for (int i = 0; i < videoView.Count; i++)
            {
                VideoViewXml.VideoPanel panel = videoView.VideoPanels[i];
                if (!panel.IsSpot && !string.IsNullOrEmpty(panel.SiteID))
                {
                    sources.Add(panel);
                }
            }
            if (sources.Count == 0)
            {
                return videoView;
            }
            m_position = (m_position + 1) % sources.Count;
            int spotCount = 0;
            for (int i = 0; i < videoView.Count; i++)
            {
                VideoViewXml.VideoPanel panel = videoView.VideoPanels[i];
                if (panel.IsSpot)
                {
                    VideoViewXml.VideoPanel source = sources[(m_position + spotCount) % sources.Count];
                    panel.SiteID = source.SiteID;
                    panel.CamIndex = source.CamIndex;
                    spotCount++;
                }
            }
            return videoView;
        }
    }
}
