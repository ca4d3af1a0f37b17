/*
 * Gives each code that the log tables store a ProjectGlobal name, so Helper can switch on one set
 * of constants whatever table a code comes from. Every value is a compile-time constant: an enum
 * member cast to int, an int constant copied as is, or a literal. Its value is built into each
 * assembly that uses it, so a change to a GarraRex or FenriNia table is seen only after the code
 * that reads these constants is rebuilt. Codes from different groups may share values, so a number
 * means something only together with the column or group it was read from.
 */
using GarraRex;
using GarraRex.Objects;

namespace ProjectGlobal
{
    /// <summary>
    /// The log codes that Helper turns into text: each is the value that the log's writer stores,
    /// taken from the code table that writes it.
    /// </summary>
    public partial class ProjectGlobal
    {
        // User operations (the UserOp column): the values of GarraRex.Objects.UserOperation.
        public const int PTZ = (int)UserOperation.PTZ;
        /// <summary>
        /// The constant names follow the log's wording and the right side follows the enum; for
        /// example, CUSTOMER_ADDED is AddCustomer. When tracing a stored UserOp value, search by
        /// the enum member.
        /// </summary>
        public const int CUSTOMER_ADDED = (int)UserOperation.AddCustomer;
        public const int CUSTOMER_DELETED = (int)UserOperation.DelCustomer;
        public const int CUSTOMER_UPDATED = (int)UserOperation.UpdateCutsomer;
        public const int SITE_ADDED = (int)UserOperation.AddSite;
        public const int SITE_DELETED = (int)UserOperation.DelSite;
        public const int SITE_UPDATED = (int)UserOperation.UpdateSite;
        public const int AUDIO_ON = (int)UserOperation.AudioOn;
        public const int AUDIO_OFF = (int)UserOperation.AudioOff;
        public const int PA_START = (int)UserOperation.StartPA;
        public const int PA_STOP = (int)UserOperation.StopPA;
        /// <summary>
        /// A UserOp of ClearAlarm reads under this name as clearing an event.
        /// </summary>
        public const int CLEAR_EVENT = (int)UserOperation.ClearAlarm;
        public const int PATROL_START = (int)UserOperation.StartPatrol;
        public const int PATROL_END = (int)UserOperation.StopPatrol;
        public const int CLIP_FOOTAGE = (int)UserOperation.ExtractFootage;
        public const int LOGIN_ACTION = (int)UserOperation.Login;
        public const int LOGOUT_ACTION = (int)UserOperation.Logout;
        /// <summary>
        /// Two backup codes: SITE_OPERATION_BACKUP is ServerBackUp and SITE_OPERATION_SITE_BACKUP
        /// is SiteBackUp. They map to different members and must not be swapped.
        /// </summary>
        public const int SITE_OPERATION_BACKUP = (int)UserOperation.ServerBackUp;
        public const int SITE_OPERATION_PLAYBACK = (int)UserOperation.ServerPlayback;
        public const int SITE_OPERATION_SITE_BACKUP = (int)UserOperation.SiteBackUp;
        public const int CLEAR_SITECHECK_ALERT = (int)UserOperation.ClearSiteCheckAlert;
        public const int UPDATE_SITECHECK_LIST = (int)UserOperation.UpdateSiteCheckList;
        public const int IMPORT_CUSTOMERS_ACCOUNTS = (int)UserOperation.Import;
        public const int EXPORT_CUSTOMERS_ACCOUNTS = (int)UserOperation.Export;
        public const int DISABLE_SITECHECK_FUNCTION = (int)UserOperation.DisableSiteCheck;
        public const int ENABLE_SITECHECK_FUNCTION = (int)UserOperation.EnableSiteCheck;
        public const int UPDATE_SITECHECK_STANDBY_UNIT_TO_INACTIVE = (int)UserOperation.StandbyInactive;
        public const int UPDATE_SITECHECK_STANDBY_UNIT_TO_ACTIVE = (int)UserOperation.StandbyActive;
        public const int UPDATE_SITECHECK_SITE_CONNECTION_IDLE_TIME_CHANGED = (int)UserOperation.IdleTimeChanged;
        public const int ENABLE_SITECHECK_SITE_AUTO_REDIAL = (int)UserOperation.EnableAutoRedial;
        public const int DISABLE_SITECHECK_SITE_AUTO_REDIAL = (int)UserOperation.DisableAutoRedial;
        public const int ENABLE_SITECHECK_SHOW_DISCONNECT_REMARK = (int)UserOperation.EnableShowDisconnectRemark;
        public const int DISABLE_SITECHECK_SHOW_DISCONNECT_REMARK = (int)UserOperation.DisableShowDisconnectRemark;
        public const int ENABLE_SITECHECK_EVENT_ALERT = (int)UserOperation.EnableEventAlert;
        public const int DISABLE_SITECHECK_EVENT_ALERT = (int)UserOperation.DisableEventAlert;
        public const int UPDATE_SITECHECK_SITECHECK_TIME = (int)UserOperation.ChangedSiteCheckTime;
        public const int ADD_SITEMAP = (int)UserOperation.AddSiteMap;
        public const int DELETE_SITEMAP = (int)UserOperation.DelSiteMap;
        public const int EXPORT_SITEMAP = (int)UserOperation.ExportSiteMap;
        public const int IMPORT_SITEMAP = (int)UserOperation.ImportSiteMap;
        public const int ADD_VIDEOVIEW = (int)UserOperation.AddVideoView;
        public const int EDIT_VIDEOVIEW = (int)UserOperation.EditVideoView;
        public const int DELETE_VIDEOVIEW = (int)UserOperation.DeleteVideoView;
        public const int ADD_VIDEOVIEWGROUP = (int)UserOperation.AddVideoViewGroup;
        public const int EDIT_VIDEOVIEWGROUP = (int)UserOperation.EditVideoViewGroup;
        public const int DELETE_VIDEOVIEWGROUP = (int)UserOperation.DeleteVideoViewGroup;
        public const int ADD_USERGROUP = (int)UserOperation.AddGroup;
        public const int DELETE_USERGROUP = (int)UserOperation.DeleteGroup;
        public const int UPDATE_USERGROUP = (int)UserOperation.UpdatedGroup;
        public const int ADD_USER = (int)UserOperation.AddUser;
        public const int DELETE_USER = (int)UserOperation.DeleteUser;
        public const int UPDATE_USER = (int)UserOperation.UpdatedUser;
        public const int UPDATE_GROUPRIGHT = (int)UserOperation.UpdatedGroupAccessRight;
        public const int UPDATE_SITERIGHT = (int)UserOperation.UpdatedSiteMonRight;
        /// <summary>
        /// The GARRAREX-named operations here take their values from the SiteMatrix members of
        /// UserOperation.
        /// </summary>
        public const int CLEAR_GARRAREX_LOSS = (int)UserOperation.ClearSiteMatrixLost;
        public const int CLEAR_GARRAREX_EVENT = (int)UserOperation.ClearSiteMatrixEvent;
        public const int UPDATE_GARRAREX_PATROL_SCHEDULE = (int)UserOperation.UpdatedSiteMatrixPatrolSchedule;
        public const int CLEAR_GARRAREX_CONNECTION_ERROR = (int)UserOperation.ClearSiteMatrixConnectionError;
        public const int ADD_EVENT_SUSPENSION_TIME = (int)UserOperation.AddEventSuspensionTimeSettings;
        public const int DELETE_EVENT_SUSPENSION_TIME = (int)UserOperation.DeleteEventSuspensionTimeSettings;
        public const int SET_CONNECTION_PROFILE = (int)UserOperation.SetDefaultConnectionProfile;
        /// <summary>
        /// The SUREREC-named settings updates map to the NXR members.
        /// UPDATE_SUREREC_RESTART_MACHINE maps to RestartSoftware, and SUREREC_SYSTEM_ERROR maps to
        /// SureRECError.
        /// </summary>
        public const int UPDATE_SUREREC_SYSTEM_SETTINGS = (int)UserOperation.UpdateNXRSystemSettings;
        public const int UPDATE_SUREREC_PASSWORD_SETTINGS = (int)UserOperation.UpdatedNXRUserPasswordSettings;
        public const int UPDATE_SUREREC_HDD_SETTINGS = (int)UserOperation.UpdatedNXRHDDSettings;
        public const int UPDATE_SUREREC_NETWORK_SETTINGS = (int)UserOperation.UpdatedNXRNetworkSettings;
        public const int UPDATE_SUREREC_RESTART_MACHINE = (int)UserOperation.RestartSoftware;
        public const int REGISTER_LICENSE = (int)UserOperation.RegisterSoftware;
        public const int UNREGISTER_LICENSE = (int)UserOperation.UnregisterSoftware;
        public const int SUREREC_SYSTEM_ERROR = (int)UserOperation.SureRECError;
        public const int ENABLE_SITECHECK_NOT_RECORDING_WARNING = (int)UserOperation.EnableSiteCheckNotRecordingWrn;
        public const int DISABLE_SITECHECK_NOT_RECORDING_WARNING = (int)UserOperation.DisableSiteCheckNotRecordingWrn;
        public const int ENABLE_SITECHECK_DISARM_WARNING = (int)UserOperation.EnableSiteCheckDisarmWrn;
        public const int DISABLE_SITECHECK_DISARM_WARNING = (int)UserOperation.DisableSiteCheckDisarmWrn;
        public const int ENABLE_SITECHECK_LESS_DIALBACK_ENTRY_WARNING = (int)UserOperation.EnableSiteCheckLessDialbackEntryWrn;
        public const int DISABLE_SITECHECK_LESS_DIALBACK_ENTRY_WARNING = (int)UserOperation.DisableSiteCheckLessDialbackEntryWrn;
        public const int ENABLE_SITECHECK_DIALBACK_RETRY_COUNT_WARNING = (int)UserOperation.EnableSiteCheckDialbackRetryCountWrn;
        public const int DISABLE_SITECHECK_DIALBACK_RETRY_COUNT_WARNING = (int)UserOperation.DisableSiteCheckDialbackRetryCountWrn;
        public const int ENABLE_SITECHECK_DIALBACK_NOT_MATCH_WARNING = (int)UserOperation.EnableSiteCheckDialbackNotMatchWrn;
        public const int DISABLE_SITECHECK_DIALBACK_NOT_MATCH_WARNING = (int)UserOperation.DisableSiteCheckDialbackNotMatchWrn;
        public const int ENABLE_SITECHECK_WARNING_ALERT = (int)UserOperation.EnableSiteCheckWrnAlert;
        public const int DISABLE_SITECHECK_WARNING_ALERT = (int)UserOperation.DisableSiteCheckWrnAlert;
        public const int UPDATE_SITE_NETWORK = (int)UserOperation.UpdateSiteNetworkTypeList;
        public const int UPDATE_ONVIF_NTP = (int)UserOperation.SetOnvifNTP;
        public const int UPDATE_ONVIF_DATE_TIME = (int)UserOperation.SetOnvifDateTime;
        public const int UPDATE_ONVIF_NETWORK_INTERFACE = (int)UserOperation.SetOnvifNetworkInterface;
        public const int UPDATE_ONVIF_DEFAULT_GATEWAY = (int)UserOperation.SetOnvifDefaultGateway;
        public const int UPDATE_ONVIF_DNS = (int)UserOperation.SetOnvifDNS;
        public const int UPDATE_ONVIF_HOSTNAME = (int)UserOperation.SetOnvifDeviceHostName;
        public const int UPDATE_ONVIF_NETWORK_PROTOCOL = (int)UserOperation.SetOnvifDeviceNetworkProtocol;
        public const int UPDATE_ONVIF_RESET = (int)UserOperation.ResetOnvifConfiguration;
        public const int UPDATE_ONVIF_SYSTEM_REBOOT = (int)UserOperation.RestartOnvifCamera;
        /// <summary>
        /// These three names end in SUCCESFUL, yet each maps to the plain create, delete or modify
        /// account operation.
        /// </summary>
        public const int ONVIF_CREATE_USER_SUCCESFUL = (int)UserOperation.CreateOnvifUserAccount;
        public const int ONVIF_DELETE_USER_SUCCESFUL = (int)UserOperation.DeleteOnvifUserAccount;
        public const int ONVIF_MODIFY_USER_SUCCESFUL = (int)UserOperation.ModifyOnvifUserAccount;
        public const int ENABLE_SITECHECK_ARMDISARM_CHECKING = (int)UserOperation.EnableSiteCHECKArmDisarmStatusChecking;
        public const int DISABLE_SITECHECK_ARMDISARM_CHECKING = (int)UserOperation.DisableSiteCHECKArmDisarmStatusChecking;
        public const int ENABLE_SITECHECK_RECORDING_CHECKING = (int)UserOperation.EnableSiteCHECKRecordingStatusChecking;
        public const int DISABLE_SITECHECK_RECORDING_CHECKING = (int)UserOperation.DisableSiteCHECKRecordingStatusChecking;
        public const int SET_SWITCH_TO_ON = (int)UserOperation.SwitchSetToOn;
        public const int SET_SWITCH_TO_OFF = (int)UserOperation.SwitchSetToOff;
        public const int UPDATE_GROUPNAME = (int)UserOperation.UpdatedGroupName;
        public const int ENABLE_USERACCOUNT = (int)UserOperation.EnableUserAccountSupport;
        public const int DISABLE_USERACCOUNT = (int)UserOperation.DisableUserAccountSupport;
        public const int UPDATE_DIALBACK_PORT = (int)UserOperation.UpdateDialbackPort;
        public const int IMPORT_FULL_DATABASE = (int)UserOperation.ImportFullDatabase;
        public const int EXPORT_FULL_DATABASE = (int)UserOperation.ExportFullDatabase;
        public const int IMPORT_SYSTEM = (int)UserOperation.SystemImport;
        public const int EXPORT_SYSTEM = (int)UserOperation.SystemExport;
        public const int IMPORT_WX30_SITES = (int)UserOperation.ImportWX30Sites;
        /// <summary>
        /// PLAYBACK_NORMAL_VIDEO is PlaybackVideo and PLAYBACK_REC_VIDEO is PlaybackNXRVideo, so
        /// they are two separate stored codes.
        /// </summary>
        public const int PLAYBACK_NORMAL_VIDEO = (int)UserOperation.PlaybackVideo;
        public const int PLAYBACK_REC_VIDEO = (int)UserOperation.PlaybackNXRVideo;
        public const int ADD_SUREREC = (int)UserOperation.AddsureREC;
        public const int EDIT_SUREREC = (int)UserOperation.EditsureREC;
        public const int DELETE_SUREREC = (int)UserOperation.DeletesureREC;
        public const int GARRAREX_MANUAL_RECORDING_START = (int)UserOperation.StartRemoteManualRecording;
        public const int GARRAREX_MANUAL_RECORDING_STOP = (int)UserOperation.StopRemoteManualRecording;
        public const int GARRAREX_SCHEDULE_RECORDING_START = (int)UserOperation.StartRemoteScheduleRecording;
        public const int GARRAREX_SCHEDULE_RECORDING_STOP = (int)UserOperation.StopRemoteScheduleRecording;
        public const int ENABLE_SCHEDULE_ARM_DISARM = (int)UserOperation.ScheduleArmDisarmEnable;
        public const int DISABLE_SCHEDULE_ARM_DISARM = (int)UserOperation.ScheduleArmDisarmDisable;
        public const int SET_ARM_DISARM_TO_ARMED = (int)UserOperation.SoftwareArmDisarmArmed;
        public const int SET_ARM_DISARM_TO_DISARM = (int)UserOperation.SoftwareArmDisarmDisarmed;
        public const int ENABLE_SA_TAMPER = (int)UserOperation.EnableSecuritySwitch;
        public const int DISABLE_SA_TAMPER = (int)UserOperation.DisableSecuritySwitch;
        /// <summary>
        /// These are UserOperation values in the UserOp column. START_SW_OPERATION_CODE and
        /// EXIT_SW_OPERATION_CODE below come from SoftwareOperation, and their numbers are not tied
        /// to these.
        /// </summary>
        public const int STARTED_SOFTWARE = (int)UserOperation.StartSoftware;
        public const int EXITED_SOFTWARE = (int)UserOperation.ExitSoftware;
        public const int UPDATE_VIDEO_QUALITY = (int)UserOperation.UpdateVideoQuality;
        /// <summary>
        /// The ADD and REMOVE names map to the Remote extraction members, while the TASK_ names map
        /// to the CMS members.
        /// </summary>
        public const int ADD_CLIP_FOOTAGE = (int)UserOperation.AddRemoteFootageExtraction;
        public const int REMOVE_CLIP_FOOTAGE = (int)UserOperation.RemoveRemoteFootageExtraction;
        public const int TASK_ADDED_CLIP_FOOTAGE = (int)UserOperation.AddCMSFootageExtraction;
        public const int TASK_REMOVED_CLIP_FOOTAGE = (int)UserOperation.RemoveCMSFootageExtraction;
        /// <summary>
        /// In this block, names with or without EVENT do not tell CMS from Remote; only the right
        /// side does. FOOTAGE_EXTRACTION_EVENT_STARTED_EVENT is the CMS start, while
        /// FOOTAGE_EXTRACTION_STARTED_EVENT is the Remote start.
        /// </summary>
        public const int FOOTAGE_EXTRACTION_EVENT_HDD_NOT_FOUND_EVENT = (int)UserOperation.ERROR_FOOTAGE_HARD_DISK_NOT_FOUND;
        public const int FOOTAGE_EXTRACTION_EVENT_SERVER_BUSY_EVENT = (int)UserOperation.ERROR_FOOTAGE_TX_BUSY;
        public const int FOOTAGE_EXTRACTION_EVENT_VIDEO_NOT_FOUND_EVENT = (int)UserOperation.ERROR_FOOTAGE_VIDEO_NOT_FOUND;
        public const int FOOTAGE_EXTRACTION_EVENT_USER_CANCELLED_EVENT = (int)UserOperation.CancelCMSFootageExtraction;
        public const int CANCEL_CLIP_FOOTAGE_TASK = (int)UserOperation.CancelRemoteFootageExtraction;
        /// <summary>
        /// RESUME_CLIP_FOOTAGE_TASK is the CMS resume and RESUMED_CLIP_FOOTAGE_TASK is the Remote
        /// resume. The names differ by one letter, so check the right side before using either.
        /// </summary>
        public const int RESUME_CLIP_FOOTAGE_TASK = (int)UserOperation.ResumeCMSFootageExtraction;
        public const int RESUMED_CLIP_FOOTAGE_TASK = (int)UserOperation.ResumeRemoteFootageExtraction;
        public const int FOOTAGE_EXTRACTION_EVENT_USER_PAUSED_EVENT = (int)UserOperation.PauseCMSFootageExtraction;
        /// <summary>
        /// The Remote pause member is named PauseRemoteFootageExtractionPause, and the constant
        /// must use that name exactly.
        /// </summary>
        public const int PAUSE_CLIP_FOOTAGE_TASK = (int)UserOperation.PauseRemoteFootageExtractionPause;
        public const int FOOTAGE_EXTRACTION_EVENT_STARTED_EVENT = (int)UserOperation.StartCMSFootageExtraction;
        public const int FOOTAGE_EXTRACTION_STARTED_EVENT = (int)UserOperation.StartRemoteFootageExtraction;
        /// <summary>
        /// The finish pair is crossed against the start pair:
        /// FOOTAGE_EXTRACTION_EVENT_FINISHED_EVENT is the Remote finish and
        /// FOOTAGE_EXTRACTION_EVENT_FINISHED_3 is the CMS finish.
        /// </summary>
        public const int FOOTAGE_EXTRACTION_EVENT_FINISHED_EVENT = (int)UserOperation.FinishRemoteFootageExtraction;
        public const int FOOTAGE_EXTRACTION_EVENT_FINISHED_3 = (int)UserOperation.FinishCMSFootageExtraction;
        public const int FOOTAGE_EXTRACTION_EVENT_DISK_SPACE_NOT_ENOUGH = (int)UserOperation.ERROR_FOOTAGE_DISK_SPACE;
        public const int FOOTAGE_EXTRACTION_EVENT_CONNECTION_FAILURE = (int)UserOperation.ERROR_FOOTAGE_CONNECTION_FAILED;
        public const int FOOTAGE_EXTRACTION_EVENT_INVALID_EXTRACT_FOLDER = (int)UserOperation.ERROR_FOOTAGE_INVALID_PATH;
        /// <summary>
        /// UPDATE_FA_LINE is the people-counting line update. The matching event type below is
        /// FLOW_ANALYSIS_EVENT, which maps to Counting.
        /// </summary>
        public const int UPDATE_FA_LINE = (int)UserOperation.UpdatedPeopleCountingLine;
        public const int UPDATE_SITE_INDIVIDUAL_SWITCH_MONITORING_RIGHT = (int)UserOperation.UpdatedSwitchMask;
        public const int UPDATE_ACTIVE_CAMERA_RIGHT = (int)UserOperation.UpdatedActiveCam;
        public const int VIEW_SUREREC_STATUS = (int)UserOperation.ViewSureRecStatus;

