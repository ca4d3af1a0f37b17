/*
 * Holds the numeric feature codes for ten feature groups: video, alarm, user interface, recording,
 * event, clock, log, connection, system and backup. Each group has a count constant followed by
 * its codes. The group number is code >> 16 and the index is code & 0xFFFF. For example, 0x5001a
 * gives group 5 and index 26. The class derives from Packet but defines no fields or methods of
 * its own beyond these constants and an empty constructor.
 */
using GarraRex.NetworkManager;

namespace GarraRex.NetworkManager
{
	/// <summary>
	/// Class for feature list packet.
	/// </summary>
	public sealed class FeatureListPacket : Packet
	{
		// Number of feature groups
		public const int FEATURE_GROUPS = 10;

		// Video group features
		public const int VIDEO_GP_FEATURES = 28;
		/// <summary>
		/// Each code is (group &lt;&lt; 16) | index, with the index starting at 1. For example,
		/// 0x10005 is index 5 in group 1 (video).
		/// </summary>
		public const uint VIDEO_IN_SUP = 0x10001;
		/// <summary>
		/// Indices 2 to 6 give the video input channel counts 1, 2, 4, 8 and 16. VIDEO_IN_16 is (1
		/// &lt;&lt; 16) | 6, which is 65542 in decimal.
		/// </summary>
		public const uint VIDEO_IN_1 = 0x10002;
		public const uint VIDEO_IN_2 = 0x10003;
		public const uint VIDEO_IN_4 = 0x10004;
		public const uint VIDEO_IN_8 = 0x10005;
		public const uint VIDEO_IN_16 = 0x10006;
		public const uint VIDEO_IN_COLOR = 0x10007;
		public const uint CAMERA_BUILTIN = 0x10008;
		public const uint CAMERA_BLC = 0x10009;
		public const uint CAMERA_AGC = 0x1000a;
		public const uint CAMERA_MIRROR = 0x1000b;
		public const uint CAMERA_AI = 0x1000c;
		/// <summary>
		/// The video output block, at indices 0xd to 0x12, uses the same layout as the input block:
		/// a support flag followed by the channel counts 1 to 16.
		/// </summary>
		public const uint VIDEO_OUT_SUP = 0x1000d;
		public const uint VIDEO_OUT_1 = 0x1000e;
		public const uint VIDEO_OUT_2 = 0x1000f;
		public const uint VIDEO_OUT_4 = 0x10010;
		public const uint VIDEO_OUT_8 = 0x10011;
		public const uint VIDEO_OUT_16 = 0x10012;
		/// <summary>
		/// Audio codes take indices 0x13 to 0x1a: built-in audio, half and full duplex, then the
		/// channel counts 1 to 16.
		/// </summary>
		public const uint AUDIO_BUILTIN = 0x10013;
		public const uint AUDIO_HALF = 0x10014;
		public const uint AUDIO_FULL = 0x10015;
		public const uint AUDIO_CH1 = 0x10016;
		public const uint AUDIO_CH2 = 0x10017;
		public const uint AUDIO_CH4 = 0x10018;
		public const uint AUDIO_CH8 = 0x10019;
		public const uint AUDIO_CH16 = 0x1001a;
		public const uint VIDEO_SYNC = 0x1001b;
		public const uint AUDIO_REC = 0x1001c;

		// Alarm group features
		public const uint ALARM_GP_FEATURES = 26;
		/// <summary>
		/// Group 2 begins here. ALARM_SUP is (2 &lt;&lt; 16) | 1, which is 131073 in decimal.
		/// </summary>
		public const uint ALARM_SUP = 0x20001;
		public const uint ALARM_CH1 = 0x20002;
		public const uint ALARM_CH2 = 0x20003;
		public const uint ALARM_CH4 = 0x20004;
		public const uint ALARM_CH8 = 0x20005;
		public const uint ALARM_CH16 = 0x20006;
		public const uint ARM_DISARM = 0x20007;
		public const uint PRE_POST_ALARM = 0x20008;

