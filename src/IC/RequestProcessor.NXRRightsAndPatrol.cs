/*
 * Persists NXR records, their recording settings, event settings, group access rights and patrol
 * schedules to a SQL Server Compact database over the shared m_sqlConn connection. Most methods
 * take a list of CmsMsg.Parameter name/value pairs and pass it to m_sqlBuilder, which returns SQL
 * text. That text is then either run with a SqlCeCommand or used by a SqlCeDataAdapter to fill a
 * DataSet, with the adapter's "Table" mapping renaming the result. NXR and recording-setting rows
 * are not removed here: inserts append Deleted "0", and deletes are updates that append Deleted
 * "1". Event settings, access rights and patrol view lists, by contrast, are removed with DELETE
 * commands. Request-handling methods send failures to ThrowException with the request, the
 * default-right helpers only log them, and several patrol methods let them propagate.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Collections;
using static GarraRex.CmsMsg;
using GarraRex.DebugTools;

namespace IC
{
    public partial class RequestProcessor
    {
        #region NXR
        /// <summary>
        /// Appends a Deleted "0" pair to the caller's own list, so that list object keeps the extra
        /// entry after the call. It then inserts the row and reads NXR back with an empty filter
        /// list and NXR_ID as the extra getCommand argument.
        /// </summary>
        public System.Data.DataSet insertNXR(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet();

            try
            {
                GarraRex.CmsMsg.Parameter deleteParameter = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(deleteParameter);
                string command_str = m_sqlBuilder.insertCommand("NXR", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();

                command_str = m_sqlBuilder.getCommand("NXR", new ArrayList(), "NXR_ID");
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    // Renames the adapter's default source table "Table" so the caller reaches the
                    // result as data.Tables["NXR"].
                    adapter.TableMappings.Add("Table", "NXR");
                    adapter.Fill(data);
                }
                return data;
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

            // Reached only when ThrowException returns normally; the caller then gets this
            // DataSet, either empty or partly filled.
            return data;
        }

        /// <summary>
        /// Builds an UPDATE with NXR_ID named as the key column and passes the caller's pairs
        /// through unchanged. Unlike the insert and delete methods, it appends no Deleted pair.
        /// </summary>
        public void updateNXR(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string command_str = m_sqlBuilder.updateCommand("NXR", "NXR_ID", parameters);

                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

        }

        /// <summary>
        /// Flags an NXR deleted, then cascades in a fixed order: its recording settings, the NXR
        /// site recording info, and finally type 3 sites. Each step is a separate command with no
        /// transaction opened here, so a failure partway leaves the earlier steps applied.
        /// </summary>
        public void DeleteNXR(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                /// Get the ID first because it will no longer exist when we do the query
                string id = string.Empty;
                System.Collections.ArrayList idList = new ArrayList();
                // Only the first NXR_ID pair is taken. If none is sent, id stays empty and idList
                // ends up holding only the Deleted pair added below.
                foreach (GarraRex.CmsMsg.Parameter param in parameters)
                {
                    if (param.name == "NXR_ID")
                    {
                        id = param.value;

                        idList.Add(param);
                        break;
                    }
                }

                /// Remove the NXR 
                GarraRex.CmsMsg.Parameter deleteParameter = new GarraRex.CmsMsg.Parameter("Deleted", "1");
                idList.Add(deleteParameter);
                // The update list carries only NXR_ID and Deleted "1", so any other values the
                // caller sent are not written to the NXR row.
                string command_str = m_sqlBuilder.updateCommand("NXR", "NXR_ID", idList);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                using ( command )
                {
                    command.ExecuteNonQuery();
                }
                
                /// Remove the corresponding rec setting
                System.Collections.ArrayList recIdList = new ArrayList();
                // A second list is built from the same NXR_ID pair because
                // DeleteNXRSRecSettingByNXRID appends its own Deleted pair to whatever list it
                // receives. Passing idList instead would hand it a list that already holds Deleted
                // "1".
                foreach (GarraRex.CmsMsg.Parameter param in parameters)
                {
                    if (param.name.Equals("NXR_ID"))
                    {
                        recIdList.Add(param);
                        break;
                    }
                }
                this.DeleteNXRSRecSettingByNXRID(recIdList, req);

                /// Remove the corresponding site address
                this.DeleteNXRSiteRecordingInfo( req );

                //change site type after remove site recording information
                //have to change because NXRGetSite depend this parament
                command_str = "UPDATE Site Set Deleted = '1' WHERE Customer_ID = @customerId AND SiteType = 3";
                command = new SqlCeCommand(command_str, m_sqlConn);
                // The NXR_ID value is bound as @customerId. If no NXR_ID pair was sent, the empty
                // id matches sites whose Customer_ID is an empty string.
                command.Parameters.AddWithValue("@customerId", id ?? string.Empty);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// Reads NXRRecSetting rows matching the given pairs into a DataSet named CMSDATASET,
        /// exposed as data.Tables["NXRRecSetting"]. If ThrowException returns, the empty or partial
        /// DataSet is returned.
        /// </summary>
        private System.Data.DataSet getNXRSRecSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");

            try
            {
                string command_str = m_sqlBuilder.getCommand("NXRRecSetting", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "NXRRecSetting");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

            return data;
        }

        /// <summary>
        /// Appends Deleted "0" before building the INSERT, so new settings start unflagged; the
        /// caller's list keeps the added pair afterwards.
        /// </summary>
        public void insertNXRSRecSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                GarraRex.CmsMsg.Parameter deleteParameter = new GarraRex.CmsMsg.Parameter("Deleted", "0");
                parameters.Add(deleteParameter);

                string command_str = m_sqlBuilder.insertCommand("NXRRecSetting", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                using ( command )
                {
                    command.ExecuteNonQuery();
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// Updates a setting keyed on NXRRecSetting_ID with the caller's pairs exactly as given,
        /// adding nothing.
        /// </summary>
        public void updateNXRSRecSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string command_str = m_sqlBuilder.updateCommand("NXRRecSetting", "NXRRecSetting_ID", parameters);

                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// Flags one setting deleted by appending Deleted "1" and issuing an UPDATE keyed on
        /// NXRRecSetting_ID; no row is physically removed.
        /// </summary>
        public void DeleteNXRSRecSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                GarraRex.CmsMsg.Parameter deleteParameter = new GarraRex.CmsMsg.Parameter("Deleted", "1");
                parameters.Add(deleteParameter);

                string command_str = m_sqlBuilder.updateCommand("NXRRecSetting", "NXRRecSetting_ID", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// Same flagging as DeleteNXRSRecSetting but keyed on NXR_ID, which is how DeleteNXR
        /// reaches the settings of the NXR it removes. The Deleted pair is appended to the list
        /// passed in.
        /// </summary>
        public void DeleteNXRSRecSettingByNXRID(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                GarraRex.CmsMsg.Parameter deleteParameter = new GarraRex.CmsMsg.Parameter("Deleted", "1");
                parameters.Add(deleteParameter);

                string command_str = m_sqlBuilder.updateCommand("NXRRecSetting", "NXR_ID", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        #endregion

        #region Event Setting

        /// <summary>
        /// Reads EventSettingTable rows matching the pairs; the result is exposed as
        /// data.Tables["EventSettingTable"].
        /// </summary>
        private System.Data.DataSet getEventSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");

            try
            {
                string command_str = m_sqlBuilder.getCommand("EventSettingTable", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "EventSettingTable");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

            return data;
        }

        /// <summary>
        /// Inserts exactly the given pairs with no Deleted pair, because event settings are removed
        /// outright by DeleteEventSetting rather than flagged.
        /// </summary>
        public void AddEventSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string command_str = m_sqlBuilder.insertCommand("EventSettingTable", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// The DELETE's conditions come from the pairs, so matching rows are removed rather than
        /// flagged.
        /// </summary>
        public void DeleteEventSetting(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string command_str = m_sqlBuilder.deleteCommand("EventSettingTable", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        #endregion

        #region User Control
        /// <summary>
        /// Reads Right_Ctrl rows matching the pairs into a table renamed "Right_Ctrl".
        /// </summary>
        private System.Data.DataSet getRight_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");

            try
            {
                string command_str = m_sqlBuilder.getCommand("Right_Ctrl", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "Right_Ctrl");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

            return data;
        }

        /// <summary>
        /// Inserts without first checking for an existing row, unlike insertAccess_Ctrl and
        /// insertCameraAccess_Ctrl.
        /// </summary>
        public void insertRight_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                string command_str = m_sqlBuilder.insertCommand("Right_Ctrl", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// Refuses the delete when a Group_ID pair has the exact string value "1", the group that
        /// insertDefaultAdminRight grants as the admin group. In that case no SQL runs and only the
        /// request's error message is set. The comparison is ordinal, so values such as " 1" or
        /// "01" are not caught.
        /// </summary>
        public void deleteRight_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            bool canDelete = true;

            // The loop never breaks early, so a Group_ID of "1" anywhere in the list blocks the
            // whole delete. For example, pairs Site_ID "4" and Group_ID "1" give canDelete false.
            foreach (GarraRex.CmsMsg.Parameter para in parameters)
            {
                if (para.name.Equals("Group_ID"))
                {
                    if (para.value.Equals("1"))
                    {
                        canDelete = false;
                    }
                }
            }
            if (canDelete)
            {
                try
                {
                    string command_str = m_sqlBuilder.deleteCommand("Right_Ctrl", parameters);
                    SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                    command.ExecuteNonQuery();
                }
                catch (System.Exception e)
                {
                    this.ThrowException(e, req);
                    // Runs only when ThrowException returns normally, and then writes the
                    // administrator message over any earlier one.
                    req.error.error_msg = "Cannot delete administrator right!";
                }
            }
            else
            {
                req.error.error_msg = "Cannot delete administrator right!";
            }

        }

        /// <summary>
        /// Reads Access_Ctrl rows matching the pairs into a table renamed "Access_Ctrl".
        /// </summary>
        private System.Data.DataSet getAccess_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");

            try
            {
                string command_str = m_sqlBuilder.getCommand("Access_Ctrl", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "Access_Ctrl");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

            return data;
        }

        /// <summary>
        /// Gives group 1 an Access_Ctrl row for the site. There is no request to report to, so any
        /// error is only written to DebugLog and the caller carries on.
        /// </summary>
        private void insertDefaultAdminRight( string site_id )
        {
            ArrayList parameters = new ArrayList();
            GarraRex.CmsMsg.Parameter parameter = new GarraRex.CmsMsg.Parameter("Site_ID", site_id);
            parameters.Add(parameter);
            //make admin group access right
            parameter = new GarraRex.CmsMsg.Parameter("Group_ID", "1");
            parameters.Add(parameter);

            try
            {
                string command_str = m_sqlBuilder.insertCommand("Access_Ctrl", parameters);
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        //Create the UserGroupIndividualSwitchMonitoringRight rows for all groups
        //instead of only the administrator group
        private void insertDefaultUserGroupIndividualSwitchMonitoringRight(string site_id )
        {
            string command_str = "";
            string data_str = "";
            System.Data.DataSet data = new System.Data.DataSet("CMSDATASET");
            // Every group in GroupInfo gets one row for the site, so three groups produce three
            // INSERTs.
            data_str = "SELECT Group_ID FROM GroupInfo";
            // There is no try block here, so a failed read or insert propagates to the caller, and
            // rows inserted before the failure stay in place.
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(data_str, m_sqlConn);
            adapter.Fill(data);

            if (data.Tables.Count > 0)
            {
                for (int i = 0; i < data.Tables[0].Rows.Count; i++)
                {
                    command_str = "INSERT INTO UserGroupIndividualSwitchMonitoringRightTable(Site_ID,Group_ID,Switch_Mask) VALUES (@siteId,@groupId,@switchMask)";
                    SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                    command.Parameters.AddWithValue("@siteId", site_id ?? string.Empty);
                    // ItemArray[0] is the Group_ID column selected above, bound as its string
                    // form; a null site_id is bound as an empty string.
                    command.Parameters.AddWithValue("@groupId", data.Tables[0].Rows[i].ItemArray[0].ToString());
                    // UInt16.MaxValue is 65535, which has all sixteen bits set, so every group
                    // starts with every bit of Switch_Mask set, stored as the string "65535".
                    command.Parameters.AddWithValue("@switchMask", UInt16.MaxValue.ToString());
                    command.ExecuteNonQuery();
                    command.Dispose();
                    command = null;
                }
            }
        }

        /// <summary>
        /// Inserts only when a query built from the same pairs finds no row, so calling twice with
        /// identical pairs leaves one row: the first call inserts and the second finds it and
        /// skips. The check and the insert are separate commands.
        /// </summary>
        private void insertAccess_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                System.Data.DataSet data = new DataSet("CMSDATASET");
                string command_str = m_sqlBuilder.getCommand("Access_Ctrl", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "Access_Ctrl");
                    adapter.Fill(data);
                }
                // Tables[0] is the table filled just above, and a row count of zero means the
                // filter matched nothing.
                if (data.Tables[0].Rows.Count == 0)
                {
                    command_str = m_sqlBuilder.insertCommand("Access_Ctrl", parameters);
                    SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                    using (command)
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }            
        }

        /// <summary>
        /// Applies the same Group_ID "1" guard as deleteRight_Ctrl: when blocked, no DELETE runs
        /// and only the request's error message is set.
        /// </summary>
        private void deleteAccess_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            bool canDelete = true;

            foreach (GarraRex.CmsMsg.Parameter para in parameters)
            {
                if (para.name.Equals("Group_ID"))
                {
                    if (para.value.Equals("1"))
                    {
                        canDelete = false;
                    }
                }
            }
            if (canDelete)
            {
                try
                {
                    string command_str = m_sqlBuilder.deleteCommand("Access_Ctrl", parameters);
                    SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                    command.ExecuteNonQuery();
                }
                catch (System.Exception e)
                {
                    this.ThrowException(e, req);
                }
            }
            else
            {
                req.error.error_msg = "Cannot delete administrator right!";
            }
        }

        /// <summary>
        /// Reads CameraAccess_Ctrl rows matching the pairs into a table renamed
        /// "CameraAccess_Ctrl".
        /// </summary>
        private System.Data.DataSet getCameraAccess_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");

            try
            {
                string command_str = m_sqlBuilder.getCommand("CameraAccess_Ctrl", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "CameraAccess_Ctrl");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }

            return data;
        }

        /// <summary>
        /// Gives group 1 a CameraAccess_Ctrl row for one camera of a site, with camID written as
        /// decimal text (7 becomes "7"). The built SQL is logged before it runs, and errors go only
        /// to DebugLog.
        /// </summary>
        private void insertDefaultAdminCameraRight( string site_id, int camID )
        {
            ArrayList parameters = new ArrayList();
            GarraRex.CmsMsg.Parameter parameter = new GarraRex.CmsMsg.Parameter("Site_ID", site_id);
            parameters.Add(parameter);

            parameter = new GarraRex.CmsMsg.Parameter("Cam_ID", camID.ToString());
            parameters.Add(parameter);
            //make admin group access right
            parameter = new GarraRex.CmsMsg.Parameter("Group_ID", "1");
            parameters.Add(parameter);

            try
            {
                string command_str = m_sqlBuilder.insertCommand("CameraAccess_Ctrl", parameters);
                DebugLog.WriteLineEx(this, "cmd=" + command_str, "insertDefaultAdminCameraRight");
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        /// <summary>
        /// Works like insertAccess_Ctrl against CameraAccess_Ctrl: an existing row matching the
        /// pairs makes the call do nothing.
        /// </summary>
        private void insertCameraAccess_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            try
            {
                System.Data.DataSet data = new DataSet("CMSDATASET");
                string command_str = m_sqlBuilder.getCommand("CameraAccess_Ctrl", parameters);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "CameraAccess_Ctrl");
                    adapter.Fill(data);
                }
                // Zero rows means no camera right matched the pairs, so the same pairs are then
                // inserted as the new row's values.
                if (data.Tables[0].Rows.Count == 0)
                {
                    command_str = m_sqlBuilder.insertCommand("CameraAccess_Ctrl", parameters);
                    SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                    using (command)
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
        }

        /// <summary>
        /// Blocks any delete that names Group_ID "1"; otherwise it removes the CameraAccess_Ctrl
        /// rows that the pairs select.
        /// </summary>
        private void deleteCameraAccess_Ctrl(System.Collections.ArrayList parameters, GarraRex.CmsMsg req)
        {
            bool canDelete = true;

            foreach (GarraRex.CmsMsg.Parameter para in parameters)
            {
                if (para.name.Equals("Group_ID"))
                {
                    if (para.value.Equals("1"))
                    {
                        canDelete = false;
                    }
                }
            }
            if (canDelete)
            {
                try
                {
                    string command_str = m_sqlBuilder.deleteCommand("CameraAccess_Ctrl", parameters);
                    SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                    command.ExecuteNonQuery();
                }
                catch (System.Exception e)
                {
                    this.ThrowException(e, req);
                }
            }
            else
            {
                req.error.error_msg = "Cannot delete administrator right!";
            }
        }

        #endregion

        #region  Patrol Schedule

        //this function is to serve the patrol schedule tuning function in admin console, and CMS's patrol mode
        public void AddPatrolSchedule(GarraRex.CmsMsg req)
        {
            // Inserts the request body's pairs as given, with no Deleted pair added. There is no
            // try block, so failures reach the caller instead of ThrowException.
            string command_str = m_sqlBuilder.insertCommand("PatrolSchedule", req.body.parameters);
            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
            using (command)
            {
                command.ExecuteNonQuery();
            }
        }

        public void UpdatePatrolSchedule(GarraRex.CmsMsg req)
        {
            // Builds the UPDATE from the request body's pairs with PatrolScheduleID named as the
            // key column; failures propagate to the caller.
            string command_str = m_sqlBuilder.updateCommand("PatrolSchedule", "PatrolScheduleID", req.body.parameters);
            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
            using (command)
            {
                command.ExecuteNonQuery();
            }
        }

        public void DelPatrolSchedule(GarraRex.CmsMsg req)
        {
            // Builds the same UPDATE as UpdatePatrolSchedule. Whether the row ends up flagged
            // deleted depends entirely on the pairs the request carries, since nothing is added
            // here.
            string command_str = m_sqlBuilder.updateCommand("PatrolSchedule", "PatrolScheduleID", req.body.parameters);
            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
            using (command)
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Clears patrol data in three steps, in this order: flag every schedule deleted, then
        /// DELETE from PatrolViewList, then DELETE from PatrolEnableSetting. Both DELETEs use the
        /// request's pairs as conditions. No transaction is opened, so a failure in a later step
        /// leaves earlier steps applied.
        /// </summary>
        public void DelAllPatrolScheduleData(GarraRex.CmsMsg req)
        {
            try
            {
                //delete all patrol schedule
                string command_str = "Update PatrolSchedule set deleted = 1";
                SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                // This flag applies to every PatrolSchedule row regardless of the request's pairs.
                command.ExecuteNonQuery();

                //delete all patrol views
                command_str = m_sqlBuilder.deleteCommand("PatrolViewList", req.body.parameters);
                command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();

                //delete all patrol enable settings
                command_str = m_sqlBuilder.deleteCommand("PatrolEnableSetting", req.body.parameters);
                command = new SqlCeCommand(command_str, m_sqlConn);
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                this.ThrowException(ex, req);
            }

        }

        /// <summary>
        /// Flags deleted every schedule that is not yet deleted and has no PatrolViewList entry;
        /// failures go to ThrowException.
        /// </summary>
        public void DelPatrolScheduleWithoutSitesViews(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                // The left outer join yields one row per schedule and view, and a schedule with no
                // view still appears once with NULL nodeid. For example, schedule 5 with views 10
                // and 11 gives two rows, while schedule 6 with none gives (6, NULL).
                string command_str = "select patrolschedule.patrolscheduleid, patrolviewlist.nodeid from patrolschedule left outer join patrolviewlist  on  patrolschedule.patrolscheduleid = patrolviewlist.patrolscheduleid where patrolschedule.deleted = 0";
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn);
                adapter.Fill(data);
                if (data.Tables.Count > 0)
                {
                    for (int i = 0; i < data.Tables[0].Rows.Count; i++)
                    {
                        // A NULL column is DBNull, whose ToString is an empty string, so this
                        // picks out schedules without views: schedule 6 is flagged and schedule 5
                        // is not.
                        if (data.Tables[0].Rows[i].ItemArray[1].ToString() == "")
                        {
                            command_str = "Update PatrolSchedule set deleted = 1 where PatrolSchedule.PatrolScheduleID = @patrolScheduleId";
                            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
                            // The id is bound as the raw column value taken from the join, not as
                            // a string.
                            command.Parameters.AddWithValue("@patrolScheduleId", data.Tables[0].Rows[i].ItemArray[0]);
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.ThrowException(ex, req);
            }
        }

        /// <summary>
        /// The query text comes wholly from GetPatrolScheduleIDDesc and uses no request values; the
        /// result is named "PatrolSchedule".
        /// </summary>
        public System.Data.DataSet GetBiggestPatrolScheduleID(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                string command_str = m_sqlBuilder.GetPatrolScheduleIDDesc();
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "PatrolSchedule");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
            return data;
        }

        public System.Data.DataSet GetPatrolSchedule(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                // Only the value of the first body parameter is used, whatever its name. An empty
                // list throws ArgumentOutOfRangeException inside the try, and that exception goes
                // to ThrowException.
                string command_str = m_sqlBuilder.getPatrolSchedule(((GarraRex.CmsMsg.Parameter)req.body.parameters[0]).value);
                using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn))
                {
                    adapter.TableMappings.Add("Table", "PatrolSchedule");
                    adapter.Fill(data);
                }
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
            return data;
        }

        public System.Data.DataSet GetAllPatrolSchedule(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                // The query comes from getAllPatrolSchedule with false as its only argument and
                // uses no request values.
                string command_str = m_sqlBuilder.getAllPatrolSchedule(false);
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn);
                adapter.TableMappings.Add("Table", "PatrolSchedule");
                adapter.Fill(data);
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
            return data;
        }

        public System.Data.DataSet GetPatrolScheduleTable(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                // The inner join on groupinfo drops schedules whose groupid has no GroupInfo row.
                // Only schedules with Deleted 0 are listed, each with its group name.
                string command_str = "select ps.StartTime, ps.endtime, ps.viewinterval, ps.patrolinterval, ps.description, ps.day, ps.createdTime,ps.viewCount, groupinfo.Group_name from patrolschedule as ps, groupinfo where ps.groupid = groupinfo.group_id and ps.Deleted = 0";

                SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn);
                adapter.TableMappings.Add("Table", "PatrolSchedule");
                adapter.Fill(data);
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
            return data;
        }

        public System.Data.DataSet GetPatrolViewListTable(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                string command_str = string.Empty;
                // The first parameter's value selects the list. Convert.ToBoolean accepts "True"
                // or "false" in any case and returns false for null. Other text such as "1" throws
                // FormatException, which goes to ThrowException.
                if (Convert.ToBoolean(((GarraRex.CmsMsg.Parameter)req.body.parameters[0]).value))
                {
                    // Site entries (IsSite 1) resolve NodeID against Site.Site_ID to show the site
                    // name.
                    command_str = "select Site.Name, PatrolSchedule.Description, Patrolviewlist.IsSite, Groupinfo.Group_Name from PatrolViewList, PatrolSchedule, Site, GroupInfo  where PatrolSchedule.PatrolScheduleID = PatrolViewList.PatrolScheduleID  and  Site.Site_ID = PatrolViewList.NodeID and PatrolSchedule.GroupID = GroupInfo.Group_ID and PatrolViewList.IsSite = 1";
                }
                else
                {
                    // Non-site entries (IsSite 0) resolve NodeID against groupvideoview.node_id
                    // instead. In both branches, entries whose node, schedule or group row is
                    // missing drop out of the inner joins.
                    command_str = "select groupvideoview.nodename, patrolschedule.description, patrolviewlist.issite, Groupinfo.Group_Name from patrolviewlist, patrolschedule, groupvideoview, GroupInfo where patrolschedule.patrolscheduleid = patrolviewlist.patrolscheduleid and groupvideoview.node_id =patrolviewlist.nodeID and PatrolSchedule.GroupID = GroupInfo.Group_ID and patrolviewlist.isSite = 0 ";
                }


                SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn);
                adapter.TableMappings.Add("Table", "PatrolViewList");
                adapter.Fill(data);
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
            return data;
        }

        public System.Data.DataSet GetPatrolEnableSettingTable(GarraRex.CmsMsg req)
        {
            System.Data.DataSet data = new DataSet("CMSDATASET");
            try
            {
                // No Deleted filter is applied. Each setting is shown with its group name, and
                // settings whose groupID has no GroupInfo row are left out.
                string command_str = "select groupinfo.group_name, patrolenablesetting.isPatrolenable from patrolenablesetting, groupinfo where groupinfo.group_id = patrolenablesetting.groupID";
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn);
                adapter.TableMappings.Add("Table", "PatrolEnableSetting");
                adapter.Fill(data);
            }
            catch (System.Exception e)
            {
                this.ThrowException(e, req);
            }
            return data;
        }

        public void AddViewList(GarraRex.CmsMsg req)
        {
            // Inserts the request pairs into PatrolViewList as given, with no try block, so
            // failures reach the caller.
            string command_str = m_sqlBuilder.insertCommand("PatrolViewList", req.body.parameters);
            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
            using (command)
            {
                command.ExecuteNonQuery();
            }
        }

        public void DelViewList(GarraRex.CmsMsg req)
        {
            // The DELETE's conditions come from the request pairs, and the command is run
            // directly.
            string command_str = m_sqlBuilder.deleteCommand("PatrolViewList", req.body.parameters);
            SqlCeDataAdapter adapter = new SqlCeDataAdapter(command_str, m_sqlConn);
            adapter.TableMappings.Add("Table", "PatrolViewList");

            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
            command.ExecuteNonQuery();
        }
        public void DelPatrolViewListByViewID(GarraRex.CmsMsg req)
        {
            // Builds the same PatrolViewList DELETE from the request pairs as DelViewList, and
            // disposes the command once it has run.
            string command_str = m_sqlBuilder.deleteCommand("PatrolViewList", req.body.parameters);
            SqlCeCommand command = new SqlCeCommand(command_str, m_sqlConn);
            using( command )
            {
                command.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