        // Results of client calls (GarraRex.ErrorCode); -1 (not connected) stands as a literal in Helper.ParseErrorCode.
        public const int RESULT_USER_DEFINED_ERROR = ErrorCode.UNKNOWN_ERROR;
        /// <summary>
        /// These are assigned with no cast, so each ErrorCode member is an int constant; a
        /// non-constant would not compile in a const initializer. RESULT_LINK_ESTABLISHED maps to
        /// ALREADY_CONNECTED.
        /// </summary>
        public const int RESULT_LINK_ESTABLISHED = ErrorCode.ALREADY_CONNECTED;
        public const int RESULT_SERVER_BUSY = ErrorCode.SERVER_BUSY;
        public const int RESULT_NOT_LOGGED_ON = ErrorCode.NOT_LOGGED_IN;
        /// <summary>
        /// RESULT_ALREADY_LOGGED_ON is ALREADY_LOGGED_IN, while RESULT_ID_USED below is
        /// USER_ID_ALREADY_LOGIN. These are two separate results.
        /// </summary>
        public const int RESULT_ALREADY_LOGGED_ON = ErrorCode.ALREADY_LOGGED_IN;
        /// <summary>
        /// The only time-out result in this group maps to FTP_TIME_OUT.
        /// </summary>
        public const int RESULT_TIME_OUT = ErrorCode.FTP_TIME_OUT;
        public const int RESULT_CANNOT_CONNECT_IS = ErrorCode.CANNOT_CONNECT_IS;
        public const int RESULT_USERNAME_PASSWORD_INCORRECT = ErrorCode.USER_LOGIN_FAILED;
        /// <summary>
        /// Every DATABASE_ERROR result reads under this name as the SQL server not being found.
        /// </summary>
        public const int RESULT_SQLSERVER_NOT_FOUND = ErrorCode.DATABASE_ERROR;
        public const int RESULT_ID_USED = ErrorCode.USER_ID_ALREADY_LOGIN;
        public const int RESULT_REMOTE_SITE_NOT_FOUND = ErrorCode.REMOTE_SITE_NOT_FOUND;
        public const int RESULT_SEND_ERROR = ErrorCode.SEND_ERROR;
        public const int RESULT_FILE_NOT_FOUND = ErrorCode.FILE_NOT_FOUND;
        public const int RESULT_VERSION_NOT_MATCH = ErrorCode.VERSION_NOT_MATCH;
        public const int RESULT_VS_NUMBER_EXCEED = ErrorCode.VS_NOT_AVAIL;
        public const int RESULT_MANY_ENTRY_FIND = ErrorCode.SELECTED_TIME_HAS_TOO_MANY_LOGS;
        public const int RESULT_CONNECTION_NOT_FOUND = ErrorCode.CONNECTION_FAILED;
        public const int RESULT_CREATE_DATABASE_FAILED = ErrorCode.CREATE_DATABASE_FAIL;

