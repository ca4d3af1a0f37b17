/*
 * Static helpers for the Windows environment: Win32 message constants and P/Invoke declarations
 * for finding windows and sending messages, including WM_COPYDATA through CopyDataStruct. It also
 * checks for administrator rights and UAC and supports elevation: IsUACEnabled and GetIsAdmin
 * decide whether to elevate, AddShieldToButton marks the button, and RestartElevated launches a
 * new instance through runas and exits this one. It reads the common documents folder from the
 * registry and builds temp paths under it. It can grant the Everyone account, resolved once in
 * static fields from the world SID, full control of a directory.
 */
using System;
using GarraRex.DebugTools;

using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Drawing;

using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;

namespace IC
{
    class EnvironmentManager
    {
        #region Wnd Message define
        #region PostMessage or SendMessage
        public const Int32 WM_USER = 0x0400;
        public const Int32 WM_CLOSE = 0x0010;
        public const Int32 WM_MOVE = 0x0003;
        public const Int32 BN_CLICKED = 245;
        public const int WM_COPYDATA = 0x004A;
        public const int WM_QUERYENDSESSION = 0x0011;
        public const int WM_ENDSESSION = 0x0016;

        public const int WM_COMMAND = 0x111;

        internal const int BCM_FIRST = 0x1600;
        /// <summary>
        /// 0x1600 + 0x000C gives 0x160C, the message that shows or hides the UAC shield on a
        /// button.
        /// </summary>
        internal const int BCM_SETSHIELD = (BCM_FIRST + 0x000C); //Elevated button
        #endregion
        #region CopyDataStruct
        /// <summary>
        /// Mirrors the Win32 COPYDATASTRUCT layout; Dispose frees lpData with LocalFree, so the
        /// buffer must come from LocalAlloc, and it zeroes lpData only on the copy it is called on.
        /// </summary>
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;

            public void Dispose()
            {
                if (lpData != IntPtr.Zero)
                {
                    LocalFree(lpData);
                    lpData = IntPtr.Zero;
                }
            }
        }
        #endregion

        #region Flags
        /// <summary>
        /// Values combine as bit flags and are passed straight through as fuFlags of
        /// SendMessageTimeout.
        /// </summary>
        [Flags]
        public enum SendMessageTimeoutFlags : uint
        {
            SMTO_NORMAL = 0x0,
            SMTO_BLOCK = 0x1,
            SMTO_ABORTIFHUNG = 0x2,
            SMTO_NOTIMEOUTIFNOTHUNG = 0x8
        }
        #endregion

        #region API Import
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(String strClassName, String strWindowName);

