/*
 * Collects a sureREC recorder's name, address, security mode, credentials and connection type,
 * validates them, and posts them to the recorder through a shared NXRSettingsManager on a
 * thread-pool thread. The manager answers through two events. The settings event copies the
 * recorder's limits and capabilities into the new NXR and, if live streaming is supported, starts
 * a second request for the recording files. The recording event stores the returned camera list
 * and sets DialogResult to OK. To edit, callers use SetNXRList and SetNXR before showing the form,
 * SetUpdateMode to resubmit saved values, and GetNXR and GetSiteObjList to read the results.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using MelveTix;
using CommonClass;
using System.ComponentModel;
using InputChecking;
using LangTranslationLib;
using CalroZa;
using GarraRex.Objects;

namespace VV
{
    public partial class NXRDetailFrom : Form
    {
        private const int WAIT_TIME_OUT_IN_SECOND = 30;
        private string m_url = string.Empty;
        /// <summary>
        /// GetPortFromUrl returns this port when the typed address has no explicit port, is a
        /// SureLink address, or cannot be parsed.
        /// </summary>
        private int DEFAULT_PORT = 8010;
        private AutoResetEvent m_autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// These start as defaults. SetNXR replaces them from the edited recorder and the
        /// connection settings dialog replaces them on OK. addBTN_Click copies them into m_newNXR
        /// on each submit.
        /// </summary>
        public NXR.ThroughputList m_lanThroughput = NXR.ThroughputList._100Mbps;
        public NXR.ThroughputList m_broadbandThroughput = NXR.ThroughputList._40Mbps;
        public NXR.ThroughputList m_narrowbandThroughput = NXR.ThroughputList._1Mbps;
        /// <summary>
        /// Null in add mode and set by SetNXR in edit mode. addBTN_Click chooses its branch on
        /// this, and CheckUserInput uses its ID to let an edited entry keep its own name.
        /// </summary>
        private NXR m_originalNXR;
        /// <summary>
        /// Built on each submit and filled further by the settings event. GetNXR returns it and
        /// GetSiteObjList reads its address and credentials.
        /// </summary>
        private NXR m_newNXR;
        /// <summary>
        /// Set only by SetUpdateMode. It keeps the inputs disabled in EnableGUI and turns a failed
        /// login into DialogResult.Cancel.
        /// </summary>
        private bool m_isUpdateMode;
        /// <summary>
        /// Existing recorders, used for the duplicate-name check. While this is null the check is
        /// skipped.
        /// </summary>
        private NXR[] m_nxrList;

        private NXRSettingsManager m_nxrSettingManager;
        /// <summary>
        /// Stays null until the recording event arrives, so GetSiteObjList returns an empty list
        /// before then.
        /// </summary>
        private List<NXRSiteRecordingInfo> m_nxrSiteRecordingInfoList;
        /// <summary>
        /// True while a post to the manager is outstanding, so Cancel knows to abort the HTTP
        /// request. Both event handlers clear it first.
        /// </summary>
        private bool m_isRequestingNXRSettingsManager;

        /// <summary>
        /// The manager is shared, so these subscriptions are removed again in
        /// NXRDetailFrom_FormClosing. Selecting index 0 picks "16" cameras and the "LAN"
        /// connection, and the max-camera row stays hidden until an existing recorder is loaded.
        /// </summary>
        public NXRDetailFrom(NXRSettingsManager nXRSettingsManager)
        {
            InitializeComponent();
            m_nxrSettingManager = nXRSettingsManager;
            m_nxrSettingManager.OnPostSettingFileReceivedEvent += new NXRSettingsManager.PostSettingFileReceivedEvent(nxrSettingManager_OnPostSettingFileReceivedEvent);
            m_nxrSettingManager.OnPostRecordingFileReceivedEvent += new NXRSettingsManager.PostRecordingFileReceivedEvent(nxrSettingManager_OnPostRecordingFileReceivedEvent);
            this.Text = LangTranslator.Translate("Add a sureREC");
            maxCamComboBox.Enabled = false;
            maxCamComboBox.SelectedIndex = 0;
            comboBoxConnection.SelectedIndex = 0;
            maxCamLbl.Visible = false;
            maxCamComboBox.Visible = false;
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);

            // Basic is checked by default, so this disables and clears the username box.
            UpdateGUI();
        }

        private void nxrSettingManager_OnPostSettingFileReceivedEvent(NXRSettingObj nXRSettingObj, LoginResultObj loginResultObj)
        {
            m_isRequestingNXRSettingsManager = false;
            AsyncLogWriter.logMessage(this, "OnPostSettingFileReceivedEvent");
            // On success, the values the recorder reports overwrite what was typed, except the
            // password, which is taken from the text box again.
            if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success)
            {
                AsyncLogWriter.logMessage(this, "isAuthorizedLogin = true");
                m_newNXR.MXFrameRateLimit = nXRSettingObj.MXFrameRateLimit;
                m_newNXR.NXFrameRateLimit = nXRSettingObj.NXFrameRateLimit;
                m_newNXR.HDFrameRateRatio = nXRSettingObj.HDFrameRateRatio;
                m_newNXR.FullFrameRateRatio = nXRSettingObj.FullFrameRateRatio;
                m_newNXR.QuadFrameRateRatio = nXRSettingObj.QuadFrameRateRatio;
                m_newNXR.TotalFrameRateLimit = nXRSettingObj.TotalFrameRateLimit;
                m_newNXR.password = passwordTXT.Text;
                m_newNXR.maxCamera = nXRSettingObj.MaxCamera;
                m_newNXR.isSupportLiveStream = nXRSettingObj.IsSupportLiveStream;

                AsyncLogWriter.logMessage(this, "IsSupportLiveStream = " + nXRSettingObj.IsSupportLiveStream.ToString());

                // Recorders that support live streaming need a second round trip for their camera
                // list. The flag is raised again so Cancel can still abort it.
                if (nXRSettingObj.IsSupportLiveStream)
                {
                    AsyncLogWriter.logMessage(this, "Start getting nxr camera info fileurl = " + m_newNXR.IP);
                    m_isRequestingNXRSettingsManager = true;
                    m_nxrSettingManager._processingType = NXRSettingsManager.ProcessingTypes.None;
                    m_nxrSettingManager.PostNXRRecordingFiles(m_newNXR);
                }
                else
                {
                    // Closing without the recording files leaves m_nxrSiteRecordingInfoList null,
                    // so GetSiteObjList yields no sites.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                AsyncLogWriter.logMessage(this, "isAuthorizedLogin = false");
                // Only these three failure types show a message. Any other failure just re-enables
                // the form silently.
                if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.WrongSecurityMode)
                {
                    MessageBox.Show(LangTranslator.Translate("Please use the correct security mode for the sureREC to login."), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.WrongUsernamePassword)
                {
                    MessageBox.Show(LangTranslator.Translate("Please use the correct admin/user password for the sureREC to login."), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.CannotConnect)
                {
                    MessageBox.Show(LangTranslator.Translate("Cannot connect to the sureREC.") + "\r\n" + LangTranslator.Translate("You can check:") + "\r\n" + LangTranslator.Translate("1. The IP and Port of the sureREC.") + "\r\n" + LangTranslator.Translate("2. Is sureREC running.") + "\r\n" + LangTranslator.Translate("3. Connection to the sureREC is accessible. (Firewall and the network settings)"), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                // Re-enables the inputs for another try, unless update mode keeps them disabled.
                EnableGUI(true);
                lblLoading.Visible = false;
                // In update mode the inputs cannot be edited, so a failed login ends the dialog
                // instead of waiting.
                if (m_isUpdateMode)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Stores the camera list for GetSiteObjList and closes with OK.
        /// </summary>
        private void nxrSettingManager_OnPostRecordingFileReceivedEvent(List<NXRSiteRecordingInfo> nXRSiteRecordingInfoList)
        {
            m_isRequestingNXRSettingsManager = false;
            AsyncLogWriter.logMessage(this, "OnPostRecordingFileReceivedEvent");
            AsyncLogWriter.logMessage(this, "Number of camera in camera info file : " + nXRSiteRecordingInfoList.Count);
            this.m_nxrSiteRecordingInfoList = nXRSiteRecordingInfoList;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs on a thread-pool thread. The argument array must be [NXR, manager] in that order,
        /// matching the arrays queued by addBTN_Click.
        /// </summary>
        static void ThreadProc(Object stateInfo)
        {
            object[] args = (object[])stateInfo;
            NXR nxr = (NXR)args[0];
            NXRSettingsManager nxrSettingManager = (NXRSettingsManager)args[1];
            nxrSettingManager.PostNXRSettingsFiles(nxr);
        }

        /// <summary>
        /// Builds m_newNXR from the inputs and posts it asynchronously. The outcome arrives through
        /// the two manager events, not through a return value.
        /// </summary>
        private void addBTN_Click(object sender, EventArgs e)
        {
            if (CheckUserInput())
            {
                // Inputs stay disabled and "Processing..." stays visible until the settings event
                // either fails or the dialog closes.
                EnableGUI(false);
                lblLoading.Visible = true;

                if (m_originalNXR == null)
                {
                    // A new recorder always starts with 32 cameras. The recorder's reported
                    // MaxCamera replaces this on a successful login.
                    m_newNXR = new NXR();
                    m_newNXR.IP = GetIPFromUrl(ipTXT.Text);
                    m_newNXR.name = nameTXT.Text;
                    m_newNXR.port = GetPortFromUrl(ipTXT.Text);
                    m_newNXR.maxCamera = Convert.ToInt32(32);
                    m_newNXR.isAdvancedSecurityMode = radioButtonAdvanced.Checked;
                    m_newNXR.username = textBoxUsername.Text;
                    m_newNXR.password = passwordTXT.Text;
                    // The combo items are LAN, Broadband and Narrowband in that order. Their index
                    // (0, 1, 2) is cast directly to the enum value.
                    m_newNXR.throughputType = (NXR.ThroughputType)comboBoxConnection.SelectedIndex;
                    m_newNXR.lanThroughput = m_lanThroughput;
                    m_newNXR.broadbandThroughput = m_broadbandThroughput;
                    m_newNXR.narrowbandThroughput = m_narrowbandThroughput;

                    //Post data to NXR
                    m_isRequestingNXRSettingsManager = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadProc), new object[] { m_newNXR, m_nxrSettingManager });
                }
                else
                {
                    // Cloning keeps any fields of the original that this form does not edit. The
                    // maximum camera count is read from the combo box text.
                    m_newNXR = (NXR)m_originalNXR.Clone();
                    m_newNXR.IP = GetIPFromUrl(ipTXT.Text);
                    m_newNXR.name = nameTXT.Text;
                    m_newNXR.port = GetPortFromUrl(ipTXT.Text);
                    m_newNXR.maxCamera = Convert.ToInt32(maxCamComboBox.Text);
                    m_newNXR.isAdvancedSecurityMode = radioButtonAdvanced.Checked;
                    m_newNXR.username = textBoxUsername.Text;
                    m_newNXR.password = passwordTXT.Text;
                    m_newNXR.throughputType = (NXR.ThroughputType)comboBoxConnection.SelectedIndex;
                    m_newNXR.lanThroughput = m_lanThroughput;
                    m_newNXR.broadbandThroughput = m_broadbandThroughput;
                    m_newNXR.narrowbandThroughput = m_narrowbandThroughput;

                    //Post data to NXR
                    m_isRequestingNXRSettingsManager = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadProc), new object[] { m_newNXR, m_nxrSettingManager });
                }
            }
        }

        /// <summary>
        /// Call before showing the form to edit an existing recorder. The address box shows
        /// "host:port", or only the host for SureLink addresses.
        /// </summary>
        public void SetNXR(NXR nxr)
        {
            this.Text = LangTranslator.Translate("Edit sureREC:") + " "  + nxr.name;
            m_originalNXR = nxr;
            nameTXT.Text = nxr.name;
            radioButtonAdvanced.Checked = nxr.isAdvancedSecurityMode;
            radioButtonBasic.Checked = !nxr.isAdvancedSecurityMode;
            textBoxUsername.Text = nxr.username;
            passwordTXT.Text = nxr.password;
            ipTXT.Text = ShowUrlToTextBox(nxr.IP, nxr.port.ToString());
            m_lanThroughput = nxr.lanThroughput;
            m_broadbandThroughput = nxr.broadbandThroughput;
            m_narrowbandThroughput = nxr.narrowbandThroughput;

            // A stored throughput type beyond the three combo items falls back to LAN instead of
            // throwing on SelectedIndex.
            if (comboBoxConnection.Items.Count > Convert.ToInt32(nxr.throughputType))
            {
                comboBoxConnection.SelectedIndex = Convert.ToInt32(nxr.throughputType);
            }
            else
            {
                comboBoxConnection.SelectedIndex = (int)NXR.ThroughputType.LAN;
            }

            // The combo box is a drop-down list, so setting Text selects the matching item if one
            // exists, such as "32". It is shown but stays read-only.
            maxCamComboBox.Text = nxr.maxCamera.ToString();
            maxCamComboBox.Enabled = false;
            maxCamLbl.Visible = true;
            maxCamComboBox.Visible = true;
            UpdateGUI();
        }

        public NXR GetNXR()
        {
            return m_newNXR;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. That failure sets an error icon on
        /// the field, focuses it, and returns false, so only one error shows at a time. The
        /// username is required only in Advanced mode.
        /// </summary>
        private bool CheckUserInput()
        {
            Regex numRegex = new Regex("^[0-9]+$", RegexOptions.None);
            this.errorProvider.Clear();
            if (nameTXT.Text == String.Empty)
            {
                this.errorProvider.SetError(nameTXT, LangTranslator.Translate("Cannot be empty"));
                nameTXT.Focus();
                return false;
            }
            if (!InputCheck.IsValidString(nameTXT.Text))
            {
                this.errorProvider.SetError(nameTXT, LangTranslator.Translate("Cannot contain character ' and ="));
                nameTXT.Focus();
                return false;
            }
            if (ipTXT.Text == String.Empty)
            {
                this.errorProvider.SetError(ipTXT, LangTranslator.Translate("Cannot be empty"));
                ipTXT.Focus();
                return false;
            }
            if (radioButtonAdvanced.Checked && textBoxUsername.Text == String.Empty)
            {
                this.errorProvider.SetError(textBoxUsername, LangTranslator.Translate("Cannot be empty"));
                textBoxUsername.Focus();
                return false;
            }
            if (passwordTXT.Text == String.Empty)
            {
                this.errorProvider.SetError(passwordTXT, LangTranslator.Translate("Cannot be empty"));
                passwordTXT.Focus();
                return false;
            }
            // The port is extracted the same way it will be saved, so this validates the value
            // that ends up in the NXR.
            if (!InputCheck.IsValidPort(GetPortFromUrl(ipTXT.Text).ToString()))
            {
                this.errorProvider.SetError(ipTXT, LangTranslator.Translate("Invalid port number"));
                ipTXT.Focus();
                return false;
            }
            // Name comparison is case-sensitive. A match is allowed only when it is the recorder
            // being edited, that is, when it has the same ID as m_originalNXR.
            if (m_nxrList != null)
            {
                foreach (var nxr in m_nxrList)
                {
                    if (nxr.name.Equals(nameTXT.Text))
                    {
                        if (m_originalNXR == null || m_originalNXR.ID != nxr.ID)
                        {
                            this.errorProvider.SetError(nameTXT, LangTranslator.Translate("Name exist"));
                            nameTXT.Focus();
                            MessageBox.Show(LangTranslator.Translate("Name exist!"), LangTranslator.Translate("Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// A pending post is aborted first so its events do not act on a closed form. Any exception
        /// is only logged.
        /// </summary>
        private void cancelBTN_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_isRequestingNXRSettingsManager)
                {
                    m_nxrSettingManager.AbortHttpRequest();
                }
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void SetNXRList(NXR[] list)
        {
            m_nxrList = list;
        }

        /// <summary>
        /// SetNXR must be called before this, because the original name is read here. With a
        /// non-empty list, this immediately resubmits the stored values through addBTN_Click, with
        /// the inputs locked.
        /// </summary>
        public void SetUpdateMode()
        {
            if (m_nxrList != null && m_nxrList.Length >= 1)
            {
                m_isUpdateMode = true;
                this.Text = "sureREC: " + m_originalNXR.name;
                maxCamLbl.Visible = true;
                maxCamComboBox.Visible = true;
                addBTN_Click(this, null);
            }
        }

        /// <summary>
        /// Does nothing when called from a non-UI thread. Update mode forces every input to
        /// disabled. When enabling, UpdateGUI reapplies the rule that Basic mode has no username.
        /// </summary>
        private void EnableGUI(bool enable)
        {
            if (!this.InvokeRequired)
            {
                if (m_isUpdateMode)
                {
                    enable = false;
                }
                nameTXT.Enabled = enable;
                ipTXT.Enabled = enable;
                textBoxUsername.Enabled = enable;
                radioButtonAdvanced.Enabled = enable;
                radioButtonBasic.Enabled = enable;
                passwordTXT.Enabled = enable;
                addBTN.Enabled = enable;
                
                textBoxUsername.Enabled = enable;
                comboBoxConnection.Enabled = enable;
                radioButtonAdvanced.Enabled = enable;
                radioButtonBasic.Enabled = enable;

                if (enable)
                {
                    UpdateGUI();
                }
            }
        }

        private void NXRDetailFrom_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares the target
        /// and the method. Without this, the shared manager would keep calling into a closed form.
        /// </summary>
        private void NXRDetailFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_nxrSettingManager.OnPostSettingFileReceivedEvent -= new NXRSettingsManager.PostSettingFileReceivedEvent(nxrSettingManager_OnPostSettingFileReceivedEvent);
            m_nxrSettingManager.OnPostRecordingFileReceivedEvent -= new NXRSettingsManager.PostRecordingFileReceivedEvent(nxrSettingManager_OnPostRecordingFileReceivedEvent);
            m_autoResetEvent.Set();
        }

        /// <summary>
        /// Swaps in a greyed icon so the image button looks disabled.
        /// </summary>
        private void addBTN_EnabledChanged(object sender, EventArgs e)
        {
            if (this.addBTN.Enabled)
            {
                addBTN.BackgroundImage = global::VV.Properties.Resources._1245751205_ok;
            }
            else
            {
                addBTN.BackgroundImage = global::VV.Properties.Resources._1245751205_ok_disable;
            }
        }

        /// <summary>
        /// The chosen throughputs are kept only when the dialog returns OK. They reach the NXR on
        /// the next submit.
        /// </summary>
        private void buttonSetConnectionStream_Click(object sender, EventArgs e)
        {
            using (sureRECConnectionSettingForm connectionSettingForm = new sureRECConnectionSettingForm(this.m_lanThroughput, this.m_broadbandThroughput, this.m_narrowbandThroughput))
            {
                connectionSettingForm.StartPosition = FormStartPosition.CenterParent;
                if (connectionSettingForm.ShowDialog() == DialogResult.OK)
                {
                    this.m_lanThroughput = connectionSettingForm.LanThroughPut;
                    this.m_broadbandThroughput = connectionSettingForm.BroadBandThroughPut;
                    this.m_narrowbandThroughput = connectionSettingForm.NarrowbandThroughPut;
                }
            }
        }

        public List<SiteObj> GetSiteObjList()
        {
            if (this.m_nxrSiteRecordingInfoList != null)
            {
                AsyncLogWriter.logMessage(this, "nXRSiteRecordingInfoList count " + m_nxrSiteRecordingInfoList.Count);
                List<SiteObj> objList = new List<SiteObj>();
                for (int i = 0; i < m_nxrSiteRecordingInfoList.Count; i++)
                {
                    AsyncLogWriter.logMessage(this, "Create site obj from nxr camera info SN: " + m_nxrSiteRecordingInfoList[i].NXRSerialNum);
                    SiteObj newSiteObj = new SiteObj();
                    newSiteObj.Name = m_nxrSiteRecordingInfoList[i].DisplayName;
                    newSiteObj.Phone = m_newNXR.IP + ":" + m_newNXR.port;
                    newSiteObj.Serial_Num = m_nxrSiteRecordingInfoList[i].NXRSerialNum;
                    newSiteObj.userName = m_newNXR.username;
                    newSiteObj.Password = m_newNXR.password;
                    newSiteObj.siteType = SiteType.sureREC;
                    if (radioButtonBasic.Checked)
                    {
                        newSiteObj.Security_mode = (int)SiteManagementCtrl.GarraRexCamSecurityMode.Basic;
                    }
                    else
                    {
                        newSiteObj.Security_mode = (int)SiteManagementCtrl.GarraRexCamSecurityMode.Advance;
                    }
                    newSiteObj.CustomerID = m_newNXR.ID;
                    newSiteObj.Dev_Type = ((int)m_newNXR.throughputType).ToString();
                    objList.Add(newSiteObj);
                }
                return objList;
            }
            else
            {
                return new List<SiteObj>();
            }
        }

        /// <summary>
        /// Acts only while the radio buttons are enabled, so it leaves the username untouched while
        /// the form is locked. Basic disables and clears the username, and Advanced enables it.
        /// </summary>
        private void UpdateGUI()
        {
            if (this.radioButtonBasic.Enabled)
            {
                if (radioButtonBasic.Checked)
                {
                    textBoxUsername.Enabled = false;
                    textBoxUsername.Text = String.Empty;
                }
                else
                {
                    textBoxUsername.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler.
        /// </summary>
        private void radioButtonBasic_Click(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        private int GetPortFromUrl(string ipAndPort)
        {
            try
            {
                if (!ipAndPort.Contains("http://"))
                {
                    ipAndPort = "http://" + ipAndPort;
                }

                Uri url = new Uri(ipAndPort);

                if (!CalroZa.EnvironmentManager.IsSureLinkAddr(url.Host))
                {
                    if (!url.IsDefaultPort || ipAndPort.Contains(":80"))
                        return url.Port;
                    else
                    {
                        return DEFAULT_PORT;
                    }
                }
                else
                {
                    return DEFAULT_PORT;
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return DEFAULT_PORT;
            }
        }

        private string GetIPFromUrl(string ipAndPort)
        {
            try
            {
                if (!ipAndPort.Contains("http://"))
                {
                    ipAndPort = "http://" + ipAndPort;
                }

                Uri url = new Uri(ipAndPort);
                return url.Host;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return ipAndPort;
            }
        }

        /// <summary>
        /// The reverse of GetPortFromUrl: SureLink addresses are shown without a port, because any
        /// port typed for them is replaced by the default anyway.
        /// </summary>
        private string ShowUrlToTextBox(string ip, string port)
        {
            if (CalroZa.EnvironmentManager.IsSureLinkAddr(ip))
            {
                return ip;
            }
            return ip + ":" + port;
        }
    }
}
