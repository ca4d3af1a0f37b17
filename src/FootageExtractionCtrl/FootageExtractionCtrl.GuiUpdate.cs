/*
 * Keeps the footage extraction control's screen in step with its data: the schedule list built
 * from the extraction manager, the editor for the schedule being set up
 * (m_selectedFootageExtractionInfo), and which buttons and groups are enabled for the current form
 * status. Input handlers change m_selectedFootageExtractionInfo and then call
 * UpdateGuiExtractionInfo, which first applies UpdateGuiEnableStatus and then copies every field
 * back into the controls. UpdateGuiExtractionList either rebuilds the list rows or, in progress
 * mode, refreshes only the selected schedule's row, relying on the rows matching
 * m_footageExtractionList index for index. Free space helpers subtract the sizes of the queued
 * schedules from the drive's free space.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using GlacialComponents.Controls;



using LangTranslationLib;
namespace FootageExtractionCtrl
{
    public partial class FootageExtractionCtrl : UserControl
    {
        // This method MUST be called in the main thread since winform component is updated
        private void UpdateGuiExtractionList(bool isUpdateProgress)
        {
            // BeginUpdate is paired with the EndUpdate at the end of the method. It holds back
            // redrawing while rows are cleared, added or changed.
            glacialListExtractionList.BeginUpdate();

            // In full rebuild mode every row is thrown away. Columns 4 and 5 host ProgressBar
            // controls, which are disposed explicitly here because clearing the items alone only
            // drops the rows.
            if (isUpdateProgress == false)
            {
                for (int i = 0; i < glacialListExtractionList.Items.Count; i++)
                {
                    glacialListExtractionList.Items[i].SubItems[4].Control.Dispose();    // Dispose control
                    glacialListExtractionList.Items[i].SubItems[5].Control.Dispose();    // Dispose control
                }
                glacialListExtractionList.Items.Clear();                        // Remove the existing items on the listview
            }
            // The lock covers both fetching the manager's list and walking it. Another caller that
            // takes m_lockFootageExtractionList cannot swap the list while rows are built from it.
            lock(m_lockFootageExtractionList)
            {
                m_footageExtractionList = m_footageExtractionManager.GetFootageExtractionInfoList();

                for (int i = 0; i < m_footageExtractionList.Count; i++)
                {
                    FootageExtractionManager.FootageExtractionInfo footageExtractioninfo = m_footageExtractionList[i];

                    // The full rebuild creates one row per schedule. The columns are 0 start, 1
                    // end, 2 cameras, 3 size in MB, 4 overall progress bar, 5 per-file progress
                    // bar and 6 status text. The progress branch below reads columns 4 to 6 by
                    // these positions.
                    if (isUpdateProgress == false)   // Just update listview when schedules are created or removed
                    {
                        GLItem glItem = new GLItem();
                        // Before the extraction info is known, the requested search range is
                        // shown. Once it is known, the range actually being extracted is shown
                        // instead. Columns 1 and 3 below use the same rule.
                        if ((footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingForStart) || (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GettingExtractionInfo))
                        {
                            glItem.Text = footageExtractioninfo.SearchStartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND);
                        }
                        else
                        {
                            glItem.Text = footageExtractioninfo.ExtractionStartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND);
                        }

                        GLSubItem subItem1 = new GLSubItem();
                        if ((footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingForStart) || (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GettingExtractionInfo))
                        {
                            subItem1.Text = footageExtractioninfo.SearchEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND);
                        }
                        else
                        {
                            subItem1.Text = footageExtractioninfo.ExtractionEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITH_SECOND);
                        }
                        glItem.SubItems.Add(subItem1);

                        GLSubItem subItem2 = new GLSubItem();
                        // The camera column is the selection list joined with commas by
                        // ConvertCamListToString.
                        subItem2.Text = ConvertCamListToString(footageExtractioninfo.CamSelectionList, ",");
                        glItem.SubItems.Add(subItem2);

                        GLSubItem subItem3 = new GLSubItem();
                        if ((footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingForStart) ||(footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GettingExtractionInfo))
                        {
                            subItem3.Text = footageExtractioninfo.SearchSizeInMB.ToString();
                        }
                        else
                        {
                            subItem3.Text = footageExtractioninfo.ExtractionSizeInMB.ToString();
                        }
                        glItem.SubItems.Add(subItem3);

                        GLSubItem subItem4_0 = new GLSubItem();
                        ProgressBar prgPercentageOverall = new ProgressBar();
                        prgPercentageOverall.Minimum = 0;
                        prgPercentageOverall.Maximum = 100;
                        prgPercentageOverall.Value = 0;
                        // ProgressBar.Value must lie within Minimum and Maximum (0 to 100 here),
                        // or the setter throws. The percentages from the manager therefore have to
                        // stay in that range.
                        prgPercentageOverall.Value = footageExtractioninfo.DownloadingPercentageOverall;
                        subItem4_0.Control = prgPercentageOverall;
                        glItem.SubItems.Add(subItem4_0);
                        prgPercentageOverall.Style = ProgressBarStyle.Blocks;

                        GLSubItem subItem5_0 = new GLSubItem();
                        ProgressBar prgPercentageIndividualFile = new ProgressBar();
                        prgPercentageIndividualFile.Minimum = 0;
                        prgPercentageIndividualFile.Maximum = 100;
                        prgPercentageIndividualFile.Value = 0;
                        prgPercentageIndividualFile.Value = footageExtractioninfo.DownloadingPercentageIndividualFile;                      
                        subItem5_0.Control = prgPercentageIndividualFile;
                        glItem.SubItems.Add(subItem5_0);

                        // Picks the status text for column 6 from the schedule's last state. A
                        // state that matches no branch leaves the text empty. The two "getting
                        // info" cases switch the overall bar to Marquee with value 0, so it shows
                        // activity without a percentage.
                        GLSubItem subItem6 = new GLSubItem();
                        if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GettingExtractionInfo)
                        {
                            prgPercentageOverall.Value = 0;                       
                            prgPercentageOverall.Style = ProgressBarStyle.Marquee;
                            subItem6.Text = LangTranslator.Translate("Getting extraction info") + "...";                      
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingWhenScheduleStarted)
                        {
                            // While all schedules are in WaitingWhenScheduleStarted, only the row
                            // at m_selectedScheduleIndex is shown as fetching info. Every other
                            // row reads "Waiting".
                            if (m_selectedScheduleIndex == i)
                            {
                                prgPercentageOverall.Value = 0;
                                prgPercentageOverall.Style = ProgressBarStyle.Marquee;
                                subItem6.Text = LangTranslator.Translate("Getting extraction info") + "...";
                            }
                            else
                            {
                                subItem6.Text = LangTranslator.Translate("Waiting");
                            }
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Preparing)
                        {
                            // While preparing, the full rebuild shows the per-file percentage. The
                            // progress update below shows the overall percentage for the same
                            // state.
                            subItem6.Text = LangTranslator.Translate("Preparing") + " - " + footageExtractioninfo.DownloadingPercentageIndividualFile + "%";
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.InProgress)
                        {
                            // Example: overall 40, file "cam01" at 75 gives "Total:40% -
                            // cam01(75%)", with "Total" translated.
                            subItem6.Text = LangTranslator.Translate("Total") + ":" + footageExtractioninfo.DownloadingPercentageOverall + "% - " + footageExtractioninfo.DownloadingFileName + "(" + footageExtractioninfo.DownloadingPercentageIndividualFile + "%)";
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Finalizing)
                        {
                            subItem6.Text = LangTranslator.Translate("Finalizing");                           
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Finished)
                        {
                            subItem6.Text = LangTranslator.Translate("Finished");                            
                        }
                        else if ((footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingForStart) || (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GotExtractionInfo))
                        {
                            subItem6.Text = LangTranslator.Translate("Waiting");                            
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Converting)
                        {
                            subItem6.Text = LangTranslator.Translate("Converting to AVI format");
                        }
                        glItem.SubItems.Add(subItem6);
                        glacialListExtractionList.Items.Add(glItem);
                    }
                    else if (m_selectedScheduleIndex == i)
                    {
                        // The casts recover the ProgressBars that the full rebuild stored in
                        // columns 4 and 5.
                        ProgressBar prgPercentageOverall = (ProgressBar)glacialListExtractionList.Items[i].SubItems[4].Control;
                        ProgressBar prgPercentageIndividualFile = (ProgressBar)glacialListExtractionList.Items[i].SubItems[5].Control;
                        string strDisplay = "";
                    
                        prgPercentageOverall.Value = footageExtractioninfo.DownloadingPercentageOverall;
                        prgPercentageIndividualFile.Value = footageExtractioninfo.DownloadingPercentageIndividualFile;                      
                        // The style is reset to Blocks on each update. A row that was in Marquee
                        // during the info phase then returns to a normal bar once its state moves
                        // on.
                        prgPercentageOverall.Style = ProgressBarStyle.Blocks;
                        if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GettingExtractionInfo)
                        {
                            prgPercentageOverall.Value = 0;                       
                            prgPercentageOverall.Style = ProgressBarStyle.Marquee;
                            strDisplay = LangTranslator.Translate("Getting extraction info") + "...";                         
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingWhenScheduleStarted)
                        {
                            if (m_selectedScheduleIndex == i)
                            {
                                prgPercentageOverall.Value = 0;
                                prgPercentageOverall.Style = ProgressBarStyle.Marquee;
                                strDisplay = LangTranslator.Translate("Getting extraction info") + "...";
                            }
                            else
                            {
                                strDisplay = LangTranslator.Translate("Waiting");
                            }
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Preparing)
                        {                           
                            // If a stop was requested while preparing and resume is not available,
                            // the row says it is waiting to pause. It does not say it is
                            // preparing.
                            if (CurrentFootageExtractionFormStatus == FootageExtractionCtrl.FootageExtractionFormStatus.WaitingForStopAtPreparingWithoutResumeFeature)
                            {
                                strDisplay = LangTranslator.Translate("Waiting to pause") + " - " + footageExtractioninfo.DownloadingPercentageOverall + "%";
                            }
                            else
                            {
                                strDisplay = LangTranslator.Translate("Preparing") + " - " + footageExtractioninfo.DownloadingPercentageOverall + "%";
                            }
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.InProgress)
                        {
                            strDisplay = LangTranslator.Translate("Total") + ":" + footageExtractioninfo.DownloadingPercentageOverall + "% - " + footageExtractioninfo.DownloadingFileName + "(" + footageExtractioninfo.DownloadingPercentageIndividualFile + "%)";
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Finalizing)
                        {
                            strDisplay = LangTranslator.Translate("Finalizing");                            
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Finished)
                        {
                            strDisplay = LangTranslator.Translate("Finished");                            
                        }
                        else if ((footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.WaitingForStart) || (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.GotExtractionInfo))
                        {
                            strDisplay = LangTranslator.Translate("Waiting");                           
                        }
                        else if (footageExtractioninfo.ExtractionLastState == FootageExtractionManager.FootageExtractionState.Converting)
                        {
                            strDisplay = LangTranslator.Translate("Converting to AVI format");
                        }
                        // Only column 6's text is replaced. The date, camera and size columns keep
                        // the values from the last full rebuild.
                        glacialListExtractionList.Items[i].SubItems[6].Text = strDisplay;
                    }
                }
            }

            glacialListExtractionList.EndUpdate();
        }    
     
        /// <summary>
        /// Sets the start of the schedule being edited and refreshes the editor. The end time is
        /// not recalculated here.
        /// </summary>
        public void SetRecordingStartTime(DateTime dateTime)
        {            
            m_selectedFootageExtractionInfo.SearchStartDateTime = dateTime;
            UpdateGuiExtractionInfo();
        }
        
        /// <summary>
        /// The session is stored only. It takes effect when UpdateGuiExtractionInfo next numbers
        /// the camera checkboxes.
        /// </summary>
        public void SetSession(int session)
        {
            m_session = session;
        }
        /// <summary>
        /// This flag is read on the next refresh to choose between absolute numbering and
        /// session-offset numbering of the camera checkboxes.
        /// </summary>
        public void SetIs32CamGarraRex(bool is32CamMode)
        {
            m_is32CamGarraRex = is32CamMode;
        }

        /// <summary>
        /// Enable states are applied first. All data fields are then written only when the form is
        /// neither NotReady nor Closing, so those two statuses update button enabling alone.
        /// </summary>
        private void UpdateGuiExtractionInfo()
        {
            UpdateGuiEnableStatus();
    
            if ((m_currentFootageExtractionFormStatus != FootageExtractionFormStatus.NotReady) &&
                (m_currentFootageExtractionFormStatus != FootageExtractionFormStatus.Closing))
            {
                if (m_isClearAllButton == true)
                {
                    btnCamSelectionAll.Text = LangTranslator.Translate("Clear all");
                }
                else
                {
                    btnCamSelectionAll.Text = LangTranslator.Translate("Select all");
                }
                // The group title shows the recording log's available range, without seconds, so
                // the user can see which times can be extracted.
                groupBoxExtractionSelectionInfo.Text = LangTranslator.Translate("Footage extraction information:") + "(" + m_recordingLogRangeStartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITHOUT_SECOND) + " - " + m_recordingLogRangeEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITHOUT_SECOND) + ")" ;
                textBoxExtractionPath.Text = m_selectedFootageExtractionInfo.ExtractionTargetFullPath;

                // Single / Multi cam
                if (m_isSingleCamMode == true)
                {
                    panelCamSelection.Visible = false;
                    lblSingleCamName.Text = m_singleCamName;
                }
                else
                {
                    panelCamSelection.Visible = true;
                    lblSingleCamName.Text = "";

                    // Set checkbox text
                    if (m_is32CamGarraRex == true)
                    {
                        // In 32-camera mode the checkboxes are numbered 1 to N directly.
                        for (int i = 0; i < m_camCheckBoxList.Length; i++)
                        {
                            m_camCheckBoxList[i].Text = (i + 1).ToString();
                        }
                    }
                    else
                    {
                        // Otherwise numbering is offset by 16 per session. Example: session 1
                        // makes the first checkbox 17 and the sixteenth 32.
                        for (int i = 0; i < m_camCheckBoxList.Length; i++)
                        {
                            m_camCheckBoxList[i].Text = (i + 1 + (m_session*16)).ToString();
                        }
                    }

                    // Set checkbox state
                    if (m_camAccessRight != null)
                    {
                        for (int i = 0; i < m_camCheckBoxList.Length; i++)
                        {
                            // The rights array is indexed by checkbox position and covers the
                            // site's cameras, so it is read only below m_maxNumOfCam.
                            if ((i < m_maxNumOfCam) && (m_camAccessRight[i] == true))
                            {
                                m_camCheckBoxList[i].Visible = true;
                                m_camCheckBoxList[i].Enabled = true;
                                m_camCheckBoxList[i].Checked = m_selectedFootageExtractionInfo.CamSelectionList[i];
                            }
                            else
                            {
                                if(i >= m_maxNumOfCam)
                                {
                                    m_camCheckBoxList[i].Visible = false;
                                }
                                m_camCheckBoxList[i].Enabled = false;
                                m_camCheckBoxList[i].Checked = false;
                            }
                        }
                    }
                    else
                    {
                        // Without an access-rights array every checkbox is enabled. Visibility and
                        // checked state are not changed in this branch.
                        for (int i = 0; i < m_camCheckBoxList.Length; i++)
                        {
                            m_camCheckBoxList[i].Enabled = true;
                        }
                    }
                }
                
                // Set extraction mode maximum size
                if (m_selectedFootageExtractionInfo.ExtractionMode == FootageExtractionManager.FootageExtractionMode.AllCam)
                {
                    radioButtonModeAllCam.Checked = true;                    
                    numericUpDownMemorySize.Maximum = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
                    lblMaxExtractionSize.Text = LangTranslator.Translate("Max:") + " " + DEFAULT_MAX_EXTRACTION_SIZE_IN_MB + "MB";                     
                }
                else
                {                 
                    if (m_selectedFootageExtractionInfo.ExtractionMode == FootageExtractionManager.FootageExtractionMode.SelectedCam)
                    {
                        radioButtonModeSelectedCam.Checked = true;                        
                        numericUpDownMemorySize.Maximum = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
                        lblMaxExtractionSize.Text = LangTranslator.Translate("Max:") + " " + DEFAULT_MAX_EXTRACTION_SIZE_IN_MB + "MB";                                                  
                    }
                    else
                    {
                        radioButtonModeQuick.Checked = true;
                        numericUpDownMemorySize.Maximum = m_maxFootageExtractionSizeForQuickModeInMB;
                        if (m_selectedFootageExtractionInfo.SearchSizeInMB > m_maxFootageExtractionSizeForQuickModeInMB)
                        {
                            m_selectedFootageExtractionInfo.SearchSizeInMB = m_maxFootageExtractionSizeForQuickModeInMB;
                        }                            
                        lblMaxExtractionSize.Text = LangTranslator.Translate("Max:") + " " + m_maxFootageExtractionSizeForQuickModeInMB + "MB";
                    }
                }

                // Update start datetime
                monthCalendarStartDate.SelectionStart = m_selectedFootageExtractionInfo.SearchStartDateTime;
                monthCalendarStartDate.SelectionEnd = m_selectedFootageExtractionInfo.SearchStartDateTime;
                numericUpDownStartTimeHour.Value = m_selectedFootageExtractionInfo.SearchStartDateTime.Hour;
                numericUpDownStartTimeMin.Value = m_selectedFootageExtractionInfo.SearchStartDateTime.Minute;

                // Update end datetime       
                if (m_selectedFootageExtractionInfo.SearchStartDateTime.AddDays(DEFAULT_MAX_EXTRACTION_END_DATE_TIME_IN_DAY).CompareTo(dateTimePickerEndDateTimeDate.MinDate) >= 0)
                {
                    dateTimePickerEndDateTimeDate.MaxDate = m_selectedFootageExtractionInfo.SearchStartDateTime.AddDays(DEFAULT_MAX_EXTRACTION_END_DATE_TIME_IN_DAY);
                    dateTimePickerEndDateTimeDate.MinDate = m_selectedFootageExtractionInfo.SearchStartDateTime.AddMinutes(1);
                }
                else
                {
                    // This branch uses start minus one minute as the lower bound, while the branch
                    // above uses start plus one minute.
                    dateTimePickerEndDateTimeDate.MinDate = m_selectedFootageExtractionInfo.SearchStartDateTime.AddMinutes(-1);
                    dateTimePickerEndDateTimeDate.MaxDate = m_selectedFootageExtractionInfo.SearchStartDateTime.AddDays(DEFAULT_MAX_EXTRACTION_END_DATE_TIME_IN_DAY);
                }

                // Update password protection checkbox        
                checkBoxEnablePasswordProtection.Enabled = m_isSuppotPasswordProtection;
                checkBoxEnablePasswordProtection.Checked = m_isEnabledPasswordProtection;

                if (m_isSupportQuickModeFrameInSecondOption == true)
                {
                    panelQuickModeOption.Visible = true;
                }
                else
                {
                    panelQuickModeOption.Visible = false;
                }
                // This decides the quick mode option panel's final visibility: it is shown only
                // when Quick mode is selected and the frame-per-second option is supported.
                if ((m_selectedFootageExtractionInfo.ExtractionMode == FootageExtractionManager.FootageExtractionMode.Quick)
                    && (m_isSupportQuickModeFrameInSecondOption == true))
                {
                    panelQuickModeOption.Visible = true;
                }
                else
                {
                    panelQuickModeOption.Visible = false;
                }

                // These writes assume the stored values lie within each NumericUpDown's Minimum
                // and Maximum, because an out-of-range Value throws.
                numericUpDownQuickModeFrameInSecond.Value = m_selectedFootageExtractionInfo.FrameInSecond;  
                numericUpDownMemorySize.Value = m_selectedFootageExtractionInfo.SearchSizeInMB;
                textBoxEstimatedEndDateTime.Text = m_selectedFootageExtractionInfo.SearchEndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORMAT_WITHOUT_SECOND);

                // DiskIdx is used directly as the combo box index, so it must be a valid entry
                // index (or -1 for no selection).
                comboBoxDuplicatedRecordingLog.SelectedIndex = m_selectedFootageExtractionInfo.DiskIdx;
            }
        }

        /// <summary>
        /// Maps the form status to enabled states and captions for the editor group, list group and
        /// buttons. A status with no case here, such as NotReady or Closing, leaves the controls as
        /// they are.
        /// </summary>
        private void UpdateGuiEnableStatus()
        {            
            switch (m_currentFootageExtractionFormStatus)
            {
                case FootageExtractionFormStatus.Initializing:
                    // During initialisation the end time and size are first derived from the
                    // active end-time tab, so the schedule being edited has a consistent end
                    // before it is shown.
                    CalculateSelectedExtractionEndDateTime();
                    groupBoxExtractionSelectionInfo.Enabled = false;
                    groupBoxExtractionList.Enabled = true;
                    btnAddToList.Enabled = false;
                    btnRemoveFromList.Enabled = false;
                    btnClearList.Enabled = false;
                    btnStartExtraction.Enabled = false;
                    btnStartExtraction.ForeColor = Color.Black;
                    btnCancelExtraction.Enabled = false;
                    RestoreGlacialListSelectionColor();
                    break;

                case FootageExtractionFormStatus.WaitingForExtraction:
                case FootageExtractionFormStatus.Finished:               
                    btnStartExtraction.Enabled = true;
                    btnCancelExtraction.Enabled = true;
                    // While any schedule is unfinished, editing and list changes are locked. The
                    // start button becomes a red "Resume extraction" so the queued work can be
                    // continued.
                    if (GetIsAnyIncompletedFootageExtractionSchedule() == true)
                    {
                        groupBoxExtractionSelectionInfo.Enabled = false;
                        groupBoxExtractionList.Enabled = true;
                        btnAddToList.Enabled = false;
                        btnStartExtraction.Text = LangTranslator.Translate("Resume extraction");
                        btnStartExtraction.ForeColor = Color.Red;
                        btnRemoveFromList.Enabled = false;
                        btnClearList.Enabled = false;
                        RestoreGlacialListSelectionColor();
                    }
                    else
                    {
                        // Once all schedules are complete, the editor opens again. Remove and
                        // Clear are enabled only when the list has at least one row.
                        groupBoxExtractionSelectionInfo.Enabled = true;
                        groupBoxExtractionList.Enabled = true;
                        btnAddToList.Enabled = true;
                        btnStartExtraction.Text = LangTranslator.Translate("Start extraction");
                        btnStartExtraction.ForeColor = Color.Black;
                        SetGlacialListSelectionColorEqualToFrontColor();                        
                        if (glacialListExtractionList.Items.Count > 0)
                        {
                            btnRemoveFromList.Enabled = true;
                            btnClearList.Enabled = true;
                        }
                        else
                        {
                            btnRemoveFromList.Enabled = false;
                            btnClearList.Enabled = false;
                        }
                    }  
                    break;               

                // While extraction info is fetched, both start/pause and cancel are disabled. The
                // caption is already set to "Pause extraction" for the extraction that follows.
                case FootageExtractionFormStatus.GettingExtractionInfo:
                    btnCancelExtraction.Enabled = false;
                    groupBoxExtractionSelectionInfo.Enabled = false;
                    groupBoxExtractionList.Enabled = true;
                    btnAddToList.Enabled = false;
                    btnRemoveFromList.Enabled = false;
                    btnClearList.Enabled = false;
                    btnStartExtraction.Enabled = false;
                    btnStartExtraction.Text = LangTranslator.Translate("Pause extraction");
                    btnStartExtraction.ForeColor = Color.Black;
                    RestoreGlacialListSelectionColor();
                    break;
                   
                // During extraction or while a stop is pending, the start button acts as pause,
                // and cancel stays available.
                case FootageExtractionFormStatus.Extracting:
                case FootageExtractionFormStatus.WaitingForStopping:
                    btnCancelExtraction.Enabled = true;
                    groupBoxExtractionSelectionInfo.Enabled = false;
                    groupBoxExtractionList.Enabled = true;
                    btnAddToList.Enabled = false;
                    btnRemoveFromList.Enabled = false;
                    btnClearList.Enabled = false;
                    btnStartExtraction.Enabled = true;
                    btnStartExtraction.Text = LangTranslator.Translate("Pause extraction");
                    btnStartExtraction.ForeColor = Color.Black;
                    RestoreGlacialListSelectionColor();
                    break;

                // Stopping during preparation without resume support disables every action until
                // the stop completes. The start button keeps whatever caption it had.
                case FootageExtractionFormStatus.WaitingForStopAtPreparingWithoutResumeFeature:                                        
                    groupBoxExtractionSelectionInfo.Enabled = false;
                    groupBoxExtractionList.Enabled = true;
                    btnAddToList.Enabled = false;
                    btnRemoveFromList.Enabled = false;
                    btnClearList.Enabled = false;
                    btnStartExtraction.Enabled = false;                  
                    btnStartExtraction.ForeColor = Color.Black;
                    btnCancelExtraction.Enabled = false;
                    RestoreGlacialListSelectionColor();
                    break;

                // While waiting for conversion, the start button becomes "Stop conversion" and
                // cancel stays enabled.
                case FootageExtractionFormStatus.WaitingForConvertion:
                    btnCancelExtraction.Enabled = true;
                    groupBoxExtractionSelectionInfo.Enabled = false;
                    groupBoxExtractionList.Enabled = true;
                    btnAddToList.Enabled = false;
                    btnRemoveFromList.Enabled = false;
                    btnClearList.Enabled = false;
                    btnStartExtraction.Enabled = true;
                    btnStartExtraction.Text = LangTranslator.Translate("Stop conversion");
                    btnStartExtraction.ForeColor = Color.Black;
                    RestoreGlacialListSelectionColor();
                    break;
            }
        }
               
        /// <summary>
        /// Gives the list a visible dark blue selection with white text, used when the list can be
        /// edited. The properties are written only when the text color is not already white.
        /// </summary>
        private void SetGlacialListSelectionColorEqualToFrontColor()
        {
            if (glacialListExtractionList.SelectedTextColor != Color.White)
            {
                glacialListExtractionList.SelectedTextColor = Color.White;
                glacialListExtractionList.SelectionColor = Color.DarkBlue;                
            }
        }
        /// <summary>
        /// Makes selection look like normal text on a light background, used while the list is
        /// locked. The properties are only written when they differ from the target.
        /// </summary>
        private void RestoreGlacialListSelectionColor()
        {
            if (glacialListExtractionList.SelectedTextColor != SystemColors.ControlText)
            {
                glacialListExtractionList.SelectedTextColor = SystemColors.ControlText;
                glacialListExtractionList.SelectionColor = SystemColors.ControlLightLight;                
            }
        }      
        private void BtnStartTimeCurrentHour_Click(object sender, EventArgs e)
        {
            // Truncates the current time to the start of its hour. Example: 14:37:52 becomes
            // 14:00:00 on the same day.
            m_selectedFootageExtractionInfo.SearchStartDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0);
            UpdateGuiExtractionInfo();
        }

        private void btnStartTimeRecStartTime_Click(object sender, EventArgs e)
        {
            // Starts the search at the first time in the recording log's range.
            m_selectedFootageExtractionInfo.SearchStartDateTime = m_recordingLogRangeStartDateTime;
            UpdateGuiExtractionInfo();
        }

        /// <summary>
        /// Choosing all cameras rewrites the selection when access rights exist. Each index is
        /// selected only if it has the right and is below m_maxNumOfCam, and all other indexes are
        /// cleared. With no rights array the selection is left as it is.
        /// </summary>
        private void radioButtonModeAllCam_Click(object sender, EventArgs e)
        {
            m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.AllCam;

            // If support cam select, open all cam checkbox that has the right
            if (m_camAccessRight != null)
            {
                for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; i++)
                {
                    m_selectedFootageExtractionInfo.CamSelectionList[i] = (m_camAccessRight[i] && (i < m_maxNumOfCam));
                }
            }

            UpdateGuiExtractionInfo();
        }

        /// <summary>
        /// Clicking "selected cameras" can still end in AllCam mode. That happens when every index
        /// below m_maxNumOfCam is selected and accessible, and the refresh then checks the AllCam
        /// radio button.
        /// </summary>
        private void radioButtonModeSelectedCam_Click(object sender, EventArgs e)
        {         
            if (m_isSingleCamMode == false)
            {
                bool isSelectedAllCams = true;

                // Check whether every accessible cam is selected
                for (int i = 0; i < m_selectedFootageExtractionInfo.CamSelectionList.Length; i++)
                {
                    // Indexes at or past the camera maximum are ignored. Example: with a maximum
                    // of 4, the selection T,T,T,T gives AllCam and T,T,F,T gives SelectedCam.
                    if (i >= m_maxNumOfCam)
                        break;

                    // A null m_camAccessRight means every camera is accessible, as in
                    // radioButtonModeAllCam_Click.
                    if ((m_selectedFootageExtractionInfo.CamSelectionList[i] == false) || ((m_camAccessRight != null) && (m_camAccessRight[i] == false)))
                    {
                        isSelectedAllCams = false;
                        break;
                    }
                }

                // If cam selection is not all selected, set mode to SelectedCam
                if (isSelectedAllCams == false)
                {
                    m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.SelectedCam;
                }
                else
                {
                    m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.AllCam;
                }
            }

            // If it is single mode, the mode have to SelectedCam
            else
            {
                m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.SelectedCam;
            }

            UpdateGuiExtractionInfo();
        }

        private void radioButtonModeQuick_Click(object sender, EventArgs e)
        {
            m_selectedFootageExtractionInfo.ExtractionMode = FootageExtractionManager.FootageExtractionMode.Quick;
            UpdateGuiExtractionInfo();
        }

        /// <summary>
        /// Keeps reopening the folder dialog until the user cancels or picks a path made only of
        /// ASCII characters.
        /// </summary>
        private void btnSelectExtractionPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialogExtractionPath.SelectedPath = textBoxExtractionPath.Text;
            while (folderBrowserDialogExtractionPath.ShowDialog() == DialogResult.OK)
            {
                // ANSI encode
                byte[] ansiBytes = Encoding.ASCII.GetBytes(folderBrowserDialogExtractionPath.SelectedPath);
                // ASCII encoding turns each non-ASCII character into '?', so the round trip
                // changes any path that has such a character. Example: a folder named with an
                // accented letter comes back with '?' in its place, the strings differ, and the
                // dialog opens again.
                string utfString = Encoding.UTF8.GetString(ansiBytes);

                if (String.Compare(folderBrowserDialogExtractionPath.SelectedPath, utfString) != 0)
                {
                    MessageBox.Show(LangTranslator.Translate("Please select English folder(ANSI)"), LangTranslator.Translate("Message"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Only an accepted path is stored, and the loop ends with break right after
                    // the refresh.
                    m_selectedFootageExtractionInfo.ExtractionTargetFullPath = folderBrowserDialogExtractionPath.SelectedPath;
                    UpdateGuiExtractionInfo();
                    break;
                }
            }
        }

        // Get free space in MB
        private long GetFreeSpaceInMB(string path)
        {
            long freeSpaceInMB = GetFreeSpaceOfPath(path);
            
            // Failed? return -1;
            if (freeSpaceInMB == -1)
            {
                return -1;
            }
            
            // Count all schedule size
            for (int i = 0; i < m_footageExtractionList.Count; i++)
            {
                if (m_footageExtractionList[i].ExtractionLastState != FootageExtractionManager.FootageExtractionState.GettingExtractionInfo)
                {
                    freeSpaceInMB -= m_footageExtractionList[i].ExtractionSizeInMB;
                }
            }

            return freeSpaceInMB;
        }
        /// <summary>
        /// Uses the target folder of the schedule being edited as the path whose drive is measured.
        /// </summary>
        public long GetFreeSpaceInMB()
        {
            string path = m_selectedFootageExtractionInfo.ExtractionTargetFullPath;           
            return GetFreeSpaceInMB(path);
        }
        /// <summary>
        /// Returns the free megabytes of the drive that holds the path's root. An exception from
        /// Path.GetPathRoot or the DriveInfo constructor gives 0.
        /// </summary>
        private long GetFreeSpaceOfPath(string path)
        {
            var drive = (DriveInfo)null;
            try
            {
                drive = new DriveInfo(Path.GetPathRoot(path));
            }
            catch
            {
                return 0;
            }
            
            if (drive != null)
            {
                long freeSpaceInMB = 0;
                // Integer division truncates. Example: 1,048,576,000 free bytes gives 1000 MB, and
                // 1,048,575,999 bytes gives 999 MB.
                freeSpaceInMB = drive.TotalFreeSpace / 1024 / 1024;
                return freeSpaceInMB;
             }
            
            return -1;
        }
    
        /// <summary>
        /// Toggles the stored flag instead of reading the checkbox. The refresh then writes the
        /// checkbox's Checked state from this flag.
        /// </summary>
        private void checkBoxEnablePasswordProtection_Click(object sender, EventArgs e)
        {
            m_isEnabledPasswordProtection = !m_isEnabledPasswordProtection;
            UpdateGuiExtractionInfo();
        }
        /// <summary>
        /// The end is the start plus the period length in minutes. Example: start 10:00 with 90
        /// gives 11:30.
        /// </summary>
        private void numericUpDownPeriodLength_ValueChanged(object sender, EventArgs e)
        {
            m_selectedFootageExtractionInfo.SearchEndDateTime = m_selectedFootageExtractionInfo.SearchStartDateTime.AddMinutes((double)numericUpDownPeriodLength.Value);
            UpdateGuiExtractionInfo();
        }
        /// <summary>
        /// Derives the end time and size limit from whichever end-time tab is active. The period
        /// and end-time tabs fix the end and allow the default maximum size. The memory-size tab
        /// sets end equal to start and limits by the chosen megabytes. Any other tab leaves both
        /// fields unchanged.
        /// </summary>
        private void CalculateSelectedExtractionEndDateTime()
        {
            if (tabControlEndDateTimeSelection.SelectedTab == tabPageEndDateTimePeriodLength)
            {
                m_selectedFootageExtractionInfo.SearchEndDateTime = m_selectedFootageExtractionInfo.SearchStartDateTime.AddMinutes((double)numericUpDownPeriodLength.Value);
                m_selectedFootageExtractionInfo.SearchSizeInMB = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
            }
            else if (tabControlEndDateTimeSelection.SelectedTab == tabPageEndDateTimeSelectionEndTime)
            {
                m_selectedFootageExtractionInfo.SearchEndDateTime = dateTimePickerEndDateTimeDate.Value;
                m_selectedFootageExtractionInfo.SearchSizeInMB = DEFAULT_MAX_EXTRACTION_SIZE_IN_MB;
            }
            else if (tabControlEndDateTimeSelection.SelectedTab == tabPageEndDateTimeMemorySize)
            {
                m_selectedFootageExtractionInfo.SearchEndDateTime = m_selectedFootageExtractionInfo.SearchStartDateTime;
                // The NumericUpDown's decimal is cast to uint, dropping any fraction.
                m_selectedFootageExtractionInfo.SearchSizeInMB = (uint)numericUpDownMemorySize.Value;
            }
        }

        /// <summary>
        /// The hour is replaced while keeping the date and minute, with seconds set to 0. The end
        /// is recalculated from the new start before the refresh writes it back.
        /// </summary>
        private void numericUpDownStartTimeHour_ValueChanged(object sender, EventArgs e)
        {
            m_selectedFootageExtractionInfo.SearchStartDateTime = new DateTime(m_selectedFootageExtractionInfo.SearchStartDateTime.Year, m_selectedFootageExtractionInfo.SearchStartDateTime.Month, m_selectedFootageExtractionInfo.SearchStartDateTime.Day, (int)numericUpDownStartTimeHour.Value, m_selectedFootageExtractionInfo.SearchStartDateTime.Minute, 0);
            CalculateSelectedExtractionEndDateTime();            
            UpdateGuiExtractionInfo();
        }

        private void numericUpDownStartTimeMin_ValueChanged(object sender, EventArgs e)
        {
            // The minute is replaced while keeping the date and hour, with seconds set to 0. The
            // end is then recalculated before refreshing, as with the hour handler.
            m_selectedFootageExtractionInfo.SearchStartDateTime = new DateTime(m_selectedFootageExtractionInfo.SearchStartDateTime.Year, m_selectedFootageExtractionInfo.SearchStartDateTime.Month, m_selectedFootageExtractionInfo.SearchStartDateTime.Day, m_selectedFootageExtractionInfo.SearchStartDateTime.Hour, (int)numericUpDownStartTimeMin.Value, 0);
            CalculateSelectedExtractionEndDateTime();
            UpdateGuiExtractionInfo();
        }

        /// <summary>
        /// Only the date comes from the calendar. The hour and minute are kept from the current
        /// start, and seconds are set to 0.
        /// </summary>
        private void monthCalendarStartDate_DateSelected(object sender, DateRangeEventArgs e)
        {
            m_selectedFootageExtractionInfo.SearchStartDateTime = new DateTime(monthCalendarStartDate.SelectionStart.Year, monthCalendarStartDate.SelectionStart.Month, monthCalendarStartDate.SelectionStart.Day, m_selectedFootageExtractionInfo.SearchStartDateTime.Hour, m_selectedFootageExtractionInfo.SearchStartDateTime.Minute, 0);
            CalculateSelectedExtractionEndDateTime();
            UpdateGuiExtractionInfo();
        }

        /// <summary>
        /// Puts every schedule in the manager into WaitingWhenScheduleStarted.
        /// UpdateGuiExtractionList then shows the selected row as fetching info and every other row
        /// as "Waiting".
        /// </summary>
        private void UpdateAllScheduleToScheduleStartedStatus()
        {
            m_footageExtractionManager.SetStateOfAllSchedule(FootageExtractionManager.FootageExtractionState.WaitingWhenScheduleStarted);
        }   
    }
}