        // Connection type and operation of a site log (GarraRex.ConnectionTypeCode, ConnectionOperationCode), and of a user (UserConnectionType).
        public const int DIALBACK_CONNECTION = 1;
        /// <summary>
        /// DIALBACK and DIRECT are the literals 1 and 2. BACKUP_CONNECTION and REALTIME_CONNECTION
        /// below are also 1 and 2, so the same number reads as a type or an operation depending on
        /// the field it came from.
        /// </summary>
        public const int DIRECT_CONNECTION = 2;
        /// <summary>
        /// User connection types come from UserConnectionType, and nothing here ties their values
        /// to the site literals 1 and 2 above.
        /// </summary>
        public const int USER_DIALBACK_CONNECTION = (int)UserConnectionType.Dialback;
        public const int USER_DIRECT_CONNECTION = (int)UserConnectionType.Direct;
        public const int BACKUP_CONNECTION = 1;
        public const int REALTIME_CONNECTION = 2;
        /// <summary>
        /// The operation codes run from 1 to 3. PUTTING_ON_HOLD is an operation, separate from
        /// USER_PUT_ON_HOLD, which is a user connection state.
        /// </summary>
        public const int PUTTING_ON_HOLD = 3;

        // Event types (FenriNia.EventTypes).
        public const int ARM_DISARM_TAMPER_EVENT = (int)FenriNia.FenriNia.EventTypes.ArmDisarmTamper;
        public const int SECURITY_SWITCH_TAMPER_EVENT = (int)FenriNia.FenriNia.EventTypes.SecuritySwitchTamper;
        public const int ALARM_EVENT = (int)FenriNia.FenriNia.EventTypes.Alarm;
        public const int MOTION_EVENT = (int)FenriNia.FenriNia.EventTypes.Motion;
        public const int VIDEO_LOSS_EVENT = (int)FenriNia.FenriNia.EventTypes.VideoLoss;
        /// <summary>
        /// There are two disk event types: DISK_FAILURE_EVENT is HardDisk and DISK_FAULT_EVENT is
        /// HardDiskExist.
        /// </summary>
        public const int DISK_FAILURE_EVENT = (int)FenriNia.FenriNia.EventTypes.HardDisk;
        public const int SYSTEM_FAILURE_EVENT = (int)FenriNia.FenriNia.EventTypes.SystemFailure;
        public const int SYSTEM_TAMPER_EVENT = (int)FenriNia.FenriNia.EventTypes.SystemTamper;
        public const int POWER_FAILURE_EVENT = (int)FenriNia.FenriNia.EventTypes.PowerFailure;
        public const int RESTART_EVENT = (int)FenriNia.FenriNia.EventTypes.Restart;
        public const int SCHEDULE_EVENT = (int)FenriNia.FenriNia.EventTypes.Schedule;
        public const int DISK_FAULT_EVENT = (int)FenriNia.FenriNia.EventTypes.HardDiskExist;
        public const int NETWORK_LOSS_EVENT = (int)FenriNia.FenriNia.EventTypes.NetworkLoss;
        /// <summary>
        /// Flow analysis, intrusion, loitering and unattended-object events map to the Counting,
        /// Intrusion, Loitering and UnattendedObj members.
        /// </summary>
        public const int FLOW_ANALYSIS_EVENT = (int)FenriNia.FenriNia.EventTypes.Counting;
        public const int INTRUSION_DETECTION_EVENT = (int)FenriNia.FenriNia.EventTypes.Intrusion;
        public const int LOITERING_DETECTION_EVENT = (int)FenriNia.FenriNia.EventTypes.Loitering;
        public const int UNATTENDER_MISSING_ITEM_EVENT = (int)FenriNia.FenriNia.EventTypes.UnattendedObj;
        public const int TAMPER_EVENT = (int)FenriNia.FenriNia.EventTypes.Tamper;

