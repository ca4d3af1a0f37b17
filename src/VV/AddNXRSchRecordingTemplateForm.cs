/*
 * Runs a two-page dialog that creates or edits a recording schedule template and sends it to the
 * server through the VVInfoClient. The constructor disables the form and requests the list of
 * existing templates. It enables the form again when the reply reaches
 * m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent; in edit mode the caller also calls
 * SetTemplate to load the template being changed. The first page takes a name, a description and a
 * transmitter type, and Next checks them before switching to the schedule page. There, Add, Edit,
 * Delete, Clear and drag-and-drop on the weekly graph change m_nxrSchSettingsList and redraw it.
 * Save and Save as new convert that list to strings and send an update or insert request with the
 * GUI disabled; the ack handlers then close the dialog with OK or show an error.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IC;
using System.Text.RegularExpressions;
using GarraRex.Objects;
using CommonClass;
using LangTranslationLib;
using MelveTix;

#endregion

namespace VV
{
    public partial class AddNXRSchRecordingTemplateForm : Form
    {
        /// <summary>
        /// Callback shapes handed to the client calls below; their signatures match the client
        /// event handlers, so the same methods serve as both event handler and callback.
        /// </summary>
        delegate void GetAllNXRSiteRecordingTemplateInfoReceivedDel(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo);
        delegate void InsertNXRRecordingTemplateReceivedDel(object sender, bool isSuccess);
        delegate void UpdateNXRRecordingTemplateReceivedDel(object sender, bool isSuccess);

        /// <summary>
        /// Guards m_nxrSchSettingsList. Every method that reads or rewrites the list takes this
        /// lock, including the edit paths, which hold it while their modal record form is open.
        /// </summary>
        private readonly Object m_lockNXRSchSettingsListReadWrite = new Object();
        /// <summary>
        /// Schedule entries shown on the graph. Entries added through AddNewSetting each carry
        /// exactly one weekday. A selected schedule's ScheduleID is used directly as an index into
        /// this list, so the two must stay in step.
        /// </summary>
        private List<NXRSettingsManager.NXRSchSettings> m_nxrSchSettingsList = new List<NXRSettingsManager.NXRSchSettings>();

        private IC.VVInfoClient m_ic;

        GetAllNXRSiteRecordingTemplateInfoReceivedDel m_getAllNXRSiteRecordingTemplateInfoReceivedDel;
        InsertNXRRecordingTemplateReceivedDel m_insertNXRRecordingTemplateReceivedDel;
        private UpdateNXRRecordingTemplateReceivedDel m_updateNXRRecordingTemplateReceivedDel;

        /// <summary>
        /// Stays null until the server replies. While it is null, every duplicate-name check in
        /// this form is skipped.
        /// </summary>
        private List<NXRSiteRecordingTemplateInfo> m_allNXRSiteRecordingTemplateInfo = null;

        /// <summary>
        /// Index of the schedule picked in the graph, or -1 for none; it is reset to -1 after every
        /// edit, delete or clear because the list positions shift.
        /// </summary>
        private int m_selectedScheduleID = -1;

        private bool m_isEditMode = false;       // The edit mode is a little different from the add mode.
        public bool m_isEdited = false;          // Indicate whether the info of the template has been overwritten anyway.
        public NXRSiteRecordingTemplateInfo m_templEditedInfo;   // Only VALID while m_isEdit == true
        private NXRSiteRecordingTemplateInfo m_backupNXRSiteRecordingTemplateInfo = null; // Only valid while m_isEdit == true

        /// <summary>
        /// Overwritten from the radio buttons by UpdateInitSettings, and from the loaded template
        /// by SetTemplate; StartAdvRecSetting passes it to the advanced settings dialog.
        /// </summary>
        private TxerTypes m_svrType = TxerTypes.NX; // Default to sureREC NX when add a new one.

        /// <summary>
        /// Name of the loaded template before any change, used only to word the user-operation log
        /// entry on save.
        /// </summary>
        private string m_oldNXRName = string.Empty;

        // On event
        private NXRRecordingFrameRate m_onEventFRate;
        /// <summary>
        /// On-event and on-motion recording parameters saved with the template; UpdateInitSettings
        /// resets them to per-type defaults, StartAdvRecSetting replaces them on OK, and
        /// SetTemplate loads them from an existing template.
        /// </summary>
        private NXRRecordingResolution m_onEventFSize;
        private int m_onEventRecExt = 0;
        // On motion
        private NXRRecordingFrameRate m_onMotionFRate;
        private NXRRecordingResolution m_onMotionFSize;
        private int m_onMotionRecExt = 0;


        /// <summary>
        /// isEditMode selects between updating an existing template (via SetTemplate and the update
        /// request) and inserting a new one.
        /// </summary>
        public AddNXRSchRecordingTemplateForm(IC.VVInfoClient ic, bool isEditMode)
        {
            InitializeComponent();

            m_isEditMode = isEditMode;

            // Removing the header of TabControl
            tabControlMain.SizeMode = TabSizeMode.Fixed;
            // A fixed tab size with a 1-pixel-high item and button appearance shrinks the tab
            // strip out of sight, so pages change only through Next and Back setting SelectedTab.
            tabControlMain.ItemSize = new Size(0, 1);
            tabControlMain.Appearance = TabAppearance.Buttons;

            m_ic = ic;

            // Selection and drag-drop events from the weekly graph drive the edit and add paths
            // below.
            nxrSchRecordingTemplateCtrl.OnScheduleIsSelectedEvent += new NXRSchRecordingTemplateCtrl.ScheduleIsSelectedEvent(nxrSchRecordingTemplateCtrl_OnScheduleIsSelectedEvent);
            nxrSchRecordingTemplateCtrl.OnMouseDropOnWeekDayEvent += new NXRSchRecordingTemplateCtrl.MouseDropOnWeekDayEvent(nxrSchRecordingTemplateCtrl_OnMouseDropOnWeekDayEvent);

            textBoxName.Focus();

            // The form stays disabled until the template list arrives, so no name check can run
            // against a list that is still missing.
            EnableGUI(false);
            // The handler is both subscribed to the client event and passed as the callback of the
            // request, so the reply reaches the same method either way.
            m_ic.OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent += new IC.VVInfoClient.GetAllNXRSiteRecordingTemplateInfoReceivedEvent(m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent);
            m_getAllNXRSiteRecordingTemplateInfoReceivedDel = new GetAllNXRSiteRecordingTemplateInfoReceivedDel(m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent);
            m_ic.GetAllNXRSiteRecordingTemplateInfo(m_getAllNXRSiteRecordingTemplateInfoReceivedDel);

            m_ic.OnInsertNXRRecordingTemplateInfoAck += new IC.VVInfoClient.InsertNXRRecordingTemplateInfoAck(m_ic_OnInsertNXRRecordingTemplateInfoAck);
            m_insertNXRRecordingTemplateReceivedDel = new InsertNXRRecordingTemplateReceivedDel(m_ic_OnInsertNXRRecordingTemplateInfoAck);

            m_ic.OnUpdateNXRRecordingTemplateInfoAck += new IC.VVInfoClient.UpdateNXRRecordingTemplateInfoAck(m_ic_OnUpdateNXRRecordingTemplateInfoAck);
            m_updateNXRRecordingTemplateReceivedDel = new UpdateNXRRecordingTemplateReceivedDel(m_ic_OnUpdateNXRRecordingTemplateInfoAck);

            // The client outlives this dialog; the subscriptions are removed on close so the
            // client does not keep calling into a closed form.
            this.FormClosed += new FormClosedEventHandler(UnsubscribeClientEvents);

            if (m_isEditMode)
            {
                this.Text = LangTranslator.Translate("Edit a sureREC schedule recording template");
                // The transmitter type of an existing template is fixed; only SetTemplate's
                // SetTxerType chooses the checked button in edit mode.
                radioButtonForNX.Enabled = false;
                radioButtonForMX.Enabled = false;
                radioButtonForMP.Enabled = false;
                radioButtonForMP4.Enabled = false;
                radioButtonForMP8.Enabled = false;
                radioButtonForOnvif.Enabled = false;
                radioButtonForMQ.Enabled = false;
            }

            // Translation
            this.Text = LangTranslator.Translate(this.Text);

            // Runs after the title and every control text are final, so the edit-mode title and
            // the designer texts are all translated once here.
            LangTranslator.TranslateAllControls(this.Controls);
        }

        private void UnsubscribeClientEvents(object sender, FormClosedEventArgs e)
        {
            // Removing a freshly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance.
            m_ic.OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent -= new IC.VVInfoClient.GetAllNXRSiteRecordingTemplateInfoReceivedEvent(m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent);
            m_ic.OnInsertNXRRecordingTemplateInfoAck -= new IC.VVInfoClient.InsertNXRRecordingTemplateInfoAck(m_ic_OnInsertNXRRecordingTemplateInfoAck);
            m_ic.OnUpdateNXRRecordingTemplateInfoAck -= new IC.VVInfoClient.UpdateNXRRecordingTemplateInfoAck(m_ic_OnUpdateNXRRecordingTemplateInfoAck);
        }

        /// <summary>
        /// Reply to the update request sent by btnStepFinish_Click. The GUI is enabled again in
        /// both cases; setting DialogResult closes a form shown with ShowDialog, while on failure
        /// the dialog stays open so the user can retry.
        /// </summary>
        private void m_ic_OnUpdateNXRRecordingTemplateInfoAck(object sender, bool isSuccess)
        {
            EnableGUI(true);
            if (isSuccess)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Cannot save the settings."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reply to an insert request from either Save in add mode or Save as new; it behaves like
        /// the update reply.
        /// </summary>
        private void m_ic_OnInsertNXRRecordingTemplateInfoAck(object sender, bool isSuccess)
        {
            EnableGUI(true);
            if (isSuccess)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Cannot save the settings."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disabling both the tab control and the button panel blocks every input while a server
        /// request is pending.
        /// </summary>
        private void EnableGUI(bool enabled)
        {
            tabControlMain.Enabled = enabled;
            panelBottom.Enabled = enabled;
        }

        /// <summary>
        /// Keeps the server's template list for the duplicate-name checks. In add mode it proposes
        /// the next numbered name: with 3 existing templates the box shows "Template4".
        /// </summary>
        private void m_ic_OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo)
        {
            m_allNXRSiteRecordingTemplateInfo = templateInfo;

            if (m_isEditMode == false && templateInfo != null)
            {
                // Give it a default template name.
                textBoxName.Text = "Template" + (templateInfo.Count + 1).ToString();
            }

            EnableGUI(true);
        }

        /// <summary>
        /// Answers the record form's request through the ref parameter with the current on-event
        /// frame rate.
        /// </summary>
        private void OnRequestEventSettings(ref NXRRecordingFrameRate fRate)
        {
            fRate = m_onEventFRate;
        }

        /// <summary>
        /// Lets the record form open the advanced dialog in on-event mode, so changes made there
        /// land in this form's fields.
        /// </summary>
        private void onShowEventSettingPage()
        {
            StartAdvRecSetting(sureRECSetting.AdvancedRecSettingForm.AdvRecSettingMode.OnEventMode);
        }

        /// <summary>
        /// A null selection clears the index to -1. A double-click on a selected schedule opens the
        /// record form in edit mode, pre-filled from the list entry.
        /// </summary>
        private void nxrSchRecordingTemplateCtrl_OnScheduleIsSelectedEvent(object sender, bool isDoubleClicked, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.Schedule selectedSchedule)
        {
            if (selectedSchedule != null)
            {
                m_selectedScheduleID = selectedSchedule.ScheduleID;
            }
            else
            {
                m_selectedScheduleID = -1;
            }

            if (isDoubleClicked && m_selectedScheduleID != -1)
            {
                lock (m_lockNXRSchSettingsListReadWrite)
                {
                    TxerTypes svrType = GetTxerType();
                    using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(svrType, true))
                    {
                        addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings += new AddNXRSchRecordingTemplateRecordForm.onRequestEventSettings(OnRequestEventSettings);
                        addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage += new AddNXRSchRecordingTemplateRecordForm.onShowEventSettingPage(onShowEventSettingPage);

                        NXRSettingsManager.NXRSchSettings existingSetting = new NXRSettingsManager.NXRSchSettings();
                        // Fields are copied one by one into a fresh settings object, so the record
                        // form starts from the entry's values.
                        existingSetting.StartDateTime = m_nxrSchSettingsList[m_selectedScheduleID].StartDateTime;
                        existingSetting.EndDateTime = m_nxrSchSettingsList[m_selectedScheduleID].EndDateTime;
                        existingSetting.WeekdayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                        existingSetting.WeekdayList = m_nxrSchSettingsList[m_selectedScheduleID].WeekdayList;
                        existingSetting.ScheduleType = m_nxrSchSettingsList[m_selectedScheduleID].ScheduleType;
                        existingSetting.RecResolution = m_nxrSchSettingsList[m_selectedScheduleID].RecResolution;
                        existingSetting.RecFrameRate = m_nxrSchSettingsList[m_selectedScheduleID].RecFrameRate;
                        addNXRSchRecordingTemplateRecordForm.SetSettings(existingSetting);

                        if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK)
                        {
                            NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();

                            // The old entry is removed before the edited one is added, so
                            // AddNewSetting merges and splits against the remaining entries only.
                            m_nxrSchSettingsList.RemoveAt(m_selectedScheduleID);

                            AddNewSetting(newSetting);
                            UpdateSchGUI();
                            m_selectedScheduleID = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dragging across a weekday proposes a new single-day schedule. The record form opens
        /// pre-filled, and nothing is added unless it returns OK.
        /// </summary>
        private void nxrSchRecordingTemplateCtrl_OnMouseDropOnWeekDayEvent(object sender, WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekDay, DateTime startDateTime, DateTime endDateTime)
        {
            // The same cap as the Add button; the drop is refused before any form opens.
            if (m_nxrSchSettingsList.Count >= sureRECSetting.SureRecTools.kMaxSchNum)
            {
                MessageBox.Show(LangTranslator.Translate("The number of schedule item has reached the maximum limit."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TxerTypes svrType = GetTxerType();
            using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(svrType, false))
            {
                addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings += new AddNXRSchRecordingTemplateRecordForm.onRequestEventSettings(OnRequestEventSettings);
                addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage += new AddNXRSchRecordingTemplateRecordForm.onShowEventSettingPage(onShowEventSettingPage);

                List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY> weekDayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                weekDayList.Add(weekDay);

                NXRSettingsManager.NXRSchSettings newSetting = new NXRSettingsManager.NXRSchSettings();

                // Orders the dragged times. For a drag from 14:00 back to 09:00 the times are
                // swapped to 09:00–14:00. An end of exactly 00:00 is kept as the end even if it is
                // earlier, so 22:00 to 00:00 stays as is.
                if ((endDateTime.Hour == 0 && endDateTime.Minute == 0) || endDateTime.CompareTo(startDateTime) >= 0)
                {
                    newSetting.StartDateTime = startDateTime;
                    newSetting.EndDateTime = endDateTime;
                }
                else
                {
                    newSetting.StartDateTime = endDateTime;
                    newSetting.EndDateTime = startDateTime;
                }

                newSetting.WeekdayList = weekDayList;
                // New drops start as normal-only recording at a resolution chosen by the checked
                // transmitter type. This uses the same type-to-resolution pairs as
                // UpdateInitSettings: MP4 gives WQHD, MP8 gives D4K, NX gives Full, and the others
                // give HD.
                newSetting.ScheduleType = new NXRSettingsManager.ScheduleTypes(NXRSettingsManager.ScheduleTypes.kNormalOnly);
                if (radioButtonForMP4.Checked)
                {
                    newSetting.RecResolution = NXRRecordingResolution.WQHD;
                }
                else if (radioButtonForMP8.Checked)
                {
                    newSetting.RecResolution = NXRRecordingResolution.D4K;
                }
                else if (radioButtonForMX.Checked || radioButtonForMP.Checked)
                {
                    newSetting.RecResolution = NXRRecordingResolution.HD;
                }
                else if (radioButtonForNX.Checked)
                {
                    newSetting.RecResolution = NXRRecordingResolution.Full;
                }
                else if (radioButtonForOnvif.Checked)
                {
                    newSetting.RecResolution = NXRRecordingResolution.HD;
                }
                else if (radioButtonForMQ.Checked)
                {
                    newSetting.RecResolution = NXRRecordingResolution.HD;
                }
                
                // Every drop starts at the auto25 frame rate; the user can change it in the record
                // form.
                newSetting.RecFrameRate = NXRRecordingFrameRate.auto25;

                addNXRSchRecordingTemplateRecordForm.SetSettings(newSetting);

                if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK)
                {
                    NXRSettingsManager.NXRSchSettings enteredSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();

                    AddNewSetting(enteredSetting);
                    UpdateSchGUI();
                }
            }
        }

        /// <summary>
        /// Validates the first page before switching to the schedule page. The checks run in order:
        /// empty name, allowed characters, the description, then duplicate names; the first failure
        /// shows an error and stays on the page.
        /// </summary>
        private void btnStepNext_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text == "")
            {
                MessageBox.Show(LangTranslator.Translate("Template name is empty."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Requires at least one character from the set, so "Template 2" passes and "Tmpl_2"
            // fails. The description is tested with the same pattern.
            Regex regex = new Regex(@"^[A-Za-z0-9 \r\n]+$");    // only letters, digits, spaces and line breaks are allowed at the moment
            Match match = regex.Match(textBoxName.Text);

            if (!match.Success)
            {
                MessageBox.Show(LangTranslator.Translate("Invalid character in the template name."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (textBoxRemark.Text != "")
            {
                match = regex.Match(textBoxRemark.Text);
                if (!match.Success)
                {
                    MessageBox.Show(LangTranslator.Translate("Invalid character in the remark."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // An empty description is stored as a single space, so a description saved after
                // passing Next is never empty.
                textBoxRemark.Text = " ";
            }

            if (m_allNXRSiteRecordingTemplateInfo != null)
            {
                for (int i = 0; i < m_allNXRSiteRecordingTemplateInfo.Count; i++)
                {
                    NXRSiteRecordingTemplateInfo info = m_allNXRSiteRecordingTemplateInfo[i];

                    if (m_isEditMode == true)
                    {
                        // Check if the new name has been used, otherwise the template could not be created successfully on the server side.
                        if (info.Name == textBoxName.Text && textBoxName.Text != m_backupNXRSiteRecordingTemplateInfo.Name)
                        {
                            MessageBox.Show(LangTranslator.Translate("The template name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        if (info.Name == textBoxName.Text)
                        {
                            MessageBox.Show(LangTranslator.Translate("The template name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }

            // In add mode the type-based defaults are applied on every Next, which also brings
            // m_svrType in line with the checked radio button before any advanced setting is
            // opened.
            if (m_isEditMode == false)
            {
                // We need to update the setting upon users switch back and from the admin to schedule page.
                UpdateInitSettings();
            }

            tabControlMain.SelectedTab = tabPageSch;

            // Save, Save as new and Back become usable only on the schedule page; Back reverses
            // these four states.
            btnStepFinish.Enabled = true;
            btnSaveAs.Enabled = true;
            btnStepBack.Enabled = true;
            btnStepNext.Enabled = false;
        }

        private void btnStepBack_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageInfo;

            btnStepFinish.Enabled = false;
            btnSaveAs.Enabled = false;
            btnStepBack.Enabled = false;
            btnStepNext.Enabled = true;
        }

        /// <summary>
        /// Opens an empty record form in add mode; on OK the entered setting is split per weekday
        /// and merged into the list.
        /// </summary>
        private void btnAddASchRecord_Click(object sender, EventArgs e)
        {
            // SureRecTools.kMaxSchNum caps the number of list entries. Because AddNewSetting adds
            // one entry per weekday, a multi-day setting can take the count past the cap in one
            // step.
            if (m_nxrSchSettingsList.Count >= sureRECSetting.SureRecTools.kMaxSchNum)
            {
                MessageBox.Show(LangTranslator.Translate("The number of schedule item has reached the maximum limit."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TxerTypes svrType = GetTxerType();
            using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(svrType, false))
            {
                addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings += new AddNXRSchRecordingTemplateRecordForm.onRequestEventSettings(OnRequestEventSettings);
                addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage += new AddNXRSchRecordingTemplateRecordForm.onShowEventSettingPage(onShowEventSettingPage);

                if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK)
                {
                    NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();

                    AddNewSetting(newSetting);
                    UpdateSchGUI();
                }
            }
        }

        /// <summary>
        /// Hands the list to the graph under the lock, then redraws outside it.
        /// </summary>
        public void UpdateSchGUI()
        {
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                nxrSchRecordingTemplateCtrl.SetNXRSchedule(m_nxrSchSettingsList);
            }

            nxrSchRecordingTemplateCtrl.UpdateSchedule();
        }

        /// <summary>
        /// Deletes by list index after confirmation; the index is reset afterwards because the
        /// remaining entries have moved.
        /// </summary>
        private void btnDeleteSch_Click(object sender, EventArgs e)
        {
            if (m_selectedScheduleID != -1)
            {
                if (MessageBox.Show(LangTranslator.Translate("Are you sure to delete the selected schedule?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lock (m_lockNXRSchSettingsListReadWrite)
                    {
                        m_nxrSchSettingsList.RemoveAt(m_selectedScheduleID);
                    }

                    UpdateSchGUI();
                    m_selectedScheduleID = -1;
                }
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Please select a schedule to delete."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same flow as the double-click path, started from the Edit button. It needs a selection
        /// first.
        /// </summary>
        private void btnEditSch_Click(object sender, EventArgs e)
        {
            if (m_selectedScheduleID != -1)
            {
                lock (m_lockNXRSchSettingsListReadWrite)
                {
                    TxerTypes svrType = GetTxerType();
                    using (AddNXRSchRecordingTemplateRecordForm addNXRSchRecordingTemplateRecordForm = new AddNXRSchRecordingTemplateRecordForm(svrType, true))
                    {
                        addNXRSchRecordingTemplateRecordForm.m_onReqEventSettings += new AddNXRSchRecordingTemplateRecordForm.onRequestEventSettings(OnRequestEventSettings);
                        addNXRSchRecordingTemplateRecordForm.m_onShowEventSettingPage += new AddNXRSchRecordingTemplateRecordForm.onShowEventSettingPage(onShowEventSettingPage);

                        NXRSettingsManager.NXRSchSettings existingSetting = new NXRSettingsManager.NXRSchSettings();
                        existingSetting.StartDateTime = m_nxrSchSettingsList[m_selectedScheduleID].StartDateTime;
                        existingSetting.EndDateTime = m_nxrSchSettingsList[m_selectedScheduleID].EndDateTime;
                        existingSetting.WeekdayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                        existingSetting.WeekdayList = m_nxrSchSettingsList[m_selectedScheduleID].WeekdayList;
                        existingSetting.ScheduleType = m_nxrSchSettingsList[m_selectedScheduleID].ScheduleType;
                        existingSetting.RecResolution = m_nxrSchSettingsList[m_selectedScheduleID].RecResolution;
                        existingSetting.RecFrameRate = m_nxrSchSettingsList[m_selectedScheduleID].RecFrameRate;
                        addNXRSchRecordingTemplateRecordForm.SetSettings(existingSetting);

                        if (addNXRSchRecordingTemplateRecordForm.ShowDialog() == DialogResult.OK)
                        {
                            m_nxrSchSettingsList.RemoveAt(m_selectedScheduleID);

                            NXRSettingsManager.NXRSchSettings newSetting = addNXRSchRecordingTemplateRecordForm.GetSettings();

                            AddNewSetting(newSetting);

                            UpdateSchGUI();
                            m_selectedScheduleID = -1;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Please select a schedule to edit."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After confirmation, empties the whole list and the selection; saving then fails the "no
        /// schedule" check until a schedule is added again.
        /// </summary>
        private void btnClrSch_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LangTranslator.Translate("Are you sure to clear all the schedules?"), LangTranslator.Translate("Clear"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                lock (m_lockNXRSchSettingsListReadWrite)
                {
                    m_nxrSchSettingsList.Clear();
                }
                UpdateSchGUI();
                m_selectedScheduleID = -1;
            }
        }

        /// <summary>
        /// Saves the template. In edit mode this is an update of the loaded template; in add mode
        /// it is an insert. It repeats the empty-name and duplicate-name checks from Next, but not
        /// the character check, then refuses an empty schedule list.
        /// </summary>
        private void btnStepFinish_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text == "")
            {
                MessageBox.Show(LangTranslator.Translate("Template name is empty."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (m_allNXRSiteRecordingTemplateInfo != null)
            {
                for (int i = 0; i < m_allNXRSiteRecordingTemplateInfo.Count; i++)
                {
                    NXRSiteRecordingTemplateInfo info = m_allNXRSiteRecordingTemplateInfo[i];

                    if (m_isEditMode == true)
                    {
                        // Check if the new name has been used, otherwise the template could not be created successfully on the server side.
                        if (info.Name == textBoxName.Text && textBoxName.Text != m_backupNXRSiteRecordingTemplateInfo.Name)
                        {
                            MessageBox.Show(LangTranslator.Translate("The template name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        if (info.Name == textBoxName.Text)
                        {
                            MessageBox.Show(LangTranslator.Translate("The template name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }

            lock (m_lockNXRSchSettingsListReadWrite)
            {
                if (m_nxrSchSettingsList.Count <= 0)
                {
                    MessageBox.Show(LangTranslator.Translate("No schedule is in the template."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string[] nxrSchedules;
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                // Converts the schedule entries to the string form stored in the template; null or
                // empty strings are skipped when the list is built below.
                nxrSchedules = NXRSettingsManager.ConvertNXRSchRecSettingsToSureRecSchRecSettingString(m_nxrSchSettingsList);
            }

            AsyncLogWriter.logMessage(this, "Add a template record, the resultstring=" + nxrSchedules);

            NXRSiteRecordingTemplateInfo templateInfo = new NXRSiteRecordingTemplateInfo();
            templateInfo.Name = textBoxName.Text;
            templateInfo.TransmitterType = GetTxerType();
            templateInfo.Description = textBoxRemark.Text;
            templateInfo.NXRScheduleList = new List<string>();

            templateInfo.OnEventFRate = m_onEventFRate;
            templateInfo.OnEventFSize = m_onEventFSize;
            templateInfo.OnEventRecExt = m_onEventRecExt;
            templateInfo.OnMotionFRate = m_onMotionFRate;
            templateInfo.OnMotionFSize = m_onMotionFSize;
            templateInfo.OnMotionRecExt = m_onMotionRecExt;

            for (int i = 0; i < nxrSchedules.Length; i++)
            {
                if (!string.IsNullOrEmpty(nxrSchedules[i]))
                {
                    templateInfo.NXRScheduleList.Add(nxrSchedules[i]);
                }
            }

            // The GUI stays disabled until the insert or update ack handler runs.
            EnableGUI(false);
            if(m_isEditMode)
            {
                // The update targets the record with the loaded template's ID, so a rename changes
                // that record instead of creating a new one.
                templateInfo.ID = m_backupNXRSiteRecordingTemplateInfo.ID;
                m_ic.UpdateNXRRecordingTemplateInfo(templateInfo, m_updateNXRRecordingTemplateReceivedDel);
                // These public results are set as soon as the request is sent, before the server's
                // reply arrives.
                m_isEdited = true;
                m_templEditedInfo = templateInfo;
                
                // The log text names the rename when the name changed. For "Template1" renamed to
                // "Lobby" the text is "Template1 to Lobby", with "to" translated.
                if (m_oldNXRName == templateInfo.Name)
                {
                    m_ic.LogUserOperation(UserOperation.UpdateSureRECTemplate, templateInfo.Name);
                }
                else
                {
                    m_ic.LogUserOperation(UserOperation.UpdateSureRECTemplate, m_oldNXRName + " " + LangTranslator.Translate("to") + " " + templateInfo.Name);
                }
                
            }
            else
            {
                m_ic.InsertNXRRecordingTemplateInfo(templateInfo, m_insertNXRRecordingTemplateReceivedDel);
                m_ic.LogUserOperation(UserOperation.AddSureRECTemplate, templateInfo.Name);
            }
        }

        /// <summary>
        /// Loads an existing template into both pages. It must run after construction and before
        /// the form is used in edit mode, because the duplicate-name checks and the update ID read
        /// the stored copy.
        /// </summary>
        public void SetTemplate(NXRSiteRecordingTemplateInfo info)
        {
            m_backupNXRSiteRecordingTemplateInfo = info;
            m_oldNXRName = info.Name;   // Store the name before editing         
            textBoxName.Text = info.Name;
            textBoxRemark.Text = info.Description;

            // Checking the MX or NX button can raise CheckedChanged, which runs UpdateInitSettings
            // and resets the on-event and on-motion fields. Those fields are assigned after this
            // call, so the stored values win.
            SetTxerType(info.TransmitterType);

            // Set after SetTxerType so the stored type wins over whatever UpdateInitSettings
            // chose. An MXC template shows the MX button but keeps MXC here.
            m_svrType = info.TransmitterType;

            // Replaces the whole list with the entries parsed from the stored schedule strings.
            m_nxrSchSettingsList = NXRSettingsManager.ConvertSureRecSchRecSettingStringToNXRSchRecSettings(info.NXRScheduleList.ToArray());

            // Upon reload, use the existing settings
            m_onEventFRate = info.OnEventFRate;
            m_onEventFSize = info.OnEventFSize;
            m_onEventRecExt = info.OnEventRecExt;
            m_onMotionFRate = info.OnMotionFRate;
            m_onMotionFSize = info.OnMotionFSize;
            m_onMotionRecExt = info.OnMotionRecExt;

            UpdateSchGUI();
        }

        /// <summary>
        /// Inserts the current pages as a new template even in edit mode. Every existing name is
        /// refused, including the loaded template's own name, and no user operation is logged on
        /// this path.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text == "")
            {
                MessageBox.Show(LangTranslator.Translate("Template name is empty."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (m_allNXRSiteRecordingTemplateInfo != null)
            {
                for (int i = 0; i < m_allNXRSiteRecordingTemplateInfo.Count; i++)
                {
                    NXRSiteRecordingTemplateInfo usedInfo = m_allNXRSiteRecordingTemplateInfo[i];

                    if (m_isEditMode == true)    // From 'edit' to 'save as'
                    {
                        // Check if the new name has been used, otherwise the template could not be created successfully on the server side.
                        if (usedInfo.Name == textBoxName.Text)
                        {
                            MessageBox.Show(LangTranslator.Translate("The template name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        if (usedInfo.Name == textBoxName.Text)
                        {
                            MessageBox.Show(LangTranslator.Translate("The template name has been used."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }

            lock (m_lockNXRSchSettingsListReadWrite)
            {
                if (m_nxrSchSettingsList.Count <= 0)
                {
                    MessageBox.Show(LangTranslator.Translate("No schedule is in the template."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string[] nxrSchedules;
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                nxrSchedules = NXRSettingsManager.ConvertNXRSchRecSettingsToSureRecSchRecSettingString(m_nxrSchSettingsList);
            }

            NXRSiteRecordingTemplateInfo info = new NXRSiteRecordingTemplateInfo();
            info.Name = textBoxName.Text;
            info.TransmitterType = GetTxerType();
            info.Description = textBoxRemark.Text;
            info.NXRScheduleList = new List<string>();

            info.OnEventFRate = m_onEventFRate;
            info.OnEventFSize = m_onEventFSize;
            info.OnEventRecExt = m_onEventRecExt;
            info.OnMotionFRate = m_onMotionFRate;
            info.OnMotionFSize = m_onMotionFSize;
            info.OnMotionRecExt = m_onMotionRecExt;

            for (int i = 0; i < nxrSchedules.Length; i++)
            {
                if (!string.IsNullOrEmpty(nxrSchedules[i]))
                {
                    info.NXRScheduleList.Add(nxrSchedules[i]);
                }
            }
            EnableGUI(false);
            m_ic.InsertNXRRecordingTemplateInfo(info, m_insertNXRRecordingTemplateReceivedDel);
        }

        /// <summary>
        /// Wired only to the MX and NX buttons; it reapplies the type-based defaults when either
        /// one changes state.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInitSettings();
        }

        /// <summary>
        /// Maps the checked radio button to m_svrType, then resets every advanced recording value
        /// to that type's defaults, discarding earlier changes. If no button is checked, m_svrType
        /// keeps its previous value.
        /// </summary>
        private void UpdateInitSettings()
        {
            // First, the server type
            if (radioButtonForMX.Checked)
            {
                m_svrType = TxerTypes.MX;
                // The advanced on-event and on-motion settings group is usable only for MX and NX.
                groupBoxSettings.Enabled = true;
            }
            else if (radioButtonForNX.Checked)
            {
                m_svrType = TxerTypes.NX;
                groupBoxSettings.Enabled = true;
            }
            else if (radioButtonForOnvif.Checked)
            {
                m_svrType = TxerTypes.ONVIF;
                groupBoxSettings.Enabled = false;
            }
            else if (radioButtonForMP.Checked)
            {
                m_svrType = TxerTypes.MP;
                groupBoxSettings.Enabled = false;
            }
            else if (radioButtonForMP4.Checked)
            {
                m_svrType = TxerTypes.MP4;
                groupBoxSettings.Enabled = false;
            }
            else if (radioButtonForMP8.Checked)
            {
                m_svrType = TxerTypes.MP8;
                groupBoxSettings.Enabled = false;
            }
            else if (radioButtonForMQ.Checked)
            {
                m_svrType = TxerTypes.MQ;
                groupBoxSettings.Enabled = false;
            }

            // Then, the settings
            m_onEventFRate = NXRRecordingFrameRate.auto25;
            m_onMotionFRate = NXRRecordingFrameRate.auto25;
            if (m_svrType == TxerTypes.MP4)
            {
                m_onEventFSize = NXRRecordingResolution.WQHD;
                m_onMotionFSize = NXRRecordingResolution.WQHD;
            }
            else if (m_svrType == TxerTypes.MP8)
            {
                m_onEventFSize = NXRRecordingResolution.D4K;
                m_onMotionFSize = NXRRecordingResolution.D4K;
            }
            else if (m_svrType == TxerTypes.MX || m_svrType == TxerTypes.MXC || m_svrType == TxerTypes.MP)
            {
                m_onEventFSize = NXRRecordingResolution.HD;
                m_onMotionFSize = NXRRecordingResolution.HD;
            }
            else if (m_svrType == TxerTypes.NX)
            {
                m_onEventFSize = NXRRecordingResolution.Full;
                m_onMotionFSize = NXRRecordingResolution.Full;
            }
            else if (m_svrType == TxerTypes.ONVIF || m_svrType == TxerTypes.MQ)
            {
                m_onEventFSize = NXRRecordingResolution.HD;
                m_onMotionFSize = NXRRecordingResolution.HD;
            }
            m_onEventRecExt = 0;
            m_onMotionRecExt = 0;
        }

        /// <summary>
        /// Opens the advanced dialog with the current values and the given mode. The values are
        /// copied back only when the dialog returns OK, so Cancel leaves them untouched.
        /// </summary>
        private void StartAdvRecSetting(sureRECSetting.AdvancedRecSettingForm.AdvRecSettingMode mode)
        {
            using (sureRECSetting.AdvancedRecSettingForm AdvRecSettingForm = new sureRECSetting.AdvancedRecSettingForm())
            {
                AdvRecSettingForm.OF_setEditInfo(m_svrType, m_onEventFRate, m_onEventFSize, m_onEventRecExt, m_onMotionFRate, m_onMotionFSize, m_onMotionRecExt, 12, 25, mode);

                DialogResult ret = AdvRecSettingForm.ShowDialog();

                if (ret == DialogResult.OK)
                {
                    m_onEventFRate = AdvRecSettingForm.m_curOnEventFRate;
                    m_onEventFSize = AdvRecSettingForm.m_curOnEventFSize;
                    m_onEventRecExt = AdvRecSettingForm.m_curOnEventRecExt;
                    m_onMotionFRate = AdvRecSettingForm.m_curOnMotionFRate;
                    m_onMotionFSize = AdvRecSettingForm.m_curOnMotionFSize;
                    m_onMotionRecExt = AdvRecSettingForm.m_curOnMotionRecExt;
                }
            }
        }

        private void OnEventSettingBtn_Click(object sender, EventArgs e)
        {
            StartAdvRecSetting(sureRECSetting.AdvancedRecSettingForm.AdvRecSettingMode.OnEventMode);
        }

        private void OnMotionSettingBtn_Click(object sender, EventArgs e)
        {
            StartAdvRecSetting(sureRECSetting.AdvancedRecSettingForm.AdvRecSettingMode.OnMotionMode);
        }

        /// <summary>
        /// Splits a setting into one entry per weekday. A setting for Monday and Wednesday becomes
        /// two entries with the same times, resolution, frame rate and type. Each entry is passed
        /// through MergeNewScheduleSetting and SplitScheduleSetting against the current list before
        /// it is appended. Merge may change the entry through its ref parameter.
        /// </summary>
        private void AddNewSetting(NXRSettingsManager.NXRSchSettings newSetting)
        {
            lock (m_lockNXRSchSettingsListReadWrite)
            {
                for (int i = 0; i < newSetting.WeekdayList.Count; i++)
                {
                    // We convert multi days into several single day
                    NXRSettingsManager.NXRSchSettings weekdaySetting = new NXRSettingsManager.NXRSchSettings();
                    weekdaySetting.StartDateTime = newSetting.StartDateTime;
                    weekdaySetting.EndDateTime = newSetting.EndDateTime;
                    weekdaySetting.RecFrameRate = newSetting.RecFrameRate;
                    weekdaySetting.RecResolution = newSetting.RecResolution;
                    weekdaySetting.ScheduleType = newSetting.ScheduleType;

                    weekdaySetting.WeekdayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                    weekdaySetting.WeekdayList.Add(newSetting.WeekdayList[i]);

                    sureRECSetting.SureRecTools.MergeNewScheduleSetting(ref weekdaySetting, m_nxrSchSettingsList);
                    sureRECSetting.SureRecTools.SplitScheduleSetting(weekdaySetting, m_nxrSchSettingsList);

                    m_nxrSchSettingsList.Add(weekdaySetting);
                }
            }
        }

        /// <summary>
        /// Empty handler that the designer wires to Shown.
        /// </summary>
        private void AddNXRSchRecordingTemplateForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the transmitter type from the radio buttons, falling back to MX when none is
        /// checked. An MXC template, which shows the MX button, is therefore saved with the MX
        /// type.
        /// </summary>
        private TxerTypes GetTxerType()
        {
            TxerTypes svrType = TxerTypes.MX;            // Default to MX.

            if (radioButtonForMX.Checked)
            {
                svrType = TxerTypes.MX;
            }
            else if (radioButtonForNX.Checked)
            {
                svrType = TxerTypes.NX;
            }
            else if (radioButtonForMP.Checked)
            {
                svrType = TxerTypes.MP;
            }
            else if (radioButtonForMP4.Checked)
            {
                svrType = TxerTypes.MP4;
            }
            else if (radioButtonForMP8.Checked)
            {
                svrType = TxerTypes.MP8;
            }
            else if (radioButtonForOnvif.Checked)
            {
                svrType = TxerTypes.ONVIF;
            }
            else if (radioButtonForMQ.Checked)
            {
                svrType = TxerTypes.MQ;
            }
            else
            {
                svrType = TxerTypes.MX;
            }

            return svrType;
        }

        /// <summary>
        /// Reverse of GetTxerType; MXC and any type without its own button select the MX button.
        /// </summary>
        private void SetTxerType(TxerTypes txerType)
        {
            if (txerType == TxerTypes.MX || txerType == TxerTypes.MXC)
            {
                radioButtonForMX.Checked = true;
            }
            else if (txerType == TxerTypes.MP)
            {
                radioButtonForMP.Checked = true;
            }
            else if (txerType == TxerTypes.MP4)
            {
                radioButtonForMP4.Checked = true;
            }
            else if (txerType == TxerTypes.MP8)
            {
                radioButtonForMP8.Checked = true;
            }
            else if (txerType == TxerTypes.NX)
            {
                radioButtonForNX.Checked = true;
            }
            else if (txerType == TxerTypes.ONVIF)
            {
                radioButtonForOnvif.Checked = true;
            }
            else if (txerType == TxerTypes.MQ)
            {
                radioButtonForMQ.Checked = true;
            }
            else
            {
                radioButtonForMX.Checked = true;
            }
        }

        /// <summary>
        /// Empty handler that the designer wires to the group box's Enter event.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }
    }
}
