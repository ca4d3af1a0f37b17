/*
 * Shared string names for a system settings table, held as static fields so any code can read them
 * without creating a Global instance.
 */
using System;

namespace IC
{
    class Global
    {
        public Global()
        {
        }

        // For SysSettings table
        public static string SSS_SYSTEM_SETTINGS_SITE_CHECK_WARNING_EVENT = "SiteCheckWarningEvent";
        /// <summary>
        /// These fields are not readonly, so any code can reassign them at run time.
        /// </summary>
        public static string SSS_SYSTEM_SETTINGS_CATEGORY = "Category";
        public static string SSS_SYSTEM_SETTINGS_TYPE = "Type";
        public static string SSS_SYSTEM_SETTINGS_VALUE = "Value";
        public static string SSS_SYSTEM_SETTINGS_SITE_CHECK = "SiteCheck";
    }
}
