using System;
using System.Collections.Generic;
using System.Threading;
using CommonClass;
using GarraRex.Objects;
using MelveTix;
using static GarraRex.NetworkManager.ServerPacketManager;

namespace VV.VideoComment
{
    /// <summary>
    /// The video comments of live and event views: finds the sureREC recorder (NXR) that records
    /// a site's cameras, and sends each comment typed on such a camera to that recorder through
    /// one VideoCommentClient, logging in first when it is not connected to it.
    /// </summary>
    public class VideoCommentManager
    {
        /// <summary>
        /// Raised, from a worker thread, for each camera of the site that a recorder supporting
        /// video comments records: camIndex is the site's camera, nxrCamIndex the recorder's.
        /// </summary>
        public delegate void SearchNXRForASiteEvent(object sender, NXR nxr, string siteID, int camIndex, int nxrCamIndex, GlobalConnectionManager.UnitTypes uType, int sdkIndex);
        public event SearchNXRForASiteEvent OnSearchNXRForASiteEvent;
        /// <summary>
        /// Raised when a comment could not be handed to its recorder or the recorder refused it.
        /// </summary>
        public delegate void SendVideoCommentFailedEvent(object sender, NXR nxr, string comment);
        public event SendVideoCommentFailedEvent OnSendVideoCommentFailedEvent;

        private readonly SiteTreeViewManager m_siteTreeViewManager;
        private readonly NXRSettingsManager m_nxrSettingsManager;
        private readonly VideoCommentClient m_videoCommentClient = new VideoCommentClient();
        private readonly object m_lock = new object();
        // The comments waiting for the client to log in to their recorder, and the one sent last,
        // which the recorder's acknowledgement answers.
        private readonly Queue<KeyValuePair<NXR, DataStorageProtocol>> m_pending = new Queue<KeyValuePair<NXR, DataStorageProtocol>>();
        private KeyValuePair<NXR, DataStorageProtocol> m_sent;

        public VideoCommentManager(SiteTreeViewManager siteTreeViewManager, NXRSettingsManager nxrSettingsManager)
        {
            m_siteTreeViewManager = siteTreeViewManager;
            m_nxrSettingsManager = nxrSettingsManager;
            m_videoCommentClient.OnConnectedEvent += new VideoCommentClient.ConnectedEvent(m_videoCommentClient_OnConnectedEvent);
            m_videoCommentClient.OnConnectionFailEvent += new VideoCommentClient.ConnectionFailEvent(m_videoCommentClient_OnFailEvent);
            m_videoCommentClient.OnPasswordIncorrectEvent += new VideoCommentClient.PasswordIncorrectEvent(m_videoCommentClient_OnFailEvent);
            m_videoCommentClient.OnDataStorageProtocolAckEvent += new VideoCommentClient.DataStorageProtocolAckEvent(m_videoCommentClient_OnDataStorageProtocolAckEvent);
        }

        /// <summary>
        /// Starts asking each recorder in the site tree for the cameras it records; the answers
        /// come as OnSearchNXRForASiteEvent. Returns false when there is no recorder to ask.
        /// </summary>
        public bool SearchNXRForASite(int siteID, GlobalConnectionManager.UnitTypes uType, int sdkIndex, string serialNo)
        {
            NXR[] nxrs = m_siteTreeViewManager.GetNXRObject();
            if (nxrs == null || nxrs.Length == 0)
            {
                return false;
            }

            Thread thread = new Thread(delegate () { SearchNXRs(nxrs, siteID, uType, sdkIndex, serialNo); });
            thread.IsBackground = true;
            thread.Name = "SearchNXRForASite";
            thread.Start();
            return true;
        }

