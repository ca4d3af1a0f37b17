/*
 * Handles the playback screen's mouse, button, timer and child-control events. These cover digital
 * PTZ zoom and pan on each camera panel, drawing a region of interest (ROI) and zooming into it,
 * switching fish-eye modes, and building the time ranges used for thumbnail and face-image
 * searches. A mouse position on the shared SDK panel becomes a screen cell through the current
 * view's row and column grid, and the cell becomes a camera index through m_lastCamList.
 * Per-camera zoom levels live in the m_trackBarDPtz track bars; the buttons and the wheel move a
 * bar or call SetDPTZLevel, and the bar's ValueChanged handler applies the zoom. Thumbnail
 * requests compare the new mode, date and range indices with the last ones, so they fetch again
 * only when something changed and otherwise just refresh.
 */
using System;
using System.Windows.Forms;
using QuanoVo;
using System.Drawing;
using AxObneTro;
using AxObneTro;
using WelroNo;
using MelveTix;
using LanreTia;
using LangTranslationLib;
using RenroVex;
using CommonClass;
using RenroVex;
using RenroVex;
using RenroVex;
using PopUpPanelCtrlEx;
using WeeklyScheduleGraphCtrl;
using CalroZa;

namespace VV
{
    public partial class PlaybackViewManager
    {
        private void m_sdkContainer_OnRequestCurrentDuplicatedRecDiskEvent(object sender, short diskNum,short diskAvailable)
        {
            // Forwards the disk number and its availability unchanged to the playback log control.
            m_playbackLogCtrl.SetCurrentDuplicatedRecDiskInfo(diskNum,diskAvailable);
        }
        private void m_remoteSiteIdleTimeManager_OnTimerElaspedEvent(int siteID)
        {
            try
            {
                // Any exception from disconnecting is discarded, so a failure here never escapes
                // the idle timer callback.
                DisconnectAll();
            }
            catch { }
        }

        private void m_playbackInfoCtrl_OnCancelAutoRedialEvent()
        {
            // Stopping the redial timer and hiding the indicator together keeps the UI from
            // showing a countdown that will never fire.
            m_redialTimer.Stop();
            m_playbackInfoCtrl.SetShowAutoRedial(false);
        }

        private void playbackViewListTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Level is zero-based, so nodes three steps deep (root, child, grandchild) cannot be
            // collapsed; shallower nodes collapse normally.
            if (e.Node.Level == 2)
            {
                e.Cancel = true;
            }
        }

        private void m_viewSelectionCtrl_OnSelectionChangedEvent(object sender)
        {   m_currScreenPage = 0;
            m_currScreenView = m_viewSelectionCtrl.GetView();
            m_camIsSelected = m_viewSelectionCtrl.GetCamSelectedList();
            m_camIsInstalled = m_viewSelectionCtrl.GetCamEnabledList();

            // Every SDK window is hidden first, so cells left over from the previous layout do not
            // stay visible after CreateWindowsToGUI lays out the new grid.
            m_sdkContainer.SetScreenModeWindowsHide("ALL");

            CreateWindowsToGUI();
            SetWindowsActiveState();

            ResetAllDigitalZoom();
        }

