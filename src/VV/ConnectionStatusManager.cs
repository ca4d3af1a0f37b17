/*
 * Keeps a lock-guarded list of per-site records that background callers feed, and turns it into
 * list view rows on the UI thread. A Connecting report creates a record, so event matrices and
 * Connected reports only reach sites that already exist. Each report stores its change in the
 * record, sets a per-record dirty flag and, in most paths, the shared _isNeedToUpdateGUI flag. The
 * GUI tick starts once AddConnectionStatusCtrl supplies the control; it derives each flagged
 * site's top event, status, icon and event text, then clears the flags. Selection travels through
 * m_selectedSiteID and OnSiteSelectedEvent, and the count queries read records under the same
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using LangTranslationLib;
using static VV.SDKConnection;

namespace VV
{
    /// <summary>
    /// Tracks one row per remote site, merges connection changes and event matrices from other
    /// threads into m_siteInfoList under m_lockReadWriteSiteInfoList, and repaints the list view
    /// from two UI-thread timers. Sites are matched by the numeric value of siteID, so "007" and
    /// "7" count as the same site and a non-numeric ID throws FormatException.
    /// </summary>
    class ConnectionStatusManager
    {
        /// <summary>
        /// The members carry explicit values 0 to 3, so reordering the names leaves each number
        /// unchanged.
        /// </summary>
        public enum ConnectionType
        {
            LIVE = 0,
            SPOT = 1,
            EVENT = 2,
            PLAYBACK = 3,
        }

        /// <summary>
        /// The order of these names fixes their integer values, which are used directly as
        /// ImageIndex values in the image list and as indexes into the orderIndex table of
        /// ListViewItemComparer. Inserting or reordering a name shifts every icon and every sort
        /// rank after it.
        /// </summary>
        public enum GlobalEventStatusIcon
        {
            /// <summary>
            /// Counted from zero across the four lines, systemTamperEventNormal is 0, alarmNormal
            /// 3, alarmTriggering 6, motionTriggering 11, hddNormal 18, guardExpiredTriggering 23,
            /// connected 24 and connecting 25. The image list behind these rows must therefore hold
            /// 26 images in this order for every icon to appear. Each family has a Normal,
            /// Triggered and Triggering member, and the alarm family adds three tamper variants
            /// between them.
            /// </summary>
            systemTamperEventNormal, systemTamperEventTriggered, systemTamperEventTriggering, alarmNormal, alarmTamperNormal,
            alarmTriggered, alarmTriggering, alarmTampered, alarmTampering, motionNormal, motionTriggered, motionTriggering,
            videoLossNormal, videoLossTriggered, videoLossTriggering, powerFailureNormal, powerFailureTriggered, powerFailureTriggering,
            hddNormal, hddTriggered, hddTriggering, guardExpiredNormal, guardExpiredTriggered, guardExpiredTriggering, connected, connecting
        };

        /// <summary>
        /// A value type, so each copy taken from m_siteInfoList is independent. Every change must
        /// be written back with m_siteInfoList[i] = siteObj, or it is lost.
        /// </summary>
        public struct SiteInfo
        {
            /// <summary>
            /// Kept as text, but in most places it is compared through Convert.ToInt32, both
            /// against other records and against row tags, so it must hold a decimal integer. It is
            /// also copied into the Tag of each row when that row is created.
            /// </summary>
            public string siteID;
            /// <summary>
            /// Only Name is read from this object. It becomes the text of column 2, with a
            /// translated Dialback prefix when the unit is a Dialback unit.
            /// </summary>
            public GarraRex.Objects.SiteObj siteObj;
            /// <summary>
            /// Incremented for each Connecting report and decremented for each Disconnected report.
            /// The site is dropped from the list when the count reaches zero.
            /// </summary>
            public int connectionCount;
            /// <summary>
            /// Only Connecting and Connected produce an icon. A record is added only by a
            /// Connecting report, so it starts as Connecting, and a Connected report moves it to
            /// Connected. Disconnected reports change the count and time but never this field.
            /// </summary>
            public ConnectionState connectionState;
            /// <summary>
            /// Dialback units get a red row background and a translated prefix before the name.
            /// Every other unit type gets the window color and the plain name, in both the update
            /// branch and the add branch.
            /// </summary>
            public GlobalConnectionManager.UnitTypes connecionType;
            /// <summary>
            /// Written only by the GUI tick from eventMatrix. The flashing timer and the counting
            /// and selection queries read it, so they see the result of the last tick rather than
            /// the newest matrix. When nothing is active it is set to Alarm, and when only unranked
            /// types fired it becomes MaxTxerEvent.
            /// </summary>
            public FenriNia.FenriNia.EventTypes globalEventType;
            /// <summary>
            /// After a tick has processed an event update, this holds Normal, Triggered,
            /// NeedToPrintAndSMS, Tampered or TamperingDeactivated, because the GUI tick collapses
            /// the whole matrix into one of these five. Before any such tick, it holds whatever the
            /// caller passed with the Connecting report.
            /// </summary>
            public FenriNia.FenriNia.EventStatus globalEventStatus;
            /// <summary>
            /// The outer index is cast straight to EventTypes, so slot n must describe the type
            /// whose numeric value is n. The inner index is the zero-based sensor number, and rows
            /// may differ in length.
            /// </summary>
            public FenriNia.FenriNia.EventMatrix[][] eventMatrix;
            /// <summary>
            /// Dirty flags read by mainThreadTimer_Tick, which rebuilds only flagged rows and then
            /// clears both flags.
            /// </summary>
            public bool needToUpdateEvent;
            /// <summary>
            /// Set by Connecting, Connected and Disconnected reports and by SetSelectedSite. It
            /// lets the GUI tick refresh the connection icon, but only where the row shows
            /// connecting or no icon.
            /// </summary>
            public bool needToUpdateConnection;
            /// <summary>
            /// Copied from each connection report that updates the record, including a Disconnected
            /// report that leaves the count above zero. Event updates never change it. Shown in
            /// column 3, which is also the column the sorter reads.
            /// </summary>
            public DateTime updateDateTime;
        }

        /// <summary>
        /// Together with DATETIME_FORMAT, the invariant culture writes the time column with the
        /// same separators and digits whatever culture the user runs.
        /// </summary>
        System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
        /// <summary>
        /// Windows Forms timers raise Tick on the UI message loop, so both handlers can change the
        /// ListView without Invoke. One tick cannot run while another handler is running on that
        /// thread.
        /// </summary>
        System.Windows.Forms.Timer mainThreadTimer = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer mainThreadUpdateTriggeringIconTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Both intervals are in milliseconds. At 500 the view is checked twice a second and the
        /// flash phase flips twice a second, so one full flash cycle, normal then triggering, takes
        /// one second.
        /// </summary>
        int DEFAULT_UPDATE_GUI_TIME = 500;
        int DEFAULT_UPDATE_TRIGGERING_ICON_TIME = 500;
        /// <summary>
        /// Empty means nothing is selected. Every numeric comparison against this value tests for
        /// empty first, because Convert.ToInt32 throws FormatException on an empty string.
        /// </summary>
        private string m_selectedSiteID = "";
        /// <summary>
        /// Order follows the Connecting reports that added new sites, less any removals.
        /// SetSelectedSite falls back to element 0, and SetSelectedSiteToASpecifiedEvent picks the
        /// first match in this order.
        /// </summary>
        private List<SiteInfo> m_siteInfoList = new List<SiteInfo>();
        /// <summary>
        /// Guards m_siteInfoList and the records in it. Monitor locks are re-entrant on one thread,
        /// and the nested Enter calls in SetSelectedSite and SetSelectedSiteToASpecifiedEvent rely
        /// on this: they only raise the hold count.
        /// </summary>
        private readonly object m_lockReadWriteSiteInfoList = new object();

        /// <summary>
        /// Sorts on column 3, the update time column. Rows in the same icon group are ordered
        /// newest first.
        /// </summary>
        private ListViewItemComparer m_siteListViewSorter = new ListViewItemComparer(3);
        /// <summary>
        /// Static, so the count is shared by every instance of this class.
        /// </summary>
        private static int m_netTotal = 0;

        /// <summary>
        /// Raised from the click handler on the UI thread, and from SetSelectedSite,
        /// SetSelectedSiteToASpecifiedEvent and Connected reports on the threads of their callers.
        /// A handler that touches controls cannot assume it runs on the UI thread.
        /// </summary>
        public delegate void SiteSelectedEvent(object sender, string siteID);
        public event SiteSelectedEvent OnSiteSelectedEvent;
        /// <summary>
        /// Fires once for each newly added site. A repeat Connecting report for a site already in
        /// the list only raises its count and raises no event.
        /// </summary>
        public delegate void SiteConnectingEvent(object sender, string siteID);
        public event SiteConnectingEvent OnSiteConnectingEvent;
        /// <summary>
        /// Fires only when a site moves from Connecting to Connected. A Connected report for a site
        /// already Connected refreshes its time and raises nothing.
        /// </summary>
        public delegate void SiteConnectedEvent(object sender, string siteID);
        public event SiteConnectedEvent OnSiteConnectedEvent;
        /// <summary>
        /// Fires only when the count reaches zero and the record has already been removed. Earlier
        /// Disconnected reports for the same site raise nothing.
        /// </summary>
        public delegate void SiteDisconnectedEvent(object sender, string siteID);
        public event SiteDisconnectedEvent OnSiteDisconnectedEvent;
        /// <summary>
        /// The GUI tick raises this on the UI thread while it holds the list lock. It passes the
        /// row's numeric site ID and a null array for the handler to replace.
        /// </summary>
        public delegate void GetAlarmSensorNameEvent(object sender, int siteID, ref string[] sensorNameList);
        public event GetAlarmSensorNameEvent OnGetAlarmSensorNameEvent;

        /// <summary>
        /// Read without the lock. It returns the value SetSelectedSite last stored, and
        /// SetSelectedSite is the only method that changes it.
        /// </summary>
        public string SelectedSiteID
        {
            get
            {
                return m_selectedSiteID;
            }
        }

        /// <summary>
        /// Neither timer runs after construction. Connection and event reports only accumulate in
        /// m_siteInfoList until a control is attached.
        /// </summary>
        public ConnectionStatusManager()
        {
            mainThreadTimer.Tick += new EventHandler(mainThreadTimer_Tick);
            mainThreadTimer.Interval = DEFAULT_UPDATE_GUI_TIME;
            mainThreadUpdateTriggeringIconTimer.Tick += new EventHandler(mainThreadUpdateTriggeringIconTimer_Tick);
            mainThreadUpdateTriggeringIconTimer.Interval = DEFAULT_UPDATE_TRIGGERING_ICON_TIME;
        }

        /// <summary>
        /// Runs every 500 ms and swaps each flashing row between its normal and triggering icon. It
        /// then re-sorts the list, because the comparer ranks rows by ImageIndex.
        /// </summary>
        void mainThreadUpdateTriggeringIconTimer_Tick(object sender, EventArgs e)
        {
            // Entered before the try, so the finally block runs only once the lock is held.
            // Inside, the lock is released and taken again around each ListView change.
            Monitor.Enter(m_lockReadWriteSiteInfoList);
            try
            {
                // Each record is copied out once. The ListView edits below use that copy, even
                // after the lock has been released and taken again.
                for (int i = 0; i < m_siteInfoList.Count; ++i)
                {
                    SiteInfo siteObj = m_siteInfoList[i];
                    // Only these two statuses flash; Tampered and TamperingDeactivated rows keep
                    // the steady icon the GUI tick gave them. For example, a Motion row that is
                    // Triggered alternates between motionNormal (9) and motionTriggering (11).
                    if ((siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                        || (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS))
                    {
                        // This inner loop does not break on a match, so every row with this site's
                        // tag is toggled.
                        for (int j = 0; j < m_connectionListView.Items.Count; ++j)
                        {
                            ListViewItem item = m_connectionListView.Items[j];
                            // Tags hold the siteID text, so both sides are converted to integers
                            // before they are compared. A non-numeric tag throws FormatException
                            // here, and the finally blocks release the lock as the tick ends.
                            int itemIDNumeric = Convert.ToInt32(item.Tag);
                            if (Convert.ToInt32(siteObj.siteID) == itemIDNumeric)
                            {
                                // The lock is released while the ListView is touched, so
                                // background updaters are not blocked behind UI work. The finally
                                // block takes the lock again, keeping the outer Exit balanced.
                                // Other threads can change m_siteInfoList while it is released,
                                // and siteObj is a local copy, so the loop works on that snapshot.
                                Monitor.Exit(m_lockReadWriteSiteInfoList);
                                try
                                {
                                    m_connectionListView.BeginUpdate();
                                    // The type and status come from the snapshot, not the live
                                    // record. Types without a case here, such as SystemFailure,
                                    // Restart or Schedule, keep their current icon through every
                                    // flash tick.
                                    switch (siteObj.globalEventType)
                                    {
                                        case FenriNia.FenriNia.EventTypes.ArmDisarmTamper:
                                        case FenriNia.FenriNia.EventTypes.SecuritySwitchTamper:
                                        case FenriNia.FenriNia.EventTypes.SystemTamper:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                // When m_toggleFlashingIcon is false the Normal icon
                                                // is shown, and when it is true the Triggering icon
                                                // is shown. Every case below follows the same rule.
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.systemTamperEventNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.systemTamperEventTriggering;
                                                }
                                            }
                                            break;
                                        // Alarm has two flashing pairs. Triggered alternates
                                        // alarmNormal (3) and alarmTriggering (6), and
                                        // NeedToPrintAndSMS alternates alarmTamperNormal (4) and
                                        // alarmTampering (8).
                                        case FenriNia.FenriNia.EventTypes.Alarm:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.alarmNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.alarmTriggering;
                                                }
                                            }
                                            else if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.alarmTamperNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.alarmTampering;
                                                }
                                            }
                                            break;
                                        case FenriNia.FenriNia.EventTypes.Motion:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.motionNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.motionTriggering;
                                                }
                                            }
                                            break;
                                        case FenriNia.FenriNia.EventTypes.VideoLoss:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.videoLossNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.videoLossTriggering;
                                                }
                                            }
                                            break;
                                        // Both hard disk types share one pair of icons, hddNormal
                                        // (18) and hddTriggering (20), so the row alone cannot
                                        // tell them apart. The event text in column 4 still names
                                        // the type.
                                        case FenriNia.FenriNia.EventTypes.HardDisk:
                                        case FenriNia.FenriNia.EventTypes.HardDiskExist:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.hddNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.hddTriggering;
                                                }
                                            }
                                            break;
                                        case FenriNia.FenriNia.EventTypes.PowerFailure:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.powerFailureNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.powerFailureTriggering;
                                                }
                                            }
                                            break;
                                        case FenriNia.FenriNia.EventTypes.GuardExpired:
                                            if (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                            {
                                                if (m_toggleFlashingIcon == false)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.guardExpiredNormal;
                                                }
                                                else
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.guardExpiredTriggering;
                                                }
                                            }
                                            break;
                                    }
                                    // BeginUpdate and EndUpdate bracket each matching row, so
                                    // repainting is held back only while that one row's icon
                                    // changes.
                                    m_connectionListView.EndUpdate();
                                }
                                finally
                                {
                                    Monitor.Enter(m_lockReadWriteSiteInfoList);
                                }
                            }
                        }
                    }
                }
                // Flipped once per tick after every row is processed, so all flashing rows change
                // phase together.
                this.m_toggleFlashingIcon = this.m_toggleFlashingIcon == false;
                // Sort calls the comparer on every row. The lock is released around it for the
                // same reason as above, then taken again for the outer finally.
                Monitor.Exit(m_lockReadWriteSiteInfoList);
                try
                {
                    // Sort ranks every row through the comparer. A flashing row whose icon just
                    // changed can move to a different position on each flash tick.
                    this.m_connectionListView.Sort();
                }
                finally
                {
                    Monitor.Enter(m_lockReadWriteSiteInfoList);
                }
            }
            finally
            {
                Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
        }

        /// <summary>
        /// Set by AddConnectionStatusCtrl. Both tick handlers and SetSelectedSiteToASpecifiedEvent
        /// read rows from it, so it must be set before they run.
        /// </summary>
        private ListView m_connectionListView;
        private ImageList m_globalAlarmStatusIcon;
        /// <summary>
        /// The current flash phase. It is flipped once per flashing tick and read only by the
        /// flashing timer, so all flashing rows share one phase.
        /// </summary>
        private bool m_toggleFlashingIcon = false;

        /// <summary>
        /// Must be called before either timer can touch m_connectionListView, because the GUI timer
        /// is started here. The flashing timer is never started in this code.
        /// </summary>
        public void AddConnectionStatusCtrl(ListView connectionListView, ImageList globalAlarmStatusIcon)
        {
            // Setting ListViewItemSorter makes Windows Forms sort with this comparer at once, and
            // on every later Sort call from either timer.
            this.m_connectionListView = connectionListView;
            this.m_connectionListView.ListViewItemSorter = this.m_siteListViewSorter;
            this.m_globalAlarmStatusIcon = globalAlarmStatusIcon;
            this.m_connectionListView.Click += new EventHandler(m_connectionListView_Click);
            // Rows appear only once this timer runs. Records queued before the control was
            // attached are drawn on the first tick that finds _isNeedToUpdateGUI set.
            mainThreadTimer.Start();
        }

        /// <summary>
        /// Reports a site only when the clicked row differs from m_selectedSiteID. This handler
        /// does not change m_selectedSiteID; it only raises the event.
        /// </summary>
        void m_connectionListView_Click(object sender, EventArgs e)
        {
            try
            {
                // The lock is held while the selected row is read. Only the first selected row
                // counts when several are selected.
                Monitor.Enter(m_lockReadWriteSiteInfoList);
                if (m_connectionListView.SelectedItems.Count > 0)
                {
                    ListViewItem selectedItem = m_connectionListView.SelectedItems[0];
                    if (selectedItem != null)
                    {
                        string siteID = Convert.ToString(selectedItem.Tag);
                        // The comparison is textual, unlike the numeric matching elsewhere. With
                        // m_selectedSiteID "7", a row tagged "007" still raises the event. Because
                        // m_selectedSiteID is left unchanged, clicking the same new row twice
                        // raises the event twice, until a call to SetSelectedSite stores it.
                        if (m_selectedSiteID != siteID)
                        {
                            // The lock is released before the event is raised, so a subscriber
                            // that calls back into SetSelectedSite can take the lock without
                            // deadlocking. The finally block takes it again to keep the outer Exit
                            // balanced.
                            Monitor.Exit(m_lockReadWriteSiteInfoList);
                            try
                            {
                                if (this.OnSiteSelectedEvent != null)
                                {
                                    this.OnSiteSelectedEvent.Invoke(this, siteID);
                                }
                            }
                            finally
                            {
                                Monitor.Enter(m_lockReadWriteSiteInfoList);
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
        }

        /// <summary>
        /// Counts GUI ticks. The list is fully re-sorted every 41st tick, about every 20 seconds at
        /// 500 ms.
        /// </summary>
        private int m_sortAgainCounter = 0;
        /// <summary>
        /// Runs on the UI thread. It rebuilds the list view from m_siteInfoList only when some
        /// updater has set _isNeedToUpdateGUI. Stale rows are removed first, then flagged sites are
        /// updated in place or appended.
        /// </summary>
        void mainThreadTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                Monitor.Enter(m_lockReadWriteSiteInfoList);
                {
                    // The volatile flag is read under the lock. If no updater has set it, the tick
                    // does no list work, but it still restarts the timer and advances the sort
                    // counter.
                    if (_isNeedToUpdateGUI == true)
                    {
                        // Holds back repainting of the whole rebuild until EndUpdate at the end of
                        // this block, so removals, edits and additions appear together.
                        m_connectionListView.BeginUpdate();
                        bool itemFound = false;
                        bool needToAdd = true;
                        // IDs are collected first and removed in a second pass, so no row is
                        // removed while the index loop over Items is running.
                        List<string> siteIDNeedToRemove = new List<string>();
                        //Since there is no item removing while enumerating, we remove all the items before it.
                        for (int itemIndex = 0; itemIndex < m_connectionListView.Items.Count; ++itemIndex)
                        {
                            itemFound = false;
                            ListViewItem item = m_connectionListView.Items[itemIndex];
                            int itemIDNumeric = Convert.ToInt32(item.Tag);
                            for (int i = 0; i < m_siteInfoList.Count; ++i)
                            {
                                SiteInfo siteObj = m_siteInfoList[i];
                                if (Convert.ToInt32(siteObj.siteID) == itemIDNumeric)
                                {
                                    itemFound = true;
                                    break;
                                }
                            }
                            if (itemFound == false)
                            {
                                // The tag is stored in its string form, so the second pass matches
                                // rows by exact text rather than by number.
                                siteIDNeedToRemove.Add(Convert.ToString(item.Tag));
                            }
                        }

                        // Each collected ID removes the first row with that exact tag text. Two
                        // stale rows with the same tag are collected twice, so both are removed.
                        for (int i = 0; i < siteIDNeedToRemove.Count; ++i)
                        {
                            for (int j = 0; j < m_connectionListView.Items.Count; ++j)
                            {
                                ListViewItem item = m_connectionListView.Items[j];
                                if (siteIDNeedToRemove[i] == Convert.ToString(item.Tag))
                                {
                                    m_connectionListView.Items.Remove(item);
                                    break;
                                }
                            }
                        }

                        // Second pass: only records with a dirty flag are drawn. Unflagged records
                        // keep their row exactly as it was last drawn, including its icon, texts
                        // and selection.
                        for (int i = 0; i < m_siteInfoList.Count; ++i)
                        {
                            SiteInfo siteObj = m_siteInfoList[i];
                            if ((siteObj.needToUpdateConnection == true) || (siteObj.needToUpdateEvent == true))
                            {
                                for (int j = 0; j < m_connectionListView.Items.Count; ++j)
                                {
                                    // Reset for every row. If the list is empty this loop never
                                    // runs, needToAdd keeps its value from earlier, and the first
                                    // site on a fresh list is always added.
                                    needToAdd = true;
                                    ListViewItem item = m_connectionListView.Items[j];
                                    int itemIDNumeric = Convert.ToInt32(item.Tag);
                                    // The match is numeric, so a record "7" updates a row tagged
                                    // "007", and the search stops at the first such row.
                                    if (Convert.ToInt32(siteObj.siteID) == itemIDNumeric)
                                    {
                                        // The defaults stand for no active event: Normal status,
                                        // Alarm type and empty text. MaxTxerEvent seeds both
                                        // priority searches as a value every ranked type beats.
                                        FenriNia.FenriNia.EventStatus globalEventStatus = FenriNia.FenriNia.EventStatus.Normal;
                                        FenriNia.FenriNia.EventTypes globalEventType = FenriNia.FenriNia.EventTypes.Alarm;
                                        string globalFlashingTriggeringEvent = "";
                                        bool triggerPowerFailureFound = false;
                                        bool tamperPowerFailureFound = false;
                                        string allNormalTriggeredEvent = "";
                                        string allNormalTamperedEvent = "";
                                        FenriNia.FenriNia.EventTypes eventTypeTriggerDetected = FenriNia.FenriNia.EventTypes.MaxTxerEvent;
                                        FenriNia.FenriNia.EventTypes eventTypeTamperDetected = FenriNia.FenriNia.EventTypes.MaxTxerEvent;
                                        //Update event if needed
                                        if (siteObj.needToUpdateEvent == true)
                                        {
                                            if (siteObj.eventMatrix != null)
                                            {
                                                // Each outer slot is scanned as one event type. The
                                                // two found flags belong to one slot, while the text
                                                // strings and the two Alarm flags build up across
                                                // all slots.
                                                for (int jjj = 0; jjj < siteObj.eventMatrix.Length; ++jjj)
                                                {
                                                    // Per event type. These flags record whether any
                                                    // sensor of this type is active, and they feed the
                                                    // priority choice below.
                                                    bool eventTriggeredFound = false;
                                                    bool eventTamperedFound = false;
                                                    for (int kkk = 0; kkk < siteObj.eventMatrix[jjj].Length; ++kkk)
                                                    {
                                                        // Five statuses count as triggered: Triggered,
                                                        // TriggeredFaulty, NeedToPrint, NeedToSMS and
                                                        // NeedToPrintAndSMS. A sensor whose status is
                                                        // neither one of these nor one of the three tamper
                                                        // statuses below adds nothing.
                                                        if ((siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.Triggered)
                                                            || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TriggeredFaulty)
                                                            || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToPrint)
                                                            || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToSMS)
                                                            || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS))
                                                        {
                                                            //Check the exceptional triggering states of the alarm events.
                                                            if (jjj == (int)FenriNia.FenriNia.EventTypes.Alarm)
                                                            {
                                                                // Of the triggered statuses, only TriggeredFaulty,
                                                                // NeedToSMS and NeedToPrintAndSMS set the flag. If
                                                                // an Alarm row has only Triggered or NeedToPrint
                                                                // sensors, an Alarm top event ends as plain
                                                                // Triggered.
                                                                if ((siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TriggeredFaulty)
                                                                || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToSMS)
                                                                || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS))
                                                                {
                                                                    // Only the Alarm row (jjj equal to the Alarm value)
                                                                    // can set this. Once set, it stays set for every
                                                                    // later event type in the same matrix.
                                                                    triggerPowerFailureFound = true;
                                                                }
                                                            }

                                                            // A row with fewer or more entries than
                                                            // Global.MAX_NUM_OF_SENSOR is listed once by its
                                                            // type name. A full sensor row is listed per sensor:
                                                            // the Alarm row uses the sensor names from
                                                            // OnGetAlarmSensorNameEvent, and other rows use
                                                            // 1-based numbers, as in "M3".
                                                            if (siteObj.eventMatrix[jjj].Length != Global.MAX_NUM_OF_SENSOR)
                                                            {
                                                                allNormalTriggeredEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + ",";
                                                            }
                                                            else
                                                            {
                                                                string[] alarmSensorName = null;
                                                                if (jjj == (int)FenriNia.FenriNia.EventTypes.Alarm)
                                                                {
                                                                    //Update the sensor name to the event matrix node name.
                                                                    if (this.OnGetAlarmSensorNameEvent != null)
                                                                    {
                                                                        // Called once for each triggered alarm sensor. The
                                                                        // handler fills alarmSensorName, and the array is
                                                                        // then indexed by kkk, so it needs at least
                                                                        // MAX_NUM_OF_SENSOR entries. With no subscriber, the
                                                                        // array is still null when indexed.
                                                                        this.OnGetAlarmSensorNameEvent.Invoke(this, itemIDNumeric, ref alarmSensorName);
                                                                    }
                                                                }
                                                                // The current sensor sets the flag before this check
                                                                // runs. So that sensor and every later one in the
                                                                // row get the "A(T)" prefix, while earlier triggered
                                                                // sensors show only their name. Example: sensor 0
                                                                // Triggered and sensor 1 NeedToSMS give name[0] +
                                                                // "," + "A(T)" + name[1] + ",".
                                                                if ((jjj == (int)FenriNia.FenriNia.EventTypes.Alarm) && (triggerPowerFailureFound != false))
                                                                {
                                                                    allNormalTriggeredEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + "(T)" + alarmSensorName[kkk] + ",";
                                                                }
                                                                else if (jjj == (int)FenriNia.FenriNia.EventTypes.Alarm)
                                                                {
                                                                    allNormalTriggeredEvent += alarmSensorName[kkk] + ",";
                                                                }
                                                                else
                                                                {
                                                                    // Numbering is 1-based: a triggered VideoLoss sensor
                                                                    // at index 0 becomes "VL1", and a hard disk sensor
                                                                    // at index 2 becomes "HardDisk event3".
                                                                    allNormalTriggeredEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + (kkk + 1) + ",";
                                                                }
                                                            }
                                                            eventTriggeredFound = true;
                                                        }
                                                        else if ((siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.Tampered)
                                                            || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TamperingFaulty)
                                                            || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TamperingDeactivated))
                                                        {
                                                            // Set by Tampered or TamperingFaulty in any type's
                                                            // row, not only Alarm. It changes the status only
                                                            // when Alarm ends up as the top tampered type.
                                                            if ((siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.Tampered)
                                                                || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TamperingFaulty))
                                                            {
                                                                tamperPowerFailureFound = true;
                                                            }

                                                            // Inside the sensor loop, a short row appends its
                                                            // bare type label once for each tampered sensor. So
                                                            // two tampered sensors in a two-entry Motion row
                                                            // give "M,M,".
                                                            if (siteObj.eventMatrix[jjj].Length != Global.MAX_NUM_OF_SENSOR)
                                                            {
                                                                allNormalTamperedEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + ",";
                                                            }
                                                            else if ((jjj == (int)FenriNia.FenriNia.EventTypes.Alarm) && (triggerPowerFailureFound != false))
                                                            {
                                                                // Full tampered alarm rows use numbers, not sensor
                                                                // names. With the trigger flag already set, index 2
                                                                // shows "AT3"; without it, index 2 shows "A3".
                                                                allNormalTamperedEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + "T" + (kkk + 1) + ",";
                                                            }
                                                            else
                                                            {
                                                                allNormalTamperedEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + (kkk + 1) + ",";
                                                            }
                                                            eventTamperedFound = true;
                                                        }
                                                    }

                                                    //Record the current highest event based on the priority.
                                                    if ((eventTriggeredFound == true) && (GetEventPriorityIndex((FenriNia.FenriNia.EventTypes)jjj) < GetEventPriorityIndex(eventTypeTriggerDetected)))
                                                    {
                                                        eventTypeTriggerDetected = (FenriNia.FenriNia.EventTypes)jjj;
                                                    }

                                                    if ((eventTamperedFound == true) && (GetEventPriorityIndex((FenriNia.FenriNia.EventTypes)jjj) < GetEventPriorityIndex(eventTypeTamperDetected)))
                                                    {
                                                        eventTypeTamperDetected = (FenriNia.FenriNia.EventTypes)jjj;
                                                    }
                                                }

                                                // Triggered events take precedence over tampered or
                                                // disarmed events. The text drops its trailing
                                                // comma; for example "A,M2," becomes "A,M2".
                                                if (allNormalTriggeredEvent != "")
                                                {
                                                    // If only unranked types fired, globalEventType
                                                    // becomes MaxTxerEvent. The icon switch below then
                                                    // falls to its default, and the row shows its
                                                    // connection icon while column 4 still lists the
                                                    // events.
                                                    globalEventType = eventTypeTriggerDetected;
                                                    // Example: an Alarm sensor in NeedToSMS and a Motion
                                                    // sensor in Triggered make Alarm the top type with
                                                    // the flag set. The status is NeedToPrintAndSMS,
                                                    // this tick shows alarmTampering (8), and the
                                                    // flashing timer then alternates 4 and 8.
                                                    if ((globalEventType == FenriNia.FenriNia.EventTypes.Alarm) && (triggerPowerFailureFound != false))
                                                    {
                                                        globalEventStatus = FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS;
                                                    }
                                                    else
                                                    {
                                                        globalEventStatus = FenriNia.FenriNia.EventStatus.Triggered;
                                                    }
                                                    globalFlashingTriggeringEvent = allNormalTriggeredEvent.Substring(0, allNormalTriggeredEvent.Length - 1);
                                                }
                                                else if (allNormalTamperedEvent != "")
                                                {
                                                    globalEventType = eventTypeTamperDetected;
                                                    // For tamper-only sites, the status is Tampered when
                                                    // Alarm ranks highest and some Tampered or
                                                    // TamperingFaulty sensor was seen in any row.
                                                    // Otherwise it is TamperingDeactivated, which
                                                    // includes the case where every tampered sensor is
                                                    // TamperingDeactivated.
                                                    if ((globalEventType == FenriNia.FenriNia.EventTypes.Alarm) && (tamperPowerFailureFound != false))
                                                    {
                                                        globalEventStatus = FenriNia.FenriNia.EventStatus.Tampered;
                                                    }
                                                    else
                                                    {
                                                        globalEventStatus = FenriNia.FenriNia.EventStatus.TamperingDeactivated;
                                                    }
                                                    globalFlashingTriggeringEvent = allNormalTamperedEvent.Substring(0, allNormalTamperedEvent.Length - 1);
                                                }
                                                else
                                                {
                                                    // globalEventType keeps its default of Alarm here;
                                                    // GetNumOfSiteWithEventType skips sites whose
                                                    // status is Normal.
                                                    globalEventStatus = FenriNia.FenriNia.EventStatus.Normal;
                                                }
                                            }

                                            // When needToUpdateEvent is set but eventMatrix is
                                            // null, the defaults (Normal, Alarm) are stored here,
                                            // and any earlier event state is erased.
                                            siteObj.globalEventStatus = globalEventStatus;
                                            siteObj.globalEventType = globalEventType;

                                            // With no active event the row goes back to a
                                            // connection icon. A site in any other connection
                                            // state keeps whatever icon it already had.
                                            if (globalEventStatus == FenriNia.FenriNia.EventStatus.Normal)
                                            {
                                                if (siteObj.connectionState == ConnectionState.Connected)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.connected;
                                                }
                                                else if (siteObj.connectionState == ConnectionState.Connecting)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.connecting;
                                                }
                                            }
                                            else
                                            {
                                                // TamperingDeactivated shows the steady "Triggered" icon, and
                                                // Triggered shows the flashing-phase "Triggering"
                                                // icon. HardDisk and GuardExpired have no case here
                                                // and fall to the connection icon, though the
                                                // flashing timer still animates them.
                                                switch (globalEventType)
                                                {
                                                    case FenriNia.FenriNia.EventTypes.ArmDisarmTamper:
                                                    case FenriNia.FenriNia.EventTypes.SecuritySwitchTamper:
                                                    case FenriNia.FenriNia.EventTypes.SystemTamper:
                                                        if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.systemTamperEventTriggered;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.systemTamperEventTriggering;
                                                        }
                                                        break;
                                                    // Alarm is the only type with four outcomes:
                                                    // TamperingDeactivated gives 5, Triggered 6,
                                                    // Tampered 7 and NeedToPrintAndSMS 8.
                                                    case FenriNia.FenriNia.EventTypes.Alarm:
                                                        if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.alarmTriggered;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.alarmTriggering;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Tampered)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.alarmTampered;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.alarmTampering;
                                                        }
                                                        break;
                                                    case FenriNia.FenriNia.EventTypes.Motion:
                                                        if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.motionTriggered;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.motionTriggering;
                                                        }
                                                        break;
                                                    case FenriNia.FenriNia.EventTypes.VideoLoss:
                                                        if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.videoLossTriggered;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.videoLossTriggering;
                                                        }
                                                        break;
                                                    case FenriNia.FenriNia.EventTypes.PowerFailure:
                                                        if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.powerFailureTriggered;
                                                        }
                                                        else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.powerFailureTriggering;
                                                        }
                                                        break;
                                                    // SystemFailure, Restart, Schedule, NetworkLoss,
                                                    // HardDiskExist and MaxTxerEvent also reach this
                                                    // default. Their event text is still written to
                                                    // column 4 below.
                                                    default:
                                                        if (siteObj.connectionState == ConnectionState.Connected)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.connected;
                                                        }
                                                        else if (siteObj.connectionState == ConnectionState.Connecting)
                                                        {
                                                            item.ImageIndex = (int)GlobalEventStatusIcon.connecting;
                                                        }
                                                        break;
                                                }
                                            }
                                        }

                                        if (siteObj.needToUpdateConnection == true)
                                        {
                                            // The connection icon replaces only a connecting icon
                                            // or an unset one (-1), so an event icon is never
                                            // overwritten by a connection change.
                                            if ((item.ImageIndex == (int)GlobalEventStatusIcon.connecting) || (item.ImageIndex == -1))
                                            {
                                                // Example: a Connected report on a row showing
                                                // connecting (25) turns it into connected (24). A
                                                // row that already shows alarmTriggering (6) keeps
                                                // that icon.
                                                if (siteObj.connectionState == ConnectionState.Connected)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.connected;
                                                }
                                                else if (siteObj.connectionState == ConnectionState.Connecting)
                                                {
                                                    item.ImageIndex = (int)GlobalEventStatusIcon.connecting;
                                                }
                                            }
                                        }

                                        // Column 1 is cleared on every redraw and never holds
                                        // data.
                                        item.SubItems[1].Text = "";
                                        if (siteObj.connecionType == GlobalConnectionManager.UnitTypes.Dialback)
                                            item.SubItems[2].Text = LangTranslator.Translate("[Dialback] ") + siteObj.siteObj.Name;
                                        else
                                            item.SubItems[2].Text = siteObj.siteObj.Name;

                                        // Written with the invariant culture in yyyy/MM/dd
                                        // HH:mm:ss. ListViewItemComparer parses this column with
                                        // DateTime.Parse under the current culture, and falls back
                                        // to a string comparison if parsing fails.
                                        item.SubItems[3].Text = siteObj.updateDateTime.ToString(DATETIME_FORMAT, m_cultureInfo);
                                        // Only an event update rewrites column 4, so a
                                        // connection-only redraw keeps the last event text. An
                                        // event update that finds nothing active writes an empty
                                        // string.
                                        if (siteObj.needToUpdateEvent == true)
                                            item.SubItems[4].Text = globalFlashingTriggeringEvent;

                                        // This reapplies the stored selection on every refresh.
                                        // Selection is driven by m_selectedSiteID, not by the
                                        // user's click.
                                        if ((m_selectedSiteID != "") && (Convert.ToInt32(m_selectedSiteID) == itemIDNumeric))
                                        {
                                            item.Selected = true;
                                        }
                                        else
                                        {
                                            item.Selected = false;
                                        }

                                        if (siteObj.connecionType == GlobalConnectionManager.UnitTypes.Dialback)
                                            item.BackColor = System.Drawing.Color.Red;
                                        else
                                            item.BackColor = System.Drawing.SystemColors.Window;

                                        // Writing the item back to the same index re-applies it to
                                        // the control; Mono's list refuses an item it already holds,
                                        // and shows the changed texts without it.
                                        if (!m_connectionListView.Items.Contains(item))
                                            m_connectionListView.Items[j] = item;
                                        // Marks the record as drawn so that the add branch below
                                        // is skipped, and ends the row search at the first numeric
                                        // match.
                                        needToAdd = false;
                                        break;
                                    }
                                }

                                // This branch builds a new row the same way as the update branch,
                                // with one difference: it does not check the alarm exception
                                // states. So a new row never gets the NeedToPrintAndSMS or
                                // Tampered status, or the named alarm sensors, until its next
                                // event update.
                                if (needToAdd == true)
                                {
                                    //Add a row of a new site
                                    ListViewItem item = new ListViewItem();

                                    FenriNia.FenriNia.EventStatus globalEventStatus = FenriNia.FenriNia.EventStatus.Normal;
                                    FenriNia.FenriNia.EventTypes globalEventType = FenriNia.FenriNia.EventTypes.Alarm;
                                    string allNormalTriggeredEvent = "";
                                    string allNormalTamperedEvent = "";
                                    string globalFlashingTriggeringEvent = "";
                                    FenriNia.FenriNia.EventTypes eventTypeTriggerDetected = FenriNia.FenriNia.EventTypes.MaxTxerEvent;
                                    FenriNia.FenriNia.EventTypes eventTypeTamperDetected = FenriNia.FenriNia.EventTypes.MaxTxerEvent;
                                    if (siteObj.needToUpdateEvent == true)
                                    {
                                        // The scan matches the update branch, except that every
                                        // full row is numbered, Alarm included. So a triggered
                                        // alarm sensor at index 1 shows as "A2".
                                        if (siteObj.eventMatrix != null)
                                        {
                                            for (int jjj = 0; jjj < siteObj.eventMatrix.Length; ++jjj)
                                            {
                                                bool eventTriggeredFound = false;
                                                bool eventTamperedFound = false;
                                                for (int kkk = 0; kkk < siteObj.eventMatrix[jjj].Length; ++kkk)
                                                {
                                                    if ((siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.Triggered)
                                                        || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TriggeredFaulty)
                                                        || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToPrint)
                                                        || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToSMS)
                                                        || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS))
                                                    {

                                                        if (siteObj.eventMatrix[jjj].Length != Global.MAX_NUM_OF_SENSOR)
                                                        {
                                                            allNormalTriggeredEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + ",";
                                                        }
                                                        else
                                                        {
                                                            allNormalTriggeredEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + (kkk + 1) + ",";
                                                        }
                                                        eventTriggeredFound = true;
                                                    }
                                                    else if ((siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.Tampered)
                                                        || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TamperingFaulty)
                                                        || (siteObj.eventMatrix[jjj][kkk].status == FenriNia.FenriNia.EventStatus.TamperingDeactivated))
                                                    {
                                                        if (siteObj.eventMatrix[jjj].Length != Global.MAX_NUM_OF_SENSOR)
                                                        {
                                                            allNormalTamperedEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + ",";
                                                        }
                                                        else
                                                        {
                                                            allNormalTamperedEvent += GetEventNameShortFormat((FenriNia.FenriNia.EventTypes)jjj) + (kkk + 1) + ",";
                                                        }
                                                        eventTamperedFound = true;
                                                    }
                                                }

                                                //Record the current highest event based on the priority.
                                                if ((eventTriggeredFound == true) && (GetEventPriorityIndex((FenriNia.FenriNia.EventTypes)jjj) < GetEventPriorityIndex(eventTypeTriggerDetected)))
                                                {
                                                    eventTypeTriggerDetected = (FenriNia.FenriNia.EventTypes)jjj;
                                                }

                                                if ((eventTamperedFound == true) && (GetEventPriorityIndex((FenriNia.FenriNia.EventTypes)jjj) < GetEventPriorityIndex(eventTypeTamperDetected)))
                                                {
                                                    eventTypeTamperDetected = (FenriNia.FenriNia.EventTypes)jjj;
                                                }
                                            }

                                            if (allNormalTriggeredEvent != "")
                                            {
                                                globalEventStatus = FenriNia.FenriNia.EventStatus.Triggered;
                                                globalEventType = eventTypeTriggerDetected;
                                                globalFlashingTriggeringEvent = allNormalTriggeredEvent.Substring(0, allNormalTriggeredEvent.Length - 1);
                                            }
                                            else if (allNormalTamperedEvent != "")
                                            {
                                                globalEventStatus = FenriNia.FenriNia.EventStatus.TamperingDeactivated;
                                                globalEventType = eventTypeTamperDetected;
                                                globalFlashingTriggeringEvent = allNormalTamperedEvent.Substring(0, allNormalTamperedEvent.Length - 1);
                                            }
                                            else
                                            {
                                                globalEventStatus = FenriNia.FenriNia.EventStatus.Normal;
                                            }
                                        }
                                            // These writes sit inside the needToUpdateEvent block.
                                            // A site added by a connection report alone keeps the
                                            // event fields its caller passed, and gets no event
                                            // icon.
                                            siteObj.globalEventStatus = globalEventStatus;
                                            siteObj.globalEventType = globalEventType;

                                        if (globalEventStatus == FenriNia.FenriNia.EventStatus.Normal)
                                        {
                                            if (siteObj.connectionState == ConnectionState.Connected)
                                            {
                                                item.ImageIndex = (int)GlobalEventStatusIcon.connected;
                                            }
                                            else if (siteObj.connectionState == ConnectionState.Connecting)
                                            {
                                                item.ImageIndex = (int)GlobalEventStatusIcon.connecting;
                                            }
                                        }
                                        else
                                        {
                                            switch (globalEventType)
                                            {
                                                case FenriNia.FenriNia.EventTypes.ArmDisarmTamper:
                                                case FenriNia.FenriNia.EventTypes.SecuritySwitchTamper:
                                                case FenriNia.FenriNia.EventTypes.SystemTamper:
                                                    if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.systemTamperEventTriggered;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.systemTamperEventTriggering;
                                                    }
                                                    break;
                                                case FenriNia.FenriNia.EventTypes.Alarm:
                                                    if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.alarmTriggered;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.alarmTriggering;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Tampered)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.alarmTampered;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.alarmTampering;
                                                    }
                                                    break;
                                                case FenriNia.FenriNia.EventTypes.Motion:
                                                    if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.motionTriggered;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.motionTriggering;
                                                    }
                                                    break;
                                                case FenriNia.FenriNia.EventTypes.VideoLoss:
                                                    if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.videoLossTriggered;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.videoLossTriggering;
                                                    }
                                                    break;
                                                case FenriNia.FenriNia.EventTypes.PowerFailure:
                                                    if (globalEventStatus == FenriNia.FenriNia.EventStatus.TamperingDeactivated)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.powerFailureTriggered;
                                                    }
                                                    else if (globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.powerFailureTriggering;
                                                    }
                                                    break;
                                                default:
                                                    if (siteObj.connectionState == ConnectionState.Connected)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.connected;
                                                    }
                                                    else if (siteObj.connectionState == ConnectionState.Connecting)
                                                    {
                                                        item.ImageIndex = (int)GlobalEventStatusIcon.connecting;
                                                    }
                                                    break;
                                            }
                                        }
                                    }

                                    // Subitems are added in column order (blank, name, time,
                                    // events). The update branch writes to SubItems[1..4] by index
                                    // and the comparer reads column 3, so this order must stay
                                    // fixed.
                                    item.SubItems.Add("");
                                    if (siteObj.connecionType == GlobalConnectionManager.UnitTypes.Dialback)
                                        item.SubItems.Add(LangTranslator.Translate("[Dialback] ") + siteObj.siteObj.Name);
                                    else
                                        item.SubItems.Add(siteObj.siteObj.Name);

                                    // For a site added by a Connecting report alone, ImageIndex is
                                    // still -1 here, so it becomes connecting (25). A later
                                    // Connected report turns it into connected (24).
                                    if (siteObj.needToUpdateConnection == true)
                                    {
                                        if ((item.ImageIndex == (int)GlobalEventStatusIcon.connecting) || (item.ImageIndex == -1))
                                        {
                                            if (siteObj.connectionState == ConnectionState.Connected)
                                            {
                                                item.ImageIndex = (int)GlobalEventStatusIcon.connected;
                                            }
                                            else if (siteObj.connectionState == ConnectionState.Connecting)
                                            {
                                                item.ImageIndex = (int)GlobalEventStatusIcon.connecting;
                                            }
                                        }
                                    }
                                    item.SubItems.Add(siteObj.updateDateTime.ToString(DATETIME_FORMAT, m_cultureInfo));
                                    item.SubItems.Add(globalFlashingTriggeringEvent);
                                    // The Tag holds the string siteID. All later matching converts
                                    // it with Convert.ToInt32.
                                    item.Tag = siteObj.siteID;

                                    if (siteObj.connecionType == GlobalConnectionManager.UnitTypes.Dialback)
                                        item.BackColor = System.Drawing.Color.Red;
                                    else
                                        item.BackColor = System.Drawing.SystemColors.Window;

                                    m_connectionListView.Items.Add(item);

                                    // Uses the same numeric test as the update branch. A site
                                    // chosen by SetSelectedSite before its row existed is selected
                                    // as soon as the row appears.
                                    if ((m_selectedSiteID != "") && (Convert.ToInt32(m_selectedSiteID) == Convert.ToInt32(siteObj.siteID)))
                                    {
                                        item.Selected = true;
                                    }
                                    else
                                    {
                                        item.Selected = false;
                                    }
                                }

                                // The flags are cleared and the copy is written back while the
                                // lock is still held, so a flag set by another thread between the
                                // read and this write is overwritten.
                                siteObj.needToUpdateConnection = false;
                                siteObj.needToUpdateEvent = false;
                                m_siteInfoList[i] = siteObj;
                            }
                        }
                        // Cleared only after every site has been processed. An update that sets it
                        // during the tick, while the lock is released, is lost if it lands before
                        // this line.
                        _isNeedToUpdateGUI = false;
                        // EndUpdate repaints the view once, with every change made since
                        // BeginUpdate.
                        m_connectionListView.EndUpdate();
                    }
                }
            }
            finally
            {
                // The lock is released before Start and the periodic sort, so Sort and the
                // comparer run without it.
                Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
            // Start is called again on a timer that is already running, which restarts the
            // interval count.
            mainThreadTimer.Start();
   
            // Post-increment: the test sees 0 to 40 before each increment, so the sort fires on
            // the tick that finds 40, and the counter then restarts at 0. It runs whether or not
            // this tick changed any row.
            if (m_sortAgainCounter++ >= 40)
            {
                m_sortAgainCounter = 0;
                m_connectionListView.Sort();
            }
        }

        /// <summary>
        /// Selects siteID if that site is present. If it is missing, the current selection is kept
        /// when that site still exists; otherwise the first site in the list is chosen. The row is
        /// only marked for repaint; the GUI tick applies the selection. isSelected is never read.
        /// </summary>
        public void SetSelectedSite(string siteID, bool isSelected = true)
        {
            try
            {
                Monitor.Enter(m_lockReadWriteSiteInfoList);
                {
                    bool siteIDIsFound = false;
                    // Numeric search for the requested site. With an empty list none of the loops
                    // run, and the call returns with no change and no event, whatever siteID
                    // holds.
                    for (int i = 0; i < m_siteInfoList.Count; ++i)
                    {
                        SiteInfo siteObj = m_siteInfoList[i];
                        if (Convert.ToInt32(siteID) == Convert.ToInt32(siteObj.siteID))
                        {
                            siteIDIsFound = true;
                            break;
                        }
                    }

                    // An empty or non-numeric siteID already throws in the search above, before
                    // this fallback can run.
                    if (siteIDIsFound == false)
                    {
                        //Select the site of the previous one if it disappeared now.
                        siteIDIsFound = false;
                        for (int i = 0; i < m_siteInfoList.Count; ++i)
                        {
                            SiteInfo siteObj = m_siteInfoList[i];
                            // When the previous selection still exists, siteID keeps the missing
                            // value. The final loop then finds no match, so the call changes
                            // nothing and raises no event.
                            if ((!string.IsNullOrEmpty(m_selectedSiteID)) && (Convert.ToInt32(m_selectedSiteID) == Convert.ToInt32(siteObj.siteID)))
                            {
                                siteIDIsFound = true;
                                break;
                            }
                        }
                        if (siteIDIsFound == false)
                        {
                            if (m_siteInfoList.Count > 0)
                            {
                                // Example: a request for "9" that is missing, with no current
                                // selection and records "3" and "5" in that order, selects "3" and
                                // raises the event with "3".
                                siteID = m_siteInfoList[0].siteID;
                            }
                        }
                    }

                    for (int i = 0; i < m_siteInfoList.Count; ++i)
                    {
                        SiteInfo siteObj = m_siteInfoList[i];
                        if (Convert.ToInt32(siteID) == Convert.ToInt32(siteObj.siteID))
                        {
                            // Reselecting the site that is already selected does nothing and
                            // raises no event.
                            if (m_selectedSiteID == siteID)
                            {
                                break;
                            }
                            // Only the new row is flagged. With _isNeedToUpdateGUI set, the next
                            // tick redraws that row with Selected true.
                            siteObj.needToUpdateConnection = true;
                            m_siteInfoList[i] = siteObj;

                            _isNeedToUpdateGUI = true;
                            m_selectedSiteID = siteID;
                            //Selected Site Changed
                            Monitor.Enter(m_lockReadWriteSiteInfoList);
                            try
                            {
                                if (this.OnSiteSelectedEvent != null)
                                {
                                    this.OnSiteSelectedEvent.Invoke(this, siteID);
                                }
                                break;
                            }
                            finally
                            {
                                Monitor.Exit(m_lockReadWriteSiteInfoList);
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
        }

        /// <summary>
        /// Volatile, so a write from a background updater is seen by the UI thread. Every write and
        /// read shown here also happens under the lock. It is set by updates and SetSelectedSite
        /// and cleared only by the GUI tick.
        /// </summary>
        private volatile bool _isNeedToUpdateGUI = false;
        /// <summary>
        /// Only replaces the event matrix of a site that is already tracked. Reports for unknown
        /// sites are ignored. The array is stored by reference, not copied.
        /// </summary>
        public void UpdateEventStatusThreadSafe(SiteInfo siteInfo)
        {
            bool lockTaken = false;
            // The ref overload sets lockTaken only once the lock is acquired, so the finally block
            // releases only a lock that was actually taken.
            try { Monitor.Enter(m_lockReadWriteSiteInfoList, ref lockTaken);
                {
                    for (int i = 0; i < m_siteInfoList.Count; ++i)
                    {
                        SiteInfo siteObj = m_siteInfoList[i];
                        // Only eventMatrix is taken from the argument; its status, type, time and
                        // connection fields are ignored. The GUI tick reads the matrix later, so
                        // any change the caller makes to those arrays before that tick is what
                        // gets drawn.
                        if (Convert.ToInt32(siteInfo.siteID) == Convert.ToInt32(siteObj.siteID))
                        {
                            siteObj.eventMatrix = siteInfo.eventMatrix;
                            siteObj.needToUpdateEvent = true;
                            m_siteInfoList[i] = siteObj;

                            _isNeedToUpdateGUI = true;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
        }

        /// <summary>
        /// Short labels used in the events column. Any type not listed here becomes "O".
        /// </summary>
        public string GetEventNameShortFormat(FenriNia.FenriNia.EventTypes eventType)
        {
            string retVal = "";
            // Labels mix letters and full words: Alarm is "A", Motion "M", VideoLoss "VL" and
            // ArmDisarmTamper "ADT", and the rest are spelled out. The GUI tick appends sensor
            // numbers, "(T)" or "T" to them.
            switch (eventType)
            {
                case FenriNia.FenriNia.EventTypes.Alarm:
                    retVal = "A";
                    break;

                case FenriNia.FenriNia.EventTypes.ArmDisarmTamper:
                    retVal = "ADT";
                    break;

                // HardDisk related event
                case FenriNia.FenriNia.EventTypes.HardDisk:
                    retVal = "HardDisk event";
                    break;

                // HardDisk related event
                case FenriNia.FenriNia.EventTypes.HardDiskExist:
                    retVal = "HardDisk available";
                    break;

                case FenriNia.FenriNia.EventTypes.Motion:
                    retVal = "M";
                    break;

                case FenriNia.FenriNia.EventTypes.PowerFailure:
                    retVal = "PowerFailure";
                    break;

                case FenriNia.FenriNia.EventTypes.SecuritySwitchTamper:
                    retVal = "SecuritySwitchTamper";
                    break;

                case FenriNia.FenriNia.EventTypes.SystemFailure:
                    retVal = "SystemFailure";
                    break;

                case FenriNia.FenriNia.EventTypes.SystemTamper:
                    retVal = "SystemTamper";
                    break;

                case FenriNia.FenriNia.EventTypes.VideoLoss:
                    retVal = "VL";
                    break;                

                case FenriNia.FenriNia.EventTypes.GuardExpired:
                    retVal = "GuardExpired";
                    break;

                case FenriNia.FenriNia.EventTypes.Restart:
                    retVal = "Restart";
                    break;

                case FenriNia.FenriNia.EventTypes.NetworkLoss:
                    retVal = "NetworkLoss";
                    break;

                // Schedule is one such type, so a triggered Schedule sensor at index 0 of a full
                // row shows as "O1".
                default:
                    retVal = "O";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Connecting adds a new site or increments the count of an existing one. Connected marks
        /// the site connected. Disconnected decrements the count and removes the site at zero.
        /// Other states are ignored.
        /// </summary>
        public void UpdateConnectionStatusThreadSafe(SiteInfo connectionInfo)
        {
            try
            {
                Monitor.Enter(m_lockReadWriteSiteInfoList);
                {
                    bool isFound = false;
                    // Connecting is the only report that can add a record. The count it raises is
                    // what later Disconnected reports count down.
                    if (connectionInfo.connectionState == ConnectionState.Connecting)
                    {
                        //Find the site object.
                        for (int i = 0; i < m_siteInfoList.Count; ++i)
                        {
                            SiteInfo siteObj = m_siteInfoList[i];
                            if (Convert.ToInt32(connectionInfo.siteID) == Convert.ToInt32(siteObj.siteID))
                            {
                                // A site that is already Connected stays Connected on a repeat
                                // Connecting report; only its count and time change.
                                if ((siteObj.connectionState == ConnectionState.Disconnecting) || (siteObj.connectionState == ConnectionState.Disconnected))
                                {
                                    siteObj.connectionState = ConnectionState.Connecting;
                                }
                                // m_netTotal moves by one for every Connecting report and for
                                // every Disconnected report that matches a site, summed over all
                                // instances.
                                m_netTotal++;
                                siteObj.updateDateTime = connectionInfo.updateDateTime;
                                // Example: a site reported Connecting twice has count 2. The first
                                // Disconnected report only lowers it to 1 and keeps the row, and
                                // the second removes it.
                                siteObj.connectionCount = siteObj.connectionCount + 1;
                                // For a site that is already in the list, _isNeedToUpdateGUI is
                                // not set here, so the row waits until some other update sets that
                                // flag.
                                siteObj.needToUpdateConnection = true;
                                m_siteInfoList[i] = siteObj;

                                isFound = true;
                                break;
                            }
                        }

                        // connectionInfo is a struct parameter, so these changes touch this
                        // method's copy, and that copy is what Add stores; the caller's value
                        // stays unchanged. A caller passing count 0 stores 1, along with any event
                        // fields the caller filled.
                        if (isFound == false)
                        {
                            m_netTotal++;
                            _isNeedToUpdateGUI = true;
                            connectionInfo.needToUpdateConnection = true;
                            connectionInfo.connectionCount = connectionInfo.connectionCount + 1;
                            m_siteInfoList.Add(connectionInfo);

                            // For a new site, OnSiteConnectingEvent is raised while the lock is
                            // still held, unlike the Connected and Disconnected events.
                            if (this.OnSiteConnectingEvent != null)
                            {
                                this.OnSiteConnectingEvent.Invoke(this, connectionInfo.siteID);
                            }
                        }
                    }
                    else if (connectionInfo.connectionState == ConnectionState.Connected)
                    {
                        //Find the site object.
                        int numOfCounts = 0;
                        // Counted before this site changes state. Zero means this is the first
                        // site to reach Connected, and it is then selected automatically.
                        for (int j = 0; j < m_siteInfoList.Count; ++j)
                        {
                            if (m_siteInfoList[j].connectionState == ConnectionState.Connected)
                            {
                                numOfCounts++;
                            }
                        }
                        for (int i = 0; i < m_siteInfoList.Count; ++i)
                        {

                            SiteInfo siteObj = m_siteInfoList[i];
                            if (Convert.ToInt32(connectionInfo.siteID) == Convert.ToInt32(siteObj.siteID))
                            {
                                isFound = true;
                                // Only the step from Connecting to Connected raises events. A
                                // repeat Connected report goes straight to the refresh below.
                                if (siteObj.connectionState == ConnectionState.Connecting)
                                {
                                    // The lock is released around each event so subscribers can
                                    // call back in. While it is released, siteObj and index i may
                                    // go out of date, so both are looked up again afterwards.
                                    Monitor.Exit(m_lockReadWriteSiteInfoList);
                                    try
                                    {
                                        if (this.OnSiteConnectedEvent != null)
                                        {
                                            this.OnSiteConnectedEvent.Invoke(this, siteObj.siteID);
                                        }
                                    }
                                    finally
                                    {
                                        Monitor.Enter(m_lockReadWriteSiteInfoList);
                                    }

                                    // This raises the event only. m_selectedSiteID changes only if
                                    // a handler goes on to call SetSelectedSite.
                                    if (numOfCounts == 0)
                                    {
                                        Monitor.Exit(m_lockReadWriteSiteInfoList);
                                        try
                                        {
                                            if (this.OnSiteSelectedEvent != null)
                                            {
                                                this.OnSiteSelectedEvent.Invoke(this, siteObj.siteID);
                                            }
                                        }
                                        finally
                                        {
                                            Monitor.Enter(m_lockReadWriteSiteInfoList);
                                        }
                                    }
                                    i = m_siteInfoList.FindIndex(s => Convert.ToInt32(s.siteID) == Convert.ToInt32(connectionInfo.siteID));
                                    if (i < 0)
                                    {
                                        // If the site was removed while the lock was free, nothing
                                        // is written. The loop ends with isFound already true, so
                                        // no error is logged.
                                        break;
                                    }
                                    siteObj = m_siteInfoList[i];
                                }

                                // Applied even when the site was not in the Connecting state, so a
                                // Connected report also refreshes the time.
                                siteObj.connectionState = ConnectionState.Connected;
                                siteObj.updateDateTime = connectionInfo.updateDateTime;
                                _isNeedToUpdateGUI = true;
                                siteObj.needToUpdateConnection = true;
                                m_siteInfoList[i] = siteObj;
                                break;
                            }
                        }

                        if (isFound == false)
                        {
                            // A Connected report for an unknown site changes nothing beyond this
                            // log line; it does not add the site.
                            MelveTix.AsyncLogWriter.logMessage(this, "[Error]: Cannot find the site to connect!");
                        }

                    }
                    else if (connectionInfo.connectionState == ConnectionState.Disconnected)
                    {
                        // This branch never changes connectionState. It lowers the count and
                        // refreshes the time, or removes the record when the count reaches zero.
                        bool isDisconnectedSiteFound = false;
                        //Find the site object.
                        for (int i = 0; i < m_siteInfoList.Count; ++i)
                        {
                            SiteInfo siteObj = m_siteInfoList[i];
                            if (Convert.ToInt32(connectionInfo.siteID) == Convert.ToInt32(siteObj.siteID))
                            {
                                isDisconnectedSiteFound = true;
                                m_netTotal--;
                                siteObj.connectionCount = siteObj.connectionCount - 1;
                                _isNeedToUpdateGUI = true;
                                // Removed only when the count reaches zero. A site reported
                                // Disconnected more times than it was reported Connecting goes
                                // below zero and is never removed.
                                if (siteObj.connectionCount == 0)
                                {
                                    // The site is removed while the lock is held, before the event
                                    // is raised, so a subscriber already sees the list without it.
                                    m_siteInfoList.RemoveAt(i);
                                    string siteID = siteObj.siteID;
                                    Monitor.Exit(m_lockReadWriteSiteInfoList);
                                    try
                                    {
                                        if (this.OnSiteDisconnectedEvent != null)
                                        {
                                            this.OnSiteDisconnectedEvent.Invoke(this, siteID);
                                        }
                                        // The break runs the finally first, which takes the lock
                                        // again for the outer finally to release. The loop ends
                                        // right after the removal, so the shifted indexes are
                                        // never used.
                                        break;
                                    }
                                    finally
                                    {
                                        Monitor.Enter(m_lockReadWriteSiteInfoList);
                                    }
                                }
                                else
                                {
                                    // The count is still above zero, so the row stays and is
                                    // redrawn with the new time.
                                    siteObj.needToUpdateConnection = true;
                                    siteObj.updateDateTime = connectionInfo.updateDateTime;
                                    m_siteInfoList[i] = siteObj;
                                    break;
                                }
                            }
                        }

                        if (isDisconnectedSiteFound == false)
                        {
                            // An unknown site leaves m_netTotal unchanged here, because the
                            // decrement happens only on a match.
                            MelveTix.AsyncLogWriter.logMessage(this, "[Error]: Cannot find the site to disconnect!");

                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
        }

        /// <summary>
        /// Smaller means more urgent. Types not listed, including MaxTxerEvent, return
        /// MaxTxerEvent as a sentinel that ranks below every listed type.
        /// </summary>
        public int GetEventPriorityIndex(FenriNia.FenriNia.EventTypes eventType)
        {
            int retVal = Convert.ToInt32(FenriNia.FenriNia.EventTypes.MaxTxerEvent);
            // Ranks run from 0 for ArmDisarmTamper to 13 for NetworkLoss. For example, VideoLoss
            // (4) outranks HardDisk (5), and PowerFailure (8) ranks below SystemTamper (7). The
            // sentinel is the numeric value of MaxTxerEvent, so it ranks last only while that
            // value is above 13.
            switch (eventType)
            {
                case FenriNia.FenriNia.EventTypes.ArmDisarmTamper:
                    retVal = 0;
                    break;
                case FenriNia.FenriNia.EventTypes.SecuritySwitchTamper:
                    retVal = 1;
                    break;
                case FenriNia.FenriNia.EventTypes.Alarm:
                    retVal = 2;
                    break;
                case FenriNia.FenriNia.EventTypes.Motion:
                    retVal = 3;
                    break;
                case FenriNia.FenriNia.EventTypes.VideoLoss:
                    retVal = 4;
                    break;
                case FenriNia.FenriNia.EventTypes.HardDisk:
                    retVal = 5;
                    break;
                case FenriNia.FenriNia.EventTypes.SystemFailure:
                    retVal = 6;
                    break;
                case FenriNia.FenriNia.EventTypes.SystemTamper:
                    retVal = 7;
                    break;
                case FenriNia.FenriNia.EventTypes.PowerFailure:
                    retVal = 8;
                    break;
                case FenriNia.FenriNia.EventTypes.Restart:
                    retVal = 9;
                    break;
                case FenriNia.FenriNia.EventTypes.Schedule:
                    retVal = 10;
                    break;
                case FenriNia.FenriNia.EventTypes.HardDiskExist:
                    retVal = 11;
                    break;
                case FenriNia.FenriNia.EventTypes.GuardExpired:
                    retVal = 12;
                    break;
                case FenriNia.FenriNia.EventTypes.NetworkLoss:
                    retVal = 13;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Get the number of the site on the grid.
        /// </summary>
        /// <returns></returns>
        public int GetNumOfSiteIsConnected()
        {
            int retVal = 0;
            bool lockTaken = false;
            try { Monitor.Enter(m_lockReadWriteSiteInfoList, ref lockTaken);
                // Counts every tracked record, so sites still Connecting are counted along with
                // Connected ones.
                retVal = m_siteInfoList.Count;
            }
            finally { if (lockTaken) Monitor.Exit(m_lockReadWriteSiteInfoList); }
            return retVal;
        }

        /// <summary>
        /// Get the number of the site of a specified event type.
        /// </summary>
        /// <returns></returns>
        public int GetNumOfSiteWithEventType(GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes globalEventType)
        {
            int retVal = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(m_lockReadWriteSiteInfoList, ref lockTaken);
                for (int i = 0; i < m_siteInfoList.Count; ++i)
                {
                    SiteInfo siteObj = m_siteInfoList[i];
                    // Uses the type and status stored by the last GUI tick, so an event reported
                    // since then is not counted yet. Any status other than Normal counts, Tampered
                    // and TamperingDeactivated included. Because other indicator types map to
                    // Alarm, asking for one of them counts Alarm sites.
                    if ((siteObj.globalEventType == ConvertGlobalEventTypeToEventTypes(globalEventType))
                        && (siteObj.globalEventStatus != FenriNia.FenriNia.EventStatus.Normal))
                    {
                        retVal++;
                    }
                }
            }
            finally { if (lockTaken) Monitor.Exit(m_lockReadWriteSiteInfoList); }
            return retVal;
        }

        /// <summary>
        /// Only Alarm and Motion map directly. Every other indicator type falls back to Alarm.
        /// </summary>
        public FenriNia.FenriNia.EventTypes ConvertGlobalEventTypeToEventTypes(GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes globalEventType)
        {
            switch (globalEventType)
            {
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.Alarm:
                    return FenriNia.FenriNia.EventTypes.Alarm;
                case GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes.Motion:
                    return FenriNia.FenriNia.EventTypes.Motion;
                default:
                    return FenriNia.FenriNia.EventTypes.Alarm;
            }
        }

        /// <summary>
        /// Select the first site with a triggered event of the specified type.
        /// </summary>
        public void SetSelectedSiteToASpecifiedEvent(GlobalEventIndicatorCtrl.GlobalEventIndicatorCtrl.GlobalEventTypes globalEventType)
        {
            // Selects the first site in list order whose top event matches and is in an active
            // status. If none matches, siteID stays "" and no row is selected unless some row has
            // an empty tag. Earlier selections are not cleared.
            try
            {
                Monitor.Enter(m_lockReadWriteSiteInfoList);
                string siteID = "";
                for (int i = 0; i < m_siteInfoList.Count; ++i)
                {
                    SiteInfo siteObj = m_siteInfoList[i];
                    // Uses the same mapping as the count query, so an indicator type other than
                    // Alarm or Motion searches for Alarm sites.
                    if (siteObj.globalEventType == ConvertGlobalEventTypeToEventTypes(globalEventType))
                    {
                        // Tampered and TamperingDeactivated sites are not picked here, even though
                        // the count query counts them.
                        if ((siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToPrintAndSMS)
                            || (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.TriggeredFaulty)
                            || (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.Triggered)
                            || (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToPrint)
                            || (siteObj.globalEventStatus == FenriNia.FenriNia.EventStatus.NeedToSMS))
                        {
                            siteID = siteObj.siteID;
                            break;
                        }
                    }
                }

                // The row is found by exact tag text. The tag holds the same siteID string as the
                // record, so this agrees with the numeric match. The method touches the ListView,
                // so it belongs on the UI thread.
                for (int i = 0; i < m_connectionListView.Items.Count; ++i)
                {
                    if ((Convert.ToString(m_connectionListView.Items[i].Tag)) == siteID)
                    {
                        // Selected is set on the view only, and m_selectedSiteID is left
                        // unchanged. The next GUI redraw of this row sets Selected from
                        // m_selectedSiteID again.
                        m_connectionListView.Items[i].Selected = true;

                        string selectedSiteIDString = Convert.ToString(m_connectionListView.Items[i].Tag);
                        //Selected Site Changed
                        Monitor.Enter(m_lockReadWriteSiteInfoList);
                        try
                        {
                            if (this.OnSiteSelectedEvent != null)
                            {
                                this.OnSiteSelectedEvent.Invoke(this, selectedSiteIDString);
                            }
                            break;
                        }
                        finally
                        {
                            Monitor.Exit(m_lockReadWriteSiteInfoList);
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockReadWriteSiteInfoList);
            }
        }
    }
}
