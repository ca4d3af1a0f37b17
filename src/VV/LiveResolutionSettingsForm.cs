/*
 * Lets the user pick a live video resolution limit for each of the LAN, broadband and narrowband
 * connection streams, one drop-down list per stream. Each list's selected index is converted
 * directly to and from a SDKContainer.LiveResolutionLimitSettings value, so the item order set in
 * InitializeComponent must match that enum's numeric values. The caller can preload the lists with
 * SetSettings, show the form, and read the choices back with GetSettings.
 */
using System;
using System.Windows.Forms;

namespace VV
{
    public partial class LiveResolutionSettingsForm : Form
    {
        /// <summary>
        /// Holds the three per-stream limits that GetSettings returns and SetSettings reads, each
        /// stored in a private field behind a plain property.
        /// </summary>
        public struct AllLiveResolutionSettings
        {
            private SDKContainer.LiveResolutionLimitSettings m_lanSetting;

            public SDKContainer.LiveResolutionLimitSettings LanSetting
            {
                get { return m_lanSetting; }
                set { m_lanSetting = value; }
            }
            private SDKContainer.LiveResolutionLimitSettings m_broadbandSetting;

            public SDKContainer.LiveResolutionLimitSettings BroadbandSetting
            {
                get { return m_broadbandSetting; }
                set { m_broadbandSetting = value; }
            }
            private SDKContainer.LiveResolutionLimitSettings m_narrowbandSetting;

            public SDKContainer.LiveResolutionLimitSettings NarrowbandSetting
            {
                get { return m_narrowbandSetting; }
                set { m_narrowbandSetting = value; }
            }
        }

        /// <summary>
        /// The lists are set to their defaults before the form title and controls are passed
        /// through the translator.
        /// </summary>
        public LiveResolutionSettingsForm()
        {
            InitializeComponent();
            ResetSettings();
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// LAN and broadband select item 0 ("AUTO"), while narrowband selects item 1 (the 640 x 480
        /// maximum). The Default button reuses this method.
        /// </summary>
        private void ResetSettings()
        {
            comboBoxLanSetting.SelectedIndex = 0;
            comboBoxBoardbandSetting.SelectedIndex = 0;
            comboBoxNarrowbandSetting.SelectedIndex = 1;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            ResetSettings();
        }

        /// <summary>
        /// Each value is the list's index cast to the enum, so selecting "MAX: 320 x 240" (index 2)
        /// yields the enum value numbered 2.
        /// </summary>
        public AllLiveResolutionSettings GetSettings()
        {
            AllLiveResolutionSettings retSettings = new AllLiveResolutionSettings();
            retSettings.LanSetting = (SDKContainer.LiveResolutionLimitSettings)comboBoxLanSetting.SelectedIndex;
            retSettings.BroadbandSetting = (SDKContainer.LiveResolutionLimitSettings)comboBoxBoardbandSetting.SelectedIndex;
            retSettings.NarrowbandSetting = (SDKContainer.LiveResolutionLimitSettings)comboBoxNarrowbandSetting.SelectedIndex;
            return retSettings;
        }

        /// <summary>
        /// A setting whose numeric value is outside 0 to 2 makes the SelectedIndex assignment throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void SetSettings(ref AllLiveResolutionSettings settings)
        {
            comboBoxLanSetting.SelectedIndex = (int)settings.LanSetting;
            comboBoxBoardbandSetting.SelectedIndex = (int)settings.BroadbandSetting;
            comboBoxNarrowbandSetting.SelectedIndex = (int)settings.NarrowbandSetting;
        }

        /// <summary>
        /// Runs the same translation of the title and controls as the constructor, this time when
        /// the form is first displayed.
        /// </summary>
        private void LiveResolutionSettingsForm_Shown(object sender, EventArgs e)
        {
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }
    }
}
