/*
 * Runs a two-phase login dialog over an info client that connects to a local database file. On
 * load it hides the login fields and connects as a system user. The connect event then triggers a
 * special login, and that login's event requests system settings. The settings decide whether the
 * dialog closes at once, shows the username and password fields, or reconnects and logs in
 * automatically as a stored user ID. A manual or timer-driven login reconnects with
 * m_isSystemLogin cleared, so the same connect and login events then carry out and finish the user
 * login. Failures are passed to disconnectHandle, which restores the UI, shows the error and may
 * restart the redial timer.
 */
using System;
using System.Windows.Forms;
using MelveTix;
using Encryption = CommonClass.Encryption;

namespace VV
{
    public partial class UserLoginForm : Form
    {
        /// <summary>
        /// Shared client whose connect, login, error and settings events drive every step of the
        /// login; handlers are attached in UserLoginForm_Load and detached in
        /// UserLoginForm_FormClosing, which also sets this to null.
        /// </summary>
        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Static, so the last error text is shared by all instances of the form; disconnectHandle
        /// copies it into the status label.
        /// </summary>
        private static string m_errorMsg = string.Empty; 

        /// <summary>
        /// Folder under the common documents path ending in a separator, so a file name can be
        /// appended directly; the constructor creates it if it is missing.
        /// </summary>
        private string TEMP_FILE_PATH =
            EnvironmentManager.GetCommonDocumentsPath() + System.IO.Path.DirectorySeparatorChar + "sureSIGHTVV" + System.IO.Path.DirectorySeparatorChar;

        public delegate void ShowDebugEvent(object sender);
        public event ShowDebugEvent OnShowDebugEvent;

        private string m_databasePath; 

        /// <summary>
        /// Sized to ISSettingForm.MAX_NUM_OF_IS_IP; SaveSettings writes only indexes 0 and 1, so it
        /// relies on that constant being at least 2.
        /// </summary>
        public string[] m_ISIP = new string[ISSettingForm.MAX_NUM_OF_IS_IP];
        public string[] m_ISPort = new string[ISSettingForm.MAX_NUM_OF_IS_IP];

        /// <summary>
        /// Mirrors the combo box's SelectedIndex (-1 when nothing is selected) and is persisted as
        /// ISlastIndex.
        /// </summary>
        private int m_currentConnectingISIndex;

        /// <summary>
        /// Stays "NO_USER" and "0" until a login succeeds; the no-user-account path sets both to
        /// "1".
        /// </summary>
        private string m_userID = "NO_USER";
        public string UserID
        {
            get { return m_userID; }
        }

        private string m_groupID = "0";
        public string GroupID
        {
            get { return m_groupID; }
        }

        /// <summary>
        /// Write-only: setting it reshapes the form through ChangeUIToLocalPCVersion, and nothing
        /// stores the value.
        /// </summary>
        public bool LocalPCVersion
        {
            set { ChangeUIToLocalPCVersion(value); }
        }

        private string m_lastLoginUserName = "administrator";
        public string LastLoginUserName
        {
            get { return m_lastLoginUserName; }
            set { m_lastLoginUserName = value; }
        }

        private string m_lastLoginPwd;
        public string LastLoginPwd
        {
            get { return m_lastLoginPwd; }
            set { m_lastLoginPwd = value; }
        }

        VideoAnalytics.VideoAnalyticsManager m_videoAnalyticsManager;

        /// <summary>
        /// Created lazily in SetLastLoginedPassword; every use checks it for null first.
        /// </summary>
        System.Windows.Forms.Timer m_redialTimer;
        /// <summary>
        /// True while a remembered password should be retried automatically; the login button
        /// clears it so a manual attempt does not restart the timer after a failure.
        /// </summary>
        bool m_isRedial;
        /// <summary>
        /// Guards each assignment of the status label's Image.
        /// </summary>
        private readonly object m_lockImage = new object();
        /// <summary>
        /// Phase flag: true while connected as the system user to read settings, false for the real
        /// user login; the connect and login handlers branch on it.
        /// </summary>
        bool m_isSystemLogin = true;
        private bool m_isNoUserAccount;
        /// <summary>
        /// Zero means no auto-login user; otherwise it is the ID sent by AutoUserLogin.
        /// </summary>
        private int m_autoLoginUseId;
        bool m_isNeedToAutoLogin = true;

