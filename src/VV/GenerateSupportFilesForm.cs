/*
 * Gathers diagnostic material into a timestamped folder under a location the user picks, zips it
 * and deletes the folder. A button click logs machine details and starts a background worker. The
 * worker creates the folder, copies log and dump files and a second documents tree, then sends one
 * select query per table name to the info client. Each result comes back through the client's
 * event and is written as a tab-separated text file, matched to its table by a shared arrival
 * counter. After the last result a timer writes out the Windows event logs, zips everything and
 * reports the zip path on the UI thread.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using MelveTix;
using System.Globalization;

namespace VV
{
    public partial class GenerateSupportFilesForm : Form
    {
        /// <summary>
        /// Delay in milliseconds between the last query result and the zip step.
        /// </summary>
        private const Int32 DEFAULT_CHECK_DATA_READY_INTERVAL_IN_MIN_SECOND = 500;
        private const string DEFAULT_DATABASE_FILES_FOLDER = "DatabaseFiles";
        private const string DEFAULT_OTHER_FILES_FOLDER = "otherFiles";
        private const string DEFAULT_LOG_FILES_FOLDER = "LogFiles";
        private const string DEFAULT_PEOPLE_COUNTING_FOLDER = "Analytic-sureSIGHTVV";

        /// <summary>
        /// Invariant culture keeps the digits of the timestamped folder name independent of the
        /// user's regional settings.
        /// </summary>
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Overwritten with each query in turn, so after a run it holds only the last statement
        /// sent.
        /// </summary>
        private string m_sqlStatement = "";
        private string m_logFilePath = "";
        /// <summary>
        /// Set by the worker before any query is sent. The event handler and the timer later read
        /// it from other threads to build their output paths.
        /// </summary>
        private string m_destFolderPath = "";
        private string m_destFolderName = "";

        private IC.VVInfoClient m_ic = null;
        /// <summary>
        /// Number of query results received in this run. It doubles as the index into the table
        /// list for the next result, so results must arrive in the same order as the queries were
        /// sent.
        /// </summary>
        private int m_currentReceivedQueryIndex = 0;

        /// <summary>
        /// Each name produces one query and one output file. The list has 32 entries, so the zip
        /// step starts after the 32nd result.
        /// </summary>
        private string[] m_databaseTableNameList = new string[]{
                                "GroupInfo",
                                "RightTable",
                                "SystemSettings",
                                "ClientInfo",
                                "Customer",
                                "Version",
                                "UserInfo",
                                "Right_Ctrl",
                                "Site",
                                "Access_Ctrl",
                                "KeyHolder",
                                "SiteSettings",
                                "SiteContactPerson",
                                "AlarmImage",
                                "Camera",
                                "SoftwareSettingLog",
                                "ContactPerson",
                                "SiteCheckResult",
                                "OtherSiteSettings",
                                "SiteMap",
                                "SiteMapAccess_Ctrl",
                                "GroupVideoView",
                                "MyVideoView", 
                                "CameraNameList",
                                "Bookmark",
                                "NXR",
                                "NXRRecSetting",
                                "EventSettingTable",
                                "CameraAccess_Ctrl",
                                "PatrolSchedule",
                                "PatrolViewList",
                                "PatrolEnableSetting"
            };

        /// <summary>
        /// Created on the first completed run and reused by later runs from the same form.
        /// </summary>
        private System.Timers.Timer m_zipTimer = null;

        /// <summary>
        /// Kept in a field so that FormClosing removes the same delegate instance that the
        /// constructor added.
        /// </summary>
        private IC.VVInfoClient.SupportToolSQLDataReceivedEvent m_onSupportToolSQLDataReceivedEvent = null;
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();

        public GenerateSupportFilesForm(IC.VVInfoClient ic)
        {
            InitializeComponent();

            this.genFilesProgressBar.Style = ProgressBarStyle.Blocks;
            this.m_currentReceivedQueryIndex = 0;

            // Source folder for the .txt and .dmp files that the worker copies.
            this.m_logFilePath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "sureSIGHTVV";

            m_ic = ic;

            this.m_onSupportToolSQLDataReceivedEvent = new IC.VVInfoClient.SupportToolSQLDataReceivedEvent(m_ic_OnSupportToolSQLDataReceivedEvent);
            // The subscription lasts until the form closes. Results can reach this form only while
            // it is open.
            m_ic.OnSupportToolSQLDataReceivedEvent += this.m_onSupportToolSQLDataReceivedEvent;

            this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(m_backgroundWorker_DoWork);

            // Translation runs after InitializeComponent so the designer texts exist to be
            // replaced.
            this.Text = LangTranslationLib.LangTranslator.Translate(this.Text);
            LangTranslationLib.LangTranslator.TranslateAllControls(this.Controls);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception aborts the rest of the collection, and the
        /// catch marshals the error message and the re-enabled button back to the UI thread.
        /// </summary>
        private void m_backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                this.m_destFolderName = "Support_sureSIGHT_" + (DateTime.Now).ToString("yyyyMMdd_HHmmss", m_cultureInfo);
                // Builds the folder under the chosen location, for example a folder ending in
                // "_yyyyMMdd_HHmmss" digits. The zip later takes the same name with ".zip".
                this.m_destFolderPath = this.supportFolderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + this.m_destFolderName;
                if (!Directory.Exists(this.m_destFolderPath))
                {
                    Directory.CreateDirectory(this.m_destFolderPath);
                }


                if (!Directory.Exists(this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_LOG_FILES_FOLDER))
                {
                    Directory.CreateDirectory(this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_LOG_FILES_FOLDER);
                }

                if (!Directory.Exists(this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_DATABASE_FILES_FOLDER))
                {
                    Directory.CreateDirectory(this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_DATABASE_FILES_FOLDER);
                }

                DirectoryInfo dir = new DirectoryInfo(this.m_logFilePath);
                // Only the top level of the log folder is read; subfolders are not copied.
                FileInfo[] files = dir.GetFiles();

                for (int i = 0; i < files.Length; i++)
                {
                    if (files[i].Extension == ".txt" || files[i].Extension == ".dmp")
                    {
                        // File.Copy without the overwrite flag throws if the target already
                        // exists. That exception lands in the catch below and stops the run.
                        File.Copy(files[i].FullName, (this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_LOG_FILES_FOLDER + Path.DirectorySeparatorChar + files[i].Name));
                    }
                }

                string peaopleCountingPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + "GarraRex" + Path.DirectorySeparatorChar + DEFAULT_PEOPLE_COUNTING_FOLDER + Path.DirectorySeparatorChar;
                dir = new DirectoryInfo(peaopleCountingPath);
                DirectoryInfo destDir = new DirectoryInfo(this.m_destFolderPath + Path.DirectorySeparatorChar + "GarraRex" + Path.DirectorySeparatorChar + DEFAULT_PEOPLE_COUNTING_FOLDER + Path.DirectorySeparatorChar);
                // Mirrors the documents subtree into the same relative path inside the destination
                // folder.
                EnvironmentManager.CopyAll(dir, destDir, true);

                // Only sends the requests; nothing is written here. Each result is written later
                // by the event handler, which relies on m_currentReceivedQueryIndex to know which
                // table it belongs to.
                for (int i = 0; i < this.m_databaseTableNameList.Length; i++)
                {
                    m_sqlStatement = "Select * from " + this.m_databaseTableNameList[i];
                    m_ic.GetResultSupportToolSQL(m_sqlStatement);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                // BeginInvoke is needed because message boxes and control state must be touched on
                // the UI thread. Re-enabling the button allows a new run.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    this.genFilesProgressBar.Style = ProgressBarStyle.Blocks;
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    EnableGUI(true);
                }));
            }
        }

        /// <summary>
        /// Writes one result set to "&lt;table&gt;.txt" in the database folder. The table name
        /// comes from the arrival count, not from the data set. The post-increment happens while
        /// the path is built, so the count advances even if creating the file or reading the data
        /// throws.
        /// </summary>
        private void m_ic_OnSupportToolSQLDataReceivedEvent(object sender, System.Data.DataSet ds)
        {
            try
            {
                using (TextWriter fout = File.CreateText(m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_DATABASE_FILES_FOLDER + Path.DirectorySeparatorChar + m_databaseTableNameList[m_currentReceivedQueryIndex++] + ".txt"))
                {
                    // A null data set or a table with no rows or no columns still leaves an empty
                    // file, so every table name gets a file.
                    if (ds != null)
                    {
                        int rowLength = ds.Tables[0].Rows.Count;
                        int columnLength = ds.Tables[0].Columns.Count;
                        if (rowLength > 0 && columnLength > 0)
                        {
                            string colStr = "";
                            for (int columnIndex = 0; columnIndex < columnLength; columnIndex++)
                            {
                                // Every column name, including the last, is followed by a tab, so
                                // each line ends with a trailing tab.
                                colStr += ds.Tables[0].Columns[columnIndex].ColumnName + "\t";
                            }
                            fout.WriteLine(colStr);

                            for (int rowIndex = 0; rowIndex < rowLength; rowIndex++)
                            {
                                string colValStr = "";
                                for (int colIndex = 0; colIndex < columnLength; colIndex++)
                                {
                                    // ToString turns DBNull into an empty string, so null cells
                                    // show as empty fields between tabs.
                                    colValStr += ds.Tables[0].Rows[rowIndex][colIndex].ToString() + "\t";
                                }
                                fout.WriteLine(colValStr);
                            }
                        }
                    }
                }
                // Equality fires exactly once per run. With 32 names the timer starts when the
                // 32nd result has been written.
                if (this.m_currentReceivedQueryIndex == this.m_databaseTableNameList.Length)
                {
                    if (this.m_zipTimer == null)
                    {
                        this.m_zipTimer = new System.Timers.Timer();
                        this.m_zipTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_zipTimer_Elapsed);
                        this.m_zipTimer.Interval = DEFAULT_CHECK_DATA_READY_INTERVAL_IN_MIN_SECOND;
                    }
                    // Stop followed by Start restarts the countdown, so the zip begins 500 ms
                    // after this point.
                    this.m_zipTimer.Stop();
                    this.m_zipTimer.Start();
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke from the timer. It restores the progress bar,
        /// shows the zip path and sets DialogResult, which closes a form that was shown with
        /// ShowDialog.
        /// </summary>
        private void FinishHandle()
        {
            this.genFilesProgressBar.Style = ProgressBarStyle.Blocks;
            System.Windows.Forms.MessageBox.Show(LangTranslationLib.LangTranslator.Translate("Please send the zip file to GarraRex support team.") + "\n" + this.supportFolderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + this.m_destFolderName + ".zip",
                LangTranslationLib.LangTranslator.Translate("Support"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            EnableGUI(true);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs on a thread-pool thread, because the timer has no synchronizing object. It stops
        /// the timer first so the repeating Elapsed event fires only once per run.
        /// </summary>
        private void m_zipTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            m_zipTimer.Stop();

            try
            {
                if (!Directory.Exists(this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_OTHER_FILES_FOLDER))
                {
                    Directory.CreateDirectory(this.m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_OTHER_FILES_FOLDER);
                }

                int count = 0;
                using (TextWriter fout = File.CreateText(m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_OTHER_FILES_FOLDER + Path.DirectorySeparatorChar + "Windows_event_log_Application.txt"))
                {
                    System.Diagnostics.EventLog elog = new System.Diagnostics.EventLog("Application");
                    // Walks from the newest entry backwards. With 50000 entries, indices 49999
                    // down to 30000 are written before the 20000 limit stops the loop.
                    for (int i = elog.Entries.Count - 1; i >= 0; i--)
                    {
                        // The timestamp pattern is formatted with the current culture, unlike the
                        // folder name.
                        string me = elog.Entries[i].TimeWritten.ToString("dd/MM/yyyy HH:mm:ss") + ":" + elog.Entries[i].Message;
                        fout.WriteLine(me);
                        count++;

                        if (count >= 20000)
                        {
                            break;
                        }
                    }
                }

                // The counter is reset so that the System log gets its own 20000-entry limit.
                count = 0;
                using (TextWriter fout = File.CreateText(m_destFolderPath + Path.DirectorySeparatorChar + DEFAULT_OTHER_FILES_FOLDER + Path.DirectorySeparatorChar + "Windows_event_log_System.txt"))
                {
                    System.Diagnostics.EventLog elog = new System.Diagnostics.EventLog("System");
                    for (int i = elog.Entries.Count - 1; i >= 0; i--)
                    {
                        string me = elog.Entries[i].TimeWritten.ToString("dd/MM/yyyy HH:mm:ss") + ":" + elog.Entries[i].Message;
                        fout.WriteLine(me);
                        count++;

                        if (count >= 20000)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
            }//make sure it does not fail the export

            try
            {
                // Zips the whole destination folder into a file beside it, using the same folder
                // name plus ".zip".
                FolderZipper.ZipUtil.ZipFiles(m_destFolderPath, this.supportFolderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar + this.m_destFolderName + ".zip", "000000");
                if (Directory.Exists(this.m_destFolderPath))
                {
                    // Deletes the unzipped folder only after ZipFiles returns without throwing, so
                    // if zipping fails the folder stays on disk.
                    Directory.Delete(this.m_destFolderPath, true);
                }
                // If zipping throws, FinishHandle never runs and the button stays disabled.
                this.BeginInvoke(new MethodInvoker(FinishHandle));
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread. After the user picks a folder it disables the button, resets the
        /// result counter, logs machine details and hands the file work to the background worker.
        /// </summary>
        private void genBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.supportFolderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.EnableGUI(false);
                    // The counter must be zero before any query is sent, or results from this run
                    // would be written under the wrong table names.
                    m_currentReceivedQueryIndex = 0;
                    genFilesProgressBar.Style = ProgressBarStyle.Marquee;

                    AsyncLogWriter.logStatus(this, "--------------Begin--------------");
                    AsyncLogWriter.logStatus(this, "OSVersion= " + System.Environment.OSVersion.ToString());
                    AsyncLogWriter.logStatus(this, "Service pack= " + System.Environment.OSVersion.ServicePack);
                    AsyncLogWriter.logStatus(this, "Computer name= " + SystemInformation.ComputerName);
                    AsyncLogWriter.logStatus(this, "Machine name= " + System.Environment.MachineName);
                    AsyncLogWriter.logStatus(this, "CommonDocumentsPath=" + EnvironmentManager.GetCommonDocumentsPath());
                    // Code page 0 gives the system's default encoding, so this records the
                    // machine's default code page name.
                    AsyncLogWriter.logStatus(this, "Encoding-WebName=" + Encoding.GetEncoding(0).WebName);
                    AsyncLogWriter.logStatus(this, "CLR version=" + System.Environment.Version.ToString());
                    try
                    {
                        System.IO.DriveInfo[] drivesinfo = System.IO.DriveInfo.GetDrives();
                        for (int i = 0; i < drivesinfo.Length; i++)
                        {
                            // Drives that are not ready would throw on the size properties, so
                            // only ready fixed drives are logged.
                            if (drivesinfo[i].DriveType == DriveType.Fixed && drivesinfo[i].IsReady)
                            {
                                AsyncLogWriter.logStatus(this, "GetLogicalDrives[" + i + "]=" + drivesinfo[i].Name + ": Free space=" + drivesinfo[i].AvailableFreeSpace + ",Size=" + drivesinfo[i].TotalSize);
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (!EnvironmentManager.Is64BitSystem())
                    {
                        AsyncLogWriter.logStatus(this, "Is 32 bit system.");
                    }
                    else
                    {
                        AsyncLogWriter.logStatus(this, "Is 64 bit system.");
                    }
                    AsyncLogWriter.logStatus(this, "User domain name= " + SystemInformation.UserDomainName.ToString());
                    AsyncLogWriter.logStatus(this, "User name= " + SystemInformation.UserName.ToString());

                    Screen[] scs = Screen.AllScreens;
                    for (int i = 0; i < scs.Length; i++)
                    {
                        if (scs[i].Primary)
                        {
                            AsyncLogWriter.logStatus(this, "Primary monitor size= " + scs[i].Bounds + ",Bit per pixel=" + scs[i].BitsPerPixel);
                        }
                        else
                        {
                            AsyncLogWriter.logStatus(this, "Monitor[" + i + "] size= " + scs[i].Bounds + ",Bit per pixel=" + scs[i].BitsPerPixel);
                        }
                    }

                    AsyncLogWriter.logStatus(this, "Num of monitors= " + Screen.AllScreens.Length.ToString());
                    AsyncLogWriter.logStatus(this, "Has network connection= " + SystemInformation.Network);
                    AsyncLogWriter.logStatus(this, "CPU count= " + System.Environment.ProcessorCount);
                    try
                    {
                        Microsoft.Win32.RegistryKey machineInfo = Microsoft.Win32.Registry.LocalMachine;
                        // OpenSubKey returns null when the key is missing, which the check below
                        // handles.
                        machineInfo = machineInfo.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0");
                        if (machineInfo != null)
                        {
                            AsyncLogWriter.logStatus(this, "CPU name=" + (string)machineInfo.GetValue("ProcessorNameString"));
                        }
                    }
                    catch
                    {
                    }

                    AsyncLogWriter.logStatus(this, "Memory= " + System.Environment.WorkingSet.ToString());
                    try
                    {
                        decimal totalPhys = 0;
                        // The struct is chosen by system bitness. The 64-bit layout holds the size
                        // fields as ulong, so totals above 4 GB fit.
                        if (EnvironmentManager.Is64BitSystem())
                        {
                            MEMORYSTATUS64 mem64 = new MEMORYSTATUS64();
                            GlobalMemoryStatus(ref mem64);
                            // Converts bytes to megabytes with integer division, for example
                            // 8589934592 bytes gives 8192.
                            totalPhys = (decimal)(mem64.dwTotalPhys / 1024L / 1024L);
                        }
                        else
                        {
                            MEMORYSTATUS mem = new MEMORYSTATUS();
                            GlobalMemoryStatus(ref mem);
                            // The uint field tops out at 4294967295 bytes, which gives 4095 after
                            // the division.
                            totalPhys = (decimal)(mem.dwTotalPhys / 1024L / 1024L);
                        }
                        AsyncLogWriter.logStatus(this, "Physical memory=" + totalPhys);
                    }
                    catch
                    {
                    }
                    AsyncLogWriter.logStatus(this, "Begin Registry settings");

                    AsyncLogWriter.logStatus(this, "End Registry settings");
                    AsyncLogWriter.logStatus(this, "--------------End--------------");

                    // RunWorkerAsync throws if the worker is still busy. The button is disabled
                    // above and is only re-enabled in FinishHandle or after the worker fails, so a
                    // second click cannot start another run.
                    this.m_backgroundWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only the generate button is toggled. It is the guard that keeps a second run from
        /// starting while one is in progress.
        /// </summary>
        private void EnableGUI(bool enabled)
        {
            this.genBtn.Enabled = enabled;
        }

        [DllImport("kernel32.dll")]
        private static extern bool GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);
        [DllImport("kernel32.dll")]
        private static extern bool GlobalMemoryStatus(ref MEMORYSTATUS64 lpBuffer);
        public struct MEMORYSTATUS
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public uint dwTotalPhys;
            public uint dwAvailPhys;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        }
        public struct MEMORYSTATUS64
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
            public ulong dwTotalPageFile;
            public ulong dwAvailPageFile;
            public ulong dwTotalVirtual;
            public ulong dwAvailVirtual;
        }

        /// <summary>
        /// Unsubscribing stops later query results from reaching this closed form and writing into
        /// its folder.
        /// </summary>
        private void GenerateSupportFilesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.m_ic.OnSupportToolSQLDataReceivedEvent -= this.m_onSupportToolSQLDataReceivedEvent;
        }
    }
}
