/*
 * Downloads a recorder's (NXR's) settings, camera and status INI files over HTTP into local
 * copies, decides logins and user rights from them, and parses per-camera recording and status
 * data into objects. It also uploads camera recording settings back to the recorder in batched
 * update commands. The public Post methods take m_lockProcessingThread and, only when
 * _processingType is None, store the job's inputs and set the state. A worker thread, started once
 * the control's handle exists, polls that state every 125 ms and does the blocking HTTP and file
 * work; a Report method then records the outcome, resets the state and uses BeginInvoke to run
 * m_processingThread_ProgressChanged, which raises the matching public event. Jobs that need every
 * NXR first wait in a GetAllNXRFor state until m_ic_OnNXRReceivedEvent supplies the list. The HTTP
 * helpers are serialized by m_lockHTTPRequest because they share one response field, one request
 * field and one wait handle.
 */
using CommonClass;
using LangTranslationLib;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GarraRex.Objects;
using System.IO;
using System.Threading;
using System.Net;
using MelveTix;
using CalroZa;
using EnvironmentManager = CalroZa.EnvironmentManager;
using WeeklyScheduleGraphCtrl;
using BelteRia;
using IniFileNameSpace;

namespace CommonClass
{
    /// <summary>
    /// A UserControl is used here for its window handle: the constructors create it at once, its
    /// HandleCreated event starts the worker thread, and the Report methods use BeginInvoke on it
    /// to hand results to the thread that created it. IDisposable is declared again so that
    /// disposing through an IDisposable reference runs Close.
    /// </summary>
    public class NXRSettingsManager : UserControl, IDisposable
    {
        public const string SURE_REC_FORM_TITLE = "sureREC";

        #region Public variables
        /// <summary>
        /// Extension appended to the camera file's base name when the upload command is built; with
        /// maxCamera 32 the command names nxr_cameras_32.dat.
        /// </summary>
        private const string INI_FILE_EXTENSION = "dat";
        public const string INI_FILE_NXR_CAMERA_SETTINGS = "nxr_cameras.dat";
        /// <summary>
        /// Base name of the camera settings file on the recorder. Both the download and the upload
        /// choose between this name, this plus _32 and this plus _64 from the NXR's maxCamera; any
        /// other count keeps the plain base name.
        /// </summary>
        public const string INI_FILE_NXR_CAMERA_SETTINGS_NAME_PART = "nxr_cameras";
        public const string INI_CAMERAS_SECTION_GENERAL = "CAM_GENERAL";
        public const string INI_CAMERAS_KEY_GENERAL_RECORING_TYPE = "rec";
        public const string INI_CAMERAS_KEY_GENERAL_FRAME_RATE = "fps";
        public const string INI_CAMERAS_KEY_GENERAL_RESOLUTION = "res";
        public const string INI_CAMERAS_KEY_GENERAL_EXTENSION = "ext";
        public const string INI_CAMERAS_KEY_GENERAL_NUMBER_OF_SCH = "num_sch";
        public const string INI_CAMERAS_KEY_GENERAL_SCHEDULE_ENTRY = "sch_";
        /// <summary>
        /// Camera sections are this prefix plus the one-based slot number, so zero-based slot index
        /// 0 is section CAM_1 and index 63 is CAM_64; the readers walk all 64 sections.
        /// </summary>
        public const string INI_CAMERAS_SECTION_CAM = "CAM_";
        /// <summary>
        /// Holds the recording-enable number: ConvertValueToNXRRecordingType maps 1 to normal and 5
        /// to motion-only recording and anything else to Unknown, while the upload writes
        /// RecEnable's integer value back under the same key.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_RECORDING_ENABLED = "rec";
        /// <summary>
        /// Holds ManualRecordingType's event-type mask as a plain number, read with
        /// SetManualEventTypeMask and written from ManualEventTypeMask.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_MANUAL_RECORDING_SUBTYPE = "rec_type";
        public const string INI_CAMERAS_KEY_CAM_ID = "id";
        /// <summary>
        /// Site name in the camera file; when it is wrapped in square brackets, the text inside is
        /// taken as the site's serial number.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_SITE_NAME = "name";
        /// <summary>
        /// GetNXRStatusFromNXR and GetSiteRecordingInfoFromNXR treat a camera slot as occupied only
        /// when this value is non-empty; slots without it are skipped.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_IP = "ip";
        public const string INI_CAMERAS_KEY_CAM_USERNAME = "username";
        public const string INI_CAMERAS_KEY_CAM_PASSWORD = "pwd";
        public const string INI_CAMERAS_KEY_CAM_FRAME_RATE = "fps";
        public const string INI_CAMERAS_KEY_CAM_RESOLUTION = "res";
        /// <summary>
        /// Event and motion keys carry the same encodings as fps and res: frame rates as the enum's
        /// integer value and resolutions through ConvertNXRRecordingResolutionToNXRValue; the _ext
        /// keys are plain integers.
        /// </summary>
        public const string INI_CAMERAS_KEY_ON_EVENT_FPS = "on_event_fps";
        public const string INI_CAMERAS_KEY_ON_EVENT_RES = "on_event_res";
        public const string INI_CAMERAS_KEY_ON_EVENT_REC_EXT = "on_event_rec_ext";
        public const string INI_CAMERAS_KEY_ON_MOTION_FPS = "on_motion_fps";
        public const string INI_CAMERAS_KEY_ON_MOTION_RES = "on_motion_res";
        public const string INI_CAMERAS_KEY_ON_MOTION_REC_EXT = "on_motion_rec_ext";
        public const string INI_CAMERAS_KEY_CAM_NUMBER_OF_SCH = "num_sch";
        /// <summary>
        /// Schedule entries are this prefix plus a one-based number, sch_1 up to sch_N where N is
        /// the num_sch value; each value is a comma-separated schedule string.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_SCHEDULE_ENTRY = "sch_";
        /// <summary>
        /// Numeric transmitter type, decoded with ConvertNXRValueToTxerTypes; a missing value is
        /// read as TXERTYPES_MC2000_CH4.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_SERVER_TYPE = "svr_type";
        public const string INI_CAMERAS_KEY_CAM_SUPPORT_LIVE_STREAMING = "IsSupportLiveStreaming";
        /// <summary>
        /// The ONVIF video keys from here to codec_profile_name are written only for Onvif,
        /// GarraRexMPOnvif and GarraRexMQOnvif sites when camera settings are uploaded.
        /// </summary>
        public const string INI_CAMERAS_KEY_CAM_VIDEO_CONFIG_NAME = "video_config_name";
        public const string INI_CAMERAS_KEY_CAM_CONNECTION_MODE = "connection_mode";
        public const string INI_CAMERAS_KEY_CAM_CONNECTION_MODE_PORT = "connection_mode_port";
        public const string INI_CAMERAS_KEY_CAM_RESOLUTION_MODE = "resolution_mode";
        public const string INI_CAMERAS_KEY_CAM_STREAM = "stream";
        public const string INI_CAMERAS_KEY_CAM_CODEC = "codec";
        public const string INI_CAMERAS_KEY_CAM_QUALITY = "quality";
        public const string INI_CAMERAS_KEY_CAM_CODEC_PROFILE_NAME = "codec_profile_name";
        public const string INI_CAMERAS_KEY_CAM_DISPLAY_NAME = "display_name";
        public const string INI_FILE_LOGGING_CONNECTION = "nxr_logging_connection";
        public const string INI_FILE_LOGGING_RECORDING = "nxr_logging_recording";
        public const string INI_FILE_LOGGING_ERROR = "nxr_logging_error";
        public const string INI_FILE_LOGGING_SUMMARY_REPORT = "nxr_summary_report";
        public const string INI_LOGGING_SECTION_GENERAL = "GENERAL";
        public const string INI_LOGGING_KEY_GENERAL_NUM_LOG = "num_log";
        public const string INI_LOGGING_KEY_GENERAL_CURRENT_FILE_NUM = "cur_file_num";
        public const string INI_LOGGING_KEY_ENTRY_CAM = "cam";
        public const string INI_LOGGING_KEY_ENTRY_TYPE = "type";
        public const string INI_LOGGING_KEY_SUMMARY_ENTRY_INFO = "s_info";
        public const string INI_LOGGING_KEY_ENTRY_TIME = "time";
        /// <summary>
        /// Status file fetched from the recorder's web root; its per-camera sections use the same
        /// CAM_ plus slot number names as the camera file.
        /// </summary>
        public const string INI_FILE_STATUS = "nxr_status.dat";
        public const string INI_STATUS_SECTION_GENERAL = "GENERAL";
        public const string INI_STATUS_KEY_GENERAL_CURRENT_TIME_INDEX = "c_time_idx";
        /// <summary>
        /// Same text as INI_CAMERAS_SECTION_CAM; the status reader builds its section names from
        /// that constant.
        /// </summary>
        public const string INI_STATUS_SECTION_CAM = "CAM_";
        public const string INI_STATUS_KEY_CAM_IP = "ip";
        public const string INI_STATUS_KEY_CAM_CONNECTION = "connect_s";
        /// <summary>
        /// The _time keys hold timestamps that GetNXRStatusFromNXR cuts at fixed positions: hour at
        /// 0, minute at 3, second at 6, day at 9, month at 12 and a four-digit year at 15.
        /// </summary>
        public const string INI_STATUS_KEY_CAM_CONNECTION_TIME = "time_c";
        public const string INI_STATUS_KEY_CAM_CONNECTION_ERROR_CODE = "connect_e";
        public const string INI_STATUS_KEY_CAM_ALARM = "alarm";
        public const string INI_STATUS_KEY_CAM_ALARM_TIME = "time_a";
        public const string INI_STATUS_KEY_CAM_MOTION = "motion";
        public const string INI_STATUS_KEY_CAM_MOTION_TIME = "time_m";
        public const string INI_STATUS_KEY_CAM_VIDEOLOSS = "videoloss";
        public const string INI_STATUS_KEY_CAM_VIDEOLOSS_TIME = "time_v";
        public const string INI_STATUS_KEY_CAM_RECORDING_TYPE = "rec";
        public const string INI_STATUS_KEY_CAM_RECORDING_TYPE_TIME = "time_r";
        public const string INI_STATUS_KEY_CAM_RECORDING_STATUS = "status_rec";
        public const string INI_STATUS_KEY_CAM_RECORDING_STATUS_TIME = "time_sr";
        public const string INI_STATUS_KEY_CAM_CURRENT_FRAME_RATE = "c_fps";
        public const string INI_STATUS_KEY_CAM_TARGET_FRAME_RATE = "t_fps";
        public const string INI_STATUS_KEY_CAM_PUT_FRAME_ERROR = "frame_e";
        public const string INI_STATUS_KEY_CAM_ERROR_CODE = "err_code";
        public const string INI_STATUS_KEY_CAM_CURRENT_RECORDING_RESOLUTION = "c_res";
        public const string INI_STATUS_KEY_CAM_TARGET_RECORDING_RESOLUTION = "t_res";
        /// <summary>
        /// Value of the form status,days in the GENERAL section; the first number is cast to
        /// NXRLicenseStatus and the second is the days left, so 1,30 reads as Registered with 30
        /// days.
        /// </summary>
        public const string INI_STATUS_KEY_LICENSE_STATUS = "licence_status";
        /// <summary>
        /// Settings file downloaded at the start of every login check; its REC section holds the
        /// passwords, feature flags, camera licence code and frame-rate limits.
        /// </summary>
        public const string INI_FILE_SOFTWARE_SETTINGS = "nxr_settings.ini";
        public const string INI_SOFTWARE_SETTINGS_SECTION_REC = "REC";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_SOFTWARE_VERSION = "version";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_NUM_OF_PARTITION = "num_of_partition";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_PARTITION = "partition_";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_PARTITION_SIZE = "_size";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_PARTITION_REC_SIZE = "_rec_size";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_RETENTION = "retention_day";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_RETENTION_TIME = "retention_time";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_RETENTION_ENABLED = "retention_enabled";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_IS_FIXED = "is_fixed";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_IS_AUDIO_ON = "is_audio_on";
        /// <summary>
        /// Stored encrypted; CanLoginNXR decrypts them with Encryption and compares the result with
        /// the NXR's password.
        /// </summary>
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_ADMIN_PASSWORD = "a_pwd";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_USER_PASSWORD = "u_pwd";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_IS_TIME_SYNC_STARTED = "time_sync";
        /// <summary>
        /// Camera licence code: 1, 2 and 3 stand for 16, 32 and 64 cameras; other values leave the
        /// NXR's maxCamera unchanged.
        /// </summary>
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_LICENCE_MAX_NUM_OF_CAMERA = "lmc";
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_ADMIN_ADVANCED_PASSWORD = "a_adv_pwd";
        /// <summary>
        /// Compared in plain text with 1, unlike the live-stream and video-comment flags, which are
        /// decrypted before the comparison.
        /// </summary>
        public const string INI_SOFTWARE_SETTINGS_KEY_REC_SUPPORT_ADVANCED_SECURITY = "a_adv_sec";
        public const string INI_SOFTWARE_SETTINGS_KEY_SUPPORT_VIDEO_COMMENT = "video_comment";
        public const string INI_SOFTWARE_SETTINGS_KEY_SUPPORT_LIVE_STREAM = "IsSupportLiveStreaming";
        /// <summary>
        /// Frame-rate limits and ratios; where a key is missing, the workers fall back to 1600
        /// total, 12 MX and 25 NX, and to ratios of 8 for HD, 4 for full and 1 for quad.
        /// </summary>
        public const string INI_SOFTWARE_SETTINGS_KEY_TOTAL_FRAME_RATE_LIMIT = "total_frame_rate_limit";
        public const string INI_SOFTWARE_SETTINGS_KEY_MX_FRAME_RATE_LIMIT = "mx_frame_rate_limit";
        public const string INI_SOFTWARE_SETTINGS_KEY_NX_FRAME_RATE_LIMIT = "nx_frame_rate_limit";
        public const string INI_SOFTWARE_SETTINGS_KEY_HD_FRAME_RATE_RATIO = "hd_frame_rate_ratio";
        public const string INI_SOFTWARE_SETTINGS_KEY_FULL_FRAME_RATE_RATIO = "full_frame_rate_ratio";
        public const string INI_SOFTWARE_SETTINGS_KEY_QUAD_FRAME_RATE_RATIO = "quad_frame_rate_ratio";
        public const string INI_FILE_SITE_INFO = "SiteInfo.dat";
        public const string INI_SITE_INFO_UPDATE_TIME = "update_time";
        public const string INI_SITE_INFO_HD_RES = "hd_resolution";
        public const string INI_FILE_LOG_SYSTEM_ERROR = "log_system_error";
        /// <summary>
        /// Main system info file; its RaidInfo section gives NumOfRaid and RaidStatus for
        /// GetSiteSystemInfoInfoFromNXR.
        /// </summary>
        public const string INI_FILE_LOG_MAIN_SYSTEM_INFO = "log_main_system_info.dat";
        public const string INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO = "RaidInfo";
        public const string INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO_NUM_OF_RAID = "NumOfRaid";
        public const string INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO_RAID_STATUS = "RaidStatus";
        public const string INI_SYSTEM_ERROR_LOG = "log_system_error.dat.clear";
        public const string INI_SOFTWARE_SETTINGS_SECTION_WEB = "WEB";
        public const string INI_SOFTWARE_SETTINGS_KEY_WEB_PORT = "port";
        public const string INI_SOFTWARE_SETTINGS_SECTION_PS = "PS";
        public const string INI_SOFTWARE_SETTINGS_KEY_PS_PORT = "port";
        public const string INI_FILE_PSSE = "PSSESettings.ini";
        public const string REC_PATH_NAME = "REC_NXR";
        public const string SUMMARY_REPORT_TEXT_FILE_NAME = "nxr_summary.txt";
        public const string SUMMARY_REPORT_OLD_TEXT_FILE_NAME = "nxr_summary_old.txt";
        public const int SUMMARY_REPORT_ENTRY_COUNT_NUMBER_OF_BYTE = 7;
        public const int SUMMARY_REPORT_MAX_NUMBER_OF_ENTRY = 64;
        public const string NXR_WEB_CMD_UPDATE_INI = "update_ini.csp?";
        /// <summary>
        /// Prefix of the file-name parameter in the update_ini.csp command that the camera-settings
        /// upload builds.
        /// </summary>
        public const string NXR_WEB_CMD_INI_FILE = "f_name=";
        public const string NXR_WEB_CMD_SESSION = "session=";
        public const string NXR_WEB_RET_SAVED = "saved.txt";
        /// <summary>
        /// A camera-settings batch counts as saved only when the response text contains this string
        /// somewhere.
        /// </summary>
        public const string HTTP_REQUEST_SUCCESS_RESPONSE = "Setting Saved!";

        /// <summary>
        /// Target of PostMessageWithResponse. PostNXRSettingsFiles, PostNXRRecordingFiles and
        /// PostRecordingCamSettings set it to the NXR's address and port, and each post replaces it
        /// with the result of StartDecodeSureLink.
        /// </summary>
        private string m_url = "http://127.0.0.1:8010";
        public string URL
        {
            get { return m_url; }
        }
        /// <summary>
        /// Seconds the Post methods wait to acquire m_lockProcessingThread before giving up and
        /// returning false.
        /// </summary>
        private const int DEFAULT_POST_TIMEOUT_IN_SEC = 20;
        /// <summary>
        /// Milliseconds: the timeout for each GET in PostMessageWithListOfStringResponse, and the
        /// time Close waits for the worker thread.
        /// </summary>
        private const int DEFAULT_TIME_OUT_TIME = 5000;
        /// <summary>
        /// Seconds the database-update job waits for an acknowledgement from m_ic for each recorder
        /// that has cameras.
        /// </summary>
        private const int DEFAULT_HTTP_WEB_REQUEST_TIME_OUT_IN_SECOND = 15;

        /// <summary>
        /// Schedule strings count time in units of MINUTE_PER_UNIT minutes, so a day is 1440 / 10 =
        /// 144 units and a week 1008. These are public static fields, not constants, so changing
        /// one changes every schedule conversion.
        /// </summary>
        static public int MINUTE_PER_UNIT = 10;
        static public int MINUTE_PER_DAY = 1440;
        static public int MINUTE_PER_HOUR = 60;

        /// <summary>
        /// Milliseconds the worker sleeps between polls of _processingType, so a queued job starts
        /// about 125 ms after it is posted at the earliest.
        /// </summary>
        private const int DEFAULT_THREAD_UPDATE_TIME_IN_MINSECOND = 125;
        /// <summary>
        /// Written by the worker just before BeginInvoke, then read and reset to None by
        /// m_processingThread_ProgressChanged on the handle's thread.
        /// </summary>
        private volatile ReportProgressTypes _currentReportProgressType;
        /// <summary>
        /// Limit on the ONVIF cameras kept by GetSiteRecordingInfoFromNXR; -1 means no limit.
        /// </summary>
        private int m_maxNumOfOnvifSiteAllowed;

        /// <summary>
        /// Bit mask of the recording triggers in a schedule entry: bit 1 is normal, bit 2 on event,
        /// bit 4 on motion. Mask 5, for example, reads as Normal and Motion with Event off.
        /// </summary>
        public class ScheduleTypes
        {
            private static int kNormalMask = 0x01;//00000001
            private static int kOnEventMask = 0x02;//00000010
            private static int kOnMotionMask = 0x04;//00000100
            public static int kNormalOnly = kNormalMask;
            private int m_mask = 0x01;//default is normal only
            public ScheduleTypes()
            {
                Mask = kNormalOnly;
            }

            public ScheduleTypes(int mask)
            {
                Mask = mask;
            }

            public int Mask
            {
                get { return m_mask; }
                set { m_mask = value; }
            }

