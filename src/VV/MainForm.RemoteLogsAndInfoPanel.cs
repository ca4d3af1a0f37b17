/*
 * Opens and configures the remote event-log windows and handles clicks on the site info panel, and
 * also restores saved window placement from the registry. There are two log windows, one for sites
 * that getIsN9000Dvr reports as N9000 and one for all others. Each is created lazily, then kept
 * and reused across sites. Every log menu handler hides the other window and clears its m_siteId,
 * prepares the matching window for the selected site and shows it next to the main form. Status
 * methods build translated tooltips for the recording and arm indicators. The settings region
 * reads saved bounds and pulls a form back to the origin if its centre is off every screen.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Diagnostics;
using System.Configuration.Install;

// Library
using RemoteController;
using CommonClass;
using IC;
using GarraRex.Objects;
using ViewSelectionCtrl;
using PTZCtrl;
using PlaybackCtrl2;
using PlaybackCtrl;
using FootageExtractionCtrl;
using WeeklyScheduleGraphCtrl;
using CydeBex;
using LangTranslationLib;
using MelveTix;

namespace VV
{
    public partial class MainForm : RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// Creates only the window that matches the selected site's kind, and only if it does not
        /// exist yet. Because existing instances are reused, each handler is attached once per
        /// instance and never stacked on repeated calls. Both windows send their playback button
        /// event to the same handler, m_remoteEventLogForm_OnstartPlaybackBtnClickEvent.
        /// </summary>
        private void CreateRemoteEventLogControl()
        {
            string selectedSiteID = m_connectionStatusManager.SelectedSiteID;
            if (m_globalConnectionManager.getIsN9000Dvr(selectedSiteID) == false)
            {
                if (m_remoteEventLogForm == null)
                {
					m_remoteEventLogForm = new RemoteEventLogForm();
                    m_remoteEventLogForm.OnRequestLog += new RemoteEventLogForm.RequestLog(m_remoteEventLogForm_OnRequestLog);
                    m_remoteEventLogForm.OnstartPlaybackBtnClickEvent += new RemoteEventLogForm.startPlaybackBtnClickEvent(m_remoteEventLogForm_OnstartPlaybackBtnClickEvent);
                }
            }
            else
            {
                if (m_remoteEventLogTVTN9000Form == null)
                {
                    m_remoteEventLogTVTN9000Form = new FormRemoteTVTN9000Log();
					m_remoteEventLogTVTN9000Form.OnSearchEvent += new FormRemoteTVTN9000Log.SearchEvent(m_remoteEventLogTVTN9000Form_OnSearchEvent);
					m_remoteEventLogTVTN9000Form.OnstartPlaybackBtnClickEvent += new FormRemoteTVTN9000Log.startPlaybackBtnClickEvent(m_remoteEventLogForm_OnstartPlaybackBtnClickEvent);
                }
            }
        }

        /// <summary>
        /// Forwards a search from the N9000 log window to the connection manager, passing the site,
        /// log type, path and time range through unchanged.
        /// </summary>
        private void m_remoteEventLogTVTN9000Form_OnSearchEvent(object sender, string siteId, DateTime startDateTime, DateTime endDateTime, FormRemoteTVTN9000Log.N9000LogTypes logType, string eventLogPath)
        {
			SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteId);

			// This handler always sends 0 as the DVR number; the search arguments carry no DVR
			// selection.
			short dvrNumber = 0;

            m_globalConnectionManager.RequestRemoteLogForTvtN9000(siteId, logType, dvrNumber, eventLogPath, startDateTime, endDateTime);
        }

        /// <summary>
        /// Rebuilds the non-N9000 log window's tabs and options from the selected site's feature
        /// flags. It is called only from the non-N9000 branches of the menu handlers. In those
        /// branches CreateRemoteEventLogControl has just made sure m_remoteEventLogForm exists.
        /// </summary>
        private void CheckRemoteEventFeature()
        {
            CreateRemoteEventLogControl();

            String siteID = m_connectionStatusManager.SelectedSiteID;
            // The window is shared across sites, so all tabs are cleared first. Each supported
            // feature then adds one tab, in the order of the checks below. For example, a site
            // that supports only disk-full and network-loss events gets exactly two tabs,
            // DISK_FULL followed by NETWORK_LOSS.
            m_remoteEventLogForm.RemoveAllTab();

            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportDiskfullEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.DISK_FULL);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportSystemFailedEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.SYSTEM_FAILURE);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportPowerFailureEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.POWER_FAILURE);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportSystemTamperEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.SYSTEM_TAMPER);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportArmDisArmInputTamperEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.ARM_DISARM_INPUT_TAMPER);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportSecuritySwitchTamperEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.SECURITY_SWITCH_TAMPER);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportHDDExistEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.HDD_AVAILABLE);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportGuardExpiryEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.GUARD_EXPIRED);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SupportSystemRestartEvent)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.SYSRESTART);
            }
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.EventMatrixFeature.SUP_NETWORK_LOSS_EVT)))
            {
                m_remoteEventLogForm.InsertTab(SDKContainer.TraceLogType.NETWORK_LOSS);
            }

            // The flag is set in both directions because the form outlives a site selection.
            // Without the else branch, a site lacking the feature would inherit the previous
            // site's true value.
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.SystemLog.SupportExtHDDAvailableLog)))
            {
                m_remoteEventLogForm.SetSupportExtendedHDDAvailableLog(true);
            }
            else
            {
                m_remoteEventLogForm.SetSupportExtendedHDDAvailableLog(false);
            }

            // The window is stamped with the site it now describes. The menu handlers blank this
            // field when they hide the window for an N9000 site.
            m_remoteEventLogForm.m_siteId = siteID;
            
            // Like the extended HDD flag, the log filter flag is written both ways so nothing
            // carries over from the previously selected site.
            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.System.SUP_LOG_FILTER)))
            {
                m_remoteEventLogForm.SetSupportLogFilter(true);
            }
            else
            {
                m_remoteEventLogForm.SetSupportLogFilter(false);
            }
        }

        /// <summary>
        /// Only raises a log window that is already visible for the selected site's kind. It never
        /// creates or shows a hidden window, and it does nothing when the window is null or hidden.
        /// </summary>
        private void ShowRemoteLog(object sender, EventArgs e)
        {
            string siteId = m_connectionStatusManager.SelectedSiteID;

			if (m_globalConnectionManager.getIsN9000Dvr(siteId) == false)
			{
				if ((m_remoteEventLogForm != null) && m_remoteEventLogForm.Visible == true)
				{
					m_remoteEventLogForm.Activate();
				}
			}
			else
			{
				if ((m_remoteEventLogTVTN9000Form != null) && m_remoteEventLogTVTN9000Form.Visible == true)
				{
					m_remoteEventLogTVTN9000Form.Activate();
				}
			}
        }

        /// <summary>
        /// Every log menu handler follows this pattern. For a non-N9000 site, it hides the N9000
        /// window and blanks its site, rebuilds the tabs, preselects a trace log type and shows the
        /// window at the main form's position and size. This entry preselects MOTION_DETECTION for
        /// ordinary sites but Alarm for N9000 sites.
        /// </summary>
        private void eventServerLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string siteId = m_connectionStatusManager.SelectedSiteID;

			if (m_globalConnectionManager.getIsN9000Dvr(siteId) == false)
			{
				if (m_remoteEventLogTVTN9000Form != null)
				{
					m_remoteEventLogTVTN9000Form.m_siteId = "";
					m_remoteEventLogTVTN9000Form.Visible = false;
				}
				// CheckRemoteEventFeature also creates m_remoteEventLogForm if needed, so the
				// SetPreLoadEventLog call below cannot meet a null field on this branch.
				CheckRemoteEventFeature();

				m_remoteEventLogForm.SetPreLoadEventLog(SDKContainer.TraceLogType.MOTION_DETECTION);

				// For ordinary sites the top-most toggling surrounds positioning, showing and
				// activating. In the N9000 branch it surrounds only SetSelectedLogTypes, after the
				// window is already active.
				DisableAllTopMost();
				m_remoteEventLogForm.SetLocation(Location, Size);
				m_remoteEventLogForm.Visible = true;
				m_remoteEventLogForm.Activate();
				EnableAllTopMost();
			}
			else
			{
				// N9000 sites skip CheckRemoteEventFeature because that window has no
				// feature-driven tabs. It only needs to be created, given the site ID, positioned
				// and shown.
				if (m_remoteEventLogForm != null)
				{
					m_remoteEventLogForm.m_siteId = "";
					m_remoteEventLogForm.Visible = false;
				}
				CreateRemoteEventLogControl();

				// The site ID is assigned after CreateRemoteEventLogControl, which guarantees the
				// N9000 window exists on this branch.
				m_remoteEventLogTVTN9000Form.m_siteId = siteId;

				m_remoteEventLogTVTN9000Form.SetLocation(Location, Size);
				m_remoteEventLogTVTN9000Form.Visible = true;
				m_remoteEventLogTVTN9000Form.Activate();
				DisableAllTopMost();
				m_remoteEventLogTVTN9000Form.SetSelectedLogTypes(FormRemoteTVTN9000Log.N9000LogTypes.Alarm);
				EnableAllTopMost();
			}
        }

        /// <summary>
        /// Same flow as the event-server entry. Here the preselected log is ALARM for ordinary
        /// sites and Alarm for N9000 sites.
        /// </summary>
        private void serverEventLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string siteId = m_connectionStatusManager.SelectedSiteID;

			if (m_globalConnectionManager.getIsN9000Dvr(siteId) == false)
			{
				if (m_remoteEventLogTVTN9000Form != null)
				{
					m_remoteEventLogTVTN9000Form.m_siteId = "";
					m_remoteEventLogTVTN9000Form.Visible = false;
				}
				CheckRemoteEventFeature();

				m_remoteEventLogForm.SetPreLoadEventLog(SDKContainer.TraceLogType.ALARM);

				DisableAllTopMost();
				m_remoteEventLogForm.SetLocation(Location, Size);
				m_remoteEventLogForm.Visible = true;
				m_remoteEventLogForm.Activate();
				EnableAllTopMost();
			}
			else
			{
				if (m_remoteEventLogForm != null)
				{
					m_remoteEventLogForm.m_siteId = "";
					m_remoteEventLogForm.Visible = false;
				}
				CreateRemoteEventLogControl();

				m_remoteEventLogTVTN9000Form.m_siteId = siteId;

				m_remoteEventLogTVTN9000Form.SetLocation(Location, Size);
				m_remoteEventLogTVTN9000Form.Visible = true;
				m_remoteEventLogTVTN9000Form.Activate();
				DisableAllTopMost();

				m_remoteEventLogTVTN9000Form.SetSelectedLogTypes(FormRemoteTVTN9000Log.N9000LogTypes.Alarm);
				EnableAllTopMost();
			}
        }

        /// <summary>
        /// Same flow again. Ordinary sites open on the CONNECTION trace log, while N9000 sites open
        /// on Operation, as no connection type is selected for them.
        /// </summary>
        private void serverConnectionLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String siteId = m_connectionStatusManager.SelectedSiteID;

			if (m_globalConnectionManager.getIsN9000Dvr(siteId) == false)
			{
				if (m_remoteEventLogTVTN9000Form != null)
				{
					m_remoteEventLogTVTN9000Form.m_siteId = "";
					m_remoteEventLogTVTN9000Form.Visible = false;
				}
				CheckRemoteEventFeature();

				m_remoteEventLogForm.SetPreLoadEventLog(SDKContainer.TraceLogType.CONNECTION);

				DisableAllTopMost();
				m_remoteEventLogForm.SetLocation(Location, Size);

				m_remoteEventLogForm.Visible = true;
				m_remoteEventLogForm.Activate();
				EnableAllTopMost();
			}
			else
			{
				if (m_remoteEventLogForm != null)
				{
					m_remoteEventLogForm.m_siteId = "";
					m_remoteEventLogForm.Visible = false;
				}
                CreateRemoteEventLogControl();

                m_remoteEventLogTVTN9000Form.m_siteId = siteId;

				m_remoteEventLogTVTN9000Form.SetLocation(Location, Size);
				m_remoteEventLogTVTN9000Form.Visible = true;
				m_remoteEventLogTVTN9000Form.Activate();
				DisableAllTopMost();
				m_remoteEventLogTVTN9000Form.SetSelectedLogTypes(FormRemoteTVTN9000Log.N9000LogTypes.Operation);
				EnableAllTopMost();
			}
        }

        /// <summary>
        /// Same flow, preselecting SYSTEM_SETTINGS for ordinary sites and Settings for N9000 sites.
        /// </summary>
        private void serverSettingLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String siteId = m_connectionStatusManager.SelectedSiteID;

			if (m_globalConnectionManager.getIsN9000Dvr(siteId) == false)
			{
				if (m_remoteEventLogTVTN9000Form != null)
				{
					m_remoteEventLogTVTN9000Form.m_siteId = "";
					m_remoteEventLogTVTN9000Form.Visible = false;
				}
				this.CheckRemoteEventFeature();
				m_remoteEventLogForm.SetPreLoadEventLog(SDKContainer.TraceLogType.SYSTEM_SETTINGS);

				DisableAllTopMost();
				m_remoteEventLogForm.SetLocation(Location, Size);
				m_remoteEventLogForm.Visible = true;
				m_remoteEventLogForm.Activate();
				EnableAllTopMost();
			}
			else
			{
				if (m_remoteEventLogForm != null)
				{
					m_remoteEventLogForm.m_siteId = "";
					m_remoteEventLogForm.Visible = false;
				}
                this.CreateRemoteEventLogControl();

                m_remoteEventLogTVTN9000Form.m_siteId = siteId;

				m_remoteEventLogTVTN9000Form.SetLocation(Location, Size);
				m_remoteEventLogTVTN9000Form.Visible = true;
				m_remoteEventLogTVTN9000Form.Activate();
				DisableAllTopMost();
				m_remoteEventLogTVTN9000Form.SetSelectedLogTypes(FormRemoteTVTN9000Log.N9000LogTypes.Settings);
				EnableAllTopMost();
			}
        }

        /// <summary>
        /// Same flow, preselecting USER_OPERATION for ordinary sites. For N9000 sites it preselects
        /// Operation, the same type the connection log entry uses.
        /// </summary>
        private void serverOperationLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String siteId = m_connectionStatusManager.SelectedSiteID;

			if (m_globalConnectionManager.getIsN9000Dvr(siteId) == false)
			{
				if (m_remoteEventLogTVTN9000Form != null)
				{
					m_remoteEventLogTVTN9000Form.m_siteId = "";
					m_remoteEventLogTVTN9000Form.Visible = false;
				}
				CheckRemoteEventFeature();

                m_remoteEventLogForm.SetPreLoadEventLog(SDKContainer.TraceLogType.USER_OPERATION);

				DisableAllTopMost();
				m_remoteEventLogForm.SetLocation(Location, Size);
				m_remoteEventLogForm.Visible = true;
				m_remoteEventLogForm.Activate();
				EnableAllTopMost();
			}
			else
			{
				if (m_remoteEventLogForm != null)
				{
					m_remoteEventLogForm.m_siteId = "";
					m_remoteEventLogForm.Visible = false;
				}
                CreateRemoteEventLogControl();

                m_remoteEventLogTVTN9000Form.m_siteId = siteId;
                
				m_remoteEventLogTVTN9000Form.SetLocation(Location, Size);
				m_remoteEventLogTVTN9000Form.Visible = true;
				m_remoteEventLogTVTN9000Form.Activate();
				DisableAllTopMost();
				m_remoteEventLogTVTN9000Form.SetSelectedLogTypes(FormRemoteTVTN9000Log.N9000LogTypes.Operation);
				EnableAllTopMost();
			}
        }

        /// <summary>
        /// Shows site details for the first selected row of the connection status list. The row's
        /// Tag holds the site ID. Convert.ToString turns a null Tag into an empty string instead of
        /// throwing. Any exception is logged through AsyncLogWriter and does not escape the click
        /// handler.
        /// </summary>
        private void viewSiteDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (connectionStatusListView.SelectedItems.Count > 0)
                {
                    ListViewItem item = connectionStatusListView.SelectedItems[0];
                    if (item != null)
                    {
                        string siteID = System.Convert.ToString(item.Tag);
						SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                        // The dialog is modal and owned by this form; the using block disposes it
                        // once ShowDialog returns.
                        using (ViewSiteDetailForm frm = new ViewSiteDetailForm(m_ic, siteObj, m_siteTreeViewManager))
                        {
                            frm.ShowDialog(this);
                        }
                    }
                }
            }
            catch (Exception expObj)
            {
                AsyncLogWriter.logCatch(this, expObj);
            }
        }

        /// <summary>
        /// The request reason is recorded in m_requestHDDStatusState before the HDD status request
        /// is sent. GetRecordingInfoDisplay stores ReqForRecordingInfo before the same call, so
        /// this state is the only thing that tells the two requests apart.
        /// </summary>
        private void recordingStatusPictureBox_Click(object sender, EventArgs e)
        {
            m_requestHDDStatusState = RequestHDDStatusState.ReqForPictureClick;
            m_globalConnectionManager.RequestHDDStatus(m_connectionStatusManager.SelectedSiteID);
        }

        /// <summary>
        /// Unlike the list-view variant, the site here comes from the live view's selected SDK
        /// index. No dialog opens when that index maps to no known site.
        /// </summary>
        private void viewSiteDetailMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
				SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_liveConnectionManager.GetSiteIDFromSDK(m_selectedSDKInfo.selectedSDKIndex));
                if (siteObj != null)
                {
                    using (ViewSiteDetailForm frm = new ViewSiteDetailForm(m_ic, siteObj, m_siteTreeViewManager))
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception expObj)
            {
                AsyncLogWriter.logCatch(this, expObj);
            }
        }

        /// <summary>
        /// Opens the same modal site detail dialog for the site selected in the connection status
        /// panel. An unknown site ID does nothing, and failures are logged.
        /// </summary>
        private void siteInfoPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
				SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_connectionStatusManager.SelectedSiteID);
                if (siteObj != null)
                {
                    using (ViewSiteDetailForm frm = new ViewSiteDetailForm(m_ic, siteObj, m_siteTreeViewManager))
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception expObj)
            {
                AsyncLogWriter.logCatch(this, expObj);
            }
        }

        /// <summary>
        /// Clicking the user picture reuses the logout menu handler, passing null event args.
        /// </summary>
        private void userInfoPictureBox_Click(object sender, EventArgs e)
        {
            this.systemLogoutToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Builds the recording tooltip for the status check box and the tool strip button. A null
        /// or empty site ID, or any recording type other than schedule or manual, leaves the text
        /// empty, which clears both tooltips. camList is read only when manual recording is
        /// reported as started.
        /// </summary>
        public void RecordingStatusUpdate(string siteID, SDKContainer.ServerRecordingType type, bool[] camList, bool recording)
        {
            string toolTipText = "";
            if ((siteID == "") || (siteID == null))
            {
                toolTipText = "";
            }
            else if (type == SDKContainer.ServerRecordingType.ScheduleRecording)
            {
                if (recording)
                {
                    toolTipText = LangTranslator.Translate("Schedule Recording") + ": " + LangTranslator.Translate("Started");
                }
                else
                {
                    toolTipText = LangTranslator.Translate("Schedule Recording") + ": " + LangTranslator.Translate("Stopped");
                }
            }
            else if (type == SDKContainer.ServerRecordingType.ManualRecording)
            {
                if (recording)
                {
                    toolTipText = LangTranslator.Translate("Manual Recording") + ": " + LangTranslator.Translate("Started") + "\r\n" + LangTranslator.Translate("Camera(s)") + ": ";
                    // Camera numbers are listed 1-based, each followed by a space. For example,
                    // camList {true, false, true} gives "Camera(s): 1 3 ".
                    for (int i = 0; i < camList.Length; i++)
                    {
                        if (camList[i])
                        {
                            toolTipText += System.Convert.ToString(i + 1) + " ";
                        }
                    }
                }
                else
                {
                    toolTipText = LangTranslator.Translate("Manual Recording") + ": " + LangTranslator.Translate("Stopped");
                }
            }

            controlToolTip.SetToolTip(recordingStatusCheckBox, toolTipText);
            toolStripButtonSiteRec.ToolTipText = toolTipText;
        }

        private void recordingStatusCheckBox_Click(object sender, EventArgs e)
        {
            GetRecordingInfoDisplay(m_connectionStatusManager.SelectedSiteID);
        }

        /// <summary>
        /// Decides what a recording-status click does for a site. Sites that support SD return at
        /// once. Sites using the HTTP transmitter open a browser instead. All other sites go
        /// through the rights check and then either a SureRec path or an HDD status request.
        /// </summary>
        private void GetRecordingInfoDisplay(string siteID)
        {
            try
            {
                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                if (siteObj != null && siteObj.isSupportSD)
                {
                    return;
                }
                else if (siteObj != null && m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == TxerTypes.HTTP)
                {
                    // user can see N6000 recording status without error message
                    string ipStr = m_liveConnectionManager.GetNetworkIP(m_selectedSDKInfo.selectedSDKIndex);
                    // The browser is pointed at the network IP of the currently selected SDK
                    // index, not at an address looked up from siteID. If launching IEXPLORE.EXE
                    // throws, the URL is handed to the shell instead.
                    try
                    {
						Process.Start("IEXPLORE.EXE", "Http://" + ipStr);
                    }
                    catch
                    {
                        Process.Start("Http://" + ipStr);
                    }
                    return;
                }
            }
            catch
            {
            }

            // Both the database-level recording permission and the site's Recording group right
            // are required.
            if (m_databaseUserControlRights.IsAllowRecording() && m_siteUserControlRights.GetGroupRight(siteID, SDKContainer.GroupRights.Recording))
            {
                // If the site supports SureRec recording status and recording is disabled, all NXR
                // recording info is requested asynchronously. If recording is enabled, the SureRec
                // settings handler runs directly. Sites without SureRec status support fall back
                // to an HDD status request tagged ReqForRecordingInfo.
                if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.System.SupportSureRecRecordingStatus)) == true)
                {
                    if (m_globalConnectionManager.GetRecordingInfo(siteID).isRecordingEnabled == false)
                    {
                        // The callback delegate is created on first use and cached, so repeated
                        // clicks reuse one delegate instance.
                        if (m_getAllNXRSiteRecordingInfoReceivedDel == null)
                        {
                            m_getAllNXRSiteRecordingInfoReceivedDel = new GetAllNXRSiteRecordingInfoReceivedDel(m_ic_OnGetAllNXRSiteRecordingInfoReceivedEvent);
                        }
                        // The site ID is stored before the asynchronous request starts, so the
                        // callback can find which site was being checked. A second click before
                        // the reply overwrites it.
                        m_checkingNXRRecordingInfoSiteID = siteID;
                        m_ic.GetAllNXRSiteRecordingInfo(m_getAllNXRSiteRecordingInfoReceivedDel);
                    }
                    else
                    {
                        m_sureRecSetting_Click(this, null);
                    }
                }
                else
                {
                    m_requestHDDStatusState = RequestHDDStatusState.ReqForRecordingInfo;
                    m_globalConnectionManager.RequestHDDStatus(siteID);
                }
            }
            else
            {
                // The message names the missing permission, checking the database-level right
                // first. A user lacking both sees only the administrator message.
                if (!m_databaseUserControlRights.IsAllowRecording())
                {
                    this.ShowMessageEx(LangTranslator.Translate("sureSIGHT") + "-" +
                        LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."),
                            LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.ShowMessageEx(m_siteTreeViewManager.GetSiteName(siteID) + "-" +
                       LangTranslator.Translate("Control right is needed."),
                            LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
       

        private void siteInfoCheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_connectionStatusManager.SelectedSiteID);
                if (siteObj != null)
                {
                    using (ViewSiteDetailForm frm = new ViewSiteDetailForm(m_ic, siteObj, m_siteTreeViewManager))
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception expObj)
            {
                AsyncLogWriter.logCatch(this, expObj);
            }
        }

        private void userInfoCheckBox_Click(object sender, EventArgs e)
        {
            this.systemLogoutToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Does nothing unless the site supports a built-in arm/disarm input. Editing requires both
        /// the database settings permission and the site's SystemSetting group right. The dialog is
        /// seeded with the current schedule-enabled flag and the live arm state.
        /// </summary>
        private void armScheduleStatusCheckBox_Click(object sender, EventArgs e)
        {
            if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.AlarmAndRelayFeature.SupportBuiltInArmDisArmInput)))
            {
                if (m_databaseUserControlRights.IsAllowSettings() &&
                    m_siteUserControlRights.GetGroupRight(m_connectionStatusManager.SelectedSiteID, SDKContainer.GroupRights.SystemSetting))
                {
                    bool isArm = false;
                    bool isEnable = false;
                    m_globalConnectionManager.GetArmDisarmStatus(m_connectionStatusManager.SelectedSiteID, ref isArm, ref isEnable);

                    ArmScheduleSettingForm armScheduleSettingForm = new ArmScheduleSettingForm(armDisarmAndSecuritySwitchImageList);
                    armScheduleSettingForm.GUISetting(m_globalConnectionManager.GetArmScheduledEnabled(m_connectionStatusManager.SelectedSiteID), isArm);

                    DisableAllTopMost();
                    // On OK, the chosen state is written to the user-operation log first and then
                    // applied with SetArmScheduledEnabled. Cancel changes nothing.
                    // EnableAllTopMost runs after the dialog closes, whatever the result.
                    if (armScheduleSettingForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Save To Log
                        string siteName = m_siteTreeViewManager.GetSiteName(m_connectionStatusManager.SelectedSiteID);
                        if (armScheduleSettingForm.GetIsEnable())
                        {
                            m_ic.LogUserOperation(UserOperation.ScheduleArmDisarmEnable, siteName, m_connectionStatusManager.SelectedSiteID);
                        }
                        else
                        {
                            m_ic.LogUserOperation(UserOperation.ScheduleArmDisarmDisable, siteName, m_connectionStatusManager.SelectedSiteID);
                        }
                        m_globalConnectionManager.SetArmScheduledEnabled(m_connectionStatusManager.SelectedSiteID, armScheduleSettingForm.GetIsEnable());
                    }
                    EnableAllTopMost();
                }
                else
                {
                    if (!m_databaseUserControlRights.IsAllowRecording())
                    {
                        this.ShowMessageEx(LangTranslator.Translate("sureSIGHT") + "-" +
                            LangTranslator.Translate("System administrator right is needed. You can switch to admin account to use this function."),
                                LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        this.ShowMessageEx(m_siteTreeViewManager.GetSiteName(m_connectionStatusManager.SelectedSiteID) + "-" +
                            LangTranslator.Translate("Control right is needed."),
                                LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the arm-button tooltip from the hardware or software mode and the arm state. A mode
        /// outside these two leaves the text empty. That clears the button tooltip, but the tool
        /// strip button keeps its previous text, because it is only overwritten with non-empty
        /// text.
        /// </summary>
        public void ArmStatusUpdate(SDKContainer.ArmDisarmMode mode, bool isArm, bool isEnable)
        {
            string toolTipText = "";
            switch (mode)
            {
                case SDKContainer.ArmDisarmMode.Hardware:
                    if (isArm)
                    {
                        toolTipText = LangTranslator.Translate("Hardware") + " " + LangTranslator.Translate("armed");
                    }
                    else
                    {
                        toolTipText = LangTranslator.Translate("Hardware") + " " + LangTranslator.Translate("disarmed");
                    }
                    break;
                case SDKContainer.ArmDisarmMode.Software:
                    if (isArm)
                    {
                        toolTipText = LangTranslator.Translate("Software") + " " + LangTranslator.Translate("armed");
                    }
                    else
                    {
                        toolTipText = LangTranslator.Translate("Software") + " " + LangTranslator.Translate("disarmed");
                    }
                    break;
            }

            controlToolTip.SetToolTip(armDisarmStatusBtn, toolTipText);
            if (toolTipText != "")
            {
                toolStripButtonSiteArmDisarm.ToolTipText = toolTipText;
            }
        }

        /// <summary>
        /// With the schedule disabled the tooltip always reads disarmed and stopped, whatever isArm
        /// says. With it enabled, isArm chooses armed or disarmed. Every branch yields non-empty
        /// text, so the tool strip tooltip is always updated here.
        /// </summary>
        public void ArmStatusCheckBoxUpdate(bool isArm, bool isEnable)
        {
            string toolTipText = "";
            if (isEnable)
            {
                if (isArm)
                {
                    toolTipText = LangTranslator.Translate("Schedule") + " " + LangTranslator.Translate("armed") + "\r\n" + LangTranslator.Translate("Schedule is started");
                }
                else
                {
                    toolTipText = LangTranslator.Translate("Schedule") + " " + LangTranslator.Translate("disarmed") + "\r\n" + LangTranslator.Translate("Schedule is started");
                }
            }
            else
            {
                toolTipText = LangTranslator.Translate("Schedule") + " " + LangTranslator.Translate("disarmed") + "\r\n" + LangTranslator.Translate("Schedule is stopped");
            }

            controlToolTip.SetToolTip(armScheduleStatusCheckBox, toolTipText);
            if (toolTipText != "")
            {
                toolStripButtonSiteArmDisarm.ToolTipText = toolTipText;
            }
        }
        #region Form/EventServerForm Setting
        /// <summary>
        /// Restores the main window from the current user's MainForm settings key, opened
        /// read-only. A missing key gives 1024x768 maximized and leaves Location untouched. A value
        /// of "Normal" restores the saved bounds. Any other value, including the default
        /// "Maximized", sets the saved bounds first and then maximizes, so those bounds become the
        /// restore size. A non-numeric stored value makes Convert.ToInt32 throw.
        /// </summary>
        public void LoadFormSetting()
        {
            using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "MainForm", false))
            {
                if (subKey != null)
                {
                    if (System.Convert.ToString(subKey.GetValue("WindowState", "Maximized")) == "Normal")
                    {
                        this.Size = new System.Drawing.Size(System.Convert.ToInt32(subKey.GetValue("Width", 1024)), System.Convert.ToInt32(subKey.GetValue("Height", 768)));
                        this.Location = new System.Drawing.Point(System.Convert.ToInt32(subKey.GetValue("Xcoordinate", 0)), System.Convert.ToInt32(subKey.GetValue("Ycoordinate", 0)));
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(System.Convert.ToInt32(subKey.GetValue("Width", 1024)), System.Convert.ToInt32(subKey.GetValue("Height", 768)));
                        this.Location = new System.Drawing.Point(System.Convert.ToInt32(subKey.GetValue("Xcoordinate", 0)), System.Convert.ToInt32(subKey.GetValue("Ycoordinate", 0)));
                        this.WindowState = FormWindowState.Maximized;
                    }
                }
                else
                {
                    this.Size = new System.Drawing.Size(1024, 768);
                    this.WindowState = FormWindowState.Maximized;
                }
            }

            // Runs after every branch, so a location restored from another monitor setup is still
            // checked against the current screens.
            ProtectPostion();
        }

        /// <summary>
        /// Keeps the form reachable by testing whether its centre point lies inside any screen's
        /// bounds, with edges counted as inside. If no screen contains it, the form moves to (0,
        /// 0). For example, X = 3000 and width 1024 give a centre X of 3512, which lies outside a
        /// single 1920-wide screen at X = 0, so the form is moved to the origin. Widths and heights
        /// are halved with integer division.
        /// </summary>
        private void ProtectPostion()
        {
            bool inScreenboundary = false;
            for (int screen = 0; screen < System.Windows.Forms.Screen.AllScreens.Length; screen++)
            {
                Screen sc = Screen.AllScreens[screen];
                if (this.Location.X + this.Size.Width / 2 >= sc.Bounds.X &&
                    this.Location.X + this.Size.Width / 2 <= sc.Bounds.X + sc.Bounds.Width &&
                    this.Location.Y + this.Size.Height / 2 >= sc.Bounds.Y &&
                    this.Location.Y + this.Size.Height / 2 <= sc.Bounds.Y + sc.Bounds.Height)
                {
                    inScreenboundary = true;
                    break;
                }
            }
            if (inScreenboundary == false)
            {
                this.Location = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// Restores the event server window from its own settings key. When the key is missing,
        /// nothing happens and the form is not shown at all. A stored or default "Minimized" shows
        /// and then hides the form. "Normal" restores the bounds with the same centre-on-screen
        /// check as ProtectPostion. Any other value applies the bounds and maximizes.
        /// </summary>
        public void EventServerFormSetting()
        {
            using (RegistryKey subKey = Registry.CurrentUser.OpenSubKey(Global.SETTINGS_REGISTRY_PATH + System.IO.Path.DirectorySeparatorChar + "EventServer", false))
            {
                if (subKey != null)
                {
                    String WindowState = System.Convert.ToString(subKey.GetValue("WindowState", "Minimized"));
                    if (WindowState != "Minimized")
                    {
                        // Show runs before the bounds are applied, so the form appears first and
                        // is then resized and moved.
                        m_eventServerForm.Show();

                        if (WindowState == "Normal")
                        {
                            m_eventServerForm.Size = new System.Drawing.Size(System.Convert.ToInt32(subKey.GetValue("Width", 1024)), System.Convert.ToInt32(subKey.GetValue("Height", 768)));
                            m_eventServerForm.Location = new System.Drawing.Point(System.Convert.ToInt32(subKey.GetValue("Xcoordinate", 0)), System.Convert.ToInt32(subKey.GetValue("Ycoordinate", 0)));
                            // This repeats ProtectPostion's test for the event server form. If the
                            // centre is on no screen, the form moves to the origin; the maximized
                            // branch skips the check.
                            bool inScreenboundary = false;
                            for (int screen = 0; screen < System.Windows.Forms.Screen.AllScreens.Length; screen++)
                            {
                                Screen sc = Screen.AllScreens[screen];
                                if (m_eventServerForm.Location.X + m_eventServerForm.Size.Width / 2 >= sc.Bounds.X &&
                                    m_eventServerForm.Location.X + m_eventServerForm.Size.Width / 2 <= sc.Bounds.X + sc.Bounds.Width &&
                                    m_eventServerForm.Location.Y + m_eventServerForm.Size.Height / 2 >= sc.Bounds.Y &&
                                    m_eventServerForm.Location.Y + m_eventServerForm.Size.Height / 2 <= sc.Bounds.Y + sc.Bounds.Height)
                                {
                                    inScreenboundary = true;
                                    break;
                                }
                            }
                            if (inScreenboundary == false)
                            {
                                m_eventServerForm.Location = new System.Drawing.Point(0, 0);
                            }
                        }
                        else
                        {
                            m_eventServerForm.Size = new System.Drawing.Size(System.Convert.ToInt32(subKey.GetValue("Width", 1024)), System.Convert.ToInt32(subKey.GetValue("Height", 768)));
                            m_eventServerForm.Location = new System.Drawing.Point(System.Convert.ToInt32(subKey.GetValue("Xcoordinate", 0)), System.Convert.ToInt32(subKey.GetValue("Ycoordinate", 0)));
                            m_eventServerForm.WindowState = FormWindowState.Maximized;
                        }
                    }
                    else
                    {
                        // Show followed by Visible = false leaves the form created but hidden.
                        // Later code can then make it visible without showing it for the first
                        // time.
                        m_eventServerForm.Show();
                        m_eventServerForm.Visible = false;
                    }
                }
            }
        }
        #endregion
    }
}
