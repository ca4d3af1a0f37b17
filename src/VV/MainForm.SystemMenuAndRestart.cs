/*
 * Drives MainForm's shutdown and restart sequence, its keyboard shortcuts and its system menu
 * dialogs. Each disconnectAllTimer tick checks whether the siteCHECK, live, event and playback
 * connections are all down. While any is still up, it re-sends disconnect requests and rearms
 * itself. Once all are down and the mode is WaitForLogout, it restarts, closes, returns to the
 * login form, or imports a full database and then restarts, chosen by the
 * m_isRestartingApplication, m_isClosingApplication and m_isImportingDatabase flags that
 * RestartApplication and other code set beforehand. The settings handlers copy dialog results into
 * MainForm fields, persist them with SaveSettings, and call RestartApplication for changes that
 * only apply after a restart.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using RemoteController;
using LangTranslationLib;
using CalroZa;
using WelroNo;
using MelveTix;
using System.IO;
using IC;
using ExpandablePanel;
using PTZCtrl;
using LanreTia;
using LanveLix;
using VideoViewXml;
using GarraRex.Objects;
using PopUpPanelCtrlEx;
using RenroVex;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// Polls the disconnect state once per tick. If everything is down, it acts on
        /// m_currentDisconnectAllMode; otherwise it re-sends the disconnect requests and starts the
        /// timer again, so the check repeats until every connection has dropped.
        /// </summary>
        private void disconnectAllTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped on entry and started again only in the final else branch. Every
            // path that finds all connections down leaves it stopped, so the polling ends there,
            // and slow work below (file copies, message boxes) can't be re-entered by another
            // tick.
            disconnectAllTimer.Stop();
            bool isAllSiteCheckDisconnected = false;
            // siteCHECK counts as finished when the skip flag is set, when there is no site check
            // manager, or when the manager reports every transmitter disconnected.
            if (!m_isNeedToSkipSiteCheckDisconnect)
            {
                if (m_siteCheckManager == null || m_siteCheckManager.IsAllTxerDisconnected())
                {
                    isAllSiteCheckDisconnected = true;
                }
            }
            else
            {
                isAllSiteCheckDisconnected = true;
            }
            // The wait message appears at most once per arming of
            // m_isShownDisconnectSiteCheckWarning. Clearing that flag and setting the skip flag
            // makes the next tick treat siteCHECK as finished. Example: tick 1 finds siteCHECK
            // busy with the warning flag set, so it shows the box, sets the skip flag and falls
            // into the else branch to retry. Tick 2 then ignores siteCHECK. If the warning flag is
            // already false, ticks keep waiting until siteCHECK really finishes.
            if (!isAllSiteCheckDisconnected && m_isShownDisconnectSiteCheckWarning)
            {
                m_isShownDisconnectSiteCheckWarning = false;
                m_isNeedToSkipSiteCheckDisconnect = true;
                AutoHideMessageBox WaitForSiteCheckDisconnectMessageBox = new AutoHideMessageBox(this.Location, this.Size,  LangTranslator.Translate("siteCHECK"), LangTranslator.Translate("System is waiting for siteCHECK to finish checking, please wait."), 30, false);
                WaitForSiteCheckDisconnectMessageBox.Show();
                WaitForSiteCheckDisconnectMessageBox.BringToFront();
            }
            // All four checks must pass. Live and event use their all-disconnected queries, while
            // playback is tested through its any-connected query, negated.
            if (isAllSiteCheckDisconnected && m_liveConnectionManager.GetIsAllSiteDisconnected() && m_eventConnectionManager.GetIsAllSiteDisconnected() && !m_playbackViewManager.GetIsAnySiteConnected())
            {
                // In any other mode nothing happens here, and because the timer was stopped on
                // entry, polling ends.
                if (m_currentDisconnectAllMode == DisconnectAllMode.WaitForLogout)
                {
                    m_ic.Disconnect();
                    System.Threading.Thread.Sleep(250);
                    // RestartApplication sets both m_isRestartingApplication and
                    // m_isClosingApplication, so the restart test has to come before the closing
                    // test. Swapping them would turn every restart into a plain close.
                    if (m_isRestartingApplication)
                    {
                        // Each finishing branch resets the mode to None before it acts.
                        m_currentDisconnectAllMode = DisconnectAllMode.None;
                        // Application.Restart shuts the application down and launches a new
                        // instance with the same command line.
                        System.Windows.Forms.Application.Restart();
                        // Mono's Application.Exit raises no FormClosed, whose handler stops the
                        // analytics threads, and ends only the innermost message loop while a
                        // dialog is open, so this process would stay.
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            // Destroy is called before Environment.Exit because Exit ends the
                            // process at once, and no later handler gets a chance to stop those
                            // threads.
                            m_videoAnalyticsManager.Destroy();
                            Environment.Exit(0);
                        }
                    }
                    else if (m_isClosingApplication)
                    {
                        m_currentDisconnectAllMode = DisconnectAllMode.None;
                        // The logout disabled the form, and Mono's Close ignores a disabled form.
                        this.Enabled = true;
                        this.Close();
                    }
                    else if (!m_isImportingDatabase)
                    {
                        // Any exception from the remote request is swallowed, so a failure there
                        // still lets the login form appear.
                        try
                        {
                            RC_request_method("Java Remote Setting Ultilties", "CloseBrowser", new string[1] { "0" });
                        }
                        catch
                        {
                        }
                        // The group is pushed to the site matrix only after ShowLoginForm returns,
                        // so it uses m_groupID and the admin rights as they stand after that call.
                        // m_groupID must convert to an integer.
                        ShowLoginForm();
                        if (m_siteMatrixForm != null)
                        {
                            m_siteMatrixForm.SetGroup(Convert.ToInt32(m_groupID), m_databaseUserControlRights.IsAdminGroupUser());
                        }
                        m_currentDisconnectAllMode = DisconnectAllMode.None;
                    }
                    else
                    {
                        try
                        {
                            AsyncLogWriter.logMessage(this, "Begin import full database");
                            // Blocks the UI thread for one second before the file work starts.
                            System.Threading.Thread.Sleep(1000);

                            // The flag is cleared before any file is touched, so it is already
                            // false if a copy throws and the catch block restarts.
                            m_isImportingDatabase = false;
                            // The overwrite argument is true, so an existing file at the import
                            // path is replaced rather than causing an IOException.
                            File.Copy(m_backupDatabasePath, m_importDatabasePath, true);

                            DirectoryInfo srcDir = null;
                            DirectoryInfo descDir = null;
                            // documentPath is set only for the Lite and Business models. For other
                            // models it stays empty, and each local folder below becomes just the
                            // separator plus the name, e.g. "\Sitemap" on Windows or "/Sitemap" on
                            // Unix.
                            string documentPath = "";
                            if (Global.SoftwareModel == Global.SOFTWARE_MODEL.Lite || Global.SoftwareModel == Global.SOFTWARE_MODEL.Business)
                            {
                                documentPath = m_commonDocumentsPath + Path.DirectorySeparatorChar + "sureSIGHTVV";
                            }
                            string localGroupVideoViewBackup = documentPath + Path.DirectorySeparatorChar + "GroupVideoView";
                            string databaseGroupVideoViewBackup = m_backupDataPath + Path.DirectorySeparatorChar + "GroupVideoView";
                            // The same pattern repeats for GroupVideoView, Sitemap, temp and
                            // Camera. A folder is handled only when the backup contains it.
                            // Otherwise the local copy is left as it is. An existing local folder
                            // is deleted recursively and recreated, so afterwards it holds only
                            // what CopyAll brings across from the backup, not a merge with old
                            // files.
                            if (Directory.Exists(databaseGroupVideoViewBackup))
                            {
                                if (!Directory.Exists(localGroupVideoViewBackup))
                                {
                                    Directory.CreateDirectory(localGroupVideoViewBackup);
                                }
                                else
                                {
                                    Directory.Delete(localGroupVideoViewBackup, true);
                                    Directory.CreateDirectory(localGroupVideoViewBackup);
                                }
                                srcDir = new DirectoryInfo(databaseGroupVideoViewBackup);
                                descDir = new DirectoryInfo(localGroupVideoViewBackup);

                                EnvironmentManager.CopyAll(srcDir, descDir);
                                AsyncLogWriter.logMessage(this, "Finished group video view import full database=" + localGroupVideoViewBackup);
                            }

                            // Same replace-then-copy steps as GroupVideoView, for the Sitemap
                            // folder.
                            string localSitemapBackup = documentPath + Path.DirectorySeparatorChar + "Sitemap";
                            string databaseSitemapBackup = m_backupDataPath + Path.DirectorySeparatorChar + "Sitemap";
                            if (Directory.Exists(databaseSitemapBackup))
                            {
                                if (!Directory.Exists(localSitemapBackup))
                                {
                                    Directory.CreateDirectory(localSitemapBackup);
                                }
                                else
                                {
                                    Directory.Delete(localSitemapBackup, true);
                                    Directory.CreateDirectory(localSitemapBackup);
                                }
                                srcDir = new DirectoryInfo(databaseSitemapBackup);
                                descDir = new DirectoryInfo(localSitemapBackup);
                                EnvironmentManager.CopyAll(srcDir, descDir);
                                AsyncLogWriter.logMessage(this, "Finished Sitemap import full database" + localSitemapBackup);
                            }

                            // Same replace-then-copy steps, for the temp folder.
                            string localTempBackup = documentPath + Path.DirectorySeparatorChar + "temp";
                            string databaseTempBackup = m_backupDataPath + Path.DirectorySeparatorChar + "temp";
                            if (Directory.Exists(databaseTempBackup))
                            {
                                if (!Directory.Exists(localTempBackup))
                                {
                                    Directory.CreateDirectory(localTempBackup);
                                }
                                else
                                {
                                    Directory.Delete(localTempBackup, true);
                                    Directory.CreateDirectory(localTempBackup);
                                }
                                srcDir = new DirectoryInfo(databaseTempBackup);
                                descDir = new DirectoryInfo(localTempBackup);
                                EnvironmentManager.CopyAll(srcDir, descDir);
                                AsyncLogWriter.logMessage(this, "Finished temp import full database" + localTempBackup);
                            }

                            // Same replace-then-copy steps, for the Camera folder.
                            string localCameraBackup = documentPath + Path.DirectorySeparatorChar + "Camera";
                            string databaseCameraBackup = m_backupDataPath + Path.DirectorySeparatorChar + "Camera";
                            if (Directory.Exists(databaseCameraBackup))
                            {
                                if (!Directory.Exists(localCameraBackup))
                                {
                                    Directory.CreateDirectory(localCameraBackup);
                                }
                                else
                                {
                                    Directory.Delete(localCameraBackup, true);
                                    Directory.CreateDirectory(localCameraBackup);
                                }
                                srcDir = new DirectoryInfo(databaseCameraBackup);
                                descDir = new DirectoryInfo(localCameraBackup);
                                EnvironmentManager.CopyAll(srcDir, descDir);
                                AsyncLogWriter.logMessage(this, "Finished camera import full database" + localCameraBackup);
                            }
                            // Reached only if the database file and all four folders were handled
                            // without an exception. A failed import is not recorded as
                            // ImportFullDatabase.
                            m_ic.LogUserOperation(UserOperation.ImportFullDatabase);

                            // The confirmation is shown before the restart is requested.
                            // RestartApplication then sets the restart flags and calls
                            // LogoutSystem.
                            ShowMessageEx(LangTranslator.Translate("Database has been imported, and will restart now"), LangTranslator.Translate("Database import"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            System.Threading.Thread.Sleep(500);
                            RestartApplication();
                        }
                        catch (Exception ex)
                        {
                            AsyncLogWriter.logCatch(this, ex);
                            ShowMessageEx(LangTranslator.Translate("Error in importing database:") + ex.Message, LangTranslator.Translate("Database import"), MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            RestartApplication();
                        }
                    }
                }
            }
            else
            {
                // Not everything is down yet. DisconnectAll is used when m_ic is non-null and
                // reports IsConnected, and DisconnectAllWithoutIC otherwise. These requests are
                // re-sent on every tick until the check above passes, including ticks where only
                // siteCHECK is still pending.
                if (m_ic != null && m_ic.IsConnected())
                {
                    m_globalConnectionManager.DisconnectAll();
                }
                else
                {
                    m_globalConnectionManager.DisconnectAllWithoutIC();
                }
                m_playbackViewManager.DisconnectAll();
                // Rearming here is the only thing that keeps the polling going.
                disconnectAllTimer.Start();
            }
        }

        /// <summary>
        /// Non-forcing overload. The force value only appears in the log line.
        /// </summary>
        private void RestartApplication()
        {
            RestartApplication(false);
        }

        /// <summary>
        /// Marks the application as both closing and restarting, skips the disconnection
        /// confirmation, and starts a logout. The disconnectAllTimer tick later reads these flags
        /// and takes its restart branch. Any exception is swallowed, and the flags stay set.
        /// </summary>
        private void RestartApplication(bool force)
        {
            try
            {
                MelveTix.AsyncLogWriter.logError(this, "RestartApplication,force=" + force);
                m_needToAskForDisconnectionConfirmation = false;
                m_isClosingApplication = true;
                m_isRestartingApplication = true;
                LogoutSystem();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Polls keys on each tick, but only keys that IsKeyDownFromThisSoftware attributes to this
        /// application. The else-if chain handles at most one key per tick, in the order listed.
        /// With ESC and F5 both down, for example, only ESC is acted on.
        /// </summary>
        private void winKeyDetectTimer_Tick(object sender, EventArgs e)
        {
            if (WinKeyboardInput.IsKeyDownFromThisSoftware())
            {
                // ESC returns the live and playback views to the main screen when they are
                // anywhere else. The event view is moved only when it is floating, and then to its
                // pop-up screen rather than the main screen.
                if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.ESC))
                {
                    if (m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelEx.DisplayStatus.MainScreen)
                    {
                        m_liveVideoViewManager.ShowMainScreen();
                    }

                    if (m_eventVideoViewManager.GetDisplayStatus() == PopUpPanelEx.DisplayStatus.Floating)
                    {
                        m_eventVideoViewManager.ShowPopUpScreen();
                    }

                    if (m_playbackViewManager.GetDisplayStatus() != PopUpPanelEx.DisplayStatus.MainScreen)
                    {
                        m_playbackViewManager.ShowMainScreen();
                    }
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.F5))
                {
                    // F5 and F6 share one click handler. The only difference is the sender, the
                    // live or the playback toolbar button.
                    liveViewToolStripButton_Click(liveViewToolStripButton, null);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.F6))
                {
                    liveViewToolStripButton_Click(playbackViewToolStripButton, null);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.F10))
                {
                    // F10 does nothing while the live view is floating.
                    if (m_liveVideoViewManager.GetDisplayStatus() != PopUpPanelEx.DisplayStatus.Floating)
                        ShowFullScreenInCurrentView();
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.LeftArrow))
                {
                    // From here on, each matching key is forwarded unchanged to the playback
                    // manager.
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.LeftArrow);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.RightArrow))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.RightArrow);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.NumPad0))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.NumPad0);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.Key0))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.Key0);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.NumPad1))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.NumPad1);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.Key1))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.Key1);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.NumPad2))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.NumPad2);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.Key2))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.Key2);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.NumPad3))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.NumPad3);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.Key3))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.Key3);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.NumPad4))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.NumPad4);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.NumPad5))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.NumPad5);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.UpArrow))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.UpArrow);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.DownArrow))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.DownArrow);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.PageUp))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.PageUp);
                }
                else if (WinKeyboardInput.IsKeyDown(WinKeyboardInput.Keys.PageDown))
                {
                    m_playbackViewManager.SetKeyDown(WinKeyboardInput.Keys.PageDown);
                }
            }
        }

        /// <summary>
        /// Opens the system log as a modal dialog. Topmost is disabled before and enabled after,
        /// the same bracket the settings and language handlers use. Each analytics flag is true
        /// only when its licensed count is above zero, so a count of 0 hides that feature, for
        /// example.
        /// </summary>
        private void systemLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();
            using (SystemLogForm frm = new SystemLogForm(m_ic, m_siteTreeViewManager, m_videoAnalyticsManager, m_maxNumOfPeopleCountingCamAllowed > 0, m_maxNumOfIntrusionDetectionAllowed > 0, m_maxNumOfLoiteringDetectionAllowed > 0, m_maxNumOfUnattendedObjDetectionAllowed > 0))
            {
                frm.ShowDialog(this);
            }
            EnableAllTopMost();
        }

        /// <summary>
        /// Shows the settings dialog with the current fields loaded. On OK, each value that differs
        /// is copied back. Local settings set isChanged, so SaveSettings runs once for all of them.
        /// siteCHECK options are written through m_ic.UpdateSystemSettings and don't count toward
        /// isChanged. On Cancel nothing is copied, but the performance and language sub-handlers
        /// may already have saved or requested a restart while the dialog was open.
        /// </summary>
        private void systemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isNeedToRestart = false;
            DisableAllTopMost();
            using (SystemSettingsForm frm = new SystemSettingsForm(m_ic))
            {
                // The four handlers are attached before ShowDialog because the dialog raises these
                // events while it is still open. They are detached again after it closes.
                frm.OnChangeEventAlertSettingsEvent += new SystemSettingsForm.ChangeEventAlertSettingsEvent(frm_OnChangeEventAlertSettingsEvent);
                frm.OnChangeLiveVideoResolutionClickedEvent += new SystemSettingsForm.ChangeLiveVideoResolutionClickedEvent(frm_OnChangeLiveVideoResolutionClickedEvent);
                frm.OnChangePerformanceModeClickedEvent += new SystemSettingsForm.ChangePerformanceModeClickedEvent(frm_OnChangePerformanceModeClickedEvent);
                frm.OnChangeLangEvent += new SystemSettingsForm.ChangeLangEvent(frm_OnChangeLangEvent);
                frm.MaxNumOfCamAllowedInLiveViewBasedOnLicense = m_maxNumOfCamAllowedInLiveViewBasedOnLicense;
                frm.EnableAutoRedial = m_isAutoRedialEnabled;
                frm.EnableReconnectLastViewingCam = m_isEnabledReconnectLastViewingCam;
                frm.EnableCamImage = m_isEnabledCamImage;
                frm.EnableAutoStartUp = m_isAutoStartUpEnabled;
                frm.EnableSureRecRecordingWizard = m_isShowSureRecRecordingWizard;
                frm.VideoSettingPrepare(autoViewImageList, m_defaultLiveVideoView, m_defaultTempPath);
                frm.SetDialbackConnectionTime(m_dialbackConnectionTimeOutTime);
                frm.EnableUseJavaRuntime = m_isEnabledUseJavaRuntime;
                frm.EnableEventServer = m_isEventServerListen;
                // Only OK applies changes. Any other result skips straight to detaching the
                // handlers.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    bool isChanged = false;
                    if (m_defaultLiveVideoView != frm.GetDefaultView)
                    {
                        m_defaultLiveVideoView = frm.GetDefaultView;
                        isChanged = true;
                    }

                    if (frm.IsDialbackConnectionTimeOutChanged())
                    {
                        m_dialbackConnectionTimeOutTime = frm.GetDialbackConnectionTime();
                        // The converted seconds go into a static field of
                        // DialbackConnectionManager, so the new timeout applies to that whole
                        // class, not to one instance.
                        DialbackConnectionManager.m_disconectDialbackTimeInSecond = SystemSettingsForm.ConvertDialbackConnectionTimeOutToSecond(m_dialbackConnectionTimeOutTime);
                        isChanged = true;
                    }

                    if (m_isAutoStartUpEnabled != frm.EnableAutoStartUp)
                    {
                        m_isAutoStartUpEnabled = frm.EnableAutoStartUp;
                        isChanged = true;
                    }

                    // The camera image option is the only change in this dialog that forces a
                    // restart, handled after the dialog has been disposed.
                    if (m_isEnabledCamImage != frm.EnableCamImage)
                    {
                        m_isEnabledCamImage = frm.EnableCamImage;
                        isChanged = true;
                        isNeedToRestart = true;
                    }

                    if (m_isEnabledReconnectLastViewingCam != frm.EnableReconnectLastViewingCam)
                    {
                        m_isEnabledReconnectLastViewingCam = frm.EnableReconnectLastViewingCam;
                        isChanged = true;
                    }

                    if (m_isEnabledUseJavaRuntime != frm.EnableUseJavaRuntime)
                    {
                        m_isEnabledUseJavaRuntime = frm.EnableUseJavaRuntime;
                        isChanged = true;
                    }
                    if (m_isEventServerListen != frm.EnableEventServer)
                    {
                        m_isEventServerListen = frm.EnableEventServer;
                        isChanged = true;

                        // The field ends up holding SetListen's return value, not the checkbox
                        // value. If SetListen returns false, false is what SaveSettings stores.
                        m_isEventServerListen = m_eventServerForm.SetListen(m_isEventServerListen , m_EventServerPort);
                    }
                    if (m_isAutoRedialEnabled != frm.EnableAutoRedial)
                    {
                        m_isAutoRedialEnabled = frm.EnableAutoRedial;
                        isChanged = true;
                        // Logs the change, then pushes the new value to the live, event and
                        // playback managers so it takes effect without a restart.
                        if (m_isAutoRedialEnabled)
                        {
                            m_ic.LogUserOperation(UserOperation.EnableAutoRedial);
                        }
                        else
                        {
                            m_ic.LogUserOperation(UserOperation.DisableAutoRedial);
                        }
                        m_liveConnectionManager.IsAutoRedialEnabled = m_isAutoRedialEnabled;
                        m_eventConnectionManager.IsAutoRedialEnabled = m_isAutoRedialEnabled;
                        m_playbackViewManager.IsAutoRedialEnabled = m_isAutoRedialEnabled;
                    }

                    // A null list means there is nothing to send. The loop stops at the first
                    // entry whose ISChecked is null, so later entries are skipped. For example,
                    // with [A set, B null, C set] only A is sent. Each sent entry is logged
                    // separately.
                    if (frm.GetNewSiteCheckOrNewThreeGSiteList(SystemSettingsForm.SiteCheckListViewType.SiteCheck) != null)
                    {
                        SystemSettingsForm.SiteCheckDetailList[] sddl = frm.GetNewSiteCheckOrNewThreeGSiteList(SystemSettingsForm.SiteCheckListViewType.SiteCheck);
                        for (int i = 0; i < sddl.Length; i++)
                        {
                            if (sddl[i].ISChecked == null)
                                break;
                            m_ic.LogUserOperation(UserOperation.UpdateSiteCheckList);
                            m_ic.updateSiteCheckList(sddl[i].site_id, sddl[i].ISChecked);
                        }
                    }
                    // Same walk and same null stop as the siteCHECK list, for the site network
                    // type list.
                    if (frm.GetNewSiteCheckOrNewThreeGSiteList(SystemSettingsForm.SiteCheckListViewType.SiteNetworkType) != null)
                    {
                        SystemSettingsForm.SiteCheckDetailList[] sddl = frm.GetNewSiteCheckOrNewThreeGSiteList(SystemSettingsForm.SiteCheckListViewType.SiteNetworkType);
                        for (int i = 0; i < sddl.Length; i++)
                        {
                            if (sddl[i].ISChecked == null)
                                break;
                            m_ic.LogUserOperation(UserOperation.UpdateSiteNetworkTypeList);
                            m_ic.UpdateSiteNetworkTypeList(sddl[i].site_id, sddl[i].ISChecked);
                        }
                    }
                    // Each siteCHECK option below follows one pattern: compare the previous and
                    // new values, log the change, and write it under CCC_SITE_CHECK, with flags
                    // written as "1" or "0".
                    if (frm.GetPreviousSiteCheckEnable(SystemSettingsForm.SiteCheckListViewType.SiteCheck) !=
                        frm.GetNewSiteCheckEnable(SystemSettingsForm.SiteCheckListViewType.SiteCheck))
                    {
                        bool siteCheckEnabledValue = frm.GetNewSiteCheckEnable(SystemSettingsForm.SiteCheckListViewType.SiteCheck);
                        if (siteCheckEnabledValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheck);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCheck);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_ENABLED, siteCheckEnabledValue ? "1" : "0");
                    }

                    // Writes the hour as a two-digit "HH:00" string. For example, 7 gives "0" +
                    // "7" + ":00" = "07:00", and 14 gives "14:00".
                    if (frm.GetNewBeginTime() != frm.GetPreviousBeginTime())
                    {
                        int newBeginTime = frm.GetNewBeginTime();
                        string beginTimeValue = string.Empty;

                        if (newBeginTime < 10)
                            beginTimeValue = "0";

                        beginTimeValue += newBeginTime.ToString().Trim();
                        beginTimeValue += ":00";

                        m_ic.LogUserOperation(UserOperation.ChangedSiteCheckTime);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_BEGIN, beginTimeValue);
                    }



                    if (frm.GetNewEnableNotRecordingWrn() != frm.GetPreviousEnableNotRecordingWrn())
                    {
                        bool notRecordingWrnValue = frm.GetNewEnableNotRecordingWrn();
                        if (notRecordingWrnValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckNotRecordingWrn);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCheckNotRecordingWrn);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_RRECORDING_NOT_ENABLED, notRecordingWrnValue ? "1" : "0");
                    }

                    if (frm.GetNewEnableDisarmWrn() != frm.GetPreviousEnableDisarmWrn())
                    {
                        bool disarmWrnValue = frm.GetNewEnableDisarmWrn();
                        if (disarmWrnValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckDisarmWrn);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCheckDisarmWrn);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_DISARMED, disarmWrnValue ? "1" : "0");
                    }

                    if (frm.GetNewEnableLessDialbackEntryWrn() != frm.GetPreviousEnableLessDialbackEntryWrn())
                    {
                        bool lessDialbackEntryWrnValue = frm.GetNewEnableLessDialbackEntryWrn();
                        if (lessDialbackEntryWrnValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckLessDialbackEntryWrn);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCheckLessDialbackEntryWrn);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_LESS_DIAL_BACK_ENTRY, lessDialbackEntryWrnValue ? "1" : "0");
                    }

                    if (frm.GetNewEnableDialbackRetryCountWrn() != frm.GetPreviousEnableDialbackRetryCountWrn())
                    {
                        bool dialbackRetryCountWrnValue = frm.GetNewEnableDialbackRetryCountWrn();
                        if (dialbackRetryCountWrnValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckDialbackRetryCountWrn);
                        else
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckDialbackRetryCountWrn);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT, dialbackRetryCountWrnValue ? "1" : "0");
                    }

                    if (frm.GetNewEnableDialbackNotMatchWrn() != frm.GetPreviousEnableDialbackNotMatchWrn())
                    {
                        bool dialbackEntryNotMatchWrnValue = frm.GetNewEnableDialbackNotMatchWrn();
                        if (dialbackEntryNotMatchWrnValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckDialbackNotMatchWrn);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCheckDialbackNotMatchWrn);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_DIAL_BACK_ENTRY_NOT_MATCH, dialbackEntryNotMatchWrnValue ? "1" : "0");
                    }

                    if (frm.GetNewEnableSiteCheckWrnSound() != frm.GetPreviousEnableSiteCheckWrnSound())
                    {
                        bool siteCheckWrnValue = frm.GetNewEnableSiteCheckWrnSound();
                        // The warning sound is the only siteCHECK option that also updates a
                        // MainForm field, m_siteCheckWrnEvent, on top of the stored setting.
                        m_siteCheckWrnEvent = siteCheckWrnValue;
                        if (siteCheckWrnValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCheckWrnAlert);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCheckWrnAlert);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_WARNING_EVENT, siteCheckWrnValue ? "1" : "0");
                    }

                    if (frm.GetNewRecordingStatusChecking() != frm.GetPreviousRecordingStatusChecking())
                    {
                        bool siteCheckCheckingValue = frm.GetNewRecordingStatusChecking();
                        if (siteCheckCheckingValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCHECKRecordingStatusChecking);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCHECKRecordingStatusChecking);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.SSS_SITE_CHECK_RECORDING_STATUS, siteCheckCheckingValue ? "1" : "0");
                    }


                    if (frm.GetNewArmDisarmStatusChecking() != frm.GetPreviousArmDisarmStatusChecking())
                    {
                        bool siteCheckCheckingValue = frm.GetNewArmDisarmStatusChecking();
                        if (siteCheckCheckingValue)
                            m_ic.LogUserOperation(UserOperation.EnableSiteCHECKArmDisarmStatusChecking);
                        else
                            m_ic.LogUserOperation(UserOperation.DisableSiteCHECKArmDisarmStatusChecking);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.SSS_SITE_CHECK_ARM_DISARM_STATUS, siteCheckCheckingValue ? "1" : "0");
                    }

                    // The interval is stored as a plain integer string, e.g. 15 becomes "15". It
                    // is logged with the same operation as the begin time.
                    if (frm.GetNewTimeInterval() != frm.GetPreviousTimeInterval())
                    {
                        int timeInterval = frm.GetNewTimeInterval();
                        m_ic.LogUserOperation(UserOperation.ChangedSiteCheckTime);
                        m_ic.UpdateSystemSettings(Global.CCC_SITE_CHECK, Global.CCC_SITE_CHECK_TIME_INTERVAL, (timeInterval).ToString().Trim());
                    }

                    if (m_isShowSureRecRecordingWizard != frm.EnableSureRecRecordingWizard)
                    {
                        m_isShowSureRecRecordingWizard = frm.EnableSureRecRecordingWizard;
                        isChanged = true;
                    }

                    // The new footage path is pushed to the playback manager right away, as well
                    // as being saved.
                    if (m_defaultTempPath != frm.GetDefaultFootagePath)
                    {
                        m_defaultTempPath = frm.GetDefaultFootagePath;
                        m_playbackViewManager.SetDefaultTempPath(m_defaultTempPath);
                        isChanged = true;
                    }                    

                    if (isChanged)
                    {
                        SaveSettings();
                    }
                }
                // Removing works with fresh delegate instances because delegate removal matches on
                // target and method. This runs whether or not OK was pressed.
                frm.OnChangeEventAlertSettingsEvent -= new SystemSettingsForm.ChangeEventAlertSettingsEvent(frm_OnChangeEventAlertSettingsEvent);
                frm.OnChangeLiveVideoResolutionClickedEvent -= new SystemSettingsForm.ChangeLiveVideoResolutionClickedEvent(frm_OnChangeLiveVideoResolutionClickedEvent);
                frm.OnChangePerformanceModeClickedEvent -= new SystemSettingsForm.ChangePerformanceModeClickedEvent(frm_OnChangePerformanceModeClickedEvent);
                frm.OnChangeLangEvent -= new SystemSettingsForm.ChangeLangEvent(frm_OnChangeLangEvent);
            }
            EnableAllTopMost();
            // Runs after the dialog is disposed and topmost is restored. Because isNeedToRestart
            // implies isChanged, the settings were already saved once. They are saved again before
            // the restart is requested.
            if (isNeedToRestart)
            {
                SaveSettings();
                ShowMessageEx(LangTranslator.Translate("Restart is needed to change the update!"), LangTranslator.Translate("Update"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                RestartApplication();
            }
        }

        /// <summary>
        /// Edits six live performance modes, one per camera-count band. Indices 0 to 5 map to 1-4,
        /// 5-9, 10-16, 17-25, 26-36 and 37-64 cameras. On OK, it stores them, passes them to the
        /// live manager, recomputes the frame rate for the current view and saves. Exceptions are
        /// only logged.
        /// </summary>
        private void frm_OnChangePerformanceModeClickedEvent(object sender)
        {
            try
            {
                using (VV.SystemSettings.FormPerformanceMode frmPerformanceMode = new VV.SystemSettings.FormPerformanceMode())
                {
                    frmPerformanceMode.SetPerformanceMode(m_livePerformanceMode1to4Cam, m_livePerformanceMode5to9Cam, m_livePerformanceMode10to16Cam, m_livePerformanceMode17to25Cam, m_livePerformanceMode26to36Cam, m_livePerformanceMode37to64Cam);
                    if (frmPerformanceMode.ShowDialog() == DialogResult.OK)
                    {
                        m_livePerformanceMode1to4Cam = frmPerformanceMode.GetPerformanceMode(0);
                        m_livePerformanceMode5to9Cam = frmPerformanceMode.GetPerformanceMode(1);
                        m_livePerformanceMode10to16Cam = frmPerformanceMode.GetPerformanceMode(2);
                        m_livePerformanceMode17to25Cam = frmPerformanceMode.GetPerformanceMode(3);
                        m_livePerformanceMode26to36Cam = frmPerformanceMode.GetPerformanceMode(4);
                        m_livePerformanceMode37to64Cam = frmPerformanceMode.GetPerformanceMode(5);
                        m_liveVideoViewManager.SetPerformanceMode(m_livePerformanceMode1to4Cam, m_livePerformanceMode5to9Cam, m_livePerformanceMode10to16Cam, m_livePerformanceMode17to25Cam, m_livePerformanceMode26to36Cam, m_livePerformanceMode37to64Cam);
                        UpdateFrameRate(m_liveVideoViewManager.GetCurrentVideoView());
                        SaveSettings();
                    }
                }
            }
            catch (Exception exx)
            {
                AsyncLogWriter.logCatch(this, exx);
            }
        }

        /// <summary>
        /// Preselects the current code page. Only a different code page is saved and leads to a
        /// restart. Picking the same one, or cancelling, changes nothing.
        /// </summary>
        private void frm_OnChangeLangEvent(object sender)
        {
            DisableAllTopMost();
            m_langSelectionForm.SetCodePageSelected(m_codePageSelected);
            if (m_langSelectionForm.ShowDialog(this) == DialogResult.OK)
            {
                string newCodePage = m_langSelectionForm.GetSelectedCodePage();
                if (newCodePage != m_codePageSelected)
                {
                    m_codePageSelected = newCodePage;
                    SaveSettings();
                    ShowMessageEx(LangTranslator.Translate("Language will be changed after restart!"), LangTranslator.Translate("Update"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RestartApplication();
                }
            }
            EnableAllTopMost();
        }

        /// <summary>
        /// Forwards the request to the global event indicator's configuration handler, with
        /// MainForm as sender.
        /// </summary>
        private void frm_OnChangeEventAlertSettingsEvent(object sender)
        {
            globalEventIndicatorCtrl_OnConfigurationShowEvent(this);
        }

        /// <summary>
        /// The result is in seconds. NeverTimeout gives -1 and T0Sec gives 0. Any value not listed falls
        /// back to 20 seconds.
        /// </summary>
        private int ConvertViewTimeOutSelectionToTimeInSecond(SystemSettingsForm.ViewTimeOutSelections viewTimeOutSelection)
        {
            // The T20Sec case and the default both give 20 seconds.
            switch (viewTimeOutSelection)
            {
                case SystemSettingsForm.ViewTimeOutSelections.NeverTimeout:
                    return -1;
                case SystemSettingsForm.ViewTimeOutSelections.T0Sec:
                    return 0;
                case SystemSettingsForm.ViewTimeOutSelections.T10Sec:
                    return 10;
                case SystemSettingsForm.ViewTimeOutSelections.T20Sec:
                    return 20;
                case SystemSettingsForm.ViewTimeOutSelections.T30Sec:
                    return 30;
                case SystemSettingsForm.ViewTimeOutSelections.T1Min:
                    return 60;
                case SystemSettingsForm.ViewTimeOutSelections.T3Min:
                    return 180;
                default:
                    return 20;
            }
        }

        /// <summary>
        /// Inverse of ConvertViewTimeOutSelectionToTimeInSecond for the seven listed values, which
        /// round-trip exactly. Any other number falls back to T20Sec. A stored 45, for example,
        /// comes back as T20Sec and then as 20 seconds. The order of the case labels has no effect.
        /// </summary>
        private SystemSettingsForm.ViewTimeOutSelections ConvertViewTimeOutInSecondToViewTimeOutSelection(int viewTimeOutTimeInSecond)
        {
            switch (viewTimeOutTimeInSecond)
            {
                case -1:
                    return SystemSettingsForm.ViewTimeOutSelections.NeverTimeout;
                case 0:
                    return SystemSettingsForm.ViewTimeOutSelections.T0Sec;
                case 10:
                    return SystemSettingsForm.ViewTimeOutSelections.T10Sec;
                case 20:
                    return SystemSettingsForm.ViewTimeOutSelections.T20Sec;
                case 60:
                    return SystemSettingsForm.ViewTimeOutSelections.T1Min;
                case 30:
                    return SystemSettingsForm.ViewTimeOutSelections.T30Sec;
                case 180:
                    return SystemSettingsForm.ViewTimeOutSelections.T3Min;
                default:
                    return SystemSettingsForm.ViewTimeOutSelections.T20Sec;
            }
        }
    }
}
