/*
 * Gives the main window's handlers for arm/disarm, the patrol schedule, on-screen history, remote
 * setting pages, disconnecting all sites, playback from live or event views, and deleting or
 * editing sites. The patrol toolbar button's Checked state is kept in step with the schedule by
 * StartPatrolSchedule, StopPatrolSchedule and the data-ready handler, and clicking the button
 * reads that state to choose start or stop. A remote setting page opens either in a browser or
 * through a separately started setting utility that is sent a request. For dialback sites the
 * site's address is resolved asynchronously, so the site object is parked in m_tempSiteObj until
 * onSlinkResolveDone finishes the request. Modal dialogs are wrapped in DisableAllTopMost and
 * EnableAllTopMost so top-most windows are turned off while the dialog is up and restored
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Nomad.Controls;

using RemoteController;
using IC;
using LangTranslationLib;
using CommonClass;
using System.Drawing;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        #region GUI Controls

        /// <summary>
        /// Image list of the liveViewListTreeView.
        /// </summary>

        /// <summary>
        /// Image list of the liveSiteSelectionTreeViewTreeView.
        /// </summary>

        /// <summary>
        /// MenuItem for clearing event in connection status list.
        /// </summary>

        /// <summary>
        /// Starts or stops the patrol schedule
        /// </summary>

        #endregion

        #region Fields
        /// <summary>
        /// information client in charge of TCP communication with server
        /// </summary>

        /// <summary>
        /// Used to maintain the whole patrol schedule
        /// </summary>

        private GarraRex.Objects.SiteObj m_tempSiteObj = null;

        /// <summary>
        /// Numeric ID of the site whose setting page was last requested from the setting utility;
        /// -1 until the first request sets it.
        /// </summary>
        private Int32 m_currentOpeningSettingPageSiteID = -1;
        /// <summary>
        /// Set to true when playback is started from a live or event view through the menu handlers
        /// below.
        /// </summary>
        private bool m_isShowInPlaybackViewRequired = false;

        /// <summary>
        /// If remote communication use JRE, then remote site setting must also use JRE
        /// </summary>

        /// <summary>
        ///  This object is responsible to resolve the IP address and available port from UDP request 
        /// </summary>
        #endregion

        #region User interface actions
        private void armDisarmStatusBtn_Click(object sender, EventArgs e)
        {
            // Arm/disarm is offered when the selected site supports either the built-in arm/disarm
            // input feature or the scheduled arm/disarm feature.
            if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportBuiltInArmDisArmInput))
                || m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportScheduledArmDisArm)))
            {
                // Both the database-level settings right and the site's SystemSetting group right
                // are required; if either is missing the click does nothing, with no message.
                if (m_databaseUserControlRights.IsAllowSettings() && m_siteUserControlRights.GetGroupRight(m_connectionStatusManager.SelectedSiteID, SDKContainer.GroupRights.SystemSetting ))
                {
                    bool isEnable = false;
                    bool isWaitFromServerResponse = false;
                    // Reads the site's current armed state into isEnable so the dialog can open
                    // showing it.
                    m_globalConnectionManager.GetArmDisarmStatus(m_connectionStatusManager.SelectedSiteID, ref isEnable, ref isWaitFromServerResponse);

                    SDKContainer.ArmDisarmMode siteArmMode = m_globalConnectionManager.GetArmDisarmMode(m_connectionStatusManager.SelectedSiteID);
                    // Only sites in Software arm mode get the dialog; for any other mode this
                    // handler takes no action.
                    if (siteArmMode == SDKContainer.ArmDisarmMode.Software)
                    {
                        using (ArmSoftwareSettingForm frm = new ArmSoftwareSettingForm(armDisarmAndSecuritySwitchImageList))
                        {
                            frm.GUISetting(isEnable);

                            // Pairs with EnableAllTopMost after the dialog, so it is called on
                            // both the OK and Cancel paths.
                            DisableAllTopMost();

                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                //set arm/disarm status
                                string siteName = m_siteTreeViewManager.GetSiteName(m_connectionStatusManager.SelectedSiteID);
                                // The operation is logged as armed or disarmed from the dialog's
                                // choice before the new status is sent to the site.
                                if (frm.GetIsEnable())
                                {
                                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.SoftwareArmDisarmArmed, siteName, m_connectionStatusManager.SelectedSiteID);
                                }
                                else
                                {
                                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.SoftwareArmDisarmDisarmed, siteName, m_connectionStatusManager.SelectedSiteID);
                                }

                                // The status is applied only when the dialog returns OK;
                                // cancelling leaves the site unchanged.
                                m_globalConnectionManager.SetSoftwareArmStatus(m_connectionStatusManager.SelectedSiteID, frm.GetIsEnable());
                            }
                            EnableAllTopMost();
                        }
                    }
                }
            }
            else
            {
                // Reached when the site supports neither arm/disarm feature; which error text is
                // shown depends on the database recording right.
                if (m_databaseUserControlRights.IsAllowRecording() == false)
                {
                    //System administrator right is needed
                    ShowMessageEx(LangTranslator.Translate("sureSIGHT") + "-" + LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    ShowMessageEx(m_siteTreeViewManager.GetSiteName(m_connectionStatusManager.SelectedSiteID) + "-" + LangTranslator.Translate("Control right is needed."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    //ControlRight is needed.
                }
            }
        }

        private void patrolSchedulerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Marking the schedule data stale means the next StartPatrolSchedule reloads it
            // through GetPatrolScheduleDataReady, so edits made in the dialog are picked up.
            m_patrolSchedule.IsDataReady = false;

            using (PatrolScheduleForm frm = new PatrolScheduleForm(m_siteTreeViewManager, m_ic, m_patrolSchedule, liveViewImageList, siteSelectionImageList, m_groupID))
            {
                DisableAllTopMost();
                //Existing schedule
                if (frm.ShowDialog(this) == DialogResult.Cancel) // Save button = DialogResult.OK
                {
                    //Current is still running?
                    if (m_patrolSchedule.IsRunning)
                    {
                        patrolScheduleEableToolStripBtn.Checked = true;
                    }
                    else
                    {
                        patrolScheduleEableToolStripBtn.Checked = false;
                    }
                }
                EnableAllTopMost();
            }

        }

        /// <summary>
        /// Request to run the patrol schedule
        /// </summary>
        public void StartPatrolSchedule()
        {
            // The button is checked at once, even when the run has to wait for the schedule data
            // to load.
            patrolScheduleEableToolStripBtn.Checked = true;

            //Check the data is ready or not. If data is not ready, set the IsRequestRun = true to run the patrol schedule after the data is ready.
            if (m_patrolSchedule.IsDataReady)
            {
                m_patrolSchedule.RunPatrolSchedule();
            }
            else
            {
                // IsRequestRun tells patrolSchedule_OnPatrolScheduleDataReadyEvent to start the
                // run once the requested data has arrived.
                m_patrolSchedule.IsRequestRun = true;
                m_patrolSchedule.GetPatrolScheduleDataReady(m_groupID);
            }
        }

        /// <summary>
        /// Request to stop running the patrol schedule
        /// </summary>
        public void StopPatrolSchedule()
        {
            // The patrol thread is stopped first and the button unchecked afterwards.
            m_patrolSchedule.StopPatrolThread();
            patrolScheduleEableToolStripBtn.Checked = false;
        }


        # region PatrolSchedule: used when patrol group is enable
        private void m_ic_OnPatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable)
        {
            // Only an enable notice acts; a false value does not stop a schedule that is already
            // running.
            if (isPatrolEnable)
            {
                m_patrolSchedule.IsRunAtStartUp = isPatrolEnable;
                StartPatrolSchedule();
            }
        }
        #endregion

        /// <summary>
        /// A non-null array means the view being deleted is used by patrol schedules, so the prompt
        /// warns that they will go too; a null array takes the plain delete path. Both paths read
        /// liveViewListTreeView.SelectedNode for the name and the view ID.
        /// </summary>
        private void m_ic_OnToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (toBeDeletedSchedule != null)//Should sure to delete the patrol schedule
            {
                if (ShowMessageEx(LangTranslator.Translate("Delete this view will delete its related patrol schedule. Are you sure to delete") + " \"" + liveViewListTreeView.SelectedNode.Text + "\"?"
                    , LangTranslator.Translate("Delete")
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Warn the user delete that deletes all subnotes
                    if (liveViewListTreeView.SelectedNode.Nodes.Count > 0 && ShowMessageEx(LangTranslator.Translate("Delete this node will delete all its subnodes, are you sure?"), "Delete",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {//Release the GUI
                        return;
                    }

                    // The view ID comes from the selected node's Tag; the node is deleted first,
                    // then the patrol view lists that referred to it.
                    String viewID = m_siteTreeViewManager.GetVideoViewID(liveViewListTreeView.SelectedNode.Tag);
                    m_ic.DeleteGroupTreeNode(viewID);
                    m_ic.DelPatrolViewListWhenDelView(viewID, toBeDeletedSchedule);

                    // The schedule data is marked stale so the next start reloads it without the
                    // deleted view, and the live tree is then rebuilt.
                    m_patrolSchedule.IsDataReady = false;
                    m_siteTreeViewManager.GetFullLiveTreeView();
                }
            }
            else//delete, no related patrol schedule
            {
                if (ShowMessageEx(LangTranslator.Translate("Are you sure to delete") + " \"" + liveViewListTreeView.SelectedNode.Text + "\"?", LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Warn the user delete that deletes all subnotes
                    if (liveViewListTreeView.SelectedNode.Nodes.Count > 0 && ShowMessageEx(LangTranslator.Translate("Delete this node will delete all its subnodes, are you sure?"), "Delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {//Release the GUI
                        return;
                    }

                    String viewID = m_siteTreeViewManager.GetVideoViewID(liveViewListTreeView.SelectedNode.Tag);
                    m_ic.DeleteGroupTreeNode(viewID);
                    // Same sequence as the schedule branch; here the array passed on is null.
                    m_ic.DelPatrolViewListWhenDelView(viewID, toBeDeletedSchedule);

                    m_patrolSchedule.IsDataReady = false;
                    m_siteTreeViewManager.GetFullLiveTreeView();
                }
            }

        }

        /// <summary>
        /// Start to run the schedule if the schedule is ready
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="isDataReady"></param>
        private void patrolSchedule_OnPatrolScheduleDataReadyEvent(object sender, bool isDataReady)
        {
            // Only the IsRequestRun flag set by StartPatrolSchedule decides whether a run starts;
            // a data load from elsewhere, such as the scheduler dialog, does not start one.
            if (m_patrolSchedule.IsRequestRun)
            {
                m_patrolSchedule.RunPatrolSchedule();
                patrolScheduleEableToolStripBtn.Checked = true;
            }
        }

        /// <summary>
        /// Handler when request clearing all views, it will clear all sites' events.
        /// </summary>
        private void m_patrolSchedule_OnClearPatrolViewEvent(object sender)
        {
            // Events are cleared before every site is disconnected, in the same order as the
            // disconnect-all menu handler.
            m_globalConnectionManager.ClearAllSitesEvent();
            m_globalConnectionManager.DisconnectAll();
        }


        private void patrolScheduleEableToolStripBtn_Click(object sender, EventArgs e)
        {
            // An unchecked button means not running, so the click starts the schedule; each of the
            // two calls sets the button's state itself.
            if (!patrolScheduleEableToolStripBtn.Checked)
            {
                StartPatrolSchedule();
            }
            else
            {
                StopPatrolSchedule();
            }
        }

        /// <summary>
        /// This method will check patrol shcedule status when start to edit profile.
        /// If it's running, it will ask user to confirm to stop it. 
        /// If user confirms to stop it, it will stop the patrol schedule.
        /// If user cancels to stop it, it will release the GUI.
        /// If it's not runnung, it will release the GUI.
        /// </summary>
        private bool CheckPatrolScheduleIsRunning()
        {
            // Returns true only when the schedule is running and the user refuses to stop it, so a
            // caller should treat true as "do not proceed"; a stopped or stopped-now schedule
            // returns false.
            if (m_patrolSchedule.IsRunning)
            {
                if (ShowMessageEx(LangTranslator.Translate("You must stop the patrol schedule before editing connection profiles!") + "\n" + LangTranslator.Translate("Are you sure to stop the patrol schedule?"),
                    LangTranslator.Translate("Patrol schedule"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Same steps as StopPatrolSchedule, with the button unchecked after the thread
                    // is stopped.
                    m_patrolSchedule.StopPatrolThread();
                    patrolScheduleEableToolStripBtn.Checked = false;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        private void CreateOnScreenLiveHistoryForm()
        {
            // The form is created once and reused; subscribing only at creation keeps repeated
            // calls from adding duplicate handlers.
            if (m_onScreenLiveHistoryForm == null)
            {
                m_onScreenLiveHistoryForm = new OnScreenHistoryForm();

                m_onScreenLiveHistoryForm.OnClearDataEvent += new OnScreenHistoryForm.ClearDataEvent(m_onScreenLiveHistoryForm_OnClearDataEvent);
                m_onScreenLiveHistoryForm.OnCutDataEvent += new OnScreenHistoryForm.CutDataEvent(m_onScreenLiveHistoryForm_OnCutDataEvent);
            }
        }

        private void CreateOnScreenPlaybackHistoryForm()
        {
            if (m_onScreenPlaybackHistoryForm == null)
            {
                m_onScreenPlaybackHistoryForm = new OnScreenHistoryForm();
                // The playback form's UnitType is fixed at creation, whereas the live form's
                // UnitType is set each time it is shown, because it serves both live and event
                // views.
                m_onScreenPlaybackHistoryForm.UnitType = SDKContainer.UnitTypes.Playback;

                m_onScreenPlaybackHistoryForm.OnClearDataEvent += new OnScreenHistoryForm.ClearDataEvent(m_onScreenPlaybackHistoryForm_OnClearDataEvent);
                m_onScreenPlaybackHistoryForm.OnCutDataEvent += new OnScreenHistoryForm.CutDataEvent(m_onScreenPlaybackHistoryForm_OnCutDataEvent);
            }
        }

        private void showLiveOnScreenHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateOnScreenLiveHistoryForm();

            // Filled by reference from the selected SDK index before being used to look up site
            // and camera names.
            string siteID = "";
            int camID = 0;

            ConnectionManager connectionManager = null;

            //The mnu is for live or event?
            if (sender == showLiveOnScreenHistoryToolStripMenuItem)//From live connection
            {
                connectionManager = m_liveConnectionManager;
                m_onScreenLiveHistoryForm.UnitType = SDKContainer.UnitTypes.Live;
            }
            else if (sender == showEventOnScreenHistoryToolStripMenuItem)//From event
            {
                connectionManager = m_eventConnectionManager;
                m_onScreenLiveHistoryForm.UnitType = SDKContainer.UnitTypes.Event;
            }

            // The selected SDK index identifies the video pane; it is mapped to its site ID and
            // camera ID for the titles and to fetch that pane's COM port history.
            connectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
            m_onScreenLiveHistoryForm.SetSiteName(m_siteTreeViewManager.GetSiteName(siteID));
            m_onScreenLiveHistoryForm.SetCamName(m_siteTreeViewManager.GetCameraName(siteID, camID));

            m_onScreenLiveHistoryForm.SetIsLiveData(true);
            m_onScreenLiveHistoryForm.SdkIndex = m_selectedSDKInfo.selectedSDKIndex;
            // Old content is cleared before the new history text is set, so the form shows only
            // the selected pane's data.
            m_onScreenLiveHistoryForm.ClearData();
            m_onScreenLiveHistoryForm.SetText(connectionManager.GetComPortRunTimeDataHistory(m_selectedSDKInfo.selectedSDKIndex));

            // Shown modeless, so the main window stays usable while the history is open.
            m_onScreenLiveHistoryForm.Show();


        }

        private void closeRecordingLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same menu item stops a running playback or, when nothing is playing, closes the
            // loaded recording log.
            if (m_playbackViewManager.GetIsPlayingBack())
            {
                m_playbackViewManager.StopPlayback();
            }
            else
            {
                m_playbackViewManager.CloseRecordingLog();
            }
        }

        private void siteRemoteSettingBtn_Click(object sender, EventArgs e)
        {
            // Top-most windows are turned off while the setting page is being opened and restored
            // afterwards.
            DisableAllTopMost();
            LoadCurrentSiteRemoteSettingPage();
            EnableAllTopMost();
        }

        private void LoadCurrentSiteRemoteSettingPage()
        {
            // With no site selected in the connection status list nothing is opened.
            if (!string.IsNullOrEmpty(m_connectionStatusManager.SelectedSiteID))
            {

                string siteid = m_connectionStatusManager.SelectedSiteID;

                LoadSiteRemoteSettingPageBySiteId(siteid);


            }
        }

        private void LoadSiteRemoteSettingPageBySiteId(string siteID)
        {
            try
            {
                if (!string.IsNullOrEmpty(siteID))
                {
                    // A site ID that is not found in the tree gives a null object, and the method
                    // then does nothing.
                    GarraRex.Objects.SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

                    if (siteObj != null)
                    {
                        // Opening the settings is logged before the site type decides how the page
                        // is opened.
                        m_ic.LogUserOperation(GarraRex.Objects.UserOperation.OpenSetting, siteObj.Name, siteID);

                        // Compro and Comovision sites open through the settings utility or the
                        // browser; GarraRex, ONVIF and TEP sites open in the browser at the site's
                        // Phone value; other types are only logged.
                        if (siteObj.siteType == GarraRex.Objects.SiteType.Compro || siteObj.siteType == GarraRex.Objects.SiteType.Comovision)
                        {
                            // The manufacturer decides the route: the first type checked opens the
                            // device's web page directly, all others go through the setting
                            // utility.
                            GarraRex.Objects.TxerTypes manufacturer = m_siteTreeViewManager.GetTxerTypeBySiteID(m_connectionStatusManager.SelectedSiteID);

                            if (manufacturer == GarraRex.Objects.TxerTypes.Hikvision)
                            {
                                // The IP comes from the live connection of the selected video
                                // pane.
                                string ip = m_liveConnectionManager.GetNetworkIP(m_selectedSDKInfo.selectedSDKIndex);

                                try
                                {
                                    // The browser executable is tried first; if starting it
                                    // throws, the URL is handed to the shell, which opens it with
                                    // the default handler.
                                    System.Diagnostics.Process.Start("IEXPLORE.EXE", "Http://" + ip);
                                }
                                catch
                                {
                                    System.Diagnostics.Process.Start("Http://" + ip);
                                }
                            }
                            else
                            {
                                // Whether the site supports the web Java setting feature is passed
                                // to the utility as "1" or "0".
                                bool isSupportJavaSetting = m_globalConnectionManager.GetIsSupportFeature(siteObj.SiteID, FeatureList.GetFeatureCode(FeatureList.System.SupportWebJAVASetting));

                                string ip = "";
                                int port = 0;

                                try
                                {
                                    // For dialback sites the address must be resolved first; the
                                    // site is parked in m_tempSiteObj and the request is finished
                                    // in onSlinkResolveDone, so this method returns here.
                                    if (DialbackConnectionManager.IsDialbackSite(m_connectionStatusManager.SelectedSiteID))
                                    {

                                        m_tempSiteObj = siteObj;
                                        m_slinkManager.resolve(siteObj.Phone, onSlinkResolveDone);

                                        return;
                                    }
                                    else
                                    {
                                        // For other sites the address and port of the current
                                        // connection are filled by reference; a failure here shows
                                        // a retry message and stops.
                                        m_globalConnectionManager.GetCurrConnectedIpAndPort(m_connectionStatusManager.SelectedSiteID, ref ip, ref port);
                                    }

                                }
                                catch (Exception)
                                {
                                    //Server is not responding, try again later...
                                    ShowMessageEx(LangTranslator.Translate("Cannot get connection from the site, please try again later"),
                                                 LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                    return;
                                }

                                string nvrOrIpcType = siteObj.Serial_Num.Substring(0, 3).ToLower(EnvironmentManager.GetDefaultCulture());

                                // For this manufacturer, sites whose serial number matches any of
                                // the four helper checks get an information message and no setting
                                // page.
                                if (manufacturer == GarraRex.Objects.TxerTypes.Dahua)
                                {
                                    if (GarraRex.Helper.IsTVTSdkSerialNo(siteObj.Serial_Num)
                                        || GarraRex.Helper.IsONVIFSerialNo(siteObj.Serial_Num)
                                        || GarraRex.Helper.IsMQSerialNo(siteObj.Serial_Num)
                                        || GarraRex.Helper.IsMPSerialNo(siteObj.Serial_Num))
                                    {
                                        ShowMessageEx(LangTranslator.Translate("Please go to the sureREC to do the settings."),
                                               LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                                // Starts the setting utility before the request is sent to it;
                                // failures to start are swallowed inside that method.
                                ExecuteJavaSettingPageUtil();


                                // Maps the selected code page to a language code for the utility;
                                // a code page other than the three checked keeps the default
                                // "ENG001".
                                string codePageName = "ENG001";

                                if (m_codePageSelected == LangTranslator.DEFAULT_CODEPAGE)
                                {
                                    codePageName = "ENG001";
                                }
                                else if (m_codePageSelected == LangTranslator.BIG5_CODEPAGE)
                                {
                                    codePageName = "CHT001";
                                }
                                else if (m_codePageSelected == LangTranslator.GB_CODEPAGE)
                                {
                                    codePageName = "CHS001";
                                }


                                string currLang = LangTranslator.Translate("Settings");


                                string jsonStr = "";
                                string chFormat = "";
                                string devParams = "";

                                // Screen centre of the main window, passed so the utility can
                                // place its window; for example Left 100 and Width 800 give X =
                                // 100 + 400 = 500.
                                int mainformCenterX = this.Left + this.Width / 2;
                                int mainformCenterY = this.Top + this.Height / 2;


                                // Convert.ToInt32 throws on a non-numeric site ID; the outer catch
                                // then logs it and no request is sent.
                                m_currentOpeningSettingPageSiteID = Convert.ToInt32(siteObj.SiteID);

                                // The arguments are positional strings, so their order is the
                                // contract with the utility; onSlinkResolveDone builds the same
                                // array and both must change together. Flags are sent as "1" or
                                // "0".
                                int resultCode = base.RC_request_method("Java Remote Setting Ultilties", "OpenJavaRemoteSetting",
                                    new string[] 
                                { 
                                    currLang, jsonStr, chFormat, devParams, 
                                     siteObj.Serial_Num, siteObj.userName, siteObj.Password, 
                                    ip, port.ToString(), 
                                    siteObj.Dev_Type, siteObj.Security_mode.ToString(), 
                                    siteObj.Reg_code, 
                                    isSupportJavaSetting ? "1" : "0",
                                    mainformCenterX.ToString(), mainformCenterY.ToString(),
                                    codePageName,
                                    siteObj.siteType == GarraRex.Objects.SiteType.Comovision ? "1" : "0", m_isEnabledUseJavaRuntime ? "1" : "0","sureSIGHTVV"
                                });

                                // A negative result is only logged; the user sees no message.
                                if (resultCode < 0)
                                {
                                    MelveTix.AsyncLogWriter.logMessage(this, "Start java, Global.JAVA_REMOTE_SETTING_CMD_OPEN_SETTING_PAGE, resultCode=" + resultCode);
                                }
                            }
                        }
                        else if (siteObj.siteType == GarraRex.Objects.SiteType.GarraRex || siteObj.siteType == GarraRex.Objects.SiteType.Onvif || siteObj.siteType == GarraRex.Objects.SiteType.TEP)
                        {
                            // For these site types the Phone value is used as the host of the web
                            // address, with the same browser-then-shell fallback as above.
                            string phone = siteObj.Phone;

                            try
                            {
                                System.Diagnostics.Process.Start("IEXPLORE.EXE", "Http://" + phone);
                            }
                            catch
                            {
                                System.Diagnostics.Process.Start("Http://" + phone);
                            }
                        }
                        else
                        {
                            // Other site types are logged at informational level and nothing is
                            // opened.
                            MelveTix.AsyncLogWriter.logMessage(this, "Unknown site type", MelveTix.AsyncLogWriter.DebugFilterTypes.SiteManagement,
                                MelveTix.AsyncLogWriter.DebugFilterLevels.Level3_Informational);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception while opening a setting page is logged and not shown to the user.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void onSlinkResolveDone(CommonClass.GarraRexSureLink slinkEng, string url, int slinkLastError, int urlType, string ip, int port)
        {

            try
            {
                // The request continues only when resolving reported no error (a value of zero or
                // more), returned a non-empty IP and a positive port; otherwise the callback does
                // nothing.
                if (slinkLastError >= 0 && !string.IsNullOrEmpty(ip) && port > 0)
                {
                    ExecuteJavaSettingPageUtil();

                    // The site was stored by LoadSiteRemoteSettingPageBySiteId before the resolve
                    // was started; the resolved IP and port replace the connection lookup used on
                    // the direct path.
                    GarraRex.Objects.SiteObj siteObj = m_tempSiteObj;

                    if (siteObj != null)
                    {
                        bool isSupportJavaSetting = m_globalConnectionManager.GetIsSupportFeature(siteObj.SiteID, FeatureList.GetFeatureCode(FeatureList.System.SupportWebJAVASetting));

                        // Same code page mapping as the direct path, defaulting to "ENG001".
                        string codePageName = "ENG001";

                        if (m_codePageSelected == LangTranslator.DEFAULT_CODEPAGE)
                        {
                            codePageName = "ENG001";
                        }
                        else if (m_codePageSelected == LangTranslator.BIG5_CODEPAGE)
                        {
                            codePageName = "CHT001";
                        }
                        else if (m_codePageSelected == LangTranslator.GB_CODEPAGE)
                        {
                            codePageName = "CHS001";
                        }


                        string currLang = LangTranslator.Translate("Settings");

                        string jsonStr = "";
                        string chFormat = "";
                        string devParams = "";

                        int mainformCenterX = this.Left + this.Width / 2;
                        int mainformCenterY = this.Top + this.Height / 2;


                        m_currentOpeningSettingPageSiteID = Convert.ToInt32(siteObj.SiteID);

                        // Must stay identical in order and format to the array in
                        // LoadSiteRemoteSettingPageBySiteId, since the utility reads the arguments
                        // by position.
                        int resultCode = base.RC_request_method("Java Remote Setting Ultilties", "OpenJavaRemoteSetting",
                                    new string[] 
                                { 
                                    currLang, jsonStr, chFormat, devParams, 
                                     siteObj.Serial_Num, siteObj.userName, siteObj.Password, 
                                    ip, port.ToString(), 
                                    siteObj.Dev_Type, siteObj.Security_mode.ToString(), 
                                    siteObj.Reg_code, 
                                    isSupportJavaSetting ? "1" : "0",
                                    mainformCenterX.ToString(), mainformCenterY.ToString(),
                                    codePageName,
                                    siteObj.siteType == GarraRex.Objects.SiteType.Comovision ? "1" : "0", m_isEnabledUseJavaRuntime ? "1" : "0","sureSIGHTVV"
                                });

                        if (resultCode < 0)
                        {
                            MelveTix.AsyncLogWriter.logMessage(this, "Start java, Global.JAVA_REMOTE_SETTING_CMD_OPEN_SETTING_PAGE, resultCode=" + resultCode);

                        }
                    }
                    else
                    {
                        // Reached when the callback fires with a good address but no site was
                        // parked.
                        MelveTix.AsyncLogWriter.logError(this, "tempsiteobj null");
                    }


                }
            }
            catch (Exception ex)
            {
                // Exceptions raised in the callback are logged here rather than passed back to the
                // resolver.
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }
        private void ExecuteJavaSettingPageUtil()
        {
            //Run the Java setting ultility if it is not running yet.
            try
            {

                // The utility is expected in a JavaRemoteSettingUtil folder under the
                // application's startup directory.
                string pathToExecuteJavaClient = Application.StartupPath + Path.DirectorySeparatorChar + "JavaRemoteSettingUtil" + Path.DirectorySeparatorChar + "JavaRemoteSettingUtil.exe";

                // The program name here matches the first argument of the RC_request_method calls,
                // which is how requests reach this process; any exception while starting is
                // ignored.
                RC_start_program("Java Remote Setting Ultilties", pathToExecuteJavaClient);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Raise an exception when error occur during remote setting. 
        /// </summary>
        /// <param name="ex"></param>
        private void RemoteSettingPage_OnError(Exception ex)
        {
            // Errors from the remote setting page are only logged.
            MelveTix.AsyncLogWriter.logCatch(this, ex);
        }

        private void disconnectAllSitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation is asked only when some site has triggered events; with no events
                // everything is cleared and disconnected without a prompt.
                if (m_globalConnectionManager.IsAnySitesHasEventFromAllConnection())
                {
                    if (ShowMessageEx(LangTranslator.Translate("Are you sure to disconnect all the sites when there are events triggered?"), LangTranslator.Translate("Disconnect all"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_globalConnectionManager.ClearAllSitesEvent();
                        m_globalConnectionManager.DisconnectAll();
                    }
                }
                else
                {
                    m_globalConnectionManager.ClearAllSitesEvent();
                    m_globalConnectionManager.DisconnectAll();
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Controls the connection status context menu behavior.
        /// </summary>
        private void connectionStatusContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty list cancels the menu; the rights check below still runs but has no
            // selection to act on.
            if (connectionStatusListView.Items.Count <= 0)
            {
                e.Cancel = true;
            }

            try
            {
                // Only the first selected item is checked; its Tag holds the site ID.
                if (connectionStatusListView.SelectedItems.Count > 0)
                {
                    ListViewItem currItem = connectionStatusListView.SelectedItems[0];
                    if (currItem != null)
                    {
                        string siteID = Convert.ToString(currItem.Tag);

                        //Set user control right.
                        if (m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.EventCtrl))
                        {
                            connectionStatusClearEventToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            connectionStatusClearEventToolStripMenuItem.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void playbackRestoreBtn_Click(object sender, EventArgs e)
        {
            // Brings the playback manager's main screen back.
            m_playbackViewManager.ShowMainScreen();
        }

        private void livePlaybackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the log load starts.
                m_isShowInPlaybackViewRequired = true;

                string siteID = "";
                int camID = 0;

                // The selected live pane gives the site and camera; the playback site tree is
                // updated to that site before its recording log is loaded.
                m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
                UpdateSelectedSiteInPlaybackSelectionTreeView(siteID);

                m_playbackViewManager.StartLoadLog(siteID, camID);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void eventPlaybackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_isShowInPlaybackViewRequired = true;

                string siteID = "";
                int camID = 0;

                // Same as the live handler, but the site and camera come from the event connection
                // manager.
                m_eventConnectionManager.GetSiteIDAndCamIDFromSDK(m_selectedSDKInfo.selectedSDKIndex, ref siteID, ref camID);
                UpdateSelectedSiteInPlaybackSelectionTreeView(siteID);

                m_playbackViewManager.StartLoadLog(siteID, camID);
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void deleteSitetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisableAllTopMost();
            // The tree keeps the node chosen for the context menu in its own Tag, which is read
            // here.
            TreeNode selectedNode = (TreeNode)liveSiteSelectionTreeViewTreeView.Tag;

            // The default button is No; a null node or a node without a Tag does nothing even
            // after Yes.
            if (MessageBox.Show(LangTranslator.Translate("Are you sure?"), LangTranslator.Translate("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // A non-root node is one site and is deleted by its ID.
                if (selectedNode != null && !m_siteTreeViewManager.IsRootNode(selectedNode) && null != selectedNode.Tag)//node
                {
                    string siteID = m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag);
                    DeleteSiteBySiteID(siteID);

                }
                else if (selectedNode != null && m_siteTreeViewManager.IsRootNode(selectedNode) && null != selectedNode.Tag)//root
                {
                    // For a root node the tree manager's group check picks between deleting a
                    // customer group by ID and deleting an NXR by ID, each followed by its own
                    // disconnect handling.
                    if (m_siteTreeViewManager.GetIsSureRECSiteOrGroup(selectedNode.Tag) == false)
                    {
                        GarraRex.Objects.CustomerObj customerObj = m_siteTreeViewManager.GetCustomersObjsByID(m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag));
                        DeleteSiteGroup(Convert.ToInt32(customerObj.ID));
                        HandleDeleteSiteGroupWhenAllSiteDisconnected();
                    }
                    else
                    {
                        int nxrid = Convert.ToInt32(m_siteTreeViewManager.GetVideoViewID(selectedNode.Tag));
                        DeleteNXR(nxrid);
                        HandleDeleteNXRWhenAllSiteDisconnected();
                    }

                }
            }
            // Top-most windows are restored whether or not anything was deleted.
            EnableAllTopMost();
        }



        private void EditSiteBySerialNo(string siteID)
        {
            DisableAllTopMost();
            GarraRex.Objects.SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);

            // The full site list and the NXR list are handed to the edit form with the site being
            // edited; a null NXR array becomes an empty list.
            GarraRex.Objects.SiteObj[] sites = m_siteTreeViewManager.GetSiteObjs(true);
            List<GarraRex.Objects.SiteObj> siteList = new List<GarraRex.Objects.SiteObj>(sites);

            GarraRex.Objects.NXR[] nxrObjectArray = m_siteTreeViewManager.GetNXRObject();
            List<GarraRex.Objects.NXR> nxrList;
            if (nxrObjectArray != null)
            {
                nxrList = new List<GarraRex.Objects.NXR>(nxrObjectArray);
            }
            else
            {
                nxrList = new List<GarraRex.Objects.NXR>();
            }

            SiteManagementCtrl.AddNXRManager addNXRManager = new SiteManagementCtrl.AddNXRManager(m_nxrSettingsManager, m_nXRUpdateManager, m_ic);

            // The three request managers live only as long as the dialog and are disposed in
            // reverse order when the using blocks end.
            using (SiteManagementCtrl.SiteInfoRequestManager vmsInfoRequestManager = new SiteManagementCtrl.SiteInfoRequestManager(m_siteManagementAxGarraRex_VMS_PLAYBACK, m_slinkManager))
            {
                // These managers get the synchronization context of the calling thread, which is
                // the UI thread when called from a handler on this form.
                using (SiteManagementCtrl.TvtSiteInfoRequestManager tvtInfoRequestManager = new SiteManagementCtrl.TvtSiteInfoRequestManager(SynchronizationContext.Current))
                {
                    using (SiteManagementCtrl.OnvifSiteInfoRequestManager onvifInfoRequestManager = new SiteManagementCtrl.OnvifSiteInfoRequestManager(SynchronizationContext.Current))
                    {
                        using (SiteManagementCtrl.GarraRexSiteEditForm frm = new SiteManagementCtrl.GarraRexSiteEditForm(vmsInfoRequestManager, tvtInfoRequestManager, onvifInfoRequestManager, siteObj, siteList, Global.SETTINGS_REGISTRY_PATH, null, nxrList, addNXRManager))
                        {
                            // Changes are saved only on OK: the update is logged, the site and its
                            // camera names are written, then the live tree is reloaded from the
                            // database.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                m_ic.LogUserOperation(GarraRex.Objects.UserOperation.UpdateSite, frm.GarraRexSitItem.SiteObj.Name);

                                m_ic.UpdateSite(frm.GarraRexSitItem.SiteObj);

                                m_ic.UpdateCameraNameListForEditSite(frm.GarraRexSitItem.SiteObj.SiteID, frm.GarraRexSitItem.CameraNameList, frm.GarraRexSitItem.NumOfInstalledCam, frm.GarraRexSitItem.CameraInstalled);

                                GetLiveTreeViewFromDatabase();
                            }
                        }//end using frm
                    }//end using onvifInfoRequestManager
                }//end using tvtInfoRequestManager
            }//end using VmsInfoRequestManager




            // Pairs with the DisableAllTopMost at the top and runs whether or not the dialog was
            // confirmed.
            EnableAllTopMost();
        }

        #endregion
    }
}
