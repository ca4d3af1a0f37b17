/*
 * Holds numeric constants for connection states, video layout and resolution, streaming, events,
 * PTZ, logs and footage extraction, and turns codes into text. Static helpers convert between
 * DateTime and an "H:M:S D/M/Y" string and step a time back by a number of record-log periods. The
 * constructor builds two lookup tables, one for system states and one for error codes. The
 * translate methods search those tables linearly and return the first matching message, or an
 * empty string when nothing matches. The tamper and trigger helpers decode an event-state bit
 * field into a single enum result, and the tampering and triggering bits take priority.
 */
using System;
using System.Linq;

namespace GarraRex_SDK {
    /// <summary>
    /// Only the translate methods read instance fields; the constants and date helpers are static,
    /// and the tamper and trigger decoders touch no fields.
    /// </summary>
    class TSUT {
        public const short   ENABLE                    = 1;
        public const short   DISABLE                   = 0;

        /// <summary>
        /// Capacity of m_error_code_map. TSUT_init_error_code_map fills 92 of these slots, and each
        /// slot after them keeps the default code 0 with a null message. Registering more than this
        /// many entries makes TSUT_add_error_code_map throw IndexOutOfRangeException.
        /// </summary>
        private const int    ERROR_CODE_MAX            = 200;

        /// <summary>
        /// Must equal the number of TSUT_add_sys_state calls in TSUT_init_sys_state, currently 13.
        /// One more call makes the constructor throw IndexOutOfRangeException, and one fewer leaves
        /// an empty slot at the end.
        /// </summary>
        private const int    SYS_STATE_MAX             = 13;
        
        /// <summary>
        /// State codes are not contiguous (Quiting is -1, Standby is 11, Dialback Verifying is 21),
        /// so TSUT_sys_state_translate searches its table rather than indexing it by code.
        /// </summary>
        public const short   SYS_STATE_QUITING         = -1;
        public const short   SYS_STATE_IDLE            = 0;
        public const short   SYS_STATE_STANDBY         = 11;
        public const short   SYS_STATE_CONNECTING      = 1;
        public const short   SYS_STATE_INITIALIZING    = 2;
        public const short   SYS_STATE_DIALBACK_VERIFYING = 21;
        public const short   SYS_STATE_AUTHENTICATING  = 3;
        public const short   SYS_STATE_CONNECTED       = 4;
        public const short   SYS_STATE_LIVE            = 5;
        public const short   SYS_STATE_PLAYBACK_SEARCH = 6;
        public const short   SYS_STATE_PLAYBACK        = 7;
        public const short   SYS_STATE_EVENT_IMAGE_INIT = 8;
        public const short   SYS_STATE_EVENT_IMAGE     = 9;

        public const short   VIDEO_MOD_D3D             = 0;
        public const short   VIDEO_MOD_GDI             = 1;

        public const short   LAYOUT_FULL_MODE          = 1;
        public const short   LAYOUT_2X2_MODE           = 2;
        public const short   LAYOUT_3X3_MODE           = 3;
        public const short   LAYOUT_4X4_MODE           = 4;
        
        /// <summary>
        /// SRES values are not sequential: 0 to 2, then 13, with 100 set apart for SRES_AUTO.
        /// </summary>
        public const short   SRES_AUTO                 = 100;
        public const short   SRES_VGA                  = 0;
        public const short   SRES_QVGA                 = 1;
        public const short   SRES_160X120              = 2;    
        public const short   SRES_1280x720             = 13;	

        public const short   WRES_640x480              = 0;
        public const short   WRES_320x240              = 1;
        public const short   WRES_210x140              = 2;
        public const short   WRES_160x120              = 3;
        /// <summary>
        /// WRES_USER_DEFINE follows the SRES_AUTO pattern of a high value outside the small
        /// sequential sizes.
        /// </summary>
        public const short   WRES_USER_DEFINE          = 100;

        public const short   WSTATE_INACTIVE           = 0;
        public const short   WSTATE_FREEZE             = 1;
        public const short   WSTATE_ACTIVE             = 2;

