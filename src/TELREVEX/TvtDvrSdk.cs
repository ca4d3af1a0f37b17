using System.Threading;
using GarraRex.Objects;

namespace TELREVEX
{
    /// <summary>
    /// States that the recorder SDK reports through OnSysStateChanged.
    /// </summary>
    public enum PM_SYS_STATE
    {
        PM_SYS_STATE_DISCONNECTED = 0,
        PM_SYS_STATE_CONNECTING = 1,
        PM_SYS_STATE_CFG_READY = 2
    }

    /// <summary>
    /// Stand-in for the OEM recorder SDK's wrapper (the recorder and its native SDK are not part of
    /// this code base): it keeps the callbacks and the state the callers read, and reaches no
    /// recorder, so a connect ends disconnected, with its error left for getLastError.
    /// Only the members that SiteManagementCtrl and SS call.
    /// </summary>
    public partial class TvtDvrSdk
    {
        public enum SYS_STATE
        {
            SS_DISCONNECTED = PM_SYS_STATE.PM_SYS_STATE_DISCONNECTED,
            SS_CONNECTING = PM_SYS_STATE.PM_SYS_STATE_CONNECTING,
            SS_CONNECTED = PM_SYS_STATE.PM_SYS_STATE_CFG_READY
        }

        /// <summary>The last error after a connect that reached no recorder.</summary>
        public const int ERROR_CANNOT_CONNECT = -2001;

        private OnSysStateChanged m_onSysStateChanged;
        private long m_sysStateUserHandle;
        private OnError m_onError;
        private long m_errorUserHandle;
        private SYS_STATE m_sysState = SYS_STATE.SS_DISCONNECTED;
        private int m_lastError;
        private string m_url = string.Empty;

        public void setSysStateChangeCallback(OnSysStateChanged callback, long userHandle)
        {
            m_onSysStateChanged = callback;
            m_sysStateUserHandle = userHandle;
        }

        public void setErrorCallback(OnError callback, long userHandle)
        {
            m_onError = callback;
            m_errorUserHandle = userHandle;
        }

        /// <summary>
        /// Starts a connection and returns at once; the outcome comes on the SDK's own thread, as
        /// a state change.
        /// </summary>
        public void connect(string url, string username, string password, int delayTime, int videoMode,
            SiteObj.ConnectionTypes connectionType, string autoNatCode, string autoNatUrl)
        {
            m_url = url;
            m_sysState = SYS_STATE.SS_CONNECTING;
            ThreadPool.QueueUserWorkItem(delegate
            {
                m_lastError = ERROR_CANNOT_CONNECT;
                m_sysState = SYS_STATE.SS_DISCONNECTED;
                OnSysStateChanged onSysStateChanged = m_onSysStateChanged;
                if (onSysStateChanged != null)
                {
                    onSysStateChanged(m_sysStateUserHandle, -1);
                }
            });
        }

        public void disconnect()
        {
            m_sysState = SYS_STATE.SS_DISCONNECTED;
            OnSysStateChanged onSysStateChanged = m_onSysStateChanged;
            if (onSysStateChanged != null)
            {
                onSysStateChanged(m_sysStateUserHandle, -1);
            }
        }

        /// <summary>Drops the callbacks; the instance is not used again.</summary>
        public void delSdkInstance()
        {
            m_onSysStateChanged = null;
            m_onError = null;
        }

        public int getSysState()
        {
            return (int)m_sysState;
        }

        public int getLastError()
        {
            return m_lastError;
        }

        /// <summary>
        /// Searches the local network for recorders for timeoutInSec seconds; with no recorder SDK
        /// none answers, so the callback is not called.
        /// </summary>
        public void sdk_DiscoverDeviceStart(int timeoutInSec, OnDeviceDiscoveryReady callback, long userHandle)
        {
        }

        // What a connected recorder reports; none is connected here.

        public string getIPAddressWithPort()
        {
            return m_url;
        }

        public string getSerialNum()
        {
            return string.Empty;
        }

        public string getTxName()
        {
            return string.Empty;
        }

        public string getFirmwareVersion()
        {
            return string.Empty;
        }

        public string getModel()
        {
            return string.Empty;
        }

        public int getTotalCamSize()
        {
            return 0;
        }

        public bool isCamStartRecording(int camId)
        {
            return false;
        }

        public void stopLive(int camId)
        {
        }
    }
}
