using System.Windows.Forms;

using ProjectGlobal.VVGlobal;

using System.Net.Sockets;
using System.Xml.Serialization;
using Microsoft.Win32;
using CalroZa;

namespace IC
{
    public partial class VVIC : ICControl
    {
        #region Declare Event
        /// <summary>
        /// Each public event here is a custom add/remove wrapper around a private delegate field
        /// declared elsewhere in this partial class; subscribers never hold the field itself, so
        /// only this class can raise or clear it.
        /// </summary>
        public delegate void SystemSettingsUpdatedEvent(object sender, SystemSettingsEventArgs e);
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated
        {
            // Subscribing with += appends to the invocation list; adding the same handler twice
            // makes it run twice per raise.
            add { ts += value; }
            // Unsubscribing removes the last matching occurrence only; removing a handler that was
            // never added is a no-op and does not throw.
            remove { ts -= value; }
        }

        /// <summary>
        /// The accessors take no lock, unlike a compiler-generated field-like event, so subscribing
        /// and unsubscribing from several threads at once can lose an update.
        /// </summary>
        public delegate void DeleteSiteReceivedEvent(object sender, DeleteSiteArgs e);
        public event DeleteSiteReceivedEvent OnDeleteSiteReceivedEvent
        {
            add { tt += value; }
            remove { tt -= value; }
        }

        /// <summary>
        /// Raisers should copy the field to a local and check it for null before invoking, because
        /// the field is null whenever no handler is attached.
        /// </summary>
        public delegate void CheckUserAccountReceivedEvent(object sender, CheckUserAccountArgs e);
        public event CheckUserAccountReceivedEvent OnCheckUserAccountReceivedEvent
        {
            add { tu += value; }
            remove { tu -= value; }
        }

        public delegate void SiteMatrixSpotSettingReceivedEvent(object sender, SiteMatrixSpotSettingArgs e);
        public event SiteMatrixSpotSettingReceivedEvent OnSiteMatrixSpotSettingReceivedEvent
        {
            add { tv += value; }
            remove { tv -= value; }
        }

        public delegate void SyncSiteMatrixAckReceivedEvent(object sender, SyncSiteMatrixArgs e);
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent
        {
            add { tw += value; }
            remove { tw -= value; }
        }

        /// <summary>
        /// Handlers for socket-driven notifications may be raised off the UI thread; Windows Forms
        /// controls touched in a handler need Invoke or BeginInvoke.
        /// </summary>
        public delegate void GetAllOnlineSiteMatrixAckReceivedEvent(object sender, GetOnlineStatusMatrixSiteArgs e);
        public event GetAllOnlineSiteMatrixAckReceivedEvent OnGetAllOnlineSiteMatrixAckReceivedEvent
        {
            add { tx += value; }
            remove { tx -= value; }
        }

        /// <summary>
        /// The event name differs from the backing field name throughout this region; when adding a
        /// new event, pair it with its own distinct field, since two events sharing one field would
        /// fire each other's handlers.
        /// </summary>
        public delegate void MatrixVideoViewXMLFileReceivedEvent(object sender, VideoViewXMLFileArgs e); 
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent
        {
            add { ty += value; }
            remove { ty -= value; }
        }

        public delegate void UpdateMatrixVideoViewFileAckReceivedEvent(object sender, VideoViewXMLFileUpdateArgs e); 
        public event UpdateMatrixVideoViewFileAckReceivedEvent OnUpdateMatrixVideoViewFileAckReceivedEvent
        {
            add { tz += value; }
            remove { tz -= value; }
        }

        public delegate void GetMatrixVideoViewFileAckReceivedEvent(object sender, RequestVideoViewXMLFileArgs e);
        public event GetMatrixVideoViewFileAckReceivedEvent OnGetMatrixVideoViewFileAckReceivedEvent
        {
            add { ua += value; }
            remove { ua -= value; }
        }

        public delegate void SiteMatrixPatrolScheduleTableReceivedEvent(object sender, SiteMatrixPatrolScheduleResultDataSetArgs e);
        public event SiteMatrixPatrolScheduleTableReceivedEvent OnSiteMatrixPatrolScheduleTableReceivedEvent
        {
            add { ub += value; }
            remove { ub -= value; }
        }

