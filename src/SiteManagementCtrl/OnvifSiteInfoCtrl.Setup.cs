/*
 * Drives the setup of an ONVIF site editor control: it fills the site form, connects to a device
 * and picks video configurations for two profiles. The InitOnvifSiteInfoCtrl overloads store the
 * device client, site list and registry path, then load IP history and auto-complete sources and
 * reset the form to Disconnected. Two of them go on to copy an existing site into the form and
 * call ConnectSite. GUIChangeGUIByConnectStatus is the single place that enables or disables
 * controls for each connection status and raises the status-changed event. A BackgroundWorker
 * steps through every video configuration one blocking request at a time, auto-selects a pair, and
 * hands the result back to the UI through ProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarraRex.Objects;
using CommonClass;
using TalneRo;
using LangTranslationLib;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using MelveTix;
using CalroZa;


namespace SiteManagementCtrl
{
    public partial class OnvifSiteInfoCtrl : UserControl
    {
        #region Event

        /// <summary>
        /// Raised by code that finishes an edit; handlers are kept in the m_onvifEditFinishedEvent
        /// backing field through the custom accessors below.
        /// </summary>
        public delegate void OnvifEditFinishedEvent();
        public event OnvifEditFinishedEvent OnOnvifEditFinishedEvent
        {
            add { m_onvifEditFinishedEvent += value; }
            remove { m_onvifEditFinishedEvent -= value; }
        }
        /// <summary>
        /// Subscribers receive every status passed to ChangeOnvifEditSiteStatus, which
        /// GUIChangeGUIByConnectStatus calls for the five statuses it handles.
        /// </summary>
        public delegate void OnvifStatusChangedEvent(OnvifSiteInfoCtrl.OnvifSiteConnectStatus status);
        public event OnvifStatusChangedEvent OnOnvifStatusChangedEvent
        {
            add { m_onvifStatusChangedEvent += value; }
            remove { m_onvifStatusChangedEvent -= value; }
        }
        public delegate void OnvifGroupChangedEvent();
        public event OnvifGroupChangedEvent OnOnvifGroupChangedEvent
        {
            add { m_onvifGroupChangedEvent += value; }
            remove { m_onvifGroupChangedEvent -= value; }
        }

        /// <summary>
        /// GUIUpdateOnvifSiteInfoByOnvifSiteItem overwrites this value with the loaded site's
        /// customer ID, so a value set before an Init overload that loads a site is lost.
        /// </summary>
        public int CustomerID
        {
            get { return m_customerID; }
            set { m_customerID = value; }
        }

        #endregion


        #region Members

        /// <summary>
        /// Starts as Disconnected so that the first ConnectSite call skips its reset branch and
        /// keeps the fields just filled from a loaded site.
        /// </summary>
        OnvifSiteInfoCtrl.OnvifSiteConnectStatus m_connectStatus = OnvifSiteInfoCtrl.OnvifSiteConnectStatus.Disconnected;
        DeviceInfo m_deviceinfo = new DeviceInfo();
        /// <summary>
        /// Video configuration names that m_bwVideoConfig_DoWork iterates; each name triggers one
        /// detail request and one protocol-support request.
        /// </summary>
        List<string> m_videoConfig = new List<string>();
        VideoConfigurationStreamCodecObj m_onvifVideoConfigurationStreamCodecObj = new VideoConfigurationStreamCodecObj();
        OnvifVideoConfigurationDetailObj m_onvifVideoConfigurationDetailObj = new OnvifVideoConfigurationDetailObj();
        OnvifVideoConfigurationRangeDetailsObj m_onvifVideoConfigurationRangeDetailsObj = new OnvifVideoConfigurationRangeDetailsObj();
        string m_selectedCodec = string.Empty;
        string m_selectedProfile = string.Empty;
        string m_selectedStream = string.Empty;
        string m_selectedVideoConfiguration = string.Empty;
        string m_selectedResolution = "";
        string m_selectedCodec2 = string.Empty;
        string m_selectedProfile2 = string.Empty;
        string m_selectedStream2 = string.Empty;
        string m_selectedVideoConfiguration2 = string.Empty;
        string m_selectedResolution2 = "";
        string m_identifier = string.Empty;
        /// <summary>
        /// Prefix for the device identifier, built as this text plus OnvifKeyword.SEPERATOR plus
        /// the phone/IP string.
        /// </summary>
        string IDENTITIFER = "Edit";
        string m_canConnectIP = string.Empty;
        string m_regPath = string.Empty;
        bool m_isAdminRight = true;
        string m_existingSiteID = string.Empty;
        SiteObj m_siteToConnect = new SiteObj();
        int m_customerID = 1;
        List<string> siteObjValueChangeList = new List<string>();
        /// <summary>
        /// Placeholder text shown in gray in the IP box; ConnectSite compares it exactly, while the
        /// release handler compares it with spaces removed.
        /// </summary>
        string IP_FORMAT = LangTranslator.Translate("Format: IP:Port or DDNS");
        List<bool> m_protocolSupportList = new List<bool>();
        List<bool> m_protocolSupportList2 = new List<bool>();
        /// <summary>
        /// Address the device is created for; ConnectSite sets it from the IP box and the release
        /// handler rewrites it with the ONVIF port added.
        /// </summary>
        string m_phone = "";
        BackgroundWorker m_bwVideoConfig = new BackgroundWorker();
        /// <summary>
        /// Created unsignalled; the worker resets it before each request and blocks on it until the
        /// request's reply signals it.
        /// </summary>
        AutoResetEvent m_videoConfigAutoResetEvent = new AutoResetEvent(false);
        List<OnvifVideoConfigurationDetailObj> m_onvifVideoConfigurationDetailObjList = new List<OnvifVideoConfigurationDetailObj>();
        /// <summary>
        /// Per-configuration protocol support flags, kept parallel to
        /// m_onvifVideoConfigurationDetailObjList for AutoSelectOnvifVerifySiteProfile.
        /// </summary>
        List<List<bool>> m_protocolSupportListList = new List<List<bool>>();
        SiteType m_siteType = SiteType.Onvif;
        bool m_isRequestingProfile1 = true;

        #endregion

        #region Functions

        /// <summary>
        /// Shows the IP placeholder in gray and hides the tab strip: fixed sizing with a 0 by 1
        /// item size and button appearance leaves no visible header, so pages can only be switched
        /// from code.
        /// </summary>
        public OnvifSiteInfoCtrl()
        {
            InitializeComponent();
            this.comBox_phone_ip.Text = IP_FORMAT;
            this.comBox_phone_ip.ForeColor = Color.Gray;

            //hide the tab header (no use as no selection possibility for user)
            tabControlMain.SizeMode = TabSizeMode.Fixed;
            tabControlMain.ItemSize = new Size(0, 1);
            tabControlMain.Appearance = TabAppearance.Buttons;

            //background worker for video config
            m_bwVideoConfig.WorkerReportsProgress = true;
            // WorkerReportsProgress must be true before ReportProgress is called in DoWork,
            // otherwise BackgroundWorker throws InvalidOperationException.
            m_bwVideoConfig.ProgressChanged += new ProgressChangedEventHandler(m_bwVideoConfig_ProgressChanged);
            m_bwVideoConfig.DoWork += new DoWorkEventHandler(m_bwVideoConfig_DoWork);
        }

        public void SetIsMQ(bool isMQ)
        {
            this.m_isMQ = isMQ;
        }

        /// <summary>
        /// Runs in the synchronization context that started the worker, so the UI controls can be
        /// updated safely here. Only progress 0 is handled, which DoWork reports once a profile
        /// pair has been auto-selected.
        /// </summary>
        private void m_bwVideoConfig_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0)
            {
                comboBoxVideoConfig.Text = m_selectedVideoConfiguration;
                comboBoxVideoConfig2.Text = m_selectedVideoConfiguration2;
                ddlVideoConfig.Text = m_selectedVideoConfiguration;
                ddlVideoConfig2.Text = m_selectedVideoConfiguration2;

                // Flags the follow-up handling to fetch all profiles, starting with profile 1,
                // before a detail request is sent for the chosen profile 1 configuration.
                m_isNeedToGetAllProfiles = true;
                m_isRequestingProfile1 = true;

                // Locks the profile panels and configuration boxes and shows the profile 1
                // progress bar while the detail request is pending.
                panelProfile1CMode.Enabled = false;
                panelProfile2CMode.Enabled = false;
                comboBoxVideoConfig.Enabled = false;
                comboBoxVideoConfig2.Enabled = false;
                progressBarProfile1.Visible = true;

                m_talneRo.GetVideoConfigDetail(m_identifier, m_selectedVideoConfiguration, radioButtonBasicOperationMode.Checked == true ? OnvifOperationModes.Basic : OnvifOperationModes.Advanced);
            }
        }

        /// <summary>
        /// Queries each configuration in m_videoConfig in turn. For each one it sends a Basic-mode
        /// detail request and then a protocol support request, and waits for each reply before
        /// sending the next. With three configurations that is six requests strictly in sequence.
        /// WaitOne has no timeout, so a reply that never signals the event blocks the worker
        /// forever.
        /// </summary>
        private void m_bwVideoConfig_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < m_videoConfig.Count; i++)
            {
                // Tells the reply handling that these replies are for the auto-select scan and not
                // for an edit the user is making.
                m_isUpdateVideoConfigGUI = true;
                // Reset before sending, so a signal left over from an earlier reply cannot release
                // the wait early.
                m_videoConfigAutoResetEvent.Reset();
                m_talneRo.GetVideoConfigDetail(m_identifier, m_videoConfig[i], OnvifOperationModes.Basic);
                m_videoConfigAutoResetEvent.WaitOne();

                m_videoConfigAutoResetEvent.Reset();
                m_talneRo.GetVideoBasicProtocolSupport(m_identifier, m_videoConfig[i]);
                m_videoConfigAutoResetEvent.WaitOne();
            }

            m_isUpdateVideoConfigGUI = false;

            List<string> selectedVideoConfigList = new List<string>();
            List<ConnectionModes> selectedConnectionModList = new List<ConnectionModes>();

            // Auto-selection runs only when at least one configuration detail was collected. On
            // success the first two chosen names become profile 1 and profile 2, so the method
            // must return at least two entries.
            if (m_onvifVideoConfigurationDetailObjList.Count > 0 && OnvifSiteItem.AutoSelectOnvifVerifySiteProfile(m_onvifVideoConfigurationDetailObjList, m_protocolSupportListList, ref selectedVideoConfigList, ref selectedConnectionModList))
            {
                this.m_selectedVideoConfiguration = selectedVideoConfigList[0];
                this.m_selectedVideoConfiguration2 = selectedVideoConfigList[1];

                // The chosen names are pushed to the UI from ProgressChanged rather than from
                // here, because this code runs on a worker thread.
                m_bwVideoConfig.ReportProgress(0);
            }
        }

        public void SetSlinkManager(SlinkManager slinkManager)
        {
            this.m_slinkManager = slinkManager;
        }

        /// <summary>
        /// Builds the auto-complete suggestions for the IP box and the site-name box from the phone
        /// and name of every site in m_siteObjList. m_siteObjList must already be assigned. Calling
        /// it again appends the entries again.
        /// </summary>
        private void LoadSettingsFromDBToAutoCompleteSource()
        {
            this.comBox_phone_ip.BeginUpdate();
            this.comBox_phone_ip.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.comBox_phone_ip.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.textBox_site_name.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.textBox_site_name.AutoCompleteMode = AutoCompleteMode.Suggest;

            string[] siteNames = new string[m_siteObjList.Count];
            string[] ips = new string[m_siteObjList.Count];

            for (int i = 0; i < m_siteObjList.Count; i++)
            {
                siteNames[i] = m_siteObjList[i].Name;
                ips[i] = m_siteObjList[i].Phone;
            }

            this.comBox_phone_ip.AutoCompleteCustomSource.AddRange(ips);
            this.textBox_site_name.AutoCompleteCustomSource.AddRange(siteNames);
            this.comBox_phone_ip.EndUpdate();
        }

        /// <summary>
        /// Sets up the control for a new site. It keeps an empty OnvifSiteItem and does not
        /// connect. m_editMode and m_regPath are assigned before LoadIPHistory because that method
        /// reads both.
        /// </summary>
        public void InitOnvifSiteInfoCtrl(TalneRo.TalneRo talneRo, Mode editMode, List<SiteObj> siteObjList, string regPath, bool isAdmin)
        {
            AsyncLogWriter.logMessage(this, "Init Onvif site info control, edit mode = " + editMode.ToString(), AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level2_Notifications);

            m_talneRo = talneRo;
            AddEventCallback();
            m_onvifSiteItem = new OnvifSiteItem();
            m_siteObjList = siteObjList;
            m_editMode = editMode;
            m_regPath = regPath;
            LoadIPHistory();
            this.LoadSettingsFromDBToAutoCompleteSource();

            // Status is reset to Disconnected here, which also clears the site detail fields.
            ChangeRegCodeToEmptyString();
            GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);

            // The admin flag is stored after the Disconnected reset, so that reset applies
            // whatever flag was held before.
            this.m_isAdminRight = isAdmin;

            //the main form may not invoke InitOnvifSiteInfoCtrl(), text is assigned in contructor with Visual studio.
            //translate text here
            this.Text = LangTranslator.Translate(this.Text);
            // Translation runs last so that it covers text set by the steps above.
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Sets up the control for an existing ONVIF site item. The form is reset first and filled
        /// afterwards, because the Disconnected reset blanks the name, address and remark fields.
        /// ConnectSite then starts the connection using the loaded IP.
        /// </summary>
        public void InitOnvifSiteInfoCtrl(TalneRo.TalneRo talneRo, OnvifSiteItem onvifSiteItem, Mode editMode, List<SiteObj> siteObjList, string regPath)
        {
            AsyncLogWriter.logMessage(this, "Init Onvif site info control, edit mode = " + editMode.ToString(), AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level2_Notifications);

            m_talneRo = talneRo;
            AddEventCallback();
            m_siteObjList = siteObjList;
            m_editMode = editMode;
            m_regPath = regPath;
            LoadIPHistory();
            this.LoadSettingsFromDBToAutoCompleteSource();

            ChangeRegCodeToEmptyString();
            GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
            m_onvifSiteItem = onvifSiteItem;
            this.GUIUpdateOnvifSiteInfoByOnvifSiteItem(onvifSiteItem);
            this.ConnectSite();

            //the main form may not invoke InitOnvifSiteInfoCtrl(), text is assigned in contructor with Visual studio.
            //translate text here
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Sets up the control from a plain SiteObj by wrapping it in a new OnvifSiteItem, then
        /// fills the form and connects the same way as the item overload.
        /// </summary>
        public void InitOnvifSiteInfoCtrl(TalneRo.TalneRo talneRo, SiteObj siteObj, Mode editMode, List<SiteObj> siteObjList, string regPath)
        {
            AsyncLogWriter.logMessage(this, "Init Onvif site info control, edit mode = " + editMode.ToString(), AsyncLogWriter.DebugFilterTypes.SiteManagement, AsyncLogWriter.DebugFilterLevels.Level2_Notifications);

            m_talneRo = talneRo;
            AddEventCallback();
            m_siteObjList = siteObjList;
            m_siteType = SiteType.Onvif;
            m_editMode = editMode;
            m_regPath = regPath;
            ChangeRegCodeToEmptyString();
            LoadIPHistory();
            this.LoadSettingsFromDBToAutoCompleteSource();
            GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
            m_onvifSiteItem = new OnvifSiteItem();
            m_onvifSiteItem.SiteObj = siteObj;
            this.GUIUpdateOnvifSiteInfoByOnvifSiteItem(m_onvifSiteItem);
            this.ConnectSite();

            //the main form may not invoke InitOnvifSiteInfoCtrl(), text is assigned in contructor with Visual studio.
            //translate text here
            this.Text = LangTranslator.Translate(this.Text);
            LangTranslator.TranslateAllControls(this.Controls);
        }


        /// <summary>
        /// Restarts the connection once a device release is reported. It adds the ONVIF port to
        /// m_phone and writes the result back to the IP box. When the text is neither empty nor the
        /// placeholder, it builds the identifier "Edit" + separator + phone, shows Connecting,
        /// drops any queued command for that identifier and creates the device with the typed user
        /// name and password.
        /// </summary>
        private void m_talneRo_OnReleaseDeviceEvent(string identifier)
        {
            m_identifier = string.Empty;

            //if device is released (either by previous Connect or other event), and still not successfully connect.
            comBox_phone_ip.Text = EnvironmentManager.AddingOnvifPortToIPAddress(m_phone, m_isMQ);
            comBox_phone_ip.ForeColor = Color.Black;
            m_phone = comBox_phone_ip.Text;
            // Spaces are removed from both sides before comparing, so a placeholder whose spacing
            // changed is still not treated as an address.
            if (m_phone != string.Empty && m_phone.Replace(" ", string.Empty) != IP_FORMAT.Replace(" ", string.Empty))
            {
                m_identifier = IDENTITIFER + OnvifKeyword.SEPERATOR + m_phone;
                this.GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Connecting);
                // Any pending command for the same identifier is removed first, so that stale
                // requests do not run against the new device.
                m_talneRo.RemoveCommand(m_identifier);
                m_talneRo.CreateDevice(m_identifier, this.textBoxUserName.Text, this.textBoxPassword.Text);
            }
        }

        /// <summary>
        /// Reads up to MAX_SITE_IP_HISTORY history values from the current user's registry under
        /// m_regPath. Empty and repeated values are skipped and the first-seen order is kept. For
        /// example, values "A", "", "A", "B" give the list "A", "B". Any exception is swallowed,
        /// and EndUpdate in finally makes sure the combo box resumes drawing.
        /// </summary>
        private void LoadIPHistory()
        {
            try
            {
                comBox_phone_ip.BeginUpdate();

                if (m_regPath != string.Empty)
                {
                    List<string> ipList = new List<string>();

                    // Load IP history(If registry changed and can't detect the item, create a new one)
                    for (int i = 0; i < MAX_SITE_IP_HISTORY; i++)
                    {
                        string ipKey = Global.IP_HISTORY_KEY + i.ToString();
#pragma warning disable 168, 219
                        // The key is opened with write access because history slots that are
                        // missing are created with an empty value, so later reads find every slot
                        // present.
                        using (RegistryKey hKey = Registry.CurrentUser.OpenSubKey(m_regPath, true))
                        {
                            if (hKey != null)
                            {
                                if (hKey.GetValue(ipKey) == null)
                                {
                                    hKey.SetValue(ipKey, string.Empty);
                                }
                                else
                                {
                                    String tempIP = hKey.GetValue(ipKey).ToString();
                                    if (tempIP != string.Empty && !ipList.Contains(tempIP))
                                    {
                                        ipList.Add(tempIP);
                                    }
                                }
                            }
                        }
#pragma warning restore 168, 219
                    }
                    if (ipList.Count > 0)
                    {
                        comBox_phone_ip.Items.AddRange(ipList.ToArray());
                        comBox_phone_ip.AutoCompleteCustomSource.AddRange(ipList.ToArray());

                        // Only outside edit mode, and only when the box is empty, is the first
                        // history entry filled in. It is selected so that typing replaces it.
                        if (m_editMode != OnvifSiteInfoCtrl.Mode.Edit && comBox_phone_ip.Text == string.Empty)
                        {
                            comBox_phone_ip.Text = ipList[0];
                            comBox_phone_ip.ForeColor = Color.Black;
                            comBox_phone_ip.SelectAll();
                        }
                    }
                }
            }
            catch
            {
                // Cannot Open Key Exception
            }
            finally
            {
                comBox_phone_ip.EndUpdate();
            }
        }

        /// <summary>
        /// Treats a registration code of "0" as no code: the current item and every site in
        /// m_siteObjList that holds "0" get an empty string. m_siteObjList must not be null.
        /// </summary>
        private void ChangeRegCodeToEmptyString()
        {
            if (m_onvifSiteItem != null && m_onvifSiteItem.SiteObj.Reg_code == "0")
            {
                m_onvifSiteItem.SiteObj.Reg_code = string.Empty;
            }

            for (int i = 0; i < m_siteObjList.Count; i++)
            {
                if (m_siteObjList[i].Reg_code == "0")
                {
                    m_siteObjList[i].Reg_code = string.Empty;
                }
            }
        }

        /// <summary>
        /// Copies a site into the form. A connection mode other than HTTP, TCP or UDP leaves the
        /// three radio buttons as they were, and any resolution mode other than Auto selects Fixed.
        /// </summary>
        private void GUIUpdateOnvifSiteInfoByOnvifSiteItem(OnvifSiteItem onvifSiteItem)
        {
            textBox_site_name.Text = onvifSiteItem.SiteObj.Name;
            comBox_phone_ip.Text = onvifSiteItem.SiteObj.Phone;
            comBox_phone_ip.ForeColor = Color.Black;

            textBoxUserName.Text = onvifSiteItem.SiteObj.userName;
            textBoxPassword.Text = onvifSiteItem.SiteObj.Password;

            //update the connection mode
            if (onvifSiteItem.SiteObj.OnvifConfig.ConnectionMode == ConnectionModes.HTTP)
            {
                rbtnTcp.Checked = false;
                rbtnHttp.Checked = true;
                rbnUdp.Checked = false;
            }
            else if (onvifSiteItem.SiteObj.OnvifConfig.ConnectionMode == ConnectionModes.TCP)
            {
                rbtnTcp.Checked = true;
                rbtnHttp.Checked = false;
                rbnUdp.Checked = false;
            }
            else if (onvifSiteItem.SiteObj.OnvifConfig.ConnectionMode == ConnectionModes.UDP)
            {
                rbtnTcp.Checked = false;
                rbtnHttp.Checked = false;
                rbnUdp.Checked = true;
            }

            //update the connection resolution
            if (onvifSiteItem.SiteObj.OnvifConfig.ResolutionMode == ResolutionModes.Auto)
            {
                radioButtonAuto.Checked = true;
                radioButtonFixed.Checked = false;
            }
            else
            {
                radioButtonAuto.Checked = false;
                radioButtonFixed.Checked = true;
            }

            // The fixed-setting check runs after both radio groups are set, because it depends on
            // the resolution and connection mode choices.
            CheckOnvifFixedSettingsForResolutionAndConnectionMode();

            //update the connection port
            numericUpDownConnectionPort.Value = onvifSiteItem.SiteObj.OnvifConfig.ConnectionPort;

            labelManufacturer.Text = onvifSiteItem.SiteObj.OnvifConfig.Manufacturer;
            labelModel.Text = onvifSiteItem.SiteObj.Model;
            labelSerialNo.Text = onvifSiteItem.SiteObj.Serial_Num;

            textBox_reference_code.Text = onvifSiteItem.SiteObj.Ref_Code;

            textBox_address_1.Text = onvifSiteItem.SiteObj.Address1;
            textBox_address_2.Text = onvifSiteItem.SiteObj.Address2;
            textBox_address_3.Text = onvifSiteItem.SiteObj.Address3;

            textBox_remarks.Text = onvifSiteItem.SiteObj.remarks;

            m_customerID = Convert.ToInt32(onvifSiteItem.SiteObj.CustomerID);
        }

        /// <summary>
        /// Stores the status first, so m_connectStatus is up to date before listeners are notified.
        /// Connected enables editing. Connecting, LoadingConfig and Saving lock the same set of
        /// controls and differ only in the status they report. Disconnected leaves the IP box,
        /// credentials, Connect button and operation mode panel usable. Any other value only
        /// records the status and applies the admin check.
        /// </summary>
        private void GUIChangeGUIByConnectStatus(OnvifSiteInfoCtrl.OnvifSiteConnectStatus connectStatus)
        {
            m_connectStatus = connectStatus;

            if (connectStatus == OnvifSiteConnectStatus.Connected)
            {
                comBox_phone_ip.Enabled = true;
                textBox_site_name.Enabled = true;

                // In basic operation mode the protocol radio buttons follow each profile's
                // supported protocols; in advanced mode all three protocols are enabled.
                if (this.radioButtonBasicOperationMode.Checked == true)
                {
                    this.UpdateGUIConnectionMode();
                    this.UpdateGUIConnectionMode2();
                }
                else
                {
                    rbtnHttp.Enabled = true;
                    rbtnTcp.Enabled = true;
                    rbnUdp.Enabled = true;
                }

                UpdateGUIBasedOnOperationMode();
                CheckOnvifFixedSettingsForResolutionAndConnectionMode();
                ddlVideoConfig.Enabled = true;

                textBox_address_1.Enabled = true;
                textBox_address_2.Enabled = true;
                textBox_address_3.Enabled = true;
                textBox_remarks.Enabled = true;
                textBox_reference_code.Enabled = true;
                buttonConnect.Enabled = true;

                textBoxUserName.Enabled = true;
                textBoxPassword.Enabled = true;

                // The port can be edited only for TCP or UDP; with HTTP it stays disabled.
                this.numericUpDownConnectionPort.Enabled = (rbtnTcp.Checked || rbnUdp.Checked) ? true : false;

                this.panelOperationMode.Enabled = true;
                this.panelVideoConfig.Enabled = true;

                btnOtherInfo.Enabled = true;

                ChangeOnvifEditSiteStatus(OnvifSiteConnectStatus.Connected);
            }
            else if (connectStatus == OnvifSiteConnectStatus.Connecting)
            {
                comBox_phone_ip.Enabled = false;
                textBox_site_name.Enabled = false;
                rbtnHttp.Enabled = false;
                rbtnTcp.Enabled = false;
                rbnUdp.Enabled = false;

                ddlVideoConfig.Enabled = false;
                panelVideoConfig.Enabled = false;

                btnOtherInfo.Enabled = false;

                textBox_address_1.Enabled = false;
                textBox_address_2.Enabled = false;
                textBox_address_3.Enabled = false;
                textBox_remarks.Enabled = false;
                textBox_reference_code.Enabled = false;
                buttonConnect.Enabled = false;

                textBoxUserName.Enabled = false;
                textBoxPassword.Enabled = false;

                this.numericUpDownConnectionPort.Enabled = false;

                this.panelOperationMode.Enabled = false;

                ChangeOnvifEditSiteStatus(OnvifSiteConnectStatus.Connecting);
            }
            else if (connectStatus == OnvifSiteConnectStatus.Disconnected)
            {
                comBox_phone_ip.Enabled = true;
                textBox_site_name.Enabled = false;
                rbtnHttp.Enabled = false;
                rbtnTcp.Enabled = false;
                rbnUdp.Enabled = false;

                ddlVideoConfig.Enabled = false;
                panelVideoConfig.Enabled = false;

                btnOtherInfo.Enabled = false;

                textBox_address_1.Enabled = false;
                textBox_address_2.Enabled = false;
                textBox_address_3.Enabled = false;
                textBox_remarks.Enabled = false;
                textBox_reference_code.Enabled = false;
                buttonConnect.Enabled = true;

                textBoxUserName.Enabled = true;
                textBoxPassword.Enabled = true;

                //clear background info, because if GUI disable, user cannot change it.
                this.textBox_site_name.Text = string.Empty;
                this.textBox_reference_code.Text = string.Empty;
                this.textBox_address_1.Text = string.Empty;
                this.textBox_address_2.Text = string.Empty;
                this.textBox_address_3.Text = string.Empty;
                this.textBox_remarks.Text = string.Empty;
                this.labelManufacturer.Text = string.Empty;
                this.labelModel.Text = string.Empty;
                this.labelSerialNo.Text = string.Empty;

                this.numericUpDownConnectionPort.Enabled = false;

                this.panelOperationMode.Enabled = true;

                ChangeOnvifEditSiteStatus(OnvifSiteConnectStatus.Disconnected);
            }
            else if (connectStatus == OnvifSiteConnectStatus.LoadingConfig)
            {
                comBox_phone_ip.Enabled = false;
                textBox_site_name.Enabled = false;
                rbtnHttp.Enabled = false;
                rbtnTcp.Enabled = false;
                rbnUdp.Enabled = false;

                ddlVideoConfig.Enabled = false;
                panelVideoConfig.Enabled = false;

                btnOtherInfo.Enabled = false;

                textBox_address_1.Enabled = false;
                textBox_address_2.Enabled = false;
                textBox_address_3.Enabled = false;
                textBox_remarks.Enabled = false;
                textBox_reference_code.Enabled = false;
                buttonConnect.Enabled = false;

                textBoxUserName.Enabled = false;
                textBoxPassword.Enabled = false;

                this.numericUpDownConnectionPort.Enabled = false;

                this.panelOperationMode.Enabled = false;

                ChangeOnvifEditSiteStatus(OnvifSiteConnectStatus.LoadingConfig);
            }
            else if (connectStatus == OnvifSiteConnectStatus.Saving)
            {
                comBox_phone_ip.Enabled = false;
                textBox_site_name.Enabled = false;
                rbtnHttp.Enabled = false;
                rbtnTcp.Enabled = false;
                rbnUdp.Enabled = false;

                ddlVideoConfig.Enabled = false;
                panelVideoConfig.Enabled = false;

                btnOtherInfo.Enabled = false;

                textBox_address_1.Enabled = false;
                textBox_address_2.Enabled = false;
                textBox_address_3.Enabled = false;
                textBox_remarks.Enabled = false;
                textBox_reference_code.Enabled = false;
                buttonConnect.Enabled = false;

                textBoxUserName.Enabled = false;
                textBoxPassword.Enabled = false;

                this.numericUpDownConnectionPort.Enabled = false;
                this.panelOperationMode.Enabled = false;

                ChangeOnvifEditSiteStatus(OnvifSiteConnectStatus.Saving);
            }

            // Applied after every branch and after the status event is raised, so a user without
            // admin rights never gets the site details, video or protocol settings unlocked,
            // whatever the status. Listeners see the new status before this lock is applied.
            if (!m_isAdminRight)
            {
                this.panelVideoConfig.Enabled = false;
                this.btnOtherInfo.Enabled = false;
                this.textBox_address_1.Enabled = false;
                this.textBox_address_2.Enabled = false;
                this.textBox_address_3.Enabled = false;
                this.textBox_remarks.Enabled = false;
                this.ddlVideoConfig.Enabled = false;
                this.textBox_site_name.Enabled = false;
                this.ddlVideoConfig.Enabled = false;
                this.rbtnHttp.Enabled = false;
                this.rbtnTcp.Enabled = false;
                this.rbnUdp.Enabled = false;
                this.panelvideoSettings.Enabled = false;
                this.textBox_reference_code.Enabled = false;
                this.numericUpDownConnectionPort.Enabled = false;
                this.panelOperationMode.Enabled = false;
            }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void ChangeOnvifEditSiteStatus(OnvifSiteInfoCtrl.OnvifSiteConnectStatus status)
        {
            if (m_onvifStatusChangedEvent != null)
            {
                m_onvifStatusChangedEvent(status);
            }
        }

        /// <summary>
        /// Starts a connection from the text in the IP box. If the status is not Disconnected, the
        /// form is first reset, which blanks the name, address and remark fields. Empty text, or
        /// text exactly equal to the placeholder, stops here. A non-IP text that is a SureLink
        /// address is resolved asynchronously and finished in onSlinkResolveDone. Any other text is
        /// stored in m_phone and the current device is released.
        /// </summary>
        public void ConnectSite()
        {
            this.errorProvider.Clear();
            this.errorProviderCheckName.Clear();

            if (m_connectStatus != OnvifSiteConnectStatus.Disconnected)
            {
                GUIChangeGUIByConnectStatus(OnvifSiteConnectStatus.Disconnected);
            }

            if (this.comBox_phone_ip.Text.Equals("") || this.comBox_phone_ip.Text.Equals(this.IP_FORMAT))
            {
                return;
            }

            // A valid IP is never sent to the resolver, even if it would also pass the SureLink
            // address check.
            if (!EnvironmentManager.IsValidIP(this.comBox_phone_ip.Text) && EnvironmentManager.IsSureLinkAddr(this.comBox_phone_ip.Text))
            {
                // this is sure link address
                m_phone = this.comBox_phone_ip.Text;
                m_slinkManager.resolve(this.comBox_phone_ip.Text,
                    new CommonClass.OnSlinkResolveDone(this.onSlinkResolveDone));
                return;
            }

            m_phone = this.comBox_phone_ip.Text;

            ReleaseDevice();
        }

        #endregion
    }
}
