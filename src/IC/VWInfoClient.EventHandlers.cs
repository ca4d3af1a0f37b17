using System;
using System.Collections.Generic;
using System.Collections;
using GarraRex.Objects;
using GarraRex.CmsMsg;
using GarraRex.DebugTools;
using Microsoft.Win32;
using System.Data;
using VideoViewXml;
using System.Windows.Forms;

namespace IC
{
    public partial class VWInfoClient
    {
        /// <summary>
        /// Relays the acknowledgement to subscribers of this class's own event, with this instance
        /// as sender in place of the inner sender. When nobody subscribes, the acknowledgement is
        /// dropped. Most handlers below follow this same check-then-raise shape.
        /// </summary>
        private void m_ic_OnUpdateMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess)
        {
            if (OnUpdateMatrixVideoViewAckReceivedEvent != null)
            {
                OnUpdateMatrixVideoViewAckReceivedEvent(this, isSuccess);
            }
        }
        /// <summary>
        /// The newly assigned ID is passed on unchanged, so subscribers get the same number the
        /// handler received.
        /// </summary>
        private void m_ic_OnAddSiteMatrixAckReceivedEvent(object sender, int newID)
        {
            if (OnAddSiteMatrixAckReceivedEvent != null)
            {
                OnAddSiteMatrixAckReceivedEvent(this, newID);
            }
        }
        private void m_ic_OnDeleteSiteMatrixAckReceivedEvent(object sender, bool isSuccess)
        {
            if (OnDeleteSiteMatrixAckReceivedEvent != null)
            {
                OnDeleteSiteMatrixAckReceivedEvent(this, isSuccess);
            }
        }
        /// <summary>
        /// Unlike its neighbours, this acknowledgement carries an integer code instead of a success
        /// flag, and it is forwarded as is.
        /// </summary>
        private void m_ic_OnUpdateSiteMatrixAckReceivedEvent(object sender, int errorCode)
        {
            if (OnUpdateSiteMatrixAckReceivedEvent != null)
            {
                OnUpdateSiteMatrixAckReceivedEvent(this, errorCode);
            }
        }
        private void m_ic_OnGetSiteMatrixAckReceivedEvent(object sender, bool isSuccess)
        {
            if (OnGetSiteMatrixAckReceivedEvent != null)
            {
                OnGetSiteMatrixAckReceivedEvent(this, isSuccess);
            }
        }
        private void m_ic_OnCheckIsNotDuplicatedNameReceivedEvent(object sender, bool isSuccess)
        {
            if (OnCheckIsNotDuplicatedNameReceivedEvent != null)
            {
                OnCheckIsNotDuplicatedNameReceivedEvent(this, isSuccess);
            }
        }
        /// <summary>
        /// All three values are forwarded in the order received, so subscribers must read them in
        /// that same order.
        /// </summary>
        private void m_ic_OnSyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode)
        {
            if (OnSyncSiteMatrixAckReceivedEvent != null)
            {
                OnSyncSiteMatrixAckReceivedEvent(this, siteMatrixID, matrixVideoViewID, mode);
            }
        }
        /// <summary>
        /// Sends a received file to only one subscriber: the one whose owning object registered a
        /// request under msg_id. It does this by matching the targets of the invocation list
        /// against the delegate stored in m_delegateHash.
        /// </summary>
        private void m_ic_OnMatrixVideoViewXMLFileReceivedEvent(object sender, string filename, int ID, int msg_id)
        {
            // Takes a snapshot of the subscriber list. With no subscribers, the empty array makes
            // the loop do nothing, and the pending entry for msg_id stays stored.
            Delegate[] dels = (OnMatrixVideoViewXMLFileReceivedEvent == null ? new Delegate[0] : OnMatrixVideoViewXMLFileReceivedEvent.GetInvocationList());

            foreach (Delegate d in dels)
            {
                // The delegate registered under msg_id is used only for its Target, the object
                // that made the request; it is never invoked itself.
                Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                if (thisDelegate != null)
                {
                    // Only the subscriber whose target object equals the requester receives the
                    // file, so other subscribers of the same event never see replies meant for
                    // someone else. Example: forms A and B both subscribe, and A's request got
                    // msg_id 7; the entry for 7 has target A, so only A's handler runs.
                    if (d.Target.Equals(thisDelegate.Target))
                    {
                        // DynamicInvoke needs an argument array that matches the event's delegate
                        // signature exactly (sender, file name, numeric ID and msg_id here); a
                        // count mismatch throws.
                        object[] args = new object[4];
                        args[0] = this;
                        args[1] = filename;
                        args[2] = ID;
                        args[3] = msg_id;
                        d.DynamicInvoke(args);
                        // Removal happens only after a match and a completed call; with no match,
                        // or when the subscriber throws, the entry stays under msg_id. Once
                        // removed, the same id can be added again later without Add failing on a
                        // duplicate key.
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    // A null lookup means nothing is registered under msg_id, so no subscriber is
                    // called and the loop stops after logging.
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Forwards the patrol schedule object unchanged.
        /// </summary>
        private void m_ic_OnSiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch)
        {
            if (OnSiteMatrixPatrolViewListReceivedEvent != null)
            {
                OnSiteMatrixPatrolViewListReceivedEvent(this, monitorPatrolSch);
            }
        }
        /// <summary>
        /// Forwards the site ID and its camera count as a pair.
        /// </summary>
        private void m_ic_OnNumofCamReceivedEvent(object sender, int siteID, int numOfCams)
        {
            if (OnNumofCamReceivedEvent != null)
            {
                OnNumofCamReceivedEvent(this, siteID, numOfCams);
            }
        }
        /// <summary>
        /// The whole enable array is passed by reference, so subscribers see the same array
        /// instance.
        /// </summary>
        private void m_ic_OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, bool[] smPatrolScheduleEnableList)
        {
            if (OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent != null)
            {
                OnSiteMatrixPatrolScheduleEnableSettingReceivedEvent(this, smPatrolScheduleEnableList);
            }
        }
        /// <summary>
        /// Picks one of two events by isGroup. Group trees go to the group event and all others to
        /// the per-monitor event, so each tree reaches exactly one of them.
        /// </summary>
        private void m_ic_OnVideoViewTreeViewReceivedEvent(object sender, TreeView treeView, bool isGroup)
        {
            if (isGroup)
            {
                if (OnGroupVideoViewTreeViewReceivedEvent != null)
                {
                    OnGroupVideoViewTreeViewReceivedEvent(this, treeView);
                }
            }
            else
            {
                if (OnEachMonitorVideoViewTreeViewReceivedEvent != null)
                {
                    OnEachMonitorVideoViewTreeViewReceivedEvent(this, treeView);
                }
            }
        }
        /// <summary>
        /// The style argument is not forwarded. Only the Id reaches subscribers, on the group or
        /// the matrix event chosen by isGroup.
        /// </summary>
        private void m_ic_OnVideoViewInsertEvent(object sender, string Id, VideoViewXml.VideoViewStyles.Style style, bool isGroup)
        {
            if (isGroup)
            {
                if (OnGroupVideoViewAddedEvent != null)
                {
                    OnGroupVideoViewAddedEvent(this, Id);
                }
            }
            else
            {
                if (OnMatrixVideoViewAddedEvent != null)
                {
                    OnMatrixVideoViewAddedEvent(this, Id);
                }
            }
        }
        /// <summary>
        /// Forwards the node array unchanged to group view subscribers.
        /// </summary>
        private void m_ic_OnGroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes)
        {
            if (OnGroupVideoViewReceivedEvent != null)
            {
                OnGroupVideoViewReceivedEvent(this, videoViewNodes);
            }
        }
        /// <summary>
        /// Uses the same requester-matched dispatch as the matrix file handler. Here the ID is a
        /// string and msg_id is not passed on, so the argument array has three entries to fit that
        /// event's signature.
        /// </summary>
        private void m_ic_OnVideoViewXMLFileReceivedEvent(object sender, string filename, string ID, int msg_id)
        {
            Delegate[] dels = (OnVideoViewXMLFileReceivedEvent == null ? new Delegate[0] : OnVideoViewXMLFileReceivedEvent.GetInvocationList());

            foreach (Delegate d in dels)
            {
                Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                if (thisDelegate != null)
                {
                    if (d.Target.Equals(thisDelegate.Target))
                    {
                        object[] args = new object[3];
                        args[0] = this;
                        args[1] = filename;
                        args[2] = ID;
                        d.DynamicInvoke(args);
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Forwards the map picture file name together with its map ID.
        /// </summary>
        private void m_ic_OnSiteMapPictureReceivedEvent(object sender, string filename, string mapID)
        {
            if (OnSiteMapPictureReceivedEvent != null)
            {
                OnSiteMapPictureReceivedEvent(this, filename, mapID);
            }
        }
        /// <summary>
        /// Both arrays are forwarded as received. Any pairing between site map IDs and group IDs is
        /// left to subscribers.
        /// </summary>
        private void m_ic_OnSiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID)
        {
            if (OnSiteMapAccessCtrlReceivedEvent != null)
            {
                OnSiteMapAccessCtrlReceivedEvent(this, siteMapID, GroupID);
            }
        }
        /// <summary>
        /// The synchronisation error code arrives as a string here and is forwarded without
        /// parsing.
        /// </summary>
        private void m_ic_OnUpdateDBSyncErrorEvent(object sender, string errorCode)
        {
            if (OnUpdateDBSyncErrorEvent != null)
            {
                OnUpdateDBSyncErrorEvent(this, errorCode);
            }
        }
        /// <summary>
        /// Forwards both standby flags, the unit role and whether it is active, in that order.
        /// </summary>
        private void m_ic_OnStandbyUnitSettingsReceivedEvent(object sender, bool isStandbyUnit, bool isActive)
        {
            if (OnStandbyUnitSettingsReceivedEvent != null)
            {
                OnStandbyUnitSettingsReceivedEvent(this, isStandbyUnit, isActive);
            }
        }
        /// <summary>
        /// Received under one name and raised as OnConnectionInfoReceivedEvent.
        /// </summary>
        private void m_ic_OnGetConnectionInfoReceivedEvent(object sender, ArrayList componentList)
        {
            if (OnConnectionInfoReceivedEvent != null)
            {
                OnConnectionInfoReceivedEvent(this, componentList);
            }
        }
        /// <summary>
        /// Received as a default site map data set, but raised through
        /// OnLastAccessedSiteMapsReceivedEvent.
        /// </summary>
        private void m_ic_OnDefaultSiteMapReceivedEvent(object sender, DataSet ds)
        {
            if (OnLastAccessedSiteMapsReceivedEvent != null)
            {
                OnLastAccessedSiteMapsReceivedEvent(this, ds);
            }
        }
        /// <summary>
        /// Forwards the site ID with its event list; the list is not copied.
        /// </summary>
        private void m_ic_OnSiteEventsReceviedEvent(object sender, string siteID, System.Collections.ArrayList eventsList)
        {
            if (OnSiteEventsReceviedEvent != null)
            {
                OnSiteEventsReceviedEvent(this, siteID, eventsList);
            }
        }
        /// <summary>
        /// Unlike its neighbours, this passes the inner sender through rather than this, so
        /// subscribers of this event should not rely on the sender being this instance.
        /// </summary>
        private void m_ic_OnSiteMapPreviewFileEvent(object sender, string filename, string mapID)
        {
            if (OnSiteMapPreviewFileReceivedEvent != null)
            {
                OnSiteMapPreviewFileReceivedEvent(sender, filename, mapID);
            }
        }
        private void m_ic_OnSiteMapDataFileEvent(object sender, string filename, string mapID)
        {
            if (OnSiteMapDataFileReceivedEvent != null)     
            {
                OnSiteMapDataFileReceivedEvent(this, filename, mapID);
            }
        }
        /// <summary>
        /// Forwards the site map object array unchanged.
        /// </summary>
        private void m_ic_OnSiteMapReceivedEvent(object sender, SiteMapObj[] ds)
        {
            if (OnSiteMapReceivedEvent != null)
            {
                OnSiteMapReceivedEvent(this, ds);
            }
        }
        /// <summary>
        /// Passes the inner sender on and drops msg_id, so subscribers receive only the new map ID.
        /// </summary>
        private void m_ic_OnSiteMapInsertedEvent(object sender, string new_map_id, int msg_id)
        {
            if (OnSiteMapInsertedEvent != null)
            {
                OnSiteMapInsertedEvent(sender, new_map_id);
            }
        }
        /// <summary>
        /// Forwards the lost and total site counts as two separate integers.
        /// </summary>
        private void m_ic_OnLostSiteCountReceivedEvent(object sender, int lostsite, int allsite)
        {
            if (OnLostSiteCountReceivedEvent != null)
            {
                OnLostSiteCountReceivedEvent(this, lostsite, allsite);
            }
        }
        /// <summary>
        /// Uses the requester-matched dispatch as above. Subscribers receive only the sender and
        /// the site array; msg_id serves solely to find, and then remove, the pending entry.
        /// </summary>
        private void m_ic_OnIncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            Delegate[] dels = (OnIncludeDeletedSiteReceivedEvent == null ? new Delegate[0] : OnIncludeDeletedSiteReceivedEvent.GetInvocationList());

            foreach (Delegate d in dels)
            {
                Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                if (thisDelegate != null)
                {
                    if (d.Target.Equals(thisDelegate.Target))
                    {
                        object[] args = new object[2];
                        args[0] = this;
                        args[1] = siteobj;
                        d.DynamicInvoke(args);

                        //remove this event from hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Forwards the site check list data set unchanged.
        /// </summary>
        private void m_ic_OnSiteCheckListReceivedEvent(object sender, DataSet ds)
        {
            if (OnSiteCheckListReceivedEvent != null)
            {
                OnSiteCheckListReceivedEvent(this, ds);
            }
        }
        /// <summary>
        /// The command string travels with the data set, so subscribers can tell which request the
        /// data answers.
        /// </summary>
        private void m_ic_OnSiteCheckDataSetEvent(object sender, string cmd, DataSet ds)
        {
            if (OnSiteCheckDataSetEvent != null)
            {
                OnSiteCheckDataSetEvent(this, cmd, ds);
            }
        }
        /// <summary>
        /// Forwards a single site check object broadcast.
        /// </summary>
        private void m_ic_OnSiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj)
        {
            if (OnSiteCheckBroadcastEvent != null)
            {
                OnSiteCheckBroadcastEvent(this, sitecheckobj);
            }
        }
        /// <summary>
        /// Forwards the system information object.
        /// </summary>
        private void m_ic_OnSystemInfoReceivedEvent(object sender, SystemInfoObj systemInfo)
        {
            if (OnSystemInfoReceivedEvent != null)
            {
                OnSystemInfoReceivedEvent(this, systemInfo);
            }

        }
        /// <summary>
        /// Forwards the broadcast event object.
        /// </summary>
        private void m_ic_OnTxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj)
        {
            if (OnTxerBroadcastEventEvent != null)
            {
                OnTxerBroadcastEventEvent(this, bEvtObj);
            }
        }
        /// <summary>
        /// msg_id is forwarded here, so subscribers must compare it with the id returned by
        /// GetDataByQuery themselves; no m_delegateHash matching happens for this event.
        /// </summary>
        private void m_ic_OnDataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id)
        {
            if (OnDataByQueryReceivedEvent != null)
            {
                OnDataByQueryReceivedEvent(this, colString, dataString, msg_id);
            }
        }

        /// <summary>
        /// Carries no data; it only signals subscribers.
        /// </summary>
        private void m_ic_OnUpdateSysStatusEvent(object sender)
        {
            if (OnUpdateSysStatusEvent != null)
            {
                OnUpdateSysStatusEvent(this);
            }
        }
        /// <summary>
        /// Returns the ICControl.ICVERSION constant and reads no instance state.
        /// </summary>
        public string GetVersionString()
        {
            return ICControl.ICVERSION;
        }
        /// <summary>
        /// Forwards the settings array unchanged.
        /// </summary>
        private void m_ic_OnSystemSettingsReceivedEvent(object sender, SystemSettings[] settings)
        {
            if (OnSystemSettingsReceivedEvent != null)
            {
                OnSystemSettingsReceivedEvent(this, settings);
            }
        }
        /// <summary>
        /// Forwards the camera object array unchanged.
        /// </summary>
        private void m_ic_OnCameraObjLogReceivedEvent(object sender, CameraObj[] images)
        {
            if (OnCameraObjLogReceivedEvent != null)
            {
                OnCameraObjLogReceivedEvent(this, images);
            }
        }
        /// <summary>
        /// Forwards a received file name.
        /// </summary>
        private void m_ic_OnFileEvent(object sender, string filename)
        {
            if (OnFileReceivedEvent != null)
            {
                OnFileReceivedEvent(this, filename);
            }
        }

        /// <summary>
        /// Forwards the report count.
        /// </summary>
        private void m_ic_OnReportCountEvent(object sender, int count)
        {
            if (OnReportCountReceivedEvent != null)
            {
                OnReportCountReceivedEvent(this, count);
            }
        }

        /// <summary>
        /// Forwards the report file name.
        /// </summary>
        private void m_ic_OnReportEvent(object sender, string filename)
        {
            if (OnReportFileReceivedEvent != null)
            {
                OnReportFileReceivedEvent(this, filename);
            }
        }

        /// <summary>
        /// A single alarm image, compared with the array and msg_id that the next handler receives.
        /// </summary>
        private void m_ic_OnNewAlarmImageLogReceivedEvent(object sender, AlarmImage image)
        {
            if (OnNewAlarmImageLogReceivedEvent != null)
            {
                OnNewAlarmImageLogReceivedEvent(this, image);
            }
        }
        /// <summary>
        /// msg_id is dropped, so every subscriber gets the image array whichever request produced
        /// it.
        /// </summary>
        private void m_ic_OnAlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id)
        {
            if (OnAlarmImageLogReceivedEvent != null)
            {
                OnAlarmImageLogReceivedEvent(this, image);
            }
        }
        /// <summary>
        /// The command string is forwarded with the data set so subscribers can route it.
        /// </summary>
        private void m_ic_OnDataSetEvent(object sender, string cmd, DataSet ds)
        {
            if (OnDataSetEvent != null)
            {
                OnDataSetEvent(this, cmd, ds);
            }
        }
        /// <summary>
        /// Carries no data; it only signals subscribers.
        /// </summary>
        private void m_ic_OnTxerRefreshEvent(object sender)
        {
            if (OnTxerRefreshEvent != null)
            {
                OnTxerRefreshEvent(this);
            }
        }
        /// <summary>
        /// Forwards the site ID, site name and short error code in that order.
        /// </summary>
        private void m_ic_OnTxerErrorEvent(object sender, string site_id, string site_name, short errorCode)
        {
            if (OnTxerErrorEvent != null)
            {
                OnTxerErrorEvent(this, site_id, site_name, errorCode);
            }
        }
        /// <summary>
        /// Forwards the server ID, site ID, IP and port in that order.
        /// </summary>
        private void m_ic_OnTxerReadyEvent(object sender, string server_id, string site_id, string ip, short port)
        {
            if (OnTxerReadyEvent != null)
            {
                OnTxerReadyEvent(this, server_id, site_id, ip, port);
            }
        }
        /// <summary>
        /// Carries no data; nothing about the failure is passed on here.
        /// </summary>
        private void m_ic_OnConnectFailEvent(object sender)
        {
            if (OnConnectFailEvent != null)
            {
                OnConnectFailEvent(this);
            }
        }
        /// <summary>
        /// Forwards msg_id, so matching the reply to a request is left to subscribers.
        /// </summary>
        private void m_ic_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            if (OnUserInfoReceivedEvent != null)
            {
                OnUserInfoReceivedEvent(this, users, msg_id);
            }
        }
        /// <summary>
        /// Forwards both ID arrays with msg_id; no pending entry is consulted.
        /// </summary>
        private void m_ic_OnAccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id)
        {
            if (OnAccessCtrlReceivedEvent != null)
            {
                OnAccessCtrlReceivedEvent(this, site_ids, group_ids, msg_id);
            }
        }
        /// <summary>
        /// Uses requester-matched dispatch with four arguments, so msg_id also reaches the matched
        /// subscriber. The warning here omits msg_id, unlike the other dispatchers.
        /// </summary>
        private void m_ic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            Delegate[] dels = (OnGroupReceivedEvent == null ? new Delegate[0] : OnGroupReceivedEvent.GetInvocationList());

            foreach (Delegate d in dels)
            {
                Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                if (thisDelegate != null)
                {
                    if (d.Target.Equals(thisDelegate.Target))
                    {
                        object[] args = new object[4];
                        args[0] = this;
                        args[1] = group_ids;
                        args[2] = group_names;
                        args[3] = msg_id;
                        d.DynamicInvoke(args);

                        //remove this event from hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!");
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Forwards contacts together with the company they belong to, plus msg_id.
        /// </summary>
        private void m_ic_OnContactPersonReceivedWithCompany(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id)
        {
            if (OnContactPersonReceivedWithCompanyEvent != null)
            {
                OnContactPersonReceivedWithCompanyEvent(this, contactpersonobj, company, msg_id);
            }
        }
        /// <summary>
        /// Forwards the key holder array with msg_id.
        /// </summary>
        private void m_ic_OnKeyHolderReceivedEvent(object sender, KeyHolderObj[] keyholderobj, int msg_id)
        {
            if (OnkeyholderReceivedEvent != null)
            {
                OnkeyholderReceivedEvent(this, keyholderobj, msg_id);
            }
        }
        /// <summary>
        /// Forwards site contact persons with msg_id.
        /// </summary>
        private void m_ic_OnSiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id)
        {
            if (OnSiteContactPersonReceivedEvent != null)
            {
                OnSiteContactPersonReceivedEvent(this, contactpersonobj, msg_id);
            }
        }
        /// <summary>
        /// msg_id is dropped, so subscribers receive only the new site ID.
        /// </summary>
        private void m_ic_OnSiteInsertedEvent(object sender, string new_site_id, int msg_id)
        {
            if (OnSiteInsertedEvent != null)
            {
                OnSiteInsertedEvent(this, new_site_id);
            }
        }
        /// <summary>
        /// Forwards contact persons with msg_id.
        /// </summary>
        private void m_ic_OnContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id)
        {
            if (OnContactPersonReceivedEvent != null)
            {
                OnContactPersonReceivedEvent(this, contactpersonobj, msg_id);
            }
        }
        /// <summary>
        /// Forwards the patrol schedule data set with msg_id.
        /// </summary>
        private void m_ic_OnPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id)
        {
            if (OnPatrolScheduleReceivedEvent != null)
            {
                OnPatrolScheduleReceivedEvent(this, ds, msg_id);
            }
        }
        /// <summary>
        /// Forwards a newly created patrol schedule ID.
        /// </summary>
        private void m_ic_OnPatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID)
        {
            if (OnPatrolScheduleIDReceivedEvent != null)
            {
                OnPatrolScheduleIDReceivedEvent(this, newPatrolScheduleID);
            }
        }
        /// <summary>
        /// Forwards the view list data set with msg_id.
        /// </summary>
        private void m_ic_OnViewListReceivedEvent(object sender, System.Data.DataSet ds, int msg_id)
        {
            if (OnViewListReceivedEvent != null)
            {
                OnViewListReceivedEvent(this, ds, msg_id);
            }
        }
        /// <summary>
        /// Forwards the site list data set with msg_id.
        /// </summary>
        private void m_ic_OnSiteListReceivedEvent(object sender, System.Data.DataSet ds, int msg_id)
        {
            if (OnSiteListReceivedEvent != null)
            {
                OnSiteListReceivedEvent(this, ds, msg_id);
            }
        }
        /// <summary>
        /// Forwards the patrol enable flag.
        /// </summary>
        private void m_ic_OnPatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable)
        {
            if (OnPatrolGroupEnableReceivedEvent != null)
            {
                OnPatrolGroupEnableReceivedEvent(this, isPatrolEnable);
            }
        }
        /// <summary>
        /// Forwards the data set unchanged.
        /// </summary>
        private void m_ic_OnSupporToolSQLDataReceivedEvent(object sender, System.Data.DataSet ds)
        {
            if (OnSupporToolSQLDataReceivedEvent != null)
            {
                OnSupporToolSQLDataReceivedEvent(this, ds);
            }
        }
        /// <summary>
        /// Forwards the schedule IDs found for a site.
        /// </summary>
        private void m_ic_OnToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (OnToBeDeletedPatrolScheduleBySiteReceivedEvent != null)
            {
                OnToBeDeletedPatrolScheduleBySiteReceivedEvent(this, toBeDeletedSchedule);
            }
        }
        /// <summary>
        /// Forwards the schedule IDs found for a view.
        /// </summary>
        private void m_ic_OnToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule)
        {
            if (OnToBeDeletedPatrolScheduleByViewReceivedEvent != null)
            {
                OnToBeDeletedPatrolScheduleByViewReceivedEvent(this, toBeDeletedSchedule);
            }
        }
        /// <summary>
        /// del is stored only for its Target. The subscriber of a requester-matched event that
        /// belongs to the same object receives the reply.
        /// </summary>
        public int GetSiteBySerialNum(string serial_num, Delegate del)
        {
            if (serial_num == null || serial_num == String.Empty)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }

            ArrayList param_array = new ArrayList();
            // Serial_Num is the only parameter, so the request is filtered by serial number alone.
            param_array.Add(new GarraRex.CmsMsg.Parameter("Serial_Num", serial_num));

            // No login check is made here, unlike GetSiteById and GetSiteByCustomer.
            int message_id = m_ic.getSite(param_array);
            // A failure code (not above 0) is no message id, so no callback is stored for it.
            if (message_id > 0)
                m_delegateHash.Add(message_id, del);
            return message_id;
        }
        /// <summary>
        /// Get Standby Unit Settings
        /// </summary>
        /// <returns></returns>
        public int GetStandbyUnitSettings()
        {
            // Returns the m_ic.GetStandbyUnitSettings result directly, without any login or
            // connection check.
            return m_ic.GetStandbyUnitSettings();
        }

        /// <summary>
        /// Set Standby Unit Active
        /// </summary>
        /// <param name="active"></param>
        /// <returns></returns>
        public int SetStandbyUnitActive(bool active)
        {
            // Passes the active flag straight through, without a login check.
            return m_ic.SetStandbyUnitActive(active);
        }

        /// <summary>
        /// Restart a component remotely
        /// </summary>
        /// <param name="componentType"></param>
        /// <param name="ip"></param>
        /// <returns></returns>
        public int RestartComponent(string componentType, string ip)
        {
            // componentType is rejected only when null, so an empty string is accepted; ip must be
            // non-empty.
            if (componentType == null || String.IsNullOrEmpty(ip))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            return m_ic.RestartComponent(componentType, ip);
        }

        /// <summary>
        /// IC to ask CMS to clear ALL Site Check Alerts
        /// </summary>
        /// <returns></returns>
        public int ClearSiteCheckAlert()
        {
            // m_userLoggedIn is set in m_ic_OnUserLoginEvent, and m_userID from that same handler
            // identifies the requester.
            if (m_userLoggedIn)
            {
                return m_ic.clearSiteCheckAlert(m_userID);
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }

        /// <summary>
        /// IC to ask CMS to start site check (manually) now
        /// </summary>
        /// <returns></returns>
        public int DoSiteCheckManually()
        {
            // Same login guard and user ID as ClearSiteCheckAlert.
            if (m_userLoggedIn)
            {
                return m_ic.DoSiteCheckManually(m_userID);
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }
        /// <summary>
        /// Uses requester-matched dispatch for customer lists. The matched subscriber receives only
        /// the sender and the list.
        /// </summary>
        private void m_ic_OnCustomerReceivedEvent(object sender, List<CustomerObj> customerObjList, int msg_id)
        {
            Delegate[] dels = (OnCustomerReceivedEvent == null ? new Delegate[0] : OnCustomerReceivedEvent.GetInvocationList());

            foreach (Delegate d in dels)
            {
                Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                if (thisDelegate != null)
                {
                    if (d.Target.Equals(thisDelegate.Target))
                    {
                        object[] args = new object[2];
                        args[0] = this;
                        args[1] = customerObjList;
                        d.DynamicInvoke(args);

                        //remove this event from hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "Shouldn't be null!");
                    break;
                }
            }
            return;
        }
        /// <summary>
        /// Forwards the rights array unchanged.
        /// </summary>
        private void m_ic_OnUserRightEvent(object sender, int[] rights)
        {
            if (OnUserRightEvent != null)
            {
                OnUserRightEvent(this, rights);
            }
        }
        /// <summary>
        /// Login state is stored before subscribers run, so a handler can at once call methods
        /// guarded by m_userLoggedIn, and GetSite can use m_groupID.
        /// </summary>
        private void m_ic_OnUserLoginEvent(object sender, string user_id, string group_id)
        {
            m_userLoggedIn = true;
            m_userID = user_id;
            m_groupID = group_id;
            GarraRex.DebugTools.DebugLog.WriteLine(this, "User ID: " + user_id + "Group ID: " + group_id);
            if (OnUserLoginEvent != null)
            {
                OnUserLoginEvent(this, user_id, group_id);
            }
        }

        /// <summary>
        /// Uses requester-matched dispatch inside a try. DynamicInvoke wraps a subscriber's
        /// exception in TargetInvocationException; it is logged here instead of propagating, and
        /// the pending entry then stays because Remove comes after the call.
        /// </summary>
        private void m_ic_OnSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id)
        {
            try
            {
                Delegate[] dels = (OnSiteReceivedEvent == null ? new Delegate[0] : OnSiteReceivedEvent.GetInvocationList());

                foreach (Delegate d in dels)
                {
                    Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                    if (thisDelegate != null)
                    {
                        if (d.Target.Equals(thisDelegate.Target))
                        {
                            object[] args = new object[2];
                            args[0] = this;
                            args[1] = siteobj;
                            d.DynamicInvoke(args);

                            //remove this event from hashtable
                            m_delegateHash.Remove(msg_id);
                            break;
                        }
                    }
                    else
                    {
                        GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex.ToString());
            }
            return;
        }

        /// <summary>
        /// check is VWInfoClient is connect to vwInfo server;
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // True when m_localAccess is set or the inner connection flag is set; m_connected is
            // not consulted. Connect clears m_localAccess, so after a network connect only
            // m_ic.m_Connected decides.
            return m_localAccess || m_ic.m_Connected;
        }

        /// <summary>
        /// Uses requester-matched dispatch for server lists, as requested by GetServer,
        /// GetServerByID and GetFreeServer.
        /// </summary>
        private void m_ic_OnServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id)
        {
            Delegate[] dels = (OnServerReceivedEvent == null ? new Delegate[0] : OnServerReceivedEvent.GetInvocationList());

            foreach (Delegate d in dels)
            {
                Delegate thisDelegate = (Delegate)m_delegateHash[msg_id];

                if (thisDelegate != null)
                {
                    if (d.Target.Equals(thisDelegate.Target))
                    {
                        object[] args = new object[2];
                        args[0] = this;
                        args[1] = serverobj;
                        d.DynamicInvoke(args);

                        //remove this event from hashtable
                        m_delegateHash.Remove(msg_id);
                        break;
                    }
                }
                else
                {
                    GarraRex.DebugTools.DebugLog.WriteWarningLine(this, "shouldn't be null!" + msg_id);
                    break;
                }
            }
            return;
        }


        /// <summary>
        /// Forwards the connection report object.
        /// </summary>
        private void m_ic_OnTxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj)
        {
            if (OnTxerConnectionReportedEvent != null)
            {
                OnTxerConnectionReportedEvent(this, bconnobj);
            }
        }
        /// <summary>
        /// Turns a textual error into a numeric code plus readable text for OnErrorEvent, and
        /// adjusts connection flags for login and connect failures.
        /// </summary>
        private void m_ic_OnError(object sender, string message)
        {
            int err = 0;

            // All parsing and flag changes sit inside this check, so with no OnErrorEvent
            // subscriber a login failure leaves m_connected unchanged.
            if (OnErrorEvent != null)
            {
                // A message that is not an integer becomes ErrorCode.UNKNOWN, so subscribers
                // always receive a numeric code.
                if (GarraRex.Helper.IsInteger(message))
                {
                    err = Convert.ToInt16(message);

                    // Login failures clear m_connected so that Connect accepts a new call.
                    // CONNECT_FAIL instead clears m_ic.m_Connected, which IsConnected reads.
                    if (err == (int)ErrorCode.RESP_LOGIN_FAIL || err == (int)ErrorCode.RESP_LOGIN_USER_NOT_FOUND)
                    {
                        m_connected = false;
                    }
                    else if (err == (int)ErrorCode.CONNECT_FAIL)
                    {
                        m_ic.m_Connected = false;
                    }
                }
                else
                {
                    err = (int)ErrorCode.UNKNOWN;
                }

                // The numeric code is converted to text, and subscribers receive both.
                string errorString = GarraRex.Helper.ParseErrorCode(err);
                OnErrorEvent(this, err, errorString);
            }
            return;
        }
        private void m_ic_OnConnected(object sender)
        {
        }
        /// <summary>
        /// Clearing both flags lets Connect and the login methods proceed again, and the drop is
        /// reported to subscribers as SERVER_DOWN.
        /// </summary>
        private void m_ic_OnDisconnected(object sender)
        {
            m_connected = false;
            m_userLoggedIn = false;

            if (OnErrorEvent != null)
            {
                OnErrorEvent(this, (int)ErrorCode.SERVER_DOWN, GarraRex.Helper.ParseErrorCode((int)ErrorCode.SERVER_DOWN));
            }
            return;
        }
        /// <summary>
        /// m_connected is set here rather than in Connect, so Connect keeps accepting calls until
        /// this handler runs.
        /// </summary>
        private void m_ic_OnLogin(object sender)
        {
            m_connected = true;
            // "NULL" is the sentinel for an unset client ID, and the registry is read only then.
            // If the value is missing, GetValue returns "NULL" again, so the read repeats on the
            // next login.
            if (m_clientID.Equals("NULL"))//not set yet
            {
                // The key is opened read-only; OpenSubKey returns null when the key does not
                // exist.
                using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\sureSIGHTVV\\IC", false))
                {
                    if (regKey != null)
                    {
                        // Value names are prefixed with m_clientType, so each client type keeps
                        // its own pair. For example, with m_clientType "Viewer" the values read
                        // are "ViewerClientID" and "ViewerRANDNUM".
                        m_clientID = (string)regKey.GetValue(m_clientType + "ClientID", "NULL");
                        m_serverNameRandomNum = (string)regKey.GetValue(m_clientType + "RANDNUM", "0");
                    }
                    else
                    {
                        // Without the key, fixed defaults are used. A "0" keeps the
                        // Convert.ToInt32 call in SiteMatrixUserLogin parseable.
                        m_clientID = "1";
                        m_serverNameRandomNum = "0";
                    }
                }
            }

            if (OnConnectedEvent != null)
            {
                OnConnectedEvent(this);
            }
        }
        /// <summary>
        /// Forwards the registration flag.
        /// </summary>
        private void m_ic_OnUserRegisteredEvent(object sender, bool isRegistered)
        {
            if (OnUserRegisteredEvent != null)
            {
                OnUserRegisteredEvent(this, isRegistered);
            }
        }
        /// <summary>
        /// Acts only when OnDuplicatedCIDEvent has subscribers. On a duplicated client ID it
        /// removes the stored ID pair from the registry, so that m_ic_OnLogin falls back to
        /// defaults on a later start.
        /// </summary>
        private void m_ic_OnDuplicatedCIDEvent(object sender, bool isNotDuplicatedClientID)
        {
            if (OnDuplicatedCIDEvent != null)
            {
                // A true flag means the ID is unique; then nothing is deleted and only the event
                // is raised.
                if (isNotDuplicatedClientID == false)
                {
                    try
                    {
                        // Deleting values under LocalMachine needs administrator rights. Without
                        // them the process is restarted elevated, and the return skips raising the
                        // event.
                        if (!EnvironmentManager.GetIsAdmin())
                        {
                            EnvironmentManager.RestartElevated();
                            return;
                        }
                        else
                        {
                            // This is the key read in m_ic_OnLogin; registry key names ignore
                            // case, so "SOFTWARE" and "Software" resolve to the same key. It is
                            // opened writable here.
                            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\sureSIGHTVV\\IC", true))
                            {
                                if (regKey != null)
                                {
                                    // DeleteValue throws when a value is absent. The catch below
                                    // logs that, and the RANDNUM delete is then skipped.
                                    regKey.DeleteValue(m_clientType + "ClientID");
                                    regKey.DeleteValue(m_clientType + "RANDNUM");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GarraRex.DebugTools.DebugLog.WriteExceptionLineEx(this, ex.ToString(), "Error");
                    }
                }

                // Raised whether the ID was duplicated or not, except after an elevated restart.
                OnDuplicatedCIDEvent(this, isNotDuplicatedClientID);
            }
        }
        /// <summary>
        /// Issues a network connection and records its parameters. The connected state itself is
        /// set later, in m_ic_OnLogin.
        /// </summary>
        public int Connect(string ip, int port)
        {
            if (ip == null || ip.Equals(String.Empty))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            // Init runs lazily. Disconnect clears m_init, so a reconnect initialises again.
            if (!m_init)
            {
                Init(m_clientType);
            }
            // m_connected becomes true only in m_ic_OnLogin, so a second Connect before that
            // handler runs also passes this check.
            if (!m_connected)
            {
                m_ic.Connect(ip, port);
                // The stored parameters describe the remote connection. Clearing connectDatabase
                // and m_localAccess marks this as non-local, which IsConnected relies on.
                connectIP = ip;
                connectPort = port;
                connectDatabase = String.Empty;
                m_localAccess = false;
                // SUCCESS means the connect call was made, not that a connection exists.
                return (int)ErrorCode.SUCCESS;
            }

            return (int)ErrorCode.REQ_ALREADY_CONNECTED;
        }
        /// <summary>
        /// Acts only once m_ic_OnLogin has set m_connected; otherwise it returns REQ_NO_CONNECT.
        /// </summary>
        public int Disconnect()
        {
            if (m_connected)
            {
                DisconnectLocalDatabase();
                m_ic.Disconnect();
                // After Dispose the inner object needs Init again, which clearing m_init forces on
                // the next Connect.
                m_ic.Dispose();
                m_init = false;
                // Pending requests are forgotten, so replies for old ids find no entry and reach
                // no subscriber. m_connected itself is not cleared here.
                m_delegateHash.Clear();
                return (int)ErrorCode.SUCCESS;
            }
            return (int)ErrorCode.REQ_NO_CONNECT;
        }
        public string GetUserID()
        {
            return m_userID;
        }
        /// <summary>
        /// Both fields must be non-empty, and a second login is rejected while m_userLoggedIn
        /// holds.
        /// </summary>
        public int UserLogin(string user_name, string password)
        {
	        if ( user_name == null || user_name.Equals(String.Empty) )
	        {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
	        }
	        if ( password == null || password.Equals(String.Empty) )
	        {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
	        }

	        if ( !m_userLoggedIn )
	        {
		        UserInfoObj userobj = new UserInfoObj();
		        // Both credentials are encrypted before being placed in the parameter object. The
		        // plain values are kept in connectUserName and connectUserPassword.
		        Encryption enc = new Encryption();
		        userobj.user_name = enc.Encrypt(user_name);
		        userobj.password = enc.Encrypt(password);
		        userobj.isSpecialUser = 0;
                connectUserName = user_name;
                connectUserPassword = password;
		        // The m_ic.userlogin result is returned as is; m_userLoggedIn becomes true only
		        // when m_ic_OnUserLoginEvent runs.
		        return m_ic.userlogin(userobj.convertToCmsMsgParameters());
	        }

            return (int)ErrorCode.REQ_USER_ALREADY_LOGIN;
        }
        /// <summary>
        /// Logs in with a fixed administrator account, flagged through isSpecialUser = 1 instead of
        /// 0.
        /// </summary>
        public int SpecialUserLogin()
        {
        	if ( !m_userLoggedIn )
	        {
                Encryption encryption = new Encryption();
                UserInfoObj user_obj = new UserInfoObj();
                user_obj.user_name = encryption.Encrypt("administrator"); 
                user_obj.password = encryption.Encrypt("<special-user-password>");
                user_obj.isSpecialUser = 1;
                connectUserName = "administrator";
                connectUserPassword = "<special-user-password>";
                return m_ic.userlogin(user_obj.convertToCmsMsgParameters());
	        }
		
	        return (int)ErrorCode.REQ_USER_ALREADY_LOGIN;
        }

        /// <summary>
        /// Like SpecialUserLogin, but it also sends the client ID and random number loaded in
        /// m_ic_OnLogin. Without that load, m_clientID still holds its sentinel.
        /// </summary>
        public int SiteMatrixUserLogin()
        {
            if (!m_userLoggedIn)
            {
                Encryption encryption = new Encryption();
                UserInfoObj user_obj = new UserInfoObj();
                user_obj.user_name = encryption.Encrypt("administrator");
                user_obj.password = encryption.Encrypt("<special-user-password>");
                user_obj.isSpecialUser = 1;
                user_obj.clientID = m_clientID;
                // Convert.ToInt32 throws FormatException for a non-numeric m_serverNameRandomNum;
                // the registry defaults in m_ic_OnLogin supply "0".
                user_obj.randomNum = Convert.ToInt32(m_serverNameRandomNum);
                connectUserName = "administrator";
                connectUserPassword = "<special-user-password>";
                return m_ic.userlogin(user_obj.convertToCmsMsgParameters());
            }

            return (int)ErrorCode.REQ_USER_ALREADY_LOGIN;
        }

        /// <summary>
        /// Clears the user IDs and disconnects. m_userLoggedIn is cleared in m_ic_OnDisconnected,
        /// not here, so UserLogin returns REQ_USER_ALREADY_LOGIN until that handler runs.
        /// </summary>
        public int UserLogout()
        {
	        if ( m_userLoggedIn )
	        {
                m_userID = "";
                m_groupID = "";
                DisconnectLocalDatabase();
                m_ic.Disconnect();

		        return (int)ErrorCode.SUCCESS;
	        }
	        return (int)ErrorCode.REQ_NO_LOGIN;
        }
        public int GetCurrentTxerConnections()
        {
            // Requires a completed login.
            if (m_userLoggedIn)
            {
                return m_ic.getCurrentTxers();
            }
                return (int)ErrorCode.REQ_NO_LOGIN;
        }

        /// <summary>
        /// TSP asks CMS that this connection is a manul disconnect
        /// </summary>
        /// <returns></returns>
        public int SendIsManualDisconnect()
        {
            if (m_userLoggedIn)
            {
                // This request carries no parameters, so an empty list is sent.
                ArrayList emptyParameters = new ArrayList();
                return m_ic.SendIsManualDisconnect(emptyParameters);
            }
            return (int)ErrorCode.REQ_NO_LOGIN;
        }

        /// <summary>
        /// Both arguments are checked before login state, so invalid input returns
        /// REQ_INVALID_ARGUMENT even when logged out.
        /// </summary>
        public int GetFreeServer(Delegate del, string site_id)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (site_id == null || site_id.Equals(String.Empty))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }

            if (m_userLoggedIn)
            {
                int message_id = m_ic.getFreeServer(site_id);

                // Only a positive return is kept as a key for del, which the server-list
                // dispatcher later matches by target.
                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
                return message_id;
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }
        /// <summary>
        /// No login check is made; the lock flag is passed straight through.
        /// </summary>
        public int LockSite(string site_id, bool lock_value)
        {
            if (site_id == null || site_id.Equals(String.Empty))
            {
		        return (int)ErrorCode.REQ_INVALID_ARGUMENT;
	        }
	        return m_ic.locktxer(site_id,lock_value);
        }
        /// <summary>
        /// m_userID is passed as the requester and is empty after UserLogout.
        /// </summary>
        public int DisconnectTxFromServer(string site_id)
        {
            if (site_id == null || site_id.Equals(String.Empty))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            return m_ic.disconnectFromServer(site_id, m_userID);
        }

        /// <summary>
        /// An empty parameter list is sent, unlike GetServerByID, which sends a ServerID.
        /// </summary>
        public int GetServer(Delegate del)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (m_userLoggedIn)
            {
                int message_id = m_ic.getServer(new ArrayList());

                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
                return message_id;
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }

        /// <summary>
        /// server_id is not validated. A ServerObj with only ServerID set is converted into the
        /// request parameters.
        /// </summary>
        public int GetServerByID(Delegate del, string server_id)
        {
	        if ( del == null )
	        {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
	        }


	        ServerObj serverobj = new ServerObj();
	        serverobj.ServerID = server_id;
	        if ( m_userLoggedIn )
	        {
		        int message_id = m_ic.getServer(serverobj.convertToCmsMsgParameters());

                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
		        return message_id;
	        }
	        else
	        {
                return (int)ErrorCode.REQ_NO_LOGIN;
	        }
        }
        /// <summary>
        /// Login is checked before the arguments, so a logged-out caller with bad arguments gets
        /// REQ_NO_LOGIN. list is passed on unchecked and may be null.
        /// </summary>
        public int ReplyGetAllSiteEventStatusInAllSiteMatrix(string siteMatrixID, string nm_id, List<SiteMatrixEventStatusObj> list)
        {
            if (!m_userLoggedIn)
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
            if (String.IsNullOrEmpty(siteMatrixID) || String.IsNullOrEmpty(nm_id))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            return m_ic.ReplyGetAllSiteEventStatusInAllSiteMatrix(siteMatrixID, nm_id, list);
        }
        /// <summary>
        /// Same guard order as the event status reply.
        /// </summary>
        public int ReplyGetAllSiteConnectionErrorInAllSiteMatrix(string siteMatrixID, string nm_id, List<SiteMatrixConnectionErrorObj> list)
        {
            if (!m_userLoggedIn)
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
            if (String.IsNullOrEmpty(siteMatrixID) || String.IsNullOrEmpty(nm_id))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            return m_ic.ReplyGetAllSiteConnectionErrorInAllSiteMatrix(siteMatrixID, nm_id, list);
        }

        /// <summary>
        /// A null obj is rejected, together with an empty siteMatrixID.
        /// </summary>
        public int SendASiteConnectionErrorChangedInASiteMatrix(string siteMatrixID, SiteMatrixConnectionErrorObj obj)
        {
            if (!m_userLoggedIn)
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
            if (String.IsNullOrEmpty(siteMatrixID) || obj == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            return m_ic.SendASiteConnectionErrorChangedInASiteMatrix(siteMatrixID, obj);
        }
        /// <summary>
        /// Same checks as the connection error variant.
        /// </summary>
        public int SendASiteEventStatusChangedInASiteMatrix(string siteMatrixID, SiteMatrixEventStatusObj obj)
        {
            if (!m_userLoggedIn)
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
            if (String.IsNullOrEmpty(siteMatrixID) || obj == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            return m_ic.SendASiteEventStatusChangedInASiteMatrix(siteMatrixID, obj);
        }

        /// <summary>
        /// Filters by the group stored at login and passes m_maxNumOfOnvifSiteAllowed along.
        /// Calling this before m_ic_OnUserLoginEvent runs is blocked by the login check.
        /// </summary>
        public int GetSite(Delegate del)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (m_userLoggedIn)
            {              
                int message_id = m_ic.getSiteByGroup(m_groupID, m_maxNumOfOnvifSiteAllowed);
                    
                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
                return message_id;
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }

        /// <summary>
        /// Passes siteID through with no validation or login check.
        /// </summary>
        public int GetSiteEvent(string siteID)
        {
            return m_ic.getSiteEvent(siteID);
        }

        /// <summary>
        /// Neither login nor query is checked; only del must be present.
        /// </summary>
        public int GetDataByQuery(Delegate del, string query)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }


            int message_id = m_ic.getDataByQuery(query);

            if (message_id > 0)
                m_delegateHash.Add(message_id, del);
            return message_id;
            
        }

        /// <summary>
        /// Get System Info from SystemInfo table
        /// Input: del, Query string which defines what kind of needs
        /// </summary>
        /// <param name="del"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public int GetSystemInfo(Delegate del, string query)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }

            int message_id = m_ic.getSystemInfo(query);

            if (message_id > 0)
                m_delegateHash.Add(message_id, del);
            return message_id;
        }

        /// <summary>
        /// IC asks CMS about connection info from ConnectionInfo Table
        /// </summary>
        /// <returns></returns>
        public int GetConnectionInfo()
        {
            return m_ic.getConnectionInfo();
        }
        /// <summary>
        /// An empty parameter list asks for sites without a filter, whereas the other getSite
        /// callers add Customer_ID, Site_ID or Serial_Num.
        /// </summary>
        public int GetAllSites(Delegate del)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (m_userLoggedIn)
            {
                int message_id = m_ic.getSite(new ArrayList());

                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
                return message_id;
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }
        /// <summary>
        /// IC ask for all customers and sites
        /// </summary>
        /// <param name="del"></param>
        /// <returns></returns>
        public int GetIncludeDeletedSite(Delegate del)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (m_userLoggedIn)
            {
                int message_id = m_ic.getIncludeDeletedSite(new ArrayList());

                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
                return message_id;
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }
        /// <summary>
        /// IC ask for one customer's sites
        /// </summary>
        /// <param name="del"></param>
        /// <param name="customer_id"></param>
        /// <returns></returns>
        public int GetSiteByCustomer(Delegate del, string customer_id)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (customer_id == null || customer_id.Equals(String.Empty))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }

            if (m_userLoggedIn)
            {
                // Customer_ID is the single filter parameter.
                ArrayList param_array = new ArrayList();
                param_array.Add(new GarraRex.CmsMsg.Parameter("Customer_ID", customer_id));

                int message_id = m_ic.getSite(param_array);
                if (message_id > 0)
                    m_delegateHash.Add(message_id, del);
                return message_id;
            }
            else
            {
                return (int)ErrorCode.REQ_NO_LOGIN;
            }
        }
        /// <summary>
        /// Builds a Site_ID filter. Unlike the other site getters, exceptions are caught, logged
        /// and turned into a return value.
        /// </summary>
        public int GetSiteById(Delegate del, string site_id)
        {
            if (del == null)
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            if (site_id == null || site_id.Equals(String.Empty))
            {
                return (int)ErrorCode.REQ_INVALID_ARGUMENT;
            }
            try
            {
                if (m_userLoggedIn)
                {
                    SiteObj siteobj = new SiteObj();
                    siteobj.SiteID = site_id;
                    ArrayList param_array = new ArrayList();
                    // Only the Site_ID parameter is sent; siteobj is not part of the request.
                    param_array.Add(new GarraRex.CmsMsg.Parameter("Site_ID", site_id));
                    int message_id = m_ic.getSite(param_array);
                    if (message_id > 0)
                        m_delegateHash.Add(message_id, del);
                    return message_id;
                }
                else
                {
                    return (int)ErrorCode.REQ_NO_LOGIN;
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this,ex);
                // 0 is not above 0, so callers checking for a positive id treat it as failure, and
                // no delegate has been stored.
                return 0;
            }
            
        }
    }
}
