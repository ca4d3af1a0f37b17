/*
 * Holds the state of one SDK connection for callers to read and update: the site and camera in
 * use, a second site and camera pair, the current and previous connection state, a pending
 * request, and flags for redial, connection error and error messages. It has no logic of its own,
 * so every state change, including keeping the previous state in step, is made by the caller.
 */
namespace VV
{
    public class SDKConnection
    {
        /// <summary>
        /// States of the connection itself; a new instance starts Disconnected.
        /// </summary>
        public enum ConnectionState
        {
            Connecting,
            Connected,
            Disconnecting,
            Disconnected,
            Live
        }

        /// <summary>
        /// A pending request kept apart from the connection state; a new instance starts at None.
        /// </summary>
        public enum RequestConnectionState
        {
            None,
            WaitForConnect, 
            WaitForDisconnect,
            WaitForDisconnectAndConnectOther,
            DisconnectingAndWaitForConnect
        }

        private string m_currentSiteID = "";
        private int m_currentCamIndex = 0; 
        private string m_tempSiteID = "";
        /// <summary>
        /// No initializer, so it starts at 0 like the current camera index.
        /// </summary>
        private int m_tempCamIndex ;
        private int m_sdkIndex = 0;
        private bool m_isNeedToRedial = false;
        /// <summary>
        /// Starts true, while the other flags start false.
        /// </summary>
        private bool m_isNeedToShowErrorMessage = true;

        public bool IsNeedToShowErrorMessage
        {
            get
            {
                return m_isNeedToShowErrorMessage;
            }
            set
            {
                m_isNeedToShowErrorMessage = value;
            }
        }

        private ConnectionState m_currentConnectionState = ConnectionState.Disconnected; 
        private ConnectionState m_previousConnectionState = ConnectionState.Disconnected;


        public bool IsNeedToRedial
        {
            get
            {
                return m_isNeedToRedial;
            }
            set
            {
                m_isNeedToRedial = value;
            }
        }

        public int SDKIndex
        {
            get
            {
                return m_sdkIndex;
            }
            set
            {
                m_sdkIndex = value;
            }
        }

        public string CurrentSiteID
        {
            get
            {
                return m_currentSiteID;
            }
            set
            {
                m_currentSiteID = value;
            }
        }

        public int CurrentCamIndex
        {
            get
            {
                return m_currentCamIndex ;
            }
            set
            {
                m_currentCamIndex = value ;
            }
        }
        #region Temp Site ID Handling
        /// <summary>
        /// Kept apart from CurrentSiteID; nothing here copies one pair into the other.
        /// </summary>
        public string TempSiteID
        {
            get
            {
                return m_tempSiteID;
            }
            set
            {
                m_tempSiteID = value;
            }
        }

        public int TempCamIndex
        {
            get
            {
                return m_tempCamIndex;
            }
            set
            {
                m_tempCamIndex = value;
            }
        }

        #endregion

        /// <summary>
        /// The setter does not touch PreviousConnectionState; a caller needing the prior value must
        /// copy it there before assigning a new one.
        /// </summary>
        public ConnectionState CurrentConnectionState
        {
            get
            {
                return m_currentConnectionState;
            }
            set
            {
                m_currentConnectionState = value;
            }
        }

        public ConnectionState PreviousConnectionState
        {
            get
            {
                return m_previousConnectionState;
            }
            set
            {
                m_previousConnectionState = value;
            }
        }

        RequestConnectionState m_currentRequestConnectionState = RequestConnectionState.None;
        public RequestConnectionState CurrentRequestConnectionState
        {
            get
            {
                return m_currentRequestConnectionState;
            }
            set
            {
                m_currentRequestConnectionState = value;
            }
        }
        
        bool m_isConnectionError = false;
        public bool IsConnectionError
        {
            get
            {
                return m_isConnectionError;
            }
            set
            {
                m_isConnectionError = value;
            }
        }
    }
}