		/// <summary>
		/// The alarm codes run consecutively from 0x20001 to 0x2001a, matching the count of 26.
		/// </summary>
		public const uint ALARM_DL1 = 0x20009;
		public const uint ALARM_DL2 = 0x2000a;
		public const uint ALARM_DL3 = 0x2000b;

		/// <summary>
		/// Relay codes at indices 0xc to 0x11 repeat the alarm pattern: a support flag and then
		/// channel counts 1, 2, 4, 8 and 16.
		/// </summary>
		public const uint RELAY_SUP = 0x2000c;
		public const uint RELAY_CH1 = 0x2000d;
		public const uint RELAY_CH2 = 0x2000e;
		public const uint RELAY_CH4 = 0x2000f;
		public const uint RELAY_CH8 = 0x20010;
		public const uint RELAY_CH16 = 0x20011;
		public const uint BS8418 = 0x20012;
		public const uint ENTRY_EXIT = 0x20013;
		public const uint FIRE_ZONE = 0x20014;
		public const uint TAMPER = 0x20015;
		public const uint ARM_DISARM_INPUT = 0x20016;
		public const uint SYSTEM_TAMPER_INPUT = 0x20017;
		public const uint SECURITY_SWITCH = 0x20018;
		public const uint POWER_FAILURE_INPUT = 0x20019;

		public const uint XVI_ALARM = 0x2001a;

		// User interface group features
		public const uint INTERFACE_GP_FEATURES = 9;
		/// <summary>
		/// Group 3 codes run from index 1 to 9 with no gaps, so their number equals
		/// INTERFACE_GP_FEATURES.
		/// </summary>
		public const uint RS232_AUX = 0x30001;
		public const uint RS232_MODEM = 0x30002;
		public const uint RS485_SIMPLEX = 0x30003;
		public const uint RS485_HALF = 0x30004;
		public const uint PCMCIA_SUP = 0x30005;
		public const uint ETHERNET_SUP = 0x30006;
		public const uint KEYPAD_SUP = 0x30007;
		public const uint TEMP_SENSOR_SUP = 0x30008;
		public const uint BUZZER_SUP = 0x30009;

		// Recording group features
		public const uint RECORDING_GP_FEATURES = 15;
		/// <summary>
		/// Group 4 codes run from index 1 to 0xf with no gaps, 15 codes in all.
		/// </summary>
		public const uint LOCAL_REC_SUP = 0x40001;
		public const uint MOTION_REC = 0x40002;
		public const uint TIMELAPSE_REC = 0x40003;
		public const uint ALARM_REC = 0x40004;
		public const uint PROGRAM_REC = 0x40005;

		public const uint HARDISK_SUP_1 = 0x40006;
		public const uint HARDISK_SUP_2 = 0x40007;
		public const uint HARDISK_REMOVE = 0x40008;
		public const uint RECORDING_RETENTION = 0x40009;

		public const uint REC_MOTION_SEARCH = 0x4000a;
		public const uint REC_EVENT_STATUS = 0x4000b;
		public const uint REC_OVERLAY_TEXT = 0x4000c;
		public const uint SEARCH_MULTIPLE = 0x4000d;
		public const uint SETTING_IMPORT_EXPORT = 0x4000e;
		public const uint FAST_VIDEO_EXTRACTION = 0x4000f;

		// Event group features
		public const uint EVENT_GP_FEATURES = 28;
		/// <summary>
		/// Group 5 uses one index sequence for both event sources (_EVT) and the actions they can
		/// trigger (_ACT).
		/// </summary>
		public const uint ALARM_EVT = 0x50001;
		public const uint MOTION_EVT = 0x50002;
		public const uint VIDEOLOSS_EVT = 0x50003;
		public const uint DISKFULL_EVT = 0x50004;
		public const uint SYSFAILED_EVT = 0x50005;
		public const uint USERLOOUT_EVT = 0x50006;
		public const uint RECORDING_ACT = 0x50007;
		public const uint SWITCH_ACT = 0x50008;
		public const uint DIALBACK_ACT = 0x50009;
		public const uint EMAIL_ACT = 0x5000a;
		public const uint SMS_ACT = 0x5000b;
		public const uint MMS_ACT = 0x5000c;
		public const uint PTZ_ACT = 0x5000d;
		public const uint PCMCIA_CARD_EVT = 0x5000e;

