using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Runtime.Serialization.Formatters.Binary;
using IC.VideoViewXML;
using Common;
using Common.EventMatrixLib;
using EM=Common.EventMatrixLib.EventMatrixInfo;
using LangTranslation = com.mobotix.lang.LangTranslation;
using VMS.EveryView;
using MobotixWebControl;
using Common.NetSpeedMatrix;
using IC.Patrol;
namespace IC
{
    public partial class VVInfoClient
    {
        /// <summary>
        /// Each field-like event stays null until a handler subscribes, so raising one needs a null
        /// check, best on a local copy, or it throws when no screen is listening.
        /// </summary>
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent;
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent;
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent;
        public event MatrixVideoViewXMLFileReceivedEvent OnMatrixVideoViewXMLFileReceivedEvent;
        /// <summary>
        /// Handlers run one after another in subscription order, and an exception in one stops the
        /// handlers after it from running.
        /// </summary>
        public event ReplyGetAllSiteEventStatusInAllSiteMatrixEvent OnReplyGetAllSiteEventStatusInAllSiteMatrixEvent;
        public event ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent OnReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent;
        public event AlteredPatrolScheduleEvent OnAlteredPatrolScheduleEvent;
        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent;
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent;
        public event AllOnlineSiteMatrixReceivedEvent OnAllOnlineSiteMatrixReceivedEvent;
        public event AllSiteMatrixWithoutInfoReceivedEvent OnAllSiteMatrixWithoutInfoReceivedEvent;
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent;
        public event GetSiteMatrixAckReceivedEvent OnGetSiteMatrixAckReceivedEvent;
        public event UpdateSiteMatrixAckReceivedEvent OnUpdateSiteMatrixAckReceivedEvent;
        public event UpdateMatrixVideoViewAckReceivedEvent OnUpdateMatrixVideoViewAckReceivedEvent;
        public event SyncSiteMatrixAckReceivedEvent OnSyncSiteMatrixAckReceivedEvent;
        public event GetAllOnlineSiteMatrixAckReceivedEvent OnGetAllOnlineSiteMatrixAckReceivedEvent;
        public event UpdateMatrixVideoViewFileAckReceivedEvent OnUpdateMatrixVideoViewFileAckReceivedEvent;
        public event GetMatrixVideoViewFileAckReceivedEvent OnGetMatrixVideoViewFileAckReceivedEvent;
        public event AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent;
        
        /// <summary>
        /// Handlers run on whichever thread raises the event, so a Windows Forms handler that
        /// touches controls needs Invoke when that is not the UI thread.
        /// </summary>
        public event SiteMatrixPatrolScheduleTableReceivedEvent OnSiteMatrixPatrolScheduleTableReceivedEvent;
        public event SiteMatrixPatrolViewListTableReceivedEvent OnSiteMatrixPatrolViewListTableReceivedEvent;
    }
}
