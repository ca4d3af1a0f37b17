/*
 * Reads a comma-separated event log text file into EventLog records, one data line at a time.
 * OpenEventLog must succeed first: it opens the file and creates the UTF-8 reader that every read
 * and count method uses. The two counting methods scan from the top and then rewind to position 0,
 * so a following ReadEventLog starts again at the first line. Lines starting with "//" are headers
 * or comments and never become records. Failures return false with a code kept for GetLastError,
 * except in ConvertDataToLog, which sets no code.
 */
namespace EventLogCtrl
{
    using System;
    using System.IO;
    using System.Text;
    using MelveTix;

    internal class EventLogReader
    {
        /// <summary>
        /// Set by OpenEventLog and closed by CloseReader; the read and count methods all go through
        /// streamReader.
        /// </summary>
        private FileStream fileStream;
        private StreamReader streamReader;
        /// <summary>
        /// Counts data lines that ReadEventLog has taken from the stream, including lines too short
        /// to parse.
        /// </summary>
        private int m_currentLine;
        /// <summary>
        /// Holds the code of the most recent failure for GetLastError; it starts at ERR_NONE, the
        /// enum's zero value.
        /// </summary>
        private EventLogError eventLogError;
        /// <summary>
        /// Defaults to 51 unless the constructor sets it; both counting methods overwrite it with
        /// their result.
        /// </summary>
        private int maxNumOfeventLog = 51;
        /// <summary>
        /// Highest channel number DecodeChannelFormat keeps; numbers above it are dropped.
        /// </summary>
        private int maxNumOfChannel = ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM;

        public enum EventLogError
        {
            ERR_NONE,
            ERR_CANNOT_OPEN_FILE,
            ERR_INCORRECT_LINE_LEN,
            ERR_CANNOT_DECODE_DATA,
            ERR_CANNOT_DECODE_DATETIME,
            ERR_RECORDING_LOG_FILE_IS_INCORRECT,
            ERR_END_OF_STREAM, // EOF
            // the name the remote log screen compares with
            ERR_SUCCESS = ERR_NONE
        }

        /// <summary>
        /// One parsed data line, all as strings; field 6 goes to action and field 7 to vaInfoNum,
        /// the reverse of their declaration order.
        /// </summary>
        public class EventLog
        {
            public string eventType;
            public string recordNum;
            public string time;
            public string date;
            public string state;
            public string channel;
            public string vaInfoNum;
            public string action;

            public string active_channel;
            public string media;
            public string ip;
            public string location;
            public string phone;
            public string user_name;
        }

        public EventLogReader(int maxNumOfeventLog)
        {
            this.maxNumOfeventLog = maxNumOfeventLog;
        }

        public EventLogReader()
        {
        }

        /// <summary>
        /// Returns the number after the first "//Maximum Log: " header, or 0 when no line starts
        /// with it; a non-numeric value makes Int32.Parse throw out of this method.
        /// </summary>
        public int GetMaxNumOfEventLog()
        {
            this.maxNumOfeventLog = 0;
            string line = string.Empty;

            // StreamReader buffers ahead, so its buffer is dropped before seeking; otherwise stale
            // buffered text would be read instead of the file start.
            this.streamReader.DiscardBufferedData();
            this.streamReader.BaseStream.Position = 0;
            while ((line = this.streamReader.ReadLine()) != null)
            {
                if (line.IndexOf("//Maximum Log: ") == 0)
                {
                    // The prefix is 15 characters long, so "//Maximum Log: 100" yields 100.
                    this.maxNumOfeventLog = Int32.Parse(line.Substring(15));
                    break;
                }
            }

            // Rewinds so the next ReadEventLog starts from the first line.
            this.streamReader.DiscardBufferedData();
            this.streamReader.BaseStream.Position = 0;
            return this.maxNumOfeventLog;
        }
        /// <summary>
        /// Counts every line not starting with "//", blank lines included, unless a "//" line
        /// containing "Log: " and a valid integer comes first. That integer then replaces the count
        /// and ends the scan; for example, three data lines followed by "//Max Log: 50" return 50.
        /// </summary>
        public int GetNumOfEventLog()
        {
            this.maxNumOfeventLog = 0;
            string line = string.Empty;

            this.streamReader.DiscardBufferedData();
            this.streamReader.BaseStream.Position = 0;
            while ((line = this.streamReader.ReadLine()) != null)
            {
                if (line.IndexOf("//") == 0)
                {
                    if (line.IndexOf("Log: ") >= 0)
                    {
                        String len_string = line.Substring(line.IndexOf("Log: ") + 5);
                        // TryParse sets its out value to 0 on failure, so an unparsable "Log: "
                        // line restarts the count from zero before the scan continues.
                        if (!Int32.TryParse(len_string, out this.maxNumOfeventLog))
                        {
                            continue;
                        }
                        break;
                    }
                    continue;
                }
                else
                {
                    this.maxNumOfeventLog++;
                }
            }

            this.streamReader.DiscardBufferedData();
            this.streamReader.BaseStream.Position = 0;
            return this.maxNumOfeventLog;
        }

