/*
 * Handles the face-detection and thumbnail-search parts of the playback log control. It turns
 * clicks, mouse moves, zoom and up/down requests on the thumbnail slots into new time ranges and
 * raises them through the control's events. It also forwards events from the face-detection bar
 * and the advanced search form outward. Most handlers share m_searchedRecordingLogRange: the gap
 * between its first two entries is the slot width, and the slot index held in a control's Tag
 * picks a time from it, so SetSearchedRecordingLogRange must have stored at least two entries
 * first. Hover buttons on each slot are shown on mouse move and hidden by that slot's timer, and
 * the picture-box image changes made here happen under m_lockImages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ProjectGlobal;
using PlaybackCtrl;
using static VV.SDKContainer;
using VV.Playback;
using VV.Playback.PlaybackLogCtrl;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Passes a face search from the range view outward with its time, camera and face id;
        /// sender and idx are not used here.
        /// </summary>
        private void faceDetectionRangeModeUI_OnSearchEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId)
        {
            OnTnFaceDetectionImageSearchModeChangedEvent?.Invoke(dateTime, camNum, faceId);
        }
        private void faceDetectionFunctionBar_OnSelectedCamChanged(int camNum)
        {
            // Raises the current selected time again, unchanged, so listeners can refresh after
            // the camera choice changes.
            OnChangeSelectedDateTimeEvent?.Invoke(m_selectedDateTime);
        }
        private void faceDetectionFunctionBar_OnFaceFilterChanged(string face_filter)
        {
            // Raises the current selected time again, unchanged, so listeners can refresh after
            // the face filter changes.
            OnChangeSelectedDateTimeEvent?.Invoke(m_selectedDateTime);
        }
        /// <summary>
        /// Builds one flag per camera from the function bar's choice. 0 means every camera; any
        /// other value is a 1-based camera number, so 5 sets only index 4. A number above
        /// MAX_NUM_OF_CAM would index past the end of the array.
        /// </summary>
        public bool[] GetFaceDetectionSingleModeSelectedCam()
        {
            int camNum = faceDetectionFunctionBar.GetSelectedCamNum();

            bool[] isSelectedCam = new bool[ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM];
            // All cams
            if (camNum == 0)
            {
                // The array the helper returns replaces the local one, so the result depends on
                // that return value and not on the freshly allocated array.
                isSelectedCam = CalroZa.EnvironmentManager.SetboolArrayToSameValue(isSelectedCam, true);
            }
            // Single cam
            else
            {
                isSelectedCam = CalroZa.EnvironmentManager.SetboolArrayToSameValue(isSelectedCam, false);
                isSelectedCam[camNum - 1] = true;

            }

            return isSelectedCam;
        }
        public string GetFaceFilter()
        {
            return faceDetectionFunctionBar.GetFaceFilter();
        }
        /// <summary>
        /// Moves the thumbnail range earlier (up) or later (down) by MAX_NUM_OF_RECORDING_LOG / 6
        /// slot widths, keeping the width the same. The division by 6 is integer division and
        /// happens before the multiply. For example, with a 10-minute slot width and a quotient of
        /// k, the start moves 10·k minutes, and 10 is passed on as the width.
        /// </summary>
        private void faceDetectionRangeModeUI_OnUpDownEvent(object sender, bool isUp)
        {
            // Up
            if (isUp)
            {
                // Slot width in minutes is the gap between the first two slot times; the zoom
                // handlers below derive it the same way.
                TimeSpan dateTimeRange = m_searchedRecordingLogRange[1] - m_searchedRecordingLogRange[0];
                Decimal dateTimeRangeInMin = Convert.ToDecimal(dateTimeRange.TotalMinutes);

                DateTime firstDate = m_searchedRecordingLogRange[0];

                if (OnChangeThumbnailToMinEvent != null)
                {
                    // The flag and the combo box are reset before the event is raised, so handlers
                    // already see minute-zoom state and the first fixed search-time entry.
                    m_isZoomedInMin = true;
                    comboBoxFixedTnSearchTime.SelectedIndex = 0;
                    // The width passed on is truncated to whole minutes by the int cast, so a
                    // 1.5-minute width would be sent as 1.
                    OnChangeThumbnailToMinEvent((firstDate).AddMinutes((double)(-(Global.MAX_NUM_OF_RECORDING_LOG / 6) * dateTimeRangeInMin)), (int)dateTimeRangeInMin);
                }
            }
            else
            {
                TimeSpan dateTimeRange = m_searchedRecordingLogRange[1] - m_searchedRecordingLogRange[0];
                Decimal dateTimeRangeInMin = Convert.ToDecimal(dateTimeRange.TotalMinutes);

                DateTime firstDate = m_searchedRecordingLogRange[0];

                if (OnChangeThumbnailToMinEvent != null)
                {
                    m_isZoomedInMin = true;
                    comboBoxFixedTnSearchTime.SelectedIndex = 0;
                    OnChangeThumbnailToMinEvent((firstDate).AddMinutes((double)((Global.MAX_NUM_OF_RECORDING_LOG / 6) * dateTimeRangeInMin)), (int)dateTimeRangeInMin);
                }
            }
        }

        /// <summary>
        /// Zoom in divides the current slot width by the number of slots, rounds up and keeps at
        /// least 1 minute. A quotient of 0.25 becomes 1, and a quotient of 1.5 becomes 2. Zoom out
        /// steps the width up one fixed level, and the new range starts at the clicked slot's time,
        /// rounded down.
        /// </summary>
        private void faceDetectionRangeModeUI_OnZoomEvent(object sender, int idx, bool isZoomIn)
        {
            if (isZoomIn)
            {
                TimeSpan dateTimeRange = m_searchedRecordingLogRange[1] - m_searchedRecordingLogRange[0];
                Decimal dateTimeRangeInMin = Convert.ToDecimal(dateTimeRange.TotalMinutes) / Convert.ToDecimal(Global.MAX_NUM_OF_RECORDING_LOG);
                dateTimeRangeInMin = Math.Ceiling(dateTimeRangeInMin);
                if (dateTimeRangeInMin < 1)
                {
                    dateTimeRangeInMin = 1;
                }

                // The event is skipped when the new width equals the current one. With a current
                // width of 1 minute, the new width is also 1, so zooming in stops at one minute
                // per slot.
                if (dateTimeRangeInMin != (int)dateTimeRange.TotalMinutes)
                {

                    if (OnChangeThumbnailToMinEvent != null)
                    {
                        m_isZoomedInMin = true;
                        comboBoxFixedTnSearchTime.SelectedIndex = 0;
                        // The zoomed-in range starts exactly at the chosen slot's own time, with
                        // no shift back.
                        OnChangeThumbnailToMinEvent(m_searchedRecordingLogRange[idx], (int)dateTimeRangeInMin);
                    }
                }
            }
            else
            {
                TimeSpan dateTimeRange = m_searchedRecordingLogRange[1] - m_searchedRecordingLogRange[0];
                int dateTimeRangeInMin = 10;
                // Steps the slot width up one level: 10 minutes, then an hour, a
                // day, a week and 30 days. A width of 30 days or more keeps 10 minutes.
                if (dateTimeRange.TotalMinutes < 10)
                {
                    dateTimeRangeInMin = 10;
                }
                else if (dateTimeRange.TotalMinutes < 60)
                {
                    dateTimeRangeInMin = 60;
                }
                else if (dateTimeRange.TotalMinutes < 60 * 24)
                {
                    dateTimeRangeInMin = 60 * 24;
                }
                else if (dateTimeRange.TotalMinutes < 60 * 24 * 7)
                {
                    dateTimeRangeInMin = 60 * 24 * 7;
                }
                else if (dateTimeRange.TotalMinutes < 60 * 24 * 30)
                {
                    dateTimeRangeInMin = 60 * 24 * 30;
                }
                if (dateTimeRangeInMin != (int)dateTimeRange.TotalMinutes)
                {
                    if (OnChangeThumbnailToMinEvent != null)
                    {
                        m_isZoomedInMin = true;
                        comboBoxFixedTnSearchTime.SelectedIndex = 0;
                        DateTime roundedDateTimeTmp = m_searchedRecordingLogRange[idx];
                        // Rounds the start down to a multiple of 10 minutes and clears the
                        // seconds.
                        roundedDateTimeTmp = new DateTime(roundedDateTimeTmp.Year, roundedDateTimeTmp.Month, roundedDateTimeTmp.Day, roundedDateTimeTmp.Hour, roundedDateTimeTmp.Minute - roundedDateTimeTmp.Minute % 10, 0);
                        // For widths of an hour or more, the start is also cut back to the whole
                        // hour. For example, 14:37:25 becomes 14:30:00 after the first step and
                        // 14:00:00 after this one.
                        if (dateTimeRangeInMin >= 60)
                        {
                            roundedDateTimeTmp = new DateTime(roundedDateTimeTmp.Year, roundedDateTimeTmp.Month, roundedDateTimeTmp.Day, roundedDateTimeTmp.Hour, 0, 0);
                        }
                        OnChangeThumbnailToMinEvent(roundedDateTimeTmp, dateTimeRangeInMin);
                    }
                }
            }
        }

        /// <summary>
        /// Starts playback of one camera at a face image's time and makes that camera the only
        /// selected one.
        /// </summary>
        private void faceDetectionImageViewList_OnPlaybackEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId)
        {
            // camNum is 1-based and is made global by adding the section offset. With 4 cameras
            // per section, section 2, camera 3 gives 2*4 + 2 = 10.
            m_selectedCamIndex = m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion() + (camNum - 1);
            // The list is cleared first so that only this camera stays selected.
            m_selectedCamIndexList.Clear();
            m_selectedCamIndexList.Add(m_selectedCamIndex);

            if (OnCamSelectionChangedEvent != null)
            {
                OnCamSelectionChangedEvent(m_selectedCamIndex);
            }
            if (OnPlaybackSelectedDateTimeEvent != null)
            {
                // The last argument is a one-bit camera mask: camNum 3 gives 1 << 2 = 4.
                OnPlaybackSelectedDateTimeEvent(dateTime, true, 1 << (camNum - 1));
            }

            // The thumbnail popup is hidden and both log panels are repainted so the bar shows the
            // new selection.
            m_poperContainerForPlaybackThumbnail.Hide();

            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
        }

        /// <summary>
        /// Puts the face bar into its back-button state showing the chosen face image, then raises
        /// the face search. idx is 1-based here, so image 1 is list entry 0.
        /// </summary>
        private void faceDetectionImageViewList_OnSearchEvent(object sender, int idx, int camNum, DateTime dateTime, uint faceId)
        {
            faceDetectionFunctionBar.SetShowBackUI(true);
            faceDetectionFunctionBar.SetSelectedImage(true, m_faceDetectionImageViewList[idx - 1].GetImage());
            OnTnFaceDetectionImageSearchModeChangedEvent?.Invoke(dateTime, camNum, faceId);
        }
        /// <summary>
        /// Raises the back event first, then the unchanged selected time again, so listeners get
        /// both in that order.
        /// </summary>
        private void faceDetectionFunctionBar_OnBackClicked()
        {
            OnFaceDetectionFunctionBarBackClickedEvent?.Invoke();
            OnChangeSelectedDateTimeEvent?.Invoke(m_selectedDateTime);
        }
        /// <summary>
        /// Maps the bar's mode to a thumbnail request mode. A mode other than Single or Range
        /// leaves m_reqThumbnailModes as it was, but the change event is still raised with it.
        /// </summary>
        private void faceDetectionFunctionBar_OnFaceDetectionModeChanged(FaceDetectionFunctionBar.FaceDetectionMode mode)
        {

            switch (mode)
            {
                case FaceDetectionFunctionBar.FaceDetectionMode.Single:
                    m_reqThumbnailModes = ReqThumbnailModes.FaceDetectionImageSingleMode;
                    break;
                case FaceDetectionFunctionBar.FaceDetectionMode.Range:
                    m_reqThumbnailModes = ReqThumbnailModes.FaceDetectionImageRangeMode;
                    break;
            }
            OnThumnailModeChangedEvent?.Invoke(m_reqThumbnailModes);
        }
        public void SetFaceDetectionSearchTime(int idx, DateTime sDateTime, DateTime eDateTime)
        {
            faceDetectionRangeModeUI.SetFaceDetectionSearchTime(idx, sDateTime, eDateTime);
        }

        /// <summary>
        /// Rebuilds the face grid with equal percentage rows and columns. Both layouts give 64
        /// cells: Large is 8x8 at 12.5% each, and Small is 4 rows at 25% by 16 columns at 6.25%.
        /// Styles are cleared first so old entries don't mix with the new counts. Any other layout
        /// value keeps the previous counts.
        /// </summary>
        private void UpdateFaceDetectionLayout(FaceDetectionFunctionBar.FaceDetectionLayout layout)
        {
            tableLayoutPanelFaceDetection.RowStyles.Clear();
            tableLayoutPanelFaceDetection.ColumnStyles.Clear();
            switch (layout)
            {
                case FaceDetectionFunctionBar.FaceDetectionLayout.Large:
                    tableLayoutPanelFaceDetection.RowCount = 8;
                    tableLayoutPanelFaceDetection.ColumnCount = 8;
                    break;
                case FaceDetectionFunctionBar.FaceDetectionLayout.Small:
                    tableLayoutPanelFaceDetection.RowCount = 4;
                    tableLayoutPanelFaceDetection.ColumnCount = 16;
                    break;
            }

            for (int i = 0; i < tableLayoutPanelFaceDetection.RowCount; i++)
            {
                RowStyle row = new RowStyle(SizeType.Percent, (float)100 / tableLayoutPanelFaceDetection.RowCount);
                tableLayoutPanelFaceDetection.RowStyles.Add(row);
            }

            for (int i = 0; i < tableLayoutPanelFaceDetection.ColumnCount; i++)
            {
                ColumnStyle col = new ColumnStyle(SizeType.Percent, (float)100 / tableLayoutPanelFaceDetection.ColumnCount);
                tableLayoutPanelFaceDetection.ColumnStyles.Add(col);
            }
            // Size is updated after the counts change so the new grid gets its height for the
            // current layout.
            UpdateFaceDetectionLayoutSize();
        }
        /// <summary>
        /// Sizes the face grid and the range view from the tab control, leaving 25 pixels of width.
        /// </summary>
        private void UpdateFaceDetectionLayoutSize()
        {
            int size = 25;

            switch (faceDetectionFunctionBar.getFaceDetectionLayout())
            {
                case FaceDetectionFunctionBar.FaceDetectionLayout.Large:
                    tableLayoutPanelFaceDetection.Width = tabControlExtraFunction.Width - size;
                    // In the Large layout the grid is three tab heights tall, minus the function
                    // bar. In the Small layout it is one tab height.
                    tableLayoutPanelFaceDetection.Height = tabControlExtraFunction.Height * 3 - faceDetectionFunctionBar.Height;
                    break;
                case FaceDetectionFunctionBar.FaceDetectionLayout.Small:
                    tableLayoutPanelFaceDetection.Width = tabControlExtraFunction.Width - size;
                    tableLayoutPanelFaceDetection.Height = tabControlExtraFunction.Height - faceDetectionFunctionBar.Height;
                    break;
            }

            faceDetectionRangeModeUI.Width = tabControlExtraFunction.Width - size;
            // The range view always gets a fixed height of 2560 pixels, whatever the tab size.
            faceDetectionRangeModeUI.Height = 2560;
        }
        private void faceDetectionFunctionBar_OnLayoutChanged(FaceDetectionFunctionBar.FaceDetectionLayout layout)
        {
            UpdateFaceDetectionLayout(layout);
        }
        /// <summary>
        /// Shows the waiting image and jumps the log to the time of the slot held in the button's
        /// Tag.
        /// </summary>
        private void m_btnTNSearchLog_Click(object sender, EventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            onShowWaitingImage?.Invoke(0);
            OnGoToLogDateTimeEvent?.Invoke(m_searchedRecordingLogRange[idx], true);
        }
        public void SetDefaultImage(Dictionary<int, Image> defaultImageDictionary)
        {
            m_defaultImageDictionary = defaultImageDictionary;
        }
        /// <summary>
        /// The click target is a 41x41-pixel box around the thumbnail's centre (±20 px, edges
        /// included), which matches where the mouse-move handler shows the hand cursor. A click
        /// inside it selects the slot's time and starts playback from it. A click outside only
        /// changes the selection.
        /// </summary>
        private void m_tnSearchPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            m_poperContainerForPlaybackThumbnail.Hide();

            PictureBox pb = (PictureBox)sender;
            if (e.X >= pb.Width / 2 - 20 && e.X <= pb.Width / 2 + 20 && e.Y >= pb.Height / 2 - 20 && e.Y <= pb.Height / 2 + 20)
            {
                int idx = (int)((PictureBox)sender).Tag;
                // The selected time is stored both as the current and the last manual selection
                // before any event fires.
                m_selectedDateTime = m_searchedRecordingLogRange[idx];
                m_lastManualSelectedDateTime = m_selectedDateTime;
                // Only in MIN display mode does the click also move the selection index, clear the
                // minute-zoom flag and raise the selected-time change.
                if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
                {
                    SetSelectedDateTimeIndex(idx);
                    m_isZoomedInMin = false;
                    if (OnChangeSelectedDateTimeEvent != null)
                    {
                        OnChangeSelectedDateTimeEvent(m_selectedDateTime);
                    }
                    recordingLogBarPanel.Invalidate();
                    recordingLogDateTimePanel.Invalidate();
                }
                if (OnPlaybackSelectedDateTimeEvent != null)
                {
                    OnPlaybackSelectedDateTimeEvent(m_selectedDateTime, false, 0);
                }
            }
            else
            {
                int idx = (int)((PictureBox)sender).Tag;
                // Outside the centre, the time comes from the recording log entry's start, not
                // from the slot range, so idx must also be valid in m_recordingLog.
                m_selectedDateTime = m_recordingLog[idx].startDateTime;
                m_lastManualSelectedDateTime = m_selectedDateTime;
                if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
                {
                    SetSelectedDateTimeIndex(idx);
                    m_isZoomedInMin = false;
                    if (OnChangeSelectedDateTimeEvent != null)
                    {
                        OnChangeSelectedDateTimeEvent(m_selectedDateTime);
                    }
                    recordingLogBarPanel.Invalidate();
                    recordingLogDateTimePanel.Invalidate();
                }
                else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
                {
                    // In HOUR mode, fills m_searchDateTimeRangeInMin with whole minutes on both
                    // sides of the slot time, leaving out the slot time itself. With a length of
                    // 4, it holds t-2, t-1, t+1 and t+2.
                    DateTime tmpDateTime = m_searchedRecordingLogRange[idx];
                    for (int n = 0; n < m_searchDateTimeRangeInMin.Length / 2; n++)
                    {
                        m_searchDateTimeRangeInMin[n] = tmpDateTime.AddMinutes(-1 * (m_searchDateTimeRangeInMin.Length / 2 - n));
                    }
                    for (int n = 0; n < m_searchDateTimeRangeInMin.Length / 2; n++)
                    {
                        m_searchDateTimeRangeInMin[n + m_searchDateTimeRangeInMin.Length / 2] = tmpDateTime.AddMinutes(n + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the play overlay image when the pointer leaves a thumbnail, under the same lock
        /// the other image writers use.
        /// </summary>
        private void m_tnSearchPictureBox_MouseLeave(object sender, EventArgs e)
        {
            int idx = (int)((PictureBox)sender).Tag;
            m_tnSearchPictureBox[idx].Cursor = Cursors.Default;
            lock (m_lockImages)
            {
                m_tnSearchPictureBox[idx].Image = null;
            }
        }

        /// <summary>
        /// Restarting the slot's hide timer while the pointer moves over the button keeps the hover
        /// buttons visible.
        /// </summary>
        private void m_btnTNSearchZoomOut_MouseMove(object sender, MouseEventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            m_delayTNSearchZoomTimer[idx].Stop();
            m_delayTNSearchZoomTimer[idx].Start();
            return;
        }

        private void m_btnTNSearchZoomIn_MouseMove(object sender, MouseEventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            m_delayTNSearchZoomTimer[idx].Stop();
            m_delayTNSearchZoomTimer[idx].Start();
            return;
        }

        /// <summary>
        /// Steps the slot width up one level: under 10 minutes gives 10, under an hour gives 60,
        /// under a day gives a day, under a week gives a week, under 30 days gives 30 days, and
        /// anything longer falls back to 10. A 45-minute width becomes 60, for example.
        /// </summary>
        private void m_btnTNSearchZoomOut_Click(object sender, EventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            TimeSpan dateTimeRange = m_searchedRecordingLogRange[1] - m_searchedRecordingLogRange[0];
            int dateTimeRangeInMin = 10;
            if (dateTimeRange.TotalMinutes < 10)
            {
                dateTimeRangeInMin = 10;
            }
            else if (dateTimeRange.TotalMinutes < 60)
            {
                dateTimeRangeInMin = 60;
            }
            else if (dateTimeRange.TotalMinutes < 60 * 24)
            {
                dateTimeRangeInMin = 60 * 24;
            }
            else if (dateTimeRange.TotalMinutes < 60 * 24 * 7)
            {
                dateTimeRangeInMin = 60 * 24 * 7;
            }
            else if (dateTimeRange.TotalMinutes < 60 * 24 * 30)
            {
                dateTimeRangeInMin = 60 * 24 * 30;
            }
            if (dateTimeRangeInMin != (int)dateTimeRange.TotalMinutes)
            {
                if (OnChangeThumbnailToMinEvent != null)
                {
                    m_isZoomedInMin = true;
                    comboBoxFixedTnSearchTime.SelectedIndex = 0;
                    // The start is moved back by idx slots of the new width before rounding. With
                    // idx 3 and a new width of 60, it moves back 180 minutes and is then cut to
                    // the whole hour.
                    DateTime roundedDateTimeTmp = m_searchedRecordingLogRange[idx].AddMinutes(-idx * dateTimeRangeInMin);
                    roundedDateTimeTmp = new DateTime(roundedDateTimeTmp.Year, roundedDateTimeTmp.Month, roundedDateTimeTmp.Day, roundedDateTimeTmp.Hour, roundedDateTimeTmp.Minute - roundedDateTimeTmp.Minute % 10, 0);
                    if (dateTimeRangeInMin >= 60)
                    {
                        roundedDateTimeTmp = new DateTime(roundedDateTimeTmp.Year, roundedDateTimeTmp.Month, roundedDateTimeTmp.Day, roundedDateTimeTmp.Hour, 0, 0);
                    }
                    OnChangeThumbnailToMinEvent(roundedDateTimeTmp, dateTimeRangeInMin);
                }
            }
            return;
        }

        /// <summary>
        /// Stores two separate copies of the slot times, so later changes to the caller's array or
        /// to one copy do not affect the other. Then it repaints every search thumbnail.
        /// </summary>
        public void SetSearchedRecordingLogRange(DateTime[] dateTime)
        {
            m_searchedRecordingLogRange = (DateTime[])dateTime.Clone();

            m_tnSearchModeDateTime = (DateTime[])dateTime.Clone();


            lock (m_lockImages)
            {
                for (int i = 0; i < m_tnSearchPictureBox.Length; i++)
                {
                    m_tnSearchPictureBox[i].Invalidate();

                }
            }
        }
        /// <summary>
        /// Shows the loading state before raising the zoom request, so it is visible while handlers
        /// run.
        /// </summary>
        private void TriggerZoomIn()
        {
            SetLoading();
            OnLogZoomInEvent?.Invoke();
        }
        private void TriggerZoomOut()
        {
            SetLoading();
            OnLogZoomOutEvent?.Invoke();
        }
        /// <summary>
        /// Same width calculation as the range-view zoom in, rounded up and at least 1 minute. Here
        /// the new start is moved back by idx slots of the new width, which puts the clicked slot's
        /// time idx slots after the new start.
        /// </summary>
        private void m_btnTNSearchZoomIn_Click(object sender, EventArgs e)
        {
            int idx = (int)((Button)sender).Tag;
            TimeSpan dateTimeRange = m_searchedRecordingLogRange[1] - m_searchedRecordingLogRange[0];
            Decimal dateTimeRangeInMin = Convert.ToDecimal(dateTimeRange.TotalMinutes) / Convert.ToDecimal(Global.MAX_NUM_OF_RECORDING_LOG);
            dateTimeRangeInMin = Math.Ceiling(dateTimeRangeInMin);
            if (dateTimeRangeInMin < 1)
            {
                dateTimeRangeInMin = 1;
            }

            if (dateTimeRangeInMin != (int)dateTimeRange.TotalMinutes)
            {
                if (OnChangeThumbnailToMinEvent != null)
                {
                    m_isZoomedInMin = true;
                    comboBoxFixedTnSearchTime.SelectedIndex = 0;
                    // With idx 2 and a new width of 5 minutes, the range starts 10 minutes before
                    // the clicked slot's time.
                    OnChangeThumbnailToMinEvent((m_searchedRecordingLogRange[idx]).AddMinutes((double)((-idx) * dateTimeRangeInMin)), (int)dateTimeRangeInMin);
                }
            }
        }

        /// <summary>
        /// Runs once after the pointer has stopped moving over a slot for the timer interval. It
        /// hides that slot's three hover buttons and stops the timer until the next move restarts
        /// it.
        /// </summary>
        private void m_delayTNSearchZoomTimer_Tick(object sender, System.EventArgs e)
        {
            int idx = (int)((System.Windows.Forms.Timer)sender).Tag;
            m_btnTNSearchZoomIn[idx].Visible = false;
            m_btnTNSearchZoomOut[idx].Visible = false;
            m_btnTNSearchLog[idx].Visible = false;
            m_delayTNSearchZoomTimer[idx].Stop();
        }


        /// <summary>
        /// Zoom buttons appear only outside MIN mode, while the log button always appears. The
        /// timer restart pushes back the moment the buttons hide.
        /// </summary>
        private void m_tnSearchPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            int idx = (int)((PictureBox)sender).Tag;
            if (m_logDisplayMode != PlaybackViewManager.LogDisplayMode.MIN)
            {
                m_btnTNSearchZoomIn[idx].Visible = true;
                m_btnTNSearchZoomOut[idx].Visible = true;
            }
            m_btnTNSearchLog[idx].Visible = true;

            m_delayTNSearchZoomTimer[idx].Stop();
            m_delayTNSearchZoomTimer[idx].Start();
            lock (m_lockImages)
            {
                // The play overlay is set on every move and removed again on mouse leave.
                m_tnSearchPictureBox[idx].Image = global::VV.Properties.Resources.pb_play;
            }
            PictureBox pb = (PictureBox)sender;
            if (e.X >= pb.Width / 2 - 20 && e.X <= pb.Width / 2 + 20 && e.Y >= pb.Height / 2 - 20 && e.Y <= pb.Height / 2 + 20)
            {
                pb.Cursor = Cursors.Hand;
            }
            else
            {
                pb.Cursor = Cursors.Default;
            }

            return;
        }
        /// <summary>
        /// Returns one image copy per playback-section position, with null where no image exists.
        /// When called off the UI thread on a created control, the call is marshalled to the UI
        /// thread and returns that result. If the control is not created yet, it runs on the
        /// calling thread.
        /// </summary>
        public Image[] GetPreviewImage()
        {
            if (this.InvokeRequired && this.Created)
            {
                return (Image[])this.Invoke(new GetPreviewImageDel(GetPreviewImage));
            }

            Image[] resultImgArray = new Image[Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION];
            for (int i = 0; i < resultImgArray.Length; i++)
            {
                int img_idx = i;
                // Maps a position to a preview box index that depends on the camera count. For 8
                // cameras, positions 4–11 map to 8–15. For 9 cameras, positions 5–12 map to 8–15.
                // For 12 cameras, positions 7–12 map to 10–15. Positions below those ranges keep
                // their own index.
                if (m_maxCamNum == 8)
                {
                    if (i <= 3)
                    {
                        img_idx = i;
                    }
                    else if (i <= 11)
                    {
                        img_idx = i + 4;
                    }
                }
                else if (m_maxCamNum == 9)
                {
                    if (i <= 4)
                    {
                        img_idx = i;
                    }
                    else if (i <= 12)
                    {
                        img_idx = i + 3;
                    }
                }
                else if (m_maxCamNum == 12)
                {
                    if (i <= 6)
                    {
                        img_idx = i;
                    }
                    else if (i <= 12)
                    {
                        img_idx = i + 3;
                    }
                }
                lock (m_lockImages)
                {
                    // Positions at or past m_maxCamNum always get null, even if the mapped box has
                    // an image.
                    if (m_previewPictureBox[img_idx].BackgroundImage != null && i < m_maxCamNum)
                    {
                        // Cloning inside the lock gives the caller its own image, which later
                        // changes to the box cannot alter.
                        resultImgArray[i] = (Image)m_previewPictureBox[img_idx].BackgroundImage.Clone();
                    }
                    else
                    {
                        resultImgArray[i] = null;
                    }
                }
            }

            return resultImgArray;
        }
        /// <summary>
        /// The popup's Tag holds the preview PictureBox it was opened for. Clicks act only for NXR
        /// sources, and only when that box has an image.
        /// </summary>
        private void m_playbackThumbnailCtrl_OnMouseClickEvent(object sender)
        {
            PictureBox pbx = (PictureBox)m_poperContainerForPlaybackThumbnail.Tag;
            if (m_isNXR && pbx.BackgroundImage != null)
            {
                int idx = GetPreviewCamNum(pbx);
                // Turns the box's camera number into a global camera index using the current
                // section offset.
                m_selectedCamIndex = m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion() + idx;
                if (OnCamSelectionChangedEvent != null)
                {
                    OnCamSelectionChangedEvent(m_selectedCamIndex);
                }
                if (OnPlaybackSelectedDateTimeEvent != null)
                {
                    OnPlaybackSelectedDateTimeEvent(m_selectedDateTime, false, 0);
                }
                Console.WriteLine("Hide..............7");
                m_poperContainerForPlaybackThumbnail.Hide();
                recordingLogBarPanel.Invalidate();
                recordingLogDateTimePanel.Invalidate();
            }
        }
        private void m_playbackThumbnailCtrl_OnMouseLeaveEvent(object sender)
        {
            m_poperContainerForPlaybackThumbnail.Hide();
        }
        /// <summary>
        /// Creates the date labels, camera name boxes and search check boxes, then connects the
        /// advanced search form's events to this control.
        /// </summary>
        private void InitComponets()
        {
            #region

            #region

            nxrFunctionPanel.Visible = false;
            #endregion

            #region

            // Makes one more label than there are log slots, so there is a label at each slot
            // boundary. All labels share the Font object created for label 0.
            for (Int16 i = 0; i < (Global.MAX_NUM_OF_RECORDING_LOG + 1); i++)
            {
                m_datetimeIdxLbl[i] = new System.Windows.Forms.Label();
                if (i == 0)
                {
                    m_datetimeIdxLbl[i].Font = new Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    m_datetimeIdxLbl[i].Font = m_datetimeIdxLbl[0].Font;
                }
                m_datetimeIdxLbl[i].AutoSize = true;
                // X is the left margin, minus the deselect button width, plus i equal steps across
                // the usable bar width. The two half-width terms of label 0 cancel out. The step
                // uses integer division, so any remainder pixels collect at the right end.
                m_datetimeIdxLbl[i].Location = new Point(m_datetimeIdxLbl[0].Width / 2 + (LEFT_MARGIN_TO_DATETIME - btnDeselectAll.Width) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - m_datetimeIdxLbl[0].Width / 2, TOP_MARGIN_FROM_TITLE_TO_DATETIME);
                m_datetimeIdxLbl[i].TextAlign = ContentAlignment.MiddleCenter;
                m_datetimeIdxLbl[i].Name = "datetimeIdx" + i.ToString();
                m_datetimeIdxLbl[i].TabIndex = 0;
                // Shows every ((MAX_NUM_OF_RECORDING_LOG + 1) / 8)-th label. When the label count
                // is a multiple of 8, exactly eight labels show: 0, k, 2k through 7k. The count
                // must be at least 8, or the modulo divides by zero.
                if (i % ((Global.MAX_NUM_OF_RECORDING_LOG + 1) / 8) == 0)
                {
                    m_datetimeIdxLbl[i].Visible = true;
                }
                else
                {
                    m_datetimeIdxLbl[i].Visible = false;
                }
            }

            recordingLogDateTimePanel.Controls.AddRange(m_datetimeIdxLbl);

            for (Int16 i = 0; i < m_cameraIdxTextBox.Length; i++)
            {
                m_cameraIdxTextBox[i] = new TextBox();
                if (i == 0)
                {
                    m_cameraIdxTextBox[i].Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    m_cameraIdxTextBox[i].Font = m_cameraIdxTextBox[0].Font;
                }
                m_cameraIdxTextBox[i].BorderStyle = BorderStyle.None;
                m_cameraIdxTextBox[i].AutoSize = false;
                // Rows repeat for each section: i modulo the cameras per section picks the row,
                // and each row is the bar height (less margins) divided by m_maxCamNum.
                m_cameraIdxTextBox[i].Location = new Point(1, 4 + ((i % GetMaxNumOfCamInPlaybackSecion()) * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum)));
                m_cameraIdxTextBox[i].Name = "cameraIdx" + (i + 1).ToString();
                m_cameraIdxTextBox[i].Size = new System.Drawing.Size(CAMERA_NAME_WIDTH, 20);
                m_cameraIdxTextBox[i].TabIndex = 0;
                m_cameraIdxTextBox[i].Click += new EventHandler(m_cameraIdxLbl_Click);
                m_cameraIdxTextBox[i].TextAlign = HorizontalAlignment.Right;
                m_cameraIdxTextBox[i].ReadOnly = true;
            }
            // These check boxes are not added to any panel here. They are handed to the advanced
            // search form together with m_selectSearchCamIndex.
            for (int i = 0; i < Global.MAX_NUM_OF_CAM_IN_A_NXR; i++)
            {
                m_cameraIdxCheckBoxForSearching[i] = new CheckBox();
                if (i == 0)
                {
                    m_cameraIdxCheckBoxForSearching[i].Font = new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
                }
                else
                {
                    m_cameraIdxCheckBoxForSearching[i].Font = m_cameraIdxCheckBoxForSearching[0].Font;
                }
                m_cameraIdxCheckBoxForSearching[i].Name = "cameraIdx" + (i + 1).ToString();
                m_cameraIdxCheckBoxForSearching[i].SetBounds(0, 0, 180, 18);
                m_cameraIdxCheckBoxForSearching[i].AutoEllipsis = true;
                m_cameraIdxCheckBoxForSearching[i].TabIndex = 0;
                m_cameraIdxCheckBoxForSearching[i].Visible = true;
            }

            recordingLogBarPanel.Controls.AddRange(m_cameraIdxTextBox);

            m_formAdvancedPlaybackSearch.OnSearchStartEvent += new FormAdvancedPlaybackSearch.SearchStartEvent(m_formAdvancedPlaybackSearch_OnSearchStartEvent);
            m_formAdvancedPlaybackSearch.OnSearchStartPlayBack += new FormAdvancedPlaybackSearch.SearchStartPlayBack(m_formAdvancedPlaybackSearch_OnSearchStartPlayBack);
            m_formAdvancedPlaybackSearch.OnRecordingLogRangeBeginClickedEvent += new FormAdvancedPlaybackSearch.RecordingLogRangeBeginClickedEvent(m_formAdvancedPlaybackSearch_OnRecordingLogRangeBeginClickedEvent);
            m_formAdvancedPlaybackSearch.OnRecordingLogRangeEndClickedEvent += new FormAdvancedPlaybackSearch.RecordingLogRangeEndClickedEvent(m_formAdvancedPlaybackSearch_OnRecordingLogRangeEndClickedEvent);
            m_formAdvancedPlaybackSearch.OnLoadLogEvent += new FormAdvancedPlaybackSearch.LoadLogEvent(m_formAdvancedPlaybackSearch_OnLoadLogEvent);
            m_formAdvancedPlaybackSearch.SetCameraList(m_cameraIdxCheckBoxForSearching, m_selectSearchCamIndex);

            #endregion
            #endregion
        }

        /// <summary>
        /// Jumps the log to the loaded time and then requests playback at that time with no camera
        /// mask, in that order.
        /// </summary>
        private void m_formAdvancedPlaybackSearch_OnLoadLogEvent(object sender, DateTime loadDateTime, bool isNeedToPlay)
        {
            onShowWaitingImage?.Invoke(0);
            OnGoToLogDateTimeEvent?.Invoke(loadDateTime, true);
            OnPlaybackSelectedDateTimeEvent?.Invoke(loadDateTime, false, 0);
        }
        private void m_formAdvancedPlaybackSearch_OnSearchStartPlayBack(object sender, DateTime startDateTime, int camIndex)
        {
            OnSearchStartPlayBack?.Invoke(this, startDateTime, camIndex, m_isNXR);
        }
        /// <summary>
        /// isSuccess is passed by ref, so a listener's result flows back to the search form through
        /// this forwarder.
        /// </summary>
        private void m_formAdvancedPlaybackSearch_OnSearchStartEvent(object sender, SearchDataInfoTypes searchDataInfoType, DateTime startDateTime, DateTime stopDateTime, string keyword, ulong camNum, SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess)
        {
            OnSearchStartEvent?.Invoke(this, searchDataInfoType, startDateTime, stopDateTime, keyword, camNum, searchFilterOption, data, ref isSuccess);
        }
        private void m_formAdvancedPlaybackSearch_OnRecordingLogRangeEndClickedEvent(object sender)
        {
            // The range end click raises the go-to-start event, and the begin click below raises
            // the go-to-end event; each first shows the waiting image.
            onShowWaitingImage?.Invoke(0);
            OnGoToLogStartEvent?.Invoke();
        }

        private void m_formAdvancedPlaybackSearch_OnRecordingLogRangeBeginClickedEvent(object sender)
        {
            onShowWaitingImage?.Invoke(0);
            OnGoToLogEndEvent?.Invoke();

        }
        private void remoteDataSearchCtrl_OnSearchStartPlayBack(object sender, DateTime startDateTime, int camIndex)
        {
            OnSearchStartPlayBack?.Invoke(this, startDateTime, camIndex, m_isNXR);
        }
        /// <summary>
        /// Mirrors a camera check box's enabled state on its preview select button, painting it
        /// DimGray when disabled and transparent when enabled. The channel from the Tag is mapped
        /// to a button index exactly as in GetPreviewImage.
        /// </summary>
        private void m_cameraIdxCheckBox_EnabledChanged(object sender, EventArgs e)
        {
            int channelNumber = System.Convert.ToInt32(((CheckBox)sender).Tag);
            int idx = channelNumber;
            if (m_maxCamNum == 8)
            {
                if (channelNumber <= 3)
                {
                    idx = channelNumber;
                }
                else if (channelNumber <= 11)
                {
                    idx = channelNumber + 4;
                }
            }
            else if (m_maxCamNum == 9)
            {
                if (channelNumber <= 4)
                {
                    idx = channelNumber;
                }
                else if (channelNumber <= 12)
                {
                    idx = channelNumber + 3;
                }
            }
            else if (m_maxCamNum == 12)
            {
                if (channelNumber <= 6)
                {
                    idx = channelNumber;
                }
                else if (channelNumber <= 12)
                {
                    idx = channelNumber + 3;
                }
            }
            m_previewSelectButton[idx].Enabled = ((CheckBox)sender).Enabled;
            if (((CheckBox)sender).Enabled == true)
            {
                m_previewSelectButton[idx].BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                m_previewSelectButton[idx].BackColor = System.Drawing.Color.DimGray;
            }
        }

        /// <summary>
        /// Shows the tick image on the mapped preview select button while its check box is checked,
        /// and clears it otherwise. It uses the same channel-to-index mapping and writes under
        /// m_lockImages.
        /// </summary>
        private void m_cameraIdxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int channelNumber = System.Convert.ToInt32(((CheckBox)sender).Tag);
            int idx = channelNumber;
            if (m_maxCamNum == 8)
            {
                if (channelNumber <= 3)
                {
                    idx = channelNumber;
                }
                else if (channelNumber <= 11)
                {
                    idx = channelNumber + 4;
                }
            }
            else if (m_maxCamNum == 9)
            {
                if (channelNumber <= 4)
                {
                    idx = channelNumber;
                }
                else if (channelNumber <= 12)
                {
                    idx = channelNumber + 3;
                }
            }
            else if (m_maxCamNum == 12)
            {
                if (channelNumber <= 6)
                {
                    idx = channelNumber;
                }
                else if (channelNumber <= 12)
                {
                    idx = channelNumber + 3;
                }
            }
            lock (m_lockImages)
            {
                if (((CheckBox)sender).Checked)
                {
                    m_previewSelectButton[idx].BackgroundImage = global::VV.Properties.Resources.Tick;
                }
                else
                {
                    m_previewSelectButton[idx].BackgroundImage = null;
                }
            }
        }
    }
}
