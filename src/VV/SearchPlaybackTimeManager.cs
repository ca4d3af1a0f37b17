/*
 * Lays out a panel with a unit name, a date picker, a time picker, four action buttons and an
 * audio row, and turns each user action into one of its public events. Each event carries the unit
 * ID set by SetConnectedUnitID. Search, play and backup also carry the date and time combined by
 * GetSearchDateTime. The owner drives the panel the other way through its public methods: it sets
 * the unit, enables the controls, fills the audio channel list with SetAudioChannelMax, and
 * answers each level request with SetAudioReceptionLevel. Level requests are sent on a timer that
 * runs only while the audio box is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VV
{
    /// <summary>
    /// The playback search panel: the date and time to search the connected site's or sureREC's
    /// recordings from, buttons to search, play, bookmark and back up from that time, and the
    /// playback audio controls. It only raises events; the playback view manager does the work.
    /// </summary>
    public class SearchPlaybackTimeManager : UserControl
    {
        /// <summary>
        /// Cameras per playback section; a recorder with more cameras is shown one section at a
        /// time.
        /// </summary>
        private const int NUM_OF_CHANNEL_PER_SECTION = 16;

        /// <summary>
        /// Each pair below is a delegate and its event. Every raise in this class first checks the
        /// event for null, so an action with no subscriber does nothing. The unit ID passed is null
        /// until SetConnectedUnitID has been called.
        /// </summary>
        public delegate void RequestRecordingLogEvent(object sender, string siteID, DateTime startDateTime);
        public event RequestRecordingLogEvent OnRequestRecordingLogEvent;
        public delegate void RequestPlaybackEvent(object sender, string siteID, DateTime startDateTime);
        public event RequestPlaybackEvent OnRequestPlaybackEvent;
        public delegate void AddBookMarkEvent(object sender);
        public event AddBookMarkEvent OnAddBookMarkEvent;
        public delegate void RequestBackupEvent(object sender, string siteID, DateTime startDateTime);
        public event RequestBackupEvent OnRequestBackupEvent;
        public delegate void AudioEnabledEvent(object sender, string unitID, bool isAudioEnabled);
        public event AudioEnabledEvent OnAudioEnabledEvent;
        public delegate void AudioChannelSelectedEvent(object sender, string unitID, int selectedChannelIndex);
        public event AudioChannelSelectedEvent OnAudioChannelSelectedEvent;
        public delegate void AudioMutedEvent(object sender, string unitID, bool isMuted);
        public event AudioMutedEvent OnAudioMutedEvent;
        public delegate void GetAudioReceptionLevelEvent(object sender, string unitID);
        public event GetAudioReceptionLevelEvent OnGetAudioReceptionLevelEvent;

        private readonly Label m_unitNameLabel = new Label();
        private readonly DateTimePicker m_datePicker = new DateTimePicker();
        private readonly DateTimePicker m_timePicker = new DateTimePicker();
        private readonly FlowLayoutPanel m_buttonPanel = new FlowLayoutPanel();
        private readonly Button m_searchButton = new Button();
        private readonly Button m_playButton = new Button();
        private readonly Button m_bookmarkButton = new Button();
        private readonly Button m_backupButton = new Button();
        private readonly FlowLayoutPanel m_audioPanel = new FlowLayoutPanel();
        private readonly CheckBox m_audioCheckBox = new CheckBox();
        private readonly ComboBox m_audioChannelComboBox = new ComboBox();
        private readonly CheckBox m_muteCheckBox = new CheckBox();
        private readonly ProgressBar m_audioLevelProgressBar = new ProgressBar();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread. It is not added to Controls, which
        /// is why Dispose releases it by hand.
        /// </summary>
        private readonly Timer m_audioLevelTimer = new Timer();
        private string m_connectedUnitID;
        private bool m_isConnectedNXR;
        /// <summary>
        /// Channel number shown by the first entry of the audio channel list. SetAudioChannelMax
        /// sets it to 1 or to the first channel of the second section, and the channel event adds
        /// it to the selected index.
        /// </summary>
        private int m_firstChannel = 1;

        public SearchPlaybackTimeManager()
        {
            m_unitNameLabel.Dock = DockStyle.Top;
            m_unitNameLabel.Height = 20;
            m_datePicker.Dock = DockStyle.Top;
            m_datePicker.Format = DateTimePickerFormat.Short;
            m_timePicker.Dock = DockStyle.Top;
            m_timePicker.Format = DateTimePickerFormat.Time;
            m_timePicker.ShowUpDown = true;

            m_searchButton.Text = LangTranslationLib.LangTranslator.Translate("Search");
            m_playButton.Text = LangTranslationLib.LangTranslator.Translate("Play");
            m_bookmarkButton.Text = LangTranslationLib.LangTranslator.Translate("Bookmark");
            m_backupButton.Text = LangTranslationLib.LangTranslator.Translate("Backup");
            m_searchButton.Click += delegate
            {
                if (OnRequestRecordingLogEvent != null)
                    OnRequestRecordingLogEvent(this, m_connectedUnitID, GetSearchDateTime());
            };
            m_playButton.Click += delegate
            {
                if (OnRequestPlaybackEvent != null)
                    OnRequestPlaybackEvent(this, m_connectedUnitID, GetSearchDateTime());
            };
            m_bookmarkButton.Click += delegate
            {
                if (OnAddBookMarkEvent != null)
                    OnAddBookMarkEvent(this);
            };
            m_backupButton.Click += delegate
            {
                if (OnRequestBackupEvent != null)
                    OnRequestBackupEvent(this, m_connectedUnitID, GetSearchDateTime());
            };
            m_buttonPanel.Dock = DockStyle.Top;
            m_buttonPanel.Height = 60;
            m_buttonPanel.Controls.AddRange(new Control[] { m_searchButton, m_playButton, m_bookmarkButton, m_backupButton });

            m_audioCheckBox.Text = LangTranslationLib.LangTranslator.Translate("Audio");
            // Checking audio enables the channel and mute boxes and starts polling the level.
            // Unchecking disables them, stops polling and empties the bar so no old level stays
            // shown. The enabled event is raised in both cases, including when ResetAudioSetting
            // clears a checked box.
            m_audioCheckBox.CheckedChanged += delegate
            {
                m_audioChannelComboBox.Enabled = m_audioCheckBox.Checked;
                m_muteCheckBox.Enabled = m_audioCheckBox.Checked;
                if (m_audioCheckBox.Checked)
                    m_audioLevelTimer.Start();
                else
                {
                    m_audioLevelTimer.Stop();
                    m_audioLevelProgressBar.Value = 0;
                }
                if (OnAudioEnabledEvent != null)
                    OnAudioEnabledEvent(this, m_connectedUnitID, m_audioCheckBox.Checked);
            };
            m_audioChannelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_audioChannelComboBox.Width = 60;
            m_audioChannelComboBox.SelectedIndexChanged += delegate
            {
                // The index check skips the event when Items.Clear leaves nothing selected.
                // Otherwise the channel sent is the number shown; for example, the second entry of
                // the second section sends 17 + 1 = 18.
                if (m_audioChannelComboBox.SelectedIndex >= 0 && OnAudioChannelSelectedEvent != null)
                    OnAudioChannelSelectedEvent(this, m_connectedUnitID, m_firstChannel + m_audioChannelComboBox.SelectedIndex);
            };
            m_muteCheckBox.Text = LangTranslationLib.LangTranslator.Translate("Mute");
            m_muteCheckBox.CheckedChanged += delegate
            {
                if (OnAudioMutedEvent != null)
                    OnAudioMutedEvent(this, m_connectedUnitID, m_muteCheckBox.Checked);
            };
            m_audioLevelProgressBar.Width = 100;
            m_audioLevelProgressBar.Height = 12;
            m_audioPanel.Dock = DockStyle.Top;
            m_audioPanel.Height = 60;
            m_audioPanel.Controls.AddRange(new Control[] { m_audioCheckBox, m_audioChannelComboBox, m_muteCheckBox, m_audioLevelProgressBar });

            // The audio level is asked for five times a second while audio is on.
            m_audioLevelTimer.Interval = 200;
            m_audioLevelTimer.Tick += delegate
            {
                if (OnGetAudioReceptionLevelEvent != null)
                    OnGetAudioReceptionLevelEvent(this, m_connectedUnitID);
            };

            // Top-docked controls stack in reverse order of adding, so the label added last sits
            // at the top and the audio row at the bottom. Changing the order of these calls
            // reorders the panel.
            Controls.Add(m_audioPanel);
            Controls.Add(m_buttonPanel);
            Controls.Add(m_timePicker);
            Controls.Add(m_datePicker);
            Controls.Add(m_unitNameLabel);
            Height = 190;
            // The panel starts with audio reset and everything but the unit name disabled, until
            // the owner calls EnableControl(true).
            ResetAudioSetting();
            EnableControl(false);
        }

        /// <summary>
        /// True while the connected unit is a sureREC recorder rather than a site.
        /// </summary>
        public bool IsConnectedNXR
        {
            get { return m_isConnectedNXR; }
            set { m_isConnectedNXR = value; }
        }

        public void SetConnectedUnitID(string unitID, string unitName)
        {
            m_connectedUnitID = unitID;
            m_unitNameLabel.Text = unitName;
        }

        public void EnableControl(bool isEnabled)
        {
            m_datePicker.Enabled = isEnabled;
            m_timePicker.Enabled = isEnabled;
            // Disabling a panel also disables every button and audio control inside it, whatever
            // their own Enabled values. The audio boxes keep their own Enabled state, so
            // re-enabling the panel restores what the audio box or ResetAudioSetting left.
            m_buttonPanel.Enabled = isEnabled;
            m_audioPanel.Enabled = isEnabled;
        }

        /// <summary>
        /// Shows or hides the date and time boxes; the buttons stay.
        /// </summary>
        public void ShowTimeSelectionGUI(bool isShown)
        {
            m_datePicker.Visible = isShown;
            m_timePicker.Visible = isShown;
        }

        public void SetSearchDateTime(DateTime dateTime)
        {
            // Assigning a value outside the picker's MinDate to MaxDate range would throw. Such a
            // value is dropped, and the shown date and time stay as they were.
            if (dateTime < m_datePicker.MinDate || dateTime > m_datePicker.MaxDate)
            {
                return;
            }
            m_datePicker.Value = dateTime.Date;
            // The time picker receives the whole value, but GetSearchDateTime reads back only its
            // time of day.
            m_timePicker.Value = dateTime;
        }

        public DateTime GetSearchDateTime()
        {
            // Both pickers hold a full DateTime, but only the date of one and the time of day of
            // the other count. For example, a date at midnight plus 13:45:00 gives that date at
            // 13:45:00.
            return m_datePicker.Value.Date + m_timePicker.Value.TimeOfDay;
        }

        /// <summary>
        /// Audio off, unmuted, no channel and no level, as for a new connection.
        /// </summary>
        public void ResetAudioSetting()
        {
            // Unchecking raises the audio enabled event only if the box was checked. In the
            // constructor it is already clear, so nothing is raised there.
            m_audioCheckBox.Checked = false;
            m_muteCheckBox.Checked = false;
            m_audioChannelComboBox.Items.Clear();
            m_audioChannelComboBox.Enabled = false;
            m_muteCheckBox.Enabled = false;
            m_audioLevelProgressBar.Value = 0;
        }

        /// <summary>
        /// Lists the audio channels the unit has. In the second playback section the channels
        /// are numbered from the section's first camera; a unit with more than one section shows
        /// one section's channels at a time.
        /// </summary>
        public void SetAudioChannelMax(int maxChannel, bool isInNextSection, bool hasMoreThanOneSection)
        {
            // Worked cases: maxChannel 8 with both flags false lists 1 to 8. maxChannel 20 with
            // isInNextSection true and hasMoreThanOneSection false gives first channel 17 and
            // count 20 - 17 + 1 = 4, so it lists 17 to 20. maxChannel 32 in the first section with
            // more than one section lists 16 entries, 1 to 16.
            m_firstChannel = isInNextSection ? NUM_OF_CHANNEL_PER_SECTION + 1 : 1;
            int count = hasMoreThanOneSection ? Math.Min(maxChannel, NUM_OF_CHANNEL_PER_SECTION) : maxChannel - m_firstChannel + 1;
            m_audioChannelComboBox.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                m_audioChannelComboBox.Items.Add((m_firstChannel + i).ToString());
            }
            // Selecting the first entry raises the channel selected event immediately, so the
            // owner learns the first channel without any user action. With no channels, nothing is
            // selected or raised.
            if (m_audioChannelComboBox.Items.Count > 0)
            {
                m_audioChannelComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The level the unit reported, 0 to 100.
        /// </summary>
        public void SetAudioReceptionLevel(int level)
        {
            // ProgressBar throws when Value leaves its range, so the level is clamped first. With
            // the default range of 0 to 100, 130 shows as 100 and -5 shows as 0.
            m_audioLevelProgressBar.Value = Math.Max(m_audioLevelProgressBar.Minimum, Math.Min(m_audioLevelProgressBar.Maximum, level));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_audioLevelTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
