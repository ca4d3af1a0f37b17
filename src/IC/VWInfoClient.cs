/*
 * Declares the state and the notification surface of VWInfoClient: private fields for a connection
 * object, session flags and identifiers, a non-generic Hashtable, public connection settings, and
 * many events, each typed by its own delegate. Every delegate takes object sender first and then
 * its payload, which is usually an array of records with a Lite suffix, a DataSet, or a stream or
 * byte array with progress fields. Field-like events start null and gain handlers through +=, so
 * code that raises one must copy it and check for null first. The two events declared without an
 * access modifier are private, so only code inside the class can subscribe to them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using SystemLib.Info;
using System.Net.Sockets;

namespace IC
{
    public partial class VWInfoClient
    {
        /// <summary>
        /// Because this is const, the value is fixed at compile time and inlined wherever the class
        /// reads it. It cannot change at run time, so a different value needs a rebuild.
        /// </summary>
        private const string CLIENT_TYPE = "sureSIGHTVV";

        /// <summary>
        /// This field has no initializer, so the reference is null until it is assigned. Any member
        /// that dereferences it before then throws NullReferenceException.
        /// </summary>
        private VWIC m_ic;

        /// <summary>
        /// This flag and the three below it all start false. The declarations do not tie them
        /// together, so keeping combinations such as logged in and connected consistent is up to
        /// the code that sets them.
        /// </summary>
        private bool m_connected;
        private bool m_userLoggedIn;
        private bool m_init;
        private bool m_localAccess;

        #region Event
        //----------------------------------------
        // Event
        //----------------------------------------

        // Server
        public delegate void ErrorReceivedEvent(
            object sender,
            string ipAddress,
            string errDesc,
            SuperLite.Data.SuperException ex
            );
        /// <summary>
        /// The exception type is written fully qualified because no using directive imports
        /// SuperLite.Data. A handler receives the address, a description and the exception object
        /// together.
        /// </summary>
        public event ErrorReceivedEvent OnErrorReceivedEvent;

        public delegate void ConnectFailEvent(
            object sender,
            string ipAddress,
            string errDesc
            );
        /// <summary>
        /// This event carries only the address and a description string, with no exception object,
        /// unlike the error event above. A handler that needs the underlying cause gets nothing
        /// beyond the text.
        /// </summary>
        public event ConnectFailEvent OnConnectFailEvent;

        public delegate void TxerConnectionReportedEvent(
            object sender,
            string txID,
            string clientID,
            string connectionID);
        /// <summary>
        /// All three identifiers arrive as strings, so a handler that compares them chooses its own
        /// string comparison. Null or empty values are not excluded by the type.
        /// </summary>
        public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent;

        public delegate void TxerBroadcastEventEvent(
            object sender,
            string txID,
            string eventID,
            int eventCode,
            string generateDatetime,
            DataSet camEvent);
        /// <summary>
        /// generateDatetime is passed as a string rather than a DateTime, so a handler that needs
        /// date arithmetic must parse it and handle parse failures itself. Every subscriber of the
        /// multicast event receives the same DataSet reference, so a handler that changes its
        /// tables changes what later handlers see.
        /// </summary>
        public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent;

        public delegate void ConnectEvent(
            object sender, 
            string ipAddress);
        /// <summary>
        /// The event carries just the address. sender identifies the raising instance, which
        /// matters when several VWInfoClient objects report to one handler.
        /// </summary>
        public event ConnectEvent OnConnected;

        public delegate void UserRegisteredEvent(
            object sender, 
            bool result);
        /// <summary>
        /// result is a single bool, so a failure arrives without a reason. UserLoginEvent, by
        /// contrast, also passes strMsgKey.
        /// </summary>
        public event UserRegisteredEvent OnUserRegisteredEvent;

        public delegate void DuplicatedCIDEvent(object sender, string cid);
        /// <summary>
        /// Only the identifier named cid is passed, as a string. The signature does not say which
        /// other party holds the duplicate.
        /// </summary>
        public event DuplicatedCIDEvent OnDuplicatedCIDEvent;

        public delegate void UserLoginEvent(
            object sender, 
            bool result,
            string strMsgKey,
            string userID,
            short privilege,
            short maxNumOfOnvifSite);
        /// <summary>
        /// privilege and maxNumOfOnvifSite are short, with a range of -32768 to 32767. Storing
        /// maxNumOfOnvifSite into the int field m_maxNumOfOnvifSiteAllowed widens implicitly
        /// without loss, so 250 stays 250. A value above 32767 can never arrive through this
        /// signature.
        /// </summary>
        public event UserLoginEvent OnUserLoginEvent;

        public delegate void SiteReceivedEvent(
            object sender,
            SysSiteLite[] siteLite);
        /// <summary>
        /// SiteReceivedEvent, IncludeDeletedSiteReceivedEvent and SiteCheckListReceivedEvent share
        /// identical parameter lists but are distinct delegate types. One method with a matching
        /// signature can subscribe to all three. A delegate instance of one type, however, cannot
        /// be assigned to another type's event.
        /// </summary>
        public event SiteReceivedEvent OnSiteReceivedEvent;

        // beta72
        public delegate void IncludeDeletedSiteReceivedEvent(
            object sender,
            SysSiteLite[] siteLite);
        public event IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent;

        public delegate void SiteCheckListReceivedEvent(
            object sender,
            SysSiteLite[] siteLite);
        /// <summary>
        /// An array parameter can be null or have Length 0 at the type level. A handler that reads
        /// siteLite[0] needs to check both first.
        /// </summary>
        public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;

        public delegate void ServerReceivedEvent(
            object sender, 
            SysServerLite[] serLite,
            bool isCheck);
        /// <summary>
        /// isCheck travels with the server array, so one event type covers two cases. Handlers tell
        /// them apart by this flag rather than by subscribing separately.
        /// </summary>
        public event ServerReceivedEvent OnServerReceivedEvent;

        // user right
        public delegate void UserRightEvent(
            object sender, 
            string key, 
            string value);
        /// <summary>
        /// Each raise delivers one key and value pair as plain strings. A handler that builds a
        /// full set of rights accumulates pairs across calls and must decide what a repeated key
        /// does, since the signature allows repeats.
        /// </summary>
        public event UserRightEvent OnUserRightEvent;

        public delegate void CustomerReceivedEvent(
            object sender, 
            CustomerLite[] custLite);
        public event CustomerReceivedEvent OnCustomerReceivedEvent;

        public delegate void ContactPersonReceivedEvent(
            object sender, 
            ContactPersonLite[] perLite);
        public event ContactPersonReceivedEvent OnContactPersonReceivedEvent;

        public delegate void SiteContactPersonReceivedEvent(
            object sender, 
            SiteContactPersonLite[] perLite);
        public event SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent;

        public delegate void KeyHolderReceivedEvent(
            object sender, 
            KeyHolderLite[] kLite);
        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;

        public delegate void SiteInsertedEvent(
            object sender, 
            bool isSuccess, 
            DateTime updateTime,
            SysSiteLite siteLite);
        /// <summary>
        /// DateTime is a value type and cannot be null, so updateTime gives no sign of failure by
        /// itself. isSuccess is the flag to check before trusting updateTime or siteLite.
        /// </summary>
        public event SiteInsertedEvent OnSiteInsertedEvent;

        public delegate void ContactPersonReceivedWithCompanyEvent(
           object sender,
           ContactPersonLite[] perLite);
        /// <summary>
        /// The payload type, ContactPersonLite[], is the same as for OnContactPersonReceivedEvent,
        /// but the delegate type is distinct. Subscribers tell the two results apart by which event
        /// fires, not by payload type.
        /// </summary>
        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany;

        // Group
        public delegate void GroupInfoReceivedEvent(
            object sender, 
            GroupLite[] gLite);
        public event GroupInfoReceivedEvent OnGroupReceivedEvent;

        // Access Ctrl
        public delegate void AccessCtrlReceivedEvent(
           object sender,
           AccessCtrlLite[] aLite);
        public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent;

        // User
        public delegate void UserInfoReceivedEvent(
            object sender, 
            UserLite[] uLite);
        public event UserInfoReceivedEvent OnUserInfoReceivedEvent;

        //Event Matrix
        public delegate void TxerReadyEvent(object sender, DataSet ds);
        public event TxerReadyEvent OnTxerReadyEvent;

        public delegate void TxerErrorEvent(object sender, DataSet ds);
        /// <summary>
        /// TxerReadyEvent, TxerErrorEvent, TxerRefreshEvent and DataSetEvent all have the signature
        /// (object, DataSet). Which event fires is the only thing that tells a handler what kind of
        /// DataSet it received.
        /// </summary>
        public event TxerErrorEvent OnTxerErrorEvent;

        public delegate void TxerRefreshEvent(object sender, DataSet ds);
        public event TxerRefreshEvent OnTxerRefreshEvent;

        public delegate void DataSetEvent(object sender, DataSet ds);
        public event DataSetEvent OnDataSetEvent;

        //AlarmImageLog
        public delegate void AlarmImageLogReceivedEvent(
            object sender,
            string strMsgKey,
            DateTime stpTime,
            string cameraName,
            string streamKey,
            string uploadPath,
            int totalNumber,
            MemoryStream contentStream,
            bool isEnd);
        /// <summary>
        /// Every subscriber receives the same MemoryStream reference. If one handler disposes it,
        /// later handlers get ObjectDisposedException on read. If one handler moves Position, later
        /// handlers read from that offset, so they should set Position to 0 before reading.
        /// </summary>
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent;

        // --- beta138 ---
        //AlarmImageLog
        public delegate void NewAlarmImageLogReceivedEvent(
            object sender,
            string strMsgKey,
            DateTime stpTime,
            string cameraName,
            string streamKey,
            int totalNumber,
            int index,
            bool isEnd,
            byte[] imgData);

        /// <summary>
        /// This event swaps the MemoryStream and uploadPath of the alarm image event above for an
        /// int index and a raw byte[]. The array is shared across subscribers just like the stream,
        /// so a handler that writes into imgData alters what later handlers read.
        /// </summary>
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent;
        // --- ---

        //Report
        public delegate void ReportEvent(
            object sender,
            string rptName,
            string site,
            DateTime from,
            DateTime to,
            bool isCompress,
            string resID);
        /// <summary>
        /// The type does not enforce any order between from and to, so a handler cannot assume from
        /// precedes to without comparing them. isCompress is a plain bool passed alongside resID.
        /// </summary>
        public event ReportEvent OnReportEvent;

        public delegate void ReportCountEvent(object sender, int currentReportCount);
        /// <summary>
        /// The count arrives as a bare int, so zero and negative values are representable. A
        /// handler that uses it as a size or loop bound should allow for them.
        /// </summary>
        public event ReportCountEvent OnReportCountEvent;

        //File
        public delegate void FileEvent(object sender,
            string strMsgKey,
            DateTime stpTime,
            string pathName,
            string fileName,
            int fileType,
            string content);
        /// <summary>
        /// fileType is a plain int rather than an enum, so the compiler does not restrict which
        /// values arrive. content is a string, not a stream, so the whole payload is in memory at
        /// once.
        /// </summary>
        public event FileEvent OnFileEvent;

        //CameraObjLog
        public delegate void CameraObjLogReceivedEvent(
            object sender,
            string strMsgKey,
            DateTime stpTime,
            string cameraName,
            string streamKey,
            string type,
            string objName,
            string uploadPath,
            int imageSize,
            int totalNumber,
            MemoryStream contentStream,
            bool isEnd);
        /// <summary>
        /// imageSize is an int, covering sizes up to 2,147,483,647 bytes, while MemoryStream.Length
        /// is a long. The signature does not force the two to agree. The stream ownership rule from
        /// the alarm image event applies here as well.
        /// </summary>
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;

        public delegate void SystemSettingsReceivedEvent(
           object sender,
           DataSet ds);
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        public delegate void UpdateSysStatusEvent(
            object sender,
            DataSet sysStatusDS);
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

        //beta77
        public delegate void DataByQueryReceivedEvent(
            object sender,
            DataSet response);
        /// <summary>
        /// Only a DataSet is delivered, with no error flag. A handler must find any failure
        /// indication inside the DataSet itself.
        /// </summary>
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent;
        // --- <beta77> ---

        //VideoWall
        public delegate void SystemInfoReceivedEvent(
           object sender,
           DataSet ds);
        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent;

        //250317, check service callback event
        public delegate void SiteCheckBroadcastEvent(
            object sender,
            string txID,
            string eventID,
            int eventCode,
            string generateDatetime,
            DataSet camEvent);
        /// <summary>
        /// This delegate has exactly the same parameter list as TxerBroadcastEventEvent, including
        /// the string generateDatetime. One handler method can serve both events while each stays a
        /// separate delegate type.
        /// </summary>
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent;

        //250319, site check event
        public delegate void SiteCheckDataSetEvent(object sender, DataSet ds);
        /// <summary>
        /// The signature (object, DataSet) matches DataSetEvent, but the two are distinct delegate
        /// types, so a subscription to one does not receive the other.
        /// </summary>
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;


        public delegate void LostSiteCountReceivedEvent(object sender, int overAllSiteCount, int connectedSiteCount);
        /// <summary>
        /// The two counts arrive separately. A handler that wants the difference computes it
        /// itself, so 10 and 7 give 3. The type does not prevent connectedSiteCount from exceeding
        /// overAllSiteCount.
        /// </summary>
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent;

        // beta116
        public delegate void SiteEventsReceviedEvent(object sender, DataSet siteEventDS);
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent;
        // --- <beta116> ---

        //SiteMap
        public delegate void SiteMapInsertedEvent(
           object sender,
           bool result,
           DateTime updateTime,
           string siteMapID,
           string siteMapName);
        /// <summary>
        /// result is a bool passed next to updateTime and the identifiers. As with
        /// SiteInsertedEvent, a DateTime always holds some value, so result is what signals
        /// success.
        /// </summary>
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent;

        //Get connection info
        public delegate void GetConnectionInfoReceivedEvent(
            object sender,
            ConnectionInfoLite[] cnInfoLite);
        public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent;

        //Get SiteMap
        public delegate void SiteMapReceivedEvent(object sender, SMaps[] mLite1);
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent;

        //Get SiteMap file
        public delegate void SiteMapDataFileEvent(
            object sender,
            string strMsgKey,
            DateTime stpTime,
            string siteMapID,
            string uploadPath,
            int totalNumber,
            MemoryStream contentStream,
            bool isEnd);
        /// <summary>
        /// The stream payload has the same shape as the alarm image event: strMsgKey, stpTime,
        /// totalNumber, a MemoryStream and isEnd. The same sharing rule applies to the stream
        /// across subscribers.
        /// </summary>
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent;

        public delegate void SiteMapPreviewFileEvent(
            object sender,
            bool hasError,
            string siteMapID,
            string filePath);
        /// <summary>
        /// Here the error flag comes first and is named hasError, so true means failure. filePath
        /// is a plain string and is not checked against the file system by the type.
        /// </summary>
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent;

        public delegate void DefaultSiteMapReceivedEvent(
            object sender,
            string ip,
            int port,
            string siteMapID);
        /// <summary>
        /// port is an int, but TCP ports run only from 0 to 65535. A handler that opens a
        /// connection with it should reject values outside that range.
        /// </summary>
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;

        //StandbyUnit
        public delegate void StandbyUnitSettingsReceivedEvent(
           object sender,
           DataSet settingDS,
           DataSet sysDS);
        /// <summary>
        /// Two separate DataSets travel together, so each one's tables belong to that object alone.
        /// A handler can hold one without the other.
        /// </summary>
        public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent;

        public delegate void UpdateDBSyncErrorEvent(
            object sender,
            DataTable[] dtStreamNameList);
        /// <summary>
        /// Each array element is a separate DataTable. A zero-length array is a valid value, and a
        /// handler that takes element 0 must check Length first.
        /// </summary>
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;

        //SiteMapAccessRight
        public delegate void SiteMapAccessCtrlReceivedEvent(
           object sender,
           SMapAccessCtrlLite[] aLite);
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;

        //SiteMapPicture
        public delegate void SiteMapPictureReceivedEvent(
            object sender,
            string siteMapID,
            string siteMapName,
            int pictureWidth,
            int pictrueHeight,
            string hasPreviewImgFile,
            string previewImgPath,
            string previewFolderPath);
        /// <summary>
        /// hasPreviewImgFile is a string, not a bool, so a handler tests it by comparing text. The
        /// width and height are plain ints with no range limit.
        /// </summary>
        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;

        //VideoViewXML
        public delegate void VideoViewXMLFileReceivedEvent(
            object sender,
            string viewXMLStr);
        /// <summary>
        /// The whole XML document comes as one string. Parsing it with System.Xml throws
        /// XmlException on malformed text, and that exception is the handler's to catch.
        /// </summary>
        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;

        // --- video view ---
        public delegate void GroupVideoViewReceivedEvent(
            object sender,
            GVideoViewLite[] gviewLite);
        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;

        public delegate void MyVideoViewReceivedEvent(
            object sender,
            MyVideoViewLite[] mviewLite);
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;

        public delegate void MyVideoViewInsertedEvent(
            object sender,
            bool isError,
            string viewID,
            string viewName,
            DateTime updateTime,
            string errMsg);
        /// <summary>
        /// This event uses isError, where true means failure, which is the opposite polarity of the
        /// result and isSuccess parameters elsewhere. errMsg carries the text that goes with a
        /// failure.
        /// </summary>
        public event MyVideoViewInsertedEvent OnMyVideoViewInsertedEvent;

        public delegate void GroupVideoViewInsertedEvent(
            object sender,
            bool isError,
            string viewID,
            string viewName,
            DateTime updateTime,
            string errMsg);
        /// <summary>
        /// The parameter list is identical to MyVideoViewInsertedEvent, but the delegate types
        /// differ. Which event fired is what separates group views from personal ones.
        /// </summary>
        public event GroupVideoViewInsertedEvent OnGroupVideoViewInsertedEvent;

        public delegate void GroupVideoViewTreeViewReceivedEvent(
            object sender,
            bool isError,
            GVideoViewLite[] gviewLite);
        /// <summary>
        /// The error flag precedes the array, and the array can still be null or empty whatever the
        /// flag says, so check both before indexing.
        /// </summary>
        public event GroupVideoViewTreeViewReceivedEvent OnGroupVideoViewTreeViewReceivedEvent;

        public delegate void MyVideoViewTreeViewReceivedEvent(
            object sender,
            bool isError,
            MyVideoViewLite[] mviewLite);
        public event MyVideoViewTreeViewReceivedEvent OnMyVideoViewTreeViewReceivedEvent;

        //PatrolSchedule
        public delegate void PatrolScheduleReceivedEvent(
            object sender,
            PatrolScheduleLite[] pLite);
        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;

        public delegate void PatrolScheduleIDReceivedEvent(
           object sender,
           bool isError,
           string ID,
           string translatedString);
        /// <summary>
        /// ID and translatedString are both strings returned with isError. Check isError before
        /// treating ID as valid.
        /// </summary>
        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;

        public delegate void ViewListReceivedEvent(
            object sender,
            bool isError,
            PatrolViewLite[] viewLite);
        public event ViewListReceivedEvent OnViewListReceivedEvent;

        public delegate void SiteListReceivedEvent(
            object sender, 
            bool isError, 
            PatrolSiteLite[] siteLite);
        public event SiteListReceivedEvent OnSiteListReceivedEvent;

        //beta116
        public delegate void PatrolGroupEnableReceivedEvent(
            object sender,
            bool isError,
            bool enable);
        /// <summary>
        /// Two bools with different roles travel together. enable is a setting value, not the
        /// outcome, so it should not be read as success.
        /// </summary>
        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        // --- <beta116> ---

        public delegate void SupportToolSQLDataReceivedEvent(
            object sender,
            bool isError,
            int retCode,
            string sqlRetMsg,
            int siteCount,
            DataSet autoConnCN);
        /// <summary>
        /// isError, retCode and sqlRetMsg are three separate signals of outcome. siteCount is a
        /// plain int that the signature does not tie to the rows in autoConnCN.
        /// </summary>
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;

        public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(
            object sender,
            bool isError,
            int count,
            PatrolScheduleLite[] retrunLite);
        /// <summary>
        /// count and the array length are separate values. Use retrunLite.Length, not count, as the
        /// bound when indexing.
        /// </summary>
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;

        public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(
            object sender,
            bool isError,
            int count,
            PatrolScheduleLite[] retrunLite);
        /// <summary>
        /// The signature is identical to the by-view variant above. The two are distinct delegate
        /// types, so a handler registered on one does not hear the other.
        /// </summary>
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;

        //Site Matrix
        public delegate void ClearASiteEventInASiteMatrixEvent(
            object sender,
            bool allSite,
            string siteName,
            int cameraNoInSite);
        /// <summary>
        /// One delegate type serves both a single site and all sites, chosen by allSite.
        /// cameraNoInSite is a plain int.
        /// </summary>
        public event ClearASiteEventInASiteMatrixEvent OnClearASiteEventInASiteMatrixEvent;

        public delegate void ClearASiteConnectionErrorInASiteMatrixEvent(
            object sender,
            bool allSite,
            string siteName);
        public event ClearASiteConnectionErrorInASiteMatrixEvent OnClearASiteConnectionErrorInASiteMatrixEvent;

        public delegate void SiteMatrixPatrolViewListReceivedEvent(
            object sender,
            bool isError,
            PatrolViewLite[] viewLite);
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;

        public delegate void NumofCamReceivedEvent(
           object sender,
           int num,
           string strMsgKey);
        public event NumofCamReceivedEvent OnNumofCamReceivedEvent;

        public delegate void SiteMatrixPatrolScheduleEnableSettingReceivedEvent(
           object sender,
           bool isError,
           bool sitePatrolEnabled);
        public event SiteMatrixPatrolScheduleEnableSettingReceivedEvent OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent;

        public delegate void AckHandleManualDisconnectEvent(object sender);
        /// <summary>
        /// The delegate carries only sender and no payload, so the raise itself is the whole
        /// message.
        /// </summary>
        public event AckHandleManualDisconnectEvent OnAckHandleManualDisconnectEvent;

        //Site Matrix
        public delegate void SiteMatrixReceivedEvent(
            object sender,
            SMapSiteMatrixLite[] siteMatrixLite);
        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;

        public delegate void AllSiteMatrixReceivedEvent(
            object sender,
            SMapSiteMatrixLite[] siteMatrixLite);
        /// <summary>
        /// The parameter list matches SiteMatrixReceivedEvent exactly. The event that fires
        /// distinguishes the full list from the other result.
        /// </summary>
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;

        public delegate void SiteMatrixCountReceivedEvent(
            object sender,
            int count);
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;

        public delegate void MatrixVideoViewReceivedEvent(
            object sender,
            MVideoViewLite[] mvideoViewLite);
        public event MatrixVideoViewReceivedEvent OnMatrixVideoViewReceivedEvent;

        public delegate void AddSiteMatrixAckReceivedEvent(
            object sender,
            bool result,
            SMapSiteMatrixLite siteMatrixLite);
       public event AddSiteMatrixAckReceivedEvent OnAddSiteMatrixAckReceivedEvent;

        public delegate void DeleteSiteMatrixAckReceivedEvent(
            object sender,
            bool result,
            SiteMatrixSimpleLite simpleLite);
        /// <summary>
        /// The delete acknowledgement carries SiteMatrixSimpleLite, while add and update carry
        /// SMapSiteMatrixLite, so handlers for the three cannot share one parameter type.
        /// </summary>
        public event DeleteSiteMatrixAckReceivedEvent OnDeleteSiteMatrixAckReceivedEvent;

        public delegate void UpdateSiteMatrixAckReceivedEvent(
            object sender,
            bool result,
            DateTime updateTime,
            SMapSiteMatrixLite siteMatrixLite);
        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;

        public delegate void GetSiteMatrixAckReceivedEvent(
            object sender,
            bool result,
            SMapSiteMatrixLite siteMatrixlite);
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;

        public delegate void AddMatrixVideoViewAckReceivedEvent(
            object sender,
            bool result);
       public event AddMatrixVideoViewAckReceivedEvent OnAddMatrixVideoViewAckReceivedEvent;

        public delegate void DeleteMatrixVideoViewAckReceivedEvent(
            object sender,
            bool result);
        public event DeleteMatrixVideoViewAckReceivedEvent OnDeleteMatrixVideoViewAckReceivedEvent;

        public delegate void UpdateMatrixVideoViewAckReceivedEvent(
            object sender,
            bool result);
        /// <summary>
        /// The add, delete and update acknowledgements for matrix video views all reduce to
        /// (object, bool). Nothing in the payload says which operation it answers, so the event
        /// that fired must tell it.
        /// </summary>
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;

        // beta90
        public delegate void CheckIsNotDuplicatedNameReceivedEvent(
            object sender,
            bool isNotDuplicated,
            string strMsgKey);
        /// <summary>
        /// The bool is phrased negatively: true means the name is not duplicated. Reading it as "is
        /// duplicated" inverts the check. strMsgKey travels with it.
        /// </summary>
        public event CheckIsNotDuplicatedNameReceivedEvent OnCheckIsNotDuplicatedNameReceivedEvent;
        // --- <beta90> ---

        public delegate void SyncSiteMatrixAckReceivedEvent(
            object sender,
            bool result);
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;

        // matrix video view xml file reply
        public delegate void MatrixVideoViewXMLFileReceivedEvent(
          object sender,
          string siteMatrixID,
          bool isGroup,
          string viewXMLFile);
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;

        public delegate void FullScreenModeBroadcastMsgReceivedEvent(
            object sender,
            string ipAddress,
            bool onOff);
        /// <summary>
        /// onOff is a single bool tied to ipAddress, so the same event type turns the mode both on
        /// and off.
        /// </summary>
        public event FullScreenModeBroadcastMsgReceivedEvent OnFullScreenModeBroadcastMsgReceivedEvent;

        public delegate void PatrolScheduleBroadcastMsgReceivedEvent(
           object sender,
           string siteMatrixID,
           bool onOff);
        public event PatrolScheduleBroadcastMsgReceivedEvent OnPatrolScheduleBroadcastMsgReceivedEvent;

        delegate void XMLUpdatedBroadcastReceivedEvent(
            object sender,
            int userType,
            int actionType,
            string siteMapID,
            string customID,
            string monitorID,
            string videoViewID,
            string matrixID,
            string patrolID);
        /// <summary>
        /// Neither this delegate nor its event has an access modifier, so both default to private
        /// nested members. Outside code can neither subscribe nor name the delegate type. userType
        /// and actionType are bare ints.
        /// </summary>
        event XMLUpdatedBroadcastReceivedEvent OnXMLUpdatedBroadcastReceivedEvent;

        // reference picture function
        delegate void ReferencePicBroadcastMsgReceivedEvent(
            object sender,
            string clientID,
            string userID,
            string machineName,
            string txerChannel);
        /// <summary>
        /// This delegate and event also lack an access modifier and are therefore private. Only
        /// code inside VWInfoClient can attach handlers.
        /// </summary>
        event ReferencePicBroadcastMsgReceivedEvent OnReferencePicBroadcastMsgReceivedEvent;

        //SiteMatrix Spot related
        public delegate void SiteMatrixSpotAssociationMsgReceivedEvent(
                object sender,
                string userID,
                string machineName,
                string smapSpotID,
                bool isAssociated);
        public event SiteMatrixSpotAssociationMsgReceivedEvent OnSiteMatrixSpotAssociationMsgReceivedEvent;

        public delegate void SiteMatrixUpdatedEvent(
            object sender,
            string siteMatrixID,
            string patrolViewID,
            string streamKey,
            bool isAdd);
        /// <summary>
        /// isAdd selects between adding and removing with one event type. A handler branches on it
        /// rather than subscribing to two events.
        /// </summary>
        public event SiteMatrixUpdatedEvent OnSiteMatrixUpdatedEvent;

        // --- beta78 ---
        public delegate void CameraNameListReceivedEvent(
            object sender,
            int totalCount,
            DataSet joinCNDS);
        /// <summary>
        /// totalCount is passed separately from the DataSet, so it need not equal the number of
        /// rows in joinCNDS. Use the table's row count when iterating.
        /// </summary>
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;
        // --- <beta78> ---

        //beta116
        public delegate void BookMarkReceivedEvent(
            object sender,
            bool isError,
            DataSet siteEventDS);
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;
        // --- <beta116> ---

        //beta137 NXR bookmark
        public delegate void NXRReceivedEvent(
            object sender,
            bool isError,
            DataSet nxrDS);
        public event NXRReceivedEvent OnNXRReceivedEvent;
        // --- <beta137 NXR bookmark> ---

        // beta138 NXR setting
        public delegate void NXRRecSettingReceivedEvent(
            object sender,
            bool isError,
            DataSet siteDS);
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        // --- <beta138 NXR setting> ---

        //beta141 NXR bookmark
        public delegate void NXRInsertEvent(
            object sender,
            bool isError,
            bool result,
            DateTime datetime,
            string favID);
        /// <summary>
        /// isError and result are two separate bools. A handler should check isError before
        /// trusting result, datetime or favID.
        /// </summary>
        public event NXRInsertEvent OnNXRInsertEvent;
        // --- <beta141 NXR bookmark> ---

        public delegate void EventSettingReceivedEvent(
            object sender,
            bool isError,
            DataSet eventSettingDS);
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;

        public delegate void CameraAccessRightReceivedEvent(
            object sender,
            DataSet camAccessDS);
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;

        //beta97
        public delegate void CheckIsAdminUserEvent(
           object sender,
           bool isAdmin);
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;

        // getAllSiteConnectionError
        public delegate void GetAllSiteConnectionErrorInAllSiteMatrix(
            object sender,
            bool isError,
            DataSet disconnectedCameraInAllSiteDS);
        public event GetAllSiteConnectionErrorInAllSiteMatrix OnGetAllSiteConnectionErrorInAllSiteMatrix;

        // getAllSiteEventStatusInAllSiteMatrix
        public delegate void GetAllSiteEventStatusInAllSiteMatrix(
            object sender,
            bool isError,
            DataSet eventStatusDS);
        public event GetAllSiteEventStatusInAllSiteMatrix OnGetAllSiteEventStatusInAllSiteMatrix;

        // 220916, if monitorID is at this site matrix, show monitorID
        public delegate void ShowMonitorIdentityInSiteMatrixEvent(
            object sender,
            string siteMatrixID,
            int screenID,
            int monitorID,
            string reportStatusString);
        /// <summary>
        /// screenID and monitorID are plain ints. reportStatusString is free text that the type
        /// does not validate.
        /// </summary>
        public event ShowMonitorIdentityInSiteMatrixEvent OnShowMonitorIdentityInSiteMatrixEvent;

        #endregion

        #region OtherVariables
        //----------------------------------------
        // Other Variables
        //----------------------------------------

        private System.Collections.Hashtable m_delegateHash;

        /// <summary>
        /// This string and the two below it start null until assigned. Any code that calls a method
        /// on them first throws NullReferenceException.
        /// </summary>
        private string m_clientID;
        private string m_userID;
        private string m_groupID;

        /// <summary>
        /// These four are public fields, not properties, so any code that holds the instance can
        /// read or overwrite them at any time without validation. Until set, connectPort is 0 and
        /// the strings are null.
        /// </summary>
        public string connectIP;
        public int connectPort;
        public string connectUserName;
        public string connectUserPassword;
        /// <summary>
        /// The field defaults to 0. Its int type can hold any short, so a value copied from the
        /// login event's maxNumOfOnvifSite fits without a cast.
        /// </summary>
        private int m_maxNumOfOnvifSiteAllowed;
        #endregion
    }
}
