/*
 * Holds shared constants for folder names and builds the program's data folder path.
 */
using JavaRemoteSettingUtil.Common;
using System.IO;
using System.Windows.Forms;

namespace JavaRemoteSettingUtil
{
    public class Global
    {
        //#################################################################
        //  version information
        public const int VERSION_MAJ = 1;
        public const int VERSION_MIN = 1;
        public const int VERSION_BUILD = 0;

        //#################################################################
        //  vendor company name
        public const string COMPANY_NAME = "GarraRex";
        public const string SOFTWARE_DATA_FOLDER_NAME = "JavaRemoteSettingUtil";
        public const string JAVA_REMOTE_SETTING_FOLDER = "JavaRemoteSetting";
        public const string JAVA_REMOTE_SETTING_DEFAULT_FOLDER = "Default";
        public const string EMPTY_APPLET_FOLDER = "EmptyApplet";
        public const string EMPTY_APPLET_PAGE = "EmptyPage.html";

        //#################################################################
        //  return software folder
        public static string GetSoftwareFolderPath()
        {
            // The result is the Common Documents folder, then COMPANY_NAME, then
            // SOFTWARE_DATA_FOLDER_NAME, joined with the platform separator.
            // Util.GetCommonDocumentsPath returns fixed fallback text when the registry value is
            // missing, and the path is then built on that text.
            return Util.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + COMPANY_NAME + Path.DirectorySeparatorChar + SOFTWARE_DATA_FOLDER_NAME;
        }

    }
}
