/*
 * Declares the public events this response processor exposes, each as a field-like event with its
 * own delegate type, so callers attach handlers with += and detach them with -=. Nothing in this
 * code raises or subscribes to any of them; it only fixes each event's name and delegate type.
 * Because the class derives from ResponseProcessor, an instance can stand wherever that base type
 * is expected, but these events are reachable only through a VVResProcessor reference.
 */
namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// A field-like event stays null until a handler subscribes, so raising it needs a null
        /// check or ?.Invoke. Only code inside this class can invoke it; outside code can only add
        /// or remove handlers.
        /// </summary>
        public event SiteReceivedEvent OnSiteReceivedEvent;
        /// <summary>
        /// Several handlers may attach to one event. Invoking it runs them synchronously on the
        /// raising thread, in the order they were added, and an exception thrown by one handler
        /// stops the later handlers from running.
        /// </summary>
        public event GetNothingEvent OnGetNothingEvent;
        public event IncludeDeletedSiteReceivedEvent OnIncludeDeletedSiteReceivedEvent;
        public event UserRightEvent OnUserRightEvent;
        public event ServerReceivedEvent OnServerReceivedEvent;
        public event ContactPersonReceivedEvent OnContactPersonReceivedEvent;
        /// <summary>
        /// Unlike its neighbours, this event name lacks the Event suffix, so a search for a
        /// suffixed name will not find its subscribers.
        /// </summary>
        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany;
        public event SiteContactPersonReceivedEvent OnSiteContactPersonReceivedEvent;
        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;
        public event CustomerReceivedEvent OnCustomerReceivedEvent;
        public event GroupInfoReceivedEvent OnGroupReceivedEvent;
        public event GetUserGroupIndividualSwitchMonitoringRightReceivedEvent OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent;
        public event UserInfoReceivedEvent OnUserInfoReceivedEvent;
        public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent;
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent;
        public event PatrolScheduleTableReceivedEvent OnPatrolScheduleTableReceivedEvent;
        public event PatrolViewListTableReceivedEvent OnPatrolViewListTableReceivedEvent;
        public event PatrolEnableSettingTableReceivedEvent OnPatrolEnableSettingTableReceivedEvent;
        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;
        public event AllPatrolScheduleReceivedEvent OnAllPatrolScheduleReceivedEvent;
        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;
        public event ViewListReceivedEvent OnViewListReceivedEvent;
        public event SiteListReceivedEvent OnSiteListReceivedEvent;
        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;
        public event SiteMatrixPatrolScheduleReceivedEvent OnSiteMatrixPatrolScheduleReceivedEvent;
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;
        public event SiteMatrixPatrolSiteListReceivedEvent OnSiteMatrixPatrolSiteListReceivedEvent;
        public event AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent;
        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;
        public event AllOnlineSiteMatrixReceivedEvent OnAllOnlineSiteMatrixReceivedEvent;
        public event AllSiteMatrixWithoutInfoReceivedEvent OnAllSiteMatrixWithoutInfoReceivedEvent;
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;
        public event SiteMatrixSpotSettingReceivedEvent OnSiteMatrixSpotSettingReceivedEvent;
        public event SiteMatrixPatrolScheduleTableReceivedEvent OnSiteMatrixPatrolScheduleTableReceivedEvent;
        public event SiteMatrixPatrolViewListTableReceivedEvent OnSiteMatrixPatrolViewListTableReceivedEvent;
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent;
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent;
        /// <summary>
        /// The add and remove accessors the compiler generates for field-like events swap the
        /// delegate with a compare-exchange loop, so subscriptions made at the same time from
        /// different threads do not overwrite one another.
        /// </summary>
        public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent;
        public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent;
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent;
        public event TxerReadyEvent OnTxerReadyEvent;
        public event TxerErrorEvent OnTxerErrorEvent;
        public event TxerRefreshEvent OnTxerRefreshEvent;
        public event GlobalSiteCheckResultEvent OnGlobalSiteCheckResultEvent;
        /// <summary>
        /// Removing a handler with -= takes out its last matching occurrence. Removing a handler
        /// that was never added leaves the event unchanged and throws nothing.
        /// </summary>
        public event DataSetEvent OnDataSetEvent;
        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;
        public event ReportEvent OnReportEvent;
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
        public event SiteCheckListReceivedEvent OnSiteCheckListReceivedEvent;
        /// <summary>
        /// This event's name does not match its delegate type, GetSiteNetworkTypeListReceivedEvent,
        /// so a search by either name alone misses the other.
        /// </summary>
        public event GetSiteNetworkTypeListReceivedEvent OnSiteNetworkTypeReceiveEvent;
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent;
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;
        public event EnableSSEvent OnEnableSSEvent;
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;
        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;
        public event VideoViewTreeViewReceivedEvent OnVideoViewTreeViewReceivedEvent;
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;       
        /// <summary>
        /// The event spells Bookmark while its delegate type spells BookMark. C# is case-sensitive,
        /// so both spellings must be used exactly as written.
        /// </summary>
        public event BookMarkReceivedEvent OnBookmarkReceivedEvent;
        public event NXRReceivedEvent OnNXRReceivedEvent;
        public event NXRWithDelegateReceivedEvent OnNXRWithDelegateReceivedEvent;
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        public event EventSettingReceivedEvent OnEventSettingReceivedEvent;
        public event CameraAccessRightReceivedEvent OnCameraAccessRightReceivedEvent;
        public event EventSuspensionTimeReceivedEvent OnEventSuspensionTimeReceivedEvent;
        public event GetSiteCameraImageInfoEvent OnGetSiteCameraImageInfoEvent;
        public event GetPeopleCountingLogReceivedEvent OnGetPeopleCountingLogReceivedEvent;
        public event GetAllNXRSiteRecordingInfoReceivedEvent OnGetAllNXRSiteRecordingInfoReceivedEvent;
        public event GetNXRSiteRecordingInfoReceivedEvent OnGetNXRSiteRecordingInfoReceivedEvent;
        public event GetAllNXRSiteRecordingTemplateInfoReceivedEvent OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent;
        /// <summary>
        /// A subscribed handler keeps its target object reachable for as long as this processor
        /// lives, so a subscriber with a shorter lifetime has to detach with -= to be collected.
        /// </summary>
        public event GetNXRSiteRecordingTemplateInfoReceivedEvent OnGetNXRSiteRecordingTemplateInfoReceivedEvent;
    }
}
