/*
 * Holds the state of a client wrapper around an IC.VVIC instance, together with a long list of
 * public events that subscribers attach handlers to. The fields cover connection, login,
 * initialization and local-access flags, the client, user and group identifiers, public connection
 * settings, a delegate table and an ONVIF site limit. The constructor takes the VVIC, clears all
 * four flags, creates an empty delegate table and sets the site limit to 100, so a new instance
 * starts disconnected and logged out. Each event uses its own delegate type from the imported
 * namespaces, and that type fixes the handler signature.
 */
using System.Collections;
using System.Windows.Forms;

using FenriNia;
using VideoViewXml;
using ProjectGlobal;
using CalroZa;
namespace IC
{
    public partial class VVInfoClient
    {
        #region Data Memers/Fields
        /// <summary>
        /// Set only from the constructor argument, with no null check, so whatever the caller
        /// passes, including null, is what this instance holds.
        /// </summary>
        private IC.VVIC m_ic;
        /// <summary>
        /// Starts false in the constructor; it is the connection flag, kept apart from the login
        /// flag below.
        /// </summary>
        private bool m_connected;
        /// <summary>
        /// Starts false; kept separate from m_connected, so being connected and being logged in are
        /// two distinct states.
        /// </summary>
        private bool m_userLoggedIn;
        /// <summary>
        /// Cleared together with the other flags in the constructor, so a fresh instance always
        /// reports itself as not initialized.
        /// </summary>
        private bool m_init;
        /// <summary>
        /// False after construction, like the other three flags.
        /// </summary>
        private bool m_localAccess;
        /// <summary>
        /// Non-generic Hashtable, so keys and values are typed as object and reads need a cast; it
        /// is created empty in the constructor and is never null after that.
        /// </summary>
        private Hashtable m_delegateHash;
        /// <summary>
        /// The constructor does not assign the three identifier strings, so each stays null until
        /// something sets it; code that reads them must handle null.
        /// </summary>
        private string m_clientID;
        private string m_userID;
        private string m_groupID;
        /// <summary>
        /// The four connect fields are public and unvalidated; after construction connectIP,
        /// connectUserName and connectUserPassword are null and connectPort is 0, so they must be
        /// filled in before they mean anything.
        /// </summary>
        public string connectIP;
        /// <summary>
        /// Defaults to 0, which is not a usable TCP port, until it is assigned.
        /// </summary>
        public int connectPort;
        public string connectUserName;
        public string connectUserPassword;
        /// <summary>
        /// Set to 100 in the constructor; it is private, so nothing outside this class can change
        /// it.
        /// </summary>
        private int m_maxNumOfOnvifSiteAllowed;
        #endregion

        /// <summary>
        /// Takes the VVIC the client wraps and puts the object in a known starting state:
        /// disconnected, logged out, uninitialized, not local, with an empty delegate table.
        /// </summary>
        public VVInfoClient(IC.VVIC ic)
        {
            this.m_ic = ic;
            // The chained assignment runs right to left: m_localAccess gets false first, and that
            // value passes through m_userLoggedIn and m_init to m_connected. Bool fields already
            // default to false, so the line writes out the starting state rather than changing it.
            this.m_connected = this.m_init = this.m_userLoggedIn = this.m_localAccess = false;
            // Without this line the table would stay null, and any lookup or insert would throw a
            // NullReferenceException.
            this.m_delegateHash = new Hashtable();
            // The only place the limit is given a value, so every instance starts at 100.
            this.m_maxNumOfOnvifSiteAllowed = 100;
        }

