/*
 * Keeps one process-wide list of dialback slots, guarded by a lock. Each slot pairs an SDK index
 * with a site ID and owns a one-shot disconnect timer. AddDialbackSDK creates a slot with an empty
 * site ID and a running timer, and SetDialbackSite later gives it a site. Slots are then looked up
 * or removed by site or by SDK index. When a slot's timer elapses, its own event is relayed to the
 * static OnDisconnectTimeElapsedEvent with that slot's site ID and SDK index. Every method here
 * that touches the list takes m_lockGlobalDialbackList, while timer events arrive outside that
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MelveTix;

namespace VV
{
    class DialbackConnectionManager
    {
        /// <summary>
        /// Disconnect delay in seconds, and zero turns the slot timers off. DialbackInfo reads it
        /// once in its constructor to set the interval (for example, 30 gives 30000 ms). StartTimer
        /// reads it again on every call to decide whether the timer may run at all.
        /// </summary>
        public static int m_disconectDialbackTimeInSecond = 0;

        public static readonly object m_lockGlobalDialbackList = new object();
        /// <summary>
        /// Slots are kept in insertion order, and every lookup by site or SDK index takes the first
        /// match. Guard each read and write with m_lockGlobalDialbackList.
        /// </summary>
        public static List<DialbackInfo> m_globalDialbackList = new List<DialbackInfo>(4);

        private static bool m_isStandbyAtTheMoment = false;

        /// <summary>
        /// One dialback slot: a site ID, an SDK index and a timer. Once started, the timer raises
        /// OnDisconnectTimeElapsedEvent a single time after the configured delay, unless it is
        /// stopped or restarted first.
        /// </summary>
        public class DialbackInfo
        {
            public delegate void DisconnectTimeElapsedEvent(string siteID, int sdk);
            public event DisconnectTimeElapsedEvent OnDisconnectTimeElapsedEvent;

            public int SdkIndex
            {
                get { return m_sdkIndex; }
                set { m_sdkIndex = value; }
            }
            private int m_sdkIndex;

            public string SiteID
            {
                get { return m_siteID; }
                set { m_siteID = value; }
            }
            private string m_siteID;

            private System.Timers.Timer m_timer = new System.Timers.Timer();

            public DialbackInfo()
            {
                // With a zero delay the interval is left at the timer's default, and StartTimer
                // does not start the timer while the delay stays zero.
                if (DialbackConnectionManager.m_disconectDialbackTimeInSecond != 0)
                    m_timer.Interval = DialbackConnectionManager.m_disconectDialbackTimeInSecond * 1000;

                m_timer.Stop();
                m_timer.Elapsed += new System.Timers.ElapsedEventHandler(m_timer_Elapsed);
            }

            private void m_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                // System.Timers.Timer repeats by default, so it is stopped here to make each start
                // fire only once. This handler runs on a thread-pool thread. The event carries
                // whatever SiteID and SdkIndex hold at that moment, which can still be an empty
                // site ID.
                m_timer.Stop();
                if (OnDisconnectTimeElapsedEvent != null)
                {
                    OnDisconnectTimeElapsedEvent(SiteID, SdkIndex);
                }
            }

            public void StartTimer(bool enabled)
            {
                if (DialbackConnectionManager.m_disconectDialbackTimeInSecond != 0)
                {
                    if (enabled)
                    {
                        // Stopping before starting restarts the countdown from the full interval,
                        // so each call with true pushes the disconnect back.
                        m_timer.Stop();
                        m_timer.Start();
                    }
                    else
                    {
                        m_timer.Stop();
                    }
                }
                else
                {
                    // A zero delay forces the timer off whatever enabled says.
                    m_timer.Stop();
                }
            }
        }

        public delegate void DisconnectTimeElapsedEvent(string siteID, int sdkIndex);
        /// <summary>
        /// Raised from the timer's thread-pool thread and not under the list lock, so handlers
        /// cannot assume they run on the caller's thread.
        /// </summary>
        public static event DisconnectTimeElapsedEvent OnDisconnectTimeElapsedEvent;

        public static bool StartStopDisconnectTimer(string siteID, bool start)
        {
            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    // Site IDs are compared as integers, so "07" matches "7". Slots with an empty
                    // site ID are skipped before conversion. A non-numeric siteID argument throws
                    // FormatException out to the caller. The method returns false when no slot has
                    // that site.
                    if (m_globalDialbackList[i].SiteID != "" && Convert.ToInt32(m_globalDialbackList[i].SiteID) == Convert.ToInt32(siteID))
                    {
                        DialbackInfo dbkinfo = m_globalDialbackList[i];
                        dbkinfo.StartTimer(start);
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool IsDialbackSite(string siteID)
        {
            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    // Uses the same integer comparison, so this is true only after SetDialbackSite
                    // has given some slot this site.
                    if (m_globalDialbackList[i].SiteID != "" && Convert.ToInt32(m_globalDialbackList[i].SiteID) == Convert.ToInt32(siteID))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static void PrintDebugInformation(object parent)
        {
            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    // Writes one log line per slot, including slots whose site ID is still empty.
                    AsyncLogWriter.logMessage(parent, "DialbackList, siteID=" + m_globalDialbackList[i].SiteID + ", sdkIndex=" + m_globalDialbackList[i].SdkIndex);
                }
            }
        }

        /// <summary>
        /// Binds a site to the slot holding sdkIndex, replacing any earlier site, and returns false
        /// when no slot has that index. It does not check whether another slot already has the same
        /// site. If two do, site lookups find the one earlier in the list.
        /// </summary>
        public static bool SetDialbackSite(int sdkIndex, string siteID)
        {

            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    DialbackInfo dbkinfo = m_globalDialbackList[i];
                    if (dbkinfo.SdkIndex == sdkIndex)
                    {
                        dbkinfo.SiteID = siteID;
                        m_globalDialbackList[i] = dbkinfo;
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool AddDialbackSDK(int sdkIndex)
        {
            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    // Duplicate SDK indexes are refused, so this method never adds a second slot
                    // for an index.
                    if (m_globalDialbackList[i].SdkIndex == sdkIndex)
                        return false;
                }

                DialbackInfo dbkinfo = new DialbackInfo();
                dbkinfo.SiteID = "";
                dbkinfo.SdkIndex = sdkIndex;
                // The slot's event is wired to the static relay before the slot is added. The
                // remove methods unhook the same static method, and delegate equality lets a fresh
                // delegate instance match it.
                dbkinfo.OnDisconnectTimeElapsedEvent += new DialbackInfo.DisconnectTimeElapsedEvent(info_OnDisconnectTimeElapsedEvent);
                m_globalDialbackList.Add(dbkinfo);
                // The countdown starts before any site is set, so a slot that never receives a
                // site still times out and reports an empty site ID.
                dbkinfo.StartTimer(true);
                return true;
            }
        }

        private static void info_OnDisconnectTimeElapsedEvent(string siteID, int sdkIndex)
        {
            if (OnDisconnectTimeElapsedEvent != null)
            {
                OnDisconnectTimeElapsedEvent(siteID, sdkIndex);
            }
        }

        public static bool RemoveAllDialbackSite()
        {
            lock (m_lockGlobalDialbackList)
            {
               // Returns false in every case, including after clearing.
               m_globalDialbackList.Clear();
            }

            return false;
        }

        public static bool RemoveDialbackSite(string siteID)
        {
            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    if (m_globalDialbackList[i].SiteID != "" && Convert.ToInt32(m_globalDialbackList[i].SiteID) == Convert.ToInt32(siteID))
                    {
                        // The timer is stopped and the relay unhooked before the slot leaves the
                        // list.
                        m_globalDialbackList[i].StartTimer(false);
                        m_globalDialbackList[i].OnDisconnectTimeElapsedEvent -= new DialbackInfo.DisconnectTimeElapsedEvent(info_OnDisconnectTimeElapsedEvent);
                        m_globalDialbackList.RemoveAt(i);
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool RemoveDialbackSDK(int sdkIndex)
        {
            lock (m_lockGlobalDialbackList)
            {
                for (int i = 0; i < m_globalDialbackList.Count; i++)
                {
                    if (m_globalDialbackList[i].SdkIndex == sdkIndex)
                    {
                        // Same teardown as RemoveDialbackSite, matched by SDK index instead of
                        // site.
                        m_globalDialbackList[i].StartTimer(false);
                        m_globalDialbackList[i].OnDisconnectTimeElapsedEvent -= new DialbackInfo.DisconnectTimeElapsedEvent(info_OnDisconnectTimeElapsedEvent);
                        m_globalDialbackList.RemoveAt(i);
                        return true;
                    }
                }
            }

            return false;
        }

        public static int GetNumOfDialbackSite()
        {
            int numOfDiablack = 0;

            lock (m_lockGlobalDialbackList)
            {
                // Counts every slot, including those that have no site yet.
                numOfDiablack = m_globalDialbackList.Count;
            }
            return numOfDiablack;
        }

        /// <summary>
        /// Gives back the lowest SDK index not yet used by a slot. Indexes 0 to 3 are tried, or
        /// only 0 for Lite; with slots on 0 and 2, the result is 1.
        /// </summary>
        public static bool GetFreeSDKIndex(ref int sdkIndex)
        {
            lock (m_lockGlobalDialbackList)
            {
                bool foundFreeSDKIndex = false;
                int numOfCamToLoop = 4;

                if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Lite)
                {
                    numOfCamToLoop = 1;
                }

                for (int i = 0; i < numOfCamToLoop; i++)
                {
                    bool sdkIndexIsUse = false;

                    for (int j = 0; j < m_globalDialbackList.Count; j++)
                    {
                        if (m_globalDialbackList[j].SdkIndex == i)
                        {
                            sdkIndexIsUse = true;
                            break;
                        }
                    }

                    if (!sdkIndexIsUse)
                    {
                        sdkIndex = i;
                        foundFreeSDKIndex = true;
                        break;
                    }
                }

                // This branch is taken when every candidate is taken: Lite with a slot on 0, or
                // the full model with 0 to 3 all used. The ref value is then reset to 0 and false
                // is returned, so callers must check the result, not the index.
                if (!foundFreeSDKIndex)
                {
                    sdkIndex = 0;
                    return false;
                }

                    
                return true;
            }
        }

        public static bool IsStandbyAtTheMoment
        {
            // A plain static flag set and read without the list lock. Nothing in this class reads
            // it.
            get { return m_isStandbyAtTheMoment; }
            set { m_isStandbyAtTheMoment = value; }
        }
    }
}