        public delegate void SiteMatrixPatrolViewListTableReceivedEvent(object sender, SiteMatrixPatrolViewListResultDataSetArgs e); 
        public event SiteMatrixPatrolViewListTableReceivedEvent OnSiteMatrixPatrolViewListTableReceivedEvent
        {
            add { uc += value; }
            remove { uc -= value; }
        }

        public delegate void KeyHolderReceivedEvent(object sender, KeyHolderEventArgs e);
        public event KeyHolderReceivedEvent OnKeyHolderReceivedEvent
        {
            add { ud += value; }
            remove { ud -= value; }
        }

        /// <summary>
        /// Login and rights notifications use separate fields, so a subscriber interested in both
        /// must attach to each.
        /// </summary>
        public delegate void UserLoginEvent(object sender, UserLoginEventArgs e);
        public event UserLoginEvent OnUserLoginEvent
        {
            add { ue += value; }
            remove { ue -= value; }
        }

        public delegate void UserRightEvent(object sender, UserRightEventArgs e);
        public event UserRightEvent OnUserRightEvent
        {
            add { uf += value; }
            remove { uf -= value; }
        }

        public delegate void CustomerReceivedEvent(object sender, CustomerEventArgs e);
        public event CustomerReceivedEvent OnCustomerReceivedEvent
        {
            add { ug += value; }
            remove { ug -= value; }
        }

        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, ContactPersonArgsWithCompanyName e);
        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany
        {
            add { uh += value; }
            remove { uh -= value; }
        }

        public delegate void GroupInfoReceivedEvent(object sender, GroupInfoEventArgs e);
        public event GroupInfoReceivedEvent OnGroupReceivedEvent
        {
            add { ui += value; }
            remove { ui -= value; }
        }

        public delegate void GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, UserGroupIndividualSwitchMonitoringInfo e);
        public event GetUserGroupIndividualSwitchMonitoringRightReceivedEvent OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent
        {
            add { uj += value; }
            remove { uj -= value; }
        }

        public delegate void AccessCtrlReceivedEvent(object sender, AccessCtrlEventArgs e);
        public event AccessCtrlReceivedEvent OnAccessCtrlReceivedEvent
        {
            add { uk += value; }
            remove { uk -= value; }
        }

        public delegate void DataByQueryReceivedEvent(object sender, DataEventArgs e);
        public event DataByQueryReceivedEvent OnDataByQueryReceivedEvent
        {
            add { ul += value; }
            remove { ul -= value; }
        }

        public delegate void UserInfoReceivedEvent(object sender, UserInfoEventArgs e);
        public event UserInfoReceivedEvent OnUserInfoReceivedEvent
        {
            add { um += value; }
            remove { um -= value; }
        }

        /// <summary>
        /// Ready, error and refresh for the transmitter share the TxerEventArgs signature but are
        /// separate delegate types, so a method can be attached to all three only because the
        /// signatures match.
        /// </summary>
        public delegate void TxerReadyEvent(object sender, TxerEventArgs e);
        public event TxerReadyEvent OnTxerReadyEvent
        {
            add { un += value; }
            remove { un -= value; }
        }

        public delegate void TxerErrorEvent(object sender, TxerEventArgs e);
        public event TxerErrorEvent OnTxerErrorEvent
        {
            add { uo += value; }
            remove { uo -= value; }
        }

        public delegate void TxerRefreshEvent(object sender, TxerEventArgs e);
        public event TxerRefreshEvent OnTxerRefreshEvent
        {
            add { up += value; }
            remove { up -= value; }
        }

        public delegate void DataSetEvent(object sender, DataSetEventArgs e);
        public event DataSetEvent OnDataSetEvent
        {
            add { uq += value; }
            remove { uq -= value; }
        }

        public delegate void SiteCheckDataSetEvent(object sender, SiteCheckDataSetEventArgs e);
        public event SiteCheckDataSetEvent OnSiteCheckDataSetEvent
        {
            add { ur += value; }
            remove { ur -= value; }
        }

        /// <summary>
        /// If a handler throws, later handlers in the same invocation list are skipped and the
        /// exception reaches whoever raised the event.
        /// </summary>
        public delegate void AlarmImageLogReceivedEvent(object sender, AlarmImageLogEventArgs e);
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent
        {
            add { us += value; }
            remove { us -= value; }
        }
        #endregion
    }
}
