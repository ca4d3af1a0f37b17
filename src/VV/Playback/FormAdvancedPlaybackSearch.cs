/*
 * Hosts a recording-log tab and a POS/video-comment search tab, relaying the embedded search
 * control's requests outward and forwarding setup calls down to it. Search and playback requests
 * from the control are re-raised as this form's own events, with the form as sender. The log tab
 * builds a DateTime from the calendar and the hour and minute boxes, then raises OnLoadLogEvent.
 * Every button action hides the form rather than closing it, and user closes are cancelled, so one
 * instance and its selections survive between showings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VV.Playback
{
    public partial class FormAdvancedPlaybackSearch : Form
    {
        /// <summary>
        /// isSuccess is passed by ref so the subscriber's result travels back through this form to
        /// the search control that raised the original request.
        /// </summary>
        public delegate void SearchStartEvent(object sender,SDKContainer.SearchDataInfoTypes searchDataInfoType , DateTime startDateTime, DateTime stopDateTime, string keyword, ulong camNum, SDKContainer.SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess);
        public event SearchStartEvent OnSearchStartEvent;

        public delegate void SearchStartPlayBack(object sender, DateTime startDateTime, int camIndex);
        public event SearchStartPlayBack OnSearchStartPlayBack;

        public delegate void LoadLogEvent(object sender, DateTime loadDateTime, bool isNeedToPlay);
        public event LoadLogEvent OnLoadLogEvent;

        public FormAdvancedPlaybackSearch()
        {
            InitializeComponent();

            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            // Translate all Static text/label
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);

            // Wiring these in the constructor means each control request reaches outside code with
            // this form as sender, through the two relay handlers below.
            this.remoteDataSearchCtrl.OnSearchStartEvent += new RemoteDataSearchCtrl.SearchStartEvent(remoteDataSearchCtrl_OnSearchStartEvent);
            this.remoteDataSearchCtrl.OnSearchStartPlayBack += new RemoteDataSearchCtrl.SearchStartPlayBack(remoteDataSearchCtrl_OnSearchStartPlayBack);
        }

        void remoteDataSearchCtrl_OnSearchStartPlayBack(object sender, DateTime startDateTime, int camIndex)
        {
            // With no subscriber the playback request is silently dropped.
            if (OnSearchStartPlayBack != null)
                OnSearchStartPlayBack(this, startDateTime, camIndex);
        }

        void remoteDataSearchCtrl_OnSearchStartEvent(object sender, SDKContainer.SearchDataInfoTypes searchDataInfoType, DateTime startDateTime, DateTime stopDateTime, string keyword, ulong camNum, SDKContainer.SearchComPortDataOptions searchFilterOption, string data, ref bool isSuccess)
        {
            // The same ref variable is handed on, so whatever the subscriber writes to isSuccess
            // is what the search control sees afterwards.
            if (OnSearchStartEvent != null)
                OnSearchStartEvent(this, searchDataInfoType, startDateTime, stopDateTime, keyword, camNum, searchFilterOption, data, ref isSuccess);
        }

        public void UpdateSearchResult(bool canFind)
        {
            remoteDataSearchCtrl.UpdateSearchResult(canFind);
        }

        public List<RemoteDataSearchCtrl.SearchResultItem> GetSearchResultItemList()
        {
            return remoteDataSearchCtrl.GetSearchResultItemList();
        }

        public void UpdatedCameraList(int selectedCamIndex)
        {
            this.remoteDataSearchCtrl.UpdatedCameraList(selectedCamIndex);
        }

        public void SetSupportFunction(bool isSupportPOS, bool isSupportVideoComment, bool isSupportPosUseUtf)
        {
            this.remoteDataSearchCtrl.SetSupportFunction(isSupportPOS, isSupportVideoComment, isSupportPosUseUtf);
            // Once supported functions are set, the log tab is taken out so only the
            // POS/video-comment page remains; the Contains check lets this method run more than
            // once.
            if (this.tabControl.TabPages.Contains(tabPageLog))
                this.tabControl.TabPages.Remove(tabPageLog);
            this.tabControl.SelectedTab = tabPagePOS;
        }

        public void SetVideoCommentHistoryManager(VV.VideoComment.VideoCommentHistoryManager videoCommentHistoryManager)
        {
            remoteDataSearchCtrl.SetVideoCommentHistoryManager(videoCommentHistoryManager);
        }

        public void ReloadPresetVideoCommentGui()
        {
            remoteDataSearchCtrl.ReloadPresetVideoCommentGui();
        }

        public void SetCameraList(CheckBox[] cameraCheckBoxList, int selectedCamIndex)
        {
            this.remoteDataSearchCtrl.SetCameraList(cameraCheckBoxList, selectedCamIndex);
        }

        public void ControlUIButtons(bool enabled)
        {
            remoteDataSearchCtrl.ControlUIButtons(enabled);
        }

        public void InitSelection(DateTime recordingLogRangeStartDateTime, DateTime recordingLogRangeEndDateTime)
        {
            remoteDataSearchCtrl.InitSelection(recordingLogRangeStartDateTime, recordingLogRangeEndDateTime);

            // Replaces the designer's placeholder text with the range limits, shown day first,
            // then month, four-digit year and 24-hour time.
            this.btnRecordingLogRangeBegin.Text = recordingLogRangeStartDateTime.ToString("dd/MM/yyyy HH:mm:ss");
            this.btnRecordingLogRangeEnd.Text = recordingLogRangeEndDateTime.ToString("dd/MM/yyyy HH:mm:ss");
        }

        public delegate void RecordingLogRangeBeginClickedEvent(object sender);
        public event RecordingLogRangeBeginClickedEvent OnRecordingLogRangeBeginClickedEvent;
        private void btnRecordingLogRangeBegin_Click(object sender, EventArgs e)
        {
            if (OnRecordingLogRangeBeginClickedEvent != null)
                OnRecordingLogRangeBeginClickedEvent(this);
            // The event is raised before hiding, so the subscriber runs while the form is still
            // shown; hiding instead of closing keeps the instance for reuse.
            this.Visible = false;
        }

        public delegate void RecordingLogRangeEndClickedEvent(object sender);
        public event RecordingLogRangeEndClickedEvent OnRecordingLogRangeEndClickedEvent;
        private void btnRecordingLogRangeEnd_Click(object sender, EventArgs e)
        {
            if (OnRecordingLogRangeEndClickedEvent != null)
                OnRecordingLogRangeEndClickedEvent(this);
            this.Visible = false;
        }

        private void FormAdvancedPlaybackSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an application exit or a Windows shutdown may really close the form; any other
            // close is cancelled and just hides it, keeping its state.
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            this.Visible = false;
        }

        private void btnLoadLog_Click(object sender, EventArgs e)
        {
            this.Visible = false;

            DateTime loadDateTime = monthCalendarSearchLog.SelectionStart;
            // Year, month and day come from the calendar selection, hour and minute from the
            // boxes, seconds forced to zero; e.g. boxes at 14 and 7 give the selected day at
            // 14:07:00. The designer limits of 23 and 59 keep this constructor in range.
            loadDateTime = new DateTime(loadDateTime.Year, monthCalendarSearchLog.SelectionStart.Month, monthCalendarSearchLog.SelectionStart.Day,
                (int)numericUpDownSearchHour.Value, (int)numericUpDownSearchMin.Value, 0);

            if (OnLoadLogEvent != null)
                OnLoadLogEvent(this, loadDateTime, false);
        }

        public void SetSelectedDateTime(DateTime dateTime)
        {
            this.monthCalendarSearchLog.SelectionStart = dateTime;
            // Hour 0–23 and minute 0–59 always fit the box limits, so these assignments cannot go
            // out of range; the seconds of dateTime are dropped.
            this.numericUpDownSearchHour.Value = dateTime.Hour;
            this.numericUpDownSearchMin.Value = dateTime.Minute;
        }

        private void btn1MinAgo_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (OnLoadLogEvent != null)
            {
                // The time is taken from the local clock at click time, one minute back, and true
                // asks for playback to start as well as the log load.
                OnLoadLogEvent(this, DateTime.Now.AddMinutes(-1), true);
            }
        }

        private void btn5MinsAgo_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (OnLoadLogEvent != null)
            {
                OnLoadLogEvent(this, DateTime.Now.AddMinutes(-5), true);
            }
        }

        private void btnGo10MinsAgo_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (OnLoadLogEvent != null)
            {
                OnLoadLogEvent(this, DateTime.Now.AddMinutes(-10), true);
            }
        }
    }
}
