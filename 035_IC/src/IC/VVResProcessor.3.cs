namespace IC
{
    internal partial class VVResProcessor : ResponseProcessor
    {
        #region Events

        /// <summary>
        /// Each field-like event stays null until a handler subscribes, so raising one needs a null
        /// check or a copy of the delegate taken first; adding and removing handlers is
        /// thread-safe, but a handler that throws stops the later handlers on that event.
        /// </summary>
        public event TxerReadyEvent OnTxerReadyEvent;
        public event TxerErrorEvent OnTxerErrorEvent;
        public event TxerRefreshEvent OnTxerRefreshEvent;
        public event GlobalSiteCheckResultEvent OnGlobalSiteCheckResultEvent;
        public event DataSetEvent OnDataSetEvent;
        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent;
        public event ReportEvent OnReportEvent;
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent;
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;
        public event SiteCheckListReceivedEvent OnSiteCheckListRecievedEvent;
        public event GetSiteNetworkTypeListReceivedEvent OnGetSiteNetworkTypeListReceivedEvent;
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent;
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent;
        public event EnableSSEvent OnEnableSSEvent;
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent;
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;
        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;
        public event VideoViewTreeViewReceivedEvent OnVideoViewTreeViewReceivedEvent;
        public event CameraNameListReceivedEvent OnCameraNameListReceivedEvent;
        public event BookMarkReceivedEvent OnBookMarkReceivedEvent;

        /// <summary>
        /// These three events follow the same subscription rules as those above; the grouping gives
        /// them no different ordering or delivery.
        /// </summary>
        public event NXRReceivedEvent OnNXRReceivedEvent;
        public event NXRWithDelegateReceivedEvent OnNXRWithDelegateReceivedEvent;
        public event NXRRecSettingReceivedEvent OnNXRRecSettingReceivedEvent;
        #endregion
    }

}
