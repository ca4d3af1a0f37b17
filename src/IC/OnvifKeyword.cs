/*
 * Collects string keys that name device-management, media, discovery and PTZ requests, along with
 * codec names, H.264 and MPEG-4 profile identifiers, a separator token, a default profile name and
 * two enums of numeric status codes. Nothing here runs. Other code compares or sends these values,
 * so what has to match is the text of each key, not its field name.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using ProjectGlobal;


namespace IC
{
    public class OnvifKeyword
    {
        //Device management only
        public const string kDeviceInformation = "DeviceInformation";
        /// <summary>
        /// These keys are const, so their values are copied into each calling assembly at build
        /// time; changing one means rebuilding those callers too.
        /// </summary>
        public const string kDeviceCreate = "DeviceCreate";
        public const string kDeviceRelease = "DeviceRelease";
        public const string kDeviceHost = "DeviceHost";
        public const string kDeviceSystemReboot = "DeviceSystemReboot";
        public const string kDeviceCapabilities = "DeviceCapabilities";
        public const string kDeviceSystemDateTime = "DeviceSystemDateTime";

        public const string kDeviceNetworkOptions = "DeviceNetworkOptions";
        public const string kDeviceDefaultGateway = "DeviceDefaultGateway";
        public const string kDeviceDNS = "DeviceDNS";
        public const string kDeviceNTP = "DeviceNTP";
        public const string kDeviceNetworkProtocols = "DeviceNetworkProtocols";
        public const string kDeviceHostName = "DeviceHostName";
        public const string kDeviceNetworkInterface = "DeviceNetworkInterface";

        public const string kDeviceScopes = "DeviceScopes";
        /// <summary>
        /// The text puts Restore before Device, unlike the field name and its neighbours, and
        /// kDeviceGetUser's text ends in Users. When matching, copy the values, not the names.
        /// </summary>
        public const string kDeviceRestore = "RestoreDevice";

        public const string kDeviceSystemFacotryDefault = "DeviceSystemFacotryDefault";

        public const string kDeviceGetUser = "DeviceGetUsers";

        public const string kDeviceUserCreate = "DeviceUserCreate";
        public const string kDeviceUserDelete = "DeviceUserDelete";
        public const string kDeviceUserModify = "DeviceUserModify";
        public const string kDeviceSetRemoteUser = "DeviceSetRemoteUser";
        public const string kDeviceStartFirmwareUpgrade = "DeviceStartFirmwareUpgrade";

        /// <summary>
        /// Static rather than const, so it is read at run time and can be reassigned. Code that
        /// splits a combined string on it must see the same value the producer used.
        /// </summary>
        public static string SEPERATOR = "[sep]";

        //Media management only
        public const string kVideoConfiguration = "VideoConfiguration";
        public const string kVideoConfigurationDetail = "VideoConfigurationDetail";
        public const string kSystemDeviceDiscoveryFindDevice = "SystemDeviceDiscoveryFindDevice";
        public const string kSystemDeviceDiscoveryFindSubnet = "SystemDeviceDiscoveryFindSubnet";
        public const string kSystemDeviceDiscoverySearchDevice = "SystemDeviceDiscoverySearchDevice";
        public const string kSystemDeviceDiscoveryFindDeviceUUID = "SystemDeviceDiscoveryFindDeviceUUID";
        public const string kVideoConfigurationStreamCodec = "VideoConfigurationStreamCodec";
        public const string kVideoConfigurationRangeDetail = "VideoConfigurationRangeDetail";
        public const string kVideoConfigurationSet = "VideoConfigurationSet";
        public const string kVideoConfigurationCreate = "VideoConfigurationCreate";
        public const string kVideoConfigurationDelete = "VideoConfigurationDelete";
        public const string kVideoConfigurationRename = "VideoConfigurationRename";

        public const string kVideoConfigurationsReset = "VideoConfigurationsReset";

        public const string kVideoDecoderCheck = "VideoDecoderCheck";
        public const string kGetWindowCount = "GetWindowCount";

        public const string kVideoSetRTSPport = "VideoSetRTSPport";
        public const string kVideoAddScreen = "VideoAddScreen";
        public const string kVideoRemoveScreen = "VideoRemoveScreen";
        public const string kVideoStartLive = "VideoStartLive";
        public const string kVideoStopLive = "VideoStopLive";

        public const string kMJPEG = "MJPEG";
        public const string kMPEG4 = "MPEG4";
        public const string kH264 = "H.264";

        /// <summary>
        /// The profile identifiers share the Sch__ prefix and a double-underscore layout, with four
        /// H.264 profiles followed by two MPEG-4 ones.
        /// </summary>
        public const string kH264HighProfile = "Sch__H264Profile__High";
        public const string kH264MainProfile = "Sch__H264Profile__Main";
        public const string kH264ExtendProfile = "Sch__H264Profile__Extended";
        public const string kH264BaselineProfile = "Sch__H264Profile__Baseline";
        public const string kMPEG4SimpleProfile = "Sch__Mpeg4Profile__SP";
        public const string kMPEG4AdvSimpleProfile = "Sch__Mpeg4Profile__ASP";
        public const string SMACM = "SMACM";
        /// <summary>
        /// Static and reassignable like SEPERATOR; its default text is LAN.
        /// </summary>
        public static String DEFAULT_ONVIF_PROFILE_NAME = "LAN";

        /// <summary>
        /// The PTZ keys are static fields, not const. They cannot appear as switch case labels or
        /// attribute arguments, and any code can overwrite them at run time.
        /// </summary>
        public static string kPTZConfiguration = "PTZConfiguration";
        public static string kPTZAbsoluteMove = "PTZAbsoluteMove";
        public static string kPTZRelativeMove = "PTZRelativeMove";
        public static string kPTZContinuousMove = "PTZContinuousMove";
        public static string kPTZStatus = "PTZStatus";
        public static string kPTZNumOfPreset = "PTZNumOfPreset";

        public static string kPTZStop = "PTZStop";
        public static string kPTZHomePosition = "PTZHomePosition";
        public static string kPTZGoToHomePosition = "PTZGoToHomePosition";

        public static string kPTZPresetRemove = "PTZPresetRemove";
        public static string kPTZPresetPositionSet = "PTZPresetPositionSet";
        /// <summary>
        /// The value ends in "Go", not "GO" as the field name does.
        /// </summary>
        public static string kPTZPresetPositionGO = "PTZPresetPositionGo";

        /// <summary>
        /// Zero means success, failures run negative from -1 to -18, and -999 sits apart from that
        /// range. kErrorHTTPError is positive, so a caller that treats only negative results as
        /// failures will not catch it.
        /// </summary>
        public enum OnvifError
        {
            kErrorOK = 0,
            kErrorHTTPError = 28,
            kErrorKeyInvalid = -1,
            kErrorCodeDeviceManagementConnectionFail = -2,
            kErrorInputArgumentFail = -3,
            kErrorInputArgumentLengthUnmatched = -4,
            kErrorInputArgumentNull = -5,
            kErrorRequestQueneOverFlow = -6,
            kErrorVideoScreenFull = -7,
            kErrorVideoScreenOperationFailed = -8,
            kErrorVideoPTZConfigurationFail = -9,
            kErrorDeviceRequestFail = -10,
            kErrorDeviceSetFail = -11,
            kErrorProfileAlreadyExist = -12,
            kErrorStreamTimeOut = -13,
            kErrorRTSPError = -14,
            kErrorProfileError = -15,
            kErrorDecoderError = -16,
            kErrorStreamError = -17,
            kErrorSoapClientError = -18,
            kErrorInternalError = -999,
        }

        /// <summary>
        /// Informational codes live in a separate enum type, so they cannot be mixed with
        /// OnvifError values without a cast.
        /// </summary>
        public enum OnvifInformation
        {
            kSystemConnectionDuplicated = 1,
            kSystemDeviceNotFound = 2,
        }
    }
}
