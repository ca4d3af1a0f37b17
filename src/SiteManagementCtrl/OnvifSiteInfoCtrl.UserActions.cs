using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GarraRex.Objects;
using LangTranslationLib;
using MelveTix;
using Microsoft.Win32;
using TalneRo;

namespace SiteManagementCtrl
{
    public partial class OnvifSiteInfoCtrl : UserControl
    {
        /// <summary>
        /// Raised when a stored site with the device's serial number is found, with that site's
        /// customer ID, so the host can select the customer the site belongs to.
        /// </summary>
        public delegate void delChangeCustomerEvent(string customerID);
        public event delChangeCustomerEvent OnChangeCustomerFromList;

        /// <summary>
        /// Set when the user opens the stream, codec or profile list, so that only a selection made
        /// there (and not the form's own refill of the lists) asks the device again.
        /// </summary>
        private bool m_isVideoSettingPickedByUser;

        /// <summary>
        /// The site as the control last filled it in; read by the host once the edit has finished.
        /// </summary>
        public OnvifSiteItem OnvifSiteItem
        {
            get { return m_onvifSiteItem; }
        }

        /// <summary>
        /// How many more ONVIF sites the licence allows; a new site is refused at zero.
        /// </summary>
        public int NumOfOnvifCanBeAdded
        {
            get { return m_numOfOnvifCanBeAdded; }
            set { m_numOfOnvifCanBeAdded = value; }
        }

        public OnvifSiteConnectStatus ConnectStatus
        {
            get { return m_connectStatus; }
        }

        /// <summary>
        /// The host's OK: a connected site is saved now; otherwise the site is connected first and
        /// saved once its video configuration has been read.
        /// </summary>
        public void OKButtonClicked()
        {
            m_isOKbuttonClicked = true;
            if (m_connectStatus == OnvifSiteConnectStatus.Connected)
            {
                SaveSiteInfo();
            }
            else if (m_connectStatus == OnvifSiteConnectStatus.Disconnected)
            {
                ConnectSite();
            }
        }

        #region TalneRo events

        /// <summary>
        /// Subscribes the ONVIF replies this control handles; removing first keeps one subscription
        /// when the control is initialised again.
        /// </summary>
        private void AddEventCallback()
        {
            RemoveTalneRoEvents();
            m_talneRo.OnCreateDeviceEvent += new TalneRo.TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
            m_talneRo.OnGetDeviceInfoEvent += new TalneRo.TalneRo.GetDeviceInfoEvent(talneRo_OnGetDeviceInfoEvent);
            m_talneRo.OnGetVideoConfigurationEvent += new TalneRo.TalneRo.GetVideoConfigurationEvent(talneRo_OnGetVideoConfigurationEvent);
            m_talneRo.OnGetVideoConfigurationDetailsEvent += new TalneRo.TalneRo.GetVideoConfigurationDetailsEvent(talneRo_OnGetVideoConfigurationDetailsEvent);
            m_talneRo.OnGetVideoConfigurationStreamCodecEvent += new TalneRo.TalneRo.GetVideoConfigurationStreamCodecEvent(talneRo_OnGetVideoConfigurationStreamCodecEvent);
            m_talneRo.OnGetVideoConfigurationRangeDetailsEvent += new TalneRo.TalneRo.GetVideoConfigurationRangeDetailsEvent(talneRo_OnGetVideoConfigurationRangeDetailsEvent);
            m_talneRo.OnGetVideoBasicProtocolSupportEvent += new TalneRo.TalneRo.GetVideoBasicProtocolSupportEvent(m_talneRo_OnGetVideoBasicProtocolSupportEvent);
            m_talneRo.OnReleaseDeviceEvent += new TalneRo.TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
        }

