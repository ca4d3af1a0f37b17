/*
 * Manages one group's weekly patrol schedules in a dialog. It mirrors the lists held by the shared
 * PatrolSchedule object, shows them as rows in a ListView and as Schedule blocks in a weekly
 * graph, and sends adds, edits and deletes through m_ic. Data arrives asynchronously: each change
 * ends with GetPatrolScheduleDataReady, and the data-ready handler adopts the lists, rebuilds
 * m_weeklyScheudleArrayList and redraws both views. Views picked for a new schedule wait in
 * m_insertList until the ID-received event supplies the new record's ID. Row index in the ListView
 * and index in m_patrolList are used interchangeably, so every rebuild keeps them in the same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using CommonClass;
using MelveTix;
using GarraRex.Objects;
using System.Collections;
using WeeklyScheduleGraphCtrl;
using IC;
using LangTranslationLib;
using CalroZa;
using System.Globalization;

namespace VV
{
    public partial class PatrolScheduleForm : Form
    {
        //Class 
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        //Data member

        public List<PatrolList> m_patrolList = new List<PatrolList>();
        /// <summary>
        /// Seven per-weekday lists, indexed 0 to 6, which checkPatrolGroupNameIsValid scans for
        /// duplicate names. Once data is ready this field refers to the PatrolSchedule's own list
        /// rather than a separate copy.
        /// </summary>
        public List<List<PatrolList>> m_sevenDayPatrolListArray = new List<List<PatrolList>>();
        public ImageList m_viewImageList = new ImageList();
        public ImageList m_siteImageList = new ImageList();
        /// <summary>
        /// Holds WeeklyScheduleGraphCtrl.Schedule objects, one per pair of patrol and enabled
        /// weekday. For example, a patrol whose day mask is 5 produces two entries, one for Monday
        /// and one for Wednesday, and both share the patrol's ScheduleID.
        /// </summary>
        public ArrayList m_weeklyScheudleArrayList = new ArrayList();
        /// <summary>
        /// Views chosen in the add dialog wait here until m_ic_OnPatrolScheduleIDReceivedEvent can
        /// attach them to the new schedule ID. The handler clears the list afterwards.
        /// </summary>
        private List<PatrolNode> m_insertList = new List<PatrolNode>(); // for add/edit a patrol schedule
        private SiteTreeViewManager m_siteTreeViewManager;
        public PatrolSchedule m_patrolSchedule;
        /// <summary>
        /// Group whose schedules this form manages. It is passed to every enable-setting call and
        /// every data reload.
        /// </summary>
        private string m_groupID = string.Empty;
        public VVInfoClient m_ic;
        /// <summary>
        /// ID of the schedule row to reselect after the next list rebuild. An empty string means no
        /// row is reselected.
        /// </summary>
        private string m_selectedPatrolListID = "";
        /// <summary>
        /// Slot size in minutes. The graph's drag and drop and the add dialog's time range both
        /// receive it as their unit.
        /// </summary>
        private const int DISPLAY_UNIT_IN_MIN = 10;
        private const int NO_OF_WEEKDAY = 7;
        #region Methods

        /// <summary>
        /// Controls must exist before anything else, so InitializeComponent runs first. All four
        /// external handlers are attached before the first data request, so a data-ready event
        /// raised for that request reaches this form.
        /// </summary>
        public PatrolScheduleForm(SiteTreeViewManager patrolTreeViewManager, VVInfoClient ic, PatrolSchedule patrolSch, ImageList liveViewImageList, ImageList siteImageList, string groupID)
        {
            InitializeComponent();
            // Edit and delete stay off until a schedule is selected in the list or the graph.
            patrolScheduleEditBtn.Enabled = false;
            patrolSchDelBtn.Enabled = false;
            // Gives seven empty day lists, so the name check can index 0 to 6 even before any data
            // has arrived.
            InitialListArray();
            m_ic = ic;
            m_patrolSchedule = patrolSch;
            m_groupID = groupID;
            m_siteTreeViewManager = patrolTreeViewManager;
            m_viewImageList = liveViewImageList;
            m_siteImageList = siteImageList;
            this.patrolScheduleTableListView.MultiSelect = false;
            m_ic.OnPatrolScheduleIDReceivedEvent += new VVInfoClient.PatrolScheduleIDReceivedEvent(m_ic_OnPatrolScheduleIDReceivedEvent);
            patrolWeeklyScheduleGraphCtrl.OnScheduleIsSelectedEvent += new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.ScheduleIsSelectedEvent(patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent);
            m_patrolSchedule.OnPatrolScheduleDataReadyEvent += new PatrolSchedule.PatrolScheduleDataReadyEvent(m_patrolSchedule_OnPatrolScheduleDataReadyEvent);
            m_patrolSchedule.OnActiveScheduleChangedEvent += new PatrolSchedule.ActiveScheduleChangedEvent(m_patrolSchedule_OnActiveScheduleChangedEvent);
            patrolWeeklyScheduleGraphCtrl.OnMouseDropOnWeekDayEvent += new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.MouseDropOnWeekDayEvent(patrolWeeklyScheduleGraphCtrl_OnMouseDropOnWeekDayEvent);
            patrolWeeklyScheduleGraphCtrl.SetMouseDragDropEnabled(true, true, PatrolScheduleForm.DISPLAY_UNIT_IN_MIN);
            #region "If patrol data is ready, use the original data to build arraylist"
            // With cached data, both views are built at once from the shared lists. Otherwise a
            // reload is requested and the data-ready handler builds them later.
            if (m_patrolSchedule.IsDataReady)
            {
                m_patrolList = m_patrolSchedule.m_patrolList;
                m_sevenDayPatrolListArray = m_patrolSchedule.m_sevenDayPatrolListArray;
                BuildPatrolSchedulerGUIArrayList();
                UpdatePatrolScheduleFormGUI(m_selectedPatrolListID);
            }
            #endregion
            else
            {
                m_patrolSchedule.GetPatrolScheduleDataReady(m_groupID);
            }
            #region Font Translation
            // Runs after all controls and their texts exist, so every caption is translated.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
            #endregion // Font Translation
        }

        /// <summary>
        /// Opens the add dialog preset with the dropped weekday and time range. The range is
        /// normalised before use. If the end is exactly 00:00, or is not earlier than the start,
        /// the order is kept. Otherwise the two are swapped, so a drag from 14:00 back to 10:00
        /// becomes 10:00 to 14:00. The rest follows the same add loop as the Add button.
        /// </summary>
        private void patrolWeeklyScheduleGraphCtrl_OnMouseDropOnWeekDayEvent(object sender, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay, DateTime startDateTime, DateTime endDateTime)
        {
            PatrolGroupMgr addPatrolListForm = new PatrolGroupMgr(m_siteTreeViewManager, m_viewImageList, m_siteImageList);
            if (endDateTime.Hour == 0 && endDateTime.Minute == 0 || endDateTime.CompareTo(startDateTime) >= 0)
            {
                addPatrolListForm.SetDateTimeRange(startDateTime, endDateTime, DISPLAY_UNIT_IN_MIN);
            }
            else
            {
                addPatrolListForm.SetDateTimeRange(endDateTime, startDateTime, DISPLAY_UNIT_IN_MIN);
            }
            addPatrolListForm.SetWeekday(weekDay);
            int result = 0;
            // When the group has no schedules yet, an enable setting of false is sent for the
            // group and IsRunAtStartUp is cleared before the first add.
            if (m_patrolSchedule.m_patrolList.Count == 0)
            {
                m_ic.AddPatrolEnableSetting(m_groupID, false);
                m_patrolSchedule.IsRunAtStartUp = false;
            }
            // AddForm returns an error mask. A nonzero mask reopens a fresh dialog built from the
            // rejected input and that mask, so the user can correct it. The loop ends on Cancel or
            // on accepted input, and both return 0.
            result = AddForm(addPatrolListForm);
            while (result > 0)
            {
                addPatrolListForm = new PatrolGroupMgr(m_siteTreeViewManager, addPatrolListForm.m_patrolSchedule, m_viewImageList, m_siteImageList, false, result);
                result = AddForm(addPatrolListForm);
            }
            // AddForm sets IsDataReady to false after a successful add, which sends this branch to
            // a full reload. Cancelling leaves the data ready, so the views are only redrawn.
            if (m_patrolSchedule.IsDataReady)
            {
                UpdatePatrolScheduleFormGUI(m_selectedPatrolListID);
            }
            else
            {
                m_patrolSchedule.GetPatrolScheduleDataReady(m_groupID);
            }
        }

        /// <summary>
        /// Clears and then refills the array, so exactly seven empty lists exist however many times
        /// this is called.
        /// </summary>
        private void InitialListArray()
        {
            m_sevenDayPatrolListArray.Clear();
            for (int i = 0; i < NO_OF_WEEKDAY; i++)
            {
                m_sevenDayPatrolListArray.Add(new List<PatrolList>());
            }
        }

        /// <summary>
        /// Rebuilds every row from ptList. Column 0 carries only a status image, and the subitems
        /// follow the column order: description, weekdays, time range, interval. Each row's Tag
        /// keeps the schedule ID, which the delete handler reads. A row whose ID equals
        /// selectedPatrolScheduleID is reselected after the loop.
        /// </summary>
        private void UpdatePartrolScheduleListGUI(List<PatrolList> ptList, string selectedPatrolScheduleID)
        {
            ListViewItem lvi;
            ListViewItem.ListViewSubItem lvsi;

            patrolScheduleTableListView.Items.Clear();

            int index_ptList_with_selectedPatrolScheduleID = -1;

            if (ptList != null)
            {
                for (int i = 0; i < ptList.Count; i++)
                {
                    lvi = new ListViewItem();
                    ////Active running patrol
                    if (m_patrolSchedule.ActiveScheduleID != null && ptList[i].ID == m_patrolSchedule.ActiveScheduleID)
                    {
                        lvi.ImageIndex = 1;
                    }
                    if (selectedPatrolScheduleID != "" && selectedPatrolScheduleID == ptList[i].ID)
                    {
                        index_ptList_with_selectedPatrolScheduleID = i;
                    }
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = ptList[i].desc.ToString();
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    lvsi.Text = BuildDayString(ptList[i].day);
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    // An end time of 23:59 is displayed as the end of the day, for example 08:00 -
                    // 24:00.
                    if (ptList[i].endTime.Hour == 23 && ptList[i].endTime.Minute == 59)
                    {
                        lvsi.Text = ConvertTo2Digits(ptList[i].startTime.Hour.ToString()) + ":" + ConvertTo2Digits(ptList[i].startTime.Minute.ToString()) + " - 24:00";
                    }
                    else
                    {
                        lvsi.Text = ConvertTo2Digits(ptList[i].startTime.Hour.ToString()) + ":" + ConvertTo2Digits(ptList[i].startTime.Minute.ToString()) + " - " + ConvertTo2Digits(ptList[i].endTime.Hour.ToString()) + ":" + ConvertTo2Digits(ptList[i].endTime.Minute.ToString());
                    }
                    lvi.SubItems.Add(lvsi);
                    lvsi = new ListViewItem.ListViewSubItem();
                    // viewInterval is treated as seconds. For example, 45 shows as "45 seconds",
                    // 60 as "1 minute" and 120 as "2 minutes".
                    if (ptList[i].viewInterval < 60)
                    {
                        lvsi.Text = ptList[i].viewInterval.ToString() + " " + LangTranslator.Translate("seconds");
                    }
                    else if (ptList[i].viewInterval == 60)
                    {
                        lvsi.Text = Convert.ToInt32(ptList[i].viewInterval / 60).ToString() + " " + LangTranslator.Translate("minute");
                    }
                    else
                    {
                        lvsi.Text = Convert.ToInt32(ptList[i].viewInterval / 60).ToString() + " " + LangTranslator.Translate("minutes");
                    }
                    lvi.SubItems.Add(lvsi);
                    lvi.Tag = ptList[i].ID;
                    this.patrolScheduleTableListView.Items.Add(lvi);
                }
                // Restores the remembered selection, with single selection enforced by clearing
                // first, and gives the list focus.
                if (index_ptList_with_selectedPatrolScheduleID != -1)
                {
                    patrolScheduleTableListView.SelectedIndices.Clear();
                    patrolScheduleTableListView.SelectedIndices.Add(index_ptList_with_selectedPatrolScheduleID);
                    patrolScheduleTableListView.Focus();
                }
            }
            else
            {
                // With a null list the rows have already been cleared, so only a repaint is
                // needed.
                patrolScheduleTableListView.Refresh();
            }
        }

        /// <summary>
        /// Decodes a day bit mask in which bit 0 is Monday and bit 6 is Sunday, and joins the
        /// translated names with commas. For example, 5 (binary 101) gives "Mon,Wed", while 0 gives
        /// an empty string. Bits above 6 are ignored.
        /// </summary>
        private string BuildDayString(int tempDay)
        {
            string day = "";
            bool[] bourWeek = new bool[7];
            int dayCount = 0;

            for (int i = 0; i < 7; i++)
            {
                bourWeek[i] = Convert.ToBoolean(tempDay % 2);
                tempDay = tempDay / 2;
            }
            if (bourWeek[0])
            {
                day += LangTranslator.Translate("Mon");
                dayCount++;
            }
            if (bourWeek[1])
            {
                // dayCount acts as an "already wrote a name" flag. It drops to 0 when a comma is
                // added and rises to 1 again with the name, so a comma comes before every name but
                // the first.
                if (dayCount > 0)
                {
                    day += ",";
                    dayCount--;
                }
                day += LangTranslator.Translate("Tue");
                dayCount++;
            }
            if (bourWeek[2])
            {
                if (dayCount > 0)
                {
                    day += ",";
                    dayCount--;
                }
                day += LangTranslator.Translate("Wed");
                dayCount++;
            }
            if (bourWeek[3])
            {
                if (dayCount > 0)
                {
                    day += ",";
                    dayCount--;
                }
                day += LangTranslator.Translate("Thu");
                dayCount++;
            }
            if (bourWeek[4])
            {
                if (dayCount > 0)
                {
                    day += ",";
                    dayCount--;
                }
                day += LangTranslator.Translate("Fri");
                dayCount++;
            }
            if (bourWeek[5])
            {
                if (dayCount > 0)
                {
                    day += ",";
                    dayCount--;
                }
                day += LangTranslator.Translate("Sat");
                dayCount++;
            }
            if (bourWeek[6])
            {
                if (dayCount > 0)
                {
                    day += ",";
                    dayCount--;
                }
                day += LangTranslator.Translate("Sun");
                dayCount++;
            }
            return day;
        }

        /// <summary>
        /// Follows the same flow as a drop on the graph, but the dialog opens without a preset
        /// weekday or time.
        /// </summary>
        private void AddPatrolGroupBtn_Click(object sender, EventArgs e)
        {
            PatrolGroupMgr addPatrolListForm = new PatrolGroupMgr(m_siteTreeViewManager, m_viewImageList, m_siteImageList);
            int result = 0;
            if (m_patrolSchedule.m_patrolList.Count == 0)
            {
                m_ic.AddPatrolEnableSetting(m_groupID, false);
                m_patrolSchedule.IsRunAtStartUp = false;
            }
            result = AddForm(addPatrolListForm);
            while (result > 0)
            {
                addPatrolListForm = new PatrolGroupMgr(m_siteTreeViewManager, addPatrolListForm.m_patrolSchedule, m_viewImageList, m_siteImageList, false, result);
                result = AddForm(addPatrolListForm);
            }
            if (m_patrolSchedule.IsDataReady)
            {
                UpdatePatrolScheduleFormGUI(m_selectedPatrolListID);
            }
            else
            {
                m_patrolSchedule.GetPatrolScheduleDataReady(m_groupID);
            }
        }

        /// <summary>
        /// Shows the add dialog. On OK it first checks the name and then builds the time slot.
        /// Because of else-if, only the first failing check adds its bit to the mask. Accepted
        /// input is sent with m_ic.AddPatrolSchedule. The start and end are sent as a constant date
        /// part plus unpadded hour and minute, for example 9:5:00. The creation time uses the
        /// invariant format yyyyMMdd HH:mm:ss.
        /// </summary>
        private int AddForm(PatrolGroupMgr addPatrolListForm)
        {
            int errorMask = 0;
            if (addPatrolListForm.ShowDialog() == DialogResult.OK)
            {
                bool isInputOk = true;
                checkPatrolGroupNameIsValid(addPatrolListForm.m_patrolSchedule);
                #region Check whether all input are OK
                if (!checkPatrolGroupNameIsValid(addPatrolListForm.m_patrolSchedule))
                {
                    isInputOk = false;
                    errorMask += (int)PatrolGroupMgr.ERROR_MASK.INVALID_GROUP_NAME;
                }
                else if (!m_patrolSchedule.BuildPatrolScheduleTimeSlot(addPatrolListForm.m_patrolSchedule))
                {
                    errorMask += (int)PatrolGroupMgr.ERROR_MASK.INVALID_TIME_SLOT;
                    isInputOk = false;
                }
                #endregion
                if (isInputOk)
                {
                    // Must be stored before GetBiggestPatrolScheduleID, because the ID-received
                    // handler reads m_insertList to attach the views.
                    m_insertList = addPatrolListForm.m_insertList;

                    m_ic.AddPatrolSchedule(addPatrolListForm.m_patrolSchedule.desc, m_groupID, "1/1/2009 " + addPatrolListForm.m_patrolSchedule.startTime.Hour.ToString() + ":" + addPatrolListForm.m_patrolSchedule.startTime.Minute.ToString() + ":00", "1/1/2009 " + addPatrolListForm.m_patrolSchedule.endTime.Hour.ToString() + ":" + addPatrolListForm.m_patrolSchedule.endTime.Minute.ToString() + ":00", addPatrolListForm.m_patrolSchedule.viewInterval.ToString(), "-1",
                        DateTime.Now.ToString("yyyyMMdd HH:mm:ss", m_cultureInfo), addPatrolListForm.m_patrolSchedule.day.ToString(), addPatrolListForm.m_patrolSchedule.eventPriority.ToString(), "0");
                    AsyncLogWriter.logMessage(this, "Try to add a new patrol schedule record.");
                    m_ic.GetBiggestPatrolScheduleID();
                    // Marks the cached data as stale, so the caller's follow-up goes to
                    // GetPatrolScheduleDataReady instead of a plain redraw.
                    m_patrolSchedule.IsDataReady = false;
                }
            }

            // A result of 0 means the input was accepted or the dialog was cancelled. Either way
            // the caller's retry loop stops.
            return errorMask;
        }

        /// <summary>
        /// Rebuilds the list rows from m_patrolList, then refreshes the graph. While a patrol runs,
        /// the flashing state is refreshed. Otherwise the selection highlight is refreshed.
        /// </summary>
        private void UpdatePatrolScheduleFormGUI(string selectedPatrolScheduleID)
        {
            patrolScheduleTableListView.Items.Clear();
            patrolScheduleTableListView.Items.Clear();

            UpdatePartrolScheduleListGUI(m_patrolList, selectedPatrolScheduleID);

            if (m_patrolSchedule.IsRunning)
            {
                UpdateActiveScheduleViewNode();
            }
            else
            {
                UpdateScheduleViewNode();
            }

        }

        /// <summary>
        /// Syncs the checkbox with IsRunAtStartUp and sets the buttons for the running state. The
        /// start and stop buttons share one position, so exactly one of them is visible. While
        /// running, add, edit and delete are all disabled.
        /// </summary>
        private void PatrolSchedule_Load(object sender, EventArgs e)
        {
            if (m_patrolSchedule.IsRunAtStartUp)
            {
                runAtStartUpCheckBox.Checked = true;
            }
            else
            {
                runAtStartUpCheckBox.Checked = false;
            }
            if (m_patrolSchedule.IsRunning)
            {
                patrolScheduleStartBtn.Visible = false;
                patrolScheduleStopBtn.Visible = true;
                patrolSchDelBtn.Enabled = false;
                patrolScheduleAddBtn.Enabled = false;
                patrolScheduleEditBtn.Enabled = false;
            }
            else
            {
                patrolScheduleStartBtn.Visible = true;
                patrolScheduleStopBtn.Visible = false;
                patrolScheduleAddBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Edits the schedule at the selected row's index in m_patrolList. With no selection,
        /// SelectedItems[0] throws and the catch only logs it. The same dialog instance is shown
        /// again while EditForm reports errors. Afterwards the edited ID is remembered for
        /// reselection and the data is reloaded, even when the dialog was cancelled.
        /// </summary>
        private void patrolScheduleEditBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int result = 0;
                PatrolGroupMgr patrolEditForm = new PatrolGroupMgr(m_siteTreeViewManager, m_patrolList[patrolScheduleTableListView.SelectedItems[0].Index], m_viewImageList, m_siteImageList, m_patrolSchedule.IsRunning, result);
                result = EditForm(patrolEditForm);
                AsyncLogWriter.logMessage(this, "Edit Schedule, ID is " + patrolEditForm.m_patrolSchedule.ID);
                while (result > 0)
                {
                    result = EditForm(patrolEditForm);
                }
                m_selectedPatrolListID = patrolEditForm.m_patrolSchedule.ID;
                m_patrolSchedule.GetPatrolScheduleDataReady(m_groupID);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Validates in the same way as AddForm. The name check skips entries with the same ID, so
        /// keeping a schedule's own name passes. Accepted input updates the record, sending
        /// creatTime as unpadded day/month/year h:m:s. Then each node in m_deleteList is removed
        /// and each node in m_insertList is added against the existing ID, with deletes first.
        /// </summary>
        private int EditForm(PatrolGroupMgr patrolEditForm)
        {
            int errorMask = 0;
            patrolEditForm.ExpandAllTree(); // Without this then it will not work properly when the form is reloaded
            if (patrolEditForm.ShowDialog() == DialogResult.OK)
            {
                bool isInputOk = true;
                if (!checkPatrolGroupNameIsValid(patrolEditForm.m_patrolSchedule))
                {
                    errorMask = (int)PatrolGroupMgr.ERROR_MASK.INVALID_GROUP_NAME;
                    isInputOk = false;
                }
                else if (!m_patrolSchedule.BuildPatrolScheduleTimeSlot(patrolEditForm.m_patrolSchedule))
                {
                    isInputOk = false;
                    errorMask = (int)PatrolGroupMgr.ERROR_MASK.INVALID_TIME_SLOT;
                }
                if (isInputOk)
                {
                    m_ic.UpdatePatrolSchedule(patrolEditForm.m_patrolSchedule.ID, patrolEditForm.m_patrolSchedule.desc, "1/1/2009 " + patrolEditForm.m_patrolSchedule.startTime.Hour.ToString() + ":" + patrolEditForm.m_patrolSchedule.startTime.Minute.ToString() + ":00", "1/1/2009 " + patrolEditForm.m_patrolSchedule.endTime.Hour.ToString() + ":" + patrolEditForm.m_patrolSchedule.endTime.Minute.ToString() + ":00", patrolEditForm.m_patrolSchedule.viewInterval.ToString(), "-1",
                        patrolEditForm.m_patrolSchedule.creatTime.Day.ToString() + "/" + patrolEditForm.m_patrolSchedule.creatTime.Month.ToString() + "/" + patrolEditForm.m_patrolSchedule.creatTime.Year.ToString() + " "
                        + patrolEditForm.m_patrolSchedule.creatTime.Hour.ToString() + ":" + patrolEditForm.m_patrolSchedule.creatTime.Minute.ToString() + ":" + patrolEditForm.m_patrolSchedule.creatTime.Second.ToString(), patrolEditForm.m_patrolSchedule.day.ToString(), patrolEditForm.m_patrolSchedule.eventPriority.ToString(),
                        "0");
                    int i, j;
                    for (i = 0; i < patrolEditForm.m_deleteList.Count; i++)
                    {
                        m_ic.DelViewList(patrolEditForm.m_patrolSchedule.ID, patrolEditForm.m_deleteList[i].NodeID, patrolEditForm.m_deleteList[i].IsSite);
                    }
                    for (j = 0; j < patrolEditForm.m_insertList.Count; j++)
                    {
                        m_ic.AddViewList(patrolEditForm.m_patrolSchedule.ID, patrolEditForm.m_insertList[j].NodeID, patrolEditForm.m_insertList[j].IsSite);
                    }
                    AsyncLogWriter.logMessage(this, "Edit Schedule success, ID is " + patrolEditForm.m_patrolSchedule.ID);
                }
            }
            else
            {
                // No change for patrols!
            }
            return errorMask;
        }

        /// <summary>
        /// Sends the checkbox state as the group's enable setting and stores it in IsRunAtStartUp,
        /// then closes the dialog with Cancel. In this form's code, this is the only path that
        /// persists the checkbox.
        /// </summary>
        private void patrolScheduleCancelBtn_Click(object sender, EventArgs e)
        {
            if (this.runAtStartUpCheckBox.Checked)
            {
                m_ic.UpdatePatrolEnableSetting(m_groupID, true);
                m_patrolSchedule.IsRunAtStartUp = true;
            }
            else
            {
                m_ic.UpdatePatrolEnableSetting(m_groupID, false);
                m_patrolSchedule.IsRunAtStartUp = false;
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Completes an add. The views stashed by AddForm are attached to the new ID, the stash is
        /// cleared, and the ID is remembered, so the following rebuild reselects the new row.
        /// </summary>
        private void m_ic_OnPatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID)
        {
            for (int i = 0; i < m_insertList.Count; i++)
            {
                m_ic.AddViewList(newPatrolScheduleID, m_insertList[i].NodeID, m_insertList[i].IsSite);
            }
            m_insertList.Clear();
            m_selectedPatrolListID = newPatrolScheduleID;
            AsyncLogWriter.logMessage(this, "Patrol shedule added, the new ID is " + newPatrolScheduleID);
        }

        /// <summary>
        /// Adopts the PatrolSchedule's lists by reference, rebuilds the graph entries from
        /// m_patrolList, and then redraws both views with the remembered selection.
        /// </summary>
        private void m_patrolSchedule_OnPatrolScheduleDataReadyEvent(object sender, bool IsPatrolDataReady)
        {
            m_patrolSchedule.IsDataReady = true;
            m_patrolList = m_patrolSchedule.m_patrolList;
            m_sevenDayPatrolListArray = m_patrolSchedule.m_sevenDayPatrolListArray;
            BuildPatrolSchedulerGUIArrayList();
            UpdatePatrolScheduleFormGUI(m_selectedPatrolListID);
            AsyncLogWriter.logMessage(this, "All patrols schedule data received done.");
        }

        /// <summary>
        /// Highlights every graph block whose ScheduleID matches, so all weekday blocks of one
        /// schedule light up together. It then selects the list row at the matching m_patrolList
        /// index. This relies on numeric ID strings, because each ID passes through
        /// Convert.ToInt32. Edit and delete are enabled only while no patrol runs. A null selection
        /// disables both.
        /// </summary>
        private void patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent(object sender, bool isDoubleClicked, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule selectedSchedule)
        {
            int i;
            if (selectedSchedule != null)
            {
                for (i = 0; i < m_weeklyScheudleArrayList.Count; i++)
                {
                    if (selectedSchedule.ScheduleID == ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID)
                    {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = true;
                        AsyncLogWriter.logMessage(this, ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID + "isSelected");
                    }
                    else
                    {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = false;
                        AsyncLogWriter.logMessage(this, ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID + "isNotSelected");
                    }
                }
            }

            if (selectedSchedule != null)
            {
                for (i = 0; i < m_patrolList.Count; i++)
                {
                    if (selectedSchedule.ScheduleID == Convert.ToInt32(m_patrolList[i].ID))
                    {
                        this.patrolScheduleTableListView.Items[i].Selected = true;
                        break;
                    }
                }
                this.patrolScheduleTableListView.Focus();
                if (!m_patrolSchedule.IsRunning)
                {
                    patrolSchDelBtn.Enabled = true;
                    patrolScheduleEditBtn.Enabled = true;
                }
            }
            else
            {
                patrolSchDelBtn.Enabled = false;
                patrolScheduleEditBtn.Enabled = false;
            }
        }

        /// <summary>
        /// The event can arrive off the UI thread, so the refresh is posted with BeginInvoke in
        /// that case and run directly otherwise.
        /// </summary>
        private void m_patrolSchedule_OnActiveScheduleChangedEvent(object sender, string activeScheduleID)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateActiveScheduleViewNode));
                return;
            }
            UpdateActiveScheduleViewNode();
        }

        /// <summary>
        /// Sets IsSelected on each graph entry by comparing it with the selected row's schedule ID,
        /// then pushes the entries to the graph and redraws.
        /// </summary>
        private void UpdateScheduleViewNode()
        {
            int currentWeekDay;
            DateTime currentDate = DateTime.Now;
            if (Convert.ToInt32(currentDate.Day) == 0)
            {
                currentWeekDay = Convert.ToInt32(WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SUN);
            }
            else
            {
                currentWeekDay = Convert.ToInt32(DateTime.Now.DayOfWeek);
            }
            int i;
            for (i = 0; i < m_weeklyScheudleArrayList.Count; i++)
            {
                // With no row selected, each entry keeps its previous IsSelected flag.
                if (m_patrolList.Count > 0 && patrolScheduleTableListView.SelectedIndices.Count > 0 && patrolScheduleTableListView.SelectedIndices[0] >= 0)
                {
                    if (Convert.ToInt32(m_patrolList[patrolScheduleTableListView.SelectedIndices[0]].ID) == ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID)
                    {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = true;
                    }
                    else
                    {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).IsSelected = false;
                    }
                }
            }
            patrolWeeklyScheduleGraphCtrl.SetSchedule(m_weeklyScheudleArrayList);
            patrolWeeklyScheduleGraphCtrl.UpdateSchedule();
        }

        /// <summary>
        /// Computes today's weekday index, where Monday is 0 through Saturday 5, Sunday maps to
        /// WEEKDAY.SUN, and DayOfWeek minus 1 covers the rest. For example, Wednesday (3) becomes
        /// 2. This matches the k index used when the entries were built. The previous active
        /// schedule stops flashing, and only today's block of the active schedule starts flashing.
        /// Other blocks of the active schedule keep their flag, and all other entries are cleared.
        /// </summary>
        private void UpdateActiveScheduleViewNode()
        {
            int currentWeekDay;
            DateTime currentDate = DateTime.Now;
            if (currentDate.DayOfWeek == DayOfWeek.Sunday)
            {
                currentWeekDay = Convert.ToInt32(WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY.SUN);
            }
            else
            {
                currentWeekDay = Convert.ToInt32(DateTime.Now.DayOfWeek) - 1;
            }
            int i;
            for (i = 0; i < m_weeklyScheudleArrayList.Count; i++)
            {
                if (((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID == Convert.ToInt32(m_patrolSchedule.PrevActiveScheduleID))
                {
                    ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = false;
                }

                if (((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID == Convert.ToInt32(m_patrolSchedule.ActiveScheduleID))
                {
                    if (Convert.ToInt32(((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).Weekday) == currentWeekDay)
                    {
                        ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = true;
                    }
                }
                else
                {
                    ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).NeedToFlashing = false;
                }
            }

            // The list rows are rebuilt as well, so the arrow icon follows the active schedule.
            patrolWeeklyScheduleGraphCtrl.SetSchedule(m_weeklyScheudleArrayList);
            patrolWeeklyScheduleGraphCtrl.UpdateSchedule();

            // The list rebuild must run on the UI thread, so if this is reached off the UI thread
            // it is posted with BeginInvoke.
            if (!InvokeRequired)
            {
                UpdatePartrolScheduleListGUI(m_patrolList, m_selectedPatrolListID);
            }
            else
            {
                AsyncLogWriter.logError(this, "Error in patrol scheduler");
                // The posted call carries the current list and remembered ID as arguments for
                // UpdatePartrolScheduleListGUI.
                this.BeginInvoke(new UpdatePartrolScheduleListGUIDelegate(UpdatePartrolScheduleListGUI), new object[] { m_patrolList, m_selectedPatrolListID });
            }
        }

        /// <summary>
        /// Has the same signature as UpdatePartrolScheduleListGUI, so BeginInvoke can marshal that
        /// method with its two arguments.
        /// </summary>
        public delegate void UpdatePartrolScheduleListGUIDelegate(List<PatrolList> ptList, string selectedPatrolScheduleID);

        // Check if the patrol group name is valid.
        private bool checkPatrolGroupNameIsValid(PatrolList list)
        {
            // Scans all seven day lists. A name clashes only with an entry that has a different
            // ID, and the comparison is case-sensitive. For example, "Lobby" with ID "3" fails
            // when ID "5" is already named "Lobby", but it passes against its own entry.
            for (int i = 0; i < 7; i++)
            {
                if (m_sevenDayPatrolListArray[i].Count > 0)
                {
                    for (int j = 0; j < m_sevenDayPatrolListArray[i].Count; j++)
                    {
                        if (list.ID != m_sevenDayPatrolListArray[i][j].ID && m_sevenDayPatrolListArray[i][j].desc == list.desc)
                        {
                            AsyncLogWriter.logMessage(this, "Invalid patrol name.");
                            return false;
                        }
                    }
                }
            }
            AsyncLogWriter.logMessage(this, "Valid patrol name.");
            return true;
        }

        /// <summary>
        /// Left-pads a one-character number, so "7" becomes "07" while "12" is unchanged. An empty
        /// string would become "0".
        /// </summary>
        private string ConvertTo2Digits(string str)
        {
            if (str.Length < 2)
            {
                return "0" + str;
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Removes the four handlers attached in the constructor, so the longer-lived m_ic and
        /// PatrolSchedule objects stop calling into this form. It then disposes the graph control.
        /// </summary>
        private void PatrolSchedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ic.OnPatrolScheduleIDReceivedEvent -= new VVInfoClient.PatrolScheduleIDReceivedEvent(m_ic_OnPatrolScheduleIDReceivedEvent);
            patrolWeeklyScheduleGraphCtrl.OnScheduleIsSelectedEvent -= new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.ScheduleIsSelectedEvent(patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent);
            m_patrolSchedule.OnPatrolScheduleDataReadyEvent -= new PatrolSchedule.PatrolScheduleDataReadyEvent(m_patrolSchedule_OnPatrolScheduleDataReadyEvent);
            m_patrolSchedule.OnActiveScheduleChangedEvent -= new PatrolSchedule.ActiveScheduleChangedEvent(m_patrolSchedule_OnActiveScheduleChangedEvent);
            patrolWeeklyScheduleGraphCtrl.Dispose();
            patrolWeeklyScheduleGraphCtrl = null;
        }

        /// <summary>
        /// Reads the schedule ID from the selected row's Tag, which UpdatePartrolScheduleListGUI
        /// set. The buttons are disabled first because the selection is about to disappear.
        /// </summary>
        private void patrolSchDelBtn_Click(object sender, EventArgs e)
        {
            patrolSchDelBtn.Enabled = false;
            patrolScheduleEditBtn.Enabled = false;
            int IcPatrolListID = Convert.ToInt32(patrolScheduleTableListView.SelectedItems[0].Tag.ToString());
            m_ic.DelPatrolSchedule(IcPatrolListID.ToString());
            // When the last schedule is deleted, the group's enable setting is removed and the
            // local lists and graph are emptied at once. A reload follows in every case.
            if (m_patrolSchedule.m_patrolList.Count == 1)
            {
                m_patrolSchedule.m_patrolList.Clear();
                m_ic.DelPatrolEnableSetting(m_groupID);
                runAtStartUpCheckBox.Checked = false;
                m_weeklyScheudleArrayList.Clear();
                UpdatePatrolScheduleFormGUI(m_selectedPatrolListID);
                UpdateScheduleViewNode();

            }
            m_patrolSchedule.GetPatrolScheduleDataReady(m_groupID);
        }

        /// <summary>
        /// Double-clicking a row opens it for editing.
        /// </summary>
        private void patrolScheduleTableListView_DoubleClick(object sender, EventArgs e)
        {
            patrolScheduleEditBtn_Click(sender, e);
        }

        /// <summary>
        /// Starts the patrol only when the data is loaded. The stop button replaces the start
        /// button and all editing buttons are disabled. The active node is reset before
        /// RunPatrolSchedule.
        /// </summary>
        private void patrolScheduleStartBtn_Click(object sender, EventArgs e)
        {
            if (m_patrolSchedule.IsDataReady)
            {
                patrolScheduleStartBtn.Visible = false;
                patrolScheduleStopBtn.Visible = true;
                patrolScheduleEditBtn.Enabled = false;
                patrolScheduleAddBtn.Enabled = false;
                patrolSchDelBtn.Enabled = false;
                m_patrolSchedule.ResetActiveNodeID();
                m_patrolSchedule.RunPatrolSchedule();
            }
            else
            {
                AsyncLogWriter.logMessage(this, "Patrol Data is not ready when patraol schedule run");
            }
        }

        /// <summary>
        /// Stops the patrol, forgets the selection, and refreshes the list and the flashing state.
        /// Only the add button is re-enabled here. Edit and delete wait for a new selection.
        /// </summary>
        private void patrolScheduleStopBtn_Click(object sender, EventArgs e)
        {
            m_selectedPatrolListID = "";
            m_patrolSchedule.ResetActiveNodeID();
            m_patrolSchedule.StopPatrolThread();
            UpdatePartrolScheduleListGUI(m_patrolList, m_selectedPatrolListID);
            UpdateActiveScheduleViewNode();
            patrolScheduleStartBtn.Visible = true;
            patrolScheduleStopBtn.Visible = false;
            patrolScheduleAddBtn.Enabled = true;
        }

        /// <summary>
        /// Routes a row click through the graph's selection handler for each matching block, so
        /// list and graph selection share one path. A schedule on three days triggers three calls
        /// that set the same flags. The repaint then shows the highlight.
        /// </summary>
        private void patrolScheduleTableListView_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_weeklyScheudleArrayList.Count; i++)
            {
                if (m_patrolList.Count > 0 && patrolScheduleTableListView.SelectedIndices.Count > 0 && Convert.ToInt32(m_patrolList[patrolScheduleTableListView.SelectedIndices[0]].ID) == ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]).ScheduleID)
                {
                    patrolWeeklyScheduleGraphCtrl_OnScheduleIsSelectedEvent(this, false, ((WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule)m_weeklyScheudleArrayList[i]));
                }
            }
            patrolWeeklyScheduleGraphCtrl.Refresh();
        }

        /// <summary>
        /// Double-clicking the graph edits a schedule only when a row is selected. The graph's
        /// selection handler selects that row.
        /// </summary>
        private void patrolWeeklyScheduleGraphCtrl_DoubleClick(object sender, EventArgs e)
        {
            if (patrolScheduleTableListView.SelectedIndices.Count != 0)
            {
                patrolScheduleEditBtn_Click(sender, e);
            }
        }

        /// <summary>
        /// Maps a code to one of 32 colours, which repeat with the modulo. For example, ID 35 gives
        /// 35 % 32 = 3, which is Green. Because the colour depends on the schedule ID, every
        /// weekday block of a schedule has the same colour.
        /// </summary>
        private Color AssignColor(int colorCode)
        {
            Color[] color = { Color.Red, Color.Orange, Color.BurlyWood, Color.Green, Color.Blue, Color.BlueViolet, Color.Violet, Color.Brown, Color.Coral, Color.Cyan, Color.DarkOrange, Color.DeepPink, Color.Pink, Color.RoyalBlue, Color.OrangeRed, Color.LightCyan, Color.LawnGreen, Color.IndianRed, Color.GreenYellow, Color.SeaGreen, Color.Firebrick, Color.SaddleBrown, Color.Salmon, Color.Teal, Color.SteelBlue, Color.Tomato, Color.PowderBlue, Color.PaleVioletRed, Color.Navy, Color.MediumSlateBlue, Color.MediumPurple, Color.MediumBlue };
            return color[colorCode % color.Length];
        }

        // Final value build on the Arraylist.

        private void BuildPatrolSchedulerGUIArrayList()
        {
            // Rebuilds the graph entries, one Schedule per enabled weekday bit. The bit index k is
            // cast directly to WEEKDAY, with bit 0 as Monday. The tooltip holds the time range,
            // with 23:59 shown as 24:00, followed by up to a dozen view names and then site names.
            m_weeklyScheudleArrayList.Clear();
            bool[] bourWeek = new bool[7];

            for (int i = 0; i < m_patrolList.Count; i++)
            {
                int tempDay = m_patrolList[i].day;
                int j;
                // Build Weekday
                for (j = 0; j < 7; j++)
                {
                    bourWeek[j] = Convert.ToBoolean(tempDay % 2);
                    tempDay = tempDay / 2;
                }
                Color color;
                // An empty ID uses colour 0. Inside the day loop it is rewritten to "0" in the
                // shared list, so that Convert.ToInt32 succeeds.
                if (m_patrolList[i].ID == "")
                {
                    color = AssignColor(0);
                }
                else
                {
                    color = AssignColor(Convert.ToInt32(m_patrolList[i].ID));
                }
                for (int k = 0; k < 7; k++)
                {
                    if (bourWeek[k])
                    {
                        string endTimeStr = "";
                        if (m_patrolList[i].endTime.Hour == 23 && m_patrolList[i].endTime.Minute == 59)
                        {
                            endTimeStr = "24:00";
                        }
                        else
                        {
                            endTimeStr = ConvertTo2Digits(m_patrolList[i].endTime.Hour.ToString()) + ":" + ConvertTo2Digits(m_patrolList[i].endTime.Minute.ToString());
                        }
                        string tooltipStr = ConvertTo2Digits(m_patrolList[i].startTime.Hour.ToString()) + ":" + ConvertTo2Digits(m_patrolList[i].startTime.Minute.ToString()) + " - " + endTimeStr;

                        if (m_patrolList[i].patrolViewList.Count > 0)
                        {
                            tooltipStr += "\n" + LangTranslator.Translate("Views:");
                        }
                        for (int x = 0; x < m_patrolList[i].patrolViewList.Count; x++)
                        {
                            tooltipStr += "\n -" + m_patrolList[i].patrolViewList[x].Name;
                            // The name is appended before this check, so up to 12 view names
                            // appear, with an ellipsis once index 11 is reached.
                            if (x > 10)
                            {
                                tooltipStr += "\n ...";
                                break;
                            }

                        }
                        if (m_patrolList[i].patrolSiteList.Count > 0)
                        {
                            tooltipStr += "\n" + LangTranslator.Translate("Sites:");
                        }
                        for (int x = 0; x < m_patrolList[i].patrolSiteList.Count; x++)
                        {
                            tooltipStr += "\n -" + m_patrolList[i].patrolSiteList[x].Name;
                            // The site budget shrinks as views grow. With 0 views, up to 10 site
                            // names fit. With 3 views, 7 fit. With 9 or more views, only one site
                            // name fits before the ellipsis.
                            if (x > (8 - m_patrolList[i].patrolViewList.Count))
                            {
                                tooltipStr += "\n ...";
                                break;
                            }

                        }
                        if (m_patrolList[i].ID == "")
                        {
                            m_patrolList[i].ID = "0";
                        }

                        WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule ScheduleObject = new WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule(Convert.ToInt32(m_patrolList[i].ID),
                                                            (WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY)k, m_patrolList[i].startTime, m_patrolList[i].endTime, color, m_patrolList[i].desc, tooltipStr, false);

                        this.m_weeklyScheudleArrayList.Add(ScheduleObject);
                    }
                }
            }
        }


        #endregion
        /// <summary>
        /// Sets the tooltip title according to the button it is shown for. Controls other than
        /// these six buttons keep whatever title was set last.
        /// </summary>
        private void mainToolTip_Popup(object sender, PopupEventArgs e)
        {
            if ((e.AssociatedControl is Button) && (Button)e.AssociatedControl == this.patrolScheduleAddBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Add");
            }
            else if ((e.AssociatedControl is Button) && (Button)e.AssociatedControl == this.patrolSchDelBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Delete");
            }
            else if ((e.AssociatedControl is Button) && (Button)e.AssociatedControl == this.patrolScheduleEditBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Edit");
            }
            else if ((e.AssociatedControl is Button) && (Button)e.AssociatedControl == this.patrolScheduleStartBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Start schedule");
            }
            else if ((e.AssociatedControl is Button) && (Button)e.AssociatedControl == this.patrolScheduleStopBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Stop schedule");
            }
            else if ((e.AssociatedControl is Button) && (Button)e.AssociatedControl == this.patrolScheduleCancelBtn)
            {
                mainToolTip.ToolTipTitle = LangTranslator.Translate("Exit");
            }
        }

        /// <summary>
        /// Shows the dimmed icon while the button is disabled and the plain one while it is
        /// enabled. The edit and add handlers below follow the same pattern with their own icons.
        /// </summary>
        private void patrolSchDelBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.patrolSchDelBtn.Enabled)
            {
                patrolSchDelBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources._1251432114_minus_white);
            }
            else
            {
                patrolSchDelBtn.BackgroundImage = global::VV.Properties.Resources._1251432114_minus_white;
            }
        }

        private void patrolScheduleEditBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.patrolScheduleEditBtn.Enabled)
            {
                patrolScheduleEditBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources._1253261550_edit);
            }
            else
            {
                patrolScheduleEditBtn.BackgroundImage = global::VV.Properties.Resources._1253261550_edit;
            }
        }

        private void patrolScheduleAddBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (!this.patrolScheduleAddBtn.Enabled)
            {
                patrolScheduleAddBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources._1251432094_plus);
            }
            else
            {
                patrolScheduleAddBtn.BackgroundImage = global::VV.Properties.Resources._1251432094_plus;
            }
        }

        private void PatrolScheduleForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
