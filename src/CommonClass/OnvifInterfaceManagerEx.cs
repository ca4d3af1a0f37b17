/*
 * Runs one ONVIF camera session for a single display slot. Connect prepares the display, audio
 * objects and device interface, then starts a BackgroundWorker. The worker connects, picks a
 * stream profile, turns on event notification and stays in sdk_StartLiveVideo while device
 * callbacks deliver frames and audio. Frames are optionally decoded, passed to the caller's
 * callback and copied into a native frame buffer for DisplayMod. Disconnect claims teardown
 * through m_isCalledDisconnect under m_lock, stops video and waits on m_waitForThread, which the
 * worker sets as it exits. A worker that ends by itself starts a one-second timer that calls
 * Disconnect, and 32 relay entries track relay state with per-relay timers.
 */
using CommonClass.ONVIF;
using static CommonClass.DllInterface;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GarraRex;
using GarraRex.Objects;
using MelveTix;
using CalroZa;
using FenriNia;
using WelvaTia;

namespace CommonClass
{
    /// <summary>
    /// Each instance serves one slot, identified by m_idx. The SynchronizationContext passed in
    /// must not be null, because every State change calls Send on it.
    /// </summary>
    public class OnvifInterfaceManagerEx
    {
        public const string TAG = "OnvifInterfaceManagerEx";

        /// <summary>
        /// Directory path handed to the overlay display manager and to the event manager when they
        /// are created.
        /// </summary>
        private string m_startupPath = "";
        /// <summary>
        /// Replaced by the caller's value in Connect. The worker reads it for the device
        /// connection, and EnableEvent reads it for the subnet lookup.
        /// </summary>
        ConnectInfo m_connectionInfo = new ConnectInfo();

        /// <summary>
        /// Raised with the relay index in two cases: when SetRelayStatus changes a relay, and when
        /// a relay's own timer expires.
        /// </summary>
        public delegate void OnvifRelayStatusChangedEvent(object sender, int idx);
        public event OnvifRelayStatusChangedEvent OnOnvifRelayStatusChangedEvent;

        private string m_identifier = "";
        /// <summary>
        /// State changes use Send, which waits until the UI handler has run. Device event statuses
        /// use Post, which queues the call and returns at once.
        /// </summary>
        private SynchronizationContext m_uiContext;
        private DisplayMod m_displayMod;
        /// <summary>
        /// Created in Connect when null. Disconnect sets it back to null, so the next Connect
        /// builds a fresh worker.
        /// </summary>
        private BackgroundWorker m_backgroundWorker;
        /// <summary>
        /// Gates playback in OnOnvifAudioReceivedEvent. StartStopAudio sets it and ResetVariables
        /// clears it.
        /// </summary>
        private bool m_isAudioEnabled = false;

        public bool IsAudioEnabled
        {
            get { return m_isAudioEnabled; }
            set { m_isAudioEnabled = value; }
        }

        /// <summary>
        /// Slot index. It is used as the video decoder id, as the mouse-callback user value, in the
        /// log prefix and in the event port calculation.
        /// </summary>
        private int m_idx;
        /// <summary>
        /// On the first pass the worker reports Connected and then Live straight away. Restarts
        /// through RestartLive leave the state at Live.
        /// </summary>
        public enum States
        {
            Waiting                 = 0,
            Connecting              = 1,
            Connected               = 2,
            Disconnecting           = 3,
            Disconnected            = 4,
            Live                    = 5
        }

        private States m_state = States.Waiting;
        public States State
        {
            get { return m_state; }
            // The setter acts only when the value differs, so assigning the same state sends
            // nothing. Because it uses Send, the worker or callback thread that changes State
            // waits for ReportStateChanged to finish on the UI thread.
            set
            {
                if (State != value)
                {
                    m_state = value;
                    LogDebugInfo("State=" + m_state);
                    m_uiContext.Send(ReportStateChanged, new object[] { m_state });
                }
            }
        }