        public const short   WSTYLE_PARENT_WINDOW      = 0;
        public const short   WSTYLE_POPUP_WINDOW       = 1;

        public const short   SWITCH_OFF                = 0;
        public const short   SWITCH_ON                 = 1;

        public const short   STREAM_LAN                = 0;
        public const short   STREAM_BROADBAND          = 1;
        public const short   STREAM_NARROWBAND         = 2;
        public const short   STREAM_MOBILE             = 3;  

        public const short   SEC_BASIC                 = 0;
        public const short   SEC_ADVANCE               = 1;

        public const short   DIALBACK_REJECT           = 0;
        public const short   DIALBACK_ACCEPT           = 1;

        /// <summary>
        /// The EVT_STATE values other than EVT_STATE_NOT_INSTALLED are bit flags OR-ed into one
        /// short. As -1, EVT_STATE_NOT_INSTALLED has every bit set, so both decoders test for it
        /// before any mask. Triggering (1) and triggered (4) feed TSUT_get_trigger_state, while
        /// tampered (2) and tampering (8) feed TSUT_get_tamper_state.
        /// </summary>
        public const short   EVT_STATE_NOT_INSTALLED   = -1;
        public const short   EVT_STATE_NORMAL          =  0;
        public const short   EVT_STATE_TRIGGERING_MASK =  1;
        public const short   EVT_STATE_TAMPERED_MASK   =  2;
        public const short   EVT_STATE_TRIGGERED_MASK  =  4;
        public const short   EVT_STATE_TAMPERING_MASK  =  8;

        public const short   EVT_TYPE_ARM_DISARM       =  0;
        public const short   EVT_TYPE_SECURITY_SW      =  1;
        public const short   EVT_TYPE_ALARM            =  2;
        public const short   EVT_TYPE_MOTION           =  3;
        public const short   EVT_TYPE_VIDEL_LOSS       =  4;
        public const short   EVT_TYPE_HDD_FULL         =  5;
        public const short   EVT_TYPE_SYSTEM_FAILURE   =  6;
        public const short   EVT_TYPE_SYSTEM_TAMPER    =  7;
        public const short   EVT_TYPE_POWER_FAILURE    =  8;
        public const short   EVT_TYPE_SYSTEM_RESTART   =  9;

        // Video Extraction State
        public const short   EXTRACT_ERROR_TIMEOUT      = -1;   // Time-out
        /// <summary>
        /// Negative extraction values are errors and zero or above are progress stages, so the two
        /// groups can be told apart by sign.
        /// </summary>
        public const short   EXTRACT_ERROR_FORCE_TERMINATION = -2;   // Forcely terminate
        public const short   EXTRACT_ERROR_TX_BUSY      = -3;   // Transmitter internal busy
        public const short   EXTRACT_ERROR_UNKNOWN      = -4;   // Unknown error

        public const short   EXTRACT_PREPARING          = 0;    // Initial state
        public const short   EXTRACT_DOWNLOADING        = 1;    // File downloading
        public const short   EXTRACT_FINISH             = 2;    // Finish downloading and ready to save

        /// <summary>
        /// PTZ status follows the same sign rule: zero is success and negatives are failures.
        /// </summary>
        public const short   PTZ_STATUS_OK             = 0;    // Success
        public const short   PTZ_STATUS_DRIVER_NOT_FOUND = -1;   // Driver not installed
        public const short   PTZ_STATUS_NOT_ENABLED    = -2;    // PTZ disabled, please check CH setting

        public const short   PT_ACTION_LEFT            = 0;       // pan left action 
        public const short   PT_ACTION_RIGHT           = 1;       // pan right action 
        public const short   PT_ACTION_UP              = 2;       // tilt up action 
        public const short   PT_ACTION_DOWN            = 3;       // tilt down action 

        public const short   ZOOM_IN                   = 0;
        public const short   ZOOM_OUT                  = 1;

        public const short   FOCUS_NEAR                = 0;
        public const short   FOCUS_FAR                 = 1;

        public const short   IRIS_OPEN                 = 0;
        public const short   IRIS_CLOSE                = 1;

