using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;
using GarraRex.Objects;
using LangTranslationLib;
using WEEKDAY = WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY;

namespace VV
{
    /// <summary>
    /// Adds or edits one entry of a sureREC recording schedule: the weekdays, the time of day it
    /// runs, what it records (normal, on event, on motion) and at which size and rate. The rates
    /// offered for a size are capped by SetCustomMaxFrameRate; the on-event rate comes from the
    /// owner through m_onReqEventSettings and is changed there through m_onShowEventSettingPage.
    /// </summary>
    public class AddNXRSchRecordingTemplateRecordForm : Form
    {
        public delegate void onRequestEventSettings(ref NXRRecordingFrameRate eventFrameRate);
        public delegate void onShowEventSettingPage();

        public onRequestEventSettings m_onReqEventSettings;
        public onShowEventSettingPage m_onShowEventSettingPage;

        private TxerTypes m_txerType;
        private NXR m_nxr;
        private bool m_isEditMode;
        private int m_maxHDRate = -1;
        private int m_maxStandardRate = -1;
        private int m_maxQuadRate = -1;
        private sureRECSetting.DataContainer m_dataContainer;
        private int m_camId = -1;

        private CheckBox[] m_weekdayCheckBoxes;
        private DateTimePicker m_startTimePicker;
        private DateTimePicker m_endTimePicker;
        private CheckBox m_normalCheckBox;
        private CheckBox m_eventCheckBox;
        private CheckBox m_motionCheckBox;
        private ComboBox m_fSizeCb;
        private ComboBox m_fRateCb;
        private Label m_eventRateLb;
        private Label m_hdResLb;
        private Button m_eventSettingBtn;
        private Button m_okBtn;
        private Button m_cancelBtn;

