/*
 * Exports a site-matrix patrol schedule dataset to a tab-separated text file and imports such a
 * file back to the server, each on its own BackgroundWorker. Export fetches a three-table DataSet
 * through the blocking client and writes a version section, a schedule section (T2001 rows) and a
 * view-list section (T3001 rows), separated by blank lines. Import checks the version lines, then
 * rewinds and skips to the first blank line. It reads the schedule rows and lets the user map site
 * matrices and monitors in a dialog on an STA thread. It then deletes and re-adds schedules on the
 * server and finally attaches the view-list rows. Both paths share m_filename and m_errorMsg, and
 * the completion handlers report m_errorMsg as an int, so each worker must set it before
 * returning.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;


namespace VV
{
    class SiteMatrixPatrolScheduleExportManager
    {

        /// <summary>
        /// Backing delegates for the explicit event accessors below. They are raised from the
        /// RunWorkerCompleted handlers, which BackgroundWorker runs on the synchronization context
        /// captured by RunWorkerAsync, such as the UI thread when started from a form.
        /// </summary>
        private ExportFinishedEvent onExportFinishedEvent;
        private ImportFinishedEvent onImportFinishedEvent;
        private HaveSiteMatrixPatrolScheduleReveivedEvent onHaveSiteMatrixPatrolScheduleReveivedEvent;
        /// <summary>
        /// Writes to the server (delete, add schedule, add view list, cleanup) go straight through
        /// m_ic. Reads go through blockingVVIC, which wraps the same client and waits up to a
        /// timeout for each reply.
        /// </summary>
        private IC.VVInfoClient m_ic;
        private BlockingVVIC blockingVVIC;
        /// <summary>
        /// Filled by the export worker and read by writeToFile. The export needs at least three
        /// tables, and their columns are read by position, not by name.
        /// </summary>
        private DataSet m_patrolData;
        /// <summary>
        /// Set by the dialog thread to report OK or cancel and read by the import worker after
        /// Join. The import then resets it and reuses it to remember that the user confirmed
        /// deleting existing schedules.
        /// </summary>
        private bool smPatrolScheduleAddingFlag = false;
        /// <summary>
        /// Shared result code of whichever worker ran last. Both workers write it, and the
        /// completion handlers pass it on cast to int.
        /// </summary>
        private SiteAccountExportManager.ErrorMessage m_errorMsg;

        public delegate void ExportFinishedEvent(object sender, int errorCode);
        public delegate void HaveSiteMatrixPatrolScheduleReveivedEvent(object sender, bool haveSiteMatrixPatrolSchedule);
        public delegate void ImportFinishedEvent(object sender, int error);

        public event ExportFinishedEvent OnExportFinishedEvent
        {
            add { onExportFinishedEvent += value; }
            remove { onExportFinishedEvent -= value; }
        }
        public event ImportFinishedEvent OnImportFinishedEvent
        {
            add { onImportFinishedEvent += value; }
            remove { onImportFinishedEvent -= value; }
        }

        public event HaveSiteMatrixPatrolScheduleReveivedEvent OnHaveSiteMatrixPatrolScheduleReveivedEvent
        {
            add { onHaveSiteMatrixPatrolScheduleReveivedEvent += value; }
            remove { onHaveSiteMatrixPatrolScheduleReveivedEvent -= value; }
        }

        public const string VERSION = "1.00.00";
        private int m_maxNumOfPatrolScheduleAlloweded = 10000;
        /// <summary>
        /// Timeout in milliseconds for each blocking read. The import makes six blocking calls in
        /// sequence, so at one minute each it can wait up to six minutes before anything fails.
        /// </summary>
        private int BLOCKING_TIME = 60000;
        /// <summary>
        /// Used with InvariantCulture on both export and import so the text round-trips regardless
        /// of the machine's locale. For example, a quarter past two in the afternoon is written
        /// with the time part 14:15:00.
        /// </summary>
        private string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// The dialog thread signals this when the dialog closes. The import worker waits on it for
        /// at most 30000 ms.
        /// </summary>
        private AutoResetEvent m_autoResetEvent = new AutoResetEvent(false);

        private BackgroundWorker m_exportThread = new BackgroundWorker();
        private BackgroundWorker m_importThread = new BackgroundWorker();
        private string m_filename = string.Empty;
        /// <summary>
        /// Members are numbered from 0 upward, so ERR_NONE is 0, ERR_CANNOT_OPEN_FILE is 1 and
        /// ERR_PROCESS_FAIL is 5.
        /// </summary>
        public enum ErrorMessage
        {
            ERR_NONE = 0,
            ERR_CANNOT_OPEN_FILE,
            ERR_IMPORT_FILE_IS_INCORRECT,
            ERR_IMPORT_FILE_IS_WRONG_VERSION,
            ERR_IMPORT_FILE_FORMATE_IS_INCORRECT,
            ERR_PROCESS_FAIL,
            ERR_CANNOT_FIND_TABLE
        }

        /// <summary>
        /// Wires each worker's DoWork and RunWorkerCompleted handlers once, so Export and Import
        /// only need to start the workers. blockingVVIC wraps the same client instance as m_ic.
        /// </summary>
        public SiteMatrixPatrolScheduleExportManager(IC.VVInfoClient ic)
        {
            m_ic = ic;
            blockingVVIC = new BlockingVVIC(m_ic);
            m_exportThread = new BackgroundWorker();
            m_exportThread.DoWork += new DoWorkEventHandler(m_exportThread_DoWork);
            m_exportThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_exportThread_RunWorkerCompleted);
            m_importThread = new BackgroundWorker();
            m_importThread.DoWork += new DoWorkEventHandler(m_importThread_DoWork);
            m_importThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_importThread_RunWorkerCompleted);
        }

        public void SetMaxNumOfSiteAlloweded(int value)
        {
            m_maxNumOfPatrolScheduleAlloweded = value;
        }

        /// <summary>
        /// DoWork catches its own exceptions, so the outcome comes from m_errorMsg rather than from
        /// e.Error.
        /// </summary>
        private void m_exportThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (onExportFinishedEvent != null) onExportFinishedEvent(this, (int)m_errorMsg);
        }

        private void m_importThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (onImportFinishedEvent != null) onImportFinishedEvent(this, (int)m_errorMsg);
        }

        /// <summary>
        /// Fetches the data and then writes it. If the fetch throws, writeToFile is not reached and
        /// the target file is left untouched.
        /// </summary>
        private void m_exportThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Blocks for up to BLOCKING_TIME milliseconds. If that fails, the exception is
                // logged and m_errorMsg reports ERR_PROCESS_FAIL.
                m_patrolData = blockingVVIC.BlockingGetSiteMatrixPatrolSchedule(BLOCKING_TIME);
                writeToFile();
            }
            catch (Exception ex)
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Returns true only when the export worker was started. It returns false if the worker is
        /// already running or starting it throws. The actual result arrives later through
        /// OnExportFinishedEvent.
        /// </summary>
        public bool Export(string filePath)
        {
            try
            {
                m_filename = filePath;
                if (!m_exportThread.IsBusy)
                {
                    m_exportThread.RunWorkerAsync();
                    return true;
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
        /// textBox holds the path of the file to read. Returns false without starting anything
        /// while an import is still running. The result arrives through OnImportFinishedEvent.
        /// </summary>
        public bool Import(string textBox)
        {
            m_filename = textBox;
            if (!m_importThread.IsBusy)
            {
                m_importThread.RunWorkerAsync();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overwrites the file (append is false) as UTF-16 text. Every record is a tag, a field
        /// count, the fields and the ***end*** marker, all tab-separated. ERR_NONE is set only
        /// after all three sections are written. Any exception, including a bad date value or a
        /// missing table, ends the write and is reported as ERR_CANNOT_OPEN_FILE, leaving whatever
        /// was already written in the file.
        /// </summary>
        public void writeToFile()
        {
            try
            {
                using (StreamWriter outFile = new StreamWriter(m_filename, false, Encoding.Unicode))
                {
                    //version
                    string patrolLine = string.Empty;
                    string strLine = "";
                    // This line is exactly 25 characters: T1000 (5), tab, 1, tab, Version (7), tab
                    // and ***end*** (9). The import compares the first 25 characters of line one
                    // against it.
                    strLine += "T1000\t1\tVersion\t***end***";
                    outFile.WriteLine(strLine);
                    strLine = "";
                    // The import splits this line on tabs and requires field 2 to equal VERSION
                    // exactly, so changing VERSION makes older files fail with the wrong-version
                    // code.
                    strLine += "T1001\t1\t" + VERSION + "\t***end***";
                    outFile.WriteLine(strLine);
                    // This blank line ends the version section. The import's skip loop reads up to
                    // and including the first empty line, so removing it would make the import
                    // skip the schedule rows as well.
                    outFile.WriteLine();

                    MelveTix.AsyncLogWriter.logMessage(this, "Write patrol schedule setting table.");
                    //site matrix monitor patrol header
                    MelveTix.AsyncLogWriter.logMessage(this, "Write patrol schedule table.");
                    strLine = "";
                    // The import ignores this header line because its schedule loop acts only on
                    // lines tagged T2001.
                    strLine += "T2000\t11\tdescription\tViewInterval\tPatrolInterval\tStartTime\tEndtime\tDay\tEventPriority\tViewCount" +
                        "\tGroup_name\tSiteMatrixName\tMonitorID\t***end***";
                    outFile.WriteLine(strLine);
                    //site matrix monitor patrol data
                    for (short i = 0; i < m_patrolData.Tables[0].Rows.Count; i++)
                    {
                        // Each row is tag, count 11, columns 0 to 10 and the marker. Split on
                        // tabs, that gives Items[0] as T2001, Items[1] as 11, Items[2] to
                        // Items[12] as the columns and Items[13] as ***end***, which is where the
                        // import looks for the marker (2 + 11).
                        outFile.Write("T2001\t11\t");
                        // Text columns are written as-is, so they must not contain tabs. A line
                        // break inside a value splits the row across lines, and the import joins
                        // those lines back together.
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[0].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[1].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[2].ToString());
                        outFile.Write('\t');
                        // Columns 3 and 4 are converted to DateTime and written in DATE_FORMAT so
                        // the import can parse them with the same format. A value that is not a
                        // date throws and stops the export.
                        outFile.Write(Convert.ToDateTime(m_patrolData.Tables[0].Rows[i].ItemArray[3], m_cultureInfo).ToString(DATE_FORMAT, m_cultureInfo));
                        outFile.Write('\t');
                        outFile.Write(Convert.ToDateTime(m_patrolData.Tables[0].Rows[i].ItemArray[4], m_cultureInfo).ToString(DATE_FORMAT, m_cultureInfo));
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[5].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[6].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[7].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[8].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[9].ToString());
                        outFile.Write('\t');
                        outFile.Write(m_patrolData.Tables[0].Rows[i].ItemArray[10].ToString());
                        outFile.Write('\t');
                        outFile.Write("***end***");
                        outFile.WriteLine();
                    }

                    //Site Matrix view patrol data
                    MelveTix.AsyncLogWriter.logMessage(this, "Write patrol view list table.");
                    strLine = "";
                    // Writes an empty line to end the schedule section. The import's schedule loop
                    // stops on it, which leaves the reader positioned at the T3000 header.
                    outFile.WriteLine(strLine);
                    strLine += "T3000\t5\tNode_Name\tDescription\tIsSite\tMonitorName"
                        + "\tSiteMatrixName" +
                        "\t***end***";
                    outFile.WriteLine(strLine);
                    // The group-video and site view rows are both tagged T3001 with five fields,
                    // so the import reads them as one list. The third field, IsSite, tells them
                    // apart.
                    if (m_patrolData.Tables[1].Rows.Count > 0)
                    {
                        // The row count comes from the table named GroupVideoView while the rows
                        // are read from Tables[1], so the two must be the same table. The same
                        // applies below to Site and Tables[2].
                        for (short i = 0; i < m_patrolData.Tables["GroupVideoView"].Rows.Count; i++)
                        {
                            outFile.Write("T3001\t5\t");
                            outFile.Write(m_patrolData.Tables[1].Rows[i].ItemArray[0].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[1].Rows[i].ItemArray[1].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[1].Rows[i].ItemArray[2].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[1].Rows[i].ItemArray[3].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[1].Rows[i].ItemArray[4].ToString());
                            outFile.Write('\t');
                            outFile.Write("***end***");
                            outFile.WriteLine();
                        }
                    }

                    if (m_patrolData.Tables[2].Rows.Count > 0)
                    {
                        for (short i = 0; i < m_patrolData.Tables["Site"].Rows.Count; i++)
                        {
                            outFile.Write("T3001\t5\t");
                            outFile.Write(m_patrolData.Tables[2].Rows[i].ItemArray[0].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[2].Rows[i].ItemArray[1].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[2].Rows[i].ItemArray[2].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[2].Rows[i].ItemArray[3].ToString());
                            outFile.Write('\t');
                            outFile.Write(m_patrolData.Tables[2].Rows[i].ItemArray[4].ToString());
                            outFile.Write('\t');
                            outFile.Write("***end***");
                            outFile.WriteLine();
                        }
                    }
                    // Reached only after every section is written, inside the using block.
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                }
            }
            catch (IOException ex)
            {
                // An IOException covers failure to create or write the file. Every other exception
                // below is reported with the same code.
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }
            catch (Exception ex)
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                MelveTix.AsyncLogWriter.logCatch(this, ex);
            }

        }

        /// <summary>
        /// Pairs a group id with its name. A new instance starts with 0 and an empty string.
        /// </summary>
        public class GroupInfo
        {
            public int groupID;
            public string groupName;
            public GroupInfo()
            {
                groupID = 0;
                groupName = string.Empty;
            }
        }

        private void m_importThread_DoWork(object sender, DoWorkEventArgs e)
        {
            RegistrationManager rm = new RegistrationManager();
            try
            {
                // Set before the file is opened. If the StreamReader constructor throws, the catch
                // keeps this code, because the catch only replaces ERR_NONE.
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                // This StreamReader constructor detects byte order marks, so a file written by
                // writeToFile in UTF-16 is read as UTF-16 despite Encoding.Default.
                using (StreamReader inFile = new StreamReader(m_filename, Encoding.Default))
                {
                    // From here on, an unexpected exception is mapped to the format-error code by
                    // the catch.
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;

                    //Get all patrol schedule on VV
                    GarraRex.Objects.PatrolList[] patrolInfos = blockingVVIC.BlockingGetAllPatrolSchedule(BLOCKING_TIME, true);

                    //Check the import file's version
                    string stringRead = inFile.ReadLine();
                    // The first line must be at least 25 characters long. A shorter line throws
                    // ArgumentOutOfRangeException, and an empty file gives null and throws here.
                    // Both end up as ERR_IMPORT_FILE_FORMATE_IS_INCORRECT.
                    stringRead = stringRead.Substring(0, 25);
                    bool result = stringRead.Equals("T1000\t1\tVersion\t***end***");
                    if (!result)
                    {
                        m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_INCORRECT;
                        return;
                    }
                    // Field 2 is the version. For the line written by export, version[2] is
                    // VERSION. A line with fewer than three fields throws and is reported as a
                    // format error.
                    stringRead = inFile.ReadLine();
                    string[] version = stringRead.Split('\t');

                    string preVersion = version[2];

                    result = version[2].Equals(VERSION) || version[2].Equals(VERSION);
                    if (!result)
                    {
                        m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                        return;
                    }
                    // CountLines reads to the end of the stream and leaves the reader's buffer
                    // fully consumed. After the rewind, the next ReadLine therefore refills from
                    // byte 0, and the skip loop below rereads the version lines from the start.
                    CountLines(inFile);
                    inFile.BaseStream.Position = 0;
                    string s;
                    // Consumes lines up to and including the first empty line, which is the blank
                    // after the version section, so the next read returns the T2000 header. If the
                    // file has no empty line, this reaches the end of the stream and both loops
                    // below read nothing.
                    do
                    {
                        s = inFile.ReadLine();
                        stringRead = s;
                    }
                    while (s != null && s != "");

                    PatrolScheduleExportManager.GroupInfo[] groupInfo = blockingVVIC.BlockingGetGroupInfo(BLOCKING_TIME);
                    PatrolEnableSetting patrolEnableSetting = new PatrolEnableSetting();
                    string currGroupName = string.Empty;

                    // Save PatrolSchedule.
                    MelveTix.AsyncLogWriter.logMessage(this, "Read patrol schedule table.");
                    List<GarraRex.Objects.PatrolList> patrolList = new List<GarraRex.Objects.PatrolList>();
                    List<GarraRex.Objects.SiteMatrixMonitorObj> inMonObjs = new List<GarraRex.Objects.SiteMatrixMonitorObj>();
                    List<GarraRex.Objects.TableSiteMatrix> siteMatrixList = blockingVVIC.BlockingGetSiteMatrix(BLOCKING_TIME);
                    // Stops at the empty line that ends the schedule section, or at the end of the
                    // file.
                    while ((stringRead = inFile.ReadLine()) != null && stringRead != "")
                    {
                        GarraRex.Objects.PatrolList tmpPatrolList;
                        bool groupInfoMissing = false;
                        string groupStringID = string.Empty;
                        int realGroupID = 0;
                        string[] Items = stringRead.Split('\t');
                        result = Items[0].Equals("T2001");
                        if (result)
                        {
                            // For a row written by export, Items[1] is 11, so lineCount is 13 and
                            // Items[13] must hold the marker. A count that is not a number throws
                            // and is reported as a format error.
                            int lineCount = 2 + Convert.ToInt32(Items[1]);
                            // A description that contains a line break is split across physical
                            // lines. Following lines are joined back with CRLF until enough
                            // tab-separated fields are present. If end of file comes first,
                            // the joining stops and the row is reported as a format error.
                            if (Items.Length < lineCount)
                            {
                                string tmp;
                                do
                                {
                                    tmp = stringRead;
                                    stringRead = inFile.ReadLine();
                                    if (stringRead == null) break;
                                    stringRead = tmp + "\r\n" + stringRead;
                                    Items = stringRead.Split('\t');
                                }
                                while (Items.Length < lineCount);
                            }
                            // A row whose field at lineCount is not the marker is skipped without
                            // changing m_errorMsg.
                            result = Items[lineCount].Equals("***end***");
                            if (result)
                            {
                                groupStringID = Items[2];
                                currGroupName = Items[10];
                                // Without group info, every schedule row shows a message box and
                                // is skipped. m_errorMsg becomes ERR_PROCESS_FAIL, which the catch
                                // will not overwrite.
                                if (groupInfo == null)
                                {
                                    groupInfoMissing = true;
                                    MessageBox.Show("No group info");
                                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;

                                }
                                else
                                {
                                    // groupInfoMissing is set to true only when groupInfo is null.
                                    // A group name with no match therefore still keeps the row,
                                    // with realGroupID left at 0.
                                    for (int i = 0; i < groupInfo.Length; i++)
                                    {
                                        if (groupInfo[i].groupName == currGroupName)
                                        {
                                            realGroupID = groupInfo[i].groupID;
                                            groupInfoMissing = false;
                                            break;
                                        }
                                    }
                                }
                                if (!groupInfoMissing)
                                {

                                    tmpPatrolList = new GarraRex.Objects.PatrolList();
                                    // Items[2] to Items[12] map to export columns 0 to 10.
                                    // Items[10] is the group name, Items[11] the site matrix name
                                    // and Items[12] the monitor.
                                    tmpPatrolList.desc = Items[2];
                                    tmpPatrolList.viewInterval = Convert.ToInt32(Items[3]);
                                    tmpPatrolList.patrolInterval = Convert.ToInt32(Items[4]);
                                    tmpPatrolList.startTime = EnvironmentManager.ConvertDateTimeStringToDateTime(Items[5], DATE_FORMAT);
                                    tmpPatrolList.endTime = EnvironmentManager.ConvertDateTimeStringToDateTime(Items[6], DATE_FORMAT);
                                    tmpPatrolList.day = Convert.ToInt32(Items[7]);
                                    tmpPatrolList.eventPriority = Convert.ToInt32(Items[8]);
                                    tmpPatrolList.count = Convert.ToInt32(Items[9]);
                                    tmpPatrolList.groupID = realGroupID.ToString();
                                    // Packs the site matrix name and monitor into one string as
                                    // name=monitor. The add loop splits it on '=' and compares
                                    // parts 0 and 1.
                                    tmpPatrolList.ID = Items[11] + "=" + Items[12];
                                    patrolList.Add(tmpPatrolList);
                                    // A new monitor entry starts only when the site matrix or
                                    // monitor differs from the last entry, so consecutive rows are
                                    // grouped together. For example, rows for A/1, A/1, B/2 and
                                    // A/1 produce three entries: A/1 with two schedules, B/2 and
                                    // A/1.
                                    if (inMonObjs.Count == 0 || !inMonObjs[inMonObjs.Count - 1].SiteMatrixName.Equals(Items[11]) || !inMonObjs[inMonObjs.Count - 1].MonitorName.Equals(Items[12]))
                                    {
                                        // The Prev fields keep the names from the file for
                                        // matching after the dialog. The later loops read
                                        // SiteMatrixID and MonitorID and skip any entry where
                                        // either is -1.
                                        GarraRex.Objects.SiteMatrixMonitorObj inMonObj = new GarraRex.Objects.SiteMatrixMonitorObj();
                                        inMonObj.SiteMatrixName = Items[11];
                                        inMonObj.MonitorName = Items[12];
                                        inMonObj.PrevSiteMatrixName = Items[11];
                                        inMonObj.PrevMonitorName = Items[12];
                                        inMonObjs.Add(inMonObj);
                                    }
                                    if (inMonObjs.Count > 0)
                                    {
                                        // Attaches the schedule description to the last entry,
                                        // which is the one that matches this row's site matrix and
                                        // monitor.
                                        inMonObjs[inMonObjs.Count - 1].PatrolScheduleName.Add(tmpPatrolList.desc);
                                    }
                                }//if (!groupInfoMissing)
                            }//if (result)
                        } //if (result)
                    } //while ((stringRead = inFile.ReadLine()) != null)

                    // The dialog runs on its own STA thread because WinForms dialogs need a
                    // single-threaded apartment, while BackgroundWorker runs on thread-pool
                    // threads, which are MTA.
                    Thread tmpThread = new Thread(delegate() { showSiteMatrixBackupForm(inMonObjs, siteMatrixList); });
                    tmpThread.SetApartmentState(ApartmentState.STA);
                    tmpThread.Start();
                    // Waits up to 30000 ms for the signal. Join then waits until the dialog thread
                    // has ended in any case, so the flag read below reflects the dialog result.
                    m_autoResetEvent.WaitOne(30000);
                    tmpThread.Join();

                    // If the dialog was cancelled, the import returns before anything is deleted
                    // or added. Because the return leaves the try block, the cleanup call at the
                    // end is skipped too, and m_errorMsg keeps its current value.
                    if (!smPatrolScheduleAddingFlag)
                    {
                        return;
                    }

                    // The flag now means the user has confirmed deletion. Resetting it makes the
                    // prompt appear once, at the first mapped entry.
                    smPatrolScheduleAddingFlag = false;
                    for (int i = 0; i < inMonObjs.Count; i++)
                    {
                        if (inMonObjs[i].SiteMatrixID != -1 && inMonObjs[i].MonitorID != -1)
                        {
                            if (!smPatrolScheduleAddingFlag)
                            {
                                // Answering No returns before any deletion. Answering Yes deletes
                                // for this entry and for every later mapped entry without asking
                                // again.
                                if (MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Importing siteMATRIX patrol schedule infomation need to delete the existing siteMATRIX patrol schedule infomation first. Are you sure?"), LangTranslationLib.LangTranslator.Translate("Delete"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    smPatrolScheduleAddingFlag = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // Monitor IDs are sent to the server as MonitorID + 1 here, in
                            // AddPatrolSchedule and in the view-list MonID. For example, a mapped
                            // MonitorID of 0 is sent as 1.
                            m_ic.DeleteSiteMatrixPatrolScheduleByMon(inMonObjs[i].SiteMatrixID, inMonObjs[i].MonitorID + 1);
                        }
                    }

                    //Add patrol schedule to VV
                    for (int i = 0; i < inMonObjs.Count; i++)
                    {
                        // For each mapped entry and each of its schedule names, the first parsed
                        // schedule with that description and the same original site matrix and
                        // monitor is added, and the break stops the search there.
                        if (inMonObjs[i].SiteMatrixID != -1 && inMonObjs[i].MonitorID != -1)
                        {
                            for (int j = 0; j < inMonObjs[i].PatrolScheduleName.Count; j++)
                            {
                                for (int k = 0; k < patrolList.Count; k++)
                                {
                                    string[] siteNameMonID = patrolList[k].ID.Split('=');
                                    if (patrolList[k].desc.Equals(inMonObjs[i].PatrolScheduleName[j]) && inMonObjs[i].PrevSiteMatrixName.Equals(siteNameMonID[0]) && inMonObjs[i].PrevMonitorName.Equals(siteNameMonID[1]))
                                    {

                                        m_ic.AddPatrolSchedule(patrolList[k].desc, patrolList[k].groupID,
                                        patrolList[k].startTime.ToString(DATE_FORMAT, m_cultureInfo), patrolList[k].endTime.ToString(DATE_FORMAT, m_cultureInfo), patrolList[k].viewInterval.ToString(),
                                        patrolList[k].patrolInterval.ToString(), patrolList[k].creatTime.ToString(DATE_FORMAT, m_cultureInfo), patrolList[k].day.ToString(), patrolList[k].eventPriority.ToString(),
                                        patrolList[k].count.ToString(), inMonObjs[i].SiteMatrixID.ToString(), (inMonObjs[i].MonitorID + 1).ToString());
                                        break;
                                    }
                                }

                            }
                        }
                    }

                    // Reading continues from where the schedule loop stopped, just past the empty
                    // line. The T3000 header comes next and is ignored by the tag check.
                    MelveTix.AsyncLogWriter.logMessage(this, "Read patrol view list table.");
                    //Get all console's patrol info.
                    patrolInfos = blockingVVIC.BlockingGetAllPatrolSchedule(BLOCKING_TIME, true);
                    GarraRex.Objects.VideoViewNode[] groupVideos = blockingVVIC.BlockingGetGroupVideoView(BLOCKING_TIME);
                    GarraRex.Objects.SiteObj[] sites = blockingVVIC.BlockingGetSite(BLOCKING_TIME);


                    // Save PatrolList.
                    while ((stringRead = inFile.ReadLine()) != null && stringRead != "")
                    {
                        GarraRex.Objects.PatrolNode patrolNode = new GarraRex.Objects.PatrolNode();
                        bool patrolInfoExist = false;
                        string node = string.Empty;
                        string nodeFile = string.Empty;
                        string nodeMonitor = string.Empty;
                        int nodeFileSiteMatrixID = -1;
                        currGroupName = string.Empty;
                        string[] Items = stringRead.Split('\t');
                        result = Items[0].Equals("T3001");

                        if (result)
                        {
                            // For a view row, Items[1] is 5, so lineCount is 7 and Items[7] must
                            // be the marker.
                            int lineCount = 2 + Convert.ToInt32(Items[1]);// Items[1] is item count
                            if (Items.Length < lineCount)
                            {
                                string tmp;
                                do
                                {
                                    tmp = stringRead;
                                    stringRead = inFile.ReadLine();
                                    if (stringRead == null) break;
                                    stringRead = tmp + "\r\n" + stringRead;
                                    Items = stringRead.Split('\t');
                                }
                                while (Items.Length < lineCount);
                            }
                            result = Items[lineCount].Equals("***end***");
                            if (result)
                            {
                                // The fields are read in order: node name, schedule description,
                                // IsSite, monitor number and site matrix name. Convert.ToBoolean
                                // accepts only true or false in any letter case, and the monitor
                                // number must be an integer. Anything else throws and is reported
                                // as a format error.
                                int item = 2;
                                nodeFile = Items[item++];
                                node = Items[item++];
                                patrolNode.IsSite = Convert.ToBoolean(Items[item++]);
                                patrolNode.MonID = Convert.ToInt32(Items[item++]);
                                nodeMonitor = Items[item++];
                                // When the list is null, patrolInfoExist is set to true. The
                                // search below then throws on patrolInfos.Length, and the catch
                                // keeps ERR_PROCESS_FAIL.
                                if (patrolInfos == null)
                                {
                                    patrolInfoExist = true;
                                    MessageBox.Show("No  patrol schedule info");
                                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                                }

                                int inMonObjsCount = 0;
                                for (int i = 0; i < inMonObjs.Count; i++)
                                {
                                    for (int j = 0; j < inMonObjs[i].PatrolScheduleName.Count; j++)
                                    {

                                        // A row matches a monitor entry when its description is
                                        // one of the entry's schedule names, its monitor number
                                        // equals the entry's original monitor name parsed as an
                                        // int, and its site matrix name matches. There is no
                                        // break, so the last match wins. nodeFileSiteMatrixID
                                        // stays -1 when nothing matches.
                                        if (node.Equals(inMonObjs[i].PatrolScheduleName[j]) && patrolNode.MonID.Equals(Convert.ToInt32(inMonObjs[i].PrevMonitorName)) && nodeMonitor.Equals(inMonObjs[i].PrevSiteMatrixName))
                                        {
                                            patrolNode.MonID = inMonObjs[i].MonitorID + 1;
                                            nodeFileSiteMatrixID = inMonObjs[i].SiteMatrixID;
                                        }
                                    }
                                }

                                // Looks up the server schedule by description, remapped monitor ID
                                // and mapped site matrix ID, and takes its server ID.
                                for (int i = 0; i < patrolInfos.Length; i++)
                                {
                                    if (patrolInfos[i].desc == node && patrolInfos[i].monitorID == patrolNode.MonID && patrolInfos[i].siteMatrixID == nodeFileSiteMatrixID)
                                    {
                                        patrolNode.PatrolScheduleID = patrolInfos[i].ID;
                                        patrolInfoExist = false;
                                        break;
                                    }
                                }

                                // The node is resolved by name among the sites or among the group
                                // video views, depending on IsSite. The first name match supplies
                                // NodeID.
                                if (patrolNode.IsSite)
                                {
                                    for (int j = 0; j < sites.Length; j++)
                                    {
                                        if (sites[j].Name == nodeFile)
                                        {
                                            patrolNode.NodeID = sites[j].SiteID;
                                            patrolInfoExist = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < groupVideos.Length; j++)
                                    {
                                        if (groupVideos[j].name == nodeFile)
                                        {
                                            patrolNode.NodeID = groupVideos[j].ID;
                                            patrolInfoExist = false;
                                            break;
                                        }
                                    }
                                }
                                // patrolInfoExist is set to true only when the schedule list is
                                // null, and any match clears it again. The view is added only when
                                // NodeID is not the empty string.
                                if (!patrolInfoExist && patrolNode.NodeID != "")
                                {
                                    m_ic.AddViewList(patrolNode.PatrolScheduleID, patrolNode.NodeID, patrolNode.IsSite, patrolNode.MonID.ToString());
                                }

                            }
                        }
                    }
                }
                MelveTix.AsyncLogWriter.logMessage(this, "patrol schedule import done.");
                //Delete the patrol schedule which does not has any sites and views.
                MelveTix.AsyncLogWriter.logMessage(this, "Clear the patrol schedule which does not has any sites and views.");
                // Runs only when the import got this far without an exception or an early return.
                // It asks the server to remove every schedule that has no sites and no views.
                m_ic.DelPatrolScheduleWithoutSitesViews();
            }
            catch (Exception ex)
            {
                MelveTix.AsyncLogWriter.logCatch(this, ex);
                // Keeps an error code that was already set, such as ERR_PROCESS_FAIL or
                // ERR_CANNOT_OPEN_FILE, and maps an unexpected failure after a clean start to the
                // format-error code.
                if ((int)m_errorMsg == (int)SiteAccountExportManager.ErrorMessage.ERR_NONE)
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
            }
        }

        /// <summary>
        /// Holds a group id and an enable flag, which start at -1 and false.
        /// </summary>
        public class PatrolEnableSetting
        {
            public bool isPatrolEnable;
            public int groupID = -1;
            public PatrolEnableSetting()
            {
                groupID = -1;
                isPatrolEnable = false;
            }
        }

        /// <summary>
        /// Runs on the STA thread started by the import worker. OK sets the flag to true, and any
        /// other dialog result sets it to false. Set then releases the worker's WaitOne, just
        /// before this thread ends and the worker's Join returns.
        /// </summary>
        private void showSiteMatrixBackupForm(List<GarraRex.Objects.SiteMatrixMonitorObj> inMonObjs, List<GarraRex.Objects.TableSiteMatrix> siteMatrixList)
        {
            SiteMatrixBackupForm smBackupTool = new SiteMatrixBackupForm();
            smBackupTool.buildGridView(inMonObjs, siteMatrixList);
            if (smBackupTool.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                smPatrolScheduleAddingFlag = true;
            }
            else
            {
                smPatrolScheduleAddingFlag = false;
            }
            m_autoResetEvent.Set();
        }

        /// <summary>
        /// Reads every remaining line until ReadLine returns null. The import relies on the reader
        /// being at the end of the stream with its buffer consumed before it rewinds.
        /// </summary>
        public void CountLines(StreamReader sr)
        {
            string stringRead = string.Empty;
            while ((stringRead = sr.ReadLine()) != null)
            {
                string[] Items = stringRead.Split('\t');
                if (Items[0].Equals("T2001"))
                {
                }
            }
        }

        /// <summary>
        /// Each call adds another handler before sending the query. After two calls, a single reply
        /// raises OnHaveSiteMatrixPatrolScheduleReveivedEvent twice.
        /// </summary>
        public void getIsSiteMatrixPatrolScheduleHasRecord()
        {
            blockingVVIC.OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent += new BlockingVVIC.IsSiteMatrixPatrolScheduleHasRecordReveivedEvent(blockingVVIC_OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent);
            blockingVVIC.GetIsHasSiteMatrixPatrolSchedule();
        }

        /// <summary>
        /// Forwards the server's answer with this manager as the sender, so subscribers never see
        /// the blocking client.
        /// </summary>
        private void blockingVVIC_OnIsSiteMatrixPatrolScheduleHasRecordReveivedEvent(object sender, bool isSiteMatrixPatrolScheduleHasRecord)
        {
            if (onHaveSiteMatrixPatrolScheduleReveivedEvent != null) onHaveSiteMatrixPatrolScheduleReveivedEvent(this, isSiteMatrixPatrolScheduleHasRecord);
        }
    }
}
