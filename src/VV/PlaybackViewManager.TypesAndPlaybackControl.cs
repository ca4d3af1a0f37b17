/*
 * Playback view manager members for a video viewer: event delegate types, layout and resolution
 * codes, error and state enums, and the controls that drive playback. Most public methods forward
 * settings or commands to the shared m_sdkContainer, keeping a local copy where one must be
 * re-applied later, as with the OSD settings. A 1-second timer keeps the time chart in step with
 * the current frame. Moving the chart pauses that timer and starts a search at the chosen time. An
 * optional 2-second timer logs people-counting statistics for the frame being viewed when exactly
 * one camera is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

using static VV.WinKeyboardInput;
using MelveTix;
using VV.Face;
using VV.ImageProcessing;
using VV.VideoAnalytics;
using CommonClass;
using ProjectGlobal;
using PlaybackCtrl2;
using GarraRex.Objects;
using SiteCheckReportCtrl;
using FenriNia;
using com.garrarex.AnalyticMod;

namespace VV
{
    public partial class PlaybackViewManager
    {
        /// <summary>
        /// Signatures for the events this manager raises or relays; most carry an sdkIndex so
        /// listeners can tell which playback container a notification came from.
        /// </summary>
        public delegate void PlaybackEvent(bool isPlayback);
        public delegate void ShowEndOfPlaybackEvent(int sdkIndex);
        public delegate void StopPlaybackEvent(object sender, int sdkIndex);
        public delegate void PlaybackErrorEvent(int sdkIndex, PlaybackError playbackError);
        public delegate void DisconnectedEvent();
        public delegate void BackupSelectedDateTimeEvent(DateTime playbackStartDateTime);
        public delegate void BackupTVTEvent(string siteID);
        public delegate void BookmarkClickedEvent(string bookmarkListString, bool isNeedToPlayback);
        public delegate void SwitchToPlaybackViewRequiredEvent();
        public delegate void MouseLeftClickEvent();
        public delegate void MouseRightClickEvent(short x, short y);
        public delegate void FullScreenStatusChangedEvent(object sender, bool isFullScreen, Screen screen);
        public delegate void AddBookMarkEvent(object sender, string siteID, string name,  DateTime startDateTime,bool isConnectedNXR, int camIndex);
        public delegate void PlaybackThumbnailReceivedEvent(object sender, ushort camIdx, Image image, short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, uint faceId, NetFrameFooterInfo footerInfo);
        public delegate void HideShowSiteSelectionEvent(bool isHide);
        public delegate void SaveProductionReportEvent(string serialNo, string testerName, string remark, bool isPass);
        public delegate void AudioEnabledEvent(bool isEnabled);
        public delegate void CaptureClickedEvent(object sender, int idx);
        public delegate void ComPortRunTimeDataRecievedEvent(object sender, int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data);
        public delegate void PopUpFormExCloseEvent(Panel panel);
        /// <summary>
        /// Private callback signatures for asynchronous NXR lookups, each receiving the id array or
        /// recording-info list produced by the lookup.
        /// </summary>
        private delegate void GetNXRIDbySiteIDReceivedDel(object sender, int[] NXR_IDs);
        private delegate void GetNXRIDbySiteSerialNoReceivedDel(object sender, int[] NXR_IDs);
        private delegate void GetNXRSiteRecordingInfoReceivedDel(object sender, List<NXRSiteRecordingInfo> siteRecordingInfo);
        /// <summary>
        /// Static and not const, so it can be reassigned at run time.
        /// </summary>
        private static int KEEP_ALIVE_TIMER_TIME = 30000;

        /// <summary>
        /// Screen-layout codes, stored as short values and passed around as plain numbers rather
        /// than an enum.
        /// </summary>
        public static short SM_1x1 = 0;
        public static short SM_2x2 = 1;
        public static short SM_3x3 = 2;
        public static short SM_4x4 = 3;
        public static short SM_Auto = 4;

        public static short SM_2x3 = 5;
        public static short SM_3x4 = 6;
        
        public static short SM_5x5 = 4;
        public static short SM_6x6 = 5;

        /// <summary>
        /// Resolution codes: 0 to 3 for the fixed sizes, and 100 for a user-defined size so it
        /// stays clear of that sequence.
        /// </summary>
        public static short R_640x480 = 0;
        public static short R_320x240 = 1;
        public static short R_210x160 = 2;
        public static short R_160x120 = 3;
        public static short R_User_Define = 100;

        public static short WS_Inactive = 0; //Window State: Not visible
        public static short WS_Freeze = 1;   //Window State: Visible but no incoming video
        public static short WS_Active = 2;   //Window State: Visible and incoming video 

        /// <summary>
        /// Reasons a playback attempt can fail, delivered to listeners through PlaybackErrorEvent
        /// together with the sdkIndex.
        /// </summary>
        public enum PlaybackError
        {
            NoUserRight,
            PlaybackNotFound,
            HDDNotFound,
            HDDNotFormat,
            HDDBusy,
            AnotherUserIsPlayingBack,
            CannotConnect,
            CannotConnectInNXR,
            IncorrectSecurityMode,
            InvalidRegistrationCheck,
            IncorrectUsernameOrPassword,
            SerialNoNotMatch,
            DuplicatedLogin,
            NoAcessToday,
        } 

        /// <summary>
        /// Steps of the connect and playback sequence tracked in m_currentState; StopPlayback sets
        /// StopPlayback, and ClickBackup checks for DoPlayback to decide whether playback must be
        /// stopped first.
        /// </summary>
        private enum State
        {
            None,
            DisconnectAndWaitForConnect,
            Connect,
            GetCamName,
            GetIs100FrameMode,
            RecLogRange,
            RecLogFile,
            StopPlayback,
            DoPlayback,
            GetNXRSetting,
            DoSearchPlayback,
            SearchingPlayback
        }

        /// <summary>
        /// Time spans the recording log can be shown at, from single minutes up to a whole month.
        /// </summary>
        public enum LogDisplayMode
        {
            MIN,
            TEN_MINS,
            HOUR,
            TWO_HOURS,
            DAY,
            MONTH
        }

        /// <summary>
        /// Built once when the type is initialised: the common documents folder, then a sureSIGHTVV
        /// subfolder, then the file name, joined with the platform's directory separator.
        /// </summary>
        private static string m_recordingLogFilePath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "cmsRecordingLog.dat";

        /// <summary>
        /// m_POSOSDSetting holds the OSD settings by index: 0 colour, 1 font size, 2 transparency,
        /// 3 text region, 4 message timeout, 5 background transparency. Each setter stores its
        /// value and also pushes it to the container, so UpdateDisplayOSDOnTheVideo can replay the
        /// full set later.
        /// </summary>
        public void SetOSDFontSize(int id)
        {
            m_POSOSDSetting[1] = id;
            m_sdkContainer.SetOSDFontSize(id);
        }

        public void SetOSDTextRegion(int region)
        {
            m_POSOSDSetting[3] = region;
            m_sdkContainer.SetOSDTextRegion(region);
        }

        public void SetOSDMessageTimeOut(int timeOut)
        {
            m_POSOSDSetting[4] = timeOut;
            m_sdkContainer.SetOSDMessageTimeOut(timeOut);
        }

        /// <summary>
        /// Re-applies every stored OSD setting plus the m_showPOSOSD flag to the container, reading
        /// the m_POSOSDSetting slots in the index layout listed above SetOSDFontSize.
        /// </summary>
        private void UpdateDisplayOSDOnTheVideo()
        {
            m_sdkContainer.SetOSDTransparancyValue(m_POSOSDSetting[2]); 
            m_sdkContainer.SetOSDColor(m_POSOSDSetting[0]);
            m_sdkContainer.SetOSDEnable(m_showPOSOSD);
            m_sdkContainer.SetOSDFontSize(m_POSOSDSetting[1]);
            m_sdkContainer.SetOSDTextRegion(m_POSOSDSetting[3]);
            m_sdkContainer.SetOSDMessageTimeOut(m_POSOSDSetting[4]);
            m_sdkContainer.SetOSDBgTransparancyValue(m_POSOSDSetting[5]);
        }

        public string GetComPortRunTimeDataHistory(int sdkIdx)
        {
            return m_sdkContainer.GetComPortRunTimeDataHistory();
        }

        /// <summary>
        /// Relays the container's COM-port data event to this manager's listeners, with this
        /// manager as sender; the null check means nothing is raised when nobody has subscribed.
        /// </summary>
        private void m_sdkContainer_OnComPortRunTimeDataRecievedEvent(int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data)
        {
            if (OnComPortRunTimeDataRecievedEvent != null)
            {
                OnComPortRunTimeDataRecievedEvent(this, sdkIndex, dataType, camNum, camName, isLiveData, startDateTime, data);
            }
        }

        public void ClearComPortRunTimeDataHistory(int sdkIdx)
        {
            m_sdkContainer.ClearComPortRunTimeDataHistory();
        }

        public void CutComPortRunTimeDataHistory(int sdkIdx, string cutData)
        {
            m_sdkContainer.CutComPortRunTimeDataHistory(cutData);
        }

        public void SetComPortRunTimeEnabled(int sdkIdx, bool enabled)
        {
            m_sdkContainer.SetComPortRunTimeEnabled(enabled);
        }

        /// <summary>
        /// Creates the selection array on first use. The copy runs to the length of
        /// m_camIsSelected, so selectedCamList must have at least that many entries, or indexing
        /// throws.
        /// </summary>
        public void SetPosSelectedCamList(bool[] selectedCamList)
        {
            if (this.m_posCamIsSelected == null)
                this.m_posCamIsSelected = new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];

            for (int i = 0; i < m_camIsSelected.Length; i++)
                this.m_posCamIsSelected[i] = selectedCamList[i];
        }

        /// <summary>
        /// Passes the backup start time chosen in the log control on to this manager's subscribers,
        /// if there are any.
        /// </summary>
        private void m_playbackLogCtrl_OnBackupSelectedDateTimeEvent(DateTime playbackStartDateTime)
        {
            if (OnBackupSelectedDateTimeEvent != null)
                OnBackupSelectedDateTimeEvent(playbackStartDateTime);
        }

        public void SetTopMost(bool topMost)
        {
            m_popUpPanelEx.SetTopMost(topMost);
        }

        public bool GetTopMost()
        {
            return m_popUpPanelEx.GetTopMost();
        }

        public void SetEnableDigitalPTZ(bool enable)
        {
            this.m_enableDigitalPTZ = enable;
        }

        /// <summary>
        /// Re-lays out the GUI right away so that showing or hiding capture takes effect without
        /// waiting for another resize.
        /// </summary>
        public void SetEnableCapture(bool enable)
        {
            m_enableCapture = enable;
            UpdateGUIPosition();
        }

        /// <summary>
        /// Does nothing until a container exists. Otherwise it restores digital zoom on every
        /// camera slot of the playback section, then sets the digital PTZ icon for the container's
        /// current camera from m_enableDigitalPTZ.
        /// </summary>
        public void UpdateShowingDigitalPTZIcon()
        {
            if (m_sdkContainer != null)
            {
                for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
                {
                    DigitalZoomRestore(i);
                }

                SetDisplayDigitalPTZIcon(Convert.ToInt16(m_sdkContainer.CamIndex), m_enableDigitalPTZ, false);
            }
        }

        public void UpdateShowingCapture()
        {
            SetDisplayCaptureIcon(false);
        }

        #region Playback Control

        /// <summary>
        /// The interval is set back to 1 second on every tick. The time-change handler below sets 2
        /// seconds, so the first tick after a restart comes 2 seconds later and then the normal
        /// rate resumes.
        /// </summary>
        private void m_playbackTimeChartTimer_Tick(object sender, EventArgs e)
        {
            m_playbackTimeChartTimer.Interval = 1000;
            if (m_playbackTimeChartCtrl != null && m_sdkContainer != null)
            {
                m_playbackTimeChartCtrl.Enabled = true;
                DateTime currentPlaybackDateTime = m_sdkContainer.GetCurrentFrameDateTime();
                // Stored even when it is DateTime.MinValue, which the container returns when there
                // is no current frame; the chart is only moved for a real time.
                m_lastPlaybackDateTime = currentPlaybackDateTime;
                if (currentPlaybackDateTime != DateTime.MinValue)
                {
                    // Truncates to the minute for the comparison; for example, a frame at 10:15:42
                    // gives 10:15:00. The full time, seconds included, is what gets assigned when
                    // the chart differs.
                    DateTime displayCurrentPlaybackDatetime = new DateTime(currentPlaybackDateTime.Year, currentPlaybackDateTime.Month, currentPlaybackDateTime.Day, currentPlaybackDateTime.Hour, currentPlaybackDateTime.Minute, 0);
                    if (m_playbackTimeChartCtrl.currentDateTime.CompareTo(displayCurrentPlaybackDatetime) != 0)
                        m_playbackTimeChartCtrl.currentDateTime = currentPlaybackDateTime;
                }
            }
        }
        
        /// <summary>
        /// Runs when the user picks a time on the chart. The timer is stopped and the chart
        /// disabled so the periodic update cannot move the chart back while SearchPlayback seeks.
        /// The tick handler re-enables the chart once the timer runs again.
        /// </summary>
        private void m_playbackTimeChartCtrl_OnTimeChangeEvent(DateTime datetime)
        {
            m_playbackTimeChartTimer.Interval = 2000;
            m_playbackTimeChartTimer.Stop();
            m_playbackTimeChartCtrl.Enabled = false;
            SearchPlayback(datetime);
        }

        /// <summary>
        /// Toggles pinning of the chart; the auto-hide timer runs only while the chart is not
        /// pinned.
        /// </summary>
        private void m_playbackTimeChartCtrl_OnDockClick(object sender, EventArgs e)
        {
            m_isPlaybackTimeChartAlwaysShow = !m_isPlaybackTimeChartAlwaysShow;
            m_playbackTimeChartHideTimer.Enabled = !m_isPlaybackTimeChartAlwaysShow;
        }

        /// <summary>
        /// One-shot: collapses row 1 of the video layout, which holds the time chart, to zero
        /// height, then disables itself.
        /// </summary>
        private void m_playbackTimeChartHideTimer_Tick(object sender, EventArgs e)
        {
            m_playbackVideoDisplayTableLayoutPanel.RowStyles[1] = new RowStyle(SizeType.Absolute, 0f);
            m_playbackTimeChartHideTimer.Enabled = false;
        }

        private void AlwaysShowTimeChart(bool isAlwaysShow)
        {
        }

        /// <summary>
        /// Stops the pending auto-hide while the pointer moves over the chart.
        /// </summary>
        private void m_playbackTimeChartCtrl_OnMouseMove(object sender, MouseEventArgs e)
        {
            m_playbackTimeChartHideTimer.Enabled = false;
        }
        #endregion

        public void ReloadLogIfConnected()
        {
        }

        /// <summary>
        /// True only while the container reports the Playback state; connecting, searching and
        /// other states all count as not playing.
        /// </summary>
        public bool GetIsPlayingBack()
        {
            if (m_sdkContainer.GetState() == SDKContainer.SDKState.Playback)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The user-stop flag and the StopPlayback state are set before the container is told to
        /// stop, so code that reacts to the stop can tell it was requested by the user.
        /// </summary>
        public void StopPlayback() 
        { 
            m_isStoppedPlaybackByUser = true; 
            m_currentState = State.StopPlayback;
            m_sdkContainer.StopPlayback(); 
        }

        public void SetFootagePasswordOn(bool isOn)
        {
        }

        /// <summary>
        /// Any exception from the container is logged and null is returned. The ref outputs then
        /// keep whatever values they held when the exception was thrown.
        /// </summary>
        public object GetVariantImage(Int16 camIndex, ref Int16 returnCode, ref Int16 width, ref Int16 height, ref Int32 imgSize, ref string imgDateTimeString, ref Int16 overlayWidth, ref Int16 overlayHeight, ref object overlay, bool needOverlay)
        {
            try
            {
                return m_sdkContainer.GetVariantImage(camIndex, ref returnCode, ref width, ref height, ref imgSize, ref imgDateTimeString, ref overlayWidth, ref overlayHeight, ref overlay, needOverlay);
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
            }

            return null; 
        }
        
        #region Playback Log Search Related Function
        /// <summary>
        /// True if the device reports any one of the five POS capabilities: the 16, 12, 8 or 4
        /// channel variants, or POS data search.
        /// </summary>
        public bool GetIsSupportPOSData()
        {
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData16))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData12))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData8))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPOSData4))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportPosDataSearch)))
                return true;
            return false;
        }

        /// <summary>
        /// True if any of the four access-control data channel-count features is supported.
        /// </summary>
        public bool GetIsSupportPOSAccessCtrlData()
        {
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData16))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData12))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData8))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportAccessCtrlData4)))
                return true;
            return false;
        }

        /// <summary>
        /// True if any of the five video-comment data features is supported, including the Max
        /// variant.
        /// </summary>
        public bool GetIsSupportVideoCommentData()
        {
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentDataMax))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData16))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData12))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData8))
                    || m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.InterfaceAndPeripheraFeature.SupportVideoCommentData4)))
                return true;
            return false;
        }

        public bool GetIsSupportPlaybackThumbnail()
        {
            if (m_sdkContainer.GetIsSupportFeature(FeatureList.GetFeatureCode(FeatureList.RecordingFeature.SupportPlaybackThumbnail)))
                return true;
            return false;
        }

        public void ReloadPresetVideoCommentGui()
        {
            if (m_playbackLogCtrl != null)
            {
                m_playbackLogCtrl.ReloadPresetVideoCommentGui();
            }
        }
        #endregion
        
        #region Implement Playback_Ctrl control interface
        /// <summary>
        /// These handlers drive playback indirectly, by setting the state of the playback control;
        /// stop is the exception and goes straight to StopPlayback.
        /// </summary>
        public void ClickBackward()
        {
            this.m_playbackCtrl.SetPlaybackCtrlState(PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Backwarding);//Backward
        }

        public void ClickPause()
        {
            this.m_playbackCtrl.SetPlaybackCtrlState(PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.Paused);//Pause
        }

        public void ClickForward()
        {
            this.m_playbackCtrl.SetPlaybackCtrlState(PlaybackCtrl2.PlaybackCtrl2.PlaybackCtrlState.FastForwarding1);//Forward
        }

        public void ClickStop()
        {
            StopPlayback();
        }

        /// <summary>
        /// During playback, the current frame time is saved as the search start before stopping, so
        /// the backup begins where the user was watching. In any other state the backup uses the
        /// existing m_searchStartDateTime.
        /// </summary>
        public void ClickBackup()
        {
            if (m_currentState == State.DoPlayback)
            {
                this.m_searchStartDateTime = this.m_sdkContainer.GetCurrentFrameDateTime();
                StopPlayback();

                BackupVideo();
            }
            else
            {
                BackupVideo();
            }
        }
        #endregion

        public void UpdateSiteVideoRatio(DisplayVideoRatio displayVideoRatio)
        {
            m_sdkContainer.SetDisplayVideoRatio(displayVideoRatio);
        }

        public void SetDisplayText(bool enabled, SDKContainer.VideoDisplayTextColor color)
        {
            m_enableShowTextOnScreen = enabled;
            m_currentVideoDisplayTextColor = color;
            m_sdkContainer.SetDisplayText(enabled, color);
        }

        /// <summary>
        /// False when connected through an NXR or when no site is set. Otherwise the transmitter
        /// type is looked up by site id, and any exception during that lookup also gives false.
        /// </summary>
        public bool GetIsConnectedTvt()
        {
            try
            {
                if (m_isConnectedNXR || m_siteObj == null)
                    return false;
                return (m_siteTreeViewManager.GetTxerTypeBySiteID(m_siteObj.SiteID) == TxerTypes.Tvt) ? true : false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks the TVT extraction form or the resumable remote extraction form, depending on the
        /// connection type; the form must exist and be visible.
        /// </summary>
        public bool GetIsFootageExtractionFormShowing()
        {
            if (GetIsConnectedTvt())
            {
                return (m_footageExtracionForTvtForm != null && m_footageExtracionForTvtForm.Visible);
            }
            else
            {
                return (m_remoteFootageExtractionWithResumeForm != null && m_remoteFootageExtractionWithResumeForm.Visible);
            }
        }

        public void SetKeyDown(WinKeyboardInput.Keys key)
        {
        }

        /// <summary>
        /// Combines all overlay bitmaps for the camera. If there are none, a blank bitmap at the
        /// stream resolution is used instead, so an empty layer is still sent.
        /// </summary>
        private void DisplayOverLay(int camIdx)
        {
            
            short viewWidth = 0;
            short viewHeight = 0;

            m_sdkContainer.GetStreamingResolution(camIdx, ref viewWidth, ref viewHeight);

            Bitmap combimedBitmap = m_frameOverlayManager[camIdx].CombinAllBitmaps();

            if (combimedBitmap == null)
            {
                combimedBitmap = new Bitmap(viewWidth, viewHeight);
            }

            // 4 bytes per pixel; for a 640x480 overlay that is 1,228,800 bytes. The buffer is
            // reallocated only when the size changes, so repeated calls at the same size reuse it.
            if (m_overlayBuffer == null || combimedBitmap.Width * combimedBitmap.Height * 4 != m_overlayBuffer.Length)
            {
                m_overlayBuffer = new byte[combimedBitmap.Width * combimedBitmap.Height * 4];
            }
            ImageProcessing.ImageProcessing.ConvertBitmapToRawBuffer(combimedBitmap, m_overlayBuffer);
            // Width and height go through Convert.ToInt16, which throws OverflowException above
            // 32767. The layer is stretched to fit the video.
            m_sdkContainer.SetCustomLayer(Convert.ToInt16(camIdx), m_overlayBuffer, Convert.ToInt16(combimedBitmap.Width), Convert.ToInt16(combimedBitmap.Height), SDKContainer.CustomLayerOrienModes.VideoFit);
            // The combined bitmap is disposed once its pixels have been copied into the buffer
            // sent to the container.
            combimedBitmap.Dispose();
        }

        public int GetMaxNumOfCamAllowedToPlayback()
        {
            return m_maxNumOfCamAllowedToSelected;
        }

        public void SetShowAnalyticInfoOnVideo(bool show, bool showOnlyTrigger)
        {
            m_sdkContainer.SetShowObjectOnVideo(show, showOnlyTrigger);
        }

        public void SetOSDEventSetting(bool enableShowEventIconOnVideo, bool enableEventFlashingOnVideo)
        {
            m_sdkContainer.SetOSDEventSetting(enableShowEventIconOnVideo, enableEventFlashingOnVideo);
        }

        public void SetShowObjectDebugInfoOnVideo(bool show)
        {
            m_sdkContainer.SetShowObjectDebugOnVideo(show);
        }

        public void SetShowSubtypeOnVideo(int mask)
        {
            m_sdkContainer.SetShowSubtypeOnVideo(mask);
        }

        public void SetVideoAnalyticsManager(VideoAnalyticsManager videoAnalyticsManager)
        {
            m_videoAnalyticsManager = videoAnalyticsManager;
        }

        /// <summary>
        /// Creates the 2-second timer on first call. Each call flips whether it runs, so calling
        /// twice turns the logging off again.
        /// </summary>
        public void SetShowPlaybackExtraInfo()
        {
            if (this.m_playbackExtraInfoTimer == null)
            {
                m_playbackExtraInfoTimer = new System.Windows.Forms.Timer();
                m_playbackExtraInfoTimer.Interval = 2000;
                m_playbackExtraInfoTimer.Tick += new System.EventHandler(m_playbackExtraInfoTimer_Tick);
            }

            m_playbackExtraInfoTimer.Enabled = !m_playbackExtraInfoTimer.Enabled;
        }

        /// <summary>
        /// Counts selected cameras, stopping once two are found. Logging runs only when exactly one
        /// is selected, and tmpCamIdx then holds that camera's index.
        /// </summary>
        void m_playbackExtraInfoTimer_Tick(object sender, EventArgs e)
        {
            int camSelectedCount = 0;
            int tmpCamIdx = 0;
 
            for (int i = 0; i < m_camIsSelected.Length; i++)
            {
                if (m_camIsSelected[i])
                {
                    camSelectedCount++;
                    tmpCamIdx = i;
                }

                if (camSelectedCount > 1)
                    break;
            }

            if (camSelectedCount == 1)
            {                
                DateTime currentPlaybackDateTime = m_sdkContainer.GetCurrentFrameDateTime();

                // Pushes the current frame time into the analytics manager before the stats for
                // that same instant are read.
                m_videoAnalyticsManager.SetPeopleCountingViewerDateTime(currentPlaybackDateTime);
                if (!m_isConnectedNXR)
                {
                    // Direct connection: the site is found by m_siteIDGoingToConnect. Stats are
                    // read at 1-second granularity for that site's serial and the selected camera,
                    // with begin and end both set to the frame time.
                    SiteObj siteObj = m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect);                    
                    List<CountStatCollection> listCountStat = m_videoAnalyticsManager.ReportGetCountStat(new VideoAnalyticsManager.VideoAnalysticReportKey(siteObj.Serial_Num, tmpCamIdx), currentPlaybackDateTime, currentPlaybackDateTime, CountStatType.k1Sec, true);
                    for (int i = 0; i < listCountStat.Count; ++i)
                    {
                        for (int j = 0; j < listCountStat[i].mItems.Count; ++j)
                        {
                            // Every stat item is written to the people-counting log at ERROR
                            // level, with its begin time, in and out counts, and state.
                            AsyncLogWriter.logPeopleCounting(this, "B.Datetime=" + listCountStat[i].mBeginTime.ToString("dd/MM/yyyy HH:mm:ss") + ",In=" + listCountStat[i].mItems[j].mCountIn + ",Out=" + listCountStat[i].mItems[j].mCountOut + ",State=" + listCountStat[i].mItems[j].mState, AsyncLogWriter.DebugFilterTypes.PeopleCounting, AsyncLogWriter.DebugFilterLevels.ERROR);
                        }
                    }
                }
                else
                {
                    String serialNo="";
                    bool isFoundSerialNo = false;
                    if (m_nxrObj != null)
                    {
                        string[] camSerialList = new string[Global.MAX_NUM_OF_CAM_IN_A_NXR];
                        // Runs once, for slot 0 only. The entry is picked by section offset plus
                        // the actual camera index; for example, section 2 with 16 cameras per NXR
                        // section and index 3 gives entry 35.
                        for (int i = 0; i < 1; i++)
                        {
                            camSerialList[i] = m_camSerialNumListInNXR[m_currentSelectedSection * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR + m_actualCamIndexForSingleCamPlayback];
                            GarraRex.Objects.SiteObj[] siteObjLst = m_siteTreeViewManager.GetSiteObjs();
                            isFoundSerialNo = false;
                            for(int k=0;k<siteObjLst.Length;k++)
                            {
                                if (camSerialList[i] != null)
                                {
                                    // First pass: takes the text between the last '[' and the
                                    // final character as a serial. For example, "Front[AB12]"
                                    // gives "AB12", which must equal a site's Serial_Num.
                                    // Substring failures are swallowed and that site is skipped.
                                    int pos = camSerialList[i].LastIndexOf("[");
                                    try
                                    {
                                        string getSerialNo = camSerialList[i].Substring(pos + 1, camSerialList[i].Length - pos - 2);
                                        if (getSerialNo != "" && siteObjLst[k].Serial_Num == getSerialNo)
                                        {
                                            serialNo = getSerialNo;
                                            isFoundSerialNo = true;
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // Second pass, used only if no serial matched: the text after the last
                            // ':' is compared with site names, and the matching site's serial is
                            // used. For example, "Cam:Lobby" matches a site named "Lobby".
                            if (!isFoundSerialNo)
                            {
                                for (int k = 0; k < siteObjLst.Length; k++)
                                {
                                    if (camSerialList[i] != null)
                                    {
                                        int pos = camSerialList[i].LastIndexOf(":");
                                        try
                                        {
                                            string getName = camSerialList[i].Substring(pos + 1, camSerialList[i].Length - pos - 1);
                                            if (getName != "" && siteObjLst[k].Name == getName)
                                            {
                                                serialNo = siteObjLst[k].Serial_Num;
                                                isFoundSerialNo = true;
                                                break;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }

                        if (isFoundSerialNo)
                        {
                            // For an NXR entry, the stats are read with camera index 0 under the
                            // resolved site serial, not with the selected camera index.
                            List<CountStatCollection> listCountStat = m_videoAnalyticsManager.ReportGetCountStat(new VideoAnalyticsManager.VideoAnalysticReportKey(serialNo, 0), currentPlaybackDateTime, currentPlaybackDateTime, CountStatType.k1Sec, true);

                            for (int i = 0; i < listCountStat.Count; ++i)
                            {
                                for (int j = 0; j < listCountStat[i].mItems.Count; ++j)
                                {
                                    AsyncLogWriter.logPeopleCounting(this, "B.Datetime=" + listCountStat[i].mBeginTime.ToString("dd/MM/yyyy HH:mm:ss") + ",In=" + listCountStat[i].mItems[j].mCountIn + ",Out=" + listCountStat[i].mItems[j].mCountOut + ",State=" + listCountStat[i].mItems[j].mState, AsyncLogWriter.DebugFilterTypes.PeopleCounting, AsyncLogWriter.DebugFilterLevels.ERROR);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

}
