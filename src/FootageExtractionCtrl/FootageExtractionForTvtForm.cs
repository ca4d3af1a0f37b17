/*
 * Runs a dialog that searches recorded footage per camera over a time window, queues the chosen
 * recordings and extracts them one at a time. The form does no searching or downloading itself: it
 * raises OnSearch or OnStartStopExtractionEvent, and the owner answers by calling
 * AddSearchedResult or UpdateExtractionStatus. The queue lives in m_extractionManager, whose list
 * order matches the rows of the extraction grid, and m_selectedScheduleIndex names the row being
 * downloaded. init must run before SetDataRepositoryPath, because the storage folder is built from
 * the site's serial number. UpdateGUIBasedOnState records the current States value and sets which
 * panels and buttons are enabled for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GarraRex.Objects;

namespace FootageExtractionCtrl
{
    using TvtRecLog = FootageExtractionForTvtManager.TvtRecLog;
    using TvtRecLogSearch = FootageExtractionForTvtManager.TvtRecLogSearch;
    using TvtFootageExtractionInfo = FootageExtractionForTvtManager.TvtFootageExtractionInfo;

    public partial class FootageExtractionForTvtForm : Form
    {
        #region Constant, variable and delegate

        /// <summary>
        /// Define the footage extraction schedule file name.
        /// </summary>
        public static string m_dataFileName = "ScheduleForTvt.dat";

        /// <summary>
        /// Define the default date time format for file name.
        /// </summary>
        private const string DEFAULT_DATE_TIME_STRING_FORAMT_FOR_FILE_NAME = "ddMMyyyyHHmmss";
        /// <summary>
        /// Define the default footage extraction list folder name.
        /// </summary>
        private const string DEFAULT_FOOTAGE_EXTRACTION_LIST_FOLDER_NAME = "FootageExtractionList";
        /// <summary>
        /// The maximum number of camera.
        /// </summary>
        private int m_maxCamNum = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;
        /// <summary>
        /// The default backup path.
        /// </summary>
        private string m_backupPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// The footage extraction manager.
        /// </summary>
        private FootageExtractionForTvtManager m_extractionManager = new FootageExtractionForTvtManager();
        /// <summary>
        /// The data repository path.
        /// </summary>
        private string m_dataRepositoryPath = "";
        /// <summary>
        /// The footage extraction storage folder path
        /// </summary>
        private string m_defaultFootageExtractionStorageFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + System.IO.Path.DirectorySeparatorChar + "FootageExtraction";
        /// <summary>
        /// The default footage extraction storage folder name.
        /// </summary>
        private const string DEFAULT_FOOTAGE_EXTRACTION_STORAGE_FOLDER_NAME = "FootageExtraction";
        /// <summary>
        /// On the search event delegate.
        /// </summary>
        /// <param name="search">The search</param>
        public delegate void Search(TvtRecLogSearch search);
        /// <summary>
        /// On the search event.
        /// </summary>
        public event Search OnSearch;
        /// <summary>
        /// On the start stop extraction event delegate.
        /// </summary>
        /// <param name="start">Is staring?</param>
        /// <param name="info">The info of the extraction</param>
        public delegate void StartStopExtractionEvent(bool start, TvtFootageExtractionInfo info);
        /// <summary>
        /// On the start and stop extraction event.
        /// </summary>
        public event StartStopExtractionEvent OnStartStopExtractionEvent;
        /// <summary>
        /// The time out event delegate.
        /// </summary>
        /// <param name="sender">The sender</param>
        public delegate void TimeOutEvent(object sender);
        /// <summary>
        /// The time out event.
        /// </summary>
        public event TimeOutEvent OnTimeOutEvent;
        /// <summary>
        /// The current site object.
        /// </summary>
        private SiteObj m_currentSiteObj;
        /// <summary>
        /// It is force closing or not.
        /// </summary>
        private bool m_isForceClosing = false;
        /// <summary>
        /// The current selected schedule index.
        /// </summary>
        private int m_selectedScheduleIndex = -1;
        /// <summary>
        /// The record log list.
        /// </summary>
        private List<TvtRecLog> m_logRecList;
        /// <summary>
        /// The states.
        /// </summary>
        public enum States
        {
            /// <summary>
            /// Waiting means nothing has been found yet; Searching lasts until AddSearchedResult
            /// arrives; Searched means results or queued extractions exist; Downloading lasts until
            /// the queue ends; StoppingDownload lasts until the next status report.
            /// </summary>
            Waiting,
            Searching,
            Searched,
            Downloading,
            StoppingDownload,
        }
        /// <summary>
        /// The current state.
        /// </summary>
        private States m_state;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FootageExtractionForTvtForm class.
        /// </summary>
        /// <param name="ownerLocation">The owner location</param>
        /// <param name="ownerSize">The owner size</param>
        public FootageExtractionForTvtForm(Point ownerLocation, Size ownerSize)
        {
            // The designer's CenterParent start position is replaced by Manual below, so the
            // location computed from the owner's bounds is the one used.
            InitializeComponent();
            // Manual is needed; otherwise Windows Forms would ignore the Location set next and
            // place the form itself.
            this.StartPosition = FormStartPosition.Manual;

            // Set the location of the form in the middle.
            this.Location = new Point(ownerLocation.X + (ownerSize.Width - this.Width) / 2, ownerLocation.Y + (ownerSize.Height - this.Height) / 2);

            // Translate the text
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            // The grid's column headers are set one by one below, presumably because
            // TranslateAllControls walks the control tree and GLColumn headers are not controls in
            // it.
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
            // Column indices 0 to 5 follow the order of the GLColumn array added in
            // InitializeComponent; reordering the columns there means changing these indices too.
            this.glacialListExtractionList.Columns[0].Text = LangTranslationLib.LangTranslator.Translate("Start time");
            this.glacialListExtractionList.Columns[1].Text = LangTranslationLib.LangTranslator.Translate("End time");
            this.glacialListExtractionList.Columns[2].Text = LangTranslationLib.LangTranslator.Translate("Camera");
            this.glacialListExtractionList.Columns[3].Text = LangTranslationLib.LangTranslator.Translate("Total Progress");
            this.glacialListExtractionList.Columns[4].Text = LangTranslationLib.LangTranslator.Translate("Status");
            this.glacialListExtractionList.Columns[5].Text = LangTranslationLib.LangTranslator.Translate("Open");
        }

        #endregion

        #region Function
        #region public
        /// <summary>
        /// Init the footage extraction control.
        /// </summary>
        /// <param name="siteObj">The site object</param>
        public void init(SiteObj siteObj)
        {
            // Stored first because SetDataRepositoryPath and btnSearch_Click read SiteID,
            // Serial_Num and Name from this object.
            this.m_currentSiteObj = siteObj;
            // Builds one checkbox per camera in panelCamList; the search later relies on checkbox
            // order to mean camera order.
            this.SetMaxNumCam(m_maxCamNum);

            // The default search window covers the whole current day, from midnight to 23:59:59.
            this.dateTimePickerStart.Value = new DateTime(DateTime.Now.Date.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            this.dateTimePickerEnd.Value = new DateTime(DateTime.Now.Date.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            // Clears results left over from an earlier site, because the form is hidden rather
            // than disposed and may be reused.
            this.listViewRecLog.Items.Clear();

            // Starts in Waiting, so only the search panel is usable until a search returns
            // results.
            UpdateGUIBasedOnState(States.Waiting);
        }
        /// <summary>
        /// Set the recording start time.
        /// </summary>
        /// <param name="startDateTime">The start time</param>
        public void SetRecordingStartTime(DateTime startDateTime)
        {
            // Only the date of the given time is kept; the window is widened to that whole day,
            // 00:00:00 to 23:59:59.
            this.dateTimePickerStart.Value = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, 0, 0, 0);
            this.dateTimePickerEnd.Value = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, 23, 59, 59);
        }
        /// <summary>
        /// Set the data repository path.
        /// </summary>
        /// <param name="dataReposityPath">The data repository path</param>
        public void SetDataRepositoryPath(string dataReposityPath, string dataFileName)
        {
            // The path and file name must both be set before the schedule file path is handed to
            // the manager below.
            this.m_dataRepositoryPath = dataReposityPath;
            // m_dataFileName is static, so this value is shared by every instance of the form.
            m_dataFileName = dataFileName;

            // The schedule is stored under repository/FootageExtractionList/serial number;
            // m_currentSiteObj must already be set by init, or Serial_Num cannot be read.
            if (!System.IO.Directory.Exists(m_dataRepositoryPath + System.IO.Path.DirectorySeparatorChar + DEFAULT_FOOTAGE_EXTRACTION_LIST_FOLDER_NAME + System.IO.Path.DirectorySeparatorChar + m_currentSiteObj.Serial_Num))
            {
                // CreateDirectory also creates any missing parent folders, so a new repository
                // path needs no extra setup.
                System.IO.Directory.CreateDirectory(m_dataRepositoryPath + System.IO.Path.DirectorySeparatorChar + DEFAULT_FOOTAGE_EXTRACTION_LIST_FOLDER_NAME + System.IO.Path.DirectorySeparatorChar + m_currentSiteObj.Serial_Num);
            }

            // Gives the manager the full file path so it can load and save the queue for this
            // site.
            this.m_extractionManager.SetFullDataFilePath(m_dataRepositoryPath + System.IO.Path.DirectorySeparatorChar + DEFAULT_FOOTAGE_EXTRACTION_LIST_FOLDER_NAME + System.IO.Path.DirectorySeparatorChar + m_currentSiteObj.Serial_Num + System.IO.Path.DirectorySeparatorChar + dataFileName);

            // Full rebuild of the grid from whatever the manager now holds for this site.
            UpdateExtractionListGUI(false);
            // If the manager holds queued extractions, the form goes straight to Searched so they
            // can be started or deleted without a new search.
            if (m_extractionManager.GetExtractionInfoList().Count > 0)
            {
                UpdateGUIBasedOnState(States.Searched);
            }
        }
        /// <summary>
        /// Set the default footage extraction storage path.
        /// </summary>
        /// <param name="path">The path</param>
        public void SetDefaultFootageExtractionStoragePath(string path)
        {
            // The storage path is kept in two fields: this one and m_backupPath, which later
            // becomes the prefix of each queued extraction's Path.
            this.m_defaultFootageExtractionStorageFolderPath = path;

            // The text box is read-only, so it changes only here and in btnBrosweBackupPath_Click.
            this.textBoxBackupPath.Text = m_defaultFootageExtractionStorageFolderPath;

            // Queued extractions built by btnAddRecLog_Click read this field, so changing it
            // affects only entries added afterwards.
            this.m_backupPath = path;
        }
        /// <summary>
        /// Set the max number of camera.
        /// </summary>
        /// <param name="camNum">The camera number</param>
        public void SetMaxNumCam(int camNum)
        {
            // Each call adds checkboxes to panelCamList without removing the existing ones.
            this.m_maxCamNum = camNum;

            // Checkbox i stands for zero-based camera i and is labelled i + 1.
            for (int i = 0; i < m_maxCamNum; i++)
            {
                // The checkboxes get no Name, so other code finds them only by their position in
                // panelCamList.Controls.
                CheckBox control = new CheckBox();
                control.Text = (i + 1).ToString();
                // A fixed 45 by 25 cell with AutoSize off keeps the grid regular whatever the
                // label width.
                control.Size = new Size(45, 25);
                control.AutoSize = false;
                // Four checkboxes per row: column is i % 4 and row is i / 4. For i = 5 this gives
                // column 1 and row 1, so x = 45 and y = 25 plus the padding.
                control.Location = new Point(i % 4 * control.Size.Width + control.Padding.Right, i / 4 * control.Size.Height + control.Padding.Bottom);
                control.Visible = true;
                this.panelCamList.Controls.Add(control);
            }
        }
        /// <summary>
        /// Show and bring the form to front.
        /// </summary>
        /// <param name="ownerLocation">The owner location</param>
        /// <param name="ownerSize">The owner size</param>
        public void ShowBringToFront(Point ownerLocation, Size ownerSize, Control owner)
        {
            // The location is recomputed only when the form is hidden, so a visible window the
            // user has moved stays where it is.
            if (!this.Visible)
            {
                // Centres the form on the working area of the screen that holds the owner control.
                try
                {
                    // Example: a working area at (0, 0) of size 1920 by 1040 and a form of 1046 by
                    // 727 give (437, 156), since the integer division rounds down.
                    this.Location = new Point(Screen.FromControl(owner).WorkingArea.X + (Screen.FromControl(owner).WorkingArea.Width - this.Width) / 2,
                                              Screen.FromControl(owner).WorkingArea.Y + (Screen.FromControl(owner).WorkingArea.Height - this.Height) / 2);
                }
                catch
                {
                    // Fallback when the screen lookup throws, for example if owner is null: centre
                    // on the owner bounds passed in.
                    this.Location = new Point(ownerLocation.X + (ownerSize.Width - this.Width) / 2, ownerLocation.Y + (ownerSize.Height - this.Height) / 2);
                }
            }

            // Restores a minimised window so that showing it has a visible effect.
            this.WindowState = FormWindowState.Normal;
            this.Visible = true;
            this.BringToFront();
            // Setting TopMost on and straight off raises the window above other windows without
            // leaving it pinned above them.
            this.TopMost = true;
            this.TopMost = false;
        }
        /// <summary>
        /// Add the searched result.
        /// </summary>
        /// <param name="logList">The record log list</param>
        public void AddSearchedResult(List<TvtRecLog> logList)
        {
            // A new list replaces the old one; its items are kept index-aligned with the list view
            // rows, which btnAddRecLog_Click depends on.
            m_logRecList = new List<TvtRecLog>();
            // BeginUpdate/EndUpdate stop the list view from repainting after every added row; the
            // finally block makes sure painting resumes even if adding throws.
            listViewRecLog.BeginUpdate();
            try
            {

                this.listViewRecLog.Items.Clear();
                for (int i = 0; i < logList.Count; i++)
                {
                    // Logs whose start equals their end have zero length and are left out of both
                    // the list view and m_logRecList, so the two stay aligned.
                    if (logList[i].StartDateTime != logList[i].EndDateTime)
                    {
                        m_logRecList.Add(logList[i]);
                        // The first column is left empty because it only holds the checkbox; the
                        // camera index is shown one-based.
                        this.listViewRecLog.Items.Add(new ListViewItem(new string[] {"", 
                                                                                     (logList[i].CamIdx+1).ToString(), 
                                                                                     logList[i].StartDateTime.ToString(FootageExtractionForTvtManager.DATE_TIME_FORAMT),
                                                                                     logList[i].EndDateTime.ToString(FootageExtractionForTvtManager.DATE_TIME_FORAMT)}));
                    }
                }

            }
            finally
            {
                listViewRecLog.EndUpdate();
            }

            // The decision uses the count before filtering, so a search that returns only
            // zero-length logs still goes to Searched with an empty list.
            if (logList.Count > 0)
            {
                UpdateGUIBasedOnState(States.Searched);
            }
            else
            {
                // Returns to Waiting so the user can change the criteria and search again.
                UpdateGUIBasedOnState(States.Waiting);
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("No record has been found"), LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Update the extraction status.
        /// </summary>
        /// <param name="status">The status</param>
        /// <param name="progress">The current progress</param>
        public void UpdateExtractionStatus(TvtFootageExtractionInfo.TvtFootageExtractionStates status, int progress)
        {
            // Reads the entry at m_selectedScheduleIndex, which btnStartExtraction_Click or an
            // earlier call of this method set.
            TvtFootageExtractionInfo info = m_extractionManager.GetExtractionInfoList()[m_selectedScheduleIndex];
            // The changed entry is passed back to the manager so the manager's copy and any saved
            // schedule reflect the new progress.
            info.ProgressPercentage = progress;
            info.TvtFootageExtractionState = status;
            m_extractionManager.AddorUpdateExtractionInfo(info);
            // Progress-only refresh: only the row at m_selectedScheduleIndex is touched, with no
            // rebuild of the embedded controls.
            UpdateExtractionListGUI(true);

            // Finished and Error both end the current entry; the queue then moves on in either
            // case.
            if (status == TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished
                || status == TvtFootageExtractionInfo.TvtFootageExtractionStates.Error)
            {
                // Moves to the next entry unless a stop was requested. Example: with 3 entries,
                // finishing index 1 starts index 2; finishing index 2 gives 3 < 3, which is false,
                // so the "Downloaded" branch runs.
                if (m_selectedScheduleIndex + 1 < m_extractionManager.GetExtractionInfoList().Count
                    && m_state != States.StoppingDownload)
                {
                    m_selectedScheduleIndex++;
                    // With no subscriber the index still advances but nothing is started.
                    if (OnStartStopExtractionEvent != null)
                    {
                        OnStartStopExtractionEvent(true, m_extractionManager.GetExtractionInfoList()[m_selectedScheduleIndex]);
                    }
                }
                else if (m_state != States.StoppingDownload)
                {
                    UpdateGUIBasedOnState(States.Searched);
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Downloaded"), LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Checked after the branches above, so any status report that arrives while stopping
            // ends the stop, whatever the status.
            if (m_state == States.StoppingDownload)
            {
                UpdateGUIBasedOnState(States.Searched);

                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Stopped"), LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // A Waiting report, for example after an abort, returns the controls to Searched so
            // the user can start again.
            if (status == TvtFootageExtractionInfo.TvtFootageExtractionStates.Waiting)
            {
                UpdateGUIBasedOnState(States.Searched);
            }
        }
        /// <summary>
        /// Update the extraction list GUI.
        /// </summary>
        /// <param name="isUpdateProgress">Is only update progress or not?</param>
        private void UpdateExtractionListGUI(bool isUpdateProgress)
        {
            // Rows are built in the manager's list order, so row i and infoList[i] describe the
            // same extraction.
            List<TvtFootageExtractionInfo> infoList = m_extractionManager.GetExtractionInfoList();

            // Suspends grid repainting during the changes; EndUpdate is in the finally block
            // below.
            glacialListExtractionList.BeginUpdate();
            // Before a full rebuild, each row's embedded controls are disposed and the Open button
            // handler is removed, so no old controls or handlers are left behind after Clear.
            if (!isUpdateProgress)
            {
                for (int i = 0; i < glacialListExtractionList.Items.Count; i++)
                {
                    // SubItems[3] holds the ProgressBar and SubItems[5] the Open button, as added
                    // in the build loop below.
                    glacialListExtractionList.Items[i].SubItems[3].Control.Dispose();
                    ((Button)glacialListExtractionList.Items[i].SubItems[5].Control).Click -= openBtn_Click;
                    glacialListExtractionList.Items[i].SubItems[5].Control.Dispose();
                }
                glacialListExtractionList.Items.Clear();
            }

            try
            {
                // In progress-only mode this loop only looks for the row whose index equals
                // m_selectedScheduleIndex; every other row is left unchanged.
                for (int i = 0; i < infoList.Count; i++)
                {
                    TvtFootageExtractionInfo info = infoList[i];
                    if (!isUpdateProgress)
                    {
                        GlacialComponents.Controls.GLItem item = new GlacialComponents.Controls.GLItem();
                        // The item text fills column 0 (start time); the sub-items added next fill
                        // columns 1 to 5 in order.
                        item.Text = info.RecLogInfo.StartDateTime.ToString(FootageExtractionForTvtManager.DATE_TIME_FORAMT);

                        GlacialComponents.Controls.GLSubItem subItemEndTime = new GlacialComponents.Controls.GLSubItem();
                        subItemEndTime.Text = info.RecLogInfo.EndDateTime.ToString(FootageExtractionForTvtManager.DATE_TIME_FORAMT);
                        item.SubItems.Add(subItemEndTime);

                        GlacialComponents.Controls.GLSubItem subItemCamList = new GlacialComponents.Controls.GLSubItem();
                        subItemCamList.Text = (info.RecLogInfo.CamIdx + 1).ToString();
                        item.SubItems.Add(subItemCamList);

                        GlacialComponents.Controls.GLSubItem subItemOverallProgress = new GlacialComponents.Controls.GLSubItem();
                        // Each row gets its own ProgressBar with a 0 to 100 range, so
                        // ProgressPercentage must stay in that range or setting Value throws.
                        ProgressBar progressBar = new ProgressBar();
                        progressBar.Minimum = 0;
                        progressBar.Maximum = 100;
                        progressBar.Value = info.ProgressPercentage;
                        subItemOverallProgress.Control = progressBar;
                        item.SubItems.Add(subItemOverallProgress);

                        GlacialComponents.Controls.GLSubItem subItemStatus = new GlacialComponents.Controls.GLSubItem();
                        // In a full rebuild the Downloading status has no percentage; the
                        // percentage appears only after the next progress-only update.
                        if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Waiting)
                        {
                            subItemStatus.Text = LangTranslationLib.LangTranslator.Translate("Waiting");
                        }
                        else if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Downloading)
                        {
                            subItemStatus.Text = LangTranslationLib.LangTranslator.Translate("Downloading");
                        }
                        else if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished)
                        {
                            subItemStatus.Text = LangTranslationLib.LangTranslator.Translate("Finished");
                        }
                        else if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Error)
                        {
                            subItemStatus.Text = LangTranslationLib.LangTranslator.Translate("Error");
                        }
                        item.SubItems.Add(subItemStatus);

                        GlacialComponents.Controls.GLSubItem subItemOpen = new GlacialComponents.Controls.GLSubItem();
                        Button openBtn = new Button();
                        openBtn.Text = LangTranslationLib.LangTranslator.Translate("Open");
                        // The tag holds the full output file path, Path followed by FileName (for
                        // example "...\_1" + ".avi"); openBtn_Click opens it.
                        openBtn.Tag = info.Path + info.FileName;
                        openBtn.Click += openBtn_Click;
                        // The Open button is usable only once the extraction has finished.
                        openBtn.Enabled = info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished;
                        subItemOpen.Control = openBtn;
                        item.SubItems.Add(subItemOpen);

                        glacialListExtractionList.Items.Add(item);
                    }
                    else
                    {
                        // Progress-only updates assume the grid already has a row for index i from
                        // an earlier full rebuild.
                        if (m_selectedScheduleIndex == i)
                        {
                            // The cast relies on SubItems[3] holding the ProgressBar created in
                            // the full rebuild.
                            ProgressBar progressBar = (ProgressBar)glacialListExtractionList.Items[i].SubItems[3].Control;
                            string status = "";
                            progressBar.Value = info.ProgressPercentage;
                            if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Waiting)
                            {
                                status = LangTranslationLib.LangTranslator.Translate("Waiting");
                            }
                            else if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Downloading)
                            {
                                // Example: at 42 percent the status reads "Downloading-42%", with
                                // only the word translated.
                                status = LangTranslationLib.LangTranslator.Translate("Downloading") + "-" + info.ProgressPercentage.ToString() + "%";
                            }
                            else if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished)
                            {
                                status = LangTranslationLib.LangTranslator.Translate("Finished");
                            }
                            else if (info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Error)
                            {
                                status = LangTranslationLib.LangTranslator.Translate("Error");
                            }
                            // Column 4 shows status text; an unmatched state leaves it as an empty
                            // string.
                            glacialListExtractionList.Items[i].SubItems[4].Text = status;
                            ((Button)glacialListExtractionList.Items[i].SubItems[5].Control).Enabled = info.TvtFootageExtractionState == TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished;
                        }
                    }
                }
            }
            finally
            {
                // Runs even if a cast or index above throws, so the grid never stays frozen.
                glacialListExtractionList.EndUpdate();
            }
        }
        /// <summary>
        /// Click on the stop extraction button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnStopExtraction_Click(object sender, EventArgs e)
        {
            // Disables every action straight away; the final state is set when the owner next
            // calls UpdateExtractionStatus while m_state is StoppingDownload.
            UpdateGUIBasedOnState(States.StoppingDownload);
            if (OnStartStopExtractionEvent != null)
            {
                // A null info with false asks the owner to stop whatever is running.
                OnStartStopExtractionEvent(false, null);
            }
        }
        /// <summary>
        /// Get the state that whether there is any incompleted footage extraction schedule.
        /// </summary>
        /// <returns></returns>
        public bool GetIsAnyIncompletedFootageExtractionSchedule()
        {
            // A negative index from the manager means no entry is left to extract.
            return m_extractionManager.GetCurrentExtractionIdx() < 0 ? false : true;
        }
        /// <summary>
        /// Resume now.
        /// </summary>
        public void ResumeNow()
        {
            // Resuming is the same as pressing Start: the manager's current index picks the entry
            // to continue with.
            btnStartExtraction_Click(this, null);
        }
        /// <summary>
        /// Clear resume.
        /// </summary>
        public void ClearResume()
        {
            // Clearing a pending resume deletes the whole queue, the same as pressing Delete all.
            btnDeleteAllExtraction_Click(this, null);
        }
        #endregion
        #region Private
        /// <summary>
        /// Click on the select all camera button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void btnSelectAllCam_Click(object sender, EventArgs e)
        {
            // The cast assumes panelCamList holds only the CheckBoxes added by SetMaxNumCam.
            for (int i = 0; i < this.panelCamList.Controls.Count; i++)
            {
                ((CheckBox)this.panelCamList.Controls[i]).Checked = true;
            }
        }
        /// <summary>
        /// Click on the search button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Equal times are rejected too, since that window would be empty.
            if (this.dateTimePickerStart.Value >= this.dateTimePickerEnd.Value)
            {
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Start time must be less than end time."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // With no subscriber the button does nothing, and the state stays unchanged.
            if (OnSearch != null)
            {
                TvtRecLogSearch search = new TvtRecLogSearch();
                search.StartDateTime = this.dateTimePickerStart.Value;
                search.EndDateTime = this.dateTimePickerEnd.Value;
                search.SelectedCamList = new List<int>();
                // Requires init to have set m_currentSiteObj.
                search.SiteID = m_currentSiteObj.SiteID;
                // The position of a checkbox in panelCamList is taken as the zero-based camera
                // index.
                for (int i = 0; i < this.panelCamList.Controls.Count; i++)
                {
                    if (((CheckBox)this.panelCamList.Controls[i]).Checked)
                    {
                        search.SelectedCamList.Add(i);
                    }
                }
                // The check comes after the list is built, so an empty selection stops here before
                // the state changes.
                if (search.SelectedCamList.Count == 0)
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please select the cameras."), LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The state changes before the event is raised, so the controls are already locked
                // if the handler answers at once with AddSearchedResult.
                UpdateGUIBasedOnState(States.Searching);
                OnSearch(search);
            }
        }
        /// <summary>
        /// Click on the select all record log button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void btnSelectAllRecLog_Click(object sender, EventArgs e)
        {
            // Checking rows selects them for btnAddRecLog_Click; this is separate from row
            // selection.
            for (int i = 0; i < this.listViewRecLog.Items.Count; i++)
            {
                this.listViewRecLog.Items[i].Checked = true;
            }
        }
        /// <summary>
        /// Click on the deselect all record log button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void btnDeselectAllRecLog_Click(object sender, EventArgs e)
        {
            // Clears every checkbox; the extraction queue is left as it is.
            for (int i = 0; i < this.listViewRecLog.Items.Count; i++)
            {
                this.listViewRecLog.Items[i].Checked = false;
            }
        }
        /// <summary>
        /// Click on the add record log button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void btnAddRecLog_Click(object sender, EventArgs e)
        {
            // Characters that are not allowed in file names are replaced by spaces, because the
            // site name becomes part of the output file name.
            string siteName = m_currentSiteObj.Name;
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                siteName = siteName.Replace(c, ' ');
            }

            // Row i of the list view maps to m_logRecList[i]; AddSearchedResult keeps both lists
            // filtered the same way.
            for (int i = 0; i < this.listViewRecLog.Items.Count; i++)
            {
                if (this.listViewRecLog.Items[i].Checked)
                {
                    // Fields are copied one by one into the new entry's RecLogInfo, so later
                    // clamping does not alter the searched log.
                    TvtFootageExtractionInfo info = new TvtFootageExtractionInfo();
                    info.RecLogInfo.CamIdx = m_logRecList[i].CamIdx;
                    info.RecLogInfo.EndDateTime = m_logRecList[i].EndDateTime;
                    info.RecLogInfo.SiteID = m_logRecList[i].SiteID;
                    info.RecLogInfo.StartDateTime = m_logRecList[i].StartDateTime;
                    if (info != null
                        && info.RecLogInfo != null)
                    {
                        // Clamps the start to the search start. Rebuilding the picker value
                        // through new DateTime drops milliseconds.
                        if (info.RecLogInfo.StartDateTime < dateTimePickerStart.Value)
                        {
                            info.RecLogInfo.StartDateTime = new DateTime(this.dateTimePickerStart.Value.Year, this.dateTimePickerStart.Value.Month, this.dateTimePickerStart.Value.Day, this.dateTimePickerStart.Value.Hour, this.dateTimePickerStart.Value.Minute, this.dateTimePickerStart.Value.Second);
                        }
                        // Clamps the end to the search end, but only while that end is still after
                        // the record's start. Example: a record from 22:30 to 00:30 the next day,
                        // with a search end of 23:59:59, is cut to end at 23:59:59.
                        if (info.RecLogInfo.EndDateTime > new DateTime(this.dateTimePickerEnd.Value.Year, this.dateTimePickerEnd.Value.Month, this.dateTimePickerEnd.Value.Day, this.dateTimePickerEnd.Value.Hour, this.dateTimePickerEnd.Value.Minute, this.dateTimePickerEnd.Value.Second))
                        {
                            if (new DateTime(this.dateTimePickerEnd.Value.Year, this.dateTimePickerEnd.Value.Month, this.dateTimePickerEnd.Value.Day, this.dateTimePickerEnd.Value.Hour, this.dateTimePickerEnd.Value.Minute, this.dateTimePickerEnd.Value.Second) > info.RecLogInfo.StartDateTime)
                            {
                                info.RecLogInfo.EndDateTime = new DateTime(this.dateTimePickerEnd.Value.Year, this.dateTimePickerEnd.Value.Month, this.dateTimePickerEnd.Value.Day, this.dateTimePickerEnd.Value.Hour, this.dateTimePickerEnd.Value.Minute, this.dateTimePickerEnd.Value.Second);
                            }
                        }
                    }
                    // Path is the output file path without extension: backup folder, site name,
                    // serial number, start, end and one-based camera, joined with underscores;
                    // ddMMyyyyHHmmss writes each time as 14 digits, day first.
                    info.Path = this.m_backupPath + System.IO.Path.DirectorySeparatorChar + siteName + "_" + m_currentSiteObj.Serial_Num + "_"
                              + info.RecLogInfo.StartDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORAMT_FOR_FILE_NAME) + "_"
                              + info.RecLogInfo.EndDateTime.ToString(DEFAULT_DATE_TIME_STRING_FORAMT_FOR_FILE_NAME) + "_"
                              + (info.RecLogInfo.CamIdx + 1).ToString();
                    // Only the extension is kept in FileName; the Open button joins Path and
                    // FileName.
                    info.FileName = ".avi";
                    info.ProgressPercentage = 0;
                    // New entries start at zero percent in Waiting, so btnStartExtraction_Click
                    // can later pick them up.
                    info.TvtFootageExtractionState = TvtFootageExtractionInfo.TvtFootageExtractionStates.Waiting;
                    m_extractionManager.AddorUpdateExtractionInfo(info);
                    // Unchecks the row once it is queued, so pressing Add again does not queue it
                    // a second time.
                    this.listViewRecLog.Items[i].Checked = false;
                }
            }
            // Full rebuild, so the grid gets rows and embedded controls for the new entries.
            UpdateExtractionListGUI(false);
        }
        /// <summary>
        /// On the clicking for open button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        void openBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the finished file with the shell's default application.
                System.Diagnostics.Process.Start(((Button)sender).Tag.ToString());
            }
            catch (Exception)
            {
                try
                {
                    // If the file cannot be opened, its folder is opened instead; only when that
                    // also fails is the error shown.
                    System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(((Button)sender).Tag.ToString()));
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message, LangTranslationLib.LangTranslator.Translate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Click on the start extraction button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The e</param>
        private void btnStartExtraction_Click(object sender, EventArgs e)
        {
            // The manager picks the entry to start from, so Start and ResumeNow both continue the
            // queue instead of starting it over.
            int currentIdx = m_extractionManager.GetCurrentExtractionIdx();
            if (currentIdx >= 0)
            {
                m_selectedScheduleIndex = currentIdx;

                // With no subscriber nothing starts and the state stays as it was.
                if (OnStartStopExtractionEvent != null)
                {
                    // Switches to Downloading before raising the event, so a status report that
                    // arrives during the handler sees the right state.
                    UpdateGUIBasedOnState(States.Downloading);
                    List<TvtFootageExtractionInfo> infoList = m_extractionManager.GetExtractionInfoList();
                    // Guards against an index from the manager that is past the end of the list.
                    if (m_selectedScheduleIndex < infoList.Count)
                    {
                        // The extension is set again before the entry is handed to the owner.
                        infoList[m_selectedScheduleIndex].FileName = ".avi";
                        OnStartStopExtractionEvent(true, infoList[m_selectedScheduleIndex]);
                    }
                }
            }
            else
            {
                // Reached when the manager reports no remaining entry; the controls go back to
                // Searched.
                MessageBox.Show(LangTranslationLib.LangTranslator.Translate("All the extraction is finished"), LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                UpdateGUIBasedOnState(States.Searched);
            }
        }
        /// <summary>
        /// Update the GUI based on the state.
        /// </summary>
        /// <param name="state">The state</param>
        private void UpdateGUIBasedOnState(States state)
        {
            // Saved first, because UpdateExtractionStatus and the closing handler check m_state.
            this.m_state = state;
            switch (state)
            {
                case States.Waiting:
                    this.progressBarLoadingRecLog.Style = ProgressBarStyle.Blocks;
                    this.panelSearch.Enabled = true;
                    this.tableLayoutPanelRecLog.Enabled = false;
                    this.btnStartExtraction.Enabled = false;
                    this.btnStopExtraction.Enabled = false;
                    this.btnDeleteAllExtraction.Enabled = false;
                    this.btnDelectSelectedExtraction.Enabled = false;
                    break;
                case States.Searching:
                    // Marquee animates without a known total, which fits a search that reports no
                    // progress.
                    this.progressBarLoadingRecLog.Style = ProgressBarStyle.Marquee;
                    this.panelSearch.Enabled = false;
                    this.tableLayoutPanelRecLog.Enabled = false;
                    this.btnStartExtraction.Enabled = false;
                    this.btnStopExtraction.Enabled = false;
                    this.btnDeleteAllExtraction.Enabled = false;
                    this.btnDelectSelectedExtraction.Enabled = false;
                    break;
                case States.Searched:
                    this.progressBarLoadingRecLog.Style = ProgressBarStyle.Blocks;
                    // Searching and adding more entries stay possible while idle with results;
                    // Stop is disabled because nothing is running.
                    this.panelSearch.Enabled = true;
                    this.tableLayoutPanelRecLog.Enabled = true;
                    this.btnStartExtraction.Enabled = true;
                    this.btnStopExtraction.Enabled = false;
                    this.btnDeleteAllExtraction.Enabled = true;
                    this.btnDelectSelectedExtraction.Enabled = true;
                    break;
                case States.Downloading:
                    this.progressBarLoadingRecLog.Style = ProgressBarStyle.Blocks;
                    // While downloading only Stop is usable, so the queue and search window cannot
                    // change during an extraction.
                    this.panelSearch.Enabled = false;
                    this.tableLayoutPanelRecLog.Enabled = false;
                    this.btnStartExtraction.Enabled = false;
                    this.btnStopExtraction.Enabled = true;
                    this.btnDeleteAllExtraction.Enabled = false;
                    this.btnDelectSelectedExtraction.Enabled = false;
                    break;
                case States.StoppingDownload:
                    this.progressBarLoadingRecLog.Style = ProgressBarStyle.Blocks;
                    // Everything is disabled until the owner reports back through
                    // UpdateExtractionStatus.
                    this.panelSearch.Enabled = false;
                    this.tableLayoutPanelRecLog.Enabled = false;
                    this.btnStartExtraction.Enabled = false;
                    this.btnStopExtraction.Enabled = false;
                    this.btnDeleteAllExtraction.Enabled = false;
                    this.btnDelectSelectedExtraction.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Click on the brwose backup button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnBrosweBackupPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current backup folder.
            this.folderBrowserDialog.SelectedPath = this.textBoxBackupPath.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Both the text box and m_backupPath change only when the user confirms with OK;
                // Cancel leaves them as they were.
                this.textBoxBackupPath.Text = this.folderBrowserDialog.SelectedPath;
                this.m_backupPath = this.textBoxBackupPath.Text;
            }
        }
        /// <summary>
        /// Click on the delete all extraction button
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnDeleteAllExtraction_Click(object sender, EventArgs e)
        {
            // Empties the manager's queue, and the full rebuild disposes the old rows' controls.
            m_extractionManager.DeleteExtractionInfo();
            UpdateExtractionListGUI(false);
        }
        /// <summary>
        /// Click on the delete selected extraction button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnDelectSelectedExtraction_Click(object sender, EventArgs e)
        {
            // Only the first selected row is deleted; the designer turns multiselect off, so there
            // is at most one.
            if (this.glacialListExtractionList.SelectedIndicies.Count > 0)
            {
                // The row index is the manager's index, because rows are built in list order.
                int index = (int)this.glacialListExtractionList.SelectedIndicies[0];
                m_extractionManager.DeleteExtractionInfoAt(index);
                UpdateExtractionListGUI(false);
            }
        }
        /// <summary>
        /// Force closing.
        /// </summary>
        public void ForceClosing()
        {
            // The flag only skips the checks in FootageExtractionForTvtForm_FormClosing.
            m_isForceClosing = true;
            this.Close();
        }
        /// <summary>
        /// On the forming closing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void FootageExtractionForTvtForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is always cancelled and the form is only hidden, so its state and queue
            // survive until it is shown again.
            e.Cancel = true;
            if (!m_isForceClosing)
            {
                // Without the force flag the user cannot hide the form while an extraction is
                // running or stopping.
                if (m_state == States.Downloading)
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please stop the extraction first."), LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (m_state == States.StoppingDownload)
                {
                    MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please wait for stopping extraction."), LangTranslationLib.LangTranslator.Translate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Hiding replaces closing; ShowBringToFront makes the form visible again.
            this.Visible = false;
        }
        /// <summary>
        /// Click on the deselect all camera button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnDeselectAllCam_Click(object sender, EventArgs e)
        {
            // Like select all, this assumes every control in panelCamList is a CheckBox.
            for (int i = 0; i < this.panelCamList.Controls.Count; i++)
            {
                ((CheckBox)this.panelCamList.Controls[i]).Checked = false;
            }
        }
        #endregion
        #endregion
    }
}
