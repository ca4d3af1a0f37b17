using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace TelriNor
{
	class TSUT
	{
		/// <summary>
		/// Capacity of the error-code table. The map holds fewer entries than this, so the unused
		/// slots keep code 0 and a null message. Adding entries past this size throws
		/// IndexOutOfRangeException in the constructor.
		/// </summary>
		private const int ERROR_CODE_MAX = 200; // number of length for error code
		/// <summary>
		/// Exact number of system-state entries added by TSUT_init_sys_state. A twelfth entry would
		/// overflow the array. This value is also the numeric code of SYS_STATE_STANDBY, so
		/// changing it changes that state code too.
		/// </summary>
		private const int SYS_STATE_MAX = 11;	// number of length for system state

		// system state
		public const Int16 SYS_STATE_QUITING			= -1;		// SDK is deinitialized
		public const Int16 SYS_STATE_IDLE				= 0;		// SDK is idle (initialized)
		/// <summary>
		/// Tied to SYS_STATE_MAX, so its value is 11. It must stay distinct from the other state
		/// codes, because lookup returns the first match.
		/// </summary>
		public const Int16 SYS_STATE_STANDBY			= SYS_STATE_MAX;		// SDK is Standby for dialback connection
		public const Int16 SYS_STATE_CONNECTING		= 1;		// SDK is connecting to remote site
		public const Int16 SYS_STATE_INITIALIZING		= 2;		// SDK is initializing
		public const Int16 SYS_STATE_DIALBACK_VERIFYING = 21;		// SDK is verifying the dialback connection
		public const Int16 SYS_STATE_AUTHENTICATING	= 3;		// SDK is authenticating user
		public const Int16 SYS_STATE_CONNECTED			= 4;		// site is connected but live viewing not started (may used in development)
		public const Int16 SYS_STATE_LIVE				= 5;		// site is connected and live viewing started
		public const Int16 SYS_STATE_PLAYBACK_SEARCH	= 6;		// site is connected, playback events is searching
		public const Int16 SYS_STATE_PLAYBACK			= 7;		// site is connected, playback started

		// video module
		public const Int16 VIDEO_MOD_D3D				= 0;		// render engine is D3D
		public const Int16 VIDEO_MOD_GDI				= 1;		// render engine is GDI

		// window layout for Monitor Control
		public const Int16 LAYOUT_FULL_MODE			= 1;		// fullscreen mode
		public const Int16 LAYOUT_2X2_MODE				= 2;		// 2x2 mode
		public const Int16 LAYOUT_3X3_MODE				= 3;		// 3x3 mode
		public const Int16 LAYOUT_4X4_MODE				= 4;		// 4x4 mode

		// resolution for window create
		public const Int16 WRES_640x480				= 0;		// 640x480 video resolution
		public const Int16 WRES_320x240				= 1;		// 320x240 video resolution
		public const Int16 WRES_210x140				= 2;		// 210x140 video resolution
		public const Int16 WRES_160x120				= 3;		// 160x120 video resolution
		public const Int16 WRES_USER_DEFINE			= 100;		// user-defined video resolution

		// state for video window control
		public const Int16 WSTATE_INACTIVE				= 0;		// window is inactive
		public const Int16 WSTATE_FREEZE				= 1;		// window is in freeze frame state
		public const Int16 WSTATE_ACTIVE				= 2;		// window is displaying

		// style for video window create
		public const Int16 WSTYLE_PARENT_WINDOW		= 0;		// viedo window is child-window of your application
		public const Int16 WSTYLE_POPUP_WINDOW			= 1;		// viedo window is a popup window

		// streaming profile
		public const Int16 STREAM_LAN					= 0;		// profile used for the site which is installed within LAN
		public const Int16 STREAM_BROADBAND			= 1;		// profile used for the site which is installed in broadband network
		public const Int16 STREAM_NARROWBAND			= 2;		// profile used for the site which is installed in narrow bandwidth network

		// security mode
		public const Int16 SEC_BASIC					= 0;		// SDK connect to remote site in insecure mode, SDK obey basic connect rule.
		public const Int16 SEC_ADVANCE					= 1;		// SDK will connect to remote site in safer mode, SDK may reject the incorrect responding of the site, the connection may be fail.

		// dialback command return code
		public const Int16 DIALBACK_REJECT				= 0;		// the request is rejected by the NVR
		public const Int16 DIALBACK_ACCEPT				= 1;		// the request is accepted by the NVR

		// tamper state
		public enum EVT_TAMPER_STATE
		{
			EVT_NO_TEMPER = 0,			// no tamper
			EVT_TEMPERING = 1,			// in tampering
			EVT_TEMPERED  = 2,			// temper accurred
		};

		// trigger state
		public enum EVT_TRIGGER_STATE
		{
			EVT_NO_TRIGGER = 0,			// no trigger
			EVT_TRIGGERING = 1,			// in triggering
			EVT_TRIGGERED  = 2,			// event accurred
		};

		// detection state mask
		public const Int16 EVT_STATE_NOT_INSTALLED	= -1;		// detection not installed
		public const Int16 EVT_STATE_NORMAL			= 0;		// detection in normal state
		/// <summary>
		/// These values are bit flags, tested with bitwise AND, not equality.
		/// </summary>
		public const Int16 EVT_STATE_TRIGGERING_MASK	= 1;		// detection triggering mask
		public const Int16 EVT_STATE_TAMPERED_MASK	= 2;		// detection tampered mask
		public const Int16 EVT_STATE_TRIGGERED_MASK	= 4;		// detection triggeried mask
		public const Int16 EVT_STATE_TAMPERING_MASK	= 8;		// detection tampering mask

		// event type
		public const Int16 EVT_TYPE_ARM_DISARM		= 0;		// arm/disarm state
		public const Int16 EVT_TYPE_SECURITY_SW		= 1;		// security switch
		public const Int16 EVT_TYPE_ALARM				= 2;		// alarm event
		public const Int16 EVT_TYPE_MOTION			= 3;		// motion detection event
		public const Int16 EVT_TYPE_VIDEL_LOSS		= 4;		// video loss
		public const Int16 EVT_TYPE_HDD_FULL			= 5;		// hdd full
		public const Int16 EVT_TYPE_SYSTEM_FAILURE	= 6;		// system failure
		public const Int16 EVT_TYPE_SYSTEM_TAMPER		= 7;		// system tampered
		public const Int16 EVT_TYPE_POWER_FAILURE		= 8;		// power failure event
		public const Int16 EVT_TYPE_SYSTEM_RESTART	= 9;		// system restart event
 
		// message entry description
		private struct MSG_ITEM
		{
			public Int32 code;
			public string msg;
		}

		// const strings for messages
		private MSG_ITEM[] m_sys_state_map;
		private MSG_ITEM[] m_error_code_map;

		// constructor, initializing message map
		public TSUT()
		{
			// Both maps are filled once, here. Messages that go through LangTranslator are
			// translated at construction time and stored as fixed strings.
			m_sys_state_map = new MSG_ITEM[SYS_STATE_MAX];
			m_error_code_map = new MSG_ITEM[ERROR_CODE_MAX];

			TSUT_init_sys_state();
			TSUT_init_error_code_map();
		}

		// translate system state into messages
		public string TSUT_sys_state_translate(int state)
		{
			for (int i=0; i<m_sys_state_map.Length; i++) {
				if (m_sys_state_map[i].code == state) {
					return m_sys_state_map[i].msg;
				}
			}
			return "";
		}
		
		// translate error code into messages
		public string TSUT_error_code_translate(int error_code)
		{
			for (int i=0; i<m_error_code_map.Length; i++) {
				if (m_error_code_map[i].code == error_code) {
					return m_error_code_map[i].msg;
				}
			}
			return "";
		}

		// tranlate detection state to tamper state
		public EVT_TAMPER_STATE TSUT_get_temper_state( Int16 state)
		{
			// Exact 0 and not installed (-1) are handled first. Every other value goes on to the
			// bit tests.
			if (state == EVT_STATE_NORMAL || state == EVT_STATE_NOT_INSTALLED)
				return EVT_TAMPER_STATE.EVT_NO_TEMPER;

			if ((state & EVT_STATE_TAMPERING_MASK) > 0)
				return EVT_TAMPER_STATE.EVT_TEMPERING;

			// Reached only when bit 8 is clear. For example, state 2 gives 2 & 2 = 2, so it
			// reports TEMPERED.
			if ((state & EVT_STATE_TAMPERED_MASK) > 0)
				return EVT_TAMPER_STATE.EVT_TEMPERED;

			// No tamper bit is set. For example, state 1 or 4 ends here as no tamper.
			return EVT_TAMPER_STATE.EVT_NO_TEMPER;
		}

		// tranlate detection state to trigger state
		public EVT_TRIGGER_STATE TSUT_get_trigger_state( Int16 state)
		{
			if (state == EVT_STATE_NORMAL || state == EVT_STATE_NOT_INSTALLED)
				return EVT_TRIGGER_STATE.EVT_NO_TRIGGER;

			// Any odd state matches here. For example, state 3 gives 3 & 1 = 1, so it reports
			// TRIGGERING and never reaches the TRIGGERED test.
			if ((state & EVT_STATE_TRIGGERING_MASK) > 0)
				return EVT_TRIGGER_STATE.EVT_TRIGGERING;

			// Reached only with bit 1 clear. For example, state 4 gives 4 & 4 = 4, so it reports
			// TRIGGERED, while state 2 (tampered) gives 2 & 4 = 0.
			if ((state & EVT_STATE_TRIGGERED_MASK) > 0)
				return EVT_TRIGGER_STATE.EVT_TRIGGERED;

			return EVT_TRIGGER_STATE.EVT_NO_TRIGGER;
		}

		// message map of system state
		private void TSUT_init_sys_state()
		{
			int idx = 0;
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
		}

		// add entry of system state
		private void TSUT_add_sys_state(ref int idx, int code, string msg)
		{
			m_sys_state_map[idx].code = code;
			m_sys_state_map[idx].msg = msg;
			idx ++;
		}

		// message map of error code
		private void TSUT_init_error_code_map()
		{
			int idx = 0;
			#region AVSDK Error Code
			// Sits first, so a lookup of -999 stops at the first slot.
			TSUT_add_error_code_map(ref idx, -999, LangTranslationLib.LangTranslator.Translate("Unknown error"));
			TSUT_add_error_code_map(ref idx, -21, "Deprecated function");
			TSUT_add_error_code_map(ref idx, -20, "Unsupported video module");
			TSUT_add_error_code_map(ref idx, -19, "Dialback type not matched");
			TSUT_add_error_code_map(ref idx, -18, "Switch not avaliable");
			TSUT_add_error_code_map(ref idx, -17, "Event action setting not ready (-17)");
			TSUT_add_error_code_map(ref idx, -16, "Event action setting not ready (-16)");
			TSUT_add_error_code_map(ref idx, -15, "Event action setting not ready (-15)");
			TSUT_add_error_code_map(ref idx, -14, "Event action setting not ready (-14)");
			TSUT_add_error_code_map(ref idx, -13, "Directory cannot create");
			TSUT_add_error_code_map(ref idx, -12, "Directory not found");
			TSUT_add_error_code_map(ref idx, -11, "Unsupported feature");
			TSUT_add_error_code_map(ref idx, -10, "Invalid site id");
			TSUT_add_error_code_map(ref idx, -9, "Audio-out init failed");
			TSUT_add_error_code_map(ref idx, -8, "Audio-in init failed");
			TSUT_add_error_code_map(ref idx, -7, "Wave file open failed");
			TSUT_add_error_code_map(ref idx, -6, "Not initialized");
			TSUT_add_error_code_map(ref idx, -5, "Excess SDK control number");
			TSUT_add_error_code_map(ref idx, -4, "Information not ready");
			TSUT_add_error_code_map(ref idx, -3, "Null argument inputed");
			TSUT_add_error_code_map(ref idx, -2, "Invalid call");
			TSUT_add_error_code_map(ref idx, -1, "Invalid input arguments");
			// Must stay ahead of the unused slots. Those slots also carry code 0 but have a null
			// message.
			TSUT_add_error_code_map(ref idx, 0, "OK");
			TSUT_add_error_code_map(ref idx, 1, "Command rejected");
			TSUT_add_error_code_map(ref idx, -1001, "Invalid camera id");
			TSUT_add_error_code_map(ref idx, 1000, "Already exist");
			TSUT_add_error_code_map(ref idx, 1001, "Already closed");
			TSUT_add_error_code_map(ref idx, 1002, "Window is not created");
			TSUT_add_error_code_map(ref idx, 1003, "Out of boundary");
			TSUT_add_error_code_map(ref idx, 2000, LangTranslationLib.LangTranslator.Translate("Site is disconnected"));
			TSUT_add_error_code_map(ref idx, -2000, LangTranslationLib.LangTranslator.Translate("Incorrect IP or sureLINK address"));
			TSUT_add_error_code_map(ref idx, -2001, LangTranslationLib.LangTranslator.Translate("Incorrect username or password"));
			TSUT_add_error_code_map(ref idx, -2002, LangTranslationLib.LangTranslator.Translate("Connection busy"));
			TSUT_add_error_code_map(ref idx, -2003, LangTranslationLib.LangTranslator.Translate("Already disconnected"));
			TSUT_add_error_code_map(ref idx, -2004, LangTranslationLib.LangTranslator.Translate("Playback not found"));
			TSUT_add_error_code_map(ref idx, -2005, LangTranslationLib.LangTranslator.Translate("Playback user exceed"));
			TSUT_add_error_code_map(ref idx, -2006, LangTranslationLib.LangTranslator.Translate("Not authorized"));
			TSUT_add_error_code_map(ref idx, -2100, LangTranslationLib.LangTranslator.Translate("Address in used"));
			TSUT_add_error_code_map(ref idx, -2101, LangTranslationLib.LangTranslator.Translate("Address not avaliable"));
			// The numeric prefix keeps these connection failures apart, because they all share the
			// same translated text.
			TSUT_add_error_code_map(ref idx, -2102, "[-2102] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2103, "[-2103] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2104, "[-2104] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2105, "Incorrect length");
			TSUT_add_error_code_map(ref idx, -2106, "Already bound");
			TSUT_add_error_code_map(ref idx, -2107, "Already connected");
			TSUT_add_error_code_map(ref idx, -2108, "File destination not avaliable");
			TSUT_add_error_code_map(ref idx, -2109, "[-2109] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2110, "No buffer size");
			TSUT_add_error_code_map(ref idx, -2111, "[-2111] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2112, "[-2112] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2113, "[-2113] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2114, "[-2114] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2115, "[-2115] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2116, "[-2116] " + LangTranslationLib.LangTranslator.Translate("Cannot connect to remote site."));
			TSUT_add_error_code_map(ref idx, -2117, LangTranslationLib.LangTranslator.Translate("Registration checking error, please make sure that you have filled in the registration checking information correctly"));
			TSUT_add_error_code_map(ref idx, -2118, LangTranslationLib.LangTranslator.Translate("Unsupport video server."));
			TSUT_add_error_code_map(ref idx, -2119, LangTranslationLib.LangTranslator.Translate("Security mode is incorrect."));
			TSUT_add_error_code_map(ref idx, -2120, LangTranslationLib.LangTranslator.Translate("Disk not found"));
			TSUT_add_error_code_map(ref idx, -2121, LangTranslationLib.LangTranslator.Translate("Disk Busy"));
			TSUT_add_error_code_map(ref idx, -2122, LangTranslationLib.LangTranslator.Translate("Disk not formated"));
			TSUT_add_error_code_map(ref idx, -2123, LangTranslationLib.LangTranslator.Translate("Footage extraction no record"));
			TSUT_add_error_code_map(ref idx, -2124, LangTranslationLib.LangTranslator.Translate("Playback not supported"));
			TSUT_add_error_code_map(ref idx, -2125, LangTranslationLib.LangTranslator.Translate("Not supported in this version"));
			TSUT_add_error_code_map(ref idx, -2126, LangTranslationLib.LangTranslator.Translate("Serial no not match"));
			TSUT_add_error_code_map(ref idx, -2129, LangTranslationLib.LangTranslator.Translate("sureLINK is expired"));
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
			TSUT_add_error_code_map(ref idx, -4000, "PTZ protocol not supported");
			TSUT_add_error_code_map(ref idx, -4001, "PTZ camera not installed");
			#endregion
		}

		// add entry of error code
		private void TSUT_add_error_code_map(ref int idx, int code, string msg)
		{
			// The array is sized ERROR_CODE_MAX. The call that pushes idx to that size and past it
			// throws.
			m_error_code_map[idx].code = code;
			m_error_code_map[idx].msg = msg;
			idx ++;
		}
	}
}
