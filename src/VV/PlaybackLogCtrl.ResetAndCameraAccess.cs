/*
 * Handles the playback log control's camera selection, camera access rights, painting of thumbnail
 * search boxes, layout on resize, and returning the control to its defaults. Reset clears the
 * cached images, display mode, section and thumbnail-search range state, and then blanks the
 * preview and search images. The paint handler and both image-reset methods take m_lockImages
 * around image access. SetCameraAccessRight stores per-camera rights that
 * UpdateCamAllowedToSelectGUI combines with the allowed-to-select list. SetNoCameraAccessRight
 * nulls those rights, so the allowed list alone decides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using CalroZa;
namespace VV
{
    public partial class PlaybackLogCtrl : UserControl
    {
        /// <summary>
        /// Maps camNum to a preview button index that depends on m_maxCamNum. With 8, cameras 0-3
        /// map directly and 4-11 shift by 4, so camera 5 uses button 9. With 9, 0-4 are direct and
        /// 5-12 shift by 3. With 12, 0-6 are direct and 7-12 shift by 3. Any other maximum, or a
        /// number past the shifted range, uses camNum unchanged.
        /// </summary>
        public void SetSelectedPreviewCam(int camNum)
        {
            int camIndex   = camNum;
            if (m_maxCamNum == 8)                
            {
                if (camNum <= 3)
                {
                    camIndex = camNum;
                }
                else if (camNum <= 11)
                {
                    camIndex = camNum + 4;
                }
            }
            else if (m_maxCamNum == 9)
            {
                if (camNum <= 4)
                {
                    camIndex = camNum;
                }
                else if (camNum <= 12)
                {
                    camIndex = camNum + 3;
                }
            }
            else if (m_maxCamNum == 12)
            {
                if (camNum <= 6)
                {
                    camIndex = camNum;
                }
                else if (camNum <= 12)
                {
                    camIndex = camNum + 3;
                }
            }

            // Toggles the camera: a second call with the same camNum removes the tick and the list
            // entry. The list holds camNum, not the mapped button index.
            if (!m_selectedCamIndexList.Contains(camNum))
            {
                m_previewSelectButton[camIndex].BackgroundImage = Properties.Resources.Tick;
                m_selectedCamIndexList.Add(camNum);
            }
            else
            {
                m_previewSelectButton[camIndex].BackgroundImage = null;
                m_selectedCamIndexList.Remove(camNum);
            }

            // With m_bypassRepaint set, callers can toggle several cameras and run
            // UpdateSelectedCamChanged once afterwards.
            if (!m_bypassRepaint)
            {
                UpdateSelectedCamChanged();
            }
        }

        /// <summary>
        /// The Tag of the sender is an index into both m_datetimeIdxLbl and m_tnSearchModeDateTime.
        /// A box without a background image shows the NoThumbnail picture instead.
        /// </summary>
        private void m_tnSearchPictureBox_Paint(object sender, PaintEventArgs e)
        {
            lock (m_lockImages)
            {
                int index = Convert.ToInt32(((PictureBox)sender).Tag);

                if (((PictureBox)sender).BackgroundImage == null)
                {
                    e.Graphics.DrawImage(Properties.Resources.NoThumbnail, ((PictureBox)sender).ClientRectangle);
                }

                // An empty label text marks an unused slot, so no time is drawn for it.
                if (!string.IsNullOrEmpty(m_datetimeIdxLbl[index].Text))
                {
                    string timeText = "";
                        timeText = m_tnSearchModeDateTime[index].ToString("dd-MMM HH:mm", m_cultureInfo);
                    SizeF stringSize = e.Graphics.MeasureString(timeText, Font);

                    // Centres the outlined time text horizontally and places it 5 pixels above the
                    // bottom edge.
                    CalroZa.EnvironmentManager.DrawOutlineText(e.Graphics, timeText, this.Font, new Point((int)(((PictureBox)sender).Width / 2 - stringSize.Width / 2), (int)(((PictureBox)sender).Height - stringSize.Height - 5)), Brushes.Black, Brushes.Yellow);
                }


                // The highlight frame appears only in HOUR mode, around the selected slot. It is
                // drawn 3 pixels smaller than the box so the pen stays inside the client area.
                if (m_logDisplayMode == PlaybackViewManager.LogDisplayMode.HOUR && m_selectedDateTimeIndex == index)
                {
                    e.Graphics.DrawRectangle(m_tnSearchPictureBoxPen, new Rectangle(0, 0, ((PictureBox)sender).Width - 3, ((PictureBox)sender).Height - 3));
                }
            }
        }

   
        /// <summary>
        /// Calls from other threads are marshalled with Invoke, which waits for the UI thread to
        /// run the method again.
        /// </summary>
        public void SetCurrentSelectedNXRSection(int index)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SetCurrentSelectedNXRSectionDel(SetCurrentSelectedNXRSection), new object[] { index});
                return;
            }

            // The index picks one of the four section check boxes, so only 0 to 3 are valid; any
            // other index throws IndexOutOfRangeException.
            CheckBox[] currentSelectedNXRSectionRadioButton = new CheckBox[] { nxrSec1CheckBox,
                        nxrSec2CheckBox,
                        nxrSec3CheckBox,
                        nxrSec4CheckBox };

            // All four boxes are routed through the section 1 click handler, and the chosen box is
            // passed as the sender.
            nxrSec1CheckBox_Click(currentSelectedNXRSectionRadioButton[index], null);
        }
        private void m_cameraIdxLbl_Click(object sender, EventArgs e)
        {
            if (m_isNeedToDrawSelectedCam)
            {
                // Maps the clicked box to an absolute camera index, e.g. box 2 in section 1 with
                // 16 cameras per section gives 18. If nothing matches, the earlier index is kept,
                // but the panels still repaint and OnCamSelectionChangedEvent is still raised.
                for (short i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
                {
                    if (sender is TextBox && (TextBox)sender == m_cameraIdxTextBox[i])
                    {
                        m_selectedCamIndex = (short)(i + m_currentSelectedSection * GetMaxNumOfCamInPlaybackSecion());
                        break;
                    }
                }
            }

            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();

            if (OnCamSelectionChangedEvent != null)
            {
                OnCamSelectionChangedEvent(m_selectedCamIndex);
            }
        }

        /// <summary>
        /// The setter stores the value only in production builds; otherwise it is ignored and the
        /// getter keeps returning the old value.
        /// </summary>
        public bool IsLoadProductionReport
        {
            get
            {
                return m_isLoadProductionReport;
            }
            set
            {
                if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER)
                {
                    m_isLoadProductionReport = value;
                    // Setting true selects the last fixed search time, switches to the thumbnail
                    // search tab and mode, and notifies listeners. Setting false stores false but
                    // leaves the save button and tab as they are.
                    if (m_isLoadProductionReport)
                    {
                        comboBoxFixedTnSearchTime.SelectedIndex = comboBoxFixedTnSearchTime.Items.Count - 1;
                        tabControlExtraFunction.SelectedTab = tabPageTNSearchMode;
                        m_reqThumbnailModes = ReqThumbnailModes.ThumbnailSearchMode;
                        btnSaveProductionReport.Visible = value;

                        if (OnThumnailModeChangedEvent != null)
                        {
                            OnThumnailModeChangedEvent(m_reqThumbnailModes);
                        }
                    }
                }
            }
        }
      
        /// <summary>
        /// Restores the default view: flags and the selected camera first, then the image cache,
        /// then the controls, the thumbnail-search range and finally the images.
        /// </summary>
        public void Reset()
        {
            faceDetectionFunctionBar.Reset();
            m_isForceToUse16Ratio9Thumbnail = false;
            m_selectedCamIndex = 0;
            IsSupportDayLogDisplayMode = true;
            m_isSkipKeyDown = false;
            m_logDisplayMode = PlaybackViewManager.LogDisplayMode.HOUR;
            lock (m_lockCachedImageDictionary)
            {
                // Each per-index dictionary is cleared while holding the cache lock, not replaced,
                // so the array keeps the same dictionary objects.
                for (int i = 0; i < m_cahcedImageDictionary.Length; i++)
                {
                    m_cahcedImageDictionary[i].Clear();
                }
            }
            

            if (ProjectGlobal.ProjectGlobal.IS_PRODUCTION_VER)
            {
                comboBoxFixedTnSearchTime.Visible = false;
                lblNormalFixedLbl.Visible = false;
                btnSaveProductionReport.Visible = true;
            }

            // Uses the stored flag, so a report already loaded in a production build keeps the
            // thumbnail search tab open after a reset.
            if (IsLoadProductionReport)
            {
                tabControlExtraFunction.SelectedTab = tabPageTNSearchMode;
            }

            // Runs the hide/show click handler only while m_isShowBar is false.
            if (!m_isShowBar)
            {
                btnHideShowSiteSelection_Click(this, null);
            }

            SetIsMultiCamModeEnabled(false);
            m_currentSelectedSection = 0;
            m_isMouseOnBookmark = false;

            m_formAdvancedPlaybackSearch.ControlUIButtons(true);

            
            
            m_tnSearchModeDateTimeStartIndex = DEFAULT_SEARCH_MODE_DATE_TIME_START_INDEX;
            m_tnSearchModeDateTimeEndIndex = DEFAULT_SEARCH_MODE_DATE_TIME_END_INDEX;
            // The last range is set to -1, which cannot match any valid slot index.
            m_tnLastSearchModeDateTimeStartIndex = -1;
            m_tnLastSearchModeDateTimeEndIndex = -1;

            m_tnSearchModeDateTimeRangeSelected = false;
            m_tnSearchModeDateTimeStartIndexSelected = false;
            m_tnSearchModeDateTimeEndIndexSelected = false;

            m_isTempChangeDateTime = false;

            ResetAllPreviewImage();
            ResetAllPreviewImageForSearching();
        }

        /// <summary>
        /// Hides every preview select button and clears both images of the matching preview box.
        /// The background image is disposed before its reference is dropped, and the lock is taken
        /// per box.
        /// </summary>
        public void ResetAllPreviewImage()
        {
            for (int i = 0; i < m_previewSelectButton.Length; i++)
            {
                m_previewSelectButton[i].Visible = false;
                lock (m_lockImages)
                {
                    m_previewPictureBox[i].Image = null;
                    if (m_previewPictureBox[i].BackgroundImage != null)
                        m_previewPictureBox[i].BackgroundImage.Dispose();
                    m_previewPictureBox[i].BackgroundImage = null;
                }
            }

            // Face detection views are reset through their own ResetImage.
            for (int i = 0; i < m_faceDetectionImageViewList.Length; i++)
            {
                m_faceDetectionImageViewList[i].ResetImage();
            }
        }

        /// <summary>
        /// After this runs, every search box has a null background, so the paint handler draws the
        /// NoThumbnail picture.
        /// </summary>
        public void ResetAllPreviewImageForSearching()
        {
            for (int i = 0; i < m_tnSearchPictureBox.Length; i++)
            {
                lock (m_lockImages)
                {
                    m_tnSearchPictureBox[i].Image = null;
                    if (m_tnSearchPictureBox[i].BackgroundImage != null)
                        m_tnSearchPictureBox[i].BackgroundImage.Dispose();
                    m_tnSearchPictureBox[i].BackgroundImage = null;
                }
            }
        }

        /// <summary>
        /// Only HOUR mode fills the labels; other modes leave their text unchanged.
        /// </summary>
        private void DrawDateTimeIdxToGUI()
        {
            switch (m_logDisplayMode)
            {
                case PlaybackViewManager.LogDisplayMode.HOUR:
                    for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG; i++)
                    {
                        // The fixed date serves only to format hour i, so i = 13 gives "13:00".
                        // Hours of 24 or more would throw, so MAX_NUM_OF_RECORDING_LOG must be at
                        // most 24.
                        m_datetimeIdxLbl[i].Text = new DateTime(2010, 1, 1, i, 0, 0).ToString("HH:mm", m_cultureInfo);
                    }
                    break;
            }

        }

        private void DrawCameraIdxToGUI()
        {
            for (short i = 0; i < m_cameraIdxTextBox.Length; i++)
            {
                // Shows the translated "Cam" followed by a 1-based number, so box 0 reads as
                // camera 1. The tooltip carries the same text.
                m_cameraIdxTextBox[i].Text = LangTranslationLib.LangTranslator.Translate("Cam") + (i + 1).ToString();
                toolTipCamName.SetToolTip((this.m_cameraIdxTextBox[i]), m_cameraIdxTextBox[i].Text);
            }
        }

        public void SetIsSupportDuplicatedRecordingLog(bool isSupport)
        {
            m_isSupportDuplicatedRecordingLog = isSupport;
        }

        public void SetCurrentDuplicatedRecDiskInfo(short diskNum, short diskAvailable)
        {
            // diskNum is used directly as the combo index, and an out-of-range value throws
            // ArgumentOutOfRangeException.
            comboBoxDuplicatedRecSelection.SelectedIndex = diskNum;
            m_currentDiskAvailableForDuplicatedRecDisk = diskAvailable;

        }

        private void PlaybackLogCtrl_SizeChanged(object sender, EventArgs e)
        {
            // The auto-scaling in InitializeComponent resizes the control before the constructor
            // has made the labels laid out here.
            if (m_datetimeIdxLbl[0] == null)
                return;
            // The top navigation row is 35 pixels when duplicated recording is supported, and
            // collapsed otherwise.
            if (m_isSupportDuplicatedRecordingLog)
            {
                tableLayoutPanelNavigationTools.RowStyles[0].Height = 35f;
            }
            else
            {
                tableLayoutPanelNavigationTools.RowStyles[0].Height = 0f;
            }

            // A bar narrower than 900 pixels shrinks the tools to 100 pixels, hides the calendar
            // and time panels, and collapses row 3.
            if (recordingLogBarPanel.Width < 900)
            {
                tableLayoutPanelNavigationTools.Width = 100;
                monthCalendarDateSelection.Visible = false;
                panelTimeSelection.Visible = false;
                tableLayoutPanelNavigationTools.RowStyles[3].Height = 0f;
            }
            else
            {
                tableLayoutPanelNavigationTools.Width = 226;
                monthCalendarDateSelection.Visible = true;
                panelTimeSelection.Visible = true;
                tableLayoutPanelNavigationTools.RowStyles[3].Height = 210f;
            }

            for (short i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG + 1; i++)
            {
                // The two half label widths cancel, so label i starts at LEFT_MARGIN_TO_DATETIME -
                // btnDeselectAll.Width + i * step. The step is the remaining bar width minus 25,
                // divided by MAX_NUM_OF_RECORDING_LOG + 1 with integer division.
                m_datetimeIdxLbl[i].Location = new Point(m_datetimeIdxLbl[0].Width / 2 + (LEFT_MARGIN_TO_DATETIME - btnDeselectAll.Width) + i * ((recordingLogBarPanel.Width - tableLayoutPanelNavigationTools.Width - 25 - LEFT_MARGIN_TO_DATETIME) / (Global.MAX_NUM_OF_RECORDING_LOG + 1)) - m_datetimeIdxLbl[0].Width / 2, TOP_MARGIN_FROM_TITLE_TO_DATETIME);
            }

            for (short i = 0; i < GetMaxNumOfCamInPlaybackSecion(); i++)
            {
                // Rows are spaced by the usable height divided by m_maxCamNum, using integer
                // division. For example, 400 usable pixels and 8 cameras place boxes at y = 4, 54,
                // 104 and so on. A zero m_maxCamNum would throw DivideByZeroException.
                m_cameraIdxTextBox[i].Location = new Point(1, 4 + i * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum));
            }

            if (panelExtraFunction.Visible)
            {
                // The extra panel takes the height left below the last camera row, including the
                // integer division remainder, minus half of BAR_HEIGHT_MARGIN plus 10.
                int tmpHeight = (recordingLogBarPanel.Height - (4 + (m_maxCamNum * ((recordingLogBarPanel.Height - BUTTOM_MARGIN_TO_BAR - 4) / m_maxCamNum)) + (BAR_HEIGHT_MARGIN / 2))) + 10;
                // The height is assigned only when it differs from the current value.
                if (panelExtraFunction.Height != tmpHeight)
                {
                    panelExtraFunction.Height = tmpHeight;
                }
            }


            recordingLogBarPanel.Invalidate();
            recordingLogDateTimePanel.Invalidate();

            UpdateExtraPanelGUI();
        }

        /// <summary>
        /// In non-NXR mode, search boxes beyond the section capacity are hidden and unchecked
        /// first. In NXR mode the search check boxes are never touched here.
        /// </summary>
        private void UpdateCamAllowedToSelectGUI()
        {
            if (!m_isNXR)
            {
                for (int i = GetMaxNumOfCamInPlaybackSecion(); i < m_cameraIdxCheckBoxForSearching.Length; i++)
                {
                    m_cameraIdxCheckBoxForSearching[i].Visible = false;
                    m_cameraIdxCheckBoxForSearching[i].Checked = false;
                }
            }

            // The rights array and the allowed array are indexed by text box count, so both must
            // be at least that long.
            for (int i = 0; i < m_cameraIdxTextBox.Length; i++)
            {
                if (m_cameraMonitorRight != null)
                {
                    // A box is shown and checked only when the camera has the right and is
                    // allowed. A camera without the right also loses its name and tooltip.
                    if (m_cameraMonitorRight[i] && m_camAllowedToSelectList[i])
                    {
                        if (!m_isNXR)
                        {
                            m_cameraIdxCheckBoxForSearching[i].Visible = true;
                            m_cameraIdxCheckBoxForSearching[i].Checked = true;
                        }
                    }
                    else if (m_cameraMonitorRight[i] && !m_camAllowedToSelectList[i])
                    {
                        if (!m_isNXR)
                        {
                            m_cameraIdxCheckBoxForSearching[i].Visible = false;
                            m_cameraIdxCheckBoxForSearching[i].Checked = false;
                        }
                    }
                    else
                    {
                        m_cameraIdxTextBox[i].Text = "";
                        if (!m_isNXR)
                        {
                            m_cameraIdxCheckBoxForSearching[i].Visible = false;
                            m_cameraIdxCheckBoxForSearching[i].Checked = false;
                        }
                        toolTipCamName.SetToolTip((this.m_cameraIdxTextBox[i]), "");
                    }
                }
                else
                {
                    // With no rights stored, the allowed list alone sets visibility and check
                    // state.
                    if (!m_isNXR)
                    {
                        m_cameraIdxCheckBoxForSearching[i].Visible = m_camAllowedToSelectList[i];
                        m_cameraIdxCheckBoxForSearching[i].Checked = m_camAllowedToSelectList[i];
                    }
                }
            }
            // The advanced search form receives the current search camera index after every
            // update.
            m_formAdvancedPlaybackSearch.UpdatedCameraList(m_selectSearchCamIndex);
        }

        public void SetCamAllowedToSelect(bool[] camAllowedToSelect)
        {
            // Stores the caller's array reference, so later changes to it show up at the next
            // refresh.
            m_camAllowedToSelectList = camAllowedToSelect;
            UpdateCamAllowedToSelectGUI();
        }

        public void SetCameraAccessRightForSearchInNXR(bool[] cameraMonitorRight)
        {
            // In NXR mode the rights directly drive visibility and check state, so the array must
            // be at least as long as the check box array.
            for (int i = 0; i < m_cameraIdxCheckBoxForSearching.Length; i++)
            {
                m_cameraIdxCheckBoxForSearching[i].Visible = cameraMonitorRight[i];
                m_cameraIdxCheckBoxForSearching[i].Checked = cameraMonitorRight[i];
            }
        }
        public bool[] GetCameraMonitorRight()
        {
           return m_cameraMonitorRight;
        }
        /// <summary>
        /// Nothing is stored while m_selectedCamIndex is negative.
        /// </summary>
        public void SetCameraAccessRight(bool[] cameraMonitorRight)
        {
            if (m_selectedCamIndex >= 0)
            {
                m_cameraMonitorRight = cameraMonitorRight;

                if (m_cameraMonitorRight.Length > m_selectedCamIndex)
                {
                    // A selected camera without the right moves to the first camera that has it,
                    // so rights {false, true, true} with selection 0 give 1. If no camera has the
                    // right, the selection stays, and no selection event is raised.
                    if (!m_cameraMonitorRight[m_selectedCamIndex])
                    {
                        for (int i = 0; i < m_cameraMonitorRight.Length; i++)
                        {
                            if (m_cameraMonitorRight[i])
                            {
                                m_selectedCamIndex = (short)i;
                                break;
                            }
                        }
                    }
                }

                // The length check above guards only the selection lookup; this loop indexes
                // rights by text box count.
                for (int i = 0; i < m_cameraIdxTextBox.Length; i++)
                {
                    if (!m_cameraMonitorRight[i])
                    {
                        m_cameraIdxTextBox[i].Text = "";
                        if (!m_isNXR)
                        {
                            m_cameraIdxCheckBoxForSearching[i].Visible = false;
                            m_cameraIdxCheckBoxForSearching[i].Checked = false;
                        }
                        toolTipCamName.SetToolTip((this.m_cameraIdxTextBox[i]), "");
                    }
                    else
                    {
                        if (!m_isNXR)
                        {
                            m_cameraIdxCheckBoxForSearching[i].Visible = true;
                            m_cameraIdxCheckBoxForSearching[i].Checked = true;
                        }
                    }
                }
            }
        }

        public void SetNoCameraAccessRight()
        {
            // A null value makes UpdateCamAllowedToSelectGUI rely on the allowed list only, and
            // GetCameraMonitorRight returns null.
            m_cameraMonitorRight = null;
        }

    }
}
