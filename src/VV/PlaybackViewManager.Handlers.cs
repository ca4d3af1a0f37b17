using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MelveTix;

namespace VV
{
    /// <summary>
    /// The handlers the playback view wires to its SDK container, log control, playback control,
    /// pop-up panel and video panel, and the digital PTZ and ROI helpers they call, which the
    /// other pieces of this class name and no piece holds.
    /// </summary>
    public partial class PlaybackViewManager
    {
        /// <summary>Raised once a recording log has been read in; nothing waits on it yet.</summary>
        private MethodInvoker m_evtRecLogReady;

        #region SDK container events
        /// <summary>
        /// A disconnect asked for to reach another unit goes on to that unit. Any other one returns
        /// the view to its idle state; a drop nobody asked for also starts the auto redial.
        /// </summary>
        private void m_sdkContainer_OnDisconnectedEvent(object sender, int sdkIndex)
        {
            AsyncLogWriter.logMessage(this, "m_sdkContainer_OnDisconnectedEvent,m_currentState=" + m_currentState + ",manual=" + m_isManualDisconnect);
            m_keepAliveTimer.Stop();
            if (m_currentState == State.DisconnectAndWaitForConnect)
            {
                m_isManualDisconnect = false;
                GetRemotePlaybackLog(m_getRemotePlaybackLogSiteID, m_getRemotePlaybackLogStartDateTime, m_getRemotePlaybackLogShowRecordLogInMiddle);
                return;
            }

            m_currentState = State.None;
            m_connectedUnitID = "";
            m_isRecLogReady = false;
            m_sdkContainer.SetSDKVisible(false);
            m_playbackLogCtrl.Visible = true;
            m_playbackLogCtrl.Enabled = true;
            m_searchPlaybackTimeManager.EnableControl(true);
            m_searchPlaybackTimeManager.ShowTimeSelectionGUI(false);
            m_playbackViewListTreeView.Enabled = true;
            if (!m_isManualDisconnect)
            {
                m_playbackInfoCtrl.SetShowAutoRedial(true);
                m_redialTimer.Start();
            }
            m_isManualDisconnect = false;

            if (OnDisconnectedEvent != null)
            {
                OnDisconnectedEvent();
            }
        }

        /// <summary>
        /// Turns the SDK's error code into a playback error for the owner, using the codes the
        /// connection manager reads for live video. The connection is then dropped without a redial.
        /// </summary>
        private void m_sdkContainer_OnErrorEvent(object sender, int sdkIndex, short errorCode, short blackout_period)
        {
            AsyncLogWriter.logMessage(this, "m_sdkContainer_OnErrorEvent,errorCode=" + errorCode);
            PlaybackError playbackError;
            switch (errorCode)
            {
                case -2007:
                    playbackError = PlaybackError.DuplicatedLogin;
                    break;
                case -2008:
                    playbackError = PlaybackError.NoAcessToday;
                    break;
                case -2117:
                    playbackError = PlaybackError.InvalidRegistrationCheck;
                    break;
                case -2119:
                    playbackError = PlaybackError.IncorrectSecurityMode;
                    break;
                case -2001:
                case 4:
                    playbackError = PlaybackError.IncorrectUsernameOrPassword;
                    break;
                case -2126:
                    playbackError = PlaybackError.SerialNoNotMatch;
                    break;
                default:
                    playbackError = m_isConnectedNXR ? PlaybackError.CannotConnectInNXR : PlaybackError.CannotConnect;
                    break;
            }

            m_isManualDisconnect = true;
            if (OnPlaybackErrorEvent != null)
            {
                OnPlaybackErrorEvent(sdkIndex, playbackError);
            }
            m_sdkContainer.Disconnect();
        }

        /// <summary>
        /// The recorder has started sending playback video: the video replaces the log, and the
        /// log's keep-alive waits until the playback stops.
        /// </summary>
        private void m_sdkContainer_OnPlaybackEvent(object sender, int sdkIndex)
        {
            m_keepAliveTimer.Stop();
            m_isStoppedPlaybackByUser = false;
            m_currentState = State.DoPlayback;
            m_playbackCtrl.SetPlaybackCtrlStateWithoutTrigger(PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Playbacking);
            m_sdkContainer.SetSDKVisible(true);
            m_playbackLogCtrl.Visible = false;
            if (OnPlaybackEvent != null)
            {
                OnPlaybackEvent(true);
            }
        }

