/*
 * Applies one-time upgrades to the local SQL Server Compact database, handles incoming site check
 * results, and keeps per-site and system-wide site check settings. Each upgrade step first checks
 * for a marker row in SystemSettings or queries INFORMATION_SCHEMA, so calling it again on an
 * upgraded database changes nothing. A received site check result is logged for one command,
 * stored in m_systemStatus, and then pushed to viewers as two messages. Outgoing push messages
 * share m_push_msg_id and m_pushLock: the id is read into the header, and BroadcastToViewer
 * advances it after the message is serialized and handed to OnDataSetReceivedEvent. All database
 * work runs on the shared m_sqlConn.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;
using System.Resources;
using GarraRex.DebugTools;
using GarraRex;
using GarraRex.Objects;
using System.Data.SqlServerCe;
using CalroZa;

namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Runs in two phases. The first phase alters OtherSiteSettings and seeds six SiteCheck
        /// rows in SystemSettings inside one transaction. The second phase runs only if the first
        /// phase ran, and gives every non-deleted site that has no OtherSiteSettings row a default
        /// row. The 'RecordingNotEnabled' row written by the first phase is the marker that the
        /// count query checks, so the whole method does nothing once that row has been committed.
        /// </summary>
        private void UpdateToSupportSiteCheckFunctionInTable()
        {
            SqlCeTransaction trans = m_sqlConn.BeginTransaction();
            DataSet ds = new DataSet("CMSDATASET");
            SqlCeCommand comm;
            bool doTrans = false;

            try
            {
                // COUNT(*) always returns exactly one row, so Rows[0][0] is present whenever the
                // fill succeeds. A count of 0 means the upgrade has not run yet.
                String sqlStr = "SELECT COUNT(*) FROM SystemSettings WHERE Type = 'RecordingNotEnabled'";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                da.Fill(ds);

                //check whether need to update to support site check
                if ((ds.Tables.Count > 0) && (Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0))
                {
                    // Setting this flag is the only way into the second phase below. A database
                    // that already holds the marker skips both phases.
                    doTrans = true;
                    comm = new SqlCeCommand();
                    comm.Connection = m_sqlConn;
                    comm.Transaction = trans;

                    // update table OtherSiteSettings to add 'NetworkType' and change 'SiteCheck'
                    sqlStr = "ALTER TABLE OtherSiteSettings ";
                    // The NOT NULL column has a default, so rows already in OtherSiteSettings
                    // receive 0 and the ALTER does not fail on existing data.
                    sqlStr += "ADD NetworkType tinyint Not NULL DEFAULT ((0))";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();

                    // This statement runs after the ADD on the same transaction-bound command, so
                    // a failure here lands in the outer catch before any settings rows are
                    // inserted.
                    sqlStr = "ALTER TABLE OtherSiteSettings ALTER COLUMN ";
                    sqlStr += "SiteCheck tinyint Not NULL";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();


                    // insert records to table System Settings
                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    // This insert creates the marker row that the count query above looks for.
                    // Because it commits together with the schema changes, the upgrade cannot be
                    // half-recorded as done.
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'RecordingNotEnabled', '1')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'Disarmed', '0')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'LessDialBackEntry', '0')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'LessDialBackRetryCount', '0')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'DialBackEntryNotMatch', '0')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'SiteCheckWarningEvent', '0')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                   

                    // The commit covers both ALTERs and all six inserts together.
                    trans.Commit();

                    comm.Dispose();
                    comm = null;

                    trans.Dispose();
                    trans = null;
                }
                else
                {
                    trans.Dispose();
                    trans = null;
                }

                // The second phase only adds rows that are missing, so it fills in sites that had
                // no OtherSiteSettings row when the new columns were introduced.
                if (doTrans)
                {
                    sqlStr = string.Empty;
                    // The NOT EXISTS subquery limits the result to non-deleted sites without a
                    // settings row. A site that already has one is never inserted twice here.
                    sqlStr += "SELECT Site_ID,SiteType FROM Site WHERE Deleted = 0 And NOT EXISTS( ";
                    sqlStr += "SELECT Site_ID FROM OtherSiteSettings WHERE Site.Site_ID=OtherSiteSettings.Site_ID)";

                    da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                    // Mapping the default fill table to "Site" lets the code below use
                    // Tables["Site"]. It is the same single table that Tables[0] refers to.
                    da.TableMappings.Add("Table", "Site");
                    ds = new DataSet("CMSData");
                    da.Fill(ds);

                    string sidstr = string.Empty;
                    comm = new SqlCeCommand();
                    comm.Connection = m_sqlConn;
                    comm.Transaction = trans;
                    if ((ds.Tables.Count > 0) && (ds.Tables["Site"].Rows.Count > 0))
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // The loop over columns acts only when it reaches the Site_ID column,
                            // so each row leads to at most one insert.
                            foreach (DataColumn c in ds.Tables["Site"].Columns)
                            {
                                // Any failure for one row is swallowed here, so one bad site does
                                // not stop the remaining sites from getting their rows.
                                try
                                {
                                    string str = c.ColumnName;
                                    switch (str)
                                    {
                                        case "Site_ID":
                                            if (ds.Tables["Site"].Rows[i]["Site_ID"] != DBNull.Value)
                                            {
                                                sidstr = ds.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();
                                                if (sidstr != string.Empty)
                                                {
                                                    sqlStr = "INSERT INTO ";
                                                    sqlStr += "OtherSiteSettings";
                                                    sqlStr += "(";
                                                    sqlStr += c.ColumnName;
                                                    sqlStr += ",";
                                                    sqlStr += "SiteCheck";
                                                    sqlStr += ",";
                                                    sqlStr += "NetworkType";
                                                    sqlStr += ") Values (";
                                                    sqlStr += sidstr;
                                                    // SiteType is read from the same row as Site_ID to
                                                    // choose the SiteCheck value. For example, Site_ID
                                                    // 17 of any type other than sureREC yields "INSERT
                                                    // INTO
                                                    // OtherSiteSettings(Site_ID,SiteCheck,NetworkType)
                                                    // Values (17,1,0)", while a sureREC site yields
                                                    // "(17,0,0)".
                                                    SiteType sttype = (SiteType)(Convert.ToInt32(ds.Tables[0].Rows[i]["SiteType"].ToString().Trim()));
                                                    if (sttype != SiteType.sureREC)
                                                    {
                                                        sqlStr += ",1,0)"; //by default all site checks (except sureREC) will be switched on with network type LAN
                                                    }
                                                    else
                                                    {
                                                        sqlStr += ",0,0)";
                                                    }
                                                    comm.CommandText = sqlStr;
                                                    comm.ExecuteNonQuery();
                                                }
                                            }
                                            break;
                                        default:
                                            break;

                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                trans.Rollback();
            }
        }
        

        /// <summary>
        /// Seeds the 'ArmDisarmStatusChecking' and 'RecordingStatusChecking' settings, both with
        /// value '1', in one transaction, and only when the first of them is absent. Only the first
        /// row is counted, so the pair is either inserted together or skipped together.
        /// </summary>
        private void UpdateToSupportSiteCheckArmDisarmStatusChecking()
        {
            SqlCeTransaction trans = m_sqlConn.BeginTransaction();
            DataSet ds = new DataSet("CMSDATASET");
            

            try
            {
                String sqlStr = "SELECT COUNT(*) FROM SystemSettings WHERE Type = 'ArmDisarmStatusChecking'";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                da.Fill(ds);
                
               //only if data doesn't exist

                if ((ds.Tables.Count > 0) && (Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0))
                {
                    // The command starts with the SELECT text only as a placeholder. Its
                    // CommandText is replaced before the first execution.
                    SqlCeCommand comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.Transaction = trans;

                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'ArmDisarmStatusChecking', '1')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();

                    sqlStr = "INSERT INTO ";
                    sqlStr += "SystemSettings(";
                    sqlStr += "Category,Type,Value) VALUES ('SiteCheck', 'RecordingStatusChecking', '1')";
                    comm.CommandText = sqlStr;
                    comm.ExecuteNonQuery();
                    // Committing both inserts together means the marker row never exists without
                    // its companion row.
                    trans.Commit();
                }
               
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                trans.Rollback();
            }
            finally
            {
                // The transaction is disposed on every path, whether it was committed, rolled
                // back, or left unused because the rows already existed.
                trans.Dispose();
            }
        }

        /// <summary>
        /// Adds the Model and FirmwareVersion columns to SiteCheckResult, each defaulting to '-' so
        /// that existing rows satisfy NOT NULL. Only Model is checked, so both ALTERs run or
        /// neither does. The statements are not in a transaction, and any error is written to the
        /// console rather than raised.
        /// </summary>
        private void UpdateToSupportSiteCheckFirmwareVersionAndModel()
        {
            try
            {
                //add column into table only if column does not exist
                if (!CheckIsColumnExistInTable("SiteCheckResult", "Model"))
                {
                    SqlCeCommand comm;
                    String sqlStr = "ALTER TABLE SiteCheckResult";
                    sqlStr += " ADD Model Nvarchar(20) Not NULL default '-'";
                    comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.ExecuteNonQuery();

                    sqlStr = "ALTER TABLE SiteCheckResult";
                    sqlStr += " ADD FirmwareVersion Nvarchar(50) Not NULL default '-'";
                    comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.ExecuteNonQuery();
                }
              
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Creates the PeoCountLog table with an identity key starting at 1 and stepping by 1, but
        /// only when CheckIsTableExist reports that the table is absent. A failed existence check
        /// returns false, which leads to a CREATE attempt that fails and is then written to the
        /// console.
        /// </summary>
        private void UpdateToSupportPeopleCountingLog()
        {
            try
            {
                //add table only if table does not exist
                if (!CheckIsTableExist("PeoCountLog"))
                {
                    String sqlStr = "CREATE TABLE PeoCountLog([LogID] [bigint] IDENTITY(1,1) NOT NULL,[SerialNo] [nvarchar](50) NULL,[User_ID] [bigint] NULL,[CenterDateTime] [datetime] NOT NULL,[SiteDateTime] [datetime] NULL,[Status] [int] NOT NULL,[CamID] [int] NULL,[Remarks] [nvarchar](200) NULL,PRIMARY KEY(LogID))";
                    SqlCeCommand comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.ExecuteNonQuery();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Inserts the Auth/AutoLoginUserID setting when no row with that category and type exists.
        /// The value is built by string concatenation into one INSERT.
        /// </summary>
        private void UpdateToSupportAutoLogin()
        {
            try
            {
                //check whether need to update to support auto login
                string sqlStr = "SELECT COUNT(*) FROM SystemSettings WHERE Category = 'Auth' AND Type = 'AutoLoginUserID'";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if ((ds.Tables.Count > 0) && (Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0))
                {
                    StringBuilder str = new StringBuilder();
                    str.Append("INSERT INTO");
                    str.Append(" ");
                    str.Append("SystemSettings");
                    str.Append("(");
                    str.Append("Category");
                    str.Append(",");
                    str.Append("Type");
                    str.Append(",");
                    str.Append("Value");
                    str.Append(")VALUES('");
                    str.Append("Auth");
                    str.Append("','");
                    str.Append("AutoLoginUserID");
                    str.Append("','");
                    // The stored value is whatever Encryption.Encrypt returns for "0", not the
                    // plain text. Any reader of this setting must decrypt it to compare.
                    Encryption enc = new Encryption();
                    str.Append(enc.Encrypt("0"));
                    str.Append("')");
                    SqlCeCommand comm = new SqlCeCommand(str.ToString(), m_sqlConn);
                    comm.ExecuteNonQuery();
                    comm.Dispose();
                    comm = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as UpdateToSupportAutoLogin, but for the Auth/AutoLogin setting. The
        /// existence check looks only at the AutoLogin type, so it is independent of the
        /// AutoLoginUserID row.
        /// </summary>
        private void UpdateToSupportNoUserAccounts()
        {
            try
            {
                string sqlStr = "SELECT COUNT(*) FROM SystemSettings WHERE Category = 'Auth' AND Type = 'AutoLogin'";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if ((ds.Tables.Count > 0) && (Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0))
                {
                    StringBuilder str = new StringBuilder();
                    str.Append("INSERT INTO");
                    str.Append(" ");
                    str.Append("SystemSettings");
                    str.Append("(");
                    str.Append("Category");
                    str.Append(",");
                    str.Append("Type");
                    str.Append(",");
                    str.Append("Value");
                    str.Append(")VALUES('");
                    str.Append("Auth");
                    str.Append("','");
                    str.Append("AutoLogin");
                    str.Append("','");
                    Encryption enc = new Encryption();
                    // The stored value is the output of Encrypt("False"), so code that reads this
                    // setting must decrypt it before treating it as a boolean string.
                    str.Append(enc.Encrypt("False"));
                    str.Append("')");
                    SqlCeCommand comm = new SqlCeCommand(str.ToString(), m_sqlConn);
                    comm.ExecuteNonQuery();
                    comm.Dispose();
                    comm = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Creates SiteCameraImageInfo, then seeds one entry per Camera row by copying that
        /// camera's reference image to the location defined by SiteCameraImageInfo. The existence
        /// check gates the whole block, so once the table exists this method does nothing. A later
        /// run therefore does not revisit rows that failed in the first run.
        /// </summary>
        private void SyncToSupportMultiReferenceImage()
        {
            try
            {
                if (!CheckIsTableExist("SiteCameraImageInfo"))
                {
                    // The table has no primary key, and CamIndex, Types and SubTypeIndex default
                    // to 0.
                    String sqlStr = "CREATE TABLE SiteCameraImageInfo([SiteID] [bigint] NOT NULL,[CamIndex] [tinyint] NOT NULL Default 0,[Types] [tinyint] NOT NULL DEFAULT 0,[SubTypeIndex] [tinyint] NOT NULL Default 0,[LastUpdatedDateTime] [datetime] NOT NULL,[Remark] [nvarchar](200) NULL)";
                    SqlCeCommand comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.ExecuteNonQuery();

                    DataSet ds = new DataSet("CMSDATASET");
                    sqlStr = "SELECT * FROM Camera";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                    // Mapping the fill table to "Camera" lets the loop address it by name.
                    da.TableMappings.Add("Table", "Camera");
                    da.Fill(ds);
                    if ((ds.Tables.Count > 0) && (ds.Tables["Camera"].Rows.Count > 0))
                    {
                        for (int i = 0; i < ds.Tables["Camera"].Rows.Count; i++)
                        {
                            // This try wraps a single row. An unparseable date or channel in one
                            // camera row is logged, and the loop moves on to the next row.
                            try
                            {
                            SiteCameraImageInfo siteCameraImageInfo = new SiteCameraImageInfo();
                            siteCameraImageInfo.CameraImageTypeIndex = 0; // first time always use camera Day as default
                            siteCameraImageInfo.MyCameraImageTypes = CameraImageTypes.CamDay; // first time always use camera day as default
                            String tempFileName = string.Empty;
                            foreach (DataColumn c in ds.Tables["Camera"].Columns)
                            {
                                string str = c.ColumnName;
                                switch (str)
                                {
                                    case "Site_ID":
                                        siteCameraImageInfo.SiteID = ds.Tables["Camera"].Rows[i]["Site_ID"].ToString().Trim();
                                        break;
                                    case "FileLastUpdatedDate":
                                        // The value goes through ToString and Convert.ToDateTime,
                                        // so a DBNull date becomes an empty string and throws,
                                        // which sends this row to the per-row catch.
                                        siteCameraImageInfo.LastUpdatedDateTime = Convert.ToDateTime(ds.Tables["Camera"].Rows[i]["FileLastUpdatedDate"].ToString().Trim());
                                        break;
                                    case "Channel":
                                        // Channel becomes CamIndex. It is also passed separately
                                        // to CopyReferenceImageToNewLocation, and that method uses
                                        // it only inside the info object's path helpers.
                                        siteCameraImageInfo.CamIndex = Int32.Parse(ds.Tables["Camera"].Rows[i]["Channel"].ToString().Trim());
                                        break;
                                    case "Remarks":
                                        siteCameraImageInfo.Remark = ds.Tables["Camera"].Rows[i]["Remarks"].ToString().Trim();
                                        break;
                                    case "FileName":
                                        tempFileName = ds.Tables["Camera"].Rows[i]["FileName"].ToString().Trim();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The database record is written only after the file copy returns
                            // true, so a missing source image leaves no entry for that camera.
                            if(CopyReferenceImageToNewLocation(siteCameraImageInfo.SiteID, siteCameraImageInfo.CamIndex, tempFileName, siteCameraImageInfo))
                            {
                                updateSiteACameraImageDatabase(siteCameraImageInfo);
                            }
                            }
                            catch (Exception rowEx)
                            {
                                DebugLog.WriteExceptionLine(this, rowEx);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        /// <summary>
        /// Copies a camera reference image from &lt;common
        /// documents&gt;\&lt;m_type&gt;\Camera\&lt;8-digit site id&gt;\&lt;fileName&gt; to the path
        /// given by siteCameraImageInfo.GetImagePath, creating the target directory first. It
        /// returns false and logs instead of throwing, so the caller can skip the database update
        /// for that camera.
        /// </summary>
        private bool CopyReferenceImageToNewLocation(string siteID, int camIndex, string fileName, SiteCameraImageInfo siteCameraImageInfo)
        {
            try
            {
                // add zero in front of siteid to make Site ID 8 digital number
                while (siteID.Length < 8)
                {
                    // Pads the id on the left with zeros until it is 8 characters long. For
                    // example, "123" becomes "00000123", and an id that is already 8 or more
                    // characters is left unchanged.
                    siteID = "0" + siteID;
                }

                // get image orignal full path
                string imageOrignalFullPath = EnvironmentManager.GetCommonDocumentsPath() + Path.DirectorySeparatorChar + m_type 
                    + "\\Camera\\" + siteID + Path.DirectorySeparatorChar + fileName;

                // get image destination path and directory
                string sitechkImageDest = siteCameraImageInfo.GetImagePath(EnvironmentManager.GetCommonDocumentsPath(), m_type);
                // The destination directory and path both come from the info object, so the
                // SiteID, CamIndex and image type set by the caller determine where the file
                // lands.
                string sitechkImageDir = siteCameraImageInfo.GetImageDir(EnvironmentManager.GetCommonDocumentsPath(), m_type);

                // if destination does not exist, need to create
                if (!Directory.Exists(sitechkImageDir))
                {
                    Directory.CreateDirectory(sitechkImageDir);
                }

                // now do copy
                File.Copy(imageOrignalFullPath, sitechkImageDest, true); // overwrite if exist
                // Passing true to File.Copy overwrites an existing destination file, so running
                // the copy again for the same camera still succeeds.
                return true;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                // Every failure, such as a missing source file or an access error, ends here as
                // false.
                return false;
            }
        }

        /// <summary>
        /// Returns true only when INFORMATION_SCHEMA reports exactly one table with the given name.
        /// A query error is logged and treated the same as "absent".
        /// </summary>
        private bool CheckIsTableExist(string tableName)
        {
            try
            {
                bool isExist = false;

                DataSet ds = new DataSet("CMSDATASET");
                string sqlStr = "SELECT COUNT(*) FROM information_schema.tables WHERE TABLE_NAME = @tableName";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@tableName", tableName);
                da.Fill(ds);
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    // A count of 1 means the table exists. A count of 0, or any other value, gives
                    // false.
                    isExist = (int.Parse(ds.Tables[0].Rows[0][0].ToString()) == 1) ? true : false;
                }
                return isExist;
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
                return false;
            }
        }

        /// <summary>
        /// Updates a site's OtherSiteSettings row using SQL built by m_sqlBuilder.updateCommand,
        /// with Site_ID as the key column. Any error is passed to ThrowException together with the
        /// originating request.
        /// </summary>
        public void updateOtherSiteSettings(ArrayList parameters, CmsMsg req)
        {
            try
            {
                string sqlStr = m_sqlBuilder.updateCommand("OtherSiteSettings", "Site_ID", parameters);
                SqlCeCommand comm = new SqlCeCommand(sqlStr, m_sqlConn);
                comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }
        /// <summary>
        /// Inserts an OtherSiteSettings row built by m_sqlBuilder.insertCommand unless the site is
        /// a sureREC site, in which case nothing is written.
        /// </summary>
        public void insertOtherSiteSettings(ArrayList parameters, CmsMsg req)
        {
            try
            {
                bool found = false;
                string sqlStr = "SELECT SiteType FROM Site WHERE Site_ID = @siteId";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                // The first parameter is taken as the site id and must convert to Int64. Otherwise
                // the conversion throws and the error goes to ThrowException.
                da.SelectCommand.Parameters.AddWithValue("@siteId", Convert.ToInt64(((CmsMsg.Parameter)parameters[0]).value));
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string str = ds.Tables[0].Rows[i]["SiteType"].ToString();
                        SiteType sttype = (SiteType)(Convert.ToInt32(str.TrimEnd(' ')));
                        // A site id with no Site row leaves found false, so the insert still
                        // proceeds. For example, site 42 of a non-sureREC type is inserted, while
                        // site 42 of type sureREC is skipped without error.
                        if (sttype == SiteType.sureREC)
                        {
                            found = true;
                            break;
                        }
                    }

                }

                // Skipping the insert here is silent: the caller gets no exception and no
                // indication that the row was not written.
                if (!found)
                {
                    string sqlComm = m_sqlBuilder.insertCommand("OtherSiteSettings", parameters);
                    SqlCeCommand comm = new SqlCeCommand(sqlComm, m_sqlConn);
                    comm.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ThrowException(ex, req);
            }
        }

        

        /// <summary>
        /// Only the "logSChConn" command writes a log entry, but every command updates the
        /// in-memory status and broadcasts. The status must be updated before
        /// BroadcastGlobalSiteCheckResultEvent, because that broadcast reads
        /// m_systemStatus.GetAllSiteCheckResults to build its flag.
        /// </summary>
        private void Process_SiteCheck_received(int nm_id, string msg_id, string cmd,SiteCheckObj siteCheckobj)
        {
            try
            {
                //add entry into site check log database
                if (cmd.Equals("logSChConn"))
                {
                    insertSiteCheckLog(siteCheckobj.convertToCmsMsgParameters());
                }

                //in-memory store the result
                m_systemStatus.ProcessSiteCheckResultReceived(siteCheckobj);

                //broadcast site check event
                BroadcastSiteCheckEvent(siteCheckobj);

                //broadcast global site check result event
                BroadcastGlobalSiteCheckResultEvent();
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        /// <summary>
        /// Pushes a "siteCheBroadE" message carrying the result's parameters. The message id is
        /// taken from m_push_msg_id under m_pushLock, and BroadcastToViewer advances the counter
        /// afterwards.
        /// </summary>
        private void BroadcastSiteCheckEvent(SiteCheckObj sitecheckobj)
        {
            //send to all viewers connected to the information server
            CmsMsg msg = new CmsMsg();
            msg.header.client = "InfoServer";
            // Only the read of the counter happens here. The increment happens later, inside
            // BroadcastToViewer's own lock.
            lock (m_pushLock) { msg.header.msg_id = m_push_msg_id.ToString(); }
            msg.header.network_type = NETWORK_LAN;
            msg.body.command = "siteCheBroadE";
            msg.body.parameters = sitecheckobj.convertToCmsMsgParameters();
            BroadcastToViewer(msg);
        }

        /// <summary>
        /// Pushes a "gSiteChkR" message with a single parameter summarizing all stored site check
        /// results.
        /// </summary>
        private void BroadcastGlobalSiteCheckResultEvent()
        {
            //send to all viewers connected to the information server
            CmsMsg msg = new CmsMsg();
            msg.header.client = "InfoServer";
            lock (m_pushLock) { msg.header.msg_id = m_push_msg_id.ToString(); }
            msg.header.network_type = NETWORK_LAN;
            msg.body.command = "gSiteChkR";
            ArrayList parameters = new ArrayList();
            // The flag is "true" whenever the store holds at least one result. For example, three
            // stored results give "true" and none gives "false".
            CmsMsg.Parameter p = new CmsMsg.Parameter("GlobalSiteCheckFailed", m_systemStatus.GetAllSiteCheckResults().Count> 0 ? "true" : "false");
            parameters.Add(p);
            msg.body.parameters = parameters;
            BroadcastToViewer(msg);
        }

        /// <summary>
        /// Serializes the message and hands the bytes, StorePath and a file name to
        /// OnDataSetReceivedEvent, advancing m_push_msg_id for the next message. Every exception is
        /// swallowed, so a failed push has no effect on the caller.
        /// </summary>
        private void BroadcastToViewer(CmsMsg msg)
        {
            try
            {
                lock (m_pushLock)
                {
                    // The file name is built from command, client and id. For example, command
                    // "gSiteChkR", client "InfoServer" and id 42 give "gSiteChkR_InfoServer_42"
                    // followed by PUSH_MSG_EXT.
                    string storeFile = msg.body.command + "_" + msg.header.client + "_" + msg.header.msg_id + PUSH_MSG_EXT;

                    byte[] msgByte = SerializeMessage(msg);
                    // The counter advances after serialization and inside the same lock as the
                    // file name, so the next message built by the broadcast methods reads the next
                    // id.
                    m_push_msg_id++;

                    // With no subscriber, the message is serialized and the id consumed, but
                    // nothing is delivered.
                    if (OnDataSetReceivedEvent != null)
                    {
                        OnDataSetReceivedEvent(this, msgByte, StorePath, storeFile);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the value of the first parameter whose name matches "Site_ID" exactly, with case
        /// mattering. If there is no such parameter, it returns the empty string.
        /// </summary>
        public String GetSiteID(ArrayList parameters)
        {
            string strSiteID = string.Empty;
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter par = (CmsMsg.Parameter)parameters[i];
                if (par.name.Equals("Site_ID"))
                {
                    strSiteID = par.value;
                    break;
                }
            }
            return strSiteID;
        }
        
        /// <summary>
        /// Reads the site check warning event setting into the ref flag. If the query fails or
        /// returns no rows, the exception is swallowed and the flag keeps the value the caller
        /// passed in.
        /// </summary>
        public void GetSiteCheckWarningEventSettings(ref bool enableSiteCheckWrnEvent)
        {
            DataSet ds = new DataSet("CMSDATASET");
            string sqlStr = "SELECT Value FROM SystemSettings WHERE (Type = @type)";

            try
            {
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@type", Global.SSS_SYSTEM_SETTINGS_SITE_CHECK_WARNING_EVENT);
                da.TableMappings.Add("Table", "SystemSettings");
                da.Fill(ds);

                if ((ds.Tables.Count > 0))
                {
                    // Only the stored text "1" enables the flag. "0" or any other integer disables
                    // it, and text that is not a number throws and leaves the flag unchanged.
                    enableSiteCheckWrnEvent = (int.Parse(ds.Tables[0].Rows[0][0].ToString()) == 1) ? true : false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Changes only the in-memory m_systemStatus.EnableSiteCheckWrnEvent. Nothing is written to
        /// SystemSettings here, and the parameters may arrive in any order.
        /// </summary>
        public void Request_Update_Site_Check_WRN_Setting(ArrayList parameters)
        {
            bool isCategory = false;
            bool isType = false;
            bool isValue = false;
            int retValue = 0;
            foreach (CmsMsg.Parameter par in parameters)
            {
                if (par.name == Global.SSS_SYSTEM_SETTINGS_CATEGORY)
                {
                    if (par.value == Global.SSS_SYSTEM_SETTINGS_SITE_CHECK)
                    {
                        isCategory = true;
                    }
                }
                else if (par.name == Global.SSS_SYSTEM_SETTINGS_TYPE)
                {
                    if (par.value == Global.SSS_SYSTEM_SETTINGS_SITE_CHECK_WARNING_EVENT)
                    {
                        isType = true;
                    }
                }
                else if (par.name == Global.SSS_SYSTEM_SETTINGS_VALUE)
                {
                    // Only 0 or 1 is accepted as a value. For example, a request with the site
                    // check category, the warning event type and value "1" enables the event,
                    // while a value of "2" or "on" leaves the setting as it was.
                    if (Int32.TryParse(par.value, out retValue))
                    {
                        if (retValue == 0 || retValue == 1)
                        {
                            isValue = true;
                        }
                    }
                }
            }

            // All three checks must pass. A request that is missing any of them, or has the wrong
            // category or type, is ignored without error.
            if (isCategory)
            {
                if (isType)
                {
                    if (isValue)
                    {
                        m_systemStatus.EnableSiteCheckWrnEvent = (retValue == 1) ? true : false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when INFORMATION_SCHEMA reports any column with the given table and column
        /// name. Errors are logged and, like an empty result, give false.
        /// </summary>
        private bool CheckIsColumnExistInTable(string tableName, string Column)
        {
            try
            {
                string sqlStr = "SELECT COUNT(*) FROM Information_SCHEMA.columns WHERE Table_name = @tableName AND column_name = @columnName";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@tableName", tableName);
                da.SelectCommand.Parameters.AddWithValue("@columnName", Column);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    // A count of 0 means the column is missing. Any non-zero count means it
                    // exists.
                    if (int.Parse(ds.Tables[0].Rows[0][0].ToString()) == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }

            return false;
         }

        /// <summary>
        /// Brings four nvarchar columns to length 50. Each call has its own try, so a failure on
        /// one column does not block the others.
        /// </summary>
        private void UpgradeDatabaseForOnvif()
        {
            CheckAndSetNavrCharSize("Site", "Model", 50, "NULL");
            CheckAndSetNavrCharSize("Site", "Serial_Num", 50, "NOT NULL");
            CheckAndSetNavrCharSize("NXRSiteRecSettings", "NXRSerialNum", 50, "NULL");
            CheckAndSetNavrCharSize("NXR", "Password", 50, "Not NULL");
        }

        /// <summary>
        /// Reads the column's current maximum character length and issues ALTER COLUMN only when it
        /// differs from the requested length. A column that does not exist returns no row and is
        /// left alone.
        /// </summary>
        private void CheckAndSetNavrCharSize(string tablename, string columnname, int length, string defaultValueStr)
        {
            try
            {
                DataSet ds = new DataSet("CMSDATASET");
                String sqlStr = "select Character_maximum_length from INFORMATION_SCHEMA.COLUMNS IC where TABLE_NAME = @tableName and COLUMN_NAME = @columnName";
                int length_db = 0;
                SqlCeDataAdapter da = new SqlCeDataAdapter(sqlStr, m_sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@tableName", tablename);
                da.SelectCommand.Parameters.AddWithValue("@columnName", columnname);
                da.Fill(ds);
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    // If the column has no character length, the value is DBNull and parses as an
                    // empty string. The parse then throws, and the error is logged without any
                    // ALTER being run.
                    length_db = Int32.Parse(ds.Tables[0].Rows[0][0].ToString());

                    // Any difference triggers the ALTER, so a column longer than the requested
                    // length is also resized to it. For example, Site.Model at 20 becomes "ALTER
                    // TABLE Site ALTER COLUMN Model nvarchar(50) NULL".
                    if (length_db != length)
                    {

                        sqlStr = string.Empty;
                        sqlStr += "ALTER TABLE ";
                        sqlStr += tablename;
                        sqlStr += " ALTER COLUMN ";
                        sqlStr += columnname;
                        sqlStr += " nvarchar(";
                        sqlStr += length.ToString();
                        sqlStr += ") ";
                        // defaultValueStr is appended as-is after the type. The callers pass a
                        // nullability clause such as "NULL" or "NOT NULL".
                        sqlStr += defaultValueStr;
                        SqlCeCommand comm = new SqlCeCommand(sqlStr.ToString(), m_sqlConn);
                        comm.ExecuteNonQuery();

                        comm.Dispose();
                        comm = null;
                    }

                }
            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

        /// <summary>
        /// Adds the OnvifOperationMode column to Site, then sets it to 1 for sites whose SiteType
        /// is 1. The existence check on the column makes the whole step run only once.
        /// </summary>
        public void UpdateToSupportOnvifAdvancedAndBasicMode()
        {
            try
            {
                //add column into table only if column does not exist
                if (!CheckIsColumnExistInTable("Site", "OnvifOperationMode"))
                {
                    SqlCeCommand comm;
                    String sqlStr = "ALTER TABLE Site";
                    // The default of 0 lets the NOT NULL column be added to a table that already
                    // has rows.
                    sqlStr += " ADD OnvifOperationMode int Not NULL default '0'";
                    comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.ExecuteNonQuery();
                    comm.Dispose();
                    comm = null;

                    // default enable all existing onvif cameras' advanced modes.
                    sqlStr = "UPDATE Site";
                    sqlStr += " SET OnvifOperationMode = '1'";
                    // This update runs only in the same pass that created the column, so values
                    // that users change later are never reset by this method.
                    sqlStr += " WHERE SiteType = '1'";
                    comm = new SqlCeCommand(sqlStr, m_sqlConn);
                    comm.ExecuteNonQuery();
                    comm.Dispose();
                    comm = null;
                }

            }
            catch (Exception ex)
            {
                DebugLog.WriteExceptionLine(this, ex);
            }
        }

    }
}
