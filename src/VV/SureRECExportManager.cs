/*
 * Exports the NXR list fetched from the server to a tab-separated text file and imports such a
 * file back, each on its own BackgroundWorker. Export writes version rows, a header row and one
 * T2001 row per NXR, with the password encrypted. Import checks the version and reads the T2001
 * rows, skipping any whose name already exists on the server. It fills defaults for columns that
 * older files lack, clamps values in VerifySureRECConstraint and sends each row to the server with
 * AddNXR. Both workers store their outcome in the shared m_errorMsg, which the completion handlers
 * report as an int through the finished events.
 */
using System;
using System.Text;
using System.IO;
using System.ComponentModel;
using IC;

using GarraRex.Objects;
using MelveTix;

namespace VV
{
    class SureRECExportManager
    {
        /// <summary>
        /// Written to the T1001 row on export. Import accepts this value or "1.00.00", and the
        /// third dotted part decides whether a Username column is read.
        /// </summary>
        public const string VERSION = "1.00.01";

        private int m_maxNumOfSiteAlloweded = 10000;

        public enum ErrorMessage
        {
            ERR_NONE = 0,
            ERR_CANNOT_OPEN_FILE,
            ERR_IMPORT_FILE_IS_INCORRECT,
            ERR_IMPORT_FILE_IS_WRONG_VERSION,
            ERR_IMPORT_FILE_FORMATE_IS_INCORRECT,
            ERR_PROCESS_FAIL,
            ERR_CANNOT_FIND_TABLE,
        };

        /// <summary>
        /// Passed as the wait limit to every BlockingGetNXR call.
        /// </summary>
        private int BLOCKING_TIME = 60000;

        /// <summary>
        /// Export writes Encrypt(password), and import applies Decrypt to that column.
        /// </summary>
        private Encryption encryption = new Encryption();
        private BackgroundWorker m_exportThread = new BackgroundWorker();
        private BackgroundWorker m_importThread = new BackgroundWorker();

        public delegate void ExportFinishedEvent(object sender, int errorCode);
        public event ExportFinishedEvent OnExportFinishedEvent;

        public delegate void ImportFinishedEvent(object sender, int error);
        public event ImportFinishedEvent OnImportFinishedEvent;

        private IC.VVInfoClient m_ic;
        private BlockingVVIC blockingVVIC;

        /// <summary>
        /// Shared by both workers: Export and Import set it before starting their worker, which
        /// reads it when it runs.
        /// </summary>
        private string m_filename = "";

        /// <summary>
        /// Set by CountLines to one more than the number of T2001 rows, and used only to size
        /// m_nxrObject during import.
        /// </summary>
        private int m_nxrNo;
        /// <summary>
        /// Filled by the export worker from the server and read by writeToFile.
        /// </summary>
        private NXR[] m_nxrObject;

        /// <summary>
        /// Outcome of the last export or import. Its type is SiteAccountExportManager.ErrorMessage,
        /// so the int codes in both finished events are values of that enum.
        /// </summary>
        private SiteAccountExportManager.ErrorMessage m_errorMsg;

        private CameraNameList[] m_cameraNameList = new CameraNameList[1];

        public delegate void IsNXRHasRecordReveivedEvent(object sender, bool isNXRHasRecord);
        public event IsNXRHasRecordReveivedEvent OnIsNXRHasRecordReveivedEvent;

        /// <summary>
        /// Both workers and the record-status relay are wired once here, so one instance can run
        /// repeated exports and imports.
        /// </summary>
        public SureRECExportManager(IC.VVInfoClient ic)
        {
            m_ic = ic;
            blockingVVIC = new BlockingVVIC(m_ic);

            //export
            m_exportThread = new BackgroundWorker();
            m_exportThread.DoWork +=new DoWorkEventHandler(m_exportThread_DoWork);
            m_exportThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_exportThread_RunWorkerCompleted);

            //import
            m_importThread = new BackgroundWorker();
            m_importThread.DoWork += new DoWorkEventHandler(m_importThread_DoWork);
            m_importThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_importThread_RunWorkerCompleted);

