/*
 * Declares VVIC, a subclass of ICControl, as a notification hub. It keeps one private
 * VVResProcessor reference and exposes a long list of public events, each typed by its own
 * delegate, to which other code attaches handlers. All but one are field-like events, so outside
 * code can only add or remove handlers with += and -=, while only VVIC itself can raise them. Each
 * starts null until its first handler is added, so code raising one must check for null or use
 * ?.Invoke. OnResultError is the exception, because it is a plain public delegate field.
 */
using System.Windows.Forms;

namespace IC
{
    public partial class VVIC:ICControl
    {
        /// <summary>
        /// Private, so it can be reached from every declaration of the partial VVIC class but not
        /// from ICControl or from classes derived from VVIC. Nothing here assigns it, so it holds
        /// null until some member of VVIC sets it.
        /// </summary>
        private VVResProcessor m_vvresProcessor;

        /// <summary>
        /// Each event keeps a multicast list. Raising it calls every handler in the order they were
        /// added, synchronously on the raising thread. An exception in one handler stops the
        /// remaining handlers from running and passes to the code that raised the event.
        /// </summary>
        public event TxerConnectionReceivedEvent OnTxerConnectionReceivedEvent;
        public event TxerConnectionUpdatedEvent OnTxerConnectionUpdatedEvent;
        public event TxerConnectionRemovedEvent OnTxerConnectionRemovedEvent;
        public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent;
        public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent;
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent;
        public event SiteReceivedEvent OnSiteReceivedEvent;
        public event GetNothingEvent OnGetNothingEvent;
        public event UpdateUserGroupIndividualSwitchMonitoringRightEvent OnUpdateUserGroupIndividualSwitchMonitoringRightEvent;
        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;

        /// <summary>
        /// Adding the same handler twice makes it run twice per raise. Using -= removes one
        /// occurrence, the last one added, and removing a handler that was never added does
        /// nothing.
        /// </summary>
        public event IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent;
        public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;

        public event GetSiteNetworkTypeListReceivedEvent OnGetSiteNetworkTypeListReceivedEvent;
        public event UpdateSiteNetworkTypeListReceivedEvent OnUpdateSiteNetworkTypeListReceivedEvent;

        /// <summary>
        /// The event holds a reference to each subscriber's target object. A form that subscribes
        /// and is then closed without unsubscribing therefore stays reachable for as long as this
        /// VVIC does.
        /// </summary>
        public event SiteInsertedEvent OnSiteInsertedEvent;
        public event SiteUpdatedEvent OnSiteUpdatedEvent;
        public event ServerReceivedEvent OnServerReceivedEvent;
        public event ContactPersonReceivedEvent OnContactPersonReceivedEvent;
        public event SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent;
        public event PatrolScheduleTableReceivedEvent OnPatrolScheduleTableReceivedEvent;
        public event AllPatrolScheduleReceivedEvent OnAllPatrolScheduleReceivedEvent;
        public event PatrolViewListTableReceivedEvent OnPatrolViewListTableReceivedEvent;
        public event PatrolEnableSettingTableReceivedEvent OnPatrolEnableSettingTableReceivedEvent;
        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;
        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;
        public event ViewListReceivedEvent OnViewListReceivedEvent;
        public event SiteListReceivedEvent OnSiteListReceivedEvent;
        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;
        public event AlteredPatrolScheduleEvent OnAlteredPatrolScheduleEvent;
        public event BroadcastMsgEvent OnBroadcastMsgEvent;
        public event AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent;

