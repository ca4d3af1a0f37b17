using System.IO;
using Microsoft.Win32;

namespace Tests.Parts
{
    /// <summary>The settings an installation writes (README: setup), written here when missing.</summary>
    static class Installation
    {
        /// <summary>Windows' Common Documents folder, read from HKLM's shell folders.</summary>
        public static string CommonDocuments()
        {
            using (RegistryKey folders = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders"))
            {
                if (folders.GetValue("Common Documents") == null)
                    folders.SetValue("Common Documents", Path.Combine(Path.GetTempPath(), "CommonDocuments"));
                return (string)folders.GetValue("Common Documents");
            }
        }
    }
}
