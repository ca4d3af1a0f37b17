/*
 * Exports patrol schedule data to a tab-separated UTF-16 text file and imports such a file back
 * into the server through IC.VVInfoClient, running each direction on its own BackgroundWorker.
 * Export fetches a DataSet of four tables with one blocking call, then writes a version header
 * followed by blank-line-separated sections tagged T2000/T2001, T3000/T3001 and T4000/T4001.
 * Import checks the header and version, and if schedules already exist it asks before deleting
 * them. It then reads the three sections in order, resolving group, schedule, site and view names
 * to IDs before adding records. Both workers share m_filename and m_errorMsg, and the completed
 * handlers report m_errorMsg as an int through the finished events.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using GarraRex.Objects;
using LangTranslationLib;
using MelveTix;
using Encryption = CommonClass.Encryption;

namespace VV
{
    class PatrolScheduleExportManager
    {
        /// <summary>
        /// Written into the T1001 line on export; import accepts a file only when that line's third
        /// field equals this string exactly.
        /// </summary>
        public const string VERSION = "1.00.00";

        /// <summary>
        /// Numbered from 0; the members after ERR_CANNOT_OPEN_FILE take 2, 3 and onward in order,
        /// so ERR_CANNOT_FIND_TABLE is 6.
        /// </summary>
        public enum ErrorMessage
        {
            ERR_NONE = 0,
            ERR_CANNOT_OPEN_FILE = 1,
            ERR_IMPORT_FILE_IS_INCORRECT,
            ERR_IMPORT_FILE_IS_WRONG_VERSION,
            ERR_IMPORT_FILE_FORMATE_IS_INCORRECT,
            ERR_PROCESS_FAIL,
            ERR_CANNOT_FIND_TABLE,
        };

        /// <summary>
        /// errorCode carries m_errorMsg cast to int when the export worker completes.
        /// </summary>
        public delegate void ExportFinishedEvent(object sender, int errorCode);
        public delegate void ImportFinishedEvent(object sender, int error);
        public delegate void HavePatrolScheduleReveivedEvent(object sender, bool havePatrolSchedule);

        public event ExportFinishedEvent OnExportFinishedEvent;
        public event ImportFinishedEvent OnImportFinishedEvent;
        public event HavePatrolScheduleReveivedEvent OnHavePatrolScheduleReveivedEvent;

        private int m_maxNumOfPatrolScheduleAlloweded = 10000;       
        /// <summary>
        /// Timeout in milliseconds, 60000 being one minute, passed to every blocking fetch in this
        /// class.
        /// </summary>
        private int BLOCKING_TIME = 60000;
        /// <summary>
        /// Used with the invariant culture, so every exported date is eight digits for the day, a
        /// space, then a 24-hour time, whatever the machine's locale.
        /// </summary>
        private string DATE_FORMAT = "yyyyMMdd HH:mm:ss";  
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;
        private Encryption encryption = new Encryption();
        IC.VVInfoClient m_ic;
        BlockingVVIC blockingVVIC;
        BackgroundWorker m_exportThread = new BackgroundWorker();
        BackgroundWorker m_importThread = new BackgroundWorker();
        DataSet m_patrolData;
        string m_filename = "";
        /// <summary>
        /// Result code shared by both workers; its type is the enum nested in
        /// SiteAccountExportManager, and the completed handlers pass it out cast to int.
        /// </summary>
        SiteAccountExportManager.ErrorMessage m_errorMsg;

        /// <summary>
        /// Name-to-ID pair returned by BlockingGetGroupInfo; import matches group names from the
        /// file against groupName to find groupID.
        /// </summary>
        public class GroupInfo
        {
            public int groupID;
            public string groupName;

            public GroupInfo()
            {
                groupID = 0;
                groupName = String.Empty;
            }
        }
        /// <summary>
        /// Holds one enable flag per group while the T2001 rows are imported; a single instance is
        /// reused for every row.
        /// </summary>
        public class PatrolEnableSetting
        {
            public int groupID;
            public bool isPatrolEnable;

            public PatrolEnableSetting()
            {
                groupID = 0;
                isPatrolEnable = false;
            }
        }

        /// <summary>
        /// The workers built by the field initializers are replaced here, and only these new
        /// instances get the DoWork and completion handlers.
        /// </summary>
        public PatrolScheduleExportManager(IC.VVInfoClient ic)
        {
            m_ic = ic;
            // Every blocking fetch in this class goes through this wrapper around the same client.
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
        /// BackgroundWorker raises this through the synchronization context captured by
        /// RunWorkerAsync, so a start from a UI thread delivers the finished event on that thread.
        /// </summary>
        void m_exportThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnExportFinishedEvent != null)
            {
                OnExportFinishedEvent(this, (int)m_errorMsg);
            }
        }

        /// <summary>
        /// m_errorMsg is ERR_NONE here also when the user declined the delete prompt, since that
        /// path returns before anything is read.
        /// </summary>
        void m_importThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnImportFinishedEvent != null)
            {
                OnImportFinishedEvent(this, (int)m_errorMsg);
            }
        }

        /// <summary>
        /// Fetches all patrol tables in one blocking call, waiting up to BLOCKING_TIME ms, then
        /// writes them out. If the fetch throws, it is logged and reported as a failure.
        /// </summary>
        void m_exportThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The DataSet is expected to hold the patrol enable settings, schedules, group
                // video views and sites as tables 0 to 3.
                m_patrolData = blockingVVIC.BlockingGetPatrolScheduleTable(BLOCKING_TIME);
                // writeToFile sets m_errorMsg itself, so a write failure is reported as
                // ERR_CANNOT_OPEN_FILE rather than ERR_PROCESS_FAIL.
                writeToFile();
            }
            catch (Exception ex)
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Returns true when the worker was started and false when it is already busy or starting
        /// it throws; the outcome arrives later through OnExportFinishedEvent.
        /// </summary>
        public bool Export(string filePath)
        {
            try
            {
                // m_filename is assigned before the busy check.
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
                AsyncLogWriter.logCatch(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Same contract as Export, but without a try block: a true return means the import worker
        /// was started, and the result comes through OnImportFinishedEvent.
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
        /// Every line is a tag, a field count, the fields, then ***end***, all separated by tabs;
        /// import uses the count to locate the end marker and uses blank lines to find where each
        /// section stops.
        /// </summary>
        public void writeToFile()
        {
            try
            {
                // Overwrites any existing file; Encoding.Unicode writes UTF-16 with a byte order
                // mark, which the import's StreamReader detects despite being given
                // Encoding.Default.
                using (StreamWriter sw = new StreamWriter(m_filename, false, Encoding.Unicode))
                {
                    string temp = string.Empty;
                    string line = "";
                    // Import compares the first 25 characters of the file's first line against
                    // this exact text.
                    line += "T1000	1	Version	***end***";
                    sw.WriteLine(line);

                    line = "";
                    line += "T1001	1	";
                    line += VERSION;
                    line += "	***end***";
                    sw.WriteLine(line);
                    // This blank line is where the import stops skipping header lines after it
                    // rewinds the file.
                    sw.WriteLine();

                    string str = "";
                    AsyncLogWriter.logMessage(this, "Write patrol schedule setting table.");
                    str += "T2000	2	Group_Name	isPatrolEnable	";
                    str += "***end***";
                    sw.WriteLine(str);
                    int i = 0;
                    // Row counts come from tables looked up by name, while values are read by
                    // index, so table 0 must be PatrolEnableSetting, table 1 PatrolSchedule, table
                    // 2 GroupVideoView and table 3 Site.
                    for (i = 0; i < m_patrolData.Tables["PatrolEnableSetting"].Rows.Count; i++)
                    {
                        sw.Write("T2001	2	");
                        sw.Write(m_patrolData.Tables[0].Rows[i].ItemArray[0].ToString());
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[0].Rows[i].ItemArray[1].ToString());
                        sw.Write('\t');
                        sw.Write("***end***");
                        sw.WriteLine();
                    }
                   

                    AsyncLogWriter.logMessage(this, "Write patrol schedule table.");
                    temp = "";
                    sw.WriteLine(temp);
                    temp += "T3000	9	StartTime	Endtime	ViewInterval	PatrolInterval	description	Day	CreatedTime	ViewCount	Group_name	";
                    temp += "***end***";
                    sw.WriteLine(temp);
                    int j;
                    for (j = 0; j < m_patrolData.Tables["PatrolSchedule"].Rows.Count; j++)
                    {
                        sw.Write("T3001	9	");
                        // Columns 0, 1 and 6 are converted to DateTime with the invariant culture
                        // and written in DATE_FORMAT; the other columns are written with ToString
                        // as they are.
                        sw.Write(Convert.ToDateTime(m_patrolData.Tables[1].Rows[j].ItemArray[0], m_cultureInfo).ToString(DATE_FORMAT, m_cultureInfo));
                        sw.Write('\t');
                        sw.Write(Convert.ToDateTime(m_patrolData.Tables[1].Rows[j].ItemArray[1], m_cultureInfo).ToString(DATE_FORMAT, m_cultureInfo));
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[1].Rows[j].ItemArray[2].ToString());
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[1].Rows[j].ItemArray[3].ToString());
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[1].Rows[j].ItemArray[4].ToString());
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[1].Rows[j].ItemArray[5].ToString());
                        sw.Write('\t');
                        sw.Write(Convert.ToDateTime(m_patrolData.Tables[1].Rows[j].ItemArray[6], m_cultureInfo).ToString(DATE_FORMAT, m_cultureInfo));
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[1].Rows[j].ItemArray[7].ToString());
                        sw.Write('\t');
                        sw.Write(m_patrolData.Tables[1].Rows[j].ItemArray[8].ToString());
                        sw.Write('\t');
                    
                        sw.Write("***end***");
                        sw.WriteLine();
                    }

                    AsyncLogWriter.logMessage(this, "Write patrol view list table.");
                    temp = "";
                    sw.WriteLine(temp);
                    temp += "T4000	4	Node_Name	Description	IsSite	Group_Name	";
                    temp += "***end***";
                    sw.WriteLine(temp);
                    int RowsCnt;
                    // Views and sites both go out as T4001 rows, views first; import tells them
                    // apart only by the IsSite field in each row.
                    if (m_patrolData.Tables[2].Rows.Count > 0)
                    {
                        for (RowsCnt = 0; RowsCnt < m_patrolData.Tables["GroupVideoView"].Rows.Count; RowsCnt++)
                        {
                            sw.Write("T4001	4	");
                            sw.Write(m_patrolData.Tables[2].Rows[RowsCnt].ItemArray[0].ToString());
                            sw.Write('\t');
                            sw.Write(m_patrolData.Tables[2].Rows[RowsCnt].ItemArray[1].ToString());
                            sw.Write('\t');
                            sw.Write(m_patrolData.Tables[2].Rows[RowsCnt].ItemArray[2].ToString());
                            sw.Write('\t');
                            sw.Write(m_patrolData.Tables[2].Rows[RowsCnt].ItemArray[3].ToString());
                            sw.Write('\t');
                            sw.Write("***end***");
                            sw.WriteLine();
                        }
                    }
                    if (m_patrolData.Tables[3].Rows.Count > 0)
                    {
                        for (RowsCnt = 0; RowsCnt < m_patrolData.Tables["Site"].Rows.Count; RowsCnt++)
                        {
                            sw.Write("T4001	4	");
                            sw.Write(m_patrolData.Tables[3].Rows[RowsCnt].ItemArray[0].ToString());
                            sw.Write('\t');
                            sw.Write(m_patrolData.Tables[3].Rows[RowsCnt].ItemArray[1].ToString());
                            sw.Write('\t');
                            sw.Write(m_patrolData.Tables[3].Rows[RowsCnt].ItemArray[2].ToString());
                            sw.Write('\t');
                            sw.Write(m_patrolData.Tables[3].Rows[RowsCnt].ItemArray[3].ToString());
                            sw.Write('\t');
                            sw.Write("***end***");
                            sw.WriteLine();
                        }
                    }
                    // Reached only after every row is written, so any exception leaves an error
                    // code in place instead.
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                }
            }
            catch (IOException ex)
            {
                // An IOException and any other exception both report ERR_CANNOT_OPEN_FILE,
                // including failures from a missing table or a bad date value.
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                AsyncLogWriter.logCatch(this, ex);
            }
            catch (Exception ex)
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        void m_importThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // rm is created here but not referenced again in this method.
            RegistrationManager rm = new RegistrationManager();
            try
            {
                // Set before the file is opened, so if the StreamReader constructor throws, the
                // catch block keeps this code instead of replacing it.
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                using (StreamReader sr = new StreamReader(m_filename, Encoding.Default))
                {
                    // From here on, an exception with no more specific code is reported as
                    // ERR_IMPORT_FILE_FORMATE_IS_INCORRECT.
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;

                    
                    string str = sr.ReadLine();
                    // A first line shorter than 25 characters makes Substring throw, which ends up
                    // reported as a format error.
                    str = str.Substring(0, 25);
                    bool isValid = str.Equals("T1000	1	Version	***end***");

                    if (!isValid)
                    {
                        m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_INCORRECT;
                        return;
                    }

                    str = sr.ReadLine();
                    // For the expected line T1001, 1, VERSION, ***end***, words[2] is the version.
                    string[] words = str.Split(new char[] { '\t' });
                    string temp = words[2];

                    isValid = (words[2].Equals(VERSION) | words[2].Equals(VERSION));
                    if (!isValid)
                    {
                        m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                        return;
                    }

                   // Checks whether schedules already exist; if none exist, the import proceeds
                   // without asking.
                   PatrolList[] tempPS = blockingVVIC.BlockingGetAllPatrolSchedule(BLOCKING_TIME,false);
                   if (tempPS != null)
                   {
                       // The prompt is shown from the worker thread, so the import waits until the
                       // user answers; Yes wipes existing patrol data and No returns with
                       // m_errorMsg still ERR_NONE.
                       if (System.Windows.Forms.MessageBox.Show(LangTranslator.Translate("Are you sure?"), LangTranslator.Translate("Delete"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                       {
                           // delete the exist data in DB
                           m_ic.DeleteAllPatrolScheduleData();
                           }
                       else
                       {
                           return;
                       }
                   }

                    // CountLines leaves the reader at end of stream; setting the base stream back
                    // to 0 then makes the next ReadLine refill its buffer from the top of the
                    // file.
                    CountLines(sr);
                    sr.BaseStream.Position = 0;
                    // Skips the T1000 and T1001 lines up to the first blank line, so the next line
                    // read is the T2000 column header, which the loop below ignores.
                    do
                    {
                        str = sr.ReadLine();
                    } while (str != "");

                    bool isFail;
                    int idx, idx2;
                    // Fetched once and used to turn group names into IDs in all three sections.
                    GroupInfo[] groups = blockingVVIC.BlockingGetGroupInfo(BLOCKING_TIME);

                    //
                    // Start add PatrolEnableSetting data into db
                    //
                    PatrolEnableSetting info = new PatrolEnableSetting();
                    string groupNameIfPatrolEnableSetting= string.Empty;
                    AsyncLogWriter.logMessage(this, "Read patrol schedule enable setting table.");
                    // Reads the enable-setting section until the blank line that precedes the
                    // T3000 header; only T2001 rows are processed.
                    while (((str = sr.ReadLine()) != ""))
                    {
                        isFail = false;
                        words = str.Split(new char[] { '\t' });
                        if (words[0].Equals("T2001"))
                        {
                            
                            int nextRow;
                            nextRow = 2;
                            // The end marker index is 2 plus the field count, so a row with count
                            // 2 must have ***end*** at words[4], after the group name at words[2]
                            // and the flag at words[3].
                            nextRow = nextRow + Convert.ToInt32(words[1]);
                            if (words.Length < nextRow)
                            {
                                // When a field value contained a line break, the row spans several
                                // lines; lines are appended with "\r\n" until enough tab-separated
                                // words exist or the file ends.
                                do
                                {
                                    string partialRecord = str;
                                    str = sr.ReadLine();
                                    if (str == null) break;
                                    str = partialRecord + "\r\n" + str;
                                    words = str.Split(new char[] { '\t' });
                                }
                                while (words.Length < nextRow);
                            }
                            if (words[nextRow].Equals("***end***"))
                            {
                                idx = 1;
                                // idx starts at 1 so this pre-increment reads words[2], the group
                                // name.
                                groupNameIfPatrolEnableSetting = words[++idx];
                                if (groups == null)
                                {
                                    isFail = true;
                                    // Without group info, every T2001 row shows this box, sets
                                    // ERR_PROCESS_FAIL and is skipped.
                                    MessageBox.Show("No group info");
                                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                                }
                                else
                                {
                                    // The group is matched by name. If no group has that name,
                                    // the row is skipped.
                                    isFail = true;
                                    for (idx2 = 0; idx2 < groups.Length; idx2++)
                                    {
                                        if (groups[idx2].groupName == groupNameIfPatrolEnableSetting)
                                        {
                                            info.groupID = groups[idx2].groupID;
                                            isFail = false;
                                            break;
                                        }
                                    }
                                }

                                if (!isFail)
                                {
                                    // words[3] goes through Convert.ToBoolean, which accepts True
                                    // or False in any letter case; any other text throws and is
                                    // reported as a format error.
                                    info.isPatrolEnable = Convert.ToBoolean(words[++idx]);
                                    m_ic.AddPatrolEnableSetting(info.groupID.ToString(), info.isPatrolEnable);
                                }
                            }
                        }
                   }

                    AsyncLogWriter.logMessage(this, "Read patrol schedule table.");
               
                   // Reads the schedule section up to the next blank line or end of file; the
                   // T3000 header line is read here but ignored.
                   while (((str = sr.ReadLine()) != "") && (str != null))
                    {
                         bool isFailOnPatrolSchedule=false;
                        string groupNamePatrolSchedule=String.Empty;
                        int  groupIDPatrolSchedule=0;
                        words = str.Split(new char[] { '\t' });
                        if (words[0].Equals("T3001"))
                        {
                            int nextRow;
                            nextRow = 2;
                            // For T3001 the count is 9, so nextRow is 11: words[2] to words[10]
                            // hold the nine values and words[11] must be ***end***.
                            nextRow = nextRow + Convert.ToInt32(words[1]);
                            if (words.Length < nextRow)
                            {
                                do
                                {
                                    string partialRecord = str;
                                    str = sr.ReadLine();
                                    if (str == null) break;
                                    str = partialRecord + "\r\n" + str;
                                    words = str.Split(new char[] { '\t' });
                                }
                                while (words.Length < nextRow);
                            }
                            if (words[nextRow].Equals("***end***"))
                            {
                                string startTime = words[6];
                                
                                // words[10] is the group name, and the group ID found for it is
                                // sent as a string.
                                groupNamePatrolSchedule = words[10];
                                // get the group ID

                                if (groups == null)
                                {
                                    isFailOnPatrolSchedule= true;
                                    MessageBox.Show("No group info");
                                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                                }
                                else
                                {
                                    // A schedule whose group is not found is skipped.
                                    isFailOnPatrolSchedule = true;
                                    for (idx2 = 0; idx2 < groups.Length; idx2++)
                                    {
                                        if (groups[idx2].groupName == groupNamePatrolSchedule)
                                        {
                                            groupIDPatrolSchedule = groups[idx2].groupID;
                                            isFailOnPatrolSchedule = false;
                                            break;
                                        }
                                    }
                                }
                                if (!isFailOnPatrolSchedule)
                                {
                                    // Fields are passed as description words[6], group ID, start
                                    // words[2], end words[3], the two intervals words[4] and
                                    // words[5], created time words[8] and day words[7], followed
                                    // by the constants "0" and "0"; the view count in words[9] is
                                    // not passed.
                                    m_ic.AddPatrolSchedule(words[6], groupIDPatrolSchedule.ToString(), words[2], words[3], words[4], words[5], words[8], words[7], "0", "0");
                                }
                            }
                        }
                    }
                    
                    AsyncLogWriter.logMessage(this, "Read patrol view list table.");
                    // Schedules are fetched again after the adds above so their server IDs can be
                    // found by description; views and sites supply node IDs by name.
                    PatrolList[] patrols=blockingVVIC.BlockingGetAllPatrolSchedule(BLOCKING_TIME,false);
                    VideoViewNode[] views = blockingVVIC.BlockingGetGroupVideoView(BLOCKING_TIME);
                    SiteObj[] sites = blockingVVIC.BlockingGetSite(BLOCKING_TIME);
                    
                        // Reads T4001 rows until a blank line or end of file; the T4000 header
                        // line is read here but ignored.
                        while (((str = sr.ReadLine()) != "") && (str != null))
                        {
                            PatrolNode node=new PatrolNode();
                            bool isFailOnPatrolView = false;
                            string groupNamePatrolView = String.Empty;
                            int groupIDPatrolView = 0;
                            string desc=String.Empty;
                            string nodeName=String.Empty;
                            words = str.Split(new char[] { '\t' });
                            if (words[0].Equals("T4001"))
                            {
                                
                                int nextRow;
                                nextRow = 2;
                                // For T4001 the count is 4, so words[2] to words[5] hold name,
                                // description, IsSite and group name, and words[6] must be
                                // ***end***.
                                nextRow = nextRow + Convert.ToInt32(words[1]);
                                if (words.Length < nextRow)
                                {
                                    do
                                    {
                                        string partialRecord = str;
                                        str = sr.ReadLine();
                                        if (str == null) break;
                                        str = partialRecord + "\r\n" + str;
                                        words = str.Split(new char[] { '\t' });
                                    }
                                    while (words.Length < nextRow);
                                }

                                if (words[nextRow].Equals("***end***"))
                                {
                                    idx = 1;
                                    nodeName = words[++idx];
                                    desc = words[++idx];
                                    node.IsSite =Convert.ToBoolean( words[++idx]);
                                    groupNamePatrolView = words[++idx];
                                    
                                    if (patrols==null)
                                    {
                                        isFailOnPatrolView= true;
                                        MessageBox.Show("No  patrol schedule info");
                                        m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                                    }
                                    // get groupID
                                    for (int idx3 = 0; idx3 < groups.Length; idx3++)
                                    {
                                        if (groupNamePatrolView == groups[idx3].groupName)
                                        {
                                            groupIDPatrolView = groups[idx3].groupID;
                                            break;
                                        }
                                    }
                                    
                                    // A schedule matches on both description and group ID; when
                                    // two schedules in one group share a description, the first
                                    // one returned wins.
                                    for (int idx3 = 0; idx3 < patrols.Length; idx3++)
                                    {
                                        if (patrols[idx3].desc == desc&&Convert.ToInt32(patrols[idx3].groupID)==groupIDPatrolView)
                                        {
                                            node.PatrolScheduleID = patrols[idx3].ID;
                                            isFailOnPatrolView = false;
                                            break;
                                        }                                        
                                    }
                                    // get node's ID

                                    if (node.IsSite)
                                    {
                                        for (int idx3 = 0; idx3 < sites.Length; idx3++)
                                        {
                                            if (sites[idx3].Name == nodeName)
                                            {
                                                node.NodeID = sites[idx3].SiteID;
                                                isFailOnPatrolView = false;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int idx3 = 0; idx3 < views.Length; idx3++)
                                        {
                                            if (views[idx3].name == nodeName)
                                            {
                                                node.NodeID = views[idx3].ID;
                                                isFailOnPatrolView = false;
                                                break;
                                            }
                                        }
                               
                                    }

                                    // The view entry is added only when isFailOnPatrolView is
                                    // false and NodeID is not the empty string.
                                    if (!isFailOnPatrolView && node.NodeID !="")
                                    {
                                        m_ic.AddViewList(node.PatrolScheduleID, node.NodeID, node.IsSite);
                                    }
                                }
                            }
                        }
                }
                    
                AsyncLogWriter.logMessage(this, "patrol schedule import done.");
                AsyncLogWriter.logMessage(this, "Clear the patrol schedule which does not has any sites and views.");
                // Called after all three sections are read, including when schedule rows were
                // skipped; the log line above states its purpose.
                m_ic.DelPatrolScheduleWithoutSitesViews();
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                // Codes set earlier, such as cannot-open-file or process-fail, are kept; only
                // ERR_NONE is replaced by the format error.
                if (m_errorMsg == SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
                }
                return;
            }
        }

        /// <summary>
        /// Read through the file from the next line to the end of the file
        /// </summary>
        public void CountLines(StreamReader sr)
        {
            string str = string.Empty;


            // Each remaining line is split on tabs and checked for the T2001 tag; the loop ends
            // when ReadLine returns null, leaving the reader at the end for the caller's rewind.
            while ((str = sr.ReadLine()) != null)
            {

                string[] words = str.Split(new char[] { '\t' });
                bool isScheduleRow = words[0].Equals("T2001");
                
            }
            
        }


        /// <summary>
        /// Each call adds another subscription before starting the query, so after several calls a
        /// single reply raises OnHavePatrolScheduleReveivedEvent once per subscription.
        /// </summary>
        public void getIsPatrolScheduleHasRecord()
        {
            blockingVVIC.OnHavePatrolScheduleReveivedEvent += new BlockingVVIC.HavePatrolScheduleReveivedEvent(blockingVVIC_OnHavePatrolScheduleReveivedEvent);
            blockingVVIC.GetIsHasPatrolSchedule();
        }

        /// <summary>
        /// Passes the wrapper's answer on unchanged, with this manager as the sender.
        /// </summary>
        void blockingVVIC_OnHavePatrolScheduleReveivedEvent(object sender, bool isPatrolScheduleHasRecord)
        {
            if (OnHavePatrolScheduleReveivedEvent != null)
            {
                OnHavePatrolScheduleReveivedEvent(this, isPatrolScheduleHasRecord);
                    }
                }
            }
        }
