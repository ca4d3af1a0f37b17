using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;

namespace IC
{
    public partial class VWInfoClient
    {
        /// <summary>
        /// Private const, so its value is fixed at compile time and visible only inside the parts
        /// of this partial class.
        /// </summary>
        private const string CLIENT_TYPE = "sureSIGHTVV";

        /// <summary>
        /// Holds the VWIC instance this class works through; it stays null until some code assigns
        /// it.
        /// </summary>
        private VWIC m_ic;

        /// <summary>
        /// State flags start as false, so a new instance counts as not connected, not logged in,
        /// not initialised and not in local-access mode until code sets them.
        /// </summary>
        private bool m_connected;
        /// <summary>
        /// Kept apart from m_connected because a connection can exist before any user has logged
        /// in.
        /// </summary>
        private bool m_userLoggedIn;
        private bool m_init;
        private bool m_localAccess;

        #region Event
        //----------------------------------------
        // Event
        //----------------------------------------

        /// <summary>
        /// Like every event here, this is null while nothing is subscribed, so code that raises it
        /// must check for null (or copy the field first) before invoking it.
        /// </summary>
        public event ErrorReceivedEvent OnErrorReceivedEvent;

        /// <summary>
        /// Carries only an address and a text, with no exception object, unlike
        /// OnErrorReceivedEvent.
        /// </summary>
        public event ConnectFailEvent OnConnectFailEvent;

        /// <summary>
        /// The three IDs arrive as strings, so subscribers compare them as text rather than as
        /// numbers.
        /// </summary>
        public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent;

        /// <summary>
        /// The event code is an int, while the time it was generated arrives as a string, so
        /// subscribers must parse it themselves.
        /// </summary>
        public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent;

        /// <summary>
        /// Reports the address of the server that was connected, so a handler can tell which server
        /// answered.
        /// </summary>
        public event ConnectEvent OnConnected;

        public event UserRegisteredEvent OnUserRegisteredEvent;

        /// <summary>
        /// Carries the client ID that was reported as duplicated.
        /// </summary>
        public event DuplicatedCIDEvent OnDuplicatedCIDEvent;

        /// <summary>
        /// privilege is a short and maxNumOfOnvifSite is a short as well; result tells success from
        /// failure, and strMsgKey goes with it as the message key.
        /// </summary>
        public event UserLoginEvent OnUserLoginEvent;

        /// <summary>
        /// Passes an array of sites; subscribers should allow for an empty or null array.
        /// </summary>
        public event SiteReceivedEvent OnSiteReceivedEvent;

        /// <summary>
        /// Same signature as OnSiteReceivedEvent but a separate event, so handlers for one list
        /// never see the other list.
        /// </summary>
        public event IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent;

        /// <summary>
        /// Also the same signature, kept as its own event so the site check list does not reach
        /// site-list handlers.
        /// </summary>
        public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;

        /// <summary>
        /// isCheck goes with the server array, so one handler can serve two kinds of request.
        /// </summary>
        public event ServerReceivedEvent OnServerReceivedEvent;

        /// <summary>
        /// User rights come one key/value pair per raise, both as strings, so a full set takes
        /// several raises.
        /// </summary>
        public event UserRightEvent OnUserRightEvent;

        public event CustomerReceivedEvent OnCustomerReceivedEvent;

        public event ContactPersonReceivedEvent OnContactPersonReceivedEvent;

        public event SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent;

        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;

        /// <summary>
        /// Besides the new site, it gives a success flag and an update time; a handler should read
        /// isSuccess before trusting siteLite.
        /// </summary>
        public event SiteInsertedEvent OnSiteInsertedEvent;

        /// <summary>
        /// Separate from OnContactPersonReceivedEvent even though the signature matches, so
        /// subscribers must pick the event they want.
        /// </summary>
        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany;

        public event GroupInfoReceivedEvent OnGroupReceivedEvent;

        public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent;

        public event UserInfoReceivedEvent OnUserInfoReceivedEvent;

        /// <summary>
        /// The three Txer events and OnDataSetEvent all pass a bare DataSet; the event alone tells
        /// which content it holds.
        /// </summary>
        public event TxerReadyEvent OnTxerReadyEvent;

        public event TxerErrorEvent OnTxerErrorEvent;

        public event TxerRefreshEvent OnTxerRefreshEvent;

        /// <summary>
        /// General-purpose DataSet event; the table layout is not shown by this signature.
        /// </summary>
        public event DataSetEvent OnDataSetEvent;

        /// <summary>
        /// The content comes as a MemoryStream together with totalNumber and an isEnd flag. A
        /// handler should not treat one call as the whole content until isEnd is true.
        /// </summary>
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent;

        /// <summary>
        /// Unlike OnAlarmImageLogReceivedEvent, this passes a byte array plus an index, with no
        /// stream and no upload path; handlers of the two events are not interchangeable.
        /// </summary>
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent;
        // --- ---

