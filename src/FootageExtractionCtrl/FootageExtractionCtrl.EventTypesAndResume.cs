/*
 * Declares the control's event delegate signatures and form status enum, along with handlers and
 * public entry points for camera selection, end-time selection, recording-log choice, and resuming
 * or clearing a schedule. The public resume and clear methods call the start and cancel button
 * handlers with null event args, so they follow the same path as a button click. The schedule
 * checks compare the selected extraction info's batch path against the locked extraction list or
 * against the folder on disk.
 */
using System;
using System.IO;
using System.Windows.Forms;
using GlacialComponents.Controls;

namespace FootageExtractionCtrl
{
    public partial class FootageExtractionCtrl : UserControl
    {
        public delegate void AddScheduleEvent(object sender, FootageExtractionManager.FootageExtractionInfo info, bool isBeginSchedule);

        public delegate void CloseEvent(object sender);

        public delegate void FootageExtractionCancelledEvent(object sender, string siteID);

        public delegate void FootageExtractionErrorEvent(object sender, string siteID, FootageExtractionManager.Error error);

        public delegate void FootageExtractionFinishedEvent(object sender, string siteID);

        public delegate void FootageExtractionPausedEvent(object sender, string siteID);

        public delegate void FootageExtractionResumedEvent(object sender, string siteID);

        public delegate void FootageExtractionStartedEvent(object sender, string siteID);

        public delegate void FootageExtractionStoppedEvent(object sender, bool isPausedOnly);

        public delegate void RemovedScheduleEvent(object sender, string siteID);

        public enum FootageExtractionFormStatus
        {
            Initializing = 0, WaitingForExtraction = 1, WaitingForResume = 2, GettingExtractionInfo = 3, Extracting = 4,
            WaitingForStopping = 5, WaitingForStopAtPreparingWithoutResumeFeature = 6, WaitingForConvertion = 7, Finished = 8,
            /// <summary>
            /// These members take the implicit values 9 through 12, continuing on from Finished =
            /// 8.
            /// </summary>
            NotReady, Closing, Stopped, StatusNotAvailable
        }

        private void checkBoxCam1_Click(object sender, System.EventArgs e)
        {
            // Finds the clicked checkbox by reference and toggles the camera flag at the same
            // index, so CamSelectionList must follow the checkbox order and be at least as long.
            for (int i = 0; i < m_camCheckBoxList.Length; i++)
            {
                if (m_camCheckBoxList[i] == (CheckBox)sender)
                {
                    m_selectedFootageExtractionInfo.CamSelectionList[i] = !m_selectedFootageExtractionInfo.CamSelectionList[i];
                }
            }

            // Extraction mode is recomputed after every toggle.
            UpdateExtractionModeBasedOnSelectedCam();
        }

        public void StartResumeNow()
        {
            btnStartExtraction_Click(this, null);
        }

        public void ClearResumeNow()
        {
            // Stops first, then removes the batch folder and every schedule, and serializes so the
            // persisted data no longer holds them before the GUI is reset.
            HandleFootageExtractionStoppedEvent(false);
            DeleteSelectedScheduleBatchFolder();

            m_footageExtractionManager.RemoveAllSchedule();
            m_footageExtractionManager.SerializeData();

            ResetSettings();
            UpdateGuiExtractionList(false);
        }

        public bool IsFootageExtractionScheduleExists()
        {
            // The lock keeps the list from changing during the scan; the first entry whose batch
            // path equals the selected one returns true.
            lock (m_lockFootageExtractionList)
            {
                for (int i = 0; i < m_footageExtractionList.Count; i++)
                {
                    if (m_footageExtractionList[i].BatchFileFullPath == m_selectedFootageExtractionInfo.BatchFileFullPath)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsFootageExtractionFolderExistsAndHaveFiles()
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(m_selectedFootageExtractionInfo.BatchFileFullPath);
                // A folder that exists but holds no files (subfolders are not counted) returns
                // false.
                if (di.Exists && di.GetFiles().Length > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, such as a malformed path, is shown with the path and message, and
                // the method then returns false.
                MessageBox.Show("Path=" + m_selectedFootageExtractionInfo.BatchFileFullPath + ",ex=" + ex.Message);
                return false;
            }
        }

        private void dateTimePickerEndDateTimeDate_ValueChanged(object sender, EventArgs e)
        {
            // The picked date only becomes the search end time while the end-time tab is selected.
            if (tabControlEndDateTimeSelection.SelectedTab == tabPageEndDateTimeSelectionEndTime)
            {

                m_selectedFootageExtractionInfo.SearchEndDateTime = dateTimePickerEndDateTimeDate.Value;
                UpdateGuiExtractionInfo();
            }
        }

        private void tabControlEndDateTimeSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs recalculates the end time for the newly chosen selection mode.
            CalculateSelectedExtractionEndDateTime();
        }

        public void SetSupportResumeFootageExtraction(bool isSupport)
        {
            m_footageExtractionManager.SupportResumeFootageExtraction = isSupport;
        }

        private void label12_Click(object sender, EventArgs e)
        {
        }

        public void ResumeSchedule()
        {
            // Runs the same handler as StartResumeNow.
            btnStartExtraction_Click(this, null);
        }

        public void ClearSchecule()
        {
            btnCancelExtraction_Click(this, null);
        }

        private void comboBoxDuplicatedRecordingLog_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is stored as-is, so it is -1 when no log is selected.
            m_selectedFootageExtractionInfo.DiskIdx = comboBoxDuplicatedRecordingLog.SelectedIndex;
            UpdateGuiExtractionInfo();
        }
    }
}
