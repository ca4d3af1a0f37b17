/*
 * Holds the application's edition state together with its fixed limits, file names, registry key
 * and value names, and user-facing message text. The only mutable edition state is
 * m_softwareModel, set through SoftwareModel. SOFTWARE_SUB_NAME, SOFTWARE_VERSION, HelpFilePath,
 * SETTINGS_REGISTRY_PATH_MAIN and SETTINGS_REGISTRY_PATH recompute from it on every read, so the
 * edition must be set before any of them is used; until then they answer as Lite. RES_MODE and
 * m_resSizeList are parallel tables: an enum value cast to int indexes its pixel size. Fields
 * declared static rather than const can be reassigned at run time, while const values are fixed at
 * build time in every assembly that references them.
 */
using System;

using System.Text;
using System.Diagnostics;
using ProjectGlobal;
using System.Drawing;
namespace CommonClass
{
    /// <summary>
    /// Every member is static or const, so an instance would carry no state; members are reached
    /// through the type name.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Order must stay in step with m_resSizeList, because the enum value cast to int is the
        /// array index. For example, (int)RES_640x480 is 7 and m_resSizeList[7] is 640x480. The
        /// list runs from four entries at 360x240, 720x480, 360x288 and 720x576, through the 4:3
        /// sizes 160x120 to 640x480, to the 16:9 sizes 160x90 to 1920x1080. Inserting or reordering
        /// a member in only one of the two shifts every later mapping.
        /// </summary>
        public enum RES_MODE
        {
            RES_360x240,
            RES_720x480,
            RES_360x288,
            RES_720x576,
            RES_160x120,
            RES_256x192,
            RES_320x240,
            RES_640x480,
            RES_160x90,
            RES_320x180,
            RES_480x270,
            RES_640x360,
            RES_960x540,
            RES_1280x720,
            RES_1600x900,
            RES_1920x1080,
        };
        /// <summary>
        /// Base product name. Because it is const, LICENSE_DATA_PATH and the Professional registry
        /// root are built from it at build time.
        /// </summary>
        public const string SOFTWARE_NAME = "sureSIGHT";
        /// <summary>
        /// Both version strings are read from ProjectGlobal.ProjectGlobal once, when this type
        /// initializes. SOFTWARE_VERSION picks between them.
        /// </summary>
        private static string SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS = ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS;
        private static string SOFTWARE_VERSION_FOR_PRO = ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_PRO;
        /// <summary>
        /// Suffixes returned by SOFTWARE_SUB_NAME, one for each edition.
        /// </summary>
        private const string SOFTWARE_SUB_NAME_LITE = "Lite";
        private const string SOFTWARE_SUB_NAME_BUSINESS = "Business";
        private const string SOFTWARE_SUB_NAME_PRO = "Pro";
        /// <summary>
        /// Lite and Business share the version string, help file and registry root. Only
        /// Professional switches those to its own values. The editions differ here only through the
        /// sub-name.
        /// </summary>
        public enum SOFTWARE_MODEL
        {
            Lite,
            Business,
            Professional
        };
        /// <summary>
        /// Shared edition state that starts as Lite. Every edition-dependent property reads this
        /// field directly each time it is called.
        /// </summary>
        private static SOFTWARE_MODEL m_softwareModel = SOFTWARE_MODEL.Lite;
        /// <summary>
        /// The setter stores any value without checking. A value cast from an int outside the three
        /// members falls to the else branches. It then answers as Lite in SOFTWARE_SUB_NAME,
        /// HelpFilePath and the registry path, but as Professional in SOFTWARE_VERSION.
        /// </summary>
        public static SOFTWARE_MODEL SoftwareModel
        {
            set
            {
                m_softwareModel = value;
            }
            get
            {
                return m_softwareModel;
            }
        }
        /// <summary>
        /// Maps the current edition to its display suffix. For example, Business returns
        /// SOFTWARE_SUB_NAME_BUSINESS, and any value not listed falls back to the Lite suffix.
        /// </summary>
        public static string SOFTWARE_SUB_NAME
        {
            get
            {
                if (m_softwareModel == SOFTWARE_MODEL.Lite)
                {
                    return SOFTWARE_SUB_NAME_LITE;
                }
                else if (m_softwareModel == SOFTWARE_MODEL.Business)
                {
                    return SOFTWARE_SUB_NAME_BUSINESS;
                }
                else if (m_softwareModel == SOFTWARE_MODEL.Professional)
                {
                    return SOFTWARE_SUB_NAME_PRO;
                }
                else
                {
                    return SOFTWARE_SUB_NAME_LITE;
                }
            }
        }
        /// <summary>
        /// A two-way split. Lite and Business get the shared version, and every other value,
        /// including ones not defined in the enum, gets the Pro version.
        /// </summary>
        public static string SOFTWARE_VERSION
        {
            get
            {

                if (m_softwareModel == SOFTWARE_MODEL.Lite ||
                    m_softwareModel == SOFTWARE_MODEL.Business)
                {

                    return SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS;
                }
                else
                {

                    return SOFTWARE_VERSION_FOR_PRO;
                }
            }
        }
        /// <summary>
        /// Returns a bare file name with no folder. Lite and Business share one help file,
        /// Professional has its own, and any other value falls back to the shared file.
        /// </summary>
        public static string HelpFilePath
        {
            get
            {
                if (m_softwareModel == SOFTWARE_MODEL.Lite ||
                    m_softwareModel == SOFTWARE_MODEL.Business)
                {
                    return "Help.chm";
                }
                else if (m_softwareModel == SOFTWARE_MODEL.Professional)
                {
                    return "HelpPro.chm";
                }
                else
                {
                    return "Help.chm";
                }
            }
        }
        /// <summary>
        /// Used for both the Lite/Business registry root and SOFTWARE_DATA_FOLDER_NAME. The exe
        /// name is embedded in SSS_NO_WIN_ADMIN_RIGHT_FOR_VISTA2 at build time.
        /// </summary>
        public const string SURE_SIGHT_NAME = "sureSIGHTVV";
        public const string SURE_SIGHT_EXE_NAME = "sureSIGHTVV.exe";
        public const string TOOL_FOLDER_NAME = "Tools";
        public const string FATAL_EXCEPTION_FILE_NAME = "FatalException.txt";
        public const string SURE_REC_EXE_NAME = "sureREC.exe";
        /// <summary>
        /// The three caps must stay consistent: 4 sections times 16 cameras per section gives the
        /// 64 of MAX_NUM_OF_CAM_IN_A_NXR. Changing one alone breaks that product.
        /// </summary>
        public const int MAX_NUM_SECTION_IN_A_NXR = 4;
        public const int MAX_NUM_CAM_IN_A_NXR_SECTION = 16;
        public const int MAX_NUM_OF_CAM_IN_A_NXR = 64;
        /// <summary>
        /// Per-site recording frame-rate caps. Most of them are 25; the MX resolution site cap is
        /// 12.
        /// </summary>
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_NX_IN_FULL_RES_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_MX_RES_SITE_IN_A_NXR = 12;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_NX_RES_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_ONVIF_RES_SITE_IN_A_NXR = 25;
        /// <summary>
        /// Weights relative to the quad unit, which is 1: 8 for HD and 4 for full. With the 1600
        /// budget, for example, 1600 divided by 8 gives 200 and 1600 divided by 4 gives 400.
        /// </summary>
        public const int MAX_HD_FRAME_RATE_RATIO_TO_QUAD = 8;
        public const int MAX_FULL_FRAME_RATE_RATIO_TO_QUAD = 4;
        public const int MAX_QUAD_FRAME_RATE_RATIO_TO_QUAD = 1;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_NXR_IN_QUAD = 1600;
        /// <summary>
        /// Sixteen sizes, one for each RES_MODE member and in the same order. Index by
        /// (int)RES_MODE.
        /// </summary>
        private static System.Drawing.Size[] m_resSizeList = {
            new System.Drawing.Size(360, 240),
            new System.Drawing.Size(720, 480),  
            new System.Drawing.Size(360, 288), 
            new System.Drawing.Size(720, 576),       
            new System.Drawing.Size(160, 120),
            new System.Drawing.Size(256, 192), 
            new System.Drawing.Size(320, 240),     
            new System.Drawing.Size(640, 480),
            new System.Drawing.Size(160, 90),
            new System.Drawing.Size(320, 180),
            new System.Drawing.Size(480, 270),
            new System.Drawing.Size(640, 360),
            new System.Drawing.Size(960, 540),
            new System.Drawing.Size(1280, 720),
            new System.Drawing.Size(1600, 900),
            new System.Drawing.Size(1920, 1080),
        };
        /// <summary>
        /// Returns the shared array itself, not a copy. Assigning an element through it changes the
        /// size that every later reader sees, so treat it as read-only.
        /// </summary>
        public static System.Drawing.Size[] ResSizeList
        {
            get
            {
                return m_resSizeList;
            }
        }
        /// <summary>
        /// A string ID, not a number. Compare it as text.
        /// </summary>
        public const string DEFAULT_LOCAL_NXR_ID = "1";
        public const int MAX_NUM_OF_CUSTOM_IMAGE = 5;
        public const int MAX_NUM_OF_SURE_REC_TO_BE_MONITORED = 100;
        public const int MAX_NUM_OF_MATRIX_MON = 4;
        /// <summary>
        /// Live-view caps by edition: 16 for Lite, 64 for Business and Pro. Nothing in this class
        /// chooses among them by SoftwareModel; the caller must do that.
        /// </summary>
        public const int SURE_SIGHT_LITE_NX_ALLOWED_IN_LIVE = 16;
        public const int SURE_SIGHT_BUSINESS_NX_ALLOWED_IN_LIVE = 64;
        public const int SURE_SIGHT_PRO_NX_ALLOWED_IN_LIVE = 64;
        public const int MAX_NUM_OF_NX_ALLOWED_IN_EVENT = 16;
        /// <summary>
        /// Dial-back caps: 4 for Business and Pro, 1 for Lite. As with the live caps, the caller
        /// selects by edition.
        /// </summary>
        public const int MAX_NUM_OF_DIALBACK_ALLOWED_FOR_BUSINESS_AND_PRO = 4;
        public const int MAX_NUM_OF_DIALBACK_ALLOWED_FOR_LITE = 1;
        public const int MAX_NUM_OF_ON_SCREEN_HISTORY = 16;
        /// <summary>
        /// SOFTWARE_NAME with "License" appended at build time, with no separator between them.
        /// </summary>
        public const string LICENSE_DATA_PATH = SOFTWARE_NAME + "License";
        /// <summary>
        /// A single hyphen placed between a site ID and a camera index. Splitting a joined key on
        /// it works only when the site ID itself contains no hyphen.
        /// </summary>
        public const string SITE_ID_CAM_INDEX_SEPERATOR = "-";
        public const int SCREEN_POSTITION_MARGIN_IN_PIXEL = 100;
        public const int DEFAULT_AUTO_HIDE_MESSAGE_TIME_OUT_IN_SECOND = 10;
        /// <summary>
        /// Default TCP ports: 1024 for connections and 2048 for dial-back. They are separate values
        /// so the two listeners do not collide.
        /// </summary>
        public const int DEFAULT_CONNECTION_PORT = 1024;
        public const int DEFAULT_DIALBACK_PORT = 2048;
        /// <summary>
        /// These are .NET custom format strings, with the day before the month and HH as a 24-hour
        /// clock. In them "/" and ":" are replaced by the culture's date and time separators, so
        /// parse and format them with the culture of CURRENT_CULTURE_INFO, or the text may not
        /// match.
        /// </summary>
        public const string SDK_DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm:ss";
        public const string SDK_DATE_FORMAT = "dd/MM/yyyy";
        /// <summary>
        /// The time comes first here. "fff" adds milliseconds, joined to the seconds by another
        /// time separator.
        /// </summary>
        public const string SDK_DATE_TIME_WITH_MIN_SECOND_FORMAT = "HH:mm:ss:fff dd/MM/yyyy";
        public const string RECORDING_LOG_FILE_NAME = "cmsRecordingLog.dat";
        /// <summary>
        /// Event-slot counts: 4 for disk events, 2 for system failures and 8 for disk existence.
        /// </summary>
        public const int MAX_NUM_OF_HDD_EVENT = 4;
        public const int MAX_NUM_OF_SYSTEM_FAILURE_EVENT = 2;
        public const int MAX_NUM_OF_HDD_EXIST_EVENT = 8;
        public const int DEFAULT_CUSTOMER_ID = 1;
        public const int SITE_MAP_SMALLEST_ICON_SIZE = 32;
        /// <summary>
        /// Combined at build time into DEFAULT_DATABASE_FILE_NAME. The ".sdf" extension is also
        /// kept separately in DEFAULT_DATABASE_FORMAT, so changing the extension means editing
        /// both.
        /// </summary>
        public const string DEFAULT_DATABASE_FILE_NAME_WITH_OUT_EXTENSION = "VMS";
        public const string DEFAULT_DATABASE_FILE_NAME = DEFAULT_DATABASE_FILE_NAME_WITH_OUT_EXTENSION + ".sdf";
        /// <summary>
        /// The backup info file and the two line labels written to or read from it. The labels end
        /// in a colon, which a parser must strip.
        /// </summary>
        public const string DEFAULT_DATABASE_BACKUPLOG_FILE_NAME = "info.txt";
        public const string DEFAULT_DATABASE_LOG_Content = "Version:";