            /// <summary>
            /// Setting a flag touches only its own bit: with mask 1, setting Motion true gives 5,
            /// and then setting Normal false gives 4.
            /// </summary>
            public bool Normal
            {
                get { return ((m_mask & kNormalMask) != 0); }
                set
                {
                    if (value)
                        m_mask |= kNormalMask;
                    else
                        m_mask &= ~kNormalMask;
                }
            }
            public bool Event
            {
                get { return ((m_mask & kOnEventMask) != 0); }
                set
                {
                    if (value)
                        m_mask |= kOnEventMask;
                    else
                        m_mask &= ~kOnEventMask;
                }
            }
            public bool Motion
            {
                get { return ((m_mask & kOnMotionMask) != 0); }
                set
                {
                    if (value)
                        m_mask |= kOnMotionMask;
                    else
                        m_mask &= ~kOnMotionMask;
                }
            }
        }

        /// <summary>
        /// One schedule block of a settings template. It is a struct, but WeekdayList and
        /// ScheduleType are reference types, so copies of a value share the same list and mask
        /// object.
        /// </summary>
        public struct NXRSchSettings
        {
            /// <summary>
            /// Only the time of day is used when converting to recorder strings; the reader builds
            /// both times on a fixed base date.
            /// </summary>
            DateTime m_startDateTime;
            DateTime m_endDateTime;
            /// <summary>
            /// Each weekday in the list becomes its own schedule string when converted for the
            /// recorder.
            /// </summary>
            List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY> m_weekdayList;
            ScheduleTypes m_scheduleType;
            NXRRecordingResolution m_recResolution;
            NXRRecordingFrameRate m_recFrameRate;
            public DateTime StartDateTime
            {
                get { return m_startDateTime; }
                set { m_startDateTime = value; }
            }
            public DateTime EndDateTime
            {
                get { return m_endDateTime; }
                set { m_endDateTime = value; }
            }
            public List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY> WeekdayList
            {
                get { return m_weekdayList; }
                set { m_weekdayList = value; }
            }
            public ScheduleTypes ScheduleType
            {
                get { return m_scheduleType; }
                set { m_scheduleType = value; }
            }
            public NXRRecordingResolution RecResolution
            {
                get { return m_recResolution; }
                set { m_recResolution = value; }
            }
            public NXRRecordingFrameRate RecFrameRate
            {
                get { return m_recFrameRate; }
                set { m_recFrameRate = value; }
            }
        }

        /// <summary>
        /// RAID summary read from the main system info file; NumOfRaid stays 0 and RaidStatus stays
        /// Normal when the file or a key is missing.
        /// </summary>
        public struct NXRSiteMainSystemInfo
        {
            public int NumOfRaid;
            public RaidControlGlobal.RaidStatusType RaidStatus;
        }

        /// <summary>
        /// States of the worker thread. None means idle and is the only state in which the Post
        /// methods accept a new job. The two GetAllNXRFor states wait for m_ic's NXR list and are
        /// moved on by m_ic_OnNXRReceivedEvent; the Post states listed in
        /// m_processingThread_DoWork's switch are carried out there.
        /// </summary>
        public enum ProcessingTypes
        {
            None = 0,
            PostRecordingCamSettings = 1,
            GetAllNXRForUpdateAllRecordingInfo = 2,
            PostUpdateAllRecordingInfoFromSureRecToDB = 3,
            GetAllNXRForGetSureRecStatus = 4,
            PostGetAllSureRecStatus = 5,
            PostGetSureRecStatus = 6,
            PostUpdateSureRecAllSettings = 7,
            PostUpdateErrorLogToDB = 8,
            PostNXRSettingFile = 9,
            PostNXRRecordingFile = 10
        }

        /// <summary>
        /// Which result m_processingThread_ProgressChanged should raise; set by the Report methods,
        /// one value per public result event.
        /// </summary>
        private enum ReportProgressTypes
        {
            None = 0,
            PostRecordingCamSettings = 1,
            PostUpdateAllRecordingInfoFromSureRecToDB = 2,
            PostGetAllSureRecStatus = 3,
            PostGetSureRecStatus = 4,
            PostNXRSettingFile = 5,
            PostNXRRecordingFile = 6
        }

        /// <summary>
        /// Signature of the callback passed to m_ic.GetAllNXR; m_nxrRecvDel binds it to
        /// m_ic_OnNXRReceivedEvent.
        /// </summary>
        public delegate void NXRReceiveDel(object sender, GarraRex.Objects.NXR[] nxrs);
        /// <summary>
        /// Callbacks passed to m_ic with the update and delete calls; both are bound to handlers
        /// that set m_autoResetEventForPostDBUpdate.
        /// </summary>
        private delegate void UpdateNXRSiteRecordingInfoReceivedDel(object sender, bool isSuccess);
        private delegate void DeleteNXRSiteRecordingInfoReceivedDel(object sender, bool isSuccess);

        public enum NXRSiteStatusConnectionStatus
        {
            Disconnected = 0,
            Connected = 1
        }

        /// <summary>
        /// Error codes read from each camera's err_code key in the status file. The number is cast
        /// directly, so a code without a member here keeps its raw value.
        /// </summary>
        public enum NXRSiteStatusConnectionError
        {
            NoError = 0,
            LoginAndUserNameError = -2001,
            InvalidRegistrationCheck = -2117,
            WrongAccessMode = -2119,
            SerialNoNotMatch = -2126,
            ExcessRecordingStream = -2127
            
        }

        /// <summary>
        /// State and time of one camera event. Status is the raw number from the status file; Time
        /// is the parsed timestamp, or the current time when the text can't be parsed.
        /// </summary>
        [Serializable]
        public class NXRSiteEventStatus
        {
            private int m_status;
            private DateTime m_time;

            public int Status
            {
                get { return m_status; }
                set { m_status = value; }
            }

            public DateTime Time
            {
                get { return m_time; }
                set { m_time = value; }
            }
        }

        public enum NXRSiteStatusRecordingStatus
        {
            NotRecording = 0,
            Recording = 1
        }

        /// <summary>
        /// Cast from the first number of the licence_status value, so -1 is Expired, 0 Evaluation
        /// and 1 Registered.
        /// </summary>
        public enum NXRLicenseStatus
        {
            Expired = -1,
            Evaluation = 0,
            Registered = 1,
        }


        /// <summary>
        /// Status of one occupied camera slot, combining the recorder's status file with its camera
        /// file and the site tree; built by GetNXRStatusFromNXR.
        /// </summary>
        [Serializable]
        public class NXRSiteStatus
        {
            /// <summary>
            /// The licence fields come from the status file's GENERAL section, so every slot of one
            /// recorder carries the same values.
            /// </summary>
            private NXRLicenseStatus m_nxrLicenseState;
            private int m_noOfDayToExpired;
            private int m_nxrID;
            private string m_siteID;
            private string m_serialNo;
            private string m_ip;
            /// <summary>
            /// Zero-based slot index; the slot's INI section is CAM_ followed by this index plus
            /// one.
            /// </summary>
            private int m_nxrCamIndex;
            private NXRSiteStatusConnectionStatus m_connectionStatus;
            private DateTime m_connectionTime;
            private NXRSiteEventStatus m_alarmStatus;
            private NXRSiteEventStatus m_motionStatus;
            private NXRSiteEventStatus m_videoLossStatus;

            private NXRRecordingType m_recordingType;
            private DateTime m_recordingTypeTime;
            private NXRSiteStatusRecordingStatus m_recordingStatus;
            private DateTime m_recordingStatusTime;
            private int m_currentFrameRate;
            private int m_targetFrameRate;
            private int m_putFrameError;
            private NXRSiteStatusConnectionError m_errorCode;
            /// <summary>
            /// Kept as the status file's raw text, while TargetResolution is converted through
            /// ConvertNXRValueToNXRRecordingResolution.
            /// </summary>
            private string m_currentResolution;
            private NXRRecordingResolution m_targetResolution;

            public NXRLicenseStatus NxrLicenseState
            {
                get { return m_nxrLicenseState; }
                set { m_nxrLicenseState = value; }
            }

            public int NxrID
            {
                get { return m_nxrID; }
                set { m_nxrID = value; }
            }

            public int NoOfDayToExpired
            {
                get { return m_noOfDayToExpired; }
                set { m_noOfDayToExpired = value; }
            }

            public string SiteID
            {
                get { return m_siteID; }
                set { m_siteID = value; }
            }

            public string SerialNo
            {
                get { return m_serialNo; }
                set { m_serialNo = value; }
            }


            public string IP
            {
                get { return m_ip; }
                set { m_ip = value; }
            }

            public int NxrCamIndex
            {
                get { return m_nxrCamIndex; }
                set { m_nxrCamIndex = value; }
            }

            public NXRSiteStatusConnectionStatus ConnectionStatus
            {
                get { return m_connectionStatus; }
                set { m_connectionStatus = value; }
            }

            public DateTime ConnectionTime
            {
                get { return m_connectionTime; }
                set { m_connectionTime = value; }
            }

            public NXRSiteEventStatus AlarmStatus
            {
                get { return m_alarmStatus; }
                set { m_alarmStatus = value; }
            }

            public NXRSiteEventStatus MotionStatus
            {
                get { return m_motionStatus; }
                set { m_motionStatus = value; }
            }

            public NXRSiteEventStatus VideoLossStatus
            {
                get { return m_videoLossStatus; }
                set { m_videoLossStatus = value; }
            }

            public NXRRecordingType RecordingType
            {
                get { return m_recordingType; }
                set { m_recordingType = value; }
            }

            public DateTime RecordingTypeTime
            {
                get { return m_recordingTypeTime; }
                set { m_recordingTypeTime = value; }
            }

            public NXRSiteStatusRecordingStatus RecordingStatus
            {
                get { return m_recordingStatus; }
                set { m_recordingStatus = value; }
            }

            public DateTime RecordingStatusTime
            {
                get { return m_recordingStatusTime; }
                set { m_recordingStatusTime = value; }
            }

            public int CurrentFrameRate
            {
                get { return m_currentFrameRate; }
                set { m_currentFrameRate = value; }
            }

            public int TargetFrameRate
            {
                get { return m_targetFrameRate; }
                set { m_targetFrameRate = value; }
            }

            public int PutFrameError
            {
                get { return m_putFrameError; }
                set { m_putFrameError = value; }
            }

            public NXRSiteStatusConnectionError ErrorCode
            {
                get { return m_errorCode; }
                set { m_errorCode = value; }
            }

            public string CurrentResolution
            {
                get { return m_currentResolution; }
                set { m_currentResolution = value; }
            }

            public NXRRecordingResolution TargetResolution
            {
                get { return m_targetResolution; }
                set { m_targetResolution = value; }
            }
        }

        /// <summary>
        /// Result for one recorder in a status query. The worker sets NxrSiteState only when the
        /// recorder was reached; otherwise it stays null and both flags are false.
        /// </summary>
        public class NXRAllSiteStatus
        {
            private int m_nxrID;
            private List<NXRSiteStatus> m_nxrSiteState;
            private bool m_isConnected;
            private bool m_isAuthorized;
            private bool m_isSupportVideoComment;
            public bool IsSupportVideoComment
            {
                get { return m_isSupportVideoComment; }
                set { m_isSupportVideoComment = value; }
            }
            public int NxrID
            {
                get { return m_nxrID; }
                set { m_nxrID = value; }
            }

            public List<NXRSiteStatus> NxrSiteState
            {
                get { return m_nxrSiteState; }
                set { m_nxrSiteState = value; }
            }

            public bool IsConnected
            {
                get { return m_isConnected; }
                set { m_isConnected = value; }
            }

            public bool IsAuthorized
            {
                get { return m_isAuthorized; }
                set { m_isAuthorized = value; }
            }
        }

        //Event delegation
        public delegate void PostRecordingCamSettingsEvent(bool result, bool isAuthorizedLogin);
        /// <summary>
        /// Raised with (result, isAuthorizedLogin). A pair of false, false means the login or the
        /// rights check failed; false, true means an upload failed, nothing was sent or an
        /// exception occurred; true, true means every batch was saved.
        /// </summary>
        public event PostRecordingCamSettingsEvent OnPostRecordingCamSettingsEvent;
        public delegate void PostUpdateAllRecordingInfoFromSureRecToDBEvent(bool result, List<int> nxrCannotBeUpdatedList, List<int> nxrNotAutorizedList);
        /// <summary>
        /// Receives the worker's own failure lists, which are cleared at the start of the next
        /// update, so handlers that keep them must copy them.
        /// </summary>
        public event PostUpdateAllRecordingInfoFromSureRecToDBEvent OnPostUpdateAllRecordingInfoFromSureRecToDBEvent;
        public delegate void PostGetAllNXRStatusFromSureRecEvent(List<NXRAllSiteStatus> allNXRSiteStatus);
        /// <summary>
        /// Both status events hand over _resultAllNXRAllSiteStatusList itself; the next
        /// PostGetAllSureRecStatus or PostGetAllSureRecStatusWithKnownNxrList clears it.
        /// </summary>
        public event PostGetAllNXRStatusFromSureRecEvent OnPostGetAllNXRStatusFromSureRecEvent;
        public delegate void PostGetNXRStatusFromSureRecEvent(List<NXRAllSiteStatus> allNXRSiteStatus);
        public event PostGetNXRStatusFromSureRecEvent OnPostGetNXRStatusFromSureRecEvent;
        public delegate void PostSettingFileReceivedEvent(NXRSettingObj nxrSettingObject, LoginResultObj loginResultObj);
        /// <summary>
        /// Carries the NXRSettingObj parsed after login together with the login result; on failure
        /// the settings object is whatever an earlier job left there, possibly null.
        /// </summary>
        public event PostSettingFileReceivedEvent OnPostSettingFileReceivedEvent;
        public delegate void PostRecordingFileReceivedEvent(List<NXRSiteRecordingInfo> nXRSiteRecordingInfoList);
        /// <summary>
        /// Carries the list from GetSiteRecordingInfoFromNXRWithoutAddNXR, which is empty when the
        /// recorder can't be reached or the login fails.
        /// </summary>
        public event PostRecordingFileReceivedEvent OnPostRecordingFileReceivedEvent;
        /// <summary>
        /// WinForms timer armed while a response body is read; when it ticks, it closes the current
        /// response. The main constructor sets its interval to 30 seconds.
        /// </summary>
        private System.Windows.Forms.Timer m_requestTimeOutTimer = new System.Windows.Forms.Timer();
       

        #endregion
        #region Private variables
        /// <summary>
        /// Login result handed to OnPostSettingFileReceivedEvent.
        /// </summary>
        private LoginResultObj m_loginResultObj;
        /// <summary>
        /// Recorders for the current job: a one-element array from the single-recorder Post
        /// methods, the array given to PostGetAllSureRecStatusWithKnownNxrList, or the list
        /// delivered to m_ic_OnNXRReceivedEvent. Jobs that work on a single recorder use element 0.
        /// </summary>
        private GarraRex.Objects.NXR[] m_tempNxrList;
        /// <summary>
        /// The caller's list from PostRecordingCamSettings. It is kept by reference and read later
        /// by the worker, so the caller must not change it before the result event.
        /// </summary>
        private List<NXRSiteRecordingInfo> m_tempNXRSiteRecordingInfoList;
        /// <summary>
        /// IDs of the recorders that couldn't be reached, and of those reached without the right to
        /// change settings, during the last database update.
        /// </summary>
        private volatile List<int> _nxrCannotBeUpdatedList = new List<int>();
        private volatile List<int> _nxrNotAuthorizedList = new List<int>();
        /// <summary>
        /// Delegate instances kept so that the same callbacks are passed with every m_ic request.
        /// </summary>
        private NXRReceiveDel m_nxrRecvDel;
        private UpdateNXRSiteRecordingInfoReceivedDel m_updateNXRSiteRecordingInfoReceivedDel;
        private DeleteNXRSiteRecordingInfoReceivedDel m_deleteNXRSiteRecordingInfoReceivedDel;
        /// <summary>
        /// Settings parsed by the PostNXRSettingFile job; a new object is created on each
        /// successful, connected login.
        /// </summary>
        private NXRSettingObj m_nXRSettingObj;
        private List<NXRSiteRecordingInfo> m_nXRSiteRecordingInfo;
        private SiteTreeViewManager m_siteTreeViewManager;
        /// <summary>
        /// Set by Close; the worker checks it once per poll and then leaves its loop.
        /// </summary>
        private volatile bool _isStoppingProcessingThread;
        /// <summary>
        /// Guards _processingType and the job inputs. The worker holds it for the whole of each
        /// job, and m_processingThread_ProgressChanged takes it too, so a result event can't run
        /// while a job is in progress.
        /// </summary>
        private readonly object m_lockProcessingThread = new object();
        private IC.VVInfoClient m_ic;
        /// <summary>
        /// Current worker state. It is public, so code outside this class can read or set it.
        /// </summary>
        public volatile ProcessingTypes _processingType;
        /// <summary>
        /// Success flag of the last job, read by m_processingThread_ProgressChanged.
        /// </summary>
        private volatile bool _processingReturn;
        private Thread m_processDataThread;
        /// <summary>
        /// Used to name the worker thread.
        /// </summary>
        private int m_instanceIndex;
        /// <summary>
        /// Second argument of OnPostRecordingCamSettingsEvent.
        /// </summary>
        private volatile bool _isAuthorizedLogin;
        /// <summary>
        /// Set by both the update and the delete acknowledgement handlers; the database job waits
        /// on it after sending a recorder's new rows.
        /// </summary>
        private System.Threading.AutoResetEvent m_autoResetEventForPostDBUpdate = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Runs when the read timer expires: it stops the timer and closes the current response, so
        /// the reading method's finally finds nothing left to close.
        /// </summary>
        private void m_requestTimeOutTimer_Tick(object sender, EventArgs e)
        {
            m_requestTimeOutTimer.Stop();
            if (m_httpWebResponse != null)
            {
                m_httpWebResponse.Close();
                m_httpWebResponse = null;
            }
        }

        /// <summary>
        /// Signalled by RespCallback when a response, or its failure, arrives; the three posting
        /// methods block on it, and AbortHttpRequest sets it if aborting throws.
        /// </summary>
        private System.Threading.AutoResetEvent m_autoResetEventBlockGetResponse = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Signalled by onSlinkResolveDone; StartDecodeSureLink blocks on it until resolution ends.
        /// </summary>
        private System.Threading.AutoResetEvent m_sureLINKDecodeBlockGetResponse = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Serializes the HTTP methods, which share m_httpWebResponse, m_tempHttpWebRequest and the
        /// single response wait handle.
        /// </summary>
        private readonly object m_lockHTTPRequest = new object();
        /// <summary>
        /// Status results built by the status jobs and handed to the status events.
        /// </summary>
        private volatile List<NXRAllSiteStatus> _resultAllNXRAllSiteStatusList = new List<NXRAllSiteStatus>();
        
        /// <summary>
        /// Response of the request in flight. RespCallback writes it on a pool thread, and the
        /// posting method that waited for it reads and then closes it.
        /// </summary>
        private HttpWebResponse m_httpWebResponse;

        /// <summary>
        /// Static, so it is shared by every instance: local copies are named only by recorder ID
        /// and file, so two instances working on the same recorder write the same paths.
        /// </summary>
        private static object m_lockIniFileReadWrite = new object();
        /// <summary>
        /// Reused by GetSiteRecordingInfoFromNXR, which clears and refills it on each call and
        /// returns this same instance.
        /// </summary>
        private List<NXRSiteRecordingInfo> m_infoList = new List<NXRSiteRecordingInfo>();

        /// <summary>
        /// The request in flight, kept so that AbortHttpRequest can cancel it from another thread.
        /// </summary>
        private HttpWebRequest m_tempHttpWebRequest;
        /// <summary>
        /// URL being resolved; StartDecodeSureLink sets it, and onSlinkResolveDone may replace it
        /// with the resolved host and port.
        /// </summary>
        private Uri m_sureLINKDecodeIP;

