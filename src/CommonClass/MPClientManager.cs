using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.ComponentModel;
using System.Timers;
using System.Net.Mail;
using System.Runtime.InteropServices;

using GarraRex;
using GarraRex.Objects;
using MelveTix;

using FenriNia;
using WelvaTia;
using CommonClass.MP;

namespace CommonClass
{
    /// <summary>
    /// m_globalLock is static, so audio object creation in Connect, video decoding and
    /// GetDecodedFrame are serialized across every instance, while m_lock is per instance.
    /// </summary>
    public class MPClientManager
    {
        /// <summary>
        /// Global Lock
        /// </summary>
        private static readonly object m_globalLock = new object();

        /// <summary>
        /// 1920 * 1080 * 4 * 4 = 33,177,600 bytes; it sizes both the native buffer handed to
        /// StartLiveWithAudio and the display frame buffer from DisplayMod.frameBufferNew.
        /// </summary>
        private static int VIDEO_BUF_SIZE = 1920 * 1080 * 4 * 4;
        /// <summary>
        /// 64 * 1024 * 16 = 1,048,576 bytes, used for the native audio buffer and for the managed
        /// array that decoded audio is written into.
        /// </summary>
        private static int AUDIO_BUF_SIZE = 64 * 1024 * 16;

        /// <summary>
        /// The tag used for logging
        /// </summary>
        public const string TAG = "MPClientManager";
        /// <summary>
        /// ReportStateChanged passes the state to the caller as (int), so these numeric values
        /// (Waiting = 0 up to Live = 5) are what callers actually receive.
        /// </summary>
        public enum States
        {
            Waiting = 0,
            Connecting,
            Connected,
            Disconnecting,
            Disconnected,
            Live
        }

        /// <summary>
        /// Only used as the first argument when the overlay manager is created in Connect.
        /// </summary>
        private string m_startupPath = "";

        /// <summary>
        /// connect info
        /// </summary>
        private DllInterface.ConnectInfo m_connectionInfo = new DllInterface.ConnectInfo();


        /// <summary>
        /// for UI refresh
        /// </summary>
        private System.Threading.SynchronizationContext m_uiContext = null;

        /// <summary>
        /// Created on the first Connect with the display handle and disposed and nulled by
        /// Disconnect, so the next Connect builds a new one for its handle.
        /// </summary>
        private GarraRex.DisplayMod m_displayMod = null;

        /// <summary>
        /// Disconnect drops the worker after waiting for it, so each Connect after a disconnect
        /// creates a fresh BackgroundWorker and attaches its handlers once.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = null;

        /// <summary>
        /// Gates OnAudioReceivedEvent together with the Live state; StartStopAudio sets it and
        /// ResetVariables clears it.
        /// </summary>
        private bool m_isAudioEnabled = false;
        public bool IsAudioEnabled
        {
            set { m_isAudioEnabled = value; }
            get { return m_isAudioEnabled; }
        }

        /// <summary>
        /// Written into every log line together with m_idx.
        /// </summary>
        private string m_identifier = "";

        /// <summary>
        /// Also given to the video decoder constructor and registered as the user value of the
        /// display's mouse callback.
        /// </summary>
        private int m_idx = 0;

        /// <summary>
        /// OnEventReceivedEvent reads this field directly instead of the property; every other read
        /// in this class goes through State.
        /// </summary>
        private MPClientManager.States m_state = MPClientManager.States.Waiting;
        public MPClientManager.States State
        {
            get { return m_state; }
            // Raising the event goes through SynchronizationContext.Post, so the setting thread
            // does not wait for the UI thread to run ReportStateChanged. A repeated value is
            // ignored and raises nothing.
            set
            {
                // Comparing through the getter means setting Live twice in a row posts only one
                // notification.
                if (State != value)
                {
                    m_state = value;
                    LogDebugInfo("State=" + m_state);
                    // The state is boxed in an object array and unpacked at index 0 by
                    // ReportStateChanged; the constructor's uiContext must not be null, because
                    // every state change posts through it.
                    m_uiContext.Post(new System.Threading.SendOrPostCallback(ReportStateChanged), new object[]{
                        m_state
                    });
                }
            }
        }

