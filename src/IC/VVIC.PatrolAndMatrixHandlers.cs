/*
 * Relays results from m_vvresProcessor to this control's own events, so subscribers of VVIC get
 * them without holding the processor. Nearly every handler forwards its arguments unchanged and
 * raises nothing when its event has no subscriber. The site-list handler is the exception. It
 * merges incoming patrol site lists into the pending entries of m_monitorPatrolSchList, raises one
 * entry, then removes that entry. Pending entries are therefore consumed one per reply, in the
 * order the match logic picks them.
 */
using System.Collections.Generic;
using System.Data;
using VideoViewXml;

using GarraRex.Objects;

namespace IC
{
    public partial class VVIC : ICControl
    {

        #region Patrol

        #region Schedule 

        /// <summary>
        /// For each pending entry n and each of its schedules i, scans sitelist for the first
        /// element whose first site carries a PatrolScheduleID equal to the schedule's ID. It
        /// replaces that schedule's site list with the matched one and records n. Each sitelist
        /// element must hold at least one site, since index 0 supplies the ID. Example: three
        /// pending entries, matches found in entries 0 and 2, so selectIndex ends as 2 and entry 2
        /// is raised.
        /// </summary>
        void m_vvresProcessor_OnSiteMatrixPatrolSiteListReceivedEvent(object sender, List<PatrolList> sitelist)
        {
            // Stays 0 when nothing matches, so the first pending entry is still raised and
            // removed.
            int selectIndex = 0;

            // A null sitelist skips the merge but still reaches the raise below, which raises
            // nothing while no schedule is pending.
            if (sitelist != null)
            {
                for (int n = 0; n < m_monitorPatrolSchList.Count; n++)
                {
                    // An empty sitelist leaves every schedule's site list as it was.
                    if (sitelist != null && sitelist.Count > 0)
                    {
                        for (int i = 0; i < m_monitorPatrolSchList[n].PatrolScheduleList.Count; i++)
                        {
                            for (int j = 0; j < sitelist.Count; j++)
                            {

                                if (m_monitorPatrolSchList[n].PatrolScheduleList[i].ID == sitelist[j].patrolSiteList[0].PatrolScheduleID)
                                {
                                    m_monitorPatrolSchList[n].PatrolScheduleList[i].patrolSiteList = sitelist[j].patrolSiteList;
                                    selectIndex = n;
                                    // Leaves only the j loop, so later schedules and later pending
                                    // entries are still checked and selectIndex can move forward.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // With no subscriber the entry is neither raised nor removed, so it stays pending for
            // a later reply.
            if (OnSiteMatrixPatrolViewListReceivedEvent != null && m_monitorPatrolSchList.Count > 0)
            {
                OnSiteMatrixPatrolViewListReceivedEvent(this, m_monitorPatrolSchList[selectIndex]);
                // Removal comes after the raise, so an exception thrown by a subscriber leaves the
                // entry in the list.
                m_monitorPatrolSchList.RemoveAt(selectIndex);
            }
        }

        /// <summary>
        /// Passes this as sender, so subscribers see the control rather than the processor.
        /// </summary>
        void m_vvresProcessor_OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, List<SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList)
        {
            if (OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent != null)
            {
                OnAllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(this, smPatrolScheduleEnableList);
            }
        }
        #endregion


        #region ID table

        /// <summary>
        /// The ID-table handlers forward the processor's own sender instead of this, unlike the
        /// schedule and spot handlers, so subscribers must not assume the sender is this control.
        /// </summary>
        void m_vvresProcessor_OnPatrolScheduleTableReceivedEvent(object sender, DataTable dt)
        {

            if (OnPatrolScheduleTableReceivedEvent != null)
            {
                OnPatrolScheduleTableReceivedEvent(sender, dt);
            }


        }

        void m_vvresProcessor_OnPatrolViewListTableReceivedEvent(object sender, DataTable dt)
        {
            if (OnPatrolViewListTableReceivedEvent != null)
            {
                OnPatrolViewListTableReceivedEvent(sender, dt);
            }
        }
        void m_vvresProcessor_OnPatrolEnableSettingTableReceivedEvent(object sender, DataTable dt)
        {
            if (OnPatrolEnableSettingTableReceivedEvent != null)
            {
                OnPatrolEnableSettingTableReceivedEvent(sender, dt);
            }
        }

        void m_vvresProcessor_OnSiteMatrixPatrolScheduleTableReceivedEvent(object sender, DataTable dt)
        {
            if (OnSiteMatrixPatrolScheduleTableReceivedEvent != null)
            {
                OnSiteMatrixPatrolScheduleTableReceivedEvent(sender, dt);
            }
        }

        void m_vvresProcessor_OnSiteMatrixPatrolViewListTableReceivedEvent(object sender, DataTable dt)
        {
            if (OnSiteMatrixPatrolViewListTableReceivedEvent != null)
            {
                OnSiteMatrixPatrolViewListTableReceivedEvent(sender, dt);
            }
        }

        #endregion



        /// <summary>
        /// Also keeps the processor as sender and passes msg_id through unchanged together with the
        /// DataSet.
        /// </summary>
        void m_vvresProcessor_OnAllPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (OnAllPatrolScheduleReceivedEvent != null)
            {
                OnAllPatrolScheduleReceivedEvent(sender, ds, msg_id);
            }
        }



        #endregion

        #region SiteMatrix Spot

        /// <summary>
        /// The settings array reaches subscribers as the same reference the processor supplied.
        /// </summary>
        void m_vvresProcessor_OnSiteMatrixSpotSettingReceivedEvent(object sender, GarraRex.Objects.SiteMatrixSpotSettingInfo[] siteMatrixSpotSettings)
        {
            if (OnSiteMatrixSpotSettingReceivedEvent != null)
            {
                OnSiteMatrixSpotSettingReceivedEvent(this, siteMatrixSpotSettings);
            }
        }

        void m_vvresProcessor_OnPatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID)
        {
            if (OnPatrolScheduleIDReceivedEvent != null)
            {
                OnPatrolScheduleIDReceivedEvent(this, newPatrolScheduleID);
            }
        }

        /// <summary>
        /// msg_id goes through unchanged, and the sender becomes this control.
        /// </summary>
        void m_vvresProcessor_OnViewListReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (OnViewListReceivedEvent != null)
            {
                OnViewListReceivedEvent(this, ds, msg_id);
            }
        }

        void m_vvresProcessor_OnSiteListReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (OnSiteListReceivedEvent != null)
            {
                OnSiteListReceivedEvent(this, ds, msg_id);
            }
        }

        /// <summary>
        /// The flag is forwarded as received; no state in this class records it.
        /// </summary>
        void m_vvresProcessor_OnPatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable)
        {
            if (OnPatrolGroupEnableReceivedEvent != null)
            {
                OnPatrolGroupEnableReceivedEvent(this, isPatrolEnable);
            }
        }

