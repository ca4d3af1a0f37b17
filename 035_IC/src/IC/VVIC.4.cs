namespace IC
{
    /// <summary>
    /// ICControl Implementation class
    /// </summary>
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// Represents the method that will handle the OnNewAlarmImageLogReceivedEvent
        /// </summary>
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent
        {
            // Each event forwards to its own private delegate field, so a handler added here never
            // receives any of the other notifications this class exposes.
            add { ut += value; }
            // Removing a handler that was never added leaves the field unchanged and throws
            // nothing.
            remove { ut -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnReportEvent
        /// </summary>
        public event ReportEvent OnReportEvent
        {
            // Adding the same handler twice makes it run twice per raise, and it stays subscribed
            // until it has been removed twice.
            add { uu += value; }
            // Removal drops the most recently added matching entry, so with two identical handlers
            // one remains after a single removal.
            remove { uu -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnReportCountEvent
        /// </summary>
        public event ReportCountEvent OnReportCountEvent
        {
            // Adding null leaves the existing list unchanged.
            add { uv += value; }
            remove { uv -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnFileEvent
        /// </summary>
        public event FileEvent OnFileEvent
        {
            // Delegate combination builds a new delegate rather than changing the old one, so a
            // copy of the field taken before this line still holds the earlier handler list.
            add { uw += value; }
            remove { uw -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnCameraObjLogReceivedEvent
        /// </summary>
        public event CameraObjLogReceivedEvent OnCameraObjLogReceivedEvent
        {
            // The field is null whenever no handler is attached, including after the last one is
            // removed, so any code that raises through it must allow for null.
            add { ux += value; }
            remove { ux -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSystemSettingsReceivedEvent
        /// </summary>
        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent
        {
            // Handlers run in the order they were added, and an exception from one stops the rest
            // of that invocation list.
            add { uy += value; }
            remove { uy -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnUpdateSysStatusEvent
        /// </summary>
        public event UpdateSysStatusEvent OnUpdateSysStatusEvent
        {
            // A subscriber that is never removed keeps its target object reachable for as long as
            // this instance lives.
            add { uz += value; }
            remove { uz -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSystemInfoReceivedEvent
        /// </summary>
        public event SystemInfoReceivedEvent OnSystemInfoReceivedEvent
        {
            add { va += value; }
            remove { va -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnLostSiteCountReceivedEvent
        /// </summary>
        public event LostSiteCountReceivedEvent OnLostSiteCountReceivedEvent
        {
            add { vb += value; }
            remove { vb -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteEventsReceviedEvent
        /// </summary>
        public event SiteEventsReceviedEvent OnSiteEventsReceviedEvent
        {
            add { vc += value; }
            remove { vc -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnGetSiteCheckResultReceviedEvent
        /// </summary>
        public event GetSiteCheckResultReceviedEvent OnGetSiteCheckResultReceviedEvent
        {
            add { vd += value; }
            remove { vd -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnGetConnectionInfoReceivedEvent
        /// </summary>
        public event GetConnectionInfoReceivedEvent OnGetConnectionInfoReceivedEvent
        {
            // As with the other events, the handler is stored in a separate field from every
            // neighbouring notification, so subscribing here has no effect on site checks or
            // standby unit settings.
            add { ve += value; }
            remove { ve -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnStandbyUnitSettingsReceivedEvent
        /// </summary>
        public event StandbyUnitSettingsReceivedEvent OnStandbyUnitSettingsReceivedEvent
        {
            add { vf += value; }
            remove { vf -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnUpdateDBSyncErrorEvent
        /// </summary>
        public event UpdateDBSyncErrorEvent OnUpdateDBSyncErrorEvent
        {
            add { vg += value; }
            remove { vg -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapInsertedEvent
        /// </summary>
        public event SiteMapInsertedEvent OnSiteMapInsertedEvent
        {
            // The site map notifications for inserts, received maps, data files, custom images,
            // previews, defaults, access control and pictures each keep a separate field, so a
            // form that shows maps must subscribe to each one it needs.
            add { vh += value; }
            remove { vh -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapReceivedEvent
        /// </summary>
        public event SiteMapReceivedEvent OnSiteMapReceivedEvent
        {
            add { vi += value; }
            remove { vi -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapDataFileEvent
        /// </summary>
        public event SiteMapDataFileEvent OnSiteMapDataFileEvent
        {
            add { vj += value; }
            remove { vj -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapCustomImageDataFileEvent
        /// </summary>
        public event SiteMapCustomImageDataFileEvent OnSiteMapCustomImageDataFileEvent
        {
            add { vk += value; }
            remove { vk -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapPreviewFileEvent
        /// </summary>
        public event SiteMapPreviewFileEvent OnSiteMapPreviewFileEvent
        {
            add { vl += value; }
            remove { vl -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnDefaultSiteMapReceivedEvent
        /// </summary>
        public event DefaultSiteMapReceivedEvent OnDefaultSiteMapReceivedEvent
        {
            add { vm += value; }
            remove { vm -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapAccessCtrlReceivedEvent
        /// </summary>
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent
        {
            add { vn += value; }
            remove { vn -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnSiteMapPictureReceivedEvent
        /// </summary>
        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent
        {
            add { vo += value; }
            remove { vo -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnGroupVideoViewReceivedEvent
        /// </summary>
        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent
        {
            // Group and personal video views arrive through separate events, so handling both
            // takes two subscriptions.
            add { vp += value; }
            remove { vp -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnMyVideoViewReceivedEvent
        /// </summary>
        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent
        {
            add { vq += value; }
            remove { vq -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnVideoViewInsertEvent
        /// </summary>
        public event VideoViewInsertEvent OnVideoViewInsertEvent
        {
            add { vr += value; }
            remove { vr -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnVideoViewXMLFileReceivedEvent
        /// </summary>
        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent
        {
            add { vs += value; }
            remove { vs -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnVideoViewTreeViewReceivedEvent
        /// </summary>
        public event VideoViewTreeViewReceivedEvent OnVideoViewTreeViewReceivedEvent
        {
            add { vt += value; }
            remove { vt -= value; }
        }

        /// <summary>
        /// Represents the method that will handle the OnGlobalSiteCheckResultEvent
        /// </summary>
        public event GlobalSiteCheckResultEvent OnGlobalSiteCheckResultEvent
        {
            // This event also uses its own field, apart from the per-site check result event
            // above, so a handler attached to one is not called for the other.
            add { vu += value; }
            remove { vu -= value; }
        }
    }
}
