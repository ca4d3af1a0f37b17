/*
 * Keeps a weekly list of recording schedule entries in m_nxrSchSettingsList and draws it in the
 * embedded template graph control. Entries come from the ScheduleStr setter, from a mouse drag on
 * one weekday, or from the Add and Edit paths, which open an AddNXRSchRecordingTemplateRecordForm
 * dialog. Each accepted dialog result goes through AddNewSetting, which turns it into one entry
 * per weekday and runs it through the merge and split helpers against the existing entries.
 * UpdateSchGUI then pushes the list to the graph, and the drop, selection, add, edit and delete
 * handlers raise m_onScheduleChangedEvent at their end. SC_init has to run before any dialog
 * opens, because it supplies the frame-rate limits, NXR, data container and ids that every dialog
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GarraRex.Objects;
using CommonClass;
using WeeklyScheduleGraphCtrl;
using LangTranslationLib;
using VV;
using WEEKDAY = WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY;

namespace sureRECSetting
{
    public partial class ScheduleEditCtrl : UserControl
    {   
        /// <summary>
        /// Notification with no arguments, so subscribers have to read ScheduleStr or
        /// m_nxrSchSettingsList themselves to learn the new state.
        /// </summary>
        public delegate void OnScheduleChanged();
        public event OnScheduleChanged m_onScheduleChangedEvent;

        /// <summary>
        /// Both callbacks are copied unchanged into every dialog this control opens; if the host
        /// never assigns them, the dialogs receive null.
        /// </summary>
        public AddNXRSchRecordingTemplateRecordForm.onRequestEventSettings m_onReqEventSettings;
        public AddNXRSchRecordingTemplateRecordForm.onShowEventSettingPage m_onShowEventSettingPage;

        /// <summary>
        /// Frame-rate ceilings in fps stay at -1 until SC_init runs; they are handed to each dialog
        /// through SetCustomMaxFrameRate without any checks.
        /// </summary>
        private int m_maxHDRate = -1;
        private int m_maxStandardRate = -1;
        private int m_maxQuadRate = -1;
        /// <summary>
        /// Position of the selected entry in m_nxrSchSettingsList, with -1 meaning nothing is
        /// selected. The graph's ScheduleID is used directly as a list index, so it must match the
        /// order of the list passed to SetNXRSchedule.
        /// </summary>
        private int m_selectedScheduleID = -1;
        /// <summary>
        /// Guards reads and writes of m_nxrSchSettingsList. C# lock is re-entrant on the same
        /// thread, so the nested locks taken by AddNewSetting and UpdateSchGUI inside the edit
        /// paths do not block.
        /// </summary>
        private object m_lockNXRSchSettingsListReadWrite = new object();

        /// <summary>
        /// Stays NX until SC_init stores the real type; the type decides the prefilled resolution
        /// on a drop and is passed to every dialog.
        /// </summary>
        public TxerTypes m_currentTxerType = TxerTypes.NX;
        /// <summary>
        /// The ScheduleStr setter replaces this list object instead of clearing it, so an outside
        /// reference to the old list does not see later changes.
        /// </summary>
        public List<NXRSettingsManager.NXRSchSettings> m_nxrSchSettingsList = new List<NXRSettingsManager.NXRSchSettings>();

        /// <summary>
        /// /// constructor
        /// </summary>
        public ScheduleEditCtrl()
        {
            // Must run before UpdateSchGUI, because it creates the graph control that UpdateSchGUI
            // draws into.
            InitializeComponent();
            // Draws the still-empty list so the graph starts in a known state.
            UpdateSchGUI();
            //
            this.Text = LangTranslator.Translate(this.Text);
            // Passes the child controls, including the four button captions, to the translator.
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// BE CAREFUL !!! EVERYTHING in current schedule will be cleared before setting incoming schedule.
        /// Also, this function will automatically update the graphic widget.
        /// </summary>
        public string ScheduleStr
        {
            // Turns each entry into a schedule string, then joins that array into one linear
            // string with ScheduleParser.
            get
            {
                string[] scheduleList = NXRSettingsManager.ConvertNXRSchRecSettingsToSureRecSchRecSettingString(m_nxrSchSettingsList);
                return ScheduleParser.SP_convertList2Linear(scheduleList);
            }

            set
            {
                // Splits the linear string into per-entry strings, converts them into a new
                // settings list, and redraws the graph. Whatever the list held before is dropped.
                List<string> scheduleList = ScheduleParser.SP_convertLinear2List(value);
                m_nxrSchSettingsList = NXRSettingsManager.ConvertSureRecSchRecSettingStringToNXRSchRecSettings(scheduleList.ToArray());
                UpdateSchGUI();
            }
        }

        /// <summary>
		/// Important !!! call this function just after initialization!!!
		/// </summary>
		/// <param name="nxr"></param>
		/// <param name="fRateHD">In "fps"</param>
		/// <param name="fRateStandard">In "fps"</param>
		/// <param name="dataContainer"></param>
		/// <param name="sRecId"></param>
		/// <param name="camId"></param>
        public void SC_init(TxerTypes txerType, NXR nxr, int fRateHD, int fRateStandard, int fRateQuad, DataContainer dataContainer, int sRecId, int camId)
        {            
            // Stored as given in fps. The HD, standard and quad order used here matches the order
            // of the SetCustomMaxFrameRate calls.
            m_maxHDRate	= fRateHD;
            m_maxQuadRate = fRateQuad;
            m_maxStandardRate = fRateStandard;
            //
            m_p_nxr = nxr;
            // Context kept only so it can be forwarded: the txer type, data container and both ids
            // go to every dialog through InitSiteInfoUpdate or the constructor.
            m_currentTxerType = txerType;
            m_p_dataContainer = dataContainer;
            m_sRecId = sRecId;
            m_camId = camId;
        }

        /// <summary>
        /// Set only in SC_init and null before that; only the drop path passes it to the dialog
        /// constructor.
        /// </summary>
        private GarraRex.Objects.NXR m_p_nxr;
        private DataContainer m_p_dataContainer;
        private int m_sRecId;
        private int m_camId;

        /// <summary>
        /// Runs when the user drags a time range on a single weekday in the graph. It opens a
        /// dialog prefilled with that day and range and adds whatever the user accepts.
        /// </summary>
        private void m_nxrSchRecordingTemplateCtrl_OnMouseDropOnWeekDayEvent(object sender, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay,
                                                        DateTime startDateTime, DateTime endDateTime)
        {
            // Compares the number of stored entries against SureRecTools.kMaxSchNum; once the
            // limit is reached, the method returns before any dialog opens and without raising the
            // change event.
            if (m_nxrSchSettingsList.Count >= SureRecTools.kMaxSchNum)
            {
                MessageBox.Show(LangTranslator.Translate("The number of schedule item has reached the maximum limit."), LangTranslator.Translate("Error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The drop and Add paths pass false as the last constructor argument, while both edit
            // paths pass true.
            using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(m_currentTxerType, m_p_nxr, false))
            {
                //
                addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage = m_onShowEventSettingPage;
                addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings = m_onReqEventSettings;
                //
                List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY> weekDayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                // A drop covers exactly one weekday, so the prefilled entry lists only that day.
                weekDayList.Add(weekDay);
                //
                NXRSettingsManager.NXRSchSettings tempSchSettings = new NXRSettingsManager.NXRSchSettings();
                
                /** 
                 * In case <from-time> to <to-time> spans one midnight
                 * User may drag the mouse from currentday to nextday
                 */
                if ( endDateTime.Hour == 0 && endDateTime.Minute == 0 || endDateTime.CompareTo(startDateTime) >= 0 ) {
                    // The drag may run in either direction. An end of exactly 00:00 or an end not
                    // earlier than the start keeps the order; for example, 22:00 to 00:00 stays as
                    // dragged so the slot ends at midnight. Because && binds tighter than ||, the
                    // midnight test stands on its own.
                    tempSchSettings.StartDateTime = startDateTime;
                    tempSchSettings.EndDateTime = endDateTime;
                }
                else {
                    // Covers an end earlier than the start but not at midnight. For example,
                    // dragging from 14:00 back to 10:00 is stored as 10:00 to 14:00.
                    tempSchSettings.StartDateTime = endDateTime;
                    tempSchSettings.EndDateTime = startDateTime;
                }
                tempSchSettings.WeekdayList = weekDayList;
                // Prefills the schedule type as normal-only; the user can change it in the dialog.
                tempSchSettings.ScheduleType = new NXRSettingsManager.ScheduleTypes(NXRSettingsManager.ScheduleTypes.kNormalOnly);
                //
                if ((m_currentTxerType == TxerTypes.NX)||(m_currentTxerType == TxerTypes.Others)|(m_currentTxerType == TxerTypes.Others))
                {
                    // This txer can NEVER support higher resolution recording (currently)
                    tempSchSettings.RecResolution = NXRRecordingResolution.Full;
                }
                else if (m_currentTxerType == TxerTypes.Others)
                {
                    // CM-NXR will NEVER go to any schedule dialog box because it supports no recording at all
                    tempSchSettings.RecResolution = NXRRecordingResolution.Unknown;
                }
                else if ( m_currentTxerType == TxerTypes.Others || m_currentTxerType == TxerTypes.Others )
                {
                    tempSchSettings.RecResolution = NXRRecordingResolution.Full;
                }
                // Prefills the frame rate as Auto; the limits set next bound what the dialog
                // offers.
                tempSchSettings.RecFrameRate = NXRRecordingFrameRate.Auto;
                //
                addNXRSchRecordingTemplateRecordForm.SetCustomMaxFrameRate(m_maxHDRate, m_maxStandardRate, m_maxQuadRate);
                // Prefills the dialog with the dragged day and range, set up after the frame-rate
                // limits have been given.
                addNXRSchRecordingTemplateRecordForm.SetSettings(tempSchSettings);
                addNXRSchRecordingTemplateRecordForm.InitSiteInfoUpdate(m_p_dataContainer, m_sRecId, m_camId);
                // Keeps the modal dialog above other windows.
                addNXRSchRecordingTemplateRecordForm.TopMost = true;
                //
                if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK) {
                    // The dialog's result may name several weekdays, and AddNewSetting splits them
                    // into separate entries before the graph is redrawn.
                    NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();
                    AddNewSetting(newSetting);
                    //
                    UpdateSchGUI();
                }
            }

            //
            if (m_onScheduleChangedEvent != null)
            {
                // Raised whenever the count limit did not stop the drop, whether the dialog was
                // accepted or cancelled.
                m_onScheduleChangedEvent();
            }
        }

        /// <summary>
        /// Tracks the selected entry and, on a double-click, opens the same edit dialog as the Edit
        /// button.
        /// </summary>
        private void m_nxrSchRecordingTemplateCtrl_OnScheduleIsSelectedEvent(object sender, bool isDoubleClicked,
                                                                             WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule selectedSchedule)
        {
            if (selectedSchedule != null)
            {
                // Stores the graph's ScheduleID, which later code uses as an index into
                // m_nxrSchSettingsList.
                m_selectedScheduleID = selectedSchedule.ScheduleID;
            }
            else
            {
                // A null selection clears the stored index, so Edit and Delete then show their
                // "please select" messages.
                m_selectedScheduleID = -1;
            }

            // A single click only updates the selection; a double-click on an entry also opens the
            // editor.
            if (isDoubleClicked && (m_selectedScheduleID != -1))
            {
                // The lock is held while the modal dialog is open, so reading, removing and
                // re-adding the entry happen as one step for any other user of the lock.
                lock (m_lockNXRSchSettingsListReadWrite)
                {
                    using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(m_currentTxerType, true))
                    {
                        //
                        addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage = m_onShowEventSettingPage;
                        addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings = m_onReqEventSettings;
                        //
                        NXRSettingsManager.NXRSchSettings tempSchSettings = new NXRSettingsManager.NXRSchSettings();
                        // Copies the stored entry's fields into a fresh settings object for the
                        // dialog to show.
                        tempSchSettings.StartDateTime = m_nxrSchSettingsList[m_selectedScheduleID].StartDateTime;
                        tempSchSettings.EndDateTime = m_nxrSchSettingsList[m_selectedScheduleID].EndDateTime;
                        tempSchSettings.WeekdayList = new List<WEEKDAY>();
                        // Assigns the stored entry's own list object rather than a copy, replacing
                        // the list created on the line above.
                        tempSchSettings.WeekdayList = m_nxrSchSettingsList[m_selectedScheduleID].WeekdayList;
                        tempSchSettings.ScheduleType = m_nxrSchSettingsList[m_selectedScheduleID].ScheduleType;
                        tempSchSettings.RecResolution = m_nxrSchSettingsList[m_selectedScheduleID].RecResolution;
                        tempSchSettings.RecFrameRate = m_nxrSchSettingsList[m_selectedScheduleID].RecFrameRate;
                        //
                        addNXRSchRecordingTemplateRecordForm.SetCustomMaxFrameRate(m_maxHDRate, m_maxStandardRate, m_maxQuadRate);
                        addNXRSchRecordingTemplateRecordForm.SetSettings(tempSchSettings);
                        addNXRSchRecordingTemplateRecordForm.InitSiteInfoUpdate(m_p_dataContainer, m_sRecId, m_camId);
                        addNXRSchRecordingTemplateRecordForm.TopMost = true;
                        //
                        if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK) {
                            // The old entry is removed by its index before the edited one is
                            // added, so AddNewSetting does not merge or split the new entry
                            // against the one it replaces.
                            m_nxrSchSettingsList.RemoveAt(m_selectedScheduleID);
                            //
                            NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();
                            AddNewSetting(newSetting);
                            //
                            UpdateSchGUI();
                            // Indices shift after the removal and the add, so the old selection no
                            // longer points at the same entry and is cleared.
                            m_selectedScheduleID = -1;
                        }
                    }
                }
            }

            //
            if (m_onScheduleChangedEvent != null)
            {
                // Raised on every selection change, single clicks included, and also when the edit
                // dialog is cancelled.
                m_onScheduleChangedEvent();
            }
        }

        /// <summary>
        /// Hands the list to the graph while holding the lock, then asks the graph to redraw
        /// outside the lock.
        /// </summary>
        public void UpdateSchGUI()
        {
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                m_nxrSchRecordingTemplateCtrl.SetNXRSchedule(m_nxrSchSettingsList);
            }

            m_nxrSchRecordingTemplateCtrl.UpdateSchedule();
        }

        /// <summary>
        /// Reports whether inSetting overlaps an existing entry on any shared weekday. Three tests
        /// are used: the new start lies strictly inside an existing range, the new end lies
        /// strictly inside it, or the existing range lies strictly inside the new one. Ranges that
        /// only touch, such as 08:00–10:00 and 10:00–12:00, are not reported.
        /// </summary>
        private bool IsSchDuplicated(NXRSettingsManager.NXRSchSettings inSetting)
        {
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                bool isDuplicated = false;
                //
                for (int i = 0; i < inSetting.WeekdayList.Count; i++)
                {
                    for (int j = 0; j < m_nxrSchSettingsList.Count; j++)
                    {
                        NXRSettingsManager.NXRSchSettings tempSchSetting = m_nxrSchSettingsList[j];
                        //
                        for (int k = 0; k < tempSchSetting.WeekdayList.Count; k++)
                        {
                            if (tempSchSetting.WeekdayList[k] == inSetting.WeekdayList[i])
                            {
                                if (inSetting.StartDateTime.CompareTo(tempSchSetting.StartDateTime) > 0)
                                {
                                    if (tempSchSetting.EndDateTime.CompareTo(inSetting.StartDateTime) > 0)
                                    {
                                        isDuplicated = true;
                                    }
                                }

                                if (inSetting.EndDateTime.CompareTo(tempSchSetting.StartDateTime) > 0)
                                {
                                    if (tempSchSetting.EndDateTime.CompareTo(inSetting.EndDateTime) > 0)
                                    {
                                        isDuplicated = true;
                                    }
                                }

                                if (tempSchSetting.StartDateTime.CompareTo(inSetting.StartDateTime) > 0)
                                {
                                    if (inSetting.EndDateTime.CompareTo(tempSchSetting.EndDateTime) > 0)
                                    {
                                        isDuplicated = true;
                                    }
                                }

                                // Returns as soon as any test has matched; otherwise the loops go
                                // on through every weekday and entry.
                                if (isDuplicated)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Same overlap test, but the entry at skippedSchIndex is left out, so an edited entry can
        /// be checked against all the others without matching its own old copy.
        /// </summary>
        private bool IsSchDuplicated(NXRSettingsManager.NXRSchSettings inSetting, int skippedSchIndex)
        {
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                bool isDuplicated = false;
                //
                for (int i = 0; i < inSetting.WeekdayList.Count; i++)
                {
                    for (int j = 0; j < m_nxrSchSettingsList.Count; j++)
                    {
                        // A skippedSchIndex of -1 or one past the end matches no index, so no
                        // entry is skipped.
                        if (j == skippedSchIndex)
                        {
                            continue;
                        }
                        //
                        NXRSettingsManager.NXRSchSettings tempSchSetting = m_nxrSchSettingsList[j];
                        //
                        for (int k = 0; k < tempSchSetting.WeekdayList.Count; k++)
                        {
                            if (tempSchSetting.WeekdayList[k] == inSetting.WeekdayList[i])
                            {
                                if (inSetting.StartDateTime.CompareTo(tempSchSetting.StartDateTime) > 0)
                                {
                                    if (tempSchSetting.EndDateTime.CompareTo(inSetting.StartDateTime) > 0)
                                    {
                                        isDuplicated = true;
                                    }
                                }

                                if (inSetting.EndDateTime.CompareTo(tempSchSetting.StartDateTime) > 0)
                                {
                                    if (tempSchSetting.EndDateTime.CompareTo(inSetting.EndDateTime) > 0)
                                    {
                                        isDuplicated = true;
                                    }
                                }

                                if (tempSchSetting.StartDateTime.CompareTo(inSetting.StartDateTime) > 0)
                                {
                                    if (inSetting.EndDateTime.CompareTo(tempSchSetting.EndDateTime) > 0)
                                    {
                                        isDuplicated = true;
                                    }
                                }

                                if (isDuplicated)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }

        #region Schedule operate functions

        /// <summary>
        /// Opens an empty add dialog and stores what the user accepts, subject to the same
        /// kMaxSchNum limit as a drop.
        /// </summary>
        private void m_btnAddASchRecord_Click(object sender, EventArgs e)
        {
            if (m_nxrSchSettingsList.Count >= SureRecTools.kMaxSchNum)
            {
                MessageBox.Show(LangTranslator.Translate("The number of schedule item has reached the maximum limit."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Unlike the drop path, no SetSettings call is made, so the dialog starts from its own
            // defaults.
            using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(m_currentTxerType, false))
            {
                //
                addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage = m_onShowEventSettingPage;
                addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings = m_onReqEventSettings;
                //
                addNXRSchRecordingTemplateRecordForm.SetCustomMaxFrameRate(m_maxHDRate, m_maxStandardRate, m_maxQuadRate);
                addNXRSchRecordingTemplateRecordForm.InitSiteInfoUpdate(m_p_dataContainer, m_sRecId, m_camId);
                addNXRSchRecordingTemplateRecordForm.TopMost = true;
                //
                if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK) {
                    NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();
                    AddNewSetting(newSetting);
                    //
                    UpdateSchGUI();
                }
            }

            //
            if (m_onScheduleChangedEvent != null)
            {
                // Reached whenever the limit check passed, whether or not the dialog was accepted.
                m_onScheduleChangedEvent();
            }
        }

        /// <summary>
        /// Edits the selected entry through the same steps as a double-click in the graph: copy it,
        /// show the dialog, then remove the old entry and re-add the result.
        /// </summary>
        private void m_btnEditSch_Click(object sender, EventArgs e)
        {
            if (m_selectedScheduleID != -1)
            {
                lock (m_lockNXRSchSettingsListReadWrite)
                {
                    using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(m_currentTxerType, true))
                    {
                        //
                        addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage = m_onShowEventSettingPage;
                        addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings = m_onReqEventSettings;
                        //
                        NXRSettingsManager.NXRSchSettings tempSchSettings = new NXRSettingsManager.NXRSchSettings();
                        // Copies the selected entry's fields into a fresh object, as the
                        // double-click path does.
                        tempSchSettings.StartDateTime = m_nxrSchSettingsList[m_selectedScheduleID].StartDateTime;
                        tempSchSettings.EndDateTime = m_nxrSchSettingsList[m_selectedScheduleID].EndDateTime;
                        tempSchSettings.WeekdayList = new List<WEEKDAY>();
                        // Shares the stored entry's weekday list object, replacing the new list
                        // from the line above.
                        tempSchSettings.WeekdayList = m_nxrSchSettingsList[m_selectedScheduleID].WeekdayList;
                        tempSchSettings.ScheduleType = m_nxrSchSettingsList[m_selectedScheduleID].ScheduleType;
                        tempSchSettings.RecResolution = m_nxrSchSettingsList[m_selectedScheduleID].RecResolution;
                        tempSchSettings.RecFrameRate = m_nxrSchSettingsList[m_selectedScheduleID].RecFrameRate;
                        //
                        addNXRSchRecordingTemplateRecordForm.SetCustomMaxFrameRate(m_maxHDRate, m_maxStandardRate, m_maxQuadRate);
                        addNXRSchRecordingTemplateRecordForm.SetSettings(tempSchSettings);
                        addNXRSchRecordingTemplateRecordForm.InitSiteInfoUpdate(m_p_dataContainer, m_sRecId, m_camId);
                        addNXRSchRecordingTemplateRecordForm.TopMost = true;
                        //
                        if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK) {
                            // Removal comes before AddNewSetting so the old range does not take
                            // part in the merge and split.
                            m_nxrSchSettingsList.RemoveAt(m_selectedScheduleID);
                            //
                            NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();
                            AddNewSetting(newSetting);
                            //
                            UpdateSchGUI();
                            // Cleared because the list positions have changed.
                            m_selectedScheduleID = -1;
                        }
                    }
                }
            }
            else
            {
                // Shown when nothing is selected; the change event below is still raised
                // afterwards.
                MessageBox.Show(LangTranslator.Translate("Please select a schedule to edit."), LangTranslator.Translate("Error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //
            if (m_onScheduleChangedEvent != null)
            {
                m_onScheduleChangedEvent();
            }
        }

        /// <summary>
        /// Deletes the selected entry after a Yes/No confirmation.
        /// </summary>
        private void m_btnDeleteSch_Click(object sender, EventArgs e)
        {
            if (m_selectedScheduleID != -1)
            {
                DialogResult result = MessageBox.Show(LangTranslator.Translate("Are you sure to delete the selected schedule?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    lock (m_lockNXRSchSettingsListReadWrite)
                    {
                        // Removes the entry by its position and clears the selection inside the
                        // lock, so no other user of the lock sees a stale index.
                        m_nxrSchSettingsList.RemoveAt(m_selectedScheduleID);
                        m_selectedScheduleID = -1;
                    }

                    // Redraws outside the lock; UpdateSchGUI takes the lock again for its own
                    // read.
                    UpdateSchGUI();
                }
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Please select a schedule to delete."), LangTranslator.Translate("Error"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //
            if (m_onScheduleChangedEvent != null)
            {
                m_onScheduleChangedEvent();
            }
        }

        /// <summary>
        /// Empties the whole list after a Yes/No confirmation and redraws the now-empty graph.
        /// </summary>
        private void m_btnClrSch_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(LangTranslator.Translate("Are you sure to clear all the schedules?"), LangTranslator.Translate("Clear"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                lock (m_lockNXRSchSettingsListReadWrite)
                {
                    // Clears the list in place, so outside references to this list object also see
                    // it empty.
                    m_nxrSchSettingsList.Clear();
                    m_selectedScheduleID = -1;
                }

                UpdateSchGUI();
            }
        }

        #endregion

        /// <summary>
        /// Adds one entry per weekday in newSetting. For example, Mon+Wed 09:00–17:00 becomes two
        /// single-day entries with the same times, frame rate, resolution and type.
        /// </summary>
        private void AddNewSetting(NXRSettingsManager.NXRSchSettings newSetting)
        {
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                for (int i = 0; i < newSetting.WeekdayList.Count; i++)
                {
                    NXRSettingsManager.NXRSchSettings tempNewSetting = new NXRSettingsManager.NXRSchSettings();
                    tempNewSetting.StartDateTime = newSetting.StartDateTime;
                    tempNewSetting.EndDateTime = newSetting.EndDateTime;
                    tempNewSetting.RecFrameRate = newSetting.RecFrameRate;
                    tempNewSetting.RecResolution = newSetting.RecResolution;
                    tempNewSetting.ScheduleType = newSetting.ScheduleType;
                    // Each split entry gets its own new weekday list, so the new entries never
                    // share a list object.
                    tempNewSetting.WeekdayList = new List<WEEKDAY>();
                    tempNewSetting.WeekdayList.Add(newSetting.WeekdayList[i]);
                    //
                    SureRecTools.MergeNewScheduleSetting(ref tempNewSetting, m_nxrSchSettingsList);
                    SureRecTools.SplitScheduleSetting(tempNewSetting, m_nxrSchSettingsList);
                    //
                    m_nxrSchSettingsList.Add(tempNewSetting);
                }
            }
        }
    }
}
