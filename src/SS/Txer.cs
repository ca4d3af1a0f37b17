/*
 * Runs one connect-and-check session against a remote unit for a site. ConnectToTxer requests the
 * site by ID through m_ic.GetSiteById, and m_ssic_OnSiteReceivedEvent picks one of up to two dial
 * strings. It then connects in one of three ways: through NetworkManager, through TvtDvrSdk when
 * IsTVT holds, or through an OnvifInterface on a BackgroundWorker for ONVIF site types. On the
 * NetworkManager path, m_status records which reply is awaited, and the step handlers move it
 * along a fixed chain: unit ID, version, feature list, recording, arm/disarm, dial-back, then
 * FinishCheckingHandle, which disconnects. Each step ORs result bits into m_siteCheckWarningCode,
 * SetCheckingOption decides which steps send requests, and a one-minute timer drops active links
 * that stop delivering frames. Teardown reaches subscribers through OnDisconnectEvent, and public
 * helpers forward camera, resolution, live-view and terminate commands over the same connection.
 */
using System;
using System.Net.Sockets;
using GarraRex;
using GarraRex.NetworkManager;
using System.Threading;
using GarraRex.Objects;
using MelveTix;
using CalroZa;
using CommonClass;
using System.Timers;
using FenriNia;
using CommonClass.ONVIF;
using NetworkManager = GarraRex.NetworkManager;

namespace SS
{
    /// <summary>
    /// Holds the state of one connection and site check at a time. Reset puts the session fields
    /// back to their defaults for reuse, but it leaves m_siteSerialNo, m_siteIsADVInDB,
    /// m_currentIPIdxToDial, m_firmwareVersion, m_modelNum, m_dialBackInfo and m_isManualRecEnabled
    /// as the last site set them. They keep those values until the next record or reply overwrites
    /// them. ConnectToTxer does not call Reset itself.
    /// </summary>
    class Txer : IDisposable
    {
        // Delegate class for decoded data receive event
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        /// <summary>
        /// Raised with this instance as sender from several places: DisconnectHandle, the TVT error
        /// and disconnected-state handlers, the ONVIF worker's completion, and the idle timer for
        /// non-GarraRex site types. It can therefore arrive on the captured context, the worker's
        /// completion context or a timer thread.
        /// </summary>
        public delegate void DisconnectEvent(object sender);

        // Define constant variables
        private const short DEFAULT_NUM_OF_CONNECTED_USER = (short) 0;
        
        /// <summary>
        /// User name passed to SendASMLoginInfo in advanced security mode; the password sent with
        /// it comes from the site record.
        /// </summary>
        private const string DEFAULT_USERNAME = "ADMINISTRATOR";
        /// <summary>
        /// Starting value of m_password, restored by Reset; the site record replaces it before any
        /// login is sent.
        /// </summary>
        private const string DEFAULT_PASSWORD = "000000";

        /// <summary>
        /// Number of dial strings a site record can supply (Phone and Phone2). It is also the
        /// modulus that wraps m_currentIPIdxToDial, so an index of 3 set from outside is used as 1.
        /// </summary>
        public const int MAX_NUM_OF_IP_SUPPORTED = 2;
        public const int DEFAULT_IP_IDX_TO_DIAL = 0;
        public const ushort DEFAULT_SELECT_CAM_MASK = (ushort) 0;
        public const Resolution DEFAULT_VIDEO_RESOLUTION = Resolution.R160x120;
        
        private const string EVENT_IMAGE_DATETIME_FORMAT = "yyyyMMddHHmmss";

        /// <summary>
        /// Idle limit checked on each timer tick. The timer ticks every DATA_RECEIVED_CHECK_TIME
        /// ms, so a link that last delivered data 30 s after a tick is first seen as idle two ticks
        /// later. A dropout is therefore detected between one and about two minutes after the last
        /// frame.
        /// </summary>
        private const int TXER_TIMEOUT_TIME_IN_MIN = 1;

        /// <summary>
        /// Tick interval of m_dataReceivedTimer; the timer stays idle until a connect step starts
        /// it.
        /// </summary>
        private const int DATA_RECEIVED_CHECK_TIME = 60000; // In millisecond

        /// <summary>
        /// Extra rounds of recording-enabled queries made when both manual and scheduled recording
        /// read disabled. With 2, the handler needs three negative replies, separated by two sleeps
        /// of DEFAULT_RECORDING_STATUS_RETRY_DELAY_IN_SECOND, before it raises the not-recording
        /// warning.
        /// </summary>
        private const int MAX_RECORDING_STATUS_RETRY_COUNT = 2;
        private const int DEFAULT_RECORDING_STATUS_RETRY_DELAY_IN_SECOND = 5;

        // Define variables
        private bool m_isLocked;
        /// <summary>
        /// On a dial-back connection, enabling this makes both login paths call SetStartupVideoType
        /// before the login info is sent.
        /// </summary>
        private bool m_isEventImageEnabled;
        /// <summary>
        /// Used here for GetSiteById (answered in m_ssic_OnSiteReceivedEvent), IsConnected and
        /// LogError; the LogError calls are skipped while m_isAutoRedial is set.
        /// </summary>
        private IC.VVInfoClient m_ic;
        private CommonClass.SlinkManager m_slinkManager;
        /// <summary>
        /// Public field behind IsActive. The idle timer and HandleError act only while it is true,
        /// and Reset clears it.
        /// </summary>
        public bool m_isActive;
        /// <summary>
        /// Wraps m_ssic_OnSiteReceivedEvent for GetSiteById. The same handler is also subscribed to
        /// m_ic.OnSiteReceivedEvent in InitTxerCallBack, and m_reqDBStatus decides what a reply
        /// means.
        /// </summary>
        private SiteReceivedDel m_siteRecvDel;
        /// <summary>
        /// Set by the caller through SetIsAutoRedial; while it is true, failed resolution or lookup
        /// is not reported through m_ic.LogError.
        /// </summary>
        private bool m_isAutoRedial;
        /// <summary>
        /// True once the unit has been identified: by a serial match, the TVT connected state, a
        /// successful ONVIF connect, or FinishCheckingHandle. It says the unit answered, not that
        /// no warning bits are set.
        /// </summary>
        private bool m_isSiteCheckPassed;
        private bool m_prevCurrentTxerOperationStatusIsPlayback;
        /// <summary>
        /// Playback state of the latest frame event, exposed through
        /// CurrentTxerOperationStatusIsPlayback.
        /// </summary>
        private bool m_currentTxerOperationStatusIsPlayback;

        /// <summary>
        /// Says which lookup the next site reply belongs to. The reply handler clears it in its
        /// finally block, so further replies are ignored until ConnectToTxer asks again.
        /// </summary>
        private ReqDBStatus m_reqDBStatus;

        private short m_idx;
        /// <summary>
        /// Step the session is at. Each step handler compares it with the step it serves and
        /// ignores the packet otherwise, which keeps the check chain in order when replies arrive
        /// twice or late.
        /// </summary>
        private Status m_status;

        /// <summary>
        /// Tells the time reply handler what to do after storing the time. FORCE_DISCONNECTION
        /// terminates and disconnects, DISCONNECTION only disconnects, and other values only store
        /// the time.
        /// </summary>
        private ReqTxerTimeStatus reqTxerTimeStatus;

        /// <summary>
        /// Time of the last frame or connect; the idle timer measures TXER_TIMEOUT_TIME_IN_MIN from
        /// here.
        /// </summary>
        private DateTime m_prevDataReceivedTime = DateTime.Now;
        /// <summary>
        /// With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool
        /// thread. m_dataReceivedTimer_Elapsed therefore runs concurrently with the network
        /// callbacks and the captured context.
        /// </summary>
        private System.Timers.Timer m_dataReceivedTimer = new System.Timers.Timer(DATA_RECEIVED_CHECK_TIME);

        private DateTime m_lastUpdatedTxerDateTime = DateTime.Now;

        /// <summary>
        /// Lock taken by Dispose around disposing the network manager and clearing m_slinkManager.
        /// </summary>
        private object m_lockDispose = new object();

        private string m_siteID = string.Empty;
        private string m_userID = string.Empty;
        private string m_eventImagePartition = @"C:\";

        /// <summary>
        /// Parsed from the record's Dev_Type and cast to ConnectionType for SendConnectionType
        /// during login.
        /// </summary>
        private int m_deviceType;

        /// <summary>
        /// Type from the site record. DisconnectTxer acts only for GarraRex, and the idle timer
        /// chooses its teardown path by it. Reset sets GarraRex so that DisconnectTxer works before
        /// a record arrives.
        /// </summary>
        private SiteType m_siteType;
        private ushort m_selectedAudioMask = 1;
        
        /// <summary>
        /// Camera mask last sent by SendMultiSelectedCameraToTxer; Reset sets it to
        /// DEFAULT_SELECT_CAM_MASK.
        /// </summary>
        public ushort m_selectedCamera;

        /// <summary>
        /// Dial string chosen from Phone or Phone2; spaces are stripped from it before it is split
        /// into host and port.
        /// </summary>
        private string m_connectionStr = string.Empty;
        private NetworkManager.NetworkManager m_networkManager = new NetworkManager.NetworkManager();
        private DateTime m_reqTxerStartDateTime = DateTime.Now;

        /// <summary>
        /// Kept as long so that Interlocked.Read reads it atomically in 32-bit processes too. A
        /// zero count at login, or a dial-back link, makes the acknowledgement handler request the
        /// unit's time and event status.
        /// </summary>
        private long m_numOfConnectedUser;
        private bool m_isDialBackConnection;
        /// <summary>
        /// This flag and the packet flags below are set by the matching receive handlers and
        /// cleared by ResetFilter or Reset. Callers poll them through the Is...Packet properties to
        /// learn what kind of packet last arrived.
        /// </summary>
        private bool m_isSentIntraFrame;
        private bool m_isVideoFramePacket;
        private bool m_isPlaybackFramePacket;
        private bool m_isAlarmPacket;
        private bool m_isScheduledRecordingEnabledPacket;
        private bool m_isReqUserAccountPacket;
        private bool m_isRecEnableStatusPacket;
        private bool m_isAlarmSetting;
        private bool m_isSelectCameraPacket;
        private bool m_isVideoSourceSetting;
        private bool m_isEventImagePacket;
        private bool m_isTxerTimePacket;
        /// <summary>
        /// True when the record's Security_mode is Advance; the security-mode handler disconnects
        /// unless the unit reports the same mode.
        /// </summary>
        private bool m_siteIsADVInDB;
        private bool m_isSendingIntraFrameData;
        /// <summary>
        /// Set by SendTerminateToTxer when it starts a terminate; Reset clears it.
        /// </summary>
        private bool m_isManualDisconnected;

        private string m_siteSerialNo = string.Empty;
        private string m_siteRefCode = string.Empty;
        private Resolution m_videoResolution = Resolution.R160x120;
        /// <summary>
        /// Password from the site record, used by both login kinds and compared by
        /// IsLoginInfoCorrect.
        /// </summary>
        private string m_password = Txer.DEFAULT_PASSWORD;
        private string m_siteName = string.Empty;
        /// <summary>
        /// Which of the two dial strings to use next. Callers may set any value; the site reply
        /// wraps it modulo MAX_NUM_OF_IP_SUPPORTED and forces it to 0 when only one string exists.
        /// </summary>
        private int m_currentIPIdxToDial = DEFAULT_IP_IDX_TO_DIAL;
        /// <summary>
        /// Number of usable dial strings in the last site record, from 0 to 2; it stays at
        /// MAX_NUM_OF_IP_SUPPORTED until a record arrives.
        /// </summary>
        private int m_numOfIPToDial = MAX_NUM_OF_IP_SUPPORTED;
        