        public const string DEFAULT_DATABASE_LOGDateTime_Content = "DateTime:";
        public const string DEFAULT_DATABASE_FORMAT = ".sdf";
        public const string DEFAULT_BACKUP_FORMAT = ".txt";
        /// <summary>
        /// Built-in accounts with fixed IDs: administrator 1, normal user 2, system 3.
        /// DEFAULT_ADMIN_GROUP_ID is also 1.
        /// </summary>
        public const string DEFAULT_ADMIN_USER_NAME = "administrator";
        public const string DEFAULT_NORMAL_USER_NAME = "normal user";
        public const string DEFAULT_SYSTEM_USER_NAME = "system";
        public const string DEFAULT_ADMIN_PASSWORD = "000000";
        public const string DEFAULT_SYSTEM_USER_PASSWORD = "000000";
        public const int DEFAULT_ADMIN_GROUP_ID = 1;
        public const int DEFAULT_ADMIN_USER_ID = 1;
        public const int DEFAULT_NORMAL_USER_ID = 2;
        public const int DEFAULT_SYSTEM_USER_ID = 3;
        /// <summary>
        /// Password length limits depend on the security mode: 6 in basic mode and 10 in advanced
        /// mode. A username limit of 15 is defined for advanced mode only.
        /// </summary>
        public const int MAX_PASSWORD_LEN_FOR_BASIC_MODE = 6;
        public const int MAX_PASSWORD_LEN_FOR_ADV_MODE = 10;
        public const int MAX_USERNAME_LEN_FOR_ADV_MODE = 15;
        /// <summary>
        /// Changing this name also changes REMOTE_SUPPORT_EXE_NAME, which is built from it.
        /// </summary>
        public const string REMOTE_SUPPORT_NAME = "GarraRexRemoteSupporting";
        /// <summary>
        /// Evaluates to "GarraRexRemoteSupporting.exe".
        /// </summary>
        public const string REMOTE_SUPPORT_EXE_NAME = REMOTE_SUPPORT_NAME + ".exe";
        /// <summary>
        /// Mid-scale default volume of 50, and a default zoom ratio number of 8.
        /// </summary>
        public const int DEFAULT_AUDIO_VOLUMN = 50;
        public const int DEFAULT_ZOOM_RATIO_NUM = 8;
        public const int MAX_NUM_OF_MULTI_CAM_PLAYBACK = 16;
        /// <summary>
        /// Given in seconds. Thread.Join takes milliseconds or a TimeSpan, so 5 becomes 5000 ms
        /// when passed as an int.
        /// </summary>
        public const int DEFAULT_THREAD_JOIN_TIME_OUT_IN_SECOND = 5;
        //OSD settings
        public const string OSD_DISPLAY_CON_FOLDER = "OnScreenIcon";
        /// <summary>
        /// Folder names for the 48x48 and 32x32 icon sets. The .bmp names that follow carry no
        /// folder part.
        /// </summary>
        public const string OSD_DISPLAY_ICON_48x48_FOLDER = "48x48_BMP_RGB626";
        public const string OSD_DISPLAY_ICON_32x32_FOLDER = "32x32_BMP_RGB626";
        /// <summary>
        /// Icons come in state pairs: triggering and triggered, on and off. The "_sc" and
        /// "sure_rec" names are further on/off pairs.
        /// </summary>
        public const string OSD_DISPLAY_ICON_PTZ = "ptz.bmp";
        public const string OSD_DISPLAY_ICON_PTZ_ENABLED = "ptz_enabled.bmp";
        public const string OSD_DISPLAY_ICON_ALARM_TRIGGERING = "alarmTriggering.bmp";
        public const string OSD_DISPLAY_ICON_ALARM_TRIGGERED = "alarmTriggered.bmp";
        public const string OSD_DISPLAY_ICON_MOTION_TRIGGERING = "motionTriggering.bmp";
        public const string OSD_DISPLAY_ICON_MOTION_TRIGGERED = "motionTriggered.bmp";
        public const string OSD_DISPLAY_ICON_VL_TRIGGERING = "vlTriggering.bmp";
        public const string OSD_DISPLAY_ICON_VL_TRIGGERED = "vlTriggered.bmp";
        public const string OSD_DISPLAY_ICON_GLOBAL_TRIGGERING = "globalTriggering.bmp";
        public const string OSD_DISPLAY_ICON_GLOBAL_TRIGGERED = "globalTriggered.bmp";
        public const string OSD_DISPLAY_ICON_DIGITAL_PTZ_RESTORE = "digitalPTZRestore.bmp";
        public const string OSD_DISPLAY_ICON_DIGITAL_PTZ_ZOOM_IN = "digitalPTZZoomIn.bmp";
        public const string OSD_DISPLAY_ICON_REC_ON = "rec_on.bmp";
        public const string OSD_DISPLAY_ICON_REC_OFF = "rec_off.bmp";
        public const string OSD_DISPLAY_ICON_REC_ON_SC = "rec_on_sc.bmp";
        public const string OSD_DISPLAY_ICON_REC_OFF_SC = "rec_off_sc.bmp";
        public const string OSD_DISPLAY_ICON_SURE_REC_ON = "sure_rec_on.bmp";
        public const string OSD_DISPLAY_ICON_SURE_REC_OFF = "sure_rec_off.bmp";
        public const string SITE_REF_IMAGE = "SiteRefImage";
        /// <summary>
        /// The helper executable and its folder names. The command words below are plain strings,
        /// so any side that compares them must use the same spelling and case.
        /// </summary>
        public const string JAVA_REMOTE_SETTING_UTIL_EXE_NAME = "JavaRemoteSettingUtil.exe";
        public const string JAVA_REMOTE_SETTING_FOLDER = "JavaRemoteSettingUtil";
        public const string JAVA_REMOTE_SETTING_DEFAULT_FOLDER = "Default";
        public const string JAVA_REMOTE_SETTING_NAME = "Java Remote Setting Ultilties";
        public const string JAVA_REMOTE_SETTING_CMD_OPEN_SETTING_PAGE = "OpenJavaRemoteSetting";
        public const string JAVA_REMOTE_SETTING_CMD_CLOSE_BROWSER = "CloseBrowser";
        public const string JAVA_REMOTE_SETTING_CMD_REAL_CLOSE = "RealClose";
        public const string JAVA_REMOTE_SETTING_CMD_DISCONNECT_SITE_SETTING_PAGE = "DisconnectSiteForJavaSettingsPage";
        /// <summary>
        /// Folder names relative to wherever the caller resolves them. No base path is attached
        /// here.
        /// </summary>
        public const string SDK_FOLDER = "GarraRex_SDK";
        public const string PTZ_DRIVER_FOLDER = "PTZ_Driver";
        /// <summary>
        /// A culture name usable with CultureInfo. Its "/" and ":" separators match the literal
        /// look of the SDK format strings above.
        /// </summary>
        public const string CURRENT_CULTURE_INFO = "en-US";
        /// <summary>
        /// A sentinel view index of -1, stored as a string. Compare it as text, not as an int.
        /// </summary>
        public const string AUTO_VIEW_INDEX = "-1";
        
