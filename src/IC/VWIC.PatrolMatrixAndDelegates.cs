/*
 * Extends the partial VWIC class with delegate types for the events it raises and with thin
 * request methods that pass named parameter lists to sendInfoCmd under short command strings.
 * Because the delegates are nested, outside code refers to them as VWIC.XxxEvent. Delegates with
 * identical signatures remain distinct types that cannot be assigned to one another.
 * GetAllViewListByPatrolSchedule is the only method that builds its own parameter list.
 */
using System.Collections.Generic;
using System.Collections;
using GarraRex.Objects;
using GarraRex.CmsMsg;
using System.Data;
using VideoViewXml;

namespace IC
{
    public partial class VWIC : ICControl {
        /// <summary>
        /// response of "getAllViewListByPatrolSchedule" in MonitorPatrolSchedule
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="monitorPatrolSch"></param>
        public delegate void SiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch);

        /// <summary>
        /// Sends two requests with the same parameters: a MonitorID entry followed by one
        /// PatrolScheduleID entry per schedule. For example, monitor 7 with schedules 3 and 5
        /// yields MonitorID=7, PatrolScheduleID=3, PatrolScheduleID=5 for both getAllVLbySch and
        /// getAllSLbySch. Only the second call's return value reaches the caller; the first result
        /// is discarded.
        /// </summary>
        public int GetAllViewListByPatrolSchedule(MonitorPatrolSchedule monitorPatrolSch) {
            ArrayList parameters = new ArrayList();
            Parameter p = new Parameter("MonitorID", monitorPatrolSch.MonitorID.ToString());
            parameters.Add(p);
            //stored all patrol sch id under this monitor
            for (int i = 0; i < monitorPatrolSch.PatrolScheduleList.Count; i++) {
                p = new Parameter("PatrolScheduleID", monitorPatrolSch.PatrolScheduleList[i].ID);
                parameters.Add(p);
            }
            sendInfoCmd("getAllVLbySch", parameters);

            // The second command gets its own new ArrayList rather than the instance already
            // passed to the first sendInfoCmd call.
            parameters = new ArrayList();
            p = new Parameter("MonitorID", monitorPatrolSch.MonitorID.ToString());
            parameters.Add(p);
            //stored all patrol sch id under this monitor
            for (int i = 0; i < monitorPatrolSch.PatrolScheduleList.Count; i++) {
                p = new Parameter("PatrolScheduleID", monitorPatrolSch.PatrolScheduleList[i].ID);
                parameters.Add(p);
            }
            return sendInfoCmd("getAllSLbySch", parameters);
        }

        /// <summary>
        /// ReportEvent and FileEvent have the same signature, a sender and a file name, but as
        /// separate delegate types a variable of one cannot be assigned to the other without
        /// wrapping.
        /// </summary>
        public delegate void ReportEvent(object sender, string filename);

        public delegate void FileEvent(object sender, string filename);

        public delegate void ReportCountEvent(object sender, int count);