        /// <summary>
        /// These three are copied from the arm/disarm enabled reply and read by the settings reply
        /// that follows it.
        /// </summary>
        private bool m_armDisarmEnabled;
        private bool m_isDisarm = true;
        private bool m_isArmDisarmScheduleEnabled;
        /// <summary>
        /// Shown as "-" until a version reply, a TVT connect or an ONVIF device query fills them;
        /// TVT errors and failed ONVIF queries put "-" back.
        /// </summary>
        private string m_firmwareVersion = "-";
        private string m_modelNum = "-";

        /// <summary>
        /// Minimum count of enabled dial-back entries required when the unit lacks
        /// TXER_FEATURE_1_DIAL_BACK_ENTRY; Reset restores 1.
        /// </summary>
        private int m_numOfVSConnected = 1;
        /// <summary>
        /// Clone of the last dial-back settings handled; it is null until one has been handled, and
        /// Reset keeps it.
        /// </summary>
        private DialBackInfo m_dialBackInfo;

        /// <summary>
        /// Passed to the TVT connect call along with the URL and credentials; filled from the
        /// record for TVT sites.
        /// </summary>
        private string m_autoNatCode = "";
        private string m_autoNatUrl = "";
        /// <summary>
        /// Camera count used to scan recording state and to stop live streams. It stays at
        /// Global.MAX_NUM_OF_CAMERA until a connected state on a non-"MP" model reports
        /// getTotalCamSize.
        /// </summary>
        private int m_tvtCachedTotalNumOfCam = Global.MAX_NUM_OF_CAMERA;

        // Define delegates
        private event DecodedDataReceiveEvent m_decodedDataReceiveEvent;
        private event DisconnectEvent m_disconnectEvent;
        /// <summary>
        /// Set from the recording-enabled reply during REQ_REC_STATUS and read by the
        /// scheduled-recording reply that follows it; the two requests are sent in that order.
        /// Reset leaves this value as it was.
        /// </summary>
        private bool m_isManualRecEnabled;
        
        /// <summary>
        /// Bit flags from SiteCheckResult, joined with OR during the check and cleared by
        /// Reset.
        /// </summary>
        private int m_siteCheckWarningCode = (int)SiteCheckResult.Successfully;

        //TVT SDK
        private TELREVEX.TvtDvrSdk m_tvtSdk;
        /// <summary>
        /// Held in fields so the delegate instances given to setSysStateChangeCallback and
        /// setErrorCallback stay referenced for as long as this object lives.
        /// </summary>
        private TELREVEX.OnSysStateChanged mTvtOnSysStateChanged;
        private TELREVEX.OnError mTvtOnError;
        private string m_tvtUrl;
        private string m_tvtUsername;
        private string m_tvtPassword;
        /// <summary>
        /// TCP until a TVT site record supplies its own connection type.
        /// </summary>
        private GarraRex.Objects.SiteObj.ConnectionTypes m_connectionType = GarraRex.Objects.SiteObj.ConnectionTypes.TCP;
        /// <summary>
        /// Captured from SynchronizationContext.Current in the constructor, and TVT callbacks and
        /// connects are posted through it. When the constructor ran without a context, it is null
        /// and the callback handlers drop their notifications.
        /// </summary>
        private SynchronizationContext m_TvtUiContext;

        /// <summary>
        /// Created together with m_backgroundWorker on the first ONVIF check, then torn down and
        /// nulled when the worker finishes, so the next ONVIF check builds both again.
        /// </summary>
        private OnvifInterface m_onvifInterface;
        private System.ComponentModel.BackgroundWorker m_backgroundWorker;
        /// <summary>
        /// Record of the ONVIF site being checked; the worker thread reads its address and
        /// credentials.
        /// </summary>
        private GarraRex.Objects.SiteObj m_siteObj;
        private SynchronizationContext m_uiContext;
        /// <summary>
        /// Rounds of recording-enabled queries already repeated in this check; reset to 0 when the
        /// limit is reached and by Reset.
        /// </summary>
        private int m_recordingStatusRetryCount;

        public bool CurrentTxerOperationStatusIsPlayback
        {
            get
            {
                return m_currentTxerOperationStatusIsPlayback;
            }
        }

        public bool IsActive
        {
            get
            {
                return m_isActive;
            }

            set
            {
                m_isActive = value;
            }
        }

        public string GetFirmwareVersion()
        {
            return m_firmwareVersion;
        }

        public string GetModelNum()
        {
            return m_modelNum;
        }

        public int NumOfIPToDial
        {
            get
            {
                return m_numOfIPToDial;
            }
        }

        /// <summary>
        /// Setting this before ConnectToTxer selects Phone (0) or Phone2 (1); out-of-range values
        /// wrap modulo 2 when the record arrives.
        /// </summary>
        public int CurrentIPIdxToDial
        {
            get
            {
                return m_currentIPIdxToDial;
            }

            set
            {
                m_currentIPIdxToDial = value;
            }
        }

        public short Idx
        {
            get
            {
                return m_idx;
            }
        }

        /// <summary>
        /// Atomic read of the user count; the acknowledgement handler compares it with zero.
        /// </summary>
        public long ReadNumOfConnectedUser()
        {
            return Interlocked.Read(ref m_numOfConnectedUser);
        }

        public void IncrementNumOfConnectedUser()
        {
            Interlocked.Increment(ref m_numOfConnectedUser);
        }

        public void DecrementNumOfConnectedUser()
        {
            Interlocked.Decrement(ref m_numOfConnectedUser);
        }

        /// <summary>
        /// Brings the count to zero by adding its negation, e.g. 3 plus -3 gives 0.
        /// </summary>
        public void ResetNumOfConnectedUser()
        {
            Interlocked.Add(ref m_numOfConnectedUser, -m_numOfConnectedUser);
        }

		/// <summary>
		/// Last value sent by SendResolutionToTxer; Reset returns it to R160x120.
		/// </summary>
		public NetworkManager.Resolution VideoResolution
		{
			get
			{
				return m_videoResolution;
			}
		}

        /// <summary>
        /// Whether the most recent frame event was an intraframe; ResetFilter clears it.
        /// </summary>
        public bool IsSentIntraFrame
        {
            get
            {
                return m_isSentIntraFrame;
            }
        }

        public bool IsVideoFramePacket
        {
            get
            {
                return m_isVideoFramePacket;
            }
        }

        public bool IsPlaybackFramePacket
        {
            get
            {
                return m_isPlaybackFramePacket;
            }
        }

        /// <summary>
        /// Meant to be read after the check ends; see m_isSiteCheckPassed for the paths that set
        /// it.
        /// </summary>
        public bool IsSiteCheckPassed
        {
            get
            {
                return m_isSiteCheckPassed;
            }
        }

        /// <summary>
        /// Bits from SiteCheckResult ORed in by the check steps; test one with a bitwise AND, e.g.
        /// (code &amp; (int)SiteCheckResult.StatusArmed) != 0.
        /// </summary>
        public int GetSiteCheckWarningCode()
        {
            return m_siteCheckWarningCode;
        }

        /// <summary>
        /// Null until a dial-back settings reply has been handled.
        /// </summary>
        public DialBackInfo GetDialBackInfo()
        {
            return m_dialBackInfo;
        }

        public bool IsDialBackConnection
        {
            get 
            { 
                return m_isDialBackConnection; 
            }

            set
            {
                m_isDialBackConnection = value;
            }
        }

        public bool IsAlarmPacket
        {
            get
            {
                return m_isAlarmPacket;
            }
        }

        public bool IsScheduledRecordingEnabledPacket
        {
            get
            {
                return m_isScheduledRecordingEnabledPacket;
            }
        }

        public bool IsReqUserAccountPacket
        {
            get
            {
                return m_isReqUserAccountPacket;
            }
        }

        public bool IsRecEnableStatusPacket
        {
            get
            {
                return m_isRecEnableStatusPacket;
            }
        }

        public bool IsAlarmSetting
        {
            get
            {
                return m_isAlarmSetting;
            }
        }

        public bool IsSelectCameraPacket
        {
            get
            {
                return m_isSelectCameraPacket;
            }
        }

        public bool IsVideoSourceSetting
        {
            get
            {
                return m_isVideoSourceSetting;
            }
        }

        public bool IsTxerTimePacket
        {
            get
            {
                return m_isTxerTimePacket;
            }
        }

        public string SiteID
        {
            get
            {
                return m_siteID;
            }

            set
            {
                m_siteID = value;
            }
        }

        public string UserID
        {
            get
            {
                return m_userID;
            }

            set
            {
                m_userID = value;
            }
        }

        public ushort SelectedCamera
        {
            get
            {
                return m_selectedCamera;
            }
        }

        public bool IsEventImagePacket
        {
            get
            {
                return m_isEventImagePacket;
            }
        }

        public bool IsLocked
        {
            set
            {
                m_isLocked = value;
            }
        }

        /// <summary>
        /// True after SendTerminateToTxer has run on an unlocked instance, even before the
        /// terminate itself has been sent.
        /// </summary>
        public bool IsManualDisconnected
        {
            get
            {
                return m_isManualDisconnected;
            }
        }

        /// <summary>
        /// Subscriptions go to m_decodedDataReceiveEvent, which the acknowledgement handler invokes
        /// directly.
        /// </summary>
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent
        {
            add
            {
                m_decodedDataReceiveEvent += value;
            }

            remove
            {
                m_decodedDataReceiveEvent -= value;
            }
        }

        public event DisconnectEvent OnDisconnectEvent
        {
            add
            {
                m_disconnectEvent += value;
            }

            remove
            {
                m_disconnectEvent -= value;
            }
        }

        /// <summary>
        /// Read by the dial-back check when the one-entry feature is absent: with 3 here and only 2
        /// enabled entries, WarningDueToLessDialBackEntry is raised.
        /// </summary>
        public int NumOfVSConnected
        {
            get
            {
                return m_numOfVSConnected;
            }

            set
            {
                m_numOfVSConnected = value;
            }
        }

		//TVT SDK event        
        private void onTvtError(Int64 pUserHandle)
        {
			// Runs on the SDK's calling thread. The work is posted to the captured context, and
			// the error is dropped when no context was captured.
			if (m_TvtUiContext != null)
			{
                m_TvtUiContext.Post(new SendOrPostCallback(onTvtErrorInMainthread), null);
			}
        }

		

        /// <summary>
        /// Clears the version and model shown for the unit, stops the idle timer and reports the
        /// disconnect; m_status is left unchanged.
        /// </summary>
        private void onTvtErrorInMainthread(object state)
        {
            m_dataReceivedTimer.Stop();
            m_firmwareVersion = "-";
            m_modelNum = "-";
            if(m_disconnectEvent != null)
            {
                m_disconnectEvent.Invoke(this);
            }
            

        }
        /// <summary>
        /// The SDK state is read here, on the callback thread, and passed by value to the posted
        /// handler, so the handler sees the state current at callback time. camId is not used.
        /// </summary>
        private void onTvtSystemStateChanged(Int64 pUserHandle, int camId)
        {
            if (m_tvtSdk == null)
            {
                return;
            }

            int state = m_tvtSdk.getSysState();

            if (m_TvtUiContext != null)
            {
                m_TvtUiContext.Post(new SendOrPostCallback(onTvtSystemStateChangedInMainThread), state);
            }

        }