        public AddNXRSchRecordingTemplateRecordForm(TxerTypes txerType, NXR nxr, bool isEditMode)
        {
            m_txerType = txerType;
            m_nxr = nxr;
            m_isEditMode = isEditMode;
            InitializeComponent();

            sureRECSetting.SureRecTools.SC_comboBoxSetFrameSize(m_fSizeCb, m_txerType);
            m_fSizeCb.SelectedIndex = 0;
            // In edit mode the entry belongs to one weekday, which the schedule keeps.
            foreach (CheckBox checkBox in m_weekdayCheckBoxes)
            {
                checkBox.Enabled = !m_isEditMode;
            }
            m_normalCheckBox.Checked = true;

            this.Text = LangTranslator.Translate(m_isEditMode ? "Edit a schedule record" : "Add a schedule record");
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public AddNXRSchRecordingTemplateRecordForm(TxerTypes txerType, bool isEditMode)
            : this(txerType, null, isEditMode)
        {
        }

        /// <summary>
        /// The highest rate, in fps, that HD, standard (full) and quad sizes may record at; -1 leaves
        /// the size uncapped.
        /// </summary>
        public void SetCustomMaxFrameRate(int maxHDRate, int maxStandardRate, int maxQuadRate)
        {
            m_maxHDRate = maxHDRate;
            m_maxStandardRate = maxStandardRate;
            m_maxQuadRate = maxQuadRate;
            UpdateFrameRateList();
        }

        public void SetSettings(NXRSettingsManager.NXRSchSettings settings)
        {
            foreach (CheckBox checkBox in m_weekdayCheckBoxes)
            {
                checkBox.Checked = settings.WeekdayList != null && settings.WeekdayList.Contains((WEEKDAY)checkBox.Tag);
            }
            m_startTimePicker.Value = new DateTime(2000, 1, 1, settings.StartDateTime.Hour, settings.StartDateTime.Minute, 0);
            m_endTimePicker.Value = new DateTime(2000, 1, 1, settings.EndDateTime.Hour, settings.EndDateTime.Minute, 0);
            if (settings.ScheduleType != null)
            {
                m_normalCheckBox.Checked = settings.ScheduleType.Normal;
                m_eventCheckBox.Checked = settings.ScheduleType.Event;
                m_motionCheckBox.Checked = settings.ScheduleType.Motion;
            }
            sureRECSetting.SureRecTools.SC_comboBoxSetSelectedFrameSize(m_fSizeCb, settings.RecResolution, m_txerType);
            if (m_fSizeCb.SelectedIndex < 0)
            {
                m_fSizeCb.SelectedIndex = 0;
            }
            UpdateFrameRateList();
            sureRECSetting.SureRecTools.SC_comboBoxSetSelectedFrameRate(m_fRateCb, settings.RecFrameRate);
            if (m_fRateCb.SelectedIndex < 0)
            {
                m_fRateCb.SelectedIndex = 0;
            }
        }

        public NXRSettingsManager.NXRSchSettings GetSettings()
        {
            NXRSettingsManager.NXRSchSettings settings = new NXRSettingsManager.NXRSchSettings();
            settings.WeekdayList = new List<WEEKDAY>();
            foreach (CheckBox checkBox in m_weekdayCheckBoxes)
            {
                if (checkBox.Checked)
                {
                    settings.WeekdayList.Add((WEEKDAY)checkBox.Tag);
                }
            }
            settings.StartDateTime = m_startTimePicker.Value;
            settings.EndDateTime = m_endTimePicker.Value;
            NXRSettingsManager.ScheduleTypes scheduleType = new NXRSettingsManager.ScheduleTypes(0);
            scheduleType.Normal = m_normalCheckBox.Checked;
            scheduleType.Event = m_eventCheckBox.Checked;
            scheduleType.Motion = m_motionCheckBox.Checked;
            settings.ScheduleType = scheduleType;
            settings.RecResolution = sureRECSetting.SureRecTools.SC_comboBoxGetFrameSize(m_fSizeCb);
            settings.RecFrameRate = sureRECSetting.SureRecTools.SC_comboBoxGetFrameRate(m_fRateCb);
            return settings;
        }

        /// <summary>
        /// Shows the HD resolution the sureREC reports for the camera, and keeps it current while
        /// the dialog is open.
        /// </summary>
        public void InitSiteInfoUpdate(sureRECSetting.DataContainer dataContainer, int sRecId, int camId)
        {
            if (dataContainer == null || camId < 0 || camId >= dataContainer.m_hdResGroup.Length)
            {
                return;
            }
            m_dataContainer = dataContainer;
            m_camId = camId;
            m_dataContainer.DC_siteInfoUpdateStart(sRecId, new sureRECSetting.DataContainer.OnSiteInfoUpdated(OnSiteInfoUpdated));
        }

        private void OnSiteInfoUpdated()
        {
            string hdRes = sureRECSetting.SureRecTools.SC_hdRes2Name(m_dataContainer.m_hdResGroup[m_camId].m_hdResolution);
            m_hdResLb.Text = (hdRes == "") ? "" : LangTranslator.Translate("HD resolution:") + " " + hdRes;
        }

        private void UpdateFrameRateList()
        {
            if (m_fSizeCb.SelectedItem == null)
            {
                return;
            }
            int maxRate;
            NXRRecordingResolution resolution = sureRECSetting.SureRecTools.SC_comboBoxGetFrameSize(m_fSizeCb);
            if (resolution == NXRRecordingResolution.Quad)
            {
                maxRate = m_maxQuadRate;
            }
            else if (resolution == NXRRecordingResolution.Full)
            {
                maxRate = m_maxStandardRate;
            }
            else
            {
                maxRate = m_maxHDRate;
            }
            if (maxRate < 0)
            {
                maxRate = (int)NXRRecordingFrameRate.x30;
            }
            string selected = (m_fRateCb.SelectedItem == null) ? null : m_fRateCb.SelectedItem.ToString();
            sureRECSetting.SureRecTools.SC_comboBoxSetFrameRate(m_fRateCb, maxRate);
            m_fRateCb.SelectedIndex = (selected != null && m_fRateCb.Items.Contains(selected)) ? m_fRateCb.Items.IndexOf(selected) : 0;
        }

        private void UpdateEventRate()
        {
            if (m_onReqEventSettings != null)
            {
                NXRRecordingFrameRate eventRate = NXRRecordingFrameRate.Unknown;
                m_onReqEventSettings(ref eventRate);
                m_eventRateLb.Text = LangTranslator.Translate("Event frame rate:") + " " + sureRECSetting.SureRecTools.SC_frameRate2name(eventRate);
            }
            m_eventSettingBtn.Enabled = m_eventCheckBox.Checked || m_motionCheckBox.Checked;
        }

        private void m_fSizeCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFrameRateList();
        }

        private void m_typeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only normal recording runs at a fixed rate; on event and on motion use the event rate.
            m_fRateCb.Enabled = m_normalCheckBox.Checked;
            UpdateEventRate();
        }

        private void m_eventSettingBtn_Click(object sender, EventArgs e)
        {
            if (m_onShowEventSettingPage != null)
            {
                m_onShowEventSettingPage();
            }
            UpdateEventRate();
        }

