/*
 * Schema upgrade helpers for a SQL Server Compact database reached through the shared m_sqlConn
 * connection, plus a script runner and an NXR query. Most upgrade methods count matching rows in
 * INFORMATION_SCHEMA and issue ALTER TABLE or CREATE TABLE only when the count is zero, so running
 * them again on an upgraded database changes nothing. UpdateToSupport2OnvifProfile and
 * UpdateToSupportIndividualSwitchMonitoringRight also copy or seed data, but only in the call that
 * creates their new column or table. CheckDatabaseVersion compares the stored DBVersion with the
 * constant that UpdateDatabaseVersion writes, so once the latter has run the former returns false.
 * InsertRecord instead opens its own connection from a connection string.
 */
namespace IC
{
    using System;
    using System.IO;
    using System.Text;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections;
    using System.Data.SqlServerCe;

    using GarraRex;

    using GarraRex.DebugTools;
    using CalroZa;

    public partial class RequestProcessor
    {
        #region UpdateToSupportStoreOnvifProfileInfo
        /// <summary>
        /// Adds twelve Onvif columns to Site, one at a time, each behind its own existence check:
        /// four NVARCHAR(50) NULL, one bit and seven int columns defaulting to 0. There is no
        /// try/catch, so a failure stops the method with the earlier columns already added. A later
        /// call skips those columns and resumes with the missing ones.
        /// </summary>
        private void UpdateToSupportStoreOnvifProfileInfo()
        {
            // COUNT(*) always returns exactly one row, so Rows[0][0] exists, and it is 0 only when
            // the column is missing.
            string sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifVideoStream'";
            SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
            DataSet ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifVideoStream NVARCHAR(50) NULL");
               
                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                // ExecuteNonQuery needs m_sqlConn to be open already, whereas Fill above opens and
                // closes a closed connection by itself, so callers must hand this method an open
                // connection.
                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            // The sp, sda and ds variables are reused by every following block, and each block
            // repeats the same check-then-alter step for one more column.
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifVideoCodec'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifVideoCodec NVARCHAR(50) NULL");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifCodecProfile'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifCodecProfile NVARCHAR(50) NULL");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifManufacturer'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifManufacturer NVARCHAR(50) NULL");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifCustomSetting'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                // OnvifCustomSetting is the only bit column here; every block after it adds an int
                // column defaulting to 0.
                sb.Append("OnvifCustomSetting bit DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifVideoQuality'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifVideoQuality int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifFrameRate'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifFrameRate int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifBitRate'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifBitRate int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionH'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifResolutionH int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionW'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifResolutionW int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionHL'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifResolutionHL int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionWL'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifResolutionWL int DEFAULT 0");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;
        }
        #endregion UpdateToSupportStoreOnvifProfileInfo

