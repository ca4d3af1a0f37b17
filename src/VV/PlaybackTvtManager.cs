/*
 * Runs playback from a remote recorder through the SDK object m_tvtDvrSdk, drawing frames into one
 * DisplayMod per camera and feeding audio to a decoder and player. Connect registers the SDK
 * callbacks; state, log and error callbacks are posted to the UI thread through m_uiThread, while
 * frame and audio callbacks do their work inside the callback. A recording-log request walks the
 * cameras of the selected section one at a time, each end-of-log callback requesting the next, and
 * the last one writes a per-slot bitmask file and raises OnRecordingLogReadyEvent. Recording
 * search and footage download each run on a BackgroundWorker steered by a volatile stop flag. An
 * idle timer disconnects after ten minutes without activity, and a start timer reports an error if
 * no frame arrives within twenty seconds of StartPlayback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using GarraRex;
using System.Threading;
using static FootageExtractionCtrl.FootageExtractionForTvtManager;
using MelveTix;
using System.Globalization;
using WelvaTia;
using ProjectGlobal;

namespace VV
{
    public class PlaybackTvtManager
    {
        #region Variables
        /// <summary>
        /// Native frame buffer handle per camera id, where 0 means none is allocated; onFrameReady
        /// creates or replaces them and the not-connected state frees them all.
        /// </summary>
        private long[] m_frameBufferHandle = new long[Global.MAX_NUM_OF_CAMERA];
        /// <summary>
        /// Byte size each handle in m_frameBufferHandle was created with; when an incoming frame
        /// needs a different size, onFrameReady frees the buffer and makes a new one.
        /// </summary>
        private int[] m_frameBufferSize = new int[Global.MAX_NUM_OF_CAMERA];
        /// <summary>
        /// Guards m_recordingLogDataDictionary and m_currentRequestedLogCamIdx, which
        /// GetRecordingLog, Disconnect and the log callback all reset or advance.
        /// </summary>
        private readonly object m_lockRecordingLogData = new object();
        /// <summary>
        /// Passed with every callback registration in Connect; the SDK hands it back as the user
        /// handle argument, which the handlers unpack but do not act on.
        /// </summary>
        private long m_handle = 1; // user handle to pass during callback
        private CultureInfo m_cultureInfo;
        public TELREVEX.TvtDvrSdk m_tvtDvrSdk;
        public DisplayMod[] m_displayMod;
        /// <summary>
        /// Recorded spans keyed by the absolute camera index the SDK reports; filled by
        /// onRequestPbLogInfoInMainThread, read once by ConvertRecordingLogDataToFile, and cleared
        /// by each new request and by Disconnect.
        /// </summary>
        private Dictionary<int, List<RecordingLogData>> m_recordingLogDataDictionary = new Dictionary<int, List<RecordingLogData>>();
        /// <summary>
        /// Slot unit for the log window and file; set from the logType argument of GetRecordingLog.
        /// </summary>
        private PlaybackViewManager.LogDisplayMode m_logDisplayMode = PlaybackViewManager.LogDisplayMode.HOUR;
        private string m_filePath = "";
        private int m_maxNumOfCam = Global.MAX_NUM_OF_CAMERA;

        /// <summary>
        /// Window of the current log request; the end is derived from the start and
        /// m_logDisplayMode, and both are reused for every chained per-camera request.
        /// </summary>
        private DateTime m_startRecordingLogDateTime = DateTime.MinValue;
        private DateTime m_endRecordingLogDateTime = DateTime.MinValue;
        /// <summary>
        /// The delegates registered with the SDK are held in fields so each stays reachable from
        /// managed code for as long as it is registered; a delegate handed to unmanaged code and
        /// referenced nowhere else can be collected by the garbage collector.
        /// </summary>
        private TELREVEX.OnSysStateChanged mOnSysStateChanged;
        private TELREVEX.OnRequestPlaybackLog mOnRequestPbLogInfo;
        private TELREVEX.OnError onErrorCallback;
        private TELREVEX.OnFrameReady mOnFrameReady;
        private TELREVEX.OnAudioReady mOnAudioReady;

        private System.Windows.Forms.Panel[] mDisplayPanelList;

        /// <summary>
        /// Audio decoder and player, both built in the constructor from the first display handle
        /// and shared by every camera's audio.
        /// </summary>
        private GarraRexDecoderAudioDll mAudioDecoder;
        private GarraRexAudioDll mAudioPlayer;

        /// <summary>
        /// Context captured from the caller; SDK callbacks Post onto it so events fire and the
        /// Windows Forms timers are touched on that thread.
        /// </summary>
        private SynchronizationContext m_uiThread;

        /// <summary>
        /// Zero-based audio channel to play; -1 matches no channel, so onAudioReady drops all audio
        /// until setAudioChannel picks one.
        /// </summary>
        private int m_currentSelectedAudioId = -1;


        /// <summary>
        /// Native audio buffers created on the first state 4 report; 0 means not yet created.
        /// getAudioByBuffer fills sAudioBuffer and the decoder writes PCM into sAudioOutBuffer.
        /// </summary>
        private long sAudioBuffer;
        private long sAudioOutBuffer;


        /// <summary>
        /// Workers for the recording search and the footage download; each new request detaches and
        /// replaces the previous worker.
        /// </summary>
        private BackgroundWorker m_searchTvtRecLogThread;
        private BackgroundWorker m_extractTvtRecLogThread;

        /// <summary>
        /// Stop flags read by the worker loops while the UI thread writes them; volatile makes the
        /// write visible without a lock. Both start true, meaning no job is running.
        /// </summary>
        private volatile bool _stopSearchTvtRecLog = true;
        /// <summary>
        /// The search worker holds this lock for its whole run, so SearchTvtRecLog waits here until
        /// the running search has ended before resetting the shared list and index.
        /// </summary>
        private readonly object m_lockSearchTvtRecLog = new object();
        private volatile bool _stopExtractTvtRecLog = true;
        /// <summary>
        /// Set by StartPlayback and cleared when the SDK reports not-connected; frame and audio
        /// callbacks return at once while it is false.
        /// </summary>
        private bool m_isStartedPlayback;
        /// <summary>
        /// Absolute camera index whose log is being fetched; advanced on each end-of-log callback
        /// and reset to 0 when the chain finishes.
        /// </summary>
        private int m_currentRequestedLogCamIdx;
        /// <summary>
        /// Watchdog created on the first StartPlayback and restarted on each later call; the first
        /// authorized frame stops it, otherwise its tick reports error -1005 and stops playback.
        /// </summary>
        private System.Windows.Forms.Timer m_startPlaybackTimer;

        /// <summary>
        /// Chooses the aspect ratio handed to the display with every frame in onFrameReady.
        /// </summary>
        private GarraRex.Objects.DisplayVideoRatio m_displayVideoRatio;

        /// <summary>
        /// Section N covers cameras from N * MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR; it sets where
        /// a log request starts, where it stops and which bit each camera gets in the masks.
        /// </summary>
        private int m_currentSessionIdx;
        /// <summary>
        /// Stays stopped until UpdateIdleTimer first runs; its tick disconnects.
        /// </summary>
        private System.Windows.Forms.Timer m_idleTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Camera names shown on the displays; null makes the next StartPlayback read them from the
        /// SDK, and the not-connected state sets it back to null.
        /// </summary>
        private string[] m_camNameList;
        /// <summary>
        /// Camera indexes chosen by the last StartPlayback, in ascending order; the first entry
        /// drives m_currentDateTime.
        /// </summary>
        private List<int> camMaskList = new List<int>();
        /// <summary>
        /// Results of the current search, handed by reference to OnSearchStatus when the worker
        /// completes and cleared by the next SearchTvtRecLog.
        /// </summary>
        private List<TvtRecLog> m_tvtRecLogList = new List<TvtRecLog>();

        public event SystemStateChangedEvent OnSystemStateChangedEvent;

        public event RecordingLogReadyEvent OnRecordingLogReadyEvent;

        public event ErrorEvent OnErrorEvent;

        public event PlaybackEvent OnPlaybackEvent;

        public event MouseDoubleClickedEvent OnMouseDoubleClickedEvent;

        public event SearchStatus OnSearchStatus;

        public event BackupStatus OnBackupStatus;

        /// <summary>
        /// Receives the raw SDK state number, including 0 after the not-connected cleanup and 4
        /// from StopPlayback.
        /// </summary>
        public delegate void SystemStateChangedEvent(int sysState);
        public delegate void RecordingLogReadyEvent();
        public delegate void ErrorEvent(int errCode);
        public delegate void PlaybackEvent();
        public delegate void MouseDoubleClickedEvent(object sender, int camIdx);
        /// <summary>
        /// Carries the status and the same list instance the manager keeps, so a later search
        /// clears what a listener still holds.
        /// </summary>
        public delegate void SearchStatus(TvtSearchProgressStatus status, List<TvtRecLog> tvtRecLog);
        public delegate void BackupStatus(TvtFootageExtractionInfo.TvtFootageExtractionStates status, int progress);

        /// <summary>
        /// gettingLog and gotLog take the values 2 and 3 implicitly; RunWorkerCompleted raises
        /// gotLog.
        /// </summary>
        public enum TvtSearchProgressStatus
        {
            none = 0,
            error = 1,
            gettingLog,
            gotLog
        }

        /// <summary>
        /// One recorded span of one camera as reported by the SDK; ConvertRecordingLogDataToFile
        /// tests recType bit 4 for the manual mask and bit 8 for the alarm mask.
        /// </summary>
        private struct RecordingLogData
        {
            public DateTime startDateTime;
            public DateTime endDateTime;
            public int recType;
        }
        #endregion

        /// <summary>
        /// handleList and displayPanelList need at least maxNumOfDisplay entries, and
        /// maxNumOfDisplay may not exceed MAX_NUM_OF_CAMERA because the text handle arrays have
        /// that size. Display i is later addressed by camera index i.
        /// </summary>
        public PlaybackTvtManager(CultureInfo cultureInfo, int maxNumOfDisplay,
            SynchronizationContext uiThread, long[] handleList, System.Windows.Forms.Panel[] displayPanelList, SDKContainer.VideoMode videoMode)
        {
            m_cultureInfo = cultureInfo;
            m_displayMod = new DisplayMod[maxNumOfDisplay];
            this.mDisplayPanelList = displayPanelList;
            m_uiThread = uiThread;

            // Render mode and real-time decoding are set on each display before any text texture
            // is created on it.
            for (int i = 0; i < m_displayMod.Length; i++)
            {
                m_displayMod[i] = new DisplayMod(handleList[i]);
                m_displayMod[i].setDirect3dMode((int)videoMode);
                m_displayMod[i].setIsRealTimeDecode(true);
            }
            // Each display gets two text textures, one for the camera name and one for the frame
            // time, stored by display index in m_textHandleArr and m_textDTHandleArr.
            for (int i = 0; i < m_displayMod.Length; i++)
            {
                m_textHandleArr[i] = m_displayMod[i].createTextureText();
            }
            for (int i = 0; i < m_displayMod.Length; i++)
            {
                m_textDTHandleArr[i] = m_displayMod[i].createTextureText();
            }
            // Both audio objects are built from handleList[0]; the decoder takes it cast to int.
            if (mAudioDecoder == null)
            {
                mAudioDecoder = new GarraRexDecoderAudioDll((int)handleList[0]);
            }
            if (mAudioPlayer == null)
            {
                mAudioPlayer = new GarraRexAudioDll(handleList[0]);
            }

            // 10 * 60 * 1000 = 600000 ms, ten minutes; the timer is left stopped, so the countdown
            // first begins at UpdateIdleTimer.
            m_idleTimer.Interval = 10 * 60 * 1000;
            m_idleTimer.Tick += new EventHandler(m_idleTimer_Tick);
            m_idleTimer.Stop();
        }

        /// <summary>
        /// Stopping first keeps the tick from repeating; listeners get -2000 before Disconnect
        /// runs, and the SDK's later not-connected state does the remaining cleanup.
        /// </summary>
        void m_idleTimer_Tick(object sender, EventArgs e)
        {
            AsyncLogWriter.logMessage(this, "Idle time out, m_idleTimer.Interval=" + m_idleTimer.Interval);
            m_idleTimer.Stop();

            if (OnErrorEvent != null)
            {
                OnErrorEvent(-2000);
            }
            this.Disconnect();
        }

        /// <summary>
        /// Stop then Start restarts the full ten-minute countdown, so every call pushes the timeout
        /// back; state changes, frames, log callbacks, download progress and worker completion all
        /// call it.
        /// </summary>
        public void UpdateIdleTimer()
        {
            m_idleTimer.Stop();
            m_idleTimer.Start(); 
        }

        #region PlayBack Event
        /// <summary>
        /// The error number is read from the SDK inside the callback and then posted with the user
        /// handle, so the UI-thread handler needs no SDK call.
        /// </summary>
        private void onError(long pUserHandle)
        {
            int errNo = m_tvtDvrSdk.getLastError();
            m_uiThread.Post(new SendOrPostCallback(onErrorInMainThread), new object[] { pUserHandle, errNo });
        }

        /// <summary>
        /// Unpacks the two-element array built by onError: the user handle as long, then the error
        /// number as int.
        /// </summary>
        private void onErrorInMainThread(object state)
        {
            object[] objArr = (object[])state;
            long pUserHandle = (long)objArr[0];
            int errNo = (int)objArr[1];

            // report an error to Playback form
            if (OnErrorEvent != null)
            {
                OnErrorEvent(errNo);
            }
        }

        /// <summary>
        ///  Event from Playback SDK: OnSysStateChanged
        /// </summary>
        private void onSysStateChanged(long pUserHandle, int camId)
        {
            // Only the handle and camera id are posted; the state itself is read later on the UI
            // thread, so two quick posts can both see the latest state.
            m_uiThread.Post(new SendOrPostCallback(onSysStateRountineInMainThread), new object[] { pUserHandle, camId });
        }

        /// <summary>
        /// Packs all eleven arguments in order; onRequestPbLogInfoInMainThread reads them back by
        /// position and cast, so the order and types here must match it.
        /// </summary>
        private void onRequestPbLogInfo(int camId, int recType, int recPartition, int fileIndex,
          string startTime, string startDate, string stopTime, string stopDate, int fileLocked, int endAck, long userHandle)
        {
            m_uiThread.Post(new SendOrPostCallback(onRequestPbLogInfoInMainThread), new object[]{
                camId, recType, recPartition, fileIndex, 
                startTime, startDate, stopTime, stopDate, fileLocked,
                endAck, userHandle});
        }

        /// <summary>
        /// Reacts to a state change on the UI thread: state 4 prepares audio buffers, state 0 tears
        /// down per-connection resources and the SDK object, and any other state just counts as
        /// activity. The listeners are told the state after the cleanup.
        /// </summary>
        private void onSysStateRountineInMainThread(object state)
        {
            var stateMachine = 0;
            object[] objArr = (object[])state;
            long pUserHandle = (long)objArr[0];
            int camId = (int)objArr[1];
            // Reads the state current at handling time, not at callback time.
            stateMachine = m_tvtDvrSdk.getSysState();
            AsyncLogWriter.logMessage(this, "Playback TVT state=" + stateMachine);
            try
            {
                switch (stateMachine)
                {
                    // Audio buffers are created once at MAX_TVT_AUDIO_BUFFER_SIZE and kept; a
                    // later state 4 reuses them.
                    case 4: //STATE_PLAY
                        UpdateIdleTimer();
                        if (sAudioBuffer == 0)
                        {
                            sAudioBuffer = GarraRexAudioDll.CreateBuffer(ProjectGlobal.ProjectGlobal.MAX_TVT_AUDIO_BUFFER_SIZE);
                        }
                        if (sAudioOutBuffer == 0)
                        {
                            sAudioOutBuffer = GarraRexAudioDll.CreateBuffer(ProjectGlobal.ProjectGlobal.MAX_TVT_AUDIO_BUFFER_SIZE);
                        }
                        break;
                    // Not-connected does not restart the idle timer; the block below stops it
                    // instead.
                    case 0: //STATE_NOT_CONNECTED
                        break;
                    default:
                        UpdateIdleTimer();
                        break;
                }

                // Resetting m_lastProgressPercentage to -1 makes the next download report count as
                // a change; clearing m_isStartedPlayback makes later frames and audio return at
                // once.
                if (stateMachine == 0) //STATE_NOT_CONNECTED
                {
                    m_lastProgressPercentage = -1;

                    //Stop the timer
                    m_idleTimer.Stop(); 

                    m_isStartedPlayback = false;
                    m_camNameList = null;
                    int frameBufferHandleLen = m_frameBufferHandle.Length;
                    // Every nonzero frame buffer is freed and its size zeroed, so a new connection
                    // allocates fresh buffers on its first frames.
                    for (int i = 0; i < frameBufferHandleLen; i++)
                    {
                        if (m_frameBufferHandle[i] != 0)
                        {
                            DisplayMod.frameBufferDelete(m_frameBufferHandle[i]);
                            m_frameBufferHandle[i] = 0;
                            m_frameBufferSize[i] = 0;
                        }
                    }

                    // Nulling the SDK makes the next Connect build a new instance and register all
                    // callbacks on it again; calls made without that null check fail after this
                    // point.
                    m_tvtDvrSdk.delSdkInstance();
                    m_tvtDvrSdk = null;
                }
            }
            catch (Exception e)
            {
                // A failure in the switch or cleanup is logged, and the listeners below are still
                // told the state.
                AsyncLogWriter.logCatch(this, e);
            }

            if (OnSystemStateChangedEvent != null)
            {
                OnSystemStateChangedEvent(stateMachine);
            }
        }

        /// <summary>
        /// Without an SDK object it reports 0, the same value as not-connected.
        /// </summary>
        public short GetSystemState()
        {
            if (m_tvtDvrSdk != null)
            {
                return (short)m_tvtDvrSdk.getSysState();
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Builds the SDK object and registers its five callbacks only when none exists, then
        /// connects. The fifth connect argument is 0 for hardware decode and 1 for any other video
        /// mode.
        /// </summary>
        public void Connect(string url, string userName, string password, GarraRex.Objects.SiteObj.ConnectionTypes connectionTypes, string serialNo, string natUrl)
        {
            if (this.m_tvtDvrSdk == null)
            {
                // create new DVR sdk
                m_tvtDvrSdk = new TELREVEX.TvtDvrSdk();
                // system state callback
                mOnSysStateChanged = new TELREVEX.OnSysStateChanged(onSysStateChanged);
                m_tvtDvrSdk.setSysStateChangeCallback(mOnSysStateChanged, m_handle);
                // request playback log callback
                mOnRequestPbLogInfo = new TELREVEX.OnRequestPlaybackLog(onRequestPbLogInfo);
                m_tvtDvrSdk.setRequestPlaybackLogCallback(mOnRequestPbLogInfo, m_handle);
                // error callback
                onErrorCallback = new TELREVEX.OnError(onError);
                m_tvtDvrSdk.setErrorCallback(onErrorCallback, m_handle);
                // frame ready callback
                mOnFrameReady = new TELREVEX.OnFrameReady(onFrameReady);
                m_tvtDvrSdk.setFrameReadyCallback(mOnFrameReady, m_handle);
                // audio ready callback
                mOnAudioReady = new TELREVEX.OnAudioReady(onAudioReady);
                m_tvtDvrSdk.setAudioReadyCallback(mOnAudioReady, m_handle);
            }

            m_tvtDvrSdk.connect(url, userName, password, 0,
                    TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode ? 0 : 1, connectionTypes,
                    serialNo, natUrl);
        }

        /// <summary>
        /// StartPlayback uses these names instead of asking the SDK and reads MAX_NUM_OF_CAMERA
        /// entries, so the array needs at least that many.
        /// </summary>
        public void SetCamNameList(string[] nameList)
        {
            m_camNameList = nameList;
        }

        /// <summary>
        /// Clears log state under the lock, asks the download worker to stop, closes any open
        /// download with GetFileByTime(false, ...), then disconnects; the SDK object stays until
        /// the not-connected state deletes it.
        /// </summary>
        public void Disconnect()
        {
            lock (m_lockRecordingLogData)
            {
                m_recordingLogDataDictionary.Clear();
                m_currentRequestedLogCamIdx = 0;
            }

            if (m_tvtDvrSdk != null)
            {
                ExtractTvtRecLog(false, null);
                m_tvtDvrSdk.GetFileByTime(false, 0, "", "", "", "", "");
                m_tvtDvrSdk.disconnect();
            }
        }

        /// <summary>
        /// Read by GetRecordingLog and by each log callback, so changing it while a log request is
        /// in progress changes which cameras the chain visits.
        /// </summary>
        public void SetSelectedSection(int sessionIdx)
        {
            m_currentSessionIdx = sessionIdx;
        }

        /// <summary>
        /// Dereferences m_tvtDvrSdk directly, so it needs a connection.
        /// </summary>
        public string getNetworkIp()
        {
            return m_tvtDvrSdk.getNetworkIPAddress();
        }

        /// <summary>
        /// Get recording log start at target date time which is necessary
        /// for TVT in passthrough byte stream sender playback mode
        /// </summary>
        /// <param name="startDateTime"></param>
        public void GetRecordingLog(DateTime startDateTime, short logType, string filePath, int maxNumOfCam)
        {
            // The reset, the window and the first request all happen under the lock, so a callback
            // from an earlier request cannot interleave with the reset.
            lock (m_lockRecordingLogData)
            {
                m_recordingLogDataDictionary.Clear();
                // Starts at the section's first camera; with a section size of 16, section 1
                // starts at camera 16.
                m_currentRequestedLogCamIdx = m_currentSessionIdx * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR;

                m_startRecordingLogDateTime = startDateTime;
                // The cast is unchecked; a logType outside the five modes leaves the end at
                // DateTime.MinValue and builds an all-zero slot table.
                m_logDisplayMode = (PlaybackViewManager.LogDisplayMode)logType;
                m_filePath = filePath;
                m_maxNumOfCam = maxNumOfCam;

                m_endRecordingLogDateTime = DateTime.MinValue;
                // The window spans MAX_NUM_OF_RECORDING_LOG slots of the mode's unit; for example
                // 24 HOUR slots from 08:00 end at 08:00 the next day, and MONTH adds calendar
                // months.
                switch (m_logDisplayMode)
                {
                    case PlaybackViewManager.LogDisplayMode.MIN:
                        m_endRecordingLogDateTime = startDateTime.AddMinutes(Global.MAX_NUM_OF_RECORDING_LOG);
                        break;
                    case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                        m_endRecordingLogDateTime = startDateTime.AddMinutes(10 * Global.MAX_NUM_OF_RECORDING_LOG);
                        break;
                    case PlaybackViewManager.LogDisplayMode.HOUR:
                        m_endRecordingLogDateTime = startDateTime.AddHours(Global.MAX_NUM_OF_RECORDING_LOG);
                        break;
                    case PlaybackViewManager.LogDisplayMode.DAY:
                        m_endRecordingLogDateTime = startDateTime.AddDays(Global.MAX_NUM_OF_RECORDING_LOG);
                        break;
                    case PlaybackViewManager.LogDisplayMode.MONTH:
                        m_endRecordingLogDateTime = startDateTime.AddMonths(Global.MAX_NUM_OF_RECORDING_LOG);
                        break;
                }
                // Only the first camera is requested here; each end-of-log callback requests the
                // next one.
                GetRecordingLogUnit(m_currentRequestedLogCamIdx, m_startRecordingLogDateTime, m_endRecordingLogDateTime);
            }
        }

        /// <summary>
        /// Sends one camera's request with time as HH:mm:ss and date as dd/MM/yyyy in
        /// m_cultureInfo. Without an SDK object it does nothing, so no callback arrives, the chain
        /// stops and no file is written.
        /// </summary>
        private void GetRecordingLogUnit(int camIndex, DateTime startDateTime, DateTime endDateTime)
        {
            if (m_tvtDvrSdk == null)
            {
                return;
            }

            m_tvtDvrSdk.getRequestPlaybackLogInfo(camIndex,
                  startDateTime.ToString("HH:mm:ss", m_cultureInfo),
                  startDateTime.ToString("dd/MM/yyyy", m_cultureInfo),
                  endDateTime.ToString("HH:mm:ss", m_cultureInfo),
                  endDateTime.ToString("dd/MM/yyyy", m_cultureInfo));
        }

        /// <summary>
        /// Handles one posted log callback: a nonzero endAck adds a span for the reported camera,
        /// while zero ends the current camera and either requests the next or writes the file.
        /// </summary>
        private void onRequestPbLogInfoInMainThread(object state)
        {
            // Every log callback, record or end mark, counts as activity.
            UpdateIdleTimer();

            lock (m_lockRecordingLogData)
            {
                object[] objArr = (object[])state;
                int camIndex = (int)objArr[0];
                int recordingType = (int)objArr[1];
                // Partition, file index, lock flag and user handle are unboxed and discarded.
                _ = (int)objArr[2];
                _ = (int)objArr[3];
                string startTime = (string)objArr[4];
                string startDate = (string)objArr[5];
                string stopTime = (string)objArr[6];
                string stopDate = (string)objArr[7];
                _ = (int)objArr[8];
                int endAck = (int)objArr[9];
                _ = (long)objArr[10];

                // add recording log into our table
                if (endAck != 0)
                {
                    // A camera's list is created on its first span, so cameras with no spans have
                    // no key and contribute no bits.
                    if (!m_recordingLogDataDictionary.ContainsKey(camIndex))
                    {
                        m_recordingLogDataDictionary.Add(camIndex, new List<RecordingLogData>());
                    }
                    RecordingLogData recLogData = new RecordingLogData();
                    // start time and end time are in format hh:mm:ss and dd/mm/yyyy
                    // we need to parse them into DateTime object
                    recLogData.recType = recordingType;
                    recLogData.startDateTime = DateTime.MinValue;
                    // Date and time are joined with a space, date first, so the text reads
                    // dd/MM/yyyy HH:mm:ss.
                    EnvironmentManager.ConvertSDKDateTimeStringToDateTime(startDate + " " + startTime, out recLogData.startDateTime);
                    recLogData.endDateTime = DateTime.MinValue;
                    EnvironmentManager.ConvertSDKDateTimeStringToDateTime(stopDate + " " + stopTime, out recLogData.endDateTime);
                    AsyncLogWriter.logMessage(this, "recLogData=" + recLogData);
                    // The span is stored under the camera index the SDK sent, not under
                    // m_currentRequestedLogCamIdx.
                    m_recordingLogDataDictionary[camIndex].Add(recLogData);
                }
                else
                {
                    // Both limits must hold to continue: below m_maxNumOfCam and inside the
                    // section. With section 0, a section size of 16 and m_maxNumOfCam 4, the end
                    // mark for camera 3 moves the index to 4, fails the first test and writes the
                    // file.
                    AsyncLogWriter.logMessage(this, "End of TVT log, camId=" + m_currentRequestedLogCamIdx);
                    m_currentRequestedLogCamIdx += 1;
                    if (m_currentRequestedLogCamIdx < m_maxNumOfCam
                        && m_currentRequestedLogCamIdx < (m_currentSessionIdx + 1) * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR)
                    {
                        GetRecordingLogUnit(m_currentRequestedLogCamIdx, m_startRecordingLogDateTime, m_endRecordingLogDateTime);
                    }
                    else
                    {
                        // Reset before the file is built, so the file step runs with the index
                        // already back at 0.
                        m_currentRequestedLogCamIdx = 0;
                        // ready for bit sec mask
                        ConvertRecordingLogDataToFile();
                    }
                }
            }
        }

        // Upon getting all log data, convert it into a file to use for display
        private void ConvertRecordingLogDataToFile()
        {
            // Runs on the UI thread while onRequestPbLogInfoInMainThread holds
            // m_lockRecordingLogData, so the dictionary cannot change mid-build. It produces one
            // line per slot, overwrites m_filePath and then raises the ready event.
            string[] recordingLogArr = new string[Global.MAX_NUM_OF_RECORDING_LOG];
            string[] dateTimeArr = new string[Global.MAX_NUM_OF_RECORDING_LOG];

            // One 16-bit mask per slot for recording, alarm and manual; bit n is the nth camera of
            // the selected section.
            ushort[] recordingMask = new ushort[Global.MAX_NUM_OF_RECORDING_LOG];
            ushort[] alarmMask = new ushort[Global.MAX_NUM_OF_RECORDING_LOG];
            ushort[] manualMask = new ushort[Global.MAX_NUM_OF_RECORDING_LOG];

            // create the empty dateTimeArr. this array will show the date time for the log file: hh:mm:ss dd/mm/yyyy, hh:mm:ss dd/mm/yyyy
            for (int i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG; i++)
            {
                // Slot i runs from thisTime to nextTime; in TEN_MINS mode from 08:00, slot 3 runs
                // from 08:30 to 08:40.
                DateTime thisTime = DateTime.MinValue;
                DateTime nextTime = DateTime.MinValue;
                switch (m_logDisplayMode)
                {
                    case PlaybackViewManager.LogDisplayMode.MIN:
                        thisTime = m_startRecordingLogDateTime.AddMinutes(i);
                        nextTime = m_startRecordingLogDateTime.AddMinutes(i + 1);
                        break;
                    case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                        thisTime = m_startRecordingLogDateTime.AddMinutes(i * 10);
                        nextTime = m_startRecordingLogDateTime.AddMinutes((i + 1) * 10);
                        break;
                    case PlaybackViewManager.LogDisplayMode.HOUR:
                        thisTime = m_startRecordingLogDateTime.AddHours(i);
                        nextTime = m_startRecordingLogDateTime.AddHours(i + 1);
                        break;
                    case PlaybackViewManager.LogDisplayMode.DAY:
                        thisTime = m_startRecordingLogDateTime.AddDays(i);
                        nextTime = m_startRecordingLogDateTime.AddDays(i + 1);
                        break;
                    case PlaybackViewManager.LogDisplayMode.MONTH:
                        thisTime = m_startRecordingLogDateTime.AddMonths(i);
                        nextTime = m_startRecordingLogDateTime.AddMonths(i + 1);
                        break;
                }

                // The array is new, so every entry is empty here and gets the slot start formatted
                // twice, joined by a comma.
                if (string.IsNullOrEmpty(dateTimeArr[i]))
                {
                    dateTimeArr[i] = thisTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo)
                        + "," + thisTime.ToString("HH:mm:ss dd/MM/yyyy", m_cultureInfo);
                }
            }

            // Every camera up to m_maxNumOfCam is checked, but only those with spans in the
            // dictionary add bits.
            for (int camIndex = 0; camIndex < m_maxNumOfCam; camIndex++)
            {
                if (m_recordingLogDataDictionary.ContainsKey(camIndex))
                {
                    List<RecordingLogData> logDataList = m_recordingLogDataDictionary[camIndex];
                    for (int i = 0; i < Global.MAX_NUM_OF_RECORDING_LOG; i++)
                    {
                        // Slot bounds are worked out again per camera with the same rules as the
                        // first loop.
                        DateTime thisTime = DateTime.MinValue;
                        DateTime nextTime = DateTime.MinValue;
                        switch (m_logDisplayMode)
                        {
                            case PlaybackViewManager.LogDisplayMode.MIN:
                                thisTime = m_startRecordingLogDateTime.AddMinutes(i);
                                nextTime = m_startRecordingLogDateTime.AddMinutes(i + 1);
                                break;
                            case PlaybackViewManager.LogDisplayMode.TEN_MINS:
                                thisTime = m_startRecordingLogDateTime.AddMinutes(i * 10);
                                nextTime = m_startRecordingLogDateTime.AddMinutes((i + 1) * 10);
                                break;
                            case PlaybackViewManager.LogDisplayMode.HOUR:
                                thisTime = m_startRecordingLogDateTime.AddHours(i);
                                nextTime = m_startRecordingLogDateTime.AddHours(i + 1);
                                break;
                            case PlaybackViewManager.LogDisplayMode.DAY:
                                thisTime = m_startRecordingLogDateTime.AddDays(i);
                                nextTime = m_startRecordingLogDateTime.AddDays(i + 1);
                                break;
                            case PlaybackViewManager.LogDisplayMode.MONTH:
                                thisTime = m_startRecordingLogDateTime.AddMonths(i);
                                nextTime = m_startRecordingLogDateTime.AddMonths(i + 1);
                                break;
                        }
                        foreach (var logData in logDataList)
                        {
                            // A span counts when it is not zero-length and touches the slot; both
                            // bounds are inclusive. In HOUR mode from 08:00, a span 08:20 to 09:00
                            // marks slot 0 and slot 1, since its end equals the start of slot 1.
                            if (logData.startDateTime != logData.endDateTime
                                && logData.endDateTime >= thisTime && logData.startDateTime <= nextTime)
                            {
                                // The bit is the camera's offset in its section; with a section
                                // size of 16, camera 18 in section 1 sets bit 2, value 4.
                                recordingMask[i] |= (ushort)(1 << (camIndex - m_currentSessionIdx * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR));
                                // One span can set both the manual and the alarm bit; the
                                // recording bit is set for every overlapping span.
                                if ((logData.recType & 4) > 0)
                                {
                                    manualMask[i] |= (ushort)(1 << (camIndex - m_currentSessionIdx * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR));
                                }
                                if ((logData.recType & 8) > 0)
                                {
                                    alarmMask[i] |= (ushort)(1 << (camIndex - m_currentSessionIdx * Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR));
                                }
                            }
                        }
                    }
                }
            }

            // each line of the log file: datetime,recording mask,alarm mask,motion mask,manual mask, then four zero fields
            for (int i = 0; i < recordingLogArr.Length; i++)
            {
                // With cameras 0 and 2 recorded in a slot and camera 2 also manual, the line ends
                // in ",5,0,0,4,0,0,0,0".
                recordingLogArr[i] = dateTimeArr[i] + "," + recordingMask[i]
                    + "," + alarmMask[i] + "," + "0," + manualMask[i] + ",0,0,0,0";
            }

            // write log file
            using (StreamWriter writer = File.CreateText(m_filePath))
            {
                // File.CreateText replaces any existing file. An exception here leaves the posted
                // handler before the ready event is raised.
                for (int i = 0; i < recordingLogArr.Length; i++)
                {
                    writer.WriteLine(recordingLogArr[i]);
                }
            }

            // Raised only after the writer is closed, so listeners can open the finished file.
            if (OnRecordingLogReadyEvent != null)
            {
                OnRecordingLogReadyEvent();
            }
        }

        /// <summary>
        /// Bit i of camMask selects camera i, for i below MAX_NUM_OF_CAMERA; a mask of 5 (binary
        /// 101) plays cameras 0 and 2. The list is rebuilt on every call.
        /// </summary>
        public void StartPlayback(int camMask, DateTime startDateTime, DateTime endDateTime)
        {
            camMaskList.Clear();
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                if ((camMask & (1 << i)) > 0)
                {
                    camMaskList.Add(i);
                }
            }
            int[] camIdxArr = camMaskList.ToArray();

            // Stop then Start restarts the full twenty seconds on every call; onFrameReady stops
            // it on the first authorized frame.
            if (m_startPlaybackTimer == null)
            {
                m_startPlaybackTimer = new System.Windows.Forms.Timer();
                m_startPlaybackTimer.Interval = 20 * 1000;
                m_startPlaybackTimer.Tick += new EventHandler(m_startPlaybackTimer_Tick);
            }
            m_startPlaybackTimer.Stop();
            m_startPlaybackTimer.Start();

            // Screens are cleared and m_isStartedPlayback set before the request, so frames from
            // the new range draw on empty screens.
            for (int i = 0; i < m_displayMod.Length; i++)
            {
                m_displayMod[i].clearScreen();
            }
            m_isStartedPlayback = true;

            // Name text is set for every camera up to MAX_NUM_OF_CAMERA, indexing m_displayMod by
            // camera, so at least that many displays must exist; names read from the SDK are
            // cached for the next call.
            if (m_camNameList == null)
            {
                m_camNameList = new string[Global.MAX_NUM_OF_CAMERA];
                for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
                {
                    string camName = m_tvtDvrSdk.getCamName(i);
                    m_camNameList[i] = camName;
                    SetCamNameText(i, true, camName);
                }
            }
            else
            {
                for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
                {
                    SetCamNameText(i, true, m_camNameList[i]);
                }
            }

            // Uses the same time and date formats as log requests; OnPlaybackEvent follows right
            // after the request is sent, before any frame arrives.
            m_tvtDvrSdk.startPlaybackVideo(camIdxArr, camIdxArr.Length,
                startDateTime.ToString("HH:mm:ss", m_cultureInfo),
                startDateTime.ToString("dd/MM/yyyy", m_cultureInfo),
                endDateTime.ToString("HH:mm:ss", m_cultureInfo),
                endDateTime.ToString("dd/MM/yyyy", m_cultureInfo));
           
            // send message to tell view manager playback started
            if (OnPlaybackEvent != null)
            {
                OnPlaybackEvent();
            }
        }

        /// <summary>
        /// Time of the last frame from the first selected camera; until one arrives it holds the
        /// time this object was created.
        /// </summary>
        private DateTime m_currentDateTime = DateTime.Now;
        public DateTime GetCurrentDateTime()
        {
            return m_currentDateTime;
        }

        /// <summary>
        /// Text texture handles per display, filled by the constructor; SetCamNameText and
        /// SetCamDateTimeText use the camera index to pick them.
        /// </summary>
        private long[] m_textHandleArr = new long[Global.MAX_NUM_OF_CAMERA];
        private long[] m_textDTHandleArr = new long[Global.MAX_NUM_OF_CAMERA];
        /// <summary>
        /// Sets up both text textures of one display with the same size and visibility; only the
        /// name texture gets text here, while the time text comes from SetCamDateTimeText per
        /// frame. It also registers the mouse callback with camId as the user value.
        /// </summary>
        public bool SetCamNameText(int camId, bool visible, string msg)
        {
            if (m_displayMod == null)
            {
                return false;
            }
            // The name and time textures get the same orientation arguments except the fourth,
            // 0x00 for the name and 0x01 for the time.
            m_displayMod[camId].setTextureTextOrientation(m_textHandleArr[camId],
                5, 0x00, 0x00, 1);
            m_displayMod[camId].setTextureTextSize(m_textHandleArr[camId],
                25, true);
            m_displayMod[camId].setTextureTextString(m_textHandleArr[camId], msg);
            m_displayMod[camId].setTextureEnable(m_textHandleArr[camId], visible);

            m_displayMod[camId].setTextureTextOrientation(m_textDTHandleArr[camId],
                5, 0x00, 0x01, 1);
            m_displayMod[camId].setTextureTextSize(m_textDTHandleArr[camId],
                25, true);
            m_displayMod[camId].setTextureEnable(m_textDTHandleArr[camId], visible);

            // camId comes back as the user argument of onDisplayModuleMouseEvent, which is how a
            // double-click is tied to a camera.
            m_displayMod[camId].setMouseEventCallback(new DisplayMod.OnMouseEvent(onDisplayModuleMouseEvent), camId);

            return true;
        }

        void onDisplayModuleMouseEvent(int mouseAction, long hitTexHandle, int texX, int texY, int x, int y,
            bool isShift, bool isControl, bool isMouseLD, bool isMouseMD, bool isMouseRD, long user)
        {
            // Only mouseAction 2 is forwarded; the user value is cast back to the camera index.
            if (mouseAction == 2)
            {
                if (OnMouseDoubleClickedEvent != null)
                {
                    OnMouseDoubleClickedEvent(this, (int)user);
                }
            }
        }

        /// <summary>
        /// Replaces the time texture's text; onFrameReady calls it with each frame's time.
        /// </summary>
        public bool SetCamDateTimeText(int camId, string msg)
        {
            if (m_displayMod == null)
            {
                return false;
            }
            m_displayMod[camId].setTextureTextString(m_textDTHandleArr[camId], msg);
            return true;
        }

        /// <summary>
        /// Stopping first keeps the one-shot from repeating; listeners get -1005 before
        /// StopPlayback sends its stop commands.
        /// </summary>
        private void m_startPlaybackTimer_Tick(object sender, EventArgs e)
        {
            m_startPlaybackTimer.Stop();
            // tell user that no data received
            if (OnErrorEvent != null)
            {
                OnErrorEvent(-1005);
            }
            StopPlayback();
        }

        /// <summary>
        /// Without an SDK object it gives a one-based label, so index 0 gives "CAMERA 1".
        /// </summary>
        public string GetCamName(int camIndex)
        {
            if (m_tvtDvrSdk != null)
            {
                return m_tvtDvrSdk.getCamName(camIndex);
            }
            return "CAMERA " + (1 + camIndex).ToString();
        }

        /// <summary>
        /// Without an SDK object it falls back to the section size.
        /// </summary>
        public short GetMaxNumOfCam()
        {
            if (m_tvtDvrSdk != null)
            {
                short maxNumOfCam = (short)m_tvtDvrSdk.getTotalCamSize();
                return maxNumOfCam;
            }
            return (short)Global.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR;
        }

        public void SetDisplayVideoRatio(GarraRex.Objects.DisplayVideoRatio displayVideoRatio)
        {
            m_displayVideoRatio = displayVideoRatio;
        }

        /// <summary>
        /// Event from Playback SDK: OnFrameReady
        /// </summary>
        private void onFrameReady(int userId, int camId, int width, int height,
            long userHandle, int size, int codec)
        {
            // Unlike the state, log and error callbacks, this handler is not posted to the UI
            // thread and does all its work inside the callback. Any exception is swallowed by the
            // empty catch, so a failing frame is just dropped.
            try
            {
                // Every frame counts as activity, even when it is dropped below.
                UpdateIdleTimer();

                if (!m_isStartedPlayback)
                {
                    return;
                }
                // m_maxNumOfCam starts at MAX_NUM_OF_CAMERA and is replaced by the value passed to
                // GetRecordingLog.
                if (camId < 0 || camId >= m_maxNumOfCam)
                {
                    return;
                }

                bool isAuthorized = m_tvtDvrSdk.isAuthorise(0, camId); // 0-->CHN_VIDEO
                if (!isAuthorized)
                {
                    return;
                }

                // Only a frame that passes all three checks stops the start watchdog.
                if (m_startPlaybackTimer != null)
                {
                    m_startPlaybackTimer.Stop();
                }

                bool bIsKeyFrame = false;
                int keyFrameWidth = width;
                int keyFrameHeight = height;
                DateTime dateTime = DateTime.MinValue;
                DateTime serverTime = DateTime.MinValue;
                string sw_version = "";

                // Software paths use 4 bytes per pixel, so 1920 x 1080 needs 8,294,400 bytes;
                // hardware decode uses the size the SDK reports.
                int iFrameBufferSize = width * height * 4;
                if (TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode)
                {// to fix the low image quality issue when playing TVT 4.0 playback
                    iFrameBufferSize = size;
                }
                // A buffer is made when missing and replaced when the needed size changes; an
                // unchanged size reuses it.
                if (m_frameBufferHandle[camId] == 0 || m_frameBufferSize[camId] != iFrameBufferSize)
                {
                    if (m_frameBufferHandle[camId] != 0)
                    {
                        DisplayMod.frameBufferDelete(m_frameBufferHandle[camId]);
                        m_frameBufferHandle[camId] = 0;
                        m_frameBufferSize[camId] = 0;
                    }
                    m_frameBufferSize[camId] = iFrameBufferSize;
                    m_frameBufferHandle[camId] = DisplayMod.frameBufferNew(m_frameBufferSize[camId]);
                }

                // The panel's size is passed as the largest output size the SDK should produce.
                int uMaxWidth = 0;
                int uMaxHeight = 0;
                uMaxWidth = mDisplayPanelList[camId].Width;
                uMaxHeight = mDisplayPanelList[camId].Height;
		
                // Fills the camera's buffer and returns the decoded size, key-frame flag, frame
                // time and server time by reference.
                m_tvtDvrSdk.getFrameByBuffer(camId, ref bIsKeyFrame, ref keyFrameWidth, ref keyFrameHeight,
                    ref dateTime, ref sw_version, m_frameBufferHandle[camId],
                    uMaxWidth, uMaxHeight, ref serverTime);

                // 16:9 gives about 1.778 and 4:3 about 1.333; any other setting falls back to
                // 16:9.
                float ratio = 1.0f;
                if (m_displayVideoRatio == GarraRex.Objects.DisplayVideoRatio.R16To9)
                {
                    ratio = (float)(16.0 / 9.0);
                }
                else if (m_displayVideoRatio == GarraRex.Objects.DisplayVideoRatio.R4To3)
                {
                    ratio = (float)(4.0 / 3.0);
                }
                else
                {
                    ratio = (float)(16.0 / 9.0);
                }
               
                // The fifth argument is 6 for hardware decode and 1 otherwise; the frame time is
                // passed as dd/MM/yyyy HH:mm:ss text and the server time as separate components.
                m_displayMod[camId].SetFrameBufferInfo(m_frameBufferHandle[camId], keyFrameWidth,
                    keyFrameHeight, ratio,
                    TvtSdkPackList.mVideoMode == SDKContainer.VideoMode.Direct3D_HW_Decode ? 6 : 1, dateTime.ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo), 
                    codec, serverTime.Year,
                    serverTime.Month, serverTime.Day, serverTime.Hour, serverTime.Minute, serverTime.Second, serverTime.Millisecond, 1);
                // The playback clock follows the first selected camera; with no cameras selected,
                // any camera's frame sets it.
                if (camMaskList.Count == 0)
                {
                    m_currentDateTime = dateTime;
                }
                else if (camMaskList[0] == camId)
                {
                    m_currentDateTime = dateTime;
                }

                SetCamDateTimeText(camId, dateTime.ToString("dd/MM/yyyy HH:mm:ss", m_cultureInfo));

                // set display text color and bgcolor to be compliant with live feature
                int rRed, rGreen, rBlue, bRed, bGreen, bBlue;
                // Each colour choice picks two RGB triples, passed in order to setTextureTextColor
                // for both the name and time textures; None and any unlisted value use grey 50
                // with 250.
                switch (m_lastSelectedVideoDisplayTextColor)
                {
                    case SDKContainer.VideoDisplayTextColor.Black:
                        rRed = 0;
                        rGreen = 0;
                        rBlue = 0;
                        bRed = 230;
                        bGreen = 230;
                        bBlue = 230;
                        break;
                    case SDKContainer.VideoDisplayTextColor.Blue:
                        rRed = 0;
                        rGreen = 0;
                        rBlue = 255;
                        bRed = 230;
                        bGreen = 230;
                        bBlue = 230;
                        break;
                    case SDKContainer.VideoDisplayTextColor.Green:
                        rRed = 0;
                        rGreen = 255;
                        rBlue = 0;
                        bRed = 0;
                        bGreen = 0;
                        bBlue = 0;
                        break;
                    case SDKContainer.VideoDisplayTextColor.Red:
                        rRed = 255;
                        rGreen = 0;
                        rBlue = 0;
                        bRed = 230;
                        bGreen = 230;
                        bBlue = 230;
                        break;
                    case SDKContainer.VideoDisplayTextColor.White:
                        rRed = 230;
                        rGreen = 230;
                        rBlue = 230;
                        bRed = 0;
                        bGreen = 0;
                        bBlue = 0;
                        break;
                    case SDKContainer.VideoDisplayTextColor.Yellow:
                        rRed = 255;
                        rGreen = 249;
                        rBlue = 7;
                        bRed = 0;
                        bGreen = 0;
                        bBlue = 0;
                        break;
                    default:
                        rRed = 50;
                        rGreen = 50;
                        rBlue = 50;
                        bRed = 250;
                        bGreen = 250;
                        bBlue = 250;
                        break;
                }

                m_displayMod[camId].setTextureTextColor(m_textHandleArr[camId],
                    rRed, rGreen, rBlue, bRed, bGreen, bBlue);
                m_displayMod[camId].setTextureTextColor(m_textDTHandleArr[camId],
                    rRed, rGreen, rBlue, bRed, bGreen, bBlue);

                // The frame is handed to the display last, after its size, ratio and text are
                // updated.
                m_displayMod[camId].setFrameBuffer(m_frameBufferHandle[camId]);
            }
            catch
            {
                // ignore non-critical error.
            }
        }
        /// <summary>
        /// Last percentage seen by the progress handler; -1 means none yet.
        /// </summary>
        int m_lastProgressPercentage = -1;


        /// <summary>
        /// Only the colour is stored; onFrameReady applies it to both text textures on the next
        /// frame.
        /// </summary>
        public void SetDisplayText(bool enabled, SDKContainer.VideoDisplayTextColor color)
        {
            m_lastSelectedVideoDisplayTextColor = color;
        }
        private SDKContainer.VideoDisplayTextColor m_lastSelectedVideoDisplayTextColor = SDKContainer.VideoDisplayTextColor.None;

        /// <summary>
        /// Event from Playback SDK: OnAudioReady, Audio recording data is ready
        /// </summary>
        private void onAudioReady(int userId, int audioCh, int audioSize, long userHandle)
        {
            // Audio passes four gates in order: playback started, channel in range, channel
            // selected, channel authorized.
            if (!m_isStartedPlayback)
            {
                return;
            }
            if (audioCh < 0 || audioCh >= Global.MAX_NUM_OF_CAMERA)
            {
                return;
            }
            if (audioCh != m_currentSelectedAudioId)
            {
                return;
            }
            bool isAuthorized = m_tvtDvrSdk.isAuthorise(0, audioCh); // 0-->CHN_VIDEO
            if (!isAuthorized)
            {
                return;
            }

            bool valid = false;
            DateTime audioTime = DateTime.MinValue;
            bool bValidOutput = false;
            int outSize = 0;
            int dataNewSize = 0;

            // The SDK copies audio into sAudioBuffer and returns the byte count to decode in
            // dataNewSize; nothing is decoded unless the call reports valid output.
            bValidOutput = m_tvtDvrSdk.getAudioByBuffer(audioCh, ref valid, ref outSize, ref audioTime, sAudioBuffer, audioSize, ref dataNewSize);

            if (bValidOutput && mAudioDecoder != null)
            {
                // The decode rate is set before every decode; only a positive decoded size reaches
                // the player.
                mAudioDecoder.PcmSetDecodeRate(64001);
                int decodedSize = mAudioDecoder.PcmDecodeAudio(sAudioBuffer, dataNewSize, sAudioOutBuffer);
                if (decodedSize > 0)
                {
                    mAudioPlayer.FillData(sAudioOutBuffer, decodedSize);
                }
            }
        }

        // to populate the live built-in audio menu
        public short GetMaxNumOfBuildInAudio()
        {
            // Dereferences m_tvtDvrSdk directly; setAudioChannel takes a one-based channel from
            // this count.
            short maxNumOfCam = (short)m_tvtDvrSdk.getTotalAudioSize();
            return maxNumOfCam;
        }

        /// <summary>
        /// Does nothing if the player is missing; StopPlayback calls it with false.
        /// </summary>
        public void StartStopAudio(bool isStart)
        {
            if (mAudioPlayer == null)
            {
                return;
            }
            if (isStart)
            {
                mAudioPlayer.StartAudio();
            }
            else
            {
                mAudioPlayer.StopAudio();
            }
        }

        public void setAudioVol(short value)
        {
            if (mAudioPlayer == null)
            {
                return;
            }
            mAudioPlayer.SetVolumn(value);
        }

        /// <summary>
        /// Turns a one-based channel into the zero-based id onAudioReady compares against; channel
        /// 1 gives 0, and channel 0 gives -1, which matches nothing.
        /// </summary>
        public void setAudioChannel(short channel)
        {
            m_currentSelectedAudioId = channel - 1;
        }
        /// <summary>
        /// The player gets 1 to mute and 0 to unmute.
        /// </summary>
        public void setAudioMute(bool isMute)
        {
            if (mAudioPlayer == null)

            {
                return;
            }
            mAudioPlayer.Mute((short)(isMute ? 1 : 0));
        }

        #region Playback control

        /// <summary>
        /// The playback control methods dereference m_tvtDvrSdk directly, so they need a
        /// connection; each sends its own control code to setPlaybackCtrl.
        /// </summary>
        public void PausePlayback()
        {
            m_tvtDvrSdk.setPlaybackCtrl(0);
        }

        public void FastForwardPlayback()
        {
            m_tvtDvrSdk.setPlaybackCtrl(1);
        }

        /// <summary>
        /// Sends the play code first and then code 2, in that order.
        /// </summary>
        public void FastBackwardPlayback()
        {
            PlayPlayback();
            m_tvtDvrSdk.setPlaybackCtrl(2);
        }

        /// <summary>
        /// Safe to call without an SDK object: it sends code 4, stops the video request and stops
        /// audio, then reports state 4 to listeners.
        /// </summary>
        public void StopPlayback()
        {
            if (m_tvtDvrSdk != null)
            {
                m_tvtDvrSdk.setPlaybackCtrl(4);
                m_tvtDvrSdk.stopPlaybackVideo();
            }
            StartStopAudio(false);

            // send this event so that we can change central thumb to "play" mode
            if (OnSystemStateChangedEvent != null)
            {
                OnSystemStateChangedEvent(4); // STATE_PLAY
            }
        }

        /// <summary>
        /// Returns false without an SDK object.
        /// </summary>
        public bool getIsN9000Dvr()
        {
            if (m_tvtDvrSdk != null && m_tvtDvrSdk.getIsN9000Dvr() == true)
                return true;
            else
                return false;
        }

        public void PlayPlayback()
        {
            m_tvtDvrSdk.setPlaybackCtrl(3);
        }

        public void StepPlayback()
        {
            m_tvtDvrSdk.setPlaybackCtrl(5);
        }

        /// <summary>
        /// Passes the mask straight to the SDK; dereferences m_tvtDvrSdk directly.
        /// </summary>
        public void SetSelectedCamMask(ushort camMask)
        {
            m_tvtDvrSdk.setCamMask(camMask);
        }
        #endregion

        #region Video Zoom and Zoom Cancel

        /// <summary>
        /// Zoom and pan go to the display of the given camera index only.
        /// </summary>
        public void ZoomVideo(int camIndex, float zoom, float cX, float cY)
        {
            m_displayMod[camIndex].zoomVideo(zoom, cX, cY);
        }

        public void PanVideo(int camIndex, float dX, float dY)
        {
            m_displayMod[camIndex].panVideo(dX, dY);
        }
        #endregion

        /// <summary>
        /// Video rights per camera up to MAX_NUM_OF_CAMERA, using the same isAuthorise check as the
        /// frame handler; needs a connection.
        /// </summary>
        public bool[] GetCamRight()
        {
            bool[] rightList = new bool[Global.MAX_NUM_OF_CAMERA];
            for (int i = 0; i < Global.MAX_NUM_OF_CAMERA; i++)
            {
                rightList[i] = m_tvtDvrSdk.isAuthorise(0, i); // 0-->CHN_VIDEO
            }
            return rightList;
        }

        public void SearchTvtRecLog(TvtRecLogSearch tvtRecLogSearchInfo)
        {
            AsyncLogWriter.logMessage(this, "SearchTvtRecLog");

            // A running search is told to stop and is waited for, so that no worker uses the list,
            // criteria and index while they are reset and the old worker is detached.
            _stopSearchTvtRecLog = true;
            // The running worker holds this lock until it finishes. Its per-camera FindNextRec
            // loop does not check the flag, so the wait can last until that camera's results are
            // read.
            lock (m_lockSearchTvtRecLog)
            {
                m_tvtRecLogList.Clear();
                m_tvtRecLogSearchInfo = tvtRecLogSearchInfo;

                // The flag is cleared only after the reset, so the new worker starts with an empty
                // list and index 0.
                _stopSearchTvtRecLog = false;
                m_currentSearchTvtRecLogIdx = 0;

                //stop the previous created thread from running    
                try
                {
                    if (m_searchTvtRecLogThread != null)
                    {
                        AsyncLogWriter.logMessage(this, "Dispose m_searchTvtRecLogThread");

                        // The old worker is cancelled if busy and its handlers removed, so its
                        // completion does not report against the new list.
                        if (m_searchTvtRecLogThread.IsBusy)
                            m_searchTvtRecLogThread.CancelAsync();

                        m_searchTvtRecLogThread.DoWork -= new DoWorkEventHandler(m_searchTvtRecLogThread_DoWork);
                        m_searchTvtRecLogThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_searchTvtRecLogThread_RunWorkerCompleted);

                        m_searchTvtRecLogThread.Dispose();
                        m_searchTvtRecLogThread = null;
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }
            }

            AsyncLogWriter.logMessage(this, "Create m_searchTvtRecLogThread");

            // The new worker is created after the lock is released; its DoWork takes the lock
            // again.
            m_searchTvtRecLogThread = new BackgroundWorker();
            m_searchTvtRecLogThread.WorkerSupportsCancellation = true;
            m_searchTvtRecLogThread.DoWork += new DoWorkEventHandler(m_searchTvtRecLogThread_DoWork);
            m_searchTvtRecLogThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_searchTvtRecLogThread_RunWorkerCompleted);
            m_searchTvtRecLogThread.RunWorkerAsync();

        }

        public void ExtractTvtRecLog(bool start, TvtFootageExtractionInfo info)
        {
            AsyncLogWriter.logMessage(this, "ExtractTvtRecLog,start=" + start);
            if (start)
            {
                // The info is stored before the flag is cleared, so the new worker reads the new
                // job.
                m_tvtExtractionInfo = info;
                _stopExtractTvtRecLog = !start;
                AsyncLogWriter.logMessage(this, "ExtractTvtRecLog-RunWorkerAsync");

                //stop the previous created thread from running    
                try
                {
                    if (m_extractTvtRecLogThread != null)
                    {
                        AsyncLogWriter.logMessage(this, "Dispose m_extractTvtRecLogThread");

                        // Unlike the search, there is no wait here: an old busy worker only gets
                        // CancelAsync and is detached, and it ends at its next cancellation check.
                        if (m_extractTvtRecLogThread.IsBusy)
                            m_extractTvtRecLogThread.CancelAsync();

                        m_extractTvtRecLogThread.DoWork -= new DoWorkEventHandler(m_extractTvtRecLogThread_DoWork);
                        m_extractTvtRecLogThread.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_extractTvtRecLogThread_RunWorkerCompleted);
                        m_extractTvtRecLogThread.ProgressChanged -= new ProgressChangedEventHandler(m_extractTvtRecLogThread_ProgressChanged);
                        m_extractTvtRecLogThread.Dispose();
                        m_extractTvtRecLogThread = null;
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }

                m_extractTvtRecLogThread = new BackgroundWorker();

                m_extractTvtRecLogThread.WorkerReportsProgress = true;
                m_extractTvtRecLogThread.WorkerSupportsCancellation = true;
                m_extractTvtRecLogThread.DoWork += new DoWorkEventHandler(m_extractTvtRecLogThread_DoWork);
                m_extractTvtRecLogThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_extractTvtRecLogThread_RunWorkerCompleted);
                m_extractTvtRecLogThread.ProgressChanged += new ProgressChangedEventHandler(m_extractTvtRecLogThread_ProgressChanged);
                m_extractTvtRecLogThread.RunWorkerAsync();
            }
            else
            {
                AsyncLogWriter.logMessage(this, "ExtractTvtRecLog-_stopExtractTvtRecLog = true");
                // Only the flag is set; a polling worker sees it within one 3-second sleep, then
                // enters the waiting branch after its loop.
                _stopExtractTvtRecLog = true;
            }
        }

        /// <summary>
        /// Opens one download for the camera and time range, polls its position every three
        /// seconds, and sets the final state to Finished, Error or Waiting for RunWorkerCompleted
        /// to report.
        /// </summary>
        void m_extractTvtRecLogThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_DoWork-Begin");

                int progress = 0;
                // The outer loop exits once a download completes, fails or is stopped, or a new
                // extraction cancels this worker. Each pass opens a new download request.
                while (!_stopExtractTvtRecLog && !((BackgroundWorker)sender).CancellationPending)
                {
                    // The target is Path and FileName joined directly, so Path must end with a
                    // directory separator.
                    if (m_tvtDvrSdk.GetFileByTime(true, m_tvtExtractionInfo.RecLogInfo.CamIdx, m_tvtExtractionInfo.RecLogInfo.StartDateTime.ToString("HH:mm:ss", m_cultureInfo), 
                            m_tvtExtractionInfo.RecLogInfo.StartDateTime.ToString("dd/MM/yyyy", m_cultureInfo), 
                            m_tvtExtractionInfo.RecLogInfo.EndDateTime.ToString("HH:mm:ss", m_cultureInfo),
                            m_tvtExtractionInfo.RecLogInfo.EndDateTime.ToString("dd/MM/yyyy", m_cultureInfo), 
                            m_tvtExtractionInfo.Path + m_tvtExtractionInfo.FileName))
                    {
                        AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_DoWork-GetFileByTime = true");

                        m_currentTvtFootageExtraciontStatus = TvtFootageExtractionInfo.TvtFootageExtractionStates.Downloading;

                        // Progress is polled every 3 seconds until it reaches 100, a stop is
                        // requested, the worker is cancelled, or the SDK is released.
                        while (progress < 100 && !_stopExtractTvtRecLog && !((BackgroundWorker)sender).CancellationPending && m_tvtDvrSdk != null)
                        {
                            // With a position of 40 the loop reports 40, sleeps three seconds and
                            // polls again.
                            progress = m_tvtDvrSdk.GetDownloadPos();
                            AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_DoWork-progress=" + progress);
                            // show "Completed" when progress reaches 100
                            if (progress >= 100)
                            {
                                // At 100 the state becomes Finished, the download is closed, and
                                // the stop flag ends both loops.
                                m_currentTvtFootageExtraciontStatus = TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished;
                                m_tvtDvrSdk.GetFileByTime(false, 0, "", "", "", "", "");
                                _stopExtractTvtRecLog = true;
                            }

                            // Every poll is reported, including 100; the progress handler forwards
                            // only 0 to 99, and RunWorkerCompleted reports the final 100.
                            m_extractTvtRecLogThread.ReportProgress(progress);
                            if (!_stopExtractTvtRecLog)
                            {
                                System.Threading.Thread.Sleep(3000);
                            }
                        }
                    }
                    else
                    {
                        AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_DoWork-GetFileByTime = false");
                        // A refused download request marks Error, closes the request and sets the
                        // stop flag so the outer loop ends.
                        m_currentTvtFootageExtraciontStatus = TvtFootageExtractionInfo.TvtFootageExtractionStates.Error;
                        m_tvtDvrSdk.GetFileByTime(false, 0, "", "", "", "", "");
                        _stopExtractTvtRecLog = true;
                    }
                }

                // A stop before 100% leaves the job in the waiting state, so it can be resumed
                // later; a failed request keeps its error. The short sleep comes before the
                // download is cancelled.
                if (progress < 100 && _stopExtractTvtRecLog && m_tvtDvrSdk != null
                    && m_currentTvtFootageExtraciontStatus != TvtFootageExtractionInfo.TvtFootageExtractionStates.Error)
                {
                    AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_DoWork-Change to waiting");
                    System.Threading.Thread.Sleep(3000);
                    m_tvtDvrSdk.GetFileByTime(false, 0, "", "", "", "", "");
                    progress = 0;
                    // show "Waiting" when stopped (for resuming feature)
                    m_currentTvtFootageExtraciontStatus = TvtFootageExtractionInfo.TvtFootageExtractionStates.Waiting;
                    // Returning here skips the end log line; RunWorkerCompleted still runs and
                    // reports Waiting with 0.
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception marks Error, closes an open download if the SDK object exists, and
                // sets the stop flag.
                AsyncLogWriter.logCatch(this, ex);
                m_currentTvtFootageExtraciontStatus = TvtFootageExtractionInfo.TvtFootageExtractionStates.Error;
                if (m_tvtDvrSdk != null)
                    m_tvtDvrSdk.GetFileByTime(false, 0, "", "", "", "", "");
                
                _stopExtractTvtRecLog = true;
            }
            AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_DoWork-End");
        }


        /// <summary>
        /// Nothing happens without a listener. A new percentage counts as activity, and only values
        /// from 0 to 99 are forwarded with the current state.
        /// </summary>
        void m_extractTvtRecLogThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (OnBackupStatus != null)
            {
                if (m_lastProgressPercentage != e.ProgressPercentage)
                {
                    m_lastProgressPercentage = e.ProgressPercentage;
                    UpdateIdleTimer();
                }

                if (e.ProgressPercentage >= 0 && e.ProgressPercentage < 100)
                {
                    OnBackupStatus(m_currentTvtFootageExtraciontStatus, e.ProgressPercentage);
                }
            }
        }

        /// <summary>
        /// Reports 100 when the state is Finished and 0 for every other state the worker left.
        /// </summary>
        void m_extractTvtRecLogThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AsyncLogWriter.logMessage(this, "m_extractTvtRecLogThread_RunWorkerCompleted");

            UpdateIdleTimer();

            if (OnBackupStatus != null)
            {
                if (m_currentTvtFootageExtraciontStatus == TvtFootageExtractionInfo.TvtFootageExtractionStates.Finished)
                {
                    OnBackupStatus(m_currentTvtFootageExtraciontStatus, 100);
                }
                else
                {
                    OnBackupStatus(m_currentTvtFootageExtraciontStatus, 0);
                }
            }
        }

        /// <summary>
        /// Reports gotLog with the whole list whether or not the worker failed; an error is only
        /// logged.
        /// </summary>
        void m_searchTvtRecLogThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e != null && e.Error != null)
            {
                AsyncLogWriter.logMessage(this, "m_searchTvtRecLogThread_RunWorkerCompleted, e.error=" + e.Error);
            }
            else
            {
                AsyncLogWriter.logMessage(this, "m_searchTvtRecLogThread_RunWorkerCompleted");
            }

            UpdateIdleTimer();

            if (OnSearchStatus != null)
            {
                OnSearchStatus(TvtSearchProgressStatus.gotLog, m_tvtRecLogList);
            }
        }

        /// <summary>
        /// Position in SelectedCamList of the camera being searched; reset by SearchTvtRecLog and
        /// advanced by the worker.
        /// </summary>
        private int m_currentSearchTvtRecLogIdx;
        /// <summary>
        /// Search criteria read by the worker: camera list, time range and site id.
        /// </summary>
        TvtRecLogSearch m_tvtRecLogSearchInfo;
        TvtFootageExtractionInfo m_tvtExtractionInfo;
        /// <summary>
        /// Download state set by the extraction worker and read by its progress and completion
        /// handlers.
        /// </summary>
        private TvtFootageExtractionInfo.TvtFootageExtractionStates m_currentTvtFootageExtraciontStatus;

        /// <summary>
        /// Holds the search lock for the whole run and searches each camera in SelectedCamList from
        /// m_currentSearchTvtRecLogIdx, appending hour-sized TvtRecLog entries to m_tvtRecLogList.
        /// </summary>
        void m_searchTvtRecLogThread_DoWork(object sender, DoWorkEventArgs e)
        {
            AsyncLogWriter.logMessage(this, "m_searchTvtRecLogThread_DoWork-Begin");

            lock (m_lockSearchTvtRecLog)
            {
                while (!_stopSearchTvtRecLog && !((BackgroundWorker)sender).CancellationPending && m_currentSearchTvtRecLogIdx < m_tvtRecLogSearchInfo.SelectedCamList.Count)
                {
                    // FindRecFile(true, ...) opens a search for one camera; the FindRecFile(false,
                    // ...) calls below close it before the next camera.
                    if (m_tvtDvrSdk.FindRecFile(true, m_tvtRecLogSearchInfo.SelectedCamList[m_currentSearchTvtRecLogIdx],
                        m_tvtRecLogSearchInfo.StartDateTime.ToString("HH:mm:ss", m_cultureInfo),
                        m_tvtRecLogSearchInfo.StartDateTime.ToString("dd/MM/yyyy", m_cultureInfo),
                        m_tvtRecLogSearchInfo.EndDateTime.ToString("HH:mm:ss", m_cultureInfo),
                        m_tvtRecLogSearchInfo.EndDateTime.ToString("dd/MM/yyyy", m_cultureInfo)))
                    {
                        // A stop asked for while the search was being opened ends the worker here.
                        if (_stopSearchTvtRecLog)
                        {
                            return;
                        }

                        int CamIdx = 0;
                        string StartTime = "";
                        string StartDate = "";
                        string StopTime = "";
                        string StopDate = "";

                        bool result = true;
                        // Duplicate keys are kept per camera search, so duplicates are only
                        // removed within one camera's results.
                        List<string> addedTvtRecLogStringCode = new List<string>();
                        while (result)
                        {
                            // Records are read until FindNextRec returns false; the camera index
                            // it returns by reference is the one stored in each entry.
                            result = m_tvtDvrSdk.FindNextRec(ref CamIdx, ref StartTime, ref StartDate, ref StopTime, ref StopDate);
                            if (result)
                            {
                                DateTime tempStartDateTime = DateTime.Now;
                                EnvironmentManager.ConvertSDKDateTimeStringToDateTime(StartDate + " " + StartTime, out tempStartDateTime);
                                DateTime tempEndDateTime = DateTime.Now;
                                EnvironmentManager.ConvertSDKDateTimeStringToDateTime(StopDate + " " + StopTime, out tempEndDateTime);
                                AsyncLogWriter.logMessage(this, "searched, dstartDateTime=" + tempStartDateTime + ",endDateTime=" + tempEndDateTime);
                            
                                //Since the TVT may return a value where its start datetime may < the start datetime in the search criteria or 
                                //end datetime > the end datetime in the search criteria, we need to take note of this.
                                //We need to break the result every hour to prevent the returned time from being broken as we pass to TVT for retrieving
                                //the log.
                                //For improper datetime, we just set it to the search time criteria.
                                if ( tempStartDateTime < m_tvtRecLogSearchInfo.StartDateTime )
                                {
                                    AsyncLogWriter.logError(this, "startDateTime < m_tvtRecLogSearchInfo.StartDateTime,startDateTime=" + tempStartDateTime + ",m_tvtRecLogSearchInfo.StartDateTime=" + m_tvtRecLogSearchInfo.StartDateTime);
                                    tempStartDateTime = m_tvtRecLogSearchInfo.StartDateTime;
                                }
                                if ( tempEndDateTime > m_tvtRecLogSearchInfo.EndDateTime )
                                {
                                    AsyncLogWriter.logError(this, "endDateTime > m_tvtRecLogSearchInfo.EndDateTime,endDateTime=" + tempEndDateTime + ",m_tvtRecLogSearchInfo.EndDateTime=" + m_tvtRecLogSearchInfo.EndDateTime);
                                    tempEndDateTime = m_tvtRecLogSearchInfo.EndDateTime;
                                }

                                // Spans that end up zero-length or reversed after clamping are
                                // logged and skipped.
                                if ( tempStartDateTime == tempEndDateTime )
                                {
                                    AsyncLogWriter.logError(this, "startDateTime == endDateTime,startDateTime=" + tempStartDateTime + ",endDateTime=" + tempEndDateTime);
                                }
                                else if ( tempStartDateTime > tempEndDateTime )
                                {
                                    AsyncLogWriter.logError(this, "startDateTime > endDateTime,startDateTime=" + tempStartDateTime + ",endDateTime=" + tempEndDateTime);
                                }
                                else
                                {
                                    TimeSpan tempTSTime = tempEndDateTime - tempStartDateTime;
                                    // Chunks are whole hours rounded up: with a search from 08:00,
                                    // a record 07:30 to 09:10 is clamped to 08:00 to 09:10, 70
                                    // minutes, and Math.Ceiling(1.17) gives 2.
                                    int iChunkSize = (int)Math.Ceiling(tempTSTime.TotalSeconds / 60 / 60);
                                    DateTime tempBeginDateTime = tempStartDateTime;
                                    for (int j = 0; j < iChunkSize; j += 1)
                                    {
                                        DateTime currBeginDateTime = tempBeginDateTime.AddHours(j);
                                        DateTime currEndDateTime = tempEndDateTime;
                                        // Every chunk but the last lasts one hour and the last
                                        // ends at the span's end, so the example yields 08:00 to
                                        // 09:00 and 09:00 to 09:10.
                                        if ( (j+1) < iChunkSize )
                                        {
                                            currEndDateTime = currBeginDateTime.AddHours(1);
                                        }
                                        if ( currBeginDateTime >= currEndDateTime )
                                        {
                                            AsyncLogWriter.logError(this, "currBeginDateTime >= currEndDateTime,startDateTime=" + currBeginDateTime + ",currEndDateTime=" + currEndDateTime);
                                        }
                                        else
                                        {
                                            AsyncLogWriter.logMessage(this, "divided, currBeginDateTime=" + currBeginDateTime + ",currEndDateTime=" + currEndDateTime);
                                            TvtRecLog newTvtRecLog = new TvtRecLog(m_tvtRecLogSearchInfo.SiteID, currBeginDateTime, currEndDateTime, CamIdx);
                                            // toHexCode is the duplicate key, so an identical
                                            // chunk returned twice for one camera is stored once.
                                            if (!addedTvtRecLogStringCode.Contains(newTvtRecLog.toHexCode()))
                                            {
                                                m_tvtRecLogList.Add(newTvtRecLog);
                                                addedTvtRecLogStringCode.Add(newTvtRecLog.toHexCode());
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The index moves on and the search is closed whether or not records were
                        // found.
                        m_currentSearchTvtRecLogIdx += 1;
                        m_tvtDvrSdk.FindRecFile(false, 0, "", "", "", "");
                    }
                    else
                    {
                        // A camera whose search cannot be opened is logged and skipped, and the
                        // close call is still sent.
                        AsyncLogWriter.logError(this, "FindRecFile, error");
                        m_currentSearchTvtRecLogIdx += 1;
                        m_tvtDvrSdk.FindRecFile(false, 0, "", "", "", "");
                    }
                }
            }

            AsyncLogWriter.logMessage(this, "m_searchTvtRecLogThread_DoWork-End");
        }
    }
}
