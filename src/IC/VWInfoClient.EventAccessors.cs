/*
 * Exposes 27 events of VWInfoClient through explicit add and remove accessors, each of which only
 * combines or removes the caller's delegate on a matching field of the class. Outside code sees
 * only add and remove, so it can subscribe and unsubscribe but cannot raise an event or read its
 * handler list. No accessor checks its argument, locks or raises anything, so the only state
 * involved is each event's own field.
 */
#region Using Directives


using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using System.Windows.Forms;

#endregion


namespace IC
{
    //--------------------------------------------------
    #region "[CLASS] VWInfoClient"
    // VWInfoClient
    public partial class VWInfoClient
    {
        /// <summary>
        /// Each event keeps its handlers in its own field, named in its accessors. Add and remove
        /// must name the same field, or a handler could never be detached.
        /// </summary>
        public event UserInfoReceivedEvent OnUserInfoReceivedEvent
        {
            // Handlers run in the order they were added. Adding the same handler twice makes it
            // run twice per raise, and adding null leaves the list unchanged.
            add { m_userInfoReceivedEvent += value; }
            // Removing a handler that was never added does nothing. With duplicates, only the most
            // recently added copy goes. Once the last handler is removed the field is null again,
            // so any raise of it needs a null check.
            remove { m_userInfoReceivedEvent -= value; }
        }
        /// <summary>
        /// Because every event here has explicit accessors, even code inside the class cannot
        /// invoke an event by name such as OnTxerReadyEvent(...); a raise must go through the
        /// matching field, for example m_txerReadyEvent.
        /// </summary>
        public event TxerReadyEvent OnTxerReadyEvent
        {
            // Delegates are immutable, so += builds a new combined delegate and stores it in the
            // field. A copy of the field taken before this add keeps its old handler list and will
            // not call the new handler.
            add { m_txerReadyEvent += value; }
            remove { m_txerReadyEvent -= value; }
        }
        public event TxerErrorEvent OnTxerErrorEvent
        {
            add { m_txerErrorEvent += value; }
            // Removal matches by target object and method. A method group such as obj.Handler
            // matches an earlier add of obj.Handler. A lambda written out again at the remove site
            // is a different delegate, so the original handler stays attached.
            remove { m_txerErrorEvent -= value; }
        }
        public event TxerRefreshEvent OnTxerRefreshEvent
        {
            add { m_txerRefreshEvent += value; }
            remove { m_txerRefreshEvent -= value; }
        }
        /// <summary>
        /// The stored delegate keeps a reference to its handler's target object. A form that
        /// subscribes stays reachable for as long as this client holds the field, until the form
        /// unsubscribes.
        /// </summary>
        public event DataSetEvent OnDataSetEvent
        {
            add { m_dataSetEvent += value; }
            remove { m_dataSetEvent -= value; }
        }
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent
        {
            add { m_alarmImageLogReceivedEvent += value; }
            remove { m_alarmImageLogReceivedEvent -= value; }
        }
        public event NewAlarmImageLogReceivedEvent
            OnNewAlarmImageLogReceivedEvent
        {
            // The same rules apply here and to every event below: one field per event, with add
            // and remove kept on matching fields.
            add { m_newAlarmImageLogReceivedEvent += value; }
            remove { m_newAlarmImageLogReceivedEvent -= value; }
        }
        public event ReportEvent OnReportEvent
        {
            add { m_reportEvent += value; }
            remove { m_reportEvent -= value; }
        }
        public event ReportCountEvent OnReportCountEvent
        {
            add { m_reportCountEvent += value; }
            remove { m_reportCountEvent -= value; }
        }
        public event FileEvent OnFileEvent
        {
            add { m_fileEvent += value; }
            remove { m_fileEvent -= value; }
        }
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent
        {
            add { m_cameraObjLogReceivedEvent += value; }
            remove { m_cameraObjLogReceivedEvent -= value; }
        }
        public event SystemSettingsReceivedEvent
            OnSystemSettingsReceivedEvent
        {
            add { m_systemSettingsReceivedEvent += value; }
            remove { m_systemSettingsReceivedEvent -= value; }
        }
        /// <summary>
        /// The accessors fix no thread for handlers; a handler runs on whichever thread performs
        /// the raise. A handler that updates Windows Forms controls from another thread has to
        /// marshal the work through Control.Invoke or BeginInvoke.
        /// </summary>
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent
        {
            add { m_updateSysStatusEvent += value; }
            remove { m_updateSysStatusEvent -= value; }
        }
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent
        {
            add { m_dataByQueryReceivedEvent += value; }
            remove { m_dataByQueryReceivedEvent -= value; }
        }
        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent
        {
            add { m_systemInfoReceivedEvent += value; }
            remove { m_systemInfoReceivedEvent -= value; }
        }
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent
        {
            add { m_siteCheckBroadcastEvent += value; }
            remove { m_siteCheckBroadcastEvent -= value; }
        }
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent
        {
            add { m_siteCheckDataSetEvent += value; }
            remove { m_siteCheckDataSetEvent -= value; }
        }
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent
        {
            add { m_lostSiteCountReceivedEvent += value; }
            remove { m_lostSiteCountReceivedEvent -= value; }
        }
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent
        {
            add { m_siteEventsReceviedEvent += value; }
            remove { m_siteEventsReceviedEvent -= value; }
        }
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent
        {
            add { m_siteMapInsertedEvent += value; }
            remove { m_siteMapInsertedEvent -= value; }
        }
        public event GetConnectionInfoReceivedEvent
            OnGetConnectionInfoReceivedEvent
        {
            add { m_getConnectionInfoReceivedEvent += value; }
            remove { m_getConnectionInfoReceivedEvent -= value; }
        }
        public event SiteMapReceivedEvent
            OnSiteMapReceivedEvent
        {
            add { m_siteMapReceivedEvent += value; }
            remove { m_siteMapReceivedEvent -= value; }
        }
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent
        {
            add { m_siteMapDataFileEvent += value; }
            remove { m_siteMapDataFileEvent -= value; }
        }
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent
        {
            add { m_siteMapPreviewFileEvent += value; }
            remove { m_siteMapPreviewFileEvent -= value; }
        }
        public event DefaultSiteMapReceivedEvent
            OnDefaultSiteMapReceivedEvent
        {
            add { m_defaultSiteMapReceivedEvent += value; }
            remove { m_defaultSiteMapReceivedEvent -= value; }
        }
        public event StandbyUnitSettingsReceivedEvent
            OnStandbyUnitSettingsReceivedEvent
        {
            add { m_standbyUnitSettingsReceivedEvent += value; }
            remove { m_standbyUnitSettingsReceivedEvent -= value; }
        }
        public event UpdateDBSyncErrorEvent
            OnUpdateDBSyncErrorEvent
        {
            // When a raise invokes a multicast delegate and one handler throws, the handlers after
            // it in the list do not run and the exception reaches the code that raised the event.
            // This holds for every event here, the error events included.
            add { m_updateDBSyncErrorEvent += value; }
            remove { m_updateDBSyncErrorEvent -= value; }
        }
    }
    #endregion
}
