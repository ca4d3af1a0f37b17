/*
 * Keeps an in-memory list of site check results that are not globally successful, with one entry
 * per numeric site ID. ProcessSiteCheckResultReceived updates, adds or drops entries using
 * IsSiteCheckGlobalSuccessful, whose outcome depends on the EnableSiteCheckWrnEvent flag. The
 * Check methods test fixed bit masks in an integer result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GarraRex.Objects;
using GarraRex.DebugTools;


namespace IC
{
    /// <summary>
    /// This class is for caching the site check results
    /// to check and report system status
    /// </summary>
    public class SystemStatus {
        public List<SiteCheckObj> m_currentSiteCheckResults;
        public SystemStatus() {
            m_currentSiteCheckResults = new List<SiteCheckObj>();
        }

        public List<SiteCheckObj> GetAllSiteCheckResults() {
            return m_currentSiteCheckResults;
        }

        public SiteCheckObj GetSiteCheckResult(string site_id) {
            for (short i = 0; i < m_currentSiteCheckResults.Count; i++) {
                SiteCheckObj site_check_result = (SiteCheckObj) m_currentSiteCheckResults[i];
                // site_id is converted to an integer, so "007" finds an entry whose siteID
                // converts to 7; a non-numeric site_id makes Convert.ToInt32 throw a
                // FormatException.
                if (Convert.ToInt32(site_check_result.siteID) == Convert.ToInt32(site_id)) {
                    return site_check_result;
                }
            }
            return null;
        }

        public void ClearSiteCheckResult() {
            m_currentSiteCheckResults.Clear();
        }

        private object m_Lock = new object();
        /// <summary>
        /// Updates an existing entry in place and drops it once its new result is globally
        /// successful; a site not yet listed is added only when its result is not successful. For
        /// example, with warnings enabled, a stored site that receives result 0x8 stays listed, and
        /// a later result of 0 removes it.
        /// </summary>
        public void ProcessSiteCheckResultReceived(SiteCheckObj newSiteCheckObj) {
            bool isFound = false;
            int removeID = -1;
            for (int i = 0; i < m_currentSiteCheckResults.Count; i++) {
                SiteCheckObj sitecheckobj = (SiteCheckObj)m_currentSiteCheckResults[i];
                if (Convert.ToInt32(sitecheckobj.siteID) == Convert.ToInt32(newSiteCheckObj.siteID)) {
                    isFound = true;
                    sitecheckobj.scheduleTime = newSiteCheckObj.scheduleTime;
                    sitecheckobj.centerDateTime = newSiteCheckObj.centerDateTime;
                    sitecheckobj.dialResult = newSiteCheckObj.dialResult;
                    sitecheckobj.dialTimes = newSiteCheckObj.dialTimes;
                    if (IsSiteCheckGlobalSuccessful(m_enableSiteCheckWrnEvent, sitecheckobj.dialResult))
                        removeID = i;
                    break;
                }
            }
            if (!isFound && !IsSiteCheckGlobalSuccessful(m_enableSiteCheckWrnEvent, newSiteCheckObj.dialResult))
                m_currentSiteCheckResults.Add(newSiteCheckObj);
            if (removeID != -1)
                m_currentSiteCheckResults.RemoveAt(removeID);
        }

        private bool m_enableSiteCheckWrnEvent;
        public bool EnableSiteCheckWrnEvent {
            get { return m_enableSiteCheckWrnEvent; }
            set { m_enableSiteCheckWrnEvent = value; }
        }
        public bool CheckIsSiteCheckWarning(int result) {
            // Returns true when any of the seven listed bits is set; for example, 0x10000 alone
            // returns true and 0x80 alone returns false.
            if ((result & 0x8) > 0 || (result & 0x10) > 0 || (result & 0x40) > 0 || (result & 0x20) > 0 || (result & 0x2) > 0 || (result & 0x4) > 0 || (result & 0x10000) > 0)
                return true;
            return false;
        }
        public bool CheckIsSiteCheckSuccessful(int result) {
            // Bit 0x1 decides the outcome: 0x1 or 0x3 return false, while 0x2 returns true.
            if ((result & 0x1) > 0)
                return false;
            return true;
        }
        public bool CheckIsSiteCheckStatus(int result) {
            if ((result & 0x100) > 0 || (result & 0x400) > 0 || (result & 0x2000) > 0 || (result & 0x800) > 0 || (result & 0x200) > 0 || (result & 0x4000) > 0 || (result & 0x80) > 0 || (result & 0x1000) > 0)
                return true;
            return false;
        }
        /// <summary>
        /// A result counts as globally successful when bit 0x1 is clear and, only if waningEnabled
        /// is true, no warning bit is set either; with warnings disabled, 0x8 counts as successful.
        /// </summary>
        public bool IsSiteCheckGlobalSuccessful(bool waningEnabled, int result) {
            if (!CheckIsSiteCheckSuccessful(result))
                return false;
            if (waningEnabled) {
                if (CheckIsSiteCheckWarning(result))
                    return false;
                return true;
            }
            return true;
        }
    }
}
