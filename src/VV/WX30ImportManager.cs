/*
 * Imports sites from a WX-30 folder into the system. It reads registration codes from REGIS.INI
 * and the dfPhone table of a Paradox database, then connects to each accepted site one at a time
 * through SiteInfoRequestManager to learn its serial number, model and cameras. The sites that
 * answer are written to a spreadsheet by SiteAccountExportManager, which then reads that file back
 * in. Control passes from Import through the reply handlers and ConnectNextSite to ExportSite, and
 * from there through the export and import finished handlers. The queue and
 * m_currentConnectingSite hold the state that keeps one site request outstanding at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LangTranslationLib;
using SiteManagementCtrl;
using CommonClass;
using GarraRex.Objects;

namespace VV
{
    /// <summary>
    /// Owns a SiteInfoRequestManager and a SiteAccountExportManager and subscribes to their events
    /// in the constructor. Each stage of an import is started from the previous stage's event
    /// handler, so results come back as events rather than return values.
    /// </summary>
    public class WX30ImportManager : IDisposable
    {
        #region Nested Structures
        /// This events to notify user import is finished
        /// if errorCode = 0, means import success, if not success, refer to SiteAccountExportManager.ErrorEvent for more error code
        public delegate void WX30ImportFinishedEvent(object sender, int errorCode, List<FailedSite> failedSiteList, int numOfSiteImported);
        public event WX30ImportFinishedEvent OnWX30ImportFinishedEvent;
        /// This events to notify user current import status
        /// Text info about the status
        public delegate void WX30ImportEvent(object sender, string message);
        public event WX30ImportEvent OnWX30ImportEvent;

        /// <summary>
        /// Every construction in this class passes the site's Phone value as IP.
        /// </summary>
        public struct FailedSite
        {
            public string IP;
            public string siteName;
            public string error;
            public FailedSite(string IP, string siteName, string error)
            {
                this.IP = IP;
                this.siteName = siteName;
                this.error = error;
            }
        }

        /// <summary>
        /// Holds a decrypted serial number and registration code from REGIS.INI.
        /// FillRegCodeToSiteObj looks the code up by an exact match on serialNum.
        /// </summary>
        public struct SerialNoRegCodePair
        {
            public string serialNum;
            public string regCode;
            public SerialNoRegCodePair(string serialNum, string regCode)
            {
                this.serialNum = serialNum;
                this.regCode = regCode;
            }
        }
        #endregion
        #region Private Member
        /// <summary>
        /// Holds the database rows that passed the checks in ReadWX30Database. The success handler
        /// updates these entries in place and uses each entry's index + 1 as its SiteID.
        /// </summary>
        private List<SiteObj> m_wx30SiteObjList = new List<SiteObj>();
        /// <summary>
        /// Collects rejected database rows and sites that failed to connect, and is handed to every
        /// finished event.
        /// </summary>
        private List<FailedSite> m_failedSiteList = new List<FailedSite>();
        private List<SerialNoRegCodePair> m_serialNoRegCodePair = new List<SerialNoRegCodePair>();
        /// <summary>
        /// One entry is added for each site added to m_siteCanBeConnected, in the same order, and
        /// the two are linked by the same siteID string.
        /// </summary>
        private List<CameraNameList> m_cameraNameList = new List<CameraNameList>();
        /// <summary>
        /// Sites that answered a site-info request. Only these are exported.
        /// </summary>
        private List<SiteObj> m_siteCanBeConnected = new List<SiteObj>();

        /// <summary>
        /// Sites still waiting for a request. ConnectNextSite dequeues one per call, so only one
        /// request is outstanding at a time.
        /// </summary>
        private Queue<SiteObj> m_connectSiteSiteQ = new Queue<SiteObj>();
        /// <summary>
        /// The site whose request is outstanding. The reply handlers compare the reply's phone with
        /// it, and it becomes null once the queue is empty.
        /// </summary>
        private SiteObj m_currentConnectingSite = new SiteObj();
        private SiteInfoRequestManager m_siteInfoRequestManager;
        private SiteAccountExportManager m_siteAccountExportManager;
        private IC.VVInfoClient m_ic;
        private BlockingVVIC blockingVVIC;

        /// <summary>
        /// The spreadsheet path is written by Export and read back by Import. For clientType "X" it
        /// is the common documents path + \X\WX30Site.xls.
        /// </summary>
        private string m_exportedFilePath = string.Empty;
        private string m_targetRegCodePath = string.Empty;
        private string m_targetDBPath = string.Empty;

        private string exportFileName = "WX30Site.xls";
        /// <summary>
        /// The company name of the single customer, ID "1", that ExportSite creates. The success
        /// handler sets each connected site's CustomerID to the same "1".
        /// </summary>
        private string m_groupName = "WX30Imported";
        private string m_regCodeFileName = "REGIS.INI";

        /// <summary>
        /// The queue size when connecting starts, used as the denominator in progress text.
        /// Dequeuing happens before the message, so with five sites the first shows [4/5] and the
        /// last shows [0/5].
        /// </summary>
        private int m_totalSiteToImport = 0;
        private Encryption encryption = new Encryption();
        #endregion
        #region Constructor
        /// <summary>
        /// Wires the reply handlers of both managers. Import depends on them, because each stage
        /// starts the next stage from its handler.
        /// </summary>
        public WX30ImportManager(IC.VVInfoClient ic, AxObneTro.AxGarraRex_VMS_PLAYBACK garraRex_sdk, string clientType, SlinkManager slinkManager)
        {
            m_ic = ic;
            blockingVVIC = new BlockingVVIC(m_ic);
            m_exportedFilePath = CalroZa.EnvironmentManager.GetCommonDocumentsPath() + @"\" + clientType + @"\" + exportFileName;
            m_targetRegCodePath = CalroZa.EnvironmentManager.GetCommonDocumentsPath() + @"\" + clientType + @"\" + exportFileName;
            m_siteInfoRequestManager = new SiteInfoRequestManager(garraRex_sdk, slinkManager);
            m_siteInfoRequestManager.OnRequestGarraRexSiteInfoErrorReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoErrorReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent);
            m_siteInfoRequestManager.OnRequestGarraRexSiteInfoReceivedEvent += new SiteInfoRequestManager.RequestGarraRexSiteInfoReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent);
            m_siteAccountExportManager = new SiteAccountExportManager(ic);
            m_siteAccountExportManager.OnExportFinishedEvent += new SiteAccountExportManager.ExportFinishedEvent(m_siteAccountExportManager_OnExportFinishedEvent);
            m_siteAccountExportManager.OnImportFinishedEvent += new SiteAccountExportManager.ImportFinishedEvent(m_siteAccountExportManager_OnImportFinishedEvent);
        }

        /// <summary>
        /// On export success this reads the just-written file back with Import(path, false), whose
        /// result arrives in the import finished handler. On failure it ends the whole import here,
        /// reporting the export error code and 0 sites imported.
        /// </summary>
        private void m_siteAccountExportManager_OnExportFinishedEvent(object sender, int errorCode)
        {
            if (errorCode == 0)
            {
                MelveTix.AsyncLogWriter.logMessage(this, "Exported, now import,m_exportedFilePath=" + m_exportedFilePath);
                m_siteAccountExportManager.Import(m_exportedFilePath, false);
            }
            else
            {
                if (OnWX30ImportFinishedEvent != null)
                {
                    OnWX30ImportFinishedEvent(this, errorCode, m_failedSiteList, 0);
                }
            }
        }

        /// <summary>
        /// The final stage passes the import error and count through, together with the failed list
        /// gathered during parsing and connecting.
        /// </summary>
        private void m_siteAccountExportManager_OnImportFinishedEvent(object sender, int error, int numOfSiteImported)
        {
            if (OnWX30ImportFinishedEvent != null)
            {
                OnWX30ImportFinishedEvent(this, error, m_failedSiteList, numOfSiteImported);
            }
        }

        #endregion

        #region Private Function
        /// <summary>
        /// Runs when the queue is empty. If no site answered, it reports success (0) with zero
        /// sites imported and does not call Export. Otherwise it builds the single customer and
        /// exports the camera list and the connectable sites, which are parallel lists matched by
        /// siteID.
        /// </summary>
        private void ExportSite()
        {
            if (m_siteCanBeConnected.Count == 0)
            {
                if (OnWX30ImportFinishedEvent != null)
                {
                    OnWX30ImportFinishedEvent(this, 0, m_failedSiteList, 0);
                }
                return;
            }
            CustomerObj[] newCustomer = new CustomerObj[1];
            CustomerObj customer = new CustomerObj();
            customer.CompanyName = m_groupName;
            customer.ID = "1";
            customer.MaxThroughPut = 0;
            newCustomer[0] = customer;
            if (OnWX30ImportEvent != null)
            {
                OnWX30ImportEvent(this, "Num of sites can be added:" + m_siteCanBeConnected.Count);
            }
            m_siteAccountExportManager.Export(m_exportedFilePath, m_cameraNameList.ToArray(), m_siteCanBeConnected.ToArray(), newCustomer);
        }

        public void Import(string targetFileDir)
        {
            // The codes are read before the database because ReadWX30Database calls
            // FillRegCodeToSiteObj for every row it accepts.
            m_targetRegCodePath = targetFileDir + @"\" + m_regCodeFileName;
            ReadWX30RegCode(m_targetRegCodePath);
            // targetFileDir serves as the Paradox data source folder. When the read fails, the
            // finished event has already been raised inside ReadWX30Database, and nothing is
            // queued.
            if (ReadWX30Database(targetFileDir) == true)
            {
                for (int i = 0; i < m_wx30SiteObjList.Count; i++)
                {
                    m_connectSiteSiteQ.Enqueue(m_wx30SiteObjList[i]);
                }

                m_totalSiteToImport = m_connectSiteSiteQ.Count;

                if (OnWX30ImportEvent != null)
                {
                    OnWX30ImportEvent(this, LangTranslator.Translate("Read WX-30 database, there is") + " " + m_connectSiteSiteQ.Count
                        + " " + LangTranslator.Translate("sites need to import"));
                }

                // Only the first request starts here. Each later call to ConnectNextSite comes
                // from one of the reply handlers.
                ConnectNextSite();
            }
        }

        private void ConnectNextSite()
        {
            // This entry log shows the values of the previously current site, before it is
            // replaced below.
            MelveTix.AsyncLogWriter.logMessage(this, "WX30Import - ConnectNextSite, phone=" + m_currentConnectingSite.Phone + "userName="
                + m_currentConnectingSite.userName + ",Serial=" + m_currentConnectingSite.Serial_Num + ",RegCode=" + m_currentConnectingSite.Reg_code
                + ",count=" + m_connectSiteSiteQ.Count);
            // Setting this to null before dequeuing leaves no site current once the queue is
            // empty, which the error handler checks before using it.
            m_currentConnectingSite = null;
            if (m_connectSiteSiteQ.Count > 0)
            {
                m_currentConnectingSite = m_connectSiteSiteQ.Dequeue();

                SiteInfoRequestManager.RequestGarraRexSiteInfoParameter requestParam = new SiteInfoRequestManager.RequestGarraRexSiteInfoParameter();
                requestParam.Phone = m_currentConnectingSite.Phone;
                requestParam.Username = m_currentConnectingSite.userName;
                requestParam.Password = m_currentConnectingSite.Password;
                requestParam.SerialNo = m_currentConnectingSite.Serial_Num;
                requestParam.RegCode = m_currentConnectingSite.Reg_code;

                if (OnWX30ImportEvent != null)
                {
                    OnWX30ImportEvent(this, "[" + m_connectSiteSiteQ.Count + "/" + m_totalSiteToImport + "]" + LangTranslator.Translate("Try to connect:") + " " + m_currentConnectingSite.Name + ":" + m_currentConnectingSite.Phone);
                }
                // The reply arrives through one of the two SiteInfoRequestManager events wired in
                // the constructor, and both handlers call ConnectNextSite again.
                m_siteInfoRequestManager.RequestGarraRexSiteInfo(requestParam);
            }
            else
            {
                // Every queued site has had a reply, so the export stage starts.
                ExportSite();
            }
        }

        /// The format of WX30RegCode is shown below, backFile is the encrypted version
        /// Registration File Version 3.0
        /// Encrypted Serial No.
        /// Encrypted Reg Code
        /// Encrypted Serial No.
        /// Encrypted Reg Code
        private void ReadWX30RegCode(string regCodePath)
        {
            // After the header, lines are read two at a time as an encrypted serial and an
            // encrypted code. The loop stops at the first empty line or at end of file, where
            // ReadLine returns null. A header plus four lines gives two pairs, and with five lines
            // the unpaired fifth line is dropped.
            try
            {
                string temp = string.Empty;
                string encryptedSerialNum = string.Empty;
                string encryptedRegCode = string.Empty;

                // When the file is missing the list stays empty, so FillRegCodeToSiteObj leaves
                // every site's Reg_code unchanged.
                if (System.IO.File.Exists(regCodePath))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(regCodePath, Encoding.Default))
                    {
                        // On an empty file ReadLine returns null and Trim throws, which lands in
                        // the catch below.
                        temp = sr.ReadLine().Trim();
                        // Any other header line means no pairs are read.
                        if (temp == "Registration File Version 3.0")
                        {
                            while (true)
                            {
                                encryptedSerialNum = sr.ReadLine();
                                encryptedRegCode = sr.ReadLine();
                                if (string.IsNullOrEmpty(encryptedSerialNum) || string.IsNullOrEmpty(encryptedRegCode))
                                {
                                    break;
                                }
                                m_serialNoRegCodePair.Add(new SerialNoRegCodePair(encryption.Decrypt(encryptedSerialNum), encryption.Decrypt(encryptedRegCode)));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a failed decryption, clears the pairs already added, so
                // no partial set of codes is used.
                m_serialNoRegCodePair.Clear();
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }

        private void FillRegCodeToSiteObj(SiteObj siteObj)
        {
            // The first pair whose serial equals Serial_Num exactly sets Reg_code, and with no
            // match Reg_code keeps its value. The method is called once with the database serial
            // and again after a connection, using the serial the device reported.
            for (int i = 0; i < m_serialNoRegCodePair.Count; i++)
            {
                if (m_serialNoRegCodePair[i].serialNum == siteObj.Serial_Num)
                {
                    siteObj.Reg_code = m_serialNoRegCodePair[i].regCode;
                    break;
                }
            }
        }

        private string RemoveInvalidChar(string data)
        {
            // For example, "Bob's; shop" becomes "Bobs shop".
            data = data.Replace("\'", "");
            data = data.Replace(";", "");
            return data;
        }

        /// <summary>
        /// Opens the dBPath folder as a Jet 4.0 Paradox 5.x database and loads the whole dfPhone
        /// table. A row becomes a site only when it has a Phone, a Password or AdvPassword, and one
        /// of the three TCP/IP connection types. Any exception clears the accepted sites, raises
        /// the finished event with code 7 and zero sites, and returns false.
        /// </summary>
        private bool ReadWX30Database(string dBPath)
        {
            try
            {
                string connectionString;
                connectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Extended Properties=Paradox 5.x; "
                                   + "Data Source=" + dBPath;


                System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection(connectionString);
                System.Data.OleDb.OleDbDataAdapter adap = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM dfPhone", con);

                System.Data.DataSet ds = new System.Data.DataSet();
                adap.Fill(ds);
                con.Close();
                adap.Dispose();

                string connectUsing;
                string pwd, advPwd;
                if (ds.Tables.Count > 0)
                {
                    for (short i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        SiteObj siteObj = new SiteObj();
                        pwd = string.Empty;
                        advPwd = string.Empty;
                        connectUsing = string.Empty;
                        // Values are copied by column name, so a table without some column still
                        // loads and leaves that field at its SiteObj default.
                        foreach (System.Data.DataColumn col in ds.Tables[0].Columns)
                        {
                            switch (col.ColumnName)
                            {
                                case "Location":
                                    siteObj.Name = ds.Tables[0].Rows[i]["Location"].ToString().Trim();
                                    //if multi-client obj, it cannot contain one of these char (',;,')
                                    siteObj.Name = RemoveInvalidChar(siteObj.Name);
                                    break;
                                case "Phone":
                                    siteObj.Phone = ds.Tables[0].Rows[i]["Phone"].ToString().Trim();
                                    break;
                                case "UserName":
                                    siteObj.userName = ds.Tables[0].Rows[i]["UserName"].ToString().Trim();
                                    break;
                                case "Password":
                                    pwd = ds.Tables[0].Rows[i]["Password"].ToString().Trim();
                                    break;
                                case "AdvPassword":
                                    advPwd = ds.Tables[0].Rows[i]["AdvPassword"].ToString().Trim();
                                    break;
                                case "RefCode":
                                    siteObj.Ref_Code = ds.Tables[0].Rows[i]["RefCode"].ToString().Trim();
                                    break;
                                case "Remark":
                                    siteObj.remarks = ds.Tables[0].Rows[i]["Remark"].ToString().Trim();
                                    //if multi-client obj, it cannot contain one of these char (',;,')
                                    siteObj.remarks = RemoveInvalidChar(siteObj.remarks);
                                    break;
                                case "Connect Using":
                                    connectUsing = ds.Tables[0].Rows[i]["Connect Using"].ToString().Trim();
                                    break;
                                case "SerialNo":
                                    siteObj.Serial_Num = ds.Tables[0].Rows[i]["SerialNo"].ToString().Trim();
                                    break;
                            }
                        }
                        if (siteObj.Phone != string.Empty && (pwd != string.Empty || advPwd != string.Empty)
                            && (connectUsing == "TCP/IP LAN" || connectUsing == "TCP/IP Narrowband"
                            || connectUsing == "TCP/IP Broadband"))
                        {
                            // Password is preferred over AdvPassword. An empty Password with
                            // AdvPassword "x" gives "x".
                            if (pwd == string.Empty)
                            {
                                siteObj.Password = advPwd;
                            }
                            else
                            {
                                siteObj.Password = pwd;
                            }

                            // A row with no user name gets Security_mode 0, and any user name
                            // gives 1.
                            if (siteObj.userName == string.Empty)
                            {
                                siteObj.Security_mode = 0;
                            }
                            else
                            {
                                siteObj.Security_mode = 1;
                            }
                            // LAN maps to "0", Narrowband to "1" and Broadband to "2". The outer
                            // check already guarantees one of the three matches.
                            if (connectUsing == "TCP/IP LAN")
                            {
                                siteObj.Dev_Type = "0";
                            }
                            else if (connectUsing == "TCP/IP Narrowband")
                            {
                                siteObj.Dev_Type = "1";
                            }
                            else if (connectUsing == "TCP/IP Broadband")
                            {
                                siteObj.Dev_Type = "2";
                            }
                            // A row with an empty SerialNo normally finds no code here. It gets
                            // another lookup after the device reports its serial.
                            FillRegCodeToSiteObj(siteObj);
                            m_wx30SiteObjList.Add(siteObj);

                            if (OnWX30ImportEvent != null)
                            {
                                OnWX30ImportEvent(this, LangTranslator.Translate("Valid site:") + siteObj.Name + ":" + siteObj.Phone);
                            }
                        }
                        else
                        {
                            // A rejected row records only the first failing reason, checked in the
                            // order connection type, then phone, then password. A LAN row with no
                            // phone and no password is listed as "IP address empty".
                            if (connectUsing != "TCP/IP LAN" && connectUsing != "TCP/IP Narrowband"
                            && connectUsing != "TCP/IP Broadband")
                            {
                                m_failedSiteList.Add(new FailedSite(siteObj.Phone, siteObj.Name, LangTranslator.Translate("Connection type is not supported")));

                                if (OnWX30ImportEvent != null)
                                {
                                    OnWX30ImportEvent(this, LangTranslator.Translate("Ingnored site:") + siteObj.Name + ":" + LangTranslator.Translate("Connection type is not supported") + " (" + connectUsing + ")");
                                }
                            }
                            else if (siteObj.Phone == string.Empty)
                            {
                                m_failedSiteList.Add(new FailedSite(siteObj.Phone, siteObj.Name, LangTranslator.Translate("IP address empty")));

                                if (OnWX30ImportEvent != null)
                                {
                                    OnWX30ImportEvent(this, LangTranslator.Translate("Ingnored site:") + siteObj.Name + ":" + LangTranslator.Translate("IP address empty"));
                                }
                            }
                            else
                            {
                                m_failedSiteList.Add(new FailedSite(siteObj.Phone, siteObj.Name, LangTranslator.Translate("Password empty")));

                                if (OnWX30ImportEvent != null)
                                {
                                    OnWX30ImportEvent(this, LangTranslator.Translate("Ingnored site:") + siteObj.Name + ":" + LangTranslator.Translate("Password empty"));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Returning false stops Import before anything is queued.
                m_wx30SiteObjList.Clear();
                if (OnWX30ImportFinishedEvent != null)
                {
                    OnWX30ImportFinishedEvent(this, 7, m_failedSiteList, 0);
                }
                MelveTix.AsyncLogWriter.logCatch(this, e);
                return false;
            }
            return true;
        }
        
        #endregion
        #region EventHandler
        /// <summary>
        /// A reply counts only if its phone matches the current site. The handler then takes the
        /// first list entry with that phone whose serial is empty or equals the reported serial.
        /// That entry gets the reported serial, SiteID index + 1 (index 2 gives "3"), the model,
        /// CustomerID "1" and a fresh reg code lookup. It is added to the connectable list together
        /// with a camera entry under the same SiteID. If no entry matches, the site is not
        /// exported.
        /// </summary>
        private void m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent(string phone, SiteInfoRequestManager.RequestedGarraRexSiteInfo siteInfo)
        {
            try
            {
                MelveTix.AsyncLogWriter.logMessage(this, "WX30Import - m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent, phone=" + phone + ",m_currentConnectingSite.Phone=" + m_currentConnectingSite.Phone);
                if (OnWX30ImportEvent != null)
                {
                    OnWX30ImportEvent(this, "[" + m_connectSiteSiteQ.Count + "/" + m_totalSiteToImport + "]" + LangTranslator.Translate("Connected to:") + " " + m_currentConnectingSite.Name + ":" + m_currentConnectingSite.Phone);
                }
                if (m_currentConnectingSite != null && phone == m_currentConnectingSite.Phone)
                {
                    for (int i = 0; i < m_wx30SiteObjList.Count; i++)
                    {
                        if (m_wx30SiteObjList[i].Phone == phone)
                        {
                            if (m_wx30SiteObjList[i].Serial_Num == string.Empty || m_wx30SiteObjList[i].Serial_Num == siteInfo.SerialNo)
                            {
                                m_wx30SiteObjList[i].Serial_Num = siteInfo.SerialNo;
                                m_wx30SiteObjList[i].SiteID = (i + 1).ToString();
                                m_wx30SiteObjList[i].Model = siteInfo.Model;
                                m_wx30SiteObjList[i].CustomerID = "1";
                                FillRegCodeToSiteObj(m_wx30SiteObjList[i]);
                                m_siteCanBeConnected.Add(m_wx30SiteObjList[i]);
                                CameraNameList camera = new CameraNameList();
                                int j;
                                // Installed flags are copied up to the length of the
                                // CameraNameList array, and the remaining slots are set false.
                                // With 4 reported flags, slots 0–3 are copied and the rest are
                                // false. Reported flags beyond the array length are ignored.
                                for (j = 0; j < camera.cameraIsInstalled.Length; j++)
                                {
                                    if (j < siteInfo.InstalledCam.Length)
                                    {
                                        camera.cameraIsInstalled[j] = siteInfo.InstalledCam[j];

                                    }
                                    else
                                    {
                                        camera.cameraIsInstalled[j] = false;
                                    }
                                }
                                camera.cameraNameList = siteInfo.CamNameList;
                                camera.installedCam = siteInfo.NumOfCam;
                                camera.siteID = (i + 1).ToString();
                                m_cameraNameList.Add(camera);
                                break;
                            }
                        }
                    }

                    // Whether or not a matching entry was found, the next site is requested.
                    ConnectNextSite();

                }
                else
                {

                    MelveTix.AsyncLogWriter.logError(this, "WX30Import - m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent, phone not equal?");
                    // A reply for a different phone is logged and still advances the queue.
                    ConnectNextSite();
                }
            }
            catch (Exception e)
            {
                MelveTix.AsyncLogWriter.logCatch(this, e);
            }
        }
        private void m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent(string phone, string serialNum, SiteInfoRequestManager.SiteInfoError siteInfoError, short errorCode)
        {
            // These log and progress lines dereference m_currentConnectingSite, so the handler
            // returns first when no site is current.
            if (m_currentConnectingSite == null)
            {
                MelveTix.AsyncLogWriter.logError(this, "WX30Import - m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent, no current site, phone=" + phone + "(" + errorCode + ")");
                return;
            }
            MelveTix.AsyncLogWriter.logMessage(this, "WX30Import - m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent, phone=" + phone + "(" + errorCode + "),m_currentConnectingSite.Phone=" + m_currentConnectingSite.Phone);
            MelveTix.AsyncLogWriter.logError(this, m_currentConnectingSite.Name + "," + m_currentConnectingSite.Phone + "," + GetErrorMessage(siteInfoError) + "(" + errorCode + ")");

            if (OnWX30ImportEvent != null)
            {
                OnWX30ImportEvent(this, "[" + m_connectSiteSiteQ.Count + "/" + m_totalSiteToImport + "]" + LangTranslator.Translate("Cannot add:") + " " + m_currentConnectingSite.Name + ":" + m_currentConnectingSite.Phone + ", error=" + GetErrorMessage(siteInfoError) + "(" + errorCode + ")");
            }

            // As in the success handler, the queue advances while a site is current, but only a
            // reply for the current site is added to the failed list.
            if (m_currentConnectingSite != null && phone == m_currentConnectingSite.Phone)
            {
                // The failure is stored under the site's phone with the translated reason from
                // GetErrorMessage.
                m_failedSiteList.Add(new FailedSite(m_currentConnectingSite.Phone, m_currentConnectingSite.Name, GetErrorMessage(siteInfoError)));
                ConnectNextSite();
            }
            else
            {
                MelveTix.AsyncLogWriter.logError(this, "WX30Import - m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent, phone not equal?");
                ConnectNextSite();
            }
        }

        /// <summary>
        /// Turns the four known errors into translated text, and any other value also becomes
        /// "Cannot connect". WrongAccessMode is reported as a security mode problem, which relates
        /// to the Security_mode set from the user name in ReadWX30Database.
        /// </summary>
        internal static string GetErrorMessage(SiteInfoRequestManager.SiteInfoError siteInfoError)
        {
            string returnString = string.Empty;
            switch (siteInfoError)
            {
                case SiteInfoRequestManager.SiteInfoError.CannotConnect:
                    returnString = LangTranslator.Translate("Cannot connect");
                    break;
                case SiteInfoRequestManager.SiteInfoError.IncorrectUsernameOrPassword:
                    returnString = LangTranslator.Translate("Incorrect username or password");
                    break;
                case SiteInfoRequestManager.SiteInfoError.InvalidRegistrationCode:
                    returnString = LangTranslator.Translate("Invalid reg code");
                    break;
                case SiteInfoRequestManager.SiteInfoError.WrongAccessMode:
                    returnString = LangTranslator.Translate("Wrong security mode");
                    break; 
                default:
                    returnString = LangTranslator.Translate("Cannot connect");
                    break;
            }
            return returnString;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Removing a new delegate for the same method and target detaches the one added in the
        /// constructor, because delegates compare equal by target and method. Only the two
        /// site-info handlers are detached here.
        /// </summary>
        public void Dispose()
        {
            m_siteInfoRequestManager.OnRequestGarraRexSiteInfoErrorReceivedEvent -= new SiteInfoRequestManager.RequestGarraRexSiteInfoErrorReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoErrorReceivedEvent);
            m_siteInfoRequestManager.OnRequestGarraRexSiteInfoReceivedEvent -= new SiteInfoRequestManager.RequestGarraRexSiteInfoReceivedEvent(m_siteInfoRequestManager_OnRequestGarraRexSiteInfoReceivedEvent);
        }

        #endregion
    }
}
