/*
 * Routes events from the connection managers, playback and log forms, audio control, event
 * indicator and video views of the main form to the matching manager. Several handlers pick the
 * live, event or dialback connection manager by unit type and pass the SDK index on. The central
 * path is recording info: a recording-info-changed event makes the proper manager request fresh
 * settings, and the settings event then updates rec icons, video comment buttons, an optional
 * start or stop recording dialog, and the status checkbox and toolbar images for the selected
 * site. Both places here that swap the recording status images do so while holding the m_lockImage
 * monitor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using LangTranslationLib;
using RemoteController;
using GarraRex;
using GarraRex.Objects;
using TORTEVIO;


namespace VV
{
    public partial class MainForm
    {
        /// <summary>
        /// Clears the stored runtime COM port data history for one SDK index, using the live or
        /// event connection manager by unit type; any other unit type is ignored.
        /// </summary>
        void m_onScreenLiveHistoryForm_OnClearDataEvent(SDKContainer.UnitTypes unitType, int sdkIndex)
        {
            if (unitType == SDKContainer.UnitTypes.Live)
            {
                m_liveConnectionManager.ClearComPortRunTimeDataHistory(sdkIndex);
            }
            else if (unitType == SDKContainer.UnitTypes.Event)
            {
                m_eventConnectionManager.ClearComPortRunTimeDataHistory(sdkIndex);
            }
        }
        /// <summary>
        /// Passes the cut text to the live or event manager's runtime history for the given SDK
        /// index; other unit types do nothing.
        /// </summary>
        void m_onScreenLiveHistoryForm_OnCutDataEvent(SDKContainer.UnitTypes unitType, int sdkIndex, string cutData)
        {
            if (unitType == SDKContainer.UnitTypes.Live)
            {
                m_liveConnectionManager.CutComPortRunTimeDataHistory(sdkIndex, cutData);
            }
            else if (unitType == SDKContainer.UnitTypes.Event)
            {
                m_eventConnectionManager.CutComPortRunTimeDataHistory(sdkIndex, cutData);
            }
        }
        /// <summary>
        /// Starts playback from a POS search hit at the given time, then switches the main window
        /// to the playback view by calling the shared toolbar click handler with the playback
        /// button as sender.
        /// </summary>
        void m_playBackSearchPOSfrm_OnOnScreenSearchStartPlayBack(object sender, DateTime startDateTime, int camIndex)
        {
            string siteId = m_connectionStatusManager.SelectedSiteID;

            // The default is overwritten when the site supports multi-camera playback; the count
            // is not used further in this handler.
            int numberOfCamera = Global.MAX_NUM_OF_CAMERA;
            // Sites with a multi-camera playback feature get a mask holding only the hit's camera,
            // so playback opens on that camera alone; other sites play by time without a camera
            // mask.
            if (GetIsSupportMultiCamPlaybackSelection(siteId, ref numberOfCamera))
            {
                List<int> camMask = new List<int>();
                camMask.Add(camIndex);
                m_playbackViewManager.StartPlaybackByDateTimeAndSpecifiedCamMask(m_connectionStatusManager.SelectedSiteID, camMask, startDateTime, false);
            }
            else
            {
                m_playbackViewManager.StartPlaybackByDateTime(siteId, startDateTime, false);
            }


            // Runs only after playback has been requested, so the view switch happens once the
            // start call has returned.
            liveViewToolStripButton_Click(playbackViewToolStripButton, null);
        }
        void m_playBackSearchPOSfrm_OnOnScreenSearchStartSearch(object sender, DateTime startDateTime, DateTime stopDateTime, string keyword, ushort camNum, SDKContainer.SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess)
        {
            string siteId = m_connectionStatusManager.SelectedSiteID;
            // Sends a POS data search for the time range, keyword and camera; isSuccess reports
            // only whether the request was accepted, false when SearchComPortData returns false.
            if (!m_globalConnectionManager.SearchComPortData(siteId, SDKContainer.SearchDataInfoTypes.POS, startDateTime, stopDateTime, keyword, camNum, searchFilterOption, data))
            { isSuccess = false; return; }
            isSuccess = true;
        }
        void m_globalConnectionManager_OnSearchComPortDataReceivedEvent(object sender, string siteID, int sdkIndex, bool canFind)
        {
        }

        /// <summary>
        /// Called when the audio control reports no site selected; for every site in the list it
        /// stops audio reception and then PA, so an empty list does nothing.
        /// </summary>
        void audioCtrl_OnSiteIsNotSelectedEvent(object sender, string siteID, string[] siteList)
        {
            for (int i = 0; i < siteList.Length; ++i)
            {
                m_audioControlManager.SetAudioReceptionStart(siteList[i], false);
                m_audioControlManager.SetPAStart(siteList[i], false, 1);
            }
        }


        /// <summary>
        /// Resets all playback face panels on every playback start or stop, then shows the event
        /// tab while playing or the selection tree when playback stops.
        /// </summary>
        void m_playbackViewManager_OnPlaybackEvent(bool isPlayback)
        {
            VV.Face.PlaybackFacePanelManager.Reset(m_playbackFacePanelManagerList);

            if (isPlayback)
            {
                this.playbackTreeViewAndEventTabControl.SelectedTab = this.playbackEventTabPage;
            }
            else
            {
                this.playbackTreeViewAndEventTabControl.SelectedTab = this.playbackSelectionTreeViewTabPage;
                // The remote log is refreshed only on the stop path, with null event args.
                ShowRemoteLog(this, null);
            }
        }

        /// <summary>
        /// Maps the unit type to its connection manager so that manager re-requests recording info
        /// for the SDK index; any type other than Live or Event goes to the dialback manager.
        /// </summary>
        void m_globalConnectionManager_OnRecordingInfoChangedEvent(object sender, GlobalConnectionManager.UnitTypes uType, string siteID, int sdkIndex)
        {
            if (uType == GlobalConnectionManager.UnitTypes.Live)
               m_liveConnectionManager.RequestRecordingInfo(sdkIndex);
            else if (uType == GlobalConnectionManager.UnitTypes.Event)
                m_eventConnectionManager.RequestRecordingInfo(sdkIndex);
            else
                m_dialbackConnectionManager.RequestRecordingInfo(sdkIndex);
        }
        /// <summary>
        /// Applies one site's recording settings to the UI. Shared-source-port sites only update
        /// the status images and return; other sites get rec icons and overlays refreshed, video
        /// comment buttons created or hidden, a pending display-settings request turned into a
        /// start or stop dialog, and, only when the site is the selected one, the checkbox, toolbar
        /// button and status images updated before RecordingStatusUpdate runs.
        /// </summary>
        void m_globalConnectionManager_OnRecordingInfoEvent(object sender, GlobalConnectionManager.UnitTypes uType, string siteID, int sdkIndex, SDKContainer.ServerRecordingSettings serverRecordingSettings, bool isReload)
        {           
            // Without a site ID nothing can be looked up, so the update is skipped entirely.
            if (string.IsNullOrEmpty(siteID)) return;

            // site may be null when the ID is not in the tree; each later use checks it first.
            SiteObj site = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID);
            #region Shared source port
            // Shared-source-port sites take a short path: only the plain on/off images change, and
            // only for the selected site. The return below runs for every such site, so icons,
            // comment buttons and the settings dialog are never touched for this type.
            if ( site != null
                && m_connectionStatusManager.SelectedSiteID != ""
                && this.m_siteTreeViewManager.GetTxerTypeBySiteID(siteID) == TxerTypes.SourcePortShare
                )
            {
                // IDs are compared as integers, so "07" and "7" count as the same site;
                // Convert.ToInt32 throws on an ID that is not a number.
                if (Convert.ToInt32(siteID) == Convert.ToInt32(m_connectionStatusManager.SelectedSiteID))
                {
                    #region Modified for fixing GUI Lock
                    // Records whether Monitor.Enter really acquired the lock, so the finally block
                    // exits only a lock this call holds.
                    bool isLockTaken = false;
                    #endregion
                    try
                    {
                        #region Modified for fixing GUI Lock
                        // Shares m_lockImage with the image block further down, so the two never
                        // change the status images at the same time.
                        Monitor.Enter(m_lockImage, ref isLockTaken);
                        #endregion

                        // Slots 0 and 1 of m_recordingStatusImageList are the plain off and on
                        // images, paired with the rec_off and rec_on toolbar icons.
                        if (!serverRecordingSettings.isRecordingEnabled)
                        {
                            this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[0];
                            this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_off;
                        }
                        else
                        {
                            this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[1];
                            this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_on;
                        }
                    }
                    finally
                    {
                        #region Modified for fixing GUI Lock
                        if (isLockTaken) Monitor.Exit(m_lockImage);
                        #endregion
                    }
                }
                return;
            }
            #endregion

            // Sure-rec status counts as supported when either the sure-rec status feature or the
            // external recording feature is present; the non-short-circuit | queries both features
            // every time.
            bool isSupportSureRec = (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.System.SupportSureRecRecordingStatus))
                    | m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.Support_EXTERNAL_REC)));
            #region NVR
            // For NVR, force recordingSelectedCamList[0] = true 
            if (site != null && site.siteType == SiteType.NetworkVideoRecorders && serverRecordingSettings.isRecordingEnabled == true)
            {
                // For a recording network video recorder site camera 0 is forced on, so the rec
                // icons and the isRecording scan below see at least one recording camera. This
                // writes into the settings' camera array, which must then have at least one entry.
                serverRecordingSettings.recordingSelectedCamList[0] = true;
            }
            #endregion

            // Get the sd card rec feature code
            #region Shared camera
            bool isSupportSDRec = (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.Support_SD_CARD_REC)));
            string serial = (site != null) ? site.Serial_Num : null;
            #endregion

            // Rec icons go to the live and event views only when the show-recording-icon option is
            // on; the fourth argument is true for any recording type other than ManualRecording.
            if (m_enableShowRecordingStatusIcon)
            {
                this.m_liveVideoViewManager.SetDisplayRecIcon(siteID, serverRecordingSettings.recordingSelectedCamList, serverRecordingSettings.isRecordingEnabled, serverRecordingSettings.serverRecordingType != SDKContainer.ServerRecordingType.ManualRecording, isSupportSureRec, serverRecordingSettings.recordingMediaMask, isSupportSDRec);
                this.m_eventVideoViewManager.SetDisplayRecIcon(siteID, serverRecordingSettings.recordingSelectedCamList, serverRecordingSettings.isRecordingEnabled, serverRecordingSettings.serverRecordingType != SDKContainer.ServerRecordingType.ManualRecording, isSupportSureRec, serverRecordingSettings.recordingMediaMask, isSupportSDRec);
            }
            // The live overlay is refreshed whether or not the icons were pushed.
            m_liveVideoViewManager.RefreshOverLay(siteID);

            #region Show Video Comment Buttons
            // Comment buttons are set up only for a known site that supports sure-rec, is
            // recording and is not being reloaded; a reload leaves the current buttons unchanged
            // in both branches.
            if (site != null && isSupportSureRec && serverRecordingSettings.isRecordingEnabled && !isReload)
            {
                GarraRex.Objects.NXR[] nxrObj = m_siteTreeViewManager.GetNXRObject();
                // With no NXR objects in the site tree nothing is created and no icon is hidden.
                if (nxrObj != null && nxrObj.Length > 0)
                {
                    // The comment manager is created on first need, its two events are hooked
                    // once, and the same instance is then handed to both the live and event view
                    // managers.
                    if (m_videoCommentManager == null)
                    {
                        m_videoCommentManager = new VV.VideoComment.VideoCommentManager(m_siteTreeViewManager, m_nxrSettingsManager);
                        m_videoCommentManager.OnSearchNXRForASiteEvent += new VV.VideoComment.VideoCommentManager.SearchNXRForASiteEvent(m_videoCommentManager_OnSearchNXRForASiteEvent);
                        m_videoCommentManager.OnSendVideoCommentFailedEvent += new VV.VideoComment.VideoCommentManager.SendVideoCommentFailedEvent(m_videoCommentManager_OnSendVideoCommentFailedEvent);
                        m_liveVideoViewManager.SetVideoCommentManager(m_videoCommentManager);
                        m_eventVideoViewManager.SetVideoCommentManager(m_videoCommentManager);
                    }

                    string serial_no = m_siteTreeViewManager.GetSiteObjectBySiteID(siteID).Serial_Num;
                    // The site ID goes to the search as an int; when no NXR is found for the site
                    // the comment icon is hidden in both views.
                    if(!m_videoCommentManager.SearchNXRForASite(Convert.ToInt32(siteID), uType, sdkIndex, serial_no))
                    {
                        m_liveVideoViewManager.SetDisplayVideoCommentIcon(null, siteID, 0, false, -1);
                        m_eventVideoViewManager.SetDisplayVideoCommentIcon(null, siteID, 0, false, -1);
                    }
                }
            }
            else if (isSupportSureRec && !serverRecordingSettings.isRecordingEnabled && !isReload)
            {
                m_liveVideoViewManager.SetDisplayVideoCommentIcon(null, siteID, 0, false, -1);
                m_eventVideoViewManager.SetDisplayVideoCommentIcon(null, siteID, 0, false, -1);
            }
            #endregion

            // The site name is used only in the operation log entries below.
            string siteName = this.m_siteTreeViewManager.GetSiteName(siteID);
            // The flag marks a pending request from the display settings; clearing it before any
            // dialog means only this reply opens the form or prompt, even if more settings events
            // arrive.
            if (m_isRequestingRecordingInfoForDisplaySettings)
            {
                m_isRequestingRecordingInfoForDisplaySettings = false;
                // Manual recording: when stopped, the settings form lets the user start manual or
                // scheduled recording; when running, the user is asked before stopping. Any other
                // type goes to the scheduled-recording prompt.
                if (serverRecordingSettings.serverRecordingType == SDKContainer.ServerRecordingType.ManualRecording)
                {
                    if (!serverRecordingSettings.isRecordingEnabled)
                    {
                        // The using block disposes the form once the modal dialog has closed.
                        using (RemoteRecordingSettingsForm form = new RemoteRecordingSettingsForm(siteID, m_siteTreeViewManager, false))
                        {
                            #region Manual recording setting
                            // Manual camera selection is allowed for every transmitter type except
                            // the three digital video recorder types checked here.
                            bool IsSupportManRec = true;
                            TxerTypes siteType = m_siteTreeViewManager.GetTxerTypeBySiteID(siteID);
                            if (siteType == TxerTypes.DigitalVideoRecorders || siteType == TxerTypes.DigitalVideoRecordersWithTouchScreenMonitor
                                || siteType == TxerTypes.SmallDigitalVideoRecorders)
                            {
                                IsSupportManRec = false;
                            }
                            form.CheckIsAllowManualRecordingCamSelection(IsSupportManRec);
                            // The schedule option is enabled only when the site supports
                            // programmable recording.
                            form.CheckScheduleRecordingFeature(m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportProgrammableREC)));
                            // The form starts from the current camera selection and recording type
                            // so the user edits the existing state.
                            form.SetSelectedCam(serverRecordingSettings.recordingSelectedCamList);
                            form.SetServerRecordingType(serverRecordingSettings.serverRecordingType);
                            //disable
                            this.DisableAllTopMost();
                            // Topmost windows stay disabled only while this modal dialog is open
                            // and are enabled again whatever the dialog result.
                            if (form.ShowDialog(this) == DialogResult.OK)
                            {


                                // The type chosen in the form decides the call: manual starts
                                // recording on the selected cameras, scheduled starts the
                                // schedule, each logged first; any other type does nothing.
                                if (form.GetServerRecordingType() == SDKContainer.ServerRecordingType.ManualRecording)
                                {
                                    m_ic.LogUserOperation(UserOperation.StartRemoteManualRecording, siteName, siteID);
                                    m_globalConnectionManager.StartRecording(siteID, form.GetSelectedCam());
                                }
                                else if (form.GetServerRecordingType() == SDKContainer.ServerRecordingType.ScheduleRecording)
                                {
                                    m_ic.LogUserOperation(UserOperation.StartRemoteScheduleRecording, siteName, siteID);
                                    m_globalConnectionManager.StartScheduledRecording(siteID);
                                }
                            }
                            //enable back
                            this.EnableAllTopMost();
                            #endregion
                        }
                    }
                    else
                        if (this.ShowMessageEx(LangTranslator.Translate("Are you sure to stop recording?"), LangTranslator.Translate("Recording"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The stop is logged before the request is sent, and only after a Yes
                            // answer.
                            m_ic.LogUserOperation(UserOperation.StopRemoteManualRecording, siteName, siteID);
                            m_globalConnectionManager.StopRecording(siteID);
                        }
                }
                else
                {
                    // For non-manual types both branches show the same question and stop scheduled
                    // recording on Yes, so isRecordingEnabled does not change the outcome here.
                    if (!serverRecordingSettings.isRecordingEnabled)
                    {
                        if (this.ShowMessageEx(LangTranslator.Translate("System is performing scheduled recording, are you sure to stop recording?"), LangTranslator.Translate("Recording"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            m_ic.LogUserOperation(UserOperation.StopRemoteScheduleRecording, siteName, siteID);
                            m_globalConnectionManager.StopScheduledRecording(siteID);
                        }
                    }
                    else if (this.ShowMessageEx(LangTranslator.Translate("System is performing scheduled recording, are you sure to stop recording?"), LangTranslator.Translate("Recording"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        m_ic.LogUserOperation(UserOperation.StopRemoteScheduleRecording, siteName, siteID);
                        m_globalConnectionManager.StopScheduledRecording(siteID);
                    }
                }
            }

            // Everything below concerns only the currently selected site: an empty selection ends
            // here, and the IDs are compared as integers.
            if(string.IsNullOrEmpty(m_connectionStatusManager.SelectedSiteID) )
                return;

            if(Convert.ToInt32(m_connectionStatusManager.SelectedSiteID) != Convert.ToInt32(siteID))
                return;

            #region Recording button
            // isRecording turns true when any camera in the list is selected; a null or all-false
            // list leaves it false. Example: [false, true, false] sets it at index 1 and the scan
            // stops there.
            bool isRecording = false;
            if (serverRecordingSettings.recordingSelectedCamList != null)
            
            {
                for (int i = 0; i < serverRecordingSettings.recordingSelectedCamList.Length; i++)
                {
                    if (serverRecordingSettings.recordingSelectedCamList[i] == true)
                    {
                        isRecording = true;
                        break;
                    }
                }
            }
            // Both checked states follow isRecordingEnabled, not the per-camera isRecording
            // result.
            recordingStatusCheckBox.Checked = serverRecordingSettings.isRecordingEnabled;

            // change the toolstrip too
            this.toolStripButtonSiteRec.Checked = serverRecordingSettings.isRecordingEnabled;

            #region Modified for fixing GUI Lock
            // Same lock pattern as the shared-source-port branch, guarding the image updates
            // below.
            bool lockTaken = false;
            #endregion
            try
            {
                #region Modified for fixing GUI Lock
                Monitor.Enter(m_lockImage, ref lockTaken);
                #endregion
                #region Recording status images
                    // Image slots as used here: 0 and 1 manual off and on, 2 and 3 non-manual off
                    // and on, 4 and 5 sure-rec off and on, 6 and 7 SD off and on, each paired with
                    // the toolbar icon of matching name.
                    if (isSupportSureRec)
                    {
                        if (serverRecordingSettings.isRecordingEnabled == false)
                        {
                            // Media mask bit 0x04 is tested before bit 0x02. Example: mask 0x06
                            // has both bits and picks the sure-rec image, 0x02 picks the SD image,
                            // and 0x00 falls through to the recording type.
                            if ((serverRecordingSettings.recordingMediaMask & 0x04) > 0)
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[4];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.sure_rec_off;
                            }
                            //YD090754
                            else if ((serverRecordingSettings.recordingMediaMask & 0x02) > 0)
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[6];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.sd_rec_off;
                            }
                            else
                            {
                                // With neither mask bit set, manual recording still shows the
                                // sure-rec image, while other types show the non-manual image.
                                if (serverRecordingSettings.serverRecordingType == SDKContainer.ServerRecordingType.ManualRecording)
                                {
                                    this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[4];
                                    this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.sure_rec_off;

                                }
                                else
                                {
                                    this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[2];
                                    this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_off_sc;
                                }
                            }
                        }
                        else
                        {
                            // Same bit priority as the off case, using the on slots 5, 7, 5 and 3.
                            if ((serverRecordingSettings.recordingMediaMask & 0x04) > 0)
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[5];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.sure_rec_on;
                            }
                            //YD090754
                            else if ((serverRecordingSettings.recordingMediaMask & 0x02) > 0)
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[7];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.sd_rec_on;
                            }
                            else
                            {
                                if (serverRecordingSettings.serverRecordingType == SDKContainer.ServerRecordingType.ManualRecording)
                                {
                                    this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[5];
                                    this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.sure_rec_on;
                                }
                                else
                                {
                                    this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[3];
                                    this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_rec_sc;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without sure-rec, manual recording shows as on only when recording is
                        // enabled and at least one camera is selected; enabled with no selected
                        // camera still shows the off image.
                        if (serverRecordingSettings.serverRecordingType == SDKContainer.ServerRecordingType.ManualRecording)
                        {
                            if (serverRecordingSettings.isRecordingEnabled == false || isRecording == false)
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[0];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_off;
                            }
                            else
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[1];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_on;
                            }
                        }
                        else
                        {
                            // Non-manual types depend on isRecordingEnabled alone, ignoring the
                            // camera list.
                            if (serverRecordingSettings.isRecordingEnabled == false)
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[2];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_off_sc;
                            }
                            else
                            {
                                this.recordingStatusCheckBox.BackgroundImage = m_recordingStatusImageList[3];
                                this.toolStripButtonSiteRec.Image = global::VV.Properties.Resources.rec_rec_sc;
                            }
                        }
                    }
                #endregion

            }
            finally
            {
                #region Modified for fixing GUI Lock
                // Exits only if Enter took the lock, so an exception before acquisition does not
                // release a lock this call never held.
                if (lockTaken) Monitor.Exit(m_lockImage);
                #endregion
            }
            #endregion
            // Runs after the images are set and only for the selected site, passing the recording
            // type, camera list and enabled state on.
            RecordingStatusUpdate(siteID, serverRecordingSettings.serverRecordingType, serverRecordingSettings.recordingSelectedCamList, serverRecordingSettings.isRecordingEnabled);
        }
        #region Siren
        /// <summary>
        /// Reports the siren as off through the ref flag and stops only the alarm sound raised by
        /// global events.
        /// </summary>
        void globalEventIndicatorCtrl_OnSirenEvent(object sender, ref bool isSirenOff)
        {
            isSirenOff = true; //stop playback siren sound.
            m_alarmSoundController.StopAlarmSound(AlarmSoundController.AlarmSource.GlobalEvent);
        }
        #endregion

        #region for audio control
        /// <summary>
        /// Applies the mute state to the site's audio reception before the site map picture box is
        /// redrawn.
        /// </summary>
        void audioCtrl_OnARMutedChangedEvent(object sender, string siteID, bool isMuted)
        {
            m_audioControlManager.SetAudioReceptionMuted(siteID, isMuted);
            // Update map display
            m_siteMapViewerForm.RefreshSiteMapPictureBox();
        }

        /// <summary>
        /// Stops the site's PA wave playback before the site map redraw.
        /// </summary>
        void audioCtrl_OnPAWavStopEvent(object sender, string siteID)
        {
            m_audioControlManager.SetPAWavStop(siteID);
            // Update map display
            m_siteMapViewerForm.RefreshSiteMapPictureBox();
        }

        /// <summary>
        /// Sites without multi-PA play the chosen prerecorded file on the channel, cast to short,
        /// and show an auto-hiding error box if it does not start; multi-PA sites only get the
        /// channel applied. wavIndex must index m_preRecordedAudioFilePath.
        /// </summary>
        void audioCtrl_OnPAWavStartEvent(object sender, string siteID, int channelIndex, int wavIndex)
        {
            if (!m_audioControlManager.GetIsSupportMultiPA(siteID))
            {
                bool isStarted = m_audioControlManager.SetPAWavStart(siteID,
                m_preRecordedAudioFilePath[wavIndex], (short)channelIndex);

                if (isStarted == false)
                {
                    AutoHideMessageBox msgForm = new AutoHideMessageBox(this.Location, this.Size, LangTranslator.Translate("Error"), LangTranslator.Translate("The wave file cannot be played"), 5, false);
                    msgForm.ShowDialog(this);
                }
            }
            else
            {
                m_audioControlManager.SetPASettings(siteID, channelIndex);
            }
            // The map is redrawn on both paths, whether or not the wave started.
            m_siteMapViewerForm.RefreshSiteMapPictureBox();
        }
        #endregion

        #region Clear event
        /// <summary>
        /// Asks for confirmation unless m_isSkipClearEventConfirm is set; a No answer stops
        /// everything. Then events are cleared per site, and the NXR status form, analytics state
        /// and logs are cleared for all sites.
        /// </summary>
        void globalEventIndicatorCtrl_OnClearEvent(object sender, List<string> siteIDList)
        {
            if (!m_isSkipClearEventConfirm && (this.ShowMessageEx(LangTranslator.Translate("Are you sure to clear all the events?"), LangTranslator.Translate("Clear event"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes))
                return;

            //Check if only this site you have right
            for (int i = 0; i < siteIDList.Count; ++i)
            {
                // Sites without the EventCtrl group right are skipped without notice; for the
                // others the event is cleared and the event connection is dropped.
                if (m_siteUserControlRights.GetGroupRight(siteIDList[i], SDKContainer.GroupRights.EventCtrl))
                {
                    m_globalConnectionManager.ClearEvent(siteIDList[i]);

                    this.m_eventConnectionManager.DisconnectSiteBySiteID(siteIDList[i]);
                }
            }
            m_nxrStatusMonitorForm.ClearEvent();
            m_ic.LogUserOperation(UserOperation.ClearAlarm);
            m_ic.ClearSiteCheckEvent("0");
            this.globalEventIndicatorCtrl.SetIsAnalysticEngineEvent(false);
            this.globalEventIndicatorCtrl.clearAllAnalyticEvent();
            // The analytics manager and status page may not exist yet, so each is cleared only
            // when present.
            if (m_videoAnalyticsManager != null)
                m_videoAnalyticsManager.m_analyticMod.eventClear();

            if (m_analyticAlarmStatusPage != null)
                m_analyticAlarmStatusPage.clearEvent();

            // p, p_time, p_time_end, p_items, tId
            m_ic.LogPeopleCountingOperation((int)MainForm.LogIconType.ClearAlarm, "", System.DateTime.Now, System.DateTime.MaxValue, "", -1);

        }
        #endregion

        #region Remote Log
        /// <summary>
        /// When a remote log is ready, N9000 DVR sites display it through their own form; every
        /// other site notifies the general log form.
        /// </summary>
        void m_globalConnectionManager_OnRemoteLogFinishedEvent(object sender, GlobalConnectionManager.UnitTypes uType, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType)
        {
            string siteId = siteID;
            if (m_globalConnectionManager.getIsN9000Dvr(siteId))
            {
                this.m_remoteEventLogTVTN9000Form.DisplayTraceLog();
            }
            else
            {
                this.m_remoteEventLogForm.GetLogReady();
            }

        }
        /// <summary>
        /// Forwards a log page request with its filters to the global manager after setting the
        /// form's site name; an empty site ID is ignored. A non-empty ID must exist in the site
        /// tree, as the site's Name is read directly.
        /// </summary>
        void m_remoteEventLogForm_OnRequestLog(object sender, string siteId, SDKContainer.TraceLogType type, short page, string eventLogPath, DateTime filterStartDT, DateTime filterEndDT,
            int filterBitmask, string filterText, int maxRecordPerPage)
        {
            if (siteId == "") return;

            SiteObj site = this.m_siteTreeViewManager.GetSiteObjectBySiteID(siteId);
            this.m_remoteEventLogForm.SiteName = site.Name;

            m_globalConnectionManager.RequestRemoteLog(siteId, type, page, eventLogPath, filterStartDT, filterEndDT, filterBitmask, filterText, maxRecordPerPage);
        }

        #region Multi-camera playback
        /// <summary>
        /// Returns true when the site has any max-N camera playback feature, then sets the ref
        /// count to the largest tier found, checked from 16 down to 4. Example: tiers 8 and 12 give
        /// 12. The tier checks query m_connectionStatusManager.SelectedSiteID; if none matches, the
        /// count stays at Global.MAX_NUM_OF_CAMERA.
        /// </summary>
        private bool GetIsSupportMultiCamPlaybackSelection(string siteID, ref int maxNumOfCamAllowedToPlayback)
        {

            if (m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax4CamPlayback))
                || m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax8CamPlayback))
                || m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax9CamPlayback))
                || m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax6CamPlayback))
                || m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax12CamPlayback))
                || m_globalConnectionManager.GetIsSupportFeature(siteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax16CamPlayback))
                )
            {
                maxNumOfCamAllowedToPlayback = Global.MAX_NUM_OF_CAMERA;

                if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax16CamPlayback)))
                    maxNumOfCamAllowedToPlayback = 16;
                else if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax12CamPlayback)))
                    maxNumOfCamAllowedToPlayback = 12;
                else if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax9CamPlayback)))
                    maxNumOfCamAllowedToPlayback = 9;
                else if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax8CamPlayback)))
                    maxNumOfCamAllowedToPlayback = 8;
                else if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax6CamPlayback)))
                    maxNumOfCamAllowedToPlayback = 6;
                else if (m_globalConnectionManager.GetIsSupportFeature(m_connectionStatusManager.SelectedSiteID, FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportMax4CamPlayback)))
                    maxNumOfCamAllowedToPlayback = 4;

                return true;
            }
            // Returning false leaves the ref count as the caller set it.
            return false;
        }
        #endregion

        /// <summary>
        /// Channels are 1-based here: channel 3 plays camera index 2 alone, while 0 or less plays
        /// by time with no camera mask. The view is then switched to playback.
        /// </summary>
        void m_remoteEventLogForm_OnstartPlaybackBtnClickEvent(object sender, string siteId, DateTime startDateTime, int channel)
        {
            if (channel > 0)
            {
                List<int> camMask = new List<int>();
                camMask.Add(channel - 1);
                m_playbackViewManager.StartPlaybackByDateTimeAndSpecifiedCamMask(siteId, camMask, startDateTime, false);
            }
            else
            {
                m_playbackViewManager.StartPlaybackByDateTime(siteId, startDateTime, false);
            }

            liveViewToolStripButton_Click(playbackViewToolStripButton, null);
        }

        /// <summary>
        /// Works like the log form handler, but the site is found by serial number; an unknown
        /// serial shows an error box and starts no playback.
        /// </summary>
        void m_EventServerForm_OnstartPlaybackBtnClickEvent(object sender, string serial_no, DateTime startDateTime, int channel)
        {
            GarraRex.Objects.SiteObj m_siteObj = this.m_siteTreeViewManager.GetSiteObjectBySerialNumber(serial_no);
            if (m_siteObj == null)
            {
                MessageBox.Show("Please add site connection information!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string siteId = m_siteObj.SiteID;

            if (channel > 0)
            {
                List<int> camMask = new List<int>();
                camMask.Add(channel - 1);
                m_playbackViewManager.StartPlaybackByDateTimeAndSpecifiedCamMask(siteId, camMask, startDateTime, false);
            }
            else
            {
                m_playbackViewManager.StartPlaybackByDateTime(siteId, startDateTime, false);
            }

            liveViewToolStripButton_Click(playbackViewToolStripButton, null);
        }

        /// <summary>
        /// Checks that a site with this serial exists before connecting; an unknown serial shows an
        /// error box and returns.
        /// </summary>
        void m_EventServerForm_OnstartLiveBtnClickEvent(object sender, string serial_no, int channel)
        {
            GarraRex.Objects.SiteObj m_siteObj = this.m_siteTreeViewManager.GetSiteObjectBySerialNumber(serial_no);
            if (m_siteObj == null)
            {
                MessageBox.Show("Please add site connection information!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            QuickConnect(serial_no);
        }
        #endregion

        #region Event server settings
        /// <summary>
        /// The event server handlers only store the form's choices in fields; nothing is applied to
        /// a connection or window here.
        /// </summary>
        void m_EventServerForm_OnShowOnEventEnable(object sender, bool isEnable)
        {
            this.m_isEventServerShowOnEvent = isEnable;
        }

        void m_EventServerForm_OnAlwaysTopEnable(object sender, bool isEnable)
        {
            this.m_isEventServerOnTop = isEnable;
        }

        /// <summary>
        /// Listening state and port are stored together so the port always matches the latest
        /// toggle.
        /// </summary>
        void m_EventServerForm_OnListenEnable(object sender, bool isEnable, int port)
        {
            this.m_isEventServerListen = isEnable;
            this.m_EventServerPort = port;
        }
        #endregion

        #region Hand Icon on OSD
        /// <summary>
        /// Picks the cursor for the OSD icon under the mouse: zoom and PTZ, patrol, auto and home
        /// icons get a hand; digital zoom icons get it only at the first preset level; SD card,
        /// camera-full and remote config icons get the default cursor on SD-capable sites and a
        /// hand otherwise. Other icons leave the cursor unchanged.
        /// </summary>
        void m_liveVideoViewManager_OnOsdIconMouseMoveEvent(object sender, int sdkIndex, short camIndex, short iconIndex)
        {
            if(iconIndex ==(int)OverlayIconIndex.ZoomIn || iconIndex ==(int)OverlayIconIndex.ZoomOut ) 
                ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Hand);
            else if (iconIndex == (int)OverlayIconIndex.ZoomIn_DigitalZoom || iconIndex == (int)OverlayIconIndex.Zoom_Out_DigitalZoom)
            {
                short zoomScale = this.m_liveConnectionManager.GetDigitalZoom(sdkIndex);
                // The hand is shown only when the current zoom equals m_digitalZoomLevelPreset[0];
                // any other level leaves the cursor as it was.
                if (zoomScale == m_digitalZoomLevelPreset[0])
                    ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Hand);
            }
            else if (
                iconIndex == (int)OverlayIconIndex.DigitalPtzUp || iconIndex == (int)OverlayIconIndex.DigitalPtzDown
                || iconIndex == (int)OverlayIconIndex.DigitalPtzLeft || iconIndex == (int)OverlayIconIndex.DigitalPtzRight
                || iconIndex == (int)OverlayIconIndex.Patrol || iconIndex == (int)OverlayIconIndex.PatrolStop
                || iconIndex == (int)OverlayIconIndex.Auto || iconIndex == (int)OverlayIconIndex.AutoStop
                || iconIndex == (int)OverlayIconIndex.ReturnToHome || iconIndex == (int)OverlayIconIndex.SetHome
                )
                ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Hand);
            else if (iconIndex == (int)OverlayIconIndex.SDCard_Rec_Norm
                || iconIndex == (int)OverlayIconIndex.SDCard_Rec_Alra
                || iconIndex == (int)OverlayIconIndex.SDCard_Rec_PreA
                || iconIndex == (int)OverlayIconIndex.SDCard_Rec_Man
                || iconIndex == (int)OverlayIconIndex.SDCard_Rec_Sche
                || iconIndex == (int)OverlayIconIndex.SDCard_Rec_Stop
                || iconIndex == (int)OverlayIconIndex.Cam_Full
                || iconIndex == (int)OverlayIconIndex.Remote_Config)
            {
                string siteId = m_liveConnectionManager.GetSiteIDFromSDK(sdkIndex);
                // A non-empty site ID must map to a known site, since isSupportSD is read without
                // a lookup check.
                if (!string.IsNullOrEmpty(siteId)&&m_siteTreeViewManager.GetSiteObjectBySiteID(siteId).isSupportSD)
                    ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Default);
                else
                ((VideoViewManager)sender).SetCursor(sdkIndex, Cursors.Hand);
            }
            // Drag state is cleared on every OSD icon move, whichever branch ran.
            m_draggedSDKInfo.isDraggingSDK = false;
        }
        #endregion

        #region Mouse Wheel on OSD
        /// <summary>
        /// Wheel zoom acts only when digital PTZ is enabled for the SDK index. Wheel up zooms in at
        /// the pointer; wheel down restores the full view at level 0 and otherwise zooms out around
        /// the centre.
        /// </summary>
        void m_liveVideoViewManager_OnMouseWheelEvent(object sender, int sdkIndex, short x, short y, int mouseDelta, int zoomLevelValue, int windowsWidth, int windowsHeight)
        {
            if(((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex))
            {
                #region Support Sharing Camera
                string siteId = "";
                int camid = 0;
                m_liveConnectionManager.GetSiteIDAndCamIDFromSDK(sdkIndex, ref siteId, ref camid);
                TxerTypes txerType = m_siteTreeViewManager.GetTxerTypeBySiteID(siteId);
                // Shared-source-port and hybrid recorder sites use the pointer as a plain fraction
                // of the window, e.g. x 320 in a 640-wide window gives 0.5, with zero offsets, and
                // return before the camera-pixel conversion.
                if (txerType == TxerTypes.SourcePortShare || txerType == TxerTypes.HybridRecorders)
                {
                    if (mouseDelta > 0)
                    {
                        DigitalZoomNext(sureSIGHTWindowType.Live, sdkIndex, (float)x / windowsWidth, (float)y / windowsHeight, 0, 0, false, true);
                    }
                    else
                    {
                        if (zoomLevelValue == 0)
                            DigitalZoomRestore(sureSIGHTWindowType.Live, sdkIndex);
                        else
                            DigitalZoomOnCenter(sureSIGHTWindowType.Live, sdkIndex, zoomLevelValue, windowsWidth, windowsHeight);
                    }
                    return;
                }
                #endregion

                double posX = 0;
                double posY = 0;
                double camMouseX = 0;
                double camMouseY = 0;
                // Other sites convert the pixel position through the connection manager; camMouseX
                // and camMouseY become the zoom point and posX and posY the two following
                // arguments.
                m_liveConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref posX, ref posY, ref camMouseX, ref camMouseY);

                if (mouseDelta > 0) //zoom in     
                {
                    DigitalZoomNext(MainForm.sureSIGHTWindowType.Live, sdkIndex, camMouseX, camMouseY, posX, posY, false, true);
                 
                }
                else //zoom out
                {
                    if (zoomLevelValue == 0)
                        DigitalZoomRestore(MainForm.sureSIGHTWindowType.Live, sdkIndex);
                    else
                        DigitalZoomOnCenter(MainForm.sureSIGHTWindowType.Live, sdkIndex, zoomLevelValue, windowsWidth, windowsHeight);
                }
            }
        }

        /// <summary>
        /// Event-view counterpart of the live wheel handler, using the event connection manager and
        /// event window type, with no shared-camera shortcut.
        /// </summary>
        void m_eventVideoViewManager_OnMouseWheelEvent(object sender, int sdkIndex, short x, short y, int mouseDelta, int zoomLevelValue, int windowsWidth, int windowsHeight)
        {
            if(((VideoViewManager)sender).GetIsEnabledDigitalPTZ(sdkIndex))
            {
                double posX = 0;
                double posY = 0;
                double camMouseX = 0;
                double camMouseY = 0;
                m_eventConnectionManager.ConvertCamPixelIntoRatio(sdkIndex, x, y, ref posX, ref posY, ref camMouseX, ref camMouseY);

                if (mouseDelta > 0) //zoom in     
                {
                    DigitalZoomNext(MainForm.sureSIGHTWindowType.Event, sdkIndex, camMouseX, camMouseY, posX, posY, false, true);
                   
                }
                else //zoom out
                {
                    if (zoomLevelValue == 0)
                        DigitalZoomRestore(MainForm.sureSIGHTWindowType.Event, sdkIndex);
                    else
                        DigitalZoomOnCenter(MainForm.sureSIGHTWindowType.Event, sdkIndex, zoomLevelValue, windowsWidth, windowsHeight);
                }
            }
        }
        #endregion
    }
}
