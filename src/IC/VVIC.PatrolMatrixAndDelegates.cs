/*
 * Sends many kinds of requests through sendInfoCmd: patrol schedules and views, site matrices and
 * their video views, NXR recording settings and templates, event settings, camera access,
 * suspension times, broadcasts and people counting logs. It also declares the delegate signatures
 * for reply handlers. Every int-returning method hands a fixed command name and an ArrayList of
 * Parameter objects to sendInfoCmd and returns that call's int unchanged. Most take a list the
 * caller has built; the camera access, people counting and patrol view list methods build it from
 * typed arguments. updateMatrixViewXMLFile also reads a local file, may send its bytes through
 * upload_Stream, and appends two parameters before sending. The two maintenance methods skip
 * sendInfoCmd and call m_requestProcessor directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using static GarraRex.CmsMsg;

using System.Windows.Forms;

using VideoViewXml;

using System.Data;
using GarraRex.Objects;
using System.Drawing;

namespace IC
{
    public partial class VVIC : ICControl
    {
        #region SiteMatrix - NXR Record Settings
        /// <summary>
        /// The caller's list goes through as it is, so the Parameter names, values and order are
        /// set only by the caller. The int result is not inspected here, and the other pass-through
        /// wrappers in this file follow the same rule.
        /// </summary>
        public int addNXRRecSetting(ArrayList parameters)
        {
            return sendInfoCmd("addNXRSetting", parameters);
        }
        public int updateNXRRecSetting(ArrayList parameters)
        {
            return sendInfoCmd("upNXRSetting", parameters);
        }
        public int getNXRRecSetting(ArrayList parameters)
        {
            return sendInfoCmd("reqNXRRecByNXR", parameters);
        }
        public int deleteNXRRecSetting(ArrayList parameters)
        {
            return sendInfoCmd("deleNXRSetting", parameters);
        }
        #endregion

        #region EventSetting
        /// <summary>
        /// The event setting wrappers follow the same pass-through pattern: one fixed command name
        /// per operation and a caller-built list.
        /// </summary>
        public int addEventSetting(ArrayList parameters)
        {
            return sendInfoCmd("addEventSetting", parameters);
        }
        public int getEventSettingRecord(ArrayList parameters)
        {
            return sendInfoCmd("reqEventSetting", parameters);
        }
        public int deleteEventSettingRecord(ArrayList parameters)
        {
            return sendInfoCmd("delEventSetting", parameters);
        }
        #endregion
        #region AccessCtrl
        /// <summary>
        /// Only Group_ID is sent, with no site or camera key, unlike the add and delete calls
        /// below, which send all three keys. The group_id value is not checked, so a null or empty
        /// id goes out unchanged.
        /// </summary>
        public int getCameraAccess_CtrlByGroup(string group_id)
        {
            ArrayList parameters = new ArrayList();
            Parameter pm = new Parameter("Group_ID", group_id);
            parameters.Add(pm);
            return sendInfoCmd("getCamAccess", parameters);
        }
        /// <summary>
        /// Sends Site_ID, Cam_ID and Group_ID in that order, and the camera number becomes text
        /// through ToString, so camId 12 is sent as "12". deleteCameraAccess_Ctrl builds the
        /// identical list, so an add and a later delete with the same arguments differ only in
        /// command name.
        /// </summary>
        public int insertCameraAccess_Ctrl(string site_id, string group_id, int camId)
        {
            ArrayList parameters = new ArrayList();
            // One local variable is reused for each Parameter. The list keeps the object that
            // existed at each Add, so reassigning pm afterwards leaves earlier entries as they
            // were.
            Parameter pm;

            pm = new Parameter("Site_ID", site_id);
            parameters.Add(pm);
            pm = new Parameter("Cam_ID", camId.ToString());
            parameters.Add(pm);
            pm = new Parameter("Group_ID", group_id);
            parameters.Add(pm);

            return sendInfoCmd("addCamAccess", parameters);
        }
        public int deleteCameraAccess_Ctrl(string site_id, string group_id, int camID)
        {
            ArrayList parameters = new ArrayList();
            Parameter pm;

            pm = new Parameter("Site_ID", site_id);
            parameters.Add(pm);
            pm = new Parameter("Cam_ID", camID.ToString());
            parameters.Add(pm);
            pm = new Parameter("Group_ID", group_id);
            parameters.Add(pm);
            return sendInfoCmd("delCamAccess", parameters);
        }
        #endregion
        #region PatrolSchedule
        /// <summary>
        /// Each patrol schedule operation maps to its own command name; the method chosen decides
        /// the command, and the list's content is still the caller's.
        /// </summary>
        public int AddPatrolSchedule(ArrayList parameters)
        {
            return sendInfoCmd("addPatrolSch", parameters);
        }

        public int DelPatrolSchedule(ArrayList parameters)
        {
            return sendInfoCmd("delPatrolSch", parameters);
        }

        /// <summary>
        /// Takes the same caller-built list shape as DelPatrolSchedule but sends a different
        /// command name, so picking the wrong one of the two changes the request even when the list
        /// is identical.
        /// </summary>
        public int DelPatrolScheduleWithoutSitesViews(ArrayList parameters)
        {
            return sendInfoCmd("delErrSch", parameters);
        }

        public int UpdatePatrolSchedule(ArrayList parameters)
        {
            return sendInfoCmd("upPatrolSch", parameters);
        }

        public int GetPatrolSchedule(ArrayList parameters)
        {
            return sendInfoCmd("getPatrolSch", parameters);
        }

        public int GetAllPatrolSchedule(ArrayList parameters)
        {
            return sendInfoCmd("getAPatrolSch", parameters);
        }

        public int GetPatrolScheduleTable(ArrayList parameters)
        {
            return sendInfoCmd("getPatrolSchTb", parameters);
        }

        public int GetSiteMatrixPatrolSchedule(ArrayList parameters)
        {
            return sendInfoCmd("getSMPatrolSch", parameters);
        }

        /// <summary>
        /// No ID comes back from this method itself; its int is sendInfoCmd's result, like every
        /// other wrapper here.
        /// </summary>
        public int GetBiggestPatrolScheduleID(ArrayList parameters)
        {
            return sendInfoCmd("getBPSchID", parameters);
        }
        #endregion

        #region PatrolView
        public int GetViewList(ArrayList parameters)
        {
            return sendInfoCmd("getViewList", parameters);
        }

        public int GetPatrolViewListTable(ArrayList parameters)
        {
            return sendInfoCmd("getViewListTb", parameters);
        }
        #endregion

        #region PatrolEnableSetting
        public int GetPatrolEnableSettingTable(ArrayList parameters)
        {
            return sendInfoCmd("getPSEnTb", parameters);
        }

        /// <summary>
        /// Sends two requests for one monitor with the same parameters: getAllVLbySch first, then
        /// getAllSLbySch. The first call's result is discarded and only the second is returned, so
        /// the return value says nothing about the first send. For MonitorID 3 and schedules with
        /// IDs 7 and 9, both lists are MonitorID=3, PatrolScheduleID=7, PatrolScheduleID=9.
        /// </summary>
        private int GetAllViewListByPatrolSchedule(MonitorPatrolSchedule monitorPatrolSch)
        {
            ArrayList parameters = new ArrayList();

            {
                // A null monitorPatrolSch throws here, and a null PatrolScheduleList throws at the
                // Count check below. An empty schedule list leaves MonitorID as the only entry.
                Parameter pm = new Parameter("MonitorID", monitorPatrolSch.MonitorID.ToString());
                parameters.Add(pm);

                for (int i = 0; i < monitorPatrolSch.PatrolScheduleList.Count; i++)
                {
                    // The same key, PatrolScheduleID, is added once per schedule, so the list can
                    // hold several entries under one name, ordered as PatrolScheduleList is.
                    pm = new Parameter("PatrolScheduleID", monitorPatrolSch.PatrolScheduleList[i].ID);
                    parameters.Add(pm);
                }
            }

            // Whatever sendInfoCmd returns here is dropped, and the method goes straight on to
            // build the second request.
            sendInfoCmd("getAllVLbySch", parameters);

            // A new ArrayList is built instead of reusing the first, so the second request has its
            // own list with the same contents, whatever the first send did with its list.
            parameters = new ArrayList();
            {
                Parameter pm = new Parameter("MonitorID", monitorPatrolSch.MonitorID.ToString());
                parameters.Add(pm);

                for (int i = 0; i < monitorPatrolSch.PatrolScheduleList.Count; i++)
                {
                    pm = new Parameter("PatrolScheduleID", monitorPatrolSch.PatrolScheduleList[i].ID);
                    parameters.Add(pm);
                }
            }

            // The method's return value comes only from this second command.
            return sendInfoCmd("getAllSLbySch", parameters);
        }

        public int GetSiteList(ArrayList parameters)
        {
            return sendInfoCmd("getSiteList", parameters);
        }
        #endregion

        #region PatrolViewSites
        public int AddViewList(ArrayList parameters)
        {
            return sendInfoCmd("addViewList", parameters);
        }

        public int DelViewList(ArrayList parameters)
        {
            return sendInfoCmd("delViewList", parameters);
        }
        #endregion

        #region PatrolEnable
        public int GetPatrolEnableSetting(ArrayList parameters)
        {
            return sendInfoCmd("getPEnable", parameters);
        }
        public int AddPatrolEnableSetting(ArrayList parameters)
        {
            return sendInfoCmd("addPEnable", parameters);
        }

        public int DelPatrolEnableSetting(ArrayList parameters)
        {
            return sendInfoCmd("delPEnable", parameters);
        }

        public int UpdatePatrolEnableSetting(ArrayList parameters)
        {
            return sendInfoCmd("updaPEnable", parameters);
        }

        /// <summary>
        /// The two to-be-deleted queries differ only in command name; the caller's list decides
        /// which view or site is asked about.
        /// </summary>
        public int GetToBeDeletedPatrolScheduleByView(ArrayList parameters)
        {
            return sendInfoCmd("getDelPSByView", parameters);
        }

        public int GetToBeDeletedPatrolScheduleBySite(ArrayList parameters)
        {
            return sendInfoCmd("getDelPSBySite", parameters);
        }

        public int DelPatrolViewListByViewID(ArrayList parameters)
        {
            return sendInfoCmd("delPViewLBVID", parameters);
        }
        #endregion
        #region SiteMatrix_PatrolEnable
        public int UpdateStieMatrixPatrolEnableSetting(ArrayList parameters)
        {
            return sendInfoCmd("upSMPatrolEn", parameters);
        }

        public int GetSiteMatrix(ArrayList parameters)
        {
            return sendInfoCmd("getSiteMatrix", parameters);
        }

        public int GetSiteMatrixCount(ArrayList parameters)
        {
            return sendInfoCmd("getSMCount", parameters);
        }

        public int UpdateSiteMatrix(ArrayList parameters)
        {
            return sendInfoCmd("upSiteMatrix", parameters);
        }

        public int UpdateMatrixVideoView(ArrayList parameters)
        {
            return sendInfoCmd("upMVideoView", parameters);
        }

        public int GetAllSiteMatrix(ArrayList parameters)
        {
            return sendInfoCmd("getAllSM", parameters);
        }

        public int GetAllOnlineSiteMatrix(ArrayList parameters)
        {
            return sendInfoCmd("getAllOn9SM", parameters);
        }

        public int GetAllSiteMatrixWithoutViewInfo(ArrayList parameters)
        {
            return sendInfoCmd("getAllSMnoView", parameters);
        }

        /// <summary>
        /// Only asks for the file: nothing is read from or written to disk here, unlike
        /// updateMatrixViewXMLFile below.
        /// </summary>
        public int RequestMatrixVideoViewXMLFile(ArrayList parameters)
        {
            return sendInfoCmd("getMVVFile", parameters);
        }

        /// <summary>
        /// Reads the whole file at uploadingpath into memory, then either keeps that local path or
        /// uploads the bytes under a generated name. It appends FilePath and ModifyDate to the
        /// caller's list before sending upMVVFile. The caller's list is changed in place, so
        /// passing the same list to a second call sends two FilePath and two ModifyDate entries.
        /// </summary>
        public int updateMatrixViewXMLFile(string uploadingpath, ArrayList parameters, string ID)
        {
            // The FileInfo supplies ModifyDate below through LastWriteTime, so the date sent is
            // the file's last write time, not the time of sending.
            FileInfo file_info = new FileInfo(uploadingpath);

            // FileMode.Open needs an existing file; otherwise the FileStream constructor throws,
            // and nothing is uploaded, appended or sent. The buffer size is taken from the stream
            // length.
            FileStream fst = new FileStream(uploadingpath, FileMode.Open);
            byte[] bytes = new byte[fst.Length];
            fst.Read(bytes, 0, bytes.Length);
            fst.Close();

            // By default FilePath carries the caller's local path unchanged; it is replaced only
            // when CheckIsLocalAccess returns false.
            string destination_name = uploadingpath;

            if (!CheckIsLocalAccess())
            {
                // The name is the ID padded to eight digits, an underscore, then the current time
                // down to milliseconds, so ID "42" gives "00000042_" followed by the timestamp.
                // Convert.ToInt32 throws on a non-numeric or out-of-range ID and turns a null ID
                // into 0, giving "00000000_".
                destination_name = String.Format("{0:D8}", Convert.ToInt32(ID)) + "_" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss_fff", m_cultureInfo);
                // The 5 ms pause sits between building the name and uploading, so back-to-back
                // calls on one thread cannot produce names from the same millisecond.
                Thread.Sleep(5);
                // Uploads the whole buffer under the generated name, and that name then becomes
                // the FilePath parameter sent below.
                upload_Stream(destination_name, ref bytes);
            }
            Parameter pm = new Parameter("FilePath", destination_name);
            parameters.Add(pm);
            // Uses the same m_formatStr and m_cultureInfo pair as the people counting dates, so
            // date parameters built in this file share one text format.
            pm = new Parameter("ModifyDate", file_info.LastWriteTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(pm);

            return sendInfoCmd("upMVVFile", parameters);
        }

        public int GetResultSupportToolSQL(ArrayList parameters)
        {
            return sendInfoCmd("getResultSupT", parameters);
        }

        public int GetAllSiteMatrixPatrolScheduleEnableSetting(ArrayList parameters)
        {
            return sendInfoCmd("getASMPSchEn", parameters);
        }


        /// <summary>
        /// Removes all patrol schedule data with a single command; this method does no filtering or
        /// confirmation and passes the caller's list as it is.
        /// </summary>
        public int DeleteAllPatrolScheduleData(ArrayList parameters)
        {
            return sendInfoCmd("delAllPSch", parameters);
        }

        public int GetSiteMatrixPatrolScheduleTable(ArrayList parameters)
        {
            return sendInfoCmd("getSMPCTb", parameters);
        }

        public int GetSiteMatrixPatrolScheduleViewListTable(ArrayList parameters)
        {
            return sendInfoCmd("getSMPVLTb", parameters);
        }

        public int DeleteSiteMatrixPatrolScheduleByMonitor(ArrayList parameters)
        {
            return sendInfoCmd("delSMPSByM", parameters);
        }

        public int GetSiteMatrixSpotSetting(ArrayList parameters)
        {
            return sendInfoCmd("getSMSpot", parameters);
        }

        public int AddSiteMatrixSpotSetting(ArrayList parameters)
        {
            return sendInfoCmd("sddSMSpot", parameters);
        }

        public int DeleteSiteMatrixSpotSetting(ArrayList parameters)
        {
            return sendInfoCmd("delSMSpot", parameters);
        }
        #endregion

        #region NXR_SiteRecording
        public int GetNXRSiteRecordingInfo(ArrayList parameters)
        {
            return sendInfoCmd("getNXRRecInfo", parameters);
        }

        public int GetAllNXRSiteRecordingInfo(ArrayList parameters)
        {
            return sendInfoCmd("getANXRRecInfo", parameters);
        }

        public int InsertNXRSiteRecordingInfo(ArrayList parameters)
        {
            return sendInfoCmd("addNXRRecInfo", parameters);
        }

        public int UpdateNXRSiteRecordingInfo(ArrayList parameters)
        {
            return sendInfoCmd("upNXRRecInfo", parameters);
        }

        public int DeleteNXRSiteRecordingInfo(ArrayList parameters)
        {
            return sendInfoCmd("delNXRRecInfo", parameters);
        }

        /// <summary>
        /// Like DeleteAllPatrolScheduleData, this bulk delete is one pass-through command; any
        /// limit on what is deleted can only come from the caller's list.
        /// </summary>
        public int DeleteAllNXRSiteRecordingInfo(ArrayList parameters)
        {
            return sendInfoCmd("delANXRRecInfo", parameters);
        }
        #endregion
        #region NXR_RecordingTemplate
        public int GetAllNXRSiteRecordingTemplateInfo(ArrayList parameters)
        {
            return sendInfoCmd("getANXRTp", parameters);
        }

        public int GetNXRSiteRecordingTemplateInfo(ArrayList parameters)
        {
            return sendInfoCmd("getNXRTp", parameters);
        }

        public int InsertNXRRecordingTemplateInfo(ArrayList parameters)
        {
            return sendInfoCmd("addNXRTp", parameters);
        }

        public int UpdateNXRRecordingTemplateInfo(ArrayList parameters)
        {
            return sendInfoCmd("upNXRTp", parameters);
        }

        public int DeleteNXRRecordingTemplateInfo(ArrayList parameters)
        {
            return sendInfoCmd("delNXRTp", parameters);
        }

        public int DeleteAllNXRRecordingTemplateInfo(ArrayList parameters)
        {
            return sendInfoCmd("delANXRTp", parameters);
        }

        /// <summary>
        /// This function get the nxr which assigned with same site.
        /// </summary>
        public int GetNXRIDbySiteID(ArrayList parameters)
        {
            return sendInfoCmd("getNXRIDbySID", parameters);
        }

        /// <summary>
        /// Differs from GetNXRIDbySiteID only in command name; the caller's list is passed the same
        /// way.
        /// </summary>
        public int GetNXRIDbySiteSerialNo(ArrayList parameters)
        {
            return sendInfoCmd("getNXRIDBySN", parameters);
        }
        #endregion
        #region EventSuspensionTime
        public int AddEventSuspensionTime(ArrayList parameters)
        {
            return sendInfoCmd("addSusTime", parameters);
        }
        public int DeleteEventSuspensionTime(ArrayList parameters)
        {
            return sendInfoCmd("delSusTime", parameters);
        }
        public int GetEventSuspensionTime(ArrayList parameters)
        {
            return sendInfoCmd("getSusTime", parameters);
        }

        #endregion
        #region BroadcastMessage
        /// <summary>
        /// Broadcasting goes through the same sendInfoCmd path as the requests, with the caller's
        /// list as the message parameters.
        /// </summary>
        public int BroadcastMsg(ArrayList parameters)
        {
            return sendInfoCmd("bcMsg", parameters);
        }
        #endregion
        #region check DB version
        public int CheckDBVersion(ArrayList parameters)
        {
            return sendInfoCmd("ckDBVer", parameters);
        }
        #endregion

        #region maintain log tables
        /// <summary>
        /// Unlike the rest of this file, it bypasses sendInfoCmd and returns nothing, so there is
        /// no int result to check; any failure comes out of the m_requestProcessor call itself.
        /// </summary>
        public void MaintainLogTables()
        {
            m_requestProcessor.MaintainLogTables();
        }
        #endregion

        #region maintain SiteCheck log
        /// <summary>
        /// Delegates directly to m_requestProcessor, the same way as MaintainLogTables.
        /// </summary>
        public void MaintainSiteCheckLog()
        {
            m_requestProcessor.MaintainSiteCheckLog();
        }
        #endregion

        #region User Info

        /// <summary>
        /// The int returned is sendInfoCmd's result; nothing in this method checks the account
        /// itself.
        /// </summary>
        public int CheckUserAccount(ArrayList parameters)
        {
            return sendInfoCmd("chkUserAT", parameters);
        }

        #endregion

        #region People counting log
        /// <summary>
        /// Builds seven parameters in a fixed order: customer, site, camera, start, end, login
        /// group and sort order. String arguments go in as given, so null or empty values are sent
        /// unchanged. Both time bounds use the shared format string and culture, and nothing here
        /// checks that start comes before end.
        /// </summary>
        public int GetPeopleCountingLog(string customerID, string site_id, string camID, DateTime startdatetime, DateTime enddatetime, string currentLoginGroupID, string sortOrder)
        {
            ArrayList parameters = new ArrayList();
            Parameter pm;

            pm = new Parameter("Customer_ID", customerID);
            parameters.Add(pm);
            pm = new Parameter("Site_ID", site_id);
            parameters.Add(pm);
            pm = new Parameter("CamID", camID);
            parameters.Add(pm);
            pm = new Parameter("StartDateTime", startdatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(pm);
            pm = new Parameter("EndDateTime", enddatetime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(pm);
            pm = new Parameter("CurrentLoginGroup", currentLoginGroupID);
            parameters.Add(pm);
            pm = new Parameter("SortOrder", sortOrder);
            parameters.Add(pm);

            return sendInfoCmd("gepopcLog", parameters);
        } // End of GetPeopleCountingLog()
        #endregion

        //----------------------/events for message reception/----------------------------
        public delegate void AccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id);
        /// <summary>
        /// Together with AccessCtrlReceivedEvent just above, these delegates fix the handler
        /// signatures for replies and server messages. Most take the sender first and many end with
        /// an int msg_id. DeleteSiteACameraImageEvent, GetPeopleCountingLogReceivedEvent,
        /// GetSiteACameraImageDataEvent, GetSiteCameraImageInfoEvent and
        /// UpdateSiteACameraImageEvent have no sender parameter.
        /// </summary>
        public delegate void AddEventSuspenrionTimeReturnEvent(object sender, bool isSuccess);
        public delegate void AlarmImageLogReceivedEvent(object sender, AlarmImage[] image, int msg_id);
        /// <summary>
        /// The three all-site-matrix delegates (all, all online, and without info) have the same
        /// parameter list, so one handler method can be attached to any of them.
        /// </summary>
        public delegate void AllOnlineSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public delegate void AllPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, List<SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList);
        public delegate void AllSiteMatrixReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public delegate void AllSiteMatrixWithoutInfoReceivedEvent(object sender, List<TableSiteMatrix> siteMatrixList);
        public delegate void AlteredPatrolScheduleEvent(object sender);
        public delegate void BookMarkReceivedEvent(object sender, BookMarkObj[] bookMarks);
        public delegate void BroadcastMsgEvent(object sender, ArrayList broadcastMsgList);
        public delegate void CameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID);
        public delegate void CameraImageReceivedEvent(object sender, CameraObj cam);
        public delegate void CameraNameListReceivedEvent(object sender, CameraNameList[] list);
        public delegate void CameraObjLogReceivedEvent(object sender, CameraObj[] images);
        public delegate void CheckUserAccountReceivedEvent(object sender, bool isCorrect, int groupID);
        public delegate void ContactPersonReceivedEvent(object sender, ContactPersonObj[] contactpersonobj, int msg_id);
        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, ContactPersonObj[] contactpersonobj, string company, int msg_id);
        public delegate void CustomerReceivedEvent(object sender, List<CustomerObj> customerObjList, int msg_id);
        public delegate void DataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id);
        public delegate void DataSetEvent(object sender, string cmd, DataSet ds);
        public delegate void DefaultSiteMapReceivedEvent(object sender, DataSet ds);
        /// <summary>
        /// The NXR insert, update and delete acknowledgement delegates all take sender, a bool and
        /// an int msg_id, so one handler method fits each of them.
        /// </summary>
        public delegate void DeleteAllNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void DeleteAllNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void DeleteEventSuspenrionTimeReturnEvent(object sender, bool isSuccess);
        public delegate void DeleteNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void DeleteNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void DeleteSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess, int msg_id);
        public delegate void DeleteSiteReceivedEvent(object sender, string siteID);
        public delegate void EnableSSEvent(object sender, bool enable);
        public delegate void EventSettingReceivedEvent(object sender, EventSettingObj[] eventSettings, int msg_id);
        public delegate void EventSuspensionTimeReceivedEvent(object sender, List<EventSuspensionSensorObj> eventSuspensionSensorObjList);
        public delegate void FileEvent(object sender, string filename);
        public delegate void GetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfoList, int msg_id);
        public delegate void GetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<NXRSiteRecordingTemplateInfo> templateInfo, int msg_id);
        public delegate void GetAllOnlineSiteMatrixAckReceivedEvent(object sender, int errorCode);
        public delegate void GetConnectionInfoReceivedEvent(object sender, ArrayList componentList);
        public delegate void GetMatrixVideoViewFileAckReceivedEvent(object sender, bool isSuccess);
        public delegate void GetNXRIDbySiteIDReceived(object sender, int[] NXR_IDs, int msg_id);
        public delegate void GetNXRIDbySiteSerialNoReceived(object sender, int[] NXR_IDs, int msg_id);
        public delegate void GetNXRSiteRecordingInfoReceivedEvent(object sender, List<NXRSiteRecordingInfo> siteRecordingInfo, int msg_id);
        public delegate void GetNXRSiteRecordingTemplateInfoReceivedEvent(object sender, NXRSiteRecordingTemplateInfo templateInfo, int msg_id);
        public delegate void GetNothingEvent(object sender, int msg_id);
        public delegate void GetPeopleCountingLogReceivedEvent(DataSet ds);
        public delegate void GetSiteACameraImageDataEvent(SiteCameraImageInfo siteCameraImageInfo, Image image, int msg_id);
        public delegate void GetSiteCameraImageInfoEvent(List<SiteCameraImageInfo> siteCameraImageInfoList, int msg_id);
        public delegate void GetSiteCheckResultReceviedEvent(object sender, string siteID, int siteCheckResult);
        public delegate void GetSiteMatrixAckReceivedEvent(object sender, bool isSuccess);
        public delegate void GetSiteMatrixLostListReceivedEvent(object sender, string[] siteMatrixLostList, int msg_id);
        public delegate void GetSiteNetworkTypeListReceivedEvent(object sender, DataSet ds);
        public delegate void GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, UInt32> siteSwitchDictionary, int msg_id);
        public delegate void GlobalSiteCheckResultEvent(object sender, bool hasFailedSites);
        public delegate void GroupInfoReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id);
        public delegate void GroupVideoViewReceivedEvent(object sender, VideoViewNode[] videoViews);
        public delegate void IncludeDeletedSiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);
        public delegate void InsertNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void InsertNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void KeyHolderReceivedEvent(object sender, KeyHolderObj[] keyholderobj, int msg_id);
        public delegate void LostSiteCountReceivedEvent(object sender, int lostsite, int allsite);
        /// <summary>
        /// Carries both source and destination file names and an int ID, whereas
        /// updateMatrixViewXMLFile takes its ID as a string and builds a destination name from it.
        /// </summary>
        public delegate void MatrixVideoViewXMLFileReceivedEvent(object sender, string srcFilename, string destFilename, int ID, int msg_id);
        public delegate void MyVideoViewReceivedEvent(object sender, VideoViewNode[] videoViews);
        public delegate void NXRDeletedAck(object sender);
        public delegate void NXRInsertEvent(object sender, string newID, string nxr_name);
        public delegate void NXRRecSettingReceivedEvent(object sender, NXRRecSetting[] nxrSettings);
        public delegate void NXRReceivedEvent(object sender, NXR[] nxrs);
        public delegate void NXRUpdatedAck(object sender);
        public delegate void NXRWithDelegateReceivedEvent(object sender, NXR[] nxrs, int msg_id);
        public delegate void NewAlarmImageLogReceivedEvent(object sender, AlarmImage image);
        public delegate void PatrolEnableSettingTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable);
        public delegate void PatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID);
        public delegate void PatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void PatrolScheduleTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolViewListTableReceivedEvent(object sender, DataTable dt);
        public delegate void ReplyGetAllSiteConnectionErrorInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixConnectionErrorObj> list);
        public delegate void ReplyGetAllSiteEventStatusInAllSiteMatrixEvent(object sender, string siteMatrixID, List<SiteMatrixEventStatusObj> list);
        public delegate void ReportCountEvent(object sender, int count);
        public delegate void ReportEvent(object sender, string filename);
        public delegate void RequestToDoSiteCheckEvent(object sender);
        public delegate void ServerReceivedEvent(object sender, ServerObj[] serverobj, int msg_id);
        public delegate void SiteCheckBroadcastEvent(object sender, SiteCheckObj sitecheckobj);
        public delegate void SiteCheckDataSetEvent(object sender, string cmd, DataSet ds);
        public delegate void SiteCheckListReceivedEvent(object sender, DataSet ds);
        public delegate void SiteContactPersonReceivedEvent(object sender, SiteContactPersonObj[] contactpersonobj, int msg_id);
        public delegate void SiteEventsReceviedEvent(object sender, string siteID, ArrayList eventsList);
        public delegate void SiteInsertedEvent(object sender, string new_site_id, int msg_id);
        public delegate void SiteListReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void SiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID);
        public delegate void SiteMapCustomImageDataFileEvent(object sender, string filename, string mapID, int index);
        public delegate void SiteMapDataFileEvent(object sender, string filename, string mapID);
        public delegate void SiteMapInsertedEvent(object sender, string new_map_id, int msg_id);
        public delegate void SiteMapPictureReceivedEvent(object sender, string filename, string mapID);
        public delegate void SiteMapPreviewFileEvent(object sender, string filename, string mapID);
        public delegate void SiteMapReceivedEvent(object sender, SiteMapObj[] ds);
        public delegate void SiteMatrixCountReceivedEvent(object sender, int count);
        public delegate void SiteMatrixPatrolScheduleTableReceivedEvent(object sender, DataTable dt);
        public delegate void SiteMatrixPatrolViewListReceivedEvent(object sender, MonitorPatrolSchedule monitorPatrolSch);
        public delegate void SiteMatrixPatrolViewListTableReceivedEvent(object sender, DataTable dt);
        public delegate void SiteMatrixReceivedEvent(object sender, TableSiteMatrix siteMatrix);
        public delegate void SiteMatrixSpotSettingReceivedEvent(object sender, SiteMatrixSpotSettingInfo[] siteMatrixSpotSettings);
        public delegate void SiteReceivedEvent(object sender, SiteObj[] siteobj, int msg_id);
        public delegate void SiteUpdatedEvent(object sender, int msg_id, string updated_site_id, ArrayList parameters);
        public delegate void StandbyUnitSettingsReceivedEvent(object sender, bool isStandbyUnit, bool isActive);
        public delegate void SupportToolSQLDataReceivedEvent(object sender, DataSet ds);
        public delegate void SyncSiteMatrixAckReceivedEvent(object sender, int siteMatrixID, int matrixVideoViewID, int mode);
        public delegate void SystemInfoReceivedEvent(object sender, SystemInfoObj systemInfo);
        public delegate void SystemSettingsReceivedEvent(object sender, SystemSettings[] settings);
        public delegate void SystemSettingsUpdatedEvent(object sender);
        public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule);
        public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule);
        public delegate void TxerBroadcastEventEvent(object sender, TxerBroadcastEventObj bEvtObj);
        public delegate void TxerConnectionReceivedEvent(object sender, TxerBroadcastConnObj bconnobj);
        public delegate void TxerConnectionRemovedEvent(object sender, TxerBroadcastConnObj bconnobj);
        public delegate void TxerConnectionReportedEvent(object sender, TxerBroadcastConnObj bconnobj);
        public delegate void TxerConnectionUpdatedEvent(object sender, TxerBroadcastConnObj bconnobj);
        public delegate void TxerErrorEvent(object sender, string site_id, string site_name, Int16 errorCode);
        public delegate void TxerReadyEvent(object sender, string server_id, string site_id, string ip, Int16 port);
        public delegate void TxerRefreshEvent(object sender);
        public delegate void UpdateDBSyncErrorEvent(object sender, string errorCode);
        public delegate void UpdateMatrixVideoViewAckReceivedEvent(object sender, bool isSuccess);
        public delegate void UpdateMatrixVideoViewFileAckReceivedEvent(object sender, bool isSuccess);
        public delegate void UpdateNXRRecordingTemplateInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void UpdateNXRSiteRecordingInfoAck(object sender, bool isSuccess, int msg_id);
        public delegate void UpdateSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess, int msg_id);
        public delegate void UpdateSiteMatrixAckReceivedEvent(object sender, int errorCode);
        public delegate void UpdateSiteNetworkTypeListReceivedEvent(object sender, int msg_id);
        public delegate void UpdateSysStatusEvent(object sender);
        public delegate void UpdateUserGroupIndividualSwitchMonitoringRightEvent(object sender, int msg_id);
        public delegate void UserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id);
        public delegate void UserLoginEvent(object sender, string user_id, string group_id);
        public delegate void UserRightEvent(object sender, int[] rights);
        public delegate void VideoViewInsertEvent(object sender, string Id, VideoViewXml.VideoViewStyles.Style style, bool isGroup);
        public delegate void VideoViewTreeViewReceivedEvent(object sender, TreeView treeView, bool isGroup);
        public delegate void VideoViewXMLFileReceivedEvent(object sender, string filename, string ID, int msg_id);
        public delegate void ViewListReceivedEvent(object sender, DataSet ds, int msg_id);
        /// <summary>
        /// These two carry a single changed status object for one site matrix, while the two Reply
        /// delegates above deliver a whole list for a site matrix.
        /// </summary>
        public delegate void ASiteConnectionErrorChangedInASiteMatrix(object sender, string siteMatrixID, SiteMatrixConnectionErrorObj obj);
        public delegate void ASiteEventStatusChangedInASiteMatrix(object sender, string siteMatrixID, SiteMatrixEventStatusObj obj);
    }

}