        private void m_sdkContainer_OnMouseRightClickEvent(object sender, short x, short y, int sdkIndex, short camIndex)
        {
            if (OnMouseRightClickEvent != null)
            {
                OnMouseRightClickEvent(x, y);
            }
        }

        /// <summary>
        /// Selects the camera under the cursor. On a recorder driven through the display panels
        /// (TVT), a press on a camera without digital PTZ starts drawing a region of interest,
        /// which the mouse-move and left-up handlers carry on.
        /// </summary>
        private void m_sdkContainer_OnMouseLeftClickEvent(object sender, short x, short y, int sdkIndex, short camIndex)
        {
            int idx = GetScreenCamIndexFromMousePosition(x, y);
            int camIdx = m_lastCamList[idx] - 1;
            if (camIdx >= 0)
            {
                m_currentSelectedCam = camIdx;
                if (GetIsConnectedTvt() && !m_isDPtzEnabled[camIdx] && !m_isZoomInRect[camIdx])
                {
                    int freeIdx = Array.IndexOf(m_zoomRectRatioUsed[camIdx], false);
                    if (freeIdx >= 0)
                    {
                        Point winPos = GetWindowsLocation(idx);
                        m_isRoiMouseDowned = true;
                        m_btnROILocal[camIdx].Visible = false;
                        m_roiMousedDownedRectIdx = freeIdx;
                        m_drawingZoomRect.Left = x - winPos.X;
                        m_drawingZoomRect.Top = y - winPos.Y;
                        m_drawingZoomRect.Right = m_drawingZoomRect.Left;
                        m_drawingZoomRect.Bottom = m_drawingZoomRect.Top;
                    }
                }
            }

            if (OnMouseLeftClickEvent != null)
            {
                OnMouseLeftClickEvent();
            }
        }

        /// <summary>A double click on a camera toggles between it alone and the saved layout.</summary>
        private void m_sdkContainer_OnMouseLeftDoubleClickEvent(object sender, short x, short y, int sdkIndex, short camIndex)
        {
            int camIdx = m_lastCamList[GetScreenCamIndexFromMousePosition(x, y)] - 1;
            if (camIdx >= 0)
            {
                m_sdkContainer_OnTvtMouseDoubleClickedEvent(sender, camIdx);
            }
        }

        /// <summary>While a region of interest is being drawn, its far corner follows the cursor.</summary>
        private void m_sdkContainer_OnMouseMoveEvent(object sender, short x, short y, int sdkIndex)
        {
            if (!m_isRoiMouseDowned)
            {
                return;
            }
            int idx = GetScreenCamIndexFromMousePosition(x, y);
            int camIdx = m_lastCamList[idx] - 1;
            if (camIdx < 0)
            {
                return;
            }
            Point winPos = GetWindowsLocation(idx);
            m_drawingZoomRect.Right = x - winPos.X;
            m_drawingZoomRect.Bottom = y - winPos.Y;
            OverlayROI(camIdx);
        }

        /// <summary>
        /// Progress of a footage extraction on the recorder, shown in the extraction form. The
        /// SDK's progress type is the extraction stage, numbered as FootageExtractionState. The
        /// form shows the extraction running until the recorder reports it finished; then the form
        /// winds the schedule up (the next one of a batch, or the offer to open the folder).
        /// </summary>
        private void m_sdkContainer_OnFootageProgressInfoEvent(object sender, int progress_type, int progress_percentage, string downloading_file_name, int downloading_file_percentage)
        {
            FootageExtractionCtrl.FootageExtractionManager.FootageExtractionState state = (FootageExtractionCtrl.FootageExtractionManager.FootageExtractionState)progress_type;
            m_remoteFootageExtractionWithResumeForm.SetCurrentExtractionProgress(downloading_file_percentage, progress_percentage, downloading_file_name, state);
            m_remoteFootageExtractionWithResumeForm.SetFootageExtractionFormStatus(
                state == FootageExtractionCtrl.FootageExtractionManager.FootageExtractionState.Finished ? FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.Finished :
                state == FootageExtractionCtrl.FootageExtractionManager.FootageExtractionState.Converting ? FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.WaitingForConvertion :
                FootageExtractionCtrl.FootageExtractionCtrl.FootageExtractionFormStatus.Extracting);
        }