        // Event states (FenriNia.EventStatus).
        public const int NORMAL = (int)FenriNia.FenriNia.EventStatus.Normal;
        /// <summary>
        /// In the states below, IN_ names are an ongoing event (Triggering) and ENDED names are a
        /// finished one (Triggered). Tampered and Tampering are separate members, so each
        /// constant's state is read from its right side.
        /// </summary>
        public const int IN_EVENT = (int)FenriNia.FenriNia.EventStatus.Triggering;
        public const int IN_TAMPERED_STATE = (int)FenriNia.FenriNia.EventStatus.Tampered;
        public const int IN_EVENT_TAMPERED_STATE = (int)FenriNia.FenriNia.EventStatus.TriggeringAndTampered;
        public const int EVENT_EVENT_ENDED = (int)FenriNia.FenriNia.EventStatus.Triggered;
        public const int EVENT_EVENT_ENDED_TAMPERED_STATE = (int)FenriNia.FenriNia.EventStatus.TriggeredAndTampered;
        public const int EVENT_TAMPERING_STATE = (int)FenriNia.FenriNia.EventStatus.Tampering;
        public const int IN_EVENT_TAMPERING_STATE = (int)FenriNia.FenriNia.EventStatus.TriggeringAndTampering;
        /// <summary>
        /// This state pairs a finished event (Triggered) with tampering still going on (Tampering).
        /// </summary>
        public const int TAMPERED_EVENT_ENDED_TAMPERING_STATE = (int)FenriNia.FenriNia.EventStatus.TriggeredAndTampering;