        private void SearchNXRs(NXR[] nxrs, int siteID, GlobalConnectionManager.UnitTypes uType, int sdkIndex, string serialNo)
        {
            foreach (NXR nxr in nxrs)
            {
                try
                {
                    List<NXRSiteRecordingInfo> recordedCameras;
                    lock (m_lock)
                    {
                        LoginResultObj loginResultObj = new LoginResultObj();
                        bool isSupportVideoComment = false;
                        if (!m_nxrSettingsManager.CanLoginNXR(nxr, ref isSupportVideoComment, ref loginResultObj) || !isSupportVideoComment)
                        {
                            continue;
                        }
                        // The manager hands back its own list, which the next call clears.
                        recordedCameras = new List<NXRSiteRecordingInfo>(m_nxrSettingsManager.GetSiteRecordingInfoFromNXR(nxr, ref loginResultObj));
                    }
                    foreach (NXRSiteRecordingInfo info in recordedCameras)
                    {
                        bool isThisSite = (!info.IsSiteIDNull && info.SiteID == siteID) || (!string.IsNullOrEmpty(serialNo) && info.NXRSerialNum == serialNo);
                        if (isThisSite && OnSearchNXRForASiteEvent != null)
                        {
                            OnSearchNXRForASiteEvent(this, nxr, siteID.ToString(), info.SiteCamIndex, info.NXRCamIndex, uType, sdkIndex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
        }

        /// <summary>
        /// Sends the comment to the recorder, first logging in to it when the client is not
        /// connected to it; a connection to another recorder is closed.
        /// </summary>
        public void SendVideoComment(NXR nxr, DataStorageProtocol dataStorageProtocol)
        {
            if (m_pending.Count == 0 && m_videoCommentClient.CheckIsNeedDisconnect(nxr))
            {
                m_videoCommentClient.Disconnect();
            }
            lock (m_pending)
            {
                if (m_videoCommentClient.IsConnectedNXR(nxr) && m_pending.Count == 0)
                {
                    Send(new KeyValuePair<NXR, DataStorageProtocol>(nxr, dataStorageProtocol));
                    return;
                }
                m_pending.Enqueue(new KeyValuePair<NXR, DataStorageProtocol>(nxr, dataStorageProtocol));
                if (m_pending.Count > 1)
                {
                    // The login for the first waiting comment is under way.
                    return;
                }
            }
            m_videoCommentClient.Connect(nxr);
        }

        private void Send(KeyValuePair<NXR, DataStorageProtocol> comment)
        {
            m_sent = comment;
            if (!m_videoCommentClient.SendVideoComment(comment.Value))
            {
                RaiseFailed(comment);
            }
        }

        private void m_videoCommentClient_OnConnectedEvent(object sender)
        {
            List<KeyValuePair<NXR, DataStorageProtocol>> otherRecorder = new List<KeyValuePair<NXR, DataStorageProtocol>>();
            lock (m_pending)
            {
                while (m_pending.Count > 0)
                {
                    KeyValuePair<NXR, DataStorageProtocol> comment = m_pending.Dequeue();
                    if (m_videoCommentClient.IsConnectedNXR(comment.Key))
                        Send(comment);
                    else
                        otherRecorder.Add(comment);
                }
            }
            // Comments for another recorder are sent again, which logs in to that one.
            foreach (KeyValuePair<NXR, DataStorageProtocol> comment in otherRecorder)
            {
                SendVideoComment(comment.Key, comment.Value);
            }
        }

        private void m_videoCommentClient_OnFailEvent(object sender)
        {
            KeyValuePair<NXR, DataStorageProtocol>[] failed;
            lock (m_pending)
            {
                failed = m_pending.ToArray();
                m_pending.Clear();
            }
            foreach (KeyValuePair<NXR, DataStorageProtocol> comment in failed)
            {
                RaiseFailed(comment);
            }
        }

        private void m_videoCommentClient_OnDataStorageProtocolAckEvent(object sender, bool isSuccess)
        {
            if (!isSuccess && m_sent.Value != null)
            {
                RaiseFailed(m_sent);
            }
        }

        private void RaiseFailed(KeyValuePair<NXR, DataStorageProtocol> comment)
        {
            AsyncLogWriter.logError(this, "Video comment not sent to NXR " + comment.Key.name + ", text=" + comment.Value.Data);
            if (OnSendVideoCommentFailedEvent != null)
            {
                OnSendVideoCommentFailedEvent(this, comment.Key, comment.Value.Data);
            }
        }

        public void Close()
        {
            lock (m_pending)
            {
                m_pending.Clear();
            }
            m_videoCommentClient.Disconnect();
        }
    }
}