        public UserLoginForm(IC.VVInfoClient ic, string codePageSelected,
            VideoAnalytics.VideoAnalyticsManager videoAnalyticsManager)
        {
            InitializeComponent();

            // The database file path below is built inside this folder, so it has to exist before
            // any connect.
            if (!System.IO.Directory.Exists(TEMP_FILE_PATH))
            {
                System.IO.Directory.CreateDirectory(TEMP_FILE_PATH);
            }
            m_databasePath = TEMP_FILE_PATH + "VMS.sdf";

            m_ic = ic;

            // The window title gets the sub-name, version and translated F1 hint, then the whole
            // string is passed through the translator once more.
            this.Text = "sureSIGHT " + Global.SOFTWARE_SUB_NAME + " - " + Global.SOFTWARE_VERSION + " (" + LangTranslationLib.LangTranslator.Translate("Press F1 for help") + ")";
            this.welcomeInfoLbl.Text = LangTranslationLib.LangTranslator.Translate("Login to ") + "sureSIGHT " + Global.SOFTWARE_SUB_NAME;
            this.toolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate(this.toolTip.ToolTipTitle);
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            m_videoAnalyticsManager = videoAnalyticsManager;
        }

        /// <summary>
        /// Lets the caller turn auto-login off before the form loads; with false, a stored
        /// auto-login user ID is ignored and the fields are shown.
        /// </summary>
        public void SetIsNeedToAutoLogin(bool isNeedToAutoLogin)
        {
            m_isNeedToAutoLogin = isNeedToAutoLogin;
        }
        /// <summary>
        /// Picks the message by software model, disconnects, then queues disconnectHandle through
        /// BeginInvoke so the UI reset runs on the form's thread.
        /// </summary>
        private void m_ic_OnConnectFailEvent(object sender)
        {
            AsyncLogWriter.logError(this, "Cannot connect DB");
            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
            {
                m_errorMsg = LangTranslationLib.LangTranslator.Translate("Cannot connect to IS");
            }
            else
            {
                m_errorMsg = LangTranslationLib.LangTranslator.Translate("Cannot connect to database");
            }
            m_ic.Disconnect();
            System.Windows.Forms.MethodInvoker mi = new System.Windows.Forms.MethodInvoker(disconnectHandle);
            this.BeginInvoke(mi);
        }
       
