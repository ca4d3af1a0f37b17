/*
 * Declares shared codes as enums and as static classes of constants: connection states, operation
 * codes, result and error codes, broadcast commands, recording settings and site kinds. Some
 * classes hold int constants and others hold string constants such as "1", so a code must be
 * compared as the same type it is declared as. Several enums give more than one name to the same
 * value, and a few use values that are bits meant to be combined.
 */
using System;

namespace IC.Reporting
{
  public enum ReportType
  {
    SiteLog,
    UserLog,
    SysLog,
    SiteCheckLog
  }
}
namespace GarraRex
{
	/// <summary>
	/// A const value is copied into each assembly that uses it when that assembly is compiled, so
	/// changing NORMAL takes effect in another assembly only after it is rebuilt.
	/// </summary>
	public static class Code
	{
		public const int NORMAL = 0;
	}
}
namespace GarraRex
{

	/// <summary>
	/// These codes are strings, so PLAYBACK equals "1" but is never equal to the integer 1.
	/// </summary>
	public static class ConnectionOperationCode
	{
		public const string PLAYBACK = "1";
		public const string REALTIME = "2";
		public const string PUTONHOLD = "3";
	}
}
namespace GarraRex
{

	/// <summary>
	/// Each TXER code is odd and the VIEWER code for the same state is the next even number, from 1
	/// and 2 up to 11 and 12.
	/// </summary>
	public static class ConnectionStateCode
	{
		public const int TXER_CONNECTED = 1;
		public const int VIEWER_CONNECTED = 2;
		public const int TXER_DISCONNECTED = 3;
		public const int VIEWER_DISCONNECTED = 4;
		public const int TXER_TIMEOUT = 5;
		public const int VIEWER_TIMEOUT = 6;
		public const int TXER_CONNECTING = 7;
		public const int VIEWER_CONNECTING = 8;
		public const int TXER_DISCONNECTING = 9;
		public const int VIEWER_DISCONNECTING = 10;
		public const int TXER_ERROR = 11;
		public const int VIEWER_ERROR = 12;
	}
}
namespace GarraRex
{

	public static class ConnectionTypeCode
	{
		public const string TXER_DIALBACK = "1";
		public const string TXER_DIRECT_CONNECTION = "2";
	}
}
namespace GarraRex
{
	/// <summary>
	/// Zero means success and every error is negative, so a sign test splits the two.
	/// </summary>
	public static class SiteMatrixCode
	{
		public const int SUCCESS_DATABASE = 0;
		public const int ERROR_DATABASE = -1;
		public const int ERROR_DUPLICATE_CLIENT_NAME = -2;
		public const int ERROR_NO_RECORD_SELECTED = -3;
	}
}
namespace GarraRex
{
	/// <summary>
	/// Codes 1 to 3 report a database change and codes 4 and 5 report a client connecting or
	/// disconnecting.
	/// </summary>
	public static class SiteMatrixSyncCode
	{
		public const int DATABASE_INSERT = 1;
		public const int DATABASE_UPDATE = 2;
		public const int DATABASE_DELETE = 3;
		public const int CLIENT_CONNECTED = 4;
		public const int CLIENT_DISCONNECTED = 5;
	}
}
namespace GarraRex
{

	/// <summary>
	/// These codes are strings from "1" to "15" and are compared as text.
	/// </summary>
	public static class UserOperationCode
	{
		public const string PTZ = "1";
		public const string ADDCUSTOMER = "2";
		public const string DELCUSTOMER = "3";
		public const string UPDATECUSTOMER = "4";
		public const string ADDSITE = "5";
		public const string DELSITE = "6";
		public const string UPDATESITE = "7";
		public const string AUDIOON = "8";
		public const string AUDIOOFF = "9";
		public const string STARTPA = "10";
		public const string STOPPA = "11";
		public const string CLEARALARM = "12";
		public const string STARTPATROL = "13";
		public const string STOPPATROL = "14";
		public const string EXTRACTFOOTAGE = "15";
	}
}
namespace GarraRex
{

	/// <summary>
	/// The 1000s and 2000s hold errors and the 4000s hold INFO codes; 2002, 2006 and 2007 are not
	/// defined.
	/// </summary>
	public static class VSErrorCode
	{
		public const int ERROR_TXER_IS_FULL = 1000;
		public const int ERROR_USER_IS_FULL = 1001;
		public const int ERROR_USERNAME_OR_PASSWORD_INCORRECT = 2000;
		public const int ERROR_NOT_SUPPORTED_TXER = 2001;
		public const int ERROR_INCORRECT_SECURITY_MODE = 2003;
		public const int ERROR_CANNOT_CONNECT_TXER = 2004;
		public const int ERROR_UNKNOWN_TXER = 2005;
		public const int ERROR_SERIAL_NO_NOT_MATCH = 2008;
		public const int ERROR_INCORRRECT_REG_CHECK = 2009;
		public const int ERROR_INVALID_VIDEO_CONFIGURATION = 2010;
		public const int INFO_DOWNLOADED_EVENT_IMAGE = 4000;
		public const int INFO_CANNOT_DOWNLOADED_EVENT_IMAGE = 4001;
		public const int INFO_DOWNLOADING_EVENT_IMAGE = 4002;
	}
}
namespace GarraRex.Objects
{


