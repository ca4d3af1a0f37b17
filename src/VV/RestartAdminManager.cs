/*
 * Keeps the reason for an application restart across the restart, as one integer line in a text
 * file under the common documents folder.
 */
using LangTranslationLib;
using System;
using System.IO;
using System.Windows.Forms;

namespace VV
{
    class RestartAdminManager
    {
        /// <summary>
        /// The folder is not created here; if it is missing, File.WriteAllLines throws and the save
        /// is silently lost.
        /// </summary>
        private static string APP_DATA_PATH = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";
        private static string RESTART_SETTING_FILE_NAME = "RestartSetting.txt";
        
        #region Public Enum
        public enum Types : int
        {
            None = 0,
            License = 1,
            ImportWX30 = 2
        };
        #endregion

        #region Save/Get restart type
        /// <summary>
        /// Deletes the old file, then writes the enum's integer value, for example ImportWX30 as
        /// "2". Every error is swallowed, so a write that fails after the delete leaves no file and
        /// the next read returns None.
        /// </summary>
        public static void SaveRestartType(Types type)
        {
            try
            {
                string statusFile = APP_DATA_PATH + Path.DirectorySeparatorChar + RESTART_SETTING_FILE_NAME;

                if (File.Exists(statusFile))
                {
                    File.Delete(statusFile);
                }

                string[] setting = new string[] { Convert.ToInt32(type).ToString() };
                File.WriteAllLines(statusFile, setting);
            }
            catch
            { }
        }

        /// <summary>
        /// Returns None when the file is missing, empty or unreadable, or when its first line is
        /// not an integer; an integer outside the enum is returned as it is.
        /// </summary>
        public static Types GetRestartType()
        {
            try
            {
                string statusFile = APP_DATA_PATH + Path.DirectorySeparatorChar + RESTART_SETTING_FILE_NAME;

                if (File.Exists(statusFile))
                {
                    string[] mode = new string[] { "" };
                    mode = File.ReadAllLines(statusFile);

                    if (mode != null && !string.IsNullOrEmpty(mode[0]))
                    {
                        return (Types)Convert.ToInt32(mode[0]);
                    }
                }
            }
            catch
            { }

            return Types.None;
        }
        #endregion
    }
}
