/*
 * Buffers log lines from any thread into eleven in-memory queues, one per log file, and writes
 * them to disk from a single consumer loop. The static producer methods check the text, apply a
 * type bitmask and a severity level loaded from the current user's registry, timestamp the line
 * and enqueue it under that queue's own lock. WriteLog runs on its own thread and polls every
 * queue. It raises OnUpdateAsyncLogWriterForm for most entries and hands each one to
 * WriteToTextInCyclicMode, which writes into a size-capped file that wraps back to its start. The
 * expected order is: construct, SetLogPath to open the files, run WriteLog, log, then RequestStop
 * and Dispose.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Text;
using System.Globalization;

using Microsoft.Win32;

namespace MelveTix
{
    /// <summary>
    /// Queues, locks and streams are static so the static logging methods can reach them. Each
    /// construction replaces those shared arrays with fresh ones, and every static call uses
    /// whichever arrays were built last.
    /// </summary>
    public class AsyncLogWriter : IDisposable
    {
#region VARIABLE

        /// <summary>
        /// Registry key under HKEY_CURRENT_USER that holds the two persisted filter settings as
        /// integers.
        /// </summary>
        private const string SETTING_PATH = @"Software\GarraRex\DebugLog";
        private const string SETTING_FILTER_TYPE_VALUE = "FilterType";
        private const string SETTING_FILTER_LEVEL_VALUE = "FilterLevel";

        private const bool ENABLE_LOGGING = true;
#pragma warning disable 0162
        private const bool DIRECT_TO_HDD = false;
#pragma warning restore 0162
        private const short DEQUEUE_DELAY_TIME = 1;
        /// <summary>
        /// Arrays are sized by this count and loops walk indices 0 to 10, so it must stay one
        /// greater than the highest ALW_QUEUE_ index.
        /// </summary>
        private const short ALW_NUM_OF_LOG_QUEUE = 11;
        /// <summary>
        /// Per-queue cap: a producer silently drops a new entry once its queue holds this many. It
        /// is also used as each queue's initial capacity.
        /// </summary>
        private const int MAX_QUEUE_SIZE = 1000000;
        /// <summary>
        /// 10*1024*1024 = 10,485,760 bytes. Once the stored write position passes this, writing
        /// wraps back to offset 10.
        /// </summary>
        private const long MAX_LOG_FILE_SIZE = 10*1024*1024;
        /// <summary>
        /// Written after each entry to mark the newest one. The next entry starts where this marker
        /// starts and overwrites it.
        /// </summary>
        private const string END_OF_FILE_STRING = "\r\n\r\n---end---\r\n\r\n";
        /// <summary>
        /// Thirteen spaces, written at the old write position when a file wraps.
        /// </summary>
        private const string EMTPY_STRING = "             ";

        /// <summary>
        /// Formatted with InvariantCulture, so the '/' and ':' separators come out literally.
        /// </summary>
        private const string LOG_DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";
        private const string LOG_STATUS_FILE_NAME = "logStatus.txt";
        private const string LOG_MSG_FILE_NAME = "logMessage.txt";
        private const string LOG_CATCH_FILE_NAME = "logCatch.txt";
        private const string LOG_ERR_FILE_NAME = "logError.txt";
        private const string LOG_EVENT_IMAGE_FILE_NAME = "logEventImage.txt";
        private const string LOG_EVENT_IMAGE_ERROR_FILE_NAME = "logEventImageError.txt";
        private const string LOG_LOCKER = "logLocker.txt";
        private const string LOG_WDT = "log_wdt.txt";
        private const string LOG_AVL = "logAVL.txt";
        private const string LOG_COM_PORT_FILE_NAME = "logComPort.txt";
        private const string LOG_PEOPLE_COUNTING_NAME = @"logPeopleCounting.txt";

#pragma warning disable 0169
        /// <summary>
        /// Index of each queue, lock and file stream. WriteToHDD switches on these values, and
        /// WriteLog's main loop skips the GUI event for 6 and 7.
        /// </summary>
        private const short ALW_QUEUE_LOG_PROGRAM_STATUS = 0;
        private const short ALW_QUEUE_LOG_MESSAGE = 1;
        private const short ALW_QUEUE_LOG_CATCH = 2;
        private const short ALW_QUEUE_LOG_ERROR = 3;
        private const short ALW_QUEUE_LOG_EVENT_IMAGE = 4;
        private const short ALW_QUEUE_LOG_EVENT_IMAGE_ERROR = 5;
        private const short ALW_QUEUE_LOG_LOCKER = 6;
        private const short ALW_QUEUE_LOG_WDT = 7;
        private const short ALW_QUEUE_LOG_AVL = 8;
        private const short ALW_QUEUE_LOG_COM_PORT = 9;
        private const short ALW_QUEUE_LOG_PEOPLE_COUNTING_NAME = 10;
#pragma warning restore 0169

        /// <summary>
        /// Bitmask of DebugFilterTypes values that get logged. The default 1 admits only
        /// NotDefined.
        /// </summary>
        private static int m_filterMask = 1;
        /// <summary>
        /// Highest DebugFilterLevels value that gets logged. The default 1 admits Level1_Warning
        /// and Level2_Notifications.
        /// </summary>
        private static int m_filterLevel = 1;
        /// <summary>
        /// Each base member is a single bit, so several can be OR-ed into m_filterMask. The aliases
        /// reuse an existing bit and are filtered together with it.
        /// </summary>
        public enum DebugFilterTypes
        {
            NotDefined = 1,
            SiteManagement = 2,
            ConnectionManager = 4,
            OnvifCameraSetting = 8,
            RaidControlService = 16,
            RaidControlClient = 32,
            PTZ = 64,
            VideoSettings = 128,
            PeopleCounting = 256,
            // The names TalneRo's ONVIF managers give these types.
            Onvif = OnvifCameraSetting,
            OnvifConvert = OnvifCameraSetting,
            OnvifError = OnvifCameraSetting,
            OnvifControl = OnvifCameraSetting,
            VIDEO_ONVIF = OnvifCameraSetting,
            DF_OnvifDataEvent = OnvifCameraSetting,
            GarraRexNp = ConnectionManager,
        }

        /// <summary>
        /// Lower numbers are more severe. An entry passes when its level is not greater than
        /// m_filterLevel.
        /// </summary>
        public enum DebugFilterLevels
        {
            Level1_Warning = 0,
            Level2_Notifications = 1,
            Level3_Informational = 2,
            Level4_Debugging = 3,
            // The names TalneRo's ONVIF managers give these levels.
            ERROR = Level1_Warning,
            LogLevelConnectLost = Level2_Notifications,
            INFO = Level3_Informational,
            Infor = Level3_Informational,
            DF_INFO = Level3_Informational,
            Debug = Level4_Debugging,
            Detail = Level4_Debugging,
        }

        private static CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Volatile so that WriteLog's loop sees a RequestStop made from another thread.
        /// </summary>
        private volatile bool m_shouldStop;
        /// <summary>
        /// Replaced by SetLogPath, which is the only place the files are opened.
        /// </summary>
        private string m_logPath = Directory.GetCurrentDirectory();

        private static Queue[] m_logQ = null;
        private static Object[] m_locker = null;
        private static FileStream[] m_fileStream = null;
        /// <summary>
        /// One lock shared by every stream, serialising all file writes and Dispose.
        /// </summary>
        private static Object m_lockFileStream = new Object();
        private static TextWriter m_directTxtWriter = null;

#pragma warning disable 0067
        public delegate void UpdateAsyncLogWriterForm(Object sender, String message);
        /// <summary>
        /// Raised from WriteToGUI, so handlers run on the WriteLog thread.
        /// </summary>
        public event UpdateAsyncLogWriterForm OnUpdateAsyncLogWriterForm;
#pragma warning restore 0067
        #endregion VARIABLE

#region PUBLIC
        public AsyncLogWriter()
        {
            m_logQ = new Queue[ALW_NUM_OF_LOG_QUEUE];
            m_locker = new Object[ALW_NUM_OF_LOG_QUEUE];
            m_fileStream = new FileStream[ALW_NUM_OF_LOG_QUEUE];

            // Each queue gets its own lock object, so producers writing to different files do not
            // block one another.
            for (short idx = 0; idx < ALW_NUM_OF_LOG_QUEUE; idx++)
            {
                m_locker[idx] = new Object();
                m_logQ[idx] = new Queue(MAX_QUEUE_SIZE);
            }
            // Loading last means registry values overwrite the static defaults on every
            // construction.
            LoadSettings();
        }

        private void LoadSettings()
        {
            try
            {
                // Opened read-only. A missing key gives null and resets both filters to 1.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SETTING_PATH, false))
                {
                    if (key != null)
                    {
                        // The cast throws when the stored value is not a DWORD; the empty catch
                        // then keeps the previous filters.
                        m_filterMask = (int)key.GetValue(SETTING_FILTER_TYPE_VALUE, 1);
                        m_filterLevel = (int)key.GetValue(SETTING_FILTER_LEVEL_VALUE, 1);
                    }
                    else
                    {
                        m_filterMask = 1;
                        m_filterLevel = 1;
                    }
                }
            }
            catch
            { }

        }

        private void SaveSettings()
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it if absent; int values are
                // stored as DWORDs. Failures are swallowed, so a change still applies in memory
                // for this run.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SETTING_PATH))
                {
                    if (key != null)
                    {
                        key.SetValue(SETTING_FILTER_TYPE_VALUE, m_filterMask);
                        key.SetValue(SETTING_FILTER_LEVEL_VALUE, m_filterLevel);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// True sets the type's bit, which lets that type through; false clears it, so the type is
        /// dropped. For example, mask 1 becomes 65 when PTZ is enabled, and disabling NotDefined
        /// then leaves 64. Each change is written to the registry at once.
        /// </summary>
        public void SetDebugFilterTypes(DebugFilterTypes type, Boolean needToFilter)
        {
            if (needToFilter)
            {
                m_filterMask |= (int)type;
            }
            else
            {
                m_filterMask &= ~((int)type);
            }

            SaveSettings();
        }

        /// <summary>
        /// Stores the level as its number, so Level3_Informational (2) admits levels 0 to 2.
        /// </summary>
        public void SetDebugFilterLevel(DebugFilterLevels level)
        {
            m_filterLevel = (int)level;
            SaveSettings();
        }

        public int GetFilterMask()
        {
            return m_filterMask;
        }

        public int GetFilterLevel()
        {
            return m_filterLevel;
        }

        
        /// <summary>
        /// True when no status entry is waiting for WriteLog. The count is read under that queue's
        /// lock.
        /// </summary>
        public static Boolean IsStatusListEmpty()
        {
            Boolean isEmpty = false;

            lock (m_locker[ALW_QUEUE_LOG_PROGRAM_STATUS])
            {
                if (m_logQ[ALW_QUEUE_LOG_PROGRAM_STATUS].Count > 0)
                {
                    isEmpty = false;
                }
                else
                {
                    isEmpty = true;
                }
            }
            return isEmpty;
        }

        /// <summary>
        /// Opens only the status, message, catch, error, COM port and people-counting files; the
        /// other five indices keep a null stream. OpenOrCreate with shared read/write keeps an
        /// existing file's header and contents. If one open throws, the later ones are skipped and
        /// only the message is printed.
        /// </summary>
        public void SetLogPath(string logPath)
        {
            try
            {
                m_logPath = logPath;
                m_fileStream[ALW_QUEUE_LOG_PROGRAM_STATUS] = new FileStream(m_logPath + Path.DirectorySeparatorChar + LOG_STATUS_FILE_NAME, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                m_fileStream[ALW_QUEUE_LOG_MESSAGE] = new FileStream(m_logPath + Path.DirectorySeparatorChar + LOG_MSG_FILE_NAME, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                m_fileStream[ALW_QUEUE_LOG_CATCH] = new FileStream(m_logPath + Path.DirectorySeparatorChar + LOG_CATCH_FILE_NAME, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                m_fileStream[ALW_QUEUE_LOG_ERROR] = new FileStream(m_logPath + Path.DirectorySeparatorChar + LOG_ERR_FILE_NAME, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                m_fileStream[ALW_QUEUE_LOG_COM_PORT] = new FileStream(m_logPath + Path.DirectorySeparatorChar + LOG_COM_PORT_FILE_NAME, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                m_fileStream[ALW_QUEUE_LOG_PEOPLE_COUNTING_NAME] = new FileStream(m_logPath + Path.DirectorySeparatorChar + LOG_PEOPLE_COUNTING_NAME, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        
        /// <summary>
        /// Produces "[yyyy/MM/dd HH:mm:ss] text" plus CRLF, using local time; sender is not used.
        /// For empty or null text it returns a fixed placeholder line instead.
        /// </summary>
        private static String FormatLogText(Object sender, String text)
        {
            try
            {
                if (text != string.Empty && null != text)
                {
                    DateTime dt = DateTime.Now;
                    String tStr = dt.ToString(LOG_DATE_FORMAT, m_cultureInfo);
                    var sb = new StringBuilder("[");
                    sb.Append(tStr);
                    sb.Append("] ");
                    sb.Append(text);
                    sb.Append("\r\n");

                    return sb.ToString();
                }
                else
                {
                    return "Text is empty or null";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns true when the entry should be dropped. The level is checked first: with
        /// m_filterLevel 1, a Level4_Debugging (3) entry is dropped whatever its type. Otherwise
        /// the type passes only if it shares a bit with the mask. With mask 9
        /// (NotDefined|OnvifCameraSetting), VIDEO_ONVIF (8) passes and PTZ (64) is dropped.
        /// </summary>
        private static Boolean IsLogNeedToFilter(DebugFilterTypes type, DebugFilterLevels level)
        {
            if (((int)level) > m_filterLevel)
            {
                return true;
            }

            if ((m_filterMask & ((int)type)) > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The two-argument forms log as NotDefined at Level2_Notifications, so they pass under the
        /// default settings.
        /// </summary>
        public static void logStatus(Object sender, String text)
        {
            logStatus(sender, text, DebugFilterTypes.NotDefined, DebugFilterLevels.Level2_Notifications);
        }

        public static void logStatus(Object sender, String text, DebugFilterTypes type, DebugFilterLevels level)
        {
            // Returns without logging when no instance has built the lock array yet.
            if(null != m_locker)
            {
                lock (m_locker[ALW_QUEUE_LOG_PROGRAM_STATUS])
                {
                    if (text != string.Empty && null != text)
                    {
                        if (IsLogNeedToFilter(type, level))
                        {
                            return;
                        }

                        // When the queue is full the entry is dropped rather than waiting.
                        if (m_logQ[ALW_QUEUE_LOG_PROGRAM_STATUS].Count < MAX_QUEUE_SIZE)
                        {
                            // Formatting happens under the lock, so timestamps follow queue order.
                            m_logQ[ALW_QUEUE_LOG_PROGRAM_STATUS].Enqueue(FormatLogText(sender, text));
                        }
                    }
                }
            }
            
        }

        public static void logMessage(Object sender, String text)
        {
            logMessage(sender, text, DebugFilterTypes.NotDefined, DebugFilterLevels.Level2_Notifications);
        }

        public static void logMessage(Object sender, String text, DebugFilterTypes type, DebugFilterLevels level)
        {
            lock (m_locker[ALW_QUEUE_LOG_MESSAGE])
            {
                if (text != string.Empty && null != text)
                {
                    if (IsLogNeedToFilter(type, level))
                    {
                        return;
                    }
                    if (m_logQ[ALW_QUEUE_LOG_MESSAGE].Count < MAX_QUEUE_SIZE)
                    {
                        m_logQ[ALW_QUEUE_LOG_MESSAGE].Enqueue(FormatLogText(sender, text));
                    }
                }
            }
        }

        public static void logCatch(Object sender, Exception e)
        {
            logCatch(sender, e, DebugFilterTypes.NotDefined, DebugFilterLevels.Level2_Notifications);
        }

        /// <summary>
        /// Here the full-queue check comes before the filter. The queued text is the exception's
        /// message and stack trace joined by a comma.
        /// </summary>
        public static void logCatch(Object sender, Exception e, DebugFilterTypes type, DebugFilterLevels level)
        {
            lock (m_locker[ALW_QUEUE_LOG_CATCH])
            {
                if (m_logQ[ALW_QUEUE_LOG_CATCH].Count < MAX_QUEUE_SIZE)
                {
                    if (IsLogNeedToFilter(type, level))
                    {
                        return;
                    }

                    String catchMsg = e.Message + "," + e.StackTrace;
                    m_logQ[ALW_QUEUE_LOG_CATCH].Enqueue(FormatLogText(sender, catchMsg));

                }
            }
        }

        public static void logError(Object sender, String text)
        {
            logError(sender, text, DebugFilterTypes.NotDefined, DebugFilterLevels.Level2_Notifications);
        }

        /// <summary>
        /// Takes type and level but never calls IsLogNeedToFilter, so every non-empty error is
        /// queued whatever the filter settings.
        /// </summary>
        public static void logError(Object sender, String text, DebugFilterTypes type, DebugFilterLevels level)
        {
            lock (m_locker[ALW_QUEUE_LOG_ERROR])
            {
                if (text != string.Empty && null != text)
                {
                    if (m_logQ[ALW_QUEUE_LOG_ERROR].Count < MAX_QUEUE_SIZE)
                    {
                        m_logQ[ALW_QUEUE_LOG_ERROR].Enqueue(FormatLogText(sender, text));
                    }
                }
            }
        }

        public static void logComPortData(Object sender, String text)
        {
            logComPortData(sender, text, DebugFilterTypes.NotDefined, DebugFilterLevels.Level2_Notifications);
        }

        public static void logComPortData(Object sender, String text, DebugFilterTypes type, DebugFilterLevels level)
        {
            lock (m_locker[ALW_QUEUE_LOG_COM_PORT])
            {
                if (text != "" && text != null)
                {
                    if (IsLogNeedToFilter(type, level))
                    {
                        return;
                    }
                    if (m_logQ[ALW_QUEUE_LOG_COM_PORT].Count < MAX_QUEUE_SIZE)
                    {
                        m_logQ[ALW_QUEUE_LOG_COM_PORT].Enqueue(FormatLogText(sender, text));
                    }
                }
            }
        }

        /// <summary>
        /// There is no two-argument overload, so callers always give type and level.
        /// </summary>
        public static void logPeopleCounting(Object sender, String text, DebugFilterTypes type, DebugFilterLevels level)
        {
            lock (m_locker[ALW_QUEUE_LOG_PEOPLE_COUNTING_NAME])
            {
                if (text != string.Empty && null != text)
                {
                    if (IsLogNeedToFilter(type, level))
                    {
                        return;
                    }
                    if (m_logQ[ALW_QUEUE_LOG_PEOPLE_COUNTING_NAME].Count < MAX_QUEUE_SIZE)
                    {
                        m_logQ[ALW_QUEUE_LOG_PEOPLE_COUNTING_NAME].Enqueue(FormatLogText(sender, text));
                    }
                }
            }
        }

        /// <summary>
        /// Runs until RequestStop, one pass at a time. Each pass visits queues 0 to 10 in order and
        /// takes at most one entry from each, sleeping 1 ms after each written entry and 10 ms
        /// after the pass. Once the stop flag is seen, it makes one more pass, again taking at most
        /// one entry per queue. Any exception ends the method and is only printed.
        /// </summary>
        public void WriteLog()
        {
            try
            {
                while (m_shouldStop == false)
                {
                    for (short idx = ALW_QUEUE_LOG_PROGRAM_STATUS; idx < ALW_NUM_OF_LOG_QUEUE; idx++)
                    {
                        // The count is read without the lock. Since this loop is the only place
                        // entries are removed, a positive count still holds when Dequeue runs.
                        if (m_logQ[idx].Count > 0)
                        {
                            String text;
                            // The lock covers only the Dequeue, so producers are not blocked
                            // during the slower file write that follows.
                            lock (m_locker[idx])
                            {
                                text = (String)m_logQ[idx].Dequeue();
                            }
                            if (text != null && text != string.Empty)
                            {

                                // Locker and watchdog entries go to disk only, not to the GUI
                                // event.
                                if ((idx != ALW_QUEUE_LOG_LOCKER) && (idx != ALW_QUEUE_LOG_WDT))
                                {
                                    this.WriteToGUI(text);
                                }
                                // Runs outside the queue lock; WriteToTextInCyclicMode takes the
                                // separate file lock instead.
                                this.WriteToHDD(idx, text);
                                Thread.Sleep(DEQUEUE_DELAY_TIME);
                            }
                        }

                    }
                    Thread.Sleep(10);
                }

                for (short idx = ALW_QUEUE_LOG_PROGRAM_STATUS; idx < ALW_NUM_OF_LOG_QUEUE; idx++)
                {
                    if (m_logQ[idx].Count > 0)
                    {
                        String text;
                        lock (m_locker[idx])
                        {
                            text = (String)m_logQ[idx].Dequeue();
                        }
                        if (text != null && text != string.Empty)
                        {

                            if ((idx != ALW_QUEUE_LOG_LOCKER) || (idx != ALW_QUEUE_LOG_WDT))
                            {
                                this.WriteToGUI(text);
                            }
                            this.WriteToHDD(idx, text);
                            Thread.Sleep(DEQUEUE_DELAY_TIME);
                        }

                    }
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Raises the event synchronously on the caller's thread, which is the WriteLog thread.
        /// </summary>
        public void WriteToGUI(String text)
        {
#pragma warning disable 0162
            if (OnUpdateAsyncLogWriterForm != null)
            {                
                OnUpdateAsyncLogWriterForm(this, text);
            }
#pragma warning restore 0162
        }

#pragma warning disable 0219
#pragma warning disable 0168
        /// <summary>
        /// Every case calls the same cyclic writer with the index as the stream slot. Index 8
        /// (ALW_QUEUE_LOG_AVL) has no case and falls to default, so it is not written.
        /// </summary>
        public void WriteToHDD(short i, string text)
        {
            try
            {

                switch (i)
                {

                    case ALW_QUEUE_LOG_PROGRAM_STATUS:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_MESSAGE:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_CATCH:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_ERROR:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_EVENT_IMAGE:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_EVENT_IMAGE_ERROR:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_LOCKER:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_WDT:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_COM_PORT:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    case ALW_QUEUE_LOG_PEOPLE_COUNTING_NAME:
                        WriteToTextInCyclicMode(i, text);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
#pragma warning restore 0168
#pragma warning restore 0219

        /// <summary>
        /// Each file begins with a 10-byte header: eight zero-padded digits plus CRLF, holding the
        /// offset where the next entry goes. Entries follow from offset 10, and the file lock
        /// covers the whole read-modify-write. For example, an empty file gives offset 10; a
        /// 40-byte entry is written there, followed by the 17-byte end marker. The header then
        /// becomes "00000050" plus CRLF, so the next entry starts at 50, over that marker.
        /// </summary>
        public static void WriteToTextInCyclicMode(int fileStreamIdx, string text)
        {
            try
            {
                lock (m_lockFileStream)
                {
                    // get the last write position from the first 8 bytes of file
                    long lastWritePos = 0;
                    String charPo = "";
                    // Code page 0 selects the platform's default encoding; every byte count and
                    // offset below is measured in it.
                    Encoding enc = Encoding.GetEncoding(0);

                    if (m_fileStream[fileStreamIdx].Length != 0)
                    {
                        m_fileStream[fileStreamIdx].Seek(0, SeekOrigin.Begin);
                        byte[] lastPosByte = new byte[8];
                        // Only the eight digits are read; the CRLF after them is ignored.
                        m_fileStream[fileStreamIdx].Read(lastPosByte, 0, 8);
                        String posStr = enc.GetString(lastPosByte);

                        // Leading zeros are trimmed before parsing, so "00000050" parses as 50. An
                        // all-zero header trims to empty and fails to parse. Like any unparsable
                        // header it yields 10, because TryParse sets the out value to 0 on
                        // failure.
                        char[] trimElement = {'0'};
                        if (!Int64.TryParse(posStr.TrimStart(trimElement).ToString(), out lastWritePos))// it a new overwritten file; position + 10
                        {
                            lastWritePos += 10;
                        }
                    }
                    else // 1st time position + 10
                    {
                        lastWritePos += 10;
                    }

                    // if reach max file size, fill trash data in next two lines and goto line index 0
                    if (lastWritePos > MAX_LOG_FILE_SIZE)
                    {
                        // The padding overwrites the start of the end marker at the old position.
                        // Writing then restarts at offset 10, over the oldest entries.
                        m_fileStream[fileStreamIdx].Seek(lastWritePos, SeekOrigin.Begin);
                        m_fileStream[fileStreamIdx].Write(enc.GetBytes(EMTPY_STRING), 0, enc.GetByteCount(EMTPY_STRING));
                        lastWritePos = 10;
                    }

                    // seek to save position and write the status message
                    m_fileStream[fileStreamIdx].Seek(lastWritePos, SeekOrigin.Begin);
                    if (text != null && text != string.Empty)
                    {
                        m_fileStream[fileStreamIdx].Write(enc.GetBytes(text), 0, enc.GetByteCount(text));
                    }
                    m_fileStream[fileStreamIdx].Write(enc.GetBytes(END_OF_FILE_STRING), 0, enc.GetByteCount(END_OF_FILE_STRING));

                    // write current index position back to beginning of new index
                    m_fileStream[fileStreamIdx].Seek(0, SeekOrigin.Begin);
                    // The new offset counts only the text, not the marker, so the next entry
                    // begins exactly where this marker starts and overwrites it.
                    lastWritePos = lastWritePos + enc.GetByteCount(text);
                    // "D8" pads to eight digits, e.g. 1234 becomes "00001234". With CRLF that
                    // fills the 10 bytes reserved at the start.
                    charPo = lastWritePos.ToString("D8") + "\r\n";
                    m_fileStream[fileStreamIdx].Write(enc.GetBytes(charPo), 0, enc.GetByteCount(charPo));

                    // Flushing after each entry pushes the text and header to the file before the
                    // lock is released.
                    m_fileStream[fileStreamIdx].Flush();
                }
            }
            catch (IOException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Only sets the flag; WriteLog notices it at the start of its next pass.
        /// </summary>
        public void RequestStop()
        {
            m_shouldStop = true;
        }
#endregion PUBLIC

#region IDisposable Members

        /// <summary>
        /// Closes every opened stream under the file lock, so any write in progress finishes first,
        /// then clears the slots. Queues and event handlers are left as they are, and stopping
        /// WriteLog is left to RequestStop.
        /// </summary>
        public void Dispose()
        {
            lock (m_lockFileStream)
            {
                for (int i = 0; i < ALW_NUM_OF_LOG_QUEUE; i++)
                {
                    if (null != m_fileStream[i])
                    {
                        m_fileStream[i].Close();
                        m_fileStream[i] = null;
                    }
                    
                } 
            }
        }

#endregion
    }
}