        /// <summary>
        /// Same value as SURE_SIGHT_NAME, so the data folder and the Lite/Business registry root
        /// share one name.
        /// </summary>
        public const string SOFTWARE_DATA_FOLDER_NAME = SURE_SIGHT_NAME;
        /// <summary>
        /// A static, not const, color, because Color cannot be const. It can be reassigned at run
        /// time.
        /// </summary>
        public static Color DEFAULT_VIDEO_COLOR = SystemColors.Control;
        /// <summary>
        /// Prompt texts for the search box, fixed at build time.
        /// </summary>
        public const string SSS_SEARCH_POS_DATA = "Search for POS data...";
        public const string SSS_SEARCH_ACCESS_CTRL_DATA = "Search for Access Control data...";
        public const string SSS_SEARCH_VIDEO_COMMENT_DATA = "Search for Video Comment data...";
        public const string SSS_SEARCH_DATA = "Search data...";
        /// <summary>
        /// Unlike the const strings, these message fields are static and can be reassigned at run
        /// time; readers always get the current value.
        /// </summary>
        public static string SSS_RS_CANNOT_BE_CONNECTED = "Playback server cannot be connected. Make sure it is running.";
        public static string SSS_UNKNOWN_RS_ERROR = "Unknown Playback server error.";
        public static string SSS_PS_DISCONNECTED = "Connection to Playback server is lost. It may be due to another user has connected to the Playback server.";
        public static string SSS_CANNOT_CONNECT_TO_VS = "Cannot connect to VS";
        /// <summary>
        /// A fixed marker string for drag-and-drop data. Both the drag source and the drop target
        /// must use exactly this text.
        /// </summary>
        public const string SDK_DRAG_DROP_TEXT = "GarraRexSDK";
        public static string SSS_INVALID_USERNAME_OR_PASSWORD = "Invalid username or password";
        public static string SSS_NETWORK_SUBSYSTEM_FAILED = "Network subsystem failed.";
        public static string SSS_ADDRESS_NOT_EXISTED = "Address not existed.";
        public static string SSS_INVALID_TXER_REGISTRATION_CHECK = "Invalid site registration check.";
        public static string SSS_NOT_SUPPORTED_TXER = "Not supported remote video server types.";
        public static string SSS_WRONG_ACCESS_MODE = "Incorrect advanced or basic security mode.";
        public static string SSS_PTZ_NOT_SUPPORTED = "PTZ protocol is not supported.";
        public static string SSS_PTZ_CAM_NOT_INSTALLED = "PTZ cam is not installed.";
        public static string SSS_REC_LOG_CANNOT_BE_FOUND = "Recording log cannot be found.";
        public static string SSS_ANOTHER_USER_IS_PLAYING_BACK = "Playback function is stopped, because another user is doing playback operation.";
        /// <summary>
        /// Panel titles. SSS_EVENT_VIEW_NAME and SSS_SPOT_WINDOWS_NAME hold the same text, so code
        /// that compares titles cannot tell those two apart.
        /// </summary>
        public const string SSS_CONTROL_LIVE_VIEW_GROUP_NAME = "Site list";
        public const string SSS_CONTROL_PTZ_NAME = "PTZ";
        public const string SSS_CONTROL_AUDIO_NAME = "Audio";
        public const string SSS_CONTROL_SITE_STATUS_NAME = "Connection info";
        public const string SSS_CONTROL_GLOBAL_EVENT_STATUS_NAME = "Events";
        public const string SSS_CONTROL_SWITCH_NAME = "Switch";
        public const string SSS_CONTROL_PLAYBACK_VIEW_LIST_NAME = "Playback site list";
        public const string SSS_CONTROL_PLAYBACK_SEARCH_NAME = "Playback control";
        public const string SSS_CONTROL_SYSTEM_STATUS_NAME = "System status";