        public const short   ARM_MODE_HARDWARE         = 0;
        public const short   ARM_MODE_SOFTWARE         = 1;
        public const short   ARM_MODE_SCHEDULE         = 2;

        public const short   ARM_STATE_DISARMED        = 0;
        public const short   ARM_STATE_ARMED           = 1;

        /// <summary>
        /// Positions of fields inside a record-log entry. Only 0, 2 to 7 and 9 are named, so
        /// positions 1 and 8 have no constant.
        /// </summary>
        public const int     RECLOG_DATETIME_IDX       = 0;
        public const int     RECLOG_CAM_MASK_IDX       = 2;
        public const int     RECLOG_ALARM_MASK_IDX     = 3;
        public const int     RECLOG_ALARM_TAMPER_MASKER_IDX = 4;
        public const int     RECLOG_MOTION_MASK_IDX    = 5;
        public const int     RECLOG_VIDEO_LOSS_MASK_IDX   = 6;
        public const int     RECLOG_OTHER_EVENT_IDX    = 7;
        public const int     RECLOG_AUDIO_MASK_IDX     = 9;
        public const int     RECLOG_OTHER_SUB_ARM_INPUT_TAMPER = 0;
        public const int     RECLOG_OTHER_SUB_SECURITY_SWITCH_TAMPER = 1;
        public const int     RECLOG_OTHER_SUB_SYSTEM_TAMPER_BMASK = 2;
        public const int     RECLOG_OTHER_SUB_POWER_FAILURE_BMASK = 3;

        /// <summary>
        /// Period lengths used by TSUT_get_prev_datetime. Value 3 is reserved, and that method
        /// returns the time unchanged for it.
        /// </summary>
        public const int     RECLOG_TYPE_1_MIN         = 0;
        public const int     RECLOG_TYPE_10_MIN        = 1;
        public const int     RECLOG_TYPE_1_HOUR        = 2;
        public const int     RECLOG_TYPE_RESERVED      = 3;
        public const int     RECLOG_TYPE_1_DAY         = 4;
        public const int     RECLOG_TYPE_1_MONTH       = 5;

        /// <summary>
        /// Equals the highest period value, RECLOG_TYPE_1_MONTH, so valid types run from 0 to 5
        /// inclusive, with 3 reserved.
        /// </summary>
        public const int     RECLOG_TYPE_MAX           = 5;

        /// <summary>
        /// Trace log types skip 10, so the values run 0 to 9 and then 11 to 13.
        /// </summary>
        public const int     TRACE_LOG_TYPE_CONNECTION = 0;   // Remote control system connected
        public const int     TRACE_LOG_TYPE_SYSTEM_SETTINGS  = 1;   // Remote system settings changed               
        public const int     TRACE_LOG_TYPE_USER_OPERATION   = 2;   // Remote user operation                        
        public const int     TRACE_LOG_TYPE_ALARM            = 3;   // Alarm
        public const int     TRACE_LOG_TYPE_MOTION_DETECTION = 4;   // Motion detection triggers
        public const int     TRACE_LOG_TYPE_VIDEO_LOSS       = 5;   // Video loss
        public const int     TRACE_LOG_TYPE_DISK_FULL        = 6;   // Hard disk full
        public const int     TRACE_LOG_TYPE_SYSTEM_FAILURE   = 7;   // System failure
        public const int     TRACE_LOG_TYPE_POWER_FAILURE    = 8;   // Power failure
        public const int     TRACE_LOG_TYPE_SYSTEM_TAMPER    = 9;   // System tamper
        public const int     TRACE_LOG_TYPE_ARM_INPUT_TAMPER = 11;  // Arm input tamper
        public const int     TRACE_LOG_TYPE_SECURITY_SWITCH_TAMPER = 12;  // Security switch tamper
        public const int     TRACE_LOG_TYPE_HDD_AVAILABLE  = 13;   // Hard disk is back to normal