        /// <summary>
        /// Every state sets m_status to NONE; only the disconnected and connected states do more.
        /// </summary>
        private void onTvtSystemStateChangedInMainThread(object state)
        {
            int st = (int)state;
            m_status = Status.NONE;
            switch(st)
            {
                   
                // Reports the disconnect first, then calls stopLive for each camera index below
                // m_tvtCachedTotalNumOfCam.
                case (int)TELREVEX.TvtDvrSdk.SYS_STATE.SS_DISCONNECTED:
                    if (m_disconnectEvent != null)
                    {
                        m_disconnectEvent.Invoke(this);
                    }
                    for (int i = 0; i < m_tvtCachedTotalNumOfCam; i++)
                    {
                        m_tvtSdk.stopLive(i);
                    }
                    break;

                case (int) TELREVEX.TvtDvrSdk.SYS_STATE.SS_CONNECTED:
                    // The unit has answered, so the idle timer is stopped; the check results are
                    // read straight from the SDK.
                    m_dataReceivedTimer.Stop();
                    m_isSiteCheckPassed = true;
                    m_firmwareVersion = m_tvtSdk.getFirmwareVersion();
                    // An empty firmware string is shown as "-", like the other unknown cases.
                    if (m_firmwareVersion.Equals(""))
                        m_firmwareVersion = "-";
                    m_modelNum = m_tvtSdk.getModel();
                    // Model "MP" skips the recording scan and finishes with version and model
                    // only. Other models gain SupportRecording and report their camera count.
                    if(m_modelNum != "MP")    //Not Txhd backward compatible 
                    {
                        m_siteCheckWarningCode |= (int)SiteCheckResult.SupportRecording;
                        m_tvtCachedTotalNumOfCam = m_tvtSdk.getTotalCamSize();
                        bool isAnyTxerRecording = false;
                        for (int i = 0; i < m_tvtCachedTotalNumOfCam; i++)
                        {
                            if (m_tvtSdk.isCamStartRecording(i))
                            {
                                isAnyTxerRecording = true;
                                break;
                            }

                        }
                        // A single negative scan is confirmed by one more scan after a 5 s pause
                        // on the context thread. Only two negative scans produce the not-recording
                        // warning, and only when EnableNotRecordingChecking is set.
                        if (!isAnyTxerRecording)
                        {
                            System.Threading.Thread.Sleep(5000);
                            isAnyTxerRecording = false;
                            for (int i = 0; i < m_tvtCachedTotalNumOfCam; i++)
                            {
                                if (m_tvtSdk.isCamStartRecording(i))
                                {
                                    isAnyTxerRecording = true;
                                    break;
                                }

                            }

                        }
                        if (isAnyTxerRecording)
                        {
                            m_siteCheckWarningCode |= (int)SiteCheckResult.StatusRecordingEnabled;
                        }
                        else if (m_checkingOption.EnableNotRecordingChecking)
                        { 
                            m_siteCheckWarningCode |= (int)SiteCheckResult.WarningDueToRecordingNotEnabled;
                        }
                    }
                    // Marks the check passed and ends the session through DisconnectTxer, which
                    // calls m_tvtSdk.disconnect for GarraRex-type sites.
                    FinishCheckingHandle();
                    break;
            }
        }

        private void TvtConnectInMainThread(object state)
        {
            // The SDK object and its callbacks are set up once, and later connects reuse them. The
            // state argument is not read.
            if (m_tvtSdk == null)
            {
                m_tvtSdk = new TELREVEX.TvtDvrSdk();
                mTvtOnSysStateChanged = new TELREVEX.OnSysStateChanged(onTvtSystemStateChanged);
                m_tvtSdk.setSysStateChangeCallback(mTvtOnSysStateChanged, 0);
                mTvtOnError = new TELREVEX.OnError(onTvtError);
                m_tvtSdk.setErrorCallback(mTvtOnError, 0);
            }
            // The idle timer runs from the connect request, so a connect that never reaches
            // SS_CONNECTED is handled by the timeout while IsActive is set. m_prevDataReceivedTime
            // is not refreshed here.
            m_dataReceivedTimer.Start();

            // Connects with the dial string or resolved address in m_tvtUrl, plus the credentials,
            // connection type and auto-NAT values taken from the site record.
            m_tvtSdk.connect(m_tvtUrl, m_tvtUsername, m_tvtPassword, 1000, 0,m_connectionType, m_autoNatCode,m_autoNatUrl);

        }
        
        //TVT END
        /// <summary>
        /// Default constructor which Txerset index and class library variable members
        /// </summary>
        /// <param name="idx">Index to differentiate each Txer</param>
        /// <param name="ic">Setup infrastructure library variable</param>
        /// <param name="slinkManager">Slink manager object to resolve sureLINK address</param>

