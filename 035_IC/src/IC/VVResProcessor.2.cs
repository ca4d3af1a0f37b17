using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.XPath;
using ProjectGlobal;
using ProjectGlobal.VideoView;

namespace IC
{
    #region VVResProcessor
    internal partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Every notification follows one pattern: a public event with custom add and remove
        /// accessors that combine the handler into a private delegate field (acf through adb).
        /// Nothing here raises them; subscribers see only what the handling code invokes through
        /// those fields.
        /// </summary>
        public delegate void ViewListReceivedEvent(List<ViewList> viewLists);
        public event ViewListReceivedEvent OnViewListReceivedEvent
        {
            // Subscribing appends the handler to the field's invocation list, so adding the same
            // handler twice makes it run twice per notification.
            add { acf += value; }
            // Removing takes out the last matching occurrence; removing a handler that was never
            // added leaves the list unchanged and throws nothing.
            remove { acf -= value; }
        }

        public delegate void SiteListReceivedEvent(List<SiteList> siteLists);
        public event SiteListReceivedEvent OnSiteListReceivedEvent
        {
            add { acg += value; }
            remove { acg -= value; }
        }

        public delegate void PatrolGroupEnableReceivedEvent(List<PatrolGroupEnable> patrolGroupEnables);
        public event PatrolGroupEnableReceivedEvent OnPatrolGroupEnableReceivedEvent
        {
            add { ach += value; }
            remove { ach -= value; }
        }

        public delegate void SupportToolSQLDataReceivedEvent(SupportToolSQLSetting supportToolSQLSetting);
        public event SupportToolSQLDataReceivedEvent OnSupportToolSQLDataReceivedEvent
        {
            add { aci += value; }
            remove { aci -= value; }
        }

        public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(List<ToBeDeletedPatrolSchedule> toBeDeletedPatrolSchedules);
        public event ToBeDeletedPatrolScheduleByViewReceivedEvent OnToBeDeletedPatrolScheduleByViewReceivedEvent
        {
            add { acj += value; }
            remove { acj -= value; }
        }

        public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(List<ToBeDeletedPatrolSchedule> toBeDeletedPatrolSchedules);
        public event ToBeDeletedPatrolScheduleBySiteReceivedEvent OnToBeDeletedPatrolScheduleBySiteReceivedEvent
        {
            add { ack += value; }
            remove { ack -= value; }
        }

        public delegate void SiteMatrixPatrolScheduleReceivedEvent(List<SiteMatrixPatrolSchedule> siteMatrixPatrolSchedules);
        public event SiteMatrixPatrolScheduleReceivedEvent OnSiteMatrixPatrolScheduleReceivedEvent
        {
            add { acl += value; }
            remove { acl -= value; }
        }

        public delegate void SiteMatrixPatrolViewListReceivedEvent(List<SiteMatrixPatrolView> siteMatrixPatrolViews);
        public event SiteMatrixPatrolViewListReceivedEvent OnSiteMatrixPatrolViewListReceivedEvent
        {
            add { acm += value; }
            remove { acm -= value; }
        }

        public delegate void SiteMatrixPatrolSiteListReceivedEvent(List<SiteMatrixPatrolSite> siteMatrixPatrolSites);
        public event SiteMatrixPatrolSiteListReceivedEvent OnSiteMatrixPatrolSiteListReceivedEvent
        {
            add { acn += value; }
            remove { acn -= value; }
        }

        public delegate void AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(List<AllSiteMatrixPatrolScheduleEnableSetting> allSiteMatrixPatrolScheduleEnableSettings);
        public event AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent
        {
            add { aco += value; }
            remove { aco -= value; }
        }

        public delegate void SiteMatrixReceivedEvent(List<SiteMatrix> siteMatrices);
        public event SiteMatrixReceivedEvent OnSiteMatrixReceivedEvent
        {
            add { acp += value; }
            remove { acp -= value; }
        }

        /// <summary>
        /// This shares the SiteMatrix list type with OnSiteMatrixReceivedEvent and
        /// OnAllOnlineSiteMatrixReceivedEvent but is stored in a separate field, so a subscriber to
        /// one does not receive the others.
        /// </summary>
        public delegate void AllSiteMatrixReceivedEvent(List<SiteMatrix> siteMatrices);
        public event AllSiteMatrixReceivedEvent OnAllSiteMatrixReceivedEvent
        {
            add { acq += value; }
            remove { acq -= value; }
        }

