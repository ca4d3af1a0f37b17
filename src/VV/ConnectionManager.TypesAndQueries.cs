/*
 * Part of ConnectionManager that declares its event delegate types, connection error codes and
 * small helper types. It also holds query and command methods that reach the per-slot SDK objects
 * in m_sdkContainer. Methods that take an sdkIndex index the container directly, guarded by a null
 * check or a -1 check. Methods that take a site ID scan m_sdkContainer or m_sdkConnectionInfoList
 * for the first slot whose stored site ID matches as an integer. Dispose raises
 * _stopConnectionThread, signals m_autoResetEvent and disposes every container entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.IO.Ports;

using GarraRex.Objects;


using ProjectGlobal;

using FootageExtractionCtrl;
using LangTranslationLib;
using VV.Face;

namespace VV {
    public partial class ConnectionManager : IDisposable {
        public delegate void AccountInfoReceivedEvent(object sender, string siteID, int sdkIndex, SDKContainer.GarraRexAccountRights accountRights);
        public delegate void ArmedStatusChangedEvent(object sender, int sdkIndex, string siteID, bool isArmed, bool isEnabled);
        public delegate void AssociatedCamChangedEvent(object sender);
        public delegate void ComPortRunTimeDataRecievedEvent(object sender, int sdkIndex, SDKContainer.SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data);
        public delegate void ConnectionErrorEvent(object sender, string siteID, int camIndex, int sdkIndex, ConnectionError connectionError);
        public delegate void ConnectionErrorUpdatedEvent(object sender, string siteID, bool isConnectionError);
        public delegate void ConnectionStatusChangedEvent(object sender, string siteID, int camIndex, SDKConnection.ConnectionState connectionState, int sdkIndex);
        public delegate void DialbackAuthenticationRequestDisconnectedEvent(object sender, int sdkIndex);
        /// <summary>
        /// Handlers answer through the ref parameters (site, camera, acceptance flag, security
        /// mode, registration code, credentials and connection type) for the given serial number.
        /// </summary>
        public delegate void DialbackAuthenticationRequestEvent(object sender, int sdkIndex, string serialNumber, ref string siteID, ref int camIndex, ref bool isAccept, ref bool isAdvancedSecurityMode, ref string regCode,
                                                                ref string username, ref string password, ref SDKContainer.ConnectionType connectionType);
        public delegate void DownloadedPTZDriverEvent(object sender, int sdkIdx, string siteID);
        public delegate void EventInstalledStatusChangedEvent(object sender, int sdkIdx, string siteID, int camIndex,
            FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix);
        public delegate void EventStatusChangedEvent(object sender, int sdkIdx, string siteID, int camIndex,
            FenriNia.FenriNia.EventTypes eventType, int eventSource, FenriNia.FenriNia.EventMatrix eventMatrix);
        public delegate void EventSuspensionReceivedEvent(object sender, int sdkIndex, string siteID, int[] eventIDArray, int[] souceIDArray, DateTime[] resumeTimeArray);
        public delegate void FootagePasswordProtectionEnableSettingEvent(object sender, int sdkIndex, string siteID, bool enable);
        /// <summary>
        /// These query delegates return their answer through the ref argument rather than a return
        /// value.
        /// </summary>
        public delegate void GetGlobalIsASiteConnectedEvent(object sender, string siteID, ref bool isConnected);
        public delegate void GetGlobalIsASiteConnectingEvent(object sender, string siteID, ref bool isConnecting);
        public delegate void GetGlobalNumOfConnectionEvent(object sender, string siteID, ref int numOfConnection);
        public delegate void GetGlobalNumOfConnectionTypeEvent(object sender, SiteType siteType, ref int numOfConnection);
        public delegate void HDDStateChangedEvent(object sender, int sdkIndex, string siteID, SDKContainer.HDDStatus state);
        public delegate void LiveThumbnailReceivedEvent(object sender, string siteID, ushort camNum, System.Drawing.Image image, short rtnCode, DateTime camDateTime, string camName, ulong camImageSize, SDKContainer.PlaybackThumbnailImageTypes camImageType, SDKContainer.PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, uint faceId, NetFrameFooterInfo footerInfo, int state);
        public delegate void NoSiteIsConnectedOrTryToConnectEvent(object sender);
        public delegate void PAChannelReceivedEvent(object sender, string siteID, int max_pa_channel, int selected_pa_channel);
        public delegate void PAStateChangedEvent(object sender, string siteID, bool isOtherUsingPA);
        public delegate void PAWavFinishedEvent(object sender, string siteID, int sdkIndex);
        public delegate void PresetPointEvent(object sender, string siteID, bool isSuccess, SDKContainer.PresetControlTypes presetControlType);
        public delegate void RecordingInfoChangedEvent(object sender, string siteID, int sdkIndex);
        public delegate void RecordingInfoEvent(object sender, string siteID, int sdkIndex, SDKContainer.ServerRecordingSettings serverRecordingSettings, bool isReload);
        public delegate void RemoteLogDataReceivedEvent(object sender, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType, string data);
        public delegate void RemoteLogFinishedEvent(object sender, string siteID, int sdkIndex, SDKContainer.TraceLogType traceLogType);
        public delegate void RequestExternalCamPropertiesReceivedEvent(object sender);
        public delegate void Requested100FrameModeEvent(object sender, bool is100fps);
        public delegate void SearchComPortDataReceivedEvent(object sender, string siteID, int sdkIndex, bool canFind);
        public delegate void SecuritySwtichStatusChangedEvent(object sender, int sdkIndex, string siteID, bool isLocked, bool is_enabled);
        public delegate void SetPASettingAck(object sender, string siteID, bool is_success);
        private delegate void SiteReceivedDel(object sender, SiteObj[] siteobj);
        public delegate void SiteSettingSavedEvent(object sender, int sdkIndex, string siteID, bool isSaved);
        public delegate void SureLinkExtraInfoEvent(object sender, string siteID, int camIndex, string expiredInfo, string expiredLink);
        public delegate void SwitchStatusChangedEvent(object sender, int sdkIdx, string siteID, int switchID, bool isEnable, bool isChecked, int maxNumOfSwitches);
        /// <summary>
        /// ConnectionError values are explicit from 0 to 15. Unknown is 10, not the last value, so
        /// codes appended after NoAccessToday leave the existing numbers unchanged.
        /// </summary>
        public delegate void UpdateConnectionEvent(object sender); public enum ConnectionError {
            CannotConnect = 0,
            InvalidTransmitterRegCheck = 1,
            UnsupportedTransmitter = 2,
            WrongAccessMode = 3,
            IncorrectUsernameOrPassword = 4,
            SerialNoNotMatch = 5,
            InvalidVideoConfiguration = 6,
            ReachConnectionLimitOnOnvif = 7,
            InvalidProfile = 8,
            RtspError = 9,
            Unknown = 10,
            DecoderError = 11,
            StreamTimeOut = 12,
            SureLinkExpired = 13,
            DuplicatedLogin = 14,
            NoAccessToday = 15,
        }
        /// <summary>
        /// Each of the three groups carries a value array plus its maximum, minimum and default.
        /// </summary>
        public delegate void VideoBCSReceivedEvent(object sender, string siteID, int sdkIndex,
            int[] bValue, int bMax, int bMin, int bDefault,
            int[] cValue, int cMax, int cMin, int cDefault,
            int[] sValue, int sMax, int sMin, int sDefault);

        public class RedialSiteInfo {
            public int sdkIndex;
            public string siteID;
            public int camIndex;
        }

        public class SDKConnectionErrorInfo {
            public string siteID;
        }

        /// <summary>
        /// Applies the quality only to slots bound to this site that are Connected with no request
        /// pending. Site IDs are compared as integers, so "007" and "7" match. The siteID
        /// must be numeric, or Convert.ToInt32 throws.
        /// </summary>
        public void SetVideoQuality(String siteID, SDKContainer.VideoQuality videoQuality) {
            int i;
            SDKConnection sdkConnectionInfo;
            lock (m_lockMappingTableReadWrite) {
                // The scan runs under m_lockMappingTableReadWrite, so the slot list cannot change
                // through other code that takes the same lock.
                for (i = 0; i < m_sdkConnectionInfoList.Count; i++) {
                    sdkConnectionInfo = m_sdkConnectionInfoList[i];
                    // The empty-string test runs first, so Convert.ToInt32 never sees an unbound
                    // slot's empty ID. Without it, that call would throw FormatException.
                    if (sdkConnectionInfo.CurrentSiteID != "" && Convert.ToInt32(siteID) == Convert.ToInt32(sdkConnectionInfo.CurrentSiteID)
                        && sdkConnectionInfo.CurrentConnectionState == VV.SDKConnection.ConnectionState.Connected
                        && sdkConnectionInfo.CurrentRequestConnectionState == VV.SDKConnection.RequestConnectionState.None) {                   
                        // Every matching slot is updated, so a site open in several slots gets the
                        // quality on all of them.
                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SetVideoQuality(videoQuality);
                    }
                }
            }
        }

        public void SetAllVideoQuality(SDKContainer.VideoQuality videoQuality) {
            int i;
            SDKConnection sdkConnectionInfo;
            lock (m_lockMappingTableReadWrite) {
                for (i = 0; i < m_sdkConnectionInfoList.Count; i++) {
                    sdkConnectionInfo = m_sdkConnectionInfoList[i];
                    // This is the same filter as SetVideoQuality without the site match, so every
                    // connected, idle slot is changed.
                    if (sdkConnectionInfo.CurrentSiteID != ""
                        && sdkConnectionInfo.CurrentConnectionState == VV.SDKConnection.ConnectionState.Connected 
                        && sdkConnectionInfo.CurrentRequestConnectionState == VV.SDKConnection.RequestConnectionState.None) {
                        m_sdkContainer[sdkConnectionInfo.SDKIndex].SetVideoQuality(videoQuality);
                    }
                }
            }
        }

        public SDKContainer.VideoQuality GetVideoQuality(int sdkIndex) {
            if (m_sdkContainer[sdkIndex] != null) {
                return m_sdkContainer[sdkIndex].GetVideoQuality();
            }
            // Medium is returned when the slot is null, so callers cannot tell a real Medium from
            // an empty slot.
            return SDKContainer.VideoQuality.Medium;
        }

        public DateTime GetCurrentFrameDateTime(int sdkIndex) {
            if (m_sdkContainer[sdkIndex] != null) {
                return m_sdkContainer[sdkIndex].GetCurrentFrameDateTime();
            }
            // DateTime.Now is returned when the slot is null, which looks like a live frame time
            // to the caller.
            return DateTime.Now;
        }

        public void SendAuxPortData(int sdkIndex, byte[] readData, double timeDifferentInMinSecond) {
            if (m_sdkContainer[sdkIndex] != null) {
                m_sdkContainer[sdkIndex].SendAuxPortData(readData, timeDifferentInMinSecond);
            }
        }

        public int[] GetPTZID(int sdkIndex) {
            if (m_sdkContainer[sdkIndex] != null) {
                return m_sdkContainer[sdkIndex].GetPTZID();
            }
            // A fresh array of Global.MAX_NUM_OF_CAMERA zeros is returned when the slot is null.
            return new int[Global.MAX_NUM_OF_CAMERA];
        }

        public int GetEventSuspensionSetting(int siteID) {
            int i;
            // This scan takes no lock and returns the first matching slot's result. It returns -14
            // when no slot holds the site.
            for (i = 0; i < m_sdkContainer.Length; i++) {
                if (m_sdkContainer[i].SiteID != String.Empty && Convert.ToInt32(m_sdkContainer[i].SiteID) == siteID) {
                    return m_sdkContainer[i].GetEventSuspensionSettings();
                }
            }
            return -14;
        }

        public int AddEventSuspensionSettings(int siteID,
                                              int[] eventIDArray, int[] souceIDArray, int[] suspensionTime) {
            int storedSiteID = 0;
            for (int i = 0; i < m_sdkContainer.Length; i++) {
                // TryParse skips slots whose site ID is empty or non-numeric instead of throwing,
                // unlike the Convert.ToInt32 lookups in this file.
                if (Int32.TryParse(m_sdkContainer[i].SiteID, out storedSiteID)
                    && storedSiteID == siteID) {
                    // The arrays must be non-empty and of equal length. Example: three event IDs,
                    // three sources and two times return -14, the same code as an unknown site.
                    if (eventIDArray.Length == 0 || eventIDArray.Length != souceIDArray.Length
                        || eventIDArray.Length != suspensionTime.Length) {
                        return -14;
                    }
                    // This passes 0 where RemoveEventSuspensionSettings passes 1; apart from that
                    // argument, the two methods are identical.
                    return m_sdkContainer[i].SetEventSuspensionSettings(0, eventIDArray.Length, eventIDArray, souceIDArray, suspensionTime);
                }
            }
            return -14;
        }

        public int RemoveEventSuspensionSettings(int siteID,
                                              int[] eventIDArray, int[] souceIDArray, int[] suspensionTime) {
            int storedSiteID = 0;
            for (int i = 0; i < m_sdkContainer.Length; i++) {
                if (Int32.TryParse(m_sdkContainer[i].SiteID, out storedSiteID)
                    && storedSiteID == siteID) {
                    if (eventIDArray.Length == 0 || eventIDArray.Length != souceIDArray.Length
                        || eventIDArray.Length != suspensionTime.Length) {
                        return -14;
                    }
                    return m_sdkContainer[i].SetEventSuspensionSettings(1, eventIDArray.Length, eventIDArray, souceIDArray, suspensionTime);
                }
            }
            return -14;
        }

        public String[] GetAlarmSensorName(int siteID) {
            int i;
            for (i = 0; i < m_sdkContainer.Length; i++) {
                if (m_sdkContainer[i].SiteID != "" && Convert.ToInt32(m_sdkContainer[i].SiteID) == siteID) {
                    return m_sdkContainer[i].GetAlarmSensor();
                }
            }
            // Elements of the new array are null, not empty strings, so callers must handle null
            // names.
            return new String[Global.MAX_NUM_OF_SENSOR]; //return empty array
            
        }

        public int GetMaxNumOfSwitches(int siteID) {
            int i;
            for (i = 0; i < m_sdkContainer.Length; i++) {
                if (m_sdkContainer[i].SiteID != ""
                    && Convert.ToInt32(m_sdkContainer[i].SiteID) == siteID)
                {
                    return m_sdkContainer[i].GetMaxNumOfSwitches();
                }
            }
            // Falls back to the global maximum when no slot holds the site.
            return Global.MAX_NUM_OF_SWITCH;
        }

        public String[] GetSwitchName(int siteID) {
            int i;
            for (i = 0; i < m_sdkContainer.Length; i++) {
                if (m_sdkContainer[i].SiteID != "" && Convert.ToInt32(m_sdkContainer[i].SiteID) == siteID) {
                    return m_sdkContainer[i].GetSwitchName();
                }
            }
            return new String[Global.MAX_NUM_OF_SWITCH]; //return empty array
        }

        public void SetLiveVideoResolutionLimit(SDKContainer.LiveResolutionLimitSettings lan,
                                                SDKContainer.LiveResolutionLimitSettings bb,
                                                SDKContainer.LiveResolutionLimitSettings nb)
        {
            // Only stores the three settings in fields; no SDK slot is called here.
            m_liveResolutionLimitSettingForLan = lan;
            m_liveResolutionLimitSettingForBB = bb;
            m_liveResolutionLimitSettingForNB = nb;
        }

        /// <summary>
        /// The count is filled in through the ref argument and stays 0 when OnGetGlobalNumOfConnectionEvent is null.
        /// </summary>
        private int GetGlobalNumOfConnection(string siteID) {
            int gsum = 0;

            if (OnGetGlobalNumOfConnectionEvent != null) {
                // With several handlers subscribed, they run in order over the same gsum, so each
                // sees and may change the count left by the previous one.
                OnGetGlobalNumOfConnectionEvent(this, siteID, ref gsum);

            }

            return gsum;

        }

        public void SetPTZWiper(int sdkIdx, int camIndex, bool start) {
            // Only -1 is treated as "no slot"; any other index goes straight to m_sdkContainer.
            if (sdkIdx != -1) {
                m_sdkContainer[sdkIdx].SetPTZWiper(camIndex, start);
            }
        }

        public void SetPTZWasher(int sdkIdx, int camIndex, bool start) {
            if (sdkIdx != -1) {
                m_sdkContainer[sdkIdx].SetPTZWasher(camIndex, start);
            }
        }

        public void SetPTZAddPatrol(int sdkIdx, int camIndex, int preset) {
            if (sdkIdx != -1) {
                m_sdkContainer[sdkIdx].SetPTZAddPatrol(camIndex, preset);
            }
        }

        public void SetPTZDeletePatrol(int sdkIdx, int camIndex, int preset) {
            if (sdkIdx != -1) {
                m_sdkContainer[sdkIdx].SetPTZDeletePatrol(camIndex, preset);
            }
        }

        public String GetNetworkIP(int sdkIdx) {
            if (sdkIdx != -1) {
                return m_sdkContainer[sdkIdx].getNetworkIp();
            }
            else {
                // Returns an empty string for -1; the bool getters below return false in the same
                // case.
                return "";
            }
        }

        public bool getIsN9000Dvr(int sdkIdx) {

            if (sdkIdx != -1) {
                return m_sdkContainer[sdkIdx].getIsN9000Dvr();
            }
            else {
                return false;
            }
        }

        public bool getIsLogViewingAuth(int sdkIdx) {

            if (sdkIdx != -1) {
                return m_sdkContainer[sdkIdx].getsIsLogViewingAuthorise();
            }
            else {
                return false;
            }
        }
        public String GetConnectedSiteSerialNo(int sdkIdx) {
            if (sdkIdx != -1) {
                return m_sdkContainer[sdkIdx].GetConnectedSiteSerialNo();
            }
            else {
                return "";
            }
        }

        #region IDisposable
        public void Dispose() {

            // The flag is set before the event is signalled, so anything woken by the signal reads
            // the flag as already true.
            _stopConnectionThread = true;
            m_autoResetEvent.Set();

            // Each slot is disposed right after signalling; nothing here waits for the connection
            // thread to finish.
            for (int i = 0; i < m_sdkContainer.Length; i++) {
                m_sdkContainer[i].Dispose();
            }
        }
        #endregion

        public enum UnitTypes
        {
            Live, Event, Dialback
        }

        #region Dual-VGA
        public enum DigitalZoomMode {
            PcZoom,
            MxZoom
        }
        #endregion Dual-VGA
        
        /// <summary>
        /// Private to ConnectionManager.
        /// </summary>
        private enum Status {
            Idle,
            HandleConnection,
            GettingSiteListFromDatabase,
            CheckUpdate
        }

        public void StartTestVideoSetting(int sdkIdx, int testCase) {
            // Same -1 guard as the PTZ commands; the test case number is passed through unchanged.
            if (sdkIdx != -1) {
                m_sdkContainer[sdkIdx].StartTestVideoSetting(testCase);
            }
        }

    }
}