        public const string SSS_SPOT_WINDOWS_NAME = "Spot windows";
        public const string SSS_LIVE_VIEW_NAME = "Live view";
        public const string SSS_SPOT_VIEW_NAME = "Spot view";
        public const string SSS_EVENT_VIEW_NAME = "Spot windows";
        public const string SSS_PLAYBACK_VIEW_NAME = "Playback windows";
        public const string SSS_CONTROL_PLAYBACK_CAM_SELECTION_NAME = "Cam selection";
        public const string SSS_AUTO_VIEW = "Auto arrange";
        public const string PSSE_SEC_NAME = "NXR0000";
        public const string SSS_PRIMARY_MON_NAME = "Primary monitor";
        /// <summary>
        /// Same text as DEFAULT_ADMIN_USER_NAME, and ADMIN_GROUP_ID is the string form of
        /// DEFAULT_ADMIN_GROUP_ID. Keep each pair in step.
        /// </summary>
        public const string ADMIN_GROUP_USER_NAME = "administrator";
        public const string ADMIN_GROUP_ID = "1";

        /// <summary>
        /// Status words and phrases for recording and arming. SSS_ARMED and SSS_DISARMED are lower
        /// case, so they read as words inside a sentence.
        /// </summary>
        public const string SSS_CURRENT_SITE_TITLE = "No site";
        public const string SSS_RECORDING_MANUAL = "Manual Recording";
        public const string SSS_RECORDING_SCHEDULE = "Schedule Recording";
        public const string SSS_RECORDING_START = "Started";
        public const string SSS_RECORDING_STOP = "Stopped";
        public const string SSS_RECORDING_CAMERA = "Camera(s)";
        public const string SSS_SCHEDULE = "Schedule";
        public const string SSS_SOFTWARE = "Software";
        public const string SSS_HARDWARE = "Hardware";
        public const string SSS_ARMED = "armed";
        public const string SSS_DISARMED = "disarmed";
        public const string SSS_ARM_RUNNING = "Schedule is started";
        public const string SSS_ARM_WAITING = "Schedule is stopped";
        public const string SSS_PRESS_F1_FOR_HELP = "Press F1 for help";
        /// <summary>
        /// The VISTA1 to VISTA3 texts read as continuation lines after the VISTA text. VISTA2
        /// embeds SURE_SIGHT_EXE_NAME at build time.
        /// </summary>
        public const string SSS_NO_WIN_ADMIN_RIGHT = "Windows administrator right is needed.";
        public const string SSS_NO_WIN_ADMIN_RIGHT_FOR_VISTA =
"In windows vista or 7, if UAC is enabled, windows will not grant the administrator right to you even you are logged in with a administrator group user.";
        public const string SSS_NO_WIN_ADMIN_RIGHT_FOR_VISTA1 =
"- So you have to manually select to run this application as administrator.";
        public const string SSS_NO_WIN_ADMIN_RIGHT_FOR_VISTA2 =
"- You can mouse right click on the " + SURE_SIGHT_EXE_NAME + " in the installed path and select Run as administrator";
        public const string SSS_NO_WIN_ADMIN_RIGHT_FOR_VISTA3 = 
"- For more detail, you can reference to the software manual";