        /// <summary>
        /// Renaming any of these events breaks, at compile time, every += and -= that names it.
        /// Changing an event's delegate type changes the handler signature that all subscribers
        /// must match.
        /// </summary>
        public event CameraImageReceivedEvent OnCameraImageReceivedEvent;
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;


        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;

        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;
        public event AllOnlineSiteMatrixReceivedEvent OnAllOnlineSiteMatrixReceivedEvent;
        public event AllSiteMatrixWithoutInfoReceivedEvent OnAllSiteMatrixWithoutInfoReceivedEvent;
        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;

        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdatedEvent;
        public event DeleteSiteReceivedEvent OnDeleteSiteReceivedEvent;
        public event CheckUserAccountReceivedEvent OnCheckUserAccountReceivedEvent;
        public event SiteMatrixSpotSettingReceivedEvent OnSiteMatrixSpotSettingReceivedEvent;
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;
        public event GetAllOnlineSiteMatrixAckReceivedEvent OnGetAllOnlineSiteMatrixAckReceivedEvent;

        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;
        public event UpdateMatrixVideoViewFileAckReceivedEvent OnUpdateMatrixVideoViewFileAckReceivedEvent;
        public event GetMatrixVideoViewFileAckReceivedEvent OnGetMatrixVideoViewFileAckReceivedEvent;

        public event SiteMatrixPatrolScheduleTableReceivedEvent OnSiteMatrixPatrolScheduleTableReceivedEvent;
        public event SiteMatrixPatrolViewListTableReceivedEvent OnSiteMatrixPatrolViewListTableReceivedEvent;

        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;

        /// <summary>
        /// Handlers run on whatever thread raises the event. When that is not the thread that
        /// created a Windows Forms control, the handler must marshal to that thread with
        /// Control.Invoke or BeginInvoke before touching the control.
        /// </summary>
        public event UserLoginEvent OnUserLoginEvent;
        public event UserRightEvent OnUserRightEvent;
        public event CustomerReceivedEvent OnCustomerReceivedEvent;
        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompanyEvent;
        public event GroupInfoReceivedEvent OnGroupInfoReceivedEvent;
        public event GetUserGroupIndividualSwitchMonitoringRightReceivedEvent OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent;
        public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent;
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent;
        public event UserInfoReceivedEvent OnUserInfoReceivedEvent;


        public event TxerReadyEvent OnTxerReadyEvent;
        public event TxerErrorEvent OnTxerErrorEvent;
        public event TxerRefreshEvent OnTxerRefreshEvent;

        /// <summary>
        /// Field-like events can be raised only from inside VVIC itself. A class derived from VVIC
        /// cannot invoke them directly and can only subscribe, like outside code.
        /// </summary>
        public event DataSetEvent OnDataSetEvent;
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;

        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent;
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent;

        public event ReportEvent OnReportEvent;
        public event ReportCountEvent OnReportCountEvent;
        public event FileEvent OnFileEvent;

        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent;
        /// <summary>
        /// Unlike the events around it, this is a public field, so outside code may invoke it
        /// directly. Assigning it with = replaces every handler already attached instead of adding
        /// one. The explicit null equals the default, so callers still need a null check before
        /// invoking it.
        /// </summary>
        public ErrorEvent OnResultError = null;
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent;
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent;
        public event GetSiteCheckResultReceviedEvent OnGetSiteCheckResultReceviedEvent;
        public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent;
        public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent;
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;


        /// <summary>
        /// A new event line adds no work for existing subscribers. It only does something once VVIC
        /// raises it and at least one handler has been attached.
        /// </summary>
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent;
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent;
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent;
        public event SiteMapCustomImageDataFileEvent OnSiteMapCustomImageDataFileEvent;
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent;
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;
        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;

        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;
        public event VideoViewInsertEvent OnVideoViewInsertEvent;
        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;
        public event VideoViewTreeViewReceivedEvent OnVideoViewTreeViewReceivedEvent;

        public event GlobalSiteCheckResultEvent OnGlobalSiteCheckResultEvent;


        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;

        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;


        public event NXRReceivedEvent OnNXRReceivedEvent;
        public event NXRWithDelegateReceivedEvent OnNXRWithDelegateReceivedEvent;
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        public event NXRInsertEvent OnNXRInsertEvent;
        public event EnableSSEvent OnEnableSSEvent;
        public event NXRUpdatedAck OnNXRUpdatedAck;
        public event NXRDeletedAck OnNXRDeletedAck;
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;


