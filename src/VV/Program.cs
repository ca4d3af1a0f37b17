/*
 * Starts the Windows Forms application on MainForm after wiring two crash handlers. Exceptions on
 * the UI thread are appended, with a timestamp, to a text log in a folder under the common
 * documents path, and the application keeps running. Exceptions that reach the app domain first
 * write a minidump of the process, then log the same way, then launch a fresh copy of the
 * executable and exit. Every handler swallows its own failures, so a logging error never raises a
 * second exception.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace VV
{
    static class Program
    {
        // MiniDumpWriteDump declare
        [DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump")]
        public static extern bool MiniDumpWriteDump (IntPtr hProcess, int ProcessId, IntPtr hFile, int DumpType, IntPtr ExceptionParam, IntPtr UserStreamParam, IntPtr CallackParam);

        /// <summary>
        /// Bit flags for the dump type argument, combinable with bitwise OR; only MiniDumpNormal is
        /// passed below.
        /// </summary>
        public static class MINIDUMP_TYPE
        {
            public const int MiniDumpNormal = 0;
            public const int MiniDumpWithDataSegs = 1;
            public const int MiniDumpWithFullMemory = 2;
            public const int MiniDumpWithHandleData = 4;
            public const int MiniDumpFilterMemory = 8;
            public const int MiniDumpScanMemory = 16;
            public const int MiniDumpWithUnloadedModules = 32;
            public const int MiniDumpWithIndirectlyReferencedMemory = 64;
            public const int MiniDumpFilterModulePaths = 128;
            public const int MiniDumpWithProcessThreadData = 256;
            public const int MiniDumpWithPrivateReadWriteMemory = 512;
            public const int MiniDumpWithoutOptionalData = 1024;
            public const int MiniDumpWithFullMemoryInfo = 2048;
            public const int MiniDumpWithThreadInfo = 4096;
            public const int MiniDumpWithCodeSegs = 8192;
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {            
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // CatchException sends UI-thread exceptions to the ThreadException handler instead of
            // ending the process; WinForms requires this call before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Catches exceptions from non-UI threads, which bypass ThreadException.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
	        Application.EnableVisualStyles();
	        Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // The dump is taken before any logging so it records the process as close to the
                // failure as possible.
                CreateMiniDump();
                
                // If the thrown object is not an Exception, this cast throws and the outer catch
                // ends the handler, so the restart is skipped.
                Exception ex = (Exception)e.ExceptionObject;                                
                // Append mode keeps earlier entries; if the folder does not exist the writer
                // throws and the rest of the handler is skipped.
                using (TextWriter tw = new StreamWriter(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "FatalException.txt", true))
                {
                    tw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "-Message-" + ex.Message);
                    tw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "-Strack-" + ex.StackTrace);
                }

                // Starts a new instance of this executable before the current one shuts down.
                System.Diagnostics.Process.Start(Application.ExecutablePath);
                Application.Exit();
            }
            catch { }
        }

        private static void CreateMiniDump()
        {
            try
            {
                // Names the dump by local time to the second, so a second crash within the same
                // second overwrites the first file.
                using (FileStream fs = new FileStream(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "UnhandledDump_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".dmp", FileMode.Create))
                {
                    using (Process p = Process.GetCurrentProcess())
                    {                    
                        // MiniDumpNormal records only basic state such as thread stacks and module
                        // lists, not full memory; the result is not checked.
                        MiniDumpWriteDump(p.Handle, p.Id, fs.SafeFileHandle.DangerousGetHandle(), MINIDUMP_TYPE.MiniDumpNormal, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
            catch 
            { }
        }

        /// <summary>
        /// Logs only; unlike the domain handler it writes no dump and does not restart the
        /// application.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                using (TextWriter tw = new StreamWriter(EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV" + Path.DirectorySeparatorChar + "FatalException.txt", true))
                {
                    tw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "-Message-" + e.Exception.Message);
                    tw.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "-Strack-" + e.Exception.StackTrace);
                }
            }
            catch { }
        }
    }
}
