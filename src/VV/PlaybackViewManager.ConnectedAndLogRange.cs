/*
 * Responds to connection and log-range callbacks from m_sdkContainer for one playback view,
 * driving a small state machine held in m_currentState. The log-range callback records the
 * recording span and passes it to m_playbackLogCtrl. In the RecLogRange step it also picks a
 * display mode and an anchor time for GetPlaybackLogInSDK. The connected callback does different
 * work depending on the step the view is in: on Connect it fits the controls to what the device
 * supports and moves on to GetCamName or GetIs100FrameMode. On StopPlayback or DoPlayback it
 * restores the idle UI, and on DoSearchPlayback it builds a camera bitmask and starts playback.
 * GetRemotePlaybackLog only saves its request and restarts a timer, so repeated calls close
 * together coalesce.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarraRex.Objects;
using CommonClass;
using IC;
using LangTranslationLib;
using WeeklyScheduleGraphCtrl;
using MelveTix;
using EventStatusCtrl;
using ProjectGlobal;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Timers;
using System.Threading;
using System.Media;
using System.Drawing.Drawing2D;

namespace VV
{
    public partial class PlaybackViewManager
    {
        #region Public Method

        /// <summary>
        /// Runs for every state, but only the RecLogRange step goes on to request a log file; in
        /// any other state the range is only stored and shown.
        /// </summary>
        void m_sdkContainer_OnRecordingLogRangeReadyEvent(
            object sender, DateTime startDateTime, DateTime endDateTime,
            string startDateTimeStr, string endDateTimeStr, bool hasRecordingLog)
        {
            AsyncLogWriter.logMessage(this, "m_sdkContainer_OnRecordingLogRangeReadyEvent," +
                "m_currentState=" + m_currentState +
                ",startDateTimeStr=" + startDateTimeStr +
                ",endDateTimeStr=" + endDateTimeStr);

            // The screen mode is refreshed before the new range is stored, so it still sees the
            // previous m_logStartDateTime and m_logEndDateTime.
            this.UpdateScreenMode();

            // The raw DateTime values are kept alongside the text forms; the later anchor choices
            // read m_logEndDateTime, not the strings.
            this.m_logStartDateTime = startDateTime;
            this.m_logEndDateTime = endDateTime;
            // DateTime.MinValue means there is no bound, and it becomes an empty string rather
            // than a date. Other values use day/month/year with a 24-hour clock and seconds, with
            // each field zero-padded to two digits and the year to four.
            if (startDateTime == DateTime.MinValue)
                m_logStartDateTimeStr = "";
            else
                m_logStartDateTimeStr = startDateTime.ToString("dd/MM/yyyy HH:mm:ss");
            if (endDateTime == DateTime.MinValue)
                m_logEndDateTimeStr = "";
            else
                m_logEndDateTimeStr = endDateTime.ToString("dd/MM/yyyy HH:mm:ss");

            // hasRecordingLog goes to the control unchanged, even when both bounds are MinValue.
            this.m_playbackLogCtrl.SetLogRange(startDateTime, endDateTime, hasRecordingLog);
            switch (this.m_currentState)
            {
                case State.RecLogRange:
                    {
                        // The state advances before the log request below, so a second range event
                        // for this connection takes the default branch and does not request again.
                        this.m_currentState = State.RecLogFile;
                        AsyncLogWriter.logMessage(this, "m_currentState = State.RecLogFile 1,m_isFirstConnectedSite=" +
                            m_isFirstConnectedSite);
                        // The display mode is chosen in priority order: a production report wins
                        // over bookmark or outside playback, which wins over an outside log load.
                        // When none match, the current m_logDisplayMode is kept and not re-sent to
                        // the control.
                        if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER &&
                            this.IsLoadProductionReport)
                        {
                            m_logDisplayMode = LogDisplayMode.MIN;
                            m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
                        }
                        else if (this.m_isBackupByBookmark ||
                            this.m_isPlaybackByBookmark ||
                            this.m_isLoadLogByBookmark ||
                            this.m_isPlaybackByOutside)
                        {
                            // Bookmark-driven backup, playback or log load, and playback started
                            // from outside, all zoom the log to its finest level.
                            m_logDisplayMode = LogDisplayMode.MIN;
                            m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
                        }
                        else if (m_isLoadLogByOutside)
                        {
                            // An outside log load shows the log at hour granularity instead.
                            m_logDisplayMode = LogDisplayMode.HOUR;
                            m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);
                        }

                        // Only a plain first connection takes this path; any bookmark or outside
                        // request sends a first connection to the else branch instead.
                        if (this.m_isFirstConnectedSite &&
                            !this.m_isBackupByBookmark &&
                            !this.m_isPlaybackByBookmark &&
                            !this.m_isLoadLogByBookmark &&
                            !this.m_isPlaybackByOutside &&
                            !this.m_isLoadLogByOutside &&
                            !this.m_isLoadLogByOutside
                            )
                        {
                            // The flag is cleared so that later connections in this view are
                            // anchored on the search time, not on the end of the log.
                            m_isFirstConnectedSite = false;
                            // Anchors the first log view on the newest recording, or on the middle
                            // of that day when the middle view is requested.
                            if (m_isNeedToShowRecordLogInMiddle)
                                GetPlaybackLogInSDK(this.GetMiddleOfDate(this.m_logEndDateTime), (short)m_logDisplayMode, m_recordingLogFilePath);
                            else
                                GetPlaybackLogInSDK(this.m_logEndDateTime, (short)m_logDisplayMode, m_recordingLogFilePath);
                        }
                        else
                        {
                            // Each of the early-returning branches below makes exactly one
                            // GetPlaybackLogInSDK call. Bookmark requests fall through to the
                            // final search-start call.
                            if (m_isLoadLogByOutside)
                            {
                                // For an outside log load, the middle-of-day request wins over the
                                // production report, which wins over the end of the log.
                                if (m_isNeedToShowRecordLogInMiddle)
                                {
                                    GetPlaybackLogInSDK(this.GetMiddleOfDate(this.m_logEndDateTime), (short)m_logDisplayMode, m_recordingLogFilePath);
                                    return;
                                }
                                // A production report anchors on m_searchStartDateTime rather than
                                // on the log end.
                                if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER &&
                                    this.IsLoadProductionReport)
                                {
                                    GetPlaybackLogInSDK(this.m_searchStartDateTime, (short)m_logDisplayMode, m_recordingLogFilePath);
                                    return;
                                }
                                GetPlaybackLogInSDK(this.m_logEndDateTime, (short)m_logDisplayMode, m_recordingLogFilePath);
                                return;
                            }
                            else if (m_isPlaybackByOutside)
                            {
                                // Outside playback anchors on m_searchDateTimeByOutside, using the
                                // same order of precedence as the outside log load above.
                                if (m_isNeedToShowRecordLogInMiddle)
                                {
                                    GetPlaybackLogInSDK(this.GetMiddleOfDate(this.m_searchDateTimeByOutside), (short)m_logDisplayMode, m_recordingLogFilePath);
                                    return;
                                }
                                if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER &&
                                    this.IsLoadProductionReport)
                                {
                                    GetPlaybackLogInSDK(this.m_searchStartDateTime, (short)m_logDisplayMode, m_recordingLogFilePath);
                                    return;
                                }
                                GetPlaybackLogInSDK(this.m_searchDateTimeByOutside, (short)m_logDisplayMode, m_recordingLogFilePath);
                                return;
                            }
                            else if (m_isNeedToShowRecordLogInMiddle)
                            {
                                // Reached by bookmark requests and by repeat connections. Both
                                // anchor on the user's search start time, or on the middle of that
                                // day.
                                GetPlaybackLogInSDK(this.GetMiddleOfDate(this.m_searchStartDateTime), (short)m_logDisplayMode, m_recordingLogFilePath);
                                return;
                            }
                            GetPlaybackLogInSDK(this.m_searchStartDateTime, (short)m_logDisplayMode, m_recordingLogFilePath);
                        }
                    }
                    break;
                // Log-range events in any other state need no log file request.
                default:
                    break;
            }
        }

        #region For Production Version

        /// <summary>
        /// For NXR-class devices and TVT connections, this sets how many cameras may be selected at
        /// once, turns on multi-camera mode in the log control and selects there the cameras
        /// worked out below. Feature codes are checked from the largest camera count down, so a
        /// device reporting several features gets the largest limit. The limit is 4 if none of
        /// the size-specific codes match.
        /// </summary>
        private void UpdateSelectedCamIfManaulMultiSelectedCamIsSelected()
        {
            // Feature codes queried through GetIsSupportFeature; each stands for one NXR
            // camera-count variant.
            const int FEATURE_NXR_4_CAM = 40026;
            const int FEATURE_NXR_8_CAM = 40027;
            const int FEATURE_NXR_9_CAM = 40028;
            const int FEATURE_NXR_16_CAM = 40029;
            const int FEATURE_NXR_6_CAM = 40040;
            const int FEATURE_NXR_12_CAM = 40041;

            // If none of these features match and the connection is not Tvt, the method changes
            // nothing.
            if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_4_CAM) ||
                m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_8_CAM) ||
                m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_9_CAM) ||
                m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_16_CAM) ||
                m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_6_CAM) ||
                m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_12_CAM) ||
                GetIsConnectedTvt())
            {
                // The device's own camera count is later compared with the selection limit to
                // decide how cameras are pre-selected.
                m_maxNumOfCamInTxer = m_sdkContainer.GetMaxNumOfCam();
                // Default limit, which is overwritten by the largest matching size below.
                m_maxNumOfCamAllowedToSelected = 4;
                if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_16_CAM))
                {
                    m_maxNumOfCamAllowedToSelected = MAX_NUM_OF_CAM_PER_NXR_SET;
                }
                else if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_12_CAM))
                {
                    m_maxNumOfCamAllowedToSelected = 12;
                }
                else if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_9_CAM))
                {
                    m_maxNumOfCamAllowedToSelected = 9;
                }
                else if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_8_CAM))
                {
                    m_maxNumOfCamAllowedToSelected = 8;
                }
                else if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_6_CAM))
                {
                    m_maxNumOfCamAllowedToSelected = 6;
                }
                else if (m_sdkContainer.GetIsSupportFeature(FEATURE_NXR_4_CAM))
                {
                    m_maxNumOfCamAllowedToSelected = 4;
                }

                // The limit is sent before multi-camera mode is turned on and before any camera is
                // selected in the control.
                this.m_playbackLogCtrl.SetMaxNumOfCamAllowedToSelect(this.m_maxNumOfCamAllowedToSelected);
                m_playbackLogCtrl.SetIsMultiCamModeEnabled(true);

                // Starts with every camera unselected; only the two branches below set entries. If
                // neither branch applies, nothing is selected.
                bool[] selectedCamList = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
                // Rights are looked up by m_siteIDGoingToConnect, while the Tvt check below uses
                // m_siteObj.SiteID; camRight is indexed up to MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION,
                // so it must have at least that many entries.
                bool[] camRight = this.m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);

                // When the device has exactly as many cameras as may be selected, and is not Tvt,
                // every permitted camera below the limit is pre-selected. Any earlier manual
                // choice then narrows that set.
                if (m_maxNumOfCamInTxer == m_maxNumOfCamAllowedToSelected &&
                    m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteObj.SiteID) != TxerTypes.Tvt)
                {
                    // A camera is selected only if both the site's rights and the account's
                    // camMask allow it and its index is below the limit.
                    if (this.m_garraRexAccountRight.camMask != null)
                    {
                        for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                        {
                            if (i < m_maxNumOfCamAllowedToSelected)
                            {
                                if (camRight[i])
                                {
                                    if (this.m_garraRexAccountRight.camMask[i])
                                    {
                                        selectedCamList[i] = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no account mask, every index below the limit is selected without
                        // checking camRight.
                        for (int i = 0; i < m_maxNumOfCamAllowedToSelected; i++)
                        {
                            selectedCamList[i] = true;
                        }
                    }

                    // Keeps only the pre-selected cameras that also appear in the manual list. For
                    // example, with a limit of 8, all eight allowed and a manual list of {1, 3},
                    // only cameras 1 and 3 stay selected.
                    if (this.m_manualMultiSelectedCamMask.Count > 0)
                    {
                        for (int i = 0; i < selectedCamList.Length; i++)
                        {
                            if (selectedCamList[i])
                            {
                                bool isFound = false;
                                for (int j = 0; j < m_manualMultiSelectedCamMask.Count; j++)
                                {
                                    if (m_manualMultiSelectedCamMask[j] == i)
                                    {
                                        isFound = true;
                                        break;
                                    }
                                }
                                if (!isFound)
                                {
                                    selectedCamList[i] = false;
                                }
                            }
                        }
                    }
                }
                else if (this.m_manualMultiSelectedCamMask.Count > 0)
                {
                    // Otherwise the manual list alone decides. Each listed index is selected if
                    // the site rights allow it and the account mask is absent or allows it. Listed
                    // indexes at or above MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION are never reached and
                    // so are ignored.
                    for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                    {
                        for (int j = 0; j < m_manualMultiSelectedCamMask.Count; j++)
                        {
                            if (i == m_manualMultiSelectedCamMask[j])
                            {
                                if (camRight[i] && (m_garraRexAccountRight.camMask == null || m_garraRexAccountRight.camMask[i]))
                                    selectedCamList[i] = true;
                            }
                        }
                    }
                }

                // Each selected index is passed to the control one at a time; unselected indexes
                // cause no call.
                for (int i = 0; i < selectedCamList.Length; i++)
                {
                    if (selectedCamList[i])
                    {
                        m_playbackLogCtrl.SetSelectedPreviewCam(i);
                    }
                }
            }
        }


        #endregion


        /// <summary>
        /// There is no default branch, so a connected event in any other state is ignored.
        /// </summary>
        void m_sdkContainer_OnConnectedEvent(object sender, int sdkIndex)
        {
            switch (this.m_currentState)
            {
                case State.Connect:
                    {
                        // Once m_isFirstConnected is set, it stays true here.
                        if (!m_isFirstConnected)
                        {
                            m_isFirstConnected = true;
                        }
                        // Quad decoding and the log control are turned on before the capability
                        // checks, so they are active whichever path follows.
                        this.m_sdkContainer.EnableQuadDecode(true);
                        this.m_playbackLogCtrl.Enabled = true;

                        MelveTix.AsyncLogWriter.logMessage(this, "Playback unit is connected");

                        // Step forward is always offered on an N9000 DVR; otherwise both step
                        // directions depend only on whether the connection is Tvt.
                        this.m_isN9000Dvr = this.m_sdkContainer.getIsN9000Dvr();
                        this.m_playbackCtrl.SetIsSupportStepBackward(!this.GetIsConnectedTvt());
                        if (m_isN9000Dvr)
                        {
                            this.m_playbackCtrl.SetIsSupportStepForward(true);
                        }
                        else
                        {
                            this.m_playbackCtrl.SetIsSupportStepForward(!this.GetIsConnectedTvt());
                        }
                        // Playback is limited to explicitly specified cameras, which matches the
                        // camera bitmasks that StartPlayback receives in the DoSearchPlayback
                        // branch.
                        this.m_sdkContainer.SetPlaybackType(SDKContainer.PlaybackType.SpecifiedCams);
                        // These support flags are stored in fields and sent to the log control
                        // together in SetSupportFunction below.
                        m_isSupportPOSAccessCtrlData = this.GetIsSupportPOSAccessCtrlData();
                        m_isSupportPOSData = this.GetIsSupportPOSData();
                        m_isSupportVideoComment = this.GetIsSupportVideoCommentData();
                        m_isSupportPlaybackThumbnail = this.GetIsSupportPlaybackThumbnail();
                        this.UpdateVideoQuality();
                        if (this.GetIsConnectedTvt())
                        {
                            this.m_viewSelectionCtrl.SetCamVisible(false);
                            m_playbackLogCtrl.SetIs32CamGarraRex(false);
                            m_playbackLogCtrl.SetIsTvt(true);
                            m_playbackEventIndicatorExCtrl.Visible = false;
                            m_playbackLogCtrl.IsSupportDayLogDisplayMode = false;
                        }
                        else
                        {
                            this.m_viewSelectionCtrl.SetCamVisible(true);
                            // The 32-camera layout is used only for a non-NXR site with more
                            // cameras than one NXR set. NXR connections, or a null m_siteObj,
                            // force it off.
                            if (!this.m_isConnectedNXR &&
                                m_siteObj != null)
                            {
                                m_playbackLogCtrl.SetIs32CamGarraRex(
                                    m_siteTreeViewManager.GetMaxNumOfCam(m_siteObj.SiteID) > MAX_NUM_OF_CAM_PER_NXR_SET);
                            }
                            else
                            {
                                m_playbackLogCtrl.SetIs32CamGarraRex(false);
                            }
                            m_playbackLogCtrl.SetIsTvt(false);
                            m_playbackEventIndicatorExCtrl.Visible = true;
                            m_playbackLogCtrl.IsSupportDayLogDisplayMode = true;
                        }

                        if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SUP_DUPLICATE_REC_PLAYBACK)))
                        {
                            this.m_playbackLogCtrl.SetIsSupportDuplicatedRecordingLog(true);
                        }
                        else
                        {
                            this.m_playbackLogCtrl.SetIsSupportDuplicatedRecordingLog(false);
                        }

                        if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SUP_PLAYBACK_FORWARD_5_SPEED)))
                        {
                            m_playbackCtrl.SetIsSupport5FastForwardSpeed(true);
                        }
                        else
                        {
                            m_playbackCtrl.SetIsSupport5FastForwardSpeed(false);
                        }

                        // When not connected to an NXR, this line and the UTF-8 check below
                        // dereference m_siteObj without a null check, so m_siteObj must be set on
                        // that path.
                        if ((!m_isConnectedNXR && m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteObj.SiteID) ==
                            TxerTypes.GarraRexServer8704FamilyWith8Cams) || m_isConnectedNXR)
                        {
                            // This setting is only ever switched on here; no branch of this
                            // handler turns it off.
                            this.m_playbackLogCtrl.SetForceToUse16Ratio9Thumbnail(true);
                        }

                        if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.VideoAndAudioFeature.SUP_FACE_DETECTION)))
                        {
                            m_isSupportFaceDetection = true;
                        }
                        else
                        {
                            m_isSupportFaceDetection = false;
                        }

                        if (!m_isConnectedNXR && m_siteObj.isPosUseUtf8)
                        {
                            m_isSupportPosUseUtf = true;
                        }
                        else
                        {
                            m_isSupportPosUseUtf = false;
                        }
                        // POS access-control data and plain POS data are merged into a single flag
                        // for the control.
                        this.m_playbackLogCtrl.SetSupportFunction(
                            m_isSupportPOSAccessCtrlData || m_isSupportPOSData,
                            m_isSupportVideoComment,
                            m_isSupportPlaybackThumbnail,
                            m_isSupportFaceDetection,
                            m_isSupportPosUseUtf);

                        // The display mode is sent again before the thumbnail GUI is refreshed, so
                        // the refresh sees the current mode.
                        this.m_playbackLogCtrl.SetLogDisplayMode((int)m_logDisplayMode);

                        this.m_playbackLogCtrl.UpdatePreferThumbnailModeGUI();
                        // Both paths update the camera selection first. The NXR path then names
                        // section 0 and asks for camera names, while the other path goes on to
                        // check the recording mode.
                        if (this.m_isConnectedNXR)
                        {
                            UpdateSelectedCamIfManaulMultiSelectedCamIsSelected();
                            this.UpdateDisplayOSDOnTheVideo();
                            // m_currentState is changed before RequestCamName is issued, so any
                            // callback that checks it sees the new step.
                            this.m_currentState = State.GetCamName;
                            this.m_currentSelectedSection = 0;
                            // The server ID is "NXR0000" followed by the section number, which
                            // gives "NXR00000" for section 0.
                            m_sdkContainer.SetVideoServerSiteID("NXR0000" + this.m_currentSelectedSection.ToString(), "");
                            this.m_sdkContainer.RequestCamName();

                            // Convert.ToInt32 throws if the stored throughput cannot be converted;
                            // the throughput is applied after the camera-name request has been
                            // sent.
                            int throughput = System.Convert.ToInt32(this.m_siteTreeViewManager.GetThroughput(this.m_nxrObj.ID));
                            m_sdkContainer.SetsureRECPlaybackThroughput(throughput);
                        }
                        else
                        {
                            // For Tvt, the camera selection above runs before camMask is replaced
                            // with the Tvt camera rights below.
                            UpdateSelectedCamIfManaulMultiSelectedCamIsSelected();
                            if (this.GetIsConnectedTvt())
                            {
                                // Tvt uses a log session starting at section 0. Its camera rights
                                // come from the device, and every group right and every switch is
                                // granted.
                                m_currentSelectedSection = 0;
                                m_sdkContainer.SetTvtPlaybackLogSession(this.m_currentSelectedSection);
                                m_garraRexAccountRight.camMask = this.m_sdkContainer.GetPlaybackTvtCamRightList();
                                // One group-right entry is created for each value of
                                // SDKContainer.GroupRights.
                                m_garraRexAccountRight.groupRight = new bool[Enum.GetValues(typeof(SDKContainer.GroupRights)).Length];
                                m_garraRexAccountRight.switchMask = new bool[Global.MAX_NUM_OF_SWITCH];
                                for (int i = 0; i < m_garraRexAccountRight.groupRight.Length; i++)
                                {
                                    m_garraRexAccountRight.groupRight[i] = true;
                                }
                                for (int i = 0; i < m_garraRexAccountRight.switchMask.Length; i++)
                                {
                                    m_garraRexAccountRight.switchMask[i] = true;
                                }
                            }
                            // Playback needs a disk; Tvt connections go ahead without the HDD
                            // check.
                            if (m_sdkContainer.GetIsSupportHDD() || GetIsConnectedTvt())
                            {
                                this.UpdateDisplayOSDOnTheVideo();
                                this.m_sdkContainer.StopLiveVideo();
                                // The active duplicate-recording disk is queried only when the
                                // device reports duplicate recording playback.
                                if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SUP_DUPLICATE_REC_PLAYBACK)))
                                {
                                    m_sdkContainer.GetCurrentDuplicatedRecordingDisk();
                                }
                                // The state is set before GetIs100FrameModeRecording is called, so
                                // the next step is already in place when that query is made.
                                this.m_currentState = State.GetIs100FrameMode;
                                this.m_sdkContainer.GetIs100FrameModeRecording();
                            }
                            else
                            {
                                // With no HDD, the state is reset, the owner is told through OnPlaybackErrorEvent,
                                // and the disconnect is flagged as manual so it is not treated as
                                // an unexpected drop.
                                this.m_currentState = State.None;
                                if (this.OnPlaybackErrorEvent != null)
                                {
                                    OnPlaybackErrorEvent.Invoke(sdkIndex, PlaybackError.HDDNotFound);
                                }
                                m_isManualDisconnect = true;
                                this.m_sdkContainer.Disconnect();
                            }
                        }
                    }
                    break;
                case State.StopPlayback:
                    {
                        // Puts the view back to its idle layout after playback has been stopped:
                        // per-camera overlays are cleared, the SDK video is hidden, and the log
                        // and search controls become usable again.
                        MelveTix.AsyncLogWriter.logMessage(this, "Stop playback");
                        this.ResetFishEyeMode();
                        // Both loops cover every playback camera slot, whether or not that camera
                        // was in use.
                        for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                        {
                            this.SetDisplayDPTZIcon(i, false);
                        }
                        for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                        {
                            this.ResetROI(i);
                        }
                        this.m_sdkContainer.EnableQuadDecode(true);
                        this.m_isPlaybackToExactSecond = false;
                        this.m_playbackLogCtrl.Enabled = true;
                        // The SDK video surface is hidden and the log control is shown in its
                        // place.
                        this.m_sdkContainer.SetSDKVisible(false);
                        this.m_playbackLogCtrl.Visible = true;
                        this.m_searchPlaybackTimeManager.EnableControl(true);
                        this.m_searchPlaybackTimeManager.ShowTimeSelectionGUI(false);
                        this.m_playbackViewListTreeView.Enabled = true;
                        this.m_currentState = State.None;
                        this.SetAllCamerasToBeSelected();
                        this.m_currScreenView = ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1;
                        ScreenModeChangeToAutoScreenMode();
                        // For a non-NXR 8708-family site, live video is started and the calling
                        // thread is blocked for
                        // DEFAULT_CLOSE_PTZ_PRESET_CONTROL_TIME_IN_MIN_SECOND milliseconds before
                        // live video is stopped.
                        if (!m_isConnectedNXR &&
                            m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteIDGoingToConnect) ==
                            TxerTypes.GarraRexServer8708FamilyWith8Cams)
                        {
                            m_sdkContainer.StartLiveVideo();
                            Thread.Sleep(DEFAULT_CLOSE_PTZ_PRESET_CONTROL_TIME_IN_MIN_SECOND);
                        }
                        // Live video is stopped on every path, whether or not it was started just
                        // above.
                        m_sdkContainer.StopLiveVideo();
                        m_searchPlaybackTimeManager.ResetAudioSetting();
                        // The keep-alive timer is restarted once the view is back in the idle
                        // state.
                        this.m_keepAliveTimer.Start();
                        this.m_eventManager.ResetAllPlaybackEventStatus();
                        this.m_playbackEventIndicatorExCtrl.ResetEventStatus();
                        if (OnPlaybackEvent != null)
                        {
                            OnPlaybackEvent.Invoke(false);
                        }
                        if (OnAudioEnabledEvent != null)
                        {
                            OnAudioEnabledEvent.Invoke(false);
                        }
                        // A copy of the last camera list is passed, so the control does not share
                        // the stored array.
                        this.m_viewSelectionCtrl.SetCamViewingList(
                            (bool[])this.m_lastSelectedCamList.Clone(), true);

                        // The screen mode is refreshed last, after the view, camera list and state
                        // have all been reset.
                        this.UpdateScreenMode();
                    }
                    break;
                // Playback ended on the device side. The end-of-playback notice (OnShowEndOfPlaybackEvent) appears
                // only when the user did not stop playback. The log is then reloaded from the
                // search start time.
                case State.DoPlayback:
                    {
                        m_playbackLogCtrl.Enabled = true;
                        if (!m_isStoppedPlaybackByUser)
                        {
                            MelveTix.AsyncLogWriter.logMessage(this, "Show end of playback");
                            if (OnShowEndOfPlaybackEvent != null)
                            {
                                OnShowEndOfPlaybackEvent.Invoke(sdkIndex);
                            }
                        }
                        
                        // The idle UI is restored here as in StopPlayback. Fisheye, DPTZ icons,
                        // ROI, live video and the keep-alive timer are not touched on this path.
                        this.m_currentState = State.None;
                        this.m_searchPlaybackTimeManager.EnableControl(true);
                        this.m_searchPlaybackTimeManager.ShowTimeSelectionGUI(false);
                        this.m_eventManager.ResetAllPlaybackEventStatus();
                        this.m_playbackEventIndicatorExCtrl.ResetEventStatus();
                        if (OnPlaybackEvent != null)
                        {
                            OnPlaybackEvent.Invoke(false);
                        }
                        this.m_playbackViewListTreeView.Enabled = true;

                        // The log is reloaded by calling GetRemotePlaybackLog, which, as described
                        // below, only restarts a timer.
                        this.GetRemotePlaybackLog(
                            this.m_connectedUnitID, this.m_searchStartDateTime, this.m_isNeedToShowRecordLogInMiddle);
                        if (OnAudioEnabledEvent != null)
                        {
                            OnAudioEnabledEvent.Invoke(false);
                        }
                    }
                    break;
                case State.DoSearchPlayback:
                    {
                        // The state changes before the checks below, so it is already
                        // SearchingPlayback even when a branch returns early or starts nothing.
                        this.m_currentState = State.SearchingPlayback;
                        if (this.m_isConnectedNXR)
                        {
                            this.UpdateSiteName();
                            // In multi-camera mode, the cameras chosen in the log control become
                            // the playback mask and are remembered as the manual selection.
                            if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                            {
                                List<int> selectedCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                                // The same list object is kept, and
                                // UpdateSelectedCamIfManaulMultiSelectedCamIsSelected uses it on
                                // later connections.
                                m_manualMultiSelectedCamMask = selectedCamList;
                                // Each camera index sets one bit. For example, cameras {0, 2, 5}
                                // give 1 | 4 | 32 = 37. Indexes must be below 32 to get distinct
                                // bits in the uint mask.
                                uint camMask = 0;
                                for (int i = 0; i < selectedCamList.Count; i++)
                                {
                                    camMask |=
                                        (uint)(1 << selectedCamList[i]);
                                }
                                // An empty selection shows an error and returns while the log
                                // control is still enabled.
                                if (camMask == 0)
                                {
                                    MessageBox.Show(
                                        LangTranslator.Translate("You have to select camera(s) before starting playback operation."),
                                        LangTranslator.Translate("Error"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                // The log and time controls are disabled only once playback is
                                // actually about to start.
                                m_playbackLogCtrl.Enabled = false;
                                this.m_searchPlaybackTimeManager.EnableControl(false);
                                this.m_ic.LogUserOperation(UserOperation.PlaybackNXRVideo, m_nxrObj.name, "");
                                this.m_sdkContainer.StartPlayback(
                                    m_searchPlaybackStartDateTime, camMask, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                            }
                            else
                            {
                                // For NXR single-camera playback, the camera index is reduced
                                // modulo the NXR section size, so index k × size + r uses bit r.
                                // The log control stays enabled on this path.
                                this.m_ic.LogUserOperation(UserOperation.PlaybackNXRVideo, m_nxrObj.name, "");
                                this.m_sdkContainer.StartPlayback(
                                    m_searchPlaybackStartDateTime, (uint)(1 << (m_actualCamIndexForSingleCamPlayback % Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR)), SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                            }

                        }
                        else
                        {
                            // The multi-camera path for a non-NXR site is the same as the NXR one,
                            // except that the user operation records the start time and the site
                            // ID.
                            if (m_playbackLogCtrl.GetIsMultiCamModeEnabled())
                            {
                                List<int> selectedCamList = m_playbackLogCtrl.GetSelectedMultiCamList();
                                m_manualMultiSelectedCamMask = selectedCamList;
                                uint camMask = 0;
                                for (int i = 0; i < selectedCamList.Count; i++)
                                {
                                    camMask |= (uint)(1 << selectedCamList[i]);
                                }

                                if (camMask == 0)
                                {
                                    MessageBox.Show(
                                        LangTranslator.Translate("You have to select camera(s) before starting playback operation."),
                                        LangTranslator.Translate("Error"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                m_playbackLogCtrl.Enabled = false;
                                this.m_searchPlaybackTimeManager.EnableControl(false);
                                this.m_ic.LogUserOperation(
                                    UserOperation.PlaybackVideo,
                                    this.m_searchPlaybackStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"),
                                    this.m_siteIDGoingToConnect);
                                this.m_sdkContainer.StartPlayback(
                                    m_searchPlaybackStartDateTime, camMask, SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                            }
                            else
                            {
                                // In 100-frame recording mode, only the chosen single camera is
                                // played, and only if the site rights allow it; otherwise no
                                // playback starts.
                                if (m_is100FrameModeRecording)
                                {
                                    bool[] camRight = m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect);
                                    // camRight is indexed directly by
                                    // m_actualCamIndexForSingleCamPlayback, so that index must lie
                                    // within the rights list.
                                    if (camRight[m_actualCamIndexForSingleCamPlayback])
                                    {
                                        this.m_ic.LogUserOperation(
                                            UserOperation.PlaybackVideo,
                                            this.m_searchPlaybackStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"),
                                            this.m_siteIDGoingToConnect);
                                        this.m_sdkContainer.StartPlayback(
                                            m_searchPlaybackStartDateTime, (uint)(1 << m_actualCamIndexForSingleCamPlayback),
                                            SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                    }
                                }
                                else
                                {
                                    // Otherwise playback covers every camera the site rights
                                    // allow, converted into one mask by
                                    // ConvertCamAccessRightListToMask.
                                    this.m_ic.LogUserOperation(
                                            UserOperation.PlaybackVideo,
                                            this.m_searchPlaybackStartDateTime.ToString("dd/MM/yyyy HH:mm:ss"),
                                            this.m_siteIDGoingToConnect);
                                    this.m_sdkContainer.StartPlayback(
                                        m_searchPlaybackStartDateTime, ConvertCamAccessRightListToMask(
                                        this.m_siteTreeViewManager.GetCameraAccessRight(m_siteIDGoingToConnect)),
                                        SDKContainer.PlaybackModes.PLAYBACK_MODE_NEAREST);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The request is stored in fields rather than run directly. Each call stops and restarts
        /// the timer, so calls within one interval push the deadline back and leave only the latest
        /// arguments in place.
        /// </summary>
        public void GetRemotePlaybackLog(string siteID, DateTime startDateTime, bool showRecordLogInMiddle)
        {
            m_getRemotePlaybackLogSiteID = siteID;
            m_getRemotePlaybackLogStartDateTime = startDateTime;
            m_getRemotePlaybackLogShowRecordLogInMiddle = showRecordLogInMiddle;

            // In the production version the caller's start time is replaced by
            // ProductionReportStartTime, and the middle-of-day view is always off.
            if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER)
            {
                m_getRemotePlaybackLogStartDateTime = this.ProductionReportStartTime;

                m_getRemotePlaybackLogShowRecordLogInMiddle = false;
            }

            // The timer is created and its Elapsed event wired to
            // m_getRemotePlaybackLogTimer_Elapsed only once. Its Interval is not set here, so the
            // System.Timers.Timer default of 100 ms applies unless it is set elsewhere.
            if (m_getRemotePlaybackLogTimer == null)
            {
                m_getRemotePlaybackLogTimer = new System.Timers.Timer();
                m_getRemotePlaybackLogTimer.Elapsed +=
                    new ElapsedEventHandler(m_getRemotePlaybackLogTimer_Elapsed);
            }
            // Stop followed by Start restarts the interval from zero, even if the timer was
            // already running.
            m_getRemotePlaybackLogTimer.Stop();
            m_getRemotePlaybackLogTimer.Start();
        }

        /// <summary>
        /// Has the single-object signature used for callbacks. state must be a boxed bool: any
        /// other type makes the unboxing cast throw.
        /// </summary>
        public void EnablePlaybackViewListTreeViewInMainThread(object state)
        {
            m_playbackViewListTreeView.Enabled = (bool)state;
        }

        #endregion
    }
}