        private SlinkManager m_slinkManager;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Dvoid
        /// <summary>
        /// Main constructor: subscribes to m_ic's NXR list and database acknowledgement events,
        /// sets up the read timer and creates the window handle, whose HandleCreated event starts
        /// the worker thread.
        /// </summary>
        public NXRSettingsManager(SiteTreeViewManager siteTreeViewManager, IC.VVInfoClient ic, int instanceIndex, int maxNumOfOnvifSiteAllowed, SlinkManager slinkManager)
        {
            InitializeComponent();
            m_siteTreeViewManager = siteTreeViewManager;
            m_maxNumOfOnvifSiteAllowed = maxNumOfOnvifSiteAllowed;
            m_slinkManager = slinkManager;
            m_ic = ic;
            m_instanceIndex = instanceIndex;
            m_ic.OnNXRReceivedEvent += new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
            m_ic.OnUpdateNXRSiteRecordingInfoAck += new IC.VVInfoClient.UpdateNXRSiteRecordingInfoAck(m_ic_OnUpdateNXRSiteRecordingInfoAck);
            m_ic.OnDeleteNXRSiteRecordingInfoAck += new IC.VVInfoClient.DeleteNXRSiteRecordingInfoAck(m_ic_OnDeleteNXRSiteRecordingInfoAck);
            // The same handlers, wrapped again as delegates that are passed as callbacks with each
            // m_ic request.
            m_nxrRecvDel = new NXRReceiveDel(m_ic_OnNXRReceivedEvent);
            m_updateNXRSiteRecordingInfoReceivedDel = new UpdateNXRSiteRecordingInfoReceivedDel(m_ic_OnUpdateNXRSiteRecordingInfoAck);
            m_deleteNXRSiteRecordingInfoReceivedDel = new DeleteNXRSiteRecordingInfoReceivedDel(m_ic_OnDeleteNXRSiteRecordingInfoAck);

            // 30 seconds; the timer is started only while a response body is being read.
            m_requestTimeOutTimer.Interval = 30*1000;
            m_requestTimeOutTimer.Tick += new EventHandler(m_requestTimeOutTimer_Tick);
            m_requestTimeOutTimer.Stop();
            // The handler is attached before CreateHandle, so the worker starts during the
            // constructor, and the handle belongs to the constructing thread; BeginInvoke from the
            // Report methods therefore runs on that thread's message loop.
            this.HandleCreated += new EventHandler(NXRSettingsManager_HandleCreated);
            this.CreateHandle();
        }

        private void onSlinkResolveDone(GarraRexSureLink slinkEng, string url, int slinkLastError, int urlType, string ip, int port)
        {
            if (slinkLastError >= 0 && !String.IsNullOrEmpty(ip) && port > 0)
            {
                if (ip != "" && port > 0)
                {
                    // AbsolutePath keeps the path but not the query string of the original URL.
                    string s = m_sureLINKDecodeIP.AbsolutePath;
                    m_sureLINKDecodeIP = new Uri("http://" + ip + ":" + port + s);
                }

                m_sureLINKDecodeBlockGetResponse.Set();
                return;
            }
            // On failure the URL is left as it was, so the request goes to the unresolved host.
            m_sureLINKDecodeBlockGetResponse.Set();
        }


        /// <summary>
        /// Starts the worker thread once the handle exists, so its BeginInvoke calls have a handle
        /// to post to.
        /// </summary>
        private void NXRSettingsManager_HandleCreated(object sender, EventArgs e)
        {
            m_processDataThread = new Thread(m_processingThread_DoWork);
            m_processDataThread.Start();

        }

        /// <summary>
        /// Parameterless constructor: m_ic and m_siteTreeViewManager are null, and no slink
        /// manager, timer interval or timer handler is set up, but the worker thread is still
        /// started.
        /// </summary>
        public NXRSettingsManager()
        {
            InitializeComponent();
            m_siteTreeViewManager = null;
            m_ic = null;
            this.HandleCreated += new EventHandler(NXRSettingsManager_HandleCreated);
            this.CreateHandle();
        }

        /// <summary>
        /// Delete acknowledgement from m_ic; the result flag is ignored, and the waiting database
        /// job is released.
        /// </summary>
        void m_ic_OnDeleteNXRSiteRecordingInfoAck(object sender, bool isSuccess)
        {
            m_autoResetEventForPostDBUpdate.Set();
        }

        /// <summary>
        /// Runs on the handle's thread through BeginInvoke, raises the event named by
        /// _currentReportProgressType and then resets it to None. Because it takes
        /// m_lockProcessingThread, it runs only after the worker has left the job that queued it.
        /// </summary>
        private void m_processingThread_ProgressChanged()
        {
            lock (m_lockProcessingThread)
            {
                switch (_currentReportProgressType)
                {
                    case ReportProgressTypes.PostRecordingCamSettings:
                        // Cleared here as well as in the Report method, so the state is idle
                        // before subscribers run and they can post the next job from their
                        // handler.
                        _processingType = ProcessingTypes.None;
                        if (OnPostRecordingCamSettingsEvent != null)
                        {
                            OnPostRecordingCamSettingsEvent(_processingReturn, _isAuthorizedLogin);
                        }
                        // Logs the user's operation through m_ic as translated Success or Failed.
                        if (_processingReturn)
                        {
                            m_ic.LogUserOperation(GarraRex.Objects.UserOperation.UpdatedNXRRecordingSettings, LangTranslator.Translate("Success"));
                        }
                        else
                        {
                            m_ic.LogUserOperation(GarraRex.Objects.UserOperation.UpdatedNXRRecordingSettings, LangTranslator.Translate("Failed"));
                        }
                        break;
                    case ReportProgressTypes.PostUpdateAllRecordingInfoFromSureRecToDB:
                        if (OnPostUpdateAllRecordingInfoFromSureRecToDBEvent != null)
                        {
                            OnPostUpdateAllRecordingInfoFromSureRecToDBEvent(_processingReturn, _nxrCannotBeUpdatedList, _nxrNotAuthorizedList);
                        }
                        break;
                    case ReportProgressTypes.PostGetAllSureRecStatus:
                        if (OnPostGetAllNXRStatusFromSureRecEvent != null)
                        {
                            OnPostGetAllNXRStatusFromSureRecEvent(_resultAllNXRAllSiteStatusList);
                        }
                        break;
                    case ReportProgressTypes.PostGetSureRecStatus:
                        if (OnPostGetNXRStatusFromSureRecEvent != null)
                        {
                            OnPostGetNXRStatusFromSureRecEvent(_resultAllNXRAllSiteStatusList);
                        }
                        break;
                    case ReportProgressTypes.PostNXRSettingFile:
                        _processingType = ProcessingTypes.None;
                        if (OnPostSettingFileReceivedEvent != null)
                        {
                            OnPostSettingFileReceivedEvent(m_nXRSettingObj, m_loginResultObj);
                        }
                        break;
                    case ReportProgressTypes.PostNXRRecordingFile:
                        _processingType = ProcessingTypes.None;
                        if (OnPostRecordingFileReceivedEvent != null)
                        {
                            OnPostRecordingFileReceivedEvent(m_nXRSiteRecordingInfo);
                        }
                        break;
                }
                // Cleared, so a later invoke with no new report raises nothing.
                _currentReportProgressType = ReportProgressTypes.None;
            }
        }

        /// <summary>
        /// Update acknowledgement; releases the database job that waits after its update call.
        /// </summary>
        private void m_ic_OnUpdateNXRSiteRecordingInfoAck(object sender, bool isSuccess)
        {
            m_autoResetEventForPostDBUpdate.Set();
        }


        /// <summary>
        /// Receives the NXR list from m_ic. Only in a GetAllNXRFor state does it store the list and
        /// move the worker to the matching job; in any other state the list is ignored.
        /// </summary>
        void m_ic_OnNXRReceivedEvent(object sender, GarraRex.Objects.NXR[] nxrs)
        {
            lock (m_lockProcessingThread)
            {
                switch (_processingType)
                {
                    case ProcessingTypes.GetAllNXRForUpdateAllRecordingInfo:
                        m_tempNxrList = nxrs;
                        _processingType = ProcessingTypes.PostUpdateAllRecordingInfoFromSureRecToDB;
                        // Stamped when the list for a database update arrives; GetIsNeedToUpdate
                        // measures one day from here. The field is static, so all instances share
                        // it.
                        m_lastUpdatedDateTime = DateTime.Now;
                        break;
                    case ProcessingTypes.GetAllNXRForGetSureRecStatus:
                        m_tempNxrList = nxrs;
                        _processingType = ProcessingTypes.PostGetAllSureRecStatus;
                        break;
                }
            }
        }