        /// <summary>
        /// Unpacks the one-element array given to Send and forwards the state as the third
        /// argument, with zeros in the first two.
        /// </summary>
        private void ReportStateChanged(object sender)
        {
            try
            {
                States state = (States)((object[])sender)[0];
                if (mOnStateChangedOut != null)
                {
                    // The caller's callback is stored only by the first Connect. Until then it is
                    // null, and changes are logged but not reported.
                    mOnStateChangedOut(0, 0, (int)state);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Per-instance lock around m_isCalledDisconnect. Disconnect, the worker and ResetVariables
        /// all read or write that flag under it.
        /// </summary>
        private readonly object m_lock = new object();

        /// <summary>
        /// Created by the first Connect and kept afterwards, so reconnects and later Connect calls
        /// reuse the same interface.
        /// </summary>
        private CommonClass.ONVIF.OnvifInterface m_dll = null;
        /// <summary>
        /// These three delegates are kept in fields, so the objects registered with the interface
        /// stay referenced for the life of this manager.
        /// </summary>
        private ONVIF.OnLiveVideoReadyFunction mOnFrameReady = null;
        private ONVIF.OnLiveAudioReadyFunction mOnAudioReady = null;
        private ONVIF.OnActionCallback mOnActionCallbackRoutine = null;
        /// <summary>
        /// The caller callbacks are stored only while null. A later Connect with different
        /// callbacks keeps the first set.
        /// </summary>
        private DllInterface.OnLiveVideoReadyFunction mOnFrameReadyOut = null;
        private DllInterface.OnLiveAudioReadyFunction mOnAudioReadyOut = null;
        private DllInterface.OnSysStateChangedEx mOnStateChangedOut = null;
        private DllInterface.OnEventStateChangedEvent mOnEventStateChangedEventOut = null;
        private DllInterface.OnMouseEvent mOnMouseEventOut = null;

        /// <summary>
        /// Created in the first Connect with m_idx as its id. Frame callbacks use it only under
        /// m_globalLock.
        /// </summary>
        private GarraRexDecoderVideoDll mVideoDecoder = null;
        public OnvifOverlayDisplayManager m_overlayDisplayManager = null;

        private GarraRex.Objects.SiteObj m_siteObj = null;
        /// <summary>
        /// Set by RestartLive. The worker copies and clears it at the start of each pass, and loops
        /// again if it was set while the stream ran.
        /// </summary>
        private bool m_isReconnect = false;
        private bool m_isSupportPTZ = false;
        private bool m_isUsingHighResolution = false;
        public bool IsReconnect
        {
            get { return m_isReconnect; }
            set { m_isReconnect = value; }
        }
        public bool IsSupportPTZ
        {
            get { return m_isSupportPTZ; }
            set { m_isSupportPTZ = value; }
        }
        public bool IsUsingHighResolution
        {
            get { return m_isUsingHighResolution; }
            // A change is stored at once. It reaches the stream only if no teardown is under way,
            // the two profile names differ and the session is Live; then RestartLive reconnects
            // with the other profile.
            set
            {
                if (m_isUsingHighResolution != value)
                {
                    m_isUsingHighResolution = value;

                    if (m_isCalledDisconnect)
                    {
                        return;
                    }

                    try
                    {
                        // The worker uses Name when high resolution is on and Name2 otherwise.
                        // Equal names mean the same profile either way, so no restart is needed. A
                        // null m_siteObj throws here, and the exception is logged.
                        if (m_siteObj.OnvifConfig.Name != m_siteObj.OnvifConfig.Name2)
                        {
                            LogDebugInfo("OnvifInterfaceManagerEx-SetHighResolution-IsUsingHighResolution=" + IsUsingHighResolution);
                            if (State == States.Live)
                            {
                                RestartLive();
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                        LogDebugInfo(exx);
                    }
                }
            }
        }

        /// <summary>
        /// Native buffer handle from DisplayMod.frameBufferNew. The frame callback deletes it and
        /// allocates a new one whenever the frame size changes.
        /// </summary>
        private long m_frameBuffer = 0;
        private int m_frameBufferSize = 0;
        public long FrameBuffer
        {
            get { return m_frameBuffer; }
            set { m_frameBuffer = value; }
        }
        public int FrameBufferSize
        {
            get { return m_frameBufferSize; }
            set { m_frameBufferSize = value; }
        }

        /// <summary>
        /// Read by the next Connect, which passes it to setDirect3dMode, and by every following
        /// frame to decide whether to decode.
        /// </summary>
        public void setVideoMode(int videoMode)
        {
            m_videoMode = videoMode;
        }

        /// <summary>
        /// Allocated in the worker on the first live start and kept across restarts. The buffers
        /// are passed to sdk_StartLiveVideo, and the callbacks read the incoming data back from
        /// them.
        /// </summary>
        private int m_onvifLiveOutBufferSize = VIDEO_BUF_SIZE;
        private int m_liveAudioOutBufferSize = AUDIO_BUF_SIZE;
        private byte[] m_liveOutBuffer = null;
        /// <summary>
        /// Grows to outW*outH*4 bytes of decoded pixels. For example, 1280x720 needs 3,686,400
        /// bytes. GetDecodedFrame copies from it.
        /// </summary>
        private byte[] m_decodedLiveOutBuffer = null;
        private byte[] m_liveAudioOutBuffer = null;
        private byte[] m_decodedLiveAudioOutBuffer = null;
        /// <summary>
        /// Starts signaled, so Disconnect does not wait when no worker has run. The worker resets
        /// it on entry and sets it in its finally block.
        /// </summary>
        private System.Threading.ManualResetEvent m_waitForThread = new System.Threading.ManualResetEvent(true);

        /// <summary>
        /// Set once sdk_selectEventModeAndParameters succeeds, so that EnableEvent(false) knows a
        /// notification must be stopped.
        /// </summary>
        private bool m_isNotificationStarted = false;
        private long m_displayHandle = 0;
        private OnvifEventManager m_eventManager = null;
        /// <summary>
        /// Static, so it is shared by every instance. It serialises video decoder calls, the
        /// decoded buffer and its sizes, and audio object creation across all slots.
        /// </summary>
        public static readonly object m_globalLock = new object();
        private GarraRexDecoderAudioDll m_audioDecoder = null;
        private GarraRexAudioDll m_audioPlayer = null;
        private bool m_isAudioStarted = false;
        /// <summary>
        /// Created in the constructor with a 1000 ms interval. The worker's finally block starts
        /// it, and its handler stops it before calling Disconnect, so each Start leads to one
        /// Disconnect.
        /// </summary>
        private System.Timers.Timer m_delayDisconnectTimer = null;

        /// <summary>
        /// Stay zero until a frame has been decoded. GetDecodedFrame treats non-zero values as the
        /// ready flag. They are cleared when the decoded buffer grows and in ResetVariables.
        /// </summary>
        private int m_decodedWidth = 0;
        private int m_decodedHeight = 0;
        private DisplayVideoRatio m_displayVideoRatio = DisplayVideoRatio.Auto;

        /// <summary>
        /// Only stores references and builds the timer and relay entries. No device work happens
        /// until Connect.
        /// </summary>
        public OnvifInterfaceManagerEx(string identifier, int idx, string startUpPath, SynchronizationContext uiContext)
        {
            m_identifier = identifier;
            m_idx = idx;
            m_startupPath = startUpPath;
            m_uiContext = uiContext;

            if (m_delayDisconnectTimer == null)
            {
                m_delayDisconnectTimer = new System.Timers.Timer();
                m_delayDisconnectTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_delayDisconnectTimer_Elapsed);
                m_delayDisconnectTimer.AutoReset = true;
                m_delayDisconnectTimer.Interval = 1000;
            }

            // Fills all 32 relay slots and routes their timer events to onRelayTimerEvent, then
            // marks every slot as not enabled.
            for (int i = 0; i < m_onvifRelayStatus.Length; i++)
            {
                m_onvifRelayStatus[i] = new OnvifRelayStatus(i);
                m_onvifRelayStatus[i].OnRelayTimerEvent += new OnvifRelayStatus.RelayTimerEvent(onRelayTimerEvent);
            }
            ResetOnvifRelayStatus();
        }

        /// <summary>
        /// Wraps the log writer and swallows its exceptions, so a logging failure cannot break
        /// teardown or a callback.
        /// </summary>
        void LogDebugInfo(Exception ex)
        {
            try
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Prefixes each message with identifier, slot index and, once Connect has stored the site,
        /// its SiteID and Name.
        /// </summary>
        void LogDebugInfo(string text)
        {
            try
            {
                if (m_siteObj != null)
                {
                    AsyncLogWriter.logMessage(this, "OnvifInterfaceManagerEx:" + m_identifier + ":" + m_idx + ":" + m_siteObj.SiteID + "," + m_siteObj.Name + ":" + text);
                }
                else
                {
                    AsyncLogWriter.logMessage(this, "OnvifInterfaceManagerEx:" + m_identifier + ":" + m_idx + ":" + text);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets IsReconnect before stopping the video. When sdk_StartLiveVideo returns, the worker
        /// loops, reconnects with the current profile and skips event setup and state reports.
        /// m_dll must already exist.
        /// </summary>
        public void RestartLive()
        {
            LogDebugInfo("OnvifInterfaceManagerEx-RestartLive");
            IsReconnect = true;
            m_dll.sdk_StopVideo();
        }

        private bool m_isCalledDisconnect = false;
        /// <summary>
        /// Teardown order: stop the timer, stop events, stop video, wait for the worker, disconnect
        /// the device, then dispose overlay and display. Only the first caller does the work.
        /// </summary>
        public void Disconnect()
        {
            bool isOwner = false;
            try
            {
                LogDebugInfo("Disconnect-Begin");
                // Set before the ownership check, so the timer handler sees Disconnecting and
                // skips its own Disconnect while teardown runs.
                State = States.Disconnecting;

                lock (m_lock)
                {
                    // A caller that finds the flag set returns here. The flag stays set until
                    // ResetVariables clears it at the end of the owner's run.
                    if (m_isCalledDisconnect)
                    {
                        LogDebugInfo("Disconnect-Returned");
                        return;
                    }
                    else
                    {
                        m_isCalledDisconnect = true;
                        isOwner = true;
                    }
                }

                if (m_delayDisconnectTimer != null)
                {
                    m_delayDisconnectTimer.Stop();
                }

                // Notification is stopped before the stream, so no device events arrive while the
                // session shuts down.
                EnableEvent(false);

                try
                {
                    LogDebugInfo("Disconnect-sdk_StopVideo");
                    // Makes sdk_StartLiveVideo return in the worker. After that, the worker either
                    // exits its loop or returns at its m_isCalledDisconnect check.
                    m_dll.sdk_StopVideo();
                }
                catch (Exception ex)
                {
                    LogDebugInfo(ex);
                }

                try
                {
                    LogDebugInfo("Disconnect-WaitOne");
                    bool isSuccess = false;
                    // Up to five waits of 5 s each, with sdk_StopVideo sent again after each
                    // timeout. If the worker exits after 7 s, the first wait times out, stop is
                    // resent and the second wait succeeds.
                    for (int i = 0; i < 5; i++)
                    {
                        if (!m_waitForThread.WaitOne(5000))
                        {
                            try
                            {
                                LogDebugInfo("Disconnect-Thread cannot be waited");
                                LogDebugInfo("Disconnect-sdk_StopVideo, due to retry=" + i);
                                m_dll.sdk_StopVideo();
                                continue;
                            }
                            catch (Exception ex)
                            {
                                LogDebugInfo(ex);
                                continue;
                            }
                        }
                        else
                        {
                            isSuccess = true;
                            break;
                        }
                    }
                    if (!isSuccess)
                    {
                        LogDebugInfo("Disconnect-Thread cannot be waited after retry");
                    }

                    // Dropped even if the wait failed, so the next Connect does not reuse this
                    // worker.
                    m_backgroundWorker = null;
                }
                catch (Exception ex)
                {
                    LogDebugInfo(ex);
                }

                try
                {
                    LogDebugInfo("Disconnect-sdk_disconnect");
                    // Runs after the worker has left the live call, or after the retries ran out.
                    m_dll.sdk_disconnect();
                }
                catch (Exception ex)
                {
                    LogDebugInfo(ex);
                }

                // Both are recreated by the next Connect from the stored display handle.
                if (m_overlayDisplayManager != null)
                {
                    m_overlayDisplayManager.Dispose();
                    m_overlayDisplayManager = null;
                }
                if (m_displayMod != null)
                {
                    m_displayMod.clearScreen();
                    m_displayMod.setBgColor(240, 240, 240);
                    m_displayMod.dispose();
                    m_displayMod = null;
                }
            }
            catch (Exception e)
            {
                LogDebugInfo(e);
            }
            finally
            {
                // Runs for the caller that owns the teardown, so the state reaches Disconnected
                // and the flags are cleared even if a step fails. A repeated call that returned
                // early leaves them alone.
                if (isOwner)
                {
                    // ResetVariables clears m_isCalledDisconnect, so a later session can be torn
                    // down again.
                    State = States.Disconnected;
                    ResetVariables();
                }
                LogDebugInfo("Disconnect-end");
            }
        }

        /// <summary>
        /// Returns once the worker is started; connection results arrive as State changes.
        /// Exceptions are logged, not thrown. A BackgroundWorker that is still running throws
        /// InvalidOperationException on RunWorkerAsync, and that too is only logged.
        /// </summary>
        public void Connect(SiteObj siteObj, ConnectInfo connectionInfo, long displayHandle,
            DllInterface.OnLiveVideoReadyFunction onFrameReady, DllInterface.OnLiveAudioReadyFunction onAudioReady,
            DllInterface.OnSysStateChangedEx onStateChanged, DllInterface.OnEventStateChangedEvent onEventStateChangedEvent,
            DllInterface.OnMouseEvent onMouseEvent)
        {
            LogDebugInfo("Connect");
            try
            {
                m_siteObj = siteObj;

                // The audio decoder and player are per-instance fields, but they are created under
                // the shared lock. The player is bound to the display handle from this call.
                lock (m_globalLock)
                {
                    if (m_audioDecoder == null)
                    {
                        m_audioDecoder = new GarraRexDecoderAudioDll(0);
                    }
                    if (m_audioPlayer == null)
                    {
                        m_audioPlayer = new GarraRexAudioDll(displayHandle);
                    }
                }

                m_displayHandle = displayHandle;
                // An existing DisplayMod is reused. The mouse callback is registered, with m_idx
                // as the user value, only when a new one is created.
                if (m_displayMod == null)
                {
                    m_displayMod = new DisplayMod(m_displayHandle);
                    m_displayMod.setMouseEventCallback(onOnvifMouseEvent, m_idx);
                }

                m_displayMod.clearScreen();
                m_displayMod.setBgColor(240, 240, 240);
                // Applies the current m_videoMode. A setVideoMode call after this affects frame
                // handling but not this display setting.
                m_displayMod.setDirect3dMode(m_videoMode);

                if (m_overlayDisplayManager == null)
                {
                    m_overlayDisplayManager = new OnvifOverlayDisplayManager(m_startupPath, new DisplayMod[] { m_displayMod });
                }

                if (mOnFrameReadyOut == null)
                {
                    mOnFrameReadyOut = onFrameReady;
                }
                if (mOnAudioReadyOut == null)
                {
                    mOnAudioReadyOut = onAudioReady;
                }
                if (mOnStateChangedOut == null)
                {
                    mOnStateChangedOut = onStateChanged;
                }
                if (mOnEventStateChangedEventOut == null)
                {
                    mOnEventStateChangedEventOut = onEventStateChangedEvent;
                }
                if (mOnMouseEventOut == null)
                {
                    mOnMouseEventOut = onMouseEvent;
                }

                // Reported to the UI before the worker starts. The worker later moves the state to
                // Connected and Live.
                State = States.Connecting;
                m_connectionInfo = connectionInfo;

                // Only the first Connect builds the interface, the decoder and the device
                // callbacks. Later calls keep them.
                if (m_dll == null)
                {
                    m_dll = new CommonClass.ONVIF.OnvifInterface();

                    if (mVideoDecoder == null)
                    {
                        mVideoDecoder = new GarraRexDecoderVideoDll(m_idx);
                    }

                    if (mOnFrameReady == null)
                    {
                        mOnFrameReady = new ONVIF.OnLiveVideoReadyFunction(OnOnvifFrameReceivedEvent);
                    }
                    if (mOnAudioReady == null)
                    {
                        mOnAudioReady = new ONVIF.OnLiveAudioReadyFunction(OnOnvifAudioReceivedEvent);
                    }
                }

                if (m_backgroundWorker == null)
                {
                    m_backgroundWorker = new BackgroundWorker();
                    m_backgroundWorker.DoWork += new DoWorkEventHandler(m_backgroundWorker_DoWork);
                    m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_backgroundWorker_RunWorkerCompleted);
                }

                m_backgroundWorker.RunWorkerAsync();
            }
            catch (Exception e)
            {
                LogDebugInfo(e);
            }
        }

        /// <summary>
        /// Passes DisplayMod mouse events to the caller's handler unchanged. Exceptions from that
        /// handler are logged.
        /// </summary>
        void onOnvifMouseEvent(int mouseAction, long hitTexHandle, int texX, int texY, int x, int y,
            bool isShift, bool isControl, bool isMouseLD, bool isMouseMD, bool isMouseRD, long user)
        {
            try
            {
                if (mOnMouseEventOut != null)
                {
                    mOnMouseEventOut(mouseAction, hitTexHandle, texX, texY, x, y,
                        isShift, isControl, isMouseLD, isMouseMD, isMouseRD, user);
                }
            }
            catch (Exception ex)
            {
                LogDebugInfo(ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Each loop pass is one device connection plus one live
        /// session, and passes repeat only while IsReconnect is set again.
        /// </summary>
        void m_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                LogDebugInfo("m_backgroundWorker_DoWork-m_waitForThread-Reset");
                // From here until the finally block, Disconnect's wait blocks.
                m_waitForThread.Reset();

                LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-Begin");
                do
                {
                    // Copied before clearing, so the rest of the pass can tell a restart from a
                    // first connect.
                    bool isReconnect = IsReconnect;
                    if (IsReconnect == true)
                    {
                        LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-Begin due to reconnect");
                        IsReconnect = false;
                    }

                    // Stops before connecting if Disconnect has already claimed teardown.
                    lock (m_lock)
                    {
                        if (m_isCalledDisconnect)
                        {
                            LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-returned due to disconnecting");
                            return;
                        }
                    }

                    // Connect to the device
                    if (m_dll.connect(m_connectionInfo.IP, m_connectionInfo.Port, m_connectionInfo.Username, m_connectionInfo.Password, m_connectionInfo.DelayTime) == false)
                    {
                        LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-Cannot connect");
                        return;
                    }
                    
                    // Name2 is the default profile, and Name replaces it when
                    // IsUsingHighResolution is set.
                    string profileName = m_siteObj.OnvifConfig.Name2;
                    if (IsUsingHighResolution)
                    {
                        profileName = m_siteObj.OnvifConfig.Name;
                    }
                    LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-Connected use " + profileName);

                    CommonClass.ONVIF.OnvifInterface.VideoProfileInfo profileInfo = new ONVIF.OnvifInterface.VideoProfileInfo();
                    // IsSupportPTZ changes only when the query returns 0. On a non-zero result the
                    // previous value is kept.
                    int resultSongPTZInfo = m_dll.sdk_MediaGetProfileInfo(profileName, ref profileInfo);
                    if (resultSongPTZInfo == 0)
                    {
                        IsSupportPTZ = (!profileInfo.mPTZName.Equals("") ? true : false);
                    }
                    LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-IsSupportPTZ=" + IsSupportPTZ);

                    // Enable event
                    if (isReconnect == false)
                    {
                        EnableEvent(true);
                        // Reads relay settings from the device into the local relay slots once per
                        // session.
                        UpdateOnvifRelayStatus();
                    }

                    // Live stream
                    string liveStreamPath = m_dll.sdk_getRTSPLink(profileName);
                    if (string.IsNullOrEmpty(liveStreamPath) == false)
                    {
                        // Registered with user handle 0 on every pass.
                        m_dll.sdk_setOnFrameReadyCallback(mOnFrameReady, 0);
                        m_dll.sdk_setOnAudioReadyCallback(mOnAudioReady, 0);

                        // Each buffer is allocated only if still null, so restarts reuse the same
                        // arrays.
                        if (m_liveOutBuffer == null)
                        {
                            m_liveOutBuffer = new byte[m_onvifLiveOutBufferSize];
                        }
                        if (m_liveAudioOutBuffer == null)
                        {
                            m_liveAudioOutBuffer = new byte[m_liveAudioOutBufferSize];
                        }
                        if (m_decodedLiveAudioOutBuffer == null)
                        {
                            m_decodedLiveAudioOutBuffer = new byte[m_liveAudioOutBufferSize];
                        }
                        if (m_dll != null)
                        {
                            LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-sdk_StartLiveVideo");
                            // The first pass reports Connected and then Live at once. Both wait on
                            // the UI handler because the setter uses Send.
                            if (isReconnect == false)
                            {
                                if (m_isCalledDisconnect == false)
                                {
                                    State = States.Connected;
                                    State = States.Live;
                                }
                            }

                            if (m_dll != null)
                            {
                                // Checked again right before the live call, since Disconnect may
                                // have started during setup. Returning here lets the finally block
                                // release Disconnect's wait.
                                lock (m_lock)
                                {
                                    if (m_isCalledDisconnect)
                                    {
                                        LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-returned due to disconnecting");
                                        return;
                                    }
                                }

                                // The worker stays here while the stream runs. sdk_StopVideo from
                                // RestartLive or Disconnect makes it return.
                                m_dll.sdk_StartLiveVideo(liveStreamPath, m_liveOutBuffer, m_liveOutBuffer.Length, m_liveAudioOutBuffer, m_liveAudioOutBuffer.Length);
                            }
                            LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-sdk_StartLiveVideo-Exited");
                        }
                    }
                    else
                    {
                        LogDebugInfo("OnvifInterfaceManagerEx-m_backgroundWorker_DoWork-RTSP failed");
                        return;
                    }
                } while (IsReconnect);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            finally
            {
                // Disconnect is not called from this thread. It waits on m_waitForThread, which is
                // set only below, so the timer calls it after this thread has finished.
                try
                {
                    lock (m_lock)
                    {
                        if (!m_isCalledDisconnect)
                        {
                            if (State != States.Disconnecting && State != States.Disconnected)
                            {
                                // Stop then Start restarts the interval, so Disconnect runs about
                                // 1000 ms after the worker ends.
                                m_delayDisconnectTimer.Stop();
                                m_delayDisconnectTimer.Start();
                            }
                            else
                            {
                                LogDebugInfo("State=" + this.State);
                            }
                        }
                    }
                }
                catch { }

                LogDebugInfo("m_backgroundWorker_DoWork-m_waitForThread-Set");
                // Releases any Disconnect waiting on this worker, on every exit path.
                m_waitForThread.Set();
            }
        }

        void m_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogDebugInfo("m_backgroundWorker_RunWorkerCompleted");
        }

        /// <summary>
        /// Runs on a timer thread. It stops the timer first because AutoReset is true, and skips
        /// Disconnect if teardown is already under way.
        /// </summary>
        void m_delayDisconnectTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            m_delayDisconnectTimer.Stop();
            LogDebugInfo("m_delayDisconnectTimer");
            if (State != States.Disconnecting && State != States.Disconnected)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Default mode 2 skips decoding and sends the received buffer straight to the display. Any
        /// other value decodes first.
        /// </summary>
        int m_videoMode = 2;
        /// <summary>
        /// Runs for each frame the interface delivers. It drops unusable frames, decodes when
        /// needed, calls the caller's callback and then updates the display buffer and overlay.
        /// </summary>
        void OnOnvifFrameReceivedEvent(long userHandle, int deviceId, byte[] outBufPt, int imgSize, int width,
									int height, int frameType, int codec, int isMissedFrame)	
        {
            try
            {
                // Frames 10 pixels or smaller in either dimension are dropped.
                if (width <= 10 || height <= 10)
                {
                    return;
                }

                // Stops frame work as soon as Disconnect claims teardown.
                if (m_isCalledDisconnect)
                {
                    return;
                }

                int outW = 0, outH = 0;
                int isSuccess = 0;
                IntPtr inBufAddr = IntPtr.Zero;

                if (m_videoMode != 2)
                {
                    // Pinned so the decoder can read the array at a fixed address. The finally
                    // block releases the pin even if the decode throws.
                    GCHandle hPinnedData = GCHandle.Alloc(m_liveOutBuffer, GCHandleType.Pinned);
                    inBufAddr = hPinnedData.AddrOfPinnedObject();
                    try
                    {
                        lock (m_globalLock)
                        {
                            if (mVideoDecoder != null)
                            {
                                isSuccess = mVideoDecoder.DecodeVideo(frameType, ref outW, ref outH,
                                                                      1920, 1080,
                                                                      1, (byte)codec,
                                                                      (byte)0, inBufAddr.ToInt64(), imgSize);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    finally
                    {
                        hPinnedData.Free();
                    }
                    // A zero or negative decode result drops the frame.
                    if (isSuccess <= 0)
                    {
                        LogDebugInfo("OnvifInterfaceManagerEx-OnOnvifFrameReceivedEvent-Decode error");
                        return;
                    }
                    lock (m_globalLock)
                    {
                        // The buffer only grows. Moving from 1280x720 to 1920x1080 reallocates
                        // 8,294,400 bytes and zeroes the sizes, so GetDecodedFrame reports not
                        // ready until GetVideo fills the new buffer.
                        if (m_decodedLiveOutBuffer == null || outW * outH * 4 > m_decodedLiveOutBuffer.Length)
                        {
                            m_decodedLiveOutBuffer = new byte[outW * outH * 4];
                            m_decodedWidth = 0;
                            m_decodedHeight = 0;
                        }
                    }
                }

                // pFrame is valid only while the handle below is held; the frame is pinned again
                // when it is filled into the display buffer.
                GCHandle hPinnedFrame = GCHandle.Alloc((m_videoMode != 2 ? m_decodedLiveOutBuffer : m_liveOutBuffer), GCHandleType.Pinned);
                IntPtr pFrame = hPinnedFrame.AddrOfPinnedObject();
                int isDecodeSuccess = 0;
                try
                {
                    // GetVideo writes the decoded pixels into the pinned buffer and updates width,
                    // height and imgSize by ref. The callback and display below use those updated
                    // values.
                    if (m_videoMode != 2)
                    {
                        lock (m_globalLock)
                        {
                            if (mVideoDecoder != null)
                            {
                                isDecodeSuccess = mVideoDecoder.GetVideo(pFrame.ToInt64(),
                                                         ref width, ref height,
                                                         m_decodedLiveOutBuffer.Length, ref imgSize);
                                m_decodedWidth = width;
                                m_decodedHeight = height;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogDebugInfo("OnvifInterfaceManagerEx-OnOnvifFrameReceivedEvent-Get decoded frame error, ex=" + ex.Message);
                }
                finally
                {
                    hPinnedFrame.Free();
                }
                // Returns only in decoding mode. In mode 2 the raw frame goes on with its original
                // sizes.
                if (m_videoMode != 2 && isDecodeSuccess <= 0)
                {
                    LogDebugInfo("OnvifInterfaceManagerEx-OnOnvifFrameReceivedEvent-Get decoded frame error");
                    return;
                }

                // The caller gets the original outBufPt array. In decoding mode it comes with
                // width, height and imgSize as GetVideo changed them.
                mOnFrameReadyOut(userHandle, deviceId, outBufPt, imgSize, width,
                                 height, frameType, codec, isMissedFrame);

                double vRatio = 0;
                // Auto and 16:9 give 1.777…, and 4:3 gives 1.333…. Any other ratio value leaves 0.
                if (m_displayVideoRatio == DisplayVideoRatio.Auto || m_displayVideoRatio == DisplayVideoRatio.R16To9)
                {
                    vRatio = (double)16 / (double)9;
                }
                else if (m_displayVideoRatio == DisplayVideoRatio.R4To3)
                {
                    vRatio = (double)4 / (double)3;
                }
                float actVRatio = (float)vRatio;

                DateTime currDateTime = DateTime.Now;

                if (m_displayMod != null)
                {
                    // In decoding mode the size is 4 bytes per pixel, so 1920x1080 gives
                    // 8,294,400. In mode 2 it is imgSize, so the native buffer is rebuilt whenever
                    // a frame's size differs from the last one.
                    int fmSize = width * height * 4;
                    if (m_videoMode == 2)
                    {
                        fmSize = imgSize;
                    }
                    if (FrameBuffer == 0 || FrameBufferSize != fmSize)
                    {
                        if (FrameBuffer != 0)
                        {
                            DisplayMod.frameBufferDelete(FrameBuffer);
                            FrameBuffer = 0;
                            FrameBufferSize = 0;
                        }

                        FrameBufferSize = fmSize;
                        FrameBuffer = DisplayMod.frameBufferNew(FrameBufferSize);
                    }
                    // Pinned again only for the fill call, and released right after.
                    hPinnedFrame = GCHandle.Alloc((m_videoMode != 2 ? m_decodedLiveOutBuffer : m_liveOutBuffer), GCHandleType.Pinned);
                    pFrame = hPinnedFrame.AddrOfPinnedObject();
                    try
                    {
                        m_displayMod.FrameBufferFillFrame(FrameBuffer,
                                               pFrame.ToInt64(), imgSize, width, height,
                                               actVRatio, 1,
                                               currDateTime.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    }
                    finally
                    {
                        hPinnedFrame.Free();
                    }
                    DateTime dt = DateTime.Now;
                    // Passes 6 in mode 2 and 1 otherwise, together with the timestamp split into
                    // parts.
                    m_displayMod.SetFrameBufferInfo(FrameBuffer, width, height, actVRatio, m_videoMode == 2 ? 6 : 1,
                        currDateTime.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), codec,
                        dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, dt.Millisecond, 1);
                    m_displayMod.setFrameBuffer(FrameBuffer);
                }

                // The overlay's camera name and clock are refreshed on every frame with the
                // current OSD settings.
                if (m_overlayDisplayManager != null)
                {
                    m_overlayDisplayManager.SetCamName(m_siteObj.Name, 0, m_osdDisplayEnabled, m_osdDisplayColor);
                    m_overlayDisplayManager.SetCamDisplayDateTime(DateTime.Now, 0, m_osdDisplayEnabled, m_osdDisplayColor);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Read on every frame, so SetOSDDisplayProperties takes effect on the next frame.
        /// </summary>
        private bool m_osdDisplayEnabled = true;
        private OnvifOverlayDisplayManager.VideoDisplayTextColor m_osdDisplayColor = 0;
        public void SetOSDDisplayProperties(bool enabled, OnvifOverlayDisplayManager.VideoDisplayTextColor color)
        {
            m_osdDisplayEnabled = enabled;
            m_osdDisplayColor = color;
        }

        /// <summary>
        /// Plays audio only while audio is enabled and the session is Live. It decodes from
        /// m_liveAudioOutBuffer, not from audioBufPt, then returns that buffer to the interface
        /// with sdk_SetNextAudioBuffer.
        /// </summary>
        void OnOnvifAudioReceivedEvent(long userHandle, int deviceId, byte[] audioBufPt, int audioSize, int codec)
        {
            if (IsAudioEnabled)
            {
                if (State == States.Live)
                {
                    // Play audio
                    if (m_audioDecoder != null && m_audioPlayer != null)
                    {
                        // The rate is set again on every packet before decoding.
                        m_audioDecoder.PcmSetDecodeRate(64000);

                        GCHandle hPinnedDataAudio = GCHandle.Alloc(m_liveAudioOutBuffer, GCHandleType.Pinned);
                        IntPtr inBufAudioAddr = hPinnedDataAudio.AddrOfPinnedObject();

                        GCHandle hPinnedDataAudio2 = GCHandle.Alloc(m_decodedLiveAudioOutBuffer, GCHandleType.Pinned);
                        IntPtr inBufAudioAddr2 = hPinnedDataAudio2.AddrOfPinnedObject();
                        // Decodes into the second pinned buffer. Only a positive decoded length is
                        // sent to the player.
                        int decodedAudioSize = m_audioDecoder.PcmDecodeAudio(inBufAudioAddr.ToInt64(), audioSize, inBufAudioAddr2.ToInt64());
                        if (decodedAudioSize > 0)
                        {
                            m_audioPlayer.FillData(inBufAudioAddr2.ToInt64(), decodedAudioSize);
                        }
                        hPinnedDataAudio.Free();
                        hPinnedDataAudio2.Free();
                    }

                    if (m_dll != null)
                    {
                        m_dll.sdk_SetNextAudioBuffer(m_liveAudioOutBuffer, m_liveAudioOutBuffer.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Called by the interface for device actions. Only alarm actions are handled, and every
        /// exception is swallowed.
        /// </summary>
        void OnActionCallbackReceivedEvent(long pUserHandle, string action, int actionType)
        {
            try
            {
                if (m_siteObj == null)
                {
                    return;
                }

                ActionType a = (ActionType)actionType;
                switch (a)
                {
                    case ActionType.ACTION_TYPE_ALARM:
                        {
                            // The event manager is created on the first alarm and reused for the
                            // rest of this object's life.
                            if (m_eventManager == null)
                            {
                                m_eventManager = new OnvifEventManager(m_startupPath);
                                m_eventManager.OnEventReceivedEvent += new OnvifEventManager.EventReceivedEvent(m_onvifEventManager_OnEventReceivedEvent);
                            }
                            // Driver info is refreshed before each message, so parsing follows the
                            // current site's manufacturer and model.
                            m_eventManager.UpdateCurrentDriverInfo(m_siteObj.OnvifConfig.Manufacturer, m_siteObj.Model);
                            m_eventManager.InsertOnvifEventMsg(action);
                        }
                        break;
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs on the event manager's thread. Post queues the status for the UI thread and does
        /// not wait.
        /// </summary>
        void m_onvifEventManager_OnEventReceivedEvent(object sender, FenriNia.FenriNia.EventTypes eventType, int src, FenriNia.FenriNia.EventStatus eventStatus)
        {
            m_uiContext.Post(TriggerEventStatus, new object[] { eventType, (short)src, eventStatus });
        }

        /// <summary>
        /// Forwards device events only while Live. Events arriving in other states are dropped.
        /// </summary>
        void TriggerEventStatus(object state)
        {
            try
            {
                if (State == States.Live)
                {
                    // Unpacks the posted array. The source is passed as a short and the time is
                    // taken when the UI thread runs this.
                    mOnEventStateChangedEventOut((FenriNia.FenriNia.EventTypes)((object[])state)[0],
                                                 (short)((object[])state)[1],
                                                 (FenriNia.FenriNia.EventStatus)((object[])state)[2],
                                                 DateTime.Now, (short)0);
                }
            }
            catch { }
        }

        /// <summary>
        /// When enabling, it registers the action callback, finds a local IP in the camera's subnet
        /// and tries up to two listening ports. When disabling, it stops notification only if one
        /// was started.
        /// </summary>
        private void EnableEvent(bool enabled)
        {
            try
            {
                if (m_dll != null)
                {
                    if (enabled)
                    {
                        if (m_dll == null)
                        {
                            return;
                        }

                        if (mOnActionCallbackRoutine == null)
                        {
                            mOnActionCallbackRoutine = new ONVIF.OnActionCallback(OnActionCallbackReceivedEvent);
                        }
                        m_dll.setOnActionCallback(mOnActionCallbackRoutine, 0);

                        string LocalIP = EnvironmentManager.GetLocalIPInSameSubnetOf(this, m_connectionInfo.IP);
                        int failCount = 0;
                        int noOfRetry = 2;
                        if (LocalIP != "0.0.0.0" || m_connectionInfo.IP != "")
                        {
                            // Seeded from the current millisecond, giving an offset from 1000 to
                            // 5999.
                            Random random = new Random(DateTime.Now.Millisecond);
                            // SiteID must convert to an integer, or the exception is logged and
                            // events stay off. For SiteID 3, slot 1 and offset 2500: 3*100+1+2500
                            // = 2801, so the first port is 17801.
                            int Port = Convert.ToInt32(m_siteObj.SiteID) * 100 + m_idx + random.Next(1000, 6000);
                            int resultEvent = -1;
                            int port = 0;
                            do
                            {
                                port = 15000 + Port;
                                resultEvent = m_dll.sdk_selectEventModeAndParameters(0, LocalIP, port);
                                if (resultEvent == 0)
                                {
                                    m_isNotificationStarted = true;
                                    // The flag is set before this call, so a failure here still
                                    // lets EnableEvent(false) stop the notification.
                                    resultEvent = m_dll.sdk_startBasicNotification();
                                }
                                if (resultEvent != 0)
                                {
                                    // Cleans up a half-started notification before trying the next
                                    // port. In the example, the second try uses 17802.
                                    EnableEvent(false);
                                    Port++;
                                    failCount++;
                                }
                            } while (resultEvent != 0 && port < 65535 && failCount < noOfRetry);
                        }
                    }
                    else if (m_dll != null && m_isNotificationStarted)
                    {
                        m_isNotificationStarted = false;
                        m_dll.sdk_stopBasicNotification();
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Ignored when no overlay exists, that is before Connect or after Disconnect.
        /// </summary>
        public void SetEvent(FenriNia.FenriNia.EventTypes eventType, ushort eventSource, FenriNia.FenriNia.EventMatrix[] eventMatrix)
        {
            if (m_overlayDisplayManager != null)
            {
                m_overlayDisplayManager.SetEvent(eventType, eventSource, eventMatrix);
            }
        }

        /// <summary>
        /// Passes 1 to mute and 0 to unmute. Errors from the player are swallowed.
        /// </summary>
        public void SetAudioMute(bool isMute)
        {
            LogDebugInfo("OnvifInterfaceManagerEx-SetAudioMute=" + isMute);
            try
            {
                if (m_audioPlayer != null)
                {
                    m_audioPlayer.Mute((short)(isMute ? 1 : 0));
                }
            }
            catch { }
        }

        /// <summary>
        /// Ignored before Connect has created the player.
        /// </summary>
        public void SetAudioVol(short vol)
        {
            LogDebugInfo("OnvifInterfaceManagerEx-SetAudioVol=" + vol);
            try
            {
                if (m_audioPlayer != null)
                {
                    m_audioPlayer.SetVolumn(vol);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns 0 when there is no player or the query throws.
        /// </summary>
        public short GetAudioVolumn()
        {
            short vol = 0;
            try
            {
                if (m_audioPlayer != null)
                {
                    m_audioPlayer.GetAudioLevel(ref vol);
                }
            }
            catch { }
            return vol;
        }

        /// <summary>
        /// IsAudioEnabled is updated first, so frames follow it even if the player call fails. The
        /// player is started or stopped only when m_isAudioStarted shows a change.
        /// </summary>
        public void StartStopAudio(bool start)
        {
            LogDebugInfo("OnvifInterfaceManagerEx-StartStopAudio=" + start);
            try
            {
                IsAudioEnabled = start;
                if (start)
                {
                    if (!m_isAudioStarted)
                    {
                        LogDebugInfo("OnvifInterfaceManagerEx-Audio started");
                        // Before Connect the player is null. The exception is swallowed, but audio
                        // stays marked enabled.
                        m_audioPlayer.StartAudio();
                        m_isAudioStarted = true;
                    }
                }
                else
                {
                    if (m_isAudioStarted)
                    {
                        LogDebugInfo("OnvifInterfaceManagerEx-Audio stopped");
                        m_audioPlayer.StopAudio();
                        m_isAudioStarted = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Needs m_dll, so it works only after the first Connect.
        /// </summary>
        int GetPTZSpeedRange(int ctrl, ref float outMaxSpeed, ref float outMinSpeed)
        {
            return m_dll.GetPTZSpeedRange(ctrl, ref outMaxSpeed, ref outMinSpeed);
        }

        /// <summary>
        /// Sends the command to the device. A non-zero result is only logged and is not returned.
        /// </summary>
        void PerformPTZ(int ctrl, int dir, float speed)
        {
            LogDebugInfo("OnvifInterfaceManagerEx-OnvifInterfacePack-PerformPTZ,ctrl=" + ctrl + ",dir=" + dir + ",speed=" + speed);

            int resultPerformPTZ = m_dll.PerformPTZ(ctrl, dir, speed);
            if (resultPerformPTZ != 0)
            {
                LogDebugInfo("OnvifInterfaceManagerEx-OnvifInterfacePack-PerformPTZ,ctrl=" + ctrl + ",errorCode=" + resultPerformPTZ);
            }
        }

        void RecallPreset(int presetIdx)
        {
            LogDebugInfo("OnvifInterfaceManagerEx-OnvifInterfacePack-RecallPreset,presetIdx=" + presetIdx);
            int resultPerformPresetRecall = m_dll.RecallPreset(presetIdx);
            if (resultPerformPresetRecall != 0)
            {
                LogDebugInfo("OnvifInterfaceManagerEx-OnvifInterfacePack-RecallPreset,presetIdx=" + presetIdx + ",errorCode=" + resultPerformPresetRecall);
            }
        }

        void SetPreset(int ctrl, int presetIdx)
        {
            LogDebugInfo("OnvifInterfaceManagerEx-OnvifInterfacePack-SetPreset,presetIdx=" + presetIdx);
            int resultPerformPresetSet = m_dll.SetPreset(ctrl, presetIdx);
            if (resultPerformPresetSet != 0)
            {
                LogDebugInfo("OnvifInterfaceManagerEx-OnvifInterfacePack-SetPreset,presetIdx=" + presetIdx + ",errorCode=" + resultPerformPresetSet);
            }
        }

        public void SetPTZPresetRecall(int presetIdx)
        {
            SetPreset(0, presetIdx);
        }

        public void SetPTZPresetSet(int presetIdx)
        {
            RecallPreset(presetIdx);
        }

        /// <summary>
        /// Zoom uses control 3, with direction 1 to zoom in and 2 to zoom out. The speed comes from
        /// control 3's range.
        /// </summary>
        public void SetPTZToZoomInOrOut(bool start, bool isZoomIn, PTZSpeed speed)
        {
            if (start)
            {
                if (isZoomIn)
                {
                    PerformPTZ(3, 1, ConvertPTZSpeedToDllPTZSpeed(3, speed));
                }
                else
                {
                    PerformPTZ(3, 2, ConvertPTZSpeedToDllPTZSpeed(3, speed));
                }
            }
            else
            {
                SetPTZStop();
            }
        }

        /// <summary>
        /// Control 0, direction 0 and speed 0 is the stop command, used both here and when zooming
        /// ends.
        /// </summary>
        public void SetPTZStop()
        {
            PerformPTZ(0, 0, 0);
        }

        /// <summary>
        /// Maps each direction to a control and direction pair: Left 1,2; Top 2,1; Right 1,1; Down
        /// 2,2. Other values send nothing, and a speed of -1 also sends nothing.
        /// </summary>
        public void SetPTZToADirection(PTZPanTiltType type, PTZSpeed speed)
        {
            int param1 = 0;
            int param2 = 0;

            switch (type)
            {
                case PTZPanTiltType.Left:
                    {
                        param1 = 1;
                        param2 = 2;
                    }
                    break;
                case PTZPanTiltType.Top:
                    {
                        param1 = 2;
                        param2 = 1;
                    }
                    break;
                case PTZPanTiltType.Right:
                    {
                        param1 = 1;
                        param2 = 1;
                    }
                    break;
                case PTZPanTiltType.Down:
                    {
                        param1 = 2;
                        param2 = 2;
                    }
                    break;
                default:
                    return;
            }

            float dllSpeed = ConvertPTZSpeedToDllPTZSpeed(param1, speed);
            if (dllSpeed >= 0)
            {
                PerformPTZ(param1, param2, dllSpeed);
            }
        }

        /// <summary>
        /// Splits the device's reported range into five steps and returns a multiple of the step.
        /// With max 1.0 and min 0, the step is 0.2, so VerySlow gives 0.2 and VeryFast gives 1.0.
        /// Returns -1 when the query fails, either bound is negative, or the speed value is not
        /// listed.
        /// </summary>
        float ConvertPTZSpeedToDllPTZSpeed(int ctrl, PTZSpeed speed)
        {
            float maxSpeed = 0;
            float minSpeed = 0;
            float gap = 0;
            int resultGetPTZSpeedRange = GetPTZSpeedRange(ctrl, ref maxSpeed, ref minSpeed);
            if (resultGetPTZSpeedRange == 0 && maxSpeed >= 0 && minSpeed >= 0)
            {

                gap = (maxSpeed - minSpeed) / 5;

                switch (speed)
                {
                    case PTZSpeed.VerySlow:
                        return gap * 1;
                    case PTZSpeed.Slow:
                        return gap * 2;
                    case PTZSpeed.Medium:
                        return gap * 3;
                    case PTZSpeed.Fast:
                        return gap * 4;
                    case PTZSpeed.VeryFast:
                        return gap * 5;
                    default:
                        break;
                }
            }
            return -1;
        }

        /// <summary>
        /// Writes one log line with the current state, profile choice, notification flag and audio
        /// flag.
        /// </summary>
        public void PrintDebugInformation()
        {
            LogDebugInfo(
                ",state=" + State +
                ",isHigh=" + IsUsingHighResolution +
                ",m_isNotificationStarted=" + m_isNotificationStarted +
                ",IsAudioEnabled=" + IsAudioEnabled);
        }

        /// <summary>
        /// Needs the display created by Connect. After Disconnect m_displayMod is null and this
        /// throws.
        /// </summary>
        public void ZoomVideo(float zoom, float cX, float cY)
        {
            m_displayMod.zoomVideo(zoom, cX, cY);
        }

        public void PanVideo(float dX, float dY)
        {
            m_displayMod.panVideo(dX, dY);
        }

        public float GetZoom()
        {
            return m_displayMod.getZoom();
        }

        /// <summary>
        /// Initial sizes of the video and audio receive buffers passed to sdk_StartLiveVideo.
        /// </summary>
        private static int VIDEO_BUF_SIZE = 12441600;
        private static int AUDIO_BUF_SIZE = 1024;
        /// <summary>
        /// Copies the latest decoded frame under the shared lock and always returns true. outBuf
        /// must hold width*height*4 bytes, for example 1,228,800 for 640x480. Frame type is always
        /// 1 and the time is the time of the call.
        /// </summary>
        public bool GetDecodedFrame(int camId, ref bool outIsReady, ref int outFrameType, ref int outW, ref int outH, ref DateTime outDateTime, byte[] outBuf, int bufSize, ref int outDataLen)
        {
            lock (m_globalLock)
            {
                if ((m_decodedWidth != 0 && m_decodedHeight != 0))
                {
                    outIsReady = true;
                    outFrameType = 1;
                    outW = m_decodedWidth;
                    outH = m_decodedHeight;
                    outDateTime = DateTime.Now;
                    Array.Copy(m_decodedLiveOutBuffer, 0, outBuf, 0, (m_decodedWidth * m_decodedHeight * 4));
                    outDataLen = m_decodedWidth * m_decodedHeight * 4;
                }
                else
                {
                    outIsReady = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns 0 before the first Connect or when the device reports a negative count.
        /// </summary>
        public int GetNumOfRelay()
        {
            if (m_dll != null)
            {
                int relayCount = m_dll.sdk_getNumOfRelay();
                if (relayCount >= 0)
                {
                    return relayCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// Local state of one device relay. Activating an enabled, non-mono relay starts a one-shot
        /// timer. When it fires, the relay reads as inactive and the owner is notified; no command
        /// is sent to the device.
        /// </summary>
        public class OnvifRelayStatus
        {
            public int Idx;
            public bool Enabled;
            public bool IsMono;
            private int m_delayTimeInMinSec = 0;
            public bool IsNormalState;
            private bool m_isActive = false;

            public delegate void RelayTimerEvent(object sender, int idx);
            public event RelayTimerEvent OnRelayTimerEvent;

            /// <summary>
            /// Values below 1000 are raised to 1000, so 250 becomes 1000 and 3000 stays 3000. The
            /// value becomes the timer interval in milliseconds.
            /// </summary>
            public int DelayTimeInMinSec
            {
                get { return m_delayTimeInMinSec; }
                set
                {
                    m_delayTimeInMinSec = value;
                    if (m_delayTimeInMinSec < 1000)
                    {
                        m_delayTimeInMinSec = 1000;
                    }
                    m_relayTimer.Interval = m_delayTimeInMinSec;
                }
            }

            public bool IsActive
            {
                get { return m_isActive; }
                // Any assignment first stops the timer. It restarts only when the relay is set
                // active, enabled and not mono.
                set
                {
                    m_isActive = value;
                    if (m_isActive)
                    {
                        if (!IsMono && Enabled)
                        {
                            StartRelayDelay(true);
                        }
                        else
                        {
                            StartRelayDelay(false);
                        }
                    }
                    else
                    {
                        StartRelayDelay(false);
                    }
                }
            }

            /// <summary>
            /// One-shot timer, because AutoReset is false. Its interval follows DelayTimeInMinSec.
            /// </summary>
            public System.Timers.Timer m_relayTimer = new System.Timers.Timer();
            public OnvifRelayStatus(int idx)
            {
                Idx = idx;
                m_relayTimer.AutoReset = false;
                m_relayTimer.Interval = 1000;
                m_relayTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_relayTimer_Elapsed);
                // Goes through the setter, so the timer starts stopped.
                IsActive = false;
            }

            public void StartRelayDelay(bool enabled)
            {
                m_relayTimer.Stop();
                if (enabled)
                {
                    m_relayTimer.Start();
                }
            }

            /// <summary>
            /// Writes the field directly rather than the setter, so the timer is not touched again,
            /// then raises the event with this relay's index.
            /// </summary>
            void m_relayTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
            {
                m_relayTimer.Stop();
                m_isActive = false;
                if (OnRelayTimerEvent != null)
                {
                    OnRelayTimerEvent(this, Idx);
                }
            }

        }

        /// <summary>
        /// Fixed at 32 slots. Relay counts above 32 are clipped by UpdateOnvifRelayStatus.
        /// </summary>
        private OnvifRelayStatus[] m_onvifRelayStatus = new OnvifRelayStatus[32];
        /// <summary>
        /// Reads min(device relay count, 32) entries. Each entry read becomes enabled. Mode 0 marks
        /// it mono and normState 0 marks it normal, and the delay passes through the 1000 ms
        /// minimum.
        /// </summary>
        public void UpdateOnvifRelayStatus()
        {
            try
            {
                int relayCount = Math.Min(GetNumOfRelay(), m_onvifRelayStatus.Length);
                for (int i = 0; i < relayCount; i++)
                {
                    int mode = 0;
                    int delayTime = 0;
                    int normState = 0;
                    if (m_dll != null)
                    {
                        m_dll.sdk_getRelayInfoByIdx(i, ref mode, ref delayTime, ref normState);
                        m_onvifRelayStatus[i].Enabled = true;
                        m_onvifRelayStatus[i].IsMono = (mode == 0 ? true : false);
                        m_onvifRelayStatus[i].DelayTimeInMinSec = delayTime;
                        m_onvifRelayStatus[i].IsNormalState = (normState == 0 ? true : false);
                        if (m_onvifRelayStatus[i].Enabled)
                        {
                            LogDebugInfo("UpdateOnvifRelayStatus, Relay[" + i +
                                "]mode=" + mode + ",delayTime=" + delayTime + ",norState=" + normState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogDebugInfo(ex);
            }
        }
        /// <summary>
        /// Forwards a relay's timer expiry as a status change, on the timer's thread.
        /// </summary>
        void onRelayTimerEvent(object sender, int idx)
        {
            if (OnOnvifRelayStatusChangedEvent != null)
            {
                OnOnvifRelayStatusChangedEvent(this, idx);
            }
        }

        /// <summary>
        /// Clears only Enabled. Active flags and running timers keep their state.
        /// </summary>
        public void ResetOnvifRelayStatus()
        {
            for (int i = 0; i < m_onvifRelayStatus.Length; i++)
            {
                m_onvifRelayStatus[i].Enabled = false;
            }
        }

        /// <summary>
        /// idx must be in 0..31. On a change the local state is updated first, which may start the
        /// relay timer, then the device is told and the event fires. An unchanged value does
        /// nothing.
        /// </summary>
        public void SetRelayStatus(int idx, bool isActive)
        {
            bool isChanged = false;
            if (m_onvifRelayStatus[idx].IsActive != isActive)
            {
                m_onvifRelayStatus[idx].IsActive = isActive;
                m_dll.sdk_setRelayActive(idx, isActive ? 1 : 0);
                isChanged = true;
            }
            if (isChanged)
            {
                if (OnOnvifRelayStatusChangedEvent != null)
                {
                    OnOnvifRelayStatusChangedEvent(this, idx);
                }
            }
        }

        public bool GetRelayEnableStatus(int idx)
        {
            return m_onvifRelayStatus[idx].Enabled;
        }
        public bool GetRelayActiveStatus(int idx)
        {
            return m_onvifRelayStatus[idx].IsActive;
        }

        /// <summary>
        /// Applied from the next frame, when the frame callback picks the ratio.
        /// </summary>
        public void SetVideoAspectRatioMode(GarraRex.Objects.DisplayVideoRatio displayVideoRatio)
        {
            m_displayVideoRatio = displayVideoRatio;
        }

        /// <summary>
        /// Called at the end of the owning Disconnect. It clears the teardown flag first, so the
        /// high-resolution setter below runs its checks; with State Disconnected it does not
        /// restart live.
        /// </summary>
        void ResetVariables()
        {
            lock (m_lock)
            {
                m_isCalledDisconnect = false;
            }

            m_decodedWidth = 0;
            m_decodedHeight = 0;
            IsUsingHighResolution = false;
            IsSupportPTZ = false;
            m_isNotificationStarted = false;
            IsAudioEnabled = false;
            ResetOnvifRelayStatus();
        }

        /// <summary>
        /// Returns null when no display exists; otherwise the display fills width and height.
        /// </summary>
        public byte[] snapshot(ref int width, ref int height)
        {
            if (m_displayMod != null)
            {
                return m_displayMod.snapshot(ref width, ref height);
            }
            return null;
        }
    }
}
