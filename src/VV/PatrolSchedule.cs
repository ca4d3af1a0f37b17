/*
 * Runs a weekly patrol that cycles video views and site playbacks through time slots loaded from
 * the server. GetPatrolScheduleDataReady clears the slots and asks the info client for schedules.
 * The schedule reply handler turns each row into a PatrolList, files it into the seven day lists
 * through BuildPatrolScheduleTimeSlot, and requests its views and sites; their handlers append
 * nodes and signal readiness. RunPatrolSchedule starts a worker thread that, on each pass, copies
 * today's slots under m_patrolListLock, picks the node for the current second and sleeps on an
 * AutoResetEvent until the next switch. StopPatrolThread clears the running flag and sets that
 * event so the worker exits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using GarraRex.Objects;
using MelveTix;
using LangTranslationLib;

namespace VV
{
    public class PatrolSchedule
    {
        /// <summary>
        /// Day lists are indexed Monday = 0 through Sunday = 6, matching both the bits of
        /// PatrolList.day and the mapping in CheckPatrolSchedule.
        /// </summary>
        private const int NO_OF_WEEKDAY = 7;

        /// <summary>
        /// Every schedule row received, in arrival order, including ones
        /// BuildPatrolScheduleTimeSlot rejected; the view and site handlers search it by ID to
        /// attach nodes.
        /// </summary>
        public List<PatrolList> m_patrolList = new List<PatrolList>();
        /// <summary>
        /// One slot list per weekday; the worker reads only these, never m_patrolList. Adds and
        /// reloads take m_patrolListLock, the same lock the worker holds while copying today's
        /// list.
        /// </summary>
        public List<List<PatrolList>> m_sevenDayPatrolListArray = new List<List<PatrolList>>();

        /// <summary>
        /// Invariant culture makes the time columns parse the same regardless of the machine's
        /// regional settings.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        private Thread m_patrolThread;

        /// <summary>
        /// Volatile because the worker thread polls it on each pass while other code sets it;
        /// clearing it alone does not wake a sleeping worker, which is why StopPatrolThread also
        /// sets m_autoResetEvent.
        /// </summary>
        private volatile bool _isRunning;

        /// <summary>
        /// Holds the ID of the slot the worker last made active, or null when no slot matches the
        /// current time.
        /// </summary>
        private string m_activeScheduleID;

        /// <summary>
        /// Takes the previous active ID whenever the worker changes or clears the active ID.
        /// </summary>
        private string m_prevAvtiveScheduleID;

        /// <summary>
        /// The worker waits on this between passes with a timeout; setting it cuts the wait short.
        /// </summary>
        private AutoResetEvent m_autoResetEvent = new AutoResetEvent(false);

        private readonly object m_patrolListLock = new object();

        private IC.VVInfoClient m_ic;

        private CommonClass.SiteTreeViewManager m_siteTreeViewManager;

        private bool _isRunAtStartUp;

        private bool _isDataReady;

        private bool _isRequestRun;

        /// <summary>
        /// Set when the view list reply is null; a later null site reply repeats
        /// DelPatrolScheduleWithoutSitesViews only while this is set, then clears it. Any non-null
        /// reply clears it.
        /// </summary>
        private bool _databaseError = false;

        /// <summary>
        /// Subscribes to the info client's three reply events before any request is made, and
        /// creates the seven empty day lists that the rest of the class indexes directly.
        /// </summary>
        public PatrolSchedule(IC.VVInfoClient ic, CommonClass.SiteTreeViewManager siteTreeViewManager)
        {
            m_ic = ic;
            m_siteTreeViewManager = siteTreeViewManager;
            m_ic.OnPatrolScheduleReceivedEvent += new IC.VVInfoClient.PatrolScheduleReceivedEvent(m_ic_OnPatrolScheduleReceivedEvent);
            m_ic.OnViewListReceivedEvent += new IC.VVInfoClient.ViewListReceivedEvent(m_ic_OnViewListReceivedEvent);
            m_ic.OnSiteListReceivedEvent += new IC.VVInfoClient.SiteListReceivedEvent(m_vvic_OnSiteListReceivedEvent);

            for (int intLoop = 0; intLoop < NO_OF_WEEKDAY; intLoop++)
            {
                m_sevenDayPatrolListArray.Add(new List<PatrolList>());
            }
        }

        #region properties and event

        /// <summary>
        /// Reads the volatile flag that the worker loop checks on each pass.
        /// </summary>
        public bool IsRunning
        {
            get { return _isRunning; }
        }

        /// <summary>
        /// Cleared by StopPatrolThread, by InitializeComponent and when the schedule reply is null.
        /// </summary>
        public bool IsRequestRun
        {
            get { return _isRequestRun; }
            set { _isRequestRun = value; }
        }

        public bool IsRunAtStartUp
        {
            get { return _isRunAtStartUp; }
            set { _isRunAtStartUp = value; }
        }

        /// <summary>
        /// Set by the view or site handler once a reply for the last received schedule arrives;
        /// within this class only InitializeComponent resets it.
        /// </summary>
        public bool IsDataReady
        {
            get { return _isDataReady; }
            set { _isDataReady = value; }
        }

        public string ActiveScheduleID
        {
            get { return m_activeScheduleID; }
        }

        public string PrevActiveScheduleID
        {
            get { return m_prevAvtiveScheduleID; }
        }

        // when no schedule found to play, reset the node ID to prevent it from locked
        public void ResetActiveNodeID()
        {
            m_activeScheduleID = null;
        }

        /// <summary>
        /// Raised on the patrol thread, not the UI thread, with the new active ID, or null when the
        /// time leaves all slots; handlers that touch controls must marshal back to the UI thread.
        /// </summary>
        public delegate void ActiveScheduleChangedEvent(object sender, string activeScheduleID);
        public event ActiveScheduleChangedEvent OnActiveScheduleChangedEvent;

        /// <summary>
        /// Raised from the view and site reply handlers; it can fire twice for the last schedule,
        /// once for each reply.
        /// </summary>
        public delegate void PatrolScheduleDataReadyEvent(object sender, bool IsPatrolDataReady);
        public event PatrolScheduleDataReadyEvent OnPatrolScheduleDataReadyEvent;

        /// <summary>
        /// Raised on the patrol thread when the current time leaves every slot after a slot was
        /// active.
        /// </summary>
        public delegate void ClearPatrolViewEvent(object sender);
        public event ClearPatrolViewEvent OnClearPatrolViewEvent;

        /// <summary>
        /// Raised on the patrol thread with the site node ID chosen for the current interval.
        /// </summary>
        public delegate void PlaybackPatrolSiteEvent(object sender, string siteID);
        public event PlaybackPatrolSiteEvent OnPlaybackPatrolSiteEvent;

        /// <summary>
        /// A list set here must still hold seven entries, because the worker and the builder index
        /// 0 to 6 directly.
        /// </summary>
        public List<List<PatrolList>> SevenDayPatrolListArray
        {
            get { return m_sevenDayPatrolListArray; }
            set { m_sevenDayPatrolListArray = value; }
        }

        #endregion

        #region public method

        // stop patrol thread
        public void StopPatrolThread()
        {
            // Acts only on a running patrol, so a second call does nothing.
            if (_isRunning)
            {
                _isRunning = false;
                // Wakes the worker from WaitOne so it sees the cleared flag at once, instead of
                // after a wait that can last a whole view interval.
                m_autoResetEvent.Set();

                try
                {
                    if (m_patrolThread != null)
                    {
                        // Gives the worker five seconds to leave its loop, then aborts it. The
                        // field is nulled either way, because a finished Thread cannot be started
                        // again and RunPatrolSchedule creates one only when this is null.
                        if (!m_patrolThread.Join(5000))
                        {
                            m_patrolThread.Abort();
                        }
                        m_patrolThread = null;
                    }
                }
                catch (System.Exception e)
                {
                    AsyncLogWriter.logCatch(this, e);
                }

                IsRequestRun = false;

                if (m_ic != null && m_ic.IsConnected())
                {
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.StopPatrol);
                }
            }
        }

        /// <summary>
        /// Resets all schedule data and flags. Any running patrol thread is stopped first, so a
        /// later RunPatrolSchedule starts a fresh thread.
        /// </summary>
        public void InitializeComponent()
        {
            StopPatrolThread();
            m_patrolList.Clear();
            for (int intLoop = 0; intLoop < NO_OF_WEEKDAY; intLoop++)
            {
                m_sevenDayPatrolListArray[intLoop].Clear();
            }
            ResetActiveNodeID();
            _isDataReady = false;
            _isRequestRun = false;
            _isRunAtStartUp = false;
            _isRunning = false;
        }

        public void RunPatrolSchedule()
        {
            // This counts day lists (seven from the constructor), not slots, so it passes even
            // when no day has a slot; an empty day just makes the worker sleep and check again.
            if (m_sevenDayPatrolListArray.Count > 0)
            {
                if (!_isRunning)
                {
                    _isRunning = true;

                    // create a new thread
                    if (m_patrolThread == null)
                    {
                        // The lambda reads m_siteTreeViewManager when the thread starts, and the
                        // thread object is reused only until StopPatrolThread nulls it.
                        m_patrolThread = new Thread(() => CheckPatrolSchedule(m_siteTreeViewManager));
                    }

                    if (m_ic != null && m_ic.IsConnected())
                    {
                        m_ic.LogUserOperation(GarraRex.Objects.UserOperation.StartPatrol);
                    }

                    m_patrolThread.Start();
                }
                else
                {
                    AsyncLogWriter.logError(this, "Cannot run the patrol schedule when it is running");
                }
            }
            else
            {
                // Reached only if the setter replaced the day lists with an empty list.
                MessageBox.Show(LangTranslator.Translate("No patrol schedule has been set. Patrol schedule is going to stop."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                AsyncLogWriter.logMessage(this, "No patrol schedule has been set.");
            }
        }

        /// <summary>
        /// Worker loop: each pass handles at most one slot matching today's time, shows its current
        /// view or raises site playback, updates the active ID, then sleeps until the next switch
        /// or until it is woken.
        /// </summary>
        private void CheckPatrolSchedule(CommonClass.SiteTreeViewManager tempSiteTreeViewManager)
        {

            try
            {
                // Start-up wait; when no slot matches, the wait computed by the last matching pass
                // is reused.
                int intWaitTime = 1000;
                // Node of the last requested view, used to avoid requesting the same view again;
                // it is not updated for sites.
                string strLastViewNodeID = "";
                int intDayOfWeek = -1;
                int intCurrentTime = 0;
                int intStartTime = 0;
                int intEndTime = 0;
                bool isPlayback = false;
                bool isLastSiteID = false;
                List<PatrolList> tempPatrolList = new List<PatrolList>();
                List<PatrolList> dayPatrolList = new List<PatrolList>();

                while (_isRunning)
                {
                    // Today's list is selected again only when the weekday changes. DayOfWeek
                    // counts Sunday as 0, so Sunday maps to index 6 and Monday (1) to index 0.
                    if (intDayOfWeek != Convert.ToInt32(DateTime.Now.DayOfWeek))
                    {
                        intDayOfWeek = Convert.ToInt32(DateTime.Now.DayOfWeek);
                        if (Convert.ToInt32(DateTime.Now.DayOfWeek) == 0)
                        {
                            dayPatrolList = m_sevenDayPatrolListArray[6];
                        }
                        else
                        {
                            dayPatrolList = m_sevenDayPatrolListArray[intDayOfWeek - 1];
                        }
                    }

                    lock (m_patrolListLock)
                    {
                        // Reloads clear and refill the same list objects, so the reference picked
                        // at the day change stays current; the copy lets a reload run while this
                        // pass iterates.
                        tempPatrolList = new List<PatrolList>(dayPatrolList);
                    }

                    for (int i = 0; i < tempPatrolList.Count; i++)
                    {
                        // Times are seconds since midnight, and a slot matches when start <= now <
                        // end. A slot must therefore end later on the same day (an end of 00:00
                        // never matches), and seconds count here although the conflict check uses
                        // minutes only.
                        intCurrentTime = DateTime.Now.Hour * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second;
                        intStartTime = tempPatrolList[i].startTime.Hour * 3600 + tempPatrolList[i].startTime.Minute * 60 + tempPatrolList[i].startTime.Second;
                        intEndTime = tempPatrolList[i].endTime.Hour * 3600 + tempPatrolList[i].endTime.Minute * 60 + tempPatrolList[i].endTime.Second;


                        if (intStartTime <= intCurrentTime && intEndTime > intCurrentTime) // find the schedule for current time
                        {
                            // Whole intervals elapsed, wrapped over views then sites. Example:
                            // viewInterval 30, 2 views, 1 site, 100 s after start gives 100 / 30 =
                            // 3 and 3 % 3 = 0, the first view. A viewInterval of 0, or a slot with
                            // no views and no sites, throws here and the outer catch ends the
                            // thread.
                            int intViewIDIndex = ((intCurrentTime - intStartTime) / tempPatrolList[i].viewInterval) % (tempPatrolList[i].patrolViewList.Count + tempPatrolList[i].patrolSiteList.Count); // check for which view/site we should play now
                            #region VIEW VS SITE
                            if (intViewIDIndex < tempPatrolList[i].patrolViewList.Count) //it is still within view period
                            {
                                isPlayback = false;

                                // Coming back from a site always requests the view again, even if
                                // it is the same node.
                                if (strLastViewNodeID != tempPatrolList[i].patrolViewList[intViewIDIndex].NodeID || isLastSiteID) //prevent re-setting a same patrol view, will cause cell runs playback video twice (NVR problem)
                                {
                                    tempSiteTreeViewManager.RequestVideoView(CommonClass.SiteTreeViewManager.RootViewListTreeViewType.GroupViews, tempPatrolList[i].patrolViewList[intViewIDIndex].NodeID);
                                    strLastViewNodeID = tempPatrolList[i].patrolViewList[intViewIDIndex].NodeID;
                                }
                                isLastSiteID = false;

                            }
                            else
                            {
                                isPlayback = true;
                                // Shifts past the views: with 2 views, index 2 becomes site 0.
                                intViewIDIndex -= tempPatrolList[i].patrolViewList.Count;

                                // strLastViewNodeID only holds a view node, so this fires whenever
                                // the previous pass showed a view or the site node differs from
                                // that last view node.
                                if (strLastViewNodeID != tempPatrolList[i].patrolSiteList[intViewIDIndex].NodeID || isLastSiteID == false) 
                                {
                                    if (OnPlaybackPatrolSiteEvent != null)
                                    {
                                        OnPlaybackPatrolSiteEvent(this, tempPatrolList[i].patrolSiteList[intViewIDIndex].NodeID);
                                    }
                                }
                                isLastSiteID = true;
                            }

                            // Sleeps until the next interval boundary: with viewInterval 30 and
                            // 100 s elapsed, (30 - 100 % 30) * 1000 = 20000 ms.
                            intWaitTime = (tempPatrolList[i].viewInterval - (intCurrentTime - intStartTime) % tempPatrolList[i].viewInterval) * 1000; // wait until if need to change to next view/site
                            #endregion
                            // The node ID chosen on this pass is compared with m_activeScheduleID,
                            // which stores slot IDs. When they differ, the old value moves to
                            // m_prevAvtiveScheduleID, the slot ID becomes active and the event is
                            // raised; when they are equal nothing is raised.
                            if (isPlayback)
                            {
                                if (tempPatrolList[i].patrolSiteList[intViewIDIndex].NodeID != m_activeScheduleID)
                                {
                                    m_prevAvtiveScheduleID = m_activeScheduleID;
                                    m_activeScheduleID = tempPatrolList[i].ID;

                                    if (OnActiveScheduleChangedEvent != null)
                                    {
                                        OnActiveScheduleChangedEvent(this, m_activeScheduleID); // when ActiveScheduleChanged, notify change the active patrol schedule highlighted color
                                    }

                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (tempPatrolList[i].patrolViewList[intViewIDIndex].NodeID != m_activeScheduleID)
                                {
                                    m_prevAvtiveScheduleID = m_activeScheduleID;
                                    m_activeScheduleID = tempPatrolList[i].ID;

                                    if (OnActiveScheduleChangedEvent != null)
                                    {
                                        OnActiveScheduleChangedEvent(this, m_activeScheduleID); // when ActiveScheduleChanged, notify change the active patrol schedule highlighted color
                                    }

                                }
                                else
                                {
                                    break;
                                }
                            }
                            // Only the first slot covering the current time is handled on each
                            // pass.
                            break;
                        }
                        else //no schedule
                        {
                            // Clears only when the last slot is reached without a match, so a
                            // non-matching slot listed before the matching one does not clear it.
                            if (m_activeScheduleID != null && i == tempPatrolList.Count - 1)
                            {
                                m_prevAvtiveScheduleID = m_activeScheduleID;
                                ResetActiveNodeID();
                                strLastViewNodeID = "";

                                if (OnActiveScheduleChangedEvent != null)
                                {
                                    OnActiveScheduleChangedEvent(this, m_activeScheduleID); // when ActiveScheduleChanged, notify change the active patrol schedule highlighted color
                                }

                                if (OnClearPatrolViewEvent != null)
                                {
                                    OnClearPatrolViewEvent(this);
                                }
                            }

                            continue;
                        }
                    }
                    // Timed wait; the Set in StopPatrolThread ends it early so the loop condition
                    // is checked again.
                    m_autoResetEvent.WaitOne(intWaitTime, false);
                }
            }
            catch (System.Exception e)
            {
                // Any exception ends the worker after logging, without clearing _isRunning, so
                // RunPatrolSchedule keeps refusing to start until StopPatrolThread runs.
                AsyncLogWriter.logCatch(this, e);
            }
        }

        /// <summary>
        /// Starts an asynchronous reload: clears all slots, then asks the server for the group's
        /// schedules, whose reply arrives in m_ic_OnPatrolScheduleReceivedEvent. IsDataReady is not
        /// reset here.
        /// </summary>
        public void GetPatrolScheduleDataReady(string groupID)
        {
            AsyncLogWriter.logMessage(this, "Reload Patrol Schedule Data.");
            m_patrolList.Clear();
            lock (m_patrolListLock)
            {
                for (int intLoop = 0; intLoop < NO_OF_WEEKDAY; intLoop++)
                {
                    m_sevenDayPatrolListArray[intLoop].Clear();
                }
            }

            m_ic.GetPatrolSchedule(groupID);
        }

        #endregion

        #region event handler from IC Lib

        /// <summary>
        /// Expected column order: 0 description, 1 view interval in seconds (the worker divides
        /// seconds by it), 2 patrol interval, 3 start, 4 end, 5 weekday bit mask, 6 event priority,
        /// 7 schedule ID.
        /// </summary>
        private void m_ic_OnPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (ds != null)
            {
                for (int intLoop = 0; intLoop < ds.Tables[0].Rows.Count; intLoop++)
                {
                    PatrolList tempPatrolList = new PatrolList();
                    tempPatrolList.desc = ds.Tables[0].Rows[intLoop].ItemArray[0].ToString();
                    tempPatrolList.viewInterval = Convert.ToInt32(ds.Tables[0].Rows[intLoop].ItemArray[1]);
                    tempPatrolList.patrolInterval = Convert.ToInt32(ds.Tables[0].Rows[intLoop].ItemArray[2]);
                    tempPatrolList.startTime = Convert.ToDateTime(ds.Tables[0].Rows[intLoop].ItemArray[3], m_cultureInfo);
                    tempPatrolList.endTime = Convert.ToDateTime(ds.Tables[0].Rows[intLoop].ItemArray[4], m_cultureInfo);
                    tempPatrolList.day = Convert.ToInt32(ds.Tables[0].Rows[intLoop].ItemArray[5]);
                    tempPatrolList.eventPriority = Convert.ToInt32(ds.Tables[0].Rows[intLoop].ItemArray[6]);
                    tempPatrolList.ID = ds.Tables[0].Rows[intLoop].ItemArray[7].ToString();
                    // The return value is ignored. A slot rejected for a time conflict is still
                    // kept in m_patrolList and has its views and sites requested, but it is in no
                    // day list, so the worker never plays it.
                    BuildPatrolScheduleTimeSlot(tempPatrolList);
                    m_patrolList.Add(tempPatrolList);
                    // Two requests per schedule; their replies arrive separately and are matched
                    // back by schedule ID.
                    m_ic.GetViewList(ds.Tables[0].Rows[intLoop].ItemArray[7].ToString());
                    m_ic.GetSiteList(ds.Tables[0].Rows[intLoop].ItemArray[7].ToString());
                }

                AsyncLogWriter.logMessage(this, "Received patrol schedule data.");
            }
            else
            {
                AsyncLogWriter.logMessage(this, "No patrol schedule! Stop running thread");
                // A null reply leaves the day lists empty and drops the run request.
                _isRequestRun = false;
            }
        }

        /// <summary>
        /// Appends view nodes (column 1 node ID, column 3 name) to the schedule whose ID is in
        /// column 0 of the first row; every row of one reply is treated as belonging to that
        /// schedule.
        /// </summary>
        private void m_ic_OnViewListReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (ds != null)
            {
                for (int intLoop = 0; intLoop < ds.Tables[0].Rows.Count; intLoop++)
                {
                    PatrolNode patrolViewNode = new PatrolNode();
                    patrolViewNode.NodeID = ds.Tables[0].Rows[intLoop].ItemArray[1].ToString();
                    patrolViewNode.Name = ds.Tables[0].Rows[intLoop].ItemArray[3].ToString();

                    for (int patrol_loop = 0; patrol_loop < m_patrolList.Count; patrol_loop++)
                    {
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == m_patrolList[patrol_loop].ID)
                        {
                            m_patrolList[patrol_loop].patrolViewList.Add(patrolViewNode);
                        }
                    }
                }

                // Readiness depends only on the last schedule in m_patrolList, and IDs are
                // compared as integers, so they must be numeric. It does not check that replies
                // for earlier schedules have arrived.
                if (Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]) == Convert.ToInt32(m_patrolList[m_patrolList.Count - 1].ID))
                {
                    _isDataReady = true;
                    if (OnPatrolScheduleDataReadyEvent != null)
                    {
                        OnPatrolScheduleDataReadyEvent(this, true);
                    }                                                          
                }

                _databaseError = false;
                AsyncLogWriter.logMessage(this, "Received patrol view data of " + ds.Tables[0].Rows[0].ItemArray[1].ToString());
            }
            else
            {
                // A null view reply asks the server to delete schedules lacking sites or views,
                // and marks the error for the site handler.
                m_ic.DelPatrolScheduleWithoutSitesViews();
                _databaseError = true;
            }

        }

        /// <summary>
        /// Same reply layout as the view handler, but fills patrolSiteList; either reply for the
        /// last schedule can raise the ready event.
        /// </summary>
        private void m_vvic_OnSiteListReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (ds != null)
            {
                for (int loop_var = 0; loop_var < ds.Tables[0].Rows.Count; loop_var++)
                {
                    PatrolNode patrolSiteNode = new PatrolNode();
                    patrolSiteNode.NodeID = ds.Tables[0].Rows[loop_var].ItemArray[1].ToString();
                    patrolSiteNode.Name = ds.Tables[0].Rows[loop_var].ItemArray[3].ToString();

                    for (int patrol_loop = 0; patrol_loop < m_patrolList.Count; patrol_loop++)
                    {
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == m_patrolList[patrol_loop].ID)
                        {
                            m_patrolList[patrol_loop].patrolSiteList.Add(patrolSiteNode);
                        }
                    }
                }

                if (Convert.ToInt32(ds.Tables[0].Rows[0].ItemArray[0]) == Convert.ToInt32(m_patrolList[m_patrolList.Count - 1].ID))
                {
                    _isDataReady = true;
                    if (OnPatrolScheduleDataReadyEvent != null)
                    {
                        OnPatrolScheduleDataReadyEvent(this, true);
                    }
                }

                AsyncLogWriter.logMessage(this, "Received patrol site data of " + ds.Tables[0].Rows[0].ItemArray[1].ToString());
                _databaseError = false;
            }
            else
            {
                // Repeats the delete only when the preceding view reply was also null.
                if (_databaseError)
                {
                    m_ic.DelPatrolScheduleWithoutSitesViews();
                    _databaseError = false;
                }
            }
        }
        #endregion

        #region private method
        
        // to add zero digit to front of string
        private string ConvertTo2Digits(string str)
        {
            // Example: "7" becomes "07" and "12" stays as it is; an empty string gives "0".
            if (str.Length < 2)
            {
                return "0" + str;
            }
            return str;
        }

        // to assign color to color list with color code
        private System.Drawing.Color AssignColor(int colorCode)
        {
            // 24 colours, and the code wraps: code 25 gives index 1, Orange. A negative code
            // leaves a negative remainder and indexes out of range.
            System.Drawing.Color[] clist = new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.Orange, 
                System.Drawing.Color.Yellow, System.Drawing.Color.Green, System.Drawing.Color.Blue, System.Drawing.Color.BlueViolet, 
                System.Drawing.Color.Violet, System.Drawing.Color.Brown, System.Drawing.Color.Coral, System.Drawing.Color.Cyan,
                System.Drawing.Color.DarkOrange, System.Drawing.Color.DeepPink, System.Drawing.Color.Pink, System.Drawing.Color.RoyalBlue, System.Drawing.Color.OrangeRed,
                System.Drawing.Color.LightCyan, System.Drawing.Color.LawnGreen, System.Drawing.Color.IndianRed, System.Drawing.Color.GreenYellow, System.Drawing.Color.Gold,
                System.Drawing.Color.Firebrick, System.Drawing.Color.SaddleBrown, System.Drawing.Color.Salmon, System.Drawing.Color.Teal};
            return clist[colorCode % clist.Length];
        }

        /// <summary>
        /// Expands the weekday bit mask into seven flags and rejects the slot if it overlaps a
        /// different slot on any of its days; otherwise adds it to each selected day list. On
        /// conflict it shows an error box and returns false.
        /// </summary>
        public bool BuildPatrolScheduleTimeSlot(PatrolList list)
        {
            bool IsSucceed = true; //No time conflict
            bool[] weekDayList = new bool[NO_OF_WEEKDAY];
            int dayVal = list.day;
            for (int i = 0; i < NO_OF_WEEKDAY; i++)
            {
                // Bit i selects day index i, Monday = 0. Example: day 65 = binary 1000001 selects
                // Monday and Sunday.
                weekDayList[i] = Convert.ToBoolean(dayVal % 2);
                dayVal = dayVal / 2;
            }

            for (int i = 0; i < NO_OF_WEEKDAY; i++)
            {
                if (m_sevenDayPatrolListArray[i].Count > 0) //Add list to the case has adding list
                {
                    int addListCount = m_sevenDayPatrolListArray[i].Count;
                    if (weekDayList[i]) //The day include new adding item
                    {
                        for (int j = 0; j < addListCount; j++)
                        {
                            // Overlap test in minutes of the day, half-open: 09:00-10:00 and
                            // 10:00-11:00 do not conflict because 600 < 600 fails. Slots that
                            // share the new slot's ID are not compared.
                            if (list.ID != m_sevenDayPatrolListArray[i][j].ID && list.startTime.Hour * 60 + list.startTime.Minute <
                                m_sevenDayPatrolListArray[i][j].endTime.Hour * 60 + m_sevenDayPatrolListArray[i][j].endTime.Minute
                                && list.endTime.Hour * 60 + list.endTime.Minute > m_sevenDayPatrolListArray[i][j].startTime.Hour * 60 + m_sevenDayPatrolListArray[i][j].startTime.Minute)
                            {
                                IsSucceed = false;
                                AsyncLogWriter.logMessage(this, "Time adding conflict from day " + i + " , " + m_sevenDayPatrolListArray[i][j].startTime.Hour + " : " + m_sevenDayPatrolListArray[i][j].startTime.Minute);
                                break;
                            }
                        }
                        // The first conflict stops checking the other days; nothing has been added
                        // yet, since adding happens only after all checks.
                        if (IsSucceed == false)
                        { MessageBox.Show(LangTranslator.Translate("New time setting cause a time conflict, it cannot be applied"), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error); break; } //Stop adding when any conflict found
                    }
                }
            }

            if (IsSucceed) //Add succeed
            {
                if (list.ID == "")
                {
                    AssignColor(0);
                }
                else
                {
                    AssignColor(Convert.ToInt32(list.ID));
                }

                // Adding starts only after every selected day passed, so a rejected slot never
                // ends up in some days but not in others.
                for (int i = 0; i < NO_OF_WEEKDAY; i++)
                {
                    if (weekDayList[i])
                    {
                        lock (m_patrolListLock)
                        {
                            m_sevenDayPatrolListArray[i].Add(list);
                        }
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }

}