        /// <summary>
        /// from and to bound the report period; isCompress and resID come with each report request.
        /// </summary>
        public event ReportEvent OnReportEvent;

        /// <summary>
        /// Passes only the current count of reports.
        /// </summary>
        public event ReportCountEvent OnReportCountEvent;

        /// <summary>
        /// fileType is an int and content is a string, so binary content must arrive already
        /// encoded as text.
        /// </summary>
        public event FileEvent OnFileEvent;

        /// <summary>
        /// Carries an imageSize next to the stream, plus totalNumber and isEnd as in the alarm
        /// image event.
        /// </summary>
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;

        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        /// <summary>
        /// The status arrives as a DataSet, to be read by table.
        /// </summary>
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

        /// <summary>
        /// Returns the DataSet answering a query.
        /// </summary>
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent;
        // --- <beta77> ---

        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent;

        /// <summary>
        /// Same signature as OnTxerBroadcastEventEvent but a separate event, so site-check
        /// broadcasts do not reach the Txer handlers.
        /// </summary>
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent;

        /// <summary>
        /// Same shape as OnDataSetEvent, kept apart for site-check data.
        /// </summary>
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;


        /// <summary>
        /// The overall count comes first and the connected count second; the number of lost sites
        /// is the first minus the second, e.g. 40 overall and 37 connected means 3 lost.
        /// </summary>
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent;

        /// <summary>
        /// The event name is spelled "Recevied"; subscribers must use that exact spelling.
        /// </summary>
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent;
        // --- <beta116> ---

        /// <summary>
        /// The result flag comes with the ID and name of the site map that was inserted, along with
        /// its update time.
        /// </summary>
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent;

        /// <summary>
        /// Gives an array of connection info entries.
        /// </summary>
        public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent;
        // --- <beta142 NXR stream failed issue> ---

        /// <summary>
        /// Passes the site maps as an SMaps array.
        /// </summary>
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent;

        /// <summary>
        /// Site map file data uses the same pattern as the alarm images: a stream, totalNumber and
        /// isEnd.
        /// </summary>
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent;

        /// <summary>
        /// hasError comes first; filePath should not be used when it is true.
        /// </summary>
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent;

        /// <summary>
        /// Gives the address and port along with the default site map ID.
        /// </summary>
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;

        /// <summary>
        /// Gives two DataSets, the settings and the system data, in that order.
        /// </summary>
        public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent;

        /// <summary>
        /// Gives an array of DataTables, one list of stream names each.
        /// </summary>
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;

        /// <summary>
        /// Site-map access rights, kept apart from OnAccessCtrlReceivedEvent.
        /// </summary>
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;

        /// <summary>
        /// hasPreviewImgFile is a string, not a bool, so handlers must compare its text.
        /// </summary>
        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;

        /// <summary>
        /// The view arrives as one XML string, not as a file path.
        /// </summary>
        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;

        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;

        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;

        /// <summary>
        /// In the video view events the flag is isError, the reverse sense of result; errMsg goes
        /// with it.
        /// </summary>
        public event MyVideoViewInsertedEvent OnMyVideoViewInsertedEvent;

        /// <summary>
        /// Same signature as OnMyVideoViewInsertedEvent but for group views.
        /// </summary>
        public event GroupVideoViewInsertedEvent OnGroupVideoViewInsertedEvent;

        /// <summary>
        /// The tree view events give an error flag with the array, so handlers should check the
        /// flag before using the array.
        /// </summary>
        public event GroupVideoViewTreeViewReceivedEvent OnGroupVideoViewTreeViewReceivedEvent;

        public event MyVideoViewTreeViewReceivedEvent OnMyVideoViewTreeViewReceivedEvent;

        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;

        /// <summary>
        /// Returns the ID together with a translated string.
        /// </summary>
        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;

        public event ViewListReceivedEvent OnViewListReceivedEvent;

        public event SiteListReceivedEvent OnSiteListReceivedEvent;

        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        // --- <beta116> ---

        /// <summary>
        /// retCode, sqlRetMsg and siteCount come with the DataSet; isError comes first.
        /// </summary>
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;

        /// <summary>
        /// count goes with the array; the parameter is spelled "retrunLite" and named as it stands.
        /// </summary>
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;

        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;

        /// <summary>
        /// When allSite is true, the siteName and camera number refer to every site rather than a
        /// single one.
        /// </summary>
        public event ClearASiteEventInASiteMatrixEvent OnClearASiteEventInASiteMatrixEvent;

        /// <summary>
        /// Like the event above, but without a camera number.
        /// </summary>
        public event ClearASiteConnectionErrorInASiteMatrixEvent OnClearASiteConnectionErrorInASiteMatrixEvent;

        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;

        /// <summary>
        /// The count comes with a message key.
        /// </summary>
        public event NumofCamReceivedEvent OnNumofCamReceivedEvent;

        public event SiteMatrixPatrolScheduleEnableSettingReceivedEvent OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent;