		public const uint ARM_DISARM_SCHEDULER_ALARM = 0x5000f;
		public const uint ARM_DISARM_SCHEDULER_MOTION = 0x50010;
		public const uint SYSTEM_TAMPER_EVT = 0x50011;
		public const uint ARM_DISARM_INPUT_TAMPER_EVT = 0x50012;
		public const uint SECURITY_SWITCH_TAMPER_EVT = 0x50013;
		public const uint POWER_FAILURE_EVT = 0x50014;
		public const uint SYSTEM_RESTART_EVT = 0x50015;
		// Uses the event group value
		public const uint OVERHEAT_EVT = 0x50016;

		public const uint BUZZER_ACT = 0x50017;
		/// <summary>
		/// Index 0x18 is absent in the event group. SENDER_EMAIL takes index 0x19, and the group's
		/// highest code, SUP_1_DIALBACK_ENTRY, has index 0x1f, which is 31.
		/// </summary>
		public const uint SENDER_EMAIL = 0x50019;

		public const uint HDD_EXIST_EVT = 0x5001a;
		public const uint SMTP_TIMEOUT_RETRY = 0x5001b;
		public const uint SPOT_ALARM = 0x5001c;
		public const uint SUP_NO_LED_ACT = 0x5001d;
		public const uint SUP_NO_LIVE_ACT = 0x5001e;
		public const uint SUP_1_DIALBACK_ENTRY = 0x5001f;

		// Clock group features
		public const uint CLOCK_GP_FEATURES = 3;
		/// <summary>
		/// Group 6 has three contiguous codes: hardware clock, receiver and internet time, in line
		/// with CLOCK_GP_FEATURES.
		/// </summary>
		public const uint CLOCK_HARDWARE = 0x60001;
		public const uint CLOCK_RECEIVER = 0x60002;
		public const uint CLOCK_INTERNET = 0x60003;

		// Log group features
		public const uint LOG_GP_FEATURES = 12;
		/// <summary>
		/// Group 7 codes are log types. Indices 1 to 7 cover alarm, motion, video loss, disk full,
		/// system failure, system tamper and arm/disarm tamper.
		/// </summary>
		public const uint SUP_ALARM_LOG = 0x70001;
		public const uint SUP_MOTION_LOG = 0x70002;
		public const uint SUP_VIDEO_LOSS_LOG = 0x70003;
		public const uint SUP_DISK_FULL_LOG = 0x70004;
		public const uint SUP_SYSTEM_FAILURE_LOG = 0x70005;
		public const uint SUP_SYSTEM_TAMPER_LOG = 0x70006;
		public const uint SUP_ARM_DISARM_TAMPER_LOG = 0x70007;

		/// <summary>
		/// Index 8 is absent in the log group, so the 12 codes are not contiguous.
		/// </summary>
		public const uint SUP_POWER_FAILURE_LOG = 0x70009;

		public const uint SUP_CONNECTION_LOG = 0x7000a;
		public const uint SUP_SYSTEM_SETTING_LOG = 0x7000b;
		public const uint SUP_OPERATION_LOG = 0x7000c;

