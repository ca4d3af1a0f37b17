/*
 * Drives a dialog that schedules patrols for each monitor of a siteMATRIX. The left grid lists the
 * matrices with Start/Stop buttons, and the right side shows the monitor selectors, a weekly graph
 * and a table of the selected monitor's patrols. Work is asynchronous: the constructor asks
 * SiteMatrixPatrolSchedule for the matrix list, and that event builds the grid and requests enable
 * settings from VVInfoClient. The settings reply runs UpdateRunStatus, which simulates a row
 * click; this builds the monitor selectors and requests that monitor's schedule, whose arrival
 * fills m_patrolList, the graph and the table. Add, edit and delete send changes through
 * VVInfoClient and then call DisableInterface, which greys out the form until EnableInterface runs
 * or a BLOCKING_TIME millisecond timer fires.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Timers;
using System.Windows.Forms;
using CommonClass;
using IC;
using LangTranslationLib;
using GarraRex.Objects;
using WeeklyScheduleGraphCtrl;
using CalroZa;
using System.Drawing;

#endregion

namespace VV.PatrolScheduler 
{
    public partial class SiteMatrixPatrolScheduleForm : Form 
    {
        /// <summary>
        /// A pending change to one monitor's run checkbox, recorded by mon_OnCheckBoxChangeEvent
        /// and replayed to VVInfoClient when that matrix's Start button is pressed in
        /// siteMatrixDataGridView_CellClick.
        /// </summary>
        class MonStatusObj
        {
            /// <summary>
            /// The checkbox state the user chose for this monitor.
            /// </summary>
            public bool Enable;
            /// <summary>
            /// Matrix ID used to match the entry against a grid row's button cell Tag; -1 until the
            /// constructor sets it.
            /// </summary>
            public int MatrixID = -1;
            /// <summary>
            /// One-based monitor number, the same value passed as monitorID by the selector events;
            /// -1 until set.
            /// </summary>
            public int MonIndex = -1;
            public MonStatusObj(bool _enable, int _matrixID, int _monIndex)
            {
                Enable = _enable;
                MatrixID = _matrixID;
                MonIndex = _monIndex;
            }
        }

        #region constant defninition
        /// <summary>
        /// Minute step passed to the weekly graph's drag-drop setup and to the patrol dialog's
        /// SetDateTimeRange.
        /// </summary>
        const int DISPLAY_UNIT_IN_MIN = 10;
        /// <summary>
        /// Number of weekday bits read from a patrol's day mask and number of per-day lists kept;
        /// bit 0 is Monday and bit 6 is Sunday.
        /// </summary>
        const int NO_OF_WEEKDAY = 7;
        /// <summary>
        /// Timer interval in milliseconds used by DisableInterface; if no reply calls
        /// EnableInterface first, the form re-enables itself after this long.
        /// </summary>
        const int BLOCKING_TIME = 5000;
        #endregion

        #region variable defninition
        /// <summary>
        /// These labels are translated once, when the class is first used. Grid button cells and
        /// startAllPatrolBtn are later compared against these exact strings to tell running from
        /// stopped.
        /// </summary>
        private static String START_ALL = LangTranslator.Translate("Start All");
        private static String STOP_ALL = LangTranslator.Translate("Stop All");
        private static String START = LangTranslator.Translate("Start");
        private static String STOP = LangTranslator.Translate("Stop");
        /// <summary>
        /// One list of patrols per weekday. The constructor fills it with seven empty lists, and it
        /// is later replaced by the seven-day array built by m_siteMatrixPatrolSchedule.
        /// </summary>
        public List<List<PatrolList>> m_sevenDayPatrolListArray = new List<List<PatrolList>>();
        /// <summary>
        /// Patrols of the active matrix and monitor, in the same order as the rows of
        /// patrolScheduleTableListView, so a list view row index can be used directly as an index
        /// here.
        /// </summary>
        public List<PatrolList> m_patrolList = new List<PatrolList>();
        SiteTreeViewManager m_siteTreeViewManager = null;
        public VVInfoClient m_ic = null;
        public ImageList m_viewImageList = new ImageList();
        public ImageList m_siteImageList = new ImageList();
        /// <summary>
        /// Weekly graph blocks built from m_patrolList, one block per patrol per active weekday, so
        /// a patrol set for three days appears three times with the same ScheduleID.
        /// </summary>
        public ArrayList m_weeklyScheudleArrayList = new ArrayList();
        /// <summary>
        /// Views and sites chosen in the last accepted add dialog; they are sent with
        /// AddWholePatrolSchedule and cleared after the add loop ends.
        /// </summary>
        List<PatrolNode> m_insertList = new List<PatrolNode>();

        /// <summary>
        /// Invariant culture, so the creation timestamp text sent to the server does not depend on
        /// the user's regional settings.
        /// </summary>
        private CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// Per-matrix run settings with four EnableRuns flags, one per monitor. The settings event
        /// replaces this list, and SetPatrolScheduleEnable updates it locally after checkbox or
        /// Start actions.
        /// </summary>
        List<SiteMatrixPatrolScheduleSetting> m_patrolEnableSettings = new List<SiteMatrixPatrolScheduleSetting>();
        /// <summary>
        /// Wraps schedule loading and holds the active matrix and monitor IDs, which most handlers
        /// read to know what the right-hand pane shows.
        /// </summary>
        SiteMatrixPatrolSchedule m_siteMatrixPatrolSchedule;

        /// <summary>
        /// Group ID passed to every AddWholePatrolSchedule call.
        /// </summary>
        String m_groupID = String.Empty;
        /// <summary>
        /// ID of the patrol to reselect in the table after a rebuild; the edit flow sets it.
        /// </summary>
        String m_selectedPatrolListID = "";
        /// <summary>
        /// Matrix ID of the last row clicked in column 0. UpdateRunStatus uses it to reselect the
        /// same row after a grid rebuild, falling back to row 0 when it is -1 or no row has that
        /// ID.
        /// </summary>
        int m_selectedSMID = -1;

        /// <summary>
        /// Single timer shared by DisableInterface and EnableInterface; its Tick re-enables the
        /// form and restores the title.
        /// </summary>
        System.Windows.Forms.Timer m_blockScnClock = null;

        /// <summary>
        /// Position of the highlighted selector inside monitorPanel.Controls, not a monitor number;
        /// -1 when none matches.
        /// </summary>
        int m_activeMonIndex = -1;

        /// <summary>
        /// Every matrix from the last list event. Lookups by ID for names, monitor flags and
        /// start/stop go through this list.
        /// </summary>
        List<TableSiteMatrix> m_siteMatrixList = new List<TableSiteMatrix>();
        /// <summary>
        /// Matrices treated as online. Only rows whose ID is in this list get their Start/Stop
        /// button enabled, and Start All and Stop All only touch these matrices.
        /// </summary>
        List<TableSiteMatrix> m_onlineSiteMatrixList;
        /// <summary>
        /// Pending checkbox changes; see MonStatusObj.
        /// </summary>
        List<MonStatusObj> m_monObjList = new List<MonStatusObj>();
        #endregion

        #region contructor
        /// <summary>
        /// Wires everything up and starts the asynchronous chain that fills the form. The patrolSch
        /// argument is not stored.
        /// </summary>
        public SiteMatrixPatrolScheduleForm(SiteTreeViewManager patrolTreeViewManager, VVInfoClient ic, PatrolSchedule patrolSch,
            ImageList liveViewImageList, ImageList siteImageList, String groupID) 
        {
            InitializeComponent();

            // Edit and delete stay disabled until a patrol is selected in the table or the graph.
            patrolScheduleEditBtn.Enabled = false;
            patrolSchDelBtn.Enabled = false;

            // Gives m_sevenDayPatrolListArray its seven empty day lists before any schedule
            // arrives.
            InitialListArray();
            patrolWeeklyScheduleGraphCtrl.OnMouseDropOnWeekDayEvent +=
                new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.MouseDropOnWeekDayEvent(patrolWeeklyScheduleGraphCtrl_OnMouseDropOnWeekDayEvent);
            // Drag-drop on the graph is on at start; EnablePatrolScheduleButton and
            // BuildMonitorView later switch it off while the active matrix is running.
            patrolWeeklyScheduleGraphCtrl.SetMouseDragDropEnabled(true, true, DISPLAY_UNIT_IN_MIN);

            m_ic = ic;
            m_groupID = groupID;
            m_siteTreeViewManager = patrolTreeViewManager;
            m_viewImageList = liveViewImageList;
            m_siteImageList = siteImageList;
            m_siteMatrixPatrolSchedule = new SiteMatrixPatrolSchedule(m_ic);
            m_onlineSiteMatrixList = new List<TableSiteMatrix>();

            // Built here, but nothing starts it until DisableInterface or EnableInterface is
            // called.
            m_blockScnClock = new System.Windows.Forms.Timer();
            m_blockScnClock.Interval = BLOCKING_TIME;
            m_blockScnClock.Tick += new EventHandler(m_blockScnClock_Tick);

            patrolWeeklyScheduleGraphCtrl.OnScheduleIsSelectedEvent +=
                new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.ScheduleIsSelectedEvent(patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent);
            // These subscriptions form the reply side of each request this form makes;
            // PatrolSchedule_FormClosing removes them again.
            m_siteMatrixPatrolSchedule.OnAllSiteMatrixWithoutInfoReceivedEvent += m_siteMatrixPatrolSchedule_OnAllSiteMatrixWithoutInfoReceivedEvent;
            m_siteMatrixPatrolSchedule.OnMonitorPatrolScheduleReceivedEvent += m_siteMatrixPatrolSchedule_OnMonitorPatrolScheduleReceivedEvent;
            m_siteMatrixPatrolSchedule.OnSyncSiteMatrixAckReceivedEvent += m_siteMatrixPatrolSchedule_OnSyncSiteMatrixAckReceivedEvent;
            m_ic.OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent += m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent;
            m_ic.OnAlteredPatrolScheduleEvent += new IC.VVInfoClient.AlteredPatrolScheduleEvent(m_ic_OnAlteredPatrolScheduleEvent);
            m_ic.OnPatrolScheduleBroadcastMsgReceivedEvent += new VVInfoClient.PatrolScheduleBroadcastMsgReceivedEvent(m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent);

            // Sync the checkbox with the helper's current online-only flag before the first list
            // request, so the online list handling in the list event matches what is shown.
            showOnlineSMCheckBox.Checked = m_siteMatrixPatrolSchedule.IsGetOnlineSiteMatrix;
            // Starts the load chain; the reply arrives in
            // m_siteMatrixPatrolSchedule_OnAllSiteMatrixWithoutInfoReceivedEvent.
            m_siteMatrixPatrolSchedule.GetSiteMatrixList();

            // Translates the title and every control's text; it runs after InitializeComponent so
            // the designer texts exist.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Handles a range dragged on the weekly graph for one weekday and runs the same add flow
        /// as the Add button, with the dialog's time range and weekday already set from the drag.
        /// </summary>
        void patrolWeeklyScheduleGraphCtrl_OnMouseDropOnWeekDayEvent(object sender, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay, DateTime startDateTime, DateTime endDateTime)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Add a patrol schedule");
            SiteMatrixPatrolGroupMgr createPatrolGroupDialog = new SiteMatrixPatrolGroupMgr(m_siteTreeViewManager, m_viewImageList, m_siteImageList);

            // A drag can run backwards. An end of exactly 00:00 is kept as given, since it stands
            // for the end of the day; otherwise an end before the start swaps the two. For
            // example, dragging from 14:00 up to 10:00 opens the dialog with the range 10:00 to
            // 14:00.
            if ((endDateTime.Hour == 0 && endDateTime.Minute == 0) || endDateTime.CompareTo(startDateTime) >= 0)
            {
                createPatrolGroupDialog.SetDateTimeRange(startDateTime, endDateTime, DISPLAY_UNIT_IN_MIN);
            }
            else
            {
                createPatrolGroupDialog.SetDateTimeRange(endDateTime, startDateTime, DISPLAY_UNIT_IN_MIN);
            }
            createPatrolGroupDialog.SetWeekday(weekDay);

            // AddMonitorPatrolSchedule is called before the dialog opens, for the active matrix
            // and monitor.
            Int32 resultFlag = 0;
            m_siteMatrixPatrolSchedule.AddMonitorPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID);
            resultFlag = AddForm(createPatrolGroupDialog);

            // AddForm returns 1 for an invalid name and 2 for a time slot that could not be built.
            // Each time, a new dialog is opened with the data already entered and the flag, until
            // the user saves valid data or cancels, which both return 0.
            while (resultFlag > 0)
            {
                createPatrolGroupDialog = new SiteMatrixPatrolGroupMgr(m_siteTreeViewManager, createPatrolGroupDialog.m_patrolSchedule, m_viewImageList, m_siteImageList, false, resultFlag);
                resultFlag = AddForm(createPatrolGroupDialog);
            }
            // The insert list only matters for the AddWholePatrolSchedule call made inside
            // AddForm, so it is reset once the loop ends.
            m_insertList.Clear();

            // Asks the server to push the active monitor's schedule, whether or not anything was
            // saved.
            m_ic.UpdateSiteMatrixPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID); 

            //Idel patrol scehdule state must be enabled the run checkbox
            if (m_siteMatrixPatrolSchedule.IsHasPatrolSchedule() == false)
            {
                ((SiteMatrixPatrolSchMonSelector)monitorPanel.Controls[m_activeMonIndex]).EnableRun = true;
            }
        }

        /// <summary>
        /// Resets the per-day store to exactly seven empty lists, one per weekday bit.
        /// </summary>
        private void InitialListArray() 
        {
            m_sevenDayPatrolListArray.Clear();
            for (Int32 i = 0; i < NO_OF_WEEKDAY; i++) {
                m_sevenDayPatrolListArray.Add(new List<PatrolList>());
            }
        }
        #endregion

        #region private function for patrol schedule form's gui display
        /// <summary>
        /// For GUI to update the patrol list
        /// </summary>
        /// <param name="ptList">Patrol List</param>
        /// <param name="selectedPatrolScheduleID">Selected patrol schedule</param>
        private void UpdatePartrolScheduleListGUI(List<PatrolList> ptList, string selectedPatrolScheduleID) 
        {
            // Clearing first means an empty ptList leaves an empty table.
            this.patrolScheduleTableListView.Items.Clear();
            // Index of the row to reselect; it stays -1 when the ID is empty or not found.
            Int32 total = -1;
            if (ptList != null) {
                for (Int32 i = 0; i < ptList.Count; i++) {
                    ListViewItem item = new ListViewItem();

                    // Only while the active matrix runs does the row of the active patrol get
                    // image 1 of statusImageList, the arrow; the IDs are compared as strings and
                    // an active ID of 0 marks no row. When not running, every row gets ImageIndex
                    // -1.
                    if (m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID))
                    {
                        if (m_siteMatrixPatrolSchedule.ActivePatrolScheduleID != 0)
                        {
                            if (ptList[i].ID == m_siteMatrixPatrolSchedule.ActivePatrolScheduleID.ToString())
                            {
                                item.ImageIndex = 1;
                            }
                        }
                    }
                    else
                    {
                        item.ImageIndex = -1;
                    }

                    //patrol description
                    ListViewItem.ListViewSubItem patrolDescSubItem = new ListViewItem.ListViewSubItem();
                    // The first column holds only the icon, so the name, days, time and interval
                    // are added as sub items two to five, in the order of the designer's columns.
                    patrolDescSubItem.Text = ptList[i].desc.ToString();
                    item.SubItems.Add(patrolDescSubItem);
                    //patrol date
                    patrolDescSubItem = new ListViewItem.ListViewSubItem();
                    patrolDescSubItem.Text = BuildDayString(ptList[i].day);
                    item.SubItems.Add(patrolDescSubItem);

                    //patrol time
                    patrolDescSubItem = new ListViewItem.ListViewSubItem();
                    // An end time of 23:59 is stored for a patrol that runs to the end of the day
                    // and is shown as 24:00. For example, 08:00 to 23:59 displays as 08:00 -
                    // 24:00.
                    if (ptList[i].endTime.Hour == 23 && ptList[i].endTime.Minute == 59)
                    {
                        patrolDescSubItem.Text = ConvertTo2Digits(ptList[i].startTime.Hour.ToString()) + ":" + ConvertTo2Digits(ptList[i].startTime.Minute.ToString()) + " - " + "24:00";
                    }
                    else
                    {
                        patrolDescSubItem.Text = ConvertTo2Digits(ptList[i].startTime.Hour.ToString()) + ":" + ConvertTo2Digits(ptList[i].startTime.Minute.ToString()) + " - " + ConvertTo2Digits(ptList[i].endTime.Hour.ToString()) + ":" + ConvertTo2Digits(ptList[i].endTime.Minute.ToString());
                    }
                    item.SubItems.Add(patrolDescSubItem);

                    //patrol sequential time
                    patrolDescSubItem = new ListViewItem.ListViewSubItem();
                    // viewInterval is in seconds. Below 60 it is shown in seconds, exactly 60
                    // shows as 1 minute, and above that it is divided by 60; for example 120
                    // displays as 2 minutes.
                    if (ptList[i].viewInterval < 60)
                    {
                        patrolDescSubItem.Text = ptList[i].viewInterval.ToString() + " " + LangTranslator.Translate("seconds");
                    }
                    else if (ptList[i].viewInterval == 60)
                    {
                        patrolDescSubItem.Text = Convert.ToInt32(ptList[i].viewInterval / 60).ToString() + " " + LangTranslator.Translate("minute");
                    }
                    else
                    {
                        patrolDescSubItem.Text = Convert.ToInt32(ptList[i].viewInterval / 60).ToString() + " " + LangTranslator.Translate("minutes");
                    }
                    item.SubItems.Add(patrolDescSubItem);
                    // The patrol ID is stored in the Tag, where patrolSchDelBtn_Click reads it
                    // back.
                    item.Tag = ptList[i].ID;
                    this.patrolScheduleTableListView.Items.Add(item);

                    // An empty selection ID never matches, so a rebuild with "" leaves nothing
                    // selected.
                    if (selectedPatrolScheduleID != "" && selectedPatrolScheduleID == ptList[i].ID) {
                        total = i;
                    }
                }
                // Selecting and focusing the row keeps the highlight visible after the rebuild.
                if (total != -1) {
                    this.patrolScheduleTableListView.SelectedIndices.Clear();
                    this.patrolScheduleTableListView.SelectedIndices.Add(total);
                    this.patrolScheduleTableListView.Focus();
                }
            } else {
                patrolScheduleTableListView.Refresh();
            }
            MelveTix.AsyncLogWriter.logMessage(this, "Build site matrix patrol shedule table - ok");
        }

        /// <summary>
        /// Turns a weekday bit mask into a comma-separated list of translated day abbreviations
        /// from Monday to Sunday. For example, 5 (binary 101) gives Mon,Wed, 0 gives an empty
        /// string, and bits above the seventh are ignored.
        /// </summary>
        private String BuildDayString(Int32 tempDay) {
            String tempString = "";
            Boolean[] isDayActive = new bool[NO_OF_WEEKDAY];
            Int32 tempCountDay = 0;

            // Reads the lowest seven bits one by one: the remainder by 2 is the current bit, and
            // halving shifts the next bit down.
            for (Int32 i = 0; i < NO_OF_WEEKDAY; i++) {
                isDayActive[i] = Convert.ToBoolean(tempDay % 2);
                tempDay /= 2;
            }

            // tempCountDay stays at 0 or 1. A comma goes before every day after the first active
            // one, so each name after the first is preceded by exactly one comma.
            if (isDayActive[0]) {
                tempString += LangTranslator.Translate("Mon");
                tempCountDay++;
            }
            if (isDayActive[1]) {
                if (tempCountDay > 0) {
                    tempString += ",";
                    tempCountDay--;
                }
                tempString += LangTranslator.Translate("Tue");
                tempCountDay++;
            }
            if (isDayActive[2]) {
                if (tempCountDay > 0) {
                    tempString += ",";
                    tempCountDay--;
                }
                tempString += LangTranslator.Translate("Wed");
                tempCountDay++;
            }
            if (isDayActive[3]) {
                if (tempCountDay > 0) {
                    tempString += ",";
                    tempCountDay--;
                }
                tempString += LangTranslator.Translate("Thu");
                tempCountDay++;
            }
            if (isDayActive[4]) {
                if (tempCountDay > 0) {
                    tempString += ",";
                    tempCountDay--;
                }
                tempString += LangTranslator.Translate("Fri");
                tempCountDay++;
            }
            if (isDayActive[5]) {
                if (tempCountDay > 0) {
                    tempString += ",";
                    tempCountDay--;
                }
                tempString += LangTranslator.Translate("Sat");
                tempCountDay++;
            }
            if (isDayActive[6]) {
                if (tempCountDay > 0) {
                    tempString += ",";
                    tempCountDay--;
                }
                tempString += LangTranslator.Translate("Sun");
                tempCountDay++;
            }

            // Only the text is returned; the table's weekday column shows it.
            return tempString;
        }

        #endregion 

        #region Site matrix patrol schedule form function part

        /// <summary>
        /// Opens the patrol dialog with no preset time or weekday, retries while the entered data
        /// is rejected, then asks the server for the active monitor's updated schedule.
        /// </summary>
        private void AddPatrolGroupBtn_Click(object sender, EventArgs e) {
            MelveTix.AsyncLogWriter.logMessage(this, "Add a patrol schedule");
            SiteMatrixPatrolGroupMgr createPatrolGroupDialog = new SiteMatrixPatrolGroupMgr(m_siteTreeViewManager, m_viewImageList, m_siteImageList);

            Int32 resultFlag = 0;
            // AddMonitorPatrolSchedule is called for the active matrix and monitor before the
            // dialog is shown.
            m_siteMatrixPatrolSchedule.AddMonitorPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID);
            resultFlag = AddForm(createPatrolGroupDialog);

            // The retry dialog is built from the previous dialog's m_patrolSchedule, so the user's
            // input survives a rejected save; resultFlag tells the new dialog which check failed.
            while (resultFlag > 0) {
                createPatrolGroupDialog = new SiteMatrixPatrolGroupMgr(m_siteTreeViewManager, createPatrolGroupDialog.m_patrolSchedule, m_viewImageList, m_siteImageList, false, resultFlag);
                resultFlag = AddForm(createPatrolGroupDialog);
            }
            m_insertList.Clear();

            // The push request goes out even when the user cancelled at once.
            m_ic.UpdateSiteMatrixPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID);

            //Idel patrol scehdule state must be enabled the run checkbox
            if (m_siteMatrixPatrolSchedule.IsHasPatrolSchedule() == false) {
                ((SiteMatrixPatrolSchMonSelector)monitorPanel.Controls[m_activeMonIndex]).EnableRun = true;
            }
        }

        /// <summary>
        /// Shows the dialog once. It returns 0 when the user cancels or the save is sent, 1 when
        /// the group name is rejected and 2 when BuildPatrolScheduleTimeSlot fails. The name check
        /// runs first, so only one non-zero code is ever returned.
        /// </summary>
        private Int32 AddForm(SiteMatrixPatrolGroupMgr addPatrolListForm) {
            Int32 resultFlag = 0;
            // Validation happens only on OK; Cancel falls through and returns 0, which ends the
            // caller's retry loop.
            if (addPatrolListForm.ShowDialog() == DialogResult.OK) {
                bool isSaveOk = true;
                m_siteMatrixPatrolSchedule.CheckPatrolGroupNameIsValid(addPatrolListForm.m_patrolSchedule);
                // BuildPatrolScheduleTimeSlot is reached only once the name is valid; its false
                // result marks the time slot as unusable.
                if (!m_siteMatrixPatrolSchedule.CheckPatrolGroupNameIsValid(addPatrolListForm.m_patrolSchedule)) {
                    isSaveOk = false;
                    resultFlag += 1;
                } else if (!m_siteMatrixPatrolSchedule.BuildPatrolScheduleTimeSlot(addPatrolListForm.m_patrolSchedule)){
                    resultFlag += 2;
                    isSaveOk = false;
                }

                if (isSaveOk) {
                    // The dialog's chosen views and sites are kept so they go out with the add
                    // request.
                    m_insertList = addPatrolListForm.m_insertList;

                    // Times are sent as text made of a fixed date, then hour and minute without
                    // zero padding, then ":00", so 9:05 goes out as 9:5:00. The creation time is
                    // now, in yyyyMMdd HH:mm:ss invariant format. The matrix and monitor IDs of
                    // the active selection tie the patrol to that monitor.
                    m_ic.AddWholePatrolSchedule(addPatrolListForm.m_patrolSchedule.desc,
                                                m_groupID,
                                                "1/1/2009 " + addPatrolListForm.m_patrolSchedule.startTime.Hour.ToString() + ":" + addPatrolListForm.m_patrolSchedule.startTime.Minute.ToString() + ":00",
                                                "1/1/2009 " + addPatrolListForm.m_patrolSchedule.endTime.Hour.ToString() + ":" + addPatrolListForm.m_patrolSchedule.endTime.Minute.ToString() + ":00",
                                                addPatrolListForm.m_patrolSchedule.viewInterval.ToString(),
                                                "-1",
                                                System.DateTime.Now.ToString("yyyyMMdd HH:mm:ss", m_cultureInfo),
                                                addPatrolListForm.m_patrolSchedule.day.ToString(),
                                                addPatrolListForm.m_patrolSchedule.eventPriority.ToString(),
                                                "0",
                                                m_siteMatrixPatrolSchedule.ActiveSiteMatrixID.ToString(),
                                                m_siteMatrixPatrolSchedule.ActiveMonID.ToString(),
                                                m_insertList);
                    MelveTix.AsyncLogWriter.logMessage(this, "Try to add a new patrol schedule record with its view info.");
                    // Blocks the form until the server acknowledges through
                    // m_ic_OnAlteredPatrolScheduleEvent, or for BLOCKING_TIME ms at most.
                    DisableInterface();
                }
            }
            return resultFlag;
        }

        /// <summary>
        /// Redraws the table, then the graph. While the matrix runs, the graph shows which block is
        /// flashing; otherwise it shows which block is selected.
        /// </summary>
        private void UpdatePatrolScheduleFormGUI(String selectedPatrolScheduleID) {
            patrolScheduleTableListView.Items.Clear();
            
            UpdatePartrolScheduleListGUI(m_patrolList, selectedPatrolScheduleID);
            
            // The two graph updates are exclusive, because selection is only possible while the
            // matrix is stopped.
            if (m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID))
            {
                UpdateActiveScheduleViewNode();
            }
            else
            {
                UpdateScheduleViewNode();
            }
        }

        /// <summary>
        /// The form starts disabled, since its data arrives later through the load chain.
        /// </summary>
        private void PatrolSchedule_Load(object sender, EventArgs e) {
            DisableInterface();

            // Add is allowed only when the active matrix is not running; edit and delete wait for
            // a selection either way.
            if (m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID))
            {
                patrolSchDelBtn.Enabled = false;
                this.patrolScheduleAddBtn.Enabled = false;
                patrolScheduleEditBtn.Enabled = false;
            }
            else
            {
                patrolScheduleAddBtn.Enabled = true;
            }
        }
        
        /// <summary>
        /// Opens the patrol dialog on the selected table row and retries with the same dialog until
        /// the save is accepted or cancelled. It then asks for the updated schedule and disables
        /// the form until it arrives.
        /// </summary>
        private void patrolScheduleEditBtn_Click(object sender, EventArgs e) {
            Int32 resultFlag = 0;
            // The selected row's index is used directly on m_patrolList, which works because the
            // table rows are added in list order. The dialog's running flag comes from the active
            // matrix's state.
            SiteMatrixPatrolGroupMgr editPatrolGroupForm = new SiteMatrixPatrolGroupMgr(m_siteTreeViewManager,
                m_patrolList[this.patrolScheduleTableListView.SelectedItems[0].Index],
                m_viewImageList,
                m_siteImageList,
                m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID),
                resultFlag);

            resultFlag = EditForm(editPatrolGroupForm);
            MelveTix.AsyncLogWriter.logMessage(this, "Edit Schedule, ID is " + editPatrolGroupForm.m_patrolSchedule.ID);
            // Unlike the add flow, the same dialog object is shown again, so its own state holds
            // the user's edits between attempts.
            while (resultFlag > 0) {
                resultFlag = EditForm(editPatrolGroupForm);
            }
            // Remembered so the edited patrol is reselected when the table is rebuilt from the new
            // schedule.
            m_selectedPatrolListID = editPatrolGroupForm.m_patrolSchedule.ID;

            m_ic.UpdateSiteMatrixPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID);
            DisableInterface();
        }

        /// <summary>
        /// Shows the edit dialog once. It returns 0 for cancel or a sent update, 1 for an invalid
        /// name and 2 for a failed time slot build, the same codes as AddForm.
        /// </summary>
        private Int32 EditForm(SiteMatrixPatrolGroupMgr patrolEditForm) {
            Int32 resultFlag = 0;
            // Expands the dialog's tree before it is shown.
            patrolEditForm.ExpandAllTree();
            if (patrolEditForm.ShowDialog() == DialogResult.OK) {
                bool isSaveOk = true;
                if (!m_siteMatrixPatrolSchedule.CheckPatrolGroupNameIsValid(patrolEditForm.m_patrolSchedule)) {
                    resultFlag = 1;
                    isSaveOk = false;
                } else if (!m_siteMatrixPatrolSchedule.BuildPatrolScheduleTimeSlot(patrolEditForm.m_patrolSchedule)) {
                    isSaveOk = false;
                    resultFlag = 2;
                }
                if (isSaveOk) {
                    // The same time text format as in AddForm is used, but the patrol's original
                    // creatTime is sent instead of the current time.
                    m_ic.UpdatePatrolSchedule(patrolEditForm.m_patrolSchedule.ID,
                                                patrolEditForm.m_patrolSchedule.desc,
                                                "1/1/2009 " + patrolEditForm.m_patrolSchedule.startTime.Hour.ToString() + ":" + patrolEditForm.m_patrolSchedule.startTime.Minute.ToString() + ":00",
                                                "1/1/2009 " + patrolEditForm.m_patrolSchedule.endTime.Hour.ToString() + ":" + patrolEditForm.m_patrolSchedule.endTime.Minute.ToString() + ":00",
                                                patrolEditForm.m_patrolSchedule.viewInterval.ToString(),
                                                "-1",
                                                patrolEditForm.m_patrolSchedule.creatTime.ToString("yyyyMMdd HH:mm:ss", m_cultureInfo),
                                                patrolEditForm.m_patrolSchedule.day.ToString(),
                                                patrolEditForm.m_patrolSchedule.eventPriority.ToString(),
                                                "0",
                                                m_siteMatrixPatrolSchedule.ActiveSiteMatrixID.ToString());
                   
                    // Removed views and sites are deleted from the server before new ones are
                    // added.
                    for (Int32 i = 0; i < patrolEditForm.m_deleteList.Count; i++) {
                        m_ic.DelViewList(patrolEditForm.m_patrolSchedule.ID, patrolEditForm.m_deleteList[i].NodeID, patrolEditForm.m_deleteList[i].IsSite);
                    }
                    for (Int32 j = 0; j < patrolEditForm.m_insertList.Count; j++) {
                        // New views and sites are linked to the active monitor.
                        m_ic.AddViewList(patrolEditForm.m_patrolSchedule.ID, patrolEditForm.m_insertList[j].NodeID, patrolEditForm.m_insertList[j].IsSite, m_siteMatrixPatrolSchedule.ActiveMonID.ToString());
                    }
                    MelveTix.AsyncLogWriter.logMessage(this, "Edit Schedule success, ID is " + patrolEditForm.m_patrolSchedule.ID);
                }
            }
            return resultFlag;
        }

        /// <summary>
        /// Setting DialogResult on a form shown as a dialog closes it, which runs
        /// PatrolSchedule_FormClosing.
        /// </summary>
        private void patrolScheduleCancelBtn_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Keeps the graph and the table in step after a graph block is picked. Every block with
        /// the same ScheduleID is marked, and so is the matching table row. Edit and delete are
        /// enabled only while the active matrix is stopped; a null selection disables both.
        /// </summary>
        private void patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent(
            object sender, Boolean isDoubleClicked, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule selectedSchedule) {
            if (selectedSchedule != null) {
                // One patrol has a block on each of its active weekdays, so all of them are
                // marked, not just the clicked one.
                for (int i = 0; i < m_weeklyScheudleArrayList.Count; i++) {
                    if (selectedSchedule.ScheduleID == ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID) {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = true;
                        MelveTix.AsyncLogWriter.logMessage(this, ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID + "isSelected");
                    } else {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = false;
                        MelveTix.AsyncLogWriter.logMessage(this, ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID + "isNotSelected");
                    }
                }
            }

            if (selectedSchedule != null) {
                // Table rows follow m_patrolList order, so index i of the list is row i of the
                // table.
                for (int i = 0; i < m_patrolList.Count; i++) {
                    if (selectedSchedule.ScheduleID == Convert.ToInt32(m_patrolList[i].ID)) {
                        this.patrolScheduleTableListView.Items[i].Selected = true;
                    } else {
                        this.patrolScheduleTableListView.Items[i].Selected = false;
                    }
                }
                this.patrolScheduleTableListView.Focus();
                // A running matrix keeps edit and delete off even when a patrol is selected.
                if (!m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID))
                {
                    patrolSchDelBtn.Enabled = true;
                    patrolScheduleEditBtn.Enabled = true;
                }
            } else {
                patrolSchDelBtn.Enabled = false;
                patrolScheduleEditBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Handles broadcasts from siteMATRIX clients: a schedule update, a change to a matrix's
        /// running state, or a change of the node currently being patrolled.
        /// </summary>
        private void m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent(object sender, SiteMatrixPatrolScheduleMsg msg)
        {
            // Broadcasts from any other kind of client are ignored.
            if (msg.SourceClient is SourceSiteMatrixClientInfoUnit)
            {
                SourceSiteMatrixClientInfoUnit smInfo = (SourceSiteMatrixClientInfoUnit)msg.SourceClient;

                // Blocks the form while the updated schedule is reloaded.
                if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_COMMAND_SITEMATRIX_PATROL_SCHEDULE_UPDATED)
                {
                    DisableInterface();
                }
                else if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_COMMAND_SITEMATRIX_STOP_PATROL_SCHEDULE)
                {
                    // A stop broadcast still carries the running state. When IsRunning is true,
                    // the matching row is set to the STOP label and pink, its button is
                    // re-enabled, and editing is locked. The Start All button text is updated to
                    // match.
                    if (msg.IsRunning)
                    {
                        for (int i = 0; i < siteMatrixDataGridView.Rows.Count; i++)
                        {
                            if (Convert.ToInt32(siteMatrixDataGridView.Rows[i].Cells[0].Tag) == smInfo.SiteMatrixID)
                            {
                                if (((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled == false)
                                    ((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled = true; 
                                siteMatrixDataGridView.Rows[i].Cells[1].Value = STOP;
                                siteMatrixDataGridView.Rows[i].DefaultCellStyle.BackColor = Color.Pink;

                                EnablePatrolScheduleButton(false);
                                startAllPatrolBtn.Text = GetStartAllBtnText();
                            }
                        }
                    }
                    else
                    {
                        // Not running: the row is selected and set back to START and white, and
                        // editing is unlocked. The loop stops at the first row with that ID.
                        for (int i = 0; i < siteMatrixDataGridView.Rows.Count; i++)
                        {
                            if (Convert.ToInt32(siteMatrixDataGridView.Rows[i].Cells[0].Tag) == smInfo.SiteMatrixID)
                            {
                                siteMatrixDataGridView.Rows[i].Selected = true;
                                siteMatrixDataGridView.Rows[i].Cells[1].Value = START;
                                siteMatrixDataGridView.Rows[i].DefaultCellStyle.BackColor = Color.White;
                                break;
                            }
                        }
                        EnablePatrolScheduleButton(true);
                        MelveTix.AsyncLogWriter.logMessage(this, "sitematrix (" + smInfo.SiteMatrixID.ToString() + "-" + smInfo.MonitorID.ToString() + ") stopped");
                    }
                }
                else if (msg.BroadcastCmd == BroadcastCommand.BROADCAST_COMMAND_SITEMATRIX_PATROL_SCHEDULE_NODE_CHANGED)
                {
                    // Only the matrix and monitor being shown need their flashing block redrawn.
                    if (smInfo.SiteMatrixID == m_siteMatrixPatrolSchedule.ActiveSiteMatrixID && smInfo.MonitorID == m_siteMatrixPatrolSchedule.ActiveMonID)
                    {
                        UpdateActiveScheduleViewNode();
                    }
                    MelveTix.AsyncLogWriter.logMessage(this, "Update the active schedule view node, ID is " + msg.RunningNodeID.ToString());
                
                }
            }
        }

        /// <summary>
        /// Receives the matrix list. It rebuilds the grid and then requests the enable settings,
        /// whose reply enables buttons and selects a row.
        /// </summary>
        private void m_siteMatrixPatrolSchedule_OnAllSiteMatrixWithoutInfoReceivedEvent(object sender, List<GarraRex.Objects.TableSiteMatrix> siteMatrixList)
        {
            m_siteMatrixList = siteMatrixList;
            if (siteMatrixList != null)
            {
                // With the online-only option checked, the list just received becomes the online
                // list as well. Unchecked, m_onlineSiteMatrixList is left as it was.
                if (showOnlineSMCheckBox.Checked == true)
                {
                    m_onlineSiteMatrixList = siteMatrixList;
                }
                BuildGridView(siteMatrixList);
                // The reply arrives in
                // m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent.
                m_ic.GetAllSiteMatrixPatrolScheduleEnableSetting();   
                MelveTix.AsyncLogWriter.logMessage(this, "sitematrix info received"); 
            }
            else
            {
                // A null list hides the whole right-hand pane.
                EnableDisplaySMPatrolSchedule(false);
            }
        }

        /// <summary>
        /// Stops every graph block from flashing and rebuilds the table with no row selected.
        /// </summary>
        private void ClearActiveNode()
        {
            for (int i = 0; i < m_weeklyScheudleArrayList.Count; i++)
            {
                ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = false;
            }
            patrolWeeklyScheduleGraphCtrl.Refresh();
            UpdatePartrolScheduleListGUI(m_patrolList, "");
        }

        /// <summary>
        /// Rebuilds the grid: one row per matrix with its name and a Start/Stop button cell. The
        /// button cell is disabled here, and UpdateRunStatus enables it later for online matrices
        /// that have a monitor enabled.
        /// </summary>
        private void BuildGridView(List<TableSiteMatrix> siteMatrixList)
        {
            siteMatrixDataGridView.Rows.Clear();
            DataGridViewRow row;
            DataGridViewTextBoxCell siteMatrixNameCell;
            DataGridViewDisableButtonCell btnCell;

            for(Int32 i =0; i< siteMatrixList.Count; i++)
            {   
                row = new DataGridViewRow();
                siteMatrixNameCell = new DataGridViewTextBoxCell();
                btnCell = new DataGridViewDisableButtonCell();
                siteMatrixNameCell.Value = siteMatrixList[i].Name;
                // Both cells carry the matrix ID in their Tag; the other handlers look rows up by
                // these Tags.
                siteMatrixNameCell.Tag = siteMatrixList[i].ID;
                row.Cells.Add(siteMatrixNameCell);
                
                // The label starts from the matrix's stored running flag: START when stopped, STOP
                // when running.
                if (siteMatrixList[i].IsPatrolScheduleRunning == false)
                {
                    btnCell.Value = START;
                }
                else
                {
                    btnCell.Value = STOP;
                }

                btnCell.Enabled = false;
                
                btnCell.Tag = siteMatrixList[i].ID;
                row.Cells.Add(btnCell);
                siteMatrixDataGridView.Rows.Add(row);
            }
            siteMatrixDataGridView.Refresh();
            MelveTix.AsyncLogWriter.logMessage(this, "build site matrix data grid view"); 
        }

        /// <summary>
        /// Receives one monitor's schedule. It replaces m_patrolList and, when the schedule belongs
        /// to the active matrix and monitor, rebuilds the graph blocks and the table. It ends by
        /// calling EnableInterface in every case.
        /// </summary>
        private void m_siteMatrixPatrolSchedule_OnMonitorPatrolScheduleReceivedEvent(object sender, GarraRex.Objects.MonitorPatrolSchedule monitorPatrolSch, Boolean isGetLocalRecord)
        {
            if (monitorPatrolSch != null)
            {
                m_patrolList = monitorPatrolSch.PatrolScheduleList;
                // A schedule that did not come from a local record has its time slots built here,
                // one patrol at a time.
                if (!isGetLocalRecord)
                {
                    for (int i = 0; i < m_patrolList.Count; i++)
                    {
                        m_siteMatrixPatrolSchedule.BuildPatrolScheduleTimeSlot(m_patrolList[i]);
                    }
                }
                // Takes the per-day lists that m_siteMatrixPatrolSchedule built.
                m_sevenDayPatrolListArray = m_siteMatrixPatrolSchedule.ActiveSevenDayPatrolListArray;

                // A reply for a monitor that is no longer active still replaces m_patrolList, but
                // the graph and table are not redrawn.
                if (monitorPatrolSch.SiteMatrixID == m_siteMatrixPatrolSchedule.ActiveSiteMatrixID 
                    && monitorPatrolSch.MonitorID == m_siteMatrixPatrolSchedule.ActiveMonID)
                {
                    BuildPatrolSchedulerGUIArrayList();
                    UpdatePatrolScheduleFormGUI(m_selectedPatrolListID); 
                }
                MelveTix.AsyncLogWriter.logMessage(this, "monitor (" + monitorPatrolSch.SiteMatrixID.ToString() + "-" + monitorPatrolSch.MonitorID.ToString() + ") reveived");
            }
            else
            {
                // A null schedule clears the graph and the table.
                m_patrolList = new List<PatrolList>();
                BuildPatrolSchedulerGUIArrayList();
                UpdatePatrolScheduleFormGUI("");
            }

            // Releases the block set by DisableInterface after a short delay; see EnableInterface.
            EnableInterface();
        }
        
        /// <summary>
        /// Handles connect and disconnect notices for a matrix: mode 4 marks it online, mode 5
        /// marks it offline, and any other mode only rebuilds. The grid and run states are rebuilt
        /// either way.
        /// </summary>
        private void m_siteMatrixPatrolSchedule_OnSyncSiteMatrixAckReceivedEvent(object sender, Int32 siteMatrixID, Int32 matrixVideoViewID, Int32 mode)
        {
            // Blocks the form. The rebuild below ends in a simulated row click that requests a
            // schedule, and its arrival calls EnableInterface.
            DisableInterface();
            if (mode == 4)
            {
                // With no matrix list yet, the whole list is requested again instead of patching
                // it.
                if (m_siteMatrixList == null || m_siteMatrixList.Count == 0)
                {
                    m_siteMatrixPatrolSchedule.GetSiteMatrixList();
                }
                else
                {
                    TableSiteMatrix sm = m_siteMatrixPatrolSchedule.FindSiteMatrix(siteMatrixID);
                    
                    if (sm != null)
                    {
                       // The connected matrix joins the online list; the grid is rebuilt and the
                       // cached settings are reapplied so its button can be enabled.
                       m_onlineSiteMatrixList.Add(sm);
                       BuildGridView(m_siteMatrixList);
                       UpdateRunStatus(m_patrolEnableSettings);
                    }
                    else
                    {
                        // An unknown matrix ID triggers a fresh list request.
                        m_siteMatrixPatrolSchedule.GetSiteMatrixList();
                    }
                }
                MelveTix.AsyncLogWriter.logMessage(this, "new site matrix(" + siteMatrixID.ToString() + ") connected");
            }
            else if (mode == 5)
            {
                // For a disconnected matrix, its entry is removed from the online list and the
                // right-hand pane is hidden.
                TableSiteMatrix sm = m_siteMatrixPatrolSchedule.FindSiteMatrix(siteMatrixID);
                if (sm != null)
                {
                    for (int i = 0; i < m_onlineSiteMatrixList.Count; i++)
                    {
                        if (sm.ID == m_onlineSiteMatrixList[i].ID)
                        {
                           m_onlineSiteMatrixList.RemoveAt(i);
                           EnableDisplaySMPatrolSchedule(false);
                        }
                    }
 
                }
                BuildGridView(m_siteMatrixList);
                UpdateRunStatus(m_patrolEnableSettings);
                MelveTix.AsyncLogWriter.logMessage(this, "site matrix(" + siteMatrixID.ToString() + ") disconnected");
            }
            else
            {
                // Any other mode just redraws the grid from the cached lists.
                BuildGridView(m_siteMatrixList);
                UpdateRunStatus(m_patrolEnableSettings);       
            }
        }

        /// <summary>
        /// Caches the per-matrix run settings and applies them to the grid.
        /// </summary>
        private void m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, List<SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "site matrix enable setting received");
            m_patrolEnableSettings = smPatrolScheduleEnableList;
            UpdateRunStatus(smPatrolScheduleEnableList);
        }

        /// <summary>
        /// The server acknowledged an add or update, so the form can be released.
        /// </summary>
        private void m_ic_OnAlteredPatrolScheduleEvent(object sender)
        {
            MelveTix.AsyncLogWriter.logMessage(this, "add/updated site - ok");
            EnableInterface();
        }

        /// <summary>
        /// For each grid row whose matrix is online and has a setting, it requests the running
        /// status and enables the button when any of the four monitors may run. It then updates
        /// Start All and reselects a row by simulating a click on its name cell.
        /// </summary>
        private void UpdateRunStatus(List<SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList)
        {
            for (int i = 0; i < siteMatrixDataGridView.Rows.Count; i++)
            {
                for (int j = 0; j < smPatrolScheduleEnableList.Count; j++)
                {
                    // The row Tag holds an int and the setting holds a string ID, so both are
                    // compared as strings.
                    if (siteMatrixDataGridView.Rows[i].Cells[0].Tag.ToString() == smPatrolScheduleEnableList[j].SiteMatrixID)
                    {
                        // Offline matrices are skipped here, so their buttons keep the disabled
                        // state set by BuildGridView.
                        for (int k = 0; k < m_onlineSiteMatrixList.Count; k++)
                        {
                            if (smPatrolScheduleEnableList[j].SiteMatrixID == m_onlineSiteMatrixList[k].ID.ToString())
                            {
                                // The running status reply is handled elsewhere; this only sends
                                // the request.
                                m_ic.GetSiteMatrixPatrolScheduleRunningStatus(Convert.ToInt32(smPatrolScheduleEnableList[j].SiteMatrixID));
                                // EnableRuns holds one flag per monitor, indexes 0 to 3.
                                if (smPatrolScheduleEnableList[j].EnableRuns[0] || smPatrolScheduleEnableList[j].EnableRuns[1] || smPatrolScheduleEnableList[j].EnableRuns[2] || smPatrolScheduleEnableList[j].EnableRuns[3])
                                {
                                    if (((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled == false)
                                    {
                                        ((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled = true;
                                    }
                                }
                                else
                                {
                                    ((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled = false;
                                }
                                // The online list is assumed to hold each ID only once, so the
                                // search stops at the first match.
                                break;
                            }
                        }
                    }
                }
            }

            // The enabled state and the text are worked out separately: enabled depends on online
            // matrices with run settings, and the text depends on whether any row shows STOP.
            startAllPatrolBtn.Enabled = GetEnableStartAllButton();
            startAllPatrolBtn.Text = GetStartAllBtnText();
            siteMatrixDataGridView.Refresh();

            // After a rebuild the previous selection is restored, or row 0 is used. Calling the
            // click handler with column 0 rebuilds the monitor selectors and requests a schedule,
            // and with an empty grid it calls EnableInterface instead.
            int idx = FindRowIndexBySMID(m_selectedSMID);
            if (idx == -1)
            {
                DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(0, 0);
                siteMatrixDataGridView_CellClick(this, e);
            }
            else
            {
                DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(0, idx);
                siteMatrixDataGridView_CellClick(this, e);
            }
        }

        /// <summary>
        /// Returns STOP_ALL when any row's button reads STOP, otherwise START_ALL; for example, one
        /// running matrix among five gives STOP_ALL.
        /// </summary>
        private String GetStartAllBtnText()
        {
            for (int i = 0; i < siteMatrixDataGridView.Rows.Count; i++)
            {
                if (siteMatrixDataGridView.Rows[i].Cells[1].Value.ToString() == STOP)
                {
                    return STOP_ALL;
                }
            }
            return START_ALL;
        }               
                
        /// <summary>
        /// Returns the first grid row whose name cell Tag equals the ID, or -1 when there is none.
        /// </summary>
        private int FindRowIndexBySMID(int siteMATRIXID)
        {
            for (int i = 0; i < siteMatrixDataGridView.Rows.Count; i++)
            {
                if (Convert.ToInt32(siteMatrixDataGridView.Rows[i].Cells[0].Tag) == siteMATRIXID)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Marks the graph block of the table's selected patrol as selected and the others as not.
        /// The graph is then redrawn.
        /// </summary>
        private void UpdateScheduleViewNode()
        {
            for (int i = 0; i < m_weeklyScheudleArrayList.Count; i++) {
                // With no patrols, no selection, or a negative index, a block's IsSelected is left
                // unchanged.
                if (m_patrolList.Count <= 0) {
                } else if (this.patrolScheduleTableListView.SelectedIndices.Count <= 0) {
                } else if (this.patrolScheduleTableListView.SelectedIndices[0] < 0) {
                } else if (Convert.ToInt32(m_patrolList[this.patrolScheduleTableListView.SelectedIndices[0]].ID) == ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID) {
                    ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = true;
                } else {
                    ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = false;
                }

            }
            
            // The graph is given the whole list each time and then told to repaint.
            patrolWeeklyScheduleGraphCtrl.SetSchedule(m_weeklyScheudleArrayList);
            patrolWeeklyScheduleGraphCtrl.UpdateSchedule();
            MelveTix.AsyncLogWriter.logMessage(this, "updated patrol schedule graphical view ");
        }

        /// <summary>
        /// Makes today's block of the active patrol flash, clears flashing everywhere else, then
        /// rebuilds the table so the arrow icon moves.
        /// </summary>
        private void UpdateActiveScheduleViewNode() 
        {
            Int32 dayOfWeek; // is the day of weak be 0, which is sunday.
            DateTime dayNow = DateTime.Now;
            // DayOfWeek counts from Sunday as 0, while the graph's weekdays start at Monday.
            // Sunday therefore becomes 6 and every other day moves down by one; for example
            // Wednesday (3) becomes 2.
            if (Convert.ToInt32(dayNow.DayOfWeek) == 0) {
                dayOfWeek = NO_OF_WEEKDAY - 1;
            } else {
                dayOfWeek = Convert.ToInt32(DateTime.Now.DayOfWeek) - 1;
            }

            for (int i = 0; i < m_weeklyScheudleArrayList.Count; i++) {
                // The previous active patrol stops flashing even when its ID differs from the new
                // one.
                if (((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID ==m_siteMatrixPatrolSchedule.PrevActivePatrolScheduleID)
                {
                    ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = false;
                }

                // Only the block on today's weekday flashes, so a patrol set for Monday and Friday
                // flashes only on its Friday block when today is Friday.
                if (((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID ==m_siteMatrixPatrolSchedule.ActivePatrolScheduleID) 
                {
                    if (Convert.ToInt32(((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).Weekday) == dayOfWeek) {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = true;
                    }
                }
                else
                {
                    ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = false;
                }
            }
            patrolWeeklyScheduleGraphCtrl.SetSchedule(m_weeklyScheudleArrayList);
            patrolWeeklyScheduleGraphCtrl.UpdateSchedule();

            // The broadcast that calls this may arrive off the UI thread, so the table rebuild is
            // queued with BeginInvoke in that case.
            if (this.InvokeRequired == false) 
            {
                UpdatePartrolScheduleListGUI(m_patrolList, m_selectedPatrolListID);
            } 
            else 
            {
                MelveTix.AsyncLogWriter.logError(this, "Error in patrol scheduler");
                MethodInvoker mi;
                mi = new MethodInvoker(delegate() {
                    UpdatePartrolScheduleListGUI(m_patrolList, m_selectedPatrolListID);
                });

                this.BeginInvoke(mi);
            } 

            MelveTix.AsyncLogWriter.logMessage(this, "Active node is updated");
        }

        /// <summary>
        /// Pads a one-character number with a leading zero, for example "5" becomes "05"; longer
        /// text is returned unchanged.
        /// </summary>
        private String ConvertTo2Digits(String str) {
            if (str.Length < 2) {
                return "0" + str;
            } else
                return str;
        }

        #endregion 

        #region control setting of this form
        /// <summary>
        /// Detaches the handlers from m_ic and m_siteMatrixPatrolSchedule so that later replies and
        /// broadcasts do not reach the closed form.
        /// </summary>
        private void PatrolSchedule_FormClosing(object sender, FormClosingEventArgs e) {
            patrolWeeklyScheduleGraphCtrl.OnScheduleIsSelectedEvent -= new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.ScheduleIsSelectedEvent(patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent);
            m_siteMatrixPatrolSchedule.OnMonitorPatrolScheduleReceivedEvent -= m_siteMatrixPatrolSchedule_OnMonitorPatrolScheduleReceivedEvent;
            m_siteMatrixPatrolSchedule.OnAllSiteMatrixWithoutInfoReceivedEvent -= m_siteMatrixPatrolSchedule_OnAllSiteMatrixWithoutInfoReceivedEvent;
            m_siteMatrixPatrolSchedule.OnSyncSiteMatrixAckReceivedEvent -= m_siteMatrixPatrolSchedule_OnSyncSiteMatrixAckReceivedEvent;
            m_ic.OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent -= new VVInfoClient.AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(m_ic_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent);
            m_ic.OnPatrolScheduleBroadcastMsgReceivedEvent -= new VVInfoClient.PatrolScheduleBroadcastMsgReceivedEvent(m_ic_OnPatrolScheduleBroadcastMsgReceivedEvent);
            m_ic.OnAlteredPatrolScheduleEvent -= new IC.VVInfoClient.AlteredPatrolScheduleEvent(m_ic_OnAlteredPatrolScheduleEvent);
            // The schedule helper is closed last, after the form has stopped listening to it.
            m_siteMatrixPatrolSchedule.Close();
            MelveTix.AsyncLogWriter.logMessage(this, "site matrix patrols schedule form closed");
        }

        /// <summary>
        /// Deletes the selected patrol locally and on the server, then asks for the updated
        /// schedule. Edit and delete are disabled first, because the selection no longer exists.
        /// </summary>
        private void patrolSchDelBtn_Click(object sender, EventArgs e) {
            this.patrolSchDelBtn.Enabled = false;
            this.patrolScheduleEditBtn.Enabled = false;

            // The patrol ID is read from the row Tag set in UpdatePartrolScheduleListGUI.
            Int32 patrolID = Convert.ToInt32(this.patrolScheduleTableListView.SelectedItems[0].Tag.ToString());

            // The local delete happens before the server calls.
            m_siteMatrixPatrolSchedule.DeleteExistingPatrolSchedule(patrolID);
            m_ic.DelPatrolSchedule(patrolID.ToString(), m_siteMatrixPatrolSchedule.ActiveSiteMatrixID.ToString());
            m_ic.UpdateSiteMatrixPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID);
            MelveTix.AsyncLogWriter.logMessage(this, "Delete patrol schedule(" + m_siteMatrixPatrolSchedule.ActiveSiteMatrixID.ToString() + "-" +
                    m_siteMatrixPatrolSchedule.ActiveMonID.ToString() + "-" + patrolID.ToString() + ")");
        }

        /// <summary>
        /// A double-click on a row opens the edit dialog.
        /// </summary>
        private void patrolScheduleTableListView_DoubleClick(object sender, EventArgs e) {
            patrolScheduleEditBtn_Click(sender, e);
        }

        /// <summary>
        /// Mirrors a table selection onto the graph by sending each graph block with the selected
        /// patrol's ID through the graph's selection handler.
        /// </summary>
        private void patrolScheduleTableListView_Click(object sender, EventArgs e) {
            for (Int32 i = 0; i < m_weeklyScheudleArrayList.Count; i++) {
                if (m_patrolList.Count > 0 && Convert.ToInt32(m_patrolList[this.patrolScheduleTableListView.SelectedIndices[0]].ID) == ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID) {
                    patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent(
                    this, false, (WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]);
                }
            }
            patrolWeeklyScheduleGraphCtrl.Refresh();
        }

        /// <summary>
        /// A double-click on the graph edits the patrol selected in the table, and only when a row
        /// is selected.
        /// </summary>
        private void patrolWeeklyScheduleGraphCtrl_DoubleClick(object sender, EventArgs e) {
            if (this.patrolScheduleTableListView.SelectedIndices.Count != 0) {
                patrolScheduleEditBtn_Click(sender, e);
            }
        }

        /// <summary>
        /// Maps a patrol ID to a fixed palette of 32 colors by remainder, so IDs 1 and 33 both give
        /// Orange; empty IDs are mapped through 0, which gives Red.
        /// </summary>
        private Color AssignColor(Int32 colorCode) {
            Color[] colorArray = new Color[]
            {
                Color.Red, 
                Color.Orange,
                Color.BurlyWood,
                Color.Green, 
                Color.Blue, 
                Color.BlueViolet,
                Color.Violet, 
                Color.Brown, 
                Color.Coral, 
                Color.Cyan,
                Color.DarkOrange,
                Color.DeepPink,
                Color.Pink,
                Color.RoyalBlue,
                Color.OrangeRed,
                Color.LightCyan,
                Color.LawnGreen,
                Color.IndianRed,
                Color.GreenYellow,
                Color.SeaGreen,
                Color.Firebrick,
                Color.SaddleBrown,
                Color.Salmon,
                Color.Teal,
                Color.SteelBlue,
                Color.Tomato,
                Color.PowderBlue,
                Color.PaleVioletRed,
                Color.Navy,
                Color.MediumSlateBlue,
                Color.MediumPurple,
                Color.MediumBlue
            };

            // The remainder keeps the index inside the palette for non-negative codes.
            return colorArray[(colorCode % colorArray.Length)];
        }

        /// <summary>
        /// Turns m_patrolList into graph blocks, one per patrol per active weekday. Each block
        /// carries its time range, the patrol's color, its name and a text that lists the range,
        /// the views and the sites.
        /// </summary>
        private void BuildPatrolSchedulerGUIArrayList() 
        {
            m_weeklyScheudleArrayList.Clear();
            Boolean[] isDayActive = new bool[NO_OF_WEEKDAY];

            for (int i = 0; i < m_patrolList.Count; i++) 
            {
                // The same bit reading as BuildDayString: bit j set means weekday j, from Monday
                // at 0.
                Int32 tempDayvalue = m_patrolList[i].day;
                for (Int32 j = 0; j < NO_OF_WEEKDAY; j++) 
                {
                    isDayActive[j] = Convert.ToBoolean(tempDayvalue % 2);
                    tempDayvalue /= 2;
                }

                Color tempColor;
                // An empty ID gets color 0 here, and it is set to "0" below so that
                // Convert.ToInt32 can read it.
                if (m_patrolList[i].ID == "") 
                {
                    tempColor = AssignColor(0);
                }
                else
                {
                    tempColor = AssignColor(Convert.ToInt32(m_patrolList[i].ID));
                }

                for (int j = 0; j < NO_OF_WEEKDAY; j++) 
                {
                    if (isDayActive[j]) {
                        String endTime = "";
                        // An end of 23:59 is shown as 24:00, as in the table.
                        if (m_patrolList[i].endTime.Hour == 23 && m_patrolList[i].endTime.Minute == 59) 
                        {
                            endTime = "24:00";
                        }
                        else
                        {
                            endTime = ConvertTo2Digits(m_patrolList[i].endTime.Hour.ToString()) + ":" + ConvertTo2Digits(m_patrolList[i].endTime.Minute.ToString());
                        }
                        String scheduleDescription = ConvertTo2Digits(m_patrolList[i].startTime.Hour.ToString()) + ":" + ConvertTo2Digits(m_patrolList[i].startTime.Minute.ToString()) + " - " + endTime;

                        if (m_patrolList[i].patrolViewList.Count > 0)
                            scheduleDescription += "\n" + LangTranslator.Translate("Views:");
                        for (int k = 0; k < m_patrolList[i].patrolViewList.Count; k++)
                        {
                            scheduleDescription += "\n -" + m_patrolList[i].patrolViewList[k].Name;
                            // The view list is cut once the index passes 10.
                            // That leaves at most 12 names before the ellipsis.
                            if (k > 10) {
                                scheduleDescription += "\n ...";
                                break;
                            }
                        }


                        if (m_patrolList[i].patrolSiteList.Count > 0)
                            scheduleDescription += "\n" + LangTranslator.Translate("Sites:");
                        for (int k = 0; k < m_patrolList[i].patrolSiteList.Count; k++)
                        {
                            scheduleDescription += "\n -" + m_patrolList[i].patrolSiteList[k].Name;
                            // Sites share the space left by the views. The ellipsis follows the
                            // site at index 9 minus the view count, so 3 views allow 7 site names
                            // and no views allow 10; with 9 or more views only one site is listed
                            // before it.
                            if (k > 8 - m_patrolList[i].patrolViewList.Count)
                            {
                                scheduleDescription += "\n ...";
                                break;
                            }
                        }

                        // Changed in m_patrolList itself, so later string comparisons with this
                        // patrol use "0".
                        if (m_patrolList[i].ID == "")
                        {
                            m_patrolList[i].ID = "0";
                        }

                        // The block's weekday is the bit position j cast to the graph's WEEKDAY;
                        // the last argument is false.
                        WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule tempSchedule = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule(
                            Convert.ToInt32(m_patrolList[i].ID),
                            (WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY)j,
                            m_patrolList[i].startTime,
                            m_patrolList[i].endTime,
                            tempColor,
                            m_patrolList[i].desc,
                            scheduleDescription,
                            false);
                        m_weeklyScheudleArrayList.Add(tempSchedule);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the tooltip title for whichever of the four icon buttons the tooltip is showing on.
        /// </summary>
        private void mainToolTip_Popup(object sender, PopupEventArgs e)
        {
            if (e.AssociatedControl is Button && (Button)e.AssociatedControl == patrolScheduleAddBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Add");
            }            
            else if (e.AssociatedControl is Button && (Button)e.AssociatedControl == patrolSchDelBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Delete");

            }          
            else if (e.AssociatedControl is Button && (Button)e.AssociatedControl == patrolScheduleEditBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Edit");
            }       
            else if (e.AssociatedControl is Button && (Button)e.AssociatedControl == patrolScheduleCancelBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Exit");
            }
        }


        /// <summary>
        /// The three EnabledChanged handlers swap in a dimmed copy of the icon while their button
        /// is disabled and the normal icon when it is enabled again.
        /// </summary>
        private void patrolSchDelBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (patrolSchDelBtn.Enabled == false)
            {
                patrolSchDelBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(VV.Properties.Resources._1251432114_minus_white);
            }
            else
            {
                patrolSchDelBtn.BackgroundImage = VV.Properties.Resources._1251432114_minus_white;
            }
        }

        private void patrolScheduleEditBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (patrolScheduleEditBtn.Enabled == false)
            {
                patrolScheduleEditBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(VV.Properties.Resources._1253261550_edit);
            }
            else
            {
                patrolScheduleEditBtn.BackgroundImage = VV.Properties.Resources._1253261550_edit;
            }
        }

        private void patrolScheduleAddBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (patrolScheduleAddBtn.Enabled == false)
            {
                patrolScheduleAddBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(VV.Properties.Resources._1251432094_plus);
            }
            else
            {
                patrolScheduleAddBtn.BackgroundImage = VV.Properties.Resources._1251432094_plus;
            }
        }
 
        /// <summary>
        /// Nothing is done when the form is first shown; loading starts in the constructor.
        /// </summary>
        private void PatrolScheduleForm_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles real and simulated clicks on the grid. Column 0 selects the matrix and shows its
        /// monitors. Column 1 also shows the monitors and, if the button is enabled, starts or
        /// stops that matrix, going by its current label.
        /// </summary>
        private void siteMatrixDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (siteMatrixDataGridView.Rows.Count > 0)
            {
                // Forces the name cell to be selected, so a simulated click from UpdateRunStatus
                // highlights the row too.
                if (e.RowIndex > -1 && siteMatrixDataGridView.Rows[e.RowIndex].Cells[0].Selected == false)
                    siteMatrixDataGridView.Rows[e.RowIndex].Cells[0].Selected = true; 
 
                if (e.RowIndex != -1)
                {
                    // The row's label decides whether editing is allowed: STOP means running, so
                    // add, the checkboxes and drag-drop are turned off.
                    if (e.ColumnIndex == 0)
                    {
                        BuildMonitorView(siteMatrixDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString());
                        m_selectedSMID = Convert.ToInt32(siteMatrixDataGridView.Rows[e.RowIndex].Cells[0].Tag);
                        if (siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString() == STOP)
                        {
                            EnablePatrolScheduleButton(false);
                        }
                        else
                        {
                            EnablePatrolScheduleButton(true);
                        }
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        // The monitor view and the edit lock are refreshed before the start or
                        // stop action, so they follow the row's state before the toggle.
                        BuildMonitorView(siteMatrixDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString());
                        if (siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString() == STOP)
                        {
                            EnablePatrolScheduleButton(false);
                        }
                        else
                        {
                            EnablePatrolScheduleButton(true);
                        }

                        // A disabled button cell is ignored, which is how offline matrices and
                        // matrices with no monitor enabled are kept from starting.
                        if (((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[e.RowIndex].Cells[1]).Enabled)
                        {
                            if (siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString() == START)
                            {
                                // The matrix ID comes from the button cell's Tag.
                                Int32 smID = Convert.ToInt32(siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString());
                                for (Int32 i = 0; i < m_monObjList.Count; i++)
                                {
                                    if (smID == m_monObjList[i].MatrixID)
                                    {
                                        // Each pending checkbox change for this matrix is sent
                                        // again and applied to the local settings. Monitors set to
                                        // run also get their schedule pushed before the matrix
                                        // starts.
                                        m_ic.UpdateStieMatrixPatrolEnableSetting(m_monObjList[i].MatrixID.ToString(), m_monObjList[i].MonIndex.ToString(), m_monObjList[i].Enable);
                                        SetPatrolScheduleEnable(m_monObjList[i].MatrixID.ToString(), m_monObjList[i].MonIndex, m_monObjList[i].Enable);
                                        if (m_monObjList[i].Enable) 
                                        {
                                           m_ic.UpdateSiteMatrixPatrolSchedule(m_monObjList[i].MatrixID, m_monObjList[i].MonIndex);  
                                        }
                                    }
                                }

                                // Start goes to the server, and the row is set to the running look
                                // at once, without waiting for a reply.
                                StartSiteMatrixPatrolSchedule(siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString());
                                siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Value = STOP;
                                siteMatrixDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Pink;
                                MelveTix.AsyncLogWriter.logMessage(this, "site matrix (" + siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString() + ") start...");
                            }
                            else if (siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString() == STOP)
                            {
                                // Stopping sets the row back to START and white.
                                StopSiteMatrixPatrolSchedule(siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString());
                                siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Value = START;
                                siteMatrixDataGridView.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                                MelveTix.AsyncLogWriter.logMessage(this, "site matrix (" + siteMatrixDataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString() + ") stop...");
                            }
                        }
                    }
                }
            }
            else
            {
                // With no rows there is nothing to select, so the form is released.
                EnableInterface();
            }
        }

        /// <summary>
        /// Starts a matrix's patrol and saves its run setting as enabled. Nothing is sent when the
        /// ID is not in m_siteMatrixList.
        /// </summary>
        private void StartSiteMatrixPatrolSchedule(String siteMatrixID)
        {
            for (int i = 0; i < m_siteMatrixList.Count; i++)
            {
                if (m_siteMatrixList[i].ID == Convert.ToInt32(siteMatrixID))
                {
                    m_ic.StartSiteMatrixPatrolSchedule(Convert.ToInt32(siteMatrixID));
                    m_ic.UpdateStieMatrixPatrolEnableSetting(siteMatrixID, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Stops a matrix's patrol and saves its run setting as disabled. Nothing is sent when the
        /// ID is not in m_siteMatrixList.
        /// </summary>
        private void StopSiteMatrixPatrolSchedule(String siteMatrixID)
        {
            for (int i = 0; i < m_siteMatrixList.Count; i++)
            {
                if (m_siteMatrixList[i].ID == Convert.ToInt32(siteMatrixID))
                {
                    m_ic.StopSiteMatrixPatrolSchedule(Convert.ToInt32(siteMatrixID));
                    m_ic.UpdateStieMatrixPatrolEnableSetting(siteMatrixID, false);
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds monitorPanel with one selector per enabled monitor of the given matrix, labels
        /// the pane with the matrix name, and picks a monitor. If this matrix is already active and
        /// its active monitor is enabled, that monitor is kept; otherwise the first enabled monitor
        /// is used.
        /// </summary>
        private void BuildMonitorView(String siteMatrixID)
        {
            Boolean needToChooseMon = false;
            for (int i = 0; i < m_siteMatrixList.Count; i++)
            {
                if (m_siteMatrixList[i].ID == Convert.ToInt32(siteMatrixID))
                {
                    Boolean isFind = true;
                    Int32 firstMonFindIndex = 0;
                    monitorPanel.Controls.Clear();
                    monitorPanel.Padding = new System.Windows.Forms.Padding(10);
                    siteMatrixNameLabel.Text = m_siteMatrixList[i].Name;
                    siteMatrixNameLabel.BackColor = Color.DeepSkyBlue;
                    // Each matrix has four monitor slots, numbered 1 to 4 in the selector and the
                    // events.
                    for (int j = 0; j < 4; j++)
                    {
                        
                        if (m_siteMatrixList[i].MEnabled[j] == true)
                        {
                            SiteMatrixPatrolSchMonSelector mon = new SiteMatrixPatrolSchMonSelector(siteMatrixID, Convert.ToString(j + 1), GetMonitorName(Convert.ToInt32(siteMatrixID), j + 1),
                                GetPatrolScheduleEnable(siteMatrixID, j+1));
                            mon.OnMonitorClickEvent += new SiteMatrixPatrolSchMonSelector.MonitorClickEvent(mon_OnMonitorClickEvent);
                            mon.OnCheckBoxChangeEvent += new SiteMatrixPatrolSchMonSelector.CheckBoxChangeEvent(mon_OnCheckBoxChangeEvent);
                            // Position comes from the slot number, so a disabled monitor leaves a
                            // 110-pixel gap instead of moving the later selectors left.
                            mon.Location = new System.Drawing.Point(j * 110, 0);
                            monitorPanel.Controls.Add(mon);
                            // Records the one-based number of the first enabled monitor; it stays
                            // 0 when none is enabled.
                            if (isFind == true)
                            {
                                isFind = false;
                                firstMonFindIndex = j + 1;
                            }                            
                        }

                        // needToChooseMon keeps the current monitor when the user returns to the
                        // active matrix and that monitor is still enabled.
                        if (m_siteMatrixList[i].ID == Convert.ToInt32(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID))
                        {
                            if (m_siteMatrixList[i].MEnabled[m_siteMatrixPatrolSchedule.ActiveMonID - 1] == true)
                            {
                                needToChooseMon = true;
                                
                            }
                        }
                    }
                    //Auto choose monitor 
                    if (needToChooseMon)
                    {
                        // The call goes through the click handler, so the selector is highlighted
                        // and the monitor's schedule is requested.
                        mon_OnMonitorClickEvent(this, Convert.ToInt32(siteMatrixID), m_siteMatrixPatrolSchedule.ActiveMonID);
                    }
                    else
                    {
                        // With no enabled monitor, 0 matches no selector and the click handler
                        // returns early, leaving the previous active IDs unchanged.
                        mon_OnMonitorClickEvent(this, Convert.ToInt32(siteMatrixID), firstMonFindIndex);
                    }

                }
            }
            // Drag-drop on the graph is allowed only while the active matrix is stopped.
            patrolWeeklyScheduleGraphCtrl.SetMouseDragDropEnabled(!m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID), true, DISPLAY_UNIT_IN_MIN);
        }

        /// <summary>
        /// m_activeMonIndex stores the selector's position in the panel, which other handlers use
        /// to index monitorPanel.Controls. It is -1 while no selector in the panel matches.
        /// </summary>
        private void mon_OnMonitorClickEvent(object sender, Int32 siteMatrixID, Int32 monitorID)
        {
            // Several selectors with the same MonitorID would leave the last one chosen, since the
            // search does not stop at a match.
            m_activeMonIndex = -1;
            for (Int32 i = 0; i < monitorPanel.Controls.Count; i++)
            {
                if (((SiteMatrixPatrolSchMonSelector)monitorPanel.Controls[i]).MonitorID == monitorID) 
                {
                    m_activeMonIndex = i;
                }
            }
            // A monitor with no selector in the panel changes nothing.
            if (m_activeMonIndex == -1)
            {
                return;
            }

            for (Int32 i = 0; i < monitorPanel.Controls.Count; i++)
            {
                if (i == m_activeMonIndex)
                {
                    monitorPanel.Controls[i].BackColor = Color.Yellow;
                }
                else
                {
                    monitorPanel.Controls[i].BackColor = SystemColors.Control;
                }
            }
            // The active IDs are changed only once a matching selector exists. Later add, edit and
            // delete calls use these IDs.
            m_siteMatrixPatrolSchedule.ActiveSiteMatrixID = siteMatrixID;
            m_siteMatrixPatrolSchedule.ActiveMonID = monitorID;
            // The reply arrives in
            // m_siteMatrixPatrolSchedule_OnMonitorPatrolScheduleReceivedEvent, which fills the
            // graph and the table.
            m_siteMatrixPatrolSchedule.GetMonitorPatrolSchedule(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID, m_siteMatrixPatrolSchedule.ActiveMonID);
            // Asks which node is running now, so the active patrol can be marked.
            m_ic.GetSiteMatrixPatrolScheduleRunningNodeID(siteMatrixID, monitorID);
            EnableDisplaySMPatrolSchedule(true);
            EnablePatrolScheduleButton(!m_siteMatrixPatrolSchedule.IsSiteMatrixPatrolScheduleRunning(m_siteMatrixPatrolSchedule.ActiveSiteMatrixID));
        }

        /// <summary>
        /// Handles a monitor's run checkbox: it records the change as pending, sends it to the
        /// server at once and updates the local settings and the grid button.
        /// </summary>
        private void mon_OnCheckBoxChangeEvent(object sender, Int32 siteMatrixID, Int32 monitorID, bool enableRun)
        {
            bool found = false;
            for (Int32 i = 0; i < m_monObjList.Count; i++)
            {
                // Toggling back to an entry's recorded state removes it, because the second toggle
                // finds an opposite entry and removes it without adding a new one. An even number
                // of toggles therefore leaves no pending entry.
                if (m_monObjList[i].MatrixID == siteMatrixID && m_monObjList[i].MonIndex == monitorID)
                {
                    if (m_monObjList[i].Enable != enableRun)
                    {
                        m_monObjList.Remove(m_monObjList[i]);
                    }
                    found = true;
                }
            }

            if (!found)
            {
                m_monObjList.Add(new MonStatusObj(enableRun, siteMatrixID, monitorID));
            }

            // The server is told immediately, whether or not an entry is pending.
            m_ic.UpdateStieMatrixPatrolEnableSetting(siteMatrixID.ToString(), monitorID.ToString(), enableRun);
            SetPatrolScheduleEnable(siteMatrixID.ToString(), monitorID, enableRun);
        }
        
        /// <summary>
        /// Sets what can be edited: delete and edit are always turned off, because they need a
        /// fresh selection. Add, every monitor checkbox and graph drag-drop follow the flag.
        /// </summary>
        private void EnablePatrolScheduleButton(Boolean enable)
        {
           
            patrolSchDelBtn.Enabled = false;
            patrolScheduleAddBtn.Enabled = enable;
            patrolScheduleEditBtn.Enabled = false; 
            for (Int32 i = 0; i < monitorPanel.Controls.Count; i++)
            {
                ((SiteMatrixPatrolSchMonSelector)monitorPanel.Controls[i]).SetEnableCheckBox(enable);
            }
              patrolWeeklyScheduleGraphCtrl.SetMouseDragDropEnabled(enable, true, DISPLAY_UNIT_IN_MIN);
        }

        /// <summary>
        /// Returns the name of a one-based monitor, or an empty string when the matrix is unknown
        /// or the monitor is disabled.
        /// </summary>
        private String GetMonitorName(Int32 siteMatrixID, Int32 monID)
        {
            for (int i = 0; i < m_siteMatrixList.Count; i++)
            {
                if (m_siteMatrixList[i].ID == siteMatrixID)
                {
                    if (m_siteMatrixList[i].MEnabled[monID - 1])
                    {
                        return m_siteMatrixList[i].MName[monID - 1];
                    }
                    else
                        return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Reads a one-based monitor's run flag from the cached settings. It returns false when
        /// there are no settings or no entry for that matrix.
        /// </summary>
        private Boolean GetPatrolScheduleEnable(String siteMatrixID, Int32 monID)
        {
            if (m_patrolEnableSettings != null)
            {
                for (int i = 0; i < m_patrolEnableSettings.Count; i++)
                {
                    if (m_patrolEnableSettings[i].SiteMatrixID == siteMatrixID)
                    {
                        return m_patrolEnableSettings[i].EnableRuns[monID - 1];
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes one monitor's run flag into the cached settings. It then enables the matrix's
        /// grid button only if the matrix is online and any of its four monitors may run, and
        /// refreshes Start All.
        /// </summary>
        private void SetPatrolScheduleEnable(String siteMatrixID, Int32 monID, Boolean enableRun)
        {
            Boolean isDataGridViewEnableBtnEnabled = false;
            for (int i = 0; i < m_patrolEnableSettings.Count; i++)
            {
                if (m_patrolEnableSettings[i].SiteMatrixID == siteMatrixID)
                {
                    m_patrolEnableSettings[i].EnableRuns[monID - 1] = enableRun;
                    // The flag is recomputed after the write; for example, clearing the only
                    // enabled monitor leaves all four false and disables the button.
                    if (m_patrolEnableSettings[i].EnableRuns[0] || m_patrolEnableSettings[i].EnableRuns[1] || m_patrolEnableSettings[i].EnableRuns[2] || m_patrolEnableSettings[i].EnableRuns[3])
                    {
                        isDataGridViewEnableBtnEnabled = true;
                    }
                }
            }

            for (int i = 0; i < siteMatrixDataGridView.Rows.Count; i++)
            {
                if (siteMatrixDataGridView.Rows[i].Cells[0].Tag.ToString() == siteMatrixID)
                {
                    // Offline matrices are skipped, so their buttons stay as they are.
                    for (Int32 j = 0; j < m_onlineSiteMatrixList.Count; j++)
                    {
                        if (m_onlineSiteMatrixList[j].ID == Convert.ToInt32(siteMatrixID))
                        {
                            if (((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled != isDataGridViewEnableBtnEnabled)
                            {
                                ((DataGridViewDisableButtonCell)siteMatrixDataGridView.Rows[i].Cells[1]).Enabled = isDataGridViewEnableBtnEnabled;
                            }
                        }
                    }
                }
            }
            siteMatrixDataGridView.Refresh();
            startAllPatrolBtn.Enabled = GetEnableStartAllButton();
        }

        /// <summary>
        /// Shows or hides the whole right-hand pane together: icon buttons, table, graph, selectors
        /// and name label.
        /// </summary>
        private void EnableDisplaySMPatrolSchedule(Boolean enable)
        {
            functionPanel.Visible = enable;
            patrolScheduleTableListView.Visible = enable;
            patrolWeeklyScheduleGraphCtrl.Visible = enable;
            monitorPanel.Visible = enable;
            siteMatrixNameLabel.Visible = enable;
            MelveTix.AsyncLogWriter.logMessage(this, enable.ToString() + " display site matrix form UI");
        }

        /// <summary>
        /// Stores the online-only choice, requests the list again and hides the pane until a matrix
        /// is picked from the rebuilt grid.
        /// </summary>
        private void showOnlineSMCheckBox_Click(object sender, EventArgs e)
        {
            m_siteMatrixPatrolSchedule.IsGetOnlineSiteMatrix = showOnlineSMCheckBox.Checked;
            m_siteMatrixPatrolSchedule.GetSiteMatrixList();
            EnableDisplaySMPatrolSchedule(false);
            MelveTix.AsyncLogWriter.logMessage(this, showOnlineSMCheckBox.Checked.ToString() + " get show online site matrix");
        }

        /// <summary>
        /// The branch is chosen by comparing the button text with the translated labels. Each
        /// online matrix is marked on the grid row that holds its ID. Only matrices with at least
        /// one enabled monitor are started.
        /// </summary>
        private void startAllPatrolBtn_Click(object sender, EventArgs e)
        {
            // The text changes before the loop, so the button flips even when no matrix is
            // eligible.
            if (startAllPatrolBtn.Text == START_ALL)
            {
                startAllPatrolBtn.Text = STOP_ALL;
                // The row index from FindRowIndexBySMID is used directly, which relies on every
                // online matrix having a grid row.
                for (int i = 0; i < m_onlineSiteMatrixList.Count; i++)
                {
                    int row = FindRowIndexBySMID(m_onlineSiteMatrixList[i].ID);
                    if (IsEnableSiteMatrixRun(m_onlineSiteMatrixList[i].ID.ToString()))
                    {
                        StartSiteMatrixPatrolSchedule(m_onlineSiteMatrixList[i].ID.ToString());
                        siteMatrixDataGridView.Rows[row].Cells[1].Value = STOP;
                        siteMatrixDataGridView.Rows[row].DefaultCellStyle.BackColor = Color.Pink;
                    }
                }
                MelveTix.AsyncLogWriter.logMessage(this, "Start all patrol schedule");
            }
            else
            {
                startAllPatrolBtn.Text = START_ALL;

                for (int i = 0; i < m_onlineSiteMatrixList.Count; i++)
                {
                    int row = FindRowIndexBySMID(m_onlineSiteMatrixList[i].ID);
                    // Stop All stops only rows that currently read STOP.
                    if (siteMatrixDataGridView.Rows[row].Cells[1].Value.ToString() == STOP)// check if it is running
                    {
                        StopSiteMatrixPatrolSchedule(m_onlineSiteMatrixList[i].ID.ToString());
                        siteMatrixDataGridView.Rows[row].Cells[1].Value = START;
                        siteMatrixDataGridView.Rows[row].DefaultCellStyle.BackColor = Color.White;
                    }
                }
                MelveTix.AsyncLogWriter.logMessage(this, "Stop all patrol schedule");
            }
        }

        /// <summary>
        /// True when the first setting with this matrix ID lets any of its four monitors run; false
        /// when no setting exists.
        /// </summary>
        private Boolean IsEnableSiteMatrixRun(string siteMatrixID)
        {
            for (int i = 0; i < m_patrolEnableSettings.Count; i++)
            {
                if (siteMatrixID == m_patrolEnableSettings[i].SiteMatrixID)
                {
                    if (m_patrolEnableSettings[i].EnableRuns[0]|| m_patrolEnableSettings[i].EnableRuns[1]
                        || m_patrolEnableSettings[i].EnableRuns[2]|| m_patrolEnableSettings[i].EnableRuns[3])
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any online matrix has a setting that lets at least one monitor run.
        /// </summary>
        private Boolean GetEnableStartAllButton()
        {
            if (m_onlineSiteMatrixList == null)
            {
                return false;
            }

            for (int i = 0; i < m_onlineSiteMatrixList.Count; i++)
            {
                for (int j = 0; j < m_patrolEnableSettings.Count; j++)
                {
                    // Only the first setting found for each matrix counts; if it has no monitor
                    // enabled, the search moves to the next online matrix.
                    if (m_onlineSiteMatrixList[i].ID == Convert.ToInt32(m_patrolEnableSettings[j].SiteMatrixID))
                    {
                        if (m_patrolEnableSettings[j].EnableRuns[0] || m_patrolEnableSettings[j].EnableRuns[1] || m_patrolEnableSettings[j].EnableRuns[2] || m_patrolEnableSettings[j].EnableRuns[3])
                        {
                            return true;
                        }
                        else
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ends a block: the form is re-enabled, the title loses its updating suffix and the timer
        /// stops.
        /// </summary>
        private void m_blockScnClock_Tick(object sender, EventArgs e)
        {
            this.Enabled = true;
            this.Text = LangTranslator.Translate("siteMATRIX patrol scheduler");
            m_blockScnClock.Stop();
        }

        /// <summary>
        /// Does not enable the form itself. It restarts the timer at 500 ms, so the form comes back
        /// half a second after the reply, and a DisableInterface in between puts the longer timeout
        /// back.
        /// </summary>
        private void EnableInterface()
        {
            m_blockScnClock.Stop();
            m_blockScnClock.Interval = 500;
            m_blockScnClock.Start();
        }

        /// <summary>
        /// Greys out the form and adds a translated updating suffix to the title. It restarts the
        /// timer at BLOCKING_TIME, so the form comes back after 5 seconds even if no reply calls
        /// EnableInterface.
        /// </summary>
        private void DisableInterface()
        {
            if (this.Enabled == true)
            {
                this.Enabled = false;
            }
            this.Text = LangTranslator.Translate("siteMATRIX patrol scheduler") + " - " + LangTranslator.Translate("Updating");
            m_blockScnClock.Stop();
            // The interval has to be set again because EnableInterface may have left it at 500 ms.
            m_blockScnClock.Interval = BLOCKING_TIME;
            m_blockScnClock.Start();
        }
    }
}