        private void m_okBtn_Click(object sender, EventArgs e)
        {
            NXRSettingsManager.NXRSchSettings settings = GetSettings();
            if (settings.WeekdayList.Count == 0)
            {
                MessageBox.Show(LangTranslator.Translate("Please select at least one weekday."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!settings.ScheduleType.Normal && !settings.ScheduleType.Event && !settings.ScheduleType.Motion)
            {
                MessageBox.Show(LangTranslator.Translate("Please select the recording type."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An end of 00:00 is the end of the day.
            bool endsAtMidnight = settings.EndDateTime.Hour == 0 && settings.EndDateTime.Minute == 0;
            if (!endsAtMidnight && settings.EndDateTime.TimeOfDay <= settings.StartDateTime.TimeOfDay)
            {
                MessageBox.Show(LangTranslator.Translate("The end time must be later than the start time."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void AddNXRSchRecordingTemplateRecordForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_dataContainer != null)
            {
                m_dataContainer.DC_siteInfoUpdateStop();
            }
        }

        private void AddNXRSchRecordingTemplateRecordForm_Shown(object sender, EventArgs e)
        {
            UpdateEventRate();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            GroupBox dayGroup = new GroupBox();
            dayGroup.Text = "Weekday";
            dayGroup.SetBounds(12, 8, 400, 52);
            WEEKDAY[] days = { WEEKDAY.MON, WEEKDAY.TUE, WEEKDAY.WED, WEEKDAY.THU, WEEKDAY.FRI, WEEKDAY.SAT, WEEKDAY.SUN };
            string[] dayNames = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };
            m_weekdayCheckBoxes = new CheckBox[days.Length];
            for (int i = 0; i < days.Length; i++)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Text = dayNames[i];
                checkBox.Tag = days[i];
                checkBox.SetBounds(10 + i * 55, 20, 54, 22);
                dayGroup.Controls.Add(checkBox);
                m_weekdayCheckBoxes[i] = checkBox;
            }

            Label startLb = new Label();
            startLb.Text = "From";
            startLb.SetBounds(12, 73, 60, 20);
            m_startTimePicker = NewTimePicker(80, 70);
            Label endLb = new Label();
            endLb.Text = "To";
            endLb.SetBounds(220, 73, 40, 20);
            m_endTimePicker = NewTimePicker(262, 70);

            GroupBox typeGroup = new GroupBox();
            typeGroup.Text = "Recording type";
            typeGroup.SetBounds(12, 102, 400, 52);
            m_normalCheckBox = NewTypeCheckBox("Normal", 10);
            m_eventCheckBox = NewTypeCheckBox("All events", 120);
            m_motionCheckBox = NewTypeCheckBox("Motion event", 230);
            typeGroup.Controls.AddRange(new Control[] { m_normalCheckBox, m_eventCheckBox, m_motionCheckBox });

            Label fSizeLb = new Label();
            fSizeLb.Text = "Recording size";
            fSizeLb.SetBounds(12, 167, 100, 20);
            m_fSizeCb = new ComboBox();
            m_fSizeCb.DropDownStyle = ComboBoxStyle.DropDownList;
            m_fSizeCb.SetBounds(120, 164, 120, 21);
            m_fSizeCb.SelectedIndexChanged += new EventHandler(m_fSizeCb_SelectedIndexChanged);
            Label fRateLb = new Label();
            fRateLb.Text = "Frame rate";
            fRateLb.SetBounds(12, 197, 100, 20);
            m_fRateCb = new ComboBox();
            m_fRateCb.DropDownStyle = ComboBoxStyle.DropDownList;
            m_fRateCb.SetBounds(120, 194, 120, 21);

            m_eventRateLb = new Label();
            m_eventRateLb.SetBounds(12, 228, 228, 20);
            m_eventSettingBtn = new Button();
            m_eventSettingBtn.Text = "Event setting...";
            m_eventSettingBtn.SetBounds(262, 224, 150, 26);
            m_eventSettingBtn.Click += new EventHandler(m_eventSettingBtn_Click);
            m_hdResLb = new Label();
            m_hdResLb.SetBounds(12, 256, 400, 20);

            m_okBtn = new Button();
            m_okBtn.Text = "OK";
            m_okBtn.SetBounds(250, 284, 78, 26);
            m_okBtn.Click += new EventHandler(m_okBtn_Click);
            m_cancelBtn = new Button();
            m_cancelBtn.Text = "Cancel";
            m_cancelBtn.DialogResult = DialogResult.Cancel;
            m_cancelBtn.SetBounds(334, 284, 78, 26);

            this.ClientSize = new Size(424, 320);
            this.Controls.AddRange(new Control[] { dayGroup, startLb, m_startTimePicker, endLb, m_endTimePicker, typeGroup,
                fSizeLb, m_fSizeCb, fRateLb, m_fRateCb, m_eventRateLb, m_eventSettingBtn, m_hdResLb, m_okBtn, m_cancelBtn });
            this.AcceptButton = m_okBtn;
            this.CancelButton = m_cancelBtn;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(AddNXRSchRecordingTemplateRecordForm_Shown);
            this.FormClosed += new FormClosedEventHandler(AddNXRSchRecordingTemplateRecordForm_FormClosed);
            this.ResumeLayout(false);
        }

        private DateTimePicker NewTimePicker(int left, int top)
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "HH:mm";
            picker.ShowUpDown = true;
            picker.Value = new DateTime(2000, 1, 1, 0, 0, 0);
            picker.SetBounds(left, top, 120, 21);
            return picker;
        }

        private CheckBox NewTypeCheckBox(string text, int left)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Text = text;
            checkBox.SetBounds(left, 20, 108, 22);
            checkBox.CheckedChanged += new EventHandler(m_typeCheckBox_CheckedChanged);
            return checkBox;
        }
    }
}
