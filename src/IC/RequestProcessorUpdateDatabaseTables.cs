/*
 * Brings an older SQL Server Compact schema up to the current layout through a fixed sequence of
 * steps, all run on the shared m_sqlConn connection. Most steps follow one pattern: a COUNT or
 * CHARACTER_MAXIMUM_LENGTH query against INFORMATION_SCHEMA is filled into a fresh DataSet through
 * a SqlCeDataAdapter. Only when the result shows the object missing or too small is a DDL
 * statement built as a string and run through a SqlCeCommand. While this runs, a progress form
 * held in the m_formUpgradeDatabase field is shown on a separate thread and closed in a finally
 * block. Order matters: tables are created before the foreign keys and columns that refer to them,
 * and Site columns exist before the methods that fill them. UpdateNXRCameraAccessRight, which
 * inserts default CameraAccess_Ctrl rows for SiteType 3 sites, runs after SiteType is backfilled.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using GarraRex.DebugTools;
using System.Threading;
using System.Data.Common;
using CalroZa;


namespace IC
{
    public partial class RequestProcessor
    {
        /// <summary>
        /// Upgrades the local schema in place when CheckDatabaseVersion reports an older version.
        /// Each step checks INFORMATION_SCHEMA before it alters anything, so a database that is
        /// already partly upgraded can run it again without duplicate-object errors. Any exception
        /// stops the remaining steps and is only logged, and UpdateDatabaseVersion is then skipped,
        /// so the next start retries the upgrade.
        /// </summary>
        private void UpdateDatabaseTables()
        {
            // The DataSet is replaced before every INFORMATION_SCHEMA query rather than reused.
            // Fill into a DataSet that already holds a filled table appends the new result as
            // extra rows, so a second COUNT query would leave two rows in Tables[0] and every
            // Rows.Count == 1 test below would fail, skipping its step without any error. The name
            // passed here only sets DataSetName, and the filled result is still read as Tables[0].
            DataSet ds = new DataSet("CMSDATASET");
            try
            {
                // CheckDatabaseVersion returns true only when the stored version is older. When it
                // returns false, nothing in this method touches the database.
                if (CheckDatabaseVersion())
                {
                    // Declared outside the try so the finally block further down can join it. It
                    // stays null when the form or the Thread object cannot be created, and the
                    // finally then skips the join.
                    Thread upgradeThread = null;
                    try
                    {
                        // The progress window runs on its own STA thread, which Windows Forms
                        // requires, so the upgrade work on this thread does not block its message
                        // loop. A failure to show it is ignored, because the upgrade does not
                        // depend on it.
                        m_formUpgradeDatabase = new FormUpgradeDatabase();
                        // The form object is built here on the calling thread before the new
                        // thread starts. The same field is what the finally block later calls
                        // Finish on, so both threads work with this one object.
                        upgradeThread = new Thread(ShowUpgradeForm);
                        // SetApartmentState has to come before Start. Once the thread is running,
                        // changing the apartment state throws, the empty catch would swallow that,
                        // and the form would run in the default apartment.
                        upgradeThread.SetApartmentState(ApartmentState.STA);
                        // Start returns without waiting, so the steps below begin while the new
                        // thread runs ShowUpgradeForm.
                        upgradeThread.Start();
                    }
                    catch { }
                    

                    // The upgrade steps sit in a try that has a finally but no catch. An exception
                    // from any step therefore still travels to the outer catch for logging, while
                    // the finally closes the progress form on both the success path and the
                    // failure path.
                    try
                    {
                    // COUNT(*) over INFORMATION_SCHEMA.COLUMNS returns a single row holding the
                    // number of columns NXR has, for example 10 for the layout this step upgrades.
                    string queryStr = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = \'NXR\'";
                    SqlCeDataAdapter adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                    adapter.Fill(ds);
                    SqlCeCommand cmd;
                    // The count is compared as a string further down, so ItemArray[0].ToString()
                    // must produce exactly "10". An integer count of 10 does.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
                    {
                        // The frame-rate columns are added only when NXR has exactly 10 columns.
                        // Any other count, including a table that already has more columns, skips
                        // this ALTER. Later steps that add NXR columns rely on their own checks
                        // instead.
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "10")
                        {
                            //NXR Table需增加頻率相關欄位, 以完成頻率調度的功能
                            queryStr = "ALTER TABLE NXR ";
                            // All six frame-rate columns are added in one ALTER, separated only by
                            // commas. New rows get, for example, MXFrameRateLimit 12 and
                            // NXFrameRateLimit 25 unless the insert sets them.
                            queryStr += "ADD TotalFrameRateLimit int DEFAULT 0,";
                            queryStr += "MXFrameRateLimit int DEFAULT 12,";
                            queryStr += "NXFrameRateLimit int DEFAULT 25,";
                            queryStr += "HDFrameRateRatio int DEFAULT 8,";
                            queryStr += "FullFrameRateRatio int DEFAULT 4,";
                            queryStr += "QuadFrameRateRatio int DEFAULT 1";

                            // After this ALTER, NXR has 10 + 6 = 16 columns. A second run
                            // therefore reads "16", fails the "10" test and does not try to add
                            // the same columns again.
                            cmd = new SqlCeCommand(queryStr, m_sqlConn);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            cmd = null;
                        }
                    }

                    // The adapter is disposed and the DataSet replaced before the next query, for
                    // the reason given where ds is first created.
                    adapter.Dispose();
                    adapter = null;

                    ds = new DataSet("CMSDATASET");
                    // Counting rows in information_schema.Tables gives 0 when NXRSiteRecSettings
                    // is missing and 1 when it exists. Only 0 leads to the CREATE below.
                    string onvifTableCreateCMD = "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'NXRSiteRecSettings'";
                    adapter = new SqlCeDataAdapter(onvifTableCreateCMD, m_sqlConn);
                    adapter.Fill(ds);

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
                    {
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "0")
                        {
                            // The column list is concatenated without line breaks. Each fragment
                            // must end in a comma except the last one, which the closing
                            // parenthesis follows.
                            onvifTableCreateCMD = "	CREATE TABLE [NXRSiteRecSettings] (";
                            onvifTableCreateCMD += "[NXRSiteRecSettings_ID] bigint IDENTITY(1,1) NOT NULL CONSTRAINT PK_NXRSiteRecSettings PRIMARY KEY,";
                            // NXR_ID is NOT NULL while SiteID is nullable. Under the foreign keys
                            // added below, a row with a NULL SiteID is not checked against Site,
                            // but every row must point at an existing NXR.
                            onvifTableCreateCMD += "[NXR_ID] bigint NOT NULL,";
                            onvifTableCreateCMD += "[NXRCamIndex] int NOT NULL,";
                            onvifTableCreateCMD += "[SiteID] bigint NULL,";
                            onvifTableCreateCMD += "[SiteCamIndex] int NULL,";
                            onvifTableCreateCMD += "[RecType] int NULL,";
                            onvifTableCreateCMD += "[ManualRecType] int NULL,";
                            onvifTableCreateCMD += "[RecEnable] int NOT NULL,";
                            onvifTableCreateCMD += "[RecResolution] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[RecFrameRate] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnEventRecFrameRate] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnEventRecResolution] nvarchar(50) NOT NULL,";
		                    onvifTableCreateCMD += "[OnEventRecExtention] int DEFAULT 1,";
                            onvifTableCreateCMD += "[OnMotionRecFrameRate] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnMotionRecResolution] nvarchar(50) NOT NULL,";
		                    onvifTableCreateCMD += "[OnMotionRecExtention] int DEFAULT 1,";
                            onvifTableCreateCMD += "[NXRIP] nvarchar(50) NULL,";
                            onvifTableCreateCMD += "[NXRSerialNum] nvarchar(10) NULL,";
                            onvifTableCreateCMD += "[NXRUserName] nvarchar(20) NULL,";
                            onvifTableCreateCMD += "[NXRPassword] nvarchar(50) NULL,";
                            onvifTableCreateCMD += "[TxerType] int NULL,";
                            onvifTableCreateCMD += "[Remark1] nvarchar(50) NULL,";
                            onvifTableCreateCMD += "[Remark2] nvarchar(50) NULL,";
                            onvifTableCreateCMD += "[Reserve1] int NULL,";
                            onvifTableCreateCMD += "[Reserve2] nvarchar(50) NULL,";
                            onvifTableCreateCMD += "[Reserve3] nvarchar(50) NULL";
                            onvifTableCreateCMD += ")";

                            // The CREATE must run before the two ALTER statements, because they
                            // add constraints to this table and need it to exist.
                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            // Both foreign keys cascade on delete. Deleting an NXR or Site row
                            // also removes its rows here, and through NXRScheduleRecord's own
                            // cascade, their schedule rows.
                            onvifTableCreateCMD = "ALTER TABLE [NXRSiteRecSettings] ADD CONSTRAINT [FK_NXRSiteRecSettings_NXR] FOREIGN KEY([NXR_ID])";
                            // The referenced tables must already have NXR_ID and Site_ID as keys.
                            // No space separates the closing parenthesis from REFERENCES, which
                            // the SQL parser accepts because the parenthesis ends the token.
                            onvifTableCreateCMD += "REFERENCES [NXR] ([NXR_ID]) ON DELETE CASCADE;";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            onvifTableCreateCMD = "ALTER TABLE [NXRSiteRecSettings] ADD CONSTRAINT [FK_NXRSiteRecSettings_Site] FOREIGN KEY([SiteID])";
                            onvifTableCreateCMD += "REFERENCES [Site] ([Site_ID]) ON DELETE CASCADE;";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            cmd.Dispose();
                            cmd = null;
                        }
                    }

                    adapter.Dispose();
                    adapter = null;


                    ds = new DataSet("CMSDATASET");
                    // Same table-existence check, for NXRScheduleRecord. Its foreign key needs
                    // NXRSiteRecSettings from the block above.
                    onvifTableCreateCMD = "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'NXRScheduleRecord'";
                    adapter = new SqlCeDataAdapter(onvifTableCreateCMD, m_sqlConn);
                    adapter.Fill(ds);

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
                    {
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "0")
                        {

                            onvifTableCreateCMD = "CREATE TABLE [NXRScheduleRecord](";
                            // NXRSiteRecSettings_ID is NOT NULL. Once the foreign key below is in
                            // place, every schedule row has to belong to an existing
                            // NXRSiteRecSettings row.
                            onvifTableCreateCMD += "[NXRSchRecord_ID] [bigint] IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRScheduleRecord] PRIMARY KEY,";
                            onvifTableCreateCMD += "[NXRSiteRecSettings_ID] [bigint] NOT NULL,";
                            onvifTableCreateCMD += "[NXRScheduleRecord] [nvarchar](100)NOT NULL,";
                            onvifTableCreateCMD += "[Reserve1] [int] NULL,";
                            onvifTableCreateCMD += "[Reserve2] [nvarchar](50) NULL,";
                            onvifTableCreateCMD += "[Reserve3] [nvarchar](50) NULL";
                            onvifTableCreateCMD += ");";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            // This cascade depends on NXRSiteRecSettings existing, so it must stay
                            // after the block that creates that table.
                            onvifTableCreateCMD = "ALTER TABLE [NXRScheduleRecord]  ADD  CONSTRAINT [FK_NXRScheduleRecord_NXRSiteRecSettings] FOREIGN KEY([NXRSiteRecSettings_ID])";
                            onvifTableCreateCMD += "REFERENCES [NXRSiteRecSettings] ([NXRSiteRecSettings_ID]) ON DELETE CASCADE;";


                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            cmd.Dispose();
                            cmd = null;
                        }
                    }
                    adapter.Dispose();
                    adapter = null;

                    ds = new DataSet("CMSDATASET");
                    onvifTableCreateCMD = "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'NXRSchTemplate'";
                    adapter = new SqlCeDataAdapter(onvifTableCreateCMD, m_sqlConn);
                    adapter.Fill(ds);

                    // This branch differs from the others: it tells a missing table (count 0)
                    // apart from an existing one (count 1). An existing table is then checked for
                    // the old layout.
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count == 1 && ds.Tables[0].Rows[0].ItemArray[0].ToString() == "0")
                        {
                            // This table has no foreign keys of its own. It is the parent that
                            // NXRSchTemplateRecord rows reference through NXRScheTemplateID.
                            onvifTableCreateCMD = "CREATE TABLE [NXRSchTemplate](";
                            onvifTableCreateCMD += "[NXRScheTemplateID] [bigint] IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRSchTemplate] PRIMARY KEY,";
                            onvifTableCreateCMD += "[Name] [nvarchar](50) NULL,";
                            onvifTableCreateCMD += "[NXRScheTemplateDesc] [nvarchar] (100) NULL,";
                            onvifTableCreateCMD += "[TxerType] [int] NULL,";
                            onvifTableCreateCMD += "[OnEventRecFrameRate] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnEventRecResolution] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnEventRecExtention] int DEFAULT 1,";
                            onvifTableCreateCMD += "[OnMotionRecFrameRate] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnMotionRecResolution] nvarchar(50) NOT NULL,";
                            onvifTableCreateCMD += "[OnMotionRecExtention] int DEFAULT 1,";
                            onvifTableCreateCMD += "[Reserve1] [int] NULL,";
                            onvifTableCreateCMD += "[Reserve2] [nvarchar](50) NULL,";
                            onvifTableCreateCMD += "[Reserve3] [nvarchar](50) NULL";
                            onvifTableCreateCMD += ");";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();
                            cmd.Dispose();
                            cmd = null;
                        }
                        else if (ds.Tables[0].Rows.Count == 1 && ds.Tables[0].Rows[0].ItemArray[0].ToString() == "1")
                        {
                            // Tests for the column that marks the older layout. A count of 1 means
                            // the table must be rebuilt.
                            onvifTableCreateCMD = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'NXRSchTemplate' AND COLUMN_NAME = 'NXRSchTemplateRecord_ID'";
                            adapter = new SqlCeDataAdapter(onvifTableCreateCMD, m_sqlConn);
                            // A new DataSet is needed here as well. Filling the earlier one would
                            // append this column count as a second row, and Rows[0][0] would still
                            // read the table count of 1, so the table would be dropped even when
                            // the old column is absent.
                            ds = new DataSet();
                            adapter.Fill(ds);
                            // NXRSchTemplateRecord_ID exists as a column only in a different,
                            // older layout of NXRSchTemplate. That table is dropped and recreated
                            // with the current columns, so any rows in it are lost. This check
                            // must run before the NXRSchTemplateRecord block below, because that
                            // block's foreign key points at NXRScheTemplateID in the recreated
                            // table.
                            if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 1)
                            {
                                // The DROP has to come first because the CREATE reuses the same
                                // name. If the CREATE then fails, the next run finds the table
                                // count at 0 and the first branch creates the table.
                                onvifTableCreateCMD = "DROP TABLE [NXRSchTemplate]";
                                cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                                cmd.ExecuteNonQuery();
                                cmd.Dispose();
                                cmd = null;
                                // This definition repeats the CREATE in the branch above. Both
                                // must be kept identical, so that a database where the table was
                                // missing and one where it was rebuilt end with the same
                                // NXRSchTemplate layout.
                                onvifTableCreateCMD = "CREATE TABLE [NXRSchTemplate](";
                                onvifTableCreateCMD += "[NXRScheTemplateID] [bigint] IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRSchTemplate] PRIMARY KEY,";
                                onvifTableCreateCMD += "[Name] [nvarchar](50) NULL,";
                                onvifTableCreateCMD += "[NXRScheTemplateDesc] [nvarchar] (100) NULL,";
                                onvifTableCreateCMD += "[TxerType] [int] NULL,";
                                onvifTableCreateCMD += "[OnEventRecFrameRate] nvarchar(50) NOT NULL,";
                                onvifTableCreateCMD += "[OnEventRecResolution] nvarchar(50) NOT NULL,";
                                onvifTableCreateCMD += "[OnEventRecExtention] int DEFAULT 1,";
                                onvifTableCreateCMD += "[OnMotionRecFrameRate] nvarchar(50) NOT NULL,";
                                onvifTableCreateCMD += "[OnMotionRecResolution] nvarchar(50) NOT NULL,";
                                onvifTableCreateCMD += "[OnMotionRecExtention] int DEFAULT 1,";
                                onvifTableCreateCMD += "[Reserve1] [int] NULL,";
                                onvifTableCreateCMD += "[Reserve2] [nvarchar](50) NULL,";
                                onvifTableCreateCMD += "[Reserve3] [nvarchar](50) NULL";
                                onvifTableCreateCMD += ");";

                                cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                                cmd.ExecuteNonQuery();

                                cmd.Dispose();
                                cmd = null;
                            }
                        }
                    }
                    adapter.Dispose();
                    adapter = null;


                    ds = new DataSet("CMSDATASET");
                    onvifTableCreateCMD = "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'NXRSchTemplateRecord'";
                    adapter = new SqlCeDataAdapter(onvifTableCreateCMD, m_sqlConn);
                    adapter.Fill(ds);

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
                    {
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "0")
                        {
                            // NXRScheTemplateID is NOT NULL. Once the cascade constraint below
                            // exists, every template record must belong to a template, and
                            // deleting a template removes its records.
                            onvifTableCreateCMD = "CREATE TABLE [NXRSchTemplateRecord](";
                            onvifTableCreateCMD += "[NXRSchTemplateRecord_ID] [bigint] IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRSchTemplateRecord] PRIMARY KEY,";
                            onvifTableCreateCMD += "[NXRScheTemplateID] [bigint] NOT NULL,";
                            onvifTableCreateCMD += "[NXRScheduleRecord] [nvarchar] (100) NULL ";
                            onvifTableCreateCMD += ");";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);

                            cmd.ExecuteNonQuery();

                            // The referenced NXRSchTemplate key must already exist, which the
                            // block above guarantees in both of its branches.
                            onvifTableCreateCMD = "ALTER TABLE [NXRSchTemplateRecord]  ADD  CONSTRAINT [FK_NXRSchTemplateRecord_NXRSchTemplate] FOREIGN KEY  ([NXRScheTemplateID]) REFERENCES [NXRSchTemplate] ([NXRScheTemplateID]) ON DELETE CASCADE";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            cmd.Dispose();
                            cmd = null;
                        }
                    }

                    adapter.Dispose();
                    adapter = null;

                    ds = new DataSet("CMSDATASET");
                    // Same existence check for EventSuspensionTime, which nothing else in this
                    // method depends on.
                    onvifTableCreateCMD = "SELECT Count(*) FROM information_schema.Tables where TABLE_NAME = 'EventSuspensionTime'";
                    adapter = new SqlCeDataAdapter(onvifTableCreateCMD, m_sqlConn);
                    adapter.Fill(ds);

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1)
                    {
                        if (ds.Tables[0].Rows[0].ItemArray[0].ToString() == "0")
                        {
                            // This table has no key and no constraints. Its rows are not removed
                            // when a site is deleted.
                            onvifTableCreateCMD = "CREATE TABLE [EventSuspensionTime](";
                            onvifTableCreateCMD += "[SiteID] [bigint] NULL,";
                            onvifTableCreateCMD += "[SensorID] [int] NULL,";
                            onvifTableCreateCMD += "[SensorType] [int] NULL,";
                            onvifTableCreateCMD += "[SuspensionTime] [datetime] NULL,";
                            onvifTableCreateCMD += "[SensorName] [nvarchar](50) NULL";
                            onvifTableCreateCMD += ");";

                            cmd = new SqlCeCommand(onvifTableCreateCMD, m_sqlConn);
                            cmd.ExecuteNonQuery();

                            cmd.Dispose();
                            cmd = null;
                        }
                    }

                    adapter.Dispose();
                    adapter = null;

                    // COUNT(*) always yields one row, which is why Rows[0][0] is read without a
                    // Rows.Count check. The value is converted with Convert.ToInt32 rather than
                    // compared as a string, as the earlier blocks do.
                    queryStr = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = \'NXR\' AND COLUMN_NAME = \'ONVIFFrameRateLimit\'";
                    adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                    ds = new DataSet();
                    adapter.Fill(ds);
                    // The absence of NXR.ONVIFFrameRateLimit is the only gate for all three
                    // statements in this block. That includes the NXRSiteRecSettings columns and
                    // the NXRSerialNum widening. If the first ALTER succeeds and a later one
                    // fails, the next run finds ONVIFFrameRateLimit still missing and repeats the
                    // first ALTER, which then fails on columns that already exist.
                    if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                    {
                        // The builder yields one statement that starts "ALTER TABLE
                        // NXRSiteRecSettings ADD VideoCodec int DEFAULT 0,VideoCodecProfileName
                        // Nvarchar(50) NULL,". The column definitions are joined by commas with no
                        // spaces.
                        StringBuilder builder = new StringBuilder();
                        // The defaults apply to new rows, for example ConnectionPort 554 and
                        // ConnectionMode 1. Rows that already exist get NULL in these columns, not
                        // the default.
                        builder.Append("ALTER TABLE NXRSiteRecSettings ADD");
                        builder.Append(" ");
                        builder.Append("VideoCodec int DEFAULT 0");
                        builder.Append(",");
                        builder.Append("VideoCodecProfileName Nvarchar(50) NULL");
                        builder.Append(",");
                        builder.Append("VideoQuality int DEFAULT 0");
                        builder.Append(",");
                        builder.Append("VideoStream Nvarchar(50) NULL");
                        builder.Append(",");
                        builder.Append("ConnectionMode [int] DEFAULT 1");
                        builder.Append(",");
                        builder.Append("ConfigurationName Nvarchar(50) NULL");
                        builder.Append(",");
                        builder.Append("ConnectionPort [int] DEFAULT 554");
                        builder.Append(",");
                        builder.Append("ResolutionMode [tinyint] DEFAULT 0");

                        // NXRSiteRecSettings must exist at this point. The table-creation block
                        // earlier in this method creates it when it is missing.
                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;

                        builder = new StringBuilder();
                        // ONVIFFrameRateLimit is added by the second of the three statements. Once
                        // that statement succeeds, the presence check above finds the column and
                        // later runs skip the whole block.
                        builder.Append("ALTER TABLE NXR ADD");
                        builder.Append(" ");
                        builder.Append("ONVIFFrameRateLimit int DEFAULT 25");
                        builder.Append(",");
                        builder.Append("ThroughputType int DEFAULT 0");
                        builder.Append(",");
                        builder.Append("LanThroughput int DEFAULT 14");
                        builder.Append(",");
                        builder.Append("BroadbandThroughput int DEFAULT 12");
                        builder.Append(",");
                        builder.Append("NarrowbandThroughput int DEFAULT 7");


                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;

                        builder = new StringBuilder();
                        // NXRSerialNum is widened from nvarchar(10), as it was created above, to
                        // nvarchar(50).
                        builder.Append("ALTER TABLE NXRSiteRecSettings ALTER COLUMN");
                        builder.Append(" ");
                        builder.Append("NXRSerialNum nvarchar(50) NULL");

                        // ALTER COLUMN keeps the existing values. Widening from 10 to 50
                        // characters cannot truncate any of them.
                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }
                    // Only SiteType is checked, but the ALTER below adds six columns in one
                    // statement, so this single check covers all of them.
                    queryStr = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = \'Site\' AND COLUMN_NAME = \'SiteType\'";
                    adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                    ds = new DataSet();
                    adapter.Fill(ds);
                    if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                    {
                        StringBuilder builder = new StringBuilder();
                        // Produces "ALTER TABLE Site ADD SiteType int DEFAULT
                        // 0,OnvifConnectionMode [int] DEFAULT 1,…" up to OnvifResolutionMode. New
                        // rows get, for example, OnvifConnectionPort 554 and OnvifHttpsEnabled 0.
                        builder.Append("ALTER TABLE Site ADD");
                        builder.Append(" ");
                        builder.Append("SiteType int DEFAULT 0");
                        builder.Append(",");
                        builder.Append("OnvifConnectionMode [int] DEFAULT 1");
                        builder.Append(",");
                        builder.Append("OnvifHttpsEnabled bit DEFAULT 0");
                        builder.Append(",");
                        builder.Append("OnvifConfigurationName Nvarchar(50) NULL");
                        builder.Append(",");
                        builder.Append("OnvifConnectionPort [int] DEFAULT 554");
                        builder.Append(",");
                        builder.Append("OnvifResolutionMode [tinyint] DEFAULT 0");


                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }
                    // This runs on every upgrade, not just when SiteType was added. A column added
                    // with a DEFAULT leaves existing rows NULL, so they are set to 0 here so that
                    // queries filtering on SiteType, such as SiteType = 3 in
                    // UpdateNXRCameraAccessRight, still see them.
                    queryStr = "UPDATE Site SET SiteType = 0 WHERE SiteType IS NULL";
                    // On a database with no NULL SiteType rows, this statement changes no rows.
                    cmd = new SqlCeCommand(queryStr, m_sqlConn);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    cmd = null;
                    // These calls come after the Site ALTER above, because they work on the
                    // OnvifConnectionPort and OnvifResolutionMode columns it adds.
                    UpdateOnvifConnectionPort();
                    UpdateOnvifResolutionMode();

                    // CHARACTER_MAXIMUM_LENGTH gives the declared nvarchar length in characters.
                    // For example, a Serial_Num declared as nvarchar(20) returns 20, which is
                    // below 50, so the ALTER runs. Afterwards the query returns 50 and later runs
                    // skip it.
                    queryStr = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = \'Site\' AND COLUMN_NAME = \'Serial_Num\'";
                    adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                    ds = new DataSet();
                    adapter.Fill(ds);
                    // Serial_Num is widened only when its current maximum length is under 50. A
                    // column that is already 50 or longer is left alone.
                    if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) < 50)
                    {
                        StringBuilder builder = new StringBuilder();
                        // Produces "ALTER TABLE Site ALTER COLUMN Serial_Num nvarchar(50) NULL".
                        // The statement restates NULL so the column stays nullable.
                        builder.Append("ALTER TABLE");
                        builder.Append(" ");
                        builder.Append("Site");
                        builder.Append(" ");
                        builder.Append("ALTER COLUMN");
                        builder.Append(" ");
                        builder.Append("Serial_Num");
                        builder.Append(" ");
                        builder.Append("nvarchar(50) NULL");

                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }

                    // Same length test and widening as for Serial_Num, applied to Site.Model. A
                    // declared length of 30, for instance, is below 50 and triggers the ALTER.
                    queryStr = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = \'Site\' AND COLUMN_NAME = \'Model\'";
                    adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                    ds = new DataSet();
                    adapter.Fill(ds);
                    if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) < 50)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.Append("ALTER TABLE");
                        builder.Append(" ");
                        builder.Append("Site");
                        builder.Append(" ");
                        builder.Append("ALTER COLUMN");
                        builder.Append(" ");
                        builder.Append("Model");
                        builder.Append(" ");
                        builder.Append("nvarchar(50) NULL");

                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }

                    // A count of 0 means Customer has no ThroughPut column yet. The builder then
                    // produces "ALTER TABLE Customer ADD ThroughPut int DEFAULT 0".
                    queryStr = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = \'Customer\' AND COLUMN_NAME = \'ThroughPut\'";
                    adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                    ds = new DataSet();
                    adapter.Fill(ds);
                    if (ds.Tables.Count > 0 && Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                    {
                        StringBuilder builder = new StringBuilder();

                        builder.Append("ALTER TABLE");
                        builder.Append(" ");
                        builder.Append("Customer");
                        builder.Append(" ");
                        builder.Append("ADD");
                        builder.Append(" ");
                        builder.Append("ThroughPut");
                        builder.Append(" ");
                        builder.Append("int DEFAULT 0");

                        cmd = new SqlCeCommand(builder.ToString(), m_sqlConn);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        cmd = null;
                    }

                    // This has the same purpose as the SiteType backfill: rows that existed before
                    // ThroughPut was added get 0 instead of NULL.
                    queryStr = "UPDATE Customer SET ThroughPut = 0 WHERE ThroughPut IS NULL";
                    cmd = new SqlCeCommand(queryStr, m_sqlConn);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    cmd = null;

                    //以下為一些特殊欄位加入時，需要initial的地方獨立寫成function,有加入新欄位請記得放入UpdateDatabaseTables
                    SyncToSupportMultiReferenceImage();
                    // These follow-up steps run one after another on the same connection. An
                    // exception escaping any of them ends the chain at that point, so the steps
                    // after it, UpdateNXRCameraAccessRight and UpdateDatabaseVersion do not run on
                    // that start.
                    UpdateToSupportNoUserAccounts();
                    UpdateToSupportSiteCheckFunctionInTable();
                    UpdateToSupportSiteCheckArmDisarmStatusChecking();
                    UpdateToSupportSiteCheckFirmwareVersionAndModel();
                    UpdateToSupportPeopleCountingLog();
                    UpdateToSupportDataForward();
                    UpdateToSupportOnvifAdvancedAndBasicMode();
                    UpdateToSupportAutoLogin();
                    UpdateOtherSiteSettingsToNotSiteCheckSureRecSite();
                    UpdateToSupportStoreIsSupportSD();
                    UpdateToSupportIndividualSwitchMonitoringRight();
                    UpdateToSupport2OnvifProfile();
                    UpdateToSupportStoreOnvifProfileInfo();
                    UpdateToSupportStoreIsSupportHDD();
                    UpdateToSupportFixedResolutionMode();
                    UpdateSiteRemarkTo2000Words();
                    UpdateToSupportMP();
                    DeleteCameraNameWhenSiteDeleted();
                    UpdateToSupportMax32Cam();
                    UpdateToSupportActiveCamera();
                    UpdateToSupportNAT();
                    UpdateSiteNameTo255();
                    UpdateToSupportMP4();
                    UpdateToSupport32SwitchRight();
                    UpdateToSupportPosUseUTF8();
                    // This runs last among the follow-up steps, after SiteType has been
                    // backfilled, so sites of type 3 can be found reliably.
                    UpdateNXRCameraAccessRight();


                    // The new version is recorded only after every step above has completed
                    // without throwing.
                    UpdateDatabaseVersion();
                    }
                    finally
                    {
                    try
                    {
                        // Finish runs whether the steps succeeded or threw. Its exceptions are
                        // swallowed, for example when the form was never created. An exception
                        // thrown from a finally block would replace the one the upgrade steps
                        // raised, and the log would then show the wrong error.
                        m_formUpgradeDatabase.Finish();
                    }
                    catch { }

                    try
                    {
                        // upgradeThread is null when the thread was never created, and then there
                        // is nothing to wait for.
                        if (upgradeThread != null)
                        {
                            // The progress form gets three seconds to close after Finish. If its
                            // thread is still running after that, it is aborted so the upgrade
                            // cannot hang here.
                            if (!upgradeThread.Join(3000))
                            {
                                // Exceptions from Join or Abort are swallowed by the catch below,
                                // so closing the form never stops the method.
                                upgradeThread.Abort();
                            }
                            // Clearing the local drops the last reference this method holds to the
                            // thread.
                            upgradeThread = null;
                        }
                    }
                    catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller continues with whatever schema
                // changes completed. Only ex.Message reaches the log, not the stack trace.
                DebugLog.WriteExceptionLineEx(this, ex.Message, "UpdateDatabaseTables");
            }
        }


        /// <summary>
        /// This gives group 1 access on camera 0 for every site with SiteType 3 that is not
        /// deleted. A row is inserted only when none exists for that site, group and camera, so
        /// running it again adds no duplicates. Errors are logged, and any sites not yet processed
        /// are skipped.
        /// </summary>
        private void UpdateNXRCameraAccessRight()
        {
            try
            {
                // Deleted = 0 leaves out sites marked as deleted. A NULL SiteType does not equal
                // 3, so sites with NULL SiteType are not matched.
                string queryStr = "SELECT Site_ID FROM Site WHERE SiteType = 3 AND Deleted = 0";

                SqlCeDataAdapter siteIDAdapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                DataSet siteIDSet = new DataSet();
                // All matching Site_ID values are loaded first. Each one is then handled in turn
                // with its own check query and an optional insert.
                siteIDAdapter.Fill(siteIDSet);


                if (siteIDSet.Tables.Count > 0)
                {
                    // Each iteration costs one SELECT and at most one INSERT.
                    for (int i = 0; i < siteIDSet.Tables[0].Rows.Count; i++)
                    {
                        // A DBNull Site_ID turns into an empty string here, which the next test
                        // skips.
                        string siteID = siteIDSet.Tables[0].Rows[i].ItemArray[0].ToString();
                        //20231108增加 ONVIF NXR功能後遇SQL error，需加上siteID的判斷式
                        if (!string.IsNullOrEmpty(siteID))
                        {
                            queryStr = "SELECT * FROM CameraAccess_Ctrl WHERE Site_ID = @siteID";
                            queryStr += " AND Group_ID = 1 AND Cam_ID = 0";
                            SqlCeDataAdapter adapter = new SqlCeDataAdapter(queryStr, m_sqlConn);
                            // The ID round-trips through its string form, for example 42 to "42"
                            // and back to 42L. It goes in as a parameter instead of being
                            // concatenated into the SQL.
                            adapter.SelectCommand.Parameters.AddWithValue("@siteID", Convert.ToInt64(siteID));
                            DataSet ds = new DataSet();
                            adapter.Fill(ds);

                            // When the check query finds no matching row, the default access row
                            // is inserted.
                            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                            {
                                DebugLog.Write(this, "UpdateNXRCameraAccessRight, siteID=" + siteID);
                                // The literals 1 and 0 must match Group_ID and Cam_ID in the check
                                // query above. If they differ, the check never finds the inserted
                                // row, and each run inserts another one.
                                queryStr = "INSERT INTO CameraAccess_Ctrl(Site_ID,Group_ID,Cam_ID) values (";
                                queryStr += "@siteID, 1, 0)";


                                SqlCeCommand cmdInsert = new SqlCeCommand(queryStr.ToString(), m_sqlConn);
                                // The insert command has its own parameter collection, so @siteID
                                // is bound again with the same converted value.
                                cmdInsert.Parameters.AddWithValue("@siteID", Convert.ToInt64(siteID));
                                cmdInsert.ExecuteNonQuery();
                                cmdInsert.Dispose();
                                cmdInsert = null;
                            }
                            adapter.Dispose();
                            adapter = null;
                        }
                    }
                }
                siteIDAdapter.Dispose();
                siteIDAdapter = null;
            }
            catch (Exception ex)
            {
                // Unlike failures in the upgrade chain, a failure here is caught inside this
                // method. UpdateDatabaseTables therefore goes on to UpdateDatabaseVersion even
                // when some sites were not processed.
                DebugLog.WriteExceptionLineEx(this, ex.Message, "UpdateNXRCameraAccessRight");
            }
        }

    }
}