        /// <summary>
        /// Carries two string arrays and a msg_id as separate arguments; nothing in the signature
        /// enforces equal array lengths.
        /// </summary>
        public delegate void AccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids,  int msg_id);

        /// <summary>
        /// Has the same shape as DataSetEvent below, a command string plus a DataSet, so one
        /// handler method can be subscribed separately to both event types.
        /// </summary>
        public delegate void SiteCheckDataSetEvent(object sender, string cmd, DataSet ds);

        public delegate void SiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID);

        public delegate void CheckIsNotDuplicatedNameReceivedEvent(object sender, bool isNotDuplicatedName);

        /// <summary>
        /// AddSiteMatrixAckReceivedEvent and AddMatrixVideoViewAckReceivedEvent both deliver the
        /// new record ID as an int, while the matching update acks differ: the site matrix one
        /// carries an int errorCode and the video view one a bool.
        /// </summary>
        public delegate void AddSiteMatrixAckReceivedEvent(object sender, int newID);

        public delegate void GetSiteMatrixAckReceivedEvent(object sender, bool isSuccess);

        public delegate void DeleteSiteMatrixAckReceivedEvent(object sender, bool isSuccess);

        public delegate void UpdateSiteMatrixAckReceivedEvent(object sender, int errorCode);

        /// <summary>
        /// Passes the site matrix ID, the matrix video view ID and the mode as plain ints in that
        /// order, so handlers must keep to that positional order.
        /// </summary>
        public delegate void SyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode);

        public delegate void AddMatrixVideoViewAckReceivedEvent(object sender, int newID);

        public delegate void MatrixVideoViewReceivedEvent(object sender, DataSet ds);

        public delegate void DeleteMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess);

        public delegate void UpdateMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess);

        public delegate void SiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix);

        /// <summary>
        /// The two Reply delegates share the sender and the siteMatrixID string but differ in list
        /// element type, so their handlers are not interchangeable.
        /// </summary>
        public delegate void ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixEventStatusObj> list);

        /// <summary>
        /// Has the same signature as GetAllSiteConnectionErrorInAllSiteMatrix: a sender and an
        /// nm_id string.
        /// </summary>
        public delegate void GetAllSiteEventStatusInAllSiteMatrix(object sender, string nm_id);

        public delegate void ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixConnectionErrorObj> list);

        public delegate void GetAllSiteConnectionErrorInAllSiteMatrix(object sender, string nm_id);

        /// <summary>
        /// The two Clear delegates take only a site ID string, with no site matrix ID argument.
        /// </summary>
        public delegate void ClearASiteEventInASiteMatrixEvent(object sender, string siteID);

        public delegate void ClearASiteConnectionErrorInASiteMatrixEvent(object sender, string siteID);

        public delegate void PatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable);

        /// <summary>
        /// PatrolScheduleReceivedEvent and ViewListReceivedEvent share the DataSet plus msg_id
        /// shape used by several other replies in this class.
        /// </summary>
        public delegate void PatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);

        public delegate void ViewListReceivedEvent(object sender, DataSet ds, int msg_id);

        public delegate void PatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID);

        /// <summary>
        /// Both ToBeDeleted delegates pass a string array named toBeDeletedSchedule; only the
        /// delegate type tells a handler whether the list is keyed by site or by view.
        /// </summary>
        public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule);

        public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule);

        /// <summary>
        /// Each wrapper from here on passes the caller's ArrayList unchanged to sendInfoCmd under a
        /// fixed command string and returns its int result, so the caller must add every Parameter
        /// the command expects.
        /// </summary>
        public int GetSiteMatrixPatrolSchedule(ArrayList parameters) {
            return sendInfoCmd("getSMPatrolSch", parameters);
        }

        public int UpdateStieMatrixPatrolEnableSetting(ArrayList parameters) {
            return sendInfoCmd("upSMPatrolEn", parameters);
        }

        public int GetNumOfCam(ArrayList parameters) {
            return sendInfoCmd("getNumOfCam", parameters);
        }

        public delegate void SupportToolSQLDataReceivedEvent(object sender, DataSet ds);

        public delegate void StandbyUnitSettingsReceivedEvent(object sender, bool isStandbyUnit, bool isActive);

        public delegate void BroadcastMsgEvent(object sender, ArrayList broadcastMsgList);

        /// <summary>
        /// Carries only a bool array without IDs, so any mapping of array positions to patrol
        /// schedules lies outside this signature.
        /// </summary>
        public delegate void SiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, bool[] smPatrolScheduleEnableList);

        public int GetAllSiteMatrixPatrolScheduleEnableSetting(ArrayList parameters) {
            return sendInfoCmd("getSMPSchEn", parameters);
        }

        public int BroadcastMsg(ArrayList parameters) {
            return sendInfoCmd("bcMsg", parameters);
        }

        /// <summary>
        /// Unlike the GetNumOfCam request, which takes a free-form ArrayList, this reply carries a
        /// typed int siteID and numOfCam.
        /// </summary>
        public delegate void NumofCamReceivedEvent(object sender, int siteID, int numOfCam);

        public delegate void AckHandleManualDisconnectEvent(object sender);

        public delegate void AlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id);

        public delegate void AllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);

        public delegate void BookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks);

        public delegate void CameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID);

        public delegate void CameraNameListReceivedEvent(object sender, CameraNameList[] list);

        public delegate void CameraObjLogReceivedEvent(object sender, CameraObj[] images);

        public delegate void CheckIsAdminUserEvent(object sender, bool isInAdminGroupUser);

        public delegate void ContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id);

        /// <summary>
        /// Adds a company string to the ContactPersonReceivedEvent signature; because the two are
        /// different shapes, a handler for one cannot subscribe to the other.
        /// </summary>
        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id);

        public delegate void CustomerReceivedEvent(object sender, List<CustomerObj> customerObjList, int msg_id);

        public delegate void DataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id);

        public delegate void DataSetEvent(object sender, string cmd, DataSet ds);

        public delegate void DefaultSiteMapReceivedEvent(object sender, DataSet ds);

        public delegate void DuplicatedCIDEvent(object sender, bool isNotDuplicatedClientID);

        public delegate void EventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings, int msg_id);

        public delegate void GetConnectionInfoReceivedEvent(object sender, ArrayList componentList);

        public delegate void GroupInfoReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id);

        public delegate void GroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViews);

        public delegate void IncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);

        public delegate void KeyHolderReceivedEvent(object sender, KeyHolderObj[] keyholderobj, int msg_id);

        public delegate void LostSiteCountReceivedEvent(object sender, int lostsite, int allsite);

        /// <summary>
        /// Takes the ID as an int, whereas VideoViewXMLFileReceivedEvent at the end of the class
        /// takes it as a string.
        /// </summary>
        public delegate void MatrixVideoViewXMLFileReceivedEvent(object sender, string filename, int ID, int msg_id);

        public delegate void MyVideoViewReceivedEvent(object sender, VideoViewNode[] videoViews);

        public delegate void NXRInsertEvent(object sender, string newID, string nxr_name);

        public delegate void NXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings);

        public delegate void NXRReceivedEvent(object sender, NXR[] nxrs);

        public delegate void NewAlarmImageLogReceivedEvent(object sender, AlarmImage image);

        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id);

        public delegate void ShowMonitorIdentityInSiteMatrixEvent(object sender, int type);

        public delegate void SiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj);

        public delegate void SiteCheckListReceivedEvent(object sender, DataSet ds);

        public delegate void SiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id);

        public delegate void SiteEventsReceviedEvent(object sender, string siteID, ArrayList eventsList);

        public delegate void SiteInsertedEvent(object sender, string new_site_id, int msg_id);

        public delegate void SiteMapDataFileEvent(object sender, string filename, string mapID);

        public delegate void SiteMapInsertedEvent(object sender, string new_map_id, int msg_id);

        public delegate void SiteMapPictureReceivedEvent(object sender, string filename, string mapID);

        public delegate void SiteMapPreviewFileEvent(object sender, string filename, string mapID);

        public delegate void SiteMapReceivedEvent(object sender, SiteMapObj[] ds);

        public delegate void SiteMatrixCountReceivedEvent(object sender, int count);

        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);

        public delegate void SystemInfoReceivedEvent(object sender, SystemInfoObj systemInfo);

        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);

        public delegate void TxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj);

        /// <summary>
        /// The four TxerConnection delegates share one signature with a TxerBroadcastConnObj, so a
        /// single handler method can be attached to the received, removed, reported and updated
        /// events alike.
        /// </summary>
        public delegate void TxerConnectionReceivedEvent(object sender, TxerBroadcastConnObj bconnobj);

        public delegate void TxerConnectionRemovedEvent(object sender, TxerBroadcastConnObj bconnobj);

        public delegate void TxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj);

        public delegate void TxerConnectionUpdatedEvent(object sender, TxerBroadcastConnObj bconnobj);

        /// <summary>
        /// The error code is a short here but a string in UpdateDBSyncErrorEvent, so the two cannot
        /// share a handler.
        /// </summary>
        public delegate void TxerErrorEvent(object sender, string site_id, string site_name, short errorCode);

        /// <summary>
        /// Passes the server ID, site ID and IP as strings and the port as a short, in that
        /// argument order.
        /// </summary>
        public delegate void TxerReadyEvent(object sender, string server_id, string site_id, string ip, short port);

        public delegate void TxerRefreshEvent(object sender);

        public delegate void UpdateDBSyncErrorEvent(object sender, string errorCode);

        public delegate void UpdateSysStatusEvent(object sender);

        public delegate void UserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id);

        public delegate void UserLoginEvent(object sender, string user_id, string group_id);

        public delegate void UserRegisteredEvent(object sender, bool isRegistered);

        public delegate void UserRightEvent(object sender, int[] rights);

        public delegate void VideoViewInsertEvent(object sender, string Id, VideoViewStyles.Style style, bool isGroup);

        /// <summary>
        /// Hands over a System.Windows.Forms.TreeView instance, so handlers work with a WinForms
        /// control and any use of it from another thread falls under WinForms threading rules.
        /// </summary>
        public delegate void VideoViewTreeViewReceivedEvent(object sender, System.Windows.Forms.TreeView treeView, bool isGroup);

        public delegate void VideoViewXMLFileReceivedEvent(object sender, string filename, string ID, int msg_id);
    }
}
