/*
 * Connects a site-check server to one of several configured IS endpoints through an injected
 * SSInfoClient, and turns that client's callbacks into status text and events for the host. A
 * caller first fills the endpoint arrays with SetDatabaseSetting and then calls ConnectIS. Each
 * successful connect requests the server list, and its reply checks this machine's registry
 * registration and then requests system settings. Those settings are parsed into a schedule, a
 * license flag and checking options and handed to SiteCheckManager. Connect failures and IS errors
 * raise status text and redial events, and an error handler sets a flag that
 * CheckDisconnectAllConnection later clears once every connection is down.
 */
using System;
using System.Data;
using GarraRex.Objects;
using System.Windows.Forms;
using IC;
using Microsoft.Win32;
using MelveTix;
using VV;

namespace SS
        {
    class SiteCheckServerMain
    {
        /// <summary>
        /// With a limit of 1, each attempt on the primary endpoint (index 0) is followed by a move
        /// to the next endpoint, so the primary is never tried twice in a row.
        /// </summary>
        private const int MAX_NUM_OF_PRIMARY_IS_RETRY = 1;

        // Events
        public event UpdateConnectionStatusEvent OnUpdateConnectionStatusEvent;
        /// <summary>
        /// Raised after the client reports a completed registration.
        /// </summary>
        public event RegisteredEvent OnRegisteredEvent;
        /// <summary>
        /// Raised to ask the host to redial: on a connect failure, or from
        /// CheckDisconnectAllConnection once everything is disconnected.
        /// </summary>
        public event RedialDataBaseEvent OnRedialDataBaseEvent;
        /// <summary>
        /// Raised with true when the local registration no longer matches the server list, or with
        /// the client's own flag on a restart notice.
        /// </summary>
        public event SystemRestartEvent OnSystemRestartEvent;
        /// <summary>
        /// Raised with true after settings have been applied to SiteCheckManager, and with false
        /// when error -15 resets it.
        /// </summary>
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
        /// <summary>
        /// Carries every value passed to SetGlobalEnableSiteCheck, so listeners learn whether site
        /// checking is on.
        /// </summary>
        public event FunctioningStatusEvent OnFunctioningStatusEvent;

        // Delegates
        public delegate void FunctioningStatusEvent(object sender, bool ready);
        public delegate void RedialDataBaseEvent(object sender);
        public delegate void RegisteredEvent(object sender);
        /// <summary>
        /// Not used by the methods below.
        /// </summary>
        private enum ReqSystemStatusState
        {
            RSSS_NONE = 0,
            RSSS_START_UP = 1,
            RSSS_UPDATED = 2,
        };
        /// <summary>
        /// Signature shared with the client's server-list callback, so m_ssic_OnServerReceivedEvent
        /// can be wrapped and passed to GetServer.
        /// </summary>
        public delegate void ServerReceiveDel(object sender, ServerObj[] serverobj);
        public delegate void SystemRestartEvent(object sender, bool restartToAdmin);
        public delegate void SystemSettingsReceivedEvent(object sender, bool ready);
        public delegate void UpdateConnectionStatusEvent(object sender, string status);

        // Fields

        private SiteCheckManager.ScheuledSiteCheckSettings m_scheduledSiteCheckSettings = new SiteCheckManager.ScheuledSiteCheckSettings();
        /// <summary>
        /// Holds the last random name generated for registration.
        /// </summary>
        private string m_serverName = String.Empty;

        /// <summary>
        /// Endpoint hosts and ports are kept in parallel arrays indexed by m_currentISIdx and
        /// m_connectedISIdx; an entry may be null or empty when not configured.
        /// </summary>
        private string[] m_ISIP = new string[ISSettingForm.MAX_NUM_OF_IS_IP];
        private string[] m_ISPort = new string[ISSettingForm.MAX_NUM_OF_IS_IP];
        /// <summary>
        /// Index of the endpoint the next SSICConnect call will try; SSICConnect advances it and
        /// wraps it to 0.
        /// </summary>
        private short m_currentISIdx;
        /// <summary>
        /// Index of the endpoint last passed to Connect, used only to build status messages.
        /// </summary>
        private short m_connectedISIdx;

        /// <summary>
        /// Set by error -15 and cleared by CheckDisconnectAllConnection once it raises the redial
        /// event.
        /// </summary>
        private bool m_checkAllConnectionDisconnected;
        /// <summary>
        /// Count of consecutive attempts on endpoint 0, compared against
        /// MAX_NUM_OF_PRIMARY_IS_RETRY.
        /// </summary>
        private short m_firstPrimaryISRetryCount;

        // Declare SSIC
        //
        private SSInfoClient m_ssic;
        /// <summary>
        /// Built once in initSSIC and reused for every GetServer request.
        /// </summary>
        private ServerReceiveDel m_serverRecvDel;
        /// <summary>
        /// Every use below is null-checked except in the settings handler, which calls it directly.
        /// </summary>
        private SiteCheckManager m_siteCheckManager;
        private bool m_isSiteCheckLicenseEnabled;
        /// <summary>
        /// Handlers are attached here, so events raised by the client before this constructor runs
        /// are not seen.
        /// </summary>
        public SiteCheckServerMain(SSInfoClient ssic)
        {
            m_ssic = ssic;

            this.initSSIC();
        }

        private void initSSIC()
        {
            // Any failure while subscribing is only logged, and the handlers that were not yet
            // attached stay unattached.
            try
            {
                AsyncLogWriter.logMessage(this, "-------------SSIC Begin--------------");
                m_ssic.OnRegisterRequiredEvent += new SSInfoClient.RegisterEvent(m_ssic_OnRegisterRequiredEvent);
                m_ssic.OnErrorReceivedEvent += new SSInfoClient.ErrorReceivedEvent(m_ssic_OnErrorReceivedEvent);
                m_ssic.OnConnected += new SSInfoClient.ConnectEvent(m_ssic_OnConnected);
                m_ssic.OnConnectFailEvent += new SSInfoClient.ConnectFailEvent(m_ssic_OnConnectFailEvent);
                m_ssic.OnRegisteredEvent += new SSInfoClient.RegisteredEvent(m_ssic_OnRegisteredEvent);                
                m_ssic.OnServerReceivedEvent += new SSInfoClient.ServerReceivedEvent(m_ssic_OnServerReceivedEvent);
                m_ssic.OnSystemSettingsReceivedEvent += new SSInfoClient.SystemSettingsReceivedEvent(m_ssic_OnSystemSettingsReceivedEvent);
                m_ssic.OnUpdateSysStatusEvent += new SSInfoClient.UpdateSysStatusEvent(m_ssic_OnUpdateSysStatusEvent);
                m_ssic.OnRestartEventEvent += new SSInfoClient.RestartEventEvent(m_ssic_OnRestartEventEvent);
                m_ssic.OnEnableSSEvent += new SSInfoClient.EnableSSEvent(m_ssic_OnEnableSSEvent);
                m_serverRecvDel = new ServerReceiveDel(this.m_ssic_OnServerReceivedEvent);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// The client's enable flag goes straight to SetGlobalEnableSiteCheck, which also reports
        /// the functioning status.
        /// </summary>
        private void m_ssic_OnEnableSSEvent(object sender, bool enable)
        {
            this.SetGlobalEnableSiteCheck(enable);
        }

        private void m_ssic_OnRestartEventEvent(object sender, bool restartToAdmin)
        {
            // Restart and request server list to update restart icon
            //
            if (OnSystemRestartEvent != null)
                OnSystemRestartEvent(this, restartToAdmin);
        }

        /// <summary>
        /// Any status-update notice from the client triggers a fresh settings fetch; the reply
        /// arrives through m_ssic_OnSystemSettingsReceivedEvent.
        /// </summary>
        private void m_ssic_OnUpdateSysStatusEvent(object sender)
        {
            RequestSystemSettingsOnChange();
        }

        /// <summary>
        /// A negative return from GetSystemSettings is only logged and is not retried.
        /// </summary>
        public void RequestSystemSettingsOnChange()
        {
            int ret = m_ssic.GetSystemSettings();
            if (ret < 0)
            {
                AsyncLogWriter.logMessage(this, "Return code=" + ret.ToString());
            }
        }

        /// <summary>
        /// Acts only when a SiteCheckManager exists and the unit is standalone; passing false
        /// changes nothing.
        /// </summary>
        public void IsStandaloneUnit(bool isStandalone)
        {
            if (m_siteCheckManager != null)
            {
                if (isStandalone)
                {
                    // Standalone system, so that the siteCheck can work
                    // in this case, when no server alive
                    //
                    this.SetGlobalEnableSiteCheck(true);
                }
            }
        }

        /// <summary>
        /// Defaults are set first and then overridden only by entries present in the array, so an
        /// empty array leaves every check enabled, scheduling disabled and the interval at 2.
        /// </summary>
        private void m_ssic_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {
            AsyncLogWriter.logMessage(this, "Received System setting");
            SiteCheckManager.CheckingOptions opt = new SiteCheckManager.CheckingOptions();
            opt.EnableDisarmChecking = true;
            opt.EnableNotEnoughDialBackEntryChecking = true;
            opt.EnableNotEnoughDialBackRetryCountChecking = true;
            opt.EnableNotMatchedDialBackEntryChecking = true;
            opt.EnableNotRecordingChecking = true;
            opt.EnableRecordingStatusChecking = true;
            opt.EnableArmDisarmStatusChecking = true;

            m_scheduledSiteCheckSettings.enabled = false;
            m_scheduledSiteCheckSettings.startTime = DateTime.Now;
            m_scheduledSiteCheckSettings.timeInterval = 2;
            int sTime = 0;
            // Entries are read in array order, and the schedule is built when the interval entry
            // is reached, so it uses the start hour only if the begin entry came earlier;
            // otherwise it starts at hour 0.
            for (int i = 0; i < settings.Length; ++i)
            {
                // Check license
                //
                if (settings[i].category == Global.SSS_LICENSE)
                {
                    if (settings[i].type == Global.SSS_LICENSE_SITE_CHECK)
                    {
                        // The license counts as enabled only when the decrypted value converts to
                        // the exact string "true"; an empty value disables it without decrypting.
                        Encryption enc = new Encryption();
                        if (settings[i].value != "")

                            this.m_isSiteCheckLicenseEnabled = (Convert.ToString(enc.Decrypt(settings[i].value)) == "true" ? true : false);
                        else
                            this.m_isSiteCheckLicenseEnabled = false;
                    }
                }
                else if (settings[i].category == Global.SSS_SITE_CHECK)
                {
                    // Check settings
                    //
                    if (settings[i].type == Global.SSS_SITE_CHECK_ENABLED)
                    {
                        // Only the exact string "1" enables a flag; any other value, such as
                        // "true", disables it.
                        this.m_scheduledSiteCheckSettings.enabled = (settings[i].value == "1" ? true : false);
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_BEGIN)
                    {
                        // The value "0" keeps the current-time default and leaves sTime at 0.
                        if (settings[i].value != "0")
                        {
                            string startTime = settings[i].value;
                            // The first two characters are read as the hour on a fixed calendar
                            // day, so only the time of day matters; for example "0830" gives hour
                            // 8.
                            this.m_scheduledSiteCheckSettings.startTime = new DateTime(2008, 1, 1, Convert.ToInt32(startTime.Substring(0, 2)), 0, 0);

                            // sTime value = sCheck baseline hour..
                            //
                            sTime = Convert.ToInt32(startTime.Substring(0, 2));
                        }
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_TIME_INTERVAL)
                    {
                        string timeInterval = settings[i].value;
                        // The stored code is mapped to minutes; for example code 2 becomes 120
                        // minutes.
                        m_scheduledSiteCheckSettings.timeInterval = ConvertDatabaseValueToMinUnit(int.Parse(timeInterval));

                        // Integer division truncates, so a 7-minute interval gives 205 slots and
                        // the last one ends before a full day; a 120-minute interval gives 12
                        // slots.
                        int scheduleNum = 1440 / m_scheduledSiteCheckSettings.timeInterval;
                        m_scheduledSiteCheckSettings.schedule = new DateTime[scheduleNum];
                        // Starting from sTime, slot j is sTime plus j times the interval; with
                        // sTime 8 and 120 minutes, the slots are 08:00, 10:00 and so on up to
                        // 06:00.
                        DateTime tempTime = new DateTime(2008, 1, 1, sTime, 0, 0);
                        for (int j = 0; j < scheduleNum; ++j)
                        {
                            m_scheduledSiteCheckSettings.schedule[j] = tempTime.AddMinutes(j * m_scheduledSiteCheckSettings.timeInterval);
                        }
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_RRECORDING_NOT_ENABLED)
                    {
                        opt.EnableNotRecordingChecking = (settings[i].value == "1" ? true : false);
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_DISARMED)
                    {
                        opt.EnableDisarmChecking = (settings[i].value == "1" ? true : false);
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_LESS_DIAL_BACK_ENTRY)
                    {
                        opt.EnableNotEnoughDialBackEntryChecking = (settings[i].value == "1" ? true : false);
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT)
                    {
                        opt.EnableNotEnoughDialBackRetryCountChecking = (settings[i].value == "1" ? true : false);
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_RECORDING_STATUS)
                    {
                        opt.EnableRecordingStatusChecking = (settings[i].value == "1" ? true : false);
                    }
                    else if (settings[i].type == Global.SSS_SITE_CHECK_ARM_DISARM_STATUS)
                    {
                        opt.EnableArmDisarmStatusChecking = (settings[i].value == "1" ? true : false);
                    }
                }
            }
            // The schedule, license and options are pushed together after the loop, so partial
            // settings are never applied.
            m_siteCheckManager.SetSchedule(m_scheduledSiteCheckSettings);
            m_siteCheckManager.SetSiteCheckLicense(this.m_isSiteCheckLicenseEnabled);
            m_siteCheckManager.SetCheckingOption(opt);
            if (this.OnSystemSettingsReceivedEvent != null)
                this.OnSystemSettingsReceivedEvent(this, true);
        }

        /// <summary>
        /// Codes 1 to 24 are hours (1 gives 60 minutes) and 25 to 28 map to 5, 10, 15 and 30
        /// minutes. Values above 30 are minutes offset by 30 (45 gives 15). Every other value, such
        /// as 0, 5, 29 or 30, falls back to 120. The result is never zero for these inputs, which
        /// the caller's division by it relies on.
        /// </summary>
        public int ConvertDatabaseValueToMinUnit(int value)
        {
            switch (value)
            {
                case 1:
                    return 60;
                case 2:
                    return 120;
                case 3:
                    return 180;
                case 4:
                    return 240;
                case 6:
                    return 360;
                case 8:
                    return 480;
                case 12:
                    return 720;
                case 24:
                    return 1440;
                case 25:
                    return 5;
                case 26:
                    return 10;
                case 27:
                    return 15;
                case 28:
                    return 30;
            }
            if (value > 30)
            {
                return value - 30;
            }
            return 120;
        }

        /// <summary>
        /// Confirms that this machine's stored server ID still appears in the server list; if it
        /// does not, the local registration is removed and a restart to admin is requested.
        /// Settings are requested in either case.
        /// </summary>
        private void m_ssic_OnServerReceivedEvent(object sender, ServerObj[] serverobj)
        {
            AsyncLogWriter.logMessage(this, "Server received");
            string serverID = String.Empty;

            try
            {
                // If the key or value is missing, or reading fails, serverID stays empty, and no
                // list entry with a non-empty ID will match it.
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey("Software\\CMSIC"))
                {
                    if (regKey != null)
                    {
                        serverID = Convert.ToString(regKey.GetValue("SSServerID"));
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }

            bool bFound = false;
            for (int i = 0; i < serverobj.Length; i++)
            {
                // A match needs both the expected name and the stored ID.
                if (serverobj[i].Name == "CMS SS" && serverobj[i].ServerID == serverID)
                {
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                try
                {
                    using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey("Software\\CMSIC", true))
                    {
                        if (regKey != null)
                        {
                            // RegistryKey.DeleteValue throws when a value does not exist, so a
                            // missing value skips the remaining deletes and the restart event, and
                            // the catch below only logs it.
                            regKey.DeleteValue("SSClientID");
                            regKey.DeleteValue("SSClientType");
                            regKey.DeleteValue("SSRegisterDateTime");
                            regKey.DeleteValue("SSServerID");

                            if (this.OnSystemRestartEvent != null)
                                this.OnSystemRestartEvent(this, true);

                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
            }

            // Runs whether or not the registration was found or removed.
            RequestSystemSettingsInFirstStartUp();
        }

        /// <summary>
        /// Performs the same GetSystemSettings call as RequestSystemSettingsOnChange, with a
        /// different log line.
        /// </summary>
        public void RequestSystemSettingsInFirstStartUp()
        {
            AsyncLogWriter.logMessage(this, "Request System Settings In First StartUp.");
            int ret = m_ssic.GetSystemSettings();
            if (ret < 0)
            {
                AsyncLogWriter.logMessage(this, "Return code=" + ret.ToString());
            }
        }

        private void m_ssic_OnRegisteredEvent(object sender)
        {
            if (this.OnRegisteredEvent != null)
                this.OnRegisteredEvent(this);
        }

        /// <summary>
        /// The status shows the endpoint just tried, and the host is asked to redial; SSICConnect
        /// has already advanced m_currentISIdx, so a redial that calls ConnectIS tries the next
        /// endpoint.
        /// </summary>
        private void m_ssic_OnConnectFailEvent(object sender)
        {
            UpdateConnectionStatusToGUI(LangTranslator.Translate("Waiting for IS Ready") + " [" + m_ISIP[m_connectedISIdx] + ":" + m_ISPort[m_connectedISIdx] + "].");

            if (this.OnRedialDataBaseEvent != null)
                this.OnRedialDataBaseEvent(this);
        }

        public short GetConnectedISIndex()
        {
            return this.m_connectedISIdx;
        }

        /// <summary>
        /// After the status update, the server list is requested with m_serverRecvDel so the reply
        /// goes to m_ssic_OnServerReceivedEvent, which then starts the settings request.
        /// </summary>
        private void m_ssic_OnConnected(object sender)
        {
            UpdateConnectionStatusToGUI(LangTranslator.Translate("IS") + " [" + m_ISIP[m_connectedISIdx] + ":" + m_ISPort[m_connectedISIdx] + "]" + LangTranslator.Translate(" is connected."));

            initSiteCheckServer();

            AsyncLogWriter.logMessage(this, "Request server list");
            // Get server list for updating restart icon and SS functioning status
            //
            int ret = m_ssic.GetServer(this.m_serverRecvDel);
            if (ret < 0)
            {
                AsyncLogWriter.logMessage(this, "Return code=" + ret.ToString());
            }
        }

        private void initSiteCheckServer()
        {
            AsyncLogWriter.logMessage(this, "-------------SS Begin--------------");
            AsyncLogWriter.logMessage(this, "Create all the components.");
        }

        /// <summary>
        /// Only codes -15, -9 and -17, compared as strings, lead to an action; any other message is
        /// only logged.
        /// </summary>
        private void m_ssic_OnErrorReceivedEvent(object sender, string errorMessage)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "IS Error = " + errorMessage);

                if (errorMessage == (-15).ToString())
                {
                    // Reconnect to another Server
                    //
                    UpdateConnectionStatusToGUI(LangTranslator.Translate("Waiting for IS Ready") + " [" + m_ISIP[m_connectedISIdx] + ":" + m_ISPort[m_connectedISIdx] + "].");

                    // On -15, site checking is reset and disabled and listeners are told settings
                    // are no longer ready; the redial itself waits for
                    // CheckDisconnectAllConnection.
                    if (this.m_siteCheckManager != null)
                    {
                        m_siteCheckManager.Reset();
                    }

                    if (this.OnSystemSettingsReceivedEvent != null)
                        this.OnSystemSettingsReceivedEvent(this, false);

                    this.SetGlobalEnableSiteCheck(false);
                    m_checkAllConnectionDisconnected = true;
                }
                else if (errorMessage == (-9).ToString())
                {
                    // Redial to db server
                    //
                    UpdateConnectionStatusToGUI(Global.STR_DATABASE_ERROR);
                }
                else if (errorMessage == (-17).ToString())
                {
                    // Redial to version error server
                    //
                    UpdateConnectionStatusToGUI(Global.STR_VERSION_NOT_MATCH);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Does nothing until error -15 has set the flag. With a manager present, it waits until
        /// the manager reports every connection disconnected; with none, it redials at once. Either
        /// way the flag is cleared, so each -15 leads to one redial.
        /// </summary>
        public void CheckDisconnectAllConnection()
        {
            // Redial only when all core servers are disconnected
            //
            if (m_checkAllConnectionDisconnected)
            {
                if (this.m_siteCheckManager != null)
                {
                    // Site check server created
                    //
                    if (m_siteCheckManager.IsAllTxerDisconnected())
                    {
                        AsyncLogWriter.logMessage(this, "All connection have been disconnected.");
                        m_checkAllConnectionDisconnected = false;
                        UpdateConnectionStatusToGUI(LangTranslator.Translate("Waiting for IS Ready") + " [" + m_ISIP[m_connectedISIdx] + ":" + m_ISPort[m_connectedISIdx] + "].");

                        if (this.OnRedialDataBaseEvent != null)
                            this.OnRedialDataBaseEvent(this);
                    }
                }
                else
                {
                    // Site check server not created yet
                    //
                    m_checkAllConnectionDisconnected = false;
                    UpdateConnectionStatusToGUI(LangTranslator.Translate("Waiting for IS Ready") + " [" + m_ISIP[m_connectedISIdx] + ":" + m_ISPort[m_connectedISIdx] + "].");

                    if (this.OnRedialDataBaseEvent != null)
                        this.OnRedialDataBaseEvent(this);
                }
            }
        }

        /// <summary>
        /// The seed is only the current second (0 to 59), so at most 60 distinct random sequences
        /// exist, and the name is the short title followed by a number from 0 to 999.
        /// </summary>
        private void m_ssic_OnRegisterRequiredEvent(object sender)
        {
            Random ran = new Random(DateTime.Now.Second);
            string serverName = Global.SOFTWARE_TITLE_SHORT;
            serverName += ran.Next(1000).ToString();
            m_serverName = serverName;

            m_ssic.RegisterServer(m_serverName, "CMS SS", "127.0.0.1", 1024,
                0, 2048);
        }

        /// <summary>
        /// Only indices 0 and 1 are copied. Shorter input arrays throw inside the try, the copy
        /// stops at that point, and earlier assignments are kept.
        /// </summary>
        public void SetDatabaseSetting(string[] databaseIP, string[] databasePort)
        {
            try
            {
                this.m_ISIP[0] = databaseIP[0];
                this.m_ISIP[1] = databaseIP[1];
                this.m_ISPort[0] = databasePort[0];
                this.m_ISPort[1] = databasePort[1];
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        public void ConnectIS()
        {
            this.SSICConnect();
        }

        /// <summary>
        /// When the current endpoint is configured, it is tried first and the index is advanced
        /// afterwards for the next call. When it is not configured, the index is advanced first and
        /// the next endpoint is tried instead. With a retry limit of 1 and two endpoints,
        /// successive calls try 0, 1, 0, 1.
        /// </summary>
        private void SSICConnect()
        {
            try
            {
                if (m_ISIP[m_currentISIdx] != null && m_ISIP[m_currentISIdx] != string.Empty && m_ISPort[m_currentISIdx] != null && m_ISPort[m_currentISIdx] != string.Empty)
                {
                    UpdateConnectionStatusToGUI(LangTranslator.Translate("Try to connect IS") + " [" + m_ISIP[m_currentISIdx] + ":" + m_ISPort[m_currentISIdx] + "].");

                    m_connectedISIdx = m_currentISIdx;
                    
                    // int.Parse throws on a non-numeric port; the catch logs it, and the index is
                    // not advanced on that call.
                    m_ssic.Connect(m_ISIP[m_currentISIdx], int.Parse(m_ISPort[m_currentISIdx]));

                    // At index 0 the retry count reaches the limit at once, resets, and the index
                    // moves on; at any other index the count is cleared and the index moves on,
                    // wrapping back to 0 at MAX_NUM_OF_IS_IP.
                    if (m_currentISIdx == 0)
                    {
                        // Core server settings
                        //
                        if (++m_firstPrimaryISRetryCount >= MAX_NUM_OF_PRIMARY_IS_RETRY)
                        {
                            m_firstPrimaryISRetryCount = 0;

                            // Retry reach max, then try secondary server
                            //
                            if (++m_currentISIdx >= ISSettingForm.MAX_NUM_OF_IS_IP)
                            {
                                m_currentISIdx = 0;
                            }
                        }
                    }
                    else
                    {
                        // Core server settings
                        //
                        m_firstPrimaryISRetryCount = 0;

                        if (++m_currentISIdx >= ISSettingForm.MAX_NUM_OF_IS_IP)
                        {
                            m_currentISIdx = 0;
                        }
                    }
                }
                else
                {
                    // The same advance rules as above, applied before connecting so the empty
                    // entry is skipped.
                    if (m_currentISIdx == 0)
                    {
                        // Core server settings
                        //
                        if (++m_firstPrimaryISRetryCount >= MAX_NUM_OF_PRIMARY_IS_RETRY)
                        {
                            m_firstPrimaryISRetryCount = 0;

                            // Retry reach max, then try secondary server
                            //
                            if (++m_currentISIdx >= ISSettingForm.MAX_NUM_OF_IS_IP)
                            {
                                m_currentISIdx = 0;
                            }
                        }
                    }
                    else
                    {
                        // Core server settings
                        //
                        m_firstPrimaryISRetryCount = 0;

                        if (++m_currentISIdx >= ISSettingForm.MAX_NUM_OF_IS_IP)
                        {
                            m_currentISIdx = 0;
                        }
                    }
                    // Second core server settings
                    //
                    m_connectedISIdx = m_currentISIdx;

                    // The next entry is not checked for null or empty, so a null port makes
                    // int.Parse throw and the catch logs it, while the index has already advanced.
                    m_ssic.Connect(m_ISIP[m_currentISIdx], int.Parse(m_ISPort[m_currentISIdx]));
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Status text is dropped when no listener is attached.
        /// </summary>
        private void UpdateConnectionStatusToGUI(string text)
        {
            if (this.OnUpdateConnectionStatusEvent != null)
                this.OnUpdateConnectionStatusEvent(this, text);
        }

        public void SetSiteCheckList()
        {
            if (m_siteCheckManager != null)
            {
                m_siteCheckManager.SetSiteCheckList();
            }
        }

        public void ShowInfo()
        {
            if (m_siteCheckManager != null)
            {
                m_siteCheckManager.ShowInfo();
            }
        }

        /// <summary>
        /// The manager is updated only if it exists, but the functioning-status event is raised
        /// either way.
        /// </summary>
        private void SetGlobalEnableSiteCheck(bool enable)
        {
            if (m_siteCheckManager != null)
            {
                m_siteCheckManager.GlobalEnableSiteCheck(enable);
            }

            if (OnFunctioningStatusEvent != null)
                OnFunctioningStatusEvent(this, enable);
        }

        /// <summary>
        /// Changes which endpoint the next ConnectIS tries, but does not reset
        /// m_firstPrimaryISRetryCount.
        /// </summary>
        public void SetCurrentConnectISIndex(short index)
        {
            this.m_currentISIdx = index;
        }
    }
}