        /// <summary>
        /// Fixed messages for permission and site-group rules, and for tool tips.
        /// SSS_TOOL_TIP_SWITCH_VIDEO_VIEW ends without a target name, so the caller appends one.
        /// </summary>
        public const string SSS_CANNOT_EDIT_DEFAULT_SITE_GROUP = "Default site group cannot be edited";
        public const string SSS_CANNOT_DELETE_DEFAULT_SITE_GROUP = "Default site group cannot be deleted";
        public const string SSS_NO_ADMIN_RIGHT = "System administrator right is needed. You can switch to admin account to use this function.";
        public const string SSS_NO_RIGHT = "Control right is needed.";
        public const string SSS_PLAYBACK_RIGHT_OK = "Playback view: You can playback video and backup video here.";
        public const string SSS_NO_AUDIO_RIGHT_ON_THAT_SITE = "You have no audio control right or audio is not supported in the selected site.";
        public const string SSS_PLAYBACK_LOG_ALARM_EVENT = "Alarm event: ";
        public const string SSS_PLAYBACK_LOG_ALARM_TAMPERED_EVENT = "Alarm event (Tampered): ";
        public const string SSS_PLAYBACK_LOG_MOTION_EVENT = "Motion event: ";
        public const string SSS_PLAYBACK_LOG_VIDEO_LOSS_EVENT = "Video loss event: ";
        public const string SSS_PLAYBACK_LOG_AUDIO_RECEPTION = "Audio reception: ";
        public const string SSS_TOOL_TIP_SAVE_VIEW = "Click to save the current connection profile to reuse.";
        public const string SSS_TOOL_TIP_AUTO_ARRANGE_VIEW = "Click to auto arrange the view to fit all the connected video.";
        public const string SSS_TOOL_TIP_SWITCH_VIDEO_VIEW = "Click to switch to";
        public const string SSS_CANNOT_SAVE_EMPTY_VIDEO_VIEW = "Current connection profile is empty, so it cannot be saved.";
        public const string SSS_NO_SITE_CHECK_LICENSE = "siteCHECK trial period is expired, please register it to enable the function.";
        public const string SSS_QUICK_CONNECT_INFO = "Enter site info to connect or add";
        /// <summary>
        /// Reassignable connection-error messages. SSS_CANNOT_CONNECT_TO_TXER and
        /// SSS_CANNOT_CONNECT_TO_SITE hold identical text but are separate fields, so changing one
        /// leaves the other as it was.
        /// </summary>
        public static string SSS_CANNOT_CONNECT_TO_TXER = "Cannot connect to the site.";
        public static string SSS_UNKNOWN_TXER = "Unknown remote server is connected.";
        public static string SSS_MORE_THAN_TXER_HAS_SAME_SERIAL_NO = "More than one site has the same serial no.";
        
        /// <summary>
        /// A two-part message: the first line states the problem and the second gives the
        /// suggestion.
        /// </summary>
        public static string SSS_MAX_NUM_OF_CONNECTED_SITE1 = "No free frame to display all the videos.";
        public static string SSS_MAX_NUM_OF_CONNECTED_SITE2 = "Suggestion: You can manually disconnect some sites to free some frames.";
        public static string SSS_MAX_NUM_OF_VIEWER_IS_REACHED = "Max number of viewer connected is reached.";
        public static string SSS_ANOTHER_USER_IS_MONITORING = "Another user is monitoring the site.";
        public static string SSS_PLAYBACK_NOT_SUPPORTED = "Playback is not supported.";
        public static string SSS_SERIAL_NO_NOT_MATCH = "Serial no of the connected site does not match the serial no stored in the database.";
        public static string SSS_CANNOT_DOWNLOAD_EVENT_IMAGE = "Cannot download event image.";
        public static string SSS_HARD_DISK_NOT_FOUND = "Disk not found.";
        public static string SSS_HARD_DISK_BUSY = "Disk busy.";
        public static string SSS_HARD_DISK_NOT_FORMAT = "Disk is not formatted.";
        public static string SSS_UNKNOWN_ERROR = "Unknown error";
        public static string SSS_ADV_MODE_NOT_MARK = "Advanced security mode key does not match.";
        public static string SSS_DOWNLOADING_EVENT_IMAGE = "Downloading event image, please wait..."; 
        public static string SSS_SERIAL_NO_IS_NOT_IN_DB = "Serial number doesn't exist in the Database, please check!";
        public static string SSS_NO_VS_IS_AVAILABLE = "No Video Management Server (VS) is available for connection!";
        public static string SSS_CANNOT_CONNECT_TO_SITE = "Cannot connect to the site.";
        public static string SSS_CANNOT_CONNECT_TO_NXR = "Cannot connect to the sureREC.";
        public static string SSS_NO_RIGHT_ON_VIEW = "You do not have the site monitor right on the video view selected.";
        public static string SSS_VIDEO_VIEW_DATA_IS_MISSING = "Connection profile data is missing.";
        public static string SSS_NO_SITES_ON_THAT_VIDEO_VIEW = "No site is on the connection profile, it may be deleted or you do not have the monitoring right.";
        public static string SSS_INVALID_VIDEO_CONFIGURATION = "Invalid video configuration";
        public static string SSS_REACH_MAX_NUM_OF_CONCURRENT_ONVIF = "The max number of concurrent connection of ONVIF is reached";
        public static string SSS_RTSP_ERROR = "Problem streaming video, may be other users viewing the camera.";
        public static string SSS_DECODER_ERROR = "Decoder error, please make sure you have installed K-Lite codecs.";
        public static string SSS_NO_CAMERA_ON_THAT_MAP = "You do not have the site camera monitor right or the camera is disabled.";

        /// <summary>
        /// The Windows per-logon Run key path, relative to a hive. The caller chooses CurrentUser
        /// or LocalMachine; a value written under this key is launched at logon.
        /// </summary>
        public const string AUTO_RUN_REGISTRY_PATH = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        //IP History Key
        public static string IP_HISTORY_KEY = "IpHistory";
        public static int MAX_SITE_IP_HISTORY = 10;
        /// <summary>
        /// Recomputed from the current edition on every read. Lite, Business and any undefined
        /// value use SURE_SIGHT_NAME, while Professional uses SOFTWARE_NAME followed by "ProVV".
        /// The editions therefore keep settings under separate keys, and changing SoftwareModel
        /// after startup points later reads at a different key.
        /// </summary>
        public static string SETTINGS_REGISTRY_PATH_MAIN
        {
            get
            {
                if (m_softwareModel == SOFTWARE_MODEL.Lite ||
                    m_softwareModel == SOFTWARE_MODEL.Business)
                {

                    return "Software\\" + Global.SURE_SIGHT_NAME;
                }
                else if (m_softwareModel == SOFTWARE_MODEL.Professional) 
                {

                    return "Software\\" + Global.SOFTWARE_NAME + "ProVV";
                }
                else
                {

                    return "Software\\" + Global.SURE_SIGHT_NAME;
                }


            }
        }

