#region Using directives

using System.Windows.Forms;
using FenriNia;
using System.Data.SqlServerCe;
using ProjectGlobal;

#endregion

namespace IC
{
    public partial class VVIC : ICControl
    {
        /// <summary>
        /// Each event stays null until a handler subscribes, so raising code must check for null or
        /// copy the delegate to a local first, or a notification with no subscriber throws.
        /// </summary>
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
        /// <summary>
        /// Handlers on these events run on whatever thread raises them; a subscriber that touches
        /// Windows Forms controls must marshal back with Invoke when InvokeRequired is true.
        /// </summary>
        public event BroadcastMsgEvent OnBroadcastMsgEvent;
        public event AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent;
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
    }
}
