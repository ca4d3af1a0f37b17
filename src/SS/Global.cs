/*
 * Holds process-wide settings and text for the server. These include a debug switch, title and
 * version strings, device count limits, a database code, status and error messages, key names for
 * site-check and licence settings, event-image result codes, serial keywords and administrator
 * restart prompts.
 */
using System;

namespace SS
{
    class Global
    {
        /// <summary>
        /// Static but not readonly, so it can be switched while the program runs.
        /// </summary>
        public static bool DEBUG_ENABLE_SHOW_SEND_BUFFER = false;

        public static string SOFTWARE_TITLE = "Site Check Server";
        public static string SOFTWARE_TITLE_SHORT = "SS";
        /// <summary>
        /// Read from ProjectGlobal when this class is first initialized rather than fixed here.
        /// </summary>
        public static string VERSION_NUMBER = ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS;
        public static string VERSION_DATE = "2007/11/14";

        /// <summary>
        /// These limits are static fields rather than constants, so other code can change them at
        /// run time.
        /// </summary>
        public static Int16 MAX_NUM_OF_TXER = 8;
        public static Int16 THREAD_MARGIN = 10;

        /// <summary>
        /// The camera and sensor limits are unsigned, while the transmitter and thread counts are
        /// signed 16-bit values.
        /// </summary>
        public static UInt16 MAX_NUM_OF_CAMERA = 16;
        public static UInt16 MAX_NUM_OF_SENSOR = 16;


        /// <summary>
        /// Because this is const, its value is compiled into every referencing assembly, so
        /// changing it means rebuilding them.
        /// </summary>
        public const string CMS_SS_DB_CODE = "CMS SS";

        public static string STR_DATABASE_ERROR = "IS error, please make sure IS is ready.";
        public static string STR_VERSION_NOT_MATCH = "Components version not match.";
        public static string STR_USER_DISCONNECTED = "Viewer is disconnected";
        public static string STR_USER_CONNECTED = "Viewer is connected";

        public static string STR_TXER_CONNECTED = "RX is connected";
        public static string STR_TXER_DIALBACK = "RX is dialback";

        public static string STR_INVALID_USER_STANDBY_PORT = "Invalid user stand by port.";
        public static string STR_INVALID_TXER_STANDBY_PORT = "Invalid VS stand by port.";
        public static string STR_INVALID_EVENT_IMAGE_STANDBY_PORT = "Invalid event image port.";

        /// <summary>
        /// These values are key names rather than messages; SSS_SITE_CHECK and
        /// SSS_LICENSE_SITE_CHECK hold the same text.
        /// </summary>
        public static string SSS_SITE_CHECK = "SiteCheck";
        public static string SSS_SITE_CHECK_ENABLED = "Enable";
        public static string SSS_SITE_CHECK_BEGIN = "Begin";
        public static string SSS_SITE_CHECK_TIME_INTERVAL = "TimeInterval";
        public static string SSS_SITE_CHECK_Schedule3 = "Schedule3";
        public static string SSS_SITE_CHECK_Schedule4 = "Schedule4";
        public static string SSS_SITE_CHECK_RRECORDING_NOT_ENABLED = "RecordingNotEnabled";
        public static string SSS_SITE_CHECK_DISARMED = "Disarmed";
        public static string SSS_SITE_CHECK_LESS_DIAL_BACK_ENTRY = "LessDialBackEntry";
        public static string SSS_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT = "LessDialBackRetryCount";
        public static string SSS_SITE_CHECK_DIAL_BACK_ENTRY_NOT_MATCH = "DialBackEntryNotMatch";
        public static string SSS_SITE_CHECK_ARM_DISARM_STATUS = "ArmDisarmStatusChecking";
        public static string SSS_SITE_CHECK_RECORDING_STATUS = "RecordingStatusChecking";

        public static string SSS_LICENSE = "License";
        public static string SSS_LICENSE_SITE_CHECK = "SiteCheck";

        /// <summary>
        /// Event-image results are numbered codes from 01 to 04 rather than descriptive text.
        /// </summary>
        public static string EIES_NO_EVENT_IMAGE_IN_TXER = "Code: 01";
        public static string EIES_TIMEOUT_WAITING_FOR_EVENT_IMAGE = "Code: 02";
        public static string EIES_EVENT_IMAGE_CHECKSUM_ERROR = "Code: 03";
        public static string EIES_EVENT_IMAGE_LOGGED = "Code: 04";

        public static string TVT_SERIAL_KEYWORDS_JN = "JN";
        public static string TVT_SERIAL_KEYWORDS_KN = "KN";
        public static string TVT_SERIAL_KEYWORDS_MP = "MP";

        //CMS/V3
        public const string SSS_RESTART_AS_ADMIN_WARNING_1 = "Windows administrator right is needed.";
        /// <summary>
        /// The prompts and names in this group are const, unlike most of the fields above.
        /// </summary>
        public const string SSS_RESTART_AS_ADMIN_WARNING_2 = "Do you want to restart to login as administrator?";

        public const string SSS_RESTART_AS_ADMIN_WARNING_HEADING = "Restart sureGUARD is required";

        public const string CMS_V3_MANAGER_MAIN_NAME = "sureGUARD Manager";

        /// <summary>
        /// A single dash is the default for both the firmware version and the model number.
        /// </summary>
        public const string DEFAULT_FIRMWARE_VERSION = "-";
        public const string DEFAULT_MODEL_NUMBER = "-";
    }
}
