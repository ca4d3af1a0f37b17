/*
 * Wraps one socket connection to a device server and puts its packet managers behind a single
 * object. The constructor creates a SocketClient, then InitUnit builds one PacketRouter, one
 * PacketSender and ten packet managers that all share those three objects, and InitEventCallback
 * subscribes to the socket and manager events. Each subscribed handler re-raises a public event of
 * this class, so callers only ever see this object as the sender, and the decoded-data events of
 * seven managers all end in one public event. Most public methods pass a request, a setting or a
 * query straight to one manager, some behind a null check with a fallback value. Dispose removes
 * the subscriptions, disposes the managers before the router, sender and socket, and then clears
 * every field, so only the null-checked members keep working afterwards.
 */
using System;
using System.Linq;
using ProjectGlobal;
using FenriNia;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Network module for NetworkManager.
    /// </summary>
    public class NetworkManager : IDisposable
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and handed to the router, the sender and every manager;
        /// apart from the constructor, only the SocketHandle setter and Dispose write this field.
        /// </summary>
        private SocketClient m_socketHandle = null;
        /// <summary>
        /// The one sender used by SendPacket and SendData; Send writes to the socket directly and
        /// does not go through it.
        /// </summary>
        private PacketSender m_packetSender = null;
        /// <summary>
        /// Reinitialised with Init whenever a socket is attached or created, and cleared with Reset
        /// in Reset. It is not replaced until Dispose.
        /// </summary>
        private PacketRouter m_packetRouter = null;
        /// <summary>
        /// Backs the login, dial and camera refresh sends and IsPositiveAck. It is the first
        /// manager reset in Reset and the first disposed in Dispose.
        /// </summary>
        private AcknowledgementPacketManager m_acknowledgementPacketManager = null;
        /// <summary>
        /// Only used to send the terminate packet and to forward the two disconnect request events.
        /// Reset does not call its Reset.
        /// </summary>
        private TerminatePacketManager m_terminatePacketManager = null;
        /// <summary>
        /// No public method here calls it. Its decoded-data handler is the method that six other
        /// managers' decoded-data events are routed to as well.
        /// </summary>
        private UnknownPacketManager m_unknownPacketManager = null;
        /// <summary>
        /// Holds the login, password and reference key operations. GetPassword, GetUsername,
        /// GetAsmKey and IsRefNumMatch read it without a null check.
        /// </summary>
        private PasswordPacketManager m_passwordPacketManager = null;
        /// <summary>
        /// Serves most setup requests and the feature, security mode, version, serial number, time
        /// and video source queries. Some of its wrappers check it for null and some do not.
        /// </summary>
        private RequestSetupPacketManager m_requestSetupPacketManager = null;
        /// <summary>
        /// Used for the resolution and connection type settings. Both send wrappers and
        /// GetResolution check it for null before use.
        /// </summary>
        private SettingPacketManager m_settingPacketManager = null;
        /// <summary>
        /// Supplies both GetEventMatrix overloads, the event status request and
        /// IsEventTriggeringOrTriggered.
        /// </summary>
        private AlarmPacketManager m_alarmPacketManager = null;
        /// <summary>
        /// Serves the recording, event image, playback, live start and data storage requests. Reset
        /// does not call its Reset.
        /// </summary>
        private ServerPacketManager m_serverPacketManager = null;
        /// <summary>
        /// Only its events are used here; no public method of this class sends through it.
        /// </summary>
        private SelectAudioPacketManager m_selectAudioPacketManager = null;
        /// <summary>
        /// Only SetAudioEnabled sends through it, after a null check.
        /// </summary>
        private AudioEnablePacketManager m_audioEnablePacketManager = null;
        #endregion //Fields

        #region Events
        public delegate void ConnectFailEvent(object sender);
        /// <summary>
        /// Raised from m_socketHandle_OnConnectFailEvent whenever the socket raises its own
        /// connect-fail event.
        /// </summary>
        public event ConnectFailEvent OnConnectFailEvent = null;
        public delegate void ConnectEventHandler(object sender);
        public event ConnectEventHandler OnConnectEventHandler = null;
        public delegate void DisconnectEvent(object sender);
        public event DisconnectEvent OnDisconnectEvent = null;
        public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
        /// <summary>
        /// Fed by seven sources, the unknown manager and six others. A subscriber gets every
        /// decoded buffer with this instance as sender, so nothing in the arguments tells which
        /// manager produced it.
        /// </summary>
        public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent = null;
        public delegate void IntraframePacketReceiveEvent(object sender, bool isIntraframe, bool isPlaybackFrame);
        public event IntraframePacketReceiveEvent OnIntraframePacketReceiveEvent = null;
        public delegate void EventImageDataPacketReceiveEvent(object sender);
        public event EventImageDataPacketReceiveEvent OnEventImageDataPacketReceiveEvent = null;
        public delegate void AcknowledgementPacketReceiveEvent(object sender, byte[] buffer);
        /// <summary>
        /// Carries the buffer the acknowledgement manager raised, passed on without copying.
        /// </summary>
        public event AcknowledgementPacketReceiveEvent OnAcknowledgementPacketReceiveEvent = null;
        public delegate void AVComponentPacketReceiveEvent(object sender, bool isVideoData, bool isFinal, bool isPlaybackData, byte[] data);
        public event AVComponentPacketReceiveEvent OnAVComponentPacketReceiveEvent = null;
        public delegate void EventImagePacketReceiveEvent(object sender, ServerPacketManager.EventImageInfo eventImageInfo);
        public event EventImagePacketReceiveEvent OnEventImagePacketReceiveEvent = null;
        public delegate void ReqPlaybackSearchFieldReceivedEvent(object sender, byte[] buffer);
        public event ReqPlaybackSearchFieldReceivedEvent OnReqPlaybackSearchFieldReceivedEvent = null;
        public delegate void RealTimeControlPacketReceiveEvent(object sender, byte[] buffer);
        public event RealTimeControlPacketReceiveEvent OnRealTimeControlPacketReceiveEvent = null;
        public delegate void RecStatusPacketReceiveEvent(object sender, bool[] recordingCamStatus);
        /// <summary>
        /// Subscribers receive the same array instance the server manager raised, since the
        /// forwarding handler does not copy it.
        /// </summary>
        public event RecStatusPacketReceiveEvent OnRecStatusPacketReceiveEvent = null;
        public delegate void ReqToDisconnectFromServerEvent(object sender);
        public event ReqToDisconnectFromServerEvent OnReqToDisconnectFromServerEvent = null;
        public delegate void ReqToDisconnectTxerEvent(object sender);
        public event ReqToDisconnectTxerEvent OnReqToDisconnectTxerEvent = null;
        public delegate void FeatureListReceiveEvent(object sender);
        public event FeatureListReceiveEvent OnFeatureListReceiveEvent = null;
        public delegate void AdvancedSecurityModeReceiveEvent(object sender);
        public event AdvancedSecurityModeReceiveEvent OnAdvancedSecurityModeReceiveEvent = null;
        public delegate void VersionInfoReceiveEvent(object sender);
        public event VersionInfoReceiveEvent OnVersionInfoReceiveEvent = null;
        public delegate void TxerIDReceiveEvent(object sender);
        public event TxerIDReceiveEvent OnTxerIDReceiveEvent = null;
        public delegate void ScheduledRecordingEnabledReceiveEvent(object sender, bool enabled);
        public event ScheduledRecordingEnabledReceiveEvent OnScheduledRecordingEnabledReceiveEvent = null;
        public delegate void ReqUserAccountPacketReceiveEvent(object sender);
        public event ReqUserAccountPacketReceiveEvent OnReqUserAccountPacketReceiveEvent = null;
        public delegate void AlarmEventSettingPacketReceiveEvent(object sender);
        public event AlarmEventSettingPacketReceiveEvent OnAlarmEventSettingPacketReceiveEvent = null;
        public delegate void VideoSourceSettingPacketReceiveEvent(object sender);
        public event VideoSourceSettingPacketReceiveEvent OnVideoSourceSettingPacketReceiveEvent = null;
        public delegate void TxerTimePacketReceiveEvent(object sender);
        public event TxerTimePacketReceiveEvent OnTxerTimePacketReceiveEvent = null;
        public delegate void GeneralActionSettingPacketReceiveEvent(object sender, FenriNia.FenriNia.EventActions action, object data);
        /// <summary>
        /// The data argument is typed object and forwarded as it is; its actual type is whatever
        /// the request setup manager supplies for that action.
        /// </summary>
        public event GeneralActionSettingPacketReceiveEvent OnGeneralActionSettingPacketReceiveEvent = null;
        public delegate void ArmDisarmEnabledPacketReceiveEvent(object sender, bool enabled,bool isDisarmed, bool isScheduleEnabled);
        /// <summary>
        /// The three flags arrive in the order enabled, disarmed, schedule enabled and are
        /// forwarded in the same order.
        /// </summary>
        public event ArmDisarmEnabledPacketReceiveEvent OnArmDisarmEnabledPacketReceiveEvent = null;
        public delegate void ArmDisarmSettingsReceiveEvent(object sender, bool enabled, ArmDisarmType armDisarmType);
        public event ArmDisarmSettingsReceiveEvent OnArmDisarmSettingsReceiveEvent = null;
        public delegate void PasswordPacketReceivedEvent(object sender, byte[] buffer);
        /// <summary>
        /// Fed by the password manager's OnPasswordPacketDataReceiveEvent, whose name differs from
        /// this one.
        /// </summary>
        public event PasswordPacketReceivedEvent OnPasswordPacketReceivedEvent = null;
        public delegate void ReplyRefKeyPacketReceiveEvent(object sender, byte[] buffer);
        public event ReplyRefKeyPacketReceiveEvent OnReplyRefKeyPacketReceiveEvent = null;
        public delegate void ReqRefKeyPacketReceiveEvent(object sender, byte[] buffer);
        public event ReqRefKeyPacketReceiveEvent OnReqRefKeyPacketReceiveEvent = null;
        public delegate void ResolutionePacketDataRecieveEvent(object sender);
        public event ResolutionePacketDataRecieveEvent OnResolutionePacketDataRecieveEvent = null;
        public delegate void AlarmPacketDataReceiveEvent(object sender);
        public event AlarmPacketDataReceiveEvent OnAlarmPacketDataReceiveEvent = null;
        public delegate void EventStatusPacketDataReceiveEven(object sender, FenriNia.FenriNia.EventTypes eventType, ushort eventSource);
        /// <summary>
        /// The event type and the 16-bit source are forwarded exactly as the alarm manager raises
        /// them.
        /// </summary>
        public event EventStatusPacketDataReceiveEven OnEventStatusPacketDataReceiveEven = null;
        public delegate void RecEnableStatusPacketReceiveEvent(object sender, bool enabled);
        public event RecEnableStatusPacketReceiveEvent OnRecEnableStatusPacketReceiveEvent = null;
        public delegate void ClearAlarmPacketReceiveEvent(object sender);
        public event ClearAlarmPacketReceiveEvent OnClearAlarmPacketReceiveEvent = null;
        public delegate void VideoServerSiteIDPacketReceiveEvent(object sender);
        public event VideoServerSiteIDPacketReceiveEvent OnVideoServerSiteIDPacketReceiveEvent = null;
        public delegate void SelectCameraPacketDataRecieveEvent(object sender, byte[] buffer);
        public event SelectCameraPacketDataRecieveEvent OnSelectCameraPacketDataRecieveEvent = null;
        public delegate void SelectAudioPacketDataRecieveEvent(object sender, ushort channelMask, bool IsLiveAudio);
        /// <summary>
        /// The mask and the live flag are forwarded exactly as the select audio manager raises
        /// them.
        /// </summary>
        public event SelectAudioPacketDataRecieveEvent OnSelectAudioPacketDataRecieveEvent = null;
        #endregion //Events

        #region Properties

        /// <summary>
        /// Replacing the socket through this setter leaves the managers, router and sender holding
        /// the old socket, and the socket events stay wired to the old instance.
        /// </summary>
        public SocketClient SocketHandle
        {
            get
            {
                // Returns null once Dispose has run.
                return m_socketHandle;
            }
            set
            {
                m_socketHandle = value;
            }
        }
        #endregion //Properties

        #region Public Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        public NetworkManager()
        {
            // If SocketClient or Init throws, the exception leaves the constructor and no instance
            // is returned, even though some fields were already assigned.
            try
            {
                // The socket is created first because InitUnit passes it to every unit.
                m_socketHandle = new SocketClient();

                //Init callback and managers.
                Init();
            }
            catch (Exception e)
            {
                // Rethrowing with "throw e" resets the exception stack trace to this point.
                throw e;
            }
        }

        /// <summary>
        /// Attaches an existing socket, such as one that has already been accepted, in place of
        /// connecting out.
        /// </summary>
        public void AssignSocketHandle(System.Net.Sockets.Socket socketHandle)
        {
            // The router is reinitialised before the new socket is attached, so data from the new
            // socket is not parsed with state left over from an earlier connection.
            if (m_packetRouter != null)
            {
                // Only the router is reinitialised; the managers keep any state from an earlier
                // connection until Reset is called.
                m_packetRouter.Init();
            }
            if (m_socketHandle != null)
            {
                // The SocketClient object itself is not replaced, so the event subscriptions made
                // in InitEventCallback stay attached to it.
                m_socketHandle.AssignSocketHandle(socketHandle);
            }
        }

        /// <summary>
        /// Asks the existing SocketClient to create its handle. The SocketClient object is kept, so
        /// the subscriptions and the shared sender and router keep pointing at it.
        /// </summary>
        public void CreateSocketHandle()
        {
            // Same order as AssignSocketHandle: the router state is cleared before the socket is
            // created.
            if (m_packetRouter != null)
            {
                m_packetRouter.Init();
            }
            if (m_socketHandle != null)
            {
                m_socketHandle.CreateSocketHandle();
            }
        }

        /// <summary>
        /// Resets seven of the ten managers, then the router and last the socket; the terminate,
        /// unknown and server managers are left as they are. The router is cleared with its Reset
        /// here, while the attach and create paths call its Init.
        /// </summary>
        public void Reset()
        {
            //Reset managers.
            m_acknowledgementPacketManager.Reset();
            m_passwordPacketManager.Reset();
            m_alarmPacketManager.Reset();
            m_requestSetupPacketManager.Reset();
            m_settingPacketManager.Reset();
            m_selectAudioPacketManager.Reset();
            m_audioEnablePacketManager.Reset();
            m_packetRouter.Reset();

            //Reset socket handle.
            m_socketHandle.Reset();
        }

        /// <summary>
        /// Lets a caller start receiving without a connect event, for example on a socket attached
        /// through AssignSocketHandle.
        /// </summary>
        public void BeginReceiveCallback()
        {
            // Passes false, the same value used after a successful connect.
            m_socketHandle.BeginReceiveCallback(false);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initailize components
        /// </summary>
        private void Init()
        {
            //Init units.
            InitUnit();
            //Init event callback
            InitEventCallback();
        }

        /// <summary>
        /// Initailize individual unit
        /// </summary>
        private void InitUnit()
        {
            // The router and sender must exist before any manager, because each manager receives
            // both of them together with the socket in its constructor.
            m_packetRouter = new PacketRouter(m_socketHandle);
            // A single sender and a single router are shared by every manager, so they all send
            // through the same socket.
            m_packetSender = new PacketSender(m_socketHandle);
            m_acknowledgementPacketManager = new AcknowledgementPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_terminatePacketManager = new TerminatePacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_unknownPacketManager = new UnknownPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_passwordPacketManager = new PasswordPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_requestSetupPacketManager = new RequestSetupPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_settingPacketManager = new SettingPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_alarmPacketManager = new AlarmPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_serverPacketManager = new ServerPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            m_selectAudioPacketManager = new SelectAudioPacketManager(m_socketHandle, m_packetSender, m_packetRouter);
            // From here every manager field is non-null, which the wrappers without a null check
            // depend on until Dispose clears them.
            m_audioEnablePacketManager = new AudioEnablePacketManager(m_socketHandle, m_packetSender, m_packetRouter);
        }

        /// <summary>
        /// Initialize callback handling for packet managers
        /// </summary>
        private void InitEventCallback()
        {
            // Socket events are wired before the manager events. Every handler below re-raises its
            // event with this instance as the sender, not the inner manager.
            m_socketHandle.OnConnectFailEvent += new SocketClient.ConnectFailEvent(m_socketHandle_OnConnectFailEvent);
            // The connect handler also starts receiving, so without this subscription nothing in
            // this class would post the first receive after Connect; only a direct call to
            // BeginReceiveCallback would.
            m_socketHandle.OnConnectEvent += new SocketClient.ConnectEvent(m_socketHandle_OnConnectEvent);
            // A disconnect is only forwarded. No manager and not the router is reset here when the
            // socket drops.
            m_socketHandle.OnDisconnectEvent += new SocketClient.DisconnectEvent(m_socketHandle_OnDisconnectEvent);

            m_acknowledgementPacketManager.OnAcknowledgementPacketReceiveEvent += new AcknowledgementPacketManager.AcknowledgementPacketReceiveEvent(m_acknowledgementPacketManager_OnAcknowledgementPacketReceiveEvent);
            m_terminatePacketManager.OnReqToDisconnectFromServerEvent += new TerminatePacketManager.ReqToDisconnectFromServerEvent(m_terminatePacketManager_OnReqToDisconnectFromServerEvent);
            m_terminatePacketManager.OnReqToDisconnectTxerEvent += new TerminatePacketManager.ReqToDisconnectTxerEvent(m_terminatePacketManager_OnReqToDisconnectTxerEvent);
            // The handler named for the unknown manager is also the target for six other managers'
            // decoded-data events below, so changing it changes what all seven report.
            m_unknownPacketManager.OnDecodedDataReceiveEvent += new UnknownPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_passwordPacketManager.OnPasswordPacketDataReceiveEvent += new PasswordPacketManager.PasswordPacketDataReceiveEvent(m_passwordPacketManager_OnPasswordPacketDataReceiveEvent);
            m_passwordPacketManager.OnReplyRefKeyPacketReceiveEvent += new PasswordPacketManager.ReplyRefKeyPacketReceiveEvent(m_passwordPacketManager_OnReplyRefKeyPacketReceiveEvent);
            m_passwordPacketManager.OnReqRefKeyPacketReceiveEvent += new PasswordPacketManager.ReqRefKeyPacketReceiveEvent(m_passwordPacketManager_OnReqRefKeyPacketReceiveEvent);

            m_requestSetupPacketManager.OnFeatureListReceiveEvent += new RequestSetupPacketManager.FeatureListReceiveEvent(m_requestSetupPacketManager_OnFeatureListReceiveEvent);
            m_requestSetupPacketManager.OnAdvancedSecurityModeReceiveEvent += new RequestSetupPacketManager.AdvancedSecurityModeReceiveEvent(m_requestSetupPacketManager_OnAdvancedSecurityModeReceiveEvent);
            m_requestSetupPacketManager.OnVersionInfoReceiveEvent += new RequestSetupPacketManager.VersionInfoReceiveEvent(m_requestSetupPacketManager_OnVersionInfoReceiveEvent);
            m_requestSetupPacketManager.OnTxerIDReceiveEvent += new RequestSetupPacketManager.TxerIDReceiveEvent(m_requestSetupPacketManager_OnTxerIDReceiveEvent);
            m_requestSetupPacketManager.OnScheduledRecordingEnabledReceiveEvent += new RequestSetupPacketManager.ScheduledRecordingEnabledReceiveEvent(m_requestSetupPacketManager_OnScheduledRecordingEnabledReceiveEvent);
            m_requestSetupPacketManager.OnAlarmEventSettingPacketReceiveEvent += new RequestSetupPacketManager.AlarmEventSettingPacketReceiveEvent(m_requestSetupPacketManager_OnAlarmEventSettingPacketReceiveEvent);
            m_requestSetupPacketManager.OnVideoSourceSettingPacketReceiveEvent += new RequestSetupPacketManager.VideoSourceSettingPacketReceiveEvent(m_requestSetupPacketManager_OnVideoSourceSettingPacketReceiveEvent);
            // Decoded data from the request setup manager goes to the shared unknown handler, not
            // to a handler of its own.
            m_requestSetupPacketManager.OnDecodedDataReceiveEvent += new RequestSetupPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_requestSetupPacketManager.OnTxerTimePacketReceiveEvent += new RequestSetupPacketManager.TxerTimePacketReceiveEvent(m_requestSetupPacketManager_OnTxerTimePacketReceiveEvent);
            m_requestSetupPacketManager.OnGeneralActionSettingPacketReceiveEvent += new RequestSetupPacketManager.GeneralActionSettingPacketReceiveEvent(m_requestSetupPacketManager_OnGeneralActionSettingPacketReceiveEvent);
            m_requestSetupPacketManager.OnArmDisarmEnabledPacketReceiveEvent += new RequestSetupPacketManager.ArmDisarmEnabledPacketReceiveEvent(m_requestSetupPacketManager_OnArmDisarmEnabledPacketReceiveEvent);
            m_requestSetupPacketManager.OnArmDisarmSettingsReceiveEvent += new RequestSetupPacketManager.ArmDisarmSettingsReceiveEvent(m_requestSetupPacketManager_OnArmDisarmSettingsReceiveEvent);

            m_settingPacketManager.OnDecodedDataReceiveEvent += new SettingPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_settingPacketManager.OnResolutionePacketDataRecieveEvent += new SettingPacketManager.ResolutionePacketDataRecieveEvent(m_settingPacketManager_OnResolutionePacketDataRecieveEvent);
            
            m_alarmPacketManager.OnAlarmPacketDataReceiveEvent += new AlarmPacketManager.AlarmPacketDataReceiveEvent(m_alarmPacketManager_OnAlarmPacketDataReceiveEvent);
            // The event name is spelled EventStatusPacketDataReceiveEven on both the manager and
            // this class, and subscriptions have to use that spelling.
            m_alarmPacketManager.OnEventStatusPacketDataReceiveEven += new AlarmPacketManager.EventStatusPacketDataReceiveEven(m_alarmPacketManager_OnEventStatusPacketDataReceiveEven);
            // Routed to the shared decoded-data handler like the other managers' decoded data.
            m_alarmPacketManager.OnDecodedDataReceiveEvent += new AlarmPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            
            // Eight server manager events are forwarded in this block, matching the eight removals
            // in Dispose.
            m_serverPacketManager.OnRecEnableStatusPacketReceiveEvent += new ServerPacketManager.RecEnableStatusPacketReceiveEvent(m_serverPacketManager_OnRecEnableStatusPacketReceiveEvent);
            m_serverPacketManager.OnClearAlarmPacketReceiveEvent += new ServerPacketManager.ClearAlarmPacketReceiveEvent(m_serverPacketManager_OnClearAlarmPacketReceiveEvent);
            m_serverPacketManager.OnDecodedDataReceiveEvent += new ServerPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_serverPacketManager.OnEventImagePacketReceiveEvent += new ServerPacketManager.EventImagePacketReceiveEvent(m_serverPacketManager_OnEventImagePacketReceiveEvent);
            m_serverPacketManager.OnVideoServerSiteIDPacketReceiveEvent += new ServerPacketManager.VideoServerSiteIDPacketReceiveEvent(m_serverPacketManager_OnVideoServerSiteIDPacketReceiveEvent);
            m_serverPacketManager.OnReqPlaybackSearchFieldReceivedEvent += new ServerPacketManager.ReqPlaybackSearchFieldReceivedEvent(m_serverPacketManager_OnReqPlaybackSearchFieldReceivedEvent);
            m_serverPacketManager.OnRealTimeControlPacketReceiveEvent += new ServerPacketManager.RealTimeControlPacketReceiveEvent(m_serverPacketManager_OnRealTimeControlPacketReceiveEvent);
            m_serverPacketManager.OnRecStatusPacketReceiveEvent += new ServerPacketManager.RecStatusPacketReceiveEvent(m_serverPacketManager_OnRecStatusPacketReceiveEvent);

            m_selectAudioPacketManager.OnSelectAudioPacketDataRecieveEvent +=new SelectAudioPacketManager.SelectAudioPacketDataRecieveEvent(m_selectAudioPacketManager_OnSelectAudioPacketDataRecieveEvent);
            m_selectAudioPacketManager.OnDecodedDataReceiveEvent += new SelectAudioPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            // The audio enable manager contributes only decoded data; no other event of it is
            // forwarded.
            m_audioEnablePacketManager.OnDecodedDataReceiveEvent += new AudioEnablePacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
        }

        private void m_serverPacketManager_OnRecStatusPacketReceiveEvent(object sender, bool[] recordingCamStatus)
        {
            // Copies the handler state inline, so a subscriber removed on another thread between
            // the check and the call can still cause a NullReferenceException. The same pattern is
            // used in every forwarding handler below.
            if (OnRecStatusPacketReceiveEvent != null)
            {
                // The array reference from the server manager is passed on, not copied.
                OnRecStatusPacketReceiveEvent(this, recordingCamStatus);
            }
        }

        void m_requestSetupPacketManager_OnArmDisarmEnabledPacketReceiveEvent(object sender, bool enabled, bool isDisarm,bool isScheduleEnabled)
        {
            if (OnArmDisarmEnabledPacketReceiveEvent != null)
            {
                // Passed in the order received; the second flag is named isDisarm in this handler
                // and isDisarmed in the public delegate.
                OnArmDisarmEnabledPacketReceiveEvent(this, enabled,isDisarm,isScheduleEnabled);
            }
        }

        void m_requestSetupPacketManager_OnArmDisarmSettingsReceiveEvent(object sender, bool enabled, ArmDisarmType armDisarmType)
        {
            if (OnArmDisarmSettingsReceiveEvent != null)
            {
                OnArmDisarmSettingsReceiveEvent(this, enabled, armDisarmType);
            }
        }

        void m_requestSetupPacketManager_OnGeneralActionSettingPacketReceiveEvent(object sender, FenriNia.FenriNia.EventActions action, object data)
        {
            if (OnGeneralActionSettingPacketReceiveEvent != null)
            {
                // data stays typed as object, and subscribers have to match it to the action value
                // sent with it.
                OnGeneralActionSettingPacketReceiveEvent(this, action, data);
            }
        }

        void m_selectAudioPacketManager_OnSelectAudioPacketDataRecieveEvent(object sender, ushort channelMask, bool IsLiveAudio)
        {
            if (OnSelectAudioPacketDataRecieveEvent != null)
            {
                OnSelectAudioPacketDataRecieveEvent(this, channelMask, IsLiveAudio);
            }
        }

        void m_serverPacketManager_OnRealTimeControlPacketReceiveEvent(object sender, byte[] buffer)
        {
            if (OnRealTimeControlPacketReceiveEvent != null)
            {
                OnRealTimeControlPacketReceiveEvent(this, buffer);
            }
        }

        void m_serverPacketManager_OnReqPlaybackSearchFieldReceivedEvent(object sender, byte[] buffer)
        {
            if (OnReqPlaybackSearchFieldReceivedEvent != null)
            {
                OnReqPlaybackSearchFieldReceivedEvent(this, buffer);
            }
        }

        void m_serverPacketManager_OnEventImagePacketReceiveEvent(object sender, ServerPacketManager.EventImageInfo eventImageInfo)
        {
            if (OnEventImagePacketReceiveEvent != null)
            {
                // eventImageInfo is forwarded as received; its type is declared by
                // ServerPacketManager.
                OnEventImagePacketReceiveEvent(this, eventImageInfo);
            }
        }

        /// <summary>
        /// Never subscribed in InitEventCallback, so OnEventImageDataPacketReceiveEvent is not
        /// raised from this class.
        /// </summary>
        void m_startOfFramePacketManager_OnEventImagePacketReceiveEvent(object sender)
        {
            if (OnEventImageDataPacketReceiveEvent != null)
            {
                OnEventImageDataPacketReceiveEvent(this); 
            }
        }

        void m_alarmPacketManager_OnEventStatusPacketDataReceiveEven(object sender, FenriNia.FenriNia.EventTypes eventType, ushort eventSource)
        {
            if (OnEventStatusPacketDataReceiveEven != null)
            {
                // eventType and eventSource pass through unchanged.
                OnEventStatusPacketDataReceiveEven(this, eventType, eventSource);
            }
        }

        void m_requestSetupPacketManager_OnTxerTimePacketReceiveEvent(object sender)
        {
            if (OnTxerTimePacketReceiveEvent != null)
            {
                OnTxerTimePacketReceiveEvent(this);
            }
        }

        void m_serverPacketManager_OnVideoServerSiteIDPacketReceiveEvent(object sender)
        {
            if (OnVideoServerSiteIDPacketReceiveEvent != null)
            {
                OnVideoServerSiteIDPacketReceiveEvent(this);
            }
        }

        void m_requestSetupPacketManager_OnVideoSourceSettingPacketReceiveEvent(object sender)
        {
            if (OnVideoSourceSettingPacketReceiveEvent != null)
            {
                OnVideoSourceSettingPacketReceiveEvent(this);
            }
        }

        void m_settingPacketManager_OnResolutionePacketDataRecieveEvent(object sender)
        {
            if (OnResolutionePacketDataRecieveEvent != null)
            {
                OnResolutionePacketDataRecieveEvent(this);
            }
        }

        /// <summary>
        /// Never subscribed here, so OnSelectCameraPacketDataRecieveEvent is not raised from this
        /// class.
        /// </summary>
        void selectCameraPacketManager_OnSelectCameraPacketDataRecieveEvent(object sender, byte[] buffer)
        {
            if (OnSelectCameraPacketDataRecieveEvent != null)
            {
                OnSelectCameraPacketDataRecieveEvent(this, buffer);
            }
        }

        void m_requestSetupPacketManager_OnAlarmEventSettingPacketReceiveEvent(object sender)
        {
            if (OnAlarmEventSettingPacketReceiveEvent != null)
            {
                OnAlarmEventSettingPacketReceiveEvent(this);
            }
        }

        void m_serverPacketManager_OnRecEnableStatusPacketReceiveEvent(object sender, bool enabled)
        {
            if (OnRecEnableStatusPacketReceiveEvent != null)
            {
                // The recording-enabled flag from the server manager is forwarded unchanged.
                OnRecEnableStatusPacketReceiveEvent(this, enabled);
            }
        }

        void m_serverPacketManager_OnClearAlarmPacketReceiveEvent(object sender)
        {
            if (OnClearAlarmPacketReceiveEvent != null)
            {
                OnClearAlarmPacketReceiveEvent(this);
            }
        }

        /// <summary>
        /// Never subscribed here, so OnReqUserAccountPacketReceiveEvent is not raised from this
        /// class.
        /// </summary>
        void m_requestSetupPacketManager_OnReqUserAccountPacketReceiveEvent(object sender)
        {
            if (OnReqUserAccountPacketReceiveEvent != null)
            {
                OnReqUserAccountPacketReceiveEvent(this);
            }
        }
     
        void m_requestSetupPacketManager_OnScheduledRecordingEnabledReceiveEvent(object sender, bool enabled)
        {
            if (OnScheduledRecordingEnabledReceiveEvent != null)
            {
                OnScheduledRecordingEnabledReceiveEvent(this, enabled);
            }
        }
 
        /// <summary>
        /// Never subscribed here, so OnAVComponentPacketReceiveEvent is not raised from this class.
        /// </summary>
        void m_avComponentPacketManager_OnAVComponentPacketReceiveEvent(object sender, bool isVideoData, bool isFinal, bool isPlaybackData, byte[] data)
        {
            if (OnAVComponentPacketReceiveEvent != null)
            {
                OnAVComponentPacketReceiveEvent(this, isVideoData, isFinal, isPlaybackData, data);
            }
        }

        void m_requestSetupPacketManager_OnAdvancedSecurityModeReceiveEvent(object sender)
        {
            if (OnAdvancedSecurityModeReceiveEvent != null)
            {
                OnAdvancedSecurityModeReceiveEvent(this);
            }
        }
    

        void m_requestSetupPacketManager_OnFeatureListReceiveEvent(object sender)
        {
            if (OnFeatureListReceiveEvent != null)
            {
                // After this event IsSupportFeature can be queried; it reads through the same
                // request setup manager that raised the event.
                OnFeatureListReceiveEvent(this);
            }
        }

        void m_passwordPacketManager_OnReqRefKeyPacketReceiveEvent(object sender, byte[] buffer)
        {
            if (OnReqRefKeyPacketReceiveEvent != null)
            {
                OnReqRefKeyPacketReceiveEvent(this, buffer);
            }
        }

        void m_acknowledgementPacketManager_OnAcknowledgementPacketReceiveEvent(object sender, byte[] buffer)
        {
            if (OnAcknowledgementPacketReceiveEvent != null)
            {
                // The same buffer reference the acknowledgement manager raised is handed on.
                OnAcknowledgementPacketReceiveEvent(this, buffer);
            }
        }

        void m_passwordPacketManager_OnReplyRefKeyPacketReceiveEvent(object sender, byte[] buffer)
        {
            if (OnReplyRefKeyPacketReceiveEvent != null)
            {
                OnReplyRefKeyPacketReceiveEvent(this, buffer);
            }
        }

        void m_passwordPacketManager_OnPasswordPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            if (OnPasswordPacketReceivedEvent != null)
            {
                OnPasswordPacketReceivedEvent(this, buffer);
            }
        }
        public void SendLoginSuccess(bool isSuccess)
        {
            // Delegates to the acknowledgement manager with the flag unchanged.
            m_acknowledgementPacketManager.SendLoginSuccessPacket(isSuccess);
        }
        void m_terminatePacketManager_OnReqToDisconnectFromServerEvent(object sender)
        {
            if (OnReqToDisconnectFromServerEvent != null)
            {
                // Only forwards the request; this class does not disconnect the socket on either
                // of the two terminate events.
                OnReqToDisconnectFromServerEvent(this);
            }
        }

        void m_terminatePacketManager_OnReqToDisconnectTxerEvent(object sender)
        {
            if (OnReqToDisconnectTxerEvent != null)
            {
                OnReqToDisconnectTxerEvent(this);
            }
        }

        /// <summary>
        /// Never subscribed here, so OnIntraframePacketReceiveEvent is not raised from this class.
        /// </summary>
        void m_startOfFramePacketManager_OnIntraframePacketReceiveEvent(object sender, bool isIntraframe, bool isPlaybackFrame)
        {
            if (OnIntraframePacketReceiveEvent != null)
            {
                OnIntraframePacketReceiveEvent(this, isIntraframe, isPlaybackFrame);
            }
        }

        void m_unknownPacketManager_OnDecodedDataReceiveEvent(object sender, byte[] buffer)
        {
            if (OnDecodedDataReceiveEvent != null)
            {
                // Raised for every decoded buffer from any of the seven managers wired to this
                // handler.
                OnDecodedDataReceiveEvent(this, buffer);
            }
        }

        /// <summary>
        /// Establish connection.
        /// </summary>
        public void Connect(string ip, int port)
        {
            // An empty ip or a port of zero or less is only logged, no connect is attempted and no
            // fail event is raised. A null ip passes this test and goes on to the socket.
            if (m_socketHandle != null && ip != string.Empty && port > 0)
            {
                // ip and port are passed unchanged. The outcome only reaches subscribers if the
                // socket raises its connect or connect-fail event, which the handlers here
                // forward.
                m_socketHandle.Connect(ip, port);
            }
            else
            {
                AsyncLogWriter.logError(this, "INvalid connection ip and port?");
            }
        }

        public void Disconnect()
        {
            // Disconnect is skipped unless the socket reports Connected, so a second call or a
            // call made before connecting does nothing.
            if (m_socketHandle != null && m_socketHandle.Connected)
            {
                // The disconnection is reported separately, when the socket raises its disconnect
                // event and m_socketHandle_OnDisconnectEvent forwards it.
                m_socketHandle.Disconnect();
            }
        }

        void m_requestSetupPacketManager_OnTxerIDReceiveEvent(object sender)
        {
            if (OnTxerIDReceiveEvent != null)
            {
                OnTxerIDReceiveEvent(this);
            }
        }

        void m_socketHandle_OnDisconnectEvent(object sender)
        {
            if (OnDisconnectEvent != null)
            {
                OnDisconnectEvent(this);
            }
        }

        void m_socketHandle_OnConnectEvent(object sender)
        {
            // Subscribers run before receiving starts, so anything they send on connect goes out
            // before the first receive is posted. An exception thrown by a subscriber leaves this
            // method before the receive call.
            if (OnConnectEventHandler != null)
            {
                OnConnectEventHandler(this);
            }
             
            //Waiting for packet from server.
            m_socketHandle.BeginReceiveCallback(false);
        }

        void m_socketHandle_OnConnectFailEvent(object sender)
        {
            if (OnConnectFailEvent != null)
            {
                // Only forwards the failure; no retry or cleanup is done here.
                OnConnectFailEvent(this);
            }
        }

        /// <summary>
        /// Only the first len bytes of the buffer are sent through the socket directly, not
        /// through PacketSender.
        /// </summary>
        public bool Send(byte[] buffer, int len)
        {
            // Take copies at most len bytes into a new array. With a 10-byte buffer, len 4 sends
            // bytes 0 to 3, len 20 sends all 10, and a len of zero or less sends an empty array. A
            // null buffer throws, and the socket's result is returned as is.
            return m_socketHandle.Send(buffer.Take(len).ToArray());
        }

        /// <summary>
        /// Refresh all cam.
        /// </summary>
        public void RefreshAllCameras()
        {
            // No mask is given; the acknowledgement manager decides which cameras the refresh
            // covers.
            m_acknowledgementPacketManager.SendRefreshAllCamPacket();
        }

        public void RefreshCamera(ushort mask)
        {
            // The mask is passed unchanged to the acknowledgement manager.
            m_acknowledgementPacketManager.SendRefreshCamPacket(mask);
        }

        public FenriNia.FenriNia.EventMatrix[][] GetEventMatrix()
        {
            // Returns the manager's whole matrix as a jagged array; the overload below returns one
            // entry picked by event type and source.
            return m_alarmPacketManager.GetEventMatrix();
        }

        public FenriNia.FenriNia.EventMatrix GetEventMatrix(FenriNia.FenriNia.EventTypes txerEvent, ushort source)
        {
            return m_alarmPacketManager.GetEventMatrix(txerEvent, source);
        }
        /// <summary>
        /// Terminate connection.
        /// </summary>
        public void TermianteConnection()
        {
            //Send terminate packet to server.
            m_terminatePacketManager.SendTerminatePacket();
        }

        public void SendPacket(Packet pkt)
        {
            // Goes through the shared sender, unlike Send, which writes to the socket directly.
            m_packetSender.SendPacket(pkt);
        }


        public void SendData(byte[] buffer)
        {
            // The whole buffer is sent, and a null buffer throws before the sender is reached.
            m_packetSender.SendData(buffer, buffer.Length);
        }

        public void SendDialSuccess(bool isSuccess)
        {
            // Dial acknowledgement, with the flag passed unchanged.
            m_acknowledgementPacketManager.SendDialSuccessPacket(isSuccess);
        }

        public void SendRefKey(byte[] key)
        {
            // Named SendRefKey here but calls SendAsmKey on the password manager; the key bytes
            // are forwarded unchanged.
            m_passwordPacketManager.SendAsmKey(key);
        }

        public void SendReqRefKey()
        {
            // Calls SendReqAsmKey on the password manager.
            m_passwordPacketManager.SendReqAsmKey();
        }

        public void SetSocketUnitCode(string code)
        {
            // Sets the code on the current socket object and throws on a disposed instance, where
            // the field is null.
            m_socketHandle.UnitSocketCode = code;
        }

        public void SendASMLoginInfo(string username, string password)
        {
            // The ASM login sends a username and a password, while the BSM login below sends only
            // a password.
            m_passwordPacketManager.SendASMLoginInfo(username, password);
        }

        public void SendBSMLoginInfo(string password)
        {
            m_passwordPacketManager.SendBSMLoginInfo(password);
        }

        public bool IsPositiveAck()
        {
            return m_acknowledgementPacketManager.IsPositiveAck();
        }

        public void SendReqFeatureList()
        {
            // Sends the request and returns at once; it does not wait for any reply.
            m_requestSetupPacketManager.SendReqFeatureList();
        }

        public void SendReqAdvancedSecurityMode()
        {
            m_requestSetupPacketManager.SendReqAdvancedSecurityMode();
        }

        /// <summary>
        /// The uuid bytes are forwarded unchanged.
        /// </summary>
        public void SendReqVersionInfo(byte[] uuid)
        {
            m_requestSetupPacketManager.SendReqVersionInfo(uuid);
        }

        public void SendReqArmDisarmStatus()
        {
            m_requestSetupPacketManager.SendReqArmDisarmStatus();
        }

        public void SendReqVideoSource()
        {
            m_requestSetupPacketManager.SendReqVideoSource();
        }

        public void SendReqScheduleRecordingEnabled()
        {
            m_requestSetupPacketManager.SendReqScheduleRecordingEnabled();
        }

        public void SendReqRecordingEnabled()
        {
            // The two recording requests go to the server manager, unlike the setup requests
            // above, which go to the request setup manager.
            m_serverPacketManager.SendReqRecordingEnabled();
        }

        public void SendReqRecordingStatus()
        {
            m_serverPacketManager.SendReqRecordingStatus();
        }
        public void SendReqArmDisarmSettings()
        {
            m_requestSetupPacketManager.SendReqArmDisarmSettings();
        }

        public void SendReqTxerID()
        {
            m_requestSetupPacketManager.SendReqTxerID();
        }

        void m_requestSetupPacketManager_OnVersionInfoReceiveEvent(object sender)
        {
            if (OnVersionInfoReceiveEvent != null)
            {
                OnVersionInfoReceiveEvent(this);
            }
        }


        public bool IsInAdvancedSecurityMode()
        {
            // No null check, like the other getters in this group, so a disposed instance throws
            // here.
            return m_requestSetupPacketManager.IsInAdvancedSecurityMode();
        }

        public string GetTxerSerialNo()
        {
            // The serial number and its prefix are read by two separate calls on the request setup
            // manager.
            return m_requestSetupPacketManager.GetSerialNo();
        }

        public string GetTxerSerialNoPrefix()
        {
            return m_requestSetupPacketManager.GetSerialNoPrefix();
        }
        public string GetPassword()
        {
            // Password and username come back as the password manager holds them.
            return m_passwordPacketManager.GetPassword();
        }

        public string GetUsername()
        {
            return m_passwordPacketManager.GetUsername();
        }

        public bool IsRefNumMatch()
        {
            return m_passwordPacketManager.IsRefNumMatch();
        }

        public string GetVideoServerSiteID()
        {
            // Site ID and user ID are both read from the server manager.
            return m_serverPacketManager.GetVideoServerSiteID();
        }

        public string GetVideoServerUserID()
        {
            return m_serverPacketManager.GetVideoServerUserID();
        }

        public VersionInfo GetVersionInfo()
        {
            return m_requestSetupPacketManager.GetVersionInfo();
        }

        public void SendVersionInfo(VersionInfo versionInfo)
        {
            // Null-checked, so after Dispose the call is skipped without notice.
            if (m_requestSetupPacketManager != null)
            {
                m_requestSetupPacketManager.SendVersionInfo(versionInfo);
            }
        }

        public byte[] GetAsmKey()
        {
            return m_passwordPacketManager.GetAsmKey();
        }

        public void SendResolution(Resolution resolution)
        {
            if(m_settingPacketManager != null)
            {
                // Calls SetResolution on the setting manager and is skipped without notice after
                // Dispose.
                m_settingPacketManager.SetResolution(resolution);
            }
        }

        public void SendConnectionType(ConnectionType connectionType)
        {
            if(m_settingPacketManager != null)
            {
                m_settingPacketManager.SetConnectionType(connectionType);
            }
        }

        /// <summary>
        /// Always reports one camera.
        /// </summary>
        public ushort GetCamNum()
        {
            return 1;
        }

        void m_alarmPacketManager_OnAlarmPacketDataReceiveEvent(object sender)
        {
            if (OnAlarmPacketDataReceiveEvent != null)
            {
                OnAlarmPacketDataReceiveEvent(this);
            }
        }

        /// <summary>
        /// Always returns ushort.MaxValue, with every bit set in the mask.
        /// </summary>
        public ushort GetMultiSelectedCamera()
        {
            return ushort.MaxValue;
        }

        /// <summary>
        /// The mask is accepted and discarded, and nothing is sent.
        /// </summary>
        public void SendMultiSelectedCamera(ushort mask)
        {
        }

        public ushort GetVideoSource()
        {
            if(m_requestSetupPacketManager != null)
            {
                return m_requestSetupPacketManager.GetVideoSource();
            }

            // ushort.MaxValue is returned when the manager is null, for example after Dispose.
            return ushort.MaxValue;
        }

        public Resolution GetResolution()
        {
            if(m_settingPacketManager != null)
            {
                return m_settingPacketManager.GetResolution();
            }

            // Falls back to R320x240 when the manager is null.
            return Resolution.R320x240;
        }

        public void SendReqTxerTime()
        {
            if(m_requestSetupPacketManager != null)
            {
                // Only sends the request; GetTxerTime reads whatever time the manager holds when
                // it is called.
                m_requestSetupPacketManager.SendReqTxerTime();
            }
        }

        public void SendReqEventIndependentActionSettings(FenriNia.FenriNia.EventActions action)
        {
            if(m_requestSetupPacketManager != null)
            {
                // The same action value can be used to request either the event-independent
                // settings here or the general settings below.
                m_requestSetupPacketManager.SendReqEventIndependentActionSettings(action);
            }
        }

        public void SendReqGeneralActionSettings(FenriNia.FenriNia.EventActions action)
        {
            if (m_requestSetupPacketManager != null)
            {
                m_requestSetupPacketManager.SendReqGeneralActionSettings(action);
            }
        }

        public DateTime GetTxerTime()
        {
            if(m_requestSetupPacketManager != null)
            {
                return m_requestSetupPacketManager.GetTxerTime();
            }

            // Falls back to the local clock when the manager is null, so callers cannot tell a
            // fallback value from a reported one.
            return DateTime.Now;
        }

        public void RequestEventImages(ushort eventCamera)
        {
            if (m_serverPacketManager != null)
            {
                // eventCamera is passed unchanged to the server manager.
                m_serverPacketManager.RequestEventImages(eventCamera);
            }
        }

        public void ResendRequestEventImageInfo()
        {
            if (m_serverPacketManager != null)
            {
                m_serverPacketManager.ResendRequestEventImageInfo();
            }
        }
        public void StopEventImages()
        {
            if (m_serverPacketManager != null)
            {
                // The log line is written before the stop request, and only when the server
                // manager exists.
                AsyncLogWriter.logMessage(this, "Send stop event image packet.");
                m_serverPacketManager.StopEventImages();
            }
        }

        /// <summary>
        /// The type value is passed through unchanged to EnableEventImages.
        /// </summary>
        public void SetStartupVideoType(int type)
        {
            if (m_serverPacketManager != null)
            {
                m_serverPacketManager.EnableEventImages(type);
            }
        }

        public void SendReqEventStatus()
        {
            if (m_alarmPacketManager != null)
            {
                // The event status request goes to the alarm manager, while clearing the event
                // status goes to the server manager.
                m_alarmPacketManager.SendReqEventStatus();
            }
        }

        public bool IsEventTriggeringOrTriggered()
        {
            // Reports false when the manager is null.
            return (m_alarmPacketManager != null && m_alarmPacketManager.IsEventTriggeringOrTriggered());
        }

        public void SendClearEventStatus()
        {
            if (m_serverPacketManager != null)
            {
                m_serverPacketManager.SendClearEventStatus();
            }
        }

        public void SendStartLivePacket(bool isStartLive)
        {
            if (m_serverPacketManager != null)
            {
                // isStartLive is forwarded as given, so false is sent as well as true.
                m_serverPacketManager.SendStartLivePacket(isStartLive);
            }
        }
        
        public bool SendDataStorageProtocol(ServerPacketManager.DataStorageProtocol dataStorageProtocol)
        {
            if (m_serverPacketManager != null)
            {
                // The server manager's own result is returned unchanged.
                return m_serverPacketManager.SendDataStorageProtocol(dataStorageProtocol);
            }

            // Returns false when the manager is null, the same value as a failed send.
            return false;
        }

        /// <summary>
        /// The camera name, date and time, frame resolution and audio method below are fixed values
        /// and do not come from the device.
        /// </summary>
        public string GetCamName()
        {
            return "Cam";
        }
        

        public DateTime GetCamDateTime()
        {
            // Reads the local clock on each call.
            return DateTime.Now;
        }

        public FrameResolution GetFrameResolution()
        {
            return FrameResolution.R320x240;
        }

        public void SendPlaybackSearchResultSuccess(bool isSuccess)
        {
            if (m_serverPacketManager != null)
            {
                m_serverPacketManager.SendPlaybackSearchResultSuccess(isSuccess);
            }
        }

        public void SendPlaybackControlCommand(ServerPacketManager.PlaybackControlCommand playbackControlCommand)
        {
            if (m_serverPacketManager != null)
            {
                m_serverPacketManager.SendPlaybackControlCommand(playbackControlCommand);
            }
        }

        public bool IsSupportAdvancedSecurityModeFeature()
        {
            if (m_requestSetupPacketManager != null)
            {
                // A dedicated query for the advanced security mode feature, separate from
                // IsSupportFeature with a code.
                return m_requestSetupPacketManager.IsSupportAdvancedSecurityModeFeature();
            }

            // Reports false for every feature when the manager is null.
            return false;
        }

        public bool IsSupportFeature(uint featureCode)
        {
            if (m_requestSetupPacketManager != null)
            {
                // featureCode is forwarded unchanged; how it is split up is left to the request
                // setup manager.
                return m_requestSetupPacketManager.IsSupportFeature(featureCode);
            }

            return false;
        }

        public AudioCompressionMethod GetAudioCompressionMethod()
        {
            return AudioCompressionMethod.ACM32000;
        }

        public void SetAudioEnabled(AudioEnableCommand audioEnableCommand)
        {
            if(m_audioEnablePacketManager != null)
            {
                m_audioEnablePacketManager.SetAudioEnabled(audioEnableCommand);
            }
        }

        /// <summary>
        /// Not null-guarded, unlike the feature queries above, so it throws after Dispose.
        /// </summary>
        public bool IsRX33XSeries()
        {
            return m_requestSetupPacketManager.IsRX33XSeries();
        }

        /// <summary>
        /// Returns false after Dispose, because the socket field is null by then.
        /// </summary>
        public bool IsConnected()
        {
            return (m_socketHandle != null && m_socketHandle.Connected);
        }

        #endregion
      
        #region IDisposable
        public void Dispose()
        {
            // Each handler is removed with a new delegate built from the same method and target,
            // which matches the one added in InitEventCallback, because delegate equality compares
            // target and method. Any subscription added in InitEventCallback must also be removed
            // here, or the manager keeps a reference back to this instance.
            m_socketHandle.OnConnectFailEvent -= new SocketClient.ConnectFailEvent(m_socketHandle_OnConnectFailEvent);
            m_socketHandle.OnConnectEvent -= new SocketClient.ConnectEvent(m_socketHandle_OnConnectEvent);
            m_socketHandle.OnDisconnectEvent -= new SocketClient.DisconnectEvent(m_socketHandle_OnDisconnectEvent);

            m_acknowledgementPacketManager.OnAcknowledgementPacketReceiveEvent -= new AcknowledgementPacketManager.AcknowledgementPacketReceiveEvent(m_acknowledgementPacketManager_OnAcknowledgementPacketReceiveEvent);
            m_terminatePacketManager.OnReqToDisconnectFromServerEvent -= new TerminatePacketManager.ReqToDisconnectFromServerEvent(m_terminatePacketManager_OnReqToDisconnectFromServerEvent);
            m_terminatePacketManager.OnReqToDisconnectTxerEvent -= new TerminatePacketManager.ReqToDisconnectTxerEvent(m_terminatePacketManager_OnReqToDisconnectTxerEvent);
            // The shared handler is removed from each of the seven managers separately, as it was
            // added separately in InitEventCallback.
            m_unknownPacketManager.OnDecodedDataReceiveEvent -= new UnknownPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_passwordPacketManager.OnPasswordPacketDataReceiveEvent -= new PasswordPacketManager.PasswordPacketDataReceiveEvent(m_passwordPacketManager_OnPasswordPacketDataReceiveEvent);
            m_passwordPacketManager.OnReplyRefKeyPacketReceiveEvent -= new PasswordPacketManager.ReplyRefKeyPacketReceiveEvent(m_passwordPacketManager_OnReplyRefKeyPacketReceiveEvent);
            m_passwordPacketManager.OnReqRefKeyPacketReceiveEvent -= new PasswordPacketManager.ReqRefKeyPacketReceiveEvent(m_passwordPacketManager_OnReqRefKeyPacketReceiveEvent);

            m_requestSetupPacketManager.OnFeatureListReceiveEvent -= new RequestSetupPacketManager.FeatureListReceiveEvent(m_requestSetupPacketManager_OnFeatureListReceiveEvent);
            m_requestSetupPacketManager.OnAdvancedSecurityModeReceiveEvent -= new RequestSetupPacketManager.AdvancedSecurityModeReceiveEvent(m_requestSetupPacketManager_OnAdvancedSecurityModeReceiveEvent);
            m_requestSetupPacketManager.OnVersionInfoReceiveEvent -= new RequestSetupPacketManager.VersionInfoReceiveEvent(m_requestSetupPacketManager_OnVersionInfoReceiveEvent);
            m_requestSetupPacketManager.OnTxerIDReceiveEvent -= new RequestSetupPacketManager.TxerIDReceiveEvent(m_requestSetupPacketManager_OnTxerIDReceiveEvent);
            m_requestSetupPacketManager.OnScheduledRecordingEnabledReceiveEvent -= new RequestSetupPacketManager.ScheduledRecordingEnabledReceiveEvent(m_requestSetupPacketManager_OnScheduledRecordingEnabledReceiveEvent);
            m_requestSetupPacketManager.OnAlarmEventSettingPacketReceiveEvent -= new RequestSetupPacketManager.AlarmEventSettingPacketReceiveEvent(m_requestSetupPacketManager_OnAlarmEventSettingPacketReceiveEvent);
            m_requestSetupPacketManager.OnVideoSourceSettingPacketReceiveEvent -= new RequestSetupPacketManager.VideoSourceSettingPacketReceiveEvent(m_requestSetupPacketManager_OnVideoSourceSettingPacketReceiveEvent);
            m_requestSetupPacketManager.OnDecodedDataReceiveEvent -= new RequestSetupPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_requestSetupPacketManager.OnTxerTimePacketReceiveEvent -= new RequestSetupPacketManager.TxerTimePacketReceiveEvent(m_requestSetupPacketManager_OnTxerTimePacketReceiveEvent);
            m_requestSetupPacketManager.OnGeneralActionSettingPacketReceiveEvent -= new RequestSetupPacketManager.GeneralActionSettingPacketReceiveEvent(m_requestSetupPacketManager_OnGeneralActionSettingPacketReceiveEvent);
            m_requestSetupPacketManager.OnArmDisarmEnabledPacketReceiveEvent -= new RequestSetupPacketManager.ArmDisarmEnabledPacketReceiveEvent(m_requestSetupPacketManager_OnArmDisarmEnabledPacketReceiveEvent);
            m_requestSetupPacketManager.OnArmDisarmSettingsReceiveEvent -= new RequestSetupPacketManager.ArmDisarmSettingsReceiveEvent(m_requestSetupPacketManager_OnArmDisarmSettingsReceiveEvent);


            m_settingPacketManager.OnDecodedDataReceiveEvent -= new SettingPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_settingPacketManager.OnResolutionePacketDataRecieveEvent -= new SettingPacketManager.ResolutionePacketDataRecieveEvent(m_settingPacketManager_OnResolutionePacketDataRecieveEvent);
           
            m_alarmPacketManager.OnAlarmPacketDataReceiveEvent -= new AlarmPacketManager.AlarmPacketDataReceiveEvent(m_alarmPacketManager_OnAlarmPacketDataReceiveEvent);
            m_alarmPacketManager.OnEventStatusPacketDataReceiveEven -= new AlarmPacketManager.EventStatusPacketDataReceiveEven(m_alarmPacketManager_OnEventStatusPacketDataReceiveEven);
            m_alarmPacketManager.OnDecodedDataReceiveEvent -= new AlarmPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            
            m_serverPacketManager.OnRecEnableStatusPacketReceiveEvent -= new ServerPacketManager.RecEnableStatusPacketReceiveEvent(m_serverPacketManager_OnRecEnableStatusPacketReceiveEvent);
            m_serverPacketManager.OnClearAlarmPacketReceiveEvent -= new ServerPacketManager.ClearAlarmPacketReceiveEvent(m_serverPacketManager_OnClearAlarmPacketReceiveEvent);
            m_serverPacketManager.OnDecodedDataReceiveEvent -= new ServerPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            m_serverPacketManager.OnEventImagePacketReceiveEvent -= new ServerPacketManager.EventImagePacketReceiveEvent(m_serverPacketManager_OnEventImagePacketReceiveEvent);
            m_serverPacketManager.OnVideoServerSiteIDPacketReceiveEvent -= new ServerPacketManager.VideoServerSiteIDPacketReceiveEvent(m_serverPacketManager_OnVideoServerSiteIDPacketReceiveEvent);
            m_serverPacketManager.OnReqPlaybackSearchFieldReceivedEvent -= new ServerPacketManager.ReqPlaybackSearchFieldReceivedEvent(m_serverPacketManager_OnReqPlaybackSearchFieldReceivedEvent);
            m_serverPacketManager.OnRealTimeControlPacketReceiveEvent -= new ServerPacketManager.RealTimeControlPacketReceiveEvent(m_serverPacketManager_OnRealTimeControlPacketReceiveEvent);
            m_serverPacketManager.OnRecStatusPacketReceiveEvent -= new ServerPacketManager.RecStatusPacketReceiveEvent(m_serverPacketManager_OnRecStatusPacketReceiveEvent);

            m_selectAudioPacketManager.OnSelectAudioPacketDataRecieveEvent -= new SelectAudioPacketManager.SelectAudioPacketDataRecieveEvent(m_selectAudioPacketManager_OnSelectAudioPacketDataRecieveEvent);
            m_selectAudioPacketManager.OnDecodedDataReceiveEvent -= new SelectAudioPacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);

            m_audioEnablePacketManager.OnDecodedDataReceiveEvent -= new AudioEnablePacketManager.DecodedDataReceiveEvent(m_unknownPacketManager_OnDecodedDataReceiveEvent);
            
            // Managers are disposed before the router, sender and socket, because every manager
            // was built with references to those three objects.
            m_acknowledgementPacketManager.Dispose();
            m_alarmPacketManager.Dispose();
            m_passwordPacketManager.Dispose();
            m_requestSetupPacketManager.Dispose();
            m_selectAudioPacketManager.Dispose();
            m_serverPacketManager.Dispose();
            m_settingPacketManager.Dispose();
            m_terminatePacketManager.Dispose();
            m_unknownPacketManager.Dispose();
            m_audioEnablePacketManager.Dispose();
            // The router is disposed after all ten managers and before the sender and the socket.
            m_packetRouter.Dispose();
            m_packetSender.Dispose();
            // The socket goes last, after the router and the sender, which both took it in their
            // constructors.
            m_socketHandle.Dispose();

            // Fields are cleared after disposal, so the null-guarded members fall back to their
            // defaults, while the unguarded ones, such as Reset, Send and the getters, throw a
            // NullReferenceException on a disposed instance. Calling Dispose twice also throws,
            // because the first statement dereferences m_socketHandle.
            m_acknowledgementPacketManager = null;
            m_alarmPacketManager = null;
            m_passwordPacketManager = null;
            m_requestSetupPacketManager = null;
            m_selectAudioPacketManager = null;
            m_serverPacketManager = null;
            m_settingPacketManager = null;
            m_terminatePacketManager = null;
            m_unknownPacketManager = null;
            m_audioEnablePacketManager = null;
            m_packetRouter = null;
            m_packetSender = null;
            // From here IsConnected returns false and SocketHandle returns null.
            m_socketHandle = null;
        }
        #endregion //IDisposable
 
    }//End of class
}//End of namespace
