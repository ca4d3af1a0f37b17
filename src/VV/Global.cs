/*
 * Holds the application's shared constants and one piece of mutable state, the edition (Lite,
 * Business or Professional), in a single class. Most members are fixed strings and limits:
 * registry and settings-file key names, file and folder names, date formats, user-facing messages
 * and numeric caps. The properties that pick the sub-name, version string, help file and registry
 * paths read the edition field on every access, so setting SoftwareModel at startup, before any of
 * them is read, keeps them consistent. Several limits and both version strings are copied from
 * ProjectGlobal when the class is first initialized and are not refreshed afterwards.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using CommonClass;

namespace VV
{
    /// <summary>
    /// Every member is static or const, so the class is used through its name. A public const value
    /// is copied into any assembly compiled against it, so changing one means rebuilding those
    /// assemblies. The public static fields are read at run time instead, and any code can reassign
    /// them.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Members take the default underlying values 0, 1 and 2 in the order listed. The
        /// properties below compare against each member explicitly. Their fallback branches run
        /// only for a value outside these three, which can arise only by casting an integer to this
        /// type.
        /// </summary>
        public enum SOFTWARE_MODEL
        {
            Lite,
            Business,
            Professional
        }

        #region Variables for softwareModel
        /// <summary>
        /// Starts as Lite, so every edition-dependent property answers for Lite until SoftwareModel
        /// is set. All those properties share this one field, and nothing guards it with a lock.
        /// </summary>
        private static SOFTWARE_MODEL m_softwareModel = SOFTWARE_MODEL.Lite;

        /// <summary>
        /// Both version strings are evaluated once, during static initialization of this class.
        /// SOFTWARE_VERSION chooses between them on each read, according to the current edition.
        /// </summary>
        private static string SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS = ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS;
        private static string SOFTWARE_VERSION_FOR_PRO = ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_PRO;
        #endregion
        /// <summary>
        /// The setter accepts any value without checks. The change takes effect at once for
        /// SOFTWARE_SUB_NAME, SOFTWARE_VERSION, HelpFilePath and both registry path properties,
        /// because each of them reads the backing field when called.
        /// </summary>
        public static SOFTWARE_MODEL SoftwareModel
        {
            get 
            {
                return m_softwareModel;
            }

            set
            {
                m_softwareModel = value;
            }
        }

        /// <summary>
        /// Copied from ProjectGlobal at initialization. The product below is computed from this
        /// copy, so reassigning this field later does not change MAX_NUM_OF_CAM_IN_A_NXR.
        /// </summary>
        public static int MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION;
        public static int MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION_NXR = 16;
        /// <summary>
        /// Static initializers run in textual order, so this reads the value assigned just above
        /// it; moved above that line, it would multiply the default zero instead. For example, a
        /// playback section limit of 16 gives 64. The 4 is a literal rather than
        /// MAX_NUM_SECTION_IN_A_NXR, so changing one leaves the other as it is.
        /// </summary>
        public static int MAX_NUM_OF_CAM_IN_A_NXR = MAX_NUM_OF_CAM_IN_PLAYBACK_SECTION * 4;

        /// <summary>
        /// Each value is read from ProjectGlobal once, when the class initializes. These are public
        /// non-const fields, so any code can still overwrite them at run time.
        /// </summary>
        public static int MAX_NUM_OF_SENSOR = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_SENSOR;
        public static int MAX_NUM_OF_CAMERA = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;
        public static int MAX_NUM_OF_SWITCH = 32;
        public static int MAX_NUM_OF_SWITCH_ALLOW_FOR_MONITORING_RIGHT = 32;
        public static int MAX_NUM_OF_AUDIO_CHANNEL = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_AUDIO_CHANNEL;
        public static int MAX_NUM_OF_RECORDING_LOG = 24;
        /// <summary>
        /// Takes MAX_NUM_OF_RECORDING_LOG's value, 24, at initialization, which depends on that
        /// field being declared first. A later assignment to either field does not carry over to
        /// the other.
        /// </summary>
        public static int MAX_NUM_OF_MULTI_CAM_PLAYBACK = MAX_NUM_OF_RECORDING_LOG;

        /// <summary>
        /// A non-readonly static, so code can reassign the default video colour for the whole
        /// program. It starts as the system control colour.
        /// </summary>
        public static Color DEFAULT_VIDEO_COLOR = SystemColors.Control;

        public const string SOFTWARE_NAME = "sureSIGHT";
        private const string SOFTWARE_SUB_NAME_LITE = "Lite";
        private const string SOFTWARE_SUB_NAME_BUSINESS = "Business";
        private const string SOFTWARE_SUB_NAME_PRO = "Pro";

        public const string DEFAULT_FOOTAGE_EXTRACTION_STORAGE_FOLDER_NAME = "sureSIGHTFootageExtraction";
        /// <summary>
        /// The executable name repeats the preceding name with ".exe" appended, but as a separate
        /// literal, so renaming means editing both.
        /// </summary>
        public const string SURE_SIGHT_NAME = "sureSIGHTVV";
        public const string SURE_SIGHT_EXE_NAME = "sureSIGHTVV.exe";
        public const string TOOL_FOLDER_NAME = "Tools";
        public const string FATAL_EXCEPTION_FILE_NAME = "FatalException.txt";
        /// <summary>
        /// The time comes before the date here, the reverse of SDK_DATE_TIME_FORMAT, so text
        /// written in one format will not parse with the other pattern. HH is a 24-hour field. In
        /// .NET custom formats, "/" and ":" are replaced by the current culture's separators unless
        /// an invariant culture is passed.
        /// </summary>
        public const string SDK_DATE_TIME_FORMAT_FOR_EXTRACTION = "HH:mm:ss dd/MM/yyyy";
        /// <summary>
        /// Plain text, so any comparison against it is an exact, case-sensitive match under C#'s
        /// default string equality.
        /// </summary>
        public const string DEFAULT_NO_PASSWORD_FOR_PASSWORD_PROTECTION_STRING = "nopassword";
        public const string FOOTAGE_CONVERTER_NAME = "GarraRexFootageConverter.exe";
        public const int FOOTAGE_CONVERTER_MESSAGE_ID = 34304;
        public const string SPECIAL_SITE_ID_FOR_FOOTAGE = "00000000";
        public const string SURE_REC_EXE_NAME = "sureREC.exe";
        /// <summary>
        /// Holds the same number as the multiplier used for MAX_NUM_OF_CAM_IN_A_NXR, but the code
        /// does not link the two.
        /// </summary>
        public const int MAX_NUM_SECTION_IN_A_NXR = 4;
        /// <summary>
        /// These per-site frame rate caps are all 25 except the MX resolution entry, which is 12.
        /// </summary>
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_NX_IN_FULL_RES_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_MX_RES_SITE_IN_A_NXR = 12;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_NX_RES_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_ONVIF_RES_SITE_IN_A_NXR = 25;
        public const int MAX_NUM_OF_ROI_PER_CAM = 3;
        /// <summary>
        /// A result of -1 lies outside any zero-based index, so a caller can test for it before
        /// indexing. AUTO_VIEW_INDEX holds the same number as text.
        /// </summary>
        public const int SDK_INDEX_NOT_FOUND = -1;
        /// <summary>
        /// The three ratios are expressed relative to quad, whose own ratio is 1, and the per-NXR
        /// cap that follows also names quad. Dividing 1600 by 8, 4 and 1 gives 200, 400 and 1600.
        /// </summary>
        public const int MAX_HD_FRAME_RATE_RATIO_TO_QUAD = 8;
        public const int MAX_FULL_FRAME_RATE_RATIO_TO_QUAD = 4;
        public const int MAX_QUAD_FRAME_RATE_RATIO_TO_QUAD = 1;
        public const int MAX_NUM_OF_REC_FRAME_RATE_PER_NXR_IN_QUAD = 1600;
        /// <summary>
        /// This is a string, unlike DEFAULT_CUSTOMER_ID, which is the integer 1, so comparisons
        /// must use the matching type.
        /// </summary>
        public const string DEFAULT_LOCAL_NXR_ID = "1";
        public const int MAX_NUM_OF_CUSTOM_IMAGE = 5;
        public const int MAX_NUM_OF_SURE_REC_TO_BE_MONITORED = 100;
        public const int MAX_NUM_OF_MATRIX_MON = 4;
        /// <summary>
        /// The live limits are 36 for Lite and 64 for both Business and Pro. Nothing in this class
        /// picks among them by SoftwareModel, so each caller must select the one for the current
        /// edition. The dialback pair below works the same way.
        /// </summary>
        public const int SURE_SIGHT_LITE_NX_ALLOWED_IN_LIVE = 36;
        public const int SURE_SIGHT_BUSINESS_NX_ALLOWED_IN_LIVE = 64;
        public const int SURE_SIGHT_PRO_NX_ALLOWED_IN_LIVE = 64;
        /// <summary>
        /// The event limit is 36 for every edition, the same figure as the Lite live limit.
        /// </summary>
        public const int MAX_NUM_OF_NX_ALLOWED_IN_EVENT = 36;
        public const int MAX_NUM_OF_DIALBACK_ALLOWED_FOR_BUSINESS_AND_PRO = 4;
        public const int MAX_NUM_OF_DIALBACK_ALLOWED_FOR_LITE = 1;
        public const int MAX_NUM_OF_ON_SCREEN_HISTORY = 16;
        public const string LICENSE_DATA_PATH = "sureSIGHTLicense";
        public const string SITE_ID_CAM_INDEX_SEPERATOR = "-";
        public const int SCREEN_POSTITION_MARGIN_IN_PIXEL = 100;
        /// <summary>
        /// Stated in seconds. .NET timer intervals are commonly in milliseconds, so 5 becomes 5000
        /// there.
        /// </summary>
        public const int DEFAULT_AUTO_HIDE_MESSAGE_TIME_OUT_IN_SECOND = 5;
        public const int MAX_NUM_OF_PRE_RECORDED_AUDIO = 5;
        /// <summary>
        /// The three default ports are distinct and lie within the 0 to 65535 TCP range, so the
        /// defaults do not clash with one another.
        /// </summary>
        public const int DEFAULT_CONNECTION_PORT = 1024;
        public const int DEFAULT_DIALBACK_PORT = 2048;
        public const int DEFAULT_EVENTSERVER_PORT = 13000;
        /// <summary>
        /// Date first, then time, with the day before the month and a 24-hour clock; a quarter past
        /// two in the afternoon prints as 14:15:00 after the date. The millisecond variant below
        /// separates milliseconds with ":" rather than ".", so ParseExact needs that exact pattern.
        /// </summary>
        public const string SDK_DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm:ss";
        public const string SDK_DATE_TIME_WITH_MSEC_FORMAT = "dd/MM/yyyy HH:mm:ss:fff";
        /// <summary>
        /// Uses underscores in place of "/" and ":", which Windows does not allow in file names. A
        /// time of 14:05:09 gives _14_05_09 after the day, month and year fields.
        /// </summary>
        public const string DATE_TIME_FILE_FORMAT = "dd_MM_yyyy_HH_mm_ss";
        public const string SDK_DATE_FORMAT = "dd/MM/yyyy";
        public const string SDK_TIME_FORMAT = "HH:mm:ss";
        /// <summary>
        /// Milliseconds and time come first, then the date, mirroring
        /// SDK_DATE_TIME_FORMAT_FOR_EXTRACTION with milliseconds added.
        /// </summary>
        public const string SDK_DATE_TIME_WITH_MIN_SECOND_FORMAT = "HH:mm:ss:fff dd/MM/yyyy";
        /// <summary>
        /// Year first, with fixed-width fields, so these strings sort in time order by plain string
        /// comparison, unlike the day-first formats above.
        /// </summary>
        public const string DAILY_REPORT_DATE_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string RECORDING_LOG_FILE_NAME = "cmsRecordingLog.dat";
        public const int MAX_NUM_OF_HDD_EVENT = 4;
        public const int MAX_NUM_OF_SYSTEM_FAILURE_EVENT = 2;
        public const int MAX_NUM_OF_HDD_EXIST_EVENT = 8;
        public const int DEFAULT_CUSTOMER_ID = 1;
        public const int SITE_MAP_SMALLEST_ICON_SIZE = 32;
        /// <summary>
        /// Height in pixels of the indicator icons along the top of a video window (the icon size
        /// FramePanelCtrl draws).
        /// </summary>
        public const int HEIGHT_INDICATOR_ICON = 20;
        /// <summary>
        /// The full file name spells out this base name plus DEFAULT_DATABASE_FORMAT as a separate
        /// literal, so renaming the database means editing both constants together.
        /// </summary>
        public const string DEFAULT_DATABASE_FILE_NAME_WITH_OUT_EXTENSION = "VMS";
        public const string DEFAULT_DATABASE_FILE_NAME = "VMS.sdf";
        public const string DEFAULT_DATABASE_BACKUPLOG_FILE_NAME = "info.txt";
        public const string DEFAULT_DATABASE_LOG_Content = "Version:";
        public const string DEFAULT_DATABASE_LOGDateTime_Content = "DateTime:";
        /// <summary>
        /// Both extensions include the leading dot, the same form Path.GetExtension returns, so
        /// they can be compared with its result directly.
        /// </summary>
        public const string DEFAULT_DATABASE_FORMAT = ".sdf";
        public const string DEFAULT_BACKUP_FORMAT = ".txt";
        /// <summary>
        /// The built-in administrator, normal and system users have IDs 1, 2 and 3.
        /// ADMIN_GROUP_USER_NAME and ADMIN_GROUP_ID repeat the administrator name and group ID
        /// further down, with the group ID as the string "1" rather than an int.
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
        /// Basic mode caps passwords at 6 characters and advanced mode at 10. Only advanced mode
        /// has a user name cap here, of 15.
        /// </summary>
        public const int MAX_PASSWORD_LEN_FOR_BASIC_MODE = 6;
        public const int MAX_PASSWORD_LEN_FOR_ADV_MODE = 10;
        public const int MAX_USERNAME_LEN_FOR_ADV_MODE = 15;
        /// <summary>
        /// The executable name again repeats the name above with ".exe" added as a separate
        /// literal.
        /// </summary>
        public const string REMOTE_SUPPORT_NAME = "GarraRexRemoteSupporting";
        public const string REMOTE_SUPPORT_EXE_NAME = "GarraRexRemoteSupporting.exe";
        public const int DEFAULT_AUDIO_VOLUMN = 50;
        public const int DEFAULT_ZOOM_RATIO_NUM = 8;
        /// <summary>
        /// Stated in seconds. Thread.Join takes milliseconds as an int, or a TimeSpan, so 5 must
        /// become 5000 or TimeSpan.FromSeconds(5).
        /// </summary>
        public const int DEFAULT_THREAD_JOIN_TIME_OUT_IN_SECOND = 5;
        public const string OSD_DISPLAY_CON_FOLDER = "OnScreenIcon";
        /// <summary>
        /// The folder names are distinguished by icon size, 48 and 32 pixels. The icon file names
        /// below carry no folder of their own.
        /// </summary>
        public const string OSD_DISPLAY_ICON_48x48_FOLDER = "48x48_BMP_RGB626";
        public const string OSD_DISPLAY_ICON_32x32_FOLDER = "32x32_BMP_RGB626";
        public const string TVT_ICON_FOLDER = "TvtIcon";
        /// <summary>
        /// Icons come in pairs: triggering and triggered for alarm, motion, VL, analytic and global
        /// events, and on and off for each recording state. Adding an event type therefore means
        /// adding both names.
        /// </summary>
        public const string OSD_DISPLAY_ICON_PTZ = "ptz.bmp";
        public const string OSD_DISPLAY_ICON_PTZ_ENABLED = "ptz_enabled.bmp";
        public const string OSD_DISPLAY_ICON_ALARM_TRIGGERING = "alarmTriggering.bmp";
        public const string OSD_DISPLAY_ICON_ALARM_TRIGGERED = "alarmTriggered.bmp";
        public const string OSD_DISPLAY_ICON_MOTION_TRIGGERING = "motionTriggering.bmp";
        public const string OSD_DISPLAY_ICON_MOTION_TRIGGERED = "motionTriggered.bmp";
        public const string OSD_DISPLAY_ICON_VL_TRIGGERING = "vlTriggering.bmp";
        public const string OSD_DISPLAY_ICON_VL_TRIGGERED = "vlTriggered.bmp";
        public const string OSD_DISPLAY_ICON_ANALYTIC_TRIGGERING = "analyticTriggering.bmp";
        public const string OSD_DISPLAY_ICON_ANALYTIC_TRIGGERED = "analyticTriggered.bmp";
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
        public const string OSD_DISPLAY_ICON_SD_REC_ON = "sd_rec_on.bmp";
        public const string OSD_DISPLAY_ICON_SD_REC_OFF = "sd_rec_off.bmp";
        public const string SITE_REF_IMAGE = "SiteRefImage";
        public const string GARRAREX_FOLDER = "GarraRex";
        public const string JAVA_REMOTE_SETTING_UTIL_EXE_NAME = "JavaRemoteSettingUtil.exe";
        public const string JAVA_REMOTE_SETTING_FOLDER = "JavaRemoteSettingUtil";
        public const string JAVA_REMOTE_SETTING_FOLDER_2 = "JavaRemoteSetting";
        public const string JAVA_REMOTE_SETTING_DEFAULT_FOLDER = "Default";
        public const string JAVA_REMOTE_SETTING_NAME = "Java Remote Setting Ultilties";
        /// <summary>
        /// These commands are plain strings. C# string equality is case-sensitive, so
        /// "closebrowser" would not equal JAVA_REMOTE_SETTING_CMD_CLOSE_BROWSER.
        /// </summary>
        public const string JAVA_REMOTE_SETTING_CMD_OPEN_SETTING_PAGE = "OpenJavaRemoteSetting";
        public const string JAVA_REMOTE_SETTING_CMD_CLOSE_BROWSER = "CloseBrowser";
        public const string JAVA_REMOTE_SETTING_CMD_REAL_CLOSE = "RealClose";
        public const string JAVA_REMOTE_SETTING_CMD_DISCONNECT_SITE_SETTING_PAGE = "DisconnectSiteForJavaSettingsPage";
        public const string SDK_FOLDER = "GarraRex_SDK";
        public const string PTZ_DRIVER_FOLDER = "PTZ_Driver";
        /// <summary>
        /// Holds the same -1 as SDK_INDEX_NOT_FOUND, but as text.
        /// </summary>
        public const string AUTO_VIEW_INDEX = "-1";
        public const string DOWNLOAD_PTZ_PATH = "ptz_driver_download_path";
        /// <summary>
        /// Holds the same text as SURE_SIGHT_NAME, but as an independent literal.
        /// </summary>
        public const string SOFTWARE_DATA_FOLDER_NAME = "sureSIGHTVV";
        /// <summary>
        /// Gives the ini file name, then a section name, then the keys grouped under that section
        /// by their shared name prefix.
        /// </summary>
        public const string SettingsFile = "SettingFile.ini";
        public const string SettingsFile_AlertSettings = "AlertSettings";
        public const string SettingsFile_AlertSettings_Duration = "Duration";
        public const string SettingsFile_AlertSettings_Delay = "Delay";
        public const string SettingsFile_AlertSettings_ShowSureRecMonitorWhenEventTrigger = "ShowSureRecMonitorWhenEventTrigger";
        public const string SSS_SEARCH_POS_DATA = "Search for POS data...";
        public const string SSS_SEARCH_ACCESS_CTRL_DATA = "Search for Access Control data...";
        public const string SSS_SEARCH_VIDEO_COMMENT_DATA = "Search for Video Comment data...";
        public const string SSS_SEARCH_DATA = "Search data...";
        public const string SDK_DRAG_DROP_TEXT = "GarraRexSDK";
        /// <summary>
        /// Some UI texts repeat each other. This and SSS_LIVE_VIEW_NAME are both "Sites", and
        /// SSS_SPOT_WINDOWS_NAME and SSS_EVENT_VIEW_NAME are both "Spot windows", so their values
        /// cannot tell them apart.
        /// </summary>
        public const string SSS_CONTROL_LIVE_VIEW_GROUP_NAME = "Sites";
        public const string SSS_CONTROL_PTZ_NAME = "PTZ";
        public const string SSS_CONTROL_AUDIO_NAME = "Audio and P.A";
        public const string SSS_CONTROL_SITE_STATUS_NAME = "Connection info";
        public const string SSS_CONTROL_GLOBAL_EVENT_STATUS_NAME = "Events";
        public const string SSS_CONTROL_SWITCH_NAME = "Switches";
        public const string SSS_CONTROL_PLAYBACK_VIEW_LIST_NAME = "Playback site list";
        public const string SSS_CONTROL_PLAYBACK_SEARCH_NAME = "Playback control";
        public const string SSS_CONTROL_SYSTEM_STATUS_NAME = "System status";
        public const string SSS_SPOT_WINDOWS_NAME = "Spot windows";
        public const string SSS_LIVE_VIEW_NAME = "Sites";
        public const string SSS_SPOT_VIEW_NAME = "Spot view";
        public const string SSS_EVENT_VIEW_NAME = "Spot windows";
        public const string SSS_PLAYBACK_VIEW_NAME = "Playback windows";
        public const string SSS_CONTROL_PLAYBACK_CAM_SELECTION_NAME = "Cam selection";
        public const string SSS_AUTO_VIEW = "Auto arrange";
        public const string PSSE_SEC_NAME = "NXR0000";
        public const string SSS_PRIMARY_MON_NAME = "Primary monitor";
        public const string ADMIN_GROUP_USER_NAME = "administrator";
        public const string ADMIN_GROUP_ID = "1";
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
        public const string SSS_NO_WIN_ADMIN_RIGHT = "Windows administrator right is needed.";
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
        public const string SSS_CANNOT_SAVE_EMPTY_VIDEO_VIEW = "Current connection profile is empty, so it cannot be saved.";
        public const string SSS_NO_SITE_CHECK_LICENSE = "siteCHECK trial period is expired, please register it to enable the function.";
        public const string SSS_QUICK_CONNECT_INFO = "Enter site info to connect or add";
        /// <summary>
        /// A key path relative to a registry hive; Windows starts the programs listed under this
        /// Run key at user logon. The doubled backslashes are C# escapes for single ones.
        /// </summary>
        public const string AUTO_RUN_REGISTRY_PATH = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        /// <summary>
        /// MAINFORM further down holds the same text as this sub-path, as a separate constant.
        /// </summary>
        public const string MAINFORM_SETTING_SUB_PATH = "MainForm";
        public const string LIVEVIEWFORM_SETTING_SUB_PATH = "LiveViewGroup";
        public const string EVENTVIEWFORM_SETTING_SUB_PATH = "EventView";
        public const string LIVESPOTVIEWFORM_SETTING_SUB_PATH = "LiveSpotView";
        public const string PLAYBACKVIEWFORM_SETTING_SUB_PATH = "PlayBackView";
        public const string EVENTSERVERFORM_SETTING_SUB_PATH = "EventServer";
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
        /// Two IP keys and two port keys, numbered 1 and 2, followed by keys for the local login
        /// flag and the last index.
        /// </summary>
        public const string SETTINGS_IS_IP1 = "ISIP1";
        public const string SETTINGS_IS_IP2 = "ISIP2";
        public const string SETTINGS_IS_PORT1 = "ISPORT1";
        public const string SETTINGS_IS_PORT2 = "ISPORT2";
        public const string SETTINGS_IS_LOGIN_LOCAL = "ISLocalConn";
        public const string SETTINGS_IS_LAST_INDEX = "ISlastIndex";
        /// <summary>
        /// These are lowercase, while CCC_AUTH_AUTO_LOGIN_TRUE and CCC_AUTH_AUTO_LOGIN_FALSE are
        /// capitalized. bool.ToString() gives "True" and "False", which match only the latter under
        /// case-sensitive comparison, though bool.Parse accepts either case.
        /// </summary>
        public const string SETTING_TRUE = "true";
        public const string SETTING_FALSE = "false";
        public const string SETTING_DEFAULT_VIDEO_VIEW = "DefaultVideoSetting";
        public const string SETTING_SHOW_SURE_REC_REC_WIZARD = "ShowSRRecWizard";
        public const string SETTING_DEFAULT_LIVE_CONNECTION_PROFILE = "DefaultLiveConnProfile";
        public const string SETTING_SHOW_PREVIEW_IMAGE_IN_SITE_MAP = "ShowPreviewInSiteMap";
        public const string SETTING_DIAL_BACK_CONNECTION_TIME = "DialbackConnectionTime";
        public const string SETTING_SHOW_AGAIN_START_UP_TIP = "ShowStartUpTipAgainHelp";
        public const string SETTING_SHOW_AGAIN_NO_SITE = "ShowNoSiteAgainHelp";
        public const string SETTING_SHOW_AGAIN_PLAYBACK_LOG = "ShowPlaybackLogAgainHelp";
        public const string SETTING_SHOW_AGAIN_ADDING_ONVIF_WARNING = "ShowAddingOnvifWarningAgain";
        public const string SETTING_LAST_DAILY_REPORT_TICK = "LastDailyReportTick";
        public const string SETTING_SHOW_SITE_CHECK_REPORT_FORM = "ShowSiteCheckReportForm";
        public const string SETTING_SEQUENTIAL_TIME = "SequentialTime";
        public const string SETTINGS_LIVE_RESOLUTION_LIMIT_FOR_LAN = "LiveResLimitForLan";
        public const string SETTINGS_LIVE_RESOLUTION_LIMIT_FOR_BB = "LiveResLimitForBB";
        public const string SETTINGS_LIVE_RESOLUTION_LIMIT_FOR_NB = "LiveResLimitForNB";
        /// <summary>
        /// Six keys whose values repeat their own names. The bands they name, 1 to 4, 5 to 9, 10 to
        /// 16, 17 to 25, 26 to 36 and 37 to 64, run on without gaps up to 64, the Business and Pro
        /// live limit. A count of 20, for example, falls in the 17to25 band.
        /// </summary>
        public const string SETTINGS_PEROFMRNACE_MODE_1to4 = "SETTINGS_PEROFMRNACE_MODE_1to4";
        public const string SETTINGS_PEROFMRNACE_MODE_5to9 = "SETTINGS_PEROFMRNACE_MODE_5to9";
        public const string SETTINGS_PEROFMRNACE_MODE_10to16 = "SETTINGS_PEROFMRNACE_MODE_10to16";
        public const string SETTINGS_PEROFMRNACE_MODE_17to25 = "SETTINGS_PEROFMRNACE_MODE_17to25";
        public const string SETTINGS_PEROFMRNACE_MODE_26to36 = "SETTINGS_PEROFMRNACE_MODE_26to36";
        public const string SETTINGS_PEROFMRNACE_MODE_37to64 = "SETTINGS_PEROFMRNACE_MODE_37to64";
        public const string SETTINGS_LAST_LOGIN_USERNAME = "LastUserName";
        public const string SETTINGS_CMS_LANG = "CodePage";
        public const string SETTINGS_VIDEO_MODE = "VideoMode";
        public const string SETTINGS_DISPLAY_TEXT = "DisplayText";
        public const string SETTINGS_DISPLAY_TEXT_COLOR = "DisplayTextColor";
        public const string SETTINGS_PRODUCTION_TESTER_NAME = "ProductionTesterName";
        public const string SETTINGS_SHOW_SURE_REC_SETTING_WIZARD = "ShowSRSettingWizard";
        public const string SETTINGS_AUX_PORT_ENABLED = "AuxPortEnabled";
        public const string SETTINGS_AUX_PORT_NAME = "AuxPortName";
        public const string SETTINGS_AUX_PORT_KEYBOARD_TYPE = "AuxPortKeyboardType";
        public const string SETTINGS_AUX_PORT_BAUD_RATE = "AuxPortBaudRate";
        public const string SETTINGS_AUX_PORT_PARITY = "AuxPortParity";
        public const string SETTINGS_AUX_PORT_STOP_BIT = "AuxPortStopBit";
        public const string SETTINGS_AUX_PORT_DATA_LEN = "AuxPortDataLen";
        public const string SETTINGS_SHOW_EVENT_STATUS_POP_UP_ENABLE = "EventStatusPopupEnabled";
        public const string SETTINGS_SHOW_EVENT_SPOT_WINDOWS_POP_UP_ENABLE = "EventSpotWindowsPopupEnabled";
        public const string SETTINGS_EVENT_SERVER_SHOWONEVENT_ENABLE = "EventServerShowOnEventEnabled";
        public const string SETTINGS_EVENT_SERVER_ONTOP_ENABLE = "EventServerOnTopEnabled";
        public const string SETTINGS_EVENT_SERVER_LISTEN_ENABLE = "EventServerListenEnabled";
        public const string SETTINGS_EVENT_SERVER_PORT = "EventServerPort";
        public const string SETTINGS_DIALBACK_ENALBE = "DialbackEnabled";
        public const string SETTINGS_DIALBACK_STANDBY_PORT = "DialbackStandbyPort";
        public const string SETTINGS_EVENT_ALERT_ON_LIVE_ENALBED = "AlertEventOnLiveEnabled";
        public const string SETTINGS_SHOW_REC_STAUS_OSD_ICON = "ShowRecStatusOSDIcon";
        public const string SETTINGS_SHOW_CAPTURE_OSD_ICON = "ShowCaptureOSDIcon";
        public const string SETTINGS_SHOW_VIDEO_COMMENT_ICON = "ShowVideoCommentIcon";
        public const string SETTINGS_SHOW_SPOT_CONTROL_ICON = "ShowSpotControlIcon";
        public const string SETTINGS_SHOW_ANALYTIC_INFO_ON_VIDEO = "ShowAnalyticInfoOnVideo";
        public const string SETTINGS_SHOW_EXTRA_INFO_ON_VIDEO = "ShowExtraInfoOnVideo";
        public const string SETTINGS_SHOW_TRIGGER_ON_VIDEO = "ShowTriggerOnVideo";
        public const string SETTINGS_SHOW_SUBTYPE_ON_VIDEO = "ShowSubtypeOnVideo";
        public const string SETTINGS_SHOW_FACE_ON_VIDEO = "ShowFaceOnVideo";
        public const string SETTINGS_SHOW_FACE_ON_VIDEO_FOR_PLAYBACK = "ShowFaceOnVideoForPlayback";
        public const string SETTINGS_SHOW_EVENT_ICON_ON_VIDEO = "ShowEventIconOnVideo";
        public const string SETTINGS_ENABLE_EVENT_FLASHING_ON_VIDEO = "EnableEventFlashingOnVideo";
        public const string SETTINGS_SHOW_FACE_ON_VIDEO_MODE = "ShowFaceOnVideoMode";
        public const string SETTINGS_SHOW_FACE_ON_VIDEO_MODE_FOR_PLAYBACK = "ShowFaceOnVideoModeForPlayback";
        public const string SETTINGS_THUMBNAIL_MODE = "ThumbnailMode";
        public const string GLOBAL_SOUND_ENABLE = "GlobalSoundEnable";
        public const string SETTINGS_DONT_SHOW_PTZ_TIPS_AGAIN = "DontShowPTZTips";
        public const string SETTINGS_VIDEO_QUALITY = "VideoQuality";
        public const string SETTINGS_SHOW_ASSITANT_AGAIN = "ShowAssitantAgain2";
        /// <summary>
        /// The name and path keys each have one unnumbered key plus keys numbered 1 to 5. The five
        /// numbered keys match MAX_NUM_OF_PRE_RECORDED_AUDIO, and the unnumbered one is a sixth,
        /// separate entry.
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
        public const string SETTINGS_ENABLE_CAM_IMAGE = "EnableCamImage";
        public const string SETTINGS_ENABLE_RECONNECT_LAST_VIEWING_CAM = "EnableReconnectLastViewingCam";
        public const string SETTINGS_ENABLE_USE_JAVA_RUNTIME = "EnableUseJavaRuntime";
        public const string MAINFORM = "MainForm";
        /// <summary>
        /// The default main window is 1024 by 768 pixels, and the site matrix form defaults to 758
        /// by 488.
        /// </summary>
        public const int DEFAULT_MAIN_WIDTH = 1024;
        public const int DEFAULT_MAIN_HEIGHT = 768;
        public const string VIDEO_TREE_LIST_SPLIT_DISTANCE = "liveVideoTreeListSplitterDistance2";
        public const string LEFT_RIGHT_SPLIT_DISTANCE = "leftRightSplitterDistance";
        public const int DEFAULT_VIDEO_TREE_LIST_SPLIT_DISTANCE = 350;
        public const int DEFAULT_LEFT_RIGHT_SPLIT_DISTANCE = 300;
        public const string SITE_MATRIX_FORM = "SiteMatrixForm";
        public const int DEFAULT_SITE_MATRIX_WIDTH = 758;
        public const int DEFAULT_SITE_MATRIX_HEIGHT = 488;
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
        /// "Normal", "Maximized" and "Minimized" match FormWindowState member names exactly, so
        /// Enum.Parse and ToString round-trip them. "Floating", "MainScreen" and "FullScreen" have
        /// no such member, and Enum.Parse throws ArgumentException for them.
        /// </summary>
        public const string WINDOW_NORMAL = "Normal";
        public const string WINDOW_MAX = "Maximized";
        public const string WINDOW_MIN = "Minimized";
        public const string WINDOW_FLOAT = "Floating";
        public const string WINDOW_MAINSCREEN = "MainScreen";
        public const string WINDOW_FULLSCREEN = "FullScreen";
        public const string LEFT_PANEL_SPLITTER_DISTANCE = "LeftPanelSplitterDistance";
        public const int LEFT_PANEL_SPLITTER_DISTANCE_DEFAULT = 178;
        public const string LEFT_PANEL_MAXIMIZED = "LeftPanelMaximized";
        public const string DISPLAY_MODE = "DisplayMode";
        public const string PTZ_PAN_SPEED = "LivePTZPanSpeed";
        public const string PTZ_TILT_SPEED = "LivePTZTiltSpeed";
        public const string PTZ_DWELL_LEVEL = "LivePTZDwellLevel";
        public const string STARTUP_CHECKING = "StartUpChecking";
        public const string POS_ENABLE = "POSEnable";
        public const string POS_FONT_SIZE = "FontSize";
        public const string POS_FONT_COLOR_INDEX = "FontColor";
        public const string POS_TRANSPARENT_INDEX = "Transparent";
        public const string POS_REGION_INDEX = "Region";
        public const string POS_TIMEOUT_INDEX = "TimeOut";
        public const string POS_SHOW_BG_INDEX = "POSShowBg";
        public const string POS_SHOW_ON_SNAPSHOT_INDEX = "POSShowOnSnapshot";
        public const string NXR_RECORDING_SETTINGS = "NXRRecordingSettings";
        public const string NXR_ENABLED_LIST = "NXREnabledList";
        /// <summary>
        /// The logo key takes "on" or "off", while OSD_DISPLAY_POS_DATA below takes "true" or
        /// "false", so each key needs its own pair of values.
        /// </summary>
        public const string OSD_DISPLAY_GARRAREX_LOGO = "Logo";
        public const string OSD_DISPLAY_LOGO_ON = "on";
        public const string OSD_DISPLAY_LOGO_OFF = "off";
        /// <summary>
        /// Holds the same text, "OsdEnable", as TS_SET_VAR_String.osdEnable.
        /// </summary>
        public const string OSD_DISPLAY_POS_DATA = "OsdEnable";
        public const string OSD_DISPLAY_TRUE = "true";
        /// <summary>
        /// Holds the disabled text, the counterpart of OSD_DISPLAY_TRUE.
        /// </summary>
        public const string OSD_DISPLAY_FALSE = "false";
        /// <summary>
        /// The auto-login flag is written as capitalized "True" or "False", unlike the lowercase
        /// OSD and SETTING flags.
        /// </summary>
        public const string CCC_AUTH = "Auth";
        public const string CCC_AUTH_AUTO_LOGIN = "AutoLogin";
        public const string CCC_AUTH_AUTO_LOGIN_TRUE = "True";
        public const string CCC_AUTH_AUTO_LOGIN_FALSE = "False";
        public const string CCC_AUTH_AUTO_LOGIN_USER_ID = "AutoLoginUserID";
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
        /// Maps the edition to its sub-name; for example, Professional returns
        /// SOFTWARE_SUB_NAME_PRO. The final return is reached only for a value outside the three
        /// members and falls back to Lite.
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
                // default
                return SOFTWARE_SUB_NAME_LITE;
            }
        }

        /// <summary>
        /// Lite and Business share one version string. The else branch returns the Pro version not
        /// only for Professional but for any out-of-range value, unlike the other properties here,
        /// which fall back to Lite.
        /// </summary>
        public static string SOFTWARE_VERSION
        {
            get
            {
                if (m_softwareModel == SOFTWARE_MODEL.Lite || m_softwareModel == SOFTWARE_MODEL.Business)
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
        /// Returns a bare file name, not a full path, so it resolves against whatever directory it
        /// is combined with, or against the process's current directory. Lite and Business share
        /// Help.chm, and only Professional gets HelpPro.chm.
        /// </summary>
        public static string HelpFilePath
        {
            get
            {
                if (m_softwareModel == SOFTWARE_MODEL.Lite || m_softwareModel == SOFTWARE_MODEL.Business)
                {
                    return "Help.chm";
                }
                else if (m_softwareModel == SOFTWARE_MODEL.Professional)
                {
                    return "HelpPro.chm";
                }
                // default
                return "Help.chm";
            }
        }

        /// <summary>
        /// A relative key path. Lite and Business share one key, so their stored settings are
        /// common, while Professional reads and writes a separate key. Changing SoftwareModel after
        /// settings are loaded points later reads at the other key.
        /// </summary>
        public static string SETTINGS_REGISTRY_PATH_MAIN
        {
            get
            {
                if (m_softwareModel == SOFTWARE_MODEL.Lite || m_softwareModel == SOFTWARE_MODEL.Business)
                {
                    return "Software\\sureSIGHTVV";
                }
                else if (m_softwareModel == SOFTWARE_MODEL.Professional)
                {
                    return "Software\\sureSIGHTProVV";
                }
                // default
                return "Software\\sureSIGHTVV";
            }
        }

        /// <summary>
        /// Appends a VV subkey to whichever main path the edition selects; for Professional, the
        /// result is the Pro main path followed by \VV. It is computed on each read, so it follows
        /// SoftwareModel.
        /// </summary>
        public static string SETTINGS_REGISTRY_PATH
        {
            get
            {
                return SETTINGS_REGISTRY_PATH_MAIN + "\\VV";
            }
        }

        /// <summary>
        /// From here the messages are static fields rather than const, so any code can replace one
        /// at run time and later readers see the new text. SSS_CANNOT_CONNECT_TO_TXER and
        /// SSS_CANNOT_CONNECT_TO_SITE hold identical text.
        /// </summary>
        public static string SSS_RS_CANNOT_BE_CONNECTED = "Playback server cannot be connected. Make sure it is running.";
        public static string SSS_UNKNOWN_RS_ERROR = "Unknown Playback server error.";
        public static string SSS_PS_DISCONNECTED = "Connection to Playback server is lost. It may be due to another user has connected to the Playback server.";
        public static string SSS_CANNOT_CONNECT_TO_VS = "Cannot connect to VS";
        public static string SSS_INVALID_USERNAME_OR_PASSWORD = "Invalid username or password";
        public static string SSS_DUPLICATED_LOGIN = "This user is already logged in.";
        public static string SSS_NO_ACCESS_TODAY = "No access today!";
        public static string SSS_NETWORK_SUBSYSTEM_FAILED = "Network subsystem failed.";
        public static string SSS_ADDRESS_NOT_EXISTED = "Address not existed.";
        public static string SSS_INVALID_TXER_REGISTRATION_CHECK = "Invalid site registration check.";
        public static string SSS_NOT_SUPPORTED_TXER = "Not supported remote video server types.";
        public static string SSS_WRONG_ACCESS_MODE = "Incorrect advanced or basic security mode.";
        public static string SSS_PTZ_NOT_SUPPORTED = "PTZ protocol is not supported.";
        public static string SSS_PTZ_CAM_NOT_INSTALLED = "PTZ cam is not installed.";
        public static string SSS_REC_LOG_CANNOT_BE_FOUND = "Recording log cannot be found.";
        public static string SSS_ANOTHER_USER_IS_PLAYING_BACK = "Playback function is stopped, because another user is doing playback operation.";
        public static string SSS_HARD_DISK_NOT_FOUND = "Disk not found.";
        public static string SSS_HARD_DISK_BUSY = "Disk busy.";
        public static string SSS_HARD_DISK_NOT_FORMAT = "Disk is not formatted.";
        public static string SSS_UNKNOWN_ERROR = "Unknown error";
        public static string SSS_ADV_MODE_NOT_MARK = "Advanced security mode key does not match.";
        public static string SSS_CANNOT_CONNECT_TO_TXER = "Cannot connect to the site.";
        public static string SSS_UNKNOWN_TXER = "Unknown remote server is connected.";
        public static string SSS_MORE_THAN_TXER_HAS_SAME_SERIAL_NO = "More than one site has the same serial no.";
        /// <summary>
        /// The two MAX_NUM_OF_CONNECTED_SITE texts are a problem line and a suggestion line.
        /// Neither carries a separator, so joining them needs one added.
        /// </summary>
        public static string SSS_MAX_NUM_OF_CONNECTED_SITE1 = "No free frame to display all the videos.";
        public static string SSS_MAX_NUM_OF_CONNECTED_SITE2 = "Suggestion: You can manually disconnect some sites to free some frames.";
        public static string SSS_MAX_NUM_OF_VIEWER_IS_REACHED = "Max number of viewer connected is reached.";
        public static string SSS_ANOTHER_USER_IS_MONITORING = "Another user is monitoring the site.";
        public static string SSS_PLAYBACK_NOT_SUPPORTED = "Playback is not supported.";
        public static string SSS_SERIAL_NO_NOT_MATCH = "Serial no. does not match the phonebook.";
        public static string SSS_CANNOT_DOWNLOAD_EVENT_IMAGE = "Cannot download event image.";
        public static string SSS_DOWNLOADING_EVENT_IMAGE = "Downloading event image, please wait...";
        public static string SSS_SERIAL_NO_IS_NOT_IN_DB = "Serial number doesn't exist in the Database, please check!";
        public static string SSS_NO_VS_IS_AVAILABLE = "No Video Management Server (VS) is available for connection!";
        public static string SSS_CANNOT_CONNECT_TO_SITE = "Cannot connect to the site.";
        public static string SSS_CANNOT_CONNECT_TO_NXR = "Cannot connect to the sureREC.";
        public static string SSS_NO_RIGHT_ON_VIEW = "You do not have the site monitor right on the video view selected.";
        public static string SSS_VIDEO_VIEW_DATA_IS_MISSING = "Connection profile data is missing.";
        public static string SSS_NO_SITES_ON_THAT_VIDEO_VIEW = "No site is on the connection profile, it may be deleted or you do not have the monitoring right.";
        public static string SSS_SURELINK_EXPIRED = "sureLINK is expired, please renew the service.";
        public static string SSS_SURELINK_EXPIRED_ASK = "sureLINK is expired, do you want to renew the service now?";
        public static string SSS_INVALID_VIDEO_CONFIGURATION = "Invalid video configuration";
        public static string SSS_REACH_MAX_NUM_OF_CONCURRENT_ONVIF = "The max number of concurrent connection of ONVIF is reached";
        public static string SSS_RTSP_ERROR = "Problem streaming video, may be other users viewing the camera.";
        public static string SSS_DECODER_ERROR = "Decoder error, please make sure you have installed K-Lite codecs.";
        public static string SSS_NO_CAMERA_ON_THAT_MAP = "You do not have the site camera monitor right or the camera is disabled.";

        /// <summary>
        /// Paired with MAX_SITE_IP_HISTORY, set to 10. Both are writable static fields rather than
        /// constants.
        /// </summary>
        public static string IP_HISTORY_KEY = "IpHistory";
        public static int MAX_SITE_IP_HISTORY = 10;


        #region Setting File - For ONVIF
        /// <summary>
        /// Member order matches the positions in m_resSizeList, so casting a mode to int gives its
        /// index: RES_720x576, value 3, maps to Size(720,576). Both lists hold 16 entries. A new
        /// mode must be added at the same position in the array; otherwise later modes map to the
        /// wrong sizes and the last one indexes past the end.
        /// </summary>
        public enum RES_MODE
        {
            RES_360x240,
            RES_720x480,
            RES_360x288,
            RES_720x576,
            // For ONVIF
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
            RES_1920x1080
        }
        /// <summary>
        /// Each entry gives width, then height, in pixels, matching the numbers in the RES_MODE
        /// member at the same position.
        /// </summary>
        private static Size[] m_resSizeList = new Size[]{
            new Size(360,240),   // 360x240 
            new Size(720,480),   // 720x480
            new Size(360,288),   // 360x288 
            new Size(720,576),   // 720x576 
            // For ONVIF
            new Size(160,120),
            new Size(256,192),
            new Size(320,240),
            new Size(640,480),
            new Size(160,90),
            new Size(320,180),
            new Size(480,270),
            new Size(640,360),
            new Size(960,540),
            new Size(1280,720),
            new Size(1600,900),
            new Size(1920,1080)
        };
        /// <summary>
        /// Returns the array itself, not a copy, so a caller that writes an element changes the
        /// size every other caller sees.
        /// </summary>
        public static Size[] ResSizeList
        {
            get
            {
                return m_resSizeList;
            }
        }
        #endregion

        //---- <Site Check here>
        // --Site Check
        public static string CCC_SITE_CHECK = "SiteCheck";
        /// <summary>
        /// CCC_SITE_CHECK, just above, repeats the text of CCC_LICENSE_SITE_CHECK. These site check
        /// keys are writable static fields, not const like the license keys.
        /// </summary>
        public static string CCC_SITE_CHECK_ENABLED = "Enable";
        public static string CCC_SITE_CHECK_BEGIN = "Begin";
        public static string CCC_SITE_CHECK_TIME_INTERVAL = "TimeInterval";
        public static string CCC_SITE_CHECK_Schedule3 = "Schedule3"; // Armed/Disarmed periods are different from Schedule 3
        public static string CCC_SITE_CHECK_Schedule4 = "Schedule4"; // Recording periods are different from Schedule 4
        public static string CCC_SITE_CHECK_RRECORDING_NOT_ENABLED = "RecordingNotEnabled";
        public static string CCC_SITE_CHECK_DISARMED = "Disarmed";
        public static string CCC_SITE_CHECK_LESS_DIAL_BACK_ENTRY = "LessDialBackEntry";
        public static string CCC_SITE_CHECK_LESS_DIAL_BACK_RETRY_COUNT = "LessDialBackRetryCount";
        public static string CCC_SITE_CHECK_DIAL_BACK_ENTRY_NOT_MATCH = "DialBackEntryNotMatch";
        public static string CCC_SITE_CHECK_WARNING_EVENT = "SiteCheckWarningEvent";

        public static string SSS_SITE_CHECK_ARM_DISARM_STATUS = "ArmDisarmStatusChecking";
        public static string SSS_SITE_CHECK_RECORDING_STATUS = "RecordingStatusChecking";
        //---- </Site Check here>

        #region -- For ONVIF site setting file

        public static string ONVIF_SETTING_FILE_NAME = "OnvifSettingsFile.ini";

        /// <summary>
        /// A writable static int whose value, 32, is set here rather than read from ProjectGlobal,
        /// unlike MAX_NUM_OF_CAMERA.
        /// </summary>
        public static int TVT_MAX_NUM_OF_CAMERA = 32;

        #endregion

        /// <summary>
        /// Key names and preset values for on-screen text settings, all held as strings so they can
        /// be written straight to a settings store.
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
            /// <summary>
            /// Each colour is three decimal components, red, green and blue, separated by spaces;
            /// blue, for example, is "0 0 255".
            /// </summary>
            public const string White = "220 220 220";
            public const string black = "30 30 30";
            public const string blue = "0 0 255";
            public const string yellow = "250 255 0";
            public const string green = "0 255 0";
            public const string red = "255 0 0 ";
            /// <summary>
            /// The font size presets are decimal text stepping by 4, from 14 through 18 to 22; they
            /// must be parsed before numeric use.
            /// </summary>
            public const string smallSize = "14";
            public const string middleSize = "18";
            public const string largeSize = "22";
            /// <summary>
            /// The region values are lowercase words; C# string equality is case-sensitive, so
            /// "Left" would not match regionLeft.
            /// </summary>
            public const string regionWhole = "whole";
            public const string regionLeft = "left";
            public const string regionRight = "right";
            public const string regionTop = "top";
            public const string regionBottom = "bottom";
            public const string bgTransparency = "OsdBgTransparency";
        }
    }
}
