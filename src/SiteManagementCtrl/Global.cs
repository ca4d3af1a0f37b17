/*
 * Holds program-wide values in one class with no methods: a form name, a settings key, version and
 * limit numbers, message texts prefixed SSS_, change keys ending in _CHANGED, and a few storage
 * keys and serial-number markers. Only MAINFORM and SETTING_SHOW_AGAIN_ADDING_ONVIF_WARNING are
 * const, so their values are copied into the assemblies that read them at compile time. Every
 * other member is a mutable static field that any code can reassign while the program runs, and
 * later readers then see the new value.
 */
namespace SiteManagementCtrl
{
    public class Global
    {
        /// <summary>
        /// Being const, a change to this text takes effect only in assemblies rebuilt against it,
        /// not just in this one.
        /// </summary>
        public const string MAINFORM = "MainForm";
        public const string SETTING_SHOW_AGAIN_ADDING_ONVIF_WARNING = "ShowAddingOnvifWarningAgain";

        public static string SOFTWARE_VERSION = "0.0.1";

        /// <summary>
        /// The supported ONVIF version is kept as separate major and minor integers, here 1 and 2,
        /// so each part can be compared as a number without parsing text.
        /// </summary>
        public static int SUPPORT_ONVIF_VERSION_MAJOR = 1;
        public static int SUPPORT_ONVIF_VERSION_MINOR = 2;

        /// <summary>
        /// Both camera count bounds hold 16, so a check requiring a count between them admits only
        /// 16.
        /// </summary>
        public static int MAX_CAM_NUM = 16;
        public static int MIN_CAM_NUM = 16;
        public static int MAX_LENGTH_OF_SITE_NAME = 20;

        /// <summary>
        /// Password length limits keyed by security mode: 6 in basic mode and 10 in advanced, with
        /// the TVT limit of 25 separate from both.
        /// </summary>
        public static int MAX_GARRAREX_PWD_LENGTH_BASIC = 6;
        public static int MAX_GARRAREX_PWD_LENGTH_ADV = 10;
        public static int MAX_TVT_PWD_LENGTH = 25;

        /// <summary>
        /// DEFAULT_PASSWORD is six characters, equal to the basic limit of 6 above, so it also fits
        /// the advanced limit of 10.
        /// </summary>
        public static string DEFAULT_PASSWORD = "000000";
        /// <summary>
        /// Site
        /// </summary>
        public static string SSS_UNKNOWN = "Unknown error";
        public static string SSS_CANNOT_CONNECT = "Cannot connect";
        public static string SSS_INCORRECT_USERNAME_AND_PASSWORD = "Incorrect username or password";
        public static string SSS_INVALID_REG_CODE = "Invalid reg code";
        public static string SSS_WRONG_ACCESS_MODE = "Wrong security mode";
        public static string SSS_CANNOT_CREATE_PROFILE = "Cannot create profile";

        /// <summary>
        /// These two texts cover the same expiry case, one as a plain statement and one as a yes/no
        /// question.
        /// </summary>
        public static string SSS_SURELINK_EXPIRED = "sureLINK is expired, please renew the service.";
        public static string SSS_SURELINK_EXPIRED_ASK = "sureLINK is expired, do you want to renew the service now?";

        public static string SSS_ADD_SITE = "Add site";
        public static string SSS_ADD_SITE_COMPLETE = "Add site completed";
        public static string SSS_ADD_SITE_ERROR = "Add site error";
        public static string SSS_IDLE = "Waiting";
        public static string SSS_SEARCHING_SITE = "Searching site";
        public static string SSS_VERIFY_SITE = "Verifying site";
        public static string SSS_VERIFY_SITE_COMPLETE = "Verify site completed";
        public static string SSS_VERIFY_SITE_ERROR = "Verify site error";
        public static string SSS_GETTING_SERIAIL_NUM = "Getting serial number";
        public static string SSS_INVALID_SERIAL_NO_LEN = "Invalid MAC format.";
        public static string SSS_INVALID_NAT_URL_NO_LEN = "Invalid NAT Server format.";

        public static string SSS_WARNING = "Warning";
        public static string SSS_CONTINUE_ADD_SITES = "Continue add sites";
        public static string SSS_EXIT = "Exit";
        public static string SSS_ERROR = "Error";
        public static string SSS_WRONG_INPUT = "Wrong password or reg code";
        public static string SSS_VERIFYING_STAGE_CANNOT_DELETE = "Site cannot be deleted when verifying sites";
        public static string SSS_VERIFYING_STAGE_CANNOT_CHECK = "Site cannot be checked when verifying sites";
        public static string SSS_NO_SITE_SELECT = "No site is selected";
        public static string SSS_SITES_ADDED = "Site(s) added";
        public static string SSS_LAN = "LAN";
        public static string SSS_BROADBAND = "BroadBand";
        public static string SSS_NARROWBAND = "NarrowBand";
        public static string SSS_ENABLE = "Enable";
        public static string SSS_DISABLE = "Disable";
        public static string SSS_BASIC_SECURITY_MODE = "Basic Security Mode";
        public static string SSS_ADVANCED_BASIC_SECURITY_MODE = "Advanced Security Mode";
        public static string SSS_PASSWORD = "Password";
        public static string SSS_USERNAME = "Username";
        public static string SSS_REGCODE = "Reg code";

