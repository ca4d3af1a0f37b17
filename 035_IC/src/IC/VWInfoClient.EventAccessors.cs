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
            add { ye += value; }
            // Removing a handler that was never added does nothing. With duplicates, only the most
            // recently added copy goes. Once the last handler is removed the field is null again,
            // so any raise of it needs a null check.
            remove { ye -= value; }
        }
        public event TxerReadyEvent OnTxerReadyEvent
        {
            add { yf += value; }
            remove { yf -= value; }
        }
        public event TxerErrorEvent OnTxerErrorEvent
        {
            add { yg += value; }
            remove { yg -= value; }
        }
        public event TxerRefreshEvent OnTxerRefreshEvent
        {
            add { yh += value; }
            remove { yh -= value; }
        }
        public event DataSetEvent OnDataSetEvent
        {
            add { yi += value; }
            remove { yi -= value; }
        }
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent
        {
            add { yj += value; }
            remove { yj -= value; }
        }
        public event NewAlarmImageLogReceivedEvent
            OnNewAlarmImageLogReceivedEvent
        {
            // The same rules apply here and to every event below: one field per event, with add
            // and remove kept on matching fields.
            add { yk += value; }
            remove { yk -= value; }
        }
        public event ReportEvent OnReportEvent
        {
            add { yl += value; }
            remove { yl -= value; }
        }
        public event ReportCountEvent OnReportCountEvent
        {
            add { ym += value; }
            remove { ym -= value; }
        }
        public event FileEvent OnFileEvent
        {
            add { yn += value; }
            remove { yn -= value; }
        }
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent
        {
            add { yo += value; }
            remove { yo -= value; }
        }
        public event SystemSettingsReceivedEvent
            OnSystemSettingsReceivedEvent
        {
            add { yp += value; }
            remove { yp -= value; }
        }
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent
        {
            add { yq += value; }
            remove { yq -= value; }
        }
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent
        {
            add { yr += value; }
            remove { yr -= value; }
        }
        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent
        {
            add { ys += value; }
            remove { ys -= value; }
        }
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent
        {
            add { yt += value; }
            remove { yt -= value; }
        }
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent
        {
            add { yu += value; }
            remove { yu -= value; }
        }
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent
        {
            add { yv += value; }
            remove { yv -= value; }
        }
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent
        {
            add { yw += value; }
            remove { yw -= value; }
        }
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent
        {
            add { yx += value; }
            remove { yx -= value; }
        }
        public event GetConnectionInfoReceivedEvent
            OnGetConnectionInfoReceivedEvent
        {
            add { yy += value; }
            remove { yy -= value; }
        }
        public event SiteMapReceivedEvent
            OnSiteMapReceivedEvent
        {
            add { yz += value; }
            remove { yz -= value; }
        }
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent
        {
            add { za += value; }
            remove { za -= value; }
        }
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent
        {
            add { zb += value; }
            remove { zb -= value; }
        }
        public event DefaultSiteMapReceivedEvent
            OnDefaultSiteMapReceivedEvent
        {
            add { zc += value; }
            remove { zc -= value; }
        }
        public event StandbyUnitSettingsReceivedEvent
            OnStandbyUnitSettingsReceivedEvent
        {
            add { zd += value; }
            remove { zd -= value; }
        }
        public event UpdateDBSyncErrorEvent
            OnUpdateDBSyncErrorEvent
        {
            add { ze += value; }
            remove { ze -= value; }
        }
    }
    #endregion
}
