/*
 * Handles the playback log control's buttons, combo boxes, spin boxes and disposal, and passes the
 * results on to listeners through its events. The thumbnail search range is held as a start and
 * end index between 0 and Global.MAX_NUM_OF_RECORDING_LOG. Changes to that range go through
 * TriggerTnSearchModeRangeChangedEvent, which raises the range event and then calls
 * UpdateComBoxFixedToSearchTime to match the fixed-size combo box to the new range. Before that
 * sync changes the combo box, it sets m_isNoNeedToUpdateSearchLog, so the combo box's own change
 * handler clears the flag and returns instead of computing a new range. Loading a chosen date,
 * picking a duplicated recording and going to the log start all switch the view to day mode first.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


using VV.Playback;

namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        #region Protected Methods
        /// <summary>
        /// Follows the designer pattern: the components container is disposed only on an explicit
        /// Dispose, not from a finalizer, and the base class disposes in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region private

        #region GUI Handle
        private void btnHideShowSiteSelection_Click(object sender, EventArgs e)
        {
            // The toggle happens first, so the image and the hide-or-show listeners both see the new state. They receive
            // the inverse of m_isShowBar.
            m_isShowBar = !m_isShowBar;
            // The button image is swapped while holding m_lockImages: Playback_mini when the bar
            // is shown and Playback_normal when it is hidden.
            lock (m_lockImages)
            {
                if (m_isShowBar)
                {
                    this.btnHideShowSiteSelection.BackgroundImage = global::VV.Properties.Resources.Playback_mini;
                }
                else
                {
                    this.btnHideShowSiteSelection.BackgroundImage = global::VV.Properties.Resources.Playback_normal;
                }
            }
            // Listeners receive true when the bar is now hidden.
            if (this.OnHideShowSiteSelectionEvent != null)
            {
                this.OnHideShowSiteSelectionEvent(!this.m_isShowBar);
            }
        }

        /// <summary>
        /// Sets the search range to the whole log, from 0 to the maximum.
        /// </summary>
        private void btnTnSearchSizeAll_Click(object sender, EventArgs e)
        {
            this.m_tnSearchModeDateTimeStartIndex = 0;
            this.m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;

            recordingLogBarPanel.Invalidate();

            // The event is raised only if the range differs from the last one sent, so clicking
            // again when the range is already full size does nothing beyond a repaint.
            if (this.m_tnSearchModeDateTimeStartIndex != this.m_tnLastSearchModeDateTimeStartIndex
                || this.m_tnSearchModeDateTimeEndIndex != this.m_tnLastSearchModeDateTimeEndIndex)
            {
                this.m_tnLastSearchModeDateTimeStartIndex = this.m_tnSearchModeDateTimeStartIndex;
                this.m_tnLastSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeEndIndex;
                this.m_isZoomedInMin = false;

                this.TriggerTnSearchModeRangeChangedEvent(this.m_tnSearchModeDateTimeStartIndex
                                                         , this.m_tnSearchModeDateTimeEndIndex);
            }
        }
        #endregion GUI Handle

        /// <summary>
        /// Returns a combo box index, not a time. Search and face-detection modes use the fixed
        /// search combo box and every other mode uses the normal one. The result is -1 when that
        /// box has nothing selected.
        /// </summary>
        public int GetFixedSearchDateTime()
        {
            if (this.GetReqThumbnailMode() == ReqThumbnailModes.ThumbnailSearchMode ||
                this.GetReqThumbnailMode() == ReqThumbnailModes.FaceDetectionImageRangeMode)
            {
                return this.comboBoxFixedTnSearchTime.SelectedIndex;
            }
            else
            {
                return this.comboBoxNormalTnFixedTime.SelectedIndex;
            }
        }

        private void comboBoxFixedTnSearchTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The skip flag covers only the one change that UpdateComBoxFixedToSearchTime made. It
            // is cleared here so the next change made by the user is handled.
            if (this.m_isNoNeedToUpdateSearchLog)
            {
                this.m_isNoNeedToUpdateSearchLog = false;
                return;
            }

            // Index 0 means no fixed size and leaves the range alone in every mode. Any other
            // index in day mode selects the whole log.
            if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
            {
                if (comboBoxFixedTnSearchTime.SelectedIndex != 0)
                {
                    this.m_tnSearchModeDateTimeStartIndex = 0;
                    this.m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;

                    recordingLogBarPanel.Invalidate();

                    // Unlike the size-all button, this path stores the range and raises the event
                    // without checking that the range changed.
                    this.m_tnLastSearchModeDateTimeStartIndex = this.m_tnSearchModeDateTimeStartIndex;
                    this.m_tnLastSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeEndIndex;
                    this.m_isZoomedInMin = false;
                    this.TriggerTnSearchModeRangeChangedEvent(this.m_tnSearchModeDateTimeStartIndex
                                                             , this.m_tnSearchModeDateTimeEndIndex);
                    return;
                }
            }
            else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
            {
                if (comboBoxFixedTnSearchTime.SelectedIndex != 0)
                {
                    // Combo box index i maps to m_searchHourList[i - 1], because index 0 is the
                    // no-fixed-size entry.
                    int needToAddIndex = m_searchHourList[comboBoxFixedTnSearchTime.SelectedIndex - 1];

                    // The check is strictly greater, so an end equal to the maximum is kept. If
                    // the range would run past the end, it is moved back so it keeps its size. For
                    // example, with a maximum of 100, a start of 80 and a size of 30, the range
                    // becomes 70 to 100.
                    if (this.m_tnSearchModeDateTimeStartIndex + needToAddIndex > Global.MAX_NUM_OF_RECORDING_LOG)
                    {
                        this.m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;
                        this.m_tnSearchModeDateTimeStartIndex = Global.MAX_NUM_OF_RECORDING_LOG - needToAddIndex;
                    }
                    else
                    {
                        this.m_tnSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeStartIndex + needToAddIndex;
                    }

                    recordingLogBarPanel.Invalidate();

                    this.m_tnLastSearchModeDateTimeStartIndex = this.m_tnSearchModeDateTimeStartIndex;
                    this.m_tnLastSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeEndIndex;
                    this.m_isZoomedInMin = false;
                    this.TriggerTnSearchModeRangeChangedEvent(this.m_tnSearchModeDateTimeStartIndex
                                                             , this.m_tnSearchModeDateTimeEndIndex);
                    return;
                }
            }
            else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS)
            {
                if (comboBoxFixedTnSearchTime.SelectedIndex != 0)
                {
                    // Same steps as hour mode, but the sizes come from m_search10MinsList.
                    int needToAddIndex = m_search10MinsList[comboBoxFixedTnSearchTime.SelectedIndex - 1];

                    if (this.m_tnSearchModeDateTimeStartIndex + needToAddIndex > Global.MAX_NUM_OF_RECORDING_LOG)
                    {
                        this.m_tnSearchModeDateTimeEndIndex = Global.MAX_NUM_OF_RECORDING_LOG;
                        this.m_tnSearchModeDateTimeStartIndex = Global.MAX_NUM_OF_RECORDING_LOG - needToAddIndex;
                    }
                    else
                    {
                        this.m_tnSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeStartIndex + needToAddIndex;
                    }

                    recordingLogBarPanel.Invalidate();

                    this.m_tnLastSearchModeDateTimeStartIndex = this.m_tnSearchModeDateTimeStartIndex;
                    this.m_tnLastSearchModeDateTimeEndIndex = this.m_tnSearchModeDateTimeEndIndex;
                    this.m_isZoomedInMin = false;
                    this.TriggerTnSearchModeRangeChangedEvent(this.m_tnSearchModeDateTimeStartIndex
                                                             , this.m_tnSearchModeDateTimeEndIndex);
                    return;
                }
            }
        }

        /// <summary>
        /// OnTnSearchModeRangeChangedEvent is told about the range before the combo box is synced. Syncing may set the skip flag
        /// but never raises a second range event.
        /// </summary>
        private void TriggerTnSearchModeRangeChangedEvent(int startIndex, int endIndex)
        {
            if (this.OnTnSearchModeRangeChangedEvent != null)
            {
                this.OnTnSearchModeRangeChangedEvent(startIndex, endIndex);
            }

            // The combo box is synced after listeners hear about the range, so a range set by
            // dragging or zooming shows its matching fixed size.
            this.UpdateComBoxFixedToSearchTime(startIndex, endIndex);
        }

        private void UpdateComBoxFixedToSearchTime(int startIndex, int endIndex)
        {
            // In day mode, only the full log length counts as a fixed size. Any shorter range
            // resets the combo box to 0, and a full-length range leaves it as it is.
            if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.DAY)
            {
                if ((endIndex - startIndex) != Global.MAX_NUM_OF_RECORDING_LOG
                    && comboBoxFixedTnSearchTime.SelectedIndex != 0)
                {
                    this.m_isNoNeedToUpdateSearchLog = true;
                    comboBoxFixedTnSearchTime.SelectedIndex = 0;
                    return;
                }
            }
            else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR)
            {
                // Looks up the range size in the hour list. For example, a size equal to
                // m_searchHourList[2] selects index 3.
                int searchSize = endIndex - startIndex;
                bool isTrigger = false;

                for (int i = 0; i < m_searchHourList.Length; ++i)
                {
                    if (searchSize == m_searchHourList[i])
                    {
                        // The flag is set only when the index really changes. Setting
                        // SelectedIndex to its current value raises no SelectedIndexChanged, so
                        // the flag would stay set and swallow the user's next choice.
                        if (comboBoxFixedTnSearchTime.SelectedIndex != i + 1)
                        {
                            this.m_isNoNeedToUpdateSearchLog = true;
                            comboBoxFixedTnSearchTime.SelectedIndex = i + 1;
                        }

                        isTrigger = true;
                        break;
                    }
                }

                // A size that matches no list entry is shown as index 0, the no-fixed-size entry.
                if (!isTrigger)
                {
                    if (comboBoxFixedTnSearchTime.SelectedIndex != 0)
                    {
                        this.m_isNoNeedToUpdateSearchLog = true;
                        comboBoxFixedTnSearchTime.SelectedIndex = 0;
                        return;
                    }
                }
            }
            else if (this.m_logDisplayMode == PlaybackViewManager.LogDisplayMode.TEN_MINS)
            {
                int searchSize = endIndex - startIndex;
                bool isTrigger = false;

                // Same lookup as hour mode, using the ten-minute list.
                for (int i = 0; i < m_search10MinsList.Length; ++i)
                {
                    if (searchSize == m_search10MinsList[i])
                    {
                        if (comboBoxFixedTnSearchTime.SelectedIndex != i + 1)
                        {
                            this.m_isNoNeedToUpdateSearchLog = true;
                            comboBoxFixedTnSearchTime.SelectedIndex = i + 1;
                        }

                        isTrigger = true;
                        break;
                    }
                }

                if (!isTrigger)
                {
                    if (comboBoxFixedTnSearchTime.SelectedIndex != 0)
                    {
                        this.m_isNoNeedToUpdateSearchLog = true;
                        comboBoxFixedTnSearchTime.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the stored m_selectedDateTime unchanged and nothing taken from this combo box.
        /// </summary>
        private void comboBoxNormalTnFixedTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.OnChangeSelectedDateTimeEvent != null)
            {
                this.OnChangeSelectedDateTimeEvent(this.m_selectedDateTime);
            }
        }

        /// <summary>
        /// Empty, because the load button reads the hour value itself when clicked.
        /// </summary>
        private void numericUpDownSearchHour_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty for the same reason as the hour handler.
        /// </summary>
        private void numericUpDownSearchMin_ValueChanged(object sender, EventArgs e)
        {
        }

        private void btnLoadSelectedDateTime_Click(object sender, EventArgs e)
        {
            // Takes only the date part of the calendar selection, with the hour and minute from
            // the spin boxes and the seconds set to 0. Casting the decimal values to int truncates
            // them. The DateTime constructor throws ArgumentOutOfRangeException if the hour is
            // outside 0–23 or the minute is outside 0–59.
            DateTime searchDateTime = new DateTime(monthCalendarDateSelection.SelectionStart.Year
                                                                  , monthCalendarDateSelection.SelectionStart.Month
                                                                  , monthCalendarDateSelection.SelectionStart.Day
                                                                  , (int)numericUpDownSearchHour.Value
                                                                  , (int)numericUpDownSearchMin.Value
                                                                  , 0);

            // The switch to day view comes before OnGoToLogDateTimeEvent is raised, so the date and time load in day
            // view.
            if (this.OnChangeLogDisplayModeEvent != null)
            {
                this.OnChangeLogDisplayModeEvent((int)(PlaybackViewManager.LogDisplayMode.DAY));
            }

            if (this.OnGoToLogDateTimeEvent != null)
            {
                this.OnGoToLogDateTimeEvent(searchDateTime, true);
            }
        }
        #region Others GUI Handle
        /// <summary>
        /// m_isSkipKeyDown is set when a spin box gains focus and cleared when it loses focus.
        /// </summary>
        private void numericUpDownSearchHour_Enter(object sender, EventArgs e)
        {
            this.m_isSkipKeyDown = true;
        }

        private void numericUpDownSearchHour_Leave(object sender, EventArgs e)
        {
            this.m_isSkipKeyDown = false;
        }

        private void numericUpDownSearchMin_Enter(object sender, EventArgs e)
        {
            this.m_isSkipKeyDown = true;
        }

        private void numericUpDownSearchMin_Leave(object sender, EventArgs e)
        {
            this.m_isSkipKeyDown = false;
        }
        #endregion

        /// <summary>
        /// True only when the advanced search form exists and is visible.
        /// </summary>
        public bool GetIsShowingOtherForm()
        {
            if (this.m_formAdvancedPlaybackSearch != null && this.m_formAdvancedPlaybackSearch.Visible)
            {
                return true;
            }

            return false;
        }

        private void btnSaveProductionReport_Click(object sender, EventArgs e)
        {
            string testerName = "";
            string remark = "";
            bool isPass = false;

            // The using block disposes the dialog once its values have been copied out. The values
            // are taken only when the user confirms with OK, so the defaults stay in place
            // otherwise.
            using (FormProductionReportInfo frm = new FormProductionReportInfo())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    testerName = frm.TesterName;
                    remark = frm.Remark;
                    isPass = frm.IsPass;
                }
            }

            // An empty tester name, from cancelling or leaving it blank, means no report is passed
            // on.
            if (testerName != "" && this.OnSaveProductionReportEvent != null)
            {
                // The report is sent for the camera in m_selectedTnSearchCamIndex.
                this.OnSaveProductionReportEvent(this.m_selectedTnSearchCamIndex, testerName, remark, isPass);
            }
        }

        /// <summary>
        /// As with loading a chosen date, the view switches to day before the log start is asked for.
        /// </summary>
        private void btnGoToBegin_Click(object sender, EventArgs e)
        {
            if (this.OnChangeLogDisplayModeEvent != null)
            {
                this.OnChangeLogDisplayModeEvent((int)(PlaybackViewManager.LogDisplayMode.DAY));
            }

            // Raised whether or not anyone handled the switch to day view.
            if (this.OnGoToLogStartEvent != null)
            {
                this.OnGoToLogStartEvent();
            }
        }

        private void comboBoxDuplicatedRecSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateDuplicatedRecSelection();
        }

        /// <summary>
        /// Does nothing unless duplicated recording logs are supported and an entry is selected;
        /// SelectedIndex is -1 when nothing is selected.
        /// </summary>
        private void UpdateDuplicatedRecSelection()
        {
            if (this.m_isSupportDuplicatedRecordingLog == true)
            {
                if (comboBoxDuplicatedRecSelection.SelectedIndex >= 0)
                {
                    if (this.OnDuplicatedRecSelectionChangedEvent != null)
                    {
                        this.OnDuplicatedRecSelectionChangedEvent(this, comboBoxDuplicatedRecSelection.SelectedIndex);
                    }

                    // Reloads through the load-button handler with null event args. This switches
                    // to day view and goes to the date and time shown in the calendar and spin
                    // boxes.
                    this.btnLoadSelectedDateTime_Click(this, null);
                }
            }
        }
        #endregion

        private void PlaybackLogCtrl_Load(object sender, EventArgs e)
        {
            // Gives the log bar panel focus when the control first loads.
            this.recordingLogBarPanel.Focus();
        }

        #region Face Detection Tn
        /// <summary>
        /// Empty handler for the face-detection bar's load event.
        /// </summary>
        private void faceDetectionFunctionBar_Load(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
