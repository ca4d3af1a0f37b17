/*
 * Drives one NetworkManager connection to one NXR through a fixed handshake, then sends video
 * comment data over it. Connect opens the socket. Each receive handler moves m_status forward one
 * step, but only when its message arrives in the state that expects it. The steps are: socket
 * connected, transmitter ID, version info, feature list, then connection type and login info, and
 * finally a 'P' acknowledgement that leads to LOGINED. A disconnect, a connection failure or a
 * rejected login each clear m_status and m_currentNxr, so the next Connect starts over. Outcomes
 * reach callers only through the public events.
 */
using System;
using System.Threading;
using GarraRex.NetworkManager;
using static GarraRex.NetworkManager.ServerPacketManager;
using GarraRex.Objects;

namespace VV.VideoComment
{
    class VideoCommentClient
    {
        /// <summary>
        /// Values 0–4 are fixed and the rest follow on in declaration order, so REQ_TXER_ID is 5
        /// and LOGINED is 12.
        /// </summary>
        public enum Status
        {
            NONE = 0,
            SOCKET_CONNECTING = 1,
            SOCKET_CONNECTED = 2,
            SOCKET_DISCONNECTING = 3,
            SOCKET_DISCONNECTED = 4,

            REQ_TXER_ID,
            REQ_VERSION_INFO,
            REQ_FEATURE_LIST,
            REQ_EVENT_SETTINGS,
            REQ_ASM_MODE,
            REQ_REF_KEY,

            SEND_LOGIN_INFO,
            LOGINED
        };

        /// <summary>
        /// Feature codes looked up in the list the device sends; reporting any one of them counts
        /// as video comment support.
        /// </summary>
        private const uint SupportVideoCommentData4 = 0x0003001A;
        private const uint SupportVideoCommentData8 = 0x0003001B;
        private const uint SupportVideoCommentData12 = 0x0003001C;
        private const uint SupportVideoCommentData16 = 0x0003001D;
        private const uint SupportVideoCommentDataMax = 0x0003001E;

        NetworkManager m_networkManager;
        Status m_status;
        /// <summary>
        /// The NXR that is connected or being connected; Connect, IsConnectedNXR and
        /// CheckIsNeedDisconnect compare its ID. It is null before the first Connect and after any
        /// reset.
        /// </summary>
        NXR m_currentNxr;

        public delegate void ConnectedEvent(Object sender);
        public event ConnectedEvent OnConnectedEvent;
        public delegate void DisconnectedEvent(Object sender);
        public event DisconnectedEvent OnDisconnectedEvent;
        public delegate void ConnectionFailEvent(Object sender);
        public event ConnectionFailEvent OnConnectionFailEvent;
        public delegate void DataStorageProtocolAckEvent(Object sender, bool isSuccess);
        public event DataStorageProtocolAckEvent OnDataStorageProtocolAckEvent;
        public delegate void PasswordIncorrectEvent(Object sender);
        public event PasswordIncorrectEvent OnPasswordIncorrectEvent;

        public VideoCommentClient()
        {
            m_networkManager = new NetworkManager();
            m_networkManager.OnConnectEventHandler += new NetworkManager.ConnectEventHandler(m_networkManager_OnConnectEventHandler);
            m_networkManager.OnConnectFailEvent += new NetworkManager.ConnectFailEvent(m_networkManager_OnConnectFailEvent);
            m_networkManager.OnDisconnectEvent += new NetworkManager.DisconnectEvent(m_networkManager_OnDisconnectEvent);
            m_networkManager.OnTxerIDReceiveEvent += new NetworkManager.TxerIDReceiveEvent(m_networkManager_OnTxerIDReceiveEvent);
            m_networkManager.OnVersionInfoReceiveEvent += new NetworkManager.VersionInfoReceiveEvent(m_networkManager_OnVersionInfoReceiveEvent);
            m_networkManager.OnFeatureListReceiveEvent += new NetworkManager.FeatureListReceiveEvent(m_networkManager_OnFeatureListReceiveEvent);
            m_networkManager.OnAcknowledgementPacketReceiveEvent += new NetworkManager.AcknowledgementPacketReceiveEvent(m_networkManager_OnAcknowledgementPacketReceiveEvent);
        }

        private void m_networkManager_OnDisconnectEvent(object sender)
        {
            m_status = Status.NONE;
            m_currentNxr = null;
            if (OnDisconnectedEvent != null)
            {
                OnDisconnectedEvent(this);
            }
        }