        /// <summary>
        /// These events share no base delegate or interface. A listener interested in several of
        /// them must attach a separate handler to each one.
        /// </summary>
        public event ReplyGetAllSiteEventStatusInAllSiteMatrixEvent OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent;
        public event ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent;

        public event ASiteEventStatusChangedInASiteMatrix OnASiteEventStatusChangedInASiteMatrix;
        public event ASiteConnectionErrorChangedInASiteMatrix OnASiteConnectionErrorChangedInASiteMatrix;


        public event GetSiteMatrixLostListReceivedEvent OnGetSiteMatrixLostListReceivedEvent;

        public event GetAllNXRSiteRecordingInfoReceivedEvent OnGetAllNXRSiteRecordingInfoReceivedEvent;
        public event GetNXRSiteRecordingInfoReceivedEvent OnGetNXRSiteRecordingInfoReceivedEvent;

        /// <summary>
        /// Here each event name is its delegate type's name with an On prefix and an Event suffix,
        /// for example OnInsertNXRSiteRecordingInfoAckEvent of type InsertNXRSiteRecordingInfoAck.
        /// Handlers are attached by the event name and typed by the delegate name.
        /// </summary>
        public event InsertNXRSiteRecordingInfoAck OnInsertNXRSiteRecordingInfoAckEvent;
        public event UpdateNXRSiteRecordingInfoAck OnUpdateNXRSiteRecordingInfoAckEvent;
        public event DeleteNXRSiteRecordingInfoAck OnDeleteNXRSiteRecordingInfoAckEvent;
        public event DeleteAllNXRSiteRecordingInfoAck OnDeleteAllNXRSiteRecordingInfoAckEvent;


        public event GetAllNXRSiteRecordingTemplateInfoReceivedEvent OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent;
        public event GetNXRSiteRecordingTemplateInfoReceivedEvent OnGetNXRSiteRecordingTemplateInfoReceivedEvent;

        public event InsertNXRRecordingTemplateInfoAck OnInsertNXRRecordingTemplateInfoAckEvent;
        public event UpdateNXRRecordingTemplateInfoAck OnUpdateNXRRecordingTemplateInfoAckEvent;
        public event DeleteNXRRecordingTemplateInfoAck OnDeleteNXRRecordingTemplateInfoAckEvent;
        public event DeleteAllNXRRecordingTemplateInfoAck OnDeleteAllNXRRecordingTemplateInfoAckEvent;

        
        public event GetNXRIDbySiteIDReceived OnGetNXRIDbySiteIDReceivedEvent;
        public event GetNXRIDbySiteSerialNoReceived OnGetNXRIDbySiteSerialNoReceivedEvent;


        public event AddEventSuspenrionTimeReturnEvent OnAddEventSuspenrionTimeReturnEvent;
        public event DeleteEventSuspenrionTimeReturnEvent OnDeleteEventSuspenrionTimeReturnEvent;
        public event EventSuspensionTimeReceivedEvent   OnEventSuspensionTimeReceivedEvent;



        /// <summary>
        /// These four events end in Evt rather than Event, so a search for the usual suffix misses
        /// them.
        /// </summary>
        public event GetSiteCameraImageInfoEvent OnGetSiteCameraImageInfoEvt;
        public event UpdateSiteACameraImageEvent OnUpdateSiteACameraImageEvt;
        public event DeleteSiteACameraImageEvent OnDeleteSiteACameraImageEvt;
        public event GetSiteACameraImageDataEvent OnGetSiteACameraImageDataEvt;


        /// <summary>
        /// An event with no subscribers costs only a null field. Raising it then does nothing
        /// beyond the null check, so leaving an event unsubscribed is never an error.
        /// </summary>
        public event GetPeopleCountingLogReceivedEvent OnGetPeopleCountingLogReceivedEvent;
    }
} //end of namespace IC
