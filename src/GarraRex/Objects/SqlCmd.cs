/*
 * Gathers, as public const strings in nested static classes of SqlCmd, the table names, column
 * names, message keys and command identifiers that other code can use in place of literal strings.
 * Nothing here holds state or runs code. Most nested classes group the names for one table; some
 * group keys that have no TableName member, and Functions holds command strings. Because every
 * member is const, C# copies each value into every assembly that references it when that assembly
 * is compiled, so a changed value reaches other assemblies only after they are rebuilt. Many
 * member names differ from their values, and several members in different classes share one value,
 * so matching always depends on the string value, never on the member name.
 */
using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// Static, so it cannot be instantiated, and its only members are nested static classes. Inside
    /// SqlCmd the simple name Version resolves to the nested Version class before System.Version
    /// from the using directive. Code added in this scope that needs the framework type must
    /// therefore write System.Version.
    /// </summary>
    public static class SqlCmd
    {
        /// <summary>
        /// The Site_ID and Group_ID values here are the same strings used by CameraAccess_Ctrl,
        /// KeyHolder, Right_Ctrl, UserInfo and other classes below, so any of these constants gives
        /// the same column name.
        /// </summary>
        public static class Access_Ctrl
        {
            public const string TableName = "Access_Ctrl";
            public const string SiteId = "Site_ID";
            public const string GroupId = "Group_ID";
        }

        /// <summary>
        /// Column names for the AlarmImage table. It has both Site_ID and Server_ID, and the latter
        /// is the same string as Server.ServerId.
        /// </summary>
        public static class AlarmImage
        {
            public const string TableName = "AlarmImage";
            public const string ImageId = "Image_ID";
            /// <summary>
            /// Within AlarmImage the simple name DateTime refers to this string constant, not to
            /// System.DateTime, so code placed inside this class that needs the framework type has
            /// to write System.DateTime.
            /// </summary>
            public const string DateTime = "DateTime";
            public const string Camera = "Camera";
            public const string Status = "Status";
            public const string SiteId = "Site_ID";
            public const string ServerId = "Server_ID";
        }

        /// <summary>
        /// Member names here are camelCase, so callers must write BookMark.tableName rather than
        /// TableName. ID resolves to "BookMark_ID" and name to "BookMarkName", not to plain ID or
        /// Name.
        /// </summary>
        public static class BookMark
        {
            public const string tableName = "BookMark";
            public const string ID = "BookMark_ID";
            public const string siteID = "Site_ID";
            public const string modifyDate = "ModifyDate";
            public const string startTime = "StartTime";
            public const string endTime = "EndTime";
            public const string name = "BookMarkName";
            public const string deleted = "Deleted";
            public const string remark = "Remark";
            public const string playbackType = "PlaybackType";
            public const string camID = "CamID";
        }

        /// <summary>
        /// Has no TableName. The members map descriptive names to compact keys, with source members
        /// prefixed s and destination members prefixed d; for example sourceClientType is
        /// "sClientT" and destClientType is "dClientT". Several keys differ only in that prefix, so
        /// swapping a source member for a destination member still gives a valid key, but a
        /// different one.
        /// </summary>
        public static class BoradcastMsg
        {
            public const string sourceClientType = "sClientT";
            public const string sourceClientID = "sClientID";
            public const string sourceSiteMatrixID = "sSMID";
            public const string sourceMonitorID = "sMonID";
            public const string destClientType = "dClientT";
            public const string destClientID = "dClientID";
            public const string destMonitorID = "dMonID";
            public const string destSiteMatrixID = "dSMID";
            public const string broadcastCmd = "bCMD";
            public const string isOnFullScreenMode = "bFullScn";
            public const string frameID = "bFrameID";
            public const string runningNodeID = "runningNode";
            public const string isRunning = "isRunning";
            public const string viewOrSiteID = "VorSID";
            public const string isRunningSite = "isRunningSite";
            public const string smViewID = "bMVViewID";
            /// <summary>
            /// Unprefixed keys such as "SMID", "monID", "siteID" and "camID" sit beside the s and d
            /// variants. "SMID" and "sSMID" are distinct strings, as are "monID", "sMonID" and
            /// "dMonID".
            /// </summary>
            public const string siteMatrixID = "SMID";
            public const string monID = "monID";
            public const string siteID = "siteID";
            public const string camID = "camID";
            public const string groupID = "bGroupID";
            public const string isUpdateSuccess = "bSuccess";
            public const string isSiteMatrixLost = "isSMLost";
        }

        /// <summary>
        /// ChannelID resolves to "Channel", not "ChannelID". Image_ID and Site_ID are the same
        /// strings used by AlarmImage.
        /// </summary>
        public static class Camera
        {
            public const string TableName = "Camera";
            public const string ImageID = "Image_ID";
            public const string ChannelID = "Channel";
            public const string Name = "Name";
            public const string FileName = "FileName";
            public const string Remarks = "Remarks";
            public const string SiteId = "Site_ID";
            public const string FileCreationDate = "FileCreationDate";
            public const string FileLastUpdatedDate = "FileLastUpdatedDate";
        }

        /// <summary>
        /// Adds Cam_ID to the Access_Ctrl columns. The value "Cam_ID" has an underscore, unlike the
        /// "CamID" used by BookMark, NXRRecSetting and PeoCountLog, so the two strings never
        /// compare equal.
        /// </summary>
        public static class CameraAccess_Ctrl
        {
            public const string TableName = "CameraAccess_Ctrl";
            public const string SiteId = "Site_ID";
            public const string CamId = "Cam_ID";
            public const string GroupId = "Group_ID";
        }

        /// <summary>
        /// installed and ActiveCam end with an underscore, unlike the other members of this class.
        /// installedCam is "InstalledCam", which is a different string from installed's "Install_".
        /// </summary>
        public static class CameraNameList
        {
            public const string tableName = "CameraNameList";
            public const string site_ID = "Site_ID";
            public const string installedCam = "InstalledCam";
            public const string camera = "Camera";
            public const string installed = "Install_";
            public const string ActiveCam = "Active_";
        }

        /// <summary>
        /// IP, Port and ClientType match strings used in Component, Login and Server. ServerId here
        /// is "ServerID", while Server.ServerId is "Server_ID"; under string comparison these are
        /// two different names.
        /// </summary>
        public static class ClientInfo
        {
            public const string TableName = "ClientInfo";
            public const string ClientId = "ClientID";
            public const string ServerId = "ServerID";
            public const string IP = "IP";
            public const string Port = "Port";
            public const string ClientType = "ClientType";
            public const string RegisterDateTime = "RegisterDateTime";
            public const string LastDateTime = "LastDateTime";
            public const string ConnectionStatus = "ConnectionStatus";
        }

        /// <summary>
        /// Has no TableName member. Its IP, Port and ServerID values equal those in ClientInfo and
        /// Login, so a value stored under one class's constant can be found with the other's.
        /// </summary>
        public static class Component
        {
            public const string Type = "Type";
            public const string IP = "IP";
            public const string Port = "Port";
            public const string ServerID = "ServerID";
        }


        /// <summary>
        /// A log table with a pair of timestamp columns, CenterDateTime and SiteDateTime; EventLog
        /// uses the same two names. WriterClientID and User_ID also appear, with the same strings,
        /// in EventLog, ErrorLog and User_OpLog.
        /// </summary>
        public static class Conn_OpLog
        {
            public const string TableName = "Conn_OpLog";
            public const string WriterClientID = "WriterClientID";
            public const string UserId = "User_ID";
            public const string SiteId = "Site_ID";
            public const string Operation = "Operation";
            public const string Status = "Status";
            public const string Type = "Type";
            public const string CenterDateTime = "CenterDateTime";
            public const string SiteDateTime = "SiteDateTime";
            public const string Remarks = "Remarks";
            public const string Reserve = "Reserve";
        }

        /// <summary>
        /// Has no TableName. VS_Avail resolves to "VSExist" and VV_NMID to "VVNMID", so neither
        /// member name is its key string.
        /// </summary>
        public static class Connection
        {
            public const string VV_NMID = "VVNMID";
            public const string VS_Avail = "VSExist";
            public const string Lock = "Lock";
        }

        /// <summary>
        /// Has the same column values as SiteContactPerson except for the last member, which is
        /// Customer_ID here and Site_ID there. The two TableName values differ.
        /// </summary>
        public static class ContactPerson
        {
            public const string TableName = "ContactPerson";
            public const string PersonId = "Person_ID";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string Title = "Title";
            public const string Job = "Job";
            public const string Email = "Email";
            public const string Phone1 = "Phone1";
            public const string Phone2 = "Phone2";
            public const string Fax = "Fax";
            public const string Address1 = "Address1";
            public const string Address2 = "Address2";
            public const string Address3 = "Address3";
            public const string City = "City";
            public const string State = "State";
            public const string Zip = "Zip";
            public const string Country = "Country";
            public const string Remarks = "Remarks";
            public const string CustomerId = "Customer_ID";
        }

        /// <summary>
        /// Customer_ID is the same value as ContactPerson.CustomerId, KeyHolder.CustomerId and
        /// Site.CustomerId. Reserve1 to Reserve3 also appear, with identical strings, in Server and
        /// Site.
        /// </summary>
        public static class Customer
        {
            public const string TableName = "Customer";
            public const string CustomerId = "Customer_ID";
            public const string Company = "Company";
            public const string ThroughPut = "ThroughPut";
            public const string Reserve1 = "Reserve1";
            public const string Reserve2 = "Reserve2";
            public const string Reserve3 = "Reserve3";
        }

        /// <summary>
        /// Email_ID is shared with EmailAlertList and EmailSelectionList. This class spells its
        /// table member lowercase, tableName, while those two use TableName.
        /// </summary>
        public static class Email
        {
            public const string tableName = "Email";
            public const string EmailID = "Email_ID";
            public const string Address = "Address";
            public const string Name = "Name";
            public const string Type = "Type";
            public const string UserGroupID = "UserGroupID";
            public const string Deleted = "Deleted";
        }

        /// <summary>
        /// Holds only the table name and Email_ID, the same column string as Email.EmailID.
        /// </summary>
        public static class EmailAlertList
        {
            public const string TableName = "EmailAlertList";
            public const string EmailID = "Email_ID";
        }

        /// <summary>
        /// EmailNotiID is also a column in EmailSelectionList, SiteSelectionList and
        /// UserSelectionList, with the same string in each.
        /// </summary>
        public static class EmailNotiSchedule
        {
            public const string TableName = "EmailNotiSchedule";
            public const string EmailNotiID = "EmailNotiID";
            public const string ScheduleName = "ScheduleName";
            public const string ReportType = "ReportType";
            public const string SendingTimeType = "SendingTimeType";
            public const string SendingTimeTypeDetail = "SendingTimeTypeDetail";
            public const string SendingTimeInMinutes = "SendingTimeInMinutes";
            public const string ReportTimeRange = "ReportTimeRange";
            public const string Description = "Description";
            public const string Enabled = "Enabled";
            public const string Deleted = "Deleted";
            public const string FileFormat = "FileFormat";
            public const string Password = "Password";
            public const string HeaderMsg = "HeaderMsg";
            public const string ContentMsg = "ContentMsg";
        }

        /// <summary>
        /// Pairs EmailNotiID with Email_ID, both spelled exactly as in EmailNotiSchedule and Email.
        /// </summary>
        public static class EmailSelectionList
        {
            public const string TableName = "EmailSelectionList";
            public const string EmailNotiID = "EmailNotiID";
            public const string EmailID = "Email_ID";
        }

        /// <summary>
        /// Member casing is mixed. The SMTP members, SenderEmailAddr, EnableSupportEmail and
        /// EnableSSL start uppercase. enableHealthReport, healthReportPerDay, enableErrReport,
        /// notificationEmailAddr and supportEmailAddr start lowercase even though their values
        /// start uppercase.
        /// </summary>
        public static class EmailSettings
        {
            public const string tableName = "EmailSettings";
            public const string SMTPServerID = "SMTPServerID";
            public const string SMTPServerAddr = "SMTPServerAddr";
            public const string SMTPAuthentication = "SMTPAuthentication";
            public const string SMTPUserName = "SMTPUserName";
            public const string SMTPUserPassword = "SMTPUserPassword";
            public const string enableHealthReport = "EnableHealthReport";
            public const string healthReportPerDay = "HealthReportPerDay";
            public const string enableErrReport = "EnableErrReport";
            public const string notificationEmailAddr = "NotificationEmailAddr";
            public const string supportEmailAddr = "SupportEmailAddr";
            public const string SenderEmailAddr = "SenderEmailAddr";
            public const string EnableSupportEmail = "EnableSupportEmail";
            public const string SMTPPort = "SMTPPort";
            public const string EnableSSL = "EnableSSL";
        }

        /// <summary>
        /// ClientID resolves to "WriterClientID", the same string as the WriterClientID members of
        /// the other log classes. It is not "ClientID" as in ClientInfo and Login.
        /// </summary>
        public static class ErrorLog
        {
            public const string TableName = "ErrorLog";
            public const string SiteId = "Site_ID";
            public const string UserId = "User_ID";
            public const string CenterDateTime = "CenterDateTime";
            public const string ClientID = "WriterClientID";
            public const string ErrorCode = "ErrorCode";
        }

        /// <summary>
        /// TamperType and EventStatus appear only in this class. Source_ID keeps its underscore in
        /// both the member name and the value.
        /// </summary>
        public static class EventLog
        {
            public const string TableName = "EventLog";
            public const string WriterClientID = "WriterClientID";
            public const string UserId = "User_ID";
            public const string SiteId = "Site_ID";
            public const string Event = "Event";
            public const string EventType = "EventType";
            public const string Source_ID = "Source_ID";
            public const string EventStatus = "EventStatus";
            public const string TamperType = "TamperType";
            public const string CenterDateTime = "CenterDateTime";
            public const string SiteDateTime = "SiteDateTime";
        }

        /// <summary>
        /// viewID resolves to "GroupView_ID" and associatedSiteID to "AssoSite_ID". camIndex is
        /// "CamIdx", a different string from the "CamIndex" in SiteCameraImageInfo.
        /// </summary>
        public static class EventSettingTable
        {
            public const string tableName = "EventSettingTable";
            public const string siteID = "Site_ID";
            public const string eventID = "Event_ID";
            public const string viewID = "GroupView_ID";
            public const string associatedSiteID = "AssoSite_ID";
            public const string camIndex = "CamIdx";
        }

        /// <summary>
        /// The class name and the table string differ: tableName is "EventSuspensionTime". siteID
        /// here is "SiteID", without the underscore used by the Site_ID columns elsewhere.
        /// </summary>
        public static class EventSuspensionInfo
        {
            public const string tableName = "EventSuspensionTime";
            public const string sensorType = "SensorType";
            public const string sensorID = "SensorID";
            public const string suspensionTime = "SuspensionTime";
            public const string siteID = "SiteID";
            public const string sensorName = "SensorName";
        }

        /// <summary>
        /// Command identifiers rather than table or column names. Values are often abbreviations of
        /// the member names, so search by value when matching a command string seen at run time.
        /// Because these are const strings they can serve as switch case labels, and C# rejects a
        /// switch with two case labels of equal value, so a new value placed in such a switch must
        /// not repeat an existing one.
        /// </summary>
        public static class Functions
        {
            /// <summary>
            /// Contact person commands follow the get, insert, delete and update quartet used by
            /// many groups below. Here each value matches its member name exactly, which is not
            /// true of every group.
            /// </summary>
            public const string getContactPerson = "getContactPerson";
            public const string insertContactPerson = "insertContactPerson";
            public const string deleteContactPerson = "deleteContactPerson";
            public const string updateContactPerson = "updateContactPerson";

            public const string getContactPersonBySite = "getContactPersonBySite";
            /// <summary>
            /// This set uses SCP in its values, so getSiteContactPerson is "getSCP", while
            /// getContactPersonBySite keeps its full name as its value.
            /// </summary>
            public const string getSiteContactPerson = "getSCP";
            public const string insertSiteContactPerson = "insertSCP";
            public const string deleteSiteContactPerson = "deleteSCP";
            public const string updateSiteContactPerson = "updateSCP";

            public const string getSite = "getSite";
            public const string insertSite = "insertSite";
            public const string deleteSite = "deleteSite";
            /// <summary>
            /// The member names DeleteSiteForSureREC and UpdateSiteForSureRec capitalize
            /// differently, but their values, "deleteSiteSR" and "updateSiteFSR", both keep
            /// lowercase prefixes and use different suffixes.
            /// </summary>
            public const string DeleteSiteForSureREC = "deleteSiteSR";
            public const string updateSite = "updateSite";
            public const string UpdateSiteForSureRec = "updateSiteFSR";
            public const string updateSiteCustomer = "updateSiteCust";
            public const string deleteAllSites = "delAllSite";

            public const string GetNothing = "getNothing";

            public const string getSiteByGroup = "getSByGrp";

            /// <summary>
            /// This site matrix group uses initial-letter abbreviations; for example
            /// GetAllSiteEventStatusInAllSiteMatrix is "getASESIASM". The Reply and Send members
            /// near the end of the class use the same style, with an R or S in front, such as
            /// "RGASESIASM".
            /// </summary>
            public const string ClearASiteEventInASiteMatrix = "clrSEInSM";
            public const string ClearASiteConnectionErrorInASiteMatrix = "clrSCEInSM";
            public const string GetAllSiteConnectionErrorInAllSiteMatrix = "getASCEIASM";
            public const string GetAllSiteEventStatusInAllSiteMatrix = "getASESIASM";
            public const string ShowMonitorIdentityInSiteMatrix = "showMIDISM";
            public const string GetSiteMatrixLostList = "GetSMLL";
            public const string ClearSiteMatrixLost = "ClrSML";
            public const string GetSiteMatrixLostStatus = "GetSMLS";

            public const string getDataByQuery = "getDataByQuery";

            public const string getSystemInfo = "getSystemInfo";

            public const string getConnInfo = "getConnInfo";

            public const string checkIsAdminUser = "checkIsAdminUser";

            public const string IsManualDisconnect = "isManDisconnect";

            public const string getKeyHolder = "getKeyHolder";
            public const string insertKeyHolder = "insertKeyHolder";
            public const string deleteKeyHolder = "deleteKeyHolder";
            public const string updateKeyHolder = "updateKeyHolder";

            public const string getCustomer = "getCustomer";
            public const string insertCustomer = "insertCustomer";
            public const string deleteCustomer = "deleteCustomer";
            public const string updateCustomer = "updateCustomer";

            public const string getAlarmImage = "getAlarmImage";
            public const string insertAlarmImage = "insertAlarmImage";
            public const string deleteAlarmImage = "deleteAlarmImage";
            public const string updateAlarmImage = "updateAlarmImage";
            public const string logAlarmImage = "logAlarmImage";
            public const string newAlarmImage = "newAlarmImage";

            public const string getCamera = "getCamera";
            public const string getSiteCameraImageInfo = "getSiCamImIn";
            public const string getSiteACameraImageData = "getSiACamImDa";
            public const string updateSiteACameraImage = "upSiACamaIm";
            public const string deleteSiteACameraImage = "deSiACamaIm";
            public const string insertCamera = "insertCamera";
            public const string deleteCamera = "deleteCamera";
            public const string updateCamera = "updateCamera";
            public const string getCamPic = "getCamPic";
            public const string syncCamPic = "syncCamPic";

            public const string getSysSettings = "getSysSet";
            public const string insertSysSettings = "insertSysSet";
            public const string deleteSysSettings = "deleteSysSet";
            public const string updateSysSettings = "updateSysSet";

            public const string getUserInfo = "getUserInfo";
            public const string insertUserInfo = "insertUserInfo";
            public const string deleteUserInfo = "deleteUserInfo";
            public const string updateUserInfo = "updateUserInfo";

            public const string GetUserGroupIndividualSwitchMonitoringRight = "getUGISMonR";
            public const string UpdateUserGroupIndividualSwitchMonitoringRight = "upUGISMonR";

            public const string getGroupInfo = "getGroupInfo";
            public const string insertGroupInfo = "insertGroupInfo";
            public const string deleteGroupInfo = "deleteGroupInfo";
            public const string updateGroupInfo = "updateGroupInfo";

            public const string getRight_Ctrl = "getRightCtrl";
            /// <summary>
            /// getRight_CtrlEx, like getCameraAccess_RightEx further down, appends Ex to an
            /// existing command value, which gives a second, distinct string.
            /// </summary>
            public const string getRight_CtrlEx = "getRightCtrlEx";
            public const string insertRight_Ctrl = "insertRightCtrl";
            public const string deleteRight_Ctrl = "deleteRightCtrl";
            public const string updateRight_Ctrl = "updateRightCtrl";

            public const string getGroupIdByUsernamePassword = "gGAccessCtrlUP";

            public const string getAccess_Ctrl = "getAccessCtrl";
            public const string insertAccess_Ctrl = "insertAccessCtrl";
            public const string deleteAccess_Ctrl = "deleteAccessCtrl";
            public const string updateAccess_Ctrl = "updateAccessCtrl";

            public const string getRight = "getRight";
            public const string insertRight = "insertRight";
            public const string deleteRight = "deleteRight";
            public const string updateRight = "updateRight";

            public const string getServer = "getServer";
            public const string insertServer = "insertServer";
            public const string deleteServer = "deleteServer";
            public const string updateServer = "updateServer";


            //Client Login, Update, And Logout
            public const string clientlogin = "login";
            /// <summary>
            /// clientlogin has the bare value "login". userlogin and serverlogin are separate
            /// strings, and infoserverLogin below is "isLogin".
            /// </summary>
            public const string userlogin = "userlogin";
            public const string serverlogin = "serverlogin";
            public const string updateClient = "updateClient";
            public const string deleteExpiredAlarmImage = "DelExpAlarmImg";

            //Client Create/Update/Delete Connection
            public const string receiveTxerConn = "receiveTxerConn";
            public const string removeTxerConn = "removeTxerConn";
            public const string updateTxerConn = "updateTxerConn";
            public const string logTxerConn = "logTxerConn";

            //Event & Log
            public const string logSoftwareSetting = "logSoftwareSetting";
            public const string logUserOperation = "logUserOp";
            public const string LogPeopleCountingOperation = "logpeoco";
            public const string logUserConn = "logUserConn";
            public const string logEvent = "logEvent";

            //Get Current Txers
            public const string getCurrentTxers = "getCurrentTxers";

            //Site Checking
            public const string clearSiteCheckAlert = "clearSiteCheckAlert";
            public const string doSiteCheckManually = "doSiteCheckManually";

            public const string getFreeServer = "getFreeServer";
            public const string connecttxer = "connecttxer";
            /// <summary>
            /// disconnecttxer resolves to "disconnectserver", whereas connecttxer and locktxer have
            /// values that match their names.
            /// </summary>
            public const string disconnecttxer = "disconnectserver";
            public const string locktxer = "locktxer";
            public const string clrTxerConn = "clrTxerConn";
            public const string clrUserConn = "clrUserConn";
            public const string insertConn_OpLog = "insertConn_OpLog";
            public const string insertEventLog = "insertEventLog";
            public const string reportTxerConn = "reportTxerConn";
            public const string txerBoardcastEvent = "txerBoardcastEvent";

            //Report & Log
            public const string getRRLog = "getRRLog";
            public const string insertRRLog = "insertRRLog";
            public const string getSiteLog = "getSiteLog";
            public const string getUserLog = "getUserLog";
            public const string getSysLog = "getSysLog";
            /// <summary>
            /// getEventLog is "getEvtLog". The ByGroup and All variants end their values in G and
            /// A; for example getSiteLogByGroup is "getSiteLogG" and getAllSiteLog is
            /// "getSiteLogA".
            /// </summary>
            public const string getEventLog = "getEvtLog";
            public const string getSiteLogByGroup = "getSiteLogG";
            public const string getUserLogByGroup = "getUserLogG";
            public const string getAllSiteLog = "getSiteLogA";
            public const string getAllUserLog = "getUserLogA";
            public const string getAllSysLog = "getSysLogA";
            public const string getPeopleCountingLog = "gepopcLog";
            public const string UpdateSureLinkSettings = "updateslset";
            public const string GetSureLinkSettings = "getslset";


            /// <summary>
            /// Each rep member in this block mirrors a get member above with the same value after
            /// the prefix. For example, repSiteLogByGroup is "repSiteLogG" beside getSiteLogByGroup
            /// "getSiteLogG". getSiteCheckLog and repSiteCheckLog follow the same pattern later.
            /// </summary>
            public const string repSiteLog = "repSiteLog";
            public const string repUserLog = "repUserLog";
            public const string repSysLog = "repSysLog";
            public const string repEventLog = "repEvtLog";
            public const string repSiteLogByGroup = "repSiteLogG";
            public const string repUserLogByGroup = "repUserLogG";
            public const string repAllSiteLog = "repSiteLogA";
            public const string repAllUserLog = "repUserLogA";
            public const string repAllSysLog = "repSysLogA";




            //Sync Connection & Events
            public const string syncConn = "syncConn";
            /// <summary>
            /// The Received variants shorten to a single R, so syncReceivedTxerConn is
            /// "syncRTConn", a different string from syncTxerConn.
            /// </summary>
            public const string syncTxerConn = "syncTxerConn";
            public const string syncUserConn = "syncUserConn";
            public const string syncEvents = "syncEvents";
            public const string syncComponents = "syncComp";
            public const string syncReceivedTxerConn = "syncRTConn";
            public const string syncReceivedUserConn = "syncRUConn";
            public const string syncReceivedEvents = "syncREvents";
            public const string syncNewComponents = "syncNComp";
            public const string syncDisposeComponents = "syncDComp";

            public const string enableSS = "enableSS";
            public const string infoserverLogin = "isLogin";
            public const string txer_ready = "txerready";
            public const string logError = "logError";


            /// <summary>
            /// The VS set keeps only a V prefix in its values: VSsyncTxer is "VsyncTxer",
            /// VSsyncEvent is "VsyncE" and VSendSync is "VendSync".
            /// </summary>
            public const string VSsyncTxer = "VsyncTxer";
            public const string VSsyncUser = "VsyncUser";
            public const string VSsyncEvent = "VsyncE";
            public const string VSendSync = "VendSync";

            public const string allSync = "allSync";
            public const string reqSync = "reqSync";
            public const string reqUpdateSysStatus = "reqUpdateSysStatus";


            //Site Checking
            public const string reqSSToDoSiteCheck = "reqSSDoSiteCheck";
            public const string reqSiteCheckReport = "reqSiteCheckRep";
            public const string logSiteCheckTxerConn = "logSChConn";
            public const string logSiteCheckLog = "logSiteCheckLog";
            public const string getSiteCheckLog = "getSiteCheckLog";
            public const string repSiteCheckLog = "repSiteCheckLog";
            public const string siteCheckBroadcastEvent = "siteCheBroadE";
            public const string globalSiteCheckResultEvent = "gSiteChkR";

            public const string getSiteCheckList = "getSiteCheLis";


            //Other Site Settings
            public const string updateOtherSiteSettings = "upOthSett";
            public const string insertOtherSiteSettings = "insOthSett";

            //Site Network Type
            public const string getSiteNetworkTypeList = "getSNT";

            public const string getIncludeDeletedSite = "getFulSiteLis";

            /// <summary>
            /// Values in this area vary in casing, such as "GeBitmap", "UpDataFile" and "GetPre".
            /// .NET string equality is ordinal and case-sensitive by default, so the casing here
            /// must match exactly whatever the value is compared against.
            /// </summary>
            public const string getBitmap = "GeBitmap";
            public const string updateBitmap = "updBitmap";
            public const string insertBitmap = "insBitmap";

            public const string getPreview = "GetPre";
            public const string updatePreview = "upPreview";

            public const string updateSiteMapCustomImage = "upSMCImage";
            public const string getDataFile = "getDataFile";
            public const string GetSiteMapCustomImage = "getSMCImg";
            public const string updateDataFile = "UpDataFile";
            public const string updateMapInfo = "updateMapInfo";
            public const string addSiteMap = "addMap";
            public const string reqSiteMap = "reqSiteMap";
            public const string deleteSiteMap = "deleSiteMap";
            public const string getSiteEvents = "getSiteEvents";

            public const string GetSiteCheckResult = "getSCResult";
            public const string ClearSiteCheckEvent = "clrSCEnt";

            public const string reqDefaultMap = "getDefaulMap";

            public const string reqSShortForm = "reqShortForm";


            //Stand By
            public const string restartComponents = "RestartCom";
            public const string getStandbyUnitSettings = "getSUSett";
            public const string setStandbyUnitActive = "setSUActive";
            public const string updateDBSyncError = "UDBSyncErr";


            public const string reqSiteMapbyGroup = "reqMapByGroup";
            public const string updaMapAccessTable = "updaMapAccess";
            public const string deleteMapAccessRec = "deleMapRecord";



            //email
            public const string getSiteLogForEmailNotification = "gslfention";
            public const string getUserLogForEmailNotification = "guslfention";
            public const string getSiteCheckReportForEmailNotification = "gscrfention";
            public const string getStasticReportForEmailNotification = "gsscrfention";
            public const string getEmailInfo = "getEmailInfo";
            public const string addEmailInfo = "addEmailInfo";
            public const string editEmailInfo = "editEmailInfo";
            public const string deleteEmailInfo = "deleteEmailInfo";
            public const string getEmailNotificationObj = "getEmailNoObj";
            public const string saveEmailNotificationObj = "saveEmailNoObj";
            public const string editEmailNotificationObj = "editEmailNoObj";
            public const string deleteEmailNotificationObj = "deleteEmailNoObj";
            public const string sendEmailNotificationSchedule = "SendEmailNoNow";
            public const string clearEmailNotificationEvent = "ClearEmailNoEv";
            public const string getEmailNotificationEvent = "getEmailNoEv";
            public const string getEmailNotificationEnable = "getEmailNoEn";
            public const string emailNofificationError = "EmailNoError";

            //Patrol Schedule 
            public const string addPatrolSchedule = "addPatrolSch";
            public const string deletePatrolSchedule = "delPatrolSch";
            public const string updatePatrolSchedule = "upPatrolSch";
            public const string getPatrolSchedule = "getPatrolSch";
            public const string getAllPatrolSchedule = "getAPatrolSch";
            public const string getPatrolScheduleTable = "getPatrolSchTb";

            public const string addViewList = "addViewList";
            public const string deleteViewList = "delViewList";
            public const string getViewList = "getViewList";
            public const string getSiteList = "getSiteList";
            public const string getPatrolViewListTable = "getViewListTb";

            //Patrol Schedule 
            public const string getBiggestPatrolScheduleID = "getBPSchID";

            public const string getPatrolEnableSetting = "getPEnable";
            public const string addPatrolEnableSetting = "addPEnable";
            public const string delPatrolEnableSetting = "delPEnable";
            public const string updatePatrolEnableSetting = "updaPEnable";
            public const string getPatrolScheduleEnableSettingTable = "getPSEnTb";

            //for conisitency check
            public const string getToBeDeletedPatrolScheduleByView = "getDelPSByView";
            public const string getToBeDeletedPatrolScheduleBySite = "getDelPSBySite";
            public const string getResultSupportTool = "getResultSupT";
            public const string delPatrolViewListByViewID = "delPViewLBVID";

            public const string getSurveySN = "getSurveySN";
            public const string delAllPatrolScheduleData = "delAllPSch";
            public const string delPatrolScheduleWithoutSitesViews = "delErrSch";

            //Site Matrix Patrol Schedule
            public const string getSiteMatrixPatrolSchedule = "getSMPatrolSch";
            public const string updateSiteMatrixPatrolSchedule = "upSMPatrolSch";
            public const string delteSiteMatrixPatrolSchedule = "delSMPatrolSch";
            public const string addSiteMatrixPatrolSchedule = "addSMPatrolSch";
            public const string getAllViewListByPatrolSchedule = "getAllVLbySch";
            public const string getAllSiteListByPatrolSchedule = "getAllSLbySch";

            public const string getAllSiteMatrixPatrolScheduleEnableSetting = "getASMPSchEn";
            public const string getSiteMatrixPatrolScheduleEnableSetting = "getSMPSchEn";
            public const string updateSiteMatrixPatrolScheduleEnableSetting = "upSMPatrolEn";
            public const string deleteSiteMatrixPatrolScheduleEnableSetting = "delSMPatrolEn";

            public const string getSiteMatrixSpotSetting = "getSMSpot";
            public const string addSiteMatrixSpotSetting = "sddSMSpot";
            public const string deleteSiteMatrixSpotSetting = "delSMSpot";
            public const string getNumOfCams = "getNumOfCam";

            public const string getSiteMatrixProperties = "getSMProperties";
            public const string addSiteMatrixProperties = "addSMProperties";
            public const string updateSiteMatrixProperties = "upSMProperties";
            public const string deleteSiteMatrixProperties = "delSMProperties";


            public const string getSiteMatrixPatrolScheduleTable = "getSMPCTb";
            public const string getSiteMatrixPatrolViewListTable = "getSMPVLTb";
            public const string deleteSiteMatrixPatrolScheduleByMonitor = "delSMPSByM";

            //Support Query
            public const string ReplyGetAllSiteEventStatusInAllSiteMatrix = "RGASESIASM";
            public const string ReplyGetAllSiteConnectionErrorInAllSiteMatrix = "RGASCEIASM";
            public const string SendASiteConnectionErrorChangedInASiteMatrix = "SASCECIASM";
            public const string SendASiteEventStatusChangedInASiteMatrix = "SASESCIASM";

            public const string broadcastMsg = "bcMsg";

            //NXR recording
            public const string getNXRSiteRecordingInfo = "getNXRRecInfo";
            public const string getAllNXRSiteRecordingInfo = "getANXRRecInfo";
            public const string addNXRSiteRecoringInfo = "addNXRRecInfo";
            public const string updateNXRSiteRecoringInfo = "upNXRRecInfo";
            public const string deleteNXRSiteRecoringInfo = "delNXRRecInfo";
            public const string deleteAllNXRSiteRecoringInfo = "delANXRRecInfo";

            //Recording NXR Template
            public const string getNXRRecordingTemplateInfo = "getNXRTp";
            public const string getAllNXRRecordingTemplateInfo = "getANXRTp";
            public const string insertNXRRecordingTemplateInfo = "addNXRTp";
            public const string updateNXRRecordingTemplateInfo = "upNXRTp";
            public const string deleteNXRRecordingTemplateInfo = "delNXRTp";
            public const string deleteAllNXRRecordingTemplateInfo = "delANXRTp";

            public const string getNXRIDbySiteID = "getNXRIDbySID";
            public const string getNXRIDbySiteSerialNo = "getNXRIDBySN";

            public const string getMatrixVideoView = "getMVideoView";
            public const string addMatrixVideoView = "addMVideoView";
            public const string updateMatrixVideoView = "upMVideoView";
            public const string deleteMatrixVideoView = "delMVideoView";

            public const string getSiteMatrix = "getSiteMatrix";
            public const string getAllSiteMatrix = "getAllSM";
            public const string getAllSiteMatrixWithoutViewInfo = "getAllSMnoView";
            public const string getAllOnlineSiteMatrix = "getAllOn9SM";
            public const string addSiteMatrix = "addSiteMatrix";
            public const string updateSiteMatrix = "upSiteMatrix";
            public const string deleteSiteMatrix = "delSiteMatrix";
            public const string getSiteMatrixCount = "getSMCount";
            /// <summary>
            /// checkIsNotDuplicatedName resolves to "checkMVVName", which uses the same MVV
            /// abbreviation as updateMatrixVideoViewFile ("upMVVFile") and getMatrixVideoViewFile
            /// ("getMVVFile").
            /// </summary>
            public const string checkIsNotDuplicatedName = "checkMVVName";


            public const string syncSiteMatrix = "syncSiteMatrix";

            public const string updateMatrixVideoViewFile = "upMVVFile";
            public const string getMatrixVideoViewFile = "getMVVFile";

            public const string disconnectSiteMatrix = "disconnSM";

            //Group View

            public const string addGroupNode = "addGTreeNode";
            public const string updateGroupViewFile = "updGViewFile";
            public const string updateGroupNode = "updGNode";
            public const string reqGroupVideoView = "ReqGVideoView";
            public const string reqGroupViewFile = "ReqGViewFile";
            public const string deleteGroupNode = "deleteGNode";
            public const string deleteGroupViewFile = "delGViewFile";

            //My View
            public const string addMyNode = "addMyTreeNode";
            /// <summary>
            /// The My View set matches the Group View set member for member, with My in place of G
            /// in each value; for example "updGViewFile" becomes "updMyViewFile". That infix is the
            /// only thing that keeps the two sets' values apart.
            /// </summary>
            public const string updateMyViewFile = "updMyViewFile";
            public const string updateMyNode = "updMyNode";
            public const string reqMyVideoView = "ReqMyVideoView";
            public const string reqMyViewFile = "ReqMyViewFile";
            public const string deleteMyNode = "deleteMyNode";
            public const string deleteMyViewFile = "delMyViewFile";

            public const string conToSQLCE = "conSQLCE";

            public const string addCameraNameList = "addCamList";
            public const string updateCameraNameList = "updCamList";
            /// <summary>
            /// updateCameraNameListForEditSite is "updCamListWR", a separate command from
            /// updateCameraNameList's "updCamList".
            /// </summary>
            public const string updateCameraNameListForEditSite = "updCamListWR";
            public const string getCameraNameList = "getCamList";
            public const string UpdateCameraActiveList = "UpdCamActL";

            //bookmark
            public const string getBookMark = "getBookMark";
            public const string deleteBookMark = "DelBookMark";
            public const string addBookMark = "addBookMark";
            public const string modifyBookMark = "modiBookMark";

            //NXR
            public const string reqNXR = "ReqNXR";
            /// <summary>
            /// reqNXRWithDelegate is "ReqNXRDel", which looks close to deleteNXR's "deleNXR" but is
            /// a different command string.
            /// </summary>
            public const string reqNXRWithDelegate = "ReqNXRDel";
            public const string AddNXR = "addNXR";
            public const string deleteNXR = "deleNXR";
            public const string updateNXR = "UpNXR";

            //NXR Recording Setting
            public const string reqNXRSettingByNXR = "reqNXRRecByNXR";
            public const string addNXRRecSetting = "addNXRSetting";
            public const string deleteNXRRecSetting = "deleNXRSetting";
            public const string updateNXRRecSetting = "upNXRSetting";

            //Suspension
            public const string getEventSuspensionTime = "getSusTime";
            public const string addEventSuspensionTime = "addSusTime";
            public const string deleteEventSuspensionTime = "delSusTime";

            public const string getEmailSettings = "getEmailConf";
            public const string updateEmailSettings = "upEmailConf";

            //Event Setting
            public const string reqEventSetting = "reqEventSetting";
            public const string addEventSetting = "addEventSetting";
            public const string deleteEventSetting = "delEventSetting";

            public const string getCameraAccess_Right = "getCamAccess";
            public const string getCameraAccess_RightEx = "getCamAccessEx";

            public const string deleteCameraAccessRight = "delCamAccess";
            public const string addCameraAccessRight = "addCamAccess";

            public const string checkDBVersion = "ckDBVer";

            public const string ISNetworkStatusCheckingEvent = "ISNSCE";

            public const string CheckUserAccount = "chkUserAT";

            public const string getPosContentFilter = "getPosConF";
            public const string updatePosContentFilter = "upPosConF";

            public const string checkPOSSettingSaved = "chkPosset";
            /// <summary>
            /// getEmailNotiEnable has the full value "getEmailNotiEnable". That is a different
            /// string from getEmailNotificationEnable's "getEmailNoEn", so the two members cannot
            /// be swapped for each other.
            /// </summary>
            public const string getEmailNotiEnable = "getEmailNotiEnable";

        }

        /// <summary>
        /// Group_ID is the same string as in Access_Ctrl, Right_Ctrl and UserInfo. The member
        /// Group_Name keeps the underscore of its value.
        /// </summary>
        public static class GroupInfo
        {
            public const string TableName = "GroupInfo";
            public const string GroupId = "Group_ID";
            public const string Group_Name = "Group_Name";
        }

        /// <summary>
        /// Names two tables, tableName "GroupVideoView" and myViewTableName "MyVideoView", and two
        /// identifier members, ID ("Node_ID") and myNodeId ("MyNode_ID"), with one shared set of
        /// other columns. groupID and userID are "GroupID" and "UserID", without the underscore
        /// used by Group_ID and User_ID elsewhere.
        /// </summary>
        public static class GroupVideoView
        {
            public const string tableName = "GroupVideoView";
            public const string myViewTableName = "MyVideoView";
            public const string ID = "Node_ID";
            public const string myNodeId = "MyNode_ID";
            public const string name = "NodeName";
            public const string style = "Style";
            public const string type = "NodeType";
            public const string modifyDate = "ModifyDate";
            public const string filePath = "FilePath";
            public const string deleted = "Deleted";
            public const string parentID = "ParentID";
            public const string groupID = "GroupID";
            public const string userID = "UserID";
        }

        /// <summary>
        /// Holds three numbered key holders with four columns each: Key1 to Key3 times FirstName,
        /// LastName, Phone1 and Phone2. That gives 3 × 4 = 12 column names, plus Site_ID and
        /// Customer_ID.
        /// </summary>
        public static class KeyHolder
        {
            public const string TableName = "KeyHolder";
            public const string Key1FirstName = "Key1FirstName";
            public const string Key1LastName = "Key1LastName";
            public const string Key1Phone1 = "Key1Phone1";
            public const string Key1Phone2 = "Key1Phone2";
            public const string Key2FirstName = "Key2FirstName";
            public const string Key2LastName = "Key2LastName";
            public const string Key2Phone1 = "Key2Phone1";
            public const string Key2Phone2 = "Key2Phone2";
            public const string Key3FirstName = "Key3FirstName";
            public const string Key3LastName = "Key3LastName";
            public const string Key3Phone1 = "Key3Phone1";
            public const string Key3Phone2 = "Key3Phone2";
            public const string SiteId = "Site_ID";
            public const string CustomerId = "Customer_ID";
        }

        /// <summary>
        /// Has no TableName. LogCount resolves to "CountP" and Page_Num to "PageNum", so neither
        /// matches its member name.
        /// </summary>
        public static class LogCmd
        {
            public const string Remarks = "Remarks";
            public const string Page_Num = "PageNum";
            public const string Period = "Period";
            public const string StartDateTime = "StartDateTime";
            public const string EndDateTime = "EndDateTime";
            public const string Filter = "Filter";
            public const string FileType = "FileType";
            public const string LogCount = "CountP";
            public const string CurrentLoginGroup = "CurrentLoginGroup";
            public const string SortOrder = "SortOrder";
        }

        /// <summary>
        /// Two members look alike. TableName holds "LogTableIndex", the table itself, while
        /// Table_Name holds "TableName", the name of a column in it. Using one in place of the
        /// other swaps a table name for a column name.
        /// </summary>
        public static class LogTableIndex
        {
            public const string TableName = "LogTableIndex";
            public const string TableType = "TableType";
            public const string Table_Name = "TableName";
            public const string StartLogTime = "StartLogTime";
            public const string EndLogTime = "EndLogTime";
        }

        /// <summary>
        /// ISPort resolves to "InfoServerPort" and IsRightDBVersion to "IsRightDB". The three
        /// version members use the same strings as the Version class columns.
        /// </summary>
        public static class Login
        {
            public const string TableName = "Login";
            public const string ClientType = "ClientType";
            public const string ClientID = "ClientID";
            public const string IP = "IP";
            public const string RegisterDateTime = "RegisterDateTime";
            public const string Port = "Port";
            public const string ServerID = "ServerID";
            public const string ICVersion = "ICVersion";
            public const string ISVersion = "ISVersion";
            public const string DBVersion = "DBVersion";
            public const string ISPort = "InfoServerPort";
            public const string IsRightDBVersion = "IsRightDB";
        }

        /// <summary>
        /// id is "MatrixVideoViewID", the same string as SiteMatrixProperties.matrixVideoViewID.
        /// style, modifyDate, filePath, parentID, groupID and deleted match GroupVideoView's
        /// values, while name and type are "Name" and "Type" rather than "NodeName" and "NodeType".
        /// </summary>
        public static class MatrixVideoView
        {
            public const string tableName = "MatrixVideoView";
            public const string id = "MatrixVideoViewID";
            public const string name = "Name";
            public const string type = "Type";
            public const string style = "Style";
            public const string modifyDate = "ModifyDate";
            public const string filePath = "FilePath";
            public const string parentID = "ParentID";
            public const string groupID = "GroupID";
            public const string deleted = "Deleted";
        }

        /// <summary>
        /// Has its own copies of Ref_Code, Model, Serial_Num, Reg_Code, Address1 to Address3 and
        /// Remarks, with the same strings as Site. securityMode is the lowercase "securityMode",
        /// unlike Site's "Security_Mode". NXR_ID matches NXRRecSetting.NXR_ID and
        /// NXRSiteRecSettings.nxr_ID.
        /// </summary>
        public static class NXR
        {
            public const string tableName = "NXR";
            public const string NXR_ID = "NXR_ID";
            public const string name = "NXRName";
            public const string IP = "IP";
            public const string port = "Port";
            public const string maxCam = "MaxCamera";
            public const string securityMode = "securityMode";
            public const string supportLiveStream = "supportLiveStream";
            public const string username = "Username";
            public const string password = "Password";
            public const string deleted = "Deleted";
            public const string TotalFrameRateLimit = "TotalFrameRateLimit";
            public const string MXFrameRateLimit = "MXFrameRateLimit";
            public const string NXFrameRateLimit = "NXFrameRateLimit";
            public const string ONVIFFrameRateLimit = "ONVIFFrameRateLimit";
            public const string HDFrameRateRatio = "HDFrameRateRatio";
            public const string FullFrameRateRatio = "FullFrameRateRatio";
            public const string QuadFrameRateRatio = "QuadFrameRateRatio";
            public const string ThroughputType = "ThroughputType";
            public const string LanThroughput = "LanThroughput";
            public const string BroadbandThroughput = "BroadbandThroughput";
            public const string NarrowbandThroughput = "NarrowbandThroughput";
            public const string LastUpdateTime = "LastUpdateTime";
            public const string Ref_Code = "Ref_Code";
            public const string Model = "Model";
            public const string Serial_Num = "Serial_Num";
            public const string Address1 = "Address1";
            public const string Address2 = "Address2";
            public const string Address3 = "Address3";
            public const string Remarks = "Remarks";
            public const string Reg_Code = "Reg_Code";
        }

        /// <summary>
        /// recSolution resolves to "RecResolution", the same string as
        /// NXRSiteRecSettings.recResolution. siteID here is "SiteID" and camID is "CamID".
        /// </summary>
        public static class NXRRecSetting
        {
            public const string tableName = "NXRRecSetting";
            public const string NXRRecSetting_ID = "NXRRecSetting_ID";
            public const string NXR_ID = "NXR_ID";
            public const string index = "NXRIndex";
            public const string siteID = "SiteID";
            public const string camID = "CamID";
            public const string recEnable = "RecEnable";
            public const string recSolution = "RecResolution";
            public const string recFrameRate = "RecFrameRate";
            public const string deleted = "Deleted";
        }

        /// <summary>
        /// The six OnEvent and OnMotion members have the same strings as in NXRSiteRecSettings, and
        /// scheTemplateID equals NXRSchTemplateRecord.scheTemplateID. NXRSchTemplateAck
        /// ("nxrTpAck") starts lowercase, unlike the column names around it.
        /// </summary>
        public static class NXRSchTemplate
        {
            public const string tableName = "NXRSchTemplate";
            public const string name = "Name";
            public const string scheTemplateID = "NXRScheTemplateID";
            public const string scheTemplateDesc = "NXRScheTemplateDesc";
            public const string txerType = "TxerType";
            public const string onEventRecResolution = "OnEventRecResolution";
            public const string onEventRecFrameRate = "OnEventRecFrameRate";
            public const string onEventRecExtention = "OnEventRecExtention";
            public const string onMotionRecResolution = "OnMotionRecResolution";
            public const string onMotionRecFrameRate = "OnMotionRecFrameRate";
            public const string onMotionRecExtention = "OnMotionRecExtention";
            public const string NXRSchTemplateAck = "nxrTpAck";
        }

        /// <summary>
        /// scheduleRecord has the value "NXRScheduleRecord", which is both the table name and a
        /// column name in NXRScheduleRecord.
        /// </summary>
        public static class NXRSchTemplateRecord
        {
            public const string schTemplateRecord_ID = "NXRSchTemplateRecord_ID";
            public const string scheTemplateID = "NXRScheTemplateID";
            public const string scheduleRecord = "NXRScheduleRecord";
            public const string tableName = "NXRSchTemplateRecord";
        }

        /// <summary>
        /// siteRecSettings_ID equals the NXRSiteRecSettings column string "NXRSiteRecSettings_ID",
        /// and scheduleRecord uses the same string as tableName.
        /// </summary>
        public static class NXRScheduleRecord
        {
            public const string tableName = "NXRScheduleRecord";
            public const string schRecord_ID = "NXRSchRecord_ID";
            public const string siteRecSettings_ID = "NXRSiteRecSettings_ID";
            public const string scheduleRecord = "NXRScheduleRecord";
        }

        /// <summary>
        /// Besides recording columns, this class holds NXR connection members (nxrIP, nxrSerialNum,
        /// nxrUserName, nxrPassword) and video stream and codec members. NXRSiteRecSettingsAck is
        /// "nxrSiteSAck", lowercase like NXRSchTemplate's acknowledgement value. siteID is
        /// "SiteID", without an underscore.
        /// </summary>
        public static class NXRSiteRecSettings
        {
            public const string tableName = "NXRSiteRecSettings";
            public const string siteRecSettings_ID = "NXRSiteRecSettings_ID";
            public const string nxr_ID = "NXR_ID";
            public const string nxrCamIndex = "NXRCamIndex";
            public const string siteID = "SiteID";
            public const string siteCamIndex = "SiteCamIndex";
            public const string recType = "RecType";
            public const string manualRecType = "ManualRecType";
            public const string onEventRecResolution = "OnEventRecResolution";
            public const string onEventRecFrameRate = "OnEventRecFrameRate";
            public const string onEventRecExtention = "OnEventRecExtention";
            public const string onMotionRecResolution = "OnMotionRecResolution";
            public const string onMotionRecFrameRate = "OnMotionRecFrameRate";
            public const string onMotionRecExtention = "OnMotionRecExtention";
            public const string recEnable = "RecEnable";
            public const string recResolution = "RecResolution";
            public const string recFrameRate = "RecFrameRate";
            public const string NXRSiteRecSettingsAck = "nxrSiteSAck";
            public const string nxrIP = "NXRIP";
            public const string nxrSerialNum = "NXRSerialNum";
            public const string nxrUserName = "NXRUserName";
            public const string nxrPassword = "NXRPassword";
            public const string txerType = "TxerType";
            public const string remark1 = "Remark1";
            public const string remark2 = "Remark2";
            public const string isSiteIDNull = "IsSiteIDNull";
            public const string videoStream = "VideoStream";
            public const string videoCodecProfileName = "VideoCodecProfileName";
            public const string videoQuality = "VideoQuality";
            public const string videoCodec = "VideoCodec";
            public const string ConfigurationName = "ConfigurationName";
            public const string ConnectionMode = "ConnectionMode";
            public const string ConnectionPort = "ConnectionPort";
            public const string ResolutionMode = "ResolutionMode";
        }

        /// <summary>
        /// The member Site_ID keeps the underscore of its value, which equals Site.SiteId.
        /// </summary>
        public static class OtherSiteSettings
        {
            public const string TableName = "OtherSiteSettings";
            public const string SiteCheck = "SiteCheck";
            public const string Site_ID = "Site_ID";
            public const string NetworkType = "NetworkType";
        }

        /// <summary>
        /// The table string is "POSFilter", shorter than the class name. StartKey, EndKey and
        /// MessageLength appear only in this class.
        /// </summary>
        public static class POSContentFilter
        {
            public const string tableName = "POSFilter";
            public const string POSFilterID = "POSFilterID";
            public const string StartKey = "StartKey";
            public const string EndKey = "EndKey";
            public const string MessageLength = "MessageLength";
        }


        /// <summary>
        /// groupID is "GroupID", matching PatrolSchedule.groupID and SiteMatrixSpotSetting.GroupID
        /// but not the "Group_ID" used by the access tables.
        /// </summary>
        public static class PatrolEnableSetting
        {
            public const string tableName = "PatrolEnableSetting";
            public const string groupID = "GroupID";
            public const string isPatrolEnable = "IsPatrolEnable";
        }

        /// <summary>
        /// count resolves to "ViewCount" and desc to "Description". siteMatrixID and monitroID
        /// ("MonitorID") are the same strings as in SiteMatrixSetting and SiteMatrixSpotSetting,
        /// and patrolScheduleID matches ViewList.patrolScheduleID.
        /// </summary>
        public static class PatrolSchedule
        {
            public const string tableName = "PatrolSchedule";
            public const string patrolScheduleID = "PatrolScheduleID";
            public const string startTime = "StartTime";
            public const string endTime = "EndTime";
            public const string desc = "Description";
            public const string day = "Day";
            public const string priority = "EventPiority";
            public const string createdTime = "CreatedTime";
            public const string viewInterval = "ViewInterval";
            public const string patrolInterval = "PatrolInterval";
            public const string deleted = "Deleted";
            public const string count = "ViewCount";
            public const string groupID = "GroupID";
            public const string siteMatrixID = "SiteMatrixID";
            public const string monitroID = "MonitorID";
        }

        /// <summary>
        /// Shares CenterDateTime and SiteDateTime with EventLog and Conn_OpLog, and User_ID with
        /// the other logs. SerialNo here is a different string from the "Serial_Num" used by Site
        /// and NXR.
        /// </summary>
        public static class PeoCountLog
        {
            public const string TableName = "PeoCountLog";
            public const string LogID = "LogID";
            public const string SerialNo = "SerialNo";
            public const string CamID = "CamID";
            public const string User_ID = "User_ID";
            public const string CenterDateTime = "CenterDateTime";
            public const string SiteDateTime = "SiteDateTime";
            public const string Status = "Status";
            public const string Remarks = "Remarks";
        }


        /// <summary>
        /// TableName and CeTableName both resolve to "RightTable", so either member gives the same
        /// table string.
        /// </summary>
        public static class Right
        {
            public const string TableName = "RightTable";
            public const string RightId = "Right_ID";
            public const string Right_Desc = "Right_Desc";
            public const string CeTableName = "RightTable";
        }

        /// <summary>
        /// Pairs Right_ID with Group_ID, which are identical to Right.RightId and
        /// GroupInfo.GroupId.
        /// </summary>
        public static class Right_Ctrl
        {
            public const string TableName = "Right_Ctrl";
            public const string RightId = "Right_ID";
            public const string GroupId = "Group_ID";
        }

        /// <summary>
        /// Has no TableName. Its two key strings are abbreviated: "SQLCEPath" and "SQLCEPassw".
        /// </summary>
        public static class SQLCEDatabaseInfo
        {
            public const string SQLCEDatabasePath = "SQLCEPath";
            public const string SQLCEPassword = "SQLCEPassw";
        }

        /// <summary>
        /// ServerId is "Server_ID", matching AlarmImage.ServerId but not the "ServerID" used by
        /// ClientInfo, Component and Login. Site_Num and EventImagePort appear only in this class.
        /// </summary>
        public static class Server
        {
            public const string TableName = "Server";
            public const string ServerId = "Server_ID";
            public const string Name = "Name";
            public const string IP = "IP";
            public const string Port = "Port";
            public const string Site_Num = "Site_Num";
            public const string LastDateTime = "LastDateTime";
            public const string StartDate = "StartDate";
            public const string Reserve1 = "Reserve1";
            public const string Reserve2 = "Reserve2";
            public const string Reserve3 = "Reserve3";
            public const string EventImagePort = "EventImagePort";
        }

        /// <summary>
        /// Several member names differ from their values. siteMap_ID is "SiteMap_ID", the same
        /// string as SiteMap.mapID and SiteMapAccessCtrl.siteMapID, and userName is "UserName".
        /// ConnectionType equals SystemInfo.connectionType.
        /// </summary>
        public static class Site
        {
            public const string TableName = "Site";
            public const string SiteId = "Site_ID";
            public const string Ref_Code = "Ref_Code";
            public const string Model = "Model";
            public const string Serial_Num = "Serial_Num";
            public const string Reg_Code = "Reg_Code";
            public const string Name = "Name";
            public const string Security_Mode = "Security_Mode";
            public const string Phone = "Phone";
            public const string Phone2 = "Phone2";
            public const string Password = "Password";
            public const string Site_Act = "Site_Act";
            public const string Dev_Type = "Dev_Type";
            public const string Deleted = "Deleted";
            public const string Address1 = "Address1";
            public const string Address2 = "Address2";
            public const string Address3 = "Address3";
            public const string City = "City";
            public const string State = "State";
            public const string Zip = "Zip";
            public const string Country = "Country";
            public const string Picture = "Picture";
            public const string CustomerId = "Customer_ID";
            public const string siteMap_ID = "SiteMap_ID";
            public const string userName = "UserName";
            public const string Reserve1 = "Reserve1";
            public const string Reserve2 = "Reserve2";
            public const string Reserve3 = "Reserve3";
            public const string Remarks = "Remarks";
            public const string IsSupportHDD = "IsSupportHDD";
            public const string IsSupportSD = "IsSupportSD";
            public const string SiteType = "SiteType";
            public const string OnvifConfigurationName = "OnvifConfigurationName";
            public const string OnvifHttpsEnabled = "OnvifHttpsEnabled";
            public const string OnvifConnectionMode = "OnvifConnectionMode";
            public const string OnvifVideoStream = "OnvifVideoStream";
            public const string OnvifVideoCodec = "OnvifVideoCodec";
            public const string OnvifCodecProfile = "OnvifCodecProfile";
            public const string OnvifManufacturer = "OnvifManufacturer";
            public const string OnvifCustomSetting = "OnvifCustomSetting";
            public const string OnvifFrameRate = "OnvifFrameRate";
            public const string OnvifVideoQuality = "OnvifVideoQuality";
            public const string OnvifBitRate = "OnvifBitRate";
            /// <summary>
            /// Resolution members come in width and height pairs: an H1 pair, an unsuffixed pair
            /// and an L pair. That makes six values, ending in WH1, HH1, W, H, WL and HL.
            /// </summary>
            public const string OnvifResolutionWidthH1 = "OnvifResolutionWH1";
            public const string OnvifResolutionHeightH1 = "OnvifResolutionHH1";
            public const string OnvifResolutionWidth = "OnvifResolutionW";
            public const string OnvifResolutionHeight = "OnvifResolutionH";
            public const string OnvifResolutionWidthL = "OnvifResolutionWL";
            public const string OnvifResolutionHeightL = "OnvifResolutionHL";
            public const string OnvifConnectionPort = "OnvifConnectionPort";
            public const string OnvifResolutionMode = "OnvifResolutionMode";
            public const string OnvifOperationMode = "OnvifOperationMode";

            /// <summary>
            /// The second Onvif set repeats seven of the first set's settings with a 2 suffix:
            /// configuration name, connection mode, frame rate, video quality, bit rate, and the
            /// width and height pair.
            /// </summary>
            public const string OnvifConfigurationName2 = "OnvifConfigurationName2";
            public const string OnvifConnectionMode2 = "OnvifConnectionMode2";
            public const string OnvifFrameRate2 = "OnvifFrameRate2";
            public const string OnvifVideoQuality2 = "OnvifVideoQuality2";
            public const string OnvifBitRate2 = "OnvifBitRate2";
            public const string OnvifResolutionWidth2 = "OnvifResolutionW2";
            public const string OnvifResolutionHeight2 = "OnvifResolutionH2";

            public const string DisplayVideoRatio = "DisplayVideoRatio";
            public const string ConnectionType = "ConnectionType";
            public const string AutoNATCode = "AutoNATCode";
            public const string AutoNATUrl = "AutoNATUrl";
            public const string PosUseUtf8 = "PosUseUtf8";
        }

        /// <summary>
        /// SiteId is "SiteID", without an underscore. CameraImageTypes resolves to "Types" and
        /// CameraImageTypeIndex to "SubTypeIndex", so neither value matches its member name.
        /// </summary>
        public static class SiteCameraImageInfo
        {
            public const string SiteId = "SiteID";
            public const string TableName = "SiteCameraImageInfo";
            public const string CamMask = "CamMask";
            public const string CamIndex = "CamIndex";
            public const string CameraImageTypes = "Types";
            public const string CameraImageTypeIndex = "SubTypeIndex";
            public const string LastUpdatedDateTime = "LastUpdatedDateTime";
            public const string Remark = "Remark";
            public const string CamName = "CamName";
            public const string Result = "Result";
            public const string SortingType = "SortingType";
        }

        /// <summary>
        /// TableName here is "SiteCheckResult", the same table string as SiteCheckResult.TableName,
        /// and every column value in this class also appears in SiteCheckResult.
        /// </summary>
        public static class SiteCheckLog
        {
            public const string TableName = "SiteCheckResult";
            public const string SiteID = "Site_ID";
            public const string CenterDateTime = "CenterDateTime";
            public const string DialResult = "DialResult";
            public const string DialTimes = "DialTimes";
            public const string ScheduleTime = "ScheduleTime";
            public const string FirmwareVersion = "FirmwareVersion";
            public const string Model = "Model";
        }

        /// <summary>
        /// DialTime and CenterDateTime both resolve to "CenterDateTime", so the two members name
        /// the same column.
        /// </summary>
        public static class SiteCheckResult
        {
            public const string TableName = "SiteCheckResult";
            public const string ScheduleTime = "ScheduleTime";
            public const string DialTime = "CenterDateTime";
            public const string DialResult = "DialResult";
            public const string DialTimes = "DialTimes";
            public const string CenterDateTime = "CenterDateTime";
            public const string Site_ID = "Site_ID";
            public const string FirmwareVersion = "FirmwareVersion";
            public const string Model = "Model";
        }

        /// <summary>
        /// Person_ID here has the same value as ContactPerson.PersonId, even though the two table
        /// strings differ.
        /// </summary>
        public static class SiteContactPerson
        {
            public const string TableName = "SiteContactPerson";
            public const string PersonId = "Person_ID";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string Title = "Title";
            public const string Job = "Job";
            public const string Email = "Email";
            public const string Phone1 = "Phone1";
            public const string Phone2 = "Phone2";
            public const string Fax = "Fax";
            public const string Address1 = "Address1";
            public const string Address2 = "Address2";
            public const string Address3 = "Address3";
            public const string City = "City";
            public const string State = "State";
            public const string Zip = "Zip";
            public const string Country = "Country";
            public const string Remarks = "Remarks";
            public const string SiteId = "Site_ID";
        }

        /// <summary>
        /// The Piority member holds the value "Priority", and SiteID has no underscore, unlike the
        /// Site_ID columns elsewhere.
        /// </summary>
        public static class SiteEventPriority
        {
            public const string TableName = "SiteEventPriority";
            public const string SiteID = "SiteID";
            public const string Piority = "Priority";
        }

        /// <summary>
        /// desctip resolves to "Description" and videoViewID to "VideoView_ID". The picture, data
        /// and preview file names are three separate columns.
        /// </summary>
        public static class SiteMap
        {
            public const string tableName = "SiteMap";
            public const string mapID = "SiteMap_ID";
            public const string mapName = "SiteMap_Name";
            public const string type = "Type";
            public const string desctip = "Description";
            public const string site_ID = "Site_ID";
            public const string videoViewID = "VideoView_ID";
            public const string modifyDate = "ModifyDate";
            public const string deleted = "Deleted";
            public const string pictureFileName = "PictureFileName";
            public const string dataFileName = "DataFileName";
            public const string previewFileName = "PreviewFileName";
            public const string createDate = "CreateDate";
            public const string videoViewType = "VideoViewType";

        }

        /// <summary>
        /// The table string is "SiteMapAccess_Ctrl", with an underscore placed as in Access_Ctrl
        /// and CameraAccess_Ctrl, while the class name has none.
        /// </summary>
        public static class SiteMapAccessCtrl
        {
            public const string tableName = "SiteMapAccess_Ctrl";
            public const string siteMapID = "SiteMap_ID";
            public const string groupID = "Group_ID";
        }

        /// <summary>
        /// Monitor columns are defined for monitors one to four only: four names, four view ids and
        /// four enable flags, making 12 members, alongside monNum. randomNum resolves to "randNum".
        /// </summary>
        public static class SiteMatrix
        {
            public const string tableName = "SiteMatrix";
            public const string id = "SiteMatrixID";
            public const string name = "Name";
            public const string monNum = "MonNum";
            public const string mon1Name = "M1Name";
            public const string mon2Name = "M2Name";
            public const string mon3Name = "M3Name";
            public const string mon4Name = "M4Name";
            public const string m1ViewID = "M1ViewID";
            public const string m2ViewID = "M2ViewID";
            public const string m3ViewID = "M3ViewID";
            public const string m4ViewID = "M4ViewID";
            public const string m1Enable = "M1Enable";
            public const string m2Enable = "M2Enable";
            public const string m3Enable = "M3Enable";
            public const string m4Enable = "M4Enable";
            public const string clientID = "ClientID";
            public const string deleted = "Deleted";
            public const string videoQuality = "VideoQuality";
            public const string randomNum = "randNum";
        }

        /// <summary>
        /// siteMatrixID and matrixVideoViewID have the same strings as SiteMatrix.id and
        /// MatrixVideoView.id. The four geometry members give an X and Y coordinate plus a width
        /// and height.
        /// </summary>
        public static class SiteMatrixProperties
        {
            public const string siteMatrixID = "SiteMatrixID";
            public const string matrixVideoViewID = "MatrixVideoViewID";
            public const string tableName = "SiteMatrixProperties";
            public const string matrixCoordinateX = "MatrixCoordinateX";
            public const string matrixCoordinateY = "MatrixCoordinateY";
            public const string matrixWidth = "MatrixWidth";
            public const string matrixHeight = "MatrixHeight";
        }

        /// <summary>
        /// Shares the siteMatrixID and monID values with SiteMatrixSpotSetting; only the third
        /// column differs, "EnableRun" here and "GroupID" there.
        /// </summary>
        public static class SiteMatrixSetting
        {
            public const string tableName = "SiteMatrixSetting";
            public const string siteMatrixID = "SiteMatrixID";
            public const string monID = "MonitorID";
            public const string enableRun = "EnableRun";
        }

        //SiteMatrixSpotSetting
        public static class SiteMatrixSpotSetting
        {
            public const string tableName = "SiteMatrixSpotSetting";
            public const string siteMatrixID = "SiteMatrixID";
            public const string monID = "MonitorID";
            /// <summary>
            /// The member GroupID is capitalized, unlike its neighbours. Its value "GroupID"
            /// matches PatrolSchedule.groupID.
            /// </summary>
            public const string GroupID = "GroupID";
        }

        /// <summary>
        /// Pairs EmailNotiID with Site_ID. UserSelectionList has the same shape with User_ID.
        /// </summary>
        public static class SiteSelectionList
        {
            public const string TableName = "SiteSelectionList";
            public const string EmailNotiID = "EmailNotiID";
            public const string Site_ID = "Site_ID";
        }

        /// <summary>
        /// Like the other log tables it uses WriterClientID and CenterDateTime, but it has no
        /// SiteDateTime, Site_ID or User_ID member.
        /// </summary>
        public static class SoftwareSettingLog
        {
            public const string TableName = "SoftwareSettingLog";
            public const string WriterClientID = "WriterClientID";
            public const string Name = "Name";
            public const string ClientType = "ClientType";
            public const string Operation = "Operation";
            public const string CenterDateTime = "CenterDateTime";
            public const string Remarks = "Remarks";
        }


        /// <summary>
        /// A single key, UserOperation, whose value "UserOp" also appears at the end of
        /// Functions.logUserOperation ("logUserOp").
        /// </summary>
        public static class Special
        {
            public const string UserOperation = "UserOp";
        }

        /// <summary>
        /// The table string is "SupportToolSQLTable", and the SQL member names the column
        /// "SupportToolSQL".
        /// </summary>
        public static class SupportToolSQL
        {
            public const string tableName = "SupportToolSQLTable";
            public const string SQL = "SupportToolSQL";
        }

        /// <summary>
        /// Has no TableName. databaseVersion is "DBVersion", the same string as Login.DBVersion and
        /// Version.DBVersion, and connectionType is "ConnectionType", equal to Site.ConnectionType.
        /// </summary>
        public static class SystemInfo
        {
            public const string databaseVersion = "DBVersion";
            public const string databaseDisSpace = "DBDiskSpace";
            public const string databaseStatus = "DBStatus";
            public const string databaseTablesCheck = "DBTablesCheck";
            public const string systemHDDUsage = "SYSHDDUsage";
            public const string systemCPUUsage = "SYSCPUUsage";
            public const string systemMomeryUsage = "SYSMemoryUsage";
            public const string systemOperation = "SYSOperation";
            public const string systemUpTime = "SYSUpTime";
            public const string systemStartUpTime = "SYSStartUpTime";
            public const string recordingHDDUsage = "RECHDDUsage";
            public const string recordingMemoryUsage = "RECMomeryUsage";
            public const string recordingOperation = "RECOperation";
            public const string connectionClientNo = "ConnectClientNo";
            public const string connectionList = "ConnectList";
            public const string connectionType = "ConnectionType";
        }

        /// <summary>
        /// Has three columns, Category, Type and Value, and no identifier member.
        /// </summary>
        public static class SystemSettings
        {
            public const string TableName = "SystemSettings";
            public const string Category = "Category";
            public const string Type = "Type";
            public const string Value = "Value";
        }

        /// <summary>
        /// Uses the same Site_ID and Group_ID strings as Access_Ctrl. SwitchMask and SwitchMaskTmp
        /// are separate columns, "Switch_Mask" and "Switch_Mask_Tmp".
        /// </summary>
        public static class UserGroupIndividualSwitchMonitoringRightTable
        {
            public const string TableName = "UserGroupIndividualSwitchMonitoringRightTable";
            public const string SiteID = "Site_ID";
            public const string GroupID = "Group_ID";
            public const string SwitchMask = "Switch_Mask";
            public const string SwitchMaskTmp = "Switch_Mask_Tmp";
        }

        /// <summary>
        /// ClientID resolves to "CID" and MaxNumOfOnvifSiteAllowed to "SupportOnvif", so neither
        /// value matches its member name. User_ID matches the log classes' UserId members.
        /// </summary>
        public static class UserInfo
        {
            public const string TableName = "UserInfo";
            public const string UserId = "User_ID";
            public const string User_Name = "User_Name";
            public const string User_Password = "User_Password";
            public const string GroupId = "Group_ID";
            public const string Deleted = "Deleted";
            public const string Reserve = "Reserve";
            public const string SpecialUser = "SpecialUser";
            public const string AutoLoginUserId = "AutoLoginUserId";
            public const string ClientID = "CID";
            public const string MaxNumOfOnvifSiteAllowed = "SupportOnvif";
        }

        /// <summary>
        /// Pairs EmailNotiID with User_ID, the same strings as EmailNotiSchedule and UserInfo use.
        /// </summary>
        public static class UserSelectionList
        {
            public const string TableName = "UserSelectionList";
            public const string EmailNotiID = "EmailNotiID";
            public const string User_ID = "User_ID";
        }

        /// <summary>
        /// Value1 and Reserve sit beside the shared WriterClientID, User_ID, Operation and
        /// CenterDateTime columns. Operation matches Conn_OpLog and SoftwareSettingLog.
        /// </summary>
        public static class User_OpLog
        {
            public const string TableName = "User_OpLog";
            public const string WriterClientID = "WriterClientID";
            public const string UserId = "User_ID";
            public const string Operation = "Operation";
            public const string CenterDateTime = "CenterDateTime";
            public const string Remarks = "Remarks";
            public const string Value1 = "Value1";
            public const string Reserve = "Reserve";
        }

        /// <summary>
        /// Its three column strings equal Login's version members and SystemInfo.databaseVersion,
        /// so either class's constant gives the same name.
        /// </summary>
        public static class Version
        {
            public const string TableName = "Version";
            public const string DBVersion = "DBVersion";
            public const string ISVersion = "ISVersion";
            public const string ICVersion = "ICVersion";
        }

        //ViewList
        public static class ViewList
        {
            /// <summary>
            /// The table string is "PatrolViewList". monID matches the "MonitorID" columns of the
            /// site matrix classes, and nodeID is "NodeID", not GroupVideoView's "Node_ID".
            /// </summary>
            public const string tableName = "PatrolViewList";
            public const string patrolScheduleID = "PatrolScheduleID";
            public const string nodeID = "NodeID";
            public const string isSite = "IsSite";
            public const string monID = "MonitorID";
        }
    }
}
