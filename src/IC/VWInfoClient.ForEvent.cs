/*
 * Declares the public events that code using VWInfoClient subscribes to; the delegate type of each
 * event fixes the signature its handlers must have.
 */
namespace IC
{
    public partial class VWInfoClient
    {
        #region Define Event

        /// <summary>
        /// Each field-like event's backing delegate stays null until a handler is added with +=, so
        /// code raising it must check for null first, for example with ?.Invoke.
        /// </summary>
        public event SiteMapAccessCtrlReceivedEvent OnSiteMapAccessCtrlReceivedEvent;

        public event SiteMapPictureReceivedEvent OnSiteMapPictureReceivedEvent;

        public event VideoViewXMLFileReceivedEvent OnVideoViewXMLFileReceivedEvent;

        public event GroupVideoViewReceivedEvent OnGroupVideoViewReceivedEvent;

        public event MyVideoViewReceivedEvent OnMyVideoViewReceivedEvent;

        /// <summary>
        /// Raising an event runs its handlers synchronously, in the order they were added, on the
        /// raising thread; an exception in one handler skips the rest.
        /// </summary>
        public event MyVideoViewInsertedEvent OnMyVideoViewInsertedEvent;

        public event GroupVideoViewInsertedEvent OnGroupVideoViewInsertedEvent;

        public event GroupVideoViewTreeViewReceivedEvent OnGroupVideoViewTreeViewReceivedEvent;

        public event MyVideoViewTreeViewReceivedEvent OnMyVideoViewTreeViewReceivedEvent;

        public event PatrolScheduleReceivedEvent OnPatrolScheduleReceivedEvent;

        public event PatrolScheduleIDReceivedEvent OnPatrolScheduleIDReceivedEvent;

        public event ViewListReceivedEvent OnViewListReceivedEvent;

        public event SiteListReceivedEvent OnSiteListReceivedEvent;

        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;

        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;

        /// <summary>
        /// Adding the same handler twice makes it run twice per raise; -= removes one occurrence,
        /// and removing an absent handler does nothing.
        /// </summary>
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;

        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;

        public event ClearASiteEventInASiteMatrixEvent OnClearASiteEventInASiteMatrixEvent;

        public event ClearASiteConnectionErrorInASiteMatrixEvent OnClearASiteConnectionErrorInASiteMatrixEvent;

        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;

        public event NumofCamReceivedEvent OnNumofCamReceivedEvent;

        public event SiteMatrixPatrolScheduleEnableSettingReceivedEvent OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent;

        /// <summary>
        /// While this client is reachable, its events keep each handler's target object alive, so
        /// short-lived subscribers should unsubscribe.
        /// </summary>
        public event AckHandleManualDisconnectEvent OnAckHandleManualDisconnectEvent;

        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;
        #endregion
    }
}