        /// <summary>
        /// Positions of fields within one trace log record. The trailing comments give the type
        /// held at each position, so a reader must treat each index by its own type.
        /// </summary>
        public const int     TRACE_LOG_INDEX_TYPE        = 0;        // [int]      log type 
        public const int     TRACE_LOG_INDEX_NUM         = 1;        // [int]      log index begin from 1
        public const int     TRACE_LOG_INDEX_DATE        = 2;        // [string]   event date
        public const int     TRACE_LOG_INDEX_TIME        = 3;        // [string]   event time     
        public const int     TRACE_LOG_INDEX_STATUS      = 4;        // [string]   event status   
        public const int     TRACE_LOG_INDEX_CHANNEL     = 5;        // [int]      real channel   
        public const int     TRACE_LOG_INDEX_ACTION      = 6;        // [string]  
        public const int     TRACE_LOG_INDEX_ACTIVE_CHANNEL = 7;     // [int]   
        public const int     TRACE_LOG_INDEX_ACCESS_MEDIA   = 8;     // [string]
        public const int     TRACE_LOG_INDEX_IP             = 9;     // [string]   ip
        public const int     TRACE_LOG_INDEX_SITENAME       = 10;    // [string]   name1
        public const int     TRACE_LOG_INDEX_PHONE          = 11;    // [string]   phone #
        public const int     TRACE_LOG_INDEX_USERNAME       = 12;    // [string]   user name

        /// <summary>
        /// Format tags for event images; 0 is reserved rather than a usable format.
        /// </summary>
        public const short   EVT_IMG_FORMAT_RESERVED = 0;
        public const short   EVT_IMG_FORMAT_BMP = 1;
        public const short   EVT_IMG_FORMAT_JPEG = 2;

        // other
        public const int     TRACE_LOG_PER_PAGE        = 50;

        /// <summary>
        /// Result of TSUT_get_tamper_state. These values differ from the mask bits they are decoded
        /// from: tampering is mask 8 but enum value 1, and tampered is mask 2 but enum value 2.
        /// </summary>
        public enum EVT_TAMPER_STATE
        {
	        EVT_NO_TAMPER   = 0x00,
	        EVT_TAMPERING   = 0x01,
	        EVT_TAMPERED    = 0x02
        }

        /// <summary>
        /// Result of TSUT_get_trigger_state. Triggering is mask 1 and enum value 1, but triggered
        /// is mask 4 and enum value 2, so the enum cannot be cast back to a mask.
        /// </summary>
        public enum EVT_TRIGGER_STATE
        {
	        EVT_NO_TRIGGER  = 0x00,
	        EVT_TRIGGERING  = 0x01,
	        EVT_TRIGGERED   = 0x02
        }

        /// <summary>
        /// One code-to-text pair in the lookup tables. A slot that no add method has written has
        /// code 0 and a null msg.
        /// </summary>
        private struct MSG_ITEM
        {
	        public int      code;
	        public string   msg;
        };

        /// <summary>
        /// Parses the "H:M:S D/M/Y" layout written by TSUT_get_string_from_datetime, reading six
        /// parts in that order, hour first and year last. Because space, colon and slash are all
        /// separators, they are interchangeable in the input, and any parts after the sixth are
        /// ignored.
        /// </summary>
        public static DateTime TSUT_get_datetime_from_string(string strDatetime)
        {
            char[] spliter = { ' ', ':', '/' }; ;
            String[] sTimes = strDatetime.Split(spliter);

            // With fewer than six parts this returns tick zero, equal to DateTime.MinValue,
            // instead of throwing, so callers can compare against that value.
            if (sTimes == null || sTimes.Length < 6)
            {
                return new DateTime(0);
            }

            // Convert.ToInt32 throws FormatException on a non-numeric or empty part. An empty part
            // also comes from two adjacent separators, such as a double space.
            int hour = Convert.ToInt32(sTimes[0]);
            int min = Convert.ToInt32(sTimes[1]);
            int sec = Convert.ToInt32(sTimes[2]);
            int day = Convert.ToInt32(sTimes[3]);
            int month = Convert.ToInt32(sTimes[4]);
            int year = Convert.ToInt32(sTimes[5]);

            // Throws ArgumentOutOfRangeException when the numbers do not form a valid date or
            // time, for example month 13 or hour 24.
            return new DateTime(year, month, day, hour, min, sec);
        }