        public delegate void AllOnlineSiteMatrixReceivedEvent(List<SiteMatrix> siteMatrices);
        public event AllOnlineSiteMatrixReceivedEvent OnAllOnlineSiteMatrixReceivedEvent
        {
            add { acr += value; }
            remove { acr -= value; }
        }

        /// <summary>
        /// This is the only notification here that carries no payload, so handlers learn only that
        /// the reply arrived.
        /// </summary>
        public delegate void AllSiteMatrixWithoutInfoReceivedEvent();
        public event AllSiteMatrixWithoutInfoReceivedEvent OnAllSiteMatrixWithoutInfoReceivedEvent
        {
            add { acs += value; }
            remove { acs -= value; }
        }

        public delegate void SiteMatrixCountReceivedEvent(List<SiteMatrixCount> siteMatrixCounts);
        public event SiteMatrixCountReceivedEvent OnSiteMatrixCountReceivedEvent
        {
            add { act += value; }
            remove { act -= value; }
        }

        public delegate void SiteMatrixSpotSettingReceivedEvent(List<SpotSetting> spotSettings);
        public event SiteMatrixSpotSettingReceivedEvent OnSiteMatrixSpotSettingReceivedEvent
        {
            add { acu += value; }
            remove { acu -= value; }
        }

        public delegate void SiteMatrixPatrolScheduleTableReceivedEvent(List<SiteMatrixPatrolScheduleTable> siteMatrixPatrolScheduleTables);
        public event SiteMatrixPatrolScheduleTableReceivedEvent OnSiteMatrixPatrolScheduleTableReceivedEvent
        {
            add { acv += value; }
            remove { acv -= value; }
        }

        /// <summary>
        /// Besides the table rows, handlers get the view layout and the site IDs as a single
        /// string, as the server reply supplies them.
        /// </summary>
        public delegate void SiteMatrixPatrolViewListTableReceivedEvent(List<SiteMatrixPatrolViewTable> siteMatrixPatrolViewTables, int viewLayout, string siteIDs);
        public event SiteMatrixPatrolViewListTableReceivedEvent OnSiteMatrixPatrolViewListTableReceivedEvent
        {
            add { acw += value; }
            remove { acw -= value; }
        }

        public delegate void AlarmImageLogReceivedEvent(List<AlarmImageData> dataEntities);
        public event AlarmImageLogReceivedEvent OnAlarmImageLogReceivedEvent
        {
            add { acx += value; }
            remove { acx -= value; }
        }

        public delegate void NewAlarmImageLogReceivedEvent(List<AlarmImageData> dataEntities);
        public event NewAlarmImageLogReceivedEvent OnNewAlarmImageLogReceivedEvent
        {
            add { acy += value; }
            remove { acy -= value; }
        }

        /// <summary>
        /// Handlers receive only the transmitter ID as a string, not a parsed object.
        /// </summary>
        public delegate void TxerConnectionReportedEvent(string txerID);
        public event TxerConnectionReportedEvent OnTxerConnectionReportedEvent
        {
            add { acz += value; }
            remove { acz -= value; }
        }

        public delegate void TxerBroadcastEventEvent(TxerBroadcastEvent txerBroadcastEvent);
        public event TxerBroadcastEventEvent OnTxerBroadcastEventEvent
        {
            add { ada += value; }
            remove { ada -= value; }
        }

        /// <summary>
        /// The flag comes before the site ID, so handlers should check rpyFailed before relying on
        /// siteID.
        /// </summary>
        public delegate void SiteCheckBroadcastEvent(bool rpyFailed, string siteID);
        public event SiteCheckBroadcastEvent OnSiteCheckBroadcastEvent
        {
            add { adb += value; }
            // The custom accessors are not synchronized, so subscribing or unsubscribing from
            // several threads at once can lose a handler. Combining delegates creates a new list
            // each time, so a list already being invoked is not changed part way through.
            remove { adb -= value; }
        }
    }
    #endregion VVResProcessor
}
