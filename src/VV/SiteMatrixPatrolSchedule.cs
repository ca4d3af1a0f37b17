/*
 * Keeps a client-side cache of patrol schedules, one entry per site matrix and monitor pair, plus
 * the list of site matrices, both filled from replies and broadcasts raised by the VVInfoClient
 * passed to the constructor. An incoming schedule replaces any cached entry for the same pair, and
 * GetMonitorPatrolSchedule serves a cached entry before asking the server. Many members act on one
 * shared cursor, m_activeNodeIndex, which FindMonitorPatrolSchedule, AddMonitorPatrolSchedule and
 * the schedule handler move, so a pair must be selected before time slots are added, names are
 * checked or entries are deleted. Close detaches every handler the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IC;
using System.Drawing;
using GarraRex.Objects;
using LangTranslationLib;
using System.Windows.Forms;
using MelveTix;

namespace VV
{
    /// <summary>
    /// Re-raises client events to its own subscribers with itself as sender, after updating the
    /// cache where the event carries schedule or site matrix data.
    /// </summary>
    class SiteMatrixPatrolSchedule
    {
        /// <summary>
        /// isGetLocalRecord is true when GetMonitorPatrolSchedule raises the event from the cache,
        /// and false when the client handler raises it, where the schedule may also be null.
        /// </summary>
        public delegate void MonitorPatrolScheduleReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch, bool isGetLocalRecord);
        public event MonitorPatrolScheduleReceivedEvent          OnMonitorPatrolScheduleReceivedEvent;

        public delegate void AllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public event AllSiteMatrixWithoutInfoReceivedEvent       OnAllSiteMatrixWithoutInfoReceivedEvent;

        public delegate void SyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode);
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;

        /// <summary>
        /// Holds at most one entry per site matrix and monitor pair, because both insert paths look
        /// the pair up before adding.
        /// </summary>
        private List<MonitorPatrolSchedule> m_monitorPatrolScheduleList;
        /// <summary>
        /// Replaced by the list each AllSiteMatrixWithoutInfo reply carries, and the same list
        /// object is handed on to subscribers, so they also see the running flags the broadcast
        /// handler sets.
        /// </summary>
        private List<TableSiteMatrix> m_siteMatrixList;
        private List<TableSiteMatrix> m_onlineSiteMatrixList;
        private VVInfoClient m_ic;
        /// <summary>
        /// Set by callers through the properties; CheckPatrolGroupNameIsValid and
        /// DeleteExistingPatrolSchedule look up this pair, which also moves m_activeNodeIndex to
        /// its entry.
        /// </summary>
        private int m_activeSiteMatrixID;
        private int m_activeMonID;
        /// <summary>
        /// Index into m_monitorPatrolScheduleList of the entry many members act on; -1 means none
        /// is selected yet, and the properties below then return 0 or null.
        /// </summary>
        private int m_activeNodeIndex = -1;
        /// <summary>
        /// Number of low bits read from PatrolList.day, one per day list in
        /// SevenDayPatrolListArray.
        /// </summary>
        private int NO_OF_WEEKDAY = 7;
        /// <summary>
        /// Passed to GetAllSiteMatrixWithoutViewInfo by GetSiteMatrixList.
        /// </summary>
        private bool m_isGetOnlineSiteMatrix = true;

        public int ActiveSiteMatrixID
        {
            get { return m_activeSiteMatrixID; }
            set { m_activeSiteMatrixID = value; }
        }

        public int ActiveMonID
        {
            get { return m_activeMonID; }
            set { m_activeMonID = value; }
        }

        public int ActiveNodeIndex
        {
            get { return m_activeNodeIndex; }
            set { m_activeNodeIndex = value; }
        }

        public bool IsGetOnlineSiteMatrix
        {
            get { return m_isGetOnlineSiteMatrix; }
            set { m_isGetOnlineSiteMatrix = value; }
        }

        /// <summary>
        /// Attaches four handlers to the client; Close detaches the same four, and until then the
        /// client keeps a reference to this object through them.
        /// </summary>
        public SiteMatrixPatrolSchedule(VVInfoClient ic)
        {
            m_ic = ic;
            m_ic.OnSiteMatrixPatrolViewListReceivedEvent += new VVInfoClient.SiteMatrixPatrolViewListReceivedEvent(m_ic_OnSiteMatrixPatrolViewListReceivedEvent);
            m_ic.OnAllSiteMatrixWithoutInfoReceivedEvent +=new VVInfoClient.AllSiteMatrixWithoutInfoReceivedEvent(m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent);
            m_ic.OnSyncSiteMatrixAckReceivedEvent += new VVInfoClient.SyncSiteMatrixAckReceivedEvent(m_ic_OnSyncSiteMatrixAckReceivedEvent);
            m_monitorPatrolScheduleList     = new List<MonitorPatrolSchedule>();
            m_siteMatrixList                = new List<TableSiteMatrix>();
            m_onlineSiteMatrixList          = new List<TableSiteMatrix>();
            m_ic.OnPatrolScheduleBroadcastMsgReceivedEvent += new VVInfoClient.PatrolScheduleBroadcastMsgReceivedEvent(m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent);
        }

        private void m_ic_OnSiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSchedule)
        {
            // A null schedule skips the cache but is still passed on to subscribers below.
            if (monitorPatrolSchedule != null)
            {
                // The lookup also moves m_activeNodeIndex to the found entry, which either branch
                // then overrides.
                MonitorPatrolSchedule monPtrlSch = FindMonitorPatrolSchedule(monitorPatrolSchedule.SiteMatrixID, monitorPatrolSchedule.MonitorID);
                if (monPtrlSch == null)
                {
                    m_monitorPatrolScheduleList.Add(monitorPatrolSchedule);
                    // The running node ID is requested again for each received schedule. The reply
                    // comes back later as an ActiveNodeChange broadcast, which updates the entry
                    // for the same site matrix and monitor.
                    m_ic.GetSiteMatrixPatrolScheduleRunningNodeID(monitorPatrolSchedule.SiteMatrixID, monitorPatrolSchedule.MonitorID);
                    // The new entry is last in the list, so this selects it.
                    m_activeNodeIndex = m_monitorPatrolScheduleList.Count - 1;
                }
                else
                {
                    // replace with the updated schedule
                    m_monitorPatrolScheduleList.Remove(monPtrlSch);
                    m_monitorPatrolScheduleList.Add(monitorPatrolSchedule);
                    m_ic.GetSiteMatrixPatrolScheduleRunningNodeID(monitorPatrolSchedule.SiteMatrixID, monitorPatrolSchedule.MonitorID);
                    m_activeNodeIndex = m_monitorPatrolScheduleList.Count - 1;
                    
                }
                AsyncLogWriter.logMessage(this, "VVPro(" + monitorPatrolSchedule.SiteMatrixID.ToString() + "-" + monitorPatrolSchedule.MonitorID.ToString() +
                                                ") MonitorPatrolSchedule is added to the monitorPatrolScheduleList");
            }
            if (OnMonitorPatrolScheduleReceivedEvent != null) 
            {
                OnMonitorPatrolScheduleReceivedEvent(this, monitorPatrolSchedule, false);
            }
        }

        private void m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            m_siteMatrixList = siteMatrixList;
            if (OnAllSiteMatrixWithoutInfoReceivedEvent != null)
            {
                OnAllSiteMatrixWithoutInfoReceivedEvent(this, siteMatrixList);
            }
        }

        /// <summary>
        /// Only forwards the acknowledgement; no cached state changes.
        /// </summary>
        public void m_ic_OnSyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode)
        {
            if (OnSyncSiteMatrixAckReceivedEvent != null)
            {
                OnSyncSiteMatrixAckReceivedEvent(this, siteMatrixID, matrixVideoViewID, mode);
            }
        }

        private void m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent(object sender, SiteMatrixPatrolScheduleMsg msg)
        {
            // A settings change re-requests the enable settings and the schedule for the named
            // pair and returns before the source-client checks; the other two commands are handled
            // only when the source is a site matrix client.
            if (msg.BroadcastCmd == BroadcastCommand.SiteMatrixPatrolScheduleSettingChange)
            {
                m_ic.GetAllSiteMatrixPatrolScheduleEnableSetting();
                m_ic.GetSiteMatrixPatrolSchedule(msg.SiteMatrixID.ToString(), msg.MonitorID.ToString());
                return;
            }

            if (msg.SourceClient is SourceSiteMatrixClientInfoUnit)
            {
                SourceSiteMatrixClientInfoUnit unit = (SourceSiteMatrixClientInfoUnit)msg.SourceClient;
                if (msg.BroadcastCmd == BroadcastCommand.SiteMatrixPatrolScheduleActiveNodeChange)
                {
                    // change active node
                    MonitorPatrolSchedule target = m_monitorPatrolScheduleList.FirstOrDefault(s => s.SiteMatrixID == msg.SiteMatrixID && s.MonitorID == msg.MonitorID);
                    // Only a real change is recorded, so a repeated running ID does not overwrite
                    // PrevActivePatrolScheduleID with the current one. Example: active 3 and
                    // message 5 gives prev 3 and active 5; a second message with 5 leaves both as
                    // they are. With no cached entry for the pair, only the log line runs.
                    if (target != null && target.ActivePatrolScheduleID != msg.RunningNodeID)
                    {
                        target.PrevActivePatrolScheduleID = target.ActivePatrolScheduleID;
                        target.ActivePatrolScheduleID = msg.RunningNodeID;
                    }
                    AsyncLogWriter.logMessage(this, "ActiveNodeChange, ID is " + msg.RunningNodeID);
                }
                else if (msg.BroadcastCmd == BroadcastCommand.SiteMatrixPatrolScheduleActiveChange)
                {
                    // The flag is set on the first site matrix whose ID matches the source unit's
                    // SiteMatrixID, not the message's SiteMatrixID; if the list has no such entry,
                    // nothing changes.
                    if (msg.IsRunning)
                    {
                        for (int iLoop = 0; iLoop < m_siteMatrixList.Count; iLoop++)
                        {
                            if (m_siteMatrixList[iLoop].ID == unit.SiteMatrixID)
                            {
                                m_siteMatrixList[iLoop].IsPatrolScheduleRunning = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        for (int iLoop = 0; iLoop < m_siteMatrixList.Count; iLoop++)
                        {
                            if (m_siteMatrixList[iLoop].ID == unit.SiteMatrixID)
                            {
                                m_siteMatrixList[iLoop].IsPatrolScheduleRunning = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Afterwards m_activeNodeIndex points at the pair's entry in both cases: the lookup
        /// selects an existing one, otherwise an empty one is created and selected. No server
        /// request is sent.
        /// </summary>
        public void AddMonitorPatrolSchedule(int siteMatrixID, int monitorID)
        {
            MonitorPatrolSchedule monPSchedule = FindMonitorPatrolSchedule(siteMatrixID, monitorID);
            if (monPSchedule == null)
            {
                monPSchedule = new MonitorPatrolSchedule();
                monPSchedule.SiteMatrixID = siteMatrixID;
                monPSchedule.MonitorID = monitorID;
                m_monitorPatrolScheduleList.Add(monPSchedule);
                m_activeNodeIndex = m_monitorPatrolScheduleList.Count - 1;
            }
        }

        /// <summary>
        /// Cycles through a fixed 24-color table: code 25 gives 25 % 24 = 1, Orange. A negative
        /// code gives a negative remainder in C#, so the code is expected to be non-negative.
        /// </summary>
        private Color AssignColor(int colorCode)
        {
            Color[] colorArray = new Color[24]{Color.Red,Color.Orange,Color.Yellow,Color.Green,Color.Blue,Color.BlueViolet,
                                               Color.Violet,Color.Brown,Color.Coral,Color.Cyan,Color.DarkOrange,Color.DeepPink,
                                               Color.Pink,Color.RoyalBlue,Color.OrangeRed,Color.LightCyan,Color.LawnGreen,
                                               Color.IndianRed,Color.GreenYellow,Color.Gold,Color.Firebrick,Color.SaddleBrown,
                                               Color.Salmon,Color.Teal};
            return colorArray[colorCode % colorArray.Length];
        }

        /// <summary>
        /// Adds the list to every day its bitmask selects in the entry at m_activeNodeIndex, but
        /// only if it overlaps no other list on those days; a conflict shows an error dialog, logs
        /// it and returns false with nothing changed. The caller must select the entry first.
        /// </summary>
        public bool BuildPatrolScheduleTimeSlot(PatrolList list)
        {
            bool ok = true;
           // break the day in sevenday array
            bool[] day = new bool[NO_OF_WEEKDAY];
            // day is a bitmask with bit 0 for index 0: day = 5 (binary 101) gives 5 % 2 = 1 true,
            // then 2 % 2 = 0 false, then 1 % 2 = 1 true, so indices 0 and 2 are set. Bits above
            // the seventh are ignored.
            int tempDay = list.day;
            for (int count = 0; count < NO_OF_WEEKDAY; count++)
            {
                day[count] = Convert.ToBoolean(tempDay % 2);
                tempDay = tempDay / 2;
            }

            // check whether the new time overlaps another patrol list on the same day
            for (int countDay = 0; countDay < NO_OF_WEEKDAY; countDay++)
            {
                if (m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].Count > 0)
                {
                    int count = m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].Count;
                    if (day[countDay] == true)
                    {
                        for (int loop = 0; loop < count; loop++)
                        {
                            // Times are compared as minutes since midnight over half-open
                            // intervals: an existing 09:00-10:00 (540-600) and a new 10:00-11:00
                            // (600-660) do not conflict because 600 < 600 fails, while a new
                            // 09:30-10:30 (570-630) does. Entries with the new list's own ID are
                            // skipped, so an edited list does not clash with itself.
                            if (list.ID != m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).ID &&
                                list.startTime.Hour * 60 + list.startTime.Minute <  m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).endTime.Hour * 60 + m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).endTime.Minute &&
                                list.endTime.Hour * 60 + list.endTime.Minute > m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).startTime.Hour * 60 + m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).startTime.Minute)
                            {
                                ok = false;
                                AsyncLogWriter.logMessage(this, "Time adding conflict from day " +  countDay + " , " + m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).startTime.Hour + " : "
                                                                         + m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).startTime.Minute);
                                break;
                            }
                        }
                        

                        // The dialog appears once, for the first conflicting day, and the day loop
                        // stops there.
                        if (!ok)
                        {
                            MessageBox.Show(LangTranslationLib.LangTranslator.Translate("New time setting cause a time conflict, it cannot be applied"), 
                                            LangTranslationLib.LangTranslator.Translate("Error"), 
                                            MessageBoxButtons.OK, 
                                            MessageBoxIcon.Error);

                            break;
                        }
                    }             
                }
            }

            if (ok)
            {
                // An empty ID uses color 0; any other ID must be numeric, since Convert.ToInt32
                // throws a FormatException otherwise.
                if (list.ID == "")
                {
                    AssignColor(0);
                }
                else
                {
                    AssignColor(Convert.ToInt32(list.ID));
                }
                // The same list object is added to each selected day, so a later change to it
                // shows on all of those days.
                for (int loop = 0; loop < NO_OF_WEEKDAY; loop++)
                {
                    if (day[loop] == true)
                    {
                        m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[loop].Add(list);
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A name is invalid when a list with a different ID on any day of the active pair already
        /// uses the same desc; a list keeping its own desc passes. With no cached entry for the
        /// active pair, every name is valid.
        /// </summary>
        public bool CheckPatrolGroupNameIsValid(PatrolList list)
        {
            for (int countDay = 0; countDay < NO_OF_WEEKDAY; countDay++)
            {
                // The lookup also sets m_activeNodeIndex to the active pair's entry, so the
                // indexing below reads that entry rather than whatever was selected before.
                if (FindMonitorPatrolSchedule(m_activeSiteMatrixID, m_activeMonID) == null)
                {
                    return true;
                }

                if (m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].Count > 0)
                {
                    for (int loop = 0; loop < m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].Count; loop++)
                    {
                        if (list.ID != m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).ID &&
                            m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop).desc == list.desc) 
                        {
                            AsyncLogWriter.logMessage(this, "Site Matrix Patrol Scheudle( " + m_activeSiteMatrixID + "- " + m_activeMonID + "): Invalid patrol name.");
                            return false;
                        }
                    }
                }
            }
            AsyncLogWriter.logMessage(this, "Site Matrix Patrol Scheudle( " + m_activeSiteMatrixID + "- " + m_activeMonID + "): Valid patrol name.");
            return true;
        }

        /// <summary>
        /// Removes the schedule with this ID from the active pair's PatrolScheduleList and from its
        /// day lists; nothing happens when the pair has no cached entry. IDs are parsed with
        /// Convert.ToInt32, so each must be numeric.
        /// </summary>
        public void DeleteExistingPatrolSchedule(int patrolScheduleID)
        {
            // This lookup selects the pair's entry, which the day loop below reads through
            // m_activeNodeIndex.
            MonitorPatrolSchedule monPtrlScheduleList = FindMonitorPatrolSchedule(m_activeSiteMatrixID, m_activeMonID);
            if (monPtrlScheduleList == null)
            {
                return; 
            }

            for (int loop = 0; loop < monPtrlScheduleList.PatrolScheduleList.Count; loop++)
            {
                if (Convert.ToInt32(monPtrlScheduleList.PatrolScheduleList[loop].ID) == patrolScheduleID)
                {
                    monPtrlScheduleList.PatrolScheduleList.RemoveAt(loop);
                }
            }

            for (int countDay = 0; countDay < NO_OF_WEEKDAY; countDay++)
            {
                if (m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].Count > 0)
                {
                    // The break removes at most one matching entry per day.
                    for (int loop2 = 0; loop2 < m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].Count; loop2++)
                    {
                        if (Convert.ToInt32(m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].ElementAt(loop2).ID) == patrolScheduleID)
                        {
                            m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray[countDay].RemoveAt(loop2);
                            break;
                        }
                    }
                }
            }
            AsyncLogWriter.logMessage(this, "delete monitor schedule(" + monPtrlScheduleList.SiteMatrixID + ") from memory");
        }

        /// <summary>
        /// Returns the first site matrix whose ID equals the argument, or null when the list has
        /// none or no list has been received yet.
        /// </summary>
        public TableSiteMatrix FindSiteMatrix(int siteMatrixID)
        {
            for (int loop = 0; loop < m_siteMatrixList.Count; loop++)
            { 
                if (Convert.ToInt32(m_siteMatrixList[loop].ID) == siteMatrixID)
                {
                    return m_siteMatrixList[loop];
                }
            }
            return null;
        }


        private int FindSiteMatrixIndex(int siteMatrixID)
        {
            for (int loop = 0; loop < m_siteMatrixList.Count; loop++)
            {
                if (Convert.ToInt32(m_siteMatrixList[loop].ID) == siteMatrixID)
                {
                    return loop;
                }
            }
            return 0;
        }

        /// <summary>
        /// A cached entry is raised at once with isGetLocalRecord true and is selected by the
        /// lookup; otherwise only a server request is sent, nothing is raised here, and
        /// m_activeNodeIndex stays as it was.
        /// </summary>
        public void GetMonitorPatrolSchedule(int siteMatrixID, int monitorID)
        {
            MonitorPatrolSchedule monitorPatrolSchedule = FindMonitorPatrolSchedule(siteMatrixID, monitorID);
            if (monitorPatrolSchedule != null)
            {
                // avoid getting it back from server twice
                if (OnMonitorPatrolScheduleReceivedEvent != null)
                {
                    OnMonitorPatrolScheduleReceivedEvent(this, monitorPatrolSchedule, true);
                }
            }
            else
            {
                m_ic.GetSiteMatrixPatrolSchedule(siteMatrixID.ToString(), monitorID.ToString());
            }
            AsyncLogWriter.logMessage(this, "get monitor shedule  (" + siteMatrixID.ToString() + "-" + monitorID.ToString() + ")");
        }


        /// <summary>
        /// Linear search returning the first match. On a hit it also moves m_activeNodeIndex to
        /// that entry, which several callers rely on; on a miss the index is left unchanged.
        /// </summary>
        private MonitorPatrolSchedule FindMonitorPatrolSchedule(int siteMatrixID, int monitorID)
        {
            for (int loop = 0; loop < m_monitorPatrolScheduleList.Count; loop++)
            {
                if(m_monitorPatrolScheduleList[loop].SiteMatrixID == siteMatrixID &&
                    m_monitorPatrolScheduleList[loop].MonitorID == monitorID)
                {
                    m_activeNodeIndex = loop;
                    return m_monitorPatrolScheduleList[loop];
                }
            }
            return null;
        }

        /// <summary>
        /// Only sends the request; m_siteMatrixList changes when the client later raises its
        /// AllSiteMatrixWithoutInfo event.
        /// </summary>
        public void GetSiteMatrixList()
        {
            m_ic.GetAllSiteMatrixWithoutViewInfo(m_isGetOnlineSiteMatrix);
        }

        /// <summary>
        /// Clears only the current IDs; each entry's PrevActivePatrolScheduleID is kept.
        /// </summary>
        public void ResetAllActiveNodeID()
        {
            for (int loop = 0; loop < m_monitorPatrolScheduleList.Count; loop++)
            {
                m_monitorPatrolScheduleList[loop].ActivePatrolScheduleID = 0;
            }
        }

        /// <summary>
        /// Acts on the entry at m_activeNodeIndex, so that index must already point at the intended
        /// pair.
        /// </summary>
        public void ResetActiveNodeID(int siteMatrixID, int monID)
        {
            m_monitorPatrolScheduleList[m_activeNodeIndex].ActivePatrolScheduleID = 0;
        }

        /// <summary>
        /// A site matrix missing from the list reads the same as one that is not running.
        /// </summary>
        public bool IsSiteMatrixPatrolScheduleRunning(int siteMATRIXID)
        {
            for (int loop = 0; loop < m_siteMatrixList.Count; loop++)
            {
                if (siteMATRIXID == m_siteMatrixList[loop].ID)
                {
                    return m_siteMatrixList[loop].IsPatrolScheduleRunning;
                }
            }
            return false;
        }

        /// <summary>
        /// This and the next two properties read the selected entry; with nothing selected they
        /// return 0, 0 and null.
        /// </summary>
        public int PrevActivePatrolScheduleID
        {
            get
            {
                if (m_activeNodeIndex > -1)
                {
                    return m_monitorPatrolScheduleList[m_activeNodeIndex].PrevActivePatrolScheduleID;
                }
                else
                {
                    return 0;
                }
            }
        }

        public int ActivePatrolScheduleID
        {
            get
            {
                if (m_activeNodeIndex > -1)
                {
                    return m_monitorPatrolScheduleList[m_activeNodeIndex].ActivePatrolScheduleID;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the entry's own list of day lists, so changes made through it change the cache.
        /// </summary>
        public List<List<PatrolList>> ActiveSevenDayPatrolListArray
        {
            get 
            {
                if (m_activeNodeIndex > -1)
                {
                    return m_monitorPatrolScheduleList[m_activeNodeIndex].SevenDayPatrolListArray;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Detaching with new delegates works because delegates to the same method on the same
        /// object compare equal. The cached lists are kept.
        /// </summary>
        public void Close()
        {
            m_ic.OnSiteMatrixPatrolViewListReceivedEvent -= new VVInfoClient.SiteMatrixPatrolViewListReceivedEvent(m_ic_OnSiteMatrixPatrolViewListReceivedEvent);
            m_ic.OnAllSiteMatrixWithoutInfoReceivedEvent -= new VVInfoClient.AllSiteMatrixWithoutInfoReceivedEvent(m_ic_OnAllSiteMatrixWithoutInfoReceivedEvent);
            m_ic.OnSyncSiteMatrixAckReceivedEvent -= new VVInfoClient.SyncSiteMatrixAckReceivedEvent(m_ic_OnSyncSiteMatrixAckReceivedEvent);
            m_ic.OnPatrolScheduleBroadcastMsgReceivedEvent -= new VVInfoClient.PatrolScheduleBroadcastMsgReceivedEvent(m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent);
        }

        /// <summary>
        /// True only when an entry is selected and its PatrolScheduleList is not empty.
        /// </summary>
        public bool IsHasPatrolSchedule()
        {
            if (m_activeNodeIndex == -1)
            {
                return false;
            }
            return m_monitorPatrolScheduleList[m_activeNodeIndex].PatrolScheduleList.Count > 0 ? true : false;
        }
    }
}