        private void m_playbackLogCtrl_OnSaveProductionReportEvent(int camIndex, string testerName, string remark,
            bool isPass)
        {
            // The report is passed up only in a production build, with a report loaded and a
            // subscriber attached. It carries the serial number of the site being connected to,
            // looked up through m_siteIDGoingToConnect.
            if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER && IsLoadProductionReport && OnSaveProductionReportEvent != null)
            {
                OnSaveProductionReportEvent(m_siteTreeViewManager.GetSiteObjectBySiteID(m_siteIDGoingToConnect).Serial_Num, testerName, remark, isPass);
            }
        }

        private void m_redialTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first, so each tick makes one redial attempt, which fetches the
            // remote log for the pending site at the current time.
            m_redialTimer.Stop();
            m_playbackInfoCtrl.SetShowAutoRedial(false);
            GetRemotePlaybackLog(m_siteIDGoingToConnect, DateTime.Now, true);
        }
        
        private void m_playbackDisplayPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a pan drag. The stored point is reset so the next drag starts from its own
            // mouse-down position.
            m_isPlaybackDisplayPanelMouseDowned = false;
            m_lastPlaybackDisplayPanelMousePoint = new Point(0, 0);
        }

        private void m_playbackDisplayPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The panel's Tag holds its camera index. Every DPTZ lookup below uses that index.
            int index = Convert.ToInt32(((Control)sender).Tag);
            if (GetIsEnabledDigitalPTZ(index))
            {
                SetDZoomFocus();
                // At level 0 a click zooms in one step at the clicked point. At any higher level
                // the click starts a pan drag instead.
                if (GetDPTZLevel(index) == 0)
                {
                    CreateDPTZ();
                    // The step is taken only while the track bar is below its Maximum, so clicking
                    // at full zoom does nothing.
                    if (m_trackBarDPtz[index].Value + 1 <= m_trackBarDPtz[index].Maximum)
                    {
                        SetDPTZLevel(index, m_trackBarDPtz[index].Value + 1);                        
                        System.Drawing.Point pointOnScreen = new System.Drawing.Point(e.X, e.Y);
                        double s = 0, t = 0;

                        double i = 0, j = 0;
                        if (GetIsConnectedTvt())    // If using TVT then calc using GUI 
                        {
                            // The click is turned into fractions of the panel size. For example,
                            // x=160 on a 640-pixel-wide panel gives i=0.25. s and t stay 0 here.
                            i = (double) pointOnScreen.X / (double) m_playbackDisplayPanel[index].Width;
                            j = (double) pointOnScreen.Y / (double) m_playbackDisplayPanel[index].Height;
                        }

                        DigitalZoomNext(index, i,j,s,t,false,true);
                    }
                }
                else
                {
                    // Records where the drag starts and arms panning. MouseMove reads both values
                    // and MouseUp clears them.
                    m_lastPlaybackDisplayPanelMousePoint.X = e.X;
                    m_lastPlaybackDisplayPanelMousePoint.Y = e.Y;          
                    m_isPlaybackDisplayPanelMouseDowned = true;
                }
            }
        }

        private void m_playbackDisplayPanel_MouseMove(object sender, MouseEventArgs e)
        {
            int index = Convert.ToInt32(((Control)sender).Tag);
            if (GetIsEnabledDigitalPTZ(index))
            {
                SetDZoomFocus();
                // Panning and the SizeAll cursor apply only when the camera is zoomed in. At level
                // 0 the panel shows the DPTZ cursor, and with DPTZ off it shows the default
                // cursor.
                if (GetDPTZLevel(index) > 0)
                {
                    ((Control)sender).Cursor = System.Windows.Forms.Cursors.SizeAll;
                    if (m_isPlaybackDisplayPanelMouseDowned == true)
                    {
                        // The pan is the movement since the last event, passed as a fraction of
                        // the panel size. For example, a 32-pixel move on a 640-pixel-wide panel
                        // pans by 0.05.
                        int deltaX = e.X - m_lastPlaybackDisplayPanelMousePoint.X;
                        int deltaY = e.Y - m_lastPlaybackDisplayPanelMousePoint.Y;                        
                        m_sdkContainer.PanVideo(index,
                                                (float)deltaX / (float)m_playbackDisplayPanel[index].Width,
                                                (float)deltaY / (float)m_playbackDisplayPanel[index].Height);
                        // Updating the last point after each pan makes every move event apply only
                        // its own increment, instead of adding up the whole drag again.
                        m_lastPlaybackDisplayPanelMousePoint.X = e.X;
                        m_lastPlaybackDisplayPanelMousePoint.Y = e.Y;                        
                    }
                }
                else
                {
                    ((Control)sender).Cursor = m_dPtzCursor;                    
                }
            }
            else
            {
                ((Control)sender).Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void m_roiRecActionTimer_Tick(object sender, EventArgs e)
        {
            // Fires once after an ROI is drawn. If the confirm button was not used in time, it
            // clears the drawn rectangle, hides every camera's ROI button and redraws each overlay
            // without the ROI.
            m_roiRecActionTimer.Stop();
            ResetDrawingRoiRect();
            m_isRoiMouseDowned = false;
            for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION; i++)
            {
                m_btnROILocal[i].Visible = false;
                OverlayROI(i);
            }
            // The rectangle slot index goes back to 0, so the next confirmed ROI is stored in the
            // first slot.
            m_roiMousedDownedRectIdx = 0;
        }

        /// <summary>
        /// Converts the pixel rectangle being drawn into fractions of the camera's video area,
        /// using the offsets and size that GetVideoSize fills in.
        /// </summary>
        private FramePanelCtrl.RectangleZoomRatioF GetRectFromDrawingZoomRect(int camIndex)
        {
            int left = 0;
            int right = 0;
            int w = 0;
            int h = 0;
            GetVideoSize(camIndex, ref left, ref right, ref w, ref h);
            float l, t, r, b;

            // Each edge has its offset removed and is divided by the video size. For example, with
            // offset 20, width 400 and Left 120, the left ratio is 100/400 = 0.25.
            l = (float)(m_drawingZoomRect.Left - left)/(float)w;
            t = (float)(m_drawingZoomRect.Top - right)/(float)h;
            
            r = (float)(m_drawingZoomRect.Right - left) / (float)w;
            b = (float)(m_drawingZoomRect.Bottom - right) / (float)h;

            return new FramePanelCtrl.RectangleZoomRatioF()
            {
                LeftRatio = l,
                TopRatio = t,
                RightRatio = r,
                BottomRatio = b
            };
        }

        private void m_btnROILocal_Click(object sender, EventArgs e)
        {
            // Each ROI button's Tag holds its camera index as a boxed int.
            int idx = (int)(((Button)sender).Tag);
            
            FramePanelCtrl.RectangleZoomRatioF rect = GetRectFromDrawingZoomRect(idx);

            m_zoomRectRatioUsed[idx][m_roiMousedDownedRectIdx] = true;
            // The confirmed rectangle's ratios are stored in the current slot for this camera
            // before the zoom is applied.
            m_zoomRectRatioList[idx][m_roiMousedDownedRectIdx] = rect;

            System.Drawing.Size size = GetWindowsSize();
            // The zoom uses the current window size in pixels.
            ZoomInRect(idx, rect, size.Width, size.Height);
        }

        private void ClearZoomRectRatioUsed(int idx)
        {
            for (int i = 0; i < m_zoomRectRatioUsed[idx].Length; i++)
            {
                m_zoomRectRatioUsed[idx][i] = false;
            }
        }

        private void ZoomInRect(int idx, FramePanelCtrl.RectangleZoomRatioF roiRect, int windowsWidth, int windowsHeight)
        {
            // Clears every used-rectangle flag for this camera.
            ClearZoomRectRatioUsed(idx);

            // The ROI bitmap is removed and the overlay redrawn under the same lock as other code
            // that locks m_lockUDPOjbect, so the two steps happen together.
            lock (m_lockUDPOjbect)
            {
                m_frameOverlayManager[idx].RemoveBitmapFromOverLayBitMapTable(FrameOverLayManager.OverLayBitMapTypes.ROI);
                DisplayOverLay(idx);
            }

            m_btnROILocal[idx].Visible = false;

            // Marks this camera as rectangle-zoomed. The mouse wheel handler skips cameras with
            // this flag set.
            m_isZoomInRect[idx] = true;
            short streamWidth = 0, streamHeight = 0;
            // The ROI is adjusted to the streaming resolution before its ratios are sent to the
            // SDK.
            m_sdkContainer.GetStreamingResolution(m_sdkContainer.CamIndex, ref streamWidth, ref streamHeight);
            FramePanelCtrl.RectangleZoomRatioF rectPaddingApplied =
                FramePanelCtrl.ConvertRoiToAspectRatio(0.002, roiRect, streamWidth, streamHeight);
            m_sdkContainer.SetPcRectDigitalZoom((short)idx, rectPaddingApplied.LeftRatio, rectPaddingApplied.TopRatio,
                rectPaddingApplied.RightRatio, rectPaddingApplied.BottomRatio, windowsWidth, windowsHeight);

            // DPTZ is turned on after the zoom, and the camera's DPTZ controls are refreshed to
            // match.
            m_isDPtzEnabled[idx] = true;
            UpdateDPTZGUI(idx);
        }

        private void m_sdkContainer_OnMouseLeftUpEvent(object sender, short x, short y, int sdkIndex)
        {
            // The screen cell under the pointer is mapped to a camera through m_lastCamList, which
            // holds 1-based camera numbers. A value of 0 or less means the cell is empty, and the
            // event is ignored.
            int idx = GetScreenCamIndexFromMousePosition(x, y);
            int camIdx = m_lastCamList[idx] - 1;

            if (camIdx < 0)
                return;
            
            // Only a mouse-up that ends an ROI drag is handled here. It clears the drag flag
            // whatever happens next.
            if(m_isRoiMouseDowned)
            {
                m_isRoiMouseDowned = false;

                FramePanelCtrl.RectangleZoom rect = m_drawingZoomRect;

                // A rectangle 10 pixels or less in either direction counts as a stray click. It is
                // discarded and the overlay redrawn without it.
                if (rect.Right - rect.Left <= 10 ||
                    rect.Bottom - rect.Top <= 10)
                {
                    ResetDrawingRoiRect();
                    OverlayROI(camIdx);
                    return;
                }

                OverlayROI(camIdx);

                System.Drawing.Point scrPt = GetCamPointFromMousePosition(x, y);

                int maxWidth = 0, maxHeight = 0;
                {
                    System.Drawing.Size size = GetWindowsSize();
                    maxHeight = size.Height;
                    maxWidth = size.Width;
                }

                int btnW = m_btnROILocal[camIdx].Width;
                int btnH = m_btnROILocal[camIdx].Height;
                
                System.Drawing.Point winPos = GetWindowsLocation(idx);

                // The confirm button goes under the rectangle's bottom-right corner. It shifts to
                // the cell's left edge if it would cross x=0, and above the bottom edge if it
                // would pass the window height. For example, Right=50 with a 60-pixel-wide button
                // places it at winPos.X.
                if (rect.Right - btnW >= 0 && rect.Bottom + btnH <= maxHeight)
                {
                    m_btnROILocal[camIdx].Location = new System.Drawing.Point(winPos.X + rect.Right - btnW, winPos.Y + rect.Bottom);
                }
                else if (rect.Right - btnW < 0 && rect.Bottom + btnH <= maxHeight)
                {
                    m_btnROILocal[camIdx].Location = new System.Drawing.Point(winPos.X, winPos.Y + rect.Bottom);
                }
                else if (rect.Right - btnW >= 0 && rect.Bottom + btnH > maxHeight)
                {
                    m_btnROILocal[camIdx].Location = new System.Drawing.Point(winPos.X + rect.Right - btnW, winPos.Y + rect.Bottom - btnH);
                }
                else if (rect.Right - btnW < 0 && rect.Bottom + btnH > maxHeight)
                {
                    m_btnROILocal[camIdx].Location = new System.Drawing.Point(winPos.X, winPos.Y + rect.Bottom - btnH);
                }

                m_btnROILocal[camIdx].Visible = true;
                // Stopping before starting restarts the countdown, so the button stays up for a
                // full interval after each new ROI.
                m_roiRecActionTimer.Stop();
                m_roiRecActionTimer.Start();
            }
        }
        
        private void m_playbackLogCtrl_OnChangeThumbnailToMinEvent(DateTime selectedDateTime,int minDiff)
        {
            // The search range is filled with evenly spaced times starting at the selected time.
            // For example, 12:00 with minDiff=10 gives 12:00, 12:10, 12:20, and so on.
            DateTime dt = selectedDateTime;

            // Only the thumbnail search mode and the face-image range mode rebuild the range. Any
            // other mode leaves it unchanged and starts nothing.
            if (m_playbackLogCtrl.GetReqThumbnailMode() ==
                PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
            {
                for (int i = 0; i < m_searchedRecordingLogRange.Length; i++)
                {
                    m_searchedRecordingLogRange[i] = dt.AddMinutes(i*minDiff);
                }

                // The log control receives the range before the fetch starts, so its labels match
                // the images that arrive.
                m_playbackLogCtrl.SetSearchedRecordingLogRange(m_searchedRecordingLogRange);

                StartGetThumbnailForSearchMode();
            }
            else if (m_playbackLogCtrl.GetReqThumbnailMode() ==
                     PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                for (int i = 0; i < m_searchedRecordingLogRange.Length; i++)
                {
                    m_searchedRecordingLogRange[i] = dt.AddMinutes(i*minDiff);
                }

                m_playbackLogCtrl.SetSearchedRecordingLogRange(m_searchedRecordingLogRange);

                StartGetFaceImageForRangeMode();
            }
        }

        private void m_playbackLogCtrl_OnHideShowSiteSelectionEvent(bool isHide)
        {
            // Raised only when a listener is attached.
            if (OnHideShowSiteSelectionEvent != null)
            {
                OnHideShowSiteSelectionEvent(isHide);
            }
        }

        private double GetTheTnSearchDifferentMinUnit()
        {
            // The span between the first and last search times is divided into Length-1 equal
            // steps. For example, five slots spanning 60 minutes give 15 minutes per step.
            DateTime tnSearchStartDateTime = m_searchedRecordingLogRange[0];
            DateTime tnSearchEndDateTime = m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length-1];

            TimeSpan timeSpan = tnSearchEndDateTime - tnSearchStartDateTime;

            return timeSpan.TotalMinutes/(float) (m_searchedRecordingLogRange.Length-1);
        }

        private void UpdateSearchRecordingLogRange()
        {      
            // If the end index is not after the start index, the range is left as it was.
            if (m_playbackLogCtrl.TnSearchModeDateTimeEndIndex <=
                     m_playbackLogCtrl.TnSearchModeDateTimeStartIndex)
            {
                return;
            }

            // The first slot takes the start time of the selected start log entry.
            m_searchedRecordingLogRange[0] = m_recordingLog[m_playbackLogCtrl.TnSearchModeDateTimeStartIndex].startDateTime;
            // An end index past the last log entry has no entry of its own, so the last slot uses
            // the time after the final entry, from GetNextDateTimeInRecordingLog.
            if (m_playbackLogCtrl.TnSearchModeDateTimeEndIndex < Global.MAX_NUM_OF_RECORDING_LOG)
            {
                m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] =
                    m_recordingLog[m_playbackLogCtrl.TnSearchModeDateTimeEndIndex].startDateTime;
            }
            else
            {
                m_searchedRecordingLogRange[m_searchedRecordingLogRange.Length - 1] = 
                    m_playbackLogCtrl.GetNextDateTimeInRecordingLog(m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG - 1].startDateTime);
            }

            // Computed here while only the endpoints have changed, so the step depends only on the
            // new start and end.
            double minDifferent = GetTheTnSearchDifferentMinUnit();

            // In day display, when the selection covers all MAX_NUM_OF_RECORDING_LOG entries, each
            // slot becomes a whole day from the start date at one fixed hour. That hour is the
            // fixed search hour minus one, but never below 0. For example, a fixed hour of 9 gives
            // 08:00 on each day.
            if (m_logDisplayMode == LogDisplayMode.DAY && 
                m_playbackLogCtrl.TnSearchModeDateTimeEndIndex -
                m_playbackLogCtrl.TnSearchModeDateTimeStartIndex ==
                Global.MAX_NUM_OF_RECORDING_LOG)
            {
                int hour = m_playbackLogCtrl.GetFixedSearchDateTime();
                if (hour == 0)
                {
                    hour = 0;
                }
                else
                {
                    hour--;
                }
                DateTime dateTime = new DateTime(m_searchedRecordingLogRange[0].Year, m_searchedRecordingLogRange[0].Month, m_searchedRecordingLogRange[0].Day, 0, 0, 0);
                for (int i = 0; i < m_searchedRecordingLogRange.Length; i++)
                {
                    m_searchedRecordingLogRange[i] = dateTime.AddDays(i);
                    m_searchedRecordingLogRange[i] = new DateTime(m_searchedRecordingLogRange[i].Year, m_searchedRecordingLogRange[i].Month, m_searchedRecordingLogRange[i].Day, hour, 0, 0);
                }
            }
            else
            {

                // Otherwise only the interior slots are filled, each at start + i*step with
                // seconds dropped. The endpoints stay exact. For example, a range of 10:00 to
                // 11:00 over five slots gives 10:15, 10:30 and 10:45.
                for (int i = 1; i < m_searchedRecordingLogRange.Length - 1; i++)
                {
                    m_searchedRecordingLogRange[i] =
                        m_searchedRecordingLogRange[0].AddMinutes(i*minDifferent);
                    m_searchedRecordingLogRange[i] = new DateTime(m_searchedRecordingLogRange[i].Year, m_searchedRecordingLogRange[i].Month, m_searchedRecordingLogRange[i].Day, m_searchedRecordingLogRange[i].Hour, m_searchedRecordingLogRange[i].Minute, 0);
                }
            }

            // The rebuilt range is pushed back to the log control so its display matches.
            m_playbackLogCtrl.SetSearchedRecordingLogRange(m_searchedRecordingLogRange);
        }
        
        private void m_playbackLogCtrl_OnTnSearchModeRangeChangedEvent(int startIndex,int endIndex)
        {
            // The range is rebuilt and logged before any fetch starts, so the fetch uses the new
            // times.
            UpdateSearchRecordingLogRange();
            for (int i = 0; i < m_searchedRecordingLogRange.Length; i++)
            {
                AsyncLogWriter.logMessage(this, "m_searchedRecordingLogRange[" + i + "]=" +
                                                m_searchedRecordingLogRange[i].ToString("dd/MM/yyyy HH:mm:ss"));
            }

            // Only the two range-based modes fetch again here. Other modes ignore a range change.
            if (m_playbackLogCtrl.GetReqThumbnailMode() ==
                PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode)
            {
                StartGetThumbnailForSearchMode();
            }
            else if (m_playbackLogCtrl.GetReqThumbnailMode() ==
                PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                StartGetFaceImageForRangeMode();
            }
        }

        private void m_playbackLogCtrl_OnSelectedTnSearchCamIndexChangedEvent(int selectedTnSearchCamIndex)
        {
            // The lock guards the camera list for thumbnail search, which the fetch started below
            // reads.
            lock (m_lockPlaybackThumbnailSearchMode)
            {
                // The list is created on first use.
                if(m_lastGetPlaybackThumbnailSearchModeCamList == null)
                {
                    m_lastGetPlaybackThumbnailSearchModeCamList =
                        new bool[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
                }

                // Only the selected camera stays marked, so the search fetches thumbnails for that
                // one camera.
                for (int i = 0; i < m_lastGetPlaybackThumbnailSearchModeCamList.Length; i++)
                {
                    m_lastGetPlaybackThumbnailSearchModeCamList[i] = false;
                }

                m_lastGetPlaybackThumbnailSearchModeCamList[selectedTnSearchCamIndex] = true;

                StartGetThumbnailForSearchMode();
            }
        }

        private void m_playbackLogCtrl_OnThumnailModeChangedEvent(PlaybackLogCtrl.ReqThumbnailModes mode)
        {
            // The single-time modes work from one selected log time.
            if (mode == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes ||
                mode == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
            {
                int selectedIndex = m_playbackLogCtrl.GetSelectedDateTimeIndex();
                DateTime selectedDateTime = new DateTime() ;

                // An index past the last log entry stands for the time after the final entry.
                if (selectedIndex >= m_recordingLog.Length)
                {
                    selectedDateTime = m_playbackLogCtrl.GetNextDateTimeInRecordingLog(m_recordingLog[m_recordingLog.Length - 1].startDateTime);
                }
                else
                {
                    selectedDateTime =
                        m_recordingLog[
                            m_playbackLogCtrl.GetSelectedDateTimeIndex()].startDateTime;
                }

                // Day display replaces the time of day with the fixed search hour.
                if (m_logDisplayMode == LogDisplayMode.DAY)
                {
                    selectedDateTime = new DateTime(selectedDateTime.Year, selectedDateTime.Month, selectedDateTime.Day, m_playbackLogCtrl.GetFixedSearchDateTime(), 0, 0);
                }

                if (mode== PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode)
                {
                    m_playbackLogCtrl.Refresh();
                    m_playbackLogCtrl.UpdateExtraPanelGUI();
                    // Face-image single mode always fetches again for the selected time.
                    m_lastGetPlaybackThumbnailDateTime = selectedDateTime;
                    StartGetPlaybackThumbnail();
                }
                else if(mode == PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes)
                {
                    // The thumbnail camera list is created on first use, then every camera is
                    // marked for the all-cameras request.
                    if (m_lastGetPlaybackThumbnailCamList == null)
                    {
                        m_lastGetPlaybackThumbnailCamList =
                            CalroZa.EnvironmentManager.GetAllTrueBoolArray(Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION);
                    }

                    m_lastGetPlaybackThumbnailCamList =
                        CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_lastGetPlaybackThumbnailCamList,true);

                    // Thumbnails are fetched again only when leaving face-image single mode or
                    // when the selected time changed. Otherwise the results already shown are
                    // reused and only redrawn.
                    if (m_lastReqThumbnailModes == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageSingleMode ||
                        selectedDateTime != m_lastGetPlaybackThumbnailDateTime)
                    {
                        m_lastGetPlaybackThumbnailDateTime = selectedDateTime;
                        StartGetPlaybackThumbnail();
                    }
                    else
                    {
                        m_playbackLogCtrl.Refresh();
                        m_playbackLogCtrl.UpdateExtraPanelGUI();
                    }
                }
            }
            else if (mode == PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                m_playbackLogCtrl.Refresh();
                m_playbackLogCtrl.UpdateExtraPanelGUI();

                // The current range indices are saved as the last ones, so a later switch to
                // search mode can tell whether the range has moved since.
                m_playbackLogCtrl.TnLastSearchModeDateTimeStartIndex = m_playbackLogCtrl.TnSearchModeDateTimeStartIndex;
                m_playbackLogCtrl.TnLastSearchModeDateTimeEndIndex = m_playbackLogCtrl.TnSearchModeDateTimeEndIndex;
                StartGetFaceImageForRangeMode();
            }
            else
            {
                // Any remaining mode is thumbnail search, which marks every camera before deciding
                // whether to fetch.
                m_lastGetPlaybackThumbnailCamList =
                        CalroZa.EnvironmentManager.SetboolArrayToSameValue(m_lastGetPlaybackThumbnailCamList, true);

                // Search thumbnails are fetched again if the previous mode was not
                // AllThumbnailModes or the start or end index changed since the last request.
                // Otherwise the view is only redrawn.
                if (m_lastReqThumbnailModes != PlaybackLogCtrl.ReqThumbnailModes.AllThumbnailModes ||
                    m_playbackLogCtrl.TnLastSearchModeDateTimeStartIndex !=
                    m_playbackLogCtrl.TnSearchModeDateTimeStartIndex || 
                     m_playbackLogCtrl.TnSearchModeDateTimeEndIndex !=
                    m_playbackLogCtrl.TnLastSearchModeDateTimeEndIndex)
                {
                    m_playbackLogCtrl.TnLastSearchModeDateTimeStartIndex = m_playbackLogCtrl.TnSearchModeDateTimeStartIndex;
                    m_playbackLogCtrl.TnLastSearchModeDateTimeEndIndex = m_playbackLogCtrl.TnSearchModeDateTimeEndIndex;

                    StartGetThumbnailForSearchMode();
                }
                else
                {
                    m_playbackLogCtrl.Refresh();
                    m_playbackLogCtrl.UpdateExtraPanelGUI();
                }
            }

            // Saved last, so every comparison above sees the mode in force before this change.
            m_lastReqThumbnailModes = mode;
        }

        private void m_btnDZoomIn_Click(object sender, EventArgs e)
        {
            int idx = (int)(((Button)sender).Tag);
            // Each button moves the track bar one step and stops at its bounds. The bar's
            // ValueChanged handler then applies the zoom.
            if (m_trackBarDPtz[idx].Value + 1 <= m_trackBarDPtz[idx].Maximum)
            {
                m_trackBarDPtz[idx].Value = m_trackBarDPtz[idx].Value + 1;                
            }
        }

        private void m_btnDZoomOut_Click(object sender, EventArgs e)
        {
            int idx = (int)(((Button)sender).Tag);
            if (m_trackBarDPtz[idx].Value - 1 >= m_trackBarDPtz[idx].Minimum)
            {
                m_trackBarDPtz[idx].Value = m_trackBarDPtz[idx].Value - 1;
            }
        }
        
        public void SetDisplayDPTZStatusIcon(bool display)
        {
            // This global switch is read by the per-camera SetDisplayDPTZIcon. Changing it does
            // not update icons that are already shown.
            m_needToDisplayDPTZIcon = display;
        }

        public void SetDisplayCaptureIcon(bool display)
        {
            m_needToDisplayCaptureIcon = display;
            // Toggling the capture icon changes the layout, so control positions are recalculated
            // straight away.
            UpdateGUIPosition();
        }

        public void SetDisplayDPTZIcon(int idx,bool display)
        {
            
            // A camera's DPTZ icon is shown only when both the global switch and the per-camera
            // request allow it.
            if (m_needToDisplayDPTZIcon)
            {
                m_btnDPTZ[idx].Visible = display;    
            }                
            else
            {
                m_btnDPTZ[idx].Visible = false;
            }

            // A hidden DPTZ icon also turns off digital PTZ for that camera, so no zoom stays
            // active without its control.
            if (m_btnDPTZ[idx].Visible == false)
            {
                m_isDPtzEnabled[idx] = false;
                UpdateDPTZGUI(idx);
            }
        }

        public void SetDisplayCaptureIcon(int idx,bool display)
        {
            if (m_needToDisplayCaptureIcon)
            {
                m_btnCapture[idx].Visible = display;    
            }   
            else
            {
                m_btnCapture[idx].Visible = false;
            }

            // The fish-eye button is shown whenever the capture icon state is set, whatever value
            // is passed for the capture icon.
            SetDisplayFishEyeIcon(idx, true);
        }

        public void SetDisplayFishEyeIcon(int idx, bool display)
        {
            m_isNeedToDisplayFishEye[idx] = display;
            m_btnFishEyeNo[idx].Visible = display;              
        }
                        
        private System.Drawing.Point getCamPoint(int x, int y, int camIdx, int numOfRow, int numOfCol, int panelW, int panelH)
        {
            int row = numOfRow;
            int col = numOfCol;
            // The panel is split evenly into cells. For example, for camera 5 in a 3-column grid
            // of 200x200 cells, row 1 and column 2, the point (450,250) becomes (50,50) inside the
            // cell.
            int camW = panelW / col;
            int camH = panelH / row;
            
            int camRow = camIdx / numOfCol;
            int camCol = camIdx % numOfCol;
            return new Point(x - camCol * camW, y - camRow * camH);
        }

        private int getNumOfRowOfAView(ViewSelectionCtrl.ViewSelectionCtrl.Views view)
        {
            // 2x3 means 2 rows and 3 columns, and 3x4 means 3 rows and 4 columns. ViewAuto and any
            // unlisted view fall back to 2.
            switch (view)
            {
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1:
                    return 1;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2:
                    return 2;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3:
                    return 2;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3:
                    return 3;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4:
                    return 3;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4:
                    return 4;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5:
                    return 5;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6:
                    return 6;                                        
                default: return 2;
            }
        }

        /// <summary>
        /// Column counts pair with getNumOfRowOfAView. The default of 2 makes unlisted views a 2x2
        /// grid.
        /// </summary>
        private int getNumOfColOfAView(ViewSelectionCtrl.ViewSelectionCtrl.Views view)
        {
            switch (view)
            {
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View1x1:
                    return 1;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x2:
                    return 2;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View2x3:
                    return 3;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x3:
                    return 3;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View3x4:
                    return 4;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View4x4:
                    return 4;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View5x5:
                    return 5;
                case ViewSelectionCtrl.ViewSelectionCtrl.Views.View6x6:
                    return 6;                                       
                default: return 2;
            }
        }

        private Point GetCamPointFromMousePosition(int x, int y)
        {
            int idx = GetScreenCamIndexFromMousePosition(x, y);
            ViewSelectionCtrl.ViewSelectionCtrl.Views view = m_currScreenView;
            // ViewAuto has no fixed grid, so the layout worked out for auto mode is used instead.
            if (view == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                view = m_calculatedScreenView;
            }
            return getCamPoint(x, y, idx, getNumOfRowOfAView(view), getNumOfColOfAView(view),
                               m_playbackSdkPanel.Width, m_playbackSdkPanel.Height);
        }

        private int getCamIdx(int x, int y, int numOfRow, int numOfCol, int panelW, int panelH)
        {
            int row = numOfRow;
            int col = numOfCol;
            int camW = panelW / col;
            int camH = panelH / row;

            int index = 0;

            // Cells are numbered row by row. For example, in a 2x3 grid with 200x200 cells,
            // (450,250) is row 1, column 2, which is index 5.
            for (int camRow = 0; camRow < row; camRow++)
            {
                for (int camCol = 0; camCol < col; camCol++)
                {
                    // The bounds are strict, so a point exactly on a cell border matches no cell.
                    if (x > camCol * camW && x < (camCol + 1) * camW && y > camRow * camH && y < (camRow + 1) * camH)
                    {
                        if (index >= Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION)
                            return Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION - 1;
                        else
                            return index;
                    }
                    index++;
                }
            }
            // If no cell matched, the index has reached row*col, and it is capped like a match at
            // MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION-1.
            if (index >= Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION)
                return Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION - 1;
            else
            return index;
        }

        private int GetScreenCamIndexFromMousePosition(int x, int y)
        {
            ViewSelectionCtrl.ViewSelectionCtrl.Views view = m_currScreenView;
            if (view == ViewSelectionCtrl.ViewSelectionCtrl.Views.ViewAuto)
            {
                view = m_calculatedScreenView;
            }

            return getCamIdx(x, y, getNumOfRowOfAView(view), getNumOfColOfAView(view),
            m_playbackSdkPanel.Width, m_playbackSdkPanel.Height);
        }

        private void m_playbackSdkPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            int idx = GetScreenCamIndexFromMousePosition(e.X, e.Y);                                    
            int camIdx = m_lastCamList[idx] - 1;
            // The wheel zooms only a camera that is on screen, has DPTZ enabled and is not in ROI
            // rectangle zoom.
            if (camIdx >= 0 && m_isDPtzEnabled[camIdx] && m_isZoomInRect[camIdx] == false)
            {
                // A positive Delta means the wheel turned forward, which zooms in one step at the
                // pointer. Any other value zooms out one step.
                if (e.Delta > 0)
                {
                    AsyncLogWriter.logMessage(this,"m_playbackSdkPanel_MouseWheel, e.Delta=" + e.Delta);
                    
                    CreateDPTZ();

                    if (m_trackBarDPtz[camIdx].Value + 1 <= m_trackBarDPtz[camIdx].Maximum)
                    {
                        AsyncLogWriter.logMessage(this, "m_playbackSdkPanel_MouseWheel+ step 1");
                        SetDPTZLevel(camIdx, m_trackBarDPtz[camIdx].Value + 1);   
                        // The pointer is made relative to its own cell before it is turned into
                        // ratios.
                        System.Drawing.Point pointOnScreen = GetCamPointFromMousePosition(e.X, e.Y);
                        AsyncLogWriter.logMessage(this,"pointOnScreen=" + e.X + "," + e.Y);
                        double s = 0, t = 0, i = 0, j = 0;

                        if (GetIsConnectedTvt())    // If using TVT then calc using GUI 
                        {
                            i = (double) pointOnScreen.X / (double) m_playbackDisplayPanel[idx].Width;
                            j = (double) pointOnScreen.Y / (double) m_playbackDisplayPanel[idx].Height;
                        }
                        else        //Calc using SDK                            
                        {
                            // Without TVT the SDK turns the cell pixel into the ratios s, t, i and
                            // j.
                            ConvertCamPixelIntoRatio(camIdx, (short)pointOnScreen.X 
                                , (short)pointOnScreen.Y, ref s, ref t, ref i, ref j);
                        }

                        AsyncLogWriter.logMessage(this,"ConvertCamPixelIntoRatio=" + s + "," + t + "," + i + "," + j);

                        DigitalZoomNext(camIdx, i,j,s,t,false,true);
                    }
                }
                else
                {
                    AsyncLogWriter.logMessage(this,"m_playbackSdkPanel_MouseWheel- step 1");

                    CreateDPTZ();
                    // The level drops only while above the track bar Minimum. The
                    // restore-or-centre call below still runs at the minimum.
                    if (m_trackBarDPtz[camIdx].Value - 1 >= m_trackBarDPtz[camIdx].Minimum)
                    {                                                
                        SetDPTZLevel(camIdx, m_trackBarDPtz[camIdx].Value - 1);
                    }         
                    
                    int width = m_playbackSdkPanel.Width;
                    int height = m_playbackSdkPanel.Height;
                    // The level is read using camIdx, like the rest of this branch. Level 0
                    // restores the full view, and any other level zooms on
                    // the centre.
                    if (GetDPTZLevel(camIdx) == 0)
                    {
                        DigitalZoomRestore(camIdx);
                    }
                    else
                    {
                        DigitalZoomOnCenter(camIdx, m_trackBarDPtz[camIdx].Value, width, height);
                    }
                }
            }
        }
        
        private void m_trackBarDPtz_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // While the manual-change flag is set, one value change is skipped. The finally
                // block clears the flag, so only that single change is affected.
                if (m_isManualChangeDPTZLevel)
                {
                    return;
                }

                // The track bar's Tag holds its camera index. Any change also shows that camera's
                // DPTZ panel.
                int idx = (int)((TrackBar)sender).Tag;
                m_tableLayoutPanelDPTZ[idx].Visible = true;
                int level = m_trackBarDPtz[idx].Value;

                int width = m_playbackSdkPanel.Width;
                int height = m_playbackSdkPanel.Height;

                if (idx >= 0)
                {
                    // Level 0 restores the full view. Any other level zooms on the centre at that
                    // level, sized to the SDK panel.
                    if (level == 0)
                    {
                        DigitalZoomRestore(idx);
                    }
                    else
                    {
                        DigitalZoomOnCenter(idx, level, width, height);
                    } 
                }                              
            }
            finally
            {
                m_isManualChangeDPTZLevel = false;
            }
        }

        private void UpdateFishEyeModeAfterSelect(int idx, SDKContainer.FishEyeMode mode)
        {
            // The mode is stored and the camera's fish-eye controls redrawn before the SDK is
            // told.
            m_fishEyeMode[idx] = mode;
            UpdateFishEyeGUI(idx);
            
            // The flag becomes true as soon as any camera uses a mode other than No.
            bool isAllNoFishEye = false;
            for (int i = 0; i < m_fishEyeMode.Length; i++)
            {
                if (m_fishEyeMode[i] != SDKContainer.FishEyeMode.No)
                {
                    isAllNoFishEye = true;
                    break;
                }
            }

            m_sdkContainer.SetFishEyeMode(idx, m_fishEyeMode[idx]);
            // Quad decode is enabled only when every camera's fish-eye mode is No.
            m_sdkContainer.EnableQuadDecode( !isAllNoFishEye);
        }

        private void m_btnFishEyeDualViewEnabled_Click(object sender, EventArgs e)
        {
            int idx = (int)(((Button)sender).Tag);

            UpdateFishEyeModeAfterSelect(idx, SDKContainer.FishEyeMode.DualView);
        }
                
        private void m_btnFishEyeNo_Click(object sender, EventArgs e)
        {
            int idx = (int)(((Button)sender).Tag);

            // The button toggles between No and PTZ. Any other mode, such as DualView, is left
            // unchanged, but the steps after it still run.
            if (m_fishEyeMode[idx] == SDKContainer.FishEyeMode.No)
            {
                UpdateFishEyeModeAfterSelect(idx, SDKContainer.FishEyeMode.PTZ);
            }
            else if (m_fishEyeMode[idx] == SDKContainer.FishEyeMode.PTZ)
            {
                UpdateFishEyeModeAfterSelect(idx, SDKContainer.FishEyeMode.No);
            }
           
            // Every press disables DPTZ for this camera and shows its information label.
            // Restarting the timer gives the label a full interval each time.
            m_btnDPTZ[idx].Enabled = false;
            m_informationLbl[idx].Visible = true;  

            m_informationLblTimer.Stop();
            m_informationLblTimer.Start();
        }
        
        private void m_btnFishEyeEnabled_Click(object sender, EventArgs e)
        {
            int idx = (int)(((Button)sender).Tag);
                        
            UpdateFishEyeModeAfterSelect(idx, SDKContainer.FishEyeMode.PTZ);
        }

        private void m_btnCapture_Click(object sender, EventArgs e)
        {
            int idx = (int)(((Button)sender).Tag);
            // The capture request carries the camera index and is raised only when a handler is
            // attached.
            if (m_onCaptureClickedEvent != null) m_onCaptureClickedEvent(this, idx);
        }      
    }    
}
