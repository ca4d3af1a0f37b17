/*
 * Brings an existing SQL Server Compact database up to the schema that RequestProcessor works
 * with, one schema change per private method. Most methods first query INFORMATION_SCHEMA.COLUMNS
 * and alter the Site, CameraNameList or UserGroupIndividualSwitchMonitoringRightTable tables only
 * when the column, type or length they check for is not yet there, so calling them again on an
 * upgraded database changes nothing. All of them run their statements on the shared m_sqlConn,
 * which has to be open for ExecuteNonQuery to succeed. Error handling differs:
 * UpdateToSupport32SwitchRight and UpdateSiteNameTo255 swallow every exception, while the other
 * methods let exceptions reach their caller.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;

namespace IC
{
    public partial class RequestProcessor
    {
        #region Update to Newest Database
        /// <summary>
        /// Widens Switch_Mask to bigint by copying it through a temporary column, inside one
        /// transaction. The steps run in a fixed order: add Switch_Mask_Tmp, copy values in, drop
        /// Switch_Mask, add it back as bigint, copy values back, drop the temporary column.
        /// </summary>
        private void UpdateToSupport32SwitchRight()
        {
            try
            {
                string cmd;

                // If the table or the column does not exist, this query returns no rows, so
                // Rows[0] below throws and the outer catch ends the method without any change.
                cmd = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'UserGroupIndividualSwitchMonitoringRightTable' AND COLUMN_NAME = 'Switch_Mask'";
                SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
                DataSet sqlreader = new DataSet();
                sqldb.Fill(sqlreader);

                {
                    // A column that already reports "bigint" is skipped, which is what makes
                    // repeated calls do nothing. Any other type name, for example "int", starts
                    // the conversion.
                    if (sqlreader.Tables.Count > 0 &&
                        sqlreader.Tables[0].Rows[0][0].ToString() != "bigint")
                    {
                        SqlCeTransaction myTrans;
                        // Every statement below is given this transaction, so the six steps either
                        // commit together or are all rolled back.
                        myTrans = m_sqlConn.BeginTransaction();
                        try
                        {
                            // The temporary column is NOT NULL DEFAULT 0, so existing rows get 0
                            // in it until the copy below overwrites that value.
                            StringBuilder SQL_Command = new StringBuilder();
                            SQL_Command.Append("ALTER TABLE");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("UserGroupIndividualSwitchMonitoringRightTable");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("ADD");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("Switch_Mask_Tmp");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("bigint NOT NULL DEFAULT 0");
                            SqlCeCommand cmd_u64 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                            cmd_u64.Transaction = myTrans;
                            cmd_u64.ExecuteNonQuery();

                            // This copy has to come before the DROP that follows. Otherwise the
                            // mask values would be lost with the dropped column.
                            SQL_Command = new StringBuilder();
                            SQL_Command.Append("UPDATE");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("UserGroupIndividualSwitchMonitoringRightTable");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("SET");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("Switch_Mask_Tmp");
                            SQL_Command.Append(" = ");
                            SQL_Command.Append("Switch_Mask");
                            cmd_u64 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                            cmd_u64.Transaction = myTrans;
                            cmd_u64.ExecuteNonQuery();

                            // The original column is dropped so it can be added again under the
                            // same name with the new type.
                            SQL_Command = new StringBuilder();
                            SQL_Command.Append("ALTER TABLE");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("UserGroupIndividualSwitchMonitoringRightTable");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("DROP COLUMN");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("Switch_Mask");
                            cmd_u64 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                            cmd_u64.Transaction = myTrans;
                            cmd_u64.ExecuteNonQuery();

                            // Re-added as bigint NOT NULL DEFAULT 0. Each row holds 0 here until
                            // the next UPDATE copies the saved value back.
                            SQL_Command = new StringBuilder();
                            SQL_Command.Append("ALTER TABLE");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("UserGroupIndividualSwitchMonitoringRightTable");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("ADD");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("Switch_Mask");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("bigint NOT NULL DEFAULT 0");
                            cmd_u64 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                            cmd_u64.Transaction = myTrans;
                            cmd_u64.ExecuteNonQuery();

                            // Copies the saved values back from the temporary column. For example,
                            // a row whose old mask was 5 holds 5 in Switch_Mask_Tmp and gets 5
                            // again here.
                            SQL_Command = new StringBuilder();
                            SQL_Command.Append("UPDATE");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("UserGroupIndividualSwitchMonitoringRightTable");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("SET");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("Switch_Mask");
                            SQL_Command.Append(" = ");
                            SQL_Command.Append("Switch_Mask_Tmp");
                            cmd_u64 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                            cmd_u64.Transaction = myTrans;
                            cmd_u64.ExecuteNonQuery();

                            // With the values copied back, the temporary column is no longer read
                            // and is removed before the commit.
                            SQL_Command = new StringBuilder();
                            SQL_Command.Append("ALTER TABLE");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("UserGroupIndividualSwitchMonitoringRightTable");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("DROP COLUMN");
                            SQL_Command.Append(" ");
                            SQL_Command.Append("Switch_Mask_Tmp");
                            cmd_u64 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                            cmd_u64.Transaction = myTrans;
                            cmd_u64.ExecuteNonQuery();

                            myTrans.Commit();

                            cmd_u64.Dispose();
                            cmd_u64 = null;
                        }
                        catch (Exception)
                        {
                            // On a failure at any step the whole conversion is undone and the
                            // exception is not rethrown. Execution continues to the adapter
                            // disposal, so the caller never learns that the conversion failed.
                            myTrans.Rollback();
                        }

                    }
                }

                sqldb.Dispose();
                sqldb = null;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds the Site columns OnvifResolutionHH1 and OnvifResolutionWH1 as int DEFAULT 0. Each
        /// column is checked and added on its own, so a database that already has one of them gets
        /// only the other. Exceptions are not caught here.
        /// </summary>
        private void UpdateToSupportMP4()
        {
         
            string cmd = "";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = null;

            // COUNT(*) returns exactly one row even when nothing matches, so Rows[0][0] holds 0
            // for a missing column and 1 for a present one.
            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionHH1'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifResolutionHH1 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            // Checked separately from the first column, with a fresh adapter and DataSet.
            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionWH1'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifResolutionWH1 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;
        }

        /// <summary>
        /// Adds the int column PosUseUtf8 to Site with DEFAULT 0, only when the COUNT(*) check
        /// finds it missing.
        /// </summary>
        private void UpdateToSupportPosUseUTF8()
        {
                  
            string cmd = "";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'PosUseUtf8'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("PosUseUtf8 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;
        }

        /// <summary>
        /// Removes camera and access rows whose Site_ID belongs to a Site row flagged Deleted = 1;
        /// the Site rows themselves stay. The three DELETEs run without a transaction. If one of
        /// them throws, the earlier ones stay applied and the exception reaches the caller.
        /// </summary>
        private void DeleteCameraNameWhenSiteDeleted()
        {
            // clear trash camera / site data
            string cmd = "";

            // Each statement uses the same subquery, so all three tables are cleaned for the same
            // set of deleted sites.
            cmd = "DELETE FROM CameraNameList WHERE Site_ID IN (SELECT Site_ID FROM Site WHERE Deleted = 1)";
            SqlCeCommand cmd_ = new SqlCeCommand(cmd.ToString(), m_sqlConn);
            cmd_.ExecuteNonQuery();
            cmd_.Dispose();
            cmd_ = null;

            // Runs on the same connection right after the CameraNameList delete, with a new
            // command object.
            cmd = "DELETE FROM CameraAccess_Ctrl WHERE Site_ID IN (SELECT Site_ID FROM Site WHERE Deleted = 1)";
            cmd_ = new SqlCeCommand(cmd.ToString(), m_sqlConn);
            cmd_.ExecuteNonQuery();
            cmd_.Dispose();
            cmd_ = null;

            // The last of the three deletes. Rows in Access_Ctrl for sites that are not flagged
            // deleted are kept.
            cmd = "DELETE FROM Access_Ctrl WHERE Site_ID IN (SELECT Site_ID FROM Site WHERE Deleted = 1)";
            cmd_ = new SqlCeCommand(cmd.ToString(), m_sqlConn);
            cmd_.ExecuteNonQuery();
            cmd_.Dispose();
            cmd_ = null;
        }

        /// <summary>
        /// Sets the declared length of Site.Name to nvarchar(255) NULL. Any error, including a
        /// missing column, is swallowed by the outer catch.
        /// </summary>
        private void UpdateSiteNameTo255()
        {
           

            try
            {
                string cmd;             

                // CHARACTER_MAXIMUM_LENGTH is the declared character length. When the table or
                // column is missing, no row comes back, and Rows[0] throws into the outer catch.
                cmd = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'Name'";
                SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
                DataSet sqlreader = new DataSet();
                sqldb.Fill(sqlreader);

                {
                    // Any length other than 255 triggers the ALTER, larger or smaller. For
                    // example, a length of 100 becomes 255, and so does a length of 500. A length
                    // of 255 is left alone.
                    if (sqlreader.Tables.Count > 0 &&
                        Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) != 255)
                    {
                        StringBuilder SQL_Command = new StringBuilder();
                        SQL_Command.Append("ALTER TABLE");
                        SQL_Command.Append(" ");
                        SQL_Command.Append("Site");
                        SQL_Command.Append(" ");
                        SQL_Command.Append("ALTER COLUMN");
                        SQL_Command.Append(" ");
                        SQL_Command.Append("Name");
                        SQL_Command.Append(" ");
                        SQL_Command.Append("nvarchar(255) NULL");
                        SqlCeCommand cmd_s255 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                        cmd_s255.ExecuteNonQuery();
                        cmd_s255.Dispose();
                        cmd_s255 = null;
                    }
                }

                sqldb.Dispose();
                sqldb = null;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Adds three Site columns, each checked separately: ConnectionType as tinyint DEFAULT 0,
        /// and AutoNATCode and AutoNATUrl as nvarchar(50) DEFAULT NULL.
        /// </summary>
        private void UpdateToSupportNAT()
        {
            string cmd = "";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'ConnectionType'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                // tinyint holds values 0 to 255. Existing code that writes ConnectionType has to
                // stay within that range.
                SQL_Command.Append("ConnectionType tinyint DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            // AutoNATCode is checked and added independently of ConnectionType.
            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'AutoNATCode'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("AutoNATCode nvarchar(50) DEFAULT NULL");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            // The same pattern as above, for AutoNATUrl.
            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'AutoNATUrl'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("AutoNATUrl nvarchar(50) DEFAULT NULL");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;
        }

        /// <summary>
        /// Adds one Active_i int DEFAULT 1 column to CameraNameList for each camera index from 0 to
        /// MAX_NUM_OF_CAM - 1. Active_0 is the only column checked, so the schema change and the
        /// UPDATE that fills in values run only when Active_0 is missing.
        /// </summary>
        private void UpdateToSupportActiveCamera()
        {
           
            string cmd = "";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'CameraNameList' AND COLUMN_NAME = 'Active_0'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE CameraNameList ADD");
                // Builds one multi-column ALTER statement. For example, with MAX_NUM_OF_CAM = 3 it
                // reads "ALTER TABLE CameraNameList ADD Active_0 int DEFAULT 1, Active_1 int
                // DEFAULT 1, Active_2 int DEFAULT 1". No comma follows the last column.
                for (int i = 0; i < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; i++)
                {
                    SQL_Command.Append(" ");
                    SQL_Command.Append("Active_" + i.ToString() + " int DEFAULT 1");
                    if (i + 1 != ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
                    {
                        SQL_Command.Append(",");
                    }
                }
                SqlCeCommand cmd_3 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_3.ExecuteNonQuery();
                cmd_3.Dispose();
                cmd_3 = null;

                // Sets every Active column to 1 on existing rows, matching the default that new
                // rows receive.
                cmd = "UPDATE CameraNameList SET ";
                for (int i = 0; i < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; i++)
                {
                    cmd = cmd + "Active_" + i.ToString() + " = 1";
                    if (i + 1 != ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
                    {
                        cmd += ",";
                    }
                }
                // The filter always names Active_16, whatever the loop bound is. Because of that,
                // this statement needs MAX_NUM_OF_CAM to be at least 17 for the column it tests to
                // exist.
                cmd = cmd + " WHERE Active_" + 16 + " IS NULL";
                SqlCeCommand cmd_1 = new SqlCeCommand(cmd, m_sqlConn);
                cmd_1.ExecuteNonQuery();
                cmd_1.Dispose();
                cmd_1 = null;
            }            
        }

        /// <summary>
        /// Adds the CameraNameList columns Camera16 and Install_16 up to index MAX_NUM_OF_CAM - 1
        /// when Camera16 is missing. Afterwards it sets those Install columns to 1 on rows where
        /// Install_16 is NULL. That UPDATE sits outside the check, so it runs on every call.
        /// </summary>
        private void UpdateToSupportMax32Cam()
        {
            string cmd = "";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'CameraNameList' AND COLUMN_NAME = 'Camera16'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();

                SQL_Command.Append("ALTER TABLE CameraNameList");
                SQL_Command.Append(" ADD ");
                // The loop starts at 16 and assumes MAX_NUM_OF_CAM is larger than 16, so that at
                // least one pair of columns follows ADD. For example, with 18 it builds "ALTER
                // TABLE CameraNameList ADD Camera16 NVARCHAR(50), Install_16 int DEFAULT
                // 0,Camera17 NVARCHAR(50), Install_17 int DEFAULT 0".
                for (int i = 16; i < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; i++)
                {
                    SQL_Command.Append("Camera" + i.ToString() + " NVARCHAR(50), ");
                    SQL_Command.Append("Install_" + i.ToString() + " int DEFAULT 0");
                    if (i + 1 != ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
                    {
                        SQL_Command.Append(",");
                    }
                }

                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            // check if column is null, then to update
            cmd = "UPDATE CameraNameList SET ";
            // Builds the value list for the UPDATE. For example, with 18 cameras the finished
            // statement reads "UPDATE CameraNameList SET Install_16 = 1, Install_17 = 1 WHERE
            // Install_16 IS NULL". The else branch adds the space that comes before WHERE.
            for (int i = 16; i < ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM; i++)
            {
                cmd = cmd + "Install_" + i.ToString() + " = 1";
                if (i + 1 != ProjectGlobal.ProjectGlobal.MAX_NUM_OF_CAM)
                {
                    cmd += ", ";
                }
                else
                {
                    cmd += " ";
                }
            }
            // Only rows whose Install_16 is NULL are changed. On a later call, rows that already
            // hold a value are left as they are, so repeating the UPDATE does not reset the flags.
            cmd = cmd + "WHERE Install_" + 16 + " IS NULL";
            SqlCeCommand cmd_1 = new SqlCeCommand(cmd, m_sqlConn);
            cmd_1.ExecuteNonQuery();
            cmd_1.Dispose();
            cmd_1 = null;
        }

        /// <summary>
        /// Adds five int DEFAULT 0 columns to Site: OnvifVideoQuality2, OnvifFrameRate2,
        /// OnvifBitRate2, OnvifResolutionH2 and OnvifResolutionW2. Each is checked with its own
        /// COUNT(*) query, so a partly upgraded table gets only the columns it lacks.
        /// </summary>
        private void UpdateToSupportMP()
        {
           
            string cmd = "";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = null;

            // This check and the four after it follow the same pattern. Each uses a new adapter
            // and DataSet, and each adapter is disposed before the next query.
            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifVideoQuality2'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifVideoQuality2 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifFrameRate2'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifFrameRate2 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifBitRate2'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifBitRate2 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;       
           
            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionH2'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifResolutionH2 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;

            cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'OnvifResolutionW2'";
            sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("OnvifResolutionW2 int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;
        }

        /// <summary>
        /// Sets Site.Remarks to nvarchar(2000) NULL unless its declared length is already 2000.
        /// There is no try here, so a missing column, which leaves Rows empty, throws to the
        /// caller.
        /// </summary>
        private void UpdateSiteRemarkTo2000Words()
        {
            string cmd;

            cmd = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'Remarks'";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = new DataSet();
            sqldb.Fill(sqlreader);

            {
                // Any length other than 2000 triggers the change. For example, a length of 255
                // becomes 2000, and a length of 2000 is left alone.
                if (sqlreader.Tables.Count > 0 &&
                    Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) != 2000)
                {
                    StringBuilder SQL_Command = new StringBuilder();
                    SQL_Command.Append("ALTER TABLE");
                    SQL_Command.Append(" ");
                    SQL_Command.Append("Site");
                    SQL_Command.Append(" ");
                    SQL_Command.Append("ALTER COLUMN");
                    SQL_Command.Append(" ");
                    SQL_Command.Append("Remarks");
                    SQL_Command.Append(" ");
                    SQL_Command.Append("nvarchar(2000) NULL");
                    SqlCeCommand cmd_s255 = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                    cmd_s255.ExecuteNonQuery();
                    cmd_s255.Dispose();
                    cmd_s255 = null;
                }
            }

            sqldb.Dispose();
            sqldb = null;
        }

        /// <summary>
        /// Adds the int column DisplayVideoRatio to Site with DEFAULT 0, only when the column is
        /// missing.
        /// </summary>
        private void UpdateToSupportFixedResolutionMode() {

            // display ratio
            // 0: original video ratio
            // 1: fixed resolution 16:9
            // 2: fixed resolution 4:3

            string cmd = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Site' AND COLUMN_NAME = 'DisplayVideoRatio'";
            SqlCeDataAdapter sqldb = new SqlCeDataAdapter(cmd, m_sqlConn);
            DataSet sqlreader = new DataSet();
            sqldb.Fill(sqlreader);
            // The check reads 0 when the column is missing, so the ALTER runs only once per
            // database.
            if (sqlreader.Tables.Count > 0 && Convert.ToInt32(sqlreader.Tables[0].Rows[0][0]) == 0)
            {
                StringBuilder SQL_Command = new StringBuilder();
                SQL_Command.Append("ALTER TABLE Site ADD");
                SQL_Command.Append(" ");
                SQL_Command.Append("DisplayVideoRatio int DEFAULT 0");
                SqlCeCommand cmd_ = new SqlCeCommand(SQL_Command.ToString(), m_sqlConn);
                cmd_.ExecuteNonQuery();
                cmd_.Dispose();
                cmd_ = null;
            }
            sqldb.Dispose();
            sqldb = null;
        }
        #endregion
    }
}
