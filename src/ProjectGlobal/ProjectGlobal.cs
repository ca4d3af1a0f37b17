/*
 * Holds program-wide settings as static fields of a partial class: version strings, channel and
 * sensor limits, ports, relay endpoints, serial-number prefixes and the stream targets for ONVIF
 * and MP devices. Apart from the const MAX_NUM_OF_SWITCH, every field is a mutable static, so any
 * code may reassign it at run time. Fields built from other fields take their values once, when
 * the type is initialized, in declaration order within this file.
 */
namespace ProjectGlobal
{
    public partial class ProjectGlobal
    {
        public static string SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS = "1.53.12";
        public static string SOFTWARE_VERSION_FOR_PRO = "1.19.00";

        public static int MAX_NUM_OF_CAM_BEFORE_1_22 = 16;
        public static int MAX_NUM_OF_CAM = 32;
        public const int MAX_NUM_OF_SWITCH = 32;
        public static int MAX_NUM_OF_TVT_CAM = 32;
        public static int MAX_NUM_OF_TVT_CAM_ACTUAL = 24;                       // in TVT Livesource design, max of 24 cam
        public static int MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION = 32;
        public static int MAX_NUM_OF_SENSOR = 32;
        public static int MAX_NUM_OF_SENSOR_TVT = 24;
        public static int MAX_NUM_OF_AUDIO_CHANNEL = 32;                        // kept separate from MAX_NUM_OF_CAM to avoid confusion
        public static bool IS_PRODUCTION_VER = false;        
        public static int MP_DATA_PORT = 1024;
        public static int MQ_DATA_PORT = 8000;       //use the onvif port for MQ because we can not get the rtsp port number from cam via onvif
        public static bool DEBUG_VERSION = false;
        public static bool DEBUG_TVT = false;
        public static int MAX_TVT_FRAME_BUFFER_SIZE = 1;                        // TVT: the max buffer overall size for video frame       
        public static int MAX_TVT_AUDIO_BUFFER_SIZE = 6400;                     // TVT: the max buffer overall size for audio frame
        
        public static string RUNNING_STATUS = "RunningStatus";
        public static string RUNNING_UPDATE_TIME = "RunningUpdateTime";
        /// <summary>
        /// The ready and manual-stop states are kept as the text values "1" and "0", not as
        /// numbers, so any check must compare against these strings.
        /// </summary>
        public static string RUNNING_STATUS_READY = "1";
        public static string RUNNING_STATUS_MANUAL_STOP = "0";

        public static string AUTO_NAT_PORT = "40002";
        public static string AUTO_NAT_ADDR = "c2.relay.example";
        public static string AUTO_NAT_PORT2 = "7968";
        public static string AUTO_NAT_ADDR2 = "c2020.relay.example";
        /// <summary>
        /// Each URL is joined as address, colon, port during static initialization. This works only
        /// because the address and port fields are declared above. Reassigning an address or port
        /// later leaves these URLs unchanged.
        /// </summary>
        public static string AUTO_NAT_URL = AUTO_NAT_ADDR + ":" + AUTO_NAT_PORT;
        public static string AUTO_NAT_URL2 = AUTO_NAT_ADDR2 + ":" + AUTO_NAT_PORT2;

        public static string JN_SERIAL_NUM_PREFIX = "JN";
        public static string KN_SERIAL_NUM_PREFIX = "KN";

        public static string MQ_MANUFACTURER = "GarraRex";
        public static string MQ_SERIAL_NUM_PREFIX = "MQS";

        public static string ONVIF_SERIAL_NUM_PREFIX = "OVS";

        public static string ONVIF_CODEC_H264 = "H.264";

        public static string ONVIF_PROFILE_EXPECTED_CODEC_NAME = "Sch__H264Profile__Baseline";

        public static int ONVIF_HTTP_PORT = 80;
        /// <summary>
        /// The recording targets 1280x720 and 960x540 and the live target 640x360 all have a 16:9
        /// ratio. The SD size is three quarters of the HD size on each side.
        /// </summary>
        public static int ONVIF_PROFILE_EXPECTED_RESOLUTION_W_FOR_REC_HD = 1280;
        public static int ONVIF_PROFILE_EXPECTED_RESOLUTION_H_FOR_REC_HD = 720;

        public static int ONVIF_PROFILE_LIMITED_RESOLUTION_W_FOR_HD = 3840;
        public static int ONVIF_PROFILE_LIMITED_RESOLUTION_H_FOR_HD = 2160;

        public static int ONVIF_PROFILE_EXPECTED_RESOLUTION_W_FOR_REC_SD = 960;
        public static int ONVIF_PROFILE_EXPECTED_RESOLUTION_H_FOR_REC_SD = 540;

        /// <summary>
        /// The product is a constant expression worth 8,294,400 pixels, the same area as the
        /// limited HD width and height above, and it fits easily in an int.
        /// </summary>
        public static int ONVIF_PROFILE_MAX_RES_TOTAL = 3840 * 2160;
        public static int ONVIF_PROFILE_MAX_FRAME_RATE_ALLOW = 30;
        public static int ONVIF_VIDEO_QUALITY = 3;

        public static int ONVIF_PROFILE_EXPECTED_GOP = 30;
        public static int ONVIF_PROFILE_MIN_BIT_RATE = 1000 ;
        public static int ONVIF_PROFILE_EXPECTED_RESOLUTION_W_FOR_LIVE = 640;
        public static int ONVIF_PROFILE_EXPECTED_RESOLUTION_H_FOR_LIVE = 360;

        public static string MP_SERIAL_NUM_PREFIX = "MP";

        public static string MP_MANUFACTURER = "GarraRex";

        /// <summary>
        /// MP_CODEC and MP_VIDEO_CODEC_PROFILE copy the ONVIF strings when the type is initialized,
        /// so assigning new ONVIF values later does not change them.
        /// </summary>
        public static string MP_CODEC = ONVIF_CODEC_H264;
        public static string MP_PROFILE_TOKEN1 = "profile1_token";
        public static string MP_PROFILE_TOKEN2 = "profile2_token";
        public static string MP_VIDEO_STREAM = "VideoSource_token";
        public static string MP_VIDEO_CODEC_PROFILE = ONVIF_PROFILE_EXPECTED_CODEC_NAME;
        public static int MP_PROFILE_MAX_FRAME_RATE_ALLOW = 30;
        public static int MP_VIDEO_QUALITY = 3;

        public static int MP_REC_HIGH_WIDTH = 1920;
        public static int MP_REC_HIGH_HEIGHT = 1080;

        public static int MP_REC_LOW_WIDTH = 1280;
        public static int MP_REC_LOW_HEIGHT = 720;

        public static bool MP_LIVE_USE_MAX_RESOLUTION = false;

        /// <summary>
        /// At 352x288, the MP live size has an 11:9 ratio rather than the 16:9 of the ONVIF
        /// targets.
        /// </summary>
        public static int MP_LIVE_WIDTH = 352;
        public static int MP_LIVE_HEIGHT = 288;

        public static string  MQ6_OLD_MODE = "9632E2"; // firmware MQ6120V1.0.0.0921
        public static string  MQ6_NEW_MODE = "MQ6121-HD"; // firmware MQ6120V1.0.0.301220192
    }
}