        public bool GetIsSupportVideoCommentFeature()
        {
            // The feature list is only consulted after login completes; before that the answer is
            // false even if the list has already arrived.
            if (m_status == Status.LOGINED)
            {
                if (m_networkManager.IsSupportFeature(SupportVideoCommentDataMax) ||
                    m_networkManager.IsSupportFeature(SupportVideoCommentData16) ||
                    m_networkManager.IsSupportFeature(SupportVideoCommentData12) ||
                    m_networkManager.IsSupportFeature(SupportVideoCommentData8) ||
                    m_networkManager.IsSupportFeature(SupportVideoCommentData4))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        void m_networkManager_OnAcknowledgementPacketReceiveEvent(object sender, byte[] buffer)
        {
            if (m_status == Status.SEND_LOGIN_INFO)
            {
                // Only a 'P' acknowledgement settles the login; any other acknowledgement received
                // while waiting is ignored and leaves the state unchanged.
                if (buffer[5] == 'P')
                {
                    if (m_networkManager.IsPositiveAck())
                    {
                        m_status = Status.LOGINED;
                        if (OnConnectedEvent != null)
                        {
                            OnConnectedEvent(this);
                        }
                    }
                    else
                    {
                        m_status = Status.NONE;
                        m_currentNxr = null;
                        if (OnPasswordIncorrectEvent != null)
                        {
                            OnPasswordIncorrectEvent(this);
                        }
                    }
                }
            }
            else if (buffer[5] == 'G' && buffer[6] == (char)0x83)
            {
                if (OnDataStorageProtocolAckEvent != null)
                {
                    OnDataStorageProtocolAckEvent(this, m_networkManager.IsPositiveAck());
                }
            }
        }

        /// <summary>
        /// Last handshake step, run when the feature list arrives: send the LAN connection type,
        /// then the password only if one is set. The state is set first so that the 'P'
        /// acknowledgement answering it is recognised.
        /// </summary>
        private void SecurityModeFlow()
        {
            m_status = Status.SEND_LOGIN_INFO;
            m_networkManager.SendConnectionType(ConnectionType.LAN);

            if (m_currentNxr.password != string.Empty)
            {
                m_networkManager.SendBSMLoginInfo(m_currentNxr.password);
            }
        }
     
       void m_networkManager_OnFeatureListReceiveEvent(object sender)
        {
            if (m_status == Status.REQ_FEATURE_LIST)
            {
                SecurityModeFlow();
            }
        }
        void m_networkManager_OnVersionInfoReceiveEvent(object sender)
        {
            if (m_status == Status.REQ_VERSION_INFO)
            {
                m_status = Status.REQ_FEATURE_LIST;
                m_networkManager.SendReqFeatureList();
            }
        }
        void m_networkManager_OnTxerIDReceiveEvent(object sender)
        {
            if (m_status == Status.REQ_TXER_ID)
            {
                m_status = Status.REQ_VERSION_INFO;
                m_networkManager.SendReqVersionInfo((byte[])null);
            }
        }

        /// <summary>
        /// True only for the same NXR ID with an open socket; it does not require the login to have
        /// finished.
        /// </summary>
        public bool IsConnectedNXR(NXR nxr)
        {
            if (m_currentNxr == null || nxr.ID != m_currentNxr.ID)
            {
                return false;
            }

            if (m_networkManager.IsConnected())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when a socket is open but belongs to no NXR or to another one, e.g. connected to ID
        /// 3 and asked about ID 5. With no open socket there is nothing to close, so the result is
        /// false.
        /// </summary>
        public bool CheckIsNeedDisconnect(NXR nxr)
        {
            if (m_networkManager.IsConnected())
            {
                if (m_currentNxr == null || nxr.ID != m_currentNxr.ID)
                {
                    return true;
                }
            }

            return false;
        }

        public void Reset()
        {
            m_networkManager.Reset();
        }

        public bool Connect(NXR nxr)
        {
            // A new handshake starts when the socket is closed or belongs to another NXR. m_status
            // is set to SOCKET_CONNECTING before Connect so the connect callback accepts it.
            // Otherwise the existing connection is reused and OnConnectedEvent is raised at once.
            if (!m_networkManager.IsConnected() || m_currentNxr == null || nxr.ID != m_currentNxr.ID)
            {
                Reset();
                m_networkManager.CreateSocketHandle();
                m_currentNxr = nxr;
                m_status = Status.SOCKET_CONNECTING;
                m_networkManager.Connect(nxr.IP, nxr.port);
            }
            else if (OnConnectedEvent != null)
            {
                OnConnectedEvent(this);
            }

            // Always true; the real outcome arrives later through OnConnectedEvent,
            // OnConnectionFailEvent or OnPasswordIncorrectEvent.
            return true;
        }

        void m_networkManager_OnConnectFailEvent(object sender)
        {
            m_status = Status.NONE;
            m_currentNxr = null;
            if (OnConnectionFailEvent != null)
            {
                OnConnectionFailEvent(this);
            }
        }

        void m_networkManager_OnConnectEventHandler(object sender)
        {
            if (m_status == Status.SOCKET_CONNECTING)
            {
                // SOCKET_CONNECTED is overwritten at once; the state that matters is REQ_TXER_ID,
                // set before the request so that the reply is accepted.
                m_status = Status.SOCKET_CONNECTED;
                m_status = Status.REQ_TXER_ID;
                m_networkManager.SendReqTxerID();
                // The transmitter ID request is sent twice, 100 ms apart, and the sleep blocks
                // whichever thread delivered the connect event.
                Thread.Sleep(100);
                m_networkManager.SendReqTxerID();
            }
        }

        public bool SendVideoComment(DataStorageProtocol dataStorageProtocol)
        {
            // Only the open socket is checked, not LOGINED. The return value is the send result;
            // the device's answer comes later as a 'G' acknowledgement.
            if (m_networkManager.IsConnected())
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Send video comment to network, text=" + dataStorageProtocol.Data);
                return m_networkManager.SendDataStorageProtocol(dataStorageProtocol);
            }
            return false;
        }

        /// <summary>
        /// Returns false when nothing was connected; status and NXR are cleared in the disconnect
        /// handler, not here.
        /// </summary>
        public bool Disconnect()
        {
            if (m_networkManager.IsConnected())
            {
                m_networkManager.Disconnect();
                return true;
            }

            return false;
        }
    }
}