            blockingVVIC.OnIsNXRHasRecordReveivedEvent += new BlockingVVIC.IsNXRHasRecordReveivedEvent(blockingVVIC_OnIsNXRHasRecordReveivedEvent);
        }

        public void SetMaxNumOfSiteAlloweded(int value)
        {
            m_maxNumOfSiteAlloweded = value;
        }

        /// <summary>
        /// DoWork records its outcome in m_errorMsg rather than in e.Result, so this handler reads
        /// the field. BackgroundWorker raises it after DoWork returns.
        /// </summary>
        private void m_exportThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnExportFinishedEvent != null)
            {
                OnExportFinishedEvent(this, (int)m_errorMsg);
            }
        }

        private void m_importThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnImportFinishedEvent != null)
            {
                OnImportFinishedEvent(this, (int)m_errorMsg);
            }
        }

        /// <summary>
        /// A failure while fetching the NXR list is reported as ERR_PROCESS_FAIL. Failures inside
        /// writeToFile set their own code there.
        /// </summary>
        private void m_exportThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_nxrObject = blockingVVIC.BlockingGetNXR(BLOCKING_TIME);

                writeToFile();
            }
            catch (Exception ex)
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_PROCESS_FAIL;
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Returns true once the worker has started, and false if an export is already running. The
        /// real result arrives later through OnExportFinishedEvent.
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
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
                return false;
            }
        }

        /// <summary>
        /// The argument is the path of the file to import. Returns false while an import is already
        /// running; otherwise the outcome comes later through OnImportFinishedEvent.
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

        public void writeToFile()
        {
            try
            {
                // Overwrites the file (append is false) in UTF-16 with a byte order mark, which
                // the StreamReader in the import worker detects.
                using (StreamWriter file = new StreamWriter(m_filename, false, Encoding.Unicode))
                {
                    String Title = String.Empty;

                    #region Export Format
                    String sLine = "";

                    // Each row is laid out as tag, field count, fields and then ***end***, all
                    // tab-separated. Import compares the first 25 characters of the file's first
                    // row against this exact text.
                    sLine += "T1000\t1\tVersion";
                    sLine += "\t***end***";
                    file.WriteLine(sLine);

                    sLine = "";
                    sLine += "T1001\t1\t";
                    sLine += VERSION;
                    sLine += "\t***end***";
                    file.WriteLine(sLine);

                    // The empty line ends the version block. Import reads and drops lines up to
                    // the first empty one before it looks for NXR rows.
                    file.WriteLine();

                    sLine = "";
                    // Header row naming the 16 columns of each T2001 row, in the order they are
                    // written below. Import ignores it because its tag is T2000, not T2001.
                    sLine += "T2000\t16\t";

                    sLine += "NXRName\t";
                    sLine += "IP\t";
                    sLine += "Port\t";
                    sLine += "MaxCamera\t";
                    sLine += "Password\t";
                    sLine += "TotalFrameRateLimit\t";
                    sLine += "MXFrameRateLimit\t";
                    sLine += "NXFrameRateLimit\t";
                    sLine += "HDFrameRateRatio\t";
                    sLine += "FullFrameRateRatio\t";
                    sLine += "QuadFrameRateRatio\t";
                    sLine += "ThroughputType\t";
                    sLine += "LanThroughput\t";
                    sLine += "BroadbandThroughput\t";
                    sLine += "NarrowbandThroughput\t";
                    sLine += "Username\t";

                    sLine += "***end***";
                    file.WriteLine(sLine);

                    #endregion

                    // Each T2001 row holds 16 values, so after splitting on tabs the end marker
                    // sits at index 18, which is where import checks for it.
                    for (short i = 0; i < m_nxrObject.Length; i++)
                    {
                        file.Write("T2001\t16\t");
                        file.Write(m_nxrObject[i].name);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].IP);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].port);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].maxCamera);
                        file.Write('\t');
                        // Only the password is encrypted. Enum fields below are written as int
                        // values so import can cast them back.
                        file.Write(encryption.Encrypt(m_nxrObject[i].password));
                        file.Write('\t');
                        file.Write(m_nxrObject[i].TotalFrameRateLimit);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].MXFrameRateLimit);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].NXFrameRateLimit);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].HDFrameRateRatio);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].FullFrameRateRatio);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].QuadFrameRateRatio);
                        file.Write('\t');
                        file.Write((int)m_nxrObject[i].throughputType);
                        file.Write('\t');
                        file.Write((int)m_nxrObject[i].lanThroughput);
                        file.Write('\t');
                        file.Write((int)m_nxrObject[i].broadbandThroughput);
                        file.Write('\t');
                        file.Write((int)m_nxrObject[i].narrowbandThroughput);
                        file.Write('\t');
                        file.Write(m_nxrObject[i].username);
                        file.Write('\t');

                        file.Write("***end***");
                        file.WriteLine();                   
                    }
                    // Reached only after every row is written. An exception while opening or
                    // writing, including one from a null m_nxrObject, goes to the catches below.
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                }
             
               
            }
            catch (IOException ex)
            {
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                AsyncLogWriter.logCatch(this, ex);
            }
            catch (Exception ex)
            {
                // Any other failure, such as an invalid path argument, is reported with the same
                // ERR_CANNOT_OPEN_FILE code.
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
                AsyncLogWriter.logCatch(this, ex);
            }
        }


        private void m_importThread_DoWork(object sender, DoWorkEventArgs e)
        {
            RegistrationManager pRegistrtion = new RegistrationManager();

            try
            {
                // Existing NXRs are fetched first so that rows whose name is already on the server
                // can be skipped. A null result means every valid row is added.
                NXR[] nxrRetrieveFromServer = blockingVVIC.BlockingGetNXR(BLOCKING_TIME);
               
                // One NXR is reused for every row. Any field a row does not assign, such as
                // username for a 1.00.00 file, keeps its value from the previous row or its
                // initial value.
                NXR checkNXR = new NXR();
                Int16 j = 0;
                // Set before opening, so if the StreamReader constructor throws, the catch keeps
                // ERR_CANNOT_OPEN_FILE instead of reporting a format error.
                m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_CANNOT_OPEN_FILE;
     
                // This StreamReader overload also detects a byte order mark, so UTF-16 files from
                // writeToFile are read as UTF-16. Encoding.Default applies only to files without
                // one.
                using (StreamReader file = new StreamReader(m_filename, System.Text.Encoding.Default))
                {
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_NONE;
                    
                    // Check the file is correct version or not
                    string row = file.ReadLine();
                    // The expected row is exactly 25 characters. A shorter first line makes
                    // Substring throw, and an empty file gives a null row that throws too. Because
                    // m_errorMsg is ERR_NONE at that point, the catch reports either case as
                    // ERR_IMPORT_FILE_FORMATE_IS_INCORRECT.
                    row = row.Substring(0, 25);
                    if (row.Equals("T1000\t1\tVersion\t***end***"))
                    {
                        #region Version 1.0

                        row = file.ReadLine();
                        string[] items = row.Split('\t');
                        string VersionInfo = items[2];
                        // For example, "1.00.01" and "1.00.00" pass, while "1.00.02" returns with
                        // ERR_IMPORT_FILE_IS_WRONG_VERSION.
                        if (!(items[2].Equals(VERSION) || items[2].Equals("1.00.00")))
                        {
                            m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                            return;
                        }

                        // CountLines reads the rest of the file to count T2001 rows. The base
                        // stream position is then set to 0, and lines up to the first empty one
                        // are read and dropped.
                        CountLines(file);
                        file.BaseStream.Position = 0;
                        while (((row = file.ReadLine()) != null) && (row != "")) 
                        { 
                        }

                        j = 0;
                        m_nxrObject = new NXR[m_nxrNo];

                        // Reading stops at end of file or at the next empty line, so rows after a
                        // blank line are not imported.
                        while (((row = file.ReadLine()) != null) && (row != ""))
                        {
                            bool matchFound = false;

                            items = row.Split('\t');
                            #region Camera
                            // Rows with any other tag, such as the T2000 header, are ignored.
                            if (items[0].Equals("T2001"))
                            {
                                Int16 i = 2;

                                // i becomes the index where the end marker should be: with a count
                                // of 16 it is 18.
                                i += Convert.ToInt16(items[1]);

                                // Too few fields is taken as a value holding a line break.
                                // Following lines are joined back with CRLF and re-split until the
                                // row has enough fields or the file ends.
                                if (items.Length < i)
                                {
                                    do
                                    {
                                        String temp = row;
                                        row = file.ReadLine();
                                        if (row == null)
                                        {
                                            break;
                                        }
                                        row = temp + "\r\n" + row;
                                        items = row.Split('\t');
                                    } while (items.Length < i);
                                }

                                // Rows whose marker is not at index i are skipped without setting
                                // an error.
                                if (items[i].Equals("***end***"))
                                {
                                    int temp = 1;

                                    // check if any of the NXR on the server has the same name; if none matches,
                                    // add it to the server

                                    string cmpIP = items[temp + 1];
                                    // Only the name column (index 2) is compared, as an exact,
                                    // case-sensitive string. A match leaves the server's entry
                                    // untouched and skips the row.
                                    if (nxrRetrieveFromServer == null)
                                    {
                                        matchFound = false;
                                    }
                                    else
                                    {
                                        for (int k = 0; k < nxrRetrieveFromServer.Length; k++)
                                        {
                                            if (nxrRetrieveFromServer[k].name == cmpIP)
                                            {
                                                matchFound = true;
                                                break;
                                            }
                                        }
                                    }

                                    #region Read Buffer
                                    // temp starts at 1, and each ++temp moves one column: name 2,
                                    // IP 3, port 4, maxCamera 5, password 6. Column 7 is either
                                    // the end marker of an older row or TotalFrameRateLimit.
                                    if (!matchFound)
                                    {
                                        // This part import all NXR and it's setting

                                        checkNXR.name = items[++temp];
                                        checkNXR.IP = items[++temp];
                                        checkNXR.port = Convert.ToInt32(items[++temp]);
                                        checkNXR.maxCamera = Convert.ToInt32(items[++temp]);
                                        checkNXR.password = encryption.Decrypt(items[++temp]);

                                        // An end marker here means the row stops after the
                                        // password, so all frame-rate fields take the Global
                                        // constants.
                                        if (items[++temp].Equals("***end***"))
                                        {
                                            checkNXR.TotalFrameRateLimit = Global.MAX_NUM_OF_REC_FRAME_RATE_PER_NXR_IN_QUAD;
                                            checkNXR.MXFrameRateLimit = Global.MAX_NUM_OF_REC_FRAME_RATE_PER_MX_RES_SITE_IN_A_NXR;
                                            checkNXR.NXFrameRateLimit = Global.MAX_NUM_OF_REC_FRAME_RATE_PER_NX_RES_SITE_IN_A_NXR;
                                            checkNXR.HDFrameRateRatio = Global.MAX_HD_FRAME_RATE_RATIO_TO_QUAD;
                                            checkNXR.FullFrameRateRatio = Global.MAX_FULL_FRAME_RATE_RATIO_TO_QUAD;
                                            checkNXR.QuadFrameRateRatio = Global.MAX_QUAD_FRAME_RATE_RATIO_TO_QUAD;
                                        }
                                        else
                                        {
                                            // items[temp] is read without ++ because the check
                                            // above already advanced to this column. The
                                            // throughput block below works the same way.
                                            checkNXR.TotalFrameRateLimit = Convert.ToInt32(items[temp]);
                                            checkNXR.MXFrameRateLimit = Convert.ToInt32(items[++temp]);
                                            checkNXR.NXFrameRateLimit = Convert.ToInt32(items[++temp]);
                                            checkNXR.HDFrameRateRatio = Convert.ToInt32(items[++temp]);
                                            checkNXR.FullFrameRateRatio = Convert.ToInt32(items[++temp]);
                                            checkNXR.QuadFrameRateRatio = Convert.ToInt32(items[++temp]);
                                        }

                                        // An end marker at this column leaves throughput at LAN
                                        // with the listed default speeds.
                                        if (items[++temp].Equals("***end***"))
                                        {
                                            checkNXR.throughputType = NXR.ThroughputType.LAN;
                                            checkNXR.lanThroughput = NXR.ThroughputList._100Mbps;
                                            checkNXR.broadbandThroughput = NXR.ThroughputList._3Mbps;
                                            checkNXR.narrowbandThroughput = NXR.ThroughputList._256Kbps;
                                        }
                                        else
                                        {
                                            checkNXR.throughputType = (NXR.ThroughputType)Convert.ToInt32(items[temp]);
                                            checkNXR.lanThroughput = (NXR.ThroughputList)Convert.ToInt32(items[++temp]);
                                            checkNXR.broadbandThroughput = (NXR.ThroughputList)Convert.ToInt32(items[++temp]);
                                            checkNXR.narrowbandThroughput = (NXR.ThroughputList)Convert.ToInt32(items[++temp]);
                                        }
                                        
                                        // The third dotted part of the version decides this:
                                        // "1.00.01" gives 1 and reads Username, while "1.00.00"
                                        // gives 0 and leaves username and isAdvancedSecurityMode
                                        // unchanged. A non-empty username turns on advanced
                                        // security mode.
                                        if (Convert.ToInt32(VersionInfo.Split('.')[2]) >= 1)
                                        {
                                            checkNXR.username = items[++temp];
                                            if (checkNXR.username != "")
                                            {
                                                checkNXR.isAdvancedSecurityMode = true;
                                            }
                                            else
                                            {
                                                checkNXR.isAdvancedSecurityMode = false;
                                            }
                                        }

                                        // Values are clamped before sending, so out-of-range or
                                        // over-long fields from the file reach the server already
                                        // corrected.
                                        VerifySureRECConstraint(ref checkNXR);

                                        // Each row is sent on its own. An exception on a later row
                                        // ends the import, but the AddNXR calls for earlier rows
                                        // have already been made.
                                        m_ic.AddNXR(checkNXR);

                                        j++;
                                    }
                                    
                                    #endregion


                                }
                            }
                            #endregion
                        }
                       #endregion
                    }
                    else
                    {
                        // Any first row other than the version row gives
                        // ERR_IMPORT_FILE_IS_INCORRECT.
                        m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_IS_INCORRECT;
                        return;
                    }
                }

            }

            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);

                // Codes already set, such as ERR_CANNOT_OPEN_FILE, are kept. Only an exception
                // after the file has opened becomes a format error.
                if (m_errorMsg == SiteAccountExportManager.ErrorMessage.ERR_NONE)
                {
                    m_errorMsg = SiteAccountExportManager.ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
                }

            }
        }

        /// <summary>
        /// Reads from the reader's current position to the end of the file, leaving the reader at
        /// end of file. The count starts at 1, so a file with 3 T2001 rows gives an m_nxrNo of 4.
        /// </summary>
        public void CountLines(StreamReader sr)
        {
            m_nxrNo = 1;
            String temp = String.Empty;
            while ((temp = sr.ReadLine()) != null)
            {
                string[] items = temp.Split('\t');

                if (items[0].Equals("T2001"))
                {
                    m_nxrNo++;
                }
            }
        }

        /// <summary>
        /// Corrects an NXR in place. An empty name or password becomes a single space and an empty
        /// IP becomes 0.0.0.0. Over-long text is trimmed by VerifyCharater, and out-of-range
        /// numbers get fixed defaults.
        /// </summary>
        public void VerifySureRECConstraint(ref NXR nxr)
        {
            #region NVR
            if (nxr.name != "")
            {
                VerifyCharater(ref nxr.name, 50);
            }
            else
            {
                nxr.name = " ";
            }

            if (nxr.IP != "")
            {
                VerifyCharater(ref nxr.IP, 15);
            }
            else
            {
                nxr.IP = "0.0.0.0";
            }

            // Ports below 1 or above 65536 become 8010; for example, 0 becomes 8010 while 8080 is
            // kept.
            if (nxr.port < 1 || nxr.port > 65536)
            {
                nxr.port = 8010;
            }


            // A maxCamera value outside 1 to 1000 becomes 16.
            if (nxr.maxCamera < 1 || nxr.maxCamera > 1000)
            {
                nxr.maxCamera = 16;
            }


            if (nxr.password != "")
            {
                VerifyCharater(ref nxr.password, 50);
            }
            else
            {
                nxr.password = " ";
            }


            // Only negative frame-rate values are replaced; zero is kept.
            if (nxr.TotalFrameRateLimit < 0)
            {
                nxr.TotalFrameRateLimit = Global.MAX_NUM_OF_REC_FRAME_RATE_PER_NXR_IN_QUAD;
            }

            if (nxr.MXFrameRateLimit < 0)
            {
                nxr.MXFrameRateLimit = Global.MAX_NUM_OF_REC_FRAME_RATE_PER_MX_RES_SITE_IN_A_NXR;
            }

            if (nxr.NXFrameRateLimit < 0)
            {
                nxr.NXFrameRateLimit = Global.MAX_NUM_OF_REC_FRAME_RATE_PER_NX_RES_SITE_IN_A_NXR;
            }

            if (nxr.HDFrameRateRatio < 0)
            {
                nxr.HDFrameRateRatio = Global.MAX_HD_FRAME_RATE_RATIO_TO_QUAD;
            }

            if (nxr.FullFrameRateRatio < 0)
            {
                nxr.FullFrameRateRatio = Global.MAX_FULL_FRAME_RATE_RATIO_TO_QUAD;
            }

            if (nxr.QuadFrameRateRatio < 0)
            {
                nxr.QuadFrameRateRatio = Global.MAX_QUAD_FRAME_RATE_RATIO_TO_QUAD;
            }

            #endregion
        }

        /// <summary>
        /// Drops one character at a time from the end until the Encoding.Default byte count is at
        /// most length. For example, a 52-byte name of single-byte characters loses two characters
        /// to reach 50.
        /// </summary>
        private void VerifyCharater(ref String text, int length)
        {
            while (Encoding.Default.GetByteCount(text) > length)
            {
                text = text.Substring(0, text.Length - 1);
            }
        }

        /// <summary>
        /// The answer is not returned here. It arrives through blockingVVIC's event and is raised
        /// again below with this manager as sender.
        /// </summary>
        public void GetIsNXRHasRecord()
        {
            blockingVVIC.GetIsNXRHasRecord();
        }

        private void blockingVVIC_OnIsNXRHasRecordReveivedEvent(object sender, bool isNXRHasRecord)
        {
            if (OnIsNXRHasRecordReveivedEvent != null)
            {
                OnIsNXRHasRecordReveivedEvent(this, isNXRHasRecord);
            }
        }
    }
}