        // Connection states of the connection log (GarraRex.ConnectionStateCode).
        public const int Transmitter_Connected = ConnectionStateCode.TXER_CONNECTED;
        public const int User_Connected = ConnectionStateCode.VIEWER_CONNECTED;
        public const int Transmitter_Disconnected = ConnectionStateCode.TXER_DISCONNECTED;
        public const int User_Disconnected = ConnectionStateCode.VIEWER_DISCONNECTED;
        public const int Transmitter_Time_out = ConnectionStateCode.TXER_TIMEOUT;
        public const int User_Time_out = ConnectionStateCode.VIEWER_TIMEOUT;
        public const int Transmitter_Connecting = ConnectionStateCode.TXER_CONNECTING;
        public const int User_Connecting = ConnectionStateCode.VIEWER_CONNECTING;
        public const int Transmitter_Disconnecting = ConnectionStateCode.TXER_DISCONNECTING;
        public const int User_Disconnecting = ConnectionStateCode.VIEWER_DISCONNECTING;
        public const int Transmitter_Error = ConnectionStateCode.TXER_ERROR;
        public const int Viewer_Error = ConnectionStateCode.VIEWER_ERROR;

        // User connection states (UserConnectionState; 208 to 211, its remarks, stand as literals in Helper).
        public const int USER_NORMAL = (int)UserConnectionState.NotDefined;
        public const int USER_START_CONNECT = (int)UserConnectionState.Connecting;
        public const int USER_CONNECTED = (int)UserConnectionState.Connected;
        public const int USER_START_DISCONNECT = (int)UserConnectionState.Disconnecting;
        public const int USER_DISCONNECTED = (int)UserConnectionState.Disconnected;
        public const int USER_PUT_ON_HOLD = (int)UserConnectionState.PutOnHold;
        public const int USER_TIME_OUT = (int)UserConnectionState.Timeout;
        public const int USER_CONNECTION_ERROR = (int)UserConnectionState.Error;

