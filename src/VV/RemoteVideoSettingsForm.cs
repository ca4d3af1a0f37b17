/*
 * A dialog with one slider per video setting type, whose ranges and values are pushed in from
 * outside and whose moves are raised as events. Callers first call SetSelectedSite, which forgets
 * the previous camera's settings, then feed in each setting through SetVideoSettings and switch
 * the dialog on with EnableAllGUI. A slider becomes usable only when its setting is supported and
 * the dialog is enabled, whichever of the two calls comes last. Moving a slider raises
 * OnVideoSettingChangedEvent with site, camera and value; Save raises OnSaveVideoSettingEvent with
 * the site alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LangTranslationLib;

namespace VV
{
    /// <summary>
    /// Adjusts the video settings of one camera of a connected site (brightness, contrast, iris
    /// ...). The main form fills each setting's range and value from the site and enables the
    /// form; each slider move is sent to the site at once through OnVideoSettingChangedEvent,
    /// and Save asks the site to keep them. Settings the camera does not support stay disabled.
    /// </summary>
    public class RemoteVideoSettingsForm : Form
    {
        public delegate void VideoSettingChangedEvent(object sender, VideoSettings.VideoSettingsTypes videoSettingsType, string siteID, int camID, int value);
        public event VideoSettingChangedEvent OnVideoSettingChangedEvent;

        public delegate void SaveVideoSettingEvent(object sender, string siteID);
        public event SaveVideoSettingEvent OnSaveVideoSettingEvent;

        private string m_siteID = string.Empty;
        private int m_camID;
        private bool m_isRequestingRequestExternalCamProperties;
        /// <summary>
        /// Filled once by InitializeComponent with one slider for each setting type except None;
        /// nothing adds to or removes from it afterwards.
        /// </summary>
        private Dictionary<VideoSettings.VideoSettingsTypes, TrackBar> m_trackBars = new Dictionary<VideoSettings.VideoSettingsTypes, TrackBar>();
        /// <summary>
        /// The last setting received for each type on the current camera; EnableAllGUI and
        /// IsSupportAnyVideoSetting read it to decide which sliders count as supported.
        /// </summary>
        private Dictionary<VideoSettings.VideoSettingsTypes, VideoSettings> m_settings = new Dictionary<VideoSettings.VideoSettingsTypes, VideoSettings>();

        private Label siteLabel;
        private Button saveButton;
        private Button closeButton;

        public RemoteVideoSettingsForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the title and control texts set there are the
            // ones translated.
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Set while the camera's settings are being asked for; the main form fills the form
        /// when they arrive and clears it.
        /// </summary>
        public bool IsRequestingRequestExternalCamProperties
        {
            get { return m_isRequestingRequestExternalCamProperties; }
            set { m_isRequestingRequestExternalCamProperties = value; }
        }

        public void SetSelectedSite(string siteID, int camID)
        {
            m_siteID = siteID;
            m_camID = camID;
            m_settings.Clear();
        }

        public void SetSelectedSiteName(string siteName, string camName)
        {
            siteLabel.Text = siteName + " - " + camName;
        }

        public string GetSelectedSiteID()
        {
            return m_siteID;
        }

        public int GetSelectedCamIndex()
        {
            return m_camID;
        }

        public void SetVideoSettings(VideoSettings setting)
        {
            TrackBar trackBar;
            // A setting whose type has no slider, such as None, is dropped here without being
            // stored, so it never counts as supported.
            if (!m_trackBars.TryGetValue(setting.VideoSettingsType, out trackBar))
            {
                return;
            }
            m_settings[setting.VideoSettingsType] = setting;
            // The range is applied only when the setting is supported and Max is not below Min;
            // otherwise the slider keeps its previous range and value. The value is clamped
            // because TrackBar throws when Value falls outside Minimum to Maximum: with a range of
            // 0 to 100 and a current value of 150, the slider shows 100. A Step below 1 still
            // gives a SmallChange of 1.
            if (setting.IsSupport && setting.MaxValue >= setting.MinValue)
            {
                trackBar.Minimum = setting.MinValue;
                trackBar.Maximum = setting.MaxValue;
                trackBar.SmallChange = Math.Max(1, (int)setting.Step);
                trackBar.Value = Math.Max(setting.MinValue, Math.Min(setting.MaxValue, setting.CurrentValue));
            }
            // The save button's state stands for whether the dialog is enabled, so a setting
            // arriving before or after EnableAllGUI(true) ends in the same slider state.
            trackBar.Enabled = setting.IsSupport && saveButton.Enabled;
        }

        /// <summary>
        /// The iris mode and its auto sensitivity, which are set together.
        /// </summary>
        public void SetVideoSettingsForIris(VideoSettings autoIrisSensitivitySetting, VideoSettings autoIrisModeSetting)
        {
            // Mode is applied before sensitivity; each lands on the slider for its own type.
            SetVideoSettings(autoIrisModeSetting);
            SetVideoSettings(autoIrisSensitivitySetting);
        }

        /// <summary>
        /// Sees only settings stored since the last SetSelectedSite, so it is false until at least
        /// one supported setting has arrived.
        /// </summary>
        public bool IsSupportAnyVideoSetting()
        {
            foreach (VideoSettings setting in m_settings.Values)
            {
                if (setting.IsSupport)
                {
                    return true;
                }
            }
            return false;
        }

        public void EnableAllGUI(bool enable)
        {
            saveButton.Enabled = enable;
            foreach (KeyValuePair<VideoSettings.VideoSettingsTypes, TrackBar> pair in m_trackBars)
            {
                VideoSettings setting;
                // A slider with no stored setting stays disabled even when the dialog is being
                // enabled.
                pair.Value.Enabled = enable && m_settings.TryGetValue(pair.Key, out setting) && setting.IsSupport;
            }
        }

        /// <summary>
        /// Lays out one label and slider per enum value except None, 34 pixels apart, with each
        /// slider's Tag holding its type for trackBar_Scroll. The buttons and client height follow
        /// the row count: with 5 rows the buttons sit at y 210 and the client area is 250 high.
        /// </summary>
        private void InitializeComponent()
        {
            this.siteLabel = new Label();
            this.siteLabel.Location = new System.Drawing.Point(12, 9);
            this.siteLabel.Size = new System.Drawing.Size(400, 20);
            this.Controls.Add(this.siteLabel);

            int row = 0;
            foreach (VideoSettings.VideoSettingsTypes type in Enum.GetValues(typeof(VideoSettings.VideoSettingsTypes)))
            {
                if (type == VideoSettings.VideoSettingsTypes.None)
                {
                    continue;
                }
                Label label = new Label();
                label.Text = type.ToString();
                label.Location = new System.Drawing.Point(12, 40 + row * 34);
                label.Size = new System.Drawing.Size(130, 20);
                TrackBar trackBar = new TrackBar();
                trackBar.Location = new System.Drawing.Point(150, 32 + row * 34);
                trackBar.Size = new System.Drawing.Size(260, 30);
                trackBar.TickStyle = TickStyle.None;
                trackBar.Enabled = false;
                trackBar.Tag = type;
                trackBar.Scroll += new EventHandler(this.trackBar_Scroll);
                m_trackBars[type] = trackBar;
                this.Controls.Add(label);
                this.Controls.Add(trackBar);
                row++;
            }

            this.saveButton = new Button();
            this.saveButton.Text = "Save";
            this.saveButton.Location = new System.Drawing.Point(222, 40 + row * 34);
            this.saveButton.Size = new System.Drawing.Size(90, 28);
            this.saveButton.Enabled = false;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);

            this.closeButton = new Button();
            this.closeButton.Text = "Close";
            this.closeButton.Location = new System.Drawing.Point(322, 40 + row * 34);
            this.closeButton.Size = new System.Drawing.Size(90, 28);
            this.closeButton.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(424, 80 + row * 34);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "RemoteVideoSettingsForm";
            this.Text = "Video settings";
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // Sends the value on every Scroll, not just when the slider is released, so the site
            // receives each intermediate step; nothing is sent when no handler is attached.
            TrackBar trackBar = (TrackBar)sender;
            if (OnVideoSettingChangedEvent != null)
            {
                OnVideoSettingChangedEvent(this, (VideoSettings.VideoSettingsTypes)trackBar.Tag, m_siteID, m_camID, trackBar.Value);
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Only the site id is passed; the selected camera is not part of this event.
            if (OnSaveVideoSettingEvent != null)
            {
                OnSaveVideoSettingEvent(this, m_siteID);
            }
        }
    }
}
