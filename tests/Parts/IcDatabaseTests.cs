/*
 * Builds a SQL Server Compact database from the program's Resources scripts, then checks the
 * administrator account, its rights, the version row and two schema details. RunScript executes
 * each ';'-separated statement of a script on one open connection. Fill returns the first table an
 * adapter loads for a query. The database file sits in the temp folder and is deleted at the end
 * even when an assertion fails.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

namespace Tests.Parts
{
    public class IcDatabaseTests
    {
        /// <summary>
        /// A database file created as RequestProcessor creates it when none exists (SqlCeEngine,
        /// then Resources/add table.sql and Resources/insertrecord.sql beside the program, split on
        /// ';') lets the administrator log in, skips the table upgrade and answers its schema checks.
        /// </summary>
        [Fact]
        public void FreshDatabaseFromTheScriptsLetsTheAdministratorLogIn()
        {
            string resources = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            string file = Path.Combine(Path.GetTempPath(), "ic" + Path.GetRandomFileName() + ".sdf");
            // The engine and every connection below use this same connection string.
            string connection = String.Format("DataSource=\"{0}\"; Max Database Size = 4000; Max Buffer Size = 1024", file);
            try
            {
                using (var engine = new SqlCeEngine(connection))
                {
                    // CreateDatabase makes the empty file, and the table script must run before
                    // insertrecord.sql fills the tables.
                    engine.CreateDatabase();
                }
                RunScript(connection, Path.Combine(resources, "add table.sql"), false);
                // Only the insert script has its line breaks turned into NUL characters.
                RunScript(connection, Path.Combine(resources, "insertrecord.sql"), true);

                using (var database = new SqlCeConnection(connection))
                {
                    database.Open();
                    DataTable user = Fill(database, "SELECT * FROM UserInfo WHERE User_Name = 'administrator' AND Deleted = '0' ");
                    Assert.Equal(1, user.Rows.Count);
                    // The administrator must be in group 1 and have a non-empty password.
                    Assert.Equal("1", user.Rows[0]["Group_ID"].ToString().Trim());
                    Assert.NotEqual(string.Empty, user.Rows[0]["User_Password"].ToString().Trim());

                    string userId = user.Rows[0]["User_ID"].ToString().Trim();
                    // Rights are reached through the user's group in Right_Ctrl, and at least one
                    // row must come back.
                    DataTable rights = Fill(database, "Select Right_ID from Right_Ctrl , UserInfo where UserInfo.Deleted = 0 and Right_Ctrl.Group_ID = UserInfo.Group_ID" +
                        " and UserInfo.User_ID = '" + userId + "'");
                    Assert.NotEqual(0, rights.Rows.Count);

                    DataTable version = Fill(database, "SELECT * FROM Version");
                    // Trailing spaces are cut from DBVersion before it is compared with the
                    // version constant.
                    Assert.Equal(ProjectGlobal.ProjectGlobal.SOFTWARE_VERSION_FOR_LITE_AND_BUSINESS, version.Rows[0]["DBVersion"].ToString().TrimEnd(' '));

                    DataTable column = Fill(database, "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'UserGroupIndividualSwitchMonitoringRightTable' AND COLUMN_NAME = 'Switch_Mask'");
                    // Switch_Mask must be bigint and the NXRSiteRecSettings table must exist.
                    Assert.Equal("bigint", column.Rows[0][0].ToString());
                    DataTable table = Fill(database, "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'NXRSiteRecSettings'");
                    Assert.Equal("1", table.Rows[0].ItemArray[0].ToString());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Runs every statement of the script in turn on one connection; parts left empty after
        /// trimming, such as the text after the final ';', are skipped.
        /// </summary>
        private static void RunScript(string connection, string script, bool lineBreaksToNul)
        {
            using (var database = new SqlCeConnection(connection))
            using (var command = new SqlCeCommand())
            {
                command.Connection = database;
                database.Open();
                foreach (string part in File.ReadAllText(script).Split(';'))
                {
                    string statement = part.Trim();
                    if (lineBreaksToNul)
                        statement = statement.Replace('\r', '\0').Replace('\n', '\0').Trim();
                    if (!string.IsNullOrEmpty(statement))
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        private static DataTable Fill(SqlCeConnection database, string sql)
        {
            var data = new DataSet("CMSDATASET");
            using (var adapter = new SqlCeDataAdapter(sql, database))
            {
                // The adapter fills a new DataSet, and only its first table is returned.
                adapter.Fill(data);
            }
            return data.Tables[0];
        }
    }
}
