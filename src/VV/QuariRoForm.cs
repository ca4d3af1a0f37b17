/*
 * Dialog that hosts a QuariRo control for editing aux port settings, keeps an accepted copy of
 * those settings in its own fields, and stores that copy in the current user's registry. Settings
 * reach the control only through UpdateAuxPortSettings, which pushes the fields into it and
 * applies them, so values set through the properties or read by LoadAuxPortSettings take effect
 * only after that call. OK reads the edited values back from the control into the fields and saves
 * them; Cancel pushes the stored fields back, discarding the edits. The control's three events are
 * re-raised with this form as sender.
 */
using System;
using System.Windows.Forms;

using MelveTix;
using LangTranslationLib;

namespace VV
{
    public partial class QuariRoForm : Form
    {
        /// <summary>
        /// Same signatures as the control's events, so handlers can be forwarded unchanged;
        /// subscribers receive the form rather than the control as sender.
        /// </summary>
        public delegate void AuxPortStatusChangedEvent(object sender, QuariRo.QuariRo.GarraRexAuxPortStatus status);
        public delegate void DataReceivedEvent(object sender, string siteID, byte[] readBytes, double timeDifferent);
        public delegate void GetActualPTZIDEvent(object sender, byte addressValue, ref string siteID, ref byte actualPTZID);
        public event AuxPortStatusChangedEvent OnAuxPortStatusChangedEvent;
        public event DataReceivedEvent OnDataReceivedEvent;
        public event GetActualPTZIDEvent OnGetActualPTZIDEvent;