		// Connection group features
		public const uint CONNECTION_GP_FEATURES = 12;
		/// <summary>
		/// Group 8 codes run from index 1 to 0xc with no gaps, so their number equals
		/// CONNECTION_GP_FEATURES. They list link types first and IP settings and throughput
		/// control after them.
		/// </summary>
		public const uint TCP_LAN_CONNECTION = 0x80001;
		public const uint TCP_BROADBAND_CONNECTION = 0x80002;
		public const uint TCP_NARRAWBAND_CONNECTION = 0x80003;
		public const uint MODEM_CONNECTION = 0x80004;
		public const uint NULL_MODEM_CONNECTION = 0x80005;
		public const uint ISDN_CONNECTION = 0x80006;
		public const uint GPRS_CONNECTION = 0x80007;
		public const uint THREE_G_CONNECTION = 0x80008;
		public const uint FIX_IP = 0x80009;
		public const uint DHCP = 0x8000a;
		public const uint THROUGHPUT_CTRL = 0x8000b;
		public const uint USB_THREE_G_MODEM = 0x8000c;

		// System and miscellaneous features
		public const uint SYSTEM_GP_FEATURES = 20;
		/// <summary>
		/// Group 9 covers firmware upgrade, PTZ transfer, connectivity tests and access control,
		/// starting at (9 &lt;&lt; 16) | 1, which is 589825 in decimal.
		/// </summary>
		public const uint LOCAL_FIRMWARE_UPGRADE = 0x90001;
		public const uint REMOTE_FIRMWARE_UPGRADE = 0x90002;
		public const uint PTZ_UPLOAD = 0x90003;
		public const uint PTZ_DOWNLOAD = 0x90004;
		public const uint RXSE_COMPATIBILTY = 0x90005;
		public const uint FTP_SET_PATH = 0x90006;
		/// <summary>
		/// Indices 7 to 0xa each name one connectivity test target: SureLink, email, time sync and
		/// dialback.
		/// </summary>
		public const uint CONECTIVITY_TEST_SURELINK = 0x90007;
		public const uint CONECTIVITY_TEST_EMAIL = 0x90008;
		public const uint CONECTIVITY_TEST_TIME_SYNC = 0x90009;
		public const uint CONECTIVITY_TEST_DIALBACK = 0x9000a;
		public const uint REMOTE_USER_RIGHT = 0x9000b;
		public const uint EXT_KEYBOARD = 0x9000c;
		public const uint SURELINK_ADV = 0x9000d;
		/// <summary>
		/// Index 0xe is absent. SUPPORT_AES_ENCRYPTION at 0x1f lies outside the range covered by
		/// the 20-feature count.
		/// </summary>
		public const uint UPGRADE_PROGRESS_CHECKING = 0x9000f;
		public const uint UPGRADE_CONSISTENCY_CHECKING = 0x90010;
		public const uint RXSE = 0x90011;
		public const uint MODEM_INTERFACE = 0x90012;
		public const uint SMS = 0x90013;
		public const uint USER_ACCESS_RIGHT = 0x90014;
		public const uint CAMERA_BSC = 0x90015;
		/// <summary>
		/// SUPPORT_AES_ENCRYPTION is (9 &lt;&lt; 16) | 0x1f, which is 589824 + 31 = 589855 in
		/// decimal.
		/// </summary>
		public const uint SUPPORT_AES_ENCRYPTION = 0x9001f;

		// Backup features
		public const uint BACKUP_GP_FEATURES = 7;
		/// <summary>
		/// The backup group is 0xa, the tenth group, in line with FEATURE_GROUPS.
		/// </summary>
		public const uint NETWORK_BACKUP = 0xa0001;
		/// <summary>
		/// Backup codes run from index 1 to 7 with no gaps. NETWORK_BACKUP is followed by three
		/// local and then three remote targets in the same order: DVD, CD and HDD.
		/// </summary>
		public const uint LOCAL_DVD_BACKUP = 0xa0002;
		public const uint LOCAL_CD_BACKUP = 0xa0003;
		public const uint LOCAL_HDD_BACKUP = 0xa0004;
		public const uint REMOTE_DVD_BACKUP = 0xa0005;
		public const uint REMOTE_CD_BACKUP = 0xa0006;
		public const uint REMOTE_HDD_BACKUP = 0xa0007;

    /// <summary>
    /// There is no parsing constructor, so this type is used here only as a holder of feature code
    /// constants.
    /// </summary>
    public FeatureListPacket()
		{
		}
	}
}