        /// <summary>
        /// Fields are written without zero padding, so 9 hours, 5 minutes and 7 seconds give
        /// "9:5:7" before the day/month/year. TSUT_get_datetime_from_string reads this back, but
        /// milliseconds are lost.
        /// </summary>
        public static string TSUT_get_string_from_datetime(DateTime datetime)
        {
            return "" + datetime.Hour + ":" + datetime.Minute + ":" + datetime.Second + " "
                        + datetime.Day + "/" + datetime.Month + "/" + datetime.Year;          
        }

        /// <summary>
        /// Moves cur_datetime back by log_num periods of reclog_type. For example,
        /// RECLOG_TYPE_10_MIN with log_num 3 adds 3 × -10 = -30 minutes. A negative log_num moves
        /// the time forward instead.
        /// </summary>
        public static DateTime TSUT_get_prev_datetime(DateTime cur_datetime, int reclog_type, int log_num)
        {
            DateTime prev_datetime = cur_datetime;
            // RECLOG_TYPE_RESERVED and any value outside the listed cases match no branch, so the
            // input time comes back unchanged.
            switch ( reclog_type )
            {
		        case RECLOG_TYPE_1_MIN:
			        prev_datetime = cur_datetime.AddMinutes(-1*log_num);
			        break;

		        case RECLOG_TYPE_10_MIN:
			        prev_datetime = cur_datetime.AddMinutes(-10*log_num);
			        break;

		        case RECLOG_TYPE_1_HOUR :
			        prev_datetime = cur_datetime.AddHours(-1*log_num);
			        break;

		        case RECLOG_TYPE_1_DAY:
			        prev_datetime = cur_datetime.AddDays(-1*log_num);
			        break;

		        case RECLOG_TYPE_1_MONTH:
			        // AddMonths clamps the day to the length of the target month, so one month
			        // back from the 31st into a 30-day month lands on the 30th. Each Add call
			        // throws ArgumentOutOfRangeException if the result falls outside the DateTime
			        // range.
			        prev_datetime = cur_datetime.AddMonths(-1*log_num);
                    break;
	        }
            return prev_datetime;
        }

        /// <summary>
        /// Both arrays must be allocated before the init calls, because the add methods write into
        /// them directly by index. Each instance builds its own copy of the tables.
        /// </summary>
        public TSUT() {
            m_sys_state_map = new MSG_ITEM[SYS_STATE_MAX]; 
            m_error_code_map = new MSG_ITEM[ERROR_CODE_MAX]; 
            TSUT_init_sys_state();
            TSUT_init_error_code_map();
        }
        /// <summary>
        /// Linear search over all 13 slots in registration order. The first matching code wins, and
        /// an unknown state yields an empty string rather than null.
        /// </summary>
        public string TSUT_sys_state_translate(int state) {
            for(int i = 0 ; i < m_sys_state_map.Length;i++)
            {
                if ( m_sys_state_map[i].code == state )
                {
                    return m_sys_state_map[i].msg;
                }
            }
            return "";
        }


        /// <summary>
        /// Scans every slot, including the unused ones, which have code 0. "OK" is registered
        /// earlier with code 0, so the loop returns it first. Any other unmatched code falls
        /// through to an empty string, and a code registered twice resolves to its earlier entry.
        /// </summary>
        public string TSUT_error_code_translate(int error_code)
        {
            for (int i = 0; i < m_error_code_map.Length; i++)
            {
                if (m_error_code_map[i].code == error_code)
                {
                    return m_error_code_map[i].msg;
                }
            }

            return "";
        }
        
        /// <summary>
        /// Tampering (bit 8) is tested before tampered (bit 2), so a state holding both, such as 10
        /// = 8 | 2, returns EVT_TAMPERING. A state with only trigger bits, such as 5 = 1 | 4,
        /// matches neither mask and returns EVT_NO_TAMPER.
        /// </summary>
        public EVT_TAMPER_STATE TSUT_get_tamper_state(short state) {
            // The -1 test is required: -1 & 8 is nonzero, so without it an uninstalled state would
            // decode as tampering.
            if ( state == 0 || state == EVT_STATE_NOT_INSTALLED )
            {
                return EVT_TAMPER_STATE.EVT_NO_TAMPER;
            }
            else if ( (state & 8) > 0 )
            {
                return EVT_TAMPER_STATE.EVT_TAMPERING;
            }
            else if ( (state & 2) > 0)
            {
                return EVT_TAMPER_STATE.EVT_TAMPERED;
            }
            
            return EVT_TAMPER_STATE.EVT_NO_TAMPER; 
        }

