using System;
using System.Collections.Generic;
using GarraRex.Objects;

namespace VV
{
    /// <summary>
    /// What the logged-in user may do in this program: the rights of the user's group as the
    /// local database holds them (the Right_ID values of UserRight). The administrator group may
    /// do everything.
    /// </summary>
    public class DatabaseUserControlRights
    {
        private readonly List<int> m_rights = new List<int>();
        private int m_groupID;

        /// <summary>
        /// The group of the logged-in user, as the login gives it.
        /// </summary>
        public int GroupID
        {
            get { return m_groupID; }
            set { m_groupID = value; }
        }

        /// <summary>
        /// Replaces the rights with those of the logged-in user; null clears them.
        /// </summary>
        public void SetUserRights(int[] rights)
        {
            m_rights.Clear();
            if (rights != null)
            {
                m_rights.AddRange(rights);
            }
        }

        public int GetGroupID()
        {
            return m_groupID;
        }

        public bool IsAdminGroupUser()
        {
            return m_groupID == Global.DEFAULT_ADMIN_GROUP_ID;
        }

        public bool IsAllowVideoView()
        {
            return IsAllow(UserRight.VideoView);
        }

        public bool IsAllowAudio()
        {
            return IsAllow(UserRight.AudioMonitoring);
        }

        public bool IsAllowPlaybackAndLog()
        {
            return IsAllow(UserRight.Playback);
        }

        public bool IsAllowPTZ()
        {
            return IsAllow(UserRight.PTZ);
        }

        public bool IsAllowBackup()
        {
            return IsAllow(UserRight.VideoBackup);
        }

        public bool IsAllowRecording()
        {
            return IsAllow(UserRight.Recording);
        }

        public bool IsAllowSettings()
        {
            return IsAllow(UserRight.SystemSetting);
        }

        public bool IsAllowSwitch()
        {
            return IsAllow(UserRight.SwitchControl);
        }

        public bool IsAllowSiteMatrix()
        {
            return IsAllow(UserRight.SiteMatrix);
        }

        private bool IsAllow(UserRight right)
        {
            return IsAdminGroupUser() || m_rights.Contains((int)right);
        }
    }

    /// <summary>
    /// What the account the program logs in to each remote site with may do there, as the site
    /// reports it when it is connected. A site that has reported nothing is not limited.
    /// </summary>
    public class SiteUserControlRights
    {
        private readonly Dictionary<string, SDKContainer.GarraRexAccountRights> m_siteRights = new Dictionary<string, SDKContainer.GarraRexAccountRights>();
        private readonly object m_lock = new object();

        public void AddSiteUserRights(string siteID, SDKContainer.GarraRexAccountRights accountRights)
        {
            lock (m_lock)
            {
                m_siteRights[siteID] = accountRights;
            }
        }

        public void RemoveSiteUserRights(string siteID)
        {
            lock (m_lock)
            {
                m_siteRights.Remove(siteID);
            }
        }

        public bool GetGroupRight(string siteID, SDKContainer.GroupRights groupRight)
        {
            lock (m_lock)
            {
                SDKContainer.GarraRexAccountRights rights;
                if (siteID == null || !m_siteRights.TryGetValue(siteID, out rights) || rights.groupRight == null || (int)groupRight >= rights.groupRight.Length)
                {
                    return true;
                }
                return rights.groupRight[(int)groupRight];
            }
        }

        /// <summary>
        /// One entry per camera, or null when the site has reported no rights.
        /// </summary>
        public bool[] GetCamMask(string siteID)
        {
            lock (m_lock)
            {
                SDKContainer.GarraRexAccountRights rights;
                return siteID != null && m_siteRights.TryGetValue(siteID, out rights) ? rights.camMask : null;
            }
        }

        /// <summary>
        /// One entry per switch, or null when the site has reported no rights.
        /// </summary>
        public bool[] GetSwitchMask(string siteID)
        {
            lock (m_lock)
            {
                SDKContainer.GarraRexAccountRights rights;
                return siteID != null && m_siteRights.TryGetValue(siteID, out rights) ? rights.switchMask : null;
            }
        }
    }
}