        /// <summary>
        /// Stores the server's message for disconnectHandle and queues it; for error code -17 it
        /// also resets the progress bar and re-enables the controls straight away. Any exception
        /// here is only logged.
        /// </summary>
        private void m_ic_OnErrorReceivedEvent(object sender, int errorCode, string exceptionMessage)
        {
            try
            {
                m_errorMsg = exceptionMessage;
                m_ic.Disconnect();
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(disconnectHandle));
                AsyncLogWriter.logError(this, "IC error=" + errorCode + "," + exceptionMessage);
                if (errorCode == -17)
                {
                    m_ic.Disconnect();
                    connectionToolStripProgressBar.Value = 0;
                    EnableAllControl(true);
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }
        
        private void m_ic_OnUserLoginEvent(object sender, string user_id, string group_id)
        {
            // In the system phase, a successful special login only asks for settings; the real
            // outcome is decided in m_ic_OnSystemSettingsReceivedEvent.
            if (m_isSystemLogin)
            {
                m_ic.GetSystemSettings();
                return;
            }
            try
            {
                connectionToolStripProgressBar.Value = 100;
                statusToolStripLbl.Text = LangTranslationLib.LangTranslator.Translate("Login successfully"); ;
                AsyncLogWriter.logMessage(this, "Login successfully"); 

                // Log user login operation

                m_ic.LogUserOperation(
                    GarraRex.Objects.UserOperation.Login
                    );

                AsyncLogWriter.logMessage(this, "User logged in"); 

                // Caller reads these through UserID and GroupID once the dialog returns OK.
                m_userID = user_id;
                m_groupID = group_id;

                // After an auto-login the username box was emptied in m_ic_OnConnected, so both
                // remembered values end up empty.
                m_lastLoginUserName = this.usernameTextBox.Text;
                m_lastLoginPwd = this.passwordTextBox.Text;

                // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
                EnableAllControl(true);
            }
        }



        private void m_ic_OnConnected(object sender)
        {
            // System phase: log in as the special user, whose login event then requests settings.
            if (m_isSystemLogin)
            {
                m_ic.SpecialUserLogin();
                return;
            }
            // Uses the typed credentials unless a nonzero auto-login ID exists and auto-login is
            // allowed; in that case the fields are cleared and the stored ID is sent instead.
            if( m_autoLoginUseId == 0 || !m_isNeedToAutoLogin)
                m_ic.UserLogin(usernameTextBox.Text, passwordTextBox.Text);
            else
            {
                this.usernameTextBox.Text = "";
                m_lastLoginUserName = "";
                m_lastLoginPwd = "";
                m_ic.AutoUserLogin(m_autoLoginUseId);
            }

            statusToolStripLbl.Text = LangTranslationLib.LangTranslator.Translate("Connected and Login...");
            // 50 marks a connected session that is waiting for the login reply; success sets 100.
            connectionToolStripProgressBar.Value = 50;

            AsyncLogWriter.logMessage(this, "IS/IC connected");
        }

        private void loginBtn_Click(object sender, EventArgs e)
        {
            // A manual login cancels automatic retries, so a failure from here will not restart
            // the redial timer.
            m_isRedial = false;
            if (m_redialTimer != null)
                m_redialTimer.Stop();

            StartLogin();
        }
        /// <summary>
        /// Shared by the login button and the redial timer: it checks the fields, restarts the
        /// connection in user-login mode and disables the controls until an event re-enables them.
        /// </summary>
        private void StartLogin()
        {
            statusToolStripLbl.ForeColor = System.Drawing.Color.Blue;
            lock (m_lockImage)
            {
                statusToolStripLbl.Image = null;
            }

            // Empty fields stop the attempt before any connect; the ErrorProvider marks the box
            // and moves focus to it.
            if (this.usernameTextBox.Text == "")
            {
                this.errorProvider.SetError(this.usernameTextBox, LangTranslationLib.LangTranslator.Translate("Username is empty"));
                this.usernameTextBox.Focus();
                return;
            }

            if (this.passwordTextBox.Text == "")
            {
                this.errorProvider.SetError(this.passwordTextBox, LangTranslationLib.LangTranslator.Translate("Password is empty"));
                this.passwordTextBox.Focus();
                return;
            }

            connectionToolStripProgressBar.Value = 10;
            connectionToolStripProgressBar.Value = 20;
            statusToolStripLbl.Text = LangTranslationLib.LangTranslator.Translate("Connecting to database.");
            // Drops any current session and waits briefly before reconnecting; m_isSystemLogin
            // must be false before the connect so m_ic_OnConnected performs the user login.
            m_ic.Disconnect();
            System.Threading.Thread.Sleep(10);
            m_isSystemLogin = false;
            m_ic.ConnectLocalDatabase(m_databasePath, "");
            EnableAllControl(false);
        }

        /// <summary>
        /// Saves right after the dialog, even if it was cancelled, so the arrays are persisted as
        /// they stand.
        /// </summary>
        private void isSettingBtn_Click(object sender, EventArgs e)
        {
            LoadISSettingForm();
            SaveSettings();
        }

        private void LoadSettings()
        {
            try
            {
                Microsoft.Win32.RegistryKey OurKey;
                OurKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH, false);

                if (OurKey != null)
                { // if the key currently exists

                    // read the values in the key
                    m_ISIP[0] = (string)OurKey.GetValue("ISIP1", "");
                    m_ISIP[1] = (string)OurKey.GetValue("ISIP2", "");
                    m_ISPort[0] = (string)OurKey.GetValue("ISPORT1", "");
                    m_ISPort[1] = (string)OurKey.GetValue("ISPORT2", "");
                    m_currentConnectingISIndex = (int)OurKey.GetValue("ISlastIndex", 0);

                    OurKey.Close();
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }
        /// <summary>
        /// Writes the first two server entries and the last index under the current user's settings
        /// key; a null entry throws, and the exception is logged after any earlier values were
        /// already written.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                Microsoft.Win32.RegistryKey OurKey;
                OurKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH);

                if (OurKey != null)
                {
                    // write the values in the key
                    OurKey.SetValue("ISIP1", m_ISIP[0].ToString());
                    OurKey.SetValue("ISIP2", m_ISIP[1].ToString());
                    OurKey.SetValue("ISPORT1", m_ISPort[0].ToString());
                    OurKey.SetValue("ISPORT2", m_ISPort[1].ToString());
                    OurKey.SetValue("ISlastIndex", m_currentConnectingISIndex);

                    OurKey.Close();
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }
        }
        private void LoadISSettingForm()
        {
            try
            {
                using (ISSettingForm isset = new ISSettingForm())
                {
                    isset.m_ISIP = m_ISIP;
                    isset.m_ISPort = m_ISPort;
                    if (isset.ShowDialog() == DialogResult.OK)
                    {
                        isServerIPComboBox.Items.Clear();
                        for (Int16 i = 0; i < ISSettingForm.MAX_NUM_OF_IS_IP; i++)
                        {
                            if (isset.m_ISIP[i] != "")
                            {
                                string dbip = isset.m_ISIP[i] + ":" + isset.m_ISPort[i];
                                isServerIPComboBox.Items.Add(dbip);
                                m_ISIP[i] = isset.m_ISIP[i];
                                m_ISPort[i] = isset.m_ISPort[i];                               
                            }
                        }
                        // Controls are re-enabled and the first server selected only when at least
                        // one server was listed.
                        if (isServerIPComboBox.Items.Count > 0)
                        {
                            isServerIPComboBox.SelectedIndex = 0;
                            EnableAllControl(true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                connectionToolStripProgressBar.Value = 0;
                EnableAllControl(true);
                AsyncLogWriter.logCatch(this, e);
            }   
        }
        /// <summary>
        /// The server combo box is enabled only when enabling and "Login local PC" is unchecked;
        /// enabling also resets the progress bar to 0.
        /// </summary>
        private void EnableAllControl(bool enabled)
        {
            isSettingBtn.Enabled = enabled;
            loginBtn.Enabled = enabled;
            if(enabled)
            {
                if (!loginLocalPCCheckBox.Checked)
                    this.isServerIPComboBox.Enabled = enabled;
                else
                    this.isServerIPComboBox.Enabled = false;
            }
            else 
                this.isServerIPComboBox.Enabled = false;

            if (enabled)
            {               
                connectionToolStripProgressBar.Value = 0;               
            }
        }

        /// <summary>
        /// Runs on the UI thread after any failure: it shows the login fields, re-enables input,
        /// puts the stored error in red with a warning icon, and restarts the 3-second redial when
        /// retries are still active.
        /// </summary>
        private void disconnectHandle()
        {
            VisibleAllLoginGUI(true);
            EnableAllControl(true);
            statusToolStripLbl.Text = m_errorMsg;
            statusToolStripLbl.ForeColor = System.Drawing.Color.Red;
            lock (m_lockImage)
            {
                statusToolStripLbl.Image = global::VV.Properties.Resources._1245750413_exclamation;
            }

            if (m_isRedial && m_redialTimer != null)
            {
                m_redialTimer.Stop();
                m_redialTimer.Start();
            }
        }

        private void loginLocalPCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.loginLocalPCCheckBox.Checked)
            {
                isServerIPComboBox.Enabled = false;
            }
            else
            {
                isServerIPComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the server panel, collapses its row and fits the form to the other rows plus the
        /// status strip; with the designed sizes that is 0 + 222 + 25 = 247 pixels. Passing false
        /// only shows the panel again and does not restore the height.
        /// </summary>
        private void ChangeUIToLocalPCVersion(bool localPCVersion)
        {
            if (localPCVersion)
            {
                isPanel.Visible = false;
                this.mainTableLayoutPanel.RowStyles[1].Height = 0;
                this.Height = (int)(this.mainTableLayoutPanel.RowStyles[0].Height + this.mainTableLayoutPanel.RowStyles[2].Height +
                     StatustoolStrip.Height);
            }
            else
            {
                isPanel.Visible = true;
            }
        }

        /// <summary>
        /// Keeps the caller's arrays themselves, and lists only entries whose IP and port are both
        /// non-empty. Arrays shorter than MAX_NUM_OF_IS_IP throw, and the catch only re-enables the
        /// controls.
        /// </summary>
        public void SetDatabaseIP(string[] databaseIP, string[] databasePort)
        {
            try
            {
                isServerIPComboBox.Items.Clear();
                m_ISIP = databaseIP;
                m_ISPort = databasePort;
                for (int i = 0; i < ISSettingForm.MAX_NUM_OF_IS_IP; i++)
                {
                    if (m_ISIP[i] != "" && m_ISPort[i] != "")
                    {
                        string dbip = m_ISIP[i] + ":" + m_ISPort[i];
                        isServerIPComboBox.Items.Add(dbip);
                    }
                }
                if (isServerIPComboBox.Items.Count > 0)
                {
                    isServerIPComboBox.SelectedIndex = 0;
                }
            }
            catch
            {
                EnableAllControl(true);
            }
        }

        public void SetLastLoginedUserName(string name)
        {
            usernameTextBox.Text = name;
            usernameTextBox.SelectAll();
        }

        /// <summary>
        /// A non-empty password starts a one-shot retry: after 3 seconds the tick handler stops the
        /// timer and calls StartLogin. Editing either text box stops the timer.
        /// </summary>
        public void SetLastLoginedPassword(string pwd)
        {
            passwordTextBox.Text = pwd;
            if (pwd != "")
            {
                m_isRedial = true;
                if (m_redialTimer == null)
                {
                    m_redialTimer = new System.Windows.Forms.Timer();
                    m_redialTimer.Tick += new EventHandler(m_redialTimer_Tick);
                    m_redialTimer.Interval = 3000;  //3 secs                    
                }
                m_redialTimer.Stop();
                m_redialTimer.Start();
            }
        }

        void m_redialTimer_Tick(object sender, EventArgs e)
        {
            m_redialTimer.Stop();
            StartLogin();
        }

        public void SetLastDatabase(Int16 id)
        {
            if (id < isServerIPComboBox.Items.Count)
            {
                isServerIPComboBox.SelectedIndex = id;
            }
            if (isServerIPComboBox.Text.Contains("127.0.0.1"))
            {
                loginLocalPCCheckBox.Checked = true;
            }
        }

        public void SetLocalPCIS()
        {
            loginLocalPCCheckBox.Checked = true;
        }

        private void exitBtn_Click(object sender, EventArgs e)
        {
            if (m_redialTimer != null)
                m_redialTimer.Stop();

            // When the video analytics system state is nonzero and any site is enabled, exit goes
            // through FormConfirmExit; otherwise a translated yes/no box is shown. Either
            // confirmation closes the dialog with Cancel.
            if (m_videoAnalyticsManager.GetSystemState() != 0 && m_videoAnalyticsManager.GetIsAnySiteEnabled())
            {
                using (FormConfirmExit dlg = new FormConfirmExit(m_ic, m_isNoUserAccount))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            else
            {
                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Are you sure to exit") + " sureSIGHT?",
                    LangTranslationLib.LangTranslator.Translate("Exit"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            } 
        }

        /// <summary>
        /// Detaches the same handlers attached in Load; delegate removal matches on target and
        /// method, so the new delegate objects remove the originals. Professional builds then save
        /// the server settings.
        /// </summary>
        private void UserLoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_ic != null)
            {
                m_ic.OnConnected -= new IC.VVInfoClient.ConnectEvent(m_ic_OnConnected);
                m_ic.OnConnectFailEvent -= new IC.VVInfoClient.ConnectFailEvent(m_ic_OnConnectFailEvent);
                m_ic.OnUserLoginEvent -= new IC.VVInfoClient.UserLoginEvent(m_ic_OnUserLoginEvent);
                m_ic.OnErrorReceivedEvent -= new IC.VVInfoClient.ErrorReceivedEvent(m_ic_OnErrorReceivedEvent);
                m_ic.OnSystemSettingsReceivedEvent -= new IC.VVInfoClient.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);

                m_ic = null;
            }
            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Professional)
            {
                SaveSettings();
            }
        }

        public bool IsNoUserAccount
        {
            set
            {
                m_isNoUserAccount = value;
            }
            get
            {
                return m_isNoUserAccount;
            }
        }

        public int AutoLoginUserId
        {
            get
            {
                return m_autoLoginUseId;
            }
            set
            {
                m_autoLoginUseId = value;
            }
        }

        /// <summary>
        /// Handles settings only in the system phase. Decrypted "Auth" entries set
        /// m_isNoUserAccount from AutoLogin == "True" and the auto-login ID from AutoLoginUserID.
        /// The loop stops at the first AutoLogin entry that is "True" or at the first
        /// AutoLoginUserID entry, so later entries are not read.
        /// </summary>
        void m_ic_OnSystemSettingsReceivedEvent(object sender, 
            GarraRex.Objects.SystemSettings[] settings)
        {
            if (m_isSystemLogin)
            {
                if (settings != null)
                {
                    for (int i = 0; i < settings.Length; i++)
                    {
                        if (settings[i].category == "Auth" && settings[i].type == "AutoLogin")
                        {
                            Encryption encrypton = new Encryption();
                            string encrypt_value = encrypton.Decrypt(settings[i].value);
                            if (encrypt_value == "True")
                            {
                                this.m_isNoUserAccount = true;
                                break;
                            }
                            else
                                this.m_isNoUserAccount = false;
                        }
                        else if (settings[i].category == "Auth" && settings[i].type == "AutoLoginUserID")
                        {
                            Encryption encrypton = new Encryption();
                            string encrypt_value = encrypton.Decrypt(settings[i].value);
                            // A decrypted value that is not a number throws here, out of the
                            // handler.
                            m_autoLoginUseId = Convert.ToInt32( encrypt_value );
                            break;
                        }
                    }
                }
                if (!this.m_isNoUserAccount)
                {
                    // Without a usable auto-login ID the login fields are shown, with
                    // "administrator" filled in when the box is empty. Otherwise it reconnects in
                    // user mode, and m_ic_OnConnected sends AutoUserLogin.
                    if (m_autoLoginUseId == 0 || !m_isNeedToAutoLogin)
                    {
                        VisibleAllLoginGUI(true);
                        EnableAllControl(true);
                        usernameTextBox.Focus();
                        if (usernameTextBox.Text == "")
                        {
                            usernameTextBox.Text = "administrator";
                            usernameTextBox.SelectAll();
                        }
                    }
                    else
                    {
                        m_ic.Disconnect();
                        System.Threading.Thread.Sleep(10);
                        m_isSystemLogin = false;
                        m_ic.ConnectLocalDatabase(m_databasePath, "");
                    }
                }
                else
                {
                    // A no-user-account system closes at once as user and group "1", without
                    // showing any fields.
                    m_userID = "1";
                    m_groupID = "1";
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void UserLoginForm_Load(object sender, EventArgs e)
        {
            // Every load starts in the system phase with the login fields hidden; handlers are
            // attached before the connect so its events are not missed.
            m_isSystemLogin = true;
            m_ic.OnConnected += new IC.VVInfoClient.ConnectEvent(m_ic_OnConnected);
            m_ic.OnConnectFailEvent += new IC.VVInfoClient.ConnectFailEvent(m_ic_OnConnectFailEvent);
            m_ic.OnUserLoginEvent += new IC.VVInfoClient.UserLoginEvent(m_ic_OnUserLoginEvent);
            m_ic.OnErrorReceivedEvent += new IC.VVInfoClient.ErrorReceivedEvent(m_ic_OnErrorReceivedEvent);
            m_ic.OnSystemSettingsReceivedEvent += new IC.VVInfoClient.SystemSettingsReceivedEvent(m_ic_OnSystemSettingsReceivedEvent);
            if (m_isSystemLogin)
            {
                this.welcomeInfoLbl.Text = LangTranslationLib.LangTranslator.Translate("Welcome to") + " sureSIGHT " + Global.SOFTWARE_SUB_NAME;
                VisibleAllLoginGUI(false);
                m_ic.ConnectLocalDatabase(m_databasePath, "");
            }
        }

        /// <summary>
        /// Swaps the login fields for the loading label and marquee bar. Opacity is a 0-to-1
        /// fraction, so 0 hides the whole form and any value of 1 or more shows it fully opaque.
        /// </summary>
        private void VisibleAllLoginGUI(bool visible)
        {
            if (visible)
            {
                Opacity = 100;
            }
            else
            {
                Opacity = 0;
            }
            lblLoading.Visible = !visible;
            progressBarLoading.Visible = !visible;

            lblUsername.Visible = visible;
            lblPassword.Visible = visible;
            usernameTextBox.Visible = visible;             
            passwordTextBox.Visible = visible;            
            loginBtn.Visible = visible;
            exitBtn.Visible = visible;
        }

        /// <summary>
        /// Retitles the shared tooltip for the login and exit buttons; other controls keep the last
        /// title that was set.
        /// </summary>
        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            if ((e.AssociatedControl is System.Windows.Forms.Button) &&
                (((System.Windows.Forms.Button)e.AssociatedControl) == loginBtn))
            {
                this.toolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Login");
            }
            else if ((e.AssociatedControl is System.Windows.Forms.Button) &&
                (((System.Windows.Forms.Button)e.AssociatedControl) == exitBtn))
            {
                this.toolTip.ToolTipTitle = LangTranslationLib.LangTranslator.Translate("Exit");
            }
        }

        private void UserLoginForm_Shown(object sender, EventArgs e)
        {
            this.Focus();
            this.BringToFront();
            this.Activate();
        }

        private void isServerIPComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kept in step with the selection so SaveSettings stores it as ISlastIndex.
            m_currentConnectingISIndex = isServerIPComboBox.SelectedIndex;
        }

        private void titlePanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle && OnShowDebugEvent != null)
            {
                OnShowDebugEvent(this);
            }
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_redialTimer != null)
                m_redialTimer.Stop();
        }

        private void usernameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_redialTimer != null)
                m_redialTimer.Stop();
        }

        /// <summary>
        /// Selecting all text on entry lets a typed name replace the remembered one.
        /// </summary>
        private void usernameTextBox_Enter(object sender, EventArgs e)
        {
            usernameTextBox.SelectAll();
        }

    }
}
