/*
 * Handles playback-view events: comments on the current frame, cam selection in single-cam and
 * multi-cam modes, log searches, bookmarks, audio, account rights, and the chain that resolves a
 * site to its recorder before its playback log is loaded. That chain runs in steps. The NXR-ID
 * reply picks a known recorder object, may first wait for recording info to be written to the
 * database, and then the recording-info reply picks the matching entry and calls
 * GetRemotePlaybackLog. Flags such as m_isGetNXRIDbySiteID and m_isGetNXRSiteRecordingInfo are set
 * before a request and cleared when its reply is consumed, so replies this view did not ask for
 * are ignored. Camera names are gathered one section at a time under State.GetCamName, advancing
 * m_currentSelectedSection until maxCamera is covered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonClass;
using IC;
using SS;
using System.Threading;
using EnvironmentManager = CalroZa.EnvironmentManager;
using MelveTix;
using FenriNia;
using ProjectGlobal;
using LangTranslationLib;
using LangTranslator = LangTranslationLib.LangTranslator;
using GarraRex.Objects;
using System.Timers;
using static GarraRex.NetworkManager.ServerPacketManager;
using System.Text;

namespace VV
{
    public partial class PlaybackViewManager
    {
        /// <summary>
        /// Saves the typed comment as a Comment data-storage record stamped with
        /// m_lastSiteDateTime, the frame time captured when the comment box was opened. It acts
        /// only when connected to a recorder. Afterwards it unchecks the matching checkbox, hides
        /// the comment control and resumes playback, undoing the pause made on open.
        /// </summary>
        private void PlaybackViewManager_OnSendCommentEvent(object sender, string comment)
        {
            int camIndex = this.m_actualCamIndexForSingleCamPlayback;
            if (this.m_isConnectedNXR)
            {
                if (this.m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                {
                    // In multi-cam mode the sender's Tag is the slot within the current section,
                    // so the section offset is added. For example, Tag 2 in section 1 with 16 cams
                    // per section would give 2 + 16 = 18.
                    camIndex = Convert.ToInt32(((Control)sender).Tag) + this.m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR;
                }
                else
                {
                    camIndex = this.m_actualCamIndexForSingleCamPlayback;
                }
                // The record ties the comment text to one camera and one frame time; UTF-8 is set
                // as the encoding before it is sent.
                DataStorageProtocol dataStorageProtocol = new DataStorageProtocol();
                dataStorageProtocol.CamIndex = camIndex;
                dataStorageProtocol.SiteDateTime = this.m_lastSiteDateTime;
                dataStorageProtocol.SearchDataInfoType = SearchDataInfoTypes.Comment;
                dataStorageProtocol.Data = comment;
                if (this.m_isConnectedNXR)
                {
                    dataStorageProtocol.DataEncoding = Encoding.UTF8;
                    this.m_sdkContainer.SendDataStorage(dataStorageProtocol);
                }
                // The same Tag indexes m_playbackVideoCommentCheckBox, so the checkboxes and the
                // comment controls must share one ordering.
                this.m_playbackVideoCommentCheckBox[Convert.ToInt32(((VideoCommentMainCtrl)sender).Tag)].Checked = false;
                ((VideoCommentMainCtrl)sender).Visible = false;
                this.ResumePausedPlayback();
            }
        }
        /// <summary>
        /// The checked state is toggled here by hand, and the comment control with the same Tag
        /// index is shown or hidden to match. On open, the frame time is read before pausing, so a
        /// comment sent later refers to that frame. Closing without sending only resumes playback.
        /// </summary>
        private void m_playbackVideoCommentCheckBox_Click(object sender, EventArgs e)
        {
            ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
            this.m_playbackVideoCommentMainCtrl[Convert.ToInt32(((CheckBox)sender).Tag)].Visible = ((CheckBox)sender).Checked;
            if (((CheckBox)sender).Checked)
            {
                this.m_lastSiteDateTime = this.m_sdkContainer.GetCurrentFrameDateTime();
                this.PausePlayback();
            }
            else
            {
                this.ResumePausedPlayback();
            }
        }
        /// <summary>
        /// Pausing and resuming only change the m_playbackCtrl state; the comment flow pairs each
        /// pause with a later resume.
        /// </summary>
        private void ResumePausedPlayback()
        {
            this.m_playbackCtrl.SetPlaybackCtrlState(PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Playbacking);
        }
        private void PausePlayback()
        {
            this.m_playbackCtrl.SetPlaybackCtrlState(PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Paused);
        }
        /// <summary>
        /// Starts playback from a search hit 10 seconds before the hit, so a hit at 12:00:30 starts
        /// at 12:00:20. m_isPlaybackToExactSecond is set on every path before playback starts.
        /// </summary>
        private void m_playbackLogCtrl_OnSearchStartPlayBack(object sender, DateTime startDateTime, int camIndex, bool isNXR)
        {
            if (this.m_playbackLogCtrl.GetIsMultiCamModeEnabled())
            {
                this.m_isPlaybackToExactSecond = true;
                startDateTime = startDateTime.AddSeconds(-10.0);
                List<int> camIndexList = new List<int>();
                // The multi-cam path passes camIndex - 1 in a one-item list, while the single-cam
                // recorder path below passes camIndex as received.
                camIndexList.Add(camIndex - 1);
                this.StartPlaybackByDateTimeAndSpecifiedCamMask(this.m_siteIDGoingToConnect, camIndexList, startDateTime, isNXR);
                return;
            }
            this.m_isPlaybackToExactSecond = true;
            startDateTime = startDateTime.AddSeconds(-10.0);
            if (isNXR)
            {
                this.StartPlaybackByDateTimeAndSpecifiedCam(this.m_siteIDGoingToConnect, camIndex, startDateTime, isNXR);
                return;
            }
            // For non-recorder sites in single-cam mode, playback is started by time alone with no
            // camera argument.
            this.StartPlaybackByDateTime(this.m_siteIDGoingToConnect, startDateTime, isNXR);
        }
        private void m_sdkContainer_OnSearchComPortDataReceivedEvent(int sdkIndex, bool canFind)
        {
            this.m_playbackLogCtrl.SearchResultUnpack(canFind);
        }
        /// <summary>
        /// The ref flag reports only whether SearchComPortData accepted the request. Results arrive
        /// later through m_sdkContainer_OnSearchComPortDataReceivedEvent, which passes canFind to
        /// SearchResultUnpack.
        /// </summary>
        private void m_playbackLogCtrl_OnSearchStartEvent(object sender, SDKContainer.SearchDataInfoTypes searchDataInfoType, DateTime startDateTime, DateTime stopDateTime, string keyword, ulong camNum, SDKContainer.SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess)
        {
            if (this.m_sdkContainer.SearchComPortData(searchDataInfoType, startDateTime, stopDateTime, keyword, camNum, searchFilterOption, data))
            {
                isSuccess = true;
                return;
            }
            isSuccess = false;
        }
        private void m_playbackLogCtrl_OnMultiCamModeChangedEvent(bool isMultiCamMode)
        {
            // Entering multi-cam mode switches the SDK to specified-cam playback and disables
            // screen-mode-only selection; leaving reverses both.
            this.m_sdkContainer.SetSpecifiedPlaybackCamOption(isMultiCamMode);
            this.m_viewSelectionCtrl.SetOnlyScreenModeIsEnabled(!isMultiCamMode);
        }
        /// <summary>
        /// Works out which cam slots the log control may still offer in multi-cam mode. With
        /// nothing selected, or fewer selections than m_maxNumOfCamAllowedToSelected, every slot is
        /// enabled. At or above the limit, only slots already selected stay enabled, so the user
        /// can only deselect. A null list leaves the control as it was.
        /// </summary>
        private void UpdateSelectedCamAllowed()
        {
            List<int> selectedMultiCamList = this.m_playbackLogCtrl.GetSelectedMultiCamList();
            if (selectedMultiCamList != null)
            {
                bool[] camAllowedToSelect = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
                if (selectedMultiCamList.Count == 0)
                {
                    for (int i = 0; i < camAllowedToSelect.Length; i++)
                    {
                        camAllowedToSelect[i] = true;
                    }
                    this.m_playbackLogCtrl.SetCamAllowedToSelect(camAllowedToSelect);
                    return;
                }
                if (selectedMultiCamList.Count >= this.m_maxNumOfCamAllowedToSelected)
                {
                    for (int j = 0; j < camAllowedToSelect.Length; j++)
                    {
                        bool isSelected = false;
                        for (int k = 0; k < selectedMultiCamList.Count; k++)
                        {
                            // Selected indexes are absolute, so taking them modulo the section
                            // size maps them to slots. For example, with 16 per section,
                            // selections 3 and 19 both enable slot 3.
                            if (selectedMultiCamList[k] % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION == j)
                            {
                                isSelected = true;
                                break;
                            }
                        }
                        camAllowedToSelect[j] = isSelected;
                    }
                }
                else
                {
                    for (int l = 0; l < camAllowedToSelect.Length; l++)
                    {
                        camAllowedToSelect[l] = true;
                    }
                }
                this.m_playbackLogCtrl.SetCamAllowedToSelect(camAllowedToSelect);
            }
        }
        private void m_playbackLogCtrl_OnMultiCamSelectionChangedEvent()
        {
            // Allowed slots are recomputed before the screen mode is updated.
            this.UpdateSelectedCamAllowed();
            this.UpdateScreenMode();
        }
        private void m_popUpPanelEx_OnFullScreenEvent(bool show, Screen screen)
        {
            if (this.OnFullScreenStatusChangedEvent != null)
            {
                this.OnFullScreenStatusChangedEvent(this, show, screen);
            }
        }
        private void m_sdkContainer_OnFootagePasswordProtectionEnableSettingEvent(object sender, int sdkIndex, bool enable)
        {
        }
        private void m_remoteFootageExtractionForm_OnSetFootageExtractionPasswordEnableEvent(object sender, bool isEnable)
        {
            // The choice is kept locally and also pushed to the SDK so both agree.
            this.m_enableFootagePasswordProtection = isEnable;
            this.m_sdkContainer.SetFootageExtractionProtectionEnable(isEnable);
        }
        private void m_nxrSettingsManager_OnPostUpdateAllRecordingInfoFromSureRecToDBEvent(bool result, List<int> nxrCannotBeUpdatedList, List<int> nxrNotAuthorizedList)
        {
            // Acts only for the database update queued by m_ic_OnGetNXRIDbySiteIDReceived. It then
            // continues the chain by requesting site recording info for m_nxrObj. The chain
            // continues whatever result and lists are passed in.
            if (this.m_isUpdateAllRecordingInfoFromSureRecToDB)
            {
                this.m_isUpdateAllRecordingInfoFromSureRecToDB = false;
                this.m_isGetNXRSiteRecordingInfo = true;
                this.m_ic.GetNXRSiteRecordingInfo(Convert.ToInt32(this.m_nxrObj.ID), this.m_getNXRSiteRecordingInfoReceivedDel);
            }
        }
        private void m_ic_OnDeleteAllNXRSiteRecordingInfoAck(object sender, bool isSuccess)
        {
        }
        private void m_playbackLogCtrl_OnBackupVideoEvent()
        {
            this.BackupVideo();
        }
        /// <summary>
        /// Picks the recording-info entry for the site being connected and starts loading its log.
        /// An entry matches by SiteID or by the site's serial number, and the first match wins. On
        /// a match, the recorder's cam index and NXR_ID replace the pending target, so
        /// m_siteIDGoingToConnect then holds a recorder ID. A null list or no match shows the error
        /// box.
        /// </summary>
        private void m_ic_OnGetNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfo)
        {
            if (this.m_isGetNXRSiteRecordingInfo)
            {
                this.m_isGetNXRSiteRecordingInfo = false;
                bool siteFound = false;
                if (siteRecordingInfo != null)
                {
                    AsyncLogWriter.logMessage(this, "m_ic_OnGetNXRSiteRecordingInfoReceivedEvent, siteRecordingInfo.Coun=" + siteRecordingInfo.Count);
                    // The site lookup must come before the loop, because the loop overwrites
                    // m_siteIDGoingToConnect with the recorder's ID.
                    string serial_Num = this.m_siteTreeViewManager.GetSiteObjectBySiteID(this.m_siteIDGoingToConnect).Serial_Num;
                    // A site camera asked for by StartLoadLog picks its own entry when the recorder has one.
                    int siteID = Convert.ToInt32(this.m_siteIDGoingToConnect);
                    int siteCamIndex = this.m_isSpecifiedNXRCamIndex ? this.m_specifiedNXRCamIndex : -1;
                    // If cam 2 was specified and the entries cover site cams 1 and 2, only cam 2's
                    // entry can match. If no entry has cam 2, any entry for the site is accepted.
                    bool hasSiteCam = siteCamIndex != -1 && siteRecordingInfo.Exists(r => r.SiteID == siteID && r.SiteCamIndex == siteCamIndex);
                    for (int i = 0; i < siteRecordingInfo.Count; i++)
                    {
                        if ((siteRecordingInfo[i].SiteID == siteID || siteRecordingInfo[i].NXRSerialNum == serial_Num) && (!hasSiteCam || siteRecordingInfo[i].SiteCamIndex == siteCamIndex))
                        {
                            siteFound = true;
                            AsyncLogWriter.logMessage(this, "m_ic_OnGetNXRSiteRecordingInfoReceivedEvent, siteRecordingInfo[i].NXRCamIndex=" + siteRecordingInfo[i].NXRCamIndex);
                            this.m_isSpecifiedNXRCamIndex = true;
                            this.m_specifiedNXRCamIndex = siteRecordingInfo[i].NXRCamIndex;
                            this.m_siteIDGoingToConnect = siteRecordingInfo[i].NXR_ID.ToString();
                            // Bookmark-driven loads start at the bookmark's start time.
                            // Production-report loads, in production builds only, start at
                            // ProductionReportStartTime and pass false. All others start at the
                            // current time.
                            if (this.m_isLoadLogByBookmark || this.m_isBackupByBookmark || this.m_isPlaybackByBookmark)
                            {
                                this.GetRemotePlaybackLog(this.m_siteIDGoingToConnect, this.m_currentSelectedBookmark.startTime, true);
                                break;
                            }
                            if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER && this.IsLoadProductionReport)
                            {
                                this.GetRemotePlaybackLog(this.m_siteIDGoingToConnect, this.ProductionReportStartTime, false);
                                break;
                            }
                            this.GetRemotePlaybackLog(this.m_siteIDGoingToConnect, DateTime.Now, true);
                            break;
                        }
                    }
                }
                if (!siteFound)
                {
                    MessageBox.Show(LangTranslator.Translate("No suitable sureREC can be found for the selected site."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// First step of the chain for a site recorded through a recorder. It keeps the first ID
        /// that the tree view resolves to a recorder object. If none resolves, it returns without
        /// any message, while an empty ID array shows the error box. Otherwise it marks the view as
        /// connected to a recorder and then either queues the database update or requests recording
        /// info directly.
        /// </summary>
        private void m_ic_OnGetNXRIDbySiteIDReceived(object sender, int[] NXR_IDs)
        {
            if (this.m_isGetNXRIDbySiteID)
            {
                this.m_isGetNXRIDbySiteID = false;
                AsyncLogWriter.logMessage(this, "Playback for a NX/MX site, numofNXR=" + NXR_IDs.Length);
                if (NXR_IDs.Length > 0)
                {
                    for (int i = 0; i < NXR_IDs.Length; i++)
                    {
                        this.m_nxrObj = this.m_siteTreeViewManager.GetNXRObjectByNXRID(NXR_IDs[i].ToString());
                        if (this.m_nxrObj != null)
                        {
                            break;
                        }
                    }
                    if (this.m_nxrObj == null)
                    {
                        return;
                    }
                    AsyncLogWriter.logMessage(this, "Playback for a NX/MX site, getNXRID=" + NXR_IDs[0] + "name=" + this.m_nxrObj.name);
                    this.m_isConnectedNXR = true;
                    if (this.m_nxrSettingsManager.GetIsNeedToUpdate())
                    {
                        AsyncLogWriter.logMessage(this, "Need to update NXR to DB when playback");
                        // The flag is set before the work item is queued, so it is already true
                        // when the post-update event arrives.
                        this.m_isUpdateAllRecordingInfoFromSureRecToDB = true;
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateAllRecordingInfoFromSureRecToDBHandle));
                        return;
                    }
                    this.m_isGetNXRSiteRecordingInfo = true;
                    this.m_ic.GetNXRSiteRecordingInfo(Convert.ToInt32(this.m_nxrObj.ID), this.m_getNXRSiteRecordingInfoReceivedDel);
                    return;
                }
                MessageBox.Show(LangTranslator.Translate("No suitable sureREC can be found for the selected site."), LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void m_keepAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer is stopped while the request is made and started again afterwards, so
                // ticks do not pile up. An exception before Start leaves the timer stopped.
                this.m_keepAliveTimer.Stop();
                // Only non-Tvt connections not already in RecLogRange reset the state to None and
                // ask again for the log range.
                if (!this.GetIsConnectedTvt() && this.m_currentState != PlaybackViewManager.State.RecLogRange)
                {
                    this.m_currentState = PlaybackViewManager.State.None;
                    this.m_sdkContainer.GetPlaybackLogRange();
                }
                this.m_keepAliveTimer.Start();
            }
            catch
            {
            }
        }
        private void m_playbackLogCtrl_OnBookmarkClickedEvent(string bookmarkListString)
        {
            if (this.OnBookmarkClickedEvent != null)
            {
                // The second argument tells listeners whether the log display is in MIN mode.
                this.OnBookmarkClickedEvent(bookmarkListString, this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN);
            }
        }
        private void m_playbackInfoCtrl_OnCancelLoadingEvent()
        {
            // The manual-disconnect flag is set before Disconnect, so disconnect handling can tell
            // this was a user cancel.
            this.m_isManualDisconnect = true;
            this.m_sdkContainer.Disconnect();
        }
        private void m_sdkContainer_OnOsdIconMouseLeaveEvent(object sender, int sdkIndex)
        {
            // Restores the cursor that the mouse-move handler may have changed to a hand.
            this.m_sdkContainer.SetCursor(Cursors.Default);
        }
        private void m_remoteFootageExtractionForm_OnFootageExtractionFinishedEvent(object sender)
        {
            // Resumes the keep-alive timer once footage extraction finishes.
            this.m_keepAliveTimer.Start();
        }
        private void m_searchPlaybackTimeManager_OnGetAudioReceptionLevelEvent(object sender, string unitID)
        {
            int audioReceptionLevel = this.m_sdkContainer.GetAudioReceptionLevel();
            this.m_searchPlaybackTimeManager.SetAudioReceptionLevel(audioReceptionLevel);
        }
        private void m_searchPlaybackTimeManager_OnAudioMutedEvent(object sender, string unitID, bool isMuted)
        {
            this.m_sdkContainer.SetAudioReceptionMuted(isMuted);
        }
        private void m_searchPlaybackTimeManager_OnAudioChannelSelectedEvent(object sender, string unitID, int selectedChannelIndex)
        {
            // In single-cam recorder playback the chosen channel is ignored and follows the cam
            // being played, one-based: cam index 3 gives channel 4. In every other case the
            // selected index is passed through as a short.
            if (this.m_isConnectedNXR && !this.m_playbackLogCtrl.GetIsMultiCamModeEnabled())
            {
                selectedChannelIndex = this.m_actualCamIndexForSingleCamPlayback;
                selectedChannelIndex++;
            }
            this.m_sdkContainer.SetAudioReceptionChannel((short)selectedChannelIndex);
        }
        /// <summary>
        /// Notifies listeners and starts or stops audio reception, then sets how many channels the
        /// selector offers; nothing more happens when audio is turned off. Multi-cam recorder
        /// playback offers the SDK maximum and single-cam recorder playback offers 1. Other sites
        /// get the maximum, with the second flag true whenever a section other than 0 is selected.
        /// For non-Tvt sites the third flag is true when that maximum exceeds
        /// MAX_NUM_OF_CAM_PER_NXR_SET.
        /// </summary>
        private void m_searchPlaybackTimeManager_OnAudioEnabledEvent(object sender, string unitID, bool isAudioEnabled)
        {
            if (this.OnAudioEnabledEvent != null)
            {
                this.OnAudioEnabledEvent(isAudioEnabled);
            }
            this.m_sdkContainer.SetAudioReceptionStart(isAudioEnabled);
            if (!isAudioEnabled)
            {
                return;
            }
            if (this.m_isConnectedNXR)
            {
                if (this.m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                {
                    this.m_searchPlaybackTimeManager.SetAudioChannelMax(this.m_sdkContainer.GetAudioReceptionChannelMaxNum(), false, false);
                    return;
                }
                this.m_searchPlaybackTimeManager.SetAudioChannelMax(1, false, false);
                return;
            }
            else
            {
                if (this.GetIsConnectedTvt())
                {
                    this.m_searchPlaybackTimeManager.SetAudioChannelMax(this.m_sdkContainer.GetAudioReceptionChannelMaxNum(), this.m_currentSelectedSection > 0, false);
                    return;
                }
                this.m_searchPlaybackTimeManager.SetAudioChannelMax(this.m_sdkContainer.GetAudioReceptionChannelMaxNum(), this.m_currentSelectedSection > 0, this.m_sdkContainer.GetAudioReceptionChannelMaxNum() > MAX_NUM_OF_CAM_PER_NXR_SET);
                return;
            }
        }
        private void m_playbackLogCtrl_OnCloseRecordingLogEvent()
        {
            this.CloseRecordingLog();
        }
        /// <summary>
        /// Public close path; like the cancel path, it marks the disconnect as manual before
        /// calling Disconnect.
        /// </summary>
        public void CloseRecordingLog()
        {
            MelveTix.AsyncLogWriter.logMessage(this, "Playback disconnect3-CloseRecordingLog");
            this.m_isManualDisconnect = true;
            this.m_sdkContainer.Disconnect();
        }
        private void m_eventManager_OnEventStatusPacketDataReceiveEvent(object sender, int sdkIndex, FenriNia.FenriNia.EventTypes eventType, ushort eventSource, bool isInstalledStatus, bool isPlayback)
        {
            // The matrix is fetched for this view's SDK index, not for the sdkIndex argument, and
            // is handed with the event type to the thread-safe indicator update.
            FenriNia.FenriNia.EventMatrix[] playbackEventMatrix = this.m_eventManager.GetPlaybackEventMatrix(this.m_sdkContainer.SDKIndex, eventType);
            if (this.m_isConnectedNXR)
            {
                this.m_playbackEventIndicatorExCtrl.UpdateEventStatusThreadSafe(eventType, playbackEventMatrix);
                return;
            }
            this.m_playbackEventIndicatorExCtrl.UpdateEventStatusThreadSafe(eventType, playbackEventMatrix);
        }
        /// <summary>
        /// Raises the add-bookmark event for the current frame time, and does nothing without a
        /// subscriber. Recorder connections bookmark under the recorder's ID and name with the
        /// single-cam index. Direct sites use the site's ID and name, passing the cam index only in
        /// 100-frame recording mode and -1 otherwise.
        /// </summary>
        public void AddBookmark()
        {
            DateTime currentFrameDateTime = this.m_sdkContainer.GetCurrentFrameDateTime();
            if (this.m_onAddBookMarkEvent == null)
            {
                return;
            }
            if (this.m_isConnectedNXR)
            {
                int actualCamIndexForSingleCamPlayback = this.m_actualCamIndexForSingleCamPlayback;
                this.m_onAddBookMarkEvent(this, this.m_nxrObj.ID, this.m_nxrObj.name, currentFrameDateTime, this.m_isConnectedNXR, actualCamIndexForSingleCamPlayback);
                return;
            }
            if (this.m_is100FrameModeRecording)
            {
                this.m_onAddBookMarkEvent(this, this.m_siteObj.SiteID, this.m_siteObj.Name, currentFrameDateTime, this.m_isConnectedNXR, this.m_actualCamIndexForSingleCamPlayback);
                return;
            }
            this.m_onAddBookMarkEvent(this, this.m_siteObj.SiteID, this.m_siteObj.Name, currentFrameDateTime, this.m_isConnectedNXR, -1);
        }
        private void m_searchPlaybackTimeManager_OnAddBookMarkEvent(object sender)
        {
            this.AddBookmark();
        }
        /// <summary>
        /// Stores the selected cam. In single-cam recorder playback it marks only that cam's slot
        /// as selected and viewing; with 16 per section, cam 18 marks slot 2. The screen mode is
        /// refreshed in every case.
        /// </summary>
        private void m_playbackLogCtrl_OnCamSelectionChangedEvent(int selectedIndex)
        {
            this.m_actualCamIndexForSingleCamPlayback = selectedIndex;
            if (this.m_isConnectedNXR && !this.m_playbackLogCtrl.GetIsMultiCamModeEnabled())
            {
                for (int i = 0; i < this.m_camIsSelected.Length; i++)
                {
                    this.m_camIsSelected[i] = false;
                }
                this.m_camIsSelected[selectedIndex % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION] = true;
                this.m_viewSelectionCtrl.SetCamSelectedList(this.m_camIsSelected, false);
                this.m_viewSelectionCtrl.SetCamViewingList(this.m_camIsSelected, false);
            }
            this.UpdateScreenMode();
        }
        /// <summary>
        /// Collects recorder cam names for one section per reply, and only while the state is
        /// GetCamName. The camNameList array is changed in place.
        /// </summary>
        private void m_sdkContainer_OnCamNameReceivedEvent(object sender, int sdkIndex, string[] camNameList)
        {
            if (this.m_currentState != PlaybackViewManager.State.GetCamName)
            {
                return;
            }
            SiteObj[] siteObjs = this.m_siteTreeViewManager.GetSiteObjs();
            for (int i = 0; i < camNameList.Length; i++)
            {
                string serial_Num = camNameList[i];
                // An entry equal to this marker string is stored as an empty name with an empty
                // serial.
                if (camNameList[i] == "!@#$-!@#$")
                {
                    camNameList[i] = "";
                    serial_Num = "";
                }
                else
                {
                    for (int j = 0; j < siteObjs.Length; j++)
                    {
                        // A name of the form "[serial]" that matches a site's Serial_Num is
                        // replaced by that site's name; the raw text is kept as the serial.
                        if ("[" + siteObjs[j].Serial_Num + "]" == camNameList[i])
                        {
                            camNameList[i] = siteObjs[j].Name;
                            break;
                        }
                    }
                }
                // Entries go to absolute indexes with a one-based prefix: section 1, slot 0, with
                // 16 per section, is stored at 16 as "17:Name".
                this.m_camNameListInNXR[this.m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR + i] = (this.m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR + i + 1).ToString() + ":" + camNameList[i];
                this.m_camSerialNumListInNXR[this.m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR + i] = serial_Num;
            }
            // The next section is requested while its first cam is below maxCamera. With maxCamera
            // 32 and 16 per section, sections 0 and 1 are fetched and then the loop stops. At that
            // point the section is reset to 0, the names go to the log control and the log range
            // is requested under RecLogRange.
            this.m_currentSelectedSection++;
            if (this.m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR < this.m_nxrObj.maxCamera)
            {
                this.m_currentState = PlaybackViewManager.State.GetCamName;
                // The section is selected on the SDK before RequestCamName, so the reply belongs
                // to that section.
                this.m_sdkContainer.SetVideoServerSiteID("NXR0000" + this.m_currentSelectedSection.ToString(), "");
                this.m_sdkContainer.RequestCamName();
                return;
            }
            this.m_currentState = PlaybackViewManager.State.RecLogRange;
            this.m_currentSelectedSection = 0;
            this.m_playbackLogCtrl.SetSelectedCamName(this.m_camNameListInNXR);
            this.m_sdkContainer.SetVideoServerSiteID("NXR0000" + this.m_currentSelectedSection.ToString(), "");
            this.m_sdkContainer.GetPlaybackLogRange();
        }
        private void m_sdkContainer_OnOsdIconMouseMoveEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            // Only icon indexes 13 and 14 switch to the hand cursor.
            if (iconIndex == 14 || iconIndex == 13)
            {
                this.m_sdkContainer.SetCursor(Cursors.Hand);
            }
        }
        private void m_sdkContainer_OnOsdLinkClickedEvent(object sender, int sdkIndex, string type, string link)
        {
            // Link clicks in the on-screen display open with the link's predefined application.
            VV.EnvironmentManager.OpenWithPredefinedApp(link);
        }
        /// <summary>
        /// The state must be an object array holding a DateTime, a short and a string, in that
        /// order. Each element is unboxed with a cast, so a boxed int in place of the short throws.
        /// </summary>
        private void GetPlaybackLogInSDKInMainThread(object state)
        {
            object[] args = (object[])state;
            DateTime startDateTime = (DateTime)args[0];
            short logType = (short)args[1];
            string filePath = (string)args[2];
            this.GetPlaybackLogInSDK(startDateTime, logType, filePath);
        }
        /// <summary>
        /// Disables the log control while the request is outstanding. Unless the request came from
        /// zooming or is a MONTH log, it records the middle of the start date as the last manual
        /// selection. Both zoom flags are then cleared, so each applies to one request only.
        /// </summary>
        private void GetPlaybackLogInSDK(DateTime startDateTime, short logType, string filePath)
        {
            this.m_playbackLogCtrl.Enabled = false;
            if (!this.m_isGetRemotePlaybackLogDueToZoomOut && !this.m_isGetRemotePlaybackLogDueToZoomIn && logType != (short)LogDisplayMode.MONTH)
            {
                this.m_playbackLogCtrl.SetLastManualSelectedDateTime(this.GetMiddleOfDateFromStartDate(startDateTime));
            }
            this.m_isGetRemotePlaybackLogDueToZoomOut = false;
            this.m_isGetRemotePlaybackLogDueToZoomIn = false;
            this.m_sdkContainer.GetPlaybackLog(startDateTime, logType, filePath);
        }
        /// <summary>
        /// Switches the recording log to another section, and ignores a repeat of the current one.
        /// Tvt connections change the log session; others change the video-server site ID.
        /// </summary>
        private void m_playbackLogCtrl_OnSectionChangedEvent(int sectionIndex)
        {
            if (this.m_currentSelectedSection == sectionIndex)
            {
                return;
            }
            MelveTix.AsyncLogWriter.logMessage(this, "m_playbackLogCtrl_OnSectionChangedEvent,sectionIndex=" + sectionIndex);
            this.m_currentState = PlaybackViewManager.State.RecLogFile;
            this.m_currentSelectedSection = sectionIndex;
            if (this.GetIsConnectedTvt())
            {
                this.m_sdkContainer.SetTvtPlaybackLogSession(this.m_currentSelectedSection);
            }
            else
            {
                this.m_sdkContainer.SetVideoServerSiteID("NXR0000" + this.m_currentSelectedSection.ToString(), "");
            }
            DateTime dateTime = DateTime.Now;
            // Because this flag is set just before the test, the middle-of-date branch is always
            // taken here: the first connection centres on the log end date, later ones on the
            // search start date.
            this.m_isNeedToShowRecordLogInMiddle = true;
            if (this.m_isFirstConnectedSite)
            {
                this.m_isFirstConnectedSite = false;
                if (this.m_isNeedToShowRecordLogInMiddle)
                {
                    dateTime = this.GetMiddleOfDate(this.m_logEndDateTime);
                }
                else
                {
                    dateTime = this.m_logEndDateTime;
                }
            }
            else
            {
                if (this.m_isNeedToShowRecordLogInMiddle)
                {
                    dateTime = this.GetMiddleOfDate(this.m_searchStartDateTime);
                }
                else
                {
                    dateTime = this.m_searchStartDateTime;
                }
            }
            this.GetPlaybackLogInSDK(dateTime, (short)this.m_logDisplayMode, PlaybackViewManager.m_recordingLogFilePath);
            // In thumbnail search mode, with thumbnails supported, thumbnails for every cam slot
            // are reloaded for the new section.
            if (this.m_playbackLogCtrl.GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode && this.m_isSupportPlaybackThumbnail)
            {
                this.m_playbackLogCtrl.SetPlaybackThumbnailToLoading();
                this.m_lastGetPlaybackThumbnailCamList = CalroZa.EnvironmentManager.GetAllTrueBoolArray(Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION);
                this.StartGetPlaybackThumbnail();
            }
        }
        /// <summary>
        /// Stops any running thumbnail fetch, resets the request index and shows loading. It then
        /// restarts the delay timer, so repeated calls postpone the fetch until the delay after the
        /// last call.
        /// </summary>
        private void StartGetPlaybackThumbnail()
        {
            this.m_sdkContainer.StopPlaybackThumbnail(SDKContainer.ThumbnailType.Thumbnail);
            this.m_isStartedGetThumbnailForSearchMode = false;
            this.m_currentRequestedThumbnailTimeIndex = 0;
            this.m_playbackLogCtrl.SetPlaybackThumbnailToLoading();
            this.m_delayGetPlaybackThumbnailTimer.Stop();
            this.m_delayGetPlaybackThumbnailTimer.Start();
        }
        /// <summary>
        /// Updates the site's idle time; any failure is ignored, for example a site ID that does
        /// not convert. If the account lacks both the Playback and VideoBackup rights, it reports
        /// NoUserRight and disconnects as manual. Otherwise it caches those two rights and allows
        /// audio only when the Audio right is held and the device supports built-in audio.
        /// </summary>
        private void m_sdkContainer_OnAccountInfoReceivedEvent(object sender, int sdkIndex, SDKContainer.GarraRexAccountRights accountRights)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.m_siteIDGoingToConnect))
                {
                    this.m_remoteSiteIdleTimeManager.UpdateSiteIdleTime(Convert.ToInt32(this.m_siteIDGoingToConnect), accountRights.remoteIdleTimeInSec);
                }
            }
            catch
            {
            }
            this.m_garraRexAccountRight = accountRights;
            if (!this.m_garraRexAccountRight.groupRight[Convert.ToInt32(SDKContainer.GroupRights.Playback)] && !this.m_garraRexAccountRight.groupRight[Convert.ToInt32(SDKContainer.GroupRights.VideoBackup)])
            {
                if (this.OnPlaybackErrorEvent != null)
                {
                    this.OnPlaybackErrorEvent(sdkIndex, PlaybackViewManager.PlaybackError.NoUserRight);
                }
                MelveTix.AsyncLogWriter.logMessage(this, "Playback disconnect4-m_sdkContainer_OnAccountInfoReceivedEvent");
                this.m_isManualDisconnect = true;
                this.m_sdkContainer.Disconnect();
                return;
            }
            this.m_isAllowSiteToPlayback = this.m_garraRexAccountRight.groupRight[Convert.ToInt32(SDKContainer.GroupRights.Playback)];
            this.m_isAllowSiteToBackup = this.m_garraRexAccountRight.groupRight[Convert.ToInt32(SDKContainer.GroupRights.VideoBackup)];
            this.m_isAllowSiteToAudio = (this.m_garraRexAccountRight.groupRight[Convert.ToInt32(SDKContainer.GroupRights.Audio)] && this.m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.VideoAndAudioFeature.SupportBuiltInAudio)));
        }
    }
}