        /// <summary>
        /// The recorder reports the footage it found for the selected extraction; the user
        /// confirms it (accept 1) or not (accept 0), and a confirmed range is kept in the schedule.
        /// An extraction with password protection then asks for the footage's password, which the
        /// recorder is given (skipping keeps the one it has; cancelling declines the extraction).
        /// </summary>
        private void m_sdkContainer_OnFootageExtractionConfirmEvent(object sender, ref short accept, string startDateTime, string endDateTime, UInt32 size)
        {
            FootageExtractionCtrl.FootageExtractionManager.FootageExtractionInfo info = m_remoteFootageExtractionWithResumeForm.GetSelectedFootageExtractionInfo();
            DateTime.TryParseExact(startDateTime, Global.SDK_DATE_TIME_FORMAT_FOR_EXTRACTION, CultureInfo.InvariantCulture, DateTimeStyles.None, out info.ExtractionStartDateTime);
            DateTime.TryParseExact(endDateTime, Global.SDK_DATE_TIME_FORMAT_FOR_EXTRACTION, CultureInfo.InvariantCulture, DateTimeStyles.None, out info.ExtractionEndDateTime);
            info.ExtractionSizeInMB = size;
            accept = 0;
            if (m_remoteFootageExtractionWithResumeForm.ShowGuiFootageExtractionConfirm(info) != DialogResult.OK)
            {
                return;
            }
            bool isPasswordProtected = m_remoteFootageExtractionWithResumeForm.GetIsPasswordProtectionEnable();
            string password = string.Empty;
            if (isPasswordProtected && m_remoteFootageExtractionWithResumeForm.ShowPasswordForm(ref password) == DialogResult.Cancel)
            {
                return;
            }
            m_remoteFootageExtractionForm_OnSetFootageExtractionPasswordEnableEvent(this, isPasswordProtected);
            if (password != string.Empty)
            {
                m_sdkContainer.SetFootageExtractionPassword(password);
            }
            m_remoteFootageExtractionWithResumeForm.UpdateSelectedFootageExtractionInfoAfterConfirm(info);
            accept = 1;
        }
        #endregion

        #region Log control, playback control and panel events
        private void m_playbackLogCtrl_OnMouseRightClickEvent(int x, int y)
        {
            if (OnMouseRightClickEvent != null)
            {
                OnMouseRightClickEvent((short)x, (short)y);
            }
        }

        private void m_playbackLogCtrl_OnGoToLogPreviousEvent()
        {
            GetRemotePlaybackLog(m_connectedUnitID, GetLogPageStartDateTime(-1), false);
        }

        private void m_playbackLogCtrl_OnGoToLogNextEvent()
        {
            GetRemotePlaybackLog(m_connectedUnitID, GetLogPageStartDateTime(1), false);
        }

        /// <summary>
        /// Start of the log page pages away from the one shown: a page holds
        /// MAX_NUM_OF_RECORDING_LOG steps of the current display mode.
        /// </summary>
        private DateTime GetLogPageStartDateTime(int pages)
        {
            DateTime start = m_recordingLog[0].startDateTime;
            int steps = pages * Global.MAX_NUM_OF_RECORDING_LOG;
            switch (m_logDisplayMode)
            {
                case LogDisplayMode.MIN:
                    return start.AddMinutes(steps);
                case LogDisplayMode.TEN_MINS:
                    return start.AddMinutes(10 * steps);
                case LogDisplayMode.TWO_HOURS:
                    return start.AddHours(2 * steps);
                case LogDisplayMode.DAY:
                    return start.AddDays(steps);
                case LogDisplayMode.MONTH:
                    return start.AddMonths(steps);
                default:
                    return start.AddHours(steps);
            }
        }