        private void RemoveTalneRoEvents()
        {
            m_talneRo.OnCreateDeviceEvent -= new TalneRo.TalneRo.CreateDeviceEvent(m_talneRo_OnCreateDeviceEvent);
            m_talneRo.OnGetDeviceInfoEvent -= new TalneRo.TalneRo.GetDeviceInfoEvent(talneRo_OnGetDeviceInfoEvent);
            m_talneRo.OnGetVideoConfigurationEvent -= new TalneRo.TalneRo.GetVideoConfigurationEvent(talneRo_OnGetVideoConfigurationEvent);
            m_talneRo.OnGetVideoConfigurationDetailsEvent -= new TalneRo.TalneRo.GetVideoConfigurationDetailsEvent(talneRo_OnGetVideoConfigurationDetailsEvent);
            m_talneRo.OnGetVideoConfigurationStreamCodecEvent -= new TalneRo.TalneRo.GetVideoConfigurationStreamCodecEvent(talneRo_OnGetVideoConfigurationStreamCodecEvent);
            m_talneRo.OnGetVideoConfigurationRangeDetailsEvent -= new TalneRo.TalneRo.GetVideoConfigurationRangeDetailsEvent(talneRo_OnGetVideoConfigurationRangeDetailsEvent);
            m_talneRo.OnGetVideoBasicProtocolSupportEvent -= new TalneRo.TalneRo.GetVideoBasicProtocolSupportEvent(m_talneRo_OnGetVideoBasicProtocolSupportEvent);
            m_talneRo.OnReleaseDeviceEvent -= new TalneRo.TalneRo.ReleaseDeviceEvent(m_talneRo_OnReleaseDeviceEvent);
        }

        /// <summary>
        /// Releases the device of the current address; its release event creates the device for
        /// m_phone. With no device yet there is nothing to release, so the handler runs at once.
        /// </summary>
        private void ReleaseDevice()
        {
            if (m_identifier == string.Empty || !m_talneRo.ReleaseDevice(m_identifier))
            {
                m_talneRo_OnReleaseDeviceEvent(m_identifier);
            }
        }

        /// <summary>
        /// Ends the edit: the replies are no longer handled (so releasing does not reconnect) and
        /// the device is released. The host calls it when its dialog closes.
        /// </summary>
        public void ReleaseOnvifSite()
        {
            if (m_talneRo == null)
            {
                return;
            }
            RemoveTalneRoEvents();
            if (m_identifier != string.Empty)
            {
                m_talneRo.RemoveCommand(m_identifier);
                m_talneRo.ReleaseDevice(m_identifier);
            }
        }

        #endregion

        #region Fixed settings of the ONVIF settings file

        private void HandleForFixedOnvifVideoSettings(string manufacturer, string model)
        {
            OnvifSettingsFilesManager onvifSettingsFilesManager = new OnvifSettingsFilesManager();
            m_onvifSettingFileSettings = onvifSettingsFilesManager.GetOnvifSettingFileSettings(manufacturer, model);
        }

        /// <summary>
        /// A resolution or connection mode that the settings file fixes for this camera is selected
        /// and cannot be changed.
        /// </summary>
        private void CheckOnvifFixedSettingsForResolutionAndConnectionMode()
        {
            if (m_onvifSettingFileSettings == null)
            {
                return;
            }
            if (m_onvifSettingFileSettings.IsResolutionModesFixed)
            {
                radioButtonAuto.Checked = m_onvifSettingFileSettings.ResolutionMode == ResolutionModes.Auto;
                radioButtonFixed.Checked = !radioButtonAuto.Checked;
                panelAutoResolutionMode.Enabled = false;
            }
            if (m_onvifSettingFileSettings.IsConnectionModeFixed)
            {
                rbtnTcp.Checked = m_onvifSettingFileSettings.ConnectionMode == ConnectionModes.TCP;
                rbtnHttp.Checked = m_onvifSettingFileSettings.ConnectionMode == ConnectionModes.HTTP;
                rbnUdp.Checked = m_onvifSettingFileSettings.ConnectionMode == ConnectionModes.UDP;
                rbtnTcp.Enabled = rbtnTcp.Checked;
                rbtnHttp.Enabled = rbtnHttp.Checked;
                rbnUdp.Enabled = rbnUdp.Checked;
            }
        }

        /// <summary>
        /// Leaves only the codecs the settings file allows, unless none of the camera's would
        /// remain.
        /// </summary>
        private void HandleOnvifFixedSettingsForCodecs()
        {
            if (m_onvifSettingFileSettings == null || !m_onvifSettingFileSettings.IsCodecFixed || m_onvifVideoConfigurationStreamCodecObj == null)
            {
                return;
            }
            List<TalneRo.OnvifStreamCodec> videoCodecListToBeRemove = new List<TalneRo.OnvifStreamCodec>();
            foreach (TalneRo.OnvifStreamCodec streamCodec in m_onvifVideoConfigurationStreamCodecObj.VideoCodecList)
            {
                bool isCodecFound = false;
                foreach (Codecs codec in m_onvifSettingFileSettings.CodecList)
                {
                    // "H_264" in the file is the camera's "H.264".
                    if (streamCodec.Codec.ToUpper() == codec.ToString().Replace('_', '.').ToUpper())
                    {
                        isCodecFound = true;
                        break;
                    }
                }
                if (!isCodecFound)
                {
                    videoCodecListToBeRemove.Add(streamCodec);
                }
            }
            if (m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Count > videoCodecListToBeRemove.Count)
            {
                foreach (TalneRo.OnvifStreamCodec streamCodec in videoCodecListToBeRemove)
                {
                    m_onvifVideoConfigurationStreamCodecObj.VideoCodecList.Remove(streamCodec);
                }
            }
        }

