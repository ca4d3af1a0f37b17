/*
 * Static application-wide values: the startup folder, a data file name, camera brand name strings,
 * setting key names, a default settings file path and a shared list of settings-file entries. The
 * non-const fields are computed once at type initialization and can be reassigned later.
 */
using System.Windows;
using System.Windows.Forms;
using LanveLix;
using System.Collections.Generic;
using CalroZa;
namespace TalneRo
{
    static public class Global
    {
        #region Default Setting value
        public static string m_installedPath = Application.StartupPath;
        public static string m_filename = "DayLightSavingInfo.txt";

       
        public static string PanasonicCamName = "Panasonic";
        public static string BoschCamName = "Bosch";
        public static string VivotekCamName = "Vivotek";
        public static string AxisCamName = "Axis";
        public static string AvigilonCamName = "Avigilon";

        public const string RESOLUTION_MODE = "ResolutionMode";
        public const string CONNECTION_MODE = "ConnectionMode";
        public const string Codec = "Codec";
        public const string FIXED = "Fixed";
        public const string HTTP = "HTTP";
        public const string TCP = "TCP";
        /// <summary>
        /// Built once from EnvironmentManager.GetCommonDocumentsPath() plus a fixed relative part;
        /// later changes to that path are not seen here.
        /// </summary>
        public static string DEFAULT_ONVIF_SETTINGS_FILE_PATHT = EnvironmentManager.GetCommonDocumentsPath() + "\\sureSIGHTVV\\OnvifSettingsFile.ini";
        #endregion
        /// <summary>
        /// Starts empty and is one list shared by every user of Global.
        /// </summary>
        public static List<OnvifSettingFileSettings> m_onvifSettingFileSettingsList = new List<OnvifSettingFileSettings>();
    }
}