        public static string SSS_SITENAME = "Site name";
        public static string SSS_PHONE = "IP";

        /// <summary>
        /// These two are fragments with no subject, so they only read as sentences when placed
        /// after another text; IS suits one item and ARE several.
        /// </summary>
        public static string SSS_IS_INCORRECT = "is incorrect";
        public static string SSS_ARE_INCORRECT = "are incorrect";
        public static string SSS_DELETE_VERIFICATION_FAILED_SITE = "Please delete failed sites";
        public static string SSS_NO_SITE_TO_BE_VERIFYIED = "No site to be verified";
        /// <summary>
        /// Both texts start with a lowercase site(s), so they read as sentences only after a count;
        /// the successful one matches SSS_SITES_ADDED except for its first letter's case.
        /// </summary>
        public static string SSS_SITE_FAILED_TO_VERIFY = "site(s) failed to verify";
        public static string SSS_SITE_VERIFICATION_SUCCESSFUL = "site(s) added";
        public static string SSS_ARE_YOU_SURE_WANT_TO_EXIT = "Are you sure to exit?";
        public static string SSS_DO_YOU_WANT_TO_CONTINUE_ADD_SITES = "Do you want to continue add sites?";
        public static string SSS_NO_SITE_SUCCESSFULLY_VERIFIED = "No site successfully verified";
        public static string SSS_TITLE_INFO_SEARCH = "Searching site in the network";
        public static string SSS_TITLE_INFO_VERIFY = "Authentication checking";
        public static string SSS_TITLE_INFO_DETAIL_SEARCH = "Please select the sites you want to add to the system.";
        public static string SSS_TITLE_INFO_DETAIL_VERIFY = "Please fill in the authentication information.";
        public static string SSS_NOT_IN_SAME_SUBNET_ERROR = "This site is not in the same subnet of this computer.";
        public static string SSS_SITE_HAS_BEEN_ADD_ERROR = "The site has been added.";
        public static string SSS_OVER_MAX_NO_OF_SITE_CAN_ADD = "Over maximum number of site allowed";
        /// <summary>
        /// The three Phone/IP/DDNS texts separate a badly formed value, a value already stored, and
        /// an empty one.
        /// </summary>
        public static string SSS_PHONE_INCORRECT = "Wrong phone/IP/DDNS format";
        public static string SSS_PHONE_DUPLICATE = "Phone/IP/DDNS is duplicated in database";
        public static string SSS_PHONE_EMPTY = "Phone/IP/DDNS is empty";
        public static string SSS_SERIAL_NUM_DUPLICATE = "Serial number is duplicated in database";

        /// <summary>
        /// Site Information
        /// </summary>
        public static string ADDRESS_CHANGED = "ADDRESS_1_CHANGED";
        /// <summary>
        /// Each change key holds its own field name as text, except ADDRESS_CHANGED above, whose
        /// value adds _1; code matching keys as text must use the stored value, not the field name.
        /// </summary>
        public static string USERNAME_CHANGED = "USERNAME_CHANGED";
        public static string PASSWORD_CHANGED = "PASSWORD_CHANGED";
        public static string REMARK_CHANGED = "REMARK_CHANGED";
        public static string REFERENCE_CODE_CHANGED = "REFERENCE_CODE_CHANGED";
        public static string SITE_NAME_CHANGED = "SITE_NAME_CHANGED";
        public static string REGISTRATION_CODE_CHANGED = "REGISTRATION_CODE_CHANGED";
        public static string IP_CHANGED = "IP_CHANGED";
        public static string CONNECTION_TYPE_CHANGED = "CONNECTION_TYPE_CHANGED";
        public static string SECURITY_MODE_CHANGED = "SECURITY_MODE_CHANGED";
        public static string CONFIG_NAME_CHANGED = "CONFIG_NAME_CHANGED";
        public static string CONNECTION_MODE_CHANGED = "CONNECTION_MODE_CHANGED";
        public static string MODEL_CHANGED = "MODEL_CHANGED";
        public static string GROUP_ID_CHANGED = "GROUP_ID_CHANGED";
        public static string AUTO_RESOLUTION_MODE_CHANGED = "AUTO_RESOLUTION_MODE_CHANGED";
        public static string CONNECTION_PORT_CHANGED = "CONNECTION_PORT_CHANGED";
        public static string CONNECTION_TYPES_CHANGED = "CONNECTION_TYPES_CHANGED";
        public static string MAC_CHANGED = "MAC_CHANGED";
        public static string NAT_URL_CHANGED = "NAT_URL_CHANGED";

        public static string POS_USE_UTF_CHANGED = "POS_USE_UTF_CHANGED";

        /// <summary>
        /// Store recent IP history
        /// </summary>
        public static string IP_HISTORY_KEY = "IpHistory";

        public static string SETTINGS_REGISTRY_PATH = string.Empty;
        /// <summary>
        /// Text form of a true flag, for settings whose values are kept as strings.
        /// </summary>
        public static string SETTING_TRUE = "true";

        /// <summary>
        /// Serial-number markers: the bracketed text for a temporary serial, and urn:uuid, the
        /// standard URN prefix for UUIDs, written without its trailing colon.
        /// </summary>
        public static string TempSerialNum = "[temp]";
        public static string UUIDSerialNum = "urn:uuid";
    }
}