        /// <summary>
        /// Mirrors the tamper decode on the trigger bits, with triggering (1) taking priority over
        /// triggered (4). So 5 gives EVT_TRIGGERING, 4 alone gives EVT_TRIGGERED, and a state with
        /// only tamper bits, such as 2, gives EVT_NO_TRIGGER.
        /// </summary>
        public EVT_TRIGGER_STATE TSUT_get_trigger_state(short state) {
            if (state == 0 || state == EVT_STATE_NOT_INSTALLED)
            {
                return EVT_TRIGGER_STATE.EVT_NO_TRIGGER;
            }
            else if ((state & 1) > 0)
            {
                return EVT_TRIGGER_STATE.EVT_TRIGGERING;
            }
            else if ((state & 4) > 0)
            {
                return EVT_TRIGGER_STATE.EVT_TRIGGERED;
            }
	        return EVT_TRIGGER_STATE.EVT_NO_TRIGGER;
        }

        // Translator
        
        private void TSUT_init_sys_state()
        {
            // idx is passed by ref so that each add call writes the next slot and advances it. The
            // 13 calls below fill m_sys_state_map exactly, and their order sets the search order.
            int    idx = 0; 
            TSUT_add_sys_state(ref idx, SYS_STATE_QUITING, "Quiting");
            TSUT_add_sys_state(ref idx, SYS_STATE_IDLE, "Idle");
            TSUT_add_sys_state(ref idx, SYS_STATE_STANDBY, "Standby");
            TSUT_add_sys_state(ref idx, SYS_STATE_CONNECTING, "Connecting");
            TSUT_add_sys_state(ref idx, SYS_STATE_INITIALIZING, "Initializing");
            TSUT_add_sys_state(ref idx, SYS_STATE_DIALBACK_VERIFYING, "Dialback Verifying");
            TSUT_add_sys_state(ref idx, SYS_STATE_AUTHENTICATING, "Authenticating");
            TSUT_add_sys_state(ref idx, SYS_STATE_CONNECTED, "Connected");
            TSUT_add_sys_state(ref idx, SYS_STATE_LIVE, "Live");
            TSUT_add_sys_state(ref idx, SYS_STATE_PLAYBACK_SEARCH, "Playback Searching");
            TSUT_add_sys_state(ref idx, SYS_STATE_PLAYBACK, "Playback");
            TSUT_add_sys_state(ref idx, SYS_STATE_EVENT_IMAGE_INIT, "Event image init");
            TSUT_add_sys_state(ref idx, SYS_STATE_EVENT_IMAGE, "Event image");
        }

        /// <summary>
        /// Writes one pair at idx and then advances it. There is no bounds check of its own, so an
        /// idx equal to the array length makes the array write throw IndexOutOfRangeException.
        /// </summary>
        private void TSUT_add_sys_state(ref int idx, int code, string msg)
        {
            m_sys_state_map[idx].code = code;
            m_sys_state_map[idx].msg  = msg;
            idx++;
        }