        public Txer(short idx, IC.VVInfoClient ic, SlinkManager slinkManager)
        {
            // Subscribes every handler before any connect is made, keeps the idle timer stopped,
            // and captures the creating thread's synchronization context for TVT callbacks.
            m_ic = ic;
            m_idx = idx;
            m_slinkManager = slinkManager;            
            // Tags the socket with this instance's index, e.g. index 3 gives "Txer3".
            m_networkManager.SetSocketUnitCode("Txer" + idx);
            InitTxerCallBack();

            m_dataReceivedTimer.Stop();

            m_siteRecvDel = new SiteReceivedDel(m_ssic_OnSiteReceivedEvent);
			m_TvtUiContext = SynchronizationContext.Current;
            m_uiContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Read by every step of the check chain to choose which requests to send and which
        /// warnings to raise; set it through SetCheckingOption before ConnectToTxer.
        /// </summary>
        private SiteCheckManager.CheckingOptions m_checkingOption;
        public void SetCheckingOption(SiteCheckManager.CheckingOptions checkingOption)
        {
            m_checkingOption = checkingOption;
        }
       
        /// <summary>
        /// Returns the session state to defaults and stops the idle timer; call it before reusing
        /// the instance for another site. It does not touch event subscribers, the TVT SDK object
        /// or the ONVIF worker.
        /// </summary>
        public void Reset()
        {
            IsActive = false;
            m_networkManager.Reset();
            // GarraRex is the default so that DisconnectTxer can act before a site record sets the
            // real type.
            m_siteType = SiteType.GarraRex;
            m_siteCheckWarningCode = (int)SiteCheckResult.Successfully;
            m_numOfVSConnected = 1;
            m_prevDataReceivedTime = DateTime.Now;
            m_isLocked = false;
            m_lastUpdatedTxerDateTime = DateTime.Now;
            m_recordingStatusRetryCount = 0;

            // Reset variables
            m_status = Status.NONE;
            m_reqDBStatus = ReqDBStatus.NONE;
            reqTxerTimeStatus = ReqTxerTimeStatus.NONE;
            m_siteID = string.Empty;
            m_userID = string.Empty;
            m_deviceType = 0;
            m_videoResolution = Resolution.R160x120;
            m_selectedCamera = DEFAULT_SELECT_CAM_MASK;

            // Same zeroing as ResetNumOfConnectedUser.
            Interlocked.Add(ref m_numOfConnectedUser, -m_numOfConnectedUser);
            m_isDialBackConnection = false;
            m_isSentIntraFrame = false;
            m_isVideoFramePacket = false;
            m_isPlaybackFramePacket = false;
            m_isAlarmPacket = false;
            m_isScheduledRecordingEnabledPacket = false;
            m_isReqUserAccountPacket = false;
            m_isRecEnableStatusPacket = false;
            m_isAlarmSetting = false;
            m_isSelectCameraPacket = false;
            m_isVideoSourceSetting = false;
            m_isEventImagePacket = false;
            m_isTxerTimePacket = false;

            m_password = DEFAULT_PASSWORD;
            m_siteName = string.Empty;

            m_isSendingIntraFrameData = false;
            m_isManualDisconnected = false;

            m_selectedAudioMask = 1;
            m_isAutoRedial = false;

            m_prevCurrentTxerOperationStatusIsPlayback = false;
            m_currentTxerOperationStatusIsPlayback = false;

            m_numOfIPToDial = MAX_NUM_OF_IP_SUPPORTED;
            m_reqTxerStartDateTime = DateTime.Now;

            m_isSiteCheckPassed = false;
            m_isLocked = false;
            m_dataReceivedTimer.Stop();

            m_armDisarmEnabled = false;
            m_isDisarm = true;
            m_isArmDisarmScheduleEnabled = false;
        }

        public void AssignSocketHandle(Socket workerSocket)
        {
            if (m_networkManager != null)
                m_networkManager.AssignSocketHandle(workerSocket);
        }

        public void CreateSocketHandle()
        {
            if (m_networkManager != null)
                m_networkManager.CreateSocketHandle();
        }

        /// <summary>
        /// Each subscription here has a matching removal in Dispose, so a handler added here needs
        /// a removal there too. Removal with a new delegate works because C# delegates compare
        /// equal when their target and method match.
        /// </summary>
        private void InitTxerCallBack()
        {
            m_dataReceivedTimer.Elapsed += new ElapsedEventHandler(m_dataReceivedTimer_Elapsed);
            m_networkManager.OnConnectEventHandler += new NetworkManager.NetworkManager.ConnectEventHandler(m_networkManager_OnConnectEventHandler);
            m_networkManager.OnConnectFailEvent += new NetworkManager.NetworkManager.ConnectFailEvent(m_networkManager_OnConnectFailEvent);
            m_networkManager.OnDisconnectEvent += new NetworkManager.NetworkManager.DisconnectEvent(m_networkManager_OnDisconnectEvent);
            m_networkManager.OnIntraframePacketReceiveEvent += new NetworkManager.NetworkManager.IntraframePacketReceiveEvent(m_networkManager_OnIntraframePacketReceivedEvent);
            m_networkManager.OnReplyRefKeyPacketReceiveEvent += new NetworkManager.NetworkManager.ReplyRefKeyPacketReceiveEvent(m_networkManager_OnReplyRefKeyPacketReceiveEvent);
            m_networkManager.OnAcknowledgementPacketReceiveEvent += new NetworkManager.NetworkManager.AcknowledgementPacketReceiveEvent(m_networkManager_OnAcknowledgementPacketReceived);
            m_networkManager.OnFeatureListReceiveEvent += new NetworkManager.NetworkManager.FeatureListReceiveEvent(m_networkManager_OnFeatureListReceiveEvent);
            m_networkManager.OnAdvancedSecurityModeReceiveEvent += new NetworkManager.NetworkManager.AdvancedSecurityModeReceiveEvent(m_networkManager_OnAdvancedSecurityModeReceiveEvent);
            m_networkManager.OnVersionInfoReceiveEvent += new NetworkManager.NetworkManager.VersionInfoReceiveEvent(m_networkManager_OnVersionInfoReceiveEvent);
            m_networkManager.OnTxerIDReceiveEvent += new NetworkManager.NetworkManager.TxerIDReceiveEvent(m_networkManager_OnTxerIDReceiveEvent);

            m_networkManager.OnAlarmPacketDataReceiveEvent += new NetworkManager.NetworkManager.AlarmPacketDataReceiveEvent(m_networkManager_OnAlarmPacketDataReceiveEvent);
            m_networkManager.OnScheduledRecordingEnabledReceiveEvent += new NetworkManager.NetworkManager.ScheduledRecordingEnabledReceiveEvent(m_networkManager_OnScheduledRecordingEnabledReceiveEvent);
            m_networkManager.OnReqUserAccountPacketReceiveEvent += new NetworkManager.NetworkManager.ReqUserAccountPacketReceiveEvent(m_networkManager_OnReqUserAccountPacketReceiveEvent);
            m_networkManager.OnRecEnableStatusPacketReceiveEvent += new NetworkManager.NetworkManager.RecEnableStatusPacketReceiveEvent(m_networkManager_OnRecEnableStatusPacketReceiveEvent);
            m_networkManager.OnAlarmEventSettingPacketReceiveEvent += new NetworkManager.NetworkManager.AlarmEventSettingPacketReceiveEvent(m_networkManager_OnAlarmEventSettingPacketReceiveEvent);
            m_networkManager.OnSelectCameraPacketDataRecieveEvent += new NetworkManager.NetworkManager.SelectCameraPacketDataRecieveEvent(m_networkManager_OnSelectCameraPacketDataRecieveEvent);
            m_networkManager.OnVideoSourceSettingPacketReceiveEvent += new NetworkManager.NetworkManager.VideoSourceSettingPacketReceiveEvent(m_networkManager_OnVideoSourceSettingPacketReceiveEvent);
            m_networkManager.OnTxerTimePacketReceiveEvent += new NetworkManager.NetworkManager.TxerTimePacketReceiveEvent(m_networkManager_OnTxerTimePacketReceiveEvent);

            m_networkManager.OnGeneralActionSettingPacketReceiveEvent += new NetworkManager.NetworkManager.GeneralActionSettingPacketReceiveEvent(m_networkManager_OnGeneralActionSettingPacketReceiveEvent);
            m_networkManager.OnArmDisarmEnabledPacketReceiveEvent += new NetworkManager.NetworkManager.ArmDisarmEnabledPacketReceiveEvent(m_networkManager_OnArmDisarmEnabledPacketReceiveEvent);
            m_networkManager.OnArmDisarmSettingsReceiveEvent += new NetworkManager.NetworkManager.ArmDisarmSettingsReceiveEvent(m_networkManager_OnArmDisarmSettingsReceiveEvent);

            m_networkManager.OnRecStatusPacketReceiveEvent += new NetworkManager.NetworkManager.RecStatusPacketReceiveEvent(m_networkManager_OnRecStatusPacketReceiveEvent);

            // Site replies can arrive through this event as well as through m_siteRecvDel;
            // m_reqDBStatus decides whether a reply is acted on.
            m_ic.OnSiteReceivedEvent += new IC.VVInfoClient.SiteReceivedEvent(m_ssic_OnSiteReceivedEvent);
        }

        /// <summary>
        /// Last recording step, reached only when manual recording is enabled. Any true entry sets
        /// StatusRecordingEnabled, e.g. [false, true, false]. A null or all-false array adds the
        /// manual-but-not-recording warning when EnableNotRecordingChecking is set. In both cases
        /// the arm/disarm step follows.
        /// </summary>
        void m_networkManager_OnRecStatusPacketReceiveEvent(object sender, bool[] recordingCamStatus)
        {
            if (m_status == Status.REQ_REC_STATUS)
            {
                bool foundRecording = false;
                if (recordingCamStatus != null)
                {
                    for (int idx = 0; idx < recordingCamStatus.Length; idx++)
                    {
                        if (recordingCamStatus[idx])
                        {
                            foundRecording = true;
                            m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.StatusRecordingEnabled;
                            break;
                        }
                    }
                }
                if (!foundRecording && m_checkingOption.EnableNotRecordingChecking)
                {
                    m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.WarningDueToEnabledManualRecordingButNoRecording;
                }
                ArmDisarmCheckingHandle();
            }
        }

        /// <summary>
        /// Second arm/disarm reply; it uses the flags stored by the enabled reply, not its own
        /// enabled argument. Arming on, not disarmed, type Schedule and schedule enabled adds four
        /// bits: StatusArmDisarmEnabled, StatusArmed, StatusSelectedArmDisarmType and
        /// StatusScheduleArmDisarmStarted. The dial-back step follows in each case.
        /// </summary>
        void m_networkManager_OnArmDisarmSettingsReceiveEvent(object sender, bool enabled, ArmDisarmType armDisarmType)
        {
            if (m_status == Status.REQ_ARM_DISARM_STATUS)
            {
                if (m_armDisarmEnabled)
                {
                    m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.StatusArmDisarmEnabled;

                    if (!m_isDisarm)
                    {
                        m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.StatusArmed;
                    }

                    if (armDisarmType == ArmDisarmType.Schedule)
                    {
                        m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.StatusSelectedArmDisarmType;
                    }

                    if (armDisarmType == ArmDisarmType.Schedule && m_isArmDisarmScheduleEnabled)
                    {
                        m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.StatusScheduleArmDisarmStarted;
                    }
                }
                DialBackSettingCheckingHandle();
            }
        }

        /// <summary>
        /// Final data step; only DialBack replies during REQ_DIAL_BACK_SETTING count, and data that
        /// is not a DialBackInfo leaves the step waiting. Enabled entries are those whose Type is
        /// not Disabled. Units with TXER_FEATURE_1_DIAL_BACK_ENTRY need at least one, and others
        /// need m_numOfVSConnected.
        /// </summary>
        void m_networkManager_OnGeneralActionSettingPacketReceiveEvent(object sender, FenriNia.FenriNia.EventActions action, object data)
        {
            if (action == FenriNia.FenriNia.EventActions.DialBack)
            {
                if (m_status == Status.REQ_DIAL_BACK_SETTING)
                {
                    DialBackInfo interDialBackInfo = data as DialBackInfo;
                    if (interDialBackInfo != null)
                    {
                        m_dialBackInfo = (DialBackInfo)interDialBackInfo.Clone();
                        int enabledDBEntry = 0;
                        for (int idx = 0; idx < interDialBackInfo.Entry.Length; idx++)
                        {
                            if (interDialBackInfo.Entry[idx].Type != DialBackEntryTypes.Disabled)
                            {
                                enabledDBEntry++;
                            }
                        }

                        if (m_checkingOption.EnableNotEnoughDialBackEntryChecking)
                        {
                            if (m_networkManager.IsSupportFeature(FeatureList.TXER_FEATURE_1_DIAL_BACK_ENTRY))
                            {
                                if (enabledDBEntry <= 0)
                                {
                                    m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.WarningDueToLessDialBackEntry;
                                }
                            }
                            else
                            {
                                // e.g. 2 connected with 1 enabled entry gives
                                // WarningDueToLessDialBackEntry.
                                if (enabledDBEntry < m_numOfVSConnected)
                                {
                                    m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.WarningDueToLessDialBackEntry;
                                }
                            }
                        }

                        if (m_checkingOption.EnableNotEnoughDialBackRetryCountChecking)
                        {
                            // Retry counts below SiteCheckManager.MIN_NUM_OF_DIAL_BACK_RETRY_COUNT
                            // raise a warning, except NoLimit, which is excluded from the
                            // comparison.
                            if ((int)interDialBackInfo.RetryCount < SiteCheckManager.MIN_NUM_OF_DIAL_BACK_RETRY_COUNT && interDialBackInfo.RetryCount != GeneralEventActionCount.NoLimit) //Do not check if retry count = 0
                            {
                                m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.WarningDueToLessDialBackRetryCount;
                            }
                        }
                        // The check ends only after a usable reply. Both dial-back requests are
                        // sent, but only this general reply moves the chain on.
                        FinishCheckingHandle();
                    }
                }
            }
        }

        /// <summary>
        /// Also returns true when there is no network manager.
        /// </summary>
        public bool GetIsSupport1DialBackEntry()
        {
            if (m_networkManager == null || m_networkManager.IsSupportFeature(FeatureList.TXER_FEATURE_1_DIAL_BACK_ENTRY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// First arm/disarm reply. When enabled, the flags are kept for the settings reply and a
        /// settings request is sent. When disabled, the chain moves straight to dial-back without
        /// adding any arm/disarm bits.
        /// </summary>
        void m_networkManager_OnArmDisarmEnabledPacketReceiveEvent(object sender, bool enabled, bool isDisarm, bool isScheduleEnabled)
        {
            if (m_status == Status.REQ_ARM_DISARM_STATUS)
            {
                if (enabled)
                {
                    m_armDisarmEnabled = enabled;
                    m_isDisarm = isDisarm;
                    m_isArmDisarmScheduleEnabled = isScheduleEnabled;
                    m_networkManager.SendReqArmDisarmSettings();
                }
                else
                {
                    DialBackSettingCheckingHandle();
                }
            }       
        }

        private void m_requestDataTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            AsyncLogWriter.logMessage(this, "Time out waiting for data");
            m_networkManager.Disconnect();
        }

        /// <summary>
        /// Socket loss on the NetworkManager path reaches subscribers through DisconnectHandle,
        /// which also stops the idle timer.
        /// </summary>
        private void m_networkManager_OnDisconnectEvent(object sender)
        {
            DisconnectHandle();
        }

        /// <summary>
        /// Clear all packet filters.
        /// </summary>
        public void ResetFilter()
        {
            // m_isEventImagePacket is not among the flags cleared here; a frame event or Reset
            // clears it.
            m_isVideoFramePacket = false;
            m_isPlaybackFramePacket = false;
            m_isSentIntraFrame = false;
            m_isAlarmPacket = false;
            m_isScheduledRecordingEnabledPacket = false;
            m_isReqUserAccountPacket = false;
            m_isRecEnableStatusPacket = false;
            m_isAlarmSetting = false;
            m_isSelectCameraPacket = false;
            m_isVideoSourceSetting = false;
            m_isTxerTimePacket = false;          
        }

        
        private void m_networkManager_OnSelectCameraPacketDataRecieveEvent(object sender, byte[] buffer)
        {
            m_isSelectCameraPacket = true;
        }

        private void m_networkManager_OnAlarmEventSettingPacketReceiveEvent(object sender)
        {
            m_isAlarmSetting = true;
        }

        private void m_networkManager_OnVideoSourceSettingPacketReceiveEvent(object sender)
        {
            m_isVideoSourceSetting = true;
        }

        /// <summary>
        /// Stores the manual-recording state only while REQ_REC_STATUS is current; the
        /// scheduled-recording reply reads it next.
        /// </summary>
        private void m_networkManager_OnRecEnableStatusPacketReceiveEvent(object sender, bool enabled)
        {
            m_isRecEnableStatusPacket = true;
            if (m_status == Status.REQ_REC_STATUS)
            {
                m_isManualRecEnabled = enabled;
            }
        }

        private void m_networkManager_OnReqUserAccountPacketReceiveEvent(object sender)
        {
            m_isReqUserAccountPacket = true;
        }

        private bool IsValidFrameData(byte[] data)
        {
            byte xorResult = data[0];

            for (int idx = 1; idx < data.Length; idx++)
            {
                xorResult = (byte)(xorResult ^ data[idx]);
            }

            return xorResult == 90 ? true : false;
        }

        /// <summary>
        /// Every frame refreshes the idle clock. Live frames also refresh m_lastUpdatedTxerDateTime
        /// from the camera time, and playback frames do not. The flags then describe this frame for
        /// pollers.
        /// </summary>
        private void m_networkManager_OnIntraframePacketReceivedEvent(object sender, bool isIntraframe, bool isPlaybackFrame)
        {
            UpdateDataReceivedTimer();
            if (m_networkManager != null && !isPlaybackFrame)
            {
                m_lastUpdatedTxerDateTime = m_networkManager.GetCamDateTime();
            }

            m_currentTxerOperationStatusIsPlayback = isPlaybackFrame;
            if (m_prevCurrentTxerOperationStatusIsPlayback != m_currentTxerOperationStatusIsPlayback)
            {
                m_prevCurrentTxerOperationStatusIsPlayback = m_currentTxerOperationStatusIsPlayback;
            }

            m_isVideoFramePacket = true;
            m_isPlaybackFramePacket = isPlaybackFrame;
            m_isEventImagePacket = false;
            m_isSentIntraFrame = isIntraframe;
            m_isSendingIntraFrameData = m_isSentIntraFrame;
        }

        private void m_networkManager_OnAlarmPacketDataReceiveEvent(object sender)
        {
            m_isAlarmPacket = true;
        }
    
        /// <summary>
        /// Decides the recording part of the check. If scheduled and manual recording both read
        /// disabled, it sleeps, resends both requests and returns, until
        /// MAX_RECORDING_STATUS_RETRY_COUNT rounds are used; it then warns and falls through. With
        /// EnableRecordingStatusChecking, manual recording leads to a per-camera status request
        /// answered in OnRecStatusPacketReceiveEvent; otherwise the arm/disarm step follows.
        /// </summary>
        private void m_networkManager_OnScheduledRecordingEnabledReceiveEvent(object sender, bool enabled)
        {
            m_isScheduledRecordingEnabledPacket = true;
            if (m_status == Status.REQ_REC_STATUS)
            {
                if (enabled == false && m_isManualRecEnabled == false)
                {
                    if (m_recordingStatusRetryCount >= MAX_RECORDING_STATUS_RETRY_COUNT)
                    {
                        m_recordingStatusRetryCount = 0;
                        if (m_checkingOption.EnableNotRecordingChecking)
                        {
                            m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.WarningDueToRecordingNotEnabled;
                        }
                    }
                    else
                    {
                        // Blocks the thread that delivered this reply for 5 s before asking again;
                        // the next pair of replies re-enters this handler.
                        Thread.Sleep(DEFAULT_RECORDING_STATUS_RETRY_DELAY_IN_SECOND * 1000);
                        m_recordingStatusRetryCount++;
                        m_networkManager.SendReqRecordingEnabled();
                        m_networkManager.SendReqScheduleRecordingEnabled();
                        return;
                    }
                }

                if(m_checkingOption.EnableRecordingStatusChecking)
                {
                    if (enabled)
                    {
                        m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.StatusSelectedRecordingType;
                    }

                    if (m_isManualRecEnabled)
                    {
                        m_networkManager.SendReqRecordingStatus();
                    }
                    else
                    {
                        ArmDisarmCheckingHandle();
                    }
                }
                else
                {
                    ArmDisarmCheckingHandle();
                }
            }
		}

        /// <summary>
        /// First check step after the feature list. Both requests need
        /// TVT_FEATURE_PPB_TX_REC_STATUS, and units without it skip straight to arm/disarm with no
        /// recording bits.
        /// </summary>
        private void RecordingEnabledCheckingHandle()
        {
            if (m_checkingOption.EnableRecordingStatusChecking &&
                m_networkManager.IsSupportFeature(FeatureList.TVT_FEATURE_PPB_TX_REC_STATUS))
            {
                m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.SupportRecording;
            }

            if ((m_checkingOption.EnableNotRecordingChecking || m_checkingOption.EnableRecordingStatusChecking) 
                && m_networkManager.IsSupportFeature(FeatureList.TVT_FEATURE_PPB_TX_REC_STATUS))
            {
                m_status = Status.REQ_REC_STATUS;
                m_networkManager.SendReqRecordingEnabled();
                m_networkManager.SendReqScheduleRecordingEnabled();
                return;
            }
            
            ArmDisarmCheckingHandle();
        }

        /// <summary>
        /// SupportArmDisarm is added only when the status request is actually sent; the reply
        /// continues in OnArmDisarmEnabledPacketReceiveEvent.
        /// </summary>
        private void ArmDisarmCheckingHandle()
        {
            if (m_checkingOption.EnableArmDisarmStatusChecking && GetIsSupportArmDisarmInputFeature())
            {
                m_status = Status.REQ_ARM_DISARM_STATUS;
                m_networkManager.SendReqArmDisarmStatus();
                m_siteCheckWarningCode = m_siteCheckWarningCode | (int)SiteCheckResult.SupportArmDisarm;
            }
            else
            {
                DialBackSettingCheckingHandle();
            }
        }

        /// <summary>
        /// Units whose serial prefix is exactly "VTC" count as supporting arm/disarm input whatever
        /// their feature list says.
        /// </summary>
        private bool GetIsSupportArmDisarmInputFeature()
        {
            if (m_networkManager.GetTxerSerialNoPrefix() == "VTC")
            {
                return true;
            }
            return m_networkManager.IsSupportFeature(FeatureList.TXER_FEATURE_SECOND_DI);
        }
        
        /// <summary>
        /// Sends both dial-back requests when either dial-back check is on and the unit has
        /// TXER_FEATURE_DIAL_BACK; otherwise the check finishes here.
        /// </summary>
        private void DialBackSettingCheckingHandle()
        {
            if ((m_checkingOption.EnableNotEnoughDialBackEntryChecking || m_checkingOption.EnableNotEnoughDialBackRetryCountChecking) &&
                m_networkManager.IsSupportFeature(FeatureList.TXER_FEATURE_DIAL_BACK))
            {
                m_status = Status.REQ_DIAL_BACK_SETTING;
                m_networkManager.SendReqEventIndependentActionSettings(FenriNia.FenriNia.EventActions.DialBack);
                m_networkManager.SendReqGeneralActionSettings(FenriNia.FenriNia.EventActions.DialBack);
            }
            else
            {
                FinishCheckingHandle();
            }
        }

        /// <summary>
        /// End of the chain that runs ID, version, feature list, recording, arm/disarm, dial-back.
        /// The results stay in m_siteCheckWarningCode and m_isSiteCheckPassed after the disconnect.
        /// </summary>
        private void FinishCheckingHandle()
        {
            m_status = Status.NONE;
            m_isSiteCheckPassed = true;
            DisconnectTxer();
        }

        /// <summary>
        /// EnableDisarmChecking counts here although no step reads it, so it alone still makes the
        /// chain request version info. With every option false, a serial match finishes at once and
        /// firmware and model keep their earlier values.
        /// </summary>
        private bool IsAnyCheckingOptionEnabled()
        {
            if (m_checkingOption.EnableDisarmChecking ||
                m_checkingOption.EnableNotEnoughDialBackEntryChecking ||
                m_checkingOption.EnableNotEnoughDialBackRetryCountChecking ||
                m_checkingOption.EnableNotRecordingChecking ||
                m_checkingOption.EnableRecordingStatusChecking ||
                m_checkingOption.EnableArmDisarmStatusChecking)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Connects to the resolved address once the sureLINK address has been resolved.
        /// </summary>
        private void onSlinkResolveDone(GarraRexSureLink slinkEng, string url,
            int slinkLastError, int urlType, string ip, int port)
        {
            // A resolve counts as successful only with a non-negative error code, a non-empty IP
            // and a positive port. Anything else is logged to m_ic as TRANSMITTER_NOT_FOUND unless
            // auto-redial is on, then handed to HandleError.
            if (slinkLastError >= 0 && !String.IsNullOrEmpty(ip) && port > 0)
            {
                if (ip!=string.Empty && port>0)
                {
                    string url11 = string.Empty;

                    url11 = url11 + ip;
                    url11 = url11 + ":";
                    url11 = url11 + port;

                    AsyncLogWriter.logMessage(this, "Try to dial to Txer with IP=" + ip + ":" + port + ".");
                    // TVT sites get the resolved ip:port as their URL and connect on the captured
                    // context; other units dial through the network manager.
                    if (IsTVT())
                    {
                        string url2 = ip + ":" + port;
                        m_tvtUrl = url2;
                        m_TvtUiContext.Post(new SendOrPostCallback(TvtConnectInMainThread), true);
                    }
                    else
                    {
                        m_networkManager.Connect(ip, port);
                    }
                }
            }
            else
            {
                AsyncLogWriter.logError(this, "Cannot decode SureLink message");
                if (m_ic.IsConnected() && m_isAutoRedial == false)
                {
                    int returnCode = m_ic.LogError(m_siteID, m_userID, (short)ProjectGlobal.ProjectGlobal.TRANSMITTER_NOT_FOUND);
                    if (returnCode < 0)
                    {
                        AsyncLogWriter.logMessage(this, "Return code=" + returnCode);
                    }
                }
                // Raises the disconnect only when the instance is active and neither connected nor
                // logged in.
                HandleError();
            }
            
        }
        
        /// <summary>
        /// Method to receive Txer's ID
        /// </summary>
        /// <param name="sender">Calling object</param>
        private void m_networkManager_OnTxerIDReceiveEvent(object sender)
        {
            // Runs after InitTxer's ID request; the unit's prefix and serial are joined and
            // compared with the record's Serial_Num ignoring case. For example, prefix "AB" and
            // serial "123" match "ab123", and an empty serial compares the prefix alone. A match
            // marks the site passed and then requests version info with the site's UUID or
            // finishes. A mismatch disconnects without marking it passed.
            try
            {
                // Control replies clear the frame flags so pollers do not take this packet for
                // video.
                m_isVideoFramePacket = false;
                m_isPlaybackFramePacket = false;
                if (m_status == Status.REQ_TXER_ID)
                {
                    string txerSerialNo = m_networkManager.GetTxerSerialNo();
                    string prefix = m_networkManager.GetTxerSerialNoPrefix();
                    if (txerSerialNo != string.Empty)
                    {
                        prefix = prefix + txerSerialNo;
                        AsyncLogWriter.logMessage(this, "Txer with serial no = " + prefix + " is received.");
                    }                                                            

                    if (prefix.ToUpper().Equals(m_siteSerialNo.ToUpper()))
                    {
                        m_isSiteCheckPassed = true;
                        if (IsAnyCheckingOptionEnabled())
                        {
                            AsyncLogWriter.logMessage(this, "REQ_VERSION_INFO");
                            m_status = Status.REQ_VERSION_INFO;
                            byte[] uuid = EnvironmentManager.SiteUUIDManager.GetUUID(this, m_siteID);
                            m_networkManager.SendReqVersionInfo(uuid);
                        }
                        else
                        {
                            FinishCheckingHandle();
                        }
                    }
                    else
                    {
                        AsyncLogWriter.logError(this, "Serial no not match in database.");
                        DisconnectTxer();
                    }
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// Formats the version for display, keeps the model, and continues to the feature list only
        /// for RX-type units; any other type is disconnected without adding bits.
        /// </summary>
        private void m_networkManager_OnVersionInfoReceiveEvent(object sender)
        {
            try
            {
                m_isVideoFramePacket = false;
                m_isPlaybackFramePacket = false;
                if (m_status == Status.REQ_VERSION_INFO)
                {
                    VersionInfo versionInfo = m_networkManager.GetVersionInfo();
                    // A five-character version such as 12345 becomes 1.23.45; see
                    // AddDotToFirmwareVersion.
                    m_firmwareVersion = AddDotToFirmwareVersion(versionInfo.versionNo);
                    m_modelNum = versionInfo.modelNum;
                    
                    if (versionInfo.txerType == TxerType.RX)
                    {
                        m_status = Status.REQ_FEATURE_LIST;
                        m_networkManager.SendReqFeatureList();
                    }
                    else
                    {
                        AsyncLogWriter.logError(this, "This is not a RX txer");
                        DisconnectTxer();
                    }
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }
		
		public bool IsInAdvancedSecurityMode()
		{
			return m_networkManager.IsInAdvancedSecurityMode();
		}

        /// <summary>
        /// Compares the record's security mode with the unit's. Advanced in both leads to a
        /// reference key request, and basic in both sends the connection type and a basic login. A
        /// mismatch in either direction logs and disconnects.
        /// </summary>
        private void m_networkManager_OnAdvancedSecurityModeReceiveEvent(object sender)
        {
            try
            {
                m_isVideoFramePacket = false;
                m_isPlaybackFramePacket = false;
                if (m_status == Status.REQ_ASM_MODE)
                {
                    if (m_siteIsADVInDB)
                    {
                        if (!IsInAdvancedSecurityMode())
                        {
                            // Invalid login info
                            // No match security mode
                            AsyncLogWriter.logError(this, "Incorrect security mode.");
                            DisconnectTxer();
                            return;
                        }
                    }
                    else
                    {
                        if (IsInAdvancedSecurityMode())
                        {
                            // Invalid login info
                            // No match security mode
                            AsyncLogWriter.logError(this, "Incorrect security mode.");
                            DisconnectTxer();
                            return;
                        }
                    }

                    if (IsInAdvancedSecurityMode())
                    {
                        AsyncLogWriter.logMessage(this, "REQ_REF_KEY");
                        m_status = Status.REQ_REF_KEY;
                        m_networkManager.SendReqRefKey();
                    }
                    else
                    {
                        AsyncLogWriter.logMessage(this, "Basic security mode");
                        AsyncLogWriter.logMessage(this, "SEND_LOGIN_INFO");

						if (m_siteIsADVInDB)
                        {
                            // Invalid login info
                            // No match security mode
                            AsyncLogWriter.logError(this, "Incorrect security mode.");
                            DisconnectTxer();
                        }
                        else
                        {
                            m_status = Status.SEND_LOGIN_INFO;
                            if (m_isDialBackConnection && m_isEventImageEnabled)
                            {
                                // Set before login so that a dial-back session with event images
                                // starts with this video type.
                                m_networkManager.SetStartupVideoType(1);
                            }

                            // The connection type is sent ahead of the login info; the
                            // acknowledgement handler then judges the login.
                            m_networkManager.SendConnectionType((ConnectionType)m_deviceType);
                            m_networkManager.SendBSMLoginInfo(m_password);
                           
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// With the feature list received, IsSupportFeature can answer, so the option-driven steps
        /// start here.
        /// </summary>
        void m_networkManager_OnFeatureListReceiveEvent(object sender)
        {
            m_isVideoFramePacket = false;
            m_isPlaybackFramePacket = false;
            if (m_status == Status.REQ_FEATURE_LIST)
            {
                RecordingEnabledCheckingHandle();
            }

        }
		
		public VersionInfo GetVersionInfo()
        {
            return m_networkManager.GetVersionInfo();
        }

        public ushort GetVideoSource()
        {
            return m_networkManager.GetVideoSource();
        }

        /// <summary>
        /// Restarts the idle clock on connect; the timer measures from m_prevDataReceivedTime,
        /// which each received video frame also refreshes.
        /// </summary>
        private void m_networkManager_OnConnectEventHandler(object sender)
        {
            UpdateDataReceivedTimer();
            m_dataReceivedTimer.Start();
            m_status = Status.SOCKET_CONNECTED;
            // Starts the chain by asking for the unit's ID.
            InitTxer();
        }

        private void m_networkManager_OnConnectFailEvent(object sender)
        {
        }

        /// <summary>
        /// Advanced mode: a matching reference number leads to the connection type, the optional
        /// startup video type and a login with DEFAULT_USERNAME, and a mismatch disconnects. With
        /// an empty password no login is sent, and the status stays at SEND_LOGIN_INFO.
        /// </summary>
        private void m_networkManager_OnReplyRefKeyPacketReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                m_isVideoFramePacket = false;
                m_isPlaybackFramePacket = false;

                if (m_status == Status.REQ_REF_KEY)
                {
                    if (m_networkManager.IsRefNumMatch())
                    {
                        m_status = Status.SEND_LOGIN_INFO;

                        m_networkManager.SendConnectionType((ConnectionType)m_deviceType);
                        if (m_isDialBackConnection && m_isEventImageEnabled)
                        {                          
                            m_networkManager.SetStartupVideoType(1);
                        }
                        if (m_password != string.Empty)
                        {
                            m_networkManager.SendASMLoginInfo(DEFAULT_USERNAME, m_password);
                        }
                    }
                    else
                    {
                        DisconnectTxer();
                    }
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// During SEND_LOGIN_INFO this decides the login. A positive reply gives LOGINED and, for
        /// the first user or a dial-back link, a time request tagged CONNECTED plus an event status
        /// request, then local audio is turned on; a negative reply disconnects. At any other step
        /// the buffer goes unchanged to OnDecodedDataReceiveEvent subscribers.
        /// </summary>
        private void m_networkManager_OnAcknowledgementPacketReceived(object sender, byte[] buffer)
        {
            try
            {
                m_isVideoFramePacket = false;
                m_isPlaybackFramePacket = false;
                if (m_status == Status.SEND_LOGIN_INFO)
                {
                    if (m_networkManager.IsPositiveAck())
                    {
                        AsyncLogWriter.logMessage(this, "+Ve in sending login info");
                        m_status = Status.LOGINED;
                        AsyncLogWriter.logMessage(this, "LOGINED");
                        
                        if (ReadNumOfConnectedUser() == 0 || m_isDialBackConnection)
                        {
                            reqTxerTimeStatus = ReqTxerTimeStatus.TXER_GET_DATE_TIME_FOR_CONNECTED;
                            m_reqTxerStartDateTime = DateTime.Now;
                            m_networkManager.SendReqTxerTime();
                            m_networkManager.SendReqEventStatus();
                        }
                        EnableAudioToTxer();                      
                    }
                    else
                    {
                        m_status = Status.SOCKET_DISCONNECTING;
                        AsyncLogWriter.logMessage(this, "-Ve in sending login info");
                        AsyncLogWriter.logMessage(this, "SOCKET_DISCONNECTING");
                        DisconnectTxer();                      
                    }
                }
                else 
                {
                    if (m_decodedDataReceiveEvent != null)
                    {
                        m_decodedDataReceiveEvent.Invoke(this, buffer);
                    }
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        /// <summary>
        /// Entry point of a session: stores the site ID, starts the idle timer and asks for the
        /// site record, whose reply drives everything else. When m_ic is not connected, no request
        /// is sent and only the timer runs.
        /// </summary>
        public void ConnectToTxer(string siteID)
        {          	
			try
            {
                m_siteID = siteID;
                m_dataReceivedTimer.Start();
                if (m_ic.IsConnected())
                {
                    m_reqDBStatus = ReqDBStatus.DB_GET_SITE_BY_ID;
                    int returnCode = m_ic.GetSiteById(m_siteRecvDel, siteID);
                    if (returnCode < 0)
                    {
                        AsyncLogWriter.logMessage(this, "Return code=" + returnCode);
                    }
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        public void SendPacketToTxer(Packet pkt)
        {
            if (m_networkManager != null)
                m_networkManager.SendPacket(pkt);
        }

        public void SetSelectedAudioMask(ushort selectedAudioMask)
        {
            m_selectedAudioMask = selectedAudioMask;
        }

        public void SendDataToTxer(byte[] buffer)
        {
            if (m_networkManager != null)
                m_networkManager.SendData(buffer);
        }

        /// <summary>
        /// Does not disconnect at once: it asks for the unit's time tagged FORCE_DISCONNECTION, and
        /// the time reply sends the terminate and disconnects. A locked instance only logs.
        /// </summary>
        public void SendTerminateToTxer()
        {
			if (m_isLocked == false)
			{
                if (m_networkManager != null)
                {
                    reqTxerTimeStatus = ReqTxerTimeStatus.TXER_GET_DATE_TIME_FOR_FORCE_DISCONNECTION;
                    m_reqTxerStartDateTime = DateTime.Now;
                    m_networkManager.SendReqTxerTime();
                }
                
                m_isManualDisconnected = true;
            }
            else
            {
                AsyncLogWriter.logMessage(this, "[Warning]: Try to disconnect a locked site?");
            }
        }

        /// <summary>
        /// Decided from the serial number stored from the site record, so before a record arrives
        /// it reflects the previous site or the empty default; any exception counts as false.
        /// </summary>
        public Boolean IsTVT()//Is it TVT Device?
        {
            try
            {
                return Helper.IsTVTSdkSerialNo(m_siteSerialNo);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Acts only for GarraRex sites: TVT units call m_tvtSdk.disconnect when the SDK exists,
        /// and others disconnect the socket. ONVIF types are not touched here; their worker ends on
        /// its own.
        /// </summary>
        public void DisconnectTxer()
        {
       
            if(m_networkManager != null && m_siteType == SiteType.GarraRex)     
            {
                m_status = Status.SOCKET_DISCONNECTING;
                if (!IsTVT())
                {
                    m_networkManager.Disconnect();
                }
                else
                {
                    if (m_tvtSdk != null)
                    {
                        m_status = Status.SOCKET_DISCONNECTING;
                        m_tvtSdk.disconnect();
                    }
                    
                }
            }
        }
		
		public void SendRefreshAllCamerasToTxer()
		{
			if (m_networkManager != null)
                m_networkManager.RefreshAllCameras();
            else
                AsyncLogWriter.logError(this, "networkManger is null in SendRefreshAllCamerasToTxer");
		}
		
		public void SendRefreshCameraToTxer(ushort mask)
		{
			if (m_networkManager != null)
            m_networkManager.RefreshCamera(mask);
		}

        public void SendReqRefKeyToTxer()
        {
            if (m_networkManager != null)
                m_networkManager.SendReqRefKey();
        }
		
		/// <summary>
		/// The mask is stored before the send, so SelectedCamera reflects it even if the send
		/// throws.
		/// </summary>
		public void SendMultiSelectedCameraToTxer(ushort mask)
        {
            m_selectedCamera = mask;
			m_networkManager.SendMultiSelectedCamera(mask);
        }
		
		/// <summary>
		/// Here the send comes first, so VideoResolution changes only if SendResolution returns.
		/// </summary>
		public void SendResolutionToTxer(Resolution resolution)
        {
            m_networkManager.SendResolution(resolution);
            m_videoResolution = resolution;
        }

        /// <summary>
        /// Sends the ID request twice, 100 ms apart, blocking the caller for that time. A second
        /// reply is ignored because the first has already moved m_status past REQ_TXER_ID.
        /// </summary>
        public void InitTxer()
        {

            try
            {
                m_dataReceivedTimer.Start();
				m_status = Status.REQ_TXER_ID;
                m_networkManager.SendReqTxerID();
                Thread.Sleep(100);
                m_networkManager.SendReqTxerID();
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
        }

        public void BeginReceiveCallback()
        {
            if (m_networkManager != null)
                m_networkManager.BeginReceiveCallback();
        }

        public bool IsLogined()
        {
            if (m_status == Status.LOGINED)
                return true;
            return false;
        }

        /// <summary>
        /// Returns 0 after logging when the network manager throws.
        /// </summary>
        public ushort GetCamNum()
        {
            try
            {
                return m_networkManager.GetCamNum();
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }

            return 0;
        }

        /// <summary>
        /// Returns null after logging when the network manager throws.
        /// </summary>
        public byte[] GetAsmKey()
        {
            try
            {
                return m_networkManager.GetAsmKey(); 
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }

            return null;
        }
		
		/// <summary>
		/// Exact, case-sensitive match with the stored password; a null stored password throws
		/// inside the try and yields false.
		/// </summary>
		public bool IsLoginInfoCorrect(string password)
        {
            try
            {
                if (m_password.Equals(password))
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
            return false;
        }

        /// <summary>
        /// Stores the unit's time as it was at the request by subtracting the time since
        /// m_reqTxerStartDateTime. For example, a request at 10:00:00 answered at 10:00:03 with
        /// 12:00:05 stores 12:00:02. The pending reqTxerTimeStatus then decides whether to
        /// terminate and disconnect, only disconnect, or do nothing.
        /// </summary>
        private void m_networkManager_OnTxerTimePacketReceiveEvent(object sender)
        {
            m_isTxerTimePacket = true;
            m_lastUpdatedTxerDateTime = m_networkManager.GetTxerTime();
            TimeSpan interval = DateTime.Now.Subtract(m_reqTxerStartDateTime);
            m_lastUpdatedTxerDateTime = m_lastUpdatedTxerDateTime.Add(-interval);

            switch (reqTxerTimeStatus)
            {
                case ReqTxerTimeStatus.TXER_GET_DATE_TIME_FOR_FORCE_DISCONNECTION:
                    m_networkManager.TermianteConnection();
                    m_networkManager.Disconnect();
                    break;

                case ReqTxerTimeStatus.TXER_GET_DATE_TIME_FOR_DISCONNECTION:
                    m_networkManager.Disconnect();
                    break;

                default:
                    break;
            }   
        }

        public void SendStartLive(bool isStartLive)
        {
            if (m_networkManager != null)
                m_networkManager.SendStartLivePacket(isStartLive);
        }

        /// <summary>
        /// Handles the site record. A lookup by ID counts the usable dial strings, picks one by
        /// m_currentIPIdxToDial and copies the credentials and site data. It then dials by slink
        /// resolution, plain socket, TVT SDK or ONVIF worker. A lookup by serial number copies the
        /// record and goes straight to the version request. Exceptions are logged and end the
        /// attempt without a disconnect event.
        /// </summary>
        void m_ssic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj)
        {
            try
            {                              
                switch (m_reqDBStatus)
                {
                    case ReqDBStatus.DB_GET_SITE_BY_ID:
                        m_connectionStr = string.Empty;
                        m_status = Status.SOCKET_CONNECTING;
                        
                        if (siteobj != null)
                        {
                            if (siteobj.Length > 0)
                            {
                                // A blank Phone2, including a single space, does not count. For
                                // example, Phone set with Phone2 " " gives 1, so Phone is dialed
                                // with index 0.
                                m_numOfIPToDial = 0;
                                if (siteobj[0].Phone != string.Empty)
                                {
                                    m_numOfIPToDial++;
                                }

                                if (siteobj[0].Phone2 != string.Empty && siteobj[0].Phone2 != " ")
                                {
                                    m_numOfIPToDial++;
                                }

                                // With two strings, index 0 dials Phone and index 1 dials Phone2
                                // after wrapping, so an index of 2 becomes 0.
                                m_currentIPIdxToDial = m_currentIPIdxToDial % MAX_NUM_OF_IP_SUPPORTED;
                                if (m_numOfIPToDial == MAX_NUM_OF_IP_SUPPORTED)
                                {
                                    if (m_currentIPIdxToDial == 0)
                                    {
                                        m_connectionStr = siteobj[0].Phone;
                                        m_currentIPIdxToDial = 0;
                                    }                        
                                    else
                                    {
                                        m_connectionStr = siteobj[0].Phone2;
                                        m_currentIPIdxToDial = 1;
                                    }
                                }
                                else
                                {
                                    m_connectionStr = siteobj[0].Phone;
                                    m_currentIPIdxToDial = 0;
                                }

                                AsyncLogWriter.logMessage(this, "IP Idx = " + m_currentIPIdxToDial + ", IP=" + m_connectionStr);

                                m_password = siteobj[0].Password;
                                // A non-numeric Dev_Type makes int.Parse throw; the catch below
                                // logs it, and no dial is attempted.
                                m_deviceType = int.Parse(siteobj[0].Dev_Type);
                                m_siteType = siteobj[0].siteType;
                                m_siteSerialNo = siteobj[0].Serial_Num;
                                m_siteRefCode = siteobj[0].Ref_Code;
                                m_siteName = siteobj[0].Name;
                                m_siteIsADVInDB = siteobj[0].Security_mode == (int)SiteManagementCtrl.GarraRexCamSecurityMode.Advance;

                                // An empty dial string ends processing with no dial and no error
                                // report.
                                if (m_connectionStr != string.Empty)
                                {
                                    
									if(IsTVT())
									{		
                                        m_tvtUsername = siteobj[0].userName;
										m_tvtPassword = siteobj[0].Password;
                                        m_connectionType = siteobj[0].ConnectionType;
                                        m_autoNatCode = siteobj[0].AutoNATCode;
                                        m_autoNatUrl = siteobj[0].AutoNATUrl;
									}
									
                                    if (m_slinkManager != null && m_connectionStr.Substring(0, 4).ToUpper() == "WWW." && ((m_connectionStr.Split('.').Length == 5 && siteobj[0].siteType == SiteType.GarraRex)))
                                    {
                                        AsyncLogWriter.logMessage(this, "Try to resolve sureLINK addr = " + m_connectionStr);
                                        //Resolve Slink server
                                        m_slinkManager.resolve(m_connectionStr, onSlinkResolveDone);
                                    }
                                    else
                                    {
                                        string txerIpAddress = string.Empty;
                                        // Port used when the dial string carries none.
                                        int txerConnectionPort = 1024;

                                        // Spaces are removed so that forms such as "hostA : 8000"
                                        // parse.
                                        m_connectionStr = m_connectionStr.Replace(" ", "");

                                        // Host and port are split at the first colon or, failing
                                        // that, at the word port: "hostA:8000" and "hostAport8000"
                                        // both give hostA and 8000. "hostA" alone keeps port 1024,
                                        // and a non-numeric port makes int.Parse throw into the
                                        // catch.
                                        if (m_connectionStr.IndexOf(':') >= 0)
                                        {
                                            txerIpAddress = m_connectionStr.Substring(0, m_connectionStr.IndexOf(':'));
                                            txerConnectionPort = int.Parse(m_connectionStr.Substring(m_connectionStr.IndexOf(':') + 1, m_connectionStr.Length - m_connectionStr.IndexOf(':') - 1));
                                        }
                                        else if (m_connectionStr.IndexOf("port") >= 0)
                                        {
                                            txerIpAddress = m_connectionStr.Substring(0, m_connectionStr.IndexOf("port"));
                                            txerConnectionPort = int.Parse(m_connectionStr.Substring(m_connectionStr.IndexOf("port") + 4, m_connectionStr.Length - m_connectionStr.IndexOf("port") - 4));
                                        }
                                        else
                                        {
                                            txerIpAddress = m_connectionStr;
                                        }

                                        string connectionStr = string.Empty;
                                        connectionStr = connectionStr + txerIpAddress;
                                        connectionStr = connectionStr + ":";
                                        connectionStr = connectionStr + txerConnectionPort;

                                        AsyncLogWriter.logMessage(this, "Try to dial to Txer with IP=" + txerIpAddress + ":" + txerConnectionPort + ".");

                                        // Site types other than GarraRex and the three ONVIF kinds
                                        // get no dial here.
                                        if (txerIpAddress != string.Empty && txerConnectionPort > 0)
                                        {
                                            if (siteobj[0].siteType == SiteType.GarraRex)
                                            {
                                                if (IsTVT())
                                                {
                                                    // The TVT SDK receives the raw dial string chosen
                                                    // above, not the parsed host and port.
                                                    m_tvtUrl = m_currentIPIdxToDial == 0 ? siteobj[0].Phone : siteobj[0].Phone2;
                                                    m_TvtUiContext.Post(new SendOrPostCallback(TvtConnectInMainThread), true);
                                                }
                                                else
                                                {
                                                    m_networkManager.Connect(txerIpAddress, txerConnectionPort);
                                                }
                                            }
                                            else if (siteobj[0].siteType == SiteType.Onvif || siteobj[0].siteType == SiteType.GarraRexMPOnvif || siteobj[0].siteType == SiteType.GarraRexMQOnvif)
                                            {   
                                                m_siteObj = siteobj[0];
                                                // The interface and its worker are built when none
                                                // exists, which is the case after each completed
                                                // ONVIF run. RunWorkerAsync throws
                                                // InvalidOperationException if the worker is still
                                                // busy, and the catch logs it.
                                                if (m_onvifInterface == null)
                                                {
                                                    m_onvifInterface = new OnvifInterface();
                                                    m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
                                                    m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(m_backgroundWorker_DoWork);
                                                    m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_backgroundWorker_RunWorkerCompleted);
                                                }
                                                m_backgroundWorker.RunWorkerAsync();
                                            }
                                        }
                                        else
                                        {
                                            // An empty host or a non-positive port is handled like
                                            // a missing record.
                                            DisconnectTxer();
                                            HandleError();
                                        }
                                    }                                  
                                }                                
                            }
                            else
                            {
                                AsyncLogWriter.logError(this, "DB error no site info?");
                                DisconnectTxer();
                                HandleError();
                            }
                        }
                        else
                        {
                            AsyncLogWriter.logError(this, "DB error no site info?");
                            DisconnectTxer();
                            HandleError();
                        }
                        break;

                    // Exactly one matching record is required; it fills the site fields and skips
                    // the ID step, going straight to the version request. A null reply logs
                    // SERVER_NOT_FOUND unless auto-redial is on. A null, empty or multi-record
                    // reply ends in DisconnectTxer and HandleError.
                    case ReqDBStatus.DB_GET_SITE_BY_SERIAL_NUM:

                        if (siteobj == null)
                        {
                            if (m_ic.IsConnected() && m_isAutoRedial == false)
                            {
                                m_ic.LogError(m_siteID, m_userID, (short)ProjectGlobal.ProjectGlobal.SERVER_NOT_FOUND);
                            }
                            DisconnectTxer();
                            HandleError();
                        }
                        else if (siteobj.Length == 1)
                        {
                            m_siteID = siteobj[0].SiteID;
                            m_password = siteobj[0].Password;
                            m_deviceType = int.Parse(siteobj[0].Dev_Type);
                            m_siteSerialNo = siteobj[0].Serial_Num;
                            m_siteRefCode = siteobj[0].Ref_Code;
                            m_siteName = siteobj[0].Name;
                            m_siteIsADVInDB = siteobj[0].Security_mode == (int)SiteManagementCtrl.GarraRexCamSecurityMode.Advance;

                            m_status = Status.REQ_VERSION_INFO;
                            byte[] uuid = EnvironmentManager.SiteUUIDManager.GetUUID(this, m_siteID);
                            m_networkManager.SendReqVersionInfo(uuid);
                        }
                        else
                        {
                            AsyncLogWriter.logMessage(this, "Unknown site with unknown serial no");
                            DisconnectTxer();
                            HandleError();
                        }

                        break;
                }
            }
            catch (Exception exp)
            {
                AsyncLogWriter.logCatch(this, exp);
            }
            finally
            {
                // Cleared whatever happened, so a duplicate or later reply falls through the
                // switch and is ignored.
                m_reqDBStatus = ReqDBStatus.NONE;
            }
        }

        /// <summary>
        /// Runs after DoWork ends, whether or not it succeeded, on the context that called
        /// RunWorkerAsync when there was one. It disconnects and frees the ONVIF interface,
        /// swallowing errors, and nulls it so the next check builds a new one. It then always
        /// raises OnDisconnectEvent; e.Error is not inspected.
        /// </summary>
        private void m_backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (m_onvifInterface != null)
                {
                    m_onvifInterface.sdk_disconnect();
                    m_onvifInterface.delSdkInstance();
                    m_onvifInterface = null;
                }
            }
            catch { }
            if(m_disconnectEvent != null)
            {
                m_disconnectEvent.Invoke(this);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and turns the chosen dial string into a host and ONVIF
        /// port, then connects with the record's credentials. On success it marks the check passed,
        /// stops the idle timer and reads the device info. A failed connect returns early and
        /// leaves the check unpassed.
        /// </summary>
        private void m_backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string host = "";
            int iP_ONVIFPort = 0;

            EnvironmentManager.ConvertOnvifIpOrDdnsStringToIPAndPort(m_currentIPIdxToDial == 0 ? m_siteObj.Phone : m_siteObj.Phone2, ref host,  ref iP_ONVIFPort);

            if (m_onvifInterface.connect(host, iP_ONVIFPort, m_siteObj.userName, m_siteObj.Password, 0) == false)
            {
                return;
            }
            m_isSiteCheckPassed = true;
            m_dataReceivedTimer.Stop();
            string camModel = "";
            string firmwareVer = "";
            string manufacturer = "";
            string hardwareId = "";

            int ret = m_onvifInterface.sdk_GetDevicesInfo(ref firmwareVer, ref camModel, ref manufacturer, ref hardwareId);
            if (ret == 0)
            {
                // A zero return fills the firmware field from hardwareId and the model from
                // camModel; any other return puts "-" in both.
                m_firmwareVersion = hardwareId;
                m_modelNum = camModel;
            }
            else
            {
                m_firmwareVersion = "-";
                m_modelNum = "-";
            }

        }

        /// <summary>
        /// Stops itself during the check and restarts at the end, so it keeps ticking even while
        /// the instance is inactive; inactive ticks do nothing. An idle active GarraRex session is
        /// disconnected and passed to HandleError, while other site types only report the
        /// disconnect.
        /// </summary>
        private void m_dataReceivedTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_dataReceivedTimer.Stop();

            if (IsActive == true)
            {
                if (DateTime.Now.CompareTo(m_prevDataReceivedTime.AddMinutes(TXER_TIMEOUT_TIME_IN_MIN)) >= 0)
                {
                    if (m_siteType == SiteType.GarraRex)
                    {
                        AsyncLogWriter.logMessage(this, "Txer[" + m_idx + "] with SiteID[" + m_siteID + "] is time out, cuz no data have been sent for " + TXER_TIMEOUT_TIME_IN_MIN + " min(s)");
                        DisconnectTxer();
                        HandleError();
                    }
                    else
                    {
                        m_dataReceivedTimer.Stop();
                        if (m_disconnectEvent != null)
                        {
                            m_disconnectEvent.Invoke(this);
                        }
                    }

                }
            }
            m_dataReceivedTimer.Start();
        }

        private void UpdateDataReceivedTimer()
        {
            m_prevDataReceivedTime = DateTime.Now;
        }

        public void SetIsAutoRedial(bool isAutoRedial)
        {
            m_isAutoRedial = isAutoRedial;
        }

        public void SetEventImageEnabled(bool enabled)
        {
            m_isEventImageEnabled = enabled;
        }

        public void SetEventImagePartition(string partition)
        {
            m_eventImagePartition = partition;
        }

        /// <summary>
        /// Raises the disconnect only for an active instance whose socket is down and which has not
        /// logged in; otherwise nothing happens.
        /// </summary>
        private void HandleError()
        {
            if (IsActive == true && m_networkManager.IsConnected() == false && IsLogined() == false)
            {
                DisconnectHandle();
            }
        }

        /// <summary>
        /// Called after a positive login acknowledgement to turn on local audio.
        /// </summary>
        private void EnableAudioToTxer()
        {
            if (m_networkManager != null)
            {
                m_networkManager.SetAudioEnabled(AudioEnableCommand.AEC_LOCAL_AUDIO_ON);
            }
        }

        /// <summary>
        /// Shared exit for socket loss and errors: it stops the idle timer, then notifies
        /// subscribers.
        /// </summary>
        private void DisconnectHandle()
        {
            m_dataReceivedTimer.Stop();
            if (m_disconnectEvent != null)
            {
                m_disconnectEvent.Invoke(this);
            }
        }

        /// <summary>
        /// Inserts dots into five- and six-character versions: "12345" becomes "1.23.45" and
        /// "123456" becomes "12.34.56". Other lengths pass through unchanged, and a null input
        /// throws.
        /// </summary>
        private String AddDotToFirmwareVersion(String firmwareVersion)
        {
            String finalFirmwareVersion = String.Empty;
            if (firmwareVersion.Length == 5)
            {
                finalFirmwareVersion += firmwareVersion[0];
                finalFirmwareVersion += ".";
                finalFirmwareVersion += firmwareVersion[1];
                finalFirmwareVersion += firmwareVersion[2];
                finalFirmwareVersion += ".";
                finalFirmwareVersion += firmwareVersion[3];
                finalFirmwareVersion += firmwareVersion[4];
            }
            else if (firmwareVersion.Length == 6)
            {
                finalFirmwareVersion += firmwareVersion[0];
                finalFirmwareVersion += firmwareVersion[1];
                finalFirmwareVersion += ".";
                finalFirmwareVersion += firmwareVersion[2];
                finalFirmwareVersion += firmwareVersion[3];
                finalFirmwareVersion += ".";
                finalFirmwareVersion += firmwareVersion[4];
                finalFirmwareVersion += firmwareVersion[5];
            }
            else
            {
                finalFirmwareVersion = firmwareVersion;
            } 

            return finalFirmwareVersion;
        }

        /// <summary>
        /// Removes every subscription made by InitTxerCallBack, then disposes the network manager
        /// and drops the slink manager under m_lockDispose. The idle timer is stopped and unhooked
        /// first, so no tick runs against a disposed manager.
        /// </summary>
        public void Dispose()
        {
            m_dataReceivedTimer.Stop();
            m_dataReceivedTimer.Elapsed -= new ElapsedEventHandler(m_dataReceivedTimer_Elapsed);

            m_networkManager.OnConnectEventHandler -= new NetworkManager.NetworkManager.ConnectEventHandler(m_networkManager_OnConnectEventHandler);
            m_networkManager.OnConnectFailEvent -= new NetworkManager.NetworkManager.ConnectFailEvent(m_networkManager_OnConnectFailEvent);
            m_networkManager.OnDisconnectEvent -= new NetworkManager.NetworkManager.DisconnectEvent(m_networkManager_OnDisconnectEvent);
            m_networkManager.OnIntraframePacketReceiveEvent -= new NetworkManager.NetworkManager.IntraframePacketReceiveEvent(m_networkManager_OnIntraframePacketReceivedEvent);
            m_networkManager.OnReplyRefKeyPacketReceiveEvent -= new NetworkManager.NetworkManager.ReplyRefKeyPacketReceiveEvent(m_networkManager_OnReplyRefKeyPacketReceiveEvent);
            m_networkManager.OnAcknowledgementPacketReceiveEvent -= new NetworkManager.NetworkManager.AcknowledgementPacketReceiveEvent(m_networkManager_OnAcknowledgementPacketReceived);
            m_networkManager.OnFeatureListReceiveEvent -= new NetworkManager.NetworkManager.FeatureListReceiveEvent(m_networkManager_OnFeatureListReceiveEvent);
            m_networkManager.OnAdvancedSecurityModeReceiveEvent -= new NetworkManager.NetworkManager.AdvancedSecurityModeReceiveEvent(m_networkManager_OnAdvancedSecurityModeReceiveEvent);
            m_networkManager.OnVersionInfoReceiveEvent -= new NetworkManager.NetworkManager.VersionInfoReceiveEvent(m_networkManager_OnVersionInfoReceiveEvent);
            m_networkManager.OnTxerIDReceiveEvent -= new NetworkManager.NetworkManager.TxerIDReceiveEvent(m_networkManager_OnTxerIDReceiveEvent);

            m_networkManager.OnAlarmPacketDataReceiveEvent -= new NetworkManager.NetworkManager.AlarmPacketDataReceiveEvent(m_networkManager_OnAlarmPacketDataReceiveEvent);
            m_networkManager.OnScheduledRecordingEnabledReceiveEvent -= new NetworkManager.NetworkManager.ScheduledRecordingEnabledReceiveEvent(m_networkManager_OnScheduledRecordingEnabledReceiveEvent);
            m_networkManager.OnReqUserAccountPacketReceiveEvent -= new NetworkManager.NetworkManager.ReqUserAccountPacketReceiveEvent(m_networkManager_OnReqUserAccountPacketReceiveEvent);
            m_networkManager.OnRecEnableStatusPacketReceiveEvent -= new NetworkManager.NetworkManager.RecEnableStatusPacketReceiveEvent(m_networkManager_OnRecEnableStatusPacketReceiveEvent);
            m_networkManager.OnAlarmEventSettingPacketReceiveEvent -= new NetworkManager.NetworkManager.AlarmEventSettingPacketReceiveEvent(m_networkManager_OnAlarmEventSettingPacketReceiveEvent);
            m_networkManager.OnSelectCameraPacketDataRecieveEvent -= new NetworkManager.NetworkManager.SelectCameraPacketDataRecieveEvent(m_networkManager_OnSelectCameraPacketDataRecieveEvent);
            m_networkManager.OnVideoSourceSettingPacketReceiveEvent -= new NetworkManager.NetworkManager.VideoSourceSettingPacketReceiveEvent(m_networkManager_OnVideoSourceSettingPacketReceiveEvent);
            m_networkManager.OnTxerTimePacketReceiveEvent -= new NetworkManager.NetworkManager.TxerTimePacketReceiveEvent(m_networkManager_OnTxerTimePacketReceiveEvent);

            m_networkManager.OnGeneralActionSettingPacketReceiveEvent -= new NetworkManager.NetworkManager.GeneralActionSettingPacketReceiveEvent(m_networkManager_OnGeneralActionSettingPacketReceiveEvent);
            m_networkManager.OnArmDisarmEnabledPacketReceiveEvent -= new NetworkManager.NetworkManager.ArmDisarmEnabledPacketReceiveEvent(m_networkManager_OnArmDisarmEnabledPacketReceiveEvent);
            m_networkManager.OnArmDisarmSettingsReceiveEvent -= new NetworkManager.NetworkManager.ArmDisarmSettingsReceiveEvent(m_networkManager_OnArmDisarmSettingsReceiveEvent);

            m_networkManager.OnRecStatusPacketReceiveEvent -= new NetworkManager.NetworkManager.RecStatusPacketReceiveEvent(m_networkManager_OnRecStatusPacketReceiveEvent);

            m_ic.OnSiteReceivedEvent -= new IC.VVInfoClient.SiteReceivedEvent(m_ssic_OnSiteReceivedEvent);

            lock (m_lockDispose)
            {
                m_networkManager.Dispose();
                m_slinkManager = null;
            }
        }

        /// <summary>
        /// Selects the branch taken by m_ssic_OnSiteReceivedEvent; values without a case there make
        /// it ignore the reply.
        /// </summary>
        public enum ReqDBStatus
        {
            NONE = 0,
            DB_GET_SITE_BY_ID,
            DB_GET_SITE_BY_SERIAL_NUM,
            DB_GET_SITE_PASSWORD_FOR_BASIC_MODE,
            DB_GET_SITE_PASSWORD_FOR_ADV_MODE,
        }

        /// <summary>
        /// Set just before each time request; only the two disconnection values make the time reply
        /// close the link.
        /// </summary>
        public enum ReqTxerTimeStatus
        {
            NONE = 0,
            TXER_GET_DATE_TIME_FOR_CONNECTING,
            TXER_GET_DATE_TIME_FOR_CONNECTED,
            TXER_GET_DATE_TIME_FOR_FORCE_DISCONNECTION,
            TXER_GET_DATE_TIME_FOR_DISCONNECTION,
        }

        /// <summary>
        /// Signature of the site reply callback passed to GetSiteById.
        /// </summary>
        private delegate void SiteReceivedDel(object sender, SiteObj[] siteobj);

        /// <summary>
        /// Steps of a NetworkManager session. The check chain runs REQ_TXER_ID, REQ_VERSION_INFO
        /// and REQ_FEATURE_LIST, then REQ_REC_STATUS, REQ_ARM_DISARM_STATUS and
        /// REQ_DIAL_BACK_SETTING as enabled, then returns to NONE. The login path runs
        /// REQ_ASM_MODE, then REQ_REF_KEY for advanced mode, SEND_LOGIN_INFO and LOGINED.
        /// </summary>
        public enum Status
        {
            NONE                = 0,
            SOCKET_CONNECTING   = 1,
            SOCKET_CONNECTED    = 2,
            SOCKET_DISCONNECTING = 3,
            SOCKET_DISCONNECTED = 4,
            REQ_TXER_ID         = 5,
            REQ_VERSION_INFO    = 6,
            REQ_FEATURE_LIST    = 7,
            REQ_REC_STATUS      = 8,
            REQ_ARM_DISARM_STATUS = 9,
            REQ_DIAL_BACK_SETTING = 10,
            REQ_ASM_MODE        = 11,
            REQ_REF_KEY         = 12,
            SEND_LOGIN_INFO     = 13,
            LOGINED             = 14,
        }
    }
}