        #endregion

        #region GUI

        /// <summary>
        /// Advanced mode edits the first profile's stream, codec, profile, quality and frame rate;
        /// basic mode shows what the camera has and offers the second profile.
        /// </summary>
        private void UpdateGUIBasedOnOperationMode()
        {
            bool isAdvanced = radioButtonAdvancedOperationMode.Checked;
            ddlVideoStream.Enabled = isAdvanced && ddlVideoStream.Items.Count > 0;
            ddlVideoCodec.Enabled = isAdvanced && ddlVideoCodec.Items.Count > 0;
            ddlCodecProfile.Enabled = isAdvanced && ddlCodecProfile.Items.Count > 0;
            nudVideoQuality.Enabled = isAdvanced;
            nudFrameRate.Enabled = isAdvanced;
            btnOpenAdvSetting.Enabled = isAdvanced;

            comboBoxVideoConfig2.Enabled = !isAdvanced;
            ddlVideoConfig2.Enabled = !isAdvanced;
            panelProfile2CMode.Enabled = !isAdvanced;
            ddlVideoStream2.Enabled = false;
            ddlVideoCodec2.Enabled = false;
            ddlCodecProfile2.Enabled = false;
            nudVideoQuality2.Enabled = false;
            nudFrameRate2.Enabled = false;
        }

        /// <summary>
        /// In advanced mode the quality and frame rate can move within the range the camera gave;
        /// otherwise they show the configuration's values only.
        /// </summary>
        private void UpdateGUIRangeDetail()
        {
            if (radioButtonAdvancedOperationMode.Checked && m_onvifVideoConfigurationRangeDetailsObj != null)
            {
                SetNumericRange(nudVideoQuality, (int)m_onvifVideoConfigurationRangeDetailsObj.MinQuality, (int)m_onvifVideoConfigurationRangeDetailsObj.MaxQuality, m_selectedQualityRange);
                SetNumericRange(nudFrameRate, m_onvifVideoConfigurationRangeDetailsObj.MinFrameRate, m_onvifVideoConfigurationRangeDetailsObj.MaxFrameRate, m_selectedFrameRateRange);
                nudVideoQuality.Enabled = true;
                nudFrameRate.Enabled = true;
            }
            else
            {
                SetNumericRange(nudVideoQuality, m_selectedQualityRange, m_selectedQualityRange, m_selectedQualityRange);
                SetNumericRange(nudFrameRate, m_selectedFrameRateRange, m_selectedFrameRateRange, m_selectedFrameRateRange);
                nudVideoQuality.Enabled = false;
                nudFrameRate.Enabled = false;
            }
        }

        private void UpdateGUIRangeDetail2()
        {
            SetNumericRange(nudVideoQuality2, m_selectedQualityRange2, m_selectedQualityRange2, m_selectedQualityRange2);
            SetNumericRange(nudFrameRate2, m_selectedFrameRateRange2, m_selectedFrameRateRange2, m_selectedFrameRateRange2);
            nudVideoQuality2.Enabled = false;
            nudFrameRate2.Enabled = false;
        }