        /// <summary>
        /// Runs on the UI context; the caller's OnSysStateChangedEx receives 0, 0 and the numeric
        /// state, and any exception it throws is logged here instead of reaching the context.
        /// </summary>
        private void ReportStateChanged(object sender)
        {
            try
            {
                var state = (MPClientManager.States)((object[])sender)[0];
                if (mOnStateChangedOut != null)
                    mOnStateChangedOut(0, 0, (int)state);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private bool m_isReconnect = false;
        /// <summary>
        /// RestartLive sets this; DoWork copies and clears it at the start of each pass and loops
        /// again only if it is true once StartLiveWithAudio has returned.
        /// </summary>
        public bool IsReconnect
        {
            get { return m_isReconnect; }
            set { m_isReconnect = value; }
        }

        private bool m_isSupportPTZ = false;
        /// <summary>
        /// Set to true as soon as ConnectDevice succeeds and back to false in ResetVariables.
        /// </summary>
        public bool IsSupportPTZ
        {
            get { return m_isSupportPTZ; }
            set { m_isSupportPTZ = value; }
        }

        private bool m_isUsingHighResolution = false;
        public bool IsUsingHighResolution
        {
            get
            {
                return m_isUsingHighResolution;
            }
            set
            {
                // Only a real change does anything; during teardown the value is only stored, and
                // ResetVariables assigns false after Disconnect has already set the state to
                // Disconnected, so that assignment never restarts live.
                if (m_isUsingHighResolution != value)
                {
                    m_isUsingHighResolution = value;
                    if (m_isCalledDisconnect)
                        return;
                    try
                    {
                        LogDebugInfo("MPClientManager-SetHighResolution-IsUsingHighResolution=" + IsUsingHighResolution);
                        // Example: switching from false to true while Live calls RestartLive, the
                        // current StartLiveWithAudio call ends, and the next DoWork pass
                        // reconnects and asks for stream "1" instead of "2".
                        if (State == States.Live)
                        {
                            RestartLive();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogDebugInfo(ex);
                    }
                }
            }
        }


        /// <summary>
        /// frameBuffer pointer
        /// </summary>
        private long m_frameBuffer = 0L;
        /// <summary>
        /// Holds the native display frame buffer as a number; Connect allocates it only while it is
        /// zero, so one buffer is kept across reconnects and is filled and set on the display for
        /// every frame.
        /// </summary>
        public long FrameBuffer
        {
            get { return m_frameBuffer; }
            set { m_frameBuffer = value; }
        }

        /// <summary>
        /// Sizes given to CreateBuffer and StartLiveWithAudio; they never change after
        /// construction.
        /// </summary>
        private int m_liveOutBufferSize = VIDEO_BUF_SIZE;

        /// <summary>
        /// Created once through m_dll.CreateBuffer in DoWork and reused across passes and
        /// connections; only Dispose releases it.
        /// </summary>
        private IntPtr m_liveOutBuffer;

        /// <summary>
        /// Receives decoded pixels at 4 bytes each; it only grows, and GetDecodedFrame copies the
        /// latest frame from it.
        /// </summary>
        private byte[] m_decodedLiveOutBuffer;

        private int m_liveAudioOutBufferSize = AUDIO_BUF_SIZE;

        /// <summary>
        /// Native audio counterpart of m_liveOutBuffer, created and released on the same terms.
        /// </summary>
        private IntPtr m_liveAudioOutBuffer;

        /// <summary>
        /// Allocated in DoWork before StartLiveWithAudio is called, so the audio callback always
        /// finds it when it pins it.
        /// </summary>
        private byte[] m_decodedLiveAudioOutBuffer;


        /// <summary>
        /// Lets EnableEvent(false) call StopBasicNotification only after a matching start, since
        /// both the end of DoWork and Disconnect disable notifications.
        /// </summary>
        private bool m_isNotificationStarted = false;

        /// <summary>
        /// display handle
        /// </summary>
        private Int64 m_displayHandle = 0L;

        private OnvifEventManager m_eventManager = null;

        /// <summary>
        /// Audio decoder and player are created once under m_globalLock in Connect and kept across
        /// reconnects; the video decoder is created together with m_dll.
        /// </summary>
        private GarraRexDecoderAudioDll m_audioDecoder;
        private GarraRexDecoderVideoDll mVideoDecoder;
        private GarraRexAudioDll m_audioPlayer = null;

        /// <summary>
        /// Guards m_isCalledDisconnect between Disconnect, DoWork and ResetVariables, and is also
        /// held while GetVideo fills the decoded frame buffer.
        /// </summary>
        private readonly object m_lock = new object();

        /// <summary>
        /// Records whether StartAudio has been called, so StartStopAudio touches the player only
        /// when the requested state differs.
        /// </summary>
        Boolean m_isAudioStarted = false;

        /// <summary>
        /// Started at the end of a worker run that was not ended by Disconnect; its handler turns a
        /// dropped stream into a Disconnect about one second later.
        /// </summary>
        private System.Timers.Timer m_delayDisconnectTimer = null;

        /// <summary>
        /// Created in Connect over the single display module and disposed in Disconnect; SetEvent
        /// and the frame path use it only while it exists.
        /// </summary>
        public OnvifOverlayDisplayManager m_overlayDisplayManager = null;

        /// <summary>
        /// SiteID is converted to int for the MPClientDll constructor, Name is drawn by the overlay
        /// on every frame, and both appear in log lines.
        /// </summary>
        private SiteObj m_siteObj = null;

        /// <summary>
        /// Zero means no frame has been decoded since the last reset; GetDecodedFrame reports not
        /// ready until GetVideo has stored real sizes here.
        /// </summary>
        private int m_decodedWidth = 0;
        private int m_decodedHeight = 0;



        /// <summary>
        /// Read on every frame to pick the aspect ratio passed to the display.
        /// </summary>
        private GarraRex.Objects.DisplayVideoRatio m_displayVideoRatio = DisplayVideoRatio.Auto;

        /// <summary>
        /// Set by the first Disconnect and cleared by ResetVariables at its end; while set, frames
        /// are dropped, DoWork leaves at its checks, the resolution setter does not restart live
        /// and further Disconnect calls return early.
        /// </summary>
        private bool m_isCalledDisconnect = false;


        /// <summary>
        /// Both OSD settings are read on every frame, so SetOSDDisplayProperties takes effect from
        /// the next frame.
        /// </summary>
        private OnvifOverlayDisplayManager.VideoDisplayTextColor m_osdDisplayColor = OnvifOverlayDisplayManager.VideoDisplayTextColor.Blue;

        private bool m_osdDisplayEnabled = true;

        /// <summary>
        /// Built only on the first Connect with that call's SiteID and reused for every later
        /// connection of this instance.
        /// </summary>
        private CommonClass.MP.MPClientDll m_dll;

        /// <summary>
        /// Kept in fields so the delegates handed to MPClientDll stay reachable for as long as this
        /// manager lives.
        /// </summary>
        private CommonClass.MP.MPClientDll.OnLiveVideoReady mOnFrameReady;
        private CommonClass.MP.MPClientDll.OnLiveAudioReady mOnAudioReady;
        private CommonClass.MP.MPClientDll.OnEventReady mOnEventReady;
        /// <summary>
        /// Starts signalled so that Disconnect does not wait when no worker has run. Connect resets
        /// it before starting the worker, and DoWork sets it in its finally block.
        /// </summary>
        private System.Threading.ManualResetEvent m_waitForThread = new System.Threading.ManualResetEvent(true);
        
        /// <summary>
        /// Connect stores each caller callback only while its field is null, so the first non-null
        /// callbacks stay for the object's lifetime and later Connect arguments are ignored.
        /// </summary>
        private DllInterface.OnLiveVideoReadyFunction mOnFrameReadyOut;
        private DllInterface.OnLiveAudioReadyFunction mOnAudioReadyOut;
        private DllInterface.OnSysStateChangedEx mOnStateChangedOut;
        private DllInterface.OnEventStateChangedEvent mOnEventStateChangedEventOut;
        private DllInterface.OnMouseEvent mOnMouseEventOut;
        /// <summary>
        /// The timer is configured but not started here; because its Elapsed handler stops it
        /// first, each Start yields at most one delayed Disconnect despite AutoReset.
        /// </summary>
        public MPClientManager(string identifier, int idx, string startUpPath, SynchronizationContext uiContext)
        {
            m_identifier = identifier;
            m_idx = idx;
            m_startupPath = startUpPath;
            m_uiContext = uiContext;
            if (m_delayDisconnectTimer == null)
            {
                m_delayDisconnectTimer = new System.Timers.Timer();
                //添加TimersTimer.Elapsed事件的事件处理程序。
                m_delayDisconnectTimer.Elapsed += new ElapsedEventHandler(m_delayDisconnectTimer_Elapsed);
                //设置是执行一次（false）还是一直执行(true)；
                m_delayDisconnectTimer.AutoReset = true;
                //设置触发Elapsed事件的时间间隔；
                m_delayDisconnectTimer.Interval = 1000;
            }
        }


        #region debugging
        /// <summary>
        /// Logging for exceptions
        /// </summary>
        /// <param name="ex"></param>
        private void LogDebugInfo(Exception ex)
        {
            // Swallows failures of the log writer, so logging from callbacks and finally blocks
            // never throws.
            try
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Logging for text information
        /// </summary>
        /// <param name="text"></param>
        private void LogDebugInfo(string text)
        {
            // Example: identifier "A", idx 2 and a site with SiteID 7 and Name "Gate" give the
            // prefix "MPClientManager:A:2:7,Gate:" before the text; without a site the SiteID and
            // Name part is left out.
            try
            {
                if (m_siteObj != null)
                    AsyncLogWriter.logMessage(this, "MPClientManager:" + m_identifier + ":" + m_idx + ":" + m_siteObj.SiteID + "," + m_siteObj.Name + ":" + text);
                else
                    AsyncLogWriter.logMessage(this, "MPClientManager:" + m_identifier + ":" + m_idx + ":" + text);
            }
            catch { }
        }
        #endregion

        #region connection
        /// <summary>
        /// Restart live
        /// For high resolution stream
        /// </summary>
        public void RestartLive()
        {
            // IsReconnect is set before StopLive so that when StartLiveWithAudio returns, DoWork's
            // loop condition already sees it; in the other order the worker could leave and start
            // the delayed disconnect. m_dll must exist, so this needs a prior Connect.
            LogDebugInfo("MPClientManager-RestartLive");
            IsReconnect = true;
            m_dll.StopLive();
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public void Disconnect()
        {
            // Only the call that sets m_isCalledDisconnect owns the teardown; the finally block
            // uses this to keep a duplicate call from setting Disconnected or resetting the object
            // early.
            bool isTeardownOwner = false;
            try
            {
                LogDebugInfo("Disconnect-Begin");
                // This runs before the guard, so a duplicate call still reports Disconnecting if
                // the state had moved on.
                State = States.Disconnecting;

                lock (m_lock)
                {
                    if (m_isCalledDisconnect)
                    {
                        LogDebugInfo("Disconnect-Returned");
                        return;
                    }
                    m_isCalledDisconnect = true;
                    isTeardownOwner = true;
                }

                // Stopping the timer keeps a pending delayed disconnect from starting; a handler
                // already running sees Disconnecting or returns at the m_isCalledDisconnect check.
                if (m_delayDisconnectTimer != null) m_delayDisconnectTimer.Stop();
                EnableEvent(false);


                //Stop live
                try
                {
                    LogDebugInfo("Disconnect-sdk_StopVideo");
                    // StopLive is issued before waiting so the worker's StartLiveWithAudio call
                    // can return and DoWork can reach the Set in its finally block.
                    m_dll.StopLive();

                }
                catch (Exception ex)
                {
                    LogDebugInfo(ex);
                }

                try
                {
                    LogDebugInfo("Disconnect-WaitOne");


                    Boolean isThreadWaitOne = false;
                    // Up to five waits of 5000 ms, 25 seconds in all, with StopLive sent again
                    // after each timeout; if the worker still has not signalled, teardown carries
                    // on after logging.
                    for (int i = 0; i < 5; i++)
                    {
                        if (false == m_waitForThread.WaitOne(5000))
                        {
                            try
                            {
                                LogDebugInfo("Disconnect-Thread cannot be waited");
                                LogDebugInfo("Disconnect-sdk_StopVideo, due to retry=" + i);
                                m_dll.StopLive();
                            }
                            catch (Exception ex) { LogDebugInfo(ex); }
                        }
                        else
                        {
                            isThreadWaitOne = true;
                            break;
                        }
                    }
                    if (!isThreadWaitOne)
                    {
                        LogDebugInfo("Disconnect-Thread cannot be waited after retry");
                    }

                    // The next Connect creates a new worker.
                    m_backgroundWorker = null;

                }
                catch (Exception ex)
                {
                    LogDebugInfo(ex);
                }

                //Disconnect
                try
                {
                    LogDebugInfo("Disconnect-sdk_disconnect");
                    // The device is disconnected only after the worker has been waited for, so
                    // DoWork is not mid-session when the connection goes away.
                    m_dll.DisconnectDevice();
                }
                catch (Exception ex)
                {
                    LogDebugInfo(ex);
                }

                // Both display objects are released and nulled so the next Connect recreates them
                // for whatever display handle it is given.
                if (m_overlayDisplayManager != null)
                {
                    m_overlayDisplayManager.Dispose();
                    m_overlayDisplayManager = null;
                }
                if (m_displayMod != null)
                {
                    //put clearScreen before dispose otherwise if m_displayMod1 is connected to m_displayMod2 will cause video appear on m_displayMod2
                    m_displayMod.clearScreen();
                    m_displayMod.setBgColor(240, 240, 240);
                    m_displayMod.dispose();
                    m_displayMod = null;
                }
            }
            catch (Exception ex)
            {
                LogDebugInfo(ex);
            }
            finally
            {
                // Disconnected is set before ResetVariables, so the IsUsingHighResolution = false
                // inside it sees a non-Live state; clearing m_isCalledDisconnect there is what
                // allows a later Connect and DoWork to proceed.
                if (isTeardownOwner)
                {
                    State = States.Disconnected;
                    ResetVariables();
                }
                LogDebugInfo("Disconnect-end");
            }
        }

        /// <summary>
        /// Connect to device
        /// </summary>
        /// <param name="connectionInfo">Information of connection</param>
        /// <param name="onAudioReady"></param>
        /// <param name="onStateChanged"></param>
        /// <param name="onEventStateChangedEvent">Event callback</param>
        public void Connect(SiteObj siteObj, DllInterface.ConnectInfo connectionInfo, Int64 displayHandle, DllInterface.OnLiveVideoReadyFunction onFrameReady, DllInterface.OnLiveAudioReadyFunction onAudioReady, DllInterface.OnSysStateChangedEx onStateChanged, DllInterface.OnEventStateChangedEvent onEventStateChangedEvent, DllInterface.OnMouseEvent onMouseEvent)
        {
            // Returns once the worker is started; the outcome arrives through the state callback
            // as Connecting, Connected, Live, or after a failed ConnectDevice as Disconnecting and
            // Disconnected about one second later via the timer.
            LogDebugInfo("Connect");
            try
            {
                m_siteObj = siteObj;

                // Creation happens under the same static lock as video decoding in other
                // instances' callbacks.
                lock (m_globalLock)
                {
                    if (m_audioDecoder == null)
                        m_audioDecoder = new GarraRexDecoderAudioDll(0);
                    if (m_audioPlayer == null)
                        m_audioPlayer = new GarraRexAudioDll(displayHandle);
                }
                // Allocated once at 33,177,600 bytes and kept while FrameBuffer is non-zero.
                if (FrameBuffer == 0L)
                    FrameBuffer = DisplayMod.frameBufferNew(VIDEO_BUF_SIZE);

                m_displayHandle = displayHandle;

                if (m_displayMod == null)
                {
                    m_displayMod = new DisplayMod(m_displayHandle);
                    m_displayMod.setMouseEventCallback(onOnvifMouseEvent, m_idx);
                }
                // Clears to a light grey of 240, 240, 240 before video arrives, matching what
                // Disconnect leaves behind.
                m_displayMod.clearScreen();
                m_displayMod.setBgColor(240, 240, 240);

                if (m_overlayDisplayManager == null)
                {
                    m_overlayDisplayManager = new OnvifOverlayDisplayManager(m_startupPath, new GarraRex.DisplayMod[] { m_displayMod });
                }

                //callback from user
                if (mOnFrameReadyOut == null)
                    mOnFrameReadyOut = onFrameReady;
                if (mOnAudioReadyOut == null)
                    mOnAudioReadyOut = onAudioReady;
                if (mOnStateChangedOut == null)
                    mOnStateChangedOut = onStateChanged;
                if (mOnEventStateChangedEventOut == null)
                    mOnEventStateChangedEventOut = onEventStateChangedEvent;
                if (mOnMouseEventOut == null)
                    mOnMouseEventOut = onMouseEvent;

                //State
                State = States.Connecting;

                m_connectionInfo = connectionInfo;

                {
                    // m_dll, the video decoder and the three native callback delegates are created
                    // only on the first Connect.
                    if (m_dll == null)
                    {
                        m_dll = new CommonClass.MP.MPClientDll(Convert.ToInt32(m_siteObj.SiteID));
                        //GarraRexDecoderVideoDll
                        if (mVideoDecoder == null)
                            mVideoDecoder = new GarraRexDecoderVideoDll(m_idx);

                        if (mOnFrameReady == null)
                            mOnFrameReady = new MPClientDll.OnLiveVideoReady(OnframeReceivedEvent);
                        if (mOnAudioReady == null)
                            mOnAudioReady = new MPClientDll.OnLiveAudioReady(OnAudioReceivedEvent);
                        if (mOnEventReady == null)
                            mOnEventReady = new MPClientDll.OnEventReady(OnEventReceivedEvent);
                    }
                }

                {
                    if (m_backgroundWorker == null)
                    {
                        m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
                        m_backgroundWorker.DoWork += new DoWorkEventHandler(m_backgroundWorker_DoWork);
                        m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_backgroundWorker_RunWorkerCompleted);
                    }
                    // Resetting before RunWorkerAsync makes a Disconnect issued right after
                    // Connect wait for this worker; DoWork resets it again itself. RunWorkerAsync
                    // throws InvalidOperationException if the worker is still busy, which the
                    // catch below logs.
                    m_waitForThread.Reset();
                    m_backgroundWorker.RunWorkerAsync();

                }
            }
            catch (System.Exception ex)
            {
                LogDebugInfo(ex);
            }
        }

        /// <summary>
        /// Forwards display mouse events unchanged; user is the m_idx registered in Connect.
        /// </summary>
        private void onOnvifMouseEvent(int mouseAction, Int64 hitTexHandle, int texX, int texY, int x, int y, bool isShift, bool isControl, bool isMouseLD, bool isMouseMD, bool isMouseRD, Int64 user)
        {
            try
            {
                if (mOnMouseEventOut != null)
                    mOnMouseEventOut(mouseAction, hitTexHandle, texX, texY, x, y, isShift, isControl, isMouseLD, isMouseMD, isMouseRD, user);
            }
            catch (System.Exception ex)
            {
                LogDebugInfo(ex);
            }
        }

        /// <summary>
        /// Background process for connection and analysing responsed data from device
        /// </summary>
        private void m_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each pass copies and clears IsReconnect, checks for a Disconnect in progress, opens
            // and connects the device, registers callbacks and buffers, then calls
            // StartLiveWithAudio. Only a non-zero OpenDevice result continues to ConnectDevice; a
            // zero result skips the rest of the pass.
            try
            {
                LogDebugInfo("m_backgroundWorker_DoWork-m_waitForThread-Reset");
                m_waitForThread.Reset();

                LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-Begin");

                do//for reconnect
                {
                    // The copy lets a restarted pass skip the Connected and Live state changes, so
                    // the caller sees no state churn during a resolution switch.
                    var isReconnect = IsReconnect;
                    if (IsReconnect)
                    {
                        LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-Begin due to reconnect");
                        IsReconnect = false;
                    }
                    lock (m_lock)
                    {
                        if (m_isCalledDisconnect)
                        {
                            LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-returned due to disconnecting");
                            return;
                        }
                    }
                    int result = 0;

                    result = m_dll.OpenDevice();
                    if (result != 0)
                    {
                        // A non-zero result returns; the finally block then starts the timer, and
                        // about one second later Disconnect moves the state to Disconnecting and
                        // Disconnected.
                        result = m_dll.ConnectDevice(m_connectionInfo.IP, m_connectionInfo.Port, m_connectionInfo.Username, m_connectionInfo.Password);
                        if (result != 0)
                        {
                            //Cannot connect
                            LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-Cannot connect");
                            return;
                        }

                        // "1" is requested when high resolution is on and "2" otherwise; the value
                        // is read fresh on every pass.
                        string resNumStr = "0";
                        if (IsUsingHighResolution)
                        {
                            resNumStr = "1";
                        }
                        else
                        {
                            resNumStr = "2";
                        }

                        LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-Connected use " + resNumStr);

                        IsSupportPTZ = true;

                        // Notifications and callbacks are set up before the buffers and the live
                        // call, so events and frames can be received as soon as streaming starts.
                        EnableEvent(true);
                        UpdateOnvifRelayStatus();
                        m_dll.SetOnEventCallback(mOnEventReady, 0);
                        m_dll.SetOnFrameReadyCallback(mOnFrameReady, 0);
                        m_dll.SetOnAudioReadyCallback(mOnAudioReady, 0);

                        {
                            // Native buffers are created only when still zero, so they are reused
                            // on reconnect passes and later connections.
                            if (m_liveOutBuffer == IntPtr.Zero)
                            {
                                m_liveOutBuffer = m_dll.CreateBuffer(m_liveOutBufferSize);
                            }
                            if (m_liveAudioOutBuffer == IntPtr.Zero)
                            {
                                m_liveAudioOutBuffer = m_dll.CreateBuffer(m_liveAudioOutBufferSize);
                            }
                            if (m_decodedLiveAudioOutBuffer == null)
                            {
                                m_decodedLiveAudioOutBuffer = new byte[m_liveAudioOutBufferSize];
                            }
                        }

                        if (m_dll != null)
                        {
                            LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-sdk_StartLiveVideo");

                            // Connected and Live are set back to back and each posts its own
                            // notification; a restarted pass or a pending Disconnect skips both.
                            if (!isReconnect && !m_isCalledDisconnect)
                            {
                                State = States.Connected;

                                State = States.Live;
                            }

                            if (m_dll != null)
                            {
                                // A last check right before the live call; a Disconnect starting
                                // after it is covered by Disconnect's repeated StopLive calls.
                                lock (m_lock)
                                {
                                    if (m_isCalledDisconnect)
                                    {
                                        LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-returned due to disconnecting");
                                        return;
                                    }
                                }

                                // When this returns, notifications are disabled and the loop runs
                                // again only if RestartLive set IsReconnect in the meantime.
                                m_dll.StartLiveWithAudio(resNumStr, m_liveOutBuffer, m_liveOutBufferSize, m_liveAudioOutBuffer, m_liveAudioOutBufferSize);
                            }
                            LogDebugInfo("MPClientManager-m_backgroundWorker_DoWork-sdk_StartLiveVideo-Exited");
                            EnableEvent(false);
                        }
                    }
                } while (IsReconnect);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            finally
            {
                try
                {
                    // If the worker ended without Disconnect, for example after a lost stream or a
                    // failed ConnectDevice, the timer is restarted so Disconnect runs about one
                    // second later; Stop followed by Start restarts the interval.
                    lock (m_lock)
                    {
                        if (!m_isCalledDisconnect)
                        {
                            if (State != States.Disconnecting && State != States.Disconnected)
                            {
                                m_delayDisconnectTimer.Stop();
                                m_delayDisconnectTimer.Start();
                            }
                            else
                                LogDebugInfo("State=" + State);
                        }
                    }
                }
                catch { }
                LogDebugInfo("m_backgroundWorker_DoWork-m_waitForThread-Set");
                // Must be the worker's last step, because Disconnect proceeds to DisconnectDevice
                // as soon as this is set.
                m_waitForThread.Set();
            }
        }

        private void m_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LogDebugInfo("m_backgroundWorker_RunWorkerCompleted");
        }
        #endregion

        #region delayed disconnect
        private void m_delayDisconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first so AutoReset does not fire again while Disconnect runs, which can take
            // up to 25 seconds.
            m_delayDisconnectTimer.Stop();


            LogDebugInfo("m_delayDisconnectTimer");
            // Skips the call when a Disconnect is already under way or finished.
            if (State != States.Disconnecting && State != States.Disconnected)
            {
                Disconnect();
            }
        }
        #endregion

        #region event handler
        /// <summary>
        /// live video frame callback
        /// </summary>
        private void OnframeReceivedEvent(IntPtr userHandle, int deviceId, IntPtr outBufPtIntPtr, Int32 imgSize, Int32 width, Int32 height, Int32 frameType, Int32 codec, Int32 isMissedFrame, Int64 timeInSec, Int64 timeInUSec)
        {
            // Frames 10 pixels or less in either dimension are dropped, e.g. 8 x 600, as are all
            // frames once Disconnect has begun.
            try
            {
                if (width <= 10 || height <= 10)
                    return;
                if (m_isCalledDisconnect)
                    return;

                // A managed copy of the encoded frame; this copy is what the caller's frame
                // callback receives, while the decoder reads straight from the native pointer.
                byte[] bytes = new byte[imgSize];

                System.Runtime.InteropServices.Marshal.Copy(outBufPtIntPtr, bytes, 0, imgSize);

                var outVW = width;
                var outVH = height;
                int decodeResult = 0;
                lock (m_globalLock)
                {
                    if (mVideoDecoder != null)
                        decodeResult = mVideoDecoder.DecodeVideo(frameType, ref outVW, ref outVH, 1920, 1080, 1, (byte)codec, 0, (Int64)outBufPtIntPtr, imgSize);
                    else
                        return;
                }
                if (decodeResult <= 0)
                    return;

                // Sized at 4 bytes per pixel, e.g. 1920 x 1080 needs 8,294,400 bytes; a later
                // smaller frame keeps reusing the larger array.
                if (m_decodedLiveOutBuffer == null || outVW * outVH * 4 > m_decodedLiveOutBuffer.Length)
                {
                    //resize buffer
                    m_decodedLiveOutBuffer = new byte[outVW * outVH * 4];
                }

                // Pinned so the native decoder can write into the managed array through its
                // address. It is pinned again below while the display reads it.
                GCHandle hObject = GCHandle.Alloc(m_decodedLiveOutBuffer, GCHandleType.Pinned);
                IntPtr pObject = hObject.AddrOfPinnedObject();
                int getResult = 0;
                try
                {
                    lock (m_lock)
                    {
                        if (mVideoDecoder != null)
                        {
                            // width, height and imgSize are passed by ref, so after this call they
                            // describe the decoded picture and those values are used for the
                            // display fill below.
                            getResult = mVideoDecoder.GetVideo((Int64)pObject, ref width, ref height, m_decodedLiveOutBuffer.Length, ref imgSize);

                            m_decodedWidth = width;
                            m_decodedHeight = height;
                        }
                        else
                            return;
                    }
                }
                catch (Exception ex)
                {
                    LogDebugInfo("MPClientManager-OnframeReceivedEvent-Get decoded frame error, ex=" + ex.Message);
                }
                finally
                {
                    hObject.Free();
                }
                if (getResult <= 0)
                {
                    LogDebugInfo("MPClientManager-OnframeReceivedEvent-Get decoded frame error");
                    return;
                }

                // The caller gets the encoded copy with its original length but the decoded width
                // and height.
                mOnFrameReadyOut(userHandle.ToInt64(), deviceId, bytes, bytes.Length, width, height, frameType, codec, isMissedFrame);


                float aspectRatio = 0f;
                // Auto and 16:9 give about 1.778, 4:3 gives about 1.333, and any other value
                // leaves 0.
                switch (m_displayVideoRatio)
                {
                    case DisplayVideoRatio.Auto:
                    case DisplayVideoRatio.R16To9:
                        aspectRatio = 1.77777777f;
                        break;
                    case DisplayVideoRatio.R4To3:
                        aspectRatio = 1.33333334f;
                        break;
                }

                // The display receives local time formatted as day/month/year and 24-hour time
                // with the invariant culture.
                var dt = DateTime.Now;
                if (m_displayMod != null)
                {
                    // Pinned again because the first handle was freed, and the array may move
                    // between the two pins.
                    hObject = GCHandle.Alloc(m_decodedLiveOutBuffer, GCHandleType.Pinned);
                    try
                    {
                        m_displayMod.FrameBufferFillFrame(FrameBuffer, (Int64)hObject.AddrOfPinnedObject(), imgSize, width, height, aspectRatio, 1, dt.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                    }
                    finally
                    {
                        hObject.Free();
                    }
                    m_displayMod.setFrameBuffer(FrameBuffer);
                }
                if (m_overlayDisplayManager != null)
                {
                    // Camera name and current time are reapplied on every frame using the current
                    // OSD settings.
                    m_overlayDisplayManager.SetCamName(m_siteObj.Name, 0, m_osdDisplayEnabled, m_osdDisplayColor);
                    m_overlayDisplayManager.SetCamDisplayDateTime(DateTime.Now, 0, m_osdDisplayEnabled, m_osdDisplayColor);
                }
            }
            catch (System.Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Set OSD properties
        /// </summary>
        public void SetOSDDisplayProperties(bool enabled, OnvifOverlayDisplayManager.VideoDisplayTextColor color)
        {
            // Stored only; the frame callback picks them up on the next frame.
            m_osdDisplayEnabled = enabled;
            m_osdDisplayColor = color;
        }

        /// <summary>
        /// Audio is decoded and played only while enabled and Live; each packet is decoded into the
        /// pinned m_decodedLiveAudioOutBuffer and handed to the player when the decoded length is
        /// positive.
        /// </summary>
        private void OnAudioReceivedEvent(IntPtr userData, int handle, IntPtr outAudioBufPt, Int32 audioBufSize, Int32 codec, Int64 timeInSec, Int64 timeInUSec)
        {
            if (IsAudioEnabled && State == States.Live && m_audioDecoder != null && m_audioPlayer != null)
            {
                m_audioDecoder.PcmSetDecodeRate(64001);

                GCHandle hObject = GCHandle.Alloc(m_decodedLiveAudioOutBuffer, GCHandleType.Pinned);
                IntPtr pObject = hObject.AddrOfPinnedObject();

                int decodedLength = m_audioDecoder.PcmDecodeAudio((Int64)outAudioBufPt, audioBufSize, (Int64)pObject);
                if (decodedLength > 0)
                {
                    m_audioPlayer.FillData((Int64)pObject, decodedLength);
                }
                hObject.Free();
            }
        }
        /// <summary>
        /// Runs only while Live; the topic and data strings are matched exactly, and the result is
        /// posted to the UI context as three boxed ints with source 0.
        /// </summary>
        private void OnEventReceivedEvent(IntPtr userData, int handle, string eventTopic, string src, Int32 srcLen, string data, Int32 dataLen, string dateTime, Int32 errorCode)
        {
            if (m_state != States.Live)
            {
                return;
            }
            try
            {
                this.LogDebugInfo("OnEventReceivedEvent,eventTopic=" + eventTopic + ",src=" + src + ",data=" + dataLen);

            }
            catch { }
            try
            {

                int eventType = 0;
                short eventSource = 0;
                int eventStatus = 0;
                var eventDateTime = System.DateTime.Now;
                eventDateTime.ToString("HH:mm:ss dd/MM/yyyy");

                // Example: "AlarmTopic" with "IsTrigger=1" yields Alarm and Triggering; an
                // unmatched topic or data value leaves type or status at 0, and that is still
                // posted.
                if (eventTopic == "MotionTopic")
                {
                    eventType = (int)FenriNia.FenriNia.EventTypes.Motion;
                    if (data == "IsMotion=1")
                    {
                        eventStatus = (int)FenriNia.FenriNia.EventStatus.Triggering;
                    }
                    else if (data == "IsMotion=0")
                    {
                        eventStatus = (int)FenriNia.FenriNia.EventStatus.Normal;
                    }

                }
                else if (eventTopic == "AlarmTopic")
                {
                    eventType = (int)FenriNia.FenriNia.EventTypes.Alarm;
                    if (data == "IsTrigger=1")
                    {
                        eventStatus = (int)FenriNia.FenriNia.EventStatus.Triggering;
                    }
                    else if (data == "IsTrigger=0")
                    {
                        eventStatus = (int)FenriNia.FenriNia.EventStatus.Normal;
                    }
                }

                //Trigger event
                m_uiContext.Post(TriggerEventStatus, new object[]{
                                    eventType,
                                    eventSource,
                                    eventStatus
                                });
            }
            catch (System.Exception ex)
            {
                LogDebugInfo(ex);
            }
        }

        /// <summary>
        /// Event was raised by OnvifInterfacePack : ONVIF 2011
        /// <para> The corresponding class OnvifEventManager to process event </para>
        /// </summary>
        private void m_onvifEventManager_OnEventReceivedEvent(object sender, FenriNia.FenriNia.EventTypes eventType, int src,
            FenriNia.FenriNia.EventStatus eventStatus)
        {
            // Posts the same three-element array shape as OnEventReceivedEvent so
            // TriggerEventStatus handles both.
            m_uiContext.Post(TriggerEventStatus, new object[]{
                                eventType,
                                (short)src,
                                eventStatus
                            });
        }

        /// <summary>
        /// Re-checks Live on the UI thread because the state may have changed since the post; the
        /// caller gets the time of delivery, and any exception, including one from a missing event
        /// callback, is swallowed.
        /// </summary>
        private void TriggerEventStatus(object state)
        {
            try
            {
                if (State == MPClientManager.States.Live)
                {
                    mOnEventStateChangedEventOut((FenriNia.FenriNia.EventTypes)(int)((object[])state)[0],
                        (short)((object[])state)[1],
                        (FenriNia.FenriNia.EventStatus)(int)((object[])state)[2],
                        System.DateTime.Now, 0);
                }
            }
            catch { }
        }
        #endregion
        #region data receiving
        /// <summary>
        /// Enabling always starts notifications and sets the flag; disabling stops them only when
        /// the flag is set, so repeated disables from DoWork and Disconnect issue one stop.
        /// </summary>
        private void EnableEvent(Boolean enabled)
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
                        m_isNotificationStarted = true;
                        m_dll.StartBasicNotification();
                    }
                    else
                    {
                        if (m_dll != null && m_isNotificationStarted)
                        {
                            m_isNotificationStarted = false;
                            m_dll.StopBasicNotification();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        /// <summary>
        /// Forwarded to the overlay only between Connect and Disconnect, when it exists.
        /// </summary>
        public void SetEvent(FenriNia.FenriNia.EventTypes eventType, UInt16 eventSource, FenriNia.FenriNia.EventMatrix[] eventMatrix)
        {
            if (m_overlayDisplayManager != null)
            {
                m_overlayDisplayManager.SetEvent(eventType, eventSource, eventMatrix);
            }
        }
        #endregion

        #region audio
        /// <summary>
        /// The player takes 1 for mute and 0 for sound.
        /// </summary>
        public void SetAudioMute(Boolean isMute)
        {
            LogDebugInfo("MPClientManager-SetAudioMute=" + isMute);
            try
            {
                if (m_audioPlayer != null)
                    m_audioPlayer.Mute((short)(isMute ? 1 : 0));
            }
            catch { }
        }
        public void SetAudioVol(short vol)
        {
            LogDebugInfo("MPClientManager-SetAudioVol=" + vol);
            try
            {
                if (m_audioPlayer != null)
                    m_audioPlayer.SetVolumn(vol);
            }
            catch { }
        }
        /// <summary>
        /// Returns 0 when there is no player or the level query throws.
        /// </summary>
        public short GetAudioVolumn()
        {
            short result = 0;
            try
            {
                if (m_audioPlayer != null)
                    m_audioPlayer.GetAudioLevel(ref result);
            }
            catch { }
            return result;
        }
        /// <summary>
        /// IsAudioEnabled is set first, so it reflects the request even when the player call throws
        /// and is swallowed; m_isAudioStarted changes only after the player call succeeds.
        /// </summary>
        public void StartStopAudio(Boolean start)
        {
            LogDebugInfo("MPClientManager-StartStopAudio=" + start);
            try
            {
                IsAudioEnabled = start;
                if (start && !m_isAudioStarted)
                {
                    LogDebugInfo("MPClientManager-Audio started");
                    m_audioPlayer.StartAudio();
                    m_isAudioStarted = true;
                }
                else if (!start && m_isAudioStarted)
                {
                    LogDebugInfo("MPClientManager-Audio stopped");
                    m_audioPlayer.StopAudio();
                    m_isAudioStarted = false;
                }
            }
            catch { }
        }

        #endregion

        #region PTZ
        /// <summary>
        /// Gets PTZ speed range.
        /// </summary>
        /// <param name="ctrl">PTZ control type</param>
        /// <param name="outMaxSpeed">max speed</param>
        /// <param name="outMinSpeed">min speed</param>
        /// <returns></returns>
        private int GetPTZSpeedRange(int ctrl, ref float outMaxSpeed, ref float outMinSpeed)
        {
            // Passes straight to m_dll, so a Connect must have created it.
            return m_dll.GetPTZSpeedRange(ctrl, ref outMaxSpeed, ref outMinSpeed);
        }
        /// <summary>
        /// in C# dll, control type: 1, 2, 3
        /// per com/ptz.c PTZ_CTRL_PAN = 1,PTZ_CTRL_TILT,PTZ_CTRL_ZOOM
        /// in MPsetPTZ dll, control type: 0,1,2
        /// mpclient.h 
        /// PTZ_CTRL_PAN = 0,
        /// PTZ_CTRL_TILT,
        /// PTZ_CTRL_ZOOM,
        /// 
        /// speed range: -1 ~ 1
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="dir"></param>
        private void PerformPTZ(int ctrl, int dir, float speed)
        {
            this.LogDebugInfo("MPClientManager-OnvifInterfacePack-PerformPTZ,ctrl=" + ctrl + ",dir=" + dir + ",speed=" + speed);

            // A non-zero result is only logged; callers get no status back.
            int result = this.m_dll.PerformPTZ(ctrl, dir, speed);
            if (result != 0)
            {
                this.LogDebugInfo("MPClientManager-OnvifInterfacePack-PerformPTZ,ctrl=" + ctrl + ",errorCode=" + result);
            }
        }
        private void RecallPreset(int presetIdx)
        {
            this.LogDebugInfo("MPClientManager-OnvifInterfacePack-RecallPreset,presetIdx=" + presetIdx);

            // As with PerformPTZ, a failing result is logged and nothing else.
            int result = m_dll.RecallPreset(presetIdx);
            if (result != 0)
            {
                this.LogDebugInfo("MPClientManager-OnvifInterfacePack-RecallPreset,presetIdx=" + presetIdx + ",errorCode=" + result);
            }
        }
        private void SetPreset(int ctrl, int presetIdx)
        {
            this.LogDebugInfo("MPClientManager-OnvifInterfacePack-SetPreset,presetIdx=" + presetIdx);

            int result = m_dll.SetPreset(ctrl, presetIdx);
            if (result != 0)
            {
                this.LogDebugInfo("MPClientManager-OnvifInterfacePack-SetPreset,presetIdx=" + presetIdx + ",errorCode=" + result);
            }
        }
        public void SetPTZPresetRecall(int presetIdx)
        {
            int PTZ_CTRL_PTZ = 0;
            SetPreset(PTZ_CTRL_PTZ, presetIdx);
        }
        public void SetPTZPresetSet(int presetIdx)
        {
            RecallPreset(presetIdx);
        }
        /// <summary>
        /// Zoom the PTZ device in or out, or stop it.
        /// </summary>
        /// <param name="start">start or stop</param>
        /// <param name="isZoomIn">true=zoom in; false=zoom out</param>
        /// <param name="speed">zoom speed</param>
        public void SetPTZToZoomInOrOut(Boolean start, Boolean isZoomIn, DllInterface.PTZSpeed speed)
        {
            // Zoom uses control 3 with direction 1 for in and 2 for out; a false start sends the
            // general stop instead.
            if (start)
            {
                int PTZ_CTRL_ZOOM = 3;
                float zoomSpeed;

                if (isZoomIn)//in
                {
                    zoomSpeed = ConvertPTZSpeedToDllPTZSpeed(PTZ_CTRL_ZOOM, speed);

                    PerformPTZ(PTZ_CTRL_ZOOM, 1, zoomSpeed);
                }
                else//out
                {
                    zoomSpeed = ConvertPTZSpeedToDllPTZSpeed(PTZ_CTRL_ZOOM, speed);
                    PerformPTZ(PTZ_CTRL_ZOOM, 2, zoomSpeed);
                }
            }
            else
            {
                SetPTZStop();
            }
        }
        public void SetPTZStop()
        {
            int PTZ_CTRL_PTZ = 0;

            // Stop is sent as control 0, direction 0, speed 0.
            PerformPTZ(PTZ_CTRL_PTZ, 0, 0);
        }
        public void SetPTZToADirection(DllInterface.PTZPanTiltType type, DllInterface.PTZSpeed speed)
        {
            int panTiltCommand = 0;
            int panTiltDir = 0;

            // Left and Right use command 1 with directions 2 and 1; Top and Down use command 2
            // with directions 1 and 2; any other type sends nothing.
            switch (type)
            {
                case DllInterface.PTZPanTiltType.Left:
                    panTiltCommand = 1;
                    panTiltDir = 2;
                    break;
                case DllInterface.PTZPanTiltType.Top:
                    panTiltCommand = 2;
                    panTiltDir = 1;
                    break;
                case DllInterface.PTZPanTiltType.Right:
                    panTiltCommand = 1;
                    panTiltDir = 1;
                    break;
                case DllInterface.PTZPanTiltType.Down:
                    panTiltCommand = 2;
                    panTiltDir = 2;
                    break;
                default:
                    return;
            }
            float speedLevel = ConvertPTZSpeedToDllPTZSpeed(panTiltCommand, speed);
            // A negative speed means the range lookup or conversion failed, and no command is
            // sent.
            if (speedLevel >= 0)
            {
                PerformPTZ(panTiltCommand, panTiltDir, speedLevel);
            }
        }
        #endregion
        /// <summary>
        /// The speed level becomes a multiple of one fifth of the device's range width; example:
        /// min 0 and max 1 give offset 0.2, so Medium returns 0.6 and VeryFast 1.0. -1 is returned
        /// when the range call fails, either bound is negative, or the level is not listed.
        /// </summary>
        private float ConvertPTZSpeedToDllPTZSpeed(int ctrl, DllInterface.PTZSpeed speed)
        {
            float maxSpeed = 0;
            float minSpeed = 0;
            float offset = 0;

            int ret = GetPTZSpeedRange(ctrl, ref maxSpeed, ref minSpeed);
            if (ret == 0)
            {
                if (maxSpeed >= 0 && minSpeed >= 0)
                {
                    offset = ((maxSpeed - minSpeed) / 5);

                    switch (speed)
                    {
                        case DllInterface.PTZSpeed.VerySlow:
                            return offset * 1;
                        case DllInterface.PTZSpeed.Slow:
                            return offset * 2;
                        case DllInterface.PTZSpeed.Medium:
                            return offset * 3;
                        case DllInterface.PTZSpeed.Fast:
                            return offset * 4;
                        case DllInterface.PTZSpeed.VeryFast:
                            return offset * 5;
                    }
                }
            }

            return -1;
        }
        /// <summary>
        /// Print information for debugging
        /// </summary>
        public void PrintDebugInformation()
        {
            // Writes a one-line snapshot of state, resolution, notification and audio flags to the
            // log.
            LogDebugInfo(",state=" + State + ",isHigh=" + IsUsingHighResolution + ",m_isNotificationStarted=" + m_isNotificationStarted + ",IsAudioEnabled=" + IsAudioEnabled);
        }

        #region displayModControl
        /// <summary>
        /// All three display calls need m_displayMod, which exists only between Connect and
        /// Disconnect.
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
        #endregion
        #region method for other software interface
        /// <summary>
        /// Always returns true; readiness is reported through outIsReady, and when ready the last
        /// decoded frame of width * height * 4 bytes is copied into outBuf, e.g. 1280 x 720 gives
        /// 3,686,400 bytes, so outBuf must hold at least that.
        /// </summary>
        public bool GetDecodedFrame(int camId, ref bool outIsReady, ref Int32 outFrameType, ref Int32 outW, ref Int32 outH, ref System.DateTime outDateTime, byte[] outBuf, int bufSize, ref int outDataLen)
        {
            lock (m_globalLock)
            {
                if (m_decodedWidth != 0 && m_decodedHeight != 0)
                {
                    outIsReady = true;
                    outFrameType = 1;
                    outW = m_decodedWidth;
                    outH = m_decodedHeight;
                    outDateTime = System.DateTime.Now;
                    Array.Copy(m_decodedLiveOutBuffer, 0, outBuf, 0, m_decodedWidth * m_decodedHeight * 4);
                    outDataLen = m_decodedWidth * m_decodedHeight * 4;
                }
                else
                    outIsReady = false;
            }

            return true;
        }
        #endregion
        #region relay control
        /// <summary>
        /// Reports no relays; the other relay members do nothing, and the two status queries return
        /// true for any index.
        /// </summary>
        public int GetNumOfRelay()
        {
            return 0;
        }
        public void UpdateOnvifRelayStatus()
        {
        }
        private void onRelayTimerEvent(object sender, int idx)
        {
        }
        public void ResetOnvifRelayStatus()
        {
        }
        public void SetRelayStatus(int idx, Boolean isActive)
        {
        }
        public Boolean GetRelayEnableStatus(int idx)
        {

            return true;
        }
        public Boolean GetRelayActiveStatus(int idx)
        {
            return true;
        }
        #endregion

        #region vidoe aspect ratio
        /// <summary>
        /// Takes effect on the next frame through the aspect ratio switch.
        /// </summary>
        public void SetVideoAspectRatioMode(GarraRex.Objects.DisplayVideoRatio displayVideoRatio)
        {
            m_displayVideoRatio = displayVideoRatio;
        }

        #endregion
        /// <summary>
        /// Called only from the owning Disconnect's finally block; the flag is cleared under m_lock
        /// first so a new Connect can run, and zeroing the decoded size makes GetDecodedFrame
        /// report not ready.
        /// </summary>
        private void ResetVariables()
        {
            lock (m_lock)
            {
                m_isCalledDisconnect = false;
            }
            m_decodedWidth = 0;
            m_decodedHeight = 0;
            this.IsUsingHighResolution = false;
            this.IsSupportPTZ = false;
            this.m_isNotificationStarted = false;
            IsAudioEnabled = false;
            ResetOnvifRelayStatus();
        }

        /// <summary>
        /// Releases the native live buffers through m_dll, which exists whenever they do because
        /// only m_dll creates them; since those buffers are handed to StartLiveWithAudio, this
        /// belongs after Disconnect has stopped the worker.
        /// </summary>
        public void Dispose()
        {
            if (m_liveOutBuffer != IntPtr.Zero)
            {
                m_dll.DeleteBuffer(m_liveOutBuffer);
                m_liveOutBuffer = IntPtr.Zero;
            }
            if (m_liveAudioOutBuffer != IntPtr.Zero)
            {
                m_dll.DeleteBuffer(m_liveAudioOutBuffer);
                m_liveAudioOutBuffer = IntPtr.Zero;
            }
        }
    }
}