        /// <summary>
        /// Appends the "VV" subkey to the edition root. For example, Professional yields
        /// Software\&lt;SOFTWARE_NAME&gt;ProVV\VV. It follows SoftwareModel in the same way.
        /// </summary>
        public static string SETTINGS_REGISTRY_PATH
        {
            get
            {
                return SETTINGS_REGISTRY_PATH_MAIN + "\\VV";
            }
        }
        /// <summary>
        /// Setting names for individual forms and popups. MAINFORM_SETTING_SUB_PATH has the same
        /// text as MAINFORM further down.
        /// </summary>
        public const string MAINFORM_SETTING_SUB_PATH = "MainForm";
        public const string LIVEVIEWFORM_SETTING_SUB_PATH = "LiveViewGroup";
        public const string EVENTVIEWFORM_SETTING_SUB_PATH = "EventView";
        public const string LIVESPOTVIEWFORM_SETTING_SUB_PATH = "LiveSpotView";
        public const string PLAYBACKVIEWFORM_SETTING_SUB_PATH = "PlayBackView";
        public const string INSTALLED_PATH = "InstalledPath";
        public const string DEFAULT_FOOTAGE_PATH = "DefaultFootagePath";
        public const string POS_SUB_PATH = "POSSettings";
        public const string POPUP = "PopUp";
        public const string EXPAND_POPUP_LIVEVIEW = "LiveView";
        public const string EXPAND_POPUP_SITE_STATUS = "SiteStatus";
        public const string EXPAND_POPUP_GLOBAL_EVENT = "GlobalEvent";
        public const string EXPAND_POPUP_LIVEAUDIO = "LiveAudio";
        public const string EXPAND_POPUP_LIVESWITCH = "LiveSwitch";
        public const string EXPAND_POPUP_CONNECTIONSTATUS = "ConnectionStatus";
        public const string EXPAND_POPUP_PLAYBACK = "PlayBackView";
        public const string EXPAND_POPUP_PLAYBACKSEARCH = "PlayBackSearch";
        public const string EXPAND_POPUP_PLAYBACKSELECT = "PlayBackSelect";
        public const string EXPAND_POPUP_SITEMAP = "SiteMap";
        public const string POPUP_SM = "siteMATRIXPop";
        public const string POS_LOG_RESULT_PATH = "POSSearchLog.txt";
        /// <summary>
        /// Stored value names for two IP/port pairs, a local-login flag and a last index.
        /// </summary>
        public const string SETTINGS_IS_IP1 = "ISIP1";
        public const string SETTINGS_IS_IP2 = "ISIP2";
        public const string SETTINGS_IS_PORT1 = "ISPORT1";
        public const string SETTINGS_IS_PORT2 = "ISPORT2";
        public const string SETTINGS_IS_LOGIN_LOCAL = "ISLocalConn";
        public const string SETTINGS_IS_LAST_INDEX = "ISlastIndex";
        /// <summary>
        /// These are lower case, but bool.ToString() yields "True" or "False". An ordinal
        /// comparison against a stored ToString() value fails, while bool.Parse accepts either
        /// case. CCC_AUTH_AUTO_LOGIN_TRUE uses the capitalized form.
        /// </summary>
        public const string SETTING_TRUE = "true";
        public const string SETTING_FALSE = "false";
        public const string SETTING_DEFAULT_VIDEO_VIEW = "DefaultVideoSetting";
        public const string SETTING_SHOW_SITE_MATRIX_TIPS = "ShowSiteMatrixTips";
        public const string SETTING_SHOW_SURE_REC_REC_WIZARD = "ShowSRRecWizard";
        public const string SETTING_DEFAULT_LIVE_CONNECTION_PROFILE = "DefaultLiveConnProfile";
        public const string SETTING_SHOW_PREVIEW_IMAGE_IN_SITE_MAP = "ShowPreviewInSiteMap";