        private bool m_showDebugInfo;
        /// <summary>
        /// Turns on extra logging of the camera-settings upload.
        /// </summary>
        public void SetShowDebugInfo(bool showDebugInfo)
        {
            m_showDebugInfo = showDebugInfo;
        }
        /// <summary>
        /// Worker loop: every 125 ms it takes m_lockProcessingThread and runs the job named by
        /// _processingType, holding the lock for the whole job, its HTTP calls included. A Post
        /// call made in the meantime waits up to 20 seconds and then returns false.
        /// </summary>
        private void m_processingThread_DoWork()
        {
            Thread.CurrentThread.Name = "NXRSettingsManager_" + m_instanceIndex.ToString();
            // Login result object reused across jobs; CanLoginNXR may replace it through its ref
            // parameter.
            LoginResultObj tempLoginResultObj = new LoginResultObj();
            while (!_isStoppingProcessingThread)
            {
                Thread.Sleep(DEFAULT_THREAD_UPDATE_TIME_IN_MINSECOND);
                lock (m_lockProcessingThread)
                {
                    switch (_processingType)
                    {
                        #region "ProcessingTypes.PostUpdateSureRecAllSettings"
                        // Refreshes the first recorder's licence camera count and frame-rate
                        // limits from its settings file and stores them with m_ic.UpdateNXR.
                        // CanLoginNXR returns true only for a connected, successful login, so the
                        // loop ends on its first pass, either at the failed login or after the
                        // update.
                        case ProcessingTypes.PostUpdateSureRecAllSettings:
                            if (m_tempNxrList != null)
                            {
                                for (int i = 0; i < m_tempNxrList.Length; i++)
                                {
                                    bool isSupportVideoComment = false;
                                    if (false == CanLoginNXR(m_tempNxrList[0],
                                                             ref isSupportVideoComment,
                                                             ref tempLoginResultObj))
                                    {
                                        break;
                                    }
                                    if (tempLoginResultObj.IsNXRConnected)
                                    {
                                        string temp = "";
                                        int maxNumCamera = 16;
                                        int totalFrameRateLimit = 1600;
                                        int mXFrameRateLimit = 12;
                                        int nXFrameRateLimit = 25;
                                        int hDFrameRateRatio = 8;
                                        int fullFrameRateRatio = 4;
                                        int quadFrameRateRatio = 1;
                                        lock (m_lockIniFileReadWrite)
                                        {
                                            string iniFileName;

                                            // Downloads the settings file again for reading; the
                                            // copy CanLoginNXR fetched is overwritten at the same
                                            // local path.
                                            iniFileName = GetIniSettingFileFromNXR(m_tempNxrList[0], ref tempLoginResultObj);
                                            IniFile ini = new IniFile(iniFileName);

                                            #region "Max num camera support"
                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_LICENCE_MAX_NUM_OF_CAMERA);
                                            // Missing keys keep the defaults set above; a
                                            // non-numeric value makes Convert.ToInt32 throw.
                                            if (temp != "")
                                            {
                                                maxNumCamera = Convert.ToInt32(temp);
                                            }
                                            #endregion
                                            #region "Frame rate limit"
                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_TOTAL_FRAME_RATE_LIMIT);
                                            if (temp != "")
                                            {
                                                totalFrameRateLimit = Convert.ToInt32(temp);
                                            }

                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_MX_FRAME_RATE_LIMIT);
                                            if (temp != "")
                                            {
                                                mXFrameRateLimit = Convert.ToInt32(temp);
                                            }

                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_NX_FRAME_RATE_LIMIT);
                                            if (temp != "")
                                            {
                                                nXFrameRateLimit = Convert.ToInt32(temp);
                                            }

                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_HD_FRAME_RATE_RATIO);
                                            if (temp != "")
                                            {
                                                hDFrameRateRatio = Convert.ToInt32(temp);
                                            }

                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_FULL_FRAME_RATE_RATIO);
                                            if (temp != "")
                                            {
                                                fullFrameRateRatio = Convert.ToInt32(temp);
                                            }

                                            temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_QUAD_FRAME_RATE_RATIO);
                                            if (temp != "")
                                            {
                                                quadFrameRateRatio = Convert.ToInt32(temp);
                                            }
                                            #endregion
                                            // Licence code to camera count: 1 gives 16, 2 gives 32
                                            // and 3 gives 64; any other code leaves maxCamera as
                                            // it was.
                                            switch (maxNumCamera)
                                            {
                                                case 1:
                                                    m_tempNxrList[0].maxCamera = 16;
                                                    break;
                                                case 2:
                                                    m_tempNxrList[0].maxCamera = 32;
                                                    break;
                                                case 3:
                                                    m_tempNxrList[0].maxCamera = 64;
                                                    break;
                                            }
                                            m_tempNxrList[0].TotalFrameRateLimit = totalFrameRateLimit;
                                            m_tempNxrList[0].MXFrameRateLimit = mXFrameRateLimit;
                                            m_tempNxrList[0].NXFrameRateLimit = nXFrameRateLimit;
                                            m_tempNxrList[0].HDFrameRateRatio = hDFrameRateRatio;
                                            m_tempNxrList[0].FullFrameRateRatio = fullFrameRateRatio;
                                            m_tempNxrList[0].QuadFrameRateRatio = quadFrameRateRatio;
                                            m_ic.UpdateNXR(m_tempNxrList[0]);
                                        }
                                        break;
                                    }
                                }

                            }
                            break;
                        #endregion
                        #region "ProcessingTypes.PostGetSureRecStatus"
                        // Status query for the recorders in m_tempNxrList, appending one
                        // NXRAllSiteStatus per recorder to _resultAllNXRAllSiteStatusList; unlike
                        // the all-recorder query, it doesn't record video-comment support.
                        case ProcessingTypes.PostGetSureRecStatus:
                            if (m_tempNxrList != null)
                            {
                                for (int i = 0; i < m_tempNxrList.Length; i++)
                                {
                                    NXRAllSiteStatus nxrAllSiteStatus = new NXRAllSiteStatus();
                                    // The recorder ID is a string that Convert.ToInt32 turns into
                                    // the numeric ID.
                                    nxrAllSiteStatus.NxrID = Convert.ToInt32(m_tempNxrList[i].ID);
                                    bool canGetInfo = false;
                                    bool isSupportVideoComment = false;
                                    List<NXRSiteStatus> allNXRSiteStatus = GetNXRStatusFromNXR(m_tempNxrList[i], ref canGetInfo, ref isSupportVideoComment, ref tempLoginResultObj);
                                    // The result is judged by IsNXRConnected alone;
                                    // GetNXRStatusFromNXR returns an empty list when it could not
                                    // log in or read the files.
                                    if (tempLoginResultObj.IsNXRConnected)
                                    {
                                        nxrAllSiteStatus.IsAuthorized = true;
                                        nxrAllSiteStatus.IsConnected = true;
                                        nxrAllSiteStatus.NxrSiteState = allNXRSiteStatus;
                                    }
                                    else
                                    {
                                        nxrAllSiteStatus.IsAuthorized = false;
                                        nxrAllSiteStatus.IsConnected = false;
                                    }
                                    // Appended to the shared result list, which is cleared only by
                                    // the all-status Post methods.
                                    _resultAllNXRAllSiteStatusList.Add(nxrAllSiteStatus);
                                }
                            }
                            ReportNXRStatusFromSureRec();
                            break;
                        #endregion
                        #region "ProcessingTypes.PostGetAllSureRecStatus"
                        // Status query for every recorder in m_tempNxrList that also records
                        // whether each one supports video comments; the results go to
                        // OnPostGetAllNXRStatusFromSureRecEvent.
                        case ProcessingTypes.PostGetAllSureRecStatus:
                            if (m_tempNxrList != null)
                            {
                                for (int i = 0; i < m_tempNxrList.Length; i++)
                                {
                                    NXRAllSiteStatus nxrAllSiteStatus = new NXRAllSiteStatus();
                                    nxrAllSiteStatus.NxrID = Convert.ToInt32(m_tempNxrList[i].ID);
                                    bool canGetInfo = false;
                                    bool isSupportVideoComment = false;
                                    List<NXRSiteStatus> allNXRSiteStatus = GetNXRStatusFromNXR(m_tempNxrList[i], ref canGetInfo, ref isSupportVideoComment, ref tempLoginResultObj);
                                    if (tempLoginResultObj.IsNXRConnected)
                                    {
                                        nxrAllSiteStatus.IsAuthorized = true;
                                        nxrAllSiteStatus.IsConnected = true;
                                        nxrAllSiteStatus.NxrSiteState = allNXRSiteStatus;
                                        nxrAllSiteStatus.IsSupportVideoComment = isSupportVideoComment;
                                    }
                                    else
                                    {
                                        nxrAllSiteStatus.IsAuthorized = false;
                                        nxrAllSiteStatus.IsConnected = false;
                                        nxrAllSiteStatus.IsSupportVideoComment = false;
                                    }
                                    _resultAllNXRAllSiteStatusList.Add(nxrAllSiteStatus);
                                }
                            }
                            ReportAllNXRStatusFromSureRec();
                            break;
                        #endregion
                        #region "ProcessingTypes.PostUpdateAllRecordingInfoFromSureRecToDB"
                        // Copies each recorder's camera recording info into the database through
                        // m_ic. The recorder's rows are deleted and, when it has cameras, the new
                        // rows are sent, after which the job waits for an acknowledgement.
                        // Recorders that can't be reached go to _nxrCannotBeUpdatedList.
                        case ProcessingTypes.PostUpdateAllRecordingInfoFromSureRecToDB:
                            try
                            {
                                bool updateDB= false;

                                // The lists are cleared here rather than replaced, so subscribers
                                // holding the previous result see them emptied.
                                _nxrCannotBeUpdatedList.Clear();
                                _nxrNotAuthorizedList.Clear();
                                if (m_tempNxrList != null)
                                {
                                    for (int i = 0; i < m_tempNxrList.Length; i++)
                                    {
                                        // Logs in, downloads the camera file and returns the
                                        // shared m_infoList; tempLoginResultObj tells whether the
                                        // recorder answered.
                                        List<NXRSiteRecordingInfo> nXRSiteRecordingInfo = GetSiteRecordingInfoFromNXR(m_tempNxrList[i],ref tempLoginResultObj);
                                        if (tempLoginResultObj.IsNXRConnected)
                                        {
                                            // Rights rule: on a recorder with live streaming and
                                            // advanced security, the login needs the SystemSetting
                                            // right; otherwise it must be the admin password. A
                                            // recorder that fails the rule is listed in
                                            // _nxrNotAuthorizedList, but its rows are still
                                            // written below.
                                            if (tempLoginResultObj.IsSupportLiveStreaming)
                                            {
                                                if (tempLoginResultObj.IsAdvancedSecurityMode)
                                                {
                                                    if (tempLoginResultObj.UserRightList.Contains(UserRight.SystemSetting) == false)
                                                    {
                                                        _nxrNotAuthorizedList.Add(Convert.ToInt32(m_tempNxrList[i].ID));
                                                    }
                                                }
                                                else if (tempLoginResultObj.IsAdmin == false)
                                                {
                                                    _nxrNotAuthorizedList.Add(Convert.ToInt32(m_tempNxrList[i].ID));
                                                }
                                            }
                                            else
                                            {
                                                if (tempLoginResultObj.IsAdmin == false)
                                                {
                                                    _nxrNotAuthorizedList.Add(Convert.ToInt32(m_tempNxrList[i].ID));
                                                }
                                            }
                                            if (nXRSiteRecordingInfo.Count != 0)
                                            {
                                                updateDB = true;
                                                m_ic.DeleteNXRSiteRecordingInfo(Convert.ToInt32(m_tempNxrList[i].ID), m_deleteNXRSiteRecordingInfoReceivedDel);
                                                m_ic.UpdateNXRSiteRecordingInfo(nXRSiteRecordingInfo, m_updateNXRSiteRecordingInfoReceivedDel);
                                                // Waits up to 15 seconds. Both acknowledgement
                                                // handlers set this event, and a timeout just moves
                                                // on to the next recorder.
                                                m_autoResetEventForPostDBUpdate.WaitOne(DEFAULT_HTTP_WEB_REQUEST_TIME_OUT_IN_SECOND * 1000, false);
                                            }
                                            else
                                            {
                                                // With no cameras, only the delete is sent, and the
                                                // job doesn't wait for its acknowledgement.
                                                updateDB = true;
                                                m_ic.DeleteNXRSiteRecordingInfo(Convert.ToInt32(m_tempNxrList[i].ID), m_deleteNXRSiteRecordingInfoReceivedDel);
                                            }
                                        }
                                        else
                                        {
                                            _nxrCannotBeUpdatedList.Add(Convert.ToInt32(m_tempNxrList[i].ID));
                                        }
                                    }
                                }
                                // Success means that at least one recorder was reached and its
                                // rows sent, whatever the acknowledgements said.
                                if (updateDB)
                                {
                                    ReportUpdateAllRecordingInfoFromSureRecToDB(true);
                                }
                                else
                                {
                                    ReportUpdateAllRecordingInfoFromSureRecToDB(false);
                                }
                            }
                            catch (Exception ex)
                            {
                                AsyncLogWriter.logCatch(this, ex);
                            }
                            // Reset again, so the worker returns to idle even when an exception
                            // skipped the Report call.
                            _processingType = ProcessingTypes.None;
                            break;
                        #endregion
                        #region "ProcessingTypes.PostNXRSettingFile"
                        // Logs in to the one recorder and, when it is connected, parses its
                        // licence camera count, live-stream flag and frame-rate limits into a new
                        // NXRSettingObj for OnPostSettingFileReceivedEvent.
                        case ProcessingTypes.PostNXRSettingFile:
                            _processingReturn = false;
                            bool canLogin = false;
                            m_loginResultObj = tempLoginResultObj;
                            // The second argument receives CanLoginNXR's video-comment flag,
                            // whatever the local is called.
                            if (false == CanLoginNXR(m_tempNxrList[0],
                                                     ref canLogin,
                                                     ref tempLoginResultObj))
                            {
                                // The login result, such as WrongUsernamePassword,
                                // WrongSecurityMode or CannotConnect, goes to the subscriber with
                                // a false report.
                                m_loginResultObj = tempLoginResultObj;
                                _processingReturn = false;
                                ReportUpdateSettingFile(false);
                            }
                            else
                            {
                                m_loginResultObj = tempLoginResultObj;
                                _processingReturn = true;
                                if (tempLoginResultObj.IsNXRConnected)
                                {
                                    m_nXRSettingObj = new NXRSettingObj();
                                    string temp = "";
                                    int maxNumCamera = 16;
                                    int totalFrameRateLimit = 1600;
                                    int mXFrameRateLimit = 12;
                                    int nXFrameRateLimit = 25;
                                    int hDFrameRateRatio = 8;
                                    int fullFrameRateRatio = 4;
                                    int quadFrameRateRatio = 1;
                                    lock (m_lockIniFileReadWrite)
                                    {
                                        string iniFileName;

                                        // Downloads the settings file again and reads it under the
                                        // file lock.
                                        iniFileName = GetIniSettingFileFromNXR(m_tempNxrList[0], ref tempLoginResultObj);
                                        IniFile ini = new IniFile(iniFileName);

                                        #region "Max num camera support"
                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_LICENCE_MAX_NUM_OF_CAMERA);
                                        if (temp != "")
                                        {
                                            maxNumCamera = Convert.ToInt32(temp);
                                        }
                                        #endregion
                                        #region "Frame rate limit"
                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_TOTAL_FRAME_RATE_LIMIT);
                                        if (temp != "")
                                        {
                                            totalFrameRateLimit = Convert.ToInt32(temp);
                                        }

                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_MX_FRAME_RATE_LIMIT);
                                        if (temp != "")
                                        {
                                            mXFrameRateLimit = Convert.ToInt32(temp);
                                        }

                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_NX_FRAME_RATE_LIMIT);
                                        if (temp != "")
                                        {
                                            nXFrameRateLimit = Convert.ToInt32(temp);
                                        }

                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_HD_FRAME_RATE_RATIO);
                                        if (temp != "")
                                        {
                                            hDFrameRateRatio = Convert.ToInt32(temp);
                                        }

                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_FULL_FRAME_RATE_RATIO);
                                        if (temp != "")
                                        {
                                            fullFrameRateRatio = Convert.ToInt32(temp);
                                        }

                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_QUAD_FRAME_RATE_RATIO);
                                        if (temp != "")
                                        {
                                            quadFrameRateRatio = Convert.ToInt32(temp);
                                        }
                                        #endregion
                                        switch (maxNumCamera)
                                        {
                                            case 1:
                                                m_nXRSettingObj.MaxCamera = 16;
                                                break;
                                            case 2:
                                                m_nXRSettingObj.MaxCamera = 32;
                                                break;
                                            case 3:
                                                m_nXRSettingObj.MaxCamera = 64;
                                                       break;
                                        }
                                        // The live-stream flag is stored encrypted; when the key
                                        // is missing, the flag keeps NXRSettingObj's default.
                                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_SUPPORT_LIVE_STREAM);
                                        if (temp != "")
                                        {
                                            Encryption encryption = new Encryption();
                                            string temp2 = encryption.Decrypt(temp);
                                            if (temp2 == "1")
                                            {
                                                m_nXRSettingObj.IsSupportLiveStream = true;
                                            }
                                            else
                                            {
                                                m_nXRSettingObj.IsSupportLiveStream = false;
                                            }
                                        }

                                        m_nXRSettingObj.TotalFrameRateLimit = totalFrameRateLimit;
                                        m_nXRSettingObj.MXFrameRateLimit = mXFrameRateLimit;
                                        m_nXRSettingObj.NXFrameRateLimit = nXFrameRateLimit;
                                        m_nXRSettingObj.HDFrameRateRatio = hDFrameRateRatio;
                                        m_nXRSettingObj.FullFrameRateRatio = fullFrameRateRatio;
                                        m_nXRSettingObj.QuadFrameRateRatio = quadFrameRateRatio;
                                    }
                                    ReportUpdateSettingFile(true);
                                }
                                else
                                {
                                    ReportUpdateSettingFile(false);
                                }
                            }
                            break;
                        #endregion
                        #region "ProcessingTypes.PostNXRRecordingFile"
                        // Reads the recorder's camera list with a fresh login result. The report
                        // carries no failure of its own: an unreachable recorder just yields an
                        // empty list.
                        case ProcessingTypes.PostNXRRecordingFile:
                            _processingReturn = false;
                            tempLoginResultObj = new LoginResultObj();
                            m_nXRSiteRecordingInfo = GetSiteRecordingInfoFromNXRWithoutAddNXR(m_tempNxrList[0], ref tempLoginResultObj);
                            ReportUpdateRecordingFile();
                            break;
                        #endregion
                        #region "ProcessingTypes.PostRecordingCamSettings"
                        // Uploads the caller's camera recording settings to the one recorder as
                        // update_ini.csp commands sent as POST bodies, after checking that the
                        // login has the right to change settings.
                        case ProcessingTypes.PostRecordingCamSettings:
                            _processingReturn = false;

                            try
                            {
                                bool canLogin2 = false;
                                // A failed login, a wrong password included, is reported as
                                // unauthorized with false, false.
                                if (false == CanLoginNXR(m_tempNxrList[0],
                                                         ref canLogin2,
                                                         ref tempLoginResultObj))
                                {
                                    ReportPostRecordingCamSettings(false, false);
                                    break;
                                }
                                // Same rights rule as the database job: the SystemSetting right
                                // for advanced-security recorders with live streaming, otherwise
                                // the admin password.
                                if (tempLoginResultObj.IsSupportLiveStreaming)
                                {
                                    if (tempLoginResultObj.IsAdvancedSecurityMode)
                                    {
                                        if (tempLoginResultObj.UserRightList.Contains(UserRight.SystemSetting) == false)
                                        {
                                            ReportPostRecordingCamSettings(false, false);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (tempLoginResultObj.IsAdmin == false)
                                        {
                                            ReportPostRecordingCamSettings(false, false);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (tempLoginResultObj.IsAdmin == false)
                                    {
                                        ReportPostRecordingCamSettings(false, false);
                                        break;
                                    }
                                }
                                if (m_tempNXRSiteRecordingInfoList.Count != 0)
                                {
                                    string iniFileName = "";
                                    // The upload target follows the recorder's maxCamera: 16 or
                                    // any other count gives nxr_cameras.dat, 32 gives
                                    // nxr_cameras_32.dat and 64 gives nxr_cameras_64.dat.
                                    iniFileName = "nxr_cameras";
                                    try
                                    {
                                        if (m_tempNxrList[0].maxCamera == 16)
                                        {
                                            iniFileName = INI_FILE_NXR_CAMERA_SETTINGS_NAME_PART;
                                        }
                                        else if (m_tempNxrList[0].maxCamera == 32)
                                        {
                                            iniFileName = "nxr_cameras" + "_" + 32.ToString(); ;
                                        }
                                        else if (m_tempNxrList[0].maxCamera == 64)
                                        {
                                            iniFileName = "nxr_cameras" + "_" + 64.ToString(); ;
                                        }
                                    }
                                    catch { }
                                    iniFileName = iniFileName + "." + INI_FILE_EXTENSION;
                                    // Command header that starts every batch; for a 16-camera
                                    // recorder it is GET update_ini.csp?f_name=nxr_cameras.dat;
                                    // which is 42 characters.
                                    string temp = "GET update_ini.csp?" + NXR_WEB_CMD_INI_FILE + iniFileName + ";";
                                    string interfaceHttpVersion = " HTTP/1.1\r\n";
                                    List<string> tempList = new List<string>();
                                    // Batches are kept under 1024 characters including the
                                    // 11-character HTTP version trailer, so the limit for the rest
                                    // of a batch is 1013.
                                    int maxOfStrLen = 1024 - interfaceHttpVersion.Length;
                                    for (int k = 0; k < m_tempNXRSiteRecordingInfoList.Count; k++)
                                    {
                                        string tempStr = "";
                                        NXRSiteRecordingInfo nXRSiteRecordingInfo = m_tempNXRSiteRecordingInfoList[k];
                                        // One chunk per camera: session=CAM_ with the one-based
                                        // slot, then key=value pairs separated by ';' inside
                                        // parentheses; NXRCamIndex 2, for example, gives
                                        // session=CAM_3(fps=...;res=...;...).
                                        tempStr += "session=CAM_";
                                        tempStr += (nXRSiteRecordingInfo.NXRCamIndex + 1) + "(";
                                        tempStr += INI_CAMERAS_KEY_CAM_FRAME_RATE + "=" + Convert.ToString(ConvertNXRRecordingFrameRateToNXRValue(nXRSiteRecordingInfo.RecFrameRate)) + ";";
                                        tempStr += INI_CAMERAS_KEY_CAM_RESOLUTION + "=" + Convert.ToString(ConvertNXRRecordingResolutionToNXRValue(nXRSiteRecordingInfo.RecResolution)) + ";";

                                        tempStr += INI_CAMERAS_KEY_ON_EVENT_FPS + "=" + Convert.ToString(ConvertNXRRecordingFrameRateToNXRValue(nXRSiteRecordingInfo.EventRecFrameRate)) + ";";
                                        tempStr += INI_CAMERAS_KEY_ON_EVENT_RES + "=" + Convert.ToString(ConvertNXRRecordingResolutionToNXRValue(nXRSiteRecordingInfo.EventRecResolution)) + ";";
                                        tempStr += INI_CAMERAS_KEY_ON_EVENT_REC_EXT + "=" + Convert.ToString(nXRSiteRecordingInfo.EventRecordingExtention) + ";";

                                        tempStr += INI_CAMERAS_KEY_ON_MOTION_FPS + "=" + Convert.ToString(ConvertNXRRecordingFrameRateToNXRValue(nXRSiteRecordingInfo.MotionRecFrameRate)) + ";";
                                        tempStr += INI_CAMERAS_KEY_ON_MOTION_RES + "=" + Convert.ToString(ConvertNXRRecordingResolutionToNXRValue(nXRSiteRecordingInfo.MotionRecResolution)) + ";";
                                        tempStr += INI_CAMERAS_KEY_ON_MOTION_REC_EXT + "=" + Convert.ToString(nXRSiteRecordingInfo.MotionRecordingExtention) + ";";

                                        // RecEnable is written as its enum's integer value.
                                        tempStr += INI_CAMERAS_KEY_CAM_RECORDING_ENABLED + "=" + Convert.ToString(Convert.ToInt32(nXRSiteRecordingInfo.RecEnable)) + ";";
                                        tempStr += INI_CAMERAS_KEY_CAM_MANUAL_RECORDING_SUBTYPE + "=" + nXRSiteRecordingInfo.ManualRecordingType.ManualEventTypeMask + ";";
                                        tempStr += INI_CAMERAS_KEY_CAM_NUMBER_OF_SCH + "=" + Convert.ToString(nXRSiteRecordingInfo.SiteCamSchedule.NXRScheduleList.Count) + ";";
                                        if (nXRSiteRecordingInfo.mySiteType == SiteType.Onvif ||
                                             nXRSiteRecordingInfo.mySiteType == SiteType.GarraRexMPOnvif ||
                                             nXRSiteRecordingInfo.mySiteType == SiteType.GarraRexMQOnvif)
                                        {
                                            tempStr += INI_CAMERAS_KEY_CAM_VIDEO_CONFIG_NAME + "=" + nXRSiteRecordingInfo.ConfigurationName + ";";
                                            tempStr += INI_CAMERAS_KEY_CAM_CONNECTION_MODE_PORT + "=" + nXRSiteRecordingInfo.ConnectionPort + ";";
                                            tempStr += INI_CAMERAS_KEY_CAM_STREAM + "=" + nXRSiteRecordingInfo.VideoStream + ";";
                                            tempStr += INI_CAMERAS_KEY_CAM_CODEC + "=" + nXRSiteRecordingInfo.VideoCodec + ";";
                                            tempStr += INI_CAMERAS_KEY_CAM_QUALITY + "=" + nXRSiteRecordingInfo.VideoQuality + ";";
                                            tempStr += INI_CAMERAS_KEY_CAM_CODEC_PROFILE_NAME + "=" + nXRSiteRecordingInfo.VideoCodecProfile + ";";
                                        }
                                        for (int l = 0; l < nXRSiteRecordingInfo.SiteCamSchedule.NXRScheduleList.Count; l++)
                                        {
                                            tempStr += INI_CAMERAS_KEY_CAM_SCHEDULE_ENTRY + (l + 1) + "=" + nXRSiteRecordingInfo.SiteCamSchedule.NXRScheduleList[l] + ";";
                                        }
                                        // With no schedules, the chunk still carries an sch_1
                                        // entry with an empty value, next to num_sch=0.
                                        if (nXRSiteRecordingInfo.SiteCamSchedule.NXRScheduleList.Count == 0)
                                        {
                                            tempStr += INI_CAMERAS_KEY_CAM_SCHEDULE_ENTRY + 1 + "=" + ";";
                                        }
                                        // Drops the last ';' so that the closing ');' follows the
                                        // final value directly.
                                        tempStr = tempStr.Substring(0, tempStr.Length - 1);
                                        tempStr += ");";
                                        tempList.Add(tempStr);
                                    }
                                    // Packs chunks into batches: a chunk joins the batch if the
                                    // batch holds only the header or would stay under 1013
                                    // characters; otherwise the batch is sent and the chunk is
                                    // retried. With three 400-character chunks, the first makes
                                    // 442, the second 842, and the third would pass 1013, so 842
                                    // characters plus the trailer are sent and the third starts a
                                    // batch sent after the loop.
                                    string postString = temp;
                                    bool postFailed = false;
                                    for (int j = 0; j < tempList.Count; j++)
                                    {
                                        // A chunk is always accepted into a batch that holds only
                                        // the header, so a single chunk longer than the limit is
                                        // still sent, on its own.
                                        if (postString == temp || postString.Length < maxOfStrLen - tempList[j].Length)
                                        {
                                            postString += tempList[j];
                                        }
                                        else
                                        {
                                            postString += interfaceHttpVersion;
                                            if (m_showDebugInfo)
                                            {
                                                AsyncLogWriter.logMessage(this, "PostRecordingCamSettings, postString=" + postString);
                                            }
                                            //send message
                                            string temp2 = PostMessageWithResponse(postString);
                                            // On success, the batch restarts from the header and
                                            // j-- goes back to the chunk that didn't fit; on
                                            // failure, the job reports false, true and stops.
                                            if (temp2.IndexOf(HTTP_REQUEST_SUCCESS_RESPONSE) >= 0)
                                            {
                                                postString = temp;
                                                j--;
                                            }
                                            else
                                            {
                                                ReportPostRecordingCamSettings(false, true);
                                                postFailed = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (postFailed)
                                    {
                                        break;
                                    }

                                    // Sends the last, partly filled batch; its answer decides the
                                    // reported result.
                                    if (postString != temp)
                                    {
                                        postString += interfaceHttpVersion;
                                        // This batch is logged even when debug info is off.
                                        AsyncLogWriter.logMessage(this, "PostRecordingCamSettings2, postString=" + postString);
                                        string temp2 = PostMessageWithResponse(postString);
                                        if (temp2.IndexOf(HTTP_REQUEST_SUCCESS_RESPONSE) >= 0)
                                        {
                                            ReportPostRecordingCamSettings(true, true);
                                            break;
                                        }
                                        else
                                        {
                                            ReportPostRecordingCamSettings(false, true);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        ReportPostRecordingCamSettings(true, true);
                                        break;
                                    }
                                }
                                else
                                {
                                    // An empty list sends nothing and falls through to the failure
                                    // report below.
                                    if (m_showDebugInfo)
                                    {
                                        AsyncLogWriter.logMessage(this, "Nothing to post in cam setting");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                AsyncLogWriter.logCatch(this, ex);
                            }
                            // Reached only when the list was empty or an exception was caught,
                            // because every other path leaves the switch with break after its
                            // report.
                            ReportPostRecordingCamSettings(false, true);
                            break;
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Each Report method follows the same order: store the result in fields, set
        /// _currentReportProgressType, queue m_processingThread_ProgressChanged with BeginInvoke,
        /// then reset _processingType to None so that the worker goes idle. The queued call can't
        /// run until the worker releases m_lockProcessingThread.
        /// </summary>
        private void ReportPostRecordingCamSettings(bool success, bool isAuthorizedLogin)
        {
            try
            {
                _processingReturn = success;
                _isAuthorizedLogin = isAuthorizedLogin;
                _currentReportProgressType = ReportProgressTypes.PostRecordingCamSettings;
                // BeginInvoke needs a live handle; if it throws, the exception is logged and
                // _processingType is not reset here.
                this.BeginInvoke(new MethodInvoker(m_processingThread_ProgressChanged));
                _processingType = ProcessingTypes.None;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void ReportUpdateAllRecordingInfoFromSureRecToDB(bool success)
        {
            try
            {

                _processingReturn = success;
                _currentReportProgressType = ReportProgressTypes.PostUpdateAllRecordingInfoFromSureRecToDB;
                this.BeginInvoke(new MethodInvoker(m_processingThread_ProgressChanged));
                _processingType = ProcessingTypes.None;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void ReportUpdateSettingFile(bool success)
        {
            try
            {
                _processingReturn = success;
                _currentReportProgressType = ReportProgressTypes.PostNXRSettingFile;
                this.BeginInvoke(new MethodInvoker(m_processingThread_ProgressChanged));
                _processingType = ProcessingTypes.None;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void ReportUpdateRecordingFile()
        {
            try
            {
                // The recording-file job has no failure result of its own.
                _processingReturn = true;
                _currentReportProgressType = ReportProgressTypes.PostNXRRecordingFile;
                this.BeginInvoke(new MethodInvoker(m_processingThread_ProgressChanged));
                _processingType = ProcessingTypes.None;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void ReportAllNXRStatusFromSureRec()
        {
            try
            {
                _currentReportProgressType = ReportProgressTypes.PostGetAllSureRecStatus;
                this.BeginInvoke(new MethodInvoker(m_processingThread_ProgressChanged));
                _processingType = ProcessingTypes.None;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void ReportNXRStatusFromSureRec()
        {
            try
            {
                _currentReportProgressType = ReportProgressTypes.PostGetSureRecStatus;
                this.BeginInvoke(new MethodInvoker(m_processingThread_ProgressChanged));
                _processingType = ProcessingTypes.None;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }
        #endregion
        #region Public Method

        /// <summary>
        /// Frame-rate ratio of a resolution for a recorder: HD, WQHD and D4K use HDFrameRateRatio,
        /// Full uses FullFrameRateRatio, and Quad or any other value uses QuadFrameRateRatio.
        /// Without a recorder, the ratio is 1.
        /// </summary>
        public static int GetNXRRecordingResolutionRatio(NXR nxr, NXRRecordingResolution nxrRecordingResolution)
        {
            if (nxr != null)
            {
                switch (nxrRecordingResolution)
                {
                    case NXRRecordingResolution.HD:
                    case NXRRecordingResolution.WQHD:
                    case NXRRecordingResolution.D4K:
                        return nxr.HDFrameRateRatio;
                    case NXRRecordingResolution.Full: 
                        return nxr.FullFrameRateRatio;
                    case NXRRecordingResolution.Quad: 
                        return nxr.QuadFrameRateRatio;
                    default:
                        return nxr.QuadFrameRateRatio;
                }
            }
            return 1;
        }

        /// <summary>
        /// The recorder's number for each transmitter type, inverted by ConvertNXRValueToTxerTypes.
        /// An unlisted type becomes 0, which reads back as TXERTYPES_MC2000_CH4.
        /// </summary>
        public static int ConvertTxerTypeToNXRValue(TxerTypes txerType)
        {
            switch (txerType)
            {
                case TxerTypes.TXERTYPES_MC2000_CH2: return 1;
                case TxerTypes.TXERTYPES_MC2000_CH4: return 0;
                case TxerTypes.ONVIF: return 2;
                case TxerTypes.TXERTYPES_GER: return 3;
                case TxerTypes.TXERTYPES_GER_SD: return 4;
                case TxerTypes.MQ: return 5;
                case TxerTypes.TXERTYPES_X100: return 6;
                case TxerTypes.TXERTYPES_DNR: return 7;
                default: return 0;
            }
        }

        /// <summary>
        /// Maps the rec value to a recording type: 1 is normal, 5 motion-only and every other
        /// number Unknown. Convert.ToInt16 throws on text that isn't a number in the Int16 range.
        /// </summary>
        public static NXRRecordingType ConvertValueToNXRRecordingType(string value)
        {
            int recEnable = Convert.ToInt16(value);
            switch (recEnable)
            {
                case 1: return NXRRecordingType.RECORDING_NORMAL;
                case 5: return NXRRecordingType.RECORDING_MOTION_ONLY;
                default: return NXRRecordingType.Unknown;
            }
        }

        /// <summary>
        /// Inverse of ConvertTxerTypeToNXRValue; numbers outside 0 to 7 fall back to
        /// TXERTYPES_MC2000_CH4.
        /// </summary>
        public static TxerTypes ConvertNXRValueToTxerTypes(int value)
        {
            switch (value)
            {
                case 1: return TxerTypes.TXERTYPES_MC2000_CH2;
                case 0: return TxerTypes.TXERTYPES_MC2000_CH4;
                case 2: return TxerTypes.ONVIF;
                case 3: return TxerTypes.TXERTYPES_GER;
                case 4: return TxerTypes.TXERTYPES_GER_SD;
                case 5: return TxerTypes.MQ;
                case 6: return TxerTypes.TXERTYPES_X100;
                case 7: return TxerTypes.TXERTYPES_DNR;
                    
                default: return TxerTypes.TXERTYPES_MC2000_CH4;
            }
        }

        /// <summary>
        /// The recorder's numbers for resolutions: Full 0, Quad 1, HD 14, WQHD 29 and D4K 32; any
        /// other value is sent as 1, the Quad number.
        /// </summary>
        public static int ConvertNXRRecordingResolutionToNXRValue(NXRRecordingResolution value)
        {
            switch (value)
            {
                case NXRRecordingResolution.Full: return 0;
                case NXRRecordingResolution.HD: return 14;
                case NXRRecordingResolution.Quad: return 1;
                case NXRRecordingResolution.WQHD: return 29; 
                case NXRRecordingResolution.D4K: return 32;
                default: return 1;
            }
        }

        /// <summary>
        /// Inverse of ConvertNXRRecordingResolutionToNXRValue; an unknown number such as 5 reads as
        /// Quad.
        /// </summary>
        public static NXRRecordingResolution ConvertNXRValueToNXRRecordingResolution(int value)
        {
            switch (value)
            {
                case 1: return NXRRecordingResolution.Quad;
                case 14: return NXRRecordingResolution.HD;
                case 29: return NXRRecordingResolution.WQHD;
                case 32: return NXRRecordingResolution.D4K;
                case 0: return NXRRecordingResolution.Full;
                default: return NXRRecordingResolution.Quad;
            }
        }

        /// <summary>
        /// The frame-rate enum's integer values are the recorder's own numbers, so both directions
        /// are plain casts with no range check.
        /// </summary>
        public static int ConvertNXRRecordingFrameRateToNXRValue(NXRRecordingFrameRate value)
        {
            return (int)value;
        }

        public static NXRRecordingFrameRate ConvertNXRValueToNXRRecordingFrameRate(int value)
        {
            return (NXRRecordingFrameRate)value;
        }

        /// <summary>
        /// Cancels the request in flight, which makes RespCallback run with a WebException and
        /// release the waiting thread; if Abort throws, the wait handle is set here instead. Close
        /// calls this.
        /// </summary>
        public void AbortHttpRequest()
        {
            try
            {
                if (m_tempHttpWebRequest != null)
                {
                    AsyncLogWriter.logMessage(this, "Abort http request");
                    m_tempHttpWebRequest.Abort();
                    m_tempHttpWebRequest = null;
                }
            }
            catch
            {
                m_autoResetEventBlockGetResponse.Set();
            }
        }

        // Post a message and return the response text
        private string PostMessageWithResponse(string msg)
        {
            // Sends msg as the ASCII body of a POST to m_url and returns the whole response text,
            // or an empty string when no response came. The call blocks until RespCallback
            // signals, with no timeout of its own; exceptions aren't caught here, and the finally
            // only releases the response and the request field.
            lock (m_lockHTTPRequest)
            {
                try
                {
                    string response = "";
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    byte[] byte1 = encoding.GetBytes(msg);
                    // m_url is replaced by its resolved form, so later posts reuse the resolved
                    // address.
                    m_url = StartDecodeSureLink(m_url);
                    
                    // Create the web request  
                    System.Net.HttpWebRequest appRequest = (HttpWebRequest)System.Net.WebRequest.Create(m_url);
                    m_tempHttpWebRequest = null;
                    // Stored so that AbortHttpRequest can cancel it while this thread waits.
                    m_tempHttpWebRequest = appRequest;
                    // Set type to POST  
                    appRequest.Method = "POST";
                    appRequest.ContentType = "application/x-www-form-urlencoded";
                    appRequest.ContentLength = byte1.Length;

                    // Get the request stream.  
                    using (Stream dataStream = appRequest.GetRequestStream())
                    {
                        // Write the data to the request stream.  
                        dataStream.Write(byte1, 0, byte1.Length);
                    }
                    // Clears any response left from an earlier request, so the value read after
                    // the wait can only belong to this request.
                    if (m_httpWebResponse != null)
                    {
                        m_httpWebResponse.Close();
                        m_httpWebResponse = null;
                    }
                    m_httpWebResponse = null;
                    BeginGetResponse(appRequest);
                    // No timeout here: the thread waits until RespCallback or AbortHttpRequest
                    // sets the handle.
                    m_autoResetEventBlockGetResponse.WaitOne();

                    if (m_httpWebResponse != null)
                    {
                        // Get response  
                        using (Stream resp = m_httpWebResponse.GetResponseStream())
                        {
                            // Get the response stream  
                            using (StreamReader reader = new StreamReader(resp))
                                response = reader.ReadToEnd();
                        }
                        return response;
                    }
                }
                finally
                {
                    if (m_httpWebResponse != null)
                    {
                        m_httpWebResponse.Close();
                        m_httpWebResponse = null;
                    }
                    m_tempHttpWebRequest = null;
                }
                return "";
            }
        }

        /// <summary>
        /// Starts the request with no synchronization context: under Mono its continuations would
        /// otherwise be posted to the calling UI thread, which blocks until the answer comes.
        /// </summary>
        private IAsyncResult BeginGetResponse(HttpWebRequest appRequest)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return appRequest.BeginGetResponse(new AsyncCallback(RespCallback), appRequest);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Completion callback for BeginGetResponse, run on a pool thread: stores the response, or
        /// null after a WebException, including the one an abort raises, and then releases the
        /// waiting thread.
        /// </summary>
        private void RespCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)asynchronousResult.AsyncState;
                m_httpWebResponse = (HttpWebResponse)httpWebRequest.EndGetResponse(asynchronousResult);
            }
            catch (WebException webEx)
            {
                Console.WriteLine("WebException{0}", webEx.Message);
                if (m_httpWebResponse != null)
                {
                    m_httpWebResponse.Close();
                }
                m_httpWebResponse = null;
            }

            m_autoResetEventBlockGetResponse.Set();
        }

        // Post a message and return the response lines
        private List<string> PostMessageToSureREC(string url,string msg)
        {
            // Posts an encrypted command body to url and returns the response lines; any exception
            // yields the lines read so far, usually none. The read timer is armed only while the
            // body is read, and the finally aborts and clears the request whether or not it
            // finished.
            List<string> result = new List<string>(); 
            try
            {
                AsyncLogWriter.logMessage(this, "PostMessageToSureREC");
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte[] byte1 = encoding.GetBytes(msg);

                // Taken after encoding, so only the network part is serialized with the other HTTP
                // methods.
                lock (m_lockHTTPRequest)
                {
                    // Create the web request  
                    url = StartDecodeSureLink(url);
                    HttpWebRequest appRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                    // Set type to POST  
                    appRequest.Method = "POST";
                    appRequest.ContentType = "application/x-www-form-urlencoded";
                    appRequest.ContentLength = byte1.Length;

                    // Get the request stream.  
                    using (Stream dataStream = appRequest.GetRequestStream())
                    {
                        // Write the data to the request stream.  
                        dataStream.Write(byte1, 0, byte1.Length);  
                    }
                    m_tempHttpWebRequest = appRequest;
                    if (appRequest != null)
                    {
                        if (m_httpWebResponse != null)
                        {
                            m_httpWebResponse.Close();
                            m_httpWebResponse = null;
                        }
                        m_httpWebResponse = null;
                        BeginGetResponse(appRequest);
                        // Unlike the GET helper, this wait has no pool-thread timeout; only the
                        // response, its failure or an abort ends it.
                        m_autoResetEventBlockGetResponse.WaitOne();

                        if (m_httpWebResponse != null)
                        {
                            m_requestTimeOutTimer.Start();
                            // Get response  
                            using (Stream resp = m_httpWebResponse.GetResponseStream())
                            {
                                // Get the response stream  
                                using (StreamReader reader = new StreamReader(resp))
                                {
                                    string temp;
                                    while ((temp = reader.ReadLine()) != null)
                                    {
                                        result.Add(temp);
                                    }
                                }
                            }
                            m_requestTimeOutTimer.Stop();
                        }
                    }
                    appRequest = null;
                }
            }
            catch
            {
                // do nothing
            }

            finally
            {
                if (m_httpWebResponse != null)
                {
                    m_httpWebResponse.Close();
                    m_httpWebResponse = null;
                }
                if (m_tempHttpWebRequest != null)
                {
                    m_tempHttpWebRequest.Abort();
                    m_tempHttpWebRequest = null;
                }
            }
            return result;
        }

        // Abort the API request if the timer expires
        private static void TimeoutCallback(object state, bool timedOut)
        {
            // Runs on a pool thread when the wait registered in
            // PostMessageWithListOfStringResponse times out; aborting makes the pending callback
            // fire with an error, which releases the waiting thread with a null response.
            if (timedOut)
            {
                HttpWebRequest request = state as HttpWebRequest;
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        // Request a URL and return the response lines
        private List<string> PostMessageWithListOfStringResponse(string msg)
        {
            // Despite the parameter's name, msg is a full URL that is fetched with a plain GET.
            // The result is the response body split into lines, or an empty list on timeout, error
            // or an empty body; callers read an empty list as the recorder not being connected.
            System.Collections.Generic.List<string> result = new List<string>();
            try
            {

                ASCIIEncoding encoding = new ASCIIEncoding();
                encoding.GetBytes(msg);

                // Create the web request  
                lock (m_lockHTTPRequest)
                {
                    msg = StartDecodeSureLink(msg);
                    HttpWebRequest appRequest = (HttpWebRequest)System.Net.WebRequest.Create(msg);
                    m_tempHttpWebRequest = appRequest;
                    if (appRequest != null)
                    {
                        if (m_httpWebResponse != null)
                        {
                            m_httpWebResponse.Close();
                            m_httpWebResponse = null;
                        }
                        m_httpWebResponse = null;

                        // The registered wait gives this request a 5000 ms limit: if the async
                        // handle isn't signalled in time, TimeoutCallback aborts the request.
                        IAsyncResult asyncResult = BeginGetResponse(appRequest);

                        // this line implements the timeout, if there is a timeout, the callback fires and the request becomes aborted
                        ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(TimeoutCallback), appRequest, DEFAULT_TIME_OUT_TIME, true);
                        m_autoResetEventBlockGetResponse.WaitOne();

                        if (m_httpWebResponse != null)
                        {
                            // Armed only while the body is read; the GET itself is bounded by the
                            // registered wait.
                            m_requestTimeOutTimer.Start();
                            // Get response  
                            using (Stream resp = m_httpWebResponse.GetResponseStream())
                            {
                                // Get the response stream  
                                using (StreamReader reader = new StreamReader(resp))
                                {
                                    string temp;
                                    while ((temp = reader.ReadLine()) != null)
                                    {
                                        result.Add(temp);
                                    }

                                }
                            }
                            m_requestTimeOutTimer.Stop();
                        }
                    }
                    appRequest = null;
                }
            }
            catch 
            {
                // Returns whatever lines were read before the failure; the finally still runs.
                return result;
            }
            finally
            {
                if (m_httpWebResponse != null)
                {
                    m_httpWebResponse.Close();
                    m_httpWebResponse = null;
                }
                if (m_tempHttpWebRequest != null)
                {
                    m_tempHttpWebRequest.Abort();
                    m_tempHttpWebRequest = null;
                }
            }
            return result;
        }

        /// <summary>
        /// These overloads pass false for skipCheckLogin, so they log in first.
        /// </summary>
        private string GetIniCameraFileFromNXR(NXR nxr, ref LoginResultObj loginResultObj)
        {
            return GetIniCameraFileFromNXR(nxr, false, ref loginResultObj);  
        }

        /// <summary>
        /// Downloads the camera file that matches nxr.maxCamera and saves it locally, returning the
        /// local path or an empty string. With skipCheckLogin the login is taken as successful;
        /// otherwise CanLoginNXR must succeed.
        /// </summary>
        private string GetIniCameraFileFromNXR(NXR nxr, bool skipCheckLogin, ref LoginResultObj loginResultObj)
        {
            string iniFileName = "";
            bool tempUserIDPassWordNotMatch = false;
            if (skipCheckLogin || CanLoginNXR(nxr, ref tempUserIDPassWordNotMatch, ref loginResultObj))
            {
                if (skipCheckLogin)
                {
                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                }
                if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success)
                {
                    List<string> allLines = new List<string>();
                    try
                    {
                        string url = "http://" + nxr.IP + ":" + nxr.port;
                        string msg = "";
                        string file = INI_FILE_NXR_CAMERA_SETTINGS_NAME_PART;
                        try
                        {
                            if (nxr.maxCamera == 16)
                            {
                                file = INI_FILE_NXR_CAMERA_SETTINGS_NAME_PART;
                            }
                            else if (nxr.maxCamera == 32)
                            {
                                file = "nxr_cameras" + "_" + 32.ToString();
                            }
                            else if (nxr.maxCamera == 64)
                            {
                                file = "nxr_cameras" + "_" + 64.ToString();
                            }
                        }
                        catch { }
                        msg = url + "/" + file + "." + INI_FILE_EXTENSION;
                        allLines = PostMessageWithListOfStringResponse(msg);
                        if (allLines.Count == 0)
                        {
                            loginResultObj.IsNXRConnected = false;
                        }
                        else
                        {
                            loginResultObj.IsNXRConnected = true;
                            // The local copy is named ID_ plus the base file name, without the
                            // .dat extension, in a fixed folder under the common documents path;
                            // recorder 7 with 32 cameras gives 7_nxr_cameras_32.
                            iniFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + nxr.ID.ToString() + "_" + file;
                            lock (m_lockIniFileReadWrite)
                            {
                                System.IO.File.WriteAllLines(iniFileName, allLines.ToArray(), System.Text.Encoding.ASCII);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AsyncLogWriter.logCatch(this, ex);
                    }
                }
            }
            else
            {
                // CanLoginNXR's own result, such as WrongUsernamePassword, is replaced by
                // CannotConnect here.
                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.CannotConnect;
            }
            return iniFileName;
        }

        private string GetIniStatusFileFromNXR(NXR nxr, ref LoginResultObj loginResultObj)
        {
            return GetIniStatusFileFromNXR(nxr, false, ref loginResultObj);
        }

        /// <summary>
        /// Downloads nxr_status.dat and saves it as ID_nxr_status.dat, returning the local path or
        /// an empty string. This reader doesn't clear IsNXRConnected when the download is empty;
        /// the empty path is the only sign of that.
        /// </summary>
        private string GetIniStatusFileFromNXR(NXR nxr, bool skipCheckLogin, ref LoginResultObj loginResultObj)
        {
            string iniFileName="";
            bool tempUserIDPassWordNotMatch = false;

            if (skipCheckLogin || CanLoginNXR(nxr, ref tempUserIDPassWordNotMatch, ref loginResultObj))
            {
                if (skipCheckLogin)
                {
                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                    // A skipped check also marks the recorder connected, since callers test
                    // IsNXRConnected.
                    loginResultObj.IsNXRConnected = true;
                }
                List<string> allLines = new List<string>();
                try
                {
                    string url = "http://" + nxr.IP + ":" + nxr.port;
                    string msg = url + "/" + INI_FILE_STATUS;
                    allLines = PostMessageWithListOfStringResponse(msg);
                    if (allLines.Count != 0)
                    {
                        iniFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + nxr.ID.ToString() + "_" + INI_FILE_STATUS;
                        lock (m_lockIniFileReadWrite)
                        {
                            System.IO.File.WriteAllLines(iniFileName, allLines.ToArray(), Encoding.ASCII);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // A failed login becomes Unknown here, not CannotConnect as in the camera-file
                // reader.
                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Unknown;
            }
            return iniFileName;
        }

        /// <summary>
        /// Same pattern as the camera-file reader, applied to log_main_system_info.dat, which is
        /// saved as ID_log_main_system_info.dat; failed logins become Unknown.
        /// </summary>
        private string GetIniMainSystemInfoFileFromNXR(NXR nxr, bool skipCheckLogin, ref LoginResultObj loginResultObj)
        {
            string iniFileName = "";
            bool tempUserIDPassWordNotMatch = false;
            if (skipCheckLogin || CanLoginNXR(nxr, ref tempUserIDPassWordNotMatch, ref loginResultObj))
            {
                if (skipCheckLogin)
                {
                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                }
                if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success)
                {
                    List<string> allLines = new List<string>();
                    try
                    {
                        string url = "http://" + nxr.IP + ":" + nxr.port;
                        string msg = "";
                        msg = url + "/" + INI_FILE_LOG_MAIN_SYSTEM_INFO;
                        allLines = PostMessageWithListOfStringResponse(msg);
                        if (allLines.Count == 0)
                        {
                            loginResultObj.IsNXRConnected = false;
                        }
                        else
                        {
                            loginResultObj.IsNXRConnected = true;
                            iniFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + nxr.ID.ToString() + "_" + INI_FILE_LOG_MAIN_SYSTEM_INFO;
                            lock (m_lockIniFileReadWrite)
                            {
                                System.IO.File.WriteAllLines(iniFileName, allLines.ToArray(), System.Text.Encoding.ASCII);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AsyncLogWriter.logCatch(this, ex);
                    }
                }
            }
            else
            {
                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Unknown;
            }
            return iniFileName;
        }

        /// <summary>
        /// Reads the licence state from the status file. It returns true and fills both ref values
        /// only when the recorder answered, the login succeeded and licence_status has at least two
        /// comma-separated parts; with skipCheckLogin the login is taken as successful.
        /// </summary>
        public bool GetLicenseInfo(NXR nxr, ref NXRLicenseStatus nxrLicenseStatus, ref int noOfDayToExpired, bool skipCheckLogin)
        {
            LoginResultObj tempLoginResultObj = new LoginResultObj();
            string iniStatusFile = GetIniStatusFileFromNXR(nxr, skipCheckLogin, ref tempLoginResultObj);
            if (tempLoginResultObj.IsNXRConnected && tempLoginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success && iniStatusFile != "")
            {
                string temp = "";
                lock (m_lockIniFileReadWrite)
                {
                    IniFile ini = new IniFile(iniStatusFile);
                    temp = ini.IniReadValue(INI_STATUS_SECTION_GENERAL, INI_STATUS_KEY_LICENSE_STATUS);
                    if (temp != "")
                    {
                        // A value with fewer than two parts, such as 1 alone, leaves both outputs
                        // unchanged and returns false.
                        if (temp.Split(',').Length >= 2)
                        {
                            nxrLicenseStatus = (NXRLicenseStatus)Convert.ToInt32(temp.Split(',')[0]);
                            noOfDayToExpired = Convert.ToInt32(temp.Split(',')[1]);
                            return true;

                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Decides a login from the downloaded settings file. The recorder's flags pick the check:
        /// with live streaming, the security mode must match nxr.isAdvancedSecurityMode, and
        /// advanced mode asks the recorder itself through GetLoginStatusAndUserRight; otherwise
        /// nxr.password is compared with the decrypted admin, user or advanced admin password. It
        /// returns true only on Success, after which the licence camera count and the video-comment
        /// flag are also applied.
        /// </summary>
        public bool CanLoginNXR(NXR nxr, ref bool isSupportVideoComment, ref LoginResultObj loginResultObj)
        {
            string iniFileName = GetIniSettingFileFromNXR(nxr, ref loginResultObj);
            // A recorder that answered stays connected even when the password is wrong; only a
            // failed download leads to CannotConnect.
            if (loginResultObj.IsNXRConnected)
            {
                string temp = "";
                isSupportVideoComment = false;
                Encryption aesEncrypt = new Encryption();
                lock (m_lockIniFileReadWrite)
                {
                    IniFile ini = new IniFile(iniFileName);
                    bool supportAdvanceSecMode = false;
                    bool supportLiveStream = false;
                    temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_SUPPORT_ADVANCED_SECURITY);
                    if (temp == "1")
                    {
                        supportAdvanceSecMode = true;
                    }
                    else
                    {
                        supportAdvanceSecMode = false;
                    }

                    temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_SUPPORT_LIVE_STREAM);
                    // Stored encrypted: the flag is on only when the value decrypts to 1.
                    if (temp != "" && aesEncrypt.Decrypt(temp) == "1")
                    {
                        supportLiveStream = true;
                    }
                    else
                    {
                        supportLiveStream = false;
                    }

                    if (supportLiveStream)
                    {
                        // With live streaming, the mode on the recorder and the mode set for this
                        // NXR must agree; a mismatch gives WrongSecurityMode.
                        if (supportAdvanceSecMode == nxr.isAdvancedSecurityMode)
                        {
                            if (supportAdvanceSecMode)
                            {
                                // Replaces the whole result object with the recorder's own answer,
                                // including its user rights.
                                loginResultObj = GetLoginStatusAndUserRight(nxr);
                            }
                            else
                            {
                                string adminPwd = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_ADMIN_PASSWORD);
                                string userPwd = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_USER_PASSWORD);
                                // The admin password is tried first, so a password that matches
                                // both gives an admin login; a stored password that is empty is
                                // skipped.
                                if (adminPwd != string.Empty && aesEncrypt.Decrypt(adminPwd) == nxr.password)
                                {
                                    loginResultObj.IsAdvancedSecurityMode = false;
                                    loginResultObj.IsSupportLiveStreaming = true;
                                    loginResultObj.IsNXRConnected = true;
                                    loginResultObj.IsAdmin = true;
                                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                                }
                                else if (userPwd != string.Empty && aesEncrypt.Decrypt(userPwd) == nxr.password)
                                {
                                    loginResultObj.IsAdvancedSecurityMode = false;
                                    loginResultObj.IsSupportLiveStreaming = true;
                                    loginResultObj.IsNXRConnected = true;
                                    loginResultObj.IsAdmin = false;
                                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                                }
                                else
                                {
                                    loginResultObj.IsAdvancedSecurityMode = false;
                                    loginResultObj.IsSupportLiveStreaming = true;
                                    loginResultObj.IsNXRConnected = true;
                                    loginResultObj.IsAdmin = false;
                                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.WrongUsernamePassword;
                                }
                            }
                        }
                        else
                        {
                            loginResultObj.IsAdvancedSecurityMode = false;
                            loginResultObj.IsSupportLiveStreaming = true;
                            loginResultObj.IsNXRConnected = true;
                            loginResultObj.IsAdmin = false;
                            loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.WrongSecurityMode;
                        }
                    }
                    else
                    {
                        // Without live streaming, advanced mode has only the advanced admin
                        // password, so a successful login there is an admin login.
                        if (supportAdvanceSecMode)
                        {
                            string adminAdvPwd = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_ADMIN_ADVANCED_PASSWORD);
                            if (adminAdvPwd != "" && aesEncrypt.Decrypt(adminAdvPwd) == nxr.password)
                            {
                                loginResultObj.IsAdvancedSecurityMode = true;
                                loginResultObj.IsSupportLiveStreaming = false;
                                loginResultObj.IsNXRConnected = true;
                                loginResultObj.IsAdmin = true;
                                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                            }
                            else
                            {
                                loginResultObj.IsAdvancedSecurityMode = true;
                                loginResultObj.IsSupportLiveStreaming = false;
                                loginResultObj.IsNXRConnected = true;
                                loginResultObj.IsAdmin = false;
                                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.WrongUsernamePassword;
                            }
                        }
                        else
                        {
                            string adminPwd = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_ADMIN_PASSWORD);
                            string userPwd = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_USER_PASSWORD);
                            if (adminPwd != string.Empty && aesEncrypt.Decrypt(adminPwd) == nxr.password)
                            {
                                loginResultObj.IsAdvancedSecurityMode = false;
                                loginResultObj.IsSupportLiveStreaming = false;
                                loginResultObj.IsNXRConnected = true;
                                loginResultObj.IsAdmin = true;
                                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                            }
                            else if (userPwd != string.Empty && aesEncrypt.Decrypt(userPwd) == nxr.password)
                            {
                                loginResultObj.IsAdvancedSecurityMode = false;
                                loginResultObj.IsSupportLiveStreaming = false;
                                loginResultObj.IsNXRConnected = true;
                                loginResultObj.IsAdmin = false;
                                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                            }
                            else
                            {
                                loginResultObj.IsAdvancedSecurityMode = false;
                                loginResultObj.IsSupportLiveStreaming = false;
                                loginResultObj.IsNXRConnected = true;
                                loginResultObj.IsAdmin = false;
                                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.WrongUsernamePassword;
                            }

                        }
                    }
                    if (loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success)
                    {
                        // Licence code mapped to a camera count; when it differs from
                        // nxr.maxCamera, the NXR is updated locally and, if it has an ID, through
                        // m_ic.UpdateNXR. Code 2 on a 16-camera NXR, for example, sets 32;
                        // unparsable or unknown codes keep the current count.
                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_LICENCE_MAX_NUM_OF_CAMERA);

                        if (temp != "")
                        {
                            int maxNumCamera = nxr.maxCamera;
                            int tempValue = 0;
                            Int32.TryParse(temp, out tempValue);
                            switch (tempValue)
                            {
                                case 1:
                                    tempValue = 16;
                                    break;
                                case 2:
                                    tempValue = 32;
                                    break;
                                case 3:
                                    tempValue = 64;
                                    break;
                                default:
                                    tempValue = maxNumCamera;
                                    break;
                            }
                            if (tempValue != maxNumCamera)
                            {
                                nxr.maxCamera = tempValue;
                                if (nxr.ID != string.Empty)
                                {
                                    m_ic.UpdateNXR(nxr);
                                }
                            }

                        }
                        // Video comments are on only when the stored value decrypts to 1; the flag
                        // stays false otherwise.
                        temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_SUPPORT_VIDEO_COMMENT);
                        if (temp != "" && aesEncrypt.Decrypt(temp) == "1")
                        {
                            isSupportVideoComment = true;
                        }
                        return true;
                    }
                }
                // Reached when the login result isn't Success.
                return false;
            }
            else
            {
                // A new result object replaces the caller's, so earlier flags such as IsAdmin
                // don't carry over.
                loginResultObj = new LoginResultObj(LoginResultObj.LoginResultTypes.CannotConnect);
            }
            return false;
        }

        /// <summary>
        /// Downloads nxr_settings.ini from the recorder, saves it as ID_nxr_settings.ini and sets
        /// IsNXRConnected from whether any line came back. Returns the local path, or an empty
        /// string when nothing came back; a failure while saving is swallowed.
        /// </summary>
        private string GetIniSettingFileFromNXR(NXR nxr, ref LoginResultObj loginResultObj)
        {
            string iniFileName = "";
            List<string> allLines = new List<string>();
            try
            {
                string url = "http://" + nxr.IP + ":" + nxr.port;
                string msg = url + "/" + INI_FILE_SOFTWARE_SETTINGS;
                allLines = PostMessageWithListOfStringResponse(msg);             
                if (allLines.Count == 0)
                {
                    loginResultObj.IsNXRConnected = false;
                }
                else
                {
                    loginResultObj.IsNXRConnected = true;
                    iniFileName = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + nxr.ID.ToString() + "_" + INI_FILE_SOFTWARE_SETTINGS;
                    lock (m_lockIniFileReadWrite)
                    {
                        System.IO.File.WriteAllLines(iniFileName, allLines.ToArray(), System.Text.Encoding.ASCII);
                    }
                }
            }
            catch
            {
            }
            return iniFileName;
        }

        /// <summary>
        /// Asks the recorder to log in and list the user's rights. The request is an encrypted
        /// block of key, command, username and password; the reply is decrypted and read line by
        /// line. Success needs a Login ok line, and each right line ending in 1 adds its UserRight.
        /// </summary>
        public LoginResultObj GetLoginStatusAndUserRight(NXR nxr)
        {

            LoginResultObj loginResultObj = new LoginResultObj();
            // The result starts as connected, live streaming and advanced security; only the
            // result type and the rights depend on the reply.
            loginResultObj.IsSupportLiveStreaming = true;
            loginResultObj.IsAdvancedSecurityMode = true;
            loginResultObj.IsNXRConnected = true;
            try
            {
                Encryption aesEncrypt = new Encryption();

                string url = "http://" + nxr.IP + ":" + nxr.port + "/sureRECV3Command";
                string msg = url;
                // Challenge number from 100 to 1000; the reply must echo it plus one.
                int key = GetRandomNumber(100, 1000);
                string msg2 = string.Empty;
                msg2 += "key=" + key.ToString() + "\r\n";
                msg2 += "command=" + "login" + "\r\n";
                msg2 += "username=" + nxr.username + "\r\n";
                msg2 += "password=" + nxr.password;
                msg2 = aesEncrypt.Encrypt(msg2);
                List<string> allLines2 = PostMessageToSureREC(msg, msg2);
                string allText = string.Empty;
                // Response lines are joined before decryption, so line breaks in the encrypted
                // text are dropped.
                for (int i = 0; i < allLines2.Count; i++)
                {
                    allText += allLines2[i];
                }
                allText = aesEncrypt.Decrypt(allText);
                allText = allText.Replace("\r", string.Empty);
                string[] resultAllLines = allText.Split('\n');
                for (int i = 0; i < resultAllLines.Length; i++)
                {
                    if (resultAllLines[i].IndexOf("Key=") != -1)
                    {

                        // The number is read from the first line, after its four-character Key=
                        // prefix: key 457 expects Key=458, and anything else stops the scan with
                        // Unknown.
                        int words = Convert.ToInt32(resultAllLines[0].Substring(4));
                        if (words == key + 1)
                        {
                            continue;
                        }
                        else
                        {
                            //Login failed                       
                            loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Unknown;
                            break;
                        }
                    }
                    else if (resultAllLines[i].IndexOf("Login ok") != -1)//login ok
                    {
                        // No break here: the right lines that follow are still read.
                        loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Success;
                    }
                    else if (resultAllLines[i].IndexOf("incorrect username or password") != -1)//incorrect username or password
                    {
                        loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.WrongUsernamePassword;
                        break;
                    }
                    else if (resultAllLines[i].IndexOf("incorrect security mode") != -1)
                    {
                        loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.WrongSecurityMode;
                        break;
                    }
                    else if (resultAllLines[i].IndexOf("ConnectionProfile=") != -1)// ConnectionProfile
                    {
                        // Each right line is granted when its last character is 1; Settings=1, for
                        // example, adds SystemSetting.
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.VideoView);
                        }
                    }
                    else if (resultAllLines[i].IndexOf("Audio=") != -1)//Audio
                    {
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.AudioMonitoring);
                        }
                    }
                    else if (resultAllLines[i].IndexOf("PlaybackAndLog=") != -1)//PlaybackAndLog
                    {
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.Playback);
                        }
                    }
                    else if (resultAllLines[i].IndexOf("PTZ=") != -1)//PTZ
                    {
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.PTZ);
                        }
                    }
                    else if (resultAllLines[i].IndexOf("VideoBackup=") != -1)//VideoBackup
                    {
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.VideoBackup);
                        }
                    }
                    else if (resultAllLines[i].IndexOf("Switches=") != -1)//Switches
                    {
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.SwitchControl);
                        }
                    }
                    else if (resultAllLines[i].IndexOf("Settings=") != -1)//Settings
                    {
                        if (resultAllLines[i][resultAllLines[i].Length - 1] == '1')
                        {
                            loginResultObj.UserRightList.Add(UserRight.SystemSetting);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a reply that doesn't decrypt or parse, gives Unknown with
                // the rights read so far.
                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Unknown;
                AsyncLogWriter.logCatch(this, ex);
            }
            return loginResultObj;
        }

        /// <summary>
        /// Fetches any file from the recorder's web root as lines. isNXRConnected is false for an
        /// empty result; if an exception escapes, the result is null and the flag is left
        /// unchanged.
        /// </summary>
        public List<string> GetFileFromNXR(NXR nxr, string filename, ref bool isNXRConnected)
        {
            List<string> allLines = null;
            try
            {
                string url = "http://" + nxr.IP + ":" + nxr.port;
                string msg = url + "/" + filename;
                allLines = PostMessageWithListOfStringResponse(msg);
                if (allLines.Count == 0)
                {
                    isNXRConnected = false;
                }
                else
                {
                    isNXRConnected = true;
                }
            }
            catch
            {
            }
            return allLines;
        }

        /// <summary>
        /// Queues a database update of every recorder's recording info. When the worker is idle, it
        /// is put into the waiting state and m_ic is asked for the NXR list, whose arrival starts
        /// the job. Returns false when the worker is busy or the lock isn't free within 20 seconds.
        /// </summary>
        public bool PostUpdateAllRecordingInfoFromSureRecToDB()
        {
            if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
            {
                try
                {
                    if (_processingType == ProcessingTypes.None)
                    {
                        _processingType = ProcessingTypes.GetAllNXRForUpdateAllRecordingInfo;
                        // The job goes on only when m_nxrRecvDel is called back with the list;
                        // until then the worker's switch has no case for this state.
                        m_ic.GetAllNXR(m_nxrRecvDel);

                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(m_lockProcessingThread);
                }
            }
            return false;
        }

        /// <summary>
        /// Like PostUpdateAllRecordingInfoFromSureRecToDB, but it returns true at once when a
        /// request is already waiting for the NXR list, so repeated calls don't fail while that
        /// list is pending.
        /// </summary>
        public bool TryPostUpdateAllRecordingInfoFromSureRecToDB()
        {
            if (_processingType != ProcessingTypes.GetAllNXRForUpdateAllRecordingInfo)
            {
                if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
                {
                    try
                    {
                        if (_processingType == ProcessingTypes.None)
                        {
                            _processingType = ProcessingTypes.GetAllNXRForUpdateAllRecordingInfo;
                            m_ic.GetAllNXR(m_nxrRecvDel);

                            return true;
                        }
                        return false;
                    }
                    finally
                    {
                        Monitor.Exit(m_lockProcessingThread);
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Queues the settings-file job for one recorder and points m_url at it; returns false when
        /// the worker is busy or the lock isn't free within 20 seconds.
        /// </summary>
        public bool PostNXRSettingsFiles(NXR nxr)
        {
            if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
            {
                try
                {
                    if (_processingType == ProcessingTypes.None)
                    {
                        m_tempNxrList = new NXR[1];
                        m_tempNxrList[0] = nxr;
                        m_url = "http://" + nxr.IP + ":" + nxr.port;
                        _processingType = ProcessingTypes.PostNXRSettingFile;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(m_lockProcessingThread);
                }
            }
            return false;
        }

        /// <summary>
        /// Queues the recording-file job for one recorder, under the same busy rules.
        /// </summary>
        public bool PostNXRRecordingFiles(NXR nxr)
        {
            if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
            {
                try
                {
                    if (_processingType == ProcessingTypes.None)
                    {
                        m_tempNxrList = new NXR[1];
                        m_tempNxrList[0] = nxr;
                        m_url = "http://" + nxr.IP + ":" + nxr.port;
                        _processingType = ProcessingTypes.PostNXRRecordingFile;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(m_lockProcessingThread);
                }
            }
            return false;
        }

        /// <summary>
        /// Queues the camera-settings upload; the list is stored by reference and read by the
        /// worker later.
        /// </summary>
        public bool PostRecordingCamSettings(NXR nxr, List<NXRSiteRecordingInfo> list)
        {
            if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
            {
                try
                {
                    if (_processingType == ProcessingTypes.None)
                    {
                        m_tempNxrList = new NXR[1];
                        m_tempNxrList[0] = nxr;
                        m_tempNXRSiteRecordingInfoList = list;
                        m_url = "http://" + nxr.IP + ":" + nxr.port;
                        _processingType = ProcessingTypes.PostRecordingCamSettings;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(m_lockProcessingThread);
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the shared result list and asks m_ic for every NXR; the status job starts when
        /// m_ic_OnNXRReceivedEvent receives the list.
        /// </summary>
        public bool PostGetAllSureRecStatus()
        {
            if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
            {
                try
                {
                    if (_processingType == ProcessingTypes.None)
                    {
                        _resultAllNXRAllSiteStatusList.Clear();
                        _processingType = ProcessingTypes.GetAllNXRForGetSureRecStatus;
                        m_ic.GetAllNXR(m_nxrRecvDel);

                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(m_lockProcessingThread);
                }
            }
            return false;
        }

        /// <summary>
        /// Starts the all-status job directly with the given recorders, without asking m_ic for the
        /// list.
        /// </summary>
        public bool PostGetAllSureRecStatusWithKnownNxrList(NXR[] nxr)
        {
            if (Monitor.TryEnter(m_lockProcessingThread, TimeSpan.FromSeconds(DEFAULT_POST_TIMEOUT_IN_SEC)))
            {
                try
                {
                    if (_processingType == ProcessingTypes.None)
                    {
                        m_tempNxrList = nxr;
                        _resultAllNXRAllSiteStatusList.Clear();
                        _processingType = ProcessingTypes.PostGetAllSureRecStatus;
                        return true;
                    }
                    return false;
                }
                finally
                {
                    Monitor.Exit(m_lockProcessingThread);
                }
            }
            return false;
        }
        /// <summary>
        /// Starts far in the past, so the first GetIsNeedToUpdate call returns true.
        /// </summary>
        private static DateTime m_lastUpdatedDateTime = new DateTime(2000, 1, 1, 0, 0, 0);
        /// <summary>
        /// True when more than a day has passed since an NXR list last arrived for a database
        /// update, in this or any other instance.
        /// </summary>
        public bool GetIsNeedToUpdate()
        {
            // only update database once a day
            if (DateTime.Now.CompareTo(m_lastUpdatedDateTime.AddDays(1)) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the recorder's num_of_partition value, or 0 when the login fails, the file can't
        /// be read or the key is missing; a failed login is marked Unknown. The settings file is
        /// downloaded twice, once by CanLoginNXR and once here.
        /// </summary>
        public int GetNXRNumOfParition(NXR nxr, ref LoginResultObj loginResultObj)
        {
            bool tempUserIDPassWordNotMatch = false;
            if (CanLoginNXR(nxr, ref tempUserIDPassWordNotMatch, ref loginResultObj))
            {
                string iniFileName = GetIniSettingFileFromNXR(nxr, ref loginResultObj);
                if (loginResultObj.IsNXRConnected && loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success && iniFileName != "")
                {
                    IniFile ini = new IniFile(iniFileName);
                    string temp = ini.IniReadValue(INI_SOFTWARE_SETTINGS_SECTION_REC, INI_SOFTWARE_SETTINGS_KEY_REC_NUM_OF_PARTITION);
                    if (temp != "")
                    {
                        return Convert.ToInt32(temp);
                    }
                }
            }
            else
            {
                loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Unknown;
            }
            return 0;
        }

        /// <summary>
        /// Builds the status of every occupied camera slot: logs in, downloads the status file and,
        /// if that worked, the camera file, then walks slots CAM_1 to CAM_64. canGetInfo becomes
        /// true when reading starts and false when the recorder answered but the status file didn't
        /// come; exceptions are swallowed, and the slots built so far are returned.
        /// </summary>
        public List<NXRSiteStatus> GetNXRStatusFromNXR(NXR nxr,ref bool canGetInfo, ref bool isSupportVideoComment, ref LoginResultObj loginResultObj)
        {
            List<NXRSiteStatus> allList = new List<NXRSiteStatus>();
            try
            {
                isSupportVideoComment = false;
                if (CanLoginNXR(nxr, ref isSupportVideoComment, ref loginResultObj))
                {
                    // The login was just checked, so the status download skips it.
                    string iniStatusFile = GetIniStatusFileFromNXR(nxr,true, ref loginResultObj);
                    if (loginResultObj.IsNXRConnected && iniStatusFile == "")
                    {
                        canGetInfo = false;
                    }
                    if (loginResultObj.IsNXRConnected && iniStatusFile != "")
                    {
                        string iniCameraFile = GetIniCameraFileFromNXR(nxr, true, ref loginResultObj);

                        lock (m_lockIniFileReadWrite)
                        {
                            IniFile iniStatus = new IniFile(iniStatusFile);
                            IniFile iniCam = new IniFile(iniCameraFile);
                            canGetInfo = true;
                            for (int i = 0; i < 64; i++)
                            {
                                string temp = "";
                                NXRSiteStatus nxrState = new NXRSiteStatus();
                                SiteType siteType = SiteType.GarraRex;
                                nxrState.NxrID = Convert.ToInt32(nxr.ID);
                                nxrState.NxrCamIndex = i;
                                // The licence value is read again for each slot and is the same
                                // for all of them.
                                temp = iniStatus.IniReadValue(INI_STATUS_SECTION_GENERAL, INI_STATUS_KEY_LICENSE_STATUS);
                                if (temp != "")
                                {
                                    if (temp.Split(',').Length >= 2)
                                    {
                                        nxrState.NxrLicenseState = (NXRLicenseStatus)Convert.ToInt32(temp.Split(',')[0]);
                                        nxrState.NoOfDayToExpired = Convert.ToInt32(temp.Split(',')[1]);
                                    }
                                }

                                temp = iniCam.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_IP);
                                // Slots without an ip in the camera file are left out of the
                                // result.
                                if (temp != "")
                                {
                                    nxrState.IP = temp;
                                    temp = iniCam.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_SITE_NAME);
                                    // For a bracketed name longer than 8 characters, the serial is
                                    // the 8 characters after the first one; [X1234567] gives
                                    // X1234567.
                                    if (temp != "" && temp.Contains("[") && temp.Contains("]") && temp.Length > 8)
                                    {
                                        string temp2 = temp.Substring(1, 8);
                                        nxrState.SerialNo = temp2;
                                    }
                               
                                    // The site is looked up first by the camera's ip, then by
                                    // serial number; a site found by either also supplies the site
                                    // type used below.
                                    SiteObj siteObject = m_siteTreeViewManager.GetSiteObjectByPhone(nxrState.IP);
                                    if (siteObject != null)
                                    {
                                        string siteID = siteObject.SiteID;
                                        if (siteID != string.Empty)
                                        {
                                            nxrState.SiteID = siteID;
                                            siteType = siteObject.siteType;
                                        }
                                    }
                                    else
                                    {
                                        siteObject = m_siteTreeViewManager.GetSiteObjectBySerialNumber(nxrState.SerialNo);
                                        if (siteObject != null)
                                        {
                                            nxrState.SiteID = siteObject.SiteID;
                                            siteType = siteObject.siteType;
                                        }
                                    }
                                    // Numbers are cast straight to the enum, so a value other than
                                    // 0 or 1 is kept as a raw enum value; non-numeric text throws,
                                    // and the outer catch ends the scan.
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_CONNECTION);
                                    if (temp != "")
                                    {
                                        nxrState.ConnectionStatus = (NXRSiteStatusConnectionStatus)Convert.ToInt32(temp);
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_CONNECTION_TIME);
                                    if (temp != "")
                                    {
                                        try
                                        {
                                            // Cut by position: hour 0-1, minute 3-4, second 6-7,
                                            // day 9-10, month 12-13, year 15-18. Text that is too
                                            // short or not numeric falls back to the current time
                                            // after logging.
                                            nxrState.ConnectionTime = new DateTime(Convert.ToInt32(temp.Substring(15, 4)), Convert.ToInt32(temp.Substring(12, 2)), Convert.ToInt32(temp.Substring(9, 2)), Convert.ToInt32(temp.Substring(0, 2)), Convert.ToInt32(temp.Substring(3, 2)), Convert.ToInt32(temp.Substring(6, 2)));
                                        }
                                        catch (Exception ex)
                                        {
                                            AsyncLogWriter.logCatch(this, ex);
                                            nxrState.ConnectionTime = DateTime.Now;
                                        }
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_ALARM);
                                    nxrState.AlarmStatus = new NXRSiteEventStatus();
                                    if (temp != "")
                                    {
                                        nxrState.AlarmStatus.Status = Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_ALARM_TIME);
                                    if (temp != "")
                                    {
                                        try
                                        {
                                            nxrState.AlarmStatus.Time = new DateTime(Convert.ToInt32(temp.Substring(15, 4)), Convert.ToInt32(temp.Substring(12, 2)), Convert.ToInt32(temp.Substring(9, 2)), Convert.ToInt32(temp.Substring(0, 2)), Convert.ToInt32(temp.Substring(3, 2)), Convert.ToInt32(temp.Substring(6, 2)));
                                        }
                                        catch (Exception ex)
                                        {
                                            AsyncLogWriter.logCatch(this, ex);
                                            nxrState.AlarmStatus.Time = DateTime.Now;
                                        }
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_MOTION);
                                    nxrState.MotionStatus = new NXRSiteEventStatus();
                                    if (temp != "")
                                    {
                                        nxrState.MotionStatus.Status = Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_MOTION_TIME);
                                    if (temp != "")
                                    {
                                        try
                                        {
                                            nxrState.MotionStatus.Time = new DateTime(Convert.ToInt32(temp.Substring(15, 4)), Convert.ToInt32(temp.Substring(12, 2)), Convert.ToInt32(temp.Substring(9, 2)), Convert.ToInt32(temp.Substring(0, 2)), Convert.ToInt32(temp.Substring(3, 2)), Convert.ToInt32(temp.Substring(6, 2)));
                                        }
                                        catch (Exception ex)
                                        {
                                            AsyncLogWriter.logCatch(this, ex);
                                            nxrState.MotionStatus.Time = DateTime.Now;
                                        }
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_VIDEOLOSS);
                                    nxrState.VideoLossStatus = new NXRSiteEventStatus();
                                    if (temp != "")
                                    {
                                        nxrState.VideoLossStatus.Status = Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_VIDEOLOSS_TIME);
                                    if (temp != "")
                                    {
                                        try
                                        {
                                            nxrState.VideoLossStatus.Time = new DateTime(Convert.ToInt32(temp.Substring(15, 4)), Convert.ToInt32(temp.Substring(12, 2)), Convert.ToInt32(temp.Substring(9, 2)), Convert.ToInt32(temp.Substring(0, 2)), Convert.ToInt32(temp.Substring(3, 2)), Convert.ToInt32(temp.Substring(6, 2)));
                                        }
                                        catch (Exception ex)
                                        {
                                            AsyncLogWriter.logCatch(this, ex);
                                            nxrState.VideoLossStatus.Time = DateTime.Now;
                                        }
                                    }

                                    // The recording type comes from the camera file's rec value,
                                    // its time from the status file.
                                    temp = iniCam.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_RECORDING_ENABLED);
                                    if (temp != "")
                                    {
                                        nxrState.RecordingType = ConvertValueToNXRRecordingType(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_RECORDING_TYPE_TIME);
                                    if (temp != "")
                                    {
                                        try
                                        {
                                            nxrState.RecordingTypeTime = new DateTime(Convert.ToInt32(temp.Substring(15, 4)), Convert.ToInt32(temp.Substring(12, 2)), Convert.ToInt32(temp.Substring(9, 2)), Convert.ToInt32(temp.Substring(0, 2)), Convert.ToInt32(temp.Substring(3, 2)), Convert.ToInt32(temp.Substring(6, 2)));
                                        }
                                        catch (Exception ex)
                                        {
                                            AsyncLogWriter.logCatch(this, ex);
                                            nxrState.RecordingTypeTime = DateTime.Now;
                                        }
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_RECORDING_STATUS);
                                    if (temp != "")
                                    {
                                        nxrState.RecordingStatus = (NXRSiteStatusRecordingStatus)Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_RECORDING_STATUS_TIME);
                                    if (temp != "")
                                    {
                                        try
                                        {
                                            nxrState.RecordingStatusTime = new DateTime(Convert.ToInt32(temp.Substring(15, 4)), Convert.ToInt32(temp.Substring(12, 2)), Convert.ToInt32(temp.Substring(9, 2)), Convert.ToInt32(temp.Substring(0, 2)), Convert.ToInt32(temp.Substring(3, 2)), Convert.ToInt32(temp.Substring(6, 2)));
                                        }
                                        catch (Exception ex)
                                        {
                                            AsyncLogWriter.logCatch(this, ex);
                                            nxrState.RecordingStatusTime = DateTime.Now;
                                        }
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_CURRENT_FRAME_RATE);
                                    if (temp != "")
                                    {
                                        nxrState.CurrentFrameRate = Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_TARGET_FRAME_RATE);
                                    if (temp != "")
                                    {
                                        nxrState.TargetFrameRate = Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_PUT_FRAME_ERROR);
                                    if (temp != "")
                                    {
                                        nxrState.PutFrameError = Convert.ToInt32(temp);
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_ERROR_CODE);
                                    if (temp != "")
                                    {
                                        nxrState.ErrorCode = (NXRSiteStatusConnectionError)Convert.ToInt32(temp);
                                    }

                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_CURRENT_RECORDING_RESOLUTION);
                                    if (temp != "")
                                    {
                                        nxrState.CurrentResolution = temp;
                                    }
                                    temp = iniStatus.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_STATUS_KEY_CAM_TARGET_RECORDING_RESOLUTION);
                                    if (temp != "")
                                    {
                                        int tempInt = -1;
                                        if (Int32.TryParse(temp, out tempInt))
                                        {
                                            // An unparsable target resolution keeps the default;
                                            // known numbers map as in
                                            // ConvertNXRValueToNXRRecordingResolution.
                                            nxrState.TargetResolution = ConvertNXRValueToNXRRecordingResolution(tempInt);
                                        }
                                    }

                                    // For ONVIF site types, a camera set to motion-only recording
                                    // that isn't recording is reported as connected, whatever the
                                    // status file said.
                                    switch (siteType)
                                    {
                                        case SiteType.Onvif:
                                        case SiteType.GarraRexMPOnvif:
                                        case SiteType.GarraRexMQOnvif:
                                            if (nxrState.RecordingType == NXRRecordingType.RECORDING_MOTION_ONLY && nxrState.RecordingStatus == NXRSiteStatusRecordingStatus.NotRecording)
                                            {
                                                nxrState.ConnectionStatus = NXRSiteStatusConnectionStatus.Connected;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    allList.Add(nxrState);
                                }
                            }
                        }
                    }
                }
                else
                {
                    loginResultObj.LoginResultType = LoginResultObj.LoginResultTypes.Unknown;
                }
            }
            catch
            {
            }
            return allList;
        }

        public List<NXRSiteRecordingInfo> GetSiteRecordingInfoFromNXRWithoutAddNXR(NXR nxr, ref LoginResultObj loginResultObj)
        {
            return GetSiteRecordingInfoFromNXRWithoutAddNXR(nxr, false, ref loginResultObj);
        }

        public List<NXRSiteRecordingInfo> GetSiteRecordingInfoFromNXR(NXR nxr, ref LoginResultObj loginResultObj)
        {
            return GetSiteRecordingInfoFromNXR(nxr, false, ref loginResultObj);
        }

        /// <summary>
        /// Reads the RAID count and status from the main system info file and returns the defaults
        /// when the recorder can't be reached, the login fails or a key is missing.
        /// </summary>
        public NXRSiteMainSystemInfo GetSiteSystemInfoInfoFromNXR(NXR nxr, bool skipCheckLogin, ref LoginResultObj loginResultObj)
        {
            NXRSiteMainSystemInfo nXRSiteMainSystemInfo;
            nXRSiteMainSystemInfo.NumOfRaid = 0;
            nXRSiteMainSystemInfo.RaidStatus = RaidControlGlobal.RaidStatusType.Normal;
            try
            {
                string iniCameraFile = GetIniMainSystemInfoFileFromNXR(nxr, skipCheckLogin, ref loginResultObj);

                if (loginResultObj.IsNXRConnected && loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success && iniCameraFile != "")
                {
                    lock (m_lockIniFileReadWrite)
                    {
                        IniFile ini = new IniFile(iniCameraFile);
                        string temp = ini.IniReadValue(INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO, INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO_NUM_OF_RAID);
                        if (temp != "")
                        {
                            nXRSiteMainSystemInfo.NumOfRaid = Convert.ToInt32(temp);
                        }
                        temp = ini.IniReadValue(INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO, INI_LOG_MAIN_SYSTEM_INFO_KEY_RAID_INFO_RAID_STATUS);
                        if (temp != "")
                        {
                            nXRSiteMainSystemInfo.RaidStatus = (RaidControlGlobal.RaidStatusType)Convert.ToInt32(temp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return nXRSiteMainSystemInfo;
        }

        /// <summary>
        /// Lists the cameras on a recorder without looking them up in the site tree: for each of
        /// the 64 slots it reads the ip, transmitter type, id and display name. A slot is added
        /// only when both its display_name and its id are non-empty in the file; the serial number
        /// is the id with its brackets removed.
        /// </summary>
        public List<NXRSiteRecordingInfo> GetSiteRecordingInfoFromNXRWithoutAddNXR(NXR nxr, bool skipCheckLogin, ref LoginResultObj loginResultObj)
        {
            List<NXRSiteRecordingInfo> nXRSiteRecordingInfoList = new List<NXRSiteRecordingInfo>();
            try
            {
                string iniCameraFile = GetIniCameraFileFromNXR(nxr, skipCheckLogin, ref loginResultObj);

                if (loginResultObj.IsNXRConnected && loginResultObj.LoginResultType == LoginResultObj.LoginResultTypes.Success && iniCameraFile != "")
                {
                    lock (m_lockIniFileReadWrite)
                    {
                        IniFile ini = new IniFile(iniCameraFile);
                        for (int i = 0; i < 64; i++)
                        {
                            NXRSiteRecordingInfo nXRSiteRecordingInfo = new NXRSiteRecordingInfo();
                            string temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_IP);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.NXRIP = temp;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_SERVER_TYPE);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.TransmitterType = ConvertNXRValueToTxerTypes(Convert.ToInt32(temp));
                            }
                            else
                            {
                                nXRSiteRecordingInfo.TransmitterType = TxerTypes.TXERTYPES_MC2000_CH4;
                            }
                            // Here only ONVIF is told apart; MQ transmitters count as GarraRex,
                            // unlike in GetSiteRecordingInfoFromNXR.
                            if (nXRSiteRecordingInfo.TransmitterType == TxerTypes.ONVIF)
                            {
                                nXRSiteRecordingInfo.mySiteType = SiteType.Onvif;
                            }
                            else
                            {
                                nXRSiteRecordingInfo.mySiteType = SiteType.GarraRex;
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_ID);
                            temp = temp.Replace("[", "");
                            temp = temp.Replace("]", "");
                            nXRSiteRecordingInfo.NXRSerialNum = temp;

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_DISPLAY_NAME);
                            nXRSiteRecordingInfo.DisplayName = temp;
                            if (nXRSiteRecordingInfo.DisplayName == string.Empty)
                            {
                                nXRSiteRecordingInfo.DisplayName = nXRSiteRecordingInfo.NXRSerialNum;
                            }
                            if (temp != string.Empty && nXRSiteRecordingInfo.NXRSerialNum != string.Empty)
                            {
                                nXRSiteRecordingInfoList.Add(nXRSiteRecordingInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            return nXRSiteRecordingInfoList;
        }

        /// <summary>
        /// Reads the full recording settings of every camera slot that has an ip, resolves each
        /// camera's site in the site tree and caps ONVIF cameras at m_maxNumOfOnvifSiteAllowed. The
        /// result is m_infoList itself, cleared at the start of each call, so a caller that keeps
        /// it across calls must copy it.
        /// </summary>
        public List<NXRSiteRecordingInfo> GetSiteRecordingInfoFromNXR(NXR nxr, bool skipCheckLogin, ref LoginResultObj loginResultObj)
        {
            m_infoList.Clear();

            try
            {
                string iniCameraFile = GetIniCameraFileFromNXR(nxr, skipCheckLogin, ref loginResultObj);
                
                // Only the login result and the path are checked here; IsNXRConnected isn't.
                if (loginResultObj.LoginResultType ==
                         LoginResultObj.LoginResultTypes.Success
                    && iniCameraFile != "")
                {
                    lock (m_lockIniFileReadWrite)
                    {
                        int onvifCount = 0;

                        IniFile ini = new IniFile(iniCameraFile);
                        for (int i = 0; i < 64; i++)
                        {
                            NXRSiteRecordingInfo nXRSiteRecordingInfo = new NXRSiteRecordingInfo();
                            string temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_IP);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.NXRIP = temp;
                            }
                            else
                                continue;

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_USERNAME);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.NXRUserName = temp;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_PASSWORD);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.NXRPassword = temp;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_SERVER_TYPE);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.TransmitterType = ConvertNXRValueToTxerTypes(Convert.ToInt32(temp));
                            }
                            else
                            {
                                nXRSiteRecordingInfo.TransmitterType = TxerTypes.TXERTYPES_MC2000_CH4;
                            }
                            // Initial site type from the transmitter: ONVIF, MQ or GarraRex; an MQ
                            // serial number can still change it further down.
                            if (nXRSiteRecordingInfo.TransmitterType == TxerTypes.ONVIF)
                            {
                                nXRSiteRecordingInfo.mySiteType = SiteType.Onvif;
                            }
                            else if (nXRSiteRecordingInfo.TransmitterType == TxerTypes.MQ)
                            {
                                nXRSiteRecordingInfo.mySiteType = SiteType.GarraRexMQOnvif;
                            }
                            else
                            {
                                nXRSiteRecordingInfo.mySiteType = SiteType.GarraRex;
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_VIDEO_CONFIG_NAME);
                            if (temp != string.Empty)
                            {
                                nXRSiteRecordingInfo.ConfigurationName = temp;
                            }

                            // Only 0 means Fixed resolution and only 0 means UDP, so a missing key
                            // gives Auto and TCP.
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_RESOLUTION_MODE);
                            if (temp == "0")
                            {
                                nXRSiteRecordingInfo.ResolutionMode = ResolutionModes.Fixed;
                            }
                            else
                            {
                                nXRSiteRecordingInfo.ResolutionMode = ResolutionModes.Auto;
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_CONNECTION_MODE);
                            if (temp == "0")
                            {
                                nXRSiteRecordingInfo.ConnectionMode = ConnectionModes.UDP;
                            }
                            else
                            {
                                nXRSiteRecordingInfo.ConnectionMode = ConnectionModes.TCP;
                            }

                            // Port, codec and quality keep their defaults when the text isn't a
                            // number.
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_CONNECTION_MODE_PORT);
                            int tempInt = 0;
                            if (Int32.TryParse(temp, out tempInt))
                            {
                                nXRSiteRecordingInfo.ConnectionPort = tempInt;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_STREAM);
                            if (temp != string.Empty)
                            {
                                nXRSiteRecordingInfo.VideoStream = temp;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_CODEC_PROFILE_NAME);
                            if (temp != string.Empty)
                            {
                                nXRSiteRecordingInfo.VideoCodecProfile = temp;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_CODEC);
                            int tempInt2 = 0;
                            if (Int32.TryParse(temp, out tempInt2))
                            {
                                nXRSiteRecordingInfo.VideoCodec = tempInt2;
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_QUALITY);
                            int tempInt3 = 0;
                            if (Int32.TryParse(temp, out tempInt3))
                            {
                                nXRSiteRecordingInfo.VideoQuality = tempInt3;
                            }


                            // The recorder's ID string must be numeric here; otherwise
                            // Convert.ToInt32 throws and the catch ends the scan.
                            nXRSiteRecordingInfo.NXR_ID = Convert.ToInt32(nxr.ID);

                            nXRSiteRecordingInfo.NXRCamIndex = i;


                            // The site camera index is set to 0 for every entry read here.
                            nXRSiteRecordingInfo.SiteCamIndex = 0;
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_SITE_NAME);
                            // A bracketed site name gives the serial number with its first and
                            // last characters removed, so [X1234567] gives X1234567; the site is
                            // then looked up by ip, then by serial, and by ip once more if both
                            // fail. An unbracketed name is looked up by ip only.
                            if (temp != "" && temp.Contains("[") && temp.Contains("]") && temp.Length > 2)
                            {
                                string temp2 = temp.Substring(1, temp.Length - 2);
                                nXRSiteRecordingInfo.NXRSerialNum = temp2;
                                SiteObj siteObject = m_siteTreeViewManager.GetSiteObjectByPhone(nXRSiteRecordingInfo.NXRIP);
                                if (siteObject != null)
                                {
                                    string siteID = siteObject.SiteID;
                                    if (siteID != string.Empty)
                                    {
                                        nXRSiteRecordingInfo.SiteID = Convert.ToInt32(siteID);
                                        nXRSiteRecordingInfo.IsSiteIDNull = false;
                                    }
                                }
                                else
                                {
                                    nXRSiteRecordingInfo.IsSiteIDNull = true;
                                }
                                if (nXRSiteRecordingInfo.IsSiteIDNull)
                                {
                                    siteObject = m_siteTreeViewManager.GetSiteObjectBySerialNumber(temp2);
                                    if (siteObject != null)
                                    {
                                        string siteID = siteObject.SiteID;
                                        if (siteID != string.Empty)
                                        {
                                            nXRSiteRecordingInfo.SiteID = Convert.ToInt32(siteID);
                                            nXRSiteRecordingInfo.IsSiteIDNull = false;
                                        }

                                    }
                                    else
                                    {
                                        siteObject = m_siteTreeViewManager.GetSiteObjectByPhone(nXRSiteRecordingInfo.NXRIP);
                                        if (siteObject != null)
                                        {
                                            string siteID = siteObject.SiteID;
                                            if (siteID != string.Empty)
                                            {
                                                nXRSiteRecordingInfo.SiteID = Convert.ToInt32(siteID);
                                                nXRSiteRecordingInfo.IsSiteIDNull = false;
                                            }
                                        }
                                        else
                                        {
                                            nXRSiteRecordingInfo.IsSiteIDNull = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                SiteObj tempSiteObj = m_siteTreeViewManager.GetSiteObjectByPhone(nXRSiteRecordingInfo.NXRIP);
                                if (tempSiteObj != null)
                                {
                                    string siteID = tempSiteObj.SiteID;
                                    if (siteID != string.Empty)
                                    {
                                        nXRSiteRecordingInfo.SiteID = Convert.ToInt32(siteID);
                                        nXRSiteRecordingInfo.IsSiteIDNull = false;
                                    }
                                }
                                else
                                {
                                    nXRSiteRecordingInfo.IsSiteIDNull = true;
                                }
                            }
                            // A serial number recognized by GarraRex.Helper.IsMQSerialNo forces
                            // the MQ site type.
                            if (GarraRex.Helper.IsMQSerialNo(nXRSiteRecordingInfo.NXRSerialNum))
                            {
                                nXRSiteRecordingInfo.mySiteType = SiteType.GarraRexMQOnvif;
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_RESOLUTION);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.RecResolution = ConvertNXRValueToNXRRecordingResolution(Convert.ToInt32(temp));
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_FRAME_RATE);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.RecFrameRate = ConvertNXRValueToNXRRecordingFrameRate(Convert.ToInt32(temp));
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_ON_EVENT_FPS);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.EventRecFrameRate = ConvertNXRValueToNXRRecordingFrameRate(Convert.ToInt32(temp));
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_ON_EVENT_RES);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.EventRecResolution = ConvertNXRValueToNXRRecordingResolution(Convert.ToInt32(temp));
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_ON_EVENT_REC_EXT);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.EventRecordingExtention = Convert.ToInt32(temp);
                            }

                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_ON_MOTION_FPS);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.MotionRecFrameRate = ConvertNXRValueToNXRRecordingFrameRate(Convert.ToInt32(temp));
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_ON_MOTION_RES);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.MotionRecResolution = ConvertNXRValueToNXRRecordingResolution(Convert.ToInt32(temp));
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_ON_MOTION_REC_EXT);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.MotionRecordingExtention = Convert.ToInt32(temp);
                            }
                            // The rec value is read twice: once cast to NXRRecordingEnableType and
                            // once mapped to a recording type.
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_RECORDING_ENABLED);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.RecEnable = (NXRRecordingEnableType)Convert.ToInt32(temp);
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_MANUAL_RECORDING_SUBTYPE);
                            if (temp != "")
                            {
                                // Created only when the info object doesn't have one yet.
                                if (nXRSiteRecordingInfo.ManualRecordingType == null)
                                {
                                    nXRSiteRecordingInfo.ManualRecordingType = new ManualRecEventType();
                                }
                                nXRSiteRecordingInfo.ManualRecordingType.SetManualEventTypeMask(Convert.ToInt32(temp));
                            }
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_RECORDING_ENABLED);
                            if (temp != "")
                            {
                                nXRSiteRecordingInfo.RecordingType = ConvertValueToNXRRecordingType(temp);
                            }

                            // Reads sch_1 up to sch_N and keeps each value that contains at least
                            // one comma; missing or malformed entries are skipped without
                            // renumbering.
                            temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_NUMBER_OF_SCH);
                            if (temp != "")
                            {
                                int numOfSch;
                                numOfSch = Convert.ToInt32(temp);
                                for (int j = 0; j < numOfSch; j++)
                                {
                                    temp = ini.IniReadValue(INI_CAMERAS_SECTION_CAM + (i + 1).ToString(), INI_CAMERAS_KEY_CAM_SCHEDULE_ENTRY + (j + 1).ToString());
                                    if (temp != "")
                                    {
                                        string[] schSplit = temp.Split(',');
                                        if (schSplit.Length > 1)
                                        {
                                            nXRSiteRecordingInfo.SiteCamSchedule.NXRScheduleList.Add(temp);
                                        }
                                    }
                                }

                            }
                            // ONVIF cameras are counted in slot order, so with a limit of 2 the
                            // third and later ONVIF slots are dropped, while non-ONVIF slots are
                            // kept; MQ cameras don't count towards the limit.
                            if (nXRSiteRecordingInfo.mySiteType == SiteType.Onvif)
                            {
                                onvifCount++;
                                if (m_maxNumOfOnvifSiteAllowed == -1 || onvifCount <= m_maxNumOfOnvifSiteAllowed)
                                {
                                    m_infoList.Add(nXRSiteRecordingInfo);
                                }
                            }
                            else
                            {
                                m_infoList.Add(nXRSiteRecordingInfo);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
            // Returns the shared list, so the next call empties what this caller holds.
            return m_infoList;
        }

        /// <summary>
        /// The resolution is the fourth comma field of a schedule string: 150,161,12,14,1 gives 14,
        /// which is HD.
        /// </summary>
        public static GarraRex.Objects.NXRRecordingResolution GetNXRRecordingResolutionFromSureRecRecSettingString(string settingStr)
        {
            return ConvertNXRValueToNXRRecordingResolution(Convert.ToInt32(settingStr.Split(',')[3]));
        }

        /// <summary>
        /// The frame rate is the third field, cast directly to the enum: 12 in the same string.
        /// </summary>
        public static GarraRex.Objects.NXRRecordingFrameRate GetNXRRecordingFrameRateFromSureRecRecSettingString(string settingStr)
        {
            return ConvertNXRValueToNXRRecordingFrameRate(Convert.ToInt32(settingStr.Split(',')[2]));
        }

        /// <summary>
        /// Turns recorder schedule strings of the form start,end,frame rate,resolution,schedule
        /// types into settings. Start and end are unit numbers counted across the week, and the
        /// weekday comes from the end unit. A malformed string stops the conversion and returns the
        /// entries before it.
        /// </summary>
        public static List<NXRSchSettings> ConvertSureRecSchRecSettingStringToNXRSchRecSettings(string[] schedules)
        {
            List<NXRSchSettings> tempList = new List<NXRSchSettings>();
            try
            {
                for (int i = 0; i < schedules.Length; i++)
                {
                    string temp = schedules[i];
                    string[] tempStrArray = temp.Split(',');
                    DateTime tempStart = new DateTime(2000, 1, 1, 0, 0, 0);
                    DateTime tempEnd = new DateTime(2000, 1, 1, 0, 0, 0);
                    // The start unit is taken within its day: 150 % 144 = 6 units of 10 minutes,
                    // which is 01:00 on the base date.
                    tempStart = tempStart.AddMinutes((Convert.ToInt32(tempStrArray[0]) % (MINUTE_PER_DAY / MINUTE_PER_UNIT)) * MINUTE_PER_UNIT);
                    // The end unit is inclusive, so one is added first: 161 gives (162 % 144) * 10
                    // = 180 minutes, which is 03:00. An end on a day's last unit, such as 143,
                    // wraps to midnight.
                    tempEnd = tempEnd.AddMinutes(((Convert.ToInt32(tempStrArray[1])+1) % (MINUTE_PER_DAY / MINUTE_PER_UNIT)) * MINUTE_PER_UNIT);
                    
                    // The weekday number is the end unit divided by 144, so 161 / 144 = 1, which
                    // NXRSchRecordingTemplateCtrl converts to a weekday.
                    WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY tempWeekday = NXRSchRecordingTemplateCtrl.ConvertNXRScheduleWeekDayToWeeklyScheduleWeekDay(Convert.ToInt32(tempStrArray[1]) / (MINUTE_PER_DAY / MINUTE_PER_UNIT));
                    // The fifth field is the ScheduleTypes mask, such as 1 for normal recording
                    // only.
                    NXRSettingsManager.ScheduleTypes scheduleTypes = new NXRSettingsManager.ScheduleTypes(Convert.ToInt32(tempStrArray[4]));
                    GarraRex.Objects.NXRRecordingFrameRate recFrameRate = (GarraRex.Objects.NXRRecordingFrameRate)Convert.ToInt32(tempStrArray[2]);
                    NXRSchSettings tempNxrSchSettings = new NXRSchSettings();
                    tempNxrSchSettings.StartDateTime = tempStart;
                    tempNxrSchSettings.EndDateTime = tempEnd;
                    tempNxrSchSettings.RecFrameRate = recFrameRate;
                    tempNxrSchSettings.RecResolution = NXRSettingsManager.ConvertNXRValueToNXRRecordingResolution(Convert.ToInt32(tempStrArray[3]));
                    tempNxrSchSettings.ScheduleType = scheduleTypes;
                    tempNxrSchSettings.WeekdayList = new List<WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY>();
                    tempNxrSchSettings.WeekdayList.Add(tempWeekday);
                    tempList.Add(tempNxrSchSettings);
                }
            }
            catch
            {
                //do nothing
            }
            return tempList;
        }

        /// <summary>
        /// The inverse of ConvertSureRecSchRecSettingStringToNXRSchRecSettings: one "start,end,frame
        /// rate,resolution,schedule types" string for each day of each setting, start and end
        /// counted in MINUTE_PER_UNIT units from the start of the recorder's week (day 0), an end at
        /// midnight being the day's last unit.
        /// </summary>
        public static string[] ConvertNXRSchRecSettingsToSureRecSchRecSettingString(List<NXRSchSettings> nxrSchSettingsList)
        {
            List<string> schedules = new List<string>();
            int unitsPerDay = MINUTE_PER_DAY / MINUTE_PER_UNIT;
            foreach (NXRSchSettings nxrSchSettings in nxrSchSettingsList)
            {
                // Times become units within the day: 01:00 gives 6 and 03:00 gives 18; minutes
                // between 10-minute steps are rounded down.
                int startUnit = (nxrSchSettings.StartDateTime.Hour * 60 + nxrSchSettings.StartDateTime.Minute) / MINUTE_PER_UNIT;
                int endUnit = (nxrSchSettings.EndDateTime.Hour * 60 + nxrSchSettings.EndDateTime.Minute) / MINUTE_PER_UNIT;
                // An end at midnight is taken as the end of the day, unit 144.
                if (endUnit == 0)
                {
                    endUnit = unitsPerDay;
                }
                // A missing ScheduleTypes is written as normal only, mask 1.
                int scheduleTypeMask = nxrSchSettings.ScheduleType != null ? nxrSchSettings.ScheduleType.Mask : ScheduleTypes.kNormalOnly;
                if (nxrSchSettings.WeekdayList == null)
                {
                    continue;
                }
                foreach (WeeklyScheduleGraphCtrl.WeeklyScheduleGraphCtrl.WEEKDAY weekday in nxrSchSettings.WeekdayList)
                {
                    int dayStartUnit = NXRSchRecordingTemplateCtrl.ConvertWeeklyScheduleWeekDayToNXRScheduleWeekDay(weekday) * unitsPerDay;
                    // The end is written inclusive, one unit below the exclusive end: a weekday
                    // converted to 1 with 6 and 18 gives 150,161,..., which the reader above turns
                    // back into 01:00 to 03:00.
                    schedules.Add((dayStartUnit + startUnit) + "," + (dayStartUnit + endUnit - 1) + "," + (int)nxrSchSettings.RecFrameRate + ","
                        + ConvertNXRRecordingResolutionToNXRValue(nxrSchSettings.RecResolution) + "," + scheduleTypeMask);
                }
            }
            return schedules.ToArray();
        }

        /// <summary>
        /// Stops the worker: sets the stop flag, aborts any request it is waiting on, detaches the
        /// m_ic handlers and waits up to 5000 ms for the thread to end before aborting it.
        /// </summary>
        public void Close()
        {
            _isStoppingProcessingThread = true;
            // stop any threads
            AbortHttpRequest();
            if (m_ic != null)
            {
                // Removal with new delegate instances works because delegates compare equal by
                // target and method.
                m_ic.OnNXRReceivedEvent -= new IC.VVInfoClient.NXRReceivedEvent(m_ic_OnNXRReceivedEvent);
                m_ic.OnUpdateNXRSiteRecordingInfoAck -= new IC.VVInfoClient.UpdateNXRSiteRecordingInfoAck(m_ic_OnUpdateNXRSiteRecordingInfoAck);
                m_ic.OnDeleteNXRSiteRecordingInfoAck -= new IC.VVInfoClient.DeleteNXRSiteRecordingInfoAck(m_ic_OnDeleteNXRSiteRecordingInfoAck);
            } 
            try
            {
                // A worker that ends in time is left as it is; only one still running after the
                // wait is aborted.
                if (m_processDataThread != null && m_processDataThread.Join(DEFAULT_TIME_OUT_TIME) == false)
                {
                    m_processDataThread.Abort();
                    m_processDataThread = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Random's upper bound is exclusive, so adding 1 makes both bounds reachable: 100 and 1000
        /// give a number from 100 to 1000.
        /// </summary>
        public int GetRandomNumber(int lowerBound, int upperBound)
        {
            Random rnd = new Random();
            return rnd.Next(lowerBound, upperBound + 1);
        }
        /// <summary>
        /// Returns the URL to use for a request. For a host recognized by
        /// EnvironmentManager.IsSureLinkAddr, it asks m_slinkManager to resolve the host and
        /// blocks, with no timeout, until onSlinkResolveDone answers; other URLs come back
        /// unchanged.
        /// </summary>
        public string StartDecodeSureLink(string sureLINKIP)
        {
            m_sureLINKDecodeIP = new Uri(sureLINKIP);
            if (EnvironmentManager.IsSureLinkAddr(m_sureLINKDecodeIP.Host))
            {
                m_slinkManager.resolve(m_sureLINKDecodeIP.Host, onSlinkResolveDone);
                m_sureLINKDecodeBlockGetResponse.WaitOne(); 
            }
            // OriginalString returns the text as it was built, so a resolved URL comes back
            // exactly as onSlinkResolveDone composed it.
            return m_sureLINKDecodeIP.OriginalString;
        }
        #endregion

        /// <summary>
        /// Reached through an IDisposable reference, such as a using block; it runs Close but not
        /// the base Control disposal. Calling Dispose() on the control directly goes to
        /// Dispose(bool) instead, which doesn't call Close.
        /// </summary>
        void IDisposable.Dispose()
        {
            Close();
        }

        /// <summary>
        /// Releases the designer container and the control; the worker thread and the m_ic
        /// subscriptions are left to Close.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