        /// <summary>
        /// The playback control's buttons: play starts playback when none is running, and the
        /// other states are sent to the recorder.
        /// </summary>
        private void m_playbackCtrl_OnStateChangedEvent(object sender)
        {
            PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState state = m_playbackCtrl.GetPlaybackCtrlState();
            switch (state)
            {
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Stopped:
                    if (m_currentState == State.DoPlayback)
                    {
                        StopPlayback();
                    }
                    break;
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Playbacking:
                    if (m_currentState == State.DoPlayback)
                    {
                        m_sdkContainer.PlayPlayback();
                    }
                    else
                    {
                        StartPlayback();
                    }
                    break;
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.FastForwarding1:
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.FastForwarding2:
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.FastForwarding3:
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.FastForwarding4:
                    m_sdkContainer.ForwardPlayback(state - PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.FastForwarding1 + 1);
                    break;
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Backwarding:
                    m_sdkContainer.BackwardPlayback();
                    break;
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.StepForwarding:
                    m_sdkContainer.StepPlayback();
                    break;
                case PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Paused:
                    m_sdkContainer.PausePlayback();
                    break;
            }
        }

        /// <summary>The pop-up window closed: the video panel goes back to its owner.</summary>
        private void m_popUpPanelEx_OnPopUpFormExCloseEvent()
        {
            m_popUpPanelEx.RemoveControl();
            if (OnPopUpFormExCloseEvent != null)
            {
                OnPopUpFormExCloseEvent(m_videoDisplayPanel);
            }
        }

        /// <summary>
        /// The video area was resized: the SDK windows of a connected unit are laid out again over
        /// it (before a connection the cameras to show are not known yet).
        /// </summary>
        private void m_playbackSdkPanel_SizeChanged(object sender, EventArgs e)
        {
            m_videoWidth = m_playbackSdkPanel.Width;
            m_videoHeight = m_playbackSdkPanel.Height;
            if (GetIsAnySiteConnected())
            {
                CreateWindowsToGUI();
            }
        }
        #endregion

        #region Screen, digital PTZ, fish-eye and ROI helpers
        /// <summary>Applies the view and camera selection the view selection control holds.</summary>
        private void UpdateScreenMode()
        {
            m_currScreenView = m_viewSelectionCtrl.GetView();
            m_camIsSelected = m_viewSelectionCtrl.GetCamSelectedList();
            m_sdkContainer.SetScreenModeWindowsHide("ALL");
            CreateWindowsToGUI();
            SetWindowsActiveState();
        }

        private bool GetIsEnabledDigitalPTZ(int idx)
        {
            return m_isDPtzEnabled[idx];
        }

        /// <summary>The zoom level, 0 until the digital PTZ controls exist.</summary>
        private int GetDPTZLevel(int idx)
        {
            if (m_trackBarDPtz == null || m_trackBarDPtz[idx] == null)
            {
                return 0;
            }
            return m_trackBarDPtz[idx].Value;
        }

        /// <summary>Gives the video area the focus, so the mouse wheel reaches it.</summary>
        private void SetDZoomFocus()
        {
            m_playbackSdkPanel.Focus();
        }

        /// <summary>Every camera shown as a fish-eye view goes back to the plain view.</summary>
        private void ResetFishEyeMode()
        {
            for (int i = 0; i < m_fishEyeMode.Length; i++)
            {
                if (m_fishEyeMode[i] != SDKContainer.FishEyeMode.No)
                {
                    UpdateFishEyeModeAfterSelect(i, SDKContainer.FishEyeMode.No);
                }
            }
        }

        /// <summary>Clears a camera's regions of interest and rectangle zoom, and redraws its layer.</summary>
        private void ResetROI(int camIdx)
        {
            lock (m_lockUDPOjbect)
            {
                m_btnROILocal[camIdx].Visible = false;
                ResetDrawingRoiRect();
                m_isZoomInRect[camIdx] = false;
                m_isRoiMouseDowned = false;
                m_roiMousedDownedRectIdx = 0;
                ClearZoomRectRatioUsed(camIdx);
            }
            OverlayROI(camIdx);
        }

        private void ResetDrawingRoiRect()
        {
            m_drawingZoomRect.Left = 0;
            m_drawingZoomRect.Right = 0;
            m_drawingZoomRect.Top = 0;
            m_drawingZoomRect.Bottom = 0;
        }

