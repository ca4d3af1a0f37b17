/*
 * Defines the string keys for device, video, discovery and PTZ commands, codec and profile names,
 * the reply separator, and numeric error and information codes. Most keys are compile-time
 * constants, but the separator, the PTZ keys and the default profile name are assignable static
 * fields. Values are matched as exact strings, so a key's value, not its identifier, is what
 * counts wherever it is compared.
 */
namespace TalneRo
{
    public class OnvifKeyword
    {
        #region Class Define
        /// <summary>
        /// A public static rather than a const, so it can be reassigned; OnvifDataParser copies it
        /// into its split array at type initialization and ConvertToOnvifParameter uses its own
        /// matching literal, so all three must stay the same text.
        /// </summary>
        public static string SEPERATOR = "[sep]";
        #endregion

        /// <summary>
        /// Being const, each value is compiled into any referencing assembly, so changing one
        /// requires rebuilding those assemblies.
        /// </summary>
        public const string kDeviceInformation = "DeviceInformation";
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
        /// The value's word order differs from the identifier: it holds "RestoreDevice". Likewise
        /// kDeviceGetUser holds "DeviceGetUsers" and kVideoConfigResolutionDetail holds
        /// "VideoConfigResolutionsDetail".
        /// </summary>
        public const string kDeviceRestore = "RestoreDevice";
        public const string kDeviceSystemFacotryDefault = "DeviceSystemFacotryDefault";
        public const string kDeviceGetUser = "DeviceGetUsers";
        public const string kDeviceUserCreate = "DeviceUserCreate";
        public const string kDeviceUserDelete = "DeviceUserDelete";
        public const string kDeviceUserModify = "DeviceUserModify";
        public const string kDeviceSetRemoteUser = "DeviceSetRemoteUser";
        public const string kDeviceStartFirmwareUpgrade = "DeviceStartFirmwareUpgrade";
        public const string kVideoConfiguration = "VideoConfiguration";
        public const string kVideoBasicConfiguration = "VideoBasicConfiguration";
        public const string kVideoConfigurationDetail = "VideoConfigurationDetail";
        public const string kVideoBasicConfigurationDetail = "VideoBasicConfigurationDetail";
        public const string kSystemDeviceDiscoveryFindDevice = "SystemDeviceDiscoveryFindDevice";
        public const string kSystemDeviceDiscoveryFindSubnet = "SystemDeviceDiscoveryFindSubnet";
        public const string kSystemDeviceDiscoverySearchDevice = "SystemDeviceDiscoverySearchDevice";
        public const string kSystemDeviceDiscoveryFindDeviceUUID = "SystemDeviceDiscoveryFindDeviceUUID";
        public const string kSystemDeviceDiscoveryFindDeviceBrand = "SystemDeviceDiscoveryFindDeviceBrand";
        public const string kSystemDeviceDiscoveryFindDeviceModel = "SystemDeviceDiscoveryFindDeviceModel";
        public const string kSystemDeviceDiscoveryFindDeviceHardware = "SystemDeviceDiscoveryFindDeviceHardware";
        public const string kVideoConfigurationStreamCodec = "VideoConfigurationStreamCodec";
        public const string kVideoConfigurationRangeDetail = "VideoConfigurationRangeDetail";
        public const string kVideoConfigurationSet = "VideoConfigurationSet";
        public const string kVideoConfigurationCreate = "VideoConfigurationCreate";
        public const string kVideoConfigurationDelete = "VideoConfigurationDelete";
        public const string kVideoConfigurationRename = "VideoConfigurationRename";
        public const string kVideoConfigurationsReset = "VideoConfigurationsReset";
        public const string kVideoConfigResolutionDetail = "VideoConfigResolutionsDetail";
        public const string kVideoBasicProtocolSupport = "VideoBasicProtocolSupport";
        public const string kVideoDecoderCheck = "VideoDecoderCheck";
        public const string kGetWindowCount = "GetWindowCount";
        public const string kVideoSetRTSPport = "VideoSetRTSPport";
        public const string kVideoAddScreen = "VideoAddScreen";
        public const string kVideoRemoveScreen = "VideoRemoveScreen";
        public const string kVideoStartLive = "VideoStartLive";
        public const string kVideoBasicStartLive = "VideoBasicStartLive";
        public const string kVideoStopLive = "VideoStopLive";
        /// <summary>
        /// Codec names; kH264 includes the dot, as "H.264", and each profile key is a whole literal
        /// token to be matched exactly.
        /// </summary>
        public const string kMJPEG = "MJPEG";
        public const string kMPEG4 = "MPEG4";
        public const string kH264 = "H.264";
        public const string kH264HighProfile = "Sch__H264Profile__High";
        public const string kH264MainProfile = "Sch__H264Profile__Main";
        public const string kH264ExtendProfile = "Sch__H264Profile__Extended";
        public const string kH264BaselineProfile = "Sch__H264Profile__Baseline";
        public const string kMPEG4SimpleProfile = "Sch__Mpeg4Profile__SP";
        public const string kMPEG4AdvSimpleProfile = "Sch__Mpeg4Profile__ASP";

        public const string SMACM = "SMACM";


        #region OnvifCtrl 所需要的參數

        /// <summary>
        /// These PTZ keys are static fields, not const, so they cannot serve as switch case labels
        /// and can be reassigned at run time; kPTZPresetPositionGO's value ends in "Go".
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
         public static string kPTZPresetPositionGO = "PTZPresetPositionGo";
        #endregion

        

        /// <summary>
        /// Assignable default profile name, "LAN" until changed.
        /// </summary>
        public static string DEFAULT_ONVIF_PROFILE_NAME = "LAN";


        /// <summary>
        /// Zero means success and most failures are negative, but kErrorHTTPError is +28, so a
        /// check such as value &lt; 0 misses it; casting an int outside these members still gives
        /// an enum value, one with no name.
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
            kErrorInternalError = -999
        }
        /// <summary>
        /// Informational codes 1 and 2 are kept apart from the errors, and neither value collides
        /// with an OnvifError member.
        /// </summary>
        public enum OnvifInformation
        {
            kSystemConnectionDuplicated = 1,
            kSystemDeviceNotFound = 2
        }      
    }
}
