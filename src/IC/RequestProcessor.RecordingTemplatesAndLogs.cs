/*
 * Request handlers on the partial RequestProcessor class that read and write the local SQL Server
 * Compact database through the shared connection m_sqlConn and the shared statement builder
 * m_sqlBuilder. Each handler takes the name/value parameters of a CmsMsg body and turns them into
 * inserts, updates, deletes or queries. The handlers cover NXR recording templates and their
 * schedule records, NXR ID lookups, event suspension times, per-camera image entries, user login
 * checks and site network types. The public NXR handlers report success as 0 and failure as -9, or
 * as a one-element array holding -9. Two maintenance methods trim old rows from the log tables,
 * and the flag m_isMaintainingLogTables keeps the log trim from starting again while it is already
 * running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using GarraRex;
using GarraRex.Objects;



namespace IC
{
    public partial class RequestProcessor
    {
        #region NXR Recording Template

        /// <summary>
        /// Writes one NXRSchTemplate row and one NXRSchTemplateRecord row for each
        /// NXRScheduleRecord parameter. Template fields must come before the first
        /// NXRScheduleRecord, because the template row is written at that point. For example, the
        /// parameters Name=A, TxerType=1, NXRScheduleRecord=x, NXRScheduleRecord=y give one
        /// template insert holding Name and TxerType, then the record inserts (ID, x) and (ID, y).
        /// Returns 0 on success and -9 on any failure.
        /// </summary>
        public int InsertNXRRecordingTemplateInfo(CmsMsg req)
        {
            // Receives the newest template ID read back after the template row is inserted.
            DataSet NXRInfo = new DataSet("CMSDATASET");
            // Holds template fields first, then the ID and value pair for each schedule record.
            ArrayList Pars = new ArrayList();
            String SQLString = String.Empty;
            SqlCeDataAdapter SCA;
            SqlCeCommand sqlCompiler;

            //NXR Info column's name
            GarraRex.CmsMsg.Parameter par;

            // Stays true until the template row has been written, so the template row is inserted
            // exactly once whether or not any schedule records follow.
            bool add = true;
            // Stays -1 unless the ID is read back, which happens only when at least one
            // NXRScheduleRecord is present.
            int NXRTemplateID = -1;

            try
            {

                // Parameters are matched by exact, case-sensitive name, and any name not listed
                // below is ignored.
                for (int cnt = 0; cnt < req.body.parameters.Count; cnt++)
                {
                    if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "Name")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "NXRScheTemplateDesc")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "TxerType")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnEventRecFrameRate")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnEventRecResolution")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnEventRecExtention")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnMotionRecFrameRate")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnMotionRecResolution")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnMotionRecExtention")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "NXRScheduleRecord")
                    {
                        // The first schedule record triggers the template insert, using the
                        // template fields gathered so far.
                        if (add == true)
                        {
                            add = false;
                            // Runs the statement text that m_sqlBuilder.insertCommand returns for
                            // NXRSchTemplate and the collected template fields.
                            SQLString = m_sqlBuilder.insertCommand("NXRSchTemplate", Pars);
                            sqlCompiler = new SqlCeCommand(SQLString, m_sqlConn);
                            sqlCompiler.ExecuteNonQuery();

                            // Takes the largest NXRScheTemplateID as the row just inserted, so the
                            // ID column has to grow with each insert for the records to attach to
                            // the right template.
                            SQLString = "SELECT TOP (1) NXRScheTemplateID FROM NXRSchTemplate ORDER BY NXRScheTemplateID DESC";
                            SCA = new SqlCeDataAdapter(SQLString, m_sqlConn);
                            SCA.Fill(NXRInfo);
                            if (NXRInfo.Tables[0].Rows.Count > 0)
                            {
                                NXRTemplateID = Convert.ToInt32(NXRInfo.Tables[0].Rows[0][0]);
                            }
                            else
                            {
                                // No row came back after the insert, so the schedule records are
                                // not written and the caller gets -9.
                                return -9;
                            }

                        }

                        // Drops the template fields, or the previous record's ID, so that each
                        // record insert holds only the template ID and one record value. Template
                        // fields that arrive after the first schedule record are dropped here or
                        // never written.
                        Pars.Clear();
                        // Links the record to the template ID that was read back after the insert.
                        GarraRex.CmsMsg.Parameter par1 = new GarraRex.CmsMsg.Parameter("NXRScheTemplateID", NXRTemplateID.ToString());
                        Pars.Add(par1);

                        GarraRex.CmsMsg.Parameter par2 = new GarraRex.CmsMsg.Parameter("NXRScheduleRecord", ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).value.ToString());
                        Pars.Add(par2);

                        SQLString = m_sqlBuilder.insertCommand("NXRSchTemplateRecord", Pars);
                        sqlCompiler = new SqlCeCommand(SQLString, m_sqlConn);
                        sqlCompiler.ExecuteNonQuery();
                        // Removes only the record value, so Pars is left holding the ID pair until
                        // the next Clear.
                        Pars.Remove(par2);
                        sqlCompiler.Dispose();

                    }
                }

                // No NXRScheduleRecord was seen, so the template row is written here on its own
                // and no ID is read back.
                if (add == true)
                {
                    SQLString = m_sqlBuilder.insertCommand("NXRSchTemplate", Pars);
                    sqlCompiler = new SqlCeCommand(SQLString, m_sqlConn);
                    sqlCompiler.ExecuteNonQuery();
                    sqlCompiler.Dispose();
                }

            }
            catch (Exception e)
            {
                // The exception and the request go to ThrowException, and the caller still gets
                // -9.
                ThrowException(e, req);
                return -9;
            }

            return 0;
        }

        /// <summary>
        /// Replaces a template's fields and its whole set of schedule records. The request must
        /// carry NXRScheTemplateID, otherwise -9 is returned before the database is touched.
        /// Existing schedule records are deleted first, then each NXRScheduleRecord parameter is
        /// inserted again under the same ID. The ID parameter must come before the first schedule
        /// record so that it is among the fields passed to updateCommand.
        /// </summary>
        public int UpdateNXRRecordingTemplateInfo(CmsMsg req)
        {
            // Get NXRScheTemplateID
            string _NXRScheTemplateID = string.Empty;
            // Stays true until the template row has been updated, so the update runs once whether
            // or not any schedule records follow.
            bool update = true;
            // Takes the first NXRScheTemplateID parameter only. Later duplicates are not used for
            // the delete or the record inserts.
            for (int cnt = 0; cnt < req.body.parameters.Count; cnt++)
            {
                if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "NXRScheTemplateID")
                {
                    _NXRScheTemplateID = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).value.ToString();
                    break;
                }
            }
            // An empty value counts the same as a missing ID.
            if (_NXRScheTemplateID == string.Empty)
            {
                return -9;
            }

            DataSet NXRInfo = new DataSet("CMSDATASET");
            ArrayList Pars = new ArrayList();
            String SQLString = string.Empty;

            //Check NXRScheTemplateID in database
            SQLString = "SELECT * from NXRSchTemplate  WHERE NXRScheTemplateID = @templateID";
            // The ID is bound as a parameter instead of being joined into the statement text.
            SqlCeDataAdapter SCA = new SqlCeDataAdapter(SQLString, m_sqlConn);
            SCA.SelectCommand.Parameters.AddWithValue("@templateID", _NXRScheTemplateID);

            //if exist delete it's NXRSchTemplateRecords and NXRScheduleRecord
            try
            {
                SCA.Fill(NXRInfo);
                SqlCeCommand SCC;
                // Old records are deleted only when the template row exists. When it does not, the
                // update below still runs and new records are still inserted.
                if (NXRInfo.Tables[0].Rows.Count > 0)
                {
                    // Clears every schedule record of the template so that the records in the
                    // request fully replace them.
                    SQLString = "DELETE FROM NXRSchTemplateRecord WHERE NXRScheTemplateID = @templateID";
                    SCC = new SqlCeCommand(SQLString, m_sqlConn);
                    SCC.Parameters.AddWithValue("@templateID", _NXRScheTemplateID);
                    SCC.ExecuteNonQuery();
                }

                for (int cnt = 0; cnt < req.body.parameters.Count; cnt++)
                {
                    // NXRSchTemplate info
                    GarraRex.CmsMsg.Parameter par;
                    // Unlike the insert, this path includes NXRScheTemplateID among the fields
                    // passed to updateCommand.
                    if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "NXRScheTemplateID")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "Name")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "NXRScheTemplateDesc")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "TxerType")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnEventRecFrameRate")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnEventRecResolution")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnEventRecExtention")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnMotionRecFrameRate")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnMotionRecResolution")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "OnMotionRecExtention")
                    {
                        par = ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]);
                        Pars.Add(par);
                    }
                    else if (((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).name == "NXRScheduleRecord")
                    {
                        if (update == true)
                        {
                            update = false;
                            // The update is keyed on the column NXRScheTemplateID and uses the
                            // fields collected before the first schedule record.
                            SQLString = m_sqlBuilder.updateCommand("NXRSchTemplate", "NXRScheTemplateID", Pars);
                            SCC = new SqlCeCommand(SQLString, m_sqlConn);
                            SCC.ExecuteNonQuery();
                        }

                        // Each record insert carries only the template ID and one record value,
                        // the same as in the insert handler.
                        Pars.Clear();
                        GarraRex.CmsMsg.Parameter par1 = new GarraRex.CmsMsg.Parameter("NXRScheTemplateID", _NXRScheTemplateID.ToString());                        
                        Pars.Add(par1);

                        GarraRex.CmsMsg.Parameter par2 = new GarraRex.CmsMsg.Parameter("NXRScheduleRecord", ((GarraRex.CmsMsg.Parameter)req.body.parameters[cnt]).value.ToString());
                        Pars.Add(par2);

                        SQLString = m_sqlBuilder.insertCommand("NXRSchTemplateRecord", Pars);
                        SCC = new SqlCeCommand(SQLString, m_sqlConn);
                        SCC.ExecuteNonQuery();
                        Pars.Remove(par2);
                    }

                }

                // No schedule records were present, so only the template row is updated and the
                // records deleted above stay deleted.
                if (update == true)
                {
                    SQLString = m_sqlBuilder.updateCommand("NXRSchTemplate", "NXRScheTemplateID", Pars);
                    SCC = new SqlCeCommand(SQLString, m_sqlConn);
                    SCC.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
                return -9;
            }

            return 0;
        }

        /// <summary>
        /// Deletes NXRSchTemplate rows using a statement that m_sqlBuilder.deleteCommand builds
        /// from every parameter in the request. Returns 0 on success, or -9 after ThrowException.
        /// </summary>
        public int DeleteNXRRecordingTemplateInfo(CmsMsg req)
        {
            string sqlString = m_sqlBuilder.deleteCommand("NXRSchTemplate",
                req.body.parameters);

            SqlCeCommand sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
            try
            {
                sqlCompiler.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThrowException(e, req);
                return -9;
            }
            finally
            {
                // Runs after both success and failure, so the command is disposed before 0 or -9
                // reaches the caller.
                sqlCompiler.Dispose();
                sqlCompiler = null;
            }
            return 0;
        }

        /// <summary>
        /// Has the same body as DeleteNXRRecordingTemplateInfo, so which rows are removed depends
        /// only on the parameters the request carries.
        /// </summary>
        public int DeleteAllNXRRecordingTemplateInfo(CmsMsg req)
        {
            string sqlString = m_sqlBuilder.deleteCommand("NXRSchTemplate",
                req.body.parameters);

            SqlCeCommand sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
            try
            {
                sqlCompiler.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThrowException(e, req);
                return -9;
            }
            finally
            {
                sqlCompiler.Dispose();
                sqlCompiler = null;
            }

            return 0;
        }

        #endregion

        #region NXR Info

        /// <summary>
        /// Returns the first column of every row that the builder's serial-number query gives,
        /// converted to int. An empty result and a failure both give the single-element array {-9},
        /// so callers test for that value.
        /// </summary>
        public int[] GetNXRIDbyDSiteSerialNo(CmsMsg req)
        {
            DataSet NXRInfo = new DataSet("CMSDATASET");

            // The serial number must be the first parameter. This read and the query build happen
            // outside the try, so an exception here goes straight to the caller.
            string DSiteSerialNo = ((GarraRex.CmsMsg.Parameter)req.body.parameters[0]).value;
            string SQLString = m_sqlBuilder.GetNXRIDbySiteSerialNo(DSiteSerialNo);

            SqlCeDataAdapter SCA = new SqlCeDataAdapter(SQLString, m_sqlConn);
            int[] NXRIDArray;

            try
            {
                SCA.Fill(NXRInfo);

                if (NXRInfo.Tables[0].Rows.Count > 0)
                {
                    NXRIDArray = new int[NXRInfo.Tables[0].Rows.Count];

                    // Convert.ToInt32 on each row's first column, so a non-numeric or DBNull value
                    // throws and lands in the catch below.
                    for (int cnt = 0; cnt < NXRInfo.Tables[0].Rows.Count; cnt++)
                        NXRIDArray[cnt] = Convert.ToInt32(NXRInfo.Tables[0].Rows[cnt][0]);
                    return NXRIDArray;
                }
                else
                {
                    // No matching rows. This gives the same {-9} array as the failure path.
                    NXRIDArray = new int[1];
                    NXRIDArray[0] = -9;
                    return NXRIDArray;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);

                NXRIDArray = new int[1];
                NXRIDArray[0] = -9;
                return NXRIDArray;

            }
            finally
            {
                // The finally block disposes the adapter after the return value has been set, on
                // every path.
                SCA.Dispose();
                SCA = null;
            }
        }

        /// <summary>
        /// Works like GetNXRIDbyDSiteSerialNo, but looks up by a numeric site ID. An empty result
        /// or a failure gives {-9}.
        /// </summary>
        public int[] GetNXRIDbyDSiteID(CmsMsg req)
        {
            DataSet NXRInfo = new DataSet("CMSDATASET");

            // The first parameter is converted with Convert.ToInt32 before the try, so a
            // non-numeric value throws to the caller instead of returning {-9}.
            int DSiteID = Convert.ToInt32(((GarraRex.CmsMsg.Parameter)req.body.parameters[0]).value);
            string SQLString = m_sqlBuilder.GetNXRIDbySiteID(DSiteID);

            SqlCeDataAdapter SCA = new SqlCeDataAdapter(SQLString, m_sqlConn);
            int[] NXRIDArray;

            try
            {
                SCA.Fill(NXRInfo);

                if (NXRInfo.Tables[0].Rows.Count > 0)
                {
                    NXRIDArray = new int[NXRInfo.Tables[0].Rows.Count];

                    for (int cnt = 0; cnt < NXRInfo.Tables[0].Rows.Count; cnt++)
                        NXRIDArray[cnt] = Convert.ToInt32(NXRInfo.Tables[0].Rows[cnt][0]);
                    return NXRIDArray;
                }
                else
                {
                    NXRIDArray = new int[1];
                    NXRIDArray[0] = -9;
                    return NXRIDArray;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);

                NXRIDArray = new int[1];
                NXRIDArray[0] = -9;
                return NXRIDArray;
            }
            finally
            {
                SCA.Dispose();
                SCA = null;
            }

        }
        #endregion

        /// <summary>
        /// Reads every suspension-time row together with its site name into a table named
        /// EventSuspensionTime. On failure the exception goes to ThrowException and the DataSet is
        /// returned as it stands, possibly empty.
        /// </summary>
        private DataSet GetEventSuspensionTime(CmsMsg req)
        {
            DataSet eventSuspensionTimeSet = new DataSet();
            try
            {
                // The comma join with the WHERE condition acts as an inner join, so rows whose
                // siteID has no matching site row are left out.
                string strsql = "select e.siteID, e.sensorID, e.sensorType, e.suspensionTime, e.sensorName, s.name from eventSuspensionTime as e, site as s where e.siteID = s.site_id ";
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(strsql, m_sqlConn);
                // Renames the default "Table" so that callers find the result under
                // EventSuspensionTime.
                adapter.TableMappings.Add("Table", "EventSuspensionTime");
                adapter.Fill(eventSuspensionTimeSet);
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return eventSuspensionTimeSet;
        }

        /// <summary>
        /// Replaces all suspension-time rows of one site. Parameters come in groups of five, one
        /// group per row, and the first parameter's value is the site ID used for the delete.
        /// Returns false after ThrowException on any failure.
        /// </summary>
        private bool AddEventSuspensionTime(CmsMsg req)
        {
            try
            {
                // Deletes before inserting, so the site ends up with exactly the rows in the
                // request. Rows already deleted or inserted stay in place if a later insert fails.
                string sqlString = "DELETE from EventSuspensionTime where siteID = @siteID";
                SqlCeCommand sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
                sqlCompiler.Parameters.AddWithValue("@siteID", ((GarraRex.CmsMsg.Parameter)req.body.parameters[0]).value);
                sqlCompiler.ExecuteNonQuery();

                // Integer division drops any leftover parameters. For example, 12 parameters give
                // 12 / 5 = 2 inserts, built from indexes 0–4 and 5–9, and indexes 10–11 are
                // ignored.
                for (int i = 0; i < (req.body.parameters.Count / 5); ++i)
                {
                    // Each five-parameter slice is given to insertCommand as the field list of one
                    // row.
                    sqlString = m_sqlBuilder.insertCommand("EventSuspensionTime",
                        req.body.parameters.GetRange(i * 5, 5));
                    sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
                    sqlCompiler.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
                return false;
            }
            return true;
        }
                
        /// <summary>
        /// Deletes suspension-time rows. A single parameter is taken as a site ID and removes all
        /// of that site's rows, while more parameters go to deleteCommand as conditions. Returns
        /// false after ThrowException on failure.
        /// </summary>
        private bool DeleteEventSuspensionTime(CmsMsg req)
        {
            try
            {
                string sqlString;
                string siteID = null;
                // With exactly one parameter, its value is bound as @siteID.
                if (req.body.parameters.Count == 1)
                {
                    sqlString = "DELETE from EventSuspensionTime where siteID = @siteID";
                    siteID = ((GarraRex.CmsMsg.Parameter)req.body.parameters[0]).value;
                }
                else
                {
                    sqlString = m_sqlBuilder.deleteCommand("EventSuspensionTime", req.body.parameters);
                }
                SqlCeCommand sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
                // Repeats the count test so that @siteID is bound only for the statement that
                // contains it. The deleteCommand text gets no parameters bound.
                if (req.body.parameters.Count == 1)
                {
                    sqlCompiler.Parameters.AddWithValue("@siteID", siteID);
                }
                sqlCompiler.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ThrowException(e, req);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the SiteCameraImageInfo rows of one site for the cameras selected in a 16-bit
        /// mask. The site, mask and sort order are read from the request body. A mask of 0, a
        /// missing mask, or any error gives an empty table, because every exception is swallowed.
        /// </summary>
        private System.Data.DataSet GetSiteCameraImageInfo(ArrayList parameters, CmsMsg req)
        {
            DataSet info = new DataSet("CMSDATASET");
            try
            {
                string SiteID = string.Empty;
                ushort camMask = 0;
                int SortingType = 0;

                // SiteID, CamMask and SortingType are matched by exact name. When a name repeats,
                // its last value wins.
                for (short i = 0; i < req.body.parameters.Count; ++i)
                {
                    GarraRex.CmsMsg.Parameter par = (GarraRex.CmsMsg.Parameter)(req.body.parameters[i]);
                    if (par.name.Equals("SiteID"))
                    {
                        SiteID = par.value;
                    }
                    else if (par.name.Equals("CamMask"))
                    {
                        // ushort.Parse throws on text that is not a number between 0 and 65535.
                        // The empty catch below then returns the empty DataSet.
                        camMask = ushort.Parse(par.value);
                    }
                    else if (par.name.Equals("SortingType"))
                    {
                        SortingType = ushort.Parse(par.value); //0: Types, Camera Index, Subtypes
                    }//1: Camera Index, Subtypes, Types
                }

                string strCameraIndex = string.Empty;
                // Each set bit i adds the condition CamIndex = i. For example, camMask 5 (binary
                // 101) gives " or CamIndex = 0 or CamIndex = 2".
                for (int i = 0; i < 16; i++)
                {
                    if ((camMask >> i & 1) == 1)
                    {
                        strCameraIndex += (" or CamIndex = " + i.ToString());
                    }
                }
                // Strips the leading " or " so that the example becomes "CamIndex = 0 or CamIndex
                // = 2".
                if (strCameraIndex.Length >= (" or ").Length)
                {
                    strCameraIndex = strCameraIndex.Substring((" or ").Length);
                }
                // No bits were set, so no query runs and the DataSet has no tables.
                if (strCameraIndex != string.Empty)
                {
                    StringBuilder strCommand = new StringBuilder(); ;
                    strCommand.Append("SELECT * FROM ");
                    strCommand.Append("SiteCameraImageInfo");
                    strCommand.Append(" WHERE ");
                    strCommand.Append("SiteID");
                    strCommand.Append(" = ");
                    strCommand.Append("@siteID");
                    strCommand.Append(" AND (");
                    strCommand.Append(strCameraIndex);
                    strCommand.Append(" ) ORDER BY ");
                    // SortingType 0 orders by Types, CamIndex, SubTypeIndex. Any other value
                    // orders by CamIndex, SubTypeIndex, Types.
                    if (SortingType == 0)
                    {
                        strCommand.Append("Types");
                        strCommand.Append(" , ");
                        strCommand.Append("CamIndex");
                        strCommand.Append(" , ");
                        strCommand.Append("SubTypeIndex");
                    }
                    else
                    {
                        strCommand.Append("CamIndex");
                        strCommand.Append(" , ");
                        strCommand.Append("SubTypeIndex");
                        strCommand.Append(" , ");
                        strCommand.Append("Types");
                    }

                    string sqlString = strCommand.ToString(); ;
                    SqlCeCommand sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
                    // The site ID is bound as a parameter, while the camera conditions are built
                    // into the text from mask bits, so they hold only numbers from 0 to 15.
                    sqlCompiler.Parameters.AddWithValue("@siteID", SiteID);
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(sqlCompiler);
                    adapter.TableMappings.Add("Table", "SiteCameraImageInfo");
                    adapter.Fill(info); // fill the dataset with the information

                }
            }
            catch
            {
            }
            // Returned from both the success and failure paths, so an empty DataSet is the only
            // sign of an error.
            return info;
        }

        /// <summary>
        /// Inserts or updates one SiteCameraImageInfo row identified by SiteID, CamIndex, the int
        /// value of MyCameraImageTypes, and CameraImageTypeIndex stored as SubTypeIndex. An
        /// existing row gets only LastUpdatedDateTime and Remark changed, and a new row is created
        /// with all six columns. Returns false after logging through DebugLog on any failure.
        /// </summary>
        private bool updateSiteACameraImageDatabase(SiteCameraImageInfo siteCameraImageInfo)
        {
            try
            {
                DataSet info = new DataSet();
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append("SELECT * FROM ");
                sqlString.Append("SiteCameraImageInfo");
                sqlString.Append(" WHERE ");
                sqlString.Append("SiteID");
                sqlString.Append(" = ");
                sqlString.Append(siteCameraImageInfo.SiteID.ToString());
                sqlString.Append(" AND ");
                sqlString.Append("CamIndex");
                sqlString.Append(" = ");
                sqlString.Append(siteCameraImageInfo.CamIndex.ToString());
                sqlString.Append(" AND ");
                sqlString.Append("Types");
                sqlString.Append(" = ");
                // The enum is written as its integer value, and the update and insert below use
                // that same value, so the lookup matches the stored rows.
                sqlString.Append(((int)siteCameraImageInfo.MyCameraImageTypes).ToString());
                sqlString.Append(" AND ");
                sqlString.Append("SubTypeIndex");
                sqlString.Append(" = ");
                sqlString.Append(siteCameraImageInfo.CameraImageTypeIndex.ToString());

                string sqlCommand = sqlString.ToString();
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(sqlCommand, m_sqlConn);
                adapter.TableMappings.Add("Table", "Server");
                adapter.Fill(info);

                // When the query returns no table, neither the update nor the insert runs, and the
                // method still returns true.
                if (info.Tables.Count > 0)
                {
                    // A matching row means only the timestamp and remark change, and the key
                    // columns are left as they are.
                    if (info.Tables[0].Rows.Count > 0)
                    {
                        sqlString = new StringBuilder();
                        sqlString.Append("UPDATE ");
                        sqlString.Append("SiteCameraImageInfo");
                        sqlString.Append(" SET ");
                        sqlString.Append("LastUpdatedDateTime");
                        sqlString.Append(" = '");
                        sqlString.Append(siteCameraImageInfo.LastUpdatedDateTime.ToString(m_formatStr, m_cultureInfo));
                        sqlString.Append(" '");
                        sqlString.Append(" , ");
                        sqlString.Append("Remark");
                        sqlString.Append(" = '");
                        // A null remark becomes empty, and single quotes are doubled so that the
                        // text stays inside its SQL string literal.
                        sqlString.Append((siteCameraImageInfo.Remark ?? string.Empty).Replace("'", "''"));
                        sqlString.Append(" '");
                        sqlString.Append(" WHERE ");
                        sqlString.Append("SiteID");
                        sqlString.Append(" = ");
                        sqlString.Append(siteCameraImageInfo.SiteID.ToString());
                        sqlString.Append(" AND ");
                        sqlString.Append("CamIndex");
                        sqlString.Append(" = ");
                        sqlString.Append(siteCameraImageInfo.CamIndex.ToString());
                        sqlString.Append(" AND ");
                        sqlString.Append("Types");
                        sqlString.Append(" = ");
                        sqlString.Append(((int)siteCameraImageInfo.MyCameraImageTypes).ToString());
                        sqlString.Append(" AND ");
                        sqlString.Append("SubTypeIndex");
                        sqlString.Append(" = ");
                        sqlString.Append(siteCameraImageInfo.CameraImageTypeIndex.ToString());

                        string sqlCommand1 = sqlString.ToString();
                        SqlCeCommand command = new SqlCeCommand(sqlCommand1, m_sqlConn);
                        command.ExecuteNonQuery();
                    }
                    else
                    {
                        // No row has this key, so a new one is inserted. The timestamp uses the
                        // same m_formatStr and m_cultureInfo format as the update.
                        sqlString = new StringBuilder();
                        sqlString.Append("INSERT INTO ");
                        sqlString.Append("SiteCameraImageInfo");
                        sqlString.Append("(");
                        sqlString.Append("SiteID");
                        sqlString.Append(" , ");
                        sqlString.Append("CamIndex");
                        sqlString.Append(" , ");
                        sqlString.Append("Types");
                        sqlString.Append(" , ");
                        sqlString.Append("SubTypeIndex");
                        sqlString.Append(" , ");
                        sqlString.Append("LastUpdatedDateTime");
                        sqlString.Append(" , ");
                        sqlString.Append("Remark");
                        sqlString.Append(") ");
                        sqlString.Append(" VALUES ");
                        sqlString.Append("(");
                        sqlString.Append(siteCameraImageInfo.SiteID.ToString());
                        sqlString.Append(" , ");
                        sqlString.Append(siteCameraImageInfo.CamIndex.ToString());
                        sqlString.Append(" , ");
                        sqlString.Append(((int)siteCameraImageInfo.MyCameraImageTypes).ToString());
                        sqlString.Append(",");
                        sqlString.Append(siteCameraImageInfo.CameraImageTypeIndex.ToString());
                        sqlString.Append(", '");
                        sqlString.Append(siteCameraImageInfo.LastUpdatedDateTime.ToString(m_formatStr, m_cultureInfo));
                        sqlString.Append("' , '");
                        sqlString.Append((siteCameraImageInfo.Remark ?? string.Empty).Replace("'", "''"));
                        sqlString.Append("'");
                        sqlString.Append(")");

                        sqlCommand = sqlString.ToString();
                        SqlCeCommand command = new SqlCeCommand(sqlCommand, m_sqlConn);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and reported as false, not passed on through ThrowException as
                // in the request handlers.
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a login by decrypting the supplied User_Password and comparing it with the
        /// decrypted password stored in the first matching UserInfo row. On a match, group_id is
        /// set from Group_ID and the method returns true. It returns false when no row matches,
        /// when the passwords differ, or on any exception, and group_id is left unchanged in those
        /// cases.
        /// </summary>
        private bool CheckUserAccount(ArrayList parameters, ref int group_id)
        {

            try
            {
                // The same Encryption instance decrypts both the incoming password and the stored
                // one, so the two are compared as plain text.
                Encryption encrypt = new Encryption();
                string password = "";
                for (int i = 0; i < parameters.Count; i++)
                {
                    GarraRex.CmsMsg.Parameter par = (GarraRex.CmsMsg.Parameter)parameters[i];
                    // Only the first User_Password parameter is used. If none is present, password
                    // stays "" and is compared against the stored value.
                    if (par.name.Equals("User_Password"))
                    {
                        password = encrypt.Decrypt(par.value);
                        break;
                    }
                }

                // Remove password
                if (parameters.Count >= 2)
                {
                    // Removes index 1 from the caller's own list, so the password parameter is
                    // expected at index 1. Whatever sits there is removed, and the caller sees the
                    // shortened list.
                    parameters.RemoveAt(1);
                }

                // The remaining parameters become the lookup conditions for UserInfo, so the
                // password itself is not part of the query.
                string sqlString = m_sqlBuilder.getCommand("UserInfo", parameters);

                DataSet UserInfo = new DataSet();
                SqlCeDataAdapter SCA = new SqlCeDataAdapter(sqlString, m_sqlConn);
                try
                {
                    SCA.TableMappings.Add("Table", "UserInfo");
                    SCA.Fill(UserInfo);

                    // Only the first returned row is checked, even when the conditions match
                    // several users.
                    if (UserInfo.Tables[0].Rows.Count > 0)
                    {
                        if (encrypt.Decrypt(Convert.ToString(UserInfo.Tables[0].Rows[0]["User_Password"])) == password)
                        {
                            group_id = Convert.ToInt32(UserInfo.Tables[0].Rows[0]["Group_ID"]);
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                finally
                {
                    SCA.Dispose();
                    SCA = null;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Deletes the one SiteCameraImageInfo row with the four-part key that
        /// updateSiteACameraImageDatabase uses. The key values come from a SiteCameraImageInfo
        /// built from the parameters. Returns false after logging through DebugLog when
        /// construction or the delete fails.
        /// </summary>
        private bool deleteSiteACameraImage(ArrayList parameters)
        {
            try
            {
                // Failures while building the key object are caught by the same handler as the
                // delete.
                SiteCameraImageInfo siteCameraImageInfo = new SiteCameraImageInfo(parameters);
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append("DELETE FROM ");
                sqlString.Append("SiteCameraImageInfo");
                sqlString.Append(" WHERE ");
                sqlString.Append("SiteID");
                sqlString.Append(" = ");
                sqlString.Append(siteCameraImageInfo.SiteID.ToString());
                sqlString.Append(" AND ");
                sqlString.Append("CamIndex");
                sqlString.Append(" = ");
                sqlString.Append(siteCameraImageInfo.CamIndex.ToString());
                sqlString.Append(" AND ");
                sqlString.Append("Types");
                sqlString.Append(" = ");
                sqlString.Append(((int)siteCameraImageInfo.MyCameraImageTypes).ToString());
                sqlString.Append(" AND ");
                sqlString.Append("SubTypeIndex");
                sqlString.Append(" = ");
                sqlString.Append(siteCameraImageInfo.CameraImageTypeIndex.ToString());

                string sqlCommand = sqlString.ToString();
                sqlCommand = sqlString.ToString();
                SqlCeCommand command = new SqlCeCommand(sqlCommand, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, exception);
                return false;
            }
            return true;

        }



        /// <summary>
        /// Lists Site_ID, NetworkType and Deleted for every site that has an OtherSiteSettings row
        /// and is not marked deleted, newest Site_ID first, in a table named OtherSiteSettings.
        /// Neither argument affects the query, and any error is swallowed, giving an empty DataSet.
        /// </summary>
        public DataSet GetSiteNetworkTypeList(ArrayList parameters, CmsMsg req)
        {
            DataSet info = new DataSet("CMSDATASET");
            try
            {
                StringBuilder strCommand = new StringBuilder();
                strCommand.Append("SELECT ");
                
                
                strCommand.Append("OtherSiteSettings");
                strCommand.Append(".");
                strCommand.Append("Site_ID");
                strCommand.Append(" , ");
                
                
                strCommand.Append("OtherSiteSettings");
                strCommand.Append(".");
                strCommand.Append("NetworkType");


                strCommand.Append(" , ");
                
                strCommand.Append("Site");
                strCommand.Append(".");
                strCommand.Append("Deleted");
                
                strCommand.Append(" FROM ");
                strCommand.Append("OtherSiteSettings");
                strCommand.Append(" , ");
                strCommand.Append("Site");
                strCommand.Append(" WHERE ");
                strCommand.Append("Site");
                strCommand.Append(".");
                strCommand.Append("Site_ID");
                strCommand.Append(" = ");
                strCommand.Append("OtherSiteSettings");
                strCommand.Append(".");
                strCommand.Append("Site_ID");
                strCommand.Append(" AND ");                
                strCommand.Append("Site");
                strCommand.Append(".");
                strCommand.Append("Deleted");
                // In SQL a NULL Deleted value does not satisfy != 1, so those sites are left out
                // along with the deleted ones.
                strCommand.Append(" !=1");
                strCommand.Append(" ORDER BY ");
                strCommand.Append("OtherSiteSettings");
                strCommand.Append(".");
                strCommand.Append("Site_ID");
                strCommand.Append(" DESC ");

                string sqlString = strCommand.ToString();
                SqlCeCommand sqlCompiler = new SqlCeCommand(sqlString, m_sqlConn);
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(sqlCompiler);
                adapter.TableMappings.Add("Table", "OtherSiteSettings");
                // The result is found under the table name OtherSiteSettings.
                adapter.Fill(info); // fill the dataset with the information
            }
            catch
            {
            }
            return info;

        }
        #region Maintaining ConnLog, EventLog and ErrorLog

        /// <summary>
        /// Maintain the log tables, i.e., Conn_OpLog, EventLog, ErrorLog, User_OpLog and PeoCountLog by deleting off those
        /// records which are older than a specifed threshold.
        /// </summary>
        public void MaintainLogTables()
        {
            try
            {
                // When a trim is already in progress, the call returns at once without deleting
                // anything.
                if (!m_isMaintainingLogTables)
                {
                    m_isMaintainingLogTables = true;
                    // The cutoff is MAX_KEEP_LOG_DAYS whole days before the current local time.
                    // For example, with 30 days, a run at 10:00 deletes rows older than 10:00
                    // thirty days earlier.
                    DateTime thresholdTime = DateTime.Now.Subtract(
                        new TimeSpan(MAX_KEEP_LOG_DAYS, 0, 0, 0, 0));
                    // Formats the cutoff with the fixed pattern yyyyMMdd HH:mm:ss.
                    // Helper.ParseSearchDateTimeStrInDB then turns it into the literal used in
                    // each comparison below.
                    string strThresholdTime = thresholdTime.ToString("yyyyMMdd HH:mm:ss", m_cultureInfo);
                    string strSQL;
                    SqlCeCommand command;

                    // The tables are trimmed one after another. If one delete throws, the tables
                    // after it are not trimmed on this call.
                    strSQL = "DELETE FROM Conn_OpLog WHERE CenterDateTime < '" + Helper.ParseSearchDateTimeStrInDB(strThresholdTime) + "'";
                    command = new SqlCeCommand(strSQL, m_sqlConn);
                    command.ExecuteNonQuery();

                    strSQL = "DELETE FROM EventLog WHERE CenterDateTime < '" +
                        Helper.ParseSearchDateTimeStrInDB(strThresholdTime) + "'";
                    command = new SqlCeCommand(strSQL, m_sqlConn);
                    command.ExecuteNonQuery();

                    strSQL = "DELETE FROM ErrorLog WHERE CenterDateTime < '" +
                        Helper.ParseSearchDateTimeStrInDB(strThresholdTime) + "'";
                    command = new SqlCeCommand(strSQL, m_sqlConn);
                    command.ExecuteNonQuery();

                    strSQL = "DELETE FROM User_OpLog WHERE CenterDateTime < '" +
                        Helper.ParseSearchDateTimeStrInDB(strThresholdTime) + "'";
                    command = new SqlCeCommand(strSQL, m_sqlConn);
                    command.ExecuteNonQuery();

                    // PeoCountLog is trimmed only when CheckIsTableExist reports that it exists,
                    // so databases without that table skip it without error.
                    if (CheckIsTableExist("PeoCountLog"))
                    {
                        strSQL = "DELETE FROM PeoCountLog WHERE CenterDateTime < '" +
                                                Helper.ParseSearchDateTimeStrInDB(strThresholdTime) + "'";
                        command = new SqlCeCommand(strSQL, m_sqlConn);
                        command.ExecuteNonQuery();
                    }

                    // Clears the guard so that the next call can run. The catch path clears it as
                    // well, so a failure does not block later trims.
                    m_isMaintainingLogTables = false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // The error is only written to the console, and no other caller is told about it.
                m_isMaintainingLogTables = false;
            }
        }
        /// <summary>
        /// Deletes SiteCheckResult rows whose ScheduleTime is more than one calendar month old, and
        /// ignores every error.
        /// </summary>
        public void MaintainSiteCheckLog()
        {
            try
            {
                string thresholdSTime,strSQL;
                SqlCeCommand command;
                DateTime time = DateTime.Now;

                // AddMonths(-1) clamps to the end of the shorter month. For example, a run on
                // March 31 gives a cutoff on the last day of February. This cutoff uses
                // m_formatStr, not the fixed pattern in MaintainLogTables.
                thresholdSTime = time.AddMonths(-1).ToString(m_formatStr, m_cultureInfo);
              
                // The cutoff string passes through Helper.ParseSearchDateTimeStrInDB, as the
                // log-table deletes do, before it is compared with ScheduleTime.
                strSQL = "DELETE FROM SiteCheckResult WHERE ScheduleTime < '" +
                    Helper.ParseSearchDateTimeStrInDB(thresholdSTime) + "'";
                command = new SqlCeCommand(strSQL, m_sqlConn);
                command.ExecuteNonQuery();
            }
            catch
            {
            }
        }
        #endregion
    }
}
