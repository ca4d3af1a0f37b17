/*
 * Routes audio reception and PA (public address) commands for a site to one of three
 * ConnectionManager instances. Each public method first asks the AudioCtrlEx object for the site's
 * unit type and SDK slot index through GetAudioSDKInfo. It then picks a manager with
 * GetSuitableConnectionManager and forwards the call using the slot index in place of the site ID.
 * The audio controller and the three managers are set once in the constructor and never replaced,
 * so no per-call state is kept between requests.
 */
namespace VV
{
    class AudioControlManager
    {
        /// <summary>
        /// Maps a site ID to its unit type and SDK slot index; every public method queries it
        /// before forwarding.
        /// </summary>
        private AudioCtrl.AudioCtrlEx m_audioCtrl;
        /// <summary>
        /// One manager per unit type; GetSuitableConnectionManager chooses among these three
        /// fields.
        /// </summary>
        private ConnectionManager m_liveConnectionManager;
        private ConnectionManager m_dialbackConnectionManager;
        private ConnectionManager m_eventConnectionManager;

        public AudioControlManager(AudioCtrl.AudioCtrlEx audioCtrl,
            ConnectionManager liveConnectionManager,
            ConnectionManager dialbackConnectionManager,
            ConnectionManager eventConnectionManager)
        {
            m_audioCtrl = audioCtrl;
            m_liveConnectionManager = liveConnectionManager;
            m_dialbackConnectionManager = dialbackConnectionManager;
            m_eventConnectionManager = eventConnectionManager;
        }

        public void SetAudioReceptionChannel(string siteID, int channelIndex)
        {
            // These defaults go in by ref: if GetAudioSDKInfo leaves them unchanged, the call
            // reaches the live manager at slot 0.
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            // Overwrites unitType and sdkIndex for the site; the ConnectionManager calls below
            // take the slot index, not the site ID.
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetAudioReceptionChannel(sdkIndex, channelIndex);  
        }

        public void SetPAStart(string siteID, bool start, short pa_channel)
        {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetPAStart(sdkIndex, start, pa_channel);
        }

        /// <summary>
        /// Returns the chosen manager's result unchanged.
        /// </summary>
        public bool SetPAWavStart(string siteID, string filePath, short pa_channel) {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            return connectionManager.SetPAWavStart(sdkIndex, filePath, pa_channel);
        }

        public void SetPAWavStop(string siteID) {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetPAWavStop(sdkIndex);
        }

        public void SetAudioReceptionStart(string siteID, bool start)
        {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetAudioReceptionStart(sdkIndex, start);
        }

        public void SetAudioReceptionMuted(string siteID, bool isMuted)
        {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetAudioReceptionMuted(sdkIndex, isMuted);
        }

        public void SetAudioReceptionVol(string siteID, int value)
        {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetAudioReceptionVol(sdkIndex, value);
        }

        public void SetPASettings(string siteID, int channel) {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);
            connectionManager.SetPASettings(sdkIndex, channel);
        }

        /// <summary>
        /// The lookup and routing are the same as for the setters; only the return value is passed
        /// back.
        /// </summary>
        public bool GetIsSupportMultiPA(string siteID) {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);

            return connectionManager.GetIsSupportMultiPA(sdkIndex);
        }

        public int GetAudioReceptionLevel(string siteID)
        {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);

            return connectionManager.GetAudioReceptionLevel(sdkIndex);
        }

        public int GetPALevel(string siteID)
        {
            int sdkIndex = 0;
            AudioCtrl.AudioCtrlEx.UnitType unitType = AudioCtrl.AudioCtrlEx.UnitType.Live;
            m_audioCtrl.GetAudioSDKInfo(siteID, ref unitType, ref sdkIndex);

            ConnectionManager connectionManager = GetSuitableConnectionManager(unitType);

            return connectionManager.GetPALevel(sdkIndex);
        }

        /// <summary>
        /// Live maps to the live manager and Event to the event manager; every other unit type
        /// value falls through to the dialback manager. Example: UnitType.Event returns
        /// m_eventConnectionManager. It is public, so callers can also route by a unit type they
        /// already hold.
        /// </summary>
        public ConnectionManager GetSuitableConnectionManager(AudioCtrl.AudioCtrlEx.UnitType unitType)
        {
            if (unitType == AudioCtrl.AudioCtrlEx.UnitType.Live)
            {
                return m_liveConnectionManager;
            }
            else if (unitType == AudioCtrl.AudioCtrlEx.UnitType.Event)
            {
                return m_eventConnectionManager;
            }
            else
            {
                return m_dialbackConnectionManager;
            }
        }
    }
}
