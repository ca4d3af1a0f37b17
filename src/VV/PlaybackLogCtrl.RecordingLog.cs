/*
 * Drives the playback control's recording-log timeline. It labels each time slot from a
 * RecordingLog array, enables or hides the zoom and thumbnail-interval widgets for the current
 * display mode, and maps mouse clicks on the bar panel to a slot index and a camera row.
 * UpdateRecordingLog stores the array that the click handlers later index. SetLogDisplayMode
 * stores the mode that the slot labels and the end-of-range click both depend on. The selection is
 * kept in m_selectedDateTime and m_selectedDateTimeIndex; clicks update them, raise the public
 * events for listeners, and invalidate panels and picture boxes so their paint handlers redraw.
 * The click handlers and the date-time paint handler use one slot spacing: the usable bar width
 * divided by MAX_NUM_OF_RECORDING_LOG + 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using MelveTix;
using System.Data.Odbc;
using AxObneTro;

using VV.Properties;
using CalroZa;
using ProjectGlobal;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Writes the caption for slot idx in the format of the current display mode, and keeps the
        /// exact start time in the label's Tag.
        /// </summary>
        private void AddRecordingLogToTimePanel(int idx, DateTime startDateTime)
        {
            // Indexes outside the label array are ignored, so a log with more entries than
            // MAX_NUM_OF_RECORDING_LOG only labels its first slots.
            if (idx >= 0 && idx < Global.MAX_NUM_OF_RECORDING_LOG)
            {
                switch (m_logDisplayMode) 
                {
                    // Minute, ten-minute and hour modes all show 24-hour clock time, so half past
                    // two in the afternoon reads "14:30" in each of them.
                    case PlaybackViewManager.LogDisplayMode.MIN:
                    case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                        m_datetimeIdxLbl[idx].Text = startDateTime.ToString("HH:mm", m_cultureInfo);
                        break;
                    case PlaybackViewManager.LogDisplayMode.HOUR:
                        m_datetimeIdxLbl[idx].Text = startDateTime.ToString("HH:mm", m_cultureInfo);
                        break;
                    // Day mode shows day, abbreviated month name and two-digit year, with names
                    // taken from m_cultureInfo.
                    case PlaybackViewManager.LogDisplayMode.DAY:
                        m_datetimeIdxLbl[idx].Text = startDateTime.ToString("dd-MMM,yy", m_cultureInfo); 
                        break;
                    // Month mode drops the day and shows the abbreviated month with a four-digit
                    // year.
                    case PlaybackViewManager.LogDisplayMode.MONTH: 
                        m_datetimeIdxLbl[idx].Text = startDateTime.ToString("MMM,yyyy", m_cultureInfo);
                        break;
                }

                // The Tag is set even for modes with no case above, such as TWO_HOURS, where the
                // caption text is left unchanged.
                m_datetimeIdxLbl[idx].Tag = startDateTime;
            }
        }

        /// <summary>
        /// Stores the playback video control and docks it to fill its parent.
        /// SetPlaybackDisplayMode later toggles its visibility.
        /// </summary>
        public void AddPlaybackVideoSDK(AxGarraRex_VMS_PLAYBACK playbackAxGarraRex_VMS)
        {
            m_playbackAxGarraRex_VMS = playbackAxGarraRex_VMS;
            m_playbackAxGarraRex_VMS.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Switches between the log view and the video view by hiding or showing the stored video
        /// control. Nothing happens until AddPlaybackVideoSDK has supplied one.
        /// </summary>
        public void SetPlaybackDisplayMode(PlaybackDisplayMode mode)
        {
            // A call from a worker thread is re-sent through Invoke to the control's UI thread
            // once the control has been created.
            if (InvokeRequired && this.Created)
            {
                this.Invoke(new SetPlaybackDisplayModeDel(SetPlaybackDisplayMode), mode); 
            }
            else
            {
                if (m_playbackAxGarraRex_VMS != null)
                {
                    switch (mode)
                    {
                        case PlaybackDisplayMode.PlaybackLog:
                            m_playbackAxGarraRex_VMS.Visible = false;
                            break;
                        case PlaybackDisplayMode.PlaybackVideo:
                            m_playbackAxGarraRex_VMS.Visible = true;
                            break;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Records the bounds of the log range shown by the timeline. The hasRecordingLog argument
        /// is not read here.
        /// </summary>
        public void SetLogRange(DateTime startDateTime, DateTime endDateTime, bool hasRecordingLog)
        {
            m_recordingLogRangeStartDateTime = startDateTime;
            m_recordingLogRangeEndDateTime = endDateTime;
        }

        public void UpdateSelectedMultiCam()
        {
        }

        /// <summary>
        /// Keeps the up button's icon in step with its Enabled state; when disabled, it shows a
        /// dimmed copy of the same resource image.
        /// </summary>
        private void upCamBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (upCamBtn.Enabled)
            {
                upCamBtn.BackgroundImage = global::VV.Properties.Resources.Misc_icon_up4_560;
            }
            else
            {
                upCamBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources.Misc_icon_up4_560);
            }
        }

        /// <summary>
        /// Same icon swap as the up button, for the down button's image.
        /// </summary>
        private void downCamBtn_EnabledChanged(object sender, EventArgs e)
        {
            if (downCamBtn.Enabled)
            {
                downCamBtn.BackgroundImage = global::VV.Properties.Resources.Misc_icon_down3_544;
            }
            else
            {
                downCamBtn.BackgroundImage = CalroZa.EnvironmentManager.ConvertToDim(global::VV.Properties.Resources.Misc_icon_down3_544);
            }
        }

        /// <summary>
        /// Shows and enables the up/down section buttons that page through the camera rows. This
        /// applies only when m_isNXR or m_isTvt is set; otherwise both buttons are hidden and
        /// disabled.
        /// </summary>
        private void UpdateUpDownBtn()
        {
            // The section label is hidden on every call, whichever branch runs below.
            lblNxrSection.Visible = false;
            if (m_isNXR || m_isTvt)
            {

                // The first section can only page down, and only when more sites exist than one
                // section holds. If GetMaxNumOfCamInPlaybackSecion returned 16 and m_maxSite were
                // 20, down would be enabled here.
                if (m_currentSelectedSection == 0)
                {
                    if (upCamBtn.Enabled)
                    {
                        upCamBtn.Enabled = false;
                    }
                    if (m_maxSite > GetMaxNumOfCamInPlaybackSecion())
                    {
                        if (!downCamBtn.Enabled)
                        {
                            downCamBtn.Enabled = true;
                        }
                    }
                    else
                    {
                        if (downCamBtn.Enabled)
                        {
                            downCamBtn.Enabled = false;
                        }
                    }
                }
                else if (m_currentSelectedSection == 1)
                {
                    if (!upCamBtn.Enabled)
                    {
                        upCamBtn.Enabled = true;
                    }
                    // The second section pages down only when sites overflow two sections. With 16
                    // per section and 20 sites, 20 > 32 is false, so down is disabled.
                    if (m_maxSite > GetMaxNumOfCamInPlaybackSecion() * 2)
                    {
                        if (!downCamBtn.Enabled)
                        {
                            downCamBtn.Enabled = true;
                        }
                    }
                    else
                    {
                        if (downCamBtn.Enabled)
                        {
                            downCamBtn.Enabled = false;
                        }
                    }
                }
                else if (m_currentSelectedSection == 2)
                {
                    // In the third section both directions stay open, without checking m_maxSite.
                    if (!upCamBtn.Enabled)
                    {
                        upCamBtn.Enabled = true;
                    }
                    if (!downCamBtn.Enabled)
                    {
                        downCamBtn.Enabled = true;
                    }
                }
                else if (m_currentSelectedSection == 3)
                {
                    // Section 3 is the last one handled: up is enabled and down is disabled. Any
                    // other section value leaves the Enabled states as they were.
                    if (!upCamBtn.Enabled)
                    {
                        upCamBtn.Enabled = true;
                    }
                    if (downCamBtn.Enabled)
                    {
                        downCamBtn.Enabled = false;
                    }
                }
                // Each property is written only when it differs from the wanted value; the same
                // pattern runs through the whole method.
                if (!upCamBtn.Visible)
                {
                    upCamBtn.Visible = true;
                }
                if (!downCamBtn.Visible)
                {
                    downCamBtn.Visible = true;
                }
            }
            else
            {
                if (upCamBtn.Visible)
                {
                    upCamBtn.Visible = false;
                }
                if (downCamBtn.Visible)
                {
                    downCamBtn.Visible = false;
                }
                if (upCamBtn.Enabled)
                {
                    upCamBtn.Enabled = false;
                }
                if (downCamBtn.Enabled)
                {
                    downCamBtn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Takes a new log page. It labels its slots, repaints both panels, clears the loading
        /// banner set by SetLoading and refreshes the section buttons. The click handlers read
        /// entries up to index MAX_NUM_OF_RECORDING_LOG - 1 of this array, so it is expected to be
        /// at least that long.
        /// </summary>
        public void UpdateRecordingLog(RecordingLog[] recordingLog)
        {
            HideToolTipInRecordingLog();
            m_recordingLog = recordingLog;

            // One label per entry; AddRecordingLogToTimePanel ignores entries past the label
            // count.
            for (int i = 0; i < recordingLog.Length; i++)
            {
                AddRecordingLogToTimePanel(i, m_recordingLog[i].startDateTime);
            }

            UpdateCamAllowedToSelectGUI();

            // Invalidate only schedules a repaint, so both panels redraw from the newly stored
            // array on their next paint.
            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();
            // Re-enables clicks on the bar and hides the banner that previousLogBtn_Click and
            // nextLogBtn_Click showed while the page was loading.
            recordingLogBarPanel.Enabled = true;
            panelLoading.Visible = false;

            UpdateUpDownBtn();

            // Any thumbnail popup from the previous page is closed.
            m_poperContainerForPlaybackThumbnail.Hide();
        }

        /// <summary>
        /// Applies a display mode given as the integer value of LogDisplayMode. It stores the mode,
        /// sets the zoom buttons and menu items for that level, fills the thumbnail-interval combo
        /// with choices that suit the level, and sets the thumbnail search slot range.
        /// </summary>
        public void SetLogDisplayMode(int mode)
        {
            // Calls from other threads are marshalled to the UI thread before any control is
            // touched.
            if (InvokeRequired)
            {
                Invoke(new SetLogDisplayModeDel(SetLogDisplayMode), mode);
            }
            else
            {
                m_logDisplayMode = (PlaybackViewManager.LogDisplayMode)mode;

                // Defaults for every mode: wide/fine search enabled and both combo rows hidden.
                // Each case below then turns back on what it needs.
                btnTnSearchWide.Enabled = true;
                btnTnSearchFine.Enabled = true;
                lblNormalFixedLbl.Visible = false;
                comboBoxNormalTnFixedTime.Visible = false;
                lblTnSearchLbl.Visible = false;
                comboBoxFixedTnSearchTime.Visible = false;

                switch ((PlaybackViewManager.LogDisplayMode)mode)
                {
                    // Minute mode is the finest level, so zoom in is disabled. The search range
                    // covers every slot, from 0 to MAX_NUM_OF_RECORDING_LOG.
                    case PlaybackViewManager.LogDisplayMode.MIN:
                        {
                            m_tnSearchModeDateTimeStartIndex = 0;
                            m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;

                            btnLogZoomIn.Enabled = false;
                            btnLogZoomOut.Enabled = true;

                            for (int i = 0; i < m_btnTNSearchZoomIn.Length; i++)
                            {
                                m_btnTNSearchZoomIn[i].Enabled = false;
                                m_btnTNSearchZoomOut[i].Enabled = true;
                            }
                            zoomInToolStripMenuItem.Enabled = false;
                            zoomOutToolStripMenuItem.Enabled = true;

                            // Wide and fine thumbnail search are off only at this level.
                            btnTnSearchWide.Enabled = false;
                            btnTnSearchFine.Enabled = false;
                        }
                        break;
                    // Ten-minute mode can zoom both ways and offers 1, 5 or 10 minute thumbnail
                    // intervals, with "Custom" at index 0.
                    case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                        {
                            btnLogZoomIn.Enabled = true;
                            btnLogZoomOut.Enabled = true;

                            comboBoxFixedTnSearchTime.Items.Clear();
                            comboBoxFixedTnSearchTime.Items.AddRange(new Object[] {
                            LangTranslationLib.LangTranslator.Translate("Custom"),
                            "1 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "5 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "10 " + LangTranslationLib.LangTranslator.Translate("mins"),

                            });

                            // Index 3 is "10 mins". m_isNoNeedToUpdateSearchLog is set only when
                            // the selection actually changes, just before that change.
                            if (comboBoxFixedTnSearchTime.SelectedIndex != 3)
                            {
                                m_isNoNeedToUpdateSearchLog = true;
                                comboBoxFixedTnSearchTime.SelectedIndex = 3;
                            }


                            lblTnSearchLbl.Text = LangTranslationLib.LangTranslator.Translate("Show thumbnail in the interval:");
                            lblTnSearchLbl.Visible = true;
                            comboBoxFixedTnSearchTime.Visible = true;
                            // Like minute mode, this level searches the full slot range, and the
                            // combo is then refreshed for that range.
                            m_tnSearchModeDateTimeStartIndex = 0;
                            m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;
                            for (int i = 0; i < m_btnTNSearchZoomIn.Length; i++)
                            {
                                m_btnTNSearchZoomIn[i].Enabled = true;
                                m_btnTNSearchZoomOut[i].Enabled = true;
                            }
                            zoomInToolStripMenuItem.Enabled = true;
                            zoomOutToolStripMenuItem.Enabled = true;

                            UpdateComBoxFixedToSearchTime(m_tnSearchModeDateTimeStartIndex, m_tnSearchModeDateTimeEndIndex);
                        }
                        break;

                    // Hour mode can zoom out only when IsSupportDayLogDisplayMode is true. It
                    // offers 2 to 60 minute intervals, where index 3 is again "10 mins".
                    case PlaybackViewManager.LogDisplayMode.HOUR:
                        {
                            btnLogZoomIn.Enabled = true;
                            btnLogZoomOut.Enabled = IsSupportDayLogDisplayMode;

                            comboBoxFixedTnSearchTime.Items.Clear();
                            comboBoxFixedTnSearchTime.Items.AddRange(new Object[] {
                            LangTranslationLib.LangTranslator.Translate("Custom"),
                            "2 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "5 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "10 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "15 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "20 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "30 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            "60 " + LangTranslationLib.LangTranslator.Translate("mins"),
                            
                            });

                            if (comboBoxFixedTnSearchTime.SelectedIndex != 3)
                            {
                                m_isNoNeedToUpdateSearchLog = true;
                                comboBoxFixedTnSearchTime.SelectedIndex = 3;
                            }


                            lblTnSearchLbl.Text = LangTranslationLib.LangTranslator.Translate("Show thumbnail in the interval:");
                            lblTnSearchLbl.Visible = true;
                            comboBoxFixedTnSearchTime.Visible = true;
                            // The last search range is reused only when both of its ends are set;
                            // -1 in either end falls back to the default constants.
                            if (m_tnLastSearchModeDateTimeStartIndex != -1 && m_tnLastSearchModeDateTimeEndIndex != -1)
                            {
                                m_tnSearchModeDateTimeStartIndex = m_tnLastSearchModeDateTimeStartIndex;
                                m_tnSearchModeDateTimeEndIndex = m_tnLastSearchModeDateTimeEndIndex;
                            }
                            else
                            {
                                m_tnSearchModeDateTimeStartIndex = DEFAULT_SEARCH_MODE_DATE_TIME_START_INDEX;
                                m_tnSearchModeDateTimeEndIndex = DEFAULT_SEARCH_MODE_DATE_TIME_END_INDEX;
                            }
                            for (int i = 0; i < m_btnTNSearchZoomIn.Length; i++)
                            {
                                m_btnTNSearchZoomIn[i].Enabled = true;
                                m_btnTNSearchZoomOut[i].Enabled = true;
                            }
                            zoomInToolStripMenuItem.Enabled = true;
                            zoomOutToolStripMenuItem.Enabled = true;


                            UpdateComBoxFixedToSearchTime(m_tnSearchModeDateTimeStartIndex, m_tnSearchModeDateTimeEndIndex);
                        }
                        break;
                    // Day mode shows the normal fixed-time combo reset to its first entry. Its
                    // interval combo lists each whole hour after "Custom", and "Custom" is the one
                    // preselected.
                    case PlaybackViewManager.LogDisplayMode.DAY:
                        {
                            btnLogZoomIn.Enabled = true;
                            btnLogZoomOut.Enabled = IsSupportDayLogDisplayMode;

                            comboBoxNormalTnFixedTime.SelectedIndex = 0;
                            lblNormalFixedLbl.Visible = true;
                            comboBoxNormalTnFixedTime.Visible = true;


                            comboBoxFixedTnSearchTime.Items.Clear();
                            comboBoxFixedTnSearchTime.Items.AddRange(new Object[] {
                            LangTranslationLib.LangTranslator.Translate("Custom"),
                            "00:00",
                            "01:00",
                            "02:00",
                            "03:00",
                            "04:00",
                            "05:00",
                            "06:00",
                            "07:00",
                            "08:00",
                            "09:00",
                            "10:00",
                            "11:00",
                            "12:00",
                            "13:00",
                            "14:00",
                            "15:00",
                            "16:00",
                            "17:00",
                            "18:00",
                            "19:00",
                            "20:00",
                            "21:00",
                            "22:00",
                            "23:00",
                            
                            });


                            if (comboBoxFixedTnSearchTime.SelectedIndex != 0)
                            {
                                m_isNoNeedToUpdateSearchLog = true;
                                comboBoxFixedTnSearchTime.SelectedIndex = 0;
                            }

                            lblTnSearchLbl.Text = LangTranslationLib.LangTranslator.Translate("Same hour on each day at:");
                            lblTnSearchLbl.Visible = true;
                            comboBoxFixedTnSearchTime.Visible = true;

                            // The range is the single middle slot. With 20 slots it would run from
                            // 10 to 11; with 25, integer division gives 12 to 13.
                            m_tnSearchModeDateTimeStartIndex = Global.MAX_NUM_OF_RECORDING_LOG / 2;
                            m_tnSearchModeDateTimeEndIndex = (Global.MAX_NUM_OF_RECORDING_LOG / 2) + 1;


                            for (int i = 0; i < m_btnTNSearchZoomIn.Length; i++)
                            {
                                m_btnTNSearchZoomIn[i].Enabled = true;
                                m_btnTNSearchZoomOut[i].Enabled = true;
                            }
                            zoomInToolStripMenuItem.Enabled = true;
                            zoomOutToolStripMenuItem.Enabled = true;

                            UpdateComBoxFixedToSearchTime(m_tnSearchModeDateTimeStartIndex, m_tnSearchModeDateTimeEndIndex);
                        }
                        break;
                    // Month mode is the coarsest level, so zoom out is disabled everywhere. Both
                    // combo rows stay hidden from the defaults, and the combo is not refreshed.
                    case PlaybackViewManager.LogDisplayMode.MONTH:
                        {
                            btnLogZoomIn.Enabled = true;
                            btnLogZoomOut.Enabled = false;

                            m_tnSearchModeDateTimeStartIndex = Global.MAX_NUM_OF_RECORDING_LOG / 2;
                            m_tnSearchModeDateTimeEndIndex = (Global.MAX_NUM_OF_RECORDING_LOG / 2) + 1;
                            for (int i = 0; i < m_btnTNSearchZoomIn.Length; i++)
                            {
                                m_btnTNSearchZoomIn[i].Enabled = true;
                                m_btnTNSearchZoomOut[i].Enabled = false;
                            }
                            zoomInToolStripMenuItem.Enabled = true;
                            zoomOutToolStripMenuItem.Enabled = false;
                        }
                        break;
                    // TWO_HOURS gets only the defaults set before the switch.
                    case PlaybackViewManager.LogDisplayMode.TWO_HOURS:
                        break;

                }
            }
        }

        /// <summary>
        /// A left click either reports a bookmark hit or selects the nearest time slot. In
        /// thumbnail search modes, it may also select the camera row under the pointer. A right
        /// click is passed on with its coordinates.
        /// </summary>
        private void recordingLogBarPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                recordingLogBarPanel.Focus();
                // m_isMouseOnBookmark and m_clickedBookmarkID are read as already set, so a click
                // on a bookmark selects no time slot.
                if (m_isMouseOnBookmark)
                {
                    AsyncLogWriter.logMessage(this, "Clicked on bookmark ID=" + m_clickedBookmarkID);
                    if (OnBookmarkClickedEvent != null)
                    {
                        OnBookmarkClickedEvent(m_clickedBookmarkID);
                    }
                }
                else
                {



                    // The old value is kept so the change event below fires only when the
                    // selection really moves.
                    DateTime oldSelectedDatetime = m_selectedDateTime;
                    // The loop runs to MAX_NUM_OF_RECORDING_LOG inclusive, because the last tick
                    // marks the end of the final slot.
                    for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
                    {
                        Point startPoint = new Point();
                        // Tick i sits at half a label width plus the left margin plus i slot
                        // spacings. The spacing is the bar width minus the navigation tools, 25
                        // pixels and the left margin, divided by the tick count with integer
                        // division.
                        startPoint.X = ((m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1))));
                        startPoint.Y = 15;

                        Point endPoint = new Point();
                        endPoint.X = ((m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1))));
                        endPoint.Y = recordingLogDateTimePanel.Height;


                        // halfRange holds one full slot spacing, so halfRange / 2 below is half a
                        // slot.
                        Int32 halfRange = (recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1);
                        int x = e.X - startPoint.X;
                        // The first tick whose position plus half a slot reaches the click wins,
                        // which also sends clicks left of tick 0 to slot 0. With ticks from 100
                        // and a spacing of 40, a click at 175 fails at ticks 0 and 1 (75 and 35
                        // exceed 20), then picks tick 2 (-5). A click past the last tick plus half
                        // a slot matches nothing and leaves the selection unchanged.
                        if (x <= halfRange / 2)
                        {
                            if (i < Global.MAX_NUM_OF_RECORDING_LOG)
                            {
                                m_selectedDateTime = m_recordingLog[i].startDateTime;
                            }
                            else
                            {
                                // The end tick has no log entry, so its time is the last slot's
                                // start plus one unit of the current mode. TWO_HOURS has no case
                                // here and keeps the previous time.
                                switch (m_logDisplayMode)
                                {
                                    case PlaybackViewManager.LogDisplayMode.MIN:
                                        m_selectedDateTime = m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG - 1].startDateTime.AddMinutes(1);
                                        break;
                                    case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                                        m_selectedDateTime = m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG - 1].startDateTime.AddMinutes(10);
                                        break;
                                    case PlaybackViewManager.LogDisplayMode.HOUR:
                                        m_selectedDateTime = m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG - 1].startDateTime.AddHours(1);
                                        break;
                                    case PlaybackViewManager.LogDisplayMode.DAY:
                                        m_selectedDateTime = m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG - 1].startDateTime.AddDays(1);
                                        break;
                                    case PlaybackViewManager.LogDisplayMode.MONTH:
                                        m_selectedDateTime = m_recordingLog[Global.MAX_NUM_OF_RECORDING_LOG - 1].startDateTime.AddMonths(1);
                                        break;

                                }
                            }

                            // The manual selection is remembered only for slots whose camMask is
                            // above zero, or for the end tick.
                            if (i >= 0 && i < Global.MAX_NUM_OF_RECORDING_LOG)
                            {
                                if (m_recordingLog[i].camMask > 0)
                                {
                                    m_lastManualSelectedDateTime = m_selectedDateTime;
                                }
                            }
                            else
                            {
                                m_lastManualSelectedDateTime = m_selectedDateTime;
                            }
                            // Storing the index drives the selection line in
                            // recordingLogDateTimePanel_Paint and repaints the search thumbnails.
                            SetSelectedDateTimeIndex(i);
                            m_lastMouseClickPosition.X = e.X;
                            m_lastMouseClickPosition.Y = e.Y;
                            break;
                        }
                    }

                    // A moved selection clears the minute zoom flag and notifies listeners with
                    // the new time.
                    if (oldSelectedDatetime != m_selectedDateTime)
                    {
                        m_isZoomedInMin = false;
                        if (OnChangeSelectedDateTimeEvent != null)
                        {
                            OnChangeSelectedDateTimeEvent(m_selectedDateTime);
                        }
                    }

                    Int32 oldSelectedSearchCameraIndex = m_selectedTnSearchCamIndex;



                    // Camera row hit-testing applies only in the thumbnail search and face range
                    // modes, with preview support and none of the range start, end or range
                    // selections active.
                    if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode
                        || GetReqThumbnailMode() == VV.PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
                    {
                        if (m_isSupportPreview && !m_tnSearchModeDateTimeEndIndexSelected && !m_tnSearchModeDateTimeStartIndexSelected
                                && !m_tnSearchModeDateTimeRangeSelected)
                        {

                            Rectangle r = new Rectangle();
                            for (short i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
                            {
                                // A null m_cameraMonitorRight lets every row be picked; otherwise
                                // rows whose entry is false are skipped.
                                if (m_cameraMonitorRight == null || m_cameraMonitorRight[i])
                                {

                                    // The row height is the label height minus BAR_HEIGHT_MARGIN,
                                    // so a click in the gap between bars hits no row.
                                    int height = m_datetimeIdxLbl[0].Height - BAR_HEIGHT_MARGIN;
                                    r.X = LEFT_MARGIN_TO_DATETIME + (m_datetimeIdxLbl[0].Width / 2);
                                    // Row i starts 4 pixels down plus i equal shares of the bar
                                    // height, less the bottom margin, split over m_maxCamNum rows,
                                    // plus half the bar margin.
                                    r.Y = 4 + i
                                        * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum) + BAR_HEIGHT_MARGIN / 2;
                                    // The rectangle runs from tick 0 to the last slot's tick, so
                                    // the end-of-range area is outside every row.
                                    r.Width = (m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + Global.MAX_NUM_OF_RECORDING_LOG * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - r.X;
                                    r.Height = height;

                                    // The loop does not stop at a hit, so when several rows
                                    // contain the point, the last one wins.
                                    if ((r.X <= e.X && e.X <= r.X + r.Width)
                                        && (r.Y <= e.Y && e.Y <= r.Y + r.Height))
                                    {
                                        m_selectedTnSearchCamIndex = i;

                                    }
                                }
                            }
                        }
                    }
                    if (m_isSupportPreview && m_isNeedToDrawSelectedCam)
                    {
                        for (Int32 i = 0; i < m_previewPictureBox.Length; i++)
                        {
                            // Each picture box is invalidated while holding m_lockImages.
                            // lockTaken makes sure Exit runs only if Enter really took the lock,
                            // even when Enter throws.
                            bool lockTaken = false;
                            try
                            {
                                Monitor.Enter(m_lockImages, ref lockTaken);
                                m_previewPictureBox[i].Invalidate();
                            }
                            finally
                            {
                                if (lockTaken)
                                {
                                    Monitor.Exit(m_lockImages);
                                }
                            }
                        }
                    }
                    if (GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode ||
                        GetReqThumbnailMode() == VV.PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
                    {
                        if (m_isSupportPreview && !m_tnSearchModeDateTimeEndIndexSelected && !m_tnSearchModeDateTimeStartIndexSelected
                                && !m_tnSearchModeDateTimeRangeSelected)
                        {

                            for (Int32 i = 0; i < m_tnSearchPictureBox.Length; i++)
                            {
                                bool lockTaken = false;
                                try
                                {
                                    Monitor.Enter(m_lockImages, ref lockTaken);
                                    m_tnSearchPictureBox[i].Invalidate();
                                }
                                finally
                                {
                                    if (lockTaken)
                                    {
                                        Monitor.Exit(m_lockImages);
                                    }
                                }
                            }

                            // Only a change of camera raises the event and retitles the tab with
                            // that camera's name, and neither happens in face range mode.
                            if (oldSelectedSearchCameraIndex != m_selectedTnSearchCamIndex)
                            {
                                oldSelectedSearchCameraIndex = m_selectedTnSearchCamIndex;
                                if (GetReqThumbnailMode() != ReqThumbnailModes.FaceDetectionImageRangeMode)
                                {
                                    if (OnSelectedTnSearchCamIndexChangedEvent != null)
                                    {
                                        OnSelectedTnSearchCamIndexChangedEvent(m_selectedTnSearchCamIndex);
                                    }

                                    tabPageTNSearchMode.Text = LangTranslationLib.LangTranslator.Translate("Thumbnail search") + ":" + m_cameraIdxTextBox[m_selectedTnSearchCamIndex].Text;
                                }
                            }

                        }
                    }
                    // Both panels are repainted after every left click that is not on a bookmark,
                    // whether or not anything changed.
                    recordingLogBarPanel.Invalidate();
                    recordingLogDateTimePanel.Invalidate();
                }

            }

            else if (e.Button == MouseButtons.Right)
            {
                if (OnMouseRightClickEvent != null)
                {
                    OnMouseRightClickEvent(e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Draws one vertical marker from y = 15 to the bottom of the date-time panel at the tick
        /// of m_selectedDateTimeIndex. No marker is drawn when the index is outside 0 to
        /// MAX_NUM_OF_RECORDING_LOG.
        /// </summary>
        private void recordingLogDateTimePanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Point startPoint = new Point();
            Point endPoint = new Point();

            for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
            {
                // Same spacing as the bar panel, but the margin is reduced by the width of
                // btnDeselectAll, which moves the marker left by that amount.
                startPoint.X = ((m_datetimeIdxLbl[0].Width / 2) + (LEFT_MARGIN_TO_DATETIME - btnDeselectAll.Width) + (i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1))));
                startPoint.Y = 15;

                endPoint.X = startPoint.X;
                endPoint.Y = recordingLogDateTimePanel.Height;

                if (m_selectedDateTimeIndex == i)
                {
                    g.DrawLine(m_recordingLogDateTimePanelLinePen, startPoint, endPoint);
                    break;
                }
            }


        }

        /// <summary>
        /// Stores the selected slot index, which the date-time panel paint reads. In the thumbnail
        /// search and face range modes, it also repaints the search picture boxes under the image
        /// lock when the index is zero or more.
        /// </summary>
        public void SetSelectedDateTimeIndex(Int32 index)
        {
            m_selectedDateTimeIndex = index;

            if (GetReqThumbnailMode() == PlaybackLogCtrl.ReqThumbnailModes.ThumbnailSearchMode
                || GetReqThumbnailMode() == VV.PlaybackLogCtrl.ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                if (m_isSupportPreview && index >= 0)
                {
                    for (Int32 i = 0; i < m_tnSearchPictureBox.Length; i++)
                    {

                        bool lockTaken = false;
                        try
                        {
                            Monitor.Enter(m_lockImages, ref lockTaken);
                            m_tnSearchPictureBox[i].Invalidate();
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                Monitor.Exit(m_lockImages);
                            }
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Selects a time from outside the timeline without changing the slot index, then clears
        /// the minute zoom flag and notifies listeners. Nothing is invalidated here.
        /// </summary>
        public void SetSearchDateTime(DateTime searchDateTime)
        {
            m_selectedDateTime = searchDateTime;
            m_isZoomedInMin = false;
            if (OnChangeSelectedDateTimeEvent != null)
            {
                OnChangeSelectedDateTimeEvent(m_selectedDateTime);
            }
        }

        /// <summary>
        /// A left double click selects a slot like a single click, then requests playback of the
        /// selected time and closes the thumbnail popup.
        /// </summary>
        private void recordingLogBarPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Points left of tick 0 are ignored entirely, unlike a single click, which maps
                // them to slot 0.
                if (e.X < m_datetimeIdxLbl[0].Width / 2 + LEFT_MARGIN_TO_DATETIME)
                {
                    return;
                }

                // Only real slots are scanned here, so the end tick can never be picked by a
                // double click.
                for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG; i++)
                {
                    Point startPoint = new Point();
                    startPoint.X = ((m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1))));
                    startPoint.Y = 15;

                    Point endPoint = new Point();
                    endPoint.X = ((m_datetimeIdxLbl[0].Width / 2) + LEFT_MARGIN_TO_DATETIME + (i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1))));
                    endPoint.Y = recordingLogDateTimePanel.Height;

                    Int32 halfRange = (recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1);

                    if (e.X - startPoint.X <= halfRange / 2)
                    {
                        m_selectedDateTime = m_recordingLog[i].startDateTime;

                        SetSelectedDateTimeIndex(i);
                        break;
                    }
                }

                //let form recieve double click before displaying search form
                if (this.OnCamSelectionChangedEvent != null)
                {
                    OnCamSelectionChangedEvent(m_selectedCamIndex);
                }

                // Playback is requested even when no slot matched, in which case the previously
                // selected time is used.
                if (OnPlaybackSelectedDateTimeEvent != null)
                {
                    this.OnPlaybackSelectedDateTimeEvent(m_selectedDateTime, false, 0);
                }
                Console.WriteLine("Hide..............");
                m_poperContainerForPlaybackThumbnail.Hide();

                recordingLogBarPanel.Invalidate();
                recordingLogDateTimePanel.Invalidate();

            }
        }

        /// <summary>
        /// Shows the loading banner across the full width of the bar panel, anchored to its bottom
        /// edge. UpdateRecordingLog hides it again.
        /// </summary>
        private void SetLoading()
        {
            panelLoading.Visible = true;
            panelLoading.Size = new Size(recordingLogBarPanel.Width, panelLoading.Height);
            panelLoading.Location = new Point(0, recordingLogBarPanel.Height - panelLoading.Height);
        }

        /// <summary>
        /// Shows the loading banner before asking listeners for the previous log page.
        /// </summary>
        private void previousLogBtn_Click(object sender, EventArgs e)
        {
            SetLoading();
            if (this.OnGoToLogPreviousEvent != null)
            {
                this.OnGoToLogPreviousEvent();
            }
        }

        /// <summary>
        /// Shows the loading banner before asking listeners for the next log page.
        /// </summary>
        private void nextLogBtn_Click(object sender, EventArgs e)
        {
            SetLoading();
            if (this.OnGoToLogNextEvent != null)
            {
                this.OnGoToLogNextEvent();
            }
        }

        public void HideToolTipInRecordingLog()
        {
            recordingLogToolTip.Hide(recordingLogBarPanel);
        }

        /// <summary>
        /// Keeps the NXR camera names and refreshes the camera list of the advanced search form.
        /// </summary>
        public void SetNXRCamName(string[] camName)
        {
            m_nxrCamName = camName;
            m_formAdvancedPlaybackSearch.UpdatedCameraList(m_selectSearchCamIndex);
        }

        /// <summary>
        /// Copies camera names into the row text boxes and tooltips. Names are applied only when at
        /// least one section's worth of names is given, and the advanced search camera list is
        /// refreshed in every case.
        /// </summary>
        public void SetCamName(string[] camName)
        {
            if (camName.Length >= GetMaxNumOfCamInPlaybackSecion())
            {
                // Outside NXR, each search checkbox also gets the name and is hidden when the name
                // is empty. The loop uses camName.Length, so the control arrays must be at least
                // that long.
                if (!m_isNXR)
                {
                    for (int i = 0; i < camName.Length; i++)
                    {

                        m_cameraIdxTextBox[i].Text = camName[i];
                        this.toolTipCamName.SetToolTip(m_cameraIdxTextBox[i], m_cameraIdxTextBox[i].Text);
                        m_cameraIdxCheckBoxForSearching[i].Text = camName[i];
                        m_cameraIdxCheckBoxForSearching[i].Visible = (camName[i] != "") ? true : false;
                    }
                }
                else
                {
                    for (int i = 0; i < camName.Length; i++)
                    {
                        // For NXR, a name containing "[]" is cut at its first '[', so "Lobby[]"
                        // shows as "Lobby".
                        if (camName[i].IndexOf("[]") >= 0)
                        {
                            m_cameraIdxTextBox[i].Text = camName[i].Substring(0, camName[i].IndexOf('['));
                        }
                        else
                        {
                            m_cameraIdxTextBox[i].Text = camName[i];
                        }
                        this.toolTipCamName.SetToolTip(m_cameraIdxTextBox[i], m_cameraIdxTextBox[i].Text);
                    }
                }
            }
            m_formAdvancedPlaybackSearch.UpdatedCameraList(m_selectSearchCamIndex);
        }
    }
}
