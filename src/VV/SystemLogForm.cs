/*
 * Shows site, user or people counting logs in a grid for a date range chosen on the form. Search
 * sends the request to the information client and clears the grid. The reply arrives on one of the
 * client's events, and all of them go to ShowLog. ShowLog moves to the UI thread, turns code
 * columns into text and site and user IDs into names, and binds the first table. The user list for
 * those names is requested on Load and filled by its own event. All three handlers are attached in
 * the constructor and detached when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GarraRex.Objects;
using IC;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// The local report: the site and user logs of the database between two dates, and,
    /// where the licence allows flow analysis, its people counting log of one site (all cameras
    /// when the camera is 0). The logs are asked of the information client and shown as they
    /// come back, their codes, sites and users as text.
    /// </summary>
    public class SystemLogForm : Form
    {
        /// <summary>
        /// What the flow analysis report shows when the form opens.
        /// </summary>
        public class DefaultDisplay
        {
            public string SiteID;
            /// <summary>
            /// Passed as text to the flow analysis search; when no DefaultDisplay is set, 0 is sent
            /// instead.
            /// </summary>
            public int CamID;
            public bool IsShowOnOpen;

            public DefaultDisplay(string siteID, int camID, bool isShowOnOpen)
            {
                SiteID = siteID;
                CamID = camID;
                IsShowOnOpen = isShowOnOpen;
            }
        }

        /// <summary>
        /// Values 0, 1 and 2 are the indices of logTypeComboBox's items, which Load adds in this
        /// order. The combo's index is cast straight to this enum.
        /// </summary>
        private enum LogTypes
        {
            SiteLog,
            UserLog,
            FlowAnalysis
        }

        /// <summary>
        /// IC's decoders of the logs' codes, by column, as its report generation decodes its logs:
        /// a site log's status as IC's site log report reads it, its type as the user
        /// connection's (UserConnectionType), a user log's operation is a UserOperation.
        /// </summary>
        private static readonly Dictionary<string, Func<string, string>> s_decoders = new Dictionary<string, Func<string, string>>
        {
            { "Operation", GarraRex.Helper.ParseOperationCode },
            { "Status", GarraRex.Helper.ParseStatusCode },
            { "Type", GarraRex.Helper.ParseUserConnectionTypeCode },
            { "EventType", GarraRex.Helper.ParseEventType },
            { "EventStatus", GarraRex.Helper.ParseEventStatus },
            { "ErrorCode", GarraRex.Helper.ParseErrorLogCode },
        };

        private VVInfoClient m_ic;
        /// <summary>
        /// Empty until the GetUser reply comes, so logs shown before then keep their user IDs.
        /// </summary>
        private UserInfoObj[] m_users = new UserInfoObj[0];
        private CommonClass.SiteTreeViewManager m_siteTreeViewManager;
        private bool m_isPeopleCountingAllowed;
        private DefaultDisplay m_peopleCountingDefaultDisplay;

        private ComboBox logTypeComboBox;
        private ComboBox siteComboBox;
        private DateTimePicker startDateTimePicker;
        private DateTimePicker endDateTimePicker;
        private Button searchButton;
        private DataGridView logDataGridView;

        public SystemLogForm(VVInfoClient ic, CommonClass.SiteTreeViewManager siteTreeViewManager, VideoAnalytics.VideoAnalyticsManager videoAnalyticsManager,
            bool isPeopleCountingAllowed, bool isIntrusionAllowed, bool isLoiteringAllowed, bool isUnattendedObjAllowed)
        {
            m_ic = ic;
            m_siteTreeViewManager = siteTreeViewManager;
            m_isPeopleCountingAllowed = isPeopleCountingAllowed;
            InitializeComponent();

            // Attached here and removed in FormClosed, so replies to every request made while the
            // form is open reach ShowLog.
            m_ic.OnDataSetEvent += new VVInfoClient.DataSetEvent(m_ic_OnDataSetEvent);
            m_ic.OnGetPeopleCountingLogReceivedEvent += new VVInfoClient.GetPeopleCountingLogReceivedEvent(m_ic_OnGetPeopleCountingLogReceivedEvent);
            m_ic.OnUserInfoReceivedEvent += new VVInfoClient.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);

            // InitializeComponent must run first, because it sets the title and creates the
            // controls being translated.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        public DefaultDisplay PeopleCountingDefaultDisplay
        {
            get { return m_peopleCountingDefaultDisplay; }
            set { m_peopleCountingDefaultDisplay = value; }
        }

        /// <summary>
        /// The site box is enabled only when the selected index equals LogTypes.FlowAnalysis. The
        /// Search text set here is passed through LangTranslator by the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.logTypeComboBox = new ComboBox();
            this.logTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.logTypeComboBox.Location = new System.Drawing.Point(12, 12);
            this.logTypeComboBox.Size = new System.Drawing.Size(130, 21);
            this.logTypeComboBox.SelectedIndexChanged += delegate { siteComboBox.Enabled = (LogTypes)logTypeComboBox.SelectedIndex == LogTypes.FlowAnalysis; };

            this.siteComboBox = new ComboBox();
            this.siteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.siteComboBox.Location = new System.Drawing.Point(150, 12);
            this.siteComboBox.Size = new System.Drawing.Size(150, 21);
            this.siteComboBox.Enabled = false;

            this.startDateTimePicker = new DateTimePicker();
            this.startDateTimePicker.Format = DateTimePickerFormat.Custom;
            this.startDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm";
            this.startDateTimePicker.Location = new System.Drawing.Point(308, 12);
            this.startDateTimePicker.Size = new System.Drawing.Size(140, 20);
            this.startDateTimePicker.Value = DateTime.Today.AddDays(-7);

            this.endDateTimePicker = new DateTimePicker();
            this.endDateTimePicker.Format = DateTimePickerFormat.Custom;
            this.endDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm";
            this.endDateTimePicker.Location = new System.Drawing.Point(456, 12);
            this.endDateTimePicker.Size = new System.Drawing.Size(140, 20);
            this.endDateTimePicker.Value = DateTime.Today.AddDays(1);

            this.searchButton = new Button();
            this.searchButton.Text = "Search";
            this.searchButton.Location = new System.Drawing.Point(604, 9);
            this.searchButton.Size = new System.Drawing.Size(80, 26);
            this.searchButton.Click += new EventHandler(this.searchButton_Click);

            this.logDataGridView = new DataGridView();
            this.logDataGridView.ReadOnly = true;
            this.logDataGridView.AllowUserToAddRows = false;
            this.logDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.logDataGridView.Location = new System.Drawing.Point(12, 44);
            this.logDataGridView.Size = new System.Drawing.Size(672, 400);
            this.logDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.Controls.Add(this.logTypeComboBox);
            this.Controls.Add(this.siteComboBox);
            this.Controls.Add(this.startDateTimePicker);
            this.Controls.Add(this.endDateTimePicker);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.logDataGridView);
            this.ClientSize = new System.Drawing.Size(696, 456);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SystemLogForm";
            this.Text = "Local report";
            this.Load += new EventHandler(this.SystemLogForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.SystemLogForm_FormClosed);
            this.ResumeLayout(false);
        }

        private void SystemLogForm_Load(object sender, EventArgs e)
        {
            logTypeComboBox.Items.Add(LangTranslator.Translate("Site log"));
            logTypeComboBox.Items.Add(LangTranslator.Translate("User log"));
            // Without this item, index 2 never exists, so flow analysis can't be chosen or
            // searched.
            if (m_isPeopleCountingAllowed)
            {
                logTypeComboBox.Items.Add(LangTranslator.Translate("Flow analysis"));
            }

            // The reply fills m_users through m_ic_OnUserInfoReceivedEvent.
            m_ic.GetUser();
            SiteObj[] sites = m_siteTreeViewManager == null ? null : m_siteTreeViewManager.GetSiteObjs();
            if (sites != null)
            {
                foreach (SiteObj site in sites)
                {
                    siteComboBox.Items.Add(new KeyValueItem(site.SiteID, site.Name));
                }
            }

            // Selecting index 0 fires SelectedIndexChanged, which leaves the site box disabled.
            logTypeComboBox.SelectedIndex = 0;
            if (m_isPeopleCountingAllowed && m_peopleCountingDefaultDisplay != null && m_peopleCountingDefaultDisplay.IsShowOnOpen)
            {
                logTypeComboBox.SelectedIndex = (int)LogTypes.FlowAnalysis;
                // There is no break, so if several sites share the ID the last one is selected.
                // With no match none is selected, and Search then asks for a site.
                for (int i = 0; i < siteComboBox.Items.Count; i++)
                {
                    if (((KeyValueItem)siteComboBox.Items[i]).Key == m_peopleCountingDefaultDisplay.SiteID)
                    {
                        siteComboBox.SelectedIndex = i;
                    }
                }
            }
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            DateTime start = startDateTimePicker.Value;
            DateTime end = endDateTimePicker.Value;
            // Clears the grid so the old log isn't shown as the answer to the new search.
            logDataGridView.DataSource = null;
            switch ((LogTypes)logTypeComboBox.SelectedIndex)
            {
                case LogTypes.SiteLog:
                    m_ic.GetAllSiteLog(1, SiteFilter.NIL, start, end);
                    break;
                case LogTypes.UserLog:
                    m_ic.GetAllUserLog(1, UserFilter.NIL, start, end);
                    break;
                case LogTypes.FlowAnalysis:
                    if (siteComboBox.SelectedItem == null)
                    {
                        MessageBox.Show(LangTranslator.Translate("Please select a site"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Example: a default display for camera 3 sends "3"; without one, "0" is sent.
                    int camID = m_peopleCountingDefaultDisplay == null ? 0 : m_peopleCountingDefaultDisplay.CamID;
                    m_ic.GetPeopleCountingLog(string.Empty, ((KeyValueItem)siteComboBox.SelectedItem).Key, camID.ToString(), start, end, "ASC");
                    break;
            }
        }

        private void ShowLog(DataSet ds)
        {
            // Replies may arrive after the form is closed or on another thread. A disposed form is
            // skipped, and calls from other threads re-enter on the UI thread through BeginInvoke.
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<DataSet>(ShowLog), ds);
                return;
            }
            // A null DataSet, or one with no tables, binds null and leaves the grid empty.
            DataTable table = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            if (table != null)
            {
                // Converted before binding so the grid shows text and the renamed columns.
                ToText(table);
            }
            logDataGridView.DataSource = table;
            logDataGridView.AutoResizeColumns();
        }

        /// <summary>
        /// The log's codes as IC's decoders read them, and its site and user IDs as the names of
        /// that site and user, in columns named Site and User as IC's report names them.
        /// </summary>
        private void ToText(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                foreach (DataColumn column in table.Columns)
                {
                    // DBNull gives an empty string, which goes to the decoder like any other
                    // value.
                    string value = row[column].ToString();
                    if (s_decoders.ContainsKey(column.ColumnName))
                    {
                        row[column] = s_decoders[column.ColumnName](value);
                    }
                    else if (column.ColumnName == "Site_ID" && m_siteTreeViewManager != null)
                    {
                        row[column] = m_siteTreeViewManager.GetSiteName(value);
                    }
                    else if (column.ColumnName == "User_ID")
                    {
                        // A user ID with no matching user stays as the ID.
                        UserInfoObj user = Array.Find(m_users, u => u.user_id == value);
                        row[column] = user == null ? value : user.user_name;
                    }
                }
            }
            // Renamed after the loop so the lookups above still see Site_ID and User_ID. For
            // example, Site_ID becomes Site.
            foreach (string id in new[] { "Site_ID", "User_ID" })
            {
                if (table.Columns.Contains(id))
                {
                    table.Columns[id].ColumnName = id.Replace("_ID", "");
                }
            }
        }

        private void m_ic_OnDataSetEvent(object sender, string cmd, DataSet ds)
        {
            // cmd isn't checked, so any DataSet the client raises through this event replaces the
            // grid.
            ShowLog(ds);
        }

        private void m_ic_OnGetPeopleCountingLogReceivedEvent(DataSet ds)
        {
            ShowLog(ds);
        }

        private void m_ic_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            // A null list becomes an empty array so Array.Find in ToText doesn't fail.
            m_users = users ?? new UserInfoObj[0];
        }

        private void SystemLogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_ic.OnDataSetEvent -= new VVInfoClient.DataSetEvent(m_ic_OnDataSetEvent);
            m_ic.OnGetPeopleCountingLogReceivedEvent -= new VVInfoClient.GetPeopleCountingLogReceivedEvent(m_ic_OnGetPeopleCountingLogReceivedEvent);
            m_ic.OnUserInfoReceivedEvent -= new VVInfoClient.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
        }

        private class KeyValueItem
        {
            public string Key;
            public string Text;

            public KeyValueItem(string key, string text)
            {
                Key = key;
                Text = text;
            }

            /// <summary>
            /// The site combo shows Text, while Key holds the site ID used for the search and for
            /// matching the default display.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
    }
}
