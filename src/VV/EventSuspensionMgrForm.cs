/*
 * Lets a user suspend event reporting for chosen sensors of the connected site, and lift those
 * suspensions, through two grids. The left grid lists sensors not yet suspended, either the
 * triggered ones or, with the check box, all of them, each with a time combo. The right grid lists
 * current suspensions with their expiry. ResetEventMatrix fills the sensor lists once camera
 * names, installed cameras and sensor names are set, and BuildTriggeredList stores the current
 * suspensions through the info client and redraws both grids. The Add and Remove buttons gather
 * ticked rows and raise OnUpdateEventSuspensionSettingEvent, and the last chosen time is kept in
 * the current user's registry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarraRex.Objects;
using Microsoft.Win32;
using MelveTix;
using FenriNia;

namespace VV
{
    public class EventSuspensionMgrForm : Form
    {
        /// <summary>
        /// The three arrays are parallel, one entry per sensor, and numOfEvent is their length. The
        /// callers here pass mode 0 to add suspensions and mode 1 to remove them.
        /// </summary>
        public delegate void UpdateEventSuspensionSettingEvent(int siteID, int mode, int numOfEvent, int[] eventIDArray, int[] sensorIDArray, int[] suspensionTimeArray);
        public event UpdateEventSuspensionSettingEvent OnUpdateEventSuspensionSettingEvent;

        const char SEP_CHAR = ',';

        /// <summary>
        /// Eight translated labels; a label's index is the time ID used as the combo value, as
        /// SuspensionTimeID and in the registry, so index 0 is the 30-minute entry and 7 the
        /// two-day one. They are translated once, when the form is built.
        /// </summary>
        string[] m_timeList = new string[] { "30 " + LangTranslationLib.LangTranslator.Translate("mins"), "1 " + LangTranslationLib.LangTranslator.Translate("hour"), "2 " + LangTranslationLib.LangTranslator.Translate("hours"), "4 " + LangTranslationLib.LangTranslator.Translate("hours"), "8 " + LangTranslationLib.LangTranslator.Translate("hours"), "12 " + LangTranslationLib.LangTranslator.Translate("hours"), "1 " + LangTranslationLib.LangTranslator.Translate("day"), "2 " + LangTranslationLib.LangTranslator.Translate("days") };

        private List<EventSuspensionSensorObj> m_enabledSensorList;
        private List<EventSuspensionSensorObj> m_allSensorsList;
        /// <summary>
        /// ResetEventMatrix adds each triggered sensor object to both this list and
        /// m_allSensorsList, so a tick or a time set on one is seen through the other.
        /// </summary>
        private List<EventSuspensionSensorObj> m_triggeredSensorList;
        /// <summary>
        /// Filled by the Add button and read by SetEventSuspensionSensorSettings;
        /// m_removeSensorList plays the same part for the Remove button.
        /// </summary>
        private List<EventSuspensionSensorObj> m_insertSensorList;
        private List<EventSuspensionSensorObj> m_removeSensorList;
        private string[] m_camNameList;
        private bool[] m_installedCamList;
        private string[] m_sensorNameList;
        private List<string> m_suspensionTimeList;
        private int m_suspensionTime;
        /// <summary>
        /// Index into m_timeList of the last time picked in any time combo, or -1 while none has
        /// been picked since the form was made.
        /// </summary>
        private int m_lastSelctedSuspensionTime;
        /// <summary>
        /// Set by ResetEventMatrix and stamped on every sensor object and every raised event, so it
        /// has to be called before the lists are built.
        /// </summary>
        private int m_connectedSiteID;
        private IC.VVInfoClient m_ic;

        public EventSuspensionMgrForm(IC.VVInfoClient ic)
        {
            InitializeComponent();
            // Made before any time combo's list is bound: under Mono the grid ends its edit when
            // the form's binding context is first made, committing the half-filled combo.
            BindingContext = new BindingContext();
            m_ic = ic;
            m_allSensorsList = new List<EventSuspensionSensorObj>();
            m_enabledSensorList = new List<EventSuspensionSensorObj>();
            m_triggeredSensorList = new List<EventSuspensionSensorObj>();
            m_insertSensorList = new List<EventSuspensionSensorObj>();
            m_removeSensorList = new List<EventSuspensionSensorObj>();
            // Done before any grid is built because each new row takes its default time from the
            // registry value loaded here.
            InitializeSuspensionTime();

            InitializeEvent();
            // Stays disabled until BuildTriggeredSensorDataGrid first runs; the Add button
            // disables it again while a change is pending.
            mainTableLayoutPanel.Enabled = false;
            Text = LangTranslationLib.LangTranslator.Translate(Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(Controls);
        }

        private void InitializeEvent()
        {
        }

        private void DisposeEvent()
        {
            // Clears only the IsSelected flags on the sensor objects; the check cells in the grids
            // keep their values.
            ClearAllSelectedValue();
        }

        /// <summary>
        /// Exposes the triggered list, the one the left grid shows while "Show all sensors" is
        /// unticked; the setter replaces the reference without redrawing.
        /// </summary>
        public List<EventSuspensionSensorObj> EventSuspensionObjList
        {
            get
            {
                return m_triggeredSensorList;
            }
            set
            {
                m_triggeredSensorList = value;
            }
        }

        public List<EventSuspensionSensorObj> AllEventSuspensionObjs
        {
            get
            {
                return m_allSensorsList;
            }
            set
            {
                m_allSensorsList = value;
            }
        }

        private void ClearAllSelectedValue()
        {
            ClearTriggeredListSelectedValue();
            ClearEnableListSelectedValue();
        }

        private void ClearEnableListSelectedValue()
        {
            for (int i = 0; i < m_enabledSensorList.Count; i++)
            {
                m_enabledSensorList[i].IsSelected = false;
            }
        }

        /// <summary>
        /// Clears both the triggered and the full list because the left grid can be built from
        /// either one.
        /// </summary>
        private void ClearTriggeredListSelectedValue()
        {
            for (int i = 0; i < m_triggeredSensorList.Count; i++)
            {
                m_triggeredSensorList[i].IsSelected = false;
            }
            for (int i = 0; i < m_allSensorsList.Count; i++)
            {
                m_allSensorsList[i].IsSelected = false;
            }
        }
        /// <summary>
        /// When the save failed a message box is shown and the lists are left as they are.
        /// </summary>
        public void RefreshEnabledList(bool isSaved)
        {
            if (isSaved)
            {
                GetEventSuspensionSensorSettings();
            }
            else
            {
                MessageBox.Show("Save settings error.");
            }
        }

        /// <summary>
        /// Swaps the list reference only; the left grid shows it at its next rebuild.
        /// </summary>
        public void UpdateTriggeredList(List<EventSuspensionSensorObj> triggeredSensorList)
        {
            m_triggeredSensorList = triggeredSensorList;
        }

        /// <summary>
        /// Rebuilds the enabled list from three parallel arrays, where item i is the sensor type,
        /// the sensor index and the expiry time, so the second and third arrays must be at least as
        /// long as the first. A null first array leaves the list empty. Any exception, such as a
        /// short array or a name index out of range, is logged and ends the method without a
        /// redraw.
        /// </summary>
        public void BuildTriggeredList(int[] eventIDList, int[] sourceIDList, DateTime[] expiryTimeList)
        {
            m_enabledSensorList.Clear();
            try
            {
                if (eventIDList != null)
                {
                    for (int i = 0; i < eventIDList.Length; i++)
                    {
                        EventSuspensionSensorObj sensor = new EventSuspensionSensorObj();
                        sensor.SiteID = m_connectedSiteID;
                        sensor.SensorType = (SensorType)(Convert.ToInt32(eventIDList[i]));
                        sensor.ID = Convert.ToInt32(sourceIDList[i]);
                        sensor.ExpiryTime = expiryTimeList[i];
                        sensor.Enable = true;
                        string eventName = EnvironmentManager.ConvertEventTypeToString(sensor.SensorType);
                        if (sensor.SensorType == SensorType.Alarm)
                        {
                            // Alarm sensors take their name from m_sensorNameList, so
                            // SetSensorList has to be called first; camera-based types below use
                            // m_camNameList in the same way.
                            sensor.SensorName = eventName + " - " + m_sensorNameList[sensor.ID];
                        }
                        else if (sensor.SensorType == SensorType.Motion ||
                                    sensor.SensorType == SensorType.VideoLoss ||
                                    sensor.SensorType == SensorType.CAMSENSOR)
                        {
                            sensor.SensorName = eventName + " - " + m_camNameList[sensor.ID];
                        }
                        else
                        {
                            sensor.SensorName = eventName;
                        }
                        m_enabledSensorList.Add(sensor);
                    }
                }
                // An empty list deletes every suspension stored for the site, while a non-empty
                // one is passed whole to AddEventSuspensionTime.
                int result = SaveSuspensionSettingsToDB();

                // The grids belong to the UI thread, so when this runs on another thread the
                // rebuild is marshalled there with Invoke, which waits for it to finish.
                MethodInvoker mi = new MethodInvoker(BuildEnabledSensorDataGrid);
                if (this.InvokeRequired)
                {
                    this.Invoke(mi);
                }
                else
                {
                    BuildEnabledSensorDataGrid();
                }
            }
            catch (Exception ex)
            {

                AsyncLogWriter.logMessage(this, ex.ToString());
            }
        }

        private void InitializeSuspensionTime()
        {
            // Holds the registry's stored time, or 0 when none could be read.
            m_suspensionTime = LoadSuspensionTime();
            m_lastSelctedSuspensionTime = -1;
            m_suspensionTimeList = new List<string>();
            for (int i = 0; i < m_timeList.Length; i++)
            {
                m_suspensionTimeList.Add(m_timeList[i]);
            }
        }

        /// <summary>
        /// Rebuilds the left grid from either the full or the triggered list and leaves out any
        /// sensor whose type and ID are already in the enabled list, so a sensor never shows in
        /// both grids.
        /// </summary>
        private void BuildTriggeredSensorDataGrid()
        {
            List<EventSuspensionSensorObj> fullList;
            if (showAllSensorCheckBox.Checked)
                fullList = m_allSensorsList;
            else
                fullList = m_triggeredSensorList;

            // Order matters: flags are cleared, then the ticks still in the old rows are copied
            // back onto the objects, and only then are the rows dropped, so ticks survive the
            // rebuild.
            ClearTriggeredListSelectedValue();
            MarkIsSelected(fullList, TriggeredSensorDataGridView);
            TriggeredSensorDataGridView.Rows.Clear();

            // Scroll bars are switched off while the rows are added and turned back on at the end.
            TriggeredSensorDataGridView.ScrollBars = ScrollBars.None;
            // One table is built per rebuild and shared as the data source of every combo cell.
            DataTable dt = GetSuspensionTimeDataTable();
            for(int i= 0; i < fullList.Count; i++)
            {
                bool isExist = false;
                for (int j = 0; j < m_enabledSensorList.Count; j++)
                {
                    if (fullList[i].SensorType == m_enabledSensorList[j].SensorType &&
                        fullList[i].ID == m_enabledSensorList[j].ID)
                    {
                        isExist = true;
                        break;

                    }
                }
                if (!isExist)
                {
                    DataGridViewRow dvr = new DataGridViewRow();
                    DataGridViewCheckBoxCell dvc = new DataGridViewCheckBoxCell();
                    // The tag holds the sensor type's number, a comma and the sensor ID; type 2
                    // with ID 5 gives "2,5". AddButton_Click and MarkIsSelected split it to find
                    // the object again.
                    dvc.Tag = ((int)fullList[i].SensorType).ToString() + SEP_CHAR + fullList[i].ID.ToString();
                    dvc.Value = fullList[i].IsSelected;
                    dvr.Cells.Add(dvc);

                    DataGridViewTextBoxCell dc_sensorName = new DataGridViewTextBoxCell();
                    dc_sensorName.Value = fullList[i].SensorName;
                    dvr.Cells.Add(dc_sensorName);

                    DataGridViewComboBoxCell dcb = new DataGridViewComboBoxCell();
                    dcb.DataSource = dt;
                    dcb.ValueMember = "Value";
                    dcb.DisplayMember = "Display";
                    // The registry is read again for each row, so every new row starts at the last
                    // saved time, or at 0 when there is none.
                    int timeID = LoadSuspensionTime();
                    // Stored as a string to match the table's Value column, which is a string
                    // column.
                    dcb.Value = timeID.ToString();
                    dvr.Cells.Add(dcb);

                    TriggeredSensorDataGridView.Rows.Add(dvr);
                }
            }
            TriggeredSensorDataGridView.ScrollBars = ScrollBars.Vertical;

            mainTableLayoutPanel.Enabled = true;
        }

        /// <summary>
        /// Redraws the right grid from m_enabledSensorList, keeping ticks through MarkIsSelected,
        /// and then always rebuilds the left grid so that suspended sensors leave it.
        /// </summary>
        private void BuildEnabledSensorDataGrid()
        {
            ClearEnableListSelectedValue();
            MarkIsSelected(m_enabledSensorList, EnabledSensorDataGridView);
            EnabledSensorDataGridView.Rows.Clear();

            try
            {
                foreach (EventSuspensionSensorObj item in m_enabledSensorList)
                {
                    DataGridViewRow dvr = new DataGridViewRow();
                    DataGridViewCheckBoxCell dvc = new DataGridViewCheckBoxCell();
                    dvc.Tag = ((int)item.SensorType).ToString() + SEP_CHAR + item.ID.ToString();
                    dvc.Value = item.IsSelected;
                    dvr.Cells.Add(dvc);

                    DataGridViewTextBoxCell dc_sensorName = new DataGridViewTextBoxCell();
                    dc_sensorName.Value = item.SensorName;
                    dvr.Cells.Add(dc_sensorName);

                    DataGridViewTextBoxCell dt_ExpiryTime = new DataGridViewTextBoxCell();
                    // The expiry is shown as text in a fixed year-first, 24-hour form.
                    dt_ExpiryTime.Value = item.ExpiryTime.ToString("yyyy/MM/dd HH:mm:ss");
                    dvr.Cells.Add(dt_ExpiryTime);

                    EnabledSensorDataGridView.Rows.Add(dvr);
                }
                EnabledSensorDataGridView.Refresh();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logMessage(this, ex.ToString());
            }
            // Runs even when building the right grid failed; this is the call that enables the
            // panel again.
            BuildTriggeredSensorDataGrid();
        }

        /// <summary>
        /// Builds a two-column table with a row for each time label: Value is the index as text,
        /// "0" to "7", and Display is the label.
        /// </summary>
        private DataTable GetSuspensionTimeDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Value", typeof(System.String));
            dt.Columns.Add("Display", typeof(System.String));
            for (int i = 0; i < m_suspensionTimeList.Count; i++)
            {
                dt.Rows.Add(new string[] { i.ToString(), m_suspensionTimeList[i].ToString() });
            }
            return dt;
        }

        /// <summary>
        /// Turns m_insertSensorList into parallel arrays, logs one user operation per sensor with
        /// its chosen time, and raises the event with mode 0. Each SuspensionTimeID must lie
        /// between 0 and 7 because it indexes m_timeList.
        /// </summary>
        private void SetEventSuspensionSensorSettings()
        {
            int[] eventIDList = new int[m_insertSensorList.Count];
            int[] sensorIDList = new int[m_insertSensorList.Count];
            int[] suspenseTimeList = new int[m_insertSensorList.Count];

            for (int i = 0; i < m_insertSensorList.Count; i++)
            {
                eventIDList[i] = (int)m_insertSensorList[i].SensorType;
                sensorIDList[i] = m_insertSensorList[i].ID;
                suspenseTimeList[i] = m_insertSensorList[i].SuspensionTimeID;

                StringBuilder sb = new StringBuilder();
                sb.Append(m_insertSensorList[i].SensorName);
                sb.Append(" : suspense ");
                sb.Append(m_timeList[m_insertSensorList[i].SuspensionTimeID]);
                m_ic.LogUserOperation(UserOperation.AddEventSuspensionTimeSettings, sb.ToString(), m_connectedSiteID.ToString());
            }
            // The event is raised only when a handler is attached; the operations are logged
            // either way.
            if (OnUpdateEventSuspensionSettingEvent != null)
            {
                OnUpdateEventSuspensionSettingEvent(m_connectedSiteID, 0,
                    Convert.ToInt16(m_insertSensorList.Count), eventIDList, sensorIDList, suspenseTimeList);
            }

        }

        /// <summary>
        /// Works like SetEventSuspensionSensorSettings with mode 1; the time IDs it sends are 0,
        /// since RemoveButton_Click resets them.
        /// </summary>
        private void DeleteEventSuspensionSensorSettings()
        {
            int[] eventIDList = new int[m_removeSensorList.Count];
            int[] sensorIDList = new int[m_removeSensorList.Count];
            int[] suspenseTimeList = new int[m_removeSensorList.Count];

            for (int i = 0; i < m_removeSensorList.Count; i++)
            {
                eventIDList[i] = (int)m_removeSensorList[i].SensorType;
                sensorIDList[i] = m_removeSensorList[i].ID;
                suspenseTimeList[i] = m_removeSensorList[i].SuspensionTimeID;

                StringBuilder sb = new StringBuilder();
                sb.Append(m_removeSensorList[i].SensorName);
                sb.Append(" : remove suspension time");
                m_ic.LogUserOperation(UserOperation.DeleteEventSuspensionTimeSettings, sb.ToString(), m_connectedSiteID.ToString());
            }
            if (OnUpdateEventSuspensionSettingEvent != null)
            {
                OnUpdateEventSuspensionSettingEvent(m_connectedSiteID, 1,
                    Convert.ToInt16(m_removeSensorList.Count), eventIDList, sensorIDList, suspenseTimeList);
            }

        }

        private int GetEventSuspensionSensorSettings()
        {
            return 0;
        }

        private void SaveSuspensionTime()
        {
            // CreateSubKey opens the key, or creates it when it is missing, under
            // HKEY_CURRENT_USER.
            using (RegistryKey cpKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\CMSVV"))
            {
                cpKey.SetValue("EVENT_SUSPENSION_TIME", m_lastSelctedSuspensionTime);
            }
        }

        /// <summary>
        /// Reads EVENT_SUSPENSION_TIME and caches it in m_suspensionTime. A missing value gives -1,
        /// which is logged and turned into 0. When the key itself is missing the field keeps its
        /// earlier value, which is 0 on the first call.
        /// </summary>
        private int LoadSuspensionTime()
        {
            using (RegistryKey cpKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\CMSVV"))
            {
                if (cpKey != null)
                {
                    this.m_suspensionTime = (int)cpKey.GetValue("EVENT_SUSPENSION_TIME", -1);
                }
                if (this.m_suspensionTime == -1)
                {
                    AsyncLogWriter.logError(this, "Cannot get the suspension time registry");
                    this.m_suspensionTime = 0;
                }
            }
            return this.m_suspensionTime;
        }



        /// <summary>
        /// Returns whatever the info client call returns.
        /// </summary>
        private int SaveSuspensionSettingsToDB()
        {
            if (m_enabledSensorList.Count == 0)
            {
                return m_ic.DeleteEventSuspensionTimeBySiteID(m_connectedSiteID);
            }
            else
            {
                return m_ic.AddEventSuspensionTime(m_enabledSensorList);
            }

        }

        private void ApplySuspensionSettingsToAll()
        {

        }

        private void SelectAllTriggeredSensors(bool isSelect)
        {

        }

        private void SelectAllEnabledSensor(bool isSelect)
        {

        }

      
        /// <summary>
        /// Collects every ticked row of the left grid, takes each row's time ID from its combo, and
        /// sends them as new suspensions. Rows are matched back to objects through
        /// m_allSensorsList, which holds every sensor whether it is shown as triggered or not. A
        /// tag with no matching object is skipped.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            ClearAllSelectedValue();
            m_insertSensorList.Clear();
            EventSuspensionSensorObj item;

            for (int i = 0; i < TriggeredSensorDataGridView.RowCount; i++)
            {
                DataGridViewCheckBoxCell dcc = (DataGridViewCheckBoxCell)TriggeredSensorDataGridView.Rows[i].Cells[0];
                DataGridViewComboBoxCell dcb = (DataGridViewComboBoxCell)TriggeredSensorDataGridView.Rows[i].Cells[2];
                if (dcc.Value != null)
                {
                    if ((bool)dcc.Value == true)
                    {
                        string[] tags = dcc.Tag.ToString().Split(SEP_CHAR);
                        int eventID = Convert.ToInt32(tags[0]);
                        int sensorID = Convert.ToInt32(tags[1]);

                        item = new EventSuspensionSensorObj();
                        item = GetSensorObj(eventID, sensorID);
                        if (item != null)
                        {
                            // The combo value is the time ID text, such as "3", which
                            // CellValueChanged keeps as an ID even under Mono.
                            item.SuspensionTimeID = Convert.ToInt32(dcb.Value);
                            m_insertSensorList.Add(item);
                        }
                    }
                }
            }
            // The last time picked is saved only when some chosen row carries that same ID. While
            // nothing has been picked the value is -1, which no row's ID can equal.
            bool isTimeChanged = false;
            for (int i = 0; i < m_insertSensorList.Count; i++)
            {
                if (m_insertSensorList[i].SuspensionTimeID == m_lastSelctedSuspensionTime)
                {
                    isTimeChanged = true;
                    break;
                }
            }
            if (isTimeChanged)
                SaveSuspensionTime();

            if (m_insertSensorList.Count > 0)
            {
                // The panel stays disabled until BuildTriggeredList redraws the grids.
                mainTableLayoutPanel.Enabled = false;
                SetEventSuspensionSensorSettings();
            }
            else
            {
                MessageBox.Show("No record has been selected");
                AsyncLogWriter.logMessage(this, "No event suspension record");
            }
        }

        /// <summary>
        /// Each of the three lookups returns the first object in its list with that type number and
        /// ID, or null when there is none.
        /// </summary>
        private EventSuspensionSensorObj GetTriggeredSensorObj(int eventID, int sensorID)
        {
            for (int i = 0; i < m_triggeredSensorList.Count; i++)
            {
                if ((int)m_triggeredSensorList[i].SensorType == eventID &&
                    m_triggeredSensorList[i].ID == sensorID)
                {
                    return m_triggeredSensorList[i];
                }
            }
            return null;
        }

        private EventSuspensionSensorObj GetSensorObj(int eventID, int sensorID)
        {
            for (int i = 0; i < m_allSensorsList.Count; i++)
            {
                if ((int)m_allSensorsList[i].SensorType == eventID &&
                    m_allSensorsList[i].ID == sensorID)
                {
                    return m_allSensorsList[i];
                }
            }
            return null;
        }

        private EventSuspensionSensorObj GetEnabledSensorObj(int eventID, int sensorID)
        {
            for (int i = 0; i < m_enabledSensorList.Count; i++)
            {
                if ((int)m_enabledSensorList[i].SensorType == eventID &&
                    m_enabledSensorList[i].ID == sensorID)
                {
                    return m_enabledSensorList[i];
                }
            }
            return null;
        }


        #region Remove Suspense Button Event
        /// <summary>
        /// Collects the ticked rows of the right grid, matches them in m_enabledSensorList, resets
        /// their time IDs to 0 and sends them for removal. Unlike Add, it leaves the panel enabled.
        /// </summary>
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            ClearAllSelectedValue();
            m_removeSensorList.Clear();
            EventSuspensionSensorObj item;

            for (int i = 0; i < EnabledSensorDataGridView.RowCount; i++)
            {
                DataGridViewCheckBoxCell dcc = (DataGridViewCheckBoxCell)EnabledSensorDataGridView.Rows[i].Cells[0];
                if (dcc.Value != null)
                {
                    if ((bool)dcc.Value == true)
                    {
                        string[] tags = dcc.Tag.ToString().Split(SEP_CHAR);
                        int eventID = Convert.ToInt32(tags[0]);
                        int sensorID = Convert.ToInt32(tags[1]);

                        item = new EventSuspensionSensorObj();
                        item = GetEnabledSensorObj(eventID, sensorID);
                        if (item != null)
                        {
                            item.SuspensionTimeID = 0;
                            m_removeSensorList.Add(item);
                        }
                    }
                }
            }
            if (m_removeSensorList.Count > 0)
            {
                DeleteEventSuspensionSensorSettings();
            }
            else
            {
                MessageBox.Show("Delete Error, No record has been selected");
                AsyncLogWriter.logMessage(this, "Delete error: No event suspension record");
            }
        }
        #endregion

        /// <summary>
        /// Sets the check cells directly because the check columns are read-only to the user; the
        /// other three select buttons work the same way.
        /// </summary>
        private void triggeredListSelectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < TriggeredSensorDataGridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell dcc = (DataGridViewCheckBoxCell)TriggeredSensorDataGridView.Rows[i].Cells[0];
                dcc.Value = true;
            }
        }

        private void triggeredListUnselectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < TriggeredSensorDataGridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell dcc = (DataGridViewCheckBoxCell)TriggeredSensorDataGridView.Rows[i].Cells[0];
                dcc.Value = false;
            }
        }

        private void enabledListSelectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < EnabledSensorDataGridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell dcc = (DataGridViewCheckBoxCell)EnabledSensorDataGridView.Rows[i].Cells[0];
                dcc.Value = true;
            }
        }

        private void enabledListUnselectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < EnabledSensorDataGridView.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell dcc = (DataGridViewCheckBoxCell)EnabledSensorDataGridView.Rows[i].Cells[0];
                dcc.Value = false;
            }
        }

        /// <summary>
        /// A user close only hides the form, so the same instance, with its lists and settings, is
        /// reused when it is shown again. Other close reasons, such as application shutdown, go
        /// ahead. Shown as a dialog, its close hides it already; cancelled there, Mono keeps the
        /// main window disabled.
        /// </summary>
        private void EventSuspensionMgrForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisposeEvent();
            // Modal tells a dialog apart from a modeless form; only a modeless form is hidden
            // here.
            if (e.CloseReason == CloseReason.UserClosing && !this.Modal)
            {
                this.Visible = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Mono and .NET may reuse one editing combo for many cells, so the handler is removed
        /// before it is added again; this keeps it attached exactly once.
        /// </summary>
        private void TriggeredSensorDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cb = e.Control as ComboBox;
            if (cb != null)
            {
                // Mono's combo cell leaves a bound list where the rows' shared list last stood (the
                // time last picked in any row), not at this cell's time.
                cb.SelectedValue = TriggeredSensorDataGridView.CurrentCell.Value;
                cb.SelectedIndexChanged -= new EventHandler(dvgCombo_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(dvgCombo_SelectedIndexChanged);
            }

        }

        /// <summary>
        /// Looks up the combo's shown text in m_timeList and stores the matching index. Text that
        /// matches no label leaves the last time unchanged.
        /// </summary>
        private void dvgCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_timeList.Length; i++)
            {
                // Read from the list: Mono's EditingControlFormattedValue stays the cell's time.
                if (((ComboBox)sender).Text == m_timeList[i])
                {
                    m_lastSelctedSuspensionTime = i;
                    break;
                }
            }

        }

        /// <summary>
        /// Mono's combo cell shows its value, the time ID, where .NET shows the time it names.
        /// </summary>
        private void TriggeredSensorDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the time column is changed, and only when its value reads as a number. A value
            // of "3" is shown as the fourth label, while the cell's stored value stays "3".
            int timeID;
            if (e.ColumnIndex == 2 && int.TryParse(Convert.ToString(e.Value), out timeID))
            {
                e.Value = m_timeList[timeID];
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Mono's combo cell stores the chosen time's text, where .NET stores its ID: the ID is put back.
        /// </summary>
        private void TriggeredSensorDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A label such as the third one (index 2) becomes "2". Setting the value raises this
            // event again, but "2" is not a label, so IndexOf returns -1 and nothing more happens.
            int timeID = e.ColumnIndex == 2 ? Array.IndexOf(m_timeList, TriggeredSensorDataGridView.Rows[e.RowIndex].Cells[2].Value) : -1;
            if (timeID >= 0)
                TriggeredSensorDataGridView.Rows[e.RowIndex].Cells[2].Value = timeID.ToString();
        }

        public void SetCameraNameList(string[] cameraNameList)
        {
            m_camNameList = cameraNameList;
        }

        public void SetInstalledCam(bool[] installedCamList)
        {
            m_installedCamList = installedCamList;
        }

        /// <summary>
        /// Returns null when no name array is set or when the entry is null; an index outside the
        /// array throws.
        /// </summary>
        public string GetCameraNameList(int camIndex)
        {
            if (m_camNameList != null && m_camNameList[camIndex] != null)
            {
                return m_camNameList[camIndex];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Must be set before the lists are built, because alarm names are looked up by sensor
        /// index.
        /// </summary>
        public void SetSensorList(string[] sensorList)
        {
            m_sensorNameList = sensorList;
        }

        public string GetSensorName(int sensorIdx)
        {
            if (m_sensorNameList != null && m_sensorNameList[sensorIdx] != null)
            {
                return m_sensorNameList[sensorIdx];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the list reference; ResetEventMatrix clears and refills whatever list is held
        /// here.
        /// </summary>
        public void SetAllSensorsList(List<EventSuspensionSensorObj> allSensorList)
        {
            m_allSensorsList = allSensorList;
        }



        /// <summary>
        /// Ticking or unticking the box switches the left grid between the triggered list and the
        /// full list.
        /// </summary>
        private void showAllSensorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            BuildTriggeredSensorDataGrid();
        }

        /// <summary>
        /// Column 0 is read-only, so each click on it toggles the value here. The cast relies on
        /// every row being built with a bool value.
        /// </summary>
        private void TriggeredSensorDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if ((bool)TriggeredSensorDataGridView.CurrentCell.Value == true)
                {
                    TriggeredSensorDataGridView.CurrentCell.Value = false;
                }
                else
                {
                    TriggeredSensorDataGridView.CurrentCell.Value = true;
                }
            }

        }

        /// <summary>
        /// For each ticked row of the given grid, it splits the tag and sets IsSelected on the
        /// objects with the same type and ID. Unticked rows are not touched, so callers clear the
        /// flags first.
        /// </summary>
        private void MarkIsSelected(List<EventSuspensionSensorObj> list, DataGridView view)
        {
            for (int i = 0; i < view.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cbc = (DataGridViewCheckBoxCell)view.Rows[i].Cells[0];
                if (cbc.Value != null)
                {
                    if ((bool)cbc.Value == true)
                    {
                        string[] tags = cbc.Tag.ToString().Split(SEP_CHAR);

                        int eventID = Convert.ToInt32(tags[0]);
                        int sensorID = Convert.ToInt32(tags[1]);

                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j].ID == sensorID && (int)list[j].SensorType == eventID)
                            {
                                list[j].IsSelected = (bool)cbc.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the right grid's read-only check column like the left grid's handler does, but
        /// only when the cell holds a value.
        /// </summary>
        private void EnabledSensorDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (EnabledSensorDataGridView.CurrentCell.Value != null)
                {
                    if ((bool)EnabledSensorDataGridView.CurrentCell.Value == true)
                    {
                        EnabledSensorDataGridView.CurrentCell.Value = false;
                    }
                    else
                    {
                        EnabledSensorDataGridView.CurrentCell.Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the full and triggered lists for the given site. The matrix's first index is
        /// the sensor type and its second the sensor ID. Uninstalled entries are skipped, and
        /// camera-based types are kept only for installed cameras, so SetInstalledCam must come
        /// first. Each new object starts with Enable set to false.
        /// </summary>
        public void ResetEventMatrix(FenriNia.FenriNia.EventMatrix[][] eventMatrix, int siteID)
        {
            m_connectedSiteID = siteID;
            m_allSensorsList.Clear();
            m_triggeredSensorList.Clear();
            for (int i = 0; i < eventMatrix.Length; i++)
            {
                for (int j = 0; j < eventMatrix[i].Length; j++)
                {
                    if (eventMatrix[i][j].status != FenriNia.FenriNia.EventStatus.Uninstalled)
                    {
                        if ((i != (int)SensorType.Motion &&
                            i != (int)SensorType.VideoLoss &&
                            i != (int)SensorType.CAMSENSOR) || m_installedCamList[j] == true)
                        {
                            EventSuspensionSensorObj sensor = new EventSuspensionSensorObj();
                            sensor.SensorType = (SensorType)i;
                            sensor.ID = j;
                            sensor.SiteID = siteID;
                            sensor.Enable = false;
                            string eventName = EnvironmentManager.ConvertEventTypeToString(sensor.SensorType);
                            if (sensor.SensorType == SensorType.Alarm)
                            {
                                sensor.SensorName = eventName + " - " + m_sensorNameList[sensor.ID];
                            }
                            else if (sensor.SensorType == SensorType.Motion ||
                                        sensor.SensorType == SensorType.VideoLoss)
                            {
                                // Use the camera alias name when one is set
                                if (GetCameraNameList(sensor.ID) == string.Empty)
                                {
                                    sensor.SensorName = eventName + " - " + LangTranslationLib.LangTranslator.Translate("CAM") + " " + (sensor.ID + 1).ToString();
                                }
                                else
                                {
                                    sensor.SensorName = eventName + " - " + GetCameraNameList(sensor.ID);
                                }
                            }
                            else if (sensor.SensorType == SensorType.HardDisk)
                            {
                                // For HardDisk the ID is a DiskFullStatus value. The NA case and
                                // values outside the switch leave the name unset, while CAMSENSOR
                                // falls to the plain event name below.
                                switch (sensor.ID)
                                {
                                    case (int) DiskFullStatus.NA:
                                        break;
                                    case (int) DiskFullStatus.DISK_USING_WARNING :
                                        sensor.SensorName = eventName + " - " + LangTranslationLib.LangTranslator.Translate("Warning level");
                                        break;
                                    case (int) DiskFullStatus.DISK_FULL :
                                        sensor.SensorName = eventName + " - " + LangTranslationLib.LangTranslator.Translate("Disk full");
                                        break;
                                    case (int) DiskFullStatus.DISK_NOT_FOUND :
                                        sensor.SensorName = eventName + " - " + LangTranslationLib.LangTranslator.Translate("Disk not found");
                                        break;
                                    case (int) DiskFullStatus.DISK_READ_WRITE_FAILURE :
                                        sensor.SensorName = eventName + " - " + LangTranslationLib.LangTranslator.Translate("Disk failure");
                                        break;
                                }
                            }
                            else
                            {
                                sensor.SensorName = eventName;
                            }

                            // Only these statuses put the sensor in the triggered list; every kept
                            // sensor goes into the full list.
                            if (eventMatrix[i][j].status == FenriNia.FenriNia.EventStatus.Triggering
                                || eventMatrix[i][j].status == FenriNia.FenriNia.EventStatus.Triggered
                                || eventMatrix[i][j].status == FenriNia.FenriNia.EventStatus.TESTBEGIN
                                || eventMatrix[i][j].status == FenriNia.FenriNia.EventStatus.TESTFINISH
                                || eventMatrix[i][j].status == FenriNia.FenriNia.EventStatus.TESTCONFIRMED
                                || eventMatrix[i][j].status == FenriNia.FenriNia.EventStatus.ALARMSUSPENDED
                                )
                            {
                                m_triggeredSensorList.Add(sensor);
                            }
                            m_allSensorsList.Add(sensor);
                        }
                    }

                }
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView TriggeredSensorDataGridView;
        private System.Windows.Forms.GroupBox main_groupBox;
        private System.Windows.Forms.DataGridView EnabledSensorDataGridView;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button enabledListSelectAllButton;
        private System.Windows.Forms.Button triggeredListSelectAllButton;
        private System.Windows.Forms.Label enabledListTitleLabel;
        private System.Windows.Forms.Label triggeredListTitleLabel;
        private System.Windows.Forms.Button triggeredListUnselectAllButton;
        private System.Windows.Forms.Button enabledListUnselectAllButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EnableSuspensionCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensorTypeCol;
        /// <summary>
        /// The rows built in code bring their own combo cells, each bound to the time table.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn suspensionTimeCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        /// <summary>
        /// In spite of its name this is a text column; it holds the expiry time text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox showAllSensorCheckBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components only on an explicit dispose, before the base form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TriggeredSensorDataGridView = new System.Windows.Forms.DataGridView();
            this.EnableSuspensionCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sensorTypeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.suspensionTimeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.main_groupBox = new System.Windows.Forms.GroupBox();
            this.enabledListUnselectAllButton = new System.Windows.Forms.Button();
            this.triggeredListUnselectAllButton = new System.Windows.Forms.Button();
            this.enabledListTitleLabel = new System.Windows.Forms.Label();
            this.triggeredListTitleLabel = new System.Windows.Forms.Label();
            this.enabledListSelectAllButton = new System.Windows.Forms.Button();
            this.triggeredListSelectAllButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.EnabledSensorDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.showAllSensorCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.TriggeredSensorDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnabledSensorDataGridView)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TriggeredSensorDataGridView
            // 
            this.TriggeredSensorDataGridView.AllowUserToAddRows = false;
            this.TriggeredSensorDataGridView.AllowUserToDeleteRows = false;
            this.TriggeredSensorDataGridView.AllowUserToResizeColumns = false;
            this.TriggeredSensorDataGridView.AllowUserToResizeRows = false;
            this.TriggeredSensorDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.TriggeredSensorDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TriggeredSensorDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EnableSuspensionCol,
            this.sensorTypeCol,
            this.suspensionTimeCol});
            this.TriggeredSensorDataGridView.Cursor = System.Windows.Forms.Cursors.Default;
            this.TriggeredSensorDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TriggeredSensorDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.TriggeredSensorDataGridView.Location = new System.Drawing.Point(3, 24);
            this.TriggeredSensorDataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TriggeredSensorDataGridView.MultiSelect = false;
            this.TriggeredSensorDataGridView.Name = "TriggeredSensorDataGridView";
            this.TriggeredSensorDataGridView.RowHeadersVisible = false;
            this.TriggeredSensorDataGridView.RowTemplate.Height = 24;
            this.TriggeredSensorDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TriggeredSensorDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TriggeredSensorDataGridView.ShowCellErrors = false;
            this.TriggeredSensorDataGridView.ShowCellToolTips = false;
            this.TriggeredSensorDataGridView.ShowEditingIcon = false;
            this.TriggeredSensorDataGridView.ShowRowErrors = false;
            this.TriggeredSensorDataGridView.Size = new System.Drawing.Size(386, 616);
            this.TriggeredSensorDataGridView.TabIndex = 0;
            this.TriggeredSensorDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TriggeredSensorDataGridView_CellClick);
            this.TriggeredSensorDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.TriggeredSensorDataGridView_EditingControlShowing);
            this.TriggeredSensorDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.TriggeredSensorDataGridView_CellFormatting);
            this.TriggeredSensorDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.TriggeredSensorDataGridView_CellValueChanged);
            // 
            // EnableSuspensionCol
            // 
            this.EnableSuspensionCol.Frozen = true;
            this.EnableSuspensionCol.HeaderText = "";
            // Ticked by the CellClick handler alone: a check cell in edit takes its value when the
            // edit begins and puts it back when the cell is left (under Mono, over the handler's).
            this.EnableSuspensionCol.ReadOnly = true;
            this.EnableSuspensionCol.Name = "EnableSuspensionCol";
            this.EnableSuspensionCol.Width = 30;
            // 
            // sensorTypeCol
            // 
            this.sensorTypeCol.HeaderText = "Sensor";
            this.sensorTypeCol.Name = "sensorTypeCol";
            this.sensorTypeCol.ReadOnly = true;
            this.sensorTypeCol.Width = 150;
            // 
            // suspensionTimeCol
            // 
            this.suspensionTimeCol.HeaderText = "Suspension time";
            this.suspensionTimeCol.Name = "suspensionTimeCol";
            this.suspensionTimeCol.Width = 150;
            // 
            // main_groupBox
            // 
            this.main_groupBox.Location = new System.Drawing.Point(47, 586);
            this.main_groupBox.Name = "main_groupBox";
            this.main_groupBox.Size = new System.Drawing.Size(725, 87);
            this.main_groupBox.TabIndex = 1;
            this.main_groupBox.TabStop = false;
            // 
            // enabledListUnselectAllButton
            // 
            this.enabledListUnselectAllButton.Location = new System.Drawing.Point(107, 3);
            this.enabledListUnselectAllButton.Name = "enabledListUnselectAllButton";
            this.enabledListUnselectAllButton.Size = new System.Drawing.Size(111, 23);
            this.enabledListUnselectAllButton.TabIndex = 9;
            this.enabledListUnselectAllButton.Text = "Un-select all";
            this.enabledListUnselectAllButton.UseVisualStyleBackColor = true;
            this.enabledListUnselectAllButton.Click += new System.EventHandler(this.enabledListUnselectAllButton_Click);
            // 
            // triggeredListUnselectAllButton
            // 
            this.triggeredListUnselectAllButton.Location = new System.Drawing.Point(105, 3);
            this.triggeredListUnselectAllButton.Name = "triggeredListUnselectAllButton";
            this.triggeredListUnselectAllButton.Size = new System.Drawing.Size(113, 23);
            this.triggeredListUnselectAllButton.TabIndex = 8;
            this.triggeredListUnselectAllButton.Text = "Un-select all";
            this.triggeredListUnselectAllButton.UseVisualStyleBackColor = true;
            this.triggeredListUnselectAllButton.Click += new System.EventHandler(this.triggeredListUnselectAllButton_Click);
            // 
            // enabledListTitleLabel
            // 
            this.enabledListTitleLabel.AutoSize = true;
            this.enabledListTitleLabel.Location = new System.Drawing.Point(395, 0);
            this.enabledListTitleLabel.Name = "enabledListTitleLabel";
            this.enabledListTitleLabel.Size = new System.Drawing.Size(201, 15);
            this.enabledListTitleLabel.TabIndex = 7;
            this.enabledListTitleLabel.Text = "Current sensor suspension settings:";
            // 
            // triggeredListTitleLabel
            // 
            this.triggeredListTitleLabel.AutoSize = true;
            this.triggeredListTitleLabel.Location = new System.Drawing.Point(3, 0);
            this.triggeredListTitleLabel.Name = "triggeredListTitleLabel";
            this.triggeredListTitleLabel.Size = new System.Drawing.Size(136, 15);
            this.triggeredListTitleLabel.TabIndex = 6;
            this.triggeredListTitleLabel.Text = "New triggering sensors:";
            // 
            // enabledListSelectAllButton
            // 
            this.enabledListSelectAllButton.Location = new System.Drawing.Point(3, 3);
            this.enabledListSelectAllButton.Name = "enabledListSelectAllButton";
            this.enabledListSelectAllButton.Size = new System.Drawing.Size(98, 23);
            this.enabledListSelectAllButton.TabIndex = 5;
            this.enabledListSelectAllButton.Text = "Select all";
            this.enabledListSelectAllButton.UseVisualStyleBackColor = true;
            this.enabledListSelectAllButton.Click += new System.EventHandler(this.enabledListSelectAllButton_Click);
            // 
            // triggeredListSelectAllButton
            // 
            this.triggeredListSelectAllButton.Location = new System.Drawing.Point(3, 3);
            this.triggeredListSelectAllButton.Name = "triggeredListSelectAllButton";
            this.triggeredListSelectAllButton.Size = new System.Drawing.Size(96, 23);
            this.triggeredListSelectAllButton.TabIndex = 4;
            this.triggeredListSelectAllButton.Text = "Select all";
            this.triggeredListSelectAllButton.UseVisualStyleBackColor = true;
            this.triggeredListSelectAllButton.Click += new System.EventHandler(this.triggeredListSelectAllButton_Click);
            // 
            // RemoveButton
            // 
            this.RemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemoveButton.Location = new System.Drawing.Point(224, 3);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(70, 23);
            this.RemoveButton.TabIndex = 3;
            this.RemoveButton.Text = "Remove";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // AddButton
            // 
            this.AddButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddButton.Location = new System.Drawing.Point(224, 3);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(85, 23);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "Suspense";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // EnabledSensorDataGridView
            // 
            this.EnabledSensorDataGridView.AllowUserToAddRows = false;
            this.EnabledSensorDataGridView.AllowUserToDeleteRows = false;
            this.EnabledSensorDataGridView.AllowUserToResizeColumns = false;
            this.EnabledSensorDataGridView.AllowUserToResizeRows = false;
            this.EnabledSensorDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EnabledSensorDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewComboBoxColumn1});
            this.EnabledSensorDataGridView.Cursor = System.Windows.Forms.Cursors.Default;
            this.EnabledSensorDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EnabledSensorDataGridView.Location = new System.Drawing.Point(395, 24);
            this.EnabledSensorDataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EnabledSensorDataGridView.MultiSelect = false;
            this.EnabledSensorDataGridView.Name = "EnabledSensorDataGridView";
            this.EnabledSensorDataGridView.RowHeadersVisible = false;
            this.EnabledSensorDataGridView.RowTemplate.Height = 24;
            this.EnabledSensorDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EnabledSensorDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EnabledSensorDataGridView.Size = new System.Drawing.Size(386, 616);
            this.EnabledSensorDataGridView.TabIndex = 1;
            this.EnabledSensorDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.EnabledSensorDataGridView_CellClick);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.Frozen = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Sensor";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "Resume time";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.Width = 150;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainTableLayoutPanel.Controls.Add(this.triggeredListTitleLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.enabledListTitleLabel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.TriggeredSensorDataGridView, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.EnabledSensorDataGridView, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.panel1, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.panel2, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.panel3, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(784, 714);
            this.mainTableLayoutPanel.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.triggeredListSelectAllButton);
            this.panel1.Controls.Add(this.triggeredListUnselectAllButton);
            this.panel1.Controls.Add(this.AddButton);
            this.panel1.Location = new System.Drawing.Point(3, 677);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 32);
            this.panel1.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.enabledListSelectAllButton);
            this.panel2.Controls.Add(this.enabledListUnselectAllButton);
            this.panel2.Controls.Add(this.RemoveButton);
            this.panel2.Location = new System.Drawing.Point(395, 677);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(386, 29);
            this.panel2.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.showAllSensorCheckBox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 647);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(386, 24);
            this.panel3.TabIndex = 11;
            // 
            // showAllSensorCheckBox
            // 
            this.showAllSensorCheckBox.AutoSize = true;
            this.showAllSensorCheckBox.Location = new System.Drawing.Point(3, 3);
            this.showAllSensorCheckBox.Name = "showAllSensorCheckBox";
            this.showAllSensorCheckBox.Size = new System.Drawing.Size(119, 19);
            this.showAllSensorCheckBox.TabIndex = 0;
            this.showAllSensorCheckBox.Text = "Show all sensors";
            this.showAllSensorCheckBox.UseVisualStyleBackColor = true;
            this.showAllSensorCheckBox.CheckedChanged += new System.EventHandler(this.showAllSensorCheckBox_CheckedChanged);
            // 
            // EventSuspensionMgrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 714);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Controls.Add(this.main_groupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "EventSuspensionMgrForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event suspension settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventSuspensionMgrForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.TriggeredSensorDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnabledSensorDataGridView)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
