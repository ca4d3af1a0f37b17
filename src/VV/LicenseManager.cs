/*
 * Tracks and changes the licence state of a set of products on this PC. A caller picks a product
 * with SetLicenseType, which sets the shared field m_modelIdentity. Later checks, registrations
 * and unregistrations read that field, and several methods overwrite it while they walk slot
 * indexes. IsRegistered reloads the stored serial number, the hardware identity, the authorization
 * code, the hardware match and the evaluation state, caches them in fields, and returns the
 * result. Registration takes two calls in order: SetSerialNumber checks and stores a serial number
 * and runs an external tool that yields a hardware-based code, then Register checks an
 * authorization code against both. Unregistration runs another external tool for each registered
 * identity and turns the binary records it leaves behind into a text report.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using MelveTix;
using System.Text;
using System.Diagnostics;
using Encryption = CommonClass.Encryption;


namespace VV
{
    /// <summary>
    /// One instance caches the security state of only one model identity at a time. Any call that
    /// changes the type or walks slots overwrites the cached serial number, hardware identity,
    /// authorization buffers and flags, so read results straight after the call that produced them.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// UnregisterAllLicense reaches members by casting 0 up to the member count to this type.
        /// Members must therefore keep consecutive default values starting at 0, or some products
        /// would be skipped or an undefined value would reach SetLicenseType.
        /// </summary>
        public enum LicenseType
        {
            SureSightBusiness,
            SiteMap,
            SureSightLite,
            SureSightPro,
            SureSightOnvif4Site,
            SiteCheck,
            SureSightOnvifDemo,
            PeopleCounting1Cam,
            PeopleCounting4Cams,
            PeopleCountingDemo,
            FootageConverter,
            Intrusion1Cam,
            Intrusion4Cams,
            IntrusionDemo,
            Loitering1Cam,
            Loitering4Cams,
            LoiteringDemo,
            UnattendedObj1Cam,
            UnattendedObj4Cam,
            UnattendedObjDemo
        }
        /// <summary>
        /// Number of sites one ONVIF 4-site licence covers, kept as a public constant for other
        /// code.
        /// </summary>
        public const int  NUM_OF_SITE_PER_ONVIF_4_SITES_LICENSE = 4;
        /// <summary>
        /// Splits the ONVIF slots between the two identity prefixes: slots below 8 take the first
        /// prefix and slots 8 to 15 the second. It is also the number of slots UnregisterALicense
        /// walks for the camera-count products.
        /// </summary>
        public const int MAX_NUM_OF_ANALYTIC_CODE = 8;
        /// <summary>
        /// Cameras covered by one people counting licence of each size, exposed as public
        /// constants.
        /// </summary>
        public const int NUM_OF_CAM_PER_PEOPLE_COUNTING_1_CAM_LICENSE = 1;
        public const int NUM_OF_CAM_PER_PEOPLE_COUNTING_4_CAMS_LICENSE = 4;
        /// <summary>
        /// This value plays several unrelated roles: the ONVIF slot limit, the required length of
        /// serial numbers and authorization codes, the size of the serial number buffers, and an
        /// offset in the unregister record layout. Changing it changes all of these together.
        /// </summary>
        public const int MAX_NUM_OF_ANALYTIC_CAM = 16;
        /// <summary>
        /// Name of the hidden file in the licence data folder that SaveHardwareID writes and
        /// ScanAllHardwares reads back as its fallback hardware check.
        /// </summary>
        private const string HARDWARE_ID_FILE_NAME = "VsdXVd32.386";
        /// <summary>
        /// Public flag for callers, always true.
        /// </summary>
        public const bool NEED_TO_CHECK_LICENSE_FILE_EXIST = true;
        /// <summary>
        /// Each product has a model identity and a two-character header. The identity is passed to
        /// the helper classes and scrambled into the registry value name for the serial number, and
        /// the header is what IsSerialNumMatchTheLicenseType compares with the start of a serial
        /// number.
        /// </summary>
        public const string MODEL_IDENTITY_FOR_SURE_SIGHT_BUSINESS = "ARCE1";
        public const string MODEL_HEADER_FOR_SURE_SIGHT_BUSINESS = "EC";


        public const string MODEL_IDENTITY_FOR_SITE_MAP = "ARCE0";

        public const string MODEL_HEADER_FOR_SITE_MAP = "EC";

        public const string MODEL_IDENTITY_FOR_SURE_SIGHT_LITE = "ARCE3";

        public const string MODEL_HEADER_FOR_SURE_SIGHT_LITE = "EC";

        public const string MODEL_IDENTITY_FOR_SURE_SIGHT_PRO = "ARCE2";

        public const string MODEL_HEADER_FOR_SURE_SIGHT_PRO = "EC";

        /// <summary>
        /// Each ONVIF prefix takes a single-digit suffix from 0 to 7, so the two prefixes together
        /// give 16 distinct identities for slots 0 to 15.
        /// </summary>
        public const string MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_0_7 = "SBO0";
        public const string MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_8_16 = "SBO1";
        public const string MODEL_HEADER_FOR_SURE_SIGHT_ONVIF_4_SITES = "BO";
        /// <summary>
        /// Fixed identity and header of the ONVIF demo, which has no slots and no suffix in either
        /// SetLicenseType overload.
        /// </summary>
        public const string MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_DEMO = "SB99";
        public const string MODEL_HEADER_FOR_SURE_SIGHT_ONVIF_DEMO = "BD";

        public const string MODEL_IDENTITY_FOR_SITE_CHECK = "ARCE4";     
        public const string MODEL_HEADER_FOR_SITE_CHECK = "EC";

        /// <summary>
        /// The 1-camera and 4-camera identities get a slot number appended by SetLicenseType. The
        /// demo identities get a suffix only through the indexed overload.
        /// </summary>
        public const string MODEL_IDENTITY_FOR_PEOPLE_COUNTING_1_CAM = "ARP1";
        public const string MODEL_HEADER_FOR_PEOPLE_COUNTING_1_CAM = "P1";
        public const string MODEL_IDENTITY_FOR_PEOPLE_COUNTING_4_CAMS = "ARP4";
        public const string MODEL_HEADER_FOR_PEOPLE_COUNTING_4_CAMS = "P4";
        public const string MODEL_IDENTITY_FOR_PEOPLE_COUNTING_DEMO = "ARPDP";
        public const string MODEL_HEADER_FOR_PEOPLE_COUNTING_DEMO = "PP";

        public const string MODEL_IDENTITY_FOR_INTRUSION_1_CAM = "ARI1";
        public const string MODEL_HEADER_FOR_INTRUSION_1_CAM = "I1";
        public const string MODEL_IDENTITY_FOR_INTRUSION_4_CAMS = "ARI4";
        public const string MODEL_HEADER_FOR_INTRUSION_4_CAMS = "I4";
        public const string MODEL_IDENTITY_FOR_INTRUSION_DEMO = "ARIDP";
        public const string MODEL_HEADER_FOR_INTRUSION_DEMO = "IP";

        public const string MODEL_IDENTITY_FOR_LOITERING_1_CAM = "ARL1";
        public const string MODEL_HEADER_FOR_LOITERING_1_CAM = "L1";
        public const string MODEL_IDENTITY_FOR_LOITERING_4_CAMS = "ARL4";
        public const string MODEL_HEADER_FOR_LOITERING_4_CAMS = "L4";
        public const string MODEL_IDENTITY_FOR_LOITERING_DEMO = "ARLDP";
        public const string MODEL_HEADER_FOR_LOITERING_DEMO = "LP";

        public const string MODEL_IDENTITY_FOR_UNATTENDEDOBJ_1_CAM = "ARU1";
        public const string MODEL_HEADER_FOR_UNATTENDEDOBJ_1_CAM = "U1";
        public const string MODEL_IDENTITY_FOR_UNATTENDEDOBJ_4_CAMS = "ARU4";
        public const string MODEL_HEADER_FOR_UNATTENDEDOBJ_4_CAMS = "U4";
        public const string MODEL_IDENTITY_FOR_UNATTENDEDOBJ_DEMO = "ARUDP";
        public const string MODEL_HEADER_FOR_UNATTENDEDOBJ_DEMO = "UP";

        /// <summary>
        /// Footage converter identity and header. Like the core products, it has a single fixed
        /// identity without slots.
        /// </summary>
        public const string MODEL_IDENTITY_FOR_FC = "TELFC";
        public const string MODEL_HEADER_FOR_FC = "FC";

        /// <summary>
        /// Temporary file in the licence data folder that UnRegMain.exe fills. Both unregister
        /// methods parse it after each tool run and delete it once at the end.
        /// </summary>
        private const string TEMP_UNREG_FILE = "temp8051.tmp";

        /// <summary>
        /// Number of slots GetNumOfRegisteredLicense and IsSerialNumberUsed try for every
        /// multi-slot product except ONVIF, which uses 16.
        /// </summary>
        public const int MAX_NUM_OF_SUB_LICENSE_IN_A_LICENSE = 8;


        /// <summary>
        /// Length of the evaluation period in days, from which GetSoftwareSecurityInfo subtracts
        /// the elapsed days. It is static and not const, so a change applies to every instance and
        /// to the initial value of m_expiryDateRemaining in instances created afterwards.
        /// </summary>
        public static int DEMO_PERIOD_IN_DAY = 30;


        /// <summary>
        /// Fixed demo serial numbers that RunAsDemoVersion stores through SetSerialNumber. Each is
        /// 16 characters long, so it reaches the checksum step of CustomValidatePassword instead of
        /// failing the length test.
        /// </summary>
        public static string SITE_MAP_DEMO_CODE = "E0AZD6L3DZ000000";

        public static string SURE_SIGHT_BUSINESS_DEMO_CODE = "E1Q6N6SCG5000000";

        public static string SURE_SIGHT_LITE_DEMO_CODE = "E3JL664WNH000000";
    
        public static string SURE_SIGHT_PRO_DEMO_CODE = "E24DX6YMKB000000";

        public static string SITE_CHECK_DEMO_CODE = "E4YTF6A5RP000000"; 

        /// <summary>
        /// Compared directly by IsCorrectDemoCode and also registered by RunAsDemoVersion for the
        /// ONVIF demo type.
        /// </summary>
        public static string SURE_SIGHT_ONVIF_DEMO_CODE = "BDCWLNQ4AN000000"; 


        /// <summary>
        /// Native function from SoftRegCheckProject.dll, called with the model name and the data
        /// folder path. ScanAllHardwares treats true as a hardware match. On false it falls back to
        /// the hidden file, and a failed load of the library surfaces as an exception that it
        /// catches.
        /// </summary>
        [DllImport("SoftRegCheckProject.dll", EntryPoint = "IsSameHardwareID")]
        private static extern bool IsSameHardwareID(string modelName, string path);

        /// <summary>
        /// Current model identity shared by almost every method. SetLicenseType sets it, and the
        /// slot loops in GetNumOfRegisteredLicense, IsSerialNumberUsed and UnregisterALicense leave
        /// it at the last slot they tried.
        /// </summary>
        private string m_modelIdentity = "ARCE0";

        /// <summary>
        /// Shared licence data folder. The native check, the helper classes and both external tools
        /// receive this path, and the constructor creates the same folder.
        /// </summary>
        private string APP_DATA_PATH = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense";

        /// <summary>
        /// Name last passed to SetModelName. GetSoftwareSecurityInfo hands it to HardwareIdentity
        /// and to the native check, while AuthorizeCode and Evaluation get m_modelIdentity. The two
        /// always hold the same value after a reload because SetModelName is only called with
        /// m_modelIdentity.
        /// </summary>
        private string m_modelName = string.Empty;

        /// <summary>
        /// Buffers that every reload refills: 8 hardware identity bytes, 16 serial number bytes, 16
        /// authorization nibble values from 0 to 15, and the 8 bytes packed from those nibbles.
        /// </summary>
        private byte[] m_hardwareIdentity = new byte[8];
        private byte[] m_softwareSerialNo = new byte[16];
        private byte[] m_authorizationCode = new byte[16];
        private byte[] m_authorizationCode8 = new byte[8];

        /// <summary>
        /// m_validHardwareIdentity allows GetAuthorizationCode to produce a code,
        /// m_bValidAuthorizationCode holds the result of the last Register call, and
        /// m_isValidAuthorizationCode is the value IsRegistered returns after each reload.
        /// </summary>
        private bool m_validHardwareIdentity;
        private bool m_bValidAuthorizationCode;
        private bool m_isValidAuthorizationCode;

        /// <summary>
        /// Index of the one meaningful line in the hidden hardware file, out of HARDWARE_LINE_MAX
        /// lines in total. Writer and reader both use this field, so it must stay below
        /// HARDWARE_LINE_MAX.
        /// </summary>
        private int HARDWARE_ID_LINE = 2;
        private int HARDWARE_LINE_MAX = 20;

        /// <summary>
        /// Folder that must contain InsUpd.exe and UnRegMain.exe, set from the constructor
        /// argument.
        /// </summary>
        private string m_licenseRegToolPath = "";
        /// <summary>
        /// Starts at the full demo period and is recomputed by GetSoftwareSecurityInfo when the
        /// evaluation is running, expired or missing its data.
        /// </summary>
        private int m_expiryDateRemaining = DEMO_PERIOD_IN_DAY;

        /// <summary>
        /// Product selected by SetLicenseType. The unregister, demo and matching methods branch on
        /// it.
        /// </summary>
        private LicenseType m_licenseType;
        /// <summary>
        /// Set through SetShowDebug. It enables the extra log lines that are guarded by this flag.
        /// </summary>
        private bool m_isShowDebug;

        /// <summary>
        /// Slot counts that SetLicenseType appends to the identity. SetLicenseType itself fills the
        /// ONVIF and people counting counts, and the other counts are used as they stand.
        /// </summary>
        private int m_numOfSureSightOnvif4Site;
        private int m_numOfPeopleCounting1Cam;
        private int m_numOfPeopleCounting4Cams;
        private int m_numOfIntrusion1Cam;
        private int m_numOfIntrusion4Cams;
        private int m_numOfLoitering1Cam;
        private int m_numOfLoitering4Cams;

        /// <summary>
        /// Creates the shared licence folder on first use and opens it to every user, so the tools
        /// that write licence files can reach it from any account.
        /// </summary>
        public LicenseManager(string installedPath)
        {
            // Only the tool folder comes from the argument. The data folder is the fixed
            // APP_DATA_PATH under the common documents path.
            m_licenseRegToolPath = installedPath;

            // The access change runs only right after the folder is created, so an existing folder
            // keeps its current permissions.
            if (!Directory.Exists(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense"))
            {
                Directory.CreateDirectory(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense");
                EnvironmentManager.ChangeDirectoryToFullAccessRightToEveryone(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTLicense");
            }
        }

        /// <summary>
        /// Sets the product and works out which model identity the next check or registration uses.
        /// For multi-slot products the identity takes the number of already registered slots as its
        /// suffix, so it points at the next free slot.
        /// </summary>
        public void SetLicenseType(LicenseType licenseType)
        {
            // The type is stored first because GetNumOfRegisteredLicense below branches on
            // m_licenseType.
            m_licenseType = licenseType;

            // The count must be taken before the switch below. GetNumOfRegisteredLicense calls the
            // indexed overload, which overwrites m_modelIdentity on every pass, and the switch
            // then sets the final value.
            if (m_licenseType == LicenseType.SureSightOnvif4Site)
            {
                m_numOfSureSightOnvif4Site = GetNumOfRegisteredLicense();
            }
            else if (m_licenseType == LicenseType.PeopleCounting1Cam)
            {
                m_numOfPeopleCounting1Cam = GetNumOfRegisteredLicense();
            }
            else if (m_licenseType == LicenseType.PeopleCounting4Cams)
            {
                m_numOfPeopleCounting4Cams = GetNumOfRegisteredLicense();
            }

            // Types without slots get their fixed identity. Camera-count types append the count,
            // so with two registered PeopleCounting1Cam slots the identity becomes "ARP1" + "2",
            // which is "ARP12".
            switch (m_licenseType)
            {
                case LicenseType.SureSightBusiness:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_BUSINESS;
                    break;
                case LicenseType.SiteMap:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SITE_MAP;
                    break;
                case LicenseType.SureSightLite:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_LITE;
                    break;
                case LicenseType.SureSightPro:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_PRO;
                    break;
                case LicenseType.SureSightOnvif4Site:
                    // Slots 0 to 7 use the first prefix and slots 8 to 15 the second, each with
                    // the slot number modulo 8 as suffix. For example, 3 registered gives "SBO03"
                    // and 10 registered gives "SBO12". A count of 16 or more matches neither
                    // branch, so m_modelIdentity keeps the value left by the counting loop.
                    if (m_numOfSureSightOnvif4Site >= 0 && m_numOfSureSightOnvif4Site < MAX_NUM_OF_ANALYTIC_CODE)
                    {
                        m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_0_7 + Convert.ToString(m_numOfSureSightOnvif4Site);
                    }
                    else if (m_numOfSureSightOnvif4Site >= MAX_NUM_OF_ANALYTIC_CODE && m_numOfSureSightOnvif4Site < MAX_NUM_OF_ANALYTIC_CAM)
                    {
                        m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_8_16 + Convert.ToString(m_numOfSureSightOnvif4Site % 8);
                    }
                    break;
                case LicenseType.SiteCheck:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SITE_CHECK;
                    break;
                case LicenseType.SureSightOnvifDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_DEMO;
                    break;
                case LicenseType.PeopleCounting1Cam:
                    // Appending the count means a type with no registered slots gets suffix 0, for
                    // example "ARP10".
                    m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_1_CAM + Convert.ToString(m_numOfPeopleCounting1Cam);
                    break;
                case LicenseType.PeopleCounting4Cams:
                    m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_4_CAMS + Convert.ToString(m_numOfPeopleCounting4Cams);
                    break;
                case LicenseType.PeopleCountingDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_DEMO;
                    break;
                case LicenseType.Intrusion1Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_1_CAM + Convert.ToString(m_numOfIntrusion1Cam);
                    break;
                case LicenseType.Intrusion4Cams:
                    m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_4_CAMS + Convert.ToString(m_numOfIntrusion4Cams);
                    break;
                case LicenseType.IntrusionDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_DEMO;
                    break;
                case LicenseType.Loitering1Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_1_CAM + Convert.ToString(m_numOfLoitering1Cam);
                    break;
                case LicenseType.Loitering4Cams:
                    m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_4_CAMS + Convert.ToString(m_numOfLoitering4Cams);
                    break;
                case LicenseType.LoiteringDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_DEMO;
                    break;
                case LicenseType.UnattendedObj1Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_1_CAM + Convert.ToString(m_numOfPeopleCounting1Cam);
                    break;
                case LicenseType.UnattendedObj4Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_4_CAMS + Convert.ToString(m_numOfPeopleCounting4Cams);
                    break;
                case LicenseType.UnattendedObjDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_DEMO;
                    break;
                case LicenseType.FootageConverter:
                    m_modelIdentity = MODEL_IDENTITY_FOR_FC;
                    break;
                // An unknown value leaves m_modelIdentity as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the product and builds the model identity for one given slot index, without
        /// counting what is registered. GetNumOfRegisteredLicense and IsSerialNumberUsed use this
        /// overload to walk the slots one by one.
        /// </summary>
        public void SetLicenseType(LicenseType licenseType, int licenseIndex)
        {
            // Unlike the other overload, this one does not count slots or touch the stored slot
            // counters, so it is cheap and free of reloads.
            m_licenseType = licenseType;

            switch (m_licenseType)
            {
                case LicenseType.SureSightBusiness:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_BUSINESS;
                    break;
                case LicenseType.SiteMap:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SITE_MAP;
                    break;
                case LicenseType.SureSightLite:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_LITE;
                    break;
                case LicenseType.SureSightPro:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_PRO;
                    break;
                case LicenseType.SureSightOnvif4Site:
                    // This uses the same split as the other overload: index 0 to 7 gives "SBO0"
                    // plus the index, and 8 to 15 gives "SBO1" plus index % 8. An index outside 0
                    // to 15 leaves the identity unchanged.
                    if (licenseIndex >= 0 && licenseIndex < MAX_NUM_OF_ANALYTIC_CODE)
                    {
                        m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_0_7 + Convert.ToString(licenseIndex);
                    }
                    else if (licenseIndex >= MAX_NUM_OF_ANALYTIC_CODE && licenseIndex < MAX_NUM_OF_ANALYTIC_CAM)
                    {
                        m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_8_16 + Convert.ToString(licenseIndex % 8);
                    }

                    break;
                case LicenseType.SiteCheck:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SITE_CHECK;
                    break;
                case LicenseType.SureSightOnvifDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_DEMO;
                    break;
                case LicenseType.PeopleCounting1Cam:
                    // For example, index 5 gives "ARP1" + "5", which is "ARP15". No range check is
                    // made, so index 12 gives "ARP112".
                    m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_1_CAM + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.PeopleCounting4Cams:
                    m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_4_CAMS + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.PeopleCountingDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_DEMO;
                    break;
                case LicenseType.Intrusion1Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_1_CAM + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.Intrusion4Cams:
                    m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_4_CAMS + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.IntrusionDemo:
                    // Unlike the other overload, the demo identities here get the index appended.
                    m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_DEMO + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.Loitering1Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_1_CAM + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.Loitering4Cams:
                    m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_4_CAMS + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.LoiteringDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_DEMO + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.UnattendedObj1Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_1_CAM + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.UnattendedObj4Cam:
                    m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_4_CAMS + Convert.ToString(licenseIndex);
                    break;
                case LicenseType.UnattendedObjDemo:
                    m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_DEMO + Convert.ToString(licenseIndex);
                    break;
                // Fixed identity, the same in both overloads.
                case LicenseType.FootageConverter:
                    m_modelIdentity = MODEL_IDENTITY_FOR_FC;
                    break;
                // An unknown value leaves the identity unchanged.
                default:
                    break;
            }
        }

        public LicenseType GetLicenseType()
        {
            return m_licenseType;
        }

        /// <summary>
        /// Runs the external unregister tool for the current product and writes the returned serial
        /// numbers and un-registration codes to a text file on the desktop. For multi-slot products
        /// it walks every slot. It returns false on any exception, and the exception is logged.
        /// </summary>
        public bool UnregisterALicense(bool showNotePad)
        {// Delete Authorization code
            try
            {
                // maxNumberOfCameras sets how many slots the do/while below visits, and
                // LicenseCount is the slot under test, starting at 0.
                int maxNumberOfCameras = 0;
                int LicenseCount = 0;


                // The report goes to the current user's desktop, with a file name chosen per
                // product below.
                string desktopfilepath = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string unregFileName = "";
                // Types without a mapping here leave the file name empty. The path then becomes
                // the desktop folder itself.
                if (m_licenseType == LicenseType.SureSightBusiness) unregFileName = "sureSIGHT_Business_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.SiteMap) unregFileName = "siteMAP_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.SureSightLite) unregFileName = "sureSIGHT_Lite_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.SureSightPro) unregFileName = "sureSIGHT_Pro_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.SureSightOnvif4Site) unregFileName = "sureSIGHT_Onvif_4_Sites_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.SiteCheck) unregFileName = "siteCHECK_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.PeopleCounting1Cam) unregFileName = "People_counting_1_cam_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.PeopleCounting4Cams) unregFileName = "People_counting_4_cams_UnReg_Code.txt";
                else if (m_licenseType == LicenseType.FootageConverter) unregFileName = "Footage_converter_UnReg_Code.txt";
                // The old file is deleted first so the writer below, although opened in append
                // mode, always starts an empty file.
                if (File.Exists(desktopfilepath + Path.DirectorySeparatorChar + unregFileName))
                    File.Delete(desktopfilepath + Path.DirectorySeparatorChar + unregFileName);

                // The writer is disposed at the end of this block, before Notepad is started. The
                // file is therefore flushed and closed by the time it is shown.
                using (StreamWriter fileWriter = new StreamWriter(desktopfilepath + Path.DirectorySeparatorChar + unregFileName, true))
                {

                    // The header box is written first. Product types without a heading branch here
                    // get only the two border lines.
                    fileWriter.WriteLine("======================================================================================");
                    if (m_licenseType == LicenseType.SureSightLite ||
                         m_licenseType == LicenseType.SureSightBusiness ||
                         m_licenseType == LicenseType.SureSightPro)
                    {
                        fileWriter.WriteLine("====== sureSIGHT " + Global.SOFTWARE_SUB_NAME + " Un-Registration Information =====");
                    }
                    else if (m_licenseType == LicenseType.SiteMap)
                    {
                        fileWriter.WriteLine("====== siteMAP Un-Registration Information =====");
                    }
                    else if (m_licenseType == LicenseType.SureSightOnvif4Site)
                    {
                        fileWriter.WriteLine("====== sureSIGHT ONVIF 4 sites Un-Registration Information =====");
                        // Multi-slot products set maxNumberOfCameras so the do/while below walks
                        // every slot. All other products leave it at 0, and the loop body then
                        // runs once with the identity already set.
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CAM;
                        m_modelIdentity = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_0_7;
						
                    }
                    else if (m_licenseType == LicenseType.PeopleCounting1Cam)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_1_CAM;

                    }
                    else if (m_licenseType == LicenseType.PeopleCounting4Cams)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_4_CAMS;
                    }
                    else if (m_licenseType == LicenseType.PeopleCountingDemo)
                    {
                        fileWriter.WriteLine("====== Flow Analysis demo Un-Registration Information =====");

                    }
                    else if (m_licenseType == LicenseType.Intrusion1Cam)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_1_CAM;

                    }
                    else if (m_licenseType == LicenseType.Intrusion4Cams)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_INTRUSION_4_CAMS;
                    }
                    else if (m_licenseType == LicenseType.IntrusionDemo)
                    {
                        fileWriter.WriteLine("====== Intrusion detection demo Un-Registration Information =====");

                    }
                    else if (m_licenseType == LicenseType.Loitering1Cam)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_1_CAM;

                    }
                    else if (m_licenseType == LicenseType.Loitering4Cams)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_LOITERING_4_CAMS;
                    }
                    else if (m_licenseType == LicenseType.LoiteringDemo)
                    {
                        fileWriter.WriteLine("====== Loitering detection demo Un-Registration Information =====");

                    }
                    else if (m_licenseType == LicenseType.UnattendedObj1Cam)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_1_CAM;

                    }
                    else if (m_licenseType == LicenseType.UnattendedObj4Cam)
                    {
                        maxNumberOfCameras = MAX_NUM_OF_ANALYTIC_CODE;
                        m_modelIdentity = MODEL_IDENTITY_FOR_UNATTENDEDOBJ_4_CAMS;
                    }
                    else if (m_licenseType == LicenseType.UnattendedObjDemo)
                    {
                        fileWriter.WriteLine("====== Unattended/missing object detection demo Un-Registration Information =====");

                    }
                    // The closing border follows all heading branches, including those that only
                    // set the slot range.
                    fileWriter.WriteLine("======================================================================================");

                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("");
                    // modelHeader starts as the base identity set above. For types without slots
                    // the loop never rebuilds it, so the identity from SetLicenseType is used as
                    // it is.
                    string modelHeader = m_modelIdentity;
                    // Logged only in debug mode, with the full path of the tool about to run.
                    if (m_isShowDebug)
                    {
                        AsyncLogWriter.logMessage(this, "Uninstall with path=" + m_licenseRegToolPath + Path.DirectorySeparatorChar + "UnRegMain.exe");
                    }
                    do
                    {
                        // This rebuilds the slot identity for LicenseCount in the same way as
                        // SetLicenseType. For example, ONVIF slot 9 gives "SBO1" + "1".
                        if (maxNumberOfCameras > 0)
                        {
                            if (m_licenseType == LicenseType.SureSightOnvif4Site)
                            {
                                if (LicenseCount >= 0 && LicenseCount < MAX_NUM_OF_ANALYTIC_CODE)
                                {
                                    modelHeader = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_0_7;
                                }
                                else if (LicenseCount >= MAX_NUM_OF_ANALYTIC_CODE && LicenseCount < MAX_NUM_OF_ANALYTIC_CAM)
                                {
                                    modelHeader = MODEL_IDENTITY_FOR_SURE_SIGHT_ONVIF_4_SITES_8_16;
                                }
                                // The modulo keeps the suffix to one digit: slot 12 gives "SBO1" +
                                // "4".
                                m_modelIdentity = modelHeader + Convert.ToString(LicenseCount % 8);
                            }
                            else if (m_licenseType == LicenseType.PeopleCounting1Cam)
                            {
                                modelHeader = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_1_CAM;
                                // With 8 slots, LicenseCount stays from 0 to 7, so the modulo
                                // leaves it unchanged here.
                                m_modelIdentity = modelHeader + Convert.ToString(LicenseCount % 8);
                            }
                            else if (m_licenseType == LicenseType.PeopleCounting4Cams)
                            {
                                modelHeader = MODEL_IDENTITY_FOR_PEOPLE_COUNTING_4_CAMS;
                                m_modelIdentity = modelHeader + Convert.ToString(LicenseCount % 8);
                            }
                            else
                            {
                                // For the other multi-slot products, modelHeader holds the base
                                // identity set above, and the count is appended without a modulo.
                                m_modelIdentity = modelHeader + Convert.ToString(LicenseCount);
                            }
                        }
                        // IsRegistered reloads the security info for m_modelIdentity. Only
                        // registered slots are passed to the tool.
                        if (IsRegistered())
                        {
                            // The tool gets the model identity and the quoted data folder. Waiting
                            // for it to exit is needed because it writes the temp file that is
                            // read next.
                            System.Diagnostics.Process exep = System.Diagnostics.Process.Start(new ProcessStartInfo() { Arguments = (m_modelIdentity + " \"" + APP_DATA_PATH + "\""), FileName = (m_licenseRegToolPath + Path.DirectorySeparatorChar + "UnRegMain.exe") });
                            if (exep != null) exep.WaitForExit();

                            // The temp file is read as records of 32 bytes each. Bytes 0 to 7 hold
                            // the "UnregRec" tag, bytes 8 to 15 hold the 8 raw un-registration
                            // code bytes, and bytes 16 to 31 hold the 16-character serial number.
                            // The very first byte of the file is read as the record count.
                            using (FileStream fs = new FileStream(APP_DATA_PATH + Path.DirectorySeparatorChar + TEMP_UNREG_FILE, FileMode.Open, FileAccess.Read))
                            {
                                fs.Seek(0, SeekOrigin.Begin);
                                // ReadByte returns -1 at end of file, and the byte cast turns that
                                // into 255, so an empty file gives a count of 255 instead of 0.
                                byte licenseRecord = (byte)fs.ReadByte();
                                // A count of 0 means no records are printed for this slot.
                                if (licenseRecord > 0)
                                {

                                    // Record j starts at byte 32 * j from the start of the file,
                                    // so the first record begins at the same byte that holds the
                                    // count.
                                    for (int j = 0; j <= (licenseRecord - 1); j++)
                                    {
                                        fs.Seek(32 * j, SeekOrigin.Begin);
                                        byte[] UIkey = new byte[8];
                                        fs.Read(UIkey, 0, 8);
                                        // Encoding 0 is the system default ANSI code page. The
                                        // eight tag bytes must decode to exactly "UnregRec" for
                                        // the record to count.
                                        Encoding encoder = Encoding.GetEncoding(0);
                                        string codeI = encoder.GetString(UIkey);
                                        // Records without the tag are skipped, so only complete
                                        // un-registration entries are written out.
                                        if (codeI == "UnregRec")
                                        {
                                            fs.Seek(32 * j + 8, SeekOrigin.Begin);
                                            // UIkey is reused here to hold the 8 raw code bytes
                                            // stored at offset 32 * j + 8.
                                            fs.Read(UIkey, 0, 8);

                                            byte[] ii = new byte[MAX_NUM_OF_ANALYTIC_CAM];
                                            // MAX_NUM_OF_ANALYTIC_CAM is 16, so this reads at
                                            // offset 32*j+16, where the serial number starts.
                                            fs.Seek(32 * j + MAX_NUM_OF_ANALYTIC_CAM, SeekOrigin.Begin);
                                            fs.Read(ii, 0, MAX_NUM_OF_ANALYTIC_CAM);//读取16位的serial number

                                            string Unregcode = String.Empty;//读取unreg Code
                                            // Each raw byte becomes two uppercase hex characters,
                                            // so 8 bytes give a 16-character code. For example,
                                            // 0x3A becomes "3A".
                                            for (int q = 0; q < 8; q++)
                                            {
                                                // X2 gives two uppercase ASCII hex digits per byte.
                                                // Encoding them as ASCII and decoding with the ANSI
                                                // encoder gives back the same two characters.
                                                byte[] b = (new ASCIIEncoding()).GetBytes(UIkey[q].ToString("X2"));
                                                Unregcode += encoder.GetString(b);
                                            }
                                            // The code is grouped as XXXX-XXXX-XXXX-XXXX.
                                            // Substring needs all 16 characters here.
                                            string Unreg = Unregcode.Substring(0, 4) + "-" + Unregcode.Substring(4, 4) + "-" + Unregcode.Substring(8, 4) + "-" + Unregcode.Substring(12, 4);


                                            string snstring = encoder.GetString(ii);
                                            // The serial number uses the same 4-4-4-4 grouping. It
                                            // is decoded with the system default ANSI code page.
                                            string sn = snstring.Substring(0, 4) + "-" + snstring.Substring(4, 4) + "-" + snstring.Substring(8, 4) + "-" + snstring.Substring(12, 4);

                                            // Only these types print lines. Other types, such as
                                            // intrusion, loitering and unattended object, still
                                            // run the tool, but they add nothing to the report.
                                            if (m_licenseType == LicenseType.SureSightLite)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT Lite serial no.       : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code            : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SureSightBusiness)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT Business serial no.   : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code            : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SureSightPro)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT Pro serial no.        : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code            : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SiteMap)
                                            {
                                                fileWriter.WriteLine("\tsiteMAP serial no.      : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code    : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SureSightOnvif4Site)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT ONVIF 4 sites serial no.      : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code    : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SiteCheck)
                                            {
                                                fileWriter.WriteLine("\tsiteCHECK serial no.      : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code    : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.PeopleCounting1Cam)
                                            {
                                                fileWriter.WriteLine("\tFlow Analysis 1 cam serial no.      : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code    : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.PeopleCounting4Cams)
                                            {
                                                fileWriter.WriteLine("\tFlow Analysis 4 cams serial no.      : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code    : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.FootageConverter)
                                            {
                                                fileWriter.WriteLine("\tFootage converter serial no.      : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code    : " + Unreg);
                                            }
                                            // Two blank lines separate records in the report.
                                            fileWriter.WriteLine("");
                                            fileWriter.WriteLine("");
                                        }
                                    }
                                }
                            }
                        }
                        // For types without slots maxNumberOfCameras is 0, so the condition fails
                        // after the first pass and the body runs exactly once.
                        LicenseCount++;
                    } while (LicenseCount < maxNumberOfCameras);

                    // The instruction text is written once, after all slots, whether or not any
                    // record was printed.
                    fileWriter.WriteLine("You have successfully unregister the function ");
                    fileWriter.WriteLine("in the current PC, now you can use this Un-Registration Code ");
                    fileWriter.WriteLine("together with the Serial Number and the Authorization Code on");
                    fileWriter.WriteLine("the new PC to register your software again! ");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("Example Imaging Ltd");
                    fileWriter.WriteLine("www.vendor.example");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("This file is saved at " + desktopfilepath + Path.DirectorySeparatorChar + unregFileName);

                }
                // Notepad is started without waiting, so this method returns while the file may
                // still be open in the editor.
                if (showNotePad)
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo() { Arguments = desktopfilepath + Path.DirectorySeparatorChar + unregFileName, FileName = "notepad.exe" });
                }
                // The temp file is removed only after every slot has been read, because each tool
                // run rewrites it.
                if (File.Exists(APP_DATA_PATH + Path.DirectorySeparatorChar + TEMP_UNREG_FILE))
                    File.Delete(APP_DATA_PATH + Path.DirectorySeparatorChar + TEMP_UNREG_FILE);
            }
            catch (Exception ex)
            {
                // Any failure ends here, including a missing temp file after a tool run. The
                // report file may then hold only the lines written so far.
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unregisters every product type in turn and writes all codes to one file in the licence
        /// data folder. This runs a single pass per type: SetLicenseType picks the next free slot
        /// for multi-slot types, not every slot.
        /// </summary>
        public bool UnregisterAllLicense(bool showNotePad)
        {// Delete Authorization code
            try
            {
                // Unlike UnregisterALicense, the combined report lives in the licence data folder,
                // not on the desktop.
                if (File.Exists(APP_DATA_PATH + Path.DirectorySeparatorChar + "UnregCode.txt"))
                    File.Delete(APP_DATA_PATH + Path.DirectorySeparatorChar + "UnregCode.txt");

                using (StreamWriter fileWriter = new StreamWriter(APP_DATA_PATH + Path.DirectorySeparatorChar + "UnregCode.txt", true))
                {
                    fileWriter.WriteLine("======================================================================================");
                    fileWriter.WriteLine("======sureSIGHT" + Global.SOFTWARE_SUB_NAME + " Un-Registration Information======");
                    fileWriter.WriteLine("======================================================================================");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("");
                    // The loop casts 0..N-1 to LicenseType, which relies on the enum members
                    // having the default sequential values.
                    for (int i = 0; i < Enum.GetValues(typeof(LicenseType)).Length; i++)
                    {
                        // Each pass sets m_modelIdentity. For the slot types it also counts
                        // registered slots, which reloads state many times. After the loop the
                        // identity belongs to the last enum member.
                        SetLicenseType((LicenseType)i);
                        // IsRegistered reloads the security state for the identity just set, and
                        // only registered identities are passed to the tool.
                        if (IsRegistered())
                        {
                            // Same tool call as in UnregisterALicense: the identity plus the
                            // quoted data folder. The method waits for the tool to exit before
                            // reading its output.
                            System.Diagnostics.Process exep = System.Diagnostics.Process.Start(new ProcessStartInfo() { Arguments = (m_modelIdentity + " \"" + APP_DATA_PATH + "\""), FileName = (m_licenseRegToolPath + Path.DirectorySeparatorChar + "UnRegMain.exe") });

                            if (exep != null) exep.WaitForExit();

                            using (FileStream fs = new FileStream(APP_DATA_PATH + Path.DirectorySeparatorChar + TEMP_UNREG_FILE, FileMode.Open, FileAccess.Read))
                            {
                                fs.Seek(0, SeekOrigin.Begin);
                                // Same record layout and count handling as in UnregisterALicense,
                                // including 255 for an empty file.
                                byte licenseRecord = (byte)fs.ReadByte();
                                if (licenseRecord > 0)
                                {
                                    for (int j = 0; j <= (licenseRecord - 1); j++)
                                    {
                                        fs.Seek(32 * j, SeekOrigin.Begin);
                                        byte[] UIkey = new byte[8];
                                        fs.Read(UIkey, 0, 8);
                                        Encoding encoder = Encoding.GetEncoding(0);
                                        string codeI = encoder.GetString(UIkey);
                                        // Records without the tag are skipped, as in the
                                        // single-product method.
                                        if (codeI == "UnregRec")
                                        {
                                            fs.Seek(32 * j + 8, SeekOrigin.Begin);
                                            fs.Read(UIkey, 0, 8);

                                            byte[] ii = new byte[MAX_NUM_OF_ANALYTIC_CAM];
                                            // The serial number occupies bytes 16 to 31 of each
                                            // 32-byte record, as in UnregisterALicense.
                                            fs.Seek(32 * j + 16, SeekOrigin.Begin);
                                            fs.Read(ii, 0, 16);

                                            string Unregcode = String.Empty;
                                            for (int q = 0; q < 8; q++)
                                            {
                                                byte[] b = (new ASCIIEncoding()).GetBytes(UIkey[q].ToString("X2"));
                                                Unregcode += encoder.GetString(b);
                                            }
                                            // The 16 hex characters are grouped as
                                            // XXXX-XXXX-XXXX-XXXX. Substring throws if fewer than
                                            // 16 characters are present.
                                            string Unreg = Unregcode.Substring(0, 4) + "-" + Unregcode.Substring(4, 4) + "-" + Unregcode.Substring(8, 4) + "-" + Unregcode.Substring(12, 4);

                                            string snstring = encoder.GetString(ii);
                                            string sn = snstring.Substring(0, 4) + "-" + snstring.Substring(4, 4) + "-" + snstring.Substring(8, 4) + "-" + snstring.Substring(12, 4);

                                            // Only these product types get lines written. For
                                            // other types the tool still runs, but nothing is
                                            // printed for them.
                                            if (m_licenseType == LicenseType.SureSightLite)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT Lite serial no.       : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code            : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SureSightBusiness)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT Business serial no.   : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code            : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SureSightPro)
                                            {
                                                fileWriter.WriteLine("\tsureSIGHT Pro serial no.        : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code            : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SiteMap)
                                            {
                                                fileWriter.WriteLine("\tsiteMAP serial no.  : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.SiteCheck)
                                            {
                                                fileWriter.WriteLine("\tsiteCHECK serial no.  : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code : " + Unreg);
                                            }
                                            else if (m_licenseType == LicenseType.FootageConverter)
                                            {
                                                fileWriter.WriteLine("\tFootage converter serial no.  : " + sn);
                                                fileWriter.WriteLine("\tUn-Registration Code : " + Unreg);
                                            }
                                            fileWriter.WriteLine("");
                                            fileWriter.WriteLine("");
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                    // The trailer is written once after all types, even if no record was printed.
                    fileWriter.WriteLine("You have successfully unregister your software sureSIGHTVV");
                    fileWriter.WriteLine("in the current PC, now you can use this Un-Registration Code ");
                    fileWriter.WriteLine("together with the Serial Number and the Authorization Code on");
                    fileWriter.WriteLine("the new PC to register your software again! ");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("Example Imaging Ltd");
                    fileWriter.WriteLine("www.vendor.example");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("");
                    fileWriter.WriteLine("This file is saved at " + APP_DATA_PATH + Path.DirectorySeparatorChar + "UnregCode.txt");
                }

                // Opens the combined report without waiting for Notepad to close.
                if (showNotePad)
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo() { Arguments = APP_DATA_PATH + Path.DirectorySeparatorChar + "UnregCode.txt", FileName = "notepad.exe" });
                }
                // The temp file is deleted once at the end, since every tool run overwrites it.
                if (File.Exists(APP_DATA_PATH + Path.DirectorySeparatorChar + TEMP_UNREG_FILE))
                    File.Delete(APP_DATA_PATH + Path.DirectorySeparatorChar + TEMP_UNREG_FILE);
            }
            catch (Exception ex)
            {
                // Any exception gives false. The report may hold lines only for the types handled
                // before the failure.
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns on the extra log messages guarded by m_isShowDebug in the unregister and reload
        /// code.
        /// </summary>
        public void SetShowDebug(bool showDebug)
        {
            m_isShowDebug = showDebug;
        }

        /// <summary>
        /// Re-reads the serial number, hardware identity, authorization file, hardware match and
        /// evaluation state for the current identity. The result is only as current as
        /// m_modelIdentity.
        /// </summary>
        public bool IsRegistered()
        {
            // Besides computing the result, this overwrites every cached security field and
            // m_expiryDateRemaining for the current identity.
            SetModelName(m_modelIdentity);
            return m_isValidAuthorizationCode;
        }

        /// <summary>
        /// Checks a 16-hex-digit authorization code against the serial number and this PC's
        /// hardware identity. If it matches, the code is stored and the hardware ID file is
        /// written. A code of any other length fails at once.
        /// </summary>
        public bool Register(string serialNumberUpper, string registrationCode)
        {
            // A fresh AuthorizeCode is bound to the current identity and the data folder, so the
            // code is written for whichever slot SetLicenseType last selected.
            AuthorizeCode authorizeCode = new AuthorizeCode();
            authorizeCode.SetModelName(m_modelIdentity, APP_DATA_PATH);

            char[] tmpStr = registrationCode.ToCharArray();
            // The length must be exactly 16 characters, so a dashed code of 19 characters fails.
            // Dashes can be stripped first with RemoveCharFromString.
            if (tmpStr.Length != MAX_NUM_OF_ANALYTIC_CAM)
            {
                m_bValidAuthorizationCode = false;
                return m_bValidAuthorizationCode;
            }
            int i;
            for (i = 0; i < MAX_NUM_OF_ANALYTIC_CAM; ++i)
            {
                // Each character becomes one nibble value from 0 to 15. Characters that are not
                // hex map to 0xFF.
                m_authorizationCode[i] = (byte)ConvertChToHex(tmpStr[i]);
            }
            // The packing uses the 16 nibble values just converted. A non-hex character gives
            // 0xFF, and for example 0xFF packed with 1 gives (0xFF0 | 0x1) cast to byte, which is
            // 0xF1.
            for (i = 0; i < 8; ++i)
            {
                // Pairs of nibbles are packed high-first into 8 bytes. For example, "1F" becomes
                // 0x1F.
                m_authorizationCode8[i] = (byte)((m_authorizationCode[2 * i] << 4) | (m_authorizationCode[2 * i + 1]));
            }
            // The typed serial number is turned into bytes with the default ANSI encoding, the
            // same encoding used to decode the registry copy elsewhere.
            Encoding encoder = Encoding.GetEncoding(0);
            // m_hardwareIdentity must already be loaded by an earlier IsRegistered or
            // SetSerialNumber call. Until then it is all zero.
            if (authorizeCode.Authorization(encoder.GetBytes(serialNumberUpper), m_hardwareIdentity, m_authorizationCode8))
            {
                // The write is tried a second time if the first attempt returns false. The licence
                // counts as registered only when one of the two writes succeeds.
                if (authorizeCode.WriteAuthorizationCodeToFile(m_authorizationCode))
                {
                    m_bValidAuthorizationCode = true;
                    // SaveHardwareID records the Ethernet MAC addresses of this PC, so
                    // ScanAllHardwares can match the hardware on later checks.
                    SaveHardwareID();
                }
                else if (authorizeCode.WriteAuthorizationCodeToFile(m_authorizationCode))
                {
                    m_bValidAuthorizationCode = true;
                    SaveHardwareID();
                }
                else
                {
                    m_bValidAuthorizationCode = false;
                }
            }
            else
            {
                m_bValidAuthorizationCode = false;
            }
            // m_isValidAuthorizationCode, which IsRegistered returns, is not changed here. The
            // next IsRegistered call recomputes it from the stored files.
            return m_bValidAuthorizationCode;
        }

        /// <summary>
        /// Writes a hidden 20-line file. Line HARDWARE_ID_LINE (2) holds the encrypted
        /// concatenation of all Ethernet MAC addresses, and the other lines hold random filler.
        /// ScanAllHardwares later reads line 2 back. Any failure is swallowed.
        /// </summary>
        public void SaveHardwareID()
        {
            try
            {
                // The file lives in the licence data folder next to the other licence files.
                string tempPath = APP_DATA_PATH + Path.DirectorySeparatorChar + HARDWARE_ID_FILE_NAME;

                Encryption encryption = new Encryption();
                // MAC strings are joined without separators. Each 6-byte address gives 12 hex
                // characters, so two Ethernet adapters give a 24-character string before
                // encryption.
                NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                string str = "";
                // Only Ethernet adapters count. Wireless or virtual adapters take no part in the
                // hardware match.
                foreach (NetworkInterface adapter in adapters)
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        str += adapter.GetPhysicalAddress().ToString();
                }

                // The array has HARDWARE_LINE_MAX lines (20), and only index HARDWARE_ID_LINE
                // carries data.
                string[] strContents = new string[HARDWARE_LINE_MAX];
                Random rnd = new Random();

                for (int i = 0; i < strContents.Length; i++)
                {
                    if (i == HARDWARE_ID_LINE)
                    {
                        strContents[HARDWARE_ID_LINE] = encryption.Encrypt(str);
                    }
                    else
                    {
                        // Filler values change per run and per line, so the file's content differs
                        // on every save.
                        string tmpString = ((DateTime.Now.Millisecond * DateTime.Now.Second + i) * rnd.Next(10, 1000)).ToString("X2");
                        // Filler lines are encrypted three times, while the data line is encrypted
                        // once. ScanAllHardwares decrypts the data line once, so the two sides
                        // must stay in step.
                        strContents[i] = encryption.Encrypt(encryption.Encrypt(encryption.Encrypt(tmpString)));
                    }
                }

                // The existing hidden file is deleted first, because File.WriteAllLines throws
                // UnauthorizedAccessException on a file marked Hidden.
                if (File.Exists(tempPath))
                    File.Delete(tempPath);

                File.WriteAllLines(tempPath, strContents);
                // The Hidden attribute is set after writing. The delete above is what makes the
                // next save possible.
                File.SetAttributes(tempPath, FileAttributes.Hidden);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts a 16-character serial number only if it passes the checksum. It stores the
        /// serial number in the registry under the scrambled model identity, then runs InsUpd.exe
        /// for that identity and returns the hardware-derived code in newAutorizationCode. Error
        /// codes: 0 means the checksum failed, 1 means an exception (message in errorString), and 2
        /// means the tool is missing.
        /// </summary>
        public bool SetSerialNumber(
            string serialNumberUpper,
            ref string newAutorizationCode,
            ref int errorCode,
            ref string errorString)
        {
            bool bRet = false;
            // The checksum runs before anything is written. On failure errorCode becomes 0, and
            // neither the registry nor any file is touched.
            if (CustomValidatePassword(serialNumberUpper))
            {
                // The key path is relative to HKEY_CLASSES_ROOT, the same root
                // GetSerialNumberFromRegistry tries first.
                const string regPath = "ScaccessProperties" + "\\" + "CLSID" + "\\";
                // The value name is the scrambled identity, so each slot identity stores its own
                // serial number.
                string regModelKey = SdModelScrambling(m_modelIdentity);
                // The registry value must be written before InsUpd.exe runs and before
                // SetModelName reloads the serial number from the registry.
                SdCustomCreateRegistry(regPath, regModelKey, serialNumberUpper, serialNumberUpper.Length);
                try
                {
                    // InsUpd.exe must sit in the folder given to the constructor. Otherwise
                    // errorCode 2 is returned, and the serial number is already stored in the
                    // registry at that point.
                    string fullPath = m_licenseRegToolPath + Path.DirectorySeparatorChar + "InsUpd.exe";
                    if (File.Exists(fullPath))
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        // The tool receives only the model identity, without the data folder path.
                        startInfo.Arguments = m_modelIdentity;
                        startInfo.FileName = fullPath;
                        Process p = Process.Start(startInfo);
                        // The tool must finish before the hardware identity file is read back by
                        // SetModelName.
                        p.WaitForExit();
                        // The reload picks up the serial number just stored and the hardware
                        // identity the tool produced.
                        SetModelName(m_modelIdentity);
                        string newAutoCode = string.Empty;
                        // GetAuthorizationCode fills the code only when the hardware identity was
                        // read. Otherwise newAutoCode stays empty while this method still returns
                        // true.
                        GetAuthorizationCode(ref newAutoCode);
                        newAutorizationCode = newAutoCode;
                        bRet = true;
                        return bRet;
                    }
                    else
                    {
                        errorCode = 2;
                        bRet = false;
                        return bRet;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from starting or waiting on the tool land here with errorCode 1
                    // and the exception message.
                    errorString = ex.Message;
                    errorCode = 1;
                    bRet = false;
                    return bRet;
                }
            }
            else
            {
                // A failed checksum, including a wrong length, gives errorCode 0.
                errorCode = 0;
                bRet = false;
                return bRet;
            }
        }

        /// <summary>
        /// Removes every '-' from the string. For example, "ABCD-EFGH" becomes "ABCDEFGH". A null
        /// input throws.
        /// </summary>
        public static string RemoveCharFromString(string data)
        {
            // Splitting on '-' and joining the parts removes every dash. An input without dashes
            // comes back unchanged, and "--" gives an empty string.
            string[] datas = data.Split('-');
            string datasAfterCharRemove = string.Empty;
            for (int i = 0; i < datas.Length; ++i)
            {
                datasAfterCharRemove += datas[i];
            }
            return datasAfterCharRemove;
        }

        /// <summary>
        /// Turns a model identity into a registry value name, one character at a time through
        /// SdMapTable. Characters outside 0-9, A-Z and a-z become '\0'. The same identity always
        /// gives the same name, so reader and writer must both use this method.
        /// </summary>
        private string SdModelScrambling(string szMIBeforeScramble)
        {
            // Each character is replaced in place, so the output has the same length. For example,
            // "ARCE0" becomes "ItYZF", since A→I, R→t, C→Y, E→Z and 0→F.
            string szAfterScramble = string.Empty;
            for (int i = 0; i <= szMIBeforeScramble.Length - 1; i++)
            {
                // Characters outside the table add '\0' to the name, and the name keeps its
                // length.
                char cIn = SdMapTable(szMIBeforeScramble[i]);
                szAfterScramble += cIn;
            }
            return szAfterScramble;
        }

        /// <summary>
        /// Fixed per-character substitution. Changing any entry makes serial numbers stored earlier
        /// unreachable, because the value name changes.
        /// </summary>
        private char SdMapTable(char cIn)
        {
            // The table is not one-to-one: both 'W' and 'b' map to 'r'. It cannot be reversed
            // character by character, and nothing in this class tries to.
            char cOut = '\0';
            switch (cIn)
            {
                case '0':
                    cOut = 'F';
                    break;
                case '1':
                    cOut = 'l';
                    break;
                case '2':
                    cOut = 'E';
                    break;
                case '3':
                    cOut = 'i';
                    break;
                case '4':
                    cOut = 'd';
                    break;
                case '5':
                    cOut = 'J';
                    break;
                case '6':
                    cOut = 'R';
                    break;
                case '7':
                    cOut = '5';
                    break;
                case '8':
                    cOut = 'X';
                    break;
                case '9':
                    cOut = 'j';
                    break;
                case 'A':
                    cOut = 'I';
                    break;
                case 'B':
                    cOut = 'n';
                    break;
                case 'C':
                    cOut = 'Y';
                    break;
                case 'D':
                    cOut = 'v';
                    break;
                case 'E':
                    cOut = 'Z';
                    break;
                case 'F':
                    cOut = '1';
                    break;
                case 'G':
                    cOut = 'a';
                    break;
                case 'H':
                    cOut = 'b';
                    break;
                case 'I':
                    cOut = 'Q';
                    break;
                case 'J':
                    cOut = 'm';
                    break;
                case 'K':
                    cOut = 'k';
                    break;
                case 'L':
                    cOut = '2';
                    break;
                case 'M':
                    cOut = 'W';
                    break;
                case 'N':
                    cOut = 'w';
                    break;
                case 'O':
                    cOut = '3';
                    break;
                case 'P':
                    cOut = 'x';
                    break;
                case 'Q':
                    cOut = 'S';
                    break;
                case 'R':
                    cOut = 't';
                    break;
                case 'S':
                    cOut = '0';
                    break;
                case 'T':
                    cOut = 'u';
                    break;
                case 'U':
                    cOut = 'A';
                    break;
                case 'V':
                    cOut = 'y';
                    break;
                case 'W':
                    cOut = 'r';
                    break;
                case 'X':
                    cOut = 'G';
                    break;
                case 'Y':
                    cOut = '9';
                    break;
                case 'Z':
                    cOut = 'K';
                    break;
                case 'a':
                    cOut = 'H';
                    break;
                case 'b':
                    cOut = 'r';
                    break;
                case 'c':
                    cOut = 'B';
                    break;
                case 'd':
                    cOut = 'T';
                    break;
                case 'e':
                    cOut = 'c';
                    break;
                case 'f':
                    cOut = '6';
                    break;
                // 'g' is the one character that maps to itself.
                case 'g':
                    cOut = 'g';
                    break;
                case 'h':
                    cOut = 'M';
                    break;
                case 'i':
                    cOut = 'q';
                    break;
                case 'j':
                    cOut = 'z';
                    break;
                case 'k':
                    cOut = 'h';
                    break;
                case 'l':
                    cOut = 'L';
                    break;
                case 'm':
                    cOut = 'o';
                    break;
                case 'n':
                    cOut = 'U';
                    break;
                case 'o':
                    cOut = 'f';
                    break;
                case 'p':
                    cOut = '7';
                    break;
                case 'q':
                    cOut = 'V';
                    break;
                case 'r':
                    cOut = 'C';
                    break;
                case 's':
                    cOut = 'O';
                    break;
                case 't':
                    cOut = '8';
                    break;
                case 'u':
                    cOut = 'e';
                    break;
                case 'v':
                    cOut = 'D';
                    break;
                case 'w':
                    cOut = 'p';
                    break;
                case 'x':
                    cOut = '4';
                    break;
                case 'y':
                    cOut = 'N';
                    break;
                case 'z':
                    cOut = 'P';
                    break;
                // Anything other than ASCII digits and letters maps to '\0'.
                default:
                    cOut = '\0';
                    break;
            }
            return cOut;
        }

        /// <summary>
        /// Reads the stored serial number for the current identity into sn, undoing the +13 byte
        /// offset added by SdCustomCreateRegistry. It returns false only if an exception escapes.
        /// If no value is found, the 16 zero bytes each become 243 after the subtraction.
        /// </summary>
        public bool GetSerialNumberFromRegistry(ref byte[] sn)
        {
            try
            {
                // rawData defaults to 16 zero bytes, and that is what is copied when neither
                // registry lookup finds the value. measureValue holds the shifted bytes, so sn is
                // written only after all 16 bytes are shifted.
                byte[] rawData = new byte[MAX_NUM_OF_ANALYTIC_CAM];
                byte[] measureValue = new byte[MAX_NUM_OF_ANALYTIC_CAM];
                bool bPath1 = false;

                // HKEY_CLASSES_ROOT is tried first, and HKLM\Software is used only if no matching
                // value is found there.
                string path = "ScaccessProperties" + "\\" + "CLSID" + "\\";
                // Errors in the first lookup are logged and swallowed so the HKLM lookup still
                // runs. Errors in the second lookup reach the outer catch and give false without
                // logging.
                try
                {
                    RegistryKey registryKey = Registry.ClassesRoot;
                    using (RegistryKey myIEKey = registryKey.OpenSubKey(path))
                    {
                        if (myIEKey != null)
                        {
                            // Names are compared exactly and case-sensitively with the scrambled
                            // identity, one value at a time.
                            string valueName = SdModelScrambling(m_modelIdentity);
                            string[] names = myIEKey.GetValueNames();
                            foreach (string name in names)
                            {
                                if (name == valueName)
                                {
                                    // The value must be stored as binary. A value of any other
                                    // kind fails the byte[] cast and is handled by the surrounding
                                    // catch.
                                    rawData = (byte[])myIEKey.GetValue(valueName, 0);
                                    bPath1 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogWriter.logCatch(this, ex);
                }

                if (!bPath1)
                {
                    // The fallback path sits under Software in HKEY_LOCAL_MACHINE, with the same
                    // key below it.
                    path = "Software" + "\\" + "ScaccessProperties" + "\\" + "CLSID" + "\\";
                    using (RegistryKey myIEKey = Registry.LocalMachine.OpenSubKey(path))
                    {
                        if (myIEKey != null)
                        {
                            string valueName = SdModelScrambling(m_modelIdentity);
                            string[] names = myIEKey.GetValueNames();
                            foreach (string name in names)
                            {
                                if (name == valueName)
                                {

                                    // A match here does not set bPath1, since nothing after this
                                    // point reads it.
                                    rawData = (byte[])myIEKey.GetValue(valueName, 0);
                                    break;
                                }
                            }
                        }
                    }
                }
                // sn must hold at least 16 bytes, and the stored value must be at least 16 bytes
                // long, or Array.Copy throws and the method returns false.
                Array.Copy(rawData, 0, measureValue, 0, MAX_NUM_OF_ANALYTIC_CAM);
                for (int i = 0; i < MAX_NUM_OF_ANALYTIC_CAM; i++)
                {
                    // Byte arithmetic wraps. For example, a stored 0x52 gives back 0x45 ('E').
                    measureValue[i] = (byte)(measureValue[i] - 13);
                }
                // Only the first 16 bytes are copied into sn, whatever length the stored value
                // has.
                Array.Copy(measureValue, 0, sn, 0, MAX_NUM_OF_ANALYTIC_CAM);

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Every reload goes through here. The name is stored before GetSoftwareSecurityInfo runs,
        /// because that method passes m_modelName to HardwareIdentity and to the native check.
        /// </summary>
        private void SetModelName(string modelName)
        {
            m_modelName = modelName;

            GetSoftwareSecurityInfo();
        }

        /// <summary>
        /// First asks the native library whether the hardware still matches. If it says no, this
        /// falls back to the hidden hardware ID file and passes if any current Ethernet MAC appears
        /// in the decrypted line 2. Any exception gives false.
        /// </summary>
        private bool ScanAllHardwares()
        {
            bool bRet = false;
            try
            {
                // The native check comes first, and the hidden file is read only when it returns
                // false.
                bRet = IsSameHardwareID(m_modelName, APP_DATA_PATH);
                if (!bRet)
                {
                    // ReadAllLines throws if the hidden file is missing, and the catch below turns
                    // that into false.
                    string[] files = System.IO.File.ReadAllLines(APP_DATA_PATH + Path.DirectorySeparatorChar + HARDWARE_ID_FILE_NAME);
                    // A file with fewer than 3 lines gives no fallback match.
                    if (files.Length >= (HARDWARE_ID_LINE + 1))
                    {
                        Encryption encry = new Encryption();
                        // A single Decrypt matches the single Encrypt that SaveHardwareID applies
                        // to this line.
                        string decryptedInfo = encry.Decrypt(files[HARDWARE_ID_LINE]);
                        NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
                        // These messages are logged whether or not debug mode is on, and they
                        // include the decrypted MAC list.
                        AsyncLogWriter.logMessage(this, "decryptedInfo=" + decryptedInfo);
                        foreach (NetworkInterface adapter in adapters)
                        {
                            if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                            {
                                AsyncLogWriter.logMessage(this, "adapter.GetPhysicalAddress()=" + adapter.GetPhysicalAddress());
                                // The match is a substring search. One matching Ethernet adapter
                                // is enough, so adding or removing other adapters does not change
                                // the result.
                                if (decryptedInfo.IndexOf(adapter.GetPhysicalAddress().ToString()) >= 0)
                                {
                                    AsyncLogWriter.logMessage(this, "ModelIdentity=" + m_modelIdentity + ",Check Hidden true");
                                    bRet = true;
                                    break;
                                }
                            }
                        }
                        if (!bRet)
                            AsyncLogWriter.logMessage(this, "ModelIdentity=" + m_modelIdentity + ",Check Hidden false");
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the native call, such as a failure to load the library, also end
                // here and give false.
                bRet = false;
                if (m_isShowDebug)
                {
                    AsyncLogWriter.logMessage(this, "[Error]: ModelIdentity=" + m_modelIdentity + ",Check IsSameHardwareID exception=" + ex.Message);
                    AsyncLogWriter.logCatch(this, ex);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Loads everything the licence state depends on. The order matters: serial number, then
        /// hardware identity, then the authorization check, because the check needs both earlier
        /// values. The hardware match runs only after a positive check, and evaluation days are
        /// updated last.
        /// </summary>
        private void GetSoftwareSecurityInfo()
        {
            //
            // Get software serial number
            //
            GetSerialNumberFromRegistry(ref m_softwareSerialNo);
            //
            // Get hardware identity of the computer
            // 
            HardwareIdentity hwId = new HardwareIdentity();
            // HardwareIdentity gets m_modelName, which SetModelName has just set equal to
            // m_modelIdentity, plus the shared data folder.
            hwId.SetModelName(m_modelName, APP_DATA_PATH);
            // The hardware identity is read as 8 bytes from offset 0. GetAuthorizationCode uses it
            // only when this flag is set.
            if (hwId.GetEHIFromFile(ref m_hardwareIdentity, 0, 8))
            {
                m_validHardwareIdentity = true;
            }
            else
            {
                m_validHardwareIdentity = false;
            }
            //
            // Get authorization code from file
            //
            m_isValidAuthorizationCode = false;
            AuthorizeCode authCode = new AuthorizeCode();
            authCode.SetModelName(m_modelIdentity, APP_DATA_PATH);
            if (authCode.ReadAuthorizationCodeFromFile(ref m_authorizationCode))
            {
                int i = 0;
                for (; i < 8; ++i)
                {
                    // Same nibble packing as in Register: two values from 0 to 15 per byte, high
                    // nibble first. For example, 0x1 and 0xF give 0x1F.
                    m_authorizationCode8[i] = (byte)((m_authorizationCode[2 * i] << 4) | m_authorizationCode[2 * i + 1]);
                }
                // The check uses the serial number read from the registry, not a typed one,
                // together with the hardware identity loaded above.
                if (authCode.Authorization(m_softwareSerialNo, m_hardwareIdentity, m_authorizationCode8))
                {
                    m_isValidAuthorizationCode = true;
                }
            }
            // A code that passes the authorization check still counts only if the hardware match
            // also holds.
            if (m_isValidAuthorizationCode)
            {
                // ScanAllHardwares runs only for a code that passed, so an invalid code never
                // reaches the native check.
                m_isValidAuthorizationCode = ScanAllHardwares();
                if (!m_isValidAuthorizationCode && m_isShowDebug)
                {
                    AsyncLogWriter.logMessage(this, "Error: ModelIdentity=" + m_modelIdentity + ",Not the same hardwares!");
                    AsyncLogWriter.logError(this, "ModelIdentity=" + m_modelIdentity + ",Not the same hardwares!");
                }
            }
            //
            // Check if valid evaluation
            //
            Evaluation evaluation = new Evaluation();
            // The evaluation check runs on every reload, registered or not, so
            // m_expiryDateRemaining is kept current in both cases.
            evaluation.SetModelName(m_modelIdentity, APP_DATA_PATH);
            Evaluation.EVALUATIONFILE evalFile = new Evaluation.EVALUATIONFILE();
            // The result is compared with the instance's own constants. Codes that match none of
            // the branches leave m_expiryDateRemaining at its previous value.
            int bCheck = evaluation.CheckEvaluationValidity(ref evalFile);
            if (bCheck == evaluation.EVALUATION_CONTINUE)
            {
                // Remaining days are the demo period minus the days elapsed, clamped at 0. For
                // example, 30 - 12 = 18, and 30 - 45 gives 0. A negative difference also gives 0.
                if (evaluation.m_nDayDifference >= 0)
                {
                    m_expiryDateRemaining = DEMO_PERIOD_IN_DAY - evaluation.m_nDayDifference;
                    if (m_expiryDateRemaining < 0)
                    {
                        m_expiryDateRemaining = 0;
                    }
                }
                else
                {
                    m_expiryDateRemaining = 0;
                }
                // The evaluation file is updated only while the evaluation is still running.
                evaluation.RunningUpdate(ref evalFile);
            }
            else if (bCheck == evaluation.EVALUATION_EXPIRED
                     || bCheck == evaluation.EVALUATION_DATA_NOT_EXIST
                )
            {
                // An expired evaluation or missing evaluation data both give 0 remaining days. The
                // evaluation file is not updated in these cases.
                m_expiryDateRemaining = 0;
            }
        }

        /// <summary>
        /// Maps one hex digit, in either case, to its value from 0 to 15. Any other character gives
        /// 0xFF.
        /// </summary>
        private char ConvertChToHex(char ch)
        {
            // The returned char values are 0 to 15, and Register casts them to bytes. 0xFF marks a
            // non-hex character, and the method does not reject it.
            char result;
            switch (ch)
            {
                case '0':
                    result = '\x0';
                    break;

                case '1':
                    result = '\x1';
                    break;

                case '2':
                    result = '\x2';
                    break;

                case '3':
                    result = '\x3';
                    break;

                case '4':
                    result = '\x4';
                    break;

                case '5':
                    result = '\x5';
                    break;

                case '6':
                    result = '\x6';
                    break;

                case '7':
                    result = '\x7';
                    break;

                case '8':
                    result = '\x8';
                    break;

                case '9':
                    result = '\x9';
                    break;

                case 'A':
                case 'a':
                    result = '\xA';
                    break;

                case 'B':
                case 'b':
                    result = '\xB';
                    break;

                case 'C':
                case 'c':
                    result = '\xC';
                    break;

                case 'D':
                case 'd':
                    result = '\xD';
                    break;

                case 'E':
                case 'e':
                    result = '\xE';
                    break;

                case 'F':
                case 'f':
                    result = '\xF';
                    break;

                default:
                    result = '\xFF';
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reverses ConvertChToHex for the values 0 to 15, giving uppercase digits. Other values
        /// become a space.
        /// </summary>
        private char ConvertHexToCh(char ch)
        {
            // GetAuthorizationCode masks its input to 0 to 15, so the space result is not reached
            // from there.
            char result;
            switch (ch)
            {
                case '\x0':
                    result = '0';
                    break;

                case '\x1':
                    result = '1';
                    break;

                case '\x2':
                    result = '2';
                    break;

                case '\x3':
                    result = '3';
                    break;

                case '\x4':
                    result = '4';
                    break;

                case '\x5':
                    result = '5';
                    break;

                case '\x6':
                    result = '6';
                    break;

                case '\x7':
                    result = '7';
                    break;

                case '\x8':
                    result = '8';
                    break;

                case '\x9':
                    result = '9';
                    break;

                case '\xA':
                    result = 'A';
                    break;

                case '\xB':
                    result = 'B';
                    break;

                case '\xC':
                    result = 'C';
                    break;

                case '\xD':
                    result = 'D';
                    break;

                case '\xE':
                    result = 'E';
                    break;

                case '\xF':
                    result = 'F';
                    break;

                default:
                    result = ' ';
                    break;
            }
            return result;
        }
        private char SdCharConvert(char cIn)
        {
            char cOut;
            switch ((int)cIn)
            {
                case 0: cOut = '0'; break;
                case 1: cOut = '1'; break;
                case 2: cOut = '2'; break;
                case 3: cOut = '3'; break;
                case 4: cOut = '4'; break;
                case 5: cOut = '5'; break;
                case 6: cOut = '6'; break;
                case 7: cOut = '7'; break;
                case 8: cOut = '8'; break;
                case 9: cOut = '9'; break;
                case 10: cOut = 'A'; break;
                case 11: cOut = 'B'; break;
                case 12: cOut = 'C'; break;
                case 13: cOut = 'D'; break;
                case 14: cOut = 'E'; break;
                case 15: cOut = 'F'; break;
                case 16: cOut = 'G'; break;
                case 17: cOut = 'H'; break;
                case 18: cOut = 'J'; break;
                case 19: cOut = 'K'; break;
                case 20: cOut = 'L'; break;
                case 21: cOut = 'M'; break;
                case 22: cOut = 'N'; break;
                case 23: cOut = 'P'; break;
                case 24: cOut = 'Q'; break;
                case 25: cOut = 'R'; break;
                case 26: cOut = 'S'; break;
                case 27: cOut = 'T'; break;
                case 28: cOut = 'U'; break;
                case 29: cOut = 'V'; break;
                case 30: cOut = 'W'; break;
                case 31: cOut = 'X'; break;
                case 32: cOut = 'Y'; break;
                case 33: cOut = 'Z'; break;
                default: cOut = '\0'; break;
            }
            return cOut;
        }

        /// <summary>
        /// Checksum test for a 16-character serial number. Characters 0-1 and 10-15 are the input,
        /// and characters 2-9 must equal the values derived from them. Any exception gives false.
        /// </summary>
        private bool CustomValidatePassword(
            string svSerialNumber
        )
        {
            try
            {
                // A is a fixed 8x8 coefficient table stored row by row, and row i produces check
                // character i. X holds the 8 input characters, Y the 8 check characters read from
                // the serial number, and V the computed ones.
                int[] A = new int[64];
                int[] X = new int[8];
                int[] Y = new int[8];
                int[] V = new int[8];

                A[0] = 36; A[1] = 218; A[2] = 81; A[3] = 255; A[4] = 68; A[5] = 88; A[6] = 82; A[7] = 146;
                A[8] = 127; A[9] = 143; A[10] = 244; A[11] = 255; A[12] = 4; A[13] = 175; A[14] = 9; A[15] = 23;
                // A[MAX_NUM_OF_ANALYTIC_CAM] is A[16], the first entry of row 2.
                A[MAX_NUM_OF_ANALYTIC_CAM] = 137; A[17] = 9; A[18] = 90; A[19] = 144; A[20] = 190; A[21] = 102; A[22] = 182; A[23] = 129;
                A[24] = 244; A[25] = 170; A[26] = 59; A[27] = 31; A[28] = 10; A[29] = 170; A[30] = 227; A[31] = 183;
                A[32] = 152; A[33] = 74; A[34] = 83; A[35] = 235; A[36] = 95; A[37] = 219; A[38] = 224; A[39] = 49;
                A[40] = 241; A[41] = 179; A[42] = 227; A[43] = 136; A[44] = 157; A[45] = 14; A[46] = 63; A[47] = 125;
                A[48] = 157; A[49] = 37; A[50] = 48; A[51] = 95; A[52] = 131; A[53] = 141; A[54] = 86; A[55] = 190;
                A[56] = 225; A[57] = 210; A[58] = 1; A[59] = 42; A[60] = 56; A[61] = 83; A[62] = 191; A[63] = 42;

                // The length test comes before any indexing. A null argument throws here, and the
                // catch turns that into false.
                if (svSerialNumber.Length != MAX_NUM_OF_ANALYTIC_CAM)
                    return (false);

                int i = 0;
                // X takes characters 0 and 1, then characters 10 to 15, giving 8 inputs in total.
                for (; i <= 1; i++)
                {
                    // Character codes are used directly, so 'E' contributes 69 to the sums.
                    X[i] = (int)svSerialNumber[i];
                }
                for (i = 2; i <= 7; i++)
                {
                    X[i] = (int)svSerialNumber[i + 8];
                };

                for (i = 0; i <= 7; i++)
                {
                    // Y holds characters 2 to 9, which are the 8 check characters the serial
                    // number must carry.
                    Y[i] = (int)svSerialNumber[2 + i];
                    V[i] = 0;
                };

                for (i = 0; i <= 7; i++)
                {
                    for (int j = 0; j <= 7; j++)
                    {
                        // Each V[i] is the sum of A[8i+j] * X[j] over j, kept modulo 34 at each
                        // step so it stays in 0 to 33 for SdCharConvert.
                        int dev = ((A[(8 * i + j)] * X[j]) % 34);
                        V[i] = ((V[i] + dev) % 34);
                    }
                };

                int cvt;
                for (i = 0; i <= 7; i++)
                {
                    // Each V[i] becomes the character code of its symbol, so it can be compared
                    // with the codes in Y. A lowercase check character therefore never matches.
                    cvt = (int)(SdCharConvert((char)V[i]));
                    V[i] = cvt;
                };

                bool bret = true;
                for (i = 0; i <= 7; i++)
                {
                    // All 8 check characters must match. The comparison is case-sensitive against
                    // uppercase output.
                    bret = bret && V[i] == Y[i];
                };

                return (bret);
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and the method falls through to return false.
                AsyncLogWriter.logCatch(this, ex);
            }

            return (false);

        }

        /// <summary>
        /// Stores svValue as a binary registry value, with 13 added to each character's low byte.
        /// For example, 'E' (0x45) is stored as 0x52. nNumberOfBytes must not exceed
        /// svValue.Length.
        /// </summary>
        private void SdCustomCreateRegistry(
            string svKey,
            string svName,
            string svValue,
            int nNumberOfBytes
        )
        {
            try
            {
                // Only the low byte of each char is kept, and the sum wraps within a byte: 0xF5 is
                // stored as 0x02. A count larger than the string throws inside the loop and is
                // only logged.
                byte[] testdata = new byte[nNumberOfBytes];

                int i;

                // CreateSubKey opens the key if it already exists, so storing a serial number
                // again for the same identity replaces the earlier value.
                RegistryKey rsubKey = Registry.ClassesRoot.CreateSubKey(svKey);
                using (rsubKey)
                {
                    for (i = 0; i <= nNumberOfBytes - 1; i++)
                    {
                        testdata[i] = (byte)((byte)svValue[i] + 13);
                    }
                    rsubKey.SetValue(svName, testdata, RegistryValueKind.Binary);
                }

            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Formats the 8-byte hardware identity as 16 uppercase hex characters, high nibble first.
        /// For example, 0xA7 becomes "A7". The buffer has one extra '\0' slot, and that slot ends
        /// up in the returned string.
        /// </summary>
        private bool GetAuthorizationCode(ref string authorizationCode)
        {
            // The buffer holds 16 digits plus one more slot, so the returned string is 17
            // characters long.
            char[] szAuthorizationCode = new char[MAX_NUM_OF_ANALYTIC_CAM + 1];
            szAuthorizationCode[MAX_NUM_OF_ANALYTIC_CAM] = '\x0';
            bool success;
            if (m_validHardwareIdentity)
            {
                for (int i = 0; i < 8; ++i)
                {
                    // Each byte gives its high nibble then its low nibble. For example, hardware
                    // bytes 0x12 and 0xAB start the code with "12AB".
                    szAuthorizationCode[2 * i] = ConvertHexToCh((char)((m_hardwareIdentity[i] >> 4) & 0xf));
                    szAuthorizationCode[2 * i + 1] = ConvertHexToCh((char)(m_hardwareIdentity[i] & 0xf));
                }
                authorizationCode = new string(szAuthorizationCode);
                success = true;
            }
            else
            {
                // Without a valid hardware identity, authorizationCode keeps whatever value the
                // caller passed in.
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Only the ONVIF demo type accepts a demo code here. Every other type returns false.
        /// </summary>
        public bool IsCorrectDemoCode(string demoCode)
        {
            if (m_licenseType == LicenseType.SureSightOnvifDemo)
            {
                // The comparison is exact and case-sensitive with the stored ONVIF demo serial
                // number.
                if (demoCode == SURE_SIGHT_ONVIF_DEMO_CODE)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Registers the fixed demo serial number for the product types listed here. Any other type
        /// returns false with errorCode unchanged. An exception sets errorCode to 5.
        /// </summary>
        public bool RunAsDemoVersion(ref int errorCode, ref string errorString)
        {
            try
            {
                string newAutorizationCode = "";

                // Each branch stores the demo serial under the current m_modelIdentity, so
                // SetLicenseType must have been called for the same type beforehand.
                if (m_licenseType == LicenseType.SiteMap)
                {
                    return SetSerialNumber(LicenseManager.SITE_MAP_DEMO_CODE, ref newAutorizationCode, ref errorCode, ref errorString);
                }
                else if (m_licenseType == LicenseType.SureSightBusiness)
                {
                    return SetSerialNumber(LicenseManager.SURE_SIGHT_BUSINESS_DEMO_CODE, ref newAutorizationCode, ref errorCode, ref errorString);
                }
                else if (m_licenseType == LicenseType.SureSightLite)
                {
                    return SetSerialNumber(LicenseManager.SURE_SIGHT_LITE_DEMO_CODE, ref newAutorizationCode, ref errorCode, ref errorString);
                }
                else if (m_licenseType == LicenseType.SureSightPro)
                {
                    return SetSerialNumber(LicenseManager.SURE_SIGHT_PRO_DEMO_CODE, ref newAutorizationCode, ref errorCode, ref errorString);
                }
                else if (m_licenseType == LicenseType.SiteCheck)
                {
                    return SetSerialNumber(LicenseManager.SITE_CHECK_DEMO_CODE, ref newAutorizationCode, ref errorCode, ref errorString);
                }
                else if (m_licenseType == LicenseType.SureSightOnvifDemo)
                {
                    return SetSerialNumber(LicenseManager.SURE_SIGHT_ONVIF_DEMO_CODE, ref newAutorizationCode, ref errorCode, ref errorString);
                }
            }
            catch (Exception ex)
            {
                errorCode = 5;
                errorString = ex.Message;
            }
            // Reached for types without a demo serial, with errorCode untouched, and after an
            // exception, with errorCode 5.
            return false;
        }

        public int GetExpiryDateRemaining()
        {
            // Returns the value from the last reload without recomputing it. Call IsRegistered
            // first to refresh it.
            return m_expiryDateRemaining;
        }

        /// <summary>
        /// True only when the evaluation data for the current identity does not exist. Expired or
        /// running evaluations both return false.
        /// </summary>
        public bool CheckIsLicenseRegDateDemaged()
        {
            // Reads the evaluation state for the current identity directly, without touching the
            // cached fields.
            Evaluation evaluation = new Evaluation();
            evaluation.SetModelName(m_modelIdentity, APP_DATA_PATH);
            Evaluation.EVALUATIONFILE evalFile = new Evaluation.EVALUATIONFILE();
            int bCheck = evaluation.CheckEvaluationValidity(ref evalFile);
            if (bCheck == evaluation.EVALUATION_DATA_NOT_EXIST)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts registered slots by trying each slot index: 16 for ONVIF, 8 for the other
        /// multi-slot types. As a side effect, m_modelIdentity is left at the last index tried.
        /// </summary>
        public int GetNumOfRegisteredLicense()
        {
            int numOfRegisteredLicense = 0;
            // Every registered slot is counted, not just the ones before the first gap. With slots
            // 0 and 2 registered the result is 2, not the index of the first free slot.
            if (m_licenseType == LicenseType.SureSightOnvif4Site)
            {
                // 16 here equals MAX_NUM_OF_ANALYTIC_CAM, matching the two ONVIF prefixes with 8
                // suffixes each.
                for (int i = 0; i < 16; ++i)
                {
                    SetLicenseType(m_licenseType, i);
                    // Each IsRegistered call reloads all cached state for that slot, including the
                    // native hardware check for registered ones.
                    if (IsRegistered())
                    {
                        numOfRegisteredLicense = numOfRegisteredLicense + 1;
                    }
                }
            }
            else if (m_licenseType == LicenseType.PeopleCounting1Cam || m_licenseType == LicenseType.PeopleCounting4Cams)
            {
                for (int i = 0; i < MAX_NUM_OF_SUB_LICENSE_IN_A_LICENSE; ++i)
                {
                    SetLicenseType(m_licenseType, i);
                    if (IsRegistered())
                    {
                        numOfRegisteredLicense = numOfRegisteredLicense + 1;
                    }
                }
            }
            else if (m_licenseType == LicenseType.Intrusion1Cam || m_licenseType == LicenseType.Intrusion4Cams)
            {
                for (int i = 0; i < LicenseManager.MAX_NUM_OF_SUB_LICENSE_IN_A_LICENSE; ++i)
                {
                    SetLicenseType(m_licenseType, i);
                    if (IsRegistered())
                    {
                        numOfRegisteredLicense = numOfRegisteredLicense + 1;
                    }
                }
            }
            else if (m_licenseType == LicenseType.Loitering1Cam || m_licenseType == LicenseType.Loitering4Cams)
            {
                for (int i = 0; i < LicenseManager.MAX_NUM_OF_SUB_LICENSE_IN_A_LICENSE; ++i)
                {
                    SetLicenseType(m_licenseType, i);
                    if (IsRegistered())
                    {
                        numOfRegisteredLicense = numOfRegisteredLicense + 1;
                    }
                }
            }
            else if (m_licenseType == LicenseType.UnattendedObj1Cam || m_licenseType == LicenseType.UnattendedObj4Cam)
            {
                for (int i = 0; i < LicenseManager.MAX_NUM_OF_SUB_LICENSE_IN_A_LICENSE; ++i)
                {
                    SetLicenseType(m_licenseType, i);
                    if (IsRegistered())
                    {
                        numOfRegisteredLicense = numOfRegisteredLicense + 1;
                    }
                }
            }
            // Types without slots return 0 and leave m_modelIdentity unchanged.
            return numOfRegisteredLicense;
        }

        /// <summary>
        /// Checks the first two characters of the serial number against the prefix for the given
        /// type. Input shorter than 2 characters throws ArgumentOutOfRangeException.
        /// </summary>
        public bool IsSerialNumMatchTheLicenseType(LicenseManager.LicenseType licenseType, string serialNumberUpper)
        {
            switch (licenseType)
            {
                // The core products compare with literal prefixes rather than their header
                // constants, which are all "EC".
                case LicenseType.SureSightLite:
                    if (serialNumberUpper.Substring(0, 2) == "E3")
                        return true;
                    break;
                case LicenseType.SureSightBusiness:
                    if (serialNumberUpper.Substring(0, 2) == "E1")
                        return true;
                    break;
                case LicenseType.SiteMap:
                    if (serialNumberUpper.Substring(0, 2) == "E0")
                        return true;
                    break;
                case LicenseType.SureSightPro:
                    if (serialNumberUpper.Substring(0, 2) == "E2")
                        return true;
                    break;
                case LicenseType.SureSightOnvif4Site:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_SURE_SIGHT_ONVIF_4_SITES)
                        return true;
                    break;
                case LicenseType.SiteCheck:
                    if (serialNumberUpper.Substring(0, 2) == "E4")
                        return true;
                    break;
                case LicenseType.SureSightOnvifDemo:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_SURE_SIGHT_ONVIF_DEMO)
                        return true;
                    break;
                case LicenseType.PeopleCounting1Cam:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_PEOPLE_COUNTING_1_CAM)
                        return true;
                    break;
                case LicenseType.PeopleCounting4Cams:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_PEOPLE_COUNTING_4_CAMS)
                        return true;
                    break;
                case LicenseType.PeopleCountingDemo:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_PEOPLE_COUNTING_DEMO)
                        return true;
                    break;
                case LicenseType.Intrusion1Cam:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_INTRUSION_1_CAM)
                        return true;
                    break;
                case LicenseType.Intrusion4Cams:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_INTRUSION_4_CAMS)
                        return true;
                    break;
                case LicenseType.IntrusionDemo:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_INTRUSION_DEMO)
                        return true;
                    break;
                case LicenseType.Loitering1Cam:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_LOITERING_1_CAM)
                        return true;
                    break;
                case LicenseType.Loitering4Cams:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_LOITERING_4_CAMS)
                        return true;
                    break;
                case LicenseType.LoiteringDemo:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_LOITERING_DEMO)
                        return true;
                    break;
                case LicenseType.UnattendedObj1Cam:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_UNATTENDEDOBJ_1_CAM)
                        return true;
                    break;
                case LicenseType.UnattendedObj4Cam:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_UNATTENDEDOBJ_4_CAMS)
                        return true;
                    break;
                case LicenseType.UnattendedObjDemo:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_UNATTENDEDOBJ_DEMO)
                        return true;
                    break;
                case LicenseType.FootageConverter:
                    if (serialNumberUpper.Substring(0, 2) == LicenseManager.MODEL_HEADER_FOR_FC)
                        return true;
                    break;

                default:
                    break;
            }
            // A mismatch or an unknown type gives false.
            return false;
        }
        /// <summary>
        /// Returns true if any registered slot of the given type already holds this serial number,
        /// compared after uppercasing. Only ONVIF and people counting types are searched. It leaves
        /// m_modelIdentity at the last slot checked.
        /// </summary>
        public bool IsSerialNumberUsed(LicenseManager.LicenseType licenseType, string serialNumberUpper)
        {            
            // Only registered slots are compared, so a serial number stored for an unregistered
            // slot does not count as used.
            if (licenseType == LicenseType.SureSightOnvif4Site)
            {
                for (int i = 0; i < 16; ++i)
                {
                    SetLicenseType(licenseType, i);
                    if (IsRegistered())
                    {
                        Encoding encoder = Encoding.GetEncoding(0);
                        byte[] sn = new byte[MAX_NUM_OF_ANALYTIC_CAM];
                        if (GetSerialNumberFromRegistry(ref sn))
                        {
                            // The stored serial number is uppercased but the argument is not, so
                            // callers must pass it in uppercase for a match.
                            if (encoder.GetString(sn).ToUpper() == serialNumberUpper)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else if (licenseType == LicenseType.PeopleCounting1Cam || licenseType == LicenseType.PeopleCounting4Cams)
            {
                for (int i = 0; i < MAX_NUM_OF_SUB_LICENSE_IN_A_LICENSE; ++i)
                {
                    SetLicenseType(licenseType, i);
                    if (IsRegistered())
                    {
                        Encoding encoder = Encoding.GetEncoding(0);
                        byte[] sn = new byte[MAX_NUM_OF_ANALYTIC_CAM];
                        if (GetSerialNumberFromRegistry(ref sn))
                        {
                            if (encoder.GetString(sn).ToUpper() == serialNumberUpper)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Other types always give false without searching.
            return false;
        }

        /// <summary>
        /// Builds the date from the evaluation file fields. If they do not form a valid date, for
        /// example all zero when no data exists, the DateTime constructor throws.
        /// </summary>
        public DateTime GetInstallationDate()
        {
            Evaluation evaluation = new Evaluation();
            evaluation.SetModelName(m_modelIdentity, APP_DATA_PATH);
            Evaluation.EVALUATIONFILE evalFile = new Evaluation.EVALUATIONFILE();
            // The validity result is not used here. Only the installation fields that the check
            // fills into evalFile matter.
            int bCheck = evaluation.CheckEvaluationValidity(ref evalFile);
            // The fields are used as year, month and day in that order, and out-of-range values
            // make the constructor throw ArgumentOutOfRangeException.
            return new DateTime(evalFile.usInstallationYear, evalFile.usInstallationMonth, evalFile.usInstallationDay);
        }
    }
}
