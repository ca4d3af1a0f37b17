using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using LangTranslationLib;
using MelveTix;

namespace VV
{
    /// <summary>
    /// The log window of an N9000 recorder: a search by log type and time range goes to the
    /// recorder through OnSearchEvent, which writes the answer to a file; DisplayTraceLog then
    /// lists the file's entries. Playback starts at the time of the chosen entry.
    /// </summary>
    public class FormRemoteTVTN9000Log : Form
    {
        /// <summary>
        /// The recorder's log types, in its order; the request numbers them from 1.
        /// </summary>
        public enum N9000LogTypes
        {
            Alarm,
            Operation,
            Settings
        }

        public delegate void SearchEvent(object sender, string siteId, DateTime startDateTime, DateTime endDateTime, N9000LogTypes logType, string eventLogPath);
        public event SearchEvent OnSearchEvent;
        public delegate void startPlaybackBtnClickEvent(object sender, string siteId, DateTime startDateTime, int channel);
        public event startPlaybackBtnClickEvent OnstartPlaybackBtnClickEvent;

        public string m_siteId = "";

        /// <summary>
        /// The file the recorder's answer is written to and read back from.
        /// </summary>
        private readonly string m_eventLogPath = EnvironmentManager.GetCommonDocumentsPath() +
                                                 Path.DirectorySeparatorChar + "sureSIGHTVV" +
                                                 Path.DirectorySeparatorChar + "EventLogN9000.txt";

        private static readonly string[] TimeFormats = { "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss" };

        private readonly ComboBox m_logTypeComboBox = new ComboBox();
        private readonly DateTimePicker m_startDateTimePicker = new DateTimePicker();
        private readonly DateTimePicker m_endDateTimePicker = new DateTimePicker();
        private readonly Button m_searchButton = new Button();
        private readonly ListView m_logListView = new ListView();
        private readonly Button m_playbackButton = new Button();
        private readonly Button m_closeButton = new Button();

        public FormRemoteTVTN9000Log()
        {
            Text = LangTranslator.Translate("Remote Event Log");
            ClientSize = new Size(760, 520);
            MinimizeBox = false;
            ShowInTaskbar = false;

            foreach (N9000LogTypes type in Enum.GetValues(typeof(N9000LogTypes)))
                m_logTypeComboBox.Items.Add(LangTranslator.Translate(type.ToString()));
            m_logTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_logTypeComboBox.SelectedIndex = 0;
            m_logTypeComboBox.SetBounds(10, 10, 120, 21);
            m_startDateTimePicker.Format = DateTimePickerFormat.Custom;
            m_startDateTimePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            m_startDateTimePicker.SetBounds(140, 10, 160, 21);
            m_startDateTimePicker.Value = DateTime.Today;
            m_endDateTimePicker.Format = DateTimePickerFormat.Custom;
            m_endDateTimePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            m_endDateTimePicker.SetBounds(310, 10, 160, 21);
            m_endDateTimePicker.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            m_searchButton.Text = LangTranslator.Translate("Search");
            m_searchButton.SetBounds(480, 9, 90, 24);
            m_searchButton.Click += delegate { Search(); };

            m_logListView.View = View.Details;
            m_logListView.FullRowSelect = true;
            m_logListView.MultiSelect = false;
            m_logListView.HideSelection = false;
            m_logListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_logListView.SetBounds(10, 42, 740, 430);
            m_logListView.Columns.Add(LangTranslator.Translate("No."), 50);
            m_logListView.Columns.Add(LangTranslator.Translate("Time"), 140);
            m_logListView.Columns.Add(LangTranslator.Translate("Event"), 530);
            m_logListView.SelectedIndexChanged += delegate { m_playbackButton.Enabled = SelectedTime() != DateTime.MinValue; };
            m_logListView.DoubleClick += delegate { StartPlayback(); };

            m_playbackButton.Text = LangTranslator.Translate("Playback");
            m_playbackButton.Enabled = false;
            m_playbackButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_playbackButton.SetBounds(560, 482, 90, 28);
            m_playbackButton.Click += delegate { StartPlayback(); };
            m_closeButton.Text = LangTranslator.Translate("Close");
            m_closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_closeButton.SetBounds(660, 482, 90, 28);
            m_closeButton.Click += delegate { Close(); };

            Controls.AddRange(new Control[] { m_logTypeComboBox, m_startDateTimePicker, m_endDateTimePicker, m_searchButton,
                m_logListView, m_playbackButton, m_closeButton });
            FormClosing += new FormClosingEventHandler(FormRemoteTVTN9000Log_FormClosing);
        }

        public void SetLocation(Point ownerLocation, Size ownerSize)
        {
            StartPosition = FormStartPosition.Manual;
            Location = new Point(ownerLocation.X + (ownerSize.Width - Width) / 2,
                 ownerLocation.Y + (ownerSize.Height - Height) / 2);
        }

        /// <summary>
        /// Shows the given log type and searches it over the chosen time range.
        /// </summary>
        public void SetSelectedLogTypes(N9000LogTypes logType)
        {
            m_logTypeComboBox.SelectedIndex = (int)logType;
            Search();
        }

        private void Search()
        {
            if (string.IsNullOrEmpty(m_siteId))
                return;
            m_logListView.Items.Clear();
            m_playbackButton.Enabled = false;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m_eventLogPath));
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            if (OnSearchEvent != null)
            {
                OnSearchEvent(this, m_siteId, m_startDateTimePicker.Value, m_endDateTimePicker.Value,
                    (N9000LogTypes)m_logTypeComboBox.SelectedIndex, m_eventLogPath);
            }
        }

        /// <summary>
        /// Lists the entries of the answer file: a header line, then one "logType,row,data" line
        /// per entry.
        /// </summary>
        public void DisplayTraceLog()
        {
            m_logListView.BeginUpdate();
            m_logListView.Items.Clear();
            try
            {
                if (File.Exists(m_eventLogPath))
                {
                    string[] lines = File.ReadAllLines(m_eventLogPath);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] parts = lines[i].Split(new char[] { ',' }, 3);
                        if (parts.Length < 3)
                            continue;
                        DateTime time = FindTime(parts[2]);
                        ListViewItem item = new ListViewItem((Convert.ToInt32(parts[1]) + 1).ToString());
                        item.SubItems.Add(time == DateTime.MinValue ? "-" : time.ToString(TimeFormats[0], CultureInfo.InvariantCulture));
                        item.SubItems.Add(parts[2]);
                        item.Tag = time;
                        m_logListView.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            m_logListView.EndUpdate();
        }

        // The first comma-separated field of an entry that reads as a date and time.
        private static DateTime FindTime(string data)
        {
            foreach (string field in data.Split(','))
            {
                DateTime time;
                if (DateTime.TryParseExact(field.Trim(), TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    return time;
            }
            return DateTime.MinValue;
        }

        private DateTime SelectedTime()
        {
            if (m_logListView.SelectedItems.Count == 0)
                return DateTime.MinValue;
            return (DateTime)m_logListView.SelectedItems[0].Tag;
        }

        private void StartPlayback()
        {
            DateTime time = SelectedTime();
            if (time != DateTime.MinValue && OnstartPlaybackBtnClickEvent != null)
            {
                // The entries name no camera, so playback starts on all of them.
                OnstartPlaybackBtnClickEvent(this, m_siteId, time, 0);
            }
        }

        private void FormRemoteTVTN9000Log_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is kept for reuse, as the other remote log window is.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
        }
    }
}
