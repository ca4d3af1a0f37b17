/*
 * Declares, in one part of the partial class VWIC, twenty-five public events that other code can
 * subscribe to for received site matrix, patrol, matrix video view, key holder and user
 * notifications.
 */
namespace IC
{
    public partial class VWIC : ICControl
    {
        /// <summary>
        /// Each of these is a field-like event, so it holds null until a handler is added; code
        /// raising it must copy and null-check it, or use ?.Invoke, to avoid a
        /// NullReferenceException when nobody has subscribed.
        /// </summary>
        public event GetAllSiteEventStatusInAllSiteMatrix OnGetAllSiteEventStatusInAllSiteMatrix;
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;
        public event NumofCamReceivedEvent OnNumofCamReceivedEvent;
        public event SiteMatrixPatrolScheduleEnableSettingReceivedEvent OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent;
        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent;
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent;
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;
        public event MatrixVideoViewReceivedEvent OnMatrixVideoViewReceivedEvent;
        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;
        /// <summary>
        /// Each site matrix and matrix video view acknowledgement has its own event, so a
        /// subscriber to one receives none of the others.
        /// </summary>
        public event AddSiteMatrixAckReceivedEvent OnAddSiteMatrixAckReceivedEvent;
        public event DeleteSiteMatrixAckReceivedEvent OnDeleteSiteMatrixAckReceivedEvent;
        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;
        public event AddMatrixVideoViewAckReceivedEvent OnAddMatrixVideoViewAckReceivedEvent;
        public event DeleteMatrixVideoViewAckReceivedEvent OnDeleteMatrixVideoViewAckReceivedEvent;
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;
        public event CheckIsNotDuplicatedNameReceivedEvent OnCheckIsNotDuplicatedNameReceivedEvent;
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;
        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent;
        /// <summary>
        /// Handlers attached here run on whatever thread raises the event, since a C# event does
        /// not switch threads on its own.
        /// </summary>
        public event UserLoginEvent OnUserLoginEvent;
        public event UserRegisteredEvent OnUserRegisteredEvent;
    }
}