        /// <summary>
        /// Registers 92 codes in the order shown, grouped by sign and range. The groups are:
        /// general results near zero, -1001 with 1000 to 1003, 2000, and then the -2000, -2100,
        /// -3000 and -4000 bands. Because translation returns the first match, the order decides
        /// which text a duplicate code gets.
        /// </summary>
        private void TSUT_init_error_code_map() { 
            int    idx = 0; 

            TSUT_add_error_code_map(ref idx, -999, "Unknown error");
            TSUT_add_error_code_map(ref idx, -21,  "Deprecated function");
            TSUT_add_error_code_map(ref idx, -20,  "Unsupported video module");
            TSUT_add_error_code_map(ref idx, -19,  "Dialback type not matched");
            TSUT_add_error_code_map(ref idx, -18,  "Switch not avaliable");
            TSUT_add_error_code_map(ref idx, -17,  "Event action setting not ready (-17)");
            TSUT_add_error_code_map(ref idx, -16,  "Event action setting not ready (-16)");
            TSUT_add_error_code_map(ref idx, -15,  "Event action setting not ready (-15)");
            TSUT_add_error_code_map(ref idx, -14,  "Event action setting not ready (-14)");
            TSUT_add_error_code_map(ref idx, -13,  "Directory cannot create");
            TSUT_add_error_code_map(ref idx, -12,  "Directory not found");
            TSUT_add_error_code_map(ref idx, -11,  "Unsupported feature");
            TSUT_add_error_code_map(ref idx, -10,  "Invalid site id");
            TSUT_add_error_code_map(ref idx, -9,   "Audio-out init failed");
            TSUT_add_error_code_map(ref idx, -8,   "Audio-in init failed");
            TSUT_add_error_code_map(ref idx, -7,   "Wave file open failed");
            TSUT_add_error_code_map(ref idx, -6,   "Not initialized");
            TSUT_add_error_code_map(ref idx, -5,   "Excess SDK control number");
            TSUT_add_error_code_map(ref idx, -4,   "Information not ready");
            TSUT_add_error_code_map(ref idx, -3,   "Null argument inputed");
            TSUT_add_error_code_map(ref idx, -2,   "Invalid call");
            TSUT_add_error_code_map(ref idx, -1,   "Invalid input arguments");
            // Unused slots all follow the registered entries and default to code 0. As long as
            // code 0 is registered somewhere in this list, it translates to "OK" rather than null.
            TSUT_add_error_code_map(ref idx, 0,    "OK");
            TSUT_add_error_code_map(ref idx, 1,    "Command rejected");

            // Video Control
            TSUT_add_error_code_map(ref idx, -1001, "Invalid camera id");
            TSUT_add_error_code_map(ref idx, 1000,  "Already exist");
            TSUT_add_error_code_map(ref idx, 1001,  "Already closed");
            TSUT_add_error_code_map(ref idx, 1002,  "Window is not created");
            TSUT_add_error_code_map(ref idx, 1003,  "Out of boundary");

            // Video Extraction Return Value
            TSUT_add_error_code_map(ref idx, 2000,  "Transmitter disconnected");

            TSUT_add_error_code_map(ref idx, -2000, "Invalid url");
            TSUT_add_error_code_map(ref idx, -2001, "Invalid password");
            TSUT_add_error_code_map(ref idx, -2002, "Connecition busy");
            TSUT_add_error_code_map(ref idx, -2003, "Already disconnected");
            TSUT_add_error_code_map(ref idx, -2004, "Playback not found");
            TSUT_add_error_code_map(ref idx, -2005, "Playback user exceed");
            TSUT_add_error_code_map(ref idx, -2006, "Not authorized");

            TSUT_add_error_code_map(ref idx, -2100, "Address in used");
            TSUT_add_error_code_map(ref idx, -2101, "Address not avaliable");
            TSUT_add_error_code_map(ref idx, -2102, "Cannot use");
            TSUT_add_error_code_map(ref idx, -2103, "Forcefully rejected");
            TSUT_add_error_code_map(ref idx, -2104, "Destination required");
            TSUT_add_error_code_map(ref idx, -2105, "Incorrect length");
            TSUT_add_error_code_map(ref idx, -2106, "Already bound");
            TSUT_add_error_code_map(ref idx, -2107, "Already connected");
            TSUT_add_error_code_map(ref idx, -2108, "File destination not avaliable");
            TSUT_add_error_code_map(ref idx, -2109, "Can not reach");
            TSUT_add_error_code_map(ref idx, -2110, "No buffer size");
            TSUT_add_error_code_map(ref idx, -2111, "Not connected");
            TSUT_add_error_code_map(ref idx, -2112, "Connection timeout");
            TSUT_add_error_code_map(ref idx, -2113, "System failed");
            TSUT_add_error_code_map(ref idx, -2114, "Connection reset");
            TSUT_add_error_code_map(ref idx, -2115, "Other timeout");
            TSUT_add_error_code_map(ref idx, -2116, "Not exist");
            TSUT_add_error_code_map(ref idx, -2117, "Invalid registration checking");
            TSUT_add_error_code_map(ref idx, -2118, "Unsupport transmitter");
            TSUT_add_error_code_map(ref idx, -2119, "Incorrect security mode");

            // FOOTAGE
            TSUT_add_error_code_map(ref idx, -2120, "HDD not found");
            TSUT_add_error_code_map(ref idx, -2121, "HDD Busy");
            TSUT_add_error_code_map(ref idx, -2122, "HDD not formated");
            TSUT_add_error_code_map(ref idx, -2123, "Footage extraction no record");
            TSUT_add_error_code_map(ref idx, -2124, "Playback not supported");

            TSUT_add_error_code_map(ref idx, -3000, "Log request unfinished");
            TSUT_add_error_code_map(ref idx, -3001, "Path read only");
            TSUT_add_error_code_map(ref idx, -3002, "Path is a directory");
            TSUT_add_error_code_map(ref idx, -3003, "Path is used for other log");
            TSUT_add_error_code_map(ref idx, -3004, "Generic exception");
            TSUT_add_error_code_map(ref idx, -3005, "File not found");
            TSUT_add_error_code_map(ref idx, -3006, "Bad path");
            TSUT_add_error_code_map(ref idx, -3007, "Too many opened files");
            TSUT_add_error_code_map(ref idx, -3008, "Access denied");
            TSUT_add_error_code_map(ref idx, -3009, "Invalid file");
            TSUT_add_error_code_map(ref idx, -3010, "Can not remove current directory");
            TSUT_add_error_code_map(ref idx, -3011, "Directory full");
            TSUT_add_error_code_map(ref idx, -3012, "Bad seek");
            TSUT_add_error_code_map(ref idx, -3013, "Hard IO");
            TSUT_add_error_code_map(ref idx, -3014, "Share violation");
            TSUT_add_error_code_map(ref idx, -3015, "Lock violation");
            TSUT_add_error_code_map(ref idx, -3016, "Disk full");
            TSUT_add_error_code_map(ref idx, -3017, "End of file");
            TSUT_add_error_code_map(ref idx, -3018, "Already in dialback standby");
            TSUT_add_error_code_map(ref idx, -3019, "Dialback standback not started");
            TSUT_add_error_code_map(ref idx, -3020, "Dialback unknow site");
            TSUT_add_error_code_map(ref idx, -3021, "Image not ready");
            TSUT_add_error_code_map(ref idx, -3022, "Footage extraction busy");
            TSUT_add_error_code_map(ref idx, -3023, "Incorrect footage extraction mode");
            TSUT_add_error_code_map(ref idx, -3024, "Incorrect footage extraction size");
            TSUT_add_error_code_map(ref idx, -3025, "Audio not ready");
            TSUT_add_error_code_map(ref idx, -3026, "Event image not exist");
            TSUT_add_error_code_map(ref idx, -3027, "Dialback standby start failed (port may be occupied by other application)");

            // PTZ
            TSUT_add_error_code_map(ref idx, -4000, "PTZ protocol not supported");
            TSUT_add_error_code_map(ref idx, -4001, "PTZ camera not installed");
        }

        /// <summary>
        /// Same pattern as TSUT_add_sys_state; writes past ERROR_CODE_MAX entries throw
        /// IndexOutOfRangeException.
        /// </summary>
        private void TSUT_add_error_code_map(ref int idx, int code, string msg)
        {
            m_error_code_map[idx].code = code;
            m_error_code_map[idx].msg  = msg;
            idx++;
        }

        /// <summary>
        /// Both tables are filled once in the constructor and are only read afterwards, by the two
        /// translate methods.
        /// </summary>
        private MSG_ITEM[] m_sys_state_map;
        private MSG_ITEM[] m_error_code_map;

    }
 
}
