/*
 * Declares the callback delegate types that VVResProcessor uses to hand received data to
 * listeners, plus converters that turn a received DataSet into typed objects or parallel arrays
 * and then raise the matching callback. Each converter reads one named table row by row. For each
 * row it allocates a fresh object, walks the table's columns and uses a switch on the column name
 * to fill fields, so unknown columns are ignored and absent ones leave fields at their defaults.
 * Every converter invokes its callback only when a subscriber is attached, and reports an empty or
 * absent table as null rather than as an empty array. Where a converter takes a message id, it
 * hands that id back unchanged in the callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        #region Receiving data
        public delegate void DataSetEvent(object sender, string cmd, DataSet ds);
        public delegate void ReportEvent(object sender, string filename);
        #endregion Receiving data

        #region site and site map
        /// <summary>
        /// SiteReceivedEvent and IncludeDeletedSiteReceivedEvent have identical signatures, so one
        /// handler method can be bound to either delegate type.
        /// </summary>
        public delegate void SiteReceivedEvent(object sender, GarraRex.Objects.SiteObj[] siteobj,int msg_id);
        public delegate void IncludeDeletedSiteReceivedEvent(object sender, GarraRex.Objects.SiteObj[] siteobj, int msg_id);
        public delegate void CameraNameListReceivedEvent(object sender, GarraRex.Objects.CameraNameList[] list);
        public delegate void SiteMapReceivedEvent(object sender, GarraRex.Objects.SiteMapObj[] ds);
        public delegate void SiteContactPersonReceivedEvent(object sender, GarraRex.Objects.SiteContactPersonObj[] contactpersonobj,int msg_id);
        #endregion site and site map

        #region user
        public delegate void ContactPersonReceivedEvent(object sender, GarraRex.Objects.ContactPersonObj[] contactpersonobj, int msg_id);
        public delegate void ContactPersonReceivedWithCompanyEvent(object sender, GarraRex.Objects.ContactPersonObj[] contactpersonobj, string company, int msg_id);
        public delegate void KeyHolderReceivedEvent(object sender, GarraRex.Objects.KeyHolderObj[] keyholderobj, int msg_id);
        public delegate void UserInfoReceivedEvent(object sender, GarraRex.Objects.UserInfoObj[] users, int msg_id);
        public delegate void ServerReceivedEvent(object sender, GarraRex.Objects.ServerObj[] serverobj, int msg_id);
        #endregion user

        #region Access Control
        public delegate void AccessCtrlReceivedEvent(object sender, string[] site_ids, string[] group_ids, int msg_id);
        #endregion

        #region Customer
        public delegate void CustomerReceivedEvent(object sender, List<GarraRex.Objects.CustomerObj> customerObjList, int msg_id);
        #endregion Customer

        public delegate void DataByQueryReceivedEvent(object sender, string colString, string[] dataString, int msg_id);

        #region Video Views
        /// <summary>
        /// The argument is a Windows Forms control, so a handler that reads or changes it must do
        /// so on the thread that owns that control.
        /// </summary>
        public delegate void VideoViewTreeViewReceivedEvent(object sender, TreeView treeView, bool isGroup);
        public delegate void MyVideoViewReceivedEvent(object sender, GarraRex.Objects.VideoViewNode[] ds);
        public delegate void GroupVideoViewReceivedEvent(object sender, GarraRex.Objects.VideoViewNode[] ds);
        public delegate void DefaultSiteMapReceivedEvent(object sender, DataSet ds);
        public delegate void SiteMapAccessCtrlReceivedEvent(object sender, string[] siteMapID, string[] GroupID);
        #endregion Video Views

        #region Group and user group
        public delegate void GroupInfoReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id);
        public delegate void UserRightEvent(object sender, int[] rights);
        /// <summary>
        /// Raised by ConvertToCameraAccessRightList below with three parallel arrays, where index i
        /// of each array comes from the same CameraAccess_Ctrl row, or with all three set to null.
        /// </summary>
        public delegate void CameraAccessRightReceivedEvent(object sender, string[] siteID, int[] camID, string[] groupID);
        #endregion Group and user group

        #region SQL tool
        public delegate void SupportToolSQLDataReceivedEvent(object sender, DataSet ds);
        #endregion SQL tool

        #region Event Setting
        /// <summary>
        /// Raised by ConvertToEventSettingObj below, which forwards its own msg_id argument
        /// unchanged, whether or not any rows were found.
        /// </summary>
        public delegate void EventSettingReceivedEvent(object sender, GarraRex.Objects.EventSettingObj[] eventSettings, int msg_id);
        public delegate void EventSuspensionTimeReceivedEvent(object sender, List<GarraRex.Objects.EventSuspensionSensorObj> eventSuspensionSensorObjList);
        #endregion Event Setting

        #region Event Log
        public delegate void AlarmImageLogReceivedEvent(object sender, GarraRex.Objects.AlarmImage[] image, int msg_id);
        public delegate void NewAlarmImageLogReceivedEvent(object sender, GarraRex.Objects.AlarmImage image);
        #endregion Event Log

        #region Showing NXR
        /// <summary>
        /// ConvertNXRObj raises one of these two per call, chosen by its withDelegate flag; only
        /// the second carries the id back to the handler.
        /// </summary>
        public delegate void NXRReceivedEvent(object sender, GarraRex.Objects.NXR[] nxrs);
        public delegate void NXRWithDelegateReceivedEvent(object sender, GarraRex.Objects.NXR[] nxrs, int msg_id);
        #endregion Showing NXR

        #region Send Recording NXR to Control Center
        /// <summary>
        /// Raised by ConvertNXRRecSettingObj with one entry per NXRRecSetting row, or with null
        /// when there is no such row.
        /// </summary>
        public delegate void NXRRecSettingReceivedEvent(object sender, GarraRex.Objects.NXRRecSetting[] nxrSettings);
        #endregion Send Recording NXR to Control Center

        #region Get People Counting Log
        /// <summary>
        /// Unlike most delegates here, this one takes no sender argument;
        /// GetSiteCameraImageInfoEvent further down is the only other such case.
        /// </summary>
        public delegate void GetPeopleCountingLogReceivedEvent(DataSet ds);
        #endregion

        #region Site Daily Count Result Checking
        public delegate void SiteCheckListReceivedEvent(object sender, string cmd, DataSet ds);
        public delegate void UpdateSysStatusEvent(object sender);
        #endregion

        #region Global site check
        public delegate void GlobalSiteCheckResultEvent(object sender, bool hasFailedSites);
        public delegate void RequestToDoSiteCheckEvent(object sender);
        #endregion

        #region DB sync

        public delegate void UpdateDBSyncErrorEvent(object sender, string errorCode);
        #endregion

        #region broadcast
        public delegate void SiteCheckBroadcastEvent(object sender, GarraRex.Objects.SiteCheckObj sitecheckobj);
        public delegate void SiteCheckDataSetEvent(object sender, string cmd, DataSet ds);

        #endregion

        #region Dynamic IP
        public delegate void EnableSSEvent(object sender, bool enable);
        #endregion Dynamic IP


        #region Camera Patrol
        public delegate void AllPatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void PatrolEnableSettingTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolScheduleReceivedEvent(object sender, DataSet ds, int msg_id);
        public delegate void PatrolScheduleTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolViewListTableReceivedEvent(object sender, DataTable dt);
        public delegate void PatrolScheduleIDReceivedEvent(object sender, string newPatrolScheduleID);
        public delegate void PatrolGroupEnableReceivedEvent(object sender, bool isPatrolEnable);
        public delegate void ToBeDeletedPatrolScheduleByViewReceivedEvent(object sender, string[] toBeDeletedSchedule);
        public delegate void ToBeDeletedPatrolScheduleBySiteReceivedEvent(object sender, string[] toBeDeletedSchedule);
        #endregion Camera Patrol

        #region Matrix
        public delegate void SiteMatrixReceivedEvent(object sender, GarraRex.Objects.TableSiteMatrix siteMatrix);
        public delegate void AllSiteMatrixReceivedEvent(object sender, List<GarraRex.Objects.TableSiteMatrix> siteMatrixList);
        public delegate void AllOnlineSiteMatrixReceivedEvent(object sender, List<GarraRex.Objects.TableSiteMatrix> siteMatrixList);
        public delegate void SiteMatrixCountReceivedEvent(object sender, int count);
        public delegate void AllSiteMatrixPatrolScheduleEnableSettingReceivedEvent(object sender, List<GarraRex.Objects.SiteMatrixPatrolScheduleSetting> smPatrolScheduleEnableList);
        public delegate void SiteMatrixPatrolScheduleReceivedEvent(object sender, GarraRex.Objects.MonitorPatrolSchedule monitorPatrolSch);
        public delegate void SiteMatrixPatrolViewListReceivedEvent(object sender, GarraRex.Objects.MonitorPatrolSchedule monitorPatrolSch);
        public delegate void SiteMatrixPatrolScheduleTableReceivedEvent(object sender, DataTable dt);
        public delegate void SiteMatrixPatrolViewListTableReceivedEvent(object sender, DataTable dt);
        public delegate void SiteMatrixPatrolSiteListReceivedEvent(object sender, List<GarraRex.Objects.PatrolList> siteList);
        public delegate void SiteMatrixSpotSettingReceivedEvent(object sender, GarraRex.Objects.SiteMatrixSpotSettingInfo[] siteMatrixSpotSettings);
        #endregion

        #region Sync
        public delegate void GetNothingEvent(object sender, int msg_id);
        public delegate void SystemSettingsReceivedEvent(object sender, GarraRex.Objects.SystemSettings[] settings,int msg_id);
        #endregion

        #region Matrix Site List
        public delegate void AllSiteMatrixWithoutInfoReceivedEvent(object sender, List<GarraRex.Objects.TableSiteMatrix> siteMatrixList);
        #endregion
        public delegate void CameraObjLogReceivedEvent(object sender, GarraRex.Objects.CameraObj[] images, int msg_id);

        #region Text-to-Talk (TXER200)
        public delegate void TxerReadyEvent(object sender, string server_id, string site_id, string ip, short port);
        public delegate void TxerErrorEvent(object sender, string site_id, string site_name, short errorCode);
        public delegate void TxerRefreshEvent(object sender, string server_id);
        public delegate void TxerConnectionReportedEvent(object sender, GarraRex.Objects.TxerBroadcastConnObj bconnobj);
        public delegate void TxerBroadcastEventEvent(object sender, GarraRex.Objects.TxerBroadcastEventObj bEvtObj);

        #endregion

        #region NXR Monitoring
        public delegate void GetAllNXRSiteRecordingInfoReceivedEvent(object sender, List<GarraRex.Objects.NXRSiteRecordingInfo> siteRecordingInfoList, int msg_id);
        public delegate void GetAllNXRSiteRecordingTemplateInfoReceivedEvent(object sender, List<GarraRex.Objects.NXRSiteRecordingTemplateInfo> templateInfo, int msg_id);
        public delegate void GetNXRSiteRecordingTemplateInfoReceivedEvent(object sender, GarraRex.Objects.NXRSiteRecordingTemplateInfo templateInfo, int msg_id);
        public delegate void GetNXRSiteRecordingInfoReceivedEvent(object sender, List<GarraRex.Objects.NXRSiteRecordingInfo> siteRecordingInfo, int msg_id);
        public delegate void GetSiteNetworkTypeListReceivedEvent(object sender, string cmd, System.Data.DataSet ds);
        /// <summary>
        /// Like GetPeopleCountingLogReceivedEvent, this signature has no sender, so handlers cannot
        /// tell which processor raised it from the arguments alone.
        /// </summary>
        public delegate void GetSiteCameraImageInfoEvent(List<GarraRex.Objects.SiteCameraImageInfo> siteCameraImageInfoList, int msg_id);
        public delegate void GetUserGroupIndividualSwitchMonitoringRightReceivedEvent(object sender, Dictionary<int, uint> siteSwitchDictionary, int msg_id);
        #endregion

        #region Map display
        public delegate void SiteListReceivedEvent(object sender, DataSet ds, int msg_id);
        #endregion

        #region Show Bookmark
        /// <summary>
        /// Raised by ConvertToBookMarkObj below with the converted bookmarks, or with null when
        /// there are none.
        /// </summary>
        public delegate void BookMarkReceivedEvent(object sender, GarraRex.Objects.BookMarkObj[] bookMarks);
        public delegate void ViewListReceivedEvent(object sender, DataSet ds, int msg_id);
        #endregion

        /// <summary>
        /// Converts the BookMark table of a reply into BookMarkObj instances and passes them to the
        /// bookmark callback. There is no try block here, so a conversion failure propagates to the
        /// caller and no callback is raised.
        /// </summary>
        private void ConvertToBookMarkObj(DataSet db)
        {
            // A reply with no tables at all is handled the same way as a BookMark table with no
            // rows: the subscriber receives null.
            if (db.Tables.Count > 0)
            {
                #region Initial conn Object
                if (db.Tables["BookMark"].Rows.Count > 0)
                {
                    // The array is sized from the row count, so element i always corresponds to
                    // row i of the BookMark table.
                    GarraRex.Objects.BookMarkObj[] bmObjs = new GarraRex.Objects.BookMarkObj[db.Tables["BookMark"].Rows.Count];
                    for (short i = 0; i < bmObjs.Length; i++)
                    {
                        bmObjs[i] = new GarraRex.Objects.BookMarkObj();
                        // The switch runs over the columns that are actually present rather than
                        // reading a fixed list. A reply without, say, a Remark column leaves that
                        // field at its default instead of failing on a missing column.
                        foreach (DataColumn col in db.Tables["BookMark"].Columns)
                        {
                            switch (col.ColumnName)
                            {
                                case "Site_ID":
                                    // Text fields are trimmed before storing, so a padded database
                                    // value such as "S01  " arrives as "S01".
                                    bmObjs[i].siteID = db.Tables["BookMark"].Rows[i]["Site_ID"].ToString().Trim();
                                    break;
                                case "BookMark_ID": bmObjs[i].ID = db.Tables["BookMark"].Rows[i]["BookMark_ID"].ToString().Trim();
                                    break;
                                case "BookMarkName":
                                    bmObjs[i].name = db.Tables["BookMark"].Rows[i]["BookMarkName"].ToString().Trim();
                                    break;
                                case "StartTime":
                                    // The three time columns are trimmed and then parsed by
                                    // GarraRex.Helper.ParseDateTimeByDBFormat. This method does
                                    // not check how that helper treats blank text.
                                    string startTimeText = db.Tables["BookMark"].Rows[i]["StartTime"].ToString().Trim();
                                    bmObjs[i].startTime = GarraRex.Helper.ParseDateTimeByDBFormat(startTimeText);
                                    break;
                                case "EndTime":
                                    string endTimeText = db.Tables["BookMark"].Rows[i]["EndTime"].ToString().Trim();
                                    bmObjs[i].endTime = GarraRex.Helper.ParseDateTimeByDBFormat(endTimeText);
                                    break;
                                case "ModifyDate":
                                    string modifyDateText = db.Tables["BookMark"].Rows[i]["ModifyDate"].ToString().Trim();
                                    bmObjs[i].modifyDate = GarraRex.Helper.ParseDateTimeByDBFormat(modifyDateText);
                                    break;
                                case "Remark":
                                    bmObjs[i].remark = db.Tables["BookMark"].Rows[i]["Remark"].ToString().Trim();
                                    break;
                                case "PlaybackType":
                                    // PlaybackType and CamID go through Convert.ToInt32 on the
                                    // trimmed text, so " 3 " becomes 3. A blank or non-numeric
                                    // cell throws FormatException out of this method.
                                    bmObjs[i].playbackType = Convert.ToInt32(db.Tables["BookMark"].Rows[i]["PlaybackType"].ToString().Trim());
                                    break;
                                case "CamID":
                                    bmObjs[i].camID = Convert.ToInt32(db.Tables["BookMark"].Rows[i]["CamID"].ToString().Trim());
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    #region Fire event to callback
                    // Fired once, after every row has been converted, so the handler always
                    // receives a complete array.
                    if (OnBookMarkReceivedEvent != null)
                    {
                        OnBookMarkReceivedEvent(this, bmObjs);
                    }
                    #endregion

                }
                else
                {
                    // A BookMark table that exists but has no rows is reported as null, not as an
                    // empty array.
                    if (OnBookMarkReceivedEvent != null)
                    {
                        OnBookMarkReceivedEvent(this, null);
                    }
                }
                #endregion
            }
            else
            {
                if (OnBookMarkReceivedEvent != null)
                {
                    OnBookMarkReceivedEvent(this, null);
                }
            }

        }
        /// <summary>
        /// Converts the NXR table into NXR objects and reports them through one of two callbacks.
        /// withDelegate selects the callback, and id is forwarded only on the withDelegate path.
        /// Every outcome, including failure, ends in at most one callback.
        /// </summary>
        private void ConvertNXRObj(DataSet db, bool withDelegate,int id)
        {
            // The whole conversion sits inside a try, so an exception thrown while converting any
            // row leads to a null callback instead of escaping to the caller.
            try
            {
                // Both conditions are tested at once, so a reply with no tables or an empty NXR
                // table skips to the null-reporting block after this if.
                if (db.Tables.Count > 0 && db.Tables["NXR"].Rows.Count > 0)
                {
                    #region Initial NXR Object
                    GarraRex.Objects.NXR[] nxrs = new GarraRex.Objects.NXR[db.Tables["NXR"].Rows.Count];

                    for (short i = 0; i < nxrs.Length; i++)
                    {
                        nxrs[i] = new GarraRex.Objects.NXR();
                        foreach (DataColumn col in db.Tables["NXR"].Columns)
                        {
                            // Each cell is read once as trimmed text. DBNull.ToString() yields an
                            // empty string, which is what the blank checks in the later cases rely
                            // on.
                            string s = db.Tables["NXR"].Rows[i][col.ColumnName].ToString().Trim();

                            switch (col.ColumnName)
                            {
                                // Deleted, MaxCamera and Port are converted without a blank check.
                                // An empty cell therefore throws, and the catch turns the whole
                                // batch into a null result.
                                case "Deleted": nxrs[i].deleted = Convert.ToInt32(s);
                                    break;
                                case "IP": nxrs[i].IP = s;
                                    break;
                                case "MaxCamera": nxrs[i].maxCamera = Convert.ToInt32(s);
                                    break;
                                case "NXRName": nxrs[i].name = s;
                                    break;
                                case "NXR_ID": nxrs[i].ID = s;
                                    break;
                                case "Username": nxrs[i].username = s;
                                    break;
                                // These flags are true only for the exact text "1"; "0", "true" or
                                // a blank cell all give false.
                                case "supportLiveStream": nxrs[i].isSupportLiveStream = (s == "1");
                                    break;
                                case "securityMode": nxrs[i].isAdvancedSecurityMode = (s == "1");
                                    break;
                                case "Password":
                                    // The stored password text is passed through Decrypt on a new
                                    // Encryption instance before it is kept on the object. A new
                                    // instance is created for each row that has this column.
                                    Encryption enc = new Encryption();
                                    nxrs[i].password = enc.Decrypt(s);
                                    break;
                                case "Port": nxrs[i].port = Convert.ToInt32(s);
                                    break;
                                // A blank frame-rate or ratio cell leaves the field at whatever
                                // value the NXR constructor gave it, instead of throwing.
                                case "TotalFrameRateLimit": if (s != "")
                                        nxrs[i].TotalFrameRateLimit = Convert.ToInt32(s);
                                    break;
                                case "MXFrameRateLimit": if (s != "")
                                        nxrs[i].MXFrameRateLimit = Convert.ToInt32(s);
                                    break;
                                case "NXFrameRateLimit": if (s != "")
                                        nxrs[i].NXFrameRateLimit = Convert.ToInt32(s);
                                    break;
                                case "ONVIFFrameRateLimit": if (s != "")
                                        nxrs[i].ONVIFFrameRateLimit = Convert.ToInt32(s);
                                    break;
                                case "HDFrameRateRatio": if (s != "")
                                        nxrs[i].HDFrameRateRatio = Convert.ToInt32(s);
                                    break;
                                case "FullFrameRateRatio": if (s != "")
                                        nxrs[i].FullFrameRateRatio = Convert.ToInt32(s);
                                    break;
                                case "QuadFrameRateRatio": if (s != "")
                                        nxrs[i].QuadFrameRateRatio = Convert.ToInt32(s);
                                    break;
                                case "ThroughputType":
                                    if (s != "")
                                        nxrs[i].throughputType = (GarraRex.Objects.NXR.ThroughputType)Convert.ToInt32(s);
                                    break;
                                case "LanThroughput":
                                    if (s != "")
                                        nxrs[i].lanThroughput = (GarraRex.Objects.NXR.ThroughputList)Convert.ToInt32(s);
                                    break;
                                case "BroadbandThroughput":
                                    if (s != "")
                                        nxrs[i].broadbandThroughput = (GarraRex.Objects.NXR.ThroughputList)Convert.ToInt32(s);
                                    break;
                                case "NarrowbandThroughput":
                                    if (s != "")
                                        nxrs[i].narrowbandThroughput = (GarraRex.Objects.NXR.ThroughputList)Convert.ToInt32(s);
                                    break;
                                case "LastUpdateTime":
                                    if (s != "")
                                        nxrs[i].lastUpdateTime = GarraRex.Helper.ParseDateTimeByDBFormat(s);
                                    break;
                                // For the reference, registration, model, serial, address and
                                // remark columns, a blank cell leaves the field unassigned rather
                                // than setting it to an empty string.
                                case "Ref_Code": if (s != "")
                                        nxrs[i].Ref_Code = s.ToString();
                                    break;
                                case "Reg_Code": if (s != "")
                                        nxrs[i].Reg_Code = s.ToString();
                                    break;
                                case "Model": if (s != "")
                                        nxrs[i].Model = s.ToString();
                                    break;
                                case "Serial_Num": if (s != "")
                                        nxrs[i].Serial_Num = s.ToString();
                                    break;
                                case "Address1": if (s != "")
                                        nxrs[i].Address1 = s.ToString();
                                    break;
                                case "Address2": if (s != "")
                                        nxrs[i].Address2 = s.ToString();
                                    break;
                                case "Address3": if (s != "")
                                        nxrs[i].Address3 = s.ToString();
                                    break;
                                case "Remarks": if (s != "")
                                        nxrs[i].Remarks = s.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    #region Fire event to callback
                    // The id parameter is used only on the withDelegate path; the plain callback
                    // receives just the array.
                    if (!withDelegate)
                    {
                        if (OnNXRReceivedEvent != null)
                        {
                            OnNXRReceivedEvent(this, nxrs);
                            // Returning here stops the null-reporting block below from also firing
                            // after a successful delivery. With no subscriber attached, control
                            // falls through to that block, which then does nothing for the same
                            // reason.
                            return;
                        }
                    }
                    else
                    {
                        if (OnNXRWithDelegateReceivedEvent != null)
                        {
                            OnNXRWithDelegateReceivedEvent(this, nxrs, id);
                            return;
                        }
                    }

                    #endregion
                    #endregion
                }


                // Reached when there are no tables, when the NXR table has no rows, or when the
                // chosen callback has no subscriber.
                if (!withDelegate)
                {
                    if (OnNXRReceivedEvent != null)
                    {
                        OnNXRReceivedEvent(this, null);
                    }
                }
                else
                {
                    if (OnNXRWithDelegateReceivedEvent != null)
                    {
                        OnNXRWithDelegateReceivedEvent(this, null, id);
                    }
                }
            }
            catch
            {
                // Any exception raised inside the try lands here and is reported the same way as
                // "no NXR rows": a null array, plus the id on the withDelegate path.
                if (!withDelegate)
                {
                    if (OnNXRReceivedEvent != null)
                    {
                        OnNXRReceivedEvent(this, null);
                    }
                }
                else
                {
                    if (OnNXRWithDelegateReceivedEvent != null)
                    {
                        OnNXRWithDelegateReceivedEvent(this, null, id);
                    }
                }
            }

        }
        /// <summary>
        /// Converts NXRRecSetting rows into recording-setting objects and reports them through the
        /// recording-setting callback. There is no try block here, so a conversion exception
        /// propagates to the caller and no callback is raised.
        /// </summary>
        private void ConvertNXRRecSettingObj(DataSet db)
        {
            // No tables and a table with no rows take the same else branch and both report null.
            if (db.Tables.Count > 0 && db.Tables["NXRRecSetting"].Rows.Count > 0)
            {
                #region Initial NXR Object
                GarraRex.Objects.NXRRecSetting[] nxrSettings = new GarraRex.Objects.NXRRecSetting[db.Tables["NXRRecSetting"].Rows.Count];

                for (short i = 0; i < nxrSettings.Length; i++)
                {
                    nxrSettings[i] = new GarraRex.Objects.NXRRecSetting();
                    foreach (DataColumn col in db.Tables["NXRRecSetting"].Columns)
                    {
                        string s = db.Tables["NXRRecSetting"].Rows[i][col.ColumnName].ToString().Trim();
                        // Blank cells are skipped before the switch, so any field whose cell is
                        // empty or DBNull keeps its default value.
                        if (s != string.Empty)
                        {
                            switch (col.ColumnName)
                            {
                                case "NXRRecSetting_ID": nxrSettings[i].nxrRecSetting_ID = s;
                                    break;
                                case "CamID": nxrSettings[i].cam_ID = Convert.ToInt32(s);
                                    break;
                                case "NXRIndex": nxrSettings[i].index = Convert.ToInt32(s);
                                    break;
                                case "NXR_ID": nxrSettings[i].NXR_ID = s;
                                    break;
                                case "RecEnable":
                                    // Only the value 1 counts as enabled: "1" gives true, while
                                    // "0" or "2" give false. Text that is not a number throws.
                                    int rec = Convert.ToInt32(s);
                                    nxrSettings[i].RecEnable = (rec == 1) ? true : false;
                                    break;
                                case "RecFrameRate":
                                    if (s != "")
                                        nxrSettings[i].framRate = Convert.ToInt32(s);
                                    break;
                                case "RecResolution":
                                    if (s != string.Empty)
                                        nxrSettings[i].recResolution = Convert.ToInt32(s);
                                    break;
                                // SiteID is converted to an integer here, while the site
                                // identifiers in the other converters of this file are kept as
                                // strings.
                                case "SiteID": nxrSettings[i].site_ID = Convert.ToInt32(s);
                                    break;
                                // Deleted is stored as the raw integer and is not turned into a
                                // flag, so callers compare it numerically.
                                case "Deleted": nxrSettings[i].deleted = Convert.ToInt32(s);
                                    break;
                                default: break;
                            }
                        }
                    }
                }
                #region Fire event to callback
                if (OnNXRRecSettingReceivedEvent != null)
                {
                    OnNXRRecSettingReceivedEvent(this, nxrSettings);
                }
                #endregion
                #endregion
            }
            else
            {
                if (OnNXRRecSettingReceivedEvent != null)
                {
                    OnNXRRecSettingReceivedEvent(this, null);
                }
            }

        }
        /// <summary>
        /// Converts EventSettingTable rows into EventSettingObj instances and reports them with the
        /// caller's msg_id. Blank cells are skipped, so missing values keep their defaults. There
        /// is no try block, so a conversion error propagates to the caller.
        /// </summary>
        private void ConvertToEventSettingObj(DataSet db, int msg_id)
        {
            if (db.Tables.Count > 0 && db.Tables["EventSettingTable"].Rows.Count > 0)
            {
                #region Initial conn Object
                GarraRex.Objects.EventSettingObj[] eventSettings = new GarraRex.Objects.EventSettingObj[db.Tables["EventSettingTable"].Rows.Count];
                for (short i = 0; i < eventSettings.Length; i++)
                {
                    eventSettings[i] = new GarraRex.Objects.EventSettingObj();
                    foreach (DataColumn col in db.Tables["EventSettingTable"].Columns)
                    {
                        string s = db.Tables["EventSettingTable"].Rows[i][col.ColumnName].ToString().Trim();
                        // The blank check comes before the switch, so DBNull and whitespace-only
                        // cells never reach Convert.ToInt32.
                        if (s != "")
                        {
                            switch (col.ColumnName)
                            {
                                case "AssoSite_ID":
                                    eventSettings[i].associatedSiteID = s;
                                    break;
                                case "CamIdx":
                                    // CamIdx and Event_ID must hold integer text once they are
                                    // non-blank. Anything else throws out of this method and no
                                    // callback is raised.
                                    eventSettings[i].camIdx = Convert.ToInt32(s);
                                    break;
                                case "Event_ID":
                                    eventSettings[i].eventID = Convert.ToInt32(s);
                                    break;
                                case "Site_ID":
                                    eventSettings[i].siteID = s;
                                    break;
                                // The GroupView_ID column is stored in the object's viewID field,
                                // so handlers find it under that name.
                                case "GroupView_ID":
                                    eventSettings[i].viewID = s;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Even on success the msg_id is passed through untouched, so the handler receives
                // the same number the caller supplied.
                if (OnEventSettingReceivedEvent != null)
                {
                    OnEventSettingReceivedEvent(this, eventSettings, msg_id);
                }


                #endregion
            }
            else
            {
                // No tables or no rows still produce a callback, with a null array and the msg_id.
                if (OnEventSettingReceivedEvent != null)
                {
                    OnEventSettingReceivedEvent(this, null, msg_id);
                }
            }
        }
        /// <summary>
        /// Flattens the CameraAccess_Ctrl table into three parallel arrays of site ids, camera ids
        /// and group ids, and passes them to the camera access callback. Each row contributes one
        /// entry at the same index in all three arrays.
        /// </summary>
        private void ConvertToCameraAccessRightList(DataSet db)
        {
            if (db.Tables.Count > 0)
            {
                // The arrays start as null, so a table with no rows reports null for all three,
                // the same result as the no-table branch.
                string[] site_ids = null;
                int[] cam_ids = null;
                string[] group_ids = null;

                if (db.Tables["CameraAccess_Ctrl"].Rows.Count > 0)
                {
                    // All three arrays get the same length, the row count. For example, 4 rows
                    // give three arrays of 4 elements each.
                    site_ids = new string[db.Tables["CameraAccess_Ctrl"].Rows.Count];
                    cam_ids = new int[db.Tables["CameraAccess_Ctrl"].Rows.Count];
                    group_ids = new string[db.Tables["CameraAccess_Ctrl"].Rows.Count];

                    for (int i = 0; i < db.Tables["CameraAccess_Ctrl"].Rows.Count; i++)
                    {
                        // Unlike the other converters, values here are not trimmed, so any
                        // surrounding spaces in Site_ID or Group_ID reach the handler unchanged.
                        site_ids[i] = db.Tables["CameraAccess_Ctrl"].Rows[i]["Site_ID"].ToString();
                        // Cam_ID must hold integer text. A DBNull cell becomes "" and
                        // Convert.ToInt32 throws; this method has no catch, so the exception
                        // reaches the caller.
                        cam_ids[i] = Convert.ToInt32(db.Tables["CameraAccess_Ctrl"].Rows[i]["Cam_ID"].ToString());
                        group_ids[i] = db.Tables["CameraAccess_Ctrl"].Rows[i]["Group_ID"].ToString();
                    }
                }

                // Called whenever the reply has at least one table, with either filled arrays or
                // three nulls, provided a subscriber is attached.
                if (OnCameraAccessRightReceivedEvent != null)
                {
                    OnCameraAccessRightReceivedEvent(this, site_ids, cam_ids, group_ids);
                }
            }
            else
            {
                if (OnCameraAccessRightReceivedEvent != null)
                {
                    OnCameraAccessRightReceivedEvent(this, null, null, null);
                }
            }
        }
    }
}
