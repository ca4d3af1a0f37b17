/*
 * Declares the shared vocabulary of SDKContainer (enums, delegate signatures and data structs)
 * plus a few methods that route one request to whichever back-end m_sdkType selects. Each routing
 * method switches on m_sdkType and calls a GarraRex VMS SDK accessor, the ONVIF manager, the MP
 * client manager or the TVT objects. A type with no matching case makes the call do nothing.
 * Static fields here belong to the class, so every SDKContainer instance shares them. Dispose
 * releases only the MP client manager, and VideoSettings is a standalone value type that holds one
 * adjustable camera property with its range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using CommonClass;
using System.ComponentModel;
using System.Drawing;
using TELREVEX;
using GarraRex.Objects;
using GarraRex.NetworkManager;
using System.Runtime.InteropServices.ComTypes;
using CalroZa;
using VV;

namespace VV
{
    public partial class SDKContainer
    {
        #region Global Variable Declaration

        /// <summary>
        /// Static, so one counter and its companion lock object below are shared by every
        /// SDKContainer instance rather than kept per connection.
        /// </summary>
        private static long m_sureRECLiveStreamIndex = 0;
        private static object m_sureRECLiveStreamIndexLockObj = new object();
        /// <summary>
        /// Static but not readonly, so any code in the class can change this limit for all
        /// instances at once.
        /// </summary>
        private static int MAX_COM_PORT_DATA = 1000000;
        /// <summary>
        /// Static and writable like the limit above; every instance reads the same separator.
        /// </summary>
        private static char SEP_CHAR = ',';
        /// <summary>
        /// The invariant culture makes number and date formatting that uses it independent of the
        /// machine's regional settings.
        /// </summary>
        private static CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        #endregion

        #region Enumeration
        /// <summary>
        /// The value stored in m_sdkType; the routing methods below switch on it, and each method
        /// handles only a subset of these members.
        /// </summary>
        public enum Type
        {
            GarraRexVMS,
            GarraRexVMSPlayback,
            GarraRexOnvif,
            TvtSdk,
            MPClient
        }        
       
        #region GarraRex SDK Related Enumeration Data Type
        /// <summary>
        /// Plain sequential enum: Live is 0 through Dialback at 3.
        /// </summary>
        public enum UnitTypes
        {
            Live,
            Event,
            Playback,
            Dialback             
        }

        /// <summary>
        /// Values run 0 (Information) to 19 (DPTZ) sequentially, then jump; numbers 20 to 56 belong
        /// to no member, so casting one of them yields an unnamed value.
        /// </summary>
        private enum CameraPropertiesFeatureID
        {
            Information,
            Brightness,
            Contrast,
            Saturation,
            Sharpness,
            Exposure,
            Iris,
            AGC,
            Mirror,
            WhiteBalance,
            PTZ,
            FrameRate,
            Resolution,
            FlickerLess,
            DayNight,
            ThroughPutLan,
            ThroughPutBroadBand,
            ThroughPutNarrowBand,
            ThroughPutMobile,
            DPTZ,

            /// <summary>
            /// Explicit restart: SpotControl is 57 and T58 is 58, after which numbering continues
            /// implicitly, so T59 is 59, VAProperties 60, VAIntrustion 61, VAMissingObject 62 and
            /// VALineCrossing 63.
            /// </summary>
            SpotControl = 57,
            T58 = 58,    
            T59,       
            VAProperties,
            VAIntrustion,
            VAMissingObject,
            VALineCrossing,
        }

        /// <summary>
        /// Three-step request state, numbered 0 to 2; default(CameraPropertiesStateSpotControl) is
        /// NoRequest.
        /// </summary>
        private enum CameraPropertiesStateSpotControl
        {
            NoRequest,
            Requesting,
            Obtained
        }

        public enum ConnectionType
        {
            LAN,
            Broadband,
            Narrowband
        }

        /// <summary>
        /// Evaluated once when the class is first used, so it must count the members of
        /// GarraRexOnScreenIcon as declared; adding an icon member raises it automatically. With the
        /// 22 icons declared below this is 23, leaving slot 0 unused because icon values start at
        /// 1.
        /// </summary>
        public static short MAX_NO_OF_ICON = (short)(Enum.GetValues(typeof(SDKContainer.GarraRexOnScreenIcon)).Length + 1);

        /// <summary>
        /// Numbering starts at 1, so default(GarraRexOnScreenIcon), which is 0, matches no member.
        /// </summary>
        public enum GarraRexOnScreenIcon
        {
            ptz32x32 = 1,
            ptz32x32_enabled = 2,
            alarmTriggered32x32 = 3,
            alarmTriggering32x32 = 4,
            motionTriggered32x32 = 5,
            motionTriggering32x32 = 6,
            vlTriggered32x32 = 7,
            vlTriggering32x32 = 8,
            analyticTriggered32x32 = 9,
            analyticTriggering32x32 = 10,
            globalTriggering32x32 = 11,
            globalTriggered32x32 = 12,
            digitalPtzRestore32x32 = 13,
            digitalPtzZoomIn32x32 = 14,
            recOn32x32 = 15,
            recOff32x32 = 16,
            recOnSc32x32 = 17,
            recOffSc32x32 = 18,
            sureRecOn32x32 = 19,
            sureRecOff32x32 = 20,
            sdRecOn32x32 = 21,
            sdRecOff32x32 = 22,
        }

        /// <summary>
        /// Same 0, 1, 2 progression as the spot-control state, with the numbers written out.
        /// </summary>
        private enum PTZCameraPropertiesState
        {
            NoRequest = 0,
            Requesting = 1,
            Obtained = 2
        }

        public enum PlaybackModes
        {
            PLAYBACK_MODE_NEAREST,
            PLAYBACK_MODE_MINUTE,
            PLAYBACK_MODE_2_SECOND
        }

        public enum VideoMode
        {
            Direct3D_CPU_Decode,
            GDI_Display,
            Direct3D_HW_Decode,
            Direct3D_HW_Decode_Only_On_HD
        }

        public enum LiveResolutionLimitSettings
        {
            AUTO,
            R640x480,
            R320x240
        }

        public enum PerformanceModeSettings
        {
            Full,
            Balance,
            Low
        }

        public enum VideoQuality
        {
            Low,
            Fair,
            Medium,
            Good,
            Excellent
        }

        public enum TraceLogType
        {
            CONNECTION,
            SYSTEM_SETTINGS,
            USER_OPERATION,
            ALARM,
            MOTION_DETECTION,
            VIDEO_LOSS,
            DISK_FULL,
            SYSTEM_FAILURE,
            POWER_FAILURE,
            SYSTEM_TAMPER,
            SYSRESTART,
            ARM_DISARM_INPUT_TAMPER,
            SECURITY_SWITCH_TAMPER,
            HDD_AVAILABLE,
            GUARD_EXPIRED,
            NETWORK_LOSS
        }

        /// <summary>
        /// The numbers do not follow declaration order: Standby is 11 and DialbackVerifying is 21.
        /// Any numeric comparison therefore uses these values, so DialbackVerifying (21) is greater
        /// than Playback (7), and Quiting (-1) is below Idle.
        /// </summary>
        public enum SDKState
        {
            Quiting = -1,
            Idle = 0,
            Standby = 11,
            Connecting = 1,
            Initializing = 2,
            DialbackVerifying = 21,
            Authenticating = 3,
            Connected = 4,
            Live = 5,
            PlaybackSearching = 6,
            Playback = 7
        }

        public enum VideoDisplayTextColor
        {
            Black,
            Red,
            Blue,
            White,
            Green,
            Yellow,
            None
        }

        /// <summary>
        /// Numbered 0 to 4 in order.
        /// </summary>
        public enum HDDStatus
        {
            HDD_STATUS_NOT_FOUND,
            HDD_STATUS_READY,
            HDD_STATUS_BUSY,
            HDD_STATUS_NOT_FORMAT,
            /// <summary>
            /// Its value, 4, equals the number of statuses declared before it.
            /// </summary>
            HDD_STATUS_NUMBER_OF_STATUS
        }

        public enum PTZSpeed
        {
            VerySlow,
            Slow,
            Medium,
            Fast,
            VeryFast
        }

        public enum PTZDwellLevel
        {
            VeryShort,
            Short,
            Medium,
            Long,
            VeryLong
        }

        public enum PlaybackThumbnailImageTypes
        {
            Jpeg
        }

        /// <summary>
        /// The resolutions take 0 (R360x240) through 15 (R2048x1536) in declaration order, and
        /// EmbeddedInImageData is set apart at 255.
        /// </summary>
        public enum PlaybackThumbnailImageResolutions
        {
            R360x240,
            R720x480,
            R360x288,
            R720x576,
            R160x120,
            R256x192,
            R320x240,
            R640x480,
            R800x600,
            R1024x768,
            R1280x720,
            R1280x960,
            R1600x900,
            R1600x1200,
            R1920x1080,
            R2048x1536,
            EmbeddedInImageData = 255
        }

        public enum GroupRights
        {
            Audio,
            CamCtrl,
            Playback,
            EventCtrl,
            VideoBackup,
            Recording,
            SystemSetting,
            UserAccount
        }

        public enum ArmDisarmMode
        {
            Hardware,
            Software,
            Schedule
        }

        public enum PlaybackType
        {
            Normal,
            SpecifiedCams
        }

        public enum ServerRecordingType
        {
            ManualRecording,
            ScheduleRecording
        }

        public enum PTZCursorType
        {
            Left,
            Right,
            Top,
            Down,
            LeftUp,
            LeftDown,
            RightUp,
            RightDown,
            ZoomIn,
            ZoomOut,
            None
        }

        public enum CustomLayerOrienModes
        {
            ScreenFit,
            VideoFit
        }

        public enum FishEyeMode
        {
            No,
            PTZ,
            DualView
        }

        public enum SearchDataInfoTypes
        {
            POS,
            GPS,
            AccessControl,
            Comment
        }

        public enum PresetControlTypes
        {
            Recall,
            Set,
            Remove
        }

        public enum ThumbnailType
        {
            Thumbnail,
            FaceDetection
        }

        /// <summary>
        /// Each value is one less than the grid side in its name; for example, Mode4x4 is 3 and
        /// Mode6x6 is 5.
        /// </summary>
        public enum GarraRexStandardScreenMode
        {
            Mode1x1 = 0,
            Mode2x2 = 1,
            Mode3x3 = 2,
            Mode4x4 = 3,
            Mode5x5 = 4,
            Mode6x6 = 5
        }

        #endregion

        #endregion

        #region Global Delegate

        /// <summary>
        /// Most of these signatures carry sdkIndex, which identifies the raising container to the
        /// handler.
        /// </summary>
        public delegate void AssociatedFishEyeEvent(object sender, int sdkIndex, int camId, bool isAssociated);
        public delegate void EventStateChangedEvent(object sender, FenriNia.FenriNia.EventTypes type, short srcID, FenriNia.FenriNia.EventStatus state, DateTime eventDateTime, int sdkIndex);
        public delegate void ArmedStatusChangedEvent(object sender, int sdkIndex, bool isArmed, bool isEnabled);
        public delegate void DisplayModuleMouseEvent(object sender, int sdkIndex, int mouseAction, int x, int y);
        public delegate void MouseDragDropEvent(object sender, string message, long x, long y, int sdkIndex);
        public delegate void MouseDragLeaveEvent(object sender, int sdkIndex);
        public delegate void MouseDragEnterEvent(object sender, string message, long x, long y, int sdkIndex);
        /// <summary>
        /// The ref parameters let a handler write its answer back to the raiser. With several
        /// handlers attached, each one sees the values the previous handler left, and the last
        /// write wins.
        /// </summary>
        public delegate void DialbackAuthenticationRequestEvent(object sender, int sdkIndex, string serialNumber, ref bool isAccept, ref bool isAdvancedSecurityMode, ref string regCode, ref string username, ref string password, ref SDKContainer.ConnectionType connectionType);
        public delegate void PlaybackThumbnailReceivedEvent(object sender, ushort camNum, Image image, short rtnCode, DateTime camDateTime, string camName, UInt64 camImageSize, PlaybackThumbnailImageTypes camImageType, PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, uint faceId, VV.Face.NetFrameFooterInfo footerInfo,int state);
        public delegate void LiveThumbnailReceivedEvent(object sender, string siteID, ushort camNum, Image image, short rtnCode, DateTime camDateTime, string camName, UInt64 camImageSize, PlaybackThumbnailImageTypes camImageType, PlaybackThumbnailImageResolutions camResolution, SDKContainer.ThumbnailType type, uint faceId, VV.Face.NetFrameFooterInfo footerInfo, int state);
        public delegate void RequestCurrentDuplicatedRecDiskEvent(object sender, short diskNum, short diskAvailable);
        public delegate void Requested100FrameModeEvent(object sender, bool is100fps);
        public delegate void RequestExternalCamPropertiesReceivedEvent(object sender);
        public delegate void FootageProgressInfoEvent(object sender, int progress_type, int progress_percentage, string downloading_file_name, int downloading_file_percentage);       

        //event management
        public delegate void ConnectingEvent(object sender, int sdkIndex);
        public delegate void ConnectedEvent(object sender, int sdkIndex);
        public delegate void DisconnectedEvent(object sender, int sdkIndex);
        public delegate void CamNameReceivedEvent(object sender, int sdkIndex, string[] camNameList);
        public delegate void HDDStateChangedEvent(object sender, int sdkIndex, HDDStatus state);
        public delegate void ErrorEvent(object sender, int sdkIndex, short errorCode, short blackout_period);
        public delegate void DialbackVerifyingEvent(object sender, int sdkIndex);
        public delegate void LiveEvent(object sender, int sdkIndex);
        public delegate void PAChannelReceivedEvent(object sender, int sdkIndex, int max_pa_channel, int selected_pa_channel);
        public delegate void SetPASettingAck(object sender, int sdkIndex, bool is_success);
        public delegate void PAWavFinishedEvent(object sender, int sdkIndex);
        public delegate void AccountInfoReceivedEvent(object sender, int sdkIndex, GarraRexAccountRights accountRights);
        public delegate void PlaybackSearchingEvent(object sender, int sdkIndex);
        public delegate void PlaybackEvent(object sender, int sdkIndex);
        public delegate void PresetPointEvent(object sender, int sdkIndex, bool isSuccess, PresetControlTypes presetControlType);
        public delegate void DownloadedPTZDriverEvent(object sender, int sdkIndex, string siteID);
        public delegate void EventSuspensionReceivedEvent(object sender, int sdkIndex, int[] eventIDArray, int[] souceIDArray, DateTime[] resumeTimeArray);
        public delegate void OsdIconLeftClickEvent(object sender, int sdkIndex, short camIndex, short iconIndex);
        public delegate void OsdIconMouseMoveEvent(object sender, int sdkIndex, short camIndex, short iconIndex);
        public delegate void OsdIconMouseLeaveEvent(object sender, int sdkIndex);
        public delegate void SecuritySwtichStatusChangedEvent(object sender, int sdkIndex, bool isLocked, bool is_enabled);
        public delegate void SwitchStatusChangedEvent(object sender, int sdkIndex, int swID, bool isEnable, bool isCheck, int maxNumofSwitch);
        public delegate void RecordingInfoChangedEvent(object sender, int sdkIndex);
        public delegate void RecordingInfoEvent(object sender, int sdkIndex, ServerRecordingSettings serverRecordingSettings, bool isReload);
        public delegate void SiteSettingSavedEvent(object sender, int sdkIndex, bool isSaved);
        public delegate void AssociatedCamChangedEvent(object sender);
        public delegate void RecordingLogFileGeneratedEvent(object sender);
        public delegate void RecordingLogRangeReadyEvent(object sender, DateTime startDateTime, DateTime endDateTime, string startDateTimeStr, string endDateTimeStr, bool hasRecordingLog);
        public delegate void PlaybackEventStateChangedEvent(object sender, FenriNia.FenriNia.EventTypes type, short srcID, FenriNia.FenriNia.EventStatus state, DateTime eventDateTime, int sdkIndex);
        public delegate void VAEventStatusChanged(object sender, string siteID, int camIdx, byte vaType, int vaTiggeringStatus);
        public delegate void RequestPlaybackThumbnailEvent(object sender, UInt32 camMask);
        public delegate void RequestPlaybackThumbnailEndedEvent(object sender);
        /// <summary>
        /// These two signatures, unlike the others, take no sender argument.
        /// </summary>
        public delegate void ComPortRunTimeDataRecievedEvent(int sdkIndex, SearchDataInfoTypes dataType, short camNum, string camName, bool isLiveData, DateTime startDateTime, string data);
        public delegate void SearchComPortDataReceivedEvent(int sdkIndex, bool canFind);
        public delegate void MouseRightClickEvent(object sender, short x, short y, int sdkIndex, short camIndex);
        public delegate void MouseLeftClickEvent(object sender, short x, short y, int sdkIndex, short camIndex);
        public delegate void MouseLeftUpEvent(object sender, short x, short y, int sdkIndex);
        public delegate void MouseLeftDoubleClickEvent(object sender, short x, short y, int sdkIndex, short camIndex);
        public delegate void MouseLeaveEvent(object sender, int sdkIndex);
        public delegate void MouseMoveEvent(object sender, short x, short y, int sdkIndex);
        public delegate void SureLinkExtraInfoEvent(object sender, int sdkIndex, string expiredInfo, string expiredLink);
        public delegate void OsdLinkClickedEvent(object sender, int sdkIndex, string type, string str);
        /// <summary>
        /// accept is passed by ref, so the handler's decision is carried back through it.
        /// </summary>
        public delegate void FootageExtractionConfirmEvent(object sender, ref short accept, string startDateTime, string endDateTime, UInt32 size);
        public delegate void FootagePasswordProtectionEnableSettingEvent(object sender, int sdkIndex, bool enable);

        public delegate void VideoBCSReceivedEvent(object sender, int sdkIndex, int[] bValue, int bMax, int bMin, int bDefault, int[] cValue, int cMax, int cMin, int cDefault, int[] sValue, int sMax, int sMin, int sDefault);
        public delegate void RemoteLogDataReceivedEvent(object sender, int sdkIndex, TraceLogType type, string data);
        public delegate void RemoteLogFinishedEvent(object sender, int sdkIndex, TraceLogType type);
        public delegate void PAStateChangedEvent(object sender, int sdkIndex, bool isOtherUsingPA);

        public delegate void TvtSearchStatus(object sender, PlaybackTvtManager.TvtSearchProgressStatus status, List<FootageExtractionCtrl.FootageExtractionForTvtManager.TvtRecLog> tvtRecLog);
        public delegate void TvtBackupStatus(object sender, FootageExtractionCtrl.FootageExtractionForTvtManager.TvtFootageExtractionInfo.TvtFootageExtractionStates status, int progress);
        public delegate void TvtMouseDoubleClickedEvent(object sender, int camIdx);
        #endregion

        #region Struct

        /// <summary>
        /// The arrays are reference fields: copying the struct copies only the references, so
        /// copies share the same arrays. In default(GarraRexAccountRights) every array is null.
        /// </summary>
        public struct GarraRexAccountRights
        {
            public bool[] groupRight;
            public bool[] camMask;
            public bool[] switchMask;
            public int remoteIdleTimeInSec;
        }

        /// <summary>
        /// As with the rights struct, the bool[] fields are null until assigned, and struct copies
        /// share them.
        /// </summary>
        public struct AudioSettings
        {
            public bool audioReceptionEnable;
            public bool paEnable;
            public short currentAudioChannel;
            public short maxAudioChannel;
            public short maxPAChannel;
            public bool mute;
            public int currentAudioVol;
            public bool isSupportMultiPA;
            public bool isPAUsingByOthers;
            public bool[] audioReceptionInstalled;
            public bool[] audioReceptionInternal;
            public bool[] audioReceptionExternal;
            public bool[] paInstalled;
            public bool[] paInternal;
            public bool[] paExternal;
            public bool[] paQualityHigh;
            public short currentPAChannel;
        }

        public struct SearchComPortDataOptions
        {
            public bool isCaseSensitive;
            public bool isWholeWordOnly;
        }

        /// <summary>
        /// recordingSelectedCamList is an array, so copies of these settings share it.
        /// </summary>
        public struct ServerRecordingSettings
        {
            public ServerRecordingType serverRecordingType;
            public bool isRecordingEnabled;
            public bool isTimeLapseEnabled;
            public short timeLapseMode;
            public bool[] recordingSelectedCamList;
            public UInt16 recordingMediaMask;
        }

        public struct ServerArmDisarmStatusSettings
        {
            public bool isEnabled;
            public bool isArmed;
        }

        public struct ServerSecuritySwitchStatusSettings
        {
            public bool isEnabled;
            public bool isLocked;
        }

        /// <summary>
        /// Holds one connection's parameters as plain fields; every string is null in a default
        /// instance.
        /// </summary>
        private struct GarraRexSDKConnectionInfo
        {
            public string siteID;
            public string url;
            public string siteName;
            public string userName;
            public string password;
            public bool isAdvancedMode;
            public short deviceType;
            public string serialNumber;
            public string regCode;
            public short cameraIdx;
            public bool isSingleCamSite;
            public string key;
            public bool isSureRec;
        }

        #endregion

        #region Method

        /// <summary>
        /// Acts only when the container is in VMS playback mode; otherwise the call has no effect.
        /// </summary>
        public void SetSpecifiedPlaybackCamOption(bool isMultiCamMode)
        {
            if (m_sdkType == Type.GarraRexVMSPlayback)
            {
                // The SDK takes a short flag, so true is sent as 1 and false as 0.
                GarraRexVMSPlaybackSDK().TS_set_specified_playback_cam_option((short)(isMultiCamMode ? 1 : 0));
            }
        }

        /// <summary>
        /// Returns the TVT manager's camera rights only in TVT playback with a manager present.
        /// </summary>
        public bool[] GetPlaybackTvtCamRightList()
        {
            if (m_isPlaybackTvt && m_playbackTvtManager != null)
            {
                return m_playbackTvtManager.GetCamRight();
            }
            // Otherwise falls back to the array GetAllTrueBoolArray builds for
            // Global.MAX_NUM_OF_CAMERA entries.
            return CalroZa.EnvironmentManager.GetAllTrueBoolArray(Global.MAX_NUM_OF_CAMERA);
        }

        /// <summary>
        /// Only records the flag and the case number; testCase is not range-checked here.
        /// </summary>
        public void StartTestVideoSetting(int testCase)
        {
            m_isTestVideoSettings = true;
            m_videoSettingTestCase = testCase;
        }

        /// <summary>
        /// Returns silently, with no error, when there is no buffer, when either size is zero or
        /// negative, or when camIndex is negative.
        /// </summary>
        public void SetCustomLayer(Int16 camIndex, Byte[] buffer, Int16 width, Int16 height, CustomLayerOrienModes customLayerOrienModes)
        {
            if (buffer == null || width <= 0 || height <= 0 || camIndex < 0)
            {
                return;
            }

            // Only the two GarraRex VMS back-ends take custom layers; for every other type the call
            // does nothing.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    // camIndex is zero-based here and one-based for the SDK, so camera 0 becomes
                    // 1. The mode argument is the orientation enum plus 2, so ScreenFit (0) is
                    // sent as 2 and VideoFit (1) as 3.
                    GarraRexVMSSDK().TS_set_custom_layer((Int16)(camIndex + 1), buffer, width, height, (Int16)(2 + Convert.ToInt16(customLayerOrienModes)));
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_set_custom_layer((Int16)(camIndex + 1), buffer, width, height, (Int16)(2 + Convert.ToInt16(customLayerOrienModes)));
                    break;
            }
        }

        /// <summary>
        /// Uses the same zero-to-one-based shift as SetCustomLayer. There is no argument check
        /// here, and types other than the two VMS ones do nothing.
        /// </summary>
        public void ClearCustomLayer(Int16 camIndex)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_clear_custom_layer((Int16)(camIndex + 1));
                    break;
                case Type.GarraRexVMSPlayback:
                    GarraRexVMSPlaybackSDK().TS_clear_custom_layer((Int16)(camIndex + 1));
                    break;
            }
        }

        /// <summary>
        /// Only the VMS playback back-end handles this; for all other types the protocol is
        /// dropped.
        /// </summary>
        public void SendDataStorage(ServerPacketManager.DataStorageProtocol dataStorageProtocol)
        {
            switch (m_sdkType)
            {
                case Type.GarraRexVMSPlayback:
                    // The length argument is the byte count of Data in DataEncoding, not its
                    // character count, so a multi-byte character adds more than one. The cast to
                    // UInt16 is unchecked, so a 70000-byte payload would report 70000 - 65536 =
                    // 4464.
                    GarraRexVMSPlaybackSDK().TS_send_data_storage_protocol((byte)dataStorageProtocol.SearchDataInfoType,
                        (UInt16)dataStorageProtocol.CamIndex,
                        dataStorageProtocol.SiteDateTime.Year,
                        dataStorageProtocol.SiteDateTime.Month,
                        dataStorageProtocol.SiteDateTime.Day,
                        dataStorageProtocol.SiteDateTime.Hour,
                        dataStorageProtocol.SiteDateTime.Minute,
                        dataStorageProtocol.SiteDateTime.Second,
                        dataStorageProtocol.SiteDateTime.Millisecond,
                        (UInt16)dataStorageProtocol.DataEncoding.GetByteCount(dataStorageProtocol.Data),
                        dataStorageProtocol.Data,
                        (UInt16)(2)); //2 for disable the data format check on vms site
                    break;
            }
        }

        /// <summary>
        /// Non-TVT types always return true. For TVT it returns false when there is no pack, no SDK
        /// object or no connected pack.
        /// </summary>
        public bool getsIsLogViewingAuthorise()
        {
            switch (m_sdkType)
            {
                case Type.TvtSdk:
                    TvtSdkPackList.TvtPack pack;
                    String camNumber = m_tvtSdkPackList.mUrl;
                    pack = GetTvtPack(m_tvtSdkPackList);
                    if (pack == null)
                        return false;
                    if (mTvtSdk == null || pack.mIsConnected == false)
                        return false;
                    // The MP check runs first and short-circuits, so isAuthorise is asked only
                    // when it is false. mCurrentCamIndex is shifted down by one, so camera index 1
                    // is queried as 0.
                    return GetIsMPUsingTvtSdk() || mTvtSdk.isAuthorise(1, m_tvtSdkPackList.mCurrentCamIndex - 1);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns whatever the SDK leaves in the ref argument. The query goes through the VMS SDK
        /// accessor whatever m_sdkType is.
        /// </summary>
        public string GetConnectedSiteSerialNo()
        {
            string serialNumber = "";
            GarraRexVMSSDK().TS_get_serial_num(ref serialNumber);
            return serialNumber;
        }

        /// <summary>
        /// The ratio is stored first, so later code in the class can read the current setting even
        /// when no back-end below acts on it.
        /// </summary>
        public void SetDisplayVideoRatio(DisplayVideoRatio displayVideoRatio)
        {
            m_displayVideoRatio = displayVideoRatio;

            // The TVT playback manager is updated whenever it exists, independent of m_sdkType.
            if (m_playbackTvtManager != null)
            {
                m_playbackTvtManager.SetDisplayVideoRatio(displayVideoRatio);
            }

            // VMS takes the enum as a short; ONVIF and MP client are forwarded only when their
            // manager exists, and VMS playback and TVT fall through with nothing sent.
            switch (m_sdkType)
            {
                case Type.GarraRexVMS:
                    GarraRexVMSSDK().TS_set_video_aspect_ratio_mode((short)displayVideoRatio);
                    break;
                case Type.GarraRexOnvif:
                    if (m_onvifInterfaceManagerEx != null)
                    {
                        m_onvifInterfaceManagerEx.SetVideoAspectRatioMode(displayVideoRatio);
                    }
                    break;
                case Type.MPClient:
                    if (m_mpClientManager != null)
                    {
                        m_mpClientManager.SetVideoAspectRatioMode(displayVideoRatio);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the ONVIF and MP client back-ends print anything; other types make this a no-op.
        /// </summary>
        public void PrintDebugInformation()
        {
            switch (m_sdkType)
            {
                case Type.GarraRexOnvif:
                    m_onvifInterfaceManagerEx.PrintDebugInformation();
                    break;
                case Type.MPClient:
                    m_mpClientManager.PrintDebugInformation();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Static, so a single buffer reference is shared by all instances.
        /// </summary>
        private static byte[] m_imageBuffer = null;
       
        #region Global Let up/down SDK variable

        /// <summary>
        /// Public and static, so setting it affects every SDKContainer at once.
        /// </summary>
        public static bool ShowConnectionStatusInSDK = false;

        #endregion

        #region Dispose
        /// <summary>
        /// Releases only the MP client manager; no other manager or SDK object is touched here.
        /// </summary>
        public void Dispose()
        {
            if (m_mpClientManager != null)
            {
                // The field is not cleared afterwards, so a second Dispose call reaches
                // m_mpClientManager.Dispose again.
                m_mpClientManager.Dispose();
            }
        }

        #endregion
    }       
    /// <summary>
    /// A mutable value type whose fields are all value types, so each copy is fully independent.
    /// Changing a property on a copy, such as one returned by a method or a local taken from a
    /// collection, leaves the original unchanged.
    /// </summary>
    public struct VideoSettings
    {
        private VideoSettingsTypes m_videoSettingsType;
        private bool m_isSupport;
        private System.UInt16 m_camID;
        private System.UInt16 m_step;
        private int m_currentValue;
        private int m_maxValue;
        private int m_minValue;
        private int m_defaultValue;

        /// <summary>
        /// None is 0, so default(VideoSettings) and the one-argument constructor without a type
        /// change report None.
        /// </summary>
        public enum VideoSettingsTypes
        {
            None,//(None)
            SensUpFeature,//(Sensor Up)
            AutoIrisSensitivity,//(AI Level)
            Mirroring,//(Mirror/ Flip)
            Exposure,//(Exposure)
            WhiteBalance,//(White Balance)
            FlickerLessControl,//(Flicker)
            IrisControl,//(Iris)
            Sharpness,//(Sharpness)
            DayNightMode,//(Day Night)
            Saturation,//(Saturation)
            Contrast,//(Contrast)
            Brightness//(Brightness)
        }

        /// <summary>
        /// Every field is assigned because a struct constructor must fully initialise the struct.
        /// The result is an unsupported setting with a zero range for the given type.
        /// </summary>
        public VideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType)
        {
            m_currentValue = 0;
            m_maxValue = 0;
            m_minValue = 0;
            m_defaultValue = 0;
            m_videoSettingsType = videoSettingsType;
            m_step = 0;
            m_camID = 0;
            m_isSupport = false;
        }

        /// <summary>
        /// The parameter order is current, max, min, default, with max before min. The values are
        /// stored as given, with no check that min is at most current and current is at most max.
        /// </summary>
        public VideoSettings(VideoSettings.VideoSettingsTypes videoSettingsType, System.UInt16 camID, int currentValue, int maxValue, int minValue, int defaultValue, System.UInt16 step, bool isSupport)
        {
            m_currentValue = currentValue;
            m_maxValue = maxValue;
            m_minValue = minValue;
            m_defaultValue = defaultValue;
            m_videoSettingsType = videoSettingsType;
            m_step = step;
            m_camID = camID;
            m_isSupport = isSupport;
        }

        /// <summary>
        /// False unless set through here or the full constructor, which marks whether the camera
        /// offers this setting.
        /// </summary>
        public bool IsSupport
        {
            get
            {
                return m_isSupport;
            }
            set
            {
                m_isSupport = value;
            }
        }

        public System.UInt16 CamID
        {
            get
            {
                return m_camID;
            }
            set
            {
                m_camID = value;
            }
        }

        public System.UInt16 Step
        {
            get
            {
                return m_step;
            }
            set
            {
                m_step = value;
            }
        }

        public VideoSettingsTypes VideoSettingsType
        {
            get
            {
                return m_videoSettingsType;
            }
            set
            {
                m_videoSettingsType = value;
            }
        }

        public int CurrentValue
        {
            get
            {
                return m_currentValue;
            }
            set
            {
                m_currentValue = value;
            }
        }

        public int MaxValue
        {
            get
            {
                return m_maxValue;
            }
            set
            {
                m_maxValue = value;
            }
        }

        public int MinValue
        {
            get
            {
                return m_minValue;
            }
            set
            {
                m_minValue = value;
            }
        }

        public int DefaultValue
        {
            get
            {
                return m_defaultValue;
            }
            set
            {
                m_defaultValue = value;
            }
        }
    }
}
