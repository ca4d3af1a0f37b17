/*
 * Handles the playback log control's buttons, the mouse gestures on the recording log bar, the
 * thumbnail cache and the placement of face detection images. A press on the bar records the slot,
 * marker and camera row under the pointer in shared fields. The matching release reads those
 * fields, works out the end slot and then either shifts the selected playback time (thumbnail
 * search) or moves or reselects the marked time range (face detection range). Thumbnail and face
 * image setters can be called from worker threads and re-invoke themselves on the UI thread. The
 * image cache is guarded by two locks, always taken in the order m_lockCachedImageDictionary then
 * m_lockImages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;





using LangTranslationLib;


using CalroZa;



namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Advances the given time by one slot of the current display mode, e.g. 10:00 becomes
        /// 11:00 in HOUR mode and 10:10 in TEN_MINS mode. A mode not listed here leaves the default
        /// DateTime (year 1) as the result.
        /// </summary>
        public DateTime GetNextDateTimeInRecordingLog(DateTime dateTime)
        {
            DateTime nextDateTime = new DateTime();

            if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
            {
                nextDateTime = dateTime.AddDays(1);
            }
            else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
            {
                nextDateTime = dateTime.AddHours(1);
            }
            else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MIN)
            {
                nextDateTime = dateTime.AddMinutes(1);
            }
            else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS)
            {
                nextDateTime = dateTime.AddMinutes(10);
            }
            else if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.MONTH)
            {
                nextDateTime = dateTime.AddMonths(1);
            }



            return nextDateTime;
        }

        /// <summary>
        /// Uses the start time of the log entry at currentIndex, so the index must be within
        /// m_recordingLog.
        /// </summary>
        public DateTime GetNextDateTimeInRecordingLog(int currentIndex)
        {
            return GetNextDateTimeInRecordingLog(m_recordingLog[currentIndex].startDateTime);
        }


        /// <summary>
        /// Stores the feature flags and then adjusts the UI to match: the face detection tabs, the
        /// preview area, the advanced search button and the advanced search form.
        /// </summary>
        public void SetSupportFunction(bool isSupportPOS, bool isSupportVideoComment, bool isSupportPreview, bool faceDetection, bool isSupportPosUseUtf)
        {
            m_isSupportPOS = isSupportPOS;
            m_isSupportVideoComment = isSupportVideoComment;
            m_isSupportPreview = isSupportPreview;

            m_isSupportFace = faceDetection;
            m_isSupportPosUseUtf = isSupportPosUseUtf;

            // The Contains checks let this method be called repeatedly without adding a page twice
            // or removing one that is absent.
            if (faceDetection == false)
            {
                if (tabControlExtraFunction.TabPages.Contains(tabPageFaceDetection))
                {
                    tabControlExtraFunction.TabPages.Remove(tabPageFaceDetection);
                }
                if (tabControlExtraFunction.TabPages.Contains(tabPageFaceDetectionSearch))
                {
                    tabControlExtraFunction.TabPages.Remove(tabPageFaceDetectionSearch);
                }
            }
            else
            {
                if (tabControlExtraFunction.TabPages.Contains(tabPageFaceDetection) == false)
                {
                    tabControlExtraFunction.TabPages.Add(tabPageFaceDetection);
                }
                if (tabControlExtraFunction.TabPages.Contains(tabPageFaceDetectionSearch) == false)
                {
                    tabControlExtraFunction.TabPages.Add(tabPageFaceDetectionSearch);
                }
            }

            // Runs whatever the flag is, so after this step the face detection search page is
            // never shown and only tabPageFaceDetection can remain.
            if (tabControlExtraFunction.TabPages.Contains(tabPageFaceDetectionSearch))
            {
                tabControlExtraFunction.TabPages.Remove(tabPageFaceDetectionSearch);
            }

            // Preview support controls both scrolling of the left panel and whether the
            // extra-function tabs appear at all.
            splitContainer1.Panel1.AutoScroll = m_isSupportPreview;
            tabControlExtraFunction.Visible = m_isSupportPreview;



            // Advanced search needs at least one searchable data source, POS or video comments.
            if (isSupportPOS || isSupportVideoComment)
            {
                btnAdvancedSearch.Enabled = true;
            }
            else
            {
                btnAdvancedSearch.Enabled = false;
            }

            // The UTF flag goes to the form from the stored field, which was set above, so the
            // form sees the same value as this control.
            m_formAdvancedPlaybackSearch.SetSupportFunction(isSupportPOS, isSupportVideoComment, m_isSupportPosUseUtf);

            // A search option request that is still pending is applied now, after the tabs have
            // been rebuilt, and then cleared so it runs only once.
            if (m_isSelectSearchOption)
            {
                UpdatePanelExtraGUI(this, null);
                m_isSelectSearchOption = false;
            }
        }

        public void SetVideoCommentHistoryManager(VideoComment.VideoCommentHistoryManager videoCommentHistoryManager)
        {
            m_formAdvancedPlaybackSearch.SetVideoCommentHistoryManager(videoCommentHistoryManager);
        }

        /// <summary>
        /// Always stores the camera index. When selected is true, the extra panel is refreshed at
        /// once and the flag is reset, so the request is handled only once.
        /// </summary>
        public void SelectSearchOption(bool selected, int selectSearchCamIndex)
        {
            m_isSelectSearchOption = selected;
            m_selectSearchCamIndex = selectSearchCamIndex;

            if (m_isSelectSearchOption)
            {
                UpdatePanelExtraGUI(this, null);
                m_isSelectSearchOption = false;
            }
        }


        public void ReloadPresetVideoCommentGui()
        {
            m_formAdvancedPlaybackSearch.ReloadPresetVideoCommentGui();
        }


        /// <summary>
        /// The date-time labels are laid out from the bar panel's width, so that panel must repaint
        /// whenever the bar is resized.
        /// </summary>
        private void recordingLogBarPanel_ClientSizeChanged(object sender, EventArgs e)
        {
            recordingLogDateTimePanel.Invalidate();
        }

        /// <summary>
        /// Plays from the time last chosen on the log (not seeking, offset 0), closes the thumbnail
        /// popup and repaints both panels so any selection marks update.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (OnPlaybackSelectedDateTimeEvent != null)
            {
                OnPlaybackSelectedDateTimeEvent(m_selectedDateTime, false, 0);
            }

            Console.WriteLine("Hide..............3");
            m_poperContainerForPlaybackThumbnail.Hide();

            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
        }

        /// <summary>
        /// Refreshes the duplicated-recording selection before raising the event, so the backup
        /// handler sees the current selection.
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            UpdateDuplicatedRecSelection();
            if (OnBackupVideoEvent != null)
            {
                OnBackupVideoEvent();
            }
        }

        /// <summary>
        /// Applies only to NXR units whose camera names are loaded, and assumes m_nxrCamName has at
        /// least as many entries as there are checkboxes.
        /// </summary>
        private void UpdateFormAdvancedPlaybackSearchCamName()
        {
            if (m_isNXR && m_nxrCamName != null)
            {
                for (int i = 0; i < m_cameraIdxCheckBoxForSearching.Length; i++)
                {
                    m_cameraIdxCheckBoxForSearching[i].Text = m_nxrCamName[i];
                    // A checkbox stays visible only if its name is longer than the digits of its
                    // 1-based number plus one. For i = 0 the limit is "1".Length + 1 = 2, so at
                    // least 3 characters are needed. For i = 9 the limit is 3, so at least 4 are
                    // needed.
                    m_cameraIdxCheckBoxForSearching[i].Visible = ((m_nxrCamName[i] != null) && (m_nxrCamName[i].Length > (i + 1).ToString().Length + 1));
                }
            }
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            TriggerZoomIn();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            TriggerZoomOut();
        }

        /// <summary>
        /// Begins a drag on the log bar. The drag distance is cleared, the press point is recorded
        /// and the marker flags are reset, so recordingLogBarPanel_MouseUp starts from a clean
        /// state.
        /// </summary>
        private void recordingLogBarPanel_MouseDown(object sender, MouseEventArgs e)
        {
            m_panelMoveDifferent = 0;

            m_panelMouseMovePosition = e.Location;
            m_panelMouseDownPosition = e.Location;

            m_isPanelMouseDown = true;

            recordingLogBarPanel.Cursor = Cursors.Hand;

            m_tnSearchModeDateTimeStartIndexSelected = false;
            m_tnSearchModeDateTimeEndIndexSelected = false;

            // Width of one time slot: the bar width minus the navigation tools, a fixed 25 px and
            // the left margin, split evenly over MAX_NUM_OF_RECORDING_LOG + 1 ticks. For example,
            // 1000 − 200 − 25 − 75 = 700 px over 14 ticks gives 50 px per slot. Integer division
            // drops the remainder.
            int dateTimeIndexWidth = (recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1);


            // Picks the first tick whose X is no more than a third of a slot left of the press.
            // With ticks at 100 and 150 and a 50 px slot the limit is 16. A press at 120 fails
            // tick 0 (20 > 16) and matches tick 1 (−30), so presses past a third of a slot snap
            // forward. If no tick matches, the start index keeps its earlier value.
            for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
            {
                Point position = new Point();

                position.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                position.Y = 15;

                Point posotion2 = new Point();

                posotion2.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                posotion2.Y = recordingLogDateTimePanel.Height;

                if (e.X - position.X <= (dateTimeIndexWidth / 3))
                {
                    m_panelMouseMoveStartIndex = i;


                    // In range-selection modes with preview, outside minute view, pressing on the
                    // slot of the start or end marker arms a drag of that marker. Start is tested
                    // first, so when both markers share a slot the start marker moves.
                    if ((GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode || GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode) && m_isSupportPreview && m_logDisplayMode != PlaybackViewManager.LogDisplayMode.MIN)
                    {
                        if (m_panelMouseMoveStartIndex == m_tnSearchModeDateTimeStartIndex)
                        {
                            recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                            m_tnSearchModeDateTimeStartIndexSelected = true;
                        }
                        else if (m_panelMouseMoveStartIndex == m_tnSearchModeDateTimeEndIndex)
                        {
                            recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                            m_tnSearchModeDateTimeEndIndexSelected = true;
                        }
                    }
                    break;
                }
            }


            // Finds the camera row under the pointer. Each row's bar starts at the first tick and
            // ends at the last tick, and row i sits 4 px plus i row heights down. Rows hidden by
            // m_cameraMonitorRight are skipped, and a null array means every row is shown.
            Rectangle imageBaRectangle = new Rectangle();

            for (short i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
            {
                if (m_cameraMonitorRight == null || m_cameraMonitorRight[i] == true)
                {
                    int imgBarHeight = m_datetimeIdxLbl[0].Height - BAR_HEIGHT_MARGIN;
                    imageBaRectangle.X = LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2;
                    imageBaRectangle.Y = 4 + (i * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum)) + BAR_HEIGHT_MARGIN / 2;
                    imageBaRectangle.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - imageBaRectangle.X;
                    imageBaRectangle.Height = imgBarHeight;


                    if (imageBaRectangle.X <= e.X && e.X <= imageBaRectangle.X + imageBaRectangle.Width
                        && imageBaRectangle.Y <= e.Y && e.Y <= imageBaRectangle.Y + imageBaRectangle.Height)
                    {
                        // Turns the row into a global camera index. In section 1 with 4 cameras
                        // per section, row 2 becomes camera 6.
                        m_selectedCamIndex = m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion() + i;
                        break;
                    }
                }

            }



            // Tests whether the press lies inside the current range, away from both markers. The
            // loop body runs only once because of the break at its end, so the start and end
            // marker positions come from the stored indexes and not from i.
            if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode || GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                if (m_isSupportPreview && m_logDisplayMode != PlaybackViewManager.LogDisplayMode.MIN)
                {
                    for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
                    {
                        Point position = new Point();

                        position.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + m_tnSearchModeDateTimeStartIndex * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                        position.Y = 15;

                        Point posotion2 = new Point();

                        posotion2.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + m_tnSearchModeDateTimeStartIndex * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                        posotion2.Y = recordingLogDateTimePanel.Height;

                        Point position3 = new Point();

                        position3.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + m_tnSearchModeDateTimeEndIndex * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                        position3.Y = 15;

                        Point posotion4 = new Point();

                        posotion4.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + m_tnSearchModeDateTimeEndIndex * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                        posotion4.Y = recordingLogDateTimePanel.Height;


                        // The press must be more than a third of a slot inside each marker. A
                        // press near a marker stays a marker drag, as decided above, and is not
                        // taken as a drag of the whole range.
                        if (posotion2.X + (dateTimeIndexWidth / 3) < e.X && e.X < position3.X - (dateTimeIndexWidth / 3))
                        {
                            Console.WriteLine("Selected");
                            recordingLogBarPanel.Cursor = Cursors.NoMoveHoriz;
                            m_tnSearchModeDateTimeRangeSelected = true;
                            m_tnSearchModeDateTimeStartIndexSelected = false;
                            m_tnSearchModeDateTimeEndIndexSelected = false;
                        }

                        // Refresh repaints at once, so the new cursor and selection state show
                        // before the drag begins.
                        recordingLogBarPanel.Refresh();
                        break;
                    }
 
                }
            }
            
        }


        /// <summary>
        /// Completes a gesture only if the press also started on this panel, so a release coming
        /// from a drag that began elsewhere is ignored.
        /// </summary>
        private void recordingLogBarPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_isPanelMouseDown)
            {
                m_isPanelMouseDown = false;

                recordingLogBarPanel.Cursor = Cursors.Default;

                // Resolves the release slot with the same third-of-a-slot rule used on press, so
                // press and release indexes can be compared directly.
                for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
                {
                    Point position = new Point();

                    position.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                    position.Y = 15;

                    Point posotion2 = new Point();

                    posotion2.X = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1));
                    posotion2.Y = recordingLogDateTimePanel.Height;

                    int dateTimeIndexWidth2 = (recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1);

                    if (e.X - position.X <= (dateTimeIndexWidth2 / 3))
                    {
                        m_panelMouseMoveEndIndex = i;
                        break;
                    }
                }

                // In thumbnail search the drag shifts the viewed time relative to the first log
                // entry. Dragging right gives a negative difference and moves earlier. Dragging
                // left moves later: in HOUR mode, slot 5 to slot 2 gives +3 hours.
                if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode)
                {
                    recordingLogBarPanel.Invalidate();

                    if (m_panelMouseMoveEndIndex > m_panelMouseMoveStartIndex)
                    {
                        int diff = (m_panelMouseMoveEndIndex - m_panelMouseMoveStartIndex) * -1;
                        m_panelMoveDifferent = diff;


                        switch (m_logDisplayMode)
                        {
                            case PlaybackViewManager.LogDisplayMode.MIN:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddMinutes(diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                                // Ten-minute view scales each slot by 10 minutes.
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddMinutes(10 * diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.HOUR:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddHours(diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.DAY:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddDays(diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.MONTH:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddMonths(diff);
                                break;
                        }
                    }
                    else if (m_panelMouseMoveEndIndex < m_panelMouseMoveStartIndex)
                    {
                        int diff = m_panelMouseMoveStartIndex - m_panelMouseMoveEndIndex;
                        m_panelMoveDifferent = diff;

                        switch (m_logDisplayMode)
                        {
                            case PlaybackViewManager.LogDisplayMode.MIN:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddMinutes(diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddMinutes(10 * diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.HOUR:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddHours(diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.DAY:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddDays(diff);
                                break;
                            case PlaybackViewManager.LogDisplayMode.MONTH:
                                m_panelMouseMoveDateTime = m_recordingLog[0].startDateTime.AddMonths(diff);
                                break;
                        }
                    }
                    else
                    {
                        // Press and release in the same slot is a plain click, so the selected
                        // time is left unchanged.
                        return;
                    }

                    Console.WriteLine("Mouse up=" + m_panelMouseMoveDateTime);

                    // The shifted time becomes the selected playback time, and the minute zoom
                    // flag is cleared because the view moved.
                    m_isZoomedInMin = false;
                    m_selectedDateTime = m_panelMouseMoveDateTime;
                }
                else if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode || GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
                {
                    if (m_isSupportPreview && m_logDisplayMode != PlaybackViewManager.LogDisplayMode.MIN)
                    {
                        // Uses the same sign rule as above. When the slots are equal,
                        // m_panelMoveDifferent keeps the zero set on press, which later selects
                        // the camera-click case.
                        if (m_panelMouseMoveEndIndex > m_panelMouseMoveStartIndex)
                        {
                            int diff = (m_panelMouseMoveEndIndex - m_panelMouseMoveStartIndex) * -1;
                            m_panelMoveDifferent = diff;
                        }
                        else if (m_panelMouseMoveEndIndex < m_panelMouseMoveStartIndex)
                        {
                            int diff = m_panelMouseMoveStartIndex - m_panelMouseMoveEndIndex;
                            m_panelMoveDifferent = diff;
                        }


                        // A marker moves by the negated difference, so dragging the start marker
                        // three slots right (difference −3) raises its index by 3.
                        if (m_tnSearchModeDateTimeStartIndexSelected)
                        {
                            m_tnSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent;
                        }
                        else if (m_tnSearchModeDateTimeEndIndexSelected)
                        {
                            m_tnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent;
                        }
                        else if (m_tnSearchModeDateTimeRangeSelected)
                        {
                            // Dragging the whole range left is clamped at slot 0 and keeps the
                            // range width. With start 2, end 6 and difference 4, 2 − 4 < 0, so end
                            // becomes 4 and start becomes 0.
                            if (m_panelMoveDifferent > 0)
                            {
                                if (m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent < 0)
                                {
                                    m_tnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex - m_tnSearchModeDateTimeStartIndex;
                                    m_tnSearchModeDateTimeStartIndex = 0;
                                }
                                else
                                {
                                    m_tnSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent;
                                    m_tnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent;
                                }


                            }
                            else if (m_panelMoveDifferent < 0)
                            {
                                // Dragging right is clamped at the last slot in the same way. With
                                // start 2, end 6, difference −10 and a maximum of 12, 6 + 10 > 12,
                                // so start becomes 12 − 4 = 8 and end becomes 12.
                                if (m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent > Global.MAX_NUM_OF_RECORDING_LOG)
                                {
                                    m_tnSearchModeDateTimeStartIndex =  Global.MAX_NUM_OF_RECORDING_LOG- (m_tnSearchModeDateTimeEndIndex - m_tnSearchModeDateTimeStartIndex);
                                    m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;
                                }
                                else
                                {
                                    m_tnSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex - m_panelMoveDifferent;
                                    m_tnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex - m_panelMoveDifferent;
                                }

                            }
                            else
                            {
                                // A click inside the range without any drag is treated as picking
                                // the camera row whose thumbnails feed the range.
                                Rectangle imageBaRectangle = new Rectangle();

                                int selectedTnSearchCamIndexTemp = m_selectedTnSearchCamIndex;

                                for (short i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
                                {
                                    if (m_cameraMonitorRight == null || m_cameraMonitorRight[i] == true)
                                    {
                                        int imgBarHeight = m_datetimeIdxLbl[0].Height - BAR_HEIGHT_MARGIN;
                                        imageBaRectangle.X = LEFT_MARGIN_TO_DATETIME + m_datetimeIdxLbl[0].Width / 2;
                                        imageBaRectangle.Y = 4 + (i * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum)) + BAR_HEIGHT_MARGIN / 2;
                                        imageBaRectangle.Width = m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - imageBaRectangle.X;
                                        imageBaRectangle.Height = imgBarHeight;


                                        if (imageBaRectangle.X <= e.X && e.X <= imageBaRectangle.X + imageBaRectangle.Width
                                            && imageBaRectangle.Y <= e.Y && e.Y <= imageBaRectangle.Y + imageBaRectangle.Height)
                                        {
                                            m_selectedCamIndex = m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion() + i;
                                            m_selectedTnSearchCamIndex = i;

                                            // Picking the same camera again changes nothing, so no
                                            // event is raised and the tab title is not rewritten.
                                            if (selectedTnSearchCamIndexTemp == m_selectedTnSearchCamIndex) break;
                                            selectedTnSearchCamIndexTemp = m_selectedTnSearchCamIndex;

                                            // In face detection mode only the index changes. The
                                            // thumbnail search listeners and the tab title are
                                            // left alone.
                                            if (GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
                                            {
                                                break;
                                            }

                                            if (OnSelectedTnSearchCamIndexChangedEvent != null)
                                            {
                                                OnSelectedTnSearchCamIndexChangedEvent(m_selectedTnSearchCamIndex);
                                            }
                                            // The tab title shows the translated label followed by
                                            // the text of the chosen camera's box.
                                            tabPageTNSearchMode.Text = LangTranslator.Translate("Thumbnail search") + ":" + m_cameraIdxTextBox[m_selectedTnSearchCamIndex].Text;

                                            break;
                                        }
                                    }
                                }

                            }


                        }

                        // A marker dragged past the other one is swapped back so start ≤ end. With
                        // the start dragged to 8 and the end at 6, the result is start 6 and end
                        // 8.
                        if (m_tnSearchModeDateTimeStartIndexSelected || m_tnSearchModeDateTimeEndIndexSelected)
                        {
                            if (m_tnSearchModeDateTimeStartIndex > m_tnSearchModeDateTimeEndIndex)
                            {
                                int tmpIndex = m_tnSearchModeDateTimeEndIndex;
                                m_tnSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeStartIndex;
                                m_tnSearchModeDateTimeStartIndex = tmpIndex;
                            }



                        }

                        // All drag flags are cleared so the next press begins with no marker or
                        // range armed.
                        m_tnSearchModeDateTimeRangeSelected = false;
                        m_tnSearchModeDateTimeStartIndexSelected = false;
                        m_tnSearchModeDateTimeEndIndexSelected = false;

                        recordingLogBarPanel.Invalidate();

                        // The range event fires only when the indexes differ from the last
                        // reported pair, so clicks and zero-length drags do not start a new
                        // search.
                        if (m_tnSearchModeDateTimeStartIndex != m_tnLastSearchModeDateTimeStartIndex || m_tnSearchModeDateTimeEndIndex != m_tnLastSearchModeDateTimeEndIndex)
                        {
                            m_tnLastSearchModeDateTimeStartIndex = m_tnSearchModeDateTimeStartIndex;
                            m_tnLastSearchModeDateTimeEndIndex = m_tnSearchModeDateTimeEndIndex;
                            m_isZoomedInMin = false;

                            TriggerTnSearchModeRangeChangedEvent(m_tnSearchModeDateTimeStartIndex, m_tnSearchModeDateTimeEndIndex);
                        }
                    }

                }
            }
        }

        private void btnLogZoomIn_Click(object sender, EventArgs e)
        {
            TriggerZoomIn();
        }

        private void btnLogZoomOut_Click(object sender, EventArgs e)
        {
            TriggerZoomOut();
        }

        /// <summary>
        /// Builds the time from the calendar date and the hour and minute spinners, with seconds
        /// set to 0. DateTime's constructor throws on an hour above 23 or a minute above 59, so the
        /// spinner ranges must stay within those limits.
        /// </summary>
        private void btnLogPlay_Click(object sender, EventArgs e)
        {
            m_selectedDateTime = new DateTime(monthCalendarDateSelection.SelectionStart.Year, monthCalendarDateSelection.SelectionStart.Month, monthCalendarDateSelection.SelectionStart.Day, (Int32)numericUpDownSearchHour.Value, (Int32)numericUpDownSearchMin.Value, 0);
            if (OnPlaybackSelectedDateTimeEvent != null)
            {
                OnPlaybackSelectedDateTimeEvent(m_selectedDateTime, false, 0);
            }

            m_poperContainerForPlaybackThumbnail.Hide();

            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
        }

        private void btnLogBackup_Click(object sender, EventArgs e)
        {
            UpdateDuplicatedRecSelection();
            if (OnBackupVideoEvent != null)
            {
                OnBackupVideoEvent();
            }
        }

        /// <summary>
        /// The loading state is shown before the handler starts fetching the previous log page.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            SetLoading();
            if (OnGoToLogPreviousEvent != null)
            {
                OnGoToLogPreviousEvent();
            }


        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SetLoading();
            if (OnGoToLogNextEvent != null)
            {
                OnGoToLogNextEvent();
            }
        }

        private void dateTimePickerLog_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sizes the extra panel to the space below the last camera row plus 10 px. Rows end at 4 +
        /// m_maxCamNum × row height + half the bar margin, so this panel fills whatever integer row
        /// heights leave unused.
        /// </summary>
        private void btnAdvancedSearch_Click(object sender, EventArgs e)
        {
            panelExtraFunction.Height = recordingLogBarPanel.Height - (4 + (m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum)) + BAR_HEIGHT_MARGIN / 2) + 10;

            // The form is first set to the log range now on screen, then centred in the working
            // area of the screen showing this control.
            m_formAdvancedPlaybackSearch.InitSelection(m_recordingLogRangeStartDateTime, m_recordingLogRangeEndDateTime);

            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();

            Screen s = System.Windows.Forms.Screen.FromControl(this);

            m_formAdvancedPlaybackSearch.Location = new Point(s.WorkingArea.X + ((s.WorkingArea.Width - m_formAdvancedPlaybackSearch.Width) / 2), s.WorkingArea.Y + ((s.WorkingArea.Height - m_formAdvancedPlaybackSearch.Height) / 2));

            // Camera names are copied just before showing the form, so it shows the names loaded
            // at that moment.
            UpdateFormAdvancedPlaybackSearchCamName();



            // TopMost keeps the search form above the playback window while it is open.
            m_formAdvancedPlaybackSearch.Visible = true;
            m_formAdvancedPlaybackSearch.BringToFront();
            m_formAdvancedPlaybackSearch.TopMost = true;
        }

        /// <summary>
        /// Returns a copy of the cached thumbnail, so the caller owns it and the cache entry stays
        /// independent. The result is null when the time is not cached or the stored image is null,
        /// and camNum must index m_cahcedImageDictionary.
        /// </summary>
        public Image GetCahcedThumbnailImage(int camNum, DateTime datetime)
        {
            lock (m_lockCachedImageDictionary)
            {
                if (m_cahcedImageDictionary[camNum].ContainsKey(datetime))
                {
                    // Taken after the dictionary lock, in the same order
                    // SetPlaybackThumbnailForSearchMode uses, so the two methods cannot block each
                    // other.
                    lock (m_lockImages)
                    {
                        if (m_cahcedImageDictionary[camNum][datetime] != null)
                        {
                            Image image = (Image)(m_cahcedImageDictionary[camNum][datetime].Clone());

                            return image;
                        }

                    }
                }
            }


            return null;
        }

        public void SetPlaybackThumbnailForSearchModeInMin(ushort camNum, Image image, DateTime camDateTime, string camName, int dateTimeIdx)
        {
        }

        /// <summary>
        /// Shows one search-mode thumbnail in slot dateTimeIdx and caches a copy under its camera
        /// and time. Off the UI thread, once the handle exists, the call is re-run on the UI thread
        /// through Invoke.
        /// </summary>
        public void SetPlaybackThumbnailForSearchMode(ushort camNum, Image image, DateTime camDateTime, string camName, int dateTimeIdx)
        {
            if (this.InvokeRequired && this.Created)
            {
                this.Invoke(new SetPlaybackThumbnailForSearchModeDel(SetPlaybackThumbnailForSearchMode), new object[] { camNum, image, camDateTime, camName, dateTimeIdx });
                return;
            }

            if (image != null)
            {
                // Exact ratio test: 640×480 gives 1.3333333333333333 and sets the flag, while
                // 1280×720 does not. Nothing here sets the flag back to false.
                if ((double)image.Width / (double)image.Height == 1.3333333333333333)
                {
                    m_isPreviewImageRatio4To3 = true;
                }
            }

            // The slot's time is recorded even for a null image, so an empty slot still knows
            // which moment it represents.
            m_tnSearchModeDateTime[dateTimeIdx] = camDateTime;

            lock (m_lockImages)
            {
                if (image == null)
                {
                    m_tnSearchPictureBox[dateTimeIdx].BackgroundImage = null;
                }
                else
                {
                    // The picture box gets its own copy, so the caller's image is not held by the
                    // control.
                    m_tnSearchPictureBox[dateTimeIdx].BackgroundImage = (Image)image.Clone();
                }
                m_tnSearchPictureBox[dateTimeIdx].Image = null;
            }

            if (image != null)
            {
                lock (m_lockCachedImageDictionary)
                {
                    if (m_cahcedImageDictionary[camNum].ContainsKey(camDateTime) == false)
                    {
                        // The check runs before the add, so a camera's cache grows to
                        // MAX_NUM_OF_CACHED_IMAGE_PER_CAM + 1 entries. After that, each new time
                        // first drops the first key enumerated. Dictionary enumeration order is
                        // not guaranteed, so that key is not necessarily the oldest.
                        if (m_cahcedImageDictionary[camNum].Count > MAX_NUM_OF_CACHED_IMAGE_PER_CAM)
                        {
                            foreach (DateTime key in m_cahcedImageDictionary[camNum].Keys)
                            {
                                m_cahcedImageDictionary[camNum].Remove(key);
                                break;
                            }
                        }

                        lock (m_lockImages)
                        {
                            m_cahcedImageDictionary[camNum].Add(camDateTime, (Image)image.Clone());
                        }
                    }
                    else
                    {
                        // A time already cached is overwritten with a copy of the newer image.
                        lock (m_lockImages)
                        {
                            m_cahcedImageDictionary[camNum][camDateTime] = (Image)image.Clone();
                        }
                    }
                }
            }
        }

        public void SetForceToUse16Ratio9Thumbnail(bool isUse)
        {
            m_isForceToUse16Ratio9Thumbnail = isUse;
        }


        /// <summary>
        /// Starts a new face detection batch by resetting the received count and clearing the range
        /// UI's images.
        /// </summary>
        public void BeginFaceDetectionImage()
        {
            m_faceDetectionImageReceivedCount = 0;

            faceDetectionRangeModeUI.ClearImage();
        }


        public void BeginFaceDetectionImage(int idx)
        {
            faceDetectionRangeModeUI.BeginFaceDetectionImage(idx);
        }

        public void EndFaceDetectionImage(int idx)
        {
            faceDetectionRangeModeUI.EndFaceDetectionImage(idx);
        }

        /// <summary>
        /// Places one face image in view slot idx, which must be within
        /// m_faceDetectionImageViewList. Like the thumbnail setter, it re-runs itself on the UI
        /// thread when needed.
        /// </summary>
        public void SetFaceDetectionImageIdx(ushort idx, ushort camNum, Image image, DateTime camDateTime, uint faceId)
        {
            if (this.InvokeRequired && this.Created)
            {
                this.Invoke(new SetFaceDetectionImageIdxDel(SetFaceDetectionImageIdx), new object[] { idx, camNum, image, camDateTime, faceId});
                return;
            }

            if (image != null)
            {
                // Portrait images are limited to 480 px high, and other images to 640 px wide. A
                // 720×1280 image is reduced to 480 high and a 1920×1080 image to 640 wide. A
                // 600×600 image matches neither branch and stays unchanged.
                if (image.Height > image.Width && image.Height > 480)
                {
                    image = CalroZa.EnvironmentManager.ResizeImageToMaxHeight(image, 480);
                }
                else if (image.Width > 640)
                {
                    image = CalroZa.EnvironmentManager.ResizeImageToMaxWith(image, 640);
                }
            }

            m_faceDetectionImageViewList[idx].SetImage(camNum,image, camDateTime, faceId);
        }


    }
}
