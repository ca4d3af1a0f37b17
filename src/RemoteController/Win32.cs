/*
 * Declares the Win32 message codes, window lookups, message sends and local memory calls used by
 * the remote controller, plus managed mirrors of two native structures. FindWindow returns the
 * handle as Int32, zero when no window matches, and callers cast it to IntPtr for the
 * CopyDataStruct overload of SendMessage. CopyDataStruct owns a LocalAlloc block and releases it
 * in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace RemoteController
{
    public class Win32
    {

        //windows message tag
        public const Int32 WM_CLOSE = 16;
        public const Int32 WM_MOVE = 3;
        public const Int32 BN_CLICKED = 245;
        public const Int32 WM_COPYDATA = 74;
        public const Int32 WM_QUERYENDSESSION = 17;
        public const Int32 WM_ENDSESSION = 22;
        public const Int32 WM_COMMAND = 273;


        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern Int32 FindWindow(String strClassName, String strWindowName);


        /// <summary>
        /// Declared twice for the same entry point, once with Int32 handles and once with IntPtr.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindowEx")]
        public static extern Int32 FindWindowEx(Int32 hwndParent, Int32 hwndChildAfter, String strClassName, String strWindowName);


        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, string windowTitle);


        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern Int32 SendMessage(Int32 hWnd, Int32 Msg, Int32 wParam, [MarshalAs(UnmanagedType.LPStr)] string lParam);


        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern Int32 SendMessage(Int32 hWnd, Int32 Msg, Int32 wParam, Int32 lParam);


        [DllImport("user32.dll", CharSet = CharSet.Auto)]

        public static extern Int32 SendMessage(Int32 hWnd, Int32 msg,
               Int32 wParam, IntPtr lParam);


        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern Int32 SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, ref CopyDataStruct lParam);


        /// <summary>
        /// Field order and sequential layout must match the native COPYDATASTRUCT, since it is
        /// passed by reference and read back with PtrToStructure. cbData is a byte count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CopyDataStruct : IDisposable
        {
            public IntPtr dwData;
            public Int32 cbData;
            public IntPtr lpData;

            /// <summary>
            /// Frees lpData and zeroes it, so a second Dispose on the same variable does nothing; a
            /// copy of the struct still holds the old pointer.
            /// </summary>
            public void Dispose()
            {
                if (lpData != IntPtr.Zero)
                {
                    Win32.LocalFree(lpData);
                    lpData = IntPtr.Zero;
                }
            }
        }


        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(
          Int32 flag, Int32 size);


        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr LocalFree(
          IntPtr p
        );

        /// <summary>
        /// Mirrors the native MSG layout for PeekMessage; Point supplies the two int coordinates.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Message
        {

            public IntPtr hWnd;

            public UInt32 msg;

            public IntPtr wParam;

            public IntPtr lParam;

            public UInt32 time;

            public Point p;

        }

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public static extern bool PeekMessage(out Message msg, IntPtr hWnd, UInt32 messageFilterMin, UInt32 messageFilterMax, UInt32 flags);


        /// <summary>
        /// Bit flags, so members can be combined with | when passed to SendMessageTimeout.
        /// </summary>
        [Flags]
        public enum SendMessageTimeoutFlags : uint
        {
            SMTO_NORMAL = 0x0,
            SMTO_BLOCK = 0x1,
            SMTO_ABORTIFHUNG = 0x2,
            SMTO_NOTIMEOUTIFNOTHUNG = 0x8
        }

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessageTimeout(IntPtr windowHandle, int Msg, IntPtr wParam, ref CopyDataStruct lParam, SendMessageTimeoutFlags flags, uint timeout, out IntPtr result);

        ~Win32()
        {
        }
    }
}
