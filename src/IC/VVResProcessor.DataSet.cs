/*
 * Turns one data-set reply file into a typed event for listeners. The file name carries the
 * command before its first underscore and the message id after its last, so
 * "getSite_client_42.xmd" gives the command "getSite" and the id 42. The XML is read into the
 * shared m_dataSet field, and a switch on the command either hands off to a decoder that reads
 * that field or raises an event straight from rows taken with Rows and Table. A command that no
 * case matches goes first to DecodePatrol and then to ResponseProcessor. Whatever happens, the
 * file is deleted at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using GarraRex.DebugTools;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Reads one data-set reply, named command_client_msgid.xmd, into m_dataSet and hands it to
        /// the decoder of that command, which raises its event. Other commands go on to
        /// ResponseProcessor's table events. The file is deleted afterwards, as VSResProcessor does.
        /// </summary>
        public override void ProcessDataSet(string filepath, string filename)
        {
            // Splitting on '_' lets a client part that holds underscores through, since only the
            // first and last pieces are read; a name with no underscore yields one piece that
            // serves as both command and id.
            string[] nameParts = Path.GetFileNameWithoutExtension(filename).Split('_');
            try
            {
                // A non-numeric last piece throws FormatException here, before any reading: the
                // catch logs it, no event is raised and the file is still deleted.
                int msg_id = Convert.ToInt32(nameParts[nameParts.Length - 1]);
                // A fresh DataSet replaces the previous reply's one, so every decoder and helper
                // below sees only this file's tables; the path is plain concatenation, so filepath
                // must end with a directory separator.
                m_dataSet = new DataSet("CMSDATASET");
                m_dataSet.ReadXml(filepath + filename);
                // The match is exact and case-sensitive, so "getsite" would fall to the default
                // branch.
                switch (nameParts[0])
                {
                    case "getSite":
                    case "getSByGrp":
                        DecodeSite(msg_id);
                        break;
                    case "getFulSiteLis":
                        DecodeSiteIDandName(msg_id);
                        break;
                    case "getCustomer":
                        DecodeCustomer(msg_id);
                        break;
                    case "reqSiteMap":
                        ConvertToSiteMapObj(m_dataSet);
                        break;
                    case "reqMapByGroup":
                        ConvertToSiteMapAccessCtrl(m_dataSet);
                        break;
                    case "getSiCamImIn":
                        ConvertToSiteCameraImageInfo(msg_id);
                        break;
                    case "ReqGVideoView":
                        ConvertToVideoViewObj(m_dataSet, true);
                        break;
                    case "ReqMyVideoView":
                        ConvertToVideoViewObj(m_dataSet, false);
                        break;
                    case "getCamList":
                        ConvertToCameraNameList(m_dataSet);
                        break;
                    case "getBookMark":
                        ConvertToBookMarkObj(m_dataSet);
                        break;
                    case "ReqNXR":
                        ConvertNXRObj(m_dataSet, false, msg_id);
                        break;
                    case "ReqNXRDel":
                        ConvertNXRObj(m_dataSet, true, msg_id);
                        break;
                    case "reqNXRRecByNXR":
                        ConvertNXRRecSettingObj(m_dataSet);
                        break;
                    case "reqEventSetting":
                        ConvertToEventSettingObj(m_dataSet, msg_id);
                        break;
                    case "getCamAccess":
                        ConvertToCameraAccessRightList(m_dataSet);
                        break;
                    case "getSysSet":
                        // Each row becomes one SystemSettings with trimmed text; a reply without
                        // the SystemSettings table gives an empty array, not null.
                        if (OnSystemSettingsReceivedEvent != null)
                            OnSystemSettingsReceivedEvent(this, Rows("SystemSettings").Select(r => new GarraRex.Objects.SystemSettings { category = r["Category"].ToString().Trim(), type = r["Type"].ToString().Trim(), value = r["Value"].ToString().Trim() }).ToArray(), msg_id);
                        break;
                    case "getRight":
                        // getRight and getRightCtrl raise the same event with the same shape of
                        // data, read from different tables, so the listener receives only the ids
                        // and not which command sent them.
                        if (OnUserRightEvent != null)
                            OnUserRightEvent(this, Rows("RightTable").Select(r => Convert.ToInt32(r["Right_ID"])).ToArray());
                        break;
                    case "getRightCtrl":
                        if (OnUserRightEvent != null)
                            OnUserRightEvent(this, Rows("Right_Ctrl").Select(r => Convert.ToInt32(r["Right_ID"])).ToArray());
                        break;
                    case "getUGISMonR":
                        if (OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent != null)
                            OnGetUserGroupIndividualSwitchMonitoringRightReceivedEvent(this, Rows(null).ToDictionary(r => Convert.ToInt32(r["Site_ID"]), r => Convert.ToUInt32(r["Switch_Mask"])), msg_id);
                        break;
                    case "getGroupInfo":
                        if (OnGroupReceivedEvent != null)
                        {
                            // The rows are materialized once so both projections walk the same
                            // rows in the same order, keeping ids[i] paired with names[i].
                            DataRow[] groups = Rows("GroupInfo").ToArray();
                            OnGroupReceivedEvent(this, groups.Select(r => r["Group_ID"].ToString().Trim()).ToArray(), groups.Select(r => r["Group_Name"].ToString().Trim()).ToArray(), msg_id);
                        }
                        break;
                    case "getUserInfo":
                        if (OnUserInfoReceivedEvent != null)
                            OnUserInfoReceivedEvent(this, Rows("UserInfo").Select(r => new GarraRex.Objects.UserInfoObj { user_id = r["User_ID"].ToString().Trim(), user_name = r["User_Name"].ToString().Trim(), password = new Encryption().Decrypt(r["User_Password"].ToString().Trim()), group_id = r["Group_ID"].ToString().Trim() }).ToArray(), msg_id);
                        break;
                    case "getPatrolSchTb":
                        if (OnPatrolScheduleTableReceivedEvent != null)
                            OnPatrolScheduleTableReceivedEvent(this, Table());
                        break;
                    case "getViewListTb":
                        if (OnPatrolViewListTableReceivedEvent != null)
                            OnPatrolViewListTableReceivedEvent(this, Table());
                        break;
                    case "getResultSupT":
                        // A table with no rows comes as an empty data set: the listener takes null.
                        if (OnSupportToolSQLDataReceivedEvent != null)
                            OnSupportToolSQLDataReceivedEvent(this, m_dataSet.Tables.Count > 0 ? m_dataSet : null);
                        break;
                    case "getPSEnTb":
                        if (OnPatrolEnableSettingTableReceivedEvent != null)
                            OnPatrolEnableSettingTableReceivedEvent(this, Table());
                        break;
                    case "getNXRRecInfo":
                        if (OnGetNXRSiteRecordingInfoReceivedEvent != null)
                            OnGetNXRSiteRecordingInfoReceivedEvent(this, new GarraRex.Objects.NXRSiteRecordingInfo().ReadDataSetMsg(m_dataSet), msg_id);
                        break;
                    case "getANXRRecInfo":
                        if (OnGetAllNXRSiteRecordingInfoReceivedEvent != null)
                            OnGetAllNXRSiteRecordingInfoReceivedEvent(this, new GarraRex.Objects.NXRSiteRecordingInfo().ReadDataSetMsg(m_dataSet), msg_id);
                        break;
                    case "getNXRTp":
                        if (OnGetNXRSiteRecordingTemplateInfoReceivedEvent != null)
                            OnGetNXRSiteRecordingTemplateInfoReceivedEvent(this, new GarraRex.Objects.NXRSiteRecordingTemplateInfo().ReadDataSetMsg(m_dataSet).FirstOrDefault(), msg_id);
                        break;
                    case "getANXRTp":
                        if (OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent != null)
                            OnGetAllNXRSiteRecordingTemplateInfoReceivedEvent(this, new GarraRex.Objects.NXRSiteRecordingTemplateInfo().ReadDataSetMsg(m_dataSet), msg_id);
                        break;
                    case "getSusTime":
                        ConvertToEventSuspensionSensorObj();
                        break;
                    case "getSiteLogA":
                    case "getUserLogA":
                        if (OnDataSetEvent != null)
                            OnDataSetEvent(this, nameParts[0], m_dataSet);
                        break;
                    default:
                        // DecodePatrol returns true when it handled the command; only otherwise
                        // does ResponseProcessor get the same path and name.
                        if (DecodePatrol(nameParts[0], msg_id))
                            break;
                        base.ProcessDataSet(filepath, filename);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures in parsing, reading or any listener end up here: they are logged and
                // not rethrown, so the caller never sees them.
                DebugLog.WriteExceptionLine(this, ex);
            }
            finally
            {
                // Runs on success and failure alike, so a reply that could not be decoded does not
                // stay on disk; File.Delete does not throw when the file is already gone.
                File.Delete(filepath + filename);
            }
        }

        /// <summary>
        /// The reply's table, taken out of the reply's data set so that a listener can add it to
        /// a data set of its own; null when the table had no rows (see Rows).
        /// </summary>
        private DataTable Table()
        {
            // An empty reply reads back with no table at all, so there is nothing to hand over.
            if (m_dataSet.Tables.Count == 0)
            {
                return null;
            }
            // Only the first table is taken; any others stay in m_dataSet.
            DataTable table = m_dataSet.Tables[0];
            // A DataTable belongs to at most one DataSet, so it must leave m_dataSet before a
            // listener can add it to its own.
            m_dataSet.Tables.Remove(table);
            return table;
        }

        /// <summary>
        /// The rows of the reply's table, the first one when no name is given (getUGISMonR sends
        /// its first table whatever its name). A table with no rows is written as an empty data
        /// set, which reads back with no table: that gives no rows.
        /// </summary>
        private IEnumerable<DataRow> Rows(string tableName)
        {
            // Looking up a table by a name that is missing gives null rather than throwing, so
            // both branches end in the same empty case.
            DataTable table = tableName != null ? m_dataSet.Tables[tableName] : (m_dataSet.Tables.Count > 0 ? m_dataSet.Tables[0] : null);
            // Cast is lazy: the rows are read only when the caller enumerates them, and that
            // happens within the same switch case.
            return table == null ? Enumerable.Empty<DataRow>() : table.Rows.Cast<DataRow>();
        }
    }
}
