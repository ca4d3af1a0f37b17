/*
 * Keeps one shared, append-only UTF-8 log file for the whole process. Init finds and opens the
 * file, the Write methods format a line and pass it to Append, and Close releases the file. All
 * three paths take m_lock, so the writer and its path always change together and lines from
 * different threads never interleave. Any failure to open or write goes to the console, not to the
 * caller, so logging cannot throw into the code that logs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using CalroZa;

namespace GarraRex.DebugTools
{
    /// <summary>
    /// The IC's debug log. Init(folderName) opens DebugLog.txt in the program's data folder,
    /// &lt;Common Documents&gt;\&lt;folderName&gt; (the folder VV also keeps its logs and database in),
    /// and every Write call appends one line "[time] [kind] Sender: text" to it. Until Init and
    /// after Close, lines are dropped.
    /// </summary>
    public static class DebugLog
    {
        public const string LOG_FILE_NAME = "DebugLog.txt";
        private const string LOG_DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Guards m_writer and m_logFilePath; every read or change of either happens inside this
        /// lock.
        /// </summary>
        private static readonly object m_lock = new object();
        private static StreamWriter m_writer;
        /// <summary>
        /// Empty whenever no file is open; CloseWriter resets it, so a failed Init leaves it empty.
        /// </summary>
        private static string m_logFilePath = string.Empty;

        public static string LogFilePath
        {
            get { return m_logFilePath; }
        }

        public static void Init(string folderName)
        {
            // If the lookup throws, this stays empty and Path.Combine returns folderName alone, so
            // the log lands relative to the current directory, for example "MyApp\DebugLog.txt".
            string commonPath = string.Empty;
            try
            {
                commonPath = EnvironmentManager.GetCommonDocumentsPath();
            }
            catch
            {
                // The Shell Folders key is missing: the folder is taken as given.
            }

            string logDir = Path.Combine(commonPath, folderName);
            string logFilePath = Path.Combine(logDir, LOG_FILE_NAME);
            lock (m_lock)
            {
                // A second client of the same program shares the open file.
                if (m_writer != null && logFilePath == m_logFilePath)
                {
                    return;
                }
                // Opening a different path first releases the old writer, so at most one file is
                // held at a time.
                CloseWriter();
                try
                {
                    Directory.CreateDirectory(logDir);
                    // Append mode keeps lines from earlier runs, and FileShare.ReadWrite lets
                    // other processes read or write the file while it is open.
                    FileStream stream = new FileStream(logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    m_writer = new StreamWriter(stream, Encoding.UTF8);
                    // Each write reaches the file at once, so lines are not lost if Close is never
                    // called.
                    m_writer.AutoFlush = true;
                    m_logFilePath = logFilePath;
                }
                catch (Exception e)
                {
                    // On failure m_writer stays null, so later writes are silently dropped until a
                    // later Init succeeds.
                    Console.WriteLine(e.Message);
                }
            }
        }

        public static void Close()
        {
            lock (m_lock)
            {
                CloseWriter();
            }
        }

        public static void Write(object sender, object text)
        {
            // No line break is added, so the next call's time stamp continues on the same line.
            Append(sender, string.Empty, text, false);
        }

        public static void WriteLine(object sender, object text)
        {
            Append(sender, string.Empty, text, true);
        }

        public static void WriteLineEx(object sender, object text, string tag)
        {
            Append(sender, "[" + tag + "] ", text, true);
        }

        public static void WriteWarningLine(object sender, object text)
        {
            Append(sender, "[Warning] ", text, true);
        }

        public static void WriteExceptionLine(object sender, object text)
        {
            Append(sender, "[Exception] ", text, true);
        }

        public static void WriteExceptionLineEx(object sender, object text, string tag)
        {
            Append(sender, "[Exception] [" + tag + "] ", text, true);
        }

        private static void Append(object sender, string kind, object text, bool endLine)
        {
            lock (m_lock)
            {
                // Before Init, after Close, or after a failed Init there is no writer, and the
                // line is dropped.
                if (m_writer == null)
                {
                    return;
                }
                try
                {
                    StringBuilder sb = new StringBuilder("[");
                    // The invariant culture keeps "/" and ":" as written in LOG_DATE_FORMAT,
                    // whatever the machine's regional settings.
                    sb.Append(DateTime.Now.ToString(LOG_DATE_FORMAT, CultureInfo.InvariantCulture));
                    sb.Append("] ");
                    sb.Append(kind);
                    // A null sender leaves out both the type name and the ": ", so the text
                    // follows the kind directly.
                    if (sender != null)
                    {
                        sb.Append(sender.GetType().Name);
                        sb.Append(": ");
                    }
                    // A null text appends nothing; any other object goes through its ToString, so
                    // an exception logs its message and stack trace.
                    sb.Append(text);
                    if (endLine)
                    {
                        sb.Append("\r\n");
                    }
                    m_writer.Write(sb.ToString());
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        private static void CloseWriter()
        {
            if (m_writer != null)
            {
                m_writer.Dispose();
                m_writer = null;
            }
            m_logFilePath = string.Empty;
        }
    }
}
