/*
 * Keeps one video quality setting per site in a shared list. Each public method holds a single
 * lock while it reads or changes that list, so calls from several threads don't interleave.
 * Entries are matched by passing both the stored and the given site ID through Convert.ToInt32, so
 * "07" and "7" name the same site, a null ID counts as 0, and a non-numeric ID throws
 * FormatException. A site must be added before its per-site update has any effect. Reading a site
 * that was never added yields Medium rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace VV
{
    public class SiteVideoQualityManager
    {
        #region "Declarations"
        /// <summary>
        /// This is a value type, so list reads return copies and any change must be written back by
        /// index.
        /// </summary>
        public struct SiteVideoQuality
        {
            public string siteID;
            public SDKContainer.VideoQuality videoQuality;
        }
        /// <summary>
        /// Holds at most one entry per numeric site ID, since AddVideoQuality refuses duplicates.
        /// </summary>
        List<SiteVideoQuality> m_siteVideoQualityList = new List<SiteVideoQuality>();
        readonly object m_lockSiteVideoQualityList = new object();
        #endregion

        #region "Public Functions"
        /// <summary>
        /// Returns false and leaves the stored quality unchanged when the site already exists; use
        /// UpdateVideoQuality to overwrite it.
        /// </summary>
        public bool AddVideoQuality(string siteID, SDKContainer.VideoQuality videoQuality)
        {
            lock (m_lockSiteVideoQualityList)
            {
                bool isExisting;

                isExisting = false;
                for (int i = 0; i < m_siteVideoQualityList.Count; i++)
                {
                    // The comparison is numeric, so a stored "12" matches a given "012".
                    if (Convert.ToInt32(m_siteVideoQualityList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        isExisting = true;
                        break;
                    }
                }

                if (isExisting == false)
                {
                    SiteVideoQuality siteVideoQuality;
                    siteVideoQuality = new SiteVideoQuality();
                    siteVideoQuality.siteID = siteID;
                    siteVideoQuality.videoQuality = videoQuality;
                    m_siteVideoQualityList.Add(siteVideoQuality);
                    return true;
                }


                return false;
            }
        }

        /// <summary>
        /// Removes the first match only; an unknown site is ignored without error.
        /// </summary>
        public void RemoveVideoQuality(string siteID)
        {
            lock (m_lockSiteVideoQualityList)
            {
                int index = 0;
                bool found = false;
                for (int i = 0; i < m_siteVideoQualityList.Count; i++)
                {
                    if (Convert.ToInt32(m_siteVideoQualityList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        index = i;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    m_siteVideoQualityList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Does nothing for a site that was never added; it never inserts.
        /// </summary>
        public void UpdateVideoQuality(string siteID, SDKContainer.VideoQuality videoQuality)
        {
            lock (m_lockSiteVideoQualityList)
            {
                for (int i = 0; i < m_siteVideoQualityList.Count; i++)
                {
                    if (Convert.ToInt32(m_siteVideoQualityList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        // Copy, change, store back: assigning to
                        // m_siteVideoQualityList[i].videoQuality directly would not compile,
                        // because the indexer returns a copy.
                        SiteVideoQuality siteVideoQuality = m_siteVideoQualityList[i];
                        siteVideoQuality.videoQuality = videoQuality;
                        m_siteVideoQualityList[i] = siteVideoQuality;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the entries present now; sites added later take whatever quality is passed
        /// to AddVideoQuality.
        /// </summary>
        public void UpdateAllVideoQuality(SDKContainer.VideoQuality videoQuality)
        {
            lock (m_lockSiteVideoQualityList)
            {
                for (int i = 0; i < m_siteVideoQualityList.Count; i++)
                {
                    SiteVideoQuality siteVideoQuality = m_siteVideoQualityList[i];
                    siteVideoQuality.videoQuality = videoQuality;
                    m_siteVideoQualityList[i] = siteVideoQuality;
                }
            }
        }

        /// <summary>
        /// Tells a stored Medium apart from the Medium that GetVideoQuality returns for unknown
        /// sites.
        /// </summary>
        public bool GetIsSiteVideoQualitySet(string siteID)
        {
            lock (m_lockSiteVideoQualityList)
            {
                for (int i = 0; i < m_siteVideoQualityList.Count; i++)
                {
                    if (Convert.ToInt32(m_siteVideoQualityList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public SDKContainer.VideoQuality GetVideoQuality(string siteID)
        {
            lock (m_lockSiteVideoQualityList)
            {
                for (int i = 0; i < m_siteVideoQualityList.Count; i++)
                {
                    if (Convert.ToInt32(m_siteVideoQualityList[i].siteID) == Convert.ToInt32(siteID))
                    {
                        return m_siteVideoQualityList[i].videoQuality;
                    }
                }

                // Fallback when no entry matches the site.
                return SDKContainer.VideoQuality.Medium;
            }
        }
        #endregion
    }
}