        [DllImport("User32.dll", EntryPoint = "FindWindowEx")]
        public static extern int FindWindowEx(int hwndParent, int hwndChildAfter, String strClassName, String strWindowName);
	
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, string windowTitle);

        [DllImport("user32")]
        public static extern int SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);

        /// <summary>
        /// Sends WM_COPYDATA with a timeout in milliseconds; lpdwResult receives the target
        /// window's reply.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SendMessageTimeout(IntPtr hWnd, uint Msg, IntPtr wParam, ref CopyDataStruct lParam, SendMessageTimeoutFlags fuFlags, uint uTimeout, out IntPtr lpdwResult);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, ref CopyDataStruct lParam);

        [DllImport("kernel32.dll", EntryPoint = "LocalAlloc", SetLastError = true)]
        public static extern IntPtr LocalAlloc(int flag, int size);

        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        public static extern IntPtr LocalFree(IntPtr p);
        #endregion
        #endregion

        #region IO
        public static int KEY              = 123;

        /// <summary>
        /// Static initializers run in textual order, so sid must stay above acct and acct above
        /// strEveryoneAccount; if Translate throws, the first use of the class fails with
        /// TypeInitializationException.
        /// </summary>
        static SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
    
        static NTAccount acct = sid.Translate(typeof(NTAccount)) as NTAccount;
        static string strEveryoneAccount = acct.ToString();

        /// <summary>
        /// Returns true only when the path is non-empty, the process is an administrator and the
        /// ACL update succeeds; any exception gives false. The rule is inherited by subfolders and
        /// files and is merged into the existing rules.
        /// </summary>
        public static bool ChangeDirectoryToFullAccessRightToEveryone(String path)
        {
            try
            {
                if (!String.IsNullOrEmpty(path))
                {
                    if (GetIsAdmin())
                    {
                        DirectorySecurity directorySecurity = Directory.GetAccessControl(path);

                        directorySecurity.AddAccessRule(
                                    new FileSystemAccessRule(
                                            acct,
                                            FileSystemRights.FullControl,
                                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                            PropagationFlags.None,
                                            AccessControlType.Allow
                                        )
                        );
                        Directory.SetAccessControl(path, directorySecurity);

                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        public static String GetCommonDocumentsPath()
        {
            RegistryKey pRK = null;

            // Mono's registry drops a key that another thread closes while this one reads it, and the
            // value then reads as empty, so every copy of this read takes the same lock.
            lock (typeof(Registry))
            try
            {
                pRK = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");
                // Registry.GetValue takes the full key name from pRK.Name; if OpenSubKey returns
                // null, reading Name throws out of this method, since there is no catch. A missing
                // value yields the fallback text.
                Object obj = Registry.GetValue(pRK.Name, "Common Documents", "No Shared Documents Got!");
                return Convert.ToString(obj);
            }
            finally
            {
                if (pRK != null)
                    pRK.Close();
            }
        }

        public static String GetTempFilePath(String type)
        {
            // Always ends with a separator: with "D:\Shared" as common documents and type "log"
            // the result is "D:\Shared\log\"; with the fallback it becomes the relative "No Shared
            // Documents Got!\log\".
            return GetCommonDocumentsPath() + Path.DirectorySeparatorChar + type + Path.DirectorySeparatorChar;
        }

        public static bool GetIsAdmin()
        {
            try
            {
                WindowsIdentity id = WindowsIdentity.GetCurrent();
                WindowsPrincipal p = new WindowsPrincipal(id);
                // With UAC on, an administrator's filtered token reports false here until the
                // process runs elevated; any exception also gives false.
                return p.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {

            }
            return false;
        }

        public static bool IsUACEnabled()
        {
            try
            {
                // Only versions above 5 (Vista and later) read EnableLUA; an absent key or value,
                // a value other than 1, or any exception gives false.
                if (Environment.OSVersion.Version.Major > 5)
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System", false))
                        if ((key != null) && (Convert.ToInt32(key.GetValue("EnableLUA", 0)) == 1))
                            return true;
                }
            }
            catch { }

            return false;
        }

        public static void AddShieldToButton(Button b)
        {
            // The shield is drawn only with FlatStyle.System, and reading b.Handle creates the
            // window handle if needed; a nonzero lParam turns the shield on.
            b.FlatStyle = FlatStyle.System;
            SendMessage(b.Handle, BCM_SETSHIELD , 0, (uint)0xFFFFFFFF);
        }

        internal static void RestartElevated()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.UseShellExecute = true;
            info.WorkingDirectory = Environment.CurrentDirectory;
            info.FileName = Application.ExecutablePath;
            // The runas verb with UseShellExecute brings up the elevation prompt; if it is
            // declined, Process.Start throws, and the catch returns with this instance still
            // running.
            info.Verb = "runas";

            try
            {
                Process.Start(info);
            }
            catch
            {
                return;
            }

            // Exits only after the elevated instance has started.
            Application.Exit();
        }
        #endregion

        static CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        public static CultureInfo GetDefaultCulture() { return m_cultureInfo; }

        #region Wnd Message
        /// <summary>
        /// Fills this class's own Message struct, not the Windows Forms one, and returns true when
        /// a matching message is available.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public static extern bool PeekMessage(out Message msg, IntPtr hWnd, uint messageFilterMin, uint messageFilterMax, uint flags);

        public struct Message
        {
            public IntPtr hWnd;
            public uint msg;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            /// <summary>
            /// Holds the cursor position of the Win32 MSG as a System.Drawing.Point of two ints.
            /// </summary>
            public Point p;
        }
        #endregion
    }
}