        /// <summary>
        /// Sets the range before the value, which is kept inside it (a range given the wrong way
        /// round is turned).
        /// </summary>
        private static void SetNumericRange(NumericUpDown numericUpDown, int min, int max, int value)
        {
            numericUpDown.Minimum = Math.Min(min, max);
            numericUpDown.Maximum = Math.Max(min, max);
            numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, value));
        }

        private void SetHintText(bool isHint)
        {
            comBox_phone_ip.Text = isHint ? IP_FORMAT : string.Empty;
            comBox_phone_ip.ForeColor = isHint ? Color.Gray : Color.Black;
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes the form into the site item and tells the host the edit has finished. A missing
        /// or taken name, or a new site past the licence's number of ONVIF sites, stops the save.
        /// </summary>
        private void SaveSiteInfo()
        {
            m_isOKbuttonClicked = false;
            errorProviderCheckName.Clear();

            string siteName = textBox_site_name.Text.Trim();
            if (siteName == string.Empty)
            {
                errorProviderCheckName.SetError(textBox_site_name, LangTranslator.Translate("Please input the site name"));
                return;
            }
            if (IsSiteNameTaken(siteName))
            {
                errorProviderCheckName.SetError(textBox_site_name, LangTranslator.Translate("The site name already exists"));
                return;
            }
            if (m_isNewSite && m_numOfOnvifCanBeAdded <= 0)
            {
                MessageBox.Show(LangTranslator.Translate("The number of ONVIF sites allowed by the licence has been reached"), LangTranslator.Translate(Global.SSS_WARNING), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Saving);
            AsyncLogWriter.logMessage(this, "Save ONVIF site " + siteName + ", new site = " + m_isNewSite + ", connection changed = " + m_isSiteObjChanged);

            SiteObj siteObj = m_onvifSiteItem.SiteObj;
            if (!m_isNewSite && m_existingSiteID != string.Empty)
            {
                siteObj.SiteID = m_existingSiteID;
            }
            siteObj.Name = siteName;
            siteObj.Phone = m_canConnectIP != string.Empty ? m_canConnectIP : comBox_phone_ip.Text;
            siteObj.userName = textBoxUserName.Text;
            siteObj.Password = textBoxPassword.Text;
            siteObj.Serial_Num = labelSerialNo.Text;
            siteObj.Model = labelModel.Text;
            siteObj.Ref_Code = textBox_reference_code.Text;
            siteObj.Address1 = textBox_address_1.Text;
            siteObj.Address2 = textBox_address_2.Text;
            siteObj.Address3 = textBox_address_3.Text;
            siteObj.remarks = textBox_remarks.Text;
            siteObj.CustomerID = m_customerID.ToString();
            siteObj.siteType = m_siteType;

            OnvifConfiguration onvifConfig = siteObj.OnvifConfig;
            onvifConfig.Name = m_selectedVideoConfiguration;
            onvifConfig.Name2 = m_selectedVideoConfiguration2;
            onvifConfig.Manufacturer = labelManufacturer.Text;
            onvifConfig.VideoStream = ddlVideoStream.Text;
            onvifConfig.VideoCodec = ddlVideoCodec.Text;
            onvifConfig.CodecProfile = ddlCodecProfile.Text;
            onvifConfig.VideoQuality = (int)nudVideoQuality.Value;
            onvifConfig.FrameRate = (int)nudFrameRate.Value;
            onvifConfig.VideoQuality2 = (int)nudVideoQuality2.Value;
            onvifConfig.FrameRate2 = (int)nudFrameRate2.Value;
            onvifConfig.ConnectionMode = rbtnHttp.Checked ? ConnectionModes.HTTP : (rbnUdp.Checked ? ConnectionModes.UDP : ConnectionModes.TCP);
            onvifConfig.ConnectionMode2 = radioButtonProfile2Http.Checked ? ConnectionModes.HTTP : (radioButtonProfile2Udp.Checked ? ConnectionModes.UDP : ConnectionModes.TCP);
            onvifConfig.ConnectionPort = (int)numericUpDownConnectionPort.Value;
            onvifConfig.ResolutionMode = radioButtonAuto.Checked ? ResolutionModes.Auto : ResolutionModes.Fixed;
            onvifConfig.OnvifOperationMode = radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced;
            siteObj.OnvifConfig = onvifConfig;

            SaveIPHistory(siteObj.Phone);
            ReleaseOnvifSite();

            if (m_onvifEditFinishedEvent != null)
            {
                m_onvifEditFinishedEvent();
            }
        }

        /// <summary>
        /// Another stored site (not the one with this device's serial number) already has the
        /// name.
        /// </summary>
        private bool IsSiteNameTaken(string siteName)
        {
            foreach (SiteObj site in m_siteObjList)
            {
                if (site.Name == siteName && site.Serial_Num != labelSerialNo.Text && site.SiteID != m_onvifSiteItem.SiteObj.SiteID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Puts the address first in the registry's list of recent addresses that LoadIPHistory
        /// reads, keeping MAX_SITE_IP_HISTORY of them without repeats.
        /// </summary>
        private void SaveIPHistory(string ip)
        {
            if (m_regPath == string.Empty || ip == string.Empty)
            {
                return;
            }
            try
            {
                using (RegistryKey hKey = Registry.CurrentUser.CreateSubKey(m_regPath))
                {
                    List<string> ipList = new List<string>();
                    ipList.Add(ip);
                    for (int i = 0; i < MAX_SITE_IP_HISTORY; i++)
                    {
                        object value = hKey.GetValue(Global.IP_HISTORY_KEY + i.ToString());
                        if (value != null && value.ToString() != string.Empty && !ipList.Contains(value.ToString()))
                        {
                            ipList.Add(value.ToString());
                        }
                    }
                    for (int i = 0; i < MAX_SITE_IP_HISTORY; i++)
                    {
                        hKey.SetValue(Global.IP_HISTORY_KEY + i.ToString(), i < ipList.Count ? ipList[i] : string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        #endregion

        #region Designer handlers

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            ConnectSite();
        }

        private void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                ConnectSite();
            }
        }

        private void comBox_phone_ip_Enter(object sender, EventArgs e)
        {
            if (comBox_phone_ip.Text == IP_FORMAT)
            {
                SetHintText(false);
            }
        }

        private void comBox_phone_ip_Leave(object sender, EventArgs e)
        {
            if (comBox_phone_ip.Text.Trim() == string.Empty)
            {
                SetHintText(true);
            }
        }

        /// <summary>
        /// Another address than the one connected drops the connection shown; Connect reads the
        /// new one.
        /// </summary>
        private void comBox_phone_ip_TextChanged(object sender, EventArgs e)
        {
            errorProvider.SetError(comBox_phone_ip, string.Empty);
            if (comBox_phone_ip.Text != IP_FORMAT)
            {
                comBox_phone_ip.ForeColor = Color.Black;
            }
            if (m_connectStatus == OnvifSiteConnectStatus.Connected && comBox_phone_ip.Text != m_canConnectIP)
            {
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
            }
        }

        private void textBox_site_name_TextChanged(object sender, EventArgs e)
        {
            errorProviderCheckName.SetError(textBox_site_name, string.Empty);
        }

        private void textBox_site_name_Leave(object sender, EventArgs e)
        {
            string siteName = textBox_site_name.Text.Trim();
            textBox_site_name.Text = siteName;
            if (siteName != string.Empty && IsSiteNameTaken(siteName))
            {
                errorProviderCheckName.SetError(textBox_site_name, LangTranslator.Translate("The site name already exists"));
            }
        }

        private void rbtnTcp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnTcp.Checked)
            {
                radioButtonProfile1Tcp.Checked = true;
            }
            OnConnectionModeChanged();
        }

        private void rbtnHttp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnHttp.Checked)
            {
                radioButtonProfile1Http.Checked = true;
            }
            OnConnectionModeChanged();
        }

        private void rbnUdp_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnUdp.Checked)
            {
                radioButtonProfile1Udp.Checked = true;
            }
            OnConnectionModeChanged();
        }

        /// <summary>
        /// The RTSP port only applies to RTP over RTSP (TCP or UDP).
        /// </summary>
        private void OnConnectionModeChanged()
        {
            m_isSiteObjChanged = true;
            if (m_connectStatus == OnvifSiteConnectStatus.Connected && m_isAdminRight)
            {
                numericUpDownConnectionPort.Enabled = rbtnTcp.Checked || rbnUdp.Checked;
            }
        }

        private void numericUpDownConnectionPort_ValueChanged(object sender, EventArgs e)
        {
            m_isSiteObjChanged = true;
            toolTip.SetToolTip(numericUpDownConnectionPort, numericUpDownConnectionPort.Value == 0 ? LangTranslator.Translate("Auto") + " (" + RTSPPORT + ")" : numericUpDownConnectionPort.Value.ToString());
        }

        /// <summary>
        /// Wired to both operation mode buttons: a connected camera lists its configurations again
        /// in the mode chosen.
        /// </summary>
        private void radioButtonBasicOperationMode_Click(object sender, EventArgs e)
        {
            UpdateGUIBasedOnOperationMode();
            if (m_connectStatus == OnvifSiteConnectStatus.Connected)
            {
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.LoadingConfig);
                m_talneRo.GetVideoConfig(m_identifier, radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
            }
        }

        private void btnOtherInfo_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageVideoConfig;
        }

        private void btnBasicInfo_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageBasicInfo;
        }

        /// <summary>
        /// Opens the camera's own web page for the settings this control does not hold.
        /// </summary>
        private void btnOpenAdvSetting_Click(object sender, EventArgs e)
        {
            if (m_phone == string.Empty)
            {
                return;
            }
            try
            {
                Process.Start("http://" + m_phone);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Another first configuration chosen on a connected camera is read again; the protocol
        /// (basic) or range (advanced) reply unlocks the profile.
        /// </summary>
        private void comboBoxVideoConfig_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_connectStatus != OnvifSiteConnectStatus.Connected || comboBoxVideoConfig.Text == string.Empty || comboBoxVideoConfig.Text == m_selectedVideoConfiguration)
            {
                return;
            }
            m_selectedVideoConfiguration = comboBoxVideoConfig.Text;
            ddlVideoConfig.Text = m_selectedVideoConfiguration;
            m_isNeedToGetAllProfiles = false;
            m_isRequestingProfile1 = true;
            panelProfile1CMode.Enabled = false;
            comboBoxVideoConfig.Enabled = false;
            progressBarProfile1.Visible = true;
            m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
        }

        private void comboBoxVideoConfig2_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_connectStatus != OnvifSiteConnectStatus.Connected || comboBoxVideoConfig2.Text == string.Empty || comboBoxVideoConfig2.Text == m_selectedVideoConfiguration2)
            {
                return;
            }
            m_selectedVideoConfiguration2 = comboBoxVideoConfig2.Text;
            ddlVideoConfig2.Text = m_selectedVideoConfiguration2;
            m_isNeedToGetAllProfiles = false;
            m_isRequestingProfile1 = false;
            panelProfile2CMode.Enabled = false;
            comboBoxVideoConfig2.Enabled = false;
            progressBarProfile2.Visible = true;
            m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration2, radioButtonBasicOperationMode.Checked ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
        }

        private void ddlVideoStream_Click(object sender, EventArgs e)
        {
            m_isVideoSettingPickedByUser = true;
        }

        private void ddlVideoCodec_Click(object sender, EventArgs e)
        {
            m_isVideoSettingPickedByUser = true;
        }

        private void ddlCodecProfile_Click(object sender, EventArgs e)
        {
            m_isVideoSettingPickedByUser = true;
        }

        private void ddlVideoStream_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_isVideoSettingPickedByUser && ddlVideoStream.Text != string.Empty && ddlVideoStream.Text != m_selectedStream)
            {
                m_selectedStream = ddlVideoStream.Text;
                RequestVideoConfigRange();
            }
        }

        /// <summary>
        /// A codec the user picks lists its own profiles, and the first of them is taken.
        /// </summary>
        private void ddlVideoCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_isVideoSettingPickedByUser || ddlVideoCodec.Text == m_selectedCodec || m_onvifVideoConfigurationStreamCodecObj == null)
            {
                return;
            }
            ddlCodecProfile.Items.Clear();
            foreach (TalneRo.OnvifStreamCodec streamCodec in m_onvifVideoConfigurationStreamCodecObj.VideoCodecList)
            {
                if (streamCodec.Codec == ddlVideoCodec.Text)
                {
                    foreach (string profile in streamCodec.ProfileList)
                    {
                        ddlCodecProfile.Items.Add(profile);
                    }
                }
            }
            ddlCodecProfile.Enabled = ddlCodecProfile.Items.Count > 0;
            if (ddlCodecProfile.Items.Count > 0)
            {
                m_selectedProfile = ddlCodecProfile.Items[0].ToString();
                ddlCodecProfile.SelectedIndex = 0;
            }
        }

        private void ddlVideoCodec_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_isVideoSettingPickedByUser && ddlVideoCodec.Text != string.Empty && ddlVideoCodec.Text != m_selectedCodec)
            {
                m_selectedCodec = ddlVideoCodec.Text;
                RequestVideoConfigRange();
            }
        }

        private void ddlCodecProfile_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_isVideoSettingPickedByUser && ddlCodecProfile.Text != string.Empty && ddlCodecProfile.Text != m_selectedProfile)
            {
                m_selectedProfile = ddlCodecProfile.Text;
                RequestVideoConfigRange();
            }
        }

        /// <summary>
        /// The range of the stream, codec and profile now chosen; its reply makes the control
        /// connected again.
        /// </summary>
        private void RequestVideoConfigRange()
        {
            m_isVideoSettingPickedByUser = false;
            GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.LoadingConfig);
            GetVideoConfigRange();
        }

        #endregion
    }
}
