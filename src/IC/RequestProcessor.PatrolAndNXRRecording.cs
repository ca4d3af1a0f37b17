/*
 * Serves request messages for patrol view lists, patrol enable settings and NXR site recording
 * settings against a SQL Server Compact database, using the shared m_sqlConn connection and SQL
 * text from m_sqlBuilder. Read handlers fill a DataSet named CMSDATASET and rename its table
 * through a mapping, so callers find the rows under a fixed name; failures go to ThrowException
 * along with the request. Write handlers run commands directly. The NXR recording handlers first
 * insert or update a NXRSiteRecSettings row, then use its ID to write one NXRScheduleRecord row
 * per matching parameter. Return codes are 0 for success and -9 when no settings ID could be
 * obtained or a delete failed.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections;
using System.Collections.Generic;
using GarraRex.DebugTools;
using System.Text;
using GarraRex;

namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Reads the patrol views of one schedule. The first request parameter's value is the
        /// schedule ID given to the builder, and the rows come back in a table named
        /// PatrolViewList. Any failure, including a missing parameter, is passed to ThrowException;
        /// if that returns, the DataSet as filled so far is returned.
        /// </summary>
        public DataSet GetViewList(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd;

                sqlCmd = m_sqlBuilder.getViewListByScheduleID(((CmsMsg.Parameter)req.body.parameters[0]).value);
                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    // The adapter's default source table is called "Table"; this mapping gives the
                    // result the name callers look up.
                    sqlAdp.TableMappings.Add("Table", "PatrolViewList");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;
        }

        /// <summary>
        /// Follows the same flow as GetViewList but uses the builder's site query. The result table
        /// is also named PatrolViewList, so callers of either method read the same table name.
        /// </summary>
        public DataSet GetSiteList(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd;

                sqlCmd = m_sqlBuilder.getSiteListByScheduleID(((CmsMsg.Parameter)req.body.parameters[0]).value);
                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "PatrolViewList");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;
        }


        /// <summary>
        /// Inserts one PatrolEnableSetting row built from all request parameters. Nothing is caught
        /// here, so a failed insert propagates to the caller.
        /// </summary>
        public void AddPatrolEnableSetting(CmsMsg req)
        {
            string sqlCmd = m_sqlBuilder.insertCommand("PatrolEnableSetting", req.body.parameters);
            using (SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn))
            {
                sqlCmmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Deletes the PatrolEnableSetting rows that match the request parameters, as the builder
        /// turns them into a condition. Nothing is caught, so errors propagate to the caller.
        /// </summary>
        public void DelPatrolEnableSetting(CmsMsg req)
        {
            string sqlCmd = m_sqlBuilder.deleteCommand("PatrolEnableSetting", req.body.parameters);
            SqlCeDataAdapter SqlAdapter = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
            SqlAdapter.TableMappings.Add("Table", "PatrolEnableSetting");
            SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
            sqlCmmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Updates PatrolEnableSetting from the request parameters, with GroupID passed to the
        /// builder as the key column name. Errors propagate to the caller.
        /// </summary>
        public void UpdatePatrolEnableSetting(CmsMsg req)
        {
            string sqlCmd = m_sqlBuilder.updateCommand("PatrolEnableSetting", "GroupID", req.body.parameters);
            using (SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn))
            {
                sqlCmmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the PatrolEnableSetting rows the builder selects from the request parameters into
        /// a table of the same name.
        /// </summary>
        public DataSet GetPatrolEnableSetting(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd = m_sqlBuilder.getCommand("PatrolEnableSetting", req.body.parameters);

                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "PatrolEnableSetting");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;
        }
        /// <summary>
        /// Runs the first parameter's value as SQL text exactly as received. Whatever rows it
        /// yields are returned under the table name SupportToolSQLTable, so the shape of the result
        /// depends entirely on the caller's query.
        /// </summary>
        public DataSet GetResultSupportTool(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd = ((CmsMsg.Parameter)req.body.parameters[0]).value.ToString();

                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "SupportToolSQLTable");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;
        }
        public DataSet GetToBeDeletedPatrolScheduleByView(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");

            try
            {
                string sqlCmd = "SELECT PatrolScheduleID,IsSite FROM PatrolViewList WHERE (NodeID = @NodeID) AND " +
                    " (PatrolScheduleID IN (SELECT PatrolScheduleID AS EXPR1 FROM PatrolViewList PatrolViewList_1 GROUP BY PatrolScheduleID HAVING (COUNT(NodeID) = 1))) AND IsSite = 0";
                ((CmsMsg.Parameter)req.body.parameters[0]).value.ToString();
                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    // The node ID is bound as a command parameter rather than concatenated into
                    // the SQL text.
                    sqlAdp.SelectCommand.Parameters.AddWithValue("@NodeID", ((CmsMsg.Parameter)req.body.parameters[0]).value.ToString());
                    sqlAdp.TableMappings.Add("Table", "PatrolViewList");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }

            return result;
        }
        /// <summary>
        /// Runs the same query as the view variant but restricted to IsSite = 1, so only site
        /// entries whose schedule has no other node are returned.
        /// </summary>
        public DataSet GetToBeDeletedPatrolScheduleBySite(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");

            try
            {
                string sqlCmd = "SELECT PatrolScheduleID,IsSite FROM PatrolViewList WHERE (NodeID = @NodeID) AND " +
                " (PatrolScheduleID IN (SELECT PatrolScheduleID AS EXPR1 FROM PatrolViewList PatrolViewList_1 GROUP BY PatrolScheduleID HAVING (COUNT(NodeID) = 1))) AND (IsSite = 1)";
                ((CmsMsg.Parameter)req.body.parameters[0]).value.ToString();
                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.SelectCommand.Parameters.AddWithValue("@NodeID", ((CmsMsg.Parameter)req.body.parameters[0]).value.ToString());
                    sqlAdp.TableMappings.Add("Table", "PatrolViewList");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }

            return result;
        }

        /// <summary>
        /// Clears the site and customer data. It empties CameraNameList, CameraAccess_ctrl,
        /// Access_ctrl, Site and Customer in that order, resets the Site and Customer identity
        /// counters, then recreates one Customer row named Sites. Each statement runs on its own on
        /// m_sqlConn, so a failure partway leaves the earlier deletes in place. The exception is
        /// only written to the console, and the method returns normally.
        /// </summary>
        public void DeleteAllSite()
        {
            DataSet result = new DataSet("CMSDATASET");

            try
            {
                string sqlCmd = "delete from CameraNameList";
                SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                sqlCmd = "select * from CameraNameList";
                SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                sqlAdp.Fill(result);
                // These follow-up selects only print a console message when rows remain; they
                // never stop the deletes that follow.
                if (result.Tables[0].Rows.Count > 0)
                {
                    Console.WriteLine("Connot empty table");
                }
                sqlCmd = " delete from CameraAccess_ctrl; "; ;
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                sqlCmd = "select * from CameraAccess_ctrl";
                sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                sqlAdp.Fill(result);
                if (result.Tables[0].Rows.Count > 0)
                {
                    Console.WriteLine("Connot empty table");
                }
                sqlCmd = " delete from Access_ctrl";
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                sqlCmd = "select * from CameraAccess_ctrl";
                sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                sqlAdp.Fill(result);
                if (result.Tables[0].Rows.Count > 0)
                {
                    Console.WriteLine("Connot empty table");
                }

                sqlCmd = " delete from Site";
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                // Reseeding after the delete makes the next Site row get Site_ID 1 again.
                sqlCmd = "ALTER TABLE Site ALTER COLUMN Site_ID IDENTITY (1, 1)";
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                sqlCmd = "select * from Site";
                sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                sqlAdp.Fill(result);
                if (result.Tables[0].Rows.Count > 0)
                {
                    Console.WriteLine("Connot empty table");
                }

                sqlCmd = " delete from Customer; ";
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                // Customer gets the same reseed, done before the insert below so the Sites row is
                // created with Customer_ID 1.
                sqlCmd = "ALTER TABLE Customer ALTER COLUMN Customer_ID IDENTITY (1, 1)";
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
                sqlCmd = "select * from Customer";
                sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                sqlAdp.Fill(result);
                if (result.Tables[0].Rows.Count > 0)
                {
                    Console.WriteLine("Connot empty table");
                }
                // Leaves exactly one customer, with Company 'Sites' and Deleted '0', after the
                // table was emptied.
                sqlCmd = "INSERT INTO Customer (Company, Deleted) VALUES ('Sites', '0')";
                sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                sqlCmmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Returns every NXR site recording setting row from the builder's fixed query, in a table
        /// named NXRSiteRecSettings.
        /// </summary>
        public DataSet GetAllNXRSiteRecordingInfo(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd = m_sqlBuilder.GetAllNXRSiteRecordingInfoCMD();

                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "NXRSiteRecSettings");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;
        }

        /// <summary>
        /// Reads the recording settings for one site. The first parameter's value is converted to
        /// an int site ID, so a non-numeric value raises a format error, which goes to
        /// ThrowException.
        /// </summary>
        public DataSet GetNXRSiteRecordingInfo(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                int nSiteID = Convert.ToInt32(((CmsMsg.Parameter)req.body.parameters[0]).value);
                string sqlCmd = m_sqlBuilder.GetNXRSiteRecordingInfoCMD(nSiteID);

                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "NXRSiteRecSettings");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;
        }

        /// <summary>
        /// Creates one NXRSiteRecSettings row and its schedule records from a flat parameter list
        /// laid out as settings columns first, then NXRScheduleRecord entries. Returns 0 after the
        /// inserts, or -9 if no settings ID could be read back after the first insert.
        /// </summary>
        public int InsertNXRSiteRecordingInfo(CmsMsg req)
        {
            ArrayList allParams = req.body.parameters;
            ArrayList Params = new ArrayList();
            DataSet result = new DataSet("CMSDATASET");
            int nNXRSiteRecSettingsParams = 0;

            // Collects the settings columns: every parameter up to, but not including, the first
            // one named NXRScheduleRecord.
            for (int x = 0; x < req.body.parameters.Count; x++)
            {
                if (((CmsMsg.Parameter)req.body.parameters[x]).name != "NXRScheduleRecord")
                {
                    Params.Add(req.body.parameters[x]);
                }
                else
                {
                    break;
                }
            }

            // This count is taken before IsSiteIDNull is removed, so it is also the index in
            // allParams where the schedule entries begin. For example, with five settings
            // parameters including IsSiteIDNull followed by two NXRScheduleRecord entries, the
            // count is 5 and the schedule loop starts at allParams[5].
            nNXRSiteRecSettingsParams = Params.Count;

            // Params is a prefix of allParams, so the same index finds the same entry in both.
            // IsSiteIDNull is removed before the insert is built, and only its first occurrence is
            // dropped.
            for (int x = 0; x < Params.Count; x++)
            {
                if (((CmsMsg.Parameter)allParams[x]).name == "IsSiteIDNull")
                {
                    Params.RemoveAt(x);
                    break;
                }
            }

            string nRecSchNXRSiteRecSettingsID = string.Empty;
            string sqlCmd = m_sqlBuilder.insertCommand("NXRSiteRecSettings", Params);
            SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
            {
                try
                {
                    sqlCmmd.ExecuteNonQuery();
                    // The new row's ID is taken as the highest NXRSiteRecSettings_ID in the table.
                    // This matches the row just inserted only while no other insert into that
                    // table happens between the two statements.
                    sqlCmd = "SELECT TOP(1) " + "NXRSiteRecSettings_ID" + " FROM " + "NXRSiteRecSettings" + " ORDER BY NXRSiteRecSettings_ID DESC";
                    SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                    sqlAdp.TableMappings.Add("Table", "NXRSiteRecSettings");
                    sqlAdp.Fill(result);
                    if (result.Tables["NXRSiteRecSettings"].Rows.Count > 0)
                        nRecSchNXRSiteRecSettingsID = result.Tables["NXRSiteRecSettings"].Rows[0][0].ToString();

                    if (nRecSchNXRSiteRecSettingsID == string.Empty)
                        return -9;

                    // Each NXRScheduleRecord parameter becomes its own NXRScheduleRecord row,
                    // inserted with two columns: the new settings ID as NXRSiteRecSettings_ID,
                    // plus the schedule entry itself.
                    for (int x = nNXRSiteRecSettingsParams; x < allParams.Count; x++)
                    {
                        if (((CmsMsg.Parameter)allParams[x]).name == "NXRScheduleRecord")
                        {
                            Params.Clear();
                            CmsMsg.Parameter NXRSiteRecSettingsID = new CmsMsg.Parameter("NXRSiteRecSettings_ID", nRecSchNXRSiteRecSettingsID);
                            Params.Add(NXRSiteRecSettingsID);
                            Params.Add(allParams[x]);
                            sqlCmd = m_sqlBuilder.insertCommand("NXRScheduleRecord", Params);
                            sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                            sqlCmmd.ExecuteNonQuery();

                            sqlCmmd.Dispose();
                        }
                    }

                }
                catch (Exception e)
                {
                    ThrowException(e, req);
                }
                finally
                {
                    sqlCmmd.Dispose();
                }


            }
            return 0;
        }

        /// <summary>
        /// Splits the request parameters into one list per settings record, starting a new group at
        /// each NXR_ID parameter found at index 2 or later. For example, the names NXR_ID,
        /// NXRCamIndex, A, NXR_ID, NXRCamIndex give the groups [0..2] and [3..4]. An NXR_ID at
        /// index 0 or 1 never starts a new group.
        /// </summary>
        private List<ArrayList> SeperateNXRSiteRecordingInfoData(CmsMsg req)
        {
            List<ArrayList> itemList = new List<ArrayList>();

            ArrayList argList = req.body.parameters;
            int nStartIndex = 0;
            for (int i = 0; i < argList.Count; i++)
            {
                if (((CmsMsg.Parameter)argList[i]).name == "NXR_ID" && i > 1)
                {
                    itemList.Add(new ArrayList(argList.GetRange(nStartIndex, i - nStartIndex)));
                    nStartIndex = i;
                }

            }
            // The range from the last group start to the end is always added, so at least one
            // group is returned; an empty parameter list yields one empty group.
            itemList.Add(new ArrayList(argList.GetRange(nStartIndex, argList.Count - nStartIndex)));

            return itemList;
        }

        /// <summary>
        /// Applies each group from SeperateNXRSiteRecordingInfoData as an upsert keyed on NXR_ID
        /// and NXRCamIndex. If a NXRSiteRecSettings row matches, it is updated and its schedule
        /// records are replaced; otherwise a new row and its schedule records are inserted. Returns
        /// 0 after all groups, or -9 as soon as a newly inserted row's ID cannot be read back.
        /// Groups handled before that stay written.
        /// </summary>
        public int UpdateNXRSiteRecordingInfo(CmsMsg req)
        {
            List<ArrayList> argCollection = SeperateNXRSiteRecordingInfoData(req);
            for (int y = 0; y < argCollection.Count; y++)
            {
                ArrayList argList = argCollection[y];
                ArrayList Params = new ArrayList();
                int nNXRSiteRecSettingsParams = 0;
                int nNXR_ID = -1;
                int nNXRCamIndex = -1;
                int nRecSchNXRSiteRecSettingsID = -1;
                string sqlCmd = string.Empty;

                // The settings columns are the parameters before the first NXRSchRecord_ID or
                // NXRScheduleRecord. NXR_ID and NXRCamIndex are also kept aside as the lookup key;
                // if either is absent it stays -1 and is used as -1 in the lookup.
                for (int i = 0; i < argList.Count; i++)
                {
                    if (((CmsMsg.Parameter)argList[i]).name != "NXRSchRecord_ID" && ((CmsMsg.Parameter)argList[i]).name != "NXRScheduleRecord")
                    {
                        Params.Add(argList[i]);

                        if (((CmsMsg.Parameter)argList[i]).name == "NXR_ID")
                        {
                            nNXR_ID = Convert.ToInt32(((CmsMsg.Parameter)argList[i]).value);
                        }
                        else if (((CmsMsg.Parameter)argList[i]).name == "NXRCamIndex")
                        {
                            nNXRCamIndex = Convert.ToInt32(((CmsMsg.Parameter)argList[i]).value);
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                nNXRSiteRecSettingsParams = Params.Count;

                DataSet result = new DataSet("CMSDATASET");
                try
                {
                    // Both key values are ints produced by Convert.ToInt32, and they are
                    // concatenated straight into the query text.
                    sqlCmd = "SELECT NXRSiteRecSettings_ID FROM NXRSiteRecSettings WHERE " +
                                  "NXR_ID" + " = " + nNXR_ID + " AND " + "NXRCamIndex" + " = " + nNXRCamIndex;

                    SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                    sqlAdp.Fill(result);
                }
                catch (Exception e)
                {
                    ThrowException(e, req);
                }

                // A matching row means the group is an update. The first matching row's ID is kept
                // for the new schedule records.
                if (result.Tables[0].Rows.Count > 0)
                {
                    nRecSchNXRSiteRecSettingsID = Convert.ToInt32(result.Tables[0].Rows[0][0]);

                    // This starts as true, so a SiteID that comes before any IsSiteIDNull
                    // parameter is always set to NULL. An IsSiteIDNull placed earlier decides
                    // between NULL and the value: for example, IsSiteIDNull=false followed by
                    // SiteID=4 binds 4.
                    bool bIsSiteIDNull = true;
                    List<object> setValues = new List<object>();
                    StringBuilder arg = new System.Text.StringBuilder();
                    arg.Append("UPDATE ");
                    arg.Append("NXRSiteRecSettings");
                    arg.Append(" SET ");

                    for (int i = 0; i < Params.Count; i++)
                    {
                        CmsMsg.Parameter param = (CmsMsg.Parameter)Params[i];
                        // The key columns are left out of SET because they form the WHERE clause,
                        // and IsSiteIDNull only steers how SiteID is handled.
                        if (!param.name.Equals("NXR_ID") && !param.name.Equals("NXRCamIndex"))
                        {
                            if (param.name.Equals("IsSiteIDNull"))
                            {
                                bIsSiteIDNull = Convert.ToBoolean(param.value);
                            }
                            else if (param.name.Equals("SiteID") && bIsSiteIDNull == true)
                            {
                                arg.Append("SiteID");
                                arg.Append("=");
                                arg.Append("NULL");
                                arg.Append(", ");
                            }
                            else
                            {
                                // Values are bound as @p0, @p1 and so on in the order they are
                                // added, with setValues.Count giving the next free number.
                                arg.Append(param.name);
                                arg.Append("=@p");
                                arg.Append(setValues.Count);
                                arg.Append(", ");
                                setValues.Add(param.value);
                            }
                        }
                    }
                    // Removes the trailing ", " written after the last SET entry.
                    arg.Remove(arg.Length - 2, 2);
                    arg.Append(" WHERE ");
                    arg.Append("NXR_ID");
                    arg.Append(" = ");
                    arg.Append(nNXR_ID);
                    arg.Append(" AND ");
                    arg.Append("NXRCamIndex");
                    arg.Append(" = ");
                    arg.Append(nNXRCamIndex);

                    sqlCmd = arg.ToString();

                    SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                    for (int i = 0; i < setValues.Count; i++)
                    {
                        // Null values are bound as empty strings.
                        sqlCmmd.Parameters.AddWithValue("@p" + i, setValues[i] ?? string.Empty);
                    }
                    {
                        try
                        {
                            sqlCmmd.ExecuteNonQuery();
                            string nNXRSiteRecSettings_ID = string.Empty;
                            // The NXRSiteRecSettings_ID used to delete the old schedule records
                            // comes from a parameter of that name anywhere in the group. If there
                            // is none, an empty string is passed to the builder.
                            Params.Clear();
                            for (int i = 0; i < argList.Count; i++)
                            {
                                if (((CmsMsg.Parameter)argList[i]).name == "NXRSiteRecSettings_ID")
                                {
                                    nNXRSiteRecSettings_ID = ((CmsMsg.Parameter)argList[i]).value;
                                }
                            }
                            CmsMsg.Parameter NXRSiteRecSettingsID = new CmsMsg.Parameter("NXRSiteRecSettings_ID", nNXRSiteRecSettings_ID);
                            Params.Add(NXRSiteRecSettingsID);

                            // All schedule records of that settings row are deleted first, so the
                            // inserts below replace them rather than add to them.
                            sqlCmd = m_sqlBuilder.deleteCommand("NXRScheduleRecord", Params);
                            sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                            sqlCmmd.ExecuteNonQuery();
                            sqlCmmd.Dispose();

                            // The new schedule records use the ID found by the lookup. The loop
                            // starts at the settings parameter count, which is where the schedule
                            // entries begin.
                            for (int x = nNXRSiteRecSettingsParams; x < argList.Count; x++)
                            {
                                if (((CmsMsg.Parameter)argList[x]).name == "NXRScheduleRecord")
                                {
                                    Params.Clear();
                                    NXRSiteRecSettingsID = new CmsMsg.Parameter("NXRSiteRecSettings_ID", nRecSchNXRSiteRecSettingsID.ToString());
                                    Params.Add(NXRSiteRecSettingsID);
                                    Params.Add(argList[x]);
                                    sqlCmd = m_sqlBuilder.insertCommand("NXRScheduleRecord", Params);
                                    sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                                    sqlCmmd.ExecuteNonQuery();
                                    sqlCmmd.Dispose();
                                }
                            }
                        }
                        finally
                        {
                            sqlCmmd.Dispose();
                        }
                    }
                }
                else
                {
                    // No row exists for this NXR_ID and NXRCamIndex, so the group is inserted the
                    // same way as in InsertNXRSiteRecordingInfo.
                    string rowId = string.Empty;
                    // Params holds the same leading entries as argList, so argList[x] and
                    // Params[x] are the same parameter.
                    for (int x = 0; x < Params.Count; x++)
                    {
                        if (((CmsMsg.Parameter)argList[x]).name == "IsSiteIDNull")
                        {
                            Params.RemoveAt(x);
                            break;
                        }
                    }

                    sqlCmd = m_sqlBuilder.insertCommand("NXRSiteRecSettings", Params);
                    SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                    {
                        try
                        {
                            sqlCmmd.ExecuteNonQuery();
                            result = new DataSet();
                            // The same read-back rule applies: the highest ID in the table is
                            // taken as the new row's ID.
                            sqlCmd = "SELECT TOP(1) " + "NXRSiteRecSettings_ID" + " FROM " + "NXRSiteRecSettings" + " ORDER BY NXRSiteRecSettings_ID DESC";
                            SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn);
                            sqlAdp.TableMappings.Add("Table", "NXRSiteRecSettings");
                            sqlAdp.Fill(result);
                            if (result.Tables["NXRSiteRecSettings"].Rows.Count > 0)
                            {
                                rowId = result.Tables["NXRSiteRecSettings"].Rows[0][0].ToString();
                            }

                            if (rowId == string.Empty)
                                return -9;

                            for (int x = nNXRSiteRecSettingsParams; x < argList.Count; x++)
                            {
                                if (((CmsMsg.Parameter)argList[x]).name == "NXRScheduleRecord")
                                {
                                    Params.Clear();
                                    CmsMsg.Parameter NXRSiteRecSettingsID = new CmsMsg.Parameter("NXRSiteRecSettings_ID", rowId);
                                    Params.Add(NXRSiteRecSettingsID);
                                    Params.Add(argList[x]);

                                    sqlCmd = m_sqlBuilder.insertCommand("NXRScheduleRecord", Params);
                                    sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn);
                                    sqlCmmd.ExecuteNonQuery();
                                    sqlCmmd.Dispose();
                                }
                            }
                        }
                        finally
                        {
                            result.Dispose();
                            sqlCmmd.Dispose();
                        }

                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Deletes NXRSiteRecSettings rows by the first NXR_ID or Site_ID parameter in the request,
        /// whichever comes first. Site_ID is renamed to SiteID, which is the column's name. Returns
        /// 0, or -9 after passing an execution failure to ThrowException.
        /// </summary>
        public int DeleteNXRSiteRecordingInfo(CmsMsg req)
        {
            ArrayList Params = new ArrayList();

            foreach (CmsMsg.Parameter param in req.body.parameters)
            {
                if (param.name == "NXR_ID")
                {
                    Params.Add(param);
                    break;
                }
                else if (param.name == "Site_ID")
                {
                    Params.Add(new CmsMsg.Parameter("SiteID", param.value));
                    break;
                }
            }

            string sqlCmd = m_sqlBuilder.deleteCommand("NXRSiteRecSettings", Params);
            {
                using (SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn))
                {
                    try
                    {
                        sqlCmmd.ExecuteNonQuery();
                        return 0;
                    }
                    catch (Exception e)
                    {
                        ThrowException(e, req);
                        return -9;
                    }
                    finally
                    {
                        sqlCmmd.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the NXRSiteRecSettings rows that match all request parameters as given, with no
        /// renaming. Returns -9 after passing a failure to ThrowException, otherwise 0.
        /// </summary>
        public int DeleteAllNXRSiteRecordingInfo(CmsMsg req)
        {
            string sqlCmd = m_sqlBuilder.deleteCommand("NXRSiteRecSettings", req.body.parameters);
            {
                using (SqlCeCommand sqlCmmd = new SqlCeCommand(sqlCmd, m_sqlConn))
                {
                    try
                    {
                        sqlCmmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        ThrowException(e, req);
                        return -9;
                    }
                    finally
                    {
                        sqlCmmd.Dispose();
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns every NXR schedule template from the builder's query, in a table named
        /// NXRSchTemplate.
        /// </summary>
        public DataSet GetAllNXRSiteRecordingTemplateInfo(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd = m_sqlBuilder.GetAllNXRSchTemplateInfo();

                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "NXRSchTemplate");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;

        }

        /// <summary>
        /// Reads one NXR schedule template selected by a parameter named NXRScheTemplateID. If that
        /// parameter does not parse as an int, the error is logged and null is returned instead of
        /// a DataSet.
        /// </summary>
        public DataSet GetNXRSiteRecordingTemplateInfo(CmsMsg req)
        {
            DataSet result = new DataSet("CMSDATASET");
            try
            {
                string sqlCmd = string.Empty;
                int NXRScheTemplateID = -1;
                // If several parameters carry that name, the last one that parses decides the
                // query.
                for (int x = 0; x < req.body.parameters.Count; x++)
                {
                    if (((CmsMsg.Parameter)req.body.parameters[x]).name == "NXRScheTemplateID")
                    {  
                        if (Int32.TryParse(((CmsMsg.Parameter)req.body.parameters[x]).ToString(), out NXRScheTemplateID))
                        {
                            sqlCmd = m_sqlBuilder.GetNXRSchTemplateInfo(NXRScheTemplateID);
                        }
                        else
                        {
                            DebugLog.WriteLineEx(this, "GetNXRSiteRecordingTemplateInfo - NXRSchTemplateID not found", "Error");
                            return null;
                        }
                    }
                }

                using (SqlCeDataAdapter sqlAdp = new SqlCeDataAdapter(sqlCmd, m_sqlConn))
                {
                    sqlAdp.TableMappings.Add("Table", "NXRSchTemplate");
                    sqlAdp.Fill(result);
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return result;

        }

    }
}
