/*
 * Handles playback thumbnail callbacks, face-panel resizing, connection and idle-timeout events,
 * region-of-interest zoom requests, PTZ and capture requests, site-check broadcasts and
 * full-screen tool arrangement for the main form. Events that can arrive off the UI thread are
 * pushed through BeginInvoke before they touch controls. Several WinForms timers act as one-shot
 * or debounce delays: they stop themselves on tick, and other methods restart them. A registry
 * watchdog value records whether the application is running or was stopped by hand. Two alert
 * timers hand control back and forth to cycle the global alarm sound on and off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices.Expando;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Linq;
using System.Xml.Serialization;
using CommonClass;
using MelveTix;
using System.Collections;
using Microsoft.Win32;
using RemoteController;
using LanreTia;
using RenroVex;
using WelroNo;
using static VV.SDKContainer;
using ProjectGlobal;
using LangTranslationLib;
using FootageExtractionCtrl;
using WeeklyScheduleGraphCtrl;
using GarraRex.Objects;
using CalroZa;
using TORTEVIO;

namespace VV
{
    public partial class MainForm : RemoteController.RemoteControllerForm, ITopMostControllable
    {
        /// <summary>
        /// Turns one playback thumbnail callback into one or more queued panel updates, and only
        /// when faces on playback video are enabled. A missing or empty footer gives one face
        /// update. Otherwise there is one face update per face record and one licence-plate update
        /// per ANPR record, all sharing the same image, time and camera. Any exception, including a
        /// null ANPR data string, is logged and the remaining records are dropped.
        /// </summary>
        private void m_playbackViewManager_OnPlaybackThumbnailReceivedEvent(object sender, ushort camIdx, Image image, short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, uint faceId, Face.NetFrameFooterInfo footerInfo)
        {
            try
            {
                if (m_enableShowFaceOnPlaybackVideo)
                {
                    // The camera name is passed on as the site name shown on the panel.
                    string siteName = camName;
                    Face.PlaybackFacePanelManager.Types faceType = Face.PlaybackFacePanelManager.Types.Face;
                    object info = null;

                    // With no footer data the thumbnail is still shown once as a plain face entry,
                    // with no extra info.
                    if (footerInfo == null || footerInfo.GetFooterSize() == 0)
                    {
                        faceType = Face.PlaybackFacePanelManager.Types.Face;
                        // BeginInvoke queues the update onto the form's UI thread and returns at
                        // once, so this handler never blocks on the panel update.
                        BeginInvoke(new UpdatePlaybackThumbnailDel(UpdatePlaybackThumbnailMain), new object[] { image, camDateTime, (int)camIdx, siteName, faceType, info });
                    }
                    else
                    {
                        faceType = Face.PlaybackFacePanelManager.Types.Face;
                        // Each face record re-posts the same image with info still null, so a
                        // footer with three faces queues three identical face entries.
                        for (int i = 0; i < footerInfo.mFace_info_count; i++)
                        {
                            BeginInvoke(new UpdatePlaybackThumbnailDel(UpdatePlaybackThumbnailMain), new object[] { image, camDateTime, (int)camIdx, siteName, faceType, info });
                        }

                        // The footer's ANPR records are shown as licence-plate entries. Each one
                        // gets its own LPRData object, so queued calls never share a mutable info
                        // instance.
                        faceType = Face.PlaybackFacePanelManager.Types.LPR;
                        for (int i = 0; i < footerInfo.mANPR_info_count; i++)
                        {
                            Face.PlaybackFacePanelManager.LPRData lprData = new Face.PlaybackFacePanelManager.LPRData();
                            // The record is split on ';' into list flag, plate and alias. For
                            // example, ";ABC123;Bob" gives isInList true, lp "ABC123" and alias
                            // "Bob", while "X;ABC123" gives isInList false, lp "ABC123" and alias
                            // "".
                            string[] splitedStr = footerInfo.mANPR_info[i].mData.Split(';');
                            // Split on a non-null string always returns at least one element, so
                            // this branch always runs.
                            if (splitedStr.Length > 0)
                            {
                                // Only an empty first field marks the plate as being in the list;
                                // any text there clears the flag.
                                if (splitedStr[0] == "")
                                {
                                    lprData.isInList = true;
                                }
                                else
                                {
                                    lprData.isInList = false;
                                }
                            }

                            if (splitedStr.Length > 1)
                            {
                                lprData.lp = splitedStr[1];
                            }
                            else
                            {
                                lprData.lp = "";
                            }

                            if (splitedStr.Length > 2)
                            {
                                lprData.alias = splitedStr[2];
                            }
                            else
                            {
                                lprData.alias = "";
                            }
                            // The info variable is reassigned for every record before it is
                            // posted, so each queued call carries that record's data.
                            info = lprData;
                            BeginInvoke(new UpdatePlaybackThumbnailDel(UpdatePlaybackThumbnailMain), new object[] { image, camDateTime, (int)camIdx, siteName, faceType, info });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread and hands the thumbnail to the first free playback face panel
        /// manager in the list. If none is free, the thumbnail is dropped without notice.
        /// </summary>
        private void UpdatePlaybackThumbnailMain(Image image, DateTime dateTime, int camNum, string siteName, Face.PlaybackFacePanelManager.Types type, object extraInfo)
        {

            Face.PlaybackFacePanelManager playbackFacePanelManager = Face.PlaybackFacePanelManager.GetFreeManager(m_playbackFacePanelManagerList);
            if (playbackFacePanelManager != null)
            {
                // camNum + 1 turns the zero-based camera index into the one-based number shown to
                // the user; camera index 0 shows as camera 1.
                playbackFacePanelManager.SetImage(image, siteName, camNum + 1, dateTime,type, extraInfo);
            }
        }

        /// <summary>
        /// Re-lays out the live face panels when their parent panel is resized, and does nothing
        /// while live faces are disabled.
        /// </summary>
        private void liveFaceParentPanel_SizeChanged(object sender, EventArgs e)
        {
            if (m_enableShowFaceOnLiveVideo)
            {
                // In bottom-panel mode the shared parent height comes from the first manager, so
                // the list must hold at least one manager in that mode or indexing throws.
                if (m_liveFacePanelMangerMode == Face.LiveFacePanelManager.Modes.BottomPanel)
                {
                    m_liveFacePanelManagerList[0].GetParentPanel().Height = m_liveFacePanelManagerList[0].GetPanelHeight();
                }

                // Every manager recomputes its own size and location after the parent height has
                // been settled.
                for (int i = 0; i < m_liveFacePanelManagerList.Count; i++)
                {
                    m_liveFacePanelManagerList[i].UpdateSizeAndLocation();
                }
            }
        }

        /// <summary>
        /// Playback counterpart of liveFaceParentPanel_SizeChanged, with the same bottom-panel rule
        /// that the first manager sets the parent height.
        /// </summary>
        private void playbackFaceParentPanel_SizeChanged(object sender, EventArgs e)
        {
            if (m_enableShowFaceOnPlaybackVideo)
            {
                if (m_playbackFacePanelMangerMode == Face.PlaybackFacePanelManager.Modes.BottomPanel)
                {
                    m_playbackFacePanelManagerList[0].GetParentPanel().Height = m_playbackFacePanelManagerList[0].GetPanelHeight();
                }

                for (int i = 0; i < m_playbackFacePanelManagerList.Count; i++)
                {
                    m_playbackFacePanelManagerList[i].UpdateSizeAndLocation();
                }
            }
        }

        /// <summary>
        /// When a dialback site's disconnect time runs out, its pending event state is cleared
        /// first and then the site is dropped from the live, event and dialback connection managers
        /// in turn.
        /// </summary>
        private void DialbackConnectionManager_OnDisconnectTimeElapsedEvent(string siteID,int sdkIndex)
        {
            AsyncLogWriter.logMessage(this, "DialbackConnectionManager_OnDisconnectTimeElapsedEvent, siteID=" + siteID);
            m_globalConnectionManager.ClearEvent(siteID);
            m_liveConnectionManager.DisconnectSiteBySiteID(siteID);
            m_eventConnectionManager.DisconnectSiteBySiteID(siteID);
            m_dialbackConnectionManager.DisconnectSiteBySiteID(siteID);
            
        }

        /// <summary>
        /// Acts as a one-shot delay: the timer stops itself at once, so one burst of
        /// associated-camera changes leads to one recalculation of the spot windows.
        /// </summary>
        private void m_delayAssociatedCamTimer_Tick(object sender, EventArgs e)
        {
            m_delayAssociatedCamTimer.Stop();
            
            AsyncLogWriter.logMessage(this, "m_globalConnectionManager_OnAssociatedCamChangedEvent");
            bool isWithinServingHours = false;
            if (m_isEventSpotWindowsPopupEnabled || isWithinServingHours)
            {

                // The map holds only sites that have more than one camera and are currently in an
                // event, meaning any status other than Normal or Uninstalled, each paired with its
                // associated-camera flags.
                Dictionary<string, bool[]> allConnetedSitesContainAssociatedCams = new Dictionary<string, bool[]>();
                List<string> connectedSiteList = m_globalConnectionManager.GetAllConnectedSites();

                int i;
                if (connectedSiteList != null)
                {
                    AsyncLogWriter.logMessage(this, "connectedSiteList.Count=" + connectedSiteList.Count);
                    for (i = 0; i < connectedSiteList.Count; i++)
                    {
                        int siteNumOfCam = m_siteTreeViewManager.GetNumOfCameraForSiteNode(connectedSiteList[i]);
                        FenriNia.FenriNia.EventStatus currentEvent = m_globalConnectionManager.GetCurrentHighestEventStatusInASite(connectedSiteList[i]);
                        bool isEvent = (currentEvent != FenriNia.FenriNia.EventStatus.Normal)
                            && (currentEvent != FenriNia.FenriNia.EventStatus.Uninstalled);
                        if (siteNumOfCam > 1)
                        {
                            if (isEvent)
                            {
                                bool[] associatedCamList = m_globalConnectionManager.GetAssociatedCamList(connectedSiteList[i]);
                                // Dictionary.Add throws on a repeated key, so the connected-site
                                // list must not hold the same site ID twice.
                                allConnetedSitesContainAssociatedCams.Add(connectedSiteList[i], associatedCamList);
                            }
                        }
                    }

                    // A false result means the spot windows could not fit every associated camera;
                    // the user gets an auto-hiding warning and nothing else is retried.
                    if (!m_eventAssociatedCamManager.UpdateEventViewFromAssociatedCamList(allConnetedSitesContainAssociatedCams, 36, true))
                    {
                        AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Warning"), LangTranslator.Translate("No space for new associated camera in the spot windows"), 5, false);
                        autoHideMessageBox.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Stopping the timer around the registry write means the next tick is timed from after the
        /// write, and ticks cannot pile up while the write is slow.
        /// </summary>
        private void watchDogTimer_Tick(object sender, EventArgs e)
        {
            m_watchDogTimer.Stop();
            UpdateWatchDogTimer(false);
            m_watchDogTimer.Start();
        }

        /// <summary>
        /// Reads the running status from the current user's settings key and returns true when the
        /// last recorded status is the manual-stop value. A missing value counts as manual stop,
        /// and so does any registry failure, which is logged and falls through to true.
        /// </summary>
        private bool GetIsNormalCloseApplication()
        {
            try
            {
                // CreateSubKey opens the key or creates it when absent; the using block disposes
                // the handle on every path.
                using (RegistryKey DataKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    if (DataKey != null)
                    {
                        string runningStatus = DataKey.GetValue(ProjectGlobal.ProjectGlobal.RUNNING_STATUS, ProjectGlobal.ProjectGlobal.RUNNING_STATUS_MANUAL_STOP).ToString();
                        if (runningStatus == ProjectGlobal.ProjectGlobal.RUNNING_STATUS_MANUAL_STOP)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return true;
        }

        /// <summary>
        /// Writes the running status, manual-stop when closing and ready otherwise, together with
        /// the current local time as 24-hour time with milliseconds followed by day/month/year.
        /// Failures are logged and do not interrupt the caller.
        /// </summary>
        private void UpdateWatchDogTimer(bool isClosing)
        {
            try
            {
                using (RegistryKey DataKey = Registry.CurrentUser.CreateSubKey(Global.SETTINGS_REGISTRY_PATH))
                {
                    if (DataKey != null)
                    {
                        DataKey.SetValue(ProjectGlobal.ProjectGlobal.RUNNING_STATUS, isClosing ? ProjectGlobal.ProjectGlobal.RUNNING_STATUS_MANUAL_STOP : ProjectGlobal.ProjectGlobal.RUNNING_STATUS_READY);
                        DataKey.SetValue(ProjectGlobal.ProjectGlobal.RUNNING_UPDATE_TIME, DateTime.Now.ToString("HH:mm:ss:fff dd/MM/yyyy"));
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Shows the remote-login-timeout notice as an auto-hiding box and then raises it above
        /// other windows.
        /// </summary>
        private void ShowIdleTimeOutMsg()
        {
            AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Information"), LangTranslator.Translate("Site disconnected due to remote login timeout."), 5, false);
            autoHideMessageBox.Show();
            autoHideMessageBox.TopMost = true;
        }

        /// <summary>
        /// Called when a remote site's idle timer runs out. The notice is queued onto the UI
        /// thread, and then the site is disconnected from both the live and event connections. The
        /// integer site ID is turned into the string form those managers use. Any exception is
        /// swallowed so the timer source is not disturbed.
        /// </summary>
        private void m_remoteSiteIdleTimeManager_OnTimerElaspedEvent(int siteID)
        {
            try
            {
                this.BeginInvoke((MethodInvoker)ShowIdleTimeOutMsg);
                m_liveConnectionManager.DisconnectSiteBySiteID(siteID.ToString());
                m_eventConnectionManager.DisconnectSiteBySiteID(siteID.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing a region-of-interest window in the event view drops the camera connection behind
        /// that SDK slot.
        /// </summary>
        private void m_eventVideoViewManager_OnCloseROIEvent(object sender, int sdkIndex)
        {
            m_eventConnectionManager.DisconnectCamBySDK(sdkIndex);
        }

        /// <summary>
        /// Live-view counterpart of the event close handler: the camera on that SDK slot is
        /// disconnected.
        /// </summary>
        private void m_liveVideoViewManager_OnCloseROIEvent(object sender, int sdkIndex)
        {
            m_liveConnectionManager.DisconnectCamBySDK(sdkIndex);
        }

        /// <summary>
        /// Opens a zoomed copy of a live camera region in the first empty panel of the current live
        /// view. The source panel then gets the region list so it can draw the zoom rectangles.
        /// isFreeWindowsAvailable tells the caller whether a panel was found.
        /// </summary>
        private void m_liveVideoViewManager_OnROIOthersEvent(object sender, int sdkIndex,string siteID,int camIndex, FramePanelCtrl.RectangleZoomRatioF roiZoomRectRatio, int windowsWidth, int windowsHeight, int roiMousedDownedIdx,ref bool isFreeWindowsAvailable)
        {
            bool isUpdateSuccessfully = false;

            VideoViewXml.VideoView destinationView = m_liveVideoViewManager.GetCurrentVideoView();
            // The stored view is first brought in line with the live connections, so a panel
            // counts as empty only if no camera is really connected there.
            destinationView = m_liveConnectionManager.UpdateVideoViewBasedOnConnection(destinationView);

            List<RequestSDKConnection> addList = new List<RequestSDKConnection>();
            for (int i = 0; i < destinationView.VideoPanels.Count; i++)
            {
                // An empty SiteID marks a free panel. The loop stops at the first one, so the add
                // list never holds more than one request.
                if (destinationView.VideoPanels[i].SiteID == "")
                {
                    destinationView.VideoPanels[i].SiteID = siteID;
                    destinationView.VideoPanels[i].CamIndex = camIndex;
                    m_liveVideoViewManager.SetShowROIZoomGUI(destinationView.VideoPanels[i].SDKIndex, true);
                    RequestSDKConnection request = new RequestSDKConnection();
                    request.SDKIndex = destinationView.VideoPanels[i].SDKIndex;
                    request.SiteID = destinationView.VideoPanels[i].SiteID;
                    request.CamIndex = destinationView.VideoPanels[i].CamIndex;
                    addList.Add(request);

                    // The region record ties the zoomed panel's SDK slot to the source slot and to
                    // the zoom rectangle ratios. It is stored before the view is drawn, so the
                    // lookup further down already includes it.
                    ROIManager.ROIInfo roiInfo = new ROIManager.ROIInfo();
                    roiInfo.ZoomedSiteID = destinationView.VideoPanels[i].SiteID;
                    roiInfo.ZoomedCamIndex = destinationView.VideoPanels[i].CamIndex;
                    roiInfo.ZoomedSdkIndex = destinationView.VideoPanels[i].SDKIndex;
                    roiInfo.m_zoomRatio.LeftRatio = roiZoomRectRatio.LeftRatio;
                    roiInfo.m_zoomRatio.RightRatio = roiZoomRectRatio.RightRatio;
                    roiInfo.m_zoomRatio.TopRatio = roiZoomRectRatio.TopRatio;
                    roiInfo.m_zoomRatio.BottomRatio = roiZoomRectRatio.BottomRatio;
                    roiInfo.ZoomedRoiIndex = roiMousedDownedIdx;
                    roiInfo.SrcSdkIndex = sdkIndex;
                    roiInfo.UnitType = GlobalConnectionManager.UnitTypes.Live;
                    m_roiManager.UpdateRoiInfo(roiInfo);
                    isUpdateSuccessfully = true;
                    break;
                }
            }

            // With no free panel, the flag is cleared, a notice is shown and the method returns
            // before anything is drawn or connected.
            if (!isUpdateSuccessfully)
            {
                isFreeWindowsAvailable = false;
                AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Information"), LangTranslator.Translate("No free windows to display the zoomed video"), 5, false);
                autoHideMessageBox.Show();
                autoHideMessageBox.TopMost = true;
                return;
            }
            else
            {
                isFreeWindowsAvailable = true;
            }

            m_liveVideoViewManager.DrawVideoView(destinationView);
            List<ROIManager.ROIInfo> roiList = m_roiManager.GetRoiInfo(GlobalConnectionManager.UnitTypes.Live, siteID, camIndex, sdkIndex);
            // Finds the panel showing the source camera: same site, camera index and SDK slot.
            // Site IDs are compared as integers, so a site ID that is not numeric throws
            // FormatException.
            for (int j = 0; j < destinationView.VideoPanels.Count; j++)
            {
                if (!string.IsNullOrEmpty(destinationView.VideoPanels[j].SiteID)
                    && (Convert.ToInt32(destinationView.VideoPanels[j].SiteID) == Convert.ToInt32(siteID))
                    && (destinationView.VideoPanels[j].CamIndex == camIndex)
                    && (destinationView.VideoPanels[j].SDKIndex == sdkIndex))
                {

                    bool isFound = false;
                    for (int k = 0; k < roiList.Count; k++)
                    {
                        // If the source panel is itself a zoomed target in the region list, it is
                        // left alone; otherwise it receives the region list. Either way only the
                        // first matching panel is considered.
                        if (destinationView.VideoPanels[j].SDKIndex == roiList[k].ZoomedSdkIndex)
                        {
                            isFound = true;
                            break;
                        }
                    }

                    if (isFound)
                    {
                        break;
                    }
                    else
                    {
                        m_liveVideoViewManager.SetRoiInfoList(destinationView.VideoPanels[j].SDKIndex, roiList);
                        break;
                    }
                }
            }

            // The connection request goes out last, after the view and region data are in place.
            if (addList.Count != 0)
            {
                m_liveConnectionManager.ConnectCamerasByList(addList, true);
            }
        }

        /// <summary>
        /// Collapses the left-hand site selection panel of the split container when playback asks
        /// to hide it, and restores it otherwise.
        /// </summary>
        private void m_playbackViewManager_OnHideShowSiteSelectionEvent(bool isHide)
        {
            if (isHide)
            {
                leftRightSplitContainer.Panel1Collapsed = true;
            }
            else
            {
                leftRightSplitContainer.Panel1Collapsed = false;
            }
        }

        /// <summary>
        /// One half of the alarm cycle. This tick starts the sound and arms the start timer for
        /// m_alertStartInSecond seconds, and the start timer's tick later silences it. For example,
        /// with a start of 10 and a stop of 5, the sound plays for 10 s, then is silent for 5 s,
        /// and this repeats. A value of -1 ends the cycle with the sound stopped.
        /// </summary>
        private void m_alertStopTimer_Tick(object sender, EventArgs e)
        {
            m_alertStopTimer.Stop();
            // Both timers are stopped first, so only one of them is ever armed after the tick.
            m_alertStartTimer.Stop();
            if (m_isNeedToShowAlertSound)
            {
                if (m_alertStartInSecond != -1)
                {
                    // Seconds are turned into milliseconds; 10 becomes 10000. The Interval setter
                    // throws for values below 1, so 0 is not a valid setting here.
                    m_alertStartTimer.Interval = m_alertStartInSecond * 1000;
                    m_alertStartTimer.Start();
                    m_alarmSoundController.PlayAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
                }
                else
                {
                    m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
                }
            }
            else
            {
                m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
            }
        }

        /// <summary>
        /// The other half of the cycle: it silences the alarm and arms the stop timer for
        /// m_alertStopInSecond seconds. When that value is -1, both timers stay stopped and the
        /// sound is left as it is. When no alert is needed, the alarm is stopped whatever the
        /// settings.
        /// </summary>
        private void m_alertStartTimer_Tick(object sender, EventArgs e)
        {
            m_alertStartTimer.Stop();
            m_alertStopTimer.Stop();
            if (m_isNeedToShowAlertSound)
            {
                if (m_alertStopInSecond != -1)
                {
                    m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
                    m_alertStopTimer.Interval = m_alertStopInSecond * 1000;
                    m_alertStopTimer.Start();
                }
            }
            else
            {
                m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
            }
        }

        /// <summary>
        /// A one-shot debounce: it stops itself and repaints both site tree views once.
        /// </summary>
        private void m_delayRefreshSiteSiteViewTimer_Tick(object sender, EventArgs e)
        {
            m_delayRefreshSiteSiteViewTimer.Stop();
            liveSiteSelectionTreeViewTreeView.Refresh();
            playbackViewListTreeView.Refresh();
        }

        /// <summary>
        /// Asks once per site whether to open the renewal link when a site reports expiry details,
        /// but only while a patrol schedule exists and is not running. The site is recorded in the
        /// error display manager before the modal box opens, so repeated events for that site do
        /// not stack dialogs.
        /// </summary>
        private void m_globalConnectionManager_OnSureLinkExtraInfoEvent(object sender, string siteID, int camIndex, string expiredInfo, string expiredLink)
        {
            if (m_patrolSchedule != null && !m_patrolSchedule.IsRunning)
            {
                if (!m_errorMessageDisplayManager.CheckIsDisplayingErrorMessage(siteID))
                {
                    m_errorMessageDisplayManager.AddErrorMessageDisplay(siteID);
                    // The site must exist in the tree; a null result would throw on the next line.
                    GarraRex.Objects.SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
                    string msg = site.Name + ":";
                    if (expiredInfo != "")
                    {
                        msg += LangTranslator.Translate(expiredInfo);
                    }

                    msg += "\r\n\r\n";
                    if (expiredLink != "")
                    {
                        msg += LangTranslator.Translate("Would you like to renew sureLINK service?");
                    }

                    Uri renewUri;
                    // The link opens only when the user answers Yes and the text parses as an
                    // absolute http or https URI. Process.Start then hands it to the system's
                    // default handler.
                    if (MessageBox.Show(msg, "sureLINK", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                        && !string.IsNullOrEmpty(expiredLink)
                        && Uri.TryCreate(expiredLink, UriKind.Absolute, out renewUri)
                        && (renewUri.Scheme == Uri.UriSchemeHttp || renewUri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(renewUri.AbsoluteUri);
                    }
                }
            }
        }

        /// <summary>
        /// A siren click on the event status form is forwarded to the global indicator's siren
        /// button handler, with null event arguments.
        /// </summary>
        private void m_eventStatusForm_OnSirenClickEvent(object sender)
        {
            globalEventIndicatorCtrl.buttonSiren_Click(this, null);
        }

        /// <summary>
        /// Clearing from the status form first clears all analytic events and then runs the
        /// indicator's normal clear-button handler.
        /// </summary>
        private void m_eventStatusForm_OnClearClickEvent(object sender)
        {
            globalEventIndicatorCtrl.clearAllAnalyticEvent();
            globalEventIndicatorCtrl.btnClearEvent_Click(this, null);
        }

        /// <summary>
        /// A siren request from a live panel triggers the same global siren handler, whatever the
        /// site.
        /// </summary>
        private void m_liveVideoViewManager_OnSirenEvent(object sender, string siteID)
        {
            globalEventIndicatorCtrl.buttonSiren_Click(this, null);
        }

        /// <summary>
        /// Takes the oldest queued reference-image request under the shared lock, copies its site,
        /// camera and SDK slot into the m_requesting fields, and then issues the request to save
        /// the live image to the database as a reference. The timer is stopped only when an item is
        /// taken, so an empty queue keeps it ticking.
        /// </summary>
        private void m_reqReferenceImageToDBTimer_Tick(object sender, EventArgs e)
        {
            bool isMonitorEnteredParent = false;
            try
            {
                // The ref-flag form of Monitor.Enter lets finally release the lock only if it was
                // actually taken.
                Monitor.Enter(m_lockGetReferenceImageTimer, ref isMonitorEnteredParent);

                if (m_getReferenceImageToDBAsRefList.Count > 0)
                {
                    m_reqReferenceImageToDBTimer.Stop();
                    m_requestingReferencePictureSiteID = m_getReferenceImageToDBAsRefList[0].siteID;
                    m_requestingReferencePictureNum = m_getReferenceImageToDBAsRefList[0].camIndex;
                    m_requestingReferencePictureSDKID = m_getReferenceImageToDBAsRefList[0].sdkIndex;
                    // Removing index 0 after reading it keeps the queue first-in, first-out.
                    m_getReferenceImageToDBAsRefList.RemoveAt(0);
                    GetReferencePicture(ReferenceImageType.SaveLiveToDBAsRef);
                }
            }
            finally
            {
                if (isMonitorEnteredParent)
                {
                    Monitor.Exit(m_lockGetReferenceImageTimer);
                }
            }

        }

        /// <summary>
        /// Restarting the timer rather than refreshing directly merges a run of calls into one
        /// refresh at the end of the timer interval.
        /// </summary>
        private void UpdateTreeView()
        {
            m_delayRefreshSiteSiteViewTimer.Stop();
            m_delayRefreshSiteSiteViewTimer.Start();
        }

        private void GetInformationFromServer()
        {
        }

        /// <summary>
        /// Worker callback that expects a WebBannerManager as its state object and fetches its
        /// information. A wrong state type, like any failure, is swallowed.
        /// </summary>
        private static void GetInformationThread(Object stateInfo)
        {
            try
            {
                VV.WebInfo.WebBannerManager webBannerManager = (VV.WebInfo.WebBannerManager)stateInfo;
                webBannerManager.GetInfo(true);
            }
            catch
            {

            }
        }

        private void PostInformationToServer()
        {
        }

        /// <summary>
        /// Worker callback that expects an object array with the data string at index 0 and submits
        /// it over a new TCP client. Any failure, including a bad state shape, is swallowed.
        /// </summary>
        private static void PostInformationThread(Object stateInfo)
        {
            try
            {
                object[] param = (object[])stateInfo;
                string postData = (string)param[0];
                CalroZa.EnvironmentManager.SubmitSoftwareInfo(new System.Net.Sockets.TcpClient(), "softwareinfo.example", 1024, postData);
            }
            catch 
            {
                
            }
        }

        /// <summary>
        /// Marks the panel's SDK slot as selected before saving, because the save reads the
        /// selected slot; this path saves the live frame to the PC.
        /// </summary>
        private void m_liveVideoViewManager_OnCaptureEvent(object sender, int sdkIndex)
        {
            m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
            SaveLiveReferenceImage(ReferenceImageType.SaveLiveToPC);
        }

        /// <summary>
        /// Same as the live capture handler, but saves with the event-to-PC image type.
        /// </summary>
        private void m_eventVideoViewManager_OnCaptureEvent(object sender, int sdkIndex)
        {
            m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
            SaveLiveReferenceImage(ReferenceImageType.SaveEventToPC);
        }

        /// <summary>
        /// When an NXR update starts, its status is recorded as started with a successful login,
        /// and the live tree is reloaded from the database.
        /// </summary>
        private void m_nXRUpdateManager_OnStartUpdateNXRStatusEvent(GarraRex.Objects.NXR nxr)
        {
            SaveCurrentStatus(nxr, true, LoginResultObj.LoginResultTypes.Success);

            //only update the interface.
            GetLiveTreeViewFromDatabase();
        }

        /// <summary>
        /// When an NXR update finishes, its status is recorded as finished with the actual login
        /// result and the tree is reloaded. Failures are logged.
        /// </summary>
        private void m_nXRUpdateManager_OnFinishUpdateNXRStatusEvent(GarraRex.Objects.NXR nxr, LoginResultObj.LoginResultTypes loginResultTypes)
        {
            try
            {
                SaveCurrentStatus(nxr, false, loginResultTypes);
                //only update the interface.
                GetLiveTreeViewFromDatabase();
            }
            catch (Exception ex)
            { 
                MelveTix.AsyncLogWriter.logCatch(this,ex);
            }
        }

        private void m_nXRUpdateManager_OnFinishUpdateAllNXRStatusEvent()
        {
            GetLiveTreeViewFromDatabase();
        }

        /// <summary>
        /// Keeps one status entry per NXR. An entry whose ID matches as an integer is replaced;
        /// otherwise the new status is appended. IDs that are not numeric throw FormatException.
        /// </summary>
        private void SaveCurrentStatus(GarraRex.Objects.NXR updateingNxr, bool isStart, LoginResultObj.LoginResultTypes loginResultTypes)
        {
            NXRUpdateStatus nxrStatus = new NXRUpdateStatus(Convert.ToInt32(updateingNxr.ID), isStart, loginResultTypes);
            bool isSaveSuccessfully = false;
            if (m_nXRStatusList == null)
            {
                m_nXRStatusList = new List<NXRUpdateStatus>();
                return;
            }
            else
            {
                for (int j = 0; j < m_nXRStatusList.Count; j++)
                {
                    if (Convert.ToInt32(updateingNxr.ID) == Convert.ToInt32(m_nXRStatusList[j].NXRID))
                    {
                        isSaveSuccessfully = true;
                        m_nXRStatusList[j] = nxrStatus;
                        break;
                    }
                }
            }

            if (!isSaveSuccessfully)
            {
                m_nXRStatusList.Add(nxrStatus);
            }
        }

        /// <summary>
        /// Copies changed site settings into the video-analytics entry for that site, and ignores
        /// sites that are not in video analytics. Parameter names must match exactly; unknown names
        /// are skipped. The password arrives encrypted and is decrypted before it is stored. The
        /// "Phone" value goes into mUrl. The edited item is written back at the end.
        /// </summary>
        private void m_ic_OnSiteUpdatedEvent(object sender, string updated_site_id, ArrayList parameters)
        {
            int analyticSiteIdx = -1;
            if (m_videoAnalyticsManager.CheckIsSiteInVideoAnalytics(updated_site_id, ref analyticSiteIdx))
            {
                VideoAnalytics.VideoAnalyticsManager.SiteInfoExItem siteInfoExItem = m_videoAnalyticsManager.GetSiteInfoExItem(analyticSiteIdx);
                for (int i = 0; i < parameters.Count; i++)
                {
                    // Every element of the list must be a CmsMsg.Parameter, or the cast throws.
                    GarraRex.CmsMsg.Parameter param = (GarraRex.CmsMsg.Parameter)parameters[i];

                    if (param.name.Equals("UserName"))
                    {
                        siteInfoExItem.SiteInfo.mUserName = param.value;
                    }
                    else if (param.name.Equals("Password"))
                    {
                        siteInfoExItem.SiteInfo.mPwd = new Encryption().Decrypt(param.value);
                    }
                    else if (param.name.Equals("Phone"))
                    {
                        siteInfoExItem.SiteInfo.mUrl = param.value;
                    }
                    else if (param.name.Equals("Reg_Code"))
                    {
                        siteInfoExItem.SiteInfo.mRegCode = param.value;
                    }
                    else if (param.name.Equals("Serial_Num"))
                    {
                        siteInfoExItem.SiteInfo.mSerial = param.value;
                    }
                }

                m_videoAnalyticsManager.UpdateASiteInfo(analyticSiteIdx, siteInfoExItem);
            }
        }

        /// <summary>
        /// Passes on to the audio control whether another user holds the PA for the site.
        /// </summary>
        private void m_globalConnectionManager_OnPAStateChangedEvent(string siteID, bool isOtherUsingPA)
        {
            audioCtrl.SetPAIsUsingByOthers(siteID, isOtherUsingPA);
        }

        /// <summary>
        /// A preset button on a live panel always recalls the preset; setting and removing presets
        /// go through other paths.
        /// </summary>
        private void m_liveVideoViewManager_OnPtzPresetControlBtnClickEvent(object sender, string siteID, int camIndex, int sdkIndex, short presetIndex)
        {
            m_globalConnectionManager.PresetPointClickEvent(siteID, camIndex, presetIndex, PresetControlTypes.Recall);
        }

        /// <summary>
        /// Records the event-view SDK slot and its type as the selection, resolves its site, and
        /// opens the PTZ panel that matches the site type.
        /// </summary>
        private void m_eventVideoViewManager_OnPTZPanelClickEvent(object sender, int sdkIndex)
        {
            m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
            m_selectedSDKInfo.selectedSDKType = SDKType.Event;
            string siteID = m_eventConnectionManager.GetSiteIDFromSDK(sdkIndex);
            GarraRex.Objects.SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
            ShowPtzPanelForm(siteType);
        }

        /// <summary>
        /// Live-view counterpart of the event PTZ handler, marking the selection as Live.
        /// </summary>
        private void m_liveVideoViewManager_OnPTZPanelClickEvent(object sender, int sdkIndex)
        {
            m_selectedSDKInfo.selectedSDKIndex = sdkIndex;
            m_selectedSDKInfo.selectedSDKType = SDKType.Live;
            string siteID = m_liveConnectionManager.GetSiteIDFromSDK(sdkIndex);
            GarraRex.Objects.SiteType siteType = m_siteTreeViewManager.GetSiteTypeBySiteID(siteID);
            ShowPtzPanelForm(siteType);
        }

        /// <summary>
        /// Reloads system settings when the server reports a change; errors are swallowed.
        /// </summary>
        private void m_ic_OnSystemSettingsUpdated(object sender)
        {
            try
            {
                if (m_ic != null)
                {
                    m_ic.GetSystemSettings();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs the clear operation and then clears site-check alerts, passing "0" instead of a
        /// specific site ID.
        /// </summary>
        private void m_siteMapViewerForm_OnClearAllSiteCheckEvent(object sender)
        {
            try
            {
                if (m_ic != null)
                {
                    m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ClearSiteCheckAlert);
                    m_ic.ClearSiteCheckEvent("0");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Single-site version of the clear-all handler. It has no try/catch, so a failure reaches
        /// the caller.
        /// </summary>
        private void m_siteMapViewerForm_OnClearSiteCheckEvent(object sender, string siteID)
        {
            if (m_ic != null)
            {
                m_ic.LogUserOperation(GarraRex.Objects.UserOperation.ClearSiteCheckAlert);
                m_ic.ClearSiteCheckEvent(siteID);
            }
        }

        /// <summary>
        /// Passes a site-check broadcast to the site map only when the map form exists and the site
        /// map is enabled.
        /// </summary>
        private void m_ic_OnSiteCheckBroadcastEvent(object sender, GarraRex.Objects.SiteCheckObj sitecheckobj)
        {
            try
            {
                if (m_siteMapViewerForm != null && m_isSiteMapEnabled)
                {
                    m_siteMapViewerForm.SetSiteCheckStatus(sitecheckobj);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the global failure flag and mirrors it to the indicator and the report form. Only
        /// on failure does it open the site-check report, and only if the report form asks for
        /// that.
        /// </summary>
        private void m_ic_OnGlobalSiteCheckResultEvent(object sender, bool hasFailedSites)
        {
            try
            {
                m_siteCheckAlerting = hasFailedSites;
                if (m_siteCheckAlerting)
                {
                    globalEventIndicatorCtrl.SetIsSiteCheckEvent(m_siteCheckAlerting);
                    if (m_siteCheckReportForm != null)
                    {
                        m_siteCheckReportForm.SetIsAlerting(m_siteCheckAlerting, true);

                        if (m_siteCheckReportForm.GetIsNeedToShowSiteCheckReportWhenFailed())
                        {
                            siteCheckToolStripMenuItem_Click(this, null);
                        }

                    }
                }
                else
                {
                    globalEventIndicatorCtrl.SetIsSiteCheckEvent(m_siteCheckAlerting);
                    if (m_siteCheckReportForm != null)
                    {
                        m_siteCheckReportForm.SetIsAlerting(m_siteCheckAlerting, true);
                    }
                }
            }
            catch
            {
            }
        }

        

        /// <summary>
        /// Shows the result of a preset set or remove. Any other control type leaves the message
        /// empty and still shows the box.
        /// </summary>
        private void m_globalConnectionManager_OnPresetPointEvent(string siteID, bool isSuccess, PresetControlTypes presetControlType)
        {
            string message = "";
            if (presetControlType == PresetControlTypes.Set)
            {
                if (isSuccess)
                {
                    message = LangTranslator.Translate("Set preset point successfully");
                }
                else
                {
                    message = LangTranslator.Translate("Failed to set preset point");
                }
            }
            else if (presetControlType == PresetControlTypes.Remove)
            {
                if (isSuccess)
                {
                    message = LangTranslator.Translate("Remove preset point successfully");
                }
                else
                {
                    message = LangTranslator.Translate("Failed to remove preset point");
                }
            }

            AutoHideMessageBox autoHideMessageBox = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Information"), LangTranslator.Translate(message), 5, false);
            autoHideMessageBox.Show();
            autoHideMessageBox.TopMost = true;
        }

        private void m_liveVideoViewManager_OnPTZClickEvent(object sender)
        {
            ShowPTZTips(false);
        }

        /// <summary>
        /// Layout is suspended while controls move between the form and the full-screen tool
        /// holders. finally always resumes it and saves the positions (the main window's only while
        /// it shows), even on the early returns.
        /// </summary>
        private void m_liveVideoViewManager_OnFullScreenStatusChangedEvent(object sender, bool isFullScreen, Screen screen)
        {
            SuspendLayout();
            try
            {
                if (isFullScreen)
                {
                    // The full-screen tools are laid out only when the main window's left edge
                    // plus 100 px lies within the target screen's horizontal span. For example, a
                    // screen at X 1920 with width 1920 against a form at X 100 fails, since 1920 >
                    // 200, so both holders are cleared.
                    if (screen.Bounds.X > this.Location.X + 100 || screen.Bounds.X + screen.Bounds.Width < this.Location.X + 100)
                    {
                        m_topToolInFullScreen.SetArrangement(null);
                        m_leftToolInFullScreen.SetArrangement(null);
                        return;
                    }
                    // Full screen is arranged only when the view that sent the event is full
                    // screen and the other view remains on the main screen.
                    if (sender is PlaybackViewManager)
                    {
                        if (m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen
                            && m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                        {

                            m_topToolInFullScreen.SetTitle(LangTranslator.Translate("Playback video"));

                            m_topToolInFullScreen.SetArrangement(screen);
                            m_leftToolInFullScreen.SetArrangement(screen);

                        }
                        else
                        {
                            m_topToolInFullScreen.SetArrangement(null);
                            m_leftToolInFullScreen.SetArrangement(null);
                            return;
                        }
                    }
                    else
                    {
                        if (m_liveVideoViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.FullScreen
                            && m_playbackViewManager.GetDisplayStatus() == PopUpPanelCtrlEx.PopUpPanelEx.DisplayStatus.MainScreen)
                        {

                            m_topToolInFullScreen.SetTitle(LangTranslator.Translate("Live video"));

                            m_topToolInFullScreen.SetArrangement(screen);
                            m_leftToolInFullScreen.SetArrangement(screen);
                            m_topToolInFullScreen.SetFlowLayoutPanel(autoViewFlowLayoutPanel);
                            liveViewVideoTabPage.Controls.Remove(autoViewFlowLayoutPanel);
                        }
                        else
                        {
                            m_topToolInFullScreen.SetArrangement(null);
                            m_leftToolInFullScreen.SetArrangement(null);
                            return;
                        }
                    }

                    // Each control is handed to its holder before it is removed from the form, so
                    // the holder can place it during full screen.
                    m_topToolInFullScreen.SetToolStrip(mainToolStrip);
                    Controls.Remove(mainToolStrip);
                    m_topToolInFullScreen.EnableDetection(true);

                    m_leftToolInFullScreen.SetControl(mainControlTabControl);
                    leftRightSplitContainer.Panel1.Controls.Remove(mainControlTabControl);
                    m_leftToolInFullScreen.EnableDetection(true);
                }
                else
                {
                    m_isShowingFullScreenHelpInfo = false;
                    m_topToolInFullScreen.EnableDetection(false);
                    m_leftToolInFullScreen.EnableDetection(false);

                    var toolStrip = m_topToolInFullScreen.GetToolStrip();
                    if (toolStrip != null)
                    {
                        // The menu strip is removed and added again after the tool strip, which
                        // restores their docking order so the menu sits above the tool strip.
                        Controls.Remove(mainMenuStrip);
                        Controls.Add(toolStrip);
                        Controls.Add(mainMenuStrip);
                    }

                    var flowLayoutPanel = m_topToolInFullScreen.GetFlowLayoutPanel();
                    if (flowLayoutPanel != null)
                    {
                        liveViewVideoTabPage.Controls.Add(flowLayoutPanel);
                    }

                    System.Windows.Forms.Control control = m_leftToolInFullScreen.GetControl();
                    if (control != null)
                    {
                        leftRightSplitContainer.Panel1.Controls.Add(control);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                ResumeLayout();
                SaveliveVideoViewPosition();
            }
        }

        /// <summary>
        /// While the site combo box is dropped down, the full-screen top holder is asked for extra
        /// height so the list stays visible; the request is withdrawn when the list closes.
        /// </summary>
        private void toolStripComboBoxConnectSite_DropDown(object sender, EventArgs e)
        {
            m_topToolInFullScreen.SetExtraHeightNeeded(true);
        }

        private void toolStripComboBoxConnectSite_DropDownClosed(object sender, EventArgs e)
        {
            m_topToolInFullScreen.SetExtraHeightNeeded(false);
        }

        /// <summary>
        /// Same extra-height request while the full-screen button's dropdown is open, released on
        /// close.
        /// </summary>
        private void fullScreenToolStripButton_DropDownOpening(object sender, EventArgs e)
        {
            m_topToolInFullScreen.SetExtraHeightNeeded(true);
        }

        private void fullScreenToolStripButton_DropDownClosed(object sender, EventArgs e)
        {
            m_topToolInFullScreen.SetExtraHeightNeeded(false);
        }

    }
}