        /// <summary>
        /// Where the video of a camera lies in its window, keeping the stream's aspect ratio
        /// (4:3 when the stream size is not known yet): the offset from the window's top left
        /// and the size.
        /// </summary>
        private void GetVideoSize(int camIdx, ref int videoXToScreen, ref int videoYToScreen, ref int videoW, ref int videoH)
        {
            short streamWidth = 0, streamHeight = 0;
            m_sdkContainer.GetStreamingResolution(camIdx, ref streamWidth, ref streamHeight);
            float ratio = (streamWidth > 0 && streamHeight > 0) ? (float)streamWidth / streamHeight : 4f / 3f;
            Size windowSize = GetWindowsSize();

            videoXToScreen = 0;
            videoYToScreen = 0;
            videoW = (int)(windowSize.Height * ratio);
            if (videoW <= windowSize.Width)
            {
                videoH = windowSize.Height;
                videoXToScreen = (windowSize.Width - videoW) / 2;
            }
            else
            {
                videoW = windowSize.Width;
                videoH = (int)(windowSize.Width / ratio);
                videoYToScreen = (windowSize.Height - videoH) / 2;
            }
        }

        /// <summary>
        /// Rebuilds a camera's ROI layer: each stored region and the one being drawn, as borders
        /// over the video, then shows the overlay.
        /// </summary>
        private void OverlayROI(int camIdx)
        {
            lock (m_lockUDPOjbect)
            {
                short overlayW = 0, overlayH = 0;
                m_sdkContainer.GetStreamingResolution(camIdx, ref overlayW, ref overlayH);
                if (overlayW <= 0 || overlayH <= 0)
                {
                    overlayW = 640;
                    overlayH = 480;
                }
                Bitmap bitmap = new Bitmap(overlayW, overlayH);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (Pen pen = new Pen(Color.Yellow, 3.0f))
                {
                    for (int i = 0; i < m_zoomRectRatioList[camIdx].Length; i++)
                    {
                        if (m_zoomRectRatioUsed[camIdx][i])
                        {
                            FramePanelCtrl.RectangleZoomRatioF r = m_zoomRectRatioList[camIdx][i];
                            graphics.DrawRectangle(pen, (int)(overlayW * r.LeftRatio), (int)(overlayH * r.TopRatio),
                                (int)(overlayW * (r.RightRatio - r.LeftRatio)), (int)(overlayH * (r.BottomRatio - r.TopRatio)));
                        }
                    }

                    if (m_drawingZoomRect.Left != 0 || m_drawingZoomRect.Right != 0 || m_drawingZoomRect.Top != 0 || m_drawingZoomRect.Bottom != 0)
                    {
                        FramePanelCtrl.RectangleZoomRatioF r = GetRectFromDrawingZoomRect(camIdx);
                        graphics.DrawRectangle(pen, (int)(overlayW * r.LeftRatio), (int)(overlayH * r.TopRatio),
                            (int)(overlayW * (r.RightRatio - r.LeftRatio)), (int)(overlayH * (r.BottomRatio - r.TopRatio)));
                    }
                }

                m_frameOverlayManager[camIdx].AddBitmapToOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.ROI, bitmap);
                DisplayOverLay(camIdx);
            }
        }

        /// <summary>The camera access rights as a camera bit mask: camera n is bit n-1.</summary>
        private static uint ConvertCamAccessRightListToMask(bool[] camAccessRight)
        {
            uint mask = 0;
            for (int i = 0; i < camAccessRight.Length && i < 32; i++)
            {
                if (camAccessRight[i])
                {
                    mask |= (uint)1 << i;
                }
            }
            return mask;
        }
        #endregion

        #region Time search bar requests
        private void m_searchPlaybackTimeManager_OnRequestPlaybackEvent(object sender, string siteID, DateTime startDateTime)
        {
            m_playbackLogCtrl_OnPlaybackSelectedDateTimeEvent(startDateTime);
        }

        private void m_searchPlaybackTimeManager_OnRequestBackupEvent(object sender, string siteID, DateTime startDateTime)
        {
            m_playbackLogCtrl_OnBackupSelectedDateTimeEvent(startDateTime);
        }
        #endregion
    }
}
