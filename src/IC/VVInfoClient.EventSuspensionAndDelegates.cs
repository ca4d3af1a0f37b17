/*
 * Wraps calls on m_ic for event suspension, database version checks, log maintenance, account
 * checks and people counting, and declares delegate types for callbacks. Each wrapper either
 * builds an ArrayList of named Parameter entries or passes its arguments straight through, then
 * returns m_ic's result unchanged. The suspension and account methods first return eUSER_NOT_LOGIN
 * when m_userLoggedIn is false, while the version, maintenance and people counting calls skip that
 * check. The shown methods only read the instance state m_userLoggedIn, m_clientType and
 * m_groupID.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using static GarraRex.CmsMsg;
using CalroZa;
using GarraRex.Objects;
using System.Collections.Generic;
using System.Drawing;
using VideoViewXml;

namespace IC
{
    public partial class VVInfoClient
    {
        /// <summary>
        /// Flattens the sensors into one list with five entries per sensor in a fixed order:
        /// SiteID, SensorType, SensorID, SuspensionTime and SensorName. Two sensors give ten
        /// entries. An empty list still sends an empty parameter list once the login check passes.
        /// A null list or a null SensorName throws before anything is sent.
        /// </summary>
        public int AddEventSuspensionTime(List<EventSuspensionSensorObj> sensorObjList)
        {
            // Returns before any parameters are built, so nothing reaches m_ic when no user is
            // logged in.
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            ArrayList parameters = new ArrayList();
            foreach (EventSuspensionSensorObj sensor in sensorObjList)
            {
                parameters.Add(new Parameter("SiteID", sensor.SiteID.ToString()));
                // The enum is cast to int, so the entry carries its number rather than the member
                // name.
                parameters.Add(new Parameter("SensorType", ((int)sensor.SensorType).ToString()));
                parameters.Add(new Parameter("SensorID", sensor.ID.ToString()));
                // The expiry is written as year, month and day digits, a space, and then 24-hour
                // time with seconds. The format drops the DateTime's Kind, so no time zone goes
                // with the value.
                parameters.Add(new Parameter("SuspensionTime", sensor.ExpiryTime.ToString("yyyyMMdd HH:mm:ss")));
                parameters.Add(new Parameter("SensorName", sensor.SensorName.ToString()));
            }
            return m_ic.AddEventSuspensionTime(parameters);
        }

        /// <summary>
        /// Uses the same per-sensor grouping as the add call but with four entries, leaving out
        /// SuspensionTime. Each sensor is identified only by site, type, ID and name.
        /// </summary>
        public int DeleteEventSuspensionTime(List<EventSuspensionSensorObj> sensorObjList)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            ArrayList parameters = new ArrayList();
            foreach (EventSuspensionSensorObj sensor in sensorObjList)
            {
                parameters.Add(new Parameter("SiteID", sensor.SiteID.ToString()));
                parameters.Add(new Parameter("SensorType", ((int)sensor.SensorType).ToString()));
                parameters.Add(new Parameter("SensorID", sensor.ID.ToString()));
                parameters.Add(new Parameter("SensorName", sensor.SensorName.ToString()));
            }
            return m_ic.DeleteEventSuspensionTime(parameters);
        }

        /// <summary>
        /// Passes a single SiteID entry to the same m_ic call the per-sensor delete uses, with no
        /// sensor-level entries at all.
        /// </summary>
        public int DeleteEventSuspensionTimeBySiteID(int siteID)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            ArrayList parameters = new ArrayList();
            parameters.Add(new Parameter("SiteID", siteID.ToString()));
            return m_ic.DeleteEventSuspensionTime(parameters);
        }

        /// <summary>
        /// Sends an empty parameter list. The int returned is m_ic's result code, not the
        /// suspension data itself.
        /// </summary>
        public int GetEventSuspensionTime()
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            ArrayList parameters = new ArrayList();
            return m_ic.GetEventSuspensionTime(parameters);
        }

        /// <summary>
        /// Returns the stored m_clientType with no login check.
        /// </summary>
        public string getClientType()
        {
            return m_clientType;
        }

        /// <summary>
        /// Needs no login. The version string is wrapped as a DBVersion entry, and m_ic's int
        /// result is returned as is.
        /// </summary>
        public int CheckDBVersion(string version)
        {
            ArrayList parameters = new ArrayList();
            parameters.Add(new Parameter("DBVersion", version));
            return m_ic.CheckDBVersion(parameters);
        }

        /// <summary>
        /// Neither maintenance call checks login or returns a result, so the caller gets no status
        /// back from them.
        /// </summary>
        public void MaintainLogTables()
        {
            m_ic.MaintainLogTables();
        }

        public void MaintainSiteCheckLog()
        {
            m_ic.MaintainSiteCheckLog();
        }

        /// <summary>
        /// Requires an existing login before checking credentials. The username goes in plain, and
        /// only the password passes through Encryption.Encrypt before it is added.
        /// </summary>
        public int CheckUserAccount(string username, string password)
        {
            if (!m_userLoggedIn)
                return (int)ReturnCode.eUSER_NOT_LOGIN;

            ArrayList parameters = new ArrayList();
            parameters.Add(new Parameter("User_Name", username));
            // A new Encryption instance is created on every call.
            Encryption encryption = new Encryption();
            parameters.Add(new Parameter("User_Password", encryption.Encrypt(password)));
            return m_ic.CheckUserAccount(parameters);
        }

        /// <summary>
        /// Has no login check. The arguments go straight through in order, with m_groupID from this
        /// instance inserted between the end time and the sort order.
        /// </summary>
        public int GetPeopleCountingLog(string customerID, string site_id, string camID, DateTime startdatetime, DateTime enddatetime, string sortOrder)
        {
            return m_ic.GetPeopleCountingLog(customerID, site_id, camID, startdatetime, enddatetime, m_groupID, sortOrder);
        }

        /// <summary>
        /// Most of these delegate types take the sender first and then the received payload. Many
        /// also add a msg_id int alongside the data.
        /// </summary>
        public delegate void ErrorReceivedEvent(object sender, int errorCode, string exceptionMessage);
        public delegate void GetNothingEvent(object sender);
        public delegate void FileEvent(object sender, string filename);
        public delegate void ReportEvent(object sender, string filename);
        public delegate void NXRInsertEvent(object sender, string newID, string nxr_name);
        public delegate void NXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings);
        public delegate void NXRReceivedEvent(object sender, NXR[] nxrs);
        public delegate void NXRUpdatedAck(object sender);
        public delegate void NXRDeletedAck(object sender);
        public delegate void SiteInsertedEvent(object sender, string new_site_id); 
        public delegate void SiteUpdatedEvent(object sender, string updated_site_id, ArrayList parameters); 
        public delegate void SiteMatrixUpdatedEvent(object sender, VideoQuality videoQuality);
        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj);
        public delegate void IncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj); 
        public delegate void DeleteSiteReceivedEvent(object sender, string siteID);
        /// <summary>
        /// Carries site, camera and group IDs as three separate arrays, with camera IDs as ints and
        /// the others as strings.
        /// </summary>
        public delegate void CameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID);
        public delegate void AccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id);
        public delegate void CameraNameListReceivedEvent(object sender, CameraNameList[] listsObjs);
        public delegate void CustomerReceivedEvent(object sender, List<CustomerObj> customerObjList);
        /// <summary>
        /// Carries a cmd string next to the DataSet, so one handler type can tell results apart by
        /// command.
        /// </summary>
        public delegate void DataSetEvent(object sender, string cmd, DataSet ds);
        public delegate void ConnectionStatusBroadcastMsgReceivedEvent(object sender, BroadcastingMsg msg);
        public delegate void SystemInfoChangedBroadcastReceivedEvent(object sender, BroadcastingMsg msg);
        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj);
        public delegate void ContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id);
        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id);
        public delegate void KeyHolderReceivedEvent(object sender, KeyHolderObj[] contactpersonobj, int msg_id);
        public delegate void SiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id);
        public delegate void GlobalSiteCheckResultEvent(object sender, bool hasFailedSites);
        public delegate void SiteCheckDataSetEvent(object sender, string cmd, DataSet ds);
        public delegate void BookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks);
        /// <summary>
        /// Group IDs and group names arrive as two separate string arrays plus a msg_id.
        /// </summary>
        public delegate void GroupInfoReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id);
        public delegate void SiteEventsReceviedEvent(object sender, string siteID, ArrayList eventsList);
        public delegate void CameraImageReceivedEvent(object sender, CameraObj cam);
        public delegate void CameraObjLogReceivedEvent(object sender, CameraObj[] images);
        public delegate void AlarmImageLogReceivedEvent(object sender, AlarmImage[] images);
        public delegate void NewAlarmImageLogReceivedEvent(object sender, AlarmImage image);   
        public delegate void DefaultSiteMapReceivedEvent(object sender, DataSet db);
        public delegate void SiteMapReceivedEvent(object sender, SiteMapObj[] ds);
        public delegate void SiteMapPictureReceivedEvent(object sender, string filename, string mapID);
        public delegate void SiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index);
        public delegate void SiteMapDataFileEvent(object sender, string filename, string mapID);
        public delegate void SiteMapInsertedEvent(object sender, string new_site_id);
        public delegate void SiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID);
        public delegate void VideoViewXMLFileReceivedEvent(object sender, string filename, string ID);
        /// <summary>
        /// Unlike VideoViewXMLFileReceivedEvent, this carries both a source and a destination file
        /// name and an int ID instead of a string one.
        /// </summary>
        public delegate void MatrixVideoViewXMLFileReceivedEvent(object sender, string srcFileName, string destFileName, int ID, int msg_id);
        public delegate void ReportCountEvent(object sender, int count);
        public delegate void UpdateDBSyncErrorEvent(object sender, string errorCode);
        public delegate void SupportToolSQLDataReceivedEvent(object sender, System.Data.DataSet ds);
        public delegate void UserInfoReceivedEvent(object sender, GarraRex.Objects.UserInfoObj[] users, int msg_id);
        public delegate void UserRightEvent(object sender, int[] rights);
        public delegate void UserLoginEvent(object sender, string user_id, string group_id);
        public delegate void CheckUserAccountReceivedEvent(object sender, bool isCorrect, int groupID);
        public delegate void ConnectEvent(object sender);
        public delegate void ConnectFailEvent(object sender);
        public delegate void UpdateSysStatusEvent(object sender);
        public delegate void LostSiteCountReceivedEvent(object sender, int lostsite, int allsite);
        public delegate void AllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public delegate void SystemInfoReceivedEvent(object sender, SystemInfoObj systemInfo);
        public delegate void AllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public delegate void AllOnlineSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        /// <summary>
        /// Acks come in two shapes. This one and UpdateSiteMatrixAckReceivedEvent report an int
        /// errorCode, while the other site matrix and video view acks report only a bool isSuccess.
        /// </summary>
        public delegate void GetAllOnlineSiteMatrixAckReceivedEvent(object sender, int errorCode);
        public delegate void SiteMatrixSpotSettingReceivedEvent(object sender, SiteMatrixSpotSettingInfo[] siteMatrixSpotSettings);
        public delegate void SiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix);
        public delegate void SiteMatrixCountReceivedEvent(object sender, int count);
        /// <summary>
        /// Column names arrive as one string, while the row data comes as a string array.
        /// </summary>
        public delegate void DataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id);
        public delegate void UpdateSiteMatrixAckReceivedEvent(object sender, int errorCode);
        public delegate void GetSiteMatrixAckReceivedEvent(object sender, bool isSuccess);
        public delegate void UpdateMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess);
        public delegate void GetMatrixVideoViewFileAckReceivedEvent(object sender, bool isSuccess);
        public delegate void UpdateMatrixVideoViewFileAckReceivedEvent(object sender, bool isSuccess);
        public delegate void TxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj);

        public delegate void MyVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes);
        public delegate void MyVideoViewInsertedEvent(object sender, string new_id);
        public delegate void MyVideoViewTreeViewReceivedEvent(object sender, TreeView treeView);
        public delegate void GroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViewNodes);
        public delegate void GroupVideoViewInsertedEvent(object sender, string new_id);
        public delegate void GroupVideoViewTreeViewReceivedEvent(object sender, TreeView treeView);
        public delegate void EventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings);
        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
        public delegate void SystemSettingsUpdatedEvent(object sender);
        public delegate void TxerConnectionReportedEvent(object sender, TxerBroadcastConnObj txconnobj);
        //for TxEr
        public delegate void TxerReadyEvent(object sender, string server_id, string site_id, string ip, short port);
        /// <summary>
        /// The error code here is a short, unlike the int codes in ErrorReceivedEvent and the site
        /// matrix acks.
        /// </summary>
        public delegate void TxerErrorEvent(object sender, string site_id, string site_name, short errorCode);
        public delegate void TxerRefreshEvent(object sender);
        //Support IP-Cam
        public delegate void GetSiteACameraImageDataEvent(SiteCameraImageInfo siteCameraImageInfo, Image image);

        /// <summary>
        /// This delegate and GetSiteACameraImageDataEvent take no sender, so handlers get only the
        /// image info list or the info paired with its Image.
        /// </summary>
        public delegate void GetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList);

        /// <summary>
        /// The add and delete acks report just a bool, so a handler learns whether the call
        /// succeeded but not which sensors were affected.
        /// </summary>
        public delegate void AddEventSuspenrionTimeReturnEvent(object sender, bool isSuccess);
        public delegate void DeleteEventSuspenrionTimeReturnEvent(object sender, bool isSuccess);
        public delegate void EventSuspensionTimeReceivedEvent(object sender, List<EventSuspensionSensorObj> eventSuspensionSensorObjList);

        /// <summary>
        /// Carries the rights as a Dictionary from int to uint, plus a msg_id.
        /// </summary>
        public delegate void GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id);
        public delegate void UpdateUserGroupIndividualSwitchMonitoringRightEvent(object sender);

        /// <summary>
        /// Patrol schedule data arrives either as a whole DataSet with a msg_id or, in the Table
        /// variants below, as a single DataTable without one.
        /// </summary>
        public delegate void AllPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule);
        public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule);
        public delegate void PatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable);
        public delegate void PatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void PatrolScheduleBroadcastMsgReceivedEvent(object sender, SiteMatrixPatrolScheduleMsg msg);
        
        public delegate void PatrolEnableSettingTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolScheduleTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolViewListTableReceivedEvent(object sender, DataTable dt);
        
        public delegate void PatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID);

        public delegate void SiteMatrixPatrolScheduleTableReceivedEvent(object sender, DataTable dt);
        public delegate void SiteMatrixPatrolViewListTableReceivedEvent(object sender, DataTable dt);
        public delegate void SiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch);

        public delegate void AlteredPatrolScheduleEvent(object sender);

        public delegate void StandbyUnitSettingsReceivedEvent(object sender, bool isStandbyUnit, bool isActive);

        public delegate void GetConnectionInfoReceivedEvent(object sender, ArrayList componentList);
        public delegate void SiteListReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void ViewListReceivedEvent(object sender, DataSet ds, int msg_id);

        /// <summary>
        /// Like the image data delegates, these take no sender and pair the SiteCameraImageInfo
        /// with a success flag.
        /// </summary>
        public delegate void DeleteSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess);
        public delegate void UpdateSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess);
        public delegate void GetNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfo);
        public delegate void GetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList);
        public delegate void DeleteNXRSiteRecordingInfoAck(object sender, bool isSuccess);
        public delegate void DeleteAllNXRSiteRecordingInfoAck(object sender, bool isSuccess);
        public delegate void UpdateNXRSiteRecordingInfoAck(object sender, bool isSuccess);
        public delegate void InsertNXRSiteRecordingInfoAck(object sender, bool isSuccess);

        public delegate void GetNXRSiteRecordingTemplateInfoReceivedEvent(object sender, NXRSiteRecordingTemplateInfo templateInfo);
        public delegate void GetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo);
        public delegate void DeleteNXRRecordingTemplateInfoAck(object sender, bool isSuccess);
        public delegate void UpdateNXRRecordingTemplateInfoAck(object sender, bool isSuccess);
        public delegate void InsertNXRRecordingTemplateInfoAck(object sender, bool isSuccess);
        public delegate void DeleteAllNXRRecordingTemplateInfoAck(object sender, bool isSuccess);

        /// <summary>
        /// Both deliver NXR IDs as an int array.
        /// </summary>
        public delegate void GetNXRIDbySiteIDReceived(object sender, int[] NXR_IDs);
        public delegate void GetNXRIDbySiteSerialNoReceived(object sender, int[] NXR_IDs);
        public delegate void EnableSSEvent(object sender, bool enable);

        /// <summary>
        /// Reports the site matrix ID, matrix video view ID and mode as ints.
        /// </summary>
        public delegate void SyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode);

        public delegate void SiteMapPreviewFileEvent(object sender, string filename, string mapID);

        /// <summary>
        /// Takes no sender, only the DataSet, so handlers cannot tell from the arguments which
        /// client raised it.
        /// </summary>
        public delegate void GetPeopleCountingLogReceivedEvent(DataSet ds);

        //Site Check
        public delegate void GetSiteCheckResultReceviedEvent(object sender, string siteID, int siteCheckResult);
        public delegate void RequestToDoSiteCheckEvent(object sender);
        public delegate void SiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj);
        public delegate void SiteCheckListReceivedEvent(object sender, DataSet ds);

        /// <summary>
        /// The reply delivers a List for one siteMatrixID, while
        /// ASiteConnectionErrorChangedInASiteMatrix delivers a single object. The siteMatrixID is a
        /// string here but an int in SyncSiteMatrixAckReceivedEvent.
        /// </summary>
        public delegate void ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixConnectionErrorObj> list);
        public delegate void ASiteConnectionErrorChangedInASiteMatrix(object sender, string siteMatrixID, SiteMatrixConnectionErrorObj siteMatrixConnectionErrorObj);

        /// <summary>
        /// Follows the same pattern as the connection error delegates, a full list for one matrix
        /// and then single changes, applied here to event status.
        /// </summary>
        public delegate void ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixEventStatusObj> list);
        public delegate void ASiteEventStatusChangedInASiteMatrix(object sender, string siteMatrixID, SiteMatrixEventStatusObj siteMatrixEventStatusObj);

        public delegate void AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, List<SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList);

        //Get Site matrix downtime list
        public delegate void GetSiteMatrixLostListReceivedEvent(object sender, string[] siteMatrixLostList);

        public delegate void ReferencePictureBroadcastReceivedEvent(object sender, ReferencePictureMsg msg);
        public delegate void XMLUpdatedBroadcastReceivedEvent(object sender, XMLUpdatedBroadcastMsg msg);

        public delegate void GetSiteNetworkTypeListReceivedEvent(object sender, DataSet ds);
        public delegate void UpdateSiteNetworkTypeListReceivedEvent(object sender);

        //Site Matrix Downtime Notification Broadcast
        public delegate void SiteMatrixLostBroadcastMsgReceivedEvent(object sender, SiteMatrixLostBroadcastMsg msg);

        /// <summary>
        /// Full screen mode changes arrive as a SiteMatrixFullScreenModeMsg alongside the sender.
        /// </summary>
        public delegate void FullScreenModeBroadcastMsgReceivedEvent(object sender, SiteMatrixFullScreenModeMsg fullscreenModeMsg);

        public delegate void SpotAssociationChangedBroadcastReceivedEvent(object sender, SiteMatrixSpotAssociationBroadcastMsg msg);
    }
}
