/*
 * Keeps a live status view of the recorders listed by the info client: one background thread per
 * recorder polls it about every 20 s through its own NXRSettingsManager and queues the results to
 * the UI thread with BeginInvoke. The first GetAllNXR list builds the tree nodes, hidden unit
 * panels and threads. Later lists, fetched after insert, update or delete acks, are merged:
 * threads start for new IDs, and the threads of removed IDs are joined. Per-recorder state lives
 * in dictionaries keyed by the numeric ID. Start must run before polling begins, and CloseForm
 * stops the threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IC;
using CommonClass;
using GarraRex.Objects;
using MelveTix;
using System.Threading;

namespace VV.Recording
{
    /// <summary>
    /// The form holds one hidden NXRStatusMonitorUnit per recorder inside nxrMonitorUnitPanel and
    /// one checkable tree node per recorder whose Tag holds the ID string. Both are found again by
    /// that ID, converted to an int with Convert.ToInt32.
    /// </summary>
    public class NXRStatusMonitorForm : Form
    {
        /// <summary>
        /// Seconds between polls of one recorder.
        /// </summary>
        private const int REFERSH_TIME = 20;

        /// <summary>
        /// Matches the signature of m_ic_OnNXRReceivedEvent, so GetAllNXR can hand the list
        /// straight to the receive handler. A null array is accepted there and means no recorders.
        /// </summary>
        public delegate void NXRReceiveDel(object sender, NXR[] nxrs);
        public delegate void NXRSiteRecordingError(object sender, bool isError, NXRStatusMonitorUnit.NXRStatusMonitorStatus status);
        /// <summary>
        /// Both help events only forward the unit's nxrID, with this form as the sender in place of
        /// the unit.
        /// </summary>
        public delegate void SystemErrorHelpClickEvent(object sender, string nxrID);
        public delegate void SiteErrorHelpClickEvent(object sender, string nxrID);

        /// <summary>
        /// isError is true when some unit reports a new error; the current global status is passed
        /// with it.
        /// </summary>
        public event NXRSiteRecordingError OnNXRRecordingError;
        public event SystemErrorHelpClickEvent OnSystemErrorHelpClickEvent;
        public event SiteErrorHelpClickEvent OnSiteErrorHelpClickEvent;

        /// <summary>
        /// The current recorder list, null until the first list arrives. Poll threads scan it under
        /// m_lockNXRObj to pick up the latest settings, and the receive handler replaces it with
        /// the merged array.
        /// </summary>
        private NXR[] m_nxrObjs;
        private SiteTreeViewManager m_siteTreeViewManager;
        private VVInfoClient m_ic;
        /// <summary>
        /// The state is init until the first list arrives, then update, where each new list is
        /// merged.
        /// </summary>
        private State m_state;
        /// <summary>
        /// False by default, so a user close becomes a hide. SetFormCloseFlag is the only place
        /// that changes it.
        /// </summary>
        private bool m_isClosingForm;
        private SlinkManager m_slinkManager;
        private NXRReceiveDel m_nxrRecvDel;
        /// <summary>
        /// This is the last global status. SetGlobalStatus redraws only when it changes, and the
        /// flashing timer reads it.
        /// </summary>
        private NXRStatusMonitorUnit.NXRStatusMonitorStatus m_lastStatus;
        /// <summary>
        /// This flag flips on every timer tick to alternate the error colours.
        /// </summary>
        private bool m_flashingStatus;

        // AutoEvents
        private Dictionary<int, AutoResetEvent> m_autoResetEvent = new Dictionary<int, AutoResetEvent>();

        // thread list
        private Dictionary<int, bool> m_isThreadEnable = new Dictionary<int, bool>();
        /// <summary>
        /// Per-recorder monitoring on/off, keyed by the numeric ID and saved to the registry.
        /// </summary>
        private Dictionary<int, bool> m_enabledMonitorUnitList = new Dictionary<int, bool>();
        /// <summary>
        /// One poll thread per recorder ID. CloseForm sets an entry to null after stopping its
        /// thread.
        /// </summary>
        private Dictionary<int, System.Threading.Thread> updateThread = new Dictionary<int, System.Threading.Thread>();
        /// <summary>
        /// The last status of each recorder, from which the banner picks the worst.
        /// </summary>
        private Dictionary<int, NXRStatusMonitorUnit.NXRStatusMonitorStatus> m_errorSatus = new Dictionary<int, NXRStatusMonitorUnit.NXRStatusMonitorStatus>();
        /// <summary>
        /// none is only the default value. The constructor moves straight to init, and the first
        /// received list moves it to update, where it stays.
        /// </summary>
        private enum State
        {
            none = 0,
            init,
            update
        }

        /// <summary>
        /// m_lockNXRSiteRecordingData is taken around the merge's per-ID dictionary writes and the
        /// thread's queued unit updates. m_lockEnabledList is taken while the saved enable list
        /// loads and while enable-all turns every recorder on.
        /// </summary>
        private readonly object m_lockNXRSiteRecordingErrorStatus = new object();
        private readonly object m_lockNXRSiteRecordingData = new object();
        private readonly object m_lockEnabledList = new object();

        /// <summary>
        /// -1 means no unit has been shown yet.
        /// </summary>
        private int m_prevSelectedNXRID = -1;
        /// <summary>
        /// The managers are kept both in a list, in the order threads registered them, and in a
        /// dictionary keyed by recorder ID. Both are changed together under a lock on the
        /// dictionary.
        /// </summary>
        private List<NXRSettingsManager> m_nxrSettingsManagerList = new List<NXRSettingsManager>();
        private Dictionary<int, NXRSettingsManager> m_nxrSettingsManagerDic = new Dictionary<int, NXRSettingsManager>();
        private readonly object m_lockNXRObj = new object();
        /// <summary>
        /// Guards only the swap of the banner image in SetGlobalStatus.
        /// </summary>
        private readonly object m_lockImage = new object();
        /// <summary>
        /// The four info-client events are subscribed here. Insert, delete and update acks each
        /// refetch the whole list, which comes back through m_ic_OnNXRReceivedEvent.
        /// </summary>
        public NXRStatusMonitorForm( NXR[] nxrObjs, SiteTreeViewManager siteTreeViewManager, VVInfoClient ic, SlinkManager slinkManager)
        {
            // Must run first, because nxrTreeView and the other designer controls used below are
            // created there.
            InitializeComponent();
            m_ic = ic;
            m_slinkManager = slinkManager;
            m_siteTreeViewManager = siteTreeViewManager;
            m_ic.OnNXRReceivedEvent += new VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnNXRInsertEvent += new VVInfoClient.NXRInsertEvent(m_ic_OnNXRInsertEvent);
            m_ic.OnNXRDeletedAck += new VVInfoClient.NXRDeletedAck(m_ic_OnNXRDeletedAck);
            m_ic.OnNXRUpdatedAck += new VVInfoClient.NXRUpdatedAck(m_ic_OnNXRUpdatedAck);
            // One delegate instance is kept so the same callback is passed to every GetAllNXR
            // call.
            m_nxrRecvDel = new NXRReceiveDel(m_ic_OnNXRReceivedEvent);
            // init makes the next received list build every unit, node and thread from scratch
            // instead of merging.
            m_state = State.init;

            // The sorter decides node order each time Sort is called after a node is added or
            // removed.
            nxrTreeView.TreeViewNodeSorter = new SiteTreeViewManager.NodeSorter();
            // BeginInvoke needs a window handle, and the receive handler ends in
            // UpdateErrorStatus, which calls BeginInvoke. The first fetch therefore waits for
            // HandleCreated instead of running in the constructor.
            this.HandleCreated += new EventHandler(NXRStatusMonitorForm_HandleCreated);

            // Translation runs after InitializeComponent so the designer texts exist to be
            // translated.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
        /// <summary>
        /// Each of the three acks refetches the whole list instead of applying the single change.
        /// The merge then works out what was inserted, changed or deleted.
        /// </summary>
        private void m_ic_OnNXRUpdatedAck(object sender)
        {
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        private void m_ic_OnNXRDeletedAck(object sender)
        {
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        private void m_ic_OnNXRInsertEvent(object sender, string newID, string nxr_name)
        {
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        private void NXRStatusMonitorForm_HandleCreated(object sender, EventArgs e)
        {
            // Unsubscribing first keeps a recreated handle from starting a second full fetch. Only
            // the first list may take the init path; later lists go through the merge.
            HandleCreated -= new EventHandler(NXRStatusMonitorForm_HandleCreated);
            m_ic.GetAllNXR(m_nxrRecvDel);
        }

        /// <summary>
        /// Until this is called or the form is shown, no handle exists, HandleCreated does not fire
        /// and no recorder is fetched or polled.
        /// </summary>
        public void Start()
        {
            // This forces the handle into existence without showing the form, which raises
            // HandleCreated and starts the first fetch. Monitoring therefore runs while the form
            // is hidden.
            this.CreateHandle();
        }
        /// <summary>
        /// Called when a nxr object is received
        /// </summary>
        private void m_ic_OnNXRReceivedEvent(object sender, NXR[] nxrs)
        {
            // Any exception in the receive path, including a failed merge or thread start, is
            // logged in the catch below and does not reach the info client.
            try
            {
                // m_lockNXRObj is held while the first list is stored and the units are built, and
                // it is retaken after the merge.
                Monitor.Enter(m_lockNXRObj);
                try
                {
                    NXR[] nxrObjList = null;
                    if (nxrs != null)
                    {
                        // Array.Clone copies only the array; the NXR objects stay shared with the
                        // caller.
                        nxrObjList = (NXR[])nxrs.Clone();
                    }
                    // The first list builds all units, nodes and threads in one go, and every
                    // later list is merged. A null first list builds nothing but still moves the
                    // state to update.
                    if (m_state == State.init)
                    {
                        m_nxrObjs = nxrObjList;
                        InitializeStatusUnits(m_nxrObjs, m_siteTreeViewManager);
                        m_state = State.update;
                    }
                    else if (m_state == State.update)
                    {
                        // The lock is released for the merge because the merge joins the poll
                        // thread of a removed recorder, and that thread takes m_lockNXRObj at the
                        // top of each enabled pass, so holding it here would leave both waiting.
                        // The finally takes it again so the outer Exit stays paired.
                        Monitor.Exit(m_lockNXRObj);
                        try
                        {
                            // The merged array holds the new object for each changed ID, the old
                            // object for each unchanged ID, and the new IDs. Removed IDs are gone
                            // from it.
                            m_nxrObjs = IntegradeToNewNXRUnitList(nxrObjList, m_nxrObjs);
                        }
                        finally
                        {
                            Monitor.Enter(m_lockNXRObj);
                        }
                        if (m_nxrObjs != null)
                        {
                            bool lockTaken = false;
                            try
                            {
                                // Held while updateThread is read and extended. The merge takes
                                // the same lock when it removes a thread entry.
                                Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken);
                                for (int i = 0; i < m_nxrObjs.Length; i++)
                                {
                                    // Convert.ToInt32 throws FormatException for a non-numeric ID,
                                    // which ends in the catch of this handler.
                                    int id = Convert.ToInt32(m_nxrObjs[i].ID);
                                    // Only IDs without a thread get one. The merge has already
                                    // created the event, the enable flag and the status entries
                                    // for new IDs, and the thread reads them on its first pass.
                                    if (!updateThread.ContainsKey(id))
                                    {
                                        // The element is copied into a local because the lambda
                                        // would otherwise capture the shared loop variable i and
                                        // read whatever value it holds when the thread runs.
                                        NXR nxrObjnew = m_nxrObjs[i];

                                        // Unlike the initial build, this thread receives the
                                        // shared object instead of a clone. On each enabled pass
                                        // it swaps that for a deep clone of the matching entry in
                                        // m_nxrObjs.
                                        updateThread.Add(id, new Thread(() => InitializeOneStatusUnit(nxrObjnew)));
                                        // The name uses the loop index, so it labels the thread
                                        // for debugging and need not match the recorder ID.
                                        updateThread[id].Name = "nxr unit update thread " + i.ToString();

                                        // A freshly created thread is not alive yet, so Start runs
                                        // for every thread created in this loop.
                                        if (!updateThread[Convert.ToInt32(m_nxrObjs[i].ID)].IsAlive)
                                        {
                                            updateThread[Convert.ToInt32(m_nxrObjs[i].ID)].Start();
                                        }

                                    }
                                }
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(m_lockNXRSiteRecordingData);
                                }
                            }
                        }
                    }
                }
 
                  
                finally
                {
                    Monitor.Exit(m_lockNXRObj);
                }
                // This runs after the locks taken above are released, so the OnNXRRecordingError
                // raised inside it starts without m_lockNXRObj held by this handler.
                UpdateErrorStatus();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// This merges the received list into the current one and returns the combined array.
        /// Changed recorders are pushed to their units, removed ones are stopped and deleted, and
        /// new ones get their per-ID state.
        /// </summary>
        private NXR[] IntegradeToNewNXRUnitList(NXR[] newList, NXR[] oldList)
        {
            // Starts as a map of the old list by ID. Entries are overwritten for changed
            // recorders, removed for deleted ones and added for new ones, and its values become
            // the result.
            Dictionary<int, NXR> m_NXRDic = new Dictionary<int, NXR>();

            if (oldList != null)
            {
                for (int i = 0; i < oldList.Length; i++)
                {
                    // IDs must be unique within a list: Dictionary.Add throws ArgumentException on
                    // a repeated ID, and Convert.ToInt32 throws FormatException on an ID that is
                    // not numeric.
                    m_NXRDic.Add(Convert.ToInt32(oldList[i].ID), oldList[i]);
                }
            }

            bool isAdd = false;
            // A null list is treated as no recorders. The banner goes to Others, which is drawn
            // with the Normal text and colour, "enable all" is unchecked, and every old recorder
            // is removed below.
            if (newList == null)
            {
                SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Others);
                enableAllCheckBox.Checked = false;
                if (OnNXRRecordingError != null)
                {
                    OnNXRRecordingError(this, false, m_lastStatus);
                }
            }


            // Pass one walks the old list and matches each old ID against newList to decide
            // whether to keep, update or remove it.
            if (oldList != null)
            {
                for (int i = 0; i < oldList.Length; i++)
                {
                    isAdd = false;
                    if (newList != null)
                    {
                        for (int j = 0; j < newList.Length; j++)
                        {
                            // Matching here compares the ID strings, while the dictionaries use
                            // the integer form of the same ID.
                            if (oldList[i].ID == newList[j].ID)
                            {

                                // Only these fields count as a change. If some other field
                                // differs, the old object is kept and the unit is not told.
                                if (oldList[i].IP == newList[j].IP &&
                                    oldList[i].name == newList[j].name &&
                                    oldList[i].port == newList[j].port &&
                                    oldList[i].password == newList[j].password &&
                                    oldList[i].maxCamera == newList[j].maxCamera && 
                                    oldList[i].NXFrameRateLimit == newList[j].NXFrameRateLimit &&
                                    oldList[i].FullFrameRateRatio == newList[j].FullFrameRateRatio &&
                                    oldList[i].MXFrameRateLimit == newList[j].MXFrameRateLimit &&
                                    oldList[i].HDFrameRateRatio == newList[j].HDFrameRateRatio &&
                                    oldList[i].QuadFrameRateRatio == newList[j].QuadFrameRateRatio)
                                {
                                    // The recorder is unchanged, so the old object, its unit and
                                    // its thread stay as they are.
                                    isAdd = true;
                                    break;
                                }
                                else
                                {
                                    // The recorder has changed: its unit, its map entry, its tree
                                    // text and its tooltip are updated in place, and the existing
                                    // thread keeps running.
                                    NXRStatusMonitorUnit monitorUnit =
                                        FindMonitorUnitBbyNXRID(Convert.ToInt32(newList[j].ID));

                                    bool lockTaken = false;
                                    try
                                    {
                                        Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken);

                                        // The thread is woken so the next poll uses the new
                                        // settings instead of waiting out its 20 s.
                                        m_autoResetEvent[Convert.ToInt32(newList[j].ID)].Set();
                                        // With no unit found, isAdd stays false, but the removal
                                        // below also finds no unit with this ID. Nothing is torn
                                        // down, and the old object stays in the map.
                                        if (monitorUnit != null)
                                        {
                                            monitorUnit.SetNXR(newList[j]);
                                            // Replacing the map entry puts the new settings into
                                            // the merged array, which the poll thread copies on
                                            // its next pass.
                                            m_NXRDic[Convert.ToInt32(newList[j].ID)] = newList[j];

                                            for (int x = 0; x < nxrTreeView.Nodes.Count; x++)
                                            {
                                                if (Convert.ToInt32(nxrTreeView.Nodes[x].Tag) == Convert.ToInt32(newList[j].ID))
                                                {
                                                    // The tooltip is built the same way as in
                                                    // InitializeStatusUnits: name, IP and port, and
                                                    // camera count on three lines.
                                                    nxrTreeView.Nodes[x].Text = newList[j].name;
                                                    nxrTreeView.Nodes[x].ToolTipText = LangTranslationLib.LangTranslator.Translate("Name:") + " " + newList[j].name + "\n" +
                                                                                    LangTranslationLib.LangTranslator.Translate("IP:") + " " + newList[j].IP + ":" + newList[j].port + "\n" +
                                                                                        LangTranslationLib.LangTranslator.Translate("Max.Cam:") + " " + newList[j].maxCamera;
                                                }
                                            }
                                            isAdd = true;
                                        }
                                    }
                                    finally
                                    {
                                        if (lockTaken)
                                        {
                                            Monitor.Exit(m_lockNXRSiteRecordingData);
                                        }
                                    }
                                    // The inner search stops at the first entry in newList with a
                                    // matching ID.
                                    break;
                                }

                            }
                        }
                    }

                    // The old ID is absent from newList, or newList is null, so this recorder's
                    // thread and all its state are torn down.
                    if (!isAdd)
                    {
                        // Teardown is tied to the unit control with this ID. A recorder with no
                        // unit in the panel keeps its thread and its entries.
                        for (int j = 0; j < nxrMonitorUnitPanel.Controls.Count; j++)
                        {

                            int nxrid = Convert.ToInt32(oldList[i].ID);
                            if (((NXRStatusMonitorUnit)nxrMonitorUnitPanel.Controls[j]).NXRID == nxrid)
                            {
                                bool lockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken);

                                    // The recorder's settings manager is asked to abort its HTTP
                                    // request, so a thread busy in a request can get back to its
                                    // loop check.
                                    NXRSettingsManager settingsManager = FindSettingsManagerByNXRID(nxrid);
                                    if (settingsManager != null)
                                    {
                                        settingsManager.AbortHttpRequest();
                                    }
                                    // False ends the thread's while loop the next time it checks
                                    // the condition.
                                    m_isThreadEnable[nxrid] = false;
                                }
                                finally
                                {
                                    if (lockTaken)
                                    {
                                        Monitor.Exit(m_lockNXRSiteRecordingData);
                                    }
                                }
                                // Setting the event after the enable flag is cleared lets WaitOne
                                // return at once. The thread then sees the flag false and leaves
                                // its loop instead of sleeping up to REFERSH_TIME seconds.
                                m_autoResetEvent[nxrid].Set();
                                // Join blocks until the thread has left its loop. The per-recorder
                                // entries below are removed only after that, because the thread
                                // indexes them on every pass and a missing key would throw
                                // KeyNotFoundException.
                                updateThread[nxrid].Join();
                                // The thread has exited by now, so its per-ID entries can be
                                // removed under the data lock, the same lock the other merge
                                // writes use.
                                bool lockTaken2 = false;
                                try
                                {
                                    Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken2);

                                    m_errorSatus.Remove(nxrid);

                                    m_enabledMonitorUnitList.Remove(nxrid);
                                    NXRSettingsManager removedManager = FindSettingsManagerByNXRID(nxrid);
                                    if (removedManager != null)
                                    {
                                        // This is the same lock the thread took when it registered
                                        // its manager, so the list and the dictionary change
                                        // together.
                                        lock (m_nxrSettingsManagerDic)
                                        {
                                            m_nxrSettingsManagerList.Remove(removedManager);
                                            m_nxrSettingsManagerDic.Remove(nxrid);
                                        }
                                    }

                                    m_autoResetEvent.Remove(nxrid);

                                    // The node whose Tag matches this ID is removed, and the
                                    // remaining nodes are re-sorted.
                                    for (int x = 0; x < nxrTreeView.Nodes.Count; x++)
                                    {
                                        if (Convert.ToInt32(nxrTreeView.Nodes[x].Tag) == nxrid)
                                        {
                                            nxrTreeView.Nodes.RemoveAt(x);
                                            break;
                                        }
                                    }
                                    nxrTreeView.Sort();

                                    m_NXRDic.Remove(nxrid);

                                    // After removal, FindMonitorUnitBbyNXRID returns null for this
                                    // ID.
                                    nxrMonitorUnitPanel.Controls.Remove(nxrMonitorUnitPanel.Controls[j]);
                                    // If the removed unit was the one on show, -1 makes the next
                                    // selection show its unit without first hiding a previous one.
                                    if (m_prevSelectedNXRID == nxrid)
                                    {
                                        m_prevSelectedNXRID = -1;
                                    }
                                    // Removing the thread entry lets a recorder that returns later
                                    // with the same ID get a new thread from the receive handler.
                                    updateThread.Remove(nxrid);
                                }
                                finally
                                {
                                    if (lockTaken2)
                                    {
                                        Monitor.Exit(m_lockNXRSiteRecordingData);
                                    }
                                }


                            }
                        }
                    }
                }
            }

            // Pass two walks the new list to find IDs that are absent from the old list.
            isAdd = false;
            bool lockTaken3 = false;
            try
            {
                Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken3);

                if (newList != null)
                {
                    for (int i = 0; i < newList.Length; i++)
                    {
                        isAdd = false;
                        if (oldList != null)
                        {
                            for (int j = 0; j < oldList.Length; j++)
                            {
                                if (oldList[j].ID == newList[i].ID)
                                {
                                    isAdd = true;
                                    break;
                                }
                            }
                        }

                        // For a new ID, monitoring starts enabled here regardless of the saved
                        // list, and "enable all" is checked.
                        if (!isAdd)
                        {
                            bool lockTaken;
                            lockTaken = false;
                            try
                            {
                                // Monitor is re-entrant, so entering the data lock again on the
                                // thread that already holds it through lockTaken3 does not block.
                                Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken);

                                int nxrID = Convert.ToInt32(newList[i].ID);
                                // Dictionary.Add throws ArgumentException if newList repeats an
                                // ID, which ends the merge in the receive handler's catch.
                                m_NXRDic.Add(nxrID, newList[i]);
                                m_errorSatus.Add(nxrID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal);
                                // No thread is started here. The receive handler starts one after
                                // the merge returns, and that thread reads this event, the enable
                                // flag and the status entry.
                                m_autoResetEvent.Add(nxrID, new AutoResetEvent(false));
                                m_isThreadEnable.Add(nxrID, true);
                                m_enabledMonitorUnitList.Add(nxrID, true);
                                enableAllCheckBox.Checked = true;

                                // The new node starts with the Loading icon and is checked,
                                // matching the enable flag set just above.
                                TreeNode newTreeViewNode = new TreeNode();
                                newTreeViewNode.ImageIndex = (int)NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading;
                                newTreeViewNode.SelectedImageIndex = newTreeViewNode.ImageIndex;
                                newTreeViewNode.Checked = m_enabledMonitorUnitList[nxrID];

                                newTreeViewNode.Text = newList[i].name;
                                // Tag keeps the string ID. Other handlers convert it back with
                                // Convert.ToInt32.
                                newTreeViewNode.Tag = newList[i].ID;

                                nxrTreeView.Nodes.Add(newTreeViewNode);
                                nxrTreeView.Sort();
                                // For a recorder added by a merge, the unit is created later by
                                // its own thread. Until then FindMonitorUnitBbyNXRID returns null
                                // and AfterSelect does nothing for this node.
                                if (nxrTreeView.SelectedNode == null)
                                {
                                    nxrTreeView.SelectedNode = newTreeViewNode;
                                    nxrTreeView_AfterSelect(this, new TreeViewEventArgs(newTreeViewNode, TreeViewAction.ByMouse));
                                }
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(m_lockNXRSiteRecordingData);
                                }
                            }

                        }
                    }
                }
            }
            finally
            {
                if (lockTaken3)
                {
                    Monitor.Exit(m_lockNXRSiteRecordingData);
                }
            }

            // The order follows the dictionary's enumeration, so the result need not keep
            // newList's order.
            NXR[] combinedNXRObjs = new NXR[m_NXRDic.Count];
            m_NXRDic.Values.CopyTo(combinedNXRObjs, 0);

            return combinedNXRObjs;
        }

        /// <summary>
        /// Wires the form to the unit's four events. RemoveEvent detaches the same four handlers.
        /// </summary>
        private void InitializationEvent(ref NXRStatusMonitorUnit newNXRUnit)
        {
            newNXRUnit.OnNXRStatusMonitorUnitEnabledChanged += newNXRUnit_onNXRStatusMonitorUnitEnabledChanged;
            newNXRUnit.OnNXRSiteRecordingError += newNXRUnit_OnNXRSiteRecordingError;
            newNXRUnit.OnSiteErrorHelpClickEvent += newNXRUnit_OnSiteErrorHelpClickEvent;
            newNXRUnit.OnSystemErrorHelpClickEvent += newNXRUnit_OnSystemErrorHelpClickEvent;
        }

        private void RemoveEvent(ref NXRStatusMonitorUnit newNXRUnit)
        {
            newNXRUnit.OnNXRStatusMonitorUnitEnabledChanged -= newNXRUnit_onNXRStatusMonitorUnitEnabledChanged;
            newNXRUnit.OnNXRSiteRecordingError -= newNXRUnit_OnNXRSiteRecordingError;
            newNXRUnit.OnSiteErrorHelpClickEvent -= newNXRUnit_OnSiteErrorHelpClickEvent;
            newNXRUnit.OnSystemErrorHelpClickEvent -= newNXRUnit_OnSystemErrorHelpClickEvent;

        }

        /// <summary>
        /// The initial state is built in a fixed order. The enable flags load from the registry,
        /// then one hidden unit and one tree node are made per recorder, the first node is
        /// selected, the status and thread flags are set, and one thread starts per recorder.
        /// </summary>
        private void InitializeStatusUnits(NXR[] nxrObjs, SiteTreeViewManager siteTreeViewManager)
        {
            // A null list leaves every per-ID dictionary empty, so the next merge treats every
            // recorder as new.
            if (nxrObjs == null)
            {
                return;
            }

            for (int i = 0; i < nxrObjs.Length; i++)
            {
         
                // Every ID is entered as true first so the keys exist. LoadNXRUnitEnableStatus
                // then sets them all to false and re-enables only the saved IDs.
                m_enabledMonitorUnitList.Add(Convert.ToInt32(nxrObjs[i].ID), true);
            }

            // The enable path of the enable-all handler takes the same lock, so it cannot change
            // flags while the saved list loads.
            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_lockEnabledList, ref lockTaken);

                LoadNXRUnitEnableStatus();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(m_lockEnabledList);
                }
            }

            // The box is checked when at least one recorder is enabled.
            enableAllCheckBox.Checked = m_enabledMonitorUnitList.ContainsValue(true);

            // Each ID is converted and looked up in m_enabledMonitorUnitList, which the first loop
            // filled and the load adjusted.
            for (int i = 0; i < nxrObjs.Length; i++)
            {
                NXRStatusMonitorUnit newNXRUnit = new NXRStatusMonitorUnit(m_siteTreeViewManager);
                TreeNode newTreeViewNode = new TreeNode();
                InitializationEvent(ref newNXRUnit);

                newNXRUnit.SetNXR(nxrObjs[i]);
                // Enabled units start at Loading until their thread's first poll. Disabled units
                // show Disable, and their threads only wait.
                if (m_enabledMonitorUnitList[Convert.ToInt32(nxrObjs[i].ID)])
                {
                    newNXRUnit.SetEnableMonitor(true);
                    newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading);
                    newTreeViewNode.ImageIndex = (int)NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading;
                    newTreeViewNode.SelectedImageIndex = newTreeViewNode.ImageIndex;
                }
                else
                {
                    newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                    newTreeViewNode.ImageIndex = (int)NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable;
                    newTreeViewNode.SelectedImageIndex = newTreeViewNode.ImageIndex;
                }
                newTreeViewNode.Checked = m_enabledMonitorUnitList[Convert.ToInt32(nxrObjs[i].ID)];

                // This reads m_nxrObjs by the same index as nxrObjs, so the two must be the same
                // array; the only caller assigns it just before the call.
                string name = m_nxrObjs[i].name;
                newTreeViewNode.Text = name;

                string ID = m_nxrObjs[i].ID;
                newTreeViewNode.Tag = ID;

                newTreeViewNode.ToolTipText = LangTranslationLib.LangTranslator.Translate("Name:") + " " + m_nxrObjs[i].name + "\n" +
                                                    LangTranslationLib.LangTranslator.Translate("IP:") + " " + m_nxrObjs[i].IP + ":" + m_nxrObjs[i].port + "\n" +
                                                    LangTranslationLib.LangTranslator.Translate("Max.Cam:") + " " + m_nxrObjs[i].maxCamera;
                // Sort runs after each add, so node order follows the NodeSorter and not the order
                // of the list.
                nxrTreeView.Nodes.Add(newTreeViewNode);

                nxrTreeView.Sort();

                // Units start hidden, and AfterSelect shows only the selected one, docked to fill.
                newNXRUnit.Visible = false;
                nxrMonitorUnitPanel.Controls.Add(newNXRUnit);

              
            }
            // After sorting, the first node is selected and AfterSelect is called directly, so
            // that node's unit becomes the one shown.
            if (nxrTreeView.SelectedNode == null && nxrTreeView.Nodes.Count > 0)
            {
                nxrTreeView.SelectedNode = nxrTreeView.Nodes[0];
                nxrTreeView_AfterSelect(this, new TreeViewEventArgs(nxrTreeView.Nodes[0], TreeViewAction.ByMouse));
            }

            // The status and enable-flag entries exist before any thread starts, since a thread
            // reads them on its first pass.
            for (int i = 0; i < nxrObjs.Length; i++)
            {
                // Add throws ArgumentException on a repeated ID, which stops the build part way
                // and is logged by the receive handler.
                int nxrID = Convert.ToInt32(nxrObjs[i].ID);
                m_errorSatus.Add(nxrID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal);
                m_isThreadEnable.Add(nxrID, true);
            }
            // An exception while creating or starting the threads ends this loop and is not
            // logged.
            try
            {
                // The poll threads do not take m_lockEnabledList, so holding it here does not hold
                // up the threads as they start.
                Monitor.Enter(m_lockEnabledList);
                try
                {
                    for (int i = 0; i < nxrObjs.Length; i++)
                    {
                        int id = Convert.ToInt32(nxrObjs[i].ID);
                        // Each thread gets its own clone, and it re-reads the current object on
                        // every enabled pass.
                        NXR nxrObjnew = (NXR)nxrObjs[i].Clone();

                        updateThread.Add(id, new Thread(() => InitializeOneStatusUnit(nxrObjnew)));
                        // The event is added before Start so the thread's first WaitOne finds its
                        // key.
                        m_autoResetEvent.Add(id, new AutoResetEvent(false));

                        updateThread[id].Start();
                    }
                }
                finally
                {
                    Monitor.Exit(m_lockEnabledList);
                }
            }
            catch
            {
            }
           
           
        }

        /// <summary>
        /// A unit calls this after it evaluates a poll. When isError is true, each newly seen fault
        /// is logged by site name, and SystemError or SiteError is stored for the recorder. When it
        /// is false, only the tree icon is reset.
        /// </summary>
        private void newNXRUnit_OnNXRSiteRecordingError(object sender, bool isError, bool isNewError, NXRStatusMonitorUnit.ErrorStatus errorStatus)
        {
            if (isError)
            {
                string siteName = "";
                // siteName stays empty when the sender's ID is not in m_nxrObjs.
                for (int i = 0; i < m_nxrObjs.Length; i++)
                {
                    if (Convert.ToInt32(m_nxrObjs[i].ID) == ((NXRStatusMonitorUnit)sender).NXRID)
                    {
                        siteName = m_nxrObjs[i].name;
                        break;
                    }
                }
                // Each fault kind is logged only when it newly appears, so a fault seen over many
                // polls writes one entry.
                if (errorStatus.IsNXRConnectionError && errorStatus.IsNewNXRConnectionError)
                {
                    m_ic.LogUserOperation(UserOperation.SureRECError, siteName + ":" + LangTranslationLib.LangTranslator.Translate("Cannot connect sureREC V3"));
                }
                if (errorStatus.IsPartitionError && errorStatus.IsNewPartitionError)
                {
                    m_ic.LogUserOperation(UserOperation.SureRECError, siteName + ":" + LangTranslationLib.LangTranslator.Translate("No recording partition"));
                }
                if (errorStatus.IsRaidError && errorStatus.IsNewRaidError)
                {
                    m_ic.LogUserOperation(UserOperation.SureRECError, siteName + ":" + LangTranslationLib.LangTranslator.Translate("RAID Broken/Disabled"));
                }
                // Unlike the faults above, an unauthorized login is logged on every call where the
                // flag is set, not only when it is new.
                if (errorStatus.IsNXRUnauthorizedError)
                {
                    m_ic.LogUserOperation(UserOperation.SureRECError, siteName + ":" + LangTranslationLib.LangTranslator.Translate("Unauthorized login"));
                }
                // A camera is logged only when it was absent from the previous pass's
                // low-frame-rate dictionary.
                foreach (string cameraName in errorStatus.SiteLowFrameRateDictionary.Keys)
                {
                    if (!errorStatus.SiteLowFrameRateDictionaryPrevious.ContainsKey(cameraName))
                    {
                        m_ic.LogUserOperation(UserOperation.SureRECError, siteName + ":" + LangTranslationLib.LangTranslator.Translate("Low frame rate") + ":" + cameraName);
                    }
                }

                // A RAID or disk failure is a SystemError; every other error reported by the unit
                // is a SiteError.
                if (errorStatus.IsRaidError ||
                    errorStatus.SiteConnectionErrorTypeDictionary.ContainsValue(LangTranslationLib.LangTranslator.Translate("Harddisk failure") + "(-10)"))
                {
                    m_errorSatus[((NXRStatusMonitorUnit)sender).NXRID] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError;
                    SetNXRTreeViewStatus(((NXRStatusMonitorUnit)sender).NXRID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError);
                }
                else
                {
                    m_errorSatus[((NXRStatusMonitorUnit)sender).NXRID] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError;
                    SetNXRTreeViewStatus(((NXRStatusMonitorUnit)sender).NXRID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError);
                }
            }
            else
            {
                // m_errorSatus is not changed here, so the stored status stays until the poll
                // thread stores Normal after a connected pass.
                SetNXRTreeViewStatus(((NXRStatusMonitorUnit)sender).NXRID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal);
            }

            UpdateErrorStatus();
        }

        /// <summary>
        /// The banner shows the worst status across recorders, with SystemError over SiteError over
        /// UnauthorizedUser. For example, {Normal, SiteError, UnauthorizedUser} shows SiteError.
        /// Loading and Disable entries never count as errors. With no error the banner is Normal if
        /// at least one recorder is enabled; otherwise it is Disable and "enable all" is unchecked.
        /// </summary>
        private void UpdateErrorStatusInMainThread()
        {
            bool isErrorFound = false;
            if (m_errorSatus.ContainsValue(NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError))
            {
                SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError);
                isErrorFound = true;
            }
            else if (m_errorSatus.ContainsValue(NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError))
            {
                SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError);
                isErrorFound = true;
            }
            else if (m_errorSatus.ContainsValue(NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser))
            {
                SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser);
                isErrorFound = true;
            }
            if (!isErrorFound)
            {
                if (m_enabledMonitorUnitList.ContainsValue(true))
                {
                    SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal);
                }
                else
                {
                    SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                    SetEnableAllCheckBoxStatus(false);
                }
            }

        }

        /// <summary>
        /// Raises OnNXRRecordingError once per call. It passes true at the first unit with a new
        /// error and false when no unit has one.
        /// </summary>
        private void UpdateErrorStatus()
        {

            // This runs on poll threads as well as the UI thread, so the banner refresh is queued
            // onto the UI thread. That needs the window handle.
            MethodInvoker methodInvokerDel = new MethodInvoker(UpdateErrorStatusInMainThread);
            this.BeginInvoke(methodInvokerDel);

            // The refresh above is only queued, so m_lastStatus passed to listeners below is the
            // global status from the previous refresh.
            bool isNewError = false;
            Monitor.Enter(m_lockNXRObj);
            try
            {
                if (m_nxrObjs != null)
                {
                    for (int i = 0; i < m_nxrObjs.Length; i++)
                    {
                        // Units are looked up in the panel, so a recorder whose unit is still
                        // queued for adding yields null and is skipped.
                        NXRStatusMonitorUnit monitorUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(m_nxrObjs[i].ID));
                        if (monitorUnit != null)
                        {
                            // The loop stops at the first unit that reports a new error. Units
                            // after it are not asked in this call.
                            if (monitorUnit.GetIsNewError())
                            {
                                isNewError = true;
                                // The lock is dropped while the event is raised so handlers never
                                // run under m_lockNXRObj. The finally retakes it, also on the
                                // break, so the outer Exit stays paired.
                                Monitor.Exit(m_lockNXRObj);
                                try
                                {
                                    if (OnNXRRecordingError != null)
                                    {
                                        OnNXRRecordingError(this, true, m_lastStatus);
                                    }
                                    break;
                                }
                                finally
                                {
                                    Monitor.Enter(m_lockNXRObj);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(m_lockNXRObj);
            }
            if (!isNewError && OnNXRRecordingError != null)
            {
                OnNXRRecordingError(this, false, m_lastStatus);
            }
        }

        private void SetEnableAllCheckBoxStatus(bool enable)
        {
            enableAllCheckBox.Checked = enable;
        }

        /// <summary>
        /// When a unit's enable switch changes, the flag is stored for its thread. Disabling also
        /// clears the stored error, aborts the recorder's request and refreshes the banner.
        /// </summary>
        private void newNXRUnit_onNXRStatusMonitorUnitEnabledChanged(object sender, bool enable)
        {
            int nxrID = ((NXRStatusMonitorUnit)sender).NXRID;

            // Enabling only sets the flag. The thread resumes polling when its current wait ends,
            // up to 20 s later.
            m_enabledMonitorUnitList[nxrID] = enable;

            if (enable)
            {
                m_enabledMonitorUnitList[nxrID] = enable;
            }
            else
            {
                m_enabledMonitorUnitList[nxrID] = enable;
                // Resetting to Normal drops any error this recorder held, so it no longer drives
                // the banner. The wake below lets its thread post Disable without waiting.
                m_errorSatus[nxrID] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal;
                for (int i = 0; i < m_nxrObjs.Length; i++)
                {
                    if (Convert.ToInt32(m_nxrObjs[i].ID) == nxrID)
                    {
                        NXRSettingsManager settingsManager = FindSettingsManagerByNXRID(nxrID);
                        if (settingsManager != null)
                        {
                            settingsManager.AbortHttpRequest();
                        }
                        break;
                    }
                }
                // The banner refresh is queued before the wake, with this recorder's stored status
                // already back to Normal.
                UpdateErrorStatus();
                m_autoResetEvent[nxrID].Set();
            }
        }
    
        /// <summary>
        /// This writes the enabled IDs, comma-separated, to NXREnabledList under HKCU. For
        /// recorders 3, 5 and 8 with 5 disabled, it writes "3,8". IDs missing from
        /// m_enabledMonitorUnitList count as disabled, and CreateSubKey creates the key if it does
        /// not exist.
        /// </summary>
        private void SaveNXRUnitEnableStatus()
        {
            StringBuilder strEnableList = new StringBuilder();


            if (m_nxrObjs != null)

                for (int i = 0; i < m_nxrObjs.Length; i++)
                {
                    if (m_enabledMonitorUnitList.ContainsKey(Convert.ToInt32(m_nxrObjs[i].ID)) && m_enabledMonitorUnitList[Convert.ToInt32(m_nxrObjs[i].ID)])
                    {
                        strEnableList.Append(m_nxrObjs[i].ID);
                        if (i < m_nxrObjs.Length - 1)
                        {
                            strEnableList.Append(',');
                        }
                    }
                }

            // The value is written as a single string under the same subkey that
            // LoadNXRUnitEnableStatus reads from.
            using (Microsoft.Win32.RegistryKey rkeySite_VMS = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "NXRRecordingSettings"))
            {
                if (rkeySite_VMS != null)
                {
                    rkeySite_VMS.SetValue("NXREnabledList", strEnableList.ToString(), Microsoft.Win32.RegistryValueKind.String);
                }
            }
        }

        /// <summary>
        /// Every known ID is set to false, then each integer in the saved value is set to true,
        /// which adds keys for IDs not yet present. When the key is missing, OpenSubKey returns
        /// null and every recorder stays disabled. Entries that are not integers are skipped.
        /// </summary>
        private void LoadNXRUnitEnableStatus()
        {
            // set current enabled list to false 
            foreach (int key in m_enabledMonitorUnitList.Keys.ToList())
            {
                m_enabledMonitorUnitList[key] = false;
            }

            using (Microsoft.Win32.RegistryKey rkeySite_VMS = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "NXRRecordingSettings"))
            {
                if (rkeySite_VMS != null)
                {
                    string[] strList;
                    // For example, "3,8" splits into "3" and "8", which enables IDs 3 and 8. A
                    // saved ID that is not in the current list is still added as a key set to
                    // true.
                    strList = rkeySite_VMS.GetValue("NXREnabledList", string.Empty).ToString().Split(',');
                    for (int i = 0; i < strList.Length; i++)
                    {
                        int nxrID = 0;

                        if (int.TryParse(strList[i], out nxrID))
                        {
                            m_enabledMonitorUnitList[nxrID] = true;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This is the thread body for one recorder. It runs while the recorder's m_isThreadEnable
        /// entry is true, polls only while monitoring is enabled and otherwise just waits. Its
        /// settings manager is appended to the shared list.
        /// </summary>
        private void InitializeOneStatusUnit(NXR nxr)
        {
            // An exception ends the loop and the thread after it is logged. The receive handler
            // starts no replacement while the ID's thread entry remains.
            try
            {
                LoginResultObj loginResult = new LoginResultObj();
                // Each thread creates and registers its own manager. The form later uses it to
                // abort this recorder's requests and, in CloseForm, to close it.
                NXRSettingsManager nxrSettingsManager = new NXRSettingsManager(m_siteTreeViewManager, m_ic, 4, -1, m_slinkManager);
                lock (m_nxrSettingsManagerDic)
                {
                    m_nxrSettingsManagerList.Add(nxrSettingsManager);
                    // The indexer overwrites any earlier entry for the same ID, while the list
                    // keeps every manager that was ever added.
                    m_nxrSettingsManagerDic[Convert.ToInt32(nxr.ID)] = nxrSettingsManager;
                }

                // Both counters exist only in this thread and count consecutive failed passes of
                // each kind.
                int NXRNetworkErrorCounter = 0;
                int NXRAuthenticationCounter = 0;

                // The outer loop keeps the thread alive while monitoring is off. Every pass ends
                // with the timed wait at the bottom.
                while (m_isThreadEnable[Convert.ToInt32(nxr.ID)])
                {
                    if (m_enabledMonitorUnitList[Convert.ToInt32(nxr.ID)])
                    {
                        bool lockTakenNXRObj = false;

                        try
                        {
                            Monitor.Enter(m_lockNXRObj, ref lockTakenNXRObj);
                            // get newest topology
                            for (int i = 0; i < m_nxrObjs.Length; i++)
                            {
                                if (Convert.ToInt32(m_nxrObjs[i].ID) == Convert.ToInt32(nxr.ID))
                                {
                                    // The deep clone gives this pass its own copy of the latest
                                    // settings from a merge. If the ID is not in m_nxrObjs, the
                                    // copy from the previous pass is kept.
                                    nxr = (NXR)EnvironmentManager.DeepClone(m_nxrObjs[i]);
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            if (lockTakenNXRObj)
                            {
                                Monitor.Exit(m_lockNXRObj);
                            }
                        }

                        // The unit is null when this recorder was added by a merge, and it is then
                        // built below.
                        NXRStatusMonitorUnit newNXRUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(nxr.ID));



                        // A unit still at Disable is switched to Loading on the UI thread before
                        // the poll runs. The queued calls run in the order they were queued.
                        if (newNXRUnit != null && newNXRUnit.MonitorStatus == NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable)
                        {
                            MethodInvoker loadingDel = () =>
                            {
                                SetNXRTreeViewStatus(Convert.ToInt32(nxr.ID), NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading);
                            };
                            this.BeginInvoke(loadingDel);
                            MethodInvoker loadingUnitDel = () =>
                            {
                                newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading);
                            };
                            this.BeginInvoke(loadingUnitDel);
                        }
                        else if (newNXRUnit == null)
                        {
                            // Recorders added after start get no unit from the merge, so the
                            // thread builds one here and adds it to the panel on the UI thread.
                            // Until that queued call runs, FindMonitorUnitBbyNXRID still returns
                            // null.
                            newNXRUnit = new NXRStatusMonitorUnit(m_siteTreeViewManager);
                            InitializationEvent(ref newNXRUnit);
                            newNXRUnit.OnSiteErrorHelpClickEvent += newNXRUnit_OnSiteErrorHelpClickEvent;
                            newNXRUnit.OnSystemErrorHelpClickEvent += newNXRUnit_OnSystemErrorHelpClickEvent;
                            newNXRUnit.SetNXR(nxr);
                            // The add is queued before the Loading update, so the unit is already
                            // in the panel when its status changes.
                            MethodInvoker loadingUnitDel = () =>
                            {
                                nxrMonitorUnitPanel.Controls.Add(newNXRUnit);
                            };
                            this.BeginInvoke(loadingUnitDel);
                            
                            MethodInvoker loadingDel = () =>
                            {
                                newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading);
                            };
                            this.BeginInvoke(loadingDel);

                        }
                        bool isNetworkError = false;
                        bool isSiteError = false;
                        // The call fills isSiteError, isNetworkError and loginResult, and only
                        // loginResult is read after it.
                        List<NXRSettingsManager.NXRSiteStatus> nxrSiteStatus = nxrSettingsManager.GetNXRStatusFromNXR(nxr, ref isSiteError, ref isNetworkError, ref loginResult);

                        // Connected with a failed login goes to the authentication counter. No
                        // connection goes to the network counter further down.
                        if (loginResult.IsNXRConnected)
                        {
                            if (loginResult.LoginResultType == LoginResultObj.LoginResultTypes.Success)
                            {
                                NXRSettingsManager.NXRLicenseStatus licenseStatus = default(NXRSettingsManager.NXRLicenseStatus);
                                int noOfDay = -1;
                      
                                // The license info is pushed to the unit only when GetLicenseInfo
                                // returns true.
                                if (nxrSettingsManager.GetLicenseInfo(nxr, ref licenseStatus, ref noOfDay, true))
                                {
                                    bool lockTaken = false;

                                    try
                                    {
                                        Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken);


                                        // licenseStatus and noOfDay are locals of this pass that
                                        // the lambda captures, so the queued call shows this
                                        // poll's values.
                                        MethodInvoker loadinglicensenew = () =>
                                        {
                                            newNXRUnit.SetLicenseInfo(licenseStatus, noOfDay);
                                        };
                                        this.BeginInvoke(loadinglicensenew);
                                    }
                                    finally
                                    {
                                        if (lockTaken)
                                        {
                                            Monitor.Exit(m_lockNXRSiteRecordingData);
                                        }
                                    }
                                }

                                // These requests can change loginResult, so the connection is
                                // checked again before the recorder is marked Normal.
                                NXRSettingsManager.NXRSiteMainSystemInfo nxrSiteMainSystemInfo = nxrSettingsManager.GetSiteSystemInfoInfoFromNXR(nxr, true, ref loginResult);
                                List<NXRSiteRecordingInfo> nxrSiteRecordingInfo = nxrSettingsManager.GetSiteRecordingInfoFromNXR(nxr, true, ref loginResult);
                                
                                if (loginResult.IsNXRConnected)
                                {
                                    // Normal is stored before the unit update is queued. This
                                    // clears any earlier UnauthorizedUser or SystemError for the
                                    // next banner refresh.
                                    m_errorSatus[Convert.ToInt32(nxr.ID)] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal;
                                    // The unit is looked up again in the panel. A unit queued for
                                    // adding earlier in this pass may not be there yet, and then
                                    // this poll's results are not shown.
                                    newNXRUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(nxr.ID));

                                    Monitor.Enter(m_lockNXRSiteRecordingData);
                                    try
                                    {
                                        if (newNXRUnit != null)
                                        {
                                            // The partition count is fetched under the data lock.
                                            // The lock is then dropped while the update is queued
                                            // and retaken, so the Exit in the finally stays
                                            // paired.
                                            int numOfPartition = nxrSettingsManager.GetNXRNumOfParition(nxr, ref loginResult);

                                            Monitor.Exit(m_lockNXRSiteRecordingData);
                                            try
                                            {
                                                // The site status, the recording info, the partition
                                                // count and the system info are all locals of this
                                                // pass, so each queued update carries its own poll's
                                                // results.
                                                MethodInvoker updateNXRStatus = () =>
                                            {
                                                newNXRUnit.UpdateNXRSiteStatus(nxrSiteStatus, nxrSiteRecordingInfo, numOfPartition, nxrSiteMainSystemInfo);
                                            };
                                                this.BeginInvoke(updateNXRStatus);

                                            }
                                            finally
                                            {
                                                Monitor.Enter(m_lockNXRSiteRecordingData);
                                            }
                                        }//if (newNXRUnit != null)
                                    }//CS
                                    finally
                                    {
                                        Monitor.Exit(m_lockNXRSiteRecordingData);
                                    }
                                }//if (loginResult.IsNXRConnected)
                                // A successful login resets the authentication count, even when
                                // the later requests in this pass lost the connection.
                                NXRAuthenticationCounter = 0;
                        
                            }
                            else
                            {
                                NXRAuthenticationCounter++;
                                // This counts consecutive failed logins. The unit is flagged
                                // UnauthorizedUser on the 11th, about 11 × 20 s = 220 s plus
                                // request time, and then the count starts over, so the flag is
                                // re-sent every 11 failures. A successful login resets the count.
                                if (NXRAuthenticationCounter > 10)
                                {
                                    NXRAuthenticationCounter = 0;
                                    newNXRUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(nxr.ID));
                                    m_errorSatus[Convert.ToInt32(nxr.ID)] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser;

                                    Monitor.Enter(m_lockNXRSiteRecordingData);

                                    try
                                    {
                                        if (newNXRUnit != null)
                                        {
                                           
                                                Monitor.Exit(m_lockNXRSiteRecordingData);
                                                try
                                                {
                                                    MethodInvoker disableSatatusDel = () =>
                                                    {
                                                        SetNXRTreeViewStatus(Convert.ToInt32(nxr.ID), NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser);
                                                    };
                                                    this.BeginInvoke(disableSatatusDel);

                                                    MethodInvoker disableUnitDel = () =>
                                                    {
                                                        newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser);
                                                    };
                                                    this.BeginInvoke(disableUnitDel);
                                                }
                                                finally
                                                {
                                                    Monitor.Enter(m_lockNXRSiteRecordingData);
                                                }
                                           

                                        }
                                    }
                                    finally
                                    {
                                        Monitor.Exit(m_lockNXRSiteRecordingData);
                                    }
                                }
                            }
                            // Any reply from the recorder, even a failed login, resets the network
                            // failure count.
                            NXRNetworkErrorCounter = 0;
                        }
                        else
                        {

                            loginResult.IsNXRConnected = false;
                        }

                        // The unit is looked up once more, so the disable and network checks below
                        // use the unit that is in the panel now.
                        newNXRUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(nxr.ID));


                        if (newNXRUnit != null)
                        {
                            // The enable flag is read again here, so a disable that arrived during
                            // the poll is shown in this same pass.
                            if (!m_enabledMonitorUnitList[Convert.ToInt32(nxr.ID)])
                            {
                                MethodInvoker disableSatatusDel = () =>
                                {
                                    SetNXRTreeViewStatus(Convert.ToInt32(nxr.ID), NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                                };
                                this.BeginInvoke(disableSatatusDel);

                                MethodInvoker disableUnitDel = () =>
                                {
                                    newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                                };
                                this.BeginInvoke(disableUnitDel);

                                // A disabled recorder is shown as Disable, and its network failure
                                // count starts over.
                                NXRNetworkErrorCounter = 0;
                            }
                            else if (!loginResult.IsNXRConnected)
                            {
                                NXRNetworkErrorCounter++;
                                // After 11 consecutive polls without a connection the recorder is
                                // marked SystemError and one log entry is written. The count then
                                // restarts, so the entry repeats every 11 failed polls while the
                                // recorder stays unreachable.
                                if (NXRNetworkErrorCounter > 10)
                                {
                                    NXRNetworkErrorCounter = 0;
                                    MethodInvoker disableSatatusDel = () =>
                                    {
                                        SetNXRTreeViewStatus(Convert.ToInt32(nxr.ID), NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError);
                                    };
                                    this.BeginInvoke(disableSatatusDel);

                                    MethodInvoker disableUnitDel = () =>
                                    {
                                        newNXRUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError, true);
                                    };
                                    this.BeginInvoke(disableUnitDel);
                                    // SystemError is stored so the banner refresh at the end of
                                    // this pass picks it up.
                                    m_errorSatus[Convert.ToInt32(nxr.ID)] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError;

                                    // This entry puts the message first and the recorder name
                                    // after it, the reverse of the entries the unit's error
                                    // handler writes.
                                    m_ic.LogUserOperation(UserOperation.SureRECError, LangTranslationLib.LangTranslator.Translate("Cannot connect sureREC V3") + ":" + nxr.name);
                                }
                            }
                        }
                    }


                    // This runs on every pass, enabled or not, so the banner follows changes made
                    // while the recorder was disabled.
                    UpdateErrorStatus();
                    // This sleeps up to REFERSH_TIME * 1000 = 20000 ms. Enable, disable, settings
                    // change and close call Set to end the wait early. A Set that arrives while
                    // the thread is busy makes the next WaitOne return at once, after which the
                    // event resets itself.
                    m_autoResetEvent[Convert.ToInt32(nxr.ID)].WaitOne(REFERSH_TIME * 1000, false);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        void newNXRUnit_OnSystemErrorHelpClickEvent(object sender, string nxrID)
        {

            if (OnSystemErrorHelpClickEvent != null)
            {
                OnSystemErrorHelpClickEvent(this, nxrID);
            }
        }

        void newNXRUnit_OnSiteErrorHelpClickEvent(object sender, string nxrID)
        {
            if (OnSiteErrorHelpClickEvent != null)
            {
                OnSiteErrorHelpClickEvent(this, nxrID);
            }
        }

        /// <summary>
        /// Returns null when no thread has registered a manager for this ID yet, or when the merge
        /// has removed it.
        /// </summary>
        private NXRSettingsManager FindSettingsManagerByNXRID(int nxrID)
        {
            lock (m_nxrSettingsManagerDic)
            {
                NXRSettingsManager manager;
                m_nxrSettingsManagerDic.TryGetValue(nxrID, out manager);
                return manager;
            }
        }

        /// <summary>
        /// Every panel control is cast to NXRStatusMonitorUnit, so the panel must hold only units.
        /// The method returns null when no unit matches.
        /// </summary>
        private NXRStatusMonitorUnit FindMonitorUnitBbyNXRID(int nxrID)
        {
            if (nxrMonitorUnitPanel.Controls != null)
            {
                for (int i = 0; i < nxrMonitorUnitPanel.Controls.Count; i++)
                {
                    NXRStatusMonitorUnit statusUnit = (NXRStatusMonitorUnit)nxrMonitorUnitPanel.Controls[i];
                    if (statusUnit.NXRID == nxrID)
                    {

                        return statusUnit;
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// Only closes with the flag false save the enable list here. CloseForm saves it itself
        /// before it calls Close.
        /// </summary>
        private void NXRStatusMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_isClosingForm)
            {
                SaveNXRUnitEnableStatus();
                this.Visible = false;
                // A user close only saves the on/off list and hides the form, and the poll threads
                // keep running. The form really closes only after SetFormCloseFlag(true).
                e.Cancel = true;
            }

        }
        /// <summary>
        /// Monitoring stops in this order: save the list, clear every thread flag, abort and close
        /// the managers and wake the threads, join each thread, unsubscribe from the info client,
        /// tell listeners there is no error, and close.
        /// </summary>
        public void CloseForm()
        {
            // No list was ever received, so there are no threads to stop.
            if (m_nxrObjs == null)
            {
                Close();
                return;
            }
         
            SaveNXRUnitEnableStatus();

            
            // The flags are cleared before the wakes, so each woken thread leaves its loop instead
            // of polling again.
            for (int i = 0; i < m_nxrObjs.Length; i++)
            {
                m_isThreadEnable[Convert.ToInt32(m_nxrObjs[i].ID)] = false;
            }

            for (int i = 0; i < m_nxrSettingsManagerList.Count; i++)
            {
                m_nxrSettingsManagerList[i].AbortHttpRequest();
                m_nxrSettingsManagerList[i].Close();
                m_autoResetEvent[Convert.ToInt32(m_nxrObjs[i].ID)].Set();
            }

            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_lockNXRObj, ref lockTaken);
                for (int i = 0; i < m_nxrObjs.Length; i++)
                {
                    try
                    {
                        // A null entry means an earlier CloseForm already stopped this thread, so
                        // a second call skips it.
                        if (updateThread[Convert.ToInt32(m_nxrObjs[i].ID)] != null)
                        {
                            // Each thread gets up to 5000 ms to leave after its wake, and one
                            // still running after that is aborted.
                            Thread pollThread = updateThread[Convert.ToInt32(m_nxrObjs[i].ID)];
                            // The lock is released during the wait because a thread mid-pass
                            // takes m_lockNXRObj before it reaches its loop check.
                            Monitor.Exit(m_lockNXRObj);
                            try
                            {
                                if (!pollThread.Join(5000))
                                {
                                    // Abort raises ThreadAbortException inside the thread, and the
                                    // thread's catch logs it before the thread ends.
                                    pollThread.Abort();
                                }
                            }
                            finally
                            {
                                Monitor.Enter(m_lockNXRObj);
                            }
                            updateThread[Convert.ToInt32(m_nxrObjs[i].ID)] = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        AsyncLogWriter.logCatch(this, ex);
                    }

                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(m_lockNXRObj);
                }
            }




            // Removing a handler with a new delegate instance works because delegates compare
            // equal by target and method.
            m_ic.OnNXRReceivedEvent -= new VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnNXRInsertEvent -= new VVInfoClient.NXRInsertEvent(m_ic_OnNXRInsertEvent);
            m_ic.OnNXRDeletedAck -= new VVInfoClient.NXRDeletedAck(m_ic_OnNXRDeletedAck);
            m_ic.OnNXRUpdatedAck -= new VVInfoClient.NXRUpdatedAck(m_ic_OnNXRUpdatedAck);
            // Listeners are told there is no error, since no recorder is monitored any more.
            if (OnNXRRecordingError != null)
            {
                OnNXRRecordingError(this, false, m_lastStatus);
            }
            // Close raises FormClosing. Unless SetFormCloseFlag(true) was called beforehand, the
            // close is cancelled and the form is only hidden, with its threads already stopped.
            Close();
        }

        /// <summary>
        /// A CheckBox toggles Checked before raising Click, so this handler sees the new state.
        /// Assignments to Checked elsewhere in this class raise CheckedChanged, not Click, so only
        /// user clicks land here.
        /// </summary>
        private void enableAllCheckBox_Click(object sender, EventArgs e)
        {
            // No list has been received yet, so there are no flags or events to change.
            if (m_nxrObjs == null)
            {
                return;
            }
            if (enableAllCheckBox.Checked)
            {
                // set monitor enable for all units
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(m_lockEnabledList, ref lockTaken);

                    for (int i = 0; i < m_nxrObjs.Length; i++)
                    {
                        m_enabledMonitorUnitList[Convert.ToInt32(m_nxrObjs[i].ID)] = true;
                        // Each recorder is logged by the site name the tree manager returns for
                        // its ID.
                        m_ic.LogUserOperation(UserOperation.ChangeNXRMonitorSettings, m_siteTreeViewManager.GetSiteName(m_nxrObjs[i].ID) + "-" + LangTranslationLib.LangTranslator.Translate("Enabled"));
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(m_lockEnabledList);
                    }
                }
                for (int i = 0; i < m_nxrObjs.Length; i++)
                {
                    // Every thread is woken so polling resumes now rather than after its current
                    // 20 s wait.
                    m_autoResetEvent[Convert.ToInt32(m_nxrObjs[i].ID)].Set();
                }
            }
            else
            {
                bool lockTaken = false;
                try
                {
                    // The disable path takes the data lock instead of m_lockEnabledList. It also
                    // resets every stored status to Normal, so no error is left to drive the
                    // banner.
                    Monitor.Enter(m_lockNXRSiteRecordingData, ref lockTaken);
                    for (int i = 0; i < m_nxrObjs.Length; i++)
                    {
                        m_enabledMonitorUnitList[Convert.ToInt32(m_nxrObjs[i].ID)] = false;
                        m_ic.LogUserOperation(UserOperation.ChangeNXRMonitorSettings, m_siteTreeViewManager.GetSiteName(m_nxrObjs[i].ID) + "-" + LangTranslationLib.LangTranslator.Translate("Disabled"));
                        int nxrID = Convert.ToInt32(m_nxrObjs[i].ID);
                        m_errorSatus[nxrID] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal;
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(m_lockNXRSiteRecordingData);
                    }
                }
                for (int i = 0; i < m_nxrObjs.Length; i++)
                {
                    int nxrID = Convert.ToInt32(m_nxrObjs[i].ID);
                    m_nxrSettingsManagerList[i].AbortHttpRequest();
                    m_autoResetEvent[nxrID].Set();
                }

                // Units that still report monitoring enabled are switched to Disable through the
                // UI queue.
                for (int i = 0; i < nxrMonitorUnitPanel.Controls.Count; i++)
                {

                    NXRStatusMonitorUnit unit = (NXRStatusMonitorUnit)nxrMonitorUnitPanel.Controls[i];
                    if (unit.GetEnableMonitor())
                    {
                        MethodInvoker enabledUnitStatusDel = () =>
                        {
                            unit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                        };
                        this.BeginInvoke(enabledUnitStatusDel);
                        MethodInvoker enableTreeViewStatus = () =>
                        {
                            SetNXRTreeViewStatus(unit.NXRID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                        };
                        this.BeginInvoke(enableTreeViewStatus);
                    }

                }

                if (nxrMonitorUnitPanel.Controls.Count > 0)
                {
                    NXRStatusMonitorUnit unit = (NXRStatusMonitorUnit)nxrMonitorUnitPanel.Controls[0];
                    if (unit.GetEnableMonitor())
                    {
                        MethodInvoker enabledUnitStatusDel = () =>
                        {
                            unit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                        };
                        this.BeginInvoke(enabledUnitStatusDel);
                        MethodInvoker enableTreeViewStatus = () =>
                        {
                            SetNXRTreeViewStatus(unit.NXRID, NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                        };
                        this.BeginInvoke(enableTreeViewStatus);
                    }
                }
                // The banner is set to Disable directly. A thread's later refresh sets it again
                // from the stored statuses and the enable flags.
                SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
            }

        }

        private void NXRStatusMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// At most one unit is visible at a time. The first selection shows its unit, and later
        /// selections hide the previously shown unit and show the new one. Reselecting the same
        /// node changes nothing, and a bring-to-front entry is logged only on a switch.
        /// </summary>
        private void nxrTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag holds the string ID, which is converted back to an int to find the unit. With no
            // unit for this ID, the selection changes nothing.
            NXRStatusMonitorUnit nxrStatusMonitorUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(e.Node.Tag.ToString()));

            NXRStatusMonitorUnit statusUnit = null;
            if (nxrStatusMonitorUnit != null)
            {
                if (m_prevSelectedNXRID == -1)
                {
                    nxrStatusMonitorUnit.Visible = true;
                    nxrStatusMonitorUnit.Dock = DockStyle.Fill;
                    m_prevSelectedNXRID = Convert.ToInt32(e.Node.Tag.ToString());
                }
                else
                {

                    // If the previously shown unit is no longer in the panel, statusUnit is null
                    // and the shown unit does not switch.
                    statusUnit = FindMonitorUnitBbyNXRID(m_prevSelectedNXRID);
                    if (Convert.ToInt32(e.Node.Tag.ToString()) != m_prevSelectedNXRID && statusUnit != null)
                    {
                        statusUnit.Visible = false;
                        nxrStatusMonitorUnit.Visible = true;
                        nxrStatusMonitorUnit.Dock = DockStyle.Fill;
                        m_prevSelectedNXRID = Convert.ToInt32(e.Node.Tag.ToString());

                        try
                        {
                            // Errors while logging the switch are caught and ignored, because the
                            // units have already been switched.
                            if (nxrStatusMonitorUnit != null && nxrStatusMonitorUnit.m_nxr != null)
                            {
                                m_ic.LogUserOperation(UserOperation.ViewSureRecStatus, nxrStatusMonitorUnit.m_nxr.name + "(" + nxrStatusMonitorUnit.m_nxr.IP + ")");
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Poll threads reach this only through BeginInvoke, so it updates the tree on the UI
        /// thread.
        /// </summary>
        private void SetNXRTreeViewStatus(int nxrID, NXRStatusMonitorUnit.NXRStatusMonitorStatus status)
        {
            for (int i = 0; i < nxrTreeView.Nodes.Count; i++)
            {
                if (Convert.ToInt32(nxrTreeView.Nodes[i].Tag.ToString()) == nxrID)
                {
                    // The node text is refreshed from the unit's NXR name, so a unit must exist
                    // for this ID when this runs.
                    NXRStatusMonitorUnit nxrStatusMonitorUnit = FindMonitorUnitBbyNXRID(nxrID);
                    nxrTreeView.Nodes[i].Text = nxrStatusMonitorUnit.m_nxr.name;
                    // The status enum value is used directly as the index into imageListGlobal, so
                    // the image list order must follow the enum order. A new status needs a
                    // matching image at that index.
                    nxrTreeView.Nodes[i].ImageIndex = (int)status;
                    nxrTreeView.Nodes[i].SelectedImageIndex = (int)status;
                    // The node checkbox mirrors monitoring: only Disable unchecks it, and every
                    // other status, errors included, checks it.
                    if (status == NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable)
                    {
                        nxrTreeView.Nodes[i].Checked = false;
                    }
                    else
                    {
                        nxrTreeView.Nodes[i].Checked = true;
                    }
                    break;

                }
            }
        }

        /// <summary>
        /// true lets the next Close pass through FormClosing without being cancelled and without
        /// saving the enable list there.
        /// </summary>
        public void SetFormCloseFlag(bool enable)
        {
            m_isClosingForm = enable;
        }

        private void SetGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus status)
        {
            // The banner is redrawn only when the status changes.
            if (m_lastStatus != status)
            {
                m_lastStatus = status;
                bool lockTaken = false;
                try
                {
                    // imageListGlobal holds seven images, so the status values used as indexes
                    // must fall within 0 to 6.
                    Monitor.Enter(m_lockImage, ref lockTaken);
                    // Same enum-to-index rule as the tree icons: the imageListGlobal order must
                    // follow NXRStatusMonitorStatus.
                    pictureBox1.BackgroundImage = imageListGlobal.Images[(int)status];
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(m_lockImage);
                    }
                }
                switch (status)
                {
     
                    case NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable:
                        titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Warning: Monitoring is disabled.");
                        titlePanel.BackColor = Color.DarkGray;
                        break;
                    case NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal:
                        titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Normal: sureREC is running fine.");
                        titlePanel.BackColor = Color.PaleGreen;
                        break;
                    case NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError:
                        titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Error: Serious problem found on sureREC, please check immediately.");
                        titlePanel.BackColor = Color.Red;
                        break;
                    case NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError:
                        titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Warning: VideoLoss on sureREC");
                        titlePanel.BackColor = Color.Yellow;
                        break;
                    case NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser:
                        titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Error: Cannot login to sureREC.");
                        titlePanel.BackColor = Color.Red;
                        break;
                    // Statuses without a case of their own, such as Loading and Others, show the
                    // Normal text and colour.
                    default:
                        titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Normal: sureREC is running fine.");
                        titlePanel.BackColor = Color.PaleGreen;
                        break;
                }
            }
        }

        private void nxrTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user clicks are handled. SetNXRTreeViewStatus sets Checked from code, which
            // raises AfterCheck with TreeViewAction.Unknown, and reacting to that would feed back
            // into the enable list.
            if (e.Action == TreeViewAction.ByMouse)
            {
                NXRStatusMonitorUnit nxrStatusMonitorUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(e.Node.Tag.ToString()));
                // Checking a node enables its recorder, wakes its thread, shows Loading and checks
                // enable-all. Unchecking disables it, aborts its request, stores Disable and
                // refreshes the banner.
                if (e.Node.Checked && nxrStatusMonitorUnit != null)
                {
                    m_enabledMonitorUnitList[Convert.ToInt32(e.Node.Tag.ToString())] = true;
                    m_autoResetEvent[Convert.ToInt32(e.Node.Tag.ToString())].Set();
                    nxrStatusMonitorUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading);
                    SetNXRTreeViewStatus(Convert.ToInt32(e.Node.Tag.ToString()), NXRStatusMonitorUnit.NXRStatusMonitorStatus.Loading);
                    m_ic.LogUserOperation(UserOperation.ChangeNXRMonitorSettings, m_siteTreeViewManager.GetSiteName(e.Node.Tag.ToString()) + "-" + LangTranslationLib.LangTranslator.Translate("Enabled"));
                    if (!enableAllCheckBox.Checked)
                    {
                        // Setting Checked from code does not raise Click, so this does not run the
                        // enable-all handler or re-enable the other recorders.
                        enableAllCheckBox.Checked = true;
                    }
                }
                else
                {
                    m_enabledMonitorUnitList[Convert.ToInt32(e.Node.Tag.ToString())] = false;
                    m_ic.LogUserOperation(UserOperation.ChangeNXRMonitorSettings, m_siteTreeViewManager.GetSiteName(e.Node.Tag.ToString()) + "-" + LangTranslationLib.LangTranslator.Translate("Disabled"));
                    for (int i = 0; i < m_nxrObjs.Length; i++)
                    {
                        if (Convert.ToInt32(m_nxrObjs[i].ID) == Convert.ToInt32(e.Node.Tag.ToString()))
                        {
                            NXRSettingsManager settingsManager = FindSettingsManagerByNXRID(Convert.ToInt32(e.Node.Tag.ToString()));
                            if (settingsManager != null)
                            {
                                settingsManager.AbortHttpRequest();
                            }
                            break;
                        }
                    }
                    // Disable is stored rather than Normal. It is none of the three error values,
                    // so it cannot raise the banner.
                    m_errorSatus[Convert.ToInt32(e.Node.Tag.ToString())] = NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable;
                    m_autoResetEvent[Convert.ToInt32(e.Node.Tag.ToString())].Set();

                    nxrStatusMonitorUnit.UpdateGlobalStatus(NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                    SetNXRTreeViewStatus(Convert.ToInt32(e.Node.Tag.ToString()), NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable);
                    UpdateErrorStatus();
                }
            }
        }

        /// <summary>
        /// This clears each unit's events and logs the recorders whose unit reported clearing any.
        /// Listeners then get isError false.
        /// </summary>
        public void ClearEvent()
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Clear NXRStatusMonitorForm event");
            bool lockTaken = false;
            try
            {
                Monitor.Enter(m_lockNXRObj, ref lockTaken);
                if (m_nxrObjs != null)
                {
                    for (int i = 0; i < m_nxrObjs.Length; i++)
                    {
                        NXRStatusMonitorUnit monitorUnit = FindMonitorUnitBbyNXRID(Convert.ToInt32(m_nxrObjs[i].ID));

                        if (monitorUnit.ClearEvent())
                        {
                            m_ic.LogUserOperation(UserOperation.ClearSureRecEvent, m_nxrObjs[i].name);
                        }

                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(m_lockNXRObj);
                }
            }

            if (OnNXRRecordingError != null)
            {
                OnNXRRecordingError(this, false, m_lastStatus);
            }
        }

        private void NXRStatusMonitorForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This runs every 500 ms and rewrites the banner from m_lastStatus, so its texts are the
        /// ones that stay on screen. SystemError and UnauthorizedUser alternate red and white, one
        /// full blink per second.
        /// </summary>
        private void timerFlashing_Tick(object sender, EventArgs e)
        {
            switch (m_lastStatus)
            {
                case NXRStatusMonitorUnit.NXRStatusMonitorStatus.Disable:
                    titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Warning: Monitoring is disabled.");
                    titlePanel.BackColor = Color.DarkGray;
                    break;
                case NXRStatusMonitorUnit.NXRStatusMonitorStatus.Normal:
                    titleLbl.Text = LangTranslationLib.LangTranslator.Translate("sureREC is running fine.");
                     titlePanel.BackColor = Color.PaleGreen;
                    break;
                case NXRStatusMonitorUnit.NXRStatusMonitorStatus.SystemError:
                    titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Error: Serious problem found on sureREC, please check immediately.");
                    if (m_flashingStatus)
                    {
                        titlePanel.BackColor = Color.Red;
                    }
                    else
                    {
                        titlePanel.BackColor = Color.White;
                    }
                    break;
                case NXRStatusMonitorUnit.NXRStatusMonitorStatus.SiteError:
                    titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Warning: VideoLoss on sureREC.");
                    titlePanel.BackColor = Color.Yellow;

                    break;
                case NXRStatusMonitorUnit.NXRStatusMonitorStatus.UnauthorizedUser:
                    titleLbl.Text = LangTranslationLib.LangTranslator.Translate("Error: Cannot login to sureREC.");
                    if (m_flashingStatus)
                    {
                        titlePanel.BackColor = Color.Red;
                    }
                    else
                    {
                        titlePanel.BackColor = Color.White;
                    }
                    break;
                default:
                    titleLbl.Text = LangTranslationLib.LangTranslator.Translate("sureREC is running fine.");
                     titlePanel.BackColor = Color.PaleGreen;
                    break;
            }
            // The flag flips after the switch, so the red and white phases alternate between
            // ticks. Only the two error cases read it.
            m_flashingStatus = !m_flashingStatus;
        }

        /// <summary>
        /// components holds both image lists and the flashing timer, so disposing it stops the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButton;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label titleLbl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInfo;
        private System.Windows.Forms.CheckBox enableAllCheckBox;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.TreeView nxrTreeView;
        private System.Windows.Forms.ImageList nxrStatusSmallImageList;
        private System.Windows.Forms.ImageList imageListGlobal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel nxrMonitorUnitPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLeft;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer timerFlashing;

        /// <summary>
        /// The designer layout puts a 114-pixel banner row over a two-column body. The 478-pixel
        /// tree is on the left and the unit panel fills the right, and the flashing timer starts
        /// enabled at a 500 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NXRStatusMonitorForm));
            this.tableLayoutPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.enableAllCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.titleLbl = new System.Windows.Forms.Label();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nxrMonitorUnitPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanelInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelLeft = new System.Windows.Forms.TableLayoutPanel();
            this.nxrTreeView = new System.Windows.Forms.TreeView();
            this.imageListGlobal = new System.Windows.Forms.ImageList(this.components);
            this.panelInfo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.nxrStatusSmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.timerFlashing = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelButton.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelLeft.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelButton
            // 
            this.tableLayoutPanelButton.ColumnCount = 1;
            this.tableLayoutPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButton.Controls.Add(this.titlePanel, 0, 0);
            this.tableLayoutPanelButton.Controls.Add(this.mainTableLayoutPanel, 0, 1);
            this.tableLayoutPanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButton.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelButton.Name = "tableLayoutPanelButton";
            this.tableLayoutPanelButton.RowCount = 2;
            this.tableLayoutPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButton.Size = new System.Drawing.Size(1329, 715);
            this.tableLayoutPanelButton.TabIndex = 0;
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.PaleGreen;
            this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.titlePanel.Controls.Add(this.panel2);
            this.titlePanel.Controls.Add(this.pictureBox1);
            this.titlePanel.Controls.Add(this.titleLbl);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(1329, 114);
            this.titlePanel.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.enableAllCheckBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(1110, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(217, 112);
            this.panel2.TabIndex = 11;
            // 
            // enableAllCheckBox
            // 
            this.enableAllCheckBox.AutoSize = true;
            this.enableAllCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.enableAllCheckBox.Location = new System.Drawing.Point(0, 93);
            this.enableAllCheckBox.Name = "enableAllCheckBox";
            this.enableAllCheckBox.Size = new System.Drawing.Size(217, 19);
            this.enableAllCheckBox.TabIndex = 10;
            this.enableAllCheckBox.Text = "Enable sureREC status monitoring.";
            this.enableAllCheckBox.UseVisualStyleBackColor = true;
            this.enableAllCheckBox.Click += new System.EventHandler(this.enableAllCheckBox_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::VV.Properties.Resources.Ok_48;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(40, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 70);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // titleLbl
            // 
            this.titleLbl.AutoSize = true;
            this.titleLbl.BackColor = System.Drawing.Color.Transparent;
            this.titleLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLbl.Location = new System.Drawing.Point(116, 37);
            this.titleLbl.Name = "titleLbl";
            this.titleLbl.Size = new System.Drawing.Size(364, 31);
            this.titleLbl.TabIndex = 8;
            this.titleLbl.Text = "sureREC status monitoring";
            this.titleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 478F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Controls.Add(this.panel1, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanelLeft, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(3, 117);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(1323, 595);
            this.mainTableLayoutPanel.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nxrMonitorUnitPanel);
            this.panel1.Controls.Add(this.flowLayoutPanelInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(478, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 595);
            this.panel1.TabIndex = 11;
            // 
            // nxrMonitorUnitPanel
            // 
            this.nxrMonitorUnitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nxrMonitorUnitPanel.Location = new System.Drawing.Point(0, 0);
            this.nxrMonitorUnitPanel.Margin = new System.Windows.Forms.Padding(0);
            this.nxrMonitorUnitPanel.Name = "nxrMonitorUnitPanel";
            this.nxrMonitorUnitPanel.Size = new System.Drawing.Size(845, 595);
            this.nxrMonitorUnitPanel.TabIndex = 13;
            // 
            // flowLayoutPanelInfo
            // 
            this.flowLayoutPanelInfo.AutoScroll = true;
            this.flowLayoutPanelInfo.Location = new System.Drawing.Point(21, 16);
            this.flowLayoutPanelInfo.Name = "flowLayoutPanelInfo";
            this.flowLayoutPanelInfo.Size = new System.Drawing.Size(496, 414);
            this.flowLayoutPanelInfo.TabIndex = 12;
            // 
            // tableLayoutPanelLeft
            // 
            this.tableLayoutPanelLeft.ColumnCount = 1;
            this.tableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLeft.Controls.Add(this.nxrTreeView, 0, 1);
            this.tableLayoutPanelLeft.Controls.Add(this.panelInfo, 0, 0);
            this.tableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLeft.Name = "tableLayoutPanelLeft";
            this.tableLayoutPanelLeft.RowCount = 2;
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLeft.Size = new System.Drawing.Size(478, 595);
            this.tableLayoutPanelLeft.TabIndex = 12;
            // 
            // nxrTreeView
            // 
            this.nxrTreeView.CheckBoxes = true;
            this.nxrTreeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.nxrTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nxrTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nxrTreeView.FullRowSelect = true;
            this.nxrTreeView.HideSelection = false;
            this.nxrTreeView.ImageIndex = 0;
            this.nxrTreeView.ImageList = this.imageListGlobal;
            this.nxrTreeView.ItemHeight = 50;
            this.nxrTreeView.Location = new System.Drawing.Point(0, 0);
            this.nxrTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.nxrTreeView.Name = "nxrTreeView";
            this.nxrTreeView.SelectedImageIndex = 0;
            this.nxrTreeView.ShowLines = false;
            this.nxrTreeView.ShowNodeToolTips = true;
            this.nxrTreeView.ShowPlusMinus = false;
            this.nxrTreeView.ShowRootLines = false;
            this.nxrTreeView.Size = new System.Drawing.Size(478, 595);
            this.nxrTreeView.TabIndex = 13;
            this.nxrTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.nxrTreeView_AfterCheck);
            this.nxrTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.nxrTreeView_AfterSelect);
            // 
            // imageListGlobal
            // 
            this.imageListGlobal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGlobal.ImageStream")));
            this.imageListGlobal.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGlobal.Images.SetKeyName(0, "Server-48.png");
            this.imageListGlobal.Images.SetKeyName(1, "Ok-48.png");
            this.imageListGlobal.Images.SetKeyName(2, "Error-48.png");
            this.imageListGlobal.Images.SetKeyName(3, "Cancel-48.png");
            this.imageListGlobal.Images.SetKeyName(4, "Server-48.png");
            this.imageListGlobal.Images.SetKeyName(5, "Server-48.png");
            this.imageListGlobal.Images.SetKeyName(6, "Key-48.png");
            // 
            // panelInfo
            // 
            this.panelInfo.BackColor = System.Drawing.SystemColors.Info;
            this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInfo.Controls.Add(this.label1);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfo.Location = new System.Drawing.Point(0, 0);
            this.panelInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(478, 1);
            this.panelInfo.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(476, 0);
            this.label1.TabIndex = 11;
            this.label1.Text = "sureREC List";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nxrStatusSmallImageList
            // 
            this.nxrStatusSmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("nxrStatusSmallImageList.ImageStream")));
            this.nxrStatusSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.nxrStatusSmallImageList.Images.SetKeyName(0, "Normal.png");
            this.nxrStatusSmallImageList.Images.SetKeyName(1, "ok.png");
            this.nxrStatusSmallImageList.Images.SetKeyName(2, "siteError.png");
            this.nxrStatusSmallImageList.Images.SetKeyName(3, "SysError.png");
            this.nxrStatusSmallImageList.Images.SetKeyName(4, "Loading.gif");
            this.nxrStatusSmallImageList.Images.SetKeyName(5, "Disabled.png");
            this.nxrStatusSmallImageList.Images.SetKeyName(6, "Unauth.png");
            // 
            // timerFlashing
            // 
            this.timerFlashing.Enabled = true;
            this.timerFlashing.Interval = 500;
            this.timerFlashing.Tick += new System.EventHandler(this.timerFlashing_Tick);
            // 
            // NXRStatusMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1329, 715);
            this.Controls.Add(this.tableLayoutPanelButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(720, 450);
            this.Name = "NXRStatusMonitorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "sureREC status monitor";
            this.Shown += new System.EventHandler(this.NXRStatusMonitorForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.NXRStatusMonitorForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NXRStatusMonitorForm_FormClosing);
            this.tableLayoutPanelButton.ResumeLayout(false);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanelLeft.ResumeLayout(false);
            this.panelInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