        #region UpdateToSupport2OnvifProfile
        /// <summary>
        /// Adds OnvifConfigurationName2 and OnvifConnectionMode2 to Site. Only if
        /// OnvifConnectionMode2 was missing before this call does it then reset OnvifOperationMode
        /// and copy each site's OnvifConnectionMode into the new column. Because the flag comes
        /// from the column's absence, the migration runs at most once per database: a second call
        /// finds the column and skips the migration, even if the earlier copy failed partway.
        /// </summary>
        private void UpdateToSupport2OnvifProfile()
        {
            #region UpdateParameter
            string sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifConfigurationName2'";
            SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
            DataSet ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                // Unlike the columns in UpdateToSupportStoreOnvifProfileInfo, this one is given no
                // NULL or DEFAULT clause, so it takes the engine's default nullability.
                sb.Append("OnvifConfigurationName2 NVARCHAR(50)");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;

            // doMigration must be decided before the ALTER below runs, because once the column
            // exists the check can no longer tell a first upgrade from a repeat.
            bool doMigration = false;
            sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifConnectionMode2'";
            sda = new SqlCeDataAdapter(sp, m_sqlConn);
            ds = new DataSet();
            sda.Fill(ds);
            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
            {
                //Do migration only when the first time the version is changed.
                doMigration = true;
                StringBuilder sb = new StringBuilder();
                sb.Append("ALTER TABLE Site ADD");
                sb.Append(" ");
                sb.Append("OnvifConnectionMode2 [int] DEFAULT 1");

                SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                cmd.ExecuteNonQuery();

                cmd.Dispose();
                cmd = null;
            }
            sda.Dispose();
            sda = null;
            #endregion

            #region Data Migration
            if (doMigration)
            {
                //First set OnvifOperationMode to 0 for all Onvif site.
                try
                {
                    // There is no WHERE clause, so every Site row gets OnvifOperationMode = 0, not
                    // only Onvif sites. The empty catch lets the copy step still run if this
                    // update fails, for instance when the OnvifOperationMode column is absent.
                    sp = "UPDATE Site SET OnvifOperationMode = 0";
                    SqlCeCommand cmd = new SqlCeCommand(sp.ToString(), m_sqlConn);
                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    cmd = null;
                }
                catch { }

                try
                {
                    //Get the ConnectionMode from the original column and migrate to the new column.
                    sp = "SELECT Site_ID,OnvifConnectionMode FROM Site";
                    sda = new SqlCeDataAdapter(sp, m_sqlConn);
                    ds = new DataSet();
                    sda.Fill(ds);
                    if (ds.Tables.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // ItemArray[0] and [1] follow the SELECT's column order, Site_ID then
                            // OnvifConnectionMode. A DBNull value turns into an empty string, so a
                            // site with no stored mode fails the check below and keeps whatever
                            // OnvifConnectionMode2 value the ALTER gave it. Example: rows (7, 2)
                            // and (8, NULL) produce one UPDATE, which sets site 7's
                            // OnvifConnectionMode2 to 2.
                            string siteID = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                            string connectionMode = ds.Tables[0].Rows[i].ItemArray[1].ToString();
                            if (!string.IsNullOrEmpty(connectionMode) &&!string.IsNullOrEmpty(siteID))
                            {
                                sp = "UPDATE Site SET OnvifConnectionMode2 = @connectionMode WHERE Site_ID = @siteID";

                                SqlCeCommand cmd = new SqlCeCommand(sp.ToString(), m_sqlConn);
                                cmd.Parameters.AddWithValue("@connectionMode", connectionMode);
                                cmd.Parameters.AddWithValue("@siteID", siteID);

                                cmd.ExecuteNonQuery();

                                cmd.Dispose();
                                cmd = null;
                            }
                        }
                    }

                    sda.Dispose();
                    sda = null;
                }
                catch (Exception ex)
                {
                    // Any failure while reading or copying is logged and swallowed, so the caller
                    // carries on. Rows updated before the failure stay updated, since no
                    // transaction wraps the loop. "UpdateDatabaseTables" is passed as the location
                    // label.
                    DebugLog.WriteExceptionLineEx(this, ex.Message, "UpdateDatabaseTables");
                }
            }
            #endregion
        }
        #endregion

        #region UpdateToSupportIndividualSwitchMonitoringRight
        /// <summary>
        /// Creates UserGroupIndividualSwitchMonitoringRightTable when it does not exist, then seeds
        /// it with one row for every pair of a Site row and a GroupInfo row, each with Switch_Mask
        /// 65535. Seeding happens only in the call that creates the table, so sites or groups added
        /// afterwards get no rows from this method. There is no catch: a failure propagates once
        /// the finally blocks have run.
        /// </summary>
        private void UpdateToSupportIndividualSwitchMonitoringRight()
        {
            DataSet ds = new DataSet("CMSDATASET");
            String sp = "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'UserGroupIndividualSwitchMonitoringRightTable'";
            SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
            try
            {
                sda.Fill(ds);
                // The count comes back as a single row, and its text "0" means the table is
                // missing. Any other value, or a result of a different shape, skips both creation
                // and seeding.
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count == 1) && (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "0"))
                {

                    sp = "CREATE TABLE [" + "UserGroupIndividualSwitchMonitoringRightTable" + "] (";

                    sp += "[" + "Site_ID" + "] bigint NOT NULL,";
                    sp += "[" + "Group_ID" + "] bigint NOT NULL,";
                    sp += "[" + "Switch_Mask" + "] int NOT NULL DEFAULT '0'";
                    sp += ")";

                    SqlCeCommand cmd = new SqlCeCommand(sp, m_sqlConn);
                    try
                    {
                        cmd.ExecuteNonQuery();
                        // Reset empties ds of the count result. Without it, the Fill below would
                        // append the site rows to the same default "Table", leaving the count row
                        // mixed in with the Site_IDs.
                        ds.Reset();
                        string sp1 = "";
                        DataSet groupIDs = new DataSet("CMSDATASET");

                        //Copy the Site_ID and Group_ID 
                        sp = "SELECT Site_ID FROM Site";
                        // This reassigns sda, so the finally block disposes only this adapter and
                        // not the one created for the existence query. groupAdapter is never disposed.
                        sda = new SqlCeDataAdapter(sp, m_sqlConn);
                        // Site is read with no Deleted filter, so deleted sites are seeded too.
                        sda.Fill(ds);


                        sp1 = "SELECT Group_ID FROM GroupInfo";
                        SqlCeDataAdapter groupAdapter = new SqlCeDataAdapter(sp1, m_sqlConn);
                        groupAdapter.Fill(groupIDs);


                        // The nested loops form the cross product: 3 sites and 2 groups yield 6
                        // INSERTs, and an empty GroupInfo yields none.
                        if (ds.Tables.Count > 0)
                        {
                            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                            {
                                if (groupIDs.Tables.Count > 0)
                                {
                                    for (int j = 0; j < groupIDs.Tables[0].Rows.Count; j++)
                                    {
                                        // Switch_Mask is supplied as the quoted literal '65535',
                                        // like the '0' default in the CREATE statement, and the
                                        // int column receives the converted number.
                                        sp = "INSERT INTO UserGroupIndividualSwitchMonitoringRightTable(Site_ID,Group_ID,Switch_Mask) VALUES (@siteID,@groupID,'65535')";
                                        cmd = new SqlCeCommand(sp, m_sqlConn);
                                        cmd.Parameters.AddWithValue("@siteID", ds.Tables[0].Rows[i].ItemArray[0].ToString());
                                        cmd.Parameters.AddWithValue("@groupID", groupIDs.Tables[0].Rows[j].ItemArray[0].ToString());
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                            }
                        }
                    }
                    finally
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }
            finally
            {
                sda.Dispose();
                sda = null;
            }

        }
        #endregion UpdateToSupportIndividualSwitchMonitoringRight

        #region UpdateToSupportStoreIsSupportHDD
        /// <summary>
        /// Adds IsSupportHDD to Site with default 1 when it is missing. Any exception, including
        /// one from the existence query, is swallowed, so the caller continues either way.
        /// </summary>
        private void UpdateToSupportStoreIsSupportHDD()
        {
            try
            {
                string sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'IsSupportHDD'";
                SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
                DataSet ds = new DataSet();
                sda.Fill(ds);
                if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("ALTER TABLE Site ADD");
                    sb.Append(" ");
                    sb.Append("IsSupportHDD [bit] DEFAULT 1");

                    SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    cmd = null;
                }
                sda.Dispose();
                sda = null;
            }
            catch
            {

            }
        }
        #endregion UpdateToSupportStoreIsSupportHDD

        #region UpdateToSupportStoreIsSupportSD
        /// <summary>
        /// Follows the same pattern as UpdateToSupportStoreIsSupportHDD, but the IsSupportSD column
        /// defaults to 0; errors are swallowed here as well.
        /// </summary>
        private void UpdateToSupportStoreIsSupportSD()
        {
            try
            {
                string sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'IsSupportSD'";
                SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
                DataSet ds = new DataSet();
                sda.Fill(ds);
                if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("ALTER TABLE Site ADD");
                    sb.Append(" ");
                    sb.Append("IsSupportSD [bit] DEFAULT 0");

                    SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    cmd = null;
                }
                sda.Dispose();
                sda = null;
            }
            catch
            {

            }
        }
        #endregion UpdateToSupportStoreIsSupportSD

        #region UpdateOtherSiteSettingsToNotSiteCheckSureRecSite
        /// <summary>
        /// For every Site that is not deleted and whose SiteType equals the integer value of
        /// SiteDriverType.SURE_VIEW_REC_STREAM, sets SiteCheck to 0 in OtherSiteSettings. A site
        /// with no OtherSiteSettings row matches no UPDATE and is left as it is. Errors propagate
        /// to the caller.
        /// </summary>
        private void UpdateOtherSiteSettingsToNotSiteCheckSureRecSite()
        {

            //Sure rec server need SiteCheck=0

            string sp1 = "SELECT Site_ID FROM Site WHERE SiteType = " + (int)GarraRex.SiteDriverType.SURE_VIEW_REC_STREAM + " AND Deleted = 0";
            SqlCeDataAdapter sda = new SqlCeDataAdapter(sp1, m_sqlConn);
            DataSet ds = new DataSet();
            sda.Fill(ds);

            if (ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    String SiteID = ds.Tables[0].Rows[i]["Site_ID"].ToString();
                    // Trailing spaces are removed from the id before it is bound, so the parameter
                    // carries no padding.
                    SiteID = SiteID.TrimEnd(' ');
                    String sql = "UPDATE OtherSiteSettings SET SiteCheck =0  WHERE Site_ID = @siteID";
                    SqlCeCommand cmd1 = new SqlCeCommand(sql, m_sqlConn);
                    cmd1.Parameters.AddWithValue("@siteID", SiteID);
                    cmd1.ExecuteNonQuery();
                }
            }

            sda.Dispose();
            sda = null;
        }

        #endregion UpdateOtherSiteSettingsToNotSiteCheckSureRecSite

     
        #region CheckDatabaseVersion
        /// <summary>
        /// Returns false only when the first Version row's DBVersion, with trailing spaces trimmed,
        /// equals SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS, and true otherwise. The comparison is
        /// ordinal and case-sensitive, so a value with trailing spaces still matches but one with
        /// leading spaces or different letter case does not.
        /// </summary>
        private bool CheckDatabaseVersion()
        {
            bool needUpgrade = true;

            string sp = "SELECT * FROM Version";
            SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);

            DataSet ds = new DataSet();
            // The Version table needs at least one row: with none, Rows[0] throws and no result is
            // returned. Only the first row is examined.
            sda.Fill(ds);

            if (ds.Tables.Count > 0) {
                String databaseVersion = ds.Tables[0].Rows[0]["DBVersion"].ToString().TrimEnd(' ');
                if (databaseVersion != ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS)
                {
                    needUpgrade = true;
                }
                else
                {
                    //The database version is the same as service version.
                    needUpgrade = false;
                }
            }

            sda.Dispose();
            sda = null;

            return needUpgrade;
        }
        #endregion

        #region UpdateDatabaseVersion
        /// <summary>
        /// Writes the current software version constant into DBVersion, ICVersion and ISVersion of
        /// every Version row, so a later CheckDatabaseVersion reports that no upgrade is needed.
        /// The constant is concatenated into the SQL text inside single quotes. Exceptions
        /// propagate to the caller.
        /// </summary>
        private void UpdateDatabaseVersion()
        {
            string sp = "UPDATE Version SET DBVersion='"
                        + ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS
                        + "',ICVersion='"
                        + ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS
                        + "',ISVersion='"
                        + ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS
                        + "'";
            SqlCeCommand cmd = new SqlCeCommand(sp, m_sqlConn);

            cmd.ExecuteNonQuery();
        }
        #endregion UpdateDatabaseVersion

        #region UpdateToSupportOnvifConnectionPort
        /// <summary>
        /// Adds OnvifConnectionPort to Site as an int with the fixed default shown, only when the
        /// column is missing. Every exception is swallowed.
        /// </summary>
        private void UpdateOnvifConnectionPort()
        {
            try
            {
                string sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifConnectionPort'";
                SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
                DataSet ds = new DataSet();
                sda.Fill(ds);
                if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("ALTER TABLE Site ADD");
                    sb.Append(" ");
                    sb.Append("OnvifConnectionPort [int] DEFAULT 554");

                    SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    cmd = null;
                }
                sda.Dispose();
                sda = null;
            }
            catch
            {

            }
        }
        #endregion UpdateToSupportOnvifConnectionPort

        #region UpdateToSupportStoreResolutionMode
        /// <summary>
        /// Like UpdateOnvifConnectionPort, but adds OnvifResolutionMode as a tinyint defaulting to
        /// 0, also swallowing every exception.
        /// </summary>
        private void UpdateOnvifResolutionMode()
        {
            try
            {
                string sp = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionMode'";
                SqlCeDataAdapter sda = new SqlCeDataAdapter(sp, m_sqlConn);
                DataSet ds = new DataSet();
                sda.Fill(ds);
                if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("ALTER TABLE Site ADD");
                    sb.Append(" ");
                    sb.Append("OnvifResolutionMode [tinyint] DEFAULT 0");

                    SqlCeCommand cmd = new SqlCeCommand(sb.ToString(), m_sqlConn);

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    cmd = null;
                }
                sda.Dispose();
                sda = null;
            }
            catch
            {

            }
        }
        #endregion UpdateToSupportStoreResolutionMode
        

        #region InsertRecord
        /// <summary>
        /// Runs each statement of Resources/insertrecord.sql, found under the application's startup
        /// folder, against a new connection built from connectionString rather than m_sqlConn.
        /// Returns 0 once every statement has run. On any exception it returns -1, after passing
        /// the exception to ThrowException and storing its full text in req.error.error_msg.
        /// Statements run one by one with no transaction, so those before a failing one stay
        /// applied.
        /// </summary>
        public int InsertRecord(String connectionString,CmsMsg req)
        {
            try
            {
                using (SqlCeConnection conn = new SqlCeConnection(connectionString))
                {
                    string currPath = Application.StartupPath;
                    currPath += Path.DirectorySeparatorChar + "Resources//insertrecord.sql";                    

                    // The script file must exist at that path; otherwise StreamReader throws and
                    // the method returns -1 before any statement runs.
                    StreamReader s = new StreamReader(currPath);
                    string sql = s.ReadToEnd();
                    SqlCeCommand command = new SqlCeCommand();
                    // Splitting on every ';' means that a semicolon inside a string literal or a
                    // comment in the script cuts that statement in two. Example: "INSERT
                    // A;\r\nINSERT B;\r\n" gives three pieces, and the last holds only whitespace,
                    // which the empty check below skips.
                    string[] strClauses = sql.Split(';');

                    command.Connection = conn;
                    // The using block closes this connection on exit, including when an exception
                    // leaves the loop.
                    conn.Open();

                    for (int i = 0; i < strClauses.Length; i++)
                    {
                        string strNewClause = strClauses[i].Trim();
                        // CR and LF are replaced with spaces, so a statement that spans several
                        // lines keeps its words apart in the SQL text.
                        strNewClause = strNewClause.Replace('\r', ' ');
                        strNewClause = strNewClause.Replace('\n', ' ');
                        strNewClause = strNewClause.Trim();
                        if (!string.IsNullOrEmpty(strNewClause))
                        {
                            // Each statement is echoed to the console before it runs.
                            Console.WriteLine(strNewClause);
                            command.CommandText = strNewClause;
                            command.ExecuteNonQuery();
                        }
                    }
                }

                return 0;
            }
            catch (Exception e)
            {
                ThrowException(e, req);

                req.error.error_msg = e.ToString();

                return -1;
            }
        }
        #endregion

      
        #region getNXR : get NXR info
        /// <summary>
        /// Returns every NXR row with Deleted = '0', ordered by NXRName, in a DataSet named
        /// CMSDATASET whose table is named NXR. On failure the exception goes to ThrowException and
        /// the dataset is still returned, possibly with no tables.
        /// </summary>
        private DataSet getNXR(ArrayList parameters, CmsMsg req)
        {
            DataSet ds = new DataSet("CMSDATASET");
            try
            {
                CmsMsg.Parameter p1 = new CmsMsg.Parameter("Deleted", "0");
                // The Deleted parameter is appended to the caller's list, so the caller sees one
                // more entry after each call. The query below states its Deleted filter as literal
                // text.
                parameters.Add(p1);

                String sql = "SELECT * FROM NXR WHERE Deleted = '0' order by NXRName";

                SqlCeDataAdapter dataAdapter = new SqlCeDataAdapter(sql, m_sqlConn);
                try
                {
                    // Mapping the default source name "Table" to "NXR" makes the rows land in
                    // ds.Tables["NXR"] instead of a table called "Table".
                    dataAdapter.TableMappings.Add("Table", "NXR");

                    dataAdapter.Fill(ds);
                }
                finally
                {
                    // The adapter is disposed in finally whether or not Fill throws; the filled
                    // DataSet does not depend on it afterwards.
                    dataAdapter.Dispose();
                    dataAdapter = null;
                }
            }
            catch (Exception e)
            {
                ThrowException(e, req);
            }
            return ds;
        }
        #endregion getNXR
      
    }
}
