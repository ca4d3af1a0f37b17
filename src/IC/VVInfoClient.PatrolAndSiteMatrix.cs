/*
 * Client-side wrappers that turn typed arguments into lists of named Parameter objects and pass
 * them to m_ic. They cover NXR recording settings, event pop-up settings, camera access control,
 * patrol schedules with their view lists and enable flags, site matrices and their views, and spot
 * settings. Each public method builds a fresh ArrayList and fills it in a fixed order with
 * name/value pairs, with booleans mostly sent as "1"/"0". It then makes one m_ic call and returns
 * that call's int unchanged. The event, access, NXR and view-file methods check m_userLoggedIn and
 * reject empty IDs with VVIC codes, while the patrol and site matrix methods do no such checks.
 * Shared state used here is m_userLoggedIn, m_delegateHash (callbacks keyed by request number),
 * and the date format and culture used for timestamps.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using GarraRex.Objects;
using static GarraRex.CmsMsg;
using VideoViewXml;

namespace IC
{
    public partial class VVInfoClient
    {
        #region Delete NXR ALeay Settings by NXR Index
        /// <summary>
        /// delete a specified instance by NXR ID and Index.
        /// </summary>
        /// <param name="NXRID"></param>
        /// <param name="NXRIndex"></param>
        /// <returns></returns>
        public int DeleteNXRRecSettingNXRIndex(string NXRID, string NXRIndex)
        {
            // The login flag is checked before anything is built, so a logged-out caller gets
            // IC_CURRENT_USER_NOT_LOGGED_IN and m_ic is never called.
            if (this.m_userLoggedIn)
            {
                // Convert the index string to an int
                NXRRecSetting nrsObj = new NXRRecSetting();
                nrsObj.NXR_ID = NXRID;
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for values outside the int range, and turns a null string into
                // 0. So "3" becomes index 3, while null quietly targets index 0.
                nrsObj.index = Convert.ToInt32(NXRIndex);

                // The primary-key overload uses the same m_ic.deleteNXRRecSetting entry point;
                // here the record is named by NXR_ID and index instead of nxrRecSetting_ID.
                return this.m_ic.deleteNXRRecSetting(nrsObj.convertToCmsMsgParameters());
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }

        }
        #endregion

        #region Delete NXR ALeay Settings by primary key
        /// <summary>
        /// delete a specified instance by unique ID.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteNXRRecSettingByPrimaryKey(string id)
        {
            if (this.m_userLoggedIn)
            {
                NXRRecSetting nrsObj = new NXRRecSetting();
                // Only nxrRecSetting_ID is set; NXR_ID and index keep the defaults of a new
                // NXRRecSetting. No empty check is done on id, unlike the event and access
                // methods.
                nrsObj.nxrRecSetting_ID = id;
                
                return this.m_ic.deleteNXRRecSetting(nrsObj.convertToCmsMsgParameters());
                
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }
        #endregion

        /// <summary>
        /// Add an event setting: When the given event (e.g. Motion event) occurs on the given site, pop-up the given view to designated monitor
        /// </summary>
        /// <param name="siteID"></param>
        /// <param name="eventID"></param>
        /// <param name="viewID"></param>
        /// <param name="associatedSiteID"></param>
        /// <param name="camIdx"></param>
        /// <returns></returns>
        public int AddEventSettingRecord(string siteID, int eventID, string viewID, string associatedSiteID, int camIdx)
        {
            // The empty-ID check runs before the login check, so an empty siteID or viewID yields
            // GOT_EMPTY_ID even for a logged-out user. Only the empty string is rejected: a null
            // ID passes this comparison, and associatedSiteID is not checked at all.
            if (siteID == string.Empty || viewID == string.Empty)
            {
                return IC.VVIC.GOT_EMPTY_ID;
            }
            if (this.m_userLoggedIn)
            {
                // Each argument is copied onto one EventSettingObj, which
                // convertToCmsMsgParameters then turns into the parameter list sent to
                // addEventSetting.
                GarraRex.Objects.EventSettingObj eso = new GarraRex.Objects.EventSettingObj();

                eso.siteID = siteID;
                eso.eventID = eventID;
                eso.viewID = viewID;
                eso.associatedSiteID = associatedSiteID;
                eso.camIdx = camIdx;

                return this.m_ic.addEventSetting(eso.convertToCmsMsgParameters());
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }

        /// <summary>
        /// Deletes the event setting records of one site by sending a single Site_ID parameter.
        /// Here the login check comes first, so a logged-out caller with an empty ID gets
        /// IC_CURRENT_USER_NOT_LOGGED_IN rather than GOT_EMPTY_ID.
        /// </summary>
        public int DeleteEventSettingRecord(string sieID)
        {
            if (this.m_userLoggedIn)
            {
                if (sieID == string.Empty)
                {
                    return VVIC.GOT_EMPTY_ID;
                }

                ArrayList parameters = new ArrayList();
                Parameter p = new Parameter("Site_ID", sieID);
                parameters.Add(p);

                return this.m_ic.deleteEventSettingRecord(parameters);
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }

        /// <summary>
        /// Requests the event settings of a site and registers del as the callback for that
        /// request. It checks login before the arguments, and a null delegate returns the same
        /// GOT_EMPTY_ID code as an empty site ID, so the return value cannot tell the two cases
        /// apart.
        /// </summary>
        public int GetEventSettingRecords(string siteID, System.Delegate del)
        {
            if (this.m_userLoggedIn)
            {
                if (siteID == string.Empty)
                {
                    return VVIC.GOT_EMPTY_ID;
                }
                if (del == null)
                {
                    return VVIC.GOT_EMPTY_ID;
                }

                ArrayList parameters = new ArrayList();
                Parameter p = new Parameter("Site_ID", siteID);
                parameters.Add(p);

                // The request number from m_ic is both returned to the caller and used as the key
                // into m_delegateHash.
                int reqNo = this.m_ic.getEventSettingRecord(parameters);
                // Only a positive number counts as a live request; for 0 or a negative result
                // nothing is stored and that value is returned unchanged. For example, a result of
                // 17 stores del under key 17 and returns 17.
                if (reqNo > 0)
                    this.m_delegateHash.Add(reqNo, del);
                return reqNo;
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }
        /// <summary>
        /// Retrieve view access control info for a group
        /// </summary>
        /// <param name="group_id">The given group</param>
        /// <returns>May return one of: GOT_EMPTY_ID, IC_CURRENT_USER_NOT_LOGGED_IN or a request number associated with this transaction</returns>
        public int GetCameraAccess_CtrlByGroup(string group_id)
        {
            // Both null and the empty string are rejected here, unlike the plain == string.Empty
            // comparisons in the event methods; this check also runs before the login check.
            if (group_id == null || group_id.Equals(string.Empty))
            {
                return VVIC.GOT_EMPTY_ID;
            }

            if (this.m_userLoggedIn)
            {
                // The group ID is passed as a bare string instead of being wrapped in a Parameter
                // list.
                return this.m_ic.getCameraAccess_CtrlByGroup(group_id);
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }

        /// <summary>
        /// Add a new view access control info for a site and group
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="group_id"></param>
        /// <param name="camID"></param>
        /// <returns></returns>
        public int AddCameraAccess_Ctrl(string site_id, string group_id, int camID)
        {
            // group_id is validated before site_id, but both failures return the same GOT_EMPTY_ID
            // code. camID is not range-checked and is passed on as given.
            if (group_id == null || group_id.Equals(string.Empty))
            {
                return VVIC.GOT_EMPTY_ID;
            }
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return VVIC.GOT_EMPTY_ID;
            }

            if (this.m_userLoggedIn)
            {
                // The three values go to insertCameraAccess_Ctrl by position in site, group,
                // camera order, which differs from the group-first validation order above.
                return this.m_ic.insertCameraAccess_Ctrl(site_id, group_id, camID);
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }

        /// <summary>
        /// Remove a existing view access control info for a site and group
        /// </summary>
        /// <param name="site_id"></param>
        /// <param name="group_id"></param>
        /// <param name="camID"></param>
        /// <returns></returns>
        public int DeleteCameraAccess_Ctrl(string site_id, string group_id, int camID)
        {
            // Same validation as AddCameraAccess_Ctrl: null or empty group_id, then null or empty
            // site_id, each returning GOT_EMPTY_ID before the login flag is read.
            if (group_id == null || group_id.Equals(string.Empty))
            {
                return VVIC.GOT_EMPTY_ID;
            }
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return VVIC.GOT_EMPTY_ID;
            }

            if (this.m_userLoggedIn)
            {
                // Mirrors the add call and names the row to remove by the same site, group and
                // camera triple.
                return this.m_ic.deleteCameraAccess_Ctrl(site_id, group_id, camID);
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }

        /// <summary>
        /// Creates a patrol schedule from ten string fields. There is no login or empty-value
        /// check: every argument, null included, is wrapped in a Parameter, and the m_ic result is
        /// returned unchanged. Times, intervals, day and priority arrive as strings, and this
        /// method converts none of them.
        /// </summary>
        public int AddPatrolSchedule(string desc, string groupID, string startTime, string endTime, string viewInterval, string patrolInterval, string createdTime, string day, string Priority, string count)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("Description", desc);
            arrayList.Add(p);
            p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            p = new Parameter("StartTime", startTime);
            arrayList.Add(p);
            p = new Parameter("EndTime", endTime);
            arrayList.Add(p);
            p = new Parameter("ViewInterval", viewInterval);
            arrayList.Add(p);
            p = new Parameter("PatrolInterval", patrolInterval);
            arrayList.Add(p);
            p = new Parameter("CreatedTime", createdTime);
            arrayList.Add(p);
            p = new Parameter("Day", day);
            arrayList.Add(p);
            // The key "EventPiority" is written with this exact spelling in every add and update
            // method here, so new calls should use the same key.
            p = new Parameter("EventPiority", Priority);
            arrayList.Add(p);
            p = new Parameter("ViewCount", count);
            arrayList.Add(p);
            return this.m_ic.AddPatrolSchedule(arrayList);
        }

        /// <summary>
        /// Same as the ten-field overload, with SiteMatrixID and MonitorID added as the last two
        /// parameters so the schedule names a site matrix and a monitor.
        /// </summary>
        public int AddPatrolSchedule(string desc, string groupID, string startTime, string endTime, string viewInterval, string patrolInterval, string createdTime, string day, string Priority, string count, string siteMatrixID, string monitorID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("Description", desc);
            arrayList.Add(p);
            p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            p = new Parameter("StartTime", startTime);
            arrayList.Add(p);
            p = new Parameter("EndTime", endTime);
            arrayList.Add(p);
            p = new Parameter("ViewInterval", viewInterval);
            arrayList.Add(p);
            p = new Parameter("PatrolInterval", patrolInterval);
            arrayList.Add(p);
            p = new Parameter("CreatedTime", createdTime);
            arrayList.Add(p);
            p = new Parameter("Day", day);
            arrayList.Add(p);
            p = new Parameter("EventPiority", Priority);
            arrayList.Add(p);
            p = new Parameter("ViewCount", count);
            arrayList.Add(p);
            p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            p = new Parameter("MonitorID", monitorID);
            arrayList.Add(p);
            return this.m_ic.AddPatrolSchedule(arrayList);
        }

        /// <summary>
        /// Creates a schedule and its node list in one AddPatrolSchedule call, instead of one
        /// AddViewList call per node. The header fields are the same twelve as the site matrix
        /// overload, in the same order.
        /// </summary>
        public int AddWholePatrolSchedule(string desc, string groupID, string startTime, string endTime, string viewInterval, string patrolInterval, string createdTime, string day, string Priority, string count, string siteMatrixID, string monitorID, List<PatrolNode> insertList)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("Description", desc);
            arrayList.Add(p);
            p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            p = new Parameter("StartTime", startTime);
            arrayList.Add(p);
            p = new Parameter("EndTime", endTime);
            arrayList.Add(p);
            p = new Parameter("ViewInterval", viewInterval);
            arrayList.Add(p);
            p = new Parameter("PatrolInterval", patrolInterval);
            arrayList.Add(p);
            p = new Parameter("CreatedTime", createdTime);
            arrayList.Add(p);
            p = new Parameter("Day", day);
            arrayList.Add(p);
            p = new Parameter("EventPiority", Priority);
            arrayList.Add(p);
            p = new Parameter("ViewCount", count);
            arrayList.Add(p);
            p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            p = new Parameter("MonitorID", monitorID);
            arrayList.Add(p);
            // Each node adds a NodeID/IsSite pair after the header, in list order, with IsSite
            // sent as "1" or "0". For two nodes the list holds 12 + 2 × 2 = 16 parameters. An
            // empty list sends only the header, and a null insertList throws
            // NullReferenceException at Count.
            for (int i = 0; i < insertList.Count; i++)
            {
                p = new Parameter("NodeID", insertList[i].NodeID);
                arrayList.Add(p);
                p = new Parameter("IsSite", Convert.ToInt32(insertList[i].IsSite).ToString());
                arrayList.Add(p);
            }
            return this.m_ic.AddPatrolSchedule(arrayList);
        }

        /// <summary>
        /// Updates an existing schedule named by PatrolScheduleID, which is sent first. GroupID is
        /// not among the parameters, so this call sends no group change.
        /// </summary>
        public int UpdatePatrolSchedule(string SchID, string desc, string startTime, string endTime, string viewInterval, string patrolInterval, string createdTime, string day, string Priority, string count)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", SchID);
            arrayList.Add(p);
            p = new Parameter("Description", desc);
            arrayList.Add(p);
            p = new Parameter("StartTime", startTime);
            arrayList.Add(p);
            p = new Parameter("EndTime", endTime);
            arrayList.Add(p);
            p = new Parameter("ViewInterval", viewInterval);
            arrayList.Add(p);
            p = new Parameter("PatrolInterval", patrolInterval);
            arrayList.Add(p);
            p = new Parameter("CreatedTime", createdTime);
            arrayList.Add(p);
            p = new Parameter("Day", day);
            arrayList.Add(p);
            p = new Parameter("EventPiority", Priority);
            arrayList.Add(p);
            p = new Parameter("ViewCount", count);
            arrayList.Add(p);
            return this.m_ic.UpdatePatrolSchedule(arrayList);
        }

        /// <summary>
        /// Adds SiteMatrixID after the other fields; neither update overload sends MonitorID.
        /// </summary>
        public int UpdatePatrolSchedule(string SchID, string desc, string startTime, string endTime, string viewInterval, string patrolInterval, string createdTime, string day, string Priority, string count, string siteMatrixID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", SchID);
            arrayList.Add(p);
            p = new Parameter("Description", desc);
            arrayList.Add(p);
            p = new Parameter("StartTime", startTime);
            arrayList.Add(p);
            p = new Parameter("EndTime", endTime);
            arrayList.Add(p);
            p = new Parameter("ViewInterval", viewInterval);
            arrayList.Add(p);
            p = new Parameter("PatrolInterval", patrolInterval);
            arrayList.Add(p);
            p = new Parameter("CreatedTime", createdTime);
            arrayList.Add(p);
            p = new Parameter("Day", day);
            arrayList.Add(p);
            p = new Parameter("EventPiority", Priority);
            arrayList.Add(p);
            p = new Parameter("ViewCount", count);
            arrayList.Add(p);
            p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);

            return this.m_ic.UpdatePatrolSchedule(arrayList);
        }

        /// <summary>
        /// Soft-deletes a schedule: instead of a delete request, it sends an update that sets
        /// Deleted to "1".
        /// </summary>
        public int DelPatrolSchedule(string schID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", schID);
            arrayList.Add(p);
            p = new Parameter("Deleted", "1");
            arrayList.Add(p);
            // The schedule's view list entries are removed first through DelViewList(schID). That
            // call's result is discarded, so only the update's result reaches the caller and a
            // failed list delete is not reported.
            this.DelViewList(schID);
            return this.m_ic.UpdatePatrolSchedule(arrayList);
        }

        public int DelPatrolSchedule(string schID,string siteMatrixID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", schID);
            arrayList.Add(p);
            p = new Parameter("Deleted", "1");
            arrayList.Add(p);
            // Same as the one-argument overload, with SiteMatrixID added to the update parameters.
            p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            this.DelViewList(schID);
            return this.m_ic.UpdatePatrolSchedule(arrayList);
        }

        /// <summary>
        /// Sends the flag as bool.ToString(), i.e. "True" or "False", under the key PatrolSchedule,
        /// not the "1"/"0" form used for IsSite and IsPatrolEnable elsewhere.
        /// </summary>
        public int GetAllPatrolSchedule(bool isGetSiteMatrixPatrolSchedule)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("PatrolSchedule", isGetSiteMatrixPatrolSchedule.ToString());
            arrayList.Add(p);
            return this.m_ic.GetAllPatrolSchedule(arrayList);
        }

        public int DelPatrolScheduleWithoutSitesViews()
        {
            ArrayList arrayList = new ArrayList();
            // Sends an empty parameter list, so the request names no schedule, group or site
            // matrix.
            return this.m_ic.DelPatrolScheduleWithoutSitesViews(arrayList);
        }

        public int GetPatrolScheduleTable()
        {
            ArrayList arrayList = new ArrayList();
            // Sends "0" as the Deleted value, the counterpart of the "1" marker that
            // DelPatrolSchedule writes.
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);
            return this.m_ic.GetPatrolScheduleTable(arrayList);
        }

        public int GetPatrolViewListTable(bool isSite)
        {
            ArrayList arrayList = new ArrayList();
            // isSite goes out as "True" or "False" via bool.ToString(). AddViewList and
            // DelViewList send "1" or "0" for the same IsSite key.
            Parameter p = new Parameter("IsSite", isSite.ToString());
            arrayList.Add(p);
            return this.m_ic.GetPatrolViewListTable(arrayList);
        }

        public int GetPatrolEnableSettingTable()
        {
            // No parameters are sent, so the request carries no group filter.
            ArrayList arrayList = new ArrayList();
            return this.m_ic.GetPatrolEnableSettingTable(arrayList);
        }

        public int GetPatrolSchedule(string groupID)
        {
            ArrayList arrayList = new ArrayList();
            // Filters by group only; no Deleted parameter is sent, unlike GetPatrolScheduleTable.
            Parameter p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            return this.m_ic.GetPatrolSchedule(arrayList);
        }

        public int GetBiggestPatrolScheduleID()
        {
            ArrayList arrayList = new ArrayList();
            return this.m_ic.GetBiggestPatrolScheduleID(arrayList);
        }

        //////////////////////Start Of Patrol schedule//ViewList///////////////////
        public int DelViewList(string schID)
        {
            // Only PatrolScheduleID is sent, with no NodeID or IsSite, so the request names the
            // schedule but no particular node. DelPatrolSchedule calls this before marking the
            // schedule deleted.
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", schID);
            arrayList.Add(p);
            return this.m_ic.DelViewList(arrayList);
        }

        /// <summary>
        /// Delete a view in patrol schedule by view ID
        /// </summary>
        /// <param name="nodeID">the ID of the view</param>
        public int DelPatrolViewListByViewID(string nodeID)
        {
            ArrayList arrayList = new ArrayList();

            Parameter p;
            // NodeID with IsSite "0" and no PatrolScheduleID, so this method does not limit the
            // request to any one schedule.
            p = new Parameter("NodeID", nodeID);
            arrayList.Add(p);
            p = new Parameter("IsSite", "0");
            arrayList.Add(p);

            return this.m_ic.DelViewList(arrayList);
        }

        /// <summary>
        /// When deleting a view, delete the relevent records in PatrolScheduleViewList table
        /// </summary>
        /// <param name="nodeID">the ID of the view</param>
        /// <param name="toBeDeletedSchedule">the IDs of the patrol schedules to be deleted</param>
        public void DelPatrolViewListWhenDelView(string nodeID, string[] toBeDeletedSchedule)
        {
            // The view's list entries are removed before any schedule, and the result is ignored.
            // The caller supplies the schedule IDs to delete; this method does not work out which
            // schedules became empty.
            this.DelPatrolViewListByViewID(nodeID);

            // delete corresponding patrol schedule if it became empty after deleting the view
            if (toBeDeletedSchedule != null)
            {
                // Each ID goes through the one-argument DelPatrolSchedule, which clears that
                // schedule's view list and sets Deleted to "1". Results are discarded. A null
                // array skips this step, and an empty array does nothing.
                for (int i = 0; i < toBeDeletedSchedule.Length; i++)
                {
                    this.DelPatrolSchedule(toBeDeletedSchedule[i]);
                }
            }
        }

        /// <summary>
        /// When deleting a site, delete the relevent records in PatrolScheduleViewList table
        /// </summary>
        /// <param name="siteID">the ID of the site</param>
        /// <param name="toBeDeletedSchedule">the IDs of the patrol schedules to be deleted</param>
        public void DelPatrolViewListWhenDelSite(string siteID, string[] toBeDeletedSchedule)
        {
            // Same order as DelPatrolViewListWhenDelView, but the entries are matched as a site
            // (IsSite "1") through DelPatrolViewListBySiteID.
            this.DelPatrolViewListBySiteID(siteID);

            // delete corresponding patrol schedule if it became empty after deleting the site
            if (toBeDeletedSchedule != null)
            {
                // Per-schedule return codes are discarded, so a failure code for one ID does not
                // stop the loop.
                for (int i = 0; i < toBeDeletedSchedule.Length; i++)
                {
                    this.DelPatrolSchedule(toBeDeletedSchedule[i]);
                }
            }
        }

        /// <summary>
        /// Delete a site in patrol schedule by site ID
        /// </summary>
        /// <param name="siteID">the ID of the site</param>
        public int DelPatrolViewListBySiteID(string siteID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("NodeID", siteID);
            arrayList.Add(p);
            // IsSite "1" is the only difference from DelPatrolViewListByViewID; both send the same
            // NodeID key to m_ic.DelViewList.
            p = new Parameter("IsSite", "1");
            arrayList.Add(p);

            return this.m_ic.DelViewList(arrayList);
        }

        public int GetToBeDeletedPatrolScheduleBySite(string nodeID)
        {
            ArrayList arrayList = new ArrayList();

            Parameter p;
            // Only NodeID is sent. Whether it names a site or a view is decided by which m_ic
            // method is called, not by an IsSite parameter.
            p = new Parameter("NodeID", nodeID);
            arrayList.Add(p);

            return this.m_ic.GetToBeDeletedPatrolScheduleBySite(arrayList);
        }

        public int GetToBeDeletedPatrolScheduleByView(string nodeID)
        {
            ArrayList arrayList = new ArrayList();

            Parameter p;
            // Same NodeID-only request as the site variant, sent to the view-specific m_ic call.
            p = new Parameter("NodeID", nodeID);
            arrayList.Add(p);

            return this.m_ic.GetToBeDeletedPatrolScheduleByView(arrayList);
        }

        public int AddViewList(string schID, string NodeID, bool isSite)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", schID);
            arrayList.Add(p);
            p = new Parameter("NodeID", NodeID);
            arrayList.Add(p);
            // Convert.ToInt32(bool) gives 1 for true and 0 for false, so the entry is sent with
            // IsSite "1" for a site and "0" for a view.
            p = new Parameter("IsSite", Convert.ToInt32(isSite).ToString());
            arrayList.Add(p);
            return this.m_ic.AddViewList(arrayList);
        }

        public int AddViewList(string schID, string NodeID, bool isSite,string monID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", schID);
            arrayList.Add(p);
            p = new Parameter("NodeID", NodeID);
            arrayList.Add(p);
            p = new Parameter("IsSite", Convert.ToInt32(isSite).ToString());
            arrayList.Add(p);
            // MonitorID is added as the fourth parameter, after the same three as the shorter
            // overload.
            p = new Parameter("MonitorID", monID);
            arrayList.Add(p);
            return this.m_ic.AddViewList(arrayList);
        }

        /// <summary>
        /// Names one entry by schedule, node and IsSite together, unlike the schedule-only and
        /// node-only DelViewList requests above.
        /// </summary>
        public int DelViewList(string schID, string NodeID,bool isSite)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", schID);
            arrayList.Add(p);
            p = new Parameter("NodeID", NodeID);
            arrayList.Add(p);
            p = new Parameter("IsSite", Convert.ToInt32(isSite).ToString());
            arrayList.Add(p);
            return this.m_ic.DelViewList(arrayList);
        }

        public int GetViewList(string scheduleID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", scheduleID);
            arrayList.Add(p);
            // IsSite "0" selects views; GetSiteList sends "1" to a separate m_ic method.
            p = new Parameter("IsSite", "0");
            arrayList.Add(p);
            return this.m_ic.GetViewList(arrayList);
        }

        public int GetSiteList(string scheduleID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p;
            p = new Parameter("PatrolScheduleID", scheduleID);
            arrayList.Add(p);
            p = new Parameter("IsSite", "1");
            arrayList.Add(p);
            // Same request shape as GetViewList except for the IsSite value and the m_ic method
            // called.
            return this.m_ic.GetSiteList(arrayList);
        }
        //////////////////////End Of Patrol schedule//Viewlist///////////////////

        //////////////////////Start Of Patrol schedule//EnableSetting///////////
        public int GetPatrolEnableSetting(string groupID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            return this.m_ic.GetPatrolEnableSetting(arrayList);
        }

        public int DelPatrolEnableSetting(string groupID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            return this.m_ic.DelPatrolEnableSetting(arrayList);
        }

        public int UpdatePatrolEnableSetting(string groupID, bool IsPatrolEnable)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            // IsPatrolEnable is sent as "1" for true and "0" for false.
            p = new Parameter("IsPatrolEnable", Convert.ToInt32(IsPatrolEnable).ToString());
            arrayList.Add(p);
            return this.m_ic.UpdatePatrolEnableSetting(arrayList);
        }

        /// <summary>
        /// Same two parameters as UpdatePatrolEnableSetting; only the m_ic entry point differs, so
        /// the caller must choose add or update.
        /// </summary>
        public int AddPatrolEnableSetting(string groupID, bool IsPatrolEnable)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("GroupID", groupID);
            arrayList.Add(p);
            p = new Parameter("IsPatrolEnable", Convert.ToInt32(IsPatrolEnable).ToString());
            arrayList.Add(p);
            return this.m_ic.AddPatrolEnableSetting(arrayList);
        }

        public int DeleteAllPatrolScheduleData()
        {
            ArrayList arrayList = new ArrayList();
            // The empty list carries no site matrix or monitor filter.
            // DeleteSiteMatrixPatrolScheduleDataByMonitor uses the same m_ic call with those two
            // filters added.
            return this.m_ic.DeleteAllPatrolScheduleData(arrayList);
        }

        /// <summary>
        /// Delete the patrol schedule data of the given site matrix and monitor.
        /// </summary>
        /// <param name="siteMatrixID"></param>
        /// <param name="monitorID"></param>
        public int DeleteSiteMatrixPatrolScheduleDataByMonitor(int siteMatrixID, int monitorID)
        {
            ArrayList arrayList = new ArrayList();

            // The int IDs are turned into text with ToString, e.g. 3 becomes "3", to match the
            // string form the other site matrix methods send.
            Parameter p = new Parameter("SiteMatrixID", siteMatrixID.ToString());
            arrayList.Add(p);

            p = new Parameter("MonitorID", monitorID.ToString());
            arrayList.Add(p);

            return this.m_ic.DeleteAllPatrolScheduleData(arrayList);
        }
        //////////////////////End Of Patrol schedule///////EnableSetting///////

        //////////////////////Start Of Patrol schedule/ SiteMatrix for 9SP///////
        public int GetSiteMatrixPatrolSchedule(string siteMatrixID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            return this.m_ic.GetSiteMatrixPatrolSchedule(arrayList);
        }

        public int GetSiteMatrixPatrolSchedule(string siteMatrixID, string monID)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            // MonitorID narrows the request to one monitor; the one-argument overload sends
            // SiteMatrixID only.
            p = new Parameter("MonitorID", monID);
            arrayList.Add(p);
            return this.m_ic.GetSiteMatrixPatrolSchedule(arrayList);
        }

        public int UpdateStieMatrixPatrolEnableSetting(string siteMatrixID, string monitorID, bool IsPatrolEnable)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            p = new Parameter("MonitorID", monitorID);
            arrayList.Add(p);
            // The key here is EnableRun, not the IsPatrolEnable key used by the group enable
            // settings; the flag is still sent as "1" or "0".
            p = new Parameter("EnableRun", Convert.ToInt32(IsPatrolEnable).ToString());
            arrayList.Add(p);
            return this.m_ic.UpdateStieMatrixPatrolEnableSetting(arrayList);
        }

        public int UpdateStieMatrixPatrolEnableSetting(string siteMatrixID, bool IsPatrolEnable)
        {
            // Without MonitorID the request names only the site matrix.
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("SiteMatrixID", siteMatrixID);
            arrayList.Add(p);
            p = new Parameter("EnableRun", Convert.ToInt32(IsPatrolEnable).ToString());
            arrayList.Add(p);
            return this.m_ic.UpdateStieMatrixPatrolEnableSetting(arrayList);
        }

        public int GetAllSiteMatrixPatrolScheduleEnableSetting()
        {
            ArrayList arrayList = new ArrayList();
            // Empty parameter list: no site matrix or monitor is named.
            return this.m_ic.GetAllSiteMatrixPatrolScheduleEnableSetting(arrayList);
        }

        public int GetSiteMatrix()
        {
            ArrayList arrayList = new ArrayList();
            // Sends Deleted "0"; GetAllSiteMatrix sends the same single parameter to a different
            // m_ic method.
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);
            return this.m_ic.GetSiteMatrix(arrayList);
        }

        public int GetAllSiteMatrix()
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);
            return this.m_ic.GetAllSiteMatrix(arrayList);

        }

        /// <summary>
        /// Get All Site Matrix Infomation Without ViewInfo(for getting Site Matrix on Tree)
        /// </summary>
        /// <returns>success when 0, others, request error</returns>
        public int GetAllSiteMatrixWithoutViewInfo(bool isGetOnlineSiteMatrixOnly)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);

            // GetOn9SM is added only when the flag is true, and then always as "True". A false
            // flag sends only Deleted "0", so the request has no GetOn9SM key at all.
            if (isGetOnlineSiteMatrixOnly)
            {
                p = new Parameter("GetOn9SM", isGetOnlineSiteMatrixOnly.ToString());
                arrayList.Add(p);
            }
            return this.m_ic.GetAllSiteMatrixWithoutViewInfo(arrayList);

        }

        public int GetAllSiteMatrix(bool isGetOnlineSiteMatrix)
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);
            // Unlike GetAllSiteMatrixWithoutViewInfo, getAllOn9SM is always sent, as "True" or
            // "False", and its key starts with a lower-case letter.
            p = new Parameter("getAllOn9SM", isGetOnlineSiteMatrix.ToString());
            arrayList.Add(p);
            return this.m_ic.GetAllSiteMatrix(arrayList);

        }

        //purpose: Get all online Site Matrix information, including Pics info, Monitors info, but without camera view info
        public int GetAllOnlineSiteMatrix()
        {
            ArrayList arrayList = new ArrayList();
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);
            // Sends the same Deleted "0" filter as GetSiteMatrix, but to the online-only m_ic
            // method.
            return this.m_ic.GetAllOnlineSiteMatrix(arrayList);
        }
        //purpose: Get the view info and monitor info, but without other service info of the site matrix
        public int GetSiteMatrix(string siteMatrixID)
        {
            ArrayList arrayParameters = new ArrayList();
            // This overload and the parameterless GetSiteMatrix share one m_ic method. Here
            // SiteMatrixID comes first, followed by the same Deleted "0".
            Parameter parameter = new Parameter("SiteMatrixID", siteMatrixID);
            arrayParameters.Add(parameter);
            Parameter collectStatusPara = new Parameter("Deleted", "0");
            arrayParameters.Add(collectStatusPara);
            return this.m_ic.GetSiteMatrix(arrayParameters);
        }
        
        /// <summary>
        /// Get SQL result according to the supplied SQL, 
        /// this method is only used for SQL SELECT.
        /// it is used by Support Tool.
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int GetResultSupportToolSQL(string sql)
        {
            ArrayList cmsParameterList = new ArrayList();
            // The SQL text is wrapped unchanged in one SupportToolSQL parameter.
            Parameter parameter = new Parameter("SupportToolSQL", sql);
            cmsParameterList.Add(parameter);
            return this.m_ic.GetResultSupportToolSQL(cmsParameterList);
        }
        
        public int UpdateSiteMatrix(TableSiteMatrix sm)
        {
            ArrayList arrayList = new ArrayList();
            // All parameters come from the TableSiteMatrix itself, in the mode that covers both
            // the site matrix table and the monitor properties table. A null sm throws
            // NullReferenceException here.
            arrayList = sm.ConvertToCMSMsg(TableSiteMatrix.ConvertMode.ConvertSIteMatrixTableAndMonitorPropertiesTable);
            return this.m_ic.UpdateSiteMatrix(arrayList);
        }

        /// <summary>
        /// Update infomation of the view of Site Matrix IC,
        /// it does not include children info
        /// </summary>
        /// <param name="mvv">view info</param>
        /// <returns>0(no error) or others(with error)</returns>
        public int UpdateMatrixVideoView(TableMatrixVideoView mvv)
        {
            // A null view returns -1 rather than a VVIC code. This method has no login check.
            if (mvv != null)
            {
                ArrayList parameters = new ArrayList();
                Parameter p;

                // Node_ID is turned into text, and NodeType and Style are sent as their integer
                // values.
                p = new Parameter("MatrixVideoViewID", mvv.Node_ID.ToString());
                parameters.Add(p);
                p = new Parameter("Name", mvv.NodeName);
                parameters.Add(p);
                p = new Parameter("Type", Convert.ToInt32(mvv.NodeType).ToString());
                parameters.Add(p);
                p = new Parameter("Style", Convert.ToInt32(mvv.Style).ToString());
                parameters.Add(p);
                // ModifyDate is not read from mvv. It is stamped with the current local time,
                // formatted with dateFormat and m_cultureInfo.
                p = new Parameter("ModifyDate", System.DateTime.Now.ToString(dateFormat, m_cultureInfo));
                parameters.Add(p);
                p = new Parameter("FilePath", mvv.FilePath);
                parameters.Add(p);
                return this.m_ic.UpdateMatrixVideoView(parameters);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Upload the view file of a Site Matrix view
        /// </summary>
        /// <param name="uploadingPath">where the file comes from</param>
        /// <param name="ID">the name of the file</param>
        /// <param name="style">the style of the file</param>
        /// <returns></returns>
        public int UpdateMatrixVideoViewFile(string uploadingPath, string ID, VideoViewStyles.Style style)
        {
            // A null or empty ID is rejected before the login check; uploadingPath and style are
            // passed on without checks.
            if (ID == null || ID.Equals(string.Empty))
            {
                return VVIC.GOT_EMPTY_ID;
            }

            if (this.m_userLoggedIn)
            {
                VideoViewNode node = new VideoViewNode();
                node.ID = ID;
                node.videoViewStyle = style;

                // ID is sent twice: inside the node's message parameters and as a separate
                // argument to updateMatrixViewXMLFile.
                return this.m_ic.updateMatrixViewXMLFile(uploadingPath, node.convertToCmsMsgParameters(), ID);
            }
            else
            {
                //the current user is not logged in.
                return VVIC.IC_CURRENT_USER_NOT_LOGGED_IN;
            }
        }

        public int GetSiteMatrixPatrolScheduleTable()
        {
            ArrayList arrayList = new ArrayList();
            // Sends Deleted "0", like GetPatrolScheduleTable, but to the site matrix schedule
            // table.
            Parameter p = new Parameter("Deleted", "0");
            arrayList.Add(p);
            return this.m_ic.GetSiteMatrixPatrolScheduleTable(arrayList);
        }

        public int GetSiteMatrixPatrolViewListTable(bool isSite)
        {
            ArrayList arrayList = new ArrayList();
            // Uses the same "True"/"False" encoding of IsSite as GetPatrolViewListTable, but sends
            // it to the site matrix view list table.
            Parameter p = new Parameter("IsSite", isSite.ToString());
            arrayList.Add(p);
            return this.m_ic.GetSiteMatrixPatrolScheduleViewListTable(arrayList);
        }

        public int DeleteSiteMatrixPatrolScheduleByMon(int siteMatrixID, int monID)
        {
            ArrayList arrayList = new ArrayList();
            // Sends the same two parameters as DeleteSiteMatrixPatrolScheduleDataByMonitor, but to
            // the monitor-specific m_ic call instead of DeleteAllPatrolScheduleData.
            Parameter p = new Parameter("SiteMatrixID", siteMatrixID.ToString());
            arrayList.Add(p);

            p = new Parameter("MonitorID", monID.ToString());
            arrayList.Add(p);
            return this.m_ic.DeleteSiteMatrixPatrolScheduleByMonitor(arrayList);
        }
        //////////////////////End Of Patrol schedule/SiteMatrix For 9SP ////////

        //////////////////////Start of Spot Setting
        /// <summary>
        /// Retrieve all site matrix spot setting infos.
        /// </summary>
        /// <returns>a request number associated with this transaction</returns>
        public int GetSiteMatrixSpotSetting()
        {
            // The empty list carries no group filter; the int overload adds GroupID.
            ArrayList arrayList = new ArrayList();
            return this.m_ic.GetSiteMatrixSpotSetting(arrayList);
        }

        public int GetSiteMatrixSpotSetting(int GroupID)
        {
            ArrayList arrayList = new ArrayList();
            // GroupID is turned from int into its decimal text, e.g. 5 becomes "5".
            Parameter p = new Parameter("GroupID", GroupID.ToString());
            arrayList.Add(p);
            return this.m_ic.GetSiteMatrixSpotSetting(arrayList);
        }
        //////////////////////End of Spot Setting
    }
}