        /// <summary>
        /// Has no data beyond the sender.
        /// </summary>
        public event AckHandleManualDisconnectEvent OnAckHandleManualDisconnectEvent;

        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;

        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;

        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;

        public event MatrixVideoViewReceivedEvent OnMatrixVideoViewReceivedEvent;

       /// <summary>
       /// The Add, Update and Get acks give the matrix item; the Delete ack gives a
       /// SiteMatrixSimpleLite instead.
       /// </summary>
       public event AddSiteMatrixAckReceivedEvent OnAddSiteMatrixAckReceivedEvent;

        public event DeleteSiteMatrixAckReceivedEvent OnDeleteSiteMatrixAckReceivedEvent;

        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;

        /// <summary>
        /// Gives a result flag with the matrix item.
        /// </summary>
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;

       public event AddMatrixVideoViewAckReceivedEvent OnAddMatrixVideoViewAckReceivedEvent;

        public event DeleteMatrixVideoViewAckReceivedEvent OnDeleteMatrixVideoViewAckReceivedEvent;

        /// <summary>
        /// The video-view acks give only a result flag.
        /// </summary>
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;

        /// <summary>
        /// Reports true when the name is not a duplicate; that is the reverse of what a
        /// "duplicated" flag would mean.
        /// </summary>
        public event CheckIsNotDuplicatedNameReceivedEvent OnCheckIsNotDuplicatedNameReceivedEvent;
        // --- <beta90> ---

        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;

        /// <summary>
        /// isGroup tells group views from personal ones in the XML reply.
        /// </summary>
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;

        /// <summary>
        /// onOff gives the full-screen state, keyed by the address.
        /// </summary>
        public event FullScreenModeBroadcastMsgReceivedEvent OnFullScreenModeBroadcastMsgReceivedEvent;

        /// <summary>
        /// onOff gives the patrol state, keyed by the site matrix ID.
        /// </summary>
        public event PatrolScheduleBroadcastMsgReceivedEvent OnPatrolScheduleBroadcastMsgReceivedEvent;

        /// <summary>
        /// Private event, so code outside this class cannot subscribe to it.
        /// </summary>
        event XMLUpdatedBroadcastReceivedEvent OnXMLUpdatedBroadcastReceivedEvent;

        /// <summary>
        /// Private as well, so only code inside this class can attach handlers.
        /// </summary>
        event ReferencePicBroadcastMsgReceivedEvent OnReferencePicBroadcastMsgReceivedEvent;

        /// <summary>
        /// isAssociated tells an association from its removal.
        /// </summary>
        public event SiteMatrixSpotAssociationMsgReceivedEvent OnSiteMatrixSpotAssociationMsgReceivedEvent;

        /// <summary>
        /// isAdd tells an addition from a removal for the stream key given.
        /// </summary>
        public event SiteMatrixUpdatedEvent OnSiteMatrixUpdatedEvent;

        /// <summary>
        /// totalCount goes with the DataSet, so the count of rows in the DataSet may differ from
        /// it.
        /// </summary>
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;
        // --- <beta78> ---

        /// <summary>
        /// The parameter is named siteEventDS even though this is the bookmark event.
        /// </summary>
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;
        // --- <beta116> ---

        public event NXRReceivedEvent OnNXRReceivedEvent;
        // --- <beta137 NXR bookmark> ---

        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        // --- <beta138 NXR setting> ---

        /// <summary>
        /// Gives both isError and result, plus the time and the favourite ID.
        /// </summary>
        public event NXRInsertEvent OnNXRInsertEvent;
        // --- <beta141 NXR bookmark> ---

        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;

        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;

        /// <summary>
        /// Passes only the admin flag.
        /// </summary>
        public event CheckIsAdminUserEvent OnCheckIsAdminUserEvent;

        /// <summary>
        /// Gives an error flag with the DataSet of disconnected cameras.
        /// </summary>
        public event GetAllSiteConnectionErrorInAllSiteMatrix OnGetAllSiteConnectionErrorInAllSiteMatrix;

        public event GetAllSiteEventStatusInAllSiteMatrix OnGetAllSiteEventStatusInAllSiteMatrix;

        /// <summary>
        /// screenID and monitorID are ints; the status comes as a string.
        /// </summary>
        public event ShowMonitorIdentityInSiteMatrixEvent OnShowMonitorIdentityInSiteMatrixEvent;

        #endregion

        #region OtherVariables
        //----------------------------------------
        // Other Variables
        //----------------------------------------

        private System.Collections.Hashtable m_delegateHash;

        /// <summary>
        /// The client, user and group IDs stay null until code assigns them.
        /// </summary>
        private string m_clientID;
        private string m_userID;
        private string m_groupID;

        /// <summary>
        /// Public fields with no checks; callers set the address, port and credentials before
        /// connecting, and changes take effect only for code that reads them later.
        /// </summary>
        public string connectIP;
        public int connectPort;
        public string connectUserName;
        public string connectUserPassword;
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int m_maxNumOfOnvifSiteAllowed;
        #endregion
    }
}