        public QuariRoForm()
        {
            InitializeComponent();
            // Translation runs after InitializeComponent, because the title and child controls
            // exist only once it has built them.
            Text = LangTranslator.Translate(Text);
            LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Used until LoadAuxPortSettings or the OK button replaces it.
        /// </summary>
        private string m_currentAuxPortName = "Com1";
        public string CurrentAuxPortName
        {
            get
            {
                return m_currentAuxPortName;
            }
            set
            {
                m_currentAuxPortName = value;
            }
        }
        QuariRo.QuariRo.KeyboardTypes m_keyboardType;
        public QuariRo.QuariRo.KeyboardTypes KeyboardType
        {
            get
            {
                return m_keyboardType;
            }
            set
            {
                m_keyboardType = value;
            }
        }
        private bool m_currentAuxPortEnabled;
        public bool CurrentAuxPortEnabled
        {
            get
            {
                return m_currentAuxPortEnabled;
            }
            set
            {
                m_currentAuxPortEnabled = value;
            }
        }
        private QuariRo.AdvancedSettingsForm.BaudRateSettings m_currentAuxPortBaudRateSetting = 
            QuariRo.AdvancedSettingsForm.BaudRateSettings.Brs9600;
        public QuariRo.AdvancedSettingsForm.BaudRateSettings CurrentAuxPortBaudRateSetting
        {
            get
            {
                return m_currentAuxPortBaudRateSetting;
            }
            set
            {
                m_currentAuxPortBaudRateSetting = value;
            }
        }

        private QuariRo.AdvancedSettingsForm.ParitySettings m_currentAuxPortParitySetting =
            QuariRo.AdvancedSettingsForm.ParitySettings.PS_None;
        public QuariRo.AdvancedSettingsForm.ParitySettings CurrentAuxPortParitySetting
        {
            get
            {
                return m_currentAuxPortParitySetting;
            }
            set
            {
                m_currentAuxPortParitySetting = value;
            }
        }

        private QuariRo.AdvancedSettingsForm.DataLenSettings m_currentAuxPortDataLenSetting =
            QuariRo.AdvancedSettingsForm.DataLenSettings.DLS_8Bits;
        public QuariRo.AdvancedSettingsForm.DataLenSettings CurrentAuxPortDataLenSetting
        {
            get
            {
                return m_currentAuxPortDataLenSetting;
            }
            set
            {
                m_currentAuxPortDataLenSetting = value;
            }
        }
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value, while the other settings
        /// start from explicit defaults.
        /// </summary>
        private QuariRo.AdvancedSettingsForm.StopBitSettings m_currentAuxPortStopBitSetting;
        public QuariRo.AdvancedSettingsForm.StopBitSettings CurrentAuxPortStopBitSetting
        {
            get
            {
                return m_currentAuxPortStopBitSetting;
            }
            set
            {
                m_currentAuxPortStopBitSetting = value;
            }
        }

        /// <summary>
        /// Writes the stored fields, not the control's current values, so the fields must be
        /// updated first, as the OK handler does. Any exception, such as a denied registry write,
        /// is logged and swallowed, so the caller cannot tell whether the save happened.
        /// </summary>
        public void SaveAuxPortSettings()
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it if it does not exist.
                using (
                    Microsoft.Win32.RegistryKey key =
                        Microsoft.Win32.Registry.CurrentUser.CreateSubKey(VV.Global.SETTINGS_REGISTRY_PATH))
                {
                    if (key != null)
                    {
                        // Stored as the text "true" or "false"; LoadAuxPortSettings compares
                        // against exactly "true".
                        key.SetValue("AuxPortEnabled", CurrentAuxPortEnabled ? "true" : "false");
                        key.SetValue("AuxPortName", CurrentAuxPortName);
                        // The keyboard type is written as an integer, while the four serial
                        // settings are written as their integer values in text form;
                        // Convert.ToInt32 on load accepts either form.
                        key.SetValue("AuxPortKeyboardType", Convert.ToInt32(KeyboardType));

                        key.SetValue("AuxPortBaudRate",
                                         Convert.ToInt32(CurrentAuxPortBaudRateSetting).ToString());
                        key.SetValue("AuxPortParity",
                                         Convert.ToInt32(CurrentAuxPortParitySetting).ToString());
                        key.SetValue("AuxPortDataLen",
                                         Convert.ToInt32(CurrentAuxPortDataLenSetting).ToString());
                        key.SetValue("AuxPortStopBit",
                                        Convert.ToInt32(CurrentAuxPortStopBitSetting).ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// A missing key leaves every field unchanged, and a missing value falls back to the
        /// default passed to GetValue. If one value fails to convert, the exception is logged;
        /// settings read before it stay updated while later ones keep their previous values.
        /// </summary>
        public void LoadAuxPortSettings()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = 
                       Microsoft.Win32.Registry.CurrentUser.OpenSubKey(VV.Global.SETTINGS_REGISTRY_PATH, false))
                {
                    if (key != null)
                    {
                        // Any other text, including "True" with a capital letter, counts as
                        // disabled.
                        if (key.GetValue("AuxPortEnabled", "false").ToString() == "true")
                        {
                            CurrentAuxPortEnabled = true;
                        }
                        else
                        {
                            CurrentAuxPortEnabled = false;
                        }
                        CurrentAuxPortName = Convert.ToString(key.GetValue("AuxPortName", "Com1"));
                        // The cast does not check the number against the enum's members, so an
                        // out-of-range stored value is kept; a stored 99 becomes KeyboardTypes
                        // value 99.
                        KeyboardType = (QuariRo.QuariRo.KeyboardTypes)Convert.ToInt32(
                                        key.GetValue("AuxPortKeyboardType", (int)QuariRo.QuariRo.KeyboardTypes.Desk));

                        CurrentAuxPortBaudRateSetting =
                            (QuariRo.AdvancedSettingsForm.BaudRateSettings)Convert.ToInt32(
                            key.GetValue("AuxPortBaudRate", (int)QuariRo.AdvancedSettingsForm.BaudRateSettings.Brs9600));
                        CurrentAuxPortParitySetting =
                            (QuariRo.AdvancedSettingsForm.ParitySettings)Convert.ToInt32(
                            key.GetValue("AuxPortParity", (int)QuariRo.AdvancedSettingsForm.ParitySettings.PS_None));
                        CurrentAuxPortDataLenSetting =
                            (QuariRo.AdvancedSettingsForm.DataLenSettings)Convert.ToInt32(
                            key.GetValue("AuxPortDataLen", (int)QuariRo.AdvancedSettingsForm.DataLenSettings.DLS_8Bits));
                        CurrentAuxPortStopBitSetting =
                            (QuariRo.AdvancedSettingsForm.StopBitSettings)Convert.ToInt32(
                            key.GetValue("AuxPortStopBit", (int)QuariRo.AdvancedSettingsForm.StopBitSettings.SBS_1Bit));
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        #region OK/Cancel/Help Button

        /// <summary>
        /// The control's UpdateAuxPortSettings applies whatever the user edited; only when it
        /// reports success are the edited values copied into the fields and saved.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            if (quariRo.UpdateAuxPortSettings())
            {
                m_currentAuxPortEnabled = quariRo.CurrentPortEnabled;
                m_currentAuxPortName = quariRo.CurrentPortName;
                m_keyboardType = quariRo.KeyboardType;
                m_currentAuxPortBaudRateSetting = quariRo.CurrentAuxPortBaudRateSetting;
                m_currentAuxPortParitySetting = quariRo.CurrentAuxPortParitySetting;
                m_currentAuxPortDataLenSetting = quariRo.CurrentAuxPortDataLenSetting;
                m_currentAuxPortStopBitSetting = quariRo.CurrentAuxPortStopBitSetting;
                SaveAuxPortSettings();
                // Setting DialogResult closes the dialog when shown modally; on failure it stays
                // open so the user can correct the settings.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(LangTranslator.Translate("Error in saving the settings, please check."),
                                    LangTranslator.Translate("Error"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pushes the stored fields into the control and applies them, returning the control's
        /// result. The cancel handler uses it to undo unsaved edits; the OK handler calls the
        /// control's method directly instead, so the edits are kept.
        /// </summary>
        public bool UpdateAuxPortSettings()
        {
            quariRo.SetPortSettings(m_currentAuxPortEnabled,
                                                m_currentAuxPortName,
                                                m_keyboardType,
                                                m_currentAuxPortBaudRateSetting,
                                                m_currentAuxPortParitySetting,
                                                m_currentAuxPortDataLenSetting,
                                                m_currentAuxPortStopBitSetting);
            return quariRo.UpdateAuxPortSettings();
        }

        /// <summary>
        /// Failures while opening are logged rather than thrown, so the caller gets no indication
        /// that the port did not open.
        /// </summary>
        public void OpenPort()
        {
            try
            {
                quariRo.OpenPort();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Unlike OpenPort, there is no handler here, so exceptions from the control reach the
        /// caller.
        /// </summary>
        public void ClosePort()
        {
            quariRo.ClosePort();
        }

        #endregion

        #region Details

        private bool m_showMoreDebug = false;
        public bool ShowMoreDebug
        {
            get
            {
                return m_showMoreDebug;
            }
            set
            {
                m_showMoreDebug = value;
            }
        }

        /// <summary>
        /// Logs only when ShowMoreDebug is set, then forwards the data regardless of that setting.
        /// </summary>
        void quariRo_OnDataReceivedEvent(object sender, string siteID, byte[] readBytes, double timeDifferentInMinSecond)
        {
            if (m_showMoreDebug)
            {
                AsyncLogWriter.logComPortData(this, "Aux port data, siteID=" + siteID + ",Read bytes count=" + readBytes.Length +
                                                    ",timeDifferentInMinSecond=" + timeDifferentInMinSecond.ToString());
                // Builds a space-separated hex dump; bytes 0x0A and 0xFF give "0A FF " with a
                // trailing space.
                string strData = "";
                for (int i = 0; i < readBytes.Length; i++)
                {
                    strData += readBytes[i].ToString("X2") + " ";
                }
                AsyncLogWriter.logComPortData(this, "Com data=" + strData);
            }

            // With no subscriber the data goes no further than the log.
            if (OnDataReceivedEvent != null)
            {
                OnDataReceivedEvent(this, siteID, readBytes, timeDifferentInMinSecond);
            }
        }

        void quariRo_OnAuxPortStatusChangedEvent(object sender, QuariRo.QuariRo.GarraRexAuxPortStatus status)
        {
            if (OnAuxPortStatusChangedEvent != null)
            {
                OnAuxPortStatusChangedEvent(this, status);
            }
        }

        /// <summary>
        /// The result of restoring the settings is ignored; the dialog closes as cancelled either
        /// way.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            UpdateAuxPortSettings();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The ref parameters pass through, so values a subscriber assigns to siteID and
        /// actualPTZID return to the control; with no subscriber they stay as the control passed
        /// them.
        /// </summary>
        void quariRo_OnGetActualPTZIDEvent(object sender, byte addressValue, ref string siteID, ref byte actualPTZID)
        {
            if (OnGetActualPTZIDEvent != null)
            {
                OnGetActualPTZIDEvent(this, addressValue, ref siteID, ref actualPTZID);
            }
        }

        #endregion

        private void helpBtn_Click(object sender, EventArgs e)
        {
            // Opens the help file at Global.HelpFilePath with this form as parent.
            Help.ShowHelp(this, VV.Global.HelpFilePath);
        }

        void QuariRoForm_Shown(object sender, EventArgs e)
        {
        }
    }
}