        // Software operations (SoftwareOperation).
        public const int START_SW_OPERATION_CODE = (int)SoftwareOperation.StartUp;
        public const int EXIT_SW_OPERATION_CODE = (int)SoftwareOperation.Shutdown;
        public const int IMPROPER_RESTART_SW_OPERATION_CODE = (int)SoftwareOperation.ImproperRestart;
        /// <summary>
        /// VIDEO_SERVER_CHANGE_IP is a software operation (VSChangedIP), not a user operation.
        /// </summary>
        public const int VIDEO_SERVER_CHANGE_IP = (int)SoftwareOperation.VSChangedIP;

        // Video server results and error log codes (GarraRex.VSErrorCode, which leaves 2002, 2006 and 2007 for the key, server and serial errors).
        public const int EXCEED_TRANSMITTER_NUMBER = VSErrorCode.ERROR_TXER_IS_FULL;
        public const int EXCEED_USER_NUMBER = VSErrorCode.ERROR_USER_IS_FULL;
        public const int AUTHENTICATION_ERROR = VSErrorCode.ERROR_USERNAME_OR_PASSWORD_INCORRECT;
        public const int UNSUPPORTED_ENTRY = VSErrorCode.ERROR_NOT_SUPPORTED_TXER;
        /// <summary>
        /// SET_SECURITY_KEY_ERROR, SERVER_NOT_FOUND and MULTIPLE_SERIAL are literals, set by hand
        /// rather than read from VSErrorCode.
        /// </summary>
        public const int SET_SECURITY_KEY_ERROR = 2002;
        public const int SECURITY_MODE_ERROR = VSErrorCode.ERROR_INCORRECT_SECURITY_MODE;
        /// <summary>
        /// SECURITY_MODE_ERROR and INCORRECT_SECURITY_MODE hold the same value, so a switch over
        /// these codes can use only one of them as a case label; a second would be a duplicate
        /// label.
        /// </summary>
        public const int INCORRECT_SECURITY_MODE = VSErrorCode.ERROR_INCORRECT_SECURITY_MODE;
        public const int TRANSMITTER_NOT_FOUND = VSErrorCode.ERROR_UNKNOWN_TXER;
        public const int SERVER_NOT_FOUND = 2006;
        public const int MULTIPLE_SERIAL = 2007;
        public const int SERIAL_NO_NOT_MATCH = VSErrorCode.ERROR_SERIAL_NO_NOT_MATCH;
        public const int INVALID_VIDEO_CONFIGURATION = VSErrorCode.ERROR_INVALID_VIDEO_CONFIGURATION;
        /// <summary>
        /// The three image-download codes are INFO_ members. They share this group and its number
        /// space with the errors but report progress or outcome.
        /// </summary>
        public const int DOWNLOAD_IMAGE_SUCCESS = VSErrorCode.INFO_DOWNLOADED_EVENT_IMAGE;
        public const int DOWNLOAD_IMAGE_FAIL = VSErrorCode.INFO_CANNOT_DOWNLOADED_EVENT_IMAGE;
        public const int DOWNLOADING_IMAGE = VSErrorCode.INFO_DOWNLOADING_EVENT_IMAGE;
    }
}