        #region Event processing
        /// <summary>
        /// Each declaration here is a field-like event. Handlers are added with += and removed with
        /// -=, and an event with no handlers is null, so raising one needs a null check or a
        /// null-conditional call.
        /// </summary>
        public event ErrorReceivedEvent OnErrorReceivedEvent;
        /// <summary>
        /// Declared with its own delegate type, separate from OnErrorReceivedEvent, so a subscriber
        /// to one of them is not notified of the other.
        /// </summary>
        public event ConnectFailEvent OnConnectFailEvent;
        public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent;
        public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent;
        /// <summary>
        /// Declared with the ConnectEvent type, while connection failures come through
        /// OnConnectFailEvent, so a caller that needs both outcomes subscribes to both.
        /// </summary>
        public event ConnectEvent OnConnected;
        /// <summary>
        /// Login has its own event, which matches m_userLoggedIn being tracked apart from
        /// m_connected.
        /// </summary>
        public event UserLoginEvent OnUserLoginEvent;
        public event SiteReceivedEvent OnSiteReceivedEvent;
        public event GetNothingEvent OnGetNothingEvent;
        public event IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent;
        public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;
        public event ServerReceivedEvent OnServerReceivedEvent;
        public event UserRightEvent OnUserRightEvent;
        public event CustomerReceivedEvent OnCustomerReceivedEvent;
        public event ContactPersonReceivedEvent OnContactPersonReceivedEvent;
        public event SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent;
        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;
        public event SiteInsertedEvent OnSiteInsertedEvent;
        public event SiteUpdatedEvent OnSiteUpdatedEvent;
        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompanyEvent;
        public event GroupInfoReceivedEvent OnGroupInfoReceivedEvent;
        public event GetUserGroupIndividualSwitchMonitoringRightReceivedEvent OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent;
        public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent;
        public event UserInfoReceivedEvent OnUserInfoReceivedEvent;
        /// <summary>
        /// The Txer events are separate declarations with separate delegate types (ready, error,
        /// refresh, plus the two above), so each subscription covers one kind of notification only.
        /// </summary>
        public event TxerReadyEvent OnTxerReadyEvent;
        public event TxerErrorEvent OnTxerErrorEvent;
        public event TxerRefreshEvent OnTxerRefreshEvent;
        /// <summary>
        /// A generic data-set event sits beside the many specific ones; handlers for it and for the
        /// specific events are independent.
        /// </summary>
        public event DataSetEvent OnDataSetEvent;
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent;
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent;
        public event ReportEvent OnReportEvent;
        public event ReportCountEvent OnReportCountEvent;
        public event FileEvent OnFileEvent;
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent;
        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent;
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent;
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent;
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent;
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent;
        public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent;
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent;
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent;
        public event SiteMapCustomImageDataFileEvent OnSiteMapCustomImageDataFileEvent;
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent;
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;
        public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent;
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;
        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;
        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;
        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;
        public event MyVideoViewInsertedEvent OnMyVideoViewInsertedEvent;
        public event GroupVideoViewInsertedEvent OnGroupVideoViewInsertedEvent;
        public event GroupVideoViewTreeViewReceivedEvent OnGroupVideoViewTreeViewReceivedEvent;
        public event MyVideoViewTreeViewReceivedEvent OnMyVideoViewTreeViewReceivedEvent;
        public event CameraImageReceivedEvent OnCameraImageReceivedEvent;
        public event PatrolScheduleTableReceivedEvent OnPatrolScheduleTableReceivedEvent;
        public event AllPatrolScheduleReceivedEvent OnAllPatrolScheduleReceivedEvent;
        public event PatrolViewListTableReceivedEvent OnPatrolViewListTableReceivedEvent;
        public event PatrolEnableSettingTableReceivedEvent OnPatrolEnableSettingTableReceivedEvent;
        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;
        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;
        public event ViewListReceivedEvent OnViewListReceivedEvent;
        public event SiteListReceivedEvent OnSiteListReceivedEvent;
        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;
        /// <summary>
        /// These two events, like the others, use the exact names of their delegate types with a
        /// leading On, so a search for the event name also finds its delegate type.
        /// </summary>
        public event ReplyGetAllSiteEventStatusInAllSiteMatrixEvent OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent;
        public event ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
        public event AlteredPatrolScheduleEvent OnAlteredPatrolScheduleEvent;
        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;
        public event AllOnlineSiteMatrixReceivedEvent OnAllOnlineSiteMatrixReceivedEvent;
        public event AllSiteMatrixWithoutInfoReceivedEvent OnAllSiteMatrixWithoutInfoReceivedEvent;
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;
        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;
        public event GetAllOnlineSiteMatrixAckReceivedEvent OnGetAllOnlineSiteMatrixAckReceivedEvent;
        public event UpdateMatrixVideoViewFileAckReceivedEvent OnUpdateMatrixVideoViewFileAckReceivedEvent;
        public event GetMatrixVideoViewFileAckReceivedEvent OnGetMatrixVideoViewFileAckReceivedEvent;
        public event AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent;
        public event SiteMatrixPatrolScheduleTableReceivedEvent OnSiteMatrixPatrolScheduleTableReceivedEvent;
        public event SiteMatrixPatrolViewListTableReceivedEvent OnSiteMatrixPatrolViewListTableReceivedEvent;
        public event SiteMatrixSpotSettingReceivedEvent OnSiteMatrixSpotSettingReceivedEvent;
        public event GetSiteCheckResultReceviedEvent OnGetSiteCheckResultReceviedEvent;
        public event GlobalSiteCheckResultEvent OnGlobalSiteCheckResultEvent;
        public event GetAllNXRSiteRecordingInfoReceivedEvent OnGetAllNXRSiteRecordingInfoReceivedEvent;
        public event GetNXRSiteRecordingInfoReceivedEvent OnGetNXRSiteRecordingInfoReceivedEvent;
        /// <summary>
        /// From here through OnGetNXRIDbySiteSerialNoReceived the delegate types end in Ack or
        /// Received instead of Event; they are declared and subscribed in the same way as the rest.
        /// </summary>
        public event InsertNXRSiteRecordingInfoAck OnInsertNXRSiteRecordingInfoAck;
        public event UpdateNXRSiteRecordingInfoAck OnUpdateNXRSiteRecordingInfoAck;
        public event DeleteNXRSiteRecordingInfoAck OnDeleteNXRSiteRecordingInfoAck;
        public event DeleteAllNXRSiteRecordingInfoAck OnDeleteAllNXRSiteRecordingInfoAck;
        public event GetAllNXRSiteRecordingTemplateInfoReceivedEvent OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent;
        public event GetNXRSiteRecordingTemplateInfoReceivedEvent OnGetNXRSiteRecordingTemplateInfoReceivedEvent;
        public event InsertNXRRecordingTemplateInfoAck OnInsertNXRRecordingTemplateInfoAck;
        public event UpdateNXRRecordingTemplateInfoAck OnUpdateNXRRecordingTemplateInfoAck;
        public event DeleteNXRRecordingTemplateInfoAck OnDeleteNXRRecordingTemplateInfoAck;
        public event DeleteAllNXRRecordingTemplateInfoAck OnDeleteAllNXRRecordingTemplateInfoAck;
        public event GetNXRIDbySiteIDReceived OnGetNXRIDbySiteIDReceived;
        public event GetNXRIDbySiteSerialNoReceived OnGetNXRIDbySiteSerialNoReceived;
        /// <summary>
        /// The get and update network-type list events are separate declarations, so a handler for
        /// fetched lists does not fire for updates, and the reverse is also true.
        /// </summary>
        public event GetSiteNetworkTypeListReceivedEvent OnGetSiteNetworkTypeListReceivedEvent;            
        public event UpdateUserGroupIndividualSwitchMonitoringRightEvent OnUpdateUserGroupIndividualSwitchMonitoringRightEvent;                
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;
        public event UpdateSiteNetworkTypeListReceivedEvent OnUpdateSiteNetworkTypeListReceivedEvent;
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;
        public event NXRReceivedEvent OnNXRReceivedEvent;
        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;
        public event EnableSSEvent OnEnableSSEvent;
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        public event NXRInsertEvent OnNXRInsertEvent;
        public event NXRUpdatedAck OnNXRUpdatedAck;
        public event NXRDeletedAck OnNXRDeletedAck;
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;
        /// <summary>
        /// These two delegate types carry no Event suffix, but they are ordinary events with the
        /// same null-until-subscribed behaviour.
        /// </summary>
        public event ASiteEventStatusChangedInASiteMatrix OnASiteEventStatusChangedInASiteMatrix;
        public event ASiteConnectionErrorChangedInASiteMatrix OnASiteConnectionErrorChangedInASiteMatrix;
        public event GetSiteMatrixLostListReceivedEvent OnGetSiteMatrixLostListReceivedEvent;
        public event FullScreenModeBroadcastMsgReceivedEvent OnFullScreenModeBroadcastMsgReceivedEvent;
        public event PatrolScheduleBroadcastMsgReceivedEvent OnPatrolScheduleBroadcastMsgReceivedEvent;
        public event XMLUpdatedBroadcastReceivedEvent OnXMLUpdatedBroadcastReceivedEvent;
        public event ReferencePictureBroadcastReceivedEvent OnReferencePictureBroadcastReceivedEvent;
        public event SystemInfoChangedBroadcastReceivedEvent OnSystemInfoChangedBroadcastReceivedEvent;
        public event SpotAssociationChangedBroadcastReceivedEvent OnSpotAssociationChangedBroadcastReceivedEvent;
        public event ConnectionStatusBroadcastMsgReceivedEvent OnConnectionStatusBroadcastMsgReceivedEvent;
        public event SiteMatrixLostBroadcastMsgReceivedEvent OnSiteMatrixLostBroadcastMsgReceivedEvent;
        public event SiteMatrixUpdatedEvent OnSiteMatrixUpdatedEvent;
        /// <summary>
        /// The add and delete return events are separate declarations, so a subscriber that cares
        /// about both outcomes must attach to both.
        /// </summary>
        public event AddEventSuspenrionTimeReturnEvent OnAddEventSuspenrionTimeReturnEvent;
        public event DeleteEventSuspenrionTimeReturnEvent OnDeleteEventSuspenrionTimeReturnEvent;
        public event EventSuspensionTimeReceivedEvent OnEventSuspensionTimeReceivedEvent;
        /// <summary>
        /// The four site camera image events are one event per operation (get info, update, delete,
        /// get data), so each handler sees only its own operation.
        /// </summary>
        public event GetSiteCameraImageInfoEvent OnGetSiteCameraImageInfoEvent;
        public event UpdateSiteACameraImageEvent OnUpdateSiteACameraImageEvent;
        public event DeleteSiteACameraImageEvent OnDeleteSiteACameraImageEvent;
        public event GetSiteACameraImageDataEvent OnGetSiteACameraImageDataEvent;              
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdatedEvent;           
        public event DeleteSiteReceivedEvent OnDeleteSiteReceivedEvent;
        public event CheckUserAccountReceivedEvent OnCheckUserAccountReceivedEvent;
        /// <summary>
        /// Last in the list; like every event here it is null until a handler is attached.
        /// </summary>
        public event GetPeopleCountingLogReceivedEvent OnGetPeopleCountingLogReceivedEvent;
        #endregion


    }
}