  /// <summary>
  /// With NotDefined set to -1, Unread is 0 and Read is 1, so default(AlarmImageStatus) is Unread
  /// rather than NotDefined.
  /// </summary>
  public enum AlarmImageStatus
  {
    NotDefined = -1,
    Unread,
    Read
  }
  public enum BroadcastClientType
  {
    None,
    SureSightProVV,
    SiteMatrix,
    All
  }
  /// <summary>
  /// Values run from None at 0 up to TestMsg, with SiteUpdated at 25; each name below TestMsg is an
  /// alias for an earlier value.
  /// </summary>
  public enum BroadcastCommand
  {
    None,
    GetFullScreenModeSatus,
    SetFullScreenMode,
    RestoreFullScreenMode,
    FullScreenModeStatus,
    XMLUpdated,
    StartPatrolSchedule,
    StopPatrolSchedule,
    GetPatrolScheduleRunningStatus,
    PatrolScheduleRunningStatus,
    UpdatePatrolSchedule,
    UpdateAllPatrolSchedule,
    SiteMatrixPatrolScheduleViewChanged,
    SiteMatrixPatrolScheduleSiteChanged,
    GetCurrentRunningNodeID,
    CurrentRunningNodeID,
    GetSiteMatrixPatrolSiteOrViewChanged,
    SpotAssociationChanged,
    SetSpotAssociation,
    RestoreSpotAssociation,
    SiteMatrixConnected,
    SiteMatrixDisconnected,
    SiteMatrixAbnormalDisconnected,
    UpdateReferencePicture,
    ReferencePicture,
    SiteUpdated,
    NXRUpdated,
    ViewUpdated,
    SiteMatrixUpdated,
    SiteMatrixLostStatusChangedEvent,
    TestMsg,
    // The names VV's handlers give these commands.
    SiteMatrixPatrolScheduleSettingChange = UpdatePatrolSchedule,
    /// <summary>
    /// An alias shares its value, so Enum.ToString or Enum.GetName may return either name, and a
    /// switch with case labels for both an alias and its target does not compile.
    /// </summary>
    SiteMatrixPatrolScheduleActiveNodeChange = CurrentRunningNodeID,
    SiteMatrixPatrolScheduleActiveChange = PatrolScheduleRunningStatus,
    /// <summary>
    /// Three names here equal PatrolScheduleRunningStatus (9), so a receiver cannot tell them apart
    /// by value. A new member added after the last line without an initializer would get
    /// ReferencePicture + 1, which is 25, the same value as SiteUpdated.
    /// </summary>
    BROADCAST_COMMAND_SITEMATRIX_PATROL_SCHEDULE_UPDATED = UpdatePatrolSchedule,
    BROADCAST_COMMAND_SITEMATRIX_STOP_PATROL_SCHEDULE = PatrolScheduleRunningStatus,
    BROADCAST_COMMAND_SITEMATRIX_PATROL_SCHEDULE_NODE_CHANGED = CurrentRunningNodeID,
    BROADCAST_CMD_START_PATROL_SCHEDULER = PatrolScheduleRunningStatus,
    BROADCAST_CMD_PATROL_VIEW_CHANGED = SiteMatrixPatrolScheduleViewChanged,
    BROADCAST_CMD_PATROL_SITE_CHANGED = SiteMatrixPatrolScheduleSiteChanged,
    BROADCAST_CMD_CAM_IMAGE_CHANGED = ReferencePicture
  }
  public enum CameraImageTypes
  {
    CamDay,
    CamNight,
    PresetDay,
    PresetNight
  }
  /// <summary>
  /// Values follow declaration order, from H_264 at 0 to JPEG at 3, so inserting a member in the
  /// middle changes the number of every member after it.
  /// </summary>
  [Serializable]
  public enum Codecs
  {
    H_264,
    MPEG4,
    MJPEG,
    // the name TalneRo reads from the ONVIF settings file and matches to a device's codec
    JPEG
  }
  [Serializable]
  public enum ConnectionModes
  {
    TCP,
    HTTP,
    UDP
  }
  [Serializable]
  public enum DisplayVideoRatio
  {
    Auto,
    R16To9,
    R4To3
  }
  /// <summary>
  /// NotDefined is 0, so it is the value of a GroupRight that was never set.
  /// </summary>
  public enum GroupRight
  {
    NotDefined,
    AudioMonitoring,
    Playback,
    PTZ,
    VideoBackup,
    Recording,
    SystemSetting,
    SwitchControl
  }
  public enum HardDiskFailure
  {
    NotDefined,
    WarningLevel,
    DiskFull,
    NotDetected,
    Failure
  }
  public enum LightStatus
  {
    Red,
    Green,
    Yellow,
    No,
    // the light of a connected site that is disarmed, as the site map viewer (VV) shows it
    DISARM
  }
  /// <summary>
  /// Only 0, 1 and 5 are named; casting any other integer gives a value for which Enum.IsDefined
  /// returns false.
  /// </summary>
  public enum NXRRecordingEnableType
  {
    Disable,
    ManualRecording = 1,
    ScheduleRecording = 5
  }
  /// <summary>
  /// Auto is 100 and auto1 to auto30 follow as 101 to 130, so subtracting 100 gives the rate; for
  /// example auto15 is 115. The x members restart at 1, so x15 is 15, and the two ranges never
  /// overlap.
  /// </summary>
  public enum NXRRecordingFrameRate
  {
    Unknown = -1,
    Auto = 100,
    auto1,
    auto2,
    auto3,
    auto4,
    auto5,
    auto6,
    auto7,
    auto8,
    auto9,
    auto10,
    auto11,
    auto12,
    auto13,
    auto14,
    auto15,
    auto16,
    auto17,
    auto18,
    auto19,
    auto20,
    auto21,
    auto22,
    auto23,
    auto24,
    auto25,
    auto26,
    auto27,
    auto28,
    auto29,
    auto30,
    x1 = 1,
    x2,
    x3,
    x4,
    x5,
    x6,
    x7,
    x8,
    x9,
    x10,
    x11,
    x12,
    x13,
    x14,
    x15,
    x16,
    x17,
    x18,
    x19,
    x20,
    x21,
    x22,
    x23,
    x24,
    x25,
    x26,
    x27,
    x28,
    x29,
    x30
  }
  /// <summary>
  /// These values are codes with gaps rather than a count, so they cannot be found by adding or
  /// subtracting from a neighbouring member.
  /// </summary>
  public enum NXRRecordingHDRes
  {
    Unknown = -1,
    Res960x540 = 12,
    Res1280x720 = 13,
    Res1600x900 = 14,
    Res1920x1080 = 15,
    Res2560x1440 = 29,
    Res3840x2160 = 32
  }
  /// <summary>
  /// Quad is 0 and the values count up to D4K at 4.
  /// </summary>
  public enum NXRRecordingResolution
  {
    Unknown = -1,
    Quad,
    Full,
    HD,
    WQHD,
    D4K
  }
  /// <summary>
  /// Manual is 0, Schedule is 1, RECORDING_NORMAL is 2 and RECORDING_MOTION_ONLY is 3.
  /// </summary>
  public enum NXRRecordingType
  {
    Unknown = -1,
    Manual,
    Schedule,
    // the recording modes a recorder's camera file gives (its "rec" value 1 and 5), read by CommonClass.NXRSettingsManager
    RECORDING_NORMAL,
    RECORDING_MOTION_ONLY
  }
  /// <summary>
  /// This is a struct, so assigning it or passing it copies it, and changing a field on the copy
  /// leaves the original unchanged. In a default instance the strings are null, the numbers are 0
  /// and the enum fields hold their first member, such as TCP, Auto or Basic.
  /// </summary>
  [Serializable]
  public struct OnvifConfiguration
  {
    public string Name;
    public string Name2;
    public bool HttpsEnabled;
    public bool IsCustomerSetting;
    public string VideoStream;
    public string VideoCodec;
    public string CodecProfile;
    public string Manufacturer;
    public int VideoQuality;
    public int BitRate;
    public int FrameRate;
    public VideoResolution ResolutionH1;
    public VideoResolution Resolution;
    public VideoResolution ResolutionL;
    public ConnectionModes ConnectionMode;
    public ConnectionModes ConnectionMode2;
    public int ConnectionPort;
    public ResolutionModes ResolutionMode;
    public OnvifOperationModes OnvifOperationMode;
    public int VideoQuality2;
    public int BitRate2;
    public int FrameRate2;
    public VideoResolution Resolution2;
  }
  /// <summary>
  /// OnvifBasicMode equals Basic (0), and OnvifProfileSMode and kFull both equal Advanced (1).
  /// </summary>
  [Serializable]
  public enum OnvifOperationModes
  {
    Basic,
    Advanced,
    // The names TalneRo's managers give these modes.
    OnvifBasicMode = Basic,
    OnvifProfileSMode = Advanced,
    kFull = Advanced
  }
  /// <summary>
  /// Auto is 0, Fixed is 1, Live is 2 and SD is 3.
  /// </summary>
  [Serializable]
  public enum ResolutionModes
  {
    Auto,
    Fixed,
    // the modes TalneRo reads from the ONVIF settings file and sends to the device by name
    Live,
    SD
  }
  /// <summary>
  /// GuardExpired is 12, and 13 and 14 have no name before NetworkLoss is fixed at 15.
  /// </summary>
  public enum SensorType
  {
    ArmDisarmTamper,
    SecuritySwitchTamper,
    Alarm,
    Motion,
    VideoLoss,
    HardDisk,
    SystemFailure,
    SystemTamper,
    PowerFailure,
    Restart,
    Schedule,
    HardDiskExist,
    GuardExpired,
    NetworkLoss = 15,
    MaxTxerEvent = 16,
    // the camera's own sensor input, named by VV's event suspension screen
    CAMSENSOR = 17
  }
  /// <summary>
  /// Every value after Successfully (0) is a distinct bit, so several can be combined; for example
  /// WarningDueToDisarmed | SupportArmDisarm is 8 | 128 = 136. Test a bit with (result &amp; value)
  /// != 0, because without a [Flags] attribute ToString prints a combined value as a bare number.
  /// </summary>
  public enum SiteCheckResult
  {
    Successfully,
    Fail,
    WarningDueToPrimaryFailed = 2,
    WarningDueToRecordingNotEnabled = 4,
    WarningDueToDisarmed = 8,
    WarningDueToLessDialBackEntry = 16,
    WarningDueToLessDialBackRetryCount = 32,
    WarningDueToLessDialBackEntryNotMatch = 64,
    SupportArmDisarm = 128,
    StatusArmDisarmEnabled = 256,
    StatusSelectedArmDisarmType = 512,
    StatusArmed = 1024,
    StatusScheduleArmDisarmStarted = 2048,
    SupportRecording = 4096,
    StatusRecordingEnabled = 8192,
    StatusSelectedRecordingType = 16384,
    WarningDueToArmDisarmStatusNotCorrect = 32768,
    WarningDueToEnabledManualRecordingButNoRecording = 65536
  }
  /// <summary>
  /// TCP_HD is set to 9, and 3 to 8 are not named.
  /// </summary>
  public enum SiteDev_Type
  {
    TCP_LAN,
    TCP_Broadband,
    TCP_NarrowBand,
    TCP_HD = 9
  }
  public enum SiteFilter
  {
    NIL,
    Connection,
    Events,
    SiteOperation,
    ErrorLog
  }
  public enum SiteMatrixBroadcastCMD
  {
    Start,
    Stop,
    ActiveNodeChange,
    Update,
    RequestActiveNode,
    Status,
    GetStatus,
    UpdateAll,
    Connected,
    Disconnected,
    PatrolViewChanged,
    PatrolSiteChanged,
    FullScreenMode,
    XMLUpdated,
    SpotAssociationChanged,
    ReferencePic
  }
  public enum SiteMatrixBroadcastVar
  {
    Enable,
    Disable,
    Running,
    Stopped,
    Get,
    Set,
    SetAll,
    Restore,
    Status,
    Updated,
    AllUpdated
  }
  /// <summary>
  /// Values are implicit, from GarraRex at 0, Onvif at 1 and NotDefined at 2, so default(SiteType)
  /// is GarraRex, not NotDefined. Inserting a member in the middle changes the number of every
  /// member after it.
  /// </summary>
  [Serializable]
  public enum SiteType
  {
    GarraRex,
    Onvif,
    NotDefined,
    sureREC,
    GarraRexMPOnvif,
    GarraRexMQOnvif,
    // the tree's entries that are no site of their own: play lists, site matrices and camera
    // views, which the site matrix (VV) sends no reference picture for
    PLAY_LIST,
    SITE_MATRIX,
    CAM_VIEW,
    // the Panasonic and Surevision sites, which the site tree lists apart (CommonClass.SiteTreeViewManager)
    SitePana,
    SiteSurevision,
    // the cash-machine recorder, which VV's connection manager always connects in QUADRO
    GARRAREX_ATM,
    //the kinds the viewer's main form tests for and no site here is given
    ANALOG,
    GarraRexSDK,
    GarraRexServerless,
    NetworkCamera,
    IpDecoderCast,
    SDK_DeviceServer,
    SDK_HTTP,
    SDK_WATCHDOG_SERVER,
    TEP,
    Site,
    SERVER,
    Compro,
    Comovision,
    G_GSSC,
    SiteType_eyeCloud,
    SiteType_Client2Client,
    SiteType_VznMonitoringCenter,
    NetworkVideoRecorders
  }
  /// <summary>
  /// NotDefined is 0, so it is the value when no operation was set.
  /// </summary>
  public enum SoftwareOperation
  {
    NotDefined,
    StartUp,
    Shutdown,
    ImproperRestart,
    VSChangedIP
  }
}