        public const string SETTING_SHOW_AGAIN_START_UP_TIP = "ShowStartUpTipAgainHelp";
        public const string SETTING_SHOW_AGAIN_ADD_SITE = "ShowAddSiteAgainHelp";
        public const string SETTING_SHOW_AGAIN_NO_SITE = "ShowNoSiteAgainHelp";
        public const string SETTING_SHOW_AGAIN_PLAYBACK_LOG = "ShowPlaybackLogAgainHelp";
        public const string SETTING_SHOW_AGAIN_FULL_SCREEN = "ShowFullScreenAgainHelp";
        public const string SETTING_SHOW_AGAIN_ADDING_ONVIF_WARNING = "ShowAddingOnvifWarningAgain";
        public const string SETTING_SHOW_SITE_CHECK_REPORT_FORM = "ShowSiteCheckReportForm";
        public const string SETTING_SEQUENTIAL_TIME = "SequentialTime";
        /// <summary>
        /// One resolution-limit value name for each link type, kept as three separate names.
        /// </summary>
        public const string SETTINGS_LIVE_RESOLUTION_LIMIT_FOR_LAN = "LiveResLimitForLan";
        public const string SETTINGS_LIVE_RESOLUTION_LIMIT_FOR_BB = "LiveResLimitForBB";
        public const string SETTINGS_LIVE_RESOLUTION_LIMIT_FOR_NB = "LiveResLimitForNB";
        public const string SETTINGS_LAST_LOGIN_USERNAME = "LastUserName";
        /// <summary>
        /// The language setting is stored under the value name "CodePage".
        /// </summary>
        public const string SETTINGS_CMS_LANG = "CodePage";
        public const string SETTINGS_VIDEO_MODE = "VideoMode";
        public const string SETTINGS_DISPLAY_TEXT = "DisplayText";
        public const string SETTINGS_DISPLAY_TEXT_COLOR = "DisplayTextColor";
        public const string SETTINGS_SHOW_SURE_REC_SETTING_WIZARD = "ShowSRSettingWizard";
        /// <summary>
        /// Serial settings for the aux port: enable flag, port name, keyboard type, baud rate,
        /// parity, stop bits and data length, each under its own value name.
        /// </summary>
        public const string SETTINGS_AUX_PORT_ENABLED = "AuxPortEnabled";
        public const string SETTINGS_AUX_PORT_NAME = "AuxPortName";
        public const string SETTINGS_AUX_PORT_KEYBOARD_TYPE = "AuxPortKeyboardType";
        public const string SETTINGS_AUX_PORT_BAUD_RATE = "AuxPortBaudRate";
        public const string SETTINGS_AUX_PORT_PARITY = "AuxPortParity";
        public const string SETTINGS_AUX_PORT_STOP_BIT = "AuxPortStopBit";
        public const string SETTINGS_AUX_PORT_DATA_LEN = "AuxPortDataLen";
        public const string SETTINGS_SHOW_EVENT_STATUS_POP_UP_ENABLE= "EventStatusPopupEnabled";
        public const string SETTINGS_SHOW_EVENT_SPOT_WINDOWS_POP_UP_ENABLE = "EventSpotWindowsPopupEnabled";
        /// <summary>
        /// The identifiers keep their spelling as shown, but the stored value names are the ones in
        /// the quoted text.
        /// </summary>
        public const string SETTINGS_DIALBACK_ENALBE = "DialbackEnabled";
        public const string SETTINGS_DIALBACK_STANDBY_PORT = "DialbackStandbyPort";
        public const string SETTINGS_EVENT_ALERT_ON_LIVE_ENALBED = "AlertEventOnLiveEnabled";
        public const string SETTINGS_SHOW_REC_STAUS_OSD_ICON = "ShowRecStatusOSDIcon";
        public const string GLOBAL_SOUND_ENABLE = "GlobalSoundEnable";
        public const string SETTINGS_DONT_SHOW_PTZ_TIPS_AGAIN = "DontShowPTZTips";
        public const string SETTINGS_VIDEO_QUALITY = "VideoQuality";
        public const string SETTINGS_SHOW_ASSITANT_AGAIN = "ShowAssitantAgain2";
        /// <summary>
        /// Six sound slots, unnumbered plus 1 to 5. Each WavNameN pairs with the WavPathN that has
        /// the same suffix.
        /// </summary>
        public const string SETTINGS_WAV_NAME = "WavName";
        public const string SETTINGS_WAV_NAME1 = "WavName1";
        public const string SETTINGS_WAV_NAME2 = "WavName2";
        public const string SETTINGS_WAV_NAME3 = "WavName3";
        public const string SETTINGS_WAV_NAME4 = "WavName4";
        public const string SETTINGS_WAV_NAME5 = "WavName5";
        public const string SETTINGS_WAV_PATH = "WavPath";
        public const string SETTINGS_WAV_PATH1 = "WavPath1";
        public const string SETTINGS_WAV_PATH2 = "WavPath2";
        public const string SETTINGS_WAV_PATH3 = "WavPath3";
        public const string SETTINGS_WAV_PATH4 = "WavPath4";
        public const string SETTINGS_WAV_PATH5 = "WavPath5";
        /// <summary>
        /// One enable flag for each kind of alert source, each stored under its own value name.
        /// </summary>
        public const string SETTINGS_GLOBAL_EVENT_ALERT = "EnableGlobalEventAlert";
        public const string SETTINGS_CPU_EVENT_ALERT = "EnableCPUEventAlert";
        public const string SETTINGS_MEM_EVENT_ALERT = "EnableMemEventAlert";
        public const string SETTINGS_SM_LOST_EVENT_ALERT = "EnableSMLostEventAlert";
        public const string SETTINGS_SM_EVENT_EVENT_ALERT = "EnableSMEventEventAlert";
        public const string SETTINGS_SITE_EVENT_ALERT = "EnableSiteEventAlert";
        public const string SETTINGS_VIDEO_ANALYTIC_EVENT_ALERT = "EnableVAAlert";
        public const string SETTINGS_SR_EVENT_ALERT = "EnableSureRecEventAlert";
        public const string SETTINGS_SC_EVENT_ALERT = "EnableSiteCheckEventAlert";
        public const string SETTINGS_AUTO_REDIAL_ENABLE = "EnableAutoRedial";
        public const string SETTINGS_AUTO_START_UP = "EnableAutoStartUp";
        
        // For Site Setting Panel
        public const string MAINFORM = "MainForm";
        /// <summary>
        /// The default main window size of 1024x768, used when no saved geometry exists.
        /// </summary>
        public const int DEFAULT_MAIN_WIDTH = 1024;
        public const int DEFAULT_MAIN_HEIGHT = 768;
        /// <summary>
        /// The stored name ends in "2", and the default splitter distances are 350 and 230 pixels.
        /// </summary>
        public const string VIDEO_TREE_LIST_SPLIT_DISTANCE = "liveVideoTreeListSplitterDistance2";
        public const string LEFT_RIGHT_SPLIT_DISTANCE = "leftRightSplitterDistance";
        public const int DEFAULT_VIDEO_TREE_LIST_SPLIT_DISTANCE = 350;
        public const int DEFAULT_LEFT_RIGHT_SPLIT_DISTANCE = 230;
        /// <summary>
        /// The default site matrix form size is 758x488 pixels.
        /// </summary>
        public const string SITE_MATRIX_FORM = "SiteMatrixForm";
        public const int DEFAULT_SITE_MATRIX_WIDTH = 758;
        public const int DEFAULT_SITE_MATRIX_HEIGHT = 488;

        /// <summary>
        /// Value names for saved window geometry and state.
        /// </summary>
        public const string X_COORDINATE = "Xcoordinate";
        public const string Y_COORDINATE = "Ycoordinate";
        public const string WIDTH = "Width";
        public const string HEIGHT = "Height";
        public const string DISPLAY_SCREEN = "ScreenDisplay";
        public const string WINDOW_STATE = "WindowState";
        public const string WINDOW_IS_POPUP = "IsPopUp";
        public const string WINDOW_IS_EXPAND = "IsExpand";
        public const string AlWAY_ON_TOP = "AlwayOnTop";
        /// <summary>
        /// "Normal", "Maximized" and "Minimized" match the FormWindowState member names, so
        /// Enum.Parse can read them back. "Floating", "MainScreen" and "FullScreen" have no
        /// counterpart in that enum.
        /// </summary>
        public const string WINDOW_NORMAL = "Normal";
        public const string WINDOW_MAX = "Maximized";
        public const string WINDOW_MIN = "Minimized";
        public const string WINDOW_FLOAT = "Floating";
        public const string WINDOW_MAINSCREEN = "MainScreen";
        public const string WINDOW_FULLSCREEN = "FullScreen";
        public const string LEFT_PANEL_SPLITTER_DISTANCE = "LeftPanelSplitterDistance";
        /// <summary>
        /// The default left-panel splitter distance is 178 pixels.
        /// </summary>
        public const int LEFT_PANEL_SPLITTER_DISTANCE_DEFAULT = 178;
        public const string LEFT_PANEL_MAXIMIZED = "LeftPanelMaximized";
        public const string DISPLAY_MODE = "DisplayMode";
        //PTZ Setting Panel
        public const string PTZ_PAN_SPEED = "LivePTZPanSpeed";
        public const string PTZ_TILT_SPEED = "LivePTZTiltSpeed";

        //Global Startup Setting
        public const string STARTUP_CHECKING = "StartUpChecking";