        /// <summary>
        /// Closes any file this reader already has open before opening the new one.
        /// </summary>
        public bool OpenEventLog(String filePath)
        {
            try
            {
                CloseReader();
                // File.Open opens read-only and lets other processes keep reading and writing the
                // file until CloseReader. A missing file lands in the catch.
                Console.WriteLine("EventLogReader OpenEventLog-begin");
                //UTF-8
                fileStream = System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The StreamReader also follows a byte order mark in the file if one is present.
                streamReader = new StreamReader(fileStream, Encoding.UTF8);
                Console.WriteLine("EventLogReader OpenEventLog-end");
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("EventLogReader OpenEventLog-exception=" + ex);
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                this.eventLogError = EventLogReader.EventLogError.ERR_CANNOT_OPEN_FILE;
                return false;
            }
        }
        public EventLogReader.EventLogError GetLastError()
        {
            return this.eventLogError;
        }

        /// <summary>
        /// Parses one line passed in, without touching the stream. It returns false for comment
        /// lines, blank lines and lines with fewer than 8 fields, or if an exception occurs.
        /// </summary>
        public bool ConvertDataToLog(ref EventLog log, string data)
        {
            try
            {
                string line = data;
                if (line.IndexOf("//") == 0 || line.Trim() == "") //comment skip
                {
                    return false;
                }
                else
                {
                    String[] eventLog = line.Split(',');

                    // Every field is cleared first, so a reused log object keeps nothing from an
                    // earlier line, even when the optional fields are absent.
                    log.eventType = "";
                    log.recordNum = "";
                    log.time = "";
                    log.date = "";
                    log.state = "";
                    log.channel = "";
                    log.vaInfoNum = "";
                    log.action = "";

                    log.active_channel = "";
                    log.media = "";
                    log.ip = "";
                    log.location = "";
                    log.phone = "";
                    log.user_name = "";

                    if (eventLog.Length >= 8)
                    {
                        log.eventType = eventLog[0];
                        log.recordNum = eventLog[1];
                        log.time = eventLog[2];
                        log.date = eventLog[3];
                        log.state = eventLog[4];
                        log.channel = DecodeChannelFormat(eventLog[5]);
                        log.action = eventLog[6];
                        log.vaInfoNum = eventLog[7];

                        // With 8 to 12 fields only the first eight are set; 13 fields add
                        // active_channel through phone, and 14 or more add user_name.
                        if(eventLog.Length >= 13){
                            log.active_channel = DecodeChannelFormat(eventLog[8]);
                            log.media = eventLog[9];
                            log.ip = eventLog[10];
                            log.location = eventLog[11];
                            log.phone = eventLog[12];
                        }

                        if (eventLog.Length >= 14)
                        {
                            log.user_name = eventLog[13];
                        }

                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Reads forward past comment and blank lines to the next data line and fills log from it.
        /// </summary>
        public bool ReadEventLog(ref EventLog log)
        {
            try
            {
                string line;
                while (!streamReader.EndOfStream
                    && (line = streamReader.ReadLine()) != null)
                {
                    if (line.IndexOf("//") != 0 && line.Trim() != "") //comment, empty line skip
                    {
                        // Short lines are counted and consumed as well, so the next call continues
                        // after a line that failed.
                        this.m_currentLine++;
                        String[] eventLog = line.Split(',');

                        log.eventType = "";
                        log.recordNum = "";
                        log.time = "";
                        log.date = "";
                        log.state = "";
                        log.channel = "";
                        log.vaInfoNum = "";
                        log.action = "";

                        log.active_channel = "";
                        log.media = "";
                        log.ip = "";
                        log.location = "";
                        log.phone = "";
                        log.user_name = "";

                        if (eventLog.Length >= 8)
                        {
                            log.eventType = eventLog[0];
                            log.recordNum = eventLog[1];
                            log.time = eventLog[2];
                            log.date = eventLog[3];
                            log.state = eventLog[4];
                            log.channel = DecodeChannelFormat(eventLog[5]);
                            log.action = eventLog[6];
                            log.vaInfoNum = eventLog[7];

                            if (eventLog.Length >= 13)
                            {
                                log.active_channel = DecodeChannelFormat(eventLog[8]);
                                log.media = eventLog[9];
                                log.ip = eventLog[10];
                                log.location = eventLog[11];
                                log.phone = eventLog[12];
                            }
                            if (eventLog.Length >= 14)
                            {
                                log.user_name = eventLog[13];
                            }

                            return true;
                        }

                        // The bad line is already consumed; the caller can read on or stop.
                        this.eventLogError = EventLogError.ERR_INCORRECT_LINE_LEN;
                        return false;
                    }
                }

                // Running out of lines is reported as ERR_END_OF_STREAM, which callers can tell
                // apart from a parse failure.
                if (streamReader.EndOfStream)
                {
                    this.eventLogError = EventLogError.ERR_END_OF_STREAM;
                    return false;
                }

                // Reached only if ReadLine returns null while EndOfStream still reports false.
                this.eventLogError = EventLogError.ERR_RECORDING_LOG_FILE_IS_INCORRECT;
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a reader that was never opened, is reported as
                // ERR_CANNOT_DECODE_DATA.
                this.eventLogError = EventLogError.ERR_CANNOT_DECODE_DATA;
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

        /// <summary>
        /// An empty input returns "", and a value with no comma comes back unchanged. Otherwise the
        /// entries are matched in order against 1 up to maxNumOfChannel, and the matches are joined
        /// with commas. If an exception occurs, the input comes back unchanged.
        /// </summary>
        public string DecodeChannelFormat(string event_log)
        {
            int ch;
            string results = "";
            if (event_log != "")
            {
                try
                {
                    string[] multi_channel_string = event_log.Split(',');
                    if (multi_channel_string.Length == 1) //if data no exist "," , return;
                    {
                        return event_log;
                    }

                    int ch_pos = 0;
                    // The position in the list only advances on a match, so entries must be
                    // ascending. With the limit at least 5, "2,5" gives "2,5", "5,2" gives "5",
                    // and "2,2" gives "2".
                    for (int i = 1; i <= this.maxNumOfChannel; i++)
                    {
                        if (ch_pos < multi_channel_string.Length)
                        {
                            int tmp = 0;
                            // A non-numeric entry never matches and blocks every entry after it,
                            // so "1,x,3" gives "1".
                            if (Int32.TryParse(multi_channel_string[ch_pos], out tmp))
                            {
                                ch = Int32.Parse(multi_channel_string[ch_pos]);
                                if (i == ch)
                                {
                                    results += i + ",";
                                    ch_pos++;
                                }
                            }
                        }
                    }
                    if (results != "" && results.EndsWith(","))
                    {
                        // Removes the comma added after the last kept channel, so "2,5," becomes
                        // "2,5".
                        results = results.Substring(0, results.Length - 1);
                    }
                }
                catch
                {
                    results = event_log;
                }
            }
            return results;
        }

        /// <summary>
        /// Closes both the reader and the stream; the fields still hold the closed objects
        /// afterwards.
        /// </summary>
        public void CloseReader()
        {
            Console.WriteLine("EventLogReader CloseReader-begin");
            if (this.streamReader != null)
            {
                Console.WriteLine("EventLogReader CloseReader-streamReader");
                // Closing the StreamReader also closes fileStream, and closing it again below has
                // no further effect.
                this.streamReader.Close();
            }
            if (this.fileStream != null)
            {
                Console.WriteLine("EventLogReader CloseReader-fileStream");
                this.fileStream.Close();
            }
            Console.WriteLine("EventLogReader CloseReader-end");
        }
    }
}
