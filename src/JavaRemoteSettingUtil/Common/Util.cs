using System.Windows.Forms;
using System.Globalization;
using System;
using Microsoft.Win32;

namespace JavaRemoteSettingUtil.Common
{
    public class Util
    {
        public const string REG_WOW6432_PATH = "Wow6432Node";
        public static CultureInfo m_cultureInfo = new CultureInfo("en-US");

        public static CultureInfo GetDefaultCulture()
        {
            return Util.m_cultureInfo;
        }

        /// <summary>
        /// Open default web browser of current login account
        /// </summary>
        public static void OpenWithBrowser(string path)
        {
            try
            {
                // The default value here, such as "C:\Apps\browser.exe" "%1", is split on quotes
                // and the first piece is taken as the browser path.
                string strSubKey = "http\\shell\\open\\command";
                // open this key "HKEY_CLassesRoot\http\shell\open\command"
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(strSubKey, false);
                // A missing key or value throws here and ends in the outer message.
                string strBrowserPath = (string)regKey.GetValue(null, null);//get the values of key
                char[] ch = new char[1] { '"' };    //split with "
                string[] strArray = strBrowserPath.Trim().Split(ch, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (strArray.Length >= 1)
                    {
                        strBrowserPath = strArray[0].Trim();
                        // Quotes are removed so the target stays one quoted argument. Null becomes
                        // an empty string.
                        string safePath = (path ?? string.Empty).Replace("\"", string.Empty);
                        System.Diagnostics.Process.Start(strBrowserPath, "\"" + safePath + "\"");
                    }
                }
                catch
                {
                    MessageBox.Show("Cannot open browser, please check your permission", "Error");
                }
            }
            catch
            {
                MessageBox.Show("Cannot detect your default browser", "Error");
            }
        }

        public static string GetCommonDocumentsPath()
        {
            RegistryKey rkCurr = null;

            // Mono's registry drops a key that another thread closes while this one reads it, and the
            // value then reads as empty, so every copy of this read takes the same lock.
            lock (typeof(Registry))
            try
            {
                rkCurr = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
                // If the value is missing, the fallback text is returned instead of a path. A
                // missing key throws.
                object objPath = Registry.GetValue(rkCurr.Name, "Common Documents", "No Shared Documents Got!");
                return Convert.ToString(objPath);
            }
            finally
            {
                if (rkCurr != null)
                {
                    rkCurr.Close();
                }
            }
        }
    }
}