        //POS Setting Panel
        public const string POS_ENABLE = "POSEnable";
        /// <summary>
        /// The identifiers end in _INDEX, but the stored names do not include "Index".
        /// </summary>
        public const string POS_FONT_SIZE = "FontSize";
        public const string POS_FONT_COLOR_INDEX = "FontColor";
        public const string POS_TRANSPARENT_INDEX = "Transparent";
        public const string POS_REGION_INDEX = "Region";
        public const string POS_TIMEOUT_INDEX = "TimeOut";
        //NXR RECORDING SETTINGS
        public const string NXR_RECORDING_SETTINGS = "NXRRecordingSettings";
        /// <summary>
        /// Stored name for the list of enabled NXR entries, under NXR_RECORDING_SETTINGS.
        /// </summary>
        public const string NXR_ENABLED_LIST = "NXREnabledList";



        //OSD Display Setting Panel
        public const string OSD_DISPLAY_GARRAREX_LOGO = "Logo";
        /// <summary>
        /// The logo switch is stored as "on" or "off", not as true or false.
        /// </summary>
        public const string OSD_DISPLAY_LOGO_ON = "on";
        public const string OSD_DISPLAY_LOGO_OFF = "off";

        /// <summary>
        /// Same text as TS_SET_VAR_String.osdEnable. The true and false words here match
        /// SETTING_TRUE and SETTING_FALSE.
        /// </summary>
        public const string OSD_DISPLAY_POS_DATA = "OsdEnable";
        public const string OSD_DISPLAY_TRUE = "true";
        public const string OSD_DISPLAY_FALSE = "false";

        //CCC License Entry
        public const string CCC_AUTH = "Auth";
        /// <summary>
        /// Capitalized "True" and "False", unlike SETTING_TRUE and SETTING_FALSE; these match
        /// bool.ToString().
        /// </summary>
        public const string CCC_AUTH_AUTO_LOGIN = "AutoLogin";
        public const string CCC_AUTH_AUTO_LOGIN_TRUE = "True";
        public const string CCC_AUTH_AUTO_LOGIN_FALSE = "False";

        /// <summary>
        /// Value names under the license entry: code, registration state and date, and one count or
        /// flag for each licensed feature.
        /// </summary>
        public const string CCC_LICENSE = "License";
        public const string CCC_LICENSE_CODE = "Code";
        public const string CCC_LICENSE_REGISTERED = "Registered";
        public const string CCC_LICENSE_REG_DATE = "RegDate";
        public const string CCC_LICENSE_IS_IN_SYS = "ISInSystem";
        public const string CCC_LICENSE_VPS_IN_SYS = "VPSInSystem";
        public const string CCC_LICENSE_VV_IN_SYS = "VVInSystem";
        public const string CCC_LICENSE_VS_CON_TXER = "VSConTxer";
        public const string CCC_LICENSE_VS_CON_USER = "VSConUser";
        public const string CCC_LICENSE_PS_CON_USER = "PSConUser";
        public const string CCC_LICENSE_SITE_IN_SYS = "SiteInSystem";
        public const string CCC_LICENSE_SITE_MAP = "SiteMap";
        public const string CCC_LICENSE_SITE_MATRIX = "SiteMatrix";
        public const string CCC_LICENSE_ONVIF_SITE = "ONVIFSite";
        public const string CCC_LICENSE_SITE_CHECK = "SiteCheck";

        /// <summary>
        /// Reassignable site-check setting names. CCC_SITE_CHECK has the same text as the const
        /// CCC_LICENSE_SITE_CHECK.
        /// </summary>
        public static string CCC_SITE_CHECK = "SiteCheck";
        public static string CCC_SITE_CHECK_ENABLED = "Enable";
        public static string CCC_SITE_CHECK_BEGIN = "Begin";
        public static string CCC_SITE_CHECK_TIME_INTERVAL = "TimeInterval";
        public static string CCC_SITE_CHECK_Schedule3 = "Schedule3";
        public static string CCC_SITE_CHECK_Schedule4 = "Schedule4";
        public static string CCC_SITE_CHECK_RRECORDING_NOT_ENABLED = "RecordingNotEnabled";
        public static string CCC_SITE_CHECK_DISARMED = "Disarmed";
        public static string CCC_SITE_CHECK_LESS_DIAL_BACK_ENTRY = "LessDialBackEntry";
        public static string CCC_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT = "LessDialBackRetryCount";
        public static string CCC_SITE_CHECK_DIAL_BACK_ENTRY_NOT_MATCH = "DialBackEntryNotMatch";
        public static string CCC_SITE_CHECK_WARNING_EVENT = "SiteCheckWarningEvent";


        /// <summary>
        /// Names for the two site-check kinds: arm/disarm status and recording status.
        /// </summary>
        public static string SSS_SITE_CHECK_ARM_DISARM_STATUS = "ArmDisarmStatusChecking";
        public static string SSS_SITE_CHECK_RECORDING_STATUS = "RecordingStatusChecking";
        
        /// <summary>
        /// A bare .ini file name with no folder part.
        /// </summary>
        public static string ONVIF_SETTING_FILE_NAME = "OnvifSettingsFile.ini";
        /// <summary>
        /// Two-letter serial keywords. String is the same type as string.
        /// </summary>
        public static String TVT_SERIAL_KEYWORDS_JN = "JN";
        public static String TVT_SERIAL_KEYWORDS_KN = "KN";
        public static String TVT_SERIAL_KEYWORDS_MP = "MP";
        public static String TVT_SERIAL_KEYWORDS_VN = "VN";

        /// <summary>
        /// Groups OSD setting names with the value strings stored under them. Colors are
        /// space-separated decimal R G B triplets from 0 to 255; blue, for example, is 0 0 255.
        /// </summary>
        public static class TS_SET_VAR_String
        {
            public const string FontHeight = "OsdFontH";
            public const string FontName = "OsdFontName";
            public const string Color = "OsdColor";
            public const string transparency = "OsdTransparency";
            public const string osdEnable = "OsdEnable";
            public const string OSDRegion = "OsdRegion";
            public const string OSDTimeOut = "OsdClearTime";

            //color
            public const string White = "220 220 220";
            public const string black = "30 30 30";
            public const string blue = "0 0 255";
            public const string yellow = "250 255 0";
            public const string green = "0 255 0";
            public const string red = "255 0 0 ";
            //size
            public const string smallSize = "14";
            /// <summary>
            /// Font sizes are stored as text, stepping by 4 from the small size: 14, 18 and 22.
            /// </summary>
            public const string middleSize = "18";
            public const string largeSize = "22";
            //Region

            public const string regionWhole = "whole";
            /// <summary>
            /// Region words are stored lower case.
            /// </summary>
            public const string regionLeft = "left";
            public const string regionRight = "right";
            public const string regionTop = "top";
            public const string regionBottom = "bottom";
        }

    }
}
