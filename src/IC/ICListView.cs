/*
 * Displays one list row per site that an Info Client reports. It lights, blinks and sorts each row
 * by alarm state and marks the site the local user is attached to. Reports can arrive on any
 * thread and are marshalled onto the UI thread, then added, updated or removed by siteID. Every
 * row is kept in step with a cached copy of the report in m_txerConn and, where it applies, with
 * an entry in m_currentHash. Two one-second timers drive the display: one blinks red rows and the
 * other re-sorts, recounts and raises the triggering event. Menu clicks are passed on as events,
 * and every visible text can be run through a translation table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using GarraRex.DebugTools;

namespace IC
{
    public partial class ICListView : UserControl
    {
        /// <summary>
        /// Text markers for a row's Tag; new rows are tagged NORMAL.
        /// </summary>
        private const string TRIGGERED = "TRIGGERED";
        private const string TRIGGERING = "TRIGGERING";
        private const string NORMAL = "NORMAL";

        // Light enum
        public const int GREEN_LIGHT = 1;
        /// <summary>
        /// Light values are also image indices into LightImageList and keys into the sorter's
        /// orderIndex table, so they must stay within 0 to 4 and match the image order. RED_LIGHT
        /// (0) and LIGHTRED_LIGHT (4) are the two blink frames of one alarm state.
        /// </summary>
        public const int RED_LIGHT = 0;
        public const int YELLOW_LIGHT = 2;
        public const int LIGHTRED_LIGHT = 4;
        public const int NO_LIGHT = 3;

        private VVInfoClient m_ic; // The Site List View connects to a particular Info Client. 

        /// <summary>
        /// Raised after every connection report has been applied and the list sorted, handing
        /// subscribers the list view itself together with the report.
        /// </summary>
        public delegate void PrintSitesEvent(object sender, ListView siteListView, TxerBroadcastConnObj txconnobj);
        public event PrintSitesEvent OnPrintSitesEvent;
        /// <summary>
        /// True while only the Light, Current and Site columns are shown and the detail panel is
        /// visible; switchMode flips it and the column resize handler reads it.
        /// </summary>
        public bool m_simple;

        #region Search

        /// <summary>
        /// Set by checkEvent when a site newly gains triggered events, and cleared by
        /// updateEventStatusTimer_Tick once it has raised OnEventTriggeringEvent(true). A new alarm
        /// is therefore announced once, not on every tick.
        /// </summary>
        bool m_hasEventTriggering;

        #endregion

        #region Properties

        /// <summary>
        /// siteID of the site whose details fill the bottom panel. UpdateSitePanel sets it and
        /// RemoveItem clears it, and the disconnect and right-click logic use it to find that
        /// site's operators.
        /// </summary>
        private string m_selectedSiteID;
        public string SelectedSiteID
        {
            get
            {
                return m_selectedSiteID;
            }
            set
            {
                m_selectedSiteID = value;
            }
        }

        private string m_currentSiteID;
        public string CurrentSiteID
        {
            get
            {
                return m_currentSiteID;
            }
            set
            {
                m_currentSiteID = value;
            }
        }

        /// <summary>
        /// Recorded when Disconnect is chosen: true if the selected site's light was red or yellow
        /// at that moment. Read back through GetHasEventInTheDisconnectedSite.
        /// </summary>
        private bool m_hasEventInSelectedDisconnectedSite;

        /// <summary>
        /// Latest report for each listed site, kept in the order the sites were added. The list
        /// view is sorted, so row positions and positions in this list differ and lookups always go
        /// by siteID.
        /// </summary>
        List<TxerBroadcastConnObj> m_txerConn;
        /// <summary>
        /// siteIDs to which the local user is currently attached. Only the keys are used (each
        /// value is 1). The right-click menu, the disconnect rule and the lock event consult it.
        /// </summary>
        Hashtable m_currentHash;

        public int ItemsCount
        {
            get
            {
                return sitelistView.Items.Count;
            }
        }

        /// <summary>
        /// Next blink frame that timer1 writes into red rows; it alternates between RED_LIGHT and
        /// LIGHTRED_LIGHT and starts at 0.
        /// </summary>
        private int color;

        /// <summary>
        /// Orders rows by light priority, then by the Center Date Time column, newest first.
        /// </summary>
        private ListViewItemComparer siteListViewSorter;
        
        #endregion
        #region Events

        /// <summary>
        /// Carries the lock menu item's checked state to OnLockCheck subscribers.
        /// </summary>
        public class CheckEventArgs : EventArgs
        {
            public bool check;
            public CheckEventArgs(bool check)
            {
                this.check = check;
            }
        }

        /// <summary>
        /// The context menu items only forward their clicks through these events; the host decides
        /// what Connect, Put On Hold, Disconnect and View Site actually do.
        /// </summary>
        public delegate void ClickEvent(object sender, EventArgs e);
        [Browsable(true)]
        public event ClickEvent OnConnectButtonClick;
        [Browsable(true)]
        public event ClickEvent OnPutOnHoldButtonClick;
        [Browsable(true)]
        public event ClickEvent OnDisconnectButtonClick;
        [Browsable(true)]
        public event ClickEvent OnViewSiteButtonClick;
        public delegate void DoubleClickEvent(object sender, MouseEventArgs e);
        [Browsable(true)]
        public event DoubleClickEvent OnItemDoubleClick;
        public delegate void CheckEvent(object sender, CheckEventArgs e);
        [Browsable(true)]
        public event CheckEvent OnLockCheck;

        /// <summary>
        /// Raised with true once when a new alarm is detected, and with false on every timer tick
        /// when no row shows an alarm light.
        /// </summary>
        public delegate void EventTriggeringEvent(object sender, bool triggering);
        [Browsable(true)]
        public event EventTriggeringEvent OnEventTriggeringEvent;

        /// <summary>
        /// Raised on each update of a site the local user is attached to, with true when that site
        /// reports TxerLock.Lock.
        /// </summary>
        public delegate void LocalMachineLockedEvent(object sender, bool isLocked);
        [Browsable(true)]
        public event LocalMachineLockedEvent OnLocalMachineLockedEvent;
        #endregion

        /// <summary>
        /// The class constructor.
        /// </summary>
        public ICListView()
        {
            // The designer builds the controls, with updateEventStatusTimer already enabled; the
            // constructor then starts the blink timer and builds the columns.
            InitializeComponent();
            m_selectedSiteID = string.Empty;
            m_txerConn = new List<TxerBroadcastConnObj>();

            timer1.Start();
            m_currentHash = new Hashtable();
            //Initalize the columns of the Site List View.
            sitelistView.Columns.Add("Light", "", 20);
            // The columns are added with keys so switchMode can reach them by name. The widths
            // match simple mode, which is why m_simple starts as true. Row items must carry
            // exactly one subitem per column, seven in all.
            sitelistView.Columns.Add("Current", "", 30);
            sitelistView.Columns.Add("Site", "Site", 150);
            sitelistView.Columns.Add("Operators", "Operators", 0);
            sitelistView.Columns.Add("Operation", "Operation", 0);
            sitelistView.Columns.Add("CenterDateTime", "Center Date Time", 0);
            sitelistView.Columns.Add("Events", "Events", 0);
            m_simple = true;
            // Suppress the resizing of the columns of the Site List View.
            sitelistView.ColumnWidthChanging += new ColumnWidthChangingEventHandler(sitelistView_ColumnWidthChanging);
            
            m_currentSiteID = string.Empty;

            // Sorting is by column 5, the Center Date Time text, within each light group.
            siteListViewSorter = new ListViewItemComparer(5);
            // Omit if sort is to be off by default.
            sitelistView.ListViewItemSorter = siteListViewSorter;
        }

        /// <summary>
        /// Does nothing when the requested mode is already active, so repeated resize events cost
        /// nothing.
        /// </summary>
        public void switchMode(bool simple){
            // Switch Simple Mode to Complex Mode and vice versa.
            if (m_simple != simple)
            {
                m_simple = simple;
                if (simple)
                {
                    sitelistView.Columns["Light"].Width = 20;
                    sitelistView.Columns["Current"].Width = 30;
                    sitelistView.Columns["Site"].Width = 150;
                    sitelistView.Columns["Operators"].Width = 0;
                    sitelistView.Columns["Operation"].Width = 0;
                    sitelistView.Columns["CenterDateTime"].Width = 0;
                    sitelistView.Columns["Events"].Width = 0;
                    // Integer arithmetic gives 10000 * 85 / 10000 = 85, so the detail row becomes
                    // 85 pixels high.
                    tableLayoutPanel1.RowStyles[1].Height = 10000 * 85 / 10000;
                    ClearSitePanel();
                    siteDetailsPanel.Show();
                }
                else
                {
                    sitelistView.Columns["Light"].Width = 20;
                    sitelistView.Columns["Current"].Width = 30;
                    sitelistView.Columns["Site"].Width = 150;
                    sitelistView.Columns["Operators"].Width = 150;
                    sitelistView.Columns["Operation"].Width = 150;
                    sitelistView.Columns["CenterDateTime"].Width = 150;
                    sitelistView.Columns["Events"].Width = 150;
                    // A zero-height row together with Hide() collapses the detail panel, leaving
                    // the whole control to the list.
                    tableLayoutPanel1.RowStyles[1].Height = 0;
                    siteDetailsPanel.Hide();
                }
            }
        }

        /// <summary> 
        /// The interface function which switches the Site List View to the simple mode.
        /// </summary>
        public void SimpleMode()
        {
            // Indices 5, 4 and 3 are the CenterDateTime, Operation and Operators columns; Events
            // and the m_simple flag are left untouched.
            sitelistView.Columns[5].Width = 0;
            sitelistView.Columns[4].Width = 0;
            sitelistView.Columns[3].Width = 0;
        }

        /// <summary> 
        /// The interface function which switches the Site List View to the complex mode.
        /// </summary>
        public void ComplexMode()
        {
            sitelistView.Columns[5].Width = 100;
            sitelistView.Columns[4].Width = 100;
            sitelistView.Columns[3].Width = 100;
        }

        // Suppress the resizing of the columns of the Site List View.
        private void sitelistView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // In simple mode any user drag of a column edge is cancelled and the old width is
            // kept. In complex mode columns can be resized freely.
            if (m_simple)
            {
                e.Cancel = true;
                e.NewWidth = sitelistView.Columns[e.ColumnIndex].Width;

            }
        }

        /// <summary> 
        /// The interface function to set the Info Client to which the Site List View connects to.
        /// This also subscribes to the connection report and refresh events of the Info Client.
        /// </summary>
        public void SetIC(ref VVInfoClient vvic)
        {
            // The Info Client's events can fire off the UI thread; the handlers below go through
            // Invoke before touching the list.
            m_ic = vvic;
            m_ic.OnTxerConnectionReportedEvent += new VVInfoClient.TxerConnectionReportedEvent(m_ic_OnTxerConnectionReportedEvent);
            m_ic.OnTxerRefreshEvent += new VVInfoClient.TxerRefreshEvent(m_ic_OnTxerRefreshEvent);
        }

        void m_ic_OnTxerRefreshEvent(object sender)
        {
            // On a refresh every row and cached report is dropped, and the client is then asked
            // for its current connections.
            ClearListView();
            this.m_ic.GetCurrentTxerConnections();
        }

        /// <summary>
        /// Routes each report by whether its siteID already has a row. An unknown site is added
        /// only when it is live: not disconnected, in error or timed out, and not put on hold or
        /// disconnected by the user. A known site whose connection went down, in error or timed out
        /// is removed; any other report updates it.
        /// </summary>
        void m_ic_OnTxerConnectionReportedEvent(object sender, TxerBroadcastConnObj txconnobj)
        {
            bool isfound = false;
            for (short i = 0; i < sitelistView.Items.Count; i++)
            {
                ListViewItem item = sitelistView.Items[i];
                if (item.Name.Equals(txconnobj.siteID))
                {
                    isfound = true;
                    break;
                }
            }
            if (!isfound)
            {
                if ( txconnobj.status != Convert.ToInt32(TxerConnectionState.Disconnected)
                  && txconnobj.status != Convert.ToInt32(TxerConnectionState.Error)
                  && txconnobj.status != Convert.ToInt32(TxerConnectionState.Timeout)
                  && txconnobj.userstatus != UserConnectionState.PutOnHold
                  && txconnobj.userstatus != UserConnectionState.Disconnected)
                {
                    AddItem(txconnobj);
                }
                    
            }
            else
            {
                if (txconnobj.status == Convert.ToInt32(TxerConnectionState.Disconnected) 
                    || txconnobj.status == Convert.ToInt32(TxerConnectionState.Error)
                    || txconnobj.status == Convert.ToInt32(TxerConnectionState.Timeout))
                {
                    RemoveItem(txconnobj);
                }
                else
                {
                    UpdateItem(txconnobj);
                }
            }
            // Sorting is marshalled to the UI thread so rows added or changed by this report move
            // to their priority position.
            if (sitelistView.InvokeRequired)
                this.Invoke(new MethodInvoker(sitelistView.Sort));
            else
                sitelistView.Sort();

            if (OnPrintSitesEvent != null)
                OnPrintSitesEvent(this,sitelistView,txconnobj);
        }

        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        public void SetCurrent(string site_id)
        {
        }

        public void NoCurrent(string site_id)
        {

        }

        /// <summary>
        /// Lets the host enable or disable the View Site Details menu entry.
        /// </summary>
        public void SetViewSiteDetailEnabled(bool enabled)
        {
            this.viewSiteDetailsToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Builds the Events column text: the distinct event types whose status counts as
        /// triggered, joined with ", ". It can also flag a new alarm. The light_index argument is
        /// assigned only locally and does not reach the caller. When the events text is empty or
        /// "null", the result is "".
        /// </summary>
        private string checkEvent(TxerBroadcastConnObj txconnobj, int light_index, bool newChecking)
        {
            light_index = -1;
            string retstr = string.Empty;
            {
                // Requires events to be non-null; checkstr treats both "" and the literal "null"
                // as empty.
                if (!checkstr(txconnobj.events).Equals(""))
                {
                    // Separators are normalised first, so "A, B" and "A,B" both split into two
                    // entries.
                    txconnobj.events = txconnobj.events.Replace(", ", ",");
                    string[] allevents = txconnobj.events.Split(',');
                    bool isTriggered = false;
                    bool isTriggering = false;
                    // Both groups of statuses are treated the same way. Because operators belongs
                    // to the whole connection, all events of one report land in the same branch,
                    // and at most one of isTriggered and isTriggering ends true.
                    foreach (string event_status_string in allevents)
                    {
                        GarraRex.Objects.RXEventObj ev = new GarraRex.Objects.RXEventObj();
                        ev.readFromString(event_status_string);
                        if (ev.status == FenriNia.FenriNia.EventStatus.TRIGGERED
                            || ev.status == FenriNia.FenriNia.EventStatus.VIDEOSENT
                            || ev.status == FenriNia.FenriNia.EventStatus.AUDIOSENT
                            || ev.status == FenriNia.FenriNia.EventStatus.MEDICALALARM)
                        {
                            // An alarm with no operator attached counts as triggered (red); one
                            // that an operator already handles counts as triggering (green).
                            if (txconnobj.operators.Equals(string.Empty))
                            {
                                isTriggered = true;
                            }
                            else
                            {
                                isTriggering = true;
                            }
                            // Each event type is listed once: with two events of type A and one of
                            // type B, retstr becomes "A, B, ".
                            if (retstr.IndexOf(ev.eventType + ", ") < 0)
                            {
                                retstr += ev.eventType + ", ";
                            }
                        }
                        else if (ev.status == FenriNia.FenriNia.EventStatus.TRIGGERING
                            || ev.status == FenriNia.FenriNia.EventStatus.TRIGGERRED
                            || ev.status == FenriNia.FenriNia.EventStatus.MEDICALTRIGGERING
                            || ev.status == FenriNia.FenriNia.EventStatus.PanicAlarmTriggered
                            )
                        {
                            if (txconnobj.operators.Equals(string.Empty))
                            {
                                isTriggered = true;
                            }
                            else
                            {
                                isTriggering = true;
                            }
                            if (retstr.IndexOf(ev.eventType + ", ") < 0)
                            {
                                retstr += ev.eventType + ", ";
                            }
                        }
                    }
                    // When the caller has judged the light change to be a new alarm,
                    // m_hasEventTriggering is set for the status timer to announce.
                    if (isTriggered)
                    {
                        if (newChecking)
                        {
                            m_hasEventTriggering = true;
                        }
                        // RED
                        light_index = RED_LIGHT;
                        // Trims the trailing ", ", so "A, B, " becomes "A, B". At least one type
                        // was appended on this path, so the length is at least 2.
                        retstr = retstr.Substring(0, retstr.Length - 2);
                    }
                    else if (isTriggering)
                    {
                        if (newChecking)
                        {
                            m_hasEventTriggering = true;
                        }
                        // GREEN
                        light_index = GREEN_LIGHT;
                        retstr = retstr.Substring(0, retstr.Length - 2);
                    }
                    else
                    {
                        // Events were present but none had a triggered status, so the column is
                        // cleared.
                        light_index = NO_LIGHT;
                        retstr = "";
                    }
                }
            }
            return retstr;
        }

        /// <summary>
        /// Forwards the triggering state to the host, if anyone is listening.
        /// </summary>
        private void EventTriggeringCallback(bool triggering)
        {
            if (OnEventTriggeringEvent != null)
                OnEventTriggeringEvent(this, triggering);
        }

        /// <summary>
        /// Maintains the "&gt;&gt;" mark in the Current column (subitem 1) and the m_currentHash
        /// entry for the site of this report. It then makes sure at most the given row shows
        /// "&gt;&gt;", and only on rows whose Operators column is not empty.
        /// </summary>
        private void SetArrow(TxerBroadcastConnObj txconnobj, ListViewItem item)
        {
            if (txconnobj.userstatus == UserConnectionState.NotDefined)
            {
                // With an undefined user status, userID may list several users joined by '+'. The
                // site counts as current if any part equals this client's user ID, e.g. "u1+u2"
                // matches u2.
                string[] plusoperators = txconnobj.userID.Split("+".ToCharArray());
                bool isContained = false;
                for (short i = 0; i < plusoperators.Length; i++)
                {
                    if (plusoperators[i].Equals(m_ic.GetUserID()))
                    {
                        isContained = true;
                    }
                }
                if (isContained)
                {
                    if (!m_currentHash.Contains(txconnobj.siteID))
                    {
                        m_currentHash.Add(txconnobj.siteID, 1);
                    }
                    item.SubItems[1].Text = ">>";
                }
                else
                {
                    if (m_currentHash.Contains(txconnobj.siteID))
                    {
                        m_currentHash.Remove(txconnobj.siteID);
                    }
                    item.SubItems[1].Text = "";
                }
            }
            else if ( txconnobj.userstatus == UserConnectionState.Connected )
            {
                // A Connected or PutOnHold report changes the mark only when userID is exactly
                // this client's user ID. Reports about other users leave this row's mark as it is.
                if (txconnobj.userID.Equals(m_ic.GetUserID()))
                {
                    item.SubItems[1].Text = ">>";
                    if (!m_currentHash.Contains(txconnobj.siteID))
                    {
                        m_currentHash.Add(txconnobj.siteID, 1);
                    }
                }
            }
            else if (txconnobj.userstatus == UserConnectionState.PutOnHold)
            {
                if (txconnobj.userID.Equals(m_ic.GetUserID()))
                {
                    item.SubItems[1].Text = "";
                    m_currentHash.Remove(txconnobj.siteID);
                }
            }
            else
            {
                DebugLog.WriteLine(this, "No status");
            }
            
            // If another row still shows ">>" besides this one, every other mark is cleared and
            // this row keeps its own. These cleanup passes change only the text, not
            // m_currentHash.
            int selectedarrow = 0;
            for (int i = 0; i < sitelistView.Items.Count; i++)
            {
                if (sitelistView.Items[i].SubItems[1].Text == ">>")
                {
                    selectedarrow++;
                }
            }
            if (selectedarrow > 1)
            {
                for (int i = 0; i < sitelistView.Items.Count; i++)
                {
                    if (sitelistView.Items[i].SubItems[1].Text == ">>" && sitelistView.Items[i] != item)
                    {
                        sitelistView.Items[i].SubItems[1].Text = "";
                    }
                }
            }
            
            //Clear the superfluous arrow
            for (int i = 0; i < sitelistView.Items.Count; i++)
            {
                // A row with no operators cannot be current, so its arrow is dropped even if the
                // steps above set it.
                if (sitelistView.Items[i].SubItems[1].Text == ">>" && sitelistView.Items[i].SubItems[3].Text == "")
                {
                    sitelistView.Items[i].SubItems[1].Text = "";
                }
            }

        }

        /// <summary>
        /// Maps the literal text "null" and the empty string to ""; any other input is returned as
        /// is.
        /// </summary>
        private string checkstr(string input)
        {
            if (input.Equals("null") || input.Equals(""))
                return "";
            
            return input;
        }
        #region Handler
        // handler of resizing of the site list view
        private void ICListView_SizeChanged(object sender, EventArgs e)
        {
            // Widths above 450 pixels switch to complex mode; 450 or less returns to simple mode.
            // For example, 451 is complex and 450 is simple.
            if (this.Size.Width > 450)
                switchMode(false);
            else
                switchMode(true);
            
        }

        /// <summary>
        /// The selection is changed only when it differs from ind. An index at or past the item
        /// count clears the selection and selects nothing.
        /// </summary>
        public void SetSelectedIndex(int ind)
        {
            if (sitelistView.SelectedIndices != null)
                if (sitelistView.SelectedIndices.Count == 0 || sitelistView.SelectedIndices[0] != ind)
                {
                    sitelistView.SelectedIndices.Clear();
                    if (ind < this.ItemsCount)
                    {
                        sitelistView.SelectedIndices.Add(ind);
                    }
                }
        }

        // Add an item to the site list view
        private delegate void AddItemCallback(TxerBroadcastConnObj txconnobj);
        private void AddItem(TxerBroadcastConnObj txconnobj)
        {
            // Called from report handlers that may run on a worker thread; the call re-enters
            // itself on the UI thread through Invoke.
            if (sitelistView.InvokeRequired)
            {
                AddItemCallback d = new AddItemCallback(AddItem);
                this.Invoke(d, new object[] { txconnobj });
            }
            else
            {
                // A second check for duplicates, made on the UI thread, so a site that already has
                // a row is updated instead of being added twice.
                bool isfound = false;
                for (short i = 0; i < sitelistView.Items.Count; i++)
                {
                    ListViewItem item = sitelistView.Items[i];
                    if (item.Name.Equals(txconnobj.siteID))
                    {
                        isfound = true;
                    }
                }
                if (!isfound)
                {
                    // Name holds the siteID, which every lookup in this control matches on. Text
                    // is the Light column and stays empty because the light is shown as an image.
                    ListViewItem item = new ListViewItem();
                    item.Name = txconnobj.siteID;
                    item.Text = "";
                    item.Tag = NORMAL;
                    // Six subitems plus the item's own text fill the seven columns: Current, Site,
                    // Operators, Operation, CenterDateTime and Events.
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    // The row is filled before it is added to the list. m_txerConn gets the report
                    // so the cache and the rows stay in step.
                    PrintItem(txconnobj, item);
                    sitelistView.Items.Add(item);
                    m_txerConn.Add(txconnobj);
                }
                else
                {
                    UpdateItem(txconnobj);
                }
            }
        }

        // Update an item in the site list view
        private delegate void UpdateItemCallback(TxerBroadcastConnObj txconnobj);
        private void UpdateItem(TxerBroadcastConnObj txconnobj)
        {
            // Marshalled to the UI thread the same way as AddItem.
            if (sitelistView.InvokeRequired)
            {
                UpdateItemCallback d = new UpdateItemCallback(UpdateItem);
                this.Invoke(d, new object[] { txconnobj });
            }
            else
            {
                // Replaces the cached report for the site. If that site is the one shown in the
                // detail panel, the panel is refreshed from its position in m_txerConn.
                for (short i = 0; i < m_txerConn.Count; i++)
                {
                    if (m_txerConn[i].siteID == txconnobj.siteID)
                    {
                        m_txerConn[i] = txconnobj;
                        if (m_selectedSiteID.Equals(txconnobj.siteID))
                        {
                            UpdateSitePanel(i);
                        }
                        break;
                    }
                }
                for (short i = 0; i < sitelistView.Items.Count; i++)
                {
                    ListViewItem item = sitelistView.Items[i];
                    if (item.Name.Equals(txconnobj.siteID))
                    {
                        PrintItem(txconnobj, item);

                        // Only sites the local user is attached to raise the lock event, telling
                        // the host whether its own site is locked.
                        if (m_currentHash.ContainsKey(txconnobj.siteID))
                        {
                            if (txconnobj.txerlock == TxerLock.Lock)
                            {
                                if (this.OnLocalMachineLockedEvent != null)
                                    OnLocalMachineLockedEvent(this, true);
                            }
                            else
                            {
                                if (this.OnLocalMachineLockedEvent != null)
                                    OnLocalMachineLockedEvent(this, false);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a report into a row. It decides whether the light change is a new alarm, builds
        /// the Events text, and redraws the row only when a shown value or the light differs. It
        /// then updates the Current arrow.
        /// </summary>
        private void PrintItem(TxerBroadcastConnObj txconnobj, ListViewItem item)
        {
            // The report's light value becomes the row's ImageIndex directly, so it must be a
            // valid image index.
            int new_light_index = (int)txconnobj.light;
            bool newChecking = false;
            // Check the light and the alarms
            if (item.ImageIndex != new_light_index)
            {
                // A new alarm is assumed only when the light changes to red or LightStatus.Yellow.
                // Moves between green, yellow, red and the blink frame are excluded, so the flag
                // ends true for a row whose previous image was none of those, such as NO_LIGHT (3)
                // or a new row's unset index (-1).
                if ((int)txconnobj.light == RED_LIGHT
                    || txconnobj.light == LightStatus.Yellow)
                {
                    if (item.ImageIndex == YELLOW_LIGHT && (int)txconnobj.light == RED_LIGHT)
                        newChecking = false;           // no new alarms, bypass in checkEvent()
                    else if (item.ImageIndex == YELLOW_LIGHT && txconnobj.light == LightStatus.Green)
                        newChecking = false;           // no new alarms, bypass in checkEvent()
                    else if (item.ImageIndex == RED_LIGHT && txconnobj.light == LightStatus.Yellow)
                        newChecking = false;           // no new alarms, bypass in checkEvent()
                    else if (item.ImageIndex == RED_LIGHT && txconnobj.light == LightStatus.Green)
                        newChecking = false;           // no new alarms, bypass in checkEvent()
                    else if (item.ImageIndex == GREEN_LIGHT && txconnobj.light == LightStatus.Yellow)
                        newChecking = false;           // no new alarms, bypass in checkEvent()
                    else if (item.ImageIndex == GREEN_LIGHT && (int)txconnobj.light == RED_LIGHT)
                        newChecking = false;           // no new alarms, bypass in checkEvent()
                    else if (item.ImageIndex == LIGHTRED_LIGHT && (int)txconnobj.light == RED_LIGHT)
                        newChecking = false;           // blinking red, bypass in checkEvent()
                    else if (item.ImageIndex == LIGHTRED_LIGHT && txconnobj.light == LightStatus.Yellow)
                        newChecking = false;           // blinking red, bypass in checkEvent()
                    else
                        newChecking = true;            // all other case have new alarms
                }
            }
            // new_light_index is passed by value; checkEvent does not change it here.
            string sites = checkEvent(txconnobj, new_light_index, newChecking);

            // The row is redrawn if any column text or the light differs from what the report
            // would show.
            if (!item.SubItems[2].Text.Equals(checkstr(txconnobj.siteName))
                 || !item.SubItems[3].Text.Equals(txconnobj.operators)
                 || !item.SubItems[4].Text.Equals(checkstr(txconnobj.operation))
                 || !item.SubItems[5].Text.Equals(checkstr(txconnobj.centerDateTime.ToString()))
                 || !item.SubItems[6].Text.Equals(sites)
                 || item.ImageIndex != new_light_index)
            {
                // BeginUpdate and EndUpdate bracket the changes so the row repaints once.
                sitelistView.BeginUpdate();
                if (txconnobj.txerlock == TxerLock.Lock)
                {
                    // A locked site shows " (Locked)" after its name, e.g. "Site A (Locked)".
                    item.SubItems[2].Text = checkstr(txconnobj.siteName + " (Locked)");
                }
                else
                {
                    item.SubItems[2].Text = checkstr(txconnobj.siteName);
                }

                // An empty operation means the connection is still being set up; the name gets "
                // (Connecting...)" and the row is drawn in MidnightBlue until an operation
                // arrives.
                if (txconnobj.operation == "")
                {
                    item.SubItems[2].Text += " (Connecting...)";
                    item.ForeColor = Color.MidnightBlue;
                }
                else
                {
                    item.ForeColor = Color.Black;
                }
                item.SubItems[3].Text = txconnobj.operators;
                item.SubItems[4].Text = checkstr(txconnobj.operation);
                item.SubItems[5].Text = checkstr(txconnobj.centerDateTime.ToString("yyyy/MM/dd HH:mm:ss", m_cultureInfo));
                item.SubItems[6].Text = sites;
                // A negative light index would leave the previous image in place.
                if (new_light_index >= 0)
                    item.ImageIndex = new_light_index;

                // SetArrow reads the Operators column, so it runs after subitem 3 has been
                // written.
                SetArrow(txconnobj, item);
                sitelistView.EndUpdate();
            }
        }

        // Remove an item from the site list view
        private delegate void RemoveItemCallback(TxerBroadcastConnObj txconnobj);
        private void RemoveItem(TxerBroadcastConnObj txconnobj)
        {

            
            // Marshalled to the UI thread the same way as AddItem.
            if (sitelistView.InvokeRequired)
            {
                RemoveItemCallback d = new RemoveItemCallback(RemoveItem);
                this.Invoke(d, new object[] { txconnobj });
            }
            else
            {
                // The cached report, the row and the current-site entry are all removed, keeping
                // the three stores in step.
                for (short i = 0; i < m_txerConn.Count; i++)
                {
                    if (m_txerConn[i].siteID == txconnobj.siteID)
                    {
                        m_txerConn.RemoveAt(i);
                        break;
                    }
                }
                
                sitelistView.BeginUpdate();
                for (short i = 0; i < sitelistView.Items.Count; i++)
                {
                    ListViewItem item = sitelistView.Items[i];
                    if (item.Name.Equals(txconnobj.siteID))
                    {
                        sitelistView.Items.RemoveAt(i);
                    }
                }
                
                if (m_currentHash.ContainsKey(txconnobj.siteID))
                {
                    m_currentHash.Remove(txconnobj.siteID);
                }
                // The selection and the detail panel are reset whichever site was removed.
                m_selectedSiteID = string.Empty;
                ClearSitePanel();
                sitelistView.EndUpdate();
            }
        }

        /// <summary>
        /// Empties the rows, the detail panel, the cached reports and the current-site set
        /// together. It does not marshal, so it must be called on the UI thread.
        /// </summary>
        public void ClearListView()
        {
                sitelistView.BeginUpdate();
                sitelistView.Items.Clear();
                sitelistView.EndUpdate();
                ClearSitePanel();
                m_txerConn.Clear();
                m_currentHash.Clear();
        }

        // Update the detail panel at the bottom of the Site List View
        private void UpdateSitePanel(short selectedind)
        {
            // selectedind indexes m_txerConn, not the list view. An index past the end only clears
            // the selection ID and leaves the labels as they were.
            if (m_txerConn.Count > selectedind)
            {
                m_selectedSiteID = m_txerConn[selectedind].siteID;
                SiteNameLBL.Text = m_txerConn[selectedind].siteName;
                OperatorsLBL.Text = m_txerConn[selectedind].operators;
                OperationLBL.Text = m_txerConn[selectedind].operation;
                DateTimeLBL.Text = m_txerConn[selectedind].centerDateTime.ToString("yyyy/MM/dd HH:mm:ss", m_cultureInfo);
                // newChecking is false here, so refreshing the panel never marks a new alarm.
                int new_light_index = 0;
                string sites = checkEvent(m_txerConn[selectedind], new_light_index, false);
                AlarmLBL.Text = sites;
            }
            else
            {
                m_selectedSiteID = "";
            }
        }

        // Clear the detail panel when no site is selected.
        private void ClearSitePanel()
        {
            // Only the texts are cleared; m_selectedSiteID is reset by the callers that need it.
            SiteNameLBL.Text = "";
            OperatorsLBL.Text = "";
            OperationLBL.Text = "";
            DateTimeLBL.Text = "";
            AlarmLBL.Text = "";
        }

        /// <summary>
        /// The sender passed on is the menu item, not this control.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnConnectButtonClick != null)
                OnConnectButtonClick(sender, e);
            
        }

        private void putOnHoldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnPutOnHoldButtonClick != null)
                OnPutOnHoldButtonClick(sender, e);
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the selected site appears more than once in the cache, the last match wins.
            string operators = string.Empty;
            m_hasEventInSelectedDisconnectedSite = false;
            for (short i = 0; i < m_txerConn.Count; i++)
            {
                if (m_txerConn[i].siteID.Equals(m_selectedSiteID))
                {
                    operators = m_txerConn[i].operators;
                    // Records whether the site had an active alarm at disconnect time, for the
                    // host to read back after handling the event.
                    m_hasEventInSelectedDisconnectedSite = (int)m_txerConn[i].light == RED_LIGHT || m_txerConn[i].light == LightStatus.Yellow;
                }
            }
            // Disconnect is forwarded only for a site with no operators or one the local user is
            // attached to; a site held by another operator is left alone.
            if (operators == string.Empty || m_currentHash.ContainsKey(m_selectedSiteID))
            {
                if (OnDisconnectButtonClick != null)
                    OnDisconnectButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Returns the value recorded at the last Disconnect click; it is false until the first
        /// one.
        /// </summary>
        public bool GetHasEventInTheDisconnectedSite()
        {
            return this.m_hasEventInSelectedDisconnectedSite;
        }
        private void viewSiteDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnViewSiteButtonClick != null)
                OnViewSiteButtonClick(sender, e);
        }

        private void lockSiteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click is raised, so the event carries the new
            // state: true means the user asked to lock.
            CheckEventArgs e1 = new CheckEventArgs(this.lockSiteToolStripMenuItem.Checked);
            if (OnLockCheck != null)
                OnLockCheck(this, e1);
        }

        /// <summary>
        /// The child handlers below call these overrides so that hovering over the list or the
        /// detail panel raises this control's own MouseHover and MouseLeave.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            
            base.OnMouseLeave(e);
        }
        private void sitelistView_MouseDown(object sender, MouseEventArgs e){
        }
        /// <summary>
        /// Forwarded only when a double-click subscriber exists; the host reads the selection
        /// itself.
        /// </summary>
        private void sitelistView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (sitelistView.SelectedIndices != null && OnItemDoubleClick!=null)
                OnItemDoubleClick(sender, e);
        }
        private void sitelistView_MouseHover(object sender, EventArgs e)
        {
            
            OnMouseHover(e);
        }
        private void sitelistView_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }
        private void sitelistView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item;
            // A click reported at (0,0) takes the first selected row instead of hit-testing, which
            // requires a row to be selected.
            if (e.X == 0 && e.Y == 0)
            {
                item = this.sitelistView.SelectedItems[0];
            }
            else
            {
                item = this.sitelistView.GetItemAt(e.X, e.Y);
            }
            
            if (item != null)
            {
                // Find the site in the site library to get properties
                short selectedind = -1;
                // The row's Name is matched to the cached report, and its index is used for the
                // panel and the menu state.
                for (short i = 0; i < m_txerConn.Count; i++)
                {
                    if (m_txerConn[i].siteID == item.Name)
                    {
                        selectedind = i;
                        break;
                    }
                }
                // A row without a cached report is logged and the click is ignored.
                if (selectedind < 0)
                {
                    DebugLog.WriteLine(this, "Cannot find index from m_txerConn");
                    return;
                }
                // Update information panel at the bottom
                if (sitelistView.SelectedIndices != null && sitelistView.SelectedIndices.Count > 0)
                {
                    // The panel is refreshed only when the list has a selection; UpdateSitePanel
                    // also sets m_selectedSiteID, which the operator lookup below relies on.
                    UpdateSitePanel(selectedind);
                }
                if (e.Button == MouseButtons.Right)
                {
                    // Right-click
                    this.Pulldownmenu.Items["disconnectToolStripMenuItem"].Enabled = false;
                    // Finds the operators of the selected site to decide which actions make sense.
                    string operators = string.Empty;
                    for (short i = 0; i < m_txerConn.Count; i++)
                    {
                        if (m_txerConn[i].siteID.Equals(m_selectedSiteID))
                        {
                            operators = m_txerConn[i].operators;
                        }
                    }
                    // With no operators, Connect is on and Put On Hold is off. In every branch a
                    // locked site shows "Unlock Site", checked, with Disconnect disabled; an
                    // unlocked site shows "Lock Site", unchecked, with Disconnect enabled.
                    if (operators == string.Empty)
                    {
                        this.Pulldownmenu.Items["putOnHoldToolStripMenuItem"].Enabled = false;
                        this.Pulldownmenu.Items["connectToolStripMenuItem"].Enabled = true;
                        if (m_txerConn[selectedind].txerlock == TxerLock.Lock)
                        {
                            this.lockSiteToolStripMenuItem.Text = "&Unlock Site";
                            this.lockSiteToolStripMenuItem.Checked = true;
                            this.disconnectToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            this.lockSiteToolStripMenuItem.Text = "&Lock Site";
                            this.lockSiteToolStripMenuItem.Checked = false;
                            this.disconnectToolStripMenuItem.Enabled = true;
                        }
                    }
                    else
                    {
                        // Operators are present and the local user is one of them, so Put On Hold
                        // is offered and Connect is not.
                        if (m_currentHash.ContainsKey(m_txerConn[selectedind].siteID))
                        {
                            this.Pulldownmenu.Items["putOnHoldToolStripMenuItem"].Enabled = true;
                            this.Pulldownmenu.Items["connectToolStripMenuItem"].Enabled = false;
                            if (m_txerConn[selectedind].txerlock == TxerLock.Lock)
                            {
                                this.lockSiteToolStripMenuItem.Text = "&Unlock Site";
                                this.lockSiteToolStripMenuItem.Checked = true;
                                this.disconnectToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                this.lockSiteToolStripMenuItem.Text = "&Lock Site";
                                this.lockSiteToolStripMenuItem.Checked = false;
                                this.disconnectToolStripMenuItem.Enabled = true;
                            }
                        }
                        else
                        {
                            // Operators are present but the local user is not attached, so Connect
                            // is offered and Put On Hold is not.
                            this.Pulldownmenu.Items["connectToolStripMenuItem"].Enabled = true;
                            this.Pulldownmenu.Items["putOnHoldToolStripMenuItem"].Enabled = false;
                            if (m_txerConn[selectedind].txerlock == TxerLock.Lock)
                            {
                                this.lockSiteToolStripMenuItem.Text = "&Unlock Site";
                                this.lockSiteToolStripMenuItem.Checked = true;
                                this.disconnectToolStripMenuItem.Enabled = false;
                            }
                            else
                            {
                                this.lockSiteToolStripMenuItem.Text = "&Lock Site";
                                this.lockSiteToolStripMenuItem.Checked = false;
                                this.disconnectToolStripMenuItem.Enabled = true;
                            }
                        }
                    }
                    // The menu opens at the pointer; the Enter key path moves the pointer onto the
                    // row first.
                    this.Pulldownmenu.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Forwards panel mouse leave and hover to this control's own events.
        /// </summary>
        private void siteDetailsPanel_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }
        private void siteDetailsPanel_MouseHover(object sender, EventArgs e)
        {
            OnMouseHover(e);
        }
        #endregion


        /// <summary>
        /// Every second the red rows are set to the current blink frame, and the frame is then
        /// flipped between RED_LIGHT and LIGHTRED_LIGHT. Red rows therefore alternate between the
        /// two images, while other lights are left alone.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int j;
            for (j = 0; j < this.sitelistView.Items.Count; j++)
            {
                int iconi = sitelistView.Items[j].ImageIndex;
                if (iconi == RED_LIGHT || iconi == LIGHTRED_LIGHT)
                    sitelistView.Items[j].ImageIndex = color;
            }
            if (color==RED_LIGHT)
                color = LIGHTRED_LIGHT;
            else
                color = RED_LIGHT;
        }

        private void updateEventStatusTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the handler runs and restarted at the end, so a slow tick
            // cannot overlap the next.
            updateEventStatusTimer.Stop();
            bool hasEvent = false;
            // A yellow, red or blinking-red row means at least one site has an alarm.
            for (short i = 0; i < sitelistView.Items.Count; i++)
            {
                int lighti = sitelistView.Items[i].ImageIndex;
                if (lighti == YELLOW_LIGHT || lighti == RED_LIGHT || lighti == LIGHTRED_LIGHT)
                {
                    hasEvent = true;
                    break;
                }
            }
            // Re-sorting every tick keeps rows in order while the blink timer swaps images between
            // 0 and 4, which share the same priority.
            sitelistView.Sort();
            // Plural only from two sites up, so an empty list shows "(0 site)".
            if (sitelistView.Items.Count >= 2)
            {
                siteCountLbl.Text = "(" + sitelistView.Items.Count.ToString() + " sites)";
            }
            else
            {
                siteCountLbl.Text = "(" + sitelistView.Items.Count.ToString() + " site)";
            }
            // A new alarm is announced once, and only if checkEvent flagged it. Without any alarm
            // row, false is raised on every tick.
            if (hasEvent)
            {
                if (m_hasEventTriggering)
                {
                    EventTriggeringCallback(true);
                    m_hasEventTriggering = false;
                }
            }
            else
            {
                EventTriggeringCallback(false);
            }
            updateEventStatusTimer.Start();
        }

        private void hintBtn_Click(object sender, EventArgs e)
        {
            // Toggles the connection tip picture in the detail panel.
            pictureBox1.Visible = !pictureBox1.Visible;
        }

        private void sitelistView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys are ignored when no row is selected.
            if (sitelistView.SelectedItems.Count < 1)
                return;
            if (e.KeyChar == '\r')
            {
                ListViewItem item = sitelistView.SelectedItems[0];
                // Enter moves the pointer to the middle of the selected row so the context menu
                // opens over it.
                Cursor.Position = this.PointToScreen(new Point(item.Position.X + item.Bounds.Width / 2, item.Position.Y + item.Bounds.Height / 2));
                // The keyboard path is turned into a simulated right-click at the row's bounds,
                // which reuses the click handler's lookup and menu logic.
                MouseEventArgs me = new MouseEventArgs(MouseButtons.Right, 1, item.Bounds.X, item.Bounds.Y, 0);
                sitelistView_MouseClick(this, me);
            }
        }

        #region Translation

        #region Member Variables

        /// <summary>
        /// Maps original texts to translated texts; an empty table turns translation off.
        /// </summary>
        private Hashtable m_translationTable = new Hashtable();

        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces the table reference; translation happens only when Translate() is called
        /// afterwards.
        /// </summary>
        public void SetTranslationTable( Hashtable translationTable )
        {
            m_translationTable = translationTable;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the table entry for text, converted to a string, or text itself when there is no
        /// entry.
        /// </summary>
        private String Translate(string text)
        {
	        if ( m_translationTable.Count == 0 )
	        {
		        return text;
	        }
	
	        String s = text;
	        if ( m_translationTable.ContainsKey(text) )
	        {
		        s = Convert.ToString(m_translationTable[text]);
	        }

	        return s;
        }

        #endregion 

        #region Handlers

        /// <summary>
        /// Translates this control's own text and then walks all child controls.
        /// </summary>
        public void Translate()
        {
            this.Text = Translate(this.Text);
	        TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Translates a menu item and its drop-down children. Each child's text is translated here
        /// and then the child is passed through the recursion, which applies Translate to it once
        /// more.
        /// </summary>
        private void TranslateMenuStrip(ToolStripItem toolStripItem)
        {
            toolStripItem.Text = Translate(toolStripItem.Text);

            // Translate children drop down items if any
            if ( toolStripItem is  ToolStripMenuItem )
            {
                ToolStripMenuItem item = (ToolStripMenuItem) toolStripItem;
                for( int i=0; i < item.DropDownItems.Count; i++)
                {
                    item.DropDownItems[i].Text = Translate(item.DropDownItems[i].Text);

                    if ( item.DropDownItems[i] != null )
                    {
                        TranslateMenuStrip(item.DropDownItems[i]);
                    }
                }
            }
            else if (toolStripItem is ToolStripDropDownButton)
            {
                ToolStripDropDownButton item = (ToolStripDropDownButton)toolStripItem;
                for (int i = 0; i < item.DropDownItems.Count; i++)
                {
                    item.DropDownItems[i].Text = Translate(item.DropDownItems[i].Text);

                    if (item.DropDownItems[i] != null)
                    {
                        TranslateMenuStrip(item.DropDownItems[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Translates every top-level item of the given context menu; null is ignored.
        /// </summary>
        public void TranslateContextMenuStrip(ContextMenuStrip control)
        {
            if ( control != null )
            {
                ContextMenuStrip menuStrip = control as ContextMenuStrip;
                foreach (ToolStripItem item in menuStrip.Items)
                {
                    TranslateMenuStrip(item);
                }
            }
        }
        
        /// <summary>
        /// Translates the context menu and then every control in the collection. Strips and list
        /// views are handled by kind, and any other control is entered recursively. The context
        /// menu is handled again at each level of recursion.
        /// </summary>
        public void TranslateAllControls(Control.ControlCollection controls)
        {
            // Any exception ends translation of the rest of this collection without a report.
            try
            {
                TranslateContextMenuStrip(this.Pulldownmenu);
                foreach (Control c in controls)
                {
                    c.Text = Translate(c.Text);

                    if (c is MenuStrip)
                    {
                        MenuStrip menuStrip = c as MenuStrip;
                        foreach (ToolStripItem item in menuStrip.Items)
                        {
                            TranslateMenuStrip(item);
                        }
                    }
                    else if (c is ToolStrip)
                    {
                        ToolStrip toolStrip = c as ToolStrip;
                        toolStrip.Text = Translate(toolStrip.Text);

                        foreach (ToolStripItem item in toolStrip.Items)
                        {
                            TranslateMenuStrip(item);
                        }
                    }
                    else if (c is StatusStrip)
                    {
                        StatusStrip statusStrip = c as StatusStrip;
                        statusStrip.Text = Translate(statusStrip.Text);

                        foreach (ToolStripStatusLabel item in statusStrip.Items)
                        {
                            item.Text = Translate(item.Text);
                        }
                    }
                    else if (c is ListView)
                    {
                        ListView listView = c as ListView;
                        foreach (ColumnHeader item in listView.Columns)
                        {
                            // For a list view only the column headers are translated, not the row
                            // texts.
                            item.Text = Translate(item.Text);
                        }
                    }
                    else
                    {
                        TranslateAllControls(c.Controls);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #endregion

        #region private class ListViewItemComparer

        /// <summary>
        /// Sorts rows by the priority of their light, then by the date in the chosen column with
        /// the newest first. If the dates cannot be parsed, it falls back to plain string order.
        /// </summary>
        class ListViewItemComparer : IComparer
        {
            private int col;
            /// <summary>
            /// Indexed by ImageIndex: red (0) and blinking red (4) rank 0, yellow (2) ranks 1,
            /// green (1) ranks 2 and no light (3) ranks 3. The order is therefore alarms, warnings,
            /// handled, idle. Any ImageIndex outside 0 to 4 cannot be looked up.
            /// </summary>
            private int[] orderIndex = new int[] { 0, 2, 1, 3, 0 };
            public ListViewItemComparer()
            {
                col = 0;
            }
            public ListViewItemComparer(int column)
            {
                col = column;
            }
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                // Rows are compared by light priority first; only equal priorities fall through to
                // the date column.
                int orderx = orderIndex[((ListViewItem)x).ImageIndex];
                int ordery = orderIndex[((ListViewItem)y).ImageIndex];

                if (orderx < ordery)
                {
                    returnVal = -1;
                }
                else if (orderx > ordery)
                {
                    returnVal = 1;
                }
                else
                {
                    try
                    {
                        DateTime x1 = DateTime.Parse(((ListViewItem)x).SubItems[col].Text);
                        DateTime y1 = DateTime.Parse(((ListViewItem)y).SubItems[col].Text);
                        // The arguments are swapped so later dates sort first, e.g. 2 p.m. before
                        // 1 p.m.
                        returnVal = DateTime.Compare(y1, x1);
                    }
                    catch
                    {
                        // If either text fails to parse as a date, both are compared as strings in
                        // ascending order instead.
                        String x1 = ((ListViewItem)x).SubItems[col].Text.ToString();
                        String y1 = ((ListViewItem)y).SubItems[col].Text.ToString();
                        returnVal = String.Compare(x1, y1);
                    }
                }

                return returnVal;
            }
        }

        #endregion

    }
}