        void m_vvresProcessor_OnSupportToolSQLDataReceivedEvent(object sender, DataSet ds)
        {
            if (OnSupportToolSQLDataReceivedEvent != null)
            {
                OnSupportToolSQLDataReceivedEvent(this, ds);
            }
        }

        /// <summary>
        /// The processor's generic to-be-deleted event feeds the by-view event of this control,
        /// while the by-site variant below has its own source event.
        /// </summary>
        void m_vvresProcessor_OnToBeDeletedPatrolScheduleReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (OnToBeDeletedPatrolScheduleByViewReceivedEvent != null)
            {
                OnToBeDeletedPatrolScheduleByViewReceivedEvent(this, toBeDeletedSchedule);
            }
        }

        void m_vvresProcessor_OnToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (OnToBeDeletedPatrolScheduleBySiteReceivedEvent != null)
            {
                OnToBeDeletedPatrolScheduleBySiteReceivedEvent(this, toBeDeletedSchedule);
            }
        }

        #endregion

        #region Site Matrix

        /// <summary>
        /// The site-matrix handlers all replace the sender with this and pass the matrix or list
        /// reference on unchanged.
        /// </summary>
        void m_vvresProcessor_OnSiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix)
        {
            if (OnSiteMatrixReceivedEvent != null)
            {
                OnSiteMatrixReceivedEvent(this, siteMatrix);
            }
        }

        /// <summary>
        /// The count is forwarded as is, with no check on zero or negative values.
        /// </summary>
        void m_vvresProcessor_OnSiteMatrixCountReceivedEvent(object sender, int count)
        {
            if (OnSiteMatrixCountReceivedEvent != null)
            {
                OnSiteMatrixCountReceivedEvent(this, count);
            }
        }

        void m_vvresProcessor_OnAllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            if (OnAllSiteMatrixReceivedEvent != null)
            {
                OnAllSiteMatrixReceivedEvent(this, siteMatrixList);
            }
        }

        void m_vvresProcessor_OnAllOnlineSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            if (OnAllOnlineSiteMatrixReceivedEvent != null)
            {
                OnAllOnlineSiteMatrixReceivedEvent(this, siteMatrixList);
            }
        }

        void m_vvresProcessor_OnAllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList)
        {
            if (OnAllSiteMatrixWithoutInfoReceivedEvent != null)
            {
                OnAllSiteMatrixWithoutInfoReceivedEvent(this, siteMatrixList);
            }
        }

        #endregion

        #region User and Customer Information

        /// <summary>
        /// Contact and customer results keep their msg_id so it reaches subscribers unchanged.
        /// </summary>
        void m_vvresProcessor_OnContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id)
        {
            if (OnContactPersonReceivedEvent != null)
            {
                OnContactPersonReceivedEvent(this, contactpersonobj, msg_id);
            }
        }

        void m_vvresProcessor_OnCustomerReceivedEvent(object sender, List<CustomerObj> customerObjList, int msg_id)
        {
            if (OnCustomerReceivedEvent != null)
            {
                OnCustomerReceivedEvent(this, customerObjList, msg_id);
            }
        }

        /// <summary>
        /// Subscribers receive the same rights array the processor raised, so changes made by one
        /// subscriber are visible to later ones.
        /// </summary>
        void m_vvresProcessor_OnUserRightEvent(object sender, int[] rights)
        {
            if (OnUserRightEvent != null)
            {
                OnUserRightEvent(this, rights);
            }
        }


        #endregion

    }
}
