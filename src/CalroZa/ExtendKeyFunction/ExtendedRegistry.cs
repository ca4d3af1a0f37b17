using System;
using Microsoft.Win32;

namespace CalroZa.ExtendKeyFunction
{
    /// <summary>
    /// Values under HKEY_LOCAL_MACHINE in the 32-bit or the 64-bit view of the registry, so a
    /// 32-bit program can reach what 64-bit programs wrote and the other way round.
    /// </summary>
    public class ExtendedRegistry
    {
        public enum ValueKind
        {
            DWord = RegistryValueKind.DWord
        }

        private readonly RegistryView m_view;

        private ExtendedRegistry(RegistryView view)
        {
            m_view = view;
        }

        public static ExtendedRegistry LocalMachine32
        {
            get { return new ExtendedRegistry(RegistryView.Registry32); }
        }

        /// <summary>
        /// Null on a 32-bit system, which has no 64-bit view.
        /// </summary>
        public static ExtendedRegistry LocalMachine64
        {
            get { return Environment.Is64BitOperatingSystem ? new ExtendedRegistry(RegistryView.Registry64) : null; }
        }

        /// <summary>
        /// defaultValue when the key or the value is missing.
        /// </summary>
        public object GetValue(string keyName, string valueName, object defaultValue)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, m_view))
            using (RegistryKey key = baseKey.OpenSubKey(keyName))
            {
                return key == null ? defaultValue : key.GetValue(valueName, defaultValue);
            }
        }

        public void SetValue(string keyName, string valueName, object value, ValueKind valueKind)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, m_view))
            using (RegistryKey key = baseKey.CreateSubKey(keyName))
            {
                key.SetValue(valueName, value, (RegistryValueKind)valueKind);
            }
        }
    }
}
